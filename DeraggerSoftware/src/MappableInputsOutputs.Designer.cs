namespace DeraggerSoftware
{
    partial class MappableInputsOutputs
    {
        /// <summary>
        /// The controls the other parts of this class declare and use, laid out plainly: an inputs
        /// page (assignment and polarity of DI 1-3) and an outputs page (function grid against
        /// outputs 1-4 and SSR, output polarity, settings buttons and the edge delays).
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControlIOAssignment = new System.Windows.Forms.TabControl();
            this.tabPageInputs = new System.Windows.Forms.TabPage();
            this.tabPageOutputAssignment = new System.Windows.Forms.TabPage();
            this.tableLayoutOVPanel = new System.Windows.Forms.TableLayoutPanel();
            this.lblInputAssignment = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lblOne = new System.Windows.Forms.Label();
            this.lblTwo = new System.Windows.Forms.Label();
            this.lblThree = new System.Windows.Forms.Label();
            this.comboBoxDI01Assignment = new System.Windows.Forms.ComboBox();
            this.comboBoxDI02Assignment = new System.Windows.Forms.ComboBox();
            this.comboBoxDI03Assignment = new System.Windows.Forms.ComboBox();
            this.comboBoxDI01ActivePolarity = new System.Windows.Forms.ComboBox();
            this.comboBoxDI02ActivePolarity = new System.Windows.Forms.ComboBox();
            this.comboBoxDI03ActivePolarity = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.buttonsetIPDefaults = new System.Windows.Forms.Button();
            this.buttonIPFlowmeterSettings = new System.Windows.Forms.Button();
            this.lblOutputAssignment = new System.Windows.Forms.Label();
            this.dataGridViewEX = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.comboBoxDO01ActivePolarity = new System.Windows.Forms.ComboBox();
            this.comboBoxDO02ActivePolarity = new System.Windows.Forms.ComboBox();
            this.comboBoxDO03ActivePolarity = new System.Windows.Forms.ComboBox();
            this.comboBoxDO04ActivePolarity = new System.Windows.Forms.ComboBox();
            this.comboBoxDOSSRActivePolarity = new System.Windows.Forms.ComboBox();
            this.buttonClearAllOutputs = new System.Windows.Forms.Button();
            this.buttonOutputDefaults = new System.Windows.Forms.Button();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.buttonOPResetSettings = new System.Windows.Forms.Button();
            this.buttonOPSoftStartSettings = new System.Windows.Forms.Button();
            this.buttonOPEnergySettings = new System.Windows.Forms.Button();
            this.buttonOPStarDeltaSettings = new System.Windows.Forms.Button();
            this.groupBoxOutputDelays = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.maskedTextBoxRisingEdgeDelay = new System.Windows.Forms.MaskedTextBox();
            this.maskedTextBoxFallingEdgeDelay = new System.Windows.Forms.MaskedTextBox();
            this.errorProviderOutputDelay = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewEX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderOutputDelay)).BeginInit();
            this.tabControlIOAssignment.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlIOAssignment
            // 
            this.tabControlIOAssignment.Controls.Add(this.tabPageInputs);
            this.tabControlIOAssignment.Controls.Add(this.tabPageOutputAssignment);
            this.tabControlIOAssignment.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.tabControlIOAssignment.Location = new System.Drawing.Point(3, 3);
            this.tabControlIOAssignment.Name = "tabControlIOAssignment";
            this.tabControlIOAssignment.Size = new System.Drawing.Size(760, 560);
            // 
            // tabPageInputs
            // 
            this.tabPageInputs.Controls.Add(this.tableLayoutOVPanel);
            this.tabPageInputs.Name = "tabPageInputs";
            this.tabPageInputs.Text = "Inputs";
            // 
            // tableLayoutOVPanel: a title row, then one row per input (number, assignment,
            // polarity), then the input buttons.
            // 
            this.tableLayoutOVPanel.ColumnCount = 3;
            this.tableLayoutOVPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutOVPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 300F));
            this.tableLayoutOVPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutOVPanel.RowCount = 5;
            for (int row = 0; row < 4; row++)
            {
                this.tableLayoutOVPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            }
            this.tableLayoutOVPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.tableLayoutOVPanel.Controls.Add(this.lblInputAssignment, 1, 0);
            this.tableLayoutOVPanel.Controls.Add(this.label6, 2, 0);
            this.tableLayoutOVPanel.Controls.Add(this.lblOne, 0, 1);
            this.tableLayoutOVPanel.Controls.Add(this.lblTwo, 0, 2);
            this.tableLayoutOVPanel.Controls.Add(this.lblThree, 0, 3);
            this.tableLayoutOVPanel.Controls.Add(this.comboBoxDI01Assignment, 1, 1);
            this.tableLayoutOVPanel.Controls.Add(this.comboBoxDI02Assignment, 1, 2);
            this.tableLayoutOVPanel.Controls.Add(this.comboBoxDI03Assignment, 1, 3);
            this.tableLayoutOVPanel.Controls.Add(this.comboBoxDI01ActivePolarity, 2, 1);
            this.tableLayoutOVPanel.Controls.Add(this.comboBoxDI02ActivePolarity, 2, 2);
            this.tableLayoutOVPanel.Controls.Add(this.comboBoxDI03ActivePolarity, 2, 3);
            this.tableLayoutOVPanel.Controls.Add(this.tableLayoutPanel2, 1, 4);
            this.tableLayoutOVPanel.Location = new System.Drawing.Point(10, 10);
            this.tableLayoutOVPanel.Name = "tableLayoutOVPanel";
            this.tableLayoutOVPanel.Size = new System.Drawing.Size(440, 190);
            this.lblInputAssignment.Text = "Digital Inputs";
            this.label6.Text = "Active Polarity";
            this.lblOne.Text = "1";
            this.lblTwo.Text = "2";
            this.lblThree.Text = "3";
            foreach (System.Windows.Forms.Label label in new System.Windows.Forms.Label[] { this.lblInputAssignment, this.label6, this.lblOne, this.lblTwo, this.lblThree })
            {
                label.AutoSize = true;
                label.Anchor = System.Windows.Forms.AnchorStyles.Left;
            }
            foreach (System.Windows.Forms.ComboBox combo in new System.Windows.Forms.ComboBox[] { this.comboBoxDI01Assignment, this.comboBoxDI02Assignment, this.comboBoxDI03Assignment,
                this.comboBoxDI01ActivePolarity, this.comboBoxDI02ActivePolarity, this.comboBoxDI03ActivePolarity })
            {
                combo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                combo.Dock = System.Windows.Forms.DockStyle.Fill;
            }
            this.comboBoxDI01Assignment.Name = "comboBoxDI01Assignment";
            this.comboBoxDI02Assignment.Name = "comboBoxDI02Assignment";
            this.comboBoxDI03Assignment.Name = "comboBoxDI03Assignment";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.Controls.Add(this.buttonsetIPDefaults, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.buttonIPFlowmeterSettings, 1, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.buttonsetIPDefaults.Size = new System.Drawing.Size(120, 32);
            this.buttonsetIPDefaults.Text = "Input Defaults";
            this.buttonsetIPDefaults.Click += new System.EventHandler(this.buttonsetIPDefaults_Click);
            this.buttonIPFlowmeterSettings.Size = new System.Drawing.Size(120, 32);
            this.buttonIPFlowmeterSettings.Text = "Flowmeter";
            this.buttonIPFlowmeterSettings.Click += new System.EventHandler(this.buttonIPFlowmeterSettings_Click);
            // 
            // tabPageOutputAssignment
            // 
            this.tabPageOutputAssignment.Controls.Add(this.lblOutputAssignment);
            this.tabPageOutputAssignment.Controls.Add(this.dataGridViewEX);
            this.tabPageOutputAssignment.Controls.Add(this.tableLayoutPanel1);
            this.tabPageOutputAssignment.Controls.Add(this.tableLayoutPanel3);
            this.tabPageOutputAssignment.Controls.Add(this.groupBoxOutputDelays);
            this.tabPageOutputAssignment.Name = "tabPageOutputAssignment";
            this.tabPageOutputAssignment.Text = "Outputs";
            this.lblOutputAssignment.AutoSize = true;
            this.lblOutputAssignment.Location = new System.Drawing.Point(10, 8);
            this.lblOutputAssignment.Text = "Digital Outputs && SSR";
            // 
            // dataGridViewEX: one row per function, one tick column per output.
            // 
            this.dataGridViewEX.AllowUserToAddRows = false;
            this.dataGridViewEX.AllowUserToDeleteRows = false;
            this.dataGridViewEX.AllowUserToResizeRows = false;
            this.dataGridViewEX.RowHeadersVisible = false;
            this.dataGridViewEX.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewEX.MultiSelect = false;
            this.dataGridViewEX.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewEX.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.Column1, this.Column2, this.Column3, this.Column4, this.Column5, this.Column6 });
            this.dataGridViewEX.Location = new System.Drawing.Point(10, 30);
            this.dataGridViewEX.Name = "dataGridViewEX";
            this.dataGridViewEX.Size = new System.Drawing.Size(480, 370);
            this.dataGridViewEX.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewEX_CellContentClick);
            this.dataGridViewEX.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewEX_CellValueChanged);
            this.Column1.HeaderText = "Function";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 230;
            this.Column2.HeaderText = "1";
            this.Column3.HeaderText = "2";
            this.Column4.HeaderText = "3";
            this.Column5.HeaderText = "4";
            this.Column6.HeaderText = "SSR";
            foreach (System.Windows.Forms.DataGridViewCheckBoxColumn column in new System.Windows.Forms.DataGridViewCheckBoxColumn[] { this.Column2, this.Column3, this.Column4, this.Column5, this.Column6 })
            {
                column.Width = 45;
            }
            // 
            // tableLayoutPanel1: output polarity (one column per output) and the grid buttons.
            // 
            this.tableLayoutPanel1.ColumnCount = 6;
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.label1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label9, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.label3, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.label4, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.label10, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxDO01ActivePolarity, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxDO02ActivePolarity, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxDO03ActivePolarity, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxDO04ActivePolarity, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxDOSSRActivePolarity, 5, 1);
            this.tableLayoutPanel1.Controls.Add(this.buttonClearAllOutputs, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.buttonOutputDefaults, 3, 2);
            this.tableLayoutPanel1.SetColumnSpan(this.buttonClearAllOutputs, 2);
            this.tableLayoutPanel1.SetColumnSpan(this.buttonOutputDefaults, 2);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(10, 405);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Size = new System.Drawing.Size(480, 110);
            this.label2.Text = "Active Polarity";
            this.label1.Text = "1";
            this.label9.Text = "2";
            this.label3.Text = "3";
            this.label4.Text = "4";
            this.label10.Text = "SSR";
            foreach (System.Windows.Forms.Label label in new System.Windows.Forms.Label[] { this.label2, this.label1, this.label9, this.label3, this.label4, this.label10 })
            {
                label.AutoSize = true;
                label.Anchor = System.Windows.Forms.AnchorStyles.Left;
            }
            foreach (System.Windows.Forms.ComboBox combo in new System.Windows.Forms.ComboBox[] { this.comboBoxDO01ActivePolarity, this.comboBoxDO02ActivePolarity, this.comboBoxDO03ActivePolarity, this.comboBoxDO04ActivePolarity, this.comboBoxDOSSRActivePolarity })
            {
                combo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                combo.Width = 70;
            }
            this.comboBoxDO01ActivePolarity.SelectedIndexChanged += new System.EventHandler(this.comboBoxDO01ActivePolarity_SelectedIndexChanged);
            this.comboBoxDO02ActivePolarity.SelectedIndexChanged += new System.EventHandler(this.comboBoxDO02ActivePolarity_SelectedIndexChanged);
            this.comboBoxDO03ActivePolarity.SelectedIndexChanged += new System.EventHandler(this.comboBoxDO03ActivePolarity_SelectedIndexChanged);
            this.comboBoxDO04ActivePolarity.SelectedIndexChanged += new System.EventHandler(this.comboBoxDO04ActivePolarity_SelectedIndexChanged);
            this.comboBoxDOSSRActivePolarity.SelectedIndexChanged += new System.EventHandler(this.comboBoxDOSSRActivePolarity_SelectedIndexChanged);
            this.buttonClearAllOutputs.Size = new System.Drawing.Size(150, 30);
            this.buttonClearAllOutputs.Text = "Clear All Outputs";
            this.buttonClearAllOutputs.Click += new System.EventHandler(this.buttonClearAllOutputs_Click);
            this.buttonOutputDefaults.Size = new System.Drawing.Size(150, 30);
            this.buttonOutputDefaults.Text = "Output Defaults";
            this.buttonOutputDefaults.Click += new System.EventHandler(this.buttonOutputDefaults_Click);
            // 
            // tableLayoutPanel3: settings of the functions that have their own page.
            // 
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.RowCount = 4;
            this.tableLayoutPanel3.Controls.Add(this.buttonOPResetSettings, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.buttonOPSoftStartSettings, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.buttonOPEnergySettings, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.buttonOPStarDeltaSettings, 0, 3);
            this.tableLayoutPanel3.Location = new System.Drawing.Point(505, 30);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.Size = new System.Drawing.Size(130, 150);
            this.buttonOPResetSettings.Text = "Reset";
            this.buttonOPResetSettings.Click += new System.EventHandler(this.buttonOPResetSettings_Click);
            this.buttonOPSoftStartSettings.Text = "Softstart";
            this.buttonOPSoftStartSettings.Click += new System.EventHandler(this.buttonOPSoftStartSettings_Click);
            this.buttonOPEnergySettings.Text = "Energy";
            this.buttonOPEnergySettings.Click += new System.EventHandler(this.buttonOPEnergySettings_Click);
            this.buttonOPStarDeltaSettings.Text = "Star Delta";
            this.buttonOPStarDeltaSettings.Click += new System.EventHandler(this.buttonOPStarDeltaSettings_Click);
            foreach (System.Windows.Forms.Button button in new System.Windows.Forms.Button[] { this.buttonOPResetSettings, this.buttonOPSoftStartSettings, this.buttonOPEnergySettings, this.buttonOPStarDeltaSettings })
            {
                button.Size = new System.Drawing.Size(120, 30);
            }
            // 
            // groupBoxOutputDelays: shown for the selected function when its delays can be set.
            // 
            this.groupBoxOutputDelays.Controls.Add(this.label7);
            this.groupBoxOutputDelays.Controls.Add(this.maskedTextBoxRisingEdgeDelay);
            this.groupBoxOutputDelays.Controls.Add(this.label5);
            this.groupBoxOutputDelays.Controls.Add(this.maskedTextBoxFallingEdgeDelay);
            this.groupBoxOutputDelays.Location = new System.Drawing.Point(505, 190);
            this.groupBoxOutputDelays.Name = "groupBoxOutputDelays";
            this.groupBoxOutputDelays.Size = new System.Drawing.Size(230, 90);
            this.groupBoxOutputDelays.Text = "Output Delays";
            this.groupBoxOutputDelays.Visible = false;
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(8, 25);
            this.label7.Text = "Rising edge delay (s)";
            this.maskedTextBoxRisingEdgeDelay.Location = new System.Drawing.Point(160, 22);
            this.maskedTextBoxRisingEdgeDelay.Mask = "00000";
            this.maskedTextBoxRisingEdgeDelay.PromptChar = ' ';
            this.maskedTextBoxRisingEdgeDelay.Size = new System.Drawing.Size(60, 22);
            this.maskedTextBoxRisingEdgeDelay.TextChanged += new System.EventHandler(this.maskedTextBoxRisingEdgeDelay_TextChanged);
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 55);
            this.label5.Text = "Falling edge delay (s)";
            this.maskedTextBoxFallingEdgeDelay.Location = new System.Drawing.Point(160, 52);
            this.maskedTextBoxFallingEdgeDelay.Mask = "00000";
            this.maskedTextBoxFallingEdgeDelay.PromptChar = ' ';
            this.maskedTextBoxFallingEdgeDelay.Size = new System.Drawing.Size(60, 22);
            this.maskedTextBoxFallingEdgeDelay.TextChanged += new System.EventHandler(this.maskedTextBoxFallingEdgeDelay_TextChanged);
            this.errorProviderOutputDelay.ContainerControl = this;
            // 
            // MappableInputsOutputs
            // 
            this.Controls.Add(this.tabControlIOAssignment);
            this.Name = "MappableInputsOutputs";
            this.Size = new System.Drawing.Size(770, 570);
            this.Load += new System.EventHandler(this.MappableInputsOutputs_Load);
            this.ParentChanged += new System.EventHandler(this.MappableInputsOutputs_ParentChanged);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewEX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderOutputDelay)).EndInit();
            this.tabControlIOAssignment.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
