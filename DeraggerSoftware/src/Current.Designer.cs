namespace DeraggerSoftware
{
    partial class Current
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.checkBoxOCEnable = new System.Windows.Forms.CheckBox();
            this.labelOCEnable = new System.Windows.Forms.Label();
            this.labelOCDeviation = new System.Windows.Forms.Label();
            this.labelOCDebounce = new System.Windows.Forms.Label();
            this.labelOCAction = new System.Windows.Forms.Label();
            this.radioButtonOCTrip = new System.Windows.Forms.RadioButton();
            this.radioButtonOCAlarm = new System.Windows.Forms.RadioButton();
            this.groupBoxOverCurrent = new System.Windows.Forms.GroupBox();
            this.tableLayoutOCPanel = new System.Windows.Forms.TableLayoutPanel();
            this.maskedTBOCDebounce = new System.Windows.Forms.MaskedTextBox();
            this.maskedTBOCDeviation = new System.Windows.Forms.MaskedTextBox();
            this.tableLayoutPanelOCAction = new System.Windows.Forms.TableLayoutPanel();
            this.groupBoxUnderCurrent = new System.Windows.Forms.GroupBox();
            this.tableLayoutUCPanel = new System.Windows.Forms.TableLayoutPanel();
            this.maskedTBUCDeviation = new System.Windows.Forms.MaskedTextBox();
            this.maskedTBUCDebounce = new System.Windows.Forms.MaskedTextBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.radioButtonUCTrip = new System.Windows.Forms.RadioButton();
            this.radioButtonUCAlarm = new System.Windows.Forms.RadioButton();
            this.labelUCEnable = new System.Windows.Forms.Label();
            this.labelUCAction = new System.Windows.Forms.Label();
            this.checkBoxUCEnable = new System.Windows.Forms.CheckBox();
            this.labelUCDebounce = new System.Windows.Forms.Label();
            this.labelUCDeviation = new System.Windows.Forms.Label();
            this.labelMeasuredCurrent = new System.Windows.Forms.Label();
            this.labelMotorRatedCurrent = new System.Windows.Forms.Label();
            this.maskedTBMotorRatedCurrent = new System.Windows.Forms.MaskedTextBox();
            this.maskedTBMeasuredCurrent = new System.Windows.Forms.MaskedTextBox();
            this.groupBoxCurrentPoll = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.checkBoxThermalTripAutoReset = new System.Windows.Forms.CheckBox();
            this.labelMonitorDelay = new System.Windows.Forms.Label();
            this.maskedTextBoxMonitorDelay = new System.Windows.Forms.MaskedTextBox();
            this.toolTipCurrentProtection = new System.Windows.Forms.ToolTip(this.components);
            this.errorProviderCurrentProtection = new System.Windows.Forms.ErrorProvider(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.maskedTextBoxSecondaryAmps = new System.Windows.Forms.MaskedTextBox();
            this.maskedTextBoxPrimaryAmps = new System.Windows.Forms.MaskedTextBox();
            this.maskedTextBoxPrimaryTurns = new System.Windows.Forms.MaskedTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBoxCTPartSelection = new System.Windows.Forms.ComboBox();
            this.labelC1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.labelC2 = new System.Windows.Forms.Label();
            this.groupBoxOverCurrent.SuspendLayout();
            this.tableLayoutOCPanel.SuspendLayout();
            this.tableLayoutPanelOCAction.SuspendLayout();
            this.groupBoxUnderCurrent.SuspendLayout();
            this.tableLayoutUCPanel.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBoxCurrentPoll.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderCurrentProtection)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkBoxOCEnable
            // 
            this.checkBoxOCEnable.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxOCEnable.AutoSize = true;
            this.checkBoxOCEnable.Location = new System.Drawing.Point(104, 8);
            this.checkBoxOCEnable.Name = "checkBoxOCEnable";
            this.checkBoxOCEnable.Size = new System.Drawing.Size(15, 14);
            this.checkBoxOCEnable.TabIndex = 1;
            this.checkBoxOCEnable.UseVisualStyleBackColor = true;
            this.checkBoxOCEnable.CheckedChanged += new System.EventHandler(this.checkBoxOCEnable_CheckedChanged);
            // 
            // labelOCEnable
            // 
            this.labelOCEnable.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelOCEnable.AutoSize = true;
            this.labelOCEnable.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelOCEnable.Location = new System.Drawing.Point(3, 7);
            this.labelOCEnable.Name = "labelOCEnable";
            this.labelOCEnable.Size = new System.Drawing.Size(51, 16);
            this.labelOCEnable.TabIndex = 0;
            this.labelOCEnable.Text = "Enable";
            // 
            // labelOCDeviation
            // 
            this.labelOCDeviation.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelOCDeviation.AutoSize = true;
            this.labelOCDeviation.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelOCDeviation.Location = new System.Drawing.Point(3, 67);
            this.labelOCDeviation.Name = "labelOCDeviation";
            this.labelOCDeviation.Size = new System.Drawing.Size(65, 16);
            this.labelOCDeviation.TabIndex = 0;
            this.labelOCDeviation.Text = "Deviation";
            // 
            // labelOCDebounce
            // 
            this.labelOCDebounce.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelOCDebounce.AutoSize = true;
            this.labelOCDebounce.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelOCDebounce.Location = new System.Drawing.Point(3, 97);
            this.labelOCDebounce.Name = "labelOCDebounce";
            this.labelOCDebounce.Size = new System.Drawing.Size(71, 16);
            this.labelOCDebounce.TabIndex = 0;
            this.labelOCDebounce.Text = "Debounce";
            // 
            // labelOCAction
            // 
            this.labelOCAction.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelOCAction.AutoSize = true;
            this.labelOCAction.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelOCAction.Location = new System.Drawing.Point(3, 37);
            this.labelOCAction.Name = "labelOCAction";
            this.labelOCAction.Size = new System.Drawing.Size(45, 16);
            this.labelOCAction.TabIndex = 0;
            this.labelOCAction.Text = "Action";
            // 
            // radioButtonOCTrip
            // 
            this.radioButtonOCTrip.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.radioButtonOCTrip.AutoSize = true;
            this.radioButtonOCTrip.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.radioButtonOCTrip.Location = new System.Drawing.Point(76, 3);
            this.radioButtonOCTrip.Name = "radioButtonOCTrip";
            this.radioButtonOCTrip.Size = new System.Drawing.Size(84, 18);
            this.radioButtonOCTrip.TabIndex = 2;
            this.radioButtonOCTrip.TabStop = true;
            this.radioButtonOCTrip.Text = "Trip";
            this.radioButtonOCTrip.UseVisualStyleBackColor = true;
            this.radioButtonOCTrip.CheckedChanged += new System.EventHandler(this.radioButtonOCTrip_CheckedChanged);
            // 
            // radioButtonOCAlarm
            // 
            this.radioButtonOCAlarm.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.radioButtonOCAlarm.AutoSize = true;
            this.radioButtonOCAlarm.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.radioButtonOCAlarm.Location = new System.Drawing.Point(3, 3);
            this.radioButtonOCAlarm.Name = "radioButtonOCAlarm";
            this.radioButtonOCAlarm.Size = new System.Drawing.Size(61, 18);
            this.radioButtonOCAlarm.TabIndex = 1;
            this.radioButtonOCAlarm.TabStop = true;
            this.radioButtonOCAlarm.Text = "Alarm";
            this.radioButtonOCAlarm.UseVisualStyleBackColor = true;
            this.radioButtonOCAlarm.CheckedChanged += new System.EventHandler(this.radioButtonOCAlarm_CheckedChanged);
            // 
            // groupBoxOverCurrent
            // 
            this.groupBoxOverCurrent.BackColor = System.Drawing.SystemColors.Control;
            this.groupBoxOverCurrent.Controls.Add(this.tableLayoutOCPanel);
            this.groupBoxOverCurrent.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxOverCurrent.Location = new System.Drawing.Point(76, 5);
            this.groupBoxOverCurrent.Name = "groupBoxOverCurrent";
            this.groupBoxOverCurrent.Size = new System.Drawing.Size(305, 163);
            this.groupBoxOverCurrent.TabIndex = 0;
            this.groupBoxOverCurrent.TabStop = false;
            this.groupBoxOverCurrent.Text = "Over Current";
            // 
            // tableLayoutOCPanel
            // 
            this.tableLayoutOCPanel.BackColor = System.Drawing.SystemColors.Control;
            this.tableLayoutOCPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tableLayoutOCPanel.ColumnCount = 2;
            this.tableLayoutOCPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 37.5F));
            this.tableLayoutOCPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 62.5F));
            this.tableLayoutOCPanel.Controls.Add(this.maskedTBOCDebounce, 1, 3);
            this.tableLayoutOCPanel.Controls.Add(this.maskedTBOCDeviation, 1, 2);
            this.tableLayoutOCPanel.Controls.Add(this.tableLayoutPanelOCAction, 1, 1);
            this.tableLayoutOCPanel.Controls.Add(this.labelOCEnable, 0, 0);
            this.tableLayoutOCPanel.Controls.Add(this.labelOCAction, 0, 1);
            this.tableLayoutOCPanel.Controls.Add(this.checkBoxOCEnable, 1, 0);
            this.tableLayoutOCPanel.Controls.Add(this.labelOCDebounce, 0, 3);
            this.tableLayoutOCPanel.Controls.Add(this.labelOCDeviation, 0, 2);
            this.tableLayoutOCPanel.Location = new System.Drawing.Point(6, 25);
            this.tableLayoutOCPanel.Name = "tableLayoutOCPanel";
            this.tableLayoutOCPanel.RowCount = 5;
            this.tableLayoutOCPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutOCPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutOCPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutOCPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutOCPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutOCPanel.Size = new System.Drawing.Size(270, 130);
            this.tableLayoutOCPanel.TabIndex = 0;
            // 
            // maskedTBOCDebounce
            // 
            this.maskedTBOCDebounce.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.maskedTBOCDebounce.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.maskedTBOCDebounce.Location = new System.Drawing.Point(104, 94);
            this.maskedTBOCDebounce.Name = "maskedTBOCDebounce";
            this.maskedTBOCDebounce.Size = new System.Drawing.Size(98, 22);
            this.maskedTBOCDebounce.TabIndex = 4;
            this.maskedTBOCDebounce.Text = "0";
            this.maskedTBOCDebounce.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.maskedTBOCDebounce.TextChanged += new System.EventHandler(this.maskedTBOCDebounce_TextChanged);
            // 
            // maskedTBOCDeviation
            // 
            this.maskedTBOCDeviation.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.maskedTBOCDeviation.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.maskedTBOCDeviation.Location = new System.Drawing.Point(104, 64);
            this.maskedTBOCDeviation.Name = "maskedTBOCDeviation";
            this.maskedTBOCDeviation.Size = new System.Drawing.Size(98, 22);
            this.maskedTBOCDeviation.TabIndex = 3;
            this.maskedTBOCDeviation.Text = "0";
            this.maskedTBOCDeviation.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.maskedTBOCDeviation.TextChanged += new System.EventHandler(this.maskedTBOCDeviation_TextChanged);
            // 
            // tableLayoutPanelOCAction
            // 
            this.tableLayoutPanelOCAction.ColumnCount = 2;
            this.tableLayoutPanelOCAction.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 45.16129F));
            this.tableLayoutPanelOCAction.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 54.83871F));
            this.tableLayoutPanelOCAction.Controls.Add(this.radioButtonOCTrip, 1, 0);
            this.tableLayoutPanelOCAction.Controls.Add(this.radioButtonOCAlarm, 0, 0);
            this.tableLayoutPanelOCAction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelOCAction.Location = new System.Drawing.Point(104, 33);
            this.tableLayoutPanelOCAction.Name = "tableLayoutPanelOCAction";
            this.tableLayoutPanelOCAction.RowCount = 1;
            this.tableLayoutPanelOCAction.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelOCAction.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelOCAction.Size = new System.Drawing.Size(163, 24);
            this.tableLayoutPanelOCAction.TabIndex = 2;
            // 
            // groupBoxUnderCurrent
            // 
            this.groupBoxUnderCurrent.BackColor = System.Drawing.SystemColors.Control;
            this.groupBoxUnderCurrent.Controls.Add(this.tableLayoutUCPanel);
            this.groupBoxUnderCurrent.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxUnderCurrent.Location = new System.Drawing.Point(407, 5);
            this.groupBoxUnderCurrent.Name = "groupBoxUnderCurrent";
            this.groupBoxUnderCurrent.Size = new System.Drawing.Size(302, 163);
            this.groupBoxUnderCurrent.TabIndex = 1;
            this.groupBoxUnderCurrent.TabStop = false;
            this.groupBoxUnderCurrent.Text = "Under Current";
            // 
            // tableLayoutUCPanel
            // 
            this.tableLayoutUCPanel.BackColor = System.Drawing.SystemColors.Control;
            this.tableLayoutUCPanel.ColumnCount = 2;
            this.tableLayoutUCPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 37.5F));
            this.tableLayoutUCPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 62.5F));
            this.tableLayoutUCPanel.Controls.Add(this.maskedTBUCDeviation, 1, 2);
            this.tableLayoutUCPanel.Controls.Add(this.maskedTBUCDebounce, 1, 3);
            this.tableLayoutUCPanel.Controls.Add(this.tableLayoutPanel1, 1, 1);
            this.tableLayoutUCPanel.Controls.Add(this.labelUCEnable, 0, 0);
            this.tableLayoutUCPanel.Controls.Add(this.labelUCAction, 0, 1);
            this.tableLayoutUCPanel.Controls.Add(this.checkBoxUCEnable, 1, 0);
            this.tableLayoutUCPanel.Controls.Add(this.labelUCDebounce, 0, 3);
            this.tableLayoutUCPanel.Controls.Add(this.labelUCDeviation, 0, 2);
            this.tableLayoutUCPanel.Location = new System.Drawing.Point(6, 27);
            this.tableLayoutUCPanel.Name = "tableLayoutUCPanel";
            this.tableLayoutUCPanel.RowCount = 5;
            this.tableLayoutUCPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutUCPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutUCPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutUCPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutUCPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutUCPanel.Size = new System.Drawing.Size(257, 130);
            this.tableLayoutUCPanel.TabIndex = 0;
            // 
            // maskedTBUCDeviation
            // 
            this.maskedTBUCDeviation.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.maskedTBUCDeviation.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.maskedTBUCDeviation.Location = new System.Drawing.Point(99, 64);
            this.maskedTBUCDeviation.Name = "maskedTBUCDeviation";
            this.maskedTBUCDeviation.Size = new System.Drawing.Size(98, 22);
            this.maskedTBUCDeviation.TabIndex = 3;
            this.maskedTBUCDeviation.Text = "0";
            this.maskedTBUCDeviation.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.maskedTBUCDeviation.TextChanged += new System.EventHandler(this.maskedTBUCDeviation_TextChanged);
            // 
            // maskedTBUCDebounce
            // 
            this.maskedTBUCDebounce.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.maskedTBUCDebounce.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.maskedTBUCDebounce.Location = new System.Drawing.Point(99, 94);
            this.maskedTBUCDebounce.Name = "maskedTBUCDebounce";
            this.maskedTBUCDebounce.Size = new System.Drawing.Size(98, 22);
            this.maskedTBUCDebounce.TabIndex = 4;
            this.maskedTBUCDebounce.Text = "0";
            this.maskedTBUCDebounce.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.maskedTBUCDebounce.TextChanged += new System.EventHandler(this.maskedTBUCDebounce_TextChanged);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 45.16129F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 54.83871F));
            this.tableLayoutPanel1.Controls.Add(this.radioButtonUCTrip, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.radioButtonUCAlarm, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(99, 33);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(155, 24);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // radioButtonUCTrip
            // 
            this.radioButtonUCTrip.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.radioButtonUCTrip.AutoSize = true;
            this.radioButtonUCTrip.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.radioButtonUCTrip.Location = new System.Drawing.Point(72, 3);
            this.radioButtonUCTrip.Name = "radioButtonUCTrip";
            this.radioButtonUCTrip.Size = new System.Drawing.Size(80, 18);
            this.radioButtonUCTrip.TabIndex = 1;
            this.radioButtonUCTrip.Text = "Trip";
            this.radioButtonUCTrip.UseVisualStyleBackColor = true;
            this.radioButtonUCTrip.CheckedChanged += new System.EventHandler(this.radioButtonUCTrip_CheckedChanged);
            // 
            // radioButtonUCAlarm
            // 
            this.radioButtonUCAlarm.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.radioButtonUCAlarm.AutoSize = true;
            this.radioButtonUCAlarm.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.radioButtonUCAlarm.Location = new System.Drawing.Point(3, 3);
            this.radioButtonUCAlarm.Name = "radioButtonUCAlarm";
            this.radioButtonUCAlarm.Size = new System.Drawing.Size(61, 18);
            this.radioButtonUCAlarm.TabIndex = 0;
            this.radioButtonUCAlarm.Text = "Alarm";
            this.radioButtonUCAlarm.UseVisualStyleBackColor = true;
            this.radioButtonUCAlarm.CheckedChanged += new System.EventHandler(this.radioButtonUCAlarm_CheckedChanged);
            // 
            // labelUCEnable
            // 
            this.labelUCEnable.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelUCEnable.AutoSize = true;
            this.labelUCEnable.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelUCEnable.Location = new System.Drawing.Point(3, 7);
            this.labelUCEnable.Name = "labelUCEnable";
            this.labelUCEnable.Size = new System.Drawing.Size(51, 16);
            this.labelUCEnable.TabIndex = 0;
            this.labelUCEnable.Text = "Enable";
            // 
            // labelUCAction
            // 
            this.labelUCAction.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelUCAction.AutoSize = true;
            this.labelUCAction.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelUCAction.Location = new System.Drawing.Point(3, 37);
            this.labelUCAction.Name = "labelUCAction";
            this.labelUCAction.Size = new System.Drawing.Size(45, 16);
            this.labelUCAction.TabIndex = 0;
            this.labelUCAction.Text = "Action";
            // 
            // checkBoxUCEnable
            // 
            this.checkBoxUCEnable.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxUCEnable.AutoSize = true;
            this.checkBoxUCEnable.Location = new System.Drawing.Point(99, 8);
            this.checkBoxUCEnable.Name = "checkBoxUCEnable";
            this.checkBoxUCEnable.Size = new System.Drawing.Size(15, 14);
            this.checkBoxUCEnable.TabIndex = 0;
            this.checkBoxUCEnable.TabStop = false;
            this.checkBoxUCEnable.UseVisualStyleBackColor = true;
            this.checkBoxUCEnable.CheckedChanged += new System.EventHandler(this.checkBoxUCEnable_CheckedChanged);
            // 
            // labelUCDebounce
            // 
            this.labelUCDebounce.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelUCDebounce.AutoSize = true;
            this.labelUCDebounce.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelUCDebounce.Location = new System.Drawing.Point(3, 97);
            this.labelUCDebounce.Name = "labelUCDebounce";
            this.labelUCDebounce.Size = new System.Drawing.Size(71, 16);
            this.labelUCDebounce.TabIndex = 0;
            this.labelUCDebounce.Text = "Debounce";
            // 
            // labelUCDeviation
            // 
            this.labelUCDeviation.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelUCDeviation.AutoSize = true;
            this.labelUCDeviation.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelUCDeviation.Location = new System.Drawing.Point(3, 67);
            this.labelUCDeviation.Name = "labelUCDeviation";
            this.labelUCDeviation.Size = new System.Drawing.Size(65, 16);
            this.labelUCDeviation.TabIndex = 0;
            this.labelUCDeviation.Text = "Deviation";
            // 
            // labelMeasuredCurrent
            // 
            this.labelMeasuredCurrent.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelMeasuredCurrent.AutoSize = true;
            this.labelMeasuredCurrent.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMeasuredCurrent.Location = new System.Drawing.Point(3, 67);
            this.labelMeasuredCurrent.Name = "labelMeasuredCurrent";
            this.labelMeasuredCurrent.Size = new System.Drawing.Size(89, 16);
            this.labelMeasuredCurrent.TabIndex = 0;
            this.labelMeasuredCurrent.Text = "Measured (A)";
            // 
            // labelMotorRatedCurrent
            // 
            this.labelMotorRatedCurrent.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelMotorRatedCurrent.AutoSize = true;
            this.labelMotorRatedCurrent.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMotorRatedCurrent.Location = new System.Drawing.Point(3, 7);
            this.labelMotorRatedCurrent.Name = "labelMotorRatedCurrent";
            this.labelMotorRatedCurrent.Size = new System.Drawing.Size(96, 16);
            this.labelMotorRatedCurrent.TabIndex = 0;
            this.labelMotorRatedCurrent.Text = "Motor rated (A)";
            // 
            // maskedTBMotorRatedCurrent
            // 
            this.maskedTBMotorRatedCurrent.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.maskedTBMotorRatedCurrent.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.maskedTBMotorRatedCurrent.Location = new System.Drawing.Point(123, 4);
            this.maskedTBMotorRatedCurrent.Name = "maskedTBMotorRatedCurrent";
            this.maskedTBMotorRatedCurrent.Size = new System.Drawing.Size(88, 22);
            this.maskedTBMotorRatedCurrent.TabIndex = 1;
            this.maskedTBMotorRatedCurrent.Text = "0";
            this.maskedTBMotorRatedCurrent.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.maskedTBMotorRatedCurrent.TextChanged += new System.EventHandler(this.maskedTBMotorRatedCurrent_TextChanged);
            // 
            // maskedTBMeasuredCurrent
            // 
            this.maskedTBMeasuredCurrent.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.maskedTBMeasuredCurrent.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maskedTBMeasuredCurrent.Location = new System.Drawing.Point(123, 64);
            this.maskedTBMeasuredCurrent.Name = "maskedTBMeasuredCurrent";
            this.maskedTBMeasuredCurrent.ReadOnly = true;
            this.maskedTBMeasuredCurrent.Size = new System.Drawing.Size(88, 22);
            this.maskedTBMeasuredCurrent.TabIndex = 0;
            this.maskedTBMeasuredCurrent.TabStop = false;
            this.maskedTBMeasuredCurrent.Text = "0";
            this.maskedTBMeasuredCurrent.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // groupBoxCurrentPoll
            // 
            this.groupBoxCurrentPoll.BackColor = System.Drawing.SystemColors.Control;
            this.groupBoxCurrentPoll.Controls.Add(this.tableLayoutPanel2);
            this.groupBoxCurrentPoll.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxCurrentPoll.Location = new System.Drawing.Point(407, 170);
            this.groupBoxCurrentPoll.Name = "groupBoxCurrentPoll";
            this.groupBoxCurrentPoll.Size = new System.Drawing.Size(302, 119);
            this.groupBoxCurrentPoll.TabIndex = 3;
            this.groupBoxCurrentPoll.TabStop = false;
            this.groupBoxCurrentPoll.Text = "Current";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.BackColor = System.Drawing.SystemColors.Control;
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 137F));
            this.tableLayoutPanel2.Controls.Add(this.labelMotorRatedCurrent, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.maskedTBMotorRatedCurrent, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.label1, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.checkBoxThermalTripAutoReset, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.maskedTextBoxMonitorDelay, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.labelMonitorDelay, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.labelMeasuredCurrent, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.maskedTBMeasuredCurrent, 1, 2);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(6, 25);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 5;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(257, 96);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(3, 37);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(74, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Auto Reset";
            // 
            // checkBoxThermalTripAutoReset
            // 
            this.checkBoxThermalTripAutoReset.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxThermalTripAutoReset.AutoSize = true;
            this.checkBoxThermalTripAutoReset.Location = new System.Drawing.Point(123, 38);
            this.checkBoxThermalTripAutoReset.Name = "checkBoxThermalTripAutoReset";
            this.checkBoxThermalTripAutoReset.Size = new System.Drawing.Size(15, 14);
            this.checkBoxThermalTripAutoReset.TabIndex = 0;
            this.checkBoxThermalTripAutoReset.UseVisualStyleBackColor = true;
            this.checkBoxThermalTripAutoReset.CheckedChanged += new System.EventHandler(this.checkBoxThermalTripAutoReset_CheckedChanged);
            // 
            // labelMonitorDelay
            // 
            this.labelMonitorDelay.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelMonitorDelay.AutoSize = true;
            this.labelMonitorDelay.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMonitorDelay.Location = new System.Drawing.Point(3, 97);
            this.labelMonitorDelay.Name = "labelMonitorDelay";
            this.labelMonitorDelay.Size = new System.Drawing.Size(109, 16);
            this.labelMonitorDelay.TabIndex = 2;
            this.labelMonitorDelay.Text = "Monitor Delay (s)";
            this.labelMonitorDelay.Visible = false;
            // 
            // maskedTextBoxMonitorDelay
            // 
            this.maskedTextBoxMonitorDelay.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.maskedTextBoxMonitorDelay.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.maskedTextBoxMonitorDelay.Location = new System.Drawing.Point(123, 94);
            this.maskedTextBoxMonitorDelay.Name = "maskedTextBoxMonitorDelay";
            this.maskedTextBoxMonitorDelay.Size = new System.Drawing.Size(88, 22);
            this.maskedTextBoxMonitorDelay.TabIndex = 3;
            this.maskedTextBoxMonitorDelay.Text = "0";
            this.maskedTextBoxMonitorDelay.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.maskedTextBoxMonitorDelay.Visible = false;
            this.maskedTextBoxMonitorDelay.TextChanged += new System.EventHandler(this.maskedTextBoxMonitorDelay_TextChanged);
            // 
            // toolTipCurrentProtection
            // 
            this.toolTipCurrentProtection.AutoPopDelay = 8000;
            this.toolTipCurrentProtection.InitialDelay = 250;
            this.toolTipCurrentProtection.IsBalloon = true;
            this.toolTipCurrentProtection.ReshowDelay = 100;
            // 
            // errorProviderCurrentProtection
            // 
            this.errorProviderCurrentProtection.ContainerControl = this;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox1.Controls.Add(this.tableLayoutPanel4);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.groupBox1.Location = new System.Drawing.Point(76, 170);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(305, 108);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "CT Type";
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.BackColor = System.Drawing.SystemColors.Control;
            this.tableLayoutPanel4.ColumnCount = 5;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 13F));
            this.tableLayoutPanel4.Controls.Add(this.maskedTextBoxSecondaryAmps, 3, 1);
            this.tableLayoutPanel4.Controls.Add(this.maskedTextBoxPrimaryAmps, 2, 1);
            this.tableLayoutPanel4.Controls.Add(this.maskedTextBoxPrimaryTurns, 1, 1);
            this.tableLayoutPanel4.Controls.Add(this.label3, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.comboBoxCTPartSelection, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.labelC1, 2, 0);
            this.tableLayoutPanel4.Controls.Add(this.label2, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.labelC2, 3, 0);
            this.tableLayoutPanel4.Location = new System.Drawing.Point(6, 25);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 3;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(289, 73);
            this.tableLayoutPanel4.TabIndex = 0;
            // 
            // maskedTextBoxSecondaryAmps
            // 
            this.maskedTextBoxSecondaryAmps.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.maskedTextBoxSecondaryAmps.Enabled = false;
            this.maskedTextBoxSecondaryAmps.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.maskedTextBoxSecondaryAmps.Location = new System.Drawing.Point(223, 34);
            this.maskedTextBoxSecondaryAmps.Name = "maskedTextBoxSecondaryAmps";
            this.maskedTextBoxSecondaryAmps.Size = new System.Drawing.Size(54, 22);
            this.maskedTextBoxSecondaryAmps.TabIndex = 4;
            this.maskedTextBoxSecondaryAmps.Text = "0";
            this.maskedTextBoxSecondaryAmps.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.maskedTextBoxSecondaryAmps.Visible = false;
            this.maskedTextBoxSecondaryAmps.TextChanged += new System.EventHandler(this.maskedTextBoxSecondaryAmps_TextChanged);
            // 
            // maskedTextBoxPrimaryAmps
            // 
            this.maskedTextBoxPrimaryAmps.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.maskedTextBoxPrimaryAmps.Enabled = false;
            this.maskedTextBoxPrimaryAmps.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.maskedTextBoxPrimaryAmps.Location = new System.Drawing.Point(163, 34);
            this.maskedTextBoxPrimaryAmps.Name = "maskedTextBoxPrimaryAmps";
            this.maskedTextBoxPrimaryAmps.Size = new System.Drawing.Size(54, 22);
            this.maskedTextBoxPrimaryAmps.TabIndex = 3;
            this.maskedTextBoxPrimaryAmps.Text = "0";
            this.maskedTextBoxPrimaryAmps.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.maskedTextBoxPrimaryAmps.Visible = false;
            this.maskedTextBoxPrimaryAmps.TextChanged += new System.EventHandler(this.maskedTextBoxPrimaryAmps_TextChanged);
            // 
            // maskedTextBoxPrimaryTurns
            // 
            this.maskedTextBoxPrimaryTurns.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.maskedTextBoxPrimaryTurns.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.maskedTextBoxPrimaryTurns.Location = new System.Drawing.Point(103, 34);
            this.maskedTextBoxPrimaryTurns.Name = "maskedTextBoxPrimaryTurns";
            this.maskedTextBoxPrimaryTurns.Size = new System.Drawing.Size(51, 22);
            this.maskedTextBoxPrimaryTurns.TabIndex = 2;
            this.maskedTextBoxPrimaryTurns.Text = "0";
            this.maskedTextBoxPrimaryTurns.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.maskedTextBoxPrimaryTurns.TextChanged += new System.EventHandler(this.maskedTextBoxPrimaryTurns_TextChanged);
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(103, 7);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(42, 16);
            this.label3.TabIndex = 0;
            this.label3.Text = "Turns";
            // 
            // comboBoxCTPartSelection
            // 
            this.comboBoxCTPartSelection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCTPartSelection.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.comboBoxCTPartSelection.FormattingEnabled = true;
            this.comboBoxCTPartSelection.Items.AddRange(new object[] {
            "1",
            "5"});
            this.comboBoxCTPartSelection.Location = new System.Drawing.Point(3, 33);
            this.comboBoxCTPartSelection.Name = "comboBoxCTPartSelection";
            this.comboBoxCTPartSelection.Size = new System.Drawing.Size(94, 24);
            this.comboBoxCTPartSelection.TabIndex = 1;
            this.comboBoxCTPartSelection.SelectedIndexChanged += new System.EventHandler(this.comboBoxCTPartSelection_SelectedIndexChanged);
            // 
            // labelC1
            // 
            this.labelC1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelC1.AutoSize = true;
            this.labelC1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelC1.Location = new System.Drawing.Point(163, 7);
            this.labelC1.Name = "labelC1";
            this.labelC1.Size = new System.Drawing.Size(24, 16);
            this.labelC1.TabIndex = 0;
            this.labelC1.Text = "C1";
            this.labelC1.Visible = false;
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(3, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(66, 16);
            this.label2.TabIndex = 0;
            this.label2.Text = "GALNOZO Part";
            // 
            // labelC2
            // 
            this.labelC2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelC2.AutoSize = true;
            this.labelC2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelC2.Location = new System.Drawing.Point(223, 7);
            this.labelC2.Name = "labelC2";
            this.labelC2.Size = new System.Drawing.Size(24, 16);
            this.labelC2.TabIndex = 0;
            this.labelC2.Text = "C2";
            this.labelC2.Visible = false;
            // 
            // Current
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBoxCurrentPoll);
            this.Controls.Add(this.groupBoxUnderCurrent);
            this.Controls.Add(this.groupBoxOverCurrent);
            this.Name = "Current";
            this.Size = new System.Drawing.Size(784, 342);
            this.ParentChanged += new System.EventHandler(this.Current_ParentChanged);
            this.groupBoxOverCurrent.ResumeLayout(false);
            this.tableLayoutOCPanel.ResumeLayout(false);
            this.tableLayoutOCPanel.PerformLayout();
            this.tableLayoutPanelOCAction.ResumeLayout(false);
            this.tableLayoutPanelOCAction.PerformLayout();
            this.groupBoxUnderCurrent.ResumeLayout(false);
            this.tableLayoutUCPanel.ResumeLayout(false);
            this.tableLayoutUCPanel.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.groupBoxCurrentPoll.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderCurrentProtection)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.CheckBox checkBoxOCEnable;
        private System.Windows.Forms.Label labelOCEnable;
        private System.Windows.Forms.Label labelOCDeviation;
        private System.Windows.Forms.Label labelOCDebounce;
        private System.Windows.Forms.Label labelOCAction;
        private System.Windows.Forms.RadioButton radioButtonOCTrip;
        private System.Windows.Forms.RadioButton radioButtonOCAlarm;
        private System.Windows.Forms.GroupBox groupBoxOverCurrent;
        private System.Windows.Forms.TableLayoutPanel tableLayoutOCPanel;
        private System.Windows.Forms.GroupBox groupBoxUnderCurrent;
        private System.Windows.Forms.TableLayoutPanel tableLayoutUCPanel;
        private System.Windows.Forms.Label labelUCEnable;
        private System.Windows.Forms.Label labelUCAction;
        private System.Windows.Forms.CheckBox checkBoxUCEnable;
        private System.Windows.Forms.Label labelUCDebounce;
        private System.Windows.Forms.Label labelUCDeviation;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelOCAction;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.RadioButton radioButtonUCTrip;
        private System.Windows.Forms.RadioButton radioButtonUCAlarm;
        private System.Windows.Forms.Label labelMeasuredCurrent;
        private System.Windows.Forms.Label labelMotorRatedCurrent;
        private System.Windows.Forms.MaskedTextBox maskedTBMotorRatedCurrent;
        private System.Windows.Forms.MaskedTextBox maskedTBMeasuredCurrent;
        private System.Windows.Forms.GroupBox groupBoxCurrentPoll;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.ToolTip toolTipCurrentProtection;
        private System.Windows.Forms.ErrorProvider errorProviderCurrentProtection;
        private System.Windows.Forms.MaskedTextBox maskedTBUCDebounce;
        private System.Windows.Forms.MaskedTextBox maskedTBUCDeviation;
        private System.Windows.Forms.MaskedTextBox maskedTBOCDeviation;
        private System.Windows.Forms.MaskedTextBox maskedTBOCDebounce;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox comboBoxCTPartSelection;
        private System.Windows.Forms.MaskedTextBox maskedTextBoxSecondaryAmps;
        private System.Windows.Forms.MaskedTextBox maskedTextBoxPrimaryAmps;
        private System.Windows.Forms.MaskedTextBox maskedTextBoxPrimaryTurns;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label labelC1;
        private System.Windows.Forms.Label labelC2;
        private System.Windows.Forms.CheckBox checkBoxThermalTripAutoReset;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelMonitorDelay;
        private System.Windows.Forms.MaskedTextBox maskedTextBoxMonitorDelay;
    }
}
