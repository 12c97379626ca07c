/*
 * Builds the deragger diagnostics screen as a WinForms user control. Construction may apply a
 * branding-specific layout and, when a device is connected with auto-read on, queues a read of the
 * daily log monitor settings while the tabs are disabled. Load then hooks a handler onto the
 * shared comms background worker, fills the initial and polled values, and defines the columns of
 * the error-log grid and the daily-log grid. It also builds the erase-log context menu, maps
 * counter text boxes to numeric identifiers and starts a 100 ms polling timer. Fields carry state
 * between construction, Load and the timer ticks.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using PrinoZa.Versioning;
using PrinoZa.FileUtils;
using PrinoZa.DisplayUtils;
using DeraggerSoftware.Classes;
using DeraggerSoftware.UserControls;
using System.Collections.Generic;


namespace DeraggerSoftware
{
    public partial class Diagnostics : UserControl
    {
        #region Local properties

        /// <summary>
        /// Panel handed in by the caller; every constructor stores it, and nothing shown here reads
        /// it.
        /// </summary>
        private Panel _panel;
        /// <summary>
        /// Tab identifier received from the two-argument constructor that takes a DiagnosticsTabID;
        /// the other constructors leave it at its default.
        /// </summary>
        private DiagnosticsTabID DiagnosticTabControl
        { get; set; }

        /// <summary>
        /// Created in CreateTimer during Load; stays null if creation throws, because that
        /// exception is swallowed.
        /// </summary>
        private Timer timerReadDiagnostics;
        /// <summary>
        /// Seeded in Diagnostics_Load with a DeraggerEvent built from 0xFFFF, empty text and
        /// DateTime.MinValue.
        /// </summary>
        private DeraggerEvent lastError;
        /// <summary>
        /// Set to true at the end of Diagnostics_Load, after the counter buttons have been disabled
        /// and initialised.
        /// </summary>
        private bool EnableUpdateCounters
        { get; set; }
        /// <summary>
        /// Cleared to null in Diagnostics_Load.
        /// </summary>
        private ReadDailyCounters DailyCounters
        { get; set; }

        /// <summary>
        /// Cleared in Diagnostics_Load before LoadPolledValues runs, so that call sees false.
        /// </summary>
        private bool IsPumpAnalysisEnabled
        { get; set; }
        public bool IsAnaIPEnabled
        { get; set; }
        public bool IsOutflowAppEnabled
        { get; set; }
        /// <summary>
        /// Held in a field so the exact delegate subscribed to the shared worker's
        /// RunWorkerCompleted event can later be passed to -=. A subscription left on that
        /// long-lived worker keeps this control reachable and still receiving completions.
        /// </summary>
        RunWorkerCompletedEventHandler completionHandler;
        /// <summary>
        /// True only when the bool constructor is given true; the first constructor sets it to
        /// false, and the tab-ID constructor leaves it at the default false.
        /// </summary>
        private bool PageToDailyLogsTab
        { get; set; }

        /// <summary>
        /// One entry per counter text box with its numeric identifier; built by
        /// LoadCounterParameters and null until then.
        /// </summary>
        private List<CountersInfo> listOfCounterParameters = null;
        /// <summary>
        /// Context menu with the two erase commands, built in Diagnostics_Load; it is public and is
        /// not attached to any control here.
        /// </summary>
        public ContextMenuStrip CMnuStrip
        { get; set; }

        public string FlowVolumeUnitStr
        {
            get;
            set;
        }
        /// <summary>
        /// Static, so a single value is shared by every Diagnostics instance rather than held per
        /// control.
        /// </summary>
        private static string ValidFloatingPtChars
        {
            get;
            set;
        }
        #endregion

        #region Controls

        private IContainer components;
        private TableLayoutPanel tableLayoutOVPanel;
        private NumericTextBox numTBNumToRead;
        private Label labelL3;
        private Label labelRMSCurrent;
        private Label labelL2;
        private Label labelRMSVoltage;
        private Label labelL1;
        private MaskedTextBox maskedTBVoltageL1;
        private MaskedTextBox maskedTBVoltageL3;
        private MaskedTextBox maskedTBVoltageL2;
        private MaskedTextBox maskedTBCurrentL3;
        private MaskedTextBox maskedTBCurrentL2;
        private MaskedTextBox maskedTBCurrentL1;
        private TableLayoutPanel tableLayoutPanel1;
        private Label labelOutputs;
        private Label labelInputs;
        private Label label01;
        private Led ledDI01;
        private Led ledDI02;
        private Led ledDI03;
        private Label label03;
        private Label label02;
        private Led ledDO01;
        private Led ledDO02;
        private Led ledDO03;
        private Led ledDO04;
        private Label label04;
        private DataGridView dgvErrorLog;
        private TableLayoutPanel tableLayoutPanel2;
        private Label labelSystemEvents;
        private Led ledSSR;
        private TableLayoutPanel tableLayoutPanel3;
        private MaskedTextBox maskedTBOverloadAccum;
        private MaskedTextBox maskedTBOvervoltage;
        private MaskedTextBox maskedTBUnderVoltage;
        private MaskedTextBox maskedTBFreqDiff;
        private MaskedTextBox maskedTBUndercurrent;
        private MaskedTextBox maskedTBCurrentImbalance;
        private Label lblOverloadAcc;
        private Label lblOverVoltage;
        private Label lblUnderVoltage;
        private Label lblUndercurrent;
        private Label lblOvercurrent;
        private Label lblCurrentImbalance;
        private Label lblFreqDiff;
        private MaskedTextBox maskedTBOvercurrent;
        private Label label1;
        private Label lblStatus;
        private Label labelSSR;
        private Label lblAlarmStatus;
        private Label labelAlarmStatus;
        private ToolTip toolTipForLEDs;
        private TabControl tabDiagnostics;
        private TabPage tabPageDiagnosticsStatus;
        private TabPage tabPageDiagnosticsCounters;
        private TableLayoutPanel tableLayoutPanelCounters01;
        private MaskedTextBox maskedTBUnderCurrentTripsCounter;
        private MaskedTextBox maskedTBOverCurrentTripsCounter;
        private MaskedTextBox maskedTBPhaseLossTripsCounter;
        private MaskedTextBox maskedTBCurrentImbalanceTripsCounter;
        private MaskedTextBox maskedTBStartsCounter;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private MaskedTextBox maskedTBOverloadTripsCounter;
        private TableLayoutPanel tableLayoutPanelCounters02;
        private MaskedTextBox maskedTBAntRaggingCleansCounter;
        private MaskedTextBox maskedTBDryWellTripsCounter;
        private MaskedTextBox maskedTBAntiRaggingTripsCounter;
        private MaskedTextBox maskedTBOverVoltageTripsCounter;
        private MaskedTextBox maskedTBFrequencyTripsCounter;
        private MaskedTextBox maskedTBUnderVoltageTripsCounter;
        private Label label11;
        private Label labelDryWellTrips;
        private Label label12;
        private Label label13;
        private Label label14;
        private Button buttonEditCounters;
        private Button buttonResetAll;
        private Button buttonWriteNewValues;
        private TableLayoutPanel tableLayoutPanel6;
        private MaskedTextBox maskedTBOverloadAccumulator;
        private Label labelOverload;
        private Label label10;
        private MaskedTextBox maskedTextBoxTemperature;
        private Label labelRunTime;
        private MaskedTextBox maskedTextBoxMotorRunTime;
        private MaskedTextBox maskedTextBoxDateTime;
        private TabPage tabPageDiagnosticsPumpAnalysisPower;
        private TableLayoutPanel tableLayoutPanel7;
        private Label label20;
        private MaskedTextBox maskedTextBoxpowerFactor;
        private Label labelTotalActivePower;
        private MaskedTextBox maskedTextBoxActivePower;
        private Label labelTotalApparentPower;
        private MaskedTextBox maskedTextBoxApparentPower;
        private TableLayoutPanel tableLayoutPanel8;
        private Label label16;
        private Label label17;
        private MaskedTextBox maskedTextBoxReactivePowerL1;
        private MaskedTextBox maskedTextBoxActivePowerL1;
        private MaskedTextBox maskedTextBoxReactivePowerL2;
        private MaskedTextBox maskedTextBoxActivePowerL2;
        private MaskedTextBox maskedTextBoxReactivePowerL3;
        private MaskedTextBox maskedTextBoxActivePowerL3;
        private Label label18;
        private Label label19;
        private Label label23;
        private Label label24;
        private MaskedTextBox maskedTextBoxApparentPowerL1;
        private MaskedTextBox maskedTextBoxApparentPowerL2;
        private MaskedTextBox maskedTextBoxApparentPowerL3;
        private TableLayoutPanel tableLayoutPanelCounters03;
        private Label labelTotalEnergy;
        private MaskedTextBox maskedTextBoxTotalEnergy;
        private Label labelRMSVolatge;
        private MaskedTextBox maskedTBRMSVoltageL1;
        private MaskedTextBox maskedTBRMSVoltageL3;
        private MaskedTextBox maskedTBRMSVoltageL2;
        private TabPage tabPageDiagnosticsDailyCounters;
        private TableLayoutPanel tableLayoutPanelReadDailyCounters;
        private Label lblDaysTxt;
        private Label lblDaysToRead;
        private Button btnRead;
        private DataGridView dgvRunTimeAndCurrentLog;
        private Panel panelDailyCounterLogs;
        private Button buttonSaveCSV;
        private MaskedTextBox maskedTBDryWellPausesCounter;
        private Label labelDryWellPauses;
        private ToolTip toolTipReadDailyLogs;
        private TabPage tabPageDailyLogMonitors;
        private TableLayoutPanel tableLayoutPanelDailyLogsMonitor;
        private Label label28;
        private Label label33;
        private Label label37;
        private Label label30;
        private Label label38;
        private MaskedTextBox maskedTextBoxPowerMonitorHiSetpoint;
        private MaskedTextBox maskedTextBoxFlowRunningMonitorHiSetpoint;
        private MaskedTextBox maskedTextBoxOutFlowMonitorHiSetpoint;
        private MaskedTextBox maskedTextBoxEnergyMonitorHiSetpoint;
        private MaskedTextBox maskedTextBoxFlowRunningMonitorDaysToAverage;
        private MaskedTextBox maskedTextBoxPowerMonitorDaysToAverage;
        private MaskedTextBox maskedTextBoxRunTimeMonitorDaysToAverage;
        private MaskedTextBox maskedTextBoxOutFlowMonitorDaysToAverage;
        private MaskedTextBox maskedTextBoxEnergyMonitorDaysToAverage;
        private MaskedTextBox maskedTextBoxCurrentMonitorDaysToAverage;
        private MaskedTextBox maskedTextBoxCurrentMonitorLoSetpoint;
        private MaskedTextBox maskedTextBoxEnergyMonitorLoSetpoint;
        private MaskedTextBox maskedTextBoxOutFlowMonitorLoSetpoint;
        private MaskedTextBox maskedTextBoxPowerMonitorLoSetpoint;
        private MaskedTextBox maskedTextBoxFlowRunningMonitorLoSetpoint;
        private MaskedTextBox maskedTextBoxCurrentMonitorHiSetpoint;
        private CheckBox checkBoxOutFlowMonitorEnable;
        private CheckBox checkBoxEnergyMonitorEnable;
        private CheckBox checkBoxCurrentMonitorEnable;
        private CheckBox checkBoxRunTimeMonitorEnable;
        private CheckBox checkBoxPowerMonitorEnable;
        private CheckBox checkBoxFlowRunningMonitorEnable;
        private TableLayoutPanel tableLayoutPanel11;
        private MaskedTextBox maskedTextBoxRunTimeMonitorLoSetpointMin;
        private MaskedTextBox maskedTextBoxRunTimeMonitorLoSetpointHour;
        private TableLayoutPanel tableLayoutPanel12;
        private MaskedTextBox maskedTextBoxRunTimeMonitorHiSetpointMin;
        private MaskedTextBox maskedTextBoxRunTimeMonitorHiSetpointHour;
        private TableLayoutPanel tableLayoutPanel13;
        private RadioButton radioButtonCurrentMonitorAlarm;
        private RadioButton radioButtonCurrentMonitorTrip;
        private TableLayoutPanel tableLayoutPanel18;
        private RadioButton radioButtonRunTimeMonitorAlarm;
        private RadioButton radioButtonRunTimeMonitorTrip;
        private TableLayoutPanel tableLayoutPanel17;
        private RadioButton radioButtonPowerMonitorAlarm;
        private RadioButton radioButtonPowerMonitorTrip;
        private TableLayoutPanel tableLayoutPanel16;
        private RadioButton radioButtonFlowRunningMonitorAlarm;
        private RadioButton radioButtonFlowRunningMonitorTrip;
        private TableLayoutPanel tableLayoutPanel15;
        private RadioButton radioButtonOutFlowMonitorAlarm;
        private RadioButton radioButtonOutFlowMonitorTrip;
        private TableLayoutPanel tableLayoutPanel14;
        private RadioButton radioButtonEnergyMonitorAlarm;
        private RadioButton radioButtonEnergyMonitorTrip;
        private ErrorProvider errorProviderDiagnostics;
        private MaskedTextBox maskedTextBoxFlowRunningMonitorAverage;
        private MaskedTextBox maskedTextBoxOutFlowMonitorAverage;
        private MaskedTextBox maskedTextBoxPowerMonitorAverage;
        private MaskedTextBox maskedTextBoxEnergyMonitorAverage;
        private MaskedTextBox maskedTextBoxCurrentMonitorAverage;
        private Label label26;
        private TableLayoutPanel tableLayoutPanel10;
        private MaskedTextBox maskedTextBoxRunTimeMonitorMinutesAverage;
        private MaskedTextBox maskedTextBoxRunTimeMonitorHourAverage;
        private ToolTip toolTipDailyLogMonitors;
        private Label labelLastDrawDownTime;
        private MaskedTextBox maskedTextBoxLastDrawDownTime;
        private Label labelCTWarning;
        private TableLayoutPanel tableLayoutPanel19;
        private Button btnRun;
        private Button btnStop;
        private Label label27;
        private Label labelCheckCTInstructions;

        #endregion

        /// <summary>
        /// Default constructor. It is the only constructor that calls BuildSpecificConfiguration,
        /// so the branding-specific layout changes happen only when the control is created this
        /// way.
        /// </summary>
        public Diagnostics(Panel panel)
        {
            InitializeComponent();
            // Runs right after InitializeComponent because it removes and moves designer-created
            // controls, which must exist first.
            BuildSpecificConfiguration();
            _panel = panel;
            PageToDailyLogsTab = false;

            // Auto-read applies only when a device is connected and AutoReadEnabled is true;
            // otherwise no request is queued and the tabs stay enabled.
            if ((SessionData.IsConnectedToDeragger()) && (SessionData.AutoReadEnabled == true))
            {
                // The wait cursor and the disabled tab control are set here; none of the
                // constructors turns them back.
                this.Cursor = Cursors.WaitCursor;

                tabDiagnostics.Enabled = false;
                ReadDailyLogMonitorSettings requestDailyMonitorsSettings = new ReadDailyLogMonitorSettings();
                // Connection failures for this background read are reported without a message box.
                requestDailyMonitorsSettings.ShowNoConnectionMsgBox = false;
                // Queues the request on the shared session comms queue; the two extra arguments
                // are passed through exactly as in the other constructors.
                SessionData.AddCommsRequest(requestDailyMonitorsSettings, false, 1);
            }
        }

        /// <summary>
        /// Variant that records which diagnostics tab to open; it skips BuildSpecificConfiguration
        /// and does not touch PageToDailyLogsTab.
        /// </summary>
        public Diagnostics(Panel panel, DiagnosticsTabID pageToTab)
        {
            InitializeComponent();
            _panel = panel;
            this.DiagnosticTabControl = pageToTab;

            // Same auto-read condition and request as the default constructor.
            if ((SessionData.IsConnectedToDeragger()) && (SessionData.AutoReadEnabled == true))
            {
                this.Cursor = Cursors.WaitCursor;

                tabDiagnostics.Enabled = false;
                ReadDailyLogMonitorSettings requestDailyMonitorsSettings = new ReadDailyLogMonitorSettings();
                requestDailyMonitorsSettings.ShowNoConnectionMsgBox = false;
                SessionData.AddCommsRequest(requestDailyMonitorsSettings, false, 1);
            }
        }

        /// <summary>
        /// Variant that records whether to page to the daily logs tab; it also skips
        /// BuildSpecificConfiguration.
        /// </summary>
        public Diagnostics(Panel panel, bool _bPageToDailyLogs)
        {
            InitializeComponent();
            _panel = panel;
            PageToDailyLogsTab = _bPageToDailyLogs;
            if (SessionData.IsConnectedToDeragger() && SessionData.AutoReadEnabled)
            {
                this.Cursor = Cursors.WaitCursor;
                tabDiagnostics.Enabled = false;

                // Typed as the base DeraggerCommsRequest but created as the same
                // ReadDailyLogMonitorSettings request the other constructors queue.
                DeraggerCommsRequest commsRequest = new ReadDailyLogMonitorSettings();
                commsRequest.ShowNoConnectionMsgBox = false;
                SessionData.AddCommsRequest(commsRequest, false, 1);
            }
        }

        /// <summary>
        /// Load-time setup. The order matters in places: the completion handler is attached before
        /// anything can finish on the worker, grid columns are added before their headers are
        /// hidden, and ConfigureTabs runs last, after every tab, grid and button has been prepared.
        /// </summary>
        private void Diagnostics_Load(object sender, EventArgs e)
        {
            // Positions the tab control inside this user control; the last two string arguments
            // are passed as they stand.
            DisplayUtils.PositionContainer(tabDiagnostics, this, "", "15");

            #region Background worker complete block

            // Attaches an handler that is executed when the bw completes the comms with the comms server
            completionHandler = new RunWorkerCompletedEventHandler(CommsCompletionHandler);
            // The worker is shared through SessionData, so this handler runs on every completed
            // comms job, including the settings request a constructor may have queued.
            SessionData.DeraggerCommsManagerBGW.RunWorkerCompleted += completionHandler;

            #endregion

            InitLeds();
            InitValidFPChars();

            //set Daily Monitor Logs tab visible, if the firmware is 1.8.6 or above, else remove the tab page
            if (SessionData.IsConnectedToDeragger() && SessionData.FirmwareVersion < new VersionNumber(1, 8, 6))
            {
                // Removed only when connected and the firmware is below 1.8.6. For example, a
                // device on 1.8.5 loses the page, a device on 1.8.6 keeps it, and with no
                // connection the page stays whatever the firmware value is.
                tabDiagnostics.TabPages.Remove(tabPageDailyLogMonitors);
            }

            // DateTime.MinValue means no saved timestamp is recorded, so the box is cleared
            // instead of showing a meaningless date.
            if (SessionData.CountersSavedInFileTimeStamp != DateTime.MinValue)
            {
                maskedTextBoxDateTime.Text = "Counter values as saved on : " + SessionData.CountersSavedInFileTimeStamp.ToString();
            }
            else
            {
                maskedTextBoxDateTime.Text = String.Empty;
            }

            // Load Initial values
            LoadInitialValues(false);

            // The 0..365 range is only stated in the tooltip text; nothing here limits what
            // numTBNumToRead accepts.
            string msg = "Number of days to read from log (0..365)";
            toolTipReadDailyLogs.SetToolTip(numTBNumToRead, msg);

            //Load the tooltip text for Daily Log Monitors
            LoadHelpTexts();

            IsPumpAnalysisEnabled = false;
            LoadPolledValues();

            // Create timer
            CreateTimer();
            // A WinForms Timer ticks on the UI thread, so its first tick cannot run until this
            // Load handler returns, even though the timer is enabled just above. lastError is
            // therefore set before any tick can read it.
            lastError = new DeraggerEvent(0xFFFF, String.Empty, DateTime.MinValue);
            // With auto-generation off, the grid shows only the columns added below, each bound to
            // a row property through DataPropertyName.
            dgvErrorLog.AutoGenerateColumns = false;
            labelCTWarning.Text = String.Empty;

            // The error grid gets two read-only columns, bound to the TimeStamp and Text
            // properties of its rows.
            DataGridViewColumn column = new DataGridViewTextBoxColumn();
            column.DataPropertyName = "TimeStamp";
            column.ReadOnly = true;
            column.HeaderText = "TimeStamp";
            column.MinimumWidth = 10;
            AddDGVColumn(dgvErrorLog, column);


            column = new DataGridViewTextBoxColumn();
            column.DataPropertyName = "Text";
            column.ReadOnly = true;
            column.HeaderText = "Text";
            column.MinimumWidth = 10;
            AddDGVColumn(dgvErrorLog, column);

            dgvRunTimeAndCurrentLog.AutoGenerateColumns = false;
            // DisplayedCells sizes columns from the rows currently visible, and AutoSize header
            // height lets the multi-line header texts built below fit.
            dgvRunTimeAndCurrentLog.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
            dgvRunTimeAndCurrentLog.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            // The Date column has no Tag, so unlike the data columns after it, it carries no
            // EraseLog.
            column = new DataGridViewTextBoxColumn();
            column.DataPropertyName = "DateStr";
            column.ReadOnly = true;
            column.HeaderText = "Date";
            AddDGVColumn(dgvRunTimeAndCurrentLog, column);


            column = new DataGridViewTextBoxColumn();
            // Each data column's Tag pairs an EraseLog.LogID with the prompt text for erasing that
            // log, so the column itself identifies which daily log it represents.
            column.Tag = new EraseLog(EraseLog.LogID.RunTime, "Erase daily run-time logs.");
            column.DataPropertyName = "RunTimeStr";
            column.ReadOnly = true;
            column.HeaderText = "Run Time" + Environment.NewLine + "( HH:mm:ss )";
            column.MinimumWidth = 60;
            AddDGVColumn(dgvRunTimeAndCurrentLog, column);


            column = new DataGridViewTextBoxColumn();
            column.Tag = new EraseLog(EraseLog.LogID.Current, "Erase daily average current logs.");
            column.DataPropertyName = "CurrentStr";
            column.ReadOnly = true;
            column.HeaderText = "Av. Current" + Environment.NewLine + "( Amps )";
            column.MinimumWidth = 60;
            AddDGVColumn(dgvRunTimeAndCurrentLog, column);

            column = new DataGridViewTextBoxColumn();
            column.Tag = new EraseLog(EraseLog.LogID.Power, "Erase daily power current logs.");
            column.DataPropertyName = "PowerStr";
            column.ReadOnly = true;
            column.HeaderText = "Av. Power" + Environment.NewLine + "( kW )";
            column.MinimumWidth = 60;
            AddDGVColumn(dgvRunTimeAndCurrentLog, column);


            column = new DataGridViewTextBoxColumn();
            column.Tag = new EraseLog(EraseLog.LogID.OutFlow, "Erase daily flow volume logs.");
            // These two flow columns get names so they can be looked up in Columns by name; the
            // other columns stay unnamed.
            column.Name = "TotalizedOutflow";

            column.DataPropertyName = "TotalizedOutFlowStr";
            column.ReadOnly = true;
            column.HeaderText = "Flow Volume" + Environment.NewLine + "( Units )";
            // Wrapping lets the multi-line header and cell text of the flow columns break across
            // lines rather than widen the column.
            column.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            column.MinimumWidth = 60;
            AddDGVColumn(dgvRunTimeAndCurrentLog, column);

            column = new DataGridViewTextBoxColumn();
            // This column's erase text spans two lines, joined with Environment.NewLine.
            column.Tag = new EraseLog(EraseLog.LogID.OutFlowPumpRun, "Erase daily flow volume logs." + Environment.NewLine + "(Pump running)");
            column.Name = "TotalizedOutflowWhilstRunning";

            column.DataPropertyName = "TotalizedOutFlowWhilstPumpRunningStr";
            column.ReadOnly = true;
            column.HeaderText = "Flow Volume" + Environment.NewLine + "whilst running" + Environment.NewLine + "( Units )";
            column.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            column.MinimumWidth = 70;
            AddDGVColumn(dgvRunTimeAndCurrentLog, column);


            column = new DataGridViewTextBoxColumn();
            column.Tag = new EraseLog(EraseLog.LogID.Energy, "Erase daily energy logs.");
            column.DataPropertyName = "EnergyConsumedStr";
            column.ReadOnly = true;
            column.HeaderText = "Energy Used" + Environment.NewLine + "( kWh )";
            column.MinimumWidth = 70;
            AddDGVColumn(dgvRunTimeAndCurrentLog, column);
            // Headers are hidden only after all columns exist, so the grid starts with neither
            // column nor row headers visible.
            dgvRunTimeAndCurrentLog.ColumnHeadersVisible = false;
            dgvRunTimeAndCurrentLog.RowHeadersVisible = false;


            // All three counter buttons start disabled, with the edit button labelled "Edit
            // Counters", before InitEnableResetCountersButtonsAndTextBoxes runs;
            // EnableUpdateCounters is switched on only after that call.
            DailyCounters = null;
            buttonWriteNewValues.Enabled = false;
            buttonResetAll.Enabled = false;
            buttonEditCounters.Enabled = false;
            buttonEditCounters.Text = "Edit Counters";
            InitEnableResetCountersButtonsAndTextBoxes();
            EnableUpdateCounters = true;

            //Configure delete ContextMenuStrip(delete all logs  and delete individual log) 
            CMnuStrip = new ContextMenuStrip();
            // Two entries in this order: erasing a single log first, then erasing all daily logs,
            // each wired to its own click handler below.
            ToolStripMenuItem singleLogDeleteMnuStripItem = new ToolStripMenuItem("Erase Log");
            ToolStripMenuItem gridDeleteMnuStripItem = new ToolStripMenuItem("Erase all daily logs");
            CMnuStrip.Items.AddRange(new ToolStripItem[] { singleLogDeleteMnuStripItem, gridDeleteMnuStripItem });

            singleLogDeleteMnuStripItem.Click +=
              new EventHandler(EraseLog_Click);
            gridDeleteMnuStripItem.Click +=
              new EventHandler(EraseAllLogs_Click);

            // Built after the grids and buttons are set up and before ConfigureTabs, which is the
            // last step of Load.
            LoadCounterParameters();

            //Configure counters screen for specific customers
            ConfigureTabs();
        }

        /// <summary>
        /// Maps each counter text box to a numeric identifier. The 16 entries follow the on-screen
        /// order, not numeric order: the dry-well pauses entry with 198 sits between 44 and 45. Any
        /// exception is swallowed, leaving the list as it was, which is null on the first call.
        /// </summary>
        private void LoadCounterParameters()
        {
            try
            {
                listOfCounterParameters = new List<CountersInfo>()
                {
                    new CountersInfo(maskedTBStartsCounter, 34),
                    new CountersInfo(maskedTBOverloadTripsCounter, 35),
                    new CountersInfo(maskedTBCurrentImbalanceTripsCounter, 36),
                    new CountersInfo(maskedTBPhaseLossTripsCounter, 37),
                    new CountersInfo(maskedTBOverCurrentTripsCounter, 38),
                    new CountersInfo(maskedTBUnderCurrentTripsCounter, 39),
                    new CountersInfo(maskedTBFrequencyTripsCounter, 40),
                    new CountersInfo(maskedTBUnderVoltageTripsCounter, 41),
                    new CountersInfo(maskedTBOverVoltageTripsCounter, 42),
                    new CountersInfo(maskedTBAntiRaggingTripsCounter, 43),
                    new CountersInfo(maskedTBDryWellTripsCounter, 44),
                    new CountersInfo(maskedTBDryWellPausesCounter, 198),
                    new CountersInfo(maskedTBAntRaggingCleansCounter, 45),
                    new CountersInfo(maskedTextBoxMotorRunTime, 26),
                    new CountersInfo(maskedTextBoxTotalEnergy, 25),
                    new CountersInfo(maskedTBOverloadAccumulator, 99),
                };
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// A 100 ms WinForms timer, enabled at once, drives timerReadDiagnostics_Tick on the UI
        /// thread. If construction throws, the exception is swallowed and timerReadDiagnostics
        /// stays null.
        /// </summary>
        private void CreateTimer()
        {
            try
            {
                timerReadDiagnostics = new Timer();
                timerReadDiagnostics.Interval = 100;
                timerReadDiagnostics.Tick += new EventHandler(timerReadDiagnostics_Tick);
                timerReadDiagnostics.Enabled = true;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Changes the layout only for the one branding value checked here; every other branding
        /// keeps the designer layout.
        /// </summary>
        private void BuildSpecificConfiguration()
        {
            if (LocalAppFiles.branding == LocalAppFiles.Branding.ObvanixEcoLift)
            {
                // The tab control is hidden while three pages are removed and shown again
                // afterwards. Only Status and Counters can remain, together with any page Load or
                // ConfigureTabs does not remove.
                tabDiagnostics.Hide();

                tabDiagnostics.TabPages.Remove(tabPageDiagnosticsDailyCounters);
                tabDiagnostics.TabPages.Remove(tabPageDailyLogMonitors);
                tabDiagnostics.TabPages.Remove(tabPageDiagnosticsPumpAnalysisPower);

                tabDiagnostics.Show();

                // Both counter panels are hidden while controls move between them, then shown
                // again at the end of this method.
                tableLayoutPanelCounters02.Hide();
                tableLayoutPanelCounters03.Hide();

                // The dry-well trip and pause labels and boxes are removed from the layout. Their
                // entries in listOfCounterParameters are still created later in Load.
                tableLayoutPanelCounters02.Controls.Remove(labelDryWellTrips);
                tableLayoutPanelCounters02.Controls.Remove(labelDryWellPauses);
                tableLayoutPanelCounters02.Controls.Remove(maskedTBDryWellTripsCounter);
                tableLayoutPanelCounters02.Controls.Remove(maskedTBDryWellPausesCounter);

                // The overload accumulator and total energy controls are taken out of the third
                // panel so they can be re-added to the second.
                tableLayoutPanelCounters03.Controls.Remove(labelOverload);
                tableLayoutPanelCounters03.Controls.Remove(labelTotalEnergy);
                tableLayoutPanelCounters03.Controls.Remove(maskedTBOverloadAccumulator);
                tableLayoutPanelCounters03.Controls.Remove(maskedTextBoxTotalEnergy);

                // Re-added in label column 0 and value column 1: overload accumulator on row 5 and
                // total energy on row 6 of the second panel.
                tableLayoutPanelCounters02.Controls.Add(labelOverload, 0, 5);
                tableLayoutPanelCounters02.Controls.Add(maskedTBOverloadAccumulator, 1, 5);

                tableLayoutPanelCounters02.Controls.Add(labelTotalEnergy, 0, 6);
                tableLayoutPanelCounters02.Controls.Add(maskedTextBoxTotalEnergy, 1, 6);

                tableLayoutPanelCounters02.Show();
                tableLayoutPanelCounters03.Show();
            }
        }
    }
}
