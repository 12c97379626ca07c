/*
 * A WinForms user control that holds the tabs for configuring the device's flow applications:
 * measured inflow and outflow, derived flow, tank shape, scaling units, and setpoint triggers with
 * their actions. The constructor subscribes to the session-wide comms background worker so that
 * read results come back through CommsCompletionHandler. When a device is connected, it either
 * queues a flow-app parameter read (auto-read) or probes for register data and falls back to a
 * full read. When no device is connected, it enables every application so all tabs can be used
 * offline. The Load event then builds the tank helpers on the shared panel, resets the display
 * scaling, fills the combo boxes, loads values and starts a 100 ms polling timer.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DeraggerSoftware.Classes;
using System.Threading;
using ComboItem = PrinoZa.DisplayUtils.ComboItem;

namespace DeraggerSoftware
{
    public partial class FlowApplications : UserControl
    {
        // Container of the control
        private Panel _panel;

        // Used to unbind from event
        private System.ComponentModel.RunWorkerCompletedEventHandler completionHandler;

        /// <summary>
        /// The two values used to mark a flow quantity as derived or measured; public so other
        /// classes can compare against them.
        /// </summary>
        public const int DERIVED = 0;
        public const int MEASURED = 1;

        /// <summary>
        /// Flow volume source codes 0 to 2; unlike DERIVED/MEASURED, these add a third option for
        /// networked meters.
        /// </summary>
        public const int DERIVED_FLOW_VOLUME = 0; // Integrated flow rate
        public const int MEASURED_FLOW_VOLUME = 1; // Flow pulse input
        public const int DIGITAL_FLOW_VOLUME = 2; // Digital networked meters

        // Power dividers
        const int DIVIDER_10 = 10;
        const int DIVIDER_11 = 11;
        const int DIVIDER_12 = 12;
        const int DIVIDER_13 = 13;
        const int DIVIDER_14 = 14;
        const int DIVIDER_15 = 15;
        const int DIVIDER_16 = 16;
        const int DIVIDER_17 = 17;
        const int DIVIDER_18 = 18;
        /// <summary>
        /// Each divider's value equals its suffix, so the set covers 0 to 18, with 10 to 18
        /// declared ahead of 0 to 9.
        /// </summary>
        const int DIVIDER_0 = 0;
        const int DIVIDER_1 = 1;
        const int DIVIDER_2 = 2;
        const int DIVIDER_3 = 3;
        const int DIVIDER_4 = 4;
        const int DIVIDER_5 = 5;
        const int DIVIDER_6 = 6;
        const int DIVIDER_7 = 7;
        const int DIVIDER_8 = 8;
        const int DIVIDER_9 = 9;

        // Default flow measured units
        const int CUBEDMETER = 0;
        /// <summary>
        /// Unit codes 1 to 3 follow on from CUBEDMETER = 0, giving four volume units in all.
        /// </summary>
        const int LITRE = 1;
        const int GALLONUK = 2;
        const int GALLONUS = 3;

        // Analogue input modes
        private const int NORMAL = 0;
        /// <summary>
        /// Mode codes 1 to 4 after NORMAL = 0; they match the numbering written beside Ana01Mode
        /// and Ana02Mode.
        /// </summary>
        private const int THERMISTOR = 1;
        private const int LEVELMETER = 2;
        private const int INFLOWRATEMETER = 3;
        private const int OUTFLOWRATEMETER = 4;

        /// <summary>
        /// Shape codes 0 to 2, public so code outside this control can select a tank geometry with
        /// them.
        /// </summary>
        public const int CYLINDER = 0;
        public const int CUBOID = 1;
        public const int CYLINDER_WITH_CONE = 2;

        // Controls
        private System.ComponentModel.IContainer components;
        private ToolTip toolTipForButtons;
        private ImageList imageListButtons;
        private TabPage tabPageMonitorConfig;
        private TabPage tabPageFlowAppConfig;
        private Button buttonMeasuredFlow;
        private Button buttonDerivedFlow;
        private TabControl tabFlowApps;
        private TableLayoutPanel tableLayoutPanelInFlow;
        /// <summary>
        /// The inflow setpoint table has five rows, numbered 01 to 05, and each row has a
        /// threshold, a trigger combo, an action combo and a debounce box.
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
        /// The outflow setpoint table repeats the inflow layout: five numbered rows, each with a
        /// threshold, trigger, action and debounce.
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
        private MaskedTextBox maskedTextBoxDerivedOutflow;
        private MaskedTextBox maskedTextBoxDerivedInflow;
        private MaskedTextBox maskedTextBoxStorageTankFillLevel;
        private TableLayoutPanel tableLayoutPanel11;
        private Label label24;
        private Label label20;
        private Label label23;
        private Label labelDerivedOutfowUnits;
        private Label labelDerivedInfowUnits;
        private TableLayoutPanel tableLayoutPanel12;
        private Label labelSuggestedDivisor;

        /// <summary>
        /// These are static, so all FlowApplications instances share them, and each Load replaces
        /// them with new objects bound to that instance's _panel.
        /// </summary>
        private static CylinderTank MyCylinderTank { get; set; }
        private static CuboidTank MyCuboidTank { get; set; }
        private static CylinderWithConeTank MyCylinderWithConeTank { get; set; }

        /// <summary>
        /// Static like the tank objects, so the selected shape outlives any single instance of this
        /// control.
        /// </summary>
        private static int TankShape { get; set; }

        // Used when setting up the screen
        private bool IsConnectedOnLoad { get; set; }

        /// <summary>
        /// The constructor sets all three flags false when a device is connected and true when none
        /// is.
        /// </summary>
        private bool IsMeasuredFlowAppEnabled { get; set; }  // Set to allow out flow tab
        private bool IsDigitalFlowMeterInputPresent { get; set; }  // Set to allow in flow tab and 3rd bar on display
        private bool IsDerivedFlowAppEnabled { get; set; }

        // Used to show live data in Range Check tab
        private System.Windows.Forms.Timer TimerReadOutFlowValues { get; set; }

        private int Ana01Mode { get; set; } // 0 == normal, 1 == Thermistor, 2 == Level meter, 3 == Measured in Flow, 4 == Measured Out Flow

        /// <summary>
        /// Unlike Ana01Mode's list, this one leaves out 3, so only analogue input 1 is described as
        /// taking an inflow meter.
        /// </summary>
        private int Ana02Mode { get; set; } // 0 == normal, 1 == Thermistor, 2 == Level meter, 4 == Measured Out Flow

        // Conversion values for display
        private double FlowMultiplier { get; set; }
        /// <summary>
        /// Load sets all three multipliers to 1, so values show unscaled until something changes
        /// them.
        /// </summary>
        private double EfficiencyMultiplier { get; set; }
        private double TankCapacityMultiplier { get; set; }

        // Display values for divisors
        private string FlowRateVolumeNumeratorStr { get; set; }
        /// <summary>
        /// Load resets both strings to empty, so no unit text shows before units are chosen.
        /// </summary>
        private string FlowRateTimeDenominatorStr { get; set; }

        // Data Sources
        private List<ComboItem> DerivedOrMeasuredDataSourceCollection { get; set; }
        /// <summary>
        /// Each list is typed as ComboItem, the item type brought in by the using alias at the top
        /// of the file.
        /// </summary>
        private List<ComboItem> FlowVolumeDataSourceCollection { get; set; }
        private List<ComboItem> TimeDivisorDataSourceCollection { get; set; }
        private List<ComboItem> TimeDenominatorDataSourceCollection { get; set; }
        private List<ComboItem> VolumeNumeratorDataSourceCollection { get; set; }
        private List<ComboItem> AnalogModeSourceCollection { get; set; }
        private List<ComboItem> TankShapeSourceCollection { get; set; }
        private List<ComboItem> AnalogTriggerDataSourceCollection { get; set; }     // Common for both
        private List<ComboItem> AnalogInflowActionDataSourceCollection { get; set; }
        private List<ComboItem> AnalogOutflowActionDataSourceCollection { get; set; }

        /// <summary>
        /// The panel passed in is kept in _panel and given to every tank helper that Load creates.
        /// </summary>
        public FlowApplications(Panel panel)
        {
            // This must run first because it creates tabFlowApps and the other controls the next
            // lines use.
            InitializeComponent();

            PrinoZa.DisplayUtils.DisplayUtils.PositionContainer(this.tabFlowApps, this, "", "15");

            _panel = panel;

            // Subscribe to CommsManager CompletionHandler event
            this.completionHandler = new System.ComponentModel.RunWorkerCompletedEventHandler(this.CommsCompletionHandler);
            SessionData.DeraggerCommsManagerBGW.RunWorkerCompleted += this.completionHandler;

            // With auto-read on, a read request is queued and the wait cursor is shown; its
            // results arrive later through CommsCompletionHandler, and the caller value tags the
            // request as coming from the flow apps screen.
            if (SessionData.IsConnectedToDeragger() && SessionData.AutoReadEnabled)
            {
                this.Cursor = Cursors.WaitCursor;
                ReadFlowAppParameters readFlowAppParameters = new ReadFlowAppParameters
                {
                    ShowNoConnectionMsgBox = false
                };

                SessionData.AddCommsRequest(readFlowAppParameters, false, (int)CommsManager.BackgroundWorkerCaller.FLOW_APPS);
            }

            // This check runs whether or not auto-read queued a request, so on the auto-read path
            // the flags are still cleared just after the request is queued.
            if (SessionData.IsConnectedToDeragger())
            {
                // While connected, every application starts as disabled, whatever the auto-read
                // setting.
                IsMeasuredFlowAppEnabled = false;
                IsDigitalFlowMeterInputPresent = false;
                IsDerivedFlowAppEnabled = false;

                // Do a try here. If we get an exception, do a read from DERAGGER
                // The exception will be thrown if there is no data to read yet and attempting to read it will
                // cause the exception to be thrown
                if (!SessionData.AutoReadEnabled)
                {
                    // The register value is thrown away; the call only tests whether data is
                    // available, and buttons are set up and enabled only if it does not throw.
                    try
                    {
                        SessionData.GetRegisterValue(1102);
                        InitializeButtons();
                        EnableDisableButtons(true);
                    }
                    catch (Exception)
                    {
                        // Any exception at all, not just missing data, leads to a full read
                        // request here.
                        ReadAllRequest();
                    }
                }
            }
            else
            {
                // Offline, the buttons are enabled and all three applications are flagged on, so
                // every tab can be viewed without a device.
                EnableDisableButtons(true);
                IsMeasuredFlowAppEnabled = true;
                IsDerivedFlowAppEnabled = true;
                IsDigitalFlowMeterInputPresent = true;
            }
        }

        /// <summary>
        /// The order matters here: tank helpers and scaling defaults come first, the combo
        /// initialisers run before LoadInitialValues and LoadPolledValues, and the timer is created
        /// last, so no tick can run before values are loaded.
        /// </summary>
        private void FlowApplications_Load(object sender, EventArgs e)
        {
            // Each load replaces the shared static tank objects with fresh ones bound to this
            // instance's panel.
            MyCylinderTank = new CylinderTank(_panel);
            MyCuboidTank = new CuboidTank(_panel);
            MyCylinderWithConeTank = new CylinderWithConeTank(_panel);

            // The float literal 1f is widened to double, so each multiplier starts at exactly 1.0.
            FlowMultiplier = 1f;
            EfficiencyMultiplier = 1f;
            TankCapacityMultiplier = 1f;

            FlowRateVolumeNumeratorStr = String.Empty;
            FlowRateTimeDenominatorStr = String.Empty;

            LoadHelpTexts();
            InitializeAnalogueSelectionCombo();
            InitializeTriggerCombos();
            InitializeActionCombos();
            InitializeEfficiencySourceCombo(comboBoxEfficiencySource);
            InitializeDailyVolumeLogSourceCombo(comboBoxDailyVolumeLogSource);
            InitializeDivisorCombos();
            InitializeTimeDenominatorCombos();
            InitializeVolumeNumeratorCombos();
            InitializeTankShapeCombo();
            LoadInitialValues(false);
            LoadPolledValues();
            CreateTimer();
        }

        /// <summary>
        /// A Windows Forms timer raises Tick on the UI thread, so the tick handler can update
        /// controls directly; 100 ms gives about ten reads of the displayed values per second.
        /// </summary>
        private void CreateTimer()
        {
            // Create a background timer to update out flow data in Range Check tab, but even if we aren't in the Range Test tab - it doesn't matter.
            try
            {
                TimerReadOutFlowValues = new System.Windows.Forms.Timer();
                TimerReadOutFlowValues.Interval = 100;
                TimerReadOutFlowValues.Tick += new EventHandler(this.timerReadOutFlowValues_Tick);
                // Setting Enabled to true starts the timer, the same as calling Start.
                TimerReadOutFlowValues.Enabled = true;
            }
            catch (Exception)
            {

            }
        }
    }
}
