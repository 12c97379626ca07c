namespace DeraggerSoftware.UserControls.Dialogs
{
    partial class CreateDocumentationDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateDocumentationDialog));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.labelProgress = new System.Windows.Forms.Label();
            this.tableLayoutPanelMaster = new System.Windows.Forms.TableLayoutPanel();
            this.progressBarReadingLogs = new System.Windows.Forms.ProgressBar();
            this.listBoxFiles = new System.Windows.Forms.ListBox();
            this.errorProviderSiteName = new System.Windows.Forms.ErrorProvider(this.components);
            this.errorProviderPumpNumber = new System.Windows.Forms.ErrorProvider(this.components);
            this.toolTipReadAll = new System.Windows.Forms.ToolTip(this.components);
            this.maskedTextBoxKey = new System.Windows.Forms.MaskedTextBox();
            this.buttonSend = new System.Windows.Forms.Button();
            this.buttonCancelEMail = new System.Windows.Forms.Button();
            this.groupBoxEmailDocs = new System.Windows.Forms.GroupBox();
            this.labelDocumentation = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.maskedTextBoxNewEmail = new System.Windows.Forms.MaskedTextBox();
            this.buttonAddEmail = new System.Windows.Forms.Button();
            this.dataGridViewEmailAddresses = new System.Windows.Forms.DataGridView();
            this.Select = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.EmailAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DeleteButton = new System.Windows.Forms.DataGridViewButtonColumn();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelMaster.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderSiteName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderPumpNumber)).BeginInit();
            this.groupBoxEmailDocs.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewEmailAddresses)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelProgress
            // 
            this.labelProgress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labelProgress.AutoSize = true;
            this.labelProgress.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelProgress.Location = new System.Drawing.Point(3, 7);
            this.labelProgress.MaximumSize = new System.Drawing.Size(300, 0);
            this.labelProgress.Name = "labelProgress";
            this.labelProgress.Size = new System.Drawing.Size(127, 16);
            this.labelProgress.TabIndex = 41;
            this.labelProgress.Text = "Progress";
            // 
            // tableLayoutPanelMaster
            // 
            this.tableLayoutPanelMaster.AutoSize = true;
            this.tableLayoutPanelMaster.ColumnCount = 3;
            this.tableLayoutPanelMaster.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 133F));
            this.tableLayoutPanelMaster.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 307F));
            this.tableLayoutPanelMaster.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableLayoutPanelMaster.Controls.Add(this.labelProgress, 0, 0);
            this.tableLayoutPanelMaster.Controls.Add(this.progressBarReadingLogs, 1, 0);
            this.tableLayoutPanelMaster.Controls.Add(this.listBoxFiles, 0, 1);
            this.tableLayoutPanelMaster.Location = new System.Drawing.Point(5, 2);
            this.tableLayoutPanelMaster.Name = "tableLayoutPanelMaster";
            this.tableLayoutPanelMaster.RowCount = 2;
            this.tableLayoutPanelMaster.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelMaster.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelMaster.Size = new System.Drawing.Size(452, 128);
            this.tableLayoutPanelMaster.TabIndex = 43;
            // 
            // progressBarReadingLogs
            // 
            this.progressBarReadingLogs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBarReadingLogs.Location = new System.Drawing.Point(136, 3);
            this.progressBarReadingLogs.Name = "progressBarReadingLogs";
            this.progressBarReadingLogs.Size = new System.Drawing.Size(301, 24);
            this.progressBarReadingLogs.TabIndex = 44;
            // 
            // listBoxFiles
            // 
            this.tableLayoutPanelMaster.SetColumnSpan(this.listBoxFiles, 2);
            this.listBoxFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxFiles.FormattingEnabled = true;
            this.listBoxFiles.Location = new System.Drawing.Point(3, 33);
            this.listBoxFiles.Name = "listBoxFiles";
            this.listBoxFiles.Size = new System.Drawing.Size(434, 92);
            this.listBoxFiles.TabIndex = 45;
            // 
            // errorProviderSiteName
            // 
            this.errorProviderSiteName.BlinkRate = 300;
            this.errorProviderSiteName.ContainerControl = this;
            // 
            // errorProviderPumpNumber
            // 
            this.errorProviderPumpNumber.BlinkRate = 300;
            this.errorProviderPumpNumber.ContainerControl = this;
            // 
            // toolTipReadAll
            // 
            this.toolTipReadAll.AutoPopDelay = 8000;
            this.toolTipReadAll.InitialDelay = 250;
            this.toolTipReadAll.IsBalloon = true;
            this.toolTipReadAll.ReshowDelay = 100;
            // 
            // maskedTextBoxKey
            // 
            this.maskedTextBoxKey.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maskedTextBoxKey.Location = new System.Drawing.Point(9, 14);
            this.maskedTextBoxKey.Name = "maskedTextBoxKey";
            this.maskedTextBoxKey.PasswordChar = '*';
            this.maskedTextBoxKey.Size = new System.Drawing.Size(128, 22);
            this.maskedTextBoxKey.TabIndex = 1;
            // 
            // buttonSend
            // 
            this.buttonSend.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSend.Location = new System.Drawing.Point(260, 9);
            this.buttonSend.Name = "buttonSend";
            this.buttonSend.Size = new System.Drawing.Size(90, 32);
            this.buttonSend.TabIndex = 46;
            this.buttonSend.Text = "Send";
            this.buttonSend.UseVisualStyleBackColor = true;
            this.buttonSend.Click += new System.EventHandler(this.buttonSend_Click);
            // 
            // buttonCancelEMail
            // 
            this.buttonCancelEMail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonCancelEMail.Location = new System.Drawing.Point(356, 9);
            this.buttonCancelEMail.Name = "buttonCancelEMail";
            this.buttonCancelEMail.Size = new System.Drawing.Size(90, 32);
            this.buttonCancelEMail.TabIndex = 47;
            this.buttonCancelEMail.Text = "Exit";
            this.buttonCancelEMail.UseVisualStyleBackColor = true;
            this.buttonCancelEMail.Click += new System.EventHandler(this.buttonCancelEMail_Click);
            // 
            // groupBoxEmailDocs
            // 
            this.groupBoxEmailDocs.Controls.Add(this.tableLayoutPanel1);
            this.groupBoxEmailDocs.Controls.Add(this.maskedTextBoxKey);
            this.groupBoxEmailDocs.Controls.Add(this.buttonSend);
            this.groupBoxEmailDocs.Controls.Add(this.buttonCancelEMail);
            this.groupBoxEmailDocs.Enabled = false;
            this.groupBoxEmailDocs.Location = new System.Drawing.Point(5, 229);
            this.groupBoxEmailDocs.Name = "groupBoxEmailDocs";
            this.groupBoxEmailDocs.Size = new System.Drawing.Size(452, 249);
            this.groupBoxEmailDocs.TabIndex = 48;
            this.groupBoxEmailDocs.TabStop = false;
            this.groupBoxEmailDocs.Visible = false;
            // 
            // labelDocumentation
            // 
            this.labelDocumentation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelDocumentation.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDocumentation.Location = new System.Drawing.Point(0, 0);
            this.labelDocumentation.Name = "labelDocumentation";
            this.labelDocumentation.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.labelDocumentation.Size = new System.Drawing.Size(452, 93);
            this.labelDocumentation.TabIndex = 48;
            this.labelDocumentation.Text = resources.GetString("labelDocumentation.Text");
            this.labelDocumentation.Click += new System.EventHandler(this.labelDocumentation_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.labelDocumentation);
            this.panel1.Location = new System.Drawing.Point(5, 133);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(452, 93);
            this.panel1.TabIndex = 49;
            // 
            // maskedTextBoxNewEmail
            // 
            this.maskedTextBoxNewEmail.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.maskedTextBoxNewEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maskedTextBoxNewEmail.Location = new System.Drawing.Point(186, 7);
            this.maskedTextBoxNewEmail.Name = "maskedTextBoxNewEmail";
            this.maskedTextBoxNewEmail.Size = new System.Drawing.Size(248, 22);
            this.maskedTextBoxNewEmail.TabIndex = 48;
            // 
            // buttonAddEmail
            // 
            this.buttonAddEmail.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.buttonAddEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonAddEmail.Location = new System.Drawing.Point(3, 3);
            this.buttonAddEmail.Name = "buttonAddEmail";
            this.buttonAddEmail.Size = new System.Drawing.Size(166, 30);
            this.buttonAddEmail.TabIndex = 51;
            this.buttonAddEmail.Text = "Add Email Address";
            this.buttonAddEmail.UseVisualStyleBackColor = true;
            this.buttonAddEmail.Click += new System.EventHandler(this.buttonAddEmail_Click);
            // 
            // dataGridViewEmailAddresses
            // 
            this.dataGridViewEmailAddresses.AllowUserToAddRows = false;
            this.dataGridViewEmailAddresses.AllowUserToDeleteRows = false;
            this.dataGridViewEmailAddresses.AllowUserToResizeRows = false;
            this.dataGridViewEmailAddresses.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewEmailAddresses.BackgroundColor = System.Drawing.Color.LightSkyBlue;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewEmailAddresses.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewEmailAddresses.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewEmailAddresses.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Select,
            this.EmailAddress,
            this.DeleteButton});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewEmailAddresses.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewEmailAddresses.Location = new System.Drawing.Point(3, 3);
            this.dataGridViewEmailAddresses.MultiSelect = false;
            this.dataGridViewEmailAddresses.Name = "dataGridViewEmailAddresses";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewEmailAddresses.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dataGridViewEmailAddresses.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewEmailAddresses.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewEmailAddresses.Size = new System.Drawing.Size(437, 154);
            this.dataGridViewEmailAddresses.TabIndex = 53;
            this.dataGridViewEmailAddresses.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewEmailAddresses_CellContentClick);
            // 
            // Select
            // 
            this.Select.HeaderText = "Check to send";
            this.Select.MinimumWidth = 110;
            this.Select.Name = "Select";
            this.Select.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // EmailAddress
            // 
            this.EmailAddress.HeaderText = "Email Address";
            this.EmailAddress.MinimumWidth = 200;
            this.EmailAddress.Name = "EmailAddress";
            // 
            // DeleteButton
            // 
            this.DeleteButton.HeaderText = "";
            this.DeleteButton.MinimumWidth = 25;
            this.DeleteButton.Name = "DeleteButton";
            this.DeleteButton.ReadOnly = true;
            this.DeleteButton.Text = "Delete";
            this.DeleteButton.ToolTipText = "Remove email address";
            this.DeleteButton.UseColumnTextForButtonValue = true;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.dataGridViewEmailAddresses, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 1);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 44);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(443, 202);
            this.tableLayoutPanel1.TabIndex = 54;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 41.96643F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 58.03357F));
            this.tableLayoutPanel2.Controls.Add(this.buttonAddEmail, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.maskedTextBoxNewEmail, 1, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 163);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(437, 36);
            this.tableLayoutPanel2.TabIndex = 54;
            // 
            // CreateDocumentationDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(459, 472);
            this.ControlBox = false;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupBoxEmailDocs);
            this.Controls.Add(this.tableLayoutPanelMaster);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "CreateDocumentationDialog";
            this.Text = "Creating Documentation";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CreateDocumentationDialog_FormClosing);
            this.Load += new System.EventHandler(this.CreateDocumentationDialog_Load);
            this.tableLayoutPanelMaster.ResumeLayout(false);
            this.tableLayoutPanelMaster.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderSiteName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderPumpNumber)).EndInit();
            this.groupBoxEmailDocs.ResumeLayout(false);
            this.groupBoxEmailDocs.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewEmailAddresses)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelProgress;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMaster;
        private System.Windows.Forms.ErrorProvider errorProviderSiteName;
        private System.Windows.Forms.ErrorProvider errorProviderPumpNumber;
        private System.Windows.Forms.ToolTip toolTipReadAll;
        private System.Windows.Forms.ProgressBar progressBarReadingLogs;
        private System.Windows.Forms.ListBox listBoxFiles;
        private System.Windows.Forms.Button buttonSend;
        private System.Windows.Forms.MaskedTextBox maskedTextBoxKey;
        private System.Windows.Forms.Button buttonCancelEMail;
        private System.Windows.Forms.GroupBox groupBoxEmailDocs;
        private System.Windows.Forms.Label labelDocumentation;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button buttonAddEmail;
        private System.Windows.Forms.MaskedTextBox maskedTextBoxNewEmail;
        private System.Windows.Forms.DataGridView dataGridViewEmailAddresses;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Select;
        private System.Windows.Forms.DataGridViewTextBoxColumn EmailAddress;
        private System.Windows.Forms.DataGridViewButtonColumn DeleteButton;
    }
}
