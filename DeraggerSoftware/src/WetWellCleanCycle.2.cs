/*
 * A Windows Forms control for editing the wet well clean cycle settings: the enable flag, the
 * run-on time in seconds and the periodic interval in hours. The constructor subscribes to the
 * session's shared comms worker and, when connected with auto-read on, queues a read request.
 * CommsCompletionHandler reacts to finished requests by reloading the boxes from the session
 * settings or their defaults, or by rebuilding the Applications view. User edits go the other way:
 * the change handlers validate through CheckRange and write into SessionData. When the control is
 * removed from its parent it disposes itself, which drops the worker subscription.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using DeraggerSoftware.Classes;

namespace DeraggerSoftware
{
    public class WetWellCleanCycle : UserControl
    {
        /// <summary>
        /// Kept in a field so Dispose can unsubscribe it, and nulled there to mark the subscription
        /// as released.
        /// </summary>
        private RunWorkerCompletedEventHandler completionHandler;

        /// <summary>
        /// The host panel, needed to swap this control for a new Applications view when a refresh
        /// finds the connection state changed.
        /// </summary>
        private Panel _panel;

        private IContainer components;
        private GroupBox groupBoxWetWellClean;
        private TableLayoutPanel tableLayoutFrequencyPanel;
        private Label labelFrequencyEnable;
        private CheckBox checkBoxWWCleanEnable;
        private Label labelRunOnTime;
        private Label labelPeriodCleanTime;
        private ToolTip toolTipWWClean;
        private ErrorProvider errorProviderWWClean;
        private MaskedTextBox maskedTBRunPeriodH;
        private MaskedTextBox maskedTBRunOnTime;

        private bool IsConnectedOnLoad { get; set; }


        public WetWellCleanCycle(Panel panel)
        {
            InitializeComponent();

            completionHandler = new RunWorkerCompletedEventHandler(CommsCompletionHandler);
            // The comms worker is shared by the session, so this handler must be removed in
            // Dispose. Otherwise it keeps this control alive and keeps reacting after the control
            // leaves the screen.
            SessionData.DeraggerCommsManagerBGW.RunWorkerCompleted += completionHandler;

            if (SessionData.IsConnectedToDeragger() && SessionData.AutoReadEnabled)
            {
                // Restored to the default cursor by CommsCompletionHandler when the read finishes
                // or the worker reports a failure.
                this.Cursor = Cursors.WaitCursor;

                // Stays disabled until the read request completes; CommsCompletionHandler
                // re-enables it, also when a run fails or is cancelled.
                groupBoxWetWellClean.Enabled = false;   // disable until settings arrive from Deragger

                // Read settings from Deragger
                DeraggerCommsRequest task = new ReadWWCleanCycleAPPSettings();
                task.ShowNoConnectionMsgBox = false;
                SessionData.AddCommsRequest(task, false, 1);
            }

            LoadHelpTexts();
            // Setting the box texts fires their TextChanged handlers, which write the parsed
            // values straight back into the session settings.
            LoadInitialValues(false);

            _panel = panel;
            // Remembers the connection state when the control was created so a later refresh can
            // tell whether it has changed.
            IsConnectedOnLoad = SessionData.IsConnectedToDeragger();
        }


        /// <summary>
        /// Load the Help Texts into the tool tips
        /// </summary>
        private void LoadHelpTexts()
        {
            // Missing help texts leave the tooltips empty rather than stopping the control from
            // loading.
            try
            {
                toolTipWWClean.SetToolTip(maskedTBRunOnTime, SessionData.DeraggerSetting.ApplicationsSettings.WetWellCleanCycle.RunOnTimeHelp);
                toolTipWWClean.SetToolTip(maskedTBRunPeriodH, SessionData.DeraggerSetting.ApplicationsSettings.WetWellCleanCycle.PeriodicCleanHoursHelp);
                toolTipWWClean.SetToolTip(checkBoxWWCleanEnable, SessionData.DeraggerSetting.ApplicationsSettings.WetWellCleanCycle.UserEnableHelp);
            }
            catch (Exception)
            { }
        }


        /// <summary>
        /// When bLoadDefaults is true it reads the default values, otherwise the current session
        /// values. It then applies them to the check box and both boxes, with the boxes enabled
        /// only when the cycle is enabled.
        /// </summary>
        private void LoadInitialValues(bool bLoadDefaults)
        {
            try
            {
                int runOnTime = 0;
                int periodH = 0;
                bool enable = false;

                if (bLoadDefaults)
                {
                    // Load the defaults
                    runOnTime = SessionData.DeraggerSetting.ApplicationsSettings.WetWellCleanCycle.RunOnTimeDefault;
                    periodH = SessionData.DeraggerSetting.ApplicationsSettings.WetWellCleanCycle.PeriodicCleanHoursDefault;
                    enable = SessionData.DeraggerSetting.ApplicationsSettings.WetWellCleanCycle.UserEnableDefault;
                }
                else
                {
                    // Load the current values
                    runOnTime = SessionData.DeraggerSetting.ApplicationsSettings.WetWellCleanCycle.RunOnTime;
                    periodH = SessionData.DeraggerSetting.ApplicationsSettings.WetWellCleanCycle.PeriodicCleanHours;
                    enable = SessionData.DeraggerSetting.ApplicationsSettings.WetWellCleanCycle.UserEnable;
                }

                if (enable == true)
                {
                    maskedTBRunOnTime.Enabled = true;
                    maskedTBRunPeriodH.Enabled = true;
                    checkBoxWWCleanEnable.Checked = true;
                }
                else
                {
                    maskedTBRunOnTime.Enabled = false;
                    maskedTBRunPeriodH.Enabled = false;
                    checkBoxWWCleanEnable.Checked = false;
                }

                // These assignments go through the TextChanged handlers, so loading defaults also
                // commits them to the session settings. Checked fires CheckedChanged only when its
                // value actually changes.
                maskedTBRunOnTime.Text = runOnTime.ToString();
                maskedTBRunPeriodH.Text = periodH.ToString();
            }
            catch (Exception)
            { }
        }



        private void maskedTBRunOnTime_TextChanged(object sender, EventArgs e)
        {
            // CheckRange returns -1 on any failed check, so the guard below leaves RunOnTime at
            // its last valid value. For example, in a range of 1..60, typing "75" leaves the
            // stored value unchanged.
            int runOnTime = (int)CheckRange(maskedTBRunOnTime,
                SessionData.DeraggerSetting.ApplicationsSettings.WetWellCleanCycle.RunOnTimeRangeLo, 
                SessionData.DeraggerSetting.ApplicationsSettings.WetWellCleanCycle.RunOnTimeRangeHi, 
                typeof(Int32));
            if (runOnTime != -1)
                SessionData.DeraggerSetting.ApplicationsSettings.WetWellCleanCycle.RunOnTime = runOnTime;
        }


        private void maskedTBRunPeriodH_TextChanged(object sender, EventArgs e)
        {
            // The range limits are read from the session settings on each change, and the result
            // of CheckRange is assigned without a guard.
            SessionData.DeraggerSetting.ApplicationsSettings.WetWellCleanCycle.PeriodicCleanHours = (int)CheckRange(maskedTBRunPeriodH, 
                    SessionData.DeraggerSetting.ApplicationsSettings.WetWellCleanCycle.PeriodicCleanHoursRangeLo, 
                    SessionData.DeraggerSetting.ApplicationsSettings.WetWellCleanCycle.PeriodicCleanHoursRangeHi, 
                    typeof(Int32));
       }


        private void checkBoxWWCleanEnable_CheckedChanged(object sender, EventArgs e)
        {
            // The flag is committed before the boxes are enabled or disabled, so session state
            // follows every click.
            SessionData.DeraggerSetting.ApplicationsSettings.WetWellCleanCycle.UserEnable = checkBoxWWCleanEnable.Checked;

            // The value boxes are editable only while the cycle is enabled, which matches the
            // state set by LoadInitialValues.
            if (checkBoxWWCleanEnable.Checked)
            {
                maskedTBRunOnTime.Enabled = true;
                maskedTBRunPeriodH.Enabled = true;
            }
            else
            {
                maskedTBRunOnTime.Enabled = false;
                maskedTBRunPeriodH.Enabled = false;
            }
        }


        /// <summary>
        /// Parses the box text and checks it against loRange..hiRange inclusive. On a parse failure
        /// or out-of-range value it returns -1 (or -1m for decimal) and shows the range error, and
        /// the caller stores that result as is. For example, with range 1..60, "75" keeps its text
        /// and shows "Value must be in range 1..60".
        /// </summary>
        private object CheckRange(MaskedTextBox mtb, int loRange, int hiRange, Type type)
        {
            // The failure value is boxed with the requested type so the caller's cast matches it:
            // -1 for Int32 and -1m for decimal.
            object ret = -1;

            if (type == typeof(decimal))
            {
                ret = -1m;
            }
            else
            {
                ret = -1;
            }

            try
            {
                object value = 0;
                if (type == typeof(decimal))
                {
                    value = Decimal.Parse(mtb.Text);
                    if ((decimal)value < loRange || (decimal)value > hiRange)
                        throw (new Exception("Value out of range"));
                    ret = (decimal)value;
                }
                else
                {
                    // Int32.Parse throws FormatException on empty or non-numeric text and
                    // OverflowException on numbers beyond the Int32 range. For example,
                    // "99999999999" overflows, so its text is kept and only the range error is
                    // shown.
                    value = Int32.Parse(mtb.Text);
                    if ((Int32)value < loRange || (Int32)value > hiRange)
                        throw (new Exception("Value out of range"));
                    ret = (int)value;
                }

                // A valid value clears any error left on this box by an earlier failed check.
                errorProviderWWClean.SetError(mtb, "");
            }
            catch (Exception ex)
            {
                // Only unparsable text is cleared; out-of-range numbers stay visible so the user
                // can correct them. Clearing fires TextChanged once more, and the empty text fails
                // parsing again. Assigning empty text to an already empty box fires no further
                // change, so this does not loop.
                if (ex is FormatException)
                    mtb.Text = string.Empty;

                // The same message is used for unparsable, overflowing and out-of-range input. For
                // example, in a range of 1..60, "abc" clears the box, shows "Value must be in
                // range 1..60" and returns -1.
                string message = "Value must be in range " + loRange.ToString() + ".." + hiRange.ToString();
                errorProviderWWClean.SetError(mtb, message);
            }
            
            return ret;
        }

        private void WetWellCleanCycle_ParentChanged(object sender, EventArgs e)
        {
            // Removal from the parent is treated as end of life, so the shared-worker subscription
            // is released even when the container does not dispose its children.
            if (Parent == null)
            {
                // Dispose() runs Dispose(true), so both the components container and the worker
                // subscription are released.
                Dispose();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The components container owns the tooltip and the error provider, so those two are
            // disposed here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // Runs for both disposing and finalizer paths, and is nulled so a second Dispose does
            // not unsubscribe twice.
            if (completionHandler != null)
            {
                SessionData.DeraggerCommsManagerBGW.RunWorkerCompleted -= completionHandler;
                completionHandler = null;
            }

            base.Dispose(disposing);
        }


        /// <summary>
        /// It is raised on the shared worker for each completed request. Whichever branch runs, any
        /// exception it throws is swallowed, so one failed reload cannot escape the worker's
        /// completion event.
        /// </summary>
        void CommsCompletionHandler(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // Every request on the shared worker completes through here, so the result is
                // dispatched by request type and anything else is ignored.
                if (e.Cancelled == false && e.Error == null && e.Result is DeraggerCommsRequest)
                {
                    DeraggerCommsRequest task = (DeraggerCommsRequest)e.Result;

                    if (task is ReadWWCleanCycleAPPSettings)
                    {
                        // The session settings are refreshed from the device before
                        // LoadInitialValues reads them. Reversing the order would show the old
                        // values.
                        SessionData.DeraggerSetting.ApplicationsSettings.WetWellCleanCycle.LoadSessionDataFromDeragger();
                        LoadInitialValues(false);
                        
                        this.Cursor = Cursors.Default;
                        groupBoxWetWellClean.Enabled = true;
                    }
                    else if (task is WetWellAppWriteRequest)
                    {
                        // Only the cursor is restored after a write. The boxes already hold the
                        // values that were written, so nothing is reloaded.
                        this.Cursor = Cursors.Default;
                    }
                    else if (task is RefreshScreenRequest)
                    {
                        // If the connection state changed since load, the whole Applications view
                        // is rebuilt rather than just reloading values. Clearing the panel removes
                        // this control, which disposes it through ParentChanged.
                        if (IsConnectedOnLoad != SessionData.IsConnectedToDeragger())
                        {
                            // Clearing the panel before building the replacement means the old
                            // control has unsubscribed before the new one subscribes.
                            _panel.Controls.Clear();
                            Applications wwc = new Applications(_panel);
                            // CurrentControl is pointed at the new view before it is added to the
                            // panel.
                            SessionData.CurrentControl = wwc;
                            _panel.Controls.Add(wwc);
                        }
                        else
                        {
                            LoadInitialValues(false);
                        }
                    }
                    else if (task is LoadDefaultsRequest)
                    {
                        // Defaults reach the session settings through the TextChanged handlers.
                        // UserEnable is written only when the default differs from the current
                        // check state, because only then does CheckedChanged fire.
                        LoadInitialValues(true);
                    }
                }
                else
                {
                    // This runs for any cancelled or failed request, or any result that is not a
                    // DeraggerCommsRequest, on the shared worker. It unlocks the group box even if
                    // the failure came from another screen's request.
                    this.Cursor = Cursors.Default;
                    groupBoxWetWellClean.Enabled = true;
                }
            }
            catch (Exception)
            { }
        
        }


        /// <summary>
        /// Builds the group box with a two-column table that holds the enable check box, the run-on
        /// time box and the period box. The tooltip and error provider are created on the
        /// components container. Each TextChanged handler is attached only after that box's Text is
        /// set to "0", so this initial text never reaches the session settings. ParentChanged is
        /// wired last so that removal from the parent triggers self-disposal.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.groupBoxWetWellClean = new GroupBox();
            this.tableLayoutFrequencyPanel = new TableLayoutPanel();
            this.maskedTBRunPeriodH = new MaskedTextBox();
            this.maskedTBRunOnTime = new MaskedTextBox();
            this.labelPeriodCleanTime = new Label();
            this.labelFrequencyEnable = new Label();
            this.checkBoxWWCleanEnable = new CheckBox();
            this.labelRunOnTime = new Label();
            this.toolTipWWClean = new ToolTip(this.components);
            this.errorProviderWWClean = new ErrorProvider(this.components);
            this.groupBoxWetWellClean.SuspendLayout();
            this.tableLayoutFrequencyPanel.SuspendLayout();
            ((ISupportInitialize)(this.errorProviderWWClean)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxWetWellClean
            // 
            this.groupBoxWetWellClean.BackColor = SystemColors.Control;
            this.groupBoxWetWellClean.Controls.Add(this.tableLayoutFrequencyPanel);
            this.groupBoxWetWellClean.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxWetWellClean.Location = new Point(243, 30);
            this.groupBoxWetWellClean.Name = "groupBoxWetWellClean";
            this.groupBoxWetWellClean.Size = new Size(299, 141);
            this.groupBoxWetWellClean.TabIndex = 0;
            this.groupBoxWetWellClean.TabStop = false;
            this.groupBoxWetWellClean.Text = "Wet Well Clean Cycle";
            // 
            // tableLayoutFrequencyPanel
            // 
            this.tableLayoutFrequencyPanel.BackColor = SystemColors.Control;
            this.tableLayoutFrequencyPanel.ColumnCount = 2;
            this.tableLayoutFrequencyPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 51.57895F));
            this.tableLayoutFrequencyPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 48.42105F));
            this.tableLayoutFrequencyPanel.Controls.Add(this.maskedTBRunPeriodH, 1, 2);
            this.tableLayoutFrequencyPanel.Controls.Add(this.maskedTBRunOnTime, 1, 1);
            this.tableLayoutFrequencyPanel.Controls.Add(this.labelPeriodCleanTime, 0, 2);
            this.tableLayoutFrequencyPanel.Controls.Add(this.labelFrequencyEnable, 0, 0);
            this.tableLayoutFrequencyPanel.Controls.Add(this.checkBoxWWCleanEnable, 1, 0);
            this.tableLayoutFrequencyPanel.Controls.Add(this.labelRunOnTime, 0, 1);
            this.tableLayoutFrequencyPanel.Location = new Point(6, 27);
            this.tableLayoutFrequencyPanel.Name = "tableLayoutFrequencyPanel";
            this.tableLayoutFrequencyPanel.RowCount = 4;
            this.tableLayoutFrequencyPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutFrequencyPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutFrequencyPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutFrequencyPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutFrequencyPanel.Size = new Size(285, 107);
            this.tableLayoutFrequencyPanel.TabIndex = 0;
            // 
            // maskedTBRunPeriodH
            // 
            this.maskedTBRunPeriodH.Anchor = AnchorStyles.Left;
            this.maskedTBRunPeriodH.Font = new Font("Microsoft Sans Serif", 9.75F);
            this.maskedTBRunPeriodH.Location = new Point(150, 64);
            this.maskedTBRunPeriodH.Name = "maskedTBRunPeriodH";
            this.maskedTBRunPeriodH.Size = new Size(98, 22);
            this.maskedTBRunPeriodH.TabIndex = 4;
            this.maskedTBRunPeriodH.Text = "0";
            this.maskedTBRunPeriodH.TextChanged += new EventHandler(this.maskedTBRunPeriodH_TextChanged);
            // 
            // maskedTBRunOnTime
            // 
            this.maskedTBRunOnTime.Anchor = AnchorStyles.Left;
            this.maskedTBRunOnTime.Font = new Font("Microsoft Sans Serif", 9.75F);
            this.maskedTBRunOnTime.Location = new Point(150, 34);
            this.maskedTBRunOnTime.Name = "maskedTBRunOnTime";
            this.maskedTBRunOnTime.Size = new Size(98, 22);
            this.maskedTBRunOnTime.TabIndex = 3;
            this.maskedTBRunOnTime.Text = "0";
            this.maskedTBRunOnTime.TextChanged += new EventHandler(this.maskedTBRunOnTime_TextChanged);
            // 
            // labelPeriodCleanTime
            // 
            this.labelPeriodCleanTime.Anchor = AnchorStyles.Left;
            this.labelPeriodCleanTime.AutoSize = true;
            this.labelPeriodCleanTime.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelPeriodCleanTime.Location = new Point(3, 67);
            this.labelPeriodCleanTime.Name = "labelPeriodCleanTime";
            this.labelPeriodCleanTime.Size = new Size(140, 16);
            this.labelPeriodCleanTime.TabIndex = 1;
            this.labelPeriodCleanTime.Text = "Periodic Run Time (H)";
            // 
            // labelFrequencyEnable
            // 
            this.labelFrequencyEnable.Anchor = AnchorStyles.Left;
            this.labelFrequencyEnable.AutoSize = true;
            this.labelFrequencyEnable.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelFrequencyEnable.Location = new Point(3, 7);
            this.labelFrequencyEnable.Name = "labelFrequencyEnable";
            this.labelFrequencyEnable.Size = new Size(59, 16);
            this.labelFrequencyEnable.TabIndex = 0;
            this.labelFrequencyEnable.Text = "Enabled";
            // 
            // checkBoxWWCleanEnable
            // 
            this.checkBoxWWCleanEnable.Anchor = AnchorStyles.Left;
            this.checkBoxWWCleanEnable.AutoSize = true;
            this.checkBoxWWCleanEnable.Location = new Point(150, 8);
            this.checkBoxWWCleanEnable.Name = "checkBoxWWCleanEnable";
            this.checkBoxWWCleanEnable.Size = new Size(15, 14);
            this.checkBoxWWCleanEnable.TabIndex = 1;
            this.checkBoxWWCleanEnable.UseVisualStyleBackColor = true;
            this.checkBoxWWCleanEnable.CheckedChanged += new EventHandler(this.checkBoxWWCleanEnable_CheckedChanged);
            // 
            // labelRunOnTime
            // 
            this.labelRunOnTime.Anchor = AnchorStyles.Left;
            this.labelRunOnTime.AutoSize = true;
            this.labelRunOnTime.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelRunOnTime.Location = new Point(3, 37);
            this.labelRunOnTime.Name = "labelRunOnTime";
            this.labelRunOnTime.Size = new Size(104, 16);
            this.labelRunOnTime.TabIndex = 0;
            this.labelRunOnTime.Text = "Run On Time (s)";
            // 
            // toolTipWWClean
            // 
            this.toolTipWWClean.AutoPopDelay = 8000;
            this.toolTipWWClean.InitialDelay = 250;
            this.toolTipWWClean.IsBalloon = true;
            this.toolTipWWClean.ReshowDelay = 100;
            // 
            // errorProviderWWClean
            // 
            this.errorProviderWWClean.ContainerControl = this;
            // 
            // WetWellCleanCycle
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.groupBoxWetWellClean);
            this.Name = "WetWellCleanCycle";
            this.Size = new Size(784, 342);
            this.ParentChanged += new EventHandler(this.WetWellCleanCycle_ParentChanged);
            this.groupBoxWetWellClean.ResumeLayout(false);
            this.tableLayoutFrequencyPanel.ResumeLayout(false);
            this.tableLayoutFrequencyPanel.PerformLayout();
            ((ISupportInitialize)(this.errorProviderWWClean)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
