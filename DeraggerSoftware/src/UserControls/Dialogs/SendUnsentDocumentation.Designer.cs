namespace DeraggerSoftware.UserControls.Dialogs
{
    partial class SendUnsentDocumentation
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
            this.errorProviderSiteName = new System.Windows.Forms.ErrorProvider(this.components);
            this.errorProviderPumpNumber = new System.Windows.Forms.ErrorProvider(this.components);
            this.toolTipReadAll = new System.Windows.Forms.ToolTip(this.components);
            this.buttonCancelEMail = new System.Windows.Forms.Button();
            this.maskedTextBoxKey = new System.Windows.Forms.MaskedTextBox();
            this.buttonSend = new System.Windows.Forms.Button();
            this.groupBoxEmailDocs = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lvInfo = new System.Windows.Forms.ListView();
            this.chSubject = new System.Windows.Forms.ColumnHeader();
            this.chInfoText = new System.Windows.Forms.ColumnHeader();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderSiteName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderPumpNumber)).BeginInit();
            this.groupBoxEmailDocs.SuspendLayout();
            this.SuspendLayout();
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
            // buttonCancelEMail
            // 
            this.buttonCancelEMail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonCancelEMail.Location = new System.Drawing.Point(307, 49);
            this.buttonCancelEMail.Name = "buttonCancelEMail";
            this.buttonCancelEMail.Size = new System.Drawing.Size(103, 37);
            this.buttonCancelEMail.TabIndex = 47;
            this.buttonCancelEMail.Text = "Exit";
            this.buttonCancelEMail.UseVisualStyleBackColor = true;
            this.buttonCancelEMail.Click += new System.EventHandler(this.buttonCancelEMail_Click);
            // 
            // maskedTextBoxKey
            // 
            this.maskedTextBoxKey.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maskedTextBoxKey.Location = new System.Drawing.Point(3, 56);
            this.maskedTextBoxKey.Name = "maskedTextBoxKey";
            this.maskedTextBoxKey.PasswordChar = '*';
            this.maskedTextBoxKey.Size = new System.Drawing.Size(186, 22);
            this.maskedTextBoxKey.TabIndex = 1;
            // 
            // buttonSend
            // 
            this.buttonSend.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSend.Location = new System.Drawing.Point(202, 49);
            this.buttonSend.Name = "buttonSend";
            this.buttonSend.Size = new System.Drawing.Size(103, 37);
            this.buttonSend.TabIndex = 46;
            this.buttonSend.Text = "Send";
            this.buttonSend.UseVisualStyleBackColor = true;
            this.buttonSend.Click += new System.EventHandler(this.buttonSend_Click);
            // 
            // groupBoxEmailDocs
            // 
            this.groupBoxEmailDocs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBoxEmailDocs.Controls.Add(this.label1);
            this.groupBoxEmailDocs.Controls.Add(this.buttonCancelEMail);
            this.groupBoxEmailDocs.Controls.Add(this.maskedTextBoxKey);
            this.groupBoxEmailDocs.Controls.Add(this.buttonSend);
            this.groupBoxEmailDocs.Location = new System.Drawing.Point(0, 168);
            this.groupBoxEmailDocs.Name = "groupBoxEmailDocs";
            this.groupBoxEmailDocs.Size = new System.Drawing.Size(506, 91);
            this.groupBoxEmailDocs.TabIndex = 50;
            this.groupBoxEmailDocs.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(3, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(407, 32);
            this.label1.TabIndex = 48;
            this.label1.Text = "To send documentation to Lorlaro service dept. enter passcode\r\nand click Send." +
    "  Click Exit to cancel without sending mail.";
            // 
            // lvInfo
            // 
            this.lvInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lvInfo.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chSubject,
            this.chInfoText});
            this.lvInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lvInfo.GridLines = true;
            this.lvInfo.HideSelection = false;
            this.lvInfo.Location = new System.Drawing.Point(6, 0);
            this.lvInfo.Margin = new System.Windows.Forms.Padding(10);
            this.lvInfo.Name = "lvInfo";
            this.lvInfo.RightToLeftLayout = true;
            this.lvInfo.Size = new System.Drawing.Size(700, 162);
            this.lvInfo.TabIndex = 51;
            this.lvInfo.TabStop = false;
            this.lvInfo.UseCompatibleStateImageBehavior = false;
            this.lvInfo.View = System.Windows.Forms.View.Details;
            this.lvInfo.VirtualListSize = 1;
            // 
            // chSubject
            // 
            this.chSubject.Text = "Subject";
            this.chSubject.Width = 300;
            // 
            // chInfoText
            // 
            this.chInfoText.Text = "Sending Information";
            this.chInfoText.Width = 500;
            // 
            // SendUnsentDocumentation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(714, 284);
            this.ControlBox = false;
            this.Controls.Add(this.lvInfo);
            this.Controls.Add(this.groupBoxEmailDocs);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(730, 300);
            this.Name = "SendUnsentDocumentation";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Email unsent documentation";
            this.Load += new System.EventHandler(this.SendUnsentDocumentation_Load);
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderSiteName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderPumpNumber)).EndInit();
            this.groupBoxEmailDocs.ResumeLayout(false);
            this.groupBoxEmailDocs.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ErrorProvider errorProviderSiteName;
        private System.Windows.Forms.GroupBox groupBoxEmailDocs;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button buttonCancelEMail;
        private System.Windows.Forms.MaskedTextBox maskedTextBoxKey;
        private System.Windows.Forms.Button buttonSend;
        private System.Windows.Forms.ErrorProvider errorProviderPumpNumber;
        private System.Windows.Forms.ToolTip toolTipReadAll;
        private System.Windows.Forms.ListView lvInfo;
        private System.Windows.Forms.ColumnHeader chSubject;
        private System.Windows.Forms.ColumnHeader chInfoText;
    }
}
