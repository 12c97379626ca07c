namespace DeraggerSoftware
{
    partial class RemoteControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanelRemoteControl = new System.Windows.Forms.TableLayoutPanel();
            this.groupBoxRemoteControl = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelRemoteButtons = new System.Windows.Forms.TableLayoutPanel();
            this.labelRun = new System.Windows.Forms.Label();
            this.buttonRun = new System.Windows.Forms.Button();
            this.labelStop = new System.Windows.Forms.Label();
            this.buttonStop = new System.Windows.Forms.Button();
            this.labelReset = new System.Windows.Forms.Label();
            this.buttonReset = new System.Windows.Forms.Button();
            this.labelTrip = new System.Windows.Forms.Label();
            this.buttonTrip = new System.Windows.Forms.Button();
            this.labelClean = new System.Windows.Forms.Label();
            this.buttonClean = new System.Windows.Forms.Button();
            this.labelEStop = new System.Windows.Forms.Label();
            this.buttonEStop = new System.Windows.Forms.Button();
            this.labelOverTemp = new System.Windows.Forms.Label();
            this.buttonOverTemp = new System.Windows.Forms.Button();
            this.labelSealLeak = new System.Windows.Forms.Label();
            this.buttonSealLeak = new System.Windows.Forms.Button();
            this.labelInhibitOn = new System.Windows.Forms.Label();
            this.buttonInhibitOn = new System.Windows.Forms.Button();
            this.labelInhibitOff = new System.Windows.Forms.Label();
            this.buttonInhibitOff = new System.Windows.Forms.Button();
            this.tableLayoutPanelRemoteControl.SuspendLayout();
            this.groupBoxRemoteControl.SuspendLayout();
            this.tableLayoutPanelRemoteButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelRun
            // 
            this.labelRun.AutoSize = true;
            this.labelRun.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelRun.Name = "labelRun";
            this.labelRun.TabIndex = 0;
            this.labelRun.Text = "Virtual run input on";
            // 
            // buttonRun
            // 
            this.buttonRun.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.buttonRun.Size = new System.Drawing.Size(150, 40);
            this.buttonRun.UseVisualStyleBackColor = true;
            this.buttonRun.Name = "buttonRun";
            this.buttonRun.TabIndex = 1;
            this.buttonRun.Text = "Run";
            this.buttonRun.Click += new System.EventHandler(this.buttonRun_Click);
            // 
            // labelStop
            // 
            this.labelStop.AutoSize = true;
            this.labelStop.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelStop.Name = "labelStop";
            this.labelStop.TabIndex = 2;
            this.labelStop.Text = "Virtual run input off";
            // 
            // buttonStop
            // 
            this.buttonStop.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.buttonStop.Size = new System.Drawing.Size(150, 40);
            this.buttonStop.UseVisualStyleBackColor = true;
            this.buttonStop.Name = "buttonStop";
            this.buttonStop.TabIndex = 3;
            this.buttonStop.Text = "Stop";
            this.buttonStop.Click += new System.EventHandler(this.buttonStop_Click);
            // 
            // labelReset
            // 
            this.labelReset.AutoSize = true;
            this.labelReset.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelReset.Name = "labelReset";
            this.labelReset.TabIndex = 4;
            this.labelReset.Text = "Reset the device";
            // 
            // buttonReset
            // 
            this.buttonReset.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.buttonReset.Size = new System.Drawing.Size(150, 40);
            this.buttonReset.UseVisualStyleBackColor = true;
            this.buttonReset.Name = "buttonReset";
            this.buttonReset.TabIndex = 5;
            this.buttonReset.Text = "Reset";
            this.buttonReset.Click += new System.EventHandler(this.buttonReset_Click);
            // 
            // labelTrip
            // 
            this.labelTrip.AutoSize = true;
            this.labelTrip.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTrip.Name = "labelTrip";
            this.labelTrip.TabIndex = 6;
            this.labelTrip.Text = "External trip";
            // 
            // buttonTrip
            // 
            this.buttonTrip.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.buttonTrip.Size = new System.Drawing.Size(150, 40);
            this.buttonTrip.UseVisualStyleBackColor = true;
            this.buttonTrip.Name = "buttonTrip";
            this.buttonTrip.TabIndex = 7;
            this.buttonTrip.Text = "Trip";
            this.buttonTrip.Click += new System.EventHandler(this.buttonTrip_Click);
            // 
            // labelClean
            // 
            this.labelClean.AutoSize = true;
            this.labelClean.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelClean.Name = "labelClean";
            this.labelClean.TabIndex = 8;
            this.labelClean.Text = "Start a clean";
            // 
            // buttonClean
            // 
            this.buttonClean.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.buttonClean.Size = new System.Drawing.Size(150, 40);
            this.buttonClean.UseVisualStyleBackColor = true;
            this.buttonClean.Name = "buttonClean";
            this.buttonClean.TabIndex = 9;
            this.buttonClean.Text = "Clean";
            this.buttonClean.Click += new System.EventHandler(this.buttonClean_Click);
            // 
            // labelEStop
            // 
            this.labelEStop.AutoSize = true;
            this.labelEStop.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelEStop.Name = "labelEStop";
            this.labelEStop.TabIndex = 10;
            this.labelEStop.Text = "E-Stop trip";
            // 
            // buttonEStop
            // 
            this.buttonEStop.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.buttonEStop.Size = new System.Drawing.Size(150, 40);
            this.buttonEStop.UseVisualStyleBackColor = true;
            this.buttonEStop.Name = "buttonEStop";
            this.buttonEStop.TabIndex = 11;
            this.buttonEStop.Text = "E-Stop";
            this.buttonEStop.Click += new System.EventHandler(this.buttonEStop_Click);
            // 
            // labelOverTemp
            // 
            this.labelOverTemp.AutoSize = true;
            this.labelOverTemp.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelOverTemp.Name = "labelOverTemp";
            this.labelOverTemp.TabIndex = 12;
            this.labelOverTemp.Text = "Over temperature trip";
            // 
            // buttonOverTemp
            // 
            this.buttonOverTemp.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.buttonOverTemp.Size = new System.Drawing.Size(150, 40);
            this.buttonOverTemp.UseVisualStyleBackColor = true;
            this.buttonOverTemp.Name = "buttonOverTemp";
            this.buttonOverTemp.TabIndex = 13;
            this.buttonOverTemp.Text = "Over Temp";
            this.buttonOverTemp.Click += new System.EventHandler(this.buttonOverTemp_Click);
            // 
            // labelSealLeak
            // 
            this.labelSealLeak.AutoSize = true;
            this.labelSealLeak.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelSealLeak.Name = "labelSealLeak";
            this.labelSealLeak.TabIndex = 14;
            this.labelSealLeak.Text = "Seal leak trip";
            // 
            // buttonSealLeak
            // 
            this.buttonSealLeak.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.buttonSealLeak.Size = new System.Drawing.Size(150, 40);
            this.buttonSealLeak.UseVisualStyleBackColor = true;
            this.buttonSealLeak.Name = "buttonSealLeak";
            this.buttonSealLeak.TabIndex = 15;
            this.buttonSealLeak.Text = "Seal Leak";
            this.buttonSealLeak.Click += new System.EventHandler(this.buttonSealLeak_Click);
            // 
            // labelInhibitOn
            // 
            this.labelInhibitOn.AutoSize = true;
            this.labelInhibitOn.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelInhibitOn.Name = "labelInhibitOn";
            this.labelInhibitOn.TabIndex = 16;
            this.labelInhibitOn.Text = "Anti ragging inhibit on";
            // 
            // buttonInhibitOn
            // 
            this.buttonInhibitOn.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.buttonInhibitOn.Size = new System.Drawing.Size(150, 40);
            this.buttonInhibitOn.UseVisualStyleBackColor = true;
            this.buttonInhibitOn.Name = "buttonInhibitOn";
            this.buttonInhibitOn.TabIndex = 17;
            this.buttonInhibitOn.Text = "Inhibit On";
            this.buttonInhibitOn.Click += new System.EventHandler(this.buttonInhibitOn_Click);
            // 
            // labelInhibitOff
            // 
            this.labelInhibitOff.AutoSize = true;
            this.labelInhibitOff.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelInhibitOff.Name = "labelInhibitOff";
            this.labelInhibitOff.TabIndex = 18;
            this.labelInhibitOff.Text = "Anti ragging inhibit off";
            // 
            // buttonInhibitOff
            // 
            this.buttonInhibitOff.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.buttonInhibitOff.Size = new System.Drawing.Size(150, 40);
            this.buttonInhibitOff.UseVisualStyleBackColor = true;
            this.buttonInhibitOff.Name = "buttonInhibitOff";
            this.buttonInhibitOff.TabIndex = 19;
            this.buttonInhibitOff.Text = "Inhibit Off";
            this.buttonInhibitOff.Click += new System.EventHandler(this.buttonInhibitOff_Click);
            // 
            // tableLayoutPanelRemoteButtons
            // 
            this.tableLayoutPanelRemoteButtons.ColumnCount = 2;
            this.tableLayoutPanelRemoteButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 220F));
            this.tableLayoutPanelRemoteButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelRemoteButtons.Controls.Add(this.labelRun, 0, 0);
            this.tableLayoutPanelRemoteButtons.Controls.Add(this.buttonRun, 1, 0);
            this.tableLayoutPanelRemoteButtons.Controls.Add(this.labelStop, 0, 1);
            this.tableLayoutPanelRemoteButtons.Controls.Add(this.buttonStop, 1, 1);
            this.tableLayoutPanelRemoteButtons.Controls.Add(this.labelReset, 0, 2);
            this.tableLayoutPanelRemoteButtons.Controls.Add(this.buttonReset, 1, 2);
            this.tableLayoutPanelRemoteButtons.Controls.Add(this.labelTrip, 0, 3);
            this.tableLayoutPanelRemoteButtons.Controls.Add(this.buttonTrip, 1, 3);
            this.tableLayoutPanelRemoteButtons.Controls.Add(this.labelClean, 0, 4);
            this.tableLayoutPanelRemoteButtons.Controls.Add(this.buttonClean, 1, 4);
            this.tableLayoutPanelRemoteButtons.Controls.Add(this.labelEStop, 0, 5);
            this.tableLayoutPanelRemoteButtons.Controls.Add(this.buttonEStop, 1, 5);
            this.tableLayoutPanelRemoteButtons.Controls.Add(this.labelOverTemp, 0, 6);
            this.tableLayoutPanelRemoteButtons.Controls.Add(this.buttonOverTemp, 1, 6);
            this.tableLayoutPanelRemoteButtons.Controls.Add(this.labelSealLeak, 0, 7);
            this.tableLayoutPanelRemoteButtons.Controls.Add(this.buttonSealLeak, 1, 7);
            this.tableLayoutPanelRemoteButtons.Controls.Add(this.labelInhibitOn, 0, 8);
            this.tableLayoutPanelRemoteButtons.Controls.Add(this.buttonInhibitOn, 1, 8);
            this.tableLayoutPanelRemoteButtons.Controls.Add(this.labelInhibitOff, 0, 9);
            this.tableLayoutPanelRemoteButtons.Controls.Add(this.buttonInhibitOff, 1, 9);
            this.tableLayoutPanelRemoteButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelRemoteButtons.Name = "tableLayoutPanelRemoteButtons";
            this.tableLayoutPanelRemoteButtons.RowCount = 10;
            this.tableLayoutPanelRemoteButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelRemoteButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelRemoteButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelRemoteButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelRemoteButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelRemoteButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelRemoteButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelRemoteButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelRemoteButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelRemoteButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelRemoteButtons.TabIndex = 20;
            // 
            // groupBoxRemoteControl
            // 
            this.groupBoxRemoteControl.Controls.Add(this.tableLayoutPanelRemoteButtons);
            this.groupBoxRemoteControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxRemoteControl.Name = "groupBoxRemoteControl";
            this.groupBoxRemoteControl.TabIndex = 21;
            this.groupBoxRemoteControl.TabStop = false;
            this.groupBoxRemoteControl.Text = "Remote Control";
            // 
            // tableLayoutPanelRemoteControl
            // 
            this.tableLayoutPanelRemoteControl.ColumnCount = 1;
            this.tableLayoutPanelRemoteControl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelRemoteControl.Controls.Add(this.groupBoxRemoteControl, 0, 0);
            this.tableLayoutPanelRemoteControl.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanelRemoteControl.Name = "tableLayoutPanelRemoteControl";
            this.tableLayoutPanelRemoteControl.RowCount = 1;
            this.tableLayoutPanelRemoteControl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 330F));
            this.tableLayoutPanelRemoteControl.Size = new System.Drawing.Size(500, 336);
            this.tableLayoutPanelRemoteControl.TabIndex = 22;
            // 
            // RemoteControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanelRemoteControl);
            this.Name = "RemoteControl";
            this.Size = new System.Drawing.Size(520, 356);
            this.tableLayoutPanelRemoteButtons.ResumeLayout(false);
            this.groupBoxRemoteControl.ResumeLayout(false);
            this.tableLayoutPanelRemoteControl.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelRemoteControl;
        private System.Windows.Forms.GroupBox groupBoxRemoteControl;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelRemoteButtons;
        private System.Windows.Forms.Label labelRun;
        private System.Windows.Forms.Button buttonRun;
        private System.Windows.Forms.Label labelStop;
        private System.Windows.Forms.Button buttonStop;
        private System.Windows.Forms.Label labelReset;
        private System.Windows.Forms.Button buttonReset;
        private System.Windows.Forms.Label labelTrip;
        private System.Windows.Forms.Button buttonTrip;
        private System.Windows.Forms.Label labelClean;
        private System.Windows.Forms.Button buttonClean;
        private System.Windows.Forms.Label labelEStop;
        private System.Windows.Forms.Button buttonEStop;
        private System.Windows.Forms.Label labelOverTemp;
        private System.Windows.Forms.Button buttonOverTemp;
        private System.Windows.Forms.Label labelSealLeak;
        private System.Windows.Forms.Button buttonSealLeak;
        private System.Windows.Forms.Label labelInhibitOn;
        private System.Windows.Forms.Button buttonInhibitOn;
        private System.Windows.Forms.Label labelInhibitOff;
        private System.Windows.Forms.Button buttonInhibitOff;
    }
}
