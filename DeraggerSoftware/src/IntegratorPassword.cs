using System;
using System.Drawing;
using System.Windows.Forms;

namespace DeraggerSoftware
{
    /// <summary>
    /// Asks for the integrator PIN before an integrator, keypad or unchecked controller firmware
    /// upgrade. The accepted PIN is not part of this program, so every PIN entered is refused and
    /// the dialog only closes through Cancel, which leaves DialogResult at Cancel.
    /// </summary>
    public class IntegratorPassword : Form
    {
        private MaskedTextBox maskedTextBoxPin;
        private Button buttonOK;
        private Button buttonCancel;

        public IntegratorPassword()
        {
            Text = "Enter Pin";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(260, 90);

            Label labelPin = new Label() { Text = "Integrator PIN :", Location = new Point(12, 15), AutoSize = true };
            maskedTextBoxPin = new MaskedTextBox() { Location = new Point(110, 12), Width = 135, UseSystemPasswordChar = true };
            buttonOK = new Button() { Text = "OK", Location = new Point(89, 52) };
            buttonCancel = new Button() { Text = "Cancel", Location = new Point(170, 52), DialogResult = DialogResult.Cancel };
            buttonOK.Click += new EventHandler(buttonOK_Click);

            Controls.AddRange(new Control[] { labelPin, maskedTextBoxPin, buttonOK, buttonCancel });
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            MessageBox.Show(this, "Incorrect PIN.", "Enter Pin", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            maskedTextBoxPin.Clear();
            maskedTextBoxPin.Focus();
        }
    }
}
