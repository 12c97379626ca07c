/*
 * A WinForms user control that edits the periodic flush settings: an enable checkbox and a run on
 * time in seconds. Each edit is written straight into SessionData's PeriodicFlushSettings, and
 * CheckRange validates the time against the configured range first. On construction the control
 * subscribes to the shared comms BackgroundWorker's RunWorkerCompleted event and, when connected
 * with auto read on, queues a read of the device settings. CommsCompletionHandler then refreshes
 * the controls by request type. Losing its parent makes the control dispose itself, and Dispose
 * removes the subscription so the shared worker stops calling into it.
 */
using DeraggerSoftware.Classes;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DeraggerSoftware
{
    /// <summary>
    /// Summary description for PeriodicFlush.
    /// </summary>
    public partial class PeriodicFlush : UserControl
    {
        /// <summary>
        /// Host panel, used when a refresh finds the connection state changed and the whole
        /// Applications screen must be rebuilt inside it.
        /// </summary>
        private Panel _panel;
        private RunWorkerCompletedEventHandler completionHandler;
        /// <summary>
        /// Connection state captured at the end of construction and compared on each
        /// RefreshScreenRequest.
        /// </summary>
        private bool IsConnectedOnLoad { get; set; }

        private IContainer components;

        /// <summary>
        /// Periodic Flush controls enable and run on time of flushing
        /// </summary>
        /// <param name="panel"></param>
        public PeriodicFlush(Panel panel)
        {
            InitializeComponent();
            PrinoZa.DisplayUtils.DisplayUtils.PositionContainer(groupBoxPeriodicFlush, this, "", "15");

            // comms finish handler
            completionHandler = new RunWorkerCompletedEventHandler(CommsCompletionHandler);
            // The worker is shared, so this handler sees completions of every request, not only
            // those this control queued; the handler filters by result type.
            SessionData.DeraggerCommsManagerBGW.RunWorkerCompleted += completionHandler;

            // Controls stay disabled with a wait cursor until the read completes, and are
            // re-enabled when a ReadPeriodicFlushAPPSettings result arrives or a run fails or is
            // cancelled.
            if (SessionData.IsConnectedToDeragger() && SessionData.AutoReadEnabled)
            {
                this.Cursor = Cursors.WaitCursor;
                groupBoxPeriodicFlush.Enabled = false;
                SessionData.AddCommsRequest(
                    new ReadPeriodicFlushAPPSettings { ShowNoConnectionMsgBox = false },
                    false, 1);
            }

            // Controls are filled at once from the current session values; if a read was queued,
            // its completion reloads them with device values.
            LoadHelpTexts();
            LoadInitialValues(false);
            _panel = panel;
            IsConnectedOnLoad = SessionData.IsConnectedToDeragger();
        }

        #region Setup

        private void LoadHelpTexts()
        {
            // If the settings lookup throws, the tooltips stay unset and construction continues.
            try
            {
                toolTipWWClean.SetToolTip(maskedTBRunOnTime,
                        SessionData.DeraggerSetting.ApplicationsSettings.PeriodicFlushSettings.RunOnTimeHelp);
                toolTipWWClean.SetToolTip(checkBoxPeriodicFlushEnable,
                        SessionData.DeraggerSetting.ApplicationsSettings.PeriodicFlushSettings.UserEnableHelp);

            }
            catch (Exception ex)
            {
            }
        }

        private void LoadInitialValues(bool bLoadDefaults)
        {
            try
            {
                int runTime = 0;
                bool userEnable = false;

                // Defaults are requested only from the LoadDefaultsRequest path; every other
                // caller shows the current session values.
                if (bLoadDefaults)
                {
                    runTime = SessionData.DeraggerSetting.ApplicationsSettings.PeriodicFlushSettings.RunOnTimeDefault;
                    userEnable = SessionData.DeraggerSetting.ApplicationsSettings.PeriodicFlushSettings.UserEnableDefault;
                }
                else
                {
                    runTime = SessionData.DeraggerSetting.ApplicationsSettings.PeriodicFlushSettings.RunOnTime;
                    userEnable = SessionData.DeraggerSetting.ApplicationsSettings.PeriodicFlushSettings.UserEnable;
                }

                // The run on time box is editable only while flushing is enabled, matching the
                // checkbox handler.
                if (userEnable)
                {
                    maskedTBRunOnTime.Enabled = true;
                    checkBoxPeriodicFlushEnable.Checked = true;
                }
                else
                {
                    maskedTBRunOnTime.Enabled = false;
                    checkBoxPeriodicFlushEnable.Checked = false;
                }
                // Assigning Text raises TextChanged, which revalidates and stores an in-range
                // value back into RunOnTime. Loading a default of, say, 30 therefore also makes 30
                // the session value. Setting Checked likewise stores UserEnable when the state
                // actually changes.
                maskedTBRunOnTime.Text = runTime.ToString();
            }
            catch (Exception ex)
            {
            }
        }
        #endregion

        private void maskedTBRunOnTime_TextChanged(object sender, System.EventArgs e)
        {
            // Runs on every edit; an incomplete or out-of-range entry flags the box and keeps the
            // stored run on time.
            int runOnTime =
                (int)CheckRange(maskedTBRunOnTime,
                SessionData.DeraggerSetting.ApplicationsSettings.PeriodicFlushSettings.RunOnTimeRangeLo,
                SessionData.DeraggerSetting.ApplicationsSettings.PeriodicFlushSettings.RunOnTimeRangeHi, typeof(int));
            // -1 is CheckRange's failure value, so only a parsed, in-range number reaches the
            // session settings.
            if (runOnTime != -1)
                SessionData.DeraggerSetting.ApplicationsSettings.PeriodicFlushSettings.RunOnTime = runOnTime;
        }

        private void checkBoxPeriodicFlushEnable_CheckedChanged(object sender, System.EventArgs e)
        {
            // Also runs for programmatic changes made by LoadInitialValues, not just user clicks.
            SessionData.DeraggerSetting.ApplicationsSettings.PeriodicFlushSettings.UserEnable = checkBoxPeriodicFlushEnable.Checked;

            if (checkBoxPeriodicFlushEnable.Checked)
            {
                maskedTBRunOnTime.Enabled = true;
            }
            else
            {
                maskedTBRunOnTime.Enabled = false;
            }
        }

        #region Common

        /// <summary>
        /// masked text box data range validation
        /// 
        /// Type type parameter selects int or decimal parsing
        /// 
        /// </summary>
        /// <param name="mtb"></param>
        /// <param name="loRange"></param>
        /// <param name="hiRange"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        private object CheckRange(MaskedTextBox mtb, int loRange, int hiRange, Type type)
        {
            // The failure value is boxed in the requested type so the caller's unboxing cast
            // matches. Unboxing a boxed decimal with an (int) cast would throw
            // InvalidCastException.
            object returnValue = -1;
            if (type == typeof(decimal))
            {
                returnValue = (decimal)-1;
            }
            else
            {
                returnValue = -1;
            }

            try
            {
                object val = 0;
                if (type == typeof(decimal))
                {
                    val = decimal.Parse(mtb.Text);
                    // Both bounds are inclusive. With a range of 5..60, "60" passes and "61"
                    // throws into the catch below.
                    if (((decimal)val) < loRange || ((decimal)val) > hiRange)
                    {
                        throw new Exception("Value out of range");
                    }
                    returnValue = (decimal)val;
                }
                else // int
                {
                    val = int.Parse(mtb.Text);
                    if (((int)val) < loRange || ((int)val) > hiRange)
                    {
                        throw new Exception("Value out of range");
                    }
                    returnValue = (int)val;
                }


                // An empty message clears any error icon left by an earlier bad entry.
                errorProviderWWClean.SetError(mtb, "");
            }
            catch (Exception ex)
            {
                // Only unparseable text is cleared. Clearing it inside TextChanged raises
                // TextChanged again: the empty text fails to parse and is set empty once more,
                // which is no change, so no further event fires. An out-of-range or overflowing
                // number stays visible for correction.
                if (ex is FormatException)
                {
                    mtb.Text = string.Empty;
                }

                // For a range of 5..60 this reads "Value must be in range 5..60".
                string errmsg = "Value must be in range " + loRange.ToString() + ".." + hiRange.ToString();
                errorProviderWWClean.SetError(mtb, errmsg);
            }
            return returnValue;
        }



        #endregion

        /// <summary>
        /// when control removed, dispose
        /// </summary>
        private void PeriodicFlush_ParentChanged(object sender, System.EventArgs e)
        {
            // A null parent means the control was removed from its container, for example by the
            // panel clear in the refresh path.
            if (this.Parent == null)
                this.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            // The unsubscribe runs even when disposing is false. Nulling the handler makes a
            // second Dispose skip it.
            if (completionHandler != null)
            {
                SessionData.DeraggerCommsManagerBGW.RunWorkerCompleted -= completionHandler;
                completionHandler = null;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Called back from async tasks for communications with Deragger
        /// when a task has completed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CommsCompletionHandler(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // Cancelled or failed runs, and results that are not comms requests, fall to the
                // else branch.
                if (!e.Cancelled && e.Error == null && e.Result is DeraggerCommsRequest)
                {
                    DeraggerCommsRequest drr = (DeraggerCommsRequest)e.Result;

                    if (drr is ReadPeriodicFlushAPPSettings)
                    {
                        // Device data is first copied into the session settings, then displayed.
                        SessionData.DeraggerSetting.ApplicationsSettings.PeriodicFlushSettings.LoadSessionDataFromDeragger();
                        LoadInitialValues(false);

                        this.Cursor = Cursors.Default;
                        groupBoxPeriodicFlush.Enabled = true;
                    }
                    else if (drr is PeriodicFlushAppWriteRequest)
                    {
                        // A completed write only restores the cursor; the group box enabled state
                        // is left as it is.
                        this.Cursor = Cursors.Default;
                    }
                    else if (drr is RefreshScreenRequest)
                    {
                        // A change in connection state rebuilds the screen. Clearing the panel
                        // removes this control, whose ParentChanged handler then disposes it and
                        // drops this subscription.
                        if (IsConnectedOnLoad != SessionData.IsConnectedToDeragger())
                        {
                            _panel.Controls.Clear();
                            var screenInstance = new Applications(_panel);
                            // Records the new screen as the session's current control.
                            SessionData.CurrentControl = screenInstance;
                            _panel.Controls.Add(screenInstance);
                        }
                        else
                        {
                            LoadInitialValues(false);
                        }
                    }
                    else if (drr is LoadDefaultsRequest)
                    {
                        // Shows the defaults, which the change handlers then store as session
                        // values.
                        LoadInitialValues(true);
                    }
                }
                else
                {
                    this.Cursor = Cursors.Default;
                    groupBoxPeriodicFlush.Enabled = true;
                }
            }
            catch (Exception ex)
            {
            }
        }

    }
}
