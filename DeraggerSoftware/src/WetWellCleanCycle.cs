/*
 * A WinForms panel for editing the wet well clean cycle settings (an enable flag, a run-on time
 * and a number of periodic hours) kept in SessionData.DeraggerSetting. The constructor subscribes
 * to the completion event of the shared comms BackgroundWorker. When connected with auto-read on,
 * it also queues a high-priority read and shows a wait cursor with the group box disabled until
 * the completion handler sees that read finish. Edits are range-checked by CheckRange and written
 * straight back into the session settings as the text changes. The completion handler also reacts
 * to write, refresh and load-defaults requests, and Dispose, which runs once the control loses its
 * parent, removes the subscription.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using PrinoZa.DisplayUtils;
using DeraggerSoftware.Classes;
using DisplayUtils = PrinoZa.DisplayUtils.DisplayUtils;

namespace DeraggerSoftware;

public class WetWellCleanCycle : UserControl {

    /// <summary>
    /// The panel is the container this control sits in; the refresh handling replaces its contents
    /// with the Applications screen when the connection state has changed since load.
    /// </summary>
    public WetWellCleanCycle(Panel panel) {
        InitializeComponent();

        // Update the location and size.
        DisplayUtils.PositionContainer(groupBoxWetWellClean, this, "", "15");

        // Initialize event to handle comms completion.
        this.completionHandler = new RunWorkerCompletedEventHandler(this.CommsCompletionHandler);
        // Subscribing before AddCommsRequest ensures the read's completion cannot be raised before
        // the handler is attached; Dispose removes this same delegate.
        SessionData.DeraggerCommsManagerBGW.RunWorkerCompleted += completionHandler;

        // If connected to a deragger and Autoread is enabled,
        // queue a read request for the dragger's Wet Well Clean Settings.
        if (SessionData.IsConnectedToDeragger() && SessionData.AutoReadEnabled) {
            // Show hour glass cursor.
            this.Cursor = Cursors.WaitCursor;

            // Disable the Wet Well Clean groupbox.
            groupBoxWetWellClean.Enabled = false;

            // Add the comms request to the global comms queue.
            SessionData.AddCommsRequest(
              new ReadWWCleanCycleAPPSettings { ShowNoConnectionMsgBox = false },
              false,
              (int)EReqCategory.HighPriorityRW);
        }

        // Load help texts into the tooltips.
        LoadHelpTexts();

        // Load the text fields from the current settings.
        LoadInitialValues(false);

        _panel = panel;
        // Captured after construction so a later RefreshScreenRequest can tell whether the
        // connection state flipped while this screen was shown.
        IsConnectedOnLoad = SessionData.IsConnectedToDeragger();
    }

    //======================== INSTANCE PROPERTIES ========================

    private bool IsConnectedOnLoad { get; set; }

    //======================== INSTANCE METHODS ========================

    private readonly Panel _panel;
    /// <summary>
    /// Keeping the delegate lets Dispose unsubscribe the exact instance; nulling it there makes the
    /// removal happen at most once.
    /// </summary>
    private RunWorkerCompletedEventHandler? completionHandler = null;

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

    /// <summary>
    /// Any exception while reading the help strings or setting tooltips is swallowed, leaving the
    /// remaining tooltips unset.
    /// </summary>
    private void LoadHelpTexts() {
        try {
            // Load tool tips from DeraggerSetting file help section.
            this.toolTipWWClean.SetToolTip(maskedTBRunOnTime, SessionData.DeraggerSetting.ApplicationsSettings.WetWellCleanCycle.RunOnTimeHelp);
            this.toolTipWWClean.SetToolTip(maskedTBRunPeriodH, SessionData.DeraggerSetting.ApplicationsSettings.WetWellCleanCycle.PeriodicCleanHoursHelp);
            this.toolTipWWClean.SetToolTip(checkBoxWWCleanEnable, SessionData.DeraggerSetting.ApplicationsSettings.WetWellCleanCycle.UserEnableHelp);
        } catch (Exception) {}
    } //==== End of LoadHelpTexts method ====

    /// <summary>
    /// Chooses defaults or current values from the settings object, then pushes them into the
    /// controls. Assigning Checked and Text raises CheckedChanged and TextChanged when the value
    /// differs, and those handlers write back into the settings. So loading defaults also
    /// overwrites the current settings: a default RunOnTime of 30 becomes Text "30", then RunOnTime
    /// = 30 if it is within range.
    /// </summary>
    private void LoadInitialValues(bool bLoadDefaults) {
        try {
            // Declare location for data to be loaded.
            int iRunOnTime = 0;
            int iPeriodicHours = 0;
            bool bUserEnable = false;

            if (bLoadDefaults) {
                // Default value is requested, pull from DeraggerSetting.
                iRunOnTime = SessionData.DeraggerSetting.ApplicationsSettings.WetWellCleanCycle.RunOnTimeDefault;
                iPeriodicHours = SessionData.DeraggerSetting.ApplicationsSettings.WetWellCleanCycle.PeriodicCleanHoursDefault;
                bUserEnable = SessionData.DeraggerSetting.ApplicationsSettings.WetWellCleanCycle.UserEnableDefault;
            } else {
                // Use current values for load, pull from DeraggerSetting.
                iRunOnTime = SessionData.DeraggerSetting.ApplicationsSettings.WetWellCleanCycle.RunOnTime;
                iPeriodicHours = SessionData.DeraggerSetting.ApplicationsSettings.WetWellCleanCycle.PeriodicCleanHours;
                bUserEnable = SessionData.DeraggerSetting.ApplicationsSettings.WetWellCleanCycle.UserEnable;
            } // End of default or current.

            // The Enabled states are set here as well because CheckedChanged does not fire when
            // Checked already holds this value.
            if (bUserEnable) {
                // Enable fields.
                this.maskedTBRunOnTime.Enabled = true;
                this.maskedTBRunPeriodH.Enabled = true;
                this.checkBoxWWCleanEnable.Checked = true;
            } else {
                // Disable fields.
                this.maskedTBRunOnTime.Enabled = false;
                this.maskedTBRunPeriodH.Enabled = false;
                this.checkBoxWWCleanEnable.Checked = false;
            }

            // Load the controls.
            maskedTBRunOnTime.Text = Convert.ToString(iRunOnTime);
            maskedTBRunPeriodH.Text = Convert.ToString(iPeriodicHours);
        } catch (Exception) {}
    } //==== End of LoadInitialValues method ====

    /// <summary>
    /// CheckRange returns -1 for empty, non-numeric, overflowing or out-of-range text, so such
    /// entries store -1 into RunOnTime until a valid value is typed.
    /// </summary>
    private void maskedTBRunOnTime_TextChanged(object sender, EventArgs e) {
        // Save and check value against the range.
        SessionData.DeraggerSetting.ApplicationsSettings.WetWellCleanCycle.RunOnTime =
          (int)CheckRange(maskedTBRunOnTime,
            SessionData.DeraggerSetting.ApplicationsSettings.WetWellCleanCycle.RunOnTimeRangeLo,
            SessionData.DeraggerSetting.ApplicationsSettings.WetWellCleanCycle.RunOnTimeRangeHi,
            typeof(int));
    } //==== End of maskedTBRunOnTime_TextChanged method ====

    /// <summary>
    /// The same check and write-back as the run-on time, against the periodic hours range.
    /// </summary>
    private void maskedTBRunPeriodH_TextChanged(object sender, EventArgs e) {
        // Save and check value against the range.
        SessionData.DeraggerSetting.ApplicationsSettings.WetWellCleanCycle.PeriodicCleanHours =
          (int)CheckRange(maskedTBRunPeriodH,
            SessionData.DeraggerSetting.ApplicationsSettings.WetWellCleanCycle.PeriodicCleanHoursRangeLo,
            SessionData.DeraggerSetting.ApplicationsSettings.WetWellCleanCycle.PeriodicCleanHoursRangeHi,
            typeof(int));
    } //==== End of maskedTBRunPeriodH_TextChanged method ====

    /// <summary>
    /// Writes the flag to the settings first, then greys out both value boxes when disabled.
    /// </summary>
    private void checkBoxWWCleanEnable_CheckedChanged(object sender, EventArgs e) {
        // Capture data.
        SessionData.DeraggerSetting.ApplicationsSettings.WetWellCleanCycle.UserEnable = checkBoxWWCleanEnable.Checked;

        if (checkBoxWWCleanEnable.Checked) {
            // Enable controls.
            this.maskedTBRunOnTime.Enabled = true;
            this.maskedTBRunPeriodH.Enabled = true;
        } else {
            // Disable controls.
            this.maskedTBRunOnTime.Enabled = false;
            this.maskedTBRunPeriodH.Enabled = false;
        }
    } //==== End of checkBoxWWCleanEnable_CheckedChanged method ====

    /// <summary>
    /// Returns the parsed value boxed as the requested type, or -1 on any failure, and sets or
    /// clears the ErrorProvider message on the box. Example with range 1..60: "75" parses, fails
    /// the upper bound, shows "Value must be in range 1..60" and returns -1 with the text kept.
    /// "abc" throws FormatException, so the text is also cleared, which raises TextChanged again.
    /// </summary>
    private object CheckRange(
      MaskedTextBox mtb,
      int loRange,
      int hiRange,
      Type type) {
        // The fallback must be boxed as the same type the caller unboxes; callers cast with (int),
        // and unboxing a boxed -1m as int would throw InvalidCastException.
        object val = -1;
        if (type == typeof(decimal)) {
            val = -1m;
        } else if (type == typeof(int)) {
            val = -1;
        }

        try {
            object value = 0;
            if (type == typeof(decimal)) {
                value = Decimal.Parse(mtb.Text);
                if ((decimal)value < (decimal)loRange ||
                  (decimal)value > (decimal)hiRange) {
                    throw new Exception("Value out of range");
                }

                val = (decimal)value;
            } else {
                // An OverflowException from a too-large number is not a FormatException, so the
                // text stays and only the range message is shown.
                value = Int32.Parse(mtb.Text);
                if (((int)value) < loRange ||
                  ((int)value) > hiRange) {
                    throw new Exception("Value out of range");
                }

                val = (int)value;
            }

            // No errors, clear any error text.
            this.errorProviderWWClean.SetError(mtb, "");
        } catch (Exception rangeEx) {
            // Clear text if there are errors.
            if (rangeEx is FormatException) {
                mtb.Text = String.Empty;
            }

            string errorMsg = "Value must be in range " +
              loRange + ".." + hiRange;

            this.errorProviderWWClean.SetError(mtb, errorMsg);
        }

        return val;
    } //==== End of CheckRange method ====

    /// <summary>
    /// Removing the control from its parent (as _panel.Controls.Clear() does) does not dispose it,
    /// so this triggers Dispose and with it the event unsubscription.
    /// </summary>
    private void WetWellCleanCycle_ParentChanged(object sender, EventArgs e) {
        if (this.Parent == null) {
            this.Dispose();
        }
    } //==== End of WetWellCleanCycle_ParentChanged method ====

    /// <summary>
    /// The comms handler is removed whether or not disposing is true, since the shared worker would
    /// otherwise keep calling into this control.
    /// </summary>
    protected override void Dispose(bool disposing) {
        if (disposing && (components != null)) {
            components.Dispose();
        }

        if (this.completionHandler != null) {
            // Unregister the event on destruction to prevent this form from listening to dead events.
            SessionData.DeraggerCommsManagerBGW.RunWorkerCompleted -= this.completionHandler;
            this.completionHandler = null;
        }

        base.Dispose(disposing);
    } //==== End of Dispose method ====

    /// <summary>
    /// Every request in the shared comms queue completes through this event, so the result's type
    /// selects the reaction. Any exception in handling is swallowed.
    /// </summary>
    private void CommsCompletionHandler(object sender, RunWorkerCompletedEventArgs e) {
        try {
            // The short-circuit order matters: RunWorkerCompletedEventArgs.Result throws when the
            // run was cancelled or failed, so it is only read after both checks pass.
            if (e.Cancelled == true || e.Error != null || !(e.Result is DeraggerCommsRequest)) {
                // A cancelled or failed run also restores the cursor and the group box.
                this.Cursor = Cursors.Default;
                groupBoxWetWellClean.Enabled = true;
            } else {
                DeraggerCommsRequest dcr = (DeraggerCommsRequest)(e.Result);
                // A successful read of these settings re-enables the group box that the
                // constructor disabled, and restores the cursor.
                if (dcr is ReadWWCleanCycleAPPSettings) {
                    // Place the values from the dragger into the current settings.
                    SessionData.DeraggerSetting.ApplicationsSettings.WetWellCleanCycle.LoadSessionDataFromDeragger();

                    // At this point, values read from dragger are loaded into gui.
                    LoadInitialValues(false);

                    // Set cursor back to default.
                    this.Cursor = Cursors.Default;

                    // Enable the control box.
                    groupBoxWetWellClean.Enabled = true;
                } else if (dcr is WetWellAppWriteRequest) {
                    // Set cursor back to default.
                    this.Cursor = Cursors.Default;
                } else if (dcr is RefreshScreenRequest) {
                    // Check to see if the refresh is required due to
                    // connection state change. If connection state changed,
                    // reinitialize current screen with function calls.
                    if (IsConnectedOnLoad !=
                      SessionData.IsConnectedToDeragger()) {
                        // Clear the current display.
                        _panel.Controls.Clear();

                        // Add the applications screen to the display.
                        Applications applicationsControl = new Applications(_panel);
                        // This control has just been cleared from _panel, so its ParentChanged
                        // handler disposes it and drops its comms subscription; the new
                        // Applications control is registered as current and shown.
                        SessionData.CurrentControl = applicationsControl;
                        _panel.Controls.Add(applicationsControl);
                    } else {
                        // Connection state did not change.
                        // Only update the screen with new state.
                        LoadInitialValues(false);
                    } // End of connection state changed
                } else if (dcr is LoadDefaultsRequest) {
                    // Defaults have been loaded into the working setting file.
                    // Load them into the text fields.
                    LoadInitialValues(true);
                }
            }
        } catch (Exception) {
        } // End of try-catch
    } //==== End of CommsCompletionHandler method ====

    /// <summary>
    /// The designer-built layout puts the labels in column 0 and the inputs in column 1. Each
    /// masked box's TextChanged handler is attached after its initial "0" text is set, so that
    /// assignment does not run CheckRange.
    /// </summary>
    private void InitializeComponent() {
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
        this.groupBoxWetWellClean.BackColor = System.Drawing.SystemColors.Control;
        this.groupBoxWetWellClean.Controls.Add(this.tableLayoutFrequencyPanel);
        this.groupBoxWetWellClean.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.groupBoxWetWellClean.Location = new System.Drawing.Point(243, 30);
        this.groupBoxWetWellClean.Name = "groupBoxWetWellClean";
        this.groupBoxWetWellClean.Size = new System.Drawing.Size(299, 141);
        this.groupBoxWetWellClean.TabIndex = 0;
        this.groupBoxWetWellClean.TabStop = false;
        this.groupBoxWetWellClean.Text = "Wet Well Clean Cycle";
        //
        // tableLayoutFrequencyPanel
        //
        this.tableLayoutFrequencyPanel.BackColor = System.Drawing.SystemColors.Control;
        this.tableLayoutFrequencyPanel.ColumnCount = 2;
        this.tableLayoutFrequencyPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 51.57895F));
        this.tableLayoutFrequencyPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 48.42105F));
        this.tableLayoutFrequencyPanel.Controls.Add(this.maskedTBRunPeriodH, 1, 2);
        this.tableLayoutFrequencyPanel.Controls.Add(this.maskedTBRunOnTime, 1, 1);
        this.tableLayoutFrequencyPanel.Controls.Add(this.labelPeriodCleanTime, 0, 2);
        this.tableLayoutFrequencyPanel.Controls.Add(this.labelFrequencyEnable, 0, 0);
        this.tableLayoutFrequencyPanel.Controls.Add(this.checkBoxWWCleanEnable, 1, 0);
        this.tableLayoutFrequencyPanel.Controls.Add(this.labelRunOnTime, 0, 1);
        this.tableLayoutFrequencyPanel.Location = new System.Drawing.Point(6, 27);
        this.tableLayoutFrequencyPanel.Name = "tableLayoutFrequencyPanel";
        this.tableLayoutFrequencyPanel.RowCount = 4;
        this.tableLayoutFrequencyPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
        this.tableLayoutFrequencyPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
        this.tableLayoutFrequencyPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
        this.tableLayoutFrequencyPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
        this.tableLayoutFrequencyPanel.Size = new System.Drawing.Size(285, 107);
        this.tableLayoutFrequencyPanel.TabIndex = 0;
        //
        // maskedTBRunPeriodH
        //
        this.maskedTBRunPeriodH.Anchor = AnchorStyles.Left;
        this.maskedTBRunPeriodH.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
        this.maskedTBRunPeriodH.Location = new System.Drawing.Point(150, 64);
        this.maskedTBRunPeriodH.Name = "maskedTBRunPeriodH";
        this.maskedTBRunPeriodH.Size = new System.Drawing.Size(98, 22);
        this.maskedTBRunPeriodH.TabIndex = 4;
        this.maskedTBRunPeriodH.Text = "0";
        this.maskedTBRunPeriodH.TextChanged += new EventHandler(this.maskedTBRunPeriodH_TextChanged);
        //
        // maskedTBRunOnTime
        //
        this.maskedTBRunOnTime.Anchor = AnchorStyles.Left;
        this.maskedTBRunOnTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
        this.maskedTBRunOnTime.Location = new System.Drawing.Point(150, 34);
        this.maskedTBRunOnTime.Name = "maskedTBRunOnTime";
        this.maskedTBRunOnTime.Size = new System.Drawing.Size(98, 22);
        this.maskedTBRunOnTime.TabIndex = 3;
        this.maskedTBRunOnTime.Text = "0";
        this.maskedTBRunOnTime.TextChanged += new EventHandler(this.maskedTBRunOnTime_TextChanged);
        //
        // labelPeriodCleanTime
        //
        this.labelPeriodCleanTime.Anchor = AnchorStyles.Left;
        this.labelPeriodCleanTime.AutoSize = true;
        this.labelPeriodCleanTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.labelPeriodCleanTime.Location = new System.Drawing.Point(3, 67);
        this.labelPeriodCleanTime.Name = "labelPeriodCleanTime";
        this.labelPeriodCleanTime.Size = new System.Drawing.Size(139, 16);
        this.labelPeriodCleanTime.TabIndex = 1;
        this.labelPeriodCleanTime.Text = "Periodic Run Time (H)";
        //
        // labelFrequencyEnable
        //
        this.labelFrequencyEnable.Anchor = AnchorStyles.Left;
        this.labelFrequencyEnable.AutoSize = true;
        this.labelFrequencyEnable.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.labelFrequencyEnable.Location = new System.Drawing.Point(3, 7);
        this.labelFrequencyEnable.Name = "labelFrequencyEnable";
        this.labelFrequencyEnable.Size = new System.Drawing.Size(58, 16);
        this.labelFrequencyEnable.TabIndex = 0;
        this.labelFrequencyEnable.Text = "Enabled";
        //
        // checkBoxWWCleanEnable
        //
        this.checkBoxWWCleanEnable.Anchor = AnchorStyles.Left;
        this.checkBoxWWCleanEnable.AutoSize = true;
        this.checkBoxWWCleanEnable.Location = new System.Drawing.Point(150, 8);
        this.checkBoxWWCleanEnable.Name = "checkBoxWWCleanEnable";
        this.checkBoxWWCleanEnable.Size = new System.Drawing.Size(15, 14);
        this.checkBoxWWCleanEnable.TabIndex = 1;
        this.checkBoxWWCleanEnable.UseVisualStyleBackColor = true;
        this.checkBoxWWCleanEnable.CheckedChanged += new EventHandler(this.checkBoxWWCleanEnable_CheckedChanged);
        //
        // labelRunOnTime
        //
        this.labelRunOnTime.Anchor = AnchorStyles.Left;
        this.labelRunOnTime.AutoSize = true;
        this.labelRunOnTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.labelRunOnTime.Location = new System.Drawing.Point(3, 37);
        this.labelRunOnTime.Name = "labelRunOnTime";
        this.labelRunOnTime.Size = new System.Drawing.Size(103, 16);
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
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.Transparent;
        this.Controls.Add(this.groupBoxWetWellClean);
        this.Name = "WetWellCleanCycle";
        this.Size = new System.Drawing.Size(784, 342);
        this.ParentChanged += new EventHandler(this.WetWellCleanCycle_ParentChanged);
        this.groupBoxWetWellClean.ResumeLayout(false);
        this.tableLayoutFrequencyPanel.ResumeLayout(false);
        this.tableLayoutFrequencyPanel.PerformLayout();
        ((ISupportInitialize)(this.errorProviderWWClean)).EndInit();
        this.ResumeLayout(false);
    } //==== End of InitializeComponent method ====

} //==+==+==+== End of WetWellCleanCycle class ==+==+==+==
