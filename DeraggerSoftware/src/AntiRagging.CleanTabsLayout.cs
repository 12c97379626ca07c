/*
 * Lays out the clean-on-start, timed-clean, anti-ragging and selective-setpoint tabs, setting grid
 * cells, sizes, fonts and event handlers.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.CodeDom;
using System.Drawing;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Timer = System.Threading.Timer;


namespace DeraggerSoftware
{
    public partial class AntiRagging : UserControl
    {
        /// <summary>
        /// Controls must already be constructed, since this only sets their properties, parents and
        /// handlers.
        /// </summary>
        private void InitializeComponentPart3()
        {
            //
            // maskedMeasuredVoltage
            //
            maskedMeasuredVoltage.Anchor = ((AnchorStyles)(AnchorStyles.Left | AnchorStyles.Right));
            maskedMeasuredVoltage.Enabled = false;
            maskedMeasuredVoltage.Location = new Point(108, 29);
            maskedMeasuredVoltage.Name = "maskedMeasuredVoltage";
            maskedMeasuredVoltage.Size = new Size(1, 20);
            maskedMeasuredVoltage.TabIndex = 15;
            //
            // label17
            //
            label17.Anchor = ((AnchorStyles)(AnchorStyles.Left | AnchorStyles.Right));
            label17.AutoSize = true;
            label17.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label17.Location = new Point(3, 58);
            label17.Name = "label17";
            label17.Size = new Size(99, 13);
            label17.TabIndex = 14;
            label17.Text = "Current (A)";
            label17.TextAlign = ContentAlignment.MiddleLeft;
            //
            // maskedTBCurrent2
            //
            maskedTBCurrent2.Anchor = ((AnchorStyles)(AnchorStyles.Left | AnchorStyles.Right));
            maskedTBCurrent2.Enabled = false;
            maskedTBCurrent2.Location = new Point(108, 55);
            maskedTBCurrent2.Name = "maskedTBCurrent2";
            maskedTBCurrent2.Size = new Size(1, 20);
            maskedTBCurrent2.TabIndex = 16;
            tabPageCleanOnStart.Controls.Add(groupBoxOnStartCleans);
            tabPageCleanOnStart.Controls.Add(groupBoxTimedCleans);
            tabPageCleanOnStart.Location = new Point(4, 27);
            tabPageCleanOnStart.Name = "tabPageCleanOnStart";
            tabPageCleanOnStart.Size = new Size(768, 291);
            tabPageCleanOnStart.TabIndex = 3;
            tabPageCleanOnStart.Text = "On Start/Timed cleans";
            tabPageCleanOnStart.UseVisualStyleBackColor = true;
            tabPageCleanOnStart.Enter += tabPageCleanOnStart_Enter;
            //
            // groupBoxOnStartCleans
            //
            groupBoxOnStartCleans.Controls.Add(tableLayoutPanelCleanOnStart);
            groupBoxOnStartCleans.Location = new Point(14, 14);
            groupBoxOnStartCleans.Name = "groupBoxOnStartCleans";
            groupBoxOnStartCleans.Size = new Size(314, 181);
            groupBoxOnStartCleans.TabIndex = 18;
            groupBoxOnStartCleans.TabStop = false;
            groupBoxOnStartCleans.Text = "Clean on start";
            //
            // tableLayoutPanelCleanOnStart
            //
            tableLayoutPanelCleanOnStart.BackColor = SystemColors.Control;
            tableLayoutPanelCleanOnStart.BackgroundImageLayout = ImageLayout.None;
            tableLayoutPanelCleanOnStart.ColumnCount = 2;
            tableLayoutPanelCleanOnStart.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 220F));
            tableLayoutPanelCleanOnStart.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 73F));
            tableLayoutPanelCleanOnStart.Controls.Add(labelCleanOnStartUp, 0, 0);
            tableLayoutPanelCleanOnStart.Controls.Add(checkBoxCleanOnStartUp, 1, 0);
            tableLayoutPanelCleanOnStart.Controls.Add(label2, 0, 1);
            tableLayoutPanelCleanOnStart.Controls.Add(label4, 0, 2);
            tableLayoutPanelCleanOnStart.Controls.Add(label5, 0, 3);
            tableLayoutPanelCleanOnStart.Controls.Add(label6, 0, 4);
            tableLayoutPanelCleanOnStart.Controls.Add(maskedTBCOSReverseTime, 1, 2);
            tableLayoutPanelCleanOnStart.Controls.Add(maskedTBCOSStoppingTime, 1, 3);
            tableLayoutPanelCleanOnStart.Controls.Add(maskedTBCOSNumberOfCycles, 1, 4);
            tableLayoutPanelCleanOnStart.Controls.Add(maskedTBCOSForwardTime, 1, 1);
            tableLayoutPanelCleanOnStart.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            tableLayoutPanelCleanOnStart.Location = new Point(6, 20);
            tableLayoutPanelCleanOnStart.Name = "tableLayoutPanelCleanOnStart";
            tableLayoutPanelCleanOnStart.RowCount = 5;
            tableLayoutPanelCleanOnStart.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanelCleanOnStart.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanelCleanOnStart.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanelCleanOnStart.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanelCleanOnStart.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanelCleanOnStart.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanelCleanOnStart.Size = new Size(293, 154);
            tableLayoutPanelCleanOnStart.TabIndex = 4;
            //
            // labelCleanOnStartUp
            //
            labelCleanOnStartUp.Anchor = AnchorStyles.Left;
            labelCleanOnStartUp.AutoSize = true;
            labelCleanOnStartUp.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            labelCleanOnStartUp.Location = new Point(3, 7);
            labelCleanOnStartUp.Name = "labelCleanOnStartUp";
            labelCleanOnStartUp.Size = new Size(147, 15);
            labelCleanOnStartUp.TabIndex = 1;
            labelCleanOnStartUp.Text = "Clean on start up enabled";
            //
            // checkBoxCleanOnStartUp
            //
            checkBoxCleanOnStartUp.Anchor = AnchorStyles.Left;
            checkBoxCleanOnStartUp.AutoSize = true;
            checkBoxCleanOnStartUp.Location = new Point(223, 8);
            checkBoxCleanOnStartUp.Name = "checkBoxCleanOnStartUp";
            checkBoxCleanOnStartUp.Size = new Size(15, 14);
            checkBoxCleanOnStartUp.TabIndex = 2;
            checkBoxCleanOnStartUp.UseVisualStyleBackColor = true;
            checkBoxCleanOnStartUp.CheckedChanged += checkBoxTrip_CheckedChanged;
            //
            // label2
            //
            label2.Anchor = AnchorStyles.Left;
            label2.AutoSize = true;
            label2.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label2.Location = new Point(3, 37);
            label2.Name = "label2";
            label2.Size = new Size(96, 15);
            label2.TabIndex = 3;
            label2.Text = "Forward time (s)";
            //
            // label4
            //
            label4.Anchor = AnchorStyles.Left;
            label4.AutoSize = true;
            label4.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label4.Location = new Point(3, 67);
            label4.Name = "label4";
            label4.Size = new Size(96, 15);
            label4.TabIndex = 4;
            label4.Text = "Reverse time (s)";
            //
            // label5
            //
            label5.Anchor = AnchorStyles.Left;
            label5.AutoSize = true;
            label5.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label5.Location = new Point(3, 97);
            label5.Name = "label5";
            label5.Size = new Size(100, 15);
            label5.TabIndex = 5;
            label5.Text = "Stopping time (s)";
            //
            // label6
            //
            label6.Anchor = AnchorStyles.Left;
            label6.AutoSize = true;
            label6.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label6.Location = new Point(3, 129);
            label6.Name = "label6";
            label6.Size = new Size(101, 15);
            label6.TabIndex = 6;
            label6.Text = "Number of cycles";
            //
            // maskedTBCOSReverseTime
            //
            maskedTBCOSReverseTime.Anchor = AnchorStyles.Left;
            maskedTBCOSReverseTime.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            maskedTBCOSReverseTime.Location = new Point(223, 64);
            maskedTBCOSReverseTime.Name = "maskedTBCOSReverseTime";
            maskedTBCOSReverseTime.Size = new Size(62, 21);
            maskedTBCOSReverseTime.TabIndex = 8;
            maskedTBCOSReverseTime.Text = "0";
            maskedTBCOSReverseTime.TextChanged += maskedTBCOSReverseTime_TextChanged;
            //
            // maskedTBCOSStoppingTime
            //
            maskedTBCOSStoppingTime.Anchor = AnchorStyles.Left;
            maskedTBCOSStoppingTime.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            maskedTBCOSStoppingTime.Location = new Point(223, 94);
            maskedTBCOSStoppingTime.Name = "maskedTBCOSStoppingTime";
            maskedTBCOSStoppingTime.Size = new Size(62, 21);
            maskedTBCOSStoppingTime.TabIndex = 9;
            maskedTBCOSStoppingTime.Text = "0";
            maskedTBCOSStoppingTime.TextChanged += maskedTBCOSStoppingTime_TextChanged;
            //
            // maskedTBCOSNumberOfCycles
            //
            maskedTBCOSNumberOfCycles.Anchor = AnchorStyles.Left;
            maskedTBCOSNumberOfCycles.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            maskedTBCOSNumberOfCycles.Location = new Point(223, 126);
            maskedTBCOSNumberOfCycles.Name = "maskedTBCOSNumberOfCycles";
            maskedTBCOSNumberOfCycles.Size = new Size(62, 21);
            maskedTBCOSNumberOfCycles.TabIndex = 10;
            maskedTBCOSNumberOfCycles.Text = "0";
            maskedTBCOSNumberOfCycles.TextChanged += maskedTBCOSNumberOfCycles_TextChanged;
            //
            // maskedTBCOSForwardTime
            //
            maskedTBCOSForwardTime.Anchor = AnchorStyles.Left;
            maskedTBCOSForwardTime.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            maskedTBCOSForwardTime.Location = new Point(223, 34);
            maskedTBCOSForwardTime.Name = "maskedTBCOSForwardTime";
            maskedTBCOSForwardTime.Size = new Size(62, 21);
            maskedTBCOSForwardTime.TabIndex = 7;
            maskedTBCOSForwardTime.Text = "0";
            maskedTBCOSForwardTime.TextChanged += maskedTBCOSForwardTime_TextChanged;
            //
            // groupBoxTimedCleans
            //
            groupBoxTimedCleans.Controls.Add(tableLayoutPanelTimedClean);
            groupBoxTimedCleans.Location = new Point(350, 14);
            groupBoxTimedCleans.Name = "groupBoxTimedCleans";
            groupBoxTimedCleans.Size = new Size(253, 90);
            groupBoxTimedCleans.TabIndex = 17;
            groupBoxTimedCleans.TabStop = false;
            groupBoxTimedCleans.Text = "Timed Cleans";
            //
            // tableLayoutPanelTimedClean
            //
            tableLayoutPanelTimedClean.BackColor = SystemColors.Control;
            tableLayoutPanelTimedClean.BackgroundImageLayout = ImageLayout.None;
            tableLayoutPanelTimedClean.ColumnCount = 2;
            tableLayoutPanelTimedClean.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 160F));
            tableLayoutPanelTimedClean.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 79F));
            tableLayoutPanelTimedClean.Controls.Add(checkBoxTimedCleanEnable, 1, 0);
            tableLayoutPanelTimedClean.Controls.Add(maskedTextBoxTimedCleanPeriod, 1, 1);
            tableLayoutPanelTimedClean.Controls.Add(labelTimedClean, 0, 0);
            tableLayoutPanelTimedClean.Controls.Add(label1, 0, 1);
            tableLayoutPanelTimedClean.Location = new Point(6, 20);
            tableLayoutPanelTimedClean.Name = "tableLayoutPanelTimedClean";
            tableLayoutPanelTimedClean.RowCount = 2;
            tableLayoutPanelTimedClean.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanelTimedClean.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanelTimedClean.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanelTimedClean.Size = new Size(239, 63);
            tableLayoutPanelTimedClean.TabIndex = 16;
            //
            // checkBoxTimedCleanEnable
            //
            checkBoxTimedCleanEnable.Anchor = AnchorStyles.Left;
            checkBoxTimedCleanEnable.AutoSize = true;
            checkBoxTimedCleanEnable.Location = new Point(163, 8);
            checkBoxTimedCleanEnable.Name = "checkBoxTimedCleanEnable";
            checkBoxTimedCleanEnable.Size = new Size(15, 14);
            checkBoxTimedCleanEnable.TabIndex = 17;
            checkBoxTimedCleanEnable.UseVisualStyleBackColor = true;
            checkBoxTimedCleanEnable.CheckedChanged += checkBoxTimedCleanEnable_CheckedChanged;
            //
            // maskedTextBoxTimedCleanPeriod
            //
            maskedTextBoxTimedCleanPeriod.Anchor = AnchorStyles.Left;
            maskedTextBoxTimedCleanPeriod.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            maskedTextBoxTimedCleanPeriod.Location = new Point(163, 36);
            maskedTextBoxTimedCleanPeriod.Name = "maskedTextBoxTimedCleanPeriod";
            maskedTextBoxTimedCleanPeriod.Size = new Size(64, 21);
            maskedTextBoxTimedCleanPeriod.TabIndex = 15;
            maskedTextBoxTimedCleanPeriod.Text = "0";
            maskedTextBoxTimedCleanPeriod.TextChanged += maskedTextBoxTimedCleanPeriod_TextChanged;
            //
            // labelTimedClean
            //
            labelTimedClean.Anchor = AnchorStyles.Left;
            labelTimedClean.AutoSize = true;
            labelTimedClean.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            labelTimedClean.Location = new Point(3, 7);
            labelTimedClean.Name = "labelTimedClean";
            labelTimedClean.Size = new Size(116, 15);
            labelTimedClean.TabIndex = 12;
            labelTimedClean.Text = "Timed clean enable";
            //
            // label1
            //
            label1.Anchor = AnchorStyles.Left;
            label1.AutoSize = true;
            label1.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label1.Location = new Point(3, 39);
            label1.Name = "label1";
            label1.Size = new Size(135, 15);
            label1.TabIndex = 14;
            label1.Text = "Timed clean period (m)";
            tabPageNormal.Controls.Add(panelHiLoTimings);
            tabPageNormal.Controls.Add(panel6);
            tabPageNormal.Controls.Add(panel5);
            tabPageNormal.Controls.Add(panelRunStop);
            tabPageNormal.Controls.Add(panelCleanMonitor);
            tabPageNormal.Controls.Add(panelAntiRaggingParams);
            tabPageNormal.Controls.Add(panelRTAntiRagging);
            tabPageNormal.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            tabPageNormal.Location = new Point(4, 27);
            tabPageNormal.Name = "tabPageNormal";
            tabPageNormal.Padding = new Padding(3);
            tabPageNormal.Size = new Size(768, 291);
            tabPageNormal.TabIndex = 0;
            tabPageNormal.Text = "Anti Ragging";
            tabPageNormal.UseVisualStyleBackColor = true;
            tabPageNormal.Enter += tabPageAntiRagging_Enter;
            //
            // panelHiLoTimings
            //
            panelHiLoTimings.BorderStyle = BorderStyle.FixedSingle;
            panelHiLoTimings.Controls.Add(tableLayoutPanel4);
            panelHiLoTimings.Location = new Point(264, 140);
            panelHiLoTimings.Name = "panelHiLoTimings";
            panelHiLoTimings.Size = new Size(208, 145);
            panelHiLoTimings.TabIndex = 17;
            //
            // tableLayoutPanel4
            //
            tableLayoutPanel4.BackColor = SystemColors.Control;
            tableLayoutPanel4.BackgroundImageLayout = ImageLayout.None;
            tableLayoutPanel4.ColumnCount = 2;
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 127F));
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 79F));
            tableLayoutPanel4.Controls.Add(labelDebounce, 0, 0);
            tableLayoutPanel4.Controls.Add(maskedTextBoxIndicTimeout, 1, 5);
            tableLayoutPanel4.Controls.Add(maskedTBDebounce, 1, 0);
            tableLayoutPanel4.Controls.Add(maskedTextBoxCleanRequested, 0, 5);
            tableLayoutPanel4.Controls.Add(labelForwardTime, 0, 1);
            tableLayoutPanel4.Controls.Add(maskedTBForwardTime, 1, 1);
            tableLayoutPanel4.Controls.Add(labelReverseTime, 0, 2);
            tableLayoutPanel4.Controls.Add(maskedTBReverseTime, 1, 2);
            tableLayoutPanel4.Controls.Add(labelStoppingTime, 0, 3);
            tableLayoutPanel4.Controls.Add(maskedTBNumberOfCycles, 1, 4);
            tableLayoutPanel4.Controls.Add(maskedTBStoppingTime, 1, 3);
            tableLayoutPanel4.Controls.Add(labelNumberOfCycles, 0, 4);
            tableLayoutPanel4.Location = new Point(3, 3);
            tableLayoutPanel4.Name = "tableLayoutPanel4";
            tableLayoutPanel4.RowCount = 6;
            tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            tableLayoutPanel4.Size = new Size(197, 134);
            tableLayoutPanel4.TabIndex = 0;
            //
            // panel6
            //
            panel6.BorderStyle = BorderStyle.FixedSingle;
            panel6.Controls.Add(checkBoxEnableSeperateTimings);
            panel6.Controls.Add(tableLayoutPanel9);
            panel6.Location = new Point(6, 249);
            panel6.Name = "panel6";
            panel6.Size = new Size(252, 36);
            panel6.TabIndex = 12;
            //
            // checkBoxEnableSeperateTimings
            //
            checkBoxEnableSeperateTimings.AutoSize = true;
            checkBoxEnableSeperateTimings.Location = new Point(8, 8);
            checkBoxEnableSeperateTimings.Name = "checkBoxEnableSeperateTimings";
            checkBoxEnableSeperateTimings.Size = new Size(212, 17);
            checkBoxEnableSeperateTimings.TabIndex = 1;
            checkBoxEnableSeperateTimings.Text = "Enable separate hi && lo sp timings";
            checkBoxEnableSeperateTimings.UseVisualStyleBackColor = true;
            checkBoxEnableSeperateTimings.Visible = false;
            //
            // tableLayoutPanel9
            //
            tableLayoutPanel9.BackColor = SystemColors.Control;
            tableLayoutPanel9.BackgroundImageLayout = ImageLayout.None;
            tableLayoutPanel9.ColumnCount = 2;
            tableLayoutPanel9.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 186F));
            tableLayoutPanel9.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 64F));
            tableLayoutPanel9.Location = new Point(236, 3);
            tableLayoutPanel9.Name = "tableLayoutPanel9";
            tableLayoutPanel9.RowCount = 2;
            tableLayoutPanel9.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            tableLayoutPanel9.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            tableLayoutPanel9.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel9.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel9.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel9.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel9.Size = new Size(10, 31);
            tableLayoutPanel9.TabIndex = 4;
            tableLayoutPanel9.Visible = false;
            //
            // panel5
            //
            panel5.BorderStyle = BorderStyle.FixedSingle;
            panel5.Controls.Add(tableLayoutPanelStartAndTimedCleansEnabled);
            panel5.Location = new Point(6, 140);
            panel5.Name = "panel5";
            panel5.Size = new Size(252, 103);
            panel5.TabIndex = 5;
            //
            // tableLayoutPanelStartAndTimedCleansEnabled
            //
            tableLayoutPanelStartAndTimedCleansEnabled.BackColor = SystemColors.Control;
            tableLayoutPanelStartAndTimedCleansEnabled.BackgroundImageLayout = ImageLayout.None;
            tableLayoutPanelStartAndTimedCleansEnabled.ColumnCount = 2;
            tableLayoutPanelStartAndTimedCleansEnabled.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 186F));
            tableLayoutPanelStartAndTimedCleansEnabled.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 64F));
            tableLayoutPanelStartAndTimedCleansEnabled.Controls.Add(tableLayoutPanelAntiRaggingCleanInhibitStatus, 0, 2);
            tableLayoutPanelStartAndTimedCleansEnabled.Location = new Point(5, 3);
            tableLayoutPanelStartAndTimedCleansEnabled.Name = "tableLayoutPanelStartAndTimedCleansEnabled";
            tableLayoutPanelStartAndTimedCleansEnabled.RowCount = 3;
            tableLayoutPanelStartAndTimedCleansEnabled.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            tableLayoutPanelStartAndTimedCleansEnabled.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            tableLayoutPanelStartAndTimedCleansEnabled.RowStyles.Add(new RowStyle(SizeType.Absolute, 32F));
            tableLayoutPanelStartAndTimedCleansEnabled.Size = new Size(241, 85);
            tableLayoutPanelStartAndTimedCleansEnabled.TabIndex = 4;
            //
            // tableLayoutPanelAntiRaggingCleanInhibitStatus
            //
            tableLayoutPanelAntiRaggingCleanInhibitStatus.BackColor = SystemColors.Control;
            tableLayoutPanelAntiRaggingCleanInhibitStatus.BackgroundImageLayout = ImageLayout.None;
            tableLayoutPanelAntiRaggingCleanInhibitStatus.ColumnCount = 2;
            tableLayoutPanelStartAndTimedCleansEnabled.SetColumnSpan(tableLayoutPanelAntiRaggingCleanInhibitStatus, 2);
            tableLayoutPanelAntiRaggingCleanInhibitStatus.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 125F));
            tableLayoutPanelAntiRaggingCleanInhibitStatus.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 113F));
            tableLayoutPanelAntiRaggingCleanInhibitStatus.Controls.Add(labelCleanInhibitStatus, 1, 0);
            tableLayoutPanelAntiRaggingCleanInhibitStatus.Controls.Add(label20, 0, 0);
            tableLayoutPanelAntiRaggingCleanInhibitStatus.Location = new Point(3, 55);
            tableLayoutPanelAntiRaggingCleanInhibitStatus.Name = "tableLayoutPanelAntiRaggingCleanInhibitStatus";
            tableLayoutPanelAntiRaggingCleanInhibitStatus.RowCount = 1;
            tableLayoutPanelAntiRaggingCleanInhibitStatus.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            tableLayoutPanelAntiRaggingCleanInhibitStatus.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            tableLayoutPanelAntiRaggingCleanInhibitStatus.Size = new Size(238, 26);
            tableLayoutPanelAntiRaggingCleanInhibitStatus.TabIndex = 7;
            //
            // labelCleanInhibitStatus
            //
            labelCleanInhibitStatus.Anchor = ((AnchorStyles)(AnchorStyles.Left | AnchorStyles.Right));
            labelCleanInhibitStatus.AutoSize = true;
            labelCleanInhibitStatus.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            labelCleanInhibitStatus.ForeColor = Color.Green;
            labelCleanInhibitStatus.Location = new Point(128, 6);
            labelCleanInhibitStatus.Name = "labelCleanInhibitStatus";
            labelCleanInhibitStatus.Size = new Size(107, 15);
            labelCleanInhibitStatus.TabIndex = 6;
            labelCleanInhibitStatus.Text = "Not Inhibited";
            labelCleanInhibitStatus.TextAlign = ContentAlignment.MiddleLeft;
            //
            // label20
            //
            label20.Anchor = AnchorStyles.Left;
            label20.AutoSize = true;
            label20.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label20.Location = new Point(3, 6);
            label20.Name = "label20";
            label20.Size = new Size(110, 15);
            label20.TabIndex = 6;
            label20.Text = "Clean inhibit status";
            panelRunStop.BorderStyle = BorderStyle.FixedSingle;
            panelRunStop.Controls.Add(tableLayoutPanel6);
            panelRunStop.Location = new Point(480, 140);
            panelRunStop.Name = "panelRunStop";
            panelRunStop.Size = new Size(282, 145);
            panelRunStop.TabIndex = 5;
            //
            // tableLayoutPanel6
            //
            tableLayoutPanel6.BackColor = SystemColors.Control;
            tableLayoutPanel6.BackgroundImageLayout = ImageLayout.None;
            tableLayoutPanel6.ColumnCount = 2;
            tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 160F));
            tableLayoutPanel6.Controls.Add(labelCurrent, 0, 3);
            tableLayoutPanel6.Controls.Add(labelAntiRaggingMonitorActive, 0, 2);
            tableLayoutPanel6.Controls.Add(maskedTBCurrent, 1, 3);
            tableLayoutPanel6.Controls.Add(tableLayoutPanel15, 0, 4);
            tableLayoutPanel6.Controls.Add(label21, 0, 0);
            tableLayoutPanel6.Controls.Add(labelDynamicSetPointEnabledStatus, 1, 0);
            tableLayoutPanel6.Controls.Add(label3, 0, 1);
            tableLayoutPanel6.Controls.Add(lblStatus, 1, 1);
            tableLayoutPanel6.Location = new Point(3, 3);
            tableLayoutPanel6.Name = "tableLayoutPanel6";
            tableLayoutPanel6.RowCount = 5;
            tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Absolute, 32F));
            tableLayoutPanel6.Size = new Size(274, 137);
            tableLayoutPanel6.TabIndex = 4;
            //
            // labelAntiRaggingMonitorActive
            //
            labelAntiRaggingMonitorActive.Anchor = AnchorStyles.Left;
            labelAntiRaggingMonitorActive.AutoSize = true;
            tableLayoutPanel6.SetColumnSpan(labelAntiRaggingMonitorActive, 2);
            labelAntiRaggingMonitorActive.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            labelAntiRaggingMonitorActive.ForeColor = Color.Red;
            labelAntiRaggingMonitorActive.Location = new Point(3, 55);
            labelAntiRaggingMonitorActive.Name = "labelAntiRaggingMonitorActive";
            labelAntiRaggingMonitorActive.Size = new Size(195, 15);
            labelAntiRaggingMonitorActive.TabIndex = 20;
            labelAntiRaggingMonitorActive.Text = "Anti Ragging Monitor Inactive";
            labelAntiRaggingMonitorActive.TextAlign = ContentAlignment.MiddleLeft;
            labelAntiRaggingMonitorActive.Visible = false;
            //
            // tableLayoutPanel15
            //
            tableLayoutPanel15.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            tableLayoutPanel15.ColumnCount = 4;
            tableLayoutPanel6.SetColumnSpan(tableLayoutPanel15, 2);
            tableLayoutPanel15.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 85F));
            tableLayoutPanel15.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 85F));
            tableLayoutPanel15.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 85F));
            tableLayoutPanel15.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            tableLayoutPanel15.Controls.Add(btnClean, 1, 0);
            tableLayoutPanel15.Controls.Add(btnStop, 2, 0);
            tableLayoutPanel15.Controls.Add(btnRun, 0, 0);
            tableLayoutPanel15.Location = new Point(3, 105);
            tableLayoutPanel15.Name = "tableLayoutPanel15";
            tableLayoutPanel15.RowCount = 1;
            tableLayoutPanel15.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel15.Size = new Size(266, 29);
            tableLayoutPanel15.TabIndex = 9;
            //
            // btnClean
            //
            btnClean.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            btnClean.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnClean.Location = new Point(88, 3);
            btnClean.Name = "btnClean";
            btnClean.Size = new Size(79, 23);
            btnClean.TabIndex = 13;
            btnClean.Text = "Clean";
            btnClean.UseVisualStyleBackColor = true;
            btnClean.Click += btnClean_Click;
            //
            // label21
            //
            label21.Anchor = AnchorStyles.Left;
            label21.AutoSize = true;
            label21.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label21.Location = new Point(3, 5);
            label21.Name = "label21";
            label21.Size = new Size(109, 15);
            label21.TabIndex = 8;
            label21.Text = "Active setpoint type";
            //
            // labelDynamicSetPointEnabledStatus
            //
            labelDynamicSetPointEnabledStatus.Anchor = AnchorStyles.Left;
            labelDynamicSetPointEnabledStatus.AutoSize = true;
            labelDynamicSetPointEnabledStatus.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            labelDynamicSetPointEnabledStatus.ForeColor = Color.Green;
            labelDynamicSetPointEnabledStatus.Location = new Point(123, 5);
            labelDynamicSetPointEnabledStatus.Name = "labelDynamicSetPointEnabledStatus";
            labelDynamicSetPointEnabledStatus.Size = new Size(65, 15);
            labelDynamicSetPointEnabledStatus.TabIndex = 8;
            labelDynamicSetPointEnabledStatus.Text = "Standard";
            labelDynamicSetPointEnabledStatus.TextAlign = ContentAlignment.MiddleLeft;
            //
            // label3
            //
            label3.Anchor = AnchorStyles.Left;
            label3.AutoSize = true;
            label3.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label3.Location = new Point(3, 30);
            label3.Name = "label3";
            label3.Size = new Size(79, 15);
            label3.TabIndex = 0;
            label3.Text = "Device status";
            //
            // lblStatus
            //
            lblStatus.Anchor = AnchorStyles.Left;
            lblStatus.AutoSize = true;
            lblStatus.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblStatus.ForeColor = Color.Red;
            lblStatus.Location = new Point(123, 30);
            lblStatus.Name = "lblStatus";
            lblStatus.Size = new Size(87, 15);
            lblStatus.TabIndex = 0;
            lblStatus.Text = "Not Running";
            lblStatus.TextAlign = ContentAlignment.MiddleLeft;
            panelCleanMonitor.BorderStyle = BorderStyle.FixedSingle;
            panelCleanMonitor.Controls.Add(tableLayoutPanelAlarmModeConfig);
            panelCleanMonitor.Controls.Add(tableLayoutPanelTooManyCleansNumber);
            panelCleanMonitor.Controls.Add(tableLayoutPanelTooManyCleansAction);
            panelCleanMonitor.Location = new Point(480, 9);
            panelCleanMonitor.Name = "panelCleanMonitor";
            panelCleanMonitor.Size = new Size(282, 112);
            panelCleanMonitor.TabIndex = 1;
            //
            // tableLayoutPanelAlarmModeConfig
            //
            tableLayoutPanelAlarmModeConfig.BackColor = SystemColors.Control;
            tableLayoutPanelAlarmModeConfig.ColumnCount = 2;
            tableLayoutPanelAlarmModeConfig.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 117F));
            tableLayoutPanelAlarmModeConfig.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 174F));
            tableLayoutPanelAlarmModeConfig.Controls.Add(comboBoxCleanAlarmModeConfig, 1, 0);
            tableLayoutPanelAlarmModeConfig.Controls.Add(label18, 0, 0);
            tableLayoutPanelAlarmModeConfig.Location = new Point(3, 70);
            tableLayoutPanelAlarmModeConfig.Name = "tableLayoutPanelAlarmModeConfig";
            tableLayoutPanelAlarmModeConfig.RowCount = 1;
            tableLayoutPanelAlarmModeConfig.RowStyles.Add(new RowStyle(SizeType.Absolute, 34F));
            tableLayoutPanelAlarmModeConfig.RowStyles.Add(new RowStyle(SizeType.Absolute, 34F));
            tableLayoutPanelAlarmModeConfig.RowStyles.Add(new RowStyle(SizeType.Absolute, 34F));
            tableLayoutPanelAlarmModeConfig.Size = new Size(269, 34);
            tableLayoutPanelAlarmModeConfig.TabIndex = 7;
            //
            // comboBoxCleanAlarmModeConfig
            //
            comboBoxCleanAlarmModeConfig.Anchor = AnchorStyles.Left;
            comboBoxCleanAlarmModeConfig.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxCleanAlarmModeConfig.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            comboBoxCleanAlarmModeConfig.FormattingEnabled = true;
            comboBoxCleanAlarmModeConfig.Location = new Point(120, 5);
            comboBoxCleanAlarmModeConfig.Name = "comboBoxCleanAlarmModeConfig";
            comboBoxCleanAlarmModeConfig.Size = new Size(141, 23);
            comboBoxCleanAlarmModeConfig.TabIndex = 4;
            comboBoxCleanAlarmModeConfig.SelectedIndexChanged += comboBoxCleanAlarmModeConfig_SelectedIndexChanged;
            //
            // label18
            //
            label18.Anchor = AnchorStyles.Left;
            label18.AutoSize = true;
            label18.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label18.Location = new Point(3, 9);
            label18.Name = "label18";
            label18.Size = new Size(110, 15);
            label18.TabIndex = 3;
            label18.Text = "Alarm mode config";
            //
            // tableLayoutPanelTooManyCleansNumber
            //
            tableLayoutPanelTooManyCleansNumber.BackColor = SystemColors.Control;
            tableLayoutPanelTooManyCleansNumber.ColumnCount = 2;
            tableLayoutPanelTooManyCleansNumber.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 183F));
            tableLayoutPanelTooManyCleansNumber.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 108F));
            tableLayoutPanelTooManyCleansNumber.Controls.Add(labelNumberBeforeTrip, 0, 0);
            tableLayoutPanelTooManyCleansNumber.Controls.Add(maskedTBNumberBeforeTrip, 1, 0);
            tableLayoutPanelTooManyCleansNumber.Location = new Point(3, 3);
            tableLayoutPanelTooManyCleansNumber.Name = "tableLayoutPanelTooManyCleansNumber";
            tableLayoutPanelTooManyCleansNumber.RowCount = 1;
            tableLayoutPanelTooManyCleansNumber.RowStyles.Add(new RowStyle(SizeType.Absolute, 34F));
            tableLayoutPanelTooManyCleansNumber.RowStyles.Add(new RowStyle(SizeType.Absolute, 34F));
            tableLayoutPanelTooManyCleansNumber.RowStyles.Add(new RowStyle(SizeType.Absolute, 34F));
            tableLayoutPanelTooManyCleansNumber.Size = new Size(269, 34);
            tableLayoutPanelTooManyCleansNumber.TabIndex = 5;
            //
            // tableLayoutPanelTooManyCleansAction
            //
            tableLayoutPanelTooManyCleansAction.BackColor = SystemColors.Control;
            tableLayoutPanelTooManyCleansAction.ColumnCount = 2;
            tableLayoutPanelTooManyCleansAction.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 117F));
            tableLayoutPanelTooManyCleansAction.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 174F));
            tableLayoutPanelTooManyCleansAction.Controls.Add(tableLayoutPanelAlarmOrTrip, 1, 0);
            tableLayoutPanelTooManyCleansAction.Controls.Add(labelCleansAction, 0, 0);
            tableLayoutPanelTooManyCleansAction.Location = new Point(3, 36);
            tableLayoutPanelTooManyCleansAction.Name = "tableLayoutPanelTooManyCleansAction";
            tableLayoutPanelTooManyCleansAction.RowCount = 1;
            tableLayoutPanelTooManyCleansAction.RowStyles.Add(new RowStyle(SizeType.Absolute, 34F));
            tableLayoutPanelTooManyCleansAction.RowStyles.Add(new RowStyle(SizeType.Absolute, 34F));
            tableLayoutPanelTooManyCleansAction.RowStyles.Add(new RowStyle(SizeType.Absolute, 34F));
            tableLayoutPanelTooManyCleansAction.Size = new Size(269, 34);
            tableLayoutPanelTooManyCleansAction.TabIndex = 6;
            //
            // tableLayoutPanelAlarmOrTrip
            //
            tableLayoutPanelAlarmOrTrip.BackColor = SystemColors.Control;
            tableLayoutPanelAlarmOrTrip.ColumnCount = 2;
            tableLayoutPanelAlarmOrTrip.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
            tableLayoutPanelAlarmOrTrip.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 211F));
            tableLayoutPanelAlarmOrTrip.Controls.Add(radioButtonCleanAlarm, 0, 0);
            tableLayoutPanelAlarmOrTrip.Controls.Add(radioButtonCleanTrip, 1, 0);
            tableLayoutPanelAlarmOrTrip.Location = new Point(120, 3);
            tableLayoutPanelAlarmOrTrip.Name = "tableLayoutPanelAlarmOrTrip";
            tableLayoutPanelAlarmOrTrip.RowCount = 1;
            tableLayoutPanelAlarmOrTrip.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            tableLayoutPanelAlarmOrTrip.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            tableLayoutPanelAlarmOrTrip.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            tableLayoutPanelAlarmOrTrip.Size = new Size(141, 28);
            tableLayoutPanelAlarmOrTrip.TabIndex = 7;
            //
            // radioButtonCleanAlarm
            //
            radioButtonCleanAlarm.Anchor = AnchorStyles.Left;
            radioButtonCleanAlarm.AutoSize = true;
            radioButtonCleanAlarm.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            radioButtonCleanAlarm.Location = new Point(3, 4);
            radioButtonCleanAlarm.Name = "radioButtonCleanAlarm";
            radioButtonCleanAlarm.Size = new Size(57, 17);
            radioButtonCleanAlarm.TabIndex = 0;
            radioButtonCleanAlarm.Text = "Alarm";
            radioButtonCleanAlarm.UseVisualStyleBackColor = true;
            radioButtonCleanAlarm.CheckedChanged += radioButtonCleanAlarm_CheckedChanged;
            //
            // radioButtonCleanTrip
            //
            radioButtonCleanTrip.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left)));
            radioButtonCleanTrip.AutoSize = true;
            radioButtonCleanTrip.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            radioButtonCleanTrip.Location = new Point(83, 3);
            radioButtonCleanTrip.Name = "radioButtonCleanTrip";
            radioButtonCleanTrip.Size = new Size(46, 22);
            radioButtonCleanTrip.TabIndex = 1;
            radioButtonCleanTrip.Text = "Trip";
            radioButtonCleanTrip.UseVisualStyleBackColor = true;
            //
            // labelCleansAction
            //
            labelCleansAction.Anchor = AnchorStyles.Left;
            labelCleansAction.AutoSize = true;
            labelCleansAction.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            labelCleansAction.Location = new Point(3, 9);
            labelCleansAction.Name = "labelCleansAction";
            labelCleansAction.Size = new Size(40, 15);
            labelCleansAction.TabIndex = 0;
            labelCleansAction.Text = "Action";
            panelAntiRaggingParams.BorderStyle = BorderStyle.FixedSingle;
            panelAntiRaggingParams.Controls.Add(tableLayoutAntiRaggingPanel01);
            panelAntiRaggingParams.Location = new Point(264, 9);
            panelAntiRaggingParams.Name = "panelAntiRaggingParams";
            panelAntiRaggingParams.Size = new Size(208, 126);
            panelAntiRaggingParams.TabIndex = 11;
            panelRTAntiRagging.BorderStyle = BorderStyle.FixedSingle;
            panelRTAntiRagging.Controls.Add(tableLayoutPanelAntiRaggingEnabled);
            panelRTAntiRagging.Location = new Point(6, 9);
            panelRTAntiRagging.Name = "panelRTAntiRagging";
            panelRTAntiRagging.Size = new Size(252, 126);
            panelRTAntiRagging.TabIndex = 1;
            //
            // tableLayoutPanelAntiRaggingEnabled
            //
            tableLayoutPanelAntiRaggingEnabled.BackColor = SystemColors.Control;
            tableLayoutPanelAntiRaggingEnabled.BackgroundImageLayout = ImageLayout.None;
            tableLayoutPanelAntiRaggingEnabled.ColumnCount = 2;
            tableLayoutPanelAntiRaggingEnabled.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 217F));
            tableLayoutPanelAntiRaggingEnabled.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 33F));
            tableLayoutPanelAntiRaggingEnabled.Controls.Add(tableLayoutPanelRTInhibitStatus, 0, 1);
            tableLayoutPanelAntiRaggingEnabled.Controls.Add(labelEnable, 0, 0);
            tableLayoutPanelAntiRaggingEnabled.Controls.Add(checkBoxEnable, 1, 0);
            tableLayoutPanelAntiRaggingEnabled.Controls.Add(labelDynamicSPEnable, 0, 2);
            tableLayoutPanelAntiRaggingEnabled.Controls.Add(labelSelectiveSPEnable, 0, 3);
            tableLayoutPanelAntiRaggingEnabled.Controls.Add(checkBoxDynamicSetPointsEnabled, 1, 2);
            tableLayoutPanelAntiRaggingEnabled.Controls.Add(checkBoxSelectedSPEnabled, 1, 3);
            tableLayoutPanelAntiRaggingEnabled.Location = new Point(5, 3);
            tableLayoutPanelAntiRaggingEnabled.Name = "tableLayoutPanelAntiRaggingEnabled";
            tableLayoutPanelAntiRaggingEnabled.RowCount = 4;
            tableLayoutPanelAntiRaggingEnabled.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            tableLayoutPanelAntiRaggingEnabled.RowStyles.Add(new RowStyle(SizeType.Absolute, 32F));
            tableLayoutPanelAntiRaggingEnabled.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            tableLayoutPanelAntiRaggingEnabled.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            tableLayoutPanelAntiRaggingEnabled.Size = new Size(241, 113);
            tableLayoutPanelAntiRaggingEnabled.TabIndex = 3;
            //
            // tableLayoutPanelRTInhibitStatus
            //
            tableLayoutPanelRTInhibitStatus.BackColor = SystemColors.Control;
            tableLayoutPanelRTInhibitStatus.BackgroundImageLayout = ImageLayout.None;
            tableLayoutPanelRTInhibitStatus.ColumnCount = 2;
            tableLayoutPanelAntiRaggingEnabled.SetColumnSpan(tableLayoutPanelRTInhibitStatus, 2);
            tableLayoutPanelRTInhibitStatus.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 126F));
            tableLayoutPanelRTInhibitStatus.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 112F));
            tableLayoutPanelRTInhibitStatus.Controls.Add(labelAntiRaggingInhibitStatus, 1, 0);
            tableLayoutPanelRTInhibitStatus.Controls.Add(label19, 0, 0);
            tableLayoutPanelRTInhibitStatus.Location = new Point(3, 29);
            tableLayoutPanelRTInhibitStatus.Name = "tableLayoutPanelRTInhibitStatus";
            tableLayoutPanelRTInhibitStatus.RowCount = 1;
            tableLayoutPanelRTInhibitStatus.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            tableLayoutPanelRTInhibitStatus.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            tableLayoutPanelRTInhibitStatus.Size = new Size(238, 26);
            tableLayoutPanelRTInhibitStatus.TabIndex = 6;
            //
            // labelAntiRaggingInhibitStatus
            //
            labelAntiRaggingInhibitStatus.Anchor = ((AnchorStyles)(AnchorStyles.Left | AnchorStyles.Right));
            labelAntiRaggingInhibitStatus.AutoSize = true;
            labelAntiRaggingInhibitStatus.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            labelAntiRaggingInhibitStatus.ForeColor = Color.Green;
            labelAntiRaggingInhibitStatus.Location = new Point(129, 6);
            labelAntiRaggingInhibitStatus.Name = "labelAntiRaggingInhibitStatus";
            labelAntiRaggingInhibitStatus.Size = new Size(106, 15);
            labelAntiRaggingInhibitStatus.TabIndex = 6;
            labelAntiRaggingInhibitStatus.Text = "Not Inhibited";
            labelAntiRaggingInhibitStatus.TextAlign = ContentAlignment.MiddleLeft;
            //
            // label19
            //
            label19.Anchor = AnchorStyles.Left;
            label19.AutoSize = true;
            label19.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label19.Location = new Point(3, 6);
            label19.Name = "label19";
            label19.Size = new Size(75, 15);
            label19.TabIndex = 6;
            label19.Text = "Inhibit status";
            //
            // labelDynamicSPEnable
            //
            labelDynamicSPEnable.Anchor = AnchorStyles.Left;
            labelDynamicSPEnable.AutoSize = true;
            labelDynamicSPEnable.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            labelDynamicSPEnable.Location = new Point(3, 63);
            labelDynamicSPEnable.Name = "labelDynamicSPEnable";
            labelDynamicSPEnable.Size = new Size(211, 15);
            labelDynamicSPEnable.TabIndex = 4;
            labelDynamicSPEnable.Text = "Dynamic torque monitoring™ enabled";
            //
            // labelSelectiveSPEnable
            //
            labelSelectiveSPEnable.Anchor = AnchorStyles.Left;
            labelSelectiveSPEnable.AutoSize = true;
            labelSelectiveSPEnable.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            labelSelectiveSPEnable.Location = new Point(3, 91);
            labelSelectiveSPEnable.Name = "labelSelectiveSPEnable";
            labelSelectiveSPEnable.Size = new Size(156, 15);
            labelSelectiveSPEnable.TabIndex = 7;
            labelSelectiveSPEnable.Text = "Selective setpoints enabled";
            //
            // checkBoxDynamicSetPointsEnabled
            //
            checkBoxDynamicSetPointsEnabled.Anchor = AnchorStyles.Left;
            checkBoxDynamicSetPointsEnabled.AutoSize = true;
            checkBoxDynamicSetPointsEnabled.Location = new Point(220, 64);
            checkBoxDynamicSetPointsEnabled.Name = "checkBoxDynamicSetPointsEnabled";
            checkBoxDynamicSetPointsEnabled.Size = new Size(15, 14);
            checkBoxDynamicSetPointsEnabled.TabIndex = 5;
            checkBoxDynamicSetPointsEnabled.UseVisualStyleBackColor = true;
            checkBoxDynamicSetPointsEnabled.CheckedChanged += checkBoxDynamicSetPointsEnabled_CheckedChanged;
            //
            // checkBoxSelectedSPEnabled
            //
            checkBoxSelectedSPEnabled.Anchor = AnchorStyles.Left;
            checkBoxSelectedSPEnabled.AutoSize = true;
            checkBoxSelectedSPEnabled.Location = new Point(220, 91);
            checkBoxSelectedSPEnabled.Name = "checkBoxSelectedSPEnabled";
            checkBoxSelectedSPEnabled.Size = new Size(15, 14);
            checkBoxSelectedSPEnabled.TabIndex = 7;
            checkBoxSelectedSPEnabled.UseVisualStyleBackColor = true;
            checkBoxSelectedSPEnabled.CheckedChanged += checkBoxSelectedSPEnabled_CheckedChanged;
            tabPageSelectiveSP.Controls.Add(tableLayoutPanelSelectiveSP);
            tabPageSelectiveSP.Location = new Point(4, 27);
            tabPageSelectiveSP.Name = "tabPageSelectiveSP";
            tabPageSelectiveSP.Size = new Size(768, 291);
            tabPageSelectiveSP.TabIndex = 6;
            tabPageSelectiveSP.Text = "Selective Setpoints";
            tabPageSelectiveSP.UseVisualStyleBackColor = true;
            tabPageSelectiveSP.Enter += tabPageSelectiveSP_Enter;
            //
            // tableLayoutPanelSelectiveSP
            //
            tableLayoutPanelSelectiveSP.BackColor = SystemColors.Control;
            tableLayoutPanelSelectiveSP.BackgroundImageLayout = ImageLayout.None;
            tableLayoutPanelSelectiveSP.ColumnCount = 2;
            tableLayoutPanelSelectiveSP.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 172F));
            tableLayoutPanelSelectiveSP.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 123F));
            tableLayoutPanelSelectiveSP.Controls.Add(label7, 0, 2);
            tableLayoutPanelSelectiveSP.Controls.Add(MaskedTBSelectiveSetPointLo, 1, 2);
            tableLayoutPanelSelectiveSP.Controls.Add(label22, 0, 1);
            tableLayoutPanelSelectiveSP.Controls.Add(MaskedTBSelectiveSetPointHi, 1, 1);
            tableLayoutPanelSelectiveSP.Location = new Point(13, 13);
            tableLayoutPanelSelectiveSP.Name = "tableLayoutPanelSelectiveSP";
            tableLayoutPanelSelectiveSP.RowCount = 3;
            tableLayoutPanelSelectiveSP.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanelSelectiveSP.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanelSelectiveSP.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanelSelectiveSP.Size = new Size(295, 92);
            tableLayoutPanelSelectiveSP.TabIndex = 2;
            //
            // label7
            //
            label7.Anchor = AnchorStyles.Left;
            label7.AutoSize = true;
            label7.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label7.Location = new Point(3, 68);
            label7.Name = "label7";
            label7.Size = new Size(97, 15);
            label7.TabIndex = 9;
            label7.Text = "Low set point (A)";
            //
            // MaskedTBSelectiveSetPointLo
            //
            MaskedTBSelectiveSetPointLo.Anchor = AnchorStyles.Left;
            MaskedTBSelectiveSetPointLo.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            MaskedTBSelectiveSetPointLo.Location = new Point(175, 65);
            MaskedTBSelectiveSetPointLo.Name = "MaskedTBSelectiveSetPointLo";
            MaskedTBSelectiveSetPointLo.Size = new Size(62, 21);
            MaskedTBSelectiveSetPointLo.TabIndex = 4;
            MaskedTBSelectiveSetPointLo.Text = "0";
            MaskedTBSelectiveSetPointLo.TextChanged += MaskedTBSelectiveSetPointLo_TextChanged;
            //
            // label22
            //
            label22.Anchor = AnchorStyles.Left;
            label22.AutoSize = true;
        }
    }
}
