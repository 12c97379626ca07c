/*
 * A settings menu control that shows one sub-page at a time in a shared host panel. Each button
 * clears that panel, builds the chosen page around the same panel, records it as
 * SessionData.CurrentControl and adds it. On construction it subscribes to the shared comms
 * background worker's completion event. When connected, it either queues a read or uses register
 * values already held, then sets up the Analog Setpoints and Profibus buttons. Later completions
 * refresh those buttons, and removing the control from its parent disposes it, which drops the
 * subscription.
 */
using System.ComponentModel;

namespace DeraggerSoftware
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using DeraggerSoftware.Classes;
    using Properties;
    using UserControls.Dialogs;

    public class ExtraSettings : UserControl
    {
        /// <summary>
        /// Host panel shared with every child page; each page gets it so it can replace itself in
        /// the same way.
        /// </summary>
        private Panel _panel;

        #region Member Variables

        private bool IsAnalogueSetpointsEnabled { get; set; }
        /// <summary>
        /// Kept in a field so Dispose can remove this exact delegate from the long-lived shared
        /// worker, which would otherwise keep calling into a disposed control.
        /// </summary>
        private System.ComponentModel.RunWorkerCompletedEventHandler completionHandler;

        #endregion
        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public ExtraSettings(Panel panel)
        {
            InitializeComponent();

            _panel = panel;

            completionHandler = new System.ComponentModel.RunWorkerCompletedEventHandler(CommsCompletionHandler);
            // The subscription is made before any request is queued below, so this control
            // receives the completion of its own read.
            SessionData.DeraggerCommsManagerBGW.RunWorkerCompleted += completionHandler;

            // With auto read on, the two feature buttons stay disabled under a wait cursor until
            // CommsCompletionHandler sees the ReadMainAPPSettings result.
            if (SessionData.IsConnectedToDeragger() && SessionData.AutoReadEnabled)
            {
                Cursor = Cursors.WaitCursor;
                EnableDisableButtons(false);
                DeraggerCommsRequest dcr = new ReadMainAPPSettings();
                dcr.ShowNoConnectionMsgBox = false;
                SessionData.AddCommsRequest(dcr, false, 1);
            }

            if (SessionData.IsConnectedToDeragger())
            {
                // While connected both flags start false; only InitializeButtons can set them true
                // from register values.
                IsAnalogueSetpointsEnabled = false;
                IsProfibusEnabled = false;
                if (!SessionData.AutoReadEnabled)
                {
                    try
                    {
                        // Register 617 works as a probe. If it can be read, the buttons are set up
                        // from held values at once. If it throws, a ReadAllData request is queued
                        // and the buttons are set up when that request completes.
                        SessionData.GetRegisterValue(617);
                        InitializeButtons();
                        EnableDisableButtons(true);
                    }
                    catch (Exception)
                    {
                        ReadAllRequest();
                    }
                }
            }
            else
            {
                // Offline, both features are treated as available and the Profibus button is
                // shown, so their pages can be opened without a device.
                EnableDisableButtons(true);
                IsAnalogueSetpointsEnabled = true;
                buttonProfibus.Visible = true;
                IsProfibusEnabled = true;
            }
        }

        #endregion Constructors

        #region EventHandlers

        private void buttonScaling_Click(object sender, EventArgs e)
        {
            _panel.Controls.Clear();
            Scaling scaling = new Scaling(_panel);
            SessionData.CurrentControl = scaling;
            _panel.Controls.Add(scaling);
        }

        void buttonDigitalAssignment_Click(object sender, EventArgs e)
        {
            _panel.Controls.Clear();
            SessionData.UseMappableInputsOutputs = false;
            
            try
            {
                // With no live firmware version, or in file view, the version comes from the test
                // documentation's dotted string. For example, "2.1.0" gives 2,1,0, which is above
                // 2.0.0, so the mappable page is used. "2.0.0" is not above 2.0.0, so the V6 page
                // is used. A string with fewer than three parts throws and falls back to false.
                if (SessionData.FirmwareVersion == null ||
                    SessionData.ConnectionStatus == EnumData.ConnectionStatus.FileView)
                {
                    try
                    {
                        string testFirmwareVersion =
                            SessionData.DeraggerSetting.DeraggerTestDocumentation.FirmwareVersion;
                        string[] v = testFirmwareVersion.Split(new string[] { "." },
                            StringSplitOptions.RemoveEmptyEntries);
                        VersionNumber testFirmwareVersionNumber = new VersionNumber(
                            int.Parse(v[0]), int.Parse(v[1]), int.Parse(v[2]));

                        if (testFirmwareVersionNumber > new VersionNumber(2, 0, 0))
                        {
                            SessionData.UseMappableInputsOutputs = true;
                        }
                        else
                        {
                            SessionData.UseMappableInputsOutputs = false;
                        }
                    }
                    catch (Exception)
                    {
                        SessionData.UseMappableInputsOutputs = false;
                    }
                }
                else
                {
                    // A live version is compared directly; 2.0.0 itself still selects the V6 page,
                    // since the test is strictly greater.
                    if (SessionData.FirmwareVersion > new VersionNumber(2, 0, 0))
                    {
                        SessionData.UseMappableInputsOutputs = true;
                    }
                    else
                    {
                        SessionData.UseMappableInputsOutputs = false;
                    }
                }
            }
            catch (Exception)
            {
                // Any other failure, such as a null documentation object, also falls back to the
                // V6 digital assignment page.
                SessionData.UseMappableInputsOutputs = false;
            }

            if (SessionData.UseMappableInputsOutputs)
            {
                MappableInputsOutputs mapIO = new MappableInputsOutputs(_panel);
                SessionData.CurrentControl = mapIO;
                _panel.Controls.Add(mapIO);
            }
            else
            {
                V6DigitalAssignment digitalAssignment = new V6DigitalAssignment(_panel);
                SessionData.CurrentControl = digitalAssignment;
                _panel.Controls.Add(digitalAssignment);
            }
        }

        private void buttonExtra3_Click(object sender, EventArgs e)
        {
        }

        private void buttonDeraggerCommsSettings_Click(object sender, EventArgs e)
        {
            _panel.Controls.Clear();
            CommunicatonSettings deraggerCommsSettings = new CommunicatonSettings(_panel);
            SessionData.CurrentControl = deraggerCommsSettings;
            _panel.Controls.Add(deraggerCommsSettings);
        }

        private void buttonCurrentTrending_Click(object sender, EventArgs e)
        {
            _panel.Controls.Clear();
            CurrentTrending curentTrending = new CurrentTrending(_panel);
            SessionData.CurrentControl = curentTrending;
            _panel.Controls.Add(curentTrending);
        }

        private void buttonFirmwareUtilities_Click(object sender, EventArgs e)
        {
        }

        private void buttonTempMonitoring_Click(object sender, EventArgs e)
        {
            _panel.Controls.Clear();
            TemperatureMonitoring tempMonitoring = new TemperatureMonitoring(_panel);
            SessionData.CurrentControl = tempMonitoring;
            _panel.Controls.Add(tempMonitoring);
        }

        private void buttonProfibus_Click(object sender, EventArgs e)
        {
            _panel.Controls.Clear();
            ProfibusSettings profibusSettings = new ProfibusSettings(_panel);
            SessionData.CurrentControl = profibusSettings;
            _panel.Controls.Add(profibusSettings);
        }

        #endregion EventHandlers

        #region Helpers

        /// <summary>
        /// Enable disable buttons based on current connectivity status
        /// </summary>
        private void EnableDisableButtons(bool bEnable)
        {
            // Only these two buttons are toggled; the other buttons keep their designer state.
            buttonAnalogInputs.Enabled = bEnable;
            buttonProfibus.Enabled = bEnable;
        }

        /// <summary>
        /// Initialize buttons
        /// </summary>
        private void InitializeButtons()
        {
            try
            {
                const string DisabledMessage =
                    "This application is not currently enabled,\r\nClick button to enter an enable code.";
                const string EnabledMessage =
                    "This application is enabled.";

                // If this read throws, the outer catch leaves the tooltip, image and Profibus
                // visibility exactly as they were.
                ushort v = SessionData.GetRegisterValue(615);
                // Any nonzero value counts as enabled; 0 selects the disabled tooltip and the
                // cross image.
                IsAnalogueSetpointsEnabled = v > 0;

                if (IsAnalogueSetpointsEnabled)
                {
                    toolTipForButtons.SetToolTip(buttonAnalogInputs, EnabledMessage);
                    buttonAnalogInputs.ImageIndex = 0; // Green tick
                }
                else
                {
                    toolTipForButtons.SetToolTip(buttonAnalogInputs, DisabledMessage);
                    buttonAnalogInputs.ImageIndex = 1; // Red cross 
                }

                // Hidden first, so the button shows only when firmware is at least 1.8.6 and
                // register 900 is nonzero. A failed read of 900 keeps it hidden.
                buttonProfibus.Visible = false;
                if (SessionData.FirmwareVersion >= new VersionNumber(1, 8, 6))
                {
                    try
                    {
                        v = SessionData.GetRegisterValue(900);
                        IsProfibusEnabled = v > 0;
                    }
                    catch (Exception)
                    {
                        IsProfibusEnabled = false;
                    }
                    buttonProfibus.Visible = IsProfibusEnabled;
                }
            }
            catch (Exception)
            {
                // Ignored
            }
        }

        private void ReadAllRequest()
        {
            DeraggerCommsRequest dcr = new ReadAllData();
            // Same queuing arguments as the auto read in the constructor; the buttons are
            // refreshed when this request completes.
            SessionData.AddCommsRequest(dcr, false, 1);
        }

        void CommsCompletionHandler(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // Cancelled or failed requests are ignored, so the buttons keep their current
                // state.
                if (!e.Cancelled && e.Error == null)
                {
                    // The worker's result is the finished request object, and its type decides the
                    // reaction; other request types change nothing. A result of another type makes
                    // the cast throw, and the catch below reports it.
                    DeraggerCommsRequest dcr = (DeraggerCommsRequest)e.Result;

                    if (dcr is ReadMainAPPSettings)
                    {
                        EnableDisableButtons(true);
                        // Only this branch restores the cursor, matching the wait cursor set by
                        // the constructor's auto read.
                        Cursor = Cursors.Default;
                        InitializeButtons();
                    }

                    if (dcr is ReadAllData)
                    {
                        EnableDisableButtons(true);
                        InitializeButtons();
                    }

                    // Last request - disable the buttons now.
                    if (dcr is WriteLogoutMessageToDeragger)
                    {
                        EnableDisableButtons(false);
                    }

                    if(dcr is RefreshScreenRequest)
                    {
                        EnableDisableButtons(true);
                        InitializeButtons();
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are shown to the user rather than passed on to the worker's completion
                // dispatch.
                MessageBox.Show(ex.Message);
            }
        }
        
        void Current_ParentChanged(object sender, EventArgs e)
        {
            // When another button clears the host panel, this control loses its parent. Clearing a
            // control collection does not dispose the removed controls, so disposal and
            // unsubscribing happen here.
            if (Parent == null)
            {
                Dispose();
            }
        }
        #endregion Helpers

        #region Destructors
        /// <summary>
        /// Dispose of the class
        /// </summary>
        /// <param name="disposing">TRUE to dispose of resources</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing &&
                components != null)
            {
                components.Dispose();
            }

            // Runs whether or not disposing is true; nulling the field makes a repeated Dispose
            // skip the unsubscribe.
            if (completionHandler != null)
            {
                SessionData.DeraggerCommsManagerBGW.RunWorkerCompleted -= completionHandler;
                completionHandler = null;
            }
            base.Dispose(disposing);
        }

        #endregion Destructors

        private void buttonAnalogInputs_Click(object sender, EventArgs e)
        {
            // When enabled, the analog page opens like the other pages. Otherwise an enable dialog
            // for this application is shown modally.
            if (IsAnalogueSetpointsEnabled)
            {
                _panel.Controls.Clear();
                Analogues analogSettings = new Analogues(_panel);
                SessionData.CurrentControl = analogSettings;
                _panel.Controls.Add(analogSettings);
            }
            else
            {
                AnalogueSetupInfo childFormInstance = new AnalogueSetupInfo();
                EnableApp enableApp = new EnableApp(childFormInstance);
                enableApp.ShowDialog();
                // Runs right after the dialog closes, using the values already held. The queued
                // ReadAllData refreshes the button again once fresh values arrive, so a newly
                // entered code shows up.
                InitializeButtons();
                ReadAllRequest();
            }
        }

        private void buttonEnergySettings_Click(object sender, EventArgs e)
        {
        }

        #region Component Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private Button buttonDigitalAssignment;
        private Button buttonScaling;
        private Button buttonCurrentTrending;
        private Button buttonDeraggerCommsSettings;
        private Button buttonTempMonitoring;
        private Button buttonAnalogInputs;
        private ToolTip toolTipForButtons;
        /// <summary>
        /// Image 0 is the tick and image 1 the cross; InitializeButtons selects between them by
        /// index for the analog button.
        /// </summary>
        private ImageList imageListButtons;
        private Button buttonProfibus;

        /// <summary> 
        /// Initialises the component.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExtraSettings));
            this.buttonDigitalAssignment = new System.Windows.Forms.Button();
            this.buttonScaling = new System.Windows.Forms.Button();
            this.buttonCurrentTrending = new System.Windows.Forms.Button();
            this.buttonFirmwareUtilities = new System.Windows.Forms.Button();
            this.buttonEnergySettings = new System.Windows.Forms.Button();
            this.buttonDeraggerCommsSettings = new System.Windows.Forms.Button();
            this.buttonTempMonitoring = new System.Windows.Forms.Button();
            this.buttonAnalogInputs = new System.Windows.Forms.Button();
            this.imageListButtons = new System.Windows.Forms.ImageList(this.components);
            this.toolTipForButtons = new System.Windows.Forms.ToolTip(this.components);
            this.buttonProfibus = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // buttonDigitalAssignment
            // 
            this.buttonDigitalAssignment.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonDigitalAssignment.Location = new System.Drawing.Point(232, 64);
            this.buttonDigitalAssignment.Name = "buttonDigitalAssignment";
            this.buttonDigitalAssignment.Size = new System.Drawing.Size(150, 100);
            this.buttonDigitalAssignment.TabIndex = 23;
            this.buttonDigitalAssignment.Text = "Digital Input/Output Assignment";
            this.buttonDigitalAssignment.UseVisualStyleBackColor = true;
            this.buttonDigitalAssignment.Click += new System.EventHandler(this.buttonDigitalAssignment_Click);
            // 
            // buttonScaling
            // 
            this.buttonScaling.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonScaling.Location = new System.Drawing.Point(67, 64);
            this.buttonScaling.Name = "buttonScaling";
            this.buttonScaling.Size = new System.Drawing.Size(150, 100);
            this.buttonScaling.TabIndex = 22;
            this.buttonScaling.Text = "Scaling";
            this.buttonScaling.UseVisualStyleBackColor = true;
            this.buttonScaling.Click += new System.EventHandler(this.buttonScaling_Click);
            // 
            // buttonCurrentTrending
            // 
            this.buttonCurrentTrending.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonCurrentTrending.Location = new System.Drawing.Point(399, 179);
            this.buttonCurrentTrending.Name = "buttonCurrentTrending";
            this.buttonCurrentTrending.Size = new System.Drawing.Size(150, 100);
            this.buttonCurrentTrending.TabIndex = 24;
            this.buttonCurrentTrending.Text = "Current Trending";
            this.buttonCurrentTrending.UseVisualStyleBackColor = true;
            this.buttonCurrentTrending.Visible = false;
            this.buttonCurrentTrending.Click += new System.EventHandler(this.buttonCurrentTrending_Click);
            // 
            // buttonFirmwareUtilities
            // 
            this.buttonFirmwareUtilities.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonFirmwareUtilities.Location = new System.Drawing.Point(594, 170);
            this.buttonFirmwareUtilities.Name = "buttonFirmwareUtilities";
            this.buttonFirmwareUtilities.Size = new System.Drawing.Size(108, 54);
            this.buttonFirmwareUtilities.TabIndex = 25;
            this.buttonFirmwareUtilities.Text = "Firmware Upload (Not Used )";
            this.buttonFirmwareUtilities.UseVisualStyleBackColor = true;
            this.buttonFirmwareUtilities.Visible = false;
            this.buttonFirmwareUtilities.Click += new System.EventHandler(this.buttonFirmwareUtilities_Click);
            // 
            // buttonEnergySettings
            // 
            this.buttonEnergySettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonEnergySettings.Location = new System.Drawing.Point(594, 188);
            this.buttonEnergySettings.Name = "buttonEnergySettings";
            this.buttonEnergySettings.Size = new System.Drawing.Size(86, 64);
            this.buttonEnergySettings.TabIndex = 26;
            this.buttonEnergySettings.Text = "Energy Settings (Not used )";
            this.buttonEnergySettings.UseVisualStyleBackColor = true;
            this.buttonEnergySettings.Visible = false;
            this.buttonEnergySettings.Click += new System.EventHandler(this.buttonEnergySettings_Click);
            // 
            // buttonDeraggerCommsSettings
            // 
            this.buttonDeraggerCommsSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonDeraggerCommsSettings.Location = new System.Drawing.Point(399, 64);
            this.buttonDeraggerCommsSettings.Name = "buttonDeraggerCommsSettings";
            this.buttonDeraggerCommsSettings.Size = new System.Drawing.Size(150, 100);
            this.buttonDeraggerCommsSettings.TabIndex = 27;
            this.buttonDeraggerCommsSettings.Text = "Deragger Modbus Communication Setup";
            this.buttonDeraggerCommsSettings.UseVisualStyleBackColor = true;
            this.buttonDeraggerCommsSettings.Click += new System.EventHandler(this.buttonDeraggerCommsSettings_Click);
            // 
            // buttonTempMonitoring
            // 
            this.buttonTempMonitoring.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonTempMonitoring.Location = new System.Drawing.Point(232, 179);
            this.buttonTempMonitoring.Name = "buttonTempMonitoring";
            this.buttonTempMonitoring.Size = new System.Drawing.Size(150, 100);
            this.buttonTempMonitoring.TabIndex = 28;
            this.buttonTempMonitoring.Text = "Temperature Monitoring";
            this.buttonTempMonitoring.UseVisualStyleBackColor = true;
            this.buttonTempMonitoring.Visible = false;
            this.buttonTempMonitoring.Click += new System.EventHandler(this.buttonTempMonitoring_Click);
            // 
            // buttonAnalogInputs
            // 
            this.buttonAnalogInputs.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonAnalogInputs.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.buttonAnalogInputs.ImageList = this.imageListButtons;
            this.buttonAnalogInputs.Location = new System.Drawing.Point(566, 64);
            this.buttonAnalogInputs.Name = "buttonAnalogInputs";
            this.buttonAnalogInputs.Size = new System.Drawing.Size(150, 100);
            this.buttonAnalogInputs.TabIndex = 29;
            this.buttonAnalogInputs.Text = "Analog Setpoints";
            this.buttonAnalogInputs.UseVisualStyleBackColor = true;
            this.buttonAnalogInputs.Click += new System.EventHandler(this.buttonAnalogInputs_Click);
            // 
            // imageListButtons
            // 
            this.imageListButtons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListButtons.ImageStream")));
            this.imageListButtons.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListButtons.Images.SetKeyName(0, "good_or_tick.png");
            this.imageListButtons.Images.SetKeyName(1, "badge_circle_cross_24_ns.png");
            // 
            // buttonProfibus
            // 
            this.buttonProfibus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonProfibus.Location = new System.Drawing.Point(67, 179);
            this.buttonProfibus.Name = "buttonProfibus";
            this.buttonProfibus.Size = new System.Drawing.Size(150, 100);
            this.buttonProfibus.TabIndex = 30;
            this.buttonProfibus.Text = "Profibus";
            this.buttonProfibus.UseVisualStyleBackColor = true;
            this.buttonProfibus.Visible = false;
            this.buttonProfibus.Click += new System.EventHandler(this.buttonProfibus_Click);
            // 
            // ExtraSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.buttonProfibus);
            this.Controls.Add(this.buttonAnalogInputs);
            this.Controls.Add(this.buttonTempMonitoring);
            this.Controls.Add(this.buttonDeraggerCommsSettings);
            this.Controls.Add(this.buttonEnergySettings);
            this.Controls.Add(this.buttonFirmwareUtilities);
            this.Controls.Add(this.buttonCurrentTrending);
            this.Controls.Add(this.buttonDigitalAssignment);
            this.Controls.Add(this.buttonScaling);
            this.Name = "ExtraSettings";
            this.Size = new System.Drawing.Size(784, 342);
            this.ParentChanged += new System.EventHandler(this.Current_ParentChanged);
            this.ResumeLayout(false);
        }
        #endregion Component Designer generated code
    }
}
