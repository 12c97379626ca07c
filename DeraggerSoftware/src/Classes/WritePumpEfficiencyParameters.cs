/*
 * Builds the energy-efficiency write list by reading every value from SessionData.DeraggerSetting
 * inside the constructor and pairing it with a register number and an error message. The settings
 * must therefore be loaded before an instance is created. Register numbers are written as literals
 * rather than taken from UserRegisterMap, so changing a constant there moves no write here. For
 * each monitor, the Trigger, Function and MeasuredOrDerived fields are cast to ushort and passed
 * to GetActionAndTrigger. Its result becomes the value for that monitor's trigger register.
 */
using System;
using System.Collections.Generic;

namespace DeraggerSoftware.Classes
{
    /// <summary>
    /// Holds the energy-efficiency write set. It covers unit and divider indexes, flow meter
    /// calibration, analogue input modes, calculation sources, tank geometry, level meter
    /// calibration, and the five inflow and five outflow monitors. This class only fills WriteInfo
    /// and adds no write logic of its own.
    /// </summary>
    public class WritePumpEfficiencyParameters : GeneralPurposeWrite 
    {
        /// <summary>
        /// The base constructor runs first, so WriteInfo already exists when AddRange is called.
        /// AddRange appends, so anything already in WriteInfo stays ahead of these entries.
        /// </summary>
        public WritePumpEfficiencyParameters() : base()
        {
            // Entries are grouped by setting rather than sorted by register number: unit and
            // divider indexes, app enables, flow calibration, input modes and sources, tank
            // geometry, level calibration, then each monitor block as setpoints, debounces and
            // triggers. Each monitor uses three consecutive registers (setpoint, trigger,
            // debounce) starting at 800 for inflow and 815 for outflow. For inflow monitor 4, the
            // setpoint is 800 + 3 × 3 = 809, the trigger 810 and the debounce 811. Only the unit,
            // divider, calibration, input mode, source and tank shape messages mention integrator
            // login.
            WriteInfo.AddRange(new List<RegisterWriteInfo> { 
            new RegisterWriteInfo { Register = 776, ErrorMsg = "PumpEfficiencyParameters:Failed to write flow rate volume unit. Integrator login required.", Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.FlowRateVolumeUnitIndex }, 
            new RegisterWriteInfo { Register = 781, ErrorMsg = "PumpEfficiencyParameters:Failed to write daily log volume unit. Integrator login required.", Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.DailyLogVolumeUnitIndex }, 
            new RegisterWriteInfo { Register = 779, ErrorMsg = "PumpEfficiencyParameters:Failed to write efficiency volume unit. Integrator login required.", Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.EfficiencyVolumeUnitIndex }, 
            new RegisterWriteInfo { Register = 777, ErrorMsg = "PumpEfficiencyParameters:Failed to write flowrate time unit. Integrator login required.", Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.FlowRateTimeUnitIndex }, 
            new RegisterWriteInfo { Register = 778, ErrorMsg = "PumpEfficiencyParameters:Failed to write flowrate divider. Integrator login required.", Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.FlowRateDivisorIndex }, 
            new RegisterWriteInfo { Register = 782, ErrorMsg = "PumpEfficiencyParameters:Failed to write flow daily log divider. Integrator login required.", Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.DailyLogDivisorIndex }, 
            new RegisterWriteInfo { Register = 783, ErrorMsg = "PumpEfficiencyParameters:Failed to write energy daily log divider. Integrator login required.", Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.EnergyDailyLogDivisorIndex }, 
            new RegisterWriteInfo { Register = 780, ErrorMsg = "PumpEfficiencyParameters:Failed to write energy efficiency log divider. Integrator login required.", Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.EfficiencyDivisorIndex }, 
            new RegisterWriteInfo { Register = 270, ErrorMsg = "PumpEfficiencyParameters:Failed to write measured flow app enable", Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.MeasuredFlowUserEnable }, 
            new RegisterWriteInfo { Register = 269, ErrorMsg = "PumpEfficiencyParameters:Failed to write derived flow app enable", Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowUserEnable }, 
            new RegisterWriteInfo { Register = 789, ErrorMsg = "PumpEfficiencyParameters:Failed to write outflow calibration at 0. Integrator login required.", Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.CalibrationZeroFlow }, 
            new RegisterWriteInfo { Register = 790, ErrorMsg = "PumpEfficiencyParameters:Failed to write outflow calibration at full flow. Integrator login required.", Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.CalibrationFullFlow }, 
            new RegisterWriteInfo { Register = 791, ErrorMsg = "PumpEfficiencyParameters:Failed to write outflow calibration value at full flow. Integrator login required.", Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.CalibrationValueAtFullScale }, 
            new RegisterWriteInfo { Register = 786, ErrorMsg = "PumpEfficiencyParameters:Failed to write inflow calibration at 0. Integrator login required.",   Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.CalibrationZeroFlow }, 
            new RegisterWriteInfo { Register = 787, ErrorMsg = "PumpEfficiencyParameters:Failed to write inflow calibration at full flow. Integrator login required.",   Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.CalibrationFullFlow }, 
            new RegisterWriteInfo { Register = 788, ErrorMsg = "PumpEfficiencyParameters:Failed to write inflow calibration value at full flow. Integrator login required.",   Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.CalibrationValueAtFullScale },
            new RegisterWriteInfo { Register = 426, ErrorMsg = "PumpEfficiencyParameters:Failed to write analogue 1 input mode. Integrator login required.", Value = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Mode },
            new RegisterWriteInfo { Register = 427, ErrorMsg = "PumpEfficiencyParameters:Failed to write analogue 2 input mode. Integrator login required.", Value = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Mode }, 
            new RegisterWriteInfo { Register = 744, ErrorMsg = "PumpEfficiencyParameters:Failed to write flow efficiency source. Integrator login required.", Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.EfficiencyCalculationSource }, 
            new RegisterWriteInfo { Register = 745, ErrorMsg = "PumpEfficiencyParameters:Failed to write daily flow volume log source. Integrator login required.", Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.DailyLoggedVolumeSource }, 
            new RegisterWriteInfo { Register = 755, ErrorMsg = "PumpEfficiencyParameters:Failed to write storage tank shape. Integrator login required.", Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankShape }, 
            new RegisterWriteInfo { Register = 756, ErrorMsg = "PumpEfficiencyParameters:Failed to write storage tank cylinder diameter.", Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCylinderDiameterCm }, 
            new RegisterWriteInfo { Register = 757, ErrorMsg = "PumpEfficiencyParameters:Failed to write storage tank cylinder height.", Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCylinderHeightCm }, 
            new RegisterWriteInfo { Register = 758, ErrorMsg = "PumpEfficiencyParameters:Failed to write storage tank cuboid length.", Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCuboidLengthCm }, 
            new RegisterWriteInfo { Register = 759, ErrorMsg = "PumpEfficiencyParameters:Failed to write storage tank cuboid width.", Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCuboidWidthCm }, 
            new RegisterWriteInfo { Register = 760, ErrorMsg = "PumpEfficiencyParameters:Failed to write storage tank cuboid height.", Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCuboidHeightCm }, 
            new RegisterWriteInfo { Register = 761, ErrorMsg = "PumpEfficiencyParameters:Failed to write storage tank cylinder with cone diameter.", Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCylinderWithConeDiameterCm }, 
            new RegisterWriteInfo { Register = 762, ErrorMsg = "PumpEfficiencyParameters:Failed to write storage tank cylinder with cone, cylinder height.", Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCylinderWithConeCylinderHeightCm }, 
            new RegisterWriteInfo { Register = 763, ErrorMsg = "PumpEfficiencyParameters:Failed to write storage tank cylinder with cone, cone height.", Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCylinderWithConeConeHeightCm }, 
            new RegisterWriteInfo { Register = 774, ErrorMsg = "PumpEfficiencyParameters:Failed to write storage tank capacity numerator.", Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCapacityNumeratorIndex }, 
            new RegisterWriteInfo { Register = 775, ErrorMsg = "PumpEfficiencyParameters:Failed to write storage tank capacity divider.", Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCapacityDividerIndex }, 
            new RegisterWriteInfo { Register = 784, ErrorMsg = "PumpEfficiencyParameters:Failed to write level meter calibration empty.", Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.LevelMeterCalibrationEmpty }, 
            new RegisterWriteInfo { Register = 785, ErrorMsg = "PumpEfficiencyParameters:Failed to write level meter calibration full.", Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.LevelMeterCalibrationFull },
            new RegisterWriteInfo { Register = 800, ErrorMsg = "InflowMonitor:Failed to write setpoint 1", Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor01SetPoint },
            new RegisterWriteInfo { Register = 803, ErrorMsg = "InflowMonitor:Failed to write setpoint 2", Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor02SetPoint },
            new RegisterWriteInfo { Register = 806, ErrorMsg = "InflowMonitor:Failed to write setpoint 3", Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor03SetPoint },
            new RegisterWriteInfo { Register = 809, ErrorMsg = "InflowMonitor:Failed to write setpoint 4", Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor04SetPoint },
            new RegisterWriteInfo { Register = 812, ErrorMsg = "InflowMonitor:Failed to write setpoint 5", Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor05SetPoint },
            new RegisterWriteInfo { Register = 802, ErrorMsg = "InflowMonitor:Failed to write debounce 1", Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor01Debounce },
            new RegisterWriteInfo { Register = 805, ErrorMsg = "InflowMonitor:Failed to write debounce 2", Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor02Debounce },
            new RegisterWriteInfo { Register = 808, ErrorMsg = "InflowMonitor:Failed to write debounce 3", Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor03Debounce },
            new RegisterWriteInfo { Register = 811, ErrorMsg = "InflowMonitor:Failed to write debounce 4", Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor04Debounce },
            new RegisterWriteInfo { Register = 814, ErrorMsg = "InflowMonitor:Failed to write debounce 5", Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor05Debounce },
            new RegisterWriteInfo { Register = 801, ErrorMsg = "InflowMonitor:Failed to write Trigger & Action 1", Value = GetActionAndTrigger((ushort)SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor01Trigger, (ushort)SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor01Function, (ushort)SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor01MeasuredOrDerived) },
            new RegisterWriteInfo { Register = 804, ErrorMsg = "InflowMonitor:Failed to write Trigger & Action 2", Value = GetActionAndTrigger((ushort)SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor02Trigger, (ushort)SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor02Function, (ushort)SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor02MeasuredOrDerived) },
            new RegisterWriteInfo { Register = 807, ErrorMsg = "InflowMonitor:Failed to write Trigger & Action 3", Value = GetActionAndTrigger((ushort)SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor03Trigger, (ushort)SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor03Function, (ushort)SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor03MeasuredOrDerived) },
            new RegisterWriteInfo { Register = 810, ErrorMsg = "InflowMonitor:Failed to write Trigger & Action 4", Value = GetActionAndTrigger((ushort)SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor04Trigger, (ushort)SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor04Function, (ushort)SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor04MeasuredOrDerived) },
            new RegisterWriteInfo { Register = 813, ErrorMsg = "InflowMonitor:Failed to write Trigger & Action 5", Value = GetActionAndTrigger((ushort)SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor05Trigger, (ushort)SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor05Function, (ushort)SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor05MeasuredOrDerived) },
            new RegisterWriteInfo { Register = 815, ErrorMsg = "OutflowMonitor:Failed to write setpoint 1", Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor01SetPoint },
            new RegisterWriteInfo { Register = 818, ErrorMsg = "OutflowMonitor:Failed to write setpoint 2", Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor02SetPoint },
            new RegisterWriteInfo { Register = 821, ErrorMsg = "OutflowMonitor:Failed to write setpoint 3", Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor03SetPoint },
            new RegisterWriteInfo { Register = 824, ErrorMsg = "OutflowMonitor:Failed to write setpoint 4", Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor04SetPoint },
            new RegisterWriteInfo { Register = 827, ErrorMsg = "OutflowMonitor:Failed to write setpoint 5", Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor05SetPoint },
            new RegisterWriteInfo { Register = 817, ErrorMsg = "OutflowMonitor:Failed to write debounce 1", Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor01Debounce },
            new RegisterWriteInfo { Register = 820, ErrorMsg = "OutflowMonitor:Failed to write debounce 2", Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor02Debounce },
            new RegisterWriteInfo { Register = 823, ErrorMsg = "OutflowMonitor:Failed to write debounce 3", Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor03Debounce },
            new RegisterWriteInfo { Register = 826, ErrorMsg = "OutflowMonitor:Failed to write debounce 4", Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor04Debounce },
            new RegisterWriteInfo { Register = 829, ErrorMsg = "OutflowMonitor:Failed to write debounce 5", Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor05Debounce }, 
            new RegisterWriteInfo { Register = 816, ErrorMsg = "OutflowMonitor:Failed to write Trigger & Action 1", Value = GetActionAndTrigger((ushort)SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor01Trigger, (ushort)SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor01Function, (ushort)SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor01MeasuredOrDerived) },
            new RegisterWriteInfo { Register = 819, ErrorMsg = "OutflowMonitor:Failed to write Trigger & Action 2", Value = GetActionAndTrigger((ushort)SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor02Trigger, (ushort)SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor02Function, (ushort)SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor02MeasuredOrDerived) },
            new RegisterWriteInfo { Register = 822, ErrorMsg = "OutflowMonitor:Failed to write Trigger & Action 3", Value = GetActionAndTrigger((ushort)SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor03Trigger, (ushort)SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor03Function, (ushort)SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor03MeasuredOrDerived) },
            new RegisterWriteInfo { Register = 825, ErrorMsg = "OutflowMonitor:Failed to write Trigger & Action 4", Value = GetActionAndTrigger((ushort)SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor04Trigger, (ushort)SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor04Function, (ushort)SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor04MeasuredOrDerived) },
            new RegisterWriteInfo { Register = 828, ErrorMsg = "OutflowMonitor:Failed to write Trigger & Action 5", Value = GetActionAndTrigger((ushort)SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor05Trigger, (ushort)SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor05Function, (ushort)SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor05MeasuredOrDerived) }
            });
        }

        /// <summary>
        /// Packs one monitor's trigger, action and flow source into a single register value. Bit 8
        /// (0x100) holds the trigger and bit 9 (0x200) the measured-or-derived flag, and the action
        /// occupies the low byte. For example, trigger 1, action 3 and measuredOrDerived 1 give
        /// 0x100 + 0x200 + 3 = 0x303 (771), while trigger 0, action 5 and measuredOrDerived 0 give
        /// plain 5.
        /// </summary>
        public static ushort GetActionAndTrigger(ushort trigger, ushort action, ushort measuredOrDerived)
        {
            // Starting from zero means each flag bit is set only by its own test below, and the
            // result for all-zero inputs is 0.
            ushort ret = 0;
            // Only a trigger of exactly 1 sets bit 8. Any other value, 2 included, leaves it
            // clear, the same as 0.
            if (trigger == 1) ret = 0x100;
            // Any nonzero measuredOrDerived sets bit 9, so 1 and 5 encode the same way.
            if (measuredOrDerived > 0) ret += 0x200;
            // The action is added, not masked, so it has to stay below 0x100. With action 0x100
            // and trigger 1, the result is 0x200, which reads as trigger clear and the source flag
            // set.
            ret += action;
            // The value goes into a single register, so all three settings reach the controller
            // together and cannot be written separately.
            return ret;
        }
    }
}
