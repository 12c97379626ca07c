namespace DeraggerSoftware
{
    partial class MotorProtection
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
            this.labelMotorProtection = new System.Windows.Forms.Label();
            this.buttonFrequency = new System.Windows.Forms.Button();
            this.buttonCurrent = new System.Windows.Forms.Button();
            this.buttonVoltage = new System.Windows.Forms.Button();
            this.buttonPhaseProtection = new System.Windows.Forms.Button();
            this.buttonVirtualInputProtection = new System.Windows.Forms.Button();
            this.tableLayoutPanelMotorProtection = new System.Windows.Forms.TableLayoutPanel();
            this.buttonPeriodicReset = new System.Windows.Forms.Button();
            this.tableLayoutPanelMotorProtection.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelMotorProtection
            // 
            this.labelMotorProtection.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelMotorProtection.AutoSize = true;
            this.tableLayoutPanelMotorProtection.SetColumnSpan(this.labelMotorProtection, 2);
            this.labelMotorProtection.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMotorProtection.Location = new System.Drawing.Point(297, 5);
            this.labelMotorProtection.Name = "labelMotorProtection";
            this.labelMotorProtection.Size = new System.Drawing.Size(126, 20);
            this.labelMotorProtection.TabIndex = 21;
            this.labelMotorProtection.Text = "Motor Protection";
            this.labelMotorProtection.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonFrequency
            // 
            this.buttonFrequency.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonFrequency.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonFrequency.Location = new System.Drawing.Point(195, 40);
            this.buttonFrequency.Name = "buttonFrequency";
            this.buttonFrequency.Size = new System.Drawing.Size(150, 100);
            this.buttonFrequency.TabIndex = 23;
            this.buttonFrequency.Text = "Frequency";
            this.buttonFrequency.UseVisualStyleBackColor = true;
            this.buttonFrequency.Click += new System.EventHandler(this.buttonFrequency_Click);
            // 
            // buttonCurrent
            // 
            this.buttonCurrent.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonCurrent.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonCurrent.Location = new System.Drawing.Point(375, 40);
            this.buttonCurrent.Name = "buttonCurrent";
            this.buttonCurrent.Size = new System.Drawing.Size(150, 100);
            this.buttonCurrent.TabIndex = 24;
            this.buttonCurrent.Text = "Current";
            this.buttonCurrent.UseVisualStyleBackColor = true;
            this.buttonCurrent.Click += new System.EventHandler(this.buttonCurrent_Click);
            // 
            // buttonVoltage
            // 
            this.buttonVoltage.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonVoltage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonVoltage.Location = new System.Drawing.Point(15, 40);
            this.buttonVoltage.Name = "buttonVoltage";
            this.buttonVoltage.Size = new System.Drawing.Size(150, 100);
            this.buttonVoltage.TabIndex = 22;
            this.buttonVoltage.Text = "Voltage";
            this.buttonVoltage.UseVisualStyleBackColor = true;
            this.buttonVoltage.Click += new System.EventHandler(this.buttonVoltage_Click);
            // 
            // buttonPhaseProtection
            // 
            this.buttonPhaseProtection.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonPhaseProtection.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonPhaseProtection.Location = new System.Drawing.Point(545, 40);
            this.buttonPhaseProtection.Name = "buttonPhaseProtection";
            this.buttonPhaseProtection.Size = new System.Drawing.Size(150, 100);
            this.buttonPhaseProtection.TabIndex = 25;
            this.buttonPhaseProtection.Text = "Phase Protection";
            this.buttonPhaseProtection.UseVisualStyleBackColor = true;
            this.buttonPhaseProtection.Click += new System.EventHandler(this.buttonPhaseProtection_Click);
            // 
            // buttonVirtualInputProtection
            // 
            this.buttonVirtualInputProtection.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonVirtualInputProtection.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonVirtualInputProtection.Location = new System.Drawing.Point(545, 160);
            this.buttonVirtualInputProtection.Name = "buttonVirtualInputProtection";
            this.buttonVirtualInputProtection.Size = new System.Drawing.Size(150, 100);
            this.buttonVirtualInputProtection.TabIndex = 26;
            this.buttonVirtualInputProtection.Text = "Virtual Input\r\n Protection";
            this.buttonVirtualInputProtection.UseVisualStyleBackColor = true;
            this.buttonVirtualInputProtection.Visible = false;
            this.buttonVirtualInputProtection.Click += new System.EventHandler(this.buttonVirtualInputProtection_Click);
            // 
            // tableLayoutPanelMotorProtection
            // 
            this.tableLayoutPanelMotorProtection.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.tableLayoutPanelMotorProtection.ColumnCount = 5;
            this.tableLayoutPanelMotorProtection.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 180F));
            this.tableLayoutPanelMotorProtection.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 180F));
            this.tableLayoutPanelMotorProtection.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 180F));
            this.tableLayoutPanelMotorProtection.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.tableLayoutPanelMotorProtection.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableLayoutPanelMotorProtection.Controls.Add(this.buttonPhaseProtection, 3, 1);
            this.tableLayoutPanelMotorProtection.Controls.Add(this.buttonVoltage, 0, 1);
            this.tableLayoutPanelMotorProtection.Controls.Add(this.buttonCurrent, 2, 1);
            this.tableLayoutPanelMotorProtection.Controls.Add(this.labelMotorProtection, 1, 0);
            this.tableLayoutPanelMotorProtection.Controls.Add(this.buttonFrequency, 1, 1);
            this.tableLayoutPanelMotorProtection.Controls.Add(this.buttonVirtualInputProtection, 3, 2);
            this.tableLayoutPanelMotorProtection.Controls.Add(this.buttonPeriodicReset, 0, 2);
            this.tableLayoutPanelMotorProtection.Location = new System.Drawing.Point(46, 25);
            this.tableLayoutPanelMotorProtection.Name = "tableLayoutPanelMotorProtection";
            this.tableLayoutPanelMotorProtection.RowCount = 4;
            this.tableLayoutPanelMotorProtection.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelMotorProtection.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanelMotorProtection.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanelMotorProtection.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelMotorProtection.Size = new System.Drawing.Size(708, 279);
            this.tableLayoutPanelMotorProtection.TabIndex = 30;
            // 
            // buttonPeriodicReset
            // 
            this.buttonPeriodicReset.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonPeriodicReset.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonPeriodicReset.Location = new System.Drawing.Point(15, 160);
            this.buttonPeriodicReset.Name = "buttonPeriodicReset";
            this.buttonPeriodicReset.Size = new System.Drawing.Size(150, 100);
            this.buttonPeriodicReset.TabIndex = 34;
            this.buttonPeriodicReset.Text = "Periodic Reset";
            this.buttonPeriodicReset.UseVisualStyleBackColor = true;
            this.buttonPeriodicReset.Visible = false;
            this.buttonPeriodicReset.Click += new System.EventHandler(this.buttonPeriodicReset_Click);
            // 
            // MotorProtection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.tableLayoutPanelMotorProtection);
            this.Name = "MotorProtection";
            this.Size = new System.Drawing.Size(800, 400);
            this.Load += new System.EventHandler(this.MotorProtection_Load);
            this.tableLayoutPanelMotorProtection.ResumeLayout(false);
            this.tableLayoutPanelMotorProtection.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
        private System.Windows.Forms.Label labelMotorProtection;
        private System.Windows.Forms.Button buttonFrequency;
        private System.Windows.Forms.Button buttonCurrent;
        private System.Windows.Forms.Button buttonVoltage;
        private System.Windows.Forms.Button buttonPhaseProtection;
        private System.Windows.Forms.Button buttonVirtualInputProtection;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMotorProtection;
        private System.Windows.Forms.Button buttonPeriodicReset;
    }
}
