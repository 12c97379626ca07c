/*
 * Collects a site's register writes: output scaling, analogue input modes, storage tank shape and
 * dimensions, daily log and flow rate unit selections, the efficiency source, tank capacity
 * selections, app enable flags, level meter and outflow calibration, and, when the constructor is
 * told to, the analogue, inflow and outflow monitor settings. Values are read from
 * SessionData.DeraggerSetting at construction, apart from some trigger and seal leak entries fixed
 * at 0. The list goes to the inherited WriteInfo in one AddRange. With the flag false the batch
 * holds 30 entries; with it true, 26 monitor entries follow, for 56.
 */
using System;
using System.Collections.Generic;

namespace DeraggerSoftware.Classes
{
    /// <summary>
    /// Only the constructor is defined here. The batch is fixed once the object exists, so a change
    /// to the session settings needs a new instance.
    /// </summary>
    public class WriteRalvoRaParameters:GeneralPurposeWrite
    {
        /// <summary>
        /// isRalvoRaSite defaults to false, which leaves out every monitor setpoint, debounce and
        /// trigger entry below; pass true to include them.
        /// </summary>
        public WriteRalvoRaParameters(bool isRalvoRaSite=false)
        {
            // The local list is appended to WriteInfo only at the end. If reading a setting throws
            // partway through, none of the entries reach WriteInfo.
            List<RegisterWriteInfo> writeDatalist = new List<RegisterWriteInfo>();
            // OutMin and OutMax of AnalogueInput01 go to SCALING_OUT_LOW and SCALING_OUT_HIGH as
            // stored. Nothing here checks that the low value is below the high one.
            writeDatalist.Add(new RegisterWriteInfo
            {
                Register = UserRegisterMap.SCALING_OUT_LOW,
                ErrorMsg = "WriteRalvoRaParameters:Failed to write scaling out low",
                Value = SessionData.DeraggerSetting.ScalingSettings.AnalogueInput01.OutMin,
                LoRange = 0,
                HiRange = 0,
            });

            writeDatalist.Add(new RegisterWriteInfo
            {
                Register = UserRegisterMap.SCALING_OUT_HIGH,
                ErrorMsg = "WriteRalvoRaParameters:Failed to write scaling out high",
                Value = SessionData.DeraggerSetting.ScalingSettings.AnalogueInput01.OutMax,
                LoRange = 0,
                HiRange = 0,
            });

            // Input 2's mode is queued ahead of the tank block. Its failure text names the
            // integrator login, as do the entries for tank shape, the log and flow unit selectors,
            // the efficiency source, the input modes and the outflow calibration.
            writeDatalist.Add(new RegisterWriteInfo
            {
                Register = UserRegisterMap.ANALOGUE_INPUT_2_MODE,
                ErrorMsg = "WriteRalvoRaParameters:Failed to write analogue 2 input mode. Integrator login required.",
                Value = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Mode,
                LoRange = 0,
                HiRange = 0,
            });

            // All nine tank entries are queued whatever shape TankShape holds, so the device also
            // receives the dimensions of the shapes that are not selected.
            writeDatalist.Add(new RegisterWriteInfo
            {
                Register = UserRegisterMap.STORAGE_TANK_SHAPE,
                ErrorMsg = "WriteRalvoRaParameters:Failed to write storage tank shape. Integrator login required.",
                Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankShape,
                LoRange = 0,
                HiRange = 0,
            });
            // Cylinder diameter and height are passed through as stored, with no unit conversion
            // in this class.
            writeDatalist.Add(new RegisterWriteInfo
            {
                Register = UserRegisterMap.STORAGE_TANK_CYLINDER_DIAMETER,
                ErrorMsg = "WriteRalvoRaParameters:Failed to write storage tank cylinder diameter.",
                Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCylinderDiameterCm,
                LoRange = 0,
                HiRange = 0,
            });
            writeDatalist.Add(new RegisterWriteInfo
            {
                Register = UserRegisterMap.STORAGE_TANK_CYLINDER_HEIGHT,
                ErrorMsg = "WriteRalvoRaParameters:Failed to write storage tank cylinder height.",
                Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCylinderHeightCm,
                LoRange = 0,
                HiRange = 0,
            });
            writeDatalist.Add(new RegisterWriteInfo
            {
                Register = UserRegisterMap.STORAGE_TANK_CUBOID_LENGTH,
                ErrorMsg = "WriteRalvoRaParameters:Failed to write storage tank cuboid length.",
                Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCuboidLengthCm,
                LoRange = 0,
                HiRange = 0,
            });
            writeDatalist.Add(new RegisterWriteInfo
            {
                Register = UserRegisterMap.STORAGE_TANK_CUBOID_WIDTH,
                ErrorMsg = "WriteRalvoRaParameters:Failed to write storage tank cuboid width.",
                Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCuboidWidthCm,
                LoRange = 0,
                HiRange = 0,
            });
            writeDatalist.Add(new RegisterWriteInfo
            {
                Register = UserRegisterMap.STORAGE_TANK_CUBOID_HEIGHT,
                ErrorMsg = "WriteRalvoRaParameters:Failed to write storage tank cuboid height.",
                Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCuboidHeightCm,
                LoRange = 0,
                HiRange = 0,
            });
            writeDatalist.Add(new RegisterWriteInfo
            {
                Register = UserRegisterMap.TANK_CYLINDER_WITH_CONE_DIAMETER,
                ErrorMsg = "PumpEfficiencyParameters:Failed to write storage tank cylinder with cone diameter.",
                Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCylinderWithConeDiameterCm,
                LoRange = 0,
                HiRange = 0,
            });
            writeDatalist.Add(new RegisterWriteInfo
            {
                Register = UserRegisterMap.TANK_CYLINDER_WITH_CONE_CYLINDER_HEIGHT,
                ErrorMsg = "WriteRalvoRaParameters:Failed to write storage tank cylinder with cone, cylinder height.",
                Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCylinderWithConeCylinderHeightCm,
                LoRange = 0,
                HiRange = 0,
            });
            // The cone height closes the tank block. The next entry switches from DerivedFlowMeter
            // to settings held directly on EnergyEfficiencySettings.
            writeDatalist.Add(new RegisterWriteInfo
            {
                Register = UserRegisterMap.TANK_CYLINDER_WITH_CONE_CONE_HEIGHT,
                ErrorMsg = "WriteRalvoRaParameters:Failed to write storage tank cylinder with cone, cone height.",
                Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCylinderWithConeConeHeightCm,
                LoRange = 0,
                HiRange = 0,
            });

            // The daily log source is written before the daily log unit and divisor indexes that
            // follow. The value is passed through unchanged.
            writeDatalist.Add(new RegisterWriteInfo
            {
                Register = UserRegisterMap.DAILY_FLOW_VOLUME_LOG_SOURCE,
                ErrorMsg = "WriteRalvoRaParameters:Failed to write daily flow volume log source. Integrator login required.",
                Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.DailyLoggedVolumeSource,
                LoRange = 0,
                HiRange = 0,
            });

            // Input 1 mode uses the same register and setting as WriteLevelInstrumentSetup, so
            // both batches send the same value for it.
            writeDatalist.Add(new RegisterWriteInfo
            {
                Register = UserRegisterMap.ANALOGUE_INPUT_1_MODE,
                ErrorMsg = "WriteRalvoRaParameters:Failed to write analogue 1 input mode. Integrator login required.",
                Value = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Mode,
                LoRange = 0,
                HiRange = 0,
            });

            writeDatalist.Add(new RegisterWriteInfo
            {
                Register = UserRegisterMap.ANALOGUE_INPUT_2_MODE,
                ErrorMsg = "WriteRalvoRaParameters:Failed to write analogue 2 input mode. Integrator login required.",
                Value = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Mode,
                LoRange = 0,
                HiRange = 0,
            });
            // The daily log unit, daily log divisor, flow rate volume unit and flow rate time unit
            // are index settings written without translation. This class holds no table of what
            // each index means.
            writeDatalist.Add(new RegisterWriteInfo
            {
                Register = UserRegisterMap.DAILY_LOG_VOLUME_UNIT_INDEX,
                ErrorMsg = "WriteRalvoRaParameters:Failed to write daily log volume unit. Integrator login required.",
                Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.DailyLogVolumeUnitIndex,
                LoRange = 0,
                HiRange = 0,
            });
            writeDatalist.Add(new RegisterWriteInfo
            {
                Register = UserRegisterMap.FLOW_DAILY_LOG_DIVISOR_INDEX,
                ErrorMsg = "WriteRalvoRaParameters:Failed to write flow daily log divider. Integrator login required.",
                Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.DailyLogDivisorIndex,
                LoRange = 0,
                HiRange = 0,
            });
            writeDatalist.Add(new RegisterWriteInfo
            {
                Register = UserRegisterMap.FLOW_RATE_VOLUME_UNIT_INDEX,
                ErrorMsg = "WriteRalvoRaParameters:Failed to write flow rate volume unit. Integrator login required.",
                Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.FlowRateVolumeUnitIndex,
                LoRange = 0,
                HiRange = 0,
            });
            writeDatalist.Add(new RegisterWriteInfo
            {
                Register = UserRegisterMap.FLOW_RATE_TIME_UNIT_INDEX,
                ErrorMsg = "WriteRalvoRaParameters:Failed to write flowrate time unit. Integrator login required.",
                Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.FlowRateTimeUnitIndex,
                LoRange = 0,
                HiRange = 0,
            });
            // EfficiencyCalculationSource is read directly from the energy efficiency settings,
            // not from a meter object.
            writeDatalist.Add(new RegisterWriteInfo
            {
                Register = UserRegisterMap.EFFICIENCY_CALCULATION_SOURCE,
                ErrorMsg = "WriteRalvoRaParameters:Failed to write flow efficiency source. Integrator login required.",
                Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.EfficiencyCalculationSource,
                LoRange = 0,
                HiRange = 0,
            });
            // Capacity numerator and divider are written as a pair of index settings from
            // DerivedFlowMeter. Neither failure message carries the integrator login note.
            writeDatalist.Add(new RegisterWriteInfo
            {
                Register = UserRegisterMap.STORAGE_TANK_CAPACITY_NUMERATOR_INDEX,
                ErrorMsg = "WriteRalvoRaParameters:Failed to write storage tank capacity numerator.",
                Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCapacityNumeratorIndex,
                LoRange = 0,
                HiRange = 0,
            });
            writeDatalist.Add(new RegisterWriteInfo
            {
                Register = UserRegisterMap.STORAGE_TANK_CAPACITY_DIVIDER_INDEX,
                ErrorMsg = "WriteRalvoRaParameters:Failed to write storage tank capacity divider.",
                Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCapacityDividerIndex,
                LoRange = 0,
                HiRange = 0,
            });
            // Three app enable flags follow. Measured flow and derived flow come from
            // EnergyEfficiencySettings, and pump analysis comes from
            // ApplicationsSettings.PumpAnalysis.UserEnable.
            writeDatalist.Add(new RegisterWriteInfo
            {
                Register = UserRegisterMap.MEASURED_FLOW_APP_ENABLE,
                ErrorMsg = "WriteRalvoRaParameters:Failed to write measured flow app enable",
                Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.MeasuredFlowUserEnable,
                LoRange = 0,
                HiRange = 0,
            });
            // The derived flow enable reads DerivedFlowUserEnable, the same setting
            // WriteLevelInstrumentSetup uses for this register.
            writeDatalist.Add(new RegisterWriteInfo
            {
                Register = UserRegisterMap.DERIVED_FLOW_APP_ENABLE,
                ErrorMsg = "WriteRalvoRaParameters:Failed to write derived flow app enable",
                Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowUserEnable,
                LoRange = 0,
                HiRange = 0,
            });
            writeDatalist.Add(new RegisterWriteInfo
            {
                Register = UserRegisterMap.PUMP_ANALYSIS_APP_ENABLE,
                ErrorMsg = "WriteRalvoRaParameters:Failed to write pump analysis app enable",
                Value = SessionData.DeraggerSetting.ApplicationsSettings.PumpAnalysis.UserEnable,
                LoRange = 0,
                HiRange = 0,
            });
            // Level meter empty and full calibration use the same registers and DerivedFlowMeter
            // settings as WriteLevelInstrumentSetup.
            writeDatalist.Add(new RegisterWriteInfo
            {
                Register = UserRegisterMap.LEVEL_METER_CALIBRATION_EMPTY,
                ErrorMsg = "WriteRalvoRaParameters:Failed to write level meter calibration empty.",
                Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.LevelMeterCalibrationEmpty,
                LoRange = 0,
                HiRange = 0,
            });
            writeDatalist.Add(new RegisterWriteInfo
            {
                Register = UserRegisterMap.LEVEL_METER_CALIBRATION_FULL,
                ErrorMsg = "WriteRalvoRaParameters:Failed to write level meter calibration full.",
                Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.LevelMeterCalibrationFull,
                LoRange = 0,
                HiRange = 0,
            });

            
            // The outflow meter's three calibration values are written in this order from
            // OutFlowRateMeter: at zero flow, at full flow, and the value at full scale. All three
            // failure messages name the integrator login.
            writeDatalist.Add(new RegisterWriteInfo
            {
                Register = UserRegisterMap.OUTFLOW_CALIBRATION_AT_ZERO,
                ErrorMsg = "WriteRalvoRaParameters:Failed to write outflow calibration at 0. Integrator login required.",
                Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.CalibrationZeroFlow,
                LoRange = 0,
                HiRange = 0,
            });

            writeDatalist.Add(new RegisterWriteInfo
            {
                Register = UserRegisterMap.OUTFLOW_CALIBRATION_AT_FULL_FLOW,
                ErrorMsg = "WriteRalvoRaParameters:Failed to write outflow calibration at full flow. Integrator login required.",
                Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.CalibrationFullFlow,
                LoRange = 0,
                HiRange = 0,
            });

            writeDatalist.Add(new RegisterWriteInfo
            {
                Register = UserRegisterMap.OUTFLOW_CALIBRATION_VALUE_AT_FULL_FLOW,
                ErrorMsg = "WriteRalvoRaParameters:Failed to write outflow calibration value at full flow. Integrator login required.",
                Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.CalibrationValueAtFullScale,
                LoRange = 0,
                HiRange = 0,
            });

            // Monitor block, added only when isRalvoRaSite is true. These entries set only
            // Register, ErrorMsg and Value, so LoRange and HiRange keep whatever defaults
            // RegisterWriteInfo gives them.
            if (isRalvoRaSite)
            {
                // The outflow setpoint 1 entry opens the block. The trigger for that monitor is
                // not set here but near the end, alongside the other outflow triggers.
                writeDatalist.Add(new RegisterWriteInfo
                {
                    Register = UserRegisterMap.OUTFLOW_MONITOR_1_SETPOINT,
                    ErrorMsg = "WriteFlowInstrumentSetup:Failed to write outflow setpoint 1",
                    Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor01SetPoint
                });
                // Analogue input 1 monitors 1 to 3 each get a setpoint from the settings, followed
                // by a trigger register written as a literal 0. The trigger value for these three
                // monitors therefore never depends on the session settings.
                writeDatalist.Add(new RegisterWriteInfo
                {
                    Register = UserRegisterMap.AI1_INPUT_MONITOR_1_SETPOINT,
                    ErrorMsg = "WriteRalvoRaParameters:Failed to write Ai1 setpoint 1",
                    Value = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor01SetPoint
                });
                writeDatalist.Add(new RegisterWriteInfo
                {
                    Register = UserRegisterMap.AI1_INPUT_MONITOR_1_TRIGGER,
                    ErrorMsg = "WriteRalvoRaParameters:Failed to write Ai1 Trigger & Action 1",
                    Value = 0
                });
                writeDatalist.Add(new RegisterWriteInfo
                {
                    Register = UserRegisterMap.AI1_INPUT_MONITOR_2_SETPOINT,
                    ErrorMsg = "WriteRalvoRaParameters:Failed to write Ai1 setpoint 2",
                    Value = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor02SetPoint
                });
                writeDatalist.Add(new RegisterWriteInfo
                {
                    Register = UserRegisterMap.AI1_INPUT_MONITOR_2_TRIGGER,
                    ErrorMsg = "WriteRalvoRaParameters:Failed to write Ai1 Trigger & Action 2",
                    Value = 0
                });
                writeDatalist.Add(new RegisterWriteInfo
                {
                    Register = UserRegisterMap.AI1_INPUT_MONITOR_3_SETPOINT,
                    ErrorMsg = "WriteRalvoRaParameters:Failed to write Ai1 setpoint 3",
                    Value = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor03SetPoint
                });
                writeDatalist.Add(new RegisterWriteInfo
                {
                    Register = UserRegisterMap.AI1_INPUT_MONITOR_3_TRIGGER,
                    ErrorMsg = "WriteRalvoRaParameters:Failed to write Ai1 Trigger & Action 3",
                    Value = 0
                });

                // Analogue input 2 gets only monitor 1 in this batch: its setpoint from
                // AnalogueInput02Settings and a trigger fixed at 0.
                writeDatalist.Add(new RegisterWriteInfo
                {
                    Register = UserRegisterMap.AI2_INPUT_MONITOR_1_SETPOINT,
                    ErrorMsg = "WriteRalvoRaParameters:Failed to write Ai1 setpoint 4",
                    Value = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor01SetPoint
                });
                writeDatalist.Add(new RegisterWriteInfo
                {
                    Register = UserRegisterMap.AI2_INPUT_MONITOR_1_TRIGGER,
                    ErrorMsg = "WriteRalvoRaParameters:Failed to write Ai2 Trigger & Action 1",
                    Value = 0
                });

               // Input 1 monitors 4 and 5 are handled differently from monitors 1 to 3. The order
               // is setpoint 4, setpoint 5, debounce 4, debounce 5, trigger 4, trigger 5, and the
               // triggers are built from settings rather than set to 0.
               writeDatalist.Add(new RegisterWriteInfo
                {
                    Register = UserRegisterMap.AI1_INPUT_MONITOR_4_SETPOINT,
                    ErrorMsg = "WriteRalvoRaParameters:Failed to write Ai1 setpoint 4",
                    Value = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor04SetPoint,
                });
                writeDatalist.Add(new RegisterWriteInfo
                {
                    Register = UserRegisterMap.AI1_INPUT_MONITOR_5_SETPOINT,
                    ErrorMsg = "WriteRalvoRaParameters:Failed to write Ai1 setpoint 5",
                    Value = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor05SetPoint,
                });

                // Debounce values are written only for input 1 monitors 4 and 5. There is no
                // debounce entry here for monitors 1 to 3 or for input 2.
                writeDatalist.Add(new RegisterWriteInfo
                {
                    Register = UserRegisterMap.AI1_INPUT_MONITOR_4_DEBOUNCE,
                    ErrorMsg = "WriteRalvoRaParameters:Failed to write Ai1 debounce 4",
                    Value = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor04Debounce
                });
                writeDatalist.Add(new RegisterWriteInfo
                {
                    Register = UserRegisterMap.AI1_INPUT_MONITOR_5_DEBOUNCE,
                    ErrorMsg = "WriteRalvoRaParameters:Failed to write Ai1 debounce 5",
                    Value = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor05Debounce
                });


                // AnalogueMonitor.GetActionAndTrigger receives the monitor's trigger, function and
                // raw-or-scaled settings, each cast to ushort. Its single return value becomes the
                // register value, so all three settings go to the device through one register.
                writeDatalist.Add(new RegisterWriteInfo
                {
                    Register = UserRegisterMap.AI1_INPUT_MONITOR_4_TRIGGER,
                    ErrorMsg = "WriteRalvoRaParameters:Failed to write Trigger & Action 4",
                    Value = AnalogueMonitor.GetActionAndTrigger(
                        (ushort)SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor04Trigger,
                        (ushort)SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor04Function,
                         (ushort)SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor04RawOrScaled),
                });

                // Monitor 5's trigger is built the same way, from its own Monitor05 trigger,
                // function and raw-or-scaled settings.
                writeDatalist.Add(new RegisterWriteInfo
                {
                    Register = UserRegisterMap.AI1_INPUT_MONITOR_5_TRIGGER,
                    ErrorMsg = "WriteRalvoRaParameters:Failed to write Trigger & Action 5",
                    Value = AnalogueMonitor.GetActionAndTrigger(
                       (ushort)SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor05Trigger,
                        (ushort)SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor05Function,
                         (ushort)SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor05RawOrScaled),
                });

                // The seal leak trip and alarm register is set to a fixed 0 whenever the monitor
                // block is included.
                writeDatalist.Add(new RegisterWriteInfo
                {
                    Register = UserRegisterMap.SEAL_LEAK_FLOW_TRIP_AND_ALARM,
                    ErrorMsg = "WriteRalvoRaParameters:Failed to write seal leak trip/alarm",
                    Value = 0
                });

                // Inflow and outflow triggers use
                // WritePumpEfficiencyParameters.GetActionAndTrigger instead of the AnalogueMonitor
                // one. The third argument is the measured-or-derived setting, in place of
                // raw-or-scaled. Only inflow triggers are written for monitors 1 to 5, in order;
                // this batch has no inflow setpoint entry.
                writeDatalist.Add(new RegisterWriteInfo
                {
                    Register = UserRegisterMap.INFLOW_MONITOR_1_TRIGGER,
                    ErrorMsg = "WriteRalvoRaParameters:Failed to write Trigger & Action 1",
                    Value = WritePumpEfficiencyParameters.GetActionAndTrigger(
                        (ushort)SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor01Trigger,
                        (ushort)SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor01Function,
                         (ushort)SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor01MeasuredOrDerived),
                });
                writeDatalist.Add(new RegisterWriteInfo
                {
                    Register = UserRegisterMap.INFLOW_MONITOR_2_TRIGGER,
                    ErrorMsg = "WriteRalvoRaParameters:Failed to write Trigger & Action 2",
                    Value = WritePumpEfficiencyParameters.GetActionAndTrigger(
                        (ushort)SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor02Trigger,
                        (ushort)SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor02Function,
                         (ushort)SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor02MeasuredOrDerived),
                });
                writeDatalist.Add(new RegisterWriteInfo
                {
                    Register = UserRegisterMap.INFLOW_MONITOR_3_TRIGGER,
                    ErrorMsg = "WriteRalvoRaParameters:Failed to write Trigger & Action 3",
                    Value = WritePumpEfficiencyParameters.GetActionAndTrigger(
                        (ushort)SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor03Trigger,
                        (ushort)SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor03Function,
                         (ushort)SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor03MeasuredOrDerived),
                });
                writeDatalist.Add(new RegisterWriteInfo
                {
                    Register = UserRegisterMap.INFLOW_MONITOR_4_TRIGGER,
                    ErrorMsg = "WriteRalvoRaParameters:Failed to write Trigger & Action 4",
                    Value = WritePumpEfficiencyParameters.GetActionAndTrigger(
                        (ushort)SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor04Trigger,
                        (ushort)SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor04Function,
                         (ushort)SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor04MeasuredOrDerived),
                });
                writeDatalist.Add(new RegisterWriteInfo
                {
                    Register = UserRegisterMap.INFLOW_MONITOR_5_TRIGGER,
                    ErrorMsg = "WriteRalvoRaParameters:Failed to write Trigger & Action 5",
                    Value = WritePumpEfficiencyParameters.GetActionAndTrigger(
                        (ushort)SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor05Trigger,
                        (ushort)SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor05Function,
                         (ushort)SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor05MeasuredOrDerived),
                });

                // Outflow triggers 1 to 5 follow the inflow ones with the same argument pattern.
                // The monitor 1 setpoint was queued at the start of the block.
                writeDatalist.Add(new RegisterWriteInfo
                {
                    Register = UserRegisterMap.OUTFLOW_MONITOR_1_TRIGGER,
                    ErrorMsg = "WriteRalvoRaParameters:Failed to write Trigger & Action 1",
                    Value = WritePumpEfficiencyParameters.GetActionAndTrigger(
                        (ushort)SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor01Trigger,
                        (ushort)SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor01Function,
                         (ushort)SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor01MeasuredOrDerived),
                });

                writeDatalist.Add(new RegisterWriteInfo
                {
                    Register = UserRegisterMap.OUTFLOW_MONITOR_2_TRIGGER,
                    ErrorMsg = "WriteRalvoRaParameters:Failed to write Trigger & Action 2",
                    Value = WritePumpEfficiencyParameters.GetActionAndTrigger(
                        (ushort)SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor02Trigger,
                        (ushort)SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor02Function,
                         (ushort)SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor02MeasuredOrDerived),
                });

                writeDatalist.Add(new RegisterWriteInfo
                {
                    Register = UserRegisterMap.OUTFLOW_MONITOR_3_TRIGGER,
                    ErrorMsg = "WriteRalvoRaParameters:Failed to write Trigger & Action 3",
                    Value = WritePumpEfficiencyParameters.GetActionAndTrigger(
                        (ushort)SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor03Trigger,
                        (ushort)SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor03Function,
                         (ushort)SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor03MeasuredOrDerived),
                });

                writeDatalist.Add(new RegisterWriteInfo
                {
                    Register = UserRegisterMap.OUTFLOW_MONITOR_4_TRIGGER,
                    ErrorMsg = "WriteRalvoRaParameters:Failed to write Trigger & Action 4",
                    Value = WritePumpEfficiencyParameters.GetActionAndTrigger(
                        (ushort)SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor04Trigger,
                        (ushort)SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor04Function,
                         (ushort)SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor04MeasuredOrDerived),
                });

                // Outflow monitor 5's trigger is the last entry of the block, and so of the whole
                // batch when isRalvoRaSite is true.
                writeDatalist.Add(new RegisterWriteInfo
                {
                    Register = UserRegisterMap.OUTFLOW_MONITOR_5_TRIGGER,
                    ErrorMsg = "WriteRalvoRaParameters:Failed to write Trigger & Action 5",
                    Value = WritePumpEfficiencyParameters.GetActionAndTrigger(
                        (ushort)SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor05Trigger,
                        (ushort)SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor05Function,
                         (ushort)SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor05MeasuredOrDerived),
                });
            }
            // AddRange appends the built entries after anything WriteInfo already contains. For
            // example, with the default false that is 30 entries ending with the outflow
            // calibration value at full flow; with true it is 56.
            WriteInfo.AddRange(writeDatalist);
        }
    }
}
