/*
 * Gives fixed ushort names to controller register addresses, grouped by function: analogue input
 * monitors, app enables, scaling, input modes, calculation sources, tank geometry, unit indexes,
 * calibration, and inflow and outflow monitors. Because these are const, their values are copied
 * into referencing code at compile time, so code in other assemblies sees a change only after it
 * is rebuilt. WritePumpEfficiencyParameters writes the same numbers as literals, so it does not
 * follow edits made here.
 */
namespace DeraggerSoftware.Classes
{
    /// <summary>
    /// Register addresses written by the level/flow instrument setup requests.
    /// </summary>
    public static class UserRegisterMap
    {
        /// <summary>
        /// The five AI1 monitors take consecutive setpoint and trigger pairs starting at 170.
        /// Monitor n has its setpoint at 170 + 2 × (n − 1) and its trigger one above, so monitor 3
        /// uses 174 and 175.
        /// </summary>
        public const ushort AI1_INPUT_MONITOR_1_SETPOINT = 170;
        public const ushort AI1_INPUT_MONITOR_1_TRIGGER = 171;
        public const ushort AI1_INPUT_MONITOR_2_SETPOINT = 172;
        public const ushort AI1_INPUT_MONITOR_2_TRIGGER = 173;
        public const ushort AI1_INPUT_MONITOR_3_SETPOINT = 174;
        public const ushort AI1_INPUT_MONITOR_3_TRIGGER = 175;
        public const ushort AI1_INPUT_MONITOR_4_SETPOINT = 176;
        public const ushort AI1_INPUT_MONITOR_4_TRIGGER = 177;
        public const ushort AI1_INPUT_MONITOR_5_SETPOINT = 178;
        public const ushort AI1_INPUT_MONITOR_5_TRIGGER = 179;
        /// <summary>
        /// AI2 monitor 1 continues the same pairing straight after AI1, at 180 and 181.
        /// </summary>
        public const ushort AI2_INPUT_MONITOR_1_SETPOINT = 180;
        public const ushort AI2_INPUT_MONITOR_1_TRIGGER = 181;
        public const ushort PUMP_ANALYSIS_APP_ENABLE = 268;
        public const ushort DERIVED_FLOW_APP_ENABLE = 269;
        public const ushort MEASURED_FLOW_APP_ENABLE = 270;
        public const ushort SEAL_LEAK_FLOW_TRIP_AND_ALARM = 283;
        public const ushort SCALING_IN_MIN = 284;
        public const ushort SCALING_IN_MAX = 285;
        public const ushort SCALING_OUT_LOW = 286;
        public const ushort SCALING_OUT_HIGH = 287;
        /// <summary>
        /// Debounce for AI1 monitors 4 and 5 sits at 313 and 314, away from their setpoint and
        /// trigger pairs.
        /// </summary>
        public const ushort AI1_INPUT_MONITOR_4_DEBOUNCE = 313;
        public const ushort AI1_INPUT_MONITOR_5_DEBOUNCE = 314;
        public const ushort ANALOGUE_INPUT_1_MODE = 426;
        public const ushort ANALOGUE_INPUT_2_MODE = 427;
        public const ushort EFFICIENCY_CALCULATION_SOURCE = 744;
        public const ushort DAILY_FLOW_VOLUME_LOG_SOURCE = 745;
        /// <summary>
        /// Register 755 holds the tank shape. Registers 756 to 763 hold the dimensions for
        /// cylinder, cuboid and cylinder-with-cone tanks, in that order.
        /// </summary>
        public const ushort STORAGE_TANK_SHAPE = 755;
        public const ushort STORAGE_TANK_CYLINDER_DIAMETER = 756;
        public const ushort STORAGE_TANK_CYLINDER_HEIGHT = 757;
        public const ushort STORAGE_TANK_CUBOID_LENGTH = 758;
        public const ushort STORAGE_TANK_CUBOID_WIDTH = 759;
        public const ushort STORAGE_TANK_CUBOID_HEIGHT = 760;
        public const ushort TANK_CYLINDER_WITH_CONE_DIAMETER = 761;
        public const ushort TANK_CYLINDER_WITH_CONE_CYLINDER_HEIGHT = 762;
        public const ushort TANK_CYLINDER_WITH_CONE_CONE_HEIGHT = 763;
        public const ushort STORAGE_TANK_CAPACITY_NUMERATOR_INDEX = 774;
        public const ushort STORAGE_TANK_CAPACITY_DIVIDER_INDEX = 775;
        public const ushort FLOW_RATE_VOLUME_UNIT_INDEX = 776;
        public const ushort FLOW_RATE_TIME_UNIT_INDEX = 777;
        public const ushort DAILY_LOG_VOLUME_UNIT_INDEX = 781;
        public const ushort FLOW_DAILY_LOG_DIVISOR_INDEX = 782;
        public const ushort LEVEL_METER_CALIBRATION_EMPTY = 784;
        public const ushort LEVEL_METER_CALIBRATION_FULL = 785;
        public const ushort OUTFLOW_CALIBRATION_AT_ZERO = 789;
        public const ushort OUTFLOW_CALIBRATION_AT_FULL_FLOW = 790;
        public const ushort OUTFLOW_CALIBRATION_VALUE_AT_FULL_FLOW = 791;
        /// <summary>
        /// Inflow and outflow triggers step by 3, from 801 to 813 and from 816 to 828.
        /// WritePumpEfficiencyParameters uses the register on either side of each trigger for that
        /// monitor's setpoint and debounce.
        /// </summary>
        public const ushort INFLOW_MONITOR_1_TRIGGER = 801;
        public const ushort INFLOW_MONITOR_2_TRIGGER = 804;
        public const ushort INFLOW_MONITOR_3_TRIGGER = 807;
        public const ushort INFLOW_MONITOR_4_TRIGGER = 810;
        public const ushort INFLOW_MONITOR_5_TRIGGER = 813;
        public const ushort OUTFLOW_MONITOR_1_SETPOINT = 815;
        public const ushort OUTFLOW_MONITOR_1_TRIGGER = 816;
        public const ushort OUTFLOW_MONITOR_2_TRIGGER = 819;
        public const ushort OUTFLOW_MONITOR_3_TRIGGER = 822;
        public const ushort OUTFLOW_MONITOR_4_TRIGGER = 825;
        public const ushort OUTFLOW_MONITOR_5_TRIGGER = 828;
    }
}
