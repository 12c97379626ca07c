/*
 * Shows live readings polled from the device and writes operator edits back into the shared
 * settings object. LoadPolledValues reads raw 16-bit register values through
 * SessionData.GetRegisterValue, scales them by the control's multipliers and formats them into
 * read-only text boxes. The event handlers below do the reverse: each takes the Function of a
 * selected ComboItem, or a range-checked number from a masked text box, and stores it in one field
 * of SessionData.DeraggerSetting. Most combo handlers swallow every exception, so a bad or empty
 * selection leaves the stored setting as it was.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using PrinoZa;
using PrinoZa.DisplayUtils;
using DeraggerSoftware.Classes;

namespace DeraggerSoftware {
    public partial class FlowApplications : UserControl {


        #region Load Polled Values
        /// <summary>
        /// Loads the polled values.
        /// </summary>
		private void LoadPolledValues() {
			// Nothing is refreshed until at least one register has been read, so on an empty
			// collection every text box keeps its previous text.
			if (SessionData.RegisterReadAllCollection.Count > 0) {
				// The outer catch discards any exception, so a failure partway through leaves the
				// earlier boxes updated and the later ones showing old values.
				try {
					// Registers 426 and 427 hold a code for each analogue input; the code decides
					// which raw-value box that input's reading (register 71 or 72) goes to.
					ushort inFlowMedium = 426;
					ushort outFlowMedium = 427;
					ushort ai01Medium = SessionData.GetRegisterValue(inFlowMedium);
					ushort ai02Medium = SessionData.GetRegisterValue(outFlowMedium);
					ushort flowRaw = 0;

					// Input 1 takes precedence: register 72 is shown only when input 1 does not
					// report 4 and input 2 does. If neither reports 4, the out-flow raw box is
					// left unchanged.
					if (ai01Medium == 4)
					{
						flowRaw = SessionData.GetRegisterValue(71);
						maskedTBOutFlowRawValue.Text = flowRaw.ToString();
					}
					else if (ai01Medium != 4 && ai02Medium == 4)
                    {
						flowRaw = SessionData.GetRegisterValue(72);
						maskedTBOutFlowRawValue.Text = flowRaw.ToString();
                    }


					// Same precedence for code 3 and the in-flow raw box. For example, input 1 = 3
					// and input 2 = 4 puts register 71 in the in-flow box and register 72 in the
					// out-flow box.
					if (ai01Medium == 3)
					{
						flowRaw = SessionData.GetRegisterValue(71);
						maskedTBInFlowRawValue.Text = flowRaw.ToString();
					}
					else if (ai01Medium != 3 && ai02Medium == 3)
					{
						flowRaw = SessionData.GetRegisterValue(72);
						maskedTBInFlowRawValue.Text = flowRaw.ToString();
					}

					// Both unit-string setters run before any of the multiplied values below are
					// computed.
					SetFlowUnitsString();

					SetEfficiencyUnitsString();

					// Raw values are unsigned here, so the product is never negative. For example,
					// raw 1234 with a FlowMultiplier of 0.1 shows "123.40" with two decimals,
					// while the in-flow value below uses one.
					flowRaw = SessionData.GetRegisterValue(753);
					double flowEngineering = flowRaw * this.FlowMultiplier;
					this.maskedTextBoxMonitoredOutFlow.Text = string.Format("{0:0.00}", flowEngineering);
                    // The second box copies the already formatted text, so both boxes always show
                    // the same string.
                    this.maskedTextBoxMonitoredOutFlow2.Text = this.maskedTextBoxMonitoredOutFlow.Text;

					flowRaw = SessionData.GetRegisterValue(752);
					flowEngineering = flowRaw * this.FlowMultiplier;
					// One decimal place: with the same multiplier of 0.1, raw 1234 shows "123.4".
					this.maskedTextBoxMonitoredInFlow.Text = string.Format("{0:0.0}", flowEngineering);
					this.maskedTextBoxMonitoredInFlow2.Text = this.maskedTextBoxMonitoredInFlow.Text;

					flowRaw = SessionData.GetRegisterValue(754);
					// Efficiency uses its own multiplier rather than FlowMultiplier.
					flowEngineering = flowRaw * this.EfficiencyMultiplier;
					this.maskedTextBoxOutFlowEfficiency.Text = string.Format("{0:0.0}", flowEngineering);

					// SetWellCapacityUnits runs just before TankCapacityMultiplier is used. The
					// result is shown with plain ToString, so it is not rounded to a fixed number
					// of decimals.
					SetWellCapacityUnits();
					flowRaw = SessionData.GetRegisterValue(750);
					flowEngineering = flowRaw * this.TankCapacityMultiplier;
					this.maskedTextBoxWellVolume.Text = flowEngineering.ToString();

					// Registers 748 and 749 use the same FlowMultiplier and one-decimal format as
					// the monitored in-flow.
					flowRaw = SessionData.GetRegisterValue(748);
					flowEngineering = flowRaw * this.FlowMultiplier;
					this.maskedTextBoxDerivedInflow.Text = string.Format("{0:0.0}", flowEngineering);

					flowRaw = SessionData.GetRegisterValue(749);
					flowEngineering = flowRaw * this.FlowMultiplier;
					this.maskedTextBoxDerivedOutflow.Text = string.Format("{0:0.0}", flowEngineering);

					flowRaw = SessionData.GetRegisterValue(751);
					// The cast to short reads the register as signed, so the fill level can be
					// negative. For example, raw 65436 becomes -100, which shows as "-1.00"; raw
					// 5000 shows as "50.00".
					flowEngineering = (short)flowRaw * 0.01;
					this.maskedTextBoxStorageTankFillLevel.Text = string.Format("{0:0.00}", flowEngineering);

                    #region Read Power Value
					// The power read has its own try, so a failure here affects only the power
					// box, and the other readings above are kept.
					try
					{
						double divisor = 1;

						// Register 248 supplies an index that ScalingInfo turns into a divisor;
						// register 32 holds the raw power value that divisor is applied to.
						flowRaw = SessionData.GetRegisterValue(248);
						divisor = ScalingInfo.GetDivisorForIndex(flowRaw);

						flowRaw = SessionData.GetRegisterValue(32);
						this.maskedTextBoxActivePower.Text = this.GetPowerDisplayValue(flowRaw, divisor);
					}
					catch(Exception)
                    {
						// On any failure the power box shows the text of double.NaN, not an empty
						// string.
						this.maskedTextBoxActivePower.Text = double.NaN.ToString();
                    }
					#endregion
				}
				catch (Exception) {
				}
			}
		}

		/// <summary>
		/// Reads the raw value as signed, multiplies it by the divisor and divides by 1000, then
		/// formats to three decimals. For example, value 1500 with divisor 10 gives "15.000", and
		/// 65535 with divisor 1 becomes -1, giving "-0.001". Returns an empty string if any step
		/// throws.
		/// </summary>
		private string GetPowerDisplayValue(ushort value, double divisor) {
			string returnString = string.Empty;
			try {
				double tempDouble = 0;
				tempDouble = Convert.ToDouble((short)value);
				tempDouble = tempDouble * divisor / 1000;
				returnString = string.Format("{0:0.000}", tempDouble);
			} catch (Exception) {
			}
			return returnString;
		}

        #endregion

        #region ComboBox Saving

        /// <summary>
        /// Pattern shared by the combo handlers: cast SelectedItem to ComboItem and store its
        /// Function. With no selection, reading Function on null throws; a non-ComboItem item makes
        /// the cast throw. Both exceptions are swallowed and the setting keeps its old value.
        /// </summary>
        private void comboBoxFlowRateVolumeUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
			try
			{
				ComboItem comboItem = (ComboItem)this.comboBoxFlowRateVolumeUnit.SelectedItem;
				SessionData.DeraggerSetting.EnergyEfficiencySettings.FlowRateVolumeUnitIndex = comboItem.Function;
			}
			catch(Exception)
			{ }
        }

        /// <summary>
        /// The daily-log volume unit is stored separately from the flow-rate unit, so the two can
        /// differ.
        /// </summary>
        private void comboBoxFlowDailyLogVolumeUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
			try
			{
				ComboItem comboItem = (ComboItem)this.comboBoxFlowDailyLogVolumeUnit.SelectedItem;
				SessionData.DeraggerSetting.EnergyEfficiencySettings.DailyLogVolumeUnitIndex = comboItem.Function;
			}
			catch(Exception)
			{ }
        }

        /// <summary>
        /// The efficiency volume unit is its own setting, independent of the flow-rate and
        /// daily-log units.
        /// </summary>
        private void comboBoxEfficiencyVolumeUnitIndex_SelectedIndexChanged(object sender, EventArgs e)
        {
			try
			{
				ComboItem comboItem = (ComboItem)this.comboBoxEfficiencyVolumeUnitIndex.SelectedItem;
				SessionData.DeraggerSetting.EnergyEfficiencySettings.EfficiencyVolumeUnitIndex = comboItem.Function;
			}
			catch(Exception)
			{ }
        }

        /// <summary>
        /// The time unit is stored separately from the volume unit, so both combo boxes take part
        /// in the flow-rate unit.
        /// </summary>
        private void comboBoxFlowRateTimeUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
			try
			{
				ComboItem comboItem = (ComboItem)this.comboBoxFlowRateTimeUnit.SelectedItem;
				SessionData.DeraggerSetting.EnergyEfficiencySettings.FlowRateTimeUnitIndex = comboItem.Function;
			}
			catch(Exception)
			{ }
        }

        /// <summary>
        /// The flow-rate divisor index is stored as the item's Function, not as the combo box's
        /// position in the list.
        /// </summary>
        private void comboBoxFlowRateDivisorIndex_SelectedIndexChanged(object sender, EventArgs e)
        {
			try
			{
				ComboItem comboItem = (ComboItem)this.comboBoxFlowRateDivisorIndex.SelectedItem;
				SessionData.DeraggerSetting.EnergyEfficiencySettings.FlowRateDivisorIndex = comboItem.Function;
			}
			catch (Exception)
			{
			}
        }

        /// <summary>
        /// Same pattern for the daily-log divisor index.
        /// </summary>
        private void comboBoxFlowDailyLogDivisorIndex_SelectedIndexChanged(object sender, EventArgs e)
        {
			try
			{
				ComboItem comboItem = (ComboItem)this.comboBoxFlowDailyLogDivisorIndex.SelectedItem;
				SessionData.DeraggerSetting.EnergyEfficiencySettings.DailyLogDivisorIndex = comboItem.Function;
			}
			catch (Exception)
			{
			}
        }

        /// <summary>
        /// Same pattern for the efficiency divisor index.
        /// </summary>
        private void comboBoxEfficiencyDivisorIndex_SelectedIndexChanged(object sender, EventArgs e)
        {
			try
			{
				ComboItem comboItem = (ComboItem)this.comboBoxEfficiencyDivisorIndex.SelectedItem;
				SessionData.DeraggerSetting.EnergyEfficiencySettings.EfficiencyDivisorIndex = comboItem.Function;
			}
			catch (Exception)
			{
			}
        }

		/// <summary>
		/// One selection sets the efficiency calculation source and the measured-or-derived flag of
		/// all ten monitors (five in-flow, five out-flow) to the same Function. This keeps them in
		/// step. If an assignment throws partway, the earlier fields keep the new value and the
		/// rest keep the old one.
		/// </summary>
		private void comboBoxEfficiencySource_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				ComboItem comboItem = (ComboItem)this.comboBoxEfficiencySource.SelectedItem;
				SessionData.DeraggerSetting.EnergyEfficiencySettings.EfficiencyCalculationSource = comboItem.Function;
				SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor01MeasuredOrDerived = comboItem.Function;
				SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor02MeasuredOrDerived = comboItem.Function;
				SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor03MeasuredOrDerived = comboItem.Function;
				SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor04MeasuredOrDerived = comboItem.Function;
				SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor05MeasuredOrDerived = comboItem.Function;
				SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor01MeasuredOrDerived = comboItem.Function;
				SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor02MeasuredOrDerived = comboItem.Function;
				SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor03MeasuredOrDerived = comboItem.Function;
				SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor04MeasuredOrDerived = comboItem.Function;
				SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor05MeasuredOrDerived = comboItem.Function;
			}
			catch (Exception)
			{ }
		}

        /// <summary>
        /// Sets only the daily logged volume source; the monitor flags changed by the efficiency
        /// source handler are left alone.
        /// </summary>
        private void comboBoxDailyVolumeLogSource_SelectedIndexChanged(object sender, EventArgs e)
        {
			try
			{
				ComboItem comboItem = (ComboItem)this.comboBoxDailyVolumeLogSource.SelectedItem;
				SessionData.DeraggerSetting.EnergyEfficiencySettings.DailyLoggedVolumeSource = comboItem.Function;
			}
			catch (Exception)
			{ }
		}

        /// <summary>
        /// The tank-capacity divisor combo writes to TankCapacityDividerIndex.
        /// </summary>
        private void comboBoxTankCapacityDivisorIndex_SelectedIndexChanged(object sender, EventArgs e)
        {
			try
			{
				ComboItem comboItem = (ComboItem)this.comboBoxTankCapacityDivisorIndex.SelectedItem;
				SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCapacityDividerIndex = comboItem.Function;
			}
			catch (Exception)
			{ }
        }

        /// <summary>
        /// The volume unit is stored as TankCapacityNumeratorIndex. Unlike the other combo handlers
        /// in this file, it then calls DimensionChanged. That call is skipped if the cast or
        /// assignment throws.
        /// </summary>
        private void comboBoxTankCapacityVolumeUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
			try
			{
				ComboItem comboItem = (ComboItem)this.comboBoxTankCapacityVolumeUnit.SelectedItem;
				SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCapacityNumeratorIndex = comboItem.Function;
				this.DimensionChanged();
			}
			catch (Exception)
			{ }
        }
		#endregion

		#region Analogue Setpoint AI Assignment
		/// <summary>
		/// After storing input 1's mode, input 2 is moved to index 0 if both boxes now share an
		/// index. Changing input 2's index raises its own handler, which stores input 2's mode.
		/// Because equality at index 0 leaves both at 0, only index 0 can be held by both inputs at
		/// once.
		/// </summary>
		private void comboBoxAnaIP1Assignment_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				ComboItem comboItem = (ComboItem)this.comboBoxAnaIP1Assignment.SelectedItem;
				SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Mode = comboItem.Function;

				if (this.comboBoxAnaIP1Assignment.SelectedIndex == this.comboBoxAnaIP2Assignment.SelectedIndex)
				{
					this.comboBoxAnaIP2Assignment.SelectedIndex = 0;
				}
			}
			catch (Exception)
			{ }

		}

		/// <summary>
		/// Mirror of the input 1 handler: on a clash it moves input 1 back to index 0, and input
		/// 1's handler then stores its mode.
		/// </summary>
		private void comboBoxAnaIP2Assignment_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				ComboItem comboItem = (ComboItem)this.comboBoxAnaIP2Assignment.SelectedItem;
				SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Mode = comboItem.Function;

				if (this.comboBoxAnaIP1Assignment.SelectedIndex == this.comboBoxAnaIP2Assignment.SelectedIndex)
				{
					this.comboBoxAnaIP1Assignment.SelectedIndex = 0;
				}
			}
			catch (Exception)
			{ }
		}

		#endregion

		#region Source Calibration

		#region Source Calibration - Out Flow Rate
		/// <summary>
		/// Each calibration box passes its text through CheckRange with bounds 0 to 65535 (the full
		/// unsigned 16-bit span) and stores the result cast to int. These handlers fire on every
		/// text change, including text set by code, and have no try/catch.
		/// </summary>
		private void maskedTextBoxZeroOutFlow_TextChanged(object sender, EventArgs e) {
			SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.CalibrationZeroFlow = (int)this.CheckRange(this.maskedTextBoxZeroOutFlow, 0, 65535, typeof(int));
		}

		/// <summary>
		/// The full-flow calibration point is stored separately from the zero point, using the same
		/// 0 to 65535 bounds.
		/// </summary>
		private void maskedTextBoxMaxOutFlow_TextChanged(object sender, EventArgs e) {
			SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.CalibrationFullFlow = (int)this.CheckRange(this.maskedTextBoxMaxOutFlow, 0, 65535, typeof(int));
		}

		/// <summary>
		/// The value-at-full-scale entry uses the same bounds as the two calibration points above.
		/// </summary>
		private void maskedTextBoxFullScaleOutFlowValue_TextChanged(object sender, EventArgs e) {
			SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.CalibrationValueAtFullScale = (int)this.CheckRange(this.maskedTextBoxFullScaleOutFlowValue, 0, 65535, typeof(int));
		}

		#endregion

		#region Source Calibration - In Flow Rate
		/// <summary>
		/// In-flow calibration mirrors out-flow, with the same bounds, but writes to
		/// InFlowRateMeter.
		/// </summary>
		private void maskedTextBoxZeroInFlow_TextChanged(object sender, EventArgs e) {
			SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.CalibrationZeroFlow = (int)this.CheckRange(this.maskedTextBoxZeroInFlow, 0, 65535, typeof(int));
		}

		/// <summary>
		/// Full-flow in-flow point, stored under the same rules as the zero point.
		/// </summary>
		private void maskedTextBoxMaxInFlow_TextChanged(object sender, EventArgs e) {
			SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.CalibrationFullFlow = (int)this.CheckRange(this.maskedTextBoxMaxInFlow, 0, 65535, typeof(int));
		}

		/// <summary>
		/// In-flow value at full scale, bounded 0 to 65535 like the others.
		/// </summary>
		private void maskedTextBoxFullScaleInFlowValue_TextChanged(object sender, EventArgs e) {
			SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.CalibrationValueAtFullScale = (int)this.CheckRange(this.maskedTextBoxFullScaleInFlowValue, 0, 65535, typeof(int));
		}

		#endregion

		#region Tank Calibration
		/// <summary>
		/// The raw level-meter readings for an empty and a full tank are stored on
		/// DerivedFlowMeter, within the same 0 to 65535 bounds.
		/// </summary>
		private void maskedTextBoxTankEmptyRaw_TextChanged(object sender, EventArgs e) {
			SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.LevelMeterCalibrationEmpty = (int)this.CheckRange(this.maskedTextBoxTankEmptyRaw, 0, 65535, typeof(int));
		}

		/// <summary>
		/// The full-tank raw reading is checked the same way as the empty-tank reading.
		/// </summary>
		private void maskedTextBoxTankFullRaw_TextChanged(object sender, EventArgs e) {
			SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.LevelMeterCalibrationFull = (int)this.CheckRange(this.maskedTextBoxTankFullRaw, 0, 65535, typeof(int));
		}
		#endregion

		#endregion

		#region Inflow Monitor 1
		#region Threshold
		/// <summary>
		/// Set points are checked against the monitor's own RangeLo and RangeHi, read from the
		/// settings each time the text changes. A change to those bounds therefore applies to the
		/// next edit. The IF01 prefix is shared by all five boxes; the trailing number selects the
		/// monitor.
		/// </summary>
		private void maskedTBIF01Threshold01_TextChanged(object sender, EventArgs e) {
			SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor01SetPoint = (int)this.CheckRange(this.maskedTBIF01Threshold01, SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor01SetPointRangeLo, SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor01SetPointRangeHi, typeof(int));
		}

		/// <summary>
		/// Same as above for in-flow monitor 2, with that monitor's own range.
		/// </summary>
		private void maskedTBIF01Threshold02_TextChanged(object sender, EventArgs e) {
			SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor02SetPoint = (int)this.CheckRange(this.maskedTBIF01Threshold02, SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor02SetPointRangeLo, SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor02SetPointRangeHi, typeof(int));
		}

		/// <summary>
		/// In-flow monitor 3 set point, bounded by Monitor03SetPointRangeLo and Hi.
		/// </summary>
		private void maskedTBIF01Threshold03_TextChanged(object sender, EventArgs e) {
			SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor03SetPoint = (int)this.CheckRange(this.maskedTBIF01Threshold03, SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor03SetPointRangeLo, SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor03SetPointRangeHi, typeof(int));
		}

		/// <summary>
		/// In-flow monitor 4 set point, checked against its own bounds.
		/// </summary>
		private void maskedTBIF01Threshold04_TextChanged(object sender, EventArgs e) {
			SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor04SetPoint = (int)this.CheckRange(this.maskedTBIF01Threshold04, SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor04SetPointRangeLo, SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor04SetPointRangeHi, typeof(int));
		}

		/// <summary>
		/// In-flow monitor 5 set point, checked against its own bounds.
		/// </summary>
		private void maskedTBIF01Threshold05_TextChanged(object sender, EventArgs e) {
			SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor05SetPoint = (int)this.CheckRange(this.maskedTBIF01Threshold05, SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor05SetPointRangeLo, SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor05SetPointRangeHi, typeof(int));
		}

		#endregion

		#region Debounce
		/// <summary>
		/// Debounce values have bounds separate from the set-point bounds, also read from the
		/// settings on each change.
		/// </summary>
		private void maskedTBIF01Debounce01_TextChanged(object sender, EventArgs e) {
			SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor01Debounce = (int)this.CheckRange(this.maskedTBIF01Debounce01, SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor01DebounceRangeLo, SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor01DebounceRangeHi, typeof(int));
		}

		/// <summary>
		/// In-flow monitor 2 debounce, checked against that monitor's debounce range.
		/// </summary>
		private void maskedTBIF01Debounce02_TextChanged(object sender, EventArgs e) {
			SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor02Debounce = (int)this.CheckRange(this.maskedTBIF01Debounce02, SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor02DebounceRangeLo, SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor02DebounceRangeHi, typeof(int));
		}

		/// <summary>
		/// In-flow monitor 3 debounce, checked against that monitor's debounce range.
		/// </summary>
		private void maskedTBIF01Debounce03_TextChanged(object sender, EventArgs e) {
			SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor03Debounce = (int)this.CheckRange(this.maskedTBIF01Debounce03, SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor03DebounceRangeLo, SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor03DebounceRangeHi, typeof(int));
		}

		/// <summary>
		/// In-flow monitor 4 debounce, checked against that monitor's debounce range.
		/// </summary>
		private void maskedTBIF01Debounce04_TextChanged(object sender, EventArgs e) {
			SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor04Debounce = (int)this.CheckRange(this.maskedTBIF01Debounce04, SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor04DebounceRangeLo, SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor04DebounceRangeHi, typeof(int));
		}

		/// <summary>
		/// In-flow monitor 5 debounce, checked against that monitor's debounce range.
		/// </summary>
		private void maskedTBIF01Debounce05_TextChanged(object sender, EventArgs e) {
			SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor05Debounce = (int)this.CheckRange(this.maskedTBIF01Debounce05, SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor05DebounceRangeLo, SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor05DebounceRangeHi, typeof(int));
		}

		#endregion

		#region Trigger
		/// <summary>
		/// The trigger combo handlers follow the swallow-on-failure combo pattern and write
		/// MonitorNNTrigger for the monitor named by the trailing digits.
		/// </summary>
		private void cboTriggerIF0101_SelectedIndexChanged(object sender, EventArgs e) {
			try {
				ComboItem comboItem = (ComboItem)this.cboTriggerIF0101.SelectedItem;
				SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor01Trigger = comboItem.Function;
			} catch (Exception) { }
		}

		/// <summary>
		/// Trigger for in-flow monitor 2.
		/// </summary>
		private void cboTriggerIF0102_SelectedIndexChanged(object sender, EventArgs e) {
			try {
				ComboItem comboItem = (ComboItem)this.cboTriggerIF0102.SelectedItem;
				SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor02Trigger = comboItem.Function;
			} catch (Exception) { }
		}

		/// <summary>
		/// Trigger for in-flow monitor 3.
		/// </summary>
		private void cboTriggerIF0103_SelectedIndexChanged(object sender, EventArgs e) {
			try {
				ComboItem comboItem = (ComboItem)this.cboTriggerIF0103.SelectedItem;
				SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor03Trigger = comboItem.Function;
			} catch (Exception) { }
		}

		/// <summary>
		/// Trigger for in-flow monitor 4.
		/// </summary>
		private void cboTriggerIF0104_SelectedIndexChanged(object sender, EventArgs e) {
			try {
				ComboItem comboItem = (ComboItem)this.cboTriggerIF0104.SelectedItem;
				SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor04Trigger = comboItem.Function;
			} catch (Exception) { }
		}

		/// <summary>
		/// Trigger for in-flow monitor 5.
		/// </summary>
		private void cboTriggerIF0105_SelectedIndexChanged(object sender, EventArgs e) {
			try {
				ComboItem comboItem = (ComboItem)this.cboTriggerIF0105.SelectedItem;
				SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor05Trigger = comboItem.Function;
			} catch (Exception) { }
		}
		#endregion

		#region Action
		/// <summary>
		/// The action combo's Function is stored in the monitor's MonitorNNFunction field, not in a
		/// field named Action.
		/// </summary>
		private void cboActionIF0101_SelectedIndexChanged(object sender, EventArgs e) {
			try {
				ComboItem comboItem = (ComboItem)this.cboActionIF0101.SelectedItem;
				SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor01Function = comboItem.Function;
			} catch (Exception) { }
		}

		/// <summary>
		/// Action for in-flow monitor 2.
		/// </summary>
		private void cboActionIF0102_SelectedIndexChanged(object sender, EventArgs e) {
			try {
				ComboItem comboItem = (ComboItem)this.cboActionIF0102.SelectedItem;
				SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor02Function = comboItem.Function;
			} catch (Exception) { }
		}

		/// <summary>
		/// Action for in-flow monitor 3.
		/// </summary>
		private void cboActionIF0103_SelectedIndexChanged(object sender, EventArgs e) {
			try {
				ComboItem comboItem = (ComboItem)this.cboActionIF0103.SelectedItem;
				SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor03Function = comboItem.Function;
			} catch (Exception) { }
		}

		/// <summary>
		/// Action for in-flow monitor 4.
		/// </summary>
		private void cboActionIF0104_SelectedIndexChanged(object sender, EventArgs e) {
			try {
				ComboItem comboItem = (ComboItem)this.cboActionIF0104.SelectedItem;
				SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor04Function = comboItem.Function;
			} catch (Exception) { }
		}

		/// <summary>
		/// Action for in-flow monitor 5.
		/// </summary>
		private void cboActionIF0105_SelectedIndexChanged(object sender, EventArgs e) {
			try {
				ComboItem comboItem = (ComboItem)this.cboActionIF0105.SelectedItem;
				SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor05Function = comboItem.Function;
			} catch (Exception) { }
		}
		#endregion
		#endregion

		#region Outflow Monitor 1
		#region Threshold
		/// <summary>
		/// Out-flow set points follow the in-flow rules but read their bounds from
		/// OutflowMonitorSettings, so the two meters' ranges are independent.
		/// </summary>
		private void maskedTBOF01Threshold01_TextChanged(object sender, EventArgs e) {
			SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor01SetPoint = (int)this.CheckRange(this.maskedTBOF01Threshold01, SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor01SetPointRangeLo, SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor01SetPointRangeHi, typeof(int));
		}

		/// <summary>
		/// Out-flow monitor 2 set point, bounded by its own range.
		/// </summary>
		private void maskedTBOF01Threshold02_TextChanged(object sender, EventArgs e) {
			SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor02SetPoint = (int)this.CheckRange(this.maskedTBOF01Threshold02, SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor02SetPointRangeLo, SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor02SetPointRangeHi, typeof(int));
		}

		/// <summary>
		/// Out-flow monitor 3 set point, bounded by its own range.
		/// </summary>
		private void maskedTBOF01Threshold03_TextChanged(object sender, EventArgs e) {
			SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor03SetPoint = (int)this.CheckRange(this.maskedTBOF01Threshold03, SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor03SetPointRangeLo, SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor03SetPointRangeHi, typeof(int));
		}

		/// <summary>
		/// Out-flow monitor 4 set point, bounded by its own range.
		/// </summary>
		private void maskedTBOF01Threshold04_TextChanged(object sender, EventArgs e) {
			SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor04SetPoint = (int)this.CheckRange(this.maskedTBOF01Threshold04, SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor04SetPointRangeLo, SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor04SetPointRangeHi, typeof(int));
		}

		/// <summary>
		/// Out-flow monitor 5 set point, bounded by its own range.
		/// </summary>
		private void maskedTBOF01Threshold05_TextChanged(object sender, EventArgs e) {
			SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor05SetPoint = (int)this.CheckRange(this.maskedTBOF01Threshold05, SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor05SetPointRangeLo, SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor05SetPointRangeHi, typeof(int));
		}

		#endregion
		#endregion
	}
}
