/*
 * Reads polled controller registers from SessionData into the anti-ragging page's labels and text
 * boxes, and handles the page's edit events by checking user input and writing it into
 * SessionData.DeraggerSetting. LoadPolledValues is the read path: it returns at once when no
 * registers have been read, then turns raw 16-bit register values into scaled text, colours and
 * visibility, and keeps the alternate-setpoint digital on the control so the next poll can compare
 * against it. The edit handlers are the write path: each passes its text box and a range from the
 * settings to CheckRange, which returns the parsed value or -1 and sets or clears the error icon.
 * Most decimal fields are then stored as tenths, and the timed clean period is stored in seconds.
 * Run and Stop queue a virtual-input comms request and do not touch the settings.
 */
using PrinoZa.FileUtils;
using PrinoZa.Versioning;
using DeraggerSoftware.Classes;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DeraggerSoftware
{
    public partial class AntiRagging : UserControl
    {
        #region Functions
        /// <summary>
        /// Refreshes every polled display on the page from the session's register cache. Besides
        /// the controls, it writes IsDynamicSetpointsEnabled, IsSelectiveSetpointsEnabled,
        /// AltSPVirtualDigital and PrevAltSPVirtualDigital on the control, and may call
        /// SetSPBackColors.
        /// </summary>
        void LoadPolledValues()
        {
            // An empty read-all collection means no poll has filled the cache yet, so nothing is
            // changed and the page keeps the text it already shows.
            if (SessionData.RegisterReadAllCollection.Count <= 0) return;
            UInt16 value = 0;

            // Only these two flag reads are guarded; an exception here is swallowed, and whichever
            // flag was not yet assigned keeps its previous value.
            try
            {
                // Update dynamic setpoints flag in software
                value = SessionData.GetRegisterValue(617);
                // Any non-zero value counts as enabled here, unlike the Dynamic Setpoint status
                // test further down, which needs exactly 1.
                IsDynamicSetpointsEnabled = (value > 0) ? true : false;
                value = SessionData.GetRegisterValue(616);
                IsSelectiveSetpointsEnabled = (value > 0) ? true : false;
            }
            catch (Exception) { }

            // Current
            UInt16 register = 21;
            // The current register holds tenths: a raw 123 becomes 12.3, and the "0.0" format
            // always shows one decimal, so a raw 120 shows "12.0".
            UInt16 current = SessionData.GetRegisterValue(register);
            double current_val = Convert.ToDouble(current) / 10.0;
            string current_txt = string.Format("{0:0.0}", current_val);
            maskedTBCurrent.Text = current_txt;
            // The same formatted text is reused later for maskedTBCurrent2, so all three current
            // boxes always show the same value.
            maskedTextBoxAutoCurrent.Text = current_txt;

            // If any soft start delays are enabled, we need to report, show this on this page too.
            register = 711;
            // Each UInt16 register value widens to UInt32 without loss.
            UInt32 softStartParam1 = SessionData.GetRegisterValue(register);
            register = 712;
            UInt32 softStartParam2 = SessionData.GetRegisterValue(register);
            register = 713;
            UInt32 softStartParam3 = SessionData.GetRegisterValue(register);
            register = 714;
            UInt32 softStartParam4 = SessionData.GetRegisterValue(register);
            register = 715;
            UInt32 softStartParam5 = SessionData.GetRegisterValue(register);
            // The soft start delay label and box are shown only when at least one of registers 711
            // to 715 holds exactly 5. Any other values, including all zeros, hide them.
            if ((softStartParam1 == 5) || (softStartParam2 == 5) || (softStartParam3 == 5) ||
                (softStartParam4 == 5) || (softStartParam5 == 5))
            {
                labelSoftStartDelay.Visible = true;
                maskedTBSoftStartDelay.Visible = true;
            }
            else
            {
                labelSoftStartDelay.Visible = false;
                maskedTBSoftStartDelay.Visible = false;
            }

            // Clean Inhibit discrete
            const string NOT_INHIBITED = "Not Inhibited";
            const string INHIBITED = "Inhibited";
            // Both inhibit labels start green "Not Inhibited" and switch to red "Inhibited" only
            // when their test finds a non-zero register.
            string txt = NOT_INHIBITED;
            Color colour = Color.Green;
            register = 92;
            UInt16 antiRaggingCleanInhibit = SessionData.GetRegisterValue(register);
            if (antiRaggingCleanInhibit != 0)
            {
                txt = INHIBITED;
                colour = Color.Red;
            }
            labelCleanInhibitStatus.ForeColor = colour;
            labelCleanInhibitStatus.Text = txt;

            // Anti Ragging Inhibit discrete
            txt = NOT_INHIBITED;
            colour = Color.Green;
            register = 90;
            UInt16 arInhibitComms = SessionData.GetRegisterValue(register);
            // The anti-ragging inhibit also shows as inhibited whenever the clean inhibit
            // (register 92) is set. For example, register 90 = 0 and register 92 = 1 turns both
            // labels red.
            if ((arInhibitComms != 0) || (antiRaggingCleanInhibit != 0))
            {
                txt = INHIBITED;
                colour = Color.Red;
            }
            labelAntiRaggingInhibitStatus.ForeColor = colour;
            labelAntiRaggingInhibitStatus.Text = txt;

            // AR Monitor Indicator
            if (SessionData.FirmwareVersion >= new VersionNumber(2, 5, 6))
            {
                // Reached only with firmware 2.5.6 or newer. Visible is assigned only when it
                // differs, so a poll does not reset a label that is already shown.
                if (!labelAntiRaggingMonitorActive.Visible) labelAntiRaggingMonitorActive.Visible = true;

                register = 707;
                value = SessionData.GetRegisterValue(register);
                // Register 707 non-zero gives the green "active" text, zero gives the red
                // "inactive" text. Branding only changes the word, not the colour.
                if (value != 0)
                {
                    if (LocalAppFiles.branding == LocalAppFiles.Branding.Diamond)  // if diamond mode then display 'clogging' instead of 'ragging'
                    {
                        labelAntiRaggingMonitorActive.Text = "Anti-Clogging monitor active";
                    }
                    else
                    {
                        labelAntiRaggingMonitorActive.Text = "Anti-Ragging monitor active";
                    }
                    labelAntiRaggingMonitorActive.ForeColor = Color.Green;
                }
                else
                {
                    if (LocalAppFiles.branding == LocalAppFiles.Branding.Diamond)  // if diamond mode then display 'clogging' instead of 'ragging'
                    {
                        labelAntiRaggingMonitorActive.Text = "Anti-Clogging monitor inactive";
                    }
                    else
                    {
                        labelAntiRaggingMonitorActive.Text = "Anti-Ragging monitor inactive";
                    }
                    labelAntiRaggingMonitorActive.ForeColor = Color.Red;
                }
            }
            else
            {
                // On older firmware the label is hidden and its text and colour are left
                // unchanged.
                if (labelAntiRaggingMonitorActive.Visible) labelAntiRaggingMonitorActive.Visible = false;
            }

            // Clean requested
            register = 419;
            UInt16 cleanRequested = SessionData.GetRegisterValue(register);
            // The clean requested count and the indication timeout are shown raw, without scaling.
            maskedTextBoxCleanRequested.Text = cleanRequested.ToString();

            // Antiragging indication timer
            register = 428;
            UInt16 indicTimeout = SessionData.GetRegisterValue(register);
            maskedTextBoxIndicTimeout.Text = indicTimeout.ToString();

            // Dynamic Setpoint Enabled Status
            UInt16 dynSPEnabled = SessionData.GetRegisterValue(617);
            // Flow, the high and low setpoints and the selective flag are read here only to choose
            // the setpoint status text below.
            UInt32 currentFlow = SessionData.GetRegisterValue(320);
            UInt16 high_sp = SessionData.GetRegisterValue(267);
            UInt16 selectiveSPEnabled = SessionData.GetRegisterValue(616);
            UInt16 lo_sp = SessionData.GetRegisterValue(266);
            register = 115;
            // Kept as a field so the next poll can compare it with PrevAltSPVirtualDigital.
            AltSPVirtualDigital = SessionData.GetRegisterValue(register);
            string spStatus = "Standard";
            Color spColour = Color.Green;
            // Dynamic takes priority over Selective. It needs register 617 to equal exactly 1,
            // register 320 to be non-zero and register 267 to be above zero. For example, 617 = 1,
            // 320 = 50, 267 = 30 and 115 = 1 gives "Dynamic (Alt)" with both manual setpoint boxes
            // disabled.
            if ((dynSPEnabled == 1) && (currentFlow != 0) && (high_sp > 0))
            {
                if (AltSPVirtualDigital > 0) spStatus = "Dynamic (Alt)";
                else spStatus = "Dynamic";
                // SetSPBackColors runs only when the alternate digital changes between polls.
                // PrevAltSPVirtualDigital is updated only in this branch, so after time in
                // Selective or Standard the comparison is against the last value seen in Dynamic.
                if (AltSPVirtualDigital != PrevAltSPVirtualDigital) SetSPBackColors();
                PrevAltSPVirtualDigital = AltSPVirtualDigital;
                spColour = Color.Green;
                // While dynamic setpoints are active the manual high and low setpoint boxes are
                // locked; both other branches unlock them.
                maskedTBHighSetPoint.Enabled = false;
                maskedTBLowSetPoint.Enabled = false;
            }
            else if ((selectiveSPEnabled == 1) && (AltSPVirtualDigital != 0) && (lo_sp > 0))
            {
                // Selective needs register 616 to equal exactly 1, a non-zero alternate digital
                // and a low setpoint (register 266) above zero. If register 617 is also 1 but flow
                // is zero, the Dynamic test fails and Selective can still be chosen.
                spStatus = "Selective";
                spColour = Color.Green;
                maskedTBHighSetPoint.Enabled = true;
                maskedTBLowSetPoint.Enabled = true;
            }
            else
            {
                // The status stays "Standard". Every branch leaves the colour green.
                maskedTBHighSetPoint.Enabled = true;
                maskedTBLowSetPoint.Enabled = true;
            }
            labelDynamicSetPointEnabledStatus.ForeColor = spColour;
            labelDynamicSetPointEnabledStatus.Text = spStatus;

            // Sytem Status Indicator
            txt = "Not Running";
            // The status registers are checked in a fixed order, and each later non-zero register
            // overwrites the text and colour set before it, so the last active one wins. For
            // example, registers 3 and 5 both non-zero give red "Tripped"; if register 11 is also
            // non-zero, the result is orange "Volume Control".
            colour = Color.Red;
            register = 3;
            UInt16 pumpSelect = SessionData.GetRegisterValue(register);
            if (pumpSelect != 0)
            {
                txt = "Running";
                colour = Color.Green;
            }
            register = 4;                                               // Clean cycle
            value = SessionData.GetRegisterValue(register);
            if (value != 0)
            {
                txt = "Clean cycle";
                colour = Color.Orange;
            }
            register = 5;                                               // Tripped
            value = SessionData.GetRegisterValue(register);
            if (value != 0)
            {
                txt = "Tripped";
                colour = Color.Red;
            }
            register = 8;                                               // Wet Well Clean
            value = SessionData.GetRegisterValue(register);
            if (value != 0)
            {
                txt = "Wet Well Clean";
                colour = Color.Orange;
            }
            register = 9;                                               // Dry Well Paused
            value = SessionData.GetRegisterValue(register);
            if (value != 0)
            {
                txt = "Dry Well Paused";
                colour = Color.Orange;
            }
            register = 10;                                              // Odour Control
            value = SessionData.GetRegisterValue(register);
            if (value != 0)
            {
                txt = "Odour Control";
                colour = Color.Orange;
            }
            register = 11;                                              // Volume Control
            value = SessionData.GetRegisterValue(register);
            if (value != 0)
            {
                txt = "Volume Control";
                colour = Color.Orange;
            }

            // Display status indicator data
            lblStatus.ForeColor = colour;    // Tools tab status indicator
            // One result drives two labels, so the Tools and Antiragging tabs always agree.
            lblStatus.Text = txt;
            lblStatus2.ForeColor = colour;   // Antiragging tab status indicator
            lblStatus2.Text = txt;

            // Current 2
            maskedTBCurrent2.Text = current_txt;

            // Measured Drive Frequency
            register = 22;
            UInt16 meas_freq = SessionData.GetRegisterValue(register);
            // Frequency is in tenths: a raw 500 shows "50.0".
            double meas_freq_val = Convert.ToDouble(meas_freq) / 10.0;
            maskedTBMeasuredFrequency.Text = string.Format("{0:0.0}", meas_freq_val);

            // Measured Voltage
            register = 20;
            UInt16 volts = SessionData.GetRegisterValue(register);
            double volt_val = Convert.ToDouble(volts) / 10.0;
            maskedMeasuredVoltage.Text = string.Format("{0:0.0}", volt_val);


            // Ana 01,02
            if (SPType == SessionData.DynamicSetpointType.Ana01)
            {
                // Ana 01 IP (%)
                register = 71;
                // The analog input is scaled from 0..4095 to a percentage and shown with no
                // decimals. For example, a raw 2048 gives 50.01 and displays "50"; 4095 displays
                // "100". SPType decides which of the two analog registers is read.
                double ana01ip = ((double)SessionData.GetRegisterValue(register) / 4095.0) * 100.0;
                labelAna.Text = "Analog 1 (%)";
                maskedTBAnaIPPercent.Text = string.Format("{0:0}", ana01ip);
            }
            else if (SPType == SessionData.DynamicSetpointType.Ana02)
            {
                // Ana 02 IP (%)
                register = 72;
                double ana02ip = ((double)SessionData.GetRegisterValue(register) / 4095.0) * 100.0;
                labelAna.Text = "Analog 2 (%)";
                maskedTBAnaIPPercent.Text = string.Format("{0:0}", ana02ip);
            }
            else
            {
                // For any other setpoint type both the analog caption and value are blanked,
                // rather than left showing a stale input.
                labelAna.Text = string.Empty;
                maskedTBAnaIPPercent.Text = string.Empty;
            }

            // Measured Voltage
            register = 20;
            // This is the same voltage read and display as above, so the box ends up with the
            // value from this second read.
            volts = SessionData.GetRegisterValue(register);
            volt_val = Convert.ToDouble(volts) / 10.0;
            maskedMeasuredVoltage.Text = string.Format("{0:0.0}", volt_val);
            // The active low (297) and high (298) setpoints are in tenths, and each formatted
            // value is copied into a second box. For example, a raw 155 shows "15.5" in both.
            register = 297;
            UInt16 val = SessionData.GetRegisterValue(register);
            double setpoint = Convert.ToDouble(val) / 10.0;
            maskedTextBoxActiveSetpointLow.Text = string.Format("{0:0.0}", setpoint);
            maskedTextBoxActiveSPLow.Text = maskedTextBoxActiveSetpointLow.Text;
            register = 298;
            val = SessionData.GetRegisterValue(register);
            setpoint = Convert.ToDouble(val) / 10.0;
            maskedTextBoxActiveSetpointHigh.Text = string.Format("{0:0.0}", setpoint);
            maskedTextBoxActiveSPHigh.Text = maskedTextBoxActiveSetpointHigh.Text;

            // Low & Hi SP Clean count.
            register = 274;
            // The low and high setpoint clean counters are shown as raw counts.
            UInt16 lowSPCleansCount = SessionData.GetRegisterValue(register);
            maskedTextBoxLowCleans.Text = lowSPCleansCount.ToString();
            register = 275;
            UInt16 highSPCleansCount = SessionData.GetRegisterValue(register);
            maskedTextBoxHighSPCleans.Text = highSPCleansCount.ToString();
        }

        /// <summary>
        /// Called from the dynamic setpoints checkbox handler. Any exception raised while reading
        /// the checkbox or combo box is swallowed, so the checkbox change still completes.
        /// </summary>
        private void SetDynamicSPButtonEnabledStatus()
        {
            try
            {
                if (checkBoxDynamicSetPointsEnabled.Checked && (comboBoxDynamicSPType.SelectedIndex != 0))
                {
                    buttonDynamicSPAutoConfigure.Enabled = true;
                }
                else
                {
                    buttonDynamicSPAutoConfigure.Enabled = true;
                }
            }
            catch (System.Exception)
            {
            }
        }

        // - Clean Alarm Mode Radio buttons -----------------------------
        private void radioButtonCleanAlarm_CheckedChanged(object sender, EventArgs e)
        {
            // Shared by the clean alarm radio buttons. It stores TripOrAlarmMode 0 when the sender
            // is checked and 1 when it is unchecked. A bool Tag means the button controls the
            // Hi/Lo config combo; any other Tag means it controls the plain config combo, and that
            // combo's Enabled state follows the button's checked state.
            RadioButton r = sender as RadioButton;
            if (r.Checked)
            {
                SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.TripOrAlarmMode = 0;
                if (r.Tag is bool)
                {
                    comboBoxCleanAlarmModeHiLoConfig.Enabled = true;
                }
                else
                {
                    comboBoxCleanAlarmModeConfig.Enabled = true;
                }
            }
            else
            {
                SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.TripOrAlarmMode = 1;
                if (r.Tag is bool)
                {
                    comboBoxCleanAlarmModeHiLoConfig.Enabled = false;
                }
                else
                {
                    comboBoxCleanAlarmModeConfig.Enabled = false;
                }
            }
        }
        // --------------------------------------------------------------

        // - User enable/disable CheckBoxs - Saves user input to controller ---------
        private void checkBoxDisableAllAntiRagging_CheckedChanged(object sender, EventArgs e)
        {
            // Not in use.
        }

        private void checkBoxEnable_CheckedChanged(object sender, EventArgs e)
        {
            // The anti-ragging enable checkbox only updates the session settings object; this
            // handler sends nothing to the controller.
            SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.AntiRaggingUserEnable = checkBoxEnable.Checked;
        }

        private void checkBoxDynamicSetPointsEnabled_CheckedChanged(object sender, EventArgs e)
        {
            SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.DynamicSetPointUserEnable = checkBoxDynamicSetPointsEnabled.Checked;
            // Runs after the setting is stored, so the button update sees the new checkbox state.
            SetDynamicSPButtonEnabledStatus();            
        }

        private void checkBoxSelectedSPEnabled_CheckedChanged(object sender, EventArgs e)
        {
            SessionData.DeraggerSetting.ApplicationsSettings.SelectiveSetPoints.SelectiveSetpointUserEnable = checkBoxSelectedSPEnabled.Checked;
            // The selective setpoint boxes can be edited only while the checkbox is ticked.
            // Disabling them does not clear their text or the stored setpoints.
            if (checkBoxSelectedSPEnabled.Checked)
            {
                MaskedTBSelectiveSetPointHi.Enabled = true;
                MaskedTBSelectiveSetPointLo.Enabled = true;
            }
            else
            {
                MaskedTBSelectiveSetPointHi.Enabled = false;
                MaskedTBSelectiveSetPointLo.Enabled = false;
            }
        }

        private void checkBoxTrip_CheckedChanged(object sender, EventArgs e)
        {
            // Stores CleanOnStartUp from checkBoxCleanOnStartUp's state, whichever control raised
            // the event.
            SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.CleanOnStartUp = checkBoxCleanOnStartUp.Checked;
        }
        // ----------------------------------------------------------------

        private void maskedTBSetPoint_TextChanged(object sender, EventArgs e)
        {
            // CheckRange returns a boxed decimal when asked for typeof(decimal), so this unboxing
            // cast matches. -1 marks empty, unparsable or out-of-range input, and that marker is
            // stored in place of a setpoint.
            decimal set = (decimal)CheckRange(maskedTBHighSetPoint, SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.SetPointRangeLo,
                SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.SetPointRangeHi, typeof(decimal));
            if (set != -1)
            {
                // Stored in tenths and truncated, not rounded. For example, "12.5" gives 125 and
                // "12.56" gives 125.
                int sp = (int)((double)set * 10.0);
                SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.SetPoint = sp;
            }
            else
            {
                SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.SetPoint = -1;
            }
        }

        private void maskedTBLowSetPoint_TextChanged(object sender, EventArgs e)
        {
            // Same flow as the high setpoint, but checked against the separate low setpoint range.
            decimal set = (decimal)CheckRange(maskedTBLowSetPoint, SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.LowSetPointRangeLo,
                SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.LowSetPointRangeHi, typeof(decimal));
            if (set != -1)
            {
                int sp = (int)((double)set * 10.0);
                SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.LowSetPoint = sp;
            }
            else
            {
                SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.LowSetPoint = -1;
            }
        }

        private void maskedTBDebounce_TextChanged(object sender, EventArgs e)
        {
            MaskedTextBox mtb = sender as MaskedTextBox;

            // Integer fields store CheckRange's result directly, so bad input leaves -1 in the
            // setting instead of a number.
            SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.Debounce = (int)CheckRange(mtb, SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.DebounceRangeLo,
                SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.DebounceRangeHi, typeof(int));
        }

        private void maskedTBForwardTime_TextChanged(object sender, EventArgs e)
        {
            MaskedTextBox mtb = sender as MaskedTextBox;
            // The sender must be a MaskedTextBox, because CheckRange reads its Text.
            SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.ForwardTime = (int)CheckRange(mtb, SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.ForwardTimeRangeLo,
                SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.ForwardTimeRangeHi, typeof(int));
        }

        private void maskedTBNumberOfCycles_TextChanged(object sender, EventArgs e)
        {
            MaskedTextBox mtb = sender as MaskedTextBox;

            SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.NumberOfCycles = (int)CheckRange(mtb, SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.NumberOfCyclesRangeLo,
                SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.NumberOfCyclesRangeHi, typeof(int));
        }

        private void maskedTBStoppingTime_TextChanged(object sender, EventArgs e)
        {
            MaskedTextBox mtb = sender as MaskedTextBox;

            SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.StoppingTime = (int)CheckRange(mtb, SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.StoppingTimeRangeLo,
                SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.StoppingTimeRangeHi, typeof(int));
        }

        private void maskedTBReverseTime_TextChanged(object sender, EventArgs e)
        {
            MaskedTextBox mtb = sender as MaskedTextBox;

            SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.ReverseTime = (int)CheckRange(mtb, SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.ReverseTimeRangeLo,
                SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.ReverseTimeRangeHi, typeof(int));
        }

        private void maskedTBNumberBeforeTrip_TextChanged(object sender, EventArgs e)
        {
            // Unlike the sibling handlers, this one checks the sender type first; any other sender
            // leaves NumberBeforeTrip unchanged.
            if (sender is MaskedTextBox)
            {
                MaskedTextBox mtb = (MaskedTextBox)sender;
                SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.NumberBeforeTrip = (int)CheckRange(mtb, SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.NumberBeforeTripRangeLo,
                    SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.NumberBeforeTripRangeHi, typeof(int));
            }
        }

        private void maskedTBSoftStartDelay_TextChanged(object sender, EventArgs e)
        {
            // The soft start delay is kept in tenths, like the setpoints: "2.5" stores 25, and
            // invalid input stores -1.
            decimal set = (decimal)CheckRange(maskedTBSoftStartDelay, SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.SoftStartDelayTimeRangeLo,
                SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.SoftStartDelayTimeRangeHi, typeof(decimal));
            if (set != -1)
            {
                int sp = (int)((double)set * 10.0);
                SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.SoftStartDelayTime = sp;
            }
            else
            {
                SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.SoftStartDelayTime = -1;
            }
        }

        private void checkBoxTimedCleanEnable_CheckedChanged(object sender, EventArgs e)
        {
            SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.TimedCleanEnable = checkBoxTimedCleanEnable.Checked;
            // The period box can be edited only while timed cleaning is on; its text is kept when
            // it is disabled.
            if (checkBoxTimedCleanEnable.Checked)
            {
                maskedTextBoxTimedCleanPeriod.Enabled = true;
            }
            else
            {
                maskedTextBoxTimedCleanPeriod.Enabled = false;
            }
        }

        private void maskedTextBoxTimedCleanPeriod_TextChanged(object sender, EventArgs e)
        {
            // The period is range-checked in the units typed (minutes, going by the ×60) and
            // stored in seconds. For example, 15 is stored as 900. The -1 marker is stored as is,
            // not multiplied.
            int period = (int)CheckRange(maskedTextBoxTimedCleanPeriod, SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.TimedCleanIntervalRangeLo, SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.TimedCleanIntervalRangeHi,
                typeof(int));
            if (period != -1)
            {
                period *= 60;
                SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.TimedCleanInterval = period;
            }
            else
            {
                SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.TimedCleanInterval = -1;
            }
        }

        private void checkBoxVSDControlEnabled_CheckedChanged(object sender, EventArgs e)
        {
            SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.VSDControlEnabled = checkBoxVSDControlEnabled.Checked;
        }

        private void checkBoxCleanCycleLogging_CheckedChanged(object sender, EventArgs e)
        {
            SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.CleanCycleLoggingEnabled = checkBoxCleanCycleLogging.Checked;
        }

        private void maskedTBCOSForwardTime_TextChanged(object sender, EventArgs e)
        {
            // The clean-on-start times and cycle count use the same range limits as the normal
            // clean fields, so changing those limits affects both sets.
            SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.CleanOnStartForwardTime = (int)CheckRange(maskedTBCOSForwardTime, SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.ForwardTimeRangeLo,
                SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.ForwardTimeRangeHi, typeof(int));
        }

        private void maskedTBCOSNumberOfCycles_TextChanged(object sender, EventArgs e)
        {
            SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.CleanOnStartNumberOfCycles = (int)CheckRange(maskedTBCOSNumberOfCycles, SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.NumberOfCyclesRangeLo,
                SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.NumberOfCyclesRangeHi, typeof(int));
        }

        private void maskedTBCOSStoppingTime_TextChanged(object sender, EventArgs e)
        {
            SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.CleanOnStartStopTime = (int)CheckRange(maskedTBCOSStoppingTime, SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.StoppingTimeRangeLo,
                SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.StoppingTimeRangeHi, typeof(int));
        }

        private void maskedTBCOSReverseTime_TextChanged(object sender, EventArgs e)
        {
            SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.CleanOnStartReverseTime = (int)CheckRange(maskedTBCOSReverseTime, SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.ReverseTimeRangeLo,
                SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.ReverseTimeRangeHi, typeof(int));
        }

        private void comboBoxCleanAlarmModeConfig_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                ComboBox cbo = sender as ComboBox;
                // Index 0 means suppress and index 1 means continue. Any other index, including -1
                // when nothing is selected, leaves AlarmModeConfig unchanged.
                if (cbo.SelectedIndex == 0)
                {
                    SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.AlarmModeConfig = ALARM_MODE_SUPPRESS;
                }
                else if (cbo.SelectedIndex == 1)
                {
                    SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.AlarmModeConfig = ALARM_MODE_CONTINUE;
                }
            }
            catch (Exception)
            {
            }
        }

        private void MaskedTBSelectiveSetPointHi_TextChanged(object sender, EventArgs e)
        {
            // The selective high setpoint is checked against SelectiveSetPoints' own range, not
            // the anti-ragging range, and stored in tenths.
            decimal set = (decimal)CheckRange(MaskedTBSelectiveSetPointHi, SessionData.DeraggerSetting.ApplicationsSettings.SelectiveSetPoints.SetPointRangeLo,
                SessionData.DeraggerSetting.ApplicationsSettings.SelectiveSetPoints.SetPointRangeHi, typeof(decimal));
            if (set != -1)
            {
                int sp = (int)((double)set * 10.0);
                SessionData.DeraggerSetting.ApplicationsSettings.SelectiveSetPoints.SetPoint = sp;
            }
            else
            {
                SessionData.DeraggerSetting.ApplicationsSettings.SelectiveSetPoints.SetPoint = -1;
            }
        }

        private void MaskedTBSelectiveSetPointLo_TextChanged(object sender, EventArgs e)
        {
            // The selective low setpoint uses the separate SetPointLowRange limits.
            decimal set = (decimal)CheckRange(MaskedTBSelectiveSetPointLo, SessionData.DeraggerSetting.ApplicationsSettings.SelectiveSetPoints.SetPointLowRangeLo,
                SessionData.DeraggerSetting.ApplicationsSettings.SelectiveSetPoints.SetPointLowRangeHi, typeof(decimal));
            if (set != -1)
            {
                int sp = (int)((double)set * 10.0);
                SessionData.DeraggerSetting.ApplicationsSettings.SelectiveSetPoints.LowSetPoint = sp;
            }
            else
            {
                SessionData.DeraggerSetting.ApplicationsSettings.SelectiveSetPoints.LowSetPoint = -1;
            }
        }

        private void maskedTextBoxAntiRaggingStartDelay_TextChanged(object sender, EventArgs e)
        {
            MaskedTextBox mtb = sender as MaskedTextBox;

            // This box writes to the motor protection run-current sample delay, not to the
            // anti-ragging settings.
            SessionData.DeraggerSetting.MotorProtectionSettings.RunCurrentSampleDelay.Delay = (int)CheckRange(mtb, SessionData.DeraggerSetting.MotorProtectionSettings.RunCurrentSampleDelay.DelayRangeLo,
                SessionData.DeraggerSetting.MotorProtectionSettings.RunCurrentSampleDelay.DelayRangeHi, typeof(int));
        }

        private void maskedTextBoxStartupHiSetpoint_TextChanged(object sender, EventArgs e)
        {
            // Both startup setpoints are checked against the main anti-ragging setpoint range and
            // stored in tenths.
            decimal set = (decimal)CheckRange(maskedTextBoxStartupHiSetpoint, SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.SetPointRangeLo,
                SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.SetPointRangeHi, typeof(decimal));
            if (set != -1)
            {
                int sp = (int)((double)set * 10.0);
                SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.StartupSetpointsHigh = sp;
            }
            else
            {
                SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.StartupSetpointsHigh = -1;
            }
        }

        private void maskedTextBoxStartupLoSetpoint_TextChanged(object sender, EventArgs e)
        {
            decimal set = (decimal)CheckRange(maskedTextBoxStartupLowSetpoint, SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.SetPointRangeLo,
                SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.SetPointRangeHi, typeof(decimal));
            if (set != -1)
            {
                int sp = (int)((double)set * 10.0);
                SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.StartupSetpointsLow = sp;
            }
            else
            {
                SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.StartupSetpointsLow = -1;
            }
        }

        private void checkBoxEnableStartupSetpoints_CheckedChanged(object sender, EventArgs e)
        {
            SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.StartupSetpointsEnable = checkBoxEnableStartupSetpoints.Checked;
        }

        private void maskedTextBoxStartupSetpointsDuration_TextChanged(object sender, EventArgs e)
        {
            // The duration range is fixed at 0..65535 here rather than taken from the settings
            // object.
            SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.StartupSetpointsDuration = (int)CheckRange(maskedTextBoxStartupSetpointsDuration, 0,
                UInt16.MaxValue, typeof(int));
        }

        /// <summary>
        /// Parses the box's text as the requested type and returns it boxed as that type, so
        /// callers must unbox with the matching cast. Bounds are inclusive. For example, with
        /// 0..100, "12.5" as decimal returns 12.5M, "150" returns -1.0M with the error "Value must
        /// be in range 0..100", and "abc" returns -1.0M and also empties the box.
        /// </summary>
        private object CheckRange(MaskedTextBox mtb, int loRange, int hiRange, Type type)
        {
            // The -1 result is set before parsing, so every failure path returns it in the
            // requested type.
            object result = -1;
            if (type == typeof(decimal))
            {
                result = -1.0M;
            }
            else
            {
                result = -1;
            }

            try
            {
                object rvalue = 0;
                if (type == typeof(decimal))
                {
                    rvalue = decimal.Parse(mtb.Text);
                    if (((decimal)rvalue < (decimal)loRange) || ((decimal)rvalue > (decimal)hiRange))
                    {
                        // The out-of-range exception is caught below; it is used only to share the
                        // error-reporting path.
                        throw (new Exception("Value out of range"));
                    }
                    result = (decimal)rvalue;
                }
                else
                {
                    // int.Parse rejects decimal text such as "12.5" with a FormatException, so
                    // integer boxes holding a fraction are emptied.
                    rvalue = int.Parse(mtb.Text);
                    if (((int)rvalue < loRange) || ((int)rvalue > hiRange))
                    {
                        throw (new Exception("Value out of range"));
                    }
                    result = (int)rvalue;
                }
                // Clearing the error with an empty string removes the icon once the value is valid
                // again.
                errorProviderAntiRagging.SetError(mtb, "");
            }
            catch (Exception ex)
            {
                // Only unparsable text is wiped. Out-of-range text, including an OverflowException
                // from a very large number, stays in the box so the user can correct it.
                if (ex is FormatException)
                {
                    mtb.Text = string.Empty;
                }
                string error = "Value must be in range " + loRange.ToString() + ".." + hiRange.ToString();
                errorProviderAntiRagging.SetIconAlignment(mtb, ErrorIconAlignment.MiddleLeft);
                errorProviderAntiRagging.SetError(mtb, error);
            }
            return result;
        }

        private void btnRun_Click(object sender, EventArgs e)
        {
            // Run and Stop queue the same virtual-input request and differ only in its second
            // argument, 1 for Run and 0 for Stop. Neither changes the settings object.
            SessionData.AddCommsRequest(new SetVirtualInput(12, 1, 0), false, 1);
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            SessionData.AddCommsRequest(new SetVirtualInput(12, 0, 0), false, 1);
        }
        #endregion

    }
}
