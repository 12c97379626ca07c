namespace DeraggerSoftware
{
    using System;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;

    public partial class SelectiveSetpoints
    {
        private System.Windows.Forms.ToolTip toolTipSelectiveSetpoints;
        private System.Windows.Forms.TabControl tabSelectiveSetpoints;
        private System.Windows.Forms.TabPage tabPageSelectiveSetpoints01;
        private System.Windows.Forms.Button buttonAdd;
        private System.Windows.Forms.ErrorProvider errorProviderSelectiveSetpoints;
        private TableLayoutPanel tableLayoutAntiRaggingPanel01;
        private Label labelSetPointHi;
        private MaskedTextBox MaskedTBSelectiveSetPointHi;
        private Label label1;
        private MaskedTextBox MaskedTBSetPointLo;
        private Label labelTimedClean;
        private CheckBox checkBoxSelectiveSPEnable;

        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTipSelectiveSetpoints = new System.Windows.Forms.ToolTip(this.components);

            this.tabSelectiveSetpoints = new System.Windows.Forms.TabControl();
            this.tabPageSelectiveSetpoints01 = new System.Windows.Forms.TabPage();
            this.tableLayoutAntiRaggingPanel01 = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.MaskedTBSetPointLo = new System.Windows.Forms.MaskedTextBox();
            this.labelSetPointHi = new System.Windows.Forms.Label();
            this.MaskedTBSelectiveSetPointHi = new System.Windows.Forms.MaskedTextBox();
            this.checkBoxSelectiveSPEnable = new System.Windows.Forms.CheckBox();
            this.labelTimedClean = new System.Windows.Forms.Label();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.errorProviderSelectiveSetpoints = new System.Windows.Forms.ErrorProvider(this.components);

            this.tabSelectiveSetpoints.SuspendLayout();
            this.tabPageSelectiveSetpoints01.SuspendLayout();
            this.tableLayoutAntiRaggingPanel01.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderSelectiveSetpoints)).BeginInit();
            this.SuspendLayout();

            // toolTipSelectiveSetpoints
            // 
            this.toolTipSelectiveSetpoints.AutoPopDelay = 8000;
            this.toolTipSelectiveSetpoints.InitialDelay = 250;
            this.toolTipSelectiveSetpoints.IsBalloon = true;
            this.toolTipSelectiveSetpoints.ReshowDelay = 100;
            
            // tabSelectiveSetpoints
            // 
            this.tabSelectiveSetpoints.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabSelectiveSetpoints.Controls.Add(this.tabPageSelectiveSetpoints01);
            this.tabSelectiveSetpoints.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabSelectiveSetpoints.Location = new System.Drawing.Point(0, 1);
            this.tabSelectiveSetpoints.Margin = new System.Windows.Forms.Padding(20);
            this.tabSelectiveSetpoints.Name = "tabSelectiveSetpoints";
            this.tabSelectiveSetpoints.Padding = new System.Drawing.Point(20, 5);
            this.tabSelectiveSetpoints.SelectedIndex = 0;
            this.tabSelectiveSetpoints.Size = new System.Drawing.Size(776, 314);
            this.tabSelectiveSetpoints.TabIndex = 50;
            // 
            // tabPageSelectiveSetpoints01
            // 
            this.tabPageSelectiveSetpoints01.Controls.Add(this.tableLayoutAntiRaggingPanel01);
            this.tabPageSelectiveSetpoints01.Location = new System.Drawing.Point(4, 31);
            this.tabPageSelectiveSetpoints01.Name = "tabPageSelectiveSetpoints01";
            this.tabPageSelectiveSetpoints01.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSelectiveSetpoints01.Size = new System.Drawing.Size(768, 279);
            this.tabPageSelectiveSetpoints01.TabIndex = 0;
            this.tabPageSelectiveSetpoints01.Text = "Selective Setpoints";
            this.tabPageSelectiveSetpoints01.UseVisualStyleBackColor = true;
            // 
            // tableLayoutAntiRaggingPanel01
            // 
            this.tableLayoutAntiRaggingPanel01.BackColor = System.Drawing.SystemColors.Control;
            this.tableLayoutAntiRaggingPanel01.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tableLayoutAntiRaggingPanel01.ColumnCount = 2;
            this.tableLayoutAntiRaggingPanel01.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 180F));
            this.tableLayoutAntiRaggingPanel01.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutAntiRaggingPanel01.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutAntiRaggingPanel01.Controls.Add(this.label1, 0, 2);
            this.tableLayoutAntiRaggingPanel01.Controls.Add(this.MaskedTBSetPointLo, 1, 2);
            this.tableLayoutAntiRaggingPanel01.Controls.Add(this.labelSetPointHi, 0, 1);
            this.tableLayoutAntiRaggingPanel01.Controls.Add(this.MaskedTBSelectiveSetPointHi, 1, 1);
            this.tableLayoutAntiRaggingPanel01.Controls.Add(this.checkBoxSelectiveSPEnable, 1, 0);
            this.tableLayoutAntiRaggingPanel01.Controls.Add(this.labelTimedClean, 0, 0);
            this.tableLayoutAntiRaggingPanel01.Location = new System.Drawing.Point(6, 6);
            this.tableLayoutAntiRaggingPanel01.Name = "tableLayoutAntiRaggingPanel01";
            this.tableLayoutAntiRaggingPanel01.RowCount = 3;
            this.tableLayoutAntiRaggingPanel01.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutAntiRaggingPanel01.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutAntiRaggingPanel01.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutAntiRaggingPanel01.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutAntiRaggingPanel01.Size = new System.Drawing.Size(258, 99);
            this.tableLayoutAntiRaggingPanel01.TabIndex = 1;

            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(3, 72);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 15);
            this.label1.TabIndex = 8;
            this.label1.Text = "Set Point Low (A)";
            // 
            // MaskedTBSetPointLo
            // 
            this.MaskedTBSetPointLo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.MaskedTBSetPointLo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MaskedTBSetPointLo.Location = new System.Drawing.Point(183, 69);
            this.MaskedTBSetPointLo.Name = "MaskedTBSetPointLo";
            this.MaskedTBSetPointLo.Size = new System.Drawing.Size(62, 21);
            this.MaskedTBSetPointLo.TabIndex = 4;
            this.MaskedTBSetPointLo.Text = "0";
            this.MaskedTBSetPointLo.TextChanged += new System.EventHandler(this.maskedTBLowSetPoint_TextChanged);
            // 
            // labelSetPointHi
            // 
            this.labelSetPointHi.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelSetPointHi.AutoSize = true;
            this.labelSetPointHi.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSetPointHi.Location = new System.Drawing.Point(3, 37);
            this.labelSetPointHi.Name = "labelSetPointHi";
            this.labelSetPointHi.Size = new System.Drawing.Size(103, 15);
            this.labelSetPointHi.TabIndex = 0;
            this.labelSetPointHi.Text = "Set Point High (A)";
            // 
            // MaskedTBSelectiveSetPointHi
            // 
            this.MaskedTBSelectiveSetPointHi.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.MaskedTBSelectiveSetPointHi.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MaskedTBSelectiveSetPointHi.Location = new System.Drawing.Point(183, 34);
            this.MaskedTBSelectiveSetPointHi.Name = "MaskedTBSelectiveSetPointHi";
            this.MaskedTBSelectiveSetPointHi.Size = new System.Drawing.Size(62, 21);
            this.MaskedTBSelectiveSetPointHi.TabIndex = 2;
            this.MaskedTBSelectiveSetPointHi.Text = "0";
            this.MaskedTBSelectiveSetPointHi.TextChanged += new System.EventHandler(this.maskedTBSetPoint_TextChanged);
            // 
            // checkBoxSelectiveSPEnable
            // 
            this.checkBoxSelectiveSPEnable.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxSelectiveSPEnable.AutoSize = true;
            this.checkBoxSelectiveSPEnable.Location = new System.Drawing.Point(183, 8);
            this.checkBoxSelectiveSPEnable.Name = "checkBoxSelectiveSPEnable";
            this.checkBoxSelectiveSPEnable.Size = new System.Drawing.Size(15, 14);
            this.checkBoxSelectiveSPEnable.TabIndex = 13;
            this.checkBoxSelectiveSPEnable.UseVisualStyleBackColor = true;
            this.checkBoxSelectiveSPEnable.CheckedChanged += new System.EventHandler(this.checkBoxSelectiveSPEnable_CheckedChanged);
            // 
            // labelTimedClean
            // 
            this.labelTimedClean.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTimedClean.AutoSize = true;
            this.labelTimedClean.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTimedClean.Location = new System.Drawing.Point(3, 7);
            this.labelTimedClean.Name = "labelTimedClean";
            this.labelTimedClean.Size = new System.Drawing.Size(152, 15);
            this.labelTimedClean.TabIndex = 12;
            this.labelTimedClean.Text = "Selective Setpoints Enable";
            // 
            // buttonAdd
            // 
            this.buttonAdd.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.buttonAdd.Location = new System.Drawing.Point(103, 48);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(119, 27);
            this.buttonAdd.TabIndex = 9;
            this.buttonAdd.Text = "Add";
            this.buttonAdd.UseVisualStyleBackColor = true;

            // 
            // errorProviderSelectiveSetpoints
            // 
            this.errorProviderSelectiveSetpoints.ContainerControl = this;

            // 
            // SelectiveSetpoints
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabSelectiveSetpoints);
            this.Name = "SelectiveSetpoints";
            this.Size = new System.Drawing.Size(785, 315);
            this.Load += new System.EventHandler(this.SelectiveSetpoints_Load);
            this.ParentChanged += new System.EventHandler(this.SelectiveSetpoints_ParentChanged);

            this.tabSelectiveSetpoints.ResumeLayout(false);
            this.tabPageSelectiveSetpoints01.ResumeLayout(false);
            this.tableLayoutAntiRaggingPanel01.ResumeLayout(false);
            this.tableLayoutAntiRaggingPanel01.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderSelectiveSetpoints)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
