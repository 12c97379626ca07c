/*
 * Drives the dynamic set point editor of the anti-ragging control. The type combo stores the
 * chosen type in the shared settings and switches the editor to voltage, frequency, Analog 1 or
 * Analog 2 indexing; a separate method puts the editor into a disabled state. Each switch does
 * four things: it rebinds the single new-threshold box to one range validator, points
 * CurrentWorkingSet and CurrentTextBoxSet at that type's thresholds and range boxes, copies the
 * current and alternate current set points into those thresholds row by row, and rebuilds the
 * table. CreateAllDynamicControls fills the per-slot control lists, including the range text box
 * lists the indexing methods select from. SetDynamicIndexingToVoltage queues a register write that
 * sets the hardware indexing back to voltage.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DeraggerSoftware.Classes;

namespace DeraggerSoftware
{
    public partial class AntiRagging : UserControl
    {
        //  callback from UI to set the dynamic SP format to the selected type
        private void comboBoxDynamicSPType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Combo positions are zero-based and are matched against each enabled
            // DynamicSetPointStatus value minus one, so position k pairs with status value k + 1.
            // An index that matches none of the four branches leaves the stored setting and the
            // editor untouched and only refreshes the button state.
            if (comboBoxDynamicSPType.SelectedIndex == (int)(DynamicSetPointStatus.EnabledVoltage - 1))
            {
                // Stores SelectedIndex + 1, which is the matched enabled status value, so the
                // saved setting follows the combo.
                SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.DynamicSetPointEnable = comboBoxDynamicSPType.SelectedIndex + 1;
                // The editor is rebuilt only when the type actually changes. Reselecting the
                // active type would otherwise clear the new-threshold box and copy the current
                // values into the working thresholds again.
                if (SPType != SessionData.DynamicSetpointType.Voltage)
                    SetIndexingVoltage();
            }
            else if (comboBoxDynamicSPType.SelectedIndex == (int)(DynamicSetPointStatus.EnabledFrequency - 1))
            {
                // Same mapping as the voltage branch: the stored value is the frequency status
                // value.
                SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.DynamicSetPointEnable = comboBoxDynamicSPType.SelectedIndex + 1;
                // SetIndexingFrequency runs only when SPType is not already Frequency.
                if (SPType != SessionData.DynamicSetpointType.Frequency)
                    SetIndexingFrequency();
            }
            else if (comboBoxDynamicSPType.SelectedIndex == (int)(DynamicSetPointStatus.EnabledAna01 - 1))
            {
                // Stores the Analog 1 status value, found the same way as for the other branches.
                SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.DynamicSetPointEnable = comboBoxDynamicSPType.SelectedIndex + 1;
                // SetIndexingAnalog01 runs only when SPType is not already Ana01.
                if (SPType != SessionData.DynamicSetpointType.Ana01)
                    SetIndexingAnalog01();
            }
            else if (comboBoxDynamicSPType.SelectedIndex == (int)(DynamicSetPointStatus.EnabledAna02 - 1))
            {
                // Stores the Analog 2 status value, found the same way as for the other branches.
                SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.DynamicSetPointEnable = comboBoxDynamicSPType.SelectedIndex + 1;
                // SetIndexingAnalog02 runs only when SPType is not already Ana02.
                if (SPType != SessionData.DynamicSetpointType.Ana02)
                    SetIndexingAnalog02();
            }

            // Runs after every selection, including one that matched no branch, so the button
            // enabling follows the latest combo state.
            SetDynamicSPButtonEnabledStatus();
        }

        private void InitDynamicSetPointTypeCombo()
        {
            // WinForms raises SelectedIndexChanged when this assignment changes the index, which
            // routes through the handler above and applies whichever type sits at position 0. If
            // the combo is already at 0, no event fires and no indexing method runs.
            comboBoxDynamicSPType.SelectedIndex = 0;
        }

        // sets the hardware indexing  back to voltage....just assume we have a connection
        private void SetDynamicIndexingToVoltage()
        {
            // Builds a one-register write request and hands it to the session's comms queue. No
            // connection check is made here, and both the write-status and the no-connection
            // message box flags are turned off.
            try
            {
                var writeRequest = new GeneralPurposeWrite();
                var registerList = new List<RegisterWriteInfo>();
                // The reference parameter selector register receives the bus Voltage resource
                // command. ErrorMsg is the text attached to this register entry.
                registerList.Add(new RegisterWriteInfo
                {
                    Register = (int)Classes.HardwareInterface.BusModbusDevice.Register.ReferenceParameterSelector,
                    Value = (int)BusModbus.ResourceSelectCmd.Voltage
,
                    ErrorMsg = "Failed set indexing type to Voltage",
                });
                // The request carries a list so that several registers can be written together;
                // this one holds a single entry.
                writeRequest.WriteInfo = registerList;
                writeRequest.ShowWriteStatusMsgBox = false;
                writeRequest.ShowNoConnectionMsgBox = false;
                // Any exception while building or queuing the request is swallowed, so the caller
                // gets no sign of failure.
                SessionData.AddCommsRequest(writeRequest);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Puts the editor into the disabled state. The entry boxes and the add button are switched
        /// off, the range and threshold labels show the name of the Disabled status, and the table
        /// is rebuilt with both the working set and the text box set null. Unlike the enabled
        /// types, this method enables the auto-configure button without checking the enable check
        /// box.
        /// </summary>
        private void SetIndexingDisabled()
        {
            try
            {
                buttonDynamicSPAutoConfigure.Enabled = true;
                // Drops validation marks left on controls while the previous type was active.
                errorProviderDynamicSetpoints.Clear();
                SPType = SessionData.DynamicSetpointType.Disabled;
                buttonAdd.Enabled = false;
                maskedTextBoxNewThreshold.Enabled = false;
                maskedTextBoxSPLow.Enabled = false;
                maskedTextBoxSPHigh.Enabled = false;
                // Both range label texts are stored in fields rather than on controls, so they
                // take effect only where the table rebuild reads them.
                CurrentLabelRangeLowText = DynamicSetPointStatus.Disabled.ToString();
                CurrentLabelRangeHighText = DynamicSetPointStatus.Disabled.ToString();
                labelAddThreshold.Text = DynamicSetPointStatus.Disabled.ToString();
                labelThreshold.Text = DynamicSetPointStatus.Disabled.ToString();
                // Nulling both references leaves nothing pointing at the previous type's
                // thresholds or range boxes.
                CurrentWorkingSet = null;
                CurrentTextBoxSet = null;
                // Called with both sets null, so the table rebuild has to handle the disabled case
                // without a working set.
                CreateDynamicSetPointTable();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Switches the editor to voltage indexing. The auto-configure button is switched on only
        /// when the enable check box is ticked and is never switched off here, so otherwise it
        /// keeps its earlier state. The other three indexing methods follow the same steps with
        /// their own labels, validator, threshold list and range box list.
        /// </summary>
        private void SetIndexingVoltage()
        {
            try
            {
                if (checkBoxDynamicSetPointsEnabled.Checked)
                    buttonDynamicSPAutoConfigure.Enabled = true;
                // SPType is what the combo handler compares against to skip a rebuild for an
                // unchanged type.
                SPType = SessionData.DynamicSetpointType.Voltage;
                maskedTextBoxNewThreshold.Enabled = true;
                errorProviderDynamicSetpoints.Clear();
                // All four validators are removed before one is added, so whatever type was active
                // before, the box ends up checked against the voltage range. Removing a handler
                // that is not attached does nothing. The text is cleared while none of the four is
                // attached, so the empty string is not validated.
                maskedTextBoxNewThreshold.TextChanged -= maskedTBVoltage_TextChanged;
                maskedTextBoxNewThreshold.TextChanged -= maskedTBFrequency_TextChanged;
                maskedTextBoxNewThreshold.TextChanged -= maskedTBAna01_TextChanged;
                maskedTextBoxNewThreshold.TextChanged -= maskedTBAna02_TextChanged;
                maskedTextBoxNewThreshold.Text = string.Empty;
                // Attached only after the text is emptied, so the clearing does not trigger a
                // voltage range check.
                maskedTextBoxNewThreshold.TextChanged += maskedTBVoltage_TextChanged;
                maskedTextBoxSPLow.Enabled = true;
                maskedTextBoxSPHigh.Enabled = true;
                buttonAdd.Enabled = true;
                labelAddThreshold.Text = "Add new voltage threshold";
                labelThreshold.Text = "Threshold (V)";
                // These two references select the active type's thresholds and range boxes. The
                // frequency and analog lists are left as they are.
                CurrentWorkingSet = WorkingVoltageThresholds;
                CurrentTextBoxSet = VoltageRangeTextBoxes;
                CurrentLabelRangeLowText = "Voltage Range Low";
                CurrentLabelRangeHighText = "Voltage Range High";
                // ToList gives the editor lists of its own, so adding or removing entries does not
                // change the settings' collections. Every indexing type loads the same Current and
                // AltCurrent lists, so all four types share one set of current values.
                WorkingCurrentSetPoints = SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.Current.ToList();
                WorkingCurrentAltSetPoints = SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.AltCurrent.ToList();
                // the current displays display  to a common table based on the voltage setting selected  indexing
                DisplayStartRow = 0;
                // Row n of the working thresholds takes row n of Current and AltCurrent; for
                // example, the third threshold gets Current[2].High/Low and
                // AltCurrent[2].High/Low. Both lists must hold at least as many entries as the
                // working set. Otherwise the indexer throws, the catch below swallows it, later
                // rows keep their old values and the table is not rebuilt.
                var currentRow = 0;
                foreach (var range in CurrentWorkingSet)
                {
                    range.SetPoints.High = this.WorkingCurrentSetPoints[currentRow].High;
                    range.SetPoints.Low = this.WorkingCurrentSetPoints[currentRow].Low;
                    range.AltSetPoints.High = WorkingCurrentAltSetPoints[currentRow].High;
                    range.AltSetPoints.Low = WorkingCurrentAltSetPoints[currentRow].Low;
                    currentRow++;
                }
                // Runs after every field above is set, so the rebuild sees the complete voltage
                // state.
                CreateDynamicSetPointTable();
            }
            catch (Exception e)
            {
                // The message is read but not reported, so a failure leaves the editor partly
                // switched with no indication.
                var msg = e.Message;
            }
        }
        /// <summary>
        /// Frequency counterpart of SetIndexingVoltage. It enables the add button before the
        /// validator swap, uses hertz labels and checks the new-threshold box against the frequency
        /// range.
        /// </summary>
        private void SetIndexingFrequency()
        {
            try
            {
                if (checkBoxDynamicSetPointsEnabled.Checked)
                    buttonDynamicSPAutoConfigure.Enabled = true;
                SPType = SessionData.DynamicSetpointType.Frequency;
                buttonAdd.Enabled = true;
                maskedTextBoxNewThreshold.Enabled = true;
                errorProviderDynamicSetpoints.Clear();
                // The same remove-all-then-attach-one sequence as the voltage path, so only the
                // frequency check applies to new entries.
                maskedTextBoxNewThreshold.TextChanged -= maskedTBVoltage_TextChanged;
                maskedTextBoxNewThreshold.TextChanged -= maskedTBFrequency_TextChanged;
                maskedTextBoxNewThreshold.TextChanged -= maskedTBAna01_TextChanged;
                maskedTextBoxNewThreshold.TextChanged -= maskedTBAna02_TextChanged;
                maskedTextBoxNewThreshold.Text = string.Empty;
                // Attached only after the text is emptied, so the clearing does not trigger a
                // frequency range check.
                maskedTextBoxNewThreshold.TextChanged += maskedTBFrequency_TextChanged;
                maskedTextBoxSPLow.Enabled = true;
                maskedTextBoxSPHigh.Enabled = true;
                CurrentLabelRangeLowText = "Frequency Range Low";
                CurrentLabelRangeHighText = "Frequency Range High";
                labelAddThreshold.Text = "Add new frequency threshold";
                labelThreshold.Text = "Threshold (Hz)";
                // The active data switches to the frequency thresholds and the frequency range
                // boxes.
                CurrentWorkingSet = WorkingFrequencyThresholds;
                CurrentTextBoxSet = FrequencyRangeTextBoxes;
                WorkingCurrentSetPoints = SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.Current.ToList();
                WorkingCurrentAltSetPoints = SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.AltCurrent.ToList();
                // the current displays display  to a common table based on the frequency setting selected  indexing
                DisplayStartRow = 0;
                var currentRow = 0;
                // The same row-by-row copy and entry-count requirement as the voltage path. A
                // short Current or AltCurrent list ends the copy early through the swallowed
                // exception.
                foreach (var range in CurrentWorkingSet)
                {
                    range.SetPoints.High = this.WorkingCurrentSetPoints[currentRow].High;
                    range.SetPoints.Low = this.WorkingCurrentSetPoints[currentRow].Low;
                    range.AltSetPoints.High = WorkingCurrentAltSetPoints[currentRow].High;
                    range.AltSetPoints.Low = WorkingCurrentAltSetPoints[currentRow].Low;
                    currentRow++;
                }
                // Runs only if the copy completed, because an exception above skips it.
                CreateDynamicSetPointTable();
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Analog 1 counterpart. Its labels show a percent threshold, and the new-threshold box is
        /// checked against the analog trigger range as an integer rather than a decimal.
        /// </summary>
        private void SetIndexingAnalog01()
        {
            try
            {
                if (checkBoxDynamicSetPointsEnabled.Checked)
                    buttonDynamicSPAutoConfigure.Enabled = true;
                SPType = SessionData.DynamicSetpointType.Ana01;
                buttonAdd.Enabled = true;
                maskedTextBoxNewThreshold.Enabled = true;
                errorProviderDynamicSetpoints.Clear();
                maskedTextBoxNewThreshold.TextChanged -= maskedTBVoltage_TextChanged;
                maskedTextBoxNewThreshold.TextChanged -= maskedTBFrequency_TextChanged;
                maskedTextBoxNewThreshold.TextChanged -= maskedTBAna01_TextChanged;
                maskedTextBoxNewThreshold.TextChanged -= maskedTBAna02_TextChanged;
                maskedTextBoxNewThreshold.Text = string.Empty;
                // Attached after the text is emptied, so the clearing is not checked against the
                // analog trigger range.
                maskedTextBoxNewThreshold.TextChanged += maskedTBAna01_TextChanged;
                maskedTextBoxSPLow.Enabled = true;
                maskedTextBoxSPHigh.Enabled = true;
                CurrentLabelRangeLowText = " Analog 1 Range Low";
                CurrentLabelRangeHighText = " Analog 1 Range High";
                labelAddThreshold.Text = "Add new Analog 1 threshold";
                labelThreshold.Text = "Threshold (%)";
                // The active data switches to the Analog 1 thresholds and their range boxes.
                CurrentWorkingSet = WorkingAna01Thresholds;
                CurrentTextBoxSet = Ana01RangeTextBoxes;
                WorkingCurrentSetPoints = SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.Current.ToList();
                WorkingCurrentAltSetPoints = SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.AltCurrent.ToList();
                // the current displays display  to a common table based on the analog 01 indexing
                DisplayStartRow = 0;
                var currentRow = 0;
                // Each Analog 1 threshold row takes the current and alternate current values at
                // the same index. The same entry-count requirement applies.
                foreach (var range in CurrentWorkingSet)
                {
                    range.SetPoints.High = this.WorkingCurrentSetPoints[currentRow].High;
                    range.SetPoints.Low = this.WorkingCurrentSetPoints[currentRow].Low;
                    range.AltSetPoints.High = WorkingCurrentAltSetPoints[currentRow].High;
                    range.AltSetPoints.Low = WorkingCurrentAltSetPoints[currentRow].Low;
                    currentRow++;
                }
                CreateDynamicSetPointTable();
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Analog 2 counterpart. It uses the same analog trigger bounds and integer check as Analog
        /// 1 but its own threshold list and range boxes, so the two analog inputs keep separate
        /// thresholds.
        /// </summary>
        private void SetIndexingAnalog02()
        {
            try
            {
                if (checkBoxDynamicSetPointsEnabled.Checked)
                    buttonDynamicSPAutoConfigure.Enabled = true;
                SPType = SessionData.DynamicSetpointType.Ana02;
                buttonAdd.Enabled = true;
                maskedTextBoxNewThreshold.Enabled = true;
                errorProviderDynamicSetpoints.Clear();
                maskedTextBoxNewThreshold.TextChanged -= maskedTBVoltage_TextChanged;
                maskedTextBoxNewThreshold.TextChanged -= maskedTBFrequency_TextChanged;
                maskedTextBoxNewThreshold.TextChanged -= maskedTBAna01_TextChanged;
                maskedTextBoxNewThreshold.TextChanged -= maskedTBAna02_TextChanged;
                maskedTextBoxNewThreshold.Text = string.Empty;
                // Attached after the text is emptied, matching the other indexing methods.
                maskedTextBoxNewThreshold.TextChanged += maskedTBAna02_TextChanged;
                maskedTextBoxSPLow.Enabled = true;
                maskedTextBoxSPHigh.Enabled = true;
                CurrentLabelRangeLowText = " Analog 2 Range Low";
                CurrentLabelRangeHighText = " Analog 2 Range High";
                labelAddThreshold.Text = "Add new Analog 2 threshold";
                labelThreshold.Text = "Threshold (%)";
                // The active data switches to the Analog 2 thresholds and their range boxes.
                CurrentWorkingSet = WorkingAna02Thresholds;
                CurrentTextBoxSet = Ana02RangeTextBoxes;
                WorkingCurrentSetPoints = SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.Current.ToList();
                WorkingCurrentAltSetPoints = SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.AltCurrent.ToList();
                // the current displays display  to a common table based on the analog 02  indexing
                DisplayStartRow = 0;
                var currentRow = 0;
                // Each Analog 2 threshold row takes the current and alternate current values at
                // the same index. The same entry-count requirement applies.
                foreach (var range in CurrentWorkingSet)
                {
                    range.SetPoints.High = this.WorkingCurrentSetPoints[currentRow].High;
                    range.SetPoints.Low = this.WorkingCurrentSetPoints[currentRow].Low;
                    range.AltSetPoints.High = WorkingCurrentAltSetPoints[currentRow].High;
                    range.AltSetPoints.Low = WorkingCurrentAltSetPoints[currentRow].Low;
                    currentRow++;
                }
                CreateDynamicSetPointTable();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Empties every per-slot list that CreateAllDynamicControls fills. Without this, a second
        /// build would append a second generation of controls, and list positions would no longer
        /// match slot numbers. Only the list entries are dropped; controls already placed in a
        /// container are not removed or disposed here.
        /// </summary>
        private void ClearAllTextBoxesLists()
        {
            VoltageRangeTextBoxes.Clear();
            FrequencyRangeTextBoxes.Clear();
            Ana01RangeTextBoxes.Clear();
            Ana02RangeTextBoxes.Clear();
            SlotLabels.Clear();
            LowSetpointTextBoxes.Clear();
            HighSetPointTextBoxes.Clear();
            AltLowSetpointTextBoxes.Clear();
            AltHighSetPointTextBoxes.Clear();
            EditButtons.Clear();
            DeleteButtons.Clear();
            ConfirmButtons.Clear();
        }

        //  now create the controls for the table.  one group of the base control types is created for every threshold slot
        private void CreateAllDynamicControls()
        {
            // Lists and tool tips are reset first, so a repeat call starts from empty collections
            // and the tool tip components keep no entries for controls from an earlier build.
            ClearAllTextBoxesLists();
            toolTipVoltageSP.RemoveAll();
            toolTipFrequencySP.RemoveAll();
            toolTipCurrentSP.RemoveAll();
            toolTipAna01SP.RemoveAll();
            toolTipAna02SP.RemoveAll();
            // The bound is inclusive, so MAX_THRESHOLD_SLOTS + 1 groups are built; with a limit of
            // 10, i runs from 0 through 10, which is eleven groups.
            for (var i = 0; i <= MAX_THRESHOLD_SLOTS; i++)
            {

                var slotLabel = new Label();
                // '{00}' is format item 0, so names and texts carry the plain slot number: i = 0
                // gives "1" and i = 9 gives "10".
                slotLabel.Name = "LabelVoltageHiRange" + string.Format("{00}", i + 1);
                slotLabel.Anchor =
                    (AnchorStyles.Left | AnchorStyles.Right);
                slotLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0f);
                slotLabel.Size = new Size(114, 22);
                slotLabel.Text = string.Format("{00}", i + 1);
                slotLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                this.SlotLabels.Add(slotLabel);

                // Each range list gets two boxes per slot, low then high, so slot i's low box is
                // at index 2i and its high box at 2i + 1. For example, slot 3 (i = 2) uses indices
                // 4 and 5. Every other list holds one item per slot at index i.
                var frequencyLo = new MaskedTextBox();
                frequencyLo.Name = "maskedTextFrequencyLoRange" + string.Format("{00}", i + 1);
                frequencyLo.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
                frequencyLo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0f);
                // Every box starts read-only. Range low boxes get neither a validator nor a tool
                // tip; only the range high boxes and the four set point boxes get them.
                frequencyLo.ReadOnly = true;
                frequencyLo.Size = new Size(114, 22);
                frequencyLo.Text = string.Format("{00}", i + 1);
                frequencyLo.TextAlign = HorizontalAlignment.Center;
                this.FrequencyRangeTextBoxes.Add(frequencyLo);

                var frequencyHi = new MaskedTextBox();
                frequencyHi.Name = "maskedTextFrequencyHiRange" + string.Format("{00}", i + 1);
                frequencyHi.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
                frequencyHi.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0f);
                frequencyHi.ReadOnly = true;
                frequencyHi.Size = new Size(114, 22);
                this.toolTipFrequencySP.SetToolTip(frequencyHi, SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.FrequencyHelp);
                frequencyHi.Text = string.Format("{00}", i + 1);
                frequencyHi.TextAlign = HorizontalAlignment.Center;
                // Each high box is tied to its own type's range check, whichever type the combo
                // currently selects.
                frequencyHi.TextChanged += maskedTBFrequency_TextChanged;
                this.FrequencyRangeTextBoxes.Add(frequencyHi);

                // voltage
                var voltageLo = new MaskedTextBox();
                voltageLo.Name = "maskedTextVoltageLoRange" + string.Format("{00}", i + 1);
                voltageLo.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
                voltageLo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0f);
                voltageLo.ReadOnly = true;
                voltageLo.Size = new Size(114, 22);
                voltageLo.Text = string.Format("{00}", i + 1);
                voltageLo.TextAlign = HorizontalAlignment.Center;
                this.VoltageRangeTextBoxes.Add(voltageLo);

                var voltageHi = new MaskedTextBox();
                voltageHi.Name = "maskedTextVoltageHiRange" + string.Format("{00}", i + 1);
                voltageHi.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
                voltageHi.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0f);
                voltageHi.ReadOnly = true;
                voltageHi.Size = new Size(114, 22);
                voltageHi.Text = string.Format("{00}", i + 1);
                voltageHi.TextAlign = HorizontalAlignment.Center;
                // Voltage high boxes validate against the voltage range as decimals, like the
                // frequency boxes.
                voltageHi.TextChanged += maskedTBVoltage_TextChanged;
                this.toolTipVoltageSP.SetToolTip(voltageHi, SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.VoltageHelp);
                this.VoltageRangeTextBoxes.Add(voltageHi);

                var ana01Lo = new MaskedTextBox();
                ana01Lo.Name = "maskedTextAna01LoRange" + string.Format("{00}", i + 1);
                ana01Lo.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
                ana01Lo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0f);
                ana01Lo.ReadOnly = true;
                ana01Lo.Size = new Size(114, 22);
                ana01Lo.Text = string.Format("{00}", i + 1);
                ana01Lo.TextAlign = HorizontalAlignment.Center;
                this.Ana01RangeTextBoxes.Add(ana01Lo);

                var ana01Hi = new MaskedTextBox();
                ana01Hi.Name = "maskedTextAna01HiRange" + string.Format("{00}", i + 1);
                ana01Hi.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
                ana01Hi.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0f);
                ana01Hi.ReadOnly = true;
                ana01Hi.Size = new Size(114, 22);
                ana01Hi.Text = string.Format("{00}", i + 1);
                ana01Hi.TextAlign = HorizontalAlignment.Center;
                // Both analog high boxes use the analog trigger help text and the integer analog
                // check.
                ana01Hi.TextChanged += maskedTBAna01_TextChanged;
                this.toolTipAna01SP.SetToolTip(ana01Hi, SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.AnalogTriggerHelp);
                this.Ana01RangeTextBoxes.Add(ana01Hi);

                var ana02Lo = new MaskedTextBox();
                ana02Lo.Name = "maskedTextAna02LoRange" + string.Format("{00}", i + 1);
                ana02Lo.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
                ana02Lo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0f);
                ana02Lo.ReadOnly = true;
                ana02Lo.Size = new Size(114, 22);
                ana02Lo.Text = string.Format("{00}", i + 1);
                ana02Lo.TextAlign = HorizontalAlignment.Center;
                this.Ana02RangeTextBoxes.Add(ana02Lo);

                var ana02Hi = new MaskedTextBox();
                ana02Hi.Name = "maskedTextAna02HiRange" + string.Format("{00}", i + 1);
                ana02Hi.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
                ana02Hi.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0f);
                ana02Hi.ReadOnly = true;
                ana02Hi.Size = new Size(114, 22);
                ana02Hi.Text = string.Format("{00}", i + 1);
                ana02Hi.TextAlign = HorizontalAlignment.Center;
                ana02Hi.TextChanged += maskedTBAna02_TextChanged;
                this.toolTipAna02SP.SetToolTip(ana02Hi, SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.AnalogTriggerHelp);
                this.Ana02RangeTextBoxes.Add(ana02Hi);

                // The four current set point boxes in each slot share one validator that checks
                // the current range, for normal and alternate set points alike; only their tool
                // tips differ.
                var lowSetpoint = new MaskedTextBox();
                lowSetpoint.Name = "maskedTextLowSetPoint" + string.Format("{00}", i + 1);
                lowSetpoint.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
                lowSetpoint.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0f);
                lowSetpoint.ReadOnly = true;
                lowSetpoint.Size = new Size(114, 22);
                lowSetpoint.Text = string.Format("{00}", i + 1);
                lowSetpoint.TextAlign = HorizontalAlignment.Center;
                lowSetpoint.TextChanged += maskedTBCurrent_TextChanged;
                this.toolTipCurrentSP.SetToolTip(lowSetpoint, SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.CurrentLowHelp);
                this.LowSetpointTextBoxes.Add(lowSetpoint);

                var highSetPoint = new MaskedTextBox();
                highSetPoint.Name = "maskedTextHighSetPoint" + string.Format("{00}", i + 1);
                highSetPoint.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
                highSetPoint.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0f);
                highSetPoint.ReadOnly = true;
                highSetPoint.Size = new Size(114, 22);
                highSetPoint.Text = string.Format("{00}", i + 1);
                highSetPoint.TextAlign = HorizontalAlignment.Center;
                highSetPoint.TextChanged += maskedTBCurrent_TextChanged;
                this.toolTipCurrentSP.SetToolTip(highSetPoint, SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.CurrentHighHelp);
                this.HighSetPointTextBoxes.Add(highSetPoint);

                var AltlowSetpoint = new MaskedTextBox();
                AltlowSetpoint.Name = "maskedTextAltLowSetPoint" + string.Format("{00}", i + 1);
                AltlowSetpoint.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
                AltlowSetpoint.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0f);
                AltlowSetpoint.ReadOnly = true;
                AltlowSetpoint.Size = new Size(114, 22);
                AltlowSetpoint.Text = string.Format("{00}", i + 1);
                AltlowSetpoint.TextAlign = HorizontalAlignment.Center;
                AltlowSetpoint.TextChanged += maskedTBCurrent_TextChanged;
                this.toolTipCurrentSP.SetToolTip(AltlowSetpoint, SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.AltCurrentLowHelp);
                this.AltLowSetpointTextBoxes.Add(AltlowSetpoint);

                var AltHighSetPoint = new MaskedTextBox();
                AltHighSetPoint.Name = "maskedTextAltHighSetPoint" + string.Format("{00}", i + 1);
                AltHighSetPoint.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
                AltHighSetPoint.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0f);
                AltHighSetPoint.ReadOnly = true;
                AltHighSetPoint.Size = new Size(114, 22);
                AltHighSetPoint.Text = string.Format("{00}", i + 1);
                AltHighSetPoint.TextAlign = HorizontalAlignment.Center;
                AltHighSetPoint.TextChanged += maskedTBCurrent_TextChanged;
                this.toolTipCurrentSP.SetToolTip(AltHighSetPoint, SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.AltCurrentHighHelp);
                this.AltHighSetPointTextBoxes.Add(AltHighSetPoint);

                // Each slot gets one Delete, one Edit and one Confirm button, and every button of
                // a kind shares one click handler.
                var deleteButton = new Button();
                deleteButton.Anchor =
                    (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
                deleteButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0f);
                deleteButton.Size = new Size(114, 22);
                deleteButton.Text = "Delete";
                deleteButton.Click += buttonDelete_Click;
                this.DeleteButtons.Add(deleteButton);

                var EditButton = new Button();
                EditButton.Anchor =
                    (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
                EditButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0f);
                EditButton.Size = new Size(114, 22);
                EditButton.Text = "Edit";
                EditButton.Click += buttonEdit_Click;
                this.EditButtons.Add(EditButton);

                var ConfirmButton = new Button();
                ConfirmButton.Anchor =
                    (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
                ConfirmButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0f);
                ConfirmButton.Size = new Size(114, 22);
                ConfirmButton.Text = "Confirm";
                ConfirmButton.Click += buttonConfirm_Click;
                this.ConfirmButtons.Add(ConfirmButton);
            }
        }



        /// <summary>
        /// The sender must be a MaskedTextBox or the cast throws. CheckRange receives the box, the
        /// voltage range bounds from settings and the Decimal type, and its result is cast to
        /// decimal.
        /// </summary>
        private void maskedTBVoltage_TextChanged(object sender, EventArgs e)
        {
            var maskedTextBox = (MaskedTextBox)sender;
            var isNumberInRange = (decimal)CheckRange(maskedTextBox, SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.VoltageRangeLo, SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.VoltageRangeHi, typeof(Decimal));
        }


        /// <summary>
        /// Same pattern as the voltage check, using the frequency range bounds and Decimal.
        /// </summary>
        private void maskedTBFrequency_TextChanged(object sender, EventArgs e)
        {
            var maskedTextBox = (MaskedTextBox)sender;
            var isNumberInRange = (decimal)CheckRange(maskedTextBox, SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.FrequencyRangeLo, SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.FrequencyRangeHi, typeof(Decimal));
        }

        /// <summary>
        /// The analog bounds are passed with typeof(int) and the result is cast to int, so the
        /// analog check is integer-based while voltage, frequency and current use Decimal.
        /// </summary>
        private void maskedTBAna01_TextChanged(object sender, EventArgs e)
        {
            var maskedTextBox = (MaskedTextBox)sender;
            var isNumberInRange = (int)CheckRange(maskedTextBox, SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.AnalogTriggerRangeLo, SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.AnalogTriggerRangeHi, typeof(int));
        }
        /// <summary>
        /// Same bounds and integer check as Analog 1, since both analog inputs share one trigger
        /// range in the settings.
        /// </summary>
        private void maskedTBAna02_TextChanged(object sender, EventArgs e)
        {
            var maskedTextBox = (MaskedTextBox)sender;
            var isNumberInRange = (int)CheckRange(maskedTextBox, SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.AnalogTriggerRangeLo, SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.AnalogTriggerRangeHi, typeof(int));
        }

        /// <summary>
        /// Serves all four current set point boxes in every slot, checking them against the current
        /// range as decimals.
        /// </summary>
        private void maskedTBCurrent_TextChanged(object sender, EventArgs e)
        {
            var maskedTextBox = (MaskedTextBox)sender;
            var isNumberInRange = (decimal)CheckRange(maskedTextBox, SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.CurrentRangeLo, SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.CurrentRangeHi, typeof(Decimal));
        }
    }
}
