namespace DeraggerSoftware
{
    partial class TemperatureMonitoring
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
            if (timerReadtemperature != null)
            {
                timerReadtemperature.Stop();
                timerReadtemperature.Dispose();
                timerReadtemperature = null;
            }
            if (completionHandler != null) { Classes.SessionData.DeraggerCommsManagerBGW.RunWorkerCompleted -= completionHandler; completionHandler = null; }
            base.Dispose(disposing);
        }


        private System.Windows.Forms.Label labelOCDebounce;
        private System.Windows.Forms.GroupBox groupBoxTempAlarm;
        private System.Windows.Forms.TableLayoutPanel tableLayoutTemperatureSettings;
        private System.Windows.Forms.Label labelMeasuredCurrent;
        private System.Windows.Forms.MaskedTextBox maskedTBMeasuredTemperature;
        private System.Windows.Forms.ToolTip toolTipTemperatureMonitoring;
        private System.Windows.Forms.ErrorProvider errorProviderTemperatureMonitoring;
        private System.Windows.Forms.MaskedTextBox maskedTBTripHigh;
        private System.Windows.Forms.Label labelAlarmHigh;
        private System.Windows.Forms.Label labelAlarmLow;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.MaskedTextBox maskedTBTripLow;
        private System.Windows.Forms.MaskedTextBox maskedTBAlarmHigh;
        private System.Windows.Forms.MaskedTextBox maskedTBAlarmLow;
        private System.Windows.Forms.MaskedTextBox maskedTextTempDebounce;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labelOCDebounce = new System.Windows.Forms.Label();
            this.groupBoxTempAlarm = new System.Windows.Forms.GroupBox();
            this.tableLayoutTemperatureSettings = new System.Windows.Forms.TableLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.maskedTBTripHigh = new System.Windows.Forms.MaskedTextBox();
            this.maskedTBTripLow = new System.Windows.Forms.MaskedTextBox();
            this.maskedTextTempDebounce = new System.Windows.Forms.MaskedTextBox();
            this.labelMeasuredCurrent = new System.Windows.Forms.Label();
            this.maskedTBMeasuredTemperature = new System.Windows.Forms.MaskedTextBox();
            this.labelAlarmLow = new System.Windows.Forms.Label();
            this.maskedTBAlarmLow = new System.Windows.Forms.MaskedTextBox();
            this.labelAlarmHigh = new System.Windows.Forms.Label();
            this.maskedTBAlarmHigh = new System.Windows.Forms.MaskedTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.toolTipTemperatureMonitoring = new System.Windows.Forms.ToolTip(this.components);
            this.errorProviderTemperatureMonitoring = new System.Windows.Forms.ErrorProvider(this.components);
            this.groupBoxTempAlarm.SuspendLayout();
            this.tableLayoutTemperatureSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderTemperatureMonitoring)).BeginInit();
            this.SuspendLayout();
            // 
            // labelOCDebounce
            // 
            this.labelOCDebounce.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelOCDebounce.AutoSize = true;
            this.labelOCDebounce.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelOCDebounce.Location = new System.Drawing.Point(3, 67);
            this.labelOCDebounce.Name = "labelOCDebounce";
            this.labelOCDebounce.Size = new System.Drawing.Size(97, 16);
            this.labelOCDebounce.TabIndex = 0;
            this.labelOCDebounce.Text = "Debounce ( S )";
            // 
            // groupBoxTempAlarm
            // 
            this.groupBoxTempAlarm.BackColor = System.Drawing.SystemColors.Control;
            this.groupBoxTempAlarm.Controls.Add(this.tableLayoutTemperatureSettings);
            this.groupBoxTempAlarm.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxTempAlarm.Location = new System.Drawing.Point(270, 15);
            this.groupBoxTempAlarm.Name = "groupBoxTempAlarm";
            this.groupBoxTempAlarm.Size = new System.Drawing.Size(282, 279);
            this.groupBoxTempAlarm.TabIndex = 0;
            this.groupBoxTempAlarm.TabStop = false;
            this.groupBoxTempAlarm.Text = "Temperature Alarm/Trip Settings";
            // 
            // tableLayoutTemperatureSettings
            // 
            this.tableLayoutTemperatureSettings.BackColor = System.Drawing.SystemColors.Control;
            this.tableLayoutTemperatureSettings.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tableLayoutTemperatureSettings.ColumnCount = 3;
            this.tableLayoutTemperatureSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutTemperatureSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutTemperatureSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 6F));
            this.tableLayoutTemperatureSettings.Controls.Add(this.label2, 0, 1);
            this.tableLayoutTemperatureSettings.Controls.Add(this.maskedTBTripHigh, 1, 0);
            this.tableLayoutTemperatureSettings.Controls.Add(this.maskedTBTripLow, 1, 1);
            this.tableLayoutTemperatureSettings.Controls.Add(this.labelOCDebounce, 0, 2);
            this.tableLayoutTemperatureSettings.Controls.Add(this.maskedTextTempDebounce, 1, 2);
            this.tableLayoutTemperatureSettings.Controls.Add(this.labelMeasuredCurrent, 0, 3);
            this.tableLayoutTemperatureSettings.Controls.Add(this.maskedTBMeasuredTemperature, 1, 3);
            this.tableLayoutTemperatureSettings.Controls.Add(this.labelAlarmLow, 0, 7);
            this.tableLayoutTemperatureSettings.Controls.Add(this.maskedTBAlarmLow, 1, 7);
            this.tableLayoutTemperatureSettings.Controls.Add(this.labelAlarmHigh, 0, 6);
            this.tableLayoutTemperatureSettings.Controls.Add(this.maskedTBAlarmHigh, 1, 6);
            this.tableLayoutTemperatureSettings.Controls.Add(this.label1, 0, 0);
            this.tableLayoutTemperatureSettings.Location = new System.Drawing.Point(24, 48);
            this.tableLayoutTemperatureSettings.Name = "tableLayoutTemperatureSettings";
            this.tableLayoutTemperatureSettings.RowCount = 8;
            this.tableLayoutTemperatureSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutTemperatureSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutTemperatureSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutTemperatureSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutTemperatureSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutTemperatureSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutTemperatureSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutTemperatureSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutTemperatureSettings.Size = new System.Drawing.Size(235, 215);
            this.tableLayoutTemperatureSettings.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(3, 37);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(111, 16);
            this.label2.TabIndex = 7;
            this.label2.Text = "Trip Low Setpoint";
            // 
            // maskedTBTripHigh
            // 
            this.maskedTBTripHigh.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.maskedTBTripHigh.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.maskedTBTripHigh.Location = new System.Drawing.Point(153, 4);
            this.maskedTBTripHigh.Name = "maskedTBTripHigh";
            this.maskedTBTripHigh.Size = new System.Drawing.Size(70, 22);
            this.maskedTBTripHigh.TabIndex = 3;
            this.maskedTBTripHigh.Text = "0";
            this.maskedTBTripHigh.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.maskedTBTripHigh.TextChanged += new System.EventHandler(this.maskedTBTripHigh_TextChanged);
            // 
            // maskedTBTripLow
            // 
            this.maskedTBTripLow.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.maskedTBTripLow.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.maskedTBTripLow.Location = new System.Drawing.Point(153, 34);
            this.maskedTBTripLow.Name = "maskedTBTripLow";
            this.maskedTBTripLow.Size = new System.Drawing.Size(70, 22);
            this.maskedTBTripLow.TabIndex = 8;
            this.maskedTBTripLow.Text = "0";
            this.maskedTBTripLow.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.maskedTBTripLow.TextChanged += new System.EventHandler(this.maskedTBTripLow_TextChanged);
            // 
            // maskedTextTempDebounce
            // 
            this.maskedTextTempDebounce.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.maskedTextTempDebounce.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.maskedTextTempDebounce.Location = new System.Drawing.Point(153, 64);
            this.maskedTextTempDebounce.Name = "maskedTextTempDebounce";
            this.maskedTextTempDebounce.Size = new System.Drawing.Size(70, 22);
            this.maskedTextTempDebounce.TabIndex = 11;
            this.maskedTextTempDebounce.Text = "0";
            this.maskedTextTempDebounce.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.maskedTextTempDebounce.TextChanged += new System.EventHandler(this.maskedTextTempDebounce_TextChanged);
            // 
            // labelMeasuredCurrent
            // 
            this.labelMeasuredCurrent.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelMeasuredCurrent.AutoSize = true;
            this.labelMeasuredCurrent.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMeasuredCurrent.Location = new System.Drawing.Point(3, 97);
            this.labelMeasuredCurrent.Name = "labelMeasuredCurrent";
            this.labelMeasuredCurrent.Size = new System.Drawing.Size(139, 16);
            this.labelMeasuredCurrent.TabIndex = 0;
            this.labelMeasuredCurrent.Text = "Temperature ( deg C )";
            // 
            // maskedTBMeasuredTemperature
            // 
            this.maskedTBMeasuredTemperature.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.maskedTBMeasuredTemperature.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maskedTBMeasuredTemperature.Location = new System.Drawing.Point(153, 94);
            this.maskedTBMeasuredTemperature.Name = "maskedTBMeasuredTemperature";
            this.maskedTBMeasuredTemperature.ReadOnly = true;
            this.maskedTBMeasuredTemperature.Size = new System.Drawing.Size(70, 22);
            this.maskedTBMeasuredTemperature.TabIndex = 0;
            this.maskedTBMeasuredTemperature.TabStop = false;
            this.maskedTBMeasuredTemperature.Text = "0";
            this.maskedTBMeasuredTemperature.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelAlarmLow
            // 
            this.labelAlarmLow.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelAlarmLow.AutoSize = true;
            this.labelAlarmLow.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAlarmLow.Location = new System.Drawing.Point(3, 192);
            this.labelAlarmLow.Name = "labelAlarmLow";
            this.labelAlarmLow.Size = new System.Drawing.Size(114, 16);
            this.labelAlarmLow.TabIndex = 5;
            this.labelAlarmLow.Text = "Alarm Low Setting";
            // 
            // maskedTBAlarmLow
            // 
            this.maskedTBAlarmLow.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.maskedTBAlarmLow.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.maskedTBAlarmLow.Location = new System.Drawing.Point(153, 189);
            this.maskedTBAlarmLow.Name = "maskedTBAlarmLow";
            this.maskedTBAlarmLow.Size = new System.Drawing.Size(70, 22);
            this.maskedTBAlarmLow.TabIndex = 10;
            this.maskedTBAlarmLow.Text = "0";
            this.maskedTBAlarmLow.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.maskedTBAlarmLow.TextChanged += new System.EventHandler(this.maskedTBAlarmLow_TextChanged);
            // 
            // labelAlarmHigh
            // 
            this.labelAlarmHigh.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelAlarmHigh.AutoSize = true;
            this.labelAlarmHigh.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAlarmHigh.Location = new System.Drawing.Point(3, 162);
            this.labelAlarmHigh.Name = "labelAlarmHigh";
            this.labelAlarmHigh.Size = new System.Drawing.Size(118, 16);
            this.labelAlarmHigh.TabIndex = 4;
            this.labelAlarmHigh.Text = "Alarm High Setting";
            // 
            // maskedTBAlarmHigh
            // 
            this.maskedTBAlarmHigh.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.maskedTBAlarmHigh.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.maskedTBAlarmHigh.Location = new System.Drawing.Point(153, 159);
            this.maskedTBAlarmHigh.Name = "maskedTBAlarmHigh";
            this.maskedTBAlarmHigh.Size = new System.Drawing.Size(70, 22);
            this.maskedTBAlarmHigh.TabIndex = 9;
            this.maskedTBAlarmHigh.Text = "0";
            this.maskedTBAlarmHigh.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.maskedTBAlarmHigh.TextChanged += new System.EventHandler(this.maskedTBAlarmHigh_TextChanged);
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(3, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(115, 16);
            this.label1.TabIndex = 6;
            this.label1.Text = "Trip High Setpoint";
            // 
            // toolTipTemperatureMonitoring
            // 
            this.toolTipTemperatureMonitoring.AutoPopDelay = 8000;
            this.toolTipTemperatureMonitoring.InitialDelay = 250;
            this.toolTipTemperatureMonitoring.IsBalloon = true;
            this.toolTipTemperatureMonitoring.ReshowDelay = 100;
            // 
            // errorProviderTemperatureMonitoring
            // 
            this.errorProviderTemperatureMonitoring.ContainerControl = this;
            // 
            // TemperatureMonitoring
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.groupBoxTempAlarm);
            this.Name = "TemperatureMonitoring";
            this.Size = new System.Drawing.Size(784, 342);
            this.ParentChanged += new System.EventHandler(this.TemperatureMonitoring_ParentChanged);
            this.groupBoxTempAlarm.ResumeLayout(false);
            this.tableLayoutTemperatureSettings.ResumeLayout(false);
            this.tableLayoutTemperatureSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderTemperatureMonitoring)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
