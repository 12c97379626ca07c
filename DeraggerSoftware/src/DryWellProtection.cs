/*
 * Shows and edits the dry well protection settings kept in the shared session data, and shows the
 * live measured motor current. The constructor hooks into the shared comms background worker. If
 * connected with auto read on, it queues a settings read. It then fills the fields from the
 * session and starts a 100 ms timer that queues current reads. Edits go straight into the session
 * settings through the change handlers, and -1 marks an entry that failed its check. Worker
 * completions are routed by request type. Removing the control from its parent disposes it, which
 * stops the timer and unhooks the worker.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using DeraggerSoftware.Classes;
using PrinoZa.DisplayUtils;
using PrinoZa.Versioning;

namespace DeraggerSoftware
{
    /// <summary>
    /// Built by its host with the panel it sits in, and kept as SessionData.CurrentControl while
    /// shown, which the timer checks before queuing reads.
    /// </summary>
    public class DryWellProtection : UserControl
    {
        #region VARIABLES
        /// <summary>
        /// Host panel, kept so a refresh after a connection change can replace this screen with a
        /// new Applications control in the same panel.
        /// </summary>
        private Panel _panel;
        
        /// <summary>
        /// Held in a field so Dispose can remove it from the shared worker; Dispose nulls it so the
        /// removal happens once.
        /// </summary>
        private System.ComponentModel.RunWorkerCompletedEventHandler completionHandler = null;
        /// <summary>
        /// Created in CreateTimer rather than by the designer, so it is not in components and
        /// Dispose stops and releases it on its own.
        /// </summary>
        private System.Windows.Forms.Timer timerReadCurrent;
        /// <summary>
        /// Designer container that owns the tooltip and error provider; it is disposed only when
        /// Dispose is called with disposing true.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private bool IsConnectedOnLoad { get; set; } 

        private Label labelInhibitTime;
        private Label labelAllowedStops;
        private Label labelCurrentSetPoint;
        private GroupBox groupBoxDryWellProtection;
        private Label label1;
        private TableLayoutPanel tableLayoutAntiRaggingPanel01;
        private Label labelWetWellProtectionEnable;
        private CheckBox checkBoxDryWellProtectionEnable;
        private Label labelDebounce;
        /// <summary>
        /// Read-only and not a setting; only LoadPolledValues writes its text.
        /// </summary>
        private MaskedTextBox maskedTBCurrent;
        private ToolTip toolTipDWProtection;
        /// <summary>
        /// Holds the marker that CheckRange sets on a failed entry and clears with an empty string
        /// on a valid one.
        /// </summary>
        private ErrorProvider errorProviderDWProtection;
        private MaskedTextBox maskedTBAllowedStops;
        private MaskedTextBox maskedTBInhibitTime;
        private MaskedTextBox maskedTBCurrentDebounce;
        private MaskedTextBox maskedTBCurrentSetPoint;
        private Label labelFloatlessControlEnabled;
        private CheckBox checkBoxFloatlessControlEnable;
        #endregion

        #region DRYWELL PROTECTION APPS
        /// <summary>
        /// InitializeComponent must come first because every later step uses its controls. The
        /// handler is attached before the read is queued, so the read's completion has a listener
        /// when it arrives.
        /// </summary>
        public DryWellProtection(Panel panel)
        {
            InitializeComponent();

            DisplayUtils.PositionContainer(groupBoxDryWellProtection, this, "", "15");

            // create a completion handler and register it
            completionHandler = new System.ComponentModel.RunWorkerCompletedEventHandler(CommsCompletionHandler);
            // The worker is shared across screens, so this handler receives completions for every
            // request. It must be removed in Dispose, otherwise the worker keeps calling into a
            // disposed control.
            SessionData.DeraggerCommsManagerBGW.RunWorkerCompleted += completionHandler;

            if (SessionData.IsConnectedToDeragger() && SessionData.AutoReadEnabled)
            {
                // Input stays disabled until the read completes. The handler restores the cursor
                // and group box when the read result arrives.
                this.Cursor = Cursors.WaitCursor;
                groupBoxDryWellProtection.Enabled = false;
                // The read runs on the shared worker. Its completion returns through
                // CommsCompletionHandler, which copies the result into the session and reloads the
                // fields.
                SessionData.AddCommsRequest(new ReadDryWellProtectionAPPSettings() { ShowNoConnectionMsgBox = false }, false, 1);
            }
           
            //Tooltips
            LoadHelpTexts();
            // Assigning Text and Checked here raises the change handlers, which write the values
            // back into the session settings through CheckRange. Loading defaults this way
            // replaces the session values as well.
            LoadInitialValues(false);
            _panel = panel;
            // Shows the last current already in the register collection, so a value appears before
            // the first timer tick brings a new one.
            LoadPolledValues();

            // Saved so a refresh can tell whether the connection state changed since this screen
            // was built.
            IsConnectedOnLoad = SessionData.IsConnectedToDeragger();

            // Timer creation
            CreateTimer();
        }

        /// <summary>
        /// Attached to Load by the designer and left empty; all setup runs in the constructor.
        /// </summary>
        private void DryWellProtection_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The whole setup is wrapped in the try, so an exception leaves the screen without polling
        /// and without an error shown.
        /// </summary>
        private void CreateTimer()  //Polling Current
        {
            try
            {
                timerReadCurrent = new System.Windows.Forms.Timer();
                // Ticks run on the UI thread every 100 ms. Each tick may queue one current read.
                timerReadCurrent.Interval = 100; //Set a poll every 100ms
                // The timer is only stored and enabled here; nothing in this class starts or stops
                // it apart from Dispose.
                timerReadCurrent.Tick += new EventHandler(timerReadCurrent_Tick);
                //start the timer
                timerReadCurrent.Enabled = true;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Tooltip texts come from the session settings. The try covers all six calls, so one
        /// exception leaves the rest unset.
        /// </summary>
        private void LoadHelpTexts()
        {
            try
            {
                toolTipDWProtection.SetToolTip(maskedTBCurrentSetPoint, SessionData.DeraggerSetting.ApplicationsSettings.DryWellProtection.SetPointHelp);
                toolTipDWProtection.SetToolTip(maskedTBCurrentDebounce, SessionData.DeraggerSetting.ApplicationsSettings.DryWellProtection.DebounceHelp);
                toolTipDWProtection.SetToolTip(maskedTBInhibitTime, SessionData.DeraggerSetting.ApplicationsSettings.DryWellProtection.InhibitTimeHelp);
                toolTipDWProtection.SetToolTip(maskedTBAllowedStops, SessionData.DeraggerSetting.ApplicationsSettings.DryWellProtection.AllowedStopsHelp);
                toolTipDWProtection.SetToolTip(checkBoxDryWellProtectionEnable, SessionData.DeraggerSetting.ApplicationsSettings.DryWellProtection.UserEnableHelp);
                toolTipDWProtection.SetToolTip(checkBoxFloatlessControlEnable, SessionData.DeraggerSetting.ApplicationsSettings.DryWellProtection.FloatlessControlEnableHelp);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Called at construction, after a settings read, on a refresh and on a defaults load. It
        /// shows or hides the floatless option by firmware version, takes values from the defaults
        /// or the current session, sets the enabled states and fills the text boxes. Every Checked
        /// and Text assignment goes through the change handlers, so the session ends up holding
        /// what is shown.
        /// </summary>
        private void LoadInitialValues(bool bLoadDefaults)
        {
            try
            {
                // Firmware Compatibilty Check

                bool bResult = false;
                // The version is compared with the VersionNumber >= operator. For example, 2.7.3
                // hides the floatless row and 2.7.4 shows it.
                VersionNumber deragAPPFirmwareVersion = SessionData.CurrentVersion();
                // The version is null when offline. The floatless option is still shown so it can
                // be tested offline.
                if (deragAPPFirmwareVersion == null)
                {
                    bResult = true; //(version is null when off line) - construct anyway so it can be tested for offline
                }
                else if (deragAPPFirmwareVersion >= new VersionNumber(2,7,4))
                {
                    bResult = true;
                }
                else
                {
                    bResult = false;
                }

                // End of Firmware Compatibilty Check

                if (!bResult)
                {
                    // Hiding does not stop the value: the checkbox's Checked is still assigned
                    // below and its handler still writes FloatlessControlEnable.
                    labelFloatlessControlEnabled.Visible = false;
                    checkBoxFloatlessControlEnable.Visible = false;
                }
                else
                {
                    labelFloatlessControlEnabled.Visible = true;
                    checkBoxFloatlessControlEnable.Visible = true;
                }

                int setPoint              = 0;
                int debounce              = 0;
                int inhibitTime           = 0;
                int allowedStops          = 0;
                bool userEnable           = false;
                bool floatlessControlEnable = false;


                // True only for a LoadDefaultsRequest completion; every other caller passes false
                // and reloads the session values.
                if (bLoadDefaults)
                {
                    setPoint     = SessionData.DeraggerSetting.ApplicationsSettings.DryWellProtection.SetPointDefault;
                    debounce     = SessionData.DeraggerSetting.ApplicationsSettings.DryWellProtection.DebounceDefault;
                    inhibitTime  = SessionData.DeraggerSetting.ApplicationsSettings.DryWellProtection.InhibitTimeDefault;
                    allowedStops = SessionData.DeraggerSetting.ApplicationsSettings.DryWellProtection.AllowedStopsDefault;
                    userEnable   = SessionData.DeraggerSetting.ApplicationsSettings.DryWellProtection.UserEnableDefault;
                    floatlessControlEnable = SessionData.DeraggerSetting.ApplicationsSettings.DryWellProtection.FloatlessControlEnableDefault;
                }
                else
                {
                    setPoint     = SessionData.DeraggerSetting.ApplicationsSettings.DryWellProtection.CurrentSetPoint;
                    debounce     = SessionData.DeraggerSetting.ApplicationsSettings.DryWellProtection.Debounce;
                    inhibitTime  = SessionData.DeraggerSetting.ApplicationsSettings.DryWellProtection.InhibitTime;
                    allowedStops = SessionData.DeraggerSetting.ApplicationsSettings.DryWellProtection.AllowedStops;
                    userEnable   = SessionData.DeraggerSetting.ApplicationsSettings.DryWellProtection.UserEnable;
                    floatlessControlEnable = SessionData.DeraggerSetting.ApplicationsSettings.DryWellProtection.FloatlessControlEnable;
                }

                // With protection off, floatless control is forced unchecked and locked. Through
                // its handler, this also clears FloatlessControlEnable in the session.
                if (!userEnable)
                {
                    maskedTBCurrentSetPoint.Enabled = false;
                    maskedTBInhibitTime.Enabled = false;
                    maskedTBAllowedStops.Enabled = false;
                    maskedTBCurrentDebounce.Enabled = false; 
                    // If the box was checked, this raises
                    // checkBoxDryWellProtectionEnable_CheckedChanged. That handler writes
                    // UserEnable false and applies the same disabled states as the lines around
                    // it.
                    checkBoxDryWellProtectionEnable.Checked = false;
                    checkBoxFloatlessControlEnable.Checked = false;
                    checkBoxFloatlessControlEnable.Enabled = false;
                }
                else
                {
                    maskedTBCurrentSetPoint.Enabled = true;
                    maskedTBInhibitTime.Enabled     = true;
                    maskedTBAllowedStops.Enabled    = true;
                    maskedTBCurrentDebounce.Enabled = true;
                    // Raises the enable handler when the box was unchecked, which writes
                    // UserEnable true to the session.
                    checkBoxDryWellProtectionEnable.Checked = true;
                    checkBoxFloatlessControlEnable.Enabled = true;

                    // Only reached with protection on, so a stored floatless value is honoured
                    // only in that case.
                    if (floatlessControlEnable)
                    {
                        checkBoxFloatlessControlEnable.Checked = true;
                    }
                    else
                    {
                        checkBoxFloatlessControlEnable.Checked = false;
                    }
                }
                // Reverses the tenths scaling, so 125 is shown as "12.5".
                double currentSetPoint = Convert.ToDouble(setPoint) / 10d;
                // The "0.0" format always gives one decimal place, so a stored 0 shows as "0.0".
                // Both formatting and decimal.Parse in CheckRange use the current culture, so the
                // shown text parses back.
                maskedTBCurrentSetPoint.Text = string.Format("{0:0.0}", currentSetPoint);
                // Each assignment runs the matching TextChanged handler, which checks the value
                // again. A stored -1 from an earlier failed entry is shown as "-1", and if it is
                // below the low bound it is marked and stored as -1 again.
                maskedTBInhibitTime.Text     = inhibitTime.ToString();
                maskedTBAllowedStops.Text    = allowedStops.ToString();
                maskedTBCurrentDebounce.Text = debounce.ToString();
            }
            catch (Exception)
            {
            }
            
        }

        /// <summary>
        /// Reads the measured current from the register collection, not from the controller
        /// directly. It runs on the UI thread from the constructor and from each completed current
        /// read.
        /// </summary>
        private void LoadPolledValues()
        {
            // Nothing has been read into the register collection yet, so there is no value to
            // show.
            if (SessionData.RegisterReadAllCollection.Count <= 0) { return; }
            // The measured current register is also in tenths, so 57 is shown as "5.7".
            double current = Convert.ToDouble((int)SessionData.GetRegisterValue(RegisterReadAllCollection.Registers.MeasuredCurrent)) / 10d;
            // Formatted with one decimal, the same as the set point.
            maskedTBCurrent.Text = string.Format("{0:0.0}", current);
        }

        #endregion

        #region USER CONTROL EVENTS

        /// <summary>
        /// The session value is written before the enabled states change, so it follows the box
        /// even if a later line throws.
        /// </summary>
        private void checkBoxDryWellProtectionEnable_CheckedChanged(object sender, EventArgs e)
        {
            SessionData.DeraggerSetting.ApplicationsSettings.DryWellProtection.UserEnable = checkBoxDryWellProtectionEnable.Checked;
            if (checkBoxDryWellProtectionEnable.Checked == true)
            {
                maskedTBCurrentSetPoint.Enabled = true;
                maskedTBInhibitTime.Enabled = true;
                maskedTBAllowedStops.Enabled = true;
                maskedTBCurrentDebounce.Enabled = true;
                // Enabling does not recheck floatless control; its previous checked state was
                // cleared when protection was turned off.
                checkBoxFloatlessControlEnable.Enabled = true;
            }
            else
            {
                maskedTBCurrentSetPoint.Enabled = false;
                maskedTBInhibitTime.Enabled = false;
                maskedTBAllowedStops.Enabled = false;
                maskedTBCurrentDebounce.Enabled = false;
                checkBoxFloatlessControlEnable.Enabled = false;
                // Keeps the same rule as the load: floatless control cannot stay on while
                // protection is off.
                checkBoxFloatlessControlEnable.Checked = false;
            }
        }

        /// <summary>
        /// Holds no rule of its own; the enable handler and LoadInitialValues decide when this box
        /// can be checked.
        /// </summary>
        private void checkBoxFloatlessControlEnable_CheckedChanged(object sender, EventArgs e)
        {
            SessionData.DeraggerSetting.ApplicationsSettings.DryWellProtection.FloatlessControlEnable = checkBoxFloatlessControlEnable.Checked;
        }

        /// <summary>
        /// Runs on every text change, including those made by LoadInitialValues, and keeps
        /// CurrentSetPoint in tenths.
        /// </summary>
        private void maskedTBCurrentSetPoint_TextChanged(object sender, EventArgs e)
        {
            // CheckRange boxes a decimal when asked for typeof(decimal), so this unboxing cast
            // matches. With bounds 1..50, typing "12.5" returns 12.5m, which is stored as 125
            // below.
            decimal newValue = (decimal)CheckRange(maskedTBCurrentSetPoint, SessionData.DeraggerSetting.ApplicationsSettings.DryWellProtection.SetPointRangeLo, SessionData.DeraggerSetting.ApplicationsSettings.DryWellProtection.SetPointRangeHi, typeof(decimal));
            // -1 is the failure sentinel from CheckRange. It is stored as -1 directly rather than
            // scaled to tenths.
            if (newValue != -1)
            {
                // The set point is kept in tenths of an ampere, so 12.5 typed in becomes 125. The
                // cast truncates, so any extra digits are dropped: 12.34 becomes 123.
                int currentSetPoint = (int)((double)newValue * 10d);
                SessionData.DeraggerSetting.ApplicationsSettings.DryWellProtection.CurrentSetPoint = currentSetPoint;
            }
            else
            {
                SessionData.DeraggerSetting.ApplicationsSettings.DryWellProtection.CurrentSetPoint = -1;
            }
        }

        private void maskedTBCurrentDebounce_TextChanged(object sender, EventArgs e)
        {
            // A failed check writes -1 into the setting, so the setting holds -1 until the entry
            // is valid again.
            SessionData.DeraggerSetting.ApplicationsSettings.DryWellProtection.Debounce = (int)CheckRange(maskedTBCurrentDebounce, SessionData.DeraggerSetting.ApplicationsSettings.DryWellProtection.DebounceRangeLo, SessionData.DeraggerSetting.ApplicationsSettings.DryWellProtection.DebounceRangeHi, typeof(int));
        }

        /// <summary>
        /// Same pattern as debounce. Typing "abc" fails to parse, so CheckRange clears the text.
        /// That change re-enters this handler with empty text, which also fails to parse, so
        /// InhibitTime is -1.
        /// </summary>
        private void maskedTBInhibitTime_TextChanged(object sender, EventArgs e)
        {
            SessionData.DeraggerSetting.ApplicationsSettings.DryWellProtection.InhibitTime = (int)CheckRange(maskedTBInhibitTime, SessionData.DeraggerSetting.ApplicationsSettings.DryWellProtection.InhibitTimeRangeLo, SessionData.DeraggerSetting.ApplicationsSettings.DryWellProtection.InhibitTimeRangeHi, typeof(int));
        }

        /// <summary>
        /// Allowed stops is checked as a whole number. "2.5" fails int.Parse, so it is cleared and
        /// the setting becomes -1.
        /// </summary>
        private void maskedTBAllowedStops_TextChanged(object sender, EventArgs e)
        {
            SessionData.DeraggerSetting.ApplicationsSettings.DryWellProtection.AllowedStops = (int)CheckRange(maskedTBAllowedStops, SessionData.DeraggerSetting.ApplicationsSettings.DryWellProtection.AllowedStopsRangeLo, SessionData.DeraggerSetting.ApplicationsSettings.DryWellProtection.AllowedStopsRangeHi, typeof(int));
        }

        /// <summary>
        /// Parses the box text as the requested type and checks it against inclusive bounds. With
        /// bounds 0..10, "10" passes and "11" fails. The result comes back boxed, so each caller
        /// unboxes it to the same type it asked for.
        /// </summary>
        private object CheckRange(MaskedTextBox mtb, int loRange, int hiRange, Type type)
        {
            // The -1 sentinel is boxed as the requested type, because callers unbox the result
            // with (decimal) or (int) and unboxing to a different type throws
            // InvalidCastException.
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
                object result = 0;
                if (type == typeof(decimal))
                {
                    // decimal.Parse uses the current culture, matching the "0.0" formatting in
                    // LoadInitialValues.
                    result = decimal.Parse(mtb.Text);
                    // The decimal is compared with the bounds as they stand, so the set point
                    // range is in whole amperes, not tenths. With bounds 1..50, an entry of 12.5
                    // is accepted.
                    if ((decimal)result < loRange || (decimal)result > hiRange)
                    {
                        throw new Exception("Value out of range");
                    }
                    returnValue = (decimal)result;
                }
                else
                {
                    result = int.Parse(mtb.Text);
                    if ((int)result < loRange || (int)result > hiRange)
                    {
                        throw new Exception("Value out of range");
                    }
                    returnValue = (int)result;
                }
                
                // Reached only after a successful parse and range check, so an earlier error
                // marker is removed once the entry is valid.
                errorProviderDWProtection.SetError(mtb, "");
            }
            catch (Exception ex)
            {
                // Only unparsable text is cleared. Out-of-range text stays so the user can correct
                // it. Both cases set the error marker and return -1.
                if (ex is FormatException) mtb.Text = string.Empty;
                // Built from the bounds passed in; for bounds 0..10 it reads "Value must be in
                // range 0..10".
                var sMsg = "Value must be in range " + ((int)loRange).ToString() + ".." + ((int)hiRange).ToString();
                errorProviderDWProtection.SetError(mtb, sMsg);
            }

            return returnValue;
        }

        /// <summary>
        /// Clearing _panel.Controls during a refresh also lands here, so the old screen is disposed
        /// when the new Applications control replaces it.
        /// </summary>
        private void DryWellProtection_ParentChanged(object sender, EventArgs e)
        {
            // Removal from the panel does not dispose the control, so this releases the timer and
            // the comms handler when the screen is swapped out.
            if (this.Parent == null) this.Dispose();
        }

        /// <summary>
        /// Dispose can be reached from ParentChanged as well as from normal disposal, so the timer
        /// and handler are nulled once released and the null checks stop a second release.
        /// </summary>
        protected override void Dispose(bool disposing)
        {

            if (disposing && (components != null))
            {
                // Releases the tooltip and error provider created with this container in
                // InitializeComponent.
                components.Dispose();
            }

            // The timer is stopped whatever the disposing flag is, so no further ticks queue reads
            // after disposal.
            if (timerReadCurrent != null)
            {
                timerReadCurrent.Stop();
                timerReadCurrent.Dispose();
                timerReadCurrent = null;
            }

            // deregister completion handler
            if (this.completionHandler != null)
            {
                SessionData.DeraggerCommsManagerBGW.RunWorkerCompleted -= this.completionHandler;
                this.completionHandler = null;
            }

            // Runs last, after this class's own timer and worker hookup are released.
            base.Dispose(disposing);
        }
        #endregion

        #region THREADING
        /// <summary>
        /// Receives every completion of the shared worker, whoever queued the request, and acts
        /// only on the request types it knows.
        /// </summary>
        private void CommsCompletionHandler(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            try
            {
                // e.Result is read only after the cancel and error checks, because
                // BackgroundWorker throws when Result is read for a request that failed.
                if (!e.Cancelled && e.Error == null && e.Result is DeraggerCommsRequest)
                {
                    // Requests from other screens also arrive here, so each branch is chosen by
                    // the request type.
                    var command = (DeraggerCommsRequest)e.Result;
                    // Settings read completed: this screen queued it in the constructor while
                    // input was locked.
                    if (command is ReadDryWellProtectionAPPSettings)
                    {
                        // The controller data is copied into the session first, so that
                        // LoadInitialValues then shows the values just read.
                        SessionData.DeraggerSetting.ApplicationsSettings.DryWellProtection.LoadSessionDataFromDeragger();
                        LoadInitialValues(false);
                        // Input is unlocked only after the fields are reloaded, so nothing can be
                        // typed before the values just read are shown.
                        this.Cursor = Cursors.Default;
                        groupBoxDryWellProtection.Enabled = true;
                    }
                    else if (command is DryWellProtectionAppWriteRequest)
                    {
                        // A write only changes the cursor back. The fields already hold what was
                        // written.
                        this.Cursor = Cursors.Default;
                    }
                    else if (command is ReadMeasuredAndMotorRatedCurrent)
                    {
                        // Each completed current read updates the live measured value shown.
                        LoadPolledValues();
                    }
                    else if (command is RefreshScreenRequest)
                    {
                        // The connection state differs from load time, so the Applications screen
                        // is rebuilt instead of refreshing these fields.
                        if (this.IsConnectedOnLoad != SessionData.IsConnectedToDeragger())
                        {
                            // Clearing the panel removes this control from its parent, and
                            // ParentChanged then disposes it.
                            _panel.Controls.Clear();
                            // Registering the new screen as CurrentControl also stops
                            // ReadMeasuredCurrent here from queuing more reads, because the type
                            // check no longer matches.
                            Applications applications = new Applications(_panel);
                            SessionData.CurrentControl = applications;
                            _panel.Controls.Add(applications);
                        }
                        else
                        {
                            // Same connection state as at load, so only the values are reloaded
                            // from the session.
                            LoadInitialValues(false);
                        }

                    }
                    else if (command is LoadDefaultsRequest)
                    {
                        // The defaults are shown and, through the change handlers, also written
                        // into the session settings.
                        LoadInitialValues(true);
                    }
                }
                else
                {
                    // A failed or cancelled request has no result to inspect, so input is
                    // restored here rather than left locked.
                    this.Cursor = Cursors.Default;
                    // Covers a failed or cancelled request of any kind, including those from other
                    // screens.
                    groupBoxDryWellProtection.Enabled = true;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Runs on the UI thread through the WinForms timer, so reading SessionData.CurrentControl
        /// needs no locking here.
        /// </summary>
        private void timerReadCurrent_Tick(object sender, EventArgs e)
        {
            ReadMeasuredCurrent();
        }

        /// <summary>
        /// The type check is exact, so a subclass of this control shown as the current screen would
        /// not poll.
        /// </summary>
        private void ReadMeasuredCurrent()
        {
            // The timer keeps running, so reads are queued only while this screen is the current
            // one and a controller is connected.
            if(SessionData.CurrentControl.GetType() == typeof(DryWellProtection))
            {
                if (SessionData.IsConnectedToDeragger())
                {
                    // With the 100 ms interval, this queues up to ten current reads a second while
                    // the screen is shown and connected.
                    SessionData.AddCommsRequest(new ReadMeasuredAndMotorRatedCurrent(), false, 2);
                }
            }
        }
        #endregion

        #region DESIGNER
        /// <summary>
        /// Builds a seven-row table: labels in column 0, inputs in column 1. Each Text = "0" is
        /// assigned before its TextChanged handler is attached, so these designer defaults write
        /// nothing to the session. The handlers are attached before the constructor calls
        /// LoadInitialValues, so that load does go through them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labelInhibitTime = new System.Windows.Forms.Label();
            this.labelAllowedStops = new System.Windows.Forms.Label();
            this.labelCurrentSetPoint = new System.Windows.Forms.Label();
            this.groupBoxDryWellProtection = new System.Windows.Forms.GroupBox();
            this.tableLayoutAntiRaggingPanel01 = new System.Windows.Forms.TableLayoutPanel();
            this.maskedTBAllowedStops = new System.Windows.Forms.MaskedTextBox();
            this.maskedTBCurrent = new System.Windows.Forms.MaskedTextBox();
            this.maskedTBInhibitTime = new System.Windows.Forms.MaskedTextBox();
            this.labelDebounce = new System.Windows.Forms.Label();
            this.maskedTBCurrentDebounce = new System.Windows.Forms.MaskedTextBox();
            this.maskedTBCurrentSetPoint = new System.Windows.Forms.MaskedTextBox();
            this.checkBoxDryWellProtectionEnable = new System.Windows.Forms.CheckBox();
            this.labelWetWellProtectionEnable = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.toolTipDWProtection = new System.Windows.Forms.ToolTip(this.components);
            this.errorProviderDWProtection = new System.Windows.Forms.ErrorProvider(this.components);
            this.checkBoxFloatlessControlEnable = new System.Windows.Forms.CheckBox();
            this.labelFloatlessControlEnabled = new System.Windows.Forms.Label();
            this.groupBoxDryWellProtection.SuspendLayout();
            this.tableLayoutAntiRaggingPanel01.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderDWProtection)).BeginInit();
            this.SuspendLayout();
            // 
            // labelInhibitTime
            // 
            this.labelInhibitTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelInhibitTime.AutoSize = true;
            this.labelInhibitTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelInhibitTime.Location = new System.Drawing.Point(3, 97);
            this.labelInhibitTime.Name = "labelInhibitTime";
            this.labelInhibitTime.Size = new System.Drawing.Size(93, 16);
            this.labelInhibitTime.TabIndex = 0;
            this.labelInhibitTime.Text = "Inhibit Time (s)";
            // 
            // labelAllowedStops
            // 
            this.labelAllowedStops.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelAllowedStops.AutoSize = true;
            this.labelAllowedStops.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAllowedStops.Location = new System.Drawing.Point(3, 127);
            this.labelAllowedStops.Name = "labelAllowedStops";
            this.labelAllowedStops.Size = new System.Drawing.Size(93, 16);
            this.labelAllowedStops.TabIndex = 0;
            this.labelAllowedStops.Text = "Allowed Stops";
            // 
            // labelCurrentSetPoint
            // 
            this.labelCurrentSetPoint.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelCurrentSetPoint.AutoSize = true;
            this.labelCurrentSetPoint.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCurrentSetPoint.Location = new System.Drawing.Point(3, 37);
            this.labelCurrentSetPoint.Name = "labelCurrentSetPoint";
            this.labelCurrentSetPoint.Size = new System.Drawing.Size(125, 16);
            this.labelCurrentSetPoint.TabIndex = 0;
            this.labelCurrentSetPoint.Text = "Current Set Point (A)";
            // 
            // groupBoxDryWellProtection
            // 
            this.groupBoxDryWellProtection.BackColor = System.Drawing.SystemColors.Control;
            this.groupBoxDryWellProtection.Controls.Add(this.tableLayoutAntiRaggingPanel01);
            this.groupBoxDryWellProtection.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxDryWellProtection.Location = new System.Drawing.Point(200, 30);
            this.groupBoxDryWellProtection.Name = "groupBoxDryWellProtection";
            this.groupBoxDryWellProtection.Size = new System.Drawing.Size(385, 242);
            this.groupBoxDryWellProtection.TabIndex = 0;
            this.groupBoxDryWellProtection.TabStop = false;
            this.groupBoxDryWellProtection.Text = "Dry Well Protection";
            // 
            // tableLayoutAntiRaggingPanel01
            // 
            this.tableLayoutAntiRaggingPanel01.BackColor = System.Drawing.SystemColors.Control;
            this.tableLayoutAntiRaggingPanel01.ColumnCount = 2;
            this.tableLayoutAntiRaggingPanel01.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.34965F));
            this.tableLayoutAntiRaggingPanel01.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 49.65035F));
            this.tableLayoutAntiRaggingPanel01.Controls.Add(this.labelFloatlessControlEnabled, 0, 5);
            this.tableLayoutAntiRaggingPanel01.Controls.Add(this.checkBoxFloatlessControlEnable, 1, 5);
            this.tableLayoutAntiRaggingPanel01.Controls.Add(this.maskedTBAllowedStops, 1, 4);
            this.tableLayoutAntiRaggingPanel01.Controls.Add(this.maskedTBCurrent, 1, 6);
            this.tableLayoutAntiRaggingPanel01.Controls.Add(this.maskedTBInhibitTime, 1, 3);
            this.tableLayoutAntiRaggingPanel01.Controls.Add(this.labelDebounce, 0, 2);
            this.tableLayoutAntiRaggingPanel01.Controls.Add(this.maskedTBCurrentDebounce, 1, 2);
            this.tableLayoutAntiRaggingPanel01.Controls.Add(this.maskedTBCurrentSetPoint, 1, 1);
            this.tableLayoutAntiRaggingPanel01.Controls.Add(this.checkBoxDryWellProtectionEnable, 1, 0);
            this.tableLayoutAntiRaggingPanel01.Controls.Add(this.labelWetWellProtectionEnable, 0, 0);
            this.tableLayoutAntiRaggingPanel01.Controls.Add(this.label1, 0, 6);
            this.tableLayoutAntiRaggingPanel01.Controls.Add(this.labelAllowedStops, 0, 4);
            this.tableLayoutAntiRaggingPanel01.Controls.Add(this.labelInhibitTime, 0, 3);
            this.tableLayoutAntiRaggingPanel01.Controls.Add(this.labelCurrentSetPoint, 0, 1);
            this.tableLayoutAntiRaggingPanel01.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tableLayoutAntiRaggingPanel01.Location = new System.Drawing.Point(6, 25);
            this.tableLayoutAntiRaggingPanel01.Name = "tableLayoutAntiRaggingPanel01";
            this.tableLayoutAntiRaggingPanel01.RowCount = 7;
            this.tableLayoutAntiRaggingPanel01.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutAntiRaggingPanel01.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutAntiRaggingPanel01.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutAntiRaggingPanel01.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutAntiRaggingPanel01.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutAntiRaggingPanel01.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutAntiRaggingPanel01.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutAntiRaggingPanel01.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutAntiRaggingPanel01.Size = new System.Drawing.Size(372, 213);
            this.tableLayoutAntiRaggingPanel01.TabIndex = 0;
            // 
            // maskedTBAllowedStops
            // 
            this.maskedTBAllowedStops.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.maskedTBAllowedStops.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maskedTBAllowedStops.Location = new System.Drawing.Point(190, 124);
            this.maskedTBAllowedStops.Name = "maskedTBAllowedStops";
            this.maskedTBAllowedStops.Size = new System.Drawing.Size(121, 22);
            this.maskedTBAllowedStops.TabIndex = 5;
            this.maskedTBAllowedStops.Text = "0";
            this.maskedTBAllowedStops.TextChanged += new System.EventHandler(this.maskedTBAllowedStops_TextChanged);
            // 
            // maskedTBCurrent
            // 
            this.maskedTBCurrent.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.maskedTBCurrent.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maskedTBCurrent.Location = new System.Drawing.Point(190, 185);
            this.maskedTBCurrent.Name = "maskedTBCurrent";
            this.maskedTBCurrent.ReadOnly = true;
            this.maskedTBCurrent.Size = new System.Drawing.Size(121, 22);
            this.maskedTBCurrent.TabIndex = 0;
            this.maskedTBCurrent.TabStop = false;
            this.maskedTBCurrent.Text = "0";
            // 
            // maskedTBInhibitTime
            // 
            this.maskedTBInhibitTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.maskedTBInhibitTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maskedTBInhibitTime.Location = new System.Drawing.Point(190, 94);
            this.maskedTBInhibitTime.Name = "maskedTBInhibitTime";
            this.maskedTBInhibitTime.Size = new System.Drawing.Size(121, 22);
            this.maskedTBInhibitTime.TabIndex = 4;
            this.maskedTBInhibitTime.Text = "0";
            this.maskedTBInhibitTime.TextChanged += new System.EventHandler(this.maskedTBInhibitTime_TextChanged);
            // 
            // labelDebounce
            // 
            this.labelDebounce.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelDebounce.AutoSize = true;
            this.labelDebounce.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDebounce.Location = new System.Drawing.Point(3, 67);
            this.labelDebounce.Name = "labelDebounce";
            this.labelDebounce.Size = new System.Drawing.Size(88, 16);
            this.labelDebounce.TabIndex = 0;
            this.labelDebounce.Text = "Debounce (s)";
            // 
            // maskedTBCurrentDebounce
            // 
            this.maskedTBCurrentDebounce.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.maskedTBCurrentDebounce.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maskedTBCurrentDebounce.Location = new System.Drawing.Point(190, 64);
            this.maskedTBCurrentDebounce.Name = "maskedTBCurrentDebounce";
            this.maskedTBCurrentDebounce.Size = new System.Drawing.Size(121, 22);
            this.maskedTBCurrentDebounce.TabIndex = 3;
            this.maskedTBCurrentDebounce.Text = "0";
            this.maskedTBCurrentDebounce.TextChanged += new System.EventHandler(this.maskedTBCurrentDebounce_TextChanged);
            // 
            // maskedTBCurrentSetPoint
            // 
            this.maskedTBCurrentSetPoint.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.maskedTBCurrentSetPoint.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maskedTBCurrentSetPoint.Location = new System.Drawing.Point(190, 34);
            this.maskedTBCurrentSetPoint.Name = "maskedTBCurrentSetPoint";
            this.maskedTBCurrentSetPoint.Size = new System.Drawing.Size(121, 22);
            this.maskedTBCurrentSetPoint.TabIndex = 2;
            this.maskedTBCurrentSetPoint.Text = "0";
            this.maskedTBCurrentSetPoint.TextChanged += new System.EventHandler(this.maskedTBCurrentSetPoint_TextChanged);
            // 
            // checkBoxDryWellProtectionEnable
            // 
            this.checkBoxDryWellProtectionEnable.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxDryWellProtectionEnable.AutoSize = true;
            this.checkBoxDryWellProtectionEnable.Location = new System.Drawing.Point(190, 8);
            this.checkBoxDryWellProtectionEnable.Name = "checkBoxDryWellProtectionEnable";
            this.checkBoxDryWellProtectionEnable.Size = new System.Drawing.Size(15, 14);
            this.checkBoxDryWellProtectionEnable.TabIndex = 1;
            this.checkBoxDryWellProtectionEnable.UseVisualStyleBackColor = true;
            this.checkBoxDryWellProtectionEnable.CheckedChanged += new System.EventHandler(this.checkBoxDryWellProtectionEnable_CheckedChanged);
            // 
            // labelWetWellProtectionEnable
            // 
            this.labelWetWellProtectionEnable.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelWetWellProtectionEnable.AutoSize = true;
            this.labelWetWellProtectionEnable.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelWetWellProtectionEnable.Location = new System.Drawing.Point(3, 7);
            this.labelWetWellProtectionEnable.Name = "labelWetWellProtectionEnable";
            this.labelWetWellProtectionEnable.Size = new System.Drawing.Size(58, 16);
            this.labelWetWellProtectionEnable.TabIndex = 0;
            this.labelWetWellProtectionEnable.Text = "Enabled";
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(3, 188);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(133, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Measured Current (A)";
            // 
            // toolTipDWProtection
            // 
            this.toolTipDWProtection.AutoPopDelay = 8000;
            this.toolTipDWProtection.InitialDelay = 250;
            this.toolTipDWProtection.IsBalloon = true;
            this.toolTipDWProtection.ReshowDelay = 100;
            // 
            // errorProviderDWProtection
            // 
            this.errorProviderDWProtection.ContainerControl = this;
            // 
            // checkBoxFloatlessControlEnable
            // 
            this.checkBoxFloatlessControlEnable.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxFloatlessControlEnable.AutoSize = true;
            this.checkBoxFloatlessControlEnable.Location = new System.Drawing.Point(190, 158);
            this.checkBoxFloatlessControlEnable.Name = "checkBoxFloatlessControlEnable";
            this.checkBoxFloatlessControlEnable.Size = new System.Drawing.Size(15, 14);
            this.checkBoxFloatlessControlEnable.TabIndex = 2;
            this.checkBoxFloatlessControlEnable.UseVisualStyleBackColor = true;
            this.checkBoxFloatlessControlEnable.CheckedChanged += new System.EventHandler(this.checkBoxFloatlessControlEnable_CheckedChanged);
            // 
            // labelFloatlessControlEnabled
            // 
            this.labelFloatlessControlEnabled.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelFloatlessControlEnabled.AutoSize = true;
            this.labelFloatlessControlEnabled.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFloatlessControlEnabled.Location = new System.Drawing.Point(3, 157);
            this.labelFloatlessControlEnabled.Name = "labelFloatlessControlEnabled";
            this.labelFloatlessControlEnabled.Size = new System.Drawing.Size(158, 16);
            this.labelFloatlessControlEnabled.TabIndex = 1;
            this.labelFloatlessControlEnabled.Text = "Floatless control enabled";
            // 
            // DryWellProtection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.groupBoxDryWellProtection);
            this.Name = "DryWellProtection";
            this.Size = new System.Drawing.Size(784, 342);
            this.Load += new System.EventHandler(this.DryWellProtection_Load);
            this.ParentChanged += new System.EventHandler(this.DryWellProtection_ParentChanged);
            this.groupBoxDryWellProtection.ResumeLayout(false);
            this.tableLayoutAntiRaggingPanel01.ResumeLayout(false);
            this.tableLayoutAntiRaggingPanel01.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderDWProtection)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
