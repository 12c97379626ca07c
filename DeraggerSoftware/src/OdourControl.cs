/*
 * A WinForms panel that shows the odour-control settings kept in session data and lets the user
 * edit them: an enable flag, a run or clean time, a non-run time split into day, hour and minute
 * boxes, and a mode. The constructor hooks a handler onto the session-wide background worker, may
 * queue a read from the device, and then fills the fields from the session values. Each field's
 * change handler checks its input with CheckRange and writes the result back into the session
 * settings at once, so the session always holds the latest accepted input. The completion handler
 * reloads the fields after a read, a refresh or a defaults request, and swaps in the Applications
 * panel when the connection state has changed since construction. The firmware version sets the
 * non-run-time unit: minutes with a days box from 2.2.2 or when no version is known, and seconds
 * with hours and minutes only below that.
 */
using DeraggerSoftware.Classes;
using PrinoZa.DisplayUtils;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using PrinoZa.Versioning;

namespace DeraggerSoftware
{
	/// <summary>
	/// This is the odour-control settings panel. It reads and writes
	/// SessionData.DeraggerSetting.ApplicationsSettings.OdourControl and adapts its fields to the
	/// connected firmware version.
	/// </summary>
	public class OdourControl : UserControl
	{
		#region Data Members
		/// <summary>
		/// The comms worker is shared by the session, so this handler sees every completed request.
		/// The type tests pick out the ones this panel reacts to, and cancelled or failed requests
		/// only restore the cursor and the group box.
		/// </summary>
		private void CommsCompletionHandler(object sender, RunWorkerCompletedEventArgs e)
		{
			try
			{
				// The else branch runs for a cancelled or failed request, and also for a
				// successful completion whose Result is not a DeraggerCommsRequest.
				if (!e.Cancelled && e.Error == null && e.Result is DeraggerCommsRequest)
				{
					// The runtime type of the request picks the branch, and a request type that
					// matches none of them does nothing here.
					DeraggerCommsRequest request = (DeraggerCommsRequest)e.Result;

					if (request is ReadOdourAPPSettings)
					{
						// The device values are copied into the session settings first, because
						// LoadInitialValues reads them from there.
						SessionData.DeraggerSetting.ApplicationsSettings.OdourControl.LoadSessionDataFromDeragger();
						// Passing false shows the values just copied from the device, not the
						// defaults.
						LoadInitialValues(false);
						Cursor = System.Windows.Forms.Cursors.Default;
						// This re-enables the group box that the constructor disabled while the
						// read was pending.
						groupBoxOdourControl.Enabled = true;
					}
					else if (request is OdourAppWriteRequest)
					{
						// A write only restores the cursor, because the fields already match the
						// session values that the write used.
						Cursor = System.Windows.Forms.Cursors.Default;
					}
					else if (request is RefreshScreenRequest)
					{
						// When the connection state differs from the one at construction, this
						// panel is replaced by the Applications panel. Clearing the host panel
						// removes this control, and ParentChanged then disposes it.
						if (IsConnectedOnLoad != SessionData.IsConnectedToDeragger())
						{
							_panel.Controls.Clear();
							Applications ctrAppWetWellProtection = new Applications(_panel);
							SessionData.CurrentControl = ctrAppWetWellProtection;
							_panel.Controls.Add(ctrAppWetWellProtection);
						}
						else
						{
							// The connection state is unchanged, so the same panel stays and its
							// fields are refilled from the current session values.
							LoadInitialValues(false);
						}
					}
					else if (request is LoadDefaultsRequest)
					{
						// Only the field values change here. The cursor and the group box are left
						// as they are.
						LoadInitialValues(true);
					}
				}
				else
				{
					Cursor = System.Windows.Forms.Cursors.Default;
					groupBoxOdourControl.Enabled = true;
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// This is the host panel passed to the constructor. It is used only to swap this control
		/// for the Applications panel on a refresh.
		/// </summary>
		private Panel _panel = null;
		private RunWorkerCompletedEventHandler completionHandler;
		/// <summary>
		/// This is the connection state recorded at the end of construction. A RefreshScreenRequest
		/// compares it with the live state.
		/// </summary>
		private bool IsConnectedOnLoad { get; set; }
		/// <summary>
		/// This is the firmware version from the session. A null value means no version is known,
		/// and then the panel uses the 2.2.2 layout and minute units.
		/// </summary>
		private VersionNumber VersionDependent { get; set; }

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label labelRunTime;
		private System.Windows.Forms.Label labelNonRunTime;
		private System.Windows.Forms.GroupBox groupBoxOdourControl;
		private System.Windows.Forms.TableLayoutPanel tableLayoutOdourControlPanel;
		private System.Windows.Forms.CheckBox checkBoxOdourControlEnable;
		private System.Windows.Forms.Label labelWetWellProtectionEnable;
		private System.Windows.Forms.MaskedTextBox maskedTBNonRunTimeHH;
		private System.Windows.Forms.MaskedTextBox maskedTBRunTime;
		private System.Windows.Forms.ToolTip toolTipOdourControl;
		private System.Windows.Forms.ErrorProvider errorProviderOdourControl;
		private System.Windows.Forms.MaskedTextBox maskedTBNonRunTimeMM;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanelOdourMode;
		private System.Windows.Forms.ComboBox comboBoxOdourMode;
		private System.Windows.Forms.Label labelOdourMode;
		private System.Windows.Forms.MaskedTextBox maskedTBNonRunTimeDD;
		private System.Windows.Forms.Label labelMM;
		private System.Windows.Forms.Label labelHH;
		private System.Windows.Forms.Label labelDD;

		#endregion

		#region Constructor

		public OdourControl(Panel panel)
		{
            // This must run first, because every later line uses the controls it creates. The
            // designer sets each box's Text before it attaches the handler, so no change handler
            // runs during this call.
            InitializeComponent();
            DisplayUtils.PositionContainer(this.groupBoxOdourControl, this, "", "15");
            // The delegate is kept in a field so that Dispose can detach the same instance from
            // the session-wide worker.
            this.completionHandler =
					new RunWorkerCompletedEventHandler(CommsCompletionHandler);
            // The handler is attached before the read is queued below, so it is already in place
            // when that request completes.
            SessionData.DeraggerCommsManagerBGW.RunWorkerCompleted
					+= this.completionHandler;
            if (SessionData.IsConnectedToDeragger() &&
				SessionData.AutoReadEnabled)
            {
                // The group box stays disabled until the read completes and the handler re-enables
                // it.
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                this.groupBoxOdourControl.Enabled = false;
                // Only ShowNoConnectionMsgBox is set on the request, which turns that message box
                // off for this automatic read.
                SessionData.AddCommsRequest(new ReadOdourAPPSettings()
					{ShowNoConnectionMsgBox = false}, false, 1);
            }
            // VersionDependent must be set before LoadHelpTexts and LoadInitialValues, because
            // both branch on it.
            VersionDependent = SessionData.CurrentVersion();
            if (VersionDependent != null)
            {
				// From 1.8.6 the run time is labelled as clean time. From 2.2.2 the days box and
				// the mode selector are shown, and the idle time unit changes from seconds to
				// minutes.
				if (VersionDependent >= new VersionNumber(1, 8, 6))
				{
					this.labelRunTime.Text = "Clean time (s)";
				}
				if (VersionDependent >= new VersionNumber(2, 2, 2))
				{
					this.tableLayoutPanelOdourMode.Visible = true;
					this.maskedTBNonRunTimeDD.Visible = true;
					this.labelDD.Visible = true;
				}
				else
				{
					this.tableLayoutPanelOdourMode.Visible = false;
					this.maskedTBNonRunTimeDD.Visible = false;
					this.labelDD.Visible = false;
				}
            }
			else
			{
				// With no known version, the panel is laid out as for the newest firmware.
				this.labelRunTime.Text = "Clean time (s)";
				this.tableLayoutPanelOdourMode.Visible = true;
				this.maskedTBNonRunTimeDD.Visible = true;
			}
            // The fields are filled from the session values even when a read is pending. The
            // read's completion fills them again with the device values.
            LoadHelpTexts();
            this.LoadInitialValues(false);
            this._panel = panel;
            LoadPolledValues();
            // This is recorded last, as the baseline compared on each RefreshScreenRequest.
            IsConnectedOnLoad = SessionData.IsConnectedToDeragger();
        }

        #endregion

        #region Private form functions

		// Help texts for the OdourControl
		private void LoadHelpTexts()
		{
			try
			{
				// These three texts come from the session settings. The non-run-time texts below
				// are fixed strings chosen by firmware version.
				toolTipOdourControl.SetToolTip(this.maskedTBRunTime,
					SessionData.DeraggerSetting.ApplicationsSettings.OdourControl.RunTimeHelp);
				toolTipOdourControl.SetToolTip(this.checkBoxOdourControlEnable,
					SessionData.DeraggerSetting.ApplicationsSettings.OdourControl.UserEnableHelp);
				toolTipOdourControl.SetToolTip(this.comboBoxOdourMode,
					SessionData.DeraggerSetting.ApplicationsSettings.OdourControl.ModeHelp);
				// With no known version, the non-run-time boxes get no tool tip.
				if (VersionDependent != null)
				{
					if (VersionDependent >= new VersionNumber(2, 2, 2))
					{
						// These ranges match the limits checked in NonRuntimeChanged for this
						// firmware.
						toolTipOdourControl.SetToolTip(this.maskedTBNonRunTimeDD, "(0-45 days) Time period for pump not to " +
							Environment.NewLine + " have run before run is started.");
						toolTipOdourControl.SetToolTip(this.maskedTBNonRunTimeHH, "(0-23 hours)");
						toolTipOdourControl.SetToolTip(this.maskedTBNonRunTimeMM, "(0-59 minutes)");
					}
					else
					{
						toolTipOdourControl.SetToolTip(this.maskedTBNonRunTimeHH, "(1-18 hours) Time period for pump not to " +
							Environment.NewLine + " have run before run is started.");
						toolTipOdourControl.SetToolTip(this.maskedTBNonRunTimeMM, "(0-59 minutes)");
					}
				}
			}
			catch (Exception)
			{
			}
		}

        // Load the initial values for the OdourControl
        private void LoadInitialValues(bool bLoadDefaults)
		{
			try
			{
				int runTime = 0;
				int nonRunTime = 0;
				bool userEnable = false;
				int mode = 0;
				// True reads the *Default properties and false reads the current ones. Both sets
				// then go through the same display code below.
				if (bLoadDefaults)
				{
					runTime = SessionData.DeraggerSetting.ApplicationsSettings.OdourControl.RunTimeDefault;
					nonRunTime = SessionData.DeraggerSetting.ApplicationsSettings.OdourControl.NonRunTimeDefault;
					userEnable = SessionData.DeraggerSetting.ApplicationsSettings.OdourControl.UserEnableDefault;
                    mode = SessionData.DeraggerSetting.ApplicationsSettings.OdourControl.ModeDefault;
                }
				else
				{
					runTime = SessionData.DeraggerSetting.ApplicationsSettings.OdourControl.RunTime;
					nonRunTime = SessionData.DeraggerSetting.ApplicationsSettings.OdourControl.NonRunTime;
					userEnable = SessionData.DeraggerSetting.ApplicationsSettings.OdourControl.UserEnable;
                    mode = SessionData.DeraggerSetting.ApplicationsSettings.OdourControl.Mode;
				}
                // Setting Checked also raises CheckedChanged when the value changes, and that
                // handler sets the same Enabled states and writes UserEnable.
                if (!userEnable)
				{
					this.maskedTBRunTime.Enabled = false;
					this.maskedTBNonRunTimeDD.Enabled = false;
					this.maskedTBNonRunTimeHH.Enabled = false;
					this.maskedTBNonRunTimeMM.Enabled = false;
					this.checkBoxOdourControlEnable.Checked = false;
				}
				else
				{
					this.maskedTBRunTime.Enabled = true;
					this.maskedTBNonRunTimeDD.Enabled = true;
					this.maskedTBNonRunTimeHH.Enabled = true;
					this.maskedTBNonRunTimeMM.Enabled = true;
					this.checkBoxOdourControlEnable.Checked = true;
				}
                // Setting Text raises the TextChanged handlers, and they write the value back into
                // the session settings through CheckRange. Loading defaults therefore also stores
                // them.
                this.maskedTBRunTime.Text = runTime.ToString();
				if (VersionDependent != null)
				{
					if (VersionDependent >= new VersionNumber(2, 2, 2))
					{
						// From firmware 2.2.2 on, NonRunTime is held in minutes. For example, 2000
						// becomes 1 d 9 h 20 m (1440 + 540 + 20).
						TimeSpan tsNonRunTime = TimeSpan.FromMinutes(nonRunTime);
						// Each of these three assignments recomputes NonRunTime from all three
						// boxes. Only the recompute after the minutes box is set sees all the new
						// values.
						this.maskedTBNonRunTimeDD.Text = $"{tsNonRunTime.Days}";
						this.maskedTBNonRunTimeHH.Text = $"{tsNonRunTime.Hours}";
						this.maskedTBNonRunTimeMM.Text = $"{tsNonRunTime.Minutes}";
					}
					else
					{
						// Older firmware holds NonRunTime in seconds. For example, 4000 becomes 1
						// h 6 m, and the leftover 40 s is not shown. Days are ignored here, which
						// loses nothing while the value stays at or below 65535 s.
						TimeSpan tsNonRunTime = TimeSpan.FromSeconds(nonRunTime);
						// The days box is neither read nor written on this path.
						this.maskedTBNonRunTimeHH.Text = $"{tsNonRunTime.Hours}";
						this.maskedTBNonRunTimeMM.Text = $"{tsNonRunTime.Minutes}";
					}
				}
				else
				{
                    // With no known version, the value is treated as minutes, the same as on 2.2.2
                    // firmware.
                    TimeSpan tsNonRunTime = TimeSpan.FromMinutes(nonRunTime);
                    this.maskedTBNonRunTimeDD.Text = $"{tsNonRunTime.Days}";
                    this.maskedTBNonRunTimeHH.Text = $"{tsNonRunTime.Hours}";
					this.maskedTBNonRunTimeMM.Text = $"{tsNonRunTime.Minutes}";
				}
                // This also raises SelectedIndexChanged, which writes Mode back. The combo has two
                // items, so an index other than -1, 0 or 1 throws and is swallowed, and by then
                // every other field is already set.
                this.comboBoxOdourMode.SelectedIndex = mode;
            }
			catch (Exception)
			{
			}
		}

        private void LoadPolledValues()
        {
            int polled = SessionData.RegisterReadAllCollection.Count;
		}

		#endregion

		#region Events

        private void checkBoxOdourControlEnable_CheckedChanged(object sender, EventArgs e)
        {
			// This writes UserEnable straight away, including when LoadInitialValues sets Checked.
			SessionData.DeraggerSetting.ApplicationsSettings.OdourControl.UserEnable = checkBoxOdourControlEnable.Checked;
            // This keeps the four time boxes usable only while odour control is enabled, the same
            // as LoadInitialValues does.
            if (checkBoxOdourControlEnable.Checked)
            {
				maskedTBNonRunTimeDD.Enabled = true;
				maskedTBNonRunTimeHH.Enabled = true;
				maskedTBNonRunTimeMM.Enabled = true;
                maskedTBRunTime.Enabled = true;
            }
            else
            {
				maskedTBNonRunTimeDD.Enabled = false;
				maskedTBNonRunTimeHH.Enabled = false;
				maskedTBNonRunTimeMM.Enabled = false;
                maskedTBRunTime.Enabled = false;
            }
        }
        private void maskedTBRunTime_TextChanged(object sender, EventArgs e)
        {
            // The range limits come from the session settings. CheckRange returns -1 for text that
            // does not parse or is out of range.
            int runTime =
                (int)CheckRange(this.maskedTBRunTime,
                SessionData.DeraggerSetting.ApplicationsSettings.OdourControl.RunTimeRangeLo,
                SessionData.DeraggerSetting.ApplicationsSettings.OdourControl.RunTimeRangeHi,
                typeof(int));
            // On -1 the stored RunTime keeps its last accepted value while the box shows the error
            // icon.
            if (runTime != -1)
                SessionData.DeraggerSetting.ApplicationsSettings.OdourControl.RunTime = runTime;
        }

		/// <summary>
		/// All three non-run-time boxes call the same recompute, which reads every box each time.
		/// </summary>
		private void maskedTBNonRunTimeDD_TextChanged(object sender, EventArgs e)
		{
			NonRuntimeChanged();
        }
		private void maskedTBNonRunTimeHH_TextChanged(object sender, EventArgs e)
		{
			NonRuntimeChanged();
		}

		private void maskedTBNonRunTimeMM_TextChanged(object sender, EventArgs e)
		{
			NonRuntimeChanged();
		}

        private void comboBoxOdourMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Any index other than 0, including -1 for no selection, stores mode 1.
                if (comboBoxOdourMode.SelectedIndex == 0)
                {
                    SessionData.DeraggerSetting.ApplicationsSettings.OdourControl.Mode = 0;
                }
                else
                {
                    SessionData.DeraggerSetting.ApplicationsSettings.OdourControl.Mode = 1;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// sec starts each branch as the stored NonRunTime, so an invalid box leaves it unchanged.
        /// For example, with 2.2.2 firmware and "25" in the hours box, CheckRange returns -1, the
        /// sum is skipped, and the final write stores the old value again.
        /// </summary>
        private void NonRuntimeChanged()
        {
            // Backwards compatible master controller
            int dd;
			int hh; 
            int mm;
            int sec;
            try
			{
				if (VersionDependent != null)
				{
                    if (VersionDependent >= new VersionNumber(2, 2, 2))
					{
                        // The bounds are inclusive: 0 and 45 days are accepted, 46 is rejected.
                        dd = (int)CheckRange(this.maskedTBNonRunTimeDD, 0, 45, typeof(int));
                        hh = (int)CheckRange(this.maskedTBNonRunTimeHH, 0, 23, typeof(int));
                        mm = (int)CheckRange(this.maskedTBNonRunTimeMM, 0, 59, typeof(int));
                        sec = SessionData.DeraggerSetting.ApplicationsSettings.OdourControl.NonRunTime;
                        if ((dd != -1) && (hh != -1) && (mm != -1))
                        {
							// Here the sum counts minutes, not seconds: 45 d 23 h 59 m gives 64800
							// + 1380 + 59 = 66239, which is clamped to 65535. The device value is
							// capped at 65535.
							sec = dd * 1440 + hh * 60 + mm;
							if (sec > 65535)
								sec = 65535;
                            SessionData.DeraggerSetting.ApplicationsSettings.OdourControl.NonRunTime = sec;
                        }
                    }
					else
					{
                        // Firmware below 2.2.2 has no days box, and hours are limited to 0-18.
                        hh = (int)CheckRange(this.maskedTBNonRunTimeHH, 0, 18, typeof(int));
                        mm = (int)CheckRange(this.maskedTBNonRunTimeMM, 0, 59, typeof(int));
                        sec = SessionData.DeraggerSetting.ApplicationsSettings.OdourControl.NonRunTime;
                        if ((hh != -1) && (mm != -1))
                        {
                            // This branch stores seconds: 18 h 59 m gives 64800 + 3540 = 68340,
                            // which is clamped to 65535.
                            sec = hh * 3600 + mm * 60;
							if (sec > 65535)
								sec = 65535;
                            SessionData.DeraggerSetting.ApplicationsSettings.OdourControl.NonRunTime = sec;
                        }
                    }
				}
				else
				{
                    // With no known version, the 2.2.2 limits and minute units apply.
                    dd = (int)CheckRange(this.maskedTBNonRunTimeDD, 0, 45, typeof(int));
                    hh = (int)CheckRange(this.maskedTBNonRunTimeHH, 0, 23, typeof(int));
                    mm = (int)CheckRange(this.maskedTBNonRunTimeMM, 0, 59, typeof(int));
                    sec = SessionData.DeraggerSetting.ApplicationsSettings.OdourControl.NonRunTime;
                    if ((dd != -1) && (hh != -1) && (mm != -1))
                    {
                        sec = dd * 1440 + hh * 60 + mm;
                        if (sec > 65535)
                            sec = 65535;
                        SessionData.DeraggerSetting.ApplicationsSettings.OdourControl.NonRunTime = sec;
                    }
                }
			}
			catch (Exception)
			{
                // On an exception the stored value is read again, so the write below stores the
                // same value.
                sec = SessionData.DeraggerSetting.ApplicationsSettings.OdourControl.NonRunTime;
            }
            // This write runs on every path. Where no new sum was made, sec still holds the value
            // read earlier.
            SessionData.DeraggerSetting.ApplicationsSettings.OdourControl.NonRunTime = sec;
        }

        // We need a class function to generalise the range check process
        private object CheckRange(MaskedTextBox mtb, int loRange, int hiRange, Type type)
		{
            // A failed parse or range check returns -1 of the requested type. Callers treat -1 as
            // invalid, which only holds while loRange is 0 or more.
            object retVal = -1;
            // retVal is boxed as the requested type so that the caller's unboxing cast matches. A
            // caller that casts a boxed int to decimal would throw.
            if (type == typeof(decimal))
			{
                retVal = (decimal)-1;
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
					if ((((decimal)value) < (decimal)loRange) || (((decimal)value) > (decimal)hiRange))
						throw new Exception("Value out of range");
                    retVal = ((decimal)value);
                }
				else
				{
					value = int.Parse(mtb.Text);
					// For example, with the range 0..59, "59" returns 59, while "60" throws, keeps
					// its text and shows the error message.
					if ((((int)value) < loRange) || (((int)value) > hiRange))
						throw new Exception("Value out of range");
                    retVal = ((int)value);
                }
				// An empty message clears any error icon left by an earlier failed check.
				errorProviderOdourControl.SetError(mtb, "");
            }
            catch (Exception ex)
			{
                // Text that does not parse, including empty text, is cleared. Text that parses but
                // is out of range stays in the box, with the error icon shown.
                if (ex is FormatException)
                    mtb.Text = string.Empty;
                // For the range 0..23 the message reads "Value must be in range 0..23".
                string message = "Value must be in range " + loRange.ToString() + ".." +
					hiRange.ToString();
                errorProviderOdourControl.SetError(mtb, message);
            }
            return retVal;
		}
        #endregion

        #region ParentChanged
        private void OdourControl_ParentChanged(object sender, EventArgs e)
        {
            // Disposing on removal detaches the handler from the shared worker, so a panel no
            // longer shown stops reacting to completions.
            if (this.Parent == null)
            {
                this.Dispose();
            }
        }
        #endregion

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    // components holds the tool tip and the error provider that
                    // InitializeComponent created with it.
                    components.Dispose();
                }
            }
            // This runs whether or not disposing is true. Clearing the field keeps a second
            // Dispose from detaching twice.
            if (this.completionHandler != null)
            {
                SessionData.DeraggerCommsManagerBGW.RunWorkerCompleted
					-= this.completionHandler;
                this.completionHandler = null;
            }
            // The base call runs after the handler is detached, on both the disposing and the
            // finalizer path.
            base.Dispose(disposing);
        }
        #endregion

        #region InitializeComponent
        /// <summary>
        /// This builds and lays out the controls, then attaches the change handlers and
        /// ParentChanged. The combo's first item, "Clean for configured time", is index 0 and is
        /// stored as mode 0. The second item is stored as mode 1.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labelRunTime = new System.Windows.Forms.Label();
            this.labelNonRunTime = new System.Windows.Forms.Label();
            this.groupBoxOdourControl = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelOdourMode = new System.Windows.Forms.TableLayoutPanel();
            this.comboBoxOdourMode = new System.Windows.Forms.ComboBox();
            this.labelOdourMode = new System.Windows.Forms.Label();
            this.tableLayoutOdourControlPanel = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelMM = new System.Windows.Forms.Label();
            this.labelHH = new System.Windows.Forms.Label();
            this.labelDD = new System.Windows.Forms.Label();
            this.maskedTBNonRunTimeDD = new System.Windows.Forms.MaskedTextBox();
            this.maskedTBNonRunTimeMM = new System.Windows.Forms.MaskedTextBox();
            this.maskedTBNonRunTimeHH = new System.Windows.Forms.MaskedTextBox();
            this.maskedTBRunTime = new System.Windows.Forms.MaskedTextBox();
            this.checkBoxOdourControlEnable = new System.Windows.Forms.CheckBox();
            this.labelWetWellProtectionEnable = new System.Windows.Forms.Label();
            this.toolTipOdourControl = new System.Windows.Forms.ToolTip(this.components);
            this.errorProviderOdourControl = new System.Windows.Forms.ErrorProvider(this.components);
            this.groupBoxOdourControl.SuspendLayout();
            this.tableLayoutPanelOdourMode.SuspendLayout();
            this.tableLayoutOdourControlPanel.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderOdourControl)).BeginInit();
            this.SuspendLayout();
            // labelRunTime
            this.labelRunTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelRunTime.AutoSize = true;
            this.labelRunTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRunTime.Location = new System.Drawing.Point(3, 91);
            this.labelRunTime.Name = "labelRunTime";
            this.labelRunTime.Size = new System.Drawing.Size(84, 16);
            this.labelRunTime.TabIndex = 1;
            this.labelRunTime.Text = "Run Time (s)";
            // labelNonRunTime
            this.labelNonRunTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelNonRunTime.AutoSize = true;
            this.labelNonRunTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNonRunTime.Location = new System.Drawing.Point(3, 49);
            this.labelNonRunTime.Name = "labelNonRunTime";
            this.labelNonRunTime.Size = new System.Drawing.Size(94, 16);
            this.labelNonRunTime.TabIndex = 3;
            this.labelNonRunTime.Text = "Non Run Time";
            // groupBoxOdourControl
            this.groupBoxOdourControl.BackColor = System.Drawing.SystemColors.Control;
            this.groupBoxOdourControl.Controls.Add(this.tableLayoutPanelOdourMode);
            this.groupBoxOdourControl.Controls.Add(this.tableLayoutOdourControlPanel);
            this.groupBoxOdourControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxOdourControl.Location = new System.Drawing.Point(247, 50);
            this.groupBoxOdourControl.Name = "groupBoxOdourControl";
            this.groupBoxOdourControl.Size = new System.Drawing.Size(280, 195);
            this.groupBoxOdourControl.TabIndex = 23;
            this.groupBoxOdourControl.TabStop = false;
            this.groupBoxOdourControl.Text = "Odour Control";
            // tableLayoutPanelOdourMode
            this.tableLayoutPanelOdourMode.ColumnCount = 3;
            this.tableLayoutPanelOdourMode.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 61F));
            this.tableLayoutPanelOdourMode.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 195F));
            this.tableLayoutPanelOdourMode.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 59F));
            this.tableLayoutPanelOdourMode.Controls.Add(this.comboBoxOdourMode, 1, 0);
            this.tableLayoutPanelOdourMode.Controls.Add(this.labelOdourMode, 0, 0);
            this.tableLayoutPanelOdourMode.Location = new System.Drawing.Point(6, 148);
            this.tableLayoutPanelOdourMode.Name = "tableLayoutPanelOdourMode";
            this.tableLayoutPanelOdourMode.RowCount = 2;
            this.tableLayoutPanelOdourMode.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelOdourMode.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutPanelOdourMode.Size = new System.Drawing.Size(266, 38);
            this.tableLayoutPanelOdourMode.TabIndex = 0;
            // comboBoxOdourMode
            this.comboBoxOdourMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxOdourMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxOdourMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.8F);
            this.comboBoxOdourMode.FormattingEnabled = true;
            this.comboBoxOdourMode.Items.AddRange(new object[] {
            "Clean for configured time",
            "Run for configured time"});
            this.comboBoxOdourMode.Location = new System.Drawing.Point(64, 3);
            this.comboBoxOdourMode.Name = "comboBoxOdourMode";
            this.comboBoxOdourMode.Size = new System.Drawing.Size(189, 23);
            this.comboBoxOdourMode.TabIndex = 2;
            this.comboBoxOdourMode.SelectedIndexChanged += new System.EventHandler(this.comboBoxOdourMode_SelectedIndexChanged);
            // labelOdourMode
            this.labelOdourMode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelOdourMode.AutoSize = true;
            this.labelOdourMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelOdourMode.Location = new System.Drawing.Point(3, 7);
            this.labelOdourMode.Name = "labelOdourMode";
            this.labelOdourMode.Size = new System.Drawing.Size(43, 16);
            this.labelOdourMode.TabIndex = 0;
            this.labelOdourMode.Text = "Mode";
            // tableLayoutOdourControlPanel
            this.tableLayoutOdourControlPanel.BackColor = System.Drawing.SystemColors.Control;
            this.tableLayoutOdourControlPanel.ColumnCount = 3;
            this.tableLayoutOdourControlPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 104F));
            this.tableLayoutOdourControlPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 142F));
            this.tableLayoutOdourControlPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutOdourControlPanel.Controls.Add(this.tableLayoutPanel1, 1, 1);
            this.tableLayoutOdourControlPanel.Controls.Add(this.maskedTBRunTime, 1, 2);
            this.tableLayoutOdourControlPanel.Controls.Add(this.checkBoxOdourControlEnable, 1, 0);
            this.tableLayoutOdourControlPanel.Controls.Add(this.labelRunTime, 0, 2);
            this.tableLayoutOdourControlPanel.Controls.Add(this.labelWetWellProtectionEnable, 0, 0);
            this.tableLayoutOdourControlPanel.Controls.Add(this.labelNonRunTime, 0, 1);
            this.tableLayoutOdourControlPanel.Location = new System.Drawing.Point(6, 25);
            this.tableLayoutOdourControlPanel.Name = "tableLayoutOdourControlPanel";
            this.tableLayoutOdourControlPanel.RowCount = 4;
            this.tableLayoutOdourControlPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutOdourControlPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 54F));
            this.tableLayoutOdourControlPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutOdourControlPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutOdourControlPanel.Size = new System.Drawing.Size(266, 117);
            this.tableLayoutOdourControlPanel.TabIndex = 0;
            // tableLayoutPanel1
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 17F));
            this.tableLayoutPanel1.Controls.Add(this.labelMM, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelHH, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelDD, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.maskedTBNonRunTimeDD, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.maskedTBNonRunTimeMM, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.maskedTBNonRunTimeHH, 1, 1);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(107, 33);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(133, 48);
            this.tableLayoutPanel1.TabIndex = 27;
            // labelMM
            this.labelMM.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labelMM.AutoSize = true;
            this.labelMM.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMM.Location = new System.Drawing.Point(80, 2);
            this.labelMM.Margin = new System.Windows.Forms.Padding(0);
            this.labelMM.Name = "labelMM";
            this.labelMM.Size = new System.Drawing.Size(40, 16);
            this.labelMM.TabIndex = 28;
            this.labelMM.Text = "mm";
            this.labelMM.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // labelHH
            this.labelHH.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labelHH.AutoSize = true;
            this.labelHH.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelHH.Location = new System.Drawing.Point(40, 2);
            this.labelHH.Margin = new System.Windows.Forms.Padding(0);
            this.labelHH.Name = "labelHH";
            this.labelHH.Size = new System.Drawing.Size(40, 16);
            this.labelHH.TabIndex = 28;
            this.labelHH.Text = "hh";
            this.labelHH.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // labelDD
            this.labelDD.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labelDD.AutoSize = true;
            this.labelDD.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDD.Location = new System.Drawing.Point(0, 2);
            this.labelDD.Margin = new System.Windows.Forms.Padding(0);
            this.labelDD.Name = "labelDD";
            this.labelDD.Size = new System.Drawing.Size(40, 16);
            this.labelDD.TabIndex = 28;
            this.labelDD.Text = "dd";
            this.labelDD.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // maskedTBNonRunTimeDD
            this.maskedTBNonRunTimeDD.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.maskedTBNonRunTimeDD.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maskedTBNonRunTimeDD.Location = new System.Drawing.Point(3, 23);
            this.maskedTBNonRunTimeDD.Name = "maskedTBNonRunTimeDD";
            this.maskedTBNonRunTimeDD.Size = new System.Drawing.Size(34, 22);
            this.maskedTBNonRunTimeDD.TabIndex = 27;
            this.maskedTBNonRunTimeDD.Text = "0";
            this.maskedTBNonRunTimeDD.TextChanged += new System.EventHandler(this.maskedTBNonRunTimeDD_TextChanged);
            // maskedTBNonRunTimeMM
            this.maskedTBNonRunTimeMM.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.maskedTBNonRunTimeMM.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maskedTBNonRunTimeMM.Location = new System.Drawing.Point(83, 23);
            this.maskedTBNonRunTimeMM.Name = "maskedTBNonRunTimeMM";
            this.maskedTBNonRunTimeMM.Size = new System.Drawing.Size(34, 22);
            this.maskedTBNonRunTimeMM.TabIndex = 26;
            this.maskedTBNonRunTimeMM.Text = "0";
            this.maskedTBNonRunTimeMM.TextChanged += new System.EventHandler(this.maskedTBNonRunTimeMM_TextChanged);
            // maskedTBNonRunTimeHH
            this.maskedTBNonRunTimeHH.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.maskedTBNonRunTimeHH.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maskedTBNonRunTimeHH.Location = new System.Drawing.Point(43, 23);
            this.maskedTBNonRunTimeHH.Name = "maskedTBNonRunTimeHH";
            this.maskedTBNonRunTimeHH.Size = new System.Drawing.Size(34, 22);
            this.maskedTBNonRunTimeHH.TabIndex = 24;
            this.maskedTBNonRunTimeHH.Text = "0";
            this.maskedTBNonRunTimeHH.TextChanged += new System.EventHandler(this.maskedTBNonRunTimeHH_TextChanged);
            // maskedTBRunTime
            this.maskedTBRunTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.maskedTBRunTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maskedTBRunTime.Location = new System.Drawing.Point(107, 88);
            this.maskedTBRunTime.Name = "maskedTBRunTime";
            this.maskedTBRunTime.Size = new System.Drawing.Size(100, 22);
            this.maskedTBRunTime.TabIndex = 25;
            this.maskedTBRunTime.Text = "0";
            this.maskedTBRunTime.TextChanged += new System.EventHandler(this.maskedTBRunTime_TextChanged);
            // checkBoxOdourControlEnable
            this.checkBoxOdourControlEnable.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxOdourControlEnable.AutoSize = true;
            this.checkBoxOdourControlEnable.Location = new System.Drawing.Point(107, 8);
            this.checkBoxOdourControlEnable.Name = "checkBoxOdourControlEnable";
            this.checkBoxOdourControlEnable.Size = new System.Drawing.Size(15, 14);
            this.checkBoxOdourControlEnable.TabIndex = 23;
            this.checkBoxOdourControlEnable.UseVisualStyleBackColor = true;
            this.checkBoxOdourControlEnable.CheckedChanged += new System.EventHandler(this.checkBoxOdourControlEnable_CheckedChanged);
            // labelWetWellProtectionEnable
            this.labelWetWellProtectionEnable.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelWetWellProtectionEnable.AutoSize = true;
            this.labelWetWellProtectionEnable.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelWetWellProtectionEnable.Location = new System.Drawing.Point(3, 7);
            this.labelWetWellProtectionEnable.Name = "labelWetWellProtectionEnable";
            this.labelWetWellProtectionEnable.Size = new System.Drawing.Size(59, 16);
            this.labelWetWellProtectionEnable.TabIndex = 23;
            this.labelWetWellProtectionEnable.Text = "Enabled";
            // toolTipOdourControl
            this.toolTipOdourControl.AutoPopDelay = 8000;
            this.toolTipOdourControl.InitialDelay = 250;
            this.toolTipOdourControl.IsBalloon = true;
            this.toolTipOdourControl.ReshowDelay = 100;
            // errorProviderOdourControl
            this.errorProviderOdourControl.ContainerControl = this;
            // OdourControl
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.groupBoxOdourControl);
            this.Name = "OdourControl";
            this.Size = new System.Drawing.Size(784, 342);
            this.ParentChanged += new System.EventHandler(this.OdourControl_ParentChanged);
            this.groupBoxOdourControl.ResumeLayout(false);
            this.tableLayoutPanelOdourMode.ResumeLayout(false);
            this.tableLayoutPanelOdourMode.PerformLayout();
            this.tableLayoutOdourControlPanel.ResumeLayout(false);
            this.tableLayoutOdourControlPanel.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderOdourControl)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
