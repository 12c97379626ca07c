namespace DeraggerSoftware.UserControls.Dialogs
{
    partial class DynamicSPAutoForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.panelChartContainer = new System.Windows.Forms.Panel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.buttonSetLoSPPercentBelow = new System.Windows.Forms.Button();
            this.buttonSetHiSPPercentAbove = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.labelLoSP = new System.Windows.Forms.Label();
            this.maskedTextBoxLoSP = new System.Windows.Forms.MaskedTextBox();
            this.labelHiSP = new System.Windows.Forms.Label();
            this.maskedTextBoxHiSP = new System.Windows.Forms.MaskedTextBox();
            this.maskedTextBoxHighestInRange = new System.Windows.Forms.MaskedTextBox();
            this.maskedTextBoxLowestInRange = new System.Windows.Forms.MaskedTextBox();
            this.buttonSetHiPercent = new System.Windows.Forms.Button();
            this.buttonSetLoPercent = new System.Windows.Forms.Button();
            this.maskedTextBoxLoRange = new System.Windows.Forms.MaskedTextBox();
            this.labelRangeLo = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.maskedTextBoxHiPercent = new System.Windows.Forms.MaskedTextBox();
            this.maskedTextBoxLoPercent = new System.Windows.Forms.MaskedTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.maskedTextBoxHiRange = new System.Windows.Forms.MaskedTextBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.buttonAddRange = new System.Windows.Forms.Button();
            this.buttonDeleteRange = new System.Windows.Forms.Button();
            this.buttonStartSample = new System.Windows.Forms.Button();
            this.buttonStopSample = new System.Windows.Forms.Button();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelChartContainer
            // 
            this.panelChartContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelChartContainer.Location = new System.Drawing.Point(0, 1);
            this.panelChartContainer.Name = "panelChartContainer";
            this.panelChartContainer.Size = new System.Drawing.Size(881, 367);
            this.panelChartContainer.TabIndex = 2;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tableLayoutPanel2.ColumnCount = 6;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 170F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 62F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 115F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 59F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 189F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 158F));
            this.tableLayoutPanel2.Controls.Add(this.buttonSetLoSPPercentBelow, 2, 2);
            this.tableLayoutPanel2.Controls.Add(this.buttonSetHiSPPercentAbove, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.label2, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.label3, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.labelLoSP, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.maskedTextBoxLoSP, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.labelHiSP, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.maskedTextBoxHiSP, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.maskedTextBoxHighestInRange, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.maskedTextBoxLowestInRange, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.buttonSetHiPercent, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.buttonSetLoPercent, 2, 3);
            this.tableLayoutPanel2.Controls.Add(this.maskedTextBoxLoRange, 1, 4);
            this.tableLayoutPanel2.Controls.Add(this.labelRangeLo, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this.label1, 2, 4);
            this.tableLayoutPanel2.Controls.Add(this.label4, 4, 1);
            this.tableLayoutPanel2.Controls.Add(this.maskedTextBoxHiPercent, 3, 1);
            this.tableLayoutPanel2.Controls.Add(this.maskedTextBoxLoPercent, 3, 2);
            this.tableLayoutPanel2.Controls.Add(this.label5, 4, 2);
            this.tableLayoutPanel2.Controls.Add(this.maskedTextBoxHiRange, 3, 4);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 374);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 6;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(607, 157);
            this.tableLayoutPanel2.TabIndex = 20;
            // 
            // buttonSetLoSPPercentBelow
            // 
            this.buttonSetLoSPPercentBelow.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonSetLoSPPercentBelow.Location = new System.Drawing.Point(235, 63);
            this.buttonSetLoSPPercentBelow.Name = "buttonSetLoSPPercentBelow";
            this.buttonSetLoSPPercentBelow.Size = new System.Drawing.Size(105, 24);
            this.buttonSetLoSPPercentBelow.TabIndex = 28;
            this.buttonSetLoSPPercentBelow.Text = "Set Lo setpoint to";
            this.buttonSetLoSPPercentBelow.UseVisualStyleBackColor = true;
            this.buttonSetLoSPPercentBelow.Click += new System.EventHandler(this.buttonSetLoSPPercentBelow_Click);
            // 
            // buttonSetHiSPPercentAbove
            // 
            this.buttonSetHiSPPercentAbove.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonSetHiSPPercentAbove.Location = new System.Drawing.Point(235, 33);
            this.buttonSetHiSPPercentAbove.Name = "buttonSetHiSPPercentAbove";
            this.buttonSetHiSPPercentAbove.Size = new System.Drawing.Size(105, 24);
            this.buttonSetHiSPPercentAbove.TabIndex = 27;
            this.buttonSetHiSPPercentAbove.Text = "Set Hi setpoint to";
            this.buttonSetHiSPPercentAbove.UseVisualStyleBackColor = true;
            this.buttonSetHiSPPercentAbove.Click += new System.EventHandler(this.buttonSetHiSPPercentAbove_Click);
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 68);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(154, 13);
            this.label2.TabIndex = 28;
            this.label2.Text = "Lowest value in selected range";
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 38);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(156, 13);
            this.label3.TabIndex = 29;
            this.label3.Text = "Highest value in selected range";
            // 
            // labelLoSP
            // 
            this.labelLoSP.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelLoSP.AutoSize = true;
            this.labelLoSP.Location = new System.Drawing.Point(3, 98);
            this.labelLoSP.Name = "labelLoSP";
            this.labelLoSP.Size = new System.Drawing.Size(151, 13);
            this.labelLoSP.TabIndex = 17;
            this.labelLoSP.Text = "Low setpoint in selected range";
            // 
            // maskedTextBoxLoSP
            // 
            this.maskedTextBoxLoSP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.maskedTextBoxLoSP.Location = new System.Drawing.Point(173, 95);
            this.maskedTextBoxLoSP.Name = "maskedTextBoxLoSP";
            this.maskedTextBoxLoSP.Size = new System.Drawing.Size(56, 20);
            this.maskedTextBoxLoSP.TabIndex = 18;
            // 
            // labelHiSP
            // 
            this.labelHiSP.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelHiSP.AutoSize = true;
            this.labelHiSP.Location = new System.Drawing.Point(3, 8);
            this.labelHiSP.Name = "labelHiSP";
            this.labelHiSP.Size = new System.Drawing.Size(153, 13);
            this.labelHiSP.TabIndex = 16;
            this.labelHiSP.Text = "High setpoint in selected range";
            // 
            // maskedTextBoxHiSP
            // 
            this.maskedTextBoxHiSP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.maskedTextBoxHiSP.Location = new System.Drawing.Point(173, 5);
            this.maskedTextBoxHiSP.Name = "maskedTextBoxHiSP";
            this.maskedTextBoxHiSP.Size = new System.Drawing.Size(56, 20);
            this.maskedTextBoxHiSP.TabIndex = 14;
            // 
            // maskedTextBoxHighestInRange
            // 
            this.maskedTextBoxHighestInRange.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.maskedTextBoxHighestInRange.Location = new System.Drawing.Point(173, 35);
            this.maskedTextBoxHighestInRange.Name = "maskedTextBoxHighestInRange";
            this.maskedTextBoxHighestInRange.ReadOnly = true;
            this.maskedTextBoxHighestInRange.Size = new System.Drawing.Size(56, 20);
            this.maskedTextBoxHighestInRange.TabIndex = 30;
            // 
            // maskedTextBoxLowestInRange
            // 
            this.maskedTextBoxLowestInRange.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.maskedTextBoxLowestInRange.Location = new System.Drawing.Point(173, 65);
            this.maskedTextBoxLowestInRange.Name = "maskedTextBoxLowestInRange";
            this.maskedTextBoxLowestInRange.ReadOnly = true;
            this.maskedTextBoxLowestInRange.Size = new System.Drawing.Size(56, 20);
            this.maskedTextBoxLowestInRange.TabIndex = 31;
            // 
            // buttonSetHiPercent
            // 
            this.buttonSetHiPercent.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonSetHiPercent.Location = new System.Drawing.Point(235, 3);
            this.buttonSetHiPercent.Name = "buttonSetHiPercent";
            this.buttonSetHiPercent.Size = new System.Drawing.Size(105, 24);
            this.buttonSetHiPercent.TabIndex = 26;
            this.buttonSetHiPercent.Text = "Set Hi Setpoint";
            this.buttonSetHiPercent.UseVisualStyleBackColor = true;
            this.buttonSetHiPercent.Click += new System.EventHandler(this.buttonSetHiPercent_Click);
            // 
            // buttonSetLoPercent
            // 
            this.buttonSetLoPercent.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonSetLoPercent.Location = new System.Drawing.Point(235, 93);
            this.buttonSetLoPercent.Name = "buttonSetLoPercent";
            this.buttonSetLoPercent.Size = new System.Drawing.Size(105, 24);
            this.buttonSetLoPercent.TabIndex = 24;
            this.buttonSetLoPercent.Text = "Set Lo Setpoint";
            this.buttonSetLoPercent.UseVisualStyleBackColor = true;
            this.buttonSetLoPercent.Click += new System.EventHandler(this.buttonSetLoPercent_Click);
            // 
            // maskedTextBoxLoRange
            // 
            this.maskedTextBoxLoRange.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.maskedTextBoxLoRange.Location = new System.Drawing.Point(173, 127);
            this.maskedTextBoxLoRange.Name = "maskedTextBoxLoRange";
            this.maskedTextBoxLoRange.Size = new System.Drawing.Size(56, 20);
            this.maskedTextBoxLoRange.TabIndex = 21;
            // 
            // labelRangeLo
            // 
            this.labelRangeLo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelRangeLo.AutoSize = true;
            this.labelRangeLo.Location = new System.Drawing.Point(3, 128);
            this.labelRangeLo.Name = "labelRangeLo";
            this.labelRangeLo.Size = new System.Drawing.Size(54, 13);
            this.labelRangeLo.TabIndex = 19;
            this.labelRangeLo.Text = "Lo Range";
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(235, 128);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(52, 13);
            this.label1.TabIndex = 20;
            this.label1.Text = "Hi Range";
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(409, 38);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(179, 13);
            this.label4.TabIndex = 30;
            this.label4.Text = "above percentage of selected range";
            // 
            // maskedTextBoxHiPercent
            // 
            this.maskedTextBoxHiPercent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.maskedTextBoxHiPercent.Location = new System.Drawing.Point(350, 33);
            this.maskedTextBoxHiPercent.Name = "maskedTextBoxHiPercent";
            this.maskedTextBoxHiPercent.Size = new System.Drawing.Size(53, 20);
            this.maskedTextBoxHiPercent.TabIndex = 27;
            // 
            // maskedTextBoxLoPercent
            // 
            this.maskedTextBoxLoPercent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.maskedTextBoxLoPercent.Location = new System.Drawing.Point(350, 63);
            this.maskedTextBoxLoPercent.Name = "maskedTextBoxLoPercent";
            this.maskedTextBoxLoPercent.Size = new System.Drawing.Size(53, 20);
            this.maskedTextBoxLoPercent.TabIndex = 25;
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(409, 68);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(177, 13);
            this.label5.TabIndex = 32;
            this.label5.Text = "below percentage of selected range";
            // 
            // maskedTextBoxHiRange
            // 
            this.maskedTextBoxHiRange.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.maskedTextBoxHiRange.Location = new System.Drawing.Point(350, 123);
            this.maskedTextBoxHiRange.Name = "maskedTextBoxHiRange";
            this.maskedTextBoxHiRange.Size = new System.Drawing.Size(53, 20);
            this.maskedTextBoxHiRange.TabIndex = 22;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutPanel1.Controls.Add(this.buttonAddRange, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.buttonDeleteRange, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.buttonStartSample, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.buttonStopSample, 0, 1);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(613, 372);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(247, 87);
            this.tableLayoutPanel1.TabIndex = 21;
            // 
            // buttonAddRange
            // 
            this.buttonAddRange.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAddRange.Location = new System.Drawing.Point(123, 3);
            this.buttonAddRange.Name = "buttonAddRange";
            this.buttonAddRange.Size = new System.Drawing.Size(114, 34);
            this.buttonAddRange.TabIndex = 12;
            this.buttonAddRange.Text = "Add Slot";
            this.buttonAddRange.UseVisualStyleBackColor = true;
            this.buttonAddRange.Click += new System.EventHandler(this.buttonAddRange_Click);
            // 
            // buttonDeleteRange
            // 
            this.buttonDeleteRange.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonDeleteRange.Location = new System.Drawing.Point(123, 43);
            this.buttonDeleteRange.Name = "buttonDeleteRange";
            this.buttonDeleteRange.Size = new System.Drawing.Size(114, 34);
            this.buttonDeleteRange.TabIndex = 13;
            this.buttonDeleteRange.Text = "Delete Selected Slot";
            this.buttonDeleteRange.UseVisualStyleBackColor = true;
            this.buttonDeleteRange.Click += new System.EventHandler(this.buttonDeleteRange_Click);
            // 
            // buttonStartSample
            // 
            this.buttonStartSample.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonStartSample.Location = new System.Drawing.Point(3, 3);
            this.buttonStartSample.Name = "buttonStartSample";
            this.buttonStartSample.Size = new System.Drawing.Size(114, 34);
            this.buttonStartSample.TabIndex = 14;
            this.buttonStartSample.Text = "Start Sample";
            this.buttonStartSample.UseVisualStyleBackColor = true;
            this.buttonStartSample.Click += new System.EventHandler(this.buttonStartSample_Click);
            // 
            // buttonStopSample
            // 
            this.buttonStopSample.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonStopSample.Location = new System.Drawing.Point(3, 43);
            this.buttonStopSample.Name = "buttonStopSample";
            this.buttonStopSample.Size = new System.Drawing.Size(114, 34);
            this.buttonStopSample.TabIndex = 15;
            this.buttonStopSample.Text = "Stop Sample";
            this.buttonStopSample.UseVisualStyleBackColor = true;
            this.buttonStopSample.Click += new System.EventHandler(this.buttonStopSample_Click);
            // 
            // DynamicSPAutoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(882, 533);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.tableLayoutPanel2);
            this.Controls.Add(this.panelChartContainer);
            this.KeyPreview = true;
            this.Name = "DynamicSPAutoForm";
            this.Text = "DynamicSPAutoForm";
            this.Load += new System.EventHandler(this.DynamicSPAutoForm_Load);
            this.SizeChanged += new System.EventHandler(this.DynamicSPAutoForm_SizeChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DynamicSPAutoForm_KeyDown);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelChartContainer;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Button buttonSetLoSPPercentBelow;
        private System.Windows.Forms.Button buttonSetHiSPPercentAbove;
        private System.Windows.Forms.Label labelRangeLo;
        private System.Windows.Forms.MaskedTextBox maskedTextBoxLoRange;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.MaskedTextBox maskedTextBoxHiRange;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label labelLoSP;
        private System.Windows.Forms.MaskedTextBox maskedTextBoxLoSP;
        private System.Windows.Forms.Label labelHiSP;
        private System.Windows.Forms.MaskedTextBox maskedTextBoxHiSP;
        private System.Windows.Forms.MaskedTextBox maskedTextBoxHighestInRange;
        private System.Windows.Forms.MaskedTextBox maskedTextBoxLowestInRange;
        private System.Windows.Forms.Button buttonSetHiPercent;
        private System.Windows.Forms.Button buttonSetLoPercent;
        private System.Windows.Forms.MaskedTextBox maskedTextBoxHiPercent;
        private System.Windows.Forms.MaskedTextBox maskedTextBoxLoPercent;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Button buttonAddRange;
        private System.Windows.Forms.Button buttonDeleteRange;
        private System.Windows.Forms.Button buttonStartSample;
        private System.Windows.Forms.Button buttonStopSample;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
    }
}
