/*
 * Lets the user view and edit how the unit's digital inputs and outputs are assigned, on a tab
 * control that can show the inputs page, the outputs page or both. Both constructors place the tab
 * control and set the flowmeter-config flag. They then subscribe one handler to the shared comms
 * background worker's completion event. The Load handler fills the output grid and the polarity
 * combos. When connected with auto-read on, it also queues a read of the current IO assignment.
 * Only after that does it attach the combo change handlers and numeric key filters and load the
 * starting values. A static helper rebuilds the shared output association list from the session's
 * settings, with 80, 98 or 100 entries depending on firmware version.
 */
using DeraggerSoftware.Classes;
using PrinoZa.DisplayUtils;
using PrinoZa.Versioning;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DeraggerSoftware.Properties;

namespace DeraggerSoftware
{
    public partial class MappableInputsOutputs : UserControl
    {
        /// <summary>
        /// Panel passed in by the caller and stored by both constructors before InitializeComponent
        /// runs.
        /// </summary>
        private Panel _panel;

        /// <summary>
        /// Seventeen input assignment codes numbered 0 to 16 with no gaps. Only the selective
        /// setpoint trigger code is public; the rest can be used inside this class alone.
        /// </summary>
        private const int IP_ASSIGNED_TO_COMMS = 0;
        private const int IP_ASSIGNED_TO_RUN = 1;
        private const int IP_ASSIGNED_TO_RESET = 2;
        private const int IP_ASSIGNED_TO_TRIP = 3;
        private const int IP_ASSIGNED_TO_CLEAN_TRIGGER = 4;
        public const int IP_ASSIGNED_TO_SELECTIVE_SP_TRIGGER = 5;
        private const int IP_ASSIGNED_TO_EXTERNAL_ALARM_TRIGGER = 6;
        private const int IP_ASSIGNED_TO_ANTI_RAGGING_ENABLE = 7;
        private const int IP_ASSIGNED_TO_DIGITAL_FLOWMETER = 8;
        private const int IP_ASSIGNED_TO_CLEAN_INHIBIT = 9;
        private const int IP_ASSIGNED_TO_VOLUME_CONTROL_START = 10;
        private const int IP_ASSIGNED_TO_PUMP_ON = 11;
        private const int IP_ASSIGNED_TO_E_STOP = 12;
        private const int IP_ASSIGNED_TO_OVERTEMP = 13;
        private const int IP_ASSIGNED_TO_SEAL_LEAK = 14;
        private const int IP_ASSIGNED_TO_HI_PRESSURE = 15;
        private const int IP_ASSIGNED_TO_LO_PRESSURE = 16;
        /// <summary>
        /// Two polarity codes, 0 and 1, numbered separately from the assignment codes above, so the
        /// same integer appears in both sets with different meanings.
        /// </summary>
        private const int ACTIVE_POLARITY_HI = 0;
        private const int ACTIVE_POLARITY_LO = 1;

        /// <summary>
        /// Which tab pages this instance was asked to show. Only the two-argument constructor sets
        /// it; the single-argument constructor leaves the enum's default value.
        /// </summary>
        private ShowIOTab TabsShowing;

        /// <summary>
        /// Component container, followed by the control's child widgets, which the constructors and
        /// the Load handler reach by field name.
        /// </summary>
        private IContainer components;
        private TabControl tabControlIOAssignment;
        private TabPage tabPageInputs;
        private TabPage tabPageOutputAssignment;
        private TableLayoutPanel tableLayoutOVPanel;
        /// <summary>
        /// Assignment selectors for inputs DI01 to DI03. Their SelectedIndexChanged handlers are
        /// attached in the Load handler, after the combos have been filled.
        /// </summary>
        private ComboBox comboBoxDI03Assignment;
        private ComboBox comboBoxDI02Assignment;
        private Label lblThree;
        private Label lblTwo;
        private Label lblOne;
        private Label lblInputAssignment;
        private ComboBox comboBoxDI01Assignment;
        private TableLayoutPanel tableLayoutPanel2;
        private Button buttonsetIPDefaults;
        private Label label6;
        /// <summary>
        /// Active-polarity selectors for inputs DI01 to DI03. Their change handlers are also
        /// attached only in the Load handler.
        /// </summary>
        private ComboBox comboBoxDI01ActivePolarity;
        private ComboBox comboBoxDI02ActivePolarity;
        private ComboBox comboBoxDI03ActivePolarity;
        private Button buttonIPFlowmeterSettings;
        /// <summary>
        /// Output grid with one text column followed by five checkbox columns, Column1 through
        /// Column6 below.
        /// </summary>
        private DataGridView dataGridViewEX;
        private TableLayoutPanel tableLayoutPanel1;
        private Button buttonClearAllOutputs;
        private Button buttonOutputDefaults;
        private TableLayoutPanel tableLayoutPanel3;
        private Button buttonOPResetSettings;
        private Button buttonOPSoftStartSettings;
        private Button buttonOPEnergySettings;
        private Button buttonOPStarDeltaSettings;
        private Label lblOutputAssignment;
        private Label label1;
        private Label label9;
        private Label label3;
        private Label label4;
        private Label label10;
        /// <summary>
        /// Active-polarity selectors for the four numbered digital outputs and the SSR output;
        /// InitializeDigitalOPCombos sets up all five with the same helper.
        /// </summary>
        private ComboBox comboBoxDO01ActivePolarity;
        private ComboBox comboBoxDO02ActivePolarity;
        private ComboBox comboBoxDO03ActivePolarity;
        private ComboBox comboBoxDO04ActivePolarity;
        private ComboBox comboBoxDOSSRActivePolarity;
        private Label label2;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewCheckBoxColumn Column2;
        private DataGridViewCheckBoxColumn Column3;
        private DataGridViewCheckBoxColumn Column4;
        private DataGridViewCheckBoxColumn Column5;
        private DataGridViewCheckBoxColumn Column6;
        private GroupBox groupBoxOutputDelays;
        /// <summary>
        /// Rising and falling edge delay entry boxes. The Load handler adds the numeric-only key
        /// filter to both.
        /// </summary>
        private MaskedTextBox maskedTextBoxFallingEdgeDelay;
        private Label label5;
        private Label label7;
        private MaskedTextBox maskedTextBoxRisingEdgeDelay;
        private ErrorProvider errorProviderOutputDelay;

        /// <summary>
        /// Builds the control with both tab pages present. InitializeComponent runs before anything
        /// touches the child controls. The comms completion handler is subscribed last, once
        /// positioning and button setup are done.
        /// </summary>
        public MappableInputsOutputs(Panel panel)
        {
            _panel = panel;
            InitializeComponent();
            // Runs right after InitializeComponent and before the Load handler fills the combos.
            InitDigitalInputCollectionDataSource();
           
            //init tab control
            this.tabControlIOAssignment.Visible = false;
            // Positioning happens while the tab control is hidden, and it is shown again only
            // afterwards, so the move is not drawn partway.
            DisplayUtils.PositionContainer(this.tabControlIOAssignment, this, "", "15");
            this.tabControlIOAssignment.Visible = true;
            //
            BtnConfigDigitalFlowmeterEnable = 0;

            // Runs after the flowmeter-config flag has been set to 0, so it starts from that
            // value.
            EnableConfigButtons();

            // The delegate is kept in a field so the exact instance added to the shared worker's
            // RunWorkerCompleted event can later be passed to -=. Each constructed control adds
            // one more subscriber to that shared worker.
            completionHandler = new RunWorkerCompletedEventHandler(CommsCompletionHandler);
            SessionData.DeraggerCommsManagerBGW.RunWorkerCompleted += completionHandler;
        }

        /// <summary>
        /// Same setup as the single-panel constructor, plus storing the requested tab set and
        /// removing the page it excludes.
        /// </summary>
        public MappableInputsOutputs(Panel panel, ShowIOTab _tab)
        {
            _panel = panel;
            TabsShowing = _tab;
            InitializeComponent();
            InitDigitalInputCollectionDataSource();
           
            //init tab control
            this.tabControlIOAssignment.Visible = false;
            DisplayUtils.PositionContainer(this.tabControlIOAssignment, this, "", "15");
            this.tabControlIOAssignment.Visible = true;
            //
            BtnConfigDigitalFlowmeterEnable = 0;

            EnableConfigButtons();
            // ConfigureTabs comes after InitializeComponent because it removes pages from a tab
            // control that must already exist.
            ConfigureTabs(_tab);

            completionHandler = new RunWorkerCompletedEventHandler(CommsCompletionHandler);
            SessionData.DeraggerCommsManagerBGW.RunWorkerCompleted += completionHandler;
        }
        
        /// <summary>
        /// Handler delegate that both constructors add to
        /// SessionData.DeraggerCommsManagerBGW.RunWorkerCompleted.
        /// </summary>
        private RunWorkerCompletedEventHandler completionHandler;

        #region form load
        /// <summary>
        /// Runs when the control loads. First the grid and combos are filled. Then, if the session
        /// is connected with auto-read on, a read of the IO assignment is queued. Only after that
        /// are the change handlers attached, so filling the combos here does not fire them.
        /// LoadInitialValues runs last, with the handlers already attached.
        /// </summary>
        private void MappableInputsOutputs_Load(object sender, EventArgs e)
        {
            // An exception at any step skips every later step and is swallowed with no message.
            // For example, a failure while filling the grid leaves the combo handlers and key
            // filters unattached.
            try
            {
                // Output grid first, then the input combos, then the five output polarity combos.
                InitDGVOutputCollection();
                InitializeDigitalIPCombos();
                InitializeDigitalOPCombos();

                // No output counts as selected until the user picks one.
                CurrentOutputSelected = null;

                // Both conditions must hold. When they do, the wait cursor is shown and the
                // assignment panel is disabled; this method restores neither.
                if (SessionData.IsConnectedToDeragger() && SessionData.AutoReadEnabled)
                {
                    Cursor = Cursors.WaitCursor;
                    tableLayoutOVPanel.Enabled = false;

                    DeraggerCommsRequest rdIOAssignment = new ReadDigitalIOAssignment()
                    {
                        ShowNoConnectionMsgBox = false // don't block
                    };

                    // The request goes to the session with the arguments false and 1. This method
                    // then carries on with handler wiring without using its result.
                    SessionData.AddCommsRequest(rdIOAssignment, false, 1);
                }


                // The three input assignment combos are enabled whether or not a read was queued.
                comboBoxDI01Assignment.Enabled = true;
                comboBoxDI02Assignment.Enabled = true;
                comboBoxDI03Assignment.Enabled = true;
               
                // Assignment change handlers, attached in DI01, DI02, DI03 order.
                comboBoxDI01Assignment.SelectedIndexChanged += comboBoxDI01Assignment_SelectedIndexChanged;
                comboBoxDI02Assignment.SelectedIndexChanged += comboBoxDI02Assignment_SelectedIndexChanged;
                comboBoxDI03Assignment.SelectedIndexChanged += comboBoxDI03Assignment_SelectedIndexChanged;

                // Polarity change handlers for the same three inputs.
                comboBoxDI01ActivePolarity.SelectedIndexChanged += comboBoxDI01ActivePolarity_SelectedIndexChanged;
                comboBoxDI02ActivePolarity.SelectedIndexChanged += comboBoxDI02ActivePolarity_SelectedIndexChanged;
                comboBoxDI03ActivePolarity.SelectedIndexChanged += comboBoxDI03ActivePolarity_SelectedIndexChanged;

                // KeyPressCheck.Numeric is added to the KeyPress events of both delay boxes.
                maskedTextBoxRisingEdgeDelay.KeyPress += KeyPressCheck.Numeric;
                maskedTextBoxFallingEdgeDelay.KeyPress += KeyPressCheck.Numeric;

                // Passes false and runs after every handler above is attached, so any selection it
                // changes reaches those handlers.
                LoadInitialValues(false);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Removes the tab page the requested view does not need. Inputs keeps only the inputs
        /// page, Outputs keeps only the output page, and Both or any other value keeps both. Pages
        /// are removed rather than hidden, and this method never adds them back. Exceptions are
        /// swallowed.
        /// </summary>
        private void ConfigureTabs(ShowIOTab whichTabs)
        {
            try
            {
                switch (whichTabs)
                {
                    case ShowIOTab.Both:
                        {
                            // show both
                            break;
                        }
                    case ShowIOTab.Inputs:
                        {
                            tabControlIOAssignment.TabPages.Remove(tabPageOutputAssignment);
                            break;
                        }
                    case ShowIOTab.Outputs:
                        {
                            tabControlIOAssignment.TabPages.Remove(tabPageInputs);
                            break;
                        }
                    default:
                        {
                            // show both
                            break;
                        }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Gives the five output polarity combos the same setup, in the order DO01 to DO04 and then
        /// SSR.
        /// </summary>
        private void InitializeDigitalOPCombos()
        {
            InitializePolarityCombo(comboBoxDO01ActivePolarity);
            InitializePolarityCombo(comboBoxDO02ActivePolarity);
            InitializePolarityCombo(comboBoxDO03ActivePolarity);
            InitializePolarityCombo(comboBoxDO04ActivePolarity);
            InitializePolarityCombo(comboBoxDOSSRActivePolarity);
        }

        /// <summary>
        /// Flowmeter-config flag stored as an int; both constructors set it to 0 before calling
        /// EnableConfigButtons.
        /// </summary>
        private int BtnConfigDigitalFlowmeterEnable { get; set; }

        /// <summary>
        /// Output the user currently has chosen; the Load handler sets it to null.
        /// </summary>
        private OutputAssignment CurrentOutputSelected { get; set; }

        /// <summary>
        /// Items for the input assignment choices, of type DIComboItem.
        /// </summary>
        private List<DIComboItem> DigitalInputAssociationCollection { get; set; }

        /// <summary>
        /// Items for the polarity choices, of the same DIComboItem type as the assignment list.
        /// </summary>
        private List<DIComboItem> DigitalPolarityCollection { get; set; }

        /// <summary>
        /// Rebuilds the shared output association list from the session's mappable output settings,
        /// in output-number order, so index 0 holds Output01 and index 79 holds Output80. The size
        /// depends on firmware version: 80 entries at 2.1.3 or below, 98 above 2.1.3 up to 2.1.5,
        /// and 100 above 2.1.5. With no version known it builds all 100. Because the method is
        /// static, it works only on shared state and not on any one control.
        /// </summary>
        private static void UpdateAssignmentCollection()
        {
            // Both flags start false and are set from the version check below before any entry is
            // added.
            bool bigOutput = false;
            bool superbigOutput = false;

            try
            {
                // The checks use strict greater-than, so version 2.1.3 itself stays at 80 entries
                // and 2.1.5 stays at 98. For 2.1.4, bigOutput is true and superbigOutput false,
                // giving 80 + 18 = 98 entries.
                VersionNumber ver = SessionData.CurrentVersion();
                if (ver is null)
                {
                    bigOutput = true; // assume latest at beginning for it to be correct at beginning
                    superbigOutput = true;
                }
                else
                {
                    if (ver > new VersionNumber(2, 1, 3))
                    {
                        bigOutput = true;
                    }
                    else
                    {
                        bigOutput = false;
                    }
                    // Tested separately from the check above; each flag controls its own block of
                    // appended entries.
                    if (ver > new VersionNumber(2, 1, 5))
                    {
                        superbigOutput = true;
                    }
                    else
                    {
                        superbigOutput = false;
                    }
                }

                // Cleared first so each call rebuilds the list rather than adding to earlier
                // entries. If a later line throws, the catch leaves the list holding only the
                // entries added before the failure.
                CurrentOutPutAssociationCollection.Clear();

                // Outputs 01 to 80 are added on every version, one per line in number order.
                CurrentOutPutAssociationCollection.Add(SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output01Association);
                CurrentOutPutAssociationCollection.Add(SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output02Association);
                CurrentOutPutAssociationCollection.Add(SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output03Association);
                CurrentOutPutAssociationCollection.Add(SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output04Association);
                CurrentOutPutAssociationCollection.Add(SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output05Association);
                CurrentOutPutAssociationCollection.Add(SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output06Association);
                CurrentOutPutAssociationCollection.Add(SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output07Association);
                CurrentOutPutAssociationCollection.Add(SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output08Association);
                CurrentOutPutAssociationCollection.Add(SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output09Association);
                CurrentOutPutAssociationCollection.Add(SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output10Association);
                CurrentOutPutAssociationCollection.Add(SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output11Association);
                CurrentOutPutAssociationCollection.Add(SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output12Association);
                CurrentOutPutAssociationCollection.Add(SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output13Association);
                CurrentOutPutAssociationCollection.Add(SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output14Association);
                CurrentOutPutAssociationCollection.Add(SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output15Association);
                CurrentOutPutAssociationCollection.Add(SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output16Association);
                CurrentOutPutAssociationCollection.Add(SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output17Association);
                CurrentOutPutAssociationCollection.Add(SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output18Association);
                CurrentOutPutAssociationCollection.Add(SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output19Association);
                CurrentOutPutAssociationCollection.Add(SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output20Association);
                CurrentOutPutAssociationCollection.Add(SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output21Association);
                CurrentOutPutAssociationCollection.Add(SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output22Association);
                CurrentOutPutAssociationCollection.Add(SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output23Association);
                CurrentOutPutAssociationCollection.Add(SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output24Association);
                CurrentOutPutAssociationCollection.Add(SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output25Association);
                CurrentOutPutAssociationCollection.Add(SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output26Association);
                CurrentOutPutAssociationCollection.Add(SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output27Association);
                CurrentOutPutAssociationCollection.Add(SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output28Association);
                CurrentOutPutAssociationCollection.Add(SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output29Association);
                CurrentOutPutAssociationCollection.Add(SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output30Association);
                CurrentOutPutAssociationCollection.Add(SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output31Association);
                CurrentOutPutAssociationCollection.Add(SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output32Association);
                CurrentOutPutAssociationCollection.Add(SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output33Association);
                CurrentOutPutAssociationCollection.Add(SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output34Association);
                CurrentOutPutAssociationCollection.Add(SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output35Association);
                CurrentOutPutAssociationCollection.Add(SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output36Association);
                CurrentOutPutAssociationCollection.Add(SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output37Association);
                CurrentOutPutAssociationCollection.Add(SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output38Association);
                CurrentOutPutAssociationCollection.Add(SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output39Association);
                CurrentOutPutAssociationCollection.Add(SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output40Association);
                CurrentOutPutAssociationCollection.Add(SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output41Association);
                CurrentOutPutAssociationCollection.Add(SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output42Association);
                CurrentOutPutAssociationCollection.Add(SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output43Association);
                CurrentOutPutAssociationCollection.Add(SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output44Association);
                CurrentOutPutAssociationCollection.Add(SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output45Association);
                CurrentOutPutAssociationCollection.Add(SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output46Association);
                CurrentOutPutAssociationCollection.Add(SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output47Association);
                CurrentOutPutAssociationCollection.Add(SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output48Association);
                CurrentOutPutAssociationCollection.Add(SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output49Association);
                CurrentOutPutAssociationCollection.Add(SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output50Association);
                CurrentOutPutAssociationCollection.Add(SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output51Association);
                CurrentOutPutAssociationCollection.Add(SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output52Association);
                CurrentOutPutAssociationCollection.Add(SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output53Association);
                CurrentOutPutAssociationCollection.Add(SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output54Association);
                CurrentOutPutAssociationCollection.Add(SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output55Association);
                CurrentOutPutAssociationCollection.Add(SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output56Association);
                CurrentOutPutAssociationCollection.Add(SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output57Association);
                CurrentOutPutAssociationCollection.Add(SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output58Association);
                CurrentOutPutAssociationCollection.Add(SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output59Association);
                CurrentOutPutAssociationCollection.Add(SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output60Association);
                CurrentOutPutAssociationCollection.Add(SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output61Association);
                CurrentOutPutAssociationCollection.Add(SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output62Association);
                CurrentOutPutAssociationCollection.Add(SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output63Association);
                CurrentOutPutAssociationCollection.Add(SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output64Association);
                CurrentOutPutAssociationCollection.Add(SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output65Association);
                CurrentOutPutAssociationCollection.Add(SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output66Association);
                CurrentOutPutAssociationCollection.Add(SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output67Association);
                CurrentOutPutAssociationCollection.Add(SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output68Association);
                CurrentOutPutAssociationCollection.Add(SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output69Association);
                CurrentOutPutAssociationCollection.Add(SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output70Association);
                CurrentOutPutAssociationCollection.Add(SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output71Association);
                CurrentOutPutAssociationCollection.Add(SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output72Association);
                CurrentOutPutAssociationCollection.Add(SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output73Association);
                CurrentOutPutAssociationCollection.Add(SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output74Association);
                CurrentOutPutAssociationCollection.Add(SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output75Association);
                CurrentOutPutAssociationCollection.Add(SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output76Association);
                CurrentOutPutAssociationCollection.Add(SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output77Association);
                CurrentOutPutAssociationCollection.Add(SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output78Association);
                CurrentOutPutAssociationCollection.Add(SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output79Association);
                CurrentOutPutAssociationCollection.Add(SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output80Association);
                // Outputs 81 to 98, eighteen entries, are appended only when bigOutput is set,
                // taking the count from 80 to 98.
                if (bigOutput)
                {
                    CurrentOutPutAssociationCollection.Add(SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output81Association);
                    CurrentOutPutAssociationCollection.Add(SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output82Association);
                    CurrentOutPutAssociationCollection.Add(SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output83Association);
                    CurrentOutPutAssociationCollection.Add(SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output84Association);
                    CurrentOutPutAssociationCollection.Add(SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output85Association);
                    CurrentOutPutAssociationCollection.Add(SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output86Association);
                    CurrentOutPutAssociationCollection.Add(SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output87Association);
                    CurrentOutPutAssociationCollection.Add(SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output88Association);
                    CurrentOutPutAssociationCollection.Add(SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output89Association);
                    CurrentOutPutAssociationCollection.Add(SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output90Association);
                    CurrentOutPutAssociationCollection.Add(SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output91Association);
                    CurrentOutPutAssociationCollection.Add(SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output92Association);
                    CurrentOutPutAssociationCollection.Add(SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output93Association);
                    CurrentOutPutAssociationCollection.Add(SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output94Association);
                    CurrentOutPutAssociationCollection.Add(SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output95Association);
                    CurrentOutPutAssociationCollection.Add(SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output96Association);
                    CurrentOutPutAssociationCollection.Add(SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output97Association);
                    CurrentOutPutAssociationCollection.Add(SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output98Association);
                }
                // Outputs 99 and 100 are appended last when superbigOutput is set. For a version
                // above 2.1.5, or no version, that gives 80 + 18 + 2 = 100 entries.
                if (superbigOutput)
                {
                    CurrentOutPutAssociationCollection.Add(SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output99Association);
                    CurrentOutPutAssociationCollection.Add(SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output100Association);
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion
    }
}
