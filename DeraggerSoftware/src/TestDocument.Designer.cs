namespace DeraggerSoftware
{
    partial class TestDocument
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupBoxTestDoc = new System.Windows.Forms.GroupBox();
            this.dataGridViewCommissioningChecks = new System.Windows.Forms.DataGridView();
            this.CommissioningChecks = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Checked = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.buttonSaveDocs = new System.Windows.Forms.Button();
            this.tableLayoutPanelTestDoc = new System.Windows.Forms.TableLayoutPanel();
            this.maskedTextBoxPumpNumber = new System.Windows.Forms.MaskedTextBox();
            this.maskedTextBoxProjectNumber = new System.Windows.Forms.MaskedTextBox();
            this.maskedTextBoxProjectName = new System.Windows.Forms.MaskedTextBox();
            this.labelProjectName = new System.Windows.Forms.Label();
            this.labelProjectNumber = new System.Windows.Forms.Label();
            this.labelPumpNumber = new System.Windows.Forms.Label();
            this.labelTestDate = new System.Windows.Forms.Label();
            this.dtpTestDate = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.maskedTextBoxTestEngineer = new System.Windows.Forms.MaskedTextBox();
            this.labelInstallationEngineer = new System.Windows.Forms.Label();
            this.maskedTextBoxInstallationEngineer = new System.Windows.Forms.MaskedTextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.maskedTextBoxDeraggerSerialNumber = new System.Windows.Forms.MaskedTextBox();
            this.labelloginUserID = new System.Windows.Forms.Label();
            this.maskedTextBoxIntegratorID = new System.Windows.Forms.MaskedTextBox();
            this.textBoxNotes = new System.Windows.Forms.TextBox();
            this.labelNotes = new System.Windows.Forms.Label();
            this.groupBoxTestDoc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCommissioningChecks)).BeginInit();
            this.tableLayoutPanelTestDoc.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxTestDoc
            // 
            this.groupBoxTestDoc.BackColor = System.Drawing.SystemColors.Control;
            this.groupBoxTestDoc.Controls.Add(this.dataGridViewCommissioningChecks);
            this.groupBoxTestDoc.Controls.Add(this.buttonSaveDocs);
            this.groupBoxTestDoc.Controls.Add(this.tableLayoutPanelTestDoc);
            this.groupBoxTestDoc.Controls.Add(this.textBoxNotes);
            this.groupBoxTestDoc.Controls.Add(this.labelNotes);
            this.groupBoxTestDoc.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxTestDoc.Location = new System.Drawing.Point(3, 3);
            this.groupBoxTestDoc.Name = "groupBoxTestDoc";
            this.groupBoxTestDoc.Size = new System.Drawing.Size(798, 400);
            this.groupBoxTestDoc.TabIndex = 0;
            this.groupBoxTestDoc.TabStop = false;
            this.groupBoxTestDoc.Tag = "";
            // 
            // dataGridViewCommissioningChecks
            // 
            this.dataGridViewCommissioningChecks.AllowUserToAddRows = false;
            this.dataGridViewCommissioningChecks.AllowUserToDeleteRows = false;
            this.dataGridViewCommissioningChecks.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataGridViewCommissioningChecks.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewCommissioningChecks.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewCommissioningChecks.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridViewCommissioningChecks.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewCommissioningChecks.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CommissioningChecks,
            this.Checked});
            this.dataGridViewCommissioningChecks.Location = new System.Drawing.Point(367, 14);
            this.dataGridViewCommissioningChecks.MultiSelect = false;
            this.dataGridViewCommissioningChecks.Name = "dataGridViewCommissioningChecks";
            this.dataGridViewCommissioningChecks.RowHeadersVisible = false;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dataGridViewCommissioningChecks.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewCommissioningChecks.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridViewCommissioningChecks.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewCommissioningChecks.Size = new System.Drawing.Size(425, 380);
            this.dataGridViewCommissioningChecks.TabIndex = 56;
            this.dataGridViewCommissioningChecks.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewCommissioningChecks_CellClick);
            this.dataGridViewCommissioningChecks.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewCommissioningChecks_CellValueChanged);
            this.dataGridViewCommissioningChecks.CurrentCellDirtyStateChanged += new System.EventHandler(this.dataGridViewCommissioningChecks_CurrentCellDirtyStateChanged);
            // 
            // CommissioningChecks
            // 
            this.CommissioningChecks.HeaderText = "Commissioning checklist";
            this.CommissioningChecks.MinimumWidth = 320;
            this.CommissioningChecks.Name = "CommissioningChecks";
            this.CommissioningChecks.ReadOnly = true;
            this.CommissioningChecks.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Checked
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.NullValue = false;
            this.Checked.DefaultCellStyle = dataGridViewCellStyle3;
            this.Checked.HeaderText = "Checked";
            this.Checked.MinimumWidth = 90;
            this.Checked.Name = "Checked";
            // 
            // buttonSaveDocs
            // 
            this.buttonSaveDocs.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.buttonSaveDocs.Location = new System.Drawing.Point(182, 364);
            this.buttonSaveDocs.Name = "buttonSaveDocs";
            this.buttonSaveDocs.Size = new System.Drawing.Size(170, 30);
            this.buttonSaveDocs.TabIndex = 20;
            this.buttonSaveDocs.Text = "Save Documentation";
            this.buttonSaveDocs.UseVisualStyleBackColor = true;
            this.buttonSaveDocs.Visible = false;
            this.buttonSaveDocs.Click += new System.EventHandler(this.buttonSaveDocs_Click);
            // 
            // tableLayoutPanelTestDoc
            // 
            this.tableLayoutPanelTestDoc.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.tableLayoutPanelTestDoc.BackColor = System.Drawing.SystemColors.Control;
            this.tableLayoutPanelTestDoc.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tableLayoutPanelTestDoc.ColumnCount = 3;
            this.tableLayoutPanelTestDoc.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 173F));
            this.tableLayoutPanelTestDoc.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 170F));
            this.tableLayoutPanelTestDoc.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 72F));
            this.tableLayoutPanelTestDoc.Controls.Add(this.maskedTextBoxPumpNumber, 1, 2);
            this.tableLayoutPanelTestDoc.Controls.Add(this.maskedTextBoxProjectNumber, 1, 1);
            this.tableLayoutPanelTestDoc.Controls.Add(this.maskedTextBoxProjectName, 1, 0);
            this.tableLayoutPanelTestDoc.Controls.Add(this.labelProjectName, 0, 0);
            this.tableLayoutPanelTestDoc.Controls.Add(this.labelProjectNumber, 0, 1);
            this.tableLayoutPanelTestDoc.Controls.Add(this.labelPumpNumber, 0, 2);
            this.tableLayoutPanelTestDoc.Controls.Add(this.labelTestDate, 0, 7);
            this.tableLayoutPanelTestDoc.Controls.Add(this.dtpTestDate, 1, 7);
            this.tableLayoutPanelTestDoc.Controls.Add(this.label1, 0, 6);
            this.tableLayoutPanelTestDoc.Controls.Add(this.maskedTextBoxTestEngineer, 1, 6);
            this.tableLayoutPanelTestDoc.Controls.Add(this.labelInstallationEngineer, 0, 5);
            this.tableLayoutPanelTestDoc.Controls.Add(this.maskedTextBoxInstallationEngineer, 1, 5);
            this.tableLayoutPanelTestDoc.Controls.Add(this.label14, 0, 4);
            this.tableLayoutPanelTestDoc.Controls.Add(this.maskedTextBoxDeraggerSerialNumber, 1, 4);
            this.tableLayoutPanelTestDoc.Controls.Add(this.labelloginUserID, 0, 3);
            this.tableLayoutPanelTestDoc.Controls.Add(this.maskedTextBoxIntegratorID, 1, 3);
            this.tableLayoutPanelTestDoc.Location = new System.Drawing.Point(6, 14);
            this.tableLayoutPanelTestDoc.Name = "tableLayoutPanelTestDoc";
            this.tableLayoutPanelTestDoc.RowCount = 13;
            this.tableLayoutPanelTestDoc.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanelTestDoc.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanelTestDoc.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanelTestDoc.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanelTestDoc.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanelTestDoc.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanelTestDoc.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanelTestDoc.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanelTestDoc.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanelTestDoc.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanelTestDoc.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanelTestDoc.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanelTestDoc.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutPanelTestDoc.Size = new System.Drawing.Size(348, 231);
            this.tableLayoutPanelTestDoc.TabIndex = 0;
            // 
            // maskedTextBoxPumpNumber
            // 
            this.maskedTextBoxPumpNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.maskedTextBoxPumpNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.maskedTextBoxPumpNumber.Location = new System.Drawing.Point(176, 55);
            this.maskedTextBoxPumpNumber.Name = "maskedTextBoxPumpNumber";
            this.maskedTextBoxPumpNumber.ReadOnly = true;
            this.maskedTextBoxPumpNumber.Size = new System.Drawing.Size(164, 22);
            this.maskedTextBoxPumpNumber.TabIndex = 3;
            this.maskedTextBoxPumpNumber.TextChanged += new System.EventHandler(this.maskedTextBoxPumpNumber_TextChanged);
            // 
            // maskedTextBoxProjectNumber
            // 
            this.maskedTextBoxProjectNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.maskedTextBoxProjectNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.maskedTextBoxProjectNumber.Location = new System.Drawing.Point(176, 29);
            this.maskedTextBoxProjectNumber.Name = "maskedTextBoxProjectNumber";
            this.maskedTextBoxProjectNumber.Size = new System.Drawing.Size(164, 22);
            this.maskedTextBoxProjectNumber.TabIndex = 2;
            this.maskedTextBoxProjectNumber.TextChanged += new System.EventHandler(this.maskedTextBoxProjectNumber_TextChanged);
            // 
            // maskedTextBoxProjectName
            // 
            this.maskedTextBoxProjectName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.maskedTextBoxProjectName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.maskedTextBoxProjectName.Location = new System.Drawing.Point(176, 3);
            this.maskedTextBoxProjectName.Name = "maskedTextBoxProjectName";
            this.maskedTextBoxProjectName.ReadOnly = true;
            this.maskedTextBoxProjectName.Size = new System.Drawing.Size(164, 22);
            this.maskedTextBoxProjectName.TabIndex = 1;
            this.maskedTextBoxProjectName.TextChanged += new System.EventHandler(this.maskedTextBoxProjectName_TextChanged);
            // 
            // labelProjectName
            // 
            this.labelProjectName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labelProjectName.AutoSize = true;
            this.labelProjectName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelProjectName.Location = new System.Drawing.Point(3, 5);
            this.labelProjectName.Name = "labelProjectName";
            this.labelProjectName.Size = new System.Drawing.Size(167, 16);
            this.labelProjectName.TabIndex = 0;
            this.labelProjectName.Text = "Project (Site) Name";
            // 
            // labelProjectNumber
            // 
            this.labelProjectNumber.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelProjectNumber.AutoSize = true;
            this.labelProjectNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelProjectNumber.Location = new System.Drawing.Point(3, 31);
            this.labelProjectNumber.Name = "labelProjectNumber";
            this.labelProjectNumber.Size = new System.Drawing.Size(101, 16);
            this.labelProjectNumber.TabIndex = 0;
            this.labelProjectNumber.Text = "Project Number";
            // 
            // labelPumpNumber
            // 
            this.labelPumpNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labelPumpNumber.AutoSize = true;
            this.labelPumpNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPumpNumber.Location = new System.Drawing.Point(3, 57);
            this.labelPumpNumber.Name = "labelPumpNumber";
            this.labelPumpNumber.Size = new System.Drawing.Size(167, 16);
            this.labelPumpNumber.TabIndex = 0;
            this.labelPumpNumber.Text = "Asset Number";
            // 
            // labelTestDate
            // 
            this.labelTestDate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTestDate.AutoSize = true;
            this.labelTestDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTestDate.Location = new System.Drawing.Point(3, 187);
            this.labelTestDate.Name = "labelTestDate";
            this.labelTestDate.Size = new System.Drawing.Size(67, 16);
            this.labelTestDate.TabIndex = 0;
            this.labelTestDate.Text = "Test Date";
            // 
            // dtpTestDate
            // 
            this.dtpTestDate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.dtpTestDate.CalendarFont = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.dtpTestDate.CustomFormat = "dd MMMM yyyy";
            this.dtpTestDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.dtpTestDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTestDate.Location = new System.Drawing.Point(176, 185);
            this.dtpTestDate.Name = "dtpTestDate";
            this.dtpTestDate.ShowUpDown = true;
            this.dtpTestDate.Size = new System.Drawing.Size(153, 22);
            this.dtpTestDate.TabIndex = 7;
            this.dtpTestDate.ValueChanged += new System.EventHandler(this.dtpTestDate_ValueChanged);
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(3, 161);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(69, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Tested by";
            // 
            // maskedTextBoxTestEngineer
            // 
            this.maskedTextBoxTestEngineer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.maskedTextBoxTestEngineer.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.maskedTextBoxTestEngineer.Location = new System.Drawing.Point(176, 159);
            this.maskedTextBoxTestEngineer.Name = "maskedTextBoxTestEngineer";
            this.maskedTextBoxTestEngineer.Size = new System.Drawing.Size(164, 22);
            this.maskedTextBoxTestEngineer.TabIndex = 6;
            this.maskedTextBoxTestEngineer.TextChanged += new System.EventHandler(this.maskedTextBoxTestEngineer_TextChanged);
            // 
            // labelInstallationEngineer
            // 
            this.labelInstallationEngineer.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelInstallationEngineer.AutoSize = true;
            this.labelInstallationEngineer.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelInstallationEngineer.Location = new System.Drawing.Point(3, 135);
            this.labelInstallationEngineer.Name = "labelInstallationEngineer";
            this.labelInstallationEngineer.Size = new System.Drawing.Size(76, 16);
            this.labelInstallationEngineer.TabIndex = 0;
            this.labelInstallationEngineer.Text = "Installed by";
            // 
            // maskedTextBoxInstallationEngineer
            // 
            this.maskedTextBoxInstallationEngineer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.maskedTextBoxInstallationEngineer.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.maskedTextBoxInstallationEngineer.Location = new System.Drawing.Point(176, 133);
            this.maskedTextBoxInstallationEngineer.Name = "maskedTextBoxInstallationEngineer";
            this.maskedTextBoxInstallationEngineer.Size = new System.Drawing.Size(164, 22);
            this.maskedTextBoxInstallationEngineer.TabIndex = 5;
            this.maskedTextBoxInstallationEngineer.TextChanged += new System.EventHandler(this.maskedTextBoxInstallationEngineer_TextChanged);
            // 
            // label14
            // 
            this.label14.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(3, 109);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(167, 16);
            this.label14.TabIndex = 6;
            this.label14.Text = "Serial #/FW Rev./HW Rev.";
            // 
            // maskedTextBoxDeraggerSerialNumber
            // 
            this.maskedTextBoxDeraggerSerialNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.maskedTextBoxDeraggerSerialNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.maskedTextBoxDeraggerSerialNumber.Location = new System.Drawing.Point(176, 107);
            this.maskedTextBoxDeraggerSerialNumber.Name = "maskedTextBoxDeraggerSerialNumber";
            this.maskedTextBoxDeraggerSerialNumber.ReadOnly = true;
            this.maskedTextBoxDeraggerSerialNumber.Size = new System.Drawing.Size(164, 22);
            this.maskedTextBoxDeraggerSerialNumber.TabIndex = 4;
            this.maskedTextBoxDeraggerSerialNumber.TextChanged += new System.EventHandler(this.maskedTextBoxDeraggerSerialNumber_TextChanged);
            // 
            // labelloginUserID
            // 
            this.labelloginUserID.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelloginUserID.AutoSize = true;
            this.labelloginUserID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelloginUserID.Location = new System.Drawing.Point(3, 83);
            this.labelloginUserID.Name = "labelloginUserID";
            this.labelloginUserID.Size = new System.Drawing.Size(112, 16);
            this.labelloginUserID.TabIndex = 16;
            this.labelloginUserID.Text = "Integrator User ID";
            // 
            // maskedTextBoxIntegratorID
            // 
            this.maskedTextBoxIntegratorID.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.maskedTextBoxIntegratorID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.maskedTextBoxIntegratorID.Location = new System.Drawing.Point(176, 81);
            this.maskedTextBoxIntegratorID.Name = "maskedTextBoxIntegratorID";
            this.maskedTextBoxIntegratorID.ReadOnly = true;
            this.maskedTextBoxIntegratorID.Size = new System.Drawing.Size(164, 22);
            this.maskedTextBoxIntegratorID.TabIndex = 17;
            // 
            // textBoxNotes
            // 
            this.textBoxNotes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxNotes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxNotes.Location = new System.Drawing.Point(6, 267);
            this.textBoxNotes.Multiline = true;
            this.textBoxNotes.Name = "textBoxNotes";
            this.textBoxNotes.Size = new System.Drawing.Size(346, 91);
            this.textBoxNotes.TabIndex = 15;
            this.textBoxNotes.TextChanged += new System.EventHandler(this.textBoxNotes_TextChanged);
            // 
            // labelNotes
            // 
            this.labelNotes.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelNotes.AutoSize = true;
            this.labelNotes.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNotes.Location = new System.Drawing.Point(7, 248);
            this.labelNotes.Name = "labelNotes";
            this.labelNotes.Size = new System.Drawing.Size(136, 16);
            this.labelNotes.TabIndex = 0;
            this.labelNotes.Text = "Site Installation Notes";
            // 
            // TestDocument
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.groupBoxTestDoc);
            this.Name = "TestDocument";
            this.Size = new System.Drawing.Size(813, 417);
            this.Load += new System.EventHandler(this.TestDocument_Load);
            this.ParentChanged += new System.EventHandler(this.TestDocument_ParentChanged);
            this.groupBoxTestDoc.ResumeLayout(false);
            this.groupBoxTestDoc.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCommissioningChecks)).EndInit();
            this.tableLayoutPanelTestDoc.ResumeLayout(false);
            this.tableLayoutPanelTestDoc.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxTestDoc;
        private System.Windows.Forms.Label labelProjectName;
        private System.Windows.Forms.Label labelInstallationEngineer;
        private System.Windows.Forms.Label labelProjectNumber;
        private System.Windows.Forms.Label labelPumpNumber;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelTestDoc;
        private System.Windows.Forms.Label labelTestDate;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.MaskedTextBox maskedTextBoxProjectName;
        private System.Windows.Forms.MaskedTextBox maskedTextBoxInstallationEngineer;
        private System.Windows.Forms.MaskedTextBox maskedTextBoxPumpNumber;
        private System.Windows.Forms.MaskedTextBox maskedTextBoxProjectNumber;
        private System.Windows.Forms.MaskedTextBox maskedTextBoxDeraggerSerialNumber;
        private System.Windows.Forms.MaskedTextBox maskedTextBoxTestEngineer;
        private System.Windows.Forms.DateTimePicker dtpTestDate;
        private System.Windows.Forms.Label labelNotes;
        private System.Windows.Forms.TextBox textBoxNotes;
        private System.Windows.Forms.Label labelloginUserID;
        private System.Windows.Forms.MaskedTextBox maskedTextBoxIntegratorID;
        private System.Windows.Forms.Button buttonSaveDocs;
        private System.Windows.Forms.DataGridView dataGridViewCommissioningChecks;
        private System.Windows.Forms.DataGridViewTextBoxColumn CommissioningChecks;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Checked;
    }
}
