namespace DeraggerSoftware
{
    partial class CommunicatonSettings
    {
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.checkBoxEnable = new System.Windows.Forms.CheckBox();
            this.labelEnable = new System.Windows.Forms.Label();
            this.labelParity = new System.Windows.Forms.Label();
            this.labelBaudRate = new System.Windows.Forms.Label();
            this.labelTimeOut = new System.Windows.Forms.Label();
            this.labelAddress = new System.Windows.Forms.Label();
            this.comboBoxParity = new System.Windows.Forms.ComboBox();
            this.comboBoxBaudRate = new System.Windows.Forms.ComboBox();
            this.groupBoxDeraggerCommsSettings = new System.Windows.Forms.GroupBox();
            this.tableLayoutDeraggerCommsPanel = new System.Windows.Forms.TableLayoutPanel();
            this.maskedTextBoxAddress = new System.Windows.Forms.MaskedTextBox();
            this.lblTermination = new System.Windows.Forms.Label();
            this.comboBoxRS485Termination = new System.Windows.Forms.ComboBox();
            this.maskedTextBoxTimeOut = new System.Windows.Forms.MaskedTextBox();
            this.checkBoxTimeoutEnable = new System.Windows.Forms.CheckBox();
            this.labelTimeoutEnable = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.toolTipCommsSettings = new System.Windows.Forms.ToolTip(this.components);
            this.errorProviderCommsSettings = new System.Windows.Forms.ErrorProvider(this.components);
            this.labelTimeoutAutoReset = new System.Windows.Forms.Label();
            this.checkBoxTimeoutAutoReset = new System.Windows.Forms.CheckBox();
            this.tableModbusTimeout = new System.Windows.Forms.TableLayoutPanel();
            this.comboBoxTimeoutMode = new System.Windows.Forms.ComboBox();
            this.labelTimeoutMode = new System.Windows.Forms.Label();
            this.labelTimeoutAction = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.radioButtonActionAlarm = new System.Windows.Forms.RadioButton();
            this.radioButtonActionTrip = new System.Windows.Forms.RadioButton();
            this.groupBoxModbusTimeout = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelCommsSettings = new System.Windows.Forms.TableLayoutPanel();
            this.groupBoxDeraggerCommsSettings.SuspendLayout();
            this.tableLayoutDeraggerCommsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderCommsSettings)).BeginInit();
            this.tableModbusTimeout.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBoxModbusTimeout.SuspendLayout();
            this.tableLayoutPanelCommsSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkBoxEnable
            // 
            this.checkBoxEnable.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxEnable.AutoSize = true;
            this.checkBoxEnable.Location = new System.Drawing.Point(133, 8);
            this.checkBoxEnable.Name = "checkBoxEnable";
            this.checkBoxEnable.Size = new System.Drawing.Size(15, 14);
            this.checkBoxEnable.TabIndex = 8;
            this.checkBoxEnable.UseVisualStyleBackColor = true;
            this.checkBoxEnable.CheckedChanged += new System.EventHandler(this.checkBoxEnable_CheckedChanged);
            // 
            // labelEnable
            // 
            this.labelEnable.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelEnable.AutoSize = true;
            this.labelEnable.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelEnable.Location = new System.Drawing.Point(3, 7);
            this.labelEnable.Name = "labelEnable";
            this.labelEnable.Size = new System.Drawing.Size(103, 16);
            this.labelEnable.TabIndex = 1;
            this.labelEnable.Text = "Modbus Enable";
            // 
            // labelParity
            // 
            this.labelParity.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelParity.AutoSize = true;
            this.labelParity.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelParity.Location = new System.Drawing.Point(3, 67);
            this.labelParity.Name = "labelParity";
            this.labelParity.Size = new System.Drawing.Size(42, 16);
            this.labelParity.TabIndex = 5;
            this.labelParity.Text = "Parity";
            // 
            // labelBaudRate
            // 
            this.labelBaudRate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelBaudRate.AutoSize = true;
            this.labelBaudRate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelBaudRate.Location = new System.Drawing.Point(3, 37);
            this.labelBaudRate.Name = "labelBaudRate";
            this.labelBaudRate.Size = new System.Drawing.Size(72, 16);
            this.labelBaudRate.TabIndex = 4;
            this.labelBaudRate.Text = "Baud Rate";
            // 
            // labelTimeOut
            // 
            this.labelTimeOut.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTimeOut.AutoSize = true;
            this.labelTimeOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTimeOut.Location = new System.Drawing.Point(3, 37);
            this.labelTimeOut.Name = "labelTimeOut";
            this.labelTimeOut.Size = new System.Drawing.Size(75, 16);
            this.labelTimeOut.TabIndex = 3;
            this.labelTimeOut.Text = "Timeout (s)";
            // 
            // labelAddress
            // 
            this.labelAddress.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelAddress.AutoSize = true;
            this.labelAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAddress.Location = new System.Drawing.Point(3, 97);
            this.labelAddress.Name = "labelAddress";
            this.labelAddress.Size = new System.Drawing.Size(59, 16);
            this.labelAddress.TabIndex = 7;
            this.labelAddress.Text = "Address";
            // 
            // comboBoxParity
            // 
            this.comboBoxParity.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBoxParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxParity.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.comboBoxParity.FormattingEnabled = true;
            this.comboBoxParity.Location = new System.Drawing.Point(133, 63);
            this.comboBoxParity.Name = "comboBoxParity";
            this.comboBoxParity.Size = new System.Drawing.Size(94, 24);
            this.comboBoxParity.TabIndex = 12;
            this.comboBoxParity.SelectedIndexChanged += new System.EventHandler(this.comboBoxParity_SelectedIndexChanged);
            // 
            // comboBoxBaudRate
            // 
            this.comboBoxBaudRate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBoxBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBaudRate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.comboBoxBaudRate.FormattingEnabled = true;
            this.comboBoxBaudRate.Location = new System.Drawing.Point(133, 33);
            this.comboBoxBaudRate.Name = "comboBoxBaudRate";
            this.comboBoxBaudRate.Size = new System.Drawing.Size(94, 24);
            this.comboBoxBaudRate.TabIndex = 11;
            this.comboBoxBaudRate.SelectedIndexChanged += new System.EventHandler(this.comboBoxBaudRate_SelectedIndexChanged);
            // 
            // groupBoxDeraggerCommsSettings
            // 
            this.groupBoxDeraggerCommsSettings.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.groupBoxDeraggerCommsSettings.BackColor = System.Drawing.SystemColors.Control;
            this.groupBoxDeraggerCommsSettings.Controls.Add(this.tableLayoutDeraggerCommsPanel);
            this.groupBoxDeraggerCommsSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxDeraggerCommsSettings.Location = new System.Drawing.Point(6, 3);
            this.groupBoxDeraggerCommsSettings.Name = "groupBoxDeraggerCommsSettings";
            this.groupBoxDeraggerCommsSettings.Size = new System.Drawing.Size(300, 200);
            this.groupBoxDeraggerCommsSettings.TabIndex = 22;
            this.groupBoxDeraggerCommsSettings.TabStop = false;
            this.groupBoxDeraggerCommsSettings.Text = "Device Communication Settings";
            // 
            // tableLayoutDeraggerCommsPanel
            // 
            this.tableLayoutDeraggerCommsPanel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.tableLayoutDeraggerCommsPanel.BackColor = System.Drawing.SystemColors.Control;
            this.tableLayoutDeraggerCommsPanel.ColumnCount = 3;
            this.tableLayoutDeraggerCommsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tableLayoutDeraggerCommsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutDeraggerCommsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 17F));
            this.tableLayoutDeraggerCommsPanel.Controls.Add(this.maskedTextBoxAddress, 1, 3);
            this.tableLayoutDeraggerCommsPanel.Controls.Add(this.labelEnable, 0, 0);
            this.tableLayoutDeraggerCommsPanel.Controls.Add(this.checkBoxEnable, 1, 0);
            this.tableLayoutDeraggerCommsPanel.Controls.Add(this.labelBaudRate, 0, 1);
            this.tableLayoutDeraggerCommsPanel.Controls.Add(this.comboBoxParity, 1, 2);
            this.tableLayoutDeraggerCommsPanel.Controls.Add(this.comboBoxBaudRate, 1, 1);
            this.tableLayoutDeraggerCommsPanel.Controls.Add(this.labelParity, 0, 2);
            this.tableLayoutDeraggerCommsPanel.Controls.Add(this.labelAddress, 0, 3);
            this.tableLayoutDeraggerCommsPanel.Controls.Add(this.lblTermination, 0, 4);
            this.tableLayoutDeraggerCommsPanel.Controls.Add(this.comboBoxRS485Termination, 1, 4);
            this.tableLayoutDeraggerCommsPanel.Location = new System.Drawing.Point(26, 25);
            this.tableLayoutDeraggerCommsPanel.Name = "tableLayoutDeraggerCommsPanel";
            this.tableLayoutDeraggerCommsPanel.RowCount = 6;
            this.tableLayoutDeraggerCommsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutDeraggerCommsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutDeraggerCommsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutDeraggerCommsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutDeraggerCommsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutDeraggerCommsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutDeraggerCommsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutDeraggerCommsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutDeraggerCommsPanel.Size = new System.Drawing.Size(247, 166);
            this.tableLayoutDeraggerCommsPanel.TabIndex = 0;
            // 
            // maskedTextBoxAddress
            // 
            this.maskedTextBoxAddress.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.maskedTextBoxAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.maskedTextBoxAddress.Location = new System.Drawing.Point(133, 94);
            this.maskedTextBoxAddress.Name = "maskedTextBoxAddress";
            this.maskedTextBoxAddress.Size = new System.Drawing.Size(94, 22);
            this.maskedTextBoxAddress.TabIndex = 23;
            this.maskedTextBoxAddress.Text = "0";
            this.maskedTextBoxAddress.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.maskedTextBoxAddress.TextChanged += new System.EventHandler(this.maskedTextBoxAddress_TextChanged);
            // 
            // lblTermination
            // 
            this.lblTermination.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTermination.AutoSize = true;
            this.lblTermination.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTermination.Location = new System.Drawing.Point(3, 127);
            this.lblTermination.Name = "lblTermination";
            this.lblTermination.Size = new System.Drawing.Size(122, 16);
            this.lblTermination.TabIndex = 26;
            this.lblTermination.Text = "RS485 Termination";
            // 
            // comboBoxRS485Termination
            // 
            this.comboBoxRS485Termination.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBoxRS485Termination.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRS485Termination.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.comboBoxRS485Termination.FormattingEnabled = true;
            this.comboBoxRS485Termination.Items.AddRange(new object[] {
            "Disabled",
            "Enabled"});
            this.comboBoxRS485Termination.Location = new System.Drawing.Point(133, 123);
            this.comboBoxRS485Termination.Name = "comboBoxRS485Termination";
            this.comboBoxRS485Termination.Size = new System.Drawing.Size(94, 24);
            this.comboBoxRS485Termination.TabIndex = 27;
            this.comboBoxRS485Termination.SelectedIndexChanged += new System.EventHandler(this.comboBoxRS485Termination_SelectedIndexChanged);
            // 
            // maskedTextBoxTimeOut
            // 
            this.maskedTextBoxTimeOut.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.maskedTextBoxTimeOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.maskedTextBoxTimeOut.Location = new System.Drawing.Point(160, 34);
            this.maskedTextBoxTimeOut.Name = "maskedTextBoxTimeOut";
            this.maskedTextBoxTimeOut.Size = new System.Drawing.Size(94, 22);
            this.maskedTextBoxTimeOut.TabIndex = 24;
            this.maskedTextBoxTimeOut.Text = "0";
            this.maskedTextBoxTimeOut.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.maskedTextBoxTimeOut.TextChanged += new System.EventHandler(this.maskedTextBoxTimeOut_TextChanged);
            // 
            // checkBoxTimeoutEnable
            // 
            this.checkBoxTimeoutEnable.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxTimeoutEnable.AutoSize = true;
            this.checkBoxTimeoutEnable.Location = new System.Drawing.Point(160, 8);
            this.checkBoxTimeoutEnable.Name = "checkBoxTimeoutEnable";
            this.checkBoxTimeoutEnable.Size = new System.Drawing.Size(15, 14);
            this.checkBoxTimeoutEnable.TabIndex = 25;
            this.checkBoxTimeoutEnable.UseVisualStyleBackColor = true;
            this.checkBoxTimeoutEnable.CheckedChanged += new System.EventHandler(this.checkBoxTimeoutEnable_CheckedChanged);
            // 
            // labelTimeoutEnable
            // 
            this.labelTimeoutEnable.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTimeoutEnable.AutoSize = true;
            this.labelTimeoutEnable.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTimeoutEnable.Location = new System.Drawing.Point(3, 7);
            this.labelTimeoutEnable.Name = "labelTimeoutEnable";
            this.labelTimeoutEnable.Size = new System.Drawing.Size(103, 16);
            this.labelTimeoutEnable.TabIndex = 24;
            this.labelTimeoutEnable.Text = "Timeout Enable";
            // 
            // toolTipCommsSettings
            // 
            this.toolTipCommsSettings.AutomaticDelay = 1000;
            this.toolTipCommsSettings.AutoPopDelay = 20000;
            this.toolTipCommsSettings.InitialDelay = 250;
            this.toolTipCommsSettings.IsBalloon = true;
            this.toolTipCommsSettings.ReshowDelay = 100;
            // 
            // errorProviderCommsSettings
            // 
            this.errorProviderCommsSettings.ContainerControl = this;
            // 
            // labelTimeoutAutoReset
            // 
            this.labelTimeoutAutoReset.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTimeoutAutoReset.AutoSize = true;
            this.labelTimeoutAutoReset.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTimeoutAutoReset.Location = new System.Drawing.Point(3, 131);
            this.labelTimeoutAutoReset.Name = "labelTimeoutAutoReset";
            this.labelTimeoutAutoReset.Size = new System.Drawing.Size(74, 16);
            this.labelTimeoutAutoReset.TabIndex = 0;
            this.labelTimeoutAutoReset.Text = "Auto Reset";
            // 
            // checkBoxTimeoutAutoReset
            // 
            this.checkBoxTimeoutAutoReset.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxTimeoutAutoReset.AutoSize = true;
            this.checkBoxTimeoutAutoReset.Location = new System.Drawing.Point(160, 132);
            this.checkBoxTimeoutAutoReset.Name = "checkBoxTimeoutAutoReset";
            this.checkBoxTimeoutAutoReset.Size = new System.Drawing.Size(15, 14);
            this.checkBoxTimeoutAutoReset.TabIndex = 0;
            this.checkBoxTimeoutAutoReset.UseVisualStyleBackColor = true;
            this.checkBoxTimeoutAutoReset.Visible = false;
            this.checkBoxTimeoutAutoReset.CheckedChanged += new System.EventHandler(this.checkBoxTimeoutAutoReset_CheckedChanged);
            // 
            // tableModbusTimeout
            // 
            this.tableModbusTimeout.BackColor = System.Drawing.SystemColors.Control;
            this.tableModbusTimeout.ColumnCount = 2;
            this.tableModbusTimeout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40.0722F));
            this.tableModbusTimeout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 59.9278F));
            this.tableModbusTimeout.Controls.Add(this.comboBoxTimeoutMode, 1, 2);
            this.tableModbusTimeout.Controls.Add(this.labelTimeoutMode, 0, 2);
            this.tableModbusTimeout.Controls.Add(this.maskedTextBoxTimeOut, 1, 1);
            this.tableModbusTimeout.Controls.Add(this.checkBoxTimeoutEnable, 1, 0);
            this.tableModbusTimeout.Controls.Add(this.labelTimeoutEnable, 0, 0);
            this.tableModbusTimeout.Controls.Add(this.labelTimeOut, 0, 1);
            this.tableModbusTimeout.Controls.Add(this.labelTimeoutAutoReset, 0, 4);
            this.tableModbusTimeout.Controls.Add(this.checkBoxTimeoutAutoReset, 1, 4);
            this.tableModbusTimeout.Controls.Add(this.labelTimeoutAction, 0, 3);
            this.tableModbusTimeout.Controls.Add(this.tableLayoutPanel1, 1, 3);
            this.tableModbusTimeout.Location = new System.Drawing.Point(18, 33);
            this.tableModbusTimeout.Name = "tableModbusTimeout";
            this.tableModbusTimeout.RowCount = 6;
            this.tableModbusTimeout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableModbusTimeout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableModbusTimeout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableModbusTimeout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableModbusTimeout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableModbusTimeout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableModbusTimeout.Size = new System.Drawing.Size(392, 158);
            this.tableModbusTimeout.TabIndex = 24;
            // 
            // comboBoxTimeoutMode
            // 
            this.comboBoxTimeoutMode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBoxTimeoutMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTimeoutMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.comboBoxTimeoutMode.FormattingEnabled = true;
            this.comboBoxTimeoutMode.Items.AddRange(new object[] {
            "Disabled",
            "Enabled"});
            this.comboBoxTimeoutMode.Location = new System.Drawing.Point(160, 63);
            this.comboBoxTimeoutMode.Name = "comboBoxTimeoutMode";
            this.comboBoxTimeoutMode.Size = new System.Drawing.Size(151, 24);
            this.comboBoxTimeoutMode.TabIndex = 28;
            this.comboBoxTimeoutMode.SelectedIndexChanged += new System.EventHandler(this.comboBoxTimeoutMode_SelectedIndexChanged);
            // 
            // labelTimeoutMode
            // 
            this.labelTimeoutMode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTimeoutMode.AutoSize = true;
            this.labelTimeoutMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTimeoutMode.Location = new System.Drawing.Point(3, 67);
            this.labelTimeoutMode.Name = "labelTimeoutMode";
            this.labelTimeoutMode.Size = new System.Drawing.Size(43, 16);
            this.labelTimeoutMode.TabIndex = 27;
            this.labelTimeoutMode.Text = "Mode";
            this.labelTimeoutMode.Visible = false;
            // 
            // labelTimeoutAction
            // 
            this.labelTimeoutAction.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTimeoutAction.AutoSize = true;
            this.labelTimeoutAction.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTimeoutAction.Location = new System.Drawing.Point(3, 99);
            this.labelTimeoutAction.Name = "labelTimeoutAction";
            this.labelTimeoutAction.Size = new System.Drawing.Size(45, 16);
            this.labelTimeoutAction.TabIndex = 0;
            this.labelTimeoutAction.Text = "Action";
            this.labelTimeoutAction.Visible = false;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 42.79476F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 57.20524F));
            this.tableLayoutPanel1.Controls.Add(this.radioButtonActionAlarm, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.radioButtonActionTrip, 1, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(160, 95);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(229, 24);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // radioButtonActionAlarm
            // 
            this.radioButtonActionAlarm.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.radioButtonActionAlarm.AutoSize = true;
            this.radioButtonActionAlarm.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.radioButtonActionAlarm.Location = new System.Drawing.Point(3, 3);
            this.radioButtonActionAlarm.Name = "radioButtonActionAlarm";
            this.radioButtonActionAlarm.Size = new System.Drawing.Size(61, 18);
            this.radioButtonActionAlarm.TabIndex = 0;
            this.radioButtonActionAlarm.Text = "Alarm";
            this.radioButtonActionAlarm.UseVisualStyleBackColor = true;
            this.radioButtonActionAlarm.Visible = false;
            this.radioButtonActionAlarm.CheckedChanged += new System.EventHandler(this.radioButtonActionAlarm_CheckedChanged);
            // 
            // radioButtonActionTrip
            // 
            this.radioButtonActionTrip.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.radioButtonActionTrip.AutoSize = true;
            this.radioButtonActionTrip.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.radioButtonActionTrip.Location = new System.Drawing.Point(101, 3);
            this.radioButtonActionTrip.Name = "radioButtonActionTrip";
            this.radioButtonActionTrip.Size = new System.Drawing.Size(50, 18);
            this.radioButtonActionTrip.TabIndex = 1;
            this.radioButtonActionTrip.Text = "Trip";
            this.radioButtonActionTrip.UseVisualStyleBackColor = true;
            this.radioButtonActionTrip.Visible = false;
            // 
            // groupBoxModbusTimeout
            // 
            this.groupBoxModbusTimeout.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.groupBoxModbusTimeout.BackColor = System.Drawing.SystemColors.Control;
            this.groupBoxModbusTimeout.Controls.Add(this.tableModbusTimeout);
            this.groupBoxModbusTimeout.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxModbusTimeout.Location = new System.Drawing.Point(316, 6);
            this.groupBoxModbusTimeout.Name = "groupBoxModbusTimeout";
            this.groupBoxModbusTimeout.Size = new System.Drawing.Size(436, 202);
            this.groupBoxModbusTimeout.TabIndex = 25;
            this.groupBoxModbusTimeout.TabStop = false;
            this.groupBoxModbusTimeout.Text = "Modbus Timeout Settings";
            // 
            // tableLayoutPanelCommsSettings
            // 
            this.tableLayoutPanelCommsSettings.ColumnCount = 2;
            this.tableLayoutPanelCommsSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 313F));
            this.tableLayoutPanelCommsSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 387F));
            this.tableLayoutPanelCommsSettings.Controls.Add(this.groupBoxDeraggerCommsSettings, 0, 0);
            this.tableLayoutPanelCommsSettings.Controls.Add(this.groupBoxModbusTimeout, 1, 0);
            this.tableLayoutPanelCommsSettings.Location = new System.Drawing.Point(35, 3);
            this.tableLayoutPanelCommsSettings.Name = "tableLayoutPanelCommsSettings";
            this.tableLayoutPanelCommsSettings.RowCount = 2;
            this.tableLayoutPanelCommsSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 215F));
            this.tableLayoutPanelCommsSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 185F));
            this.tableLayoutPanelCommsSettings.Size = new System.Drawing.Size(762, 224);
            this.tableLayoutPanelCommsSettings.TabIndex = 26;
            // 
            // CommunicatonSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.tableLayoutPanelCommsSettings);
            this.Name = "CommunicatonSettings";
            this.Size = new System.Drawing.Size(800, 400);
            this.ParentChanged += new System.EventHandler(this.CommunicationSettings_ParentChanged);
            this.groupBoxDeraggerCommsSettings.ResumeLayout(false);
            this.tableLayoutDeraggerCommsPanel.ResumeLayout(false);
            this.tableLayoutDeraggerCommsPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderCommsSettings)).EndInit();
            this.tableModbusTimeout.ResumeLayout(false);
            this.tableModbusTimeout.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.groupBoxModbusTimeout.ResumeLayout(false);
            this.tableLayoutPanelCommsSettings.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.CheckBox checkBoxEnable;
        private System.Windows.Forms.Label labelEnable;
        private System.Windows.Forms.Label labelParity;
        private System.Windows.Forms.Label labelBaudRate;
        private System.Windows.Forms.Label labelTimeOut;
        private System.Windows.Forms.Label labelAddress;
        private System.Windows.Forms.ComboBox comboBoxParity;
        private System.Windows.Forms.ComboBox comboBoxBaudRate;
        private System.Windows.Forms.GroupBox groupBoxDeraggerCommsSettings;
        private System.Windows.Forms.TableLayoutPanel tableLayoutDeraggerCommsPanel;
        private System.Windows.Forms.CheckBox checkBoxTimeoutEnable;
        private System.Windows.Forms.Label labelTimeoutEnable;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label lblTermination;
        private System.Windows.Forms.ComboBox comboBoxRS485Termination;
        private System.Windows.Forms.ToolTip toolTipCommsSettings;
        private System.Windows.Forms.ErrorProvider errorProviderCommsSettings;
        private System.Windows.Forms.MaskedTextBox maskedTextBoxTimeOut;
        private System.Windows.Forms.MaskedTextBox maskedTextBoxAddress;
        private System.Windows.Forms.Label labelTimeoutAutoReset;
        private System.Windows.Forms.CheckBox checkBoxTimeoutAutoReset;
        private System.Windows.Forms.GroupBox groupBoxModbusTimeout;
        private System.Windows.Forms.TableLayoutPanel tableModbusTimeout;
        private System.Windows.Forms.Label labelTimeoutMode;
        private System.Windows.Forms.Label labelTimeoutAction;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.RadioButton radioButtonActionTrip;
        private System.Windows.Forms.RadioButton radioButtonActionAlarm;
        private System.Windows.Forms.ComboBox comboBoxTimeoutMode;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelCommsSettings;
    }
}
