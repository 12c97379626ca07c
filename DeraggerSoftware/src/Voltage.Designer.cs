namespace DeraggerSoftware
{
    partial class Voltage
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
            this.tableLayoutPanelVoltageProtection = new System.Windows.Forms.TableLayoutPanel();
            this.toolTipVoltageProtection = new System.Windows.Forms.ToolTip(this.components);
            this.errorProviderVoltageProtection = new System.Windows.Forms.ErrorProvider(this.components);
            this.groupBoxUnderVoltage = new System.Windows.Forms.GroupBox();
            this.tableLayoutUVPanel = new System.Windows.Forms.TableLayoutPanel();
            this.labelUVEnable = new System.Windows.Forms.Label();
            this.checkBoxUVEnable = new System.Windows.Forms.CheckBox();
            this.labelUVAction = new System.Windows.Forms.Label();
            this.flowLayoutPanelUVAction = new System.Windows.Forms.FlowLayoutPanel();
            this.radioButtonUVAlarm = new System.Windows.Forms.RadioButton();
            this.radioButtonUVTrip = new System.Windows.Forms.RadioButton();
            this.labelUVLevel = new System.Windows.Forms.Label();
            this.maskedTBUVLevel = new System.Windows.Forms.MaskedTextBox();
            this.labelUVDebounce = new System.Windows.Forms.Label();
            this.maskedTBUVDebounce = new System.Windows.Forms.MaskedTextBox();
            this.labelUVAutoReset = new System.Windows.Forms.Label();
            this.checkBoxUVAutoReset = new System.Windows.Forms.CheckBox();
            this.groupBoxOverVoltage = new System.Windows.Forms.GroupBox();
            this.tableLayoutOVPanel = new System.Windows.Forms.TableLayoutPanel();
            this.labelOVEnable = new System.Windows.Forms.Label();
            this.checkBoxOVEnable = new System.Windows.Forms.CheckBox();
            this.labelOVAction = new System.Windows.Forms.Label();
            this.flowLayoutPanelOVAction = new System.Windows.Forms.FlowLayoutPanel();
            this.radioButtonOVAlarm = new System.Windows.Forms.RadioButton();
            this.radioButtonOVTrip = new System.Windows.Forms.RadioButton();
            this.labelOVLevel = new System.Windows.Forms.Label();
            this.maskedTBOVLevel = new System.Windows.Forms.MaskedTextBox();
            this.labelOVDebounce = new System.Windows.Forms.Label();
            this.maskedTBOVDebounce = new System.Windows.Forms.MaskedTextBox();
            this.labelOVAutoReset = new System.Windows.Forms.Label();
            this.checkBoxOVAutoReset = new System.Windows.Forms.CheckBox();
            this.groupBoxVoltagePoll = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelVoltagePoll = new System.Windows.Forms.TableLayoutPanel();
            this.labelMotorRatedVoltage = new System.Windows.Forms.Label();
            this.maskedTBMotorRatedVoltage = new System.Windows.Forms.MaskedTextBox();
            this.labelMeasuredVoltage = new System.Windows.Forms.Label();
            this.maskedTBMeasuredVoltage = new System.Windows.Forms.MaskedTextBox();
            this.labelVoltageADCDisabled = new System.Windows.Forms.Label();
            this.checkBoxVoltageADCDisabled = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanelVoltageProtection.SuspendLayout();
            this.groupBoxUnderVoltage.SuspendLayout();
            this.tableLayoutUVPanel.SuspendLayout();
            this.flowLayoutPanelUVAction.SuspendLayout();
            this.groupBoxOverVoltage.SuspendLayout();
            this.tableLayoutOVPanel.SuspendLayout();
            this.flowLayoutPanelOVAction.SuspendLayout();
            this.groupBoxVoltagePoll.SuspendLayout();
            this.tableLayoutPanelVoltagePoll.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderVoltageProtection)).BeginInit();
            this.SuspendLayout();
            // 
            // labelUVEnable
            // 
            this.labelUVEnable.AutoSize = true;
            this.labelUVEnable.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelUVEnable.Name = "labelUVEnable";
            this.labelUVEnable.TabIndex = 0;
            this.labelUVEnable.Text = "Enable";
            // 
            // checkBoxUVEnable
            // 
            this.checkBoxUVEnable.AutoSize = true;
            this.checkBoxUVEnable.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxUVEnable.Name = "checkBoxUVEnable";
            this.checkBoxUVEnable.TabIndex = 1;
            this.checkBoxUVEnable.Text = "";
            this.checkBoxUVEnable.UseVisualStyleBackColor = true;
            this.checkBoxUVEnable.CheckedChanged += new System.EventHandler(this.checkBoxUVEnable_CheckedChanged);
            // 
            // labelUVAction
            // 
            this.labelUVAction.AutoSize = true;
            this.labelUVAction.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelUVAction.Name = "labelUVAction";
            this.labelUVAction.TabIndex = 2;
            this.labelUVAction.Text = "Action";
            // 
            // radioButtonUVAlarm
            // 
            this.radioButtonUVAlarm.AutoSize = true;
            this.radioButtonUVAlarm.Name = "radioButtonUVAlarm";
            this.radioButtonUVAlarm.TabIndex = 3;
            this.radioButtonUVAlarm.Text = "Alarm";
            this.radioButtonUVAlarm.UseVisualStyleBackColor = true;
            // 
            // radioButtonUVTrip
            // 
            this.radioButtonUVTrip.AutoSize = true;
            this.radioButtonUVTrip.Name = "radioButtonUVTrip";
            this.radioButtonUVTrip.TabIndex = 4;
            this.radioButtonUVTrip.Text = "Trip";
            this.radioButtonUVTrip.UseVisualStyleBackColor = true;
            this.radioButtonUVTrip.CheckedChanged += new System.EventHandler(this.radioButtonUVTrip_CheckedChanged);
            // 
            // flowLayoutPanelUVAction
            // 
            this.flowLayoutPanelUVAction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanelUVAction.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanelUVAction.Controls.Add(this.radioButtonUVAlarm);
            this.flowLayoutPanelUVAction.Controls.Add(this.radioButtonUVTrip);
            this.flowLayoutPanelUVAction.Name = "flowLayoutPanelUVAction";
            this.flowLayoutPanelUVAction.TabIndex = 5;
            // 
            // labelUVLevel
            // 
            this.labelUVLevel.AutoSize = true;
            this.labelUVLevel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelUVLevel.Name = "labelUVLevel";
            this.labelUVLevel.TabIndex = 6;
            this.labelUVLevel.Text = "Level (% below rated)";
            // 
            // maskedTBUVLevel
            // 
            this.maskedTBUVLevel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.maskedTBUVLevel.Size = new System.Drawing.Size(100, 20);
            this.maskedTBUVLevel.Name = "maskedTBUVLevel";
            this.maskedTBUVLevel.TabIndex = 7;
            this.maskedTBUVLevel.TextChanged += new System.EventHandler(this.maskedTBUVLevel_TextChanged);
            // 
            // labelUVDebounce
            // 
            this.labelUVDebounce.AutoSize = true;
            this.labelUVDebounce.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelUVDebounce.Name = "labelUVDebounce";
            this.labelUVDebounce.TabIndex = 8;
            this.labelUVDebounce.Text = "Debounce (s)";
            // 
            // maskedTBUVDebounce
            // 
            this.maskedTBUVDebounce.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.maskedTBUVDebounce.Size = new System.Drawing.Size(100, 20);
            this.maskedTBUVDebounce.Name = "maskedTBUVDebounce";
            this.maskedTBUVDebounce.TabIndex = 9;
            this.maskedTBUVDebounce.TextChanged += new System.EventHandler(this.maskedTBUVDebounce_TextChanged);
            // 
            // labelUVAutoReset
            // 
            this.labelUVAutoReset.AutoSize = true;
            this.labelUVAutoReset.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelUVAutoReset.Name = "labelUVAutoReset";
            this.labelUVAutoReset.TabIndex = 10;
            this.labelUVAutoReset.Text = "Auto Reset";
            // 
            // checkBoxUVAutoReset
            // 
            this.checkBoxUVAutoReset.AutoSize = true;
            this.checkBoxUVAutoReset.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxUVAutoReset.Name = "checkBoxUVAutoReset";
            this.checkBoxUVAutoReset.TabIndex = 11;
            this.checkBoxUVAutoReset.Text = "";
            this.checkBoxUVAutoReset.UseVisualStyleBackColor = true;
            this.checkBoxUVAutoReset.CheckedChanged += new System.EventHandler(this.checkBoxUVAutoReset_CheckedChanged);
            // 
            // tableLayoutUVPanel
            // 
            this.tableLayoutUVPanel.ColumnCount = 2;
            this.tableLayoutUVPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 220F));
            this.tableLayoutUVPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutUVPanel.Controls.Add(this.labelUVEnable, 0, 0);
            this.tableLayoutUVPanel.Controls.Add(this.checkBoxUVEnable, 1, 0);
            this.tableLayoutUVPanel.Controls.Add(this.labelUVAction, 0, 1);
            this.tableLayoutUVPanel.Controls.Add(this.flowLayoutPanelUVAction, 1, 1);
            this.tableLayoutUVPanel.Controls.Add(this.labelUVLevel, 0, 2);
            this.tableLayoutUVPanel.Controls.Add(this.maskedTBUVLevel, 1, 2);
            this.tableLayoutUVPanel.Controls.Add(this.labelUVDebounce, 0, 3);
            this.tableLayoutUVPanel.Controls.Add(this.maskedTBUVDebounce, 1, 3);
            this.tableLayoutUVPanel.Controls.Add(this.labelUVAutoReset, 0, 4);
            this.tableLayoutUVPanel.Controls.Add(this.checkBoxUVAutoReset, 1, 4);
            this.tableLayoutUVPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutUVPanel.Name = "tableLayoutUVPanel";
            this.tableLayoutUVPanel.RowCount = 5;
            this.tableLayoutUVPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutUVPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutUVPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutUVPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutUVPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutUVPanel.TabIndex = 12;
            // 
            // groupBoxUnderVoltage
            // 
            this.groupBoxUnderVoltage.Controls.Add(this.tableLayoutUVPanel);
            this.groupBoxUnderVoltage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxUnderVoltage.Name = "groupBoxUnderVoltage";
            this.groupBoxUnderVoltage.TabIndex = 13;
            this.groupBoxUnderVoltage.TabStop = false;
            this.groupBoxUnderVoltage.Text = "Under Voltage";
            // 
            // labelOVEnable
            // 
            this.labelOVEnable.AutoSize = true;
            this.labelOVEnable.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelOVEnable.Name = "labelOVEnable";
            this.labelOVEnable.TabIndex = 14;
            this.labelOVEnable.Text = "Enable";
            // 
            // checkBoxOVEnable
            // 
            this.checkBoxOVEnable.AutoSize = true;
            this.checkBoxOVEnable.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxOVEnable.Name = "checkBoxOVEnable";
            this.checkBoxOVEnable.TabIndex = 15;
            this.checkBoxOVEnable.Text = "";
            this.checkBoxOVEnable.UseVisualStyleBackColor = true;
            this.checkBoxOVEnable.CheckedChanged += new System.EventHandler(this.checkBoxOVEnable_CheckedChanged);
            // 
            // labelOVAction
            // 
            this.labelOVAction.AutoSize = true;
            this.labelOVAction.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelOVAction.Name = "labelOVAction";
            this.labelOVAction.TabIndex = 16;
            this.labelOVAction.Text = "Action";
            // 
            // radioButtonOVAlarm
            // 
            this.radioButtonOVAlarm.AutoSize = true;
            this.radioButtonOVAlarm.Name = "radioButtonOVAlarm";
            this.radioButtonOVAlarm.TabIndex = 17;
            this.radioButtonOVAlarm.Text = "Alarm";
            this.radioButtonOVAlarm.UseVisualStyleBackColor = true;
            // 
            // radioButtonOVTrip
            // 
            this.radioButtonOVTrip.AutoSize = true;
            this.radioButtonOVTrip.Name = "radioButtonOVTrip";
            this.radioButtonOVTrip.TabIndex = 18;
            this.radioButtonOVTrip.Text = "Trip";
            this.radioButtonOVTrip.UseVisualStyleBackColor = true;
            this.radioButtonOVTrip.CheckedChanged += new System.EventHandler(this.radioButtonOVTrip_CheckedChanged);
            // 
            // flowLayoutPanelOVAction
            // 
            this.flowLayoutPanelOVAction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanelOVAction.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanelOVAction.Controls.Add(this.radioButtonOVAlarm);
            this.flowLayoutPanelOVAction.Controls.Add(this.radioButtonOVTrip);
            this.flowLayoutPanelOVAction.Name = "flowLayoutPanelOVAction";
            this.flowLayoutPanelOVAction.TabIndex = 19;
            // 
            // labelOVLevel
            // 
            this.labelOVLevel.AutoSize = true;
            this.labelOVLevel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelOVLevel.Name = "labelOVLevel";
            this.labelOVLevel.TabIndex = 20;
            this.labelOVLevel.Text = "Level (% above rated)";
            // 
            // maskedTBOVLevel
            // 
            this.maskedTBOVLevel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.maskedTBOVLevel.Size = new System.Drawing.Size(100, 20);
            this.maskedTBOVLevel.Name = "maskedTBOVLevel";
            this.maskedTBOVLevel.TabIndex = 21;
            this.maskedTBOVLevel.TextChanged += new System.EventHandler(this.maskedTBOVLevel_TextChanged);
            // 
            // labelOVDebounce
            // 
            this.labelOVDebounce.AutoSize = true;
            this.labelOVDebounce.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelOVDebounce.Name = "labelOVDebounce";
            this.labelOVDebounce.TabIndex = 22;
            this.labelOVDebounce.Text = "Debounce (s)";
            // 
            // maskedTBOVDebounce
            // 
            this.maskedTBOVDebounce.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.maskedTBOVDebounce.Size = new System.Drawing.Size(100, 20);
            this.maskedTBOVDebounce.Name = "maskedTBOVDebounce";
            this.maskedTBOVDebounce.TabIndex = 23;
            this.maskedTBOVDebounce.TextChanged += new System.EventHandler(this.maskedTBOVDebounce_TextChanged);
            // 
            // labelOVAutoReset
            // 
            this.labelOVAutoReset.AutoSize = true;
            this.labelOVAutoReset.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelOVAutoReset.Name = "labelOVAutoReset";
            this.labelOVAutoReset.TabIndex = 24;
            this.labelOVAutoReset.Text = "Auto Reset";
            // 
            // checkBoxOVAutoReset
            // 
            this.checkBoxOVAutoReset.AutoSize = true;
            this.checkBoxOVAutoReset.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxOVAutoReset.Name = "checkBoxOVAutoReset";
            this.checkBoxOVAutoReset.TabIndex = 25;
            this.checkBoxOVAutoReset.Text = "";
            this.checkBoxOVAutoReset.UseVisualStyleBackColor = true;
            this.checkBoxOVAutoReset.CheckedChanged += new System.EventHandler(this.checkBoxOVAutoReset_CheckedChanged);
            // 
            // tableLayoutOVPanel
            // 
            this.tableLayoutOVPanel.ColumnCount = 2;
            this.tableLayoutOVPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 220F));
            this.tableLayoutOVPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutOVPanel.Controls.Add(this.labelOVEnable, 0, 0);
            this.tableLayoutOVPanel.Controls.Add(this.checkBoxOVEnable, 1, 0);
            this.tableLayoutOVPanel.Controls.Add(this.labelOVAction, 0, 1);
            this.tableLayoutOVPanel.Controls.Add(this.flowLayoutPanelOVAction, 1, 1);
            this.tableLayoutOVPanel.Controls.Add(this.labelOVLevel, 0, 2);
            this.tableLayoutOVPanel.Controls.Add(this.maskedTBOVLevel, 1, 2);
            this.tableLayoutOVPanel.Controls.Add(this.labelOVDebounce, 0, 3);
            this.tableLayoutOVPanel.Controls.Add(this.maskedTBOVDebounce, 1, 3);
            this.tableLayoutOVPanel.Controls.Add(this.labelOVAutoReset, 0, 4);
            this.tableLayoutOVPanel.Controls.Add(this.checkBoxOVAutoReset, 1, 4);
            this.tableLayoutOVPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutOVPanel.Name = "tableLayoutOVPanel";
            this.tableLayoutOVPanel.RowCount = 5;
            this.tableLayoutOVPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutOVPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutOVPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutOVPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutOVPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutOVPanel.TabIndex = 26;
            // 
            // groupBoxOverVoltage
            // 
            this.groupBoxOverVoltage.Controls.Add(this.tableLayoutOVPanel);
            this.groupBoxOverVoltage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxOverVoltage.Name = "groupBoxOverVoltage";
            this.groupBoxOverVoltage.TabIndex = 27;
            this.groupBoxOverVoltage.TabStop = false;
            this.groupBoxOverVoltage.Text = "Over Voltage";
            // 
            // labelMotorRatedVoltage
            // 
            this.labelMotorRatedVoltage.AutoSize = true;
            this.labelMotorRatedVoltage.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelMotorRatedVoltage.Name = "labelMotorRatedVoltage";
            this.labelMotorRatedVoltage.TabIndex = 28;
            this.labelMotorRatedVoltage.Text = "Motor Rated Voltage (V)";
            // 
            // maskedTBMotorRatedVoltage
            // 
            this.maskedTBMotorRatedVoltage.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.maskedTBMotorRatedVoltage.Size = new System.Drawing.Size(100, 20);
            this.maskedTBMotorRatedVoltage.Name = "maskedTBMotorRatedVoltage";
            this.maskedTBMotorRatedVoltage.TabIndex = 29;
            this.maskedTBMotorRatedVoltage.TextChanged += new System.EventHandler(this.maskedTBMotorRatedVoltage_TextChanged);
            // 
            // labelMeasuredVoltage
            // 
            this.labelMeasuredVoltage.AutoSize = true;
            this.labelMeasuredVoltage.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelMeasuredVoltage.Name = "labelMeasuredVoltage";
            this.labelMeasuredVoltage.TabIndex = 30;
            this.labelMeasuredVoltage.Text = "Measured Voltage (V)";
            // 
            // maskedTBMeasuredVoltage
            // 
            this.maskedTBMeasuredVoltage.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.maskedTBMeasuredVoltage.Size = new System.Drawing.Size(100, 20);
            this.maskedTBMeasuredVoltage.Name = "maskedTBMeasuredVoltage";
            this.maskedTBMeasuredVoltage.TabIndex = 31;
            this.maskedTBMeasuredVoltage.ReadOnly = true;
            // 
            // labelVoltageADCDisabled
            // 
            this.labelVoltageADCDisabled.AutoSize = true;
            this.labelVoltageADCDisabled.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelVoltageADCDisabled.Name = "labelVoltageADCDisabled";
            this.labelVoltageADCDisabled.TabIndex = 32;
            this.labelVoltageADCDisabled.Text = "Voltage ADC Disabled";
            // 
            // checkBoxVoltageADCDisabled
            // 
            this.checkBoxVoltageADCDisabled.AutoSize = true;
            this.checkBoxVoltageADCDisabled.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxVoltageADCDisabled.Name = "checkBoxVoltageADCDisabled";
            this.checkBoxVoltageADCDisabled.TabIndex = 33;
            this.checkBoxVoltageADCDisabled.Text = "";
            this.checkBoxVoltageADCDisabled.UseVisualStyleBackColor = true;
            this.checkBoxVoltageADCDisabled.CheckedChanged += new System.EventHandler(this.checkBoxVoltageADCDisabled_CheckedChanged);
            // 
            // tableLayoutPanelVoltagePoll
            // 
            this.tableLayoutPanelVoltagePoll.ColumnCount = 2;
            this.tableLayoutPanelVoltagePoll.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 220F));
            this.tableLayoutPanelVoltagePoll.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelVoltagePoll.Controls.Add(this.labelMotorRatedVoltage, 0, 0);
            this.tableLayoutPanelVoltagePoll.Controls.Add(this.maskedTBMotorRatedVoltage, 1, 0);
            this.tableLayoutPanelVoltagePoll.Controls.Add(this.labelMeasuredVoltage, 0, 1);
            this.tableLayoutPanelVoltagePoll.Controls.Add(this.maskedTBMeasuredVoltage, 1, 1);
            this.tableLayoutPanelVoltagePoll.Controls.Add(this.labelVoltageADCDisabled, 0, 2);
            this.tableLayoutPanelVoltagePoll.Controls.Add(this.checkBoxVoltageADCDisabled, 1, 2);
            this.tableLayoutPanelVoltagePoll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelVoltagePoll.Name = "tableLayoutPanelVoltagePoll";
            this.tableLayoutPanelVoltagePoll.RowCount = 3;
            this.tableLayoutPanelVoltagePoll.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelVoltagePoll.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelVoltagePoll.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelVoltagePoll.TabIndex = 34;
            // 
            // groupBoxVoltagePoll
            // 
            this.groupBoxVoltagePoll.Controls.Add(this.tableLayoutPanelVoltagePoll);
            this.groupBoxVoltagePoll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxVoltagePoll.Name = "groupBoxVoltagePoll";
            this.groupBoxVoltagePoll.TabIndex = 35;
            this.groupBoxVoltagePoll.TabStop = false;
            this.groupBoxVoltagePoll.Text = "Motor Voltage";
            // 
            // tableLayoutPanelVoltageProtection
            // 
            this.tableLayoutPanelVoltageProtection.ColumnCount = 1;
            this.tableLayoutPanelVoltageProtection.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelVoltageProtection.Controls.Add(this.groupBoxUnderVoltage, 0, 0);
            this.tableLayoutPanelVoltageProtection.Controls.Add(this.groupBoxOverVoltage, 0, 1);
            this.tableLayoutPanelVoltageProtection.Controls.Add(this.groupBoxVoltagePoll, 0, 2);
            this.tableLayoutPanelVoltageProtection.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanelVoltageProtection.Name = "tableLayoutPanelVoltageProtection";
            this.tableLayoutPanelVoltageProtection.RowCount = 3;
            this.tableLayoutPanelVoltageProtection.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 180F));
            this.tableLayoutPanelVoltageProtection.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 180F));
            this.tableLayoutPanelVoltageProtection.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanelVoltageProtection.Size = new System.Drawing.Size(700, 486);
            this.tableLayoutPanelVoltageProtection.TabIndex = 36;
            this.errorProviderVoltageProtection.ContainerControl = this;
            // 
            // Voltage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanelVoltageProtection);
            this.Name = "Voltage";
            this.Size = new System.Drawing.Size(720, 506);
            this.ParentChanged += new System.EventHandler(this.Voltage_ParentChanged);
            this.tableLayoutPanelVoltagePoll.ResumeLayout(false);
            this.groupBoxVoltagePoll.ResumeLayout(false);
            this.flowLayoutPanelOVAction.ResumeLayout(false);
            this.tableLayoutOVPanel.ResumeLayout(false);
            this.groupBoxOverVoltage.ResumeLayout(false);
            this.flowLayoutPanelUVAction.ResumeLayout(false);
            this.tableLayoutUVPanel.ResumeLayout(false);
            this.groupBoxUnderVoltage.ResumeLayout(false);
            this.tableLayoutPanelVoltageProtection.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderVoltageProtection)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelVoltageProtection;
        private System.Windows.Forms.ToolTip toolTipVoltageProtection;
        private System.Windows.Forms.ErrorProvider errorProviderVoltageProtection;
        private System.Windows.Forms.GroupBox groupBoxUnderVoltage;
        private System.Windows.Forms.TableLayoutPanel tableLayoutUVPanel;
        private System.Windows.Forms.Label labelUVEnable;
        private System.Windows.Forms.CheckBox checkBoxUVEnable;
        private System.Windows.Forms.Label labelUVAction;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelUVAction;
        private System.Windows.Forms.RadioButton radioButtonUVAlarm;
        private System.Windows.Forms.RadioButton radioButtonUVTrip;
        private System.Windows.Forms.Label labelUVLevel;
        private System.Windows.Forms.MaskedTextBox maskedTBUVLevel;
        private System.Windows.Forms.Label labelUVDebounce;
        private System.Windows.Forms.MaskedTextBox maskedTBUVDebounce;
        private System.Windows.Forms.Label labelUVAutoReset;
        private System.Windows.Forms.CheckBox checkBoxUVAutoReset;
        private System.Windows.Forms.GroupBox groupBoxOverVoltage;
        private System.Windows.Forms.TableLayoutPanel tableLayoutOVPanel;
        private System.Windows.Forms.Label labelOVEnable;
        private System.Windows.Forms.CheckBox checkBoxOVEnable;
        private System.Windows.Forms.Label labelOVAction;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelOVAction;
        private System.Windows.Forms.RadioButton radioButtonOVAlarm;
        private System.Windows.Forms.RadioButton radioButtonOVTrip;
        private System.Windows.Forms.Label labelOVLevel;
        private System.Windows.Forms.MaskedTextBox maskedTBOVLevel;
        private System.Windows.Forms.Label labelOVDebounce;
        private System.Windows.Forms.MaskedTextBox maskedTBOVDebounce;
        private System.Windows.Forms.Label labelOVAutoReset;
        private System.Windows.Forms.CheckBox checkBoxOVAutoReset;
        private System.Windows.Forms.GroupBox groupBoxVoltagePoll;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelVoltagePoll;
        private System.Windows.Forms.Label labelMotorRatedVoltage;
        private System.Windows.Forms.MaskedTextBox maskedTBMotorRatedVoltage;
        private System.Windows.Forms.Label labelMeasuredVoltage;
        private System.Windows.Forms.MaskedTextBox maskedTBMeasuredVoltage;
        private System.Windows.Forms.Label labelVoltageADCDisabled;
        private System.Windows.Forms.CheckBox checkBoxVoltageADCDisabled;
    }
}
