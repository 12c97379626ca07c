/*
 * Sets up a flow-monitoring user control: it declares the control fields, wires the control to the
 * shared comms worker, and prepares its initial state. The constructor subscribes to the
 * completion event of SessionData.DeraggerCommsManagerBGW and chooses between a queued parameter
 * read, a register probe, or offline defaults, based on whether a device is connected and whether
 * auto read is on. The Load handler then builds the three tank objects on the panel passed to the
 * constructor, hides the derived-flow tab, resets the scaling state, fills the tooltips and combo
 * boxes, and loads values. Starting the 100 ms timer is the last step of Load. The
 * construct-then-Load order matters because Load uses _panel, which only the constructor assigns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DeraggerSoftware.Classes;


namespace DeraggerSoftware
{
    public partial class FlowApplications : UserControl
    {
        #region CONTROLS
        ///////////////////////////////////////////////////////////////////////////////////////
        private IContainer components;
        /// <summary>
        /// Carries every help text that LoadHelpTexts attaches. Each text is read from
        /// SessionData.DeraggerSetting.EnergyEfficiencySettings when the control loads.
        /// </summary>
        private ToolTip toolTipForButtons;
        private ImageList imageListButtons;
        private TabPage tabPageMonitorConfig;
        private TabPage tabPageFlowAppConfig;
        private Button buttonMeasuredFlow;
        private Button buttonDerivedFlow;
        private TabControl tabFlowApps;
        private TableLayoutPanel tableLayoutPanelInFlow;
        /// <summary>
        /// The IF01 controls form the inflow monitor grid. The suffixes 01 to 05 give five rows,
        /// each with a threshold, a debounce, a trigger and an action control. LoadHelpTexts pairs
        /// row NN with the MonitorNN help strings of InflowMonitorSettings.
        /// </summary>
        private MaskedTextBox maskedTBIF01Debounce05;
        private MaskedTextBox maskedTBIF01Debounce04;
        private MaskedTextBox maskedTBIF01Debounce03;
        private MaskedTextBox maskedTBIF01Debounce02;
        private Label label1;
        private Label lblActionIF0101;
        private Label lblTriggerIF0101;
        private Label lblValueIF0101;
        private ComboBox cboActionIF0105;
        private ComboBox cboTriggerIF0105;
        private MaskedTextBox maskedTBIF01Threshold05;
        private MaskedTextBox maskedTBIF01Threshold04;
        private MaskedTextBox maskedTBIF01Threshold03;
        private MaskedTextBox maskedTBIF01Threshold02;
        private MaskedTextBox maskedTBIF01Threshold01;
        private ComboBox cboTriggerIF0104;
        private ComboBox cboTriggerIF0103;
        private ComboBox cboTriggerIF0102;
        private ComboBox cboTriggerIF0101;
        private ComboBox cboActionIF0104;
        private ComboBox cboActionIF0103;
        private ComboBox cboActionIF0102;
        private ComboBox cboActionIF0101;
        private Label lblIF01SP05;
        private Label lblIF01SP04;
        private Label lblIF01SP03;
        private Label lblIF01SP02;
        private Label lblIF01SP01;
        private MaskedTextBox maskedTBIF01Debounce01;
        private TableLayoutPanel tableLayoutPanelOutFlow;
        private Label label2;
        /// <summary>
        /// The OF01 controls form the outflow monitor grid, built the same way as the inflow grid:
        /// five rows of debounce, threshold, trigger and action. Row NN takes its help text from
        /// MonitorNN of OutflowMonitorSettings.
        /// </summary>
        private MaskedTextBox maskedTBOF01Debounce05;
        private MaskedTextBox maskedTBOF01Debounce04;
        private MaskedTextBox maskedTBOF01Debounce03;
        private MaskedTextBox maskedTBOF01Debounce02;
        private MaskedTextBox maskedTBOF01Debounce01;
        private Label lblActionOF0101;
        private Label lblTriggerOF0101;
        private Label lblValueOF0101;
        private ComboBox cboActionOF0105;
        private ComboBox cboTriggerOF0105;
        private MaskedTextBox maskedTBOF01Threshold05;
        private MaskedTextBox maskedTBOF01Threshold04;
        private MaskedTextBox maskedTBOF01Threshold03;
        private MaskedTextBox maskedTBOF01Threshold02;
        private MaskedTextBox maskedTBOF01Threshold01;
        private ComboBox cboTriggerOF0104;
        private ComboBox cboTriggerOF0103;
        private ComboBox cboTriggerOF0102;
        private ComboBox cboTriggerOF0101;
        private ComboBox cboActionOF0104;
        private ComboBox cboActionOF0103;
        private ComboBox cboActionOF0102;
        private ComboBox cboActionOF0101;
        private Label lblOF01SP05;
        private Label lblOF01SP04;
        private Label lblOF01SP03;
        private Label lblOF01SP02;
        private Label lblOF01SP01;
        private GroupBox groupBoxInflow;
        private GroupBox groupBoxOutFlow;
        private TabPage tabPageMeasuredOutflow;
        private TabPage tabPageDerivedFlow;
        private ErrorProvider errorProviderFlowMonitor;
        private TableLayoutPanel tableLayoutPanel5;
        /// <summary>
        /// In LoadHelpTexts this combo gets its help from
        /// OutFlowRateMeter.AnalogSourceForOutflowMeterHelp. Analogue input 1 is therefore the
        /// outflow meter's source, and comboBoxAnaIP2Assignment is the inflow one.
        /// </summary>
        private ComboBox comboBoxAnaIP1Assignment;
        private Label label3;
        private MaskedTextBox maskedTextBoxZeroOutFlow;
        private Label label4;
        private MaskedTextBox maskedTextBoxMaxOutFlow;
        private Label label13;
        private MaskedTextBox maskedTBOutFlowRawValue;
        private Label label5;
        private MaskedTextBox maskedTextBoxFullScaleOutFlowValue;
        private MaskedTextBox maskedTextBoxActivePower;
        private MaskedTextBox maskedTextBoxOutFlowEfficiency;
        private MaskedTextBox maskedTextBoxMonitoredOutFlow;
        private GroupBox groupBoxDataSources;
        private TableLayoutPanel tableLayoutPanel1;
        private Label labelEfficiencySource;
        private Label label18;
        private ComboBox comboBoxEfficiencySource;
        private ComboBox comboBoxDailyVolumeLogSource;
        private GroupBox groupBoxScalingAndUnits;
        private TableLayoutPanel tableLayoutPanel2;
        private Label label7;
        private Label label11;
        private ComboBox comboBoxFlowDailyLogDivisorIndex;
        private ComboBox comboBoxFlowRateTimeUnit;
        private Label label12;
        private ComboBox comboBoxFlowRateDivisorIndex;
        private ComboBox comboBoxFlowRateVolumeUnit;
        private ComboBox comboBoxFlowDailyLogVolumeUnit;
        private Label label10;
        private Label label9;
        private Label label6;
        private ComboBox comboBoxEfficiencyDivisorIndex;
        private ComboBox comboBoxEfficiencyVolumeUnitIndex;
        private GroupBox groupBoxPower;
        private GroupBox groupBoxOutFlowrate;
        private GroupBox groupBoxEfficiency;
        private GroupBox groupBox2;
        private GroupBox groupBoxSelectAnalogueIP01;
        private TableLayoutPanel tableLayoutPanel6;
        private TabPage tabPageMeasuredInflow;
        private GroupBox groupBoxInFlowrate;
        private MaskedTextBox maskedTextBoxMonitoredInFlow;
        private GroupBox groupBox5;
        private TableLayoutPanel tableLayoutPanel3;
        private Label label14;
        private MaskedTextBox maskedTextBoxZeroInFlow;
        private Label label15;
        private MaskedTextBox maskedTBInFlowRawValue;
        private Label label16;
        private MaskedTextBox maskedTextBoxMaxInFlow;
        private Label label17;
        private MaskedTextBox maskedTextBoxFullScaleInFlowValue;
        private GroupBox groupBoxSelectAnalogueIP02;
        private TableLayoutPanel tableLayoutPanel4;
        private ComboBox comboBoxAnaIP2Assignment;
        private MaskedTextBox maskedTextBoxMonitoredInFlow2;
        private MaskedTextBox maskedTextBoxMonitoredOutFlow2;
        private TableLayoutPanel tableLayoutPanelInFlowrate;
        private TableLayoutPanel tableLayoutPanel7;
        private Label labelOutflowRate;
        private Label labelInflowRate;
        private GroupBox groupBoxTankShape;
        private TableLayoutPanel tableLayoutPanel8;
        private ComboBox comboBoxTankShape;
        private Panel panelTankConfiguration;
        private GroupBox groupBoxWellVolume;
        private MaskedTextBox maskedTextBoxWellVolume;
        private TableLayoutPanel tableLayoutPanel9;
        private Label label19;
        private ComboBox comboBoxTankCapacityDivisorIndex;
        private ComboBox comboBoxTankCapacityVolumeUnit;
        private Label label22;
        private GroupBox groupBox1;
        private GroupBox groupBox3;
        private TableLayoutPanel tableLayoutPanel10;
        private Label label8;
        private MaskedTextBox maskedTextBoxTankEmptyRaw;
        private Label label21;
        private MaskedTextBox maskedTextBoxTankFullRaw;
        private GroupBox groupBox4;
        private MaskedTextBox maskedTextBoxDerivedOutflow;
        private MaskedTextBox maskedTextBoxDerivedInflow;
        private MaskedTextBox maskedTextBoxStorageTankFillLevel;
        ///////////////////////////////////////////////////////////////////////////////////////
        #endregion CONTROLS

        #region PROPERTIES
        ///////////////////////////////////////////////////////////////////////////////////////
        private Panel _panel;
        /// <summary>
        /// Keeps the delegate the constructor adds to the shared worker's RunWorkerCompleted, so
        /// the same reference is available for a matching -= on that worker.
        /// </summary>
        private System.ComponentModel.RunWorkerCompletedEventHandler completionHandler;
        /// <summary>
        /// The three tank properties are static, so all instances of this control share them. Each
        /// Load replaces them with new objects bound to the _panel of the instance being loaded.
        /// </summary>
        private static CylinderTank MyCylinderTank { get; set; }
        private static CuboidTank MyCuboidTank { get; set; }
        private static CylinderWithConeTank MyCylinderWithConeTank { get; set; }
        ///////////////////////////////////////////////////////////////////////////////////////
        private bool IsConnectedOnLoad { get; set; }
        /// <summary>
        /// The constructor sets these two flags: false when connected, true when offline. On the
        /// connected path nothing in this file sets them back to true.
        /// </summary>
        private bool IsMeasuredFlowAppEnabled { get; set; }
        private bool IsDigitalFlowMeterInputPresent { get; set; }
        /// <summary>
        /// A System.Windows.Forms timer, because System.Windows.Forms is the only imported
        /// namespace that supplies a Timer type. Its Tick handler therefore runs on the UI thread
        /// and can touch controls directly.
        /// </summary>
        private Timer TimerReadOutFlowValues { get; set; }
        private int Ana01Mode { get; set; }
        private int Ana02Mode { get; set; }
        /// <summary>
        /// Load resets these to 1.0 so that multiplying a value by them leaves it unchanged. The
        /// double default of 0.0 would zero any product.
        /// </summary>
        private double FlowMultiplier { get; set; }
        private double EfficiencyMultiplier { get; set; }
        private double TankCapacityMultiplier { get; set; }
        /// <summary>
        /// Load sets these to string.Empty instead of leaving them null, so later code can
        /// concatenate them or test their length without a null check.
        /// </summary>
        private string FlowRateVolumeNumeratorStr { get; set; }
        private string FlowRateTimeDenominatorStr { get; set; }
        ///////////////////////////////////////////////////////////////////////////////////////
        #endregion PROPERTIES

        #region EVENTS
        ///////////////////////////////////////////////////////////////////////////////////////
        public FlowApplications(Panel panel)
        {
            // InitializeComponent must run first: the EnableDisableButtons calls further down
            // dereference buttonMeasuredFlow, which would still be null before the designer code
            // creates it.
            InitializeComponent();
            this._panel = panel;
            completionHandler = new System.ComponentModel.
                    RunWorkerCompletedEventHandler(CommsCompletionHandler);
            // The worker lives in SessionData and is shared, so this handler receives completions
            // of every request that runs on it, not only the requests this control queues.
            SessionData.DeraggerCommsManagerBGW.RunWorkerCompleted += completionHandler; 
            
            // Perform an auto read if connected and autoread enabled                
            if (SessionData.IsConnectedToDeragger() && SessionData.AutoReadEnabled)
            {
                // Only this control's cursor changes, so the wait cursor appears only while the
                // pointer is over this control.
                this.Cursor = Cursors.WaitCursor;
                // The request is typed as the base DeraggerCommsRequest, and
                // ShowNoConnectionMsgBox is turned off. If the connection drops before the request
                // runs, no message box appears while the screen is still opening.
                DeraggerCommsRequest commsRequest = new ReadFlowAppParameters();
                commsRequest.ShowNoConnectionMsgBox = false;
                // The request only goes onto the queue here. Its result comes back through the
                // worker's completion event, which is why the handler was subscribed first at 205.
                SessionData.AddCommsRequest(commsRequest, false, 1);
            }

            // This check runs independently of the auto-read block above it. For example, when
            // connected with auto read on, a read is queued at 213, both flags become false here,
            // and the inner branch is skipped, so the buttons keep their designer state. When
            // connected with auto read off, the register probe below decides what happens.
            if (SessionData.IsConnectedToDeragger())
            {
                // Connected sessions start with both capabilities off. Nothing in this constructor
                // turns them back on, so any enabling has to come from later code.
                IsMeasuredFlowAppEnabled = false;
                IsDigitalFlowMeterInputPresent = false;
                // With auto read off, no request was queued above, so the control tries values
                // already held in SessionData before it asks the device.
                if (!SessionData.AutoReadEnabled)
                {
                    // The try block decides the path by whether reading a cached value throws. If
                    // it does not throw, buttons are initialised from the session. If it throws,
                    // the catch falls back to ReadAllRequest.
                    try
                    {
                        // The returned value is discarded. The call matters only for whether it
                        // throws, which selects the catch path.
                        SessionData.GetRegisterValue(1102);
                        // InitializeButtons runs before EnableDisableButtons(true), so the button
                        // is enabled only after its initialisation has finished without throwing.
                        InitializeButtons();
                        EnableDisableButtons(true);
                    }
                    catch (Exception)
                    {
                        // Any exception type reaches this fallback, including exceptions thrown by
                        // InitializeButtons or EnableDisableButtons, and not only a failed
                        // register read.
                        ReadAllRequest();
                    }
                }
            }
            else
            {
                // Offline, the measured-flow button is enabled and both flags are set to true.
                // Every option then stays available for editing without a device.
                EnableDisableButtons(true);
                IsMeasuredFlowAppEnabled = true;
                IsDigitalFlowMeterInputPresent = true; 
            }
        }
          
        ///////////////////////////////////////////////////////////////////////////////////////
        private void FlowApplications_Load(object sender, EventArgs e)
        {
            // Each tank object is constructed with the panel that was handed to this control's
            // constructor. Load therefore depends on the constructor having assigned _panel first.
            MyCylinderTank = new CylinderTank(_panel);
            MyCuboidTank = new CuboidTank(_panel);
            MyCylinderWithConeTank = new CylinderWithConeTank(_panel); 
            
            // Removing the tab page only detaches it from tabFlowApps. The tabPageDerivedFlow
            // field still holds the page, so TabPages.Add could show it again.
            tabFlowApps.TabPages.Remove(tabPageDerivedFlow);
            // These resets come before all the Initialize and Load calls below, so those calls see
            // the neutral values 1.0 and empty string instead of the type defaults 0.0 and null.
            FlowMultiplier = 1.0;
            EfficiencyMultiplier = 1.0;       
            TankCapacityMultiplier = 1.0;
            FlowRateVolumeNumeratorStr = string.Empty;
            FlowRateTimeDenominatorStr = string.Empty;
            // Tooltips are attached before any values are loaded. A failure inside LoadHelpTexts
            // is swallowed there, so it cannot stop the combo setup that follows.
            LoadHelpTexts();
            // All the combo boxes are filled here, before the two Load calls, so any selection
            // those calls make has items to pick from.
            InitializeAnalogueSelectionCombo();
            InitializeTriggerCombos();
            InitializeActionCombos();
            // The efficiency-source and daily-log-source combos are the only ones initialised by
            // helpers that take the combo as an argument. The other Initialize calls work on
            // fields they choose themselves.
            InitializeEfficiencySourceCombo(comboBoxEfficiencySource);
            InitializeDailyVolumeLogSourceCombo(comboBoxDailyVolumeLogSource);
            InitializeDivisorCombos();
            InitializeTimeDenominatorCombos();
            InitializeVolumeNumeratorCombos();
            InitializeTankShapeCombo();
            // The initial-value load runs with false, and the polled-value load follows it. Both
            // run before the timer exists, so no tick can interleave with them.
            LoadInitialValues(false);
            LoadPolledValues();
            // The timer is created last, so its first tick comes at least 100 ms after every step
            // of Load above has finished.
            CreateTimer();
        }        
        
        
        ///////////////////////////////////////////////////////////////////////////////////////
        private void CreateTimer()
        {
            // Any exception during setup is swallowed. Depending on where it happens,
            // TimerReadOutFlowValues is left unset, or set but without a handler or not started,
            // and no error is shown.
            try
            {
                TimerReadOutFlowValues = new Timer();
                // An Interval of 100 ms gives about ten ticks per second while the UI thread is
                // free. Ticks are not queued up when the thread is busy.
                TimerReadOutFlowValues.Interval = 100;
                // The Tick handler is attached before Enabled is set to true, so the first tick
                // already has a handler to run.
                TimerReadOutFlowValues.Tick += new EventHandler(timerReadOutFlowValues_Tick);
                TimerReadOutFlowValues.Enabled = true;

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Attaches 56 tooltips in total: 20 for the inflow grid, 20 for the outflow grid, 8 for
        /// the scaling and daily-log combos, and 4 calibration tooltips for each meter. They all
        /// sit in one try block, so an exception at any call, for example a null object in the
        /// settings chain, leaves every later control without a tooltip.
        /// </summary>
        private void LoadHelpTexts()
        {
            try
            {
                // For each monitor row the order is set point, debounce, trigger, action. The IF01
                // prefix is the same on every row; the trailing 01 to 05 selects the row and the
                // matching MonitorNN help property.
                toolTipForButtons.SetToolTip(maskedTBIF01Threshold01, SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor01SetPointHelp);
                toolTipForButtons.SetToolTip(maskedTBIF01Debounce01, SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor01DebounceHelp);
                toolTipForButtons.SetToolTip(cboTriggerIF0101, SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor01TriggerHelp);
                toolTipForButtons.SetToolTip(cboActionIF0101, SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor01ActionHelp);
                toolTipForButtons.SetToolTip(maskedTBIF01Threshold02, SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor02SetPointHelp);
                toolTipForButtons.SetToolTip(maskedTBIF01Debounce02, SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor02DebounceHelp);
                toolTipForButtons.SetToolTip(cboTriggerIF0102, SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor02TriggerHelp);
                toolTipForButtons.SetToolTip(cboActionIF0102, SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor02ActionHelp);
                toolTipForButtons.SetToolTip(maskedTBIF01Threshold03, SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor03SetPointHelp);
                toolTipForButtons.SetToolTip(maskedTBIF01Debounce03, SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor03DebounceHelp);
                toolTipForButtons.SetToolTip(cboTriggerIF0103, SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor03TriggerHelp);
                toolTipForButtons.SetToolTip(cboActionIF0103, SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor03ActionHelp);
                toolTipForButtons.SetToolTip(maskedTBIF01Threshold04, SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor04SetPointHelp);
                toolTipForButtons.SetToolTip(maskedTBIF01Debounce04, SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor04DebounceHelp);
                toolTipForButtons.SetToolTip(cboTriggerIF0104, SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor04TriggerHelp);
                toolTipForButtons.SetToolTip(cboActionIF0104, SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor04ActionHelp);
                toolTipForButtons.SetToolTip(maskedTBIF01Threshold05, SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor05SetPointHelp);
                toolTipForButtons.SetToolTip(maskedTBIF01Debounce05, SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor05DebounceHelp);
                toolTipForButtons.SetToolTip(cboTriggerIF0105, SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor05TriggerHelp);
                toolTipForButtons.SetToolTip(cboActionIF0105, SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor05ActionHelp);

                // The outflow block repeats the inflow pattern exactly but reads from
                // OutFlowRateMeter.OutflowMonitorSettings. An edit to one block usually has to be
                // mirrored in the other.
                toolTipForButtons.SetToolTip(maskedTBOF01Threshold01, SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor01SetPointHelp);
                toolTipForButtons.SetToolTip(maskedTBOF01Debounce01, SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor01DebounceHelp);
                toolTipForButtons.SetToolTip(cboTriggerOF0101, SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor01TriggerHelp);
                toolTipForButtons.SetToolTip(cboActionOF0101, SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor01ActionHelp);
                toolTipForButtons.SetToolTip(maskedTBOF01Threshold02, SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor02SetPointHelp);
                toolTipForButtons.SetToolTip(maskedTBOF01Debounce02, SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor02DebounceHelp);
                toolTipForButtons.SetToolTip(cboTriggerOF0102, SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor02TriggerHelp);
                toolTipForButtons.SetToolTip(cboActionOF0102, SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor02ActionHelp);
                toolTipForButtons.SetToolTip(maskedTBOF01Threshold03, SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor03SetPointHelp);
                toolTipForButtons.SetToolTip(maskedTBOF01Debounce03, SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor03DebounceHelp);
                toolTipForButtons.SetToolTip(cboTriggerOF0103, SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor03TriggerHelp);
                toolTipForButtons.SetToolTip(cboActionOF0103, SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor03ActionHelp);
                toolTipForButtons.SetToolTip(maskedTBOF01Threshold04, SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor04SetPointHelp);
                toolTipForButtons.SetToolTip(maskedTBOF01Debounce04, SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor04DebounceHelp);
                toolTipForButtons.SetToolTip(cboTriggerOF0104, SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor04TriggerHelp);
                toolTipForButtons.SetToolTip(cboActionOF0104, SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor04ActionHelp);
                toolTipForButtons.SetToolTip(maskedTBOF01Threshold05, SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor05SetPointHelp);
                toolTipForButtons.SetToolTip(maskedTBOF01Debounce05, SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor05DebounceHelp);
                toolTipForButtons.SetToolTip(cboTriggerOF0105, SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor05TriggerHelp);
                toolTipForButtons.SetToolTip(cboActionOF0105, SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor05ActionHelp);

                // Flow-rate display settings: a divisor index plus separate time and volume units,
                // matching the numerator and denominator strings kept in the properties.
                toolTipForButtons.SetToolTip(comboBoxFlowRateDivisorIndex, SessionData.DeraggerSetting.EnergyEfficiencySettings.FlowRateDivisorHelp);
                toolTipForButtons.SetToolTip(comboBoxFlowRateTimeUnit, SessionData.DeraggerSetting.EnergyEfficiencySettings.FlowRateTimeUnitIndexHelp);
                toolTipForButtons.SetToolTip(comboBoxFlowRateVolumeUnit, SessionData.DeraggerSetting.EnergyEfficiencySettings.FlowRateVolumeUnitIndexHelp);

                // The daily-log combos get their own help properties, although they use the same
                // divisor and volume-unit pattern as the flow-rate combos above.
                toolTipForButtons.SetToolTip(comboBoxDailyVolumeLogSource, SessionData.DeraggerSetting.EnergyEfficiencySettings.DailyLoggedVolumeSourceHelp);
                toolTipForButtons.SetToolTip(comboBoxFlowDailyLogDivisorIndex, SessionData.DeraggerSetting.EnergyEfficiencySettings.DailyLogDivisorIndexHelp);
                toolTipForButtons.SetToolTip(comboBoxFlowDailyLogVolumeUnit, SessionData.DeraggerSetting.EnergyEfficiencySettings.DailyLogVolumeUnitIndexHelp);

                // Only the divisor and volume-unit combos for efficiency get help here.
                // comboBoxEfficiencySource receives no tooltip in this method.
                toolTipForButtons.SetToolTip(comboBoxEfficiencyDivisorIndex, SessionData.DeraggerSetting.EnergyEfficiencySettings.EfficiencyDivisorIndexHelp);
                toolTipForButtons.SetToolTip(comboBoxEfficiencyVolumeUnitIndex, SessionData.DeraggerSetting.EnergyEfficiencySettings.EfficiencyVolumeUnitIndexHelp);

                // Outflow calibration takes its help texts from OutFlowRateMeter and includes
                // comboBoxAnaIP1Assignment, which links analogue input 1 to the outflow meter.
                toolTipForButtons.SetToolTip(maskedTextBoxZeroOutFlow, SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.CalibrationZeroFlowHelp);
                toolTipForButtons.SetToolTip(maskedTextBoxMaxOutFlow, SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.CalibrationFullFlowHelp);
                toolTipForButtons.SetToolTip(maskedTextBoxFullScaleOutFlowValue, SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.CalibrationValueAtFullScaleHelp);
                toolTipForButtons.SetToolTip(comboBoxAnaIP1Assignment, SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.AnalogSourceForOutflowMeterHelp);

                // Inflow calibration reads the parallel properties of InFlowRateMeter and includes
                // comboBoxAnaIP2Assignment, which links analogue input 2 to the inflow meter.
                toolTipForButtons.SetToolTip(maskedTextBoxZeroInFlow, SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.CalibrationZeroFlowHelp);
                toolTipForButtons.SetToolTip(maskedTextBoxMaxInFlow, SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.CalibrationFullFlowHelp);
                toolTipForButtons.SetToolTip(maskedTextBoxFullScaleInFlowValue, SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.CalibrationValueAtFullScaleHelp);
                toolTipForButtons.SetToolTip(comboBoxAnaIP2Assignment, SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.AnalogSourceForInflowMeterHelp);
            }
            catch (Exception)
            {
            }
        }

        ///////////////////////////////////////////////////////////////////////////////////////
        private void EnableDisableButtons(bool bEnable)
        {
            // Only buttonMeasuredFlow is toggled. buttonDerivedFlow keeps whatever state the
            // designer gave it, whatever bEnable is.
            buttonMeasuredFlow.Enabled = bEnable;
        }
        ///////////////////////////////////////////////////////////////////////////////////////
        #endregion EVENTS
    }

    
}
