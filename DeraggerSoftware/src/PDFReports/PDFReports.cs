/*
 * Builds the System.Data tables for the flow-application, tank, data-source, flow-monitor and
 * digital-input sections of the deragger configuration report. The settings come from SessionData,
 * either from DeraggerSetting or from register values. Numeric codes become display text through
 * the FlowApplications, MappableInputsOutputs, Analogues and DataHandling helpers. Each builder
 * names its tables, adds string columns, then adds rows whose values sit in the same order as
 * those columns. The methods share no fields of their own; they read SessionData at call time, so
 * it must already hold the settings. Most wrap the lookups in a try with an empty catch, so a
 * failure yields a partly filled table instead of an exception.
 */
using DeraggerSoftware.Classes;
using DeraggerSoftware.Utilities;
using Newtonsoft.Json;
using Spire.Pdf;
using Spire.Pdf.Graphics;
using System;
using System.Data;
using System.Linq;

namespace DeraggerSoftware.PDFReports
{
    /// <summary>
    /// Used to create pdf reports for deragger configurations
    /// </summary>
    public partial class PdfReport
    {
        /// <summary>
        /// Fills five tables for the flow apps section: availability and enable flags, the two
        /// analogue input assignments, and one settings row each for measured outflow, measured
        /// inflow and derived flow.
        /// </summary>
        private void CreateFlowAppsSettingsTable(out DataTable flowAppsEnabled, out DataTable analogAssignment
            , out DataTable measuredOutFlow, out DataTable measuredInFlow, out DataTable derivedFlow)
        {
            // The out tables are created before the try block, so the caller always gets five
            // non-null named tables even when a later lookup throws.
            analogAssignment = new DataTable("Analogue Assignment");
            flowAppsEnabled = new DataTable("Flow Apps Enabled");
            measuredOutFlow = new DataTable("Measured Outflow");
            measuredInFlow = new DataTable("Measured Inflow");
            derivedFlow = new DataTable("Derived Flow");

            // Any exception stops the filling at that point and is swallowed. For example, if the
            // analogue assignment lookup throws, flowAppsEnabled keeps its row but the three flow
            // tables are left with no columns and no rows.
            try
            {
                // Availability comes from registers 1102 and 1101: any value above zero shows
                // "Yes", while zero or a negative value shows "No".
                string strMeasuredFlowAvail = SessionData.GetRegisterValue(1102) > 0 ? "Yes" : "No";
                string strDerivedFlowAvail = SessionData.GetRegisterValue(1101) > 0 ? "Yes" : "No";

                // The user enable flags come from the saved settings rather than from registers,
                // so an app can be shown as available but not enabled, or the reverse.
                string strMeasuredFlowEnable = SessionData.DeraggerSetting.EnergyEfficiencySettings.MeasuredFlowUserEnable ? "Yes" : "No";
                string strDerivedFlowEnable = SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowUserEnable ? "Yes" : "No";

                flowAppsEnabled.Columns.Add("Measured Flow" + Environment.NewLine + "App Available");
                flowAppsEnabled.Columns.Add("Measured Flow" + Environment.NewLine + "App Enabled");
                flowAppsEnabled.Columns.Add("Derived Flow" + Environment.NewLine + "App Available");
                flowAppsEnabled.Columns.Add("Derived Flow" + Environment.NewLine + "App Enabled");
                // DataTable.Rows.Add maps the array to the columns by position, so the value order
                // must match the order in which the columns were added above.
                flowAppsEnabled.Rows.Add(new object[] { strMeasuredFlowAvail, strMeasuredFlowEnable, strDerivedFlowAvail, strDerivedFlowEnable });

                // Column names must be unique within one DataTable, and the input number keeps
                // these two headers distinct.
                analogAssignment.Columns.Add("Analogue Input 1 Assignment" + Environment.NewLine);
                analogAssignment.Columns.Add("Analogue Input 2 Assignment" + Environment.NewLine);

                // These defaults stay as "Not Assigned" when the text of neither analogue input
                // contains the matching constant.
                string strOutFlowTrackingSet = "Not Assigned";
                string strInFlowTrackingSet = "Not Assigned";
                string strLevelMeterTrackingSet = "Not Assigned";

                // The mode codes are turned into text first, and the searches below match against
                // that text rather than against the codes.
                string strMeterAnalogue1 = FlowApplications.GetAnalogueAssignmentFromCode(SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Mode);
                string strMeterAnalogue2 = FlowApplications.GetAnalogueAssignmentFromCode(SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Mode);
                analogAssignment.Rows.Add(new object[] { strMeterAnalogue1, strMeterAnalogue2 });

                // The match uses a substring search, and input 1 is tested first. If both inputs'
                // text contains the outflow constant, the table shows "1".
                if (strMeterAnalogue1.Contains(FlowApplications.OUTFLOWRATEMETER_STR))
                {
                    strOutFlowTrackingSet = "1";
                }
                else if (strMeterAnalogue2.Contains(FlowApplications.OUTFLOWRATEMETER_STR))
                {
                    strOutFlowTrackingSet = "2";
                }

                // The three searches are independent. If one input's text contains more than one
                // of the constants, that input number appears in more than one table.
                if (strMeterAnalogue1.Contains(FlowApplications.INFLOWRATEMETER_STR))
                {
                    strInFlowTrackingSet = "1";
                }
                else if (strMeterAnalogue2.Contains(FlowApplications.INFLOWRATEMETER_STR))
                {
                    strInFlowTrackingSet = "2";
                }

                if (strMeterAnalogue1.Contains(FlowApplications.LEVELMETER_STR))
                {
                    strLevelMeterTrackingSet = "1";
                }
                else if (strMeterAnalogue2.Contains(FlowApplications.LEVELMETER_STR))
                {
                    strLevelMeterTrackingSet = "2";
                }

                // The measured outflow and measured inflow tables get the same six columns. Their
                // rows differ only in the tracked input and the meter whose calibration they show.
                measuredOutFlow.Columns.Add("App Available" + Environment.NewLine);
                measuredOutFlow.Columns.Add("App Enabled" + Environment.NewLine);
                measuredOutFlow.Columns.Add("Flow Meter" + Environment.NewLine + "Analogue I/P");
                measuredOutFlow.Columns.Add("Raw Analogue" + Environment.NewLine + "Value Zero Flow");
                measuredOutFlow.Columns.Add("Raw Analogue" + Environment.NewLine + "Value Max Flow");
                measuredOutFlow.Columns.Add("Actual Flowrate" + Environment.NewLine + "At Max Flow");

                // The column count must be at least the six values added to this table's row
                // below, or Rows.Add throws and the catch ends the filling.
                measuredInFlow.Columns.Add("App Available" + Environment.NewLine);
                measuredInFlow.Columns.Add("App Enabled" + Environment.NewLine);
                measuredInFlow.Columns.Add("Flow Meter" + Environment.NewLine + "Analogue I/P");
                measuredInFlow.Columns.Add("Raw Analogue" + Environment.NewLine + "Value Zero Flow");
                measuredInFlow.Columns.Add("Raw Analogue" + Environment.NewLine + "Value Max Flow");
                measuredInFlow.Columns.Add("Actual Flowrate" + Environment.NewLine + "At Max Flow");

                // The derived flow table swaps the flow meter columns for the level sensor, tank
                // empty and full calibration, and tank shape.
                derivedFlow.Columns.Add("App Available" + Environment.NewLine);
                derivedFlow.Columns.Add("App Enabled" + Environment.NewLine);
                derivedFlow.Columns.Add("Level Sensor" + Environment.NewLine + "Analogue I/P");
                derivedFlow.Columns.Add("Raw Analogue" + Environment.NewLine + "Tank Level Empty");
                derivedFlow.Columns.Add("Raw Analogue" + Environment.NewLine + "Tank Level Full");
                derivedFlow.Columns.Add("Tank Shape" + Environment.NewLine);

                // The unit suffix is built once from registers 776 and 777 and is shared by the
                // outflow and inflow rows.
                string strNumerator = FlowApplications.GetVolumeStringFromNumerator(SessionData.GetRegisterValue(776)); // e.g m3, l or kWh
                string strDenominator = FlowApplications.GetTimeStringFromDenominator(SessionData.GetRegisterValue(777));  // e.g s, hr, day etc
                // For example, a numerator text of "m3" and a denominator text of "hr" give "
                // (m3/hr)". A full-scale value of 250 then shows as "250 (m3/hr)".
                string strFlowEngUnits = " (" + strNumerator + "/" + strDenominator + ")";

                // The outflow row reads its zero, full and full-scale calibration from
                // OutFlowRateMeter. Only the full-scale value gets the unit suffix.
                string strOutMeterCalibZero = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.CalibrationZeroFlow.ToString();
                string strOutMeterCalibFull = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.CalibrationFullFlow.ToString();
                string strOutMeterCalibActual = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.CalibrationValueAtFullScale.ToString();
                // The same measured-flow availability and enable strings fill both the outflow row
                // and the inflow row.
                measuredOutFlow.Rows.Add(new object[] { strMeasuredFlowAvail, strMeasuredFlowEnable, strOutFlowTrackingSet
                    , strOutMeterCalibZero, strOutMeterCalibFull, strOutMeterCalibActual + strFlowEngUnits });

                // The inflow row repeats the outflow pattern but reads from InFlowRateMeter and
                // uses the inflow tracking input.
                string strInMeterCalibZero = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.CalibrationZeroFlow.ToString();
                string strInMeterCalibFull = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.CalibrationFullFlow.ToString();
                string strInMeterCalibActual = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.CalibrationValueAtFullScale.ToString();
                measuredInFlow.Rows.Add(new object[] { strMeasuredFlowAvail, strMeasuredFlowEnable, strInFlowTrackingSet
                    , strInMeterCalibZero, strInMeterCalibFull, strInMeterCalibActual + strFlowEngUnits });

                // Level calibration for the derived flow row is taken as is, with no unit
                // appended.
                string strLevelMeterCalibZero = SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.LevelMeterCalibrationEmpty.ToString();
                string strLevelMeterCalibFull = SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.LevelMeterCalibrationFull.ToString();

                // The tank shape code is converted to text here for the derived flow row. The tank
                // settings builder converts it again separately.
                string strTankShape = FlowApplications.GetTankShapeFromCode(SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankShape);
                derivedFlow.Rows.Add(new object[] { strDerivedFlowAvail, strDerivedFlowEnable, strLevelMeterTrackingSet
                    , strLevelMeterCalibZero, strLevelMeterCalibFull, strTankShape });
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Returns a single-row table whose columns depend on the tank shape. If the shape text
        /// matches none of the three constants, the table has only the Tank Shape column and no
        /// rows. This method has no try block, so any exception from a lookup reaches the caller.
        /// </summary>
        private DataTable CreateDerivedFlowTankSettingsTable()
        {
            DataTable tankSettings = new DataTable("Derived Flow Tank Settings");

            tankSettings.Columns.Add("Tank Shape" + Environment.NewLine);

            // The multiplier and the divisor text both come from TankCapacityDividerIndex, so the
            // scaled capacity and the "Volume Divisor" column always describe the same setting.
            double multipier = FlowApplications.GetMultiplierFromDividerIndex(SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCapacityDividerIndex);
            string volume = FlowApplications.GetDivisorStringFromIndex(SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCapacityDividerIndex);
            string strShape = FlowApplications.GetTankShapeFromCode(SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankShape);
            // The capacity unit comes from TankCapacityNumeratorIndex and goes into the column
            // header, not into the cell value.
            string useageUnit = FlowApplications.GetVolumeStringFromNumerator(SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCapacityNumeratorIndex);

            // Every dimension is read whatever the shape; each branch below uses only the subset
            // for its own shape.
            string strCuboidLength = SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCuboidLengthCm.ToString();
            string strCuboidWidth = SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCuboidWidthCm.ToString();
            string strCuboidHeight = SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCuboidHeightCm.ToString();
            string strCylinderDiameter = SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCylinderDiameterCm.ToString();
            string strCylinderHeight = SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCylinderHeightCm.ToString();
            string strCylinderWithConeDiameter = SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCylinderWithConeDiameterCm.ToString();
            string strCylinderWithConeCylinderHeight = SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCylinderWithConeCylinderHeightCm.ToString();
            string strCylinderWithConeConeHeight = SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCylinderWithConeConeHeightCm.ToString();

            // The capacity is register 750 scaled by the divider multiplier. For example, if the
            // multiplier were 0.1, a register value of 1234 would give 123.4.
            double capacityInReg = SessionData.GetRegisterValue(750) * multipier;
            // The "0.0" format rounds to one decimal place and uses the current culture's
            // separator, so 12.34 shows as "12.3" and 7 shows as "7.0".
            string strTankCapactiy = string.Format("{0:0.0}", capacityInReg);

            // The shape is matched by exact string equality against the FlowApplications
            // constants, so only text that exactly equals a constant selects a branch.
            if (strShape == FlowApplications.CYLINDER_WITH_CONE_STR)
            {
                tankSettings.Columns.Add("Diameter" + Environment.NewLine + "(cm)");
                tankSettings.Columns.Add("Height" + Environment.NewLine + "(cm)");
                tankSettings.Columns.Add("Cone Height" + Environment.NewLine + "(cm)");
                tankSettings.Columns.Add("Tank Capacity" + Environment.NewLine + useageUnit);
                tankSettings.Columns.Add("Volume" + Environment.NewLine + "Divisor");
                // Cylinder-with-cone rows hold shape, diameter, cylinder height, cone height,
                // capacity and divisor, in the same order as the columns.
                tankSettings.Rows.Add(new object[] { strShape, strCylinderWithConeDiameter, strCylinderWithConeCylinderHeight, strCylinderWithConeConeHeight, strTankCapactiy, volume });
            }
            else if (strShape == FlowApplications.CYLINDER_STR)
            {
                // A plain cylinder needs only a diameter and a height, so this table ends up with
                // five columns instead of six.
                tankSettings.Columns.Add("Diameter" + Environment.NewLine + "(cm)");
                tankSettings.Columns.Add("Height" + Environment.NewLine + "(cm)");
                tankSettings.Columns.Add("Tank Capacity" + Environment.NewLine + useageUnit);
                tankSettings.Columns.Add("Volume" + Environment.NewLine + "Divisor");
                tankSettings.Rows.Add(new object[] { strShape, strCylinderDiameter, strCylinderHeight, strTankCapactiy, volume });
            }
            else if (strShape == FlowApplications.CUBOID_STR)
            {
                // Cuboid columns run width, height, length. The row below passes the values in
                // that same order, not in the order they were read.
                tankSettings.Columns.Add("Width" + Environment.NewLine + "(cm)");
                tankSettings.Columns.Add("Height" + Environment.NewLine + "(cm)");
                tankSettings.Columns.Add("Length" + Environment.NewLine + "(cm)");
                tankSettings.Columns.Add("Tank Capacity" + Environment.NewLine + useageUnit);
                tankSettings.Columns.Add("Volume" + Environment.NewLine + "Divisor");
                tankSettings.Rows.Add(new object[] { strShape, strCuboidWidth, strCuboidHeight, strCuboidLength, strTankCapactiy, volume });
            }

            // The returned table is always named, even when no branch matched and it has no rows.
            return tankSettings;
        }

        /// <summary>
        /// Fills the flow-apps data source table, with its logging and efficiency sources, and the
        /// digital flow meter table, with its input, logging state and volume per pulse.
        /// </summary>
        private void CreateFlowAppsDataSourcesTable(out DataTable dataSources, out DataTable digitalFlowMeter)
        {
            dataSources = new DataTable("Flow Apps Data Source");
            digitalFlowMeter = new DataTable("Digital Flow Meter Settings");

            // The data source columns are added outside the try, so that table always has its two
            // columns. The digital flow meter columns are added inside the try and may be missing
            // after a failure.
            dataSources.Columns.Add("Flow Volume Logging Source" + Environment.NewLine);
            dataSources.Columns.Add("Efficiency And Monitor Source" + Environment.NewLine);

            try
            {
                FlowApplications.GetVolumeStringFromNumerator(SessionData.GetRegisterValue(776));

                // Each of the three digital inputs' assignment codes is turned into text for the
                // flow meter search.
                string strInputAssignment1 = MappableInputsOutputs.GetInputAssignment(SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalInputAssignment.Input01Assignment);
                string strInputAssignment2 = MappableInputsOutputs.GetInputAssignment(SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalInputAssignment.Input02Assignment);
                string strInputAssignment3 = MappableInputsOutputs.GetInputAssignment(SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalInputAssignment.Input03Assignment);
                string strDigFlowMeterInput = "Not Assigned";
                // Unlike the analogue search, this uses exact equality. Inputs are tested in the
                // order 1, 2, 3 and the first match wins, so two inputs assigned to the flow meter
                // show as the lower number.
                if (strInputAssignment1 == MappableInputsOutputs.IP_ASSIGNED_TO_DIGITAL_FLOWMETER_STR)
                {
                    strDigFlowMeterInput = "Digital Input 1";
                }
                else if (strInputAssignment2 == MappableInputsOutputs.IP_ASSIGNED_TO_DIGITAL_FLOWMETER_STR)
                {
                    strDigFlowMeterInput = "Digital Input 2";
                }
                else if (strInputAssignment3 == MappableInputsOutputs.IP_ASSIGNED_TO_DIGITAL_FLOWMETER_STR)
                {
                    strDigFlowMeterInput = "Digital Input 3";
                }

                digitalFlowMeter.Columns.Add("Digital Input" + Environment.NewLine);
                digitalFlowMeter.Columns.Add("Logging Source" + Environment.NewLine);
                digitalFlowMeter.Columns.Add("Volume per Pulse" + Environment.NewLine);

                // The logging source and the efficiency source are separate settings, each turned
                // from an index into display text.
                string strFlowLoggingSource = FlowApplications.GetLoggingSourceFromIndex(SessionData.DeraggerSetting.EnergyEfficiencySettings.DailyLoggedVolumeSource);
                string strBaseCalculationSource = FlowApplications.GetEfficiencyAndMonitorSourceFromIndex(SessionData.DeraggerSetting.EnergyEfficiencySettings.EfficiencyCalculationSource);

                // The data source row is added before the digital meter row, so it survives if a
                // later lookup throws.
                dataSources.Rows.Add(new object[] { strFlowLoggingSource, strBaseCalculationSource });
                string strDigFlowMeterLoggingVolume;

                // The logging state shows "Logged" with its unit only when the logging source text
                // exactly equals the digital flow volume constant; any other source shows "Not
                // Logged".
                if (strFlowLoggingSource == FlowApplications.DIGITAL_FLOW_VOLUME_STR)
                {
                    // The unit for logged volume comes from DailyLogVolumeUnitIndex. This differs
                    // from the unit used for the volume per pulse below.
                    string strAppDailyVolumePerPulse = FlowApplications.GetVolumeStringFromNumerator(SessionData.DeraggerSetting.EnergyEfficiencySettings.DailyLogVolumeUnitIndex);
                    strDigFlowMeterLoggingVolume = "Logged (" + strAppDailyVolumePerPulse + ")";
                }
                else
                {
                    strDigFlowMeterLoggingVolume = "Not Logged";
                }

                // The volume per pulse takes its unit from FlowRateVolumeUnitIndex. For example, a
                // value of 0.5 with unit text "l" shows as "0.5 (l)".
                string strFlowRateUnits = FlowApplications.GetVolumeStringFromNumerator(SessionData.DeraggerSetting.EnergyEfficiencySettings.FlowRateVolumeUnitIndex);
                string strDigFlowMeterVolume = SessionData.DeraggerSetting.InputSettings.InputVolumePerPulse.ToString() + " (" + strFlowRateUnits + ")";

                // The values are added in the order input, logging state, volume per pulse,
                // matching the three columns added above.
                digitalFlowMeter.Rows.Add(new object[] { strDigFlowMeterInput, strDigFlowMeterLoggingVolume, strDigFlowMeterVolume });
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Fills one table for the five inflow monitors and one for the five outflow monitors. Each
        /// row holds the monitor number, threshold, debounce, trigger edge and action text.
        /// </summary>
        private void CreateFlowMonitorSettingsTable(out DataTable inFlowMonitors, out DataTable outFlowMonitors)
        {
            // Both tables are created and given their columns before the try, so the caller always
            // gets two tables with the same five-column layout.
            inFlowMonitors = new DataTable("InFlow Monitors");
            outFlowMonitors = new DataTable("outFlowMonitors");

            inFlowMonitors.Columns.Add("Monitor");
            inFlowMonitors.Columns.Add("Theshold");
            inFlowMonitors.Columns.Add("Debounce");
            inFlowMonitors.Columns.Add("Trigger");
            inFlowMonitors.Columns.Add("Action");

            outFlowMonitors.Columns.Add("Monitor");
            outFlowMonitors.Columns.Add("Theshold"); 
            outFlowMonitors.Columns.Add("Debounce");
            outFlowMonitors.Columns.Add("Trigger");
            outFlowMonitors.Columns.Add("Action");

            try
            {
                // These locals are reused for every monitor, and each is overwritten before it is
                // used for the next row.
                int setpoint = 0;
                int debounce = 0;
                int trigger = 0;

                // Now create output string
                setpoint = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor01SetPoint;
                debounce = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor01Debounce;
                trigger = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor01Trigger;
                // The monitor's function code is turned into action text through
                // Analogues.GetActionTextFromCode.
                string strFeature = Analogues.GetActionTextFromCode(SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor01Function);
                // A trigger value above zero shows "Rising", while zero or a negative value shows
                // "Falling".
                string strTrigger = trigger > 0 ? "Rising" : "Falling";
                // The monitor number is a fixed string, and the numeric settings are turned to
                // strings so that every cell is text.
                inFlowMonitors.Rows.Add(new object[] { "1", setpoint.ToString(), debounce.ToString(), strTrigger, strFeature });

                setpoint = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor02SetPoint;
                debounce = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor02Debounce;
                trigger = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor02Trigger;
                strFeature = Analogues.GetActionTextFromCode(SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor02Function);
                strTrigger = trigger > 0 ? "Rising" : "Falling";
                inFlowMonitors.Rows.Add(new object[] { "2", setpoint.ToString(), debounce.ToString(), strTrigger, strFeature });

                setpoint = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor03SetPoint;
                debounce = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor03Debounce;
                trigger = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor03Trigger;
                strFeature = Analogues.GetActionTextFromCode(SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor03Function);
                strTrigger = trigger > 0 ? "Rising" : "Falling";
                inFlowMonitors.Rows.Add(new object[] { "3", setpoint.ToString(), debounce.ToString(), strTrigger, strFeature });

                setpoint = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor04SetPoint;
                debounce = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor04Debounce;
                trigger = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor04Trigger;
                strFeature = Analogues.GetActionTextFromCode(SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor04Function);
                strTrigger = trigger > 0 ? "Rising" : "Falling";
                inFlowMonitors.Rows.Add(new object[] { "4", setpoint.ToString(), debounce.ToString(), strTrigger, strFeature });

                setpoint = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor05SetPoint;
                debounce = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor05Debounce;
                trigger = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor05Trigger;
                strFeature = Analogues.GetActionTextFromCode(SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor05Function);
                strTrigger = trigger > 0 ? "Rising" : "Falling";
                inFlowMonitors.Rows.Add(new object[] { "5", setpoint.ToString(), debounce.ToString(), strTrigger, strFeature });

                // Now for the outflow monitors
                setpoint = 0;
                debounce = 0;
                trigger = 0;

                // The outflow monitors follow the same five steps but read from
                // OutFlowRateMeter.OutflowMonitorSettings and write to outFlowMonitors.
                setpoint = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor01SetPoint;
                debounce = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor01Debounce;
                trigger = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor01Trigger;
                strFeature = Analogues.GetActionTextFromCode(SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor01Function);
                strTrigger = trigger > 0 ? "Rising" : "Falling";
                outFlowMonitors.Rows.Add(new object[] { "1", setpoint.ToString(), debounce.ToString(), strTrigger, strFeature });

                setpoint = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor02SetPoint;
                debounce = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor02Debounce;
                trigger = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor02Trigger;
                strFeature = Analogues.GetActionTextFromCode(SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor02Function);
                strTrigger = trigger > 0 ? "Rising" : "Falling";
                outFlowMonitors.Rows.Add(new object[] { "2", setpoint.ToString(), debounce.ToString(), strTrigger, strFeature });

                setpoint = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor03SetPoint;
                debounce = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor03Debounce;
                trigger = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor03Trigger;
                strFeature = Analogues.GetActionTextFromCode(SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor03Function);
                strTrigger = trigger > 0 ? "Rising" : "Falling";
                outFlowMonitors.Rows.Add(new object[] { "3", setpoint.ToString(), debounce.ToString(), strTrigger, strFeature });

                setpoint = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor04SetPoint;
                debounce = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor04Debounce;
                trigger = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor04Trigger;
                strFeature = Analogues.GetActionTextFromCode(SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor04Function);
                strTrigger = trigger > 0 ? "Rising" : "Falling";
                outFlowMonitors.Rows.Add(new object[] { "4", setpoint.ToString(), debounce.ToString(), strTrigger, strFeature });

                setpoint = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor05SetPoint;
                debounce = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor05Debounce;
                trigger = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor05Trigger;
                strFeature = Analogues.GetActionTextFromCode(SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor05Function);
                strTrigger = trigger > 0 ? "Rising" : "Falling";
                // An exception at any monitor leaves the rows added before it in place and skips
                // the rest, including every outflow row if an inflow lookup fails.
                outFlowMonitors.Rows.Add(new object[] { "5", setpoint.ToString(), debounce.ToString(), strTrigger, strFeature });
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Returns a one-row table giving the text assignment of each of the three digital inputs.
        /// </summary>
        private DataTable CreateInputAssignmentTable()
        {
            DataTable tableOut = new DataTable("Input Assignments");
            tableOut.Columns.Add("Input 1 " + Environment.NewLine);
            tableOut.Columns.Add("Input 2 " + Environment.NewLine);
            tableOut.Columns.Add("Input 3 " + Environment.NewLine);

            // If a lookup throws, the table keeps its three columns with no row.
            try
            {
                string strInputs0 = MappableInputsOutputs.GetInputAssignment(SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalInputAssignment.Input01Assignment);
                string strInputs1 = MappableInputsOutputs.GetInputAssignment(SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalInputAssignment.Input02Assignment);
                string strInputs2 = MappableInputsOutputs.GetInputAssignment(SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalInputAssignment.Input03Assignment);
                tableOut.Rows.Add(new object[] { strInputs0, strInputs1, strInputs2 });
            }
            catch (Exception) { }
            // This call runs after the try block, so any exception it raises reaches the caller.
            MappableInputsOutputs.GetOutputAssignments();
            return tableOut;
        }

        /// <summary>
        /// Returns a one-row table giving the active polarity of each of the three digital inputs,
        /// taken from a single bit mask.
        /// </summary>
        private DataTable CreateInputPolarityTable()
        {
            DataTable tableOut = new DataTable("Input Polarity");
            tableOut.Columns.Add("Input 1 Active Polarity" + Environment.NewLine);
            tableOut.Columns.Add("Input 2 Active Polarity" + Environment.NewLine);
            tableOut.Columns.Add("Input 3 Active Polarity" + Environment.NewLine);

            try
            {
                // All three polarities come from one integer, InputPolarizationBitMask, and
                // positions 0, 1 and 2 are tested for inputs 1, 2 and 3.
                int polarityValue = SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalInputAssignment.InputPolarizationBitMask;

                // When IsBitSet reports true for a position, that input shows "Low"; otherwise it
                // shows "High".
                string polarity0 = DataHandling.IsBitSet(polarityValue, 0) ? "Low" : "High";
                string polarity1 = DataHandling.IsBitSet(polarityValue, 1) ? "Low" : "High";
                string polarity2 = DataHandling.IsBitSet(polarityValue, 2) ? "Low" : "High";
                tableOut.Rows.Add(new object[] { polarity0, polarity1, polarity2 });
            }
            catch (Exception) { }
            // After a failure in the try block, the table is returned with its columns but no row.
            return tableOut;
        }
    }
}
