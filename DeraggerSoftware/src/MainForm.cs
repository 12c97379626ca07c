/*
 * Sets up the application's main window: it reads command-line options, prepares the shared
 * SessionData state, and switches the screen shown in panelMain. The constructor joins the raw
 * arguments and turns them into a DRG file path, a log file name, connection details and comms
 * settings. MainForm_Load then resets SessionData, wires the comms and firmware background
 * workers, and loads settings from a DRG file. After that it opens a connection only if the
 * constructor captured a port, user and password, and it enables the status timer last. Each Show
 * method replaces the single control in panelMain, records it in SessionData.CurrentControl and
 * sets which toolbar buttons are visible.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using System.Reflection;
using System.IO;
using System.Xml.Serialization;
using System.Diagnostics;
using DeraggerSoftware.Classes;
using PrinoZa.DeviceUtils;
using PrinoZa.FileUtils;
using System.Drawing;
using System.Text.RegularExpressions;
using System.ComponentModel;
using System.Linq;
using System.Net.Http;
using System.Net.NetworkInformation;

namespace DeraggerSoftware
{
	public partial class MainForm : Form
	{
		#region Controls

		private DeviceID LastDeviceIdentifier;
		private DeviceUsage LastDeviceDescriptor;
		private IContainer components;
		private StatusStrip statusStripMain;
		private ToolStripStatusLabel connectionStatusLabel;
		private Panel panelDeragger;
		private PictureBox pictureBoxDeragger;
		private Panel panelLorlaro;
		private PictureBox pictureBoxLorlaro;
		private Panel panelMain;
		private Button buttonHome;
		private Button buttonApps;
		private ToolStripStatusLabel toolStripStatusConnectionState;
		/// <summary>
		/// Turned off at the start of MainForm_Load and turned back on only as its final step, so
		/// it never ticks while SessionData is half set up.
		/// </summary>
		private System.Windows.Forms.Timer timerStatus;
		private MenuStrip menuStripMain;
		private ToolStripMenuItem fileToolStripMenuItem;
		private ToolStripMenuItem openToolStripMenuItem;
		private ToolStripMenuItem saveToolStripMenuItem;
		private ToolStripSeparator toolStripSeparatorFile;
		private ToolStripMenuItem exitToolStripMenuItem;
		private ToolStripMenuItem aboutToolStripMenuItem;
		private ToolStripMenuItem communicationsToolStripMenuItem;
		private ToolStripMenuItem pCConnectToolStripMenuItem;
		private System.Windows.Forms.Timer DeraggerCommsMessageTimer;
		private Button buttonMotorProtection;
		private Button buttonRead;
		private Button buttonWrite;
		private Label label1;
		private Button buttonWriteAll;
		private Button buttonReadAll;
		private ToolStripStatusLabel serialNumberStatusLabel;
		private ToolStripStatusLabel toolStripStatusDeraggerVersion;
		private ToolStripMenuItem pCDisconnectToolStripMenuItem;
		private ToolStripStatusLabel toolStripStatusSerialNumber;
		private ToolStripStatusLabel toolStripStatusFirmwareVersion;
		private ToolStripMenuItem setRTCToolStripMenuItem;
		private ToolStripMenuItem readManualToolStripMenuItem;
		private Button btnAdvancedSettings;
		private Button buttonDefaults;
		private ToolStripMenuItem testDocumentToolStripMenuItem;
		private ToolTip toolTipMain;
		private ToolStripStatusLabel toolStripStatusFirmwareVersionLabel;
		private Button buttonDigitalAssignment;
		private ToolStripMenuItem autoReadEnabledToolStripMenuItem;
		private ToolStripMenuItem enableWriteConfirmation;
		private ToolStripMenuItem offlineLoginToolStripMenuItem;
		/// <summary>
		/// Hidden unless a -M option is matched while the constructor parses its arguments.
		/// </summary>
		private ToolStripMenuItem modbusPeekToolStripMenuItem;
		private ToolStripStatusLabel toolStripStatusHardwareRevisionLabel;
		private ToolStripStatusLabel toolStripStatusHardwareRevision;
		private ToolStripMenuItem autoReconnectToolStripMenuItem;
		private ToolStripMenuItem openAppDataFolderToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripMenuItem checkForUpdateToolStripMenuItem;
		private ToolStripMenuItem IPConnectToolStripMenuItem;
		private Button buttonCheckCTOrientation;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripMenuItem stopwatchToolStripMenuItem;
		private ToolStripMenuItem firmwareToolStripMenuItem;
		private ToolStripMenuItem deraggerToolStripMenuItem;
		private ToolStripMenuItem keypadToolStripMenuItem;
		private ToolStripMenuItem advancedKeypadToolStripMenuItem;
		private Button buttonBack;
		private Button buttonNext;
		private Button buttonGuidedCommission;
		private ToolStripSeparator toolStripSeparator3;
		private ToolStripMenuItem sendUnsentEmailsToolStripMenuItem;
		private Button buttonSkip;
		private Button buttonBasicFunction;
		private ToolStripMenuItem PowerMonToolStripMenuItem;
		private ToolStripMenuItem LiteToolStripMenuItem;
		private ToolStripMenuItem PlusToolStripMenuItem;
		private ToolStripMenuItem velviriaToolStripMenuItem;

		#endregion Controls

		#region Startup

		/// <summary>
		/// Built in MainForm_Load from panelMain and the Back, Next and Skip buttons.
		/// </summary>
		private GuidedCommissioning myGuidedCommissioning { get; set; }

		/// <summary>
		/// Static, so every form instance shares one log path. It is set from the -L option,
		/// relative to the product's app files folder.
		/// </summary>
		public static string LogFile
		{
			get { return myLogFile; }
			set { myLogFile = value; }
		}

		/// <summary>
		/// Stays empty unless -C is given. MainForm_Load connects automatically only when this
		/// value, the user ID and the password are all non-empty.
		/// </summary>
		private string CommandLineArgComPort { get; set; }

		private string CommandLineArgUserID { get; set; }

		private string CommandLineArgUserPWD { get; set; }

		/// <summary>
		/// Runs before MainForm_Load. Values it stores, such as CommandLineDRGFile and the
		/// connection details, are only used once the form loads.
		/// </summary>
		public MainForm(string[] args)
		{
			InitializeComponent();
			LoadBuildDependentItems();															// Need to call before loading DeviceSelection or it will get hidden if Demo build

			SessionData.CommandLineDRGFile = string.Empty;
			SessionData.CommsReadWriteTimeoutMs = DEFAULT_COMMS_TIMEOUT_MS;

			// EndsWith is case-sensitive here, so a file ending in lowercase "drg" is not accepted
			// as a file-association argument.
			if (args.Count() == 1										// A single argument hopefully means a file association call
			&&	args[0].EndsWith("DRG")									// To be safe.
				&& File.Exists(args[0])									// Check the DRG file to load actually exists before assigning it.
				)
			{
				SessionData.CommandLineDRGFile = args[0];													// Try to load this file before "Defaults"
			}
			// Setup log file if command line arg defines it...
			string directory = string.Empty;
			SetFileAttribute.Normal(LocalAppFiles.GetCompanyAppFilesLocation());				// Create the company sub folder (if it doesn't already exist).
			directory = LocalAppFiles.GetDeraggerAppFilesLocation();										// Create the product sub folder (if it doesn't already exist).
			// If any exception occurs, the remaining arguments are abandoned without a message.
			// Values assigned before the failure are kept.
			try
			{
				string argString = string.Empty;
				CommandLineArgComPort = string.Empty;
				CommandLineArgUserID = string.Empty;
				CommandLineArgUserPWD = string.Empty;

				// Join all arguments, separating each one that starts with "-"...
				foreach (string item in args)
				{
					// A comma goes in before each argument that starts with "-", except the first.
					// For example, {"-C", "COM7#", "-U", "75#"} becomes "-CCOM7#,-U75#" and then
					// splits into "-CCOM7#" and "-U75#". A value that contains a comma would be
					// split as well.
					if (item.StartsWith("-") && argString.Length > 0)
						argString += ",";
					argString += item;
				}

				// Look for arguments with prefix of "-"

				string[] argParams = argString.Split(new string[] { ",", }, StringSplitOptions.RemoveEmptyEntries);
				// Matches one option letter, then at least one value character, then a literal
				// '#'. The '#' must be escaped because IgnorePatternWhitespace treats a bare '#'
				// as the start of a pattern comment. For "-CCOM7#", the argument is "C" and the
				// value is "COM7".
				string argRegexPattern = @"-(?<argument>[a-zA-Z])(?<value>.+)\#";

				// Reset before the loop, so automatic timings are on only when an item containing
				// AUTOTIMINGS is found.
				SessionData.EnableAutoSetTimings = false;

				foreach (string item in argParams)
				{
					// Regex.Match returns an unsuccessful Match instead of null. A non-matching
					// item therefore reaches the letter checks with empty group values, and only
					// the AUTOTIMINGS check can apply to it.
					Match matchRes = Regex.Match(item, argRegexPattern, RegexOptions.IgnorePatternWhitespace);
					if (matchRes != null)
					{
						// Upper-cased, so "-c" and "-C" are treated the same.
						string argument = matchRes.Groups["argument"].Value.ToUpper();
						string argVal = matchRes.Groups["value"].Value;

						if (argument == "L")
						{																				// eg. "-L Deragger_Log_.TXT" // User defined filename to save log.
							// If argVal is an absolute path, Path.Combine returns it unchanged and
							// the app files directory is ignored.
							LogFile = Path.Combine(directory, argVal);
						}
						else if (argument == "C")
						{																				// eg. "-C COM7"              // COM port to use automatically.
							CommandLineArgComPort = string.Copy(argVal);
						}
						else if (argument == "U")
						{																				// eg. "-U 75"                // UserID auto login
							CommandLineArgUserID = argVal;
						}
						else if (argument == "P")
						{																				// eg. "-P password"          // UserPWD auto login
							CommandLineArgUserPWD = argVal;
						}
						else if (argument == "M")
						{																				// eg. "-M"                   // Make Modbus Peek menu visible.
							modbusPeekToolStripMenuItem.Visible = true;
						}
						else if (argument == "T")
						{																				// eg. "-T 400"               // Comms read/write timeout in ms.
							try
							{
								int timeout = int.Parse(argVal);
								// Only a timeout larger than the default is taken. A smaller
								// value, or text that fails to parse, leaves
								// SessionData.CommsReadWriteTimeoutMs at DEFAULT_COMMS_TIMEOUT_MS.
								if (timeout > DEFAULT_COMMS_TIMEOUT_MS)
								{
									SessionData.CommsReadWriteTimeoutMs = timeout;
								}
							}
							catch (Exception)
							{
							}
						}
						else if (item.Contains("AUTOTIMINGS"))
						{																				// eg. "AUTOTIMINGS"          // Enable automatic comms timings
							// Reached only when the matched letter is none of L, C, U, P, M or T,
							// which includes items that did not match the pattern at all.
							SessionData.EnableAutoSetTimings = true;
						}
					}
				}
			}
			catch (Exception) { }

			// Written after parsing, so LogFile already holds any -L value when this entry is
			// logged.
			Log(MethodBase.GetCurrentMethod(), "Program starting");
		}

		private void MainForm_Load(object sender, EventArgs e)
		{
			// The outer catch swallows every exception. Any failure after timerStatus is disabled
			// skips the rest of the setup and leaves the timer off.
			try
			{
				StartScreenSize();
				// The bitwise OR adds TLS 1.1 and 1.2 to the protocols already allowed rather than
				// replacing them. It runs before CheckForUpdate and the firmware server worker
				// start.
				System.Net.ServicePointManager.SecurityProtocol |= System.Net.SecurityProtocolType.Tls11 | System.Net.SecurityProtocolType.Tls12;

				CheckForUpdate(false);
				// The region is taken from the current culture name. If that name cannot form a
				// RegionInfo, the exception falls through to the outer catch and the rest of the
				// load is skipped.
				SessionData.RegionInformation = new System.Globalization.RegionInfo(System.Globalization.CultureInfo.CurrentCulture.Name);
				SessionData.LocalTimeZone = System.TimeZone.CurrentTimeZone;
				SessionData.UseTabletInputControls = true;

				RegisterExtraDetails.InitRegisterDescriptions();

				RegisterExtraDetails.GetRegisterDescription(EnumData.ReadWriteRegisterAddresses.numberOfStarts);

				// Disable while loading to prevent possible race conditions.
				timerStatus.Enabled = false;
				// Load the guided commissioning object.
				string directory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
				// Created before any screen is built, so that guided commissioning has the
				// navigation buttons and the main panel it drives.
				myGuidedCommissioning = new GuidedCommissioning(this, panelMain, buttonBack, buttonNext, buttonSkip);
				SessionData.ConnectionStatus = EnumData.ConnectionStatus.NotConnected;
				SessionData.DeraggerComms = null;
				SessionData.MBUSMasterDeragger = null;
				// The comms worker supports progress reports and cancellation. Only its DoWork and
				// completion handlers are attached here, and it is not started here.
				SessionData.DeraggerCommsManagerBGW = new BackgroundWorker();
				SessionData.DeraggerCommsManagerBGW.WorkerReportsProgress = true;
				// Starts empty. Both keys and values are 16-bit unsigned numbers.
				SessionData.RegisterReadAllCollection = new Dictionary<ushort, ushort>();
				SessionData.DeraggerCommsManagerBGW.WorkerSupportsCancellation = true;
				SessionData.AutoReadEnabled = true;
				SessionData.DeraggerCommsManagerBGW.DoWork += new DoWorkEventHandler(DeraggerCommsManagerBGW_DoWork);
				SessionData.DeraggerCommsManagerBGW.RunWorkerCompleted += new RunWorkerCompletedEventHandler(DeraggerCommsManagerBGW_RunWorkerCompleted);
				SessionData.SuspendCommsRequests = false;
				SessionData.OP_Assignment = SessionData.InputOutputFunction.Unassigned;
				SessionData.LoggedInStopwatch = new Stopwatch();
				SessionData.CountersSavedInFileTimeStamp = DateTime.MinValue;
				SessionData.RestrictedAccess = false;
				SessionData.OfflineLogin = false;
				SessionData.FirmwareVersionInitialized = false;
				SessionData.FirmwareFileVersionInfo = null;
				SessionData.FirmwareVersion = null;
				// Set to int.MinValue, together with the null firmware fields, so no hardware
				// revision is recorded until one is read.
				SessionData.HardwareRevisionNumber = int.MinValue;
				SessionData.LoggedInSlaveID = 1;
				// Lets other code reach this form through SessionData.
				SessionData.MainForm = this;

				// Assigned before the DRG load, so a missing or unreadable file still leaves a
				// default-constructed settings object in place. Deserialize throws before its
				// result would replace this one.
				SessionData.DeraggerSetting = new DeraggerSettings();
				SessionData.InitializeSiteIDCollection();
				ConnectedLastPoll = false;
				// Keeps this text unless the DRG load below succeeds, which switches it to the DRG
				// wording.
				buttonDefaults.Text = @"Load Defaults";

				// Show the home menu
				CreateHomeMenu();

				#region Load Defaults
				// Try to load the defaults...
				try
				{
					string defaultsFilePath = string.Empty;
					// Checked again because the file could have been removed since the constructor
					// ran. An empty path fails File.Exists, which selects Defaults.DRG from the
					// executable's folder.
					if (File.Exists(SessionData.CommandLineDRGFile)) 
					{
						defaultsFilePath = SessionData.CommandLineDRGFile;
					}
					else
					{
						defaultsFilePath = Path.Combine(directory, "Defaults.DRG");
					}

					XmlSerializer deSer = new XmlSerializer(typeof(DeraggerSettings));

					var sr = new System.IO.StreamReader(defaultsFilePath);
					SessionData.DeraggerSetting = (DeraggerSettings)deSer.Deserialize(sr);
					sr.Close();
					// Runs only after a successful deserialize. A failure jumps straight to the
					// catch below.
					SessionData.DeraggerSetting.CopyValuesToDefaults();

					buttonDefaults.Text = @"Load DRG file settings";
					// When this flag is set, CreateHomeMenu also shows Write All on any later
					// return to Home.
					SessionData.WriteAllSettingsEnabled = true;
					// CreateHomeMenu has already run while this flag was still false. If Home is
					// on screen now, the Write All button must therefore be shown directly.
					if ((SessionData.CurrentControl != null) && (SessionData.CurrentControl.GetType() == typeof(Home)))
					{
						buttonWriteAll.Visible = true;
					}
				}
				catch (Exception ex)
				{
					// A missing or invalid DRG file is not reported. The settings stay
					// default-constructed and the buttons keep their defaults text.
					string msg = ex.Message;
				}
				#endregion Load Defaults

				// Register for power mode change events
				Microsoft.Win32.SystemEvents.PowerModeChanged += OnPowerModeChanged;

				// Context menu with two firmware actions: updating the Deragger firmware and
				// restoring the Keypad firmware. Each item is told apart by its Name.
				CMnuStrip = new ContextMenuStrip();
				ToolStripMenuItem menuItem = new ToolStripMenuItem("Update Deragger firmware");
				menuItem.Name = "Deragger";
				menuItem.Click += UpgradeFirmWare_Click;
				CMnuStrip.Items.AddRange(new ToolStripItem[] {  menuItem });

				menuItem = new ToolStripMenuItem("Restore Keypad firmware");
				menuItem.Name = "Keypad";
				menuItem.Click += UpgradeKeypadFirmWare_Click;
				CMnuStrip.Items.AddRange(new ToolStripItem[] { menuItem });

				// The version check and update workers support cancellation. The server check
				// worker below is set up without it.
				CheckFirmwareVersionBGW = new BackgroundWorker();
				CheckFirmwareVersionBGW.WorkerSupportsCancellation = true;
				CheckFirmwareVersionBGW.DoWork += CheckFirmwareVersionBGW_DoWork;
				CheckFirmwareVersionBGW.RunWorkerCompleted += CheckFirmwareVersionBGW_RunWorkerCompleted;

				UpdateFirmwareBGW = new BackgroundWorker();
				UpdateFirmwareBGW.WorkerSupportsCancellation = true;
				UpdateFirmwareBGW.DoWork += UpdateFirmwareBGW_DoWork;
				UpdateFirmwareBGW.RunWorkerCompleted += UpdateFirmwareBGW_RunWorkerCompleted;

				CheckFTPServerForNewFirmwareBGW = new BackgroundWorker();
				CheckFTPServerForNewFirmwareBGW.DoWork += CheckFTPServerForNewFirmwareBGW_DoWork;
				CheckFTPServerForNewFirmwareBGW.RunWorkerCompleted += CheckFTPServerForNewFirmwareBGW_RunWorkerCompleted;

				// Started straight away at load. The IsBusy guard stops a second start while a run
				// is still in progress.
				if (!CheckFTPServerForNewFirmwareBGW.IsBusy)
					CheckFTPServerForNewFirmwareBGW.RunWorkerAsync();

				// Firmware file names and readers begin empty or null, so no firmware file is open
				// until one is chosen.
				FirmwareFileName = string.Empty;
				BootloaderFileName = string.Empty;
				FirmwareFileReader = null;
				BootLoaderFileReader = null;
				QuitProgramIfNoNewFirmwareFound = false;
				FirmwareUpdateClicks = new List<DateTime>();
				ExitClicks = 0;

				// A connection is opened automatically only when all three of -C, -U and -P were
				// given. This happens before the status timer is turned back on.
				if (CommandLineArgComPort != string.Empty && CommandLineArgUserID != string.Empty && CommandLineArgUserPWD != string.Empty)
				{
					PC_Connect(CommandLineArgComPort, CommandLineArgUserID, CommandLineArgUserPWD);
				}

				DeraggerSoftware.Settings.ConnectToPC C = new DeraggerSoftware.Settings.ConnectToPC();

				// The menu check shows the stored AutoReconnect setting.
				autoReconnectToolStripMenuItem.Checked = C.AutoReconnect;

				AutoConnectUpdate();
				// Turned on last so that status polling only starts once setup, the DRG load and
				// any automatic connection have finished.
				timerStatus.Enabled = true;
			}
			catch (Exception ex)
			{
				string msg = ex.Message;
			}
		}

		/// <summary>
		/// Reacts only to Suspend and ignores resume. The disconnection reason is set before
		/// DisconnectFromDeragger runs, so it is in place during the disconnect.
		/// </summary>
		private void OnPowerModeChanged(object sender, Microsoft.Win32.PowerModeChangedEventArgs e)
		{
			if (e.Mode == Microsoft.Win32.PowerModes.Suspend)
			{
				Log(MethodBase.GetCurrentMethod(), "Power saving sleep. Disconnecting comms.");
				DisconnectionReason = CommsDisconnectionReason.PowerModeChange;
				DisconnectFromDeragger();
			}
		}

		/// <summary>
		/// Sizes the form halfway between its design size and the primary screen's working area.
		/// For a 1920x1040 area and an 800x600 form, the size is 1360x820 and the location is
		/// (280,110). If the form is already at least as large as the area in a dimension, that
		/// dimension fills the area.
		/// </summary>
		private void StartScreenSize()
		{
			try
			{
				Rectangle wArea = Screen.PrimaryScreen.WorkingArea;

				int sW = (this.Width >= wArea.Width) ? wArea.Width : (wArea.Width + this.Width) / 2;
				int sH = (this.Height >= wArea.Height) ? wArea.Height : (wArea.Height + this.Height) / 2;
				this.Location = new Point((wArea.Width - sW) / 2, (wArea.Height - sH) / 2);
				this.Size = new Size(sW, sH);
			}
			catch (Exception) { }
		}

		/// <summary>
		/// The composited extended style double-buffers painting of the form and all child
		/// controls, which cuts flicker when panels in panelMain are swapped.
		/// </summary>
		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams cp = base.CreateParams;
				cp.ExStyle |= 0x02000000;    // Turn on WS_EX_COMPOSITED
				return cp;
			}
		}

		/// <summary>
		/// Adds the Home control without clearing panelMain, so callers must empty the panel first.
		/// Read All is always shown here, while Write All appears only when WriteAllSettingsEnabled
		/// is set.
		/// </summary>
		private void CreateHomeMenu()
		{
			Home home = new Home(this, panelMain);
			panelMain.Controls.Add(home);
			SessionData.CurrentControl = home;
			buttonBack.Enabled = false;
			buttonNext.Enabled = false;
			buttonSkip.Enabled = false;
			buttonHome.Visible = false;
			buttonApps.Visible = false;
			buttonMotorProtection.Visible = false;
			buttonDigitalAssignment.Visible = false;
			btnAdvancedSettings.Visible = false;
			buttonBasicFunction.Visible = false;
			buttonWrite.Visible = false;
			buttonRead.Visible = false;
			buttonReadAll.Visible = true;
			buttonDefaults.Visible = false;
			setRTCToolStripMenuItem.Visible = true;

			if (SessionData.WriteAllSettingsEnabled)
			{
				buttonWriteAll.Visible = true;
			}
		}

		/// <summary>
		/// SessionData.CurrentControl must not be null, since GetType would throw. CreateHomeMenu
		/// sets it during load, and the other Show methods below depend on the same condition.
		/// </summary>
		public void ShowHomeMenu()
		{
			if (SessionData.CurrentControl.GetType() != typeof(Home))
			{
				panelMain.Controls.Clear();
				CreateHomeMenu();
			}
		}

		#endregion Startup

		#region Main events

		private void pictureBoxDeragger_Click(object sender, EventArgs e)
		{

		}

		private void buttonHome_Click(object sender, EventArgs e)
		{
			ShowHomeMenu();
		}

		/// <summary>
		/// Queues a defaults request with SessionData instead of talking to the device directly.
		/// Any exception while queueing is ignored.
		/// </summary>
		private void buttonDefaults_Click(object sender, EventArgs e)
		{
			try
			{
				LoadDefaultsRequest defaultSetCmd = new LoadDefaultsRequest();
				SessionData.AddCommsRequest(defaultSetCmd, false, 1);
			}
			catch (Exception) { }
		}

		/// <summary>
		/// Like each Show method, this changes only the buttons it names. Buttons it leaves out,
		/// such as Home, keep their previous visibility.
		/// </summary>
		private void ShowAppsMenu()
		{
			if (SessionData.CurrentControl.GetType() != typeof(Applications))
			{
				panelMain.Controls.Clear();
				Applications applicationsPanel = new Applications(panelMain);
				panelMain.Controls.Add(applicationsPanel);
				SessionData.CurrentControl = applicationsPanel;
				buttonDigitalAssignment.Visible = false;
				buttonApps.Visible = false;
				buttonRead.Visible = false;
				buttonWrite.Visible = false;
				buttonReadAll.Visible = false;
				buttonWriteAll.Visible = false;

				// New menu style does not need the extra buttons.
				buttonRead.Visible = false;
				buttonDefaults.Visible = false;
				buttonWrite.Visible = false;
				buttonReadAll.Visible = false;
				buttonWriteAll.Visible = false;
			}
		}

		private void buttonApps_Click(object sender, EventArgs e)
		{
			ShowAppsMenu();
		}

		/// <summary>
		/// Does nothing if Motor Protection is already shown. Otherwise it swaps the panel and
		/// hides the digital assignment and all read/write buttons.
		/// </summary>
		private void ShowMotorProtectionMenu()
		{
			if (SessionData.CurrentControl.GetType() != typeof(MotorProtection))
			{
				panelMain.Controls.Clear();
				MotorProtection motorProtectionPanel = new MotorProtection(panelMain);
				panelMain.Controls.Add(motorProtectionPanel);
				SessionData.CurrentControl = motorProtectionPanel;
				buttonMotorProtection.Visible = false;
				buttonDigitalAssignment.Visible = false;
				buttonRead.Visible = false;
				buttonWrite.Visible = false;
				buttonReadAll.Visible = false;
				buttonWriteAll.Visible = false;
				buttonDefaults.Visible = false;
			}
		}

		private void buttonMotorProtection_Click(object sender, EventArgs e)
		{
			ShowMotorProtectionMenu();
		}

		/// <summary>
		/// Unlike most screens, Basic Function shows the Read, Write, Defaults and Home buttons.
		/// </summary>
		private void ShowBasicFunction()
		{
			if (SessionData.CurrentControl.GetType() != typeof(BasicFunction))
			{
				panelMain.Controls.Clear();
				BasicFunction BasicFunPanel = new BasicFunction(panelMain);
				panelMain.Controls.Add(BasicFunPanel);
				SessionData.CurrentControl = BasicFunPanel;
				buttonMotorProtection.Visible = false;
				buttonDigitalAssignment.Visible = false;
				btnAdvancedSettings.Visible = false;
				buttonBasicFunction.Visible = false;
				buttonRead.Visible = true;
				buttonWrite.Visible = true;
				buttonReadAll.Visible = false;
				buttonWriteAll.Visible = false;
				buttonDefaults.Visible = true;
				buttonHome.Visible = true;
			}
		}

		private void buttonBasicFunction_Click(object sender, EventArgs e)
		{
			ShowBasicFunction();
		}
		
		/// <summary>
		/// Hides every read, write and defaults button while the advanced settings screen is shown.
		/// </summary>
		private void ShowAdvancedMenu()
		{
			if (SessionData.CurrentControl.GetType() != typeof(ExtraSettings))
			{
				panelMain.Controls.Clear();
				ExtraSettings extraSettings = new ExtraSettings(panelMain);
				panelMain.Controls.Add(extraSettings);
				SessionData.CurrentControl = extraSettings;
				btnAdvancedSettings.Visible = false;
				buttonRead.Visible = false;
				buttonDigitalAssignment.Visible = false;
				buttonWrite.Visible = false;
				buttonReadAll.Visible = false;
				buttonWriteAll.Visible = false;
				buttonDefaults.Visible = false;
				buttonBasicFunction.Visible = false;

			}
		}

		private void btnAdvancedSettings_Click(object sender, EventArgs e)
		{
			ShowAdvancedMenu();
		}
		
		/// <summary>
		/// The type check only recognises V6DigitalAssignment. When mappable inputs and outputs are
		/// in use, each call therefore clears and rebuilds the panel.
		/// </summary>
		private void ShowDigitalAssignmentScreen()
		{
			if (SessionData.CurrentControl.GetType() != typeof(V6DigitalAssignment))
			{
				panelMain.Controls.Clear();

				if (SessionData.UseMappableInputsOutputs)
				{
					MappableInputsOutputs mappableInputsOutputsPanel = new MappableInputsOutputs(panelMain);
					panelMain.Controls.Add(mappableInputsOutputsPanel);
					SessionData.CurrentControl = mappableInputsOutputsPanel;
				}
				else
				{
					V6DigitalAssignment DigitalAssignmentPanel = new V6DigitalAssignment(panelMain);
					panelMain.Controls.Add(DigitalAssignmentPanel);
					SessionData.CurrentControl = DigitalAssignmentPanel;
				}

				buttonMotorProtection.Visible = false;
				buttonDigitalAssignment.Visible = false;
				// The Advanced Settings button stays hidden under PowerMon branding.
				if (PrinoZa.FileUtils.LocalAppFiles.branding != PrinoZa.FileUtils.LocalAppFiles.Branding.PowerMon)
				{
					btnAdvancedSettings.Visible =  true;
				}
				
				buttonRead.Visible = true;
				buttonWrite.Visible = true;
				buttonReadAll.Visible = false;
				buttonWriteAll.Visible = false;
				buttonDefaults.Visible = true;
			}
		}

		private void buttonDigitalAssignment_Click(object sender, EventArgs e)
		{
			ShowDigitalAssignmentScreen();

		}

		/// <summary>
		/// Opens Diagnostics limited to the pump analysis power tab. It is reached from the CT
		/// orientation button.
		/// </summary>
		private void ShowDiagnosticsPage()
		{
			if (SessionData.CurrentControl.GetType() != typeof(Diagnostics))
			{
				panelMain.Controls.Clear();
				Diagnostics diagnosticsPanel = new Diagnostics(panelMain, Diagnostics.DiagnosticsTabID.ShowOnlyPumpAnalysisPowerTab);
				panelMain.Controls.Add(diagnosticsPanel);
				SessionData.CurrentControl = diagnosticsPanel;
				buttonMotorProtection.Visible = false;
				buttonDigitalAssignment.Visible = false;
				btnAdvancedSettings.Visible = false;
				buttonBasicFunction.Visible = false;
				buttonRead.Visible = true;
				buttonWrite.Visible = true;
				buttonReadAll.Visible = false;
				buttonWriteAll.Visible = false;
				buttonDefaults.Visible = true;
				buttonHome.Visible = true;
			}
		}

		private void buttonCheckCTOrientation_Click(object sender, EventArgs e)
		{
			ShowDiagnosticsPage();
		}

		#endregion Buttons events

		#region Firmware Management

		private BackgroundWorker CheckFirmwareVersionBGW { get; set; }

		private BackgroundWorker UpdateFirmwareBGW { get; set; }

		private BackgroundWorker CheckFTPServerForNewFirmwareBGW { get; set; }

		/// <summary>
		/// Public and set to false during load.
		/// </summary>
		public bool ConnectedLastPoll { get; set; }

		/// <summary>
		/// Holds the firmware update context menu built in MainForm_Load.
		/// </summary>
		public ContextMenuStrip CMnuStrip { get; set; }

		private string FirmwareFileName { get; set; }

		private string BootloaderFileName { get; set; }

		private BinaryReader FirmwareFileReader { get; set; }

		private BinaryReader BootLoaderFileReader { get; set; }

		private bool QuitProgramIfNoNewFirmwareFound { get; set; }

		/// <summary>
		/// Starts as an empty list during load.
		/// </summary>
		private List<DateTime> FirmwareUpdateClicks { get; set; }

		/// <summary>
		/// Reset to zero during load.
		/// </summary>
		private int ExitClicks { get; set; }

		#endregion Firmware Management
	}
}
