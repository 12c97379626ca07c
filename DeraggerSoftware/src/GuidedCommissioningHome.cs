/*
 * Lets the user pick a device configuration, a DRG file, starter times and which protection and
 * assignment defaults later pages should force, and keeps each choice in a static member so it
 * outlives this page. The constructor builds the controls, then LoadInitialValues copies the
 * statics into them before subscribing the single change handler. From then on every edit goes
 * through Choice_Changed, which reads all controls back into the statics and refreshes which
 * controls are enabled. FillDRGCombo rebuilds the DRG list whenever the configuration or region
 * changes, keeping the earlier DRG selected when the new list holds it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using PrinoZa.DisplayUtils;
using PrinoZa.FileUtils;
using DeraggerSoftware.Classes;

namespace DeraggerSoftware
{
    /// <summary>
    /// Start page of guided commissioning. The wizard builds a new page on every visit, and the
    /// later pages and the screens they show read the choices made here, so every choice is kept
    /// in a static member. The page itself writes nothing: its Next queues WriteAllSessionData
    /// (GuidedCommissioning.CommissioningStartPage) with the DRG chosen here and the starter
    /// timings taken from the times below.
    /// </summary>
    public class GuidedCommissioningHome : UserControl
    {
        /// <summary>
        /// How a later page treats its settings: Default and LoadDefault force the RalvoRa values
        /// (Current tests Default, phase protection tests LoadDefault), Ignore shows the stored
        /// values. A page's write sets its choice to Ignore.
        /// </summary>
        public enum DefaultSettings { Default, Ignore, LoadDefault, OutputNotAssigned }

        /// <summary>
        /// The output page's choice, compared with OutputAssignmentDefaults: OutputNotAssigned
        /// clears every output assignment on a RalvoRa RQM v6.
        /// </summary>
        public static class OutputAssignment
        {
            /// <summary>
            /// Has the same value as the enum member, so OutputAssignmentDefaults can be set to it
            /// and compared with it as a plain DefaultSettings.
            /// </summary>
            public const DefaultSettings OutputNotAssigned = DefaultSettings.OutputNotAssigned;
        }

        /// <summary>
        /// Choice_Changed sets at most one of these five flags; all false stands for the plain
        /// Deragger entry at index 0.
        /// </summary>
        public static bool IsRalvoRaConfiguration = false;
        public static bool IsDeraggerProConfiguration = false;
        public static bool IsVelviriaDTCConfiguration = false;
        public static bool IsDeraggerLiteConfiguration = false;
        public static bool IsPowerMonitorDevice = false;
        public static bool IsProCommsMediumTCP = false;
        /// <summary>
        /// Also decides in UpdateEnables whether the region, DRG and time controls can be edited.
        /// </summary>
        public static bool WriteDefaultsDRGSettings = false;

        /// <summary>
        /// Starter times in seconds (soft start and VSD ramps, star-delta switching).
        /// </summary>
        public static int AccelerationTime = 10;
        public static int DecelerationTime = 4;
        public static int DeltaSwitchingTime = 6;

        /// <summary>
        /// The start values match what Choice_Changed gives for ticked boxes: Default, but
        /// LoadDefault for phase protection; outputs start at Default, which shows as an unticked
        /// box.
        /// </summary>
        public static DefaultSettings CurrentDefaults = DefaultSettings.Default;
        public static DefaultSettings VoltageDefaults = DefaultSettings.Default;
        public static DefaultSettings PhaseLossCurrentImbalanceDefaults = DefaultSettings.LoadDefault;
        public static DefaultSettings InputAssignmentDefaults = DefaultSettings.Default;
        public static DefaultSettings OutputAssignmentDefaults = DefaultSettings.Default;

        /// <summary>
        /// Null only until the page is first shown, when FillDRGCombo sets it to an entry of the
        /// offered list.
        /// </summary>
        public static DRG_SelectionType DRGSelected = null;

        /// <summary>
        /// Second defaults files of a Pro device (comms, volume control, digital assignments),
        /// one per comms medium, beside the starter DRG files.
        /// </summary>
        public static string DeraggerProForm1DefaultsDRGFile
        {
            // Built on each read, so the path follows whatever LocalAppFiles returns at that
            // moment.
            get { return Path.Combine(LocalAppFiles.GetDeraggerAppFilesLocation(), "DeraggerPro_Form1_Defaults.DRG"); }
        }
        public static string DeraggerProForm4DefaultsDRGFile
        {
            get { return Path.Combine(LocalAppFiles.GetDeraggerAppFilesLocation(), "DeraggerPro_Form4_Defaults.DRG"); }
        }

        /// <summary>
        /// The positions carry meaning: the flags, LoadInitialValues and FillDRGCombo all map 1 to
        /// RalvoRa, 2 to Pro, 3 to Velviria DTC, 4 to Lite and 5 to Power Monitor.
        /// </summary>
        private static readonly string[] CONFIGURATION_STR = { "Deragger", "RalvoRa", "Deragger Pro", "Velviria DTC", "Deragger Lite", "Power Monitor" };

        private Panel _panel;
        private GroupBox groupBoxStart;
        private TableLayoutPanel tableLayoutStart;
        private ComboBox comboBoxConfiguration;
        private CheckBox checkBoxWriteDefaultsDRG;
        private ComboBox comboBoxRegion;
        private ComboBox comboBoxDRG;
        private NumericUpDown numericAccelerationTime;
        private NumericUpDown numericDecelerationTime;
        private NumericUpDown numericDeltaSwitchingTime;
        private CheckBox checkBoxProCommsTCP;
        private CheckBox checkBoxCurrentDefaults;
        private CheckBox checkBoxVoltageDefaults;
        private CheckBox checkBoxPhaseDefaults;
        private CheckBox checkBoxInputDefaults;
        private CheckBox checkBoxOutputsNotAssigned;

        public GuidedCommissioningHome(Panel panel)
        {
            InitializeComponent();
            _panel = panel;
            DisplayUtils.PositionContainer(groupBoxStart, this, "", "15");
            // Must follow InitializeComponent, since it fills controls created there.
            LoadInitialValues();
        }

        /// <summary>
        /// Shows the static choices; the change handlers are attached afterwards, so showing them
        /// changes nothing.
        /// </summary>
        private void LoadInitialValues()
        {
            // Takes the first true flag in this order, so if several were set RalvoRa wins; none
            // set gives 0.
            int configuration = IsRalvoRaConfiguration ? 1 : IsDeraggerProConfiguration ? 2 : IsVelviriaDTCConfiguration ? 3 :
                IsDeraggerLiteConfiguration ? 4 : IsPowerMonitorDevice ? 5 : 0;
            comboBoxConfiguration.Items.AddRange(CONFIGURATION_STR);
            comboBoxConfiguration.SelectedIndex = configuration;
            comboBoxRegion.Items.AddRange(new object[] { "EN", "US" });
            // The region comes from the stored DRG file name: one ending in _US.DRG selects US
            // (index 1); any other name, or no DRG, selects EN.
            comboBoxRegion.SelectedIndex = ((DRGSelected != null) && DRGSelected.DrgFile.EndsWith("_US.DRG")) ? 1 : 0;
            // Must run after both the configuration and region boxes are set, because it chooses
            // the list from them.
            FillDRGCombo();
            checkBoxWriteDefaultsDRG.Checked = WriteDefaultsDRGSettings;
            numericAccelerationTime.Value = AccelerationTime;
            numericDecelerationTime.Value = DecelerationTime;
            numericDeltaSwitchingTime.Value = DeltaSwitchingTime;
            checkBoxProCommsTCP.Checked = IsProCommsMediumTCP;
            // Any stored value other than Ignore ticks the box, so both Default and LoadDefault
            // show as ticked.
            checkBoxCurrentDefaults.Checked = CurrentDefaults != DefaultSettings.Ignore;
            checkBoxVoltageDefaults.Checked = VoltageDefaults != DefaultSettings.Ignore;
            checkBoxPhaseDefaults.Checked = PhaseLossCurrentImbalanceDefaults != DefaultSettings.Ignore;
            checkBoxInputDefaults.Checked = InputAssignmentDefaults != DefaultSettings.Ignore;
            // Unlike the boxes above, this one is ticked only by OutputNotAssigned; Default leaves
            // it unticked.
            checkBoxOutputsNotAssigned.Checked = OutputAssignmentDefaults == OutputAssignment.OutputNotAssigned;
            UpdateEnables();

            // One handler serves every control; it rereads all of them, so it needs the sender
            // only to decide whether to rebuild the DRG list.
            comboBoxConfiguration.SelectedIndexChanged += Choice_Changed;
            comboBoxRegion.SelectedIndexChanged += Choice_Changed;
            comboBoxDRG.SelectedIndexChanged += Choice_Changed;
            foreach (CheckBox check in new CheckBox[] { checkBoxWriteDefaultsDRG, checkBoxProCommsTCP, checkBoxCurrentDefaults, checkBoxVoltageDefaults,
                checkBoxPhaseDefaults, checkBoxInputDefaults, checkBoxOutputsNotAssigned })
            {
                check.CheckedChanged += Choice_Changed;
            }
            numericAccelerationTime.ValueChanged += Choice_Changed;
            numericDecelerationTime.ValueChanged += Choice_Changed;
            numericDeltaSwitchingTime.ValueChanged += Choice_Changed;
        }

        /// <summary>
        /// The DRG files on offer follow the configuration and region: power monitor files for a
        /// power monitor, DTC files for a Velviria DTC, starter files otherwise.
        /// </summary>
        private void FillDRGCombo()
        {
            bool us = comboBoxRegion.SelectedIndex == 1;
            List<DRG_SelectionType> drgFiles;
            // Index 5 is Power Monitor and 3 is Velviria DTC; every other configuration, RalvoRa,
            // Pro and Lite included, gets the motor starter lists.
            if (comboBoxConfiguration.SelectedIndex == 5)
            {
                drgFiles = us ? DRG_SelectionType.PowerMonitorCollection_US : DRG_SelectionType.PowerMonitorCollection_EN;
            }
            else if (comboBoxConfiguration.SelectedIndex == 3)
            {
                // Velviria DTC always gets the US collection, whatever region is shown.
                drgFiles = DRG_SelectionType.VelviriaStarterCollection_US;
            }
            else
            {
                drgFiles = us ? DRG_SelectionType.MotorStarterCollection_US : DRG_SelectionType.MotorStarterCollection_EN;
            }
            comboBoxDRG.Items.Clear();
            comboBoxDRG.Items.AddRange(drgFiles.ToArray());
            // Keeps the earlier choice when the new list has an entry with the same file and type:
            // switching Lite to Pro keeps the same starter DRG, while switching to Power Monitor
            // falls back to the first entry.
            int index = (DRGSelected == null) ? -1 : drgFiles.FindIndex(drg => drg.DrgFile == DRGSelected.DrgFile && drg.DRGType == DRGSelected.DRGType);
            comboBoxDRG.SelectedIndex = (index >= 0) ? index : 0;
            // Set here as well, because on first display no handler is attached yet to record the
            // selection.
            DRGSelected = (DRG_SelectionType)comboBoxDRG.SelectedItem;
        }

        private void Choice_Changed(object sender, EventArgs e)
        {
            try
            {
                int configuration = comboBoxConfiguration.SelectedIndex;
                IsRalvoRaConfiguration = configuration == 1;
                IsDeraggerProConfiguration = configuration == 2;
                IsVelviriaDTCConfiguration = configuration == 3;
                IsDeraggerLiteConfiguration = configuration == 4;
                IsPowerMonitorDevice = configuration == 5;
                if ((sender == comboBoxConfiguration) || (sender == comboBoxRegion))
                {
                    FillDRGCombo();
                }
                DRGSelected = (DRG_SelectionType)comboBoxDRG.SelectedItem;
                WriteDefaultsDRGSettings = checkBoxWriteDefaultsDRG.Checked;
                // The numeric boxes hold whole seconds from 0 to 600, so the cast loses nothing.
                AccelerationTime = (int)numericAccelerationTime.Value;
                DecelerationTime = (int)numericDecelerationTime.Value;
                DeltaSwitchingTime = (int)numericDeltaSwitchingTime.Value;
                IsProCommsMediumTCP = checkBoxProCommsTCP.Checked;
                // Ticked gives Default, or LoadDefault for phase protection, matching the start
                // values; unticked gives Ignore.
                CurrentDefaults = checkBoxCurrentDefaults.Checked ? DefaultSettings.Default : DefaultSettings.Ignore;
                VoltageDefaults = checkBoxVoltageDefaults.Checked ? DefaultSettings.Default : DefaultSettings.Ignore;
                PhaseLossCurrentImbalanceDefaults = checkBoxPhaseDefaults.Checked ? DefaultSettings.LoadDefault : DefaultSettings.Ignore;
                InputAssignmentDefaults = checkBoxInputDefaults.Checked ? DefaultSettings.Default : DefaultSettings.Ignore;
                // Unticking returns outputs to Default rather than Ignore, so the output page
                // still applies its defaults.
                OutputAssignmentDefaults = checkBoxOutputsNotAssigned.Checked ? OutputAssignment.OutputNotAssigned : DefaultSettings.Default;
                UpdateEnables();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The starter times only matter when a DRG is written; the TCP choice only for a Pro; the
        /// defaults choices only for RalvoRa.
        /// </summary>
        private void UpdateEnables()
        {
            // The region and DRG list are locked together with the times unless a DRG is to be
            // written.
            comboBoxRegion.Enabled = comboBoxDRG.Enabled = checkBoxWriteDefaultsDRG.Checked;
            numericAccelerationTime.Enabled = numericDecelerationTime.Enabled = numericDeltaSwitchingTime.Enabled = checkBoxWriteDefaultsDRG.Checked;
            checkBoxProCommsTCP.Enabled = IsDeraggerProConfiguration;
            checkBoxCurrentDefaults.Enabled = checkBoxVoltageDefaults.Enabled = checkBoxPhaseDefaults.Enabled =
                checkBoxInputDefaults.Enabled = checkBoxOutputsNotAssigned.Enabled = IsRalvoRaConfiguration;
        }

        /// <summary>
        /// Lays the controls out in a two-column table from a flat array: cell i goes to column i %
        /// 2 and row i / 2, so a null leaves the right-hand cell of a checkbox row empty. Each time
        /// box gets a maximum of 600.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxStart = new GroupBox();
            this.tableLayoutStart = new TableLayoutPanel();
            this.comboBoxConfiguration = new ComboBox();
            this.checkBoxWriteDefaultsDRG = new CheckBox();
            this.comboBoxRegion = new ComboBox();
            this.comboBoxDRG = new ComboBox();
            this.numericAccelerationTime = new NumericUpDown();
            this.numericDecelerationTime = new NumericUpDown();
            this.numericDeltaSwitchingTime = new NumericUpDown();
            this.checkBoxProCommsTCP = new CheckBox();
            this.checkBoxCurrentDefaults = new CheckBox();
            this.checkBoxVoltageDefaults = new CheckBox();
            this.checkBoxPhaseDefaults = new CheckBox();
            this.checkBoxInputDefaults = new CheckBox();
            this.checkBoxOutputsNotAssigned = new CheckBox();
            this.groupBoxStart.SuspendLayout();
            this.SuspendLayout();

            this.comboBoxConfiguration.DropDownStyle = this.comboBoxRegion.DropDownStyle = this.comboBoxDRG.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxConfiguration.Width = 200;
            this.comboBoxRegion.Width = 60;
            this.comboBoxDRG.Width = 200;
            foreach (NumericUpDown numeric in new NumericUpDown[] { this.numericAccelerationTime, this.numericDecelerationTime, this.numericDeltaSwitchingTime })
            {
                numeric.Maximum = 600;
                numeric.Width = 70;
            }
            this.checkBoxWriteDefaultsDRG.Text = "Write default DRG settings";
            this.checkBoxProCommsTCP.Text = "Comms medium TCP";
            this.checkBoxCurrentDefaults.Text = "Current protection defaults";
            this.checkBoxVoltageDefaults.Text = "Voltage protection defaults";
            this.checkBoxPhaseDefaults.Text = "Phase loss / current imbalance defaults";
            this.checkBoxInputDefaults.Text = "Input assignment defaults";
            this.checkBoxOutputsNotAssigned.Text = "Outputs not assigned";

            Control[] cells =
            {
                new Label { Text = "Configuration", AutoSize = true }, this.comboBoxConfiguration,
                this.checkBoxWriteDefaultsDRG, null,
                new Label { Text = "DRG file region", AutoSize = true }, this.comboBoxRegion,
                new Label { Text = "Motor starter DRG", AutoSize = true }, this.comboBoxDRG,
                new Label { Text = "Acceleration time (s)", AutoSize = true }, this.numericAccelerationTime,
                new Label { Text = "Deceleration time (s)", AutoSize = true }, this.numericDecelerationTime,
                new Label { Text = "Delta switching time (s)", AutoSize = true }, this.numericDeltaSwitchingTime,
                this.checkBoxProCommsTCP, null,
                this.checkBoxCurrentDefaults, null,
                this.checkBoxVoltageDefaults, null,
                this.checkBoxPhaseDefaults, null,
                this.checkBoxInputDefaults, null,
                this.checkBoxOutputsNotAssigned, null,
            };
            this.tableLayoutStart.ColumnCount = 2;
            this.tableLayoutStart.RowCount = cells.Length / 2;
            this.tableLayoutStart.AutoSize = true;
            for (int i = 0; i < cells.Length; i++)
            {
                if (cells[i] != null)
                {
                    cells[i].Anchor = AnchorStyles.Left;
                    if (cells[i] is CheckBox)
                    {
                        ((CheckBox)cells[i]).AutoSize = true;
                    }
                    this.tableLayoutStart.Controls.Add(cells[i], i % 2, i / 2);
                }
            }
            this.tableLayoutStart.Location = new System.Drawing.Point(15, 30);
            this.tableLayoutStart.Name = "tableLayoutStart";

            this.groupBoxStart.Controls.Add(this.tableLayoutStart);
            this.groupBoxStart.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.groupBoxStart.Name = "groupBoxStart";
            this.groupBoxStart.Size = new System.Drawing.Size(520, 480);
            this.groupBoxStart.Text = "Guided Commissioning";

            this.Controls.Add(this.groupBoxStart);
            this.Name = "GuidedCommissioningHome";
            this.Size = new System.Drawing.Size(784, 520);
            this.groupBoxStart.ResumeLayout(false);
            this.groupBoxStart.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
