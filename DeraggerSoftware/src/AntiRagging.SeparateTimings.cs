/*
 * Event handlers of the AntiRagging control copy edits from its masked text boxes, radio buttons
 * and check box into the shared SessionData.DeraggerSetting anti-ragging settings. Each numeric
 * handler passes its box and a low and high bound, both read from that same settings object, to
 * CheckRange and stores the result cast to int. The two trip-or-alarm radio handlers store 0 or 1
 * and decide together whether the shared Hi/Lo config combo box stays enabled.
 * SetRealTimeCleansEnable queues a single register write through SessionData.AddCommsRequest.
 */
using System;
using System.Windows.Forms;
using DeraggerSoftware.Classes;

namespace DeraggerSoftware
{
    public partial class AntiRagging : UserControl
    {
        private void maskedTextBoxLoSPForwardTime_TextChanged(object sender, EventArgs e) {
            MaskedTextBox maskedTextBox = sender as MaskedTextBox;
            // The forward time is checked against the ForwardTimeRange bounds, and the cast result
            // is stored in LoSPForwardTime.
            SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.LoSPForwardTime = (int)CheckRange(maskedTextBox, SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.ForwardTimeRangeLo, SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.ForwardTimeRangeHi, typeof(int));
        }

        private void maskedTextBoxHiSPReverseTime_TextChanged(object sender, EventArgs e) {
            MaskedTextBox maskedTextBox = sender as MaskedTextBox;
            // The Hi and Lo reverse times share the ReverseTimeRange bounds, so changing those
            // bounds affects both boxes.
            SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.HiSPReverseTime = (int)CheckRange(maskedTextBox, SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.ReverseTimeRangeLo, SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.ReverseTimeRangeHi, typeof(int));
        }

        private void maskedTextBoxLoSPReverseTime_TextChanged(object sender, EventArgs e) {
            MaskedTextBox maskedTextBox = sender as MaskedTextBox;
            SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.LoSPReverseTime = (int)CheckRange(maskedTextBox, SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.ReverseTimeRangeLo, SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.ReverseTimeRangeHi, typeof(int));
        }

        private void maskedTextBoxHiSPStopTime_TextChanged(object sender, EventArgs e) {
            MaskedTextBox maskedTextBox = sender as MaskedTextBox;
            SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.HiSPStoppingTime = (int)CheckRange(maskedTextBox, SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.StoppingTimeRangeLo, SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.StoppingTimeRangeHi, typeof(int));
        }

        private void maskedTextBoxLoSPStopTime_TextChanged(object sender, EventArgs e) {
            MaskedTextBox maskedTextBox = sender as MaskedTextBox;
            SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.LoSPStoppingTime = (int)CheckRange(maskedTextBox, SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.StoppingTimeRangeLo, SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.StoppingTimeRangeHi, typeof(int));
        }

        private void maskedTextBoxHiSPCleanCycles_TextChanged(object sender, EventArgs e) {
            MaskedTextBox maskedTextBox = sender as MaskedTextBox;
            // The Hi and Lo clean cycle counts share the NumberOfCyclesRange bounds.
            SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.HiSPNumberOfCycles = (int)CheckRange(maskedTextBox,
                SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.NumberOfCyclesRangeLo,
                SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.NumberOfCyclesRangeHi, typeof(int));
        }

        private void maskedTextBoxLoSPCleanCycles_TextChanged(object sender, EventArgs e) {
            MaskedTextBox maskedTextBox = sender as MaskedTextBox;
            SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.LoSPNumberOfCycles = (int)CheckRange(maskedTextBox,
                SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.NumberOfCyclesRangeLo,
                SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.NumberOfCyclesRangeHi, typeof(int));
        }

        private void maskedTBHiNumberBeforeTrip_TextChanged(object sender, EventArgs e) {
            // When the box's Tag holds true, the handler returns before writing anything. Code can
            // use this to fill the box without overwriting HiSPNumberBeforeTrip. A null or
            // non-bool Tag lets the write go ahead.
            if (maskedTBHiNumberBeforeTrip.Tag is bool && (bool) maskedTBHiNumberBeforeTrip.Tag) return;
            SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.HiSPNumberBeforeTrip = (int) CheckRange(maskedTBHiNumberBeforeTrip, SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.HiSPNumberBeforeTripRangeLo, SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.HiSPNumberBeforeTripRangeHi, typeof(int));
        }

        private void maskedTBLoNumberBeforeTrip_TextChanged(object sender, EventArgs e) {
            // This handler uses the Lo-specific bounds, which are separate from the
            // HiSPNumberBeforeTrip bounds.
            SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.LoSPNumberBeforeTrip = (int)CheckRange(maskedTBLoNumberBeforeTrip, SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.LoSPNumberBeforeTripRangeLo, SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.LoSPNumberBeforeTripRangeHi, typeof(int));
        }

        private void radioButtonHiCleanAlarm_CheckedChanged(object sender, EventArgs e) {
            // This is the same Tag guard as on the Hi number-before-trip box. A true Tag skips
            // both the mode write and the combo box update.
            if (radioButtonHiCleanAlarm.Tag is bool && (bool)radioButtonHiCleanAlarm.Tag) return;

            // Checked stores mode 0 and unchecked stores mode 1. The combo box is enabled whenever
            // either side is 0 and is disabled only when both are 1. For example, unchecking Hi
            // while Lo is 0 leaves it enabled.
            if (radioButtonHiCleanAlarm.Checked) {
                SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.HiSPTripOrAlarmMode = 0;
                comboBoxCleanAlarmModeHiLoConfig.Enabled = true;
            }
            else {
                SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.HiSPTripOrAlarmMode = 1;
                // The Lo side is read from the stored LoSPTripOrAlarmMode, not from its radio
                // button, so the result depends on that setting already being current.
                if (SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.LoSPTripOrAlarmMode == 1) {
                    comboBoxCleanAlarmModeHiLoConfig.Enabled = false;
                }
            }
        }

        private void radioButtonLoCleanAlarm_CheckedChanged(object sender, EventArgs e) {
            // This mirrors the Hi handler with the roles swapped, but it has no Tag guard, so
            // every change is written.
            if (radioButtonLoCleanAlarm.Checked) {
                SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.LoSPTripOrAlarmMode = 0;
                comboBoxCleanAlarmModeHiLoConfig.Enabled = true;
            }
            else {
                // The combo box is disabled only if the stored Hi mode is also 1.
                SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.LoSPTripOrAlarmMode = 1;
                if (SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.HiSPTripOrAlarmMode == 1) {
                    comboBoxCleanAlarmModeHiLoConfig.Enabled = false;
                }
            }
        }

        /// <summary>
        /// This builds one write of newValue to register 307 and adds it to the comms requests. The
        /// status message box and the documentation update are turned off for this write.
        /// </summary>
        public void SetRealTimeCleansEnable(int newValue) {
            try {
                GeneralPurposeWrite gpw = new GeneralPurposeWrite();
                RegisterWriteInfo regWrite = new RegisterWriteInfo();
                regWrite.Register = 307;
                regWrite.ErrorMsg = "Failed to set all clean types inhibit to " + newValue.ToString();
                regWrite.Value = newValue;
                gpw.ShowWriteStatusMsgBox = false;
                gpw.UpdateDocumentationOnWrite = false;
                gpw.WriteInfo.Add(regWrite);

                SessionData.AddCommsRequest(gpw, false);
            } catch (Exception) {}
        }

        private void checkBoxAllCleanTypesDisable_CheckedChanged(object sender, EventArgs e) {
            // While no deragger is connected, toggling the check box leaves
            // ForceInhibitAllCleanTypes unchanged, so the box and the setting can disagree.
            if (!SessionData.IsConnectedToDeragger()) return;
            SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.ForceInhibitAllCleanTypes = checkBoxAllCleanTypesDisable.Checked;
        }

        private void tabControlAntiRagging_Selected(object sender, TabControlEventArgs e) {
            // This records the newly selected page in CurrentTabPage.
            this.CurrentTabPage = e.TabPage;
        }
    }

}
