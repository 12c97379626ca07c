namespace DeraggerSoftware
{
    partial class RegularSPAutoForm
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanelRegularSP = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanelButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.timerSample = new System.Windows.Forms.Timer(this.components);
            this.labelMeasuredCurrent = new System.Windows.Forms.Label();
            this.labelMeasuredCurrentValue = new System.Windows.Forms.Label();
            this.labelSamples = new System.Windows.Forms.Label();
            this.labelSamplesValue = new System.Windows.Forms.Label();
            this.labelHiPercent = new System.Windows.Forms.Label();
            this.maskedTextBoxHiPercent = new System.Windows.Forms.MaskedTextBox();
            this.labelLoPercent = new System.Windows.Forms.Label();
            this.maskedTextBoxLoPercent = new System.Windows.Forms.MaskedTextBox();
            this.labelHiSetPoint = new System.Windows.Forms.Label();
            this.labelHiSetPointValue = new System.Windows.Forms.Label();
            this.labelLoSetPoint = new System.Windows.Forms.Label();
            this.labelLoSetPointValue = new System.Windows.Forms.Label();
            this.buttonStartSample = new System.Windows.Forms.Button();
            this.buttonStopSample = new System.Windows.Forms.Button();
            this.buttonApply = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.tableLayoutPanelRegularSP.SuspendLayout();
            this.flowLayoutPanelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelMeasuredCurrent
            // 
            this.labelMeasuredCurrent.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelMeasuredCurrent.AutoSize = true;
            this.labelMeasuredCurrent.Name = "labelMeasuredCurrent";
            this.labelMeasuredCurrent.TabIndex = 0;
            this.labelMeasuredCurrent.Text = "Measured current (A)";
            // 
            // labelMeasuredCurrentValue
            // 
            this.labelMeasuredCurrentValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelMeasuredCurrentValue.AutoSize = true;
            this.labelMeasuredCurrentValue.Name = "labelMeasuredCurrentValue";
            this.labelMeasuredCurrentValue.TabIndex = 1;
            this.labelMeasuredCurrentValue.Text = "-";
            // 
            // labelSamples
            // 
            this.labelSamples.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelSamples.AutoSize = true;
            this.labelSamples.Name = "labelSamples";
            this.labelSamples.TabIndex = 2;
            this.labelSamples.Text = "Samples";
            // 
            // labelSamplesValue
            // 
            this.labelSamplesValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelSamplesValue.AutoSize = true;
            this.labelSamplesValue.Name = "labelSamplesValue";
            this.labelSamplesValue.TabIndex = 3;
            this.labelSamplesValue.Text = "0";
            // 
            // labelHiPercent
            // 
            this.labelHiPercent.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelHiPercent.AutoSize = true;
            this.labelHiPercent.Name = "labelHiPercent";
            this.labelHiPercent.TabIndex = 4;
            this.labelHiPercent.Text = "High setpoint: % of range above highest";
            // 
            // maskedTextBoxHiPercent
            // 
            this.maskedTextBoxHiPercent.Size = new System.Drawing.Size(80, 20);
            this.maskedTextBoxHiPercent.Name = "maskedTextBoxHiPercent";
            this.maskedTextBoxHiPercent.TabIndex = 5;
            this.maskedTextBoxHiPercent.TextChanged += new System.EventHandler(this.maskedTextBoxPercent_TextChanged);
            // 
            // labelLoPercent
            // 
            this.labelLoPercent.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelLoPercent.AutoSize = true;
            this.labelLoPercent.Name = "labelLoPercent";
            this.labelLoPercent.TabIndex = 6;
            this.labelLoPercent.Text = "Low setpoint: % of range below lowest";
            // 
            // maskedTextBoxLoPercent
            // 
            this.maskedTextBoxLoPercent.Size = new System.Drawing.Size(80, 20);
            this.maskedTextBoxLoPercent.Name = "maskedTextBoxLoPercent";
            this.maskedTextBoxLoPercent.TabIndex = 7;
            this.maskedTextBoxLoPercent.TextChanged += new System.EventHandler(this.maskedTextBoxPercent_TextChanged);
            // 
            // labelHiSetPoint
            // 
            this.labelHiSetPoint.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelHiSetPoint.AutoSize = true;
            this.labelHiSetPoint.Name = "labelHiSetPoint";
            this.labelHiSetPoint.TabIndex = 8;
            this.labelHiSetPoint.Text = "High setpoint (A)";
            // 
            // labelHiSetPointValue
            // 
            this.labelHiSetPointValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelHiSetPointValue.AutoSize = true;
            this.labelHiSetPointValue.Name = "labelHiSetPointValue";
            this.labelHiSetPointValue.TabIndex = 9;
            this.labelHiSetPointValue.Text = "-";
            // 
            // labelLoSetPoint
            // 
            this.labelLoSetPoint.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelLoSetPoint.AutoSize = true;
            this.labelLoSetPoint.Name = "labelLoSetPoint";
            this.labelLoSetPoint.TabIndex = 10;
            this.labelLoSetPoint.Text = "Low setpoint (A)";
            // 
            // labelLoSetPointValue
            // 
            this.labelLoSetPointValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelLoSetPointValue.AutoSize = true;
            this.labelLoSetPointValue.Name = "labelLoSetPointValue";
            this.labelLoSetPointValue.TabIndex = 11;
            this.labelLoSetPointValue.Text = "-";
            // 
            // buttonStartSample
            // 
            this.buttonStartSample.Size = new System.Drawing.Size(100, 28);
            this.buttonStartSample.Name = "buttonStartSample";
            this.buttonStartSample.TabIndex = 12;
            this.buttonStartSample.Text = "Start Sample";
            this.buttonStartSample.UseVisualStyleBackColor = true;
            this.buttonStartSample.Click += new System.EventHandler(this.buttonStartSample_Click);
            // 
            // buttonStopSample
            // 
            this.buttonStopSample.Size = new System.Drawing.Size(100, 28);
            this.buttonStopSample.Name = "buttonStopSample";
            this.buttonStopSample.TabIndex = 13;
            this.buttonStopSample.Text = "Stop Sample";
            this.buttonStopSample.UseVisualStyleBackColor = true;
            this.buttonStopSample.Enabled = false;
            this.buttonStopSample.Click += new System.EventHandler(this.buttonStopSample_Click);
            // 
            // buttonApply
            // 
            this.buttonApply.Size = new System.Drawing.Size(100, 28);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.TabIndex = 14;
            this.buttonApply.Text = "Apply";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Enabled = false;
            this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Size = new System.Drawing.Size(100, 28);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.TabIndex = 15;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            // 
            // tableLayoutPanelRegularSP
            // 
            this.tableLayoutPanelRegularSP.AutoSize = true;
            this.tableLayoutPanelRegularSP.ColumnCount = 2;
            this.tableLayoutPanelRegularSP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelRegularSP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelRegularSP.Controls.Add(this.labelMeasuredCurrent, 0, 0);
            this.tableLayoutPanelRegularSP.Controls.Add(this.labelMeasuredCurrentValue, 1, 0);
            this.tableLayoutPanelRegularSP.Controls.Add(this.labelSamples, 0, 1);
            this.tableLayoutPanelRegularSP.Controls.Add(this.labelSamplesValue, 1, 1);
            this.tableLayoutPanelRegularSP.Controls.Add(this.labelHiPercent, 0, 2);
            this.tableLayoutPanelRegularSP.Controls.Add(this.maskedTextBoxHiPercent, 1, 2);
            this.tableLayoutPanelRegularSP.Controls.Add(this.labelLoPercent, 0, 3);
            this.tableLayoutPanelRegularSP.Controls.Add(this.maskedTextBoxLoPercent, 1, 3);
            this.tableLayoutPanelRegularSP.Controls.Add(this.labelHiSetPoint, 0, 4);
            this.tableLayoutPanelRegularSP.Controls.Add(this.labelHiSetPointValue, 1, 4);
            this.tableLayoutPanelRegularSP.Controls.Add(this.labelLoSetPoint, 0, 5);
            this.tableLayoutPanelRegularSP.Controls.Add(this.labelLoSetPointValue, 1, 5);
            this.tableLayoutPanelRegularSP.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanelRegularSP.Name = "tableLayoutPanelRegularSP";
            this.tableLayoutPanelRegularSP.RowCount = 6;
            this.tableLayoutPanelRegularSP.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelRegularSP.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelRegularSP.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelRegularSP.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelRegularSP.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelRegularSP.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelRegularSP.TabIndex = 16;
            // 
            // flowLayoutPanelButtons
            // 
            this.flowLayoutPanelButtons.AutoSize = true;
            this.flowLayoutPanelButtons.Controls.Add(this.buttonStartSample);
            this.flowLayoutPanelButtons.Controls.Add(this.buttonStopSample);
            this.flowLayoutPanelButtons.Controls.Add(this.buttonApply);
            this.flowLayoutPanelButtons.Controls.Add(this.buttonCancel);
            this.flowLayoutPanelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flowLayoutPanelButtons.Name = "flowLayoutPanelButtons";
            this.flowLayoutPanelButtons.TabIndex = 17;
            // 
            // timerSample
            // 
            this.timerSample.Enabled = true;
            this.timerSample.Interval = 500;
            this.timerSample.Tick += new System.EventHandler(this.timerSample_Tick);
            // 
            // RegularSPAutoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(460, 260);
            this.Controls.Add(this.flowLayoutPanelButtons);
            this.Controls.Add(this.tableLayoutPanelRegularSP);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RegularSPAutoForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Regular Setpoints Configuration";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.RegularSPAutoForm_FormClosed);
            this.tableLayoutPanelRegularSP.ResumeLayout(false);
            this.tableLayoutPanelRegularSP.PerformLayout();
            this.flowLayoutPanelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelRegularSP;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelButtons;
        private System.Windows.Forms.Timer timerSample;
        private System.Windows.Forms.Label labelMeasuredCurrent;
        private System.Windows.Forms.Label labelMeasuredCurrentValue;
        private System.Windows.Forms.Label labelSamples;
        private System.Windows.Forms.Label labelSamplesValue;
        private System.Windows.Forms.Label labelHiPercent;
        private System.Windows.Forms.MaskedTextBox maskedTextBoxHiPercent;
        private System.Windows.Forms.Label labelLoPercent;
        private System.Windows.Forms.MaskedTextBox maskedTextBoxLoPercent;
        private System.Windows.Forms.Label labelHiSetPoint;
        private System.Windows.Forms.Label labelHiSetPointValue;
        private System.Windows.Forms.Label labelLoSetPoint;
        private System.Windows.Forms.Label labelLoSetPointValue;
        private System.Windows.Forms.Button buttonStartSample;
        private System.Windows.Forms.Button buttonStopSample;
        private System.Windows.Forms.Button buttonApply;
        private System.Windows.Forms.Button buttonCancel;
    }
}
