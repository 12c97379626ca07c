using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DeraggerSoftware
{
    public partial class AntiRagging : UserControl
    {
        /// <summary>
        /// Builds the anti ragging tabs and their controls.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            checkBoxEnable = new CheckBox();
            labelEnable = new Label();
            labelDebounce = new Label();
            labelForwardTime = new Label();
            labelSetPoint = new Label();
            labelCurrent = new Label();
            labelReverseTime = new Label();
            labelStoppingTime = new Label();
            labelNumberBeforeTrip = new Label();
            labelNumberOfCycles = new Label();
            btnStop = new Button();
            btnRun = new Button();
            maskedTBCurrent = new MaskedTextBox();
            maskedTBSoftStartDelay = new MaskedTextBox();
            maskedTBStoppingTime = new MaskedTextBox();
            maskedTBReverseTime = new MaskedTextBox();
            labelSoftStartDelay = new Label();
            maskedTBNumberBeforeTrip = new MaskedTextBox();
            tableLayoutAntiRaggingPanel01 = new TableLayoutPanel();
            maskedTextBoxIndicTimeout = new MaskedTextBox();
            label25 = new Label();
            maskedTextBoxActiveSPHigh = new MaskedTextBox();
            maskedTextBoxActiveSPLow = new MaskedTextBox();
            labelActiveSetpoints = new Label();
            maskedTBHighSetPoint = new MaskedTextBox();
            maskedTBNumberOfCycles = new MaskedTextBox();
            maskedTBForwardTime = new MaskedTextBox();
            maskedTBDebounce = new MaskedTextBox();
            labelLowSetpoint = new Label();
            maskedTBLowSetPoint = new MaskedTextBox();
            maskedTextBoxCleanRequested = new MaskedTextBox();
            toolTipAntiRagging = new ToolTip(components);
            errorProviderAntiRagging = new ErrorProvider(components);
            tabControlAntiRagging = new TabControl();
            tabPageNormal = new TabPage();
            panel6 = new Panel();
            tableLayoutPanel9 = new TableLayoutPanel();
            panel5 = new Panel();
            tableLayoutPanelStartAndTimedCleansEnabled = new TableLayoutPanel();
            tableLayoutPanel4 = new TableLayoutPanel();
            labelCleanInhibitStatus = new Label();
            label20 = new Label();
            panelRunStop = new Panel();
            tableLayoutPanel6 = new TableLayoutPanel();
            label21 = new Label();
            labelDynamicSetPointEnabledStatus = new Label();
            label3 = new Label();
            lblStatus = new Label();
            panelCleanMonitor = new Panel();
            tableLayoutPanel5 = new TableLayoutPanel();
            comboBoxCleanAlarmModeConfig = new ComboBox();
            label18 = new Label();
            tableLayoutUCPanel = new TableLayoutPanel();
            tableLayoutPanel1 = new TableLayoutPanel();
            tableLayoutPanel2 = new TableLayoutPanel();
            radioButtonCleanAlarm = new RadioButton();
            radioButtonCleanTrip = new RadioButton();
            labelCleansAction = new Label();
            panelAntiRaggingParams = new Panel();
            panelRTAntiRagging = new Panel();
            tableLayoutPanelAntiRaggingEnabled = new TableLayoutPanel();
            tableLayoutPanelRTInhibitStatus = new TableLayoutPanel();
            labelAntiRaggingInhibitStatus = new Label();
            label19 = new Label();
            labelDynamicSPEnable = new Label();
            labelSelectiveSPEnable = new Label();
            checkBoxDynamicSetPointsEnabled = new CheckBox();
            checkBoxSelectedSPEnabled = new CheckBox();
            tabPageCleanOnStart = new TabPage();
            groupBoxOnStartCleans = new GroupBox();
            tableLayoutPanelCleanOnStart = new TableLayoutPanel();
            labelCleanOnStartUp = new Label();
            checkBoxCleanOnStartUp = new CheckBox();
            label2 = new Label();
            label4 = new Label();
            label5 = new Label();
            label6 = new Label();
            maskedTBCOSReverseTime = new MaskedTextBox();
            maskedTBCOSStoppingTime = new MaskedTextBox();
            maskedTBCOSNumberOfCycles = new MaskedTextBox();
            maskedTBCOSForwardTime = new MaskedTextBox();
            groupBoxTimedCleans = new GroupBox();
            tableLayoutPanelTimedClean = new TableLayoutPanel();
            checkBoxTimedCleanEnable = new CheckBox();
            maskedTextBoxTimedCleanPeriod = new MaskedTextBox();
            labelTimedClean = new Label();
            label1 = new Label();
            tabPageSelectiveSP = new TabPage();
            tableLayoutPanelSelectiveSP = new TableLayoutPanel();
            label7 = new Label();
            MaskedTBSelectiveSetPointLo = new MaskedTextBox();
            label22 = new Label();
            MaskedTBSelectiveSetPointHi = new MaskedTextBox();
            tabPageDynamicSP = new TabPage();
            panel4 = new Panel();
            tableLayoutPanel12 = new TableLayoutPanel();
            maskedTBAnaIPPercent = new MaskedTextBox();
            labelAna = new Label();
            label15 = new Label();
            maskedTBMeasuredFrequency = new MaskedTextBox();
            label16 = new Label();
            maskedMeasuredVoltage = new MaskedTextBox();
            label17 = new Label();
            maskedTBCurrent2 = new MaskedTextBox();
            panel1 = new Panel();
            tableLayoutPanelActiveSetpoints = new TableLayoutPanel();
            tableLayoutPanel11 = new TableLayoutPanel();
            label12 = new Label();
            maskedTextBoxActiveSetpointHigh = new MaskedTextBox();
            label13 = new Label();
            maskedTextBoxActiveSetpointLow = new MaskedTextBox();
            label14 = new Label();
            panel3 = new Panel();
            tableLayoutPanel10 = new TableLayoutPanel();
            comboBoxDynamicSPType = new ComboBox();
            maskedTextBoxSPHigh = new MaskedTextBox();
            labelDynamicSPSelect = new Label();
            maskedTextBoxSPLow = new MaskedTextBox();
            label10 = new Label();
            label11 = new Label();
            labelAddThreshold = new Label();
            maskedTextBoxNewThreshold = new MaskedTextBox();
            buttonAdd = new Button();
            labelThreshold = new Label();
            buttonAutoSample = new Button();
            panel2 = new Panel();
            tableLayoutPanelHeader = new TableLayoutPanel();
            labelAltHiSp = new Label();
            labelAltLoSp = new Label();
            label8 = new Label();
            labelRangeHigh = new Label();
            labelRangeLow = new Label();
            label9 = new Label();
            labelHiSp = new Label();
            tableLayoutPanel7 = new TableLayoutPanel();
            buttonEnd = new Button();
            buttonRight = new Button();
            tableLayoutPanel8 = new TableLayoutPanel();
            buttonLeft = new Button();
            buttonHome = new Button();
            tableLayoutAntiRaggingPanel02 = new TableLayoutPanel();
            tabPageAdvanced = new TabPage();
            tableLayoutPanel3 = new TableLayoutPanel();
            labelVSDControlEnable = new Label();
            checkBoxVSDControlEnabled = new CheckBox();
            labelCleanCycleLogging = new Label();
            checkBoxCleanCycleLogging = new CheckBox();
            maskedTextBoxAntiRaggingStartDelay = new MaskedTextBox();
            labelAntiRaggingStartDelay = new Label();
            tabPageCurrentTrend = new TabPage();
            button2 = new Button();
            toolTipCurrentSP = new ToolTip(components);
            toolTipDynamicSetpoints = new ToolTip(components);
            toolTipVoltageSP = new ToolTip(components);
            errorProviderDynamicSetpoints = new ErrorProvider(components);
            toolTipFrequencySP = new ToolTip(components);
            toolTipAna01SP = new ToolTip(components);
            toolTipAna02SP = new ToolTip(components);
            tableLayoutAntiRaggingPanel01.SuspendLayout();
            ((ISupportInitialize)(errorProviderAntiRagging)).BeginInit();
            tabControlAntiRagging.SuspendLayout();
            tabPageNormal.SuspendLayout();
            panel6.SuspendLayout();
            panel5.SuspendLayout();
            tableLayoutPanelStartAndTimedCleansEnabled.SuspendLayout();
            tableLayoutPanel4.SuspendLayout();
            panelRunStop.SuspendLayout();
            tableLayoutPanel6.SuspendLayout();
            panelCleanMonitor.SuspendLayout();
            tableLayoutPanel5.SuspendLayout();
            tableLayoutUCPanel.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            panelAntiRaggingParams.SuspendLayout();
            panelRTAntiRagging.SuspendLayout();
            tableLayoutPanelAntiRaggingEnabled.SuspendLayout();
            tableLayoutPanelRTInhibitStatus.SuspendLayout();
            tabPageCleanOnStart.SuspendLayout();
            groupBoxOnStartCleans.SuspendLayout();
            tableLayoutPanelCleanOnStart.SuspendLayout();
            groupBoxTimedCleans.SuspendLayout();
            tableLayoutPanelTimedClean.SuspendLayout();
            tabPageSelectiveSP.SuspendLayout();
            tableLayoutPanelSelectiveSP.SuspendLayout();
            tabPageDynamicSP.SuspendLayout();
            panel4.SuspendLayout();
            tableLayoutPanel12.SuspendLayout();
            panel1.SuspendLayout();
            tableLayoutPanelActiveSetpoints.SuspendLayout();
            tableLayoutPanel11.SuspendLayout();
            panel3.SuspendLayout();
            tableLayoutPanel10.SuspendLayout();
            panel2.SuspendLayout();
            tableLayoutPanelHeader.SuspendLayout();
            tableLayoutPanel7.SuspendLayout();
            tableLayoutPanel8.SuspendLayout();
            tabPageAdvanced.SuspendLayout();
            tableLayoutPanel3.SuspendLayout();
            tabPageCurrentTrend.SuspendLayout();
            ((ISupportInitialize)(errorProviderDynamicSetpoints)).BeginInit();
            SuspendLayout();
            // 
            // checkBoxEnable
            // 
            checkBoxEnable.Anchor = AnchorStyles.Left;
            checkBoxEnable.AutoSize = true;
            checkBoxEnable.Location = new Point(189, 6);
            checkBoxEnable.Name = "checkBoxEnable";
            checkBoxEnable.Size = new Size(15, 14);
            checkBoxEnable.TabIndex = 1;
            checkBoxEnable.UseVisualStyleBackColor = true;
            checkBoxEnable.CheckedChanged += new EventHandler(checkBoxEnable_CheckedChanged);
            // 
            // labelEnable
            // 
            labelEnable.Anchor = AnchorStyles.Left;
            labelEnable.AutoSize = true;
            labelEnable.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            labelEnable.Location = new Point(3, 5);
            labelEnable.Name = "labelEnable";
            labelEnable.Size = new Size(176, 15);
            labelEnable.TabIndex = 0;
            labelEnable.Text = "Real time anti ragging enabled";
            // 
            // labelDebounce
            // 
            labelDebounce.Anchor = AnchorStyles.Left;
            labelDebounce.AutoSize = true;
            labelDebounce.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            labelDebounce.Location = new Point(3, 109);
            labelDebounce.Name = "labelDebounce";
            labelDebounce.Size = new Size(81, 15);
            labelDebounce.TabIndex = 0;
            labelDebounce.Text = "Debounce (s)";
            // 
            // labelForwardTime
            // 
            labelForwardTime.Anchor = AnchorStyles.Left;
            labelForwardTime.AutoSize = true;
            labelForwardTime.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            labelForwardTime.Location = new Point(3, 135);
            labelForwardTime.Name = "labelForwardTime";
            labelForwardTime.Size = new Size(96, 15);
            labelForwardTime.TabIndex = 0;
            labelForwardTime.Text = "Forward time (s)";
            // 
            // labelSetPoint
            // 
            labelSetPoint.Anchor = AnchorStyles.Left;
            labelSetPoint.AutoSize = true;
            labelSetPoint.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            labelSetPoint.Location = new Point(3, 5);
            labelSetPoint.Name = "labelSetPoint";
            labelSetPoint.Size = new Size(100, 15);
            labelSetPoint.TabIndex = 0;
            labelSetPoint.Text = "High set point (A)";
            // 
            // labelCurrent
            // 
            labelCurrent.Anchor = AnchorStyles.Left;
            labelCurrent.AutoSize = true;
            labelCurrent.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            labelCurrent.Location = new Point(3, 57);
            labelCurrent.Name = "labelCurrent";
            labelCurrent.Size = new Size(65, 15);
            labelCurrent.TabIndex = 0;
            labelCurrent.Text = "Current (A)";
            // 
            // labelReverseTime
            // 
            labelReverseTime.Anchor = AnchorStyles.Left;
            labelReverseTime.AutoSize = true;
            labelReverseTime.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            labelReverseTime.Location = new Point(3, 161);
            labelReverseTime.Name = "labelReverseTime";
            labelReverseTime.Size = new Size(96, 15);
            labelReverseTime.TabIndex = 0;
            labelReverseTime.Text = "Reverse time (s)";
            // 
            // labelStoppingTime
            // 
            labelStoppingTime.Anchor = AnchorStyles.Left;
            labelStoppingTime.AutoSize = true;
            labelStoppingTime.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            labelStoppingTime.Location = new Point(3, 187);
            labelStoppingTime.Name = "labelStoppingTime";
            labelStoppingTime.Size = new Size(100, 15);
            labelStoppingTime.TabIndex = 0;
            labelStoppingTime.Text = "Stopping time (s)";
            // 
            // labelNumberBeforeTrip
            // 
            labelNumberBeforeTrip.Anchor = AnchorStyles.Left;
            labelNumberBeforeTrip.AutoSize = true;
            labelNumberBeforeTrip.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            labelNumberBeforeTrip.Location = new Point(3, 9);
            labelNumberBeforeTrip.Name = "labelNumberBeforeTrip";
            labelNumberBeforeTrip.Size = new Size(142, 15);
            labelNumberBeforeTrip.TabIndex = 0;
            labelNumberBeforeTrip.Text = "Cleans before Trip/Alarm";
            // 
            // labelNumberOfCycles
            // 
            labelNumberOfCycles.Anchor = AnchorStyles.Left;
            labelNumberOfCycles.AutoSize = true;
            labelNumberOfCycles.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            labelNumberOfCycles.Location = new Point(3, 213);
            labelNumberOfCycles.Name = "labelNumberOfCycles";
            labelNumberOfCycles.Size = new Size(101, 15);
            labelNumberOfCycles.TabIndex = 0;
            labelNumberOfCycles.Text = "Number of cycles";
            // 
            // btnStop
            // 
            btnStop.Anchor = AnchorStyles.Left;
            btnStop.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            btnStop.Location = new Point(123, 88);
            btnStop.Name = "btnStop";
            btnStop.Size = new Size(85, 25);
            btnStop.TabIndex = 1;
            btnStop.Text = "Stop";
            btnStop.UseVisualStyleBackColor = true;
            btnStop.Click += new EventHandler(btnStop_Click);
            // 
            // btnRun
            // 
            btnRun.Anchor = AnchorStyles.Left;
            btnRun.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            btnRun.Location = new Point(3, 88);
            btnRun.Name = "btnRun";
            btnRun.Size = new Size(85, 25);
            btnRun.TabIndex = 0;
            btnRun.Text = "Run";
            btnRun.UseVisualStyleBackColor = true;
            btnRun.Click += new EventHandler(btnRun_Click);
            // 
            // maskedTBCurrent
            // 
            maskedTBCurrent.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            maskedTBCurrent.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            maskedTBCurrent.Location = new Point(123, 55);
            maskedTBCurrent.Name = "maskedTBCurrent";
            maskedTBCurrent.ReadOnly = true;
            maskedTBCurrent.Size = new Size(94, 21);
            maskedTBCurrent.TabIndex = 3;
            maskedTBCurrent.TabStop = false;
            maskedTBCurrent.Text = "0";
            // 
            // maskedTBSoftStartDelay
            // 
            maskedTBSoftStartDelay.Anchor = AnchorStyles.Left;
            maskedTBSoftStartDelay.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            maskedTBSoftStartDelay.Location = new Point(225, 87);
            maskedTBSoftStartDelay.Name = "maskedTBSoftStartDelay";
            maskedTBSoftStartDelay.Size = new Size(74, 21);
            maskedTBSoftStartDelay.TabIndex = 10;
            maskedTBSoftStartDelay.Text = "0";
            maskedTBSoftStartDelay.TextChanged += new EventHandler(maskedTBSoftStartDelay_TextChanged);
            // 
            // maskedTBStoppingTime
            // 
            maskedTBStoppingTime.Anchor = AnchorStyles.Left;
            maskedTBStoppingTime.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            maskedTBStoppingTime.Location = new Point(130, 185);
            maskedTBStoppingTime.Name = "maskedTBStoppingTime";
            maskedTBStoppingTime.Size = new Size(62, 21);
            maskedTBStoppingTime.TabIndex = 6;
            maskedTBStoppingTime.Text = "0";
            maskedTBStoppingTime.TextChanged += new EventHandler(maskedTBStoppingTime_TextChanged);
            // 
            // maskedTBReverseTime
            // 
            maskedTBReverseTime.Anchor = AnchorStyles.Left;
            maskedTBReverseTime.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            maskedTBReverseTime.Location = new Point(130, 159);
            maskedTBReverseTime.Name = "maskedTBReverseTime";
            maskedTBReverseTime.Size = new Size(62, 21);
            maskedTBReverseTime.TabIndex = 5;
            maskedTBReverseTime.Text = "0";
            maskedTBReverseTime.TextChanged += new EventHandler(maskedTBReverseTime_TextChanged);
            // 
            // labelSoftStartDelay
            // 
            labelSoftStartDelay.Anchor = AnchorStyles.Left;
            labelSoftStartDelay.AutoSize = true;
            labelSoftStartDelay.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            labelSoftStartDelay.Location = new Point(3, 90);
            labelSoftStartDelay.Name = "labelSoftStartDelay";
            labelSoftStartDelay.Size = new Size(107, 15);
            labelSoftStartDelay.TabIndex = 2;
            labelSoftStartDelay.Text = "Soft Start Delay (s)";
            // 
            // maskedTBNumberBeforeTrip
            // 
            maskedTBNumberBeforeTrip.Anchor = AnchorStyles.Left;
            maskedTBNumberBeforeTrip.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            maskedTBNumberBeforeTrip.Location = new Point(151, 6);
            maskedTBNumberBeforeTrip.Name = "maskedTBNumberBeforeTrip";
            maskedTBNumberBeforeTrip.Size = new Size(64, 21);
            maskedTBNumberBeforeTrip.TabIndex = 2;
            maskedTBNumberBeforeTrip.Text = "0";
            maskedTBNumberBeforeTrip.TextChanged += new EventHandler(maskedTBNumberBeforeTrip_TextChanged);
            // 
            // tableLayoutAntiRaggingPanel01
            // 
            tableLayoutAntiRaggingPanel01.BackColor = SystemColors.Control;
            tableLayoutAntiRaggingPanel01.BackgroundImageLayout = ImageLayout.None;
            tableLayoutAntiRaggingPanel01.ColumnCount = 2;
            tableLayoutAntiRaggingPanel01.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 127F));
            tableLayoutAntiRaggingPanel01.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 79F));
            tableLayoutAntiRaggingPanel01.Controls.Add(maskedTextBoxIndicTimeout, 0, 9);
            tableLayoutAntiRaggingPanel01.Controls.Add(label25, 0, 3);
            tableLayoutAntiRaggingPanel01.Controls.Add(maskedTextBoxActiveSPHigh, 1, 2);
            tableLayoutAntiRaggingPanel01.Controls.Add(maskedTextBoxActiveSPLow, 1, 3);
            tableLayoutAntiRaggingPanel01.Controls.Add(labelSetPoint, 0, 0);
            tableLayoutAntiRaggingPanel01.Controls.Add(labelActiveSetpoints, 0, 2);
            tableLayoutAntiRaggingPanel01.Controls.Add(maskedTBHighSetPoint, 1, 0);
            tableLayoutAntiRaggingPanel01.Controls.Add(labelNumberOfCycles, 0, 8);
            tableLayoutAntiRaggingPanel01.Controls.Add(maskedTBNumberOfCycles, 1, 8);
            tableLayoutAntiRaggingPanel01.Controls.Add(labelStoppingTime, 0, 7);
            tableLayoutAntiRaggingPanel01.Controls.Add(maskedTBStoppingTime, 1, 7);
            tableLayoutAntiRaggingPanel01.Controls.Add(labelReverseTime, 0, 6);
            tableLayoutAntiRaggingPanel01.Controls.Add(maskedTBReverseTime, 1, 6);
            tableLayoutAntiRaggingPanel01.Controls.Add(labelForwardTime, 0, 5);
            tableLayoutAntiRaggingPanel01.Controls.Add(maskedTBForwardTime, 1, 5);
            tableLayoutAntiRaggingPanel01.Controls.Add(labelDebounce, 0, 4);
            tableLayoutAntiRaggingPanel01.Controls.Add(maskedTBDebounce, 1, 4);
            tableLayoutAntiRaggingPanel01.Controls.Add(labelLowSetpoint, 0, 1);
            tableLayoutAntiRaggingPanel01.Controls.Add(maskedTBLowSetPoint, 1, 1);
            tableLayoutAntiRaggingPanel01.Controls.Add(maskedTextBoxCleanRequested, 1, 9);
            tableLayoutAntiRaggingPanel01.Location = new Point(5, 5);
            tableLayoutAntiRaggingPanel01.Name = "tableLayoutAntiRaggingPanel01";
            tableLayoutAntiRaggingPanel01.RowCount = 10;
            tableLayoutAntiRaggingPanel01.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            tableLayoutAntiRaggingPanel01.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            tableLayoutAntiRaggingPanel01.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            tableLayoutAntiRaggingPanel01.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            tableLayoutAntiRaggingPanel01.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            tableLayoutAntiRaggingPanel01.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            tableLayoutAntiRaggingPanel01.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            tableLayoutAntiRaggingPanel01.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            tableLayoutAntiRaggingPanel01.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            tableLayoutAntiRaggingPanel01.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            tableLayoutAntiRaggingPanel01.Size = new Size(197, 273);
            tableLayoutAntiRaggingPanel01.TabIndex = 0;
            // 
            // maskedTextBoxIndicTimeout
            // 
            maskedTextBoxIndicTimeout.Anchor = AnchorStyles.Left;
            maskedTextBoxIndicTimeout.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            maskedTextBoxIndicTimeout.Location = new Point(3, 243);
            maskedTextBoxIndicTimeout.Name = "maskedTextBoxIndicTimeout";
            maskedTextBoxIndicTimeout.ReadOnly = true;
            maskedTextBoxIndicTimeout.Size = new Size(62, 21);
            maskedTextBoxIndicTimeout.TabIndex = 18;
            maskedTextBoxIndicTimeout.Text = "0";
            // 
            // label25
            // 
            label25.Anchor = AnchorStyles.Left;
            label25.AutoSize = true;
            label25.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label25.Location = new Point(3, 83);
            label25.Name = "label25";
            label25.Size = new Size(119, 15);
            label25.TabIndex = 16;
            label25.Text = "Active setpoint Lo (A)";
            label25.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // maskedTextBoxActiveSPHigh
            // 
            maskedTextBoxActiveSPHigh.Anchor = AnchorStyles.Left;
            maskedTextBoxActiveSPHigh.Enabled = false;
            maskedTextBoxActiveSPHigh.Location = new Point(130, 55);
            maskedTextBoxActiveSPHigh.Name = "maskedTextBoxActiveSPHigh";
            maskedTextBoxActiveSPHigh.Size = new Size(62, 21);
            maskedTextBoxActiveSPHigh.TabIndex = 12;
            maskedTextBoxActiveSPHigh.Text = "0";
            // 
            // maskedTextBoxActiveSPLow
            // 
            maskedTextBoxActiveSPLow.Anchor = AnchorStyles.Left;
            maskedTextBoxActiveSPLow.Enabled = false;
            maskedTextBoxActiveSPLow.Location = new Point(130, 81);
            maskedTextBoxActiveSPLow.Name = "maskedTextBoxActiveSPLow";
            maskedTextBoxActiveSPLow.Size = new Size(62, 21);
            maskedTextBoxActiveSPLow.TabIndex = 15;
            maskedTextBoxActiveSPLow.Text = "0";
            // 
            // labelActiveSetpoints
            // 
            labelActiveSetpoints.Anchor = AnchorStyles.Left;
            labelActiveSetpoints.AutoSize = true;
            labelActiveSetpoints.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            labelActiveSetpoints.Location = new Point(3, 57);
            labelActiveSetpoints.Name = "labelActiveSetpoints";
            labelActiveSetpoints.Size = new Size(117, 15);
            labelActiveSetpoints.TabIndex = 15;
            labelActiveSetpoints.Text = "Active setpoint Hi (A)";
            labelActiveSetpoints.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // maskedTBHighSetPoint
            // 
            maskedTBHighSetPoint.Anchor = AnchorStyles.Left;
            maskedTBHighSetPoint.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            maskedTBHighSetPoint.Location = new Point(130, 3);
            maskedTBHighSetPoint.Name = "maskedTBHighSetPoint";
            maskedTBHighSetPoint.Size = new Size(62, 21);
            maskedTBHighSetPoint.TabIndex = 2;
            maskedTBHighSetPoint.Text = "0";
            maskedTBHighSetPoint.TextChanged += new EventHandler(maskedTBSetPoint_TextChanged);
            // 
            // maskedTBNumberOfCycles
            // 
            maskedTBNumberOfCycles.Anchor = AnchorStyles.Left;
            maskedTBNumberOfCycles.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            maskedTBNumberOfCycles.Location = new Point(130, 211);
            maskedTBNumberOfCycles.Name = "maskedTBNumberOfCycles";
            maskedTBNumberOfCycles.Size = new Size(62, 21);
            maskedTBNumberOfCycles.TabIndex = 7;
            maskedTBNumberOfCycles.Text = "0";
            maskedTBNumberOfCycles.TextChanged += new EventHandler(maskedTBNumberOfCycles_TextChanged);
            // 
            // maskedTBForwardTime
            // 
            maskedTBForwardTime.Anchor = AnchorStyles.Left;
            maskedTBForwardTime.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            maskedTBForwardTime.Location = new Point(130, 133);
            maskedTBForwardTime.Name = "maskedTBForwardTime";
            maskedTBForwardTime.Size = new Size(62, 21);
            maskedTBForwardTime.TabIndex = 4;
            maskedTBForwardTime.Text = "0";
            maskedTBForwardTime.TextChanged += new EventHandler(maskedTBForwardTime_TextChanged);
            // 
            // maskedTBDebounce
            // 
            maskedTBDebounce.Anchor = AnchorStyles.Left;
            maskedTBDebounce.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            maskedTBDebounce.Location = new Point(130, 107);
            maskedTBDebounce.Name = "maskedTBDebounce";
            maskedTBDebounce.Size = new Size(62, 21);
            maskedTBDebounce.TabIndex = 3;
            maskedTBDebounce.Text = "0";
            maskedTBDebounce.TextChanged += new EventHandler(maskedTBDebounce_TextChanged);
            // 
            // labelLowSetpoint
            // 
            labelLowSetpoint.Anchor = AnchorStyles.Left;
            labelLowSetpoint.AutoSize = true;
            labelLowSetpoint.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            labelLowSetpoint.Location = new Point(3, 31);
            labelLowSetpoint.Name = "labelLowSetpoint";
            labelLowSetpoint.Size = new Size(97, 15);
            labelLowSetpoint.TabIndex = 8;
            labelLowSetpoint.Text = "Low set point (A)";
            // 
            // maskedTBLowSetPoint
            // 
            maskedTBLowSetPoint.Anchor = AnchorStyles.Left;
            maskedTBLowSetPoint.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            maskedTBLowSetPoint.Location = new Point(130, 29);
            maskedTBLowSetPoint.Name = "maskedTBLowSetPoint";
            maskedTBLowSetPoint.Size = new Size(62, 21);
            maskedTBLowSetPoint.TabIndex = 9;
            maskedTBLowSetPoint.Text = "0";
            maskedTBLowSetPoint.TextChanged += new EventHandler(maskedTBLowSetPoint_TextChanged);
            // 
            // maskedTextBoxCleanRequested
            // 
            maskedTextBoxCleanRequested.Anchor = AnchorStyles.Left;
            maskedTextBoxCleanRequested.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            maskedTextBoxCleanRequested.Location = new Point(130, 243);
            maskedTextBoxCleanRequested.Name = "maskedTextBoxCleanRequested";
            maskedTextBoxCleanRequested.ReadOnly = true;
            maskedTextBoxCleanRequested.Size = new Size(62, 21);
            maskedTextBoxCleanRequested.TabIndex = 17;
            maskedTextBoxCleanRequested.Text = "0";
            // 
            // toolTipAntiRagging
            // 
            toolTipAntiRagging.AutoPopDelay = 8000;
            toolTipAntiRagging.InitialDelay = 250;
            toolTipAntiRagging.IsBalloon = true;
            toolTipAntiRagging.ReshowDelay = 100;
            // 
            // errorProviderAntiRagging
            // 
            errorProviderAntiRagging.ContainerControl = this;
            // 
            // tabControlAntiRagging
            // 
            tabControlAntiRagging.Appearance = TabAppearance.FlatButtons;
            tabControlAntiRagging.Controls.Add(tabPageNormal);
            tabControlAntiRagging.Controls.Add(tabPageCleanOnStart);
            tabControlAntiRagging.Controls.Add(tabPageSelectiveSP);
            tabControlAntiRagging.Controls.Add(tabPageDynamicSP);
            tabControlAntiRagging.Controls.Add(tabPageAdvanced);
            tabControlAntiRagging.Controls.Add(tabPageCurrentTrend);
            tabControlAntiRagging.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            tabControlAntiRagging.Location = new Point(9, 3);
            tabControlAntiRagging.Name = "tabControlAntiRagging";
            tabControlAntiRagging.SelectedIndex = 0;
            tabControlAntiRagging.Size = new Size(776, 322);
            tabControlAntiRagging.TabIndex = 0;
            // 
            // tabPageNormal
            // 
            tabPageNormal.Controls.Add(panel6);
            tabPageNormal.Controls.Add(panel5);
            tabPageNormal.Controls.Add(panelRunStop);
            tabPageNormal.Controls.Add(panelCleanMonitor);
            tabPageNormal.Controls.Add(panelAntiRaggingParams);
            tabPageNormal.Controls.Add(panelRTAntiRagging);
            tabPageNormal.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            tabPageNormal.Location = new Point(4, 27);
            tabPageNormal.Name = "tabPageNormal";
            tabPageNormal.Padding = new Padding(3);
            tabPageNormal.Size = new Size(768, 291);
            tabPageNormal.TabIndex = 0;
            tabPageNormal.Text = "Anti Ragging";
            tabPageNormal.UseVisualStyleBackColor = true;
            tabPageNormal.Enter += new EventHandler(tabPageNormal_Enter);
            // 
            // panel6
            // 
            panel6.BorderStyle = BorderStyle.FixedSingle;
            panel6.Controls.Add(tableLayoutPanel9);
            panel6.Location = new Point(6, 249);
            panel6.Name = "panel6";
            panel6.Size = new Size(252, 25);
            panel6.TabIndex = 12;
            panel6.Visible = false;
            // 
            // tableLayoutPanel9
            // 
            tableLayoutPanel9.BackColor = SystemColors.Control;
            tableLayoutPanel9.BackgroundImageLayout = ImageLayout.None;
            tableLayoutPanel9.ColumnCount = 2;
            tableLayoutPanel9.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 186F));
            tableLayoutPanel9.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 64F));
            tableLayoutPanel9.Location = new Point(5, 3);
            tableLayoutPanel9.Name = "tableLayoutPanel9";
            tableLayoutPanel9.RowCount = 2;
            tableLayoutPanel9.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            tableLayoutPanel9.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            tableLayoutPanel9.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel9.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel9.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel9.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel9.Size = new Size(241, 10);
            tableLayoutPanel9.TabIndex = 4;
            // 
            // panel5
            // 
            panel5.BorderStyle = BorderStyle.FixedSingle;
            panel5.Controls.Add(tableLayoutPanelStartAndTimedCleansEnabled);
            panel5.Location = new Point(6, 140);
            panel5.Name = "panel5";
            panel5.Size = new Size(252, 103);
            panel5.TabIndex = 5;
            // 
            // tableLayoutPanelStartAndTimedCleansEnabled
            // 
            tableLayoutPanelStartAndTimedCleansEnabled.BackColor = SystemColors.Control;
            tableLayoutPanelStartAndTimedCleansEnabled.BackgroundImageLayout = ImageLayout.None;
            tableLayoutPanelStartAndTimedCleansEnabled.ColumnCount = 2;
            tableLayoutPanelStartAndTimedCleansEnabled.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 186F));
            tableLayoutPanelStartAndTimedCleansEnabled.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 64F));
            tableLayoutPanelStartAndTimedCleansEnabled.Controls.Add(tableLayoutPanel4, 0, 2);
            tableLayoutPanelStartAndTimedCleansEnabled.Location = new Point(5, 3);
            tableLayoutPanelStartAndTimedCleansEnabled.Name = "tableLayoutPanelStartAndTimedCleansEnabled";
            tableLayoutPanelStartAndTimedCleansEnabled.RowCount = 3;
            tableLayoutPanelStartAndTimedCleansEnabled.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            tableLayoutPanelStartAndTimedCleansEnabled.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            tableLayoutPanelStartAndTimedCleansEnabled.RowStyles.Add(new RowStyle(SizeType.Absolute, 32F));
            tableLayoutPanelStartAndTimedCleansEnabled.Size = new Size(241, 85);
            tableLayoutPanelStartAndTimedCleansEnabled.TabIndex = 4;
            // 
            // tableLayoutPanel4
            // 
            tableLayoutPanel4.BackColor = SystemColors.Control;
            tableLayoutPanel4.BackgroundImageLayout = ImageLayout.None;
            tableLayoutPanel4.ColumnCount = 2;
            tableLayoutPanelStartAndTimedCleansEnabled.SetColumnSpan(tableLayoutPanel4, 2);
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 125F));
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 113F));
            tableLayoutPanel4.Controls.Add(labelCleanInhibitStatus, 1, 0);
            tableLayoutPanel4.Controls.Add(label20, 0, 0);
            tableLayoutPanel4.Location = new Point(3, 55);
            tableLayoutPanel4.Name = "tableLayoutPanel4";
            tableLayoutPanel4.RowCount = 1;
            tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            tableLayoutPanel4.Size = new Size(238, 26);
            tableLayoutPanel4.TabIndex = 7;
            // 
            // labelCleanInhibitStatus
            // 
            labelCleanInhibitStatus.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            labelCleanInhibitStatus.AutoSize = true;
            labelCleanInhibitStatus.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            labelCleanInhibitStatus.ForeColor = Color.Green;
            labelCleanInhibitStatus.Location = new Point(128, 6);
            labelCleanInhibitStatus.Name = "labelCleanInhibitStatus";
            labelCleanInhibitStatus.Size = new Size(107, 15);
            labelCleanInhibitStatus.TabIndex = 6;
            labelCleanInhibitStatus.Text = "Not Inhibited";
            labelCleanInhibitStatus.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label20
            // 
            label20.Anchor = AnchorStyles.Left;
            label20.AutoSize = true;
            label20.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label20.Location = new Point(3, 6);
            label20.Name = "label20";
            label20.Size = new Size(110, 15);
            label20.TabIndex = 6;
            label20.Text = "Clean inhibit status";
            // 
            // panelRunStop
            // 
            panelRunStop.BorderStyle = BorderStyle.FixedSingle;
            panelRunStop.Controls.Add(tableLayoutPanel6);
            panelRunStop.Location = new Point(480, 140);
            panelRunStop.Name = "panelRunStop";
            panelRunStop.Size = new Size(282, 134);
            panelRunStop.TabIndex = 5;
            // 
            // tableLayoutPanel6
            // 
            tableLayoutPanel6.BackColor = SystemColors.Control;
            tableLayoutPanel6.BackgroundImageLayout = ImageLayout.None;
            tableLayoutPanel6.ColumnCount = 2;
            tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 160F));
            tableLayoutPanel6.Controls.Add(label21, 0, 0);
            tableLayoutPanel6.Controls.Add(labelDynamicSetPointEnabledStatus, 1, 0);
            tableLayoutPanel6.Controls.Add(btnStop, 1, 3);
            tableLayoutPanel6.Controls.Add(labelCurrent, 0, 2);
            tableLayoutPanel6.Controls.Add(btnRun, 0, 3);
            tableLayoutPanel6.Controls.Add(maskedTBCurrent, 1, 2);
            tableLayoutPanel6.Controls.Add(label3, 0, 1);
            tableLayoutPanel6.Controls.Add(lblStatus, 1, 1);
            tableLayoutPanel6.Location = new Point(3, 3);
            tableLayoutPanel6.Name = "tableLayoutPanel6";
            tableLayoutPanel6.RowCount = 4;
            tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Absolute, 32F));
            tableLayoutPanel6.Size = new Size(274, 123);
            tableLayoutPanel6.TabIndex = 4;
            // 
            // label21
            // 
            label21.Anchor = AnchorStyles.Left;
            label21.AutoSize = true;
            label21.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label21.Location = new Point(3, 5);
            label21.Name = "label21";
            label21.Size = new Size(109, 15);
            label21.TabIndex = 8;
            label21.Text = "Active setpoint type";
            // 
            // labelDynamicSetPointEnabledStatus
            // 
            labelDynamicSetPointEnabledStatus.Anchor = AnchorStyles.Left;
            labelDynamicSetPointEnabledStatus.AutoSize = true;
            labelDynamicSetPointEnabledStatus.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            labelDynamicSetPointEnabledStatus.ForeColor = Color.Green;
            labelDynamicSetPointEnabledStatus.Location = new Point(123, 5);
            labelDynamicSetPointEnabledStatus.Name = "labelDynamicSetPointEnabledStatus";
            labelDynamicSetPointEnabledStatus.Size = new Size(65, 15);
            labelDynamicSetPointEnabledStatus.TabIndex = 8;
            labelDynamicSetPointEnabledStatus.Text = "Standard";
            labelDynamicSetPointEnabledStatus.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            label3.Anchor = AnchorStyles.Left;
            label3.AutoSize = true;
            label3.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label3.Location = new Point(3, 31);
            label3.Name = "label3";
            label3.Size = new Size(94, 15);
            label3.TabIndex = 0;
            label3.Text = "Deragger status";
            // 
            // lblStatus
            // 
            lblStatus.Anchor = AnchorStyles.Left;
            lblStatus.AutoSize = true;
            lblStatus.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblStatus.ForeColor = Color.Red;
            lblStatus.Location = new Point(123, 31);
            lblStatus.Name = "lblStatus";
            lblStatus.Size = new Size(87, 15);
            lblStatus.TabIndex = 0;
            lblStatus.Text = "Not Running";
            lblStatus.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // panelCleanMonitor
            // 
            panelCleanMonitor.BorderStyle = BorderStyle.FixedSingle;
            panelCleanMonitor.Controls.Add(tableLayoutPanel5);
            panelCleanMonitor.Controls.Add(tableLayoutUCPanel);
            panelCleanMonitor.Controls.Add(tableLayoutPanel1);
            panelCleanMonitor.Location = new Point(480, 9);
            panelCleanMonitor.Name = "panelCleanMonitor";
            panelCleanMonitor.Size = new Size(282, 112);
            panelCleanMonitor.TabIndex = 1;
            // 
            // tableLayoutPanel5
            // 
            tableLayoutPanel5.BackColor = SystemColors.Control;
            tableLayoutPanel5.ColumnCount = 2;
            tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 117F));
            tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 174F));
            tableLayoutPanel5.Controls.Add(comboBoxCleanAlarmModeConfig, 1, 0);
            tableLayoutPanel5.Controls.Add(label18, 0, 0);
            tableLayoutPanel5.Location = new Point(3, 70);
            tableLayoutPanel5.Name = "tableLayoutPanel5";
            tableLayoutPanel5.RowCount = 1;
            tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Absolute, 34F));
            tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Absolute, 34F));
            tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Absolute, 34F));
            tableLayoutPanel5.Size = new Size(269, 34);
            tableLayoutPanel5.TabIndex = 7;
            // 
            // comboBoxCleanAlarmModeConfig
            // 
            comboBoxCleanAlarmModeConfig.Anchor = AnchorStyles.Left;
            comboBoxCleanAlarmModeConfig.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxCleanAlarmModeConfig.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            comboBoxCleanAlarmModeConfig.FormattingEnabled = true;
            comboBoxCleanAlarmModeConfig.Location = new Point(120, 5);
            comboBoxCleanAlarmModeConfig.Name = "comboBoxCleanAlarmModeConfig";
            comboBoxCleanAlarmModeConfig.Size = new Size(129, 23);
            comboBoxCleanAlarmModeConfig.TabIndex = 4;
            comboBoxCleanAlarmModeConfig.SelectedIndexChanged += new EventHandler(comboBoxCleanAlarmModeConfig_SelectedIndexChanged);
            // 
            // label18
            // 
            label18.Anchor = AnchorStyles.Left;
            label18.AutoSize = true;
            label18.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label18.Location = new Point(3, 9);
            label18.Name = "label18";
            label18.Size = new Size(110, 15);
            label18.TabIndex = 3;
            label18.Text = "Alarm mode config";
            // 
            // tableLayoutUCPanel
            // 
            tableLayoutUCPanel.BackColor = SystemColors.Control;
            tableLayoutUCPanel.ColumnCount = 2;
            tableLayoutUCPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 148F));
            tableLayoutUCPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 143F));
            tableLayoutUCPanel.Controls.Add(maskedTBNumberBeforeTrip, 1, 0);
            tableLayoutUCPanel.Controls.Add(labelNumberBeforeTrip, 0, 0);
            tableLayoutUCPanel.Location = new Point(3, 3);
            tableLayoutUCPanel.Name = "tableLayoutUCPanel";
            tableLayoutUCPanel.RowCount = 1;
            tableLayoutUCPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 34F));
            tableLayoutUCPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 34F));
            tableLayoutUCPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 34F));
            tableLayoutUCPanel.Size = new Size(269, 34);
            tableLayoutUCPanel.TabIndex = 5;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.BackColor = SystemColors.Control;
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 117F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 174F));
            tableLayoutPanel1.Controls.Add(tableLayoutPanel2, 1, 0);
            tableLayoutPanel1.Controls.Add(labelCleansAction, 0, 0);
            tableLayoutPanel1.Location = new Point(3, 36);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 1;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 34F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 34F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 34F));
            tableLayoutPanel1.Size = new Size(269, 34);
            tableLayoutPanel1.TabIndex = 6;
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.BackColor = SystemColors.Control;
            tableLayoutPanel2.ColumnCount = 2;
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 211F));
            tableLayoutPanel2.Controls.Add(radioButtonCleanAlarm, 0, 0);
            tableLayoutPanel2.Controls.Add(radioButtonCleanTrip, 1, 0);
            tableLayoutPanel2.Location = new Point(120, 3);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 1;
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            tableLayoutPanel2.Size = new Size(141, 28);
            tableLayoutPanel2.TabIndex = 7;
            // 
            // radioButtonCleanAlarm
            // 
            radioButtonCleanAlarm.Anchor = AnchorStyles.Left;
            radioButtonCleanAlarm.AutoSize = true;
            radioButtonCleanAlarm.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            radioButtonCleanAlarm.Location = new Point(3, 4);
            radioButtonCleanAlarm.Name = "radioButtonCleanAlarm";
            radioButtonCleanAlarm.Size = new Size(57, MAX_THRESHOLD_SLOTS);
            radioButtonCleanAlarm.TabIndex = 0;
            radioButtonCleanAlarm.Text = "Alarm";
            radioButtonCleanAlarm.UseVisualStyleBackColor = true;
            radioButtonCleanAlarm.CheckedChanged += new EventHandler(radioButtonCleanAlarm_CheckedChanged);
            // 
            // radioButtonCleanTrip
            // 
            radioButtonCleanTrip.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            radioButtonCleanTrip.AutoSize = true;
            radioButtonCleanTrip.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            radioButtonCleanTrip.Location = new Point(83, 3);
            radioButtonCleanTrip.Name = "radioButtonCleanTrip";
            radioButtonCleanTrip.Size = new Size(46, 22);
            radioButtonCleanTrip.TabIndex = 1;
            radioButtonCleanTrip.Text = "Trip";
            radioButtonCleanTrip.UseVisualStyleBackColor = true;
            // 
            // labelCleansAction
            // 
            labelCleansAction.Anchor = AnchorStyles.Left;
            labelCleansAction.AutoSize = true;
            labelCleansAction.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            labelCleansAction.Location = new Point(3, 9);
            labelCleansAction.Name = "labelCleansAction";
            labelCleansAction.Size = new Size(40, 15);
            labelCleansAction.TabIndex = 0;
            labelCleansAction.Text = "Action";
            // 
            // panelAntiRaggingParams
            // 
            panelAntiRaggingParams.BorderStyle = BorderStyle.FixedSingle;
            panelAntiRaggingParams.Controls.Add(tableLayoutAntiRaggingPanel01);
            panelAntiRaggingParams.Location = new Point(264, 9);
            panelAntiRaggingParams.Name = "panelAntiRaggingParams";
            panelAntiRaggingParams.Size = new Size(208, 248);
            panelAntiRaggingParams.TabIndex = 11;
            // 
            // panelRTAntiRagging
            // 
            panelRTAntiRagging.BorderStyle = BorderStyle.FixedSingle;
            panelRTAntiRagging.Controls.Add(tableLayoutPanelAntiRaggingEnabled);
            panelRTAntiRagging.Location = new Point(6, 9);
            panelRTAntiRagging.Name = "panelRTAntiRagging";
            panelRTAntiRagging.Size = new Size(252, 126);
            panelRTAntiRagging.TabIndex = 1;
            // 
            // tableLayoutPanelAntiRaggingEnabled
            // 
            tableLayoutPanelAntiRaggingEnabled.BackColor = SystemColors.Control;
            tableLayoutPanelAntiRaggingEnabled.BackgroundImageLayout = ImageLayout.None;
            tableLayoutPanelAntiRaggingEnabled.ColumnCount = 2;
            tableLayoutPanelAntiRaggingEnabled.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 186F));
            tableLayoutPanelAntiRaggingEnabled.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 64F));
            tableLayoutPanelAntiRaggingEnabled.Controls.Add(tableLayoutPanelRTInhibitStatus, 0, 1);
            tableLayoutPanelAntiRaggingEnabled.Controls.Add(labelEnable, 0, 0);
            tableLayoutPanelAntiRaggingEnabled.Controls.Add(checkBoxEnable, 1, 0);
            tableLayoutPanelAntiRaggingEnabled.Controls.Add(labelDynamicSPEnable, 0, 2);
            tableLayoutPanelAntiRaggingEnabled.Controls.Add(labelSelectiveSPEnable, 0, 3);
            tableLayoutPanelAntiRaggingEnabled.Controls.Add(checkBoxDynamicSetPointsEnabled, 1, 2);
            tableLayoutPanelAntiRaggingEnabled.Controls.Add(checkBoxSelectedSPEnabled, 1, 3);
            tableLayoutPanelAntiRaggingEnabled.Location = new Point(5, 3);
            tableLayoutPanelAntiRaggingEnabled.Name = "tableLayoutPanelAntiRaggingEnabled";
            tableLayoutPanelAntiRaggingEnabled.RowCount = 4;
            tableLayoutPanelAntiRaggingEnabled.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            tableLayoutPanelAntiRaggingEnabled.RowStyles.Add(new RowStyle(SizeType.Absolute, 32F));
            tableLayoutPanelAntiRaggingEnabled.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            tableLayoutPanelAntiRaggingEnabled.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            tableLayoutPanelAntiRaggingEnabled.Size = new Size(241, 113);
            tableLayoutPanelAntiRaggingEnabled.TabIndex = 3;
            // 
            // tableLayoutPanelRTInhibitStatus
            // 
            tableLayoutPanelRTInhibitStatus.BackColor = SystemColors.Control;
            tableLayoutPanelRTInhibitStatus.BackgroundImageLayout = ImageLayout.None;
            tableLayoutPanelRTInhibitStatus.ColumnCount = 2;
            tableLayoutPanelAntiRaggingEnabled.SetColumnSpan(tableLayoutPanelRTInhibitStatus, 2);
            tableLayoutPanelRTInhibitStatus.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 126F));
            tableLayoutPanelRTInhibitStatus.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 112F));
            tableLayoutPanelRTInhibitStatus.Controls.Add(labelAntiRaggingInhibitStatus, 1, 0);
            tableLayoutPanelRTInhibitStatus.Controls.Add(label19, 0, 0);
            tableLayoutPanelRTInhibitStatus.Location = new Point(3, 29);
            tableLayoutPanelRTInhibitStatus.Name = "tableLayoutPanelRTInhibitStatus";
            tableLayoutPanelRTInhibitStatus.RowCount = 1;
            tableLayoutPanelRTInhibitStatus.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            tableLayoutPanelRTInhibitStatus.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            tableLayoutPanelRTInhibitStatus.Size = new Size(238, 26);
            tableLayoutPanelRTInhibitStatus.TabIndex = 6;
            // 
            // labelAntiRaggingInhibitStatus
            // 
            labelAntiRaggingInhibitStatus.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            labelAntiRaggingInhibitStatus.AutoSize = true;
            labelAntiRaggingInhibitStatus.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            labelAntiRaggingInhibitStatus.ForeColor = Color.Green;
            labelAntiRaggingInhibitStatus.Location = new Point(129, 6);
            labelAntiRaggingInhibitStatus.Name = "labelAntiRaggingInhibitStatus";
            labelAntiRaggingInhibitStatus.Size = new Size(106, 15);
            labelAntiRaggingInhibitStatus.TabIndex = 6;
            labelAntiRaggingInhibitStatus.Text = "Not Inhibited";
            labelAntiRaggingInhibitStatus.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label19
            // 
            label19.Anchor = AnchorStyles.Left;
            label19.AutoSize = true;
            label19.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label19.Location = new Point(3, 6);
            label19.Name = "label19";
            label19.Size = new Size(75, 15);
            label19.TabIndex = 6;
            label19.Text = "Inhibit status";
            // 
            // labelDynamicSPEnable
            // 
            labelDynamicSPEnable.Anchor = AnchorStyles.Left;
            labelDynamicSPEnable.AutoSize = true;
            labelDynamicSPEnable.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            labelDynamicSPEnable.Location = new Point(3, 63);
            labelDynamicSPEnable.Name = "labelDynamicSPEnable";
            labelDynamicSPEnable.Size = new Size(155, 15);
            labelDynamicSPEnable.TabIndex = 4;
            labelDynamicSPEnable.Text = "Dynamic setpoints enabled";
            // 
            // labelSelectiveSPEnable
            // 
            labelSelectiveSPEnable.Anchor = AnchorStyles.Left;
            labelSelectiveSPEnable.AutoSize = true;
            labelSelectiveSPEnable.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            labelSelectiveSPEnable.Location = new Point(3, 91);
            labelSelectiveSPEnable.Name = "labelSelectiveSPEnable";
            labelSelectiveSPEnable.Size = new Size(156, 15);
            labelSelectiveSPEnable.TabIndex = 7;
            labelSelectiveSPEnable.Text = "Selective setpoints enabled";
            // 
            // checkBoxDynamicSetPointsEnabled
            // 
            checkBoxDynamicSetPointsEnabled.Anchor = AnchorStyles.Left;
            checkBoxDynamicSetPointsEnabled.AutoSize = true;
            checkBoxDynamicSetPointsEnabled.Location = new Point(189, 64);
            checkBoxDynamicSetPointsEnabled.Name = "checkBoxDynamicSetPointsEnabled";
            checkBoxDynamicSetPointsEnabled.Size = new Size(15, 14);
            checkBoxDynamicSetPointsEnabled.TabIndex = 5;
            checkBoxDynamicSetPointsEnabled.UseVisualStyleBackColor = true;
            checkBoxDynamicSetPointsEnabled.CheckedChanged += new EventHandler(checkBoxDynamicSetPointsEnabled_CheckedChanged);
            // 
            // checkBoxSelectedSPEnabled
            // 
            checkBoxSelectedSPEnabled.Anchor = AnchorStyles.Left;
            checkBoxSelectedSPEnabled.AutoSize = true;
            checkBoxSelectedSPEnabled.Location = new Point(189, 91);
            checkBoxSelectedSPEnabled.Name = "checkBoxSelectedSPEnabled";
            checkBoxSelectedSPEnabled.Size = new Size(15, 14);
            checkBoxSelectedSPEnabled.TabIndex = 7;
            checkBoxSelectedSPEnabled.UseVisualStyleBackColor = true;
            checkBoxSelectedSPEnabled.CheckedChanged += new EventHandler(checkBoxSelectedSPEnabled_CheckedChanged);
            // 
            // tabPageCleanOnStart
            // 
            tabPageCleanOnStart.Controls.Add(groupBoxOnStartCleans);
            tabPageCleanOnStart.Controls.Add(groupBoxTimedCleans);
            tabPageCleanOnStart.Location = new Point(4, 27);
            tabPageCleanOnStart.Name = "tabPageCleanOnStart";
            tabPageCleanOnStart.Size = new Size(768, 291);
            tabPageCleanOnStart.TabIndex = 3;
            tabPageCleanOnStart.Text = "On Start/Timed cleans";
            tabPageCleanOnStart.UseVisualStyleBackColor = true;
            tabPageCleanOnStart.Enter += new EventHandler(tabPageCleanOnStart_Enter);
            // 
            // groupBoxOnStartCleans
            // 
            groupBoxOnStartCleans.Controls.Add(tableLayoutPanelCleanOnStart);
            groupBoxOnStartCleans.Location = new Point(14, 14);
            groupBoxOnStartCleans.Name = "groupBoxOnStartCleans";
            groupBoxOnStartCleans.Size = new Size(314, 181);
            groupBoxOnStartCleans.TabIndex = 18;
            groupBoxOnStartCleans.TabStop = false;
            groupBoxOnStartCleans.Text = "Clean on start";
            // 
            // tableLayoutPanelCleanOnStart
            // 
            tableLayoutPanelCleanOnStart.BackColor = SystemColors.Control;
            tableLayoutPanelCleanOnStart.BackgroundImageLayout = ImageLayout.None;
            tableLayoutPanelCleanOnStart.ColumnCount = 2;
            tableLayoutPanelCleanOnStart.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 220F));
            tableLayoutPanelCleanOnStart.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 73F));
            tableLayoutPanelCleanOnStart.Controls.Add(labelCleanOnStartUp, 0, 0);
            tableLayoutPanelCleanOnStart.Controls.Add(checkBoxCleanOnStartUp, 1, 0);
            tableLayoutPanelCleanOnStart.Controls.Add(label2, 0, 1);
            tableLayoutPanelCleanOnStart.Controls.Add(label4, 0, 2);
            tableLayoutPanelCleanOnStart.Controls.Add(label5, 0, 3);
            tableLayoutPanelCleanOnStart.Controls.Add(label6, 0, 4);
            tableLayoutPanelCleanOnStart.Controls.Add(maskedTBCOSReverseTime, 1, 2);
            tableLayoutPanelCleanOnStart.Controls.Add(maskedTBCOSStoppingTime, 1, 3);
            tableLayoutPanelCleanOnStart.Controls.Add(maskedTBCOSNumberOfCycles, 1, 4);
            tableLayoutPanelCleanOnStart.Controls.Add(maskedTBCOSForwardTime, 1, 1);
            tableLayoutPanelCleanOnStart.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            tableLayoutPanelCleanOnStart.Location = new Point(6, 20);
            tableLayoutPanelCleanOnStart.Name = "tableLayoutPanelCleanOnStart";
            tableLayoutPanelCleanOnStart.RowCount = 5;
            tableLayoutPanelCleanOnStart.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanelCleanOnStart.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanelCleanOnStart.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanelCleanOnStart.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanelCleanOnStart.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanelCleanOnStart.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanelCleanOnStart.Size = new Size(293, 154);
            tableLayoutPanelCleanOnStart.TabIndex = 4;
            // 
            // labelCleanOnStartUp
            // 
            labelCleanOnStartUp.Anchor = AnchorStyles.Left;
            labelCleanOnStartUp.AutoSize = true;
            labelCleanOnStartUp.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            labelCleanOnStartUp.Location = new Point(3, 7);
            labelCleanOnStartUp.Name = "labelCleanOnStartUp";
            labelCleanOnStartUp.Size = new Size(147, 15);
            labelCleanOnStartUp.TabIndex = 1;
            labelCleanOnStartUp.Text = "Clean on start up enabled";
            // 
            // checkBoxCleanOnStartUp
            // 
            checkBoxCleanOnStartUp.Anchor = AnchorStyles.Left;
            checkBoxCleanOnStartUp.AutoSize = true;
            checkBoxCleanOnStartUp.Location = new Point(223, 8);
            checkBoxCleanOnStartUp.Name = "checkBoxCleanOnStartUp";
            checkBoxCleanOnStartUp.Size = new Size(15, 14);
            checkBoxCleanOnStartUp.TabIndex = 2;
            checkBoxCleanOnStartUp.UseVisualStyleBackColor = true;
            checkBoxCleanOnStartUp.CheckedChanged += new EventHandler(checkBoxTrip_CheckedChanged);
            // 
            // label2
            // 
            label2.Anchor = AnchorStyles.Left;
            label2.AutoSize = true;
            label2.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label2.Location = new Point(3, 37);
            label2.Name = "label2";
            label2.Size = new Size(96, 15);
            label2.TabIndex = 3;
            label2.Text = "Forward time (s)";
            // 
            // label4
            // 
            label4.Anchor = AnchorStyles.Left;
            label4.AutoSize = true;
            label4.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label4.Location = new Point(3, 67);
            label4.Name = "label4";
            label4.Size = new Size(96, 15);
            label4.TabIndex = 4;
            label4.Text = "Reverse time (s)";
            // 
            // label5
            // 
            label5.Anchor = AnchorStyles.Left;
            label5.AutoSize = true;
            label5.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label5.Location = new Point(3, 97);
            label5.Name = "label5";
            label5.Size = new Size(100, 15);
            label5.TabIndex = 5;
            label5.Text = "Stopping time (s)";
            // 
            // label6
            // 
            label6.Anchor = AnchorStyles.Left;
            label6.AutoSize = true;
            label6.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label6.Location = new Point(3, 129);
            label6.Name = "label6";
            label6.Size = new Size(101, 15);
            label6.TabIndex = 6;
            label6.Text = "Number of cycles";
            // 
            // maskedTBCOSReverseTime
            // 
            maskedTBCOSReverseTime.Anchor = AnchorStyles.Left;
            maskedTBCOSReverseTime.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            maskedTBCOSReverseTime.Location = new Point(223, 64);
            maskedTBCOSReverseTime.Name = "maskedTBCOSReverseTime";
            maskedTBCOSReverseTime.Size = new Size(62, 21);
            maskedTBCOSReverseTime.TabIndex = 8;
            maskedTBCOSReverseTime.Text = "0";
            maskedTBCOSReverseTime.TextChanged += new EventHandler(maskedTBCOSReverseTime_TextChanged);
            // 
            // maskedTBCOSStoppingTime
            // 
            maskedTBCOSStoppingTime.Anchor = AnchorStyles.Left;
            maskedTBCOSStoppingTime.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            maskedTBCOSStoppingTime.Location = new Point(223, 94);
            maskedTBCOSStoppingTime.Name = "maskedTBCOSStoppingTime";
            maskedTBCOSStoppingTime.Size = new Size(62, 21);
            maskedTBCOSStoppingTime.TabIndex = 9;
            maskedTBCOSStoppingTime.Text = "0";
            maskedTBCOSStoppingTime.TextChanged += new EventHandler(maskedTBCOSStoppingTime_TextChanged);
            // 
            // maskedTBCOSNumberOfCycles
            // 
            maskedTBCOSNumberOfCycles.Anchor = AnchorStyles.Left;
            maskedTBCOSNumberOfCycles.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            maskedTBCOSNumberOfCycles.Location = new Point(223, 126);
            maskedTBCOSNumberOfCycles.Name = "maskedTBCOSNumberOfCycles";
            maskedTBCOSNumberOfCycles.Size = new Size(62, 21);
            maskedTBCOSNumberOfCycles.TabIndex = 10;
            maskedTBCOSNumberOfCycles.Text = "0";
            maskedTBCOSNumberOfCycles.TextChanged += new EventHandler(maskedTBCOSNumberOfCycles_TextChanged);
            // 
            // maskedTBCOSForwardTime
            // 
            maskedTBCOSForwardTime.Anchor = AnchorStyles.Left;
            maskedTBCOSForwardTime.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            maskedTBCOSForwardTime.Location = new Point(223, 34);
            maskedTBCOSForwardTime.Name = "maskedTBCOSForwardTime";
            maskedTBCOSForwardTime.Size = new Size(62, 21);
            maskedTBCOSForwardTime.TabIndex = 7;
            maskedTBCOSForwardTime.Text = "0";
            maskedTBCOSForwardTime.TextChanged += new EventHandler(maskedTBCOSForwardTime_TextChanged);
            // 
            // groupBoxTimedCleans
            // 
            groupBoxTimedCleans.Controls.Add(tableLayoutPanelTimedClean);
            groupBoxTimedCleans.Location = new Point(350, 14);
            groupBoxTimedCleans.Name = "groupBoxTimedCleans";
            groupBoxTimedCleans.Size = new Size(253, 90);
            groupBoxTimedCleans.TabIndex = 17;
            groupBoxTimedCleans.TabStop = false;
            groupBoxTimedCleans.Text = "Timed Cleans";
            // 
            // tableLayoutPanelTimedClean
            // 
            tableLayoutPanelTimedClean.BackColor = SystemColors.Control;
            tableLayoutPanelTimedClean.BackgroundImageLayout = ImageLayout.None;
            tableLayoutPanelTimedClean.ColumnCount = 2;
            tableLayoutPanelTimedClean.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 160F));
            tableLayoutPanelTimedClean.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 79F));
            tableLayoutPanelTimedClean.Controls.Add(checkBoxTimedCleanEnable, 1, 0);
            tableLayoutPanelTimedClean.Controls.Add(maskedTextBoxTimedCleanPeriod, 1, 1);
            tableLayoutPanelTimedClean.Controls.Add(labelTimedClean, 0, 0);
            tableLayoutPanelTimedClean.Controls.Add(label1, 0, 1);
            tableLayoutPanelTimedClean.Location = new Point(6, 20);
            tableLayoutPanelTimedClean.Name = "tableLayoutPanelTimedClean";
            tableLayoutPanelTimedClean.RowCount = 2;
            tableLayoutPanelTimedClean.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanelTimedClean.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanelTimedClean.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanelTimedClean.Size = new Size(239, 63);
            tableLayoutPanelTimedClean.TabIndex = 16;
            // 
            // checkBoxTimedCleanEnable
            // 
            checkBoxTimedCleanEnable.Anchor = AnchorStyles.Left;
            checkBoxTimedCleanEnable.AutoSize = true;
            checkBoxTimedCleanEnable.Location = new Point(163, 8);
            checkBoxTimedCleanEnable.Name = "checkBoxTimedCleanEnable";
            checkBoxTimedCleanEnable.Size = new Size(15, 14);
            checkBoxTimedCleanEnable.TabIndex = 17;
            checkBoxTimedCleanEnable.UseVisualStyleBackColor = true;
            checkBoxTimedCleanEnable.CheckedChanged += new EventHandler(checkBoxTimedCleanEnable_CheckedChanged);
            // 
            // maskedTextBoxTimedCleanPeriod
            // 
            maskedTextBoxTimedCleanPeriod.Anchor = AnchorStyles.Left;
            maskedTextBoxTimedCleanPeriod.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            maskedTextBoxTimedCleanPeriod.Location = new Point(163, 36);
            maskedTextBoxTimedCleanPeriod.Name = "maskedTextBoxTimedCleanPeriod";
            maskedTextBoxTimedCleanPeriod.Size = new Size(64, 21);
            maskedTextBoxTimedCleanPeriod.TabIndex = 15;
            maskedTextBoxTimedCleanPeriod.Text = "0";
            maskedTextBoxTimedCleanPeriod.TextChanged += new EventHandler(maskedTextBoxTimedCleanPeriod_TextChanged);
            // 
            // labelTimedClean
            // 
            labelTimedClean.Anchor = AnchorStyles.Left;
            labelTimedClean.AutoSize = true;
            labelTimedClean.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            labelTimedClean.Location = new Point(3, 7);
            labelTimedClean.Name = "labelTimedClean";
            labelTimedClean.Size = new Size(116, 15);
            labelTimedClean.TabIndex = 12;
            labelTimedClean.Text = "Timed clean enable";
            // 
            // label1
            // 
            label1.Anchor = AnchorStyles.Left;
            label1.AutoSize = true;
            label1.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label1.Location = new Point(3, 39);
            label1.Name = "label1";
            label1.Size = new Size(135, 15);
            label1.TabIndex = 14;
            label1.Text = "Timed clean period (m)";
            // 
            // tabPageSelectiveSP
            // 
            tabPageSelectiveSP.Controls.Add(tableLayoutPanelSelectiveSP);
            tabPageSelectiveSP.Location = new Point(4, 27);
            tabPageSelectiveSP.Name = "tabPageSelectiveSP";
            tabPageSelectiveSP.Size = new Size(768, 291);
            tabPageSelectiveSP.TabIndex = 6;
            tabPageSelectiveSP.Text = "Selective Setpoints";
            tabPageSelectiveSP.UseVisualStyleBackColor = true;
            tabPageSelectiveSP.Enter += new EventHandler(tabPageSelectiveSP_Enter);
            // 
            // tableLayoutPanelSelectiveSP
            // 
            tableLayoutPanelSelectiveSP.BackColor = SystemColors.Control;
            tableLayoutPanelSelectiveSP.BackgroundImageLayout = ImageLayout.None;
            tableLayoutPanelSelectiveSP.ColumnCount = 2;
            tableLayoutPanelSelectiveSP.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 172F));
            tableLayoutPanelSelectiveSP.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 123F));
            tableLayoutPanelSelectiveSP.Controls.Add(label7, 0, 2);
            tableLayoutPanelSelectiveSP.Controls.Add(MaskedTBSelectiveSetPointLo, 1, 2);
            tableLayoutPanelSelectiveSP.Controls.Add(label22, 0, 1);
            tableLayoutPanelSelectiveSP.Controls.Add(MaskedTBSelectiveSetPointHi, 1, 1);
            tableLayoutPanelSelectiveSP.Location = new Point(13, 13);
            tableLayoutPanelSelectiveSP.Name = "tableLayoutPanelSelectiveSP";
            tableLayoutPanelSelectiveSP.RowCount = 3;
            tableLayoutPanelSelectiveSP.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanelSelectiveSP.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanelSelectiveSP.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanelSelectiveSP.Size = new Size(295, 92);
            tableLayoutPanelSelectiveSP.TabIndex = 2;
            // 
            // label7
            // 
            label7.Anchor = AnchorStyles.Left;
            label7.AutoSize = true;
            label7.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label7.Location = new Point(3, 68);
            label7.Name = "label7";
            label7.Size = new Size(97, 15);
            label7.TabIndex = 9;
            label7.Text = "Low set point (A)";
            // 
            // MaskedTBSelectiveSetPointLo
            // 
            MaskedTBSelectiveSetPointLo.Anchor = AnchorStyles.Left;
            MaskedTBSelectiveSetPointLo.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            MaskedTBSelectiveSetPointLo.Location = new Point(175, 65);
            MaskedTBSelectiveSetPointLo.Name = "MaskedTBSelectiveSetPointLo";
            MaskedTBSelectiveSetPointLo.Size = new Size(62, 21);
            MaskedTBSelectiveSetPointLo.TabIndex = 4;
            MaskedTBSelectiveSetPointLo.Text = "0";
            MaskedTBSelectiveSetPointLo.TextChanged += new EventHandler(MaskedTBSelectiveSetPointLo_TextChanged);
            // 
            // label22
            // 
            label22.Anchor = AnchorStyles.Left;
            label22.AutoSize = true;
            label22.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label22.Location = new Point(3, 37);
            label22.Name = "label22";
            label22.Size = new Size(100, 15);
            label22.TabIndex = 3;
            label22.Text = "High set point (A)";
            // 
            // MaskedTBSelectiveSetPointHi
            // 
            MaskedTBSelectiveSetPointHi.Anchor = AnchorStyles.Left;
            MaskedTBSelectiveSetPointHi.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            MaskedTBSelectiveSetPointHi.Location = new Point(175, 34);
            MaskedTBSelectiveSetPointHi.Name = "MaskedTBSelectiveSetPointHi";
            MaskedTBSelectiveSetPointHi.Size = new Size(62, 21);
            MaskedTBSelectiveSetPointHi.TabIndex = 2;
            MaskedTBSelectiveSetPointHi.Text = "0";
            MaskedTBSelectiveSetPointHi.TextChanged += new EventHandler(MaskedTBSelectiveSetPointHi_TextChanged);
            // 
            // tabPageDynamicSP
            // 
            tabPageDynamicSP.Controls.Add(panel4);
            tabPageDynamicSP.Controls.Add(panel1);
            tabPageDynamicSP.Controls.Add(panel3);
            tabPageDynamicSP.Controls.Add(panel2);
            tabPageDynamicSP.Location = new Point(4, 27);
            tabPageDynamicSP.Name = "tabPageDynamicSP";
            tabPageDynamicSP.Size = new Size(768, 291);
            tabPageDynamicSP.TabIndex = 4;
            tabPageDynamicSP.Text = "Dynamic Setpoints";
            tabPageDynamicSP.UseVisualStyleBackColor = true;
            tabPageDynamicSP.Enter += new EventHandler(tabPageDynamicSP_Enter);
            // 
            // panel4
            // 
            panel4.BorderStyle = BorderStyle.FixedSingle;
            panel4.Controls.Add(tableLayoutPanel12);
            panel4.Location = new Point(590, 164);
            panel4.Name = "panel4";
            panel4.Size = new Size(171, 115);
            panel4.TabIndex = 14;
            // 
            // tableLayoutPanel12
            // 
            tableLayoutPanel12.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            tableLayoutPanel12.ColumnCount = 2;
            tableLayoutPanel12.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 105F));
            tableLayoutPanel12.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel12.Controls.Add(maskedTBAnaIPPercent, 1, 3);
            tableLayoutPanel12.Controls.Add(labelAna, 0, 3);
            tableLayoutPanel12.Controls.Add(label15, 0, 0);
            tableLayoutPanel12.Controls.Add(maskedTBMeasuredFrequency, 1, 0);
            tableLayoutPanel12.Controls.Add(label16, 0, 1);
            tableLayoutPanel12.Controls.Add(maskedMeasuredVoltage, 1, 1);
            tableLayoutPanel12.Controls.Add(label17, 0, 2);
            tableLayoutPanel12.Controls.Add(maskedTBCurrent2, 1, 2);
            tableLayoutPanel12.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            tableLayoutPanel12.Location = new Point(3, 4);
            tableLayoutPanel12.Name = "tableLayoutPanel12";
            tableLayoutPanel12.RowCount = 5;
            tableLayoutPanel12.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            tableLayoutPanel12.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            tableLayoutPanel12.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            tableLayoutPanel12.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            tableLayoutPanel12.RowStyles.Add(new RowStyle(SizeType.Absolute, 2F));
            tableLayoutPanel12.Size = new Size(163, 115);
            tableLayoutPanel12.TabIndex = 9;
            // 
            // maskedTBAnaIPPercent
            // 
            maskedTBAnaIPPercent.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            maskedTBAnaIPPercent.Enabled = false;
            maskedTBAnaIPPercent.Location = new Point(108, 81);
            maskedTBAnaIPPercent.Name = "maskedTBAnaIPPercent";
            maskedTBAnaIPPercent.Size = new Size(52, 20);
            maskedTBAnaIPPercent.TabIndex = 17;
            // 
            // labelAna
            // 
            labelAna.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            labelAna.AutoSize = true;
            labelAna.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            labelAna.Location = new Point(3, 84);
            labelAna.Name = "labelAna";
            labelAna.Size = new Size(99, 13);
            labelAna.TabIndex = 15;
            labelAna.Text = "Analog (%)";
            labelAna.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label15
            // 
            label15.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            label15.AutoSize = true;
            label15.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label15.Location = new Point(3, 6);
            label15.Name = "label15";
            label15.Size = new Size(99, 13);
            label15.TabIndex = 11;
            label15.Text = "Frequency (Hz)";
            label15.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // maskedTBMeasuredFrequency
            // 
            maskedTBMeasuredFrequency.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            maskedTBMeasuredFrequency.Enabled = false;
            maskedTBMeasuredFrequency.Location = new Point(108, 3);
            maskedTBMeasuredFrequency.Name = "maskedTBMeasuredFrequency";
            maskedTBMeasuredFrequency.Size = new Size(52, 20);
            maskedTBMeasuredFrequency.TabIndex = 12;
            // 
            // label16
            // 
            label16.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            label16.AutoSize = true;
            label16.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label16.Location = new Point(3, 32);
            label16.Name = "label16";
            label16.Size = new Size(99, 13);
            label16.TabIndex = 13;
            label16.Text = "Voltage (V)";
            label16.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // maskedMeasuredVoltage
            // 
            maskedMeasuredVoltage.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            maskedMeasuredVoltage.Enabled = false;
            maskedMeasuredVoltage.Location = new Point(108, 29);
            maskedMeasuredVoltage.Name = "maskedMeasuredVoltage";
            maskedMeasuredVoltage.Size = new Size(52, 20);
            maskedMeasuredVoltage.TabIndex = 15;
            // 
            // label17
            // 
            label17.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            label17.AutoSize = true;
            label17.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label17.Location = new Point(3, 58);
            label17.Name = "label17";
            label17.Size = new Size(99, 13);
            label17.TabIndex = 14;
            label17.Text = "Current (A)";
            label17.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // maskedTBCurrent2
            // 
            maskedTBCurrent2.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            maskedTBCurrent2.Enabled = false;
            maskedTBCurrent2.Location = new Point(108, 55);
            maskedTBCurrent2.Name = "maskedTBCurrent2";
            maskedTBCurrent2.Size = new Size(52, 20);
            maskedTBCurrent2.TabIndex = 16;
            // 
            // panel1
            // 
            panel1.BorderStyle = BorderStyle.FixedSingle;
            panel1.Controls.Add(tableLayoutPanelActiveSetpoints);
            panel1.Location = new Point(468, 164);
            panel1.Name = "panel1";
            panel1.Size = new Size(116, 115);
            panel1.TabIndex = 13;
            // 
            // tableLayoutPanelActiveSetpoints
            // 
            tableLayoutPanelActiveSetpoints.ColumnCount = 1;
            tableLayoutPanelActiveSetpoints.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanelActiveSetpoints.Controls.Add(tableLayoutPanel11, 0, 1);
            tableLayoutPanelActiveSetpoints.Controls.Add(label14, 0, 0);
            tableLayoutPanelActiveSetpoints.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            tableLayoutPanelActiveSetpoints.Location = new Point(5, 3);
            tableLayoutPanelActiveSetpoints.Name = "tableLayoutPanelActiveSetpoints";
            tableLayoutPanelActiveSetpoints.RowCount = 2;
            tableLayoutPanelActiveSetpoints.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanelActiveSetpoints.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanelActiveSetpoints.Size = new Size(104, 94);
            tableLayoutPanelActiveSetpoints.TabIndex = 0;
            // 
            // tableLayoutPanel11
            // 
            tableLayoutPanel11.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            tableLayoutPanel11.ColumnCount = 2;
            tableLayoutPanel11.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50F));
            tableLayoutPanel11.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel11.Controls.Add(label12, 0, 0);
            tableLayoutPanel11.Controls.Add(maskedTextBoxActiveSetpointHigh, 1, 0);
            tableLayoutPanel11.Controls.Add(label13, 0, 1);
            tableLayoutPanel11.Controls.Add(maskedTextBoxActiveSetpointLow, 1, 1);
            tableLayoutPanel11.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            tableLayoutPanel11.Location = new Point(3, 33);
            tableLayoutPanel11.Name = "tableLayoutPanel11";
            tableLayoutPanel11.RowCount = 2;
            tableLayoutPanel11.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel11.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel11.Size = new Size(98, 58);
            tableLayoutPanel11.TabIndex = 14;
            // 
            // label12
            // 
            label12.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            label12.AutoSize = true;
            label12.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label12.Location = new Point(3, 8);
            label12.Name = "label12";
            label12.Size = new Size(44, 13);
            label12.TabIndex = 11;
            label12.Text = "Hi (A)";
            label12.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // maskedTextBoxActiveSetpointHigh
            // 
            maskedTextBoxActiveSetpointHigh.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            maskedTextBoxActiveSetpointHigh.Enabled = false;
            maskedTextBoxActiveSetpointHigh.Location = new Point(53, 3);
            maskedTextBoxActiveSetpointHigh.Name = "maskedTextBoxActiveSetpointHigh";
            maskedTextBoxActiveSetpointHigh.Size = new Size(42, 20);
            maskedTextBoxActiveSetpointHigh.TabIndex = 12;
            // 
            // label13
            // 
            label13.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            label13.AutoSize = true;
            label13.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label13.Location = new Point(3, 37);
            label13.Name = "label13";
            label13.Size = new Size(44, 13);
            label13.TabIndex = 13;
            label13.Text = "Lo (A)";
            label13.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // maskedTextBoxActiveSetpointLow
            // 
            maskedTextBoxActiveSetpointLow.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            maskedTextBoxActiveSetpointLow.Enabled = false;
            maskedTextBoxActiveSetpointLow.Location = new Point(53, 32);
            maskedTextBoxActiveSetpointLow.Name = "maskedTextBoxActiveSetpointLow";
            maskedTextBoxActiveSetpointLow.Size = new Size(42, 20);
            maskedTextBoxActiveSetpointLow.TabIndex = 15;
            // 
            // label14
            // 
            label14.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            label14.AutoSize = true;
            label14.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label14.Location = new Point(3, 2);
            label14.Name = "label14";
            label14.Size = new Size(98, 26);
            label14.TabIndex = 13;
            label14.Text = "Currently active setpoints";
            label14.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // panel3
            // 
            panel3.BorderStyle = BorderStyle.FixedSingle;
            panel3.Controls.Add(tableLayoutPanel10);
            panel3.Location = new Point(5, 164);
            panel3.Name = "panel3";
            panel3.Size = new Size(457, 115);
            panel3.TabIndex = 12;
            // 
            // tableLayoutPanel10
            // 
            tableLayoutPanel10.ColumnCount = 5;
            tableLayoutPanel10.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            tableLayoutPanel10.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 125F));
            tableLayoutPanel10.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            tableLayoutPanel10.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            tableLayoutPanel10.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            tableLayoutPanel10.Controls.Add(comboBoxDynamicSPType, 0, 1);
            tableLayoutPanel10.Controls.Add(maskedTextBoxSPHigh, 4, 1);
            tableLayoutPanel10.Controls.Add(labelDynamicSPSelect, 0, 0);
            tableLayoutPanel10.Controls.Add(maskedTextBoxSPLow, 3, 1);
            tableLayoutPanel10.Controls.Add(label10, 4, 0);
            tableLayoutPanel10.Controls.Add(label11, 3, 0);
            tableLayoutPanel10.Controls.Add(labelAddThreshold, 1, 0);
            tableLayoutPanel10.Controls.Add(maskedTextBoxNewThreshold, 2, 1);
            tableLayoutPanel10.Controls.Add(buttonAdd, 1, 1);
            tableLayoutPanel10.Controls.Add(labelThreshold, 2, 0);
            tableLayoutPanel10.Controls.Add(buttonAutoSample, 1, 2);
            tableLayoutPanel10.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            tableLayoutPanel10.Location = new Point(3, 3);
            tableLayoutPanel10.Name = "tableLayoutPanel10";
            tableLayoutPanel10.RowCount = 3;
            tableLayoutPanel10.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            tableLayoutPanel10.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            tableLayoutPanel10.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            tableLayoutPanel10.Size = new Size(445, 98);
            tableLayoutPanel10.TabIndex = 8;
            // 
            // comboBoxDynamicSPType
            // 
            comboBoxDynamicSPType.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            comboBoxDynamicSPType.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxDynamicSPType.Font = new Font("Microsoft Sans Serif", 8.8F);
            comboBoxDynamicSPType.FormattingEnabled = true;
            comboBoxDynamicSPType.Items.AddRange(new object[] {
            "Disabled",
            "Voltage",
            "Frequency",
            "Analog 1",
            "Analog 2"});
            comboBoxDynamicSPType.Location = new Point(3, 36);
            comboBoxDynamicSPType.Name = "comboBoxDynamicSPType";
            comboBoxDynamicSPType.Size = new Size(94, 23);
            comboBoxDynamicSPType.TabIndex = 8;
            comboBoxDynamicSPType.SelectedIndexChanged += new EventHandler(comboBoxDynamicSPType_SelectedIndexChanged);
            // 
            // maskedTextBoxSPHigh
            // 
            maskedTextBoxSPHigh.Anchor = AnchorStyles.Left;
            maskedTextBoxSPHigh.Location = new Point(374, 38);
            maskedTextBoxSPHigh.Name = "maskedTextBoxSPHigh";
            maskedTextBoxSPHigh.Size = new Size(60, 20);
            maskedTextBoxSPHigh.TabIndex = 16;
            maskedTextBoxSPHigh.TextChanged += new EventHandler(maskedTBCurrent_TextChanged);
            // 
            // labelDynamicSPSelect
            // 
            labelDynamicSPSelect.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            labelDynamicSPSelect.AutoSize = true;
            labelDynamicSPSelect.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            labelDynamicSPSelect.Location = new Point(3, 3);
            labelDynamicSPSelect.Name = "labelDynamicSPSelect";
            labelDynamicSPSelect.Size = new Size(94, 26);
            labelDynamicSPSelect.TabIndex = 10;
            labelDynamicSPSelect.Text = "Select setpoint indexing type";
            labelDynamicSPSelect.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // maskedTextBoxSPLow
            // 
            maskedTextBoxSPLow.Anchor = AnchorStyles.Left;
            maskedTextBoxSPLow.Location = new Point(301, 38);
            maskedTextBoxSPLow.Name = "maskedTextBoxSPLow";
            maskedTextBoxSPLow.Size = new Size(60, 20);
            maskedTextBoxSPLow.TabIndex = 15;
            maskedTextBoxSPLow.TextChanged += new EventHandler(maskedTBCurrent_TextChanged);
            // 
            // label10
            // 
            label10.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            label10.AutoSize = true;
            label10.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label10.Location = new Point(374, 3);
            label10.Name = "label10";
            label10.Size = new Size(68, 26);
            label10.TabIndex = 14;
            label10.Text = "SetPoint High (A)";
            label10.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label11
            // 
            label11.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            label11.AutoSize = true;
            label11.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label11.Location = new Point(301, 3);
            label11.Name = "label11";
            label11.Size = new Size(67, 26);
            label11.TabIndex = 13;
            label11.Text = "SetPoint Low (A)";
            label11.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // labelAddThreshold
            // 
            labelAddThreshold.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            labelAddThreshold.AutoSize = true;
            labelAddThreshold.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            labelAddThreshold.Location = new Point(103, 3);
            labelAddThreshold.Name = "labelAddThreshold";
            labelAddThreshold.Size = new Size(119, 26);
            labelAddThreshold.TabIndex = 10;
            labelAddThreshold.Text = "Add new frequency threshold";
            labelAddThreshold.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // maskedTextBoxNewThreshold
            // 
            maskedTextBoxNewThreshold.Anchor = AnchorStyles.Left;
            maskedTextBoxNewThreshold.BackColor = SystemColors.Window;
            maskedTextBoxNewThreshold.Location = new Point(228, 38);
            maskedTextBoxNewThreshold.Name = "maskedTextBoxNewThreshold";
            maskedTextBoxNewThreshold.Size = new Size(60, 20);
            maskedTextBoxNewThreshold.TabIndex = 12;
            // 
            // buttonAdd
            // 
            buttonAdd.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            buttonAdd.Location = new Point(103, 35);
            buttonAdd.Name = "buttonAdd";
            buttonAdd.Size = new Size(119, 26);
            buttonAdd.TabIndex = 9;
            buttonAdd.Text = "Add";
            buttonAdd.UseVisualStyleBackColor = true;
            buttonAdd.Click += new EventHandler(buttonAdd_Click);
            // 
            // labelThreshold
            // 
            labelThreshold.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            labelThreshold.AutoSize = true;
            labelThreshold.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            labelThreshold.Location = new Point(228, 3);
            labelThreshold.Name = "labelThreshold";
            labelThreshold.Size = new Size(67, 26);
            labelThreshold.TabIndex = 11;
            labelThreshold.Text = "Threshold (Hz)";
            labelThreshold.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // buttonAutoSample
            // 
            buttonAutoSample.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            buttonAutoSample.Location = new Point(103, 68);
            buttonAutoSample.Name = "buttonAutoSample";
            buttonAutoSample.Size = new Size(119, 26);
            buttonAutoSample.TabIndex = 17;
            buttonAutoSample.Text = "Auto Sample";
            buttonAutoSample.UseVisualStyleBackColor = true;
            buttonAutoSample.Visible = false;
            buttonAutoSample.Click += new EventHandler(buttonAutoSample_Click);
            // 
            // panel2
            // 
            panel2.BorderStyle = BorderStyle.FixedSingle;
            panel2.Controls.Add(tableLayoutPanelHeader);
            panel2.Controls.Add(tableLayoutAntiRaggingPanel02);
            panel2.Location = new Point(5, 3);
            panel2.Name = "panel2";
            panel2.Size = new Size(756, 155);
            panel2.TabIndex = 8;
            // 
            // tableLayoutPanelHeader
            // 
            tableLayoutPanelHeader.BackColor = SystemColors.Control;
            tableLayoutPanelHeader.ColumnCount = 11;
            tableLayoutPanelHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 40F)); // Slot
            tableLayoutPanelHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F)); // Range Low
            tableLayoutPanelHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F)); // Range High
            tableLayoutPanelHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F)); // Set Point Low
            tableLayoutPanelHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F)); // Set Point High
            tableLayoutPanelHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F)); // Alt. Set Point Low
            tableLayoutPanelHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F)); // Alt. Set Point High
            tableLayoutPanelHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F)); // Navigation Buttons
            tableLayoutPanelHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F)); // Navigation Buttons
            tableLayoutPanelHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
            tableLayoutPanelHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
            tableLayoutPanelHeader.Controls.Add(labelAltHiSp, 6, 0);
            tableLayoutPanelHeader.Controls.Add(labelAltLoSp, 5, 0);
            tableLayoutPanelHeader.Controls.Add(label8, 0, 0);
            tableLayoutPanelHeader.Controls.Add(labelRangeHigh, 2, 0);
            tableLayoutPanelHeader.Controls.Add(labelRangeLow, 1, 0);
            tableLayoutPanelHeader.Controls.Add(label9, 3, 0);
            tableLayoutPanelHeader.Controls.Add(labelHiSp, 4, 0);
            tableLayoutPanelHeader.Controls.Add(tableLayoutPanel7, 8, 0);
            tableLayoutPanelHeader.Controls.Add(tableLayoutPanel8, 7, 0);
            tableLayoutPanelHeader.Location = new Point(3, 3);
            tableLayoutPanelHeader.Name = "tableLayoutPanelHeader";
            tableLayoutPanelHeader.RowCount = 1;
            tableLayoutPanelHeader.RowStyles.Add(new RowStyle(SizeType.Absolute, 38F));
            tableLayoutPanelHeader.Size = new Size(752, 38);
            tableLayoutPanelHeader.TabIndex = 5;
            // 
            // labelAltHiSp
            // 
            labelAltHiSp.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            labelAltHiSp.AutoSize = true;
            labelAltHiSp.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            labelAltHiSp.Location = new Point(443, 6);
            labelAltHiSp.Name = "labelAltHiSp";
            labelAltHiSp.Size = new Size(74, 26);
            labelAltHiSp.TabIndex = 15;
            labelAltHiSp.Text = "Alt. High Setpoint";
            // 
            // labelAltLoSp
            // 
            labelAltLoSp.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            labelAltLoSp.AutoSize = true;
            labelAltLoSp.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            labelAltLoSp.Location = new Point(363, 6);
            labelAltLoSp.Name = "labelAltLoSp";
            labelAltLoSp.Size = new Size(74, 26);
            labelAltLoSp.TabIndex = 15;
            labelAltLoSp.Text = "Alt. Low \r\nSetpoint";
            // 
            // label8
            // 
            label8.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            label8.AutoSize = true;
            label8.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label8.Location = new Point(3, 12);
            label8.Name = "label8";
            label8.Size = new Size(34, 13);
            label8.TabIndex = 0;
            label8.Text = "Slot";
            // 
            // labelRangeHigh
            // 
            labelRangeHigh.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            labelRangeHigh.AutoSize = true;
            labelRangeHigh.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            labelRangeHigh.Location = new Point(123, 6);
            labelRangeHigh.Name = "labelRangeHigh";
            labelRangeHigh.Size = new Size(74, 26);
            labelRangeHigh.TabIndex = 2;
            labelRangeHigh.Text = "Range  High";
            // 
            // labelRangeLow
            // 
            labelRangeLow.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            labelRangeLow.AutoSize = true;
            labelRangeLow.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            labelRangeLow.Location = new Point(43, 6);
            labelRangeLow.Name = "labelRangeLow";
            labelRangeLow.Size = new Size(74, 26);
            labelRangeLow.TabIndex = 0;
            labelRangeLow.Text = "Range  Low";
            // 
            // label9
            // 
            label9.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            label9.AutoSize = true;
            label9.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label9.Location = new Point(203, 6);
            label9.Name = "label9";
            label9.Size = new Size(74, 26);
            label9.TabIndex = 0;
            label9.Text = "Low Setpoint";
            // 
            // labelHiSp
            // 
            labelHiSp.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            labelHiSp.AutoSize = true;
            labelHiSp.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            labelHiSp.Location = new Point(283, 6);
            labelHiSp.Name = "labelHiSp";
            labelHiSp.Size = new Size(74, 26);
            labelHiSp.TabIndex = 0;
            labelHiSp.Text = "High Setpoint";
            // 
            // tableLayoutPanel7
            // 
            tableLayoutPanel7.ColumnCount = 2;
            tableLayoutPanel7.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel7.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel7.Controls.Add(buttonEnd, 1, 0);
            tableLayoutPanel7.Controls.Add(buttonRight, 0, 0);
            tableLayoutPanel7.Location = new Point(603, 3);
            tableLayoutPanel7.Name = "tableLayoutPanel7";
            tableLayoutPanel7.RowCount = 1;
            tableLayoutPanel7.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel7.Size = new Size(74, 32);
            tableLayoutPanel7.TabIndex = 15;
            // 
            // buttonEnd
            // 
            buttonEnd.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            buttonEnd.Location = new Point(40, 3);
            buttonEnd.Name = "buttonEnd";
            buttonEnd.Size = new Size(31, 26);
            buttonEnd.TabIndex = 4;
            buttonEnd.Text = ">>";
            buttonEnd.UseVisualStyleBackColor = true;
            buttonEnd.Click += new EventHandler(buttonEnd_Click);
            // 
            // buttonRight
            // 
            buttonRight.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            buttonRight.Location = new Point(3, 3);
            buttonRight.Name = "buttonRight";
            buttonRight.Size = new Size(31, 26);
            buttonRight.TabIndex = 3;
            buttonRight.Text = ">";
            buttonRight.UseVisualStyleBackColor = true;
            buttonRight.Click += new EventHandler(buttonRight_Click);
            // 
            // tableLayoutPanel8
            // 
            tableLayoutPanel8.ColumnCount = 2;
            tableLayoutPanel8.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel8.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel8.Controls.Add(buttonLeft, 1, 0);
            tableLayoutPanel8.Controls.Add(buttonHome, 0, 0);
            tableLayoutPanel8.Location = new Point(523, 3);
            tableLayoutPanel8.Name = "tableLayoutPanel8";
            tableLayoutPanel8.RowCount = 1;
            tableLayoutPanel8.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel8.Size = new Size(74, 32);
            tableLayoutPanel8.TabIndex = 14;
            // 
            // buttonLeft
            // 
            buttonLeft.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            buttonLeft.Location = new Point(40, 3);
            buttonLeft.Name = "buttonLeft";
            buttonLeft.Size = new Size(31, 26);
            buttonLeft.TabIndex = 4;
            buttonLeft.Text = "<";
            buttonLeft.UseVisualStyleBackColor = true;
            buttonLeft.Click += new EventHandler(buttonLeft_Click);
            // 
            // buttonHome
            // 
            buttonHome.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            buttonHome.Location = new Point(3, 3);
            buttonHome.Name = "buttonHome";
            buttonHome.Size = new Size(31, 26);
            buttonHome.TabIndex = 3;
            buttonHome.Text = "<<";
            buttonHome.UseVisualStyleBackColor = true;
            buttonHome.Click += new EventHandler(buttonHome_Click);
            // 
            // tableLayoutAntiRaggingPanel02
            // 
            tableLayoutAntiRaggingPanel02.BackColor = SystemColors.Control;
            tableLayoutAntiRaggingPanel02.ColumnCount = 10;
            tableLayoutAntiRaggingPanel02.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 40F));
            tableLayoutAntiRaggingPanel02.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
            tableLayoutAntiRaggingPanel02.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
            tableLayoutAntiRaggingPanel02.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
            tableLayoutAntiRaggingPanel02.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
            tableLayoutAntiRaggingPanel02.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
            tableLayoutAntiRaggingPanel02.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
            tableLayoutAntiRaggingPanel02.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
            tableLayoutAntiRaggingPanel02.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
            tableLayoutAntiRaggingPanel02.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 72F));
            tableLayoutAntiRaggingPanel02.Location = new Point(3, 38);
            tableLayoutAntiRaggingPanel02.Name = "tableLayoutAntiRaggingPanel02";
            tableLayoutAntiRaggingPanel02.RowCount = 20;
            for (int row = 0; row < 20; row++)
            {
                tableLayoutAntiRaggingPanel02.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            }
            tableLayoutAntiRaggingPanel02.Size = new Size(752, 126);
            tableLayoutAntiRaggingPanel02.TabIndex = 2;
            // 
            // tabPageAdvanced
            // 
            tabPageAdvanced.Controls.Add(tableLayoutPanel3);
            tabPageAdvanced.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            tabPageAdvanced.Location = new Point(4, 27);
            tabPageAdvanced.Name = "tabPageAdvanced";
            tabPageAdvanced.Padding = new Padding(3);
            tabPageAdvanced.Size = new Size(768, 291);
            tabPageAdvanced.TabIndex = 1;
            tabPageAdvanced.Text = "Advanced";
            tabPageAdvanced.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel3
            // 
            tableLayoutPanel3.BackColor = SystemColors.Control;
            tableLayoutPanel3.ColumnCount = 3;
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 222F));
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 99F));
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 8F));
            tableLayoutPanel3.Controls.Add(labelVSDControlEnable, 0, 0);
            tableLayoutPanel3.Controls.Add(checkBoxVSDControlEnabled, 1, 0);
            tableLayoutPanel3.Controls.Add(labelCleanCycleLogging, 0, 1);
            tableLayoutPanel3.Controls.Add(checkBoxCleanCycleLogging, 1, 1);
            tableLayoutPanel3.Controls.Add(labelSoftStartDelay, 0, 3);
            tableLayoutPanel3.Controls.Add(maskedTBSoftStartDelay, 1, 3);
            tableLayoutPanel3.Controls.Add(maskedTextBoxAntiRaggingStartDelay, 1, 2);
            tableLayoutPanel3.Controls.Add(labelAntiRaggingStartDelay, 0, 2);
            tableLayoutPanel3.Location = new Point(17, 15);
            tableLayoutPanel3.Name = "tableLayoutPanel3";
            tableLayoutPanel3.RowCount = 6;
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 5F));
            tableLayoutPanel3.Size = new Size(325, 159);
            tableLayoutPanel3.TabIndex = 2;
            // 
            // labelVSDControlEnable
            // 
            labelVSDControlEnable.Anchor = AnchorStyles.Left;
            labelVSDControlEnable.AutoSize = true;
            labelVSDControlEnable.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            labelVSDControlEnable.Location = new Point(3, 6);
            labelVSDControlEnable.Name = "labelVSDControlEnable";
            labelVSDControlEnable.Size = new Size(122, 15);
            labelVSDControlEnable.TabIndex = 15;
            labelVSDControlEnable.Text = "VSD Control Enabled";
            // 
            // checkBoxVSDControlEnabled
            // 
            checkBoxVSDControlEnabled.Anchor = AnchorStyles.Left;
            checkBoxVSDControlEnabled.AutoSize = true;
            checkBoxVSDControlEnabled.Location = new Point(225, 7);
            checkBoxVSDControlEnabled.Name = "checkBoxVSDControlEnabled";
            checkBoxVSDControlEnabled.Size = new Size(15, 14);
            checkBoxVSDControlEnabled.TabIndex = 16;
            checkBoxVSDControlEnabled.UseVisualStyleBackColor = true;
            checkBoxVSDControlEnabled.CheckedChanged += new EventHandler(checkBoxVSDControlEnabled_CheckedChanged);
            // 
            // labelCleanCycleLogging
            // 
            labelCleanCycleLogging.Anchor = AnchorStyles.Left;
            labelCleanCycleLogging.AutoSize = true;
            labelCleanCycleLogging.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            labelCleanCycleLogging.Location = new Point(3, 34);
            labelCleanCycleLogging.Name = "labelCleanCycleLogging";
            labelCleanCycleLogging.Size = new Size(168, 15);
            labelCleanCycleLogging.TabIndex = 17;
            labelCleanCycleLogging.Text = "Clean Cycle Logging Enabled";
            // 
            // checkBoxCleanCycleLogging
            // 
            checkBoxCleanCycleLogging.Anchor = AnchorStyles.Left;
            checkBoxCleanCycleLogging.AutoSize = true;
            checkBoxCleanCycleLogging.Location = new Point(225, 35);
            checkBoxCleanCycleLogging.Name = "checkBoxCleanCycleLogging";
            checkBoxCleanCycleLogging.Size = new Size(15, 14);
            checkBoxCleanCycleLogging.TabIndex = 18;
            checkBoxCleanCycleLogging.UseVisualStyleBackColor = true;
            checkBoxCleanCycleLogging.CheckedChanged += new EventHandler(checkBoxCleanCycleLogging_CheckedChanged);
            // 
            // maskedTextBoxAntiRaggingStartDelay
            // 
            maskedTextBoxAntiRaggingStartDelay.Anchor = AnchorStyles.Left;
            maskedTextBoxAntiRaggingStartDelay.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            maskedTextBoxAntiRaggingStartDelay.Location = new Point(225, 59);
            maskedTextBoxAntiRaggingStartDelay.Name = "maskedTextBoxAntiRaggingStartDelay";
            maskedTextBoxAntiRaggingStartDelay.Size = new Size(74, 21);
            maskedTextBoxAntiRaggingStartDelay.TabIndex = MAX_THRESHOLD_SLOTS;
            maskedTextBoxAntiRaggingStartDelay.Text = "0";
            maskedTextBoxAntiRaggingStartDelay.TextChanged += new EventHandler(maskedTextBoxAntiRaggingStartDelay_TextChanged);
            // 
            // labelAntiRaggingStartDelay
            // 
            labelAntiRaggingStartDelay.Anchor = AnchorStyles.Left;
            labelAntiRaggingStartDelay.AutoSize = true;
            labelAntiRaggingStartDelay.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            labelAntiRaggingStartDelay.Location = new Point(3, 62);
            labelAntiRaggingStartDelay.Name = "labelAntiRaggingStartDelay";
            labelAntiRaggingStartDelay.Size = new Size(205, 15);
            labelAntiRaggingStartDelay.TabIndex = 20;
            labelAntiRaggingStartDelay.Text = "Anti-Ragging/Logging Start Delay (s)";
            // 
            // tabPageCurrentTrend
            // 
            tabPageCurrentTrend.Controls.Add(button2);
            tabPageCurrentTrend.Location = new Point(4, 27);
            tabPageCurrentTrend.Name = "tabPageCurrentTrend";
            tabPageCurrentTrend.Size = new Size(768, 291);
            tabPageCurrentTrend.TabIndex = 5;
            tabPageCurrentTrend.Text = "Current Trend";
            tabPageCurrentTrend.UseVisualStyleBackColor = true;
            // 
            // button2
            // 
            button2.Location = new Point(26, 16);
            button2.Name = "button2";
            button2.Size = new Size(206, 69);
            button2.TabIndex = 40;
            button2.Text = "Current Trending";
            button2.UseVisualStyleBackColor = true;
            button2.Click += new EventHandler(button2_Click);
            // 
            // toolTipCurrentSP
            // 
            toolTipCurrentSP.AutoPopDelay = 8000;
            toolTipCurrentSP.InitialDelay = 250;
            toolTipCurrentSP.IsBalloon = true;
            toolTipCurrentSP.ReshowDelay = 100;
            // 
            // toolTipDynamicSetpoints
            // 
            toolTipDynamicSetpoints.AutoPopDelay = 8000;
            toolTipDynamicSetpoints.InitialDelay = 250;
            toolTipDynamicSetpoints.IsBalloon = true;
            toolTipDynamicSetpoints.ReshowDelay = 100;
            // 
            // toolTipVoltageSP
            // 
            toolTipVoltageSP.AutoPopDelay = 8000;
            toolTipVoltageSP.InitialDelay = 250;
            toolTipVoltageSP.IsBalloon = true;
            toolTipVoltageSP.ReshowDelay = 100;
            // 
            // errorProviderDynamicSetpoints
            // 
            errorProviderDynamicSetpoints.ContainerControl = this;
            // 
            // toolTipFrequencySP
            // 
            toolTipFrequencySP.AutoPopDelay = 8000;
            toolTipFrequencySP.InitialDelay = 250;
            toolTipFrequencySP.IsBalloon = true;
            toolTipFrequencySP.ReshowDelay = 100;
            // 
            // toolTipAna01SP
            // 
            toolTipAna01SP.AutoPopDelay = 8000;
            toolTipAna01SP.InitialDelay = 250;
            toolTipAna01SP.IsBalloon = true;
            toolTipAna01SP.ReshowDelay = 100;
            // 
            // toolTipAna02SP
            // 
            toolTipAna02SP.AutoPopDelay = 8000;
            toolTipAna02SP.InitialDelay = 250;
            toolTipAna02SP.IsBalloon = true;
            toolTipAna02SP.ReshowDelay = 100;
            // 
            // AntiRagging
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Transparent;
            Controls.Add(tabControlAntiRagging);
            Name = "AntiRagging";
            Size = new Size(785, 332);
            Load += new EventHandler(AntiRagging_Load);
            ParentChanged += new EventHandler(AntiRagging_ParentChanged);
            tableLayoutAntiRaggingPanel01.ResumeLayout(false);
            tableLayoutAntiRaggingPanel01.PerformLayout();
            ((ISupportInitialize)(errorProviderAntiRagging)).EndInit();
            tabControlAntiRagging.ResumeLayout(false);
            tabPageNormal.ResumeLayout(false);
            panel6.ResumeLayout(false);
            panel5.ResumeLayout(false);
            tableLayoutPanelStartAndTimedCleansEnabled.ResumeLayout(false);
            tableLayoutPanel4.ResumeLayout(false);
            tableLayoutPanel4.PerformLayout();
            panelRunStop.ResumeLayout(false);
            tableLayoutPanel6.ResumeLayout(false);
            tableLayoutPanel6.PerformLayout();
            panelCleanMonitor.ResumeLayout(false);
            tableLayoutPanel5.ResumeLayout(false);
            tableLayoutPanel5.PerformLayout();
            tableLayoutUCPanel.ResumeLayout(false);
            tableLayoutUCPanel.PerformLayout();
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel2.PerformLayout();
            panelAntiRaggingParams.ResumeLayout(false);
            panelRTAntiRagging.ResumeLayout(false);
            tableLayoutPanelAntiRaggingEnabled.ResumeLayout(false);
            tableLayoutPanelAntiRaggingEnabled.PerformLayout();
            tableLayoutPanelRTInhibitStatus.ResumeLayout(false);
            tableLayoutPanelRTInhibitStatus.PerformLayout();
            tabPageCleanOnStart.ResumeLayout(false);
            groupBoxOnStartCleans.ResumeLayout(false);
            tableLayoutPanelCleanOnStart.ResumeLayout(false);
            tableLayoutPanelCleanOnStart.PerformLayout();
            groupBoxTimedCleans.ResumeLayout(false);
            tableLayoutPanelTimedClean.ResumeLayout(false);
            tableLayoutPanelTimedClean.PerformLayout();
            tabPageSelectiveSP.ResumeLayout(false);
            tableLayoutPanelSelectiveSP.ResumeLayout(false);
            tableLayoutPanelSelectiveSP.PerformLayout();
            tabPageDynamicSP.ResumeLayout(false);
            panel4.ResumeLayout(false);
            tableLayoutPanel12.ResumeLayout(false);
            tableLayoutPanel12.PerformLayout();
            panel1.ResumeLayout(false);
            tableLayoutPanelActiveSetpoints.ResumeLayout(false);
            tableLayoutPanelActiveSetpoints.PerformLayout();
            tableLayoutPanel11.ResumeLayout(false);
            tableLayoutPanel11.PerformLayout();
            panel3.ResumeLayout(false);
            tableLayoutPanel10.ResumeLayout(false);
            tableLayoutPanel10.PerformLayout();
            panel2.ResumeLayout(false);
            tableLayoutPanelHeader.ResumeLayout(false);
            tableLayoutPanelHeader.PerformLayout();
            tableLayoutPanel7.ResumeLayout(false);
            tableLayoutPanel8.ResumeLayout(false);
            tabPageAdvanced.ResumeLayout(false);
            tableLayoutPanel3.ResumeLayout(false);
            tableLayoutPanel3.PerformLayout();
            tabPageCurrentTrend.ResumeLayout(false);
            ((ISupportInitialize)(errorProviderDynamicSetpoints)).EndInit();
            ResumeLayout(false);
        }
    }
}
