/*
 * Fills the flow-applications settings page from one of two sources, chosen by the bLoadDefaults
 * flag: the default copies held in SessionData.DeraggerSetting, or the current saved values. First
 * it reads four device registers through SessionData.GetRegisterValue, which set whether measured
 * flow is enabled and which flow, efficiency and tank-capacity multipliers apply, and then it
 * refreshes the unit strings. Each later group (analogue input modes, meter calibration, unit and
 * divisor lists, calculation sources, five inflow and five outflow monitor rows, tank shape and
 * dimensions) follows one pattern: declare locals, fill them from the defaults or current branch,
 * then push them into the controls. The steps run in a fixed order so that work done from the
 * multipliers and tank dimensions comes after those values are loaded. Any exception stops the
 * rest of the sequence, so controls already written keep their new values and the remaining ones
 * keep whatever they showed before.
 */
using System;
using DeraggerSoftware.Classes;
using System.Windows.Forms;

namespace DeraggerSoftware
{
    public partial class FlowApplications : UserControl
    {        
        /// <summary>
        /// Loads the initial values.
        /// </summary>
        /// <param name="bLoadDefaults">if set to <c>true</c> Then loads default values else loads settings values from xml.</param>
        private void LoadInitialValues(bool bLoadDefaults)
        {
            // The outer try covers the whole load. If any step throws, control jumps to the empty
            // handler at the end and the method returns normally, with only the controls before
            // the failing step updated.
            try{
                // Holds raw register reads before they are turned into a flag or a multiplier.
                // They start at zero so they have a value even if a read throws before assigning
                // them.
                UInt16 nRegisterefficiencyFlowMultiDividerFlag = 0;
                UInt16 nRegisterEfficiencyMultiDividerFlag = 0;
                UInt16 nRegisterTankCapacityMultiDividerFlag = 0;

                // The register reads have their own try, so a failed read does not stop the
                // settings-based loading below. If a read throws, the later reads in this block
                // are skipped, and their properties keep the values they had before this call.
                try
                {
                    // Register 1102 acts as an on/off switch for the measured-flow application.
                    nRegisterefficiencyFlowMultiDividerFlag = SessionData.GetRegisterValue(1102);
                    // The register is unsigned, so "> 0" is the same as "nonzero": a value of 0
                    // disables the application and any other value, for example 1 or 5, enables
                    // it.
                    IsMeasuredFlowAppEnabled = nRegisterefficiencyFlowMultiDividerFlag > 0;
                    
                    // The local variable is reused here for register 778, whose value is treated
                    // as a divider index rather than as a flag.
                    nRegisterefficiencyFlowMultiDividerFlag = SessionData.GetRegisterValue(778);
                    // The register value is passed as an index to GetMultiplierFromDividerIndex.
                    // FlowMultiplier gets whatever multiplier that helper maps the index to.
                    FlowMultiplier = GetMultiplierFromDividerIndex(nRegisterefficiencyFlowMultiDividerFlag);

                    // Register 780 is read and converted in the same way to give the efficiency
                    // multiplier.
                    nRegisterEfficiencyMultiDividerFlag = SessionData.GetRegisterValue(780);
                    EfficiencyMultiplier = GetMultiplierFromDividerIndex(nRegisterEfficiencyMultiDividerFlag);

                    // Register 775 gives the index for the tank-capacity multiplier. That
                    // multiplier is in place before the well-capacity units are refreshed at the
                    // end of the method.
                    nRegisterTankCapacityMultiDividerFlag = SessionData.GetRegisterValue(775);
                    TankCapacityMultiplier = GetMultiplierFromDividerIndex(nRegisterTankCapacityMultiDividerFlag);

                }
                catch (Exception e)
                {}

                // The unit strings are rebuilt after the register block, so anything they take
                // from the multipliers reflects the values just read. If those reads failed, they
                // reflect the values held from before.
                SetFlowUnitsString();
                SetEfficiencyUnitsString();

                // Runs before the analogue inputs are configured. It does not depend on
                // bLoadDefaults and always runs when the register block is passed.
                CheckForDigitalFlowmeterInput();

                // These locals hold the mode of each analogue input and drive the assignment lists
                // below. They are kept apart from Ana01Mode and Ana02Mode so the duplicate check
                // can change input 2's local copy without touching its property.
                int nMeasuredFlowOption01 = 0;
                int nMeasuredFlowOption02 = 0;

                //Load and Set Analogue Input Config Values                
                if (bLoadDefaults)
                {
                    // In the defaults branch only the mode properties and the local options are
                    // set. The assignment lists are not set, there is no duplicate check, and the
                    // derived-flow tab is not added here.
                    Ana01Mode = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.ModeDefault;
                    Ana02Mode = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.ModeDefault;
                    // The defaults branch fills the local options from the same defaults as
                    // Ana01Mode and Ana02Mode, so within this branch they always match the
                    // properties.
                    nMeasuredFlowOption01 = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.ModeDefault;
                    nMeasuredFlowOption02 = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.ModeDefault;
                }
                else
                {
                    // Loads the saved mode of each analogue input into its property. Ana02Mode
                    // keeps the saved value even when the duplicate check below resets the local
                    // option for input 2.
                    Ana01Mode = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Mode;
                    Ana02Mode = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Mode;
                    // Copies the same saved modes into the locals that drive the assignment lists
                    // and the tab check.
                    nMeasuredFlowOption01 = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Mode;
                    nMeasuredFlowOption02 = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Mode;

                    //no duplicate options
                    if (nMeasuredFlowOption01 == nMeasuredFlowOption02)
                    {
                        // When both inputs carry the same option, input 2 gives way and input 1
                        // keeps it. For example, if both are INFLOWRATEMETER, input 1's list shows
                        // index 2 and input 2's list shows index 0 (NORMAL). Two NORMAL inputs
                        // stay NORMAL.
                        nMeasuredFlowOption02 = NORMAL;
                    }

                    // Converts the named option constant into a position in input 1's assignment
                    // list: NORMAL 0, OUTFLOWRATEMETER 1, INFLOWRATEMETER 2, LEVELMETER 3. The
                    // list order must match this mapping.
                    if (nMeasuredFlowOption01 == NORMAL)
                    {
                        comboBoxAnaIP1Assignment.SelectedIndex = 0;
                    }
                    else if (nMeasuredFlowOption01 == OUTFLOWRATEMETER)
                    {
                        comboBoxAnaIP1Assignment.SelectedIndex = 1;
                    }
                    else if (nMeasuredFlowOption01 == INFLOWRATEMETER)
                    {
                        comboBoxAnaIP1Assignment.SelectedIndex = 2;
                    } 
                    else if (nMeasuredFlowOption01 == LEVELMETER)
                    {
                        comboBoxAnaIP1Assignment.SelectedIndex = 3;
                    }
                    else
                    {
                        // Any option that matches none of the four constants is shown as index 0,
                        // the same as NORMAL, so an out-of-range saved value still leaves a valid
                        // selection.
                        comboBoxAnaIP1Assignment.SelectedIndex = 0;
                    }


                    // Input 2 uses the same option-to-position mapping as input 1, but reads the
                    // local copy that may have been reset by the duplicate check.
                    if (nMeasuredFlowOption02 == NORMAL)
                    {
                        comboBoxAnaIP2Assignment.SelectedIndex = 0;
                    }
                    else if (nMeasuredFlowOption02 == OUTFLOWRATEMETER)
                    {
                        comboBoxAnaIP2Assignment.SelectedIndex = 1;
                    }
                    else if (nMeasuredFlowOption02 == INFLOWRATEMETER)
                    {
                        comboBoxAnaIP2Assignment.SelectedIndex = 2;
                    }
                    else if (nMeasuredFlowOption02 == LEVELMETER)
                    {
                        comboBoxAnaIP2Assignment.SelectedIndex = 3;
                    }
                    else
                    {
                        // As with input 1, an unknown option falls back to position 0.
                        comboBoxAnaIP2Assignment.SelectedIndex = 0;
                    }

                    // The derived-flow tab is needed when either input is set as a level meter.
                    // Because of the duplicate check, at most one input can hold LEVELMETER at
                    // this point.
                    if ((nMeasuredFlowOption01 == LEVELMETER) || (nMeasuredFlowOption02 == LEVELMETER))
                    {
                        // The Contains check stops the tab from being added twice when this method
                        // runs again. This code only adds the tab and never removes it, so it
                        // stays visible even after neither input is a level meter.
                        if (!this.tabFlowApps.TabPages.Contains(tabPageDerivedFlow))
                        {
                            this.tabFlowApps.TabPages.Add(tabPageDerivedFlow);
                        }
                    }
                }


                // These are the calibration points of the outflow meter, the inflow meter and the
                // tank level meter. Each meter has a raw reading at zero, a raw reading at full,
                // and a full-scale value.
                int nRawZeroOutFlow = 0;
                int nRawMaxOutFlow = 0;
                int nFullScaleOutFlowValue = 0;
                int nRawZeroInFlow = 0;
                int nRawMaxInFlow = 0;
                int nFullScaleInFlow = 0;
                int nTankFull = 0;
                int nTankEmpty = 0;
                // Both branches read the same eight fields, taken either from their Default forms
                // or from the current values. The tank empty and full points come from the
                // derived-flow meter section, not from the two flow meters.
                if (bLoadDefaults)
                {
                    nRawZeroOutFlow = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.CalibrationZeroFlowDefault;
                    nRawMaxOutFlow = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.CalibrationFullFlowDefault;
                    nFullScaleOutFlowValue = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.CalibrationValueAtFullScaleDefault;
                    nRawZeroInFlow = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.CalibrationZeroFlowDefault;
                    nRawMaxInFlow = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.CalibrationFullFlowDefault;
                    nFullScaleInFlow = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.CalibrationValueAtFullScaleDefault;
                    nTankEmpty = SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.LevelMeterCalibrationEmptyDefault;
                    nTankFull = SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.LevelMeterCalibrationFullDefault;
                }
                else
                {
                    nRawZeroOutFlow = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.CalibrationZeroFlow;
                    nRawMaxOutFlow = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.CalibrationFullFlow;
                    nFullScaleOutFlowValue = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.CalibrationValueAtFullScale;
                    nRawZeroInFlow = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.CalibrationZeroFlow;
                    nRawMaxInFlow = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.CalibrationFullFlow;
                    nFullScaleInFlow = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.CalibrationValueAtFullScale;
                    nTankEmpty = SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.LevelMeterCalibrationEmpty;
                    nTankFull = SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.LevelMeterCalibrationFull;
                }

                // Each integer is written to its masked text box as plain text using the default
                // ToString. A value of 0 appears as "0", never as an empty box.
                maskedTextBoxZeroOutFlow.Text = nRawZeroOutFlow.ToString();
                maskedTextBoxMaxOutFlow.Text = nRawMaxOutFlow.ToString();
                maskedTextBoxFullScaleOutFlowValue.Text = nFullScaleOutFlowValue.ToString();
                maskedTextBoxZeroInFlow.Text = nRawZeroInFlow.ToString();
                maskedTextBoxMaxInFlow.Text = nRawMaxInFlow.ToString();
                maskedTextBoxFullScaleInFlowValue.Text = nFullScaleInFlow.ToString();
                maskedTextBoxTankEmptyRaw.Text = nTankEmpty.ToString();
                maskedTextBoxTankFullRaw.Text = nTankFull.ToString();

                // These locals are the unit and divisor choices for flow rate, the daily log,
                // efficiency and tank capacity.
                int nFlowRateVolumeUnitIndex = 0;
                int nFlowDailyLogVolumeUnitIndex = 0;
                int nEfficiencyVolumeUnitIndex = 0;
                int nFlowRateTimeUnitIndex = 0;
                int nFlowRateDivisorIndex = 0;
                int nFlowDailyLogDivisorIndex = 0;
                int nEfficiencyDivisorIndex = 0;
                int nTankCapacityDivisor = 0;
                int nTankCapacityVolumeUnit = 0;

                // The same field set is read in both branches, so the lists below get a full set
                // of values whichever source is used.
                if (bLoadDefaults)
                {
                    nFlowRateVolumeUnitIndex = SessionData.DeraggerSetting.EnergyEfficiencySettings.FlowRateVolumeUnitIndexDefault;
                    nFlowDailyLogVolumeUnitIndex = SessionData.DeraggerSetting.EnergyEfficiencySettings.DailyLogVolumeUnitIndexDefault;
                    nEfficiencyVolumeUnitIndex = SessionData.DeraggerSetting.EnergyEfficiencySettings.EfficiencyVolumeUnitIndexDefault;
                    nFlowRateTimeUnitIndex = SessionData.DeraggerSetting.EnergyEfficiencySettings.FlowRateTimeUnitIndexDefault;
                    nFlowRateDivisorIndex = SessionData.DeraggerSetting.EnergyEfficiencySettings.FlowRateDivisorIndexDefault;
                    nFlowDailyLogDivisorIndex = SessionData.DeraggerSetting.EnergyEfficiencySettings.DailyLogDivisorIndexDefault;
                    int nEnergyDailyLogDivisorIndex = SessionData.DeraggerSetting.EnergyEfficiencySettings.EnergyDailyLogDivisorIndexDefault;
                    nEfficiencyDivisorIndex = SessionData.DeraggerSetting.EnergyEfficiencySettings.EfficiencyDivisorIndexDefault;
                    nTankCapacityDivisor = SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCapacityDividerIndexDefault;
                    nTankCapacityVolumeUnit = SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCapacityNumeratorIndexDefault;
                }
                else
                {
                    nFlowRateVolumeUnitIndex = SessionData.DeraggerSetting.EnergyEfficiencySettings.FlowRateVolumeUnitIndex;
                    nFlowDailyLogVolumeUnitIndex = SessionData.DeraggerSetting.EnergyEfficiencySettings.DailyLogVolumeUnitIndex;
                    nEfficiencyVolumeUnitIndex = SessionData.DeraggerSetting.EnergyEfficiencySettings.EfficiencyVolumeUnitIndex;
                    nFlowRateTimeUnitIndex = SessionData.DeraggerSetting.EnergyEfficiencySettings.FlowRateTimeUnitIndex;
                    nFlowRateDivisorIndex = SessionData.DeraggerSetting.EnergyEfficiencySettings.FlowRateDivisorIndex;
                    nFlowDailyLogDivisorIndex = SessionData.DeraggerSetting.EnergyEfficiencySettings.DailyLogDivisorIndex;
                    int nEnergyDailyLogDivisorIndex = SessionData.DeraggerSetting.EnergyEfficiencySettings.EnergyDailyLogDivisorIndex;
                    nEfficiencyDivisorIndex = SessionData.DeraggerSetting.EnergyEfficiencySettings.EfficiencyDivisorIndex;
                    nTankCapacityDivisor = SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCapacityDividerIndex;
                    nTankCapacityVolumeUnit = SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCapacityNumeratorIndex;
                }

                // These lists are set through SelectedItem, not SelectedIndex. The loaded integer
                // is matched against the list's items by value rather than used as a position,
                // unlike the analogue-input and tank-shape lists, which are set by position.
                comboBoxFlowRateVolumeUnit.SelectedItem = nFlowRateVolumeUnitIndex;
                comboBoxFlowDailyLogVolumeUnit.SelectedItem = nFlowDailyLogVolumeUnitIndex;
                comboBoxEfficiencyVolumeUnitIndex.SelectedItem = nEfficiencyVolumeUnitIndex;
                comboBoxFlowRateTimeUnit.SelectedItem = nFlowRateTimeUnitIndex;
                comboBoxFlowRateDivisorIndex.SelectedItem = nFlowRateDivisorIndex;
                comboBoxFlowDailyLogDivisorIndex.SelectedItem = nFlowDailyLogDivisorIndex;
                comboBoxEfficiencyDivisorIndex.SelectedItem = nEfficiencyDivisorIndex;
                // The tank-capacity divider and volume unit come from the derived-flow meter
                // section. They are applied in the same way, by value through SelectedItem.
                comboBoxTankCapacityDivisorIndex.SelectedItem = nTankCapacityDivisor;
                comboBoxTankCapacityVolumeUnit.SelectedItem = nTankCapacityVolumeUnit;

                // Selects where the efficiency calculation and the daily logged volume take their
                // input from.
                int nEfficiencyCalculationSource = 0;
                int nDailyVolumeLogSource = 0;

                if (bLoadDefaults)
                {
                    nEfficiencyCalculationSource = SessionData.DeraggerSetting.EnergyEfficiencySettings.EfficiencyCalculationSourceDefault;
                    nDailyVolumeLogSource = SessionData.DeraggerSetting.EnergyEfficiencySettings.DailyLoggedVolumeSourceDefault;
                }
                else
                {
                    nEfficiencyCalculationSource = SessionData.DeraggerSetting.EnergyEfficiencySettings.EfficiencyCalculationSource;
                    nDailyVolumeLogSource = SessionData.DeraggerSetting.EnergyEfficiencySettings.DailyLoggedVolumeSource;
                }

                // Like the unit lists, the source lists are set by item value through
                // SelectedItem.
                comboBoxEfficiencySource.SelectedItem = nEfficiencyCalculationSource;
                comboBoxDailyVolumeLogSource.SelectedItem = nDailyVolumeLogSource;

                // The inflow monitor has five rows numbered 01 to 05. Each row has a set point, a
                // debounce, a trigger, an action and a measured-or-derived choice, and each value
                // is read into its own local.
                int nInflowMonitorSetPoint01 = 0;
                int nInflowMonitorDebounce01 = 0;
                int nInflowMonitorTrigger01 = 0;
                int nInflowMonitorFunction01 = 0;
                int nInflowMonitorMeasuredDerived01 = 0;

                int nInflowMonitorSetPoint02 = 0;
                int nInflowMonitorDebounce02 = 0;
                int nInflowMonitorTrigger02 = 0;
                int nInflowMonitorFunction02 = 0;
                int nInflowMonitorMeasuredDerived02 = 0;

                int nInflowMonitorSetPoint03 = 0;
                int nInflowMonitorDebounce03 = 0;
                int nInflowMonitorTrigger03 = 0;
                int nInflowMonitorFunction03 = 0;
                int nInflowMonitorMeasuredDerived03 = 0;

                int nInflowMonitorSetPoint04 = 0;
                int nInflowMonitorDebounce04 = 0;
                int nInflowMonitorTrigger04 = 0;
                int nInflowMonitorFunction04 = 0;
                int nInflowMonitorMeasuredDerived04 = 0;

                int nInflowMonitorSetPoint05 = 0;
                int nInflowMonitorDebounce05 = 0;
                int nInflowMonitorTrigger05 = 0;
                int nInflowMonitorFunction05 = 0;
                int nInflowMonitorMeasuredDerived05 = 0;

                // The defaults branch reads the Monitor..ActionDefault fields, while the current
                // branch reads Monitor..Function. Both end up in the nInflowMonitorFunction locals
                // that drive the action lists.
                if (bLoadDefaults)
                {
                    nInflowMonitorSetPoint01 = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor01SetPointDefault;
                    nInflowMonitorDebounce01 = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor01DebounceDefault;
                    nInflowMonitorTrigger01 = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor01TriggerDefault;
                    nInflowMonitorFunction01 = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor01ActionDefault;
                    nInflowMonitorMeasuredDerived01 = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor01MeasuredOrDerivedDefault;

                    nInflowMonitorSetPoint02 = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor02SetPointDefault;
                    nInflowMonitorDebounce02 = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor02DebounceDefault;
                    nInflowMonitorTrigger02 = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor02TriggerDefault;
                    nInflowMonitorFunction02 = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor02ActionDefault;
                    nInflowMonitorMeasuredDerived02 = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor02MeasuredOrDerivedDefault;

                    nInflowMonitorSetPoint03 = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor03SetPointDefault;
                    nInflowMonitorDebounce03 = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor03DebounceDefault;
                    nInflowMonitorTrigger03 = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor03TriggerDefault;
                    nInflowMonitorFunction03 = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor03ActionDefault;
                    nInflowMonitorMeasuredDerived03 = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor03MeasuredOrDerivedDefault;

                    nInflowMonitorSetPoint04 = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor04SetPointDefault;
                    nInflowMonitorDebounce04 = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor04DebounceDefault;
                    nInflowMonitorTrigger04 = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor04TriggerDefault;
                    nInflowMonitorFunction04 = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor04ActionDefault;
                    nInflowMonitorMeasuredDerived04 = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor04MeasuredOrDerivedDefault;

                    nInflowMonitorSetPoint05 = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor05SetPointDefault;
                    nInflowMonitorDebounce05 = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor05DebounceDefault;
                    nInflowMonitorTrigger05 = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor05TriggerDefault;
                    nInflowMonitorFunction05 = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor05ActionDefault;
                    nInflowMonitorMeasuredDerived05 = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor05MeasuredOrDerivedDefault;
                }
                else
                {
                    // The current branch reads the saved fields in the same row order as the
                    // defaults branch, so row n's values always land in the nXxx0n locals.
                    nInflowMonitorSetPoint01 = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor01SetPoint;
                    nInflowMonitorDebounce01 = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor01Debounce;
                    nInflowMonitorTrigger01 = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor01Trigger;
                    nInflowMonitorFunction01 = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor01Function;
                    nInflowMonitorMeasuredDerived01 = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor01MeasuredOrDerived;

                    nInflowMonitorSetPoint02 = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor02SetPoint;
                    nInflowMonitorDebounce02 = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor02Debounce;
                    nInflowMonitorTrigger02 = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor02Trigger;
                    nInflowMonitorFunction02 = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor02Function;
                    nInflowMonitorMeasuredDerived02 = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor02MeasuredOrDerived;

                    nInflowMonitorSetPoint03 = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor03SetPoint;
                    nInflowMonitorDebounce03 = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor03Debounce;
                    nInflowMonitorTrigger03 = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor03Trigger;
                    nInflowMonitorFunction03 = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor03Function;
                    nInflowMonitorMeasuredDerived03 = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor03MeasuredOrDerived;

                    nInflowMonitorSetPoint04 = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor04SetPoint;
                    nInflowMonitorDebounce04 = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor04Debounce;
                    nInflowMonitorTrigger04 = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor04Trigger;
                    nInflowMonitorFunction04 = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor04Function;
                    nInflowMonitorMeasuredDerived04 = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor04MeasuredOrDerived;

                    nInflowMonitorSetPoint05 = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor05SetPoint;
                    nInflowMonitorDebounce05 = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor05Debounce;
                    nInflowMonitorTrigger05 = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor05Trigger;
                    nInflowMonitorFunction05 = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor05Function;
                    nInflowMonitorMeasuredDerived05 = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor05MeasuredOrDerived;
                }

                // Threshold boxes 01 to 05 receive the set points of rows 01 to 05 in turn. Each
                // box shows its row's set point as plain integer text.
                maskedTBIF01Threshold01.Text = nInflowMonitorSetPoint01.ToString();
                maskedTBIF01Threshold02.Text = nInflowMonitorSetPoint02.ToString();
                maskedTBIF01Threshold03.Text = nInflowMonitorSetPoint03.ToString();
                maskedTBIF01Threshold04.Text = nInflowMonitorSetPoint04.ToString();
                maskedTBIF01Threshold05.Text = nInflowMonitorSetPoint05.ToString();

                // The debounce values of the five inflow rows go to their own boxes in the same
                // row order.
                maskedTBIF01Debounce01.Text = nInflowMonitorDebounce01.ToString();
                maskedTBIF01Debounce02.Text = nInflowMonitorDebounce02.ToString();
                maskedTBIF01Debounce03.Text = nInflowMonitorDebounce03.ToString();
                maskedTBIF01Debounce04.Text = nInflowMonitorDebounce04.ToString();
                maskedTBIF01Debounce05.Text = nInflowMonitorDebounce05.ToString();

                // Each row's trigger list is set through SetTriggerCombo, which takes the target
                // list and the stored trigger value. The outflow rows below use the same helper.
                SetTriggerCombo(this.cboTriggerIF0101, nInflowMonitorTrigger01);
                SetTriggerCombo(this.cboTriggerIF0102, nInflowMonitorTrigger02);
                SetTriggerCombo(this.cboTriggerIF0103, nInflowMonitorTrigger03);
                SetTriggerCombo(this.cboTriggerIF0104, nInflowMonitorTrigger04);
                SetTriggerCombo(this.cboTriggerIF0105, nInflowMonitorTrigger05);

                // Inflow actions go through SetInflowActionCombo, and outflow actions go through a
                // separate SetOutflowActionCombo further down.
                SetInflowActionCombo(this.cboActionIF0101, nInflowMonitorFunction01);
                SetInflowActionCombo(this.cboActionIF0102, nInflowMonitorFunction02);
                SetInflowActionCombo(this.cboActionIF0103, nInflowMonitorFunction03);
                SetInflowActionCombo(this.cboActionIF0104, nInflowMonitorFunction04);
                SetInflowActionCombo(this.cboActionIF0105, nInflowMonitorFunction05);

                // The outflow monitor has the same five-row layout as the inflow monitor, read
                // from OutFlowRateMeter.OutflowMonitorSettings.
                int nOutflowMonitorSetPoint01 = 0;
                int nOutflowMonitorDebounce01 = 0;
                int nOutflowMonitorTrigger01 = 0;
                int nOutflowMonitorFunction01 = 0;
                int nOutflowMonitorMeasuredDerived01 = 0;

                int nOutflowMonitorSetPoint02 = 0;
                int nOutflowMonitorDebounce02 = 0;
                int nOutflowMonitorTrigger02 = 0;
                int nOutflowMonitorFunction02 = 0;
                int nOutflowMonitorMeasuredDerived02 = 0;

                int nOutflowMonitorSetPoint03 = 0;
                int nOutflowMonitorDebounce03 = 0;
                int nOutflowMonitorTrigger03 = 0;
                int nOutflowMonitorFunction03 = 0;
                int nOutflowMonitorMeasuredDerived03 = 0;

                int nOutflowMonitorSetPoint04 = 0;
                int nOutflowMonitorDebounce04 = 0;
                int nOutflowMonitorTrigger04 = 0;
                int nOutflowMonitorFunction04 = 0;
                int nOutflowMonitorMeasuredDerived04 = 0;

                int nOutflowMonitorSetPoint05 = 0;
                int nOutflowMonitorDebounce05 = 0;
                int nOutflowMonitorTrigger05 = 0;
                int nOutflowMonitorFunction05 = 0;
                int nOutflowMonitorMeasuredDerived05 = 0;

                // As with inflow, the defaults branch reads the ActionDefault fields and the
                // current branch reads the Function fields. Both feed the nOutflowMonitorFunction
                // locals.
                if (bLoadDefaults)
                {
                    nOutflowMonitorSetPoint01 = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor01SetPointDefault;
                    nOutflowMonitorDebounce01 = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor01DebounceDefault;
                    nOutflowMonitorTrigger01 = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor01TriggerDefault;
                    nOutflowMonitorFunction01 = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor01ActionDefault;
                    nOutflowMonitorMeasuredDerived01 = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor01MeasuredOrDerivedDefault;

                    nOutflowMonitorSetPoint02 = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor02SetPointDefault;
                    nOutflowMonitorDebounce02 = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor02DebounceDefault;
                    nOutflowMonitorTrigger02 = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor02TriggerDefault;
                    nOutflowMonitorFunction02 = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor02ActionDefault;
                    nOutflowMonitorMeasuredDerived02 = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor02MeasuredOrDerivedDefault;

                    nOutflowMonitorSetPoint03 = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor03SetPointDefault;
                    nOutflowMonitorDebounce03 = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor03DebounceDefault;
                    nOutflowMonitorTrigger03 = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor03TriggerDefault;
                    nOutflowMonitorFunction03 = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor03ActionDefault;
                    nOutflowMonitorMeasuredDerived03 = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor03MeasuredOrDerivedDefault;

                    nOutflowMonitorSetPoint04 = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor04SetPointDefault;
                    nOutflowMonitorDebounce04 = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor04DebounceDefault;
                    nOutflowMonitorTrigger04 = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor04TriggerDefault;
                    nOutflowMonitorFunction04 = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor04ActionDefault;
                    nOutflowMonitorMeasuredDerived04 = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor04MeasuredOrDerivedDefault;

                    nOutflowMonitorSetPoint05 = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor05SetPointDefault;
                    nOutflowMonitorDebounce05 = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor05DebounceDefault;
                    nOutflowMonitorTrigger05 = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor05TriggerDefault;
                    nOutflowMonitorFunction05 = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor05ActionDefault;
                    nOutflowMonitorMeasuredDerived05 = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor05MeasuredOrDerivedDefault;
                }
                else
                {
                    nOutflowMonitorSetPoint01 = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor01SetPoint;
                    nOutflowMonitorDebounce01 = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor01Debounce;
                    nOutflowMonitorTrigger01 = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor01Trigger;
                    nOutflowMonitorFunction01 = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor01Function;
                    nOutflowMonitorMeasuredDerived01 = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor01MeasuredOrDerived;

                    nOutflowMonitorSetPoint02 = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor02SetPoint;
                    nOutflowMonitorDebounce02 = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor02Debounce;
                    nOutflowMonitorTrigger02 = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor02Trigger;
                    nOutflowMonitorFunction02 = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor02Function;
                    nOutflowMonitorMeasuredDerived02 = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor02MeasuredOrDerived;

                    nOutflowMonitorSetPoint03 = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor03SetPoint;
                    nOutflowMonitorDebounce03 = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor03Debounce;
                    nOutflowMonitorTrigger03 = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor03Trigger;
                    nOutflowMonitorFunction03 = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor03Function;
                    nOutflowMonitorMeasuredDerived03 = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor03MeasuredOrDerived;

                    nOutflowMonitorSetPoint04 = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor04SetPoint;
                    nOutflowMonitorDebounce04 = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor04Debounce;
                    nOutflowMonitorTrigger04 = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor04Trigger;
                    nOutflowMonitorFunction04 = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor04Function;
                    nOutflowMonitorMeasuredDerived04 = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor04MeasuredOrDerived;

                    nOutflowMonitorSetPoint05 = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor05SetPoint;
                    nOutflowMonitorDebounce05 = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor05Debounce;
                    nOutflowMonitorTrigger05 = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor05Trigger;
                    nOutflowMonitorFunction05 = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor05Function;
                    nOutflowMonitorMeasuredDerived05 = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor05MeasuredOrDerived;
                }

                // Outflow threshold and debounce boxes are filled in row order 01 to 05, in the
                // same way as the inflow boxes.
                maskedTBOF01Threshold01.Text = nOutflowMonitorSetPoint01.ToString();
                maskedTBOF01Threshold02.Text = nOutflowMonitorSetPoint02.ToString();
                maskedTBOF01Threshold03.Text = nOutflowMonitorSetPoint03.ToString();
                maskedTBOF01Threshold04.Text = nOutflowMonitorSetPoint04.ToString();
                maskedTBOF01Threshold05.Text = nOutflowMonitorSetPoint05.ToString();

                maskedTBOF01Debounce01.Text = nOutflowMonitorDebounce01.ToString();
                maskedTBOF01Debounce02.Text = nOutflowMonitorDebounce02.ToString();
                maskedTBOF01Debounce03.Text = nOutflowMonitorDebounce03.ToString();
                maskedTBOF01Debounce04.Text = nOutflowMonitorDebounce04.ToString();
                maskedTBOF01Debounce05.Text = nOutflowMonitorDebounce05.ToString();

                // The outflow trigger lists use the same SetTriggerCombo helper as the inflow
                // rows.
                SetTriggerCombo(this.cboTriggerOF0101, nOutflowMonitorTrigger01);
                SetTriggerCombo(this.cboTriggerOF0102, nOutflowMonitorTrigger02);
                SetTriggerCombo(this.cboTriggerOF0103, nOutflowMonitorTrigger03);
                SetTriggerCombo(this.cboTriggerOF0104, nOutflowMonitorTrigger04);
                SetTriggerCombo(this.cboTriggerOF0105, nOutflowMonitorTrigger05);

                // SetOutflowActionCombo fills the five outflow action lists from the Function
                // values loaded above.
                SetOutflowActionCombo(this.cboActionOF0101, nOutflowMonitorFunction01);
                SetOutflowActionCombo(this.cboActionOF0102, nOutflowMonitorFunction02);
                SetOutflowActionCombo(this.cboActionOF0103, nOutflowMonitorFunction03);
                SetOutflowActionCombo(this.cboActionOF0104, nOutflowMonitorFunction04);
                SetOutflowActionCombo(this.cboActionOF0105, nOutflowMonitorFunction05);



                // These locals are declared without an initial value. The compiler accepts this
                // because both branches below assign every one of them before use.
                int nWellShape;
                int nCylinderHeight;
                int nCylinderDiameter;
                int nCuboidWidth;
                int nCuboidHeight;
                int nCuboidLength;
                int nConeHeight;
                int nCylinderWithConeCylinderHeight;
                int nCylinderWithConeConeDiameter;

                // Both branches load the selected tank shape plus the dimensions of all three
                // shapes, so the values for shapes that are not selected are loaded too.
                if (bLoadDefaults)
                {
                    nWellShape = SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankShapeDefault;
                    nCylinderHeight = SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCylinderHeightCmDefault;
                    nCylinderDiameter = SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCylinderDiameterCmDefault;
                    nCuboidWidth = SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCuboidWidthCmDefault;
                    nCuboidHeight = SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCuboidHeightCmDefault;
                    nCuboidLength = SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCuboidLengthCmDefault;
                    nConeHeight = SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCylinderWithConeConeHeightCmDefault;
                    nCylinderWithConeCylinderHeight = SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCylinderWithConeCylinderHeightCmDefault;
                    nCylinderWithConeConeDiameter = SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCylinderWithConeDiameterCmDefault;
                }
                else
                {
                    nWellShape = SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankShape;
                    nCylinderHeight = SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCylinderHeightCm;
                    nCylinderDiameter = SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCylinderDiameterCm;
                    nCuboidWidth = SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCuboidWidthCm;
                    nCuboidHeight = SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCuboidHeightCm;
                    nCuboidLength = SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCuboidLengthCm;
                    nConeHeight = SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCylinderWithConeConeHeightCm;
                    nCylinderWithConeCylinderHeight = SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCylinderWithConeCylinderHeightCm;
                    nCylinderWithConeConeDiameter = SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCylinderWithConeDiameterCm;
                }

                // Maps the shape constant to a position in the tank-shape list: CYLINDER 0, CUBOID
                // 1, CYLINDER_WITH_CONE 2. The list order must match this mapping.
                if (nWellShape == CYLINDER)
                {
                    comboBoxTankShape.SelectedIndex = 0;
                }
                else if (nWellShape == CUBOID)
                {
                    comboBoxTankShape.SelectedIndex = 1;
                }
                else if (nWellShape == CYLINDER_WITH_CONE)
                {
                    comboBoxTankShape.SelectedIndex = 2;
                }
                else
                {
                    // An unknown shape value falls back to position 0, the same as CYLINDER.
                    comboBoxTankShape.SelectedIndex = 0;
                }

                //Set Dimension values for well shapes
                MyCylinderTank.UpdateDimensions(nCylinderDiameter, nCylinderHeight);
                // All three tank objects are updated whatever shape is selected, so each one holds
                // the loaded dimensions. The argument order differs from the order the locals are
                // declared in: the cuboid takes width, height, length.
                MyCuboidTank.UpdateDimensions(nCuboidWidth, nCuboidHeight, nCuboidLength);
                // The cone tank takes diameter, then cylinder height, then cone height. After all
                // dimensions are set, SetWellCapacityUnits refreshes the capacity label, so it
                // runs after both the tank-capacity multiplier and the dimensions have been
                // loaded.
                MyCylinderWithConeTank.UpdateDimensions(nCylinderWithConeConeDiameter, nCylinderWithConeCylinderHeight, nConeHeight);

                //Update the Well Capacity Label insight of the Derived Tab Sub-Groupbox
                SetWellCapacityUnits();
                
            }
            catch(Exception ex)
            {
            
            }
        }

    }
}
