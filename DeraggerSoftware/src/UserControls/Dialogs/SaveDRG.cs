/*
 * Lets the user choose a target path, preset to Settings.DRG in the application files folder, and
 * writes the session's DeraggerSettings there as XML when Save is clicked. Browse only changes the
 * text box. Writing happens in buttonSave_Click, which closes the form with OK on success. On any
 * exception it keeps the form open and shows a warning, so the user can pick another path.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using DeraggerSoftware.Classes;
using DeraggerSoftware.Utilities;
using PrinoZa.FileUtils;

namespace DeraggerSoftware.UserControls.Dialogs
{
    /// <summary>
    /// Saves the session's settings (the DRG model) to a settings file chosen by the user.
    /// </summary>
    public class SaveDRG : Form
    {
        private TextBox textBoxFileName;
        private Button buttonBrowse;
        private Button buttonSave;
        private Button buttonCancel;

        public SaveDRG()
        {
            InitializeComponent();
            textBoxFileName.Text = Path.Combine(LocalAppFiles.GetDeraggerAppFilesLocation(), "Settings.DRG");
        }

        /// <summary>
        /// Writes SessionData.DeraggerSetting to fileName as XML, the form LoadDRGSettingsFile reads.
        /// </summary>
        public static void SerializeToDRG(string fileName)
        {
            XmlSerializer drgWriter = new XmlSerializer(typeof(DeraggerSettings));
            // StreamWriter creates the file or overwrites an existing one, and the using block
            // closes it even when Serialize throws.
            using (StreamWriter drgFileToWrite = new StreamWriter(fileName))
            {
                drgWriter.Serialize(drgFileToWrite, SessionData.DeraggerSetting);
            }
        }

        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveDlg = new SaveFileDialog();
            saveDlg.Filter = @"Deragger configuration files(*.DRG)|*.DRG";
            saveDlg.DefaultExt = "DRG";
            // Passing the current text opens the dialog at that folder with that name already
            // filled in.
            saveDlg.FileName = textBoxFileName.Text;
            if (saveDlg.ShowDialog() == DialogResult.OK)
            {
                textBoxFileName.Text = saveDlg.FileName;
            }
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            try
            {
                SerializeToDRG(textBoxFileName.Text);
                // DialogResult is set only after the write returned, so a caller that sees OK
                // knows the file was written.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                DeraggerMsgBox.Show(this, ex.Message, "Save settings file", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void InitializeComponent()
        {
            this.textBoxFileName = new TextBox();
            this.buttonBrowse = new Button();
            this.buttonSave = new Button();
            this.buttonCancel = new Button();
            this.SuspendLayout();
            this.textBoxFileName.Location = new System.Drawing.Point(12, 15);
            this.textBoxFileName.Size = new System.Drawing.Size(360, 20);
            this.textBoxFileName.Name = "textBoxFileName";
            this.buttonBrowse.Location = new System.Drawing.Point(378, 13);
            this.buttonBrowse.Size = new System.Drawing.Size(75, 23);
            this.buttonBrowse.Name = "buttonBrowse";
            this.buttonBrowse.Text = "Browse...";
            this.buttonBrowse.Click += new EventHandler(this.buttonBrowse_Click);
            this.buttonSave.Location = new System.Drawing.Point(297, 50);
            this.buttonSave.Size = new System.Drawing.Size(75, 23);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Text = "Save";
            this.buttonSave.Click += new EventHandler(this.buttonSave_Click);
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(378, 50);
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Text = "Cancel";
            this.AcceptButton = this.buttonSave;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(465, 85);
            this.Controls.Add(this.textBoxFileName);
            this.Controls.Add(this.buttonBrowse);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SaveDRG";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Save to settings file";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
