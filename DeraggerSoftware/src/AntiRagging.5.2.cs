using System;
using System.Globalization;
using System.Windows.Forms;

namespace DeraggerSoftware
{
    using System.ComponentModel;

    using DeraggerSoftware.Classes;
    using DeraggerSoftware.UserControls;

    using Led;
    using DeraggerSoftware.UserControls.Dialogs;

    /// <summary>
    /// The anti ragging.
    /// </summary>
    public partial class AntiRagging : UserControl
    {
        /// <summary>
        /// The reverse time_ text changed.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The Event Args.
        /// </param>
        private void maskedTBReverseTime_TextChanged(object sender, EventArgs e)
        {
            // An invalid or out-of-range entry stores -1 rather than keeping the previous value.
            var value = (int)this.CheckRange(
                this.maskedTBReverseTime, 
                SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.ReverseTimeRangeLo, 
                SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.ReverseTimeRangeHi, 
                typeof(int));
            SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.ReverseTime = value;
        }

        /// <summary>
        /// The number before trip_ text changed.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The Event Args.
        /// </param>
        private void maskedTBNumberBeforeTrip_TextChanged(object sender, EventArgs e)
        {
            var value = (int)this.CheckRange(
                this.maskedTBNumberBeforeTrip,
                SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.NumberBeforeTripRangeLo,
                SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.NumberBeforeTripRangeHi,
                typeof(int));
            SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.NumberBeforeTrip = value;
        }

        /// <summary>
        /// The soft start delay_ text changed.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The event args.
        /// </param>
        private void maskedTBSoftStartDelay_TextChanged(object sender, EventArgs e)
        {
            var value = (decimal)this.CheckRange(
                this.maskedTBSoftStartDelay,
                SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.SoftStartDelayTimeRangeLo,
                SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.SoftStartDelayTimeRangeHi,
                typeof(decimal));

            // -1 is the CheckRange failure sentinel; it is stored unscaled so it keeps meaning
            // "invalid" instead of becoming -10.
            if (value != -1)
            {
                // The delay is entered with one decimal place and stored in tenths, e.g. 2.5
                // becomes 25. The cast to int truncates, so 2.57 becomes 25, not 26.
                int val = (int)((double)value * 10);
                SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.SoftStartDelayTime = val;
            }
            else
            {
                SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.SoftStartDelayTime = -1;
            }
        }

        /// <summary>
        /// The check box timed clean enable_ check changed.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The event args.
        /// </param>
        private void checkBoxTimedCleanEnable_CheckedChanged(object sender, EventArgs e)
        {
            SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.TimedCleanEnable = 
                this.checkBoxTimedCleanEnable.Checked;

            // The interval box can only be edited while timed cleaning is enabled; the stored
            // interval is left as it was when cleaning is switched off.
            if (this.checkBoxTimedCleanEnable.Checked)
            {
                this.maskedTextBoxTimedCleanPeriod.Enabled = true;
            }
            else
            {
                this.maskedTextBoxTimedCleanPeriod.Enabled = false;
            }
        }

        /// <summary>
        /// The masked text box timed clean period_ text changed.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The event args.
        /// </param>
        private void maskedTextBoxTimedCleanPeriod_TextChanged(object sender, EventArgs e)
        {
            var value = (int)this.CheckRange(
                this.maskedTextBoxTimedCleanPeriod,
                SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.TimedCleanIntervalRangeLo, 
                SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.TimedCleanIntervalRangeHi, 
                typeof(int));

            if (value != -1)
            {
                // The period is entered in minutes and stored in seconds, e.g. 15 becomes 900. The
                // sentinel -1 skips this step so it is not stored as -60.
                value *= 60;
                SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.TimedCleanInterval = value;
            }
            else
            {
                SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.TimedCleanInterval = -1;
            }
        }

        /// <summary>
        /// The VSD_ control enabled_ check changed.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The event args.
        /// </param>
        private void checkBoxVSDControlEnabled_CheckedChanged(object sender, EventArgs e)
        {
            SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.VSDControlEnabled =
                this.checkBoxVSDControlEnabled.Checked;
        }

        /// <summary>
        /// The check box clean cycle logging_ check changed.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The event args.
        /// </param>
        private void checkBoxCleanCycleLogging_CheckedChanged(object sender, EventArgs e)
        {
            SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.CleanCycleLoggingEnabled =
                this.checkBoxCleanCycleLogging.Checked;
        }

        /// <summary>
        /// The MTB forward time_ text changed.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The event args.
        /// </param>
        private void maskedTBCOSForwardTime_TextChanged(object sender, EventArgs e)
        {
            // Unlike the reverse-time and delay handlers, the result is stored directly with no -1
            // check, so an invalid entry writes -1 into the setting.
            SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.CleanOnStartForwardTime =
                (int)
                this.CheckRange(
                    this.maskedTBCOSForwardTime,
                    SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.ForwardTimeRangeLo,
                    SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.ForwardTimeRangeHi,
                    typeof(int));
        }

        /// <summary>
        /// The MTB number of cycles_ text changed.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The event args.
        /// </param>
        private void maskedTBCOSNumberOfCycles_TextChanged(object sender, EventArgs e)
        {
            SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.CleanOnStartNumberOfCycles =
                (int)
                this.CheckRange(
                    this.maskedTBCOSNumberOfCycles,
                    SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.NumberOfCyclesRangeLo,
                    SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.NumberOfCyclesRangeHi,
                    typeof(int));
        }

        /// <summary>
        /// The MTB stopping time_ text changed.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The event args.
        /// </param>
        private void maskedTBCOSStoppingTime_TextChanged(object sender, EventArgs e)
        {
            SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.CleanOnStartStopTime =
                (int)
                this.CheckRange(
                    this.maskedTBCOSStoppingTime,
                    SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.StoppingTimeRangeLo,
                    SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.StoppingTimeRangeHi,
                    typeof(int));
        }

        /// <summary>
        /// The MTB reverse time_ text changed.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The event args.
        /// </param>
        private void maskedTBCOSReverseTime_TextChanged(object sender, EventArgs e)
        {
            // Clean-on-start reverse time shares its limits with the normal reverse time.
            SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.CleanOnStartReverseTime =
                (int)
                this.CheckRange(
                    this.maskedTBCOSReverseTime,
                    SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.ReverseTimeRangeLo,
                    SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.ReverseTimeRangeHi,
                    typeof(int));
        }

        /// <summary>
        /// The clean alarm mode_ selected index changed.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The event args.
        /// </param>
        private void comboBoxCleanAlarmModeConfig_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Index 0 selects suppress and index 1 selects continue; any other index leaves
                // the stored mode unchanged.
                if (this.comboBoxCleanAlarmModeConfig.SelectedIndex == 0)
                {
                    SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.AlarmModeConfig = ALARM_MODE_SUPPRESS;
                }
                else if (this.comboBoxCleanAlarmModeConfig.SelectedIndex == 1)
                {
                    SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.AlarmModeConfig = ALARM_MODE_CONTINUE;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The masked t box selective set point hi_ text changed.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The event args.
        /// </param>
        private void MaskedTBSelectiveSetPointHi_TextChanged(object sender, EventArgs e)
        {
            var value = (decimal)this.CheckRange(
                this.MaskedTBSelectiveSetPointHi,
                SessionData.DeraggerSetting.ApplicationsSettings.SelectiveSetPoints.SetPointRangeLo,
                SessionData.DeraggerSetting.ApplicationsSettings.SelectiveSetPoints.SetPointRangeHi,
                typeof(decimal));

            // The invalid sentinel is stored without scaling so it stays -1.
            if (value != -1)
            {
                // Stored in tenths, as with the soft start delay: 12.3 becomes 123, and extra
                // digits are truncated, not rounded.
                int val = (int)((double)value * 10);
                SessionData.DeraggerSetting.ApplicationsSettings.SelectiveSetPoints.SetPoint = val;
            }
            else
            {
                SessionData.DeraggerSetting.ApplicationsSettings.SelectiveSetPoints.SetPoint = -1;
            }
        }

        /// <summary>
        /// The masked t box selective set point lo_ text changed.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The event args.
        /// </param>
        private void MaskedTBSelectiveSetPointLo_TextChanged(object sender, EventArgs e)
        {
            var value = (decimal)this.CheckRange(
                this.MaskedTBSelectiveSetPointLo,
                SessionData.DeraggerSetting.ApplicationsSettings.SelectiveSetPoints.SetPointLowRangeLo,
                SessionData.DeraggerSetting.ApplicationsSettings.SelectiveSetPoints.SetPointLowRangeHi,
                typeof(decimal));

            if (value != -1)
            {
                // Same tenths scaling as the high setpoint: 4.5 becomes 45.
                int val = (int)((double)value * 10);
                SessionData.DeraggerSetting.ApplicationsSettings.SelectiveSetPoints.LowSetPoint = val;
            }
            else
            {
                SessionData.DeraggerSetting.ApplicationsSettings.SelectiveSetPoints.LowSetPoint = -1;
            }
        }

        /// <summary>
        /// The run current sample delay_ text changed.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The event args.
        /// </param>
        private void maskedTextBoxAntiRaggingStartDelay_TextChanged(object sender, EventArgs e)
        {
            SessionData.DeraggerSetting.MotorProtectionSettings.RunCurrentSampleDelay.Delay = (int)this.CheckRange(
                this.maskedTextBoxAntiRaggingStartDelay,
                SessionData.DeraggerSetting.MotorProtectionSettings.RunCurrentSampleDelay.DelayRangeLo,
                SessionData.DeraggerSetting.MotorProtectionSettings.RunCurrentSampleDelay.DelayRangeHi,
                typeof(int));
        }

        /// <summary>
        /// Checks the value against the range
        /// </summary>
        /// <param name="mtb"> masked Text Box</param>
        /// <param name="loRange"> lo range</param>
        /// <param name="hiRange"> hi range</param>
        /// <param name="type"> value type</param>
        /// <returns>
        /// The value, or -1 if invalid.
        /// </returns>
        private object CheckRange(MaskedTextBox mtb, int loRange, int hiRange, Type type)
        {
            // The result is boxed with the same type the caller will unbox it as: callers cast
            // with (int) or (decimal), so an int -1 unboxed as decimal would throw
            // InvalidCastException. The decimal branch therefore returns -1m and the int branch
            // returns -1.
            object retVal = -1;

            if (type == typeof(decimal))
            {
                retVal = -1m;
            }
            else
            {
                retVal = -1;
            }

            try
            {
                object value = 0;

                if (type == typeof(decimal))
                {
                    value = decimal.Parse(mtb.Text);

                    if (((decimal)value < loRange) || ((decimal)value > hiRange))
                    {
                        throw new Exception("Value out of range");
                    }

                    retVal = (decimal)value;
                }
                else
                {
                    value = int.Parse(mtb.Text);

                    if (((int)value < loRange) || ((int)value > hiRange))
                    {
                        throw new Exception("Value out of range");
                    }

                    retVal = (int)value;
                }

                // A value that passes clears any earlier error icon on this box.
                this.errorProviderAntiRagging.SetError(mtb, string.Empty);
            }
            catch (Exception ex)
            {
                // Only a parse failure clears the box; an out-of-range number stays visible so the
                // operator can correct it. An empty or partly typed mask also fails to parse, and
                // clearing it raises TextChanged again, which re-runs this check on the now empty
                // text.
                if (ex is FormatException)
                {
                    mtb.Text = string.Empty;
                }

                // Both parse failures and range failures end here, so the same range message is
                // shown for each.
                string message = "Value must be in range " + loRange.ToString(CultureInfo.CurrentCulture) + ".." + hiRange.ToString(CultureInfo.CurrentCulture);

                this.errorProviderAntiRagging.SetIconAlignment(mtb, ErrorIconAlignment.MiddleLeft);
                this.errorProviderAntiRagging.SetError(mtb, message);
            }

            // Returns the parsed value when it lies within loRange..hiRange inclusive, otherwise
            // the sentinel -1 of the requested type. Callers treat -1 as "invalid" and store it as
            // is, so a valid range must never include -1.
            return retVal;
        }

        /// <summary>
        /// The button run_ click.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The event args.
        /// </param>
        private void btnRun_Click(object sender, EventArgs e)
        {
            WriteVirtualRun run = new WriteVirtualRun();
            // The run command is queued with the same non-blocking flag and priority 1 as the stop
            // command.
            SessionData.AddCommsRequest(run, false, 1);
        }

        /// <summary>
        /// The button stop_ click.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The event args.
        /// </param>
        private void btnStop_Click(object sender, EventArgs e)
        {
            WriteVirtualStop stop = new WriteVirtualStop();
            SessionData.AddCommsRequest(stop, false, 1);
        }

        /// <summary>
        /// The anti ragging_ parent changed.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The event args.
        /// </param>
        private void AntiRagging_ParentChanged(object sender, EventArgs e)
        {
            // Once the control is taken off its parent it disposes itself. This stops the
            // current-polling timer and unhooks the comms handler, so a screen that has been
            // removed no longer keeps queuing reads.
            if (this.Parent == null)
            {
                this.Dispose();
            }
        }

        /// <summary>
        /// The dispose.
        /// </summary>
        /// <param name="disposing">
        /// The disposing.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // The timer and the comms subscription are released even when disposing is false. A
            // live handler on the shared background worker would otherwise keep this control
            // reachable and keep it receiving results.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            if (this.timerReadCurrent != null)
            {
                this.timerReadCurrent.Stop();
                this.timerReadCurrent.Dispose();
                this.timerReadCurrent = null;
            }

            if (this.completionHandler != null)
            {
                // Unsubscribing needs the same delegate instance that was attached, so
                // completionHandler is kept in a field and not rebuilt here.
                SessionData.DeraggerCommsManagerBGW.RunWorkerCompleted -= this.completionHandler;
                this.completionHandler = null;
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// The comms completion handler.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The event args.
        /// </param>
        private void CommsCompletionHandler(object sender, RunWorkerCompletedEventArgs e)
        {
            // Every comms request from the application raises this handler, so it acts only on the
            // request types listed and ignores the rest. Any exception is swallowed so that one
            // bad result cannot break the UI.
            try
            {
                // Finished read or write succesfully ??
                if (!e.Cancelled && e.Error == null)
                {
                    // Get request
                    DeraggerCommsRequest request = (DeraggerCommsRequest)e.Result;

                    // Was this a read applications request??
                    if (request is ReadAntiRaggingAPPSettings)
                    {
                        // The settings models are refreshed from the device registers before
                        // LoadInitialValues so the controls show the newly read values.
                        SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.LoadSessionDataFromDeragger();
                        SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.LoadSessionDataFromDeragger();
                        SessionData.DeraggerSetting.ApplicationsSettings.SelectiveSetPoints.LoadSessionDataFromDeragger();
                        SessionData.DeraggerSetting.MotorProtectionSettings.RunCurrentSampleDelay.LoadSessionDataFromDeragger();

                        try
                        {
                            // Registers 617 and 616 are read as flags, where any non-zero value
                            // counts as enabled. A failed read leaves both flags as they were.
                            ushort info = SessionData.GetRegisterValue(617);
                            this.IsDynamicSetpointsEnabled = info > 0 ? true : false;

                            info = SessionData.GetRegisterValue(616);
                            this.IsSelectiveSetpointsEnabled = info > 0 ? true : false;
                        }
                        catch (Exception)
                        {
                        }

                        this.LoadInitialValues(false);
                        
                        Cursor = Cursors.Default;
                        // The tabs stay disabled until the first application-settings read
                        // completes, so the operator cannot edit values before they have been
                        // loaded.
                        this.tabControlAntiRagging.Enabled = true;
                    }
                    else if (request is AntiRaggingAppWriteRequest)
                    {
                        Cursor = Cursors.Default;
                        this.LoadInitialValues(false);
                    }
                    else if (request is ReadMeasuredAndMotorRatedCurrent)
                    {
                        this.LoadPolledValues();
                    }
                    else if (request is ReadAllSessionData)
                    {
                        SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.LoadSessionDataFromDeragger();
                        SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.LoadSessionDataFromDeragger();
                        SessionData.DeraggerSetting.ApplicationsSettings.SelectiveSetPoints.LoadSessionDataFromDeragger();
                        SessionData.DeraggerSetting.MotorProtectionSettings.RunCurrentSampleDelay.LoadSessionDataFromDeragger();

                        this.LoadInitialValues(false);
                    }
                    else if (request is RefreshScreenRequest)
                    {
                        if (SessionData.IsConnectedToDeragger())
                        {
                            // While connected, only the tab selection is reset; the values are
                            // refreshed by the read requests. While offline, the controls are
                            // reloaded from the session data instead.
                            this.tabControlAntiRagging.SelectedTab = this.tabPageNormal;
                        }
                        else
                        {
                            this.LoadInitialValues(false);
                        }
                    }
                    else if (request is LoadDefaultsRequest)
                    {
                        // Passing true is the only call here that loads defaults; every other path
                        // passes false.
                        this.LoadInitialValues(true);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Timer to read the current.
        /// </summary>
        private void CreateTimer()
        {
            try
            {
                this.timerReadCurrent = new Timer();
                // The timer ticks every 100 ms. Each tick can queue one current read, so how fast
                // the queue fills depends on how quickly the comms manager drains it.
                this.timerReadCurrent.Interval = 100;
                this.timerReadCurrent.Tick += this.timerReadCurrent_Tick;
                this.timerReadCurrent.Enabled = true;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Event handler for time.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The args.
        /// </param>
        private void timerReadCurrent_Tick(object sender, EventArgs e)
        {
            this.ReadMeasuredCurrent();
        }

        /// <summary>
        /// The read current.
        /// </summary>
        private void ReadMeasuredCurrent()
        {
            // Reads are queued only while this screen is the active control and a device is
            // connected; otherwise the timer keeps ticking but does nothing.
            if (SessionData.CurrentControl.GetType() == typeof(AntiRagging) &&
                SessionData.IsConnectedToDeragger())
            {
                ReadMeasuredAndMotorRatedCurrent request = new ReadMeasuredAndMotorRatedCurrent();
                SessionData.AddCommsRequest(request, false, ReadPriority);
            }
        }

        /// <summary>
        /// The selective SP on enter.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The event args.
        /// </param>
        private void tabPageSelectiveSP_Enter(object sender, EventArgs e)
        {
            try
            {
                // If the selective setpoint application is not enabled on the connected device,
                // the operator must confirm in the enable dialog before using this tab. Cancelling
                // moves back to the normal tab. When offline, the tab opens without asking.
                if (SessionData.IsConnectedToDeragger() && !this.IsSelectiveSetpointsEnabled)
                {
                    SelectiveSetpointSetupInfo info = new SelectiveSetpointSetupInfo();
                    EnableApp dlg = new EnableApp(info);

                    DialogResult result = dlg.ShowDialog();

                    if (result == DialogResult.OK)
                    {
                        this.IsSelectiveSetpointsEnabled = true;
                    }
                    else
                    {
                        this.tabControlAntiRagging.SelectedTab = this.tabPageNormal;
                    }
                }

                // The selective enable label and checkbox are shared with the normal tab. Adding
                // them to this panel moves them out of the normal tab's panel, and
                // tabPageNormal_Enter moves them back.
                this.tableLayoutPanelSelectiveSP.Controls.Add(this.labelSelectiveSPEnable, 0, 0);
                this.tableLayoutPanelSelectiveSP.Controls.Add(this.checkBoxSelectedSPEnabled, 1, 0);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The dynamic SP on enter.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The event args.
        /// </param>
        private void tabPageDynamicSP_Enter(object sender, EventArgs e)
        {
            try
            {
                // Same enable prompt as the selective tab. Declining returns to the normal tab,
                // and the flag is set only after the operator confirms.
                if (SessionData.IsConnectedToDeragger() && !this.IsDynamicSetpointsEnabled)
                {
                    DynamicSetpointSetupInfo info = new DynamicSetpointSetupInfo();
                    EnableApp dlg = new EnableApp(info);

                    DialogResult result = dlg.ShowDialog();

                    if (result == DialogResult.OK)
                    {
                        this.IsDynamicSetpointsEnabled = true;
                    }
                    else
                    {
                        this.tabControlAntiRagging.SelectedTab = this.tabPageNormal;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The simple on enter.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The event args.
        /// </param>
        private void tabPageNormal_Enter(object sender, EventArgs e)
        {
            try
            {
                // Start and timed clean enable
                this.tableLayoutPanelStartAndTimedCleansEnabled.Controls.Add(this.labelCleanOnStartUp, 0, 0);
                this.tableLayoutPanelStartAndTimedCleansEnabled.Controls.Add(this.checkBoxCleanOnStartUp, 1, 0);

                this.tableLayoutPanelStartAndTimedCleansEnabled.Controls.Add(this.labelTimedClean, 0, 1);
                this.tableLayoutPanelStartAndTimedCleansEnabled.Controls.Add(this.checkBoxTimedCleanEnable, 1, 1);

                // Selective SP enable
                this.tableLayoutPanelAntiRaggingEnabled.Controls.Add(this.labelSelectiveSPEnable, 0, 3);
                this.tableLayoutPanelAntiRaggingEnabled.Controls.Add(this.checkBoxSelectedSPEnabled, 1, 3);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The clean clean on start on enter.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The event args.
        /// </param>
        private void tabPageCleanOnStart_Enter(object sender, EventArgs e)
        {
            try
            {
                // Clean on start
                this.tableLayoutPanelCleanOnStart.Controls.Add(this.labelCleanOnStartUp, 0, 0);
                this.tableLayoutPanelCleanOnStart.Controls.Add(this.checkBoxCleanOnStartUp, 1, 0);

                // clean on timed
                this.tableLayoutPanelTimedClean.Controls.Add(this.checkBoxTimedCleanEnable, 1, 0);
                this.tableLayoutPanelTimedClean.Controls.Add(this.labelTimedClean, 0, 0);
            }
            catch (Exception)
            {
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Opens a modal trend of register 88, titled as the average current.
            TrendDeraggerRegisters tdr = new TrendDeraggerRegisters("Average Current Trend", 88);
            tdr.ShowDialog();
        }
    }
}
