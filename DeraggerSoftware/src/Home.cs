/*
 * Home page of the application: a grid of buttons that each swap the contents of a shared display
 * panel for another page, with each button enabled according to the session's access and
 * connection state. The constructor subscribes CommsCompletionHandler to the shared comms
 * background worker, so finished comms requests pass through this control while it lives. A
 * completed read-all loads session data, reconciles site details through CheckSiteDetails,
 * compares the device clock with the PC clock and may queue further requests or build
 * documentation files. Dropped files either load a settings file through the main form or are
 * copied into a branding-specific app-files folder. The static TheMainForm is set by the
 * constructor and used by the drop and completion handlers, so a Home must be constructed before
 * those handlers run.
 */
using PrinoZa.DeviceUtils;
using PrinoZa.DisplayUtils;
using PrinoZa.FileUtils;
using DeraggerSoftware.Classes;
using DeraggerSoftware.UserControls.Dialogs;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using static PrinoZa.FileUtils.LocalAppFiles;

namespace DeraggerSoftware
{
    public partial class Home : UserControl
    {
        /// <summary>
        /// Main constructor 
        /// </summary>
        /// <param name="mainForm">A form to use as a toplevel form for dialogs</param>
        /// <param name="mainPanel">A parent panel onto which this control will be added to. Used for control switching.</param>
        public Home(MainForm mainForm, Panel mainPanel)
        {
            // A null panel is rejected before anything is built, because every navigation handler
            // below clears and refills displayPanel.
            if (mainPanel == null)
            {
                throw new ArgumentException();
            }

            displayPanel = mainPanel;
            // InitializeComponent must run before BuildDependentItems, which edits the buttons and
            // table layout that InitializeComponent creates; reversing the order would touch null
            // fields.
            InitializeComponent();
            BuildDependentItems();
            // Want this at the top of the main panel, 15 only offset..
            DisplayUtils.PositionContainer(tableLayoutPanelHome, this, "", "15");

            // The handler is kept in a field, not passed inline, so that Dispose can remove this
            // same delegate from the shared worker. Without that, the static worker's event would
            // keep this control reachable and keep calling into it after it was disposed.
            completionHandler = new RunWorkerCompletedEventHandler(CommsCompletionHandler);
            SessionData.DeraggerCommsManagerBGW.RunWorkerCompleted += this.completionHandler;
            // TheMainForm is static, so it holds the form passed to the most recently constructed
            // Home; the drop handler and the completion handler reach the main form only through
            // it.
            TheMainForm = mainForm;
        }

        /// <summary>
        /// Set the available user buttons if authentication okay
        /// </summary>
        private void Home_Load(object sender, EventArgs e)
        {
            // Button states are set once when the control loads, from the session flags at that
            // moment; they are set again whenever a RefreshScreenRequest completes.
            EnableButtons();
        }

        /// <summary>
        /// Drag-Drop of a file to load settings with
        /// </summary>                
        private void HomePage_DragDrop(object sender, DragEventArgs e)
        {
            // The outer catch reports failures outside a single copy, for example a drop whose
            // file list is null, which makes the foreach throw, in one error box.
            try
            {
                List<string> settingsFiles = new List<string>();

                // Collects one line per copied destination path. It stays empty when nothing was
                // copied, and then no summary box is shown.
                string psAlrightMessage = string.Empty;
                bool copyFile;

                // Assign the files to an array
                string[] droppedFiles = (string[])e.Data.GetData(DataFormats.FileDrop, false);
                // Loop through the array
                foreach (string file in droppedFiles)
                {
                    // Reset for every file so a success on an earlier file does not add a later,
                    // skipped file to the summary.
                    copyFile = false;

                    string name = Path.GetFileName(file);

                    // Extensions are compared on the upper-cased name, so ".drg" and ".DRG" both
                    // match. The first settings file found is handed to the main form and the loop
                    // stops: files after it in the same drop are not looked at, while files before
                    // it may already have been copied.
                    if (name.ToUpper().EndsWith(".DRG"))
                    {
                        TheMainForm.LoadDRGSettingsFile(file);
                        break;
                    }
                    else
                    {
                        // Any other file is only considered when its name is at least 18
                        // characters long and starts with one of three prefixes, compared
                        // case-insensitively; every other file is ignored without a message.
                        if (name.Length >= 18)
                        {
                            if (name.ToUpper().StartsWith("FF_") || name.ToUpper().StartsWith("KP_") || name.ToUpper().StartsWith("AK_"))
                            {
                                string copyTo = string.Empty;

                                // Both the accepted extensions and the target folder depend on
                                // branding. A file with a valid prefix but the other branding's
                                // extension leaves copyTo empty and is skipped; for example, under
                                // Velviria a name ending ".PNT_2" is copied to the DTC folder,
                                // while one ending ".MD5_2" is ignored.
                                if (branding == Branding.Velviria)
                                {
                                    if (name.ToUpper().EndsWith(".PNT_2") || name.ToUpper().EndsWith(".PD5_2"))
                                    {
                                        // The folder is created on demand so the following
                                        // File.Copy always has a destination directory.
                                        if (!Directory.Exists(GetVelviriaDTCAppFilesLocation()))
                                        {
                                            Directory.CreateDirectory(GetVelviriaDTCAppFilesLocation());
                                        }

                                        copyTo = Path.Combine(GetVelviriaDTCAppFilesLocation(), name);
                                    }
                                }
                                else
                                {
                                    if (name.ToUpper().EndsWith(".GALNOZO_2") || name.ToUpper().EndsWith(".MD5_2"))
                                    {
                                        if (!Directory.Exists(GetDeraggerAppFilesLocation()))
                                        {
                                            Directory.CreateDirectory(GetDeraggerAppFilesLocation());
                                        }

                                        copyTo = Path.Combine(GetDeraggerAppFilesLocation(), name);
                                    }
                                }

                                // An empty copyTo means no extension rule matched, so nothing is
                                // copied for this file.
                                if (!copyTo.Equals(string.Empty))
                                {
                                    // This inner try keeps one failed copy from stopping the loop:
                                    // the error is shown and the next dropped file is still
                                    // processed.
                                    try
                                    {
                                        if (File.Exists(copyTo))
                                        {
                                            // When the target already exists the user decides: Yes
                                            // overwrites it, No leaves the existing file and keeps
                                            // this file out of the summary.
                                            if (MessageBox.Show("File " + Path.GetFileName(copyTo) + " is already " +
                                                                "present on your computer. " + Environment.NewLine + Environment.NewLine +
                                                                 "Overwrite file ?",
                                                                 "File already exists",
                                                                MessageBoxButtons.YesNo,
                                                                MessageBoxIcon.Question) == DialogResult.Yes)
                                            {
                                                File.Copy(file, copyTo, true);
                                                copyFile = true;
                                            }
                                            else
                                            {
                                                copyFile = false;
                                            }
                                        }
                                        else
                                        {
                                            // Overwrite is false here because the target was just
                                            // found absent.
                                            File.Copy(file, copyTo, false);
                                            copyFile = true;
                                        }

                                        if (copyFile)
                                        {
                                            psAlrightMessage = psAlrightMessage + copyTo + Environment.NewLine;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        MessageBox.Show(ex.Message,
                                            "File Copy Fail !",
                                            MessageBoxButtons.OK,
                                             MessageBoxIcon.Error);
                                    }
                                }
                            }
                        }
                    }
                }

                // One information box lists every copied path, shown only if at least one copy
                // succeeded.
                if (psAlrightMessage.Length > 0)
                {
                    MessageBox.Show("Files Copied " + Environment.NewLine + psAlrightMessage,
                        "Files Copied OK !",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message,
                    "File Copy Fail !",
                    MessageBoxButtons.OK,
                     MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Only allow files to be dropped
        /// </summary>                
        private void HomePage_DragEnter(object sender, DragEventArgs e)
        {
            // Any file drop is accepted at this stage; filtering by name and extension happens
            // only in HomePage_DragDrop, so unsupported files can be dropped and are then ignored.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.All;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Checks if local authentication successful. If okay then 
        /// this function sets the available functions for a user
        /// </summary>        
        private void EnableButtons()
        {
            // Layout is suspended while many Enabled flags change and resumed with a full layout
            // pass at the end.
            this.SuspendLayout();

            // The branches are tested in order, so restricted access takes precedence even over a
            // live connection. Restricted users get only Basic Function, Diagnostic, Event List
            // and Create Documentation.
            if (SessionData.RestrictedAccess)
            {
                this.buttonApps.Enabled = false;
                this.buttonMotorProtection.Enabled = false;
                this.buttonExtra.Enabled = false;
                this.buttonRemoteControl.Enabled = false;
                this.buttonSettings.Enabled = false;
                this.buttonBasicFunction.Enabled = true;
                this.buttonDiagnostic.Enabled = true;
                this.buttonAlarms.Enabled = true;
                buttonCreateDocumentation.Enabled = true;
            }
            else if (SessionData.IsConnectedToDeragger())
            {
                // Set the available buttons etc.. 

                this.buttonDiagnostic.Enabled = true;
                this.buttonAlarms.Enabled = true;
                this.buttonApps.Enabled = true;
                this.buttonMotorProtection.Enabled = true;
                buttonCreateDocumentation.Enabled = true;

                // While connected, Advanced Settings is disabled only for the ConnectedDefault
                // status; every other connection status enables it.
                if (SessionData.ConnectionStatus == EnumData.ConnectionStatus.ConnectedDefault)
                {
                    this.buttonExtra.Enabled = false;
                }
                else
                {
                    this.buttonExtra.Enabled = true;
                }

                this.buttonRemoteControl.Enabled = true;
                this.buttonSettings.Enabled = true;
                this.buttonBasicFunction.Enabled = true;
            }
            else if(SessionData.OfflineLogin)
            {
                // An offline login enables the navigation buttons but leaves
                // buttonCreateDocumentation as it was; the designer creates it disabled, so it
                // stays disabled unless an earlier call enabled it.
                this.buttonDiagnostic.Enabled = true;
                this.buttonAlarms.Enabled = true;
                this.buttonApps.Enabled = true;
                this.buttonMotorProtection.Enabled = true;
                this.buttonExtra.Enabled = true;
                this.buttonRemoteControl.Enabled = true;
                this.buttonSettings.Enabled = true;
                this.buttonBasicFunction.Enabled = true;
            }
            else
            {
                // Not restricted, not connected and not logged in offline: every button is
                // disabled.
                this.buttonDiagnostic.Enabled = false;
                this.buttonAlarms.Enabled = false;
                this.buttonApps.Enabled = false;
                this.buttonMotorProtection.Enabled = false;
                this.buttonExtra.Enabled = false;
                this.buttonRemoteControl.Enabled = false;
                this.buttonSettings.Enabled = false;
                this.buttonBasicFunction.Enabled = false;
                buttonCreateDocumentation.Enabled = false;
            }            

            this.ResumeLayout(true);
        }

        /// <summary>
        ///  Updates items dependent on type of Branding
        /// </summary>
        private void BuildDependentItems()
        {
            if (LocalAppFiles.branding == Branding.Velviria)
            {
                // Only the Velviria branding changes the layout. All other brandings keep the
                // designer layout.
                ReorganizeForVelviriaBuild();
            }
        }

        /// <summary>
        /// Rearranges the page for the Velviria branding: the Applications button is relabelled,
        /// Advanced Settings and Basic Function are hidden and taken out of the table, and Create
        /// Documentation moves into column 1, row 2, the cell Advanced Settings held. Any exception
        /// is swallowed, so a failure part-way leaves the changes made so far.
        /// </summary>
        private void ReorganizeForVelviriaBuild()
        {
            try
            {
                buttonApps.Text = "Anti Clogging";
                buttonExtra.Visible = false;
                buttonBasicFunction.Visible = false;

                // Create Documentation is taken out of its cell and then added again at its new
                // position.
                tableLayoutPanelHome.Controls.Remove(buttonExtra);
                tableLayoutPanelHome.Controls.Remove(buttonBasicFunction);
                tableLayoutPanelHome.Controls.Remove(buttonCreateDocumentation);

                tableLayoutPanelHome.Controls.Add(buttonCreateDocumentation, 1, 2);

            }
            catch(Exception)
            {

            }

        }

        /// <summary>
        /// Not used, the button is hidden
        /// </summary>        
        private void buttonSettings_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Takes the user to the page where diagnostics can be accessed
        /// </summary>        
        private void buttonDiagnostic_Click(object sender, EventArgs e)
        {
            // Every navigation handler follows this order: clear the shared panel, build the new
            // page with the same panel so it can navigate onward in turn, record it in
            // SessionData.CurrentControl, then add it. If this Home is one of the panel's
            // controls, Clear sets its Parent to null and Home_ParentChanged disposes it.
            displayPanel.Controls.Clear();
            Diagnostics diagnostics = new Diagnostics(displayPanel);
            SessionData.CurrentControl = diagnostics;
            displayPanel.Controls.Add(diagnostics);
            buttonApps.Visible = true;
        }

        /// <summary>
        ///  Takes user to the applications page
        /// </summary>        
        private void buttonApps_Click(object sender, EventArgs e)
        {
            // Under Velviria branding this button is labelled "Anti Clogging" and opens the
            // AntiRagging page instead of Applications.
            if (LocalAppFiles.branding == Branding.Velviria)
            {
                // The branding check is repeated here because ReorganizeForVelviriaBuild only
                // renamed this button; the click handler itself decides which page opens.
                displayPanel.Controls.Clear();
                AntiRagging antiRagging = new AntiRagging(displayPanel);
                SessionData.CurrentControl = antiRagging;
                displayPanel.Controls.Add(antiRagging);
            }
            else
            { 
                displayPanel.Controls.Clear();
                Applications applications = new Applications(displayPanel);
                SessionData.CurrentControl = applications;
                displayPanel.Controls.Add(applications);
            }
        }

        /// <summary>
        /// Takes the user to the remote control page
        /// </summary>        
        private void buttonRemoteControl_Click(object sender, EventArgs e)
        {
            displayPanel.Controls.Clear();
            RemoteControl remoteControl = new RemoteControl(displayPanel);
            SessionData.CurrentControl = remoteControl;
            displayPanel.Controls.Add(remoteControl);
            buttonApps.Visible = true;
        }

        /// <summary>
        /// Takes the user to the alarms page
        /// </summary>       
        private void buttonAlarms_Click(object sender, EventArgs e)
        {
            displayPanel.Controls.Clear();
            Alarms alarms = new Alarms(displayPanel);
            SessionData.CurrentControl = alarms;
            displayPanel.Controls.Add(alarms);
            buttonApps.Visible = true;
        }

        /// <summary>
        /// Same navigation order as the other page buttons, here opening the Scaling page.
        /// </summary>
        private void buttonScaling_Click(object sender, EventArgs e)
        {
            displayPanel.Controls.Clear();
            Scaling scaling = new Scaling(displayPanel);
            SessionData.CurrentControl = scaling;
            displayPanel.Controls.Add(scaling);
            buttonApps.Visible = true;
        }

        /// <summary>
        /// Takes the user to the motro protection settings page
        /// </summary>      
        private void buttonMotorProtection_Click(object sender, EventArgs e)
        {
            displayPanel.Controls.Clear();
            MotorProtection motorProtection = new MotorProtection(displayPanel);
            SessionData.CurrentControl = motorProtection;
            displayPanel.Controls.Add(motorProtection);
        }

        /// <summary>
        /// takes the user to the advanced settings page
        /// </summary>       
        private void buttonExtra_Click(object sender, EventArgs e)
        {
            displayPanel.Controls.Clear();
            ExtraSettings extraSettings = new ExtraSettings(displayPanel);
            SessionData.CurrentControl = extraSettings;
            displayPanel.Controls.Add(extraSettings);
        }

       /// <summary>
       /// Takes the user to the basic fucntion page
       /// </summary>
       /// <param name="sender"></param>
       /// <param name="e"></param>
        private void buttonBasicFunction_Click(object sender, EventArgs e)
        {
            displayPanel.Controls.Clear();
            BasicFunction basicFunction = new BasicFunction(displayPanel);
            SessionData.CurrentControl = basicFunction;
            displayPanel.Controls.Add(basicFunction);
        }

        private void buttonCreateDocumentation_Click(object sender, EventArgs e)
        {
            try
            {
                // The documentation dialog is shown modally; any exception while building or
                // showing it is swallowed, so a failure shows nothing to the user.
                CreateDocumentationDialog createDocumentationDialog = new CreateDocumentationDialog(true);
                createDocumentationDialog.ShowDialog();
            }
            catch(Exception)
            {
                
            }
        }
        /// <summary>
        /// When the control is removed from its parent, for example by a navigation handler
        /// clearing displayPanel, it disposes itself. Dispose also unsubscribes from the comms
        /// worker, so a removed Home no longer receives completions.
        /// </summary>
        private void Home_ParentChanged(object sender, EventArgs e)
        {
            if (this.Parent == null)
            {
                this.Dispose(); // call dispose for this class.
            }
        }

        /// <summary>
        /// For read all settings, checks the site details and 
        /// updates collection and documentation for use in files created
        /// </summary>        
        public static DeviceSiteDetails CheckSiteDetails(out string title, out bool writeToDeragger)
        {
            // The out values are set first so the caller gets defined values even when an
            // exception cuts the method short.
            title = string.Empty;
            writeToDeragger = false;
            DeviceSiteDetails siteDetails = new DeviceSiteDetails();

            try
            {
                // Site name, device number and asset number are read from the session into the
                // test documentation. If any of the three comes back empty, writeToDeragger is set
                // so the caller knows at least one identifying field was missing.
                SessionData.DeraggerSetting.DeraggerTestDocumentation.ProjectName = SessionData.ReadDeraggerSiteName();
                SessionData.DeraggerSetting.DeraggerTestDocumentation.PumpNumber = SessionData.ReadDeraggerDeviceNumber();
                SessionData.DeraggerSetting.DeraggerTestDocumentation.AssetID = SessionData.ReadDeraggerAssetNumber();

                if (SessionData.DeraggerSetting.DeraggerTestDocumentation.ProjectName == string.Empty ||
                    SessionData.DeraggerSetting.DeraggerTestDocumentation.PumpNumber == string.Empty ||
                    SessionData.DeraggerSetting.DeraggerTestDocumentation.AssetID == string.Empty)
                {
                    writeToDeragger = true;
                }
                  
                // One holding register at address 499 is read from the logged-in slave; values[0]
                // is both the source of the serial number and the key into the stored site-details
                // collections.
                ushort startAddress = 499;
                ushort length = 1;

                ushort[] values = MainForm.ReadHoldingRegisters(SessionData.LoggedInSlaveID, startAddress, length);

                // The checked number is padded to at least five digits with leading zeros: 42
                // becomes "00042", while a six-digit value is printed in full.
                int checkedSerialNumber = MainForm.CheckForPMSerialNumber(values[0]);
                SessionData.DeraggerSetting.DeraggerTestDocumentation.SerialNumber = string.Format("{0:00000}", checkedSerialNumber);

                DeviceUsage usage;

                DeviceID deviceID = SessionData.GetDeviceID(out usage);

                // When the unit is rejected here, writeToDeragger is cleared and the title stays
                // empty. The caller must test InvalidVelviriaUnit before using the result.
                if (LocalAppFiles.branding == LocalAppFiles.Branding.Velviria && 
                    deviceID != DeviceID.DynamicTorqueController )
                {
                    writeToDeragger = false;
                    siteDetails.InvalidVelviriaUnit = true;
                    return siteDetails;
                }

                // Each device branch merges the same way. If the stored collection for that device
                // type holds an entry keyed by the register value, each of site name, pump number
                // and asset ID is taken from the entry when the session value is empty, otherwise
                // the session value replaces the stored one. Example: session ProjectName empty
                // and stored SiteName "North Works" gives the session "North Works"; session
                // "Plant A" makes the stored SiteName "Plant A".
                if (deviceID == DeviceID.Deragger)
                {
                    if (SessionData.DeraggerSiteDetailsCollection.ContainsKey(values[0].ToString()))
                    {
                        siteDetails = SessionData.DeraggerSiteDetailsCollection[values[0].ToString()];

                        if (SessionData.DeraggerSetting.DeraggerTestDocumentation.ProjectName == string.Empty)
                        {
                            SessionData.DeraggerSetting.DeraggerTestDocumentation.ProjectName = siteDetails.SiteName;
                        }
                        else
                        {
                            siteDetails.SiteName = SessionData.DeraggerSetting.DeraggerTestDocumentation.ProjectName;
                        }

                        if (SessionData.DeraggerSetting.DeraggerTestDocumentation.PumpNumber == string.Empty)
                        {
                            SessionData.DeraggerSetting.DeraggerTestDocumentation.PumpNumber = siteDetails.PumpNumber;
                        }
                        else
                        {
                            siteDetails.PumpNumber = SessionData.DeraggerSetting.DeraggerTestDocumentation.PumpNumber;
                        }

                        if (SessionData.DeraggerSetting.DeraggerTestDocumentation.AssetID == string.Empty)
                        {
                            SessionData.DeraggerSetting.DeraggerTestDocumentation.AssetID = siteDetails.AssetID;
                        }
                        else
                        {
                            siteDetails.AssetID = SessionData.DeraggerSetting.DeraggerTestDocumentation.AssetID;
                        }
                    }
                    else
                    {
                        // With no stored entry, a new record is built from the device ID, the raw
                        // register value and the current session fields, which may still be empty.
                        siteDetails.DeviceID = deviceID.ToString();
                        siteDetails.SerialNumber = values[0].ToString();
                        siteDetails.SiteName = SessionData.DeraggerSetting.DeraggerTestDocumentation.ProjectName;
                        siteDetails.PumpNumber = SessionData.DeraggerSetting.DeraggerTestDocumentation.PumpNumber;
                        siteDetails.AssetID = SessionData.DeraggerSetting.DeraggerTestDocumentation.AssetID;
                    }

                    // The title is only used by the caller to build dialog captions.
                    title = "Deragger+";
                }

                else if (deviceID == DeviceID.DeraggerLite)
                {
                    // Same merge as the Deragger branch, against the Lite collection.
                    if (SessionData.LiteSiteDetailsCollection.ContainsKey(values[0].ToString()))
                    {
                        siteDetails = SessionData.LiteSiteDetailsCollection[values[0].ToString()];

                        if (SessionData.DeraggerSetting.DeraggerTestDocumentation.ProjectName == string.Empty)
                        {
                            SessionData.DeraggerSetting.DeraggerTestDocumentation.ProjectName = siteDetails.SiteName;
                        }
                        else
                        {
                            siteDetails.SiteName = SessionData.DeraggerSetting.DeraggerTestDocumentation.ProjectName;
                        }

                        if (SessionData.DeraggerSetting.DeraggerTestDocumentation.PumpNumber == string.Empty)
                        {
                            SessionData.DeraggerSetting.DeraggerTestDocumentation.PumpNumber = siteDetails.PumpNumber;
                        }
                        else
                        {
                            siteDetails.PumpNumber = SessionData.DeraggerSetting.DeraggerTestDocumentation.PumpNumber;
                        }

                        if (SessionData.DeraggerSetting.DeraggerTestDocumentation.AssetID == string.Empty)
                        {
                            SessionData.DeraggerSetting.DeraggerTestDocumentation.AssetID = siteDetails.AssetID;
                        }
                        else
                        {
                            siteDetails.AssetID = SessionData.DeraggerSetting.DeraggerTestDocumentation.AssetID;
                        }
                    }
                    else
                    {
                        siteDetails.DeviceID = deviceID.ToString();
                        siteDetails.SerialNumber = values[0].ToString();
                        siteDetails.SiteName = SessionData.DeraggerSetting.DeraggerTestDocumentation.ProjectName;
                        siteDetails.PumpNumber = SessionData.DeraggerSetting.DeraggerTestDocumentation.PumpNumber;
                        siteDetails.AssetID = SessionData.DeraggerSetting.DeraggerTestDocumentation.AssetID;
                    }

                    title = "Deragger Lite";
                }

                else if (deviceID == DeviceID.PowerMonitor)
                {
                    // Same merge as the Deragger branch, against the power-monitor collection.
                    if (SessionData.PowerMonSiteDetailsCollection.ContainsKey(values[0].ToString()))
                    {
                        siteDetails = SessionData.PowerMonSiteDetailsCollection[values[0].ToString()];

                        if (SessionData.DeraggerSetting.DeraggerTestDocumentation.ProjectName == string.Empty)
                        {
                            SessionData.DeraggerSetting.DeraggerTestDocumentation.ProjectName = siteDetails.SiteName;
                        }
                        else
                        {
                            siteDetails.SiteName = SessionData.DeraggerSetting.DeraggerTestDocumentation.ProjectName;
                        }

                        if (SessionData.DeraggerSetting.DeraggerTestDocumentation.PumpNumber == string.Empty)
                        {
                            SessionData.DeraggerSetting.DeraggerTestDocumentation.PumpNumber = siteDetails.PumpNumber;
                        }
                        else
                        {
                            siteDetails.PumpNumber = SessionData.DeraggerSetting.DeraggerTestDocumentation.PumpNumber;
                        }

                        if (SessionData.DeraggerSetting.DeraggerTestDocumentation.AssetID == string.Empty)
                        {
                            SessionData.DeraggerSetting.DeraggerTestDocumentation.AssetID = siteDetails.AssetID;
                        }
                        else
                        {
                            siteDetails.AssetID = SessionData.DeraggerSetting.DeraggerTestDocumentation.AssetID;
                        }
                    }
                    else
                    {
                        siteDetails.DeviceID = deviceID.ToString();
                        siteDetails.SerialNumber = values[0].ToString();
                        siteDetails.SiteName = SessionData.DeraggerSetting.DeraggerTestDocumentation.ProjectName;
                        siteDetails.PumpNumber = SessionData.DeraggerSetting.DeraggerTestDocumentation.PumpNumber;
                        siteDetails.AssetID = SessionData.DeraggerSetting.DeraggerTestDocumentation.AssetID;
                    }

                    title = "Power Monitor";
                }
                else if (deviceID == DeviceID.DynamicTorqueController)
                {
                    // Same merge as the Deragger branch, against the Velviria DTM collection;
                    // under Velviria this is the only device type that gets this far.
                    if (SessionData.VelviriaDTMCollection.ContainsKey(values[0].ToString()))
                    {
                        siteDetails = SessionData.VelviriaDTMCollection[values[0].ToString()];

                        if (SessionData.DeraggerSetting.DeraggerTestDocumentation.ProjectName == string.Empty)
                        {
                            SessionData.DeraggerSetting.DeraggerTestDocumentation.ProjectName = siteDetails.SiteName;
                        }
                        else
                        {
                            siteDetails.SiteName = SessionData.DeraggerSetting.DeraggerTestDocumentation.ProjectName;
                        }

                        if (SessionData.DeraggerSetting.DeraggerTestDocumentation.PumpNumber == string.Empty)
                        {
                            SessionData.DeraggerSetting.DeraggerTestDocumentation.PumpNumber = siteDetails.PumpNumber;
                        }
                        else
                        {
                            siteDetails.PumpNumber = SessionData.DeraggerSetting.DeraggerTestDocumentation.PumpNumber;
                        }

                        if (SessionData.DeraggerSetting.DeraggerTestDocumentation.AssetID == string.Empty)
                        {
                            SessionData.DeraggerSetting.DeraggerTestDocumentation.AssetID = siteDetails.AssetID;
                        }
                        else
                        {
                            siteDetails.AssetID = SessionData.DeraggerSetting.DeraggerTestDocumentation.AssetID;
                        }
                    }
                    else
                    {
                        siteDetails.DeviceID = deviceID.ToString();
                        siteDetails.SerialNumber = values[0].ToString();
                        siteDetails.SiteName = SessionData.DeraggerSetting.DeraggerTestDocumentation.ProjectName;
                        siteDetails.PumpNumber = SessionData.DeraggerSetting.DeraggerTestDocumentation.PumpNumber;
                        siteDetails.AssetID = SessionData.DeraggerSetting.DeraggerTestDocumentation.AssetID;
                    }

                    title = "Dynamic Torque Contoller (DTC)";
                }
            }
            catch (Exception)
            {

            }

            // An unrecognised device ID returns default details with an empty title. Any exception
            // is swallowed, so the result holds whatever was set before the failure: if the
            // register read throws, the details are default and the title empty, while
            // writeToDeragger may already be true.
            return siteDetails;
        }

        /// <summary>
        /// Event handler for completion of the background worker.
        /// Handles the result of the finished comms request
        /// </summary>
        private void CommsCompletionHandler(object sender, RunWorkerCompletedEventArgs e)
        {
            // The catch keeps exceptions from escaping this completion handler; the message is
            // only stored in a local.
            try
            {
                // Cancelled or faulted requests are ignored. Result is read only when neither
                // applies, since RunWorkerCompletedEventArgs.Result throws when the run was
                // cancelled or had an error.
                if (!e.Cancelled)
                {
                    if (e.Error == null)
                    {
                        // Data read completed
                        DeraggerCommsRequest dcrq = (DeraggerCommsRequest)e.Result;

                        // The concrete type of the finished request decides what happens next;
                        // types with empty branches need no action here.
                        if (dcrq is ReadAllSessionData)
                        {
                            ReadAllSessionData readAllSessionData = (ReadAllSessionData)dcrq;

                            // Session data must be loaded from the device before CheckSiteDetails
                            // runs, since the site fields it reads come from the session.
                            SessionData.LoadSessionDataFromDeragger();

                            SessionData.WriteAllSettingsEnabled = true;

                            string sessionTitle = string.Empty;
                            bool writeToDeragger;

                            DeviceSiteDetails siteDetails = CheckSiteDetails(out sessionTitle, out writeToDeragger);

                            // A Velviria build connected to anything other than a DTC is
                            // disconnected here. The clock check, dialogs and documentation are
                            // all skipped.
                            if(siteDetails.InvalidVelviriaUnit)
                            {
                                // The main form disconnects with this reason, and the handler
                                // returns before any clock check, dialog or documentation.
                                TheMainForm.DisconnectMethod("Velviria DTC not found !");
                                return;
                            }

                            // Starting at zero means that if the register reads below fail, no
                            // clock prompt is offered and the plain completion dialog path is
                            // taken.
                            double diffClockMinutes = 0.0;

                            DateTime pcDate = DateTime.Now;
                            DateTime deviceDate = DateTime.Now;

                            try
                            {
                                // Four consecutive cached session registers starting at index 105
                                // are read; they are not fetched from the device again here.
                                int index = 105;

                                ushort hi1 = SessionData.GetRegisterValue((ushort)index);
                                ushort hi2 = SessionData.GetRegisterValue((ushort)(index + 1));
                                ushort lo1 = SessionData.GetRegisterValue((ushort)(index + 2));
                                ushort lo2 = SessionData.GetRegisterValue((ushort)(index + 3));

                                long hi2L = (long)hi2;
                                long lo1L = (long)lo1;
                                long lo2L = (long)lo2;
                                long hi0 = (long)0;
                                hi2L = 0;
                                lo1L = lo1L << 16;

                                // With hi0 and hi2L both zero, the sum is lo1 shifted left 16 bits
                                // plus lo2. Example: lo1 = 1 and lo2 = 2 give 65536 + 2 = 65538
                                // seconds, passed to FromUnixTime.
                                long unixTime = hi0 + hi2L + lo1L + lo2L;

                                deviceDate = MainForm.FromUnixTime(unixTime);

                                // The absolute difference is floored to whole minutes: a device 4
                                // min 59 s off gives 4, one 5 min 30 s off gives 5.
                                diffClockMinutes = Math.Floor(Math.Abs((deviceDate - pcDate).TotalMinutes));

                            }
                            catch (Exception)
                            {

                            }

                            // The clock prompt appears only when the floored difference reaches
                            // MAX_TIME_DIFF_MINS and the request asked for a clock check;
                            // otherwise the plain completion dialog appears only if the request
                            // asked for it.
                            if (diffClockMinutes >= MAX_TIME_DIFF_MINS && readAllSessionData.CheckRTC)
                            {
                                string message = "Read all settings complete." + Environment.NewLine + Environment.NewLine +
                                          "The device time         : " + deviceDate.ToString("dd-MMM-yyyy HH:mm:ss") + Environment.NewLine +
                                          "differs from your PC time : " + pcDate.ToString("dd-MMM-yyyy HH:mm:ss") + Environment.NewLine +
                                          "by more than " + diffClockMinutes.ToString() + " minutes." + Environment.NewLine + Environment.NewLine +
                                          "To set the device time to PC time click 'OK' otherwise click 'Cancel'. " + Environment.NewLine + Environment.NewLine;

                                string title = "Read all complete for " + sessionTitle;

                                ReadAllConfirmationDialog messageBox = new ReadAllConfirmationDialog(message, title, MessageBoxIcon.Information, siteDetails, true, writeToDeragger);
                                DialogResult dialogResult = messageBox.ShowDialog();

                                if (dialogResult == DialogResult.OK)
                                {
                                    // Choosing OK queues a clock write with the PC's current time.
                                    // When that write completes, the WriteRTC branch below queues
                                    // the login message, so the chain runs read-all, then clock
                                    // write, then login message.
                                    SessionData.AddCommsRequest(new WriteRTC(DateTime.Now), false, 1);
                                }
                            }
                            else
                            {
                                if (readAllSessionData.ShowDialog)
                                {
                                    string message = "Read all settings complete";

                                    string title = "Read all complete for " + sessionTitle;

                                    ReadAllConfirmationDialog messageBox = new ReadAllConfirmationDialog(message, title, MessageBoxIcon.Information, siteDetails, false, writeToDeragger);
                                    DialogResult dialogResult = messageBox.ShowDialog();
                                }
                            }

                            // Documentation is produced after any dialog has closed, in this
                            // order: settings file, PDF report, control philosophy report, daily
                            // and event log files, then the zip.
                            if (readAllSessionData.CreateDocs)
                            {
                                SessionData.SaveDRGFile();
                                SessionData.CreatePDFReport();
                                SessionData.CreateControlPhilosophyReport();
                                SessionData.CreateDailyLogsFile(31);
                                SessionData.CreateEventLogsFile(20);
                                SessionData.CreateDocumentationZipFile(false, false);
                            }
                        }
                        else if (dcrq is ReadAllData)
                        {

                        }
                        else if (dcrq is WriteRTC)
                        {
                            // After the device clock is written, the stored login credentials are
                            // sent to the device again as a new queued request.
                            SessionData.AddCommsRequest(new WriteLoginMessageToDeragger(SessionData.LoggedInUserID, SessionData.LoggedInUserPWD), false, 1);
                        }
                        else if (dcrq is ReadCurrentLogin)
                        {

                        }
                        else if (dcrq is RefreshScreenRequest)
                        {
                            // A refresh request re-evaluates the button states against the current
                            // session flags.
                            EnableButtons();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                string msg = ex.Message;
            }
        }

        /// <summary>
        /// Threshold in minutes compared with the floored clock difference: 5.0 means a device 5
        /// minutes or more off triggers the prompt. It is static, so all Home instances share it.
        /// </summary>
        static double MAX_TIME_DIFF_MINS = 5.0;
    }
}
