/*
 * Edits five monitor points (threshold, debounce, trigger, action, raw or scaled) and the scaling
 * limits for each of two analog inputs, and shows their live raw and scaled readings. The
 * constructor fills the fixed combo lists, loads every control from SessionData.DeraggerSetting
 * and starts a 100 ms poll timer. The timer queues reads on the shared comms worker, and
 * CommsCompletionHandler dispatches each completed request by its type. Each control's change
 * handler writes its value straight back into the session settings, so the lists must be filled
 * before any value is loaded. Losing its parent makes the screen dispose itself.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using DeraggerSoftware.Utilities;
using DeraggerSoftware.Classes;

namespace DeraggerSoftware
{
    /// <summary>
    /// Settings screen for the two analog inputs, hosted in a panel passed in by the caller. Every
    /// edit is written at once into SessionData.DeraggerSetting. This control queues reads from the
    /// device but sends no settings itself.
    /// </summary>
    public class Analogues : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// The host panel, kept so this screen can replace itself with Applications when the
        /// connection state changes.
        /// </summary>
        private System.Windows.Forms.Panel _panel;

        /// <summary>
        /// Held so Dispose can detach this same delegate from the shared comms worker and skip the
        /// detach once done.
        /// </summary>
        private RunWorkerCompletedEventHandler completionHandler;

        /// <summary>
        /// Created outside components, so Dispose has to stop and dispose it itself.
        /// </summary>
        private System.Windows.Forms.Timer timerReadAnalogues;

        /// <summary>
        /// Container passed to the ToolTip and ErrorProvider in InitializeComponent, so disposing
        /// it releases both of them; Dispose does that only when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The second input's editing area. While a set point read is pending, the constructor
        /// disables it together with grpBoxAnalog01, and CommsCompletionHandler enables both again.
        /// </summary>
        private System.Windows.Forms.GroupBox grpBoxAnalog02;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label lblActionAN0201;
        private System.Windows.Forms.Label lblTriggerAN0201;
        private System.Windows.Forms.Label lblValueAN0201;

        /// <summary>
        /// Control names end in input and point numbers: AN0205 belongs to the second input's fifth
        /// monitor point, and its handler writes AnalogueInput02Settings.Monitor05Function.
        /// </summary>
        private System.Windows.Forms.ComboBox cboActionAN0205;
        private System.Windows.Forms.ComboBox cboTriggerAN0205;
        private System.Windows.Forms.MaskedTextBox maskedTBAN02Threshold04;

        /// <summary>
        /// Threshold boxes of the second input; each TextChanged handler checks its text against
        /// that point's SetPointRangeLo and SetPointRangeHi.
        /// </summary>
        private System.Windows.Forms.MaskedTextBox maskedTBAN02Threshold03;
        private System.Windows.Forms.MaskedTextBox maskedTBAN02Threshold02;
        private System.Windows.Forms.MaskedTextBox maskedTBAN02Threshold01;
        private System.Windows.Forms.ComboBox cboTriggerAN0204;
        private System.Windows.Forms.ComboBox cboTriggerAN0203;
        private System.Windows.Forms.ComboBox cboTriggerAN0202;
        private System.Windows.Forms.ComboBox cboTriggerAN0201;
        private System.Windows.Forms.ComboBox cboActionAN0204;
        private System.Windows.Forms.ComboBox cboActionAN0203;
        private System.Windows.Forms.ComboBox cboActionAN0202;
        private System.Windows.Forms.ComboBox cboActionAN0201;
        private System.Windows.Forms.Label lblAN02SP05;
        private System.Windows.Forms.Label lblAN02SP04;
        private System.Windows.Forms.Label lblAN02SP03;
        private System.Windows.Forms.Label lblAN02SP02;
        private System.Windows.Forms.Label lblAN02SP01;
        /// <summary>
        /// Read-only box for the second input's raw reading, filled by LoadPolledValues from
        /// register 72. It has no change handler, so the shown value never reaches the settings.
        /// </summary>
        private System.Windows.Forms.MaskedTextBox maskedTBAnalog02;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.MaskedTextBox maskedTBAN02Debounce05;
        private System.Windows.Forms.MaskedTextBox maskedTBAN02Debounce04;
        private System.Windows.Forms.MaskedTextBox maskedTBAN02Debounce03;
        private System.Windows.Forms.MaskedTextBox maskedTBAN02Debounce02;
        private System.Windows.Forms.MaskedTextBox maskedTBAN02Debounce01;
        /// <summary>
        /// Balloon tooltips configured in InitializeComponent; LoadHelpTexts assigns their texts
        /// from the session help strings.
        /// </summary>
        private System.Windows.Forms.ToolTip toolTipAnalogSetpoints;
        /// <summary>
        /// Holds the range messages that CheckRange sets and clears on each edit box; its
        /// ContainerControl is this screen.
        /// </summary>
        private System.Windows.Forms.ErrorProvider errorProviderAnalogSetpoints;
      
        private System.Windows.Forms.MaskedTextBox maskedTBAN02Threshold05;
        private System.Windows.Forms.ComboBox cboRawScaledAN0202;
        private System.Windows.Forms.ComboBox cboRawScaledAN0201;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cboRawScaledAN0203;
        private System.Windows.Forms.ComboBox cboRawScaledAN0204;
        private System.Windows.Forms.ComboBox cboRawScaledAN0205;
        /// <summary>
        /// Read-only box for the second input's scaled reading, filled from register 89.
        /// </summary>
        private System.Windows.Forms.MaskedTextBox maskedTBAnalog02Scaled;
        /// <summary>
        /// Scaling limit boxes of the second input; their handlers accept 0 to 65535 and write
        /// ScalingSettings.AnalogueInput02.
        /// </summary>
        private System.Windows.Forms.MaskedTextBox maskedTBAN02ScaleInMax;
        private System.Windows.Forms.MaskedTextBox maskedTBAN02ScaleInMin;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        /// <summary>
        /// Output limits of the second input, checked against the same 0 to 65535 range as the
        /// input limits.
        /// </summary>
        private System.Windows.Forms.MaskedTextBox maskedTBAN02ScaleOutMin;
        private System.Windows.Forms.MaskedTextBox maskedTBAN02ScaleOutMax;
        /// <summary>
        /// Two tabs, one per input. Entering a tab moves the shared enable checkbox and its label
        /// into that tab's scaling table.
        /// </summary>
        private System.Windows.Forms.TabControl tabAnalogues;
        private System.Windows.Forms.TabPage tabPageAnaIP02;
        private System.Windows.Forms.TabPage tabPageAnaIP01;
        /// <summary>
        /// Input limits of the first input, written to ScalingSettings.AnalogueInput01 by their
        /// handlers.
        /// </summary>
        private System.Windows.Forms.MaskedTextBox maskedTBAN01ScaleInMax;
        private System.Windows.Forms.MaskedTextBox maskedTBAN01ScaleInMin;
        private System.Windows.Forms.Label label9;
        /// <summary>
        /// Read-only raw reading of the first input, from register 71.
        /// </summary>
        private System.Windows.Forms.MaskedTextBox maskedTBAnalog01;
        private System.Windows.Forms.Label lblCurValueAN01;
        private System.Windows.Forms.Label lblInMin;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        /// <summary>
        /// Output limits of the first input, with the same 0 to 65535 check as all scaling boxes.
        /// </summary>
        private System.Windows.Forms.MaskedTextBox maskedTBAN01ScaleOutMin;
        private System.Windows.Forms.MaskedTextBox maskedTBAN01ScaleOutMax;
        /// <summary>
        /// Read-only scaled reading of the first input, from register 88.
        /// </summary>
        private System.Windows.Forms.MaskedTextBox maskedTBAnalog01Scaled;
        private System.Windows.Forms.Label label5;
        /// <summary>
        /// The first input's editing area, disabled and re-enabled together with grpBoxAnalog02.
        /// </summary>
        private System.Windows.Forms.GroupBox grpBoxAnalog01;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.ComboBox cboRawScaledAN0103;
        private System.Windows.Forms.ComboBox cboRawScaledAN0102;
        private System.Windows.Forms.ComboBox cboRawScaledAN0101;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.MaskedTextBox maskedTBAN01Debounce05;
        private System.Windows.Forms.MaskedTextBox maskedTBAN01Debounce04;
        private System.Windows.Forms.MaskedTextBox maskedTBAN01Debounce03;
        private System.Windows.Forms.MaskedTextBox maskedTBAN01Debounce02;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblActionAN0101;
        private System.Windows.Forms.Label lblTriggerAN0101;
        private System.Windows.Forms.Label lblValueAN0101;
        private System.Windows.Forms.ComboBox cboActionAN0105;
        private System.Windows.Forms.ComboBox cboTriggerAN0105;
        private System.Windows.Forms.MaskedTextBox maskedTBAN01Threshold05;
        private System.Windows.Forms.MaskedTextBox maskedTBAN01Threshold04;
        private System.Windows.Forms.MaskedTextBox maskedTBAN01Threshold03;
        private System.Windows.Forms.MaskedTextBox maskedTBAN01Threshold02;
        private System.Windows.Forms.MaskedTextBox maskedTBAN01Threshold01;
        private System.Windows.Forms.ComboBox cboTriggerAN0104;
        private System.Windows.Forms.ComboBox cboTriggerAN0103;
        private System.Windows.Forms.ComboBox cboTriggerAN0102;
        private System.Windows.Forms.ComboBox cboTriggerAN0101;
        private System.Windows.Forms.ComboBox cboActionAN0104;
        private System.Windows.Forms.ComboBox cboActionAN0103;
        private System.Windows.Forms.ComboBox cboActionAN0102;
        private System.Windows.Forms.ComboBox cboActionAN0101;
        private System.Windows.Forms.Label lblAN01SP05;
        private System.Windows.Forms.Label lblAN01SP04;
        private System.Windows.Forms.Label lblAN01SP03;
        private System.Windows.Forms.Label lblAN01SP02;
        private System.Windows.Forms.Label lblAN01SP01;
        private System.Windows.Forms.MaskedTextBox maskedTBAN01Debounce01;
        /// <summary>
        /// The last two raw/scaled lists of the first input; like the others they hold Raw at index
        /// 0 and Scaled at index 1.
        /// </summary>
        private System.Windows.Forms.ComboBox cboRawScaledAN0104;
        private System.Windows.Forms.ComboBox cboRawScaledAN0105;
        /// <summary>
        /// One checkbox shared by both tabs and moved between their scaling tables by the tab Enter
        /// handlers; InitializeComponent places it in the first input's table.
        /// </summary>
        private System.Windows.Forms.Label labelAnalogsEnable;
        private System.Windows.Forms.CheckBox checkBoxAnalogsEnable;
        /// <summary>
        /// Scaling table of the second input. Its row 0 is left empty in the designer so the enable
        /// checkbox and label can be moved in.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelAna2Scaling;
        /// <summary>
        /// Scaling table of the first input, which holds the enable checkbox and label in row 0
        /// when the screen is built.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelAna1Scaling;

		/// <summary>
		/// Snapshot taken in the constructor; compared on each RefreshScreenRequest.
		/// </summary>
		private bool IsConnectedOnLoad
        {
            // Set only by the constructor; CommsCompletionHandler reads it when a
            // RefreshScreenRequest completes.
            get;
            set;
        }

		#region Constructor

		/// <summary>
		/// Class constructor
		/// </summary>
		public Analogues(Panel panel)
		{			
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Used later by CommsCompletionHandler, which clears this panel and adds the
			// replacement screen to it.
			_panel = panel;

            // The comms worker is shared and outlives this screen. The handler is kept in a field
            // so Dispose can detach exactly this delegate. A handler left attached would keep this
            // control reachable and keep running against it after disposal.
            completionHandler = new RunWorkerCompletedEventHandler(CommsCompletionHandler);
            // From here until Dispose, every completion on the shared worker reaches this screen,
            // including completions of requests queued by other screens.
            SessionData.DeraggerCommsManagerBGW.RunWorkerCompleted += completionHandler;

            // With a live connection and auto-read on, both input groups stay disabled under a
            // wait cursor until the ReadAnalogSetpointConfig reply arrives. CommsCompletionHandler
            // re-enables them after reloading the settings from the device, or when the run fails
            // or is cancelled. Without a connection the screen shows the session settings as they are.
            if (SessionData.IsConnectedToDeragger() && SessionData.AutoReadEnabled)
            {
                grpBoxAnalog01.Enabled = false;
                grpBoxAnalog02.Enabled = false;
                this.Cursor = Cursors.WaitCursor;
                // Held as the base request type; the reply is recognised in CommsCompletionHandler
                // by its concrete type ReadAnalogSetpointConfig.
                DeraggerCommsRequest readAnaRequest = new ReadAnalogSetpointConfig();
                // Cleared only on this constructor read; the timer's poll requests leave the flag
                // as constructed.
                readAnaRequest.ShowNoConnectionMsgBox = false;
                // The timer's poll uses the same call with 2 as the last argument where this read
                // passes 1.
                SessionData.AddCommsRequest(readAnaRequest, false, 1);
            }

            // Connection state when the screen was built. A later RefreshScreenRequest compares
            // against it to decide whether this screen must be replaced.
            IsConnectedOnLoad = SessionData.IsConnectedToDeragger();

            // Tooltips depend only on the help strings, not on the combo lists or loaded values,
            // so they can be set before the lists are filled.
            LoadHelpTexts();

            // The combos must be filled before LoadInitialValues runs, because the Set*Combo
            // methods assign SelectedIndex, which throws on an empty list. SetActionCombo's catch
            // assigns index 0 again, which would throw too and abort the rest of the load.
            InitializeTriggerCombos();
            // Eight fixed actions per list; InitializeActionCombo defines the index map the action
            // switches use.
            InitializeActionCombos();
            // Two items per list, Raw and Scaled, in the order the raw/scaled switches expect.
            InitializeRawScaledCombos();
            // false loads the current session values. If the device read above is still pending,
            // these values are shown until CommsCompletionHandler reloads them from the reply, and
            // meanwhile both groups stay disabled.
            LoadInitialValues(false);

            // Shows the last polled register values at once, instead of the designer's "0" until
            // the first timer-driven read returns.
            LoadPolledValues();
			// Started only after the controls are loaded. A Windows Forms timer ticks through the
			// message loop, so the first tick comes no earlier than 100 ms from here and only once
			// messages are processed.
			CreateTimer();
		}
        #endregion		

		/// <summary>
		/// Polls every 100 ms, so up to ten ReadAnalogInputs requests a second are queued while
		/// this screen is current and connected. This timer is not added to components, so Dispose
		/// stops and disposes it by hand.
		/// </summary>
		private void CreateTimer()
		{
			// Any exception here is swallowed, and the screen carries on without polling.
			try
			{
				timerReadAnalogues = new System.Windows.Forms.Timer();
				// Interval is in milliseconds: 100 gives at most ten ticks a second while the
				// message loop runs freely.
				timerReadAnalogues.Interval = 100;
				// The handler is attached before the timer is enabled, so the first tick already
				// has a handler.
				timerReadAnalogues.Tick += new EventHandler(timerReadAnalogues_Tick);
				// Setting Enabled to true starts the timer, the same as calling Start.
				timerReadAnalogues.Enabled = true;
			}
			catch ( Exception )
			{
			}
		}
		
        #region Private Methods

        #region LoadHelpTexts
        /// <summary>
        /// Tooltips come from the help strings in the session settings, for the enable checkbox and
        /// the threshold, debounce, trigger and action of every monitor point. An exception stops
        /// at that point and leaves the remaining controls without tooltips.
        /// </summary>
        private void LoadHelpTexts()
        {
            try
            {
                // The enable checkbox has one help text for both inputs, taken from
                // AnalogueSetPointSettings rather than from either input's settings.
                toolTipAnalogSetpoints.SetToolTip(checkBoxAnalogsEnable, SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueAppUserEnableHelp);

                // Each monitor point gets four tooltips in the order threshold, debounce, trigger,
                // action; the raw/scaled lists and scaling boxes get none.
                toolTipAnalogSetpoints.SetToolTip(maskedTBAN01Threshold01, SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor01SetPointHelp);
                toolTipAnalogSetpoints.SetToolTip(maskedTBAN01Debounce01, SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor01DebounceHelp);
                toolTipAnalogSetpoints.SetToolTip(cboTriggerAN0101, SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor01TriggerHelp);
                toolTipAnalogSetpoints.SetToolTip(cboActionAN0101, SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor01ActionHelp);

                toolTipAnalogSetpoints.SetToolTip(maskedTBAN01Threshold02, SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor02SetPointHelp);
                toolTipAnalogSetpoints.SetToolTip(maskedTBAN01Debounce02, SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor02DebounceHelp);
                toolTipAnalogSetpoints.SetToolTip(cboTriggerAN0102, SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor02TriggerHelp);
                toolTipAnalogSetpoints.SetToolTip(cboActionAN0102, SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor02ActionHelp);

                toolTipAnalogSetpoints.SetToolTip(maskedTBAN01Threshold03, SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor03SetPointHelp);
                toolTipAnalogSetpoints.SetToolTip(maskedTBAN01Debounce03, SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor03DebounceHelp);
                toolTipAnalogSetpoints.SetToolTip(cboTriggerAN0103, SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor03TriggerHelp);
                toolTipAnalogSetpoints.SetToolTip(cboActionAN0103, SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor03ActionHelp);

                toolTipAnalogSetpoints.SetToolTip(maskedTBAN01Threshold04, SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor04SetPointHelp);                
                toolTipAnalogSetpoints.SetToolTip(maskedTBAN01Debounce04, SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor04DebounceHelp);
                toolTipAnalogSetpoints.SetToolTip(cboTriggerAN0104, SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor04TriggerHelp);
                toolTipAnalogSetpoints.SetToolTip(cboActionAN0104, SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor04ActionHelp);

                toolTipAnalogSetpoints.SetToolTip(maskedTBAN01Threshold05, SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor05SetPointHelp);                
                toolTipAnalogSetpoints.SetToolTip(maskedTBAN01Debounce05, SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor05DebounceHelp);
                toolTipAnalogSetpoints.SetToolTip(cboTriggerAN0105, SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor05TriggerHelp);
                toolTipAnalogSetpoints.SetToolTip(cboActionAN0105, SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor05ActionHelp);

                // The second input uses AnalogueInput02Settings with the same property names as
                // the first input.
                toolTipAnalogSetpoints.SetToolTip(maskedTBAN02Threshold01, SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor01SetPointHelp);
                toolTipAnalogSetpoints.SetToolTip(maskedTBAN02Debounce01, SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor01DebounceHelp);
                toolTipAnalogSetpoints.SetToolTip(cboTriggerAN0201, SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor01TriggerHelp);
                toolTipAnalogSetpoints.SetToolTip(cboActionAN0201, SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor01ActionHelp);

                toolTipAnalogSetpoints.SetToolTip(maskedTBAN02Threshold02, SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor02SetPointHelp);                
                toolTipAnalogSetpoints.SetToolTip(maskedTBAN02Debounce02, SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor02DebounceHelp);
                toolTipAnalogSetpoints.SetToolTip(cboTriggerAN0202, SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor02TriggerHelp);
                toolTipAnalogSetpoints.SetToolTip(cboActionAN0202, SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor02ActionHelp);

                toolTipAnalogSetpoints.SetToolTip(maskedTBAN02Threshold03, SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor03SetPointHelp);                
                toolTipAnalogSetpoints.SetToolTip(maskedTBAN02Debounce03, SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor03DebounceHelp);
                toolTipAnalogSetpoints.SetToolTip(cboTriggerAN0203, SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor03TriggerHelp);
                toolTipAnalogSetpoints.SetToolTip(cboActionAN0203, SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor03ActionHelp);

                toolTipAnalogSetpoints.SetToolTip(maskedTBAN02Threshold04, SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor04SetPointHelp);                
                toolTipAnalogSetpoints.SetToolTip(maskedTBAN02Debounce04, SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor04DebounceHelp);
                toolTipAnalogSetpoints.SetToolTip(cboTriggerAN0204, SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor04TriggerHelp);
                toolTipAnalogSetpoints.SetToolTip(cboActionAN0204, SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor04ActionHelp);

                toolTipAnalogSetpoints.SetToolTip(maskedTBAN02Threshold05, SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor05SetPointHelp);                
                toolTipAnalogSetpoints.SetToolTip(maskedTBAN02Debounce05, SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor05DebounceHelp);
                toolTipAnalogSetpoints.SetToolTip(cboTriggerAN0205, SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor05TriggerHelp);
                toolTipAnalogSetpoints.SetToolTip(cboActionAN0205, SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor05ActionHelp);
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region LoadInitialValues
        /// <summary>
        /// Fills every control from the session settings, or from their defaults when bLoadDefaults
        /// is true. Assigning Text, Checked and SelectedIndex raises each control's change handler.
        /// Those handlers write the value straight back into SessionData.DeraggerSetting through
        /// CheckRange and the Get*Combo methods. So loading defaults also makes them the current
        /// session settings, and a loaded value outside its range is stored as -1.
        /// </summary>
        private void LoadInitialValues(bool bLoadDefaults)
        {
            // An exception stops the load at that point; every control after it keeps what it
            // showed before.
            try
            {
                // Start values only; one of the two branches below overwrites every one of them.
                int nAN0101Threshold = 0;
                int nAN0101Debounce = 0;
                int nAN0101Trigger = 0;
                int nAN0101Action = 0;
                int nAN0101RawOrScale = 0;

                int nAN0102Threshold = 0;
                int nAN0102Debounce = 0;
                int nAN0102Trigger = 0;
                int nAN0102Action = 0;
                int nAN0102RawOrScale = 0;

                int nAN0103Threshold = 0;
                int nAN0103Debounce = 0;
                int nAN0103Trigger = 0;
                int nAN0103Action = 0;
                int nAN0103RawOrScale = 0;

                int nAN0104Threshold = 0;
                int nAN0104Debounce = 0;
                int nAN0104Trigger = 0;
                int nAN0104Action = 0;
                int nAN0104RawOrScale = 0;

                int nAN0105Threshold = 0;
                int nAN0105Debounce = 0;
                int nAN0105Trigger = 0;
                int nAN0105Action = 0;
                int nAN0105RawOrScale = 0;

                // Scaling limits of the first input, read from ScalingSettings.AnalogueInput01
                // rather than from the set point settings.
                int nANInMin0101 = 0;
                int nANInMax0101 = 0;
                int nANOutMin0101 = 0;
                int nANOutMax0101 = 0;

                // Overwritten by both branches, so this true never reaches the checkbox by itself.
                bool bAppUserEnable = true;

                // All first-input values are read into locals before any control is touched. Each
                // control assignment below triggers a handler that writes back into these same
                // settings.
                if (bLoadDefaults)
                {
                    // Each default sits beside its current value as a property ending in Default.
                    bAppUserEnable = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueAppUserEnableDefault;

                    #region AnaIP01
                    // Defaults name the action ActionDefault, while the current-value branch reads
                    // it from a property ending in Function; both feed SetActionCombo.
                    nAN0101Threshold = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor01SetPointDefault;
                    nAN0101Debounce = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor01DebounceDefault;
                    nAN0101Trigger = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor01TriggerDefault;
                    nAN0101Action = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor01ActionDefault;
                    nAN0101RawOrScale = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor01RawOrScaledDefault;

                    nAN0102Threshold = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor02SetPointDefault;
                    nAN0102Debounce = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor02DebounceDefault;
                    nAN0102Trigger = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor02TriggerDefault;
                    nAN0102Action = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor02ActionDefault;
                    nAN0102RawOrScale = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor02RawOrScaledDefault;

                    nAN0103Threshold = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor03SetPointDefault;
                    nAN0103Debounce = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor03DebounceDefault;
                    nAN0103Trigger = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor03TriggerDefault;
                    nAN0103Action = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor03ActionDefault;
                    nAN0103RawOrScale = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor03RawOrScaledDefault;

                    nAN0104Threshold = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor04SetPointDefault;
                    nAN0104Debounce = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor04DebounceDefault;
                    nAN0104Trigger = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor04TriggerDefault;
                    nAN0104Action = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor04ActionDefault;
                    nAN0104RawOrScale = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor04RawOrScaledDefault;

                    nAN0105Threshold = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor05SetPointDefault;
                    nAN0105Debounce = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor05DebounceDefault;
                    nAN0105Trigger = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor05TriggerDefault;
                    nAN0105Action = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor05ActionDefault;
                    nAN0105RawOrScale = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor05RawOrScaledDefault;

                    // The first input's scaling defaults come from ScalingSettings, not from
                    // AnalogueSetPointSettings.
                    nANInMin0101 = SessionData.DeraggerSetting.ScalingSettings.AnalogueInput01.InMinDefault;
                    nANInMax0101 = SessionData.DeraggerSetting.ScalingSettings.AnalogueInput01.InMaxDefault;
                    nANOutMin0101 = SessionData.DeraggerSetting.ScalingSettings.AnalogueInput01.OutMinDefault;
                    nANOutMax0101 = SessionData.DeraggerSetting.ScalingSettings.AnalogueInput01.OutMaxDefault;
                    #endregion
                }
                else
                {
                    // Current values, the same properties this screen's change handlers write.
                    bAppUserEnable = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueAppUserEnable;

                    #region AnaIP01
                    nAN0101Threshold = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor01SetPoint;
                    nAN0101Debounce = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor01Debounce;
                    nAN0101Trigger = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor01Trigger;
                    // The current action is held in Monitor01Function, the same property
                    // cboActionAN0101's handler writes.
                    nAN0101Action = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor01Function;
                    nAN0101RawOrScale = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor01RawOrScaled;

                    nAN0102Threshold = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor02SetPoint;
                    nAN0102Debounce = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor02Debounce;
                    nAN0102Trigger = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor02Trigger;
                    nAN0102Action = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor02Function;
                    nAN0102RawOrScale = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor02RawOrScaled;

                    nAN0103Threshold = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor03SetPoint;
                    nAN0103Debounce = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor03Debounce;
                    nAN0103Trigger = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor03Trigger;
                    nAN0103Action = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor03Function;
                    nAN0103RawOrScale = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor03RawOrScaled;

                    nAN0104Threshold = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor04SetPoint;
                    nAN0104Debounce = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor04Debounce;
                    nAN0104Trigger = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor04Trigger;
                    nAN0104Action = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor04Function;
                    nAN0104RawOrScale = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor04RawOrScaled;

                    nAN0105Threshold = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor05SetPoint;
                    nAN0105Debounce = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor05Debounce;
                    nAN0105Trigger = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor05Trigger;
                    nAN0105Action = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor05Function;
                    nAN0105RawOrScale = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor05RawOrScaled;

                    // The first input's current scaling limits.
                    nANInMin0101 = SessionData.DeraggerSetting.ScalingSettings.AnalogueInput01.InMin;
                    nANInMax0101 = SessionData.DeraggerSetting.ScalingSettings.AnalogueInput01.InMax;
                    nANOutMin0101 = SessionData.DeraggerSetting.ScalingSettings.AnalogueInput01.OutMin;
                    nANOutMax0101 = SessionData.DeraggerSetting.ScalingSettings.AnalogueInput01.OutMax;
                    #endregion
                }

                // One checkbox serves both inputs, so it is loaded only here, in the first-input
                // block. Setting it raises CheckedChanged, which stores the value back as
                // AnalogueAppUserEnable.
                checkBoxAnalogsEnable.Checked = bAppUserEnable;

                //Analog IP 1
                #region AnaIP01
                maskedTBAN01Threshold01.Text = nAN0101Threshold.ToString();
                // Each Text assignment raises that box's TextChanged at once, so the matching
                // setting is rewritten with CheckRange's result before the next line runs.
                maskedTBAN01Threshold02.Text = nAN0102Threshold.ToString();
                maskedTBAN01Threshold03.Text = nAN0103Threshold.ToString();
                maskedTBAN01Threshold04.Text = nAN0104Threshold.ToString();
                maskedTBAN01Threshold05.Text = nAN0105Threshold.ToString();

                // Debounce boxes are loaded after the thresholds; each handler checks against its
                // own point's debounce limits.
                maskedTBAN01Debounce01.Text = nAN0101Debounce.ToString();
                maskedTBAN01Debounce02.Text = nAN0102Debounce.ToString();
                maskedTBAN01Debounce03.Text = nAN0103Debounce.ToString();
                maskedTBAN01Debounce04.Text = nAN0104Debounce.ToString();
                maskedTBAN01Debounce05.Text = nAN0105Debounce.ToString();

                // A change of selection raises SelectedIndexChanged, whose handler reads the index
                // back through GetTriggerCombo. On the first load every list starts at -1, so each
                // call here stores a trigger; an unknown value is stored back as Falling_Edge.
                SetTriggerCombo(cboTriggerAN0101, nAN0101Trigger);
                SetTriggerCombo(cboTriggerAN0102, nAN0102Trigger);
                SetTriggerCombo(cboTriggerAN0103, nAN0103Trigger);
                SetTriggerCombo(cboTriggerAN0104, nAN0104Trigger);
                SetTriggerCombo(cboTriggerAN0105, nAN0105Trigger);

                // On the first load, an action value with no case selects index 0, and the raised
                // handler then stores Monitor_00_NoAction in its place.
                SetActionCombo(cboActionAN0101, nAN0101Action);
                SetActionCombo(cboActionAN0102, nAN0102Action);
                SetActionCombo(cboActionAN0103, nAN0103Action);
                SetActionCombo(cboActionAN0104, nAN0104Action);
                SetActionCombo(cboActionAN0105, nAN0105Action);

                // An unknown raw/scaled value selects Raw, which the handler stores as
                // AnaSetPointRaw.Raw on the first load.
                SetRawScaledCombo(cboRawScaledAN0101, nAN0101RawOrScale);
                SetRawScaledCombo(cboRawScaledAN0102, nAN0102RawOrScale);
                SetRawScaledCombo(cboRawScaledAN0103, nAN0103RawOrScale);
                SetRawScaledCombo(cboRawScaledAN0104, nAN0104RawOrScale);
                SetRawScaledCombo(cboRawScaledAN0105, nAN0105RawOrScale);

                // The scaling handlers check against 0 to 65535, so a stored limit such as 70000
                // becomes -1 in the settings while its text stays in the box.
                maskedTBAN01ScaleInMin.Text = nANInMin0101.ToString();
                maskedTBAN01ScaleInMax.Text = nANInMax0101.ToString();
                maskedTBAN01ScaleOutMin.Text = nANOutMin0101.ToString();
                maskedTBAN01ScaleOutMax.Text = nANOutMax0101.ToString(); 
                #endregion

                //Analog IP 2
                #region AnaIP02
                int nAN0201Threshold = 0;
                // The second input's locals are declared only after the first input's controls are
                // loaded, so an exception above leaves this whole block undone.
                int nAN0201Debounce = 0;
                int nAN0201Trigger = 0;
                int nAN0201Action = 0;
                int nAN0201RawOrScale = 0;

                int nAN0202Threshold = 0;
                int nAN0202Debounce = 0;
                int nAN0202Trigger = 0;
                int nAN0202Action = 0;
                int nAN0202RawOrScale = 0;

                int nAN0203Threshold = 0;
                int nAN0203Debounce = 0;
                int nAN0203Trigger = 0;
                int nAN0203Action = 0;
                int nAN0203RawOrScale = 0;

                int nAN0204Threshold = 0;
                int nAN0204Debounce = 0;
                int nAN0204Trigger = 0;
                int nAN0204Action = 0;
                int nAN0204RawOrScale = 0;

                int nAN0205Threshold = 0;
                int nAN0205Debounce = 0;
                int nAN0205Trigger = 0;
                int nAN0205Action = 0;
                int nAN0205RawOrScale = 0;

                int nANInMin0201 = 0;
                int nANInMax0201 = 0;
                int nANOutMin0201 = 0;
                int nANOutMax0201 = 0;

                // Same branch choice as for the first input; bLoadDefaults is not changed in
                // between.
                if (bLoadDefaults)
                {
                    // Second-input defaults, with the same property names under
                    // AnalogueInput02Settings.
                    nAN0201Threshold = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor01SetPointDefault;
                    nAN0201Debounce = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor01DebounceDefault;
                    nAN0201Trigger = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor01TriggerDefault;
                    nAN0201Action = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor01ActionDefault;
                    nAN0201RawOrScale = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor01RawOrScaledDefault;

                    nAN0202Threshold = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor02SetPointDefault;
                    nAN0202Debounce = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor02DebounceDefault;
                    nAN0202Trigger = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor02TriggerDefault;
                    nAN0202Action = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor02ActionDefault;
                    nAN0202RawOrScale = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor02RawOrScaledDefault;

                    nAN0203Threshold = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor03SetPointDefault;
                    nAN0203Debounce = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor03DebounceDefault;
                    nAN0203Trigger = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor03TriggerDefault;
                    nAN0203Action = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor03ActionDefault;
                    nAN0203RawOrScale = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor03RawOrScaledDefault;

                    nAN0204Threshold = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor04SetPointDefault;
                    nAN0204Debounce = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor04DebounceDefault;
                    nAN0204Trigger = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor04TriggerDefault;
                    nAN0204Action = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor04ActionDefault;
                    nAN0204RawOrScale = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor04RawOrScaledDefault;

                    nAN0205Threshold = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor05SetPointDefault;
                    nAN0205Debounce = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor05DebounceDefault;
                    nAN0205Trigger = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor05TriggerDefault;
                    nAN0205Action = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor05ActionDefault;
                    nAN0205RawOrScale = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor05RawOrScaledDefault;

                    nANInMin0201 = SessionData.DeraggerSetting.ScalingSettings.AnalogueInput02.InMinDefault;
                    nANInMax0201 = SessionData.DeraggerSetting.ScalingSettings.AnalogueInput02.InMaxDefault;
                    nANOutMin0201 = SessionData.DeraggerSetting.ScalingSettings.AnalogueInput02.OutMinDefault;
                    nANOutMax0201 = SessionData.DeraggerSetting.ScalingSettings.AnalogueInput02.OutMaxDefault;
                }
                else
                {
                    // Second-input current values, the properties the second input's handlers
                    // write.
                    nAN0201Threshold = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor01SetPoint;
                    nAN0201Debounce = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor01Debounce;
                    nAN0201Trigger = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor01Trigger;
                    nAN0201Action = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor01Function;
                    nAN0201RawOrScale = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor01RawOrScaled;

                    nAN0202Threshold = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor02SetPoint;
                    nAN0202Debounce = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor02Debounce;
                    nAN0202Trigger = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor02Trigger;
                    nAN0202Action = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor02Function;
                    nAN0202RawOrScale = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor02RawOrScaled;

                    nAN0203Threshold = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor03SetPoint;
                    nAN0203Debounce = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor03Debounce;
                    nAN0203Trigger = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor03Trigger;
                    nAN0203Action = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor03Function;
                    nAN0203RawOrScale = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor03RawOrScaled;

                    nAN0204Threshold = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor04SetPoint;
                    nAN0204Debounce = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor04Debounce;
                    nAN0204Trigger = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor04Trigger;
                    nAN0204Action = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor04Function;
                    nAN0204RawOrScale = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor04RawOrScaled;

                    nAN0205Threshold = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor05SetPoint;
                    nAN0205Debounce = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor05Debounce;
                    nAN0205Trigger = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor05Trigger;
                    nAN0205Action = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor05Function;
                    nAN0205RawOrScale = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor05RawOrScaled;

                    // The second input's current scaling limits from
                    // ScalingSettings.AnalogueInput02.
                    nANInMin0201 = SessionData.DeraggerSetting.ScalingSettings.AnalogueInput02.InMin;
                    nANInMax0201 = SessionData.DeraggerSetting.ScalingSettings.AnalogueInput02.InMax;
                    nANOutMin0201 = SessionData.DeraggerSetting.ScalingSettings.AnalogueInput02.OutMin;
                    nANOutMax0201 = SessionData.DeraggerSetting.ScalingSettings.AnalogueInput02.OutMax;

                }

                // As for the first input, each assignment runs its TextChanged handler and writes
                // the checked value into AnalogueInput02Settings.
                maskedTBAN02Threshold01.Text = nAN0201Threshold.ToString();
                maskedTBAN02Threshold02.Text = nAN0202Threshold.ToString();
                maskedTBAN02Threshold03.Text = nAN0203Threshold.ToString();
                maskedTBAN02Threshold04.Text = nAN0204Threshold.ToString();
                maskedTBAN02Threshold05.Text = nAN0205Threshold.ToString();

                // Second-input debounce boxes, checked against their own points' debounce limits.
                maskedTBAN02Debounce01.Text = nAN0201Debounce.ToString();
                maskedTBAN02Debounce02.Text = nAN0202Debounce.ToString();
                maskedTBAN02Debounce03.Text = nAN0203Debounce.ToString();
                maskedTBAN02Debounce04.Text = nAN0204Debounce.ToString();
                maskedTBAN02Debounce05.Text = nAN0205Debounce.ToString();

                // Same trigger mapping as the first input, writing AnalogueInput02Settings.
                SetTriggerCombo(cboTriggerAN0201, nAN0201Trigger);
                SetTriggerCombo(cboTriggerAN0202, nAN0202Trigger);
                SetTriggerCombo(cboTriggerAN0203, nAN0203Trigger);
                SetTriggerCombo(cboTriggerAN0204, nAN0204Trigger);
                SetTriggerCombo(cboTriggerAN0205, nAN0205Trigger);

                // Same action mapping as the first input, with the same fallback to "None".
                SetActionCombo(cboActionAN0201, nAN0201Action);
                SetActionCombo(cboActionAN0202, nAN0202Action);
                SetActionCombo(cboActionAN0203, nAN0203Action);
                SetActionCombo(cboActionAN0204, nAN0204Action);
                SetActionCombo(cboActionAN0205, nAN0205Action);

                // Same raw/scaled mapping as the first input.
                SetRawScaledCombo(cboRawScaledAN0201, nAN0201RawOrScale);
                SetRawScaledCombo(cboRawScaledAN0202, nAN0202RawOrScale);
                SetRawScaledCombo(cboRawScaledAN0203, nAN0203RawOrScale);
                SetRawScaledCombo(cboRawScaledAN0204, nAN0204RawOrScale);
                SetRawScaledCombo(cboRawScaledAN0205, nAN0205RawOrScale);

                // The second input's scaling handlers use the same 0 to 65535 check.
                maskedTBAN02ScaleInMin.Text = nANInMin0201.ToString();
                maskedTBAN02ScaleInMax.Text = nANInMax0201.ToString();
                maskedTBAN02ScaleOutMin.Text = nANOutMin0201.ToString();
                maskedTBAN02ScaleOutMax.Text = nANOutMax0201.ToString(); 
                #endregion
            }
            catch(Exception)
            {
            }
        }
        #endregion

        #region InitializeRawScaledCombos
        /// <summary>
        /// Each list is cleared first, so it always holds just its fixed items and the index maps
        /// stay valid if this runs again. Adding items leaves SelectedIndex at -1, so no
        /// SelectedIndexChanged handler runs here.
        /// </summary>
        private void InitializeRawScaledCombos()
        {
            // A throw here stops the remaining lists from being filled. Later SelectedIndex
            // assignments on an empty list throw, and SetRawScaledCombo swallows that and leaves
            // the selection at -1.
            try
            {
                //Analog IP 1
                #region AnaIP01
                cboRawScaledAN0101.Items.Clear();
                // Items.Clear runs before the fill so a repeat call does not append a second Raw
                // and Scaled pair.
                InitializeRawScaledCombo(cboRawScaledAN0101);

                cboRawScaledAN0102.Items.Clear();
                InitializeRawScaledCombo(cboRawScaledAN0102);

                cboRawScaledAN0103.Items.Clear();
                InitializeRawScaledCombo(cboRawScaledAN0103);

                cboRawScaledAN0104.Items.Clear();
                InitializeRawScaledCombo(cboRawScaledAN0104);

                cboRawScaledAN0105.Items.Clear();
                InitializeRawScaledCombo(cboRawScaledAN0105); 
                #endregion

                //Analog IP 2
                #region AnaIP02
                cboRawScaledAN0201.Items.Clear();
                // The second input's lists get the same two items.
                InitializeRawScaledCombo(cboRawScaledAN0201);

                cboRawScaledAN0202.Items.Clear();
                InitializeRawScaledCombo(cboRawScaledAN0202);

                cboRawScaledAN0203.Items.Clear();
                InitializeRawScaledCombo(cboRawScaledAN0203);

                cboRawScaledAN0204.Items.Clear();
                InitializeRawScaledCombo(cboRawScaledAN0204);

                cboRawScaledAN0205.Items.Clear();
                InitializeRawScaledCombo(cboRawScaledAN0205); 
                #endregion
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Index 0 is Raw and 1 is Scaled, as mapped by SetRawScaledCombo and GetRawScaledCombo.
        /// </summary>
        private void InitializeRawScaledCombo(ComboBox combo)
        {
            // An exception is swallowed, which can leave the list with fewer than two items.
            try
            {
                // Added first, so it takes index 0, which SetRawScaledCombo selects both for Raw
                // and for any unknown value.
                combo.Items.Add("Raw");
                // Index 1, the only index GetRawScaledCombo maps to Scaled.
                combo.Items.Add("Scaled");
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region InitializeTriggerCombo
        /// <summary>
        /// Cleared before filling for the same reason as the raw/scaled lists; selection stays at
        /// -1 until LoadInitialValues sets it.
        /// </summary>
        private void InitializeTriggerCombos()
        {
            // Same pattern as the raw/scaled lists; one failure stops the remaining lists from
            // being filled.
            try
            {
                //Analog IP 1
                #region AnaIP01
                cboTriggerAN0101.Items.Clear();
                // Clearing before the fill keeps each list at exactly two items on a repeat call.
                InitializeTriggerCombo(cboTriggerAN0101);

                cboTriggerAN0102.Items.Clear();
                InitializeTriggerCombo(cboTriggerAN0102);

                cboTriggerAN0103.Items.Clear();
                InitializeTriggerCombo(cboTriggerAN0103);

                cboTriggerAN0104.Items.Clear();
                InitializeTriggerCombo(cboTriggerAN0104);

                cboTriggerAN0105.Items.Clear();
                InitializeTriggerCombo(cboTriggerAN0105); 
                #endregion

                //Analog IP 2
                #region AnaIP02
                cboTriggerAN0201.Items.Clear();
                // The second input's trigger lists, filled the same way.
                InitializeTriggerCombo(cboTriggerAN0201);

                cboTriggerAN0202.Items.Clear();
                InitializeTriggerCombo(cboTriggerAN0202);

                cboTriggerAN0203.Items.Clear();
                InitializeTriggerCombo(cboTriggerAN0203);

                cboTriggerAN0204.Items.Clear();
                InitializeTriggerCombo(cboTriggerAN0204);

                cboTriggerAN0205.Items.Clear();
                InitializeTriggerCombo(cboTriggerAN0205); 
                #endregion
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Index 0 is Falling and 1 is Rising; SetTriggerCombo and GetTriggerCombo rely on this
        /// order.
        /// </summary>
        private void InitializeTriggerCombo(ComboBox combo)
        {
            // An exception is swallowed, and the list may be left short.
            try
            {
                // Index 0, also used for any trigger value other than the two edges.
                combo.Items.Add("Falling");
                // Index 1, the only index that reads back as Rising_Edge.
                combo.Items.Add("Rising");
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region InitializeActionCombo
        /// <summary>
        /// Cleared before filling so the eight actions keep the fixed indexes the action switches
        /// depend on.
        /// </summary>
        private void InitializeActionCombos()
        {
            // One failure stops the remaining lists, which leaves them empty for SetActionCombo.
            try
            {
                //Analog IP 1
                #region AnaIP01
                cboActionAN0101.Items.Clear();
                // Clearing first keeps the list at exactly eight items.
                InitializeActionCombo(cboActionAN0101);

                cboActionAN0102.Items.Clear();
                InitializeActionCombo(cboActionAN0102);

                cboActionAN0103.Items.Clear();
                InitializeActionCombo(cboActionAN0103);

                cboActionAN0104.Items.Clear();
                InitializeActionCombo(cboActionAN0104);

                cboActionAN0105.Items.Clear();
                InitializeActionCombo(cboActionAN0105); 
                #endregion

                //Analog IP 2
                #region AnaIP02
                cboActionAN0201.Items.Clear();
                // The second input's action lists, with the same eight items.
                InitializeActionCombo(cboActionAN0201);

                cboActionAN0202.Items.Clear();
                InitializeActionCombo(cboActionAN0202);

                cboActionAN0203.Items.Clear();
                InitializeActionCombo(cboActionAN0203);

                cboActionAN0204.Items.Clear();
                InitializeActionCombo(cboActionAN0204);

                cboActionAN0205.Items.Clear();
                InitializeActionCombo(cboActionAN0205); 
                #endregion
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Item order is the index map used by SetActionCombo and GetActionCombo: 0 None, 1 Start,
        /// 2 Stop, 3 Clean, 4 Trip, 5 Alarm, 6 Pump Inhibit - Disable, 7 Pump Inhibit - Enable.
        /// Reordering or inserting items here needs the same change in both switches.
        /// </summary>
        private void InitializeActionCombo(ComboBox combo)
        {
            try
            {
                // Index 0 shows both Monitor_00_NoAction and any value SetActionCombo has no case
                // for.
                combo.Items.Add("None");
                // Index 1 maps to Monitor_01_Start_Local.
                combo.Items.Add("Start");
                // Index 2 maps to Monitor_02_Stop_Local.
                combo.Items.Add("Stop");
                // Index 3 maps to Monitor_03_Clean.
                combo.Items.Add("Clean");
                // Index 4 maps to Monitor_04_Fault although the text reads "Trip".
                combo.Items.Add("Trip");
                // Index 5 maps to Monitor_05_Warning although the text reads "Alarm".
                combo.Items.Add("Alarm");
                // Index 6 maps to Monitor_07_Pump_Inhibit_Disable.
                combo.Items.Add("Pump Inhibit - Disable");
                // Index 7 maps to Monitor_08_Pump_Inhibit_Enable.
                combo.Items.Add("Pump Inhibit - Enable");
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region SetActionCombo
        /// <summary>
        /// Selects the list index for an AnaSetPointFunction value. Indexes follow
        /// InitializeActionCombo's item order, not the digits in the enum names:
        /// Monitor_07_Pump_Inhibit_Disable selects 6 and Monitor_08_Pump_Inhibit_Enable selects 7.
        /// </summary>
        private void SetActionCombo(ComboBox combo, int action)
        {
            // Each change of selection raises the action handler, which writes the mapped value
            // back into the settings.
            try
            {
                // Any action value without a case here, including Monitor_00_NoAction, shows as
                // "None" at index 0.
                switch (action)
                {
                    // The enum values are cast to int for the case labels because the settings
                    // hold plain ints.
                    case (int)AnaSetPointFunction.Monitor_01_Start_Local:
                        combo.SelectedIndex = 1;
                        break;

                    case (int)AnaSetPointFunction.Monitor_02_Stop_Local:
                        combo.SelectedIndex = 2;
                        break;

                    case (int)AnaSetPointFunction.Monitor_03_Clean:
                        combo.SelectedIndex = 3;
                        break;

                    case (int)AnaSetPointFunction.Monitor_04_Fault:
                        combo.SelectedIndex = 4;
                        break;

                    case (int)AnaSetPointFunction.Monitor_05_Warning:
                        combo.SelectedIndex = 5;
                        break;

                    // Example: Monitor_07_Pump_Inhibit_Disable selects index 6, "Pump Inhibit -
                    // Disable".
                    case (int)AnaSetPointFunction.Monitor_07_Pump_Inhibit_Disable:
                        combo.SelectedIndex = 6;
                        break;

                    case (int)AnaSetPointFunction.Monitor_08_Pump_Inhibit_Enable:
                        combo.SelectedIndex = 7;
                        break;

                    // Example: Monitor_00_NoAction has no case of its own and lands here,
                    // selecting "None".
                    default:
                        combo.SelectedIndex = 0;
                        break;
                }
            }
            catch (Exception)
            {
                // If the first assignment threw because the list is empty, this one throws too and
                // the exception leaves the method.
                combo.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Maps the selected index back to an AnaSetPointFunction value. No selection (-1) maps to
        /// Monitor_00_NoAction; -1 comes out only if reading the combo throws.
        /// </summary>
        private void GetActionCombo(ComboBox combo, out int action)
        {
            // Set before the try because an out parameter must be assigned on every path,
            // including the catch.
            action = -1;

            // Only reading combo.SelectedIndex can throw inside this try, for example on a null
            // combo.
            try
            {
                // SelectedIndex is -1 when nothing is selected and then falls to default.
                switch (combo.SelectedIndex)
                {
                    // Example: index 1 ("Start") gives Monitor_01_Start_Local.
                    case 1:
                        action = (int)AnaSetPointFunction.Monitor_01_Start_Local;
                        break;

                    case 2:
                        action = (int)AnaSetPointFunction.Monitor_02_Stop_Local;
                        break;

                    case 3:
                        action = (int)AnaSetPointFunction.Monitor_03_Clean;
                        break;

                    case 4:
                        action = (int)AnaSetPointFunction.Monitor_04_Fault;
                        break;

                    case 5:
                        action = (int)AnaSetPointFunction.Monitor_05_Warning;
                        break;

                    // Index 6 gives Monitor_07_Pump_Inhibit_Disable, the reverse of
                    // SetActionCombo's mapping.
                    case 6:
                        action = (int)AnaSetPointFunction.Monitor_07_Pump_Inhibit_Disable;
                        break;

                    case 7:
                        action = (int)AnaSetPointFunction.Monitor_08_Pump_Inhibit_Enable;
                        break;

                    // Covers index 0 ("None"), -1 and any index past 7.
                    default:
                        action = (int)AnaSetPointFunction.Monitor_00_NoAction;
                        break;
                }
            }
            catch (Exception)
            {
                // The same -1 as before the try; the handlers store it as it is.
                action = -1;
            }
        }
        #endregion

        #region SetTriggerCombo
        /// <summary>
        /// Selects index 0 or 1 for an AnaSetPointTrigger value. Errors are swallowed, so an empty
        /// list leaves the selection at -1 and the handler does not run.
        /// </summary>
        private void SetTriggerCombo(ComboBox combo, int trigger)
        {
            try
            {
                // Trigger values other than the two edges display as Falling.
                switch (trigger)
                {
                    // Falling_Edge selects index 0, "Falling".
                    case (int)AnaSetPointTrigger.Falling_Edge:
                        combo.SelectedIndex = 0;
                        break;

                    // Rising_Edge selects index 1, "Rising".
                    case (int)AnaSetPointTrigger.Rising_Edge:
                        combo.SelectedIndex = 1;
                        break;

                    // Unknown values share index 0 with Falling_Edge, so once the handler runs the
                    // setting reads Falling_Edge.
                    default:
                        combo.SelectedIndex = 0;
                        break;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// No selection also reads back as Falling_Edge; -1 comes out only if reading the combo
        /// throws.
        /// </summary>
        private void GetTriggerCombo(ComboBox combo, out int trigger)
        {
            // Assigned before the try because an out parameter must be set on every path.
            trigger = -1;

            try
            {
                // Example: index 1 gives Rising_Edge, while -1 or 0 gives Falling_Edge.
                switch (combo.SelectedIndex)
                {
                    case 0:
                        trigger = (int)AnaSetPointTrigger.Falling_Edge;
                        break;

                    case 1:
                        trigger = (int)AnaSetPointTrigger.Rising_Edge;
                        break;

                    // Covers -1 when nothing is selected.
                    default:
                        trigger = (int)AnaSetPointTrigger.Falling_Edge;
                        break;
                }
            }
            catch (Exception)
            {
                // Only a throw while reading the combo gets here.
                trigger = -1;
            }
        }
        #endregion

        #region SetRawScaledCombo
        /// <summary>
        /// Selects the list index for an AnaSetPointRaw value; any exception is swallowed, as in
        /// SetTriggerCombo.
        /// </summary>
        private void SetRawScaledCombo(ComboBox combo, int raw)
        {
            try
            {
                // Values other than Raw and Scaled display as Raw.
                switch (raw)
                {
                    // Raw selects index 0.
                    case (int)AnaSetPointRaw.Raw:
                        combo.SelectedIndex = 0;
                        break;

                    // Scaled selects index 1.
                    case (int)AnaSetPointRaw.Scaled:
                        combo.SelectedIndex = 1;
                        break;

                    // Unknown values show as Raw, at the same index as Raw itself.
                    default:
                        combo.SelectedIndex = 0;
                        break;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// No selection reads back as Raw; -1 comes out only if reading the combo throws.
        /// </summary>
        private void GetRawScaledCombo(ComboBox combo, out int raw)
        {
            // Default for the catch path, since an out parameter needs a value on every path.
            raw = -1;

            try
            {
                // Example: index 1 gives AnaSetPointRaw.Scaled, while 0 or -1 gives Raw.
                switch (combo.SelectedIndex)
                {
                    case 0:
                        raw = (int)AnaSetPointRaw.Raw;
                        break;

                    case 1:
                        raw = (int)AnaSetPointRaw.Scaled;
                        break;

                    // Covers -1 when nothing is selected.
                    default:
                        raw = (int)AnaSetPointRaw.Raw;
                        break;
                }
            }
            catch (Exception)
            {
                // Reached only if reading the combo throws.
                raw = -1;
            }
        }
        #endregion

        #region LoadPolledValues
        /// <summary>
        /// Skipped until the register collection holds at least one entry; until then the displayed
        /// readings stay as they are. Raw readings come from registers 71 and 72, scaled ones from
        /// 88 and 89. All are unsigned 16-bit values, 0 to 65535.
        /// </summary>
        private void LoadPolledValues()
        {
            // Not wrapped in a try, so an exception from the lookups reaches the caller:
            // CommsCompletionHandler swallows it, the constructor does not.
            if (SessionData.RegisterReadAllCollection.Count > 0)
            {
                //An Inp 1
                ushort address = 71;
                // Each reading is looked up by its own address, and the four lookups do not depend
                // on one another.
                ushort analogueIP01 = SessionData.GetRegisterValue(address);
                // A ushort prints as plain digits with no sign, from 0 to 65535, so the read-only
                // box shows at most five characters.
                maskedTBAnalog01.Text = analogueIP01.ToString();

                //An Inp 2
                address = 72;
                // The second input's raw reading.
                ushort analogueIP02 = SessionData.GetRegisterValue(address);
                maskedTBAnalog02.Text = analogueIP02.ToString();

                //An Inp 1 Scaled
                address = 88;
                // The first input's scaled reading, at address 88.
                ushort analogueIP01Scaled = SessionData.GetRegisterValue(address);
                maskedTBAnalog01Scaled.Text = analogueIP01Scaled.ToString();

                //An Inp 2 Scaled
                address = 89;
                // The second input's scaled reading, at address 89.
                ushort analogueIP02Scaled = SessionData.GetRegisterValue(address);
                maskedTBAnalog02Scaled.Text = analogueIP02Scaled.ToString();
            }
        }
        #endregion

        #endregion

        #region Event Handlers

        #region maskedTBAN01Threshold01_TextChanged
        /// <summary>
        /// Runs on every text change, including those made by LoadInitialValues. The setting takes
        /// the value only when it parses and lies within Monitor01SetPointRangeLo..Hi; otherwise it
        /// is set to -1 and the box shows the allowed range.
        /// </summary>
        private void maskedTBAN01Threshold01_TextChanged(object sender, System.EventArgs e)
        {            
            //Range Check
            SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor01SetPoint = (int)CheckRange(maskedTBAN01Threshold01
                , SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor01SetPointRangeLo
                , SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor01SetPointRangeHi
                , typeof(int));
        }
        #endregion

        #region maskedTBAN01Threshold02_TextChanged
        /// <summary>
        /// Same rule as Threshold01, with this point's own SetPointRangeLo and SetPointRangeHi.
        /// </summary>
        private void maskedTBAN01Threshold02_TextChanged(object sender, System.EventArgs e)
        {
            // The (int) cast unboxes CheckRange's object. It holds an int on both the success and
            // failure paths because typeof(int) is passed.
            SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor02SetPoint = (int)CheckRange(maskedTBAN01Threshold02
                , SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor02SetPointRangeLo
                , SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor02SetPointRangeHi
                , typeof(int));
        }
        #endregion

        #region maskedTBAN01Threshold03_TextChanged
        /// <summary>
        /// Writes Monitor03SetPoint; a failed check stores -1 there until valid text is entered.
        /// </summary>
        private void maskedTBAN01Threshold03_TextChanged(object sender, System.EventArgs e)
        {
            SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor03SetPoint = (int)CheckRange(maskedTBAN01Threshold03
                , SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor03SetPointRangeLo
                , SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor03SetPointRangeHi
                , typeof(int));
        }
        #endregion

        #region maskedTBAN01Threshold04_TextChanged
        /// <summary>
        /// Writes Monitor04SetPoint under the same rule.
        /// </summary>
        private void maskedTBAN01Threshold04_TextChanged(object sender, System.EventArgs e)
        {
            SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor04SetPoint = (int)CheckRange(maskedTBAN01Threshold04
                , SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor04SetPointRangeLo
                , SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor04SetPointRangeHi
                , typeof(int));
        }
        #endregion

        #region maskedTBAN01Threshold05_TextChanged
        /// <summary>
        /// Writes Monitor05SetPoint, the last threshold of the first input.
        /// </summary>
        private void maskedTBAN01Threshold05_TextChanged(object sender, System.EventArgs e)
        {
            SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor05SetPoint = (int)CheckRange(maskedTBAN01Threshold05
                , SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor05SetPointRangeLo
                , SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor05SetPointRangeHi
                , typeof(int));
        }
        #endregion

        #region maskedTBAN01Debounce01_TextChanged
        /// <summary>
        /// Same rule as the thresholds, with the debounce range limits of this monitor point.
        /// </summary>
        private void maskedTBAN01Debounce01_TextChanged(object sender, System.EventArgs e)
        {
            // Example: with debounce limits 0..100, typing "250" stores -1 and shows "Value must
            // be in range 0..100", while "abc" also clears the box.
            SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor01Debounce = (int)CheckRange(maskedTBAN01Debounce01
                , SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor01DebounceRangeLo
                , SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor01DebounceRangeHi
                , typeof(int));
        }
        #endregion

        #region maskedTBAN01Debounce02_TextChanged
        private void maskedTBAN01Debounce02_TextChanged(object sender, System.EventArgs e)
        {
            // Same debounce rule for the second point, with its own limits.
            SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor02Debounce = (int)CheckRange(maskedTBAN01Debounce02
                , SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor02DebounceRangeLo
                , SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor02DebounceRangeHi
                , typeof(int));
        }
        #endregion

        #region maskedTBAN01Debounce03_TextChanged
        private void maskedTBAN01Debounce03_TextChanged(object sender, System.EventArgs e)
        {
            // Writes Monitor03Debounce under the same rule.
            SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor03Debounce = (int)CheckRange(maskedTBAN01Debounce03
                , SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor03DebounceRangeLo
                , SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor03DebounceRangeHi
                , typeof(int));
        }
        #endregion

        #region maskedTBAN01Debounce04_TextChanged
        private void maskedTBAN01Debounce04_TextChanged(object sender, System.EventArgs e)
        {
            // Writes Monitor04Debounce under the same rule.
            SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor04Debounce = (int)CheckRange(maskedTBAN01Debounce04
                , SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor04DebounceRangeLo
                , SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor04DebounceRangeHi
                , typeof(int));
        }
        #endregion

        #region maskedTBAN01Debounce05_TextChanged
        private void maskedTBAN01Debounce05_TextChanged(object sender, System.EventArgs e)
        {
            // Writes Monitor05Debounce, the last debounce box of the first input.
            SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor05Debounce = (int)CheckRange(maskedTBAN01Debounce05
                , SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor05DebounceRangeLo
                , SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor05DebounceRangeHi
                , typeof(int));
        }
        #endregion

        #region cboTriggerAN0101_SelectedIndexChanged
        /// <summary>
        /// Writes the trigger straight into the session settings. It is also raised when
        /// LoadInitialValues sets the selection, and no selection stores Falling_Edge.
        /// </summary>
        private void cboTriggerAN0101_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Replaced by GetTriggerCombo's out value before use.
            int nTrigger = 0;

            // Reads the index that has just changed, whether the user or SetTriggerCombo changed
            // it.
            GetTriggerCombo(cboTriggerAN0101, out nTrigger);

            // Stored with no further check; -1 reaches the setting only when reading the combo
            // threw.
            SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor01Trigger = nTrigger;
        }
        #endregion

        #region cboTriggerAN0102_SelectedIndexChanged
        /// <summary>
        /// Same as the first point's trigger handler, writing Monitor02Trigger.
        /// </summary>
        private void cboTriggerAN0102_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            int nTrigger = 0;

            GetTriggerCombo(cboTriggerAN0102, out nTrigger);

            SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor02Trigger = nTrigger;
        }
        #endregion

        #region cboTriggerAN0103_SelectedIndexChanged
        private void cboTriggerAN0103_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            int nTrigger = 0;

            GetTriggerCombo(cboTriggerAN0103, out nTrigger);

            SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor03Trigger = nTrigger;
        }
        #endregion

        #region cboTriggerAN0104_SelectedIndexChanged
        private void cboTriggerAN0104_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            int nTrigger = 0;

            GetTriggerCombo(cboTriggerAN0104, out nTrigger);

            SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor04Trigger = nTrigger;
        }
        #endregion

        #region cboTriggerAN0105_SelectedIndexChanged
        private void cboTriggerAN0105_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            int nTrigger = 0;

            GetTriggerCombo(cboTriggerAN0105, out nTrigger);

            SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor05Trigger = nTrigger;
        }
        #endregion

        #region cboActionAN0101_SelectedIndexChanged
        /// <summary>
        /// Stores the mapped AnaSetPointFunction at once; both "None" and no selection store
        /// Monitor_00_NoAction.
        /// </summary>
        private void cboActionAN0101_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Replaced by GetActionCombo's out value before use.
            int nAction = 0;

            // Example: choosing "Clean" (index 3) stores Monitor_03_Clean.
            GetActionCombo(cboActionAN0101, out nAction);

            // The setting's name ends in Function, while the list and tooltip call it Action.
            SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor01Function = nAction;
        }
        #endregion

        #region cboActionAN0102_SelectedIndexChanged
        /// <summary>
        /// Same as the first point's action handler, writing Monitor02Function.
        /// </summary>
        private void cboActionAN0102_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            int nAction = 0;

            GetActionCombo(cboActionAN0102, out nAction);

            SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor02Function = nAction;
        }
        #endregion

        #region cboActionAN0103_SelectedIndexChanged
        private void cboActionAN0103_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            int nAction = 0;

            GetActionCombo(cboActionAN0103, out nAction);

            SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor03Function = nAction;
        }
        #endregion

        #region cboActionAN0104_SelectedIndexChanged
        private void cboActionAN0104_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            int nAction = 0;

            GetActionCombo(cboActionAN0104, out nAction);

            SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor04Function = nAction;
        }
        #endregion

        #region cboActionAN0105_SelectedIndexChanged
        private void cboActionAN0105_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            int nAction = 0;

            GetActionCombo(cboActionAN0105, out nAction);

            SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor05Function = nAction;
        }
        #endregion

        #region cboRawScaledAN0101_SelectedIndexChanged
        /// <summary>
        /// Writes the first point's raw/scaled choice; index 1 stores Scaled and any other index
        /// Raw.
        /// </summary>
        private void cboRawScaledAN0101_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            int nRawOrScale = 0;

            // Same out pattern as the trigger and action handlers.
            GetRawScaledCombo(cboRawScaledAN0101, out nRawOrScale);

            SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor01RawOrScaled = nRawOrScale;
        }
        #endregion

        #region cboRawScaledAN0102_SelectedIndexChanged
        private void cboRawScaledAN0102_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            int nRawOrScale = 0;

            GetRawScaledCombo(cboRawScaledAN0102, out nRawOrScale);

            SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor02RawOrScaled = nRawOrScale;
        }
        #endregion

        #region cboRawScaledAN0103_SelectedIndexChanged
        private void cboRawScaledAN0103_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            int nRawOrScale = 0;

            GetRawScaledCombo(cboRawScaledAN0103, out nRawOrScale);

            SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor03RawOrScaled = nRawOrScale;
        }
        #endregion

        #region cboRawScaledAN0104_SelectedIndexChanged
        private void cboRawScaledAN0104_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            int nRawOrScale = 0;

            GetRawScaledCombo(cboRawScaledAN0104, out nRawOrScale);

            SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor04RawOrScaled = nRawOrScale;
        }
        #endregion

        #region cboRawScaledAN0105_SelectedIndexChanged
        private void cboRawScaledAN0105_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            int nRawOrScale = 0;

            GetRawScaledCombo(cboRawScaledAN0105, out nRawOrScale);

            SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor05RawOrScaled = nRawOrScale;
        }
        #endregion

        #region maskedTBAN02Threshold01_TextChanged
        /// <summary>
        /// Same rule as the first input, with the second input's own range limits.
        /// </summary>
        private void maskedTBAN02Threshold01_TextChanged(object sender, System.EventArgs e)
        {
            // Writes AnalogueInput02Settings, checked against the second input's own set point
            // limits.
            SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor01SetPoint = (int)CheckRange(maskedTBAN02Threshold01
                , SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor01SetPointRangeLo
                , SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor01SetPointRangeHi
                , typeof(int));
        }
        #endregion

        #region maskedTBAN02Threshold02_TextChanged
        private void maskedTBAN02Threshold02_TextChanged(object sender, System.EventArgs e)
        {
            SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor02SetPoint = (int)CheckRange(maskedTBAN02Threshold02
                , SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor02SetPointRangeLo
                , SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor02SetPointRangeHi
                , typeof(int));
        }
        #endregion

        #region maskedTBAN02Threshold03_TextChanged
        private void maskedTBAN02Threshold03_TextChanged(object sender, System.EventArgs e)
        {
            SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor03SetPoint = (int)CheckRange(maskedTBAN02Threshold03
                , SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor03SetPointRangeLo
                , SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor03SetPointRangeHi
                , typeof(int));
        }
        #endregion

        #region maskedTBAN02Threshold04_TextChanged
        private void maskedTBAN02Threshold04_TextChanged(object sender, System.EventArgs e)
        {
            SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor04SetPoint = (int)CheckRange(maskedTBAN02Threshold04
                , SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor04SetPointRangeLo
                , SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor04SetPointRangeHi
                , typeof(int));
        }
        #endregion

        #region maskedTBAN02Threshold05_TextChanged
        private void maskedTBAN02Threshold05_TextChanged(object sender, System.EventArgs e)
        {
            SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor05SetPoint = (int)CheckRange(maskedTBAN02Threshold05
                , SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor05SetPointRangeLo
                , SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor05SetPointRangeHi
                , typeof(int));
        }
        #endregion

        #region maskedTBAN02Debounce01_TextChanged
        private void maskedTBAN02Debounce01_TextChanged(object sender, System.EventArgs e)
        {
            // The second input's debounce boxes use the debounce limits from
            // AnalogueInput02Settings.
            SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor01Debounce = (int)CheckRange(maskedTBAN02Debounce01
                , SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor01DebounceRangeLo
                , SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor01DebounceRangeHi
                , typeof(int));
        }
        #endregion

        #region maskedTBAN02Debounce02_TextChanged
        private void maskedTBAN02Debounce02_TextChanged(object sender, System.EventArgs e)
        {
            SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor02Debounce = (int)CheckRange(maskedTBAN02Debounce02
                , SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor02DebounceRangeLo
                , SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor02DebounceRangeHi
                , typeof(int));
        }
        #endregion

        #region maskedTBAN02Debounce03_TextChanged
        private void maskedTBAN02Debounce03_TextChanged(object sender, System.EventArgs e)
        {
            SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor03Debounce = (int)CheckRange(maskedTBAN02Debounce03
                , SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor03DebounceRangeLo
                , SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor03DebounceRangeHi
                , typeof(int));
        }
        #endregion

        #region maskedTBAN02Debounce04_TextChanged
        private void maskedTBAN02Debounce04_TextChanged(object sender, System.EventArgs e)
        {
            SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor04Debounce = (int)CheckRange(maskedTBAN02Debounce04
                , SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor04DebounceRangeLo
                , SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor04DebounceRangeHi
                , typeof(int));
        }
        #endregion

        #region maskedTBAN02Debounce05_TextChanged
        private void maskedTBAN02Debounce05_TextChanged(object sender, System.EventArgs e)
        {
            SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor05Debounce = (int)CheckRange(maskedTBAN02Debounce05
                , SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor05DebounceRangeLo
                , SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor05DebounceRangeHi
                , typeof(int));
        }
        #endregion

        #region cboTriggerAN0201_SelectedIndexChanged
        /// <summary>
        /// The second input's trigger handlers mirror the first input's and write
        /// AnalogueInput02Settings.
        /// </summary>
        private void cboTriggerAN0201_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            int nTrigger = 0;

            GetTriggerCombo(cboTriggerAN0201, out nTrigger);

            SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor01Trigger = nTrigger;
        }
        #endregion

        #region cboTriggerAN0202_SelectedIndexChanged
        private void cboTriggerAN0202_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            int nTrigger = 0;

            GetTriggerCombo(cboTriggerAN0202, out nTrigger);

            SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor02Trigger = nTrigger;
        }
        #endregion

        #region cboTriggerAN0203_SelectedIndexChanged
        private void cboTriggerAN0203_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            int nTrigger = 0;

            GetTriggerCombo(cboTriggerAN0203, out nTrigger);

            SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor03Trigger = nTrigger;
        }
        #endregion

        #region cboTriggerAN0204_SelectedIndexChanged
        private void cboTriggerAN0204_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            int nTrigger = 0;

            GetTriggerCombo(cboTriggerAN0204, out nTrigger);

            SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor04Trigger = nTrigger;
        }
        #endregion

        #region cboTriggerAN0205_SelectedIndexChanged
        private void cboTriggerAN0205_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            int nTrigger = 0;

            GetTriggerCombo(cboTriggerAN0205, out nTrigger);

            SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor05Trigger = nTrigger;
        }
        #endregion

        #region cboActionAN0201_SelectedIndexChanged
        /// <summary>
        /// The second input's action handlers mirror the first input's; no selection stores
        /// Monitor_00_NoAction.
        /// </summary>
        private void cboActionAN0201_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            int nAction = 0;

            GetActionCombo(cboActionAN0201, out nAction);

            SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor01Function = nAction;
        }
        #endregion

        #region cboActionAN0202_SelectedIndexChanged
        private void cboActionAN0202_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            int nAction = 0;

            GetActionCombo(cboActionAN0202, out nAction);

            SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor02Function = nAction;
        }
        #endregion

        #region cboActionAN0203_SelectedIndexChanged
        private void cboActionAN0203_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            int nAction = 0;

            GetActionCombo(cboActionAN0203, out nAction);

            SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor03Function = nAction;
        }
        #endregion

        #region cboActionAN0204_SelectedIndexChanged
        private void cboActionAN0204_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            int nAction = 0;

            GetActionCombo(cboActionAN0204, out nAction);

            SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor04Function = nAction;
        }
        #endregion

        #region cboActionAN0205_SelectedIndexChanged
        private void cboActionAN0205_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            int nAction = 0;

            GetActionCombo(cboActionAN0205, out nAction);

            SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor05Function = nAction;
        }
        #endregion

        #region cboRawScaledAN0201_SelectedIndexChanged
        /// <summary>
        /// The second input's raw/scaled handlers mirror the first input's.
        /// </summary>
        private void cboRawScaledAN0201_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            int nRawOrScale = 0;

            GetRawScaledCombo(cboRawScaledAN0201, out nRawOrScale);

            SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor01RawOrScaled = nRawOrScale;
        }
        #endregion

        #region cboRawScaledAN0202_SelectedIndexChanged
        private void cboRawScaledAN0202_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            int nRawOrScale = 0;

            GetRawScaledCombo(cboRawScaledAN0202, out nRawOrScale);

            SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor02RawOrScaled = nRawOrScale;
        }
        #endregion

        #region cboRawScaledAN0203_SelectedIndexChanged
        private void cboRawScaledAN0203_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            int nRawOrScale = 0;

            GetRawScaledCombo(cboRawScaledAN0203, out nRawOrScale);

            SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor03RawOrScaled = nRawOrScale;
        }
        #endregion

        #region cboRawScaledAN0204_SelectedIndexChanged
        private void cboRawScaledAN0204_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            int nRawOrScale = 0;

            GetRawScaledCombo(cboRawScaledAN0204, out nRawOrScale);

            SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor04RawOrScaled = nRawOrScale;
        }
        #endregion

        #region cboRawScaledAN0205_SelectedIndexChanged
        private void cboRawScaledAN0205_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            int nRawOrScale = 0;

            GetRawScaledCombo(cboRawScaledAN0205, out nRawOrScale);

            SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor05RawOrScaled = nRawOrScale;
        }
        #endregion

        #region maskedTBAN01ScaleInMin_TextChanged
        /// <summary>
        /// Scaling limits accept the full unsigned 16-bit range, 0 to 65535, the same width as the
        /// polled readings; anything else stores -1.
        /// </summary>
        private void maskedTBAN01ScaleInMin_TextChanged(object sender, EventArgs e)
        {
            //Range Check
            SessionData.DeraggerSetting.ScalingSettings.AnalogueInput01.InMin = (int)CheckRange(maskedTBAN01ScaleInMin
                , 0
                , 65535
                , typeof(int));
        }
        #endregion

        #region maskedTBAN01ScaleInMax_TextChanged
        /// <summary>
        /// Example: "65535" is stored as is, "65536" stores -1 and keeps its text, and "1e3" fails
        /// to parse and clears the box.
        /// </summary>
        private void maskedTBAN01ScaleInMax_TextChanged(object sender, EventArgs e)
        {
            //Range Check
            SessionData.DeraggerSetting.ScalingSettings.AnalogueInput01.InMax = (int)CheckRange(maskedTBAN01ScaleInMax
                , 0
                , 65535
                , typeof(int));
        }
        #endregion

        #region maskedTBAN01ScaleOutMin_TextChanged
        /// <summary>
        /// Each limit is checked alone against 0..65535; the Min and Max values are not compared
        /// with each other.
        /// </summary>
        private void maskedTBAN01ScaleOutMin_TextChanged(object sender, EventArgs e)
        {
            //Range Check
            SessionData.DeraggerSetting.ScalingSettings.AnalogueInput01.OutMin = (int)CheckRange(maskedTBAN01ScaleOutMin
                , 0
                , 65535
                , typeof(int));
        }
        #endregion

        #region maskedTBAN01ScaleOutMax_TextChanged
        /// <summary>
        /// Same check for the first input's output maximum.
        /// </summary>
        private void maskedTBAN01ScaleOutMax_TextChanged(object sender, EventArgs e)
        {
            //Range Check
            SessionData.DeraggerSetting.ScalingSettings.AnalogueInput01.OutMax = (int)CheckRange(maskedTBAN01ScaleOutMax
                , 0
                , 65535
                , typeof(int));
        }
        #endregion

        #region maskedTBAN02ScaleInMin_TextChanged
        /// <summary>
        /// Same 0 to 65535 rule as the first input's scaling limits.
        /// </summary>
        private void maskedTBAN02ScaleInMin_TextChanged(object sender, EventArgs e)
        {
            //Range Check
            SessionData.DeraggerSetting.ScalingSettings.AnalogueInput02.InMin = (int)CheckRange(maskedTBAN02ScaleInMin
                , 0
                , 65535
                , typeof(int));
        }
        #endregion

        #region maskedTBAN02ScaleInMax_TextChanged
        /// <summary>
        /// Same check for the second input's input maximum.
        /// </summary>
        private void maskedTBAN02ScaleInMax_TextChanged(object sender, EventArgs e)
        {
            //Range Check
            SessionData.DeraggerSetting.ScalingSettings.AnalogueInput02.InMax = (int)CheckRange(maskedTBAN02ScaleInMax
                , 0
                , 65535
                , typeof(int));
        }
        #endregion

        #region maskedTBAN02ScaleOutMin_TextChanged
        /// <summary>
        /// Same check for the second input's output minimum.
        /// </summary>
        private void maskedTBAN02ScaleOutMin_TextChanged(object sender, EventArgs e)
        {
            //Range Check
            SessionData.DeraggerSetting.ScalingSettings.AnalogueInput02.OutMin = (int)CheckRange(maskedTBAN02ScaleOutMin
                , 0
                , 65535
                , typeof(int));
        }
        #endregion

        #region maskedTBAN02ScaleOutMax_TextChanged
        /// <summary>
        /// The last scaling handler; like the others it writes -1 for text that fails the check.
        /// </summary>
        private void maskedTBAN02ScaleOutMax_TextChanged(object sender, EventArgs e)
        {
            //Range Check
            SessionData.DeraggerSetting.ScalingSettings.AnalogueInput02.OutMax = (int)CheckRange(maskedTBAN02ScaleOutMax
                , 0
                , 65535
                , typeof(int));
        }
        #endregion
        
        #region CheckRange
        /// <summary>
        /// Parses the box text as int or decimal and checks it against loRange..hiRange, both ends
        /// included. On success it clears the box's error and returns the value. On any failure it
        /// returns -1 of the requested type and shows the allowed range next to the box. Every
        /// caller unboxes the result with (int), so callers must pass typeof(int); a boxed decimal
        /// would make that cast throw.
        /// </summary>
        private object CheckRange(MaskedTextBox mtb, int loRange, int hiRange, System.Type type)
        {
            // The -1 default is the failure result. It is replaced just below by a boxed -1 of the
            // requested type, so the failure value has the same type as a successful result.
            object retVal = -1;

            // The type test runs twice: here to pick the failure value, and again inside the try
            // to pick the parser.
            if (type == typeof(decimal))
            {
                // A boxed decimal -1 for decimal callers.
                retVal = (decimal)-1;
            }
            else
            {
                // A boxed int -1; every caller in this screen takes this branch.
                retVal = (int)-1;
            }

            // The try covers both parsing and range checking, so both kinds of failure meet the
            // same catch.
            try
            {
                // Start value only, replaced by the parse below.
                object parsedVal = 0;

                if (type == typeof(decimal))
                {
                    // decimal.Parse follows the current culture's number format, so the decimal
                    // separator depends on the user's regional settings.
                    parsedVal = decimal.Parse(mtb.Text);
                    // Limits are widened to decimal so fractional entries compare exactly; for
                    // example 10.5 against 0..10 fails.
                    if ((decimal)parsedVal < (decimal)loRange || (decimal)parsedVal > (decimal)hiRange)
                    {
                        // Thrown only to reach the catch block, so out-of-range values take the
                        // same -1 and error-message path as unparsable ones. Example: "1500"
                        // against 0..1000 returns -1 and shows "Value must be in range 0..1000".
                        throw new Exception("Value out of range");
                    }
                    // Stored as decimal, so the caller gets the same type as the failure value.
                    retVal = (decimal)parsedVal;
                }
                else
                {
                    // int.Parse accepts an optional sign and surrounding spaces but no decimal
                    // point or digit separators: " 42 " parses to 42, while "4.2" and "1,000"
                    // throw FormatException and the box is cleared.
                    parsedVal = int.Parse(mtb.Text);
                    // Both ends are included: against 0..65535, 0 and 65535 pass while -1 and
                    // 65536 fail.
                    if ((int)parsedVal < loRange || (int)parsedVal > hiRange)
                    {
                        // Out of range is not a FormatException, so the catch keeps the typed
                        // text.
                        throw new Exception("Value out of range");
                    }
                    // A boxed int for the caller's (int) unboxing.
                    retVal = (int)parsedVal;
                }

                // Cleared only after both the parse and the range check pass, so the error icon
                // stays until the text is valid.
                errorProviderAnalogSetpoints.SetError(mtb, "");
            }
            catch (Exception e)
            {
                // An entry too large for int, such as "99999999999", throws OverflowException
                // rather than FormatException. So it keeps its text while still returning -1.
                if (e is FormatException)
                {
                    // Only a parse failure clears the text; an out-of-range number stays visible
                    // so the user can correct it. Clearing raises TextChanged once more. This
                    // method then runs again on the empty text, fails to parse it, and leaves the
                    // error shown.
                    mtb.Text = string.Empty;
                }

                // Built from the limits passed in. Example: the scaling boxes show "Value must be
                // in range 0..65535".
                string format = "Value must be in range " + loRange + ".." + hiRange;
                // SetError replaces any earlier message on this box.
                errorProviderAnalogSetpoints.SetError(mtb, format);
            }

            // On failure retVal still holds the boxed -1 set before the try.
            return retVal;
        } 
        #endregion
        #endregion

        /// <summary>
        /// Removing a control from its parent does not dispose it, so this screen disposes itself
        /// as soon as it loses its parent. That stops the poll timer and detaches the comms
        /// handler.
        /// </summary>
        private void Analogues_ParentChanged( object sender, EventArgs e )
		{
			// ParentChanged also fires when the screen is first added to the panel; Parent is then
			// set and nothing happens.
			if( Parent == null )
				this.Dispose();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components holds the tooltip and error provider, so they are disposed only on the
			// disposing path.
			if( disposing )
				if (components != null)				
					components.Dispose();
			

			//stop all activity

			// Shut down the timers
			timerReadAnalogues.Stop();
			// The timer was created outside components, so it is disposed here and not with them.
			// Timer and handler clean-up run whether or not disposing is true.
			timerReadAnalogues.Dispose();
			// Dropping the field releases this screen's reference to the disposed timer.
			timerReadAnalogues = null;

            //De register completion handler from event
            if (completionHandler != null)
            {
                // Uses the delegate stored in the constructor, so the shared worker stops calling
                // CommsCompletionHandler on this screen.
                SessionData.DeraggerCommsManagerBGW.RunWorkerCompleted -= completionHandler;
                // Nulled so a second Dispose skips the detach.
                completionHandler = null;
            }

			// The base class runs last, after the timer and the comms handler are released.
			base.Dispose( disposing );
		}

        /// <summary>
        /// Runs when focus enters the first tab page.
        /// </summary>
        private void tabPageAnaIP01_Enter(object sender, EventArgs e)
        {
            // The enable checkbox and its label are single controls shared by both tabs. Adding
            // them to this tab's scaling table moves them out of the other one, since a control
            // has only one parent. Row 0 of both scaling tables is left free for them.
            tableLayoutPanelAna1Scaling.Controls.Add(checkBoxAnalogsEnable, 1, 0);
            // Column 0 of row 0 holds the label and column 1 the checkbox, matching the designer
            // layout.
            tableLayoutPanelAna1Scaling.Controls.Add(labelAnalogsEnable, 0, 0);
        }

        /// <summary>
        /// Runs when focus enters the second tab page.
        /// </summary>
        private void tabPageAnaIP02_Enter(object sender, EventArgs e)
        {
            // Same move as on the first tab, into the second input's scaling table.
            tableLayoutPanelAna2Scaling.Controls.Add(checkBoxAnalogsEnable, 1, 0);
            // The second table's row 0 is otherwise empty, so the pair takes the same cells there.
            tableLayoutPanelAna2Scaling.Controls.Add(labelAnalogsEnable, 0, 0);
        }

        /// <summary>
        /// Handles user clicks and LoadInitialValues alike; a checkbox value needs no range check.
        /// </summary>
        private void checkBoxAnalogsEnable_CheckedChanged(object sender, EventArgs e)
        {
            // Also raised when LoadInitialValues sets Checked, which writes the loaded value back.
            SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueAppUserEnable = checkBoxAnalogsEnable.Checked;
        }

        /// <summary>
        /// Receives the completion of every request run by the shared comms worker, not only those
        /// this screen queued, and dispatches on the request type. Any exception is swallowed here.
        /// A cancelled or failed run, or a Result that is not a DeraggerCommsRequest, only restores
        /// the groups and the cursor.
        /// </summary>
        private void CommsCompletionHandler(object sender, RunWorkerCompletedEventArgs e)
        {
            // Any exception, including one from LoadPolledValues or LoadInitialValues, ends the
            // handler with nothing more done.
            try
            {
                // Result is read only when the request neither failed nor was cancelled, because
                // RunWorkerCompletedEventArgs.Result throws in both of those cases.
                if (!e.Cancelled && e.Error == null && e.Result is DeraggerCommsRequest)
                {
                    // The is test in the condition above guarantees this cast succeeds.
                    DeraggerCommsRequest deraggerComms = (DeraggerCommsRequest)e.Result;

                    // Each completion takes at most one branch; request types not listed here are
                    // ignored.
                    if (deraggerComms is ReadAnalogInputs)
                    {
                        //Read analog input values
                        LoadPolledValues();
                    }
                    else if (deraggerComms is LoadDefaultsRequest)
                    {
                        // Reloads the controls with the defaults; their change handlers then store
                        // those defaults as the session settings.
                        LoadInitialValues(true);
                    }
                    else if (deraggerComms is AnalogueInputSetPtsWriteRequest)
                    {
                        // Restores the normal cursor once a write of these set points completes.
                        this.Cursor = Cursors.Default;
                    }
                    else if (deraggerComms is ReadAnalogSetpointConfig)
                    {
                        //update session data
                        SessionData.DeraggerSetting.AnalogueSetPointSettings.LoadSessionDataFromDeragger();
                        // Scaling for both inputs is refreshed along with the set points, because
                        // LoadInitialValues below reads both.
                        SessionData.DeraggerSetting.ScalingSettings.AnalogueInput01.LoadSessionDataFromDeragger();
                        // The second input's scaling is refreshed in the same step.
                        SessionData.DeraggerSetting.ScalingSettings.AnalogueInput02.LoadSessionDataFromDeragger();

                        //update screen
                        LoadInitialValues(false);
                        // The groups are enabled only after the reload, so no edit is made to
                        // values the device reply is about to overwrite.
                        grpBoxAnalog01.Enabled = true;
                        // Both groups are enabled together, whichever tab is showing.
                        grpBoxAnalog02.Enabled = true;
                        // Restores the wait cursor set in the constructor.
                        this.Cursor = Cursors.Default;
                    }
                    else if (deraggerComms is RefreshScreenRequest)
                    {
                        // If the connection state changed since this screen was built, the whole
                        // screen is replaced with Applications instead of being reloaded.
                        if (IsConnectedOnLoad != SessionData.IsConnectedToDeragger())
                        {
                            // Clearing the panel takes this control off its parent, which makes
                            // Analogues_ParentChanged dispose it; Controls.Clear itself disposes
                            // nothing. After this the block uses only _panel and the new control.
                            _panel.Controls.Clear();
                            // The new screen is built on the same host panel this one was given.
                            Applications currentControl = new Applications(_panel);
                            // Recorded so timerReadAnalogues_Tick sees another type and stops
                            // queueing reads, even before this instance is disposed.
                            SessionData.CurrentControl = currentControl;
                            // Adding the new control to the panel shows it in place of this
                            // screen.
                            _panel.Controls.Add(currentControl);
                        }
                        else
                        {
                            // Connection unchanged: the controls are refreshed from the session
                            // settings, and their handlers write those same values back.
                            LoadInitialValues(false);
                        }
                    }
                }
                else
                {
                    // Runs for any failed or cancelled completion, whichever screen queued the
                    // request, and for a Result that is not a request.
                    grpBoxAnalog01.Enabled = true;
                    grpBoxAnalog02.Enabled = true;
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// A Windows Forms timer ticks on the UI thread. The type check stops polling while another
        /// screen is the current control, even before this instance is disposed; nothing is queued
        /// while disconnected. Replies come back through CommsCompletionHandler, which calls
        /// LoadPolledValues.
        /// </summary>
        private void timerReadAnalogues_Tick(object sender, EventArgs e)
        {
            // Both conditions are checked on every tick, so polling resumes by itself when the
            // connection returns while this screen is current.
            if (SessionData.CurrentControl.GetType() == typeof(Analogues)
                    && SessionData.IsConnectedToDeragger())
            {
                // A new request object is built for each tick.
                ReadAnalogInputs raRequest = new ReadAnalogInputs();
                // Queued with 2 as the last argument, where the constructor's set point read
                // passes 1.
                SessionData.AddCommsRequest(raRequest, false, 2);
            }
        }

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.grpBoxAnalog02 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelAna2Scaling = new System.Windows.Forms.TableLayoutPanel();
            this.maskedTBAnalog02Scaled = new System.Windows.Forms.MaskedTextBox();
            this.maskedTBAnalog02 = new System.Windows.Forms.MaskedTextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.maskedTBAN02ScaleInMax = new System.Windows.Forms.MaskedTextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.maskedTBAN02ScaleOutMax = new System.Windows.Forms.MaskedTextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.maskedTBAN02ScaleInMin = new System.Windows.Forms.MaskedTextBox();
            this.maskedTBAN02ScaleOutMin = new System.Windows.Forms.MaskedTextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.cboRawScaledAN0203 = new System.Windows.Forms.ComboBox();
            this.cboRawScaledAN0202 = new System.Windows.Forms.ComboBox();
            this.cboRawScaledAN0201 = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.maskedTBAN02Debounce05 = new System.Windows.Forms.MaskedTextBox();
            this.maskedTBAN02Debounce04 = new System.Windows.Forms.MaskedTextBox();
            this.maskedTBAN02Debounce03 = new System.Windows.Forms.MaskedTextBox();
            this.maskedTBAN02Debounce02 = new System.Windows.Forms.MaskedTextBox();
            this.maskedTBAN02Debounce01 = new System.Windows.Forms.MaskedTextBox();
            this.lblActionAN0201 = new System.Windows.Forms.Label();
            this.lblTriggerAN0201 = new System.Windows.Forms.Label();
            this.lblValueAN0201 = new System.Windows.Forms.Label();
            this.cboActionAN0205 = new System.Windows.Forms.ComboBox();
            this.cboTriggerAN0205 = new System.Windows.Forms.ComboBox();
            this.maskedTBAN02Threshold05 = new System.Windows.Forms.MaskedTextBox();
            this.maskedTBAN02Threshold04 = new System.Windows.Forms.MaskedTextBox();
            this.maskedTBAN02Threshold03 = new System.Windows.Forms.MaskedTextBox();
            this.maskedTBAN02Threshold02 = new System.Windows.Forms.MaskedTextBox();
            this.maskedTBAN02Threshold01 = new System.Windows.Forms.MaskedTextBox();
            this.cboTriggerAN0204 = new System.Windows.Forms.ComboBox();
            this.cboTriggerAN0203 = new System.Windows.Forms.ComboBox();
            this.cboTriggerAN0202 = new System.Windows.Forms.ComboBox();
            this.cboTriggerAN0201 = new System.Windows.Forms.ComboBox();
            this.cboActionAN0204 = new System.Windows.Forms.ComboBox();
            this.cboActionAN0203 = new System.Windows.Forms.ComboBox();
            this.cboActionAN0202 = new System.Windows.Forms.ComboBox();
            this.cboActionAN0201 = new System.Windows.Forms.ComboBox();
            this.lblAN02SP05 = new System.Windows.Forms.Label();
            this.lblAN02SP04 = new System.Windows.Forms.Label();
            this.lblAN02SP03 = new System.Windows.Forms.Label();
            this.lblAN02SP02 = new System.Windows.Forms.Label();
            this.lblAN02SP01 = new System.Windows.Forms.Label();
            this.cboRawScaledAN0204 = new System.Windows.Forms.ComboBox();
            this.cboRawScaledAN0205 = new System.Windows.Forms.ComboBox();
            this.toolTipAnalogSetpoints = new System.Windows.Forms.ToolTip(this.components);
            this.errorProviderAnalogSetpoints = new System.Windows.Forms.ErrorProvider(this.components);
            this.tabPageAnaIP02 = new System.Windows.Forms.TabPage();
            this.tabAnalogues = new System.Windows.Forms.TabControl();
            this.tabPageAnaIP01 = new System.Windows.Forms.TabPage();
            this.grpBoxAnalog01 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelAna1Scaling = new System.Windows.Forms.TableLayoutPanel();
            this.checkBoxAnalogsEnable = new System.Windows.Forms.CheckBox();
            this.labelAnalogsEnable = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.maskedTBAN01ScaleInMax = new System.Windows.Forms.MaskedTextBox();
            this.maskedTBAN01ScaleInMin = new System.Windows.Forms.MaskedTextBox();
            this.lblInMin = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.maskedTBAN01ScaleOutMin = new System.Windows.Forms.MaskedTextBox();
            this.maskedTBAN01ScaleOutMax = new System.Windows.Forms.MaskedTextBox();
            this.lblCurValueAN01 = new System.Windows.Forms.Label();
            this.maskedTBAnalog01 = new System.Windows.Forms.MaskedTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.maskedTBAnalog01Scaled = new System.Windows.Forms.MaskedTextBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.cboRawScaledAN0103 = new System.Windows.Forms.ComboBox();
            this.cboRawScaledAN0102 = new System.Windows.Forms.ComboBox();
            this.cboRawScaledAN0101 = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.maskedTBAN01Debounce05 = new System.Windows.Forms.MaskedTextBox();
            this.maskedTBAN01Debounce04 = new System.Windows.Forms.MaskedTextBox();
            this.maskedTBAN01Debounce03 = new System.Windows.Forms.MaskedTextBox();
            this.maskedTBAN01Debounce02 = new System.Windows.Forms.MaskedTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblActionAN0101 = new System.Windows.Forms.Label();
            this.lblTriggerAN0101 = new System.Windows.Forms.Label();
            this.lblValueAN0101 = new System.Windows.Forms.Label();
            this.cboActionAN0105 = new System.Windows.Forms.ComboBox();
            this.cboTriggerAN0105 = new System.Windows.Forms.ComboBox();
            this.maskedTBAN01Threshold05 = new System.Windows.Forms.MaskedTextBox();
            this.maskedTBAN01Threshold04 = new System.Windows.Forms.MaskedTextBox();
            this.maskedTBAN01Threshold03 = new System.Windows.Forms.MaskedTextBox();
            this.maskedTBAN01Threshold02 = new System.Windows.Forms.MaskedTextBox();
            this.maskedTBAN01Threshold01 = new System.Windows.Forms.MaskedTextBox();
            this.cboTriggerAN0104 = new System.Windows.Forms.ComboBox();
            this.cboTriggerAN0103 = new System.Windows.Forms.ComboBox();
            this.cboTriggerAN0102 = new System.Windows.Forms.ComboBox();
            this.cboTriggerAN0101 = new System.Windows.Forms.ComboBox();
            this.cboActionAN0104 = new System.Windows.Forms.ComboBox();
            this.cboActionAN0103 = new System.Windows.Forms.ComboBox();
            this.cboActionAN0102 = new System.Windows.Forms.ComboBox();
            this.cboActionAN0101 = new System.Windows.Forms.ComboBox();
            this.lblAN01SP05 = new System.Windows.Forms.Label();
            this.lblAN01SP04 = new System.Windows.Forms.Label();
            this.lblAN01SP03 = new System.Windows.Forms.Label();
            this.lblAN01SP02 = new System.Windows.Forms.Label();
            this.lblAN01SP01 = new System.Windows.Forms.Label();
            this.maskedTBAN01Debounce01 = new System.Windows.Forms.MaskedTextBox();
            this.cboRawScaledAN0104 = new System.Windows.Forms.ComboBox();
            this.cboRawScaledAN0105 = new System.Windows.Forms.ComboBox();
            this.grpBoxAnalog02.SuspendLayout();
            this.tableLayoutPanelAna2Scaling.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderAnalogSetpoints)).BeginInit();
            this.tabPageAnaIP02.SuspendLayout();
            this.tabAnalogues.SuspendLayout();
            this.tabPageAnaIP01.SuspendLayout();
            this.grpBoxAnalog01.SuspendLayout();
            this.tableLayoutPanelAna1Scaling.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpBoxAnalog02
            // 
            this.grpBoxAnalog02.BackColor = System.Drawing.SystemColors.Control;
            this.grpBoxAnalog02.Controls.Add(this.tableLayoutPanelAna2Scaling);
            this.grpBoxAnalog02.Controls.Add(this.tableLayoutPanel2);
            this.grpBoxAnalog02.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.grpBoxAnalog02.Location = new System.Drawing.Point(5, 5);
            this.grpBoxAnalog02.Name = "grpBoxAnalog02";
            this.grpBoxAnalog02.Size = new System.Drawing.Size(730, 260);
            this.grpBoxAnalog02.TabIndex = 2;
            this.grpBoxAnalog02.TabStop = false;
            // 
            // tableLayoutPanelAna2Scaling
            // 
            this.tableLayoutPanelAna2Scaling.ColumnCount = 3;
            this.tableLayoutPanelAna2Scaling.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 94F));
            this.tableLayoutPanelAna2Scaling.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanelAna2Scaling.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 6F));
            this.tableLayoutPanelAna2Scaling.Controls.Add(this.maskedTBAnalog02Scaled, 1, 7);
            this.tableLayoutPanelAna2Scaling.Controls.Add(this.maskedTBAnalog02, 1, 6);
            this.tableLayoutPanelAna2Scaling.Controls.Add(this.label13, 0, 7);
            this.tableLayoutPanelAna2Scaling.Controls.Add(this.maskedTBAN02ScaleInMax, 1, 2);
            this.tableLayoutPanelAna2Scaling.Controls.Add(this.label14, 0, 6);
            this.tableLayoutPanelAna2Scaling.Controls.Add(this.label6, 0, 4);
            this.tableLayoutPanelAna2Scaling.Controls.Add(this.maskedTBAN02ScaleOutMax, 1, 4);
            this.tableLayoutPanelAna2Scaling.Controls.Add(this.label12, 0, 1);
            this.tableLayoutPanelAna2Scaling.Controls.Add(this.maskedTBAN02ScaleInMin, 1, 1);
            this.tableLayoutPanelAna2Scaling.Controls.Add(this.maskedTBAN02ScaleOutMin, 1, 3);
            this.tableLayoutPanelAna2Scaling.Controls.Add(this.label10, 0, 3);
            this.tableLayoutPanelAna2Scaling.Controls.Add(this.label11, 0, 2);
            this.tableLayoutPanelAna2Scaling.Location = new System.Drawing.Point(540, 16);
            this.tableLayoutPanelAna2Scaling.Name = "tableLayoutPanelAna2Scaling";
            this.tableLayoutPanelAna2Scaling.RowCount = 10;
            this.tableLayoutPanelAna2Scaling.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanelAna2Scaling.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanelAna2Scaling.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanelAna2Scaling.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanelAna2Scaling.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanelAna2Scaling.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanelAna2Scaling.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanelAna2Scaling.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanelAna2Scaling.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanelAna2Scaling.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanelAna2Scaling.Size = new System.Drawing.Size(170, 204);
            this.tableLayoutPanelAna2Scaling.TabIndex = 3;
            // 
            // maskedTBAnalog02Scaled
            // 
            this.maskedTBAnalog02Scaled.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.maskedTBAnalog02Scaled.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maskedTBAnalog02Scaled.Location = new System.Drawing.Point(97, 178);
            this.maskedTBAnalog02Scaled.Name = "maskedTBAnalog02Scaled";
            this.maskedTBAnalog02Scaled.ReadOnly = true;
            this.maskedTBAnalog02Scaled.Size = new System.Drawing.Size(64, 21);
            this.maskedTBAnalog02Scaled.TabIndex = 7;
            this.maskedTBAnalog02Scaled.Text = "0";
            this.maskedTBAnalog02Scaled.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // maskedTBAnalog02
            // 
            this.maskedTBAnalog02.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.maskedTBAnalog02.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maskedTBAnalog02.Location = new System.Drawing.Point(97, 153);
            this.maskedTBAnalog02.Name = "maskedTBAnalog02";
            this.maskedTBAnalog02.ReadOnly = true;
            this.maskedTBAnalog02.Size = new System.Drawing.Size(64, 21);
            this.maskedTBAnalog02.TabIndex = 8;
            this.maskedTBAnalog02.Text = "0";
            this.maskedTBAnalog02.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label13
            // 
            this.label13.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.label13.Location = new System.Drawing.Point(3, 181);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(70, 13);
            this.label13.TabIndex = 0;
            this.label13.Text = "Scaled Value";
            // 
            // maskedTBAN02ScaleInMax
            // 
            this.maskedTBAN02ScaleInMax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.maskedTBAN02ScaleInMax.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.maskedTBAN02ScaleInMax.Location = new System.Drawing.Point(97, 53);
            this.maskedTBAN02ScaleInMax.Name = "maskedTBAN02ScaleInMax";
            this.maskedTBAN02ScaleInMax.Size = new System.Drawing.Size(64, 21);
            this.maskedTBAN02ScaleInMax.TabIndex = 3;
            this.maskedTBAN02ScaleInMax.Text = "0";
            this.maskedTBAN02ScaleInMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.maskedTBAN02ScaleInMax.TextChanged += new System.EventHandler(this.maskedTBAN02ScaleInMax_TextChanged);
            // 
            // label14
            // 
            this.label14.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.label14.Location = new System.Drawing.Point(3, 156);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(59, 13);
            this.label14.TabIndex = 0;
            this.label14.Text = "Raw Value";
            // 
            // label6
            // 
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.label6.Location = new System.Drawing.Point(3, 106);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(77, 13);
            this.label6.TabIndex = 5;
            this.label6.Text = "Scale Out Max";
            // 
            // maskedTBAN02ScaleOutMax
            // 
            this.maskedTBAN02ScaleOutMax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.maskedTBAN02ScaleOutMax.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.maskedTBAN02ScaleOutMax.Location = new System.Drawing.Point(97, 103);
            this.maskedTBAN02ScaleOutMax.Name = "maskedTBAN02ScaleOutMax";
            this.maskedTBAN02ScaleOutMax.Size = new System.Drawing.Size(64, 21);
            this.maskedTBAN02ScaleOutMax.TabIndex = 6;
            this.maskedTBAN02ScaleOutMax.Text = "0";
            this.maskedTBAN02ScaleOutMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.maskedTBAN02ScaleOutMax.TextChanged += new System.EventHandler(this.maskedTBAN02ScaleOutMax_TextChanged);
            // 
            // label12
            // 
            this.label12.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.label12.Location = new System.Drawing.Point(3, 31);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(66, 13);
            this.label12.TabIndex = 0;
            this.label12.Text = "Scale In Min";
            // 
            // maskedTBAN02ScaleInMin
            // 
            this.maskedTBAN02ScaleInMin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.maskedTBAN02ScaleInMin.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.maskedTBAN02ScaleInMin.Location = new System.Drawing.Point(97, 28);
            this.maskedTBAN02ScaleInMin.Name = "maskedTBAN02ScaleInMin";
            this.maskedTBAN02ScaleInMin.Size = new System.Drawing.Size(64, 21);
            this.maskedTBAN02ScaleInMin.TabIndex = 1;
            this.maskedTBAN02ScaleInMin.Text = "0";
            this.maskedTBAN02ScaleInMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.maskedTBAN02ScaleInMin.TextChanged += new System.EventHandler(this.maskedTBAN02ScaleInMin_TextChanged);
            // 
            // maskedTBAN02ScaleOutMin
            // 
            this.maskedTBAN02ScaleOutMin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.maskedTBAN02ScaleOutMin.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.maskedTBAN02ScaleOutMin.Location = new System.Drawing.Point(97, 78);
            this.maskedTBAN02ScaleOutMin.Name = "maskedTBAN02ScaleOutMin";
            this.maskedTBAN02ScaleOutMin.Size = new System.Drawing.Size(64, 21);
            this.maskedTBAN02ScaleOutMin.TabIndex = 4;
            this.maskedTBAN02ScaleOutMin.Text = "0";
            this.maskedTBAN02ScaleOutMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.maskedTBAN02ScaleOutMin.TextChanged += new System.EventHandler(this.maskedTBAN02ScaleOutMin_TextChanged);
            // 
            // label10
            // 
            this.label10.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.label10.Location = new System.Drawing.Point(3, 81);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(74, 13);
            this.label10.TabIndex = 0;
            this.label10.Text = "Scale Out Min";
            // 
            // label11
            // 
            this.label11.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.label11.Location = new System.Drawing.Point(3, 56);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(69, 13);
            this.label11.TabIndex = 2;
            this.label11.Text = "Scale In Max";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.BackColor = System.Drawing.SystemColors.Control;
            this.tableLayoutPanel2.ColumnCount = 7;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tableLayoutPanel2.Controls.Add(this.cboRawScaledAN0203, 5, 3);
            this.tableLayoutPanel2.Controls.Add(this.cboRawScaledAN0202, 5, 2);
            this.tableLayoutPanel2.Controls.Add(this.cboRawScaledAN0201, 5, 1);
            this.tableLayoutPanel2.Controls.Add(this.label4, 5, 0);
            this.tableLayoutPanel2.Controls.Add(this.label2, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.maskedTBAN02Debounce05, 2, 5);
            this.tableLayoutPanel2.Controls.Add(this.maskedTBAN02Debounce04, 2, 4);
            this.tableLayoutPanel2.Controls.Add(this.maskedTBAN02Debounce03, 2, 3);
            this.tableLayoutPanel2.Controls.Add(this.maskedTBAN02Debounce02, 2, 2);
            this.tableLayoutPanel2.Controls.Add(this.maskedTBAN02Debounce01, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblActionAN0201, 4, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblTriggerAN0201, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblValueAN0201, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.cboActionAN0205, 4, 5);
            this.tableLayoutPanel2.Controls.Add(this.cboTriggerAN0205, 3, 5);
            this.tableLayoutPanel2.Controls.Add(this.maskedTBAN02Threshold05, 1, 5);
            this.tableLayoutPanel2.Controls.Add(this.maskedTBAN02Threshold04, 1, 4);
            this.tableLayoutPanel2.Controls.Add(this.maskedTBAN02Threshold03, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.maskedTBAN02Threshold02, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.maskedTBAN02Threshold01, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.cboTriggerAN0204, 3, 4);
            this.tableLayoutPanel2.Controls.Add(this.cboTriggerAN0203, 3, 3);
            this.tableLayoutPanel2.Controls.Add(this.cboTriggerAN0202, 3, 2);
            this.tableLayoutPanel2.Controls.Add(this.cboTriggerAN0201, 3, 1);
            this.tableLayoutPanel2.Controls.Add(this.cboActionAN0204, 4, 4);
            this.tableLayoutPanel2.Controls.Add(this.cboActionAN0203, 4, 3);
            this.tableLayoutPanel2.Controls.Add(this.cboActionAN0202, 4, 2);
            this.tableLayoutPanel2.Controls.Add(this.cboActionAN0201, 4, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblAN02SP05, 0, 5);
            this.tableLayoutPanel2.Controls.Add(this.lblAN02SP04, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this.lblAN02SP03, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.lblAN02SP02, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.lblAN02SP01, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.cboRawScaledAN0204, 5, 4);
            this.tableLayoutPanel2.Controls.Add(this.cboRawScaledAN0205, 5, 5);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(8, 16);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 6;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(460, 180);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // cboRawScaledAN0203
            // 
            this.cboRawScaledAN0203.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cboRawScaledAN0203.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRawScaledAN0203.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.cboRawScaledAN0203.FormattingEnabled = true;
            this.cboRawScaledAN0203.Location = new System.Drawing.Point(378, 93);
            this.cboRawScaledAN0203.Name = "cboRawScaledAN0203";
            this.cboRawScaledAN0203.Size = new System.Drawing.Size(64, 23);
            this.cboRawScaledAN0203.TabIndex = 15;
            this.cboRawScaledAN0203.SelectedIndexChanged += new System.EventHandler(this.cboRawScaledAN0203_SelectedIndexChanged);
            // 
            // cboRawScaledAN0202
            // 
            this.cboRawScaledAN0202.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cboRawScaledAN0202.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRawScaledAN0202.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.cboRawScaledAN0202.FormattingEnabled = true;
            this.cboRawScaledAN0202.Location = new System.Drawing.Point(378, 63);
            this.cboRawScaledAN0202.Name = "cboRawScaledAN0202";
            this.cboRawScaledAN0202.Size = new System.Drawing.Size(64, 23);
            this.cboRawScaledAN0202.TabIndex = 10;
            this.cboRawScaledAN0202.SelectedIndexChanged += new System.EventHandler(this.cboRawScaledAN0202_SelectedIndexChanged);
            // 
            // cboRawScaledAN0201
            // 
            this.cboRawScaledAN0201.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cboRawScaledAN0201.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRawScaledAN0201.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.cboRawScaledAN0201.FormattingEnabled = true;
            this.cboRawScaledAN0201.Location = new System.Drawing.Point(378, 33);
            this.cboRawScaledAN0201.Name = "cboRawScaledAN0201";
            this.cboRawScaledAN0201.Size = new System.Drawing.Size(64, 23);
            this.cboRawScaledAN0201.TabIndex = 5;
            this.cboRawScaledAN0201.SelectedIndexChanged += new System.EventHandler(this.cboRawScaledAN0201_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.label4.Location = new System.Drawing.Point(378, 2);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 26);
            this.label4.TabIndex = 0;
            this.label4.Text = "Raw or\r\nScaled";
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label2.Location = new System.Drawing.Point(88, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(64, 15);
            this.label2.TabIndex = 0;
            this.label2.Text = "Debounce";
            // 
            // maskedTBAN02Debounce05
            // 
            this.maskedTBAN02Debounce05.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.maskedTBAN02Debounce05.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.maskedTBAN02Debounce05.Location = new System.Drawing.Point(88, 154);
            this.maskedTBAN02Debounce05.Name = "maskedTBAN02Debounce05";
            this.maskedTBAN02Debounce05.Size = new System.Drawing.Size(64, 21);
            this.maskedTBAN02Debounce05.TabIndex = 22;
            this.maskedTBAN02Debounce05.Text = "0";
            this.maskedTBAN02Debounce05.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.maskedTBAN02Debounce05.TextChanged += new System.EventHandler(this.maskedTBAN02Debounce05_TextChanged);
            // 
            // maskedTBAN02Debounce04
            // 
            this.maskedTBAN02Debounce04.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.maskedTBAN02Debounce04.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.maskedTBAN02Debounce04.Location = new System.Drawing.Point(88, 124);
            this.maskedTBAN02Debounce04.Name = "maskedTBAN02Debounce04";
            this.maskedTBAN02Debounce04.Size = new System.Drawing.Size(64, 21);
            this.maskedTBAN02Debounce04.TabIndex = 17;
            this.maskedTBAN02Debounce04.Text = "0";
            this.maskedTBAN02Debounce04.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.maskedTBAN02Debounce04.TextChanged += new System.EventHandler(this.maskedTBAN02Debounce04_TextChanged);
            // 
            // maskedTBAN02Debounce03
            // 
            this.maskedTBAN02Debounce03.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.maskedTBAN02Debounce03.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.maskedTBAN02Debounce03.Location = new System.Drawing.Point(88, 94);
            this.maskedTBAN02Debounce03.Name = "maskedTBAN02Debounce03";
            this.maskedTBAN02Debounce03.Size = new System.Drawing.Size(64, 21);
            this.maskedTBAN02Debounce03.TabIndex = 12;
            this.maskedTBAN02Debounce03.Text = "0";
            this.maskedTBAN02Debounce03.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.maskedTBAN02Debounce03.TextChanged += new System.EventHandler(this.maskedTBAN02Debounce03_TextChanged);
            // 
            // maskedTBAN02Debounce02
            // 
            this.maskedTBAN02Debounce02.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.maskedTBAN02Debounce02.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.maskedTBAN02Debounce02.Location = new System.Drawing.Point(88, 64);
            this.maskedTBAN02Debounce02.Name = "maskedTBAN02Debounce02";
            this.maskedTBAN02Debounce02.Size = new System.Drawing.Size(64, 21);
            this.maskedTBAN02Debounce02.TabIndex = 7;
            this.maskedTBAN02Debounce02.Text = "0";
            this.maskedTBAN02Debounce02.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.maskedTBAN02Debounce02.TextChanged += new System.EventHandler(this.maskedTBAN02Debounce02_TextChanged);
            // 
            // maskedTBAN02Debounce01
            // 
            this.maskedTBAN02Debounce01.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.maskedTBAN02Debounce01.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.maskedTBAN02Debounce01.Location = new System.Drawing.Point(88, 34);
            this.maskedTBAN02Debounce01.Name = "maskedTBAN02Debounce01";
            this.maskedTBAN02Debounce01.Size = new System.Drawing.Size(64, 21);
            this.maskedTBAN02Debounce01.TabIndex = 2;
            this.maskedTBAN02Debounce01.Text = "0";
            this.maskedTBAN02Debounce01.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.maskedTBAN02Debounce01.TextChanged += new System.EventHandler(this.maskedTBAN02Debounce01_TextChanged);
            // 
            // lblActionAN0201
            // 
            this.lblActionAN0201.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblActionAN0201.AutoSize = true;
            this.lblActionAN0201.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblActionAN0201.Location = new System.Drawing.Point(228, 7);
            this.lblActionAN0201.Name = "lblActionAN0201";
            this.lblActionAN0201.Size = new System.Drawing.Size(40, 15);
            this.lblActionAN0201.TabIndex = 0;
            this.lblActionAN0201.Text = "Action";
            // 
            // lblTriggerAN0201
            // 
            this.lblTriggerAN0201.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTriggerAN0201.AutoSize = true;
            this.lblTriggerAN0201.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblTriggerAN0201.Location = new System.Drawing.Point(158, 7);
            this.lblTriggerAN0201.Name = "lblTriggerAN0201";
            this.lblTriggerAN0201.Size = new System.Drawing.Size(46, 15);
            this.lblTriggerAN0201.TabIndex = 0;
            this.lblTriggerAN0201.Text = "Trigger";
            // 
            // lblValueAN0201
            // 
            this.lblValueAN0201.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblValueAN0201.AutoSize = true;
            this.lblValueAN0201.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblValueAN0201.Location = new System.Drawing.Point(18, 7);
            this.lblValueAN0201.Name = "lblValueAN0201";
            this.lblValueAN0201.Size = new System.Drawing.Size(62, 15);
            this.lblValueAN0201.TabIndex = 0;
            this.lblValueAN0201.Text = "Threshold";
            // 
            // cboActionAN0205
            // 
            this.cboActionAN0205.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cboActionAN0205.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboActionAN0205.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.cboActionAN0205.FormattingEnabled = true;
            this.cboActionAN0205.Location = new System.Drawing.Point(228, 153);
            this.cboActionAN0205.Name = "cboActionAN0205";
            this.cboActionAN0205.Size = new System.Drawing.Size(144, 23);
            this.cboActionAN0205.TabIndex = 24;
            this.cboActionAN0205.SelectedIndexChanged += new System.EventHandler(this.cboActionAN0205_SelectedIndexChanged);
            // 
            // cboTriggerAN0205
            // 
            this.cboTriggerAN0205.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cboTriggerAN0205.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTriggerAN0205.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.cboTriggerAN0205.FormattingEnabled = true;
            this.cboTriggerAN0205.Location = new System.Drawing.Point(158, 153);
            this.cboTriggerAN0205.Name = "cboTriggerAN0205";
            this.cboTriggerAN0205.Size = new System.Drawing.Size(64, 23);
            this.cboTriggerAN0205.TabIndex = 23;
            this.cboTriggerAN0205.SelectedIndexChanged += new System.EventHandler(this.cboTriggerAN0205_SelectedIndexChanged);
            // 
            // maskedTBAN02Threshold05
            // 
            this.maskedTBAN02Threshold05.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.maskedTBAN02Threshold05.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.maskedTBAN02Threshold05.Location = new System.Drawing.Point(18, 154);
            this.maskedTBAN02Threshold05.Name = "maskedTBAN02Threshold05";
            this.maskedTBAN02Threshold05.Size = new System.Drawing.Size(64, 21);
            this.maskedTBAN02Threshold05.TabIndex = 21;
            this.maskedTBAN02Threshold05.Text = "0";
            this.maskedTBAN02Threshold05.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.maskedTBAN02Threshold05.TextChanged += new System.EventHandler(this.maskedTBAN02Threshold05_TextChanged);
            // 
            // maskedTBAN02Threshold04
            // 
            this.maskedTBAN02Threshold04.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.maskedTBAN02Threshold04.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.maskedTBAN02Threshold04.Location = new System.Drawing.Point(18, 124);
            this.maskedTBAN02Threshold04.Name = "maskedTBAN02Threshold04";
            this.maskedTBAN02Threshold04.Size = new System.Drawing.Size(64, 21);
            this.maskedTBAN02Threshold04.TabIndex = 16;
            this.maskedTBAN02Threshold04.Text = "0";
            this.maskedTBAN02Threshold04.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.maskedTBAN02Threshold04.TextChanged += new System.EventHandler(this.maskedTBAN02Threshold04_TextChanged);
            // 
            // maskedTBAN02Threshold03
            // 
            this.maskedTBAN02Threshold03.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.maskedTBAN02Threshold03.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.maskedTBAN02Threshold03.Location = new System.Drawing.Point(18, 94);
            this.maskedTBAN02Threshold03.Name = "maskedTBAN02Threshold03";
            this.maskedTBAN02Threshold03.Size = new System.Drawing.Size(64, 21);
            this.maskedTBAN02Threshold03.TabIndex = 11;
            this.maskedTBAN02Threshold03.Text = "0";
            this.maskedTBAN02Threshold03.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.maskedTBAN02Threshold03.TextChanged += new System.EventHandler(this.maskedTBAN02Threshold03_TextChanged);
            // 
            // maskedTBAN02Threshold02
            // 
            this.maskedTBAN02Threshold02.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.maskedTBAN02Threshold02.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.maskedTBAN02Threshold02.Location = new System.Drawing.Point(18, 64);
            this.maskedTBAN02Threshold02.Name = "maskedTBAN02Threshold02";
            this.maskedTBAN02Threshold02.Size = new System.Drawing.Size(64, 21);
            this.maskedTBAN02Threshold02.TabIndex = 6;
            this.maskedTBAN02Threshold02.Text = "0";
            this.maskedTBAN02Threshold02.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.maskedTBAN02Threshold02.TextChanged += new System.EventHandler(this.maskedTBAN02Threshold02_TextChanged);
            // 
            // maskedTBAN02Threshold01
            // 
            this.maskedTBAN02Threshold01.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.maskedTBAN02Threshold01.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.maskedTBAN02Threshold01.Location = new System.Drawing.Point(18, 34);
            this.maskedTBAN02Threshold01.Name = "maskedTBAN02Threshold01";
            this.maskedTBAN02Threshold01.Size = new System.Drawing.Size(64, 21);
            this.maskedTBAN02Threshold01.TabIndex = 1;
            this.maskedTBAN02Threshold01.Text = "0";
            this.maskedTBAN02Threshold01.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.maskedTBAN02Threshold01.TextChanged += new System.EventHandler(this.maskedTBAN02Threshold01_TextChanged);
            // 
            // cboTriggerAN0204
            // 
            this.cboTriggerAN0204.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cboTriggerAN0204.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTriggerAN0204.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.cboTriggerAN0204.FormattingEnabled = true;
            this.cboTriggerAN0204.Location = new System.Drawing.Point(158, 123);
            this.cboTriggerAN0204.Name = "cboTriggerAN0204";
            this.cboTriggerAN0204.Size = new System.Drawing.Size(64, 23);
            this.cboTriggerAN0204.TabIndex = 18;
            this.cboTriggerAN0204.SelectedIndexChanged += new System.EventHandler(this.cboTriggerAN0204_SelectedIndexChanged);
            // 
            // cboTriggerAN0203
            // 
            this.cboTriggerAN0203.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cboTriggerAN0203.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTriggerAN0203.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.cboTriggerAN0203.FormattingEnabled = true;
            this.cboTriggerAN0203.Location = new System.Drawing.Point(158, 93);
            this.cboTriggerAN0203.Name = "cboTriggerAN0203";
            this.cboTriggerAN0203.Size = new System.Drawing.Size(64, 23);
            this.cboTriggerAN0203.TabIndex = 13;
            this.cboTriggerAN0203.SelectedIndexChanged += new System.EventHandler(this.cboTriggerAN0203_SelectedIndexChanged);
            // 
            // cboTriggerAN0202
            // 
            this.cboTriggerAN0202.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cboTriggerAN0202.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTriggerAN0202.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.cboTriggerAN0202.FormattingEnabled = true;
            this.cboTriggerAN0202.Location = new System.Drawing.Point(158, 63);
            this.cboTriggerAN0202.Name = "cboTriggerAN0202";
            this.cboTriggerAN0202.Size = new System.Drawing.Size(64, 23);
            this.cboTriggerAN0202.TabIndex = 8;
            this.cboTriggerAN0202.SelectedIndexChanged += new System.EventHandler(this.cboTriggerAN0202_SelectedIndexChanged);
            // 
            // cboTriggerAN0201
            // 
            this.cboTriggerAN0201.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cboTriggerAN0201.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTriggerAN0201.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.cboTriggerAN0201.FormattingEnabled = true;
            this.cboTriggerAN0201.Location = new System.Drawing.Point(158, 33);
            this.cboTriggerAN0201.Name = "cboTriggerAN0201";
            this.cboTriggerAN0201.Size = new System.Drawing.Size(64, 23);
            this.cboTriggerAN0201.TabIndex = 3;
            this.cboTriggerAN0201.SelectedIndexChanged += new System.EventHandler(this.cboTriggerAN0201_SelectedIndexChanged);
            // 
            // cboActionAN0204
            // 
            this.cboActionAN0204.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cboActionAN0204.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboActionAN0204.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.cboActionAN0204.FormattingEnabled = true;
            this.cboActionAN0204.Location = new System.Drawing.Point(228, 123);
            this.cboActionAN0204.Name = "cboActionAN0204";
            this.cboActionAN0204.Size = new System.Drawing.Size(144, 23);
            this.cboActionAN0204.TabIndex = 19;
            this.cboActionAN0204.SelectedIndexChanged += new System.EventHandler(this.cboActionAN0204_SelectedIndexChanged);
            // 
            // cboActionAN0203
            // 
            this.cboActionAN0203.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cboActionAN0203.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboActionAN0203.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.cboActionAN0203.FormattingEnabled = true;
            this.cboActionAN0203.Location = new System.Drawing.Point(228, 93);
            this.cboActionAN0203.Name = "cboActionAN0203";
            this.cboActionAN0203.Size = new System.Drawing.Size(144, 23);
            this.cboActionAN0203.TabIndex = 14;
            this.cboActionAN0203.SelectedIndexChanged += new System.EventHandler(this.cboActionAN0203_SelectedIndexChanged);
            // 
            // cboActionAN0202
            // 
            this.cboActionAN0202.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cboActionAN0202.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboActionAN0202.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.cboActionAN0202.FormattingEnabled = true;
            this.cboActionAN0202.Location = new System.Drawing.Point(228, 63);
            this.cboActionAN0202.Name = "cboActionAN0202";
            this.cboActionAN0202.Size = new System.Drawing.Size(144, 23);
            this.cboActionAN0202.TabIndex = 9;
            this.cboActionAN0202.SelectedIndexChanged += new System.EventHandler(this.cboActionAN0202_SelectedIndexChanged);
            // 
            // cboActionAN0201
            // 
            this.cboActionAN0201.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cboActionAN0201.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboActionAN0201.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.cboActionAN0201.FormattingEnabled = true;
            this.cboActionAN0201.Location = new System.Drawing.Point(228, 33);
            this.cboActionAN0201.Name = "cboActionAN0201";
            this.cboActionAN0201.Size = new System.Drawing.Size(144, 23);
            this.cboActionAN0201.TabIndex = 4;
            this.cboActionAN0201.SelectedIndexChanged += new System.EventHandler(this.cboActionAN0201_SelectedIndexChanged);
            // 
            // lblAN02SP05
            // 
            this.lblAN02SP05.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblAN02SP05.AutoSize = true;
            this.lblAN02SP05.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblAN02SP05.Location = new System.Drawing.Point(3, 157);
            this.lblAN02SP05.Name = "lblAN02SP05";
            this.lblAN02SP05.Size = new System.Drawing.Size(9, 15);
            this.lblAN02SP05.TabIndex = 2;
            this.lblAN02SP05.Text = "5";
            // 
            // lblAN02SP04
            // 
            this.lblAN02SP04.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblAN02SP04.AutoSize = true;
            this.lblAN02SP04.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblAN02SP04.Location = new System.Drawing.Point(3, 127);
            this.lblAN02SP04.Name = "lblAN02SP04";
            this.lblAN02SP04.Size = new System.Drawing.Size(9, 15);
            this.lblAN02SP04.TabIndex = 3;
            this.lblAN02SP04.Text = "4";
            // 
            // lblAN02SP03
            // 
            this.lblAN02SP03.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblAN02SP03.AutoSize = true;
            this.lblAN02SP03.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblAN02SP03.Location = new System.Drawing.Point(3, 97);
            this.lblAN02SP03.Name = "lblAN02SP03";
            this.lblAN02SP03.Size = new System.Drawing.Size(9, 15);
            this.lblAN02SP03.TabIndex = 2;
            this.lblAN02SP03.Text = "3";
            // 
            // lblAN02SP02
            // 
            this.lblAN02SP02.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblAN02SP02.AutoSize = true;
            this.lblAN02SP02.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblAN02SP02.Location = new System.Drawing.Point(3, 67);
            this.lblAN02SP02.Name = "lblAN02SP02";
            this.lblAN02SP02.Size = new System.Drawing.Size(9, 15);
            this.lblAN02SP02.TabIndex = 2;
            this.lblAN02SP02.Text = "2";
            // 
            // lblAN02SP01
            // 
            this.lblAN02SP01.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblAN02SP01.AutoSize = true;
            this.lblAN02SP01.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblAN02SP01.Location = new System.Drawing.Point(3, 37);
            this.lblAN02SP01.Name = "lblAN02SP01";
            this.lblAN02SP01.Size = new System.Drawing.Size(9, 15);
            this.lblAN02SP01.TabIndex = 0;
            this.lblAN02SP01.Text = "1";
            // 
            // cboRawScaledAN0204
            // 
            this.cboRawScaledAN0204.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cboRawScaledAN0204.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRawScaledAN0204.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.cboRawScaledAN0204.FormattingEnabled = true;
            this.cboRawScaledAN0204.Location = new System.Drawing.Point(378, 123);
            this.cboRawScaledAN0204.Name = "cboRawScaledAN0204";
            this.cboRawScaledAN0204.Size = new System.Drawing.Size(64, 23);
            this.cboRawScaledAN0204.TabIndex = 20;
            this.cboRawScaledAN0204.SelectedIndexChanged += new System.EventHandler(this.cboRawScaledAN0204_SelectedIndexChanged);
            // 
            // cboRawScaledAN0205
            // 
            this.cboRawScaledAN0205.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cboRawScaledAN0205.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRawScaledAN0205.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.cboRawScaledAN0205.FormattingEnabled = true;
            this.cboRawScaledAN0205.Location = new System.Drawing.Point(378, 153);
            this.cboRawScaledAN0205.Name = "cboRawScaledAN0205";
            this.cboRawScaledAN0205.Size = new System.Drawing.Size(64, 23);
            this.cboRawScaledAN0205.TabIndex = 25;
            this.cboRawScaledAN0205.SelectedIndexChanged += new System.EventHandler(this.cboRawScaledAN0205_SelectedIndexChanged);
            // 
            // toolTipAnalogSetpoints
            // 
            this.toolTipAnalogSetpoints.AutoPopDelay = 8000;
            this.toolTipAnalogSetpoints.InitialDelay = 250;
            this.toolTipAnalogSetpoints.IsBalloon = true;
            this.toolTipAnalogSetpoints.ReshowDelay = 100;
            // 
            // errorProviderAnalogSetpoints
            // 
            this.errorProviderAnalogSetpoints.ContainerControl = this;
            // 
            // tabPageAnaIP02
            // 
            this.tabPageAnaIP02.Controls.Add(this.grpBoxAnalog02);
            this.tabPageAnaIP02.Location = new System.Drawing.Point(4, 31);
            this.tabPageAnaIP02.Name = "tabPageAnaIP02";
            this.tabPageAnaIP02.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageAnaIP02.Size = new System.Drawing.Size(746, 284);
            this.tabPageAnaIP02.TabIndex = 1;
            this.tabPageAnaIP02.Text = "Analog Input 2";
            this.tabPageAnaIP02.UseVisualStyleBackColor = true;
            this.tabPageAnaIP02.Enter += new System.EventHandler(this.tabPageAnaIP02_Enter);
            // 
            // tabAnalogues
            // 
            this.tabAnalogues.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabAnalogues.Controls.Add(this.tabPageAnaIP01);
            this.tabAnalogues.Controls.Add(this.tabPageAnaIP02);
            this.tabAnalogues.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabAnalogues.Location = new System.Drawing.Point(15, 12);
            this.tabAnalogues.Margin = new System.Windows.Forms.Padding(20);
            this.tabAnalogues.Name = "tabAnalogues";
            this.tabAnalogues.Padding = new System.Drawing.Point(20, 5);
            this.tabAnalogues.SelectedIndex = 0;
            this.tabAnalogues.Size = new System.Drawing.Size(754, 319);
            this.tabAnalogues.TabIndex = 51;
            // 
            // tabPageAnaIP01
            // 
            this.tabPageAnaIP01.Controls.Add(this.grpBoxAnalog01);
            this.tabPageAnaIP01.Location = new System.Drawing.Point(4, 31);
            this.tabPageAnaIP01.Name = "tabPageAnaIP01";
            this.tabPageAnaIP01.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageAnaIP01.Size = new System.Drawing.Size(746, 284);
            this.tabPageAnaIP01.TabIndex = 0;
            this.tabPageAnaIP01.Text = "Analog Input 1";
            this.tabPageAnaIP01.UseVisualStyleBackColor = true;
            this.tabPageAnaIP01.Enter += new System.EventHandler(this.tabPageAnaIP01_Enter);
            // 
            // grpBoxAnalog01
            // 
            this.grpBoxAnalog01.BackColor = System.Drawing.SystemColors.Control;
            this.grpBoxAnalog01.Controls.Add(this.tableLayoutPanelAna1Scaling);
            this.grpBoxAnalog01.Controls.Add(this.tableLayoutPanel1);
            this.grpBoxAnalog01.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.grpBoxAnalog01.Location = new System.Drawing.Point(5, 5);
            this.grpBoxAnalog01.Name = "grpBoxAnalog01";
            this.grpBoxAnalog01.Size = new System.Drawing.Size(730, 260);
            this.grpBoxAnalog01.TabIndex = 1;
            this.grpBoxAnalog01.TabStop = false;
            // 
            // tableLayoutPanelAna1Scaling
            // 
            this.tableLayoutPanelAna1Scaling.ColumnCount = 3;
            this.tableLayoutPanelAna1Scaling.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 94F));
            this.tableLayoutPanelAna1Scaling.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanelAna1Scaling.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 6F));
            this.tableLayoutPanelAna1Scaling.Controls.Add(this.checkBoxAnalogsEnable, 1, 0);
            this.tableLayoutPanelAna1Scaling.Controls.Add(this.labelAnalogsEnable, 0, 0);
            this.tableLayoutPanelAna1Scaling.Controls.Add(this.label7, 0, 2);
            this.tableLayoutPanelAna1Scaling.Controls.Add(this.maskedTBAN01ScaleInMax, 1, 2);
            this.tableLayoutPanelAna1Scaling.Controls.Add(this.maskedTBAN01ScaleInMin, 1, 1);
            this.tableLayoutPanelAna1Scaling.Controls.Add(this.lblInMin, 0, 1);
            this.tableLayoutPanelAna1Scaling.Controls.Add(this.label8, 0, 3);
            this.tableLayoutPanelAna1Scaling.Controls.Add(this.label9, 0, 4);
            this.tableLayoutPanelAna1Scaling.Controls.Add(this.maskedTBAN01ScaleOutMin, 1, 3);
            this.tableLayoutPanelAna1Scaling.Controls.Add(this.maskedTBAN01ScaleOutMax, 1, 4);
            this.tableLayoutPanelAna1Scaling.Controls.Add(this.lblCurValueAN01, 0, 6);
            this.tableLayoutPanelAna1Scaling.Controls.Add(this.maskedTBAnalog01, 1, 6);
            this.tableLayoutPanelAna1Scaling.Controls.Add(this.label5, 0, 7);
            this.tableLayoutPanelAna1Scaling.Controls.Add(this.maskedTBAnalog01Scaled, 1, 7);
            this.tableLayoutPanelAna1Scaling.Location = new System.Drawing.Point(540, 16);
            this.tableLayoutPanelAna1Scaling.Name = "tableLayoutPanelAna1Scaling";
            this.tableLayoutPanelAna1Scaling.RowCount = 10;
            this.tableLayoutPanelAna1Scaling.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanelAna1Scaling.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanelAna1Scaling.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanelAna1Scaling.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanelAna1Scaling.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanelAna1Scaling.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanelAna1Scaling.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanelAna1Scaling.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanelAna1Scaling.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanelAna1Scaling.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanelAna1Scaling.Size = new System.Drawing.Size(170, 204);
            this.tableLayoutPanelAna1Scaling.TabIndex = 1;
            // 
            // checkBoxAnalogsEnable
            // 
            this.checkBoxAnalogsEnable.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxAnalogsEnable.AutoSize = true;
            this.checkBoxAnalogsEnable.Location = new System.Drawing.Point(97, 5);
            this.checkBoxAnalogsEnable.Name = "checkBoxAnalogsEnable";
            this.checkBoxAnalogsEnable.Size = new System.Drawing.Size(15, 14);
            this.checkBoxAnalogsEnable.TabIndex = 2;
            this.checkBoxAnalogsEnable.UseVisualStyleBackColor = true;
            this.checkBoxAnalogsEnable.CheckedChanged += new System.EventHandler(this.checkBoxAnalogsEnable_CheckedChanged);
            // 
            // labelAnalogsEnable
            // 
            this.labelAnalogsEnable.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelAnalogsEnable.AutoSize = true;
            this.labelAnalogsEnable.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.labelAnalogsEnable.Location = new System.Drawing.Point(3, 6);
            this.labelAnalogsEnable.Name = "labelAnalogsEnable";
            this.labelAnalogsEnable.Size = new System.Drawing.Size(87, 13);
            this.labelAnalogsEnable.TabIndex = 2;
            this.labelAnalogsEnable.Text = "Analogs Enabled";
            // 
            // label7
            // 
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.label7.Location = new System.Drawing.Point(3, 56);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(69, 13);
            this.label7.TabIndex = 2;
            this.label7.Text = "Scale In Max";
            // 
            // maskedTBAN01ScaleInMax
            // 
            this.maskedTBAN01ScaleInMax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.maskedTBAN01ScaleInMax.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.maskedTBAN01ScaleInMax.Location = new System.Drawing.Point(97, 53);
            this.maskedTBAN01ScaleInMax.Name = "maskedTBAN01ScaleInMax";
            this.maskedTBAN01ScaleInMax.Size = new System.Drawing.Size(64, 21);
            this.maskedTBAN01ScaleInMax.TabIndex = 3;
            this.maskedTBAN01ScaleInMax.Text = "0";
            this.maskedTBAN01ScaleInMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.maskedTBAN01ScaleInMax.TextChanged += new System.EventHandler(this.maskedTBAN01ScaleInMax_TextChanged);
            // 
            // maskedTBAN01ScaleInMin
            // 
            this.maskedTBAN01ScaleInMin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.maskedTBAN01ScaleInMin.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.maskedTBAN01ScaleInMin.Location = new System.Drawing.Point(97, 28);
            this.maskedTBAN01ScaleInMin.Name = "maskedTBAN01ScaleInMin";
            this.maskedTBAN01ScaleInMin.Size = new System.Drawing.Size(64, 21);
            this.maskedTBAN01ScaleInMin.TabIndex = 1;
            this.maskedTBAN01ScaleInMin.Text = "0";
            this.maskedTBAN01ScaleInMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.maskedTBAN01ScaleInMin.TextChanged += new System.EventHandler(this.maskedTBAN01ScaleInMin_TextChanged);
            // 
            // lblInMin
            // 
            this.lblInMin.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblInMin.AutoSize = true;
            this.lblInMin.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.lblInMin.Location = new System.Drawing.Point(3, 31);
            this.lblInMin.Name = "lblInMin";
            this.lblInMin.Size = new System.Drawing.Size(66, 13);
            this.lblInMin.TabIndex = 0;
            this.lblInMin.Text = "Scale In Min";
            // 
            // label8
            // 
            this.label8.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.label8.Location = new System.Drawing.Point(3, 81);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(74, 13);
            this.label8.TabIndex = 0;
            this.label8.Text = "Scale Out Min";
            // 
            // label9
            // 
            this.label9.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.label9.Location = new System.Drawing.Point(3, 106);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(77, 13);
            this.label9.TabIndex = 5;
            this.label9.Text = "Scale Out Max";
            // 
            // maskedTBAN01ScaleOutMin
            // 
            this.maskedTBAN01ScaleOutMin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.maskedTBAN01ScaleOutMin.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.maskedTBAN01ScaleOutMin.Location = new System.Drawing.Point(97, 78);
            this.maskedTBAN01ScaleOutMin.Name = "maskedTBAN01ScaleOutMin";
            this.maskedTBAN01ScaleOutMin.Size = new System.Drawing.Size(64, 21);
            this.maskedTBAN01ScaleOutMin.TabIndex = 4;
            this.maskedTBAN01ScaleOutMin.Text = "0";
            this.maskedTBAN01ScaleOutMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.maskedTBAN01ScaleOutMin.TextChanged += new System.EventHandler(this.maskedTBAN01ScaleOutMin_TextChanged);
            // 
            // maskedTBAN01ScaleOutMax
            // 
            this.maskedTBAN01ScaleOutMax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.maskedTBAN01ScaleOutMax.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.maskedTBAN01ScaleOutMax.Location = new System.Drawing.Point(97, 103);
            this.maskedTBAN01ScaleOutMax.Name = "maskedTBAN01ScaleOutMax";
            this.maskedTBAN01ScaleOutMax.Size = new System.Drawing.Size(64, 21);
            this.maskedTBAN01ScaleOutMax.TabIndex = 6;
            this.maskedTBAN01ScaleOutMax.Text = "0";
            this.maskedTBAN01ScaleOutMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.maskedTBAN01ScaleOutMax.TextChanged += new System.EventHandler(this.maskedTBAN01ScaleOutMax_TextChanged);
            // 
            // lblCurValueAN01
            // 
            this.lblCurValueAN01.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCurValueAN01.AutoSize = true;
            this.lblCurValueAN01.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.lblCurValueAN01.Location = new System.Drawing.Point(3, 156);
            this.lblCurValueAN01.Name = "lblCurValueAN01";
            this.lblCurValueAN01.Size = new System.Drawing.Size(59, 13);
            this.lblCurValueAN01.TabIndex = 0;
            this.lblCurValueAN01.Text = "Raw Value";
            // 
            // maskedTBAnalog01
            // 
            this.maskedTBAnalog01.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.maskedTBAnalog01.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maskedTBAnalog01.Location = new System.Drawing.Point(97, 153);
            this.maskedTBAnalog01.Name = "maskedTBAnalog01";
            this.maskedTBAnalog01.ReadOnly = true;
            this.maskedTBAnalog01.Size = new System.Drawing.Size(64, 21);
            this.maskedTBAnalog01.TabIndex = 8;
            this.maskedTBAnalog01.Text = "0";
            this.maskedTBAnalog01.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.label5.Location = new System.Drawing.Point(3, 181);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(70, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "Scaled Value";
            // 
            // maskedTBAnalog01Scaled
            // 
            this.maskedTBAnalog01Scaled.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.maskedTBAnalog01Scaled.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maskedTBAnalog01Scaled.Location = new System.Drawing.Point(97, 178);
            this.maskedTBAnalog01Scaled.Name = "maskedTBAnalog01Scaled";
            this.maskedTBAnalog01Scaled.ReadOnly = true;
            this.maskedTBAnalog01Scaled.Size = new System.Drawing.Size(64, 21);
            this.maskedTBAnalog01Scaled.TabIndex = 7;
            this.maskedTBAnalog01Scaled.Text = "0";
            this.maskedTBAnalog01Scaled.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.SystemColors.Control;
            this.tableLayoutPanel1.ColumnCount = 7;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tableLayoutPanel1.Controls.Add(this.cboRawScaledAN0103, 5, 3);
            this.tableLayoutPanel1.Controls.Add(this.cboRawScaledAN0102, 5, 2);
            this.tableLayoutPanel1.Controls.Add(this.cboRawScaledAN0101, 5, 1);
            this.tableLayoutPanel1.Controls.Add(this.label3, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.maskedTBAN01Debounce05, 2, 5);
            this.tableLayoutPanel1.Controls.Add(this.maskedTBAN01Debounce04, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.maskedTBAN01Debounce03, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.maskedTBAN01Debounce02, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.label1, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblActionAN0101, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblTriggerAN0101, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblValueAN0101, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.cboActionAN0105, 4, 5);
            this.tableLayoutPanel1.Controls.Add(this.cboTriggerAN0105, 3, 5);
            this.tableLayoutPanel1.Controls.Add(this.maskedTBAN01Threshold05, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.maskedTBAN01Threshold04, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.maskedTBAN01Threshold03, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.maskedTBAN01Threshold02, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.maskedTBAN01Threshold01, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.cboTriggerAN0104, 3, 4);
            this.tableLayoutPanel1.Controls.Add(this.cboTriggerAN0103, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.cboTriggerAN0102, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.cboTriggerAN0101, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.cboActionAN0104, 4, 4);
            this.tableLayoutPanel1.Controls.Add(this.cboActionAN0103, 4, 3);
            this.tableLayoutPanel1.Controls.Add(this.cboActionAN0102, 4, 2);
            this.tableLayoutPanel1.Controls.Add(this.cboActionAN0101, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblAN01SP05, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.lblAN01SP04, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblAN01SP03, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblAN01SP02, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblAN01SP01, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.maskedTBAN01Debounce01, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.cboRawScaledAN0104, 5, 4);
            this.tableLayoutPanel1.Controls.Add(this.cboRawScaledAN0105, 5, 5);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(8, 16);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(460, 180);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // cboRawScaledAN0103
            // 
            this.cboRawScaledAN0103.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cboRawScaledAN0103.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRawScaledAN0103.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.cboRawScaledAN0103.FormattingEnabled = true;
            this.cboRawScaledAN0103.Location = new System.Drawing.Point(378, 93);
            this.cboRawScaledAN0103.Name = "cboRawScaledAN0103";
            this.cboRawScaledAN0103.Size = new System.Drawing.Size(64, 23);
            this.cboRawScaledAN0103.TabIndex = 15;
            this.cboRawScaledAN0103.SelectedIndexChanged += new System.EventHandler(this.cboRawScaledAN0103_SelectedIndexChanged);
            // 
            // cboRawScaledAN0102
            // 
            this.cboRawScaledAN0102.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cboRawScaledAN0102.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRawScaledAN0102.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.cboRawScaledAN0102.FormattingEnabled = true;
            this.cboRawScaledAN0102.Location = new System.Drawing.Point(378, 63);
            this.cboRawScaledAN0102.Name = "cboRawScaledAN0102";
            this.cboRawScaledAN0102.Size = new System.Drawing.Size(64, 23);
            this.cboRawScaledAN0102.TabIndex = 10;
            this.cboRawScaledAN0102.SelectedIndexChanged += new System.EventHandler(this.cboRawScaledAN0102_SelectedIndexChanged);
            // 
            // cboRawScaledAN0101
            // 
            this.cboRawScaledAN0101.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cboRawScaledAN0101.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRawScaledAN0101.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.cboRawScaledAN0101.FormattingEnabled = true;
            this.cboRawScaledAN0101.Location = new System.Drawing.Point(378, 33);
            this.cboRawScaledAN0101.Name = "cboRawScaledAN0101";
            this.cboRawScaledAN0101.Size = new System.Drawing.Size(64, 23);
            this.cboRawScaledAN0101.TabIndex = 5;
            this.cboRawScaledAN0101.SelectedIndexChanged += new System.EventHandler(this.cboRawScaledAN0101_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.label3.Location = new System.Drawing.Point(378, 2);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 26);
            this.label3.TabIndex = 0;
            this.label3.Text = "Raw or\r\nScaled";
            // 
            // maskedTBAN01Debounce05
            // 
            this.maskedTBAN01Debounce05.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.maskedTBAN01Debounce05.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.maskedTBAN01Debounce05.Location = new System.Drawing.Point(88, 154);
            this.maskedTBAN01Debounce05.Name = "maskedTBAN01Debounce05";
            this.maskedTBAN01Debounce05.Size = new System.Drawing.Size(64, 21);
            this.maskedTBAN01Debounce05.TabIndex = 22;
            this.maskedTBAN01Debounce05.Text = "0";
            this.maskedTBAN01Debounce05.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.maskedTBAN01Debounce05.TextChanged += new System.EventHandler(this.maskedTBAN01Debounce05_TextChanged);
            // 
            // maskedTBAN01Debounce04
            // 
            this.maskedTBAN01Debounce04.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.maskedTBAN01Debounce04.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.maskedTBAN01Debounce04.Location = new System.Drawing.Point(88, 124);
            this.maskedTBAN01Debounce04.Name = "maskedTBAN01Debounce04";
            this.maskedTBAN01Debounce04.Size = new System.Drawing.Size(64, 21);
            this.maskedTBAN01Debounce04.TabIndex = 17;
            this.maskedTBAN01Debounce04.Text = "0";
            this.maskedTBAN01Debounce04.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.maskedTBAN01Debounce04.TextChanged += new System.EventHandler(this.maskedTBAN01Debounce04_TextChanged);
            // 
            // maskedTBAN01Debounce03
            // 
            this.maskedTBAN01Debounce03.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.maskedTBAN01Debounce03.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.maskedTBAN01Debounce03.Location = new System.Drawing.Point(88, 94);
            this.maskedTBAN01Debounce03.Name = "maskedTBAN01Debounce03";
            this.maskedTBAN01Debounce03.Size = new System.Drawing.Size(64, 21);
            this.maskedTBAN01Debounce03.TabIndex = 12;
            this.maskedTBAN01Debounce03.Text = "0";
            this.maskedTBAN01Debounce03.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.maskedTBAN01Debounce03.TextChanged += new System.EventHandler(this.maskedTBAN01Debounce03_TextChanged);
            // 
            // maskedTBAN01Debounce02
            // 
            this.maskedTBAN01Debounce02.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.maskedTBAN01Debounce02.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.maskedTBAN01Debounce02.Location = new System.Drawing.Point(88, 64);
            this.maskedTBAN01Debounce02.Name = "maskedTBAN01Debounce02";
            this.maskedTBAN01Debounce02.Size = new System.Drawing.Size(64, 21);
            this.maskedTBAN01Debounce02.TabIndex = 7;
            this.maskedTBAN01Debounce02.Text = "0";
            this.maskedTBAN01Debounce02.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.maskedTBAN01Debounce02.TextChanged += new System.EventHandler(this.maskedTBAN01Debounce02_TextChanged);
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label1.Location = new System.Drawing.Point(88, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(64, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "Debounce";
            // 
            // lblActionAN0101
            // 
            this.lblActionAN0101.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblActionAN0101.AutoSize = true;
            this.lblActionAN0101.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblActionAN0101.Location = new System.Drawing.Point(228, 7);
            this.lblActionAN0101.Name = "lblActionAN0101";
            this.lblActionAN0101.Size = new System.Drawing.Size(40, 15);
            this.lblActionAN0101.TabIndex = 0;
            this.lblActionAN0101.Text = "Action";
            // 
            // lblTriggerAN0101
            // 
            this.lblTriggerAN0101.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTriggerAN0101.AutoSize = true;
            this.lblTriggerAN0101.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblTriggerAN0101.Location = new System.Drawing.Point(158, 7);
            this.lblTriggerAN0101.Name = "lblTriggerAN0101";
            this.lblTriggerAN0101.Size = new System.Drawing.Size(46, 15);
            this.lblTriggerAN0101.TabIndex = 0;
            this.lblTriggerAN0101.Text = "Trigger";
            // 
            // lblValueAN0101
            // 
            this.lblValueAN0101.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblValueAN0101.AutoSize = true;
            this.lblValueAN0101.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblValueAN0101.Location = new System.Drawing.Point(18, 7);
            this.lblValueAN0101.Name = "lblValueAN0101";
            this.lblValueAN0101.Size = new System.Drawing.Size(62, 15);
            this.lblValueAN0101.TabIndex = 0;
            this.lblValueAN0101.Text = "Threshold";
            // 
            // cboActionAN0105
            // 
            this.cboActionAN0105.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cboActionAN0105.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboActionAN0105.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.cboActionAN0105.FormattingEnabled = true;
            this.cboActionAN0105.Location = new System.Drawing.Point(228, 153);
            this.cboActionAN0105.Name = "cboActionAN0105";
            this.cboActionAN0105.Size = new System.Drawing.Size(144, 23);
            this.cboActionAN0105.TabIndex = 24;
            this.cboActionAN0105.SelectedIndexChanged += new System.EventHandler(this.cboActionAN0105_SelectedIndexChanged);
            // 
            // cboTriggerAN0105
            // 
            this.cboTriggerAN0105.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cboTriggerAN0105.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTriggerAN0105.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.cboTriggerAN0105.FormattingEnabled = true;
            this.cboTriggerAN0105.Location = new System.Drawing.Point(158, 153);
            this.cboTriggerAN0105.Name = "cboTriggerAN0105";
            this.cboTriggerAN0105.Size = new System.Drawing.Size(64, 23);
            this.cboTriggerAN0105.TabIndex = 23;
            this.cboTriggerAN0105.SelectedIndexChanged += new System.EventHandler(this.cboTriggerAN0105_SelectedIndexChanged);
            // 
            // maskedTBAN01Threshold05
            // 
            this.maskedTBAN01Threshold05.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.maskedTBAN01Threshold05.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.maskedTBAN01Threshold05.Location = new System.Drawing.Point(18, 154);
            this.maskedTBAN01Threshold05.Name = "maskedTBAN01Threshold05";
            this.maskedTBAN01Threshold05.Size = new System.Drawing.Size(64, 21);
            this.maskedTBAN01Threshold05.TabIndex = 21;
            this.maskedTBAN01Threshold05.Text = "0";
            this.maskedTBAN01Threshold05.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.maskedTBAN01Threshold05.TextChanged += new System.EventHandler(this.maskedTBAN01Threshold05_TextChanged);
            // 
            // maskedTBAN01Threshold04
            // 
            this.maskedTBAN01Threshold04.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.maskedTBAN01Threshold04.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.maskedTBAN01Threshold04.Location = new System.Drawing.Point(18, 124);
            this.maskedTBAN01Threshold04.Name = "maskedTBAN01Threshold04";
            this.maskedTBAN01Threshold04.Size = new System.Drawing.Size(64, 21);
            this.maskedTBAN01Threshold04.TabIndex = 16;
            this.maskedTBAN01Threshold04.Text = "0";
            this.maskedTBAN01Threshold04.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.maskedTBAN01Threshold04.TextChanged += new System.EventHandler(this.maskedTBAN01Threshold04_TextChanged);
            // 
            // maskedTBAN01Threshold03
            // 
            this.maskedTBAN01Threshold03.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.maskedTBAN01Threshold03.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.maskedTBAN01Threshold03.Location = new System.Drawing.Point(18, 94);
            this.maskedTBAN01Threshold03.Name = "maskedTBAN01Threshold03";
            this.maskedTBAN01Threshold03.Size = new System.Drawing.Size(64, 21);
            this.maskedTBAN01Threshold03.TabIndex = 11;
            this.maskedTBAN01Threshold03.Text = "0";
            this.maskedTBAN01Threshold03.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.maskedTBAN01Threshold03.TextChanged += new System.EventHandler(this.maskedTBAN01Threshold03_TextChanged);
            // 
            // maskedTBAN01Threshold02
            // 
            this.maskedTBAN01Threshold02.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.maskedTBAN01Threshold02.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.maskedTBAN01Threshold02.Location = new System.Drawing.Point(18, 64);
            this.maskedTBAN01Threshold02.Name = "maskedTBAN01Threshold02";
            this.maskedTBAN01Threshold02.Size = new System.Drawing.Size(64, 21);
            this.maskedTBAN01Threshold02.TabIndex = 6;
            this.maskedTBAN01Threshold02.Text = "0";
            this.maskedTBAN01Threshold02.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.maskedTBAN01Threshold02.TextChanged += new System.EventHandler(this.maskedTBAN01Threshold02_TextChanged);
            // 
            // maskedTBAN01Threshold01
            // 
            this.maskedTBAN01Threshold01.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.maskedTBAN01Threshold01.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.maskedTBAN01Threshold01.Location = new System.Drawing.Point(18, 34);
            this.maskedTBAN01Threshold01.Name = "maskedTBAN01Threshold01";
            this.maskedTBAN01Threshold01.Size = new System.Drawing.Size(64, 21);
            this.maskedTBAN01Threshold01.TabIndex = 1;
            this.maskedTBAN01Threshold01.Text = "0";
            this.maskedTBAN01Threshold01.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.maskedTBAN01Threshold01.TextChanged += new System.EventHandler(this.maskedTBAN01Threshold01_TextChanged);
            // 
            // cboTriggerAN0104
            // 
            this.cboTriggerAN0104.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cboTriggerAN0104.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTriggerAN0104.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.cboTriggerAN0104.FormattingEnabled = true;
            this.cboTriggerAN0104.Location = new System.Drawing.Point(158, 123);
            this.cboTriggerAN0104.Name = "cboTriggerAN0104";
            this.cboTriggerAN0104.Size = new System.Drawing.Size(64, 23);
            this.cboTriggerAN0104.TabIndex = 18;
            this.cboTriggerAN0104.SelectedIndexChanged += new System.EventHandler(this.cboTriggerAN0104_SelectedIndexChanged);
            // 
            // cboTriggerAN0103
            // 
            this.cboTriggerAN0103.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cboTriggerAN0103.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTriggerAN0103.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.cboTriggerAN0103.FormattingEnabled = true;
            this.cboTriggerAN0103.Location = new System.Drawing.Point(158, 93);
            this.cboTriggerAN0103.Name = "cboTriggerAN0103";
            this.cboTriggerAN0103.Size = new System.Drawing.Size(64, 23);
            this.cboTriggerAN0103.TabIndex = 13;
            this.cboTriggerAN0103.SelectedIndexChanged += new System.EventHandler(this.cboTriggerAN0103_SelectedIndexChanged);
            // 
            // cboTriggerAN0102
            // 
            this.cboTriggerAN0102.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cboTriggerAN0102.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTriggerAN0102.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.cboTriggerAN0102.FormattingEnabled = true;
            this.cboTriggerAN0102.Location = new System.Drawing.Point(158, 63);
            this.cboTriggerAN0102.Name = "cboTriggerAN0102";
            this.cboTriggerAN0102.Size = new System.Drawing.Size(64, 23);
            this.cboTriggerAN0102.TabIndex = 8;
            this.cboTriggerAN0102.SelectedIndexChanged += new System.EventHandler(this.cboTriggerAN0102_SelectedIndexChanged);
            // 
            // cboTriggerAN0101
            // 
            this.cboTriggerAN0101.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cboTriggerAN0101.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTriggerAN0101.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.cboTriggerAN0101.FormattingEnabled = true;
            this.cboTriggerAN0101.Location = new System.Drawing.Point(158, 33);
            this.cboTriggerAN0101.Name = "cboTriggerAN0101";
            this.cboTriggerAN0101.Size = new System.Drawing.Size(64, 23);
            this.cboTriggerAN0101.TabIndex = 3;
            this.cboTriggerAN0101.SelectedIndexChanged += new System.EventHandler(this.cboTriggerAN0101_SelectedIndexChanged);
            // 
            // cboActionAN0104
            // 
            this.cboActionAN0104.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cboActionAN0104.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboActionAN0104.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.cboActionAN0104.FormattingEnabled = true;
            this.cboActionAN0104.Location = new System.Drawing.Point(228, 123);
            this.cboActionAN0104.Name = "cboActionAN0104";
            this.cboActionAN0104.Size = new System.Drawing.Size(144, 23);
            this.cboActionAN0104.TabIndex = 19;
            this.cboActionAN0104.SelectedIndexChanged += new System.EventHandler(this.cboActionAN0104_SelectedIndexChanged);
            // 
            // cboActionAN0103
            // 
            this.cboActionAN0103.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cboActionAN0103.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboActionAN0103.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.cboActionAN0103.FormattingEnabled = true;
            this.cboActionAN0103.Location = new System.Drawing.Point(228, 93);
            this.cboActionAN0103.Name = "cboActionAN0103";
            this.cboActionAN0103.Size = new System.Drawing.Size(144, 23);
            this.cboActionAN0103.TabIndex = 14;
            this.cboActionAN0103.SelectedIndexChanged += new System.EventHandler(this.cboActionAN0103_SelectedIndexChanged);
            // 
            // cboActionAN0102
            // 
            this.cboActionAN0102.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cboActionAN0102.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboActionAN0102.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.cboActionAN0102.FormattingEnabled = true;
            this.cboActionAN0102.Location = new System.Drawing.Point(228, 63);
            this.cboActionAN0102.Name = "cboActionAN0102";
            this.cboActionAN0102.Size = new System.Drawing.Size(144, 23);
            this.cboActionAN0102.TabIndex = 9;
            this.cboActionAN0102.SelectedIndexChanged += new System.EventHandler(this.cboActionAN0102_SelectedIndexChanged);
            // 
            // cboActionAN0101
            // 
            this.cboActionAN0101.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cboActionAN0101.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboActionAN0101.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.cboActionAN0101.FormattingEnabled = true;
            this.cboActionAN0101.Location = new System.Drawing.Point(228, 33);
            this.cboActionAN0101.Name = "cboActionAN0101";
            this.cboActionAN0101.Size = new System.Drawing.Size(144, 23);
            this.cboActionAN0101.TabIndex = 4;
            this.cboActionAN0101.SelectedIndexChanged += new System.EventHandler(this.cboActionAN0101_SelectedIndexChanged);
            // 
            // lblAN01SP05
            // 
            this.lblAN01SP05.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblAN01SP05.AutoSize = true;
            this.lblAN01SP05.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblAN01SP05.Location = new System.Drawing.Point(3, 157);
            this.lblAN01SP05.Name = "lblAN01SP05";
            this.lblAN01SP05.Size = new System.Drawing.Size(9, 15);
            this.lblAN01SP05.TabIndex = 2;
            this.lblAN01SP05.Text = "5";
            // 
            // lblAN01SP04
            // 
            this.lblAN01SP04.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblAN01SP04.AutoSize = true;
            this.lblAN01SP04.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblAN01SP04.Location = new System.Drawing.Point(3, 127);
            this.lblAN01SP04.Name = "lblAN01SP04";
            this.lblAN01SP04.Size = new System.Drawing.Size(9, 15);
            this.lblAN01SP04.TabIndex = 3;
            this.lblAN01SP04.Text = "4";
            // 
            // lblAN01SP03
            // 
            this.lblAN01SP03.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblAN01SP03.AutoSize = true;
            this.lblAN01SP03.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblAN01SP03.Location = new System.Drawing.Point(3, 97);
            this.lblAN01SP03.Name = "lblAN01SP03";
            this.lblAN01SP03.Size = new System.Drawing.Size(9, 15);
            this.lblAN01SP03.TabIndex = 2;
            this.lblAN01SP03.Text = "3";
            // 
            // lblAN01SP02
            // 
            this.lblAN01SP02.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblAN01SP02.AutoSize = true;
            this.lblAN01SP02.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblAN01SP02.Location = new System.Drawing.Point(3, 67);
            this.lblAN01SP02.Name = "lblAN01SP02";
            this.lblAN01SP02.Size = new System.Drawing.Size(9, 15);
            this.lblAN01SP02.TabIndex = 2;
            this.lblAN01SP02.Text = "2";
            // 
            // lblAN01SP01
            // 
            this.lblAN01SP01.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblAN01SP01.AutoSize = true;
            this.lblAN01SP01.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblAN01SP01.Location = new System.Drawing.Point(3, 37);
            this.lblAN01SP01.Name = "lblAN01SP01";
            this.lblAN01SP01.Size = new System.Drawing.Size(9, 15);
            this.lblAN01SP01.TabIndex = 0;
            this.lblAN01SP01.Text = "1";
            // 
            // maskedTBAN01Debounce01
            // 
            this.maskedTBAN01Debounce01.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.maskedTBAN01Debounce01.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.maskedTBAN01Debounce01.Location = new System.Drawing.Point(88, 34);
            this.maskedTBAN01Debounce01.Name = "maskedTBAN01Debounce01";
            this.maskedTBAN01Debounce01.Size = new System.Drawing.Size(64, 21);
            this.maskedTBAN01Debounce01.TabIndex = 2;
            this.maskedTBAN01Debounce01.Text = "0";
            this.maskedTBAN01Debounce01.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.maskedTBAN01Debounce01.TextChanged += new System.EventHandler(this.maskedTBAN01Debounce01_TextChanged);
            // 
            // cboRawScaledAN0104
            // 
            this.cboRawScaledAN0104.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cboRawScaledAN0104.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRawScaledAN0104.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.cboRawScaledAN0104.FormattingEnabled = true;
            this.cboRawScaledAN0104.Location = new System.Drawing.Point(378, 123);
            this.cboRawScaledAN0104.Name = "cboRawScaledAN0104";
            this.cboRawScaledAN0104.Size = new System.Drawing.Size(64, 23);
            this.cboRawScaledAN0104.TabIndex = 20;
            this.cboRawScaledAN0104.SelectedIndexChanged += new System.EventHandler(this.cboRawScaledAN0104_SelectedIndexChanged);
            // 
            // cboRawScaledAN0105
            // 
            this.cboRawScaledAN0105.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cboRawScaledAN0105.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRawScaledAN0105.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.cboRawScaledAN0105.FormattingEnabled = true;
            this.cboRawScaledAN0105.Location = new System.Drawing.Point(378, 153);
            this.cboRawScaledAN0105.Name = "cboRawScaledAN0105";
            this.cboRawScaledAN0105.Size = new System.Drawing.Size(64, 23);
            this.cboRawScaledAN0105.TabIndex = 25;
            this.cboRawScaledAN0105.SelectedIndexChanged += new System.EventHandler(this.cboRawScaledAN0105_SelectedIndexChanged);
            // 
            // Analogues
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.tabAnalogues);
            this.Name = "Analogues";
            this.Size = new System.Drawing.Size(784, 342);
            this.ParentChanged += new System.EventHandler(this.Analogues_ParentChanged);
            this.grpBoxAnalog02.ResumeLayout(false);
            this.tableLayoutPanelAna2Scaling.ResumeLayout(false);
            this.tableLayoutPanelAna2Scaling.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderAnalogSetpoints)).EndInit();
            this.tabPageAnaIP02.ResumeLayout(false);
            this.tabAnalogues.ResumeLayout(false);
            this.tabPageAnaIP01.ResumeLayout(false);
            this.grpBoxAnalog01.ResumeLayout(false);
            this.tableLayoutPanelAna1Scaling.ResumeLayout(false);
            this.tableLayoutPanelAna1Scaling.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }
		#endregion
	}
}
