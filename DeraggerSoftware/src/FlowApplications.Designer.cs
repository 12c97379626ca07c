using System;
using System.Drawing;
using System.Windows.Forms;

namespace DeraggerSoftware
{
    public partial class FlowApplications : UserControl
    {
		/// <summary>
		/// Each default Text is set before its TextChanged handler attaches, so setup fires none.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeraggerSoftware.FlowApplications));
			this.toolTipForButtons = new System.Windows.Forms.ToolTip(this.components);
			this.imageListButtons = new System.Windows.Forms.ImageList(this.components);
			this.tabPageMonitorConfig = new System.Windows.Forms.TabPage();
			this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
			this.maskedTextBoxMonitoredOutFlow2 = new System.Windows.Forms.MaskedTextBox();
			this.labelOutflowRate = new System.Windows.Forms.Label();
			this.tableLayoutPanelInFlowrate = new System.Windows.Forms.TableLayoutPanel();
			this.labelInflowRate = new System.Windows.Forms.Label();
			this.maskedTextBoxMonitoredInFlow2 = new System.Windows.Forms.MaskedTextBox();
			this.groupBoxInflow = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanelInFlow = new System.Windows.Forms.TableLayoutPanel();
			this.maskedTBIF01Debounce05 = new System.Windows.Forms.MaskedTextBox();
			this.maskedTBIF01Debounce04 = new System.Windows.Forms.MaskedTextBox();
			this.maskedTBIF01Debounce03 = new System.Windows.Forms.MaskedTextBox();
			this.maskedTBIF01Debounce02 = new System.Windows.Forms.MaskedTextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.lblActionIF0101 = new System.Windows.Forms.Label();
			this.lblTriggerIF0101 = new System.Windows.Forms.Label();
			this.lblValueIF0101 = new System.Windows.Forms.Label();
			this.cboActionIF0105 = new System.Windows.Forms.ComboBox();
			this.cboTriggerIF0105 = new System.Windows.Forms.ComboBox();
			this.maskedTBIF01Threshold05 = new System.Windows.Forms.MaskedTextBox();
			this.maskedTBIF01Threshold04 = new System.Windows.Forms.MaskedTextBox();
			this.maskedTBIF01Threshold03 = new System.Windows.Forms.MaskedTextBox();
			this.maskedTBIF01Threshold02 = new System.Windows.Forms.MaskedTextBox();
			this.maskedTBIF01Threshold01 = new System.Windows.Forms.MaskedTextBox();
			this.cboTriggerIF0104 = new System.Windows.Forms.ComboBox();
			this.cboTriggerIF0103 = new System.Windows.Forms.ComboBox();
			this.cboTriggerIF0102 = new System.Windows.Forms.ComboBox();
			this.cboTriggerIF0101 = new System.Windows.Forms.ComboBox();
			this.cboActionIF0104 = new System.Windows.Forms.ComboBox();
			this.cboActionIF0103 = new System.Windows.Forms.ComboBox();
			this.cboActionIF0102 = new System.Windows.Forms.ComboBox();
			this.cboActionIF0101 = new System.Windows.Forms.ComboBox();
			this.lblIF01SP05 = new System.Windows.Forms.Label();
			this.lblIF01SP04 = new System.Windows.Forms.Label();
			this.lblIF01SP03 = new System.Windows.Forms.Label();
			this.lblIF01SP02 = new System.Windows.Forms.Label();
			this.lblIF01SP01 = new System.Windows.Forms.Label();
			this.maskedTBIF01Debounce01 = new System.Windows.Forms.MaskedTextBox();
			this.groupBoxOutFlow = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanelOutFlow = new System.Windows.Forms.TableLayoutPanel();
			this.label2 = new System.Windows.Forms.Label();
			this.maskedTBOF01Debounce05 = new System.Windows.Forms.MaskedTextBox();
			this.maskedTBOF01Debounce04 = new System.Windows.Forms.MaskedTextBox();
			this.maskedTBOF01Debounce03 = new System.Windows.Forms.MaskedTextBox();
			this.maskedTBOF01Debounce02 = new System.Windows.Forms.MaskedTextBox();
			this.maskedTBOF01Debounce01 = new System.Windows.Forms.MaskedTextBox();
			this.lblActionOF0101 = new System.Windows.Forms.Label();
			this.lblTriggerOF0101 = new System.Windows.Forms.Label();
			this.lblValueOF0101 = new System.Windows.Forms.Label();
			this.cboActionOF0105 = new System.Windows.Forms.ComboBox();
			this.cboTriggerOF0105 = new System.Windows.Forms.ComboBox();
			this.maskedTBOF01Threshold05 = new System.Windows.Forms.MaskedTextBox();
			this.maskedTBOF01Threshold04 = new System.Windows.Forms.MaskedTextBox();
			this.maskedTBOF01Threshold03 = new System.Windows.Forms.MaskedTextBox();
			this.maskedTBOF01Threshold02 = new System.Windows.Forms.MaskedTextBox();
			this.maskedTBOF01Threshold01 = new System.Windows.Forms.MaskedTextBox();
			this.cboTriggerOF0104 = new System.Windows.Forms.ComboBox();
			this.cboTriggerOF0103 = new System.Windows.Forms.ComboBox();
			this.cboTriggerOF0102 = new System.Windows.Forms.ComboBox();
			this.cboTriggerOF0101 = new System.Windows.Forms.ComboBox();
			this.cboActionOF0104 = new System.Windows.Forms.ComboBox();
			this.cboActionOF0103 = new System.Windows.Forms.ComboBox();
			this.cboActionOF0102 = new System.Windows.Forms.ComboBox();
			this.cboActionOF0101 = new System.Windows.Forms.ComboBox();
			this.lblOF01SP05 = new System.Windows.Forms.Label();
			this.lblOF01SP04 = new System.Windows.Forms.Label();
			this.lblOF01SP03 = new System.Windows.Forms.Label();
			this.lblOF01SP02 = new System.Windows.Forms.Label();
			this.lblOF01SP01 = new System.Windows.Forms.Label();
			this.tabPageFlowAppConfig = new System.Windows.Forms.TabPage();
			this.groupBoxDataSources = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.comboBoxEfficiencySource = new System.Windows.Forms.ComboBox();
			this.label18 = new System.Windows.Forms.Label();
			this.labelEfficiencySource = new System.Windows.Forms.Label();
			this.comboBoxDailyVolumeLogSource = new System.Windows.Forms.ComboBox();
			this.groupBoxSelectAnalogueIP02 = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
			this.comboBoxAnaIP2Assignment = new System.Windows.Forms.ComboBox();
			this.groupBoxSelectAnalogueIP01 = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
			this.comboBoxAnaIP1Assignment = new System.Windows.Forms.ComboBox();
			this.groupBoxScalingAndUnits = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.label7 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.comboBoxFlowDailyLogDivisorIndex = new System.Windows.Forms.ComboBox();
			this.comboBoxFlowRateTimeUnit = new System.Windows.Forms.ComboBox();
			this.label12 = new System.Windows.Forms.Label();
			this.comboBoxFlowRateDivisorIndex = new System.Windows.Forms.ComboBox();
			this.comboBoxFlowRateVolumeUnit = new System.Windows.Forms.ComboBox();
			this.comboBoxFlowDailyLogVolumeUnit = new System.Windows.Forms.ComboBox();
			this.label10 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.comboBoxEfficiencyDivisorIndex = new System.Windows.Forms.ComboBox();
			this.comboBoxEfficiencyVolumeUnitIndex = new System.Windows.Forms.ComboBox();
			this.buttonMeasuredFlow = new System.Windows.Forms.Button();
			this.buttonDerivedFlow = new System.Windows.Forms.Button();
			this.tabFlowApps = new System.Windows.Forms.TabControl();
			this.tabPageMeasuredOutflow = new System.Windows.Forms.TabPage();
			this.groupBoxPower = new System.Windows.Forms.GroupBox();
			this.maskedTextBoxActivePower = new System.Windows.Forms.MaskedTextBox();
			this.groupBoxOutFlowrate = new System.Windows.Forms.GroupBox();
			this.maskedTextBoxMonitoredOutFlow = new System.Windows.Forms.MaskedTextBox();
			this.groupBoxEfficiency = new System.Windows.Forms.GroupBox();
			this.maskedTextBoxOutFlowEfficiency = new System.Windows.Forms.MaskedTextBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
			this.label3 = new System.Windows.Forms.Label();
			this.maskedTextBoxZeroOutFlow = new System.Windows.Forms.MaskedTextBox();
			this.label13 = new System.Windows.Forms.Label();
			this.maskedTBOutFlowRawValue = new System.Windows.Forms.MaskedTextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.maskedTextBoxMaxOutFlow = new System.Windows.Forms.MaskedTextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.maskedTextBoxFullScaleOutFlowValue = new System.Windows.Forms.MaskedTextBox();
			this.tabPageMeasuredInflow = new System.Windows.Forms.TabPage();
			this.groupBoxInFlowrate = new System.Windows.Forms.GroupBox();
			this.maskedTextBoxMonitoredInFlow = new System.Windows.Forms.MaskedTextBox();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
			this.label14 = new System.Windows.Forms.Label();
			this.maskedTextBoxZeroInFlow = new System.Windows.Forms.MaskedTextBox();
			this.label15 = new System.Windows.Forms.Label();
			this.maskedTBInFlowRawValue = new System.Windows.Forms.MaskedTextBox();
			this.label16 = new System.Windows.Forms.Label();
			this.maskedTextBoxMaxInFlow = new System.Windows.Forms.MaskedTextBox();
			this.label17 = new System.Windows.Forms.Label();
			this.maskedTextBoxFullScaleInFlowValue = new System.Windows.Forms.MaskedTextBox();
			this.tabPageDerivedFlow = new System.Windows.Forms.TabPage();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanel10 = new System.Windows.Forms.TableLayoutPanel();
			this.label8 = new System.Windows.Forms.Label();
			this.maskedTextBoxTankEmptyRaw = new System.Windows.Forms.MaskedTextBox();
			this.label21 = new System.Windows.Forms.Label();
			this.maskedTextBoxTankFullRaw = new System.Windows.Forms.MaskedTextBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
			this.label19 = new System.Windows.Forms.Label();
			this.comboBoxTankCapacityDivisorIndex = new System.Windows.Forms.ComboBox();
			this.comboBoxTankCapacityVolumeUnit = new System.Windows.Forms.ComboBox();
			this.label22 = new System.Windows.Forms.Label();
			this.groupBoxWellVolume = new System.Windows.Forms.GroupBox();
			this.maskedTextBoxWellVolume = new System.Windows.Forms.MaskedTextBox();
			this.panelTankConfiguration = new System.Windows.Forms.Panel();
			this.groupBoxTankShape = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
			this.comboBoxTankShape = new System.Windows.Forms.ComboBox();
			this.errorProviderFlowMonitor = new System.Windows.Forms.ErrorProvider(this.components);
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.maskedTextBoxDerivedInflow = new System.Windows.Forms.MaskedTextBox();
			this.maskedTextBoxDerivedOutflow = new System.Windows.Forms.MaskedTextBox();
			this.maskedTextBoxStorageTankFillLevel = new System.Windows.Forms.MaskedTextBox();
			this.tabPageMonitorConfig.SuspendLayout();
			this.tableLayoutPanel7.SuspendLayout();
			this.tableLayoutPanelInFlowrate.SuspendLayout();
			this.groupBoxInflow.SuspendLayout();
			this.tableLayoutPanelInFlow.SuspendLayout();
			this.groupBoxOutFlow.SuspendLayout();
			this.tableLayoutPanelOutFlow.SuspendLayout();
			this.tabPageFlowAppConfig.SuspendLayout();
			this.groupBoxDataSources.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.groupBoxSelectAnalogueIP02.SuspendLayout();
			this.tableLayoutPanel4.SuspendLayout();
			this.groupBoxSelectAnalogueIP01.SuspendLayout();
			this.tableLayoutPanel6.SuspendLayout();
			this.groupBoxScalingAndUnits.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			this.tabFlowApps.SuspendLayout();
			this.tabPageMeasuredOutflow.SuspendLayout();
			this.groupBoxPower.SuspendLayout();
			this.groupBoxOutFlowrate.SuspendLayout();
			this.groupBoxEfficiency.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.tableLayoutPanel5.SuspendLayout();
			this.tabPageMeasuredInflow.SuspendLayout();
			this.groupBoxInFlowrate.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.tableLayoutPanel3.SuspendLayout();
			this.tabPageDerivedFlow.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.tableLayoutPanel10.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.tableLayoutPanel9.SuspendLayout();
			this.groupBoxWellVolume.SuspendLayout();
			this.groupBoxTankShape.SuspendLayout();
			this.tableLayoutPanel8.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProviderFlowMonitor)).BeginInit();
			this.groupBox4.SuspendLayout();
			this.SuspendLayout();
			// 
			// imageListButtons
			// 
			this.imageListButtons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListButtons.ImageStream")));
			this.imageListButtons.TransparentColor = System.Drawing.Color.Transparent;
			this.imageListButtons.Images.SetKeyName(0, "good_or_tick.png");
			this.imageListButtons.Images.SetKeyName(1, "badge_circle_cross_24_ns.png");
			// 
			// tabPageMonitorConfig
			// 
			this.tabPageMonitorConfig.Controls.Add(this.tableLayoutPanel7);
			this.tabPageMonitorConfig.Controls.Add(this.tableLayoutPanelInFlowrate);
			this.tabPageMonitorConfig.Controls.Add(this.groupBoxInflow);
			this.tabPageMonitorConfig.Controls.Add(this.groupBoxOutFlow);
			this.tabPageMonitorConfig.Location = new System.Drawing.Point(4, 31);
			this.tabPageMonitorConfig.Name = "tabPageMonitorConfig";
			this.tabPageMonitorConfig.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageMonitorConfig.Size = new System.Drawing.Size(746, 284);
			this.tabPageMonitorConfig.TabIndex = 1;
			this.tabPageMonitorConfig.Text = "Monitor Setup";
			this.tabPageMonitorConfig.UseVisualStyleBackColor = true;
			// 
			// tableLayoutPanel7
			// 
			this.tableLayoutPanel7.ColumnCount = 2;
			this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 65.38461F));
			this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 34.61538F));
			this.tableLayoutPanel7.Controls.Add(this.maskedTextBoxMonitoredOutFlow2, 1, 0);
			this.tableLayoutPanel7.Controls.Add(this.labelOutflowRate, 0, 0);
			this.tableLayoutPanel7.Location = new System.Drawing.Point(399, 228);
			this.tableLayoutPanel7.Name = "tableLayoutPanel7";
			this.tableLayoutPanel7.RowCount = 1;
			this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
			this.tableLayoutPanel7.Size = new System.Drawing.Size(312, 36);
			this.tableLayoutPanel7.TabIndex = 5;
			// 
			// maskedTextBoxMonitoredOutFlow2
			// 
			this.maskedTextBoxMonitoredOutFlow2.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.maskedTextBoxMonitoredOutFlow2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.maskedTextBoxMonitoredOutFlow2.Location = new System.Drawing.Point(207, 7);
			this.maskedTextBoxMonitoredOutFlow2.Name = "maskedTextBoxMonitoredOutFlow2";
			this.maskedTextBoxMonitoredOutFlow2.ReadOnly = true;
			this.maskedTextBoxMonitoredOutFlow2.Size = new System.Drawing.Size(100, 21);
			this.maskedTextBoxMonitoredOutFlow2.TabIndex = 7;
			this.maskedTextBoxMonitoredOutFlow2.Text = "0";
			// 
			// labelOutflowRate
			// 
			this.labelOutflowRate.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.labelOutflowRate.AutoSize = true;
			this.labelOutflowRate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelOutflowRate.Location = new System.Drawing.Point(139, 10);
			this.labelOutflowRate.Name = "labelOutflowRate";
			this.labelOutflowRate.Size = new System.Drawing.Size(62, 15);
			this.labelOutflowRate.TabIndex = 67;
			this.labelOutflowRate.Text = "Flow Rate";
			// 
			// tableLayoutPanelInFlowrate
			// 
			this.tableLayoutPanelInFlowrate.ColumnCount = 2;
			this.tableLayoutPanelInFlowrate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 65.38461F));
			this.tableLayoutPanelInFlowrate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 34.61538F));
			this.tableLayoutPanelInFlowrate.Controls.Add(this.labelInflowRate, 0, 0);
			this.tableLayoutPanelInFlowrate.Controls.Add(this.maskedTextBoxMonitoredInFlow2, 1, 0);
			this.tableLayoutPanelInFlowrate.Location = new System.Drawing.Point(16, 228);
			this.tableLayoutPanelInFlowrate.Name = "tableLayoutPanelInFlowrate";
			this.tableLayoutPanelInFlowrate.RowCount = 1;
			this.tableLayoutPanelInFlowrate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
			this.tableLayoutPanelInFlowrate.Size = new System.Drawing.Size(312, 36);
			this.tableLayoutPanelInFlowrate.TabIndex = 4;
			// 
			// labelInflowRate
			// 
			this.labelInflowRate.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.labelInflowRate.AutoSize = true;
			this.labelInflowRate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelInflowRate.Location = new System.Drawing.Point(139, 10);
			this.labelInflowRate.Name = "labelInflowRate";
			this.labelInflowRate.Size = new System.Drawing.Size(62, 15);
			this.labelInflowRate.TabIndex = 67;
			this.labelInflowRate.Text = "Flow Rate";
			// 
			// maskedTextBoxMonitoredInFlow2
			// 
			this.maskedTextBoxMonitoredInFlow2.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.maskedTextBoxMonitoredInFlow2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.maskedTextBoxMonitoredInFlow2.Location = new System.Drawing.Point(207, 7);
			this.maskedTextBoxMonitoredInFlow2.Name = "maskedTextBoxMonitoredInFlow2";
			this.maskedTextBoxMonitoredInFlow2.ReadOnly = true;
			this.maskedTextBoxMonitoredInFlow2.Size = new System.Drawing.Size(100, 21);
			this.maskedTextBoxMonitoredInFlow2.TabIndex = 7;
			this.maskedTextBoxMonitoredInFlow2.Text = "0";
			// 
			// groupBoxInflow
			// 
			this.groupBoxInflow.Controls.Add(this.tableLayoutPanelInFlow);
			this.groupBoxInflow.Location = new System.Drawing.Point(16, 10);
			this.groupBoxInflow.Name = "groupBoxInflow";
			this.groupBoxInflow.Size = new System.Drawing.Size(313, 212);
			this.groupBoxInflow.TabIndex = 3;
			this.groupBoxInflow.TabStop = false;
			this.groupBoxInflow.Text = "In Flow";
			// 
			// tableLayoutPanelInFlow
			// 
			this.tableLayoutPanelInFlow.BackColor = System.Drawing.SystemColors.Control;
			this.tableLayoutPanelInFlow.ColumnCount = 5;
			this.tableLayoutPanelInFlow.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
			this.tableLayoutPanelInFlow.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
			this.tableLayoutPanelInFlow.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
			this.tableLayoutPanelInFlow.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
			this.tableLayoutPanelInFlow.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
			this.tableLayoutPanelInFlow.Controls.Add(this.maskedTBIF01Debounce05, 2, 5);
			this.tableLayoutPanelInFlow.Controls.Add(this.maskedTBIF01Debounce04, 2, 4);
			this.tableLayoutPanelInFlow.Controls.Add(this.maskedTBIF01Debounce03, 2, 3);
			this.tableLayoutPanelInFlow.Controls.Add(this.maskedTBIF01Debounce02, 2, 2);
			this.tableLayoutPanelInFlow.Controls.Add(this.label1, 2, 0);
			this.tableLayoutPanelInFlow.Controls.Add(this.lblActionIF0101, 4, 0);
			this.tableLayoutPanelInFlow.Controls.Add(this.lblTriggerIF0101, 3, 0);
			this.tableLayoutPanelInFlow.Controls.Add(this.lblValueIF0101, 1, 0);
			this.tableLayoutPanelInFlow.Controls.Add(this.cboActionIF0105, 4, 5);
			this.tableLayoutPanelInFlow.Controls.Add(this.cboTriggerIF0105, 3, 5);
			this.tableLayoutPanelInFlow.Controls.Add(this.maskedTBIF01Threshold05, 1, 5);
			this.tableLayoutPanelInFlow.Controls.Add(this.maskedTBIF01Threshold04, 1, 4);
			this.tableLayoutPanelInFlow.Controls.Add(this.maskedTBIF01Threshold03, 1, 3);
			this.tableLayoutPanelInFlow.Controls.Add(this.maskedTBIF01Threshold02, 1, 2);
			this.tableLayoutPanelInFlow.Controls.Add(this.maskedTBIF01Threshold01, 1, 1);
			this.tableLayoutPanelInFlow.Controls.Add(this.cboTriggerIF0104, 3, 4);
			this.tableLayoutPanelInFlow.Controls.Add(this.cboTriggerIF0103, 3, 3);
			this.tableLayoutPanelInFlow.Controls.Add(this.cboTriggerIF0102, 3, 2);
			this.tableLayoutPanelInFlow.Controls.Add(this.cboTriggerIF0101, 3, 1);
			this.tableLayoutPanelInFlow.Controls.Add(this.cboActionIF0104, 4, 4);
			this.tableLayoutPanelInFlow.Controls.Add(this.cboActionIF0103, 4, 3);
			this.tableLayoutPanelInFlow.Controls.Add(this.cboActionIF0102, 4, 2);
			this.tableLayoutPanelInFlow.Controls.Add(this.cboActionIF0101, 4, 1);
			this.tableLayoutPanelInFlow.Controls.Add(this.lblIF01SP05, 0, 5);
			this.tableLayoutPanelInFlow.Controls.Add(this.lblIF01SP04, 0, 4);
			this.tableLayoutPanelInFlow.Controls.Add(this.lblIF01SP03, 0, 3);
			this.tableLayoutPanelInFlow.Controls.Add(this.lblIF01SP02, 0, 2);
			this.tableLayoutPanelInFlow.Controls.Add(this.lblIF01SP01, 0, 1);
			this.tableLayoutPanelInFlow.Controls.Add(this.maskedTBIF01Debounce01, 2, 1);
			this.tableLayoutPanelInFlow.Location = new System.Drawing.Point(6, 20);
			this.tableLayoutPanelInFlow.Name = "tableLayoutPanelInFlow";
			this.tableLayoutPanelInFlow.RowCount = 6;
			this.tableLayoutPanelInFlow.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tableLayoutPanelInFlow.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tableLayoutPanelInFlow.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tableLayoutPanelInFlow.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tableLayoutPanelInFlow.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tableLayoutPanelInFlow.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tableLayoutPanelInFlow.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanelInFlow.Size = new System.Drawing.Size(300, 180);
			this.tableLayoutPanelInFlow.TabIndex = 1;
			// 
			// maskedTBIF01Debounce05
			// 
			this.maskedTBIF01Debounce05.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.maskedTBIF01Debounce05.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
			this.maskedTBIF01Debounce05.Location = new System.Drawing.Point(88, 154);
			this.maskedTBIF01Debounce05.Name = "maskedTBIF01Debounce05";
			this.maskedTBIF01Debounce05.Size = new System.Drawing.Size(64, 21);
			this.maskedTBIF01Debounce05.TabIndex = 22;
			this.maskedTBIF01Debounce05.Text = "0";
			this.maskedTBIF01Debounce05.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.maskedTBIF01Debounce05.TextChanged += new System.EventHandler(this.maskedTBIF01Debounce05_TextChanged);
			// 
			// maskedTBIF01Debounce04
			// 
			this.maskedTBIF01Debounce04.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.maskedTBIF01Debounce04.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
			this.maskedTBIF01Debounce04.Location = new System.Drawing.Point(88, 124);
			this.maskedTBIF01Debounce04.Name = "maskedTBIF01Debounce04";
			this.maskedTBIF01Debounce04.Size = new System.Drawing.Size(64, 21);
			this.maskedTBIF01Debounce04.TabIndex = 17;
			this.maskedTBIF01Debounce04.Text = "0";
			this.maskedTBIF01Debounce04.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.maskedTBIF01Debounce04.TextChanged += new System.EventHandler(this.maskedTBIF01Debounce04_TextChanged);
			// 
			// maskedTBIF01Debounce03
			// 
			this.maskedTBIF01Debounce03.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.maskedTBIF01Debounce03.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
			this.maskedTBIF01Debounce03.Location = new System.Drawing.Point(88, 94);
			this.maskedTBIF01Debounce03.Name = "maskedTBIF01Debounce03";
			this.maskedTBIF01Debounce03.Size = new System.Drawing.Size(64, 21);
			this.maskedTBIF01Debounce03.TabIndex = 12;
			this.maskedTBIF01Debounce03.Text = "0";
			this.maskedTBIF01Debounce03.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.maskedTBIF01Debounce03.TextChanged += new System.EventHandler(this.maskedTBIF01Debounce03_TextChanged);
			// 
			// maskedTBIF01Debounce02
			// 
			this.maskedTBIF01Debounce02.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.maskedTBIF01Debounce02.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
			this.maskedTBIF01Debounce02.Location = new System.Drawing.Point(88, 64);
			this.maskedTBIF01Debounce02.Name = "maskedTBIF01Debounce02";
			this.maskedTBIF01Debounce02.Size = new System.Drawing.Size(64, 21);
			this.maskedTBIF01Debounce02.TabIndex = 7;
			this.maskedTBIF01Debounce02.Text = "0";
			this.maskedTBIF01Debounce02.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.maskedTBIF01Debounce02.TextChanged += new System.EventHandler(this.maskedTBIF01Debounce02_TextChanged);
			// 
			// label1
			// 
			this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.label1.Location = new System.Drawing.Point(88, 7);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(64, 15);
			this.label1.TabIndex = 0;
			this.label1.Text = "Debounce";
			// 
			// lblActionIF0101
			// 
			this.lblActionIF0101.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblActionIF0101.AutoSize = true;
			this.lblActionIF0101.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.lblActionIF0101.Location = new System.Drawing.Point(228, 7);
			this.lblActionIF0101.Name = "lblActionIF0101";
			this.lblActionIF0101.Size = new System.Drawing.Size(40, 15);
			this.lblActionIF0101.TabIndex = 0;
			this.lblActionIF0101.Text = "Action";
			// 
			// lblTriggerIF0101
			// 
			this.lblTriggerIF0101.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblTriggerIF0101.AutoSize = true;
			this.lblTriggerIF0101.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.lblTriggerIF0101.Location = new System.Drawing.Point(158, 7);
			this.lblTriggerIF0101.Name = "lblTriggerIF0101";
			this.lblTriggerIF0101.Size = new System.Drawing.Size(46, 15);
			this.lblTriggerIF0101.TabIndex = 0;
			this.lblTriggerIF0101.Text = "Trigger";
			// 
			// lblValueIF0101
			// 
			this.lblValueIF0101.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblValueIF0101.AutoSize = true;
			this.lblValueIF0101.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.lblValueIF0101.Location = new System.Drawing.Point(18, 7);
			this.lblValueIF0101.Name = "lblValueIF0101";
			this.lblValueIF0101.Size = new System.Drawing.Size(62, 15);
			this.lblValueIF0101.TabIndex = 0;
			this.lblValueIF0101.Text = "Threshold";
			// 
			// cboActionIF0105
			// 
			this.cboActionIF0105.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.cboActionIF0105.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboActionIF0105.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
			this.cboActionIF0105.FormattingEnabled = true;
			this.cboActionIF0105.Location = new System.Drawing.Point(228, 153);
			this.cboActionIF0105.Name = "cboActionIF0105";
			this.cboActionIF0105.Size = new System.Drawing.Size(64, 23);
			this.cboActionIF0105.TabIndex = 24;
			this.cboActionIF0105.SelectedIndexChanged += new System.EventHandler(this.cboActionIF0105_SelectedIndexChanged);
			// 
			// cboTriggerIF0105
			// 
			this.cboTriggerIF0105.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.cboTriggerIF0105.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboTriggerIF0105.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
			this.cboTriggerIF0105.FormattingEnabled = true;
			this.cboTriggerIF0105.Location = new System.Drawing.Point(158, 153);
			this.cboTriggerIF0105.Name = "cboTriggerIF0105";
			this.cboTriggerIF0105.Size = new System.Drawing.Size(64, 23);
			this.cboTriggerIF0105.TabIndex = 23;
			this.cboTriggerIF0105.SelectedIndexChanged += new System.EventHandler(this.cboTriggerIF0105_SelectedIndexChanged);
			// 
			// maskedTBIF01Threshold05
			// 
			this.maskedTBIF01Threshold05.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.maskedTBIF01Threshold05.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
			this.maskedTBIF01Threshold05.Location = new System.Drawing.Point(18, 154);
			this.maskedTBIF01Threshold05.Name = "maskedTBIF01Threshold05";
			this.maskedTBIF01Threshold05.Size = new System.Drawing.Size(64, 21);
			this.maskedTBIF01Threshold05.TabIndex = 21;
			this.maskedTBIF01Threshold05.Text = "0";
			this.maskedTBIF01Threshold05.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.maskedTBIF01Threshold05.TextChanged += new System.EventHandler(this.maskedTBIF01Threshold05_TextChanged);
			// 
			// maskedTBIF01Threshold04
			// 
			this.maskedTBIF01Threshold04.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.maskedTBIF01Threshold04.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
			this.maskedTBIF01Threshold04.Location = new System.Drawing.Point(18, 124);
			this.maskedTBIF01Threshold04.Name = "maskedTBIF01Threshold04";
			this.maskedTBIF01Threshold04.Size = new System.Drawing.Size(64, 21);
			this.maskedTBIF01Threshold04.TabIndex = 16;
			this.maskedTBIF01Threshold04.Text = "0";
			this.maskedTBIF01Threshold04.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.maskedTBIF01Threshold04.TextChanged += new System.EventHandler(this.maskedTBIF01Threshold04_TextChanged);
			// 
			// maskedTBIF01Threshold03
			// 
			this.maskedTBIF01Threshold03.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.maskedTBIF01Threshold03.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
			this.maskedTBIF01Threshold03.Location = new System.Drawing.Point(18, 94);
			this.maskedTBIF01Threshold03.Name = "maskedTBIF01Threshold03";
			this.maskedTBIF01Threshold03.Size = new System.Drawing.Size(64, 21);
			this.maskedTBIF01Threshold03.TabIndex = 11;
			this.maskedTBIF01Threshold03.Text = "0";
			this.maskedTBIF01Threshold03.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.maskedTBIF01Threshold03.TextChanged += new System.EventHandler(this.maskedTBIF01Threshold03_TextChanged);
			// 
			// maskedTBIF01Threshold02
			// 
			this.maskedTBIF01Threshold02.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.maskedTBIF01Threshold02.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
			this.maskedTBIF01Threshold02.Location = new System.Drawing.Point(18, 64);
			this.maskedTBIF01Threshold02.Name = "maskedTBIF01Threshold02";
			this.maskedTBIF01Threshold02.Size = new System.Drawing.Size(64, 21);
			this.maskedTBIF01Threshold02.TabIndex = 6;
			this.maskedTBIF01Threshold02.Text = "0";
			this.maskedTBIF01Threshold02.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.maskedTBIF01Threshold02.TextChanged += new System.EventHandler(this.maskedTBIF01Threshold02_TextChanged);
			// 
			// maskedTBIF01Threshold01
			// 
			this.maskedTBIF01Threshold01.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.maskedTBIF01Threshold01.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
			this.maskedTBIF01Threshold01.Location = new System.Drawing.Point(18, 34);
			this.maskedTBIF01Threshold01.Name = "maskedTBIF01Threshold01";
			this.maskedTBIF01Threshold01.Size = new System.Drawing.Size(64, 21);
			this.maskedTBIF01Threshold01.TabIndex = 1;
			this.maskedTBIF01Threshold01.Text = "0";
			this.maskedTBIF01Threshold01.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.maskedTBIF01Threshold01.TextChanged += new System.EventHandler(this.maskedTBIF01Threshold01_TextChanged);
			// 
			// cboTriggerIF0104
			// 
			this.cboTriggerIF0104.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.cboTriggerIF0104.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboTriggerIF0104.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
			this.cboTriggerIF0104.FormattingEnabled = true;
			this.cboTriggerIF0104.Location = new System.Drawing.Point(158, 123);
			this.cboTriggerIF0104.Name = "cboTriggerIF0104";
			this.cboTriggerIF0104.Size = new System.Drawing.Size(64, 23);
			this.cboTriggerIF0104.TabIndex = 18;
			this.cboTriggerIF0104.SelectedIndexChanged += new System.EventHandler(this.cboTriggerIF0104_SelectedIndexChanged);
			// 
			// cboTriggerIF0103
			// 
			this.cboTriggerIF0103.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.cboTriggerIF0103.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboTriggerIF0103.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
			this.cboTriggerIF0103.FormattingEnabled = true;
			this.cboTriggerIF0103.Location = new System.Drawing.Point(158, 93);
			this.cboTriggerIF0103.Name = "cboTriggerIF0103";
			this.cboTriggerIF0103.Size = new System.Drawing.Size(64, 23);
			this.cboTriggerIF0103.TabIndex = 13;
			this.cboTriggerIF0103.SelectedIndexChanged += new System.EventHandler(this.cboTriggerIF0103_SelectedIndexChanged);
			// 
			// cboTriggerIF0102
			// 
			this.cboTriggerIF0102.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.cboTriggerIF0102.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboTriggerIF0102.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
			this.cboTriggerIF0102.FormattingEnabled = true;
			this.cboTriggerIF0102.Location = new System.Drawing.Point(158, 63);
			this.cboTriggerIF0102.Name = "cboTriggerIF0102";
			this.cboTriggerIF0102.Size = new System.Drawing.Size(64, 23);
			this.cboTriggerIF0102.TabIndex = 8;
			this.cboTriggerIF0102.SelectedIndexChanged += new System.EventHandler(this.cboTriggerIF0102_SelectedIndexChanged);
			// 
			// cboTriggerIF0101
			// 
			this.cboTriggerIF0101.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.cboTriggerIF0101.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboTriggerIF0101.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
			this.cboTriggerIF0101.FormattingEnabled = true;
			this.cboTriggerIF0101.Location = new System.Drawing.Point(158, 33);
			this.cboTriggerIF0101.Name = "cboTriggerIF0101";
			this.cboTriggerIF0101.Size = new System.Drawing.Size(64, 23);
			this.cboTriggerIF0101.TabIndex = 3;
			this.cboTriggerIF0101.SelectedIndexChanged += new System.EventHandler(this.cboTriggerIF0101_SelectedIndexChanged);
			// 
			// cboActionIF0104
			// 
			this.cboActionIF0104.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.cboActionIF0104.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboActionIF0104.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
			this.cboActionIF0104.FormattingEnabled = true;
			this.cboActionIF0104.Location = new System.Drawing.Point(228, 123);
			this.cboActionIF0104.Name = "cboActionIF0104";
			this.cboActionIF0104.Size = new System.Drawing.Size(64, 23);
			this.cboActionIF0104.TabIndex = 19;
			this.cboActionIF0104.SelectedIndexChanged += new System.EventHandler(this.cboActionIF0104_SelectedIndexChanged);
			// 
			// cboActionIF0103
			// 
			this.cboActionIF0103.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.cboActionIF0103.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboActionIF0103.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
			this.cboActionIF0103.FormattingEnabled = true;
			this.cboActionIF0103.Location = new System.Drawing.Point(228, 93);
			this.cboActionIF0103.Name = "cboActionIF0103";
			this.cboActionIF0103.Size = new System.Drawing.Size(64, 23);
			this.cboActionIF0103.TabIndex = 14;
			this.cboActionIF0103.SelectedIndexChanged += new System.EventHandler(this.cboActionIF0103_SelectedIndexChanged);
			// 
			// cboActionIF0102
			// 
			this.cboActionIF0102.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.cboActionIF0102.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboActionIF0102.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
			this.cboActionIF0102.FormattingEnabled = true;
			this.cboActionIF0102.Location = new System.Drawing.Point(228, 63);
			this.cboActionIF0102.Name = "cboActionIF0102";
			this.cboActionIF0102.Size = new System.Drawing.Size(64, 23);
			this.cboActionIF0102.TabIndex = 9;
			this.cboActionIF0102.SelectedIndexChanged += new System.EventHandler(this.cboActionIF0102_SelectedIndexChanged);
			// 
			// cboActionIF0101
			// 
			this.cboActionIF0101.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.cboActionIF0101.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboActionIF0101.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
			this.cboActionIF0101.FormattingEnabled = true;
			this.cboActionIF0101.Location = new System.Drawing.Point(228, 33);
			this.cboActionIF0101.Name = "cboActionIF0101";
			this.cboActionIF0101.Size = new System.Drawing.Size(64, 23);
			this.cboActionIF0101.TabIndex = 4;
			this.cboActionIF0101.SelectedIndexChanged += new System.EventHandler(this.cboActionIF0101_SelectedIndexChanged);
			// 
			// lblIF01SP05
			// 
			this.lblIF01SP05.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblIF01SP05.AutoSize = true;
			this.lblIF01SP05.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.lblIF01SP05.Location = new System.Drawing.Point(3, 157);
			this.lblIF01SP05.Name = "lblIF01SP05";
			this.lblIF01SP05.Size = new System.Drawing.Size(9, 15);
			this.lblIF01SP05.TabIndex = 2;
			this.lblIF01SP05.Text = "5";
			// 
			// lblIF01SP04
			// 
			this.lblIF01SP04.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblIF01SP04.AutoSize = true;
			this.lblIF01SP04.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.lblIF01SP04.Location = new System.Drawing.Point(3, 127);
			this.lblIF01SP04.Name = "lblIF01SP04";
			this.lblIF01SP04.Size = new System.Drawing.Size(9, 15);
			this.lblIF01SP04.TabIndex = 3;
			this.lblIF01SP04.Text = "4";
			// 
			// lblIF01SP03
			// 
			this.lblIF01SP03.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblIF01SP03.AutoSize = true;
			this.lblIF01SP03.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.lblIF01SP03.Location = new System.Drawing.Point(3, 97);
			this.lblIF01SP03.Name = "lblIF01SP03";
			this.lblIF01SP03.Size = new System.Drawing.Size(9, 15);
			this.lblIF01SP03.TabIndex = 2;
			this.lblIF01SP03.Text = "3";
			// 
			// lblIF01SP02
			// 
			this.lblIF01SP02.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblIF01SP02.AutoSize = true;
			this.lblIF01SP02.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.lblIF01SP02.Location = new System.Drawing.Point(3, 67);
			this.lblIF01SP02.Name = "lblIF01SP02";
			this.lblIF01SP02.Size = new System.Drawing.Size(9, 15);
			this.lblIF01SP02.TabIndex = 2;
			this.lblIF01SP02.Text = "2";
			// 
			// lblIF01SP01
			// 
			this.lblIF01SP01.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblIF01SP01.AutoSize = true;
			this.lblIF01SP01.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.lblIF01SP01.Location = new System.Drawing.Point(3, 37);
			this.lblIF01SP01.Name = "lblIF01SP01";
			this.lblIF01SP01.Size = new System.Drawing.Size(9, 15);
			this.lblIF01SP01.TabIndex = 0;
			this.lblIF01SP01.Text = "1";
			// 
			// maskedTBIF01Debounce01
			// 
			this.maskedTBIF01Debounce01.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.maskedTBIF01Debounce01.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
			this.maskedTBIF01Debounce01.Location = new System.Drawing.Point(88, 34);
			this.maskedTBIF01Debounce01.Name = "maskedTBIF01Debounce01";
			this.maskedTBIF01Debounce01.Size = new System.Drawing.Size(64, 21);
			this.maskedTBIF01Debounce01.TabIndex = 2;
			this.maskedTBIF01Debounce01.Text = "0";
			this.maskedTBIF01Debounce01.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.maskedTBIF01Debounce01.TextChanged += new System.EventHandler(this.maskedTBIF01Debounce01_TextChanged);
			// 
			// groupBoxOutFlow
			// 
			this.groupBoxOutFlow.Controls.Add(this.tableLayoutPanelOutFlow);
			this.groupBoxOutFlow.Location = new System.Drawing.Point(399, 10);
			this.groupBoxOutFlow.Name = "groupBoxOutFlow";
			this.groupBoxOutFlow.Size = new System.Drawing.Size(313, 212);
			this.groupBoxOutFlow.TabIndex = 2;
			this.groupBoxOutFlow.TabStop = false;
			this.groupBoxOutFlow.Text = "Out Flow";
			// 
			// tableLayoutPanelOutFlow
			// 
			this.tableLayoutPanelOutFlow.BackColor = System.Drawing.SystemColors.Control;
			this.tableLayoutPanelOutFlow.ColumnCount = 5;
			this.tableLayoutPanelOutFlow.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
			this.tableLayoutPanelOutFlow.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
			this.tableLayoutPanelOutFlow.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
			this.tableLayoutPanelOutFlow.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
			this.tableLayoutPanelOutFlow.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 138F));
			this.tableLayoutPanelOutFlow.Controls.Add(this.label2, 2, 0);
			this.tableLayoutPanelOutFlow.Controls.Add(this.maskedTBOF01Debounce05, 2, 5);
			this.tableLayoutPanelOutFlow.Controls.Add(this.maskedTBOF01Debounce04, 2, 4);
			this.tableLayoutPanelOutFlow.Controls.Add(this.maskedTBOF01Debounce03, 2, 3);
			this.tableLayoutPanelOutFlow.Controls.Add(this.maskedTBOF01Debounce02, 2, 2);
			this.tableLayoutPanelOutFlow.Controls.Add(this.maskedTBOF01Debounce01, 2, 1);
			this.tableLayoutPanelOutFlow.Controls.Add(this.lblActionOF0101, 4, 0);
			this.tableLayoutPanelOutFlow.Controls.Add(this.lblTriggerOF0101, 3, 0);
			this.tableLayoutPanelOutFlow.Controls.Add(this.lblValueOF0101, 1, 0);
			this.tableLayoutPanelOutFlow.Controls.Add(this.cboActionOF0105, 4, 5);
			this.tableLayoutPanelOutFlow.Controls.Add(this.cboTriggerOF0105, 3, 5);
			this.tableLayoutPanelOutFlow.Controls.Add(this.maskedTBOF01Threshold05, 1, 5);
			this.tableLayoutPanelOutFlow.Controls.Add(this.maskedTBOF01Threshold04, 1, 4);
			this.tableLayoutPanelOutFlow.Controls.Add(this.maskedTBOF01Threshold03, 1, 3);
			this.tableLayoutPanelOutFlow.Controls.Add(this.maskedTBOF01Threshold02, 1, 2);
			this.tableLayoutPanelOutFlow.Controls.Add(this.maskedTBOF01Threshold01, 1, 1);
			this.tableLayoutPanelOutFlow.Controls.Add(this.cboTriggerOF0104, 3, 4);
			this.tableLayoutPanelOutFlow.Controls.Add(this.cboTriggerOF0103, 3, 3);
			this.tableLayoutPanelOutFlow.Controls.Add(this.cboTriggerOF0102, 3, 2);
			this.tableLayoutPanelOutFlow.Controls.Add(this.cboTriggerOF0101, 3, 1);
			this.tableLayoutPanelOutFlow.Controls.Add(this.cboActionOF0104, 4, 4);
			this.tableLayoutPanelOutFlow.Controls.Add(this.cboActionOF0103, 4, 3);
			this.tableLayoutPanelOutFlow.Controls.Add(this.cboActionOF0102, 4, 2);
			this.tableLayoutPanelOutFlow.Controls.Add(this.cboActionOF0101, 4, 1);
			this.tableLayoutPanelOutFlow.Controls.Add(this.lblOF01SP05, 0, 5);
			this.tableLayoutPanelOutFlow.Controls.Add(this.lblOF01SP04, 0, 4);
			this.tableLayoutPanelOutFlow.Controls.Add(this.lblOF01SP03, 0, 3);
			this.tableLayoutPanelOutFlow.Controls.Add(this.lblOF01SP02, 0, 2);
			this.tableLayoutPanelOutFlow.Controls.Add(this.lblOF01SP01, 0, 1);
			this.tableLayoutPanelOutFlow.Location = new System.Drawing.Point(6, 20);
			this.tableLayoutPanelOutFlow.Name = "tableLayoutPanelOutFlow";
			this.tableLayoutPanelOutFlow.RowCount = 6;
			this.tableLayoutPanelOutFlow.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tableLayoutPanelOutFlow.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tableLayoutPanelOutFlow.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tableLayoutPanelOutFlow.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tableLayoutPanelOutFlow.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tableLayoutPanelOutFlow.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tableLayoutPanelOutFlow.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanelOutFlow.Size = new System.Drawing.Size(300, 180);
			this.tableLayoutPanelOutFlow.TabIndex = 2;
			// 
			// label2
			// 
			this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.label2.Location = new System.Drawing.Point(88, 7);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(64, 15);
			this.label2.TabIndex = 0;
			this.label2.Text = "Debounce";
			// 
			// maskedTBOF01Debounce05
			// 
			this.maskedTBOF01Debounce05.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.maskedTBOF01Debounce05.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
			this.maskedTBOF01Debounce05.Location = new System.Drawing.Point(88, 154);
			this.maskedTBOF01Debounce05.Name = "maskedTBOF01Debounce05";
			this.maskedTBOF01Debounce05.Size = new System.Drawing.Size(64, 21);
			this.maskedTBOF01Debounce05.TabIndex = 22;
			this.maskedTBOF01Debounce05.Text = "0";
			this.maskedTBOF01Debounce05.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.maskedTBOF01Debounce05.TextChanged += new System.EventHandler(this.maskedTBOF01Debounce05_TextChanged);
			// 
			// maskedTBOF01Debounce04
			// 
			this.maskedTBOF01Debounce04.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.maskedTBOF01Debounce04.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
			this.maskedTBOF01Debounce04.Location = new System.Drawing.Point(88, 124);
			this.maskedTBOF01Debounce04.Name = "maskedTBOF01Debounce04";
			this.maskedTBOF01Debounce04.Size = new System.Drawing.Size(64, 21);
			this.maskedTBOF01Debounce04.TabIndex = 17;
			this.maskedTBOF01Debounce04.Text = "0";
			this.maskedTBOF01Debounce04.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.maskedTBOF01Debounce04.TextChanged += new System.EventHandler(this.maskedTBOF01Debounce04_TextChanged);
			// 
			// maskedTBOF01Debounce03
			// 
			this.maskedTBOF01Debounce03.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.maskedTBOF01Debounce03.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
			this.maskedTBOF01Debounce03.Location = new System.Drawing.Point(88, 94);
			this.maskedTBOF01Debounce03.Name = "maskedTBOF01Debounce03";
			this.maskedTBOF01Debounce03.Size = new System.Drawing.Size(64, 21);
			this.maskedTBOF01Debounce03.TabIndex = 12;
			this.maskedTBOF01Debounce03.Text = "0";
			this.maskedTBOF01Debounce03.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.maskedTBOF01Debounce03.TextChanged += new System.EventHandler(this.maskedTBOF01Debounce03_TextChanged);
			// 
			// maskedTBOF01Debounce02
			// 
			this.maskedTBOF01Debounce02.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.maskedTBOF01Debounce02.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
			this.maskedTBOF01Debounce02.Location = new System.Drawing.Point(88, 64);
			this.maskedTBOF01Debounce02.Name = "maskedTBOF01Debounce02";
			this.maskedTBOF01Debounce02.Size = new System.Drawing.Size(64, 21);
			this.maskedTBOF01Debounce02.TabIndex = 7;
			this.maskedTBOF01Debounce02.Text = "0";
			this.maskedTBOF01Debounce02.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.maskedTBOF01Debounce02.TextChanged += new System.EventHandler(this.maskedTBOF01Debounce02_TextChanged);
			// 
			// maskedTBOF01Debounce01
			// 
			this.maskedTBOF01Debounce01.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.maskedTBOF01Debounce01.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
			this.maskedTBOF01Debounce01.Location = new System.Drawing.Point(88, 34);
			this.maskedTBOF01Debounce01.Name = "maskedTBOF01Debounce01";
			this.maskedTBOF01Debounce01.Size = new System.Drawing.Size(64, 21);
			this.maskedTBOF01Debounce01.TabIndex = 2;
			this.maskedTBOF01Debounce01.Text = "0";
			this.maskedTBOF01Debounce01.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.maskedTBOF01Debounce01.TextChanged += new System.EventHandler(this.maskedTBOF01Debounce01_TextChanged);
			// 
			// lblActionOF0101
			// 
			this.lblActionOF0101.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblActionOF0101.AutoSize = true;
			this.lblActionOF0101.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.lblActionOF0101.Location = new System.Drawing.Point(228, 7);
			this.lblActionOF0101.Name = "lblActionOF0101";
			this.lblActionOF0101.Size = new System.Drawing.Size(40, 15);
			this.lblActionOF0101.TabIndex = 0;
			this.lblActionOF0101.Text = "Action";
			// 
			// lblTriggerOF0101
			// 
			this.lblTriggerOF0101.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblTriggerOF0101.AutoSize = true;
			this.lblTriggerOF0101.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.lblTriggerOF0101.Location = new System.Drawing.Point(158, 7);
			this.lblTriggerOF0101.Name = "lblTriggerOF0101";
			this.lblTriggerOF0101.Size = new System.Drawing.Size(46, 15);
			this.lblTriggerOF0101.TabIndex = 0;
			this.lblTriggerOF0101.Text = "Trigger";
			// 
			// lblValueOF0101
			// 
			this.lblValueOF0101.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblValueOF0101.AutoSize = true;
			this.lblValueOF0101.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.lblValueOF0101.Location = new System.Drawing.Point(18, 7);
			this.lblValueOF0101.Name = "lblValueOF0101";
			this.lblValueOF0101.Size = new System.Drawing.Size(62, 15);
			this.lblValueOF0101.TabIndex = 0;
			this.lblValueOF0101.Text = "Threshold";
			// 
			// cboActionOF0105
			// 
			this.cboActionOF0105.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.cboActionOF0105.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboActionOF0105.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
			this.cboActionOF0105.FormattingEnabled = true;
			this.cboActionOF0105.Location = new System.Drawing.Point(228, 153);
			this.cboActionOF0105.Name = "cboActionOF0105";
			this.cboActionOF0105.Size = new System.Drawing.Size(64, 23);
			this.cboActionOF0105.TabIndex = 24;
			this.cboActionOF0105.SelectedIndexChanged += new System.EventHandler(this.cboActionOF0105_SelectedIndexChanged);
			// 
			// cboTriggerOF0105
			// 
			this.cboTriggerOF0105.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.cboTriggerOF0105.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboTriggerOF0105.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
			this.cboTriggerOF0105.FormattingEnabled = true;
			this.cboTriggerOF0105.Location = new System.Drawing.Point(158, 153);
			this.cboTriggerOF0105.Name = "cboTriggerOF0105";
			this.cboTriggerOF0105.Size = new System.Drawing.Size(64, 23);
			this.cboTriggerOF0105.TabIndex = 23;
			this.cboTriggerOF0105.SelectedIndexChanged += new System.EventHandler(this.cboTriggerOF0105_SelectedIndexChanged);
			// 
			// maskedTBOF01Threshold05
			// 
			this.maskedTBOF01Threshold05.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.maskedTBOF01Threshold05.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
			this.maskedTBOF01Threshold05.Location = new System.Drawing.Point(18, 154);
			this.maskedTBOF01Threshold05.Name = "maskedTBOF01Threshold05";
			this.maskedTBOF01Threshold05.Size = new System.Drawing.Size(64, 21);
			this.maskedTBOF01Threshold05.TabIndex = 21;
			this.maskedTBOF01Threshold05.Text = "0";
			this.maskedTBOF01Threshold05.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.maskedTBOF01Threshold05.TextChanged += new System.EventHandler(this.maskedTBOF01Threshold05_TextChanged);
			// 
			// maskedTBOF01Threshold04
			// 
			this.maskedTBOF01Threshold04.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.maskedTBOF01Threshold04.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
			this.maskedTBOF01Threshold04.Location = new System.Drawing.Point(18, 124);
			this.maskedTBOF01Threshold04.Name = "maskedTBOF01Threshold04";
			this.maskedTBOF01Threshold04.Size = new System.Drawing.Size(64, 21);
			this.maskedTBOF01Threshold04.TabIndex = 16;
			this.maskedTBOF01Threshold04.Text = "0";
			this.maskedTBOF01Threshold04.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.maskedTBOF01Threshold04.TextChanged += new System.EventHandler(this.maskedTBOF01Threshold04_TextChanged);
			// 
			// maskedTBOF01Threshold03
			// 
			this.maskedTBOF01Threshold03.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.maskedTBOF01Threshold03.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
			this.maskedTBOF01Threshold03.Location = new System.Drawing.Point(18, 94);
			this.maskedTBOF01Threshold03.Name = "maskedTBOF01Threshold03";
			this.maskedTBOF01Threshold03.Size = new System.Drawing.Size(64, 21);
			this.maskedTBOF01Threshold03.TabIndex = 11;
			this.maskedTBOF01Threshold03.Text = "0";
			this.maskedTBOF01Threshold03.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.maskedTBOF01Threshold03.TextChanged += new System.EventHandler(this.maskedTBOF01Threshold03_TextChanged);
			// 
			// maskedTBOF01Threshold02
			// 
			this.maskedTBOF01Threshold02.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.maskedTBOF01Threshold02.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
			this.maskedTBOF01Threshold02.Location = new System.Drawing.Point(18, 64);
			this.maskedTBOF01Threshold02.Name = "maskedTBOF01Threshold02";
			this.maskedTBOF01Threshold02.Size = new System.Drawing.Size(64, 21);
			this.maskedTBOF01Threshold02.TabIndex = 6;
			this.maskedTBOF01Threshold02.Text = "0";
			this.maskedTBOF01Threshold02.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.maskedTBOF01Threshold02.TextChanged += new System.EventHandler(this.maskedTBOF01Threshold02_TextChanged);
			// 
			// maskedTBOF01Threshold01
			// 
			this.maskedTBOF01Threshold01.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.maskedTBOF01Threshold01.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
			this.maskedTBOF01Threshold01.Location = new System.Drawing.Point(18, 34);
			this.maskedTBOF01Threshold01.Name = "maskedTBOF01Threshold01";
			this.maskedTBOF01Threshold01.Size = new System.Drawing.Size(64, 21);
			this.maskedTBOF01Threshold01.TabIndex = 1;
			this.maskedTBOF01Threshold01.Text = "0";
			this.maskedTBOF01Threshold01.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.maskedTBOF01Threshold01.TextChanged += new System.EventHandler(this.maskedTBOF01Threshold01_TextChanged);
			// 
			// cboTriggerOF0104
			// 
			this.cboTriggerOF0104.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.cboTriggerOF0104.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboTriggerOF0104.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
			this.cboTriggerOF0104.FormattingEnabled = true;
			this.cboTriggerOF0104.Location = new System.Drawing.Point(158, 123);
			this.cboTriggerOF0104.Name = "cboTriggerOF0104";
			this.cboTriggerOF0104.Size = new System.Drawing.Size(64, 23);
			this.cboTriggerOF0104.TabIndex = 18;
			this.cboTriggerOF0104.SelectedIndexChanged += new System.EventHandler(this.cboTriggerOF0104_SelectedIndexChanged);
			// 
			// cboTriggerOF0103
			// 
			this.cboTriggerOF0103.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.cboTriggerOF0103.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboTriggerOF0103.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
			this.cboTriggerOF0103.FormattingEnabled = true;
			this.cboTriggerOF0103.Location = new System.Drawing.Point(158, 93);
			this.cboTriggerOF0103.Name = "cboTriggerOF0103";
			this.cboTriggerOF0103.Size = new System.Drawing.Size(64, 23);
			this.cboTriggerOF0103.TabIndex = 13;
			this.cboTriggerOF0103.SelectedIndexChanged += new System.EventHandler(this.cboTriggerOF0103_SelectedIndexChanged);
			// 
			// cboTriggerOF0102
			// 
			this.cboTriggerOF0102.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.cboTriggerOF0102.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboTriggerOF0102.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
			this.cboTriggerOF0102.FormattingEnabled = true;
			this.cboTriggerOF0102.Location = new System.Drawing.Point(158, 63);
			this.cboTriggerOF0102.Name = "cboTriggerOF0102";
			this.cboTriggerOF0102.Size = new System.Drawing.Size(64, 23);
			this.cboTriggerOF0102.TabIndex = 8;
			this.cboTriggerOF0102.SelectedIndexChanged += new System.EventHandler(this.cboTriggerOF0102_SelectedIndexChanged);
			// 
			// cboTriggerOF0101
			// 
			this.cboTriggerOF0101.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.cboTriggerOF0101.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboTriggerOF0101.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
			this.cboTriggerOF0101.FormattingEnabled = true;
			this.cboTriggerOF0101.Location = new System.Drawing.Point(158, 33);
			this.cboTriggerOF0101.Name = "cboTriggerOF0101";
			this.cboTriggerOF0101.Size = new System.Drawing.Size(64, 23);
			this.cboTriggerOF0101.TabIndex = 3;
			this.cboTriggerOF0101.SelectedIndexChanged += new System.EventHandler(this.cboTriggerOF0101_SelectedIndexChanged);
			// 
			// cboActionOF0104
			// 
			this.cboActionOF0104.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.cboActionOF0104.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboActionOF0104.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
			this.cboActionOF0104.FormattingEnabled = true;
			this.cboActionOF0104.Location = new System.Drawing.Point(228, 123);
			this.cboActionOF0104.Name = "cboActionOF0104";
			this.cboActionOF0104.Size = new System.Drawing.Size(64, 23);
			this.cboActionOF0104.TabIndex = 19;
			this.cboActionOF0104.SelectedIndexChanged += new System.EventHandler(this.cboActionOF0104_SelectedIndexChanged);
			// 
			// cboActionOF0103
			// 
			this.cboActionOF0103.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.cboActionOF0103.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboActionOF0103.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
			this.cboActionOF0103.FormattingEnabled = true;
			this.cboActionOF0103.Location = new System.Drawing.Point(228, 93);
			this.cboActionOF0103.Name = "cboActionOF0103";
			this.cboActionOF0103.Size = new System.Drawing.Size(64, 23);
			this.cboActionOF0103.TabIndex = 14;
			this.cboActionOF0103.SelectedIndexChanged += new System.EventHandler(this.cboActionOF0103_SelectedIndexChanged);
			// 
			// cboActionOF0102
			// 
			this.cboActionOF0102.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.cboActionOF0102.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboActionOF0102.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
			this.cboActionOF0102.FormattingEnabled = true;
			this.cboActionOF0102.Location = new System.Drawing.Point(228, 63);
			this.cboActionOF0102.Name = "cboActionOF0102";
			this.cboActionOF0102.Size = new System.Drawing.Size(64, 23);
			this.cboActionOF0102.TabIndex = 9;
			this.cboActionOF0102.SelectedIndexChanged += new System.EventHandler(this.cboActionOF0102_SelectedIndexChanged);
			// 
			// cboActionOF0101
			// 
			this.cboActionOF0101.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.cboActionOF0101.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboActionOF0101.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
			this.cboActionOF0101.FormattingEnabled = true;
			this.cboActionOF0101.Location = new System.Drawing.Point(228, 33);
			this.cboActionOF0101.Name = "cboActionOF0101";
			this.cboActionOF0101.Size = new System.Drawing.Size(64, 23);
			this.cboActionOF0101.TabIndex = 4;
			this.cboActionOF0101.SelectedIndexChanged += new System.EventHandler(this.cboActionOF0101_SelectedIndexChanged);
			// 
			// lblOF01SP05
			// 
			this.lblOF01SP05.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblOF01SP05.AutoSize = true;
			this.lblOF01SP05.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.lblOF01SP05.Location = new System.Drawing.Point(3, 157);
			this.lblOF01SP05.Name = "lblOF01SP05";
			this.lblOF01SP05.Size = new System.Drawing.Size(9, 15);
			this.lblOF01SP05.TabIndex = 2;
			this.lblOF01SP05.Text = "5";
			// 
			// lblOF01SP04
			// 
			this.lblOF01SP04.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblOF01SP04.AutoSize = true;
			this.lblOF01SP04.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.lblOF01SP04.Location = new System.Drawing.Point(3, 127);
			this.lblOF01SP04.Name = "lblOF01SP04";
			this.lblOF01SP04.Size = new System.Drawing.Size(9, 15);
			this.lblOF01SP04.TabIndex = 3;
			this.lblOF01SP04.Text = "4";
			// 
			// lblOF01SP03
			// 
			this.lblOF01SP03.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblOF01SP03.AutoSize = true;
			this.lblOF01SP03.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.lblOF01SP03.Location = new System.Drawing.Point(3, 97);
			this.lblOF01SP03.Name = "lblOF01SP03";
			this.lblOF01SP03.Size = new System.Drawing.Size(9, 15);
			this.lblOF01SP03.TabIndex = 2;
			this.lblOF01SP03.Text = "3";
			// 
			// lblOF01SP02
			// 
			this.lblOF01SP02.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblOF01SP02.AutoSize = true;
			this.lblOF01SP02.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.lblOF01SP02.Location = new System.Drawing.Point(3, 67);
			this.lblOF01SP02.Name = "lblOF01SP02";
			this.lblOF01SP02.Size = new System.Drawing.Size(9, 15);
			this.lblOF01SP02.TabIndex = 2;
			this.lblOF01SP02.Text = "2";
			// 
			// lblOF01SP01
			// 
			this.lblOF01SP01.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblOF01SP01.AutoSize = true;
			this.lblOF01SP01.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.lblOF01SP01.Location = new System.Drawing.Point(3, 37);
			this.lblOF01SP01.Name = "lblOF01SP01";
			this.lblOF01SP01.Size = new System.Drawing.Size(9, 15);
			this.lblOF01SP01.TabIndex = 0;
			this.lblOF01SP01.Text = "1";
			// 
			// tabPageFlowAppConfig
			// 
			this.tabPageFlowAppConfig.Controls.Add(this.groupBoxDataSources);
			this.tabPageFlowAppConfig.Controls.Add(this.groupBoxSelectAnalogueIP02);
			this.tabPageFlowAppConfig.Controls.Add(this.groupBoxSelectAnalogueIP01);
			this.tabPageFlowAppConfig.Controls.Add(this.groupBoxScalingAndUnits);
			this.tabPageFlowAppConfig.Controls.Add(this.buttonMeasuredFlow);
			this.tabPageFlowAppConfig.Controls.Add(this.buttonDerivedFlow);
			this.tabPageFlowAppConfig.Location = new System.Drawing.Point(4, 31);
			this.tabPageFlowAppConfig.Name = "tabPageFlowAppConfig";
			this.tabPageFlowAppConfig.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageFlowAppConfig.Size = new System.Drawing.Size(746, 284);
			this.tabPageFlowAppConfig.TabIndex = 0;
			this.tabPageFlowAppConfig.Text = "Flow Apps";
			this.tabPageFlowAppConfig.UseVisualStyleBackColor = true;
			// 
			// groupBoxDataSources
			// 
			this.groupBoxDataSources.BackColor = System.Drawing.SystemColors.Control;
			this.groupBoxDataSources.Controls.Add(this.tableLayoutPanel1);
			this.groupBoxDataSources.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBoxDataSources.Location = new System.Drawing.Point(10, 5);
			this.groupBoxDataSources.Name = "groupBoxDataSources";
			this.groupBoxDataSources.Size = new System.Drawing.Size(417, 84);
			this.groupBoxDataSources.TabIndex = 55;
			this.groupBoxDataSources.TabStop = false;
			this.groupBoxDataSources.Text = "Data Sources";
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.BackColor = System.Drawing.SystemColors.Control;
			this.tableLayoutPanel1.ColumnCount = 2;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 241F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 164F));
			this.tableLayoutPanel1.Controls.Add(this.comboBoxEfficiencySource, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.label18, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.labelEfficiencySource, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.comboBoxDailyVolumeLogSource, 1, 0);
			this.tableLayoutPanel1.Location = new System.Drawing.Point(6, 21);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 2;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(405, 56);
			this.tableLayoutPanel1.TabIndex = 3;
			// 
			// comboBoxEfficiencySource
			// 
			this.comboBoxEfficiencySource.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.comboBoxEfficiencySource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxEfficiencySource.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.comboBoxEfficiencySource.FormattingEnabled = true;
			this.comboBoxEfficiencySource.Items.AddRange(new object[] {
            "Squared Meter",
            "Litre",
            "Gallon (U.K)",
            "Gallon (U.S)"});
			this.comboBoxEfficiencySource.Location = new System.Drawing.Point(244, 31);
			this.comboBoxEfficiencySource.Name = "comboBoxEfficiencySource";
			this.comboBoxEfficiencySource.Size = new System.Drawing.Size(154, 21);
			this.comboBoxEfficiencySource.TabIndex = 10;
			this.comboBoxEfficiencySource.SelectedIndexChanged += new System.EventHandler(this.comboBoxEfficiencySource_SelectedIndexChanged);
			// 
			// label18
			// 
			this.label18.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label18.AutoSize = true;
			this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label18.Location = new System.Drawing.Point(3, 6);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(160, 15);
			this.label18.TabIndex = 27;
			this.label18.Text = "Flow volume logging source";
			// 
			// labelEfficiencySource
			// 
			this.labelEfficiencySource.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.labelEfficiencySource.AutoSize = true;
			this.labelEfficiencySource.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelEfficiencySource.Location = new System.Drawing.Point(3, 34);
			this.labelEfficiencySource.Name = "labelEfficiencySource";
			this.labelEfficiencySource.Size = new System.Drawing.Size(229, 15);
			this.labelEfficiencySource.TabIndex = 13;
			this.labelEfficiencySource.Text = "Efficiency calculation and monitor source";
			// 
			// comboBoxDailyVolumeLogSource
			// 
			this.comboBoxDailyVolumeLogSource.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.comboBoxDailyVolumeLogSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxDailyVolumeLogSource.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.comboBoxDailyVolumeLogSource.FormattingEnabled = true;
			this.comboBoxDailyVolumeLogSource.Items.AddRange(new object[] {
            "1",
            "5"});
			this.comboBoxDailyVolumeLogSource.Location = new System.Drawing.Point(244, 3);
			this.comboBoxDailyVolumeLogSource.Name = "comboBoxDailyVolumeLogSource";
			this.comboBoxDailyVolumeLogSource.Size = new System.Drawing.Size(154, 21);
			this.comboBoxDailyVolumeLogSource.TabIndex = 25;
			this.comboBoxDailyVolumeLogSource.SelectedIndexChanged += new System.EventHandler(this.comboBoxDailyVolumeLogSource_SelectedIndexChanged);
			// 
			// groupBoxSelectAnalogueIP02
			// 
			this.groupBoxSelectAnalogueIP02.BackColor = System.Drawing.SystemColors.Control;
			this.groupBoxSelectAnalogueIP02.Controls.Add(this.tableLayoutPanel4);
			this.groupBoxSelectAnalogueIP02.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBoxSelectAnalogueIP02.Location = new System.Drawing.Point(480, 78);
			this.groupBoxSelectAnalogueIP02.Name = "groupBoxSelectAnalogueIP02";
			this.groupBoxSelectAnalogueIP02.Size = new System.Drawing.Size(260, 67);
			this.groupBoxSelectAnalogueIP02.TabIndex = 61;
			this.groupBoxSelectAnalogueIP02.TabStop = false;
			this.groupBoxSelectAnalogueIP02.Text = "Analogue input 2 assignment";
			// 
			// tableLayoutPanel4
			// 
			this.tableLayoutPanel4.ColumnCount = 1;
			this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel4.Controls.Add(this.comboBoxAnaIP2Assignment, 0, 0);
			this.tableLayoutPanel4.Location = new System.Drawing.Point(6, 22);
			this.tableLayoutPanel4.Name = "tableLayoutPanel4";
			this.tableLayoutPanel4.RowCount = 1;
			this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
			this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
			this.tableLayoutPanel4.Size = new System.Drawing.Size(241, 34);
			this.tableLayoutPanel4.TabIndex = 52;
			// 
			// comboBoxAnaIP2Assignment
			// 
			this.comboBoxAnaIP2Assignment.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.comboBoxAnaIP2Assignment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxAnaIP2Assignment.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.comboBoxAnaIP2Assignment.FormattingEnabled = true;
			this.comboBoxAnaIP2Assignment.Location = new System.Drawing.Point(3, 5);
			this.comboBoxAnaIP2Assignment.Name = "comboBoxAnaIP2Assignment";
			this.comboBoxAnaIP2Assignment.Size = new System.Drawing.Size(151, 23);
			this.comboBoxAnaIP2Assignment.TabIndex = 6;
			this.comboBoxAnaIP2Assignment.SelectedIndexChanged += new System.EventHandler(this.comboBoxAnaIP2Assignment_SelectedIndexChanged);
			// 
			// groupBoxSelectAnalogueIP01
			// 
			this.groupBoxSelectAnalogueIP01.BackColor = System.Drawing.SystemColors.Control;
			this.groupBoxSelectAnalogueIP01.Controls.Add(this.tableLayoutPanel6);
			this.groupBoxSelectAnalogueIP01.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBoxSelectAnalogueIP01.Location = new System.Drawing.Point(480, 5);
			this.groupBoxSelectAnalogueIP01.Name = "groupBoxSelectAnalogueIP01";
			this.groupBoxSelectAnalogueIP01.Size = new System.Drawing.Size(260, 67);
			this.groupBoxSelectAnalogueIP01.TabIndex = 56;
			this.groupBoxSelectAnalogueIP01.TabStop = false;
			this.groupBoxSelectAnalogueIP01.Text = "Analogue input 1 assignment";
			// 
			// tableLayoutPanel6
			// 
			this.tableLayoutPanel6.ColumnCount = 1;
			this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel6.Controls.Add(this.comboBoxAnaIP1Assignment, 0, 0);
			this.tableLayoutPanel6.Location = new System.Drawing.Point(6, 22);
			this.tableLayoutPanel6.Name = "tableLayoutPanel6";
			this.tableLayoutPanel6.RowCount = 1;
			this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
			this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
			this.tableLayoutPanel6.Size = new System.Drawing.Size(241, 34);
			this.tableLayoutPanel6.TabIndex = 52;
			// 
			// comboBoxAnaIP1Assignment
			// 
			this.comboBoxAnaIP1Assignment.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.comboBoxAnaIP1Assignment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxAnaIP1Assignment.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.comboBoxAnaIP1Assignment.FormattingEnabled = true;
			this.comboBoxAnaIP1Assignment.Location = new System.Drawing.Point(3, 5);
			this.comboBoxAnaIP1Assignment.Name = "comboBoxAnaIP1Assignment";
			this.comboBoxAnaIP1Assignment.Size = new System.Drawing.Size(151, 23);
			this.comboBoxAnaIP1Assignment.TabIndex = 6;
			this.comboBoxAnaIP1Assignment.SelectedIndexChanged += new System.EventHandler(this.comboBoxAnaIP1Assignment_SelectedIndexChanged);
			// 
			// groupBoxScalingAndUnits
			// 
			this.groupBoxScalingAndUnits.BackColor = System.Drawing.SystemColors.Control;
			this.groupBoxScalingAndUnits.Controls.Add(this.tableLayoutPanel2);
			this.groupBoxScalingAndUnits.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBoxScalingAndUnits.Location = new System.Drawing.Point(10, 104);
			this.groupBoxScalingAndUnits.Name = "groupBoxScalingAndUnits";
			this.groupBoxScalingAndUnits.Size = new System.Drawing.Size(454, 142);
			this.groupBoxScalingAndUnits.TabIndex = 54;
			this.groupBoxScalingAndUnits.TabStop = false;
			this.groupBoxScalingAndUnits.Text = "Scaling And Units";
			// 
			// tableLayoutPanel2
			// 
			this.tableLayoutPanel2.BackColor = System.Drawing.SystemColors.Control;
			this.tableLayoutPanel2.ColumnCount = 4;
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 83F));
			this.tableLayoutPanel2.Controls.Add(this.label7, 0, 1);
			this.tableLayoutPanel2.Controls.Add(this.label11, 1, 0);
			this.tableLayoutPanel2.Controls.Add(this.comboBoxFlowDailyLogDivisorIndex, 1, 2);
			this.tableLayoutPanel2.Controls.Add(this.comboBoxFlowRateTimeUnit, 3, 1);
			this.tableLayoutPanel2.Controls.Add(this.label12, 0, 2);
			this.tableLayoutPanel2.Controls.Add(this.comboBoxFlowRateDivisorIndex, 1, 1);
			this.tableLayoutPanel2.Controls.Add(this.comboBoxFlowRateVolumeUnit, 2, 1);
			this.tableLayoutPanel2.Controls.Add(this.comboBoxFlowDailyLogVolumeUnit, 2, 2);
			this.tableLayoutPanel2.Controls.Add(this.label10, 3, 0);
			this.tableLayoutPanel2.Controls.Add(this.label9, 2, 0);
			this.tableLayoutPanel2.Controls.Add(this.label6, 0, 3);
			this.tableLayoutPanel2.Controls.Add(this.comboBoxEfficiencyDivisorIndex, 1, 3);
			this.tableLayoutPanel2.Controls.Add(this.comboBoxEfficiencyVolumeUnitIndex, 2, 3);
			this.tableLayoutPanel2.Location = new System.Drawing.Point(6, 21);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.RowCount = 4;
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tableLayoutPanel2.Size = new System.Drawing.Size(443, 114);
			this.tableLayoutPanel2.TabIndex = 3;
			// 
			// label7
			// 
			this.label7.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label7.AutoSize = true;
			this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label7.Location = new System.Drawing.Point(3, 34);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(57, 15);
			this.label7.TabIndex = 13;
			this.label7.Text = "Flow rate";
			// 
			// label11
			// 
			this.label11.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label11.AutoSize = true;
			this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label11.Location = new System.Drawing.Point(143, 6);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(44, 15);
			this.label11.TabIndex = 9;
			this.label11.Text = "Divisor";
			// 
			// comboBoxFlowDailyLogDivisorIndex
			// 
			this.comboBoxFlowDailyLogDivisorIndex.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.comboBoxFlowDailyLogDivisorIndex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxFlowDailyLogDivisorIndex.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.comboBoxFlowDailyLogDivisorIndex.FormattingEnabled = true;
			this.comboBoxFlowDailyLogDivisorIndex.Items.AddRange(new object[] {
            "1",
            "5"});
			this.comboBoxFlowDailyLogDivisorIndex.Location = new System.Drawing.Point(143, 59);
			this.comboBoxFlowDailyLogDivisorIndex.Name = "comboBoxFlowDailyLogDivisorIndex";
			this.comboBoxFlowDailyLogDivisorIndex.Size = new System.Drawing.Size(94, 21);
			this.comboBoxFlowDailyLogDivisorIndex.TabIndex = 20;
			this.comboBoxFlowDailyLogDivisorIndex.SelectedIndexChanged += new System.EventHandler(this.comboBoxFlowDailyLogDivisorIndex_SelectedIndexChanged);
			// 
			// comboBoxFlowRateTimeUnit
			// 
			this.comboBoxFlowRateTimeUnit.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.comboBoxFlowRateTimeUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxFlowRateTimeUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.comboBoxFlowRateTimeUnit.FormattingEnabled = true;
			this.comboBoxFlowRateTimeUnit.Items.AddRange(new object[] {
            "1",
            "5"});
			this.comboBoxFlowRateTimeUnit.Location = new System.Drawing.Point(363, 31);
			this.comboBoxFlowRateTimeUnit.Name = "comboBoxFlowRateTimeUnit";
			this.comboBoxFlowRateTimeUnit.Size = new System.Drawing.Size(69, 21);
			this.comboBoxFlowRateTimeUnit.TabIndex = 11;
			this.comboBoxFlowRateTimeUnit.SelectedIndexChanged += new System.EventHandler(this.comboBoxFlowRateTimeUnit_SelectedIndexChanged);
			// 
			// label12
			// 
			this.label12.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label12.AutoSize = true;
			this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label12.Location = new System.Drawing.Point(3, 62);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(120, 15);
			this.label12.TabIndex = 27;
			this.label12.Text = "Flow volume logging";
			// 
			// comboBoxFlowRateDivisorIndex
			// 
			this.comboBoxFlowRateDivisorIndex.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.comboBoxFlowRateDivisorIndex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxFlowRateDivisorIndex.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.comboBoxFlowRateDivisorIndex.FormattingEnabled = true;
			this.comboBoxFlowRateDivisorIndex.Items.AddRange(new object[] {
            "1",
            "5"});
			this.comboBoxFlowRateDivisorIndex.Location = new System.Drawing.Point(143, 31);
			this.comboBoxFlowRateDivisorIndex.Name = "comboBoxFlowRateDivisorIndex";
			this.comboBoxFlowRateDivisorIndex.Size = new System.Drawing.Size(94, 21);
			this.comboBoxFlowRateDivisorIndex.TabIndex = 12;
			this.comboBoxFlowRateDivisorIndex.SelectedIndexChanged += new System.EventHandler(this.comboBoxFlowRateDivisorIndex_SelectedIndexChanged);
			// 
			// comboBoxFlowRateVolumeUnit
			// 
			this.comboBoxFlowRateVolumeUnit.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.comboBoxFlowRateVolumeUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxFlowRateVolumeUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.comboBoxFlowRateVolumeUnit.FormattingEnabled = true;
			this.comboBoxFlowRateVolumeUnit.Items.AddRange(new object[] {
            "Squared Meter",
            "Litre",
            "Gallon (U.K)",
            "Gallon (U.S)"});
			this.comboBoxFlowRateVolumeUnit.Location = new System.Drawing.Point(253, 31);
			this.comboBoxFlowRateVolumeUnit.Name = "comboBoxFlowRateVolumeUnit";
			this.comboBoxFlowRateVolumeUnit.Size = new System.Drawing.Size(94, 21);
			this.comboBoxFlowRateVolumeUnit.TabIndex = 10;
			this.comboBoxFlowRateVolumeUnit.SelectedIndexChanged += new System.EventHandler(this.comboBoxFlowRateVolumeUnit_SelectedIndexChanged);
			// 
			// comboBoxFlowDailyLogVolumeUnit
			// 
			this.comboBoxFlowDailyLogVolumeUnit.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.comboBoxFlowDailyLogVolumeUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxFlowDailyLogVolumeUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.comboBoxFlowDailyLogVolumeUnit.FormattingEnabled = true;
			this.comboBoxFlowDailyLogVolumeUnit.Items.AddRange(new object[] {
            "1",
            "5"});
			this.comboBoxFlowDailyLogVolumeUnit.Location = new System.Drawing.Point(253, 59);
			this.comboBoxFlowDailyLogVolumeUnit.Name = "comboBoxFlowDailyLogVolumeUnit";
			this.comboBoxFlowDailyLogVolumeUnit.Size = new System.Drawing.Size(94, 21);
			this.comboBoxFlowDailyLogVolumeUnit.TabIndex = 25;
			this.comboBoxFlowDailyLogVolumeUnit.SelectedIndexChanged += new System.EventHandler(this.comboBoxFlowDailyLogVolumeUnit_SelectedIndexChanged);
			// 
			// label10
			// 
			this.label10.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label10.AutoSize = true;
			this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label10.Location = new System.Drawing.Point(363, 6);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(58, 15);
			this.label10.TabIndex = 6;
			this.label10.Text = "Time unit";
			// 
			// label9
			// 
			this.label9.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label9.AutoSize = true;
			this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label9.Location = new System.Drawing.Point(253, 6);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(72, 15);
			this.label9.TabIndex = 3;
			this.label9.Text = "Volume unit";
			// 
			// label6
			// 
			this.label6.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label6.AutoSize = true;
			this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label6.Location = new System.Drawing.Point(3, 91);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(58, 15);
			this.label6.TabIndex = 18;
			this.label6.Text = "Efficiency";
			// 
			// comboBoxEfficiencyDivisorIndex
			// 
			this.comboBoxEfficiencyDivisorIndex.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.comboBoxEfficiencyDivisorIndex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxEfficiencyDivisorIndex.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.comboBoxEfficiencyDivisorIndex.FormattingEnabled = true;
			this.comboBoxEfficiencyDivisorIndex.Items.AddRange(new object[] {
            "1",
            "5"});
			this.comboBoxEfficiencyDivisorIndex.Location = new System.Drawing.Point(143, 88);
			this.comboBoxEfficiencyDivisorIndex.Name = "comboBoxEfficiencyDivisorIndex";
			this.comboBoxEfficiencyDivisorIndex.Size = new System.Drawing.Size(94, 21);
			this.comboBoxEfficiencyDivisorIndex.TabIndex = 23;
			this.comboBoxEfficiencyDivisorIndex.SelectedIndexChanged += new System.EventHandler(this.comboBoxEfficiencyDivisorIndex_SelectedIndexChanged);
			// 
			// comboBoxEfficiencyVolumeUnitIndex
			// 
			this.comboBoxEfficiencyVolumeUnitIndex.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.comboBoxEfficiencyVolumeUnitIndex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxEfficiencyVolumeUnitIndex.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.comboBoxEfficiencyVolumeUnitIndex.FormattingEnabled = true;
			this.comboBoxEfficiencyVolumeUnitIndex.Items.AddRange(new object[] {
            "1",
            "5"});
			this.comboBoxEfficiencyVolumeUnitIndex.Location = new System.Drawing.Point(253, 88);
			this.comboBoxEfficiencyVolumeUnitIndex.Name = "comboBoxEfficiencyVolumeUnitIndex";
			this.comboBoxEfficiencyVolumeUnitIndex.Size = new System.Drawing.Size(94, 21);
			this.comboBoxEfficiencyVolumeUnitIndex.TabIndex = 21;
			this.comboBoxEfficiencyVolumeUnitIndex.SelectedIndexChanged += new System.EventHandler(this.comboBoxEfficiencyVolumeUnitIndex_SelectedIndexChanged);
			// 
			// buttonMeasuredFlow
			// 
			this.buttonMeasuredFlow.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonMeasuredFlow.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
			this.buttonMeasuredFlow.ImageList = this.imageListButtons;
			this.buttonMeasuredFlow.Location = new System.Drawing.Point(483, 247);
			this.buttonMeasuredFlow.Name = "buttonMeasuredFlow";
			this.buttonMeasuredFlow.Size = new System.Drawing.Size(47, 31);
			this.buttonMeasuredFlow.TabIndex = 12;
			this.buttonMeasuredFlow.Text = "Measured Flow";
			this.buttonMeasuredFlow.UseVisualStyleBackColor = true;
			this.buttonMeasuredFlow.Visible = false;
			// 
			// buttonDerivedFlow
			// 
			this.buttonDerivedFlow.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonDerivedFlow.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
			this.buttonDerivedFlow.Location = new System.Drawing.Point(548, 247);
			this.buttonDerivedFlow.Name = "buttonDerivedFlow";
			this.buttonDerivedFlow.Size = new System.Drawing.Size(36, 31);
			this.buttonDerivedFlow.TabIndex = 13;
			this.buttonDerivedFlow.Text = "Derived  Flow";
			this.buttonDerivedFlow.UseVisualStyleBackColor = true;
			this.buttonDerivedFlow.Visible = false;
			// 
			// tabFlowApps
			// 
			this.tabFlowApps.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
			this.tabFlowApps.Controls.Add(this.tabPageFlowAppConfig);
			this.tabFlowApps.Controls.Add(this.tabPageMonitorConfig);
			this.tabFlowApps.Controls.Add(this.tabPageMeasuredOutflow);
			this.tabFlowApps.Controls.Add(this.tabPageMeasuredInflow);
			this.tabFlowApps.Controls.Add(this.tabPageDerivedFlow);
			this.tabFlowApps.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tabFlowApps.Location = new System.Drawing.Point(20, 20);
			this.tabFlowApps.Margin = new System.Windows.Forms.Padding(20);
			this.tabFlowApps.Name = "tabFlowApps";
			this.tabFlowApps.Padding = new System.Drawing.Point(20, 5);
			this.tabFlowApps.SelectedIndex = 0;
			this.tabFlowApps.Size = new System.Drawing.Size(754, 319);
			this.tabFlowApps.TabIndex = 50;
			// 
			// tabPageMeasuredOutflow
			// 
			this.tabPageMeasuredOutflow.Controls.Add(this.groupBoxPower);
			this.tabPageMeasuredOutflow.Controls.Add(this.groupBoxOutFlowrate);
			this.tabPageMeasuredOutflow.Controls.Add(this.groupBoxEfficiency);
			this.tabPageMeasuredOutflow.Controls.Add(this.groupBox2);
			this.tabPageMeasuredOutflow.Location = new System.Drawing.Point(4, 31);
			this.tabPageMeasuredOutflow.Name = "tabPageMeasuredOutflow";
			this.tabPageMeasuredOutflow.Size = new System.Drawing.Size(746, 284);
			this.tabPageMeasuredOutflow.TabIndex = 2;
			this.tabPageMeasuredOutflow.Text = "Measured Outflow";
			this.tabPageMeasuredOutflow.UseVisualStyleBackColor = true;
			this.tabPageMeasuredOutflow.Enter += new System.EventHandler(this.tabPageMeasuredFlow_Enter);
			// 
			// groupBoxPower
			// 
			this.groupBoxPower.BackColor = System.Drawing.SystemColors.Control;
			this.groupBoxPower.Controls.Add(this.maskedTextBoxActivePower);
			this.groupBoxPower.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBoxPower.Location = new System.Drawing.Point(390, 64);
			this.groupBoxPower.Name = "groupBoxPower";
			this.groupBoxPower.Size = new System.Drawing.Size(294, 46);
			this.groupBoxPower.TabIndex = 60;
			this.groupBoxPower.TabStop = false;
			this.groupBoxPower.Text = "Total Power ( kW )";
			// 
			// maskedTextBoxActivePower
			// 
			this.maskedTextBoxActivePower.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.maskedTextBoxActivePower.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.maskedTextBoxActivePower.Location = new System.Drawing.Point(6, 16);
			this.maskedTextBoxActivePower.Name = "maskedTextBoxActivePower";
			this.maskedTextBoxActivePower.ReadOnly = true;
			this.maskedTextBoxActivePower.Size = new System.Drawing.Size(100, 21);
			this.maskedTextBoxActivePower.TabIndex = 8;
			this.maskedTextBoxActivePower.Text = "0";
			// 
			// groupBoxOutFlowrate
			// 
			this.groupBoxOutFlowrate.BackColor = System.Drawing.SystemColors.Control;
			this.groupBoxOutFlowrate.Controls.Add(this.maskedTextBoxMonitoredOutFlow);
			this.groupBoxOutFlowrate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBoxOutFlowrate.Location = new System.Drawing.Point(390, 12);
			this.groupBoxOutFlowrate.Name = "groupBoxOutFlowrate";
			this.groupBoxOutFlowrate.Size = new System.Drawing.Size(294, 46);
			this.groupBoxOutFlowrate.TabIndex = 59;
			this.groupBoxOutFlowrate.TabStop = false;
			this.groupBoxOutFlowrate.Text = "Flow";
			// 
			// maskedTextBoxMonitoredOutFlow
			// 
			this.maskedTextBoxMonitoredOutFlow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
			this.maskedTextBoxMonitoredOutFlow.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.maskedTextBoxMonitoredOutFlow.Location = new System.Drawing.Point(6, 18);
			this.maskedTextBoxMonitoredOutFlow.Name = "maskedTextBoxMonitoredOutFlow";
			this.maskedTextBoxMonitoredOutFlow.ReadOnly = true;
			this.maskedTextBoxMonitoredOutFlow.Size = new System.Drawing.Size(100, 21);
			this.maskedTextBoxMonitoredOutFlow.TabIndex = 7;
			this.maskedTextBoxMonitoredOutFlow.Text = "0";
			// 
			// groupBoxEfficiency
			// 
			this.groupBoxEfficiency.BackColor = System.Drawing.SystemColors.Control;
			this.groupBoxEfficiency.Controls.Add(this.maskedTextBoxOutFlowEfficiency);
			this.groupBoxEfficiency.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBoxEfficiency.Location = new System.Drawing.Point(390, 116);
			this.groupBoxEfficiency.Name = "groupBoxEfficiency";
			this.groupBoxEfficiency.Size = new System.Drawing.Size(294, 46);
			this.groupBoxEfficiency.TabIndex = 58;
			this.groupBoxEfficiency.TabStop = false;
			this.groupBoxEfficiency.Text = "Efficiency";
			// 
			// maskedTextBoxOutFlowEfficiency
			// 
			this.maskedTextBoxOutFlowEfficiency.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
			this.maskedTextBoxOutFlowEfficiency.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.maskedTextBoxOutFlowEfficiency.Location = new System.Drawing.Point(6, 18);
			this.maskedTextBoxOutFlowEfficiency.Name = "maskedTextBoxOutFlowEfficiency";
			this.maskedTextBoxOutFlowEfficiency.ReadOnly = true;
			this.maskedTextBoxOutFlowEfficiency.Size = new System.Drawing.Size(100, 21);
			this.maskedTextBoxOutFlowEfficiency.TabIndex = 3;
			this.maskedTextBoxOutFlowEfficiency.Text = "0";
			// 
			// groupBox2
			// 
			this.groupBox2.BackColor = System.Drawing.SystemColors.Control;
			this.groupBox2.Controls.Add(this.tableLayoutPanel5);
			this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBox2.Location = new System.Drawing.Point(60, 12);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(260, 160);
			this.groupBox2.TabIndex = 57;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Calibrate analog input";
			// 
			// tableLayoutPanel5
			// 
			this.tableLayoutPanel5.BackColor = System.Drawing.SystemColors.Control;
			this.tableLayoutPanel5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.tableLayoutPanel5.ColumnCount = 2;
			this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 158F));
			this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 83F));
			this.tableLayoutPanel5.Controls.Add(this.label3, 0, 0);
			this.tableLayoutPanel5.Controls.Add(this.maskedTextBoxZeroOutFlow, 1, 0);
			this.tableLayoutPanel5.Controls.Add(this.label13, 0, 4);
			this.tableLayoutPanel5.Controls.Add(this.maskedTBOutFlowRawValue, 1, 4);
			this.tableLayoutPanel5.Controls.Add(this.label4, 0, 1);
			this.tableLayoutPanel5.Controls.Add(this.maskedTextBoxMaxOutFlow, 1, 1);
			this.tableLayoutPanel5.Controls.Add(this.label5, 0, 2);
			this.tableLayoutPanel5.Controls.Add(this.maskedTextBoxFullScaleOutFlowValue, 1, 2);
			this.tableLayoutPanel5.Location = new System.Drawing.Point(6, 21);
			this.tableLayoutPanel5.Name = "tableLayoutPanel5";
			this.tableLayoutPanel5.RowCount = 5;
			this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
			this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel5.Size = new System.Drawing.Size(241, 129);
			this.tableLayoutPanel5.TabIndex = 0;
			// 
			// label3
			// 
			this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label3.Location = new System.Drawing.Point(3, 7);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(64, 15);
			this.label3.TabIndex = 2;
			this.label3.Text = "Set 0 Flow";
			// 
			// maskedTextBoxZeroOutFlow
			// 
			this.maskedTextBoxZeroOutFlow.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.maskedTextBoxZeroOutFlow.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.maskedTextBoxZeroOutFlow.Location = new System.Drawing.Point(161, 4);
			this.maskedTextBoxZeroOutFlow.Name = "maskedTextBoxZeroOutFlow";
			this.maskedTextBoxZeroOutFlow.Size = new System.Drawing.Size(69, 21);
			this.maskedTextBoxZeroOutFlow.TabIndex = 7;
			this.maskedTextBoxZeroOutFlow.Text = "0";
			this.maskedTextBoxZeroOutFlow.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.maskedTextBoxZeroOutFlow.TextChanged += new System.EventHandler(this.maskedTextBoxZeroOutFlow_TextChanged);
			// 
			// label13
			// 
			this.label13.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label13.AutoSize = true;
			this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label13.Location = new System.Drawing.Point(3, 104);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(95, 15);
			this.label13.TabIndex = 9;
			this.label13.Text = "Flow Raw Value";
			// 
			// maskedTBOutFlowRawValue
			// 
			this.maskedTBOutFlowRawValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.maskedTBOutFlowRawValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.maskedTBOutFlowRawValue.Location = new System.Drawing.Point(161, 101);
			this.maskedTBOutFlowRawValue.Name = "maskedTBOutFlowRawValue";
			this.maskedTBOutFlowRawValue.ReadOnly = true;
			this.maskedTBOutFlowRawValue.Size = new System.Drawing.Size(69, 21);
			this.maskedTBOutFlowRawValue.TabIndex = 3;
			this.maskedTBOutFlowRawValue.Text = "0";
			this.maskedTBOutFlowRawValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label4
			// 
			this.label4.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label4.AutoSize = true;
			this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label4.Location = new System.Drawing.Point(3, 37);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(81, 15);
			this.label4.TabIndex = 0;
			this.label4.Text = "Set Max Flow";
			// 
			// maskedTextBoxMaxOutFlow
			// 
			this.maskedTextBoxMaxOutFlow.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.maskedTextBoxMaxOutFlow.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.maskedTextBoxMaxOutFlow.Location = new System.Drawing.Point(161, 34);
			this.maskedTextBoxMaxOutFlow.Name = "maskedTextBoxMaxOutFlow";
			this.maskedTextBoxMaxOutFlow.Size = new System.Drawing.Size(69, 21);
			this.maskedTextBoxMaxOutFlow.TabIndex = 8;
			this.maskedTextBoxMaxOutFlow.Text = "0";
			this.maskedTextBoxMaxOutFlow.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.maskedTextBoxMaxOutFlow.TextChanged += new System.EventHandler(this.maskedTextBoxMaxOutFlow_TextChanged);
			// 
			// label5
			// 
			this.label5.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label5.AutoSize = true;
			this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label5.Location = new System.Drawing.Point(3, 67);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(151, 15);
			this.label5.TabIndex = 10;
			this.label5.Text = "Set Actual Max Flow Value";
			// 
			// maskedTextBoxFullScaleOutFlowValue
			// 
			this.maskedTextBoxFullScaleOutFlowValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.maskedTextBoxFullScaleOutFlowValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.maskedTextBoxFullScaleOutFlowValue.Location = new System.Drawing.Point(161, 64);
			this.maskedTextBoxFullScaleOutFlowValue.Name = "maskedTextBoxFullScaleOutFlowValue";
			this.maskedTextBoxFullScaleOutFlowValue.Size = new System.Drawing.Size(69, 21);
			this.maskedTextBoxFullScaleOutFlowValue.TabIndex = 11;
			this.maskedTextBoxFullScaleOutFlowValue.Text = "0";
			this.maskedTextBoxFullScaleOutFlowValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.maskedTextBoxFullScaleOutFlowValue.TextChanged += new System.EventHandler(this.maskedTextBoxFullScaleOutFlowValue_TextChanged);
			// 
			// tabPageMeasuredInflow
			// 
			this.tabPageMeasuredInflow.Controls.Add(this.groupBoxInFlowrate);
			this.tabPageMeasuredInflow.Controls.Add(this.groupBox5);
			this.tabPageMeasuredInflow.Location = new System.Drawing.Point(4, 31);
			this.tabPageMeasuredInflow.Name = "tabPageMeasuredInflow";
			this.tabPageMeasuredInflow.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageMeasuredInflow.Size = new System.Drawing.Size(746, 284);
			this.tabPageMeasuredInflow.TabIndex = 4;
			this.tabPageMeasuredInflow.Text = "Measured Inflow";
			this.tabPageMeasuredInflow.UseVisualStyleBackColor = true;
			this.tabPageMeasuredInflow.Enter += new System.EventHandler(this.tabPageMeasuredFlow_Enter);
			// 
			// groupBoxInFlowrate
			// 
			this.groupBoxInFlowrate.BackColor = System.Drawing.SystemColors.Control;
			this.groupBoxInFlowrate.Controls.Add(this.maskedTextBoxMonitoredInFlow);
			this.groupBoxInFlowrate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBoxInFlowrate.Location = new System.Drawing.Point(390, 12);
			this.groupBoxInFlowrate.Name = "groupBoxInFlowrate";
			this.groupBoxInFlowrate.Size = new System.Drawing.Size(294, 46);
			this.groupBoxInFlowrate.TabIndex = 64;
			this.groupBoxInFlowrate.TabStop = false;
			this.groupBoxInFlowrate.Text = "Flow";
			// 
			// maskedTextBoxMonitoredInFlow
			// 
			this.maskedTextBoxMonitoredInFlow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
			this.maskedTextBoxMonitoredInFlow.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.maskedTextBoxMonitoredInFlow.Location = new System.Drawing.Point(6, 18);
			this.maskedTextBoxMonitoredInFlow.Name = "maskedTextBoxMonitoredInFlow";
			this.maskedTextBoxMonitoredInFlow.ReadOnly = true;
			this.maskedTextBoxMonitoredInFlow.Size = new System.Drawing.Size(100, 21);
			this.maskedTextBoxMonitoredInFlow.TabIndex = 7;
			this.maskedTextBoxMonitoredInFlow.Text = "0";
			// 
			// groupBox5
			// 
			this.groupBox5.BackColor = System.Drawing.SystemColors.Control;
			this.groupBox5.Controls.Add(this.tableLayoutPanel3);
			this.groupBox5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBox5.Location = new System.Drawing.Point(60, 12);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(260, 160);
			this.groupBox5.TabIndex = 62;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "Calibrate analog input";
			// 
			// tableLayoutPanel3
			// 
			this.tableLayoutPanel3.BackColor = System.Drawing.SystemColors.Control;
			this.tableLayoutPanel3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.tableLayoutPanel3.ColumnCount = 2;
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 158F));
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 83F));
			this.tableLayoutPanel3.Controls.Add(this.label14, 0, 0);
			this.tableLayoutPanel3.Controls.Add(this.maskedTextBoxZeroInFlow, 1, 0);
			this.tableLayoutPanel3.Controls.Add(this.label15, 0, 4);
			this.tableLayoutPanel3.Controls.Add(this.maskedTBInFlowRawValue, 1, 4);
			this.tableLayoutPanel3.Controls.Add(this.label16, 0, 1);
			this.tableLayoutPanel3.Controls.Add(this.maskedTextBoxMaxInFlow, 1, 1);
			this.tableLayoutPanel3.Controls.Add(this.label17, 0, 2);
			this.tableLayoutPanel3.Controls.Add(this.maskedTextBoxFullScaleInFlowValue, 1, 2);
			this.tableLayoutPanel3.Location = new System.Drawing.Point(6, 21);
			this.tableLayoutPanel3.Name = "tableLayoutPanel3";
			this.tableLayoutPanel3.RowCount = 5;
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel3.Size = new System.Drawing.Size(241, 129);
			this.tableLayoutPanel3.TabIndex = 0;
			// 
			// label14
			// 
			this.label14.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label14.AutoSize = true;
			this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label14.Location = new System.Drawing.Point(3, 7);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(64, 15);
			this.label14.TabIndex = 2;
			this.label14.Text = "Set 0 Flow";
			// 
			// maskedTextBoxZeroInFlow
			// 
			this.maskedTextBoxZeroInFlow.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.maskedTextBoxZeroInFlow.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.maskedTextBoxZeroInFlow.Location = new System.Drawing.Point(161, 4);
			this.maskedTextBoxZeroInFlow.Name = "maskedTextBoxZeroInFlow";
			this.maskedTextBoxZeroInFlow.Size = new System.Drawing.Size(69, 21);
			this.maskedTextBoxZeroInFlow.TabIndex = 7;
			this.maskedTextBoxZeroInFlow.Text = "0";
			this.maskedTextBoxZeroInFlow.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.maskedTextBoxZeroInFlow.TextChanged += new System.EventHandler(this.maskedTextBoxZeroInFlow_TextChanged);
			// 
			// label15
			// 
			this.label15.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label15.AutoSize = true;
			this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label15.Location = new System.Drawing.Point(3, 104);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(95, 15);
			this.label15.TabIndex = 9;
			this.label15.Text = "Flow Raw Value";
			// 
			// maskedTBInFlowRawValue
			// 
			this.maskedTBInFlowRawValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.maskedTBInFlowRawValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.maskedTBInFlowRawValue.Location = new System.Drawing.Point(161, 101);
			this.maskedTBInFlowRawValue.Name = "maskedTBInFlowRawValue";
			this.maskedTBInFlowRawValue.ReadOnly = true;
			this.maskedTBInFlowRawValue.Size = new System.Drawing.Size(69, 21);
			this.maskedTBInFlowRawValue.TabIndex = 3;
			this.maskedTBInFlowRawValue.Text = "0";
			this.maskedTBInFlowRawValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label16
			// 
			this.label16.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label16.AutoSize = true;
			this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label16.Location = new System.Drawing.Point(3, 37);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(81, 15);
			this.label16.TabIndex = 0;
			this.label16.Text = "Set Max Flow";
			// 
			// maskedTextBoxMaxInFlow
			// 
			this.maskedTextBoxMaxInFlow.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.maskedTextBoxMaxInFlow.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.maskedTextBoxMaxInFlow.Location = new System.Drawing.Point(161, 34);
			this.maskedTextBoxMaxInFlow.Name = "maskedTextBoxMaxInFlow";
			this.maskedTextBoxMaxInFlow.Size = new System.Drawing.Size(69, 21);
			this.maskedTextBoxMaxInFlow.TabIndex = 8;
			this.maskedTextBoxMaxInFlow.Text = "0";
			this.maskedTextBoxMaxInFlow.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.maskedTextBoxMaxInFlow.TextChanged += new System.EventHandler(this.maskedTextBoxMaxInFlow_TextChanged);
			// 
			// label17
			// 
			this.label17.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label17.AutoSize = true;
			this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label17.Location = new System.Drawing.Point(3, 67);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(151, 15);
			this.label17.TabIndex = 10;
			this.label17.Text = "Set Actual Max Flow Value";
			// 
			// maskedTextBoxFullScaleInFlowValue
			// 
			this.maskedTextBoxFullScaleInFlowValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.maskedTextBoxFullScaleInFlowValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.maskedTextBoxFullScaleInFlowValue.Location = new System.Drawing.Point(161, 64);
			this.maskedTextBoxFullScaleInFlowValue.Name = "maskedTextBoxFullScaleInFlowValue";
			this.maskedTextBoxFullScaleInFlowValue.Size = new System.Drawing.Size(69, 21);
			this.maskedTextBoxFullScaleInFlowValue.TabIndex = 11;
			this.maskedTextBoxFullScaleInFlowValue.Text = "0";
			this.maskedTextBoxFullScaleInFlowValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.maskedTextBoxFullScaleInFlowValue.TextChanged += new System.EventHandler(this.maskedTextBoxFullScaleInFlowValue_TextChanged);
			// 
			// tabPageDerivedFlow
			// 
			this.tabPageDerivedFlow.Controls.Add(this.groupBox4);
			this.tabPageDerivedFlow.Controls.Add(this.groupBox3);
			this.tabPageDerivedFlow.Controls.Add(this.groupBox1);
			this.tabPageDerivedFlow.Controls.Add(this.groupBoxWellVolume);
			this.tabPageDerivedFlow.Controls.Add(this.panelTankConfiguration);
			this.tabPageDerivedFlow.Controls.Add(this.groupBoxTankShape);
			this.tabPageDerivedFlow.Location = new System.Drawing.Point(4, 31);
			this.tabPageDerivedFlow.Name = "tabPageDerivedFlow";
			this.tabPageDerivedFlow.Size = new System.Drawing.Size(746, 284);
			this.tabPageDerivedFlow.TabIndex = 3;
			this.tabPageDerivedFlow.Text = "Derived Flow";
			this.tabPageDerivedFlow.UseVisualStyleBackColor = true;
			// 
			// groupBox3
			// 
			this.groupBox3.BackColor = System.Drawing.SystemColors.Control;
			this.groupBox3.Controls.Add(this.tableLayoutPanel10);
			this.groupBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBox3.Location = new System.Drawing.Point(377, 102);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(250, 87);
			this.groupBox3.TabIndex = 68;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Calibrate level meter analog input";
			// 
			// tableLayoutPanel10
			// 
			this.tableLayoutPanel10.BackColor = System.Drawing.SystemColors.Control;
			this.tableLayoutPanel10.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.tableLayoutPanel10.ColumnCount = 2;
			this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 158F));
			this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 83F));
			this.tableLayoutPanel10.Controls.Add(this.label8, 0, 0);
			this.tableLayoutPanel10.Controls.Add(this.maskedTextBoxTankEmptyRaw, 1, 0);
			this.tableLayoutPanel10.Controls.Add(this.label21, 0, 1);
			this.tableLayoutPanel10.Controls.Add(this.maskedTextBoxTankFullRaw, 1, 1);
			this.tableLayoutPanel10.Location = new System.Drawing.Point(6, 21);
			this.tableLayoutPanel10.Name = "tableLayoutPanel10";
			this.tableLayoutPanel10.RowCount = 3;
			this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
			this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel10.Size = new System.Drawing.Size(241, 64);
			this.tableLayoutPanel10.TabIndex = 0;
			// 
			// label8
			// 
			this.label8.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label8.AutoSize = true;
			this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label8.Location = new System.Drawing.Point(3, 7);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(103, 15);
			this.label8.TabIndex = 2;
			this.label8.Text = "Raw Value Empty";
			// 
			// maskedTextBoxTankEmptyRaw
			// 
			this.maskedTextBoxTankEmptyRaw.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.maskedTextBoxTankEmptyRaw.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.maskedTextBoxTankEmptyRaw.Location = new System.Drawing.Point(161, 4);
			this.maskedTextBoxTankEmptyRaw.Name = "maskedTextBoxTankEmptyRaw";
			this.maskedTextBoxTankEmptyRaw.Size = new System.Drawing.Size(69, 21);
			this.maskedTextBoxTankEmptyRaw.TabIndex = 7;
			this.maskedTextBoxTankEmptyRaw.Text = "0";
			this.maskedTextBoxTankEmptyRaw.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.maskedTextBoxTankEmptyRaw.TextChanged += new System.EventHandler(this.maskedTextBoxTankEmptyRaw_TextChanged);
			// 
			// label21
			// 
			this.label21.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label21.AutoSize = true;
			this.label21.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label21.Location = new System.Drawing.Point(3, 37);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(89, 15);
			this.label21.TabIndex = 0;
			this.label21.Text = "Raw Value Full";
			// 
			// maskedTextBoxTankFullRaw
			// 
			this.maskedTextBoxTankFullRaw.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.maskedTextBoxTankFullRaw.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.maskedTextBoxTankFullRaw.Location = new System.Drawing.Point(161, 34);
			this.maskedTextBoxTankFullRaw.Name = "maskedTextBoxTankFullRaw";
			this.maskedTextBoxTankFullRaw.Size = new System.Drawing.Size(69, 21);
			this.maskedTextBoxTankFullRaw.TabIndex = 8;
			this.maskedTextBoxTankFullRaw.Text = "0";
			this.maskedTextBoxTankFullRaw.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.maskedTextBoxTankFullRaw.TextChanged += new System.EventHandler(this.maskedTextBoxTankFullRaw_TextChanged);
			// 
			// groupBox1
			// 
			this.groupBox1.BackColor = System.Drawing.SystemColors.Control;
			this.groupBox1.Controls.Add(this.tableLayoutPanel9);
			this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBox1.Location = new System.Drawing.Point(377, 12);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(250, 85);
			this.groupBox1.TabIndex = 67;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Scaling and Units";
			// 
			// tableLayoutPanel9
			// 
			this.tableLayoutPanel9.BackColor = System.Drawing.SystemColors.Control;
			this.tableLayoutPanel9.ColumnCount = 2;
			this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
			this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
			this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel9.Controls.Add(this.label19, 0, 0);
			this.tableLayoutPanel9.Controls.Add(this.comboBoxTankCapacityDivisorIndex, 0, 1);
			this.tableLayoutPanel9.Controls.Add(this.comboBoxTankCapacityVolumeUnit, 1, 1);
			this.tableLayoutPanel9.Controls.Add(this.label22, 1, 0);
			this.tableLayoutPanel9.Location = new System.Drawing.Point(6, 27);
			this.tableLayoutPanel9.Name = "tableLayoutPanel9";
			this.tableLayoutPanel9.RowCount = 3;
			this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tableLayoutPanel9.Size = new System.Drawing.Size(216, 59);
			this.tableLayoutPanel9.TabIndex = 66;
			// 
			// label19
			// 
			this.label19.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label19.AutoSize = true;
			this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label19.Location = new System.Drawing.Point(3, 6);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(44, 15);
			this.label19.TabIndex = 9;
			this.label19.Text = "Divisor";
			// 
			// comboBoxTankCapacityDivisorIndex
			// 
			this.comboBoxTankCapacityDivisorIndex.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.comboBoxTankCapacityDivisorIndex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxTankCapacityDivisorIndex.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.comboBoxTankCapacityDivisorIndex.FormattingEnabled = true;
			this.comboBoxTankCapacityDivisorIndex.Items.AddRange(new object[] {
            "1",
            "5"});
			this.comboBoxTankCapacityDivisorIndex.Location = new System.Drawing.Point(3, 31);
			this.comboBoxTankCapacityDivisorIndex.Name = "comboBoxTankCapacityDivisorIndex";
			this.comboBoxTankCapacityDivisorIndex.Size = new System.Drawing.Size(94, 21);
			this.comboBoxTankCapacityDivisorIndex.TabIndex = 12;
			this.comboBoxTankCapacityDivisorIndex.SelectedIndexChanged += new System.EventHandler(this.comboBoxTankCapacityDivisorIndex_SelectedIndexChanged);
			// 
			// comboBoxTankCapacityVolumeUnit
			// 
			this.comboBoxTankCapacityVolumeUnit.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.comboBoxTankCapacityVolumeUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxTankCapacityVolumeUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.comboBoxTankCapacityVolumeUnit.FormattingEnabled = true;
			this.comboBoxTankCapacityVolumeUnit.Items.AddRange(new object[] {
            "Squared Meter",
            "Litre",
            "Gallon (U.K)",
            "Gallon (U.S)"});
			this.comboBoxTankCapacityVolumeUnit.Location = new System.Drawing.Point(113, 31);
			this.comboBoxTankCapacityVolumeUnit.Name = "comboBoxTankCapacityVolumeUnit";
			this.comboBoxTankCapacityVolumeUnit.Size = new System.Drawing.Size(94, 21);
			this.comboBoxTankCapacityVolumeUnit.TabIndex = 10;
			this.comboBoxTankCapacityVolumeUnit.SelectedIndexChanged += new System.EventHandler(this.comboBoxTankCapacityVolumeUnit_SelectedIndexChanged);
			// 
			// label22
			// 
			this.label22.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label22.AutoSize = true;
			this.label22.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label22.Location = new System.Drawing.Point(113, 6);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(72, 15);
			this.label22.TabIndex = 3;
			this.label22.Text = "Volume unit";
			// 
			// groupBoxWellVolume
			// 
			this.groupBoxWellVolume.BackColor = System.Drawing.SystemColors.Control;
			this.groupBoxWellVolume.Controls.Add(this.maskedTextBoxWellVolume);
			this.groupBoxWellVolume.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBoxWellVolume.Location = new System.Drawing.Point(200, 12);
			this.groupBoxWellVolume.Name = "groupBoxWellVolume";
			this.groupBoxWellVolume.Size = new System.Drawing.Size(147, 67);
			this.groupBoxWellVolume.TabIndex = 65;
			this.groupBoxWellVolume.TabStop = false;
			this.groupBoxWellVolume.Text = "Tank Capacity";
			// 
			// maskedTextBoxWellVolume
			// 
			this.maskedTextBoxWellVolume.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.maskedTextBoxWellVolume.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.maskedTextBoxWellVolume.Location = new System.Drawing.Point(6, 40);
			this.maskedTextBoxWellVolume.Name = "maskedTextBoxWellVolume";
			this.maskedTextBoxWellVolume.ReadOnly = true;
			this.maskedTextBoxWellVolume.Size = new System.Drawing.Size(135, 21);
			this.maskedTextBoxWellVolume.TabIndex = 7;
			this.maskedTextBoxWellVolume.Text = "0";
			this.maskedTextBoxWellVolume.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// panelTankConfiguration
			// 
			this.panelTankConfiguration.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelTankConfiguration.Location = new System.Drawing.Point(14, 85);
			this.panelTankConfiguration.Name = "panelTankConfiguration";
			this.panelTankConfiguration.Size = new System.Drawing.Size(333, 163);
			this.panelTankConfiguration.TabIndex = 58;
			// 
			// groupBoxTankShape
			// 
			this.groupBoxTankShape.BackColor = System.Drawing.SystemColors.Control;
			this.groupBoxTankShape.Controls.Add(this.tableLayoutPanel8);
			this.groupBoxTankShape.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBoxTankShape.Location = new System.Drawing.Point(14, 12);
			this.groupBoxTankShape.Name = "groupBoxTankShape";
			this.groupBoxTankShape.Size = new System.Drawing.Size(180, 67);
			this.groupBoxTankShape.TabIndex = 57;
			this.groupBoxTankShape.TabStop = false;
			this.groupBoxTankShape.Text = "Select storage tank shape";
			// 
			// tableLayoutPanel8
			// 
			this.tableLayoutPanel8.ColumnCount = 1;
			this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel8.Controls.Add(this.comboBoxTankShape, 0, 0);
			this.tableLayoutPanel8.Location = new System.Drawing.Point(6, 22);
			this.tableLayoutPanel8.Name = "tableLayoutPanel8";
			this.tableLayoutPanel8.RowCount = 1;
			this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
			this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
			this.tableLayoutPanel8.Size = new System.Drawing.Size(162, 34);
			this.tableLayoutPanel8.TabIndex = 52;
			// 
			// comboBoxTankShape
			// 
			this.comboBoxTankShape.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.comboBoxTankShape.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxTankShape.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.comboBoxTankShape.FormattingEnabled = true;
			this.comboBoxTankShape.Location = new System.Drawing.Point(3, 5);
			this.comboBoxTankShape.Name = "comboBoxTankShape";
			this.comboBoxTankShape.Size = new System.Drawing.Size(151, 23);
			this.comboBoxTankShape.TabIndex = 6;
			this.comboBoxTankShape.SelectedIndexChanged += new System.EventHandler(this.comboBoxTankShape_SelectedIndexChanged);
			// 
			// errorProviderFlowMonitor
			// 
			this.errorProviderFlowMonitor.ContainerControl = this;
			// 
			// groupBox4
			// 
			this.groupBox4.BackColor = System.Drawing.SystemColors.Control;
			this.groupBox4.Controls.Add(this.maskedTextBoxStorageTankFillLevel);
			this.groupBox4.Controls.Add(this.maskedTextBoxDerivedOutflow);
			this.groupBox4.Controls.Add(this.maskedTextBoxDerivedInflow);
			this.groupBox4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBox4.Location = new System.Drawing.Point(362, 195);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(365, 58);
			this.groupBox4.TabIndex = 69;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Flow";
			// 
			// maskedTextBoxDerivedInflow
			// 
			this.maskedTextBoxDerivedInflow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
			this.maskedTextBoxDerivedInflow.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.maskedTextBoxDerivedInflow.Location = new System.Drawing.Point(41, 18);
			this.maskedTextBoxDerivedInflow.Name = "maskedTextBoxDerivedInflow";
			this.maskedTextBoxDerivedInflow.ReadOnly = true;
			this.maskedTextBoxDerivedInflow.Size = new System.Drawing.Size(100, 21);
			this.maskedTextBoxDerivedInflow.TabIndex = 7;
			this.maskedTextBoxDerivedInflow.Text = "0";
			// 
			// maskedTextBoxDerivedOutflow
			// 
			this.maskedTextBoxDerivedOutflow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
			this.maskedTextBoxDerivedOutflow.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.maskedTextBoxDerivedOutflow.Location = new System.Drawing.Point(147, 18);
			this.maskedTextBoxDerivedOutflow.Name = "maskedTextBoxDerivedOutflow";
			this.maskedTextBoxDerivedOutflow.ReadOnly = true;
			this.maskedTextBoxDerivedOutflow.Size = new System.Drawing.Size(100, 21);
			this.maskedTextBoxDerivedOutflow.TabIndex = 7;
			this.maskedTextBoxDerivedOutflow.Text = "0";
			// 
			// maskedTextBoxStorageTankFillLevel
			// 
			this.maskedTextBoxStorageTankFillLevel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
			this.maskedTextBoxStorageTankFillLevel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.maskedTextBoxStorageTankFillLevel.Location = new System.Drawing.Point(253, 18);
			this.maskedTextBoxStorageTankFillLevel.Name = "maskedTextBoxStorageTankFillLevel";
			this.maskedTextBoxStorageTankFillLevel.ReadOnly = true;
			this.maskedTextBoxStorageTankFillLevel.Size = new System.Drawing.Size(100, 21);
			this.maskedTextBoxStorageTankFillLevel.TabIndex = 8;
			this.maskedTextBoxStorageTankFillLevel.Text = "0";
			// 
			// FlowApplications
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tabFlowApps);
			this.Name = "FlowApplications";
			this.Size = new System.Drawing.Size(796, 340);
			this.Load += new System.EventHandler(this.FlowApplications_Load);
			this.ParentChanged += new System.EventHandler(this.FlowApplications_ParentChanged);
			this.tabPageMonitorConfig.ResumeLayout(false);
			this.tableLayoutPanel7.ResumeLayout(false);
			this.tableLayoutPanel7.PerformLayout();
			this.tableLayoutPanelInFlowrate.ResumeLayout(false);
			this.tableLayoutPanelInFlowrate.PerformLayout();
			this.groupBoxInflow.ResumeLayout(false);
			this.tableLayoutPanelInFlow.ResumeLayout(false);
			this.tableLayoutPanelInFlow.PerformLayout();
			this.groupBoxOutFlow.ResumeLayout(false);
			this.tableLayoutPanelOutFlow.ResumeLayout(false);
			this.tableLayoutPanelOutFlow.PerformLayout();
			this.tabPageFlowAppConfig.ResumeLayout(false);
			this.groupBoxDataSources.ResumeLayout(false);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.groupBoxSelectAnalogueIP02.ResumeLayout(false);
			this.tableLayoutPanel4.ResumeLayout(false);
			this.groupBoxSelectAnalogueIP01.ResumeLayout(false);
			this.tableLayoutPanel6.ResumeLayout(false);
			this.groupBoxScalingAndUnits.ResumeLayout(false);
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel2.PerformLayout();
			this.tabFlowApps.ResumeLayout(false);
			this.tabPageMeasuredOutflow.ResumeLayout(false);
			this.groupBoxPower.ResumeLayout(false);
			this.groupBoxPower.PerformLayout();
			this.groupBoxOutFlowrate.ResumeLayout(false);
			this.groupBoxOutFlowrate.PerformLayout();
			this.groupBoxEfficiency.ResumeLayout(false);
			this.groupBoxEfficiency.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.tableLayoutPanel5.ResumeLayout(false);
			this.tableLayoutPanel5.PerformLayout();
			this.tabPageMeasuredInflow.ResumeLayout(false);
			this.groupBoxInFlowrate.ResumeLayout(false);
			this.groupBoxInFlowrate.PerformLayout();
			this.groupBox5.ResumeLayout(false);
			this.tableLayoutPanel3.ResumeLayout(false);
			this.tableLayoutPanel3.PerformLayout();
			this.tabPageDerivedFlow.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.tableLayoutPanel10.ResumeLayout(false);
			this.tableLayoutPanel10.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.tableLayoutPanel9.ResumeLayout(false);
			this.tableLayoutPanel9.PerformLayout();
			this.groupBoxWellVolume.ResumeLayout(false);
			this.groupBoxWellVolume.PerformLayout();
			this.groupBoxTankShape.ResumeLayout(false);
			this.tableLayoutPanel8.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.errorProviderFlowMonitor)).EndInit();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.ResumeLayout(false);

		}
	}
}
