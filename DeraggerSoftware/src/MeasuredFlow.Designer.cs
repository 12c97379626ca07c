namespace DeraggerSoftware
{
    partial class MeasuredFlow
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
            this.tableLayoutPanelMeasuredFlow = new System.Windows.Forms.TableLayoutPanel();
            this.toolTipMeasuredFlow = new System.Windows.Forms.ToolTip(this.components);
            this.errorProviderMeasuredFlow = new System.Windows.Forms.ErrorProvider(this.components);
            this.groupBoxOutFlowMeter = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelOutFlowMeter = new System.Windows.Forms.TableLayoutPanel();
            this.labelZeroOutFlow = new System.Windows.Forms.Label();
            this.maskedTextBoxZeroOutFlow = new System.Windows.Forms.MaskedTextBox();
            this.labelMaxOutFlow = new System.Windows.Forms.Label();
            this.maskedTextBoxMaxOutFlow = new System.Windows.Forms.MaskedTextBox();
            this.labelFullScaleOutFlowValue = new System.Windows.Forms.Label();
            this.maskedTextBoxFullScaleOutFlowValue = new System.Windows.Forms.MaskedTextBox();
            this.groupBoxInFlowMeter = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelInFlowMeter = new System.Windows.Forms.TableLayoutPanel();
            this.labelZeroInFlow = new System.Windows.Forms.Label();
            this.maskedTextBoxZeroInFlow = new System.Windows.Forms.MaskedTextBox();
            this.labelMaxInFlow = new System.Windows.Forms.Label();
            this.maskedTextBoxMaxInFlow = new System.Windows.Forms.MaskedTextBox();
            this.labelFullScaleInFlowValue = new System.Windows.Forms.Label();
            this.maskedTextBoxFullScaleInFlowValue = new System.Windows.Forms.MaskedTextBox();
            this.tableLayoutPanelMeasuredFlow.SuspendLayout();
            this.groupBoxOutFlowMeter.SuspendLayout();
            this.tableLayoutPanelOutFlowMeter.SuspendLayout();
            this.groupBoxInFlowMeter.SuspendLayout();
            this.tableLayoutPanelInFlowMeter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderMeasuredFlow)).BeginInit();
            this.SuspendLayout();
            // 
            // labelZeroOutFlow
            // 
            this.labelZeroOutFlow.AutoSize = true;
            this.labelZeroOutFlow.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelZeroOutFlow.Name = "labelZeroOutFlow";
            this.labelZeroOutFlow.TabIndex = 0;
            this.labelZeroOutFlow.Text = "Raw value at zero flow";
            // 
            // maskedTextBoxZeroOutFlow
            // 
            this.maskedTextBoxZeroOutFlow.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.maskedTextBoxZeroOutFlow.Size = new System.Drawing.Size(100, 20);
            this.maskedTextBoxZeroOutFlow.Name = "maskedTextBoxZeroOutFlow";
            this.maskedTextBoxZeroOutFlow.TabIndex = 1;
            this.maskedTextBoxZeroOutFlow.TextChanged += new System.EventHandler(this.maskedTextBoxZeroOutFlow_TextChanged);
            // 
            // labelMaxOutFlow
            // 
            this.labelMaxOutFlow.AutoSize = true;
            this.labelMaxOutFlow.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelMaxOutFlow.Name = "labelMaxOutFlow";
            this.labelMaxOutFlow.TabIndex = 2;
            this.labelMaxOutFlow.Text = "Raw value at known flow";
            // 
            // maskedTextBoxMaxOutFlow
            // 
            this.maskedTextBoxMaxOutFlow.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.maskedTextBoxMaxOutFlow.Size = new System.Drawing.Size(100, 20);
            this.maskedTextBoxMaxOutFlow.Name = "maskedTextBoxMaxOutFlow";
            this.maskedTextBoxMaxOutFlow.TabIndex = 3;
            this.maskedTextBoxMaxOutFlow.TextChanged += new System.EventHandler(this.maskedTextBoxMaxOutFlow_TextChanged);
            // 
            // labelFullScaleOutFlowValue
            // 
            this.labelFullScaleOutFlowValue.AutoSize = true;
            this.labelFullScaleOutFlowValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelFullScaleOutFlowValue.Name = "labelFullScaleOutFlowValue";
            this.labelFullScaleOutFlowValue.TabIndex = 4;
            this.labelFullScaleOutFlowValue.Text = "Known flow rate";
            // 
            // maskedTextBoxFullScaleOutFlowValue
            // 
            this.maskedTextBoxFullScaleOutFlowValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.maskedTextBoxFullScaleOutFlowValue.Size = new System.Drawing.Size(100, 20);
            this.maskedTextBoxFullScaleOutFlowValue.Name = "maskedTextBoxFullScaleOutFlowValue";
            this.maskedTextBoxFullScaleOutFlowValue.TabIndex = 5;
            this.maskedTextBoxFullScaleOutFlowValue.TextChanged += new System.EventHandler(this.maskedTextBoxFullScaleOutFlowValue_TextChanged);
            // 
            // tableLayoutPanelOutFlowMeter
            // 
            this.tableLayoutPanelOutFlowMeter.ColumnCount = 2;
            this.tableLayoutPanelOutFlowMeter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 220F));
            this.tableLayoutPanelOutFlowMeter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelOutFlowMeter.Controls.Add(this.labelZeroOutFlow, 0, 0);
            this.tableLayoutPanelOutFlowMeter.Controls.Add(this.maskedTextBoxZeroOutFlow, 1, 0);
            this.tableLayoutPanelOutFlowMeter.Controls.Add(this.labelMaxOutFlow, 0, 1);
            this.tableLayoutPanelOutFlowMeter.Controls.Add(this.maskedTextBoxMaxOutFlow, 1, 1);
            this.tableLayoutPanelOutFlowMeter.Controls.Add(this.labelFullScaleOutFlowValue, 0, 2);
            this.tableLayoutPanelOutFlowMeter.Controls.Add(this.maskedTextBoxFullScaleOutFlowValue, 1, 2);
            this.tableLayoutPanelOutFlowMeter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelOutFlowMeter.Name = "tableLayoutPanelOutFlowMeter";
            this.tableLayoutPanelOutFlowMeter.RowCount = 3;
            this.tableLayoutPanelOutFlowMeter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelOutFlowMeter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelOutFlowMeter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelOutFlowMeter.TabIndex = 6;
            // 
            // groupBoxOutFlowMeter
            // 
            this.groupBoxOutFlowMeter.Controls.Add(this.tableLayoutPanelOutFlowMeter);
            this.groupBoxOutFlowMeter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxOutFlowMeter.Name = "groupBoxOutFlowMeter";
            this.groupBoxOutFlowMeter.TabIndex = 7;
            this.groupBoxOutFlowMeter.TabStop = false;
            this.groupBoxOutFlowMeter.Text = "Outflow Meter Calibration";
            // 
            // labelZeroInFlow
            // 
            this.labelZeroInFlow.AutoSize = true;
            this.labelZeroInFlow.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelZeroInFlow.Name = "labelZeroInFlow";
            this.labelZeroInFlow.TabIndex = 8;
            this.labelZeroInFlow.Text = "Raw value at zero flow";
            // 
            // maskedTextBoxZeroInFlow
            // 
            this.maskedTextBoxZeroInFlow.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.maskedTextBoxZeroInFlow.Size = new System.Drawing.Size(100, 20);
            this.maskedTextBoxZeroInFlow.Name = "maskedTextBoxZeroInFlow";
            this.maskedTextBoxZeroInFlow.TabIndex = 9;
            this.maskedTextBoxZeroInFlow.TextChanged += new System.EventHandler(this.maskedTextBoxZeroInFlow_TextChanged);
            // 
            // labelMaxInFlow
            // 
            this.labelMaxInFlow.AutoSize = true;
            this.labelMaxInFlow.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelMaxInFlow.Name = "labelMaxInFlow";
            this.labelMaxInFlow.TabIndex = 10;
            this.labelMaxInFlow.Text = "Raw value at known flow";
            // 
            // maskedTextBoxMaxInFlow
            // 
            this.maskedTextBoxMaxInFlow.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.maskedTextBoxMaxInFlow.Size = new System.Drawing.Size(100, 20);
            this.maskedTextBoxMaxInFlow.Name = "maskedTextBoxMaxInFlow";
            this.maskedTextBoxMaxInFlow.TabIndex = 11;
            this.maskedTextBoxMaxInFlow.TextChanged += new System.EventHandler(this.maskedTextBoxMaxInFlow_TextChanged);
            // 
            // labelFullScaleInFlowValue
            // 
            this.labelFullScaleInFlowValue.AutoSize = true;
            this.labelFullScaleInFlowValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelFullScaleInFlowValue.Name = "labelFullScaleInFlowValue";
            this.labelFullScaleInFlowValue.TabIndex = 12;
            this.labelFullScaleInFlowValue.Text = "Known flow rate";
            // 
            // maskedTextBoxFullScaleInFlowValue
            // 
            this.maskedTextBoxFullScaleInFlowValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.maskedTextBoxFullScaleInFlowValue.Size = new System.Drawing.Size(100, 20);
            this.maskedTextBoxFullScaleInFlowValue.Name = "maskedTextBoxFullScaleInFlowValue";
            this.maskedTextBoxFullScaleInFlowValue.TabIndex = 13;
            this.maskedTextBoxFullScaleInFlowValue.TextChanged += new System.EventHandler(this.maskedTextBoxFullScaleInFlowValue_TextChanged);
            // 
            // tableLayoutPanelInFlowMeter
            // 
            this.tableLayoutPanelInFlowMeter.ColumnCount = 2;
            this.tableLayoutPanelInFlowMeter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 220F));
            this.tableLayoutPanelInFlowMeter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelInFlowMeter.Controls.Add(this.labelZeroInFlow, 0, 0);
            this.tableLayoutPanelInFlowMeter.Controls.Add(this.maskedTextBoxZeroInFlow, 1, 0);
            this.tableLayoutPanelInFlowMeter.Controls.Add(this.labelMaxInFlow, 0, 1);
            this.tableLayoutPanelInFlowMeter.Controls.Add(this.maskedTextBoxMaxInFlow, 1, 1);
            this.tableLayoutPanelInFlowMeter.Controls.Add(this.labelFullScaleInFlowValue, 0, 2);
            this.tableLayoutPanelInFlowMeter.Controls.Add(this.maskedTextBoxFullScaleInFlowValue, 1, 2);
            this.tableLayoutPanelInFlowMeter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelInFlowMeter.Name = "tableLayoutPanelInFlowMeter";
            this.tableLayoutPanelInFlowMeter.RowCount = 3;
            this.tableLayoutPanelInFlowMeter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelInFlowMeter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelInFlowMeter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelInFlowMeter.TabIndex = 14;
            // 
            // groupBoxInFlowMeter
            // 
            this.groupBoxInFlowMeter.Controls.Add(this.tableLayoutPanelInFlowMeter);
            this.groupBoxInFlowMeter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxInFlowMeter.Name = "groupBoxInFlowMeter";
            this.groupBoxInFlowMeter.TabIndex = 15;
            this.groupBoxInFlowMeter.TabStop = false;
            this.groupBoxInFlowMeter.Text = "Inflow Meter Calibration";
            // 
            // tableLayoutPanelMeasuredFlow
            // 
            this.tableLayoutPanelMeasuredFlow.ColumnCount = 1;
            this.tableLayoutPanelMeasuredFlow.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMeasuredFlow.Controls.Add(this.groupBoxOutFlowMeter, 0, 0);
            this.tableLayoutPanelMeasuredFlow.Controls.Add(this.groupBoxInFlowMeter, 0, 1);
            this.tableLayoutPanelMeasuredFlow.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanelMeasuredFlow.Name = "tableLayoutPanelMeasuredFlow";
            this.tableLayoutPanelMeasuredFlow.RowCount = 2;
            this.tableLayoutPanelMeasuredFlow.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanelMeasuredFlow.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanelMeasuredFlow.Size = new System.Drawing.Size(600, 246);
            this.tableLayoutPanelMeasuredFlow.TabIndex = 16;
            this.errorProviderMeasuredFlow.ContainerControl = this;
            // 
            // MeasuredFlow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanelMeasuredFlow);
            this.Name = "MeasuredFlow";
            this.Size = new System.Drawing.Size(620, 266);
            this.ParentChanged += new System.EventHandler(this.MeasuredFlow_ParentChanged);
            this.tableLayoutPanelInFlowMeter.ResumeLayout(false);
            this.groupBoxInFlowMeter.ResumeLayout(false);
            this.tableLayoutPanelOutFlowMeter.ResumeLayout(false);
            this.groupBoxOutFlowMeter.ResumeLayout(false);
            this.tableLayoutPanelMeasuredFlow.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderMeasuredFlow)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMeasuredFlow;
        private System.Windows.Forms.ToolTip toolTipMeasuredFlow;
        private System.Windows.Forms.ErrorProvider errorProviderMeasuredFlow;
        private System.Windows.Forms.GroupBox groupBoxOutFlowMeter;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelOutFlowMeter;
        private System.Windows.Forms.Label labelZeroOutFlow;
        private System.Windows.Forms.MaskedTextBox maskedTextBoxZeroOutFlow;
        private System.Windows.Forms.Label labelMaxOutFlow;
        private System.Windows.Forms.MaskedTextBox maskedTextBoxMaxOutFlow;
        private System.Windows.Forms.Label labelFullScaleOutFlowValue;
        private System.Windows.Forms.MaskedTextBox maskedTextBoxFullScaleOutFlowValue;
        private System.Windows.Forms.GroupBox groupBoxInFlowMeter;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelInFlowMeter;
        private System.Windows.Forms.Label labelZeroInFlow;
        private System.Windows.Forms.MaskedTextBox maskedTextBoxZeroInFlow;
        private System.Windows.Forms.Label labelMaxInFlow;
        private System.Windows.Forms.MaskedTextBox maskedTextBoxMaxInFlow;
        private System.Windows.Forms.Label labelFullScaleInFlowValue;
        private System.Windows.Forms.MaskedTextBox maskedTextBoxFullScaleInFlowValue;
    }
}
