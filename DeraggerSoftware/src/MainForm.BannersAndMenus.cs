/*
 * Drives the main form's guided-commissioning buttons, sets its branding look, and keeps the File
 * menu's count of items still to send. The branding loaders only assign images, icons and text to
 * the form and its controls. LoadBuildDependentItems picks one set: it first fixes the shared
 * LocalAppFiles.branding value, then calls the GALNOZO loaders. Opening the File menu recounts
 * unsent emails and API updates and rewrites one menu item from the two counts.
 */
using DeraggerSoftware.Classes;
using DeraggerSoftware.Properties;
using DeraggerSoftware.UserControls.Dialogs;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DeraggerSoftware
{
    public partial class MainForm : Form
    {


        private void buttonNext_Click(object sender, EventArgs e)
        {
            // Next and Skip both advance the guided commissioning through the same call; the only
            // difference is the flag, true here and false from Skip.
            myGuidedCommissioning.NextPage(true);
        }

        private void buttonSkip_Click(object sender, EventArgs e)
        {
            myGuidedCommissioning.NextPage(false);
        }

        private void buttonBack_Click(object sender, EventArgs e)
        {
            myGuidedCommissioning.PreviousPage();
        }

        void LoadBuildDependentItems()
        {
            // This runs first so that later code reading LocalAppFiles.branding sees GALNOZO,
            // including the Output 70 and 77 assignment constructors. Instances built before this
            // line keep the title they already picked.
            PrinoZa.FileUtils.LocalAppFiles.branding = PrinoZa.FileUtils.LocalAppFiles.Branding.GALNOZO;

            // The four GALNOZO loaders write different targets: the top picture box, the bottom
            // picture box, the form icon and the form title. Their order among themselves does not
            // change the result.
            LoadGALNOZOBanner();
            LoadGALNOZOBottomLogo();
            LoadGALNOZOIcon();
            LoadGALNOZOFormText();

        }

        void VelviriaToolStripMenuItems()
        {
            // This only hides and renames; none of the methods here make these two items visible
            // again.
            testDocumentToolStripMenuItem.Visible = false;
            readManualToolStripMenuItem.Visible = false;
            deraggerToolStripMenuItem.Text = "Restore/Upload DTC Firmware";
        }

        void LoadVelviriaFormText()
        {
            // This sets both the window title and the serial-number label. LoadGALNOZOFormText
            // changes only the title, so after switching back the label keeps this wording.
            this.Text = "Dynamic Torque Controller";
            serialNumberStatusLabel.Text = "Device Serial Number";
        }

        void LoadGALNOZOFormText()
        {
            this.Text = "Deragger";
        }
        void LoadVelviriaIcon()
        {
            this.Icon = Resources.VelviriaDTC2;
        }

        void LoadGALNOZOIcon()
        {
            this.Icon = Resources.DeraggerIcon;
        }

        void LoadGALNOZOBottomLogo()
        {
            // The bottom logo and the GALNOZO banner use the same WELTADORLorlaroLogoT1 resource,
            // so under this branding both picture boxes show one image.
            try
            {
                pictureBoxLorlaro.Image = Resources.WELTADORLorlaroLogoT1;
            }
            catch (System.Exception) { }
        }
        void LoadVelviriaBottomLogo()
        {
            try
            {
                pictureBoxLorlaro.Image = Resources.VelviriaLogoTransparent;
            }
            catch (System.Exception) { }
        }
        /// <summary>
        /// Every banner loader writes pictureBoxDeragger, so whichever runs last decides the
        /// banner. An exception while fetching or assigning the image is caught, and the previous
        /// image stays.
        /// </summary>
        public void LoadVelviriaOfflineBanner()
        {
            try
            {
                pictureBoxDeragger.Image = Resources.VelviriaOfflineLogo;
            }
            catch (System.Exception) { }
        }

        public void LoadVelviriaBanner()
        {
            try
            {
                pictureBoxDeragger.Image = Resources.VelviriaLogoTransparent;
            }
            catch (System.Exception) { }
        }

        public void LoadVelviriaDTCLiteBanner()
        {
            try
            {
                pictureBoxDeragger.Image = Resources.VelviriaBannerHorizontal2;
            }
            catch (System.Exception) { }
        }

        void LoadVelviriaBackgroundImage()
        {
            this.BackgroundImage = Resources.VelviriaBackgroundImage;
        }

        public void LoadDeraggerPlusBanner()
        {
            try
            {
                pictureBoxDeragger.Image = Resources.DeraggerPlus_Transparent;
            }
            catch (System.Exception) { }
        }

        public void LoadDeraggerLiteBanner()
        {
            try
            {
                pictureBoxDeragger.Image = Resources.DeraggerLiteTransparent;
            }
            catch (System.Exception) { }
        }
        public void LoadPowerMonitorBanner()
        {
            try
            {
                pictureBoxDeragger.Image = Resources.PowerMonitor_Transparent;
            }
            catch (System.Exception) { }
        }

        public void LoadRalvoRaBanner()
        {
            try
            {
                pictureBoxDeragger.Image = Resources.RalvoRa_Transparent;
            }
            catch (System.Exception) { }
        }

        public void LoadDeraggerProBanner()
        {
            try
            {
                pictureBoxDeragger.Image = Resources.DeraggerPro_Transparent;
            }
            catch (System.Exception) { }
        }

        public void LoadGALNOZOBanner()
        {
            try
            {
                pictureBoxDeragger.Image = Resources.WELTADORLorlaroLogoT1;
            }
            catch (System.Exception) { }
        }


        private void sendUnsentEmailsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SendUnsentEmails();
        }

        /// <summary>
        /// The dialog is shown modally, so control returns here only after it closes. Any exception
        /// from building or showing it is caught.
        /// </summary>
        private void SendUnsentEmails()
        {
            try
            {
                SendUnsentDocumentation d = new SendUnsentDocumentation();
                d.ShowDialog();
            }
            catch (System.Exception) { }
        }

        private void fileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This runs each time the File menu item is clicked, so the send item's text and
            // enabled state always come from fresh counts. x counts unsent emails and y counts
            // non-actioned API updates.
            try 
            {
                var unsent = new PrinoZa.FileUtils.UnSentSMTPEmails();
                int x = unsent.GetNumberofUnsentEmails();
                int y = unsent.GetNumberofNonActionedAPIUpdates();
                string s = string.Empty;
                // Example: x = 2, y = 0 gives "Send unsent emails {2}"; x = 0, y = 3 gives "Send
                // RalvoRa API updates {3}".
                if (x > 0)
                {
                    s = "Send unsent emails {" + x.ToString() + "}";
                }
                if (y > 0)
                {
                    // When both counts are non-zero, the API line goes on a new line without the
                    // word Send. For example, x = 2, y = 3 gives "Send unsent emails {2}" followed
                    // by "RalvoRa API updates {3}".
                    if (s.Length > 0)
                    {
                        s += Environment.NewLine;
                        s += "RalvoRa API updates {" + y.ToString() + "}";
                    }
                    else
                    {
                        s += "Send RalvoRa API updates {" + y.ToString() + "}";
                    }
                }

                // Only when both counts are zero is the item disabled with the fixed text. Any
                // other result enables it and shows the built string.
                if (x == 0 && y == 0)
                {
                    sendUnsentEmailsToolStripMenuItem.Enabled = false;
                    sendUnsentEmailsToolStripMenuItem.Text = "No unsent items.";
                }
                else
                {
                    sendUnsentEmailsToolStripMenuItem.Text = s;
                    sendUnsentEmailsToolStripMenuItem.Enabled = true;
                }
            }
            catch (System.Exception) { }
        }

        private void buttonAquaParams_Click(object sender, EventArgs e)
        {
           
        }

        private void PowerMonToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void LiteToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void PlusToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void velviriaToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void toolStripStatusFirmwareVersionLabel_Click(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose (disposing true) and only when it
            // exists. base.Dispose runs in every case, so the Form always releases its own
            // resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
