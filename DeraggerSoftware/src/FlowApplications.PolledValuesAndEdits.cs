/*
 * Fills the flow-analysis page of this control from polled device registers and writes user edits
 * back into the settings object under Classes.SessionData.DeraggerSetting. LoadPolledValues reads
 * cached register values through Classes.SessionData.GetRegisterValue. It uses the two
 * meter-select registers to decide which channel feeds the in-flow and out-flow boxes, then scales
 * some readings by the class's multiplier fields and formats them as text. Every combo-box handler
 * stores the selected item's Function, and every text-box handler stores a number returned by
 * CheckRange. The register cache and the settings the handlers write are both held in
 * Classes.SessionData, not in this control.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Resources;
using System.Runtime.CompilerServices;

namespace DeraggerSoftware
{
    public partial class FlowApplications : UserControl
    {
        #region Define series and flow analysis setting functions

        /// <summary>
        /// Fills in flow meter status fields when polling.
        /// </summary>
        private void LoadPolledValues()
        {
            // With no polled registers in the collection, the method returns at once and every box
            // keeps its previous text.
            if (Classes.SessionData.RegisterReadAllCollection.Count <= 0)
            {
                return;
            }

            // Any exception below this point is swallowed by the empty outer catch. Boxes filled
            // before the failing read keep their new text, and the boxes after it keep their old
            // text, so a bad poll can leave the page half-updated.
            try
            {

                UInt16 Index;
                UInt16 Value;

                // These two registers say what kind of meter is wired to channel 1 and channel 2.
                // The channels' raw readings sit in registers 71 and 72.
                UInt16 Reg_FLOW_METER_1_SELECT = 426;
                UInt16 Reg_FLOW_METER_2_SELECT = 427;

                UInt16 FlowMeterType1 = Classes.SessionData.GetRegisterValue(Reg_FLOW_METER_1_SELECT);
                UInt16 FlowMeterType2 = Classes.SessionData.GetRegisterValue(Reg_FLOW_METER_2_SELECT);

                // Out-flow raw value: channel 1 (register 71) is used when meter 1 is the out-flow
                // meter, otherwise channel 2 (register 72) when meter 2 is. If neither meter is
                // the out-flow type, the box is left unchanged.
                if (FlowMeterType1 == OUTFLOWRATEMETER)
                {
                    Index = 71;
                    Value = Classes.SessionData.GetRegisterValue(Index);
                    maskedTBOutFlowRawValue.Text = Value.ToString();
                }
                else if (FlowMeterType1 != OUTFLOWRATEMETER && FlowMeterType2 == OUTFLOWRATEMETER)
                {
                    Index = 72;
                    Value = Classes.SessionData.GetRegisterValue(Index);
                    maskedTBOutFlowRawValue.Text = Value.ToString();
                }

                // The same channel choice for the in-flow box, made independently of the out-flow
                // choice. If both selects name the same type, channel 1 always wins because it is
                // tested first.
                if (FlowMeterType1 == INFLOWRATEMETER)
                {
                    Index = 71;
                    Value = Classes.SessionData.GetRegisterValue(Index);
                    maskedTBInFlowRawValue.Text = Value.ToString();
                }
                else if (FlowMeterType1 != INFLOWRATEMETER && FlowMeterType2 == INFLOWRATEMETER)
                {
                    Index = 72;
                    Value = Classes.SessionData.GetRegisterValue(Index);
                    maskedTBInFlowRawValue.Text = Value.ToString();
                }

                // These unit helpers run before any multiplier field is read below. Whatever they
                // do to the unit state is therefore in place before the scaled values are
                // computed.
                SetFlowUnitsString();
                SetEfficiencyUnitsString();

                // Monitored out-flow comes from register 753, multiplied by FlowMultiplier and
                // shown with one decimal place. For example, if FlowMultiplier were 0.1, a raw
                // 1234 would display as 123.4.
                Index = 753;
                Value = Classes.SessionData.GetRegisterValue(Index);
                double EngineeringValue = ((Value) * FlowMultiplier);
                maskedTextBoxMonitoredOutFlow.Text = string.Format("{0:0.0}", EngineeringValue);
                // The second out-flow box only mirrors the first box's formatted text, so the two
                // can never disagree.
                maskedTextBoxMonitoredOutFlow2.Text = maskedTextBoxMonitoredOutFlow.Text;

                // Monitored in-flow comes from register 752, scaled the same way as out-flow and
                // also mirrored into a second box.
                Index = 752;
                Value = Classes.SessionData.GetRegisterValue(Index);
                EngineeringValue = ((Value) * FlowMultiplier);
                maskedTextBoxMonitoredInFlow.Text = string.Format("{0:0.0}", EngineeringValue);
                maskedTextBoxMonitoredInFlow2.Text = maskedTextBoxMonitoredInFlow.Text;

                // Out-flow efficiency is register 754 scaled by EfficiencyMultiplier rather than
                // FlowMultiplier.
                Index = 754;
                Value = Classes.SessionData.GetRegisterValue(Index);
                EngineeringValue = ((Value) * EfficiencyMultiplier);
                maskedTextBoxOutFlowEfficiency.Text = string.Format("{0:0.0}", EngineeringValue);


                // SetWellCapacityUnits is called right before TankCapacityMultiplier is used. The
                // "0" format rounds to a whole number, so with a multiplier of 1.5 a raw 7 (10.5)
                // displays as the culture's rounding of 10.5 with no decimals.
                SetWellCapacityUnits();
                Index = 750;
                Value = Classes.SessionData.GetRegisterValue(Index);
                EngineeringValue = ((Value) * TankCapacityMultiplier);
                maskedTextBoxWellVolume.Text = string.Format("{0:0}", EngineeringValue);

                // Registers 748, 749 and 751 are shown raw, with no multiplier. The "0" format on
                // a UInt16 just prints the integer.
                Index = 748;
                Value = Classes.SessionData.GetRegisterValue(Index);
                maskedTextBoxDerivedInflow.Text = string.Format("{0:0}", Value);

                Index = 749;
                Value = Classes.SessionData.GetRegisterValue(Index);
                maskedTextBoxDerivedOutflow.Text = string.Format("{0:0}", Value);

                Index = 751;
                Value = Classes.SessionData.GetRegisterValue(Index);
                maskedTextBoxStorageTankFillLevel.Text = string.Format("{0:0}", Value);

                // This inner try isolates the power reading. If it fails, the box shows NaN
                // instead of a stale number, and the outer readings already written are kept.
                try
                {
                    double Divisor = 1;

                    // Register 248 is not shown to the user. Its value is used as a lookup key
                    // into ScalingInfo.GetDivisorForIndex to obtain the power divisor.
                    Index = 248;
                    Value = Classes.SessionData.GetRegisterValue(Index);

                    Divisor = Classes.ScalingInfo.GetDivisorForIndex(Value);

                    // Register 32 holds the raw active-power count, which GetPowerDisplayValue
                    // scales using the divisor found above.
                    Index = 32;
                    Value = Classes.SessionData.GetRegisterValue(Index);

                    maskedTextBoxActivePower.Text = GetPowerDisplayValue(Value, Divisor);
                }
                catch (Exception )
                {
                    // double.NaN.ToString() uses the current culture's NaN symbol, so the exact
                    // text shown depends on that culture.
                    maskedTextBoxActivePower.Text = double.NaN.ToString();
                }

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Turns a raw 16-bit power register into kilo-units text with three decimals. The register
        /// is treated as signed, multiplied by the divisor and divided by 1000. For example, with
        /// value 1500 and divisor 1 it returns "1.500". Any exception yields an empty string rather
        /// than a number.
        /// </summary>
        private string GetPowerDisplayValue(UInt16 value, double divisor)
        {
            // An empty string is the result whenever the try block fails, so callers can receive
            // "" as well as a formatted number.
            string retVal = string.Empty;
            try
            {
                double Current = 0;
                // The explicit cast reinterprets the bits as signed in the default unchecked
                // context, so raw values above 32767 become negative. For example, 65535 becomes
                // -1 and 65000 becomes -536.
                Int16 sValue = (Int16)value;
                Current = Convert.ToDouble(sValue);
                
                // The division by 1000 happens after the multiplication. With value 65000 (-536)
                // and divisor 10, the result is -5360 / 1000, formatted as "-5.360".
                Current = Current * divisor / 1000;

                retVal = string.Format("{0:0.000}", Current);
            }
            catch (Exception ) { }

            return retVal;
        }

        /// <summary>
        /// Sets the register value when the user changes the selection in the combo box responsible for flow rate units.
        /// </summary>
        private void comboBoxFlowRateVolumeUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // SelectedItem must be a DeraggerComboItem. When nothing is selected, dcItem is
                // null and reading Function throws. The catch then leaves the setting as it was;
                // the same applies to each handler of this shape below.
                Classes.DeraggerComboItem dcItem = (Classes.DeraggerComboItem)comboBoxFlowRateVolumeUnit.SelectedItem;
                // Only the item's Function value is stored, not the combo index, so the list order
                // can differ from the numeric codes the settings expect.
                Classes.SessionData.DeraggerSetting.EnergyEfficiencySettings.FlowRateVolumeUnitIndex = dcItem.Function;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Sets the register value when the user changes the selection in the combo box responsible for daily log volume units.
        /// </summary>
        private void comboBoxFlowDailyLogVolumeUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                Classes.DeraggerComboItem dcItem = (Classes.DeraggerComboItem)comboBoxFlowDailyLogVolumeUnit.SelectedItem;
                // As with the flow-rate unit, the daily-log volume unit stores the selected item's
                // Function code.
                Classes.SessionData.DeraggerSetting.EnergyEfficiencySettings.DailyLogVolumeUnitIndex = dcItem.Function;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Sets the register value when the user changes the selection in the combo box responsible for efficiency volume units.
        /// </summary>
        private void comboBoxEfficiencyVolumeUnitIndex_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                Classes.DeraggerComboItem dcItem = (Classes.DeraggerComboItem)comboBoxEfficiencyVolumeUnitIndex.SelectedItem;
                // Efficiency volume unit: an unselected or wrongly typed item throws into the
                // empty catch, so no value is written.
                Classes.SessionData.DeraggerSetting.EnergyEfficiencySettings.EfficiencyVolumeUnitIndex = dcItem.Function;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Sets the register value when the user changes the selection in the combo box responsible for flow rate time units.
        /// </summary>
        private void comboBoxFlowRateTimeUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                Classes.DeraggerComboItem dcItem = (Classes.DeraggerComboItem)comboBoxFlowRateTimeUnit.SelectedItem;
                // The time unit is stored separately from the flow-rate volume unit, so the two
                // combos can be changed independently.
                Classes.SessionData.DeraggerSetting.EnergyEfficiencySettings.FlowRateTimeUnitIndex = dcItem.Function;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Sets the register value when the user changes the selection in the combo box responsible for flow rate divisor.
        /// </summary>
        private void comboBoxFlowRateDivisorIndex_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                Classes.DeraggerComboItem dcItem = (Classes.DeraggerComboItem)comboBoxFlowRateDivisorIndex.SelectedItem;
                // Divisor choices are stored as codes too; the actual division factor is not
                // computed in this handler.
                Classes.SessionData.DeraggerSetting.EnergyEfficiencySettings.FlowRateDivisorIndex = dcItem.Function;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Sets the register value when the user changes the selection in the combo box responsible for daily log divisor.
        /// </summary>
        private void comboBoxFlowDailyLogDivisorIndex_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                Classes.DeraggerComboItem dcItem = (Classes.DeraggerComboItem)comboBoxFlowDailyLogDivisorIndex.SelectedItem;
                // Daily-log divisor code from the selected item, with the same null and cast
                // behaviour as the other combo handlers.
                Classes.SessionData.DeraggerSetting.EnergyEfficiencySettings.DailyLogDivisorIndex = dcItem.Function;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Sets the register value when the user changes the selection in the combo box responsible for flow calculation divisor.
        /// </summary>
        private void comboBoxEfficiencyDivisorIndex_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                Classes.DeraggerComboItem dcItem = (Classes.DeraggerComboItem)comboBoxEfficiencyDivisorIndex.SelectedItem;
                // Efficiency divisor code, stored under EnergyEfficiencySettings like the other
                // divisor selections.
                Classes.SessionData.DeraggerSetting.EnergyEfficiencySettings.EfficiencyDivisorIndex = dcItem.Function;

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Sets the internal value and the register value when the user changes the selection in the combo box responsible
        /// for flow calculation source.
        /// </summary>
        private void comboBoxEfficiencySource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                Classes.DeraggerComboItem dcItem = (Classes.DeraggerComboItem)comboBoxEfficiencySource.SelectedItem;
                // The calculation source is written first, and then the same code is copied to all
                // ten monitors.
                Classes.SessionData.DeraggerSetting.EnergyEfficiencySettings.EfficiencyCalculationSource = dcItem.Function;

                // All five in-flow and all five out-flow monitors get the same MeasuredOrDerived
                // code as the efficiency source. Changing the source here overwrites any
                // per-monitor value set elsewhere. If an exception occurs partway through, only
                // the monitors assigned before it are updated.
                Classes.SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor01MeasuredOrDerived = dcItem.Function;
                Classes.SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor02MeasuredOrDerived = dcItem.Function;
                Classes.SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor03MeasuredOrDerived = dcItem.Function;
                Classes.SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor04MeasuredOrDerived = dcItem.Function;
                Classes.SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor05MeasuredOrDerived = dcItem.Function;                                                  
                Classes.SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor01MeasuredOrDerived = dcItem.Function;
                Classes.SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor02MeasuredOrDerived = dcItem.Function;
                Classes.SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor03MeasuredOrDerived = dcItem.Function;
                Classes.SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor04MeasuredOrDerived = dcItem.Function;
                Classes.SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor05MeasuredOrDerived = dcItem.Function;

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Sets the register value when the user changes the selection in the combo box responsible for daily log source.
        /// </summary>
        private void comboBoxDailyVolumeLogSource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                Classes.DeraggerComboItem dcItem = (Classes.DeraggerComboItem)comboBoxDailyVolumeLogSource.SelectedItem;
                // Daily-log source code. Unlike the efficiency source, it is not copied to any
                // monitor.
                Classes.SessionData.DeraggerSetting.EnergyEfficiencySettings.DailyLoggedVolumeSource = dcItem.Function;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Sets the register value when the user changes the selection in the combo box responsible for tank capacity divisor index.
        /// </summary>
        private void comboBoxTankCapacityDivisorIndex_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                Classes.DeraggerComboItem dcItem = (Classes.DeraggerComboItem)comboBoxTankCapacityDivisorIndex.SelectedItem;
                // The tank-capacity divisor combo writes to TankCapacityDividerIndex under
                // DerivedFlowMeter, not directly under EnergyEfficiencySettings.
                Classes.SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCapacityDividerIndex = dcItem.Function;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Sets the register value when the user changes the selection in the combo box responsible for tank capacity volume units.
        /// </summary>
        private void comboBoxTankCapacityVolumeUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                Classes.DeraggerComboItem dcItem = (Classes.DeraggerComboItem)comboBoxTankCapacityVolumeUnit.SelectedItem;
                // The volume-unit combo for tank capacity is stored as TankCapacityNumeratorIndex,
                // paired with the divider index above.
                Classes.SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCapacityNumeratorIndex = dcItem.Function;
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region Define analogue setpoint i/p's setting functions

        /// <summary>
        /// Stores input 1's mode and keeps the two analogue inputs from sharing one assignment.
        /// </summary>
        private void comboBoxAnaIP1Assignment_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                Classes.DeraggerComboItem dcItem = (Classes.DeraggerComboItem)comboBoxAnaIP1Assignment.SelectedItem;
                // The mode is stored before the clash check, so input 1 keeps the newly chosen
                // value even when it duplicates input 2.
                Classes.SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Mode = dcItem.Function;

                // On a clash, input 2 is reset to the first list entry. That change raises input
                // 2's own handler, which stores item 0's Function as its mode. For example, if
                // both are set to index 2, input 2 becomes index 0 and its mode becomes item 0's
                // Function. Its recheck then sees 2 versus 0 and stops. If both are already 0, the
                // assignment does not change the index and no event follows.
                if (comboBoxAnaIP1Assignment.SelectedIndex == comboBoxAnaIP2Assignment.SelectedIndex)
                    comboBoxAnaIP2Assignment.SelectedIndex = 0;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Mirror of the input 1 handler: it stores input 2's mode and resets input 1 to the first
        /// entry when the two selections match.
        /// </summary>
        private void comboBoxAnaIP2Assignment_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                Classes.DeraggerComboItem dcItem = (Classes.DeraggerComboItem)comboBoxAnaIP2Assignment.SelectedItem;
                Classes.SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Mode = dcItem.Function;

                // Here input 1 is the one reset, so whichever combo the user last changed keeps
                // its choice.
                if (comboBoxAnaIP1Assignment.SelectedIndex == comboBoxAnaIP2Assignment.SelectedIndex)
                    comboBoxAnaIP1Assignment.SelectedIndex = 0;
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region Define io settings function

        /// <summary>
        /// Sets the register value when the user modifies the value in the textbox responsible for out flow zero calibration raw value.
        /// </summary>
        private void maskedTextBoxZeroOutFlow_TextChanged(object sender, EventArgs e)
        {
            // Calibration bounds of 0 to 65535 match the full span of the UInt16 registers used
            // elsewhere in this class. The handler has no try block, so anything CheckRange throws
            // reaches the event caller. The object CheckRange returns is unboxed to int, so it
            // must really be an int.
            Classes.SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.CalibrationZeroFlow = (int)CheckRange(maskedTextBoxZeroOutFlow, 0, 65535, typeof(int));
        }

        /// <summary>
        /// Sets the register value when the user modifies the value in the textbox responsible for out flow full scale calibration point.
        /// </summary>
        private void maskedTextBoxMaxOutFlow_TextChanged(object sender, EventArgs e)
        {
            // Full-flow calibration point for the out-flow meter, with the same fixed 0 to 65535
            // bounds and int result.
            Classes.SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.CalibrationFullFlow = (int)CheckRange(maskedTextBoxMaxOutFlow, 0, 65535, typeof(int));
        }

        /// <summary>
        /// Sets the register value when the user modifies the value in the textbox responsible for out flow calibration raw full scale value.
        /// </summary>
        private void maskedTextBoxFullScaleOutFlowValue_TextChanged(object sender, EventArgs e)
        {
            // Raw reading at full scale for the out-flow meter. Together with the zero raw value
            // above, it gives the two raw calibration points.
            Classes.SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.CalibrationValueAtFullScale = (int)CheckRange(maskedTextBoxFullScaleOutFlowValue, 0, 65535, typeof(int));
        }

        /// <summary>
        /// Sets the register value when the user modifies the value in the textbox responsible for in flow zero calibration raw value.
        /// </summary>
        private void maskedTextBoxZeroInFlow_TextChanged(object sender, EventArgs e)
        {
            // In-flow zero calibration uses the same bounds as out-flow but writes to
            // InFlowRateMeter.
            Classes.SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.CalibrationZeroFlow = (int)CheckRange(maskedTextBoxZeroInFlow, 0, 65535, typeof(int));
        }

        /// <summary>
        /// Sets the register value when the user modifies the value in the textbox responsible for in flow full scale calibration point.
        /// </summary>
        private void maskedTextBoxMaxInFlow_TextChanged(object sender, EventArgs e)
        {
            // In-flow full-flow calibration point, checked against the fixed 0 to 65535 range.
            Classes.SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.CalibrationFullFlow = (int)CheckRange(maskedTextBoxMaxInFlow, 0, 65535, typeof(int));
        }

        /// <summary>
        /// Sets the register value when the user modifies the value in the textbox responsible for in flow calibration raw full scale value.
        /// </summary>
        private void maskedTextBoxFullScaleInFlowValue_TextChanged(object sender, EventArgs e)
        {
            // In-flow raw value at full scale, the in-flow counterpart of the out-flow full-scale
            // field.
            Classes.SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.CalibrationValueAtFullScale = (int)CheckRange(maskedTextBoxFullScaleInFlowValue, 0, 65535, typeof(int));
        }

        /// <summary>
        /// Sets the register value when the user modifies the value in the textbox responsible for storage tank empty calibration value.
        /// </summary>
        private void maskedTextBoxTankEmptyRaw_TextChanged(object sender, EventArgs e)
        {
            // Storage-tank empty calibration goes to DerivedFlowMeter, the same object that holds
            // the tank-capacity selections above.
            Classes.SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.LevelMeterCalibrationEmpty = (int)CheckRange(maskedTextBoxTankEmptyRaw, 0, 65535, typeof(int));
        }

        /// <summary>
        /// Sets the register value when the user modifies the value in the textbox responsible for storage tank full calibration value.
        /// </summary>
        private void maskedTextBoxTankFullRaw_TextChanged(object sender, EventArgs e)
        {
            // Tank-full calibration value, checked against the same range as the empty value.
            // Nothing here requires full to be greater than empty.
            Classes.SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.LevelMeterCalibrationFull = (int)CheckRange(maskedTextBoxTankFullRaw, 0, 65535, typeof(int));
        }

        #endregion

        #region Inflow Analysis Settings

        #region Threshholds


        /// <summary>
        /// Threshold handlers: the text box number after "Threshold" selects the monitor slot. The
        /// bounds come from that monitor's own RangeLo and RangeHi, read again on every edit, so a
        /// change to those bounds applies to the next keystroke.
        /// </summary>
        private void maskedTBIF01Threshold01_TextChanged(object sender, EventArgs e)
        {
            Classes.SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor01SetPoint = (int)CheckRange(maskedTBIF01Threshold01, Classes.SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor01SetPointRangeLo, Classes.SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor01SetPointRangeHi, typeof(int));
        }

        private void maskedTBIF01Threshold02_TextChanged(object sender, EventArgs e)
        {
            // Monitor 2's set point is bounded by Monitor02SetPointRangeLo and
            // Monitor02SetPointRangeHi, not by monitor 1's range.
            Classes.SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor02SetPoint = (int)CheckRange(maskedTBIF01Threshold02, Classes.SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor02SetPointRangeLo, Classes.SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor02SetPointRangeHi, typeof(int));
        }

        private void maskedTBIF01Threshold03_TextChanged(object sender, EventArgs e)
        {
            // Monitor 3 in-flow threshold, with the bounds read from the same settings object it
            // writes.
            Classes.SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor03SetPoint = (int)CheckRange(maskedTBIF01Threshold03, Classes.SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor03SetPointRangeLo, Classes.SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor03SetPointRangeHi, typeof(int));
        }

        private void maskedTBIF01Threshold04_TextChanged(object sender, EventArgs e)
        {
            // Monitor 4 in-flow threshold. A text change is the only trigger, so the value is
            // stored as the user types.
            Classes.SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor04SetPoint = (int)CheckRange(maskedTBIF01Threshold04, Classes.SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor04SetPointRangeLo, Classes.SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor04SetPointRangeHi, typeof(int));
        }

        private void maskedTBIF01Threshold05_TextChanged(object sender, EventArgs e)
        {
            // Monitor 5, the last of the five in-flow threshold slots.
            Classes.SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor05SetPoint = (int)CheckRange(maskedTBIF01Threshold05, Classes.SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor05SetPointRangeLo, Classes.SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor05SetPointRangeHi, typeof(int));
        }

        #endregion

        #region Debounce


        /// <summary>
        /// Debounce values follow the threshold pattern, but with each monitor's DebounceRangeLo
        /// and DebounceRangeHi as bounds.
        /// </summary>
        private void maskedTBIF01Debounce01_TextChanged(object sender, EventArgs e)
        {
            Classes.SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor01Debounce = (int)CheckRange(maskedTBIF01Debounce01, Classes.SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor01DebounceRangeLo, Classes.SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor01DebounceRangeHi, typeof(int));
        }

        private void maskedTBIF01Debounce02_TextChanged(object sender, EventArgs e)
        {
            // Monitor 2 in-flow debounce, checked against its own debounce range.
            Classes.SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor02Debounce = (int)CheckRange(maskedTBIF01Debounce02, Classes.SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor02DebounceRangeLo, Classes.SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor02DebounceRangeHi, typeof(int));
        }

        private void maskedTBIF01Debounce03_TextChanged(object sender, EventArgs e)
        {
            Classes.SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor03Debounce = (int)CheckRange(maskedTBIF01Debounce03, Classes.SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor03DebounceRangeLo, Classes.SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor03DebounceRangeHi, typeof(int));
        }

        private void maskedTBIF01Debounce04_TextChanged(object sender, EventArgs e)
        {
            // Monitor 4 in-flow debounce, with the same per-monitor range lookup.
            Classes.SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor04Debounce = (int)CheckRange(maskedTBIF01Debounce04, Classes.SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor04DebounceRangeLo, Classes.SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor04DebounceRangeHi, typeof(int));
        }

        private void maskedTBIF01Debounce05_TextChanged(object sender, EventArgs e)
        {
            // Monitor 5 in-flow debounce, the last of the five in-flow debounce slots.
            Classes.SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor05Debounce = (int)CheckRange(maskedTBIF01Debounce05, Classes.SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor05DebounceRangeLo, Classes.SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor05DebounceRangeHi, typeof(int));
        }
        #endregion

        #region Trigger


        private void cboTriggerIF0101_SelectedIndexChanged(object sender, EventArgs e)
        {
            // GetTriggerCombo must assign an out argument before it returns normally, so this 0 is
            // always replaced when the next line completes.
            int retVal = 0;
            GetTriggerCombo(cboTriggerIF0101, out retVal);
            // The trigger code from GetTriggerCombo is stored for monitor 1. The handler has no
            // try block, so a throw from the helper skips this write.
            Classes.SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor01Trigger = retVal;
        }

        private void cboTriggerIF0102_SelectedIndexChanged(object sender, EventArgs e)
        {
            int retVal = 0;
            GetTriggerCombo(cboTriggerIF0102, out retVal);
            // Monitor 2 trigger, which follows the same helper-then-store order.
            Classes.SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor02Trigger = retVal;
        }

        private void cboTriggerIF0103_SelectedIndexChanged(object sender, EventArgs e)
        {
            int retVal = 0;
            GetTriggerCombo(cboTriggerIF0103, out retVal);
            Classes.SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor03Trigger = retVal;
        }

        private void cboTriggerIF0104_SelectedIndexChanged(object sender, EventArgs e)
        {
            int retVal = 0;
            GetTriggerCombo(cboTriggerIF0104, out retVal);
            Classes.SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor04Trigger = retVal;
        }

        private void cboTriggerIF0105_SelectedIndexChanged(object sender, EventArgs e)
        {
            int retVal = 0;
            GetTriggerCombo(cboTriggerIF0105, out retVal);
            // Monitor 5 trigger, the last of the five in-flow trigger combos.
            Classes.SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor05Trigger = retVal;
        }
        #endregion

        #region Action


        private void cboActionIF0101_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Action combos use GetInflowActionCombo rather than the trigger helper. Its result
            // goes into the monitor's Function field.
            int retVal = 0;
            GetInflowActionCombo(cboActionIF0101, out retVal);
            // Monitor 1 action code. Because it is an out parameter, the value is always set by
            // the helper before this assignment runs.
            Classes.SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor01Function = retVal;
        }

        private void cboActionIF0102_SelectedIndexChanged(object sender, EventArgs e)
        {
            int retVal = 0;
            GetInflowActionCombo(cboActionIF0102, out retVal);
            Classes.SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor02Function = retVal;
        }

        private void cboActionIF0103_SelectedIndexChanged(object sender, EventArgs e)
        {
            int retVal = 0;
            GetInflowActionCombo(cboActionIF0103, out retVal);
            // Monitor 3 in-flow action, stored the same way as monitors 1 and 2.
            Classes.SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor03Function = retVal;
        }

        private void cboActionIF0104_SelectedIndexChanged(object sender, EventArgs e)
        {
            int retVal = 0;
            GetInflowActionCombo(cboActionIF0104, out retVal);
            Classes.SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor04Function = retVal;
        }

        private void cboActionIF0105_SelectedIndexChanged(object sender, EventArgs e)
        {
            int retVal = 0;
            GetInflowActionCombo(cboActionIF0105, out retVal);
            // Monitor 5 in-flow action, the last of the five.
            Classes.SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor05Function = retVal;
        }
        #endregion

        #endregion

        #region Outflow Analysis Settings

        #region thresholds

        /// <summary>
        /// Out-flow thresholds mirror the in-flow ones but read their bounds from and write into
        /// OutflowMonitorSettings.
        /// </summary>
        private void maskedTBOF01Threshold01_TextChanged(object sender, EventArgs e)
        {
            Classes.SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor01SetPoint = (int)CheckRange(maskedTBOF01Threshold01, Classes.SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor01SetPointRangeLo, Classes.SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor01SetPointRangeHi, typeof(int));
        }

        private void maskedTBOF01Threshold02_TextChanged(object sender, EventArgs e)
        {
            // Out-flow monitor 2 threshold, bounded by its own set-point range.
            Classes.SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor02SetPoint = (int)CheckRange(maskedTBOF01Threshold02, Classes.SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor02SetPointRangeLo, Classes.SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor02SetPointRangeHi, typeof(int));
        }

        private void maskedTBOF01Threshold03_TextChanged(object sender, EventArgs e)
        {
            Classes.SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor03SetPoint = (int)CheckRange(maskedTBOF01Threshold03, Classes.SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor03SetPointRangeLo, Classes.SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor03SetPointRangeHi, typeof(int));
        }

        private void maskedTBOF01Threshold04_TextChanged(object sender, EventArgs e)
        {
            // Out-flow monitor 4 threshold, with bounds taken from the out-flow settings.
            Classes.SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor04SetPoint = (int)CheckRange(maskedTBOF01Threshold04, Classes.SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor04SetPointRangeLo, Classes.SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor04SetPointRangeHi, typeof(int));
        }

        private void maskedTBOF01Threshold05_TextChanged(object sender, EventArgs e)
        {
            // Out-flow monitor 5, the last threshold slot for out-flow.
            Classes.SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor05SetPoint = (int)CheckRange(maskedTBOF01Threshold05, Classes.SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor05SetPointRangeLo, Classes.SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor05SetPointRangeHi, typeof(int));
        }

        #endregion

        #region debounce

        /// <summary>
        /// Only out-flow monitor 1 has a debounce handler here. It uses the out-flow monitor 1
        /// debounce range.
        /// </summary>
        private void maskedTBOF01Debounce01_TextChanged(object sender, EventArgs e)
        {
            // As with the other text handlers, the result of CheckRange is cast to int before it
            // is stored as out-flow monitor 1's debounce.
            Classes.SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor01Debounce = (int)CheckRange(maskedTBOF01Debounce01, Classes.SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor01DebounceRangeLo, Classes.SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor01DebounceRangeHi, typeof(int));
        }
        #endregion

        #endregion
    }
}
