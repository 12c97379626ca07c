using System;
using System.IO;
using System.Windows.Forms;
using System.Reflection;
using DeraggerSoftware.Utilities;
using DeraggerSoftware.Classes;
using DeraggerSoftware.UserControls.Dialogs;
using DeraggerSoftware.UserControls.Xml;
using DeraggerSoftware.FileOperations;
using Led;
using DeraggerSoftware.FirmwareUtilities;
using System.Collections.Generic;
using System.Drawing;
using DeraggerSoftware.FirmwareUpload;
using DeraggerSoftware.Settings;
using System.Management;
using System.ComponentModel;
using System.Diagnostics;
using System.IO.Ports;
using System.Threading;
using System.Security.Cryptography.X509Certificates;


namespace DeraggerSoftware
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Picks the config tool that suits the connected firmware and acts when it differs from
        /// THIS_VERSION. The loop keeps the value of every key the firmware is at or above, so the
        /// last qualifying entry in enumeration order wins. With keys 1.4.0 and 1.5.0 in that
        /// order, firmware 1.5.2 picks the 1.5.0 entry and firmware 1.4.3 picks the 1.4.0 entry.
        /// Nothing happens unless FirmwareVersionInitialized is true, and any exception is
        /// swallowed.
        /// </summary>
        private void PostLoginVersionCheck()
        {
            try
            {
                Log(MethodBase.GetCurrentMethod(), "User:" + SessionData.LoggedInUserID.ToString() + " logged in. Firmware : " + SessionData.FirmwareVersion.AsString);

                SessionData.ReInitialize();
                // Goes through EnableToolStripMenuItem so the change is marshalled onto the UI
                // thread if this runs on another thread.
                EnableToolStripMenuItem(menuStripMain, openToolStripMenuItem, true);
                EnableToolStripMenuItem(menuStripMain, saveToolStripMenuItem, true);

                if( SessionData.FirmwareVersionInitialized == true)
                {
                    string requiredConfigTool = string.Empty;
                    foreach (KeyValuePair<VersionNumber, string> e in RequiredConfigToolVersion)
                    {
                        if (SessionData.FirmwareVersion >= e.Key)
                        {
                            requiredConfigTool = e.Value;
                        }
                    }
                    // An empty result means no key was at or below the firmware version, for
                    // example firmware older than every key in the table.
                    if(requiredConfigTool == string.Empty)
                    {
                        // defaulting to the 1.4.0 config tool in-case of error.
                        requiredConfigTool = RequiredConfigToolVersion[new VersionNumber(1, 4, 0)];
                    }
                    // A matching tool value means this build suits the firmware, and the method
                    // ends with no prompt; otherwise the choices offered depend on
                    // RestrictedAccess.
                    if(requiredConfigTool != THIS_VERSION)
                    {
                        // firmware and the configtool version are not compatible !
                        DialogResult result = DialogResult.Cancel;
                        // Unrestricted users get Yes/No/Cancel: check for newer firmware, hand
                        // over to the older tool, or quit.
                        if (SessionData.RestrictedAccess == false)
                        {
                            string message = "This version of the configuration tool may not work correctly with firmware version ";
                            message += SessionData.FirmwareVersion.AsString;
                            message += ". Do you want to check for latest firmware ?";
                            message += Environment.NewLine + Environment.NewLine;
                            message += "Click 'Yes' to check for updated firmware.";
                            message += Environment.NewLine + Environment.NewLine;
                            message += "Click 'No' to run an older version of the configuration tool compatible with current firmware version.";
                            message += Environment.NewLine + Environment.NewLine;
                            message += "Click 'Cancel' to exit the program. ";
                            result = DeraggerMsgBox.Show(this, message, "Firmware incompatible.", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation);
                            if (result == DialogResult.No)
                            {
                                string copyPortName = string.Copy(SessionData.DeraggerComms.PortName);
                                // requiredConfigTool is used as the program to start, so table
                                // values must be names or paths that can be run. The port name,
                                // user ID and password go to it as the -C, -U and -P arguments,
                                // with the port name quoted.
                                System.Diagnostics.Process.Start(requiredConfigTool,"-C \"" + copyPortName + "\" -U " + SessionData.LoggedInUserID.ToString() + " -P " + SessionData.LoggedInUserPWD.ToString());
                                this.Close();
                            }
                            else if (result == DialogResult.Yes)
                            {
                                // Set before UpgradeFirmWare_Click so that the window closes if
                                // the lookup finds nothing newer or the upload dialog returns No,
                                // rather than staying open with firmware this build may not suit.
                                QuitProgramIfNoNewFirmwareFound = true;
                                // Calls the menu handler with null sender and event args, so that
                                // handler must not depend on either.
                                UpgradeFirmWare_Click(null, null);
                            }
                            else // Cancel
                            {
                                this.Close();
                            }
                        }
                        else
                        {
                            // Restricted users cannot upgrade from here, so only OK (hand over to
                            // the older tool) or Cancel is offered, and the window closes after
                            // either choice.
                            string message = "This version of the configuration tool may not work correctly with firmware version ";
                            message += SessionData.FirmwareVersion.AsString;
                            message += ". Either login with integrator password and upgrade the firmware or run older version of Config Tool.";
                            message += Environment.NewLine + Environment.NewLine;
                            message += "Click 'OK' to run an older version of the configuration tool compatible with current firmware version.";
                            message += Environment.NewLine + Environment.NewLine;
                            message += "Click 'Cancel' to exit the program. ";
                            result = DeraggerMsgBox.Show(this, message, "Firmware incompatible.", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
                            if (result == DialogResult.OK)
                            {
                                SessionData.LoggedInUserID = 0;    // do not login on next connect,if Restricted view on next connect.
                                SessionData.LoggedInUserPWD = 0;   // do not login on next connect,if Restricted view on next connect.

                                string copyPortName = string.Copy(SessionData.DeraggerComms.PortName);
                                // Because the ID and password were zeroed just above, the launched
                                // tool receives "-U 0 -P 0".
                                System.Diagnostics.Process.Start(requiredConfigTool, "-C \"" + copyPortName + "\" -U " + SessionData.LoggedInUserID.ToString() + " -P " + SessionData.LoggedInUserPWD.ToString());
                            }
                            this.Close();
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Starts a fresh session after login. It restarts LoggedInStopwatch, which the timer tick
        /// uses for its 15-minute login refresh, swaps which of Connect/Disconnect is enabled, then
        /// hands ReadAllData and, when AutoReadEnabled is set, ReadAllSessionData to
        /// AddCommsRequest. Exceptions are swallowed.
        /// </summary>
        private void PostLoginDataRead()
        {
            try
            {
                SessionData.ReInitialize();
                SessionData.LoggedInStopwatch.Reset();
                SessionData.LoggedInStopwatch.Start();
                // Set directly rather than through EnableToolStripMenuItem, so this method has to
                // run on the UI thread, as it does when called from the connect menu handler.
                pCConnectToolStripMenuItem.Enabled = false;
                pCDisconnectToolStripMenuItem.Enabled = true;
                if (SessionData.RestrictedAccess == true)
                {
                    // will not have all tabs, so clear main panel and go back to home screen
                    // after getting data as may cause an error.
                    panelMain.Controls.Clear();
                    CreateHomeMenu();
                }
                // Blocks the calling thread for one second before the first read is queued.
                Thread.Sleep(1000);
                ReadAllData readAllData = new ReadAllData();
                SessionData.AddCommsRequest(readAllData, false, 1);

                if (SessionData.AutoReadEnabled == true)
                {
                    ReadAllSessionData readAllSessionData = new ReadAllSessionData();
                    SessionData.AddCommsRequest(readAllSessionData, false, 1);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Shows the connect dialog. When all three command-line values (port, user, password) are
        /// non-empty, the dialog is pre-filled with them; otherwise the empty dialog is used. Only
        /// if IsConnectedToDeragger then reports a connection does it run the version check and
        /// then the data read, in that order. Any exception ends in the "No communication port"
        /// message.
        /// </summary>
        private void pCConnectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                ToolStripDropDownItem dropDownItem = (ToolStripDropDownItem)sender;

                if( CommandLineArgComPort != string.Empty && CommandLineArgUserID != string.Empty && CommandLineArgUserPWD != string.Empty)
                {
                    PCConnect pcConnectDialog = new PCConnect(CommandLineArgComPort, CommandLineArgUserID, CommandLineArgUserPWD);
                    pcConnectDialog.ShowDialog();
                    // Cleared after first use, so later connects from the menu show the blank
                    // dialog instead of reusing the passed login.
                    CommandLineArgComPort = string.Empty;
                    CommandLineArgUserID = string.Empty;
                    CommandLineArgUserPWD = string.Empty;
                }
                else
                {
                    PCConnect pcConnectDialog = new PCConnect();
                    pcConnectDialog.ShowDialog();
                }

                if (SessionData.IsConnectedToDeragger() == true)
                {
                    // Ok we are logged in. Do not want to show data if firmware not compatible
                    // as the read procedure may fail.
                    PostLoginVersionCheck();
                    // Runs after PostLoginVersionCheck returns, including when that method has
                    // called Close or started the firmware check.
                    PostLoginDataRead();
                }
            }
            catch (Exception)
            {
                // This message is shown for every exception raised in the connect path, whatever
                // its cause.
                string message = "No communication port detected.\n";
                message += "Please connect cable ( Part # GALNOZO_DR_CBL ) and install driver.";
                message += "\n";
                DeraggerMsgBox.Show(this, message, "Invalid Port", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Logs the logout, then restricted sessions disconnect here at once. Every other state
        /// queues a HardwareReset with its message box turned off instead of disconnecting
        /// directly. RestrictedAccess is cleared in both branches, and exceptions are swallowed.
        /// </summary>
        private void pCDisconnectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Log(MethodBase.GetCurrentMethod(), "User:" + SessionData.LoggedInUserID.ToString() + " logged out.");
                if (SessionData.ConnectionStatus == EnumData.ConnectionStatus.ConnectedRestricted)
                {
                    DisconnectFromDeragger();
                    SessionData.RestrictedAccess = false; 
                }
                else
                {
                    HardwareReset hwr = new HardwareReset();
                    hwr.ShowMessageBox = false;
                    SessionData.AddCommsRequest(hwr, false, 1);
                    SessionData.RestrictedAccess = false;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// On OK from the offline login dialog, enables Open/Save and sets OfflineLogin and the
        /// FileView status, then queues a RefreshScreenRequest. FileView is the status the timer
        /// shows as offline file view, and it stops the timer from blanking the serial, firmware
        /// and revision labels.
        /// </summary>
        private void offlineLoginToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                OfflineLogin offlineLoginWindow = new OfflineLogin();
                DialogResult result = offlineLoginWindow.ShowDialog();
                if (result == DialogResult.OK)
                {
                    EnableToolStripMenuItem(menuStripMain,openToolStripMenuItem, true);
                    EnableToolStripMenuItem(menuStripMain,saveToolStripMenuItem, true);

                    SessionData.OfflineLogin = true;
                    SessionData.ConnectionStatus = EnumData.ConnectionStatus.FileView;

                    RefreshScreenRequest rsq= new RefreshScreenRequest();
                    SessionData.AddCommsRequest(rsq, false, 1);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Opens the clock dialog only while connected. Unlike most handlers here, errors are shown
        /// to the user instead of swallowed. The timer also disables this menu item unless Home is
        /// the current screen and access is unrestricted.
        /// </summary>
        private void setRTCToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (SessionData.IsConnectedToDeragger() == false)
                {
                    return;
                }
                SetRTC setRTCForm = new SetRTC();
                setRTCForm.ShowDialog();
            }
            catch (Exception err)
            {
                DeraggerMsgBox.Show(this, err.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        /// <summary>
        /// Enables or disables a menu item from any thread. When called off the UI thread, it
        /// re-invokes itself through the form's Invoke with the same arguments, which blocks until
        /// the UI thread has run it; on the UI thread it sets Enabled directly. Errors are
        /// swallowed.
        /// </summary>
        private void EnableToolStripMenuItem(MenuStrip strip, ToolStripMenuItem item, bool bEnable)
        {
            try
            {
                if (strip.InvokeRequired == true)
                {
                    EnableToolStripMenuItemDelegate del = new EnableToolStripMenuItemDelegate(EnableToolStripMenuItem);
                    // The array order must match the delegate's parameters: strip, item, enable
                    // flag.
                    this.Invoke(del, new object[] { strip, item, (bool)bEnable });
                }
                else
                {
                    item.Enabled = bEnable;
                }
            }
            catch (Exception err)
            {
                string exString;
                exString = err.Message.ToString();
            }
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AboutBox aboutBox = new AboutBox();
            // Shown modeless, so each click opens another About window.
            aboutBox.Show();
        }

        /// <summary>
        /// Opens "User Guide.pdf" from the folder of the running assembly by handing the path to
        /// Process.Start, which opens it with the default program for the file. Any failure,
        /// including a missing file or no program to open it, is reported as a missing file.
        /// </summary>
        private void readManualToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string path = string.Empty;
            string pdfFullPath = string.Empty;
            try
            {
                path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                pdfFullPath = Path.Combine(path, "User Guide.pdf");
                System.Diagnostics.Process.Start(pdfFullPath);
            }
            catch (Exception err)
            {
                string exString = err.Message.ToString();
                DeraggerMsgBox.Show(this, "Could not find file " + pdfFullPath, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Periodic status refresh. Menu state depends on the current screen: RTC and test document
        /// are enabled only on Home, and there only without RestrictedAccess; Write All is shown on
        /// Home when WriteAllSettingsEnabled is set but is never hidden here. While connected, it
        /// reads device registers, updates the status bar and keeps the login alive. While
        /// disconnected, it resets ConnectedLastPoll and the labels. The chain at the end maps
        /// ConnectionStatus to status text and colour.
        /// </summary>
        private void timerStatus_Tick(object sender, EventArgs e)
        {
            if (SessionData.CurrentControl != null && SessionData.CurrentControl.GetType() == typeof(Home))
            {
                if (SessionData.RestrictedAccess == true)
                {
                    testDocumentToolStripMenuItem.Enabled = false ;
                    setRTCToolStripMenuItem.Enabled = false;
                    if (SessionData.WriteAllSettingsEnabled == true)
                    {
                        buttonWriteAll.Visible = true;
                    }
                }
                else
                {
                    if (SessionData.WriteAllSettingsEnabled == true)
                    {
                        buttonWriteAll.Visible = true;
                    }
                    setRTCToolStripMenuItem.Enabled = true;
                    testDocumentToolStripMenuItem.Enabled = true;
                }
            }
            else
            {
                // Off the Home screen only RTC is disabled; test document keeps whatever state it
                // had.
                setRTCToolStripMenuItem.Enabled = false;
            }
            

            if (SessionData.IsConnectedToDeragger() == true)
            {
                // The Keypad context-menu entry is hidden while connected and shown again in the
                // disconnected branch.
                CMnuStrip.Items["Keypad"].Visible = false;
                // ConnectedLastPoll makes this block run on the first tick after connecting. It
                // reads the hardware revision, which CheckFirmwareVersionBGW needs for its lookup,
                // and then starts that worker. If the read throws, the flag stays false and the
                // next tick tries again.
                if( ConnectedLastPoll == false )
                {
                    try 
	                {
                        UInt16 regAddr = 199;
                        SessionData.HardwareRevisionNumber = SessionData.GetRegisterValue(regAddr);
                        // "{0:00}" pads to two digits, so revision 1 shows as "01".
                        toolStripStatusHardwareRevision.Text = string.Format("{0:00}",SessionData.HardwareRevisionNumber);

                        ConnectedLastPoll = true;
                        if (CheckFirmwareVersionBGW.IsBusy == false)
                        {
                            // Starts only if the worker is idle. The worker then waits until
                            // FirmwareVersionInitialized is set, which the register-55 read
                            // further down does on this tick or a later one.
                            CheckFirmwareVersionBGW.RunWorkerAsync();
                        }
                    }
                    catch (Exception)
                    {
                        // not important, may not be connected..
                        if (SessionData.IsConnectedToDeragger() == false)
                        {
                            // Labels change to placeholders only if the connection has gone; an
                            // error while still connected leaves the old text.
                            toolStripStatusHardwareRevision.Text = "??";
                        }
                    }
                }

                try
                {
                    // The serial is read on every tick and formatted to five digits, so 42 becomes
                    // "00042" both in the test documentation record and in the status bar.
                    UInt16 regAddr = 500;
                    UInt16 serial = SessionData.GetRegisterValue(regAddr);
                    SessionData.DeraggerSetting.DeraggerTestDocumentation.SerialNumber = string.Format("{0:00000}", serial);

                    toolStripStatusSerialNumber.Text = string.Format("{0:00000}", serial);
                }
                catch (Exception err)
                {
                    // not important, may not be connected..
                    if (SessionData.IsConnectedToDeragger() == false)
                    {
                        string errorString = err.Message.ToString();
                        toolStripStatusSerialNumber.Text = "?????";
                    }
                }

                try
                {
                    UInt16 regAddr = 55;
                    UInt16 firmwareVersion = SessionData.GetRegisterValue(regAddr);
                    // The register packs the version as major in bits 11-15, minor in bits 6-10
                    // and patch in bits 0-5. For example, 0x0900 (2304) gives major 1, minor 4,
                    // patch 0, which is 1.4.0. This limits major and minor to 0-31 and patch to
                    // 0-63.
                    int patch = firmwareVersion & 0x3F;
                    int minor = (firmwareVersion & 0x7C0) >> 6;
                    int major = (firmwareVersion & 0xF800) >> 11;
                    SessionData.FirmwareVersion = new VersionNumber(major, minor, patch);
                    // Setting this ends the wait loop in CheckFirmwareVersionBGW_DoWork and lets
                    // PostLoginVersionCheck do its comparison.
                    SessionData.FirmwareVersionInitialized = true;
                    toolStripStatusFirmwareVersion.Text = SessionData.FirmwareVersion.AsString;
                }
                catch (Exception)
                {
                    // Unlike the revision and serial reads, this placeholder is set on any
                    // failure, even while still connected.
                    toolStripStatusFirmwareVersion.Text = "??.??.??";
                }

                // Skipped while UpgradeFirmware has requests suspended, so the timer adds nothing
                // to the comms queue during an upload.
                if (SessionData.SuspendCommsRequests == false)
                {
                    // ReadCurrentLogin is queued only while the comms worker is idle, so ticks do
                    // not stack up requests behind a long operation.
                    if (SessionData.DeraggerCommsManagerBGW.IsBusy == false)
                    {
                        ReadCurrentLogin commsRequest = new ReadCurrentLogin();
                        SessionData.AddCommsRequest(commsRequest, false, 1);
                    }

                    // auto logout on dongle
                    TimeSpan ts = SessionData.LoggedInStopwatch.Elapsed;
                    // ts.Minutes is the minutes part of the elapsed time. Once it reaches 15, the
                    // stored user ID and password are sent again through
                    // WriteLoginMessageToDeragger and the stopwatch restarts, so the re-login
                    // repeats about every 15 minutes while requests are not suspended.
                    if (ts.Minutes >= 15)   // 15 mins
                    {
                        Log(MethodBase.GetCurrentMethod(), "Timed Login");
                        WriteLoginMessageToDeragger commsRequest = new WriteLoginMessageToDeragger(SessionData.LoggedInUserID, SessionData.LoggedInUserPWD);
                        SessionData.AddCommsRequest(commsRequest, false, 1);
                        SessionData.LoggedInStopwatch.Reset();
                        SessionData.LoggedInStopwatch.Start();
                    }
                }
            }
            else
            {
                // Cleared so that the next tick that sees a connection reads the revision again
                // and restarts the firmware check.
                ConnectedLastPoll = false;
                CMnuStrip.Items["Keypad"].Visible = true;
                // In FileView the three labels keep whatever they last showed.
                if(SessionData.ConnectionStatus != EnumData.ConnectionStatus.FileView)
                {
                    toolStripStatusSerialNumber.Text = "?????";
                    toolStripStatusFirmwareVersion.Text = "??.??.??";
                    toolStripStatusHardwareRevision.Text = "??";
                }
                // Uses EnableToolStripMenuItem, so these two items are reset on every disconnected
                // tick.
                EnableToolStripMenuItem(menuStripMain, pCConnectToolStripMenuItem, true);
                EnableToolStripMenuItem(menuStripMain, pCDisconnectToolStripMenuItem, false);
            }
            // Each ConnectionStatus gets its own text. The colour is green for the connected and
            // file-view states, orange for logged out, yellow-green while connecting, and red with
            // "Not Connected" for any status not listed.
            if (SessionData.ConnectionStatus == EnumData.ConnectionStatus.ConnectedDefault)
            {
                toolStripStatusConnectionState.Text = "Connected:Default Login";
                toolStripStatusConnectionState.ForeColor = System.Drawing.Color.Green;
            }
            else  if (SessionData.ConnectionStatus ==  EnumData.ConnectionStatus.ConnectedRestricted)
            {
                toolStripStatusConnectionState.Text = "Connected:Restricted View";
                toolStripStatusConnectionState.ForeColor = System.Drawing.Color.Green;
            }
            else if (SessionData.ConnectionStatus == EnumData.ConnectionStatus.ConnectedLoggedOut)
            {
                toolStripStatusConnectionState.Text = "Connected: Logged out ! (30mins)";
                toolStripStatusConnectionState.ForeColor = System.Drawing.Color.Orange;
            }
            else  if (SessionData.ConnectionStatus == EnumData.ConnectionStatus.ConnectedIntegrator)
            {
                toolStripStatusConnectionState.Text = "Connected:Integrator Login";
                toolStripStatusConnectionState.ForeColor = System.Drawing.Color.Green;
            }
            else  if (SessionData.ConnectionStatus == EnumData.ConnectionStatus.FileView)
            {
                toolStripStatusConnectionState.Text = "Offline file view mode";
                toolStripStatusConnectionState.ForeColor = System.Drawing.Color.Green;
            }
            else if (SessionData.ConnectionStatus == EnumData.ConnectionStatus.AttemptingConnection)
            {
                toolStripStatusConnectionState.Text = "Attempting Connection";
                toolStripStatusConnectionState.ForeColor = System.Drawing.Color.YellowGreen;
            }
            else if (SessionData.ConnectionStatus == EnumData.ConnectionStatus.ConnectedSpecific01)
            {
                toolStripStatusConnectionState.Text = "Connected:Specific01 Login";
                toolStripStatusConnectionState.ForeColor = System.Drawing.Color.Green;
            }
            else if (SessionData.ConnectionStatus == EnumData.ConnectionStatus.ConnectedSpecific02)
            {
                toolStripStatusConnectionState.Text = "Connected:Specific02 Login";
                toolStripStatusConnectionState.ForeColor = System.Drawing.Color.Green;
            }
            else if (SessionData.ConnectionStatus == EnumData.ConnectionStatus.ConnectedSpecific03)
            {
                toolStripStatusConnectionState.Text = "Connected:Specific03 Login";
                toolStripStatusConnectionState.ForeColor = System.Drawing.Color.Green;
            }
            else if (SessionData.ConnectionStatus == EnumData.ConnectionStatus.ConnectedSpecific04)
            {
                toolStripStatusConnectionState.Text = "Connected:Specific04 Login";
                toolStripStatusConnectionState.ForeColor = System.Drawing.Color.Green;
            }
            else if (SessionData.ConnectionStatus == EnumData.ConnectionStatus.ConnectedSpecific05)
            {
                toolStripStatusConnectionState.Text = "Connected:Specific05 Login";
                toolStripStatusConnectionState.ForeColor = System.Drawing.Color.Green;
            }
            else if (SessionData.ConnectionStatus == EnumData.ConnectionStatus.ConnectedSpecific06)
            {
                toolStripStatusConnectionState.Text = "Connected:Specific06 Login";
                toolStripStatusConnectionState.ForeColor = System.Drawing.Color.Green;
            }
            else if (SessionData.ConnectionStatus == EnumData.ConnectionStatus.ConnectedSpecific07)
            {
                toolStripStatusConnectionState.Text = "Connected:Specific07 Login";
                toolStripStatusConnectionState.ForeColor = System.Drawing.Color.Green;
            }
            else if (SessionData.ConnectionStatus == EnumData.ConnectionStatus.ConnectedSpecific08)
            {
                toolStripStatusConnectionState.Text = "Connected:Specific08 Login";
                toolStripStatusConnectionState.ForeColor = System.Drawing.Color.Green;
            }
            else if (SessionData.ConnectionStatus == EnumData.ConnectionStatus.ConnectedGALNOZO)
            {
                toolStripStatusConnectionState.Text = "Connected:GALNOZO Login";
                toolStripStatusConnectionState.ForeColor = System.Drawing.Color.Green;
            }
            else 
            {
                toolStripStatusConnectionState.Text = "Not Connected";
                toolStripStatusConnectionState.ForeColor = System.Drawing.Color.Red;
            }
        }

        /// <summary>
        /// Does nothing unless connected; otherwise it queues a full session read and then an RTC
        /// read. The wait cursor is set only when AddCommsRequest returns true for the RTC request,
        /// and this method does not reset it.
        /// </summary>
        private void buttonReadAll_Click(object sender, EventArgs e)
        {
            if (SessionData.IsConnectedToDeragger() == false)
            {
                return;
            }
            ReadAllSessionData readAllSessionData = new ReadAllSessionData();
            SessionData.AddCommsRequest(readAllSessionData, false, 1);

            ReadRTC commsReadRTC = new ReadRTC();
            if (SessionData.AddCommsRequest(commsReadRTC, false, 1) == true)
            {
                Cursor = Cursors.WaitCursor;
            }
        }

        /// <summary>
        /// Runs on the worker thread. It looks up the latest firmware file for the stored hardware
        /// revision, stores a valid result in SessionData.FirmwareFileVersionInfo, then waits for
        /// the device version. Result is set to the file only when the device runs 1.4.0 or later
        /// and the file version is strictly higher. Device 1.4.2 with file 1.5.0 yields the file;
        /// device 1.5.0 with file 1.5.0 yields null. Exceptions leave Result null.
        /// </summary>
        private void CheckFirmwareVersionBGW_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            e.Result = null;
            try
            {
                FirmwareFileVersionInfo fvi = FirmwareFileVersionInfo.GetLatestFirmware(SessionData.HardwareRevisionNumber, DeviceType.Deragger);
                if (fvi != null && fvi.IsValid)
                {
                    SessionData.FirmwareFileVersionInfo = fvi;
                    // The loop has no timeout: it ends only on cancellation or once
                    // FirmwareVersionInitialized is true, polling once a second until then.
                    while (true)
                    {
                        if (worker.CancellationPending == true)
                        {
                            e.Cancel = true;
                            break;
                        }
                        if (SessionData.FirmwareVersionInitialized == true)
                        {
                            // For firmware below 1.4.0 no upgrade is offered and the loop ends
                            // with a null result.
                            if( SessionData.FirmwareVersion >= new VersionNumber(1,4,0))  // only firmware >= 1.4.0 will upgrage via this config tool.
                            {
                                bool upgradeRequired = true;
                                if(fvi.Version <= SessionData.FirmwareVersion)
                                {
                                    upgradeRequired = false;
                                }
                                if (upgradeRequired == true)
                                {
                                    e.Result = fvi;
                                }
                                else
                                {
                                    e.Result = null;
                                }
                                break;
                            }
                            break;
                        }
                        else
                        {
                            Thread.Sleep(1000);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Turns the firmware version label red, with a "New firmware available" tooltip, only when
        /// the worker was not cancelled, returned a file and SessionData still holds firmware info.
        /// Nothing here resets the colour.
        /// </summary>
        private void CheckFirmwareVersionBGW_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (e.Cancelled == false && e.Result != null)
                {
                    if (SessionData.FirmwareFileVersionInfo != null)
                    {
                        toolStripStatusFirmwareVersionLabel.BackColor = Color.Red;
                        toolStripStatusFirmwareVersionLabel.ToolTipText = "New firmware available";
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// e.Argument must be a boxed DeviceType, because the cast runs outside the try. Result
        /// starts as info with an empty file name and keeps it when the device is disconnected or
        /// the type is neither device nor keypad. If GetLatestFirmware throws, Result stays null.
        /// </summary>
        private void UpdateFirmwareBGW_DoWork(object sender, DoWorkEventArgs e)
        {
            FirmwareFileVersionInfo fvi = null;
            e.Result = null;

            DeviceType deviceType = (DeviceType)e.Argument;
            fvi = new FirmwareFileVersionInfo(string.Empty, 0,deviceType);
            try
            {
                if (deviceType == DeviceType.Deragger)
                {
                    if (SessionData.IsConnectedToDeragger() == true)
                    {
                        fvi = FirmwareFileVersionInfo.GetLatestFirmware(SessionData.HardwareRevisionNumber, DeviceType.Deragger);
                    }
                }
                else if(deviceType  == DeviceType.Keypad)
                {
                    // The keypad has no hardware revision, so 0 is passed.
                    fvi = FirmwareFileVersionInfo.GetLatestFirmware(0, DeviceType.Keypad);
                }
            e.Result = fvi;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Acts on the looked-up firmware. A named device file newer than the running firmware goes
        /// to UpgradeFirmware. An older or equal one shows a message and, if PostLoginVersionCheck
        /// set QuitProgramIfNoNewFirmwareFound, closes the window. A named keypad file or an empty
        /// device file name first needs OK from the integrator password dialog. An empty keypad
        /// file name does nothing, and exceptions are swallowed.
        /// </summary>
        private void UpdateFirmwareBGW_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            FirmwareFileVersionInfo fvi = null;
            try
            {
                if (e.Cancelled == false) 
                {
                    fvi = (FirmwareFileVersionInfo)e.Result;
                    if (fvi.FileName != string.Empty)
                    {
                        if (fvi.DeviceType == DeviceType.Deragger)
                        {
                            if (fvi.Version > SessionData.FirmwareVersion)
                            {
                                if (this.UpdateFirmwareBGW.IsBusy == false)
                                {
                                    UpgradeFirmware(fvi);
                                }
                            }
                            else
                            {
                                DeraggerMsgBox.Show(this, "No later firmware version has been found for Deragger II" + Environment.NewLine +"(HW revision "+SessionData.HardwareRevisionNumber.ToString() +")", "No new Firmware found", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                if (QuitProgramIfNoNewFirmwareFound == true)
                                {
                                    this.Close();
                                }
                            }
                        }
                        else if (fvi.DeviceType == DeviceType.Keypad)
                        {
                            IntegratorPassword integratorPassword = new IntegratorPassword();
                            integratorPassword.ShowDialog();
                            if (integratorPassword.DialogResult == DialogResult.OK)
                            {
                                UpgradeFirmware(fvi);
                            }
                        }
                    }
                    else
                    {
                        if (fvi.DeviceType == DeviceType.Deragger)
                        {
                            IntegratorPassword integratorPassword = new IntegratorPassword();
                            integratorPassword.ShowDialog();
                            if (integratorPassword.DialogResult == DialogResult.OK)
                            {
                                UpgradeFirmware(fvi);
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
        /// Builds the upload dialog that fits the connection and file type, then shows it modally.
        /// When connected with a device file, it suspends comms requests and gives OnlineUpload the
        /// open comms port. When not connected, it disconnects first, and a device upload gets
        /// blank DeraggerLocal info instead of fvi. A keypad file gets a KeypadFirmwareUpload in
        /// either case.
        /// </summary>
        private void UpgradeFirmware(FirmwareFileVersionInfo fvi)
        {
            OnlineUpload olu = null;
            KeypadFirmwareUpload kfu = null;
            try
            {
                if (SessionData.IsConnectedToDeragger() == true)
                {
                    if ((fvi != null)&&(fvi.DeviceType == DeviceType.Deragger))
                    {
                        // Set before the upload uses the port so the timer stops queuing requests.
                        // It is cleared again after the dialog closes, or in the catch.
                        SessionData.SuspendCommsRequests = true;
                        olu = new OnlineUpload(SessionData.DeraggerComms.Port, fvi);
                    }
                }
                else
                {
                    DisconnectFromDeragger();
                    if (fvi.DeviceType == DeviceType.Deragger)
                    {
                        FirmwareFileVersionInfo offlineFvi =  new FirmwareFileVersionInfo(string.Empty,0,DeviceType.DeraggerLocal);
                        olu = new OnlineUpload(offlineFvi);
                    }
                }

                if(fvi.DeviceType == DeviceType.Keypad)
                {
                    kfu = new KeypadFirmwareUpload(fvi);
                }

                if (olu != null)
                {
                    // A No result closes the window only when QuitProgramIfNoNewFirmwareFound is
                    // set; any other result just falls through to the clean-up below.
                    DialogResult result = olu.ShowDialog();
                    if (result == DialogResult.No)
                    {
                        if (QuitProgramIfNoNewFirmwareFound == true)
                        {
                            this.Close();
                        }
                    }
                    // After a one-second pause the session is disconnected and the Home screen
                    // shown, so work resumes from the connect step. Comms requests are allowed
                    // again last.
                    Thread.Sleep(1000);
                    DisconnectFromDeragger();
                    ShowHomeMenu();
                    SessionData.SuspendCommsRequests = false;
                }
                if (kfu != null)
                {
                    kfu.ShowDialog();
                }
            }
            catch (Exception err)
            {
                // On an error, suspension is lifted only for device files, since keypad uploads
                // never set it; the error text is then shown.
                if ((fvi != null) && (fvi.DeviceType == DeviceType.Deragger))
                {
                    SessionData.SuspendCommsRequests = false;
                }
                DeraggerMsgBox.Show(this, err.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        private void CheckFTPServerForNewFirmwareBGW_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }

        /// <summary>
        /// Calls GetLatestFirmware on the worker thread for device hardware revisions 0 and 1 and
        /// for the keypad. It keeps none of the results and passes nothing to the completion
        /// handler.
        /// </summary>
        private void CheckFTPServerForNewFirmwareBGW_DoWork(object sender, DoWorkEventArgs e)
        {
            FirmwareFileVersionInfo.GetLatestFirmware(0, DeviceType.Deragger);   // Hardware version 0
            FirmwareFileVersionInfo.GetLatestFirmware(1, DeviceType.Deragger);   // Hardware version 1
            FirmwareFileVersionInfo.GetLatestFirmware(0, DeviceType.Keypad);   // keypad type is 0 as there is no HW version.
        }
    }
}
