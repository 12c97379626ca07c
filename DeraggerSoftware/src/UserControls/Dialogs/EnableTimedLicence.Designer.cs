namespace DeraggerSoftware.UserControls.Dialogs
{
    partial class EnableTimedLicence
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupBoxConnection = new System.Windows.Forms.GroupBox();
            this.button1 = new System.Windows.Forms.Button();
            this.buttonExit = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.groupBoxSettings = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelCode = new System.Windows.Forms.Label();
            this.maskedTextBoxActivationCode = new System.Windows.Forms.MaskedTextBox();
            this.listBoxLicence = new System.Windows.Forms.ListBox();
            this.dataGridViewLicences = new System.Windows.Forms.DataGridView();
            this.Licence = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Application = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Enabled = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Duration = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Expires = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TimeLeft = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBoxConnection.SuspendLayout();
            this.groupBoxSettings.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLicences)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxConnection
            // 
            this.groupBoxConnection.Controls.Add(this.button1);
            this.groupBoxConnection.Controls.Add(this.buttonExit);
            this.groupBoxConnection.Controls.Add(this.buttonOK);
            this.groupBoxConnection.Location = new System.Drawing.Point(9, 310);
            this.groupBoxConnection.Name = "groupBoxConnection";
            this.groupBoxConnection.Size = new System.Drawing.Size(517, 62);
            this.groupBoxConnection.TabIndex = 45;
            this.groupBoxConnection.TabStop = false;
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.Location = new System.Drawing.Point(196, 16);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(154, 31);
            this.button1.TabIndex = 44;
            this.button1.Text = "Check enable keys";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // buttonExit
            // 
            this.buttonExit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonExit.Location = new System.Drawing.Point(383, 19);
            this.buttonExit.Name = "buttonExit";
            this.buttonExit.Size = new System.Drawing.Size(125, 31);
            this.buttonExit.TabIndex = 43;
            this.buttonExit.Text = "Exit";
            this.buttonExit.UseVisualStyleBackColor = true;
            this.buttonExit.Click += new System.EventHandler(this.buttonExit_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonOK.Location = new System.Drawing.Point(12, 19);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(125, 31);
            this.buttonOK.TabIndex = 40;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // groupBoxSettings
            // 
            this.groupBoxSettings.Controls.Add(this.tableLayoutPanel1);
            this.groupBoxSettings.Location = new System.Drawing.Point(3, 12);
            this.groupBoxSettings.Name = "groupBoxSettings";
            this.groupBoxSettings.Size = new System.Drawing.Size(517, 67);
            this.groupBoxSettings.TabIndex = 46;
            this.groupBoxSettings.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 320F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel1.Controls.Add(this.labelCode, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.maskedTextBoxActivationCode, 1, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(6, 19);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(464, 39);
            this.tableLayoutPanel1.TabIndex = 42;
            // 
            // labelCode
            // 
            this.labelCode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelCode.AutoSize = true;
            this.labelCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCode.Location = new System.Drawing.Point(3, 10);
            this.labelCode.Name = "labelCode";
            this.labelCode.Size = new System.Drawing.Size(122, 15);
            this.labelCode.TabIndex = 38;
            this.labelCode.Text = "Enter Activation Code";
            // 
            // maskedTextBoxActivationCode
            // 
            this.maskedTextBoxActivationCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.maskedTextBoxActivationCode.Location = new System.Drawing.Point(131, 8);
            this.maskedTextBoxActivationCode.Margin = new System.Windows.Forms.Padding(1);
            this.maskedTextBoxActivationCode.Name = "maskedTextBoxActivationCode";
            this.maskedTextBoxActivationCode.Size = new System.Drawing.Size(318, 20);
            this.maskedTextBoxActivationCode.TabIndex = 41;
            // 
            // listBoxLicence
            // 
            this.listBoxLicence.FormattingEnabled = true;
            this.listBoxLicence.Location = new System.Drawing.Point(3, 277);
            this.listBoxLicence.Name = "listBoxLicence";
            this.listBoxLicence.Size = new System.Drawing.Size(380, 43);
            this.listBoxLicence.TabIndex = 47;
            // 
            // dataGridViewLicences
            // 
            this.dataGridViewLicences.AllowUserToAddRows = false;
            this.dataGridViewLicences.AllowUserToDeleteRows = false;
            this.dataGridViewLicences.AllowUserToOrderColumns = true;
            this.dataGridViewLicences.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataGridViewLicences.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewLicences.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewLicences.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewLicences.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewLicences.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewLicences.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewLicences.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Licence,
            this.Application,
            this.Enabled,
            this.Duration,
            this.Expires,
            this.TimeLeft});
            this.dataGridViewLicences.Location = new System.Drawing.Point(3, 85);
            this.dataGridViewLicences.Name = "dataGridViewLicences";
            this.dataGridViewLicences.RowHeadersWidth = 24;
            this.dataGridViewLicences.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dataGridViewLicences.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewLicences.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewLicences.Size = new System.Drawing.Size(848, 186);
            this.dataGridViewLicences.TabIndex = 51;
            // 
            // Licence
            // 
            this.Licence.FillWeight = 30F;
            this.Licence.HeaderText = "Licence";
            this.Licence.MinimumWidth = 60;
            this.Licence.Name = "Licence";
            this.Licence.ReadOnly = true;
            this.Licence.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Application
            // 
            this.Application.FillWeight = 50F;
            this.Application.HeaderText = "Application";
            this.Application.MinimumWidth = 50;
            this.Application.Name = "Application";
            this.Application.ReadOnly = true;
            // 
            // Enabled
            // 
            this.Enabled.FillWeight = 50F;
            this.Enabled.HeaderText = "Date Enabled";
            this.Enabled.MinimumWidth = 50;
            this.Enabled.Name = "Enabled";
            this.Enabled.ReadOnly = true;
            // 
            // Duration
            // 
            this.Duration.FillWeight = 50F;
            this.Duration.HeaderText = "Days Enabled";
            this.Duration.MinimumWidth = 50;
            this.Duration.Name = "Duration";
            this.Duration.ReadOnly = true;
            // 
            // Expires
            // 
            this.Expires.FillWeight = 50F;
            this.Expires.HeaderText = "Expiry";
            this.Expires.MinimumWidth = 50;
            this.Expires.Name = "Expires";
            this.Expires.ReadOnly = true;
            // 
            // TimeLeft
            // 
            this.TimeLeft.FillWeight = 50F;
            this.TimeLeft.HeaderText = "Days until expiry";
            this.TimeLeft.MinimumWidth = 50;
            this.TimeLeft.Name = "TimeLeft";
            this.TimeLeft.ReadOnly = true;
            // 
            // EnableTimedLicence
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(863, 411);
            this.Controls.Add(this.dataGridViewLicences);
            this.Controls.Add(this.listBoxLicence);
            this.Controls.Add(this.groupBoxSettings);
            this.Controls.Add(this.groupBoxConnection);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EnableTimedLicence";
            this.Load += new System.EventHandler(this.EnableTimedLicence_Load);
            this.groupBoxConnection.ResumeLayout(false);
            this.groupBoxSettings.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLicences)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBoxConnection;
        private System.Windows.Forms.Button buttonExit;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.GroupBox groupBoxSettings;
        private System.Windows.Forms.Label labelCode;
        private System.Windows.Forms.MaskedTextBox maskedTextBoxActivationCode;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.ListBox listBoxLicence;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.DataGridView dataGridViewLicences;
        private System.Windows.Forms.DataGridViewTextBoxColumn Licence;
        private System.Windows.Forms.DataGridViewTextBoxColumn Application;
        private System.Windows.Forms.DataGridViewTextBoxColumn Enabled;
        private System.Windows.Forms.DataGridViewTextBoxColumn Duration;
        private System.Windows.Forms.DataGridViewTextBoxColumn Expires;
        private System.Windows.Forms.DataGridViewTextBoxColumn TimeLeft;
    }
}
