/*
 * A Windows Forms dialog that opens a TCP socket, wraps it in a Modbus IP master and logs in by
 * writing the user ID and password to holding registers. On success it maps the user ID to a
 * connection status, reads the firmware and hardware details, stores the master and the login
 * values in SessionData, queues a screen refresh and closes. On any failure it closes the socket,
 * resets the status and transport type, and shows the error message. The layout is built in code
 * by InitializeComponent through AddRow.
 */
using System;
using System.Net.Sockets;
using System.Windows.Forms;
using DeraggerSoftware.Classes;
using DeraggerSoftware.Utilities;
using Modbus.Device;
using PrinoZa.Versioning;
using static DeraggerSoftware.EnumData;

namespace DeraggerSoftware.UserControls.Dialogs
{
    /// <summary>
    /// TCP connect dialog: logs in over Modbus TCP as PCConnect does over the serial line and
    /// leaves the master in SessionData.MBUSMasterDeraggerIP.
    /// </summary>
    public class PCConnectIP : Form
    {
        private Label labelIPAddress;
        private TextBox textBoxIPAddress;
        private Label labelPort;
        private TextBox textBoxPort;
        private Label labelUserID;
        private MaskedTextBox maskedTBUserID;
        private Label labelPassword;
        private MaskedTextBox maskedTBPassword;
        private Label labelSlave;
        private MaskedTextBox maskedTextBoxSlaveAddress;
        private Button buttonConnect;
        private Button buttonExit;

        public PCConnectIP()
        {
            InitializeComponent();
        }

        private void buttonConnect_Click(object sender, EventArgs e)
        {
            ushort userID, password;
            byte slaveAddress;
            // As in PCConnect: unparsable entries become 0, the slave address 1.
            if (!UInt16.TryParse(maskedTBUserID.Text, out userID)) userID = 0;
            if (!UInt16.TryParse(maskedTBPassword.Text, out password)) password = 0;
            if (!Byte.TryParse(maskedTextBoxSlaveAddress.Text, out slaveAddress)) slaveAddress = 1;
            // Declared outside the try so that the catch can close a socket that connected before
            // a later step threw.
            TcpClient client = null;
            try
            {
                Cursor = Cursors.WaitCursor;
                // The catch always replaces this with NotConnected, so a failed attempt never
                // leaves the status at AttemptingConnection.
                SessionData.ConnectionStatus = ConnectionStatus.AttemptingConnection;
                client = new TcpClient();
                // A non-numeric port makes int.Parse throw before any socket is opened, and the
                // catch shows that message. The connect call blocks the UI thread, which is why
                // the wait cursor is set first.
                client.Connect(textBoxIPAddress.Text.Trim(), int.Parse(textBoxPort.Text));
                ModbusIpMaster master = ModbusIpMaster.CreateIp(client);
                master.Transport.WriteTimeout = SessionData.CommsReadWriteTimeoutMs;
                master.Transport.ReadTimeout = SessionData.CommsReadWriteTimeoutMs;
                master.Transport.Retries = 2;

                // Login: ID to register 0, password to register 1, accepted when register 1 reads back 0xFFFF.
                master.WriteMultipleRegisters(slaveAddress, 0, new ushort[] { userID });
                master.WriteMultipleRegisters(slaveAddress, 1, new ushort[] { password });
                ushort[] response = master.ReadHoldingRegisters(slaveAddress, 0, 2);
                if (response[1] != ushort.MaxValue)
                {
                    throw new Exception("Login refused.");
                }

                // Cleared on every login so a flag from an earlier restricted session does not
                // carry over; only ID 32768 sets it again.
                SessionData.RestrictedAccess = false;
                // ID 1 with any password other than 5 skips this branch and, unless it matches a
                // later case, ends as ConnectedIntegrator.
                if (userID == 1 && password == 5)
                    SessionData.ConnectionStatus = ConnectionStatus.ConnectedDefault;
                else if (userID >= 63000 && userID <= 63007)
                    SessionData.ConnectionStatus = ConnectionStatus.ConnectedSpecific01 + (userID - 63000);
                else if (userID == 62000)
                    SessionData.ConnectionStatus = ConnectionStatus.ConnectedGALNOZO;
                else if (userID == 32768)
                {
                    SessionData.RestrictedAccess = true;
                    SessionData.ConnectionStatus = ConnectionStatus.ConnectedRestricted;
                }
                else
                    SessionData.ConnectionStatus = ConnectionStatus.ConnectedIntegrator;

                // Post login tasks as PCConnect: firmware version (register 54) and hardware revision (198).
                SessionData.RegisterReadAllCollection.Clear();
                ushort fw = master.ReadHoldingRegisters(slaveAddress, 54, 1)[0];
                // Major is in the top 5 bits, minor in the next 5 and patch in the low 6; for
                // example, 0x0843 gives 1, 1 and 3.
                SessionData.FirmwareVersion = new VersionNumber((fw & 0xF800) >> 11, (fw & 0x7C0) >> 6, fw & 0x003F);
                SessionData.FirmwareVersionInitialized = true;
                try
                {
                    SessionData.HardwareRevisionNumber = master.ReadHoldingRegisters(slaveAddress, 198, 1)[0];
                }
                catch (Exception)
                {
                    // A failed revision read does not abort the login; int.MinValue is stored
                    // instead.
                    SessionData.HardwareRevisionNumber = int.MinValue;
                }
                SessionData.LoggedInUserID = userID;
                SessionData.LoggedInUserPWD = password;
                SessionData.LoggedInSlaveID = slaveAddress;
                // Assigned only after every earlier read has succeeded, so a failed attempt never
                // stores a master.
                SessionData.MBUSMasterDeraggerIP = master;
                SessionData.CommsTransportType = SessionData.ModbusTransportType.ModbusTCP;
                // Send a Screen Update Request, as PCConnect does when it closes
                SessionData.AddCommsRequest(new RefreshScreenRequest(), false, 1);
                Close();
            }
            catch (Exception ex)
            {
                // Closing the client also drops the socket under any master that was created.
                if (client != null) client.Close();
                SessionData.ConnectionStatus = ConnectionStatus.NotConnected;
                SessionData.CommsTransportType = SessionData.ModbusTransportType.None;
                DeraggerMsgBox.Show(this, ex.Message, "Failed to connect", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Rows are 26 pixels apart, with the label 3 pixels below its box. For row 4 that puts the
        /// label at 119 and the box at 116, which leaves the buttons at 145 clear.
        /// </summary>
        private void AddRow(Label label, Control box, string text, int row)
        {
            label.Text = text;
            label.Location = new System.Drawing.Point(12, 15 + row * 26);
            label.Size = new System.Drawing.Size(90, 20);
            box.Location = new System.Drawing.Point(108, 12 + row * 26);
            box.Size = new System.Drawing.Size(150, 20);
            this.Controls.Add(label);
            this.Controls.Add(box);
        }

        /// <summary>
        /// Connect is the AcceptButton, so Enter runs the login. Exit's DialogResult of Cancel
        /// closes the dialog without a handler. The port defaults to 502 and the slave ID to 1.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelIPAddress = new Label();
            this.textBoxIPAddress = new TextBox();
            this.labelPort = new Label();
            this.textBoxPort = new TextBox();
            this.labelUserID = new Label();
            this.maskedTBUserID = new MaskedTextBox();
            this.labelPassword = new Label();
            this.maskedTBPassword = new MaskedTextBox();
            this.labelSlave = new Label();
            this.maskedTextBoxSlaveAddress = new MaskedTextBox();
            this.buttonConnect = new Button();
            this.buttonExit = new Button();
            this.SuspendLayout();
            AddRow(this.labelIPAddress, this.textBoxIPAddress, "IP Address", 0);
            AddRow(this.labelPort, this.textBoxPort, "Port", 1);
            this.textBoxPort.Text = "502";
            AddRow(this.labelUserID, this.maskedTBUserID, "User ID", 2);
            AddRow(this.labelPassword, this.maskedTBPassword, "Password", 3);
            this.maskedTBPassword.PasswordChar = '*';
            AddRow(this.labelSlave, this.maskedTextBoxSlaveAddress, "Slave ID", 4);
            this.maskedTextBoxSlaveAddress.Text = "1";
            this.buttonConnect.Location = new System.Drawing.Point(102, 145);
            this.buttonConnect.Size = new System.Drawing.Size(75, 23);
            this.buttonConnect.Name = "buttonConnect";
            this.buttonConnect.Text = "Connect";
            this.buttonConnect.Click += new EventHandler(this.buttonConnect_Click);
            this.buttonExit.DialogResult = DialogResult.Cancel;
            this.buttonExit.Location = new System.Drawing.Point(183, 145);
            this.buttonExit.Size = new System.Drawing.Size(75, 23);
            this.buttonExit.Name = "buttonExit";
            this.buttonExit.Text = "Exit";
            this.AcceptButton = this.buttonConnect;
            this.CancelButton = this.buttonExit;
            this.ClientSize = new System.Drawing.Size(270, 180);
            this.Controls.Add(this.buttonConnect);
            this.Controls.Add(this.buttonExit);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PCConnectIP";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "TCP Connect";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
