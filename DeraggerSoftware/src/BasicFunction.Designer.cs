namespace DeraggerSoftware
{
    partial class BasicFunction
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
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanelBasicFunction = new System.Windows.Forms.TableLayoutPanel();
            this.toolTipBasicFunction = new System.Windows.Forms.ToolTip(this.components);
            this.errorProviderBasicFunction = new System.Windows.Forms.ErrorProvider(this.components);
            this.groupBoxCurrentTransformer = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelCT = new System.Windows.Forms.TableLayoutPanel();
            this.labelPrimaryAmps = new System.Windows.Forms.Label();
            this.maskedTBPrimaryAmps = new System.Windows.Forms.MaskedTextBox();
            this.labelSecondaryAmps = new System.Windows.Forms.Label();
            this.maskedTBSecondaryAmps = new System.Windows.Forms.MaskedTextBox();
            this.labelPrimaryTurns = new System.Windows.Forms.Label();
            this.maskedTBPrimaryTurns = new System.Windows.Forms.MaskedTextBox();
            this.labelMotorRatedCurrent = new System.Windows.Forms.Label();
            this.maskedTBMotorRatedCurrent = new System.Windows.Forms.MaskedTextBox();
            this.groupBoxApplications = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelApplications = new System.Windows.Forms.TableLayoutPanel();
            this.labelInhibitAllCleans = new System.Windows.Forms.Label();
            this.checkBoxInhibitAllCleans = new System.Windows.Forms.CheckBox();
            this.labelWetWellClean = new System.Windows.Forms.Label();
            this.checkBoxWetWellClean = new System.Windows.Forms.CheckBox();
            this.labelDryWell = new System.Windows.Forms.Label();
            this.checkBoxDryWell = new System.Windows.Forms.CheckBox();
            this.labelOdourControl = new System.Windows.Forms.Label();
            this.checkBoxOdourControl = new System.Windows.Forms.CheckBox();
            this.labelVolumeControl = new System.Windows.Forms.Label();
            this.checkBoxVolumeControl = new System.Windows.Forms.CheckBox();
            this.labelMeasuredFlow = new System.Windows.Forms.Label();
            this.checkBoxMeasuredFlow = new System.Windows.Forms.CheckBox();
            this.labelDerivedFlow = new System.Windows.Forms.Label();
            this.checkBoxDerivedFlow = new System.Windows.Forms.CheckBox();
            this.labelPumpAnalysis = new System.Windows.Forms.Label();
            this.checkBoxPumpAnalysis = new System.Windows.Forms.CheckBox();
            this.labelTimedEvents = new System.Windows.Forms.Label();
            this.checkBoxTimedEvents = new System.Windows.Forms.CheckBox();
            this.labelPeriodicFlush = new System.Windows.Forms.Label();
            this.checkBoxPeriodicFlush = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanelBasicFunction.SuspendLayout();
            this.groupBoxCurrentTransformer.SuspendLayout();
            this.tableLayoutPanelCT.SuspendLayout();
            this.groupBoxApplications.SuspendLayout();
            this.tableLayoutPanelApplications.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderBasicFunction)).BeginInit();
            this.SuspendLayout();
            // 
            // labelPrimaryAmps
            // 
            this.labelPrimaryAmps.AutoSize = true;
            this.labelPrimaryAmps.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelPrimaryAmps.Name = "labelPrimaryAmps";
            this.labelPrimaryAmps.TabIndex = 0;
            this.labelPrimaryAmps.Text = "Primary Amps";
            // 
            // maskedTBPrimaryAmps
            // 
            this.maskedTBPrimaryAmps.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.maskedTBPrimaryAmps.Size = new System.Drawing.Size(100, 20);
            this.maskedTBPrimaryAmps.Name = "maskedTBPrimaryAmps";
            this.maskedTBPrimaryAmps.TabIndex = 1;
            this.maskedTBPrimaryAmps.TextChanged += new System.EventHandler(this.maskedTBPrimaryAmps_TextChanged);
            // 
            // labelSecondaryAmps
            // 
            this.labelSecondaryAmps.AutoSize = true;
            this.labelSecondaryAmps.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelSecondaryAmps.Name = "labelSecondaryAmps";
            this.labelSecondaryAmps.TabIndex = 2;
            this.labelSecondaryAmps.Text = "Secondary Amps";
            // 
            // maskedTBSecondaryAmps
            // 
            this.maskedTBSecondaryAmps.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.maskedTBSecondaryAmps.Size = new System.Drawing.Size(100, 20);
            this.maskedTBSecondaryAmps.Name = "maskedTBSecondaryAmps";
            this.maskedTBSecondaryAmps.TabIndex = 3;
            this.maskedTBSecondaryAmps.TextChanged += new System.EventHandler(this.maskedTBSecondaryAmps_TextChanged);
            // 
            // labelPrimaryTurns
            // 
            this.labelPrimaryTurns.AutoSize = true;
            this.labelPrimaryTurns.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelPrimaryTurns.Name = "labelPrimaryTurns";
            this.labelPrimaryTurns.TabIndex = 4;
            this.labelPrimaryTurns.Text = "Primary Turns";
            // 
            // maskedTBPrimaryTurns
            // 
            this.maskedTBPrimaryTurns.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.maskedTBPrimaryTurns.Size = new System.Drawing.Size(100, 20);
            this.maskedTBPrimaryTurns.Name = "maskedTBPrimaryTurns";
            this.maskedTBPrimaryTurns.TabIndex = 5;
            this.maskedTBPrimaryTurns.TextChanged += new System.EventHandler(this.maskedTBPrimaryTurns_TextChanged);
            // 
            // labelMotorRatedCurrent
            // 
            this.labelMotorRatedCurrent.AutoSize = true;
            this.labelMotorRatedCurrent.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelMotorRatedCurrent.Name = "labelMotorRatedCurrent";
            this.labelMotorRatedCurrent.TabIndex = 6;
            this.labelMotorRatedCurrent.Text = "Motor Rated Current (A)";
            // 
            // maskedTBMotorRatedCurrent
            // 
            this.maskedTBMotorRatedCurrent.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.maskedTBMotorRatedCurrent.Size = new System.Drawing.Size(100, 20);
            this.maskedTBMotorRatedCurrent.Name = "maskedTBMotorRatedCurrent";
            this.maskedTBMotorRatedCurrent.TabIndex = 7;
            this.maskedTBMotorRatedCurrent.TextChanged += new System.EventHandler(this.maskedTBMotorRatedCurrent_TextChanged);
            // 
            // tableLayoutPanelCT
            // 
            this.tableLayoutPanelCT.ColumnCount = 2;
            this.tableLayoutPanelCT.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 220F));
            this.tableLayoutPanelCT.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelCT.Controls.Add(this.labelPrimaryAmps, 0, 0);
            this.tableLayoutPanelCT.Controls.Add(this.maskedTBPrimaryAmps, 1, 0);
            this.tableLayoutPanelCT.Controls.Add(this.labelSecondaryAmps, 0, 1);
            this.tableLayoutPanelCT.Controls.Add(this.maskedTBSecondaryAmps, 1, 1);
            this.tableLayoutPanelCT.Controls.Add(this.labelPrimaryTurns, 0, 2);
            this.tableLayoutPanelCT.Controls.Add(this.maskedTBPrimaryTurns, 1, 2);
            this.tableLayoutPanelCT.Controls.Add(this.labelMotorRatedCurrent, 0, 3);
            this.tableLayoutPanelCT.Controls.Add(this.maskedTBMotorRatedCurrent, 1, 3);
            this.tableLayoutPanelCT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelCT.Name = "tableLayoutPanelCT";
            this.tableLayoutPanelCT.RowCount = 4;
            this.tableLayoutPanelCT.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelCT.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelCT.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelCT.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelCT.TabIndex = 8;
            // 
            // groupBoxCurrentTransformer
            // 
            this.groupBoxCurrentTransformer.Controls.Add(this.tableLayoutPanelCT);
            this.groupBoxCurrentTransformer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxCurrentTransformer.Name = "groupBoxCurrentTransformer";
            this.groupBoxCurrentTransformer.TabIndex = 9;
            this.groupBoxCurrentTransformer.TabStop = false;
            this.groupBoxCurrentTransformer.Text = "Current Transformer";
            // 
            // labelInhibitAllCleans
            // 
            this.labelInhibitAllCleans.AutoSize = true;
            this.labelInhibitAllCleans.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelInhibitAllCleans.Name = "labelInhibitAllCleans";
            this.labelInhibitAllCleans.TabIndex = 10;
            this.labelInhibitAllCleans.Text = "Inhibit All Cleans";
            // 
            // checkBoxInhibitAllCleans
            // 
            this.checkBoxInhibitAllCleans.AutoSize = true;
            this.checkBoxInhibitAllCleans.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxInhibitAllCleans.Name = "checkBoxInhibitAllCleans";
            this.checkBoxInhibitAllCleans.TabIndex = 11;
            this.checkBoxInhibitAllCleans.Text = "";
            this.checkBoxInhibitAllCleans.UseVisualStyleBackColor = true;
            this.checkBoxInhibitAllCleans.CheckedChanged += new System.EventHandler(this.checkBoxInhibitAllCleans_CheckedChanged);
            // 
            // labelWetWellClean
            // 
            this.labelWetWellClean.AutoSize = true;
            this.labelWetWellClean.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelWetWellClean.Name = "labelWetWellClean";
            this.labelWetWellClean.TabIndex = 12;
            this.labelWetWellClean.Text = "Wet Well Clean Cycle";
            // 
            // checkBoxWetWellClean
            // 
            this.checkBoxWetWellClean.AutoSize = true;
            this.checkBoxWetWellClean.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxWetWellClean.Name = "checkBoxWetWellClean";
            this.checkBoxWetWellClean.TabIndex = 13;
            this.checkBoxWetWellClean.Text = "";
            this.checkBoxWetWellClean.UseVisualStyleBackColor = true;
            this.checkBoxWetWellClean.CheckedChanged += new System.EventHandler(this.checkBoxWetWellClean_CheckedChanged);
            // 
            // labelDryWell
            // 
            this.labelDryWell.AutoSize = true;
            this.labelDryWell.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelDryWell.Name = "labelDryWell";
            this.labelDryWell.TabIndex = 14;
            this.labelDryWell.Text = "Dry Well Protection";
            // 
            // checkBoxDryWell
            // 
            this.checkBoxDryWell.AutoSize = true;
            this.checkBoxDryWell.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxDryWell.Name = "checkBoxDryWell";
            this.checkBoxDryWell.TabIndex = 15;
            this.checkBoxDryWell.Text = "";
            this.checkBoxDryWell.UseVisualStyleBackColor = true;
            this.checkBoxDryWell.CheckedChanged += new System.EventHandler(this.checkBoxDryWell_CheckedChanged);
            // 
            // labelOdourControl
            // 
            this.labelOdourControl.AutoSize = true;
            this.labelOdourControl.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelOdourControl.Name = "labelOdourControl";
            this.labelOdourControl.TabIndex = 16;
            this.labelOdourControl.Text = "Odour Control";
            // 
            // checkBoxOdourControl
            // 
            this.checkBoxOdourControl.AutoSize = true;
            this.checkBoxOdourControl.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxOdourControl.Name = "checkBoxOdourControl";
            this.checkBoxOdourControl.TabIndex = 17;
            this.checkBoxOdourControl.Text = "";
            this.checkBoxOdourControl.UseVisualStyleBackColor = true;
            this.checkBoxOdourControl.CheckedChanged += new System.EventHandler(this.checkBoxOdourControl_CheckedChanged);
            // 
            // labelVolumeControl
            // 
            this.labelVolumeControl.AutoSize = true;
            this.labelVolumeControl.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelVolumeControl.Name = "labelVolumeControl";
            this.labelVolumeControl.TabIndex = 18;
            this.labelVolumeControl.Text = "Volume Control";
            // 
            // checkBoxVolumeControl
            // 
            this.checkBoxVolumeControl.AutoSize = true;
            this.checkBoxVolumeControl.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxVolumeControl.Name = "checkBoxVolumeControl";
            this.checkBoxVolumeControl.TabIndex = 19;
            this.checkBoxVolumeControl.Text = "";
            this.checkBoxVolumeControl.UseVisualStyleBackColor = true;
            this.checkBoxVolumeControl.CheckedChanged += new System.EventHandler(this.checkBoxVolumeControl_CheckedChanged);
            // 
            // labelMeasuredFlow
            // 
            this.labelMeasuredFlow.AutoSize = true;
            this.labelMeasuredFlow.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelMeasuredFlow.Name = "labelMeasuredFlow";
            this.labelMeasuredFlow.TabIndex = 20;
            this.labelMeasuredFlow.Text = "Measured Flow";
            // 
            // checkBoxMeasuredFlow
            // 
            this.checkBoxMeasuredFlow.AutoSize = true;
            this.checkBoxMeasuredFlow.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxMeasuredFlow.Name = "checkBoxMeasuredFlow";
            this.checkBoxMeasuredFlow.TabIndex = 21;
            this.checkBoxMeasuredFlow.Text = "";
            this.checkBoxMeasuredFlow.UseVisualStyleBackColor = true;
            this.checkBoxMeasuredFlow.CheckedChanged += new System.EventHandler(this.checkBoxMeasuredFlow_CheckedChanged);
            // 
            // labelDerivedFlow
            // 
            this.labelDerivedFlow.AutoSize = true;
            this.labelDerivedFlow.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelDerivedFlow.Name = "labelDerivedFlow";
            this.labelDerivedFlow.TabIndex = 22;
            this.labelDerivedFlow.Text = "Derived Flow";
            // 
            // checkBoxDerivedFlow
            // 
            this.checkBoxDerivedFlow.AutoSize = true;
            this.checkBoxDerivedFlow.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxDerivedFlow.Name = "checkBoxDerivedFlow";
            this.checkBoxDerivedFlow.TabIndex = 23;
            this.checkBoxDerivedFlow.Text = "";
            this.checkBoxDerivedFlow.UseVisualStyleBackColor = true;
            this.checkBoxDerivedFlow.CheckedChanged += new System.EventHandler(this.checkBoxDerivedFlow_CheckedChanged);
            // 
            // labelPumpAnalysis
            // 
            this.labelPumpAnalysis.AutoSize = true;
            this.labelPumpAnalysis.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelPumpAnalysis.Name = "labelPumpAnalysis";
            this.labelPumpAnalysis.TabIndex = 24;
            this.labelPumpAnalysis.Text = "Pump Analysis";
            // 
            // checkBoxPumpAnalysis
            // 
            this.checkBoxPumpAnalysis.AutoSize = true;
            this.checkBoxPumpAnalysis.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxPumpAnalysis.Name = "checkBoxPumpAnalysis";
            this.checkBoxPumpAnalysis.TabIndex = 25;
            this.checkBoxPumpAnalysis.Text = "";
            this.checkBoxPumpAnalysis.UseVisualStyleBackColor = true;
            this.checkBoxPumpAnalysis.CheckedChanged += new System.EventHandler(this.checkBoxPumpAnalysis_CheckedChanged);
            // 
            // labelTimedEvents
            // 
            this.labelTimedEvents.AutoSize = true;
            this.labelTimedEvents.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTimedEvents.Name = "labelTimedEvents";
            this.labelTimedEvents.TabIndex = 26;
            this.labelTimedEvents.Text = "Timed Events";
            // 
            // checkBoxTimedEvents
            // 
            this.checkBoxTimedEvents.AutoSize = true;
            this.checkBoxTimedEvents.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxTimedEvents.Name = "checkBoxTimedEvents";
            this.checkBoxTimedEvents.TabIndex = 27;
            this.checkBoxTimedEvents.Text = "";
            this.checkBoxTimedEvents.UseVisualStyleBackColor = true;
            this.checkBoxTimedEvents.CheckedChanged += new System.EventHandler(this.checkBoxTimedEvents_CheckedChanged);
            // 
            // labelPeriodicFlush
            // 
            this.labelPeriodicFlush.AutoSize = true;
            this.labelPeriodicFlush.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelPeriodicFlush.Name = "labelPeriodicFlush";
            this.labelPeriodicFlush.TabIndex = 28;
            this.labelPeriodicFlush.Text = "Periodic Flush";
            // 
            // checkBoxPeriodicFlush
            // 
            this.checkBoxPeriodicFlush.AutoSize = true;
            this.checkBoxPeriodicFlush.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxPeriodicFlush.Name = "checkBoxPeriodicFlush";
            this.checkBoxPeriodicFlush.TabIndex = 29;
            this.checkBoxPeriodicFlush.Text = "";
            this.checkBoxPeriodicFlush.UseVisualStyleBackColor = true;
            this.checkBoxPeriodicFlush.CheckedChanged += new System.EventHandler(this.checkBoxPeriodicFlush_CheckedChanged);
            // 
            // tableLayoutPanelApplications
            // 
            this.tableLayoutPanelApplications.ColumnCount = 2;
            this.tableLayoutPanelApplications.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 220F));
            this.tableLayoutPanelApplications.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelApplications.Controls.Add(this.labelInhibitAllCleans, 0, 0);
            this.tableLayoutPanelApplications.Controls.Add(this.checkBoxInhibitAllCleans, 1, 0);
            this.tableLayoutPanelApplications.Controls.Add(this.labelWetWellClean, 0, 1);
            this.tableLayoutPanelApplications.Controls.Add(this.checkBoxWetWellClean, 1, 1);
            this.tableLayoutPanelApplications.Controls.Add(this.labelDryWell, 0, 2);
            this.tableLayoutPanelApplications.Controls.Add(this.checkBoxDryWell, 1, 2);
            this.tableLayoutPanelApplications.Controls.Add(this.labelOdourControl, 0, 3);
            this.tableLayoutPanelApplications.Controls.Add(this.checkBoxOdourControl, 1, 3);
            this.tableLayoutPanelApplications.Controls.Add(this.labelVolumeControl, 0, 4);
            this.tableLayoutPanelApplications.Controls.Add(this.checkBoxVolumeControl, 1, 4);
            this.tableLayoutPanelApplications.Controls.Add(this.labelMeasuredFlow, 0, 5);
            this.tableLayoutPanelApplications.Controls.Add(this.checkBoxMeasuredFlow, 1, 5);
            this.tableLayoutPanelApplications.Controls.Add(this.labelDerivedFlow, 0, 6);
            this.tableLayoutPanelApplications.Controls.Add(this.checkBoxDerivedFlow, 1, 6);
            this.tableLayoutPanelApplications.Controls.Add(this.labelPumpAnalysis, 0, 7);
            this.tableLayoutPanelApplications.Controls.Add(this.checkBoxPumpAnalysis, 1, 7);
            this.tableLayoutPanelApplications.Controls.Add(this.labelTimedEvents, 0, 8);
            this.tableLayoutPanelApplications.Controls.Add(this.checkBoxTimedEvents, 1, 8);
            this.tableLayoutPanelApplications.Controls.Add(this.labelPeriodicFlush, 0, 9);
            this.tableLayoutPanelApplications.Controls.Add(this.checkBoxPeriodicFlush, 1, 9);
            this.tableLayoutPanelApplications.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelApplications.Name = "tableLayoutPanelApplications";
            this.tableLayoutPanelApplications.RowCount = 10;
            this.tableLayoutPanelApplications.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelApplications.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelApplications.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelApplications.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelApplications.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelApplications.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelApplications.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelApplications.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelApplications.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelApplications.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelApplications.TabIndex = 30;
            // 
            // groupBoxApplications
            // 
            this.groupBoxApplications.Controls.Add(this.tableLayoutPanelApplications);
            this.groupBoxApplications.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxApplications.Name = "groupBoxApplications";
            this.groupBoxApplications.TabIndex = 31;
            this.groupBoxApplications.TabStop = false;
            this.groupBoxApplications.Text = "Applications";
            // 
            // tableLayoutPanelBasicFunction
            // 
            this.tableLayoutPanelBasicFunction.ColumnCount = 1;
            this.tableLayoutPanelBasicFunction.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelBasicFunction.Controls.Add(this.groupBoxCurrentTransformer, 0, 0);
            this.tableLayoutPanelBasicFunction.Controls.Add(this.groupBoxApplications, 0, 1);
            this.tableLayoutPanelBasicFunction.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanelBasicFunction.Name = "tableLayoutPanelBasicFunction";
            this.tableLayoutPanelBasicFunction.RowCount = 2;
            this.tableLayoutPanelBasicFunction.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanelBasicFunction.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 330F));
            this.tableLayoutPanelBasicFunction.Size = new System.Drawing.Size(600, 486);
            this.tableLayoutPanelBasicFunction.TabIndex = 32;
            this.errorProviderBasicFunction.ContainerControl = this;
            // 
            // BasicFunction
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanelBasicFunction);
            this.Name = "BasicFunction";
            this.Size = new System.Drawing.Size(620, 506);
            this.ParentChanged += new System.EventHandler(this.BasicFunction_ParentChanged);
            this.tableLayoutPanelApplications.ResumeLayout(false);
            this.groupBoxApplications.ResumeLayout(false);
            this.tableLayoutPanelCT.ResumeLayout(false);
            this.groupBoxCurrentTransformer.ResumeLayout(false);
            this.tableLayoutPanelBasicFunction.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderBasicFunction)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelBasicFunction;
        private System.Windows.Forms.ToolTip toolTipBasicFunction;
        private System.Windows.Forms.ErrorProvider errorProviderBasicFunction;
        private System.Windows.Forms.GroupBox groupBoxCurrentTransformer;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelCT;
        private System.Windows.Forms.Label labelPrimaryAmps;
        private System.Windows.Forms.MaskedTextBox maskedTBPrimaryAmps;
        private System.Windows.Forms.Label labelSecondaryAmps;
        private System.Windows.Forms.MaskedTextBox maskedTBSecondaryAmps;
        private System.Windows.Forms.Label labelPrimaryTurns;
        private System.Windows.Forms.MaskedTextBox maskedTBPrimaryTurns;
        private System.Windows.Forms.Label labelMotorRatedCurrent;
        private System.Windows.Forms.MaskedTextBox maskedTBMotorRatedCurrent;
        private System.Windows.Forms.GroupBox groupBoxApplications;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelApplications;
        private System.Windows.Forms.Label labelInhibitAllCleans;
        private System.Windows.Forms.CheckBox checkBoxInhibitAllCleans;
        private System.Windows.Forms.Label labelWetWellClean;
        private System.Windows.Forms.CheckBox checkBoxWetWellClean;
        private System.Windows.Forms.Label labelDryWell;
        private System.Windows.Forms.CheckBox checkBoxDryWell;
        private System.Windows.Forms.Label labelOdourControl;
        private System.Windows.Forms.CheckBox checkBoxOdourControl;
        private System.Windows.Forms.Label labelVolumeControl;
        private System.Windows.Forms.CheckBox checkBoxVolumeControl;
        private System.Windows.Forms.Label labelMeasuredFlow;
        private System.Windows.Forms.CheckBox checkBoxMeasuredFlow;
        private System.Windows.Forms.Label labelDerivedFlow;
        private System.Windows.Forms.CheckBox checkBoxDerivedFlow;
        private System.Windows.Forms.Label labelPumpAnalysis;
        private System.Windows.Forms.CheckBox checkBoxPumpAnalysis;
        private System.Windows.Forms.Label labelTimedEvents;
        private System.Windows.Forms.CheckBox checkBoxTimedEvents;
        private System.Windows.Forms.Label labelPeriodicFlush;
        private System.Windows.Forms.CheckBox checkBoxPeriodicFlush;
    }
}
