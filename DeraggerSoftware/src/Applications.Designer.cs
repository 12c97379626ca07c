namespace DeraggerSoftware
{
    partial class Applications
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Applications));
            this.labelApplications = new System.Windows.Forms.Label();
            this.buttonWWCleanCycle = new System.Windows.Forms.Button();
            this.imageListButtons = new System.Windows.Forms.ImageList(this.components);
            this.buttonOdourControl = new System.Windows.Forms.Button();
            this.buttonVolumeControl = new System.Windows.Forms.Button();
            this.buttonDryWellProtection = new System.Windows.Forms.Button();
            this.buttonAntiRagging = new System.Windows.Forms.Button();
            this.toolTipForButtons = new System.Windows.Forms.ToolTip(this.components);
            this.buttonAnalogInputs = new System.Windows.Forms.Button();
            this.buttonSelectiveSetpoints = new System.Windows.Forms.Button();
            this.buttonDynamicSetpoints = new System.Windows.Forms.Button();
            this.buttonMeasuredFlow = new System.Windows.Forms.Button();
            this.buttonPumpAnalysis = new System.Windows.Forms.Button();
            this.buttonFlowApps = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelApplications
            // 
            this.labelApplications.AutoSize = true;
            this.labelApplications.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelApplications.Location = new System.Drawing.Point(329, 20);
            this.labelApplications.Name = "labelApplications";
            this.labelApplications.Size = new System.Drawing.Size(124, 20);
            this.labelApplications.TabIndex = 0;
            this.labelApplications.Text = "APPLICATIONS";
            // 
            // buttonWWCleanCycle
            // 
            this.buttonWWCleanCycle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonWWCleanCycle.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.buttonWWCleanCycle.ImageList = this.imageListButtons;
            this.buttonWWCleanCycle.Location = new System.Drawing.Point(238, 64);
            this.buttonWWCleanCycle.Name = "buttonWWCleanCycle";
            this.buttonWWCleanCycle.Size = new System.Drawing.Size(150, 100);
            this.buttonWWCleanCycle.TabIndex = 2;
            this.buttonWWCleanCycle.Text = "Wet Well Clean Cycle";
            this.buttonWWCleanCycle.UseVisualStyleBackColor = true;
            this.buttonWWCleanCycle.Click += new System.EventHandler(this.buttonWWCleanCycle_Click);
            // 
            // imageListButtons
            // 
            this.imageListButtons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListButtons.ImageStream")));
            this.imageListButtons.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListButtons.Images.SetKeyName(0, "good_or_tick.png");
            this.imageListButtons.Images.SetKeyName(1, "badge_circle_cross_24_ns.png");
            // 
            // buttonOdourControl
            // 
            this.buttonOdourControl.FlatAppearance.BorderColor = System.Drawing.Color.Red;
            this.buttonOdourControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonOdourControl.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.buttonOdourControl.ImageKey = "(none)";
            this.buttonOdourControl.ImageList = this.imageListButtons;
            this.buttonOdourControl.Location = new System.Drawing.Point(394, 64);
            this.buttonOdourControl.Name = "buttonOdourControl";
            this.buttonOdourControl.Size = new System.Drawing.Size(150, 100);
            this.buttonOdourControl.TabIndex = 3;
            this.buttonOdourControl.Text = "Odour Control";
            this.buttonOdourControl.UseVisualStyleBackColor = true;
            this.buttonOdourControl.Click += new System.EventHandler(this.buttonOdourControl_Click);
            // 
            // buttonVolumeControl
            // 
            this.buttonVolumeControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonVolumeControl.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.buttonVolumeControl.ImageList = this.imageListButtons;
            this.buttonVolumeControl.Location = new System.Drawing.Point(82, 180);
            this.buttonVolumeControl.Name = "buttonVolumeControl";
            this.buttonVolumeControl.Size = new System.Drawing.Size(150, 100);
            this.buttonVolumeControl.TabIndex = 6;
            this.buttonVolumeControl.Text = "Volume Control";
            this.buttonVolumeControl.UseVisualStyleBackColor = true;
            this.buttonVolumeControl.Click += new System.EventHandler(this.buttonVolumeControl_Click);
            // 
            // buttonDryWellProtection
            // 
            this.buttonDryWellProtection.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonDryWellProtection.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.buttonDryWellProtection.ImageList = this.imageListButtons;
            this.buttonDryWellProtection.Location = new System.Drawing.Point(550, 64);
            this.buttonDryWellProtection.Name = "buttonDryWellProtection";
            this.buttonDryWellProtection.Size = new System.Drawing.Size(150, 100);
            this.buttonDryWellProtection.TabIndex = 4;
            this.buttonDryWellProtection.Text = "Dry Well Protection";
            this.buttonDryWellProtection.UseVisualStyleBackColor = true;
            this.buttonDryWellProtection.Click += new System.EventHandler(this.buttonDryWellProtection_Click);
            // 
            // buttonAntiRagging
            // 
            this.buttonAntiRagging.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonAntiRagging.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.buttonAntiRagging.ImageList = this.imageListButtons;
            this.buttonAntiRagging.Location = new System.Drawing.Point(82, 64);
            this.buttonAntiRagging.Name = "buttonAntiRagging";
            this.buttonAntiRagging.Size = new System.Drawing.Size(150, 100);
            this.buttonAntiRagging.TabIndex = 1;
            this.buttonAntiRagging.Text = "Anti Ragging";
            this.buttonAntiRagging.UseVisualStyleBackColor = true;
            this.buttonAntiRagging.Click += new System.EventHandler(this.buttonAntiRagging_Click);
            // 
            // buttonAnalogInputs
            // 
            this.buttonAnalogInputs.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonAnalogInputs.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.buttonAnalogInputs.ImageList = this.imageListButtons;
            this.buttonAnalogInputs.Location = new System.Drawing.Point(83, 294);
            this.buttonAnalogInputs.Name = "buttonAnalogInputs";
            this.buttonAnalogInputs.Size = new System.Drawing.Size(138, 48);
            this.buttonAnalogInputs.TabIndex = 8;
            this.buttonAnalogInputs.Text = "Analog Setpoints (Moved to Advanced)";
            this.buttonAnalogInputs.UseVisualStyleBackColor = true;
            this.buttonAnalogInputs.Visible = false;
            this.buttonAnalogInputs.Click += new System.EventHandler(this.buttonAnalogInputs_Click);
            // 
            // buttonSelectiveSetpoints
            // 
            this.buttonSelectiveSetpoints.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSelectiveSetpoints.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.buttonSelectiveSetpoints.ImageList = this.imageListButtons;
            this.buttonSelectiveSetpoints.Location = new System.Drawing.Point(500, 246);
            this.buttonSelectiveSetpoints.Name = "buttonSelectiveSetpoints";
            this.buttonSelectiveSetpoints.Size = new System.Drawing.Size(150, 43);
            this.buttonSelectiveSetpoints.TabIndex = 9;
            this.buttonSelectiveSetpoints.Text = "Selective Setpoints";
            this.buttonSelectiveSetpoints.UseVisualStyleBackColor = true;
            this.buttonSelectiveSetpoints.Visible = false;
            this.buttonSelectiveSetpoints.Click += new System.EventHandler(this.buttonSelectiveSetpoints_Click);
            // 
            // buttonDynamicSetpoints
            // 
            this.buttonDynamicSetpoints.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonDynamicSetpoints.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.buttonDynamicSetpoints.ImageList = this.imageListButtons;
            this.buttonDynamicSetpoints.Location = new System.Drawing.Point(227, 295);
            this.buttonDynamicSetpoints.Name = "buttonDynamicSetpoints";
            this.buttonDynamicSetpoints.Size = new System.Drawing.Size(138, 46);
            this.buttonDynamicSetpoints.TabIndex = 10;
            this.buttonDynamicSetpoints.Text = "Dynamic Setpoints (Moved to Anti Ragging )";
            this.buttonDynamicSetpoints.UseVisualStyleBackColor = true;
            this.buttonDynamicSetpoints.Visible = false;
            this.buttonDynamicSetpoints.Click += new System.EventHandler(this.buttonDynamicSetpoints_Click);
            // 
            // buttonMeasuredFlow
            // 
            this.buttonMeasuredFlow.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonMeasuredFlow.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.buttonMeasuredFlow.ImageList = this.imageListButtons;
            this.buttonMeasuredFlow.Location = new System.Drawing.Point(371, 294);
            this.buttonMeasuredFlow.Name = "buttonMeasuredFlow";
            this.buttonMeasuredFlow.Size = new System.Drawing.Size(123, 45);
            this.buttonMeasuredFlow.TabIndex = 11;
            this.buttonMeasuredFlow.Text = "Measured Flow \r\n( Moved to general flow )";
            this.buttonMeasuredFlow.UseVisualStyleBackColor = true;
            this.buttonMeasuredFlow.Visible = false;
            this.buttonMeasuredFlow.Click += new System.EventHandler(this.buttonMeasuredFlow_Click);
            // 
            // buttonPumpAnalysis
            // 
            this.buttonPumpAnalysis.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonPumpAnalysis.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.buttonPumpAnalysis.ImageList = this.imageListButtons;
            this.buttonPumpAnalysis.Location = new System.Drawing.Point(500, 295);
            this.buttonPumpAnalysis.Name = "buttonPumpAnalysis";
            this.buttonPumpAnalysis.Size = new System.Drawing.Size(130, 44);
            this.buttonPumpAnalysis.TabIndex = 12;
            this.buttonPumpAnalysis.Text = "Pump Analysis";
            this.buttonPumpAnalysis.UseVisualStyleBackColor = true;
            this.buttonPumpAnalysis.Visible = false;
            this.buttonPumpAnalysis.Click += new System.EventHandler(this.buttonPumpAnalysis_Click);
            // 
            // buttonFlowApps
            // 
            this.buttonFlowApps.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonFlowApps.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.buttonFlowApps.ImageList = this.imageListButtons;
            this.buttonFlowApps.Location = new System.Drawing.Point(238, 180);
            this.buttonFlowApps.Name = "buttonFlowApps";
            this.buttonFlowApps.Size = new System.Drawing.Size(150, 100);
            this.buttonFlowApps.TabIndex = 13;
            this.buttonFlowApps.Text = "Flow Applications";
            this.buttonFlowApps.UseVisualStyleBackColor = true;
            this.buttonFlowApps.Click += new System.EventHandler(this.buttonFlowApps_Click);
            // 
            // Applications
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.buttonFlowApps);
            this.Controls.Add(this.buttonPumpAnalysis);
            this.Controls.Add(this.buttonAntiRagging);
            this.Controls.Add(this.buttonVolumeControl);
            this.Controls.Add(this.buttonMeasuredFlow);
            this.Controls.Add(this.buttonDynamicSetpoints);
            this.Controls.Add(this.buttonSelectiveSetpoints);
            this.Controls.Add(this.buttonAnalogInputs);
            this.Controls.Add(this.labelApplications);
            this.Controls.Add(this.buttonWWCleanCycle);
            this.Controls.Add(this.buttonOdourControl);
            this.Controls.Add(this.buttonDryWellProtection);
            this.Name = "Applications";
            this.Size = new System.Drawing.Size(784, 342);
            this.ParentChanged += new System.EventHandler(this.Current_ParentChanged);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelApplications;
        private System.Windows.Forms.Button buttonWWCleanCycle;
        private System.Windows.Forms.Button buttonOdourControl;
        private System.Windows.Forms.Button buttonVolumeControl;
        private System.Windows.Forms.Button buttonDryWellProtection;
        private System.Windows.Forms.Button buttonAntiRagging;
        private System.Windows.Forms.ImageList imageListButtons;
        private System.Windows.Forms.ToolTip toolTipForButtons;
        private System.Windows.Forms.Button buttonAnalogInputs;
        private System.Windows.Forms.Button buttonSelectiveSetpoints;
        private System.Windows.Forms.Button buttonDynamicSetpoints;
        private System.Windows.Forms.Button buttonMeasuredFlow;
        private System.Windows.Forms.Button buttonPumpAnalysis;
        private System.Windows.Forms.Button buttonFlowApps;
    }
}
