namespace DeraggerSoftware
{
    partial class IP_OP_SettingsControl
    {
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTipEnergySettings = new System.Windows.Forms.ToolTip(this.components);
            this.grpBoxEnergySettings = new System.Windows.Forms.GroupBox();
            this.tableLayoutEnergyPulseSettings = new System.Windows.Forms.TableLayoutPanel();
            this.comboBoxLoPulseDuration = new System.Windows.Forms.ComboBox();
            this.maskedTextBoxIncPerPulse = new System.Windows.Forms.MaskedTextBox();
            this.lblHiPulseDuration = new System.Windows.Forms.Label();
            this.lblLoPulseDuration = new System.Windows.Forms.Label();
            this.lblEnergyIncPerPulse = new System.Windows.Forms.Label();
            this.comboBoxHiPulseDuration = new System.Windows.Forms.ComboBox();
            this.maskedTextBoxIncPerPulseActual = new System.Windows.Forms.MaskedTextBox();
            this.maskedTextBoxUnits = new System.Windows.Forms.MaskedTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBoxDigitalFlowmeter = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.labelFlowVolumePerPulse = new System.Windows.Forms.Label();
            this.maskedTextBoxInputVolumePerPulse = new System.Windows.Forms.MaskedTextBox();
            this.errorProviderEnergySettings = new System.Windows.Forms.ErrorProvider(this.components);
            this.tableLayoutPanelSoftStartDelay = new System.Windows.Forms.TableLayoutPanel();
            this.labelSoftStartDelay = new System.Windows.Forms.Label();
            this.maskedTBSoftStartDelay = new System.Windows.Forms.MaskedTextBox();
            this.groupBoxSoftstartSettings = new System.Windows.Forms.GroupBox();
            this.groupBoxSSRResetSettings = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelNumberOfResetPulses = new System.Windows.Forms.Label();
            this.maskedTextBoxNumberOfResetPulses = new System.Windows.Forms.MaskedTextBox();
            this.labelFollowResetDuration = new System.Windows.Forms.Label();
            this.checkBoxOCEnable = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.maskedTextBoxSSRResetTime = new System.Windows.Forms.MaskedTextBox();
            this.panelControls = new System.Windows.Forms.Panel();
            this.groupBoxSpecificAlarmAssignment = new System.Windows.Forms.GroupBox();
            this.maskedTextBoxWriteValue = new System.Windows.Forms.MaskedTextBox();
            this.buttonWrite = new System.Windows.Forms.Button();
            this.buttonRead = new System.Windows.Forms.Button();
            this.maskedTextBoxRegValue = new System.Windows.Forms.MaskedTextBox();
            this.maskedTextBoxRegToRead = new System.Windows.Forms.MaskedTextBox();
            this.tableLayoutOVPanel = new System.Windows.Forms.TableLayoutPanel();
            this.labelOutput05 = new System.Windows.Forms.Label();
            this.labelOutput04 = new System.Windows.Forms.Label();
            this.labelOutput03 = new System.Windows.Forms.Label();
            this.labelOutput02 = new System.Windows.Forms.Label();
            this.labelOutput01 = new System.Windows.Forms.Label();
            this.labelAlarmAssignment = new System.Windows.Forms.Label();
            this.comboBoxOP05AlarmAssignment = new System.Windows.Forms.ComboBox();
            this.comboBoxOP04AlarmAssignment = new System.Windows.Forms.ComboBox();
            this.lblOutputAssignment = new System.Windows.Forms.Label();
            this.comboBoxOP01AlarmAssignment = new System.Windows.Forms.ComboBox();
            this.comboBoxOP02AlarmAssignment = new System.Windows.Forms.ComboBox();
            this.comboBoxOP03AlarmAssignment = new System.Windows.Forms.ComboBox();
            this.groupBoxStarDeltaSettings = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.label3 = new System.Windows.Forms.Label();
            this.maskedTextBoxStarDeltaSwitchDelay = new System.Windows.Forms.MaskedTextBox();
            this.tableLayoutOCPanel = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelOCAction = new System.Windows.Forms.TableLayoutPanel();
            this.radioButtonOCTrip = new System.Windows.Forms.RadioButton();
            this.radioButtonOCAlarm = new System.Windows.Forms.RadioButton();
            this.labelOCAction = new System.Windows.Forms.Label();
            this.groupBoxAlarmOrTrip = new System.Windows.Forms.GroupBox();
            this.groupBoxOutputDelays = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.maskedTextBox1 = new System.Windows.Forms.MaskedTextBox();
            this.maskedTextBox2 = new System.Windows.Forms.MaskedTextBox();
            this.grpBoxEnergySettings.SuspendLayout();
            this.tableLayoutEnergyPulseSettings.SuspendLayout();
            this.groupBoxDigitalFlowmeter.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderEnergySettings)).BeginInit();
            this.tableLayoutPanelSoftStartDelay.SuspendLayout();
            this.groupBoxSoftstartSettings.SuspendLayout();
            this.groupBoxSSRResetSettings.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panelControls.SuspendLayout();
            this.groupBoxSpecificAlarmAssignment.SuspendLayout();
            this.tableLayoutOVPanel.SuspendLayout();
            this.groupBoxStarDeltaSettings.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutOCPanel.SuspendLayout();
            this.tableLayoutPanelOCAction.SuspendLayout();
            this.groupBoxAlarmOrTrip.SuspendLayout();
            this.groupBoxOutputDelays.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolTipEnergySettings
            // 
            this.toolTipEnergySettings.AutoPopDelay = 8000;
            this.toolTipEnergySettings.InitialDelay = 250;
            this.toolTipEnergySettings.IsBalloon = true;
            this.toolTipEnergySettings.ReshowDelay = 100;
            // 
            // grpBoxEnergySettings
            // 
            this.grpBoxEnergySettings.BackColor = System.Drawing.SystemColors.Control;
            this.grpBoxEnergySettings.Controls.Add(this.tableLayoutEnergyPulseSettings);
            this.grpBoxEnergySettings.Controls.Add(this.groupBoxDigitalFlowmeter);
            this.grpBoxEnergySettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.grpBoxEnergySettings.Location = new System.Drawing.Point(34, 499);
            this.grpBoxEnergySettings.Name = "grpBoxEnergySettings";
            this.grpBoxEnergySettings.Size = new System.Drawing.Size(409, 89);
            this.grpBoxEnergySettings.TabIndex = 1;
            this.grpBoxEnergySettings.TabStop = false;
            this.grpBoxEnergySettings.Text = "Output energy pulse settings";
            this.grpBoxEnergySettings.Visible = false;
            // 
            // tableLayoutEnergyPulseSettings
            // 
            this.tableLayoutEnergyPulseSettings.BackColor = System.Drawing.SystemColors.Control;
            this.tableLayoutEnergyPulseSettings.ColumnCount = 4;
            this.tableLayoutEnergyPulseSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tableLayoutEnergyPulseSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutEnergyPulseSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutEnergyPulseSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 14F));
            this.tableLayoutEnergyPulseSettings.Controls.Add(this.comboBoxLoPulseDuration, 1, 1);
            this.tableLayoutEnergyPulseSettings.Controls.Add(this.maskedTextBoxIncPerPulse, 1, 3);
            this.tableLayoutEnergyPulseSettings.Controls.Add(this.lblHiPulseDuration, 0, 0);
            this.tableLayoutEnergyPulseSettings.Controls.Add(this.lblLoPulseDuration, 0, 1);
            this.tableLayoutEnergyPulseSettings.Controls.Add(this.lblEnergyIncPerPulse, 0, 3);
            this.tableLayoutEnergyPulseSettings.Controls.Add(this.comboBoxHiPulseDuration, 1, 0);
            this.tableLayoutEnergyPulseSettings.Controls.Add(this.maskedTextBoxIncPerPulseActual, 1, 4);
            this.tableLayoutEnergyPulseSettings.Controls.Add(this.maskedTextBoxUnits, 2, 4);
            this.tableLayoutEnergyPulseSettings.Controls.Add(this.label2, 0, 4);
            this.tableLayoutEnergyPulseSettings.Location = new System.Drawing.Point(6, 25);
            this.tableLayoutEnergyPulseSettings.Name = "tableLayoutEnergyPulseSettings";
            this.tableLayoutEnergyPulseSettings.RowCount = 6;
            this.tableLayoutEnergyPulseSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutEnergyPulseSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutEnergyPulseSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutEnergyPulseSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutEnergyPulseSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutEnergyPulseSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutEnergyPulseSettings.Size = new System.Drawing.Size(406, 134);
            this.tableLayoutEnergyPulseSettings.TabIndex = 0;
            // 
            // comboBoxLoPulseDuration
            // 
            this.comboBoxLoPulseDuration.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxLoPulseDuration.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLoPulseDuration.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxLoPulseDuration.FormattingEnabled = true;
            this.comboBoxLoPulseDuration.Location = new System.Drawing.Point(203, 33);
            this.comboBoxLoPulseDuration.Name = "comboBoxLoPulseDuration";
            this.comboBoxLoPulseDuration.Size = new System.Drawing.Size(94, 23);
            this.comboBoxLoPulseDuration.TabIndex = 5;
            // 
            // maskedTextBoxIncPerPulse
            // 
            this.maskedTextBoxIncPerPulse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.maskedTextBoxIncPerPulse.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.maskedTextBoxIncPerPulse.Location = new System.Drawing.Point(203, 69);
            this.maskedTextBoxIncPerPulse.Name = "maskedTextBoxIncPerPulse";
            this.maskedTextBoxIncPerPulse.Size = new System.Drawing.Size(94, 21);
            this.maskedTextBoxIncPerPulse.TabIndex = 3;
            this.maskedTextBoxIncPerPulse.Text = "0";
            this.maskedTextBoxIncPerPulse.TextChanged += new System.EventHandler(this.maskedTextBoxIncPerPulse_TextChanged);
            this.maskedTextBoxIncPerPulse.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.maskedTextBoxIncPerPulse_KeyPress);
            // 
            // lblHiPulseDuration
            // 
            this.lblHiPulseDuration.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblHiPulseDuration.AutoSize = true;
            this.lblHiPulseDuration.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.lblHiPulseDuration.Location = new System.Drawing.Point(3, 7);
            this.lblHiPulseDuration.Name = "lblHiPulseDuration";
            this.lblHiPulseDuration.Size = new System.Drawing.Size(123, 16);
            this.lblHiPulseDuration.TabIndex = 0;
            this.lblHiPulseDuration.Text = "High pulse duration";
            // 
            // lblLoPulseDuration
            // 
            this.lblLoPulseDuration.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblLoPulseDuration.AutoSize = true;
            this.lblLoPulseDuration.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.lblLoPulseDuration.Location = new System.Drawing.Point(3, 37);
            this.lblLoPulseDuration.Name = "lblLoPulseDuration";
            this.lblLoPulseDuration.Size = new System.Drawing.Size(119, 16);
            this.lblLoPulseDuration.TabIndex = 0;
            this.lblLoPulseDuration.Text = "Low pulse duration";
            // 
            // lblEnergyIncPerPulse
            // 
            this.lblEnergyIncPerPulse.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblEnergyIncPerPulse.AutoSize = true;
            this.lblEnergyIncPerPulse.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.lblEnergyIncPerPulse.Location = new System.Drawing.Point(3, 72);
            this.lblEnergyIncPerPulse.Name = "lblEnergyIncPerPulse";
            this.lblEnergyIncPerPulse.Size = new System.Drawing.Size(194, 16);
            this.lblEnergyIncPerPulse.TabIndex = 0;
            this.lblEnergyIncPerPulse.Text = "Energy increment per pulse Wh";
            // 
            // comboBoxHiPulseDuration
            // 
            this.comboBoxHiPulseDuration.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxHiPulseDuration.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxHiPulseDuration.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxHiPulseDuration.FormattingEnabled = true;
            this.comboBoxHiPulseDuration.Location = new System.Drawing.Point(203, 3);
            this.comboBoxHiPulseDuration.Name = "comboBoxHiPulseDuration";
            this.comboBoxHiPulseDuration.Size = new System.Drawing.Size(94, 23);
            this.comboBoxHiPulseDuration.TabIndex = 4;
            // 
            // maskedTextBoxIncPerPulseActual
            // 
            this.maskedTextBoxIncPerPulseActual.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.maskedTextBoxIncPerPulseActual.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.maskedTextBoxIncPerPulseActual.Location = new System.Drawing.Point(203, 99);
            this.maskedTextBoxIncPerPulseActual.Name = "maskedTextBoxIncPerPulseActual";
            this.maskedTextBoxIncPerPulseActual.ReadOnly = true;
            this.maskedTextBoxIncPerPulseActual.Size = new System.Drawing.Size(94, 21);
            this.maskedTextBoxIncPerPulseActual.TabIndex = 6;
            this.maskedTextBoxIncPerPulseActual.Text = "0";
            // 
            // maskedTextBoxUnits
            // 
            this.maskedTextBoxUnits.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.maskedTextBoxUnits.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.maskedTextBoxUnits.Location = new System.Drawing.Point(303, 99);
            this.maskedTextBoxUnits.Name = "maskedTextBoxUnits";
            this.maskedTextBoxUnits.ReadOnly = true;
            this.maskedTextBoxUnits.Size = new System.Drawing.Size(94, 21);
            this.maskedTextBoxUnits.TabIndex = 7;
            this.maskedTextBoxUnits.Text = "0";
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.label2.Location = new System.Drawing.Point(3, 102);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(173, 16);
            this.label2.TabIndex = 8;
            this.label2.Text = "Rounded to nearest 100 Wh";
            // 
            // groupBoxDigitalFlowmeter
            // 
            this.groupBoxDigitalFlowmeter.BackColor = System.Drawing.SystemColors.Control;
            this.groupBoxDigitalFlowmeter.Controls.Add(this.tableLayoutPanel3);
            this.groupBoxDigitalFlowmeter.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.groupBoxDigitalFlowmeter.Location = new System.Drawing.Point(344, 0);
            this.groupBoxDigitalFlowmeter.Name = "groupBoxDigitalFlowmeter";
            this.groupBoxDigitalFlowmeter.Size = new System.Drawing.Size(342, 99);
            this.groupBoxDigitalFlowmeter.TabIndex = 8;
            this.groupBoxDigitalFlowmeter.TabStop = false;
            this.groupBoxDigitalFlowmeter.Text = "Digital flowmeter";
            this.groupBoxDigitalFlowmeter.Visible = false;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.BackColor = System.Drawing.SystemColors.Control;
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 205F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 82F));
            this.tableLayoutPanel3.Controls.Add(this.labelFlowVolumePerPulse, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.maskedTextBoxInputVolumePerPulse, 1, 0);
            this.tableLayoutPanel3.Location = new System.Drawing.Point(12, 25);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 3;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(287, 49);
            this.tableLayoutPanel3.TabIndex = 3;
            // 
            // labelFlowVolumePerPulse
            // 
            this.labelFlowVolumePerPulse.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelFlowVolumePerPulse.AutoSize = true;
            this.labelFlowVolumePerPulse.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFlowVolumePerPulse.Location = new System.Drawing.Point(3, 10);
            this.labelFlowVolumePerPulse.Name = "labelFlowVolumePerPulse";
            this.labelFlowVolumePerPulse.Size = new System.Drawing.Size(144, 16);
            this.labelFlowVolumePerPulse.TabIndex = 2;
            this.labelFlowVolumePerPulse.Text = "Flow Volume per pulse";
            // 
            // maskedTextBoxInputVolumePerPulse
            // 
            this.maskedTextBoxInputVolumePerPulse.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.maskedTextBoxInputVolumePerPulse.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.maskedTextBoxInputVolumePerPulse.Location = new System.Drawing.Point(208, 7);
            this.maskedTextBoxInputVolumePerPulse.Name = "maskedTextBoxInputVolumePerPulse";
            this.maskedTextBoxInputVolumePerPulse.Size = new System.Drawing.Size(74, 22);
            this.maskedTextBoxInputVolumePerPulse.TabIndex = 10;
            this.maskedTextBoxInputVolumePerPulse.Text = "0";
            this.maskedTextBoxInputVolumePerPulse.TextChanged += new System.EventHandler(this.maskedTextBoxInputVolumePerPulse_TextChanged);
            // 
            // errorProviderEnergySettings
            // 
            this.errorProviderEnergySettings.ContainerControl = this;
            // 
            // tableLayoutPanelSoftStartDelay
            // 
            this.tableLayoutPanelSoftStartDelay.BackColor = System.Drawing.SystemColors.Control;
            this.tableLayoutPanelSoftStartDelay.ColumnCount = 3;
            this.tableLayoutPanelSoftStartDelay.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 205F));
            this.tableLayoutPanelSoftStartDelay.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanelSoftStartDelay.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 9F));
            this.tableLayoutPanelSoftStartDelay.Controls.Add(this.labelSoftStartDelay, 0, 0);
            this.tableLayoutPanelSoftStartDelay.Controls.Add(this.maskedTBSoftStartDelay, 1, 0);
            this.tableLayoutPanelSoftStartDelay.Location = new System.Drawing.Point(12, 25);
            this.tableLayoutPanelSoftStartDelay.Name = "tableLayoutPanelSoftStartDelay";
            this.tableLayoutPanelSoftStartDelay.RowCount = 2;
            this.tableLayoutPanelSoftStartDelay.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelSoftStartDelay.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutPanelSoftStartDelay.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelSoftStartDelay.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelSoftStartDelay.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelSoftStartDelay.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelSoftStartDelay.Size = new System.Drawing.Size(315, 43);
            this.tableLayoutPanelSoftStartDelay.TabIndex = 3;
            // 
            // labelSoftStartDelay
            // 
            this.labelSoftStartDelay.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelSoftStartDelay.AutoSize = true;
            this.labelSoftStartDelay.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSoftStartDelay.Location = new System.Drawing.Point(3, 7);
            this.labelSoftStartDelay.Name = "labelSoftStartDelay";
            this.labelSoftStartDelay.Size = new System.Drawing.Size(118, 16);
            this.labelSoftStartDelay.TabIndex = 2;
            this.labelSoftStartDelay.Text = "Soft Start Delay (s)";
            // 
            // maskedTBSoftStartDelay
            // 
            this.maskedTBSoftStartDelay.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.maskedTBSoftStartDelay.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.maskedTBSoftStartDelay.Location = new System.Drawing.Point(208, 4);
            this.maskedTBSoftStartDelay.Name = "maskedTBSoftStartDelay";
            this.maskedTBSoftStartDelay.Size = new System.Drawing.Size(74, 22);
            this.maskedTBSoftStartDelay.TabIndex = 10;
            this.maskedTBSoftStartDelay.Text = "0";
            this.maskedTBSoftStartDelay.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.maskedTBSoftStartDelay.TextChanged += new System.EventHandler(this.maskedTBSoftStartDelay_TextChanged);
            // 
            // groupBoxSoftstartSettings
            // 
            this.groupBoxSoftstartSettings.BackColor = System.Drawing.SystemColors.Control;
            this.groupBoxSoftstartSettings.Controls.Add(this.tableLayoutPanelSoftStartDelay);
            this.groupBoxSoftstartSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.groupBoxSoftstartSettings.Location = new System.Drawing.Point(52, 293);
            this.groupBoxSoftstartSettings.Name = "groupBoxSoftstartSettings";
            this.groupBoxSoftstartSettings.Size = new System.Drawing.Size(333, 86);
            this.groupBoxSoftstartSettings.TabIndex = 4;
            this.groupBoxSoftstartSettings.TabStop = false;
            this.groupBoxSoftstartSettings.Text = "Output soft start settings";
            this.groupBoxSoftstartSettings.Visible = false;
            // 
            // groupBoxSSRResetSettings
            // 
            this.groupBoxSSRResetSettings.BackColor = System.Drawing.SystemColors.Control;
            this.groupBoxSSRResetSettings.Controls.Add(this.tableLayoutPanel1);
            this.groupBoxSSRResetSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.groupBoxSSRResetSettings.Location = new System.Drawing.Point(717, 217);
            this.groupBoxSSRResetSettings.Name = "groupBoxSSRResetSettings";
            this.groupBoxSSRResetSettings.Size = new System.Drawing.Size(390, 195);
            this.groupBoxSSRResetSettings.TabIndex = 5;
            this.groupBoxSSRResetSettings.TabStop = false;
            this.groupBoxSSRResetSettings.Text = "Output reset settings";
            this.groupBoxSSRResetSettings.Visible = false;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.SystemColors.Control;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 206F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 79F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 9F));
            this.tableLayoutPanel1.Controls.Add(this.labelNumberOfResetPulses, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.maskedTextBoxNumberOfResetPulses, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelFollowResetDuration, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxOCEnable, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.maskedTextBoxSSRResetTime, 1, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(12, 25);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(313, 114);
            this.tableLayoutPanel1.TabIndex = 3;
            // 
            // labelNumberOfResetPulses
            // 
            this.labelNumberOfResetPulses.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelNumberOfResetPulses.AutoSize = true;
            this.labelNumberOfResetPulses.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNumberOfResetPulses.Location = new System.Drawing.Point(3, 82);
            this.labelNumberOfResetPulses.Name = "labelNumberOfResetPulses";
            this.labelNumberOfResetPulses.Size = new System.Drawing.Size(182, 16);
            this.labelNumberOfResetPulses.TabIndex = 12;
            this.labelNumberOfResetPulses.Text = "Number of reset pulses (1-10)";
            // 
            // maskedTextBoxNumberOfResetPulses
            // 
            this.maskedTextBoxNumberOfResetPulses.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.maskedTextBoxNumberOfResetPulses.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.maskedTextBoxNumberOfResetPulses.Location = new System.Drawing.Point(209, 79);
            this.maskedTextBoxNumberOfResetPulses.Name = "maskedTextBoxNumberOfResetPulses";
            this.maskedTextBoxNumberOfResetPulses.Size = new System.Drawing.Size(73, 22);
            this.maskedTextBoxNumberOfResetPulses.TabIndex = 12;
            this.maskedTextBoxNumberOfResetPulses.Text = "0";
            this.maskedTextBoxNumberOfResetPulses.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.maskedTextBoxNumberOfResetPulses.TextChanged += new System.EventHandler(this.maskedTextBoxNumberOfResetPulses_TextChanged);
            // 
            // labelFollowResetDuration
            // 
            this.labelFollowResetDuration.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelFollowResetDuration.AutoSize = true;
            this.labelFollowResetDuration.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFollowResetDuration.Location = new System.Drawing.Point(3, 36);
            this.labelFollowResetDuration.Name = "labelFollowResetDuration";
            this.labelFollowResetDuration.Size = new System.Drawing.Size(185, 32);
            this.labelFollowResetDuration.TabIndex = 7;
            this.labelFollowResetDuration.Text = "Output stays on for duration of reset signal.";
            this.labelFollowResetDuration.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBoxOCEnable
            // 
            this.checkBoxOCEnable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxOCEnable.AutoSize = true;
            this.checkBoxOCEnable.Location = new System.Drawing.Point(209, 45);
            this.checkBoxOCEnable.Name = "checkBoxOCEnable";
            this.checkBoxOCEnable.Size = new System.Drawing.Size(73, 14);
            this.checkBoxOCEnable.TabIndex = 7;
            this.checkBoxOCEnable.UseVisualStyleBackColor = true;
            this.checkBoxOCEnable.CheckedChanged += new System.EventHandler(this.checkBoxOCEnable_CheckedChanged);
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(3, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(126, 16);
            this.label1.TabIndex = 2;
            this.label1.Text = "Reset pulse time (s)";
            // 
            // maskedTextBoxSSRResetTime
            // 
            this.maskedTextBoxSSRResetTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.maskedTextBoxSSRResetTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.maskedTextBoxSSRResetTime.Location = new System.Drawing.Point(209, 4);
            this.maskedTextBoxSSRResetTime.Name = "maskedTextBoxSSRResetTime";
            this.maskedTextBoxSSRResetTime.Size = new System.Drawing.Size(73, 22);
            this.maskedTextBoxSSRResetTime.TabIndex = 10;
            this.maskedTextBoxSSRResetTime.Text = "0";
            this.maskedTextBoxSSRResetTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.maskedTextBoxSSRResetTime.TextChanged += new System.EventHandler(this.maskedTextBoxSSRResetTime_TextChanged);
            // 
            // panelControls
            // 
            this.panelControls.Controls.Add(this.groupBoxSpecificAlarmAssignment);
            this.panelControls.Location = new System.Drawing.Point(106, 27);
            this.panelControls.Name = "panelControls";
            this.panelControls.Size = new System.Drawing.Size(573, 260);
            this.panelControls.TabIndex = 6;
            // 
            // groupBoxSpecificAlarmAssignment
            // 
            this.groupBoxSpecificAlarmAssignment.BackColor = System.Drawing.SystemColors.Control;
            this.groupBoxSpecificAlarmAssignment.Controls.Add(this.maskedTextBoxWriteValue);
            this.groupBoxSpecificAlarmAssignment.Controls.Add(this.buttonWrite);
            this.groupBoxSpecificAlarmAssignment.Controls.Add(this.buttonRead);
            this.groupBoxSpecificAlarmAssignment.Controls.Add(this.maskedTextBoxRegValue);
            this.groupBoxSpecificAlarmAssignment.Controls.Add(this.maskedTextBoxRegToRead);
            this.groupBoxSpecificAlarmAssignment.Controls.Add(this.tableLayoutOVPanel);
            this.groupBoxSpecificAlarmAssignment.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.groupBoxSpecificAlarmAssignment.Location = new System.Drawing.Point(7, 8);
            this.groupBoxSpecificAlarmAssignment.Name = "groupBoxSpecificAlarmAssignment";
            this.groupBoxSpecificAlarmAssignment.Size = new System.Drawing.Size(554, 244);
            this.groupBoxSpecificAlarmAssignment.TabIndex = 8;
            this.groupBoxSpecificAlarmAssignment.TabStop = false;
            this.groupBoxSpecificAlarmAssignment.Text = "Alarm to output assignment";
            this.groupBoxSpecificAlarmAssignment.Visible = false;
            // 
            // maskedTextBoxWriteValue
            // 
            this.maskedTextBoxWriteValue.Location = new System.Drawing.Point(424, 159);
            this.maskedTextBoxWriteValue.Name = "maskedTextBoxWriteValue";
            this.maskedTextBoxWriteValue.Size = new System.Drawing.Size(102, 26);
            this.maskedTextBoxWriteValue.TabIndex = 14;
            this.maskedTextBoxWriteValue.Visible = false;
            this.maskedTextBoxWriteValue.MaskInputRejected += new System.Windows.Forms.MaskInputRejectedEventHandler(this.maskedTextBoxWriteValue_MaskInputRejected);
            // 
            // buttonWrite
            // 
            this.buttonWrite.Location = new System.Drawing.Point(424, 186);
            this.buttonWrite.Name = "buttonWrite";
            this.buttonWrite.Size = new System.Drawing.Size(92, 26);
            this.buttonWrite.TabIndex = 13;
            this.buttonWrite.Text = "Write";
            this.buttonWrite.UseVisualStyleBackColor = true;
            this.buttonWrite.Visible = false;
            this.buttonWrite.Click += new System.EventHandler(this.buttonWrite_Click);
            // 
            // buttonRead
            // 
            this.buttonRead.Location = new System.Drawing.Point(424, 48);
            this.buttonRead.Name = "buttonRead";
            this.buttonRead.Size = new System.Drawing.Size(92, 26);
            this.buttonRead.TabIndex = 12;
            this.buttonRead.Text = "Read";
            this.buttonRead.UseVisualStyleBackColor = true;
            this.buttonRead.Visible = false;
            this.buttonRead.Click += new System.EventHandler(this.buttonRead_Click);
            // 
            // maskedTextBoxRegValue
            // 
            this.maskedTextBoxRegValue.Location = new System.Drawing.Point(424, 80);
            this.maskedTextBoxRegValue.Name = "maskedTextBoxRegValue";
            this.maskedTextBoxRegValue.ReadOnly = true;
            this.maskedTextBoxRegValue.Size = new System.Drawing.Size(102, 26);
            this.maskedTextBoxRegValue.TabIndex = 11;
            this.maskedTextBoxRegValue.Visible = false;
            this.maskedTextBoxRegValue.MaskInputRejected += new System.Windows.Forms.MaskInputRejectedEventHandler(this.maskedTextBoxRegValue_MaskInputRejected);
            // 
            // maskedTextBoxRegToRead
            // 
            this.maskedTextBoxRegToRead.Location = new System.Drawing.Point(424, 16);
            this.maskedTextBoxRegToRead.Name = "maskedTextBoxRegToRead";
            this.maskedTextBoxRegToRead.Size = new System.Drawing.Size(102, 26);
            this.maskedTextBoxRegToRead.TabIndex = 9;
            this.maskedTextBoxRegToRead.Visible = false;
            this.maskedTextBoxRegToRead.MaskInputRejected += new System.Windows.Forms.MaskInputRejectedEventHandler(this.maskedTextBoxRegToRead_MaskInputRejected);
            // 
            // tableLayoutOVPanel
            // 
            this.tableLayoutOVPanel.BackColor = System.Drawing.SystemColors.Control;
            this.tableLayoutOVPanel.ColumnCount = 4;
            this.tableLayoutOVPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutOVPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 112F));
            this.tableLayoutOVPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 244F));
            this.tableLayoutOVPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 144F));
            this.tableLayoutOVPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutOVPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutOVPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutOVPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutOVPanel.Controls.Add(this.labelOutput05, 1, 5);
            this.tableLayoutOVPanel.Controls.Add(this.labelOutput04, 1, 4);
            this.tableLayoutOVPanel.Controls.Add(this.labelOutput03, 1, 3);
            this.tableLayoutOVPanel.Controls.Add(this.labelOutput02, 1, 2);
            this.tableLayoutOVPanel.Controls.Add(this.labelOutput01, 1, 1);
            this.tableLayoutOVPanel.Controls.Add(this.labelAlarmAssignment, 2, 0);
            this.tableLayoutOVPanel.Controls.Add(this.comboBoxOP05AlarmAssignment, 2, 5);
            this.tableLayoutOVPanel.Controls.Add(this.comboBoxOP04AlarmAssignment, 2, 4);
            this.tableLayoutOVPanel.Controls.Add(this.lblOutputAssignment, 1, 0);
            this.tableLayoutOVPanel.Controls.Add(this.comboBoxOP01AlarmAssignment, 2, 1);
            this.tableLayoutOVPanel.Controls.Add(this.comboBoxOP02AlarmAssignment, 2, 2);
            this.tableLayoutOVPanel.Controls.Add(this.comboBoxOP03AlarmAssignment, 2, 3);
            this.tableLayoutOVPanel.Location = new System.Drawing.Point(23, 36);
            this.tableLayoutOVPanel.Name = "tableLayoutOVPanel";
            this.tableLayoutOVPanel.RowCount = 7;
            this.tableLayoutOVPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutOVPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutOVPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutOVPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutOVPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutOVPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutOVPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutOVPanel.Size = new System.Drawing.Size(380, 188);
            this.tableLayoutOVPanel.TabIndex = 8;
            // 
            // labelOutput05
            // 
            this.labelOutput05.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labelOutput05.AutoSize = true;
            this.labelOutput05.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.labelOutput05.Location = new System.Drawing.Point(23, 157);
            this.labelOutput05.Name = "labelOutput05";
            this.labelOutput05.Size = new System.Drawing.Size(106, 16);
            this.labelOutput05.TabIndex = 13;
            this.labelOutput05.Text = "5";
            this.labelOutput05.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelOutput04
            // 
            this.labelOutput04.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labelOutput04.AutoSize = true;
            this.labelOutput04.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.labelOutput04.Location = new System.Drawing.Point(23, 127);
            this.labelOutput04.Name = "labelOutput04";
            this.labelOutput04.Size = new System.Drawing.Size(106, 16);
            this.labelOutput04.TabIndex = 13;
            this.labelOutput04.Text = "4";
            this.labelOutput04.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelOutput03
            // 
            this.labelOutput03.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labelOutput03.AutoSize = true;
            this.labelOutput03.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.labelOutput03.Location = new System.Drawing.Point(23, 97);
            this.labelOutput03.Name = "labelOutput03";
            this.labelOutput03.Size = new System.Drawing.Size(106, 16);
            this.labelOutput03.TabIndex = 13;
            this.labelOutput03.Text = "3";
            this.labelOutput03.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelOutput02
            // 
            this.labelOutput02.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labelOutput02.AutoSize = true;
            this.labelOutput02.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.labelOutput02.Location = new System.Drawing.Point(23, 67);
            this.labelOutput02.Name = "labelOutput02";
            this.labelOutput02.Size = new System.Drawing.Size(106, 16);
            this.labelOutput02.TabIndex = 12;
            this.labelOutput02.Text = "2";
            this.labelOutput02.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelOutput01
            // 
            this.labelOutput01.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labelOutput01.AutoSize = true;
            this.labelOutput01.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.labelOutput01.Location = new System.Drawing.Point(23, 37);
            this.labelOutput01.Name = "labelOutput01";
            this.labelOutput01.Size = new System.Drawing.Size(106, 16);
            this.labelOutput01.TabIndex = 11;
            this.labelOutput01.Text = "1";
            this.labelOutput01.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelAlarmAssignment
            // 
            this.labelAlarmAssignment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labelAlarmAssignment.AutoSize = true;
            this.labelAlarmAssignment.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.labelAlarmAssignment.Location = new System.Drawing.Point(135, 7);
            this.labelAlarmAssignment.Name = "labelAlarmAssignment";
            this.labelAlarmAssignment.Size = new System.Drawing.Size(238, 16);
            this.labelAlarmAssignment.TabIndex = 11;
            this.labelAlarmAssignment.Text = "Alarm Assignment";
            // 
            // comboBoxOP05AlarmAssignment
            // 
            this.comboBoxOP05AlarmAssignment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxOP05AlarmAssignment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxOP05AlarmAssignment.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.8F);
            this.comboBoxOP05AlarmAssignment.FormattingEnabled = true;
            this.comboBoxOP05AlarmAssignment.Items.AddRange(new object[] {
            "Device Application (Forward)",
            "Assigned to Comms Medium"});
            this.comboBoxOP05AlarmAssignment.Location = new System.Drawing.Point(135, 153);
            this.comboBoxOP05AlarmAssignment.Name = "comboBoxOP05AlarmAssignment";
            this.comboBoxOP05AlarmAssignment.Size = new System.Drawing.Size(238, 23);
            this.comboBoxOP05AlarmAssignment.TabIndex = 9;
            this.comboBoxOP05AlarmAssignment.SelectedIndexChanged += new System.EventHandler(this.comboBoxOP05AlarmAssignment_SelectedIndexChanged);
            // 
            // comboBoxOP04AlarmAssignment
            // 
            this.comboBoxOP04AlarmAssignment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxOP04AlarmAssignment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxOP04AlarmAssignment.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.8F);
            this.comboBoxOP04AlarmAssignment.FormattingEnabled = true;
            this.comboBoxOP04AlarmAssignment.Items.AddRange(new object[] {
            "Device Application (Forward)",
            "Assigned to Comms Medium"});
            this.comboBoxOP04AlarmAssignment.Location = new System.Drawing.Point(135, 123);
            this.comboBoxOP04AlarmAssignment.Name = "comboBoxOP04AlarmAssignment";
            this.comboBoxOP04AlarmAssignment.Size = new System.Drawing.Size(238, 23);
            this.comboBoxOP04AlarmAssignment.TabIndex = 9;
            this.comboBoxOP04AlarmAssignment.SelectedIndexChanged += new System.EventHandler(this.comboBoxOP04AlarmAssignment_SelectedIndexChanged);
            // 
            // lblOutputAssignment
            // 
            this.lblOutputAssignment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOutputAssignment.AutoSize = true;
            this.lblOutputAssignment.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.lblOutputAssignment.Location = new System.Drawing.Point(23, 7);
            this.lblOutputAssignment.Name = "lblOutputAssignment";
            this.lblOutputAssignment.Size = new System.Drawing.Size(106, 16);
            this.lblOutputAssignment.TabIndex = 10;
            this.lblOutputAssignment.Text = "Digital Output";
            // 
            // comboBoxOP01AlarmAssignment
            // 
            this.comboBoxOP01AlarmAssignment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxOP01AlarmAssignment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxOP01AlarmAssignment.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.8F);
            this.comboBoxOP01AlarmAssignment.FormattingEnabled = true;
            this.comboBoxOP01AlarmAssignment.Items.AddRange(new object[] {
            "Device Application (Forward)",
            "Assigned to Comms Medium"});
            this.comboBoxOP01AlarmAssignment.Location = new System.Drawing.Point(135, 33);
            this.comboBoxOP01AlarmAssignment.Name = "comboBoxOP01AlarmAssignment";
            this.comboBoxOP01AlarmAssignment.Size = new System.Drawing.Size(238, 23);
            this.comboBoxOP01AlarmAssignment.TabIndex = 17;
            this.comboBoxOP01AlarmAssignment.SelectedIndexChanged += new System.EventHandler(this.comboBoxOP01AlarmAssignment_SelectedIndexChanged);
            // 
            // comboBoxOP02AlarmAssignment
            // 
            this.comboBoxOP02AlarmAssignment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxOP02AlarmAssignment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxOP02AlarmAssignment.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.8F);
            this.comboBoxOP02AlarmAssignment.FormattingEnabled = true;
            this.comboBoxOP02AlarmAssignment.Items.AddRange(new object[] {
            "Device Application (Forward)",
            "Assigned to Comms Medium"});
            this.comboBoxOP02AlarmAssignment.Location = new System.Drawing.Point(135, 63);
            this.comboBoxOP02AlarmAssignment.Name = "comboBoxOP02AlarmAssignment";
            this.comboBoxOP02AlarmAssignment.Size = new System.Drawing.Size(238, 23);
            this.comboBoxOP02AlarmAssignment.TabIndex = 18;
            this.comboBoxOP02AlarmAssignment.SelectedIndexChanged += new System.EventHandler(this.comboBoxOP02AlarmAssignment_SelectedIndexChanged);
            // 
            // comboBoxOP03AlarmAssignment
            // 
            this.comboBoxOP03AlarmAssignment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxOP03AlarmAssignment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxOP03AlarmAssignment.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.8F);
            this.comboBoxOP03AlarmAssignment.FormattingEnabled = true;
            this.comboBoxOP03AlarmAssignment.Items.AddRange(new object[] {
            "Device Application (Forward)",
            "Assigned to Comms Medium"});
            this.comboBoxOP03AlarmAssignment.Location = new System.Drawing.Point(135, 93);
            this.comboBoxOP03AlarmAssignment.Name = "comboBoxOP03AlarmAssignment";
            this.comboBoxOP03AlarmAssignment.Size = new System.Drawing.Size(238, 23);
            this.comboBoxOP03AlarmAssignment.TabIndex = 19;
            this.comboBoxOP03AlarmAssignment.SelectedIndexChanged += new System.EventHandler(this.comboBoxOP03AlarmAssignment_SelectedIndexChanged);
            // 
            // groupBoxStarDeltaSettings
            // 
            this.groupBoxStarDeltaSettings.BackColor = System.Drawing.SystemColors.Control;
            this.groupBoxStarDeltaSettings.Controls.Add(this.tableLayoutPanel2);
            this.groupBoxStarDeltaSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.groupBoxStarDeltaSettings.Location = new System.Drawing.Point(34, 385);
            this.groupBoxStarDeltaSettings.Name = "groupBoxStarDeltaSettings";
            this.groupBoxStarDeltaSettings.Size = new System.Drawing.Size(351, 98);
            this.groupBoxStarDeltaSettings.TabIndex = 7;
            this.groupBoxStarDeltaSettings.TabStop = false;
            this.groupBoxStarDeltaSettings.Text = "Output Star/Delta settings";
            this.groupBoxStarDeltaSettings.Visible = false;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.BackColor = System.Drawing.SystemColors.Control;
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 205F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 9F));
            this.tableLayoutPanel2.Controls.Add(this.label3, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.maskedTextBoxStarDeltaSwitchDelay, 1, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(12, 25);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(300, 43);
            this.tableLayoutPanel2.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(3, 7);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(192, 16);
            this.label3.TabIndex = 2;
            this.label3.Text = "Star/Delta switch over delay (s)";
            // 
            // maskedTextBoxStarDeltaSwitchDelay
            // 
            this.maskedTextBoxStarDeltaSwitchDelay.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.maskedTextBoxStarDeltaSwitchDelay.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.maskedTextBoxStarDeltaSwitchDelay.Location = new System.Drawing.Point(208, 4);
            this.maskedTextBoxStarDeltaSwitchDelay.Name = "maskedTextBoxStarDeltaSwitchDelay";
            this.maskedTextBoxStarDeltaSwitchDelay.Size = new System.Drawing.Size(74, 22);
            this.maskedTextBoxStarDeltaSwitchDelay.TabIndex = 10;
            this.maskedTextBoxStarDeltaSwitchDelay.Text = "0";
            this.maskedTextBoxStarDeltaSwitchDelay.TextChanged += new System.EventHandler(this.maskedTextBoxStarDeltaSwitchDelay_TextChanged);
            // 
            // tableLayoutOCPanel
            // 
            this.tableLayoutOCPanel.BackColor = System.Drawing.SystemColors.Control;
            this.tableLayoutOCPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tableLayoutOCPanel.ColumnCount = 2;
            this.tableLayoutOCPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 37.5F));
            this.tableLayoutOCPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 62.5F));
            this.tableLayoutOCPanel.Controls.Add(this.tableLayoutPanelOCAction, 1, 0);
            this.tableLayoutOCPanel.Controls.Add(this.labelOCAction, 0, 0);
            this.tableLayoutOCPanel.Location = new System.Drawing.Point(6, 25);
            this.tableLayoutOCPanel.Name = "tableLayoutOCPanel";
            this.tableLayoutOCPanel.RowCount = 1;
            this.tableLayoutOCPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 41F));
            this.tableLayoutOCPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 41F));
            this.tableLayoutOCPanel.Size = new System.Drawing.Size(270, 41);
            this.tableLayoutOCPanel.TabIndex = 9;
            // 
            // tableLayoutPanelOCAction
            // 
            this.tableLayoutPanelOCAction.ColumnCount = 2;
            this.tableLayoutPanelOCAction.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 45.16129F));
            this.tableLayoutPanelOCAction.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 54.83871F));
            this.tableLayoutPanelOCAction.Controls.Add(this.radioButtonOCTrip, 1, 0);
            this.tableLayoutPanelOCAction.Controls.Add(this.radioButtonOCAlarm, 0, 0);
            this.tableLayoutPanelOCAction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelOCAction.Location = new System.Drawing.Point(104, 3);
            this.tableLayoutPanelOCAction.Name = "tableLayoutPanelOCAction";
            this.tableLayoutPanelOCAction.RowCount = 1;
            this.tableLayoutPanelOCAction.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelOCAction.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelOCAction.Size = new System.Drawing.Size(163, 35);
            this.tableLayoutPanelOCAction.TabIndex = 2;
            // 
            // radioButtonOCTrip
            // 
            this.radioButtonOCTrip.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.radioButtonOCTrip.AutoSize = true;
            this.radioButtonOCTrip.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.radioButtonOCTrip.Location = new System.Drawing.Point(76, 7);
            this.radioButtonOCTrip.Name = "radioButtonOCTrip";
            this.radioButtonOCTrip.Size = new System.Drawing.Size(84, 20);
            this.radioButtonOCTrip.TabIndex = 2;
            this.radioButtonOCTrip.TabStop = true;
            this.radioButtonOCTrip.Text = "Trip";
            this.radioButtonOCTrip.UseVisualStyleBackColor = true;
            // 
            // radioButtonOCAlarm
            // 
            this.radioButtonOCAlarm.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.radioButtonOCAlarm.AutoSize = true;
            this.radioButtonOCAlarm.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.radioButtonOCAlarm.Location = new System.Drawing.Point(3, 7);
            this.radioButtonOCAlarm.Name = "radioButtonOCAlarm";
            this.radioButtonOCAlarm.Size = new System.Drawing.Size(61, 20);
            this.radioButtonOCAlarm.TabIndex = 1;
            this.radioButtonOCAlarm.TabStop = true;
            this.radioButtonOCAlarm.Text = "Alarm";
            this.radioButtonOCAlarm.UseVisualStyleBackColor = true;
            // 
            // labelOCAction
            // 
            this.labelOCAction.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelOCAction.AutoSize = true;
            this.labelOCAction.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelOCAction.Location = new System.Drawing.Point(3, 12);
            this.labelOCAction.Name = "labelOCAction";
            this.labelOCAction.Size = new System.Drawing.Size(45, 16);
            this.labelOCAction.TabIndex = 0;
            this.labelOCAction.Text = "Action";
            // 
            // groupBoxAlarmOrTrip
            // 
            this.groupBoxAlarmOrTrip.BackColor = System.Drawing.SystemColors.Control;
            this.groupBoxAlarmOrTrip.Controls.Add(this.tableLayoutOCPanel);
            this.groupBoxAlarmOrTrip.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.groupBoxAlarmOrTrip.Location = new System.Drawing.Point(413, 301);
            this.groupBoxAlarmOrTrip.Name = "groupBoxAlarmOrTrip";
            this.groupBoxAlarmOrTrip.Size = new System.Drawing.Size(285, 78);
            this.groupBoxAlarmOrTrip.TabIndex = 10;
            this.groupBoxAlarmOrTrip.TabStop = false;
            this.groupBoxAlarmOrTrip.Text = "Alarm or Trip action";
            this.groupBoxAlarmOrTrip.Visible = false;
            // 
            // groupBoxOutputDelays
            // 
            this.groupBoxOutputDelays.BackColor = System.Drawing.SystemColors.Control;
            this.groupBoxOutputDelays.Controls.Add(this.tableLayoutPanel4);
            this.groupBoxOutputDelays.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.groupBoxOutputDelays.Location = new System.Drawing.Point(717, 71);
            this.groupBoxOutputDelays.Name = "groupBoxOutputDelays";
            this.groupBoxOutputDelays.Size = new System.Drawing.Size(390, 127);
            this.groupBoxOutputDelays.TabIndex = 11;
            this.groupBoxOutputDelays.TabStop = false;
            this.groupBoxOutputDelays.Text = "Output delay settings";
            this.groupBoxOutputDelays.Visible = false;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.BackColor = System.Drawing.SystemColors.Control;
            this.tableLayoutPanel4.ColumnCount = 3;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 205F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 9F));
            this.tableLayoutPanel4.Controls.Add(this.label4, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.label5, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.maskedTextBox1, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.maskedTextBox2, 1, 1);
            this.tableLayoutPanel4.Location = new System.Drawing.Point(12, 25);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 3;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(313, 70);
            this.tableLayoutPanel4.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(3, 37);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(151, 16);
            this.label4.TabIndex = 7;
            this.label4.Text = "Falling edge delay (mS)";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(3, 7);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(149, 16);
            this.label5.TabIndex = 2;
            this.label5.Text = "Rising edge delay (mS)";
            // 
            // maskedTextBox1
            // 
            this.maskedTextBox1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.maskedTextBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.maskedTextBox1.Location = new System.Drawing.Point(208, 4);
            this.maskedTextBox1.Name = "maskedTextBox1";
            this.maskedTextBox1.Size = new System.Drawing.Size(74, 22);
            this.maskedTextBox1.TabIndex = 10;
            this.maskedTextBox1.Text = "0";
            this.maskedTextBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // maskedTextBox2
            // 
            this.maskedTextBox2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.maskedTextBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.maskedTextBox2.Location = new System.Drawing.Point(208, 34);
            this.maskedTextBox2.Name = "maskedTextBox2";
            this.maskedTextBox2.Size = new System.Drawing.Size(74, 22);
            this.maskedTextBox2.TabIndex = 11;
            this.maskedTextBox2.Text = "0";
            this.maskedTextBox2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // IP_OP_SettingsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.groupBoxOutputDelays);
            this.Controls.Add(this.groupBoxAlarmOrTrip);
            this.Controls.Add(this.groupBoxStarDeltaSettings);
            this.Controls.Add(this.grpBoxEnergySettings);
            this.Controls.Add(this.groupBoxSSRResetSettings);
            this.Controls.Add(this.groupBoxSoftstartSettings);
            this.Controls.Add(this.panelControls);
            this.Name = "IP_OP_SettingsControl";
            this.Size = new System.Drawing.Size(1217, 642);
            this.Load += new System.EventHandler(this.SSRSettingsControl_Load);
            this.ParentChanged += new System.EventHandler(this.Current_ParentChanged);
            this.grpBoxEnergySettings.ResumeLayout(false);
            this.tableLayoutEnergyPulseSettings.ResumeLayout(false);
            this.tableLayoutEnergyPulseSettings.PerformLayout();
            this.groupBoxDigitalFlowmeter.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderEnergySettings)).EndInit();
            this.tableLayoutPanelSoftStartDelay.ResumeLayout(false);
            this.tableLayoutPanelSoftStartDelay.PerformLayout();
            this.groupBoxSoftstartSettings.ResumeLayout(false);
            this.groupBoxSSRResetSettings.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panelControls.ResumeLayout(false);
            this.groupBoxSpecificAlarmAssignment.ResumeLayout(false);
            this.groupBoxSpecificAlarmAssignment.PerformLayout();
            this.tableLayoutOVPanel.ResumeLayout(false);
            this.tableLayoutOVPanel.PerformLayout();
            this.groupBoxStarDeltaSettings.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutOCPanel.ResumeLayout(false);
            this.tableLayoutOCPanel.PerformLayout();
            this.tableLayoutPanelOCAction.ResumeLayout(false);
            this.tableLayoutPanelOCAction.PerformLayout();
            this.groupBoxAlarmOrTrip.ResumeLayout(false);
            this.groupBoxOutputDelays.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolTip toolTipEnergySettings;
        private System.Windows.Forms.GroupBox grpBoxEnergySettings;
        private System.Windows.Forms.TableLayoutPanel tableLayoutEnergyPulseSettings;
        private System.Windows.Forms.Label lblHiPulseDuration;
        private System.Windows.Forms.Label lblLoPulseDuration;
        private System.Windows.Forms.Label lblEnergyIncPerPulse;
        private System.Windows.Forms.MaskedTextBox maskedTextBoxIncPerPulse;
        private System.Windows.Forms.ComboBox comboBoxHiPulseDuration;
        private System.Windows.Forms.ComboBox comboBoxLoPulseDuration;
        private System.Windows.Forms.ErrorProvider errorProviderEnergySettings;
        private System.Windows.Forms.MaskedTextBox maskedTextBoxIncPerPulseActual;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelSoftStartDelay;
        private System.Windows.Forms.Label labelSoftStartDelay;
        private System.Windows.Forms.MaskedTextBox maskedTBSoftStartDelay;
        private System.Windows.Forms.GroupBox groupBoxSoftstartSettings;
        private System.Windows.Forms.GroupBox groupBoxSSRResetSettings;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.MaskedTextBox maskedTextBoxSSRResetTime;
        private System.Windows.Forms.Panel panelControls;
        private System.Windows.Forms.CheckBox checkBoxOCEnable;
        private System.Windows.Forms.Label labelFollowResetDuration;
        private System.Windows.Forms.MaskedTextBox maskedTextBoxUnits;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBoxStarDeltaSettings;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.MaskedTextBox maskedTextBoxStarDeltaSwitchDelay;
        private System.Windows.Forms.GroupBox groupBoxDigitalFlowmeter;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Label labelFlowVolumePerPulse;
        private System.Windows.Forms.MaskedTextBox maskedTextBoxInputVolumePerPulse;
        private System.Windows.Forms.GroupBox groupBoxSpecificAlarmAssignment;
        private System.Windows.Forms.TableLayoutPanel tableLayoutOVPanel;
        private System.Windows.Forms.Label labelAlarmAssignment;
        private System.Windows.Forms.ComboBox comboBoxOP05AlarmAssignment;
        private System.Windows.Forms.ComboBox comboBoxOP04AlarmAssignment;
        private System.Windows.Forms.Label lblOutputAssignment;
        private System.Windows.Forms.ComboBox comboBoxOP01AlarmAssignment;
        private System.Windows.Forms.ComboBox comboBoxOP02AlarmAssignment;
        private System.Windows.Forms.ComboBox comboBoxOP03AlarmAssignment;
        private System.Windows.Forms.Label labelOutput05;
        private System.Windows.Forms.Label labelOutput04;
        private System.Windows.Forms.Label labelOutput03;
        private System.Windows.Forms.Label labelOutput02;
        private System.Windows.Forms.Label labelOutput01;
        private System.Windows.Forms.MaskedTextBox maskedTextBoxRegValue;
        private System.Windows.Forms.MaskedTextBox maskedTextBoxRegToRead;
        private System.Windows.Forms.Button buttonRead;
        private System.Windows.Forms.MaskedTextBox maskedTextBoxWriteValue;
        private System.Windows.Forms.Button buttonWrite;
        private System.Windows.Forms.GroupBox groupBoxAlarmOrTrip;
        private System.Windows.Forms.TableLayoutPanel tableLayoutOCPanel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelOCAction;
        private System.Windows.Forms.RadioButton radioButtonOCTrip;
        private System.Windows.Forms.RadioButton radioButtonOCAlarm;
        private System.Windows.Forms.Label labelOCAction;
        private System.Windows.Forms.GroupBox groupBoxOutputDelays;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.MaskedTextBox maskedTextBox1;
        private System.Windows.Forms.MaskedTextBox maskedTextBox2;
        private System.Windows.Forms.Label labelNumberOfResetPulses;
        private System.Windows.Forms.MaskedTextBox maskedTextBoxNumberOfResetPulses;
    }
}
