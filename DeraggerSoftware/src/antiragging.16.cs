/*
 * Implements a Windows Forms user control that edits a deragger's anti-ragging settings. The
 * constructor attaches a handler to the session's shared comms background worker. If the session
 * is connected with auto-read on, it also queues a settings read and disables the tabs meanwhile.
 * The Load handler creates the working lists, builds the dynamic controls, loads values and
 * creates a timer. It then forces the Normal tab. Choosing a dynamic setpoint type in the combo
 * stores the index in the session settings and switches the single threshold-entry box, the range
 * labels and the CurrentWorkingSet and CurrentTextBoxSet references to that type before rebuilding
 * the setpoint table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using DeraggerSoftware.Classes;

namespace DeraggerSoftware
{
    public partial class AntiRagging : UserControl
    {
        /// <summary>
        /// Takes the panel that hosts this control and keeps it in _panel for the control's
        /// lifetime. Components must exist before the alarm-mode combo is filled, so
        /// InitializeComponent runs first.
        /// </summary>
        public AntiRagging(Panel panel)
        {
            // set up UI
            InitializeComponent();
            _panel = panel;

            // Populate the clean alarm mode combo
            InitializeCleanAlarmModeCombo(comboBoxCleanAlarmModeConfig);

            // Create the delegate that invokes methods for the Comms completion
            completionHandler = new System.ComponentModel.RunWorkerCompletedEventHandler(CommsCompletionHandler);
            // The worker belongs to SessionData, not to this control, so CommsCompletionHandler
            // runs for comms requests that complete while this control is attached, whoever queued
            // them. Keeping the delegate in completionHandler keeps a reference to the exact
            // instance attached to the event.
            SessionData.DeraggerCommsManagerBGW.RunWorkerCompleted += completionHandler;

            // If we are connected and automatic reading is enabled - read the Anti-Ragging settings
            if (SessionData.IsConnectedToDeragger() && SessionData.AutoReadEnabled)
            {
                // While the read is pending, the wait cursor shows and the whole tab control is
                // disabled, so no setting can be edited before device values arrive.
                this.Cursor = Cursors.WaitCursor;
                tabControlAntiRagging.Enabled = false;
                // The read is queued and does not run here; its result comes back through the
                // worker's RunWorkerCompleted event attached above.
                DeraggerCommsRequest request = new ReadAntiRaggingAPPSettings();
                request.ShowNoConnectionMsgBox = false; // If we are not connected no msg box is required
                SessionData.AddCommsRequest(request, false, 1);
            }
        }

        #region Fields

        public const int MAX_THRESHOLD_SLOTS = 19;
        public const int MAX_DISPLAY_ROWS = 4;

        /// <summary>
        /// Host panel passed to the constructor.
        /// </summary>
        private System.Windows.Forms.Panel _panel;
        private System.ComponentModel.RunWorkerCompletedEventHandler completionHandler;
        /// <summary>
        /// A Windows Forms timer raises Tick on the UI thread, so its handler may touch controls
        /// without invoking across threads.
        /// </summary>
        private System.Windows.Forms.Timer timerReadCurrent;

        /// <summary>
        /// Designer-generated components and controls follow; generic names such as label3 or
        /// panel2 are the names the code uses.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private CheckBox checkBoxEnable;
        private Label labelEnable;
        private Label labelDebounce;
        private Label labelForwardTime;
        private Label labelSetPoint;
        private Label labelCurrent;
        private Label labelReverseTime;
        private Label labelStoppingTime;
        private Label labelNumberBeforeTrip;
        private Label labelNumberOfCycles;
        private TableLayoutPanel tableLayoutAntiRaggingPanel01;
        private MaskedTextBox maskedTBCurrent;
        private MaskedTextBox maskedTBHighSetPoint;
        private MaskedTextBox maskedTBDebounce;
        private MaskedTextBox maskedTBForwardTime;
        private MaskedTextBox maskedTBNumberOfCycles;
        private MaskedTextBox maskedTBStoppingTime;
        private MaskedTextBox maskedTBReverseTime;
        private MaskedTextBox maskedTBNumberBeforeTrip;
        private ToolTip toolTipAntiRagging;
        private ErrorProvider errorProviderAntiRagging;
        private Button btnRun;
        private Button btnStop;
        private Label labelSoftStartDelay;
        private MaskedTextBox maskedTBSoftStartDelay;
        private TabControl tabControlAntiRagging;
        private TabPage tabPageNormal;
        private TabPage tabPageAdvanced;
        private TableLayoutPanel tableLayoutPanel3;
        private Label label3;
        private Label lblStatus;
        private Label labelVSDControlEnable;
        private CheckBox checkBoxVSDControlEnabled;
        private TableLayoutPanel tableLayoutPanelAntiRaggingEnabled;
        private TableLayoutPanel tableLayoutPanel6;
        private Label labelLowSetpoint;
        private MaskedTextBox maskedTBLowSetPoint;
        private Label labelCleanCycleLogging;
        private CheckBox checkBoxCleanCycleLogging;
        private TabPage tabPageCleanOnStart;
        private TableLayoutPanel tableLayoutPanelCleanOnStart;
        private Label labelCleanOnStartUp;
        private CheckBox checkBoxCleanOnStartUp;
        private Label label2;
        private Label label4;
        private Label label5;
        private Label label6;
        private MaskedTextBox maskedTBCOSForwardTime;
        private MaskedTextBox maskedTBCOSReverseTime;
        private MaskedTextBox maskedTBCOSStoppingTime;
        private MaskedTextBox maskedTBCOSNumberOfCycles;
        private TableLayoutPanel tableLayoutPanelTimedClean;
        private CheckBox checkBoxTimedCleanEnable;
        private MaskedTextBox maskedTextBoxTimedCleanPeriod;
        private Label labelTimedClean;
        private Label label1;
        private TabPage tabPageDynamicSP;
        private Panel panel2;
        private TableLayoutPanel tableLayoutPanelHeader;
        private TableLayoutPanel tableLayoutPanel7;
        private Button buttonEnd;
        private Button buttonRight;
        private Label label8;
        private Label labelRangeHigh;
        private Label labelRangeLow;
        private Label label9;
        private Label labelHiSp;
        private TableLayoutPanel tableLayoutPanel8;
        private Button buttonLeft;
        private Button buttonHome;
        private Panel panel3;
        private TableLayoutPanel tableLayoutPanel10;
        private ComboBox comboBoxDynamicSPType;
        private MaskedTextBox maskedTextBoxSPHigh;
        private Label labelDynamicSPSelect;
        private MaskedTextBox maskedTextBoxSPLow;
        private Label label10;
        private Label label11;
        private Label labelAddThreshold;
        private MaskedTextBox maskedTextBoxNewThreshold;
        private Button buttonAdd;
        private Label labelThreshold;
        private Panel panel1;
        private TableLayoutPanel tableLayoutPanelActiveSetpoints;
        private TableLayoutPanel tableLayoutPanel11;
        private Label label12;
        private MaskedTextBox maskedTextBoxActiveSetpointHigh;
        private Label label13;
        private MaskedTextBox maskedTextBoxActiveSetpointLow;
        private Label label14;
        private Panel panel4;
        private TableLayoutPanel tableLayoutPanel12;
        private Label label15;
        private MaskedTextBox maskedTBMeasuredFrequency;
        private Label label16;
        private MaskedTextBox maskedMeasuredVoltage;
        private Label label17;
        private MaskedTextBox maskedTBCurrent2;
        private ToolTip toolTipCurrentSP;
        private ToolTip toolTipDynamicSetpoints;
        private ToolTip toolTipVoltageSP;
        private ErrorProvider errorProviderDynamicSetpoints;
        private ToolTip toolTipFrequencySP;
        private TableLayoutPanel tableLayoutAntiRaggingPanel02;
        private TableLayoutPanel tableLayoutUCPanel;
        private Label label18;
        private RadioButton radioButtonCleanAlarm;
        private RadioButton radioButtonCleanTrip;
        private Label labelCleansAction;
        private ComboBox comboBoxCleanAlarmModeConfig;
        private TabPage tabPageCurrentTrend;
        private Button button2;
        private Label labelAntiRaggingInhibitStatus;
        private Label label19;
        private Label labelDynamicSPEnable;
        private CheckBox checkBoxDynamicSetPointsEnabled;
        private MaskedTextBox maskedTextBoxActiveSPHigh;
        private MaskedTextBox maskedTextBoxActiveSPLow;
        private Label labelDynamicSetPointEnabledStatus;
        private Label label21;
        private CheckBox checkBoxSelectedSPEnabled;
        private Label labelSelectiveSPEnable;

        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label labelActiveSetpoints;

        private System.Windows.Forms.GroupBox groupBoxOnStartCleans;
        private System.Windows.Forms.GroupBox groupBoxTimedCleans;
        private TableLayoutPanel tableLayoutPanel5;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private TableLayoutPanel tableLayoutPanelStartAndTimedCleansEnabled;
        private TableLayoutPanel tableLayoutPanelRTInhibitStatus;
        private Panel panelRTAntiRagging;
        private Panel panelRunStop;
        private Panel panelCleanMonitor;
        private Panel panelAntiRaggingParams;
        private Panel panel6;
        private TableLayoutPanel tableLayoutPanel9;
        private Panel panel5;
        private TableLayoutPanel tableLayoutPanel4;
        private Label labelCleanInhibitStatus;
        private Label label20;
        private TabPage tabPageSelectiveSP;
        private TableLayoutPanel tableLayoutPanelSelectiveSP;
        private Label label7;
        private Label label22;
        private MaskedTextBox MaskedTBSelectiveSetPointHi;
        private MaskedTextBox MaskedTBSelectiveSetPointLo;
        private MaskedTextBox maskedTextBoxCleanRequested;
        private MaskedTextBox maskedTextBoxIndicTimeout;

        private Label labelAltHiSp;
        private Label labelAltLoSp;
        private ToolTip toolTipAna01SP;
        private ToolTip toolTipAna02SP;
        private MaskedTextBox maskedTBAnaIPPercent;
        private Label labelAna;
        private Button buttonAutoSample;

        private MaskedTextBox maskedTextBoxAntiRaggingStartDelay;
        private Label labelAntiRaggingStartDelay;
        #endregion

        #region Fields and Properties for the Dynamic Setpoints

        /// <summary>
        /// Flags for the selective and dynamic setpoint features, held as private properties of
        /// this control.
        /// </summary>
        private bool IsSelectiveSetpointsEnabled { get; set; }

        private bool IsDynamicSetpointsEnabled { get; set; }

        /// <summary>
        /// One list of range text boxes per dynamic setpoint type; the SetIndexing methods point
        /// CurrentTextBoxSet at one of them.
        /// </summary>
        private List<MaskedTextBox> FrequencyRangeTextBoxes { get; set; }

        private List<MaskedTextBox> VoltageRangeTextBoxes { get; set; }
        private List<MaskedTextBox> Ana01RangeTextBoxes { get; set; }
        private List<MaskedTextBox> Ana02RangeTextBoxes { get; set; }

        /// <summary>
        /// Points at one of the per-type range lists, not a copy, and is null after Load and while
        /// the type is Disabled.
        /// </summary>
        private List<MaskedTextBox> CurrentTextBoxSet { get; set; }

        /// <summary>
        /// Text boxes for the low and high current setpoints and their alternate pairs, cleared
        /// together with the range lists by ClearAllTextBoxesLists.
        /// </summary>
        private List<MaskedTextBox> LowSetpointTextBoxes { get; set; }

        private List<MaskedTextBox> HighSetPointTextBoxes { get; set; }

        private List<MaskedTextBox> AltHighSetPointTextBoxes { get; set; }
        private List<MaskedTextBox> AltLowSetpointTextBoxes { get; set; }
        
        private List<Button> EditButtons { get; set; } // Used to Edit Vslot if DB Number is changed

        private List<Button> DeleteButtons { get; set; } // Used to delete Vslot

        private List<Button> ConfirmButtons { get; set; } // Make visible where the user wants to actually delete the Vslot

        /// <summary>
        /// Range-label captions for the active type: empty after Load, "Disabled" when disabled,
        /// otherwise the voltage, frequency or analog caption set by a SetIndexing method.
        /// </summary>
        private string CurrentLabelRangeLowText { get; set; }

        private string CurrentLabelRangeHighText { get; set; }

        /// <summary>
        /// Slot labels, cleared alongside the other dynamic control lists.
        /// </summary>
        private List<Label> SlotLabels { get; set; }

        /// <summary>
        /// Working threshold lists, one per indexing type, created empty in Load.
        /// </summary>
        private List<UpperRange> WorkingVoltageThresholds { get; set; }

        private List<UpperRange> WorkingFrequencyThresholds { get; set; }
        private List<UpperRange> WorkingAna01Thresholds { get; set; }
        private List<UpperRange> WorkingAna02Thresholds { get; set; }

        /// <summary>
        /// Refers to the same list object as one of the four working threshold lists, so changes
        /// made through it land in that type's list. It is null when the type is Disabled.
        /// </summary>
        private List<UpperRange> CurrentWorkingSet { get; set; }

        /// <summary>
        /// Each switch to an enabled type replaces this with a fresh ToList copy of the session's
        /// Current collection. Adding or removing entries here therefore leaves the session's
        /// collection unchanged.
        /// </summary>
        private List<SetPointPair> WorkingCurrentSetPoints { get; set; }

        /// <summary>
        /// Copied from the session's AltCurrent collection in the same way as
        /// WorkingCurrentSetPoints.
        /// </summary>
        private List<SetPointPair> WorkingCurrentAltSetPoints { get; set; }

        /// <summary>
        /// Type whose table is currently shown. The combo handler compares the new selection with
        /// this so that reselecting the same type does not rebuild the table.
        /// </summary>
        private SessionData.DynamicSetpointType SPType { get; set; }

        /// <summary>
        /// First table row on display; reset to 0 in Load and on every switch to an enabled type.
        /// </summary>
        private int DisplayStartRow { get; set; }

        private int AltSPVirtualDigital { get; set; }

        /// <summary>
        /// Starts at -1 in Load.
        /// </summary>
        private int PrevAltSPVirtualDigital { get; set; }

        /// <summary>
        /// Static, so the value is shared by every instance of this control; Load sets it to 2.
        /// </summary>
        private static int ReadPriority { get; set; }

        #endregion

       
        #region Event Handlers

        /// <summary>
        /// Order matters here. The lists are created first, then the dynamic controls are built,
        /// then help texts and version-dependent functions are set, then values are loaded. Only
        /// after that are the read priority and timer set up and the Normal tab forced.
        /// </summary>
        private void AntiRagging_Load(object sender, EventArgs e)
        {
            // An exception at any step ends the remaining steps and is discarded, so the control
            // still shows with whatever was set up before it.
            try
            {                
                WorkingVoltageThresholds = new List<UpperRange>();
                WorkingFrequencyThresholds = new List<UpperRange>();
                WorkingAna01Thresholds = new List<UpperRange>();
                WorkingAna02Thresholds = new List<UpperRange>();
                // No type is selected yet, so the current working set, the current text box set
                // and the range captions start empty.
                CurrentWorkingSet = null;

                CurrentTextBoxSet = null;
                CurrentLabelRangeLowText = string.Empty;
                CurrentLabelRangeHighText = string.Empty;

                WorkingCurrentSetPoints = new List<SetPointPair>();
                WorkingCurrentAltSetPoints = new List<SetPointPair>();

                FrequencyRangeTextBoxes = new List<MaskedTextBox>();
                VoltageRangeTextBoxes = new List<MaskedTextBox>();
                Ana01RangeTextBoxes = new List<MaskedTextBox>();
                Ana02RangeTextBoxes = new List<MaskedTextBox>();
                LowSetpointTextBoxes = new List<MaskedTextBox>();
                HighSetPointTextBoxes = new List<MaskedTextBox>();
                AltLowSetpointTextBoxes = new List<MaskedTextBox>();
                AltHighSetPointTextBoxes = new List<MaskedTextBox>();

                EditButtons = new List<Button>();
                DeleteButtons = new List<Button>();
                ConfirmButtons = new List<Button>();

                // Initial value before any alternate setpoint input has been recorded.
                PrevAltSPVirtualDigital = -1;
                SlotLabels = new List<Label>();
                
                // Scrollbars on this layout panel are turned off, and the visible rows start at
                // row 0.
                tableLayoutAntiRaggingPanel02.HorizontalScroll.Enabled = false;
                tableLayoutAntiRaggingPanel02.VerticalScroll.Enabled = false;
                DisplayStartRow = 0;

                // Runs after every list above exists, so any Add or Clear made on those lists from
                // here on has a non-null target.
                CreateAllDynamicControls();
               
                LoadHelpTexts();

                SetVersionDependentFunctions();                
                
                // Initial values are loaded with the argument false before the polled values.
                LoadInitialValues(false);
                LoadPolledValues();

                // Set after the initial loads, so those loads run before the priority takes this
                // value.
                ReadPriority = 2;

                CreateTimer();
                // Force Normal setpoints on startup 
                tabControlAntiRagging.TabPages.Remove(tabPageCurrentTrend);
                // The Normal tab's Enter handler is called directly with null sender and
                // arguments, so that handler must not use either.
                tabPageNormal_Enter(null, null);
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #region Initialisation - Selective Setpoints

        /// <summary>
        /// Populate the Alarm Mode combo for the Selective setpoints
        /// </summary>
        private void InitializeCleanAlarmModeCombo(ComboBox theCombo)
        {
            // Clearing first means a repeated call leaves exactly the two entries, suppress then
            // continue, instead of duplicates. Each item pairs a mode value with its display text.
            try
            {
                theCombo.Items.Clear();
                theCombo.Items.Add(new CleanAlarmModeComboItem(ALARM_MODE_SUPPRESS, ALARM_MODE_SUPPRESS_STR));
                theCombo.Items.Add(new CleanAlarmModeComboItem(ALARM_MODE_CONTINUE, ALARM_MODE_CONTINUE_STR));
            }
            catch (System.Exception)
            {
            }
        }


        #endregion    
      
        #region Initialisation - Dynamic Setpoints

        /// <summary>
        /// Each branch stores the combo index itself in DynamicSetPointEnable, so the saved value
        /// equals the DynamicSetpointTypeIndex position. The matching SetIndexing method runs only
        /// when the selection differs from SPType. For example, picking Frequency while SPType is
        /// Voltage stores the Frequency index and calls SetIndexingFrequency. Picking Voltage again
        /// only rewrites the index. An index equal to none of the five enum values changes nothing.
        /// </summary>
        private void comboBoxDynamicSPType_SelectedIndexChanged(object sender, EventArgs e)
        {
            //
            //  Handle Disabled selection
            //
            if (comboBoxDynamicSPType.SelectedIndex == (int)DynamicSetpointTypeIndex.Disabled)
            {
                SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.DynamicSetPointEnable = comboBoxDynamicSPType.SelectedIndex;
                if (SPType != SessionData.DynamicSetpointType.Disabled)
                    SetIndexingDisabled();
            }
            //
            //  Handle Voltage selection
            //
            else if (comboBoxDynamicSPType.SelectedIndex == (int)DynamicSetpointTypeIndex.Voltage)
            {
                SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.DynamicSetPointEnable = comboBoxDynamicSPType.SelectedIndex;
                if (SPType != SessionData.DynamicSetpointType.Voltage)
                    SetIndexingVoltage();
            }
            //
            //  Handle Frequency selection
            //
            else if (comboBoxDynamicSPType.SelectedIndex == (int)DynamicSetpointTypeIndex.Frequency)
            {
                SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.DynamicSetPointEnable = comboBoxDynamicSPType.SelectedIndex;
                if (SPType != SessionData.DynamicSetpointType.Frequency)
                    SetIndexingFrequency();
            }
            //
            //  Handle Analog 1 selection
            //
            else if (comboBoxDynamicSPType.SelectedIndex == (int)DynamicSetpointTypeIndex.Ana01)
            {
                SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.DynamicSetPointEnable = comboBoxDynamicSPType.SelectedIndex;
                if (SPType != SessionData.DynamicSetpointType.Ana01)
                    SetIndexingAnalog01();
            }
            //
            //  Handle Analog 2 selection
            //
            else if (comboBoxDynamicSPType.SelectedIndex == (int)DynamicSetpointTypeIndex.Ana02)
            {
                SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.DynamicSetPointEnable = comboBoxDynamicSPType.SelectedIndex;
                if (SPType != SessionData.DynamicSetpointType.Ana02)
                    SetIndexingAnalog02();
            }
        }

        /// <summary>
        /// Setting SelectedIndex in code raises SelectedIndexChanged when the index actually
        /// changes, so this can drive comboBoxDynamicSPType_SelectedIndexChanged.
        /// </summary>
        private void InitDynamicSetPointTypeCombo()
        {
            comboBoxDynamicSPType.SelectedIndex = 0;
        }

        /// <summary>
        /// Switches the view to no indexing type. The add button and all three entry boxes are
        /// disabled, every caption reads "Disabled", and both current references are set to null
        /// before the table is rebuilt.
        /// </summary>
        private void SetIndexingDisabled()
        {
            try
            {
                errorProviderDynamicSetpoints.Clear();
                SPType = SessionData.DynamicSetpointType.Disabled;
                buttonAdd.Enabled = false;
                maskedTextBoxNewThreshold.Enabled = false;
                maskedTextBoxSPLow.Enabled = false;
                maskedTextBoxSPHigh.Enabled = false;
                CurrentLabelRangeLowText = "Disabled";
                CurrentLabelRangeHighText = "Disabled";
                labelAddThreshold.Text = "Disabled";
                labelThreshold.Text = "Disabled";
                CurrentWorkingSet = null;
                CurrentTextBoxSet = null;
                CreateDynamicSetPointTable();
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Switches the view to voltage indexing. The same steps are repeated, with their own
        /// values, in the frequency and analog methods.
        /// </summary>
        private void SetIndexingVoltage()
        {
            try
            {
                SPType = SessionData.DynamicSetpointType.Voltage;
                maskedTextBoxNewThreshold.Enabled = true;
                errorProviderDynamicSetpoints.Clear();
                // All four validation handlers are removed before one is attached. Removing a
                // handler that is not attached does nothing, and a new EventHandler for the same
                // method on this instance equals the attached one. The box therefore ends with
                // exactly one handler, however many switches came before.
                maskedTextBoxNewThreshold.TextChanged -= new EventHandler(maskedTBVoltage_TextChanged);
                maskedTextBoxNewThreshold.TextChanged -= new EventHandler(maskedTBFrequency_TextChanged);
                maskedTextBoxNewThreshold.TextChanged -= new EventHandler(maskedTBAna01_TextChanged);
                maskedTextBoxNewThreshold.TextChanged -= new EventHandler(maskedTBAna02_TextChanged);
                // The box is cleared while no validation handler is attached, so clearing it does
                // not run validation on an empty entry.
                maskedTextBoxNewThreshold.Text = string.Empty;
                maskedTextBoxNewThreshold.TextChanged += new EventHandler(maskedTBVoltage_TextChanged);
                maskedTextBoxSPLow.Enabled = true;
                maskedTextBoxSPHigh.Enabled = true;
                buttonAdd.Enabled = true;
                labelAddThreshold.Text = "Add new voltage threshold";
                labelThreshold.Text = "Threshold (V)";
                // Both references point at the voltage lists themselves, so later edits through
                // CurrentWorkingSet change WorkingVoltageThresholds.
                CurrentWorkingSet = WorkingVoltageThresholds;
                CurrentTextBoxSet = VoltageRangeTextBoxes;
                CurrentLabelRangeLowText = "Voltage Range Low";
                CurrentLabelRangeHighText = "Voltage Range High";
               
                // Fresh copies of the session's current and alternate setpoint collections, made
                // before the table is rebuilt from them.
                WorkingCurrentSetPoints = SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.Current.ToList();
                WorkingCurrentAltSetPoints = SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.AltCurrent.ToList();

                // The display returns to the first row before the rebuild, so a row offset kept
                // from the previous type is not applied to the new table.
                DisplayStartRow = 0;
                CreateDynamicSetPointTable();
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Frequency counterpart of SetIndexingVoltage. It attaches the frequency validation
        /// handler, uses Hz captions and points the current references at the frequency lists.
        /// </summary>
        private void SetIndexingFrequency()
        {
            try
            {
                SPType = SessionData.DynamicSetpointType.Frequency;
                buttonAdd.Enabled = true;
                maskedTextBoxNewThreshold.Enabled = true;
                errorProviderDynamicSetpoints.Clear();
                // Detach all four handlers and clear the box before attaching the frequency
                // handler, for the same reasons as in the voltage case.
                maskedTextBoxNewThreshold.TextChanged -= new EventHandler(maskedTBVoltage_TextChanged);
                maskedTextBoxNewThreshold.TextChanged -= new EventHandler(maskedTBFrequency_TextChanged);
                maskedTextBoxNewThreshold.TextChanged -= new EventHandler(maskedTBAna01_TextChanged);
                maskedTextBoxNewThreshold.TextChanged -= new EventHandler(maskedTBAna02_TextChanged);
                maskedTextBoxNewThreshold.Text = string.Empty;
                maskedTextBoxNewThreshold.TextChanged += new EventHandler(maskedTBFrequency_TextChanged);
                maskedTextBoxSPLow.Enabled = true;
                maskedTextBoxSPHigh.Enabled = true;
                CurrentLabelRangeLowText = "Frequency Range Low";
                CurrentLabelRangeHighText = "Frequency Range High";
                labelAddThreshold.Text = "Add new frequency threshold";
                labelThreshold.Text = "Threshold (Hz)";
                // Aliases of the frequency lists, not copies.
                CurrentWorkingSet = WorkingFrequencyThresholds;
                CurrentTextBoxSet = FrequencyRangeTextBoxes;

                WorkingCurrentSetPoints = SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.Current.ToList();
                WorkingCurrentAltSetPoints = SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.AltCurrent.ToList();

                // The row offset is reset before the table is rebuilt.
                DisplayStartRow = 0;
                CreateDynamicSetPointTable();
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Analog 1 counterpart of SetIndexingVoltage. It uses percent captions, the Analog 1
        /// validation handler, and the Analog 1 threshold and text box lists.
        /// </summary>
        private void SetIndexingAnalog01()
        {
            try
            {
                SPType = SessionData.DynamicSetpointType.Ana01;
                buttonAdd.Enabled = true;
                maskedTextBoxNewThreshold.Enabled = true;
                errorProviderDynamicSetpoints.Clear();
                // Detach all four handlers and clear the box with no handler attached, then attach
                // only the Analog 1 handler.
                maskedTextBoxNewThreshold.TextChanged -= new EventHandler(maskedTBVoltage_TextChanged);
                maskedTextBoxNewThreshold.TextChanged -= new EventHandler(maskedTBFrequency_TextChanged);
                maskedTextBoxNewThreshold.TextChanged -= new EventHandler(maskedTBAna01_TextChanged);
                maskedTextBoxNewThreshold.TextChanged -= new EventHandler(maskedTBAna02_TextChanged);
                maskedTextBoxNewThreshold.Text = string.Empty;
                maskedTextBoxNewThreshold.TextChanged += new EventHandler(maskedTBAna01_TextChanged);
                maskedTextBoxSPLow.Enabled = true;
                maskedTextBoxSPHigh.Enabled = true;
                CurrentLabelRangeLowText = " Analog 1 Range Low";
                CurrentLabelRangeHighText = " Analog 1 Range High";
                labelAddThreshold.Text = "Add new Analog 1 threshold";
                labelThreshold.Text = "Threshold (%)";
                CurrentWorkingSet = WorkingAna01Thresholds;
                CurrentTextBoxSet = Ana01RangeTextBoxes;

                // Fresh copies of the current and alternate setpoints, as in the voltage and
                // frequency cases.
                WorkingCurrentSetPoints = SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.Current.ToList();
                WorkingCurrentAltSetPoints = SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.AltCurrent.ToList();

                DisplayStartRow = 0;
                CreateDynamicSetPointTable();
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Analog 2 counterpart of SetIndexingVoltage. It uses percent captions, the Analog 2
        /// validation handler, and the Analog 2 threshold and text box lists.
        /// </summary>
        private void SetIndexingAnalog02()
        {
            try
            {
                SPType = SessionData.DynamicSetpointType.Ana02;
                buttonAdd.Enabled = true;
                maskedTextBoxNewThreshold.Enabled = true;
                errorProviderDynamicSetpoints.Clear();
                // Detach all four handlers and clear the box with no handler attached, then attach
                // only the Analog 2 handler.
                maskedTextBoxNewThreshold.TextChanged -= new EventHandler(maskedTBVoltage_TextChanged);
                maskedTextBoxNewThreshold.TextChanged -= new EventHandler(maskedTBFrequency_TextChanged);
                maskedTextBoxNewThreshold.TextChanged -= new EventHandler(maskedTBAna01_TextChanged);
                maskedTextBoxNewThreshold.TextChanged -= new EventHandler(maskedTBAna02_TextChanged);
                maskedTextBoxNewThreshold.Text = string.Empty;
                maskedTextBoxNewThreshold.TextChanged += new EventHandler(maskedTBAna02_TextChanged);
                maskedTextBoxSPLow.Enabled = true;
                maskedTextBoxSPHigh.Enabled = true;
                CurrentLabelRangeLowText = " Analog 2 Range Low";
                CurrentLabelRangeHighText = " Analog 2 Range High";
                labelAddThreshold.Text = "Add new Analog 2 threshold";
                labelThreshold.Text = "Threshold (%)";
                CurrentWorkingSet = WorkingAna02Thresholds;
                CurrentTextBoxSet = Ana02RangeTextBoxes;

                // The setpoint lists are recopied from the session and the display returns to row
                // 0 before the table is rebuilt.
                WorkingCurrentSetPoints = SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.Current.ToList();
                WorkingCurrentAltSetPoints = SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.AltCurrent.ToList();

                DisplayStartRow = 0;
                CreateDynamicSetPointTable();
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// List.Clear drops only the references held in these lists. The controls themselves are
        /// neither disposed nor removed from any parent. Every list must already exist, so this can
        /// only run after Load has created them, or it throws on the first null list.
        /// </summary>
        private void ClearAllTextBoxesLists()
        {
            VoltageRangeTextBoxes.Clear();
            FrequencyRangeTextBoxes.Clear();
            Ana01RangeTextBoxes.Clear();
            Ana02RangeTextBoxes.Clear();
            SlotLabels.Clear();
            LowSetpointTextBoxes.Clear();
            HighSetPointTextBoxes.Clear();
            AltLowSetpointTextBoxes.Clear();
            AltHighSetPointTextBoxes.Clear();
            EditButtons.Clear();
            DeleteButtons.Clear();
            ConfirmButtons.Clear();
        }

        #endregion        

       
    }
}
