/*
 * Sets up the high set point timing fields, balloon tooltips and error providers, then resumes
 * panel layouts.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DeraggerSoftware
{
    public partial class AntiRagging : UserControl
    {
        private void InitializeComponentPart5()
        {
            this.label41.Location = new System.Drawing.Point(133, 5);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(82, 15);
            this.label41.TabIndex = 22;
            this.label41.Text = "High set point";
            this.label33.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label33.AutoSize = true;
            this.label33.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F,
                                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label33.Location = new System.Drawing.Point(3, 31);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(81, 15);
            this.label33.TabIndex = 0;
            this.label33.Text = "Debounce (s)";
            // maskedTextBoxHiSPDebounce
            this.maskedTextBoxHiSPDebounce.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.maskedTextBoxHiSPDebounce.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F,
                                                  System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maskedTextBoxHiSPDebounce.Location = new System.Drawing.Point(133, 29);
            this.maskedTextBoxHiSPDebounce.Name = "maskedTextBoxHiSPDebounce";
            this.maskedTextBoxHiSPDebounce.Size = new System.Drawing.Size(62, 21);
            this.maskedTextBoxHiSPDebounce.TabIndex = 0;
            this.maskedTextBoxHiSPDebounce.Text = "0";
            this.maskedTextBoxHiSPDebounce.TextChanged += new System.EventHandler(this.maskedTextBoxHiSPDebounce_TextChanged);
            this.label34.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label34.AutoSize = true;
            this.label34.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F,
                                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label34.Location = new System.Drawing.Point(3, 57);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(96, 15);
            this.label34.TabIndex = 0;
            this.label34.Text = "Forward time (s)";
            // maskedTextBoxHiSPForwardTime
            this.maskedTextBoxHiSPForwardTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.maskedTextBoxHiSPForwardTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F,
                                                     System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maskedTextBoxHiSPForwardTime.Location = new System.Drawing.Point(133, 55);
            this.maskedTextBoxHiSPForwardTime.Name = "maskedTextBoxHiSPForwardTime";
            this.maskedTextBoxHiSPForwardTime.Size = new System.Drawing.Size(62, 21);
            this.maskedTextBoxHiSPForwardTime.TabIndex = 2;
            this.maskedTextBoxHiSPForwardTime.Text = "0";
            this.maskedTextBoxHiSPForwardTime.TextChanged += new System.EventHandler(this.maskedTextBoxHiSPForwardTime_TextChanged);

            this.label35.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label35.AutoSize = true;
            this.label35.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F,
                                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label35.Location = new System.Drawing.Point(3, 83);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(96, 15);
            this.label35.TabIndex = 0;
            this.label35.Text = "Reverse time (s)";
            // maskedTextBoxHiSPReverseTime
            this.maskedTextBoxHiSPReverseTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.maskedTextBoxHiSPReverseTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F,
                                                     System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maskedTextBoxHiSPReverseTime.Location = new System.Drawing.Point(133, 81);
            this.maskedTextBoxHiSPReverseTime.Name = "maskedTextBoxHiSPReverseTime";
            this.maskedTextBoxHiSPReverseTime.Size = new System.Drawing.Size(62, 21);
            this.maskedTextBoxHiSPReverseTime.TabIndex = 4;
            this.maskedTextBoxHiSPReverseTime.Text = "0";
            this.maskedTextBoxHiSPReverseTime.TextChanged += new System.EventHandler(this.maskedTextBoxHiSPReverseTime_TextChanged);

            this.label36.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label36.AutoSize = true;
            this.label36.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F,
                                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label36.Location = new System.Drawing.Point(3, 109);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(100, 15);
            this.label36.TabIndex = 0;
            this.label36.Text = "Stopping time (s)";
            // maskedTextBoxHiSPCleanCycles
            this.maskedTextBoxHiSPCleanCycles.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.maskedTextBoxHiSPCleanCycles.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F,
                                                     System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maskedTextBoxHiSPCleanCycles.Location = new System.Drawing.Point(133, 133);
            this.maskedTextBoxHiSPCleanCycles.Name = "maskedTextBoxHiSPCleanCycles";
            this.maskedTextBoxHiSPCleanCycles.Size = new System.Drawing.Size(62, 21);
            this.maskedTextBoxHiSPCleanCycles.TabIndex = 8;
            this.maskedTextBoxHiSPCleanCycles.Text = "0";
            this.maskedTextBoxHiSPCleanCycles.TextChanged += new System.EventHandler(this.maskedTextBoxHiSPCleanCycles_TextChanged);
            // maskedTextBoxHiSPStopTime
            this.maskedTextBoxHiSPStopTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.maskedTextBoxHiSPStopTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F,
                                                  System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maskedTextBoxHiSPStopTime.Location = new System.Drawing.Point(133, 107);
            this.maskedTextBoxHiSPStopTime.Name = "maskedTextBoxHiSPStopTime";
            this.maskedTextBoxHiSPStopTime.Size = new System.Drawing.Size(62, 21);
            this.maskedTextBoxHiSPStopTime.TabIndex = 6;
            this.maskedTextBoxHiSPStopTime.Text = "0";
            this.maskedTextBoxHiSPStopTime.TextChanged += new System.EventHandler(this.maskedTextBoxHiSPStopTime_TextChanged);
            this.label37.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label37.AutoSize = true;
            this.label37.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F,
                                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label37.Location = new System.Drawing.Point(3, 135);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(101, 15);
            this.label37.TabIndex = 0;
            this.label37.Text = "Number of cycles";
            this.toolTipCurrentSP.AutoPopDelay = 8000;
            this.toolTipCurrentSP.InitialDelay = 250;
            this.toolTipCurrentSP.IsBalloon = true;
            this.toolTipCurrentSP.ReshowDelay = 100;
            // toolTipDynamicSetpoints
            this.toolTipDynamicSetpoints.AutoPopDelay = 8000;
            this.toolTipDynamicSetpoints.InitialDelay = 250;
            this.toolTipDynamicSetpoints.IsBalloon = true;
            this.toolTipDynamicSetpoints.ReshowDelay = 100;
            // toolTipVoltageSP
            this.toolTipVoltageSP.AutoPopDelay = 8000;
            this.toolTipVoltageSP.InitialDelay = 250;
            this.toolTipVoltageSP.IsBalloon = true;
            this.toolTipVoltageSP.ReshowDelay = 100;
            // toolTipFrequencySP
            this.toolTipFrequencySP.AutoPopDelay = 8000;
            this.toolTipFrequencySP.InitialDelay = 250;
            this.toolTipFrequencySP.IsBalloon = true;
            this.toolTipFrequencySP.ReshowDelay = 100;
            // toolTipAna01SP
            this.toolTipAna01SP.AutoPopDelay = 8000;
            this.toolTipAna01SP.InitialDelay = 250;
            this.toolTipAna01SP.IsBalloon = true;
            this.toolTipAna01SP.ReshowDelay = 100;
            // toolTipAna02SP
            this.toolTipAna02SP.AutoPopDelay = 8000;
            this.toolTipAna02SP.InitialDelay = 250;
            this.toolTipAna02SP.IsBalloon = true;
            this.toolTipAna02SP.ReshowDelay = 100;
            // toolTipConfigureFixedSpeed
            this.toolTipConfigureFixedSpeed.AutoPopDelay = 8000;
            this.toolTipConfigureFixedSpeed.InitialDelay = 250;
            this.toolTipConfigureFixedSpeed.IsBalloon = true;
            this.toolTipConfigureFixedSpeed.ReshowDelay = 100;
            // toolTipConfigureVariableSpeedProfile
            this.toolTipConfigureVariableSpeedProfile.AutoPopDelay = 8000;
            this.toolTipConfigureVariableSpeedProfile.InitialDelay = 250;
            this.toolTipConfigureVariableSpeedProfile.IsBalloon = true;
            this.toolTipConfigureVariableSpeedProfile.ReshowDelay = 100;
            // errorProviderAntiRagging
            this.errorProviderAntiRagging.ContainerControl = this;
            // errorProviderDynamicSetpoints
            this.errorProviderDynamicSetpoints.ContainerControl = this;
            // AntiRagging
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.tabControlAntiRagging);
            this.Name = "AntiRagging";
            this.Size = new System.Drawing.Size(800, 400);
            this.Load += new System.EventHandler(this.AntiRagging_Load);
            this.ParentChanged += new System.EventHandler(this.AntiRagging_ParentChanged);
            this.tableLayoutAntiRaggingPanel01.ResumeLayout(false);
            this.tableLayoutAntiRaggingPanel01.PerformLayout();
            this.tabControlAntiRagging.ResumeLayout(false);
            this.tabPageAutoConfigure.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.groupBoxDynamic.ResumeLayout(false);
            this.tableLayoutPanelDisableAllCleanTypes.ResumeLayout(false);
            this.tableLayoutPanelDisableAllCleanTypes.PerformLayout();
            this.panel10.ResumeLayout(false);
            this.tableLayoutPanel14.ResumeLayout(false);
            this.tableLayoutPanel14.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.tableLayoutPanel13.ResumeLayout(false);
            this.tableLayoutPanel13.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.tableLayoutPanelAutoAntiRaggingEnabled.ResumeLayout(false);
            this.tableLayoutPanelAutoAntiRaggingEnabled.PerformLayout();
            this.tableLayoutPanel16.ResumeLayout(false);
            this.tableLayoutPanel16.PerformLayout();
            this.tableLayoutPanelAutoRTInhibitStatus.ResumeLayout(false);
            this.tableLayoutPanelAutoRTInhibitStatus.PerformLayout();
            this.groupBoxRegular.ResumeLayout(false);
            this.tableLayoutPanel17.ResumeLayout(false);
            this.tableLayoutPanel17.PerformLayout();
            this.panel11.ResumeLayout(false);
            this.tableLayoutPanel18.ResumeLayout(false);
            this.tableLayoutPanel18.PerformLayout();
            this.groupBoxOLDControls.ResumeLayout(false);
            this.tableLayoutPanel10.ResumeLayout(false);
            this.tableLayoutPanel10.PerformLayout();
            this.tableLayoutPanelHeader.ResumeLayout(false);
            this.tableLayoutPanelHeader.PerformLayout();
            this.tableLayoutPanel7.ResumeLayout(false);
            this.tableLayoutPanel8.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tableLayoutPanelActiveSetpoints.ResumeLayout(false);
            this.tableLayoutPanelActiveSetpoints.PerformLayout();
            this.tableLayoutPanel11.ResumeLayout(false);
            this.tableLayoutPanel11.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.tableLayoutPanel12.ResumeLayout(false);
            this.tableLayoutPanel12.PerformLayout();
            this.tabPageCleanOnStart.ResumeLayout(false);
            this.groupBoxOnStartCleans.ResumeLayout(false);
            this.tableLayoutPanelCleanOnStart.ResumeLayout(false);
            this.tableLayoutPanelCleanOnStart.PerformLayout();
            this.groupBoxTimedCleans.ResumeLayout(false);
            this.tableLayoutPanelTimedClean.ResumeLayout(false);
            this.tableLayoutPanelTimedClean.PerformLayout();
            this.tabPageNormal.ResumeLayout(false);
            this.panelHiLoTimings.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.tableLayoutPanelStartAndTimedCleansEnabled.ResumeLayout(false);
            this.tableLayoutPanelAntiRaggingCleanInhibitStatus.ResumeLayout(false);
            this.tableLayoutPanelAntiRaggingCleanInhibitStatus.PerformLayout();
            this.panelRunStop.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            this.tableLayoutPanel15.ResumeLayout(false);
            this.panelCleanMonitor.ResumeLayout(false);
            this.tableLayoutPanelAlarmModeConfig.ResumeLayout(false);
            this.tableLayoutPanelAlarmModeConfig.PerformLayout();
            this.tableLayoutPanelTooManyCleansNumber.ResumeLayout(false);
            this.tableLayoutPanelTooManyCleansNumber.PerformLayout();
            this.tableLayoutPanelTooManyCleansAction.ResumeLayout(false);
            this.tableLayoutPanelTooManyCleansAction.PerformLayout();
            this.tableLayoutPanelAlarmOrTrip.ResumeLayout(false);
            this.tableLayoutPanelAlarmOrTrip.PerformLayout();
            this.panelAntiRaggingParams.ResumeLayout(false);
            this.panelRTAntiRagging.ResumeLayout(false);
            this.tableLayoutPanelAntiRaggingEnabled.ResumeLayout(false);
            this.tableLayoutPanelAntiRaggingEnabled.PerformLayout();
            this.tableLayoutPanelRTInhibitStatus.ResumeLayout(false);
            this.tableLayoutPanelRTInhibitStatus.PerformLayout();
            this.tabPageSelectiveSP.ResumeLayout(false);
            this.tableLayoutPanelSelectiveSP.ResumeLayout(false);
            this.tableLayoutPanelSelectiveSP.PerformLayout();
            this.tabPageAdvanced.ResumeLayout(false);
            this.tableLayoutPanelStartupSetpoints.ResumeLayout(false);
            this.tableLayoutPanelStartupSetpoints.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.tabPageTimings.ResumeLayout(false);
            this.tabPageTimings.PerformLayout();
            this.tableLayoutPanelHiLoCleans.ResumeLayout(false);
            this.tableLayoutPanelHiLoCleans.PerformLayout();
            this.panelCombined.ResumeLayout(false);
            this.tableLayoutPanelCombined.ResumeLayout(false);
            this.tableLayoutPanelCombined.PerformLayout();
            this.combinedActionPlaceHolder.ResumeLayout(false);
            this.combinedActionPlaceHolder.PerformLayout();
            this.panel13.ResumeLayout(false);
            this.tableLayoutPanelSeparateActions.ResumeLayout(false);
            this.tableLayoutPanelSeparateActions.PerformLayout();
            this.tableLayoutPanelSepLoSPAction.ResumeLayout(false);
            this.tableLayoutPanelSepLoSPAction.PerformLayout();
            this.tableLayoutPanelSepHiSPAction.ResumeLayout(false);
            this.tableLayoutPanelSepHiSPAction.PerformLayout();
            this.panelSeparateTimingPanel.ResumeLayout(false);
            this.tableLayoutPanelSeparateTimings.ResumeLayout(false);
            this.tableLayoutPanelSeparateTimings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.errorProviderAntiRagging).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.errorProviderDynamicSetpoints).EndInit();
            this.ResumeLayout(false);
        }
    }
}
