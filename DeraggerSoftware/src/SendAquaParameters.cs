/*
 * The constructor subscribes to RunWorkerCompleted on the shared comms worker. If a device is
 * connected and auto-read is on, it also queues a settings read and shows the wait cursor. The
 * label is filled at once from the cached session settings. When the read finishes, the handler
 * loads the device values into session data, restores the cursor and rebuilds the label. Write,
 * refresh and load-defaults completions only rebuild it. Removing the page from its parent
 * disposes it, and Dispose detaches the handler so the shared worker no longer calls into a dead
 * page.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using PrinoZa.DisplayUtils;
using DeraggerSoftware.Classes;

namespace DeraggerSoftware
{
    /// <summary>
    /// Guided-commissioning page for the RalvoRa ("Aqua") parameters. The values were set on the
    /// earlier pages (level and flow calibration, tank, scaling); this page reads them from the
    /// device and lists them, and Next (or the main Write) sends them as WriteRalvoRaParameters.
    /// </summary>
    public class SendAquaParameters : UserControl
    {
        private Panel _panel;
        /// <summary>
        /// This field holds the exact delegate that was attached, so Dispose can remove it. It is
        /// set to null afterwards, so a second Dispose does nothing.
        /// </summary>
        private RunWorkerCompletedEventHandler completionHandler;
        private GroupBox groupBoxAquaParameters;
        private Label labelParameters;

        public SendAquaParameters(Panel panel)
        {
            InitializeComponent();
            _panel = panel;
            DisplayUtils.PositionContainer(groupBoxAquaParameters, this, "", "15");

            completionHandler = new RunWorkerCompletedEventHandler(CommsCompletionHandler);
            SessionData.DeraggerCommsManagerBGW.RunWorkerCompleted += completionHandler;
            // Without a connection, or with auto-read off, the page shows only the cached session
            // values and the cursor stays at its default.
            if (SessionData.IsConnectedToDeragger() && SessionData.AutoReadEnabled)
            {
                this.Cursor = Cursors.WaitCursor;
                ReadRalvoRaSettings readRalvoRaSettings = new ReadRalvoRaSettings();
                readRalvoRaSettings.ShowNoConnectionMsgBox = false;
                SessionData.AddCommsRequest(readRalvoRaSettings, false, 1);
            }
            // The label shows cached values right away and is rebuilt again when the read
            // completes.
            LoadInitialValues();
        }

        private void LoadInitialValues()
        {
            // Any exception while building the text, such as a missing settings section, leaves
            // the label as it was.
            try
            {
                labelParameters.Text =
                    "Analogue input 1 output scaling : " + SessionData.DeraggerSetting.ScalingSettings.AnalogueInput01.OutMin +
                    " .. " + SessionData.DeraggerSetting.ScalingSettings.AnalogueInput01.OutMax + Environment.NewLine +
                    "Analogue input 2 mode : " + SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Mode + Environment.NewLine +
                    "Storage tank shape : " + SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankShape + Environment.NewLine +
                    Environment.NewLine +
                    "Select 'Next >>' to send the RalvoRa configuration to the device.";
            }
            catch (Exception)
            {
            }
        }

        private void CommsCompletionHandler(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // Cancelled or failed completions are ignored, which leaves the cursor unchanged.
                if ((e.Cancelled == false) && (e.Error == null))
                {
                    // Every completion on the shared worker reaches this handler, so the type
                    // tests below pick out only the requests this page reacts to.
                    DeraggerCommsRequest request = (DeraggerCommsRequest)e.Result;
                    if (request is ReadRalvoRaSettings)
                    {
                        // Session data is loaded before LoadInitialValues, so the label shows the
                        // values that were just read.
                        SessionData.DeraggerSetting.LoadSessionDataFromDeragger();
                        this.Cursor = Cursors.Default;
                        LoadInitialValues();
                    }
                    else if ((request is WriteRalvoRaParameters) || (request is RefreshScreenRequest) || (request is LoadDefaultsRequest))
                    {
                        this.Cursor = Cursors.Default;
                        LoadInitialValues();
                    }
                }
            }
            catch (Exception) { }
        }

        private void SendAquaParameters_ParentChanged(object sender, EventArgs e)
        {
            // Parent becomes null when the page is taken out of its host panel, and that is the
            // point at which it disposes itself.
            if (this.Parent == null)
            {
                this.Dispose();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (completionHandler != null)
            {
                SessionData.DeraggerCommsManagerBGW.RunWorkerCompleted -= completionHandler;
                completionHandler = null;
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupBoxAquaParameters = new GroupBox();
            this.labelParameters = new Label();
            this.groupBoxAquaParameters.SuspendLayout();
            this.SuspendLayout();
            this.labelParameters.Location = new System.Drawing.Point(15, 30);
            this.labelParameters.Size = new System.Drawing.Size(500, 150);
            this.groupBoxAquaParameters.Controls.Add(this.labelParameters);
            this.groupBoxAquaParameters.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.groupBoxAquaParameters.Size = new System.Drawing.Size(530, 200);
            this.groupBoxAquaParameters.Text = "RalvoRa Parameters";
            this.Controls.Add(this.groupBoxAquaParameters);
            this.Name = "SendAquaParameters";
            this.Size = new System.Drawing.Size(784, 342);
            this.ParentChanged += new EventHandler(this.SendAquaParameters_ParentChanged);
            this.groupBoxAquaParameters.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
