namespace DeraggerSoftware
{
    partial class PeriodicReset
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanelPeriodicReset = new System.Windows.Forms.TableLayoutPanel();
            this.toolTipPeriodicReset = new System.Windows.Forms.ToolTip(this.components);
            this.errorProviderPeriodicReset = new System.Windows.Forms.ErrorProvider(this.components);
            this.groupBoxPeriodicReset = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelResetSettings = new System.Windows.Forms.TableLayoutPanel();
            this.labelResetEnable = new System.Windows.Forms.Label();
            this.checkBoxResetEnable = new System.Windows.Forms.CheckBox();
            this.labelResetDelay = new System.Windows.Forms.Label();
            this.maskedTBResetDelay = new System.Windows.Forms.MaskedTextBox();
            this.labelResetPeriod = new System.Windows.Forms.Label();
            this.maskedTBResetPeriod = new System.Windows.Forms.MaskedTextBox();
            this.labelResetAttempts = new System.Windows.Forms.Label();
            this.maskedTBResetAttempts = new System.Windows.Forms.MaskedTextBox();
            this.labelResetTimeFrame = new System.Windows.Forms.Label();
            this.maskedTBResetTimeFrame = new System.Windows.Forms.MaskedTextBox();
            this.tableLayoutPanelPeriodicReset.SuspendLayout();
            this.groupBoxPeriodicReset.SuspendLayout();
            this.tableLayoutPanelResetSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderPeriodicReset)).BeginInit();
            this.SuspendLayout();
            // 
            // labelResetEnable
            // 
            this.labelResetEnable.AutoSize = true;
            this.labelResetEnable.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelResetEnable.Name = "labelResetEnable";
            this.labelResetEnable.TabIndex = 0;
            this.labelResetEnable.Text = "Enable";
            // 
            // checkBoxResetEnable
            // 
            this.checkBoxResetEnable.AutoSize = true;
            this.checkBoxResetEnable.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxResetEnable.Name = "checkBoxResetEnable";
            this.checkBoxResetEnable.TabIndex = 1;
            this.checkBoxResetEnable.Text = "";
            this.checkBoxResetEnable.UseVisualStyleBackColor = true;
            this.checkBoxResetEnable.CheckedChanged += new System.EventHandler(this.checkBoxResetEnable_CheckedChanged);
            // 
            // labelResetDelay
            // 
            this.labelResetDelay.AutoSize = true;
            this.labelResetDelay.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelResetDelay.Name = "labelResetDelay";
            this.labelResetDelay.TabIndex = 2;
            this.labelResetDelay.Text = "Reset Delay (s)";
            // 
            // maskedTBResetDelay
            // 
            this.maskedTBResetDelay.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.maskedTBResetDelay.Size = new System.Drawing.Size(100, 20);
            this.maskedTBResetDelay.Name = "maskedTBResetDelay";
            this.maskedTBResetDelay.TabIndex = 3;
            this.maskedTBResetDelay.TextChanged += new System.EventHandler(this.maskedTBResetDelay_TextChanged);
            // 
            // labelResetPeriod
            // 
            this.labelResetPeriod.AutoSize = true;
            this.labelResetPeriod.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelResetPeriod.Name = "labelResetPeriod";
            this.labelResetPeriod.TabIndex = 4;
            this.labelResetPeriod.Text = "Reset Period (s)";
            // 
            // maskedTBResetPeriod
            // 
            this.maskedTBResetPeriod.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.maskedTBResetPeriod.Size = new System.Drawing.Size(100, 20);
            this.maskedTBResetPeriod.Name = "maskedTBResetPeriod";
            this.maskedTBResetPeriod.TabIndex = 5;
            this.maskedTBResetPeriod.TextChanged += new System.EventHandler(this.maskedTBResetPeriod_TextChanged);
            // 
            // labelResetAttempts
            // 
            this.labelResetAttempts.AutoSize = true;
            this.labelResetAttempts.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelResetAttempts.Name = "labelResetAttempts";
            this.labelResetAttempts.TabIndex = 6;
            this.labelResetAttempts.Text = "Reset Attempts";
            // 
            // maskedTBResetAttempts
            // 
            this.maskedTBResetAttempts.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.maskedTBResetAttempts.Size = new System.Drawing.Size(100, 20);
            this.maskedTBResetAttempts.Name = "maskedTBResetAttempts";
            this.maskedTBResetAttempts.TabIndex = 7;
            this.maskedTBResetAttempts.TextChanged += new System.EventHandler(this.maskedTBResetAttempts_TextChanged);
            // 
            // labelResetTimeFrame
            // 
            this.labelResetTimeFrame.AutoSize = true;
            this.labelResetTimeFrame.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelResetTimeFrame.Name = "labelResetTimeFrame";
            this.labelResetTimeFrame.TabIndex = 8;
            this.labelResetTimeFrame.Text = "Time Frame Length (s)";
            // 
            // maskedTBResetTimeFrame
            // 
            this.maskedTBResetTimeFrame.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.maskedTBResetTimeFrame.Size = new System.Drawing.Size(100, 20);
            this.maskedTBResetTimeFrame.Name = "maskedTBResetTimeFrame";
            this.maskedTBResetTimeFrame.TabIndex = 9;
            this.maskedTBResetTimeFrame.TextChanged += new System.EventHandler(this.maskedTBResetTimeFrame_TextChanged);
            // 
            // tableLayoutPanelResetSettings
            // 
            this.tableLayoutPanelResetSettings.ColumnCount = 2;
            this.tableLayoutPanelResetSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 220F));
            this.tableLayoutPanelResetSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelResetSettings.Controls.Add(this.labelResetEnable, 0, 0);
            this.tableLayoutPanelResetSettings.Controls.Add(this.checkBoxResetEnable, 1, 0);
            this.tableLayoutPanelResetSettings.Controls.Add(this.labelResetDelay, 0, 1);
            this.tableLayoutPanelResetSettings.Controls.Add(this.maskedTBResetDelay, 1, 1);
            this.tableLayoutPanelResetSettings.Controls.Add(this.labelResetPeriod, 0, 2);
            this.tableLayoutPanelResetSettings.Controls.Add(this.maskedTBResetPeriod, 1, 2);
            this.tableLayoutPanelResetSettings.Controls.Add(this.labelResetAttempts, 0, 3);
            this.tableLayoutPanelResetSettings.Controls.Add(this.maskedTBResetAttempts, 1, 3);
            this.tableLayoutPanelResetSettings.Controls.Add(this.labelResetTimeFrame, 0, 4);
            this.tableLayoutPanelResetSettings.Controls.Add(this.maskedTBResetTimeFrame, 1, 4);
            this.tableLayoutPanelResetSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelResetSettings.Name = "tableLayoutPanelResetSettings";
            this.tableLayoutPanelResetSettings.RowCount = 5;
            this.tableLayoutPanelResetSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelResetSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelResetSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelResetSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelResetSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelResetSettings.TabIndex = 10;
            // 
            // groupBoxPeriodicReset
            // 
            this.groupBoxPeriodicReset.Controls.Add(this.tableLayoutPanelResetSettings);
            this.groupBoxPeriodicReset.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxPeriodicReset.Name = "groupBoxPeriodicReset";
            this.groupBoxPeriodicReset.TabIndex = 11;
            this.groupBoxPeriodicReset.TabStop = false;
            this.groupBoxPeriodicReset.Text = "Periodic Reset";
            // 
            // tableLayoutPanelPeriodicReset
            // 
            this.tableLayoutPanelPeriodicReset.ColumnCount = 1;
            this.tableLayoutPanelPeriodicReset.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelPeriodicReset.Controls.Add(this.groupBoxPeriodicReset, 0, 0);
            this.tableLayoutPanelPeriodicReset.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanelPeriodicReset.Name = "tableLayoutPanelPeriodicReset";
            this.tableLayoutPanelPeriodicReset.RowCount = 1;
            this.tableLayoutPanelPeriodicReset.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 180F));
            this.tableLayoutPanelPeriodicReset.Size = new System.Drawing.Size(600, 186);
            this.tableLayoutPanelPeriodicReset.TabIndex = 12;
            this.errorProviderPeriodicReset.ContainerControl = this;
            // 
            // PeriodicReset
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanelPeriodicReset);
            this.Name = "PeriodicReset";
            this.Size = new System.Drawing.Size(620, 206);
            this.ParentChanged += new System.EventHandler(this.PeriodicReset_ParentChanged);
            this.tableLayoutPanelResetSettings.ResumeLayout(false);
            this.groupBoxPeriodicReset.ResumeLayout(false);
            this.tableLayoutPanelPeriodicReset.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderPeriodicReset)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelPeriodicReset;
        private System.Windows.Forms.ToolTip toolTipPeriodicReset;
        private System.Windows.Forms.ErrorProvider errorProviderPeriodicReset;
        private System.Windows.Forms.GroupBox groupBoxPeriodicReset;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelResetSettings;
        private System.Windows.Forms.Label labelResetEnable;
        private System.Windows.Forms.CheckBox checkBoxResetEnable;
        private System.Windows.Forms.Label labelResetDelay;
        private System.Windows.Forms.MaskedTextBox maskedTBResetDelay;
        private System.Windows.Forms.Label labelResetPeriod;
        private System.Windows.Forms.MaskedTextBox maskedTBResetPeriod;
        private System.Windows.Forms.Label labelResetAttempts;
        private System.Windows.Forms.MaskedTextBox maskedTBResetAttempts;
        private System.Windows.Forms.Label labelResetTimeFrame;
        private System.Windows.Forms.MaskedTextBox maskedTBResetTimeFrame;
    }
}
