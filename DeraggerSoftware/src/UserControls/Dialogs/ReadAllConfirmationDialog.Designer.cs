namespace DeraggerSoftware.UserControls.Dialogs
{
	partial class ReadAllConfirmationDialog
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
			this.tableLayoutPanelSiteDetails = new System.Windows.Forms.TableLayoutPanel();
			this.labelSerialNumber = new System.Windows.Forms.Label();
			this.labelSiteName = new System.Windows.Forms.Label();
			this.maskedTBSiteName = new System.Windows.Forms.MaskedTextBox();
			this.buttonPreviousSiteName = new System.Windows.Forms.Button();
			this.labelPumpNumber = new System.Windows.Forms.Label();
			this.maskedTBPumpNumber = new System.Windows.Forms.MaskedTextBox();
			this.labelReadAllText = new System.Windows.Forms.Label();
			this.tableLayoutPanelCancelOK = new System.Windows.Forms.TableLayoutPanel();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonOK = new System.Windows.Forms.Button();
			this.tableLayoutPanelMaster = new System.Windows.Forms.TableLayoutPanel();
			this.panelSiteDetails = new System.Windows.Forms.Panel();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.comboBoxAssetType = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.pictureBoxMsgBoxIcon = new System.Windows.Forms.PictureBox();
			this.errorProviderSiteName = new System.Windows.Forms.ErrorProvider(this.components);
			this.errorProviderPumpNumber = new System.Windows.Forms.ErrorProvider(this.components);
			this.toolTipReadAll = new System.Windows.Forms.ToolTip(this.components);
			this.tableLayoutPanelSiteDetails.SuspendLayout();
			this.tableLayoutPanelCancelOK.SuspendLayout();
			this.tableLayoutPanelMaster.SuspendLayout();
			this.panelSiteDetails.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxMsgBoxIcon)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProviderSiteName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProviderPumpNumber)).BeginInit();
			this.SuspendLayout();
			// 
			// tableLayoutPanelSiteDetails
			// 
			this.tableLayoutPanelSiteDetails.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.tableLayoutPanelSiteDetails.ColumnCount = 4;
			this.tableLayoutPanelSiteDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 98F));
			this.tableLayoutPanelSiteDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 271F));
			this.tableLayoutPanelSiteDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 38F));
			this.tableLayoutPanelSiteDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 8F));
			this.tableLayoutPanelSiteDetails.Controls.Add(this.labelSerialNumber, 0, 0);
			this.tableLayoutPanelSiteDetails.Controls.Add(this.labelSiteName, 0, 1);
			this.tableLayoutPanelSiteDetails.Controls.Add(this.maskedTBSiteName, 1, 1);
			this.tableLayoutPanelSiteDetails.Controls.Add(this.buttonPreviousSiteName, 2, 1);
			this.tableLayoutPanelSiteDetails.Location = new System.Drawing.Point(3, -6);
			this.tableLayoutPanelSiteDetails.Name = "tableLayoutPanelSiteDetails";
			this.tableLayoutPanelSiteDetails.RowCount = 3;
			this.tableLayoutPanelSiteDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tableLayoutPanelSiteDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tableLayoutPanelSiteDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tableLayoutPanelSiteDetails.Size = new System.Drawing.Size(415, 60);
			this.tableLayoutPanelSiteDetails.TabIndex = 0;
			// 
			// labelSerialNumber
			// 
			this.labelSerialNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.labelSerialNumber.AutoSize = true;
			this.tableLayoutPanelSiteDetails.SetColumnSpan(this.labelSerialNumber, 3);
			this.labelSerialNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelSerialNumber.Location = new System.Drawing.Point(3, 7);
			this.labelSerialNumber.Name = "labelSerialNumber";
			this.labelSerialNumber.Size = new System.Drawing.Size(401, 15);
			this.labelSerialNumber.TabIndex = 44;
			this.labelSerialNumber.Text = "Site details for serial number";
			// 
			// labelSiteName
			// 
			this.labelSiteName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.labelSiteName.AutoSize = true;
			this.labelSiteName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelSiteName.Location = new System.Drawing.Point(3, 36);
			this.labelSiteName.Name = "labelSiteName";
			this.labelSiteName.Size = new System.Drawing.Size(92, 15);
			this.labelSiteName.TabIndex = 42;
			this.labelSiteName.Text = "Site Name";
			// 
			// maskedTBSiteName
			// 
			this.maskedTBSiteName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.maskedTBSiteName.AsciiOnly = true;
			this.maskedTBSiteName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
			this.maskedTBSiteName.Location = new System.Drawing.Point(101, 33);
			this.maskedTBSiteName.Name = "maskedTBSiteName";
			this.maskedTBSiteName.Size = new System.Drawing.Size(265, 21);
			this.maskedTBSiteName.TabIndex = 43;
			this.maskedTBSiteName.TextChanged += new System.EventHandler(this.maskedTBSiteName_TextChanged);
			this.maskedTBSiteName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.maskedTBSiteName_KeyPress);
			// 
			// buttonPreviousSiteName
			// 
			this.buttonPreviousSiteName.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.buttonPreviousSiteName.Location = new System.Drawing.Point(380, 33);
			this.buttonPreviousSiteName.Name = "buttonPreviousSiteName";
			this.buttonPreviousSiteName.Size = new System.Drawing.Size(24, 22);
			this.buttonPreviousSiteName.TabIndex = 48;
			this.buttonPreviousSiteName.Text = "...";
			this.buttonPreviousSiteName.UseVisualStyleBackColor = true;
			this.buttonPreviousSiteName.Click += new System.EventHandler(this.buttonPreviousSiteName_Click);
			// 
			// labelPumpNumber
			// 
			this.labelPumpNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.labelPumpNumber.AutoSize = true;
			this.labelPumpNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelPumpNumber.Location = new System.Drawing.Point(3, 6);
			this.labelPumpNumber.Name = "labelPumpNumber";
			this.labelPumpNumber.Size = new System.Drawing.Size(93, 15);
			this.labelPumpNumber.TabIndex = 46;
			this.labelPumpNumber.Text = "Asset Type";
			// 
			// maskedTBPumpNumber
			// 
			this.maskedTBPumpNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.maskedTBPumpNumber.AsciiOnly = true;
			this.maskedTBPumpNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
			this.maskedTBPumpNumber.Location = new System.Drawing.Point(345, 3);
			this.maskedTBPumpNumber.Name = "maskedTBPumpNumber";
			this.maskedTBPumpNumber.Size = new System.Drawing.Size(60, 21);
			this.maskedTBPumpNumber.TabIndex = 47;
			this.maskedTBPumpNumber.TextChanged += new System.EventHandler(this.maskedTBPumpNumber_TextChanged);
			this.maskedTBPumpNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.maskedTBPumpNumber_KeyPress);
			// 
			// labelReadAllText
			// 
			this.labelReadAllText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.labelReadAllText.AutoSize = true;
			this.labelReadAllText.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelReadAllText.Location = new System.Drawing.Point(41, 11);
			this.labelReadAllText.MaximumSize = new System.Drawing.Size(300, 0);
			this.labelReadAllText.Name = "labelReadAllText";
			this.labelReadAllText.Size = new System.Drawing.Size(300, 15);
			this.labelReadAllText.TabIndex = 41;
			// 
			// tableLayoutPanelCancelOK
			// 
			this.tableLayoutPanelCancelOK.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.tableLayoutPanelCancelOK.ColumnCount = 4;
			this.tableLayoutPanelMaster.SetColumnSpan(this.tableLayoutPanelCancelOK, 2);
			this.tableLayoutPanelCancelOK.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
			this.tableLayoutPanelCancelOK.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 94F));
			this.tableLayoutPanelCancelOK.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 221F));
			this.tableLayoutPanelCancelOK.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 8F));
			this.tableLayoutPanelCancelOK.Controls.Add(this.buttonCancel, 0, 0);
			this.tableLayoutPanelCancelOK.Controls.Add(this.buttonOK, 2, 0);
			this.tableLayoutPanelCancelOK.Location = new System.Drawing.Point(3, 158);
			this.tableLayoutPanelCancelOK.Name = "tableLayoutPanelCancelOK";
			this.tableLayoutPanelCancelOK.RowCount = 1;
			this.tableLayoutPanelCancelOK.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
			this.tableLayoutPanelCancelOK.Size = new System.Drawing.Size(423, 32);
			this.tableLayoutPanelCancelOK.TabIndex = 42;
			// 
			// buttonCancel
			// 
			this.buttonCancel.Enabled = false;
			this.buttonCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonCancel.Location = new System.Drawing.Point(3, 3);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(94, 24);
			this.buttonCancel.TabIndex = 44;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.buttonOK.Enabled = false;
			this.buttonOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonOK.Location = new System.Drawing.Point(318, 4);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(94, 24);
			this.buttonOK.TabIndex = 43;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// tableLayoutPanelMaster
			// 
			this.tableLayoutPanelMaster.AutoSize = true;
			this.tableLayoutPanelMaster.ColumnCount = 3;
			this.tableLayoutPanelMaster.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 38F));
			this.tableLayoutPanelMaster.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 391F));
			this.tableLayoutPanelMaster.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 8F));
			this.tableLayoutPanelMaster.Controls.Add(this.panelSiteDetails, 0, 1);
			this.tableLayoutPanelMaster.Controls.Add(this.labelReadAllText, 1, 0);
			this.tableLayoutPanelMaster.Controls.Add(this.tableLayoutPanelCancelOK, 0, 3);
			this.tableLayoutPanelMaster.Controls.Add(this.pictureBoxMsgBoxIcon, 0, 0);
			this.tableLayoutPanelMaster.Location = new System.Drawing.Point(5, 2);
			this.tableLayoutPanelMaster.Name = "tableLayoutPanelMaster";
			this.tableLayoutPanelMaster.RowCount = 4;
			this.tableLayoutPanelMaster.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelMaster.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 115F));
			this.tableLayoutPanelMaster.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
			this.tableLayoutPanelMaster.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
			this.tableLayoutPanelMaster.Size = new System.Drawing.Size(437, 204);
			this.tableLayoutPanelMaster.TabIndex = 43;
			// 
			// panelSiteDetails
			// 
			this.panelSiteDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.panelSiteDetails.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tableLayoutPanelMaster.SetColumnSpan(this.panelSiteDetails, 2);
			this.panelSiteDetails.Controls.Add(this.tableLayoutPanel1);
			this.panelSiteDetails.Controls.Add(this.tableLayoutPanelSiteDetails);
			this.panelSiteDetails.Location = new System.Drawing.Point(3, 41);
			this.panelSiteDetails.Name = "panelSiteDetails";
			this.panelSiteDetails.Size = new System.Drawing.Size(423, 109);
			this.panelSiteDetails.TabIndex = 44;
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.tableLayoutPanel1.ColumnCount = 5;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 99F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 148F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 95F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 66F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
			this.tableLayoutPanel1.Controls.Add(this.comboBoxAssetType, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.labelPumpNumber, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.label1, 2, 0);
			this.tableLayoutPanel1.Controls.Add(this.maskedTBPumpNumber, 3, 0);
			this.tableLayoutPanel1.Location = new System.Drawing.Point(2, 55);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 2;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(416, 32);
			this.tableLayoutPanel1.TabIndex = 49;
			// 
			// comboBoxAssetType
			// 
			this.comboBoxAssetType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.comboBoxAssetType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxAssetType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.8F);
			this.comboBoxAssetType.FormattingEnabled = true;
			this.comboBoxAssetType.Items.AddRange(new object[] {
			"Hi",
			"Lo"});
			this.comboBoxAssetType.Location = new System.Drawing.Point(102, 3);
			this.comboBoxAssetType.Name = "comboBoxAssetType";
			this.comboBoxAssetType.Size = new System.Drawing.Size(142, 23);
			this.comboBoxAssetType.TabIndex = 50;
			this.comboBoxAssetType.SelectedIndexChanged += new System.EventHandler(this.comboBoxAssetType_SelectedIndexChanged);
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.Location = new System.Drawing.Point(250, 6);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(89, 15);
			this.label1.TabIndex = 48;
			this.label1.Text = "Asset Number";
			// 
			// pictureBoxMsgBoxIcon
			// 
			this.pictureBoxMsgBoxIcon.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.pictureBoxMsgBoxIcon.Location = new System.Drawing.Point(3, 3);
			this.pictureBoxMsgBoxIcon.Name = "pictureBoxMsgBoxIcon";
			this.pictureBoxMsgBoxIcon.Size = new System.Drawing.Size(32, 32);
			this.pictureBoxMsgBoxIcon.TabIndex = 48;
			this.pictureBoxMsgBoxIcon.TabStop = false;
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
			this.toolTipReadAll.AutoPopDelay = 10000;
			this.toolTipReadAll.InitialDelay = 100;
			this.toolTipReadAll.IsBalloon = true;
			this.toolTipReadAll.ReshowDelay = 100;
			// 
			// ReadAllConfirmationDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(442, 209);
			this.ControlBox = false;
			this.Controls.Add(this.tableLayoutPanelMaster);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.Name = "ReadAllConfirmationDialog";
			this.Text = "Read All Complete";
			this.Load += new System.EventHandler(this.ReadAllConfirmationDialog_Load);
			this.tableLayoutPanelSiteDetails.ResumeLayout(false);
			this.tableLayoutPanelSiteDetails.PerformLayout();
			this.tableLayoutPanelCancelOK.ResumeLayout(false);
			this.tableLayoutPanelMaster.ResumeLayout(false);
			this.tableLayoutPanelMaster.PerformLayout();
			this.panelSiteDetails.ResumeLayout(false);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxMsgBoxIcon)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProviderSiteName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProviderPumpNumber)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.TableLayoutPanel tableLayoutPanelSiteDetails;
		private System.Windows.Forms.Label labelReadAllText;
		private System.Windows.Forms.Label labelSiteName;
		private System.Windows.Forms.Label labelPumpNumber;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanelCancelOK;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMaster;
		private System.Windows.Forms.MaskedTextBox maskedTBSiteName;
		private System.Windows.Forms.MaskedTextBox maskedTBPumpNumber;
		private System.Windows.Forms.PictureBox pictureBoxMsgBoxIcon;
		private System.Windows.Forms.ErrorProvider errorProviderSiteName;
		private System.Windows.Forms.ErrorProvider errorProviderPumpNumber;
		private System.Windows.Forms.Label labelSerialNumber;
		private System.Windows.Forms.Panel panelSiteDetails;
		private System.Windows.Forms.Button buttonPreviousSiteName;
		private System.Windows.Forms.ToolTip toolTipReadAll;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox comboBoxAssetType;
	}
}
