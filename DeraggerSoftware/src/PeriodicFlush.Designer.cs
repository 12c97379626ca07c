using System.Windows.Forms;

namespace DeraggerSoftware
{
    partial class PeriodicFlush
    {
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBoxPeriodicFlush = new System.Windows.Forms.GroupBox();
            this.tableLayoutFrequencyPanel = new System.Windows.Forms.TableLayoutPanel();
            this.maskedTBRunOnTime = new System.Windows.Forms.MaskedTextBox();
            this.labelFrequencyEnable = new System.Windows.Forms.Label();
            this.checkBoxPeriodicFlushEnable = new System.Windows.Forms.CheckBox();
            this.labelRunOnTime = new System.Windows.Forms.Label();
            this.toolTipWWClean = new System.Windows.Forms.ToolTip(this.components);
            this.errorProviderWWClean = new System.Windows.Forms.ErrorProvider(this.components);
            this.groupBoxPeriodicFlush.SuspendLayout();
            this.tableLayoutFrequencyPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderWWClean)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxPeriodicFlush
            // 
            this.groupBoxPeriodicFlush.BackColor = System.Drawing.SystemColors.Control;
            this.groupBoxPeriodicFlush.Controls.Add(this.tableLayoutFrequencyPanel);
            this.groupBoxPeriodicFlush.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxPeriodicFlush.Location = new System.Drawing.Point(243, 30);
            this.groupBoxPeriodicFlush.Name = "groupBoxPeriodicFlush";
            this.groupBoxPeriodicFlush.Size = new System.Drawing.Size(299, 100);
            this.groupBoxPeriodicFlush.TabIndex = 0;
            this.groupBoxPeriodicFlush.TabStop = false;
            this.groupBoxPeriodicFlush.Text = "Periodic Flush";
            // 
            // tableLayoutFrequencyPanel
            // 
            this.tableLayoutFrequencyPanel.BackColor = System.Drawing.SystemColors.Control;
            this.tableLayoutFrequencyPanel.ColumnCount = 2;
            this.tableLayoutFrequencyPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 51.57895F));
            this.tableLayoutFrequencyPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 48.42105F));
            this.tableLayoutFrequencyPanel.Controls.Add(this.maskedTBRunOnTime, 1, 1);
            this.tableLayoutFrequencyPanel.Controls.Add(this.labelFrequencyEnable, 0, 0);
            this.tableLayoutFrequencyPanel.Controls.Add(this.checkBoxPeriodicFlushEnable, 1, 0);
            this.tableLayoutFrequencyPanel.Controls.Add(this.labelRunOnTime, 0, 1);
            this.tableLayoutFrequencyPanel.Location = new System.Drawing.Point(6, 27);
            this.tableLayoutFrequencyPanel.Name = "tableLayoutFrequencyPanel";
            this.tableLayoutFrequencyPanel.RowCount = 3;
            this.tableLayoutFrequencyPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutFrequencyPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutFrequencyPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutFrequencyPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutFrequencyPanel.Size = new System.Drawing.Size(285, 69);
            this.tableLayoutFrequencyPanel.TabIndex = 0;
            // 
            // maskedTBRunOnTime
            // 
            this.maskedTBRunOnTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.maskedTBRunOnTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.maskedTBRunOnTime.Location = new System.Drawing.Point(150, 34);
            this.maskedTBRunOnTime.Name = "maskedTBRunOnTime";
            this.maskedTBRunOnTime.Size = new System.Drawing.Size(98, 22);
            this.maskedTBRunOnTime.TabIndex = 3;
            this.maskedTBRunOnTime.Text = "0";
            this.maskedTBRunOnTime.TextChanged += new System.EventHandler(this.maskedTBRunOnTime_TextChanged);
            // 
            // labelFrequencyEnable
            // 
            this.labelFrequencyEnable.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelFrequencyEnable.AutoSize = true;
            this.labelFrequencyEnable.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFrequencyEnable.Location = new System.Drawing.Point(3, 7);
            this.labelFrequencyEnable.Name = "labelFrequencyEnable";
            this.labelFrequencyEnable.Size = new System.Drawing.Size(59, 16);
            this.labelFrequencyEnable.TabIndex = 0;
            this.labelFrequencyEnable.Text = "Enabled";
            // 
            // checkBoxPeriodicFlushEnable
            // 
            this.checkBoxPeriodicFlushEnable.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxPeriodicFlushEnable.AutoSize = true;
            this.checkBoxPeriodicFlushEnable.Location = new System.Drawing.Point(150, 8);
            this.checkBoxPeriodicFlushEnable.Name = "checkBoxPeriodicFlushEnable";
            this.checkBoxPeriodicFlushEnable.Size = new System.Drawing.Size(15, 14);
            this.checkBoxPeriodicFlushEnable.TabIndex = 1;
            this.checkBoxPeriodicFlushEnable.UseVisualStyleBackColor = true;
            this.checkBoxPeriodicFlushEnable.CheckedChanged += new System.EventHandler(this.checkBoxPeriodicFlushEnable_CheckedChanged);
            // 
            // labelRunOnTime
            // 
            this.labelRunOnTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelRunOnTime.AutoSize = true;
            this.labelRunOnTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRunOnTime.Location = new System.Drawing.Point(3, 37);
            this.labelRunOnTime.Name = "labelRunOnTime";
            this.labelRunOnTime.Size = new System.Drawing.Size(104, 16);
            this.labelRunOnTime.TabIndex = 0;
            this.labelRunOnTime.Text = "Run On Time (s)";
            // 
            // toolTipWWClean
            // 
            this.toolTipWWClean.AutoPopDelay = 8000;
            this.toolTipWWClean.InitialDelay = 250;
            this.toolTipWWClean.IsBalloon = true;
            this.toolTipWWClean.ReshowDelay = 100;
            // 
            // errorProviderWWClean
            // 
            this.errorProviderWWClean.ContainerControl = this;
            // 
            // PeriodicFlush
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.groupBoxPeriodicFlush);
            this.Name = "PeriodicFlush";
            this.Size = new System.Drawing.Size(784, 342);
            this.ParentChanged += new System.EventHandler(this.PeriodicFlush_ParentChanged);
            this.groupBoxPeriodicFlush.ResumeLayout(false);
            this.tableLayoutFrequencyPanel.ResumeLayout(false);
            this.tableLayoutFrequencyPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderWWClean)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxPeriodicFlush;
        private System.Windows.Forms.TableLayoutPanel tableLayoutFrequencyPanel;
        private System.Windows.Forms.Label labelFrequencyEnable;
        private System.Windows.Forms.CheckBox checkBoxPeriodicFlushEnable;
        private System.Windows.Forms.ToolTip toolTipWWClean;
        private System.Windows.Forms.ErrorProvider errorProviderWWClean;
        private System.Windows.Forms.Label labelRunOnTime;
        private System.Windows.Forms.MaskedTextBox maskedTBRunOnTime;
    }
}
