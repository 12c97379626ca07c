/*
 * Shows a date-time picker preset to the PC clock. Write queues a WriteRTC request with the picked
 * value through SessionData and closes with OK, while Cancel closes without queuing anything.
 */
using System;
using System.Windows.Forms;
using DeraggerSoftware.Classes;

namespace DeraggerSoftware.UserControls.Dialogs
{
    /// <summary>
    /// Sets the device clock: the chosen date and time is queued as a WriteRTC request.
    /// </summary>
    public class SetRTC : Form
    {
        private DateTimePicker dateTimePickerRTC;
        private Button buttonPCTime;
        private Button buttonWrite;
        private Button buttonCancel;

        public SetRTC()
        {
            InitializeComponent();
            dateTimePickerRTC.Value = DateTime.Now;
        }

        private void buttonPCTime_Click(object sender, EventArgs e)
        {
            dateTimePickerRTC.Value = DateTime.Now;
        }

        private void buttonWrite_Click(object sender, EventArgs e)
        {
            // The picker value is read at click time, so a preset taken when the form opened lags
            // by however long the dialog stayed open.
            SessionData.AddCommsRequest(new WriteRTC(dateTimePickerRTC.Value), false, 1);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            this.dateTimePickerRTC = new DateTimePicker();
            this.buttonPCTime = new Button();
            this.buttonWrite = new Button();
            this.buttonCancel = new Button();
            this.SuspendLayout();
            this.dateTimePickerRTC.CustomFormat = "dd MMMM yyyy HH:mm:ss";
            this.dateTimePickerRTC.Format = DateTimePickerFormat.Custom;
            this.dateTimePickerRTC.Location = new System.Drawing.Point(12, 15);
            this.dateTimePickerRTC.Size = new System.Drawing.Size(200, 20);
            this.dateTimePickerRTC.Name = "dateTimePickerRTC";
            this.buttonPCTime.Location = new System.Drawing.Point(218, 13);
            this.buttonPCTime.Size = new System.Drawing.Size(75, 23);
            this.buttonPCTime.Name = "buttonPCTime";
            this.buttonPCTime.Text = "PC time";
            this.buttonPCTime.Click += new EventHandler(this.buttonPCTime_Click);
            this.buttonWrite.Location = new System.Drawing.Point(137, 50);
            this.buttonWrite.Size = new System.Drawing.Size(75, 23);
            this.buttonWrite.Name = "buttonWrite";
            this.buttonWrite.Text = "Write";
            this.buttonWrite.Click += new EventHandler(this.buttonWrite_Click);
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(218, 50);
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Text = "Cancel";
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(305, 85);
            this.Controls.Add(this.dateTimePickerRTC);
            this.Controls.Add(this.buttonPCTime);
            this.Controls.Add(this.buttonWrite);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetRTC";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Set RTC";
            this.ResumeLayout(false);
        }
    }
}
