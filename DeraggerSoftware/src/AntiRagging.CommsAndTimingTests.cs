/*
 * Handles the anti-ragging screen's device traffic and its timed motor tests. Requests go onto the
 * shared comms queue through SessionData.AddCommsRequest. CommsCompletionHandler acts on each
 * finished request by type: it reloads settings, redraws polled readings or sets waitForPumpStart,
 * which releases the blocking steps. The start-up delay test runs on ConfigureStartupTimingBGW. It
 * disables the main buttons, writes test settings, starts the motor through a virtual input and
 * reports elapsed time until cancelled, then stops the motor and writes back the values held in
 * PreTimingTestSettings. Several tab pages share single control instances, which each tab's Enter
 * handler moves into its own layout panels.
 */
using PrinoZa.FileUtils;
using PrinoZa.ThreadSafe;
using PrinoZa.Versioning;
using DeraggerSoftware.Classes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using DeraggerSoftware.UserControls.Dialogs;
using DeraggerSoftware.Utilities;

namespace DeraggerSoftware
{
    public partial class AntiRagging : UserControl
    {
        private void btnClean_Click(object sender, EventArgs e)
        {
            // Only queues the request at priority 1 and returns; unlike the test steps below, it
            // neither waits on waitForPumpStart nor changes the cursor.
            SessionData.AddCommsRequest(new ToggleVirtualInput(96, 2303), false, 1);
        }

        private void AntiRagging_ParentChanged(object sender, EventArgs e)
        {
            // A null Parent means the control was taken out of its container, so it disposes
            // itself, which stops the read timer and unhooks it from the shared comms worker.
            if (Parent == null)
            {
                Dispose();
            } 
        }

        /// <summary>
        /// The cleanup sits in a try with an empty catch and base.Dispose sits outside it, so the
        /// base still runs if a step throws, for example when timerReadCurrent is already null
        /// after an earlier Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                // Stopped before disposal so no further Tick queues another current read for a
                // control that is being torn down.
                timerReadCurrent.Stop();
                timerReadCurrent.Dispose();
                timerReadCurrent = null;
                if (completionHandler != null)
                {
                    // The comms worker is shared and outlives this screen; while the handler stays
                    // subscribed, the worker keeps this control reachable and would keep calling
                    // CommsCompletionHandler on it after disposal.
                    SessionData.DeraggerCommsManagerBGW.RunWorkerCompleted -= completionHandler;
                    completionHandler = null;
                }
            }
            catch (Exception )
            {
                
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Receives every request completed by the shared comms worker, not only this screen's, and
        /// acts on the request type. Cancelled or failed requests only restore the cursor and the
        /// tabs, so any wait on waitForPumpStart is not released for them.
        /// </summary>
        private void CommsCompletionHandler(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // Only a completed, error-free result that is a DeraggerCommsRequest is
                // dispatched; the type tests below are checked in order and the first match wins.
                if ((e.Cancelled == false) && (e.Error == null) && (e.Result is DeraggerCommsRequest))
                {
                    DeraggerCommsRequest currentRequest = (DeraggerCommsRequest)e.Result;
                    if (currentRequest is ReadAntiRaggingAPPSettings)
                    {
                        // Copies the freshly read register values into each settings group before
                        // LoadInitialValues reads them back onto the screen.
                        SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.LoadSessionDataFromDeragger();
                        SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.LoadSessionDataFromDeragger();
                        SessionData.DeraggerSetting.ApplicationsSettings.SelectiveSetPoints.LoadSessionDataFromDeragger();
                        SessionData.DeraggerSetting.MotorProtectionSettings.RunCurrentSampleDelay.LoadSessionDataFromDeragger();

                        try
                        {
                            // Any non-zero register value counts as enabled: 1 or 255 gives true,
                            // and only 0 gives false. If a read throws, the flags not yet assigned
                            // keep their previous values.
                            ushort value = SessionData.GetRegisterValue(617);
                            IsDynamicSetpointsEnabled = (value > 0);

                            value = SessionData.GetRegisterValue(616);
                            IsSelectiveSetpointsEnabled = (value > 0);

                        }
                        catch (Exception)
                        {
                        }

                        LoadInitialValues(false);
                        Cursor = Cursors.Default;
                        // Re-enabled last, after the fields have been loaded with the values just
                        // read.
                        tabControlAntiRagging.Enabled = true;
                    }
                    else if (currentRequest is AntiRaggingAppWriteRequest)
                    {
                        Cursor = Cursors.Default;
                        LoadInitialValues(false);   // The Anti-Ragging Indicators are reset and need to be "updated".
                    }
                    else if (currentRequest is DynamicSetpointsWriteRequest)
                    {
                        Cursor = Cursors.Default;
                        LoadInitialValues(false);   // The Anti-Ragging Indicators are reset and need to be "updated".
                    }
                    else if (currentRequest is ReadMeasuredAndMotorRatedCurrent)
                    {
                        // Completes the read queued by ReadMeasuredCurrent on each timer tick;
                        // only the polled readings are redrawn, not the settings.
                        LoadPolledValues();
                    }
                    else if (currentRequest is ReadAllSessionData)
                    {
                        // Same reload as for ReadAntiRaggingAPPSettings, but the dynamic and
                        // selective flags, the cursor and the tab enablement are left as they are.
                        SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.LoadSessionDataFromDeragger();
                        SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.LoadSessionDataFromDeragger();
                        SessionData.DeraggerSetting.ApplicationsSettings.SelectiveSetPoints.LoadSessionDataFromDeragger();
                        SessionData.DeraggerSetting.MotorProtectionSettings.RunCurrentSampleDelay.LoadSessionDataFromDeragger();
                        
                        LoadInitialValues(false);
                    }
                    else if (currentRequest is RefreshScreenRequest)
                    {
                        // When connected, the current tab is selected again; when offline, no tab
                        // is reselected and only the field values are reloaded.
                        if (SessionData.IsConnectedToDeragger() == true)
                        {
                            tabControlAntiRagging.SelectedTab = CurrentTabPage;
                        }
                        else
                        {
                            LoadInitialValues(false);
                        }
                    }
                    else if (currentRequest is SetVirtualInput)
                    {
                        // Releases whichever step is blocked in WaitOne after queuing a
                        // virtual-input change, before its 2 second limit runs out.
                        waitForPumpStart.Set();
                        ThreadSafe.SetControlProperty(this, "Cursor", Cursors.Default);
                    }
                    else if (currentRequest is LoadDefaultsRequest)
                    {
                        // The only branch that passes true to LoadInitialValues.
                        LoadInitialValues(true);
                    }
                    else if (currentRequest is GeneralPurposeWrite)
                    {
                        GeneralPurposeWrite writeRequest = (GeneralPurposeWrite)currentRequest;
                        // Set for every successful GeneralPurposeWrite, including those queued by
                        // RestorePreTestSettings, SetUpForwardTest and SetUpReverseTest, which
                        // then stop waiting.
                        waitForPumpStart.Set();
                        ThreadSafe.SetControlProperty(this, "Cursor", Cursors.Default);

                        // Only WriteInfo[0] is checked, so the message appears only when a write's
                        // first entry is register 708; the set-up and restore writes in this file
                        // start with register 116 or 117 and never show it.
                        if (writeRequest.WriteInfo[0].Register == 708)
                        {
                            string valueString = "Separate setpoint timings ";
                            // A written value above zero reads as disabled: a value of 1 gives
                            // "Separate setpoint timings disabled." and 0 gives "Separate setpoint
                            // timings enabled."
                            valueString += ((int)writeRequest.WriteInfo[0].Value > 0) ? "disabled." : "enabled.";
                            DeraggerMsgBox.Show(SessionData.MainForm, valueString, "Write complete", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            LoadInitialValues(false);
                        }
                    }
                    else if (currentRequest is GlobalButtonsEnable)
                    {
                        // Releases MainPageButtonEnable, which waits for this completion.
                        waitForPumpStart.Set();
                    }
                }
                else
                {
                    // This branch also runs for another screen's cancelled or failed request,
                    // because the handler sees every request on the shared worker.
                    Cursor = Cursors.Default;
                    tabControlAntiRagging.Enabled = true;
                }
            }
            catch (Exception)
            {

            }
        }

        private void CreateTimer()
        {
            try
            {
                // A Windows Forms timer raises Tick on the UI thread, so ReadMeasuredCurrent runs
                // there about every 100 ms, roughly ten reads a second.
                timerReadCurrent = new System.Windows.Forms.Timer();
                timerReadCurrent.Interval = 100;
                timerReadCurrent.Tick += new EventHandler(timerReadCurrent_Tick);
                // Setting Enabled starts the timer at once; Dispose stops and releases it.
                timerReadCurrent.Enabled = true;
            }
            catch (Exception)
            {

            }
        }

        private void timerReadCurrent_Tick(object sender, EventArgs e)
        {
            ReadMeasuredCurrent();
        }

        private void ReadMeasuredCurrent()
        {
            // Polling is skipped while another screen is current, so the timer can keep running
            // without queuing traffic; the check compares runtime types only.
            if (SessionData.CurrentControl.GetType() == this.GetType())
            {
                if (SessionData.IsConnectedToDeragger() == true)
                {
                    // Queued at ReadPriority rather than the priority 1 used for the writes in
                    // this file.
                    SessionData.AddCommsRequest(new ReadMeasuredAndMotorRatedCurrent(), false, ReadPriority);
                }
            }
        }

        private void AutoConfigureTabEnter()
        {
            try
            {
                // Called on each entry to this tab before any test runs; RestorePreTestSettings
                // later writes PreTimingTestSettings' Enabled, COSStopTime, COSReverseTime,
                // AntiRaggingUserEnabled and ForceInhibitAllCleans back to the device.
                AntiRagging.PreTimingTestSettings.ReadCurrentSettings();

                // Copies the main timing fields into the Auto Configure mirrors;
                // AutoConfigureTabLeave copies them back the other way, so values entered on
                // either tab carry over.
                maskedTBAutoForwardTime.Text = maskedTBForwardTime.Text;
                maskedTBAutoAntiRaggingStartDelay.Text = maskedTextBoxAntiRaggingStartDelay.Text;
                maskedTBAutoReverseTime.Text = maskedTBReverseTime.Text;
                maskedTBAutoStoppingTime.Text = maskedTBStoppingTime.Text;
                maskedTBAutoDebounce.Text = maskedTBDebounce.Text;
                maskedTBAutoNumberOfCycles.Text = maskedTBNumberOfCycles.Text;

                // A Windows Forms control has a single parent, so adding a control that sits on
                // another tab's panel moves it here; checkBoxEnable and the inhibit label are
                // shared between tabs this way.
                tableLayoutPanelAutoAntiRaggingEnabled.Controls.Add(checkBoxEnable, 1, 0);
                tableLayoutPanelAutoRTInhibitStatus.Controls.Add(labelAntiRaggingInhibitStatus, 1, 0);
            }
            catch (Exception)
            {
            }
        }

        private void AntiRaggingTabEnter()
        {
            try
            {
                // Moves the shared enable checkboxes, status labels and clean controls back into
                // this tab's panels, undoing moves made by the other tabs' Enter handlers. The
                // cell arguments are column, then row.
                tableLayoutPanelAntiRaggingEnabled.Controls.Add(labelEnable, 0, 0);
                tableLayoutPanelAntiRaggingEnabled.Controls.Add(checkBoxEnable, 1, 0);

                tableLayoutPanelAntiRaggingEnabled.Controls.Add(labelDynamicSPEnable, 0, 2);
                tableLayoutPanelAntiRaggingEnabled.Controls.Add(checkBoxDynamicSetPointsEnabled, 1, 2);

                tableLayoutPanelAntiRaggingEnabled.Controls.Add(labelSelectiveSPEnable, 0, 3);
                tableLayoutPanelAntiRaggingEnabled.Controls.Add(checkBoxSelectedSPEnabled, 1, 3);

                tableLayoutPanelRTInhibitStatus.Controls.Add(labelAntiRaggingInhibitStatus, 1, 0);

                tableLayoutPanelStartAndTimedCleansEnabled.Controls.Add(labelCleanOnStartUp, 0, 0);
                tableLayoutPanelStartAndTimedCleansEnabled.Controls.Add(checkBoxCleanOnStartUp, 1, 0);

                tableLayoutPanelStartAndTimedCleansEnabled.Controls.Add(labelTimedClean, 0, 1);
                tableLayoutPanelStartAndTimedCleansEnabled.Controls.Add(checkBoxTimedCleanEnable, 1, 1);

                tableLayoutPanelAntiRaggingCleanInhibitStatus.Controls.Add(labelCleanInhibitStatus, 1, 0);

                tableLayoutPanelTooManyCleansNumber.Controls.Add(maskedTBNumberBeforeTrip, 1, 0);
                tableLayoutPanelTooManyCleansAction.Controls.Add(tableLayoutPanelAlarmOrTrip, 1, 0);

                tableLayoutPanelAlarmModeConfig.Controls.Add(comboBoxCleanAlarmModeConfig, 1, 0);
            }
            catch (Exception)
            {
            }
        }

        private void tabPageSelectiveSP_Enter(object sender, EventArgs e)
        {
            try
            {
                // The prompt appears only when connected; offline, the tab opens without it.
                if (SessionData.IsConnectedToDeragger() == true)
                {
                    // If Selective Set Points are not enabled ask to confirm the change
                    if (IsSelectiveSetpointsEnabled == false)
                    {
                        EnableApp frmDialog = new EnableApp(new SelectiveSetpointSetupInfo());

                        if (frmDialog.ShowDialog() == DialogResult.OK)
                        {
                            // Only the local flag is set here; this method queues no write to the
                            // device.
                            IsSelectiveSetpointsEnabled = true;
                        }
                        else
                        {
                            // Declining the dialog sends the user back to tabPageNormal.
                            tabControlAntiRagging.SelectedTab = tabPageNormal;
                        }
                    }
                }

                // These moves run even after switching away to tabPageNormal, so the shared label
                // and checkbox stay on this page's panel until another Enter handler moves them.
                tableLayoutPanelSelectiveSP.Controls.Add(labelSelectiveSPEnable, 0, 0);
                tableLayoutPanelSelectiveSP.Controls.Add(checkBoxSelectedSPEnabled, 1, 0);
            }
            catch (Exception)
            {

            }
        }

        private void tabPageAutoConfigure_Enter(object sender, EventArgs e)
        {
            try
            {
                AutoConfigureTabEnter();
            }
            catch (Exception)
            {
            }
        }

        private void tabPageAntiRagging_Enter(object sender, EventArgs e)
        {
            try
            {
                AntiRaggingTabEnter();
            }
            catch (Exception)
            {

            }
        }

        private void tabPageCleanOnStart_Enter(object sender, EventArgs e)
        {
            try
            {
                // These controls are also placed by AntiRaggingTabEnter in
                // tableLayoutPanelStartAndTimedCleansEnabled; whichever tab was entered last holds
                // them.
                tableLayoutPanelCleanOnStart.Controls.Add(labelCleanOnStartUp, 0, 0);
                tableLayoutPanelCleanOnStart.Controls.Add(checkBoxCleanOnStartUp, 1, 0);

                tableLayoutPanelTimedClean.Controls.Add(checkBoxTimedCleanEnable, 1, 0);
                tableLayoutPanelTimedClean.Controls.Add(labelTimedClean, 0, 0);
            }
            catch (Exception)
            {

            }
        }

        private void tabPageTimings_Enter(object sender, EventArgs e)
        {
            try
            {
                // The placeholders fill the cells while the shared controls sit on other tabs;
                // removing them first frees cells (1,0), (2,0) and (2,1) for the real controls.
                tableLayoutPanelCombined.Controls.Remove(combinedCleansPlaceholder);
                tableLayoutPanelCombined.Controls.Remove(combinedActionPlaceHolder);
                tableLayoutPanelCombined.Controls.Remove(combinedAlarmModePlaceholder);
                tableLayoutPanelCombined.Controls.Add(maskedTBNumberBeforeTrip, 1, 0);
                tableLayoutPanelCombined.Controls.Add(tableLayoutPanelAlarmOrTrip, 2, 0);
                tableLayoutPanelCombined.Controls.Add(comboBoxCleanAlarmModeConfig, 2, 1);
            }
            catch (Exception)
            {
                
            }
        }

        private void tabControlAntiRagging_Deselecting(object sender, TabControlCancelEventArgs e)
        {
            try
            {
                // While AreAnyThreadsBusy reports true, leaving Auto Configure is refused so the
                // running test keeps its tab and fields.
                if ((AreAnyThreadsBusy()) && (e.TabPage == tabPageAutoConfigure))
                {
                    e.Cancel = true;
                }

                // This test is separate from the one above, so the unsaved-timings prompt can
                // still appear when the switch was refused. It needs a live, non-offline session
                // and changed timings.
                if ((e.TabPage == tabPageAutoConfigure)  &&
                    (SessionData.IsConnectedToDeragger() == true) &&
                    (SessionData.OfflineLogin == false) &&
                    (AntiRagging.PreTimingTestSettings.AnyTimingsChanged() == true))
                {
                    DialogResult Result = DialogResult.Cancel;

                    // The branding only changes the device name in the text; both messages offer
                    // OK or Cancel.
                    if (LocalAppFiles.branding == LocalAppFiles.Branding.Zalletec)
                    {
                        Result = DeraggerMsgBox.Show(SessionData.MainForm,
                            "One or more of the clean timing settings have changed but have not been written to the DTC." + Environment.NewLine + Environment.NewLine + "Click the 'OK' button to write them to the DTC or 'Cancel'.", 
                            "Setting changed", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                    }
                    else
                    {
                        Result = DeraggerMsgBox.Show(SessionData.MainForm,
                            "One or more of the clean timing settings have changed but have not been written to the Deragger." + Environment.NewLine + Environment.NewLine + "Click the 'OK' button to write them to the Deragger or 'Cancel'.", 
                            "Setting changed", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                    }

                    if (Result == DialogResult.OK)
                    {
                        // The wait cursor is shown only if AddCommsRequest accepted the request;
                        // CommsCompletionHandler resets this control's cursor when the
                        // AntiRaggingAppWriteRequest completes.
                        if (SessionData.AddCommsRequest(new AntiRaggingAppWriteRequest(), false, 1) == true)
                        {
                            SessionData.CurrentControl.Cursor = Cursors.WaitCursor;
                            Cursor = Cursors.WaitCursor;
                        }
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        private void AutoConfigureTabLeave()
        {
            try
            {
                // Mirror of AutoConfigureTabEnter: values measured or typed on Auto Configure go
                // back to the main timing fields.
                maskedTBForwardTime.Text = maskedTBAutoForwardTime.Text;
                maskedTextBoxAntiRaggingStartDelay.Text = maskedTBAutoAntiRaggingStartDelay.Text;
                maskedTBReverseTime.Text = maskedTBAutoReverseTime.Text;
                maskedTBStoppingTime.Text = maskedTBAutoStoppingTime.Text;
                maskedTBDebounce.Text = maskedTBAutoDebounce.Text;
                maskedTBNumberOfCycles.Text = maskedTBAutoNumberOfCycles.Text;
            }
            catch (Exception)
            {

            }
        }

        private void tabPageAutoConfigure_Leave(object sender, EventArgs e)
        {
            try
            {
                AutoConfigureTabLeave();
            }
            catch (Exception)
            {

            }
        }

        private void buttonSetTimings_Click(object sender, EventArgs e)
        {
            try
            {
                // Shown modally; its result is not used.
                AutoCleanTimings frmDialog = new AutoCleanTimings();
                frmDialog.ShowDialog();
            }
            catch (Exception)
            {

            }
        }

        private void RestorePreTestSettings()
        {
            try
            {
                // Reset the event
                waitForPumpStart.Reset();

                // The event is reset before the request is queued, so a completion that arrives
                // quickly still finds the event cleared and its Set is not lost.
                ThreadSafe.SetControlProperty(this, "Cursor", Cursors.WaitCursor);

                GeneralPurposeWrite currentRequest = new GeneralPurposeWrite();
                currentRequest.ShowWriteStatusMsgBox = false;

                RegisterWriteInfo writeInfo = new RegisterWriteInfo();

                writeInfo = new RegisterWriteInfo();

                // Firmware 1.5.0 and later take the enable value at register 116, and earlier
                // firmware at 117; for example 1.4.9 uses 117 and 1.5.0 uses 116. SetUpForwardTest
                // and SetUpReverseTest make the same choice.
                if (SessionData.FirmwareVersion >= new VersionNumber(1, 5, 0))
                {
                    writeInfo.Register = 116;      // Write 1.5
                }
                else
                {
                    writeInfo.Register = 117;                                            // Write Pre 1.5
                }

                // Each value comes from PreTimingTestSettings and overwrites the test values that
                // the set-up steps put into registers 116 or 117, 792, 794, 260 and 307.
                writeInfo.Value = AntiRagging.PreTimingTestSettings.Enabled;
                currentRequest.WriteInfo.Add(writeInfo);

                writeInfo = new RegisterWriteInfo();
                writeInfo.Register = 792;
                writeInfo.Value = AntiRagging.PreTimingTestSettings.COSStopTime;
                currentRequest.WriteInfo.Add(writeInfo);

                writeInfo = new RegisterWriteInfo();
                writeInfo.Register = 794;
                writeInfo.Value = AntiRagging.PreTimingTestSettings.COSReverseTime;
                currentRequest.WriteInfo.Add(writeInfo);

                writeInfo = new RegisterWriteInfo();
                writeInfo.Register = 260;
                writeInfo.Value = AntiRagging.PreTimingTestSettings.AntiRaggingUserEnabled;
                currentRequest.WriteInfo.Add(writeInfo);

                writeInfo = new RegisterWriteInfo();
                writeInfo.Register = 307;
                writeInfo.Value = AntiRagging.PreTimingTestSettings.ForceInhibitAllCleans;
                currentRequest.WriteInfo.Add(writeInfo);

                Stopwatch stopWatch = new Stopwatch();
                stopWatch.Start();

                // All five registers go out as one GeneralPurposeWrite, so a single completion
                // releases the wait below.
                SessionData.AddCommsRequest(currentRequest, false, 1);

                // Like the set-up steps, this waits up to 2 seconds for a SetVirtualInput,
                // GeneralPurposeWrite or GlobalButtonsEnable to complete successfully, so a
                // failed or dropped write does not hold the worker.
                waitForPumpStart.WaitOne(2000);


                stopWatch.Stop();
                long elapsedTime = stopWatch.ElapsedMilliseconds;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Prepares the start-up delay test with one batched write: register 116 or 117 gets 0 and
        /// register 307 gets 1. The call then blocks for up to 2 seconds until the write completes.
        /// </summary>
        private void SetUpForwardTest()
        {
            try
            {
                // Reset the event
                waitForPumpStart.Reset();

                ThreadSafe.SetControlProperty(this, "Cursor", Cursors.WaitCursor);

                GeneralPurposeWrite currentRequest = new GeneralPurposeWrite();
                currentRequest.ShowWriteStatusMsgBox = false;

                RegisterWriteInfo writeInfo = new RegisterWriteInfo();

                writeInfo = new RegisterWriteInfo();

                if (SessionData.FirmwareVersion >= new VersionNumber(1, 5, 0))
                {
                    writeInfo.Register = 116;      // Write 1.5
                }
                else
                {
                    writeInfo.Register = 117; // Write Pre 1.5
                }

                writeInfo.Value = 0;
                currentRequest.WriteInfo.Add(writeInfo);

                writeInfo = new RegisterWriteInfo();
                writeInfo.Register = 307;
                writeInfo.Value = 1;
                currentRequest.WriteInfo.Add(writeInfo);


                Stopwatch stopWatch = new Stopwatch();
                stopWatch.Start();

                SessionData.AddCommsRequest(currentRequest, false, 1);
                waitForPumpStart.WaitOne(2000);

                stopWatch.Stop();
                long elapsedTime = stopWatch.ElapsedMilliseconds;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Prepares the reverse test with one batched write: 116 or 117 gets 1, 792 gets 1, 794
        /// gets 999, 260 gets 0 and 307 gets 0. These are the same five registers, in the same
        /// order, that RestorePreTestSettings writes back.
        /// </summary>
        private void SetUpReverseTest()
        {
            try
            {
                // Reset the event
                waitForPumpStart.Reset();

                ThreadSafe.SetControlProperty(this, "Cursor", Cursors.WaitCursor);

                GeneralPurposeWrite currentRequest = new GeneralPurposeWrite();
                currentRequest.ShowWriteStatusMsgBox = false;

                RegisterWriteInfo writeInfo = new RegisterWriteInfo();

                writeInfo = new RegisterWriteInfo();

                if (SessionData.FirmwareVersion >= new VersionNumber(1, 5, 0))
                {
                    writeInfo.Register = 116;      // Write 1.5
                }
                else
                {
                    writeInfo.Register = 117;         // Write Pre 1.5
                }

                writeInfo.Value = 1;
                currentRequest.WriteInfo.Add(writeInfo);

                writeInfo = new RegisterWriteInfo();
                writeInfo.Register = 792;
                writeInfo.Value = 1;        // 100 mS;
                currentRequest.WriteInfo.Add(writeInfo);

                writeInfo = new RegisterWriteInfo();
                writeInfo.Register = 794;
                writeInfo.Value = 999;      // Very Long Time                         
                currentRequest.WriteInfo.Add(writeInfo);

                writeInfo = new RegisterWriteInfo();
                writeInfo.Register = 260;
                writeInfo.Value = 0;
                currentRequest.WriteInfo.Add(writeInfo);

                writeInfo = new RegisterWriteInfo();
                writeInfo.Register = 307;
                writeInfo.Value = 0;
                currentRequest.WriteInfo.Add(writeInfo);

                Stopwatch stopWatch = new Stopwatch();
                stopWatch.Start();

                SessionData.AddCommsRequest(currentRequest, false, 1);
                waitForPumpStart.WaitOne(2000);

                stopWatch.Stop();
                long elapsedTime = stopWatch.ElapsedMilliseconds;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Queues SetVirtualInput(12, 1, 0) and blocks for up to 2 seconds; StopMotor queues the
        /// same request with 0 as its second argument.
        /// </summary>
        private void RunMotorForward()
        {
            try
            {
                SetVirtualInput virtualInputChange = new SetVirtualInput(12, 1, 0);

                Stopwatch stopWatch = new Stopwatch();
                stopWatch.Start();

                SessionData.AddCommsRequest(virtualInputChange, false, 1);

                // Here the event is reset after the request is queued, whereas the other steps
                // reset it before queuing.
                waitForPumpStart.Reset();
                ThreadSafe.SetControlProperty(this, "Cursor", Cursors.WaitCursor);
                waitForPumpStart.WaitOne(2000);

                stopWatch.Stop();
                long elapsedTime = stopWatch.ElapsedMilliseconds;
            }
            catch (Exception)
            {
            }
        }

        private void StopMotor()
        {
            try
            {
                SetVirtualInput virtualInputChange = new SetVirtualInput(12, 0, 0);

                waitForPumpStart.Reset();

                ThreadSafe.SetControlProperty(this, "Cursor", Cursors.WaitCursor);

                SessionData.AddCommsRequest(virtualInputChange, false, 1);
                waitForPumpStart.WaitOne(2000);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Queues GlobalButtonsEnable and blocks for up to 2 seconds until CommsCompletionHandler
        /// sets waitForPumpStart for it. The start-up worker calls it with false before a test and
        /// with true afterwards.
        /// </summary>
        private void MainPageButtonEnable(bool bEnable)
        {
            try
            {
                waitForPumpStart.Reset();

                SessionData.AddCommsRequest(new GlobalButtonsEnable(bEnable), false, 1);
                waitForPumpStart.WaitOne(2000);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Creates the five timing workers with cancellation and progress reporting turned on. A
        /// BackgroundWorker raises ProgressChanged and RunWorkerCompleted through the creating
        /// thread's synchronization context, so handlers of workers built on the UI thread can set
        /// control text directly.
        /// </summary>
        private void InitializeTimingsBackgroundWorkers()
        {
            ConfigureStartupTimingBGW = new BackgroundWorker();
            ConfigureStartupTimingBGW.WorkerSupportsCancellation = true;
            ConfigureStartupTimingBGW.DoWork += new DoWorkEventHandler(ConfigureStartupTimingBGW_DoWork);
            ConfigureStartupTimingBGW.RunWorkerCompleted += new RunWorkerCompletedEventHandler(ConfigureStartupTimingBGW_RunWorkerCompleted);
            ConfigureStartupTimingBGW.WorkerReportsProgress = true;
            ConfigureStartupTimingBGW.ProgressChanged += new ProgressChangedEventHandler(ConfigureStartupTimingBGW_ProgressChanged);

            ConfigureReverseTimingBGW = new BackgroundWorker();
            ConfigureReverseTimingBGW.WorkerSupportsCancellation = true;
            ConfigureReverseTimingBGW.DoWork += new DoWorkEventHandler(ConfigureReverseTimingBGW_DoWork);
            ConfigureReverseTimingBGW.RunWorkerCompleted += new RunWorkerCompletedEventHandler(ConfigureReverseTimingBGW_RunWorkerCompleted);
            ConfigureReverseTimingBGW.WorkerReportsProgress = true;
            ConfigureReverseTimingBGW.ProgressChanged += new ProgressChangedEventHandler(ConfigureReverseTimingBGW_ProgressChanged);

            ConfigureForwardTimingBGW = new BackgroundWorker();
            ConfigureForwardTimingBGW.WorkerSupportsCancellation = true;
            ConfigureForwardTimingBGW.DoWork += new DoWorkEventHandler(ConfigureForwardTimingBGW_DoWork);
            ConfigureForwardTimingBGW.RunWorkerCompleted += new RunWorkerCompletedEventHandler(ConfigureForwardTimingBGW_RunWorkerCompleted);
            ConfigureForwardTimingBGW.WorkerReportsProgress = true;
            ConfigureForwardTimingBGW.ProgressChanged += new ProgressChangedEventHandler(ConfigureForwardTimingBGW_ProgressChanged);

            ConfigureStopTimingBGW = new BackgroundWorker();
            ConfigureStopTimingBGW.WorkerSupportsCancellation = true;
            ConfigureStopTimingBGW.DoWork += new DoWorkEventHandler(ConfigureStopTimingBGW_DoWork);
            ConfigureStopTimingBGW.RunWorkerCompleted += new RunWorkerCompletedEventHandler(ConfigureStopTimingBGW_RunWorkerCompleted);
            ConfigureStopTimingBGW.WorkerReportsProgress = true;
            ConfigureStopTimingBGW.ProgressChanged += new ProgressChangedEventHandler(ConfigureStopTimingBGW_ProgressChanged);

            WaitForSpinDownBGW = new BackgroundWorker();
            WaitForSpinDownBGW.WorkerSupportsCancellation = true;
            WaitForSpinDownBGW.DoWork += new DoWorkEventHandler(WaitForSpinDownBGW_DoWork);
            WaitForSpinDownBGW.RunWorkerCompleted += new RunWorkerCompletedEventHandler(WaitForSpinDownBGW_RunWorkerCompleted);
            WaitForSpinDownBGW.WorkerReportsProgress = true;
            WaitForSpinDownBGW.ProgressChanged += new ProgressChangedEventHandler(WaitForSpinDownBGW_ProgressChanged);
        }

        private void ConfigureStartupTimingBGW_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                AntiRagging.WorkerArgs args = (AntiRagging.WorkerArgs)e.UserState;
                // CurrentTimer is shown as minutes, seconds and hundredths; 65.237 s elapsed shows
                // as 01:05.23.
                maskedTBAutoAntiRaggingStartDelay.Text = args.CurrentTimer.ToString(@"mm\:ss\.ff");   // 1/100ths
            }
            catch (Exception)
            {
            }
        }

        private void ConfigureStartupTimingBGW_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // The button text and the TextChanged handlers are restored whether or not the run
                // was cancelled.
                buttonStartUpDelayRun.Text = RUN_FORWARD_TXT;
                EnableTextChangedEventHandlers();
                // A cancel during the timing loop is reported as not cancelled, with the elapsed
                // time in Result; only a cancel that arrives before timing begins skips this
                // block.
                if (e.Cancelled == false)
                {
                    AntiRagging.WorkerArgs args = (AntiRagging.WorkerArgs)e.Result;
                    double durationInSeconds = args.CurrentTimer.TotalSeconds;

                    // Rounds up to whole seconds: 3.2 s gives 4, and exactly 3.0 s gives 3. The
                    // same value is then copied to the main start-delay field.
                    maskedTBAutoAntiRaggingStartDelay.Text = Math.Ceiling(durationInSeconds).ToString();
                    maskedTextBoxAntiRaggingStartDelay.Text = maskedTBAutoAntiRaggingStartDelay.Text;
                }
            }
            catch (Exception ex)
            {
                var msg = ex.Message;
            }
        }

        private void ConfigureStartupTimingBGW_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread, so the blocking 2 second waits in the steps below do not
            // stall the UI.
            BackgroundWorker worker = sender as BackgroundWorker;

            AntiRagging.WorkerArgs args = e.Argument as AntiRagging.WorkerArgs;
            try
            {
                // Up to three 2 second waits (buttons, set-up write, motor start) happen before
                // timing starts, so the first reported time can follow the start by as much as
                // about 6 seconds.
                MainPageButtonEnable(false);

                SetUpForwardTest();
                RunMotorForward();

                // A cancel that arrives before timing starts stops the motor and puts back the
                // saved settings and main buttons. The result is marked cancelled, so the
                // completion handler leaves the fields unchanged.
                if (worker.CancellationPending == true)
                {
                    StopMotor();
                    RestorePreTestSettings();
                    MainPageButtonEnable(true);
                    e.Cancel = true;
                }
                else
                {
                    // Timing starts only after RunMotorForward returns, that is, after the start
                    // request has completed or its 2 second wait has run out.
                    Stopwatch sw = new Stopwatch();
                    sw.Start();

                    while (true)
                    {
                        // Cancellation is the only exit from this loop.
                        if (worker.CancellationPending == true)
                        {
                            // The stopwatch is stopped before StopMotor, so that step's wait of up
                            // to 2 seconds is not counted in the measured time.
                            sw.Stop();
                            StopMotor();

                            args.CurrentTimer = sw.Elapsed;
                            e.Result = args;
                            // Cleared so the completion handler treats the run as a finished
                            // measurement and writes the rounded time into the fields.
                            e.Cancel = false;
                            RestorePreTestSettings();
                            MainPageButtonEnable(true);
                            break;
                        }
                        else
                        {
                            // Reports about every 50 ms, so the display updates roughly 20 times a
                            // second.
                            System.Threading.Thread.Sleep(50);
                            args.CurrentTimer = sw.Elapsed;
                            ConfigureStartupTimingBGW.ReportProgress(0, args);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void ConfigureReverseTimingBGW_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                AntiRagging.WorkerArgs args = (AntiRagging.WorkerArgs)e.UserState;
                // Same mm:ss.ff display as the start-up worker, here for the reverse timer.
                maskedTBAutoReverseTime.Text = args.CurrentTimer.ToString(@"mm\:ss\.ff");
            }
            catch (Exception)
            {
            }
        }

        private void ConfigureReverseTimingBGW_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                buttonReverseTimeRun.Text = RUN_REVERSE_TXT;
                EnableTextChangedEventHandlers();
                if (e.Cancelled == false)
                {
                    AntiRagging.WorkerArgs args = (AntiRagging.WorkerArgs)e.Result;
                    double durationInSeconds = args.CurrentTimer.TotalSeconds;

                    // One measured time sets both reverse and forward: 7.05 s rounds up to 8 in
                    // both fields.
                    maskedTBAutoReverseTime.Text = Math.Ceiling(durationInSeconds).ToString();
                    maskedTBAutoForwardTime.Text = Math.Ceiling(durationInSeconds).ToString();

                    // Assign to non visabile controls for update when save is pressed.
                    maskedTBReverseTime.Text = maskedTBAutoReverseTime.Text;
                    maskedTBForwardTime.Text = maskedTBAutoForwardTime.Text;
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
