/*
 * Shows a fixed-size dialog with the logo, the title and the running assembly's version. OK, Enter
 * and Escape all close it.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using DeraggerSoftware.Properties;

namespace DeraggerSoftware.UserControls.Dialogs
{
    /// <summary>
    /// About box: the tool's name and version.
    /// </summary>
    public class AboutBox : Form
    {
        protected PictureBox logoPictureBox;
        protected Label labelProductName;
        private Label labelVersion;
        private Button okButton;

        public AboutBox()
        {
            InitializeComponent();
            logoPictureBox.Image = Resources.WELTADORLorlaroLogoT1;
            labelProductName.Text = "Configuration Tool";
            // The text comes from the executing assembly's version, in four-part form such as
            // 1.2.0.0.
            labelVersion.Text = "Version " + Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        private void InitializeComponent()
        {
            this.logoPictureBox = new PictureBox();
            this.labelProductName = new Label();
            this.labelVersion = new Label();
            this.okButton = new Button();
            this.SuspendLayout();
            this.logoPictureBox.Location = new System.Drawing.Point(12, 12);
            this.logoPictureBox.Size = new System.Drawing.Size(200, 60);
            this.logoPictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            this.logoPictureBox.Name = "logoPictureBox";
            this.labelProductName.Location = new System.Drawing.Point(12, 80);
            this.labelProductName.Size = new System.Drawing.Size(280, 17);
            this.labelProductName.Name = "labelProductName";
            this.labelVersion.Location = new System.Drawing.Point(12, 100);
            this.labelVersion.Size = new System.Drawing.Size(280, 17);
            this.labelVersion.Name = "labelVersion";
            this.okButton.DialogResult = DialogResult.Cancel;
            this.okButton.Location = new System.Drawing.Point(217, 125);
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.Name = "okButton";
            this.okButton.Text = "&OK";
            // The main window shows this box modeless (Show), where DialogResult alone does not close it.
            this.okButton.Click += delegate { Close(); };
            this.AcceptButton = this.okButton;
            this.CancelButton = this.okButton;
            this.ClientSize = new System.Drawing.Size(304, 160);
            this.Controls.Add(this.logoPictureBox);
            this.Controls.Add(this.labelProductName);
            this.Controls.Add(this.labelVersion);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutBox";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "About";
            this.ResumeLayout(false);
        }
    }
}
