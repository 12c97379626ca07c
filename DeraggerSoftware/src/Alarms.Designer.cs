namespace DeraggerSoftware {
    partial class Alarms {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvErrorLog = new System.Windows.Forms.DataGridView();
            this.btnRead = new System.Windows.Forms.Button();
            this.lblNumToRead = new System.Windows.Forms.Label();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.buttonSaveCSV = new System.Windows.Forms.Button();
            this.lblAlmTxt = new System.Windows.Forms.Label();
            this.numTBNumToRead = new DeraggerSoftware.UserControls.NumericTextBox();
            this.checkBoxShowAccessLog = new System.Windows.Forms.CheckBox();
            this.groupBoxAlarms = new System.Windows.Forms.GroupBox();
            this.toolTipReadAlarms = new System.Windows.Forms.ToolTip(this.components);
            this.errorProviderReadAlarms = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dgvErrorLog)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            this.groupBoxAlarms.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderReadAlarms)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvErrorLog
            // 
            this.dgvErrorLog.AllowUserToAddRows = false;
            this.dgvErrorLog.AllowUserToDeleteRows = false;
            this.dgvErrorLog.AllowUserToOrderColumns = true;
            this.dgvErrorLog.AllowUserToResizeColumns = false;
            this.dgvErrorLog.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvErrorLog.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvErrorLog.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvErrorLog.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvErrorLog.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvErrorLog.ColumnHeadersVisible = false;
            this.dgvErrorLog.Location = new System.Drawing.Point(6, 72);
            this.dgvErrorLog.MultiSelect = false;
            this.dgvErrorLog.Name = "dgvErrorLog";
            this.dgvErrorLog.RowHeadersVisible = false;
            this.dgvErrorLog.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvErrorLog.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvErrorLog.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvErrorLog.Size = new System.Drawing.Size(680, 218);
            this.dgvErrorLog.TabIndex = 45;
            // 
            // btnRead
            // 
            this.btnRead.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRead.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.btnRead.Location = new System.Drawing.Point(412, 10);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(94, 24);
            this.btnRead.TabIndex = 46;
            this.btnRead.Text = "Read";
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // lblNumToRead
            // 
            this.lblNumToRead.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblNumToRead.AutoSize = true;
            this.lblNumToRead.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNumToRead.Location = new System.Drawing.Point(3, 14);
            this.lblNumToRead.Name = "lblNumToRead";
            this.lblNumToRead.Size = new System.Drawing.Size(66, 16);
            this.lblNumToRead.TabIndex = 47;
            this.lblNumToRead.Text = "Read last";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tableLayoutPanel2.BackColor = System.Drawing.SystemColors.Control;
            this.tableLayoutPanel2.ColumnCount = 9;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 12F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 145F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 12F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 71F));
            this.tableLayoutPanel2.Controls.Add(this.buttonSaveCSV, 7, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblAlmTxt, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.numTBNumToRead, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.checkBoxShowAccessLog, 4, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblNumToRead, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnRead, 6, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(7, 21);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(680, 45);
            this.tableLayoutPanel2.TabIndex = 49;
            // 
            // buttonSaveCSV
            // 
            this.buttonSaveCSV.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSaveCSV.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.buttonSaveCSV.Location = new System.Drawing.Point(512, 10);
            this.buttonSaveCSV.Name = "buttonSaveCSV";
            this.buttonSaveCSV.Size = new System.Drawing.Size(94, 24);
            this.buttonSaveCSV.TabIndex = 50;
            this.buttonSaveCSV.Text = "Save to CSV";
            this.buttonSaveCSV.UseVisualStyleBackColor = true;
            this.buttonSaveCSV.Click += new System.EventHandler(this.buttonSaveCSV_Click);
            // 
            // lblAlmTxt
            // 
            this.lblAlmTxt.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblAlmTxt.AutoSize = true;
            this.lblAlmTxt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAlmTxt.Location = new System.Drawing.Point(143, 14);
            this.lblAlmTxt.Name = "lblAlmTxt";
            this.lblAlmTxt.Size = new System.Drawing.Size(48, 16);
            this.lblAlmTxt.TabIndex = 50;
            this.lblAlmTxt.Text = "events";
            // 
            // numTBNumToRead
            // 
            this.numTBNumToRead.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numTBNumToRead.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numTBNumToRead.Location = new System.Drawing.Point(83, 11);
            this.numTBNumToRead.Name = "numTBNumToRead";
            this.numTBNumToRead.Size = new System.Drawing.Size(54, 22);
            this.numTBNumToRead.TabIndex = 48;
            this.numTBNumToRead.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.numTBNumToRead.TextChanged += new System.EventHandler(this.numTBNumToRead_TextChanged);
            this.numTBNumToRead.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numTBNumToRead_KeyPress);
            // 
            // checkBoxShowAccessLog
            // 
            this.checkBoxShowAccessLog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxShowAccessLog.AutoSize = true;
            this.checkBoxShowAccessLog.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxShowAccessLog.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxShowAccessLog.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxShowAccessLog.Location = new System.Drawing.Point(255, 5);
            this.checkBoxShowAccessLog.Name = "checkBoxShowAccessLog";
            this.checkBoxShowAccessLog.Size = new System.Drawing.Size(139, 34);
            this.checkBoxShowAccessLog.TabIndex = 53;
            this.checkBoxShowAccessLog.Text = "Show access and\r\nchange log";
            this.checkBoxShowAccessLog.UseVisualStyleBackColor = true;
            this.checkBoxShowAccessLog.Visible = false;
            this.checkBoxShowAccessLog.CheckedChanged += new System.EventHandler(this.checkBoxShowAccessLog_CheckedChanged);
            // 
            // groupBoxAlarms
            // 
            this.groupBoxAlarms.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.groupBoxAlarms.BackColor = System.Drawing.SystemColors.Control;
            this.groupBoxAlarms.Controls.Add(this.tableLayoutPanel2);
            this.groupBoxAlarms.Controls.Add(this.dgvErrorLog);
            this.groupBoxAlarms.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.groupBoxAlarms.Location = new System.Drawing.Point(54, 25);
            this.groupBoxAlarms.Name = "groupBoxAlarms";
            this.groupBoxAlarms.Size = new System.Drawing.Size(693, 296);
            this.groupBoxAlarms.TabIndex = 50;
            this.groupBoxAlarms.TabStop = false;
            this.groupBoxAlarms.Text = "Device Events";
            // 
            // toolTipReadAlarms
            // 
            this.toolTipReadAlarms.AutoPopDelay = 8000;
            this.toolTipReadAlarms.InitialDelay = 250;
            this.toolTipReadAlarms.IsBalloon = true;
            this.toolTipReadAlarms.ReshowDelay = 100;
            // 
            // errorProviderReadAlarms
            // 
            this.errorProviderReadAlarms.ContainerControl = this;
            // 
            // Alarms
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.groupBoxAlarms);
            this.Name = "Alarms";
            this.Size = new System.Drawing.Size(800, 400);
            this.Load += new System.EventHandler(this.Alarms_Load);
            this.ParentChanged += new System.EventHandler(this.Alarms_ParentChanged);
            ((System.ComponentModel.ISupportInitialize)(this.dgvErrorLog)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.groupBoxAlarms.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderReadAlarms)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dgvErrorLog;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.Label lblNumToRead;
        private DeraggerSoftware.UserControls.NumericTextBox numTBNumToRead;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label lblAlmTxt;
        private System.Windows.Forms.GroupBox groupBoxAlarms;
        private System.Windows.Forms.ToolTip toolTipReadAlarms;
        private System.Windows.Forms.ErrorProvider errorProviderReadAlarms;
        private System.Windows.Forms.CheckBox checkBoxShowAccessLog;
        private System.Windows.Forms.Button buttonSaveCSV;
    }
}
