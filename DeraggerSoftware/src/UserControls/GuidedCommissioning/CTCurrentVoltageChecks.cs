using System;
using System.Globalization;
using System.Windows.Forms;
using DeraggerSoftware.Classes;

namespace DeraggerSoftware.UserControls.GuidedCommissioning
{
    /// <summary>
    /// Guided-commissioning page for the current sensor (CT) orientation and the current and
    /// voltage checks. It shows the Diagnostics power page in its CT-check form (per-phase power,
    /// run/stop, the orientation warning) and takes the installer's clamp and meter readings and
    /// the "CT orientation checked" tick into the test documentation.
    /// </summary>
    public class CTCurrentVoltageChecks : UserControl
    {
        /// <summary>
        /// Phase shift of L1, L2 and L3 (keys of the registers the comms worker's CT-orientation
        /// probe reads at wire 78, 81 and 84). A negative shift means that phase's CT is reversed.
        /// </summary>
        private static readonly ushort[] PHASE_SHIFT_REGISTERS = { 79, 82, 85 };

        private Panel _panel;
        private Diagnostics ctCheck;
        private GroupBox groupBoxMeasurements;
        private TextBox[] measuredValues;
        private CheckBox checkBoxCTOrientationChecked;

        public CTCurrentVoltageChecks(Panel panel)
        {
            _panel = panel;
            InitializeComponent();
            DeraggerInformation doc = SessionData.DeraggerSetting.DeraggerTestDocumentation;
            double[] values = { doc.InstallerMeasuredCurrentL1, doc.InstallerMeasuredCurrentL2, doc.InstallerMeasuredCurrentL3,
                doc.InstallerMeasuredVoltageL1L2, doc.InstallerMeasuredVoltageL2L3, doc.InstallerMeasuredVoltageL1L3 };
            for (int i = 0; i < measuredValues.Length; i++)
            {
                measuredValues[i].Text = values[i].ToString(CultureInfo.CurrentCulture);
                measuredValues[i].TextChanged += MeasuredValue_TextChanged;
            }
            checkBoxCTOrientationChecked.Checked = DeraggerInformation.CHECKED_TEXT.Equals(doc.CurrentSensorOrientationChecked);
            checkBoxCTOrientationChecked.CheckedChanged += checkBoxCTOrientationChecked_CheckedChanged;
        }

        /// <summary>
        /// Called before a writing Next leaves the page: false, with the phases to check in
        /// errorMsg, while any phase shift read from the device is negative.
        /// </summary>
        public static bool PagingCheck(out string errorMsg)
        {
            errorMsg = string.Empty;
            for (int phase = 0; phase < PHASE_SHIFT_REGISTERS.Length; phase++)
            {
                if ((short)SessionData.GetRegisterValue(PHASE_SHIFT_REGISTERS[phase]) < 0)
                {
                    errorMsg += "Check CT Orientation on L" + (phase + 1) + " !" + Environment.NewLine;
                }
            }
            return errorMsg.Length == 0;
        }

        private void MeasuredValue_TextChanged(object sender, EventArgs e)
        {
            double[] values = new double[measuredValues.Length];
            for (int i = 0; i < measuredValues.Length; i++)
            {
                double.TryParse(measuredValues[i].Text, NumberStyles.Float, CultureInfo.CurrentCulture, out values[i]);
            }
            DeraggerInformation doc = SessionData.DeraggerSetting.DeraggerTestDocumentation;
            doc.InstallerMeasuredCurrentL1 = values[0];
            doc.InstallerMeasuredCurrentL2 = values[1];
            doc.InstallerMeasuredCurrentL3 = values[2];
            doc.InstallerMeasuredVoltageL1L2 = values[3];
            doc.InstallerMeasuredVoltageL2L3 = values[4];
            doc.InstallerMeasuredVoltageL1L3 = values[5];
        }

        private void checkBoxCTOrientationChecked_CheckedChanged(object sender, EventArgs e)
        {
            SessionData.DeraggerSetting.DeraggerTestDocumentation.CurrentSensorOrientationChecked =
                checkBoxCTOrientationChecked.Checked ? DeraggerInformation.CHECKED_TEXT : DeraggerInformation.NOT_CHECKED_TEXT;
        }

        /// <summary>
        /// Leaving the panel disposes the page, and with it the Diagnostics part, whose Dispose
        /// stops its polling.
        /// </summary>
        private void CTCurrentVoltageChecks_ParentChanged(object sender, EventArgs e)
        {
            if (this.Parent == null)
            {
                this.Dispose();
            }
        }

        private void InitializeComponent()
        {
            this.ctCheck = new Diagnostics(_panel, Diagnostics.DiagnosticsTabID.ShowOnlyPumpAnalysisPowerTab);
            this.groupBoxMeasurements = new GroupBox();
            this.checkBoxCTOrientationChecked = new CheckBox();
            TableLayoutPanel table = new TableLayoutPanel { ColumnCount = 2, RowCount = 7, AutoSize = true, Location = new System.Drawing.Point(10, 22) };
            string[] captions = { "Current clamp L1 (A)", "Current clamp L2 (A)", "Current clamp L3 (A)",
                "Voltage meter L1-L2 (V)", "Voltage meter L2-L3 (V)", "Voltage meter L1-L3 (V)" };
            this.measuredValues = new TextBox[captions.Length];
            for (int i = 0; i < captions.Length; i++)
            {
                this.measuredValues[i] = new TextBox { Width = 80 };
                table.Controls.Add(new Label { Text = captions[i], AutoSize = true, Anchor = AnchorStyles.Left }, 0, i);
                table.Controls.Add(this.measuredValues[i], 1, i);
            }
            this.checkBoxCTOrientationChecked.Text = "CT orientation checked";
            this.checkBoxCTOrientationChecked.AutoSize = true;
            table.Controls.Add(this.checkBoxCTOrientationChecked, 0, captions.Length);
            this.groupBoxMeasurements.Controls.Add(table);
            this.groupBoxMeasurements.Text = "Installer measurements";
            this.groupBoxMeasurements.Dock = DockStyle.Right;
            this.groupBoxMeasurements.Width = 300;
            this.ctCheck.Dock = DockStyle.Fill;
            this.Controls.Add(this.ctCheck);
            this.Controls.Add(this.groupBoxMeasurements);
            this.Name = "CTCurrentVoltageChecks";
            this.Size = new System.Drawing.Size(1080, 580);
            this.ParentChanged += new EventHandler(this.CTCurrentVoltageChecks_ParentChanged);
        }
    }
}
