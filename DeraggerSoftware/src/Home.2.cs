using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DeraggerSoftware.Classes;

namespace DeraggerSoftware
{
    /// <summary>
    /// The home screen of the app. Implements the initial UI buttons on the screen.  Buttons take the
    /// user to another form on the screen. User can check current configuration using the Diagnostics button,
    /// or change it using the function buttons.
    ///
    /// </summary>
    public class Home : UserControl
    {

        private Panel displayPanel;
        RunWorkerCompletedEventHandler completionHandler;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label labelHome;
        private System.Windows.Forms.Button buttonApps;
        private System.Windows.Forms.Button buttonDiagnostic;
        private System.Windows.Forms.Button buttonRemoteControl;
        private System.Windows.Forms.Button buttonMotorProtection;
        private System.Windows.Forms.Button buttonAlarms;
        private System.Windows.Forms.Button buttonSettings;
        private System.Windows.Forms.ImageList imageListButtons;
        private System.Windows.Forms.Button buttonExtra;
        private System.Windows.Forms.ToolTip toolTipForButtons;
        private System.Windows.Forms.Button buttonBasicFunction;

        /// <summary>
        /// The panel is where every page opened from this screen is placed. A null panel is
        /// rejected with ArgumentException before any control is built.
        /// </summary>
        public Home(Panel mainPanel)
        {
            if (mainPanel == null)
            {
                throw new ArgumentException();
            }

            this.displayPanel = mainPanel;

            InitializeComponent();

            // register comms completion handler so 
            // so we can implement all logic and UI changes required on new password

            completionHandler = new RunWorkerCompletedEventHandler( this.CommsCompletionHandler );
            // The worker is shared through SessionData and outlives this screen, so the delegate
            // is kept in a field. Dispose must remove this exact instance, or the worker keeps the
            // control alive and keeps calling into it after it is gone.
            SessionData.DeraggerCommsManagerBGW.RunWorkerCompleted += completionHandler;

        } // constructor ends

        // the screen elements are enabled/disabled when the form becomes visible
        // on behalf of the class that is implementing the home form
        private void Home_Load(object sender, EventArgs e)
        {
            // Load fires once, before the first display. Later refreshes come from
            // RefreshScreenRequest completions in CommsCompletionHandler.
            EnableButtons();
        } // Home Load method ends


        /// <summary>
        /// based on the current configuration enables/disabled buttons on the screen.
        /// NOTE:
        /// implementation of this method and the outside calls on parent visibility events does NOT look very elegant 
        /// and somewhat cludgey. The main reason for this is that when we move away from one form to another
        /// (on parent), the buttons sometimes are not enabled correctly and we have to do that on return 
        /// to the parent form.
        /// Other possible option, of refreshing the parent as a whole would have other complications and in some 
        /// cases lead to an infinite loop, so we have to go with such a kludge.
        /// The specific instances when enabling the visibility is deemed unreliable are:
        ///      - when moving from the "Read all?" prompt (message box)  that occurs when first switching from "Diagnostics" page (child of home)
        ///      to another one (also child of home) and then back to the Diagnostics page
        ///      - when moving from the client customization page, particularly the "save new configuration to passport" (write to passport page) when
        ///      switching back to the diagnostics page. This is perhaps the most complex case.
        ///      
        /// </summary>
        private void EnableButtons()
        {
            // Layout is suspended so the eight Enabled changes cause one layout pass at
            // ResumeLayout rather than one each.
            this.SuspendLayout();

            // The order of the checks sets precedence. Restricted access wins even when connected,
            // and a live connection wins over an offline login. Reordering them changes which
            // buttons a restricted user gets.
            if (SessionData.RestrictedAccess)
            {
                // in this mode allow access to diagnostic page so we can log out from one user, log-in as another
                this.buttonApps.Enabled = false;
                this.buttonMotorProtection.Enabled = false;
                this.buttonExtra.Enabled = false;
                this.buttonRemoteControl.Enabled = false;
                this.buttonSettings.Enabled = false;

                this.buttonBasicFunction.Enabled = true;
                this.buttonDiagnostic.Enabled = true;
                this.buttonAlarms.Enabled = true;
            }
            else if (SessionData.IsConnectedToDeragger())
            {
                this.buttonDiagnostic.Enabled = true;
                this.buttonAlarms.Enabled = true;
                this.buttonApps.Enabled = true;
                this.buttonMotorProtection.Enabled = true;

                // Advanced settings are offered only when connected in a status other than
                // ConnectedDefault.
                if (SessionData.ConnectionStatus == EnumData.ConnectionStatus.ConnectedDefault)
                {
                    // maintenance functions are restricted to Service/Maintenance mode
                    this.buttonExtra.Enabled = false;

                }
                else
                {
                    // when connected need advanced settings for maintenance
                    this.buttonExtra.Enabled = true;
                }

                this.buttonRemoteControl.Enabled = true;
                this.buttonSettings.Enabled = true;
                this.buttonBasicFunction.Enabled = true;
            }
            else if (SessionData.OfflineLogin)
            {
                // Enable offline login/maintenance menu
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
                // With no restricted access, no connection and no offline login, every page button
                // is disabled.
                this.buttonDiagnostic.Enabled = false;
                this.buttonAlarms.Enabled = false;
                this.buttonApps.Enabled = false;
                this.buttonMotorProtection.Enabled = false;
                this.buttonExtra.Enabled = false;
                this.buttonRemoteControl.Enabled = false;
                this.buttonSettings.Enabled = false;
                this.buttonBasicFunction.Enabled = false;
            }

            this.ResumeLayout(true);


        } // EnableButtons() method ends


        #region Initial button event handlers

        private void buttonSettings_Click(object sender, EventArgs e)
        {

        } // settings button event handler method ends

        private void buttonDiagnostic_Click(object sender, EventArgs e)
        {
            // Clear removes the shown controls without disposing them. If this screen sits in
            // displayPanel, it loses its parent here and Home_ParentChanged disposes it.
            displayPanel.Controls.Clear();
            Diagnostics diagnosticsForm = new Diagnostics(displayPanel);
            SessionData.CurrentControl = diagnosticsForm;

            displayPanel.Controls.Add(diagnosticsForm);
            buttonApps.Visible = true;
        } // diagnostics button event handler method ends

        private void buttonApps_Click(object sender, EventArgs e)
        {
            displayPanel.Controls.Clear();
            Applications appsForm = new Applications(displayPanel);
            SessionData.CurrentControl = appsForm;


            displayPanel.Controls.Add(appsForm);

        }  // apps button event handler method ends

        private void buttonRemoteControl_Click(object sender, EventArgs e)
        {

            displayPanel.Controls.Clear();
            RemoteControl remoteForm = new RemoteControl(displayPanel);
            SessionData.CurrentControl = remoteForm;

            displayPanel.Controls.Add(remoteForm);

            buttonApps.Visible = true;
        } // remote contol button event handler method ends

        private void buttonAlarms_Click(object sender, EventArgs e)
        {
            displayPanel.Controls.Clear();
            Alarms alarmsForm = new Alarms(displayPanel);
            SessionData.CurrentControl = alarmsForm;

            displayPanel.Controls.Add(alarmsForm);

            buttonApps.Visible = true;

        } // alarms (event list) button event handler method ends

        private void buttonScaling_Click(object sender, EventArgs e)
        {
            displayPanel.Controls.Clear();
            Scaling scalingForm = new Scaling(displayPanel);
            SessionData.CurrentControl = scalingForm;

            displayPanel.Controls.Add(scalingForm);

            buttonApps.Visible = true;

        } // scaling button (cable diameter) event handler method ends

        private void buttonMotorProtection_Click(object sender, EventArgs e)
        {
            displayPanel.Controls.Clear();
            MotorProtection motorProtectionForm = new MotorProtection(displayPanel);
            SessionData.CurrentControl = motorProtectionForm ;

            displayPanel.Controls.Add(motorProtectionForm);
        } //  motor protection button event handler method ends


        private void buttonExtra_Click(object sender, EventArgs e)
        {
            displayPanel.Controls.Clear();
            ExtraSettings extras = new ExtraSettings(displayPanel);
            SessionData.CurrentControl = extras;

            displayPanel.Controls.Add(extras);

        } // extra (advanced settings) button event handler method ends

        private void buttonBasicFunction_Click(object sender, EventArgs e)
        {
            displayPanel.Controls.Clear();
            BasicFunction basicFunction = new BasicFunction(displayPanel);
            SessionData.CurrentControl = basicFunction;

            displayPanel.Controls.Add(basicFunction);
        } // basicfunction button event handler method ends

        #endregion

        /// <summary>
        /// Home screen may be left in different ways for different buttons/different reasons (e.g.  disposed in that case,
        /// or just not visible - but reusable in that case). Sub controls change their visibility
        /// and their dispose action is not triggered when the sub-control visibilty changes. 
        /// To dispose of the home and all children controls we subscribe to the
        /// event that is fired when the home control is removed from its parent
        /// and we perform the cleanup of the subordinate controls here.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Home_ParentChanged(object sender, EventArgs e)
        {
            // Only removal from a parent disposes the screen. Being moved to another parent does
            // not, because Parent is then non-null.
            if (this.Parent == null)
            {
                this.Dispose();
            }
        }


        /// <summary>
        /// Releases the components and unregisters the comms completion handler when the control is
        /// permanently removed (disposed). 
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // Dispose can run more than once. Clearing the field makes the unsubscribe happen only
            // once. The handler is removed whether or not disposing is true.
            if (completionHandler != null)
            {
                // remove the comms completion handler for the home screen
                SessionData.DeraggerCommsManagerBGW.RunWorkerCompleted -= completionHandler;

                // nullify it so it's not removed the second time
                completionHandler = null;
            }

            base.Dispose(disposing);

        } // Dispose() method ends

        #region CommsCompletionHandler()

        /// <summary>
        /// Result is read only after Cancelled and Error are checked, because reading it on a
        /// cancelled or failed run throws. A result that is none of the listed request types,
        /// including null, matches no branch. Exceptions raised while handling a result stop here
        /// and leave the buttons as they were. The control updates assume the worker was started on
        /// the UI thread, where RunWorkerCompleted is then raised.
        /// </summary>
        private void CommsCompletionHandler(object sender, RunWorkerCompletedEventArgs e)
        {

            // prevent run away exceptions    
            try
            {
                // test for cancelled or exceptions
                if (!e.Cancelled && e.Error == null)
                {
                    // get the request object
                    DeraggerCommsRequest request = e.Result as DeraggerCommsRequest;
                    // the request knows what needs to be done on success
                    if (request is ReadAllSessionData)
                    {
                        // set all settings on successful reads
                        SessionData.LoadSessionDataFromDeragger();
                        // all settings have been read, so writing them back is allowed
                        SessionData.WriteAllSettingsEnabled = true;
                        // WriteAllSettingsEnabled is set only after the loaded data has been
                        // applied. If LoadSessionDataFromDeragger throws, the flag is left
                        // untouched and no message is shown.
                        MessageBox.Show("Read all settings complete", "Read all complete.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else if (request is ReadCurrentLogin)
                    {
                        // no action required on the home screen
                      
                    } else if (request is ReadAllData)
                    {
                        // no action required on the home screen
                    }
                    else if (request is RefreshScreenRequest)
                    {
                        // Re-applies the button states after a background request, since the
                        // access level or connection state in SessionData may have changed.
                        EnableButtons();
                    }
                }
            }
            catch (Exception )
            {
            }
        } // CommsCompletionHandler() method ends

        #endregion

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Home));
            this.labelHome = new System.Windows.Forms.Label();
            this.buttonApps = new System.Windows.Forms.Button();
            this.buttonDiagnostic = new System.Windows.Forms.Button();
            this.buttonRemoteControl = new System.Windows.Forms.Button();
            this.buttonMotorProtection = new System.Windows.Forms.Button();
            this.buttonAlarms = new System.Windows.Forms.Button();
            this.buttonSettings = new System.Windows.Forms.Button();
            this.imageListButtons = new System.Windows.Forms.ImageList(this.components);
            this.buttonExtra = new System.Windows.Forms.Button();
            this.toolTipForButtons = new System.Windows.Forms.ToolTip(this.components);
            this.buttonBasicFunction = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelHome
            // 
            this.labelHome.AutoSize = true;
            this.labelHome.BackColor = System.Drawing.Color.Transparent;
            this.labelHome.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelHome.Location = new System.Drawing.Point(368, 23);
            this.labelHome.Name = "labelHome";
            this.labelHome.Size = new System.Drawing.Size(57, 20);
            this.labelHome.TabIndex = 0;
            this.labelHome.Text = "HOME";
            // 
            // buttonApps
            // 
            this.buttonApps.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonApps.Location = new System.Drawing.Point(234, 62);
            this.buttonApps.Name = "buttonApps";
            this.buttonApps.Size = new System.Drawing.Size(150, 100);
            this.buttonApps.TabIndex = 6;
            this.buttonApps.Text = "Applications";
            this.buttonApps.UseVisualStyleBackColor = true;
            this.buttonApps.Click += new System.EventHandler(this.buttonApps_Click);
            // 
            // buttonDiagnostic
            // 
            this.buttonDiagnostic.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonDiagnostic.Location = new System.Drawing.Point(403, 62);
            this.buttonDiagnostic.Name = "buttonDiagnostic";
            this.buttonDiagnostic.Size = new System.Drawing.Size(150, 100);
            this.buttonDiagnostic.TabIndex = 2;
            this.buttonDiagnostic.Text = "Diagnostic";
            this.buttonDiagnostic.UseVisualStyleBackColor = true;
            this.buttonDiagnostic.Click += new System.EventHandler(this.buttonDiagnostic_Click);
            // 
            // buttonRemoteControl
            // 
            this.buttonRemoteControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonRemoteControl.Location = new System.Drawing.Point(65, 180);
            this.buttonRemoteControl.Name = "buttonRemoteControl";
            this.buttonRemoteControl.Size = new System.Drawing.Size(150, 100);
            this.buttonRemoteControl.TabIndex = 4;
            this.buttonRemoteControl.Text = "Remote Control";
            this.buttonRemoteControl.UseVisualStyleBackColor = true;
            this.buttonRemoteControl.Click += new System.EventHandler(this.buttonRemoteControl_Click);
            // 
            // buttonMotorProtection
            // 
            this.buttonMotorProtection.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonMotorProtection.Location = new System.Drawing.Point(65, 62);
            this.buttonMotorProtection.Name = "buttonMotorProtection";
            this.buttonMotorProtection.Size = new System.Drawing.Size(150, 100);
            this.buttonMotorProtection.TabIndex = 5;
            this.buttonMotorProtection.Text = "Motor Protection";
            this.buttonMotorProtection.UseVisualStyleBackColor = true;
            this.buttonMotorProtection.Click += new System.EventHandler(this.buttonMotorProtection_Click);
            // 
            // buttonAlarms
            // 
            this.buttonAlarms.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonAlarms.Location = new System.Drawing.Point(575, 62);
            this.buttonAlarms.Name = "buttonAlarms";
            this.buttonAlarms.Size = new System.Drawing.Size(150, 100);
            this.buttonAlarms.TabIndex = 3;
            this.buttonAlarms.Text = "Event List";
            this.buttonAlarms.UseVisualStyleBackColor = true;
            this.buttonAlarms.Click += new System.EventHandler(this.buttonAlarms_Click);
            // 
            // buttonSettings
            // 
            this.buttonSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSettings.Location = new System.Drawing.Point(696, 180);
            this.buttonSettings.Name = "buttonSettings";
            this.buttonSettings.Size = new System.Drawing.Size(29, 100);
            this.buttonSettings.TabIndex = 1;
            this.buttonSettings.Text = "Connect to Deragger II  ( NOT USED )";
            this.buttonSettings.UseVisualStyleBackColor = true;
            this.buttonSettings.Visible = false;
            this.buttonSettings.Click += new System.EventHandler(this.buttonSettings_Click);
            // 
            // imageListButtons
            // 
            this.imageListButtons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListButtons.ImageStream")));
            this.imageListButtons.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListButtons.Images.SetKeyName(0, "good_or_tick.png");
            this.imageListButtons.Images.SetKeyName(1, "badge_circle_cross_24_ns.png");
            // 
            // buttonExtra
            // 
            this.buttonExtra.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonExtra.Location = new System.Drawing.Point(234, 180);
            this.buttonExtra.Name = "buttonExtra";
            this.buttonExtra.Size = new System.Drawing.Size(150, 100);
            this.buttonExtra.TabIndex = 7;
            this.buttonExtra.Text = "Advanced Settings";
            this.buttonExtra.UseVisualStyleBackColor = true;
            this.buttonExtra.Click += new System.EventHandler(this.buttonExtra_Click);
            // 
            // buttonBasicFunction
            // 
            this.buttonBasicFunction.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonBasicFunction.Location = new System.Drawing.Point(403, 180);
            this.buttonBasicFunction.Name = "buttonBasicFunction";
            this.buttonBasicFunction.Size = new System.Drawing.Size(150, 100);
            this.buttonBasicFunction.TabIndex = 8;
            this.buttonBasicFunction.Text = "Basic Function";
            this.buttonBasicFunction.UseVisualStyleBackColor = true;
            this.buttonBasicFunction.Click += new System.EventHandler(this.buttonBasicFunction_Click);
            // 
            // Home
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Controls.Add(this.buttonBasicFunction);
            this.Controls.Add(this.buttonExtra);
            this.Controls.Add(this.labelHome);
            this.Controls.Add(this.buttonApps);
            this.Controls.Add(this.buttonDiagnostic);
            this.Controls.Add(this.buttonRemoteControl);
            this.Controls.Add(this.buttonMotorProtection);
            this.Controls.Add(this.buttonAlarms);
            this.Controls.Add(this.buttonSettings);
            this.Name = "Home";
            this.Size = new System.Drawing.Size(784, 342);
            this.Load += new System.EventHandler(this.Home_Load);
            this.ParentChanged += new System.EventHandler(this.Home_ParentChanged);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
} // namespace DeraggerSoftware
