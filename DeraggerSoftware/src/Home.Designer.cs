namespace DeraggerSoftware
{
    partial class Home
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            if (this.completionHandler != null)
            {
                Classes.SessionData.DeraggerCommsManagerBGW.RunWorkerCompleted -= this.completionHandler;
                this.completionHandler = null;
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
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
            this.imageListButtons = new System.Windows.Forms.ImageList(this.components);
            this.buttonExtra = new System.Windows.Forms.Button();
            this.toolTipForButtons = new System.Windows.Forms.ToolTip(this.components);
            this.buttonBasicFunction = new System.Windows.Forms.Button();
            this.buttonSettings = new System.Windows.Forms.Button();
            this.tableLayoutPanelHome = new System.Windows.Forms.TableLayoutPanel();
            this.buttonCreateDocumentation = new System.Windows.Forms.Button();
            this.tableLayoutPanelHome.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelHome
            // 
            this.labelHome.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labelHome.AutoSize = true;
            this.labelHome.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanelHome.SetColumnSpan(this.labelHome, 2);
            this.labelHome.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelHome.Location = new System.Drawing.Point(183, 5);
            this.labelHome.Name = "labelHome";
            this.labelHome.Size = new System.Drawing.Size(354, 20);
            this.labelHome.TabIndex = 0;
            this.labelHome.Text = "HOME";
            this.labelHome.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonApps
            // 
            this.buttonApps.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonApps.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonApps.Location = new System.Drawing.Point(195, 40);
            this.buttonApps.Name = "buttonApps";
            this.buttonApps.Size = new System.Drawing.Size(150, 100);
            this.buttonApps.TabIndex = 6;
            this.buttonApps.Text = "Applications";
            this.buttonApps.UseVisualStyleBackColor = true;
            this.buttonApps.Click += new System.EventHandler(this.buttonApps_Click);
            // 
            // buttonDiagnostic
            // 
            this.buttonDiagnostic.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonDiagnostic.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonDiagnostic.Location = new System.Drawing.Point(375, 40);
            this.buttonDiagnostic.Name = "buttonDiagnostic";
            this.buttonDiagnostic.Size = new System.Drawing.Size(150, 100);
            this.buttonDiagnostic.TabIndex = 2;
            this.buttonDiagnostic.Text = "Diagnostic";
            this.buttonDiagnostic.UseVisualStyleBackColor = true;
            this.buttonDiagnostic.Click += new System.EventHandler(this.buttonDiagnostic_Click);
            // 
            // buttonRemoteControl
            // 
            this.buttonRemoteControl.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonRemoteControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonRemoteControl.Location = new System.Drawing.Point(15, 160);
            this.buttonRemoteControl.Name = "buttonRemoteControl";
            this.buttonRemoteControl.Size = new System.Drawing.Size(150, 100);
            this.buttonRemoteControl.TabIndex = 4;
            this.buttonRemoteControl.Text = "Remote Control";
            this.buttonRemoteControl.UseVisualStyleBackColor = true;
            this.buttonRemoteControl.Click += new System.EventHandler(this.buttonRemoteControl_Click);
            // 
            // buttonMotorProtection
            // 
            this.buttonMotorProtection.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonMotorProtection.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonMotorProtection.Location = new System.Drawing.Point(15, 40);
            this.buttonMotorProtection.Name = "buttonMotorProtection";
            this.buttonMotorProtection.Size = new System.Drawing.Size(150, 100);
            this.buttonMotorProtection.TabIndex = 5;
            this.buttonMotorProtection.Text = "Motor Protection";
            this.buttonMotorProtection.UseVisualStyleBackColor = true;
            this.buttonMotorProtection.Click += new System.EventHandler(this.buttonMotorProtection_Click);
            // 
            // buttonAlarms
            // 
            this.buttonAlarms.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonAlarms.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonAlarms.Location = new System.Drawing.Point(545, 40);
            this.buttonAlarms.Name = "buttonAlarms";
            this.buttonAlarms.Size = new System.Drawing.Size(150, 100);
            this.buttonAlarms.TabIndex = 3;
            this.buttonAlarms.Text = "Event List";
            this.buttonAlarms.UseVisualStyleBackColor = true;
            this.buttonAlarms.Click += new System.EventHandler(this.buttonAlarms_Click);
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
            this.buttonExtra.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonExtra.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonExtra.Location = new System.Drawing.Point(195, 160);
            this.buttonExtra.Name = "buttonExtra";
            this.buttonExtra.Size = new System.Drawing.Size(150, 100);
            this.buttonExtra.TabIndex = 7;
            this.buttonExtra.Text = "Advanced Settings";
            this.buttonExtra.UseVisualStyleBackColor = true;
            this.buttonExtra.Click += new System.EventHandler(this.buttonExtra_Click);
            // 
            // buttonBasicFunction
            // 
            this.buttonBasicFunction.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonBasicFunction.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonBasicFunction.Location = new System.Drawing.Point(375, 160);
            this.buttonBasicFunction.Name = "buttonBasicFunction";
            this.buttonBasicFunction.Size = new System.Drawing.Size(150, 100);
            this.buttonBasicFunction.TabIndex = 8;
            this.buttonBasicFunction.Text = "Basic Function";
            this.buttonBasicFunction.UseVisualStyleBackColor = true;
            this.buttonBasicFunction.Click += new System.EventHandler(this.buttonBasicFunction_Click);
            // 
            // buttonSettings
            // 
            this.buttonSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSettings.Location = new System.Drawing.Point(363, 273);
            this.buttonSettings.Name = "buttonSettings";
            this.buttonSettings.Size = new System.Drawing.Size(112, 38);
            this.buttonSettings.TabIndex = 1;
            this.buttonSettings.Text = "Connect to Deragger II  ( NOT USED )";
            this.buttonSettings.UseVisualStyleBackColor = true;
            this.buttonSettings.Visible = false;
            this.buttonSettings.Click += new System.EventHandler(this.buttonSettings_Click);
            // 
            // tableLayoutPanelHome
            // 
            this.tableLayoutPanelHome.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.tableLayoutPanelHome.ColumnCount = 5;
            this.tableLayoutPanelHome.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 180F));
            this.tableLayoutPanelHome.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 180F));
            this.tableLayoutPanelHome.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 180F));
            this.tableLayoutPanelHome.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.tableLayoutPanelHome.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableLayoutPanelHome.Controls.Add(this.buttonMotorProtection, 0, 1);
            this.tableLayoutPanelHome.Controls.Add(this.labelHome, 1, 0);
            this.tableLayoutPanelHome.Controls.Add(this.buttonRemoteControl, 0, 2);
            this.tableLayoutPanelHome.Controls.Add(this.buttonExtra, 1, 2);
            this.tableLayoutPanelHome.Controls.Add(this.buttonApps, 1, 1);
            this.tableLayoutPanelHome.Controls.Add(this.buttonDiagnostic, 2, 1);
            this.tableLayoutPanelHome.Controls.Add(this.buttonAlarms, 3, 1);
            this.tableLayoutPanelHome.Controls.Add(this.buttonBasicFunction, 2, 2);
            this.tableLayoutPanelHome.Controls.Add(this.buttonSettings, 2, 3);
            this.tableLayoutPanelHome.Controls.Add(this.buttonCreateDocumentation, 3, 2);
            this.tableLayoutPanelHome.Location = new System.Drawing.Point(38, 25);
            this.tableLayoutPanelHome.Name = "tableLayoutPanelHome";
            this.tableLayoutPanelHome.RowCount = 4;
            this.tableLayoutPanelHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanelHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanelHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelHome.Size = new System.Drawing.Size(708, 451);
            this.tableLayoutPanelHome.TabIndex = 9;
            // 
            // buttonCreateDocumentation
            // 
            this.buttonCreateDocumentation.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonCreateDocumentation.Enabled = false;
            this.buttonCreateDocumentation.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonCreateDocumentation.Location = new System.Drawing.Point(545, 160);
            this.buttonCreateDocumentation.Name = "buttonCreateDocumentation";
            this.buttonCreateDocumentation.Size = new System.Drawing.Size(150, 100);
            this.buttonCreateDocumentation.TabIndex = 9;
            this.buttonCreateDocumentation.Text = "Create Documentation";
            this.buttonCreateDocumentation.UseVisualStyleBackColor = true;
            this.buttonCreateDocumentation.Click += new System.EventHandler(this.buttonCreateDocumentation_Click);
            // 
            // Home
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Controls.Add(this.tableLayoutPanelHome);
            this.Name = "Home";
            this.Size = new System.Drawing.Size(784, 505);
            this.Load += new System.EventHandler(this.Home_Load);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.HomePage_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.HomePage_DragEnter);
            this.ParentChanged += new System.EventHandler(this.Home_ParentChanged);
            this.tableLayoutPanelHome.ResumeLayout(false);
            this.tableLayoutPanelHome.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Property denotes to teh program the main window. Used for event propogation
        /// </summary>
        private static MainForm TheMainForm { get; set; }

        // the panel loaded into the parent (mainPanel) 
        private System.Windows.Forms.Panel displayPanel;
        private System.ComponentModel.RunWorkerCompletedEventHandler completionHandler;
        private System.Windows.Forms.Label labelHome;
        private System.Windows.Forms.Button buttonApps;
        private System.Windows.Forms.Button buttonDiagnostic;
        private System.Windows.Forms.Button buttonRemoteControl;
        private System.Windows.Forms.Button buttonMotorProtection;
        private System.Windows.Forms.Button buttonAlarms;
        private System.Windows.Forms.ImageList imageListButtons;
        private System.Windows.Forms.Button buttonExtra;
        private System.Windows.Forms.ToolTip toolTipForButtons;
        private System.Windows.Forms.Button buttonBasicFunction;
        private System.Windows.Forms.Button buttonSettings;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelHome;
        private System.Windows.Forms.Button buttonCreateDocumentation;
    }
}
