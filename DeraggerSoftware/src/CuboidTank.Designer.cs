namespace DeraggerSoftware
{
    partial class CuboidTank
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBoxCuboidTank = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.maskedTextBoxCuboidLength = new System.Windows.Forms.MaskedTextBox();
            this.labelLength = new System.Windows.Forms.Label();
            this.labelWidth = new System.Windows.Forms.Label();
            this.maskedTextBoxCuboidWidth = new System.Windows.Forms.MaskedTextBox();
            this.labelHeight = new System.Windows.Forms.Label();
            this.maskedTextBoxCuboidHeight = new System.Windows.Forms.MaskedTextBox();
            this.errorProviderCuboidTank = new System.Windows.Forms.ErrorProvider(this.components);
            this.groupBoxCuboidTank.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderCuboidTank)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxCuboidTank
            // 
            this.groupBoxCuboidTank.Controls.Add(this.tableLayoutPanel3);
            this.groupBoxCuboidTank.Location = new System.Drawing.Point(5, 5);
            this.groupBoxCuboidTank.Name = "groupBoxCuboidTank";
            this.groupBoxCuboidTank.Size = new System.Drawing.Size(268, 124);
            this.groupBoxCuboidTank.TabIndex = 2;
            this.groupBoxCuboidTank.TabStop = false;
            this.groupBoxCuboidTank.Text = "Cuboid tank dimensions";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.BackColor = System.Drawing.SystemColors.Control;
            this.tableLayoutPanel3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tableLayoutPanel3.ColumnCount = 3;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutPanel3.Controls.Add(this.maskedTextBoxCuboidLength, 1, 2);
            this.tableLayoutPanel3.Controls.Add(this.labelLength, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.labelWidth, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.maskedTextBoxCuboidWidth, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.labelHeight, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.maskedTextBoxCuboidHeight, 1, 1);
            this.tableLayoutPanel3.Location = new System.Drawing.Point(6, 19);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 4;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(250, 100);
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // maskedTextBoxCuboidLength
            // 
            this.maskedTextBoxCuboidLength.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.maskedTextBoxCuboidLength.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maskedTextBoxCuboidLength.Location = new System.Drawing.Point(153, 64);
            this.maskedTextBoxCuboidLength.Name = "maskedTextBoxCuboidLength";
            this.maskedTextBoxCuboidLength.Size = new System.Drawing.Size(69, 21);
            this.maskedTextBoxCuboidLength.TabIndex = 9;
            this.maskedTextBoxCuboidLength.Text = "0";
            this.maskedTextBoxCuboidLength.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.maskedTextBoxCuboidLength.TextChanged += new System.EventHandler(this.maskedTextBoxCuboidLength_TextChanged);
            // 
            // labelLength
            // 
            this.labelLength.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelLength.AutoSize = true;
            this.labelLength.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelLength.Location = new System.Drawing.Point(3, 67);
            this.labelLength.Name = "labelLength";
            this.labelLength.Size = new System.Drawing.Size(73, 15);
            this.labelLength.TabIndex = 1;
            this.labelLength.Text = "Length (cm)";
            // 
            // labelWidth
            // 
            this.labelWidth.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelWidth.AutoSize = true;
            this.labelWidth.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelWidth.Location = new System.Drawing.Point(3, 7);
            this.labelWidth.Name = "labelWidth";
            this.labelWidth.Size = new System.Drawing.Size(72, 15);
            this.labelWidth.TabIndex = 2;
            this.labelWidth.Text = "Width ( cm )";
            // 
            // maskedTextBoxCuboidWidth
            // 
            this.maskedTextBoxCuboidWidth.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.maskedTextBoxCuboidWidth.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maskedTextBoxCuboidWidth.Location = new System.Drawing.Point(153, 4);
            this.maskedTextBoxCuboidWidth.Name = "maskedTextBoxCuboidWidth";
            this.maskedTextBoxCuboidWidth.Size = new System.Drawing.Size(69, 21);
            this.maskedTextBoxCuboidWidth.TabIndex = 7;
            this.maskedTextBoxCuboidWidth.Text = "0";
            this.maskedTextBoxCuboidWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.maskedTextBoxCuboidWidth.TextChanged += new System.EventHandler(this.maskedTextBoxCuboidWidth_TextChanged);
            // 
            // labelHeight
            // 
            this.labelHeight.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelHeight.AutoSize = true;
            this.labelHeight.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelHeight.Location = new System.Drawing.Point(3, 37);
            this.labelHeight.Name = "labelHeight";
            this.labelHeight.Size = new System.Drawing.Size(71, 15);
            this.labelHeight.TabIndex = 0;
            this.labelHeight.Text = "Height (cm)";
            // 
            // maskedTextBoxCuboidHeight
            // 
            this.maskedTextBoxCuboidHeight.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.maskedTextBoxCuboidHeight.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maskedTextBoxCuboidHeight.Location = new System.Drawing.Point(153, 34);
            this.maskedTextBoxCuboidHeight.Name = "maskedTextBoxCuboidHeight";
            this.maskedTextBoxCuboidHeight.Size = new System.Drawing.Size(69, 21);
            this.maskedTextBoxCuboidHeight.TabIndex = 8;
            this.maskedTextBoxCuboidHeight.Text = "0";
            this.maskedTextBoxCuboidHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.maskedTextBoxCuboidHeight.TextChanged += new System.EventHandler(this.maskedTextBoxCuboidHeight_TextChanged);
            // 
            // errorProviderCuboidTank
            // 
            this.errorProviderCuboidTank.ContainerControl = this;
            // 
            // CuboidTank
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxCuboidTank);
            this.Name = "CuboidTank";
            this.Size = new System.Drawing.Size(280, 130);
            this.groupBoxCuboidTank.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderCuboidTank)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxCuboidTank;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Label labelWidth;
        private System.Windows.Forms.MaskedTextBox maskedTextBoxCuboidWidth;
        private System.Windows.Forms.Label labelHeight;
        private System.Windows.Forms.MaskedTextBox maskedTextBoxCuboidHeight;
        private System.Windows.Forms.MaskedTextBox maskedTextBoxCuboidLength;
        private System.Windows.Forms.Label labelLength;
        private System.Windows.Forms.ErrorProvider errorProviderCuboidTank;
    }
}
