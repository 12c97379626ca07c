/*
 * Fills the flow-applications settings page of this user control from the session, with each call
 * choosing between the stored default values and the current values. The method first reads
 * register values through SessionData to set the measured and derived enable flags and three
 * multipliers, then refreshes the unit strings and the digital flowmeter check. It then copies
 * into the controls, in order: the analogue input modes, meter calibration, unit and divisor
 * indexes, calculation sources, five inflow and five outflow monitors, and tank shape and
 * dimensions. Local variables hold each value on its way from the settings object to its control.
 * It ends by pushing the dimensions into the three tank objects and re-running the tank shape
 * logic.
 */
using System;
using System.Windows.Forms;

using Numbers;
using Led;
using System.IO.Ports;

using DeraggerSoftware.Classes;
using System.Linq.Expressions;
using System.Runtime.Remoting.Messaging;
using System.Windows.Forms.DataVisualization.Charting;
using System.Drawing.Drawing2D;
using System.Media;
using System.Linq;
using System.Runtime.InteropServices;

namespace DeraggerSoftware
{
public partial class FlowApplications : UserControl
{
/// <summary>
/// When bLoadDefaults is true every value comes from the matching ...Default property; when false
/// it comes from the current property. The inflow and outflow actions are the exception: in the
/// current branch they are read from the Monitor0xFunction properties, while the default branch
/// reads Monitor0xActionDefault. The derived-flow tab is only ever added in the current-value
/// branch. The flags, multipliers and unit strings do not depend on the flag, so both branches
/// refresh them the same way.
/// </summary>
private void LoadInitialValues(bool bLoadDefaults)
{
	// The outer catch swallows every exception without a message. If any step throws, for example
	// a null settings sub-object, the controls filled before that step keep their new values. The
	// controls after it keep whatever they showed before, and the final tank recalculation does
	// not run.
	try
	{
		// These locals stage each setting before it is written to its control. Each one is
		// assigned in both branches of its bLoadDefaults test before it is read, so the initial
		// zero is never shown.
		int myAnalogueInput01Mode = 0;
		int myAnalogueInput02Mode = 0;
		int myOutFlowRateMeterCalibrationZeroFlowValue = 0;
		int myOutFlowRateMeterCalibrationMaxFlowValue = 0;
		int myOutFlowRateMeterCalibrationFullFlowValue = 0;
		int myInFlowRateMeterCalibrationZeroFlowValue = 0;
		int myInFlowRateMeterCalibrationMaxFlowValue = 0;
		int myInFlowRateMeterCalibrationFullFlowValue = 0;
		int myDerivedFlowMeterTankCalibrationEmptyValue = 0;
		int myDerivedFlowMeterTankCalibrationFullValue = 0;
		int myVolumeUnitValue = 0;
		int myDailyLogVolumeUnitValue = 0;
		int myEfficiencyVolumeUnitValue = 0;
		int myTimeUnitValue = 0;
		int myFlowRateDivisorValue = 0;
		int myDailyLogDivisorValue = 0;
		int myEfficiencyDivisorValue = 0;
		int myTankCapacityDivisorValue = 0;
		int myTankCapacityNumeratorValue = 0;
		int myEfficiencyCalculationValue = 0;
		int myDailyLogCalculationValue = 0;
		int myInflowRateSP1Value = 0;
		int myInflowRateDebounce1Value = 0;
		int myInflowRateTrigger1Value = 0;
		int myInflowRateAction1Value = 0;
		int myInflowRateSP2Value = 0;
		int myInflowRateDebounce2Value = 0;
		int myInflowRateTrigger2Value = 0;
		int myInflowRateAction2Value = 0;
		int myInflowRateSP3Value = 0;
		int myInflowRateDebounce3Value = 0;
		int myInflowRateTrigger3Value = 0;
		int myInflowRateAction3Value = 0;
		int myInflowRateSP4Value = 0;
		int myInflowRateDebounce4Value = 0;
		int myInflowRateTrigger4Value = 0;
		int myInflowRateAction4Value = 0;
		int myInflowRateSP5Value = 0;
		int myInflowRateDebounce5Value = 0;
		int myInflowRateTrigger5Value = 0;
		int myInflowRateAction5Value = 0;
		int myOutflowRateSP1Value = 0;
		int myOutflowRateDebounce1Value = 0;
		int myOutflowRateTrigger1Value = 0;
		int myOutflowRateAction1Value = 0;
		int myOutflowRateSP2Value = 0;
		int myOutflowRateDebounce2Value = 0;
		int myOutflowRateTrigger2Value = 0;
		int myOutflowRateAction2Value = 0;
		int myOutflowRateSP3Value = 0;
		int myOutflowRateDebounce3Value = 0;
		int myOutflowRateTrigger3Value = 0;
		int myOutflowRateAction3Value = 0;
		int myOutflowRateSP4Value = 0;
		int myOutflowRateDebounce4Value = 0;
		int myOutflowRateTrigger4Value = 0;
		int myOutflowRateAction4Value = 0;
		int myOutflowRateSP5Value = 0;
		int myOutflowRateDebounce5Value = 0;
		int myOutflowRateTrigger5Value = 0;
		int myOutflowRateAction5Value = 0;
		int myTankShape = 0;
		int myTankCylinderHeightCmValue = 0;
		int myTankCylinderDiameterCmValue = 0;
		int myTankCuboidWidthCmValue = 0;
		int myTankCuboidHeightCmValue = 0;
		int myTankCuboidLengthCmValue = 0;
		int myCylinderWithConeConeHeightCmValue = 0;
		int myCylinderWithConeCylinderHeightCmValue = 0;
		int myCylinderWithConeDiameterCmValue = 0;
		// The inner try lets a failed register read skip only this block, and loading continues
		// with the unit strings and settings below. The reads run in sequence, so a throw part-way
		// leaves every later flag or multiplier at its previous value. For example, if reading
		// 1101 throws, IsDerivedFlowAppEnabled and all three multipliers keep their old values
		// while IsMeasuredFlowAppEnabled has already been updated.
		try
		{
			// Register 1102 sets the measured-flow flag. Any non-zero ushort counts as enabled, so
			// 1 and 65535 both give true and only 0 gives false.
			ushort inFlowRateMeterZeroValue = SessionData.GetRegisterValue(1102);
			IsMeasuredFlowAppEnabled = inFlowRateMeterZeroValue > 0;
			// The same local is reused to read register 1101, which drives the derived-flow flag
			// under the same non-zero rule. The variable name does not describe this second value.
			inFlowRateMeterZeroValue = SessionData.GetRegisterValue(1101);
			IsDerivedFlowAppEnabled = inFlowRateMeterZeroValue > 0;

		// Registers 778, 780 and 775 each hold a divider index rather than a multiplier. Each
		// index is turned into its multiplier by GetMultiplierFromDividerIndex, and the result is
		// kept in the matching property.
		ushort flowDividerIndex = SessionData.GetRegisterValue(778);
		// FlowMultiplier is set from register 778 before SetFlowUnitsString runs below, so the
		// unit refresh always follows this assignment whenever the read succeeds.
		FlowMultiplier = GetMultiplierFromDividerIndex(flowDividerIndex);

		// The efficiency multiplier comes from register 780 and is converted in the same way as
		// the flow multiplier.
		ushort efficiencyDividerIndex = SessionData.GetRegisterValue(780);
		EfficiencyMultiplier = GetMultiplierFromDividerIndex(efficiencyDividerIndex);

		// The tank capacity multiplier comes from register 775, using the same index-to-multiplier
		// conversion.
		ushort tankDividerIndex = SessionData.GetRegisterValue(775);
		TankCapacityMultiplier = GetMultiplierFromDividerIndex(tankDividerIndex);
		}

	catch (Exception)
		{
		}

		// These three calls sit outside the inner try, so they run even when a register read
		// failed. In that case they run with whatever flags and multipliers were already set.
		SetFlowUnitsString();
		SetEfficiencyUnitsString();
		// CheckForDigitalFlowmeterInput runs before the analogue input combos are assigned below.
		// Any state it changes is therefore in place before those assignments.
		CheckForDigitalFlowmeterInput();
		// Ana01Mode and Ana02Mode are stored on the control as read. The local copies are used
		// only to choose the combo entries and can be changed below without touching the stored
		// modes.
		if (bLoadDefaults)
		{
			// In the defaults branch, the default modes are stored and copied to the locals. No
			// tab is added here, even when a default mode is 2.
			Ana01Mode = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.ModeDefault;
			Ana02Mode = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.ModeDefault;
			myAnalogueInput01Mode = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.ModeDefault;
			myAnalogueInput02Mode = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.ModeDefault;
		}
		else
		{
			// In the current-value branch, the current modes from the analogue set-point settings
			// are stored and copied to the locals.
			Ana01Mode = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Mode;
			Ana02Mode = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Mode;
			myAnalogueInput01Mode = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Mode;
			myAnalogueInput02Mode = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Mode;
			// Mode 2 on either analogue input makes sure the derived-flow tab page is shown. The
			// tab is only added here and is never removed, so a tab already present stays even
			// when neither mode is 2.
			if (myAnalogueInput01Mode == 2 || myAnalogueInput02Mode == 2)
			{
				// The Contains check stops the same TabPage from being added a second time when
				// this method runs again.
				if (!tabFlowApps.TabPages.Contains(tabPageDerivedFlow))
				{
					tabFlowApps.TabPages.Add(tabPageDerivedFlow);
				}
			}
		}
		// Both inputs may not show the same assignment, so input 2's local copy is cleared when it
		// matches input 1. For example, with both modes at 3, input 1 shows index 2 and input 2
		// shows index 0. Ana02Mode itself still holds 3. When both are 0 the reset changes
		// nothing.
		if (myAnalogueInput01Mode == myAnalogueInput02Mode)
		{
			myAnalogueInput02Mode = 0;
		}
		// Modes map to combo entries in this order: 0 gives index 0, 4 gives index 1, 3 gives
		// index 2 and 2 gives index 3. Any other value, including 1, falls back to index 0.
		if (myAnalogueInput01Mode == 0)
		{
			comboBoxAnaIP1Assignment.SelectedIndex = 0;
		}
		else if (myAnalogueInput01Mode == 4)
		{
			comboBoxAnaIP1Assignment.SelectedIndex = 1;
		}
		else if (myAnalogueInput01Mode == 3)
		{
			comboBoxAnaIP1Assignment.SelectedIndex = 2;
		}
		else if (myAnalogueInput01Mode == 2)
		{
			comboBoxAnaIP1Assignment.SelectedIndex = 3;
		}
		else
		{
			// Unrecognised mode values select the first entry, the same entry as mode 0.
			comboBoxAnaIP1Assignment.SelectedIndex = 0;
		}
		// Input 2 uses the same mode-to-index mapping as input 1. Because of the duplicate check
		// above, it shows index 0 whenever its mode matched input 1.
		if (myAnalogueInput02Mode == 0)
		{
			comboBoxAnaIP2Assignment.SelectedIndex = 0;
		}
		else if (myAnalogueInput02Mode == 4)
		{
			comboBoxAnaIP2Assignment.SelectedIndex = 1;
		}
		else if (myAnalogueInput02Mode == 3)
		{
			comboBoxAnaIP2Assignment.SelectedIndex = 2;
		}
		else if (myAnalogueInput02Mode == 2)
		{
			comboBoxAnaIP2Assignment.SelectedIndex = 3;
		}
		else
		{
			// The fallback for input 2 also selects the first entry.
			comboBoxAnaIP2Assignment.SelectedIndex = 0;
		}
		// Six meter calibration values and two tank level calibration values are loaded here.
		// There are three each for the outflow and inflow meters, plus empty and full raw values
		// for the derived flow meter.
		if (bLoadDefaults)
		{
			myOutFlowRateMeterCalibrationZeroFlowValue = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.CalibrationZeroFlowDefault;
			// The "Max" locals and text boxes take CalibrationFullFlow, and the "Full" locals take
			// CalibrationValueAtFullScale. The local names do not follow the property names, so
			// keep this pairing when adding fields.
			myOutFlowRateMeterCalibrationMaxFlowValue = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.CalibrationFullFlowDefault;
			// The full-scale value for the outflow meter is read from CalibrationValueAtFullScale.
			myOutFlowRateMeterCalibrationFullFlowValue = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.CalibrationValueAtFullScaleDefault;
			myInFlowRateMeterCalibrationZeroFlowValue = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.CalibrationZeroFlowDefault;
			myInFlowRateMeterCalibrationMaxFlowValue = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.CalibrationFullFlowDefault;
			myInFlowRateMeterCalibrationFullFlowValue = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.CalibrationValueAtFullScaleDefault;
			myDerivedFlowMeterTankCalibrationEmptyValue = SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.LevelMeterCalibrationEmptyDefault;
			myDerivedFlowMeterTankCalibrationFullValue = SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.LevelMeterCalibrationFullDefault;
		}
		else
		{
			myOutFlowRateMeterCalibrationZeroFlowValue = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.CalibrationZeroFlow;
			myOutFlowRateMeterCalibrationMaxFlowValue = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.CalibrationFullFlow;
			myOutFlowRateMeterCalibrationFullFlowValue = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.CalibrationValueAtFullScale;
			myInFlowRateMeterCalibrationZeroFlowValue = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.CalibrationZeroFlow;
			myInFlowRateMeterCalibrationMaxFlowValue = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.CalibrationFullFlow;
			myInFlowRateMeterCalibrationFullFlowValue = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.CalibrationValueAtFullScale;
			myDerivedFlowMeterTankCalibrationEmptyValue = SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.LevelMeterCalibrationEmpty;
			myDerivedFlowMeterTankCalibrationFullValue = SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.LevelMeterCalibrationFull;
		}
		// The calibration values are shown as plain integer text in masked text boxes. The mask
		// decides whether a value with more digits than it allows appears in full.
		maskedTextBoxZeroOutFlow.Text = myOutFlowRateMeterCalibrationZeroFlowValue.ToString();
		// maskedTextBoxMaxOutFlow shows CalibrationFullFlow, following the pairing above.
		maskedTextBoxMaxOutFlow.Text = myOutFlowRateMeterCalibrationMaxFlowValue.ToString();
		maskedTextBoxFullScaleOutFlowValue.Text = myOutFlowRateMeterCalibrationFullFlowValue.ToString();
		maskedTextBoxZeroInFlow.Text = myInFlowRateMeterCalibrationZeroFlowValue.ToString();
		maskedTextBoxMaxInFlow.Text = myInFlowRateMeterCalibrationMaxFlowValue.ToString();
		maskedTextBoxFullScaleInFlowValue.Text = myInFlowRateMeterCalibrationFullFlowValue.ToString();
		maskedTextBoxTankEmptyRaw.Text = myDerivedFlowMeterTankCalibrationEmptyValue.ToString();
		maskedTextBoxTankFullRaw.Text = myDerivedFlowMeterTankCalibrationFullValue.ToString();
		// The unit, divisor and numerator settings are index values, loaded from defaults or
		// current settings by the same rule as above.
		if (bLoadDefaults)
		{
			myVolumeUnitValue = SessionData.DeraggerSetting.EnergyEfficiencySettings.FlowRateVolumeUnitIndexDefault;
			myDailyLogVolumeUnitValue = SessionData.DeraggerSetting.EnergyEfficiencySettings.DailyLogVolumeUnitIndexDefault;
			myEfficiencyVolumeUnitValue = SessionData.DeraggerSetting.EnergyEfficiencySettings.EfficiencyVolumeUnitIndexDefault;
			myTimeUnitValue = SessionData.DeraggerSetting.EnergyEfficiencySettings.FlowRateTimeUnitIndexDefault;
			myFlowRateDivisorValue = SessionData.DeraggerSetting.EnergyEfficiencySettings.FlowRateDivisorIndexDefault;
			myDailyLogDivisorValue = SessionData.DeraggerSetting.EnergyEfficiencySettings.DailyLogDivisorIndexDefault;
			_ = SessionData.DeraggerSetting.EnergyEfficiencySettings.EnergyDailyLogDivisorIndexDefault;
			myEfficiencyDivisorValue = SessionData.DeraggerSetting.EnergyEfficiencySettings.EfficiencyDivisorIndexDefault;
			myTankCapacityDivisorValue = SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCapacityDividerIndexDefault;
			myTankCapacityNumeratorValue = SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCapacityNumeratorIndexDefault;
		}
		else
		{
			myVolumeUnitValue = SessionData.DeraggerSetting.EnergyEfficiencySettings.FlowRateVolumeUnitIndex;
			myDailyLogVolumeUnitValue = SessionData.DeraggerSetting.EnergyEfficiencySettings.DailyLogVolumeUnitIndex;
			myEfficiencyVolumeUnitValue = SessionData.DeraggerSetting.EnergyEfficiencySettings.EfficiencyVolumeUnitIndex;
			myTimeUnitValue = SessionData.DeraggerSetting.EnergyEfficiencySettings.FlowRateTimeUnitIndex;
			myFlowRateDivisorValue = SessionData.DeraggerSetting.EnergyEfficiencySettings.FlowRateDivisorIndex;
			myDailyLogDivisorValue = SessionData.DeraggerSetting.EnergyEfficiencySettings.DailyLogDivisorIndex;
			_ = SessionData.DeraggerSetting.EnergyEfficiencySettings.EnergyDailyLogDivisorIndex;
			myEfficiencyDivisorValue = SessionData.DeraggerSetting.EnergyEfficiencySettings.EfficiencyDivisorIndex;
			myTankCapacityDivisorValue = SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCapacityDividerIndex;
			myTankCapacityNumeratorValue = SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCapacityNumeratorIndex;
		}
		// SelectedItem is assigned a boxed int. The combo only selects it when its Items contain
		// an equal int object, because a string "3" or a ushort 3 does not compare equal to int 3.
		// If no item matches, the combo does not select that value.
		comboBoxFlowRateVolumeUnit.SelectedItem = myVolumeUnitValue;
		comboBoxFlowDailyLogVolumeUnit.SelectedItem = myDailyLogVolumeUnitValue;
		comboBoxEfficiencyVolumeUnitIndex.SelectedItem = myEfficiencyVolumeUnitValue;
		comboBoxFlowRateTimeUnit.SelectedItem = myTimeUnitValue;
		// The three divisor combos show the stored divisor indexes. Those indexes come from the
		// settings object, not from the registers read at the top, so the two can differ.
		comboBoxFlowRateDivisorIndex.SelectedItem = myFlowRateDivisorValue;
		comboBoxFlowDailyLogDivisorIndex.SelectedItem = myDailyLogDivisorValue;
		comboBoxEfficiencyDivisorIndex.SelectedItem = myEfficiencyDivisorValue;
		// The tank capacity divisor index is shown in its own combo.
		comboBoxTankCapacityDivisorIndex.SelectedItem = myTankCapacityDivisorValue;
		// The numerator index is shown in the combo named for the tank capacity volume unit. This
		// field is the only source for that combo.
		comboBoxTankCapacityVolumeUnit.SelectedItem = myTankCapacityNumeratorValue;
		// The efficiency calculation source and the daily logged volume source are loaded here.
		if (bLoadDefaults)
		{
			myEfficiencyCalculationValue = SessionData.DeraggerSetting.EnergyEfficiencySettings.EfficiencyCalculationSourceDefault;
			myDailyLogCalculationValue = SessionData.DeraggerSetting.EnergyEfficiencySettings.DailyLoggedVolumeSourceDefault;
		}
		else
		{
			myEfficiencyCalculationValue = SessionData.DeraggerSetting.EnergyEfficiencySettings.EfficiencyCalculationSource;
			myDailyLogCalculationValue = SessionData.DeraggerSetting.EnergyEfficiencySettings.DailyLoggedVolumeSource;
		}
		// These two combos also match by boxed int, so their Items must hold int values for a
		// selection to appear.
		comboBoxEfficiencySource.SelectedItem = myEfficiencyCalculationValue;
		comboBoxDailyVolumeLogSource.SelectedItem = myDailyLogCalculationValue;
		// There are five inflow monitors, each with four values: set point, debounce, trigger and
		// action. Their numbers 01 to 05 match the numbered controls IF0101 to IF0105 and
		// Threshold01 to Threshold05.
		if (bLoadDefaults)
		{
			// Monitor 1 in the defaults branch reads its set point, debounce, trigger and action
			// from the ...Default properties.
			myInflowRateSP1Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor01SetPointDefault;
			myInflowRateDebounce1Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor01DebounceDefault;
			myInflowRateTrigger1Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor01TriggerDefault;
			// The default action value comes from Monitor01ActionDefault.
			myInflowRateAction1Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor01ActionDefault;
			_ = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor01MeasuredOrDerivedDefault;
			myInflowRateSP2Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor02SetPointDefault;
			myInflowRateDebounce2Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor02DebounceDefault;
			myInflowRateTrigger2Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor02TriggerDefault;
			myInflowRateAction2Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor02ActionDefault;
			_ = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor02MeasuredOrDerivedDefault;
			myInflowRateSP3Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor03SetPointDefault;
			myInflowRateDebounce3Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor03DebounceDefault;
			myInflowRateTrigger3Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor03TriggerDefault;
			myInflowRateAction3Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor03ActionDefault;
			_ = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor03MeasuredOrDerivedDefault;
			myInflowRateSP4Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor04SetPointDefault;
			myInflowRateDebounce4Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor04DebounceDefault;
			myInflowRateTrigger4Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor04TriggerDefault;
			myInflowRateAction4Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor04ActionDefault;
			_ = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor04MeasuredOrDerivedDefault;
			myInflowRateSP5Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor05SetPointDefault;
			myInflowRateDebounce5Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor05DebounceDefault;
			myInflowRateTrigger5Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor05TriggerDefault;
			myInflowRateAction5Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor05ActionDefault;
			_ = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor05MeasuredOrDerivedDefault;
			_ = SessionData.DeraggerSetting.ScalingSettings.AnalogueInput01.InMinDefault;
			_ = SessionData.DeraggerSetting.ScalingSettings.AnalogueInput01.InMaxDefault;
			_ = SessionData.DeraggerSetting.ScalingSettings.AnalogueInput01.OutMinDefault;
			_ = SessionData.DeraggerSetting.ScalingSettings.AnalogueInput01.OutMaxDefault;
		}
		else
		{
			// The current-value branch reads the same four fields for each of the five inflow
			// monitors.
			myInflowRateSP1Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor01SetPoint;
			myInflowRateDebounce1Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor01Debounce;
			myInflowRateTrigger1Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor01Trigger;
			// The current action is read from Monitor01Function, which has a different name from
			// its default counterpart, Monitor01ActionDefault.
			myInflowRateAction1Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor01Function;
			_ = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor01MeasuredOrDerived;
			myInflowRateSP2Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor02SetPoint;
			myInflowRateDebounce2Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor02Debounce;
			myInflowRateTrigger2Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor02Trigger;
			myInflowRateAction2Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor02Function;
			_ = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor02MeasuredOrDerived;
			myInflowRateSP3Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor03SetPoint;
			myInflowRateDebounce3Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor03Debounce;
			myInflowRateTrigger3Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor03Trigger;
			myInflowRateAction3Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor03Function;
			_ = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor03MeasuredOrDerived;
			myInflowRateSP4Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor04SetPoint;
			myInflowRateDebounce4Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor04Debounce;
			myInflowRateTrigger4Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor04Trigger;
			myInflowRateAction4Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor04Function;
			_ = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor04MeasuredOrDerived;
			myInflowRateSP5Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor05SetPoint;
			myInflowRateDebounce5Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor05Debounce;
			myInflowRateTrigger5Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor05Trigger;
			myInflowRateAction5Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor05Function;
			_ = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor05MeasuredOrDerived;
			_ = SessionData.DeraggerSetting.ScalingSettings.AnalogueInput01.InMin;
			_ = SessionData.DeraggerSetting.ScalingSettings.AnalogueInput01.InMax;
			_ = SessionData.DeraggerSetting.ScalingSettings.AnalogueInput01.OutMin;
			_ = SessionData.DeraggerSetting.ScalingSettings.AnalogueInput01.OutMax;
		}

		// Set points and debounces go into masked text boxes as integer text. For example, a set
		// point of 150 shows as "150" in maskedTBIF01Threshold01.
		maskedTBIF01Threshold01.Text = myInflowRateSP1Value.ToString();
		maskedTBIF01Threshold02.Text = myInflowRateSP2Value.ToString();
		maskedTBIF01Threshold03.Text = myInflowRateSP3Value.ToString();
		maskedTBIF01Threshold04.Text = myInflowRateSP4Value.ToString();
		maskedTBIF01Threshold05.Text = myInflowRateSP5Value.ToString();
		// The five debounce values are written in monitor order, 1 to 5.
		maskedTBIF01Debounce01.Text = myInflowRateDebounce1Value.ToString();
		maskedTBIF01Debounce02.Text = myInflowRateDebounce2Value.ToString();
		maskedTBIF01Debounce03.Text = myInflowRateDebounce3Value.ToString();
		maskedTBIF01Debounce04.Text = myInflowRateDebounce4Value.ToString();
		maskedTBIF01Debounce05.Text = myInflowRateDebounce5Value.ToString();
		// Trigger and action values select combo items by boxed int, just like the unit combos. A
		// value missing from a combo's Items leaves that monitor's selection unset to that value.
		cboTriggerIF0101.SelectedItem = myInflowRateTrigger1Value;
		cboTriggerIF0102.SelectedItem = myInflowRateTrigger2Value;
		cboTriggerIF0103.SelectedItem = myInflowRateTrigger3Value;
		cboTriggerIF0104.SelectedItem = myInflowRateTrigger4Value;
		cboTriggerIF0105.SelectedItem = myInflowRateTrigger5Value;
		// The five action combos are written in monitor order, 1 to 5.
		cboActionIF0101.SelectedItem = myInflowRateAction1Value;
		cboActionIF0102.SelectedItem = myInflowRateAction2Value;
		cboActionIF0103.SelectedItem = myInflowRateAction3Value;
		cboActionIF0104.SelectedItem = myInflowRateAction4Value;
		cboActionIF0105.SelectedItem = myInflowRateAction5Value;
		// The outflow monitors repeat the inflow layout exactly: five monitors with set point,
		// debounce, trigger and action, shown in the OF-numbered controls.
		if (bLoadDefaults)
		{
			// In the defaults branch, the action comes from Monitor0xActionDefault.
			myOutflowRateSP1Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor01SetPointDefault;
			myOutflowRateDebounce1Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor01DebounceDefault;
			myOutflowRateTrigger1Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor01TriggerDefault;
			myOutflowRateAction1Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor01ActionDefault;
			_ = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor01MeasuredOrDerivedDefault;
			myOutflowRateSP2Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor02SetPointDefault;
			myOutflowRateDebounce2Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor02DebounceDefault;
			myOutflowRateTrigger2Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor02TriggerDefault;
			myOutflowRateAction2Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor02ActionDefault;
			_ = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor02MeasuredOrDerivedDefault;
			myOutflowRateSP3Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor03SetPointDefault;
			myOutflowRateDebounce3Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor03DebounceDefault;
			myOutflowRateTrigger3Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor03TriggerDefault;
			myOutflowRateAction3Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor03ActionDefault;
			_ = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor03MeasuredOrDerivedDefault;
			myOutflowRateSP4Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor04SetPointDefault;
			myOutflowRateDebounce4Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor04DebounceDefault;
			myOutflowRateTrigger4Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor04TriggerDefault;
			myOutflowRateAction4Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor04ActionDefault;
			_ = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor04MeasuredOrDerivedDefault;
			myOutflowRateSP5Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor05SetPointDefault;
			myOutflowRateDebounce5Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor05DebounceDefault;
			myOutflowRateTrigger5Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor05TriggerDefault;
			myOutflowRateAction5Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor05ActionDefault;
			_ = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor05MeasuredOrDerivedDefault;
			_ = SessionData.DeraggerSetting.ScalingSettings.AnalogueInput01.InMinDefault;
			_ = SessionData.DeraggerSetting.ScalingSettings.AnalogueInput01.InMaxDefault;
			_ = SessionData.DeraggerSetting.ScalingSettings.AnalogueInput01.OutMinDefault;
			_ = SessionData.DeraggerSetting.ScalingSettings.AnalogueInput01.OutMaxDefault;
		}
		else
		{
			// The current outflow values are read from OutflowMonitorSettings in the same order as
			// the inflow branch.
			myOutflowRateSP1Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor01SetPoint;
			myOutflowRateDebounce1Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor01Debounce;
			myOutflowRateTrigger1Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor01Trigger;
			// As with inflow, the current outflow action is read from Monitor0xFunction.
			myOutflowRateAction1Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor01Function;
			_ = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor01MeasuredOrDerived;
			myOutflowRateSP2Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor02SetPoint;
			myOutflowRateDebounce2Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor02Debounce;
			myOutflowRateTrigger2Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor02Trigger;
			myOutflowRateAction2Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor02Function;
			_ = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor02MeasuredOrDerived;
			myOutflowRateSP3Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor03SetPoint;
			myOutflowRateDebounce3Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor03Debounce;
			myOutflowRateTrigger3Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor03Trigger;
			myOutflowRateAction3Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor03Function;
			_ = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor03MeasuredOrDerived;
			myOutflowRateSP4Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor04SetPoint;
			myOutflowRateDebounce4Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor04Debounce;
			myOutflowRateTrigger4Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor04Trigger;
			myOutflowRateAction4Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor04Function;
			_ = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor04MeasuredOrDerived;
			myOutflowRateSP5Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor05SetPoint;
			myOutflowRateDebounce5Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor05Debounce;
			myOutflowRateTrigger5Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor05Trigger;
			myOutflowRateAction5Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor05Function;
			_ = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor05MeasuredOrDerived;
			_ = SessionData.DeraggerSetting.ScalingSettings.AnalogueInput01.InMin;
			_ = SessionData.DeraggerSetting.ScalingSettings.AnalogueInput01.InMax;
			_ = SessionData.DeraggerSetting.ScalingSettings.AnalogueInput01.OutMin;
			_ = SessionData.DeraggerSetting.ScalingSettings.AnalogueInput01.OutMax;
		}
		// The outflow text boxes are filled in the same order as the inflow text boxes: thresholds
		// first, then debounces.
		maskedTBOF01Threshold01.Text = myOutflowRateSP1Value.ToString();
		maskedTBOF01Threshold02.Text = myOutflowRateSP2Value.ToString();
		maskedTBOF01Threshold03.Text = myOutflowRateSP3Value.ToString();
		maskedTBOF01Threshold04.Text = myOutflowRateSP4Value.ToString();
		maskedTBOF01Threshold05.Text = myOutflowRateSP5Value.ToString();
		maskedTBOF01Debounce01.Text = myOutflowRateDebounce1Value.ToString();
		maskedTBOF01Debounce02.Text = myOutflowRateDebounce2Value.ToString();
		maskedTBOF01Debounce03.Text = myOutflowRateDebounce3Value.ToString();
		maskedTBOF01Debounce04.Text = myOutflowRateDebounce4Value.ToString();
		maskedTBOF01Debounce05.Text = myOutflowRateDebounce5Value.ToString();
		// The outflow trigger and action combos match by boxed int, just like their inflow
		// counterparts.
		cboTriggerOF0101.SelectedItem = myOutflowRateTrigger1Value;
		cboTriggerOF0102.SelectedItem = myOutflowRateTrigger2Value;
		cboTriggerOF0103.SelectedItem = myOutflowRateTrigger3Value;
		cboTriggerOF0104.SelectedItem = myOutflowRateTrigger4Value;
		cboTriggerOF0105.SelectedItem = myOutflowRateTrigger5Value;
		cboActionOF0101.SelectedItem = myOutflowRateAction1Value;
		cboActionOF0102.SelectedItem = myOutflowRateAction2Value;
		cboActionOF0103.SelectedItem = myOutflowRateAction3Value;
		cboActionOF0104.SelectedItem = myOutflowRateAction4Value;
		cboActionOF0105.SelectedItem = myOutflowRateAction5Value;

		// The tank shape index and the dimensions for all three tank types are loaded together.
		// The dimensions of the types not selected are loaded too.
		if (bLoadDefaults)
		{
			// In the defaults branch, every dimension is a ...CmDefault integer value.
			myTankShape = SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankShapeDefault;
			myTankCylinderHeightCmValue = SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCylinderHeightCmDefault;
			myTankCylinderDiameterCmValue = SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCylinderDiameterCmDefault;
			myTankCuboidWidthCmValue = SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCuboidWidthCmDefault;
			myTankCuboidHeightCmValue = SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCuboidHeightCmDefault;
			myTankCuboidLengthCmValue = SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCuboidLengthCmDefault;
			myCylinderWithConeConeHeightCmValue = SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCylinderWithConeConeHeightCmDefault;
			myCylinderWithConeCylinderHeightCmValue = SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCylinderWithConeCylinderHeightCmDefault;
			myCylinderWithConeDiameterCmValue = SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCylinderWithConeDiameterCmDefault;
		}
		else
		{
			// In the current-value branch, the current shape and the current cm dimensions are
			// read from DerivedFlowMeter.
			myTankShape = SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankShape;
			myTankCylinderHeightCmValue = SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCylinderHeightCm;
			myTankCylinderDiameterCmValue = SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCylinderDiameterCm;
			myTankCuboidWidthCmValue = SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCuboidWidthCm;
			myTankCuboidHeightCmValue = SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCuboidHeightCm;
			myTankCuboidLengthCmValue = SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCuboidLengthCm;
			myCylinderWithConeConeHeightCmValue = SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCylinderWithConeConeHeightCm;
			myCylinderWithConeCylinderHeightCmValue = SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCylinderWithConeCylinderHeightCm;
			myCylinderWithConeDiameterCmValue = SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCylinderWithConeDiameterCm;
		}
		// Shape indexes 0, 1 and 2 select the combo entry with the same index. Any other value
		// falls back to entry 0, so a stored shape of 5 shows the first shape.
		if (myTankShape == 0)
		{
			comboBoxTankShape.SelectedIndex = 0;
		}
		else if (myTankShape == 1)
		{
			comboBoxTankShape.SelectedIndex = 1;
		}
		else if (myTankShape == 2)
		{
			comboBoxTankShape.SelectedIndex = 2;
		}
		else
		{
			// Out-of-range shapes are shown as entry 0, but myTankShape itself is not changed.
			comboBoxTankShape.SelectedIndex = 0;
		}
		// All three tank objects get their dimensions whatever shape is selected. The cylinder
		// takes diameter and then height.
		MyCylinderTank.UpdateDimensions(myTankCylinderDiameterCmValue, myTankCylinderHeightCmValue);
		// The cuboid takes width, height and length, in that argument order.
		MyCuboidTank.UpdateDimensions(myTankCuboidWidthCmValue, myTankCuboidHeightCmValue, myTankCuboidLengthCmValue);
		// The cylinder-with-cone takes diameter, then cylinder height, then cone height. The order
		// differs from the names of the locals, so check the order when changing this call.
		MyCylinderWithConeTank.UpdateDimensions(myCylinderWithConeDiameterCmValue, myCylinderWithConeCylinderHeightCmValue, myCylinderWithConeConeHeightCmValue);
		// SetWellCapacityUnits runs only after the capacity divisor and numerator combos have been
		// set above.
		SetWellCapacityUnits();
		// TankShapeHasChanged is called explicitly at the end, after the shape combo and all three
		// tank objects have been set. Setting SelectedIndex raises SelectedIndexChanged only when
		// the index actually changes, so this call runs the shape logic even when the index stayed
		// the same.
		TankShapeHasChanged();
	}
	catch (Exception)
	{
	}
	}
}
}
