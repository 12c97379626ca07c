using System;
using System.Linq;
using System.Windows.Forms;
using System.Threading;

#region Additional_class_included

using DeraggerSoftware.Classes;
using Led;

#endregion

#region Additional_namespaces_included

using DescriptionAttribute = System.ComponentModel.DescriptionAttribute;
using Exception = System.Exception;
using CheckBox = System.Windows.Forms.CheckBox;
using Array = System.Array;

#endregion

namespace DeraggerSoftware
{
    /// <summary>
    /// Shows diagnostics counter data that the Deragger has collected
    /// and allows these counters to be configured by the user.
    /// This data is read back from the Deragger in the file, or from the Deragger comms module
    /// or it is set by any user control interaction.
    /// </summary>
    public partial class Diagnostics : UserControl
    {
        /// <summary>
        /// Save datatable containing daily counter data as a csv file.
        /// </summary>
        private void buttonSaveCSV_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            string fileType = "CSV files(*.CSV)|*.CSV";

            try
            {
                saveFileDialog.OverwritePrompt = true;
                saveFileDialog.Filter = fileType;
                saveFileDialog.DefaultExt = "CSV";
                saveFileDialog.Title = "Select a CSV file";
                // If the dialog is cancelled, fileSelected is null. The FileName check below does
                // not catch that case; the StreamWriter throws, and the catch block swallows the
                // error.
                string fileSelected = saveFileDialog.ShowDialog() == DialogResult.OK ? saveFileDialog.FileName : null;

                //save file selected
                if ((saveFileDialog.FileName != null) && (DailyCounters != null))
                {
                    using (System.IO.StreamWriter writeText = new System.IO.StreamWriter(fileSelected))
                    {
                        //Write the csv header first, becuase it takes the format unique to deragger
                        string strHeader = string.Format("{0},{1},{2},{3},{4},{5},{6}", "Date", "Run Time (s)", "Average Current (A)", "Average Power (kW)", "Total Outflow (" + FlowVolumeUnitStr + ")", "Total Outflow whilst running)(" + FlowVolumeUnitStr + ")", "Energy Consumed (KWh)");
                        writeText.WriteLine(strHeader);
                        writeText.Flush();
                        //write remaining rows
                        foreach (DailyCounterValues item in DailyCounters.DailyCounterCollection)
                        {
                            // Power is divided by 1000 to give the kW value the header names.
                            string imputedCounter = string.Format("{0},{1},{2},{3},{4},{5},{6}", item.Date, item.RunTime, item.Current, (double)item.Power / 1000,
                                                                  item.TotalizedOutFlow, item.TotalizedOutFlowWhilstPumpRunning, item.EnergyConsumed);
                            writeText.WriteLine(imputedCounter);
                            writeText.Flush();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                string log = ex.Message;
            }
        }


        /// <summary>
        ///  ParentChanged signifies we should destroy the screen 
        /// </summary>
        private void Diagnostics_ParentChanged(object sender, EventArgs e)
        {
            // A null Parent means the screen has been removed from its container, so it disposes
            // itself, which also stops the timer and unhooks the comms handler.
            if (Parent == null)
            {
                Dispose();
            }
        }


        /// <summary>
        /// Clean up any resources being used.
        /// Base.Dispose() calls all the user and designer controls' dispose methods too.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            //clean up timer
            if (timerReadDiagnostics != null)
            {
                timerReadDiagnostics.Stop();
                timerReadDiagnostics.Dispose();
                timerReadDiagnostics = null;
            }

            //remove EF
            if (completionHandler != null)
            {
                // The completion handler must be removed from the shared comms worker. Otherwise
                // the worker keeps this control alive and keeps calling into it after disposal.
                SessionData.DeraggerCommsManagerBGW.RunWorkerCompleted -= completionHandler;
                completionHandler = null;
            }

            base.Dispose(disposing);
        }


        /// <summary>
        /// Manage the Deragger comms messages received by listening
        /// out for fields that this module (screen) is interested in.
        /// Comm requests are polled or user initiated
        /// </summary>
        private void CommsCompletionHandler(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            try
            {
                // Cancelled or failed requests are ignored. The handler is shared with other
                // screens, so each one acts only on the request types it knows.
                if (!e.Cancelled && e.Error == null)
                {
                    DeraggerCommsRequest request = (DeraggerCommsRequest)e.Result;

                    //display poll values of the diagnostics information
                    if (request is ReadDiagnosticInformation)
                    {
                        LoadPolledValues();
                    }

                    //read back register values that have been read back
                    else if (request is ReadDailyLogMonitorSettings)
                    {
                        // The daily-log monitor settings are loaded into session data first, and
                        // then LoadInitialValues fills the controls from it.
                        SessionData.DeraggerSetting.DailyLogMonitorsSettings.LoadSessionDataFromDeragger();

                        try
                        {
                            ushort outFlowDecimalReg = SessionData.GetRegisterValue(617);
                            ushort energyDecimalReg = SessionData.GetRegisterValue(616);
                        }
                        catch (Exception) { /* Already checked for exception */ }

                        LoadInitialValues(false);

                        // This read is what re-enables the tab and resets the cursor after a
                        // settings read started elsewhere.
                        Cursor = Cursors.Default;
                        tabDiagnostics.Enabled = true;
                    }

                    //populate the error Datagridview
                    else if (request is ReadLoggedEventEntries)
                    {
                        ReadLoggedEventEntries readEventLog = (ReadLoggedEventEntries)request;
                        UpdateErrorDGV(readEventLog);
                     }

                    //we have read the daily counter values from the deragger we can now display these values in the DGV
                    else if (request is ReadDailyCounters)
                    {
                        Cursor = Cursors.Default;
                        ReadDailyCounters dailyCounter = (ReadDailyCounters)request;
                        //update DGV
                        UpdateDailyCountersDGV(dailyCounter);
                    }

                    else if (request is ReadRTC)
                    {
                        ReadRTC readRTC = (ReadRTC)request;
                        UpdateTimeStamp(readRTC);
                    }

                    else if (request is DailyLogsErase)
                    {
                        //read DGV from deragger
                        btnRead_Click(null, null);
                    }

                    else if (request is DailyLogMonitorWriteRequest)
                    {
                        Cursor = Cursors.Default;
                        //Reload settings from Deragger
                        LoadInitialValues(false);
                    }

                    //read back data that can be set elsewhere on the instruments e.g. Data Capture
                    else
                    {
                        if (request is GeneralPurposeWrite)
                        {
                            GeneralPurposeWrite writeRequest = (GeneralPurposeWrite)request;

                            if (writeRequest.Success)
                            {
                                //apply our new values to current values
                                foreach (CountersInfo item in listOfCounterParameters)
                                {
                                    item.CurrentValue = item.NewValue;
                                }

                                //don't want to grey buttons out with reset counters
                                if (!(request is ResetCounters))
                                {
                                    InitEnableResetCountersButtonsAndTextBoxes();
                                }
                            }
                        }
                        else if (request is RefreshScreenRequest)
                        {
                            RefreshScreenRequest refreshScreenRequest = (RefreshScreenRequest)request;

                            //display buttons appropriately but do not override the maskedTextBoxDateTime (no need to read back from file again!)
                            InitEnableResetCountersButtonsAndTextBoxes();

                            //load initial values when we open a file
                            if (SessionData.IsConnectedToDeragger())
                            {
                                maskedTextBoxDateTime.Text = "Live Counter Data";
                            }
                            else
                            {
                                if (refreshScreenRequest.OpenedDRG)
                                {
                                    LoadInitialValues(false);

                                    //update the date time
                                    if (SessionData.CountersSavedInFileTimeStamp != DateTime.MinValue)
                                    {
                                        maskedTextBoxDateTime.Text = "Counter values as saved on : " + SessionData.CountersSavedInFileTimeStamp;
                                    }
                                    else
                                    {
                                        maskedTextBoxDateTime.Text = string.Empty;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception) { /* consumed exception */ }
        }

        /// <summary>
        /// Polls the diagnostic parameters from the deragger while this screen is shown and connected:
        /// the Diagnostic Information, the logged event entries and the time (to show the wallclock on screen)
        /// </summary>
        private void timerReadDiagnostics_Tick(object sender, EventArgs e)
        {
            //send a a read diagnostic information request 
            if (
                //screen visible
                (SessionData.CurrentControl.GetType() == typeof(Diagnostics))
                //connected to deragger
             && (SessionData.IsConnectedToDeragger()))
            {
                var request = new ReadDiagnosticInformation();
                SessionData.AddCommsRequest(request, false, 2);

                // Each tick reads only the most recent logged event.
                ReadLoggedEventEntries requestERR = new ReadLoggedEventEntries(1);
                SessionData.AddCommsRequest(requestERR, false, 2);

                ReadRTC readRTC = new ReadRTC();
                SessionData.AddCommsRequest(readRTC, false, 2);
            }
        }

        /// <summary>
        /// Sets up the valid FP numbers that can be entered in the setpoint fields i.e. 0-9, . and -
        /// </summary>
        private void InitValidFPChars()
        {
            try
            {
                // get a NumberFormatInfo associated with the current culture
                NFI = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat;

                // add the characters in the array to a string that we'll use for lookup
                ValidFloatingPtChars = string.Empty;
                // NativeDigits together with the culture's sign and separator make up the lookup
                // string that numTBNumeric_KeyPress checks each key against.
                foreach (string s in NFI.NativeDigits)
                {
                    ValidFloatingPtChars += s;
                }
                ValidFloatingPtChars += NFI.NegativeSign + NFI.NumberDecimalSeparator;
            }
            catch (Exception)
            {
                //Culture null
                ValidFloatingPtChars = "-.0123456789";
            }
        }

        /// <summary>
        /// Handles data entry into the masked text box by checking input valid, putting a message up if required
        /// </summary>
        private void maskedTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            MaskedTextBox mtb = (MaskedTextBox)sender;

            // When all the text is selected, the box is cleared first so that the new key replaces
            // the text instead of being added to it.
            if (mtb.SelectionLength == mtb.Text.Length)
            {
                mtb.Text = string.Empty;
            }

            if (Char.IsNumber(e.KeyChar))
            {
                string enteredNumber = mtb.Text + e.KeyChar;

                //the validating function will deal with valid range
            }
            else
            {
                //action backspace or delete
                if (e.KeyChar != (char)System.Windows.Forms.Keys.Back)
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Performs some additional checks on the maskedTextBox so invalid characters caught
        /// Filter out characters to allow numbers only
        /// NB - validation WILL constrain numbers in range
        /// </summary>
        private void numTBNumeric_KeyPress(object sender, KeyPressEventArgs e)
        {
            MaskedTextBox mtb = (sender as MaskedTextBox);

            //Clear out existing text
            if (mtb.SelectionLength == mtb.Text.Length)
            {
                mtb.Text = string.Empty;
            }

            //can only enter characters once
            bool invalidFPEntryNeg = false;
            bool invalidFPEntryDP = false;

            char tryKeyEnt = e.KeyChar;

            //Don't allow negative sign
            if ((tryKeyEnt.ToString() == NFI.NegativeSign) && (mtb.TextLength > 0))
            {
                //already have one
                invalidFPEntryNeg = true;
            }

            //Don't allow decimal point
            invalidFPEntryDP = false;

            // The decimal separator is accepted only once per entry.
            if ((e.KeyChar.ToString() == NFI.NumberDecimalSeparator) && (mtb.Text.Contains(NFI.NumberDecimalSeparator)))
            {
                invalidFPEntryDP = true;
            }

            // The lookup string comes from InitValidFPChars, so the accepted digits and signs
            // follow the current culture.
            bool validFPChars = ValidFloatingPtChars.Contains(e.KeyChar);

            //convert the number of valid characters
            if (
               //valid FP character
                    validFPChars
               //check if we can accept this negative sign in, have to be careful it has not arrived in wrong position in the string
             && !invalidFPEntryNeg
               //check if decimal point fail
             && !invalidFPEntryDP
            )
            {
                string enteredNumber = mtb.Text + e.KeyChar;

                //check what was entered can be converted
                decimal parsedNumber;
                // The parse result isn't used. Range checking is done by CheckRange when the text
                // changes.
                decimal.TryParse(enteredNumber, out parsedNumber);
            }
            else
            {
                //action backspace or delete
                if (e.KeyChar != (char)System.Windows.Forms.Keys.Back)
                {
                    e.Handled = true;
                }
            }

        }

        /// <summary>
        /// Filter out characters to allow numbers only
        /// </summary>
        private void numTBNumToRead_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (numTBNumToRead.SelectionLength == numTBNumToRead.Text.Length)
            {
                numTBNumToRead.Text = string.Empty;
            }

            if (Char.IsNumber(e.KeyChar))
            {
                string enteredNumber = numTBNumToRead.Text + e.KeyChar;

                //check we can convert this number to an int
                if (Convert.ToInt32(enteredNumber) > 365)
                {
                    e.Handled = true;
                }
            }
            else
            {
                //action backspace or delete
                if (e.KeyChar != (char)System.Windows.Forms.Keys.Back)
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Sets (checked)/clears (cleared) the corresponding monitor enable
        /// </summary>
        private void checkBoxCurrentMonitorEnable_CheckedChanged(object sender, EventArgs e)
        {
            SessionData.DeraggerSetting.DailyLogMonitorsSettings.CurrentMonitorEnable = checkBoxCurrentMonitorEnable.Checked ? 1 : 0;
        }

        /// <summary>
        /// Sets (checked)/clears (cleared) the corresponding monitor enable
        /// </summary>
        private void checkBoxEnergyMonitorEnable_CheckedChanged(object sender, EventArgs e)
        {
            SessionData.DeraggerSetting.DailyLogMonitorsSettings.EnergyMonitorEnable = checkBoxEnergyMonitorEnable.Checked ? 1 : 0;
        }

        /// <summary>
        /// Sets (checked)/clears (cleared) the corresponding monitor enable
        /// </summary>
        private void checkBoxOutFlowMonitorEnable_CheckedChanged(object sender, EventArgs e)
        {
            SessionData.DeraggerSetting.DailyLogMonitorsSettings.OutFlowMonitorEnable = checkBoxOutFlowMonitorEnable.Checked ? 1 : 0;
        }

        /// <summary>
        /// Sets (checked)/clears (cleared) the corresponding monitor enable
        /// </summary>
        private void checkBoxFlowRunningMonitorEnable_CheckedChanged(object sender, EventArgs e)
        {
            SessionData.DeraggerSetting.DailyLogMonitorsSettings.FlowRunningMonitorEnable = checkBoxFlowRunningMonitorEnable.Checked ? 1 : 0;
        }

        /// <summary>
        /// Sets (checked)/clears (cleared) the corresponding monitor enable
        /// </summary>
        private void checkBoxPowerMonitorEnable_CheckedChanged(object sender, EventArgs e)
        {
            SessionData.DeraggerSetting.DailyLogMonitorsSettings.PowerMonitorEnable = checkBoxPowerMonitorEnable.Checked ? 1 : 0;
        }

        /// <summary>
        /// Sets (checked)/clears (cleared) the corresponding monitor enable
        /// </summary>
        private void checkBoxRunTimeMonitorEnable_CheckedChanged(object sender, EventArgs e)
        {
            SessionData.DeraggerSetting.DailyLogMonitorsSettings.RunTimeMonitorEnable = checkBoxRunTimeMonitorEnable.Checked ? 1 : 0;
        }

        //Set modbus datastore value with corresponding setpoints
        private void maskedTextBoxCurrentMonitorDaysToAverage_TextChanged(object sender, EventArgs e)
        {
            // An invalid entry gets unboxed from CheckRange as -1, so the days-to-average value
            // becomes -1.
            SessionData.DeraggerSetting.DailyLogMonitorsSettings.CurrentMonitorDaysToAverage = (int)CheckRange(maskedTextBoxCurrentMonitorDaysToAverage,
                SessionData.DeraggerSetting.DailyLogMonitorsSettings.DaysToAverageRangeLo,
                SessionData.DeraggerSetting.DailyLogMonitorsSettings.DaysToAverageRangeHi,
                typeof(int));
        }

        private void maskedTextBoxEnergyMonitorDaysToAverage_TextChanged(object sender, EventArgs e)
        {
            SessionData.DeraggerSetting.DailyLogMonitorsSettings.EnergyMonitorDaysToAverage = (int)CheckRange(maskedTextBoxEnergyMonitorDaysToAverage,
                SessionData.DeraggerSetting.DailyLogMonitorsSettings.DaysToAverageRangeLo,
                SessionData.DeraggerSetting.DailyLogMonitorsSettings.DaysToAverageRangeHi,
                typeof(int));
        }

        private void maskedTextBoxOutFlowMonitorDaysToAverage_TextChanged(object sender, EventArgs e)
        {
            SessionData.DeraggerSetting.DailyLogMonitorsSettings.OutFlowMonitorDaysToAverage = (int)CheckRange(maskedTextBoxOutFlowMonitorDaysToAverage,
                SessionData.DeraggerSetting.DailyLogMonitorsSettings.DaysToAverageRangeLo,
                SessionData.DeraggerSetting.DailyLogMonitorsSettings.DaysToAverageRangeHi,
                typeof(int));
        }

        private void maskedTextBoxFlowRunningMonitorDaysToAverage_TextChanged(object sender, EventArgs e)
        {
            SessionData.DeraggerSetting.DailyLogMonitorsSettings.FlowRunningMonitorDaysToAverage = (int)CheckRange(maskedTextBoxFlowRunningMonitorDaysToAverage,
                SessionData.DeraggerSetting.DailyLogMonitorsSettings.DaysToAverageRangeLo,
                SessionData.DeraggerSetting.DailyLogMonitorsSettings.DaysToAverageRangeHi,
                typeof(int));
        }

        private void maskedTextBoxPowerMonitorDaysToAverage_TextChanged(object sender, EventArgs e)
        {
            SessionData.DeraggerSetting.DailyLogMonitorsSettings.PowerMonitorDaysToAverage = (int)CheckRange(maskedTextBoxPowerMonitorDaysToAverage,
                SessionData.DeraggerSetting.DailyLogMonitorsSettings.DaysToAverageRangeLo,
                SessionData.DeraggerSetting.DailyLogMonitorsSettings.DaysToAverageRangeHi,
                typeof(int));
        }

        private void maskedTextBoxRunTimeMonitorDaysToAverage_TextChanged(object sender, EventArgs e)
        {
            SessionData.DeraggerSetting.DailyLogMonitorsSettings.RunTimeMonitorDaysToAverage = (int)CheckRange(maskedTextBoxRunTimeMonitorDaysToAverage,
                SessionData.DeraggerSetting.DailyLogMonitorsSettings.DaysToAverageRangeLo,
                SessionData.DeraggerSetting.DailyLogMonitorsSettings.DaysToAverageRangeHi,
                typeof(int));
        }

        private void maskedTextBoxCurrentMonitorLoSetpoint_TextChanged(object sender, EventArgs e)
        {
            decimal textEntered = (decimal)CheckRange(maskedTextBoxCurrentMonitorLoSetpoint,
                SessionData.DeraggerSetting.DailyLogMonitorsSettings.CurrentMonitorSetpointRangeLo,
                SessionData.DeraggerSetting.DailyLogMonitorsSettings.CurrentMonitorSetpointRangeHi,
                typeof(decimal));

            // A value of -1 from CheckRange marks the entry as invalid, and -1 is stored as the
            // setpoint to carry that state forward.
            if (textEntered != -1)
            {
                //set value in datastore
                //convert decimal to integer X10
                int textEnteredDec = (int)((double)textEntered * 10);
                SessionData.DeraggerSetting.DailyLogMonitorsSettings.CurrentMonitorLoSetpoint = textEnteredDec;
            }
            else
            {
                SessionData.DeraggerSetting.DailyLogMonitorsSettings.CurrentMonitorLoSetpoint = -1;
            }
        }

        /// <summary>
        /// Divides entry by multiplier that relates to a register 
        /// </summary>
        private void maskedTextBoxEnergyMonitorLoSetpoint_TextChanged(object sender, EventArgs e)
        {
            try
            {
                
                // The divider index for energy is read from register 783 and turned into a
                // multiplier. The entry is divided by that multiplier so it fits a 16-bit word;
                // for example, 5000 with a multiplier of 1000 is stored as 5. If the register
                // can't be read, the exception is swallowed and the stored setpoint stays as it
                // was.
                ushort mtRegVal = SessionData.GetRegisterValue(783);
                double multiplierRegVal = Convert.ToDouble(FlowApplications.GetMultiplierFromDividerIndex(mtRegVal));

                decimal textEntered = (decimal)CheckRange(maskedTextBoxEnergyMonitorLoSetpoint,
                  0,
                  65535,
                  typeof(decimal));

                if (textEntered != -1)
                {
                    //divide our value by multiplier to get it into a WORD value
                    int textEnteredDec = (int)((double)textEntered / multiplierRegVal);
                    SessionData.DeraggerSetting.DailyLogMonitorsSettings.EnergyMonitorLoSetpoint = textEnteredDec;
                }
                else
                {
                    SessionData.DeraggerSetting.DailyLogMonitorsSettings.EnergyMonitorLoSetpoint = -1;
                }
            }
            catch (Exception) { /* already thrown exception, consume */ }
        }

        /// <summary>
        /// Divides entry by multiplier that relates to a register 
        /// </summary>
        private void maskedTextBoxOutFlowMonitorLoSetpoint_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Both outflow monitors use the flow divider in register 782, not the energy
                // divider in 783.
                ushort mtRegVal = SessionData.GetRegisterValue(782);
                double multiplierRegVal = Convert.ToDouble(FlowApplications.GetMultiplierFromDividerIndex(mtRegVal));

                decimal textEntered = (decimal)CheckRange(maskedTextBoxOutFlowMonitorLoSetpoint,
                  0,
                  65535,
                  typeof(decimal));

                if (textEntered != -1)
                {
                    //divide our value by multiplier to get it into a WORD value
                    int textEnteredDec = (int)((double)textEntered / multiplierRegVal);
                    SessionData.DeraggerSetting.DailyLogMonitorsSettings.OutFlowMonitorLoSetpoint = textEnteredDec;
                }
                else
                {
                    SessionData.DeraggerSetting.DailyLogMonitorsSettings.OutFlowMonitorLoSetpoint = -1;
                }

                 
            }
            catch (Exception) { /* consume exception already thrown */ }
        }

        /// <summary>
        /// Divides entry by multiplier that relates to a register 
        /// </summary>
        private void maskedTextBoxFlowRunningMonitorLoSetpoint_TextChanged(object sender, EventArgs e)
        {
            try
            {
                ushort mtRegVal = SessionData.GetRegisterValue(782);
                double multiplierRegVal = Convert.ToDouble(FlowApplications.GetMultiplierFromDividerIndex(mtRegVal));

                decimal textEntered = (decimal)CheckRange(maskedTextBoxFlowRunningMonitorLoSetpoint,
                  0,
                  65535,
                  typeof(decimal));

                if (textEntered != -1)
                {
                    //divide our value by multiplier to get it into a WORD value
                    int textEnteredDec = (int)((double)textEntered / multiplierRegVal);
                    SessionData.DeraggerSetting.DailyLogMonitorsSettings.FlowRunningMonitorLoSetpoint = textEnteredDec;
                }
                else
                {
                    SessionData.DeraggerSetting.DailyLogMonitorsSettings.FlowRunningMonitorLoSetpoint = -1;
                }

                 
            }
            catch (Exception) { /* consume exception already thrown */ }

        }

        private void maskedTextBoxPowerMonitorLoSetpoint_TextChanged(object sender, EventArgs e)
        {
            decimal textEntered = (decimal)CheckRange(maskedTextBoxPowerMonitorLoSetpoint,
                 0,
                 65535,
                 typeof(decimal));

            if (textEntered != -1)
            {
                //set value in datastore
                //convert decimal to integer X10
                int textEnteredDec = (int)((double)textEntered * 1000 / 100);
                SessionData.DeraggerSetting.DailyLogMonitorsSettings.PowerMonitorLoSetpoint = textEnteredDec;
            }
            else
            {
                SessionData.DeraggerSetting.DailyLogMonitorsSettings.PowerMonitorLoSetpoint = -1;
            }
        }

        /// <summary>
        /// Sets modbus datastore (1 register)
        /// </summary>
        private void maskedTextBoxRunTimeMonitorLoSetpointHour_TextChanged(object sender, EventArgs e)
        {
            // Either field's TextChanged recomputes the whole setpoint from both boxes. An invalid
            // or empty box comes back as -1, and the setpoint is then stored as -1.
            int hourSetpoint = (int)CheckRange(maskedTextBoxRunTimeMonitorLoSetpointHour,
                  0,
                 24,
                 typeof(int));

            int minSetpoint = (int)CheckRange(maskedTextBoxRunTimeMonitorLoSetpointMin,
                  0,
                  59,
                  typeof(int));


            // The hour and minute are summed into seconds and then halved so the value fits one
            // 16-bit register. For example, 24 h 0 min gives 86400 s, which is stored as 43200;
            // 86400 itself would not fit in 65535. Integer division drops the odd second, but
            // whole minutes are always even in seconds.
            int totalSetpoint = (int)hourSetpoint * SECONDS_PER_HOUR + (int)minSetpoint * SECONDS_PER_MIN;
            totalSetpoint = (hourSetpoint == -1 || minSetpoint == -1) ? -1 : totalSetpoint / 2;

            SessionData.DeraggerSetting.DailyLogMonitorsSettings.RunTimeMonitorLoSetpoint = totalSetpoint;
        }


        /// <summary>
        /// Combines hours and minutes into seconds, halved to be housed in one reg
        /// </summary>
        private void maskedTextBoxRunTimeMonitorLoSetpointMin_TextChanged(object sender, EventArgs e)
        {
            // This handler is the same as the hour handler, so a change in either box rebuilds the
            // setpoint from both.
            int hourSetpoint = (int)CheckRange(maskedTextBoxRunTimeMonitorLoSetpointHour,
                 0,
                 24,
                 typeof(int));

            int minSetpoint = (int)CheckRange(maskedTextBoxRunTimeMonitorLoSetpointMin,
                 0,
                 59,
                 typeof(int));


            int totalSetpoint = (int)hourSetpoint * SECONDS_PER_HOUR + (int)minSetpoint * SECONDS_PER_MIN;
            totalSetpoint = (hourSetpoint == -1 || minSetpoint == -1) ? -1 : totalSetpoint / 2;

            SessionData.DeraggerSetting.DailyLogMonitorsSettings.RunTimeMonitorLoSetpoint = totalSetpoint;
        }


        private void maskedTextBoxCurrentMonitorHiSetpoint_TextChanged(object sender, EventArgs e)
        {
            decimal textEntered = (decimal)CheckRange(maskedTextBoxCurrentMonitorHiSetpoint,
                SessionData.DeraggerSetting.DailyLogMonitorsSettings.CurrentMonitorSetpointRangeLo,
                SessionData.DeraggerSetting.DailyLogMonitorsSettings.CurrentMonitorSetpointRangeHi,
                typeof(decimal));

            if (textEntered != -1)
            {
                //set value in datastore
                //convert decimal to integer X10
                int textEnteredDec = (int)((double)textEntered * 10);
                SessionData.DeraggerSetting.DailyLogMonitorsSettings.CurrentMonitorHiSetpoint = textEnteredDec;
            }
            else
            {
                SessionData.DeraggerSetting.DailyLogMonitorsSettings.CurrentMonitorHiSetpoint = -1;
            }
        }

        /// <summary>
        /// Cannot simply convert to 16 bit integer - find which multiplier is currently stored in the register (to fp representation) and set e.g. multiplier 1000
        /// I.e. Diag Setpoint / multiplier = 16 bit value, puts value in the range 0-65535
        /// </summary>
        private void maskedTextBoxEnergyMonitorHiSetpoint_TextChanged(object sender, EventArgs e)
        {
            try
            {
                ushort mtRegVal = SessionData.GetRegisterValue(783);
                double multiplierRegVal = Convert.ToDouble(FlowApplications.GetMultiplierFromDividerIndex(mtRegVal));

                decimal textEntered = (decimal)CheckRange(maskedTextBoxEnergyMonitorHiSetpoint,
                   0,
                   65535,
                  typeof(decimal));

                if (textEntered != -1)
                {
                    //divide our value by multiplier to get it into a WORD value
                    int textEnteredDec = (int)((double)textEntered / multiplierRegVal);
                    SessionData.DeraggerSetting.DailyLogMonitorsSettings.EnergyMonitorHiSetpoint = textEnteredDec;
                }
                else
                {
                    SessionData.DeraggerSetting.DailyLogMonitorsSettings.EnergyMonitorHiSetpoint = -1;
                }
            }
            catch (Exception) { /* already thrown exception, consume*/ }
        }

        /// <summary>
        /// Cannot simply convert to 16 bit integer - find which multiplier is currently stored in the register (to fp representation) and set e.g. multiplier 1000
        /// I.e. Diag Setpoint / multiplier = 16 bit value, puts value in the range 0-65535
        /// </summary>
        private void maskedTextBoxOutFlowMonitorHiSetpoint_TextChanged(object sender, EventArgs e)
        {
            try
            {
                ushort mtRegVal = SessionData.GetRegisterValue(782);
                double multiplierRegVal = Convert.ToDouble(FlowApplications.GetMultiplierFromDividerIndex(mtRegVal));

                decimal textEntered = (decimal)CheckRange(maskedTextBoxOutFlowMonitorHiSetpoint,
                  0,
                  65535,
                  typeof(decimal));

                if (textEntered != -1)
                {
                    //divide our value by multiplier to get it into a WORD value
                    int textEnteredDec = (int)((double)textEntered / multiplierRegVal);
                    SessionData.DeraggerSetting.DailyLogMonitorsSettings.OutFlowMonitorHiSetpoint = textEnteredDec;
                }
                else
                {
                    SessionData.DeraggerSetting.DailyLogMonitorsSettings.OutFlowMonitorHiSetpoint = -1;
                }
            }

             
            catch (Exception) { /* already thrown exception, consume*/ }
        }

        /// <summary>
        /// Cannot simply convert to 16 bit integer - find which multiplier is currently stored in the register (to fp representation) and set e.g. multiplier 1000
        /// I.e. Diag Setpoint / multiplier = 16 bit value, puts value in the range 0-65535
        /// </summary>
        private void maskedTextBoxFlowRunningMonitorHiSetpoint_TextChanged(object sender, EventArgs e)
        {
            try
            {
                ushort mtRegVal = SessionData.GetRegisterValue(782);
                double multiplierRegVal = Convert.ToDouble(FlowApplications.GetMultiplierFromDividerIndex(mtRegVal));

                decimal textEntered = (decimal)CheckRange(maskedTextBoxFlowRunningMonitorHiSetpoint,
                  0,
                  65535,
                  typeof(decimal));

                if (textEntered != -1)
                {
                    //divide our value by multiplier to get it into a WORD value
                    int textEnteredDec = (int)((double)textEntered / multiplierRegVal);
                    SessionData.DeraggerSetting.DailyLogMonitorsSettings.FlowRunningMonitorHiSetpoint = textEnteredDec;
                }
                else
                {
                    SessionData.DeraggerSetting.DailyLogMonitorsSettings.FlowRunningMonitorHiSetpoint = -1;
                }
            }

             
            catch (Exception) { /* already thrown exception, consume*/ }
        }

        private void maskedTextBoxPowerMonitorHiSetpoint_TextChanged(object sender, EventArgs e)
        {
            decimal textEntered = (decimal)CheckRange(maskedTextBoxPowerMonitorHiSetpoint,
                 0,
                 65535,
                 typeof(decimal));

            if (textEntered != -1)
            {
                //set value in datastore
                //convert decimal to integer X10
                int textEnteredDec = (int)((double)textEntered * 1000 / 100);
                SessionData.DeraggerSetting.DailyLogMonitorsSettings.PowerMonitorHiSetpoint = textEnteredDec;
            }
            else
            {
                SessionData.DeraggerSetting.DailyLogMonitorsSettings.PowerMonitorHiSetpoint = -1;
            }
        }



        private void maskedTextBoxRunTimeMonitorHiSetpointHour_TextChanged(object sender, EventArgs e)
        {
            int hourSetpoint = (int)CheckRange(maskedTextBoxRunTimeMonitorHiSetpointHour,
                  0,
                 24,
                 typeof(int));

            int minSetpoint = (int)CheckRange(maskedTextBoxRunTimeMonitorHiSetpointMin,
                  0,
                  59,
                  typeof(int));


            int totalSetpoint = (int)hourSetpoint * SECONDS_PER_HOUR + (int)minSetpoint * SECONDS_PER_MIN;
            totalSetpoint = (hourSetpoint == -1 || minSetpoint == -1) ? -1 : totalSetpoint / 2;

            SessionData.DeraggerSetting.DailyLogMonitorsSettings.RunTimeMonitorHiSetpoint = totalSetpoint;
        }


        private void maskedTextBoxRunTimeMonitorHiSetpointMin_TextChanged(object sender, EventArgs e)
        {
            int hourSetpoint = (int)CheckRange(maskedTextBoxRunTimeMonitorHiSetpointHour,
                 0,
                 24,
                 typeof(int));

            int minSetpoint = (int)CheckRange(maskedTextBoxRunTimeMonitorHiSetpointMin,
                 0,
                 59,
                 typeof(int));


            int totalSetpoint = (int)hourSetpoint * SECONDS_PER_HOUR + (int)minSetpoint * SECONDS_PER_MIN;
            totalSetpoint = (hourSetpoint == -1 || minSetpoint == -1) ? -1 : totalSetpoint / 2;

            SessionData.DeraggerSetting.DailyLogMonitorsSettings.RunTimeMonitorHiSetpoint = totalSetpoint;
        }

        /// <summary>
        /// Alarm or trip - radiobutton sets one bit
        /// </summary>
        private void radioButtonCurrentMonitorAlarm_CheckedChanged(object sender, EventArgs e)
        {

            // Alarm is stored as 0 and trip as 1. The setting follows this button alone, so
            // unchecking it selects trip.
            if (radioButtonCurrentMonitorAlarm.Checked)
            {
                SessionData.DeraggerSetting.DailyLogMonitorsSettings.CurrentMonitorAlarmOrTrip = 0;
            }
            else
            {
                SessionData.DeraggerSetting.DailyLogMonitorsSettings.CurrentMonitorAlarmOrTrip = 1;
            }
        }

        /// <summary>
        /// Alarm or trip - radiobutton sets one bit
        /// </summary>
        private void radioButtonEnergyMonitorAlarm_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonEnergyMonitorAlarm.Checked)
            {
                SessionData.DeraggerSetting.DailyLogMonitorsSettings.EnergyMonitorAlarmOrTrip = 0;
            }
            else
            {
                SessionData.DeraggerSetting.DailyLogMonitorsSettings.EnergyMonitorAlarmOrTrip = 1;
            }
        }

        /// <summary>
        /// Alarm or trip - radiobutton sets one bit
        /// </summary>
        private void radioButtonOutFlowMonitorAlarm_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonOutFlowMonitorAlarm.Checked)
            {
                SessionData.DeraggerSetting.DailyLogMonitorsSettings.OutFlowMonitorAlarmOrTrip = 0;
            }
            else
            {
                SessionData.DeraggerSetting.DailyLogMonitorsSettings.OutFlowMonitorAlarmOrTrip = 1;
            }
        }

        /// <summary>
        /// Alarm or trip - radiobutton sets one bit
        /// </summary>
        private void radioButtonFlowRunningMonitorAlarm_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonFlowRunningMonitorAlarm.Checked)
            {
                SessionData.DeraggerSetting.DailyLogMonitorsSettings.FlowRunningMonitorAlarmOrTrip = 0;
            }
            else
            {
                SessionData.DeraggerSetting.DailyLogMonitorsSettings.FlowRunningMonitorAlarmOrTrip = 1;
            }
        }

        /// <summary>
        /// Alarm or trip - radiobutton sets one bit
        /// </summary>
        private void radioButtonPowerMonitorAlarm_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonPowerMonitorAlarm.Checked)
            {
                SessionData.DeraggerSetting.DailyLogMonitorsSettings.PowerMonitorAlarmOrTrip = 0;
            }
            else
            {
                SessionData.DeraggerSetting.DailyLogMonitorsSettings.PowerMonitorAlarmOrTrip = 1;
            }
        }

        /// <summary>
        /// Alarm or trip - radiobutton sets one bit
        /// </summary>
        private void radioButtonRunTimeMonitorAlarm_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonRunTimeMonitorAlarm.Checked)
            {
                SessionData.DeraggerSetting.DailyLogMonitorsSettings.RunTimeMonitorAlarmOrTrip = 0;
            }
            else
            {
                SessionData.DeraggerSetting.DailyLogMonitorsSettings.RunTimeMonitorAlarmOrTrip = 1;
            }
        }

        /// <summary>
        /// Ensures data entered is in range. Error provider is provided to ensure a friendlier message.
        /// NB this does not fully check the mtb - it checks a mtb by length, but XX:XX is fine and will register as acceptable, when this mtb requires all digits to be entered
        /// </summary>
        private object CheckRange(MaskedTextBox mtb,
            int loRange, int hiRange, Type type)
        {
            // Returns -1 (as a decimal when type is decimal, otherwise an int) whenever the text
            // fails to parse or is out of range; callers test for -1 to mean "no valid entry". The
            // boxed type must match the caller's unboxing cast, so the decimal branch must box
            // -1m, not the int -1.
            object returnValue = -1;

            if (type == typeof(decimal))
            {
                returnValue = -1m;
            }
            else
            {
                returnValue = -1;
            }

            try
            {
                object convertedText = 0;
                if (type == typeof(decimal))
                {
                    // decimal.Parse uses the current culture, which matches the separator set up
                    // in InitValidFPChars. An empty box throws FormatException and clears the
                    // text; an out-of-range value throws a plain Exception and keeps the text so
                    // the user can see it.
                    convertedText = decimal.Parse(mtb.Text);
                    if (((decimal)convertedText < loRange) || ((decimal)convertedText > hiRange))
                    {
                        throw new Exception("Value out of range");
                    }
                    returnValue = (decimal)convertedText;
                }
                else
                {
                    convertedText = int.Parse(mtb.Text);
                    if (((int)convertedText < loRange) || ((int)convertedText > hiRange))
                    {
                        throw new Exception("Value out of range");
                    }
                    returnValue = (int)convertedText;
                }

                errorProviderDiagnostics.SetError(mtb, "");
            }
            catch (Exception ex)
            {
                // Only a parse failure clears the box. Either failure sets the range message on
                // the error provider, and success clears it by passing an empty string.
                if (ex is FormatException)
                {
                    mtb.Text = string.Empty;
                }
                string message = "Value must be in range " + loRange.ToString() + ".." + hiRange.ToString();
                errorProviderDiagnostics.SetIconAlignment(mtb, ErrorIconAlignment.MiddleLeft);
                errorProviderDiagnostics.SetError(mtb, message);
            }

            return returnValue;
        }


    }

}
