/*
 * A settings page for the volume control feature that shows the run time and enable flag and keeps
 * them in step with the shared SessionData settings. At construction it subscribes to the shared
 * comms BackgroundWorker and, when connected with auto-read on, queues a read of the settings from
 * the unit. Edits flow from the controls into the settings through the change events. Loads flow
 * the other way, and because setting control values raises those same events, each load also
 * writes back. Completed read, write, refresh and defaults requests reload or rebuild the page,
 * and removing it from its parent disposes it, which detaches the handler.
 */
namespace DeraggerSoftware
{
    using System;
    using System.Windows.Forms;
    using PrinoZa.DisplayUtils;
    using DeraggerSoftware.Classes;
    using System.ComponentModel;

    /// <summary>
    /// Settings page for the volume control feature. It listens for every completed request on the
    /// shared comms worker, so it must be disposed to stop receiving them.
    /// </summary>
    public class VolumeControl : UserControl
    {
        /// <summary>
        /// Host panel passed in at construction; it is used only to swap in a fresh Applications
        /// control when a refresh finds that the connection state has changed.
        /// </summary>
        private Panel _panel;
        /// <summary>
        /// The exact delegate that was attached is kept so that Dispose can remove it. It is set to
        /// null after that, so the detach happens at most once.
        /// </summary>
        private RunWorkerCompletedEventHandler completionHandler;
        private IContainer components;
        private Label labelRunTime;
        private GroupBox groupBoxVolumeControl;
        private TableLayoutPanel tableLayoutFrequencyPanel;
        private Label labelFrequencyEnable;
        private CheckBox checkBoxVolumeControlEnable;
        private MaskedTextBox maskedTBRunTime;
        private ToolTip toolTipVolumeControl;
        private ErrorProvider errorProviderVolumeControl;
        private Button btnRun;
        /// <summary>
        /// Connection state recorded at the end of construction and compared against the current
        /// state on each RefreshScreenRequest.
        /// </summary>
        private bool IsConnectedOnLoad { get; set; }

        /// <summary>
        /// InitializeComponent must run first because every control field is created there. The
        /// handler is attached before the read is queued, so that read's completion reaches this
        /// page.
        /// </summary>
        public VolumeControl(Panel panel)
        {
            this.InitializeComponent();

            DisplayUtils.PositionContainer(this.groupBoxVolumeControl, this, "", "15");

            this.completionHandler = new RunWorkerCompletedEventHandler(this.CommsCompletionHandler);
            // The handler is removed in Dispose. Without that, the shared worker keeps this page
            // alive and keeps calling it after it leaves the screen.
            SessionData.DeraggerCommsManagerBGW.RunWorkerCompleted += this.completionHandler;

            if (SessionData.IsConnectedToDeragger() && SessionData.AutoReadEnabled)
            {
                this.Cursor = Cursors.WaitCursor;
                // The group stays disabled until the read completes with a
                // ReadVolumeControlSettings result or a failed run, either of which re-enables it.
                this.groupBoxVolumeControl.Enabled = false;
                SessionData.AddCommsRequest(new ReadVolumeControlSettings() { ShowNoConnectionMsgBox = false }, false, 1);
            }

            this.LoadHelpTexts();
            // Setting the text box raises TextChanged, so loading values also writes the
            // range-checked run time back into the settings.
            this.LoadInitialValues(false);
            this._panel = panel;
            this.IsConnectedOnLoad = SessionData.IsConnectedToDeragger();
        }

        private void LoadHelpTexts()
        {
            try
            {
                // If the help settings are unavailable, the tooltips are simply left unset.
                this.toolTipVolumeControl.SetToolTip(this.maskedTBRunTime, SessionData.DeraggerSetting.ApplicationsSettings.VolumeControl.RunTimeHelp);
                this.toolTipVolumeControl.SetToolTip(this.checkBoxVolumeControlEnable, SessionData.DeraggerSetting.ApplicationsSettings.VolumeControl.UserEnableHelp);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// bLoadDefaults selects the configured defaults instead of the current values. Example: a
        /// default run time of 30 with enable true checks the box, enables the run time box and
        /// sets Text to "30", and TextChanged then stores 30 if it is within range. Setting a value
        /// equal to the current one raises no change event, so nothing is written back in that
        /// case.
        /// </summary>
        private void LoadInitialValues(bool bLoadDefaults)
        {
            try
            {
                int rt = 0;
                bool isEnabled = false;

                if (bLoadDefaults == true)
                {
                    rt = SessionData.DeraggerSetting.ApplicationsSettings.VolumeControl.RunTimeDefault;
                    isEnabled = SessionData.DeraggerSetting.ApplicationsSettings.VolumeControl.UserEnableDefault;
                }
                else
                {
                    rt = SessionData.DeraggerSetting.ApplicationsSettings.VolumeControl.RunTime;
                    isEnabled = SessionData.DeraggerSetting.ApplicationsSettings.VolumeControl.UserEnable;
                }

                // The box is editable only while enabled, the same rule that the CheckedChanged
                // handler applies.
                if (isEnabled == false)
                {
                    this.maskedTBRunTime.Enabled = false;
                    this.checkBoxVolumeControlEnable.Checked = false;
                }
                else
                {
                    this.maskedTBRunTime.Enabled = true;
                    this.checkBoxVolumeControlEnable.Checked = true;
                }

                this.maskedTBRunTime.Text = rt.ToString();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// This runs on every keystroke, so partial input is checked too. Example with range
        /// 10..60: typing "45" first gives "4", which returns -1, shows the error and leaves the
        /// run time unchanged. Then "45" stores 45 and clears the error.
        /// </summary>
        private void maskedTBRunTime_TextChanged(object sender, EventArgs e)
        {
            // The cast needs typeof(int) here; passing decimal would fail to unbox. Invalid or
            // out-of-range text keeps the stored run time.
            int runTime = (int)this.CheckRange(this.maskedTBRunTime,
                                                                              SessionData.DeraggerSetting.ApplicationsSettings.VolumeControl.RunTimeRangeLo,
                                                                              SessionData.DeraggerSetting.ApplicationsSettings.VolumeControl.RunTimeRangeHi, typeof(int));
            if (runTime != -1)
                SessionData.DeraggerSetting.ApplicationsSettings.VolumeControl.RunTime = runTime;
        }


        /// <summary>
        /// This also runs when LoadInitialValues changes Checked, so loaded values are written to
        /// UserEnable as well.
        /// </summary>
        private void checkBoxVolumeControlEnable_CheckedChanged(object sender, EventArgs e)
        {
            SessionData.DeraggerSetting.ApplicationsSettings.VolumeControl.UserEnable = this.checkBoxVolumeControlEnable.Checked;

            if (this.checkBoxVolumeControlEnable.Checked == true)
            {
                this.maskedTBRunTime.Enabled = true;
            }
            else
            {
                this.maskedTBRunTime.Enabled = false;
            }
        }

        /// <summary>
        /// Parses the box as int or decimal and checks it against inclusive bounds. It returns a
        /// boxed value of that type, or -1 of that type on any failure. For example, with 1..60,
        /// "60" gives 60, while "0" gives -1 and the error "Value must be in range 1..60".
        /// </summary>
        private object CheckRange(MaskedTextBox mtb, int loRange, int hiRange, Type type)
        {
            object nValue = -1;
            if (type == typeof(decimal))
            {
                nValue = decimal.MinusOne;
            }
            else
            {
                nValue = -1;
            }
            try
            {
                object i = 0;
                if (type == typeof(decimal))
                {
                    i = decimal.Parse(mtb.Text);
                    // Both bounds are inclusive and are widened to decimal. Example: "12.5" in
                    // 1..60 returns 12.5m.
                    if (((decimal)i < (decimal)loRange) || ((decimal)i > (decimal)hiRange))
                    {
                        throw new Exception("Value out of range");
                    }
                    nValue = (decimal)i;
                }
                else
                {
                    // int.Parse with default styles accepts surrounding whitespace and a leading
                    // sign, so " 30 " parses as 30.
                    i = int.Parse(mtb.Text);
                    if (((int)i < loRange) || ((int)i > hiRange))
                    {
                        throw new Exception("Value out of range");
                    }
                    nValue = (int)i;
                }
                // An empty message removes the error indicator from the box.
                this.errorProviderVolumeControl.SetError(mtb, "");
            }
            catch (Exception ex)
            {
                // Only unparsable text, such as an empty box, is cleared. An overflowing number
                // throws OverflowException, so its text stays and only the error is shown.
                if (ex is System.FormatException)
                {
                    // Setting Text re-enters this method through TextChanged. The nested call
                    // fails on the empty text, but the text is already empty, so no further event
                    // fires.
                    mtb.Text = string.Empty;
                }

                string str = "Value must be in range " + loRange.ToString() + ".." + hiRange.ToString();
                this.errorProviderVolumeControl.SetError(mtb, str);
            }

            // The caller must unbox the result as the type it passed in.
            return (nValue);
        }

        /// <summary>
        /// ParentChanged also fires when the page is first added to a parent, but Parent is
        /// non-null then, so nothing is disposed.
        /// </summary>
        private void VolumeControl_ParentChanged(object sender, EventArgs e)
        {
            // Removing the page from its parent, including the Controls.Clear on a refresh,
            // disposes it so the comms handler is detached.
            if (this.Parent == null)
                this.Dispose();
        }

        /// <summary>
        /// This can be reached more than once, for example after ParentChanged and again through a
        /// container. The completionHandler null check keeps the unsubscribe to a single time.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            if (this.completionHandler != null)
            {
                SessionData.DeraggerCommsManagerBGW.RunWorkerCompleted -= this.completionHandler;
                this.completionHandler = null;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This runs for every request completed on the shared worker, including requests that this
        /// page never queued. Request types not matched below are ignored. In the failure branch,
        /// the cursor and group box are restored whichever request failed.
        /// </summary>
        private void CommsCompletionHandler(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // Result is read only when Error is null, because reading it after a failed run
                // throws.
                if (!e.Cancelled && e.Error == null && e.Result is DeraggerCommsRequest)
                {
                    DeraggerCommsRequest rq = (DeraggerCommsRequest)e.Result;

                    if (rq is ReadVolumeControlSettings)
                    {
                        // The unit's data must be copied into the settings before
                        // LoadInitialValues reads them; in the reverse order the controls would
                        // show the old values.
                        SessionData.DeraggerSetting.ApplicationsSettings.VolumeControl.LoadSessionDataFromDeragger();
                        LoadInitialValues(false);
                        this.Cursor = Cursors.Default;
                        this.groupBoxVolumeControl.Enabled = true;
                    }
                    else if (rq is VolumeControlAppWriteRequest)
                    {
                        // Only the cursor is restored; the group box enabled state is left as it
                        // is.
                        this.Cursor = Cursors.Default;
                    }
                    else if (rq is RefreshScreenRequest)
                    {
                        // If the connection state changed since this page was built, the whole
                        // page is rebuilt as a fresh Applications control instead of being
                        // refreshed.
                        if (this.IsConnectedOnLoad != SessionData.IsConnectedToDeragger())
                        {
                            // Clearing removes this page, and its ParentChanged disposes it. The
                            // statements after this use only _panel and the new control.
                            this._panel.Controls.Clear();
                            Applications uc = new Applications(this._panel);
                            SessionData.CurrentControl = uc;
                            this._panel.Controls.Add(uc);
                        }
                        else
                        {
                            this.LoadInitialValues(false);
                        }
                    }
                    else if (rq is LoadDefaultsRequest)
                    {
                        // Shows the configured defaults. Through TextChanged and CheckedChanged
                        // they also become the current settings.
                        this.LoadInitialValues(true);
                    }
                }
                else
                {
                    this.Cursor = Cursors.Default;
                    this.groupBoxVolumeControl.Enabled = true;
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// An exception while queuing is swallowed, and the cursor is not changed for this request.
        /// </summary>
        private void btnRun_Click(object sender, EventArgs e)
        {
            try
            {
                SessionData.AddCommsRequest(new ToggleVirtualInput(399, 2309), false, 1);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// The tooltip and error provider are created with components, so disposing components in
        /// Dispose disposes them too. maskedTBRunTime.Text is set to "0" before TextChanged is
        /// attached, so that initial value does not run CheckRange or write a setting.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.labelRunTime = new Label();
            this.groupBoxVolumeControl = new GroupBox();
            this.tableLayoutFrequencyPanel = new TableLayoutPanel();
            this.btnRun = new Button();
            this.maskedTBRunTime = new MaskedTextBox();
            this.labelFrequencyEnable = new Label();
            this.checkBoxVolumeControlEnable = new CheckBox();
            this.toolTipVolumeControl = new ToolTip(this.components);
            this.errorProviderVolumeControl = new ErrorProvider(this.components);
            this.groupBoxVolumeControl.SuspendLayout();
            this.tableLayoutFrequencyPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderVolumeControl)).BeginInit();
            this.SuspendLayout();

            this.labelRunTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelRunTime.AutoSize = true;
            this.labelRunTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRunTime.Location = new System.Drawing.Point(3, 37);
            this.labelRunTime.Name = "labelRunTime";
            this.labelRunTime.Size = new System.Drawing.Size(84, 16);
            this.labelRunTime.TabIndex = 1;
            this.labelRunTime.Text = "Run Time (s)";

            this.groupBoxVolumeControl.BackColor = System.Drawing.SystemColors.Control;
            this.groupBoxVolumeControl.Controls.Add(this.tableLayoutFrequencyPanel);
            this.groupBoxVolumeControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxVolumeControl.Location = new System.Drawing.Point(257, 30);
            this.groupBoxVolumeControl.Name = "groupBoxVolumeControl";
            this.groupBoxVolumeControl.Size = new System.Drawing.Size(270, 159);
            this.groupBoxVolumeControl.TabIndex = 3;
            this.groupBoxVolumeControl.TabStop = false;
            this.groupBoxVolumeControl.Text = "Volume Control";
            
            this.tableLayoutFrequencyPanel.BackColor = System.Drawing.SystemColors.Control;
            this.tableLayoutFrequencyPanel.ColumnCount = 2;
            this.tableLayoutFrequencyPanel.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 43.57977F));
            this.tableLayoutFrequencyPanel.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 56.42023F));
            this.tableLayoutFrequencyPanel.Controls.Add(this.btnRun, 1, 2);
            this.tableLayoutFrequencyPanel.Controls.Add(this.maskedTBRunTime, 1, 1);
            this.tableLayoutFrequencyPanel.Controls.Add(this.labelFrequencyEnable, 0, 0);
            this.tableLayoutFrequencyPanel.Controls.Add(this.labelRunTime, 0, 1);
            this.tableLayoutFrequencyPanel.Controls.Add(this.checkBoxVolumeControlEnable, 1, 0);
            this.tableLayoutFrequencyPanel.Location = new System.Drawing.Point(6, 27);
            this.tableLayoutFrequencyPanel.Name = "tableLayoutFrequencyPanel";
            this.tableLayoutFrequencyPanel.RowCount = 4;
            this.tableLayoutFrequencyPanel.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutFrequencyPanel.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutFrequencyPanel.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutFrequencyPanel.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutFrequencyPanel.Size = new System.Drawing.Size(257, 110);
            this.tableLayoutFrequencyPanel.TabIndex = 0;

            this.btnRun.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnRun.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.btnRun.Location = new System.Drawing.Point(115, 63);
            this.btnRun.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnRun.Name = "btnRun";
            this.btnRun.Size = new System.Drawing.Size(80, 25);
            this.btnRun.TabIndex = 4;
            this.btnRun.Text = "Run";
            this.btnRun.UseVisualStyleBackColor = true;
            this.btnRun.Click += new System.EventHandler(this.btnRun_Click);

            this.maskedTBRunTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.maskedTBRunTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maskedTBRunTime.Location = new System.Drawing.Point(115, 34);
            this.maskedTBRunTime.Name = "maskedTBRunTime";
            this.maskedTBRunTime.Size = new System.Drawing.Size(121, 22);
            this.maskedTBRunTime.TabIndex = 25;
            this.maskedTBRunTime.Text = "0";
            this.maskedTBRunTime.TextChanged += new System.EventHandler(this.maskedTBRunTime_TextChanged);
            
            this.labelFrequencyEnable.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelFrequencyEnable.AutoSize = true;
            this.labelFrequencyEnable.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFrequencyEnable.Location = new System.Drawing.Point(3, 7);
            this.labelFrequencyEnable.Name = "labelFrequencyEnable";
            this.labelFrequencyEnable.Size = new System.Drawing.Size(59, 16);
            this.labelFrequencyEnable.TabIndex = 0;
            this.labelFrequencyEnable.Text = "Enabled";
            
            this.checkBoxVolumeControlEnable.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxVolumeControlEnable.AutoSize = true;
            this.checkBoxVolumeControlEnable.Location = new System.Drawing.Point(115, 8);
            this.checkBoxVolumeControlEnable.Name = "checkBoxVolumeControlEnable";
            this.checkBoxVolumeControlEnable.Size = new System.Drawing.Size(15, 14);
            this.checkBoxVolumeControlEnable.TabIndex = 1;
            this.checkBoxVolumeControlEnable.UseVisualStyleBackColor = true;
            this.checkBoxVolumeControlEnable.CheckedChanged += new System.EventHandler(this.checkBoxVolumeControlEnable_CheckedChanged);
            this.toolTipVolumeControl.AutoPopDelay = 8000;
            this.toolTipVolumeControl.InitialDelay = 250;
            this.toolTipVolumeControl.IsBalloon = true;
            this.toolTipVolumeControl.ReshowDelay = 100;
          
            this.errorProviderVolumeControl.ContainerControl = this;
           
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.groupBoxVolumeControl);
            this.Name = "VolumeControl";
            this.Size = new System.Drawing.Size(784, 342);
            this.ParentChanged += new System.EventHandler(VolumeControl_ParentChanged);
            this.groupBoxVolumeControl.ResumeLayout(false);
            this.tableLayoutFrequencyPanel.ResumeLayout(false);
            this.tableLayoutFrequencyPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderVolumeControl)).EndInit();
            this.ResumeLayout(false);
        }


    }
}
