#region Using directives
using DeraggerSoftware.Classes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Security.Permissions;
#endregion

namespace DeraggerSoftware
{
    /// <summary>
    /// Dispaly and manage the Current Settings screen.
    /// </summary>
    public partial class Current : UserControl
    {
        #region Attributes

        /// <summary>
        /// Reference to the screen's panel to be used to show messages to the user.
        /// </summary>
        private Panel _panel;

        /// <summary>
        /// Default event handler.
        /// </summary>
        RunWorkerCompletedEventHandler completionHandler;

        /// <summary>
        /// List of available CT options.
        /// </summary>
        private List<CTOptions> listOfCTOptions = null;

        /// <summary>
        /// Timer object.
        /// </summary>
        private System.Windows.Forms.Timer timerReadCurrent;

        #endregion
        
        #region Public Methods

        /// <summary>
        /// Initialize the screen's controls.
        /// </summary>
        /// <param name="panel">Reference to the screen's panel to show messages to the user.</param>
        public Current(Panel panel)
        {
            InitializeComponent();

            // The handler is attached to the shared comms worker, so it receives completions for
            // every request queued from any screen. It must be detached in Dispose, or the worker
            // keeps calling into this control after it is gone.
            completionHandler = new RunWorkerCompletedEventHandler(CommsCompletionHandler);
            SessionData.DeraggerCommsManagerBGW.RunWorkerCompleted += completionHandler;

            if (SessionData.IsConnectedToDeragger() && SessionData.AutoReadEnabled)
            {
                Cursor = Cursors.WaitCursor;

                // The groups stay disabled until CommsCompletionHandler sees the
                // ReadMotorProtectionCurrentData result. A cancelled or failed read leaves them
                // disabled.
                groupBoxOverCurrent.Enabled = false;
                groupBoxUnderCurrent.Enabled = false;
                groupBox1.Enabled = false;
                groupBoxCurrentPoll.Enabled = false;

                // The no-connection message box is turned off for this automatic read, so opening
                // the screen never pops one up.
                DeraggerCommsRequest req = new ReadMotorProtectionCurrentData();
                req.ShowNoConnectionMsgBox = false;
                SessionData.AddCommsRequest(req, false, 1);
            }

            LoadHelpTexts();

            // The CT list must be loaded before LoadInitialValues, which searches the combo box
            // items for the stored primary/secondary pair.
            LoadCTPartSelection();

            LoadInitialValues(false);

            this._panel = panel;

            LoadPolledValues();

            CreateTimer();
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Starts the polling timer that keeps the measured current up to date. Any failure is
        /// swallowed, so the screen still works without polling.
        /// </summary>
        private void CreateTimer()
        {
            try
            {
                timerReadCurrent = new System.Windows.Forms.Timer();
                // A read is queued every 100 ms. Its third AddCommsRequest argument is 2, compared
                // with 1 for the one-off settings read in the constructor.
                timerReadCurrent.Interval = 100;
                timerReadCurrent.Tick += new EventHandler(timerReadCurrent_Tick);
                timerReadCurrent.Enabled = true;
            }
            catch (Exception)
            {
                //Do nothing...
            }
        }

        /// <summary>
        /// Load CT Options into the CT Selection combo box.
        /// </summary>
        private void LoadCTPartSelection()
        {
            try
            {
                // The combo box stays disabled while DataSource is bound, because binding raises
                // SelectedIndexChanged. The handler ignores that event while the box is disabled,
                // so binding cannot overwrite the stored CT amps or the power scaling before
                // LoadInitialValues has matched the stored settings.
                comboBoxCTPartSelection.Enabled = false;

                listOfCTOptions = new List<CTOptions>();

                listOfCTOptions.Add(new CTOptions("GALNOZO_25A", 500, 1, 1));
                listOfCTOptions.Add(new CTOptions("GALNOZO_50A", 1000, 1, 1));
                listOfCTOptions.Add(new CTOptions("GALNOZO_100A", 2500, 1, 1));
                listOfCTOptions.Add(new CTOptions("GALNOZO_200A", 5000, 1, 1));
                listOfCTOptions.Add(new CTOptions("GALNOZO_400A", 10000, 1, 1));
                listOfCTOptions.Add(new CTOptions("GALNOZO_600A", 15000, 1, 1));
                listOfCTOptions.Add(new CTOptions("GALNOZO_800A", 20000, 1, 1));
                // Custom must stay the last entry, because LoadInitialValues selects Items.Count -
                // 1 for any unmatched primary/secondary pair. Its 0/0 amps are also how the
                // selection handler recognises it.
                listOfCTOptions.Add(new CTOptions("Custom", 0, 0, 1));

                comboBoxCTPartSelection.DataSource = listOfCTOptions;
                comboBoxCTPartSelection.DisplayMember = "Name";
                comboBoxCTPartSelection.DropDownStyle = ComboBoxStyle.DropDownList;
                comboBoxCTPartSelection.Enabled = true;
            }
            catch (Exception)
            {
                //Do nothing...
            }
        }

        /// <summary>
        /// Load help texts into the form
        /// </summary>
        private void LoadHelpTexts()
        {
            try
            {
                // Any exception stops the remaining tooltips from being set. It does not stop the
                // screen from loading.
                toolTipCurrentProtection.SetToolTip(maskedTBOCDebounce, SessionData.DeraggerSetting.MotorProtectionSettings.OverCurrent.DebounceHelp);
                toolTipCurrentProtection.SetToolTip(maskedTBOCDeviation, SessionData.DeraggerSetting.MotorProtectionSettings.OverCurrent.DeviationHelp);
                toolTipCurrentProtection.SetToolTip(radioButtonOCAlarm, SessionData.DeraggerSetting.MotorProtectionSettings.OverCurrent.AlarmHelp);
                toolTipCurrentProtection.SetToolTip(radioButtonOCTrip, SessionData.DeraggerSetting.MotorProtectionSettings.OverCurrent.TripHelp);
                toolTipCurrentProtection.SetToolTip(checkBoxOCEnable, SessionData.DeraggerSetting.MotorProtectionSettings.OverCurrent.EnabledHelp);

                toolTipCurrentProtection.SetToolTip(maskedTBUCDebounce, SessionData.DeraggerSetting.MotorProtectionSettings.UnderCurrent.DebounceHelp);
                toolTipCurrentProtection.SetToolTip(maskedTBUCDeviation, SessionData.DeraggerSetting.MotorProtectionSettings.UnderCurrent.DeviationHelp);
                toolTipCurrentProtection.SetToolTip(radioButtonUCAlarm, SessionData.DeraggerSetting.MotorProtectionSettings.UnderCurrent.AlarmHelp);
                toolTipCurrentProtection.SetToolTip(radioButtonUCTrip, SessionData.DeraggerSetting.MotorProtectionSettings.UnderCurrent.TripHelp);
                toolTipCurrentProtection.SetToolTip(checkBoxUCEnable, SessionData.DeraggerSetting.MotorProtectionSettings.UnderCurrent.EnabledHelp);

                toolTipCurrentProtection.SetToolTip(maskedTBMotorRatedCurrent, SessionData.DeraggerSetting.MotorProtectionSettings.MotorRatedCurrent.MotorRatedCurrentHelp);
                toolTipCurrentProtection.SetToolTip(maskedTextBoxPrimaryTurns, SessionData.DeraggerSetting.MotorProtectionSettings.CTSettings.TurnsHelp);
                toolTipCurrentProtection.SetToolTip(maskedTextBoxPrimaryAmps, SessionData.DeraggerSetting.MotorProtectionSettings.CTSettings.PrimaryAmpsHelp);
                toolTipCurrentProtection.SetToolTip(maskedTextBoxSecondaryAmps, SessionData.DeraggerSetting.MotorProtectionSettings.CTSettings.SecondaryAmpsHelp);
                toolTipCurrentProtection.SetToolTip(checkBoxThermalTripAutoReset, SessionData.DeraggerSetting.MotorProtectionSettings.ThermalTrip.AutoResetHelp);
                toolTipCurrentProtection.SetToolTip(maskedTextBoxMonitorDelay, SessionData.DeraggerSetting.MotorProtectionSettings.RunCurrentSampleDelay.RunCurrentSampleDelayHelp);
            }
            catch (Exception)
            {
                //Do Nothing...
            }
        }

        /// <summary>
        /// Load current protection settings from the SessionData.DeraggerSetting parameters.
        /// </summary>
        private void LoadInitialValues(bool bLoadDefaults)
        {
            //
            // Overcurrent
            //
            bool bOCEnableValue = false;
            bool bOCTripValue = false;
            int iOCDebounceValue = 0;
            int iOCDeviationValue = 0;

            if (bLoadDefaults)
            {
                bOCEnableValue = SessionData.DeraggerSetting.MotorProtectionSettings.OverCurrent.EnabledDefault;
                bOCTripValue = SessionData.DeraggerSetting.MotorProtectionSettings.OverCurrent.TripDefault;
                iOCDebounceValue = SessionData.DeraggerSetting.MotorProtectionSettings.OverCurrent.DebounceDefault;
                iOCDeviationValue = SessionData.DeraggerSetting.MotorProtectionSettings.OverCurrent.DeviationDefault;
            }
            else
            {
                bOCEnableValue = SessionData.DeraggerSetting.MotorProtectionSettings.OverCurrent.Enable;
                bOCTripValue = SessionData.DeraggerSetting.MotorProtectionSettings.OverCurrent.Trip;
                iOCDebounceValue = SessionData.DeraggerSetting.MotorProtectionSettings.OverCurrent.Debounce;
                iOCDeviationValue = SessionData.DeraggerSetting.MotorProtectionSettings.OverCurrent.Level;
            }

            this.checkBoxOCEnable.Checked = bOCEnableValue;

            // Checking Trip unchecks Alarm, and the Alarm handler then stores Trip = true, so the
            // session value follows the buttons.
            if (bOCTripValue)
            {
                this.radioButtonOCTrip.Checked = true;
                this.radioButtonOCAlarm.Checked = false;
            }
            else
            {
                this.radioButtonOCTrip.Checked = false;
                this.radioButtonOCAlarm.Checked = true;
            }

            // Assigning Text raises TextChanged, so every value loaded here is range-checked again
            // and written back into SessionData.DeraggerSetting by the handlers. With
            // bLoadDefaults true, this is how the defaults reach the session settings.
            this.maskedTBOCDebounce.Text = iOCDebounceValue.ToString();
            this.maskedTBOCDeviation.Text = iOCDeviationValue.ToString();


            //
            // Undercurrent
            //
            bool bUCEnableValue = false;
            bool bUCTripValue = false;
            int iUCDebounceValue = 0;
            int iUCDeviationValue = 0;

            if (bLoadDefaults)
            {
                bUCEnableValue = SessionData.DeraggerSetting.MotorProtectionSettings.UnderCurrent.EnabledDefault;
                bUCTripValue = SessionData.DeraggerSetting.MotorProtectionSettings.UnderCurrent.TripDefault;
                iUCDebounceValue = SessionData.DeraggerSetting.MotorProtectionSettings.UnderCurrent.DebounceDefault;
                iUCDeviationValue = SessionData.DeraggerSetting.MotorProtectionSettings.UnderCurrent.DeviationDefault;
            }
            else
            {
                bUCEnableValue = SessionData.DeraggerSetting.MotorProtectionSettings.UnderCurrent.Enable;
                bUCTripValue = SessionData.DeraggerSetting.MotorProtectionSettings.UnderCurrent.Trip;
                iUCDebounceValue = SessionData.DeraggerSetting.MotorProtectionSettings.UnderCurrent.Debounce;
                iUCDeviationValue = SessionData.DeraggerSetting.MotorProtectionSettings.UnderCurrent.Level;
            }

            this.checkBoxUCEnable.Checked = bUCEnableValue;

            if (bUCTripValue)
            {
                this.radioButtonUCTrip.Checked = true;
                this.radioButtonUCAlarm.Checked = false;
            }
            else
            {
                this.radioButtonUCTrip.Checked = false;
                this.radioButtonUCAlarm.Checked = true;
            }

            this.maskedTBUCDebounce.Text = iUCDebounceValue.ToString();
            this.maskedTBUCDeviation.Text = iUCDeviationValue.ToString();


            //
            // CT
            //
            int iCTPrimaryAmps = 0;
            int iCTSecondaryAmps = 0;
            int iCTTurns = 0;

            if (bLoadDefaults)
            {
                iCTPrimaryAmps = SessionData.DeraggerSetting.MotorProtectionSettings.CTSettings.PrimaryAmpsDefault;
                iCTSecondaryAmps = SessionData.DeraggerSetting.MotorProtectionSettings.CTSettings.SecondaryAmpsDefault;
                iCTTurns = SessionData.DeraggerSetting.MotorProtectionSettings.CTSettings.TurnsDefault;
            }
            else
            {
                iCTPrimaryAmps = SessionData.DeraggerSetting.MotorProtectionSettings.CTSettings.PrimaryAmps;
                iCTSecondaryAmps = SessionData.DeraggerSetting.MotorProtectionSettings.CTSettings.SecondaryAmps;
                iCTTurns = SessionData.DeraggerSetting.MotorProtectionSettings.CTSettings.Turns;
            }

            // Determine if Primary and Secondary Amps is part of one of the CTOptions
            int index = 0;
            int selectedIndex = -1;
            // The first entry whose primary and secondary amps both match wins. The turns value is
            // not part of the match.
            foreach (CTOptions ctOption in comboBoxCTPartSelection.Items)
            {
                if ((ctOption.PrimaryAmps == iCTPrimaryAmps) && (ctOption.SecondaryAmps == iCTSecondaryAmps))
                {
                    selectedIndex = index;
                    break;
                }
                else
                {
                    index++;
                }
            }

            if (selectedIndex != -1)
            {
                // Primary and Secondary Amps is part of one of the CTOptions
                comboBoxCTPartSelection.SelectedIndex = selectedIndex;

                maskedTextBoxPrimaryTurns.Enabled = true;
                SetCustomControlsEnabled(false, false);
            }
            else
            {
                // Primary and Secondary Amps is part of a custom combination
                if (SessionData.ConnectionStatus == EnumData.ConnectionStatus.ConnectedIntegrator)
                {
                    maskedTextBoxPrimaryTurns.Enabled = true;
                    SetCustomControlsEnabled(true, true);
                }
                else
                {
                    maskedTextBoxPrimaryTurns.Enabled = false;
                    SetCustomControlsEnabled(false, true);
                }

                // The Custom entry's handler only sets control state and never writes amps. The
                // stored custom values are written through the text boxes on the next two lines.
                comboBoxCTPartSelection.SelectedIndex = comboBoxCTPartSelection.Items.Count - 1;

                maskedTextBoxPrimaryAmps.Text = iCTPrimaryAmps.ToString();
                maskedTextBoxSecondaryAmps.Text = iCTSecondaryAmps.ToString();
            }

            // Turns are shown for both preset and custom CT types.
            maskedTextBoxPrimaryTurns.Text = iCTTurns.ToString();


            //
            // Motor Rated Current
            //
            int iMRC = 0;

            if (bLoadDefaults)
            {
                iMRC = SessionData.DeraggerSetting.MotorProtectionSettings.MotorRatedCurrent.MotorRatedCurrentDefault;
            }
            else
            {
                iMRC = SessionData.DeraggerSetting.MotorProtectionSettings.MotorRatedCurrent.Amps;
            }

            //Since the Amps are being read from the Deragger in 10ths of Amps, we need to covert it to Amps
            Double dMotorRatedCurrent = Convert.ToDouble(iMRC) / 10;
            // "{0:0.0}" and decimal.Parse in CheckRange both use the current culture, so the text
            // written here parses back to the same value.
            this.maskedTBMotorRatedCurrent.Text = string.Format("{0:0.0}", dMotorRatedCurrent);


            //
            // Thermal Protection Trip Auto Reset
            //
            bool bAutoReset = false;

            if (bLoadDefaults)
            {
                bAutoReset = SessionData.DeraggerSetting.MotorProtectionSettings.ThermalTrip.AutoResetDefault;
            }
            else
            {
                bAutoReset = SessionData.DeraggerSetting.MotorProtectionSettings.ThermalTrip.AutoReset;
            }

            checkBoxThermalTripAutoReset.Checked = bAutoReset;


            //
            // Running Current Sample Delay
            //
            int iRSCD = 0;

            if (bLoadDefaults)
            {
                iRSCD = SessionData.DeraggerSetting.MotorProtectionSettings.RunCurrentSampleDelay.DelayDefault;
            }
            else
            {
                iRSCD = SessionData.DeraggerSetting.MotorProtectionSettings.RunCurrentSampleDelay.Delay;
            }

            this.maskedTextBoxMonitorDelay.Text = iRSCD.ToString();
        }

        /// <summary>
        /// Load polled values from the SessionData.RegisterReadAllCollection parameters.
        /// </summary>
        private void LoadPolledValues()
        {
            //Refresh only when list has data
            if (SessionData.RegisterReadAllCollection.Count > 0)
            {
                ushort MeasuredCurrentRegister = 21;
                // Register 21 holds the measured current in tenths of amps. For example, a raw
                // value of 87 displays as "8.7".
                ushort MeasuredCurrentRegisterValue = SessionData.GetRegisterValue(MeasuredCurrentRegister);

                //Since the Amps are being read from the Deragger in 10ths of Amps, we need to covert it to Amps
                Double MeasuredCurrent = Convert.ToDouble(MeasuredCurrentRegisterValue) / 10;
                this.maskedTBMeasuredCurrent.Text = string.Format("{0:0.0}", MeasuredCurrent);
            }
        }

        /// <summary>
        /// Motor Overcurrent Enable/Disable check box.
        /// Writes the results into SessionData.DeraggerSetting.MotorProtectionSettings.OverCurrent.Enable.
        /// </summary>
        private void checkBoxOCEnable_CheckedChanged(object sender, EventArgs e)
        {
            SessionData.DeraggerSetting.MotorProtectionSettings.OverCurrent.Enable = this.checkBoxOCEnable.Checked;
        }

        /// <summary>
        /// Motor Overcurrent Deviation text box.
        /// Checks for the number value to be in the specified range.
        /// Writes the results into SessionData.DeraggerSetting.MotorProtectionSettings.OverCurrent.Level.
        /// </summary>        
        private void maskedTBOCDeviation_TextChanged(object sender, EventArgs e)
        {
            // CheckRange returns -1 for empty, non-numeric or out-of-range text. The setting
            // therefore holds -1 for as long as the box shows an error.
            SessionData.DeraggerSetting.MotorProtectionSettings.OverCurrent.Level =
              (int)CheckRange(this.maskedTBOCDeviation,
                              SessionData.DeraggerSetting.MotorProtectionSettings.OverCurrent.DeviationRangeLo,
                              SessionData.DeraggerSetting.MotorProtectionSettings.OverCurrent.DeviationRangeHi,
                              typeof(int));
        }

        /// <summary>
        /// Motor Overcurrent Debounce text box.
        /// Checks for the number value to be in the specified range.
        /// Writes the results into SessionData.DeraggerSetting.MotorProtectionSettings.OverCurrent.Debounce.
        /// </summary>
        private void maskedTBOCDebounce_TextChanged(object sender, EventArgs e)
        {
            SessionData.DeraggerSetting.MotorProtectionSettings.OverCurrent.Debounce =
              (int)CheckRange(this.maskedTBOCDebounce,
                              SessionData.DeraggerSetting.MotorProtectionSettings.OverCurrent.DebounceRangeLo,
                              SessionData.DeraggerSetting.MotorProtectionSettings.OverCurrent.DebounceRangeHi,
                              typeof(int));
        }
        /// <summary>
        /// Motor Overcurrent Alarm radio button.
        /// Ensures Overcurrent Trip is false when Alarm is checked.
        /// Writes the results into SessionData.DeraggerSetting.MotorProtectionSettings.OverCurrent.Trip.
        /// </summary>
        private void radioButtonOCAlarm_CheckedChanged(object sender, EventArgs e)
        {
            // Alarm and Trip share one container and are mutually exclusive, so this handler runs
            // on every switch between them. It sets Trip for both the checked and unchecked case,
            // which is why the Trip handler is empty.
            if (this.radioButtonOCAlarm.Checked)
            {
                SessionData.DeraggerSetting.MotorProtectionSettings.OverCurrent.Trip = false;
            }
            else
            {
                SessionData.DeraggerSetting.MotorProtectionSettings.OverCurrent.Trip = true;
            }
        }

        /// <summary>
        /// Motor Overcurrent Trip radio button.
        /// See radioButtonOCAlarm_CheckedChanged()
        /// </summary>
        private void radioButtonOCTrip_CheckedChanged(object sender, EventArgs e)
        {
            //See radioButtonOCAlarm_CheckedChanged() for implementation.
        }

        /// <summary>
        /// Motor Undercurrent Enable/Disable check box.
        /// Writes the results into SessionData.DeraggerSetting.MotorProtectionSettings.UnderCurrent.Enable.
        /// </summary>
        private void checkBoxUCEnable_CheckedChanged(object sender, EventArgs e)
        {
            SessionData.DeraggerSetting.MotorProtectionSettings.UnderCurrent.Enable = this.checkBoxUCEnable.Checked;
        }

        /// <summary>
        /// Motor Undercurrent Deviation text box.
        /// Checks for the number value to be in the specified range.
        /// Writes the results into SessionData.DeraggerSetting.MotorProtectionSettings.UnderCurrent.Level.
        /// </summary>        
        private void maskedTBUCDeviation_TextChanged(object sender, EventArgs e)
        {
            SessionData.DeraggerSetting.MotorProtectionSettings.UnderCurrent.Level =
              (int)CheckRange(this.maskedTBUCDeviation,
                              SessionData.DeraggerSetting.MotorProtectionSettings.UnderCurrent.DeviationRangeLo,
                              SessionData.DeraggerSetting.MotorProtectionSettings.UnderCurrent.DeviationRangeHi,
                              typeof(int));
        }

        /// <summary>
        /// Motor Undercurrent Debounce text box.
        /// Checks for the number value to be in the specified range.
        /// Writes the results into SessionData.DeraggerSetting.MotorProtectionSettings.UnderCurrent.Debounce.
        /// </summary>
        private void maskedTBUCDebounce_TextChanged(object sender, EventArgs e)
        {
            SessionData.DeraggerSetting.MotorProtectionSettings.UnderCurrent.Debounce =
              (int)CheckRange(this.maskedTBUCDebounce,
                              SessionData.DeraggerSetting.MotorProtectionSettings.UnderCurrent.DebounceRangeLo,
                              SessionData.DeraggerSetting.MotorProtectionSettings.UnderCurrent.DebounceRangeHi,
                              typeof(int));

        }

        /// <summary>
        /// Motor Undercurrent Alarm radio button.
        /// Ensures Undercurrent Trip is false when Alarm is checked.
        /// Writes the results into SessionData.DeraggerSetting.MotorProtectionSettings.UnderCurrent.Trip.
        /// </summary>
        private void radioButtonUCAlarm_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButtonUCAlarm.Checked)
            {
                SessionData.DeraggerSetting.MotorProtectionSettings.UnderCurrent.Trip = false;
            }
            else
            {
                SessionData.DeraggerSetting.MotorProtectionSettings.UnderCurrent.Trip = true;
            }
        }

        /// <summary>
        /// Motor Undercurrent Trip radio button.
        /// See radioButtonUCAlarm_CheckedChanged()
        /// </summary>
        private void radioButtonUCTrip_CheckedChanged(object sender, EventArgs e)
        {
            //See radioButtonUCAlarm_CheckedChanged() for implementation.
        }
        /// <summary>
        /// Motor CT Part Primary Amps value.
        /// Checks for the number value to be in the specified range.
        /// Writes the results into SessionData.DeraggerSetting.MotorProtectionSettings.CTSettings.PrimaryAmps. 
        /// </summary>
        private void maskedTextBoxPrimaryAmps_TextChanged(object sender, EventArgs e)
        {
            SessionData.DeraggerSetting.MotorProtectionSettings.CTSettings.PrimaryAmps =
              (int)CheckRange(this.maskedTextBoxPrimaryAmps,
                              SessionData.DeraggerSetting.MotorProtectionSettings.CTSettings.PrimaryAmpsRangeLo,
                              SessionData.DeraggerSetting.MotorProtectionSettings.CTSettings.PrimaryAmpsRangeHi,
                              typeof(int));
        }

        /// <summary>
        /// Motor CT Part Secondary Amps value.
        /// Checks for the number value to be in the specified range.
        /// Writes the results into SessionData.DeraggerSetting.MotorProtectionSettings.CTSettings.SecondaryAmps. 
        /// </summary>
        private void maskedTextBoxSecondaryAmps_TextChanged(object sender, EventArgs e)
        {
            SessionData.DeraggerSetting.MotorProtectionSettings.CTSettings.SecondaryAmps =
              (int)CheckRange(this.maskedTextBoxSecondaryAmps,
                              SessionData.DeraggerSetting.MotorProtectionSettings.CTSettings.SecondaryAmpsRangeLo,
                              SessionData.DeraggerSetting.MotorProtectionSettings.CTSettings.SecondaryAmpsRangeHi,
                              typeof(int));
        }
        /// <summary>
        /// Motor CT Part Number of Turns value.
        /// Checks for the number value to be in the specified range.
        /// Writes the results into SessionData.DeraggerSetting.MotorProtectionSettings.CTSettings.Turns. 
        /// </summary>
        private void maskedTextBoxPrimaryTurns_TextChanged(object sender, EventArgs e)
        {
            SessionData.DeraggerSetting.MotorProtectionSettings.CTSettings.Turns =
              (int)CheckRange(this.maskedTextBoxPrimaryTurns,
                              SessionData.DeraggerSetting.MotorProtectionSettings.CTSettings.TurnsRangeLo,
                              SessionData.DeraggerSetting.MotorProtectionSettings.CTSettings.TurnsRangeHi,
                              typeof(int));
        }

        /// <summary>
        /// Motor CT Part combobox selection.
        /// Computes the Power Scaling Dividers based on CT Primary.
        /// Sets Primary - SessionData.DeraggerSetting.MotorProtectionSettings.CTSettings.PrimaryAmps.
        /// Sets Secondary - SessionData.DeraggerSetting.MotorProtectionSettings.CTSettings.SecondaryAmps.
        /// Sets PowerDivisorIndex of the power scalings in SessionData.DeraggerSetting.ScalingSettings.
        /// </summary>
        private void comboBoxCTPartSelection_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Selection events raised while the combo box is disabled are ignored. This covers
                // the event raised by data binding in LoadCTPartSelection.
                if (comboBoxCTPartSelection.Enabled)
                {
                    CTOptions ctOption = (CTOptions)comboBoxCTPartSelection.SelectedItem;

                    // A primary and secondary amps of 0/0 identify the Custom entry.
                    if ((ctOption.PrimaryAmps == 0) && (ctOption.SecondaryAmps == 0))
                    {
                        // Custom combination
                        if (SessionData.ConnectionStatus == EnumData.ConnectionStatus.ConnectedIntegrator)
                        {
                            SetCustomControlsEnabled(true, true);
                        }
                        else
                        {
                            maskedTextBoxPrimaryTurns.Enabled = false;
                            SetCustomControlsEnabled(false, true);
                        }
                    }
                    else
                    {
                        // Turns are editable for any preset. For presets, the primary and
                        // secondary boxes stay hidden and disabled.
                        maskedTextBoxPrimaryTurns.Enabled = true;
                        SetCustomControlsEnabled(false, false);

                        // Changing the cbo selection doesnt addvertantly cause out of range (ie, Text=0)
                        SessionData.DeraggerSetting.MotorProtectionSettings.CTSettings.PrimaryAmps = ctOption.PrimaryAmps;
                        SessionData.DeraggerSetting.MotorProtectionSettings.CTSettings.SecondaryAmps = ctOption.SecondaryAmps;

                        // Presets with primary amps of 10000 or more use divisor index 2, and all
                        // others use 1. For example, GALNOZO_200A (5000) gives 1 and
                        // GALNOZO_400A (10000) gives 2.
                        int powerDivisorIndex = 1;
                        if (SessionData.DeraggerSetting.MotorProtectionSettings.CTSettings.PrimaryAmps >= 10000)
                            powerDivisorIndex = 2;

                        // Every power scaling receives the same divisor index. Only preset
                        // selections reach this point, so choosing Custom leaves the scaling
                        // untouched.
                        SessionData.DeraggerSetting.ScalingSettings.ActivePowerScaling.PowerDivisorIndex = powerDivisorIndex;
                        SessionData.DeraggerSetting.ScalingSettings.ApparentPowerScaling.PowerDivisorIndex = powerDivisorIndex;
                        SessionData.DeraggerSetting.ScalingSettings.ActivePowerPhaseAScaling.PowerDivisorIndex = powerDivisorIndex;
                        SessionData.DeraggerSetting.ScalingSettings.ActivePowerPhaseBScaling.PowerDivisorIndex = powerDivisorIndex;
                        SessionData.DeraggerSetting.ScalingSettings.ActivePowerPhaseCScaling.PowerDivisorIndex = powerDivisorIndex;
                        SessionData.DeraggerSetting.ScalingSettings.ApparentPowerPhaseAScaling.PowerDivisorIndex = powerDivisorIndex;
                        SessionData.DeraggerSetting.ScalingSettings.ApparentPowerPhaseBScaling.PowerDivisorIndex = powerDivisorIndex;
                        SessionData.DeraggerSetting.ScalingSettings.ApparentPowerPhaseCScaling.PowerDivisorIndex = powerDivisorIndex;
                        SessionData.DeraggerSetting.ScalingSettings.ReactivePowerPhaseAScaling.PowerDivisorIndex = powerDivisorIndex;
                        SessionData.DeraggerSetting.ScalingSettings.ReactivePowerPhaseBScaling.PowerDivisorIndex = powerDivisorIndex;
                        SessionData.DeraggerSetting.ScalingSettings.ReactivePowerPhaseCScaling.PowerDivisorIndex = powerDivisorIndex;
                    }
                }
            }
            catch (Exception)
            {
                //Do nothing...
            }
        }

        /// <summary>
        /// If Custom is selected in the CT Part combo box, this method enables or disables the Primary and Secondary Amps text boxes.
        /// </summary>
        /// <param name="bEnabled">true, to enable the Primary and Secondary Amps text boxes; false, to disable.</param>
        /// <param name="bVisible">true, to make visible; false, to make invisible.</param>
        private void SetCustomControlsEnabled(bool bEnabled, bool bVisible)
        {
            try
            {
                // Only the primary and secondary amps boxes and their C1/C2 labels are changed
                // here. Callers set the turns box themselves.
                if (bEnabled)
                {
                    maskedTextBoxPrimaryAmps.Enabled = true;
                    maskedTextBoxSecondaryAmps.Enabled = true;
                }
                else
                {
                    maskedTextBoxPrimaryAmps.Enabled = false;
                    maskedTextBoxSecondaryAmps.Enabled = false;
                }

                if (bVisible)
                {
                    maskedTextBoxPrimaryAmps.Visible = true;
                    maskedTextBoxSecondaryAmps.Visible = true;

                    labelC1.Visible = true;
                    labelC2.Visible = true;
                }
                else
                {
                    maskedTextBoxPrimaryAmps.Visible = false;
                    maskedTextBoxSecondaryAmps.Visible = false;

                    labelC1.Visible = false;
                    labelC2.Visible = false;
                }
            }
            catch (Exception)
            {
                //Do nothing...
            }
        }

        /// <summary>
        /// Motor Rated Current text box.
        /// Checks for the number value to be in the specified range (handles GUI editting in 10ths and Db conversion in false 10ths).
        /// Writes the results into SessionData.DeraggerSetting.MotorProtectionSettings.MotorRatedCurrent.Amps.
        /// </summary>        
        private void maskedTBMotorRatedCurrent_TextChanged(object sender, EventArgs e)
        {
            decimal MotorRatedCurrent = (decimal)CheckRange(this.maskedTBMotorRatedCurrent,
                                                            SessionData.DeraggerSetting.MotorProtectionSettings.MotorRatedCurrent.MotorRatedCurrentRangeLo,
                                                            SessionData.DeraggerSetting.MotorProtectionSettings.MotorRatedCurrent.MotorRatedCurrentRangeHi,
                                                            typeof(decimal));

            // -1 is the CheckRange failure value. It is stored as-is rather than scaled, so an
            // invalid entry never becomes -10.
            if (MotorRatedCurrent != -1)
            {
                //The Amps range is defined 0.0..500.0 Amps, but all the values are multiplied by 10 before passing to the Deragger Control Software.
                int deviationVal = (int)((double)MotorRatedCurrent * 10);
                // Amps is stored in tenths, the unit LoadInitialValues divides by 10.
                SessionData.DeraggerSetting.MotorProtectionSettings.MotorRatedCurrent.Amps = deviationVal;
            }
            else
            {
                SessionData.DeraggerSetting.MotorProtectionSettings.MotorRatedCurrent.Amps = -1;
            }
        }

        /// <summary>
        /// Motor running current sample delay text box.
        /// Checks for the number value to be in the specified range.
        /// Writes the results into SessionData.DeraggerSetting.MotorProtectionSettings.RunCurrentSampleDelay.Delay.
        /// </summary>        
        private void maskedTextBoxMonitorDelay_TextChanged(object sender, EventArgs e)
        {
            SessionData.DeraggerSetting.MotorProtectionSettings.RunCurrentSampleDelay.Delay =
              (int)CheckRange(this.maskedTextBoxMonitorDelay,
                              SessionData.DeraggerSetting.MotorProtectionSettings.RunCurrentSampleDelay.DelayRangeLo,
                              SessionData.DeraggerSetting.MotorProtectionSettings.RunCurrentSampleDelay.DelayRangeHi,
                              typeof(int));
        }

        /// <summary>
        /// Thermal protection trip auto reset checkbox.
        /// </summary>
        private void checkBoxThermalTripAutoReset_CheckedChanged(object sender, EventArgs e)
        {
            SessionData.DeraggerSetting.MotorProtectionSettings.ThermalTrip.AutoReset = this.checkBoxThermalTripAutoReset.Checked;
        }

        /// <summary>
        /// Check that the input masked text box content is in range.
        /// </summary>
        /// <param name="mtb">Reference to the masked text box to check with.</param>
        /// <param name="loRange">Low range.</param>
        /// <param name="hiRange">High range</param>
        /// <param name="type">Type of number to return.</param>
        /// <returns>If range checks, the value; otherwise -1.</returns>
        private object CheckRange(MaskedTextBox mtb, int loRange, int hiRange, Type type)
        {
            object retValue = -1;

            // The failure value is boxed with the same type the caller will unbox to. An int -1
            // unboxed as (decimal) in maskedTBMotorRatedCurrent_TextChanged would throw
            // InvalidCastException, so the decimal and int paths each need their own -1.
            if (type == typeof(decimal))
            {
                retValue = (decimal)-1;
            }
            else
            {
                retValue = (int)-1;
            }

            try
            {
                object value = 0;

                if (type == typeof(decimal))
                {
                    value = decimal.Parse(mtb.Text);
                    // The int bounds are compared as decimals. For motor rated current they are in
                    // amps, not tenths.
                    if (((decimal)value < (decimal)loRange) || ((decimal)value > (decimal)hiRange))
                    {
                        throw new Exception("Value out of range");
                    }

                    retValue = (decimal)value;
                }
                else
                {
                    value = int.Parse(mtb.Text);
                    if (((int)value < loRange) || ((int)value > hiRange))
                    {
                        // Text that is too large for int or decimal raises OverflowException, not
                        // FormatException. The text is kept and only the range error is shown.
                        throw new Exception("Value out of range");
                    }

                    retValue = (int)value;
                }

                // An empty message removes the error icon from this box.
                errorProviderCurrentProtection.SetError(mtb, "");

            }
            catch (Exception ex)
            {
                //If exception is a Format Exception, clear the masked text box to start.
                if (ex is FormatException)
                {
                    mtb.Text = string.Empty;
                }

                // The message shows the integer bounds, including for decimal fields.
                string errorMsg = "Value must be in range " + loRange.ToString() + ".." + hiRange.ToString();
                errorProviderCurrentProtection.SetError(mtb, errorMsg);
            }

            return retValue;
        }

        /// <summary>
        /// Screen has disposed.
        /// </summary>
        private void Current_ParentChanged(object sender, EventArgs e)
        {
            // Removing the screen from its parent disposes it, which stops the timer and detaches
            // the comms handler.
            if (this.Parent == null)
            {
                Dispose();
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // The timer and handler are released whatever the disposing flag is. Setting them to
            // null lets a second Dispose call skip them.
            if (timerReadCurrent != null)
            {
                timerReadCurrent.Stop();
                timerReadCurrent.Dispose();
                timerReadCurrent = null;
            }

            if (completionHandler != null)
            {
                // Detaching here stops completions of requests still queued from calling into the
                // disposed controls.
                SessionData.DeraggerCommsManagerBGW.RunWorkerCompleted -= completionHandler;
                completionHandler = null;                
            }

            base.Dispose(disposing);            
        }

        /// <summary>
        /// RunWorkerCompletedEventHandler to manage read from the Deragger.
        /// </summary>
        private void CommsCompletionHandler(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // Any other result type from the shared worker falls through all the type checks
                // below and is ignored.
                if (!e.Cancelled && (e.Error == null))
                {
                    DeraggerCommsRequest req = (DeraggerCommsRequest)e.Result;

                    if (req is ReadMotorProtectionCurrentData)
                    {
                        // Session data is refreshed from the device before LoadInitialValues,
                        // because LoadInitialValues reads the session values rather than the
                        // device.
                        SessionData.DeraggerSetting.MotorProtectionSettings.OverCurrent.LoadSessionDataFromDeragger();
                        SessionData.DeraggerSetting.MotorProtectionSettings.UnderCurrent.LoadSessionDataFromDeragger();
                        SessionData.DeraggerSetting.MotorProtectionSettings.CTSettings.LoadSessionDataFromDeragger();
                        SessionData.DeraggerSetting.MotorProtectionSettings.MotorRatedCurrent.LoadSessionDataFromDeragger();
                        SessionData.DeraggerSetting.MotorProtectionSettings.ThermalTrip.LoadSessionDataFromDeragger();
                        SessionData.DeraggerSetting.MotorProtectionSettings.RunCurrentSampleDelay.LoadSessionDataFromDeragger();

                        LoadInitialValues(false);

                        this.Cursor = Cursors.Default;

                        groupBoxOverCurrent.Enabled = true;
                        groupBoxUnderCurrent.Enabled = true;
                        groupBox1.Enabled = true;
                        groupBoxCurrentPoll.Enabled = true;
                    }

                    // This is a separate if rather than an else, so a read result also passes the
                    // checks below. None of them match it.
                    if (req is WriteMotorProtectionCurrentData)
                    {
                        this.Cursor = Cursors.Default;
                    }
                    else if (req is RefreshScreenRequest)
                    {
                        LoadInitialValues(false);
                    }              
                    else if (req is LoadDefaultsRequest)
                    {
                        LoadInitialValues(true);
                    }
                    else if (req is ReadMeasuredAndMotorRatedCurrent)
                    {
                        LoadPolledValues();
                    }
                }

            }
            catch (Exception)
            {
                //Do Nothing...
            }
        }

        /// <summary>
        /// Request the measured current while this screen is shown and connected.
        /// </summary>
        void timerReadCurrent_Tick(object sender, EventArgs e)
        {
            // The tick fires every 100 ms even when another screen is shown, so it only queues a
            // read while this screen is SessionData.CurrentControl and a device is connected.
            if ((SessionData.CurrentControl.GetType() == typeof(Current)) &&
                SessionData.IsConnectedToDeragger())
            {
                ReadMeasuredAndMotorRatedCurrent req = new ReadMeasuredAndMotorRatedCurrent();
                SessionData.AddCommsRequest(req, false, 2);
            }

        }

        #endregion
    
    }
}
