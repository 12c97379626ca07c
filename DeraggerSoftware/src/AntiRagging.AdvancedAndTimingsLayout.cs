/*
 * Sets layout, fonts and change handlers for the Advanced and Separate Timings tabs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DeraggerSoftware
{
    public partial class AntiRagging : UserControl
    {
        /// <summary>
        /// Only assigns properties, so every control field must already be constructed.
        /// </summary>
        private void InitializeComponentPart4()
        {
            label22.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label22.Location = new System.Drawing.Point(3, 37);
            label22.Name = "label22";
            label22.Size = new System.Drawing.Size(100, 15);
            label22.TabIndex = 3;
            label22.Text = "High set point (A)";
            //
            // MaskedTBSelectiveSetPointHi
            //
            this.MaskedTBSelectiveSetPointHi.Anchor = AnchorStyles.Left;
            this.MaskedTBSelectiveSetPointHi.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MaskedTBSelectiveSetPointHi.Location = new System.Drawing.Point(175, 34);
            this.MaskedTBSelectiveSetPointHi.Name = "MaskedTBSelectiveSetPointHi";
            this.MaskedTBSelectiveSetPointHi.Size = new System.Drawing.Size(62, 21);
            this.MaskedTBSelectiveSetPointHi.TabIndex = 2;
            this.MaskedTBSelectiveSetPointHi.Text = "0";
            this.MaskedTBSelectiveSetPointHi.TextChanged += new System.EventHandler(this.MaskedTBSelectiveSetPointHi_TextChanged);
            //
            // tabPageAdvanced
            //
            this.tabPageAdvanced.Controls.Add(this.tableLayoutPanelStartupSetpoints);
            this.tabPageAdvanced.Controls.Add(this.tableLayoutPanel3);
            this.tabPageAdvanced.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabPageAdvanced.Location = new System.Drawing.Point(4, 27);
            this.tabPageAdvanced.Name = "tabPageAdvanced";
            this.tabPageAdvanced.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageAdvanced.Size = new System.Drawing.Size(768, 291);
            this.tabPageAdvanced.TabIndex = 1;
            this.tabPageAdvanced.Text = "Advanced";
            this.tabPageAdvanced.UseVisualStyleBackColor = true;
            //
            // tableLayoutPanelStartupSetpoints
            //
            this.tableLayoutPanelStartupSetpoints.BackColor = System.Drawing.SystemColors.Control;
            this.tableLayoutPanelStartupSetpoints.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tableLayoutPanelStartupSetpoints.ColumnCount = 2;
            this.tableLayoutPanelStartupSetpoints.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 183F));
            this.tableLayoutPanelStartupSetpoints.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 144F));
            this.tableLayoutPanelStartupSetpoints.Controls.Add(this.maskedTextBoxStartupSetpointsDuration, 1, 2);
            this.tableLayoutPanelStartupSetpoints.Controls.Add(this.label44, 0, 2);
            this.tableLayoutPanelStartupSetpoints.Controls.Add(this.label45, 0, 0);
            this.tableLayoutPanelStartupSetpoints.Controls.Add(this.maskedTextBoxStartupHiSetpoint, 1, 0);
            this.tableLayoutPanelStartupSetpoints.Controls.Add(this.label47, 0, 1);
            this.tableLayoutPanelStartupSetpoints.Controls.Add(this.maskedTextBoxStartupLowSetpoint, 1, 1);
            this.tableLayoutPanelStartupSetpoints.Controls.Add(this.checkBoxEnableStartupSetpoints, 0, 3);
            this.tableLayoutPanelStartupSetpoints.Location = new System.Drawing.Point(360, 15);
            this.tableLayoutPanelStartupSetpoints.Name = "tableLayoutPanelStartupSetpoints";
            this.tableLayoutPanelStartupSetpoints.RowCount = 5;
            this.tableLayoutPanelStartupSetpoints.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanelStartupSetpoints.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanelStartupSetpoints.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanelStartupSetpoints.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanelStartupSetpoints.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanelStartupSetpoints.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelStartupSetpoints.Size = new System.Drawing.Size(327, 111);
            this.tableLayoutPanelStartupSetpoints.TabIndex = 3;
            //
            // maskedTextBoxStartupSetpointsDuration
            //
            this.maskedTextBoxStartupSetpointsDuration.Anchor = AnchorStyles.Left;
            this.maskedTextBoxStartupSetpointsDuration.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maskedTextBoxStartupSetpointsDuration.Location = new System.Drawing.Point(186, 55);
            this.maskedTextBoxStartupSetpointsDuration.Name = "maskedTextBoxStartupSetpointsDuration";
            this.maskedTextBoxStartupSetpointsDuration.Size = new System.Drawing.Size(62, 21);
            this.maskedTextBoxStartupSetpointsDuration.TabIndex = 10;
            this.maskedTextBoxStartupSetpointsDuration.Text = "0";
            this.maskedTextBoxStartupSetpointsDuration.TextChanged += new System.EventHandler(this.maskedTextBoxStartupSetpointsDuration_TextChanged);
            //
            // label44
            //
            this.label44.Anchor = AnchorStyles.Left;
            this.label44.AutoSize = true;
            this.label44.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label44.Location = new System.Drawing.Point(3, 57);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(166, 15);
            this.label44.TabIndex = 9;
            this.label44.Text = "Start up setpoints duration (s)";
            //
            // label45
            //
            this.label45.Anchor = AnchorStyles.Left;
            this.label45.AutoSize = true;
            this.label45.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label45.Location = new System.Drawing.Point(3, 5);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(143, 15);
            this.label45.TabIndex = 0;
            this.label45.Text = "Start up high set point (A)";
            //
            // maskedTextBoxStartupHiSetpoint
            //
            this.maskedTextBoxStartupHiSetpoint.Anchor = AnchorStyles.Left;
            this.maskedTextBoxStartupHiSetpoint.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maskedTextBoxStartupHiSetpoint.Location = new System.Drawing.Point(186, 3);
            this.maskedTextBoxStartupHiSetpoint.Name = "maskedTextBoxStartupHiSetpoint";
            this.maskedTextBoxStartupHiSetpoint.Size = new System.Drawing.Size(62, 21);
            this.maskedTextBoxStartupHiSetpoint.TabIndex = 2;
            this.maskedTextBoxStartupHiSetpoint.Text = "0";
            this.maskedTextBoxStartupHiSetpoint.TextChanged += new System.EventHandler(this.maskedTextBoxStartupHiSetpoint_TextChanged);
            //
            // label47
            //
            this.label47.Anchor = AnchorStyles.Left;
            this.label47.AutoSize = true;
            this.label47.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label47.Location = new System.Drawing.Point(3, 31);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(138, 15);
            this.label47.TabIndex = 8;
            this.label47.Text = "Start up low set point (A)";
            //
            // maskedTextBoxStartupLowSetpoint
            //
            this.maskedTextBoxStartupLowSetpoint.Anchor = AnchorStyles.Left;
            this.maskedTextBoxStartupLowSetpoint.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maskedTextBoxStartupLowSetpoint.Location = new System.Drawing.Point(186, 29);
            this.maskedTextBoxStartupLowSetpoint.Name = "maskedTextBoxStartupLowSetpoint";
            this.maskedTextBoxStartupLowSetpoint.Size = new System.Drawing.Size(62, 21);
            this.maskedTextBoxStartupLowSetpoint.TabIndex = 9;
            this.maskedTextBoxStartupLowSetpoint.Text = "0";
            this.maskedTextBoxStartupLowSetpoint.TextChanged += new System.EventHandler(this.maskedTextBoxStartupLoSetpoint_TextChanged);
            //
            // checkBoxEnableStartupSetpoints
            //
            this.checkBoxEnableStartupSetpoints.AutoSize = true;
            this.checkBoxEnableStartupSetpoints.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxEnableStartupSetpoints.Location = new System.Drawing.Point(3, 81);
            this.checkBoxEnableStartupSetpoints.Name = "checkBoxEnableStartupSetpoints";
            this.checkBoxEnableStartupSetpoints.Size = new System.Drawing.Size(157, 20);
            this.checkBoxEnableStartupSetpoints.TabIndex = 4;
            this.checkBoxEnableStartupSetpoints.Text = "Enable startup setpoints";
            this.checkBoxEnableStartupSetpoints.UseVisualStyleBackColor = true;
            this.checkBoxEnableStartupSetpoints.CheckedChanged += new System.EventHandler(this.checkBoxEnableStartupSetpoints_CheckedChanged);
            //
            // tableLayoutPanel3
            //
            this.tableLayoutPanel3.BackColor = System.Drawing.SystemColors.Control;
            this.tableLayoutPanel3.ColumnCount = 3;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 222F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 99F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableLayoutPanel3.Controls.Add(this.labelVSDControlEnable, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.checkBoxVSDControlEnabled, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.labelCleanCycleLogging, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.checkBoxCleanCycleLogging, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.labelSoftStartDelay, 0, 3);
            this.tableLayoutPanel3.Controls.Add(this.maskedTBSoftStartDelay, 1, 3);
            this.tableLayoutPanel3.Controls.Add(this.maskedTextBoxAntiRaggingStartDelay, 1, 2);
            this.tableLayoutPanel3.Controls.Add(this.labelAntiRaggingStartDelay, 0, 2);
            this.tableLayoutPanel3.Location = new System.Drawing.Point(17, 15);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 6;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(325, 159);
            this.tableLayoutPanel3.TabIndex = 2;
            //
            // labelVSDControlEnable
            //
            this.labelVSDControlEnable.Anchor = AnchorStyles.Left;
            this.labelVSDControlEnable.AutoSize = true;
            this.labelVSDControlEnable.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelVSDControlEnable.Location = new System.Drawing.Point(3, 6);
            this.labelVSDControlEnable.Name = "labelVSDControlEnable";
            this.labelVSDControlEnable.Size = new System.Drawing.Size(122, 15);
            this.labelVSDControlEnable.TabIndex = 15;
            this.labelVSDControlEnable.Text = "VSD Control Enabled";
            //
            // checkBoxVSDControlEnabled
            //
            this.checkBoxVSDControlEnabled.Anchor = AnchorStyles.Left;
            this.checkBoxVSDControlEnabled.AutoSize = true;
            this.checkBoxVSDControlEnabled.Location = new System.Drawing.Point(225, 7);
            this.checkBoxVSDControlEnabled.Name = "checkBoxVSDControlEnabled";
            this.checkBoxVSDControlEnabled.Size = new System.Drawing.Size(15, 14);
            this.checkBoxVSDControlEnabled.TabIndex = 16;
            this.checkBoxVSDControlEnabled.UseVisualStyleBackColor = true;
            this.checkBoxVSDControlEnabled.CheckedChanged += new System.EventHandler(this.checkBoxVSDControlEnabled_CheckedChanged);
            //
            // labelCleanCycleLogging
            //
            this.labelCleanCycleLogging.Anchor = AnchorStyles.Left;
            this.labelCleanCycleLogging.AutoSize = true;
            this.labelCleanCycleLogging.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCleanCycleLogging.Location = new System.Drawing.Point(3, 34);
            this.labelCleanCycleLogging.Name = "labelCleanCycleLogging";
            this.labelCleanCycleLogging.Size = new System.Drawing.Size(168, 15);
            this.labelCleanCycleLogging.TabIndex = 17;
            this.labelCleanCycleLogging.Text = "Clean Cycle Logging Enabled";
            //
            // checkBoxCleanCycleLogging
            //
            this.checkBoxCleanCycleLogging.Anchor = AnchorStyles.Left;
            this.checkBoxCleanCycleLogging.AutoSize = true;
            this.checkBoxCleanCycleLogging.Location = new System.Drawing.Point(225, 35);
            this.checkBoxCleanCycleLogging.Name = "checkBoxCleanCycleLogging";
            this.checkBoxCleanCycleLogging.Size = new System.Drawing.Size(15, 14);
            this.checkBoxCleanCycleLogging.TabIndex = 18;
            this.checkBoxCleanCycleLogging.UseVisualStyleBackColor = true;
            this.checkBoxCleanCycleLogging.CheckedChanged += new System.EventHandler(this.checkBoxCleanCycleLogging_CheckedChanged);
            //
            // maskedTextBoxAntiRaggingStartDelay
            //
            this.maskedTextBoxAntiRaggingStartDelay.Anchor = AnchorStyles.Left;
            this.maskedTextBoxAntiRaggingStartDelay.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maskedTextBoxAntiRaggingStartDelay.Location = new System.Drawing.Point(225, 59);
            this.maskedTextBoxAntiRaggingStartDelay.Name = "maskedTextBoxAntiRaggingStartDelay";
            this.maskedTextBoxAntiRaggingStartDelay.Size = new System.Drawing.Size(74, 21);
            this.maskedTextBoxAntiRaggingStartDelay.TabIndex = 20;
            this.maskedTextBoxAntiRaggingStartDelay.Text = "0";
            this.maskedTextBoxAntiRaggingStartDelay.TextChanged += new System.EventHandler(this.maskedTextBoxAntiRaggingStartDelay_TextChanged);
            //
            // labelAntiRaggingStartDelay
            //
            this.labelAntiRaggingStartDelay.Anchor = AnchorStyles.Left;
            this.labelAntiRaggingStartDelay.AutoSize = true;
            this.labelAntiRaggingStartDelay.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAntiRaggingStartDelay.Location = new System.Drawing.Point(3, 62);
            this.labelAntiRaggingStartDelay.Name = "labelAntiRaggingStartDelay";
            this.labelAntiRaggingStartDelay.Size = new System.Drawing.Size(205, 15);
            this.labelAntiRaggingStartDelay.TabIndex = 20;
            this.labelAntiRaggingStartDelay.Text = "Anti-Ragging/Logging Start Delay (s)";
            //
            // tabPageTimings
            //
            this.tabPageTimings.Controls.Add(this.checkBoxVelviriaSeparateTimings);
            this.tabPageTimings.Controls.Add(this.tableLayoutPanelHiLoCleans);
            this.tabPageTimings.Controls.Add(this.panelCombined);
            this.tabPageTimings.Controls.Add(this.panel13);
            this.tabPageTimings.Controls.Add(this.panelSeparateTimingPanel);
            this.tabPageTimings.Location = new System.Drawing.Point(4, 27);
            this.tabPageTimings.Name = "tabPageTimings";
            this.tabPageTimings.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageTimings.Size = new System.Drawing.Size(768, 291);
            this.tabPageTimings.TabIndex = 7;
            this.tabPageTimings.Text = "Separate Timings";
            this.tabPageTimings.UseVisualStyleBackColor = true;
            this.tabPageTimings.Enter += new System.EventHandler(this.tabPageTimings_Enter);
            //
            // checkBoxVelviriaSeparateTimings
            //
            this.checkBoxVelviriaSeparateTimings.Anchor = AnchorStyles.Left;
            this.checkBoxVelviriaSeparateTimings.AutoSize = true;
            this.checkBoxVelviriaSeparateTimings.Location = new System.Drawing.Point(6, 163);
            this.checkBoxVelviriaSeparateTimings.Name = "checkBoxVelviriaSeparateTimings";
            this.checkBoxVelviriaSeparateTimings.Size = new System.Drawing.Size(246, 20);
            this.checkBoxVelviriaSeparateTimings.TabIndex = 22;
            this.checkBoxVelviriaSeparateTimings.Text = "Enable separate hi && lo sp timings";
            this.checkBoxVelviriaSeparateTimings.UseVisualStyleBackColor = true;
            this.checkBoxVelviriaSeparateTimings.Visible = false;
            //
            // tableLayoutPanelHiLoCleans
            //
            this.tableLayoutPanelHiLoCleans.BackColor = System.Drawing.SystemColors.Control;
            this.tableLayoutPanelHiLoCleans.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tableLayoutPanelHiLoCleans.ColumnCount = 4;
            this.tableLayoutPanelHiLoCleans.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 152F));
            this.tableLayoutPanelHiLoCleans.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 112F));
            this.tableLayoutPanelHiLoCleans.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 147F));
            this.tableLayoutPanelHiLoCleans.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableLayoutPanelHiLoCleans.Controls.Add(this.maskedTextBoxLowCleans, 1, 1);
            this.tableLayoutPanelHiLoCleans.Controls.Add(this.label49, 0, 0);
            this.tableLayoutPanelHiLoCleans.Controls.Add(this.maskedTextBoxHighSPCleans, 1, 0);
            this.tableLayoutPanelHiLoCleans.Controls.Add(this.label50, 0, 1);
            this.tableLayoutPanelHiLoCleans.Location = new System.Drawing.Point(466, 183);
            this.tableLayoutPanelHiLoCleans.Name = "tableLayoutPanelHiLoCleans";
            this.tableLayoutPanelHiLoCleans.RowCount = 4;
            this.tableLayoutPanelHiLoCleans.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanelHiLoCleans.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanelHiLoCleans.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanelHiLoCleans.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            this.tableLayoutPanelHiLoCleans.Size = new System.Drawing.Size(279, 85);
            this.tableLayoutPanelHiLoCleans.TabIndex = 23;
            this.tableLayoutPanelHiLoCleans.Visible = false;
            //
            // maskedTextBoxLowCleans
            //
            this.maskedTextBoxLowCleans.Anchor = AnchorStyles.Left;
            this.maskedTextBoxLowCleans.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maskedTextBoxLowCleans.Location = new System.Drawing.Point(155, 46);
            this.maskedTextBoxLowCleans.Name = "maskedTextBoxLowCleans";
            this.maskedTextBoxLowCleans.ReadOnly = true;
            this.maskedTextBoxLowCleans.Size = new System.Drawing.Size(90, 21);
            this.maskedTextBoxLowCleans.TabIndex = 24;
            this.maskedTextBoxLowCleans.Text = "0";
            //
            // label49
            //
            this.label49.Anchor = AnchorStyles.Left;
            this.label49.AutoSize = true;
            this.label49.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label49.Location = new System.Drawing.Point(3, 11);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(93, 15);
            this.label49.TabIndex = 0;
            this.label49.Text = "High SP Cleans";
            //
            // maskedTextBoxHighSPCleans
            //
            this.maskedTextBoxHighSPCleans.Anchor = AnchorStyles.Left;
            this.maskedTextBoxHighSPCleans.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maskedTextBoxHighSPCleans.Location = new System.Drawing.Point(155, 8);
            this.maskedTextBoxHighSPCleans.Name = "maskedTextBoxHighSPCleans";
            this.maskedTextBoxHighSPCleans.ReadOnly = true;
            this.maskedTextBoxHighSPCleans.Size = new System.Drawing.Size(90, 21);
            this.maskedTextBoxHighSPCleans.TabIndex = 2;
            this.maskedTextBoxHighSPCleans.Text = "0";
            //
            // label50
            //
            this.label50.Anchor = AnchorStyles.Left;
            this.label50.AutoSize = true;
            this.label50.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label50.Location = new System.Drawing.Point(3, 49);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(90, 15);
            this.label50.TabIndex = 3;
            this.label50.Text = "Low SP Cleans";
            //
            // panelCombined
            //
            this.panelCombined.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelCombined.Controls.Add(this.tableLayoutPanelCombined);
            this.panelCombined.Location = new System.Drawing.Point(16, 191);
            this.panelCombined.Name = "panelCombined";
            this.panelCombined.Size = new System.Drawing.Size(427, 91);
            this.panelCombined.TabIndex = 22;
            this.panelCombined.Visible = false;
            //
            // tableLayoutPanelCombined
            //
            this.tableLayoutPanelCombined.BackColor = System.Drawing.SystemColors.Control;
            this.tableLayoutPanelCombined.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tableLayoutPanelCombined.ColumnCount = 4;
            this.tableLayoutPanelCombined.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 152F));
            this.tableLayoutPanelCombined.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 112F));
            this.tableLayoutPanelCombined.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 147F));
            this.tableLayoutPanelCombined.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableLayoutPanelCombined.Controls.Add(this.label48, 0, 0);
            this.tableLayoutPanelCombined.Controls.Add(this.combinedCleansPlaceholder, 1, 0);
            this.tableLayoutPanelCombined.Controls.Add(this.combinedActionPlaceHolder, 2, 0);
            this.tableLayoutPanelCombined.Controls.Add(this.combinedAlarmModePlaceholder, 2, 1);
            this.tableLayoutPanelCombined.Controls.Add(this.label46, 0, 1);
            this.tableLayoutPanelCombined.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanelCombined.Name = "tableLayoutPanelCombined";
            this.tableLayoutPanelCombined.RowCount = 4;
            this.tableLayoutPanelCombined.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanelCombined.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanelCombined.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanelCombined.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            this.tableLayoutPanelCombined.Size = new System.Drawing.Size(419, 90);
            this.tableLayoutPanelCombined.TabIndex = 1;
            //
            // label48
            //
            this.label48.Anchor = AnchorStyles.Left;
            this.label48.AutoSize = true;
            this.label48.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label48.Location = new System.Drawing.Point(3, 4);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(144, 30);
            this.label48.TabIndex = 0;
            this.label48.Text = "Combined cleans before Trip/Alarm";
            //
            // combinedCleansPlaceholder
            //
            this.combinedCleansPlaceholder.Anchor = AnchorStyles.Left;
            this.combinedCleansPlaceholder.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.combinedCleansPlaceholder.Location = new System.Drawing.Point(155, 8);
            this.combinedCleansPlaceholder.Name = "combinedCleansPlaceholder";
            this.combinedCleansPlaceholder.Size = new System.Drawing.Size(64, 21);
            this.combinedCleansPlaceholder.TabIndex = 2;
            this.combinedCleansPlaceholder.Text = "0";
            //
            // combinedActionPlaceHolder
            //
            this.combinedActionPlaceHolder.Anchor = AnchorStyles.Left;
            this.combinedActionPlaceHolder.BackColor = System.Drawing.SystemColors.Control;
            this.combinedActionPlaceHolder.ColumnCount = 2;
            this.combinedActionPlaceHolder.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 64F));
            this.combinedActionPlaceHolder.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 64F));
            this.combinedActionPlaceHolder.Controls.Add(this.radioButton1, 1, 0);
            this.combinedActionPlaceHolder.Controls.Add(this.radioButton2, 0, 0);
            this.combinedActionPlaceHolder.Location = new System.Drawing.Point(267, 6);
            this.combinedActionPlaceHolder.Name = "combinedActionPlaceHolder";
            this.combinedActionPlaceHolder.RowCount = 1;
            this.combinedActionPlaceHolder.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.combinedActionPlaceHolder.Size = new System.Drawing.Size(119, 26);
            this.combinedActionPlaceHolder.TabIndex = 24;
            //
            // radioButton1
            //
            this.radioButton1.Anchor = AnchorStyles.Left;
            this.radioButton1.AutoSize = true;
            this.radioButton1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton1.Location = new System.Drawing.Point(67, 4);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(46, 20);
            this.radioButton1.TabIndex = 3;
            this.radioButton1.Text = "Trip";
            this.radioButton1.UseVisualStyleBackColor = true;
            //
            // radioButton2
            //
            this.radioButton2.Anchor = AnchorStyles.Left;
            this.radioButton2.AutoSize = true;
            this.radioButton2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton2.Location = new System.Drawing.Point(3, 4);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(57, 20);
            this.radioButton2.TabIndex = 2;
            this.radioButton2.Text = "Alarm";
            this.radioButton2.UseVisualStyleBackColor = true;
            //
            // combinedAlarmModePlaceholder
            //
            this.combinedAlarmModePlaceholder.Anchor = AnchorStyles.Left;
            this.combinedAlarmModePlaceholder.DropDownStyle = ComboBoxStyle.DropDownList;
            this.combinedAlarmModePlaceholder.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.combinedAlarmModePlaceholder.FormattingEnabled = true;
            this.combinedAlarmModePlaceholder.Location = new System.Drawing.Point(267, 45);
            this.combinedAlarmModePlaceholder.Name = "combinedAlarmModePlaceholder";
            this.combinedAlarmModePlaceholder.Size = new System.Drawing.Size(141, 23);
            this.combinedAlarmModePlaceholder.TabIndex = 4;
            //
            // label46
            //
            this.label46.Anchor = AnchorStyles.Left;
            this.label46.AutoSize = true;
            this.label46.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label46.Location = new System.Drawing.Point(3, 42);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(115, 30);
            this.label46.TabIndex = 3;
            this.label46.Text = "Combined  cleans.  Alarm mode config";
            //
            // panel13
            //
            this.panel13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel13.Controls.Add(this.tableLayoutPanelSeparateActions);
            this.panel13.Location = new System.Drawing.Point(6, 3);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(427, 154);
            this.panel13.TabIndex = 21;
            //
            // tableLayoutPanelSeparateActions
            //
            this.tableLayoutPanelSeparateActions.BackColor = System.Drawing.SystemColors.Control;
            this.tableLayoutPanelSeparateActions.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tableLayoutPanelSeparateActions.ColumnCount = 4;
            this.tableLayoutPanelSeparateActions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 152F));
            this.tableLayoutPanelSeparateActions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 136F));
            this.tableLayoutPanelSeparateActions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 123F));
            this.tableLayoutPanelSeparateActions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableLayoutPanelSeparateActions.Controls.Add(this.tableLayoutPanelSepLoSPAction, 2, 2);
            this.tableLayoutPanelSeparateActions.Controls.Add(this.maskedTBHiNumberBeforeTrip, 1, 1);
            this.tableLayoutPanelSeparateActions.Controls.Add(this.label38, 0, 3);
            this.tableLayoutPanelSeparateActions.Controls.Add(this.comboBoxCleanAlarmModeHiLoConfig, 1, 3);
            this.tableLayoutPanelSeparateActions.Controls.Add(this.labelTooManyAlarmsHiSP, 1, 0);
            this.tableLayoutPanelSeparateActions.Controls.Add(this.label39, 0, 1);
            this.tableLayoutPanelSeparateActions.Controls.Add(this.labelTooManyAlarmsLoSP, 2, 0);
            this.tableLayoutPanelSeparateActions.Controls.Add(this.label40, 0, 2);
            this.tableLayoutPanelSeparateActions.Controls.Add(this.tableLayoutPanelSepHiSPAction, 1, 2);
            this.tableLayoutPanelSeparateActions.Controls.Add(this.maskedTBLoNumberBeforeTrip, 2, 1);
            this.tableLayoutPanelSeparateActions.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanelSeparateActions.Name = "tableLayoutPanelSeparateActions";
            this.tableLayoutPanelSeparateActions.RowCount = 5;
            this.tableLayoutPanelSeparateActions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanelSeparateActions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanelSeparateActions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanelSeparateActions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanelSeparateActions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanelSeparateActions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelSeparateActions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelSeparateActions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelSeparateActions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelSeparateActions.Size = new System.Drawing.Size(419, 150);
            this.tableLayoutPanelSeparateActions.TabIndex = 0;
            //
            // tableLayoutPanelSepLoSPAction
            //
            this.tableLayoutPanelSepLoSPAction.Anchor = AnchorStyles.Left;
            this.tableLayoutPanelSepLoSPAction.BackColor = System.Drawing.SystemColors.Control;
            this.tableLayoutPanelSepLoSPAction.ColumnCount = 2;
            this.tableLayoutPanelSepLoSPAction.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 64F));
            this.tableLayoutPanelSepLoSPAction.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 64F));
            this.tableLayoutPanelSepLoSPAction.Controls.Add(this.radioButtonLoCleanTrip, 1, 0);
            this.tableLayoutPanelSepLoSPAction.Controls.Add(this.radioButtonLoCleanAlarm, 0, 0);
            this.tableLayoutPanelSepLoSPAction.Location = new System.Drawing.Point(291, 82);
            this.tableLayoutPanelSepLoSPAction.Name = "tableLayoutPanelSepLoSPAction";
            this.tableLayoutPanelSepLoSPAction.RowCount = 1;
            this.tableLayoutPanelSepLoSPAction.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanelSepLoSPAction.Size = new System.Drawing.Size(117, 26);
            this.tableLayoutPanelSepLoSPAction.TabIndex = 4;
            //
            // radioButtonLoCleanTrip
            //
            this.radioButtonLoCleanTrip.Anchor = AnchorStyles.Left;
            this.radioButtonLoCleanTrip.AutoSize = true;
            this.radioButtonLoCleanTrip.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonLoCleanTrip.Location = new System.Drawing.Point(67, 4);
            this.radioButtonLoCleanTrip.Name = "radioButtonLoCleanTrip";
            this.radioButtonLoCleanTrip.Size = new System.Drawing.Size(46, 20);
            this.radioButtonLoCleanTrip.TabIndex = 3;
            this.radioButtonLoCleanTrip.Text = "Trip";
            this.radioButtonLoCleanTrip.UseVisualStyleBackColor = true;
            //
            // radioButtonLoCleanAlarm
            //
            this.radioButtonLoCleanAlarm.Anchor = AnchorStyles.Left;
            this.radioButtonLoCleanAlarm.AutoSize = true;
            this.radioButtonLoCleanAlarm.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonLoCleanAlarm.Location = new System.Drawing.Point(3, 4);
            this.radioButtonLoCleanAlarm.Name = "radioButtonLoCleanAlarm";
            this.radioButtonLoCleanAlarm.Size = new System.Drawing.Size(57, 20);
            this.radioButtonLoCleanAlarm.TabIndex = 2;
            this.radioButtonLoCleanAlarm.Text = "Alarm";
            this.radioButtonLoCleanAlarm.UseVisualStyleBackColor = true;
            this.radioButtonLoCleanAlarm.CheckedChanged += new System.EventHandler(this.radioButtonLoCleanAlarm_CheckedChanged);
            //
            // maskedTBHiNumberBeforeTrip
            //
            this.maskedTBHiNumberBeforeTrip.Anchor = AnchorStyles.Left;
            this.maskedTBHiNumberBeforeTrip.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maskedTBHiNumberBeforeTrip.Location = new System.Drawing.Point(155, 46);
            this.maskedTBHiNumberBeforeTrip.Name = "maskedTBHiNumberBeforeTrip";
            this.maskedTBHiNumberBeforeTrip.Size = new System.Drawing.Size(64, 21);
            this.maskedTBHiNumberBeforeTrip.TabIndex = 0;
            this.maskedTBHiNumberBeforeTrip.Text = "0";
            this.maskedTBHiNumberBeforeTrip.TextChanged += new System.EventHandler(this.maskedTBHiNumberBeforeTrip_TextChanged);
            //
            // label38
            //
            this.label38.Anchor = AnchorStyles.Left;
            this.label38.AutoSize = true;
            this.label38.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label38.Location = new System.Drawing.Point(3, 125);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(110, 15);
            this.label38.TabIndex = 3;
            this.label38.Text = "Alarm mode config";
            //
            // comboBoxCleanAlarmModeHiLoConfig
            //
            this.comboBoxCleanAlarmModeHiLoConfig.Anchor = AnchorStyles.Left;
            this.comboBoxCleanAlarmModeHiLoConfig.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxCleanAlarmModeHiLoConfig.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxCleanAlarmModeHiLoConfig.FormattingEnabled = true;
            this.comboBoxCleanAlarmModeHiLoConfig.Location = new System.Drawing.Point(155, 121);
            this.comboBoxCleanAlarmModeHiLoConfig.Name = "comboBoxCleanAlarmModeHiLoConfig";
            this.comboBoxCleanAlarmModeHiLoConfig.Size = new System.Drawing.Size(129, 23);
            this.comboBoxCleanAlarmModeHiLoConfig.TabIndex = 5;
            this.comboBoxCleanAlarmModeHiLoConfig.SelectedIndexChanged += new System.EventHandler(this.comboBoxCleanAlarmModeConfig_SelectedIndexChanged);
            //
            // labelTooManyAlarmsHiSP
            //
            this.labelTooManyAlarmsHiSP.Anchor = AnchorStyles.Left;
            this.labelTooManyAlarmsHiSP.AutoSize = true;
            this.labelTooManyAlarmsHiSP.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTooManyAlarmsHiSP.Location = new System.Drawing.Point(155, 11);
            this.labelTooManyAlarmsHiSP.Name = "labelTooManyAlarmsHiSP";
            this.labelTooManyAlarmsHiSP.Size = new System.Drawing.Size(82, 15);
            this.labelTooManyAlarmsHiSP.TabIndex = 22;
            this.labelTooManyAlarmsHiSP.Text = "High set point";
            //
            // label39
            //
            this.label39.Anchor = AnchorStyles.Left;
            this.label39.AutoSize = true;
            this.label39.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label39.Location = new System.Drawing.Point(3, 49);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(142, 15);
            this.label39.TabIndex = 0;
            this.label39.Text = "Cleans before Trip/Alarm";
            //
            // labelTooManyAlarmsLoSP
            //
            this.labelTooManyAlarmsLoSP.Anchor = AnchorStyles.Left;
            this.labelTooManyAlarmsLoSP.AutoSize = true;
            this.labelTooManyAlarmsLoSP.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTooManyAlarmsLoSP.Location = new System.Drawing.Point(291, 11);
            this.labelTooManyAlarmsLoSP.Name = "labelTooManyAlarmsLoSP";
            this.labelTooManyAlarmsLoSP.Size = new System.Drawing.Size(79, 15);
            this.labelTooManyAlarmsLoSP.TabIndex = 23;
            this.labelTooManyAlarmsLoSP.Text = "Low set point";
            //
            // label40
            //
            this.label40.Anchor = AnchorStyles.Left;
            this.label40.AutoSize = true;
            this.label40.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label40.Location = new System.Drawing.Point(3, 87);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(40, 15);
            this.label40.TabIndex = 0;
            this.label40.Text = "Action";
            //
            // tableLayoutPanelSepHiSPAction
            //
            this.tableLayoutPanelSepHiSPAction.Anchor = AnchorStyles.Left;
            this.tableLayoutPanelSepHiSPAction.BackColor = System.Drawing.SystemColors.Control;
            this.tableLayoutPanelSepHiSPAction.ColumnCount = 2;
            this.tableLayoutPanelSepHiSPAction.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 64F));
            this.tableLayoutPanelSepHiSPAction.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 69F));
            this.tableLayoutPanelSepHiSPAction.Controls.Add(this.radioButtonHiCleanTrip, 1, 0);
            this.tableLayoutPanelSepHiSPAction.Controls.Add(this.radioButtonHiCleanAlarm, 0, 0);
            this.tableLayoutPanelSepHiSPAction.Location = new System.Drawing.Point(155, 82);
            this.tableLayoutPanelSepHiSPAction.Name = "tableLayoutPanelSepHiSPAction";
            this.tableLayoutPanelSepHiSPAction.RowCount = 1;
            this.tableLayoutPanelSepHiSPAction.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanelSepHiSPAction.Size = new System.Drawing.Size(130, 26);
            this.tableLayoutPanelSepHiSPAction.TabIndex = 3;
            //
            // radioButtonHiCleanTrip
            //
            this.radioButtonHiCleanTrip.Anchor = AnchorStyles.Left;
            this.radioButtonHiCleanTrip.AutoSize = true;
            this.radioButtonHiCleanTrip.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonHiCleanTrip.Location = new System.Drawing.Point(67, 4);
            this.radioButtonHiCleanTrip.Name = "radioButtonHiCleanTrip";
            this.radioButtonHiCleanTrip.Size = new System.Drawing.Size(46, 20);
            this.radioButtonHiCleanTrip.TabIndex = 1;
            this.radioButtonHiCleanTrip.Text = "Trip";
            this.radioButtonHiCleanTrip.UseVisualStyleBackColor = true;
            //
            // radioButtonHiCleanAlarm
            //
            this.radioButtonHiCleanAlarm.Anchor = AnchorStyles.Left;
            this.radioButtonHiCleanAlarm.AutoSize = true;
            this.radioButtonHiCleanAlarm.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonHiCleanAlarm.Location = new System.Drawing.Point(3, 4);
            this.radioButtonHiCleanAlarm.Name = "radioButtonHiCleanAlarm";
            this.radioButtonHiCleanAlarm.Size = new System.Drawing.Size(57, 20);
            this.radioButtonHiCleanAlarm.TabIndex = 0;
            this.radioButtonHiCleanAlarm.Text = "Alarm";
            this.radioButtonHiCleanAlarm.UseVisualStyleBackColor = true;
            this.radioButtonHiCleanAlarm.CheckedChanged += new System.EventHandler(this.radioButtonHiCleanAlarm_CheckedChanged);
            //
            // maskedTBLoNumberBeforeTrip
            //
            this.maskedTBLoNumberBeforeTrip.Anchor = AnchorStyles.Left;
            this.maskedTBLoNumberBeforeTrip.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maskedTBLoNumberBeforeTrip.Location = new System.Drawing.Point(291, 46);
            this.maskedTBLoNumberBeforeTrip.Name = "maskedTBLoNumberBeforeTrip";
            this.maskedTBLoNumberBeforeTrip.Size = new System.Drawing.Size(64, 21);
            this.maskedTBLoNumberBeforeTrip.TabIndex = 1;
            this.maskedTBLoNumberBeforeTrip.Text = "0";
            this.maskedTBLoNumberBeforeTrip.TextChanged += new System.EventHandler(this.maskedTBLoNumberBeforeTrip_TextChanged);
            //
            // panelSeparateTimingPanel
            //
            this.panelSeparateTimingPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelSeparateTimingPanel.Controls.Add(this.tableLayoutPanelSeparateTimings);
            this.panelSeparateTimingPanel.Location = new System.Drawing.Point(439, 3);
            this.panelSeparateTimingPanel.Name = "panelSeparateTimingPanel";
            this.panelSeparateTimingPanel.Size = new System.Drawing.Size(323, 173);
            this.panelSeparateTimingPanel.TabIndex = 20;
            //
            // tableLayoutPanelSeparateTimings
            //
            this.tableLayoutPanelSeparateTimings.BackColor = System.Drawing.SystemColors.Control;
            this.tableLayoutPanelSeparateTimings.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tableLayoutPanelSeparateTimings.ColumnCount = 4;
            this.tableLayoutPanelSeparateTimings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tableLayoutPanelSeparateTimings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanelSeparateTimings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanelSeparateTimings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelSeparateTimings.Controls.Add(this.maskedTextBoxLoSPCleanCycles, 2, 5);
            this.tableLayoutPanelSeparateTimings.Controls.Add(this.maskedTextBoxLoSPStopTime, 2, 4);
            this.tableLayoutPanelSeparateTimings.Controls.Add(this.maskedTextBoxLoSPReverseTime, 2, 3);
            this.tableLayoutPanelSeparateTimings.Controls.Add(this.maskedTextBoxLoSPForwardTime, 2, 2);
            this.tableLayoutPanelSeparateTimings.Controls.Add(this.maskedTextBoxLoSPDebounce, 2, 1);
            this.tableLayoutPanelSeparateTimings.Controls.Add(this.label42, 2, 0);
            this.tableLayoutPanelSeparateTimings.Controls.Add(this.label41, 1, 0);
            this.tableLayoutPanelSeparateTimings.Controls.Add(this.label33, 0, 1);
            this.tableLayoutPanelSeparateTimings.Controls.Add(this.maskedTextBoxHiSPDebounce, 1, 1);
            this.tableLayoutPanelSeparateTimings.Controls.Add(this.label34, 0, 2);
            this.tableLayoutPanelSeparateTimings.Controls.Add(this.maskedTextBoxHiSPForwardTime, 1, 2);
            this.tableLayoutPanelSeparateTimings.Controls.Add(this.label35, 0, 3);
            this.tableLayoutPanelSeparateTimings.Controls.Add(this.maskedTextBoxHiSPReverseTime, 1, 3);
            this.tableLayoutPanelSeparateTimings.Controls.Add(this.label36, 0, 4);
            this.tableLayoutPanelSeparateTimings.Controls.Add(this.maskedTextBoxHiSPCleanCycles, 1, 5);
            this.tableLayoutPanelSeparateTimings.Controls.Add(this.maskedTextBoxHiSPStopTime, 1, 4);
            this.tableLayoutPanelSeparateTimings.Controls.Add(this.label37, 0, 5);
            this.tableLayoutPanelSeparateTimings.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanelSeparateTimings.Name = "tableLayoutPanelSeparateTimings";
            this.tableLayoutPanelSeparateTimings.RowCount = 7;
            this.tableLayoutPanelSeparateTimings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanelSeparateTimings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanelSeparateTimings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanelSeparateTimings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanelSeparateTimings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanelSeparateTimings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanelSeparateTimings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanelSeparateTimings.Size = new System.Drawing.Size(313, 162);
            this.tableLayoutPanelSeparateTimings.TabIndex = 0;
            //
            // maskedTextBoxLoSPCleanCycles
            //
            this.maskedTextBoxLoSPCleanCycles.Anchor = AnchorStyles.Left;
            this.maskedTextBoxLoSPCleanCycles.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maskedTextBoxLoSPCleanCycles.Location = new System.Drawing.Point(223, 133);
            this.maskedTextBoxLoSPCleanCycles.Name = "maskedTextBoxLoSPCleanCycles";
            this.maskedTextBoxLoSPCleanCycles.Size = new System.Drawing.Size(62, 21);
            this.maskedTextBoxLoSPCleanCycles.TabIndex = 9;
            this.maskedTextBoxLoSPCleanCycles.Text = "0";
            this.maskedTextBoxLoSPCleanCycles.TextChanged += new System.EventHandler(this.maskedTextBoxLoSPCleanCycles_TextChanged);
            //
            // maskedTextBoxLoSPStopTime
            //
            this.maskedTextBoxLoSPStopTime.Anchor = AnchorStyles.Left;
            this.maskedTextBoxLoSPStopTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maskedTextBoxLoSPStopTime.Location = new System.Drawing.Point(223, 107);
            this.maskedTextBoxLoSPStopTime.Name = "maskedTextBoxLoSPStopTime";
            this.maskedTextBoxLoSPStopTime.Size = new System.Drawing.Size(62, 21);
            this.maskedTextBoxLoSPStopTime.TabIndex = 7;
            this.maskedTextBoxLoSPStopTime.Text = "0";
            this.maskedTextBoxLoSPStopTime.TextChanged += new System.EventHandler(this.maskedTextBoxLoSPStopTime_TextChanged);
            //
            // maskedTextBoxLoSPReverseTime
            //
            this.maskedTextBoxLoSPReverseTime.Anchor = AnchorStyles.Left;
            this.maskedTextBoxLoSPReverseTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maskedTextBoxLoSPReverseTime.Location = new System.Drawing.Point(223, 81);
            this.maskedTextBoxLoSPReverseTime.Name = "maskedTextBoxLoSPReverseTime";
            this.maskedTextBoxLoSPReverseTime.Size = new System.Drawing.Size(62, 21);
            this.maskedTextBoxLoSPReverseTime.TabIndex = 5;
            this.maskedTextBoxLoSPReverseTime.Text = "0";
            this.maskedTextBoxLoSPReverseTime.TextChanged += new System.EventHandler(this.maskedTextBoxLoSPReverseTime_TextChanged);
            //
            // maskedTextBoxLoSPForwardTime
            //
            this.maskedTextBoxLoSPForwardTime.Anchor = AnchorStyles.Left;
            this.maskedTextBoxLoSPForwardTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maskedTextBoxLoSPForwardTime.Location = new System.Drawing.Point(223, 55);
            this.maskedTextBoxLoSPForwardTime.Name = "maskedTextBoxLoSPForwardTime";
            this.maskedTextBoxLoSPForwardTime.Size = new System.Drawing.Size(62, 21);
            this.maskedTextBoxLoSPForwardTime.TabIndex = 3;
            this.maskedTextBoxLoSPForwardTime.Text = "0";
            this.maskedTextBoxLoSPForwardTime.TextChanged += new System.EventHandler(this.maskedTextBoxLoSPForwardTime_TextChanged);
            //
            // maskedTextBoxLoSPDebounce
            //
            this.maskedTextBoxLoSPDebounce.Anchor = AnchorStyles.Left;
            this.maskedTextBoxLoSPDebounce.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maskedTextBoxLoSPDebounce.Location = new System.Drawing.Point(223, 29);
            this.maskedTextBoxLoSPDebounce.Name = "maskedTextBoxLoSPDebounce";
            this.maskedTextBoxLoSPDebounce.Size = new System.Drawing.Size(62, 21);
            this.maskedTextBoxLoSPDebounce.TabIndex = 1;
            this.maskedTextBoxLoSPDebounce.Text = "0";
            this.maskedTextBoxLoSPDebounce.TextChanged += new System.EventHandler(this.maskedTextBoxLoSPDebounce_TextChanged);
            //
            // label42
            //
            this.label42.Anchor = AnchorStyles.Left;
            this.label42.AutoSize = true;
            this.label42.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label42.Location = new System.Drawing.Point(223, 5);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(79, 15);
            this.label42.TabIndex = 23;
            this.label42.Text = "Low set point";
            //
            // label41
            //
            this.label41.Anchor = AnchorStyles.Left;
            this.label41.AutoSize = true;
            this.label41.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        }
    }
}
