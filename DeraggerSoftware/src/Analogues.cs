/*
 * Hosts a WinForms control for the analogue setpoint settings of two inputs, AN01 and AN02. Each
 * input has five monitors, and each monitor has a threshold, a debounce, a trigger, an action and
 * a raw/scaled choice, plus scaling limits. Setup runs in a fixed order. The constructor hides the
 * tabs, and Load starts a BackgroundWorker whose only job is to report progress. The progress
 * handler runs on the UI thread: it hooks the shared comms worker, may queue a read of the
 * analogue setpoint config, and sets tooltips and combos. The completion handler then loads
 * values, shows the tabs and starts a 100 ms polling timer.
 */
using System;
using System.ComponentModel;
using System.Net.Http;
using System.Windows.Forms;
using DeraggerSoftware.Classes;
using PrinoZa.DisplayUtils;

namespace DeraggerSoftware
{
    public partial class Analogues : UserControl
    {
        /* ============================================================
         * CONSTANTS FOR ACTION TRIGGER COMBO BOXES
         * ============================================================ */
        private const int ACTION_DISABLED = 0x0;
        /// <summary>
        /// Action codes run without gaps from 0x0 through 0x1A, 27 in all, and
        /// GetActionTextFromCode has one case for each of them.
        /// </summary>
        private const int ACTION_START = 0x1;
        private const int ACTION_STOP = 0x2;
        private const int ACTION_CLEAN = 0x3;
        private const int ACTION_TRIP = 0x4;
        private const int ACTION_ALARM = 0x5;

        /* ============================================================
         * CONSTANTS FOR ACTION TRIGGER COMBO BOXES
         * ============================================================ */
        private const int ACTION_PUMP_INHIBIT_DISABLE = 0x6;
        private const int ACTION_PUMP_INHIBIT_ENABLE = 0x7;
        private const int ACTION_DERAGGER_RESET = 0x8;
        private const int ACTION_SET_SELECTIVE_SP = 0x9;
        private const int ACTION_CLEAR_SELECTIVE_SP = 0xA;
        private const int ACTION_SET_ANTIRAGGING_INHIBIT = 0xB;
        private const int ACTION_CLEAR_ANTIRAGGING_INHIBIT = 0xC;
        private const int ACTION_SET_OUTFLOW_METER = 0xD;
        private const int ACTION_CLEAR_OUTFLOW_METER = 0xE;
        /// <summary>
        /// These two codes are public while the others here are private, so code outside this class
        /// can use them directly.
        /// </summary>
        public const int ACTION_SET_CLEAN_INHIBIT = 0xf;
        public const int ACTION_CLEAR_CLEAN_INHIBIT = 0x10;
        private const int ACTION_SET_VOLUME_CONTROL_START = 0x11;
        private const int ACTION_CLEAR_VOLUME_CONTROL_START = 0x12;
        private const int ACTION_SET_PUMP_ON = 0x13;
        private const int ACTION_CLEAR_PUMP_ON = 0x14;
        private const int ACTION_SET_ESTOP_TRIP = 0x15;
        private const int ACTION_CLEAR_ESTOP_TRIP = 0x16;
        private const int ACTION_SET_OVERTEMP_TRIP = 0x17;
        private const int ACTION_CLEAR_OVERTEMP_TRIP = 0x18;
        private const int ACTION_SET_SEALLEAK_TRIP = 0x19;
        private const int ACTION_CLEAR_SEALLEAK_TRIP = 0x1a;

        /// <summary>
        /// Host panel handed to the constructor and kept here.
        /// </summary>
        private Panel _panel;
        /// <summary>
        /// The delegate attached to the shared comms worker's RunWorkerCompleted event in
        /// comboBGW_ProgressChanged, held so that the same instance can be referred to later.
        /// </summary>
        private RunWorkerCompletedEventHandler completionHandler;
        /// <summary>
        /// Created in CreateTimer only after comboBGW_RunWorkerCompleted has loaded the initial and
        /// polled values, so polling never starts against an unfilled form.
        /// </summary>
        private Timer timerReadAnalogues;
        /// <summary>
        /// One-shot worker used only to run the setup steps in order: progress handler first, then
        /// completion handler.
        /// </summary>
        private BackgroundWorker comboBGW;
        private IContainer components;
        /// <summary>
        /// The designer fields follow one pattern, borne out by LoadHelpTexts: AN01 and AN02 are
        /// the two inputs, and the trailing 01 to 05 is the monitor number. For example,
        /// maskedTBAN02Threshold03 receives the setpoint help for monitor 03 of input 02.
        /// </summary>
        private TableLayoutPanel tableLayoutPanel2;
        private Label lblActionAN0201;
        private Label lblTriggerAN0201;
        private Label lblValueAN0201;
        private ComboBox cboActionAN0205;
        private ComboBox cboTriggerAN0205;
        private MaskedTextBox maskedTBAN02Threshold04;
        private MaskedTextBox maskedTBAN02Threshold03;
        private MaskedTextBox maskedTBAN02Threshold02;
        private MaskedTextBox maskedTBAN02Threshold01;
        private ComboBox cboTriggerAN0204;
        private ComboBox cboTriggerAN0203;
        private ComboBox cboTriggerAN0202;
        private ComboBox cboTriggerAN0201;
        private ComboBox cboActionAN0204;
        private ComboBox cboActionAN0203;
        private ComboBox cboActionAN0202;
        private ComboBox cboActionAN0201;
        private Label lblAN02SP05;
        private Label lblAN02SP04;
        private Label lblAN02SP03;
        private Label lblAN02SP02;
        private Label lblAN02SP01;
        private MaskedTextBox maskedTBAnalog02;
        private Label label2;
        private MaskedTextBox maskedTBAN02Debounce05;
        private MaskedTextBox maskedTBAN02Debounce04;
        private MaskedTextBox maskedTBAN02Debounce03;
        private MaskedTextBox maskedTBAN02Debounce02;
        private MaskedTextBox maskedTBAN02Debounce01;
        private ToolTip toolTipAnalogSetpoints;
        private ErrorProvider errorProviderAnalogSetpoints;
        private MaskedTextBox maskedTBAN02Threshold05;
        private ComboBox cboRawScaledAN0202;
        private ComboBox cboRawScaledAN0201;
        private Label label4;
        private ComboBox cboRawScaledAN0203;
        private ComboBox cboRawScaledAN0204;
        private ComboBox cboRawScaledAN0205;
        private MaskedTextBox maskedTBAnalog02Scaled;
        private MaskedTextBox maskedTBAN02ScaleInMax;
        private MaskedTextBox maskedTBAN02ScaleInMin;
        private Label label6;
        private Label label10;
        private Label label11;
        private Label label12;
        private Label label13;
        private Label label14;
        private MaskedTextBox maskedTBAN02ScaleOutMin;
        private MaskedTextBox maskedTBAN02ScaleOutMax;
        private TabControl tabAnalogues;
        private TabPage tabPageAnaIP02;
        private TabPage tabPageAnaIP01;
        private TableLayoutPanel tableLayoutPanelAna1Scaling;
        private MaskedTextBox maskedTBAN01ScaleInMax;
        private MaskedTextBox maskedTBAN01ScaleInMin;
        private Label label9;
        private MaskedTextBox maskedTBAnalog01;
        private Label lblCurValueAN01;
        private Label lblInMin;
        private Label label8;
        private Label label7;
        private MaskedTextBox maskedTBAN01ScaleOutMin;
        private MaskedTextBox maskedTBAN01ScaleOutMax;
        private MaskedTextBox maskedTBAnalog01Scaled;
        private Label label5;
        private TableLayoutPanel tableLayoutPanel1;
        private ComboBox cboRawScaledAN0103;
        private ComboBox cboRawScaledAN0102;
        private ComboBox cboRawScaledAN0101;
        private Label label3;
        private MaskedTextBox maskedTBAN01Debounce05;
        private MaskedTextBox maskedTBAN01Debounce04;
        private MaskedTextBox maskedTBAN01Debounce03;
        private MaskedTextBox maskedTBAN01Debounce02;
        private Label label1;
        private Label lblActionAN0101;
        private Label lblTriggerAN0101;
        private Label lblValueAN0101;
        private ComboBox cboActionAN0105;
        private ComboBox cboTriggerAN0105;
        private MaskedTextBox maskedTBAN01Threshold05;
        private MaskedTextBox maskedTBAN01Threshold04;
        private MaskedTextBox maskedTBAN01Threshold03;
        private MaskedTextBox maskedTBAN01Threshold02;
        private MaskedTextBox maskedTBAN01Threshold01;
        private ComboBox cboTriggerAN0104;
        private ComboBox cboTriggerAN0103;
        private ComboBox cboTriggerAN0102;
        private ComboBox cboTriggerAN0101;
        private ComboBox cboActionAN0104;
        private ComboBox cboActionAN0103;
        private ComboBox cboActionAN0102;
        private ComboBox cboActionAN0101;
        private Label lblAN01SP05;
        private Label lblAN01SP04;
        private Label lblAN01SP03;
        private Label lblAN01SP02;
        private Label lblAN01SP01;
        private MaskedTextBox maskedTBAN01Debounce01;
        private ComboBox cboRawScaledAN0104;
        private ComboBox cboRawScaledAN0105;
        private Label labelAnalogsEnable;
        private CheckBox checkBoxAnalogsEnable;
        private TableLayoutPanel tableLayoutPanelAna2Scaling;
        private DateTime dtLastDateTime = DateTime.MaxValue;
        /// <summary>
        /// Snapshot of the connection state taken once in comboBGW_ProgressChanged; the shown code
        /// does not refresh it if the connection changes later.
        /// </summary>
        private bool IsConnectedOnLoad { get; set; }

        /// <summary>
        /// Only builds the controls and keeps the panel; all data loading waits for the Load event
        /// so that it runs once the control is in place.
        /// </summary>
        public Analogues(Panel panel)
        {
            // Must come first because it creates tabAnalogues, which the next two lines use.
            InitializeComponent();
            // The tabs stay hidden until comboBGW_RunWorkerCompleted has filled them, so the user
            // never sees empty combos or boxes.
            tabAnalogues.Visible = false;
            DisplayUtils.PositionContainer(tabAnalogues, this, "", "15");
            _panel = panel;
        }

        /// <summary>
        /// Load only hands off to Initialize; the real work happens in the worker's event handlers.
        /// </summary>
        private void Analogues_Load(object sender, EventArgs e)
        {
            Initialize();
        }

        /// <summary>
        /// Starts the setup chain and returns at once, so Load does not block while the combos and
        /// values are prepared.
        /// </summary>
        private void Initialize()
        {
            // A new worker is created on each call, and its handlers are wired before
            // RunWorkerAsync so that no event can fire unhandled.
            comboBGW = new BackgroundWorker();
            comboBGW.DoWork += new DoWorkEventHandler(comboBGW_DoWork);
            // Must be true, or the ReportProgress call in comboBGW_DoWork throws
            // InvalidOperationException and the setup in comboBGW_ProgressChanged never runs.
            comboBGW.WorkerReportsProgress = true;
            comboBGW.ProgressChanged += new ProgressChangedEventHandler(comboBGW_ProgressChanged);
            comboBGW.RunWorkerCompleted += new RunWorkerCompletedEventHandler(comboBGW_RunWorkerCompleted);
            // DoWork runs on a pool thread, but because the worker was created on the UI thread,
            // ProgressChanged and RunWorkerCompleted are raised back on the UI thread.
            comboBGW.RunWorkerAsync();

        }

        /// <summary>
        /// Runs on the UI thread, so it can touch controls. The progress report is posted before
        /// the worker finishes, so this setup is queued ahead of comboBGW_RunWorkerCompleted, which
        /// loads values into the combos filled here.
        /// </summary>
        private void comboBGW_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            // Attached before any read is queued below, so CommsCompletionHandler is already
            // listening when the shared comms worker completes that request.
            completionHandler = new RunWorkerCompletedEventHandler(CommsCompletionHandler);
            SessionData.DeraggerCommsManagerBGW.RunWorkerCompleted += completionHandler;

            // A read is queued only when a deragger is connected and auto-read is on; otherwise
            // the tabs stay enabled and show whatever LoadInitialValues supplies.
            if (SessionData.IsConnectedToDeragger() && SessionData.AutoReadEnabled)
            {
                // Disabling the tabs blocks edits while the requested config has not yet been
                // read.
                tabAnalogues.Enabled = false;
                Cursor = Cursors.WaitCursor;

                // The request has its no-connection message box option turned off; the two
                // trailing arguments are passed as they stand.
                SessionData.AddCommsRequest(new ReadAnalogSetpointConfig() { ShowNoConnectionMsgBox = false }, false, 1);
            }

            // Recorded after the read decision, from a fresh call rather than from the condition
            // above.
            IsConnectedOnLoad = SessionData.IsConnectedToDeragger();
            LoadHelpTexts();
            // Layout is suspended while the three combo sets are filled, so the control lays out
            // once at ResumeLayout instead of after each change.
            SuspendLayout();

            InitializeTriggerCombos();
            InitializeActionCombos();
            InitializeRawScaledCombos();

            ResumeLayout();
        }

        /// <summary>
        /// Runs after comboBGW_ProgressChanged has filled the combos. Values are loaded before the
        /// tabs are shown, and the timer is created last so that polling starts only once the form
        /// holds data.
        /// </summary>
        private void comboBGW_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Initial values are loaded before polled values, so the polled readings are not
            // overwritten by the stored config.
            LoadInitialValues(false);
            LoadPolledValues();
            tabAnalogues.Visible = true;
            // Restores the wait cursor set in comboBGW_ProgressChanged.
            Cursor = Cursors.Default;
            CreateTimer();
        }

        /// <summary>
        /// Does no background work. Its only purpose is to raise ProgressChanged on the UI thread,
        /// which runs the setup; the worker's completion then triggers value loading.
        /// </summary>
        private void comboBGW_DoWork(object sender, DoWorkEventArgs e)
        {
            comboBGW.ReportProgress(1);
        }

        /// <summary>
        /// Sets up a timer to poll for changes to values in the deragger
        /// </summary>
        private void CreateTimer()
        {
            // Any exception while building or starting the timer is swallowed, leaving the control
            // without polling but otherwise usable.
            try
            {
                timerReadAnalogues = new Timer();
                // 100 ms gives ten calls to timerReadAnalogues_Tick per second.
                timerReadAnalogues.Interval = 100;
                timerReadAnalogues.Tick += new EventHandler(timerReadAnalogues_Tick);

                // This is a Windows Forms timer, so Tick is raised on the UI thread and the
                // handler can update controls directly.
                timerReadAnalogues.Enabled = true;
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// This function takes a numeric code and returns its text.
        /// </summary>
        /// <param name="code">Text code for text conversion</param>
        /// <returns>Returns string text</returns>
        public static string GetActionTextFromCode(int code)
        {
            // Starts empty, so any code without a case, such as 0x1B or -1, returns string.Empty
            // rather than throwing.
            string temp = string.Empty;

            // Each case copies one text constant and breaks. For example, code 0x9 returns
            // ACTION_SET_SELECTIVE_SP_STR, and code 0x10 returns ACTION_CLEAR_CLEAN_INHIBIT_STR.
            switch (code)
            {
                case ACTION_DISABLED: temp = ACTION_DISABLED_STR; break;
                case ACTION_START: temp = ACTION_START_STR; break;
                case ACTION_STOP:  temp = ACTION_STOP_STR; break;
                case ACTION_CLEAN: temp = ACTION_CLEAN_STR; break;
                case ACTION_TRIP: temp = ACTION_TRIP_STR; break;
                case ACTION_ALARM: temp = ACTION_ALARM_STR; break;
                case ACTION_PUMP_INHIBIT_DISABLE: temp = ACTION_PUMP_INHIBIT_DISABLE_STR; break;
                case ACTION_PUMP_INHIBIT_ENABLE: temp = ACTION_PUMP_INHIBIT_ENABLE_STR; break;
                case ACTION_DERAGGER_RESET: temp = ACTION_DERAGGER_RESET_STR; break;
                case ACTION_SET_SELECTIVE_SP: temp = ACTION_SET_SELECTIVE_SP_STR; break;
                case ACTION_CLEAR_SELECTIVE_SP: temp = ACTION_CLEAR_SELECTIVE_SP_STR; break;
                case ACTION_SET_ANTIRAGGING_INHIBIT: temp = ACTION_SET_ANTIRAGGING_INHIBIT_STR; break;
                case ACTION_CLEAR_ANTIRAGGING_INHIBIT: temp = ACTION_CLEAR_ANTIRAGGING_INHIBIT_STR; break;
                case ACTION_SET_OUTFLOW_METER: temp = ACTION_SET_OUTFLOW_METER_STR; break;
                case ACTION_CLEAR_OUTFLOW_METER: temp = ACTION_CLEAR_OUTFLOW_METER_STR; break;
                 case ACTION_SET_CLEAN_INHIBIT: temp = ACTION_SET_CLEAN_INHIBIT_STR; break;
                case ACTION_CLEAR_CLEAN_INHIBIT: temp = ACTION_CLEAR_CLEAN_INHIBIT_STR; break;
                case ACTION_SET_VOLUME_CONTROL_START: temp = ACTION_SET_VOLUME_CONTROL_START_STR; break;
                case ACTION_CLEAR_VOLUME_CONTROL_START: temp = ACTION_CLEAR_VOLUME_CONTROL_START_STR; break;
                case ACTION_SET_PUMP_ON: temp = ACTION_SET_PUMP_ON_STR; break;
                case ACTION_CLEAR_PUMP_ON: temp = ACTION_CLEAR_PUMP_ON_STR; break;
               case ACTION_SET_ESTOP_TRIP: temp = ACTION_SET_ESTOP_TRIP_STR; break;
                case ACTION_CLEAR_ESTOP_TRIP: temp = ACTION_CLEAR_ESTOP_TRIP_STR; break;
                case ACTION_SET_OVERTEMP_TRIP: temp = ACTION_SET_OVERTEMP_TRIP_STR; break;
                case ACTION_CLEAR_OVERTEMP_TRIP: temp = ACTION_CLEAR_OVERTEMP_TRIP_STR; break;
                 case ACTION_SET_SEALLEAK_TRIP: temp = ACTION_SET_SEALLEAK_TRIP_STR; break;
                case ACTION_CLEAR_SEALLEAK_TRIP: temp = ACTION_CLEAR_SEALLEAK_TRIP_STR; break;
            }

            return temp;
        }

        //Load monitor action and trigger help texts
        private void LoadHelpTexts()
        {
            // One try covers every call, so an exception on any line, such as a null settings
            // object in the chain, skips all the tooltips after it without any message.
            try
            {
                // Analog App SettingsEnable 
                toolTipAnalogSetpoints.SetToolTip(checkBoxAnalogsEnable, SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueAppUserEnableHelp);
                // Analog Input-01 Settings
                toolTipAnalogSetpoints.SetToolTip(maskedTBAN01Threshold01, SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor01SetPointHelp);
                // For each monitor the order is setpoint help on the threshold box, then debounce,
                // then trigger, then action.
                toolTipAnalogSetpoints.SetToolTip(maskedTBAN01Debounce01, SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor01DebounceHelp);
                toolTipAnalogSetpoints.SetToolTip(cboTriggerAN0101, SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor01TriggerHelp);
                toolTipAnalogSetpoints.SetToolTip(cboActionAN0101, SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor01ActionHelp);
                // Monitors 02 to 05 repeat the monitor 01 pattern, with the monitor number
                // matching the control suffix.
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
                // Analog Input-02 Settings
                toolTipAnalogSetpoints.SetToolTip(maskedTBAN02Threshold01, SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor01SetPointHelp);
                // Input 02 repeats the input 01 block against AnalogueInput02Settings; the
                // raw/scaled combos and scaling boxes get no tooltip here.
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
                // Monitor 05 of input 02 is the last group, after which every threshold, debounce,
                // trigger and action control has a tooltip, provided no exception cut the sequence
                // short.
                toolTipAnalogSetpoints.SetToolTip(maskedTBAN02Threshold05, SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor05SetPointHelp);
                toolTipAnalogSetpoints.SetToolTip(maskedTBAN02Debounce05, SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor05DebounceHelp);
                toolTipAnalogSetpoints.SetToolTip(cboTriggerAN0205, SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor05TriggerHelp);
                toolTipAnalogSetpoints.SetToolTip(cboActionAN0205, SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor05ActionHelp);
            }
            catch (Exception)
            {
                // Ignore
            }
        }
      }
}
