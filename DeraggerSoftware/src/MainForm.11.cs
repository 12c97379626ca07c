/*
 * Builds the main window of the Deragger configuration tool: the constructor reads command-line
 * arguments into session settings, and the Load handler fills the shared SessionData state, loads
 * a DRG settings file, wires the background workers for comms and firmware checks, and shows the
 * Home screen. Screens are swapped in and out of panelMain, with SessionData.CurrentControl
 * recording which one is shown. The toolbar buttons shown for each screen are set in two places:
 * by each Show method after it adds its screen, and by panelMain_ControlAdded. DRG files can also
 * be opened from the File menu, which replaces the session settings and queues a screen refresh
 * through SessionData.AddCommsRequest.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Reflection;
using System.Globalization;
using DeraggerSoftware.Classes;
using DeraggerSoftware.Settings;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Management;
using DeraggerSoftware.AppClasses;
using System.Threading;
using Modbus.Data;
using DeraggerSoftware.UserControls.Dialogs;
using DeraggerSoftware.Updater;
using Microsoft.Win32;

namespace DeraggerSoftware
{
    public partial class MainForm : Form
    {
        #region Variables

        #region Controls
        /// <summary>
        /// Designer-created controls and components; their layout and event wiring come from
        /// InitializeComponent, which the constructor calls first.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.StatusStrip statusStripMain;
        private System.Windows.Forms.ToolStripStatusLabel connectionStatusLabel;
        private System.Windows.Forms.Panel panelDeragger;
        private System.Windows.Forms.PictureBox pictureBoxDeragger;
        private System.Windows.Forms.Panel panelLorlaro;
        private System.Windows.Forms.PictureBox pictureBoxLorlaro;
        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.Button buttonHome;
        private System.Windows.Forms.Button buttonApps;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusConnectionState;
        private System.Windows.Forms.Timer timerStatus;
        private System.Windows.Forms.MenuStrip menuStripMain;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorFile;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem communicationsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pCConnectToolStripMenuItem;
        private System.Windows.Forms.Timer DeraggerCommsMessageTimer;
        private System.Windows.Forms.Button buttonMotorProtection;
        private System.Windows.Forms.Button buttonRead;
        private System.Windows.Forms.Button buttonWrite;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button buttonWriteAll;
        private System.Windows.Forms.Button buttonReadAll;
        private System.Windows.Forms.ToolStripStatusLabel serialNumberStatusLabel;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusDeraggerVersion;
        private System.Windows.Forms.ToolStripMenuItem pCDisconnectToolStripMenuItem;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusSerialNumber;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusFirmwareVersion;
        private System.Windows.Forms.ToolStripMenuItem setRTCToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem readManualToolStripMenuItem;
        private System.Windows.Forms.Button btnAdvancedSettings;
        private System.Windows.Forms.Button buttonDefaults;
        private System.Windows.Forms.ToolStripMenuItem testDocumentToolStripMenuItem;
        private System.Windows.Forms.ToolTip toolTipMain;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusFirmwareVersionLabel;
        private System.Windows.Forms.Button buttonDigitalAssignment;
        private System.Windows.Forms.ToolStripMenuItem autoReadEnabledToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem enableWriteConfirmation;
        private System.Windows.Forms.ToolStripMenuItem offlineLoginToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem modbusPeekToolStripMenuItem;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusHardwareRevisionLabel;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusHardwareRevision;
        private System.Windows.Forms.ToolStripMenuItem autoReconnectToolStripMenuItem;
        #endregion

        #region Public
        /// <summary>
        /// Cleared to false in MainForm_Load before the status timer is started.
        /// </summary>
        public bool ConnectedLastPoll { get; set; }
        /// <summary>
        /// Context menu built in MainForm_Load with two items, named "Deragger" and "Keypad", that
        /// start a Deragger firmware update or a keypad firmware restore.
        /// </summary>
        public ContextMenuStrip CMnuStrip { get; set; }
        #endregion

        #region Private

        #region Logging
        /// <summary>
        /// Static wrapper over the static myLogFile field, so the path is shared by every MainForm
        /// instance. The constructor sets it from the -L argument, combined with the local app
        /// folder.
        /// </summary>
        public static string LogFile
        {
            get { return MainForm.myLogFile; }
            set { MainForm.myLogFile = value; }
        }
        #endregion

        #region Update firmware
        /// <summary>
        /// Worker created in MainForm_Load with cancellation support; its DoWork and completion
        /// handlers check the firmware version.
        /// </summary>
        BackgroundWorker CheckFirmwareVersionBGW { get; set; }
        /// <summary>
        /// Worker created in MainForm_Load with cancellation support that runs the firmware update.
        /// </summary>
        BackgroundWorker UpdateFirmwareBGW { get; set; }
        /// <summary>
        /// Worker started once from MainForm_Load, unless it is already busy, to look for newer
        /// firmware.
        /// </summary>
        BackgroundWorker CheckFTPServerForNewFirmwareBGW { get; set; }
        string FirmwareFileName { get; set; }
        string BootloaderFileName { get; set; }
        /// <summary>
        /// Readers start as null in MainForm_Load; they are for the firmware and bootloader files
        /// named by the two properties above.
        /// </summary>
        BinaryReader FirmwareFileReader { get; set; }
        BinaryReader BootLoaderFileReader { get; set; }
        /// <summary>
        /// Cleared to false in MainForm_Load.
        /// </summary>
        Boolean QuitProgramIfNoNewFirmwareFound { get; set; }

        /// <summary>
        /// Starts as an empty list in MainForm_Load; it holds click times as DateTime values.
        /// </summary>
        private List<DateTime> FirmwareUpdateClicks { get; set; }
        /// <summary>
        /// Reset to zero in MainForm_Load.
        /// </summary>
        private int ExitClicks { get; set; }
        #endregion

        #region Command line argument
        /// <summary>
        /// Set from the -C, -U and -P arguments. MainForm_Load starts a connection only when all
        /// three are non-empty.
        /// </summary>
        string CommandLineArgComPort { get; set; }
        string CommandLineArgUserID { get; set; }
        string CommandLineArgUserPWD { get; set; }
        #endregion

        #endregion

        #endregion
        #region Constructor / Destructor
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="args"></param>
        public MainForm(string[] args)
        {
            // Must run first, because the argument parsing below can make
            // modbusPeekToolStripMenuItem visible, and that control only exists after this call.
            InitializeComponent();
            SessionData.CommandLineDRGFile = string.Empty; //setup command line argument later if dragger//lorlaro

            SessionData.CommsReadWriteTimeoutMs = DEFAULT_COMMS_TIMEOUT_MS; //default if not specified by command line
            // A DRG file is taken from the command line only when it is the single argument, ends
            // in uppercase "DRG" (EndsWith with no options is case-sensitive, so ".drg" is
            // skipped) and exists on disk.
            if (args.Count() == 1)
            {
                if (args[0].EndsWith("DRG"))
                {
                    if (File.Exists(args[0]))
                    {
                        SessionData.CommandLineDRGFile = args[0];
                    }
                }
            }

            // Base folder for a relative log file name given with -L.
            string AppFolder = LocalAppFiles.GetLocation();

            #region Parse command line
            // Everything below is wrapped so that a malformed argument list never stops the form
            // from being built; on any exception the values keep their empty defaults.
            try
            {
                String ArgList = string.Empty;
                CommandLineArgComPort = string.Empty;
                CommandLineArgUserID = string.Empty;
                CommandLineArgUserPWD = string.Empty;

                // Joins all arguments into one string, starting a new comma-separated part only at
                // an argument that begins with "-". An argument without a leading "-" is appended
                // to the one before it with no separator, so the split pieces "-Lmy" and
                // "log.txt#" become "-Lmylog.txt#".
                foreach (String arg in args)
                {
                    if (arg.StartsWith("-") && ArgList.Length > 0)
                    {
                        ArgList += ",";
                    }
                    ArgList += arg;
                }
                // Splits into one "-Xvalue#" piece per switch and drops empty entries. A comma
                // inside a value also splits it here.
                String[] ArgParts = ArgList.Split(new string[] { "," },
                                                      StringSplitOptions.RemoveEmptyEntries);

                // One letter after "-", then a greedy value up to the last "#" in the piece.
                // Regex.Match is not anchored, so "-Ccom3#" gives argument "C" and value "com3",
                // and "-Lfile#x#" gives the value "file#x".
                String ArgPattern = @"-(?<argument>[a-zA-Z])(?<value>.+)#";
                foreach (String ArgPair in ArgParts)
                {

                    // When a piece does not match, the groups are empty strings, so Argument is ""
                    // and none of the branches below is taken.
                    Match M = Regex.Match(ArgPair, ArgPattern, RegexOptions.IgnorePatternWhitespace);
                    if (M != null)
                    {
                        // Upper-cased so "-c" and "-C" are treated the same; the value keeps its
                        // case.
                        String Argument = M.Groups["argument"].Value.ToUpper();
                        String Value = M.Groups["value"].Value;

                        if (Argument == "L") /* Log file name */
                        {
                            // Path.Combine returns Value unchanged when Value is an absolute path,
                            // so -L accepts both relative and absolute names.
                            LogFile = Path.Combine(AppFolder, Value);
                        }
                        else if (Argument == "C")
                        {
                            CommandLineArgComPort = string.Copy(Value);
                        }
                        else if (Argument == "U")
                        {
                            CommandLineArgUserID = Value;
                        }
                        else if (Argument == "P")
                        {
                            CommandLineArgUserPWD = Value;
                        }
                        else if (Argument == "M")
                        {
                            //show/hide modbus test - for debug only!
                            modbusPeekToolStripMenuItem.Visible = true;
                        }
                        else if (Argument == "T")
                        {
                            // The timeout can only be raised: for example, -T5000# replaces the
                            // default only when 5000 is greater than DEFAULT_COMMS_TIMEOUT_MS. A
                            // non-numeric value is ignored and the default stays.
                            try
                            {
                                int BigTimeout = Int32.Parse(Value);
                                if (BigTimeout > DEFAULT_COMMS_TIMEOUT_MS)
                                {
                                    SessionData.CommsReadWriteTimeoutMs = BigTimeout;
                                }
                            }
                            catch (Exception) { }
                        }
                    }

                }
            }
            catch (Exception) { }
            #endregion

            // Written after parsing so that a -L log file name is already in effect for this first
            // entry.
            Log(MethodInfo.GetCurrentMethod(), "Program starting");
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Runs the start-up setup in a fixed order: shared session state, Home screen, DRG file,
        /// firmware workers, optional command-line connect, then the status timer. Any exception is
        /// caught at the end and only its message is read, so a failure part-way leaves the status
        /// timer disabled.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            try
            {
                // Register descriptions must be loaded before any screen or request looks them up.
                RegisterExtraDetails.InitRegisterDescriptions(); // compulsory

                //to load all assemblies, can set a break point here to check set up and initialisation
                RegisterExtraDetails.GetRegisterDescription((object)EnumData.ReadWriteRegisterAddresses.numberOfStarts);  //some random regs to initialise
                // Kept off while the session state below is being built, and turned back on as the
                // last step.
                timerStatus.Enabled = false;

                // Folder of the running executable; Defaults.DRG is looked for here.
                string ApplicationFolder = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

                // Set class members.
                SessionData.ConnectionStatus = EnumData.ConnectionStatus.NotConnected;
                SessionData.DeraggerComms = null;
                SessionData.MBUSMasterDeragger = null;
                // Comms manager worker. Cancellation support lets other code stop it, for example
                // when a file is opened.
                SessionData.DeraggerCommsManagerBGW = new BackgroundWorker();
                SessionData.DeraggerCommsManagerBGW.WorkerReportsProgress = true;
                // Holds register values read by the read-all request, keyed by register address.
                SessionData.RegisterReadAllCollection = new Dictionary<ushort, ushort>();
                SessionData.DeraggerCommsManagerBGW.WorkerSupportsCancellation = true; // to allow file opening
                SessionData.AutoReadEnabled = true; //default

                SessionData.DeraggerCommsManagerBGW.DoWork +=
                     new DoWorkEventHandler(DeraggerCommsManagerBGW_DoWork);

                SessionData.DeraggerCommsManagerBGW.RunWorkerCompleted +=
                    new RunWorkerCompletedEventHandler(DeraggerCommsManagerBGW_RunWorkerCompleted);

                SessionData.SuspendCommsRequests = false;
                SessionData.OP_Assignment = SessionData.InputOutputFunction.Unassigned;
                SessionData.ReadSSRAssignment = false;
                SessionData.LoggedInStopwatch = new Stopwatch();
                SessionData.CountersSavedInFileTimeStamp = DateTime.MinValue;
                SessionData.RestrictedAccess = false;  //allow service layer access by default
                SessionData.OfflineLogin = false; //allow not connected screen access by default
                SessionData.FirmwareVersionInitialized = false;
                SessionData.FirmwareFileVersionInfo = null;
                SessionData.FirmwareVersion = null;
                // Int32.MinValue marks the hardware revision as not yet read.
                SessionData.HardwareRevisionNumber = Int32.MinValue;
                SessionData.LoggedInSlaveID = 1; //set default
                // Registers this form in SessionData so code outside the form can reach it.
                SessionData.MainForm = this;
                // A fresh settings object is the fallback when no DRG file can be loaded below.
                SessionData.DeraggerSetting = new DeraggerSettings();
                ConnectedLastPoll = false;
                buttonDefaults.Text = "Load Defaults";

                // Create the default menu.
                CreateHomeMenu();

                #region Load DRG
                // Load the Defaults.DRG file.
                try
                {
                    // A DRG given on the command line is used when it still exists; otherwise
                    // Defaults.DRG next to the executable is used.
                    string DRGpath = string.Empty;

                    //command line should typically only open file defaults - but who knows, might access other files
                    if (File.Exists(SessionData.CommandLineDRGFile))
                    {
                        DRGpath = SessionData.CommandLineDRGFile;
                    }
                    else
                    {
                        DRGpath = Path.Combine(ApplicationFolder, "Defaults.DRG");
                    }

                    XmlSerializer Serializer = new XmlSerializer(typeof(DeraggerSettings));

                    // If the file is missing or its XML does not match DeraggerSettings, the catch
                    // below skips the rest of this block. The fresh settings from above stay in
                    // place and the button keeps the text "Load Defaults".
                    StreamReader DSReader = new StreamReader(DRGpath);
                    SessionData.DeraggerSetting = (DeraggerSettings)Serializer.Deserialize(DSReader);
                    DSReader.Close();

                    // Copies the loaded values in as the defaults, so the defaults button now
                    // restores the file's settings; its caption is changed to match.
                    SessionData.DeraggerSetting.CopyValuesToDefaults();
                    buttonDefaults.Text = "Load DRG file settings";
                    SessionData.WriteAllSettingsEnabled = true; // dont' need full comms to have a DRG

                    // CreateHomeMenu has already run while WriteAllSettingsEnabled was still
                    // false, so the Write All button is shown here once a file has loaded.
                    if (SessionData.CurrentControl != null && SessionData.CurrentControl.GetType() == typeof(Home))
                    {
                        buttonWriteAll.Visible = true;
                    }
                }
                catch (Exception) { }
                #endregion

                // Handle the APM changed event.
                SystemEvents.PowerModeChanged += new
                    PowerModeChangedEventHandler(OnPowerModeChanged);

                #region Update/restore settings
                // Create the context menu strip.
                CMnuStrip = new ContextMenuStrip();

                // The Name values "Deragger" and "Keypad" label the two firmware menu items.
                ToolStripMenuItem Item1 = new ToolStripMenuItem("Update Deragger firmware");
                Item1.Name = "Deragger";
                Item1.Click += new EventHandler(UpgradeFirmWare_Click);
                CMnuStrip.Items.AddRange(new ToolStripItem[] { Item1 });

                // Add menu item.
                ToolStripMenuItem Item2 = new ToolStripMenuItem("Restore Keypad firmware");
                Item2.Name = "Keypad";
                Item2.Click += new EventHandler(UpgradeKeypadFirmWare_Click);
                CMnuStrip.Items.AddRange(new ToolStripItem[] { Item2 });

                // Everything we need to check firmware versions.
                CheckFirmwareVersionBGW = new BackgroundWorker();
                CheckFirmwareVersionBGW.WorkerSupportsCancellation = true;

                CheckFirmwareVersionBGW.DoWork += new DoWorkEventHandler
                                       (CheckFirmwareVersionBGW_DoWork);

                CheckFirmwareVersionBGW.RunWorkerCompleted +=
                             new RunWorkerCompletedEventHandler
                                            (CheckFirmwareVersionBGW_RunWorkerCompleted);

                UpdateFirmwareBGW = new BackgroundWorker();
                UpdateFirmwareBGW.WorkerSupportsCancellation = true;

                UpdateFirmwareBGW.DoWork += new DoWorkEventHandler
                                        (UpdateFirmwareBGW_DoWork);

                UpdateFirmwareBGW.RunWorkerCompleted +=
                             new RunWorkerCompletedEventHandler
                                            (UpdateFirmwareBGW_RunWorkerCompleted);

                CheckFTPServerForNewFirmwareBGW = new BackgroundWorker();

                CheckFTPServerForNewFirmwareBGW.DoWork += new DoWorkEventHandler
                                        (CheckFTPServerForNewFirmwareBGW_DoWork);

                CheckFTPServerForNewFirmwareBGW.RunWorkerCompleted +=
                             new RunWorkerCompletedEventHandler
                                            (CheckFTPServerForNewFirmwareBGW_RunWorkerCompleted);

                // Starts the newer-firmware check in the background during start-up; the IsBusy
                // guard stops a second start while one is still running.
                if (!CheckFTPServerForNewFirmwareBGW.IsBusy)
                    CheckFTPServerForNewFirmwareBGW.RunWorkerAsync();

                // Firmware update state starts empty: no file names, no open readers, no recorded
                // clicks.
                FirmwareFileName = string.Empty;
                BootloaderFileName = string.Empty;
                FirmwareFileReader = null;
                BootLoaderFileReader = null;
                QuitProgramIfNoNewFirmwareFound = false;
                FirmwareUpdateClicks = new List<DateTime>();
                ExitClicks = 0;
                #endregion

                #region Command Line connect
                //try command line connect
                if (CommandLineArgComPort != string.Empty && CommandLineArgUserID != string.Empty && CommandLineArgUserPWD != string.Empty)//command line
                {
                    // Reuses the menu handler for the connect, passing null sender and args; it
                    // runs only when -C, -U and -P were all given.
                    pCConnectToolStripMenuItem_Click(null, null);
                }
                #endregion

                #region Get Auto-Reconnect
                // Reads the saved auto-reconnect preference so the menu tick matches it.
                ConnectToPC appSettings = new ConnectToPC();
                autoReconnectToolStripMenuItem.Checked = appSettings.AutoReconnect;
                #endregion
                #region Update Auto-Setpoint Menu item

                AutoConnectUpdate();

                #endregion
                timerStatus.Enabled = true;
            }
            catch (Exception ex)
            {
                // The message is read but not shown or logged.
                string Err = ex.Message;
            }
        }

        /// <summary>
        /// For PC shutdown/sleep
        /// </summary>
        private void OnPowerModeChanged(object sender, PowerModeChangedEventArgs e)
        {
            // Only a suspend is handled: the device link is dropped before the PC sleeps. Resume
            // and other power modes do nothing here.
            if (e.Mode == Microsoft.Win32.PowerModes.Suspend)
            {
                Log(MethodInfo.GetCurrentMethod(), "Power saving sleep. Disconnecting comms.");
                DisconnectFromDeragger();
            }
        }


        /// <summary>
        /// Create the home menu.
        /// </summary>
        private void CreateHomeMenu()
        {
            // Adds the Home screen without clearing panelMain, so callers must clear it first;
            // ShowHomeMenu does, and at load the panel starts with no screen added by this code.
            // CurrentControl is set only after the Add.
            Home hm = new Home(panelMain);
            panelMain.Controls.Add(hm);
            SessionData.CurrentControl = hm;
            buttonHome.Visible = false;
            buttonApps.Visible = false;
            buttonMotorProtection.Visible = false;
            buttonDigitalAssignment.Visible = false;
            btnAdvancedSettings.Visible = false;
            buttonWrite.Visible = false;
            buttonRead.Visible = false;
            // On Home only Read All is shown; Write All also appears when a DRG has been loaded or
            // write-all was otherwise enabled.
            buttonReadAll.Visible = true;
            buttonDefaults.Visible = false;

            setRTCToolStripMenuItem.Visible = true;
            if (SessionData.WriteAllSettingsEnabled)
            {
                buttonWriteAll.Visible = true;
            }
        }

        /// <summary>
        /// Show the Home menu.
        /// </summary>
        private void ShowHomeMenu()
        {
            // SessionData.CurrentControl must already be set (MainForm_Load sets it through
            // CreateHomeMenu), otherwise GetType throws. The panel is rebuilt only when another
            // screen is showing, so clicking Home while on Home does nothing.
            if (SessionData.CurrentControl.GetType() != typeof(Home))
            {
                panelMain.Controls.Clear();
                CreateHomeMenu();
            }
        }


        /// <summary>
        /// Show the Home menu when the picturebox is clicked.
        /// </summary>
        private void pictureBoxDeragger_Click(object sender, EventArgs e)
        {
            ShowHomeMenu();
        }

        /// <summary>
        /// Show the Home menu when the button is clicked.
        /// </summary>
        private void buttonHome_Click(object sender, EventArgs e)
        {
            ShowHomeMenu();
        }

        /// <summary>
        /// Default all settings.
        /// </summary>
        private void buttonDefaults_Click(object sender, EventArgs e)
        {
            try
            {
                // Loading defaults goes through the comms request queue rather than being done
                // here; an exception while queuing is ignored.
                LoadDefaultsRequest Comms = new LoadDefaultsRequest();
                SessionData.AddCommsRequest((CommsRequest)Comms);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Show the applications menu.
        /// </summary>
        private void ShowAppsMenu()
        {
            // Rebuilds the panel only when the applications screen is not already shown. The
            // buttons are hidden after the Add, so these settings win over anything
            // panelMain_ControlAdded set for the screen that was replaced.
            if (SessionData.CurrentControl.GetType() != typeof(Applications))
            {
                panelMain.Controls.Clear();
                Applications apps = new Applications(panelMain);
                panelMain.Controls.Add(apps);
                SessionData.CurrentControl = apps;

                buttonDigitalAssignment.Visible = false;
                buttonApps.Visible = false;
                buttonRead.Visible = false;
                buttonWrite.Visible = false;
                buttonReadAll.Visible = false;
                buttonWriteAll.Visible = false;
                buttonRead.Visible = false;
                buttonDefaults.Visible = false;
                buttonWrite.Visible = false;
                buttonReadAll.Visible = false;
                buttonWriteAll.Visible = false;
            }
        }

        /// <summary>
        /// Show the app menu when the app button is clicked.
        /// </summary>
        private void buttonApps_Click(object sender, EventArgs e)
        {
            ShowAppsMenu();
        }

        /// <summary>
        /// Show the motor protection menu.
        /// </summary>
        private void ShowMotorProtectionMenu()
        {
            // Same pattern as ShowAppsMenu: clear, add the new screen, record it in
            // CurrentControl, then hide the buttons that do not apply.
            if (SessionData.CurrentControl.GetType() != typeof(MotorProtection))
            {
                panelMain.Controls.Clear();
                MotorProtection mp = new MotorProtection(panelMain);
                panelMain.Controls.Add(mp);
                SessionData.CurrentControl = mp;

                buttonMotorProtection.Visible = false;
                buttonDigitalAssignment.Visible = false;
                buttonRead.Visible = false;
                buttonWrite.Visible = false;
                buttonReadAll.Visible = false;
                buttonWriteAll.Visible = false;
                buttonDefaults.Visible = false;
            }
        }

        /// <summary>
        /// Show the motor protection menu when the motor protection button is clicked.
        /// </summary>
        private void buttonMotorProtection_Click(object sender, EventArgs e)
        {
            ShowMotorProtectionMenu();
        }

        /// <summary>
        /// Show the advanced settings menu.
        /// </summary>
        private void ShowAdvancedMenu()
        {
            // Same pattern for the advanced settings screen; its own button is hidden while it is
            // showing.
            if (SessionData.CurrentControl.GetType() != typeof(ExtraSettings))
            {
                panelMain.Controls.Clear();
                ExtraSettings es = new ExtraSettings(panelMain);
                panelMain.Controls.Add(es);
                SessionData.CurrentControl = es;

                btnAdvancedSettings.Visible = false;
                buttonRead.Visible = false;
                buttonDigitalAssignment.Visible = false;
                buttonWrite.Visible = false;
                buttonReadAll.Visible = false;
                buttonWriteAll.Visible = false;
                buttonDefaults.Visible = false;
            }
        }

        /// <summary>
        /// Show the advanced settings menu when the advanced settings button is clicked.
        /// </summary>
        private void btnAdvancedSettings_Click(object sender, EventArgs e)
        {
            ShowAdvancedMenu();
        }

        /// <summary>
        /// Picks one of two screens: MappableInputsOutputs when
        /// SessionData.UseMappableInputsOutputs is set, otherwise V6DigitalAssignment. The type
        /// check is against V6DigitalAssignment only, so when MappableInputsOutputs is current this
        /// rebuilds the screen.
        /// </summary>
        private void ShowDigitalAssignmentScreen()
        {
            if (SessionData.CurrentControl.GetType() != typeof(V6DigitalAssignment))
            {
                panelMain.Controls.Clear();

                if (SessionData.UseMappableInputsOutputs)
                {
                    MappableInputsOutputs mp = new MappableInputsOutputs(panelMain);
                    panelMain.Controls.Add(mp);
                    SessionData.CurrentControl = mp;
                }
                else
                {
                    V6DigitalAssignment ida = new V6DigitalAssignment(panelMain);
                    panelMain.Controls.Add(ida);
                    SessionData.CurrentControl = ida;
                }

                // Unlike the other Show methods, this one shows Read, Write, Defaults and Advanced
                // for the new screen.
                buttonMotorProtection.Visible = false;
                buttonDigitalAssignment.Visible = false;
                btnAdvancedSettings.Visible = true;
                buttonRead.Visible = true;
                buttonWrite.Visible = true;
                buttonReadAll.Visible = false;
                buttonWriteAll.Visible = false;
                buttonDefaults.Visible = true;
            }
        }

        /// <summary>
        /// Show the V6DigitalAssignment screen.
        /// </summary>
        private void buttonDigitalAssignment_Click(object sender, EventArgs e)
        {
            ShowDigitalAssignmentScreen();
        }

        /// <summary>
        /// ControlAdded handler.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panelMain_ControlAdded(object sender, ControlEventArgs e)
        {
            // Decides from SessionData.CurrentControl, not from e.Control. The Show methods in
            // this file assign CurrentControl only after panelMain.Controls.Add, so when this runs
            // inside those Add calls it sees the screen being replaced. Each block below only
            // turns buttons on, apart from this one hiding Read All and Write All away from Home;
            // buttons not named keep their previous state.
            if (SessionData.CurrentControl != null && SessionData.CurrentControl.GetType() != typeof(Home))
            {
                buttonHome.Visible = true;
                buttonReadAll.Visible = false;
                buttonWriteAll.Visible = false;
            }

            // On Home the Write All button depends on WriteAllSettingsEnabled, which is set once a
            // DRG file has loaded.
            if (SessionData.CurrentControl != null && SessionData.CurrentControl.GetType() == typeof(Home))
            {
                buttonReadAll.Visible = true;
                if (SessionData.WriteAllSettingsEnabled)
                {
                    buttonWriteAll.Visible = true;
                }
            }

            // Electrical protection screens get a Motor Protection button to go back, plus Read,
            // Write and Defaults.
            if (SessionData.CurrentControl != null && (SessionData.CurrentControl.GetType() == typeof(Voltage) || SessionData.CurrentControl.GetType() == typeof(Frequency) ||
                SessionData.CurrentControl.GetType() == typeof(PhaseProtection) || SessionData.CurrentControl.GetType() == typeof(VirtualDigitalAction) ||
                SessionData.CurrentControl.GetType() == typeof(Current)))
            {
                buttonMotorProtection.Visible = true;
                buttonRead.Visible = true;
                buttonWrite.Visible = true;
                buttonDefaults.Visible = true;
            }

            // Application screens get an Applications button to go back, plus Read, Write and
            // Defaults.
            if (SessionData.CurrentControl != null && (SessionData.CurrentControl.GetType() == typeof(AntiRagging) || SessionData.CurrentControl.GetType() == typeof(DryWellProtection) ||
                SessionData.CurrentControl.GetType() == typeof(OdourControl) || SessionData.CurrentControl.GetType() == typeof(DynamicSetpoints) ||
                SessionData.CurrentControl.GetType() == typeof(SelectiveSetpoints) || SessionData.CurrentControl.GetType() == typeof(FlowApplications) ||
                SessionData.CurrentControl.GetType() == typeof(VolumeControl) || SessionData.CurrentControl.GetType() == typeof(WetWellCleanCycle)))
            {
                buttonApps.Visible = true;
                buttonRead.Visible = true;
                buttonWrite.Visible = true;
                buttonDefaults.Visible = true;
            }

            // Measured flow gets Read and Write but no Defaults button.
            if (SessionData.CurrentControl != null && (SessionData.CurrentControl.GetType() == typeof(MeasuredFlow)))
            {
                buttonApps.Visible = true;
                buttonRead.Visible = true;
                buttonWrite.Visible = true;
            }

            if (SessionData.CurrentControl != null && (SessionData.CurrentControl.GetType() == typeof(Analogues)))
            {
                buttonRead.Visible = true;
                buttonWrite.Visible = true;
                buttonDefaults.Visible = true;
                btnAdvancedSettings.Visible = true;
            }

            if (SessionData.CurrentControl != null && (SessionData.CurrentControl.GetType() == typeof(CommunicatonSettings)))
            {
                buttonRead.Visible = true;
                buttonWrite.Visible = true;
                buttonDefaults.Visible = true;
                btnAdvancedSettings.Visible = true;
            }

            if (SessionData.CurrentControl != null && (SessionData.CurrentControl.GetType() == typeof(Scaling)))
            {
                btnAdvancedSettings.Visible = true;
                buttonRead.Visible = true;
                buttonWrite.Visible = true;
                buttonDefaults.Visible = true;
            }

            if (SessionData.CurrentControl != null &&
                (SessionData.CurrentControl.GetType() == typeof(V6DigitalAssignment)))
            {
                btnAdvancedSettings.Visible = true;
                buttonRead.Visible = true;
                buttonWrite.Visible = true;
                buttonDefaults.Visible = true;
            }

            if (SessionData.CurrentControl != null &&
                (SessionData.CurrentControl.GetType() == typeof(MappableInputsOutputs)))
            {
                btnAdvancedSettings.Visible = true;
                buttonRead.Visible = true;
                buttonWrite.Visible = true;
                buttonDefaults.Visible = true;
            }


            // The input/output settings screen links back to the digital assignment screen.
            if (SessionData.CurrentControl != null && (SessionData.CurrentControl.GetType() == typeof(IP_OP_SettingsControl)))
            {
                buttonRead.Visible = true;
                buttonWrite.Visible = true;
                buttonDefaults.Visible = true;
                buttonDigitalAssignment.Visible = true;
            }

            if (SessionData.CurrentControl != null && (SessionData.CurrentControl.GetType() == typeof(TemperatureMonitoring)))
            {
                btnAdvancedSettings.Visible = true;
                buttonRead.Visible = true;
                buttonWrite.Visible = true;
                buttonDefaults.Visible = true;
            }

            if (SessionData.CurrentControl != null && (SessionData.CurrentControl.GetType() == typeof(ProfibusSettings)))
            {
                btnAdvancedSettings.Visible = true;
                buttonRead.Visible = true;
                buttonWrite.Visible = true;
                buttonDefaults.Visible = true;
            }

            if (SessionData.CurrentControl != null && (SessionData.CurrentControl.GetType() == typeof(BasicFunction)))
            {
                buttonRead.Visible = true;
                buttonWrite.Visible = true;
                buttonDefaults.Visible = true;
            }

            if (SessionData.CurrentControl != null && (SessionData.CurrentControl.GetType() == typeof(Diagnostics)))
            {
                buttonRead.Visible = true;
                buttonWrite.Visible = true;
                buttonDefaults.Visible = true;
            }
        }
        #endregion

        /// <summary>
        /// Open an existing file.
        /// </summary>
        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Lets the user pick a .DRG file, deserializes it into the session settings and queues
            // a screen refresh. Cancelling the dialog returns before anything changes.
            OpenFileDialog ofd = new OpenFileDialog();

            //dialog box filter
            string openFilter = "Deragger configuration files(*.DRG)|*.DRG";
            ofd.Filter = openFilter;
            ofd.DefaultExt = "DRG";
            ofd.Title = "Select a DRG file";

            // Open the file using the InitialDirectory.
            DialogResult dr = ofd.ShowDialog();

            // See if we have a file to process
            if (dr != DialogResult.OK)
                return;

            try
            {
                // SessionData.DeraggerSetting is only replaced once Deserialize returns, so an
                // unreadable or invalid file leaves the current settings in place and the outer
                // catch ends the method quietly.
                XmlSerializer Serializer = new XmlSerializer(typeof(DeraggerSettings));

                StreamReader DSReader = new StreamReader(ofd.FileName);
                SessionData.DeraggerSetting = (DeraggerSettings)Serializer.Deserialize(DSReader);
                DSReader.Close();

                // Write All is allowed once a file is loaded, even without a device connection.
                SessionData.WriteAllSettingsEnabled = true;  // dont' need full comms to have a DRG
                if (SessionData.CurrentControl != null && SessionData.CurrentControl.GetType() == typeof(Home))
                {
                    buttonWriteAll.Visible = true;
                }

                // The timestamp must be a two-digit day, the full English month name, a four-digit
                // year and 24-hour time, parsed with the invariant culture. Any parse failure,
                // including missing counters in the file, sets it to DateTime.MinValue.
                try
                {
                    string dateFormat = "dd MMMM yyyy HH:mm:ss";
                    SessionData.CountersSavedInFileTimeStamp =
                        DateTime.ParseExact(SessionData.DeraggerSetting.DeraggerCounters.CountersSavedInFileTimeStamp,
                                             dateFormat,
                                             CultureInfo.InvariantCulture);
                }
                catch (Exception) { SessionData.CountersSavedInFileTimeStamp = DateTime.MinValue; }

                // As in MainForm_Load, the file's values become the defaults and the defaults
                // button caption is changed to match.
                SessionData.DeraggerSetting.CopyValuesToDefaults();
                buttonDefaults.Text = "Load DRG file settings";

                // The refresh goes through the comms queue with OpenedDRG set, so the current
                // screen reloads from the file's settings.
                SessionData.AddCommsRequest(new RefreshScreenRequest() { OpenedDRG = true });

                //show file's firmware in status bar
                if (SessionData.ConnectionStatus == EnumData.ConnectionStatus.FileView)
                {
                    // The status bar shows the file's firmware, serial number and hardware
                    // revision only in FileView mode, so these labels are left alone while a
                    // device is connected.
                    toolStripStatusFirmwareVersion.Text = SessionData.DeraggerSetting.DeraggerTestDocumentation.FirmwareVersion;
                    toolStripStatusSerialNumber.Text = SessionData.DeraggerSetting.DeraggerTestDocumentation.SerialNumber;
                    toolStripStatusHardwareRevision.Text = SessionData.DeraggerSetting.DeraggerTestDocumentation.HardwareRevision;
                }

            }
            catch (Exception) { }

        }

        /// <summary>
        /// Save service record.
        /// </summary>
        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Saving is handled by the SaveDRG dialog, shown modally; this handler does nothing
            // with the result it returns.
            SaveDRG sdrg = new SaveDRG();
            DialogResult dr = sdrg.ShowDialog();
        }
    }
}
