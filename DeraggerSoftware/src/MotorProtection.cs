/*
 * Motor protection menu screen: each button swaps the contents of a host panel for one settings
 * screen. The constructor keeps the panel it is given, and the click handlers reuse it. On load,
 * the optional buttons are shown or hidden by branding and firmware version, and the layout table
 * is positioned. Every handler follows the same steps: clear the panel, build the target screen
 * with the same panel, record it in SessionData, then add it.
 */
using System;
using System.Windows.Forms;
using PrinoZa.DisplayUtils;
using DeraggerSoftware.Classes;
using PrinoZa.Versioning;
using PrinoZa.FileUtils;

namespace DeraggerSoftware
{
    public partial class MotorProtection: UserControl
    {
        /// <summary>
        /// Host panel shared with every screen opened from here; the handlers replace its contents
        /// instead of adding to this control.
        /// </summary>
        private Panel _panel;
        /// <summary>
        /// The panel must be supplied here, because each click handler uses it directly.
        /// </summary>
        public MotorProtection(Panel panel)
        {
            InitializeComponent();
            _panel = panel;
        }

        private void MotorProtection_Load(object sender, EventArgs e)
        {
            // Both optional buttons start hidden, and only the CaldeVo branding turns periodic
            // reset back on.
            buttonVirtualInputProtection.Visible = false;
            buttonPeriodicReset.Visible = false;
            if (LocalAppFiles.branding == LocalAppFiles.Branding.CaldeVo)
            {
                buttonPeriodicReset.Enabled = true;
                buttonPeriodicReset.Visible = true;
            }

            // Runs before the version check, so the early return for a missing version does not
            // skip positioning.
            DisplayUtils.PositionContainer(tableLayoutPanelMotorProtection, this, "", "15");

            //perform versioning changes
            VersionNumber fwVersion = SessionData.CurrentVersion();
            // With no firmware version in SessionData, the method stops here and the virtual input
            // button stays hidden.
            if (fwVersion == null)
            {
                buttonVirtualInputProtection.Visible = false;
                return;
            }
            else if (fwVersion <= new VersionNumber(2,0,1))
            {
                buttonVirtualInputProtection.Visible = false;
            }
            else //hidden due to removal for 2.0.2 release
            {
                buttonVirtualInputProtection.Visible = false;
            }
        }

        private void buttonVoltage_Click(object sender, EventArgs e)
        {
            // Clearing first leaves only the new screen in the panel, so this menu is removed from
            // view.
            _panel.Controls.Clear();
            // The new screen receives the same host panel.
            Voltage controlToDisplay = new Voltage(_panel);
            // Sets SessionData.CurrentControl to the screen now shown in the panel, before it is
            // added.
            SessionData.CurrentControl = controlToDisplay;
            _panel.Controls.Add(controlToDisplay);
        }

        private void buttonFrequency_Click(object sender, EventArgs e)
        {
            _panel.Controls.Clear();
            Frequency controlToDisplay = new Frequency(_panel);
            SessionData.CurrentControl = controlToDisplay;
            _panel.Controls.Add(controlToDisplay);
        }

        private void buttonCurrent_Click(object sender, EventArgs e)
        {
            _panel.Controls.Clear();
            Current controlToDisplay = new Current(_panel);
            SessionData.CurrentControl = controlToDisplay;
            _panel.Controls.Add(controlToDisplay);
        }

        private void buttonVirtualInputProtection_Click(object sender, EventArgs e)
        {
            _panel.Controls.Clear();
            VirtualDigitalActionV2 controlToDisplay = new VirtualDigitalActionV2(_panel);
            SessionData.CurrentControl = controlToDisplay;
            _panel.Controls.Add(controlToDisplay);
        }

        private void buttonPhaseProtection_Click(object sender, EventArgs e)
        {
            _panel.Controls.Clear();
            PhaseProtection controlToDisplay = new PhaseProtection(_panel);
            SessionData.CurrentControl = controlToDisplay;
            _panel.Controls.Add(controlToDisplay);
        }

        private void buttonPeriodicReset_Click(object sender, EventArgs e)
        {
            _panel.Controls.Clear();
            PeriodicReset controlToDisplay = new PeriodicReset(_panel);
            SessionData.CurrentControl = controlToDisplay;
            _panel.Controls.Add(controlToDisplay);
        }
    }
}
