namespace DeraggerSoftware
{
    partial class V6DigitalAssignment
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grpBoxIO = new System.Windows.Forms.GroupBox();
            this.tableLayoutOVPanel = new System.Windows.Forms.TableLayoutPanel();
            this.comboBoxDO02Assignment = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblOutputAssignment = new System.Windows.Forms.Label();
            this.comboBoxDI03Assignment = new System.Windows.Forms.ComboBox();
            this.comboBoxDI02Assignment = new System.Windows.Forms.ComboBox();
            this.lblThree = new System.Windows.Forms.Label();
            this.lblTwo = new System.Windows.Forms.Label();
            this.lblOne = new System.Windows.Forms.Label();
            this.lblInputAssignment = new System.Windows.Forms.Label();
            this.comboBoxDI01Assignment = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBoxDO01Assignment = new System.Windows.Forms.ComboBox();
            this.comboBoxDO03Assignment = new System.Windows.Forms.ComboBox();
            this.comboBoxDO04Assignment = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.comboBoxSSRAssignment = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.buttonAlarmOPSettings = new System.Windows.Forms.Button();
            this.buttonIPFlowmeterSettings = new System.Windows.Forms.Button();
            this.buttonOPStarDeltaSettings = new System.Windows.Forms.Button();
            this.buttonOPEnergySettings = new System.Windows.Forms.Button();
            this.buttonOPSoftStartSettings = new System.Windows.Forms.Button();
            this.buttonOPResetSettings = new System.Windows.Forms.Button();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.buttonsetIPDefaults = new System.Windows.Forms.Button();
            this.buttonRestoreOutputDefaults = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.comboBoxDI01ActivePolarity = new System.Windows.Forms.ComboBox();
            this.comboBoxDI02ActivePolarity = new System.Windows.Forms.ComboBox();
            this.comboBoxDI03ActivePolarity = new System.Windows.Forms.ComboBox();
            this.comboBoxDO01ActivePolarity = new System.Windows.Forms.ComboBox();
            this.comboBoxDO02ActivePolarity = new System.Windows.Forms.ComboBox();
            this.comboBoxDO03ActivePolarity = new System.Windows.Forms.ComboBox();
            this.comboBoxDO04ActivePolarity = new System.Windows.Forms.ComboBox();
            this.comboBoxDOSSRActivePolarity = new System.Windows.Forms.ComboBox();
            this.checkBoxReset = new System.Windows.Forms.CheckBox();
            this.toolTipIOAssignment = new System.Windows.Forms.ToolTip(this.components);
            this.grpBoxIO.SuspendLayout();
            this.tableLayoutOVPanel.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpBoxIO
            // 
            this.grpBoxIO.BackColor = System.Drawing.SystemColors.Control;
            this.grpBoxIO.Controls.Add(this.tableLayoutOVPanel);
            this.grpBoxIO.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.grpBoxIO.Location = new System.Drawing.Point(54, 25);
            this.grpBoxIO.Name = "grpBoxIO";
            this.grpBoxIO.Size = new System.Drawing.Size(677, 293);
            this.grpBoxIO.TabIndex = 3;
            this.grpBoxIO.TabStop = false;
            this.grpBoxIO.Text = "I/O Assignment";
            // 
            // tableLayoutOVPanel
            // 
            this.tableLayoutOVPanel.BackColor = System.Drawing.SystemColors.Control;
            this.tableLayoutOVPanel.ColumnCount = 8;
            this.tableLayoutOVPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutOVPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 240F));
            this.tableLayoutOVPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutOVPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutOVPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutOVPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 240F));
            this.tableLayoutOVPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutOVPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutOVPanel.Controls.Add(this.comboBoxDO02Assignment, 5, 2);
            this.tableLayoutOVPanel.Controls.Add(this.label4, 4, 4);
            this.tableLayoutOVPanel.Controls.Add(this.label3, 4, 3);
            this.tableLayoutOVPanel.Controls.Add(this.label1, 4, 1);
            this.tableLayoutOVPanel.Controls.Add(this.lblOutputAssignment, 5, 0);
            this.tableLayoutOVPanel.Controls.Add(this.comboBoxDI03Assignment, 1, 3);
            this.tableLayoutOVPanel.Controls.Add(this.comboBoxDI02Assignment, 1, 2);
            this.tableLayoutOVPanel.Controls.Add(this.lblThree, 0, 3);
            this.tableLayoutOVPanel.Controls.Add(this.lblTwo, 0, 2);
            this.tableLayoutOVPanel.Controls.Add(this.lblOne, 0, 1);
            this.tableLayoutOVPanel.Controls.Add(this.lblInputAssignment, 1, 0);
            this.tableLayoutOVPanel.Controls.Add(this.comboBoxDI01Assignment, 1, 1);
            this.tableLayoutOVPanel.Controls.Add(this.label2, 4, 2);
            this.tableLayoutOVPanel.Controls.Add(this.comboBoxDO01Assignment, 5, 1);
            this.tableLayoutOVPanel.Controls.Add(this.comboBoxDO03Assignment, 5, 3);
            this.tableLayoutOVPanel.Controls.Add(this.comboBoxDO04Assignment, 5, 4);
            this.tableLayoutOVPanel.Controls.Add(this.label5, 4, 5);
            this.tableLayoutOVPanel.Controls.Add(this.comboBoxSSRAssignment, 5, 5);
            this.tableLayoutOVPanel.Controls.Add(this.tableLayoutPanel1, 0, 7);
            this.tableLayoutOVPanel.Controls.Add(this.tableLayoutPanel2, 1, 6);
            this.tableLayoutOVPanel.Controls.Add(this.label6, 2, 0);
            this.tableLayoutOVPanel.Controls.Add(this.label7, 6, 0);
            this.tableLayoutOVPanel.Controls.Add(this.comboBoxDI01ActivePolarity, 2, 1);
            this.tableLayoutOVPanel.Controls.Add(this.comboBoxDI02ActivePolarity, 2, 2);
            this.tableLayoutOVPanel.Controls.Add(this.comboBoxDI03ActivePolarity, 2, 3);
            this.tableLayoutOVPanel.Controls.Add(this.comboBoxDO01ActivePolarity, 6, 1);
            this.tableLayoutOVPanel.Controls.Add(this.comboBoxDO02ActivePolarity, 6, 2);
            this.tableLayoutOVPanel.Controls.Add(this.comboBoxDO03ActivePolarity, 6, 3);
            this.tableLayoutOVPanel.Controls.Add(this.comboBoxDO04ActivePolarity, 6, 4);
            this.tableLayoutOVPanel.Controls.Add(this.comboBoxDOSSRActivePolarity, 6, 5);
            this.tableLayoutOVPanel.Controls.Add(this.checkBoxReset, 5, 6);
            this.tableLayoutOVPanel.Location = new System.Drawing.Point(6, 25);
            this.tableLayoutOVPanel.Name = "tableLayoutOVPanel";
            this.tableLayoutOVPanel.RowCount = 9;
            this.tableLayoutOVPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutOVPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutOVPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutOVPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutOVPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutOVPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutOVPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutOVPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutOVPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutOVPanel.Size = new System.Drawing.Size(666, 262);
            this.tableLayoutOVPanel.TabIndex = 0;
            // 
            // comboBoxDO02Assignment
            // 
            this.comboBoxDO02Assignment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxDO02Assignment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDO02Assignment.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.8F);
            this.comboBoxDO02Assignment.FormattingEnabled = true;
            this.comboBoxDO02Assignment.Items.AddRange(new object[] {
            "Deragger Application (Reverse)",
            "Assigned to Comms Medium"});
            this.comboBoxDO02Assignment.Location = new System.Drawing.Point(363, 63);
            this.comboBoxDO02Assignment.Name = "comboBoxDO02Assignment";
            this.comboBoxDO02Assignment.Size = new System.Drawing.Size(234, 23);
            this.comboBoxDO02Assignment.TabIndex = 5;
            this.comboBoxDO02Assignment.SelectedIndexChanged += new System.EventHandler(this.comboBoxDO02Assignment_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.label4.Location = new System.Drawing.Point(343, 127);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(14, 16);
            this.label4.TabIndex = 12;
            this.label4.Text = "4";
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.label3.Location = new System.Drawing.Point(343, 97);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(14, 16);
            this.label3.TabIndex = 12;
            this.label3.Text = "3";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.label1.Location = new System.Drawing.Point(343, 37);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(14, 16);
            this.label1.TabIndex = 11;
            this.label1.Text = "1";
            // 
            // lblOutputAssignment
            // 
            this.lblOutputAssignment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOutputAssignment.AutoSize = true;
            this.lblOutputAssignment.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.lblOutputAssignment.Location = new System.Drawing.Point(363, 7);
            this.lblOutputAssignment.Name = "lblOutputAssignment";
            this.lblOutputAssignment.Size = new System.Drawing.Size(234, 16);
            this.lblOutputAssignment.TabIndex = 10;
            this.lblOutputAssignment.Text = "Digital Outputs && SSR";
            // 
            // comboBoxDI03Assignment
            // 
            this.comboBoxDI03Assignment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxDI03Assignment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDI03Assignment.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.8F);
            this.comboBoxDI03Assignment.FormattingEnabled = true;
            this.comboBoxDI03Assignment.Location = new System.Drawing.Point(23, 93);
            this.comboBoxDI03Assignment.Name = "comboBoxDI03Assignment";
            this.comboBoxDI03Assignment.Size = new System.Drawing.Size(234, 23);
            this.comboBoxDI03Assignment.TabIndex = 3;
            this.comboBoxDI03Assignment.SelectedIndexChanged += new System.EventHandler(this.comboBoxDI03Assignment_SelectedIndexChanged);
            // 
            // comboBoxDI02Assignment
            // 
            this.comboBoxDI02Assignment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxDI02Assignment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDI02Assignment.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.8F);
            this.comboBoxDI02Assignment.FormattingEnabled = true;
            this.comboBoxDI02Assignment.Location = new System.Drawing.Point(23, 63);
            this.comboBoxDI02Assignment.Name = "comboBoxDI02Assignment";
            this.comboBoxDI02Assignment.Size = new System.Drawing.Size(234, 23);
            this.comboBoxDI02Assignment.TabIndex = 2;
            this.comboBoxDI02Assignment.SelectedIndexChanged += new System.EventHandler(this.comboBoxDI02Assignment_SelectedIndexChanged);
            // 
            // lblThree
            // 
            this.lblThree.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblThree.AutoSize = true;
            this.lblThree.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.lblThree.Location = new System.Drawing.Point(3, 97);
            this.lblThree.Name = "lblThree";
            this.lblThree.Size = new System.Drawing.Size(14, 16);
            this.lblThree.TabIndex = 11;
            this.lblThree.Text = "3";
            // 
            // lblTwo
            // 
            this.lblTwo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTwo.AutoSize = true;
            this.lblTwo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.lblTwo.Location = new System.Drawing.Point(3, 67);
            this.lblTwo.Name = "lblTwo";
            this.lblTwo.Size = new System.Drawing.Size(14, 16);
            this.lblTwo.TabIndex = 11;
            this.lblTwo.Text = "2";
            // 
            // lblOne
            // 
            this.lblOne.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOne.AutoSize = true;
            this.lblOne.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.lblOne.Location = new System.Drawing.Point(3, 37);
            this.lblOne.Name = "lblOne";
            this.lblOne.Size = new System.Drawing.Size(14, 16);
            this.lblOne.TabIndex = 10;
            this.lblOne.Text = "1";
            // 
            // lblInputAssignment
            // 
            this.lblInputAssignment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblInputAssignment.AutoSize = true;
            this.lblInputAssignment.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.lblInputAssignment.Location = new System.Drawing.Point(23, 7);
            this.lblInputAssignment.Name = "lblInputAssignment";
            this.lblInputAssignment.Size = new System.Drawing.Size(234, 16);
            this.lblInputAssignment.TabIndex = 9;
            this.lblInputAssignment.Text = "Digital Inputs";
            // 
            // comboBoxDI01Assignment
            // 
            this.comboBoxDI01Assignment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxDI01Assignment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDI01Assignment.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.8F);
            this.comboBoxDI01Assignment.FormattingEnabled = true;
            this.comboBoxDI01Assignment.Location = new System.Drawing.Point(23, 33);
            this.comboBoxDI01Assignment.Name = "comboBoxDI01Assignment";
            this.comboBoxDI01Assignment.Size = new System.Drawing.Size(234, 23);
            this.comboBoxDI01Assignment.TabIndex = 1;
            this.comboBoxDI01Assignment.SelectedIndexChanged += new System.EventHandler(this.comboBoxDI01Assignment_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.label2.Location = new System.Drawing.Point(343, 67);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(14, 16);
            this.label2.TabIndex = 14;
            this.label2.Text = "2";
            // 
            // comboBoxDO01Assignment
            // 
            this.comboBoxDO01Assignment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxDO01Assignment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDO01Assignment.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.8F);
            this.comboBoxDO01Assignment.FormattingEnabled = true;
            this.comboBoxDO01Assignment.Items.AddRange(new object[] {
            "Deragger Application (Forward)",
            "Assigned to Comms Medium"});
            this.comboBoxDO01Assignment.Location = new System.Drawing.Point(363, 33);
            this.comboBoxDO01Assignment.Name = "comboBoxDO01Assignment";
            this.comboBoxDO01Assignment.Size = new System.Drawing.Size(234, 23);
            this.comboBoxDO01Assignment.TabIndex = 4;
            this.comboBoxDO01Assignment.SelectedIndexChanged += new System.EventHandler(this.comboBoxDO01Assignment_SelectedIndexChanged);
            // 
            // comboBoxDO03Assignment
            // 
            this.comboBoxDO03Assignment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxDO03Assignment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDO03Assignment.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.8F);
            this.comboBoxDO03Assignment.FormattingEnabled = true;
            this.comboBoxDO03Assignment.Items.AddRange(new object[] {
            "Deragger Application (Fault)",
            "Assigned to Comms Medium"});
            this.comboBoxDO03Assignment.Location = new System.Drawing.Point(363, 93);
            this.comboBoxDO03Assignment.Name = "comboBoxDO03Assignment";
            this.comboBoxDO03Assignment.Size = new System.Drawing.Size(234, 23);
            this.comboBoxDO03Assignment.TabIndex = 6;
            this.comboBoxDO03Assignment.SelectedIndexChanged += new System.EventHandler(this.comboBoxDO03Assignment_SelectedIndexChanged);
            // 
            // comboBoxDO04Assignment
            // 
            this.comboBoxDO04Assignment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxDO04Assignment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDO04Assignment.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.8F);
            this.comboBoxDO04Assignment.FormattingEnabled = true;
            this.comboBoxDO04Assignment.Items.AddRange(new object[] {
            "Deragger Application (Fault)",
            "Assigned to Comms Medium"});
            this.comboBoxDO04Assignment.Location = new System.Drawing.Point(363, 123);
            this.comboBoxDO04Assignment.Name = "comboBoxDO04Assignment";
            this.comboBoxDO04Assignment.Size = new System.Drawing.Size(234, 23);
            this.comboBoxDO04Assignment.TabIndex = 7;
            this.comboBoxDO04Assignment.SelectedIndexChanged += new System.EventHandler(this.comboBoxDO04Assignment_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.label5.Location = new System.Drawing.Point(343, 157);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(14, 16);
            this.label5.TabIndex = 15;
            this.label5.Text = "5";
            // 
            // comboBoxSSRAssignment
            // 
            this.comboBoxSSRAssignment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxSSRAssignment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSSRAssignment.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.8F);
            this.comboBoxSSRAssignment.FormattingEnabled = true;
            this.comboBoxSSRAssignment.Items.AddRange(new object[] {
            "Deragger Application (Reset)",
            "Deragger Application (Soft Start)",
            "Deragger Application (Energy Output)",
            "Assigned to Comms Medium"});
            this.comboBoxSSRAssignment.Location = new System.Drawing.Point(363, 153);
            this.comboBoxSSRAssignment.Name = "comboBoxSSRAssignment";
            this.comboBoxSSRAssignment.Size = new System.Drawing.Size(234, 23);
            this.comboBoxSSRAssignment.TabIndex = 16;
            this.comboBoxSSRAssignment.SelectedIndexChanged += new System.EventHandler(this.comboBoxSSRAssignment_SelectedIndexChanged);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 6;
            this.tableLayoutOVPanel.SetColumnSpan(this.tableLayoutPanel1, 7);
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel1.Controls.Add(this.buttonAlarmOPSettings, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.buttonIPFlowmeterSettings, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.buttonOPStarDeltaSettings, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.buttonOPEnergySettings, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.buttonOPSoftStartSettings, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.buttonOPResetSettings, 1, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 223);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(654, 34);
            this.tableLayoutPanel1.TabIndex = 17;
            // 
            // buttonAlarmOPSettings
            // 
            this.buttonAlarmOPSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAlarmOPSettings.Enabled = false;
            this.buttonAlarmOPSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonAlarmOPSettings.Location = new System.Drawing.Point(543, 5);
            this.buttonAlarmOPSettings.Name = "buttonAlarmOPSettings";
            this.buttonAlarmOPSettings.Size = new System.Drawing.Size(108, 24);
            this.buttonAlarmOPSettings.TabIndex = 32;
            this.buttonAlarmOPSettings.Text = "Alarm O/P";
            this.buttonAlarmOPSettings.UseVisualStyleBackColor = true;
            this.buttonAlarmOPSettings.Visible = false;
            this.buttonAlarmOPSettings.Click += new System.EventHandler(this.buttonAlarmOPSettings_Click);
            // 
            // buttonIPFlowmeterSettings
            // 
            this.buttonIPFlowmeterSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonIPFlowmeterSettings.Enabled = false;
            this.buttonIPFlowmeterSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonIPFlowmeterSettings.Location = new System.Drawing.Point(3, 5);
            this.buttonIPFlowmeterSettings.Name = "buttonIPFlowmeterSettings";
            this.buttonIPFlowmeterSettings.Size = new System.Drawing.Size(102, 24);
            this.buttonIPFlowmeterSettings.TabIndex = 5;
            this.buttonIPFlowmeterSettings.Text = "Flowmeter";
            this.buttonIPFlowmeterSettings.UseVisualStyleBackColor = true;
            this.buttonIPFlowmeterSettings.Click += new System.EventHandler(this.buttonIPFlowmeterSettings_Click);
            // 
            // buttonOPStarDeltaSettings
            // 
            this.buttonOPStarDeltaSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOPStarDeltaSettings.Enabled = false;
            this.buttonOPStarDeltaSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonOPStarDeltaSettings.Location = new System.Drawing.Point(435, 5);
            this.buttonOPStarDeltaSettings.Name = "buttonOPStarDeltaSettings";
            this.buttonOPStarDeltaSettings.Size = new System.Drawing.Size(102, 24);
            this.buttonOPStarDeltaSettings.TabIndex = 7;
            this.buttonOPStarDeltaSettings.Text = "Star Delta";
            this.buttonOPStarDeltaSettings.UseVisualStyleBackColor = true;
            this.buttonOPStarDeltaSettings.Click += new System.EventHandler(this.buttonOPStarDeltaSettings_Click);
            // 
            // buttonOPEnergySettings
            // 
            this.buttonOPEnergySettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOPEnergySettings.Enabled = false;
            this.buttonOPEnergySettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonOPEnergySettings.Location = new System.Drawing.Point(327, 5);
            this.buttonOPEnergySettings.Name = "buttonOPEnergySettings";
            this.buttonOPEnergySettings.Size = new System.Drawing.Size(102, 24);
            this.buttonOPEnergySettings.TabIndex = 6;
            this.buttonOPEnergySettings.Text = "Energy";
            this.buttonOPEnergySettings.UseVisualStyleBackColor = true;
            this.buttonOPEnergySettings.Click += new System.EventHandler(this.buttonOPEnergySettings_Click);
            // 
            // buttonOPSoftStartSettings
            // 
            this.buttonOPSoftStartSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOPSoftStartSettings.Enabled = false;
            this.buttonOPSoftStartSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonOPSoftStartSettings.Location = new System.Drawing.Point(219, 5);
            this.buttonOPSoftStartSettings.Name = "buttonOPSoftStartSettings";
            this.buttonOPSoftStartSettings.Size = new System.Drawing.Size(102, 24);
            this.buttonOPSoftStartSettings.TabIndex = 5;
            this.buttonOPSoftStartSettings.Text = "Softstart";
            this.buttonOPSoftStartSettings.UseVisualStyleBackColor = true;
            this.buttonOPSoftStartSettings.Click += new System.EventHandler(this.buttonOPSoftStartSettings_Click);
            // 
            // buttonOPResetSettings
            // 
            this.buttonOPResetSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOPResetSettings.Enabled = false;
            this.buttonOPResetSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonOPResetSettings.Location = new System.Drawing.Point(111, 5);
            this.buttonOPResetSettings.Name = "buttonOPResetSettings";
            this.buttonOPResetSettings.Size = new System.Drawing.Size(102, 24);
            this.buttonOPResetSettings.TabIndex = 4;
            this.buttonOPResetSettings.Text = "Reset";
            this.buttonOPResetSettings.UseVisualStyleBackColor = true;
            this.buttonOPResetSettings.Click += new System.EventHandler(this.buttonOPResetSettings_Click);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Controls.Add(this.buttonsetIPDefaults, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.buttonRestoreOutputDefaults, 1, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(23, 183);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(234, 34);
            this.tableLayoutPanel2.TabIndex = 20;
            // 
            // buttonsetIPDefaults
            // 
            this.buttonsetIPDefaults.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonsetIPDefaults.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonsetIPDefaults.Location = new System.Drawing.Point(3, 5);
            this.buttonsetIPDefaults.Name = "buttonsetIPDefaults";
            this.buttonsetIPDefaults.Size = new System.Drawing.Size(111, 24);
            this.buttonsetIPDefaults.TabIndex = 18;
            this.buttonsetIPDefaults.Text = "Input Defaults";
            this.buttonsetIPDefaults.UseVisualStyleBackColor = true;
            this.buttonsetIPDefaults.Click += new System.EventHandler(this.buttonsetIPDefaults_Click);
            // 
            // buttonRestoreOutputDefaults
            // 
            this.buttonRestoreOutputDefaults.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonRestoreOutputDefaults.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonRestoreOutputDefaults.Location = new System.Drawing.Point(120, 5);
            this.buttonRestoreOutputDefaults.Name = "buttonRestoreOutputDefaults";
            this.buttonRestoreOutputDefaults.Size = new System.Drawing.Size(111, 24);
            this.buttonRestoreOutputDefaults.TabIndex = 19;
            this.buttonRestoreOutputDefaults.Text = "Output Defaults";
            this.buttonRestoreOutputDefaults.UseVisualStyleBackColor = true;
            this.buttonRestoreOutputDefaults.Click += new System.EventHandler(this.buttonRestoreOutputDefaults_Click);
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(263, 2);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(54, 26);
            this.label6.TabIndex = 21;
            this.label6.Text = "Active\r\nPolarity";
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(603, 2);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(54, 26);
            this.label7.TabIndex = 22;
            this.label7.Text = "Active\r\nPolarity";
            // 
            // comboBoxDI01ActivePolarity
            // 
            this.comboBoxDI01ActivePolarity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxDI01ActivePolarity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDI01ActivePolarity.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.8F);
            this.comboBoxDI01ActivePolarity.FormattingEnabled = true;
            this.comboBoxDI01ActivePolarity.Items.AddRange(new object[] {
            "Hi",
            "Lo"});
            this.comboBoxDI01ActivePolarity.Location = new System.Drawing.Point(263, 33);
            this.comboBoxDI01ActivePolarity.Name = "comboBoxDI01ActivePolarity";
            this.comboBoxDI01ActivePolarity.Size = new System.Drawing.Size(54, 23);
            this.comboBoxDI01ActivePolarity.TabIndex = 23;
            this.comboBoxDI01ActivePolarity.SelectedIndexChanged += new System.EventHandler(this.comboBoxDI01ActivePolarity_SelectedIndexChanged);
            // 
            // comboBoxDI02ActivePolarity
            // 
            this.comboBoxDI02ActivePolarity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxDI02ActivePolarity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDI02ActivePolarity.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.8F);
            this.comboBoxDI02ActivePolarity.FormattingEnabled = true;
            this.comboBoxDI02ActivePolarity.Location = new System.Drawing.Point(263, 63);
            this.comboBoxDI02ActivePolarity.Name = "comboBoxDI02ActivePolarity";
            this.comboBoxDI02ActivePolarity.Size = new System.Drawing.Size(54, 23);
            this.comboBoxDI02ActivePolarity.TabIndex = 24;
            this.comboBoxDI02ActivePolarity.SelectedIndexChanged += new System.EventHandler(this.comboBoxDI02ActivePolarity_SelectedIndexChanged);
            // 
            // comboBoxDI03ActivePolarity
            // 
            this.comboBoxDI03ActivePolarity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxDI03ActivePolarity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDI03ActivePolarity.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.8F);
            this.comboBoxDI03ActivePolarity.FormattingEnabled = true;
            this.comboBoxDI03ActivePolarity.Location = new System.Drawing.Point(263, 93);
            this.comboBoxDI03ActivePolarity.Name = "comboBoxDI03ActivePolarity";
            this.comboBoxDI03ActivePolarity.Size = new System.Drawing.Size(54, 23);
            this.comboBoxDI03ActivePolarity.TabIndex = 25;
            this.comboBoxDI03ActivePolarity.SelectedIndexChanged += new System.EventHandler(this.comboBoxDI03ActivePolarity_SelectedIndexChanged);
            // 
            // comboBoxDO01ActivePolarity
            // 
            this.comboBoxDO01ActivePolarity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxDO01ActivePolarity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDO01ActivePolarity.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.8F);
            this.comboBoxDO01ActivePolarity.FormattingEnabled = true;
            this.comboBoxDO01ActivePolarity.Location = new System.Drawing.Point(603, 33);
            this.comboBoxDO01ActivePolarity.Name = "comboBoxDO01ActivePolarity";
            this.comboBoxDO01ActivePolarity.Size = new System.Drawing.Size(54, 23);
            this.comboBoxDO01ActivePolarity.TabIndex = 26;
            this.comboBoxDO01ActivePolarity.SelectedIndexChanged += new System.EventHandler(this.comboBoxDO01ActivePolarity_SelectedIndexChanged);
            // 
            // comboBoxDO02ActivePolarity
            // 
            this.comboBoxDO02ActivePolarity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxDO02ActivePolarity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDO02ActivePolarity.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.8F);
            this.comboBoxDO02ActivePolarity.FormattingEnabled = true;
            this.comboBoxDO02ActivePolarity.Location = new System.Drawing.Point(603, 63);
            this.comboBoxDO02ActivePolarity.Name = "comboBoxDO02ActivePolarity";
            this.comboBoxDO02ActivePolarity.Size = new System.Drawing.Size(54, 23);
            this.comboBoxDO02ActivePolarity.TabIndex = 27;
            this.comboBoxDO02ActivePolarity.SelectedIndexChanged += new System.EventHandler(this.comboBoxDO02ActivePolarity_SelectedIndexChanged);
            // 
            // comboBoxDO03ActivePolarity
            // 
            this.comboBoxDO03ActivePolarity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxDO03ActivePolarity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDO03ActivePolarity.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.8F);
            this.comboBoxDO03ActivePolarity.FormattingEnabled = true;
            this.comboBoxDO03ActivePolarity.Location = new System.Drawing.Point(603, 93);
            this.comboBoxDO03ActivePolarity.Name = "comboBoxDO03ActivePolarity";
            this.comboBoxDO03ActivePolarity.Size = new System.Drawing.Size(54, 23);
            this.comboBoxDO03ActivePolarity.TabIndex = 28;
            this.comboBoxDO03ActivePolarity.SelectedIndexChanged += new System.EventHandler(this.comboBoxDO03ActivePolarity_SelectedIndexChanged);
            // 
            // comboBoxDO04ActivePolarity
            // 
            this.comboBoxDO04ActivePolarity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxDO04ActivePolarity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDO04ActivePolarity.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.8F);
            this.comboBoxDO04ActivePolarity.FormattingEnabled = true;
            this.comboBoxDO04ActivePolarity.Location = new System.Drawing.Point(603, 123);
            this.comboBoxDO04ActivePolarity.Name = "comboBoxDO04ActivePolarity";
            this.comboBoxDO04ActivePolarity.Size = new System.Drawing.Size(54, 23);
            this.comboBoxDO04ActivePolarity.TabIndex = 29;
            this.comboBoxDO04ActivePolarity.SelectedIndexChanged += new System.EventHandler(this.comboBoxDO04ActivePolarity_SelectedIndexChanged);
            // 
            // comboBoxDOSSRActivePolarity
            // 
            this.comboBoxDOSSRActivePolarity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxDOSSRActivePolarity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDOSSRActivePolarity.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.8F);
            this.comboBoxDOSSRActivePolarity.FormattingEnabled = true;
            this.comboBoxDOSSRActivePolarity.Location = new System.Drawing.Point(603, 153);
            this.comboBoxDOSSRActivePolarity.Name = "comboBoxDOSSRActivePolarity";
            this.comboBoxDOSSRActivePolarity.Size = new System.Drawing.Size(54, 23);
            this.comboBoxDOSSRActivePolarity.TabIndex = 30;
            this.comboBoxDOSSRActivePolarity.SelectedIndexChanged += new System.EventHandler(this.comboBoxDOSSRActivePolarity_SelectedIndexChanged);
            // 
            // checkBoxReset
            // 
            this.checkBoxReset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.checkBoxReset.AutoSize = true;
            this.checkBoxReset.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxReset.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxReset.Location = new System.Drawing.Point(363, 183);
            this.checkBoxReset.Name = "checkBoxReset";
            this.checkBoxReset.Size = new System.Drawing.Size(169, 34);
            this.checkBoxReset.TabIndex = 31;
            this.checkBoxReset.Text = "Reset Deragger after write";
            this.checkBoxReset.UseVisualStyleBackColor = true;
            this.checkBoxReset.Visible = false;
            // 
            // V6DigitalAssignment
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpBoxIO);
            this.Name = "V6DigitalAssignment";
            this.Size = new System.Drawing.Size(800, 400);
            this.ParentChanged += new System.EventHandler(this.V6DigitalAssignment_ParentChanged);
            this.grpBoxIO.ResumeLayout(false);
            this.tableLayoutOVPanel.ResumeLayout(false);
            this.tableLayoutOVPanel.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox grpBoxIO;
        private System.Windows.Forms.TableLayoutPanel tableLayoutOVPanel;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblOutputAssignment;
        private System.Windows.Forms.ComboBox comboBoxDI03Assignment;
        private System.Windows.Forms.ComboBox comboBoxDI02Assignment;
        private System.Windows.Forms.Label lblThree;
        private System.Windows.Forms.Label lblTwo;
        private System.Windows.Forms.Label lblOne;
        private System.Windows.Forms.Label lblInputAssignment;
        private System.Windows.Forms.ComboBox comboBoxDI01Assignment;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboBoxDO01Assignment;
        private System.Windows.Forms.ComboBox comboBoxDO03Assignment;
        private System.Windows.Forms.ComboBox comboBoxDO04Assignment;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox comboBoxSSRAssignment;
        private System.Windows.Forms.Button buttonOPResetSettings;
        private System.Windows.Forms.ComboBox comboBoxDO02Assignment;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Button buttonOPEnergySettings;
        private System.Windows.Forms.Button buttonOPSoftStartSettings;
        private System.Windows.Forms.Button buttonsetIPDefaults;
        private System.Windows.Forms.Button buttonRestoreOutputDefaults;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Button buttonOPStarDeltaSettings;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox comboBoxDI01ActivePolarity;
        private System.Windows.Forms.ComboBox comboBoxDI02ActivePolarity;
        private System.Windows.Forms.ComboBox comboBoxDI03ActivePolarity;
        private System.Windows.Forms.ComboBox comboBoxDO01ActivePolarity;
        private System.Windows.Forms.ComboBox comboBoxDO02ActivePolarity;
        private System.Windows.Forms.ComboBox comboBoxDO03ActivePolarity;
        private System.Windows.Forms.ComboBox comboBoxDO04ActivePolarity;
        private System.Windows.Forms.ComboBox comboBoxDOSSRActivePolarity;
        private System.Windows.Forms.CheckBox checkBoxReset;
        private System.Windows.Forms.ToolTip toolTipIOAssignment;
        private System.Windows.Forms.Button buttonIPFlowmeterSettings;
        private System.Windows.Forms.Button buttonAlarmOPSettings;
    }
}
