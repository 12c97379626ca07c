using System;
using System.Windows.Forms;

namespace DeraggerSoftware
{
    public partial class Analogues : UserControl
    {
        /// <summary>
        /// Builds matching setpoint grids for both inputs; the tab control starts hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanelAna2Scaling = new System.Windows.Forms.TableLayoutPanel();
            this.maskedTBAnalog02Scaled = new System.Windows.Forms.MaskedTextBox();
            this.maskedTBAnalog02 = new System.Windows.Forms.MaskedTextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.maskedTBAN02ScaleInMax = new System.Windows.Forms.MaskedTextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.maskedTBAN02ScaleOutMax = new System.Windows.Forms.MaskedTextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.maskedTBAN02ScaleInMin = new System.Windows.Forms.MaskedTextBox();
            this.maskedTBAN02ScaleOutMin = new System.Windows.Forms.MaskedTextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.cboRawScaledAN0203 = new System.Windows.Forms.ComboBox();
            this.cboRawScaledAN0202 = new System.Windows.Forms.ComboBox();
            this.cboRawScaledAN0201 = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.maskedTBAN02Debounce05 = new System.Windows.Forms.MaskedTextBox();
            this.maskedTBAN02Debounce04 = new System.Windows.Forms.MaskedTextBox();
            this.maskedTBAN02Debounce03 = new System.Windows.Forms.MaskedTextBox();
            this.maskedTBAN02Debounce02 = new System.Windows.Forms.MaskedTextBox();
            this.maskedTBAN02Debounce01 = new System.Windows.Forms.MaskedTextBox();
            this.lblActionAN0201 = new System.Windows.Forms.Label();
            this.lblTriggerAN0201 = new System.Windows.Forms.Label();
            this.lblValueAN0201 = new System.Windows.Forms.Label();
            this.cboActionAN0205 = new System.Windows.Forms.ComboBox();
            this.cboTriggerAN0205 = new System.Windows.Forms.ComboBox();
            this.maskedTBAN02Threshold05 = new System.Windows.Forms.MaskedTextBox();
            this.maskedTBAN02Threshold04 = new System.Windows.Forms.MaskedTextBox();
            this.maskedTBAN02Threshold03 = new System.Windows.Forms.MaskedTextBox();
            this.maskedTBAN02Threshold02 = new System.Windows.Forms.MaskedTextBox();
            this.maskedTBAN02Threshold01 = new System.Windows.Forms.MaskedTextBox();
            this.cboTriggerAN0204 = new System.Windows.Forms.ComboBox();
            this.cboTriggerAN0203 = new System.Windows.Forms.ComboBox();
            this.cboTriggerAN0202 = new System.Windows.Forms.ComboBox();
            this.cboTriggerAN0201 = new System.Windows.Forms.ComboBox();
            this.cboActionAN0204 = new System.Windows.Forms.ComboBox();
            this.cboActionAN0203 = new System.Windows.Forms.ComboBox();
            this.cboActionAN0202 = new System.Windows.Forms.ComboBox();
            this.cboActionAN0201 = new System.Windows.Forms.ComboBox();
            this.lblAN02SP05 = new System.Windows.Forms.Label();
            this.lblAN02SP04 = new System.Windows.Forms.Label();
            this.lblAN02SP03 = new System.Windows.Forms.Label();
            this.lblAN02SP02 = new System.Windows.Forms.Label();
            this.lblAN02SP01 = new System.Windows.Forms.Label();
            this.cboRawScaledAN0204 = new System.Windows.Forms.ComboBox();
            this.cboRawScaledAN0205 = new System.Windows.Forms.ComboBox();
            this.toolTipAnalogSetpoints = new System.Windows.Forms.ToolTip(this.components);
            this.errorProviderAnalogSetpoints = new System.Windows.Forms.ErrorProvider(this.components);
            this.tabPageAnaIP02 = new System.Windows.Forms.TabPage();
            this.tabAnalogues = new System.Windows.Forms.TabControl();
            this.tabPageAnaIP01 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanelAna1Scaling = new System.Windows.Forms.TableLayoutPanel();
            this.checkBoxAnalogsEnable = new System.Windows.Forms.CheckBox();
            this.labelAnalogsEnable = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.maskedTBAN01ScaleInMax = new System.Windows.Forms.MaskedTextBox();
            this.maskedTBAN01ScaleInMin = new System.Windows.Forms.MaskedTextBox();
            this.lblInMin = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.maskedTBAN01ScaleOutMin = new System.Windows.Forms.MaskedTextBox();
            this.maskedTBAN01ScaleOutMax = new System.Windows.Forms.MaskedTextBox();
            this.lblCurValueAN01 = new System.Windows.Forms.Label();
            this.maskedTBAnalog01 = new System.Windows.Forms.MaskedTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.maskedTBAnalog01Scaled = new System.Windows.Forms.MaskedTextBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.cboRawScaledAN0103 = new System.Windows.Forms.ComboBox();
            this.cboRawScaledAN0102 = new System.Windows.Forms.ComboBox();
            this.cboRawScaledAN0101 = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.maskedTBAN01Debounce05 = new System.Windows.Forms.MaskedTextBox();
            this.maskedTBAN01Debounce04 = new System.Windows.Forms.MaskedTextBox();
            this.maskedTBAN01Debounce03 = new System.Windows.Forms.MaskedTextBox();
            this.maskedTBAN01Debounce02 = new System.Windows.Forms.MaskedTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblActionAN0101 = new System.Windows.Forms.Label();
            this.lblTriggerAN0101 = new System.Windows.Forms.Label();
            this.lblValueAN0101 = new System.Windows.Forms.Label();
            this.cboActionAN0105 = new System.Windows.Forms.ComboBox();
            this.cboTriggerAN0105 = new System.Windows.Forms.ComboBox();
            this.maskedTBAN01Threshold05 = new System.Windows.Forms.MaskedTextBox();
            this.maskedTBAN01Threshold04 = new System.Windows.Forms.MaskedTextBox();
            this.maskedTBAN01Threshold03 = new System.Windows.Forms.MaskedTextBox();
            this.maskedTBAN01Threshold02 = new System.Windows.Forms.MaskedTextBox();
            this.maskedTBAN01Threshold01 = new System.Windows.Forms.MaskedTextBox();
            this.cboTriggerAN0104 = new System.Windows.Forms.ComboBox();
            this.cboTriggerAN0103 = new System.Windows.Forms.ComboBox();
            this.cboTriggerAN0102 = new System.Windows.Forms.ComboBox();
            this.cboTriggerAN0101 = new System.Windows.Forms.ComboBox();
            this.cboActionAN0104 = new System.Windows.Forms.ComboBox();
            this.cboActionAN0103 = new System.Windows.Forms.ComboBox();
            this.cboActionAN0102 = new System.Windows.Forms.ComboBox();
            this.cboActionAN0101 = new System.Windows.Forms.ComboBox();
            this.lblAN01SP05 = new System.Windows.Forms.Label();
            this.lblAN01SP04 = new System.Windows.Forms.Label();
            this.lblAN01SP03 = new System.Windows.Forms.Label();
            this.lblAN01SP02 = new System.Windows.Forms.Label();
            this.lblAN01SP01 = new System.Windows.Forms.Label();
            this.maskedTBAN01Debounce01 = new System.Windows.Forms.MaskedTextBox();
            this.cboRawScaledAN0104 = new System.Windows.Forms.ComboBox();
            this.cboRawScaledAN0105 = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanelAna2Scaling.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderAnalogSetpoints)).BeginInit();
            this.tabPageAnaIP02.SuspendLayout();
            this.tabAnalogues.SuspendLayout();
            this.tabPageAnaIP01.SuspendLayout();
            this.tableLayoutPanelAna1Scaling.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanelAna2Scaling
            // 
            this.tableLayoutPanelAna2Scaling.ColumnCount = 3;
            this.tableLayoutPanelAna2Scaling.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 94F));
            this.tableLayoutPanelAna2Scaling.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanelAna2Scaling.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 6F));
            this.tableLayoutPanelAna2Scaling.Controls.Add(this.maskedTBAnalog02Scaled, 1, 7);
            this.tableLayoutPanelAna2Scaling.Controls.Add(this.maskedTBAnalog02, 1, 6);
            this.tableLayoutPanelAna2Scaling.Controls.Add(this.label13, 0, 7);
            this.tableLayoutPanelAna2Scaling.Controls.Add(this.maskedTBAN02ScaleInMax, 1, 2);
            this.tableLayoutPanelAna2Scaling.Controls.Add(this.label14, 0, 6);
            this.tableLayoutPanelAna2Scaling.Controls.Add(this.label6, 0, 4);
            this.tableLayoutPanelAna2Scaling.Controls.Add(this.maskedTBAN02ScaleOutMax, 1, 4);
            this.tableLayoutPanelAna2Scaling.Controls.Add(this.label12, 0, 1);
            this.tableLayoutPanelAna2Scaling.Controls.Add(this.maskedTBAN02ScaleInMin, 1, 1);
            this.tableLayoutPanelAna2Scaling.Controls.Add(this.maskedTBAN02ScaleOutMin, 1, 3);
            this.tableLayoutPanelAna2Scaling.Controls.Add(this.label10, 0, 3);
            this.tableLayoutPanelAna2Scaling.Controls.Add(this.label11, 0, 2);
            this.tableLayoutPanelAna2Scaling.Location = new System.Drawing.Point(520, 16);
            this.tableLayoutPanelAna2Scaling.Name = "tableLayoutPanelAna2Scaling";
            this.tableLayoutPanelAna2Scaling.RowCount = ACTION_CLEAR_SELECTIVE_SP;
            this.tableLayoutPanelAna2Scaling.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanelAna2Scaling.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanelAna2Scaling.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanelAna2Scaling.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanelAna2Scaling.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanelAna2Scaling.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanelAna2Scaling.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanelAna2Scaling.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanelAna2Scaling.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanelAna2Scaling.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanelAna2Scaling.Size = new System.Drawing.Size(170, 204);
            this.tableLayoutPanelAna2Scaling.TabIndex = 3;
            // 
            // maskedTBAnalog02Scaled
            // 
            this.maskedTBAnalog02Scaled.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.maskedTBAnalog02Scaled.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maskedTBAnalog02Scaled.Location = new System.Drawing.Point(97, 178);
            this.maskedTBAnalog02Scaled.Name = "maskedTBAnalog02Scaled";
            this.maskedTBAnalog02Scaled.ReadOnly = true;
            this.maskedTBAnalog02Scaled.Size = new System.Drawing.Size(64, ACTION_SET_ESTOP_TRIP);
            this.maskedTBAnalog02Scaled.TabIndex = 7;
            this.maskedTBAnalog02Scaled.Text = "0";
            this.maskedTBAnalog02Scaled.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // maskedTBAnalog02
            // 
            this.maskedTBAnalog02.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.maskedTBAnalog02.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maskedTBAnalog02.Location = new System.Drawing.Point(97, 153);
            this.maskedTBAnalog02.Name = "maskedTBAnalog02";
            this.maskedTBAnalog02.ReadOnly = true;
            this.maskedTBAnalog02.Size = new System.Drawing.Size(64, ACTION_SET_ESTOP_TRIP);
            this.maskedTBAnalog02.TabIndex = 8;
            this.maskedTBAnalog02.Text = "0";
            this.maskedTBAnalog02.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label13
            // 
            this.label13.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.label13.Location = new System.Drawing.Point(3, 181);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(70, ACTION_SET_OUTFLOW_METER);
            this.label13.TabIndex = 0;
            this.label13.Text = "Scaled Value";
            // 
            // maskedTBAN02ScaleInMax
            // 
            this.maskedTBAN02ScaleInMax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.maskedTBAN02ScaleInMax.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.maskedTBAN02ScaleInMax.Location = new System.Drawing.Point(97, 53);
            this.maskedTBAN02ScaleInMax.Name = "maskedTBAN02ScaleInMax";
            this.maskedTBAN02ScaleInMax.Size = new System.Drawing.Size(64, ACTION_SET_ESTOP_TRIP);
            this.maskedTBAN02ScaleInMax.TabIndex = 3;
            this.maskedTBAN02ScaleInMax.Text = "0";
            this.maskedTBAN02ScaleInMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.maskedTBAN02ScaleInMax.TextChanged += new System.EventHandler(this.maskedTBAN02ScaleInMax_TextChanged);
            // 
            // label14
            // 
            this.label14.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.label14.Location = new System.Drawing.Point(3, 156);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(59, ACTION_SET_OUTFLOW_METER);
            this.label14.TabIndex = 0;
            this.label14.Text = "Raw Value";
            // 
            // label6
            // 
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.label6.Location = new System.Drawing.Point(3, 106);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(77, ACTION_SET_OUTFLOW_METER);
            this.label6.TabIndex = 5;
            this.label6.Text = "Scale Out Max";
            // 
            // maskedTBAN02ScaleOutMax
            // 
            this.maskedTBAN02ScaleOutMax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.maskedTBAN02ScaleOutMax.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.maskedTBAN02ScaleOutMax.Location = new System.Drawing.Point(97, 103);
            this.maskedTBAN02ScaleOutMax.Name = "maskedTBAN02ScaleOutMax";
            this.maskedTBAN02ScaleOutMax.Size = new System.Drawing.Size(64, ACTION_SET_ESTOP_TRIP);
            this.maskedTBAN02ScaleOutMax.TabIndex = 6;
            this.maskedTBAN02ScaleOutMax.Text = "0";
            this.maskedTBAN02ScaleOutMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.maskedTBAN02ScaleOutMax.TextChanged += new System.EventHandler(this.maskedTBAN02ScaleOutMax_TextChanged);
            // 
            // label12
            // 
            this.label12.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.label12.Location = new System.Drawing.Point(3, 31);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(66, ACTION_SET_OUTFLOW_METER);
            this.label12.TabIndex = 0;
            this.label12.Text = "Scale In Min";
            // 
            // maskedTBAN02ScaleInMin
            // 
            this.maskedTBAN02ScaleInMin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.maskedTBAN02ScaleInMin.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.maskedTBAN02ScaleInMin.Location = new System.Drawing.Point(97, 28);
            this.maskedTBAN02ScaleInMin.Name = "maskedTBAN02ScaleInMin";
            this.maskedTBAN02ScaleInMin.Size = new System.Drawing.Size(64, ACTION_SET_ESTOP_TRIP);
            this.maskedTBAN02ScaleInMin.TabIndex = 1;
            this.maskedTBAN02ScaleInMin.Text = "0";
            this.maskedTBAN02ScaleInMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.maskedTBAN02ScaleInMin.TextChanged += new System.EventHandler(this.maskedTBAN02ScaleInMin_TextChanged);
            // 
            // maskedTBAN02ScaleOutMin
            // 
            this.maskedTBAN02ScaleOutMin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.maskedTBAN02ScaleOutMin.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.maskedTBAN02ScaleOutMin.Location = new System.Drawing.Point(97, 78);
            this.maskedTBAN02ScaleOutMin.Name = "maskedTBAN02ScaleOutMin";
            this.maskedTBAN02ScaleOutMin.Size = new System.Drawing.Size(64, ACTION_SET_ESTOP_TRIP);
            this.maskedTBAN02ScaleOutMin.TabIndex = 4;
            this.maskedTBAN02ScaleOutMin.Text = "0";
            this.maskedTBAN02ScaleOutMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.maskedTBAN02ScaleOutMin.TextChanged += new System.EventHandler(this.maskedTBAN02ScaleOutMin_TextChanged);
            // 
            // label10
            // 
            this.label10.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.label10.Location = new System.Drawing.Point(3, 81);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(74, ACTION_SET_OUTFLOW_METER);
            this.label10.TabIndex = 0;
            this.label10.Text = "Scale Out Min";
            // 
            // label11
            // 
            this.label11.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.label11.Location = new System.Drawing.Point(3, 56);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(69, ACTION_SET_OUTFLOW_METER);
            this.label11.TabIndex = 2;
            this.label11.Text = "Scale In Max";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.BackColor = System.Drawing.SystemColors.Control;
            this.tableLayoutPanel2.ColumnCount = 7;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 180F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tableLayoutPanel2.Controls.Add(this.cboRawScaledAN0203, 5, 3);
            this.tableLayoutPanel2.Controls.Add(this.cboRawScaledAN0202, 5, 2);
            this.tableLayoutPanel2.Controls.Add(this.cboRawScaledAN0201, 5, 1);
            this.tableLayoutPanel2.Controls.Add(this.label4, 5, 0);
            this.tableLayoutPanel2.Controls.Add(this.label2, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.maskedTBAN02Debounce05, 2, 5);
            this.tableLayoutPanel2.Controls.Add(this.maskedTBAN02Debounce04, 2, 4);
            this.tableLayoutPanel2.Controls.Add(this.maskedTBAN02Debounce03, 2, 3);
            this.tableLayoutPanel2.Controls.Add(this.maskedTBAN02Debounce02, 2, 2);
            this.tableLayoutPanel2.Controls.Add(this.maskedTBAN02Debounce01, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblActionAN0201, 4, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblTriggerAN0201, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblValueAN0201, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.cboActionAN0205, 4, 5);
            this.tableLayoutPanel2.Controls.Add(this.cboTriggerAN0205, 3, 5);
            this.tableLayoutPanel2.Controls.Add(this.maskedTBAN02Threshold05, 1, 5);
            this.tableLayoutPanel2.Controls.Add(this.maskedTBAN02Threshold04, 1, 4);
            this.tableLayoutPanel2.Controls.Add(this.maskedTBAN02Threshold03, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.maskedTBAN02Threshold02, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.maskedTBAN02Threshold01, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.cboTriggerAN0204, 3, 4);
            this.tableLayoutPanel2.Controls.Add(this.cboTriggerAN0203, 3, 3);
            this.tableLayoutPanel2.Controls.Add(this.cboTriggerAN0202, 3, 2);
            this.tableLayoutPanel2.Controls.Add(this.cboTriggerAN0201, 3, 1);
            this.tableLayoutPanel2.Controls.Add(this.cboActionAN0204, 4, 4);
            this.tableLayoutPanel2.Controls.Add(this.cboActionAN0203, 4, 3);
            this.tableLayoutPanel2.Controls.Add(this.cboActionAN0202, 4, 2);
            this.tableLayoutPanel2.Controls.Add(this.cboActionAN0201, 4, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblAN02SP05, 0, 5);
            this.tableLayoutPanel2.Controls.Add(this.lblAN02SP04, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this.lblAN02SP03, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.lblAN02SP02, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.lblAN02SP01, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.cboRawScaledAN0204, 5, 4);
            this.tableLayoutPanel2.Controls.Add(this.cboRawScaledAN0205, 5, 5);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(16, 16);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 6;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(483, 180);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // cboRawScaledAN0203
            // 
            this.cboRawScaledAN0203.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cboRawScaledAN0203.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRawScaledAN0203.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.cboRawScaledAN0203.FormattingEnabled = true;
            this.cboRawScaledAN0203.Location = new System.Drawing.Point(408, 93);
            this.cboRawScaledAN0203.Name = "cboRawScaledAN0203";
            this.cboRawScaledAN0203.Size = new System.Drawing.Size(64, ACTION_SET_OVERTEMP_TRIP);
            this.cboRawScaledAN0203.TabIndex = ACTION_SET_CLEAN_INHIBIT;
            this.cboRawScaledAN0203.SelectedIndexChanged += new System.EventHandler(this.cboRawScaledAN0203_SelectedIndexChanged);
            // 
            // cboRawScaledAN0202
            // 
            this.cboRawScaledAN0202.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cboRawScaledAN0202.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRawScaledAN0202.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.cboRawScaledAN0202.FormattingEnabled = true;
            this.cboRawScaledAN0202.Location = new System.Drawing.Point(408, 63);
            this.cboRawScaledAN0202.Name = "cboRawScaledAN0202";
            this.cboRawScaledAN0202.Size = new System.Drawing.Size(64, ACTION_SET_OVERTEMP_TRIP);
            this.cboRawScaledAN0202.TabIndex = ACTION_CLEAR_SELECTIVE_SP;
            this.cboRawScaledAN0202.SelectedIndexChanged += new System.EventHandler(this.cboRawScaledAN0202_SelectedIndexChanged);
            // 
            // cboRawScaledAN0201
            // 
            this.cboRawScaledAN0201.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cboRawScaledAN0201.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRawScaledAN0201.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.cboRawScaledAN0201.FormattingEnabled = true;
            this.cboRawScaledAN0201.Location = new System.Drawing.Point(408, 33);
            this.cboRawScaledAN0201.Name = "cboRawScaledAN0201";
            this.cboRawScaledAN0201.Size = new System.Drawing.Size(64, ACTION_SET_OVERTEMP_TRIP);
            this.cboRawScaledAN0201.TabIndex = 5;
            this.cboRawScaledAN0201.SelectedIndexChanged += new System.EventHandler(this.cboRawScaledAN0201_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.label4.Location = new System.Drawing.Point(408, 2);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, ACTION_CLEAR_SEALLEAK_TRIP);
            this.label4.TabIndex = 0;
            this.label4.Text = "Raw or\r\nScaled";
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label2.Location = new System.Drawing.Point(88, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(64, ACTION_SET_CLEAN_INHIBIT);
            this.label2.TabIndex = 0;
            this.label2.Text = "Debounce";
            // 
            // maskedTBAN02Debounce05
            // 
            this.maskedTBAN02Debounce05.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.maskedTBAN02Debounce05.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.maskedTBAN02Debounce05.Location = new System.Drawing.Point(88, 154);
            this.maskedTBAN02Debounce05.Name = "maskedTBAN02Debounce05";
            this.maskedTBAN02Debounce05.Size = new System.Drawing.Size(64, ACTION_SET_ESTOP_TRIP);
            this.maskedTBAN02Debounce05.TabIndex = ACTION_CLEAR_ESTOP_TRIP;
            this.maskedTBAN02Debounce05.Text = "0";
            this.maskedTBAN02Debounce05.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.maskedTBAN02Debounce05.TextChanged += new System.EventHandler(this.maskedTBAN02Debounce05_TextChanged);
            // 
            // maskedTBAN02Debounce04
            // 
            this.maskedTBAN02Debounce04.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.maskedTBAN02Debounce04.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.maskedTBAN02Debounce04.Location = new System.Drawing.Point(88, 124);
            this.maskedTBAN02Debounce04.Name = "maskedTBAN02Debounce04";
            this.maskedTBAN02Debounce04.Size = new System.Drawing.Size(64, ACTION_SET_ESTOP_TRIP);
            this.maskedTBAN02Debounce04.TabIndex = ACTION_SET_VOLUME_CONTROL_START;
            this.maskedTBAN02Debounce04.Text = "0";
            this.maskedTBAN02Debounce04.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.maskedTBAN02Debounce04.TextChanged += new System.EventHandler(this.maskedTBAN02Debounce04_TextChanged);
            // 
            // maskedTBAN02Debounce03
            // 
            this.maskedTBAN02Debounce03.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.maskedTBAN02Debounce03.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.maskedTBAN02Debounce03.Location = new System.Drawing.Point(88, 94);
            this.maskedTBAN02Debounce03.Name = "maskedTBAN02Debounce03";
            this.maskedTBAN02Debounce03.Size = new System.Drawing.Size(64, ACTION_SET_ESTOP_TRIP);
            this.maskedTBAN02Debounce03.TabIndex = ACTION_CLEAR_ANTIRAGGING_INHIBIT;
            this.maskedTBAN02Debounce03.Text = "0";
            this.maskedTBAN02Debounce03.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.maskedTBAN02Debounce03.TextChanged += new System.EventHandler(this.maskedTBAN02Debounce03_TextChanged);
            // 
            // maskedTBAN02Debounce02
            // 
            this.maskedTBAN02Debounce02.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.maskedTBAN02Debounce02.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.maskedTBAN02Debounce02.Location = new System.Drawing.Point(88, 64);
            this.maskedTBAN02Debounce02.Name = "maskedTBAN02Debounce02";
            this.maskedTBAN02Debounce02.Size = new System.Drawing.Size(64, ACTION_SET_ESTOP_TRIP);
            this.maskedTBAN02Debounce02.TabIndex = 7;
            this.maskedTBAN02Debounce02.Text = "0";
            this.maskedTBAN02Debounce02.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.maskedTBAN02Debounce02.TextChanged += new System.EventHandler(this.maskedTBAN02Debounce02_TextChanged);
            // 
            // maskedTBAN02Debounce01
            // 
            this.maskedTBAN02Debounce01.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.maskedTBAN02Debounce01.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.maskedTBAN02Debounce01.Location = new System.Drawing.Point(88, 34);
            this.maskedTBAN02Debounce01.Name = "maskedTBAN02Debounce01";
            this.maskedTBAN02Debounce01.Size = new System.Drawing.Size(64, ACTION_SET_ESTOP_TRIP);
            this.maskedTBAN02Debounce01.TabIndex = 2;
            this.maskedTBAN02Debounce01.Text = "0";
            this.maskedTBAN02Debounce01.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.maskedTBAN02Debounce01.TextChanged += new System.EventHandler(this.maskedTBAN02Debounce01_TextChanged);
            // 
            // lblActionAN0201
            // 
            this.lblActionAN0201.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblActionAN0201.AutoSize = true;
            this.lblActionAN0201.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblActionAN0201.Location = new System.Drawing.Point(228, 7);
            this.lblActionAN0201.Name = "lblActionAN0201";
            this.lblActionAN0201.Size = new System.Drawing.Size(40, ACTION_SET_CLEAN_INHIBIT);
            this.lblActionAN0201.TabIndex = 0;
            this.lblActionAN0201.Text = "Action";
            // 
            // lblTriggerAN0201
            // 
            this.lblTriggerAN0201.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTriggerAN0201.AutoSize = true;
            this.lblTriggerAN0201.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblTriggerAN0201.Location = new System.Drawing.Point(158, 7);
            this.lblTriggerAN0201.Name = "lblTriggerAN0201";
            this.lblTriggerAN0201.Size = new System.Drawing.Size(46, ACTION_SET_CLEAN_INHIBIT);
            this.lblTriggerAN0201.TabIndex = 0;
            this.lblTriggerAN0201.Text = "Trigger";
            // 
            // lblValueAN0201
            // 
            this.lblValueAN0201.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblValueAN0201.AutoSize = true;
            this.lblValueAN0201.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblValueAN0201.Location = new System.Drawing.Point(ACTION_CLEAR_VOLUME_CONTROL_START, 7);
            this.lblValueAN0201.Name = "lblValueAN0201";
            this.lblValueAN0201.Size = new System.Drawing.Size(62, ACTION_SET_CLEAN_INHIBIT);
            this.lblValueAN0201.TabIndex = 0;
            this.lblValueAN0201.Text = "Threshold";
            // 
            // cboActionAN0205
            // 
            this.cboActionAN0205.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cboActionAN0205.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboActionAN0205.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.cboActionAN0205.FormattingEnabled = true;
            this.cboActionAN0205.Location = new System.Drawing.Point(228, 153);
            this.cboActionAN0205.Name = "cboActionAN0205";
            this.cboActionAN0205.Size = new System.Drawing.Size(174, ACTION_SET_OVERTEMP_TRIP);
            this.cboActionAN0205.TabIndex = ACTION_CLEAR_OVERTEMP_TRIP;
            this.cboActionAN0205.SelectedIndexChanged += new System.EventHandler(this.cboActionAN0205_SelectedIndexChanged);
            // 
            // cboTriggerAN0205
            // 
            this.cboTriggerAN0205.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cboTriggerAN0205.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTriggerAN0205.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.cboTriggerAN0205.FormattingEnabled = true;
            this.cboTriggerAN0205.Location = new System.Drawing.Point(158, 153);
            this.cboTriggerAN0205.Name = "cboTriggerAN0205";
            this.cboTriggerAN0205.Size = new System.Drawing.Size(64, ACTION_SET_OVERTEMP_TRIP);
            this.cboTriggerAN0205.TabIndex = ACTION_SET_OVERTEMP_TRIP;
            this.cboTriggerAN0205.SelectedIndexChanged += new System.EventHandler(this.cboTriggerAN0205_SelectedIndexChanged);
            // 
            // maskedTBAN02Threshold05
            // 
            this.maskedTBAN02Threshold05.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.maskedTBAN02Threshold05.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.maskedTBAN02Threshold05.Location = new System.Drawing.Point(ACTION_CLEAR_VOLUME_CONTROL_START, 154);
            this.maskedTBAN02Threshold05.Name = "maskedTBAN02Threshold05";
            this.maskedTBAN02Threshold05.Size = new System.Drawing.Size(64, ACTION_SET_ESTOP_TRIP);
            this.maskedTBAN02Threshold05.TabIndex = ACTION_SET_ESTOP_TRIP;
            this.maskedTBAN02Threshold05.Text = "0";
            this.maskedTBAN02Threshold05.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.maskedTBAN02Threshold05.TextChanged += new System.EventHandler(this.maskedTBAN02Threshold05_TextChanged);
            // 
            // maskedTBAN02Threshold04
            // 
            this.maskedTBAN02Threshold04.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.maskedTBAN02Threshold04.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.maskedTBAN02Threshold04.Location = new System.Drawing.Point(ACTION_CLEAR_VOLUME_CONTROL_START, 124);
            this.maskedTBAN02Threshold04.Name = "maskedTBAN02Threshold04";
            this.maskedTBAN02Threshold04.Size = new System.Drawing.Size(64, ACTION_SET_ESTOP_TRIP);
            this.maskedTBAN02Threshold04.TabIndex = 16;
            this.maskedTBAN02Threshold04.Text = "0";
            this.maskedTBAN02Threshold04.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.maskedTBAN02Threshold04.TextChanged += new System.EventHandler(this.maskedTBAN02Threshold04_TextChanged);
            // 
            // maskedTBAN02Threshold03
            // 
            this.maskedTBAN02Threshold03.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.maskedTBAN02Threshold03.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.maskedTBAN02Threshold03.Location = new System.Drawing.Point(ACTION_CLEAR_VOLUME_CONTROL_START, 94);
            this.maskedTBAN02Threshold03.Name = "maskedTBAN02Threshold03";
            this.maskedTBAN02Threshold03.Size = new System.Drawing.Size(64, ACTION_SET_ESTOP_TRIP);
            this.maskedTBAN02Threshold03.TabIndex = ACTION_SET_ANTIRAGGING_INHIBIT;
            this.maskedTBAN02Threshold03.Text = "0";
            this.maskedTBAN02Threshold03.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.maskedTBAN02Threshold03.TextChanged += new System.EventHandler(this.maskedTBAN02Threshold03_TextChanged);
            // 
            // maskedTBAN02Threshold02
            // 
            this.maskedTBAN02Threshold02.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.maskedTBAN02Threshold02.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.maskedTBAN02Threshold02.Location = new System.Drawing.Point(ACTION_CLEAR_VOLUME_CONTROL_START, 64);
            this.maskedTBAN02Threshold02.Name = "maskedTBAN02Threshold02";
            this.maskedTBAN02Threshold02.Size = new System.Drawing.Size(64, ACTION_SET_ESTOP_TRIP);
            this.maskedTBAN02Threshold02.TabIndex = 6;
            this.maskedTBAN02Threshold02.Text = "0";
            this.maskedTBAN02Threshold02.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.maskedTBAN02Threshold02.TextChanged += new System.EventHandler(this.maskedTBAN02Threshold02_TextChanged);
            // 
            // maskedTBAN02Threshold01
            // 
            this.maskedTBAN02Threshold01.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.maskedTBAN02Threshold01.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.maskedTBAN02Threshold01.Location = new System.Drawing.Point(ACTION_CLEAR_VOLUME_CONTROL_START, 34);
            this.maskedTBAN02Threshold01.Name = "maskedTBAN02Threshold01";
            this.maskedTBAN02Threshold01.Size = new System.Drawing.Size(64, ACTION_SET_ESTOP_TRIP);
            this.maskedTBAN02Threshold01.TabIndex = 1;
            this.maskedTBAN02Threshold01.Text = "0";
            this.maskedTBAN02Threshold01.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.maskedTBAN02Threshold01.TextChanged += new System.EventHandler(this.maskedTBAN02Threshold01_TextChanged);
            // 
            // cboTriggerAN0204
            // 
            this.cboTriggerAN0204.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cboTriggerAN0204.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTriggerAN0204.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.cboTriggerAN0204.FormattingEnabled = true;
            this.cboTriggerAN0204.Location = new System.Drawing.Point(158, 123);
            this.cboTriggerAN0204.Name = "cboTriggerAN0204";
            this.cboTriggerAN0204.Size = new System.Drawing.Size(64, ACTION_SET_OVERTEMP_TRIP);
            this.cboTriggerAN0204.TabIndex = ACTION_CLEAR_VOLUME_CONTROL_START;
            this.cboTriggerAN0204.SelectedIndexChanged += new System.EventHandler(this.cboTriggerAN0204_SelectedIndexChanged);
            // 
            // cboTriggerAN0203
            // 
            this.cboTriggerAN0203.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cboTriggerAN0203.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTriggerAN0203.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.cboTriggerAN0203.FormattingEnabled = true;
            this.cboTriggerAN0203.Location = new System.Drawing.Point(158, 93);
            this.cboTriggerAN0203.Name = "cboTriggerAN0203";
            this.cboTriggerAN0203.Size = new System.Drawing.Size(64, ACTION_SET_OVERTEMP_TRIP);
            this.cboTriggerAN0203.TabIndex = ACTION_SET_OUTFLOW_METER;
            this.cboTriggerAN0203.SelectedIndexChanged += new System.EventHandler(this.cboTriggerAN0203_SelectedIndexChanged);
            // 
            // cboTriggerAN0202
            // 
            this.cboTriggerAN0202.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cboTriggerAN0202.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTriggerAN0202.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.cboTriggerAN0202.FormattingEnabled = true;
            this.cboTriggerAN0202.Location = new System.Drawing.Point(158, 63);
            this.cboTriggerAN0202.Name = "cboTriggerAN0202";
            this.cboTriggerAN0202.Size = new System.Drawing.Size(64, ACTION_SET_OVERTEMP_TRIP);
            this.cboTriggerAN0202.TabIndex = 8;
            this.cboTriggerAN0202.SelectedIndexChanged += new System.EventHandler(this.cboTriggerAN0202_SelectedIndexChanged);
            // 
            // cboTriggerAN0201
            // 
            this.cboTriggerAN0201.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cboTriggerAN0201.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTriggerAN0201.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.cboTriggerAN0201.FormattingEnabled = true;
            this.cboTriggerAN0201.Location = new System.Drawing.Point(158, 33);
            this.cboTriggerAN0201.Name = "cboTriggerAN0201";
            this.cboTriggerAN0201.Size = new System.Drawing.Size(64, ACTION_SET_OVERTEMP_TRIP);
            this.cboTriggerAN0201.TabIndex = 3;
            this.cboTriggerAN0201.SelectedIndexChanged += new System.EventHandler(this.cboTriggerAN0201_SelectedIndexChanged);
            // 
            // cboActionAN0204
            // 
            this.cboActionAN0204.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cboActionAN0204.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboActionAN0204.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.cboActionAN0204.FormattingEnabled = true;
            this.cboActionAN0204.Location = new System.Drawing.Point(228, 123);
            this.cboActionAN0204.Name = "cboActionAN0204";
            this.cboActionAN0204.Size = new System.Drawing.Size(174, ACTION_SET_OVERTEMP_TRIP);
            this.cboActionAN0204.TabIndex = ACTION_SET_PUMP_ON;
            this.cboActionAN0204.SelectedIndexChanged += new System.EventHandler(this.cboActionAN0204_SelectedIndexChanged);
            // 
            // cboActionAN0203
            // 
            this.cboActionAN0203.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cboActionAN0203.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboActionAN0203.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.cboActionAN0203.FormattingEnabled = true;
            this.cboActionAN0203.Location = new System.Drawing.Point(228, 93);
            this.cboActionAN0203.Name = "cboActionAN0203";
            this.cboActionAN0203.Size = new System.Drawing.Size(174, ACTION_SET_OVERTEMP_TRIP);
            this.cboActionAN0203.TabIndex = ACTION_CLEAR_OUTFLOW_METER;
            this.cboActionAN0203.SelectedIndexChanged += new System.EventHandler(this.cboActionAN0203_SelectedIndexChanged);
            // 
            // cboActionAN0202
            // 
            this.cboActionAN0202.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cboActionAN0202.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboActionAN0202.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.cboActionAN0202.FormattingEnabled = true;
            this.cboActionAN0202.Location = new System.Drawing.Point(228, 63);
            this.cboActionAN0202.Name = "cboActionAN0202";
            this.cboActionAN0202.Size = new System.Drawing.Size(174, ACTION_SET_OVERTEMP_TRIP);
            this.cboActionAN0202.TabIndex = 9;
            this.cboActionAN0202.SelectedIndexChanged += new System.EventHandler(this.cboActionAN0202_SelectedIndexChanged);
            // 
            // cboActionAN0201
            // 
            this.cboActionAN0201.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cboActionAN0201.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboActionAN0201.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.cboActionAN0201.FormattingEnabled = true;
            this.cboActionAN0201.Location = new System.Drawing.Point(228, 33);
            this.cboActionAN0201.Name = "cboActionAN0201";
            this.cboActionAN0201.Size = new System.Drawing.Size(174, ACTION_SET_OVERTEMP_TRIP);
            this.cboActionAN0201.TabIndex = 4;
            this.cboActionAN0201.SelectedIndexChanged += new System.EventHandler(this.cboActionAN0201_SelectedIndexChanged);
            // 
            // lblAN02SP05
            // 
            this.lblAN02SP05.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblAN02SP05.AutoSize = true;
            this.lblAN02SP05.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblAN02SP05.Location = new System.Drawing.Point(3, 157);
            this.lblAN02SP05.Name = "lblAN02SP05";
            this.lblAN02SP05.Size = new System.Drawing.Size(9, ACTION_SET_CLEAN_INHIBIT);
            this.lblAN02SP05.TabIndex = 2;
            this.lblAN02SP05.Text = "5";
            // 
            // lblAN02SP04
            // 
            this.lblAN02SP04.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblAN02SP04.AutoSize = true;
            this.lblAN02SP04.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblAN02SP04.Location = new System.Drawing.Point(3, 127);
            this.lblAN02SP04.Name = "lblAN02SP04";
            this.lblAN02SP04.Size = new System.Drawing.Size(9, ACTION_SET_CLEAN_INHIBIT);
            this.lblAN02SP04.TabIndex = 3;
            this.lblAN02SP04.Text = "4";
            // 
            // lblAN02SP03
            // 
            this.lblAN02SP03.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblAN02SP03.AutoSize = true;
            this.lblAN02SP03.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblAN02SP03.Location = new System.Drawing.Point(3, 97);
            this.lblAN02SP03.Name = "lblAN02SP03";
            this.lblAN02SP03.Size = new System.Drawing.Size(9, ACTION_SET_CLEAN_INHIBIT);
            this.lblAN02SP03.TabIndex = 2;
            this.lblAN02SP03.Text = "3";
            // 
            // lblAN02SP02
            // 
            this.lblAN02SP02.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblAN02SP02.AutoSize = true;
            this.lblAN02SP02.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblAN02SP02.Location = new System.Drawing.Point(3, 67);
            this.lblAN02SP02.Name = "lblAN02SP02";
            this.lblAN02SP02.Size = new System.Drawing.Size(9, ACTION_SET_CLEAN_INHIBIT);
            this.lblAN02SP02.TabIndex = 2;
            this.lblAN02SP02.Text = "2";
            // 
            // lblAN02SP01
            // 
            this.lblAN02SP01.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblAN02SP01.AutoSize = true;
            this.lblAN02SP01.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblAN02SP01.Location = new System.Drawing.Point(3, 37);
            this.lblAN02SP01.Name = "lblAN02SP01";
            this.lblAN02SP01.Size = new System.Drawing.Size(9, ACTION_SET_CLEAN_INHIBIT);
            this.lblAN02SP01.TabIndex = 0;
            this.lblAN02SP01.Text = "1";
            // 
            // cboRawScaledAN0204
            // 
            this.cboRawScaledAN0204.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cboRawScaledAN0204.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRawScaledAN0204.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.cboRawScaledAN0204.FormattingEnabled = true;
            this.cboRawScaledAN0204.Location = new System.Drawing.Point(408, 123);
            this.cboRawScaledAN0204.Name = "cboRawScaledAN0204";
            this.cboRawScaledAN0204.Size = new System.Drawing.Size(64, ACTION_SET_OVERTEMP_TRIP);
            this.cboRawScaledAN0204.TabIndex = ACTION_CLEAR_PUMP_ON;
            this.cboRawScaledAN0204.SelectedIndexChanged += new System.EventHandler(this.cboRawScaledAN0204_SelectedIndexChanged);
            // 
            // cboRawScaledAN0205
            // 
            this.cboRawScaledAN0205.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cboRawScaledAN0205.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRawScaledAN0205.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.cboRawScaledAN0205.FormattingEnabled = true;
            this.cboRawScaledAN0205.Location = new System.Drawing.Point(408, 153);
            this.cboRawScaledAN0205.Name = "cboRawScaledAN0205";
            this.cboRawScaledAN0205.Size = new System.Drawing.Size(64, ACTION_SET_OVERTEMP_TRIP);
            this.cboRawScaledAN0205.TabIndex = ACTION_SET_SEALLEAK_TRIP;
            this.cboRawScaledAN0205.SelectedIndexChanged += new System.EventHandler(this.cboRawScaledAN0205_SelectedIndexChanged);
            // 
            // toolTipAnalogSetpoints
            // 
            this.toolTipAnalogSetpoints.AutoPopDelay = 8000;
            this.toolTipAnalogSetpoints.InitialDelay = 250;
            this.toolTipAnalogSetpoints.IsBalloon = true;
            this.toolTipAnalogSetpoints.ReshowDelay = 100;
            // 
            // errorProviderAnalogSetpoints
            // 
            this.errorProviderAnalogSetpoints.ContainerControl = this;
            // 
            // tabPageAnaIP02
            // 
            this.tabPageAnaIP02.Controls.Add(this.tableLayoutPanel2);
            this.tabPageAnaIP02.Controls.Add(this.tableLayoutPanelAna2Scaling);
            this.tabPageAnaIP02.Location = new System.Drawing.Point(4, 31);
            this.tabPageAnaIP02.Name = "tabPageAnaIP02";
            this.tabPageAnaIP02.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageAnaIP02.Size = new System.Drawing.Size(750, 284);
            this.tabPageAnaIP02.TabIndex = 1;
            this.tabPageAnaIP02.Text = "Analog Input 2";
            this.tabPageAnaIP02.UseVisualStyleBackColor = true;
            this.tabPageAnaIP02.Enter += new System.EventHandler(this.tabPageAnaIP02_Enter);
            // 
            // tabAnalogues
            // 
            this.tabAnalogues.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.tabAnalogues.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabAnalogues.Controls.Add(this.tabPageAnaIP01);
            this.tabAnalogues.Controls.Add(this.tabPageAnaIP02);
            this.tabAnalogues.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabAnalogues.Location = new System.Drawing.Point(ACTION_SET_ESTOP_TRIP, ACTION_CLEAR_PUMP_ON);
            this.tabAnalogues.Margin = new System.Windows.Forms.Padding(ACTION_CLEAR_PUMP_ON);
            this.tabAnalogues.Name = "tabAnalogues";
            this.tabAnalogues.Padding = new System.Drawing.Point(ACTION_CLEAR_PUMP_ON, 5);
            this.tabAnalogues.SelectedIndex = 0;
            this.tabAnalogues.Size = new System.Drawing.Size(758, 319);
            this.tabAnalogues.TabIndex = 51;
            this.tabAnalogues.Visible = false;
            // 
            // tabPageAnaIP01
            // 
            this.tabPageAnaIP01.Controls.Add(this.tableLayoutPanelAna1Scaling);
            this.tabPageAnaIP01.Controls.Add(this.tableLayoutPanel1);
            this.tabPageAnaIP01.Location = new System.Drawing.Point(4, 31);
            this.tabPageAnaIP01.Name = "tabPageAnaIP01";
            this.tabPageAnaIP01.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageAnaIP01.Size = new System.Drawing.Size(750, 284);
            this.tabPageAnaIP01.TabIndex = 0;
            this.tabPageAnaIP01.Text = "Analog Input 1";
            this.tabPageAnaIP01.UseVisualStyleBackColor = true;
            this.tabPageAnaIP01.Enter += new System.EventHandler(this.tabPageAnaIP01_Enter);
            // 
            // tableLayoutPanelAna1Scaling
            // 
            this.tableLayoutPanelAna1Scaling.ColumnCount = 3;
            this.tableLayoutPanelAna1Scaling.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 94F));
            this.tableLayoutPanelAna1Scaling.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanelAna1Scaling.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 6F));
            this.tableLayoutPanelAna1Scaling.Controls.Add(this.checkBoxAnalogsEnable, 1, 0);
            this.tableLayoutPanelAna1Scaling.Controls.Add(this.labelAnalogsEnable, 0, 0);
            this.tableLayoutPanelAna1Scaling.Controls.Add(this.label7, 0, 2);
            this.tableLayoutPanelAna1Scaling.Controls.Add(this.maskedTBAN01ScaleInMax, 1, 2);
            this.tableLayoutPanelAna1Scaling.Controls.Add(this.maskedTBAN01ScaleInMin, 1, 1);
            this.tableLayoutPanelAna1Scaling.Controls.Add(this.lblInMin, 0, 1);
            this.tableLayoutPanelAna1Scaling.Controls.Add(this.label8, 0, 3);
            this.tableLayoutPanelAna1Scaling.Controls.Add(this.label9, 0, 4);
            this.tableLayoutPanelAna1Scaling.Controls.Add(this.maskedTBAN01ScaleOutMin, 1, 3);
            this.tableLayoutPanelAna1Scaling.Controls.Add(this.maskedTBAN01ScaleOutMax, 1, 4);
            this.tableLayoutPanelAna1Scaling.Controls.Add(this.lblCurValueAN01, 0, 6);
            this.tableLayoutPanelAna1Scaling.Controls.Add(this.maskedTBAnalog01, 1, 6);
            this.tableLayoutPanelAna1Scaling.Controls.Add(this.label5, 0, 7);
            this.tableLayoutPanelAna1Scaling.Controls.Add(this.maskedTBAnalog01Scaled, 1, 7);
            this.tableLayoutPanelAna1Scaling.Location = new System.Drawing.Point(520, 16);
            this.tableLayoutPanelAna1Scaling.Name = "tableLayoutPanelAna1Scaling";
            this.tableLayoutPanelAna1Scaling.RowCount = ACTION_CLEAR_SELECTIVE_SP;
            this.tableLayoutPanelAna1Scaling.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanelAna1Scaling.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanelAna1Scaling.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanelAna1Scaling.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanelAna1Scaling.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanelAna1Scaling.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanelAna1Scaling.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanelAna1Scaling.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanelAna1Scaling.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanelAna1Scaling.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanelAna1Scaling.Size = new System.Drawing.Size(170, 204);
            this.tableLayoutPanelAna1Scaling.TabIndex = 1;
            // 
            // checkBoxAnalogsEnable
            // 
            this.checkBoxAnalogsEnable.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxAnalogsEnable.AutoSize = true;
            this.checkBoxAnalogsEnable.Location = new System.Drawing.Point(97, 5);
            this.checkBoxAnalogsEnable.Name = "checkBoxAnalogsEnable";
            this.checkBoxAnalogsEnable.Size = new System.Drawing.Size(ACTION_SET_CLEAN_INHIBIT, ACTION_CLEAR_OUTFLOW_METER);
            this.checkBoxAnalogsEnable.TabIndex = 2;
            this.checkBoxAnalogsEnable.UseVisualStyleBackColor = true;
            this.checkBoxAnalogsEnable.CheckedChanged += new System.EventHandler(this.checkBoxAnalogsEnable_CheckedChanged);
            // 
            // labelAnalogsEnable
            // 
            this.labelAnalogsEnable.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelAnalogsEnable.AutoSize = true;
            this.labelAnalogsEnable.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.labelAnalogsEnable.Location = new System.Drawing.Point(3, 6);
            this.labelAnalogsEnable.Name = "labelAnalogsEnable";
            this.labelAnalogsEnable.Size = new System.Drawing.Size(87, ACTION_SET_OUTFLOW_METER);
            this.labelAnalogsEnable.TabIndex = 2;
            this.labelAnalogsEnable.Text = "Analogs Enabled";
            // 
            // label7
            // 
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.label7.Location = new System.Drawing.Point(3, 56);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(69, ACTION_SET_OUTFLOW_METER);
            this.label7.TabIndex = 2;
            this.label7.Text = "Scale In Max";
            // 
            // maskedTBAN01ScaleInMax
            // 
            this.maskedTBAN01ScaleInMax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.maskedTBAN01ScaleInMax.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.maskedTBAN01ScaleInMax.Location = new System.Drawing.Point(97, 53);
            this.maskedTBAN01ScaleInMax.Name = "maskedTBAN01ScaleInMax";
            this.maskedTBAN01ScaleInMax.Size = new System.Drawing.Size(64, ACTION_SET_ESTOP_TRIP);
            this.maskedTBAN01ScaleInMax.TabIndex = 3;
            this.maskedTBAN01ScaleInMax.Text = "0";
            this.maskedTBAN01ScaleInMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.maskedTBAN01ScaleInMax.TextChanged += new System.EventHandler(this.maskedTBAN01ScaleInMax_TextChanged);
            // 
            // maskedTBAN01ScaleInMin
            // 
            this.maskedTBAN01ScaleInMin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.maskedTBAN01ScaleInMin.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.maskedTBAN01ScaleInMin.Location = new System.Drawing.Point(97, 28);
            this.maskedTBAN01ScaleInMin.Name = "maskedTBAN01ScaleInMin";
            this.maskedTBAN01ScaleInMin.Size = new System.Drawing.Size(64, ACTION_SET_ESTOP_TRIP);
            this.maskedTBAN01ScaleInMin.TabIndex = 1;
            this.maskedTBAN01ScaleInMin.Text = "0";
            this.maskedTBAN01ScaleInMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.maskedTBAN01ScaleInMin.TextChanged += new System.EventHandler(this.maskedTBAN01ScaleInMin_TextChanged);
            // 
            // lblInMin
            // 
            this.lblInMin.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblInMin.AutoSize = true;
            this.lblInMin.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.lblInMin.Location = new System.Drawing.Point(3, 31);
            this.lblInMin.Name = "lblInMin";
            this.lblInMin.Size = new System.Drawing.Size(66, ACTION_SET_OUTFLOW_METER);
            this.lblInMin.TabIndex = 0;
            this.lblInMin.Text = "Scale In Min";
            // 
            // label8
            // 
            this.label8.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.label8.Location = new System.Drawing.Point(3, 81);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(74, ACTION_SET_OUTFLOW_METER);
            this.label8.TabIndex = 0;
            this.label8.Text = "Scale Out Min";
            // 
            // label9
            // 
            this.label9.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.label9.Location = new System.Drawing.Point(3, 106);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(77, ACTION_SET_OUTFLOW_METER);
            this.label9.TabIndex = 5;
            this.label9.Text = "Scale Out Max";
            // 
            // maskedTBAN01ScaleOutMin
            // 
            this.maskedTBAN01ScaleOutMin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.maskedTBAN01ScaleOutMin.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.maskedTBAN01ScaleOutMin.Location = new System.Drawing.Point(97, 78);
            this.maskedTBAN01ScaleOutMin.Name = "maskedTBAN01ScaleOutMin";
            this.maskedTBAN01ScaleOutMin.Size = new System.Drawing.Size(64, ACTION_SET_ESTOP_TRIP);
            this.maskedTBAN01ScaleOutMin.TabIndex = 4;
            this.maskedTBAN01ScaleOutMin.Text = "0";
            this.maskedTBAN01ScaleOutMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.maskedTBAN01ScaleOutMin.TextChanged += new System.EventHandler(this.maskedTBAN01ScaleOutMin_TextChanged);
            // 
            // maskedTBAN01ScaleOutMax
            // 
            this.maskedTBAN01ScaleOutMax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.maskedTBAN01ScaleOutMax.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.maskedTBAN01ScaleOutMax.Location = new System.Drawing.Point(97, 103);
            this.maskedTBAN01ScaleOutMax.Name = "maskedTBAN01ScaleOutMax";
            this.maskedTBAN01ScaleOutMax.Size = new System.Drawing.Size(64, ACTION_SET_ESTOP_TRIP);
            this.maskedTBAN01ScaleOutMax.TabIndex = 6;
            this.maskedTBAN01ScaleOutMax.Text = "0";
            this.maskedTBAN01ScaleOutMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.maskedTBAN01ScaleOutMax.TextChanged += new System.EventHandler(this.maskedTBAN01ScaleOutMax_TextChanged);
            // 
            // lblCurValueAN01
            // 
            this.lblCurValueAN01.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCurValueAN01.AutoSize = true;
            this.lblCurValueAN01.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.lblCurValueAN01.Location = new System.Drawing.Point(3, 156);
            this.lblCurValueAN01.Name = "lblCurValueAN01";
            this.lblCurValueAN01.Size = new System.Drawing.Size(59, ACTION_SET_OUTFLOW_METER);
            this.lblCurValueAN01.TabIndex = 0;
            this.lblCurValueAN01.Text = "Raw Value";
            // 
            // maskedTBAnalog01
            // 
            this.maskedTBAnalog01.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.maskedTBAnalog01.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maskedTBAnalog01.Location = new System.Drawing.Point(97, 153);
            this.maskedTBAnalog01.Name = "maskedTBAnalog01";
            this.maskedTBAnalog01.ReadOnly = true;
            this.maskedTBAnalog01.Size = new System.Drawing.Size(64, ACTION_SET_ESTOP_TRIP);
            this.maskedTBAnalog01.TabIndex = 8;
            this.maskedTBAnalog01.Text = "0";
            this.maskedTBAnalog01.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.label5.Location = new System.Drawing.Point(3, 181);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(70, ACTION_SET_OUTFLOW_METER);
            this.label5.TabIndex = 0;
            this.label5.Text = "Scaled Value";
            // 
            // maskedTBAnalog01Scaled
            // 
            this.maskedTBAnalog01Scaled.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.maskedTBAnalog01Scaled.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maskedTBAnalog01Scaled.Location = new System.Drawing.Point(97, 178);
            this.maskedTBAnalog01Scaled.Name = "maskedTBAnalog01Scaled";
            this.maskedTBAnalog01Scaled.ReadOnly = true;
            this.maskedTBAnalog01Scaled.Size = new System.Drawing.Size(64, ACTION_SET_ESTOP_TRIP);
            this.maskedTBAnalog01Scaled.TabIndex = 7;
            this.maskedTBAnalog01Scaled.Text = "0";
            this.maskedTBAnalog01Scaled.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.SystemColors.Control;
            this.tableLayoutPanel1.ColumnCount = 7;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 180F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tableLayoutPanel1.Controls.Add(this.cboRawScaledAN0103, 5, 3);
            this.tableLayoutPanel1.Controls.Add(this.cboRawScaledAN0102, 5, 2);
            this.tableLayoutPanel1.Controls.Add(this.cboRawScaledAN0101, 5, 1);
            this.tableLayoutPanel1.Controls.Add(this.label3, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.maskedTBAN01Debounce05, 2, 5);
            this.tableLayoutPanel1.Controls.Add(this.maskedTBAN01Debounce04, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.maskedTBAN01Debounce03, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.maskedTBAN01Debounce02, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.label1, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblActionAN0101, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblTriggerAN0101, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblValueAN0101, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.cboActionAN0105, 4, 5);
            this.tableLayoutPanel1.Controls.Add(this.cboTriggerAN0105, 3, 5);
            this.tableLayoutPanel1.Controls.Add(this.maskedTBAN01Threshold05, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.maskedTBAN01Threshold04, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.maskedTBAN01Threshold03, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.maskedTBAN01Threshold02, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.maskedTBAN01Threshold01, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.cboTriggerAN0104, 3, 4);
            this.tableLayoutPanel1.Controls.Add(this.cboTriggerAN0103, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.cboTriggerAN0102, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.cboTriggerAN0101, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.cboActionAN0104, 4, 4);
            this.tableLayoutPanel1.Controls.Add(this.cboActionAN0103, 4, 3);
            this.tableLayoutPanel1.Controls.Add(this.cboActionAN0102, 4, 2);
            this.tableLayoutPanel1.Controls.Add(this.cboActionAN0101, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblAN01SP05, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.lblAN01SP04, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblAN01SP03, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblAN01SP02, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblAN01SP01, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.maskedTBAN01Debounce01, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.cboRawScaledAN0104, 5, 4);
            this.tableLayoutPanel1.Controls.Add(this.cboRawScaledAN0105, 5, 5);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(16, 16);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(485, 180);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // cboRawScaledAN0103
            // 
            this.cboRawScaledAN0103.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cboRawScaledAN0103.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRawScaledAN0103.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.cboRawScaledAN0103.FormattingEnabled = true;
            this.cboRawScaledAN0103.Location = new System.Drawing.Point(408, 93);
            this.cboRawScaledAN0103.Name = "cboRawScaledAN0103";
            this.cboRawScaledAN0103.Size = new System.Drawing.Size(64, ACTION_SET_OVERTEMP_TRIP);
            this.cboRawScaledAN0103.TabIndex = ACTION_SET_CLEAN_INHIBIT;
            this.cboRawScaledAN0103.SelectedIndexChanged += new System.EventHandler(this.cboRawScaledAN0103_SelectedIndexChanged);
            // 
            // cboRawScaledAN0102
            // 
            this.cboRawScaledAN0102.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cboRawScaledAN0102.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRawScaledAN0102.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.cboRawScaledAN0102.FormattingEnabled = true;
            this.cboRawScaledAN0102.Location = new System.Drawing.Point(408, 63);
            this.cboRawScaledAN0102.Name = "cboRawScaledAN0102";
            this.cboRawScaledAN0102.Size = new System.Drawing.Size(64, ACTION_SET_OVERTEMP_TRIP);
            this.cboRawScaledAN0102.TabIndex = ACTION_CLEAR_SELECTIVE_SP;
            this.cboRawScaledAN0102.SelectedIndexChanged += new System.EventHandler(this.cboRawScaledAN0102_SelectedIndexChanged);
            // 
            // cboRawScaledAN0101
            // 
            this.cboRawScaledAN0101.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cboRawScaledAN0101.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRawScaledAN0101.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.cboRawScaledAN0101.FormattingEnabled = true;
            this.cboRawScaledAN0101.Location = new System.Drawing.Point(408, 33);
            this.cboRawScaledAN0101.Name = "cboRawScaledAN0101";
            this.cboRawScaledAN0101.Size = new System.Drawing.Size(64, ACTION_SET_OVERTEMP_TRIP);
            this.cboRawScaledAN0101.TabIndex = 5;
            this.cboRawScaledAN0101.SelectedIndexChanged += new System.EventHandler(this.cboRawScaledAN0101_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.label3.Location = new System.Drawing.Point(408, 2);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, ACTION_CLEAR_SEALLEAK_TRIP);
            this.label3.TabIndex = 0;
            this.label3.Text = "Raw or\r\nScaled";
            // 
            // maskedTBAN01Debounce05
            // 
            this.maskedTBAN01Debounce05.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.maskedTBAN01Debounce05.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.maskedTBAN01Debounce05.Location = new System.Drawing.Point(88, 154);
            this.maskedTBAN01Debounce05.Name = "maskedTBAN01Debounce05";
            this.maskedTBAN01Debounce05.Size = new System.Drawing.Size(64, ACTION_SET_ESTOP_TRIP);
            this.maskedTBAN01Debounce05.TabIndex = ACTION_CLEAR_ESTOP_TRIP;
            this.maskedTBAN01Debounce05.Text = "0";
            this.maskedTBAN01Debounce05.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.maskedTBAN01Debounce05.TextChanged += new System.EventHandler(this.maskedTBAN01Debounce05_TextChanged);
            // 
            // maskedTBAN01Debounce04
            // 
            this.maskedTBAN01Debounce04.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.maskedTBAN01Debounce04.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.maskedTBAN01Debounce04.Location = new System.Drawing.Point(88, 124);
            this.maskedTBAN01Debounce04.Name = "maskedTBAN01Debounce04";
            this.maskedTBAN01Debounce04.Size = new System.Drawing.Size(64, ACTION_SET_ESTOP_TRIP);
            this.maskedTBAN01Debounce04.TabIndex = ACTION_SET_VOLUME_CONTROL_START;
            this.maskedTBAN01Debounce04.Text = "0";
            this.maskedTBAN01Debounce04.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.maskedTBAN01Debounce04.TextChanged += new System.EventHandler(this.maskedTBAN01Debounce04_TextChanged);
            // 
            // maskedTBAN01Debounce03
            // 
            this.maskedTBAN01Debounce03.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.maskedTBAN01Debounce03.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.maskedTBAN01Debounce03.Location = new System.Drawing.Point(88, 94);
            this.maskedTBAN01Debounce03.Name = "maskedTBAN01Debounce03";
            this.maskedTBAN01Debounce03.Size = new System.Drawing.Size(64, ACTION_SET_ESTOP_TRIP);
            this.maskedTBAN01Debounce03.TabIndex = ACTION_CLEAR_ANTIRAGGING_INHIBIT;
            this.maskedTBAN01Debounce03.Text = "0";
            this.maskedTBAN01Debounce03.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.maskedTBAN01Debounce03.TextChanged += new System.EventHandler(this.maskedTBAN01Debounce03_TextChanged);
            // 
            // maskedTBAN01Debounce02
            // 
            this.maskedTBAN01Debounce02.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.maskedTBAN01Debounce02.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.maskedTBAN01Debounce02.Location = new System.Drawing.Point(88, 64);
            this.maskedTBAN01Debounce02.Name = "maskedTBAN01Debounce02";
            this.maskedTBAN01Debounce02.Size = new System.Drawing.Size(64, ACTION_SET_ESTOP_TRIP);
            this.maskedTBAN01Debounce02.TabIndex = 7;
            this.maskedTBAN01Debounce02.Text = "0";
            this.maskedTBAN01Debounce02.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.maskedTBAN01Debounce02.TextChanged += new System.EventHandler(this.maskedTBAN01Debounce02_TextChanged);
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label1.Location = new System.Drawing.Point(88, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(64, ACTION_SET_CLEAN_INHIBIT);
            this.label1.TabIndex = 0;
            this.label1.Text = "Debounce";
            // 
            // lblActionAN0101
            // 
            this.lblActionAN0101.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblActionAN0101.AutoSize = true;
            this.lblActionAN0101.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblActionAN0101.Location = new System.Drawing.Point(228, 7);
            this.lblActionAN0101.Name = "lblActionAN0101";
            this.lblActionAN0101.Size = new System.Drawing.Size(40, ACTION_SET_CLEAN_INHIBIT);
            this.lblActionAN0101.TabIndex = 0;
            this.lblActionAN0101.Text = "Action";
            // 
            // lblTriggerAN0101
            // 
            this.lblTriggerAN0101.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTriggerAN0101.AutoSize = true;
            this.lblTriggerAN0101.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblTriggerAN0101.Location = new System.Drawing.Point(158, 7);
            this.lblTriggerAN0101.Name = "lblTriggerAN0101";
            this.lblTriggerAN0101.Size = new System.Drawing.Size(46, ACTION_SET_CLEAN_INHIBIT);
            this.lblTriggerAN0101.TabIndex = 0;
            this.lblTriggerAN0101.Text = "Trigger";
            // 
            // lblValueAN0101
            // 
            this.lblValueAN0101.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblValueAN0101.AutoSize = true;
            this.lblValueAN0101.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblValueAN0101.Location = new System.Drawing.Point(ACTION_CLEAR_VOLUME_CONTROL_START, 7);
            this.lblValueAN0101.Name = "lblValueAN0101";
            this.lblValueAN0101.Size = new System.Drawing.Size(62, ACTION_SET_CLEAN_INHIBIT);
            this.lblValueAN0101.TabIndex = 0;
            this.lblValueAN0101.Text = "Threshold";
            // 
            // cboActionAN0105
            // 
            this.cboActionAN0105.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cboActionAN0105.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboActionAN0105.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.cboActionAN0105.FormattingEnabled = true;
            this.cboActionAN0105.Location = new System.Drawing.Point(228, 153);
            this.cboActionAN0105.Name = "cboActionAN0105";
            this.cboActionAN0105.Size = new System.Drawing.Size(174, ACTION_SET_OVERTEMP_TRIP);
            this.cboActionAN0105.TabIndex = ACTION_CLEAR_OVERTEMP_TRIP;
            this.cboActionAN0105.SelectedIndexChanged += new System.EventHandler(this.cboActionAN0105_SelectedIndexChanged);
            // 
            // cboTriggerAN0105
            // 
            this.cboTriggerAN0105.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cboTriggerAN0105.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTriggerAN0105.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.cboTriggerAN0105.FormattingEnabled = true;
            this.cboTriggerAN0105.Location = new System.Drawing.Point(158, 153);
            this.cboTriggerAN0105.Name = "cboTriggerAN0105";
            this.cboTriggerAN0105.Size = new System.Drawing.Size(64, ACTION_SET_OVERTEMP_TRIP);
            this.cboTriggerAN0105.TabIndex = ACTION_SET_OVERTEMP_TRIP;
            this.cboTriggerAN0105.SelectedIndexChanged += new System.EventHandler(this.cboTriggerAN0105_SelectedIndexChanged);
            // 
            // maskedTBAN01Threshold05
            // 
            this.maskedTBAN01Threshold05.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.maskedTBAN01Threshold05.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.maskedTBAN01Threshold05.Location = new System.Drawing.Point(ACTION_CLEAR_VOLUME_CONTROL_START, 154);
            this.maskedTBAN01Threshold05.Name = "maskedTBAN01Threshold05";
            this.maskedTBAN01Threshold05.Size = new System.Drawing.Size(64, ACTION_SET_ESTOP_TRIP);
            this.maskedTBAN01Threshold05.TabIndex = ACTION_SET_ESTOP_TRIP;
            this.maskedTBAN01Threshold05.Text = "0";
            this.maskedTBAN01Threshold05.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.maskedTBAN01Threshold05.TextChanged += new System.EventHandler(this.maskedTBAN01Threshold05_TextChanged);
            // 
            // maskedTBAN01Threshold04
            // 
            this.maskedTBAN01Threshold04.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.maskedTBAN01Threshold04.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.maskedTBAN01Threshold04.Location = new System.Drawing.Point(ACTION_CLEAR_VOLUME_CONTROL_START, 124);
            this.maskedTBAN01Threshold04.Name = "maskedTBAN01Threshold04";
            this.maskedTBAN01Threshold04.Size = new System.Drawing.Size(64, ACTION_SET_ESTOP_TRIP);
            this.maskedTBAN01Threshold04.TabIndex = 16;
            this.maskedTBAN01Threshold04.Text = "0";
            this.maskedTBAN01Threshold04.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.maskedTBAN01Threshold04.TextChanged += new System.EventHandler(this.maskedTBAN01Threshold04_TextChanged);
            // 
            // maskedTBAN01Threshold03
            // 
            this.maskedTBAN01Threshold03.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.maskedTBAN01Threshold03.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.maskedTBAN01Threshold03.Location = new System.Drawing.Point(ACTION_CLEAR_VOLUME_CONTROL_START, 94);
            this.maskedTBAN01Threshold03.Name = "maskedTBAN01Threshold03";
            this.maskedTBAN01Threshold03.Size = new System.Drawing.Size(64, ACTION_SET_ESTOP_TRIP);
            this.maskedTBAN01Threshold03.TabIndex = ACTION_SET_ANTIRAGGING_INHIBIT;
            this.maskedTBAN01Threshold03.Text = "0";
            this.maskedTBAN01Threshold03.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.maskedTBAN01Threshold03.TextChanged += new System.EventHandler(this.maskedTBAN01Threshold03_TextChanged);
            // 
            // maskedTBAN01Threshold02
            // 
            this.maskedTBAN01Threshold02.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.maskedTBAN01Threshold02.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.maskedTBAN01Threshold02.Location = new System.Drawing.Point(ACTION_CLEAR_VOLUME_CONTROL_START, 64);
            this.maskedTBAN01Threshold02.Name = "maskedTBAN01Threshold02";
            this.maskedTBAN01Threshold02.Size = new System.Drawing.Size(64, ACTION_SET_ESTOP_TRIP);
            this.maskedTBAN01Threshold02.TabIndex = 6;
            this.maskedTBAN01Threshold02.Text = "0";
            this.maskedTBAN01Threshold02.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.maskedTBAN01Threshold02.TextChanged += new System.EventHandler(this.maskedTBAN01Threshold02_TextChanged);
            // 
            // maskedTBAN01Threshold01
            // 
            this.maskedTBAN01Threshold01.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.maskedTBAN01Threshold01.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.maskedTBAN01Threshold01.Location = new System.Drawing.Point(ACTION_CLEAR_VOLUME_CONTROL_START, 34);
            this.maskedTBAN01Threshold01.Name = "maskedTBAN01Threshold01";
            this.maskedTBAN01Threshold01.Size = new System.Drawing.Size(64, ACTION_SET_ESTOP_TRIP);
            this.maskedTBAN01Threshold01.TabIndex = 1;
            this.maskedTBAN01Threshold01.Text = "0";
            this.maskedTBAN01Threshold01.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.maskedTBAN01Threshold01.TextChanged += new System.EventHandler(this.maskedTBAN01Threshold01_TextChanged);
            // 
            // cboTriggerAN0104
            // 
            this.cboTriggerAN0104.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cboTriggerAN0104.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTriggerAN0104.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.cboTriggerAN0104.FormattingEnabled = true;
            this.cboTriggerAN0104.Location = new System.Drawing.Point(158, 123);
            this.cboTriggerAN0104.Name = "cboTriggerAN0104";
            this.cboTriggerAN0104.Size = new System.Drawing.Size(64, ACTION_SET_OVERTEMP_TRIP);
            this.cboTriggerAN0104.TabIndex = ACTION_CLEAR_VOLUME_CONTROL_START;
            this.cboTriggerAN0104.SelectedIndexChanged += new System.EventHandler(this.cboTriggerAN0104_SelectedIndexChanged);
            // 
            // cboTriggerAN0103
            // 
            this.cboTriggerAN0103.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cboTriggerAN0103.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTriggerAN0103.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.cboTriggerAN0103.FormattingEnabled = true;
            this.cboTriggerAN0103.Location = new System.Drawing.Point(158, 93);
            this.cboTriggerAN0103.Name = "cboTriggerAN0103";
            this.cboTriggerAN0103.Size = new System.Drawing.Size(64, ACTION_SET_OVERTEMP_TRIP);
            this.cboTriggerAN0103.TabIndex = ACTION_SET_OUTFLOW_METER;
            this.cboTriggerAN0103.SelectedIndexChanged += new System.EventHandler(this.cboTriggerAN0103_SelectedIndexChanged);
            // 
            // cboTriggerAN0102
            // 
            this.cboTriggerAN0102.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cboTriggerAN0102.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTriggerAN0102.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.cboTriggerAN0102.FormattingEnabled = true;
            this.cboTriggerAN0102.Location = new System.Drawing.Point(158, 63);
            this.cboTriggerAN0102.Name = "cboTriggerAN0102";
            this.cboTriggerAN0102.Size = new System.Drawing.Size(64, ACTION_SET_OVERTEMP_TRIP);
            this.cboTriggerAN0102.TabIndex = 8;
            this.cboTriggerAN0102.SelectedIndexChanged += new System.EventHandler(this.cboTriggerAN0102_SelectedIndexChanged);
            // 
            // cboTriggerAN0101
            // 
            this.cboTriggerAN0101.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cboTriggerAN0101.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTriggerAN0101.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.cboTriggerAN0101.FormattingEnabled = true;
            this.cboTriggerAN0101.Location = new System.Drawing.Point(158, 33);
            this.cboTriggerAN0101.Name = "cboTriggerAN0101";
            this.cboTriggerAN0101.Size = new System.Drawing.Size(64, ACTION_SET_OVERTEMP_TRIP);
            this.cboTriggerAN0101.TabIndex = 3;
            this.cboTriggerAN0101.SelectedIndexChanged += new System.EventHandler(this.cboTriggerAN0101_SelectedIndexChanged);
            // 
            // cboActionAN0104
            // 
            this.cboActionAN0104.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cboActionAN0104.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboActionAN0104.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.cboActionAN0104.FormattingEnabled = true;
            this.cboActionAN0104.Location = new System.Drawing.Point(228, 123);
            this.cboActionAN0104.Name = "cboActionAN0104";
            this.cboActionAN0104.Size = new System.Drawing.Size(174, ACTION_SET_OVERTEMP_TRIP);
            this.cboActionAN0104.TabIndex = ACTION_SET_PUMP_ON;
            this.cboActionAN0104.SelectedIndexChanged += new System.EventHandler(this.cboActionAN0104_SelectedIndexChanged);
            // 
            // cboActionAN0103
            // 
            this.cboActionAN0103.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cboActionAN0103.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboActionAN0103.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.cboActionAN0103.FormattingEnabled = true;
            this.cboActionAN0103.Location = new System.Drawing.Point(228, 93);
            this.cboActionAN0103.Name = "cboActionAN0103";
            this.cboActionAN0103.Size = new System.Drawing.Size(174, ACTION_SET_OVERTEMP_TRIP);
            this.cboActionAN0103.TabIndex = ACTION_CLEAR_OUTFLOW_METER;
            this.cboActionAN0103.SelectedIndexChanged += new System.EventHandler(this.cboActionAN0103_SelectedIndexChanged);
            // 
            // cboActionAN0102
            // 
            this.cboActionAN0102.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cboActionAN0102.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboActionAN0102.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.cboActionAN0102.FormattingEnabled = true;
            this.cboActionAN0102.Location = new System.Drawing.Point(228, 63);
            this.cboActionAN0102.Name = "cboActionAN0102";
            this.cboActionAN0102.Size = new System.Drawing.Size(174, ACTION_SET_OVERTEMP_TRIP);
            this.cboActionAN0102.TabIndex = 9;
            this.cboActionAN0102.SelectedIndexChanged += new System.EventHandler(this.cboActionAN0102_SelectedIndexChanged);
            // 
            // cboActionAN0101
            // 
            this.cboActionAN0101.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cboActionAN0101.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboActionAN0101.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.cboActionAN0101.FormattingEnabled = true;
            this.cboActionAN0101.Location = new System.Drawing.Point(228, 33);
            this.cboActionAN0101.Name = "cboActionAN0101";
            this.cboActionAN0101.Size = new System.Drawing.Size(174, ACTION_SET_OVERTEMP_TRIP);
            this.cboActionAN0101.TabIndex = 4;
            this.cboActionAN0101.SelectedIndexChanged += new System.EventHandler(this.cboActionAN0101_SelectedIndexChanged);
            // 
            // lblAN01SP05
            // 
            this.lblAN01SP05.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblAN01SP05.AutoSize = true;
            this.lblAN01SP05.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblAN01SP05.Location = new System.Drawing.Point(3, 157);
            this.lblAN01SP05.Name = "lblAN01SP05";
            this.lblAN01SP05.Size = new System.Drawing.Size(9, ACTION_SET_CLEAN_INHIBIT);
            this.lblAN01SP05.TabIndex = 2;
            this.lblAN01SP05.Text = "5";
            // 
            // lblAN01SP04
            // 
            this.lblAN01SP04.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblAN01SP04.AutoSize = true;
            this.lblAN01SP04.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblAN01SP04.Location = new System.Drawing.Point(3, 127);
            this.lblAN01SP04.Name = "lblAN01SP04";
            this.lblAN01SP04.Size = new System.Drawing.Size(9, ACTION_SET_CLEAN_INHIBIT);
            this.lblAN01SP04.TabIndex = 3;
            this.lblAN01SP04.Text = "4";
            // 
            // lblAN01SP03
            // 
            this.lblAN01SP03.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblAN01SP03.AutoSize = true;
            this.lblAN01SP03.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblAN01SP03.Location = new System.Drawing.Point(3, 97);
            this.lblAN01SP03.Name = "lblAN01SP03";
            this.lblAN01SP03.Size = new System.Drawing.Size(9, ACTION_SET_CLEAN_INHIBIT);
            this.lblAN01SP03.TabIndex = 2;
            this.lblAN01SP03.Text = "3";
            // 
            // lblAN01SP02
            // 
            this.lblAN01SP02.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblAN01SP02.AutoSize = true;
            this.lblAN01SP02.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblAN01SP02.Location = new System.Drawing.Point(3, 67);
            this.lblAN01SP02.Name = "lblAN01SP02";
            this.lblAN01SP02.Size = new System.Drawing.Size(9, ACTION_SET_CLEAN_INHIBIT);
            this.lblAN01SP02.TabIndex = 2;
            this.lblAN01SP02.Text = "2";
            // 
            // lblAN01SP01
            // 
            this.lblAN01SP01.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblAN01SP01.AutoSize = true;
            this.lblAN01SP01.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblAN01SP01.Location = new System.Drawing.Point(3, 37);
            this.lblAN01SP01.Name = "lblAN01SP01";
            this.lblAN01SP01.Size = new System.Drawing.Size(9, ACTION_SET_CLEAN_INHIBIT);
            this.lblAN01SP01.TabIndex = 0;
            this.lblAN01SP01.Text = "1";
            // 
            // maskedTBAN01Debounce01
            // 
            this.maskedTBAN01Debounce01.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.maskedTBAN01Debounce01.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.maskedTBAN01Debounce01.Location = new System.Drawing.Point(88, 34);
            this.maskedTBAN01Debounce01.Name = "maskedTBAN01Debounce01";
            this.maskedTBAN01Debounce01.Size = new System.Drawing.Size(64, ACTION_SET_ESTOP_TRIP);
            this.maskedTBAN01Debounce01.TabIndex = 2;
            this.maskedTBAN01Debounce01.Text = "0";
            this.maskedTBAN01Debounce01.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.maskedTBAN01Debounce01.TextChanged += new System.EventHandler(this.maskedTBAN01Debounce01_TextChanged);
            // 
            // cboRawScaledAN0104
            // 
            this.cboRawScaledAN0104.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cboRawScaledAN0104.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRawScaledAN0104.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.cboRawScaledAN0104.FormattingEnabled = true;
            this.cboRawScaledAN0104.Location = new System.Drawing.Point(408, 123);
            this.cboRawScaledAN0104.Name = "cboRawScaledAN0104";
            this.cboRawScaledAN0104.Size = new System.Drawing.Size(64, ACTION_SET_OVERTEMP_TRIP);
            this.cboRawScaledAN0104.TabIndex = ACTION_CLEAR_PUMP_ON;
            this.cboRawScaledAN0104.SelectedIndexChanged += new System.EventHandler(this.cboRawScaledAN0104_SelectedIndexChanged);
            // 
            // cboRawScaledAN0105
            // 
            this.cboRawScaledAN0105.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cboRawScaledAN0105.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRawScaledAN0105.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.cboRawScaledAN0105.FormattingEnabled = true;
            this.cboRawScaledAN0105.Location = new System.Drawing.Point(408, 153);
            this.cboRawScaledAN0105.Name = "cboRawScaledAN0105";
            this.cboRawScaledAN0105.Size = new System.Drawing.Size(64, ACTION_SET_OVERTEMP_TRIP);
            this.cboRawScaledAN0105.TabIndex = ACTION_SET_SEALLEAK_TRIP;
            this.cboRawScaledAN0105.SelectedIndexChanged += new System.EventHandler(this.cboRawScaledAN0105_SelectedIndexChanged);
            // 
            // Analogues
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.tabAnalogues);
            this.Name = "Analogues";
            this.Size = new System.Drawing.Size(800, 400);
            this.Load += new System.EventHandler(this.Analogues_Load);
            this.ParentChanged += new System.EventHandler(this.Analogues_ParentChanged);
            this.tableLayoutPanelAna2Scaling.ResumeLayout(false);
            this.tableLayoutPanelAna2Scaling.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderAnalogSetpoints)).EndInit();
            this.tabPageAnaIP02.ResumeLayout(false);
            this.tabAnalogues.ResumeLayout(false);
            this.tabPageAnaIP01.ResumeLayout(false);
            this.tableLayoutPanelAna1Scaling.ResumeLayout(false);
            this.tableLayoutPanelAna1Scaling.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

	}
}
