/*
 * Handles device firmware upgrades, the once-per-tick status poll of the connected Deragger and
 * the toolbar read and write buttons of the main form. When a background worker finishes, its
 * FirmwareFileVersionInfo result picks the upgrade path: a version comparison for Deragger files,
 * or a PIN dialog for integrator and keypad files, before UpgradeFirmware opens a modal upload
 * window. The status timer reads the identity registers once after each new connection and starts
 * the firmware check worker. On every tick it then reads the serial number and firmware version,
 * queues login requests and recolours the status strip from SessionData.ConnectionStatus.
 * SessionData is the shared state for all of these steps, and device reads and writes go through
 * its comms request queue.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using DeraggerSoftware.Classes;
using PrinoZa;
using System.Linq;
using PrinoZa.FirmwareUpload;
using DeraggerSoftware.Utilities;
using DeraggerSoftware.FirmwareUtilities;
using PrinoZa.Versioning;
using System.Security.Policy;
using System.Linq.Expressions;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.Remoting.Contexts;
using System.Security.Authentication.ExtendedProtection;
using System.Threading;
using PrinoZa.FileUtils;
using System.Runtime.InteropServices.ComTypes;
using System.Runtime.Remoting;

namespace DeraggerSoftware
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Acts on the version info produced by the firmware update worker. If the worker threw,
        /// reading e.Result throws, and the empty catch at the end ends the handler with nothing
        /// shown. A null result also does nothing.
        /// </summary>
        private void UpdateFirmwareBGW_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            FirmwareFileVersionInfo fw = null;

            try
            {
                if (!e.Cancelled) // only act on the result if the process wasn't cancelled
                {
                    fw = (FirmwareFileVersionInfo) e.Result;

                    if (fw != null)
                    {
                        // A non-empty FileName is a located firmware file and takes the normal
                        // path. An empty one only does something for a Deragger device, where a
                        // correct PIN still lets the upgrade go ahead.
                        if (fw.FileName != string.Empty)
                        {

                            if (fw.DeviceType == DeviceType.Deragger)
                            {
                                // Offers the upgrade when the file is newer than the connected
                                // firmware. The second test also offers it whenever the connected
                                // unit reports major version 16, whatever the file version is.
                                if ((fw.Version > SessionData.FirmwareVersion) ||
                                    (SessionData.FirmwareVersion.Major == 16)   // WATSU 2025 - use a version # for continuing development on new V7.0 FW versions in the meantime
                                    )
                                {
                                    // UpgradeFirmware is only entered when the update worker no
                                    // longer reports busy.
                                    if (!UpdateFirmwareBGW.IsBusy)
                                    {
                                        UpgradeFirmware(fw);
                                    }
                                }
                                else
                                {
                                    {
                                        // The two messages differ only in the product name, which
                                        // is chosen by the application branding. Both include the
                                        // hardware revision read by the status timer.
                                        if (LocalAppFiles.branding == LocalAppFiles.Branding.Deragger)
                                        {
                                            DeraggerMsgBox.Show(this,
                                                "No later firmware version has been found for Deragger" +
                                                Environment.NewLine + "(HW revision " +
                                                SessionData.HardwareRevisionNumber.ToString() + ")",
                                                "No new Firmware found", MessageBoxButtons.OK,
                                                MessageBoxIcon.Asterisk);

                                        }
                                        else
                                        {
                                            DeraggerMsgBox.Show(this,
                                                "No later firmware version has been found for DTC" +
                                                Environment.NewLine + "(HW revision " +
                                                SessionData.HardwareRevisionNumber.ToString() + ")",
                                                "No new Firmware found", MessageBoxButtons.OK,
                                                MessageBoxIcon.Asterisk);
                                        }
                                    }
                                    // When this setting is on, the form closes after the user
                                    // acknowledges the message.
                                    if (QuitProgramIfNoNewFirmwareFound)
                                    {
                                        this.Close();
                                    }

                                }
                            }
                            else if (fw.DeviceType == DeviceType.STM32Integrator)
                            {
                                // Integrator firmware is uploaded only after the PIN dialog closes
                                // with OK. Cancelling skips the upgrade and shows no message.
                                IntegratorPassword PasswordForm = new IntegratorPassword();  // Enter Pin.
                                PasswordForm.ShowDialog();
                                if (PasswordForm.DialogResult == DialogResult.OK)
                                {
                                    UpgradeFirmware(fw);
                                }

                            }
                            else if (fw.DeviceType == DeviceType.Keypad || fw.DeviceType == DeviceType.AdvancedKeypad)
                            {
                                // Keypad and advanced keypad files go through the same PIN gate as
                                // integrator files.
                                IntegratorPassword PasswordForm = new IntegratorPassword();  // Enter Pin.
                                PasswordForm.ShowDialog();
                                if (PasswordForm.DialogResult == DialogResult.OK)
                                {
                                    UpgradeFirmware(fw);
                                }

                            }

                        }
                        else
                        {
                            if (fw.DeviceType == DeviceType.Deragger)
                            {
                                IntegratorPassword PasswordForm = new IntegratorPassword();  // Enter Pin.
                                PasswordForm.ShowDialog();
                                if (PasswordForm.DialogResult == DialogResult.OK)
                                {
                                    UpgradeFirmware(fw);
                                }


                            }

                        }

                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Builds and shows the modal upload window for the given firmware. A Deragger upload
        /// reuses the open comms port when the unit is connected, and otherwise runs with no port
        /// after a forced disconnect. STM32Integrator and Keypad uploads always get no port. Any
        /// exception, including a null fvi on the disconnected path, is reported in an error box.
        /// </summary>
        private void UpgradeFirmware(FirmwareFileVersionInfo fvi)
        {
            DeviceFirmwareUpload DeraggerFwUpload = null;
            DeviceFirmwareUpload IntegratorFwUpload = null;

            try
            {
                // Create overlay screen - needs to be inside the try/catch so will display an error message if argument == null 
                if (SessionData.IsConnectedToDeragger())   // No need to stop requests if cable not present or comm port changed to in use by another application
                {
                    // Only a Deragger upload takes over the live port. Other device types on a
                    // connected session fall through to the integrator check below without
                    // touching the port or the suspend flag.
                    if ((fvi != null) && (fvi.DeviceType == DeviceType.Deragger))
                    {
                        // Holds off polling and queued comms while the upload owns the open port.
                        // ShowDialog is modal, so the flag is cleared only after the upload window
                        // closes, or in the catch below when the window cannot be made or shown.
                        SessionData.SuspendCommsRequests = true;
                        DeraggerFwUpload = new DeviceFirmwareUpload(fvi, SessionData.DeraggerComms.Port);
                    }
                }
                else
                {
                    // Records the reason before disconnecting, so ConnectionBrokenByUser reports
                    // it as deliberate (true).
                    DisconnectionReason = CommsDisconnectionReason.FirmwareUpgrade;
                    DisconnectFromDeragger();

                    // With no connection, fvi is dereferenced here without a null check, so a null
                    // argument throws and ends in the catch.
                    if (fvi.DeviceType == DeviceType.Deragger)
                    {
                        DeraggerFwUpload = new DeviceFirmwareUpload(fvi, null);
                    }
                }

                // The integrator window is created only for these two device types. A device type
                // that matches neither branch creates no window, and the method returns silently.
                if ((fvi.DeviceType == DeviceType.STM32Integrator) || (fvi.DeviceType == DeviceType.Keypad))
                {
                    IntegratorFwUpload = new DeviceFirmwareUpload(fvi, null);
                }

                // Only one of the two uploads can be non-null, because the device type decides
                // which one is created. So at most one modal window is shown per call.
                if (DeraggerFwUpload != null)
                {
                    DeraggerFwUpload.ShowDialog();     // Tried using .Show() didn't work - (previous behaviour).
                    SessionData.SuspendCommsRequests = false;  // Wasn't being re-enabled in switch case
                }

                if (IntegratorFwUpload != null)
                {
                    IntegratorFwUpload.ShowDialog();
                }

            }
            catch (Exception e)
            {
                // Releases the comms hold on failure, so polling resumes even when the upload
                // window never opened.
                if ((fvi != null) && (fvi.DeviceType == DeviceType.Deragger))
                {
                    SessionData.SuspendCommsRequests = false;
                }
                DeraggerMsgBox.Show(this, e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        #region BackGround Worker calls

        private void CheckFTPServerForNewFirmwareBGW_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

        }

        /// <summary>
        /// Run checker in the background.  Just check for new file sometimes, not every time.
        /// Not doing this out of connect as it can be very slow on first communicate attempt.
        /// Don't want to ne connected to the FTP server during periods when not checking.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckFTPServerForNewFirmwareBGW_DoWork(object sender, DoWorkEventArgs e)
        {
            // Each call writes its result into ffvi, and the next call overwrites it. Nothing is
            // put into e.Result, so any effect of these lookups comes from inside
            // GetLatestFirmware.
            FirmwareFileVersionInfo ffvi;

            FirmwareFileVersionInfo.GetLatestFirmware("0", DeviceType.Deragger, out ffvi);
            FirmwareFileVersionInfo.GetLatestFirmware("1", DeviceType.Deragger, out ffvi);
            FirmwareFileVersionInfo.GetLatestFirmware("0", DeviceType.STM32Integrator, out ffvi);

        }

        /// <summary>
        /// Returns the serial number unchanged unless it falls in the inclusive range 3393 to 4393
        /// on a PMV2_PM303 device, in which case 3 is set in bits 16 and up. For example, 3400
        /// becomes 3400 | 0x30000 = 200008. Any exception while reading the device identifier is
        /// ignored and the input is returned.
        /// </summary>
        public static int CheckForPMSerialNumber (int serialNumber)
        {
            int serialNum = serialNumber;

            try
            {
                if ((serialNum >= 3393) && (serialNum <= 4393) &&
                    (SessionData.DeviceIdentifier == PrinoZa.DeviceUtils.DeviceID.PMV2_PM303)
                    )
                {
                    serialNum |= (0x0003 << 16); // Display DO303v2_PM303
                }
            }
            catch (Exception ex)
            {
                // ignored
            }

            // Callers format the value with "{0:00000}", which pads to at least five digits but
            // does not cut longer values, so 200008 shows as "200008".
            return serialNum;
        }
        
        /// <summary>
        /// Runs the periodic poll. On a connected unit it reads identity and version registers and
        /// keeps the login alive, and whatever the state it updates the status strip and menu
        /// enabling.
        /// </summary>
        private void timerStatus_Tick(object sender, EventArgs e)
        {
            // Check if Current section is active, and if so then if user is set to restrictedaccess then disable action buttons
            // As yet don't know if they will get this far anyway as the read may fail..
            if ((SessionData.CurrentControl != null) && (SessionData.CurrentControl.GetType() == typeof(Home)))
            {
                // Restricted users lose the test document and RTC menu items while Home is shown.
                // In both branches the Write All button is only ever made visible here and is
                // never hidden again.
                if (SessionData.RestrictedAccess)
                {
                    testDocumentToolStripMenuItem.Enabled = false;
                    setRTCToolStripMenuItem.Enabled = false;

                    if (SessionData.WriteAllSettingsEnabled)  // Enabled for Restricted.  Write All Settings.
                    {
                        buttonWriteAll.Visible = true;
                    }

                }
                else    // Full Level Access
                {
                    if (SessionData.WriteAllSettingsEnabled)
                    {
                        buttonWriteAll.Visible = true;
                    }

                    setRTCToolStripMenuItem.Enabled = true;
                    testDocumentToolStripMenuItem.Enabled = true;


                }

            }
            else
            {
                // The RTC item is only available from the Home control, whatever the access level.
                setRTCToolStripMenuItem.Enabled = false;
            }

            // This is a poll of the deragger.
            if (SessionData.IsConnectedToDeragger())
            {
                // Could do this with opening & closing ports for keypad readings - but not that time critical.  Can see actual values on device
                CMnuStrip.Items["Keypad"].Visible = false;

                // Runs once per connection. ConnectedLastPoll is set only after both identity
                // reads succeed, so a failed read is retried on the next tick, and the firmware
                // check is started at most once per successful pass.
                if (!ConnectedLastPoll)
                {
                    try
                    {
                        // First connection to a device that has previously been connected to the PC
                        // Needs the correct identifiers to be loaded before the session data can be read.
                        int ModbusHWRevRegister = 199;

                        // Register 699 packs two bytes. The low byte is the device identifier and
                        // the high byte is the usage descriptor, so 0x0203 gives identifier 3 and
                        // descriptor 2. CheckForPMSerialNumber depends on the identifier being
                        // loaded here first.
                        ushort DeviceTypeRegisterValue = SessionData.GetRegisterValue(699);
                        SessionData.DeviceIdentifier = (PrinoZa.DeviceUtils.DeviceID)(DeviceTypeRegisterValue & 0x00FF);
                        SessionData.DeviceDescriptor = (PrinoZa.DeviceUtils.DeviceUsage)((DeviceTypeRegisterValue & 0xFF00) >> 8);

                        SessionData.HardwareRevisionNumber = SessionData.GetRegisterValue((ushort)ModbusHWRevRegister);
                        // Pads the revision to two digits, so revision 5 shows as "05".
                        toolStripStatusHardwareRevision.Text = string.Format("{0:00}", SessionData.HardwareRevisionNumber);

                        ConnectedLastPoll = true;

                        // Skipped if a previous check is still running, so overlapping checks are
                        // never queued.
                        if (!CheckFirmwareVersionBGW.IsBusy)
                        {
                            CheckFirmwareVersionBGW.RunWorkerAsync();
                        }
                    }
                    catch (Exception ex)
                    {
                        // A read failure only changes the text when the link has actually dropped.
                        // Otherwise the last shown value stays.
                        if (!SessionData.IsConnectedToDeragger())
                        {
                            toolStripStatusHardwareRevision.Text = "??";
                        }
                    }
                }

                try
                {
                    int serialNumber = SessionData.GetRegisterValue(500);  // Serial number
                    // Adjusts the raw register value before it is formatted, so the status strip
                    // and the test documentation both get the same adjusted number.
                    serialNumber = CheckForPMSerialNumber(serialNumber);

                    string serialNumAsString = string.Format("{0:00000}", serialNumber);

                    SessionData.DeraggerSetting.DeraggerTestDocumentation.SerialNumber = serialNumAsString;
                    toolStripStatusSerialNumber.Text = serialNumAsString;
                }
                catch (Exception ex)
                {
                    // As for the hardware revision, a failed read on a link that is still up keeps
                    // the previous serial text.
                    if (!SessionData.IsConnectedToDeragger())
                    {
                        toolStripStatusSerialNumber.Text = "?????";
                    }
                }
                try
                {
                    // The 16-bit register packs the version as major in bits 15 to 11, minor in
                    // bits 10 to 6 and build in bits 5 to 0, giving ranges of 0 to 31, 0 to 31 and
                    // 0 to 63. For example, 0x3885 decodes to 7.2.5.
                    ushort FW_RgValue = SessionData.GetRegisterValue(55);  // Firmware version.  // WATSU Changes.

                    int build = FW_RgValue & 0x003F;
                    int minor = (FW_RgValue & 0x07C0) >> 6;
                    SessionData.FirmwareVersion = new VersionNumber((FW_RgValue & 0xF800) >> 11, minor, build);
                    // Set after the first good decode and never cleared here, even when a later
                    // read fails and the text falls back to "??.??.??".
                    SessionData.FirmwareVersionInitialized = true;
                    toolStripStatusFirmwareVersion.Text = SessionData.FirmwareVersion.AsString;
                }
                catch (Exception ex)
                {
                    toolStripStatusFirmwareVersion.Text = "??.??.??";
                }

                // Read login from deragger
                if (!SessionData.SuspendCommsRequests)
                {
                    // Timer ticks every second.  Login command on Deragger expires after 30 minutes.
                    // If we send a login message, the timer on Deragger is reset, 
                    // So use this for a request to read login status.

                    if (!SessionData.DeraggerCommsManagerBGW.IsBusy)
                    {
                        // The read is only queued when the comms manager is idle, so at most one
                        // pending login read is added per idle tick.
                        SessionData.AddCommsRequest(new ReadCurrentLogin());
                    }

                    // A Windows stopwatch timer has now started.  Just log in again every 15 minutes
                    TimeSpan ts = SessionData.LoggedInStopwatch.Elapsed;

                    // Uses the Minutes component of the elapsed time. Once it reaches 15, this
                    // tick queues a fresh login and restarts the stopwatch from zero.
                    int Mins = ts.Minutes;

                    if (Mins >= 15)   // Login signature times out / needs refreshing after 30 minutes at Deragger unit.
                    {
                        Log(System.Reflection.MethodBase.GetCurrentMethod(),"Timed Login");
                        // This write is queued whether or not the comms manager is busy, unlike
                        // the login read above.
                        SessionData.AddCommsRequest(new WriteLoginMessageToDeragger(SessionData.LoggedInUserID, SessionData.LoggedInUserPWD));
                        SessionData.LoggedInStopwatch.Reset();
                        SessionData.LoggedInStopwatch.Start();
                    }

                }
            }
            else
            {
                // Clearing the flag makes the next connection reread the device identity and
                // hardware revision.
                ConnectedLastPoll = false;
                CMnuStrip.Items["Keypad"].Visible = true;

                // In offline file view the last shown serial, firmware and revision values are
                // kept. In every other disconnected state they are replaced by placeholders.
                if (SessionData.ConnectionStatus != EnumData.ConnectionStatus.FileView)
                {
                    toolStripStatusSerialNumber.Text = "?????";
                    toolStripStatusFirmwareVersion.Text = "??.??.??";
                    toolStripStatusHardwareRevision.Text = "??";
                }

                // Keeps the connect and disconnect menu items in step with the lost connection on
                // every tick.
                EnableToolStripMenuItem(menuStripMain, pCConnectToolStripMenuItem, true);
                EnableToolStripMenuItem(menuStripMain, pCDisconnectToolStripMenuItem, false);
            }


            // Connection text colours and messages
            if (SessionData.ConnectionStatus == EnumData.ConnectionStatus.ConnectedDefault)
            {
                toolStripStatusConnectionState.Text = "Connected:Default Login";
                menuStripMain.BackColor = Color.Transparent;
                statusStripMain.BackColor = Color.Transparent;
                toolStripStatusConnectionState.ForeColor = Color.Green;

            }
            else if (SessionData.ConnectionStatus == EnumData.ConnectionStatus.ConnectedRestricted)
            {
                toolStripStatusConnectionState.Text = "Connected:Restricted View";
                menuStripMain.BackColor = Color.Transparent;
                statusStripMain.BackColor = Color.Transparent;
                toolStripStatusConnectionState.ForeColor = Color.Green;

            }
            else if (SessionData.ConnectionStatus == EnumData.ConnectionStatus.ConnectedLoggedOut)  // Logged out by inactivity
            {
                toolStripStatusConnectionState.Text = "Connected: Logged out ! (30mins)";
                toolStripStatusConnectionState.ForeColor = Color.Orange;

                // A logged-out status triggers a disconnect on the tick that sees it. The reason
                // is recorded first, so ConnectionBrokenByUser returns true for it.
                DisconnectionReason = CommsDisconnectionReason.InactiveConnection;
                DisconnectFromDeragger();

            }
            else if (SessionData.ConnectionStatus == EnumData.ConnectionStatus.ConnectedIntegrator)
            {
                toolStripStatusConnectionState.Text = "Connected:Integrator Login";
                toolStripStatusConnectionState.ForeColor = Color.Green;

                menuStripMain.BackColor = Color.Transparent;
                statusStripMain.BackColor = Color.Transparent;

            }
            else if (SessionData.ConnectionStatus == EnumData.ConnectionStatus.FileView)
            {
                toolStripStatusConnectionState.Text = "Offline file view mode";
                toolStripStatusConnectionState.ForeColor = Color.Green;

                menuStripMain.BackColor = Color.Transparent;
                statusStripMain.BackColor = Color.Transparent;

            }
            else if (SessionData.ConnectionStatus == EnumData.ConnectionStatus.AttemptingConnection)
            {
                // Unlike most connected states, this branch and the Specific branches below leave
                // the menu and status strip background colours as they were.
                toolStripStatusConnectionState.Text = "Attempting Connection";
                toolStripStatusConnectionState.ForeColor = Color.YellowGreen;
            }
            else if (SessionData.ConnectionStatus == EnumData.ConnectionStatus.ConnectedSpecific01)
            {
                toolStripStatusConnectionState.Text = "Connected:Specific01 Login";
                toolStripStatusConnectionState.ForeColor = Color.Green;
            }
            else if (SessionData.ConnectionStatus == EnumData.ConnectionStatus.ConnectedSpecific02)
            {
                toolStripStatusConnectionState.Text = "Connected:Specific02 Login";
                toolStripStatusConnectionState.ForeColor = Color.Green;
            }
            else if (SessionData.ConnectionStatus == EnumData.ConnectionStatus.ConnectedSpecific03)
            {
                toolStripStatusConnectionState.Text = "Connected:Specific03 Login";
                toolStripStatusConnectionState.ForeColor = Color.Green;
            }
            else if (SessionData.ConnectionStatus == EnumData.ConnectionStatus.ConnectedSpecific04)
            {
                toolStripStatusConnectionState.Text = "Connected:Specific04 Login";
                toolStripStatusConnectionState.ForeColor = Color.Green;
            }
            else if (SessionData.ConnectionStatus == EnumData.ConnectionStatus.ConnectedSpecific05)
            {
                toolStripStatusConnectionState.Text = "Connected:Specific05 Login";
                toolStripStatusConnectionState.ForeColor = Color.Green;
            }
            else if (SessionData.ConnectionStatus == EnumData.ConnectionStatus.ConnectedSpecific06)
            {
                toolStripStatusConnectionState.Text = "Connected:Specific06 Login";
                toolStripStatusConnectionState.ForeColor = Color.Green;
            }
            else if (SessionData.ConnectionStatus == EnumData.ConnectionStatus.ConnectedSpecific07)
            {
                toolStripStatusConnectionState.Text = "Connected:Specific07 Login";
                toolStripStatusConnectionState.ForeColor = Color.Green;
            }
            else if (SessionData.ConnectionStatus == EnumData.ConnectionStatus.ConnectedSpecific08)
            {
                toolStripStatusConnectionState.Text = "Connected:Specific08 Login";
                toolStripStatusConnectionState.ForeColor = Color.Green;
            }
            else if (SessionData.ConnectionStatus == EnumData.ConnectionStatus.ConnectedGALNOZO)
            {
                toolStripStatusConnectionState.Text = "Connected:Northbrook Login";
                menuStripMain.BackColor = Color.Transparent;
                statusStripMain.BackColor = Color.Transparent;

                toolStripStatusConnectionState.ForeColor = Color.Green;
            }
            else
            {
                toolStripStatusConnectionState.Text = "Not Connected";
                // A red status strip makes the text switch between red and black on each tick, so
                // it flashes at the timer rate. On any other background the text just stays red.
                if (statusStripMain.BackColor == Color.Red)
                {
                    if (toolStripStatusConnectionState.ForeColor == Color.Red)
                    {
                        toolStripStatusConnectionState.ForeColor = Color.Black;
                    }
                    else
                    {
                        toolStripStatusConnectionState.ForeColor = Color.Red;
                    }
                }
                else
                {
                    toolStripStatusConnectionState.ForeColor = Color.Red;
                }

            }
            // End of timer tick method
        }    // End timerStatus
        #endregion

        #region Protected methods
        /// <summary>
        /// Returns false only for CableUnplugged and for any reason not listed here. Every other
        /// listed reason returns true. The starting value of true is always overwritten by the
        /// switch.
        /// </summary>
        private bool ConnectionBrokenByUser()
        {
            bool broken = true;

            switch (DisconnectionReason)
            {
                case CommsDisconnectionReason.NoComport:
                {
                    broken = true;
                }
                    break;

                case CommsDisconnectionReason.DeviceStopped:  // Deragger stopped the connection.
                {
                    broken = true;
                }
                    break;

                case CommsDisconnectionReason.ComportConflict:
                {
                    broken = true;
                }
                    break;

                case CommsDisconnectionReason.ConnectFailed:
                {
                    broken = true;
                }
                    break;

                case CommsDisconnectionReason.FirmwareUpgrade:
                {
                    broken = true;
                }
                    break;

                case CommsDisconnectionReason.CableUnplugged:
                {
                    broken = false;
                }
                    break;

                case CommsDisconnectionReason.ConnectionIdle:
                {
                    broken = true;
                }
                    break;

                case CommsDisconnectionReason.InactiveConnection:
                {
                    broken = true;

                }
                    break;

                default:
                {
                    broken = false;
                }
                    break;
            }

            return broken;
        }
        #endregion

        #region Read / Write

        /// <summary>
        /// Queues a full session read with all three options set, then an RTC read. The wait cursor
        /// depends only on whether the RTC request is accepted.
        /// </summary>
        private void buttonReadAll_Click(object sender, EventArgs e)
        {
            if (!SessionData.IsConnectedToDeragger())
            {
                return;
            }

            SessionData.AddCommsRequest(new ReadAllSessionData(true, true, true));

            if (SessionData.AddCommsRequest(new ReadRTC()))
            {
                Cursor = Cursors.WaitCursor;
            }
        }


        /// <summary>
        /// Chooses the read request that matches the exact runtime type of the control on screen
        /// and queues it. Subclasses of these controls do not match. A control type with no entry
        /// queues nothing. Any exception is ignored.
        /// </summary>
        private void buttonRead_Click(object sender, EventArgs e)
        {
            if (!SessionData.IsConnectedToDeragger())
            {
                return;
            }

            try
            {
                // Check to see if control is valid
                if (SessionData.CurrentControl != null)
                {
                    DeraggerCommsRequest rdVal = null;

                    if (SessionData.CurrentControl.GetType() == typeof(Current))
                    {
                        rdVal = new ReadMotorProtectionCurrentData();
                    }
                    else if (SessionData.CurrentControl.GetType() == typeof(Voltage))
                    {
                        rdVal = new ReadMotorProtectionVoltageData();
                    }
                    else if (SessionData.CurrentControl.GetType() == typeof(Frequency))
                    {
                        rdVal = new ReadMotorProtectionFrequencyData();
                    }

                    else if (SessionData.CurrentControl.GetType() == typeof(PhaseProtection))
                    {
                        rdVal = new ReadMotorProtectionPhaseData();
                    }
                    else if (SessionData.CurrentControl.GetType() == typeof(VirtualDigitalActionV2))
                    {
                        rdVal = new ReadMotorProtectionVirtualDigitalData();
                    }
                    else if (SessionData.CurrentControl.GetType() == typeof(WetWellCleanCycle))
                    {
                        rdVal = new ReadWWCleanCycleAPPSettings();
                    }
                    else if (SessionData.CurrentControl.GetType() == typeof(PeriodicFlush))
                    {
                        rdVal = new ReadPeriodicFlushAPPSettings();
                    }
                    else if (SessionData.CurrentControl.GetType() == typeof(AntiRagging))
                    {
                        rdVal = new ReadAntiRaggingAPPSettings();
                    }
                    else if (SessionData.CurrentControl.GetType() == typeof(DryWellProtection))
                    {
                        rdVal = new ReadDryWellProtectionAPPSettings();
                    }
                    else if (SessionData.CurrentControl.GetType() == typeof(OdourControl))
                    {
                        rdVal = new ReadOdourAPPSettings();
                    }
                    else if (SessionData.CurrentControl.GetType() == typeof(TimedEvents))
                    {
                        rdVal = new ReadTimedEventAPPSettings();
                    }
                    else if (SessionData.CurrentControl.GetType() == typeof(VolumeControl))
                    {
                        rdVal = new ReadVolumeControlSettings();
                    }

                    else if (SessionData.CurrentControl.GetType() == typeof(CommunicatonSettings))
                    {
                        rdVal = new ReadDeraggercommsSettings();
                    }
                    else if (SessionData.CurrentControl.GetType() == typeof(Scaling))
                    {
                        rdVal = new ReadScalingValues();
                    }
                    else if (SessionData.CurrentControl.GetType() == typeof(V6DigitalAssignment))
                    {
                        rdVal = new ReadDigitalIOAssignment();
                    }
                    else if (SessionData.CurrentControl.GetType() == typeof(MappableInputsOutputs))
                    {
                        rdVal = new ReadDigitalIOAssignment();
                    }
                    else if (SessionData.CurrentControl.GetType() == typeof(IP_OP_SettingsControl))
                    {
                        rdVal = new ReadInputOutputSettings();
                    }
                    else if (SessionData.CurrentControl.GetType() == typeof(Analogues))
                    {
                        rdVal = new ReadAnalogSetpointConfig();
                    }

                    else if (SessionData.CurrentControl.GetType() == typeof(DynamicSetpoints))
                    {
                        rdVal = new ReadDynamicSetPointAPPSettings();
                    }
                    else if (SessionData.CurrentControl.GetType() == typeof(SelectiveSetpoints))
                    {
                        rdVal = new ReadSelectiveSetPointAPPSettings();
                    }

                    else if (SessionData.CurrentControl.GetType() == typeof(TemperatureMonitoring))
                    {
                        rdVal = new ReadTemperatureSettings();
                    }
                    else if (SessionData.CurrentControl.GetType() == typeof(MeasuredFlow))
                    {
                        rdVal = new ReadFlowAppParameters();
                    }

                    // These separate checks run after the else-if chain and would overwrite rdVal.
                    // Because the types are compared exactly, only one check in the whole method
                    // can match a given control.
                    if (SessionData.CurrentControl.GetType() == typeof(BasicFunction))  // Restricted suffers extra tab
                    {
                        rdVal = new ReadMotorProtectionCurrentData();
                    }
                    if (SessionData.CurrentControl.GetType() == typeof(FlowApplications))  // Not restricted but kept getting read as Current.  Bodge
                    {
                        rdVal = new ReadFlowAppParameters();
                    }
                    if (SessionData.CurrentControl.GetType() == typeof(Diagnostics))  // New Control
                    {
                        rdVal = new ReadDailyLogMonitorSettings();
                    }
                    if (SessionData.CurrentControl.GetType() == typeof(ProfibusSettings))  // New Control
                    {
                        rdVal = new ReadProfibusSettings();
                    }
                    if (SessionData.CurrentControl.GetType() == typeof(PeriodicReset))  // New Control
                    {
                        rdVal = new ReadPeriodicResetSettings();
                    }
                    if (SessionData.CurrentControl.GetType() == typeof(SendAquaParameters))  
                    {
                        rdVal = new ReadRalvoRaSettings();
                    }
                    // Shares its request type with the Analogues control, as V6DigitalAssignment
                    // and MappableInputsOutputs share ReadDigitalIOAssignment.
                    if (SessionData.CurrentControl.GetType() == typeof(AdjustAnalogueInput))
                    {
                        rdVal = new ReadAnalogSetpointConfig();
                    }

                    if (rdVal != null)
                    {
                        // The wait cursor is shown on both the control and the form only when the
                        // queue accepts the request. It is not reset here.
                        if (SessionData.AddCommsRequest(rdVal))
                        {
                            SessionData.CurrentControl.Cursor = Cursors.WaitCursor;
                            Cursor = Cursors.WaitCursor;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }

        }

        /// <summary>
        /// Queues one request that writes the whole session to the device. The wait cursor is shown
        /// only when the request is accepted, and nothing is done when no unit is connected.
        /// </summary>
        private void buttonWriteAll_Click(object sender, EventArgs e)
        {
            if (!SessionData.IsConnectedToDeragger())
            {
                return;
            }

            if (SessionData.AddCommsRequest(new WriteAllSessionData()))
            {
                Cursor = Cursors.WaitCursor;
            }
        }


        #endregion
    }
}
