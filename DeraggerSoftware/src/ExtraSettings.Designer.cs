namespace DeraggerSoftware
{
    partial class ExtraSettings
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExtraSettings));
            this.buttonDigitalAssignment = new System.Windows.Forms.Button();
            this.buttonScaling = new System.Windows.Forms.Button();
            this.buttonCurrentTrending = new System.Windows.Forms.Button();
            this.buttonDeraggerCommsSettings = new System.Windows.Forms.Button();
            this.buttonTempMonitoring = new System.Windows.Forms.Button();
            this.buttonAnalogInputs = new System.Windows.Forms.Button();
            this.imageListButtons = new System.Windows.Forms.ImageList(this.components);
            this.toolTipForButtons = new System.Windows.Forms.ToolTip(this.components);
            this.buttonProfibus = new System.Windows.Forms.Button();
            this.tableLayoutPanelAdvanced = new System.Windows.Forms.TableLayoutPanel();
            this.buttonVirtualInputs = new System.Windows.Forms.Button();
            this.buttonPeriodicReset = new System.Windows.Forms.Button();
            this.buttonData = new System.Windows.Forms.Button();
            this.tableLayoutPanelAdvanced.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonDigitalAssignment
            // 
            this.buttonDigitalAssignment.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonDigitalAssignment.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonDigitalAssignment.Location = new System.Drawing.Point(195, 10);
            this.buttonDigitalAssignment.Name = "buttonDigitalAssignment";
            this.buttonDigitalAssignment.Size = new System.Drawing.Size(150, 100);
            this.buttonDigitalAssignment.TabIndex = 23;
            this.buttonDigitalAssignment.Text = "Digital Input/Output Assignment";
            this.buttonDigitalAssignment.UseVisualStyleBackColor = true;
            this.buttonDigitalAssignment.Click += new System.EventHandler(this.buttonDigitalAssignment_Click);
            // 
            // buttonScaling
            // 
            this.buttonScaling.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonScaling.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonScaling.Location = new System.Drawing.Point(15, 10);
            this.buttonScaling.Name = "buttonScaling";
            this.buttonScaling.Size = new System.Drawing.Size(150, 100);
            this.buttonScaling.TabIndex = 22;
            this.buttonScaling.Text = "Scaling";
            this.buttonScaling.UseVisualStyleBackColor = true;
            this.buttonScaling.Click += new System.EventHandler(this.buttonScaling_Click);
            // 
            // buttonCurrentTrending
            // 
            this.buttonCurrentTrending.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonCurrentTrending.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonCurrentTrending.Location = new System.Drawing.Point(703, 168);
            this.buttonCurrentTrending.Name = "buttonCurrentTrending";
            this.buttonCurrentTrending.Size = new System.Drawing.Size(2, 23);
            this.buttonCurrentTrending.TabIndex = 24;
            this.buttonCurrentTrending.Text = "Current Trending";
            this.buttonCurrentTrending.UseVisualStyleBackColor = true;
            this.buttonCurrentTrending.Visible = false;
            this.buttonCurrentTrending.Click += new System.EventHandler(this.buttonCurrentTrending_Click);
            // 
            // buttonDeraggerCommsSettings
            // 
            this.buttonDeraggerCommsSettings.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonDeraggerCommsSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonDeraggerCommsSettings.Location = new System.Drawing.Point(375, 10);
            this.buttonDeraggerCommsSettings.Name = "buttonDeraggerCommsSettings";
            this.buttonDeraggerCommsSettings.Size = new System.Drawing.Size(150, 100);
            this.buttonDeraggerCommsSettings.TabIndex = 27;
            this.buttonDeraggerCommsSettings.Text = "Device Modbus Communication Setup";
            this.buttonDeraggerCommsSettings.UseVisualStyleBackColor = true;
            this.buttonDeraggerCommsSettings.Click += new System.EventHandler(this.buttonDeraggerCommsSettings_Click);
            // 
            // buttonTempMonitoring
            // 
            this.buttonTempMonitoring.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonTempMonitoring.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonTempMonitoring.Location = new System.Drawing.Point(703, 39);
            this.buttonTempMonitoring.Name = "buttonTempMonitoring";
            this.buttonTempMonitoring.Size = new System.Drawing.Size(2, 41);
            this.buttonTempMonitoring.TabIndex = 28;
            this.buttonTempMonitoring.Text = "Temperature Monitoring";
            this.buttonTempMonitoring.UseVisualStyleBackColor = true;
            this.buttonTempMonitoring.Visible = false;
            this.buttonTempMonitoring.Click += new System.EventHandler(this.buttonTempMonitoring_Click);
            // 
            // buttonAnalogInputs
            // 
            this.buttonAnalogInputs.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonAnalogInputs.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonAnalogInputs.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.buttonAnalogInputs.ImageList = this.imageListButtons;
            this.buttonAnalogInputs.Location = new System.Drawing.Point(545, 10);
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
            this.buttonProfibus.Enabled = false;
            this.buttonProfibus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonProfibus.Location = new System.Drawing.Point(543, 243);
            this.buttonProfibus.Name = "buttonProfibus";
            this.buttonProfibus.Size = new System.Drawing.Size(64, 25);
            this.buttonProfibus.TabIndex = 30;
            this.buttonProfibus.Text = "Profibus";
            this.buttonProfibus.UseVisualStyleBackColor = true;
            this.buttonProfibus.Visible = false;
            this.buttonProfibus.Click += new System.EventHandler(this.buttonProfibus_Click);
            // 
            // tableLayoutPanelAdvanced
            // 
            this.tableLayoutPanelAdvanced.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.tableLayoutPanelAdvanced.ColumnCount = 5;
            this.tableLayoutPanelAdvanced.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 180F));
            this.tableLayoutPanelAdvanced.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 180F));
            this.tableLayoutPanelAdvanced.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 180F));
            this.tableLayoutPanelAdvanced.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.tableLayoutPanelAdvanced.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableLayoutPanelAdvanced.Controls.Add(this.buttonVirtualInputs, 0, 1);
            this.tableLayoutPanelAdvanced.Controls.Add(this.buttonAnalogInputs, 3, 0);
            this.tableLayoutPanelAdvanced.Controls.Add(this.buttonDeraggerCommsSettings, 2, 0);
            this.tableLayoutPanelAdvanced.Controls.Add(this.buttonScaling, 0, 0);
            this.tableLayoutPanelAdvanced.Controls.Add(this.buttonDigitalAssignment, 1, 0);
            this.tableLayoutPanelAdvanced.Controls.Add(this.buttonCurrentTrending, 4, 1);
            this.tableLayoutPanelAdvanced.Controls.Add(this.buttonPeriodicReset, 1, 1);
            this.tableLayoutPanelAdvanced.Controls.Add(this.buttonTempMonitoring, 4, 0);
            this.tableLayoutPanelAdvanced.Controls.Add(this.buttonData, 2, 1);
            this.tableLayoutPanelAdvanced.Controls.Add(this.buttonProfibus, 3, 2);
            this.tableLayoutPanelAdvanced.Location = new System.Drawing.Point(24, 31);
            this.tableLayoutPanelAdvanced.Name = "tableLayoutPanelAdvanced";
            this.tableLayoutPanelAdvanced.RowCount = 3;
            this.tableLayoutPanelAdvanced.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanelAdvanced.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanelAdvanced.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tableLayoutPanelAdvanced.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelAdvanced.Size = new System.Drawing.Size(704, 271);
            this.tableLayoutPanelAdvanced.TabIndex = 31;
            // 
            // buttonVirtualInputs
            // 
            this.buttonVirtualInputs.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonVirtualInputs.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonVirtualInputs.Location = new System.Drawing.Point(15, 130);
            this.buttonVirtualInputs.Name = "buttonVirtualInputs";
            this.buttonVirtualInputs.Size = new System.Drawing.Size(150, 100);
            this.buttonVirtualInputs.TabIndex = 32;
            this.buttonVirtualInputs.Text = "Virtual Inputs\r\n";
            this.buttonVirtualInputs.UseVisualStyleBackColor = true;
            this.buttonVirtualInputs.Visible = false;
            this.buttonVirtualInputs.Click += new System.EventHandler(this.buttonVirtualInputs_Click);
            // 
            // buttonPeriodicReset
            // 
            this.buttonPeriodicReset.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonPeriodicReset.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonPeriodicReset.Location = new System.Drawing.Point(195, 130);
            this.buttonPeriodicReset.Name = "buttonPeriodicReset";
            this.buttonPeriodicReset.Size = new System.Drawing.Size(150, 100);
            this.buttonPeriodicReset.TabIndex = 33;
            this.buttonPeriodicReset.Text = "Periodic Reset";
            this.buttonPeriodicReset.UseVisualStyleBackColor = true;
            this.buttonPeriodicReset.Visible = false;
            this.buttonPeriodicReset.Click += new System.EventHandler(this.buttonPeriodicReset_Click);
            // 
            // buttonData
            // 
            this.buttonData.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonData.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonData.Location = new System.Drawing.Point(375, 130);
            this.buttonData.Name = "buttonData";
            this.buttonData.Size = new System.Drawing.Size(150, 100);
            this.buttonData.TabIndex = 34;
            this.buttonData.Text = "Data";
            this.buttonData.UseVisualStyleBackColor = true;
            this.buttonData.Visible = false;
            // 
            // ExtraSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.tableLayoutPanelAdvanced);
            this.Name = "ExtraSettings";
            this.Size = new System.Drawing.Size(800, 400);
            this.ParentChanged += new System.EventHandler(this.Current_ParentChanged);
            this.tableLayoutPanelAdvanced.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
