/*
 * Runs a fixed dialog that lets the user pick a local firmware file and upload it to a keypad, an
 * advanced keypad or a deragger over a serial port. The file list is built on load, and the grid
 * selection sets SelectedFirmware. One of three BackgroundWorkers then finds and opens the device
 * port in SessionData.DeraggerComms. The upload is queued as an UpdateFWRequest on the shared
 * SessionData.DeraggerCommsManagerBGW. This form hooks that worker's progress and completion
 * events in the constructor and unhooks them when it closes. The Search/Upload button's text is
 * the dialog's state and decides what a click does next.
 */
using PrinoZa.FileUtils;
using PrinoZa.FirmwareUpload;
using PrinoZa.KeyPadAndLogger;
using PrinoZa.SerialIO;
using PrinoZa.ThreadSafe;
using PrinoZa.Versioning;
using DeraggerSoftware.Classes;
using DeraggerSoftware.Utilities;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using FirmwareUpload = PrinoZa.FirmwareUpload;
using DeraggerSoftware.UserControls.Dialogs;
using ComPortComboItem = PrinoZa.KeyPadAndLogger.ComPortComboItem;
using COMPORTTYPE = PrinoZa.KeyPadAndLogger.COMPORTTYPE;

namespace DeraggerSoftware.FirmwareUtilities
{
    /// <summary>
    /// Uploads or recovers the firmware of a keypad, advanced keypad or deragger.
    /// The unit is placed in update mode and control passed to the PC via the comms port.
    /// </summary>
    public partial class DeviceFirmwareUpload : Form
    {
        /// <summary>
        /// These strings are shown as button captions and also read back by the click handlers to
        /// pick the next action. Changing a value here changes both the caption and the comparison,
        /// so the two stay in step.
        /// </summary>
        private const string UPLOAD_FIRMWARE = "Upload Firmware";
        private const string SEARCH_FOR_KEYPAD = "Search for Keypad";
        private const string SEARCH_FOR_DERAGGERPORT = "Search for Deragger";
        private const string BUTTON_TEXT_CANCEL = "Cancel";
        private const string BUTTON_TEXT_EXIT = "Exit";

        /// <summary>
        /// Both delegates are stored so that FormClosing can remove these exact instances from the
        /// shared comms worker. Otherwise the worker would keep calling into this form after it has
        /// closed.
        /// </summary>
        private RunWorkerCompletedEventHandler completionHandler = null;
        private ProgressChangedEventHandler progressChangedHandler = null;

        private bool PortsAvailable { get; set; } = false;

        /// <summary>
        /// Holds the most recently queued upload request, so buttonCancel_Click can reach its
        /// CancelUpload flag and its worker while the upload runs. It stays null until one of the
        /// upload methods builds a request.
        /// </summary>
        private UpdateFWRequest UpdateFWRequest { get; set; }

        /// <summary>
        /// Set only by dataGridViewFiles_SelectionChanged from the selected row's Tag. Both upload
        /// methods and the keypad search completion read its Version, so it must be set before any
        /// upload starts.
        /// </summary>
        private PrinoZa.FirmwareUpload.FirmwareFileVersionInfo SelectedFirmware = null;

        /// <summary>
        /// Started only from the button click for a deragger whose port was not passed in. It finds
        /// the newly plugged-in port by comparing port lists taken before and after the user is
        /// prompted.
        /// </summary>
        private BackgroundWorker SearchForDeraggerPortBGW { get; set; }

        /// <summary>
        /// Polls for a keypad port until one is found or the Cancel button calls CancelAsync. It is
        /// used on the keypad and advanced keypad paths.
        /// </summary>
        private BackgroundWorker SearchForKeypadBGW { get; set; }

        /// <summary>
        /// Started straight from Load for both keypad types. It probes every suitable port once for
        /// a matching part identifier.
        /// </summary>
        private BackgroundWorker SearchForPortBGW { get; set; }

        /// <summary>
        /// A non-null port passed to the constructor means a deragger is already connected. Load
        /// then offers an immediate upload instead of a port search.
        /// </summary>
        private System.IO.Ports.SerialPort DeraggerSerialPort = null;

        /// <summary>
        /// Copied from the passed firmware info. It selects the file folder, the instruction text,
        /// the port filter and which worker each button click uses.
        /// </summary>
        private FirmwareUpload.DeviceType CWCDeviceType { get; set; }


        /// <summary>
        /// Constructor
        /// </summary>
        public DeviceFirmwareUpload(PrinoZa.FirmwareUpload.FirmwareFileVersionInfo fvi, System.IO.Ports.SerialPort _port = null)
        {
            // Must run first so the designer controls exist before any handler or Load code
            // touches them.
            InitializeComponent();
            this.DeraggerSerialPort = _port;
            this.CWCDeviceType = fvi.DeviceType;
            progressChangedHandler = new ProgressChangedEventHandler(ProgressChangedHandler);
            // The comms worker is shared session state, so this form only adds handlers to it. The
            // matching removals are in KeypadFirmwareUpload_FormClosing.
            SessionData.DeraggerCommsManagerBGW.ProgressChanged += progressChangedHandler;
            completionHandler = new RunWorkerCompletedEventHandler(CommsCompletionHandler);
            SessionData.DeraggerCommsManagerBGW.RunWorkerCompleted += completionHandler;

            // With no control box, the dialog closes only through the Exit button or through
            // Close() after a successful upload, and both routes run FormClosing.
            this.ControlBox = false;
        }
        
        /// <summary>
        /// Form Load
        /// </summary>
        private void KeypadFirmwareUpload_Load(object sender, EventArgs e)
        {
            // Any exception during load is swallowed. The form then stays open with whatever state
            // was reached, such as an empty grid or a hidden action button.
            try
            {
                // Fills the grid first. Its selection change sets SelectedFirmware before either
                // worker can start an upload.
                GetDeviceFirmwares(true);

                // ThreadSafe.SetControlProperty sets a property by name, so a typo in the string
                // would show up only at run time.
                ThreadSafe.SetControlProperty(buttonSearchForKeypad, "Enabled", true);
                ThreadSafe.SetControlProperty(buttonCancel, "Enabled", true);
                ThreadSafe.SetControlProperty(buttonCancel, "Text", BUTTON_TEXT_EXIT);

                
                // All three workers are created and wired up before any of them is started,
                // because the keypad branches below start SearchForPortBGW right away.
                this.SearchForPortBGW = new BackgroundWorker();
                this.SearchForPortBGW.RunWorkerCompleted += new RunWorkerCompletedEventHandler(SearchForPortBGW_RunWorkerCompleted);
                this.SearchForPortBGW.WorkerSupportsCancellation = true;
                this.SearchForPortBGW.DoWork += new DoWorkEventHandler(SearchForPortBGW_DoWork);

                this.SearchForKeypadBGW = new BackgroundWorker();
                this.SearchForKeypadBGW.RunWorkerCompleted += new RunWorkerCompletedEventHandler(SearchForKeypadBGW_RunWorkerCompleted);
                this.SearchForKeypadBGW.WorkerSupportsCancellation = true;
                this.SearchForKeypadBGW.DoWork += new DoWorkEventHandler(SearchForKeypadBGW_DoWork);

                this.SearchForDeraggerPortBGW = new BackgroundWorker();
                this.SearchForDeraggerPortBGW.RunWorkerCompleted += new RunWorkerCompletedEventHandler(SearchForDeraggerPortBGW_RunWorkerCompleted);
                this.SearchForDeraggerPortBGW.WorkerSupportsCancellation = true;
                this.SearchForDeraggerPortBGW.DoWork += new DoWorkEventHandler(SearchForDeraggerPortBGW_DoWork);

                // The keypad types skip the manual search and probe the ports in the background at
                // once. The action button stays hidden, as the designer leaves it, until
                // SearchForPortBGW_RunWorkerCompleted shows it.
                if (CWCDeviceType == FirmwareUpload.DeviceType.AdvancedKeypad)
                {
                    this.Text = "Advanced Keypad firmware upload/recovery";
                    // search for our other firmware's and go straight for the port (no Keypad Searching)
                    SearchForPortBGW.RunWorkerAsync();
                }

                if (CWCDeviceType == FirmwareUpload.DeviceType.Keypad)
                {
                    this.Text = "Keypad firmware upload/recovery";
                    // search for our other firmware's and go straight for the port (no Keypad Searching)
                    SearchForPortBGW.RunWorkerAsync();
                }

                // A deragger never starts a worker from Load. The button is made visible here with
                // either the upload caption or the search caption.
                if (CWCDeviceType == FirmwareUpload.DeviceType.Deragger)
                {
                    // The only difference between the two brandings here is the wording of the
                    // window title.
                    if (PrinoZa.FileUtils.LocalAppFiles.branding == PrinoZa.FileUtils.LocalAppFiles.Branding.VelviriaDTC)
                    {
                        this.Text = "DTC firmware upload/recovery";
                    }
                    else
                    {
                        this.Text = "Deragger firmware upload/recovery";
                    }


                    // A port passed in means the connection already exists, so the instructions
                    // show SessionData.FirmwareVersion as the current version and a click goes
                    // straight to UploadDeraggerFirmware.
                    if (DeraggerSerialPort != null)
                    {
                        WriteConnectedDeraggerInstructions(SessionData.FirmwareVersion);
                        buttonSearchForKeypad.Text = UPLOAD_FIRMWARE;
                        buttonSearchForKeypad.Visible = true;
                    }
                    else
                    {
                        WriteUnconnectedDeraggerInstructions();
                        buttonSearchForKeypad.Text = SEARCH_FOR_DERAGGERPORT;
                        buttonSearchForKeypad.Visible = true;
                    }
                }

            }
            catch (Exception)
            {
                // Ignore
            }
        }

        
        /// <summary>
        /// When the find Port button is pressed, the SearchForPort worker thread is fired to start the search of all comms ports to find the target device
        /// </summary>
        private void SearchForDeraggerPortBGW_DoWork(object sender, DoWorkEventArgs e)
        {
            // Snapshot of the ports present before the user is prompted, keyed by port name. A
            // port missing from it on the second pass counts as the newly plugged-in device.
            Dictionary<string, ComPortComboItem> ports = new Dictionary<string, ComPortComboItem>();
            // False on the first enumeration pass, which only records the existing ports. It is
            // set to true once the plug-in prompt has been shown, so the next pass looks for new
            // ports.
            bool pluginpopup = false;
            // Becomes true only if the second pass finds a port that was absent from the snapshot.
            bool devicestartupbutton = false;
            // If several new ports appear on the second pass, each one overwrites this field. The
            // last port enumerated is the one used; for example, new COM7 then COM9 leaves COM9.
            ComPortComboItem deragger_cpci = null;
            // Only the out parameters of GetLoggerInformation are written here. This worker does
            // not return it as its result.
            var completion = new SearchForPortCompletion();
            try
            {
                // The outer loop runs once. Each path ends in break, return or an exception, and
                // the loop exists only to make those early exits possible.
                do
                {
                    // Runs at most two enumeration passes: the snapshot pass, then the prompt,
                    // then the detection pass, which breaks out.
                    while (true)
                    {
                        foreach (ComPortComboItem cpci in GALNOZOCommsPortFinder.FindPorts(true))
                        {
                            // Ports already in the snapshot are skipped on both passes. This also
                            // keeps Add from throwing if the same port name is listed twice.
                            if (!ports.Keys.Contains(cpci.Port))
                            {
                                if (pluginpopup)
                                {
                                    // this would be the additional we are looking for
                                    deragger_cpci = cpci;
                                    // Ports first seen on the second pass are not added to the
                                    // dictionary. Only the reference and this flag are kept.
                                    devicestartupbutton = true;
                                }
                                else
                                {
                                    ports.Add(cpci.Port, cpci);
                                }
                            }
                        }

                        // A second pass ends the loop whether or not a new port turned up. The
                        // flag below decides what happens next.
                        if (pluginpopup)
                            break;

                        // Set before the prompt, so the loop's next pass is the detection pass.
                        pluginpopup = true;
                        DialogResult dialog = DialogResult.Cancel;
                        if (PrinoZa.FileUtils.LocalAppFiles.branding == PrinoZa.FileUtils.LocalAppFiles.Branding.VelviriaDTC)
                        {
                            dialog = DeraggerMsgBox.Show(this, "Plug in the DTC communication cable and press 'OK' to upload firmware.\r\nPress 'Cancel' if you need to cancel and select a different firmware.", "Plug in comms cable cable.", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                        }
                        else
                        { 
                            dialog = DeraggerMsgBox.Show(this, "Plug in the Deragger communication cable and press 'OK' to upload firmware.\r\nPress 'Cancel' if you need to cancel and select a different firmware.", "Plug in comms cable cable.", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                        }
                        // Cancel returns a null result, and the completion handler reports that as
                        // a failure to find the port.
                        if (dialog == DialogResult.Cancel)
                        {
                            e.Result = null;
                            return;
                        }
                    }

                    // The user pressed OK but no port appeared that was absent before the prompt.
                    // A null result gives the same message as a cancel.
                    if (!devicestartupbutton)
                    {
                        e.Result = null;
                        return;
                    }

                    if (devicestartupbutton)
                    {
                        // The message is built in advance and thrown below if opening the port
                        // returns null.
                        string comerror = "Failed to open port " + deragger_cpci.Port;
                        // Open the COM port at 115200 baud - THIS IS A FIXED BAUD RATE FOR THE KEYPAD
                        SessionData.DeraggerComms = SerialPortIo.OpenPort(new SerialPortConfig(deragger_cpci.Port, 115200), 8, SessionData.DeraggerComms);
                        // OpenPort receives the existing SessionData.DeraggerComms and returns the
                        // connection that becomes the shared one. A null return means the port did
                        // not open.
                        if (SessionData.DeraggerComms != null)
                        {
                            // Determine if this port is a keypad at 115200 baud
                            if (Keypad.GetLoggerInformation(SessionData.DeraggerComms.Port, out completion.SerNum, out completion.HwID, out completion.PartID, out completion.VersionNo, out completion.HwVersion, 3))
                            {
                                // Used for both the failed gateway request and a failed reopen
                                // after it.
                                string keypadparterror = "Failed to put Keypad into Gateway mode." + Environment.NewLine + Environment.NewLine + "Try removing and re-inserting USB cable.";

                                // card should be present and well so put the keypad into gateway mode - Expect only in AUTOMATIC mode but works with Bootloader modes
                                if (Keypad.GatewayMode(SessionData.DeraggerComms.Port, 3))
                                {
                                    // The keypad gateway mode can sometimes take a few seconds prior to allowing communication over the keypad
                                    ThreadSafe.SetControlProperty(labelAnotherLabel, "Text", "Switching Keypad to Gateway Mode. Please wait....");

                                    // The port is opened again after the gateway request, with the
                                    // same settings. A null here is treated as a failed gateway
                                    // switch.
                                    SessionData.DeraggerComms = SerialPortIo.OpenPort(new SerialPortConfig(deragger_cpci.Port, 115200), 8, SessionData.DeraggerComms);

                                    if (SessionData.DeraggerComms == null)
                                        throw new Exception(keypadparterror);

                                    // Setting the found port as the result makes the completion
                                    // handler start the deragger upload.
                                    e.Result = deragger_cpci;

                                    // SerialPort timeouts are in milliseconds, so reads and writes
                                    // on the reopened port give up after 600 ms. Discarding the
                                    // input buffer drops any bytes received before the upload
                                    // starts.
                                    SessionData.DeraggerComms.Port.WriteTimeout = 600;
                                    SessionData.DeraggerComms.Port.ReadTimeout = 600;
                                    SessionData.DeraggerComms.Port.DiscardInBuffer();

                                }
                                else
                                {
                                    throw new Exception(keypadparterror);
                                }

                                // Leaves the enumeration loop with the gateway-mode connection in
                                // SessionData.DeraggerComms.
                                break;
                            }
                            // When the port gives no logger information, it is still treated as
                            // the deragger port and used for the upload as it was opened.
                            e.Result = deragger_cpci;
                            break;
                        }
                        else
                        {
                            throw new Exception(comerror);
                        }
                    }
                    break;
                }
                while (true);
            }
            catch (Exception ex)
            {
                // Any exception, including the open and gateway failures thrown above, is passed
                // to the completion handler, which shows its message.
                e.Result = ex;
            }
        }


        /// <summary>
        /// Port finding thread has completed so either connect with the Port or show error if it failed
        /// </summary>
        private void SearchForDeraggerPortBGW_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            var completion = new SearchForPortCompletion();
            
            // The worker's result selects the outcome: an exception is shown, a port starts the
            // upload, and null means the user cancelled or no new port was found.
            if (e.Result is Exception ex)
            {
                DeraggerMsgBox.Show(this, ex.Message, "Comms Port Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else if (e.Result is ComPortComboItem cpci)
            {
                // Runs on the UI thread and uses the connection already stored in
                // SessionData.DeraggerComms, so the port object itself is not needed here.
                UploadDeraggerFirmware();
            }
            else if (e.Result == null)
            {
                DeraggerMsgBox.Show(this, "Failed to find USB communications port", "Comms Port Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// When the find Port button is pressed, the SearchForPort worker thread is fired to start the search of all comms ports to find the target device
        /// </summary>
        private void SearchForPortBGW_DoWork(object sender, DoWorkEventArgs e)
        {
            // The completion object is set as the result before any probing. The completion
            // handler therefore always receives a SearchForPortCompletion, even after an
            // exception.
            var completion = new SearchForPortCompletion();
            e.Result = completion;
            
            try
            {
                Stopwatch sw = new Stopwatch();
                sw.Start();

                // Each candidate port is opened in turn into SessionData.DeraggerComms. When the
                // loop breaks on a match, that port is left open for UploadFirmware(true).
                foreach (ComPortComboItem cpci in GALNOZOCommsPortFinder.FindPorts(true))
                {

                    // Port types are filtered by the target device, so ports of the type not
                    // matching it are never opened.
                    if (CWCDeviceType == FirmwareUpload.DeviceType.Keypad || CWCDeviceType == FirmwareUpload.DeviceType.AdvancedKeypad)
                    {
                        // Ignore DPB's for the Keypad fimrware upload
                        if (cpci.PortType == COMPORTTYPE.GALNOZO_USB)
                            continue;
                    }
                    else if (CWCDeviceType == FirmwareUpload.DeviceType.Deragger)
                    {
                        // Ignore traditional keypad's for the deragger firmware upload
                        if (cpci.PortType == COMPORTTYPE.GALNOZO_KeyPad)
                            continue;
                    }

                    // Open the COM port at 115200 baud - THIS IS A FIXED BAUD RATE FOR THE KEYPAD AND THE DPB.
                    SessionData.DeraggerComms = SerialPortIo.OpenPort(new SerialPortConfig(cpci.Port, 115200), 8, SessionData.DeraggerComms);
                    // A port that fails to open is skipped without changing PortFound.
                    if (SessionData.DeraggerComms != null)
                    {
                        // Determine if this port is a keypad at 115200 baud
                        if (Keypad.GetLoggerInformation(SessionData.DeraggerComms.Port, out completion.SerNum, out completion.HwID, out completion.PartID, out completion.VersionNo, out completion.HwVersion, 3))
                        {
                            // In the correct Type of equipment? Stop here then and exit
                            if (!Keypad.GALNOZOPartIdentifiers.Keys.Contains(completion.PartID))
                                continue;

                            // After GetLoggerInformation succeeds, PartID is looked up in
                            // GALNOZOPartIdentifiers. Unknown IDs skip the port, and known ones
                            // give a type string that is compared with the target device type.
                            string type = Keypad.GALNOZOPartIdentifiers[completion.PartID];
                            // A match sets PortFound and stops the search, so the out values of
                            // this port (VersionNo and others) are the ones the completion handler
                            // reads.
                            if (type == Keypad.KEYPAD_AND_DATALOGGER && CWCDeviceType == FirmwareUpload.DeviceType.Keypad)
                            {
                                completion.PortFound = true;
                                e.Result = completion;
                                break;
                            }

                            // Same match rule for the advanced keypad part type. A port whose
                            // known part type fits neither device type is passed over, and the
                            // search continues.
                            if (type == Keypad.ADVANCED_KEYPAD_AND_DATALOGGER && CWCDeviceType == FirmwareUpload.DeviceType.AdvancedKeypad)
                            {
                                completion.PortFound = true;
                                e.Result = completion;
                                break;
                            }
                        }
                        else
                        {
                            // A port that answers no information query clears PortFound. Because
                            // the completion object is shared, a later matching port still sets it
                            // back to true.
                            completion.PortFound = false;
                            e.Result = completion;
                        }
                    }
                }

                sw.Stop();
                long elapsed = sw.ElapsedMilliseconds;
            }
            catch (Exception)
            {
                // The completion object is already the result, so clearing the flag here makes any
                // exception look like "port not found" to the completion handler.
                completion.PortFound = false;
            }
        }


        /// <summary>
        /// Port finding thread has completed so either connect with the Port or show error if it failed
        /// </summary>
        private void SearchForPortBGW_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // This handler runs on the UI thread, so it sets the button's Text and Visible
            // directly.
            if (e.Result is SearchForPortCompletion result)
            {
                if (result.PortFound && CWCDeviceType == FirmwareUpload.DeviceType.Keypad)
                {
                    if (CWCDeviceType == FirmwareUpload.DeviceType.Keypad)
                    {
                        ThreadSafe.SetControlProperty(labelAnotherLabel, "Text", "Keypad found on port : " + SessionData.DeraggerComms.PortName);
                    }
                    if (CWCDeviceType == FirmwareUpload.DeviceType.AdvancedKeypad)
                    {
                        ThreadSafe.SetControlProperty(labelAnotherLabel, "Text", "Advanced Keypad found on port : " + SessionData.DeraggerComms.PortName);
                    }
                    // Switching the caption to UPLOAD_FIRMWARE changes the next click to
                    // UploadFirmware(true), which first asks the open port to enter bootloader
                    // mode.
                    buttonSearchForKeypad.Text = UPLOAD_FIRMWARE;
                    buttonSearchForKeypad.Visible = true;
                    WriteConnectedKeypadInstructions(result.VersionNo);
                }
                else
                {
                    // Falls back to the manual flow: the instructions matching the device type are
                    // written and the button caption becomes SEARCH_FOR_KEYPAD, so a click starts
                    // SearchForKeypadBGW.
                    if (CWCDeviceType == FirmwareUpload.DeviceType.Keypad)
                    {
                        WriteUnconnectedKeypadInstructions();
                    }
                    if (CWCDeviceType == FirmwareUpload.DeviceType.AdvancedKeypad)
                    {
                        WriteUnconnectedAdvancedKeypadInstructions();
                    }
                    buttonSearchForKeypad.Text = SEARCH_FOR_KEYPAD;
                    buttonSearchForKeypad.Visible = true;
                }
            }
        }


        /// <summary>
        /// Builds a bulleted list in the instructions box. The current version comes first,
        /// followed by a branding-specific reminder that a power cycle may be needed.
        /// </summary>
        private void WriteConnectedDeraggerInstructions(VersionNumber version)
        {
            // Clearing first means each writer replaces the whole text rather than appending to an
            // earlier set of instructions.
            richTextBoxInstructions.Clear();
            // The selection properties set the format of the text inserted next. Each SelectedText
            // assignment inserts at the caret and moves the caret past it, so each line becomes
            // one bullet in order.
            richTextBoxInstructions.SelectionFont = new Font("Arial Unicode MS", 10.0f, FontStyle.Bold);
            richTextBoxInstructions.SelectionBullet = true;
            richTextBoxInstructions.BulletIndent = 20;
            richTextBoxInstructions.SelectionColor = Color.Black;

            // version.AsString is read with no null check, so callers must pass a version object.
            richTextBoxInstructions.SelectedText = "The current firmware version is : " + version.AsString + "\n";

            richTextBoxInstructions.SelectionFont = new Font("Arial Unicode MS", 10.0f, FontStyle.Bold);
            richTextBoxInstructions.SelectionColor = Color.Black;
            richTextBoxInstructions.SelectedText = "Select the firmware version to load from the list above. The latest is at the top.\n";

            richTextBoxInstructions.SelectionFont = new Font("Arial Unicode MS", 10.0f, FontStyle.Bold);
            richTextBoxInstructions.SelectionColor = Color.Black;
            richTextBoxInstructions.SelectedText = "Select the 'Upload Firmware' button.\n";

            richTextBoxInstructions.SelectionFont = new Font("Arial Unicode MS", 10.0f, FontStyle.Bold);
            richTextBoxInstructions.SelectionColor = Color.Black;
            if (PrinoZa.FileUtils.LocalAppFiles.branding == PrinoZa.FileUtils.LocalAppFiles.Branding.VelviriaDTC)
            {
                richTextBoxInstructions.SelectedText = "You may need to recycle the DTC power to get the firmware upload to start.\n";
            }
            else
            {
                richTextBoxInstructions.SelectedText = "You may need to recycle the Deragger power to get the firmware upload to start.\n";
            }
            // Bullets are turned off after the last line, so text inserted later is not bulleted.
            richTextBoxInstructions.SelectionBullet = false;
        }

        /// <summary>
        /// Lists the manual steps for finding a deragger port: unplug, press the search button,
        /// replug when prompted. These steps match the before-and-after port comparison in
        /// SearchForDeraggerPortBGW_DoWork.
        /// </summary>
        private void WriteUnconnectedDeraggerInstructions()
        {
            richTextBoxInstructions.Clear();
            richTextBoxInstructions.SelectionFont = new Font("Arial Unicode MS", 10.0f, FontStyle.Bold);
            richTextBoxInstructions.SelectionBullet = true;
            richTextBoxInstructions.BulletIndent = 20;
            richTextBoxInstructions.SelectionColor = Color.Black;

            richTextBoxInstructions.SelectedText = "Select the firmware version to load from the list above. The latest is at the top.\n";

            richTextBoxInstructions.SelectionFont = new Font("Arial Unicode MS", 10.0f, FontStyle.Bold);
            richTextBoxInstructions.SelectionColor = Color.Black;
            if (PrinoZa.FileUtils.LocalAppFiles.branding == PrinoZa.FileUtils.LocalAppFiles.Branding.VelviriaDTC)
            {
                richTextBoxInstructions.SelectedText = "Remove the USB cable from your PC which is connected to the DTC. (Direct or via Keypad)\n";
            }
            else
            {
                richTextBoxInstructions.SelectedText = "Remove the USB cable from your PC which is connected to the Deragger. (Direct or via Keypad)\n";
            }

            richTextBoxInstructions.SelectionFont = new Font("Arial Unicode MS", 10.0f, FontStyle.Bold);
            richTextBoxInstructions.SelectionColor = Color.Black;
            if (PrinoZa.FileUtils.LocalAppFiles.branding == PrinoZa.FileUtils.LocalAppFiles.Branding.VelviriaDTC)
            {
                richTextBoxInstructions.SelectedText = "Select the 'Search for DTC' button.\n";
            }
            else
            {
                richTextBoxInstructions.SelectedText = "Select the 'Search for Deragger' button.\n";
            }

            richTextBoxInstructions.SelectionFont = new Font("Arial Unicode MS", 10.0f, FontStyle.Bold);
            richTextBoxInstructions.SelectionColor = Color.Black;
            richTextBoxInstructions.SelectedText = "Plug the USB cable back in when prompted.\n";

            richTextBoxInstructions.SelectionFont = new Font("Arial Unicode MS", 10.0f, FontStyle.Bold);
            richTextBoxInstructions.SelectionColor = Color.Black;
            if (PrinoZa.FileUtils.LocalAppFiles.branding == PrinoZa.FileUtils.LocalAppFiles.Branding.VelviriaDTC)
            {
                richTextBoxInstructions.SelectedText = "You may need to recycle the DTC power to get the firmware upload to start.\n";
            }
            else
            {
                richTextBoxInstructions.SelectedText = "You may need to recycle the Deragger power to get the firmware upload to start.\n";
            }
            richTextBoxInstructions.SelectionBullet = false;
        }

        /// <summary>
        /// Shown after SearchForPortBGW found the keypad, with the version it reported. From here
        /// only a file choice and the upload click are needed.
        /// </summary>
        private void WriteConnectedKeypadInstructions(VersionNumber version)
        {
            richTextBoxInstructions.Clear();
            richTextBoxInstructions.SelectionFont = new Font("Arial Unicode MS", 10.0f, FontStyle.Bold);
            richTextBoxInstructions.SelectionBullet = true;
            richTextBoxInstructions.BulletIndent = 20;
            richTextBoxInstructions.SelectionColor = Color.Black;

            richTextBoxInstructions.SelectedText = "The current firmware version is : " + version.AsString + "\n";
            
            richTextBoxInstructions.SelectionFont = new Font("Arial Unicode MS", 10.0f, FontStyle.Bold);
            richTextBoxInstructions.SelectionColor = Color.Black;
            richTextBoxInstructions.SelectedText = "Select the firmware version to load from the list above. The latest is at the top.\n";

            richTextBoxInstructions.SelectionFont = new Font("Arial Unicode MS", 10.0f, FontStyle.Bold);
            richTextBoxInstructions.SelectionColor = Color.Black;
            richTextBoxInstructions.SelectedText = "Select the 'Upload Firmware' button.\n";
            richTextBoxInstructions.SelectionBullet = false;
        }

        /// <summary>
        /// Lists the steps for bringing up a keypad while SearchForKeypadBGW polls: press the
        /// search button, hold the two keys and insert the cable. The upload then starts from that
        /// worker's completion handler.
        /// </summary>
        private void WriteUnconnectedKeypadInstructions()
        {
            richTextBoxInstructions.Clear();
            richTextBoxInstructions.SelectionFont = new Font("Arial Unicode MS", 10.0f, FontStyle.Bold);
            richTextBoxInstructions.SelectionBullet = true;
            richTextBoxInstructions.BulletIndent = 20;
            richTextBoxInstructions.SelectionColor = Color.Black;

            richTextBoxInstructions.SelectedText = "Select the firmware version to load from the list above. The latest is at the top.\n";

            richTextBoxInstructions.SelectionFont = new Font("Arial Unicode MS", 10.0f, FontStyle.Bold);
            richTextBoxInstructions.SelectionColor = Color.Black;
            richTextBoxInstructions.SelectedText = "Power down the keypad by disconnecting both cables from the bottom and back of the keypad.\n";

            richTextBoxInstructions.SelectionFont = new Font("Arial Unicode MS", 10.0f, FontStyle.Bold);
            richTextBoxInstructions.SelectionColor = Color.Black;
            richTextBoxInstructions.SelectedText = "Connect the keypad USB cable to your PC. Do not insert the keypad end yet.\n";

            richTextBoxInstructions.SelectionFont = new Font("Arial Unicode MS", 10.0f, FontStyle.Bold);
            richTextBoxInstructions.SelectionColor = Color.Black;
            richTextBoxInstructions.SelectedText = "Select the Search for keypad button.\n";

            richTextBoxInstructions.SelectionFont = new Font("Arial Unicode MS", 10.0f, FontStyle.Bold);
            richTextBoxInstructions.SelectionColor = Color.Black;
            richTextBoxInstructions.SelectedText = "Hold the Keypad 'OK' and '↑' buttons down simultaneously.\n";

            richTextBoxInstructions.SelectionFont = new Font("Arial Unicode MS", 10.0f, FontStyle.Bold);
            richTextBoxInstructions.SelectionColor = Color.Black;
            richTextBoxInstructions.SelectedText = "Insert the USB cable into the bottom of the keypad.\n";

            richTextBoxInstructions.SelectionFont = new Font("Arial Unicode MS", 10.0f, FontStyle.Bold);
            richTextBoxInstructions.SelectionColor = Color.Black;
            richTextBoxInstructions.SelectedText = "If keypad firmware is available on your PC it should start uploading to the keypad\n";
            richTextBoxInstructions.SelectionBullet = false;
        }

        /// <summary>
        /// Same layout as the connected keypad instructions, with the advanced keypad version as
        /// the first line.
        /// </summary>
        private void WriteConnectedAdvancedKeypadInstructions(VersionNumber version)
        {
            richTextBoxInstructions.Clear();
            richTextBoxInstructions.SelectionFont = new Font("Arial Unicode MS", 10.0f, FontStyle.Bold);
            richTextBoxInstructions.SelectionBullet = true;
            richTextBoxInstructions.BulletIndent = 20;
            richTextBoxInstructions.SelectionColor = Color.Black;

            richTextBoxInstructions.SelectedText = "The current firmware version is : " + version.AsString + "\n";

            richTextBoxInstructions.SelectionFont = new Font("Arial Unicode MS", 10.0f, FontStyle.Bold);
            richTextBoxInstructions.SelectionColor = Color.Black;
            richTextBoxInstructions.SelectedText = "Select the firmware version to load from the list above. The latest is at the top.\n";

            richTextBoxInstructions.SelectionFont = new Font("Arial Unicode MS", 10.0f, FontStyle.Bold);
            richTextBoxInstructions.SelectionColor = Color.Black;
            richTextBoxInstructions.SelectedText = "Select the 'Upload Firmware' button.\n";
            richTextBoxInstructions.SelectionBullet = false;
        }

        /// <summary>
        /// The advanced keypad steps differ from the keypad ones in which buttons to hold and which
        /// cable to insert last.
        /// </summary>
        private void WriteUnconnectedAdvancedKeypadInstructions()
        {
            richTextBoxInstructions.Clear();
            richTextBoxInstructions.SelectionFont = new Font("Arial Unicode MS", 10.0f, FontStyle.Bold);
            richTextBoxInstructions.SelectionBullet = true;
            richTextBoxInstructions.BulletIndent = 20;
            richTextBoxInstructions.SelectionColor = Color.Black;

            richTextBoxInstructions.SelectedText = "Select the firmware version to load from the list above. The latest is at the top.\n";

            richTextBoxInstructions.SelectionFont = new Font("Arial Unicode MS", 10.0f, FontStyle.Bold);
            richTextBoxInstructions.SelectionColor = Color.Black;
            richTextBoxInstructions.SelectedText = "Power down the advanced keypad by disconnecting both cables from the bottom and back of the keypad.\n";

            richTextBoxInstructions.SelectionFont = new Font("Arial Unicode MS", 10.0f, FontStyle.Bold);
            richTextBoxInstructions.SelectionColor = Color.Black;
            richTextBoxInstructions.SelectedText = "Connect the keypad USB cable to your PC and to the keypad USB socket.\n";

            richTextBoxInstructions.SelectionFont = new Font("Arial Unicode MS", 10.0f, FontStyle.Bold);
            richTextBoxInstructions.SelectionColor = Color.Black;
            richTextBoxInstructions.SelectedText = "Select the Search for keypad button.\n";

            richTextBoxInstructions.SelectionFont = new Font("Arial Unicode MS", 10.0f, FontStyle.Bold);
            richTextBoxInstructions.SelectionColor = Color.Black;
            richTextBoxInstructions.SelectedText = "Hold the Advanced Keypad 'Left' and 'Right' buttons down simultaneously.\n";

            richTextBoxInstructions.SelectionFont = new Font("Arial Unicode MS", 10.0f, FontStyle.Bold);
            richTextBoxInstructions.SelectionColor = Color.Black;
            richTextBoxInstructions.SelectedText = "Insert the power cable into the back of the keypad.\n";

            richTextBoxInstructions.SelectionFont = new Font("Arial Unicode MS", 10.0f, FontStyle.Bold);
            richTextBoxInstructions.SelectionColor = Color.Black;
            richTextBoxInstructions.SelectedText = "If keypad firmware is available on your PC it should start uploading to the keypad\n";
            richTextBoxInstructions.SelectionBullet = false;
        }

        /// <summary>
        /// When the find Port button is pressed, the SearchForPort worker thread is fired to start the search of all comms ports to find the target device
        /// </summary>
        private void SearchForKeypadBGW_DoWork(object sender, DoWorkEventArgs e)
        {
            // Control updates go through ThreadSafe because this method runs on the worker thread.
            try
            {
                // The caption is switched to Cancel before polling begins, so buttonCancel_Click
                // calls CancelAsync on this worker instead of closing the form.
                ThreadSafe.SetControlProperty(buttonCancel, "Text", BUTTON_TEXT_CANCEL);
                ThreadSafe.SetControlProperty(buttonSearchForKeypad, "Enabled", false);
                ThreadSafe.SetControlProperty(buttonCancel, "Enabled", true);

                BackgroundWorker worker = sender as BackgroundWorker;

                string portName = string.Empty;

                // The label text cycles through these three strings, one per polling pass: index
                // 0, 1, 2, then back to 0.
                string[] dots = new string[] { "Searching for keypad ..", "Searching for keypad ...", "Searching for keypad ...." };
                int dotIndex = 0;
                // Polls with no delay and no limit. It ends only on a found port, a cancellation
                // or an exception.
                while (true)
                {
                    ThreadSafe.SetControlProperty(labelAnotherLabel, "Text", dots[dotIndex]);
                    // Setting e.Cancel makes RunWorkerCompleted report Cancelled. The completion
                    // handler checks that first, because reading Result on a cancelled run throws.
                    if (worker.CancellationPending == true)
                    {
                        e.Cancel = true;
                        e.Result = false;
                        break;
                    }

                    // A found port name is returned as a string. The completion handler tells it
                    // apart from an Exception result by its type.
                    if(GALNOZOCommsPortFinder.FindKeypadPort(out portName))
                    {
                        e.Result = portName;
                        break;
                    }

                    // Wraps the index, so with three strings the sequence is 0, 1, 2, 0.
                    dotIndex++;
                    if (dotIndex == 3)
                        dotIndex = 0;
                }
            }
            catch (Exception ex)
            {
                e.Result = ex;
            }
        }


        /// <summary>
        /// Port finding thread has completed so either connect with the Port or show error if it failed
        /// </summary>
        private void SearchForKeypadBGW_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A cancelled run brings back the Exit caption and re-enables the search button.
            // Result is not read here.
            if (e.Cancelled == true)
            {
                ThreadSafe.SetControlProperty(buttonCancel, "Enabled", true);
                ThreadSafe.SetControlProperty(buttonCancel, "Text", BUTTON_TEXT_EXIT);
                ThreadSafe.SetControlProperty(buttonSearchForKeypad, "Enabled", true);
                DeraggerMsgBox.Show(this, "Search for keypad cancelled !", "Cancelled", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                // A string result is the keypad port name. The port is opened here on the UI
                // thread, and the upload is then queued with bInvokeBooloader false.
                if (e.Result is string)
                {
                    string firmfiletype = string.Empty;
                    string failtobootopenerror = string.Empty;

                    if (CWCDeviceType == FirmwareUpload.DeviceType.AdvancedKeypad)
                    {
                        firmfiletype = "Uploading Advanced Keypad firmware version ";
                        failtobootopenerror = "Failed to open Advanced Keypad port ";
                    }
                    else
                    {
                        firmfiletype = "Uploading Keypad firmware version ";
                        failtobootopenerror = "Failed to open Keypad port ";
                    }
                    // Found the port so upload firmware
                    string portName = (string)e.Result;

                    // Pause for the firewall to re-initialise if we open the port too soon
                    Thread.Sleep(1000);

                    // Open the COM port at 115200 baud - THIS IS A FIXED BAUD RATE FOR THE KEYPAD
                    SessionData.DeraggerComms = SerialPortIo.OpenPort(new SerialPortConfig(portName, 115200), 8, SessionData.DeraggerComms);
                    // On failure, the message names the port and the buttons go back to search and
                    // Exit, so the user can try again.
                    if (SessionData.DeraggerComms == null)
                    {
                        ThreadSafe.SetControlProperty(labelAnotherLabel, "Text", "Failed to open port " + portName);
                        string error = failtobootopenerror + portName +
                            Environment.NewLine + Environment.NewLine + "Remove USB cable and try same procedure again.";
                        DeraggerMsgBox.Show(this, error, "Failed to Open port.", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        ThreadSafe.SetControlProperty(buttonSearchForKeypad, "Enabled", true);
                        ThreadSafe.SetControlProperty(buttonCancel, "Enabled", true);
                        ThreadSafe.SetControlProperty(buttonCancel, "Text", BUTTON_TEXT_EXIT);
                    }
                    else
                    {
                        // UploadFirmware(false) does not ask for bootloader mode; it queues the
                        // request on the port that was just opened.
                        ThreadSafe.SetControlProperty(buttonCancel, "Enabled", true);
                        ThreadSafe.SetControlProperty(buttonCancel, "Text", BUTTON_TEXT_CANCEL);
                        ThreadSafe.SetControlProperty(labelAnotherLabel, "Text", firmfiletype + SelectedFirmware.Version.AsString + ". Please wait...");
                        UploadFirmware(false);
                    }
                }
                // This is a separate check from the string test above. An Exception result marks
                // the session as not connected and shows the exception's message.
                if (e.Result is Exception)
                {
                    SessionData.ConnectionStatus = EnumData.ConnectionStatus.NotConnected;
                    Exception ex = (Exception)e.Result;
                    DeraggerMsgBox.Show(this, ex.Message, "Search for keypad failed !", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    ThreadSafe.SetControlProperty(buttonSearchForKeypad, "Enabled", true);
                    ThreadSafe.SetControlProperty(buttonCancel, "Enabled", true);
                    ThreadSafe.SetControlProperty(buttonCancel, "Text", BUTTON_TEXT_EXIT);
                }
            }
        }


        /// <summary>
        /// Builds the firmware request from SelectedFirmware for the connection already in
        /// SessionData.DeraggerComms and queues it. Progress and the result come back through
        /// ProgressChangedHandler and CommsCompletionHandler.
        /// </summary>
        private void UploadDeraggerFirmware()
        {
            try
            {
                // The wait cursor stays until CommsCompletionHandler sets it back, or until the
                // dialog closes.
                this.Cursor = Cursors.WaitCursor;
                // Disable the controls while we progress
                ThreadSafe.SetControlProperty(buttonSearchForKeypad, "Enabled", false);
                ThreadSafe.SetControlProperty(buttonCancel, "Text", BUTTON_TEXT_CANCEL);
                ThreadSafe.SetControlProperty(buttonCancel, "Enabled", true);
                if (PrinoZa.FileUtils.LocalAppFiles.branding == PrinoZa.FileUtils.LocalAppFiles.Branding.VelviriaDTC)
                {
                    ThreadSafe.SetControlProperty(labelAnotherLabel, "Text", "Uploading DTC firmware version " + SelectedFirmware.Version.AsString + ". Please wait...");
                }
                else
                {
                    ThreadSafe.SetControlProperty(labelAnotherLabel, "Text", "Uploading Deragger firmware version " + SelectedFirmware.Version.AsString + ". Please wait...");
                }

                // Perform the request
                // Some conversion because the 2 aren't directly compatible
                UpdateFirmwareRequest request = new UpdateFirmwareRequest(SelectedFirmware);
                // UpdateFWRequest wraps the UpdateFirmwareRequest built from SelectedFirmware, and
                // its FWInfo is then filled in with the shared worker and the open port.
                UpdateFWRequest = new UpdateFWRequest(request);
                UpdateFWRequest.FWInfo.Worker = SessionData.DeraggerCommsManagerBGW;
                // False marks this as a deragger upload. UploadFirmware sets it to true for both
                // keypad types.
                UpdateFWRequest.FWInfo.IsKeyPadFirmware = false;
                UpdateFWRequest.FWInfo.PortSelected = SessionData.DeraggerComms.PortName;
                UpdateFWRequest.FWInfo.Port = SessionData.DeraggerComms.Port;
                // The request is kept in the UpdateFWRequest property before it is queued, so the
                // Cancel button can set its CancelUpload flag while the worker is busy.
                SessionData.AddCommsRequest(UpdateFWRequest, false, 1);
            }
            catch (Exception ex)
            {
                // Errors while building or queuing the request, such as a null SelectedFirmware or
                // a closed comms object, are shown and the dialog stays open.
                DeraggerMsgBox.Show(this, ex.Message, "Upload Fail ", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Shared keypad upload path. With true, the open port is first asked to enter bootloader
        /// mode and is then reopened. With false, the request is queued directly on the current
        /// port.
        /// </summary>
        private void UploadFirmware(Boolean bInvokeBooloader)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                string firmfiletype = string.Empty;
                string failtobootopenerror = string.Empty;

                // Only the label wording depends on device type. The request built below is the
                // same for both keypad types.
                if (CWCDeviceType == FirmwareUpload.DeviceType.AdvancedKeypad)
                {
                    firmfiletype = "Uploading Advanced Keypad firmware version ";
                }
                else
                {
                    firmfiletype = "Uploading Keypad firmware version ";
                }

                // Disable the controls while we progress
                ThreadSafe.SetControlProperty(buttonSearchForKeypad, "Enabled", false);
                ThreadSafe.SetControlProperty(buttonCancel, "Enabled", true);
                ThreadSafe.SetControlProperty(buttonCancel, "Text", BUTTON_TEXT_CANCEL);
                ThreadSafe.SetControlProperty(labelAnotherLabel, "Text", firmfiletype + SelectedFirmware.Version.AsString + ". Please wait...");

                // True comes from clicking Upload Firmware after SearchForPortBGW found the
                // keypad. After BootloaderMode succeeds, the port is closed and the code waits 5
                // seconds before reopening it by its previous name.
                if (bInvokeBooloader)
                {
                    // Ask Keypad to go to Bootloader and wait for LOGGER_BL_START
                    if (Keypad.BootloaderMode(SessionData.DeraggerComms.Port, 2))
                    {
                        // COM ports may remain open after sending the program complete message,
                        // so just close the port and open it again
                        SerialPortIo.ClosePort(SessionData.DeraggerComms);

                        // Sleep for 5 seconds to allow SP_MODE to expire and goto BOOTLOADER.
                        Thread.Sleep(5000);

                        // Open the port at 115200 baud
                        SessionData.DeraggerComms = SerialPortIo.OpenPort(new SerialPortConfig(SessionData.DeraggerComms.PortName, 115200), 6, SessionData.DeraggerComms);
                    }
                    else
                    {
                        // Restores the cursor and the buttons before throwing, so the catch below
                        // only has to show the message.
                        this.Cursor = Cursors.Default;
                        ThreadSafe.SetControlProperty(buttonSearchForKeypad, "Enabled", true);
                        ThreadSafe.SetControlProperty(buttonCancel, "Enabled", true);
                        ThreadSafe.SetControlProperty(labelAnotherLabel, "Text", string.Empty);
                        throw new Exception("Failed to put device into Bootloader mode !");
                    }
                }

                // Perform the request
                // Some conversion because the 2 aren't directly compatible
                UpdateFirmwareRequest request = new UpdateFirmwareRequest(SelectedFirmware);
                // The request is built the same way as for the deragger except for the
                // IsKeyPadFirmware flag, and it goes into the same queue.
                UpdateFWRequest = new UpdateFWRequest(request);
                UpdateFWRequest.FWInfo.Worker = SessionData.DeraggerCommsManagerBGW;
                // True tells the upload code that this is a keypad firmware file.
                UpdateFWRequest.FWInfo.IsKeyPadFirmware = true;
                UpdateFWRequest.FWInfo.PortSelected = SessionData.DeraggerComms.PortName;
                UpdateFWRequest.FWInfo.Port = SessionData.DeraggerComms.Port;
                SessionData.AddCommsRequest(UpdateFWRequest, false, 1);
            }
            catch (Exception ex)
            {
                // The caption is the same for every failure in this method, including errors from
                // building the request.
                DeraggerMsgBox.Show(this, ex.Message, "Bootloader failed !", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Removes the handlers added in the constructor, so the shared comms worker stops calling
        /// into this form. Each field is set to null so a second closing pass does nothing.
        /// </summary>
        private void KeypadFirmwareUpload_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // The null checks let this handler run more than once without trying to remove a
                // handler twice.
                if (completionHandler != null)
                {
                    SessionData.DeraggerCommsManagerBGW.RunWorkerCompleted -= completionHandler;
                    completionHandler = null;
                }

                if (progressChangedHandler != null)
                {
                    SessionData.DeraggerCommsManagerBGW.ProgressChanged -= progressChangedHandler;
                    progressChangedHandler = null;
                }
            }
            catch (Exception)
            {
                // ignore
            }

        }

        /// <summary>
        /// Called for every request the shared comms worker completes, not just the ones from this
        /// form. Only UpdateFWRequest results are acted on here.
        /// </summary>
        private void CommsCompletionHandler(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // Reading Result when the run faulted or was cancelled throws, so both cases are
                // skipped before the cast.
                if ((!e.Cancelled) && (e.Error == null))
                {
                    // request has been completed 
                    DeraggerCommsRequest request = (DeraggerCommsRequest)e.Result;

                    // Any other request type on the shared worker falls through and leaves this
                    // form unchanged.
                    if (request is UpdateFWRequest updateRequest)
                    {
                        // back from updating the firmware
                        this.Cursor = Cursors.Default;
                        ThreadSafe.SetControlProperty(labelAnotherLabel, "Text", "");

                        // A successful upload closes the dialog, and FormClosing then unhooks the
                        // comms handlers.
                        if (((UpdateFWRequest)request).Success)
                        {
                            Close();
                        }
                        else
                        {
                            // On failure, the buttons and the progress bar are reset and the
                            // dialog goes back to the manual search flow for its device type.
                            ThreadSafe.SetControlProperty(buttonSearchForKeypad, "Enabled", true);
                            ThreadSafe.SetControlProperty(buttonCancel, "Enabled", true);
                            ThreadSafe.SetControlProperty(buttonCancel, "Text", BUTTON_TEXT_EXIT);
                            ThreadSafe.SetControlProperty(progressBar1, "Value", 0);
                            if (CWCDeviceType == FirmwareUpload.DeviceType.Keypad)
                            {
                                WriteUnconnectedKeypadInstructions();
                                buttonSearchForKeypad.Text = SEARCH_FOR_KEYPAD;
                            }
                            else if (CWCDeviceType == FirmwareUpload.DeviceType.AdvancedKeypad)
                            {
                                WriteUnconnectedAdvancedKeypadInstructions();
                                buttonSearchForKeypad.Text = SEARCH_FOR_KEYPAD;
                            }
                            else if (CWCDeviceType == FirmwareUpload.DeviceType.Deragger)
                            {
                                WriteUnconnectedDeraggerInstructions();
                                buttonSearchForKeypad.Text = SEARCH_FOR_DERAGGERPORT;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Ignore any errors
            }
        }

        /// <summary>
        /// Runs for progress reports from the shared comms worker and copies each percentage to the
        /// progress bar.
        /// </summary>
        private void ProgressChangedHandler(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                // ProgressBar throws if the value lies outside its 0 to 100 range. The empty catch
                // ignores such a report, and the bar keeps its previous value.
                ThreadSafe.SetControlProperty(progressBar1, "Value", e.ProgressPercentage);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Loads the local firmware files for the device type and fills the grid. An empty list is
        /// turned into an exception with an empty message, which the catch turns into the long "no
        /// files" message.
        /// </summary>
        private void GetDeviceFirmwares(Boolean bShowMsg)
        {
            string error = string.Empty;
            string errorshort = string.Empty;
            try
            {
                List<FirmwareFileVersionInfo> files = null;
                FirmwareFileVersionInfo fw = null;

                string fwlocation = string.Empty;
                // The folder path is only used in the error text below, so the message tells the
                // user where to copy files.
                if (PrinoZa.FileUtils.LocalAppFiles.branding == PrinoZa.FileUtils.LocalAppFiles.Branding.VelviriaDTC)
                {
                    fwlocation = PrinoZa.FileUtils.LocalAppFiles.GetVelviriaDTCAppFilesLocation();
                }
                else
                {
                    fwlocation = PrinoZa.FileUtils.LocalAppFiles.GetDeraggerAppFilesLocation();
                }

                // Each device type uses its own local firmware lookup, and its error messages are
                // set up ahead of time for the catch.
                if (this.CWCDeviceType == FirmwareUpload.DeviceType.Keypad)
                {
                    files = FirmwareFileVersionInfo.GetLatestFirmware("*", FirmwareUpload.DeviceType.KeypadLocal, out fw);
                    error = "No Keypad firmware files found in folder " + fwlocation + Environment.NewLine  + Environment.NewLine + " Copy firmware files to this folder and try again.";
                    errorshort = "No Keypad firmware files found.";
                }
                else if (this.CWCDeviceType == FirmwareUpload.DeviceType.AdvancedKeypad)
                {
                    files = FirmwareFileVersionInfo.GetLatestFirmware("*", FirmwareUpload.DeviceType.AdvancedKeypadLocal, out fw);
                    error = "No Advanced Keypad firmware files found in folder " + fwlocation + Environment.NewLine  + Environment.NewLine + " Copy firmware files to this folder and try again.";
                    errorshort = "No Advanced Keypad firmware files found.";
                }
                else if (this.CWCDeviceType == FirmwareUpload.DeviceType.Deragger)
                {
                    files = FirmwareFileVersionInfo.GetLatestFirmware("*", FirmwareUpload.DeviceType.DeraggerLocal, out fw);
                    error = "No firmware files found in folder " + fwlocation + Environment.NewLine  + Environment.NewLine + " Copy firmware files to this folder and try again.";
                    errorshort = "No firmware files found.";
                }

                // A null list does nothing: no grid update and no message.
                if (files != null)
                {
                    if (files.Count == 0)
                    {
                        // The empty message marks "no files" for the catch. Exceptions from
                        // elsewhere usually carry a message, and those are not shown.
                        throw new Exception(string.Empty);
                    }

                    UpdateDataGridView(files);
                };
            }
            catch (Exception ex)
            {
                if (bShowMsg)
                {
                    // With bShowMsg true and an empty message, the detailed error is shown. For
                    // example, an empty Keypad list shows the Keypad text with the folder path.
                    if (ex.Message.Length == 0)
                    {
                        MessageBox.Show(error, errorshort, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
        }
        

        /// <summary>
        /// Update the data grid view with the latest firmware files available
        /// </summary>
        /// <param name="files"></param>
        private void UpdateDataGridView(List<FirmwareFileVersionInfo> files)
        {
            // Any exception from filling the grid is swallowed, which leaves the grid partly
            // filled and possibly with nothing selected.
            try
            {
                // Show these firmware's so they can be selected for upload to device.
                if (files.Count > 0)
                {
                    // Reverse the list so the latest is at the top
                    files.Reverse();
                    // Reverse changes the caller's list in place. The last file returned by
                    // GetLatestFirmware ends up in row 0, which the instructions call the latest.
                    dataGridViewFiles.Rows.Clear();

                    foreach (FirmwareFileVersionInfo fvi in files)
                    {
                        // The hardware revision is padded to two digits, so 3 shows as "03". The
                        // file info object is kept in the row's Tag for the selection handler.
                        int row = dataGridViewFiles.Rows.Add(fvi.FileName, string.Format("{0:00}", fvi.HardwareRevision), fvi.Version.AsString);
                        dataGridViewFiles.Rows[row].Tag = fvi;
                    }
                    // Clearing the selection and then selecting row 0 again forces a
                    // SelectionChanged. That sets SelectedFirmware to the top file without any
                    // user click.
                    dataGridViewFiles.ClearSelection();
                    if (dataGridViewFiles.Rows.Count > 0)
                    {
                        // False then true makes sure the Selected value changes, even if row 0 was
                        // already selected.
                        dataGridViewFiles.Rows[0].Selected = false;
                        dataGridViewFiles.Rows[0].Selected = true;
                        dataGridViewFiles.CurrentCell = dataGridViewFiles.Rows[0].Cells[0];
                    }
                };
            }
            catch (Exception)
            {
                // Ignore
            }
        }
        
        /// <summary>
        /// MultiSelect is off and selection is by full row, so SelectedRows holds at most one row.
        /// That row's Tag becomes the firmware every later upload uses.
        /// </summary>
        private void dataGridViewFiles_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                DataGridView dgv = sender as DataGridView;
                if (dgv != null)
                {
                    // SelectedRows is empty during ClearSelection and Rows.Clear, so
                    // SelectedFirmware keeps its last value then.
                    if (dgv.SelectedRows.Count > 0)
                    {
                        DataGridViewRow row = dgv.SelectedRows[0];
                        if (row != null)
                        {
                            // The cast gives null for a row without a Tag. The label is then left
                            // as it was.
                            SelectedFirmware = (FirmwareFileVersionInfo)row.Tag;
                            if (SelectedFirmware != null)
                            {
                                ThreadSafe.SetControlProperty(labelAnotherLabel, "Text", "Firmware file selected : " + SelectedFirmware.FileName);
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                // ignore
            }
        }

        /// <summary>
        /// The button's caption decides what a click does. For keypads, any caption other than
        /// UPLOAD_FIRMWARE starts the keypad search.
        /// </summary>
        private void buttonSearchForKeypad_Click(object sender, EventArgs e)
        {
            if (CWCDeviceType == FirmwareUpload.DeviceType.Keypad || CWCDeviceType == FirmwareUpload.DeviceType.AdvancedKeypad)
            {
                // The port found by SearchForPortBGW is still open, so the upload asks it to enter
                // bootloader mode first.
                if (buttonSearchForKeypad.Text == UPLOAD_FIRMWARE)
                {
                    UploadFirmware(true);
                    return;
                }

                // Find the Keypad if the search isnt completed
                if (!SearchForKeypadBGW.IsBusy)
                {
                    SearchForKeypadBGW.RunWorkerAsync();
                }
            }
            else if (CWCDeviceType == FirmwareUpload.DeviceType.Deragger)
            {
                // A passed-in port, or a completed port search, leads to the caption
                // UPLOAD_FIRMWARE, and the upload is queued right away.
                if (buttonSearchForKeypad.Text == UPLOAD_FIRMWARE)
                {
                    UploadDeraggerFirmware();
                    return;
                }

                // For a deragger, the port search starts only on an exact caption match, and the
                // IsBusy check keeps RunWorkerAsync from throwing while a search is running.
                if (buttonSearchForKeypad.Text == SEARCH_FOR_DERAGGERPORT)
                {
                    // Find the deragger if the search isnt completed
                    if (!SearchForDeraggerPortBGW.IsBusy)
                    {
                        SearchForDeraggerPortBGW.RunWorkerAsync();
                    }
                }
            }
        }

        /// <summary>
        /// With the Cancel caption this handler stops a running upload or keypad search. With any
        /// other caption it closes the dialog.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Both stops are requests. The upload ends when the comms code checks CancelUpload,
            // and the keypad search ends when its loop sees CancellationPending.
            if (buttonCancel.Text == BUTTON_TEXT_CANCEL)
            {
                if (UpdateFWRequest != null)
                {
                    // The flag is set only while the shared worker is busy, so a finished request
                    // is left alone.
                    if (UpdateFWRequest.FWInfo.Worker.IsBusy)
                    {
                        UpdateFWRequest.FWInfo.CancelUpload = true;
                    }
                }
                // CancelAsync is used only when the search is running. Its completion handler then
                // brings back the Exit caption.
                if (SearchForKeypadBGW.IsBusy)
                {
                    SearchForKeypadBGW.CancelAsync();
                }
            }
            else
            {
                // Closing runs KeypadFirmwareUpload_FormClosing, which unhooks this form from the
                // shared comms worker.
                Close();
            }
        }
    }
}
