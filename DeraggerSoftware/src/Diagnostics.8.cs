/*
 * Builds the diagnostics page, a WinForms user control, and starts its reads and polling. The
 * constructor queues a background read of the daily log monitor settings, but only when a Deragger
 * is connected and auto-read is on. Load then attaches a handler to the shared comms background
 * worker's completion event, sets up the LEDs, and hides the daily log monitors tab on older
 * firmware. It also loads the first values, builds the two data grids and the erase context menu,
 * fills the counter list and starts a 100 ms polling timer. Flags such as EnableUpdateCounters,
 * PageToDailyLogsTab and IsPumpAnalysisEnabled are shared between these steps and the handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

using DeraggerSoftware.Classes;
using DeraggerSoftware.UserControls;

namespace DeraggerSoftware
{
    public partial class Diagnostics : UserControl
    {
        #region Instance variables

        /// <summary>
        /// The host panel passed to the constructor; in this code it is assigned only there.
        /// </summary>
        private Panel _panel = null;
        /// <summary>
        /// Holding the delegate in a field keeps the exact instance that was added to
        /// RunWorkerCompleted, and that same instance is what a later -= needs to detach it from
        /// the shared worker.
        /// </summary>
        private System.ComponentModel.RunWorkerCompletedEventHandler completionHandler;
        /// <summary>
        /// Created and started by CreateTimer at the end of Load, with Tick raised every 100 ms on
        /// the UI thread.
        /// </summary>
        private Timer timerReadDiagnostics;
        /// <summary>
        /// Stays null until Load sets it to a starting DeraggerEvent with code 0x0000FFFF, empty
        /// text and DateTime.MinValue as its time.
        /// </summary>
        private DeraggerEvent lastError = null;
        /// <summary>
        /// Stays null until LoadCounterParameters runs as the last step of Load, so any code that
        /// runs earlier in Load still sees null here.
        /// </summary>
        private List<CountersInfo> listOfCounterParameters = null;

        /// <summary>
        /// This flag controls whether the counter values need to be automatically updated
        /// when connecting to the Deragger.
        /// When the user is in the middle of editing the counter values, we do not
        /// want the counter values to update again otherwise the user's changes could be lost.
        /// In order for the value to update after a connnect, this flag should be set true.
        /// A successful write will also set this flag True.
        /// When the user starts editing these values, this flag should be set false.
        /// </summary>
        private bool EnableUpdateCounters { get; set; }

        /// <summary>
        /// Load resets this to null, so no daily counter data is held until a read supplies it.
        /// </summary>
        private ReadDailyCounters DailyCounters { get; set; }
        /// <summary>
        /// Load sets this to false just before LoadPolledValues, so that first polled load always
        /// sees it off.
        /// </summary>
        private bool IsPumpAnalysisEnabled { get; set; }

        public bool IsAnaIPEnabled { get; set; }
        public bool IsOutflowAppEnabled { get; set; }

        /// <summary>
        /// The constructor sets this to false and the end of Load reads it. If anything that runs
        /// during Load sets it true, the daily counters tab is selected once loading finishes.
        /// </summary>
        private bool PageToDailyLogsTab { get; set; }

        /// <summary>
        /// Built in Load with two items, "Erase Log" and "Erase all daily logs", each wired to its
        /// own click handler.
        /// </summary>
        public ContextMenuStrip CMnuStrip { get; set; }
        public string FlowVolumeUnitStr { get; set; }

        /// <summary>
        /// Static, so one value is shared by every Diagnostics instance rather than held per
        /// control.
        /// </summary>
        private static string ValidFloatingPtChars { get; set; }

        #endregion

        #region Controls

        private System.ComponentModel.IContainer components;
        private TableLayoutPanel tableLayoutOVPanel;
        private NumericTextBox numTBVoltageL3;
        private NumericTextBox numTBVoltageL2;
        private NumericTextBox numTBCurrentL3;
        private NumericTextBox numTBCurrentL2;
        private Label labelL3;
        private Label labelRMSCurrent;
        private Label labelL2;
        private Label labelRMSVoltage;
        private Label labelL1;
        private NumericTextBox numTBCurrentL1;
        private NumericTextBox numTBVoltageL1;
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
        private TabPage tabPageDiagnostics01;
        private TabPage tabPageDiagnostics02;
        private TableLayoutPanel tableLayoutPanel4;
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
        private TableLayoutPanel tableLayoutPanel5;
        private MaskedTextBox maskedTBAntRaggingCleansCounter;
        private MaskedTextBox maskedTBDryWellTripsCounter;
        private MaskedTextBox maskedTBAntiRaggingTripsCounter;
        private MaskedTextBox maskedTBOverVoltageTripsCounter;
        private MaskedTextBox maskedTBFrequencyTripsCounter;
        private MaskedTextBox maskedTBUnderVoltageTripsCounter;
        private Label label11;
        private Label label15;
        private Label label12;
        private Label label13;
        private Label label14;
        private Button buttonEditCounters;
        private Button buttonResetAll;
        private Button buttonWriteNewValues;
        private TableLayoutPanel tableLayoutPanel6;
        private MaskedTextBox maskedTBOverloadAccumulator;
        private Label label9;
        private Label label10;
        private MaskedTextBox maskedTextBoxTemperature;
        private Label labelRunTime;
        private MaskedTextBox maskedTextBoxMotorRunTime;
        private MaskedTextBox maskedTextBoxDateTime;
        private TabPage tabPageDiagnostics03;
        private TableLayoutPanel tableLayoutPanel7;
        private Label label20;
        private MaskedTextBox maskedTextBoxpowerFactor;
        private Label label21;
        private MaskedTextBox maskedTextBoxActivePower;
        private Label label22;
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
        private TableLayoutPanel tableLayoutPanel9;
        private Label label32;
        private MaskedTextBox maskedTextBoxTotalEnergy;
        private Label labelRMSVolatge;
        private MaskedTextBox maskedTBRMSVoltageL1;
        private MaskedTextBox maskedTBRMSVoltageL3;
        private MaskedTextBox maskedTBRMSVoltageL2;
        private TabPage tabPageDiagnosticsDailyCounters;
        private TableLayoutPanel tableLayoutPanelReadDailyCounters;
        private Label lblDaysTxt;
        private NumericTextBox numTBNumToRead;
        private Label lblDaysToRead;
        private Button btnRead;
        private DataGridView dgvRunTimeAndCurrentLog;
        private Panel panelDailyCounterLogs;
        private Button buttonSaveCSV;
        private MaskedTextBox maskedTBDryWellPausesCounter;
        private Label label25;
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

        #endregion

        #region Constructor / Component Designer generated code

        /// <summary>
        /// Runs InitializeComponent, then stores the panel and clears the tab-paging flag. With a
        /// live connection and auto-read on, it also queues a read of the daily log monitor
        /// settings, shows the wait cursor and disables the tab control. In the shown code nothing
        /// here turns the tabs back on.
        /// </summary>
        public Diagnostics(Panel panel)
        {
            // Must run first, because the designer creates tabDiagnostics here and the auto-read
            // branch below disables it.
            InitializeComponent();
            _panel = panel;
            PageToDailyLogsTab = false;
            // Both conditions must hold: without a connection, or with auto-read turned off, no
            // request is queued and the page stays usable straight away.
            if (SessionData.IsConnectedToDeragger() && SessionData.AutoReadEnabled)
            {
                this.Cursor = Cursors.WaitCursor;
                tabDiagnostics.Enabled = false;

                DeraggerCommsRequest commsRequest = new ReadDailyLogMonitorSettings();
                // Turns off the no-connection message box for this request, so a failed background
                // read does not raise a dialog while the page is opening.
                commsRequest.ShowNoConnectionMsgBox = false;
                // The request goes through SessionData's queue rather than being sent directly.
                // Its result comes back through the shared worker's completion event, which Load
                // subscribes to.
                SessionData.AddCommsRequest(commsRequest, false, 1);
            }
        }

        /// <summary>
        /// Runs the whole setup in a fixed order: comms subscription, LEDs and number characters,
        /// firmware tab check, timestamp text, initial and polled values, timer, grid columns,
        /// counter buttons, context menu, counter list and, last, the optional tab jump.
        /// </summary>
        private void Diagnostics_Load(object sender, EventArgs e)
        {

            // Use the CommsManager complete event to catch when the read Deragger has completed.
            completionHandler = new RunWorkerCompletedEventHandler(CommsCompletionHandler);
            // The worker is shared through SessionData, so this handler fires each time that
            // worker finishes a job, not only for the request queued in the constructor.
            SessionData.DeraggerCommsManagerBGW.RunWorkerCompleted += completionHandler;

            InitLeds();
            InitValidFPChars();

            // The tab is removed only when connected and the firmware is below 1.8.6. For example,
            // 1.8.5 loses the Daily Log Monitors tab and 1.8.6 keeps it. With no connection the
            // tab stays.
            if (SessionData.IsConnectedToDeragger() && SessionData.FirmwareVersion < new VersionNumber(1, 8, 6))
            {
                tabDiagnostics.TabPages.Remove(tabPageDailyLogMonitors);   
            }

            // Show date when counters 'retrieved from csv file'
            if(SessionData.CountersSavedInFileTimeStamp != DateTime.MinValue)
            {
                // Concatenating the DateTime calls its ToString, so the timestamp appears in the
                // current culture's default date and time format.
                maskedTextBoxDateTime.Text = "Counter values as saved on : " + SessionData.CountersSavedInFileTimeStamp;
            }
            else
            {
                maskedTextBoxDateTime.Text = string.Empty;
            }
            
            LoadInitialValues(false);

            // The tooltip only states the 0..365 range to the user; nothing here limits what
            // numTBNumToRead accepts.
            string toolTip =  "Number of days to read from log (0..365)"; 
            toolTipReadDailyLogs.SetToolTip(numTBNumToRead, toolTip);
            LoadHelpTexts();

            IsPumpAnalysisEnabled = false;
            LoadPolledValues();
            // The timer starts only after the initial and polled values are loaded, so its first
            // tick, 100 ms later, comes after that load.
            CreateTimer();

            lastError = new DeraggerEvent(0x0000FFFF, string.Empty, DateTime.MinValue);
            // With auto-generation off, only the columns added below appear. Each one is bound
            // through DataPropertyName, which must match a property name on the bound items, or
            // its cells stay blank.
            dgvErrorLog.AutoGenerateColumns = false;

            // Add the DataGridView columns
            DataGridViewTextBoxColumn dgvCol = new DataGridViewTextBoxColumn();
            // Two read-only text columns, TimeStamp and Text, are bound to the matching properties
            // of the error log items.
            dgvCol.DataPropertyName = "TimeStamp";
            dgvCol.ReadOnly = true;
            dgvCol.HeaderText = "TimeStamp";
            dgvCol.MinimumWidth = 10;
            AddDGVColumn(dgvErrorLog, dgvCol);

            dgvCol = new DataGridViewTextBoxColumn();
            dgvCol.DataPropertyName = "Text";
            dgvCol.ReadOnly = true;
            dgvCol.HeaderText = "Text";
            dgvCol.MinimumWidth = 10;
            AddDGVColumn(dgvErrorLog, dgvCol);

            dgvRunTimeAndCurrentLog.AutoGenerateColumns = false;
            // Columns size to their displayed cells and header height adjusts to content, which
            // fits the two- and three-line header texts built with Environment.NewLine below.
            dgvRunTimeAndCurrentLog.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
            dgvRunTimeAndCurrentLog.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;

            dgvCol = new DataGridViewTextBoxColumn();
            dgvCol.DataPropertyName = "DateStr";
            dgvCol.ReadOnly = true;
            dgvCol.HeaderText = "Date";
            // The Date column gets no Tag, so unlike the data columns after it, it carries no
            // EraseLog entry.
            AddDGVColumn(dgvRunTimeAndCurrentLog, dgvCol);

            dgvCol = new DataGridViewTextBoxColumn();
            // Each data column's Tag holds an EraseLog pairing a LogID with a description, so the
            // column itself says which daily log it shows.
            dgvCol.Tag = new EraseLog(EraseLog.LogID.RunTime, "Erase daily run-time logs.");
            dgvCol.DataPropertyName = "RunTimeStr";
            dgvCol.ReadOnly = true;
            dgvCol.HeaderText = "Run Time" + Environment.NewLine + "( HH:mm:ss )";
            dgvCol.MinimumWidth = 60;
            AddDGVColumn(dgvRunTimeAndCurrentLog, dgvCol);



            dgvCol = new DataGridViewTextBoxColumn();
            dgvCol.Tag = new EraseLog(EraseLog.LogID.Current, "Erase daily average current logs.");
            dgvCol.DataPropertyName = "CurrentStr";
            dgvCol.ReadOnly = true;
            dgvCol.HeaderText = "Av. Current" + Environment.NewLine + "( Amps )";
            dgvCol.MinimumWidth = 60;
            AddDGVColumn(dgvRunTimeAndCurrentLog, dgvCol);

            dgvCol = new DataGridViewTextBoxColumn();
            dgvCol.Tag = new EraseLog(EraseLog.LogID.Power, "Erase daily power current logs.");
            dgvCol.DataPropertyName = "PowerStr";
            dgvCol.ReadOnly = true;
            dgvCol.HeaderText = "Av. Power" + Environment.NewLine + "( kW )";
            dgvCol.MinimumWidth = 60;
            AddDGVColumn(dgvRunTimeAndCurrentLog, dgvCol);

            dgvCol = new DataGridViewTextBoxColumn();
            dgvCol.Tag = new EraseLog(EraseLog.LogID.OutFlow, "Erase daily flow volume logs.");
            // Only the two flow volume columns are given a Name, so they are the only ones that
            // can be looked up by key, e.g. Columns["TotalizedOutflow"].
            dgvCol.Name = "TotalizedOutflow";
            dgvCol.DataPropertyName = "TotalizedOutFlowStr";
            dgvCol.ReadOnly = true;
            dgvCol.HeaderText = "Flow Volume" + Environment.NewLine + "( Units )";
            // Cell text in the flow columns wraps onto more lines instead of being cut off at the
            // column width.
            dgvCol.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            dgvCol.MinimumWidth = 60;
            AddDGVColumn(dgvRunTimeAndCurrentLog, dgvCol);

            dgvCol = new DataGridViewTextBoxColumn();
            dgvCol.Tag = new EraseLog(EraseLog.LogID.OutFlowPumpRun, "Erase daily flow volume logs." + Environment.NewLine + "(Pump running)");
            dgvCol.Name = "TotalizedOutflowWhilstRunning";
            dgvCol.DataPropertyName = "TotalizedOutFlowWhilstPumpRunningStr";
            dgvCol.ReadOnly = true;
            dgvCol.HeaderText = "Flow Volume" + Environment.NewLine + "whilst running" + Environment.NewLine + "( Units )";
            dgvCol.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            dgvCol.MinimumWidth = 70;
            AddDGVColumn(dgvRunTimeAndCurrentLog, dgvCol);

            dgvCol = new DataGridViewTextBoxColumn();
            dgvCol.Tag = new EraseLog(EraseLog.LogID.Energy, "Erase daily energy logs.");
            dgvCol.DataPropertyName = "EnergyConsumedStr";
            dgvCol.ReadOnly = true;
            dgvCol.HeaderText = "Energy Used" + Environment.NewLine + "( kWh )";
            dgvCol.MinimumWidth = 70;
            AddDGVColumn(dgvRunTimeAndCurrentLog, dgvCol);


            // Both column and row headers are hidden right after the columns are built, so the
            // grid first appears without its multi-line header text.
            dgvRunTimeAndCurrentLog.ColumnHeadersVisible = false;
            dgvRunTimeAndCurrentLog.RowHeadersVisible = false;

            // Clearing this here means any stale reference from a previous load is dropped before
            // the page is used.
            DailyCounters = null;

            buttonWriteNewValues.Enabled = false;
            buttonResetAll.Enabled = false;
            // All three counter buttons start disabled. InitEnableResetCountersButtonsAndTextBoxes
            // runs after them, so whatever state it sets takes precedence over these lines.
            buttonEditCounters.Enabled = false;

            // The edit button's caption is set to its starting text, whatever the designer held.
            buttonEditCounters.Text = "Edit Counters";

            InitEnableResetCountersButtonsAndTextBoxes();

            // Set after the counter buttons are initialised, so the next completed counter read is
            // allowed to refresh the counter boxes.
            EnableUpdateCounters = true;
            CMnuStrip = new ContextMenuStrip();
            ToolStripMenuItem eraseLogMenuItem = new ToolStripMenuItem("Erase Log");
            ToolStripMenuItem eraseAllLogsMenuItem = new ToolStripMenuItem("Erase all daily logs");
            CMnuStrip.Items.AddRange(new ToolStripItem[] { eraseLogMenuItem, eraseAllLogsMenuItem });
            // Both menu items are wired before the menu is handed out through CMnuStrip, so every
            // copy of the menu shares these two handlers.
            eraseLogMenuItem.Click += new EventHandler(EraseLog_Click);
            eraseAllLogsMenuItem.Click += new EventHandler(EraseAllLogs_Click);
            // Builds the counter list near the end of Load. Nothing called earlier in Load can use
            // listOfCounterParameters, because it is still null at that point.
            LoadCounterParameters();
            if (PageToDailyLogsTab)
            {
                tabDiagnostics.SelectedTab = tabPageDiagnosticsDailyCounters;
            }
        }

        /// <summary>
        /// Replaces the counter list with 16 CountersInfo entries, each pairing a counter text box
        /// with an integer. The list order differs from numeric order: 198 sits between 44 and 45,
        /// and 26, 25 and 99 come last. If any constructor throws, the empty catch hides it and the
        /// field keeps its previous value, which is null on the first call.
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
                    new CountersInfo(maskedTBOverloadAccumulator, 99)
                };
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Creates a WinForms Timer, sets a 100 ms interval, hooks the tick handler and starts it.
        /// Any exception is swallowed, so a failure can leave timerReadDiagnostics unset or not
        /// running with no sign to the user.
        /// </summary>
        private void CreateTimer()
        {
            try
            {
                timerReadDiagnostics = new Timer();
                timerReadDiagnostics.Interval = 100;
                // The Tick handler is attached before Enabled is set, so the first tick after
                // starting is never missed.
                timerReadDiagnostics.Tick += timerReadDiagnostics_Tick;

                // Setting Enabled to true starts the timer, the same as calling Start.
                timerReadDiagnostics.Enabled = true;
            }
            catch (Exception)
            {
            }
        }
        #endregion
    }
}
