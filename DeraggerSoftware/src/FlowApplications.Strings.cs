/*
 * Holds display labels for flow sources, flow volumes, decimal dividers, time units, volume units,
 * input roles, tank shapes and analog trigger edges and actions. Where a choice has a numeric
 * code, an int constant sits next to its label string. Most members are private and so visible
 * only inside the partial class, while the flow volume, input role and tank shape labels are
 * public.
 */
namespace DeraggerSoftware
{
    partial class FlowApplications
    {
        /// <summary>
        /// The two flow source labels, derived and measured, are kept private, while the matching
        /// volume labels below are public.
        /// </summary>
        private static string DERIVED_STR = "Derived Flow";
        private static string MEASURED_STR = "Measured Flow";
        public static string DERIVED_FLOW_VOLUME_STR = "Derived Flow Volume";
        public static string MEASURED_FLOW_VOLUME_STR = "Measured Flow Volume";
        public static string DIGITAL_FLOW_VOLUME_STR = "Digital Flow Volume";

        /// <summary>
        /// The suffix maps to a power of ten: suffixes 0 to 9 give 10^n, and 10 to 18 give
        /// 10^-(n-9). For example, DIVIDER_13 is 10^-(13-9), which is 0.0001.
        /// </summary>
        private static string DIVIDER_10_STR = "0.1";
        private static string DIVIDER_11_STR = "0.01";
        private static string DIVIDER_12_STR = "0.001";
        private static string DIVIDER_13_STR = "0.0001";
        private static string DIVIDER_14_STR = "0.00001";
        private static string DIVIDER_15_STR = "0.000001";
        private static string DIVIDER_16_STR = "0.0000001";
        private static string DIVIDER_17_STR = "0.00000001";
        private static string DIVIDER_18_STR = "0.000000001";
        private static string DIVIDER_0_STR = "1";
        private static string DIVIDER_1_STR = "10";
        private static string DIVIDER_2_STR = "100";
        private static string DIVIDER_3_STR = "1000";
        private static string DIVIDER_4_STR = "10000";
        private static string DIVIDER_5_STR = "100000";
        private static string DIVIDER_6_STR = "1000000";
        private static string DIVIDER_7_STR = "10000000";
        private static string DIVIDER_8_STR = "100000000";
        private static string DIVIDER_9_STR = "1000000000";

        /// <summary>
        /// The time unit codes run 0 to 3 from Second to Day, each followed by its label.
        /// </summary>
        private static int SECOND = 0;
        private static string SECOND_STR = "Second";
        private static int MIN = 1;
        private static string MIN_STR = "Min";
        private static int HOUR = 2;
        private static string HOUR_STR = "Hour";
        private static int DAY = 3;
        private static string DAY_STR = "Day";

        /// <summary>
        /// The volume unit labels have no int codes beside them, unlike the time units.
        /// </summary>
        private static string CUBEDMETER_STR = "Meters Cubed";
        private static string LITRE_STR = "Litres";
        private static string GALLONUK_STR = "Gallons (UK)";
        private static string GALLONUS_STR = "Gallons (US)";

        /// <summary>
        /// "Not Allocated" is the label for an input with no role, listed alongside the sensor,
        /// flow meter and tank shape labels.
        /// </summary>
        public static string NORMAL_STR = "Not Allocated";
        public static string THERMISTOR_STR = "Thermistor";
        public static string LEVELMETER_STR = "Level Sensor";
        public static string INFLOWRATEMETER_STR = "Flow Meter (In)";
        public static string OUTFLOWRATEMETER_STR = "Flow Meter (Out)";
        public static string CYLINDER_STR = "Cylinder";
        public static string CUBOID_STR = "Cuboid";
        public static string CYLINDER_WITH_CONE_STR = "Cylinder with cone";

        /// <summary>
        /// Code 0 is the falling edge and 1 is the rising edge.
        /// </summary>
        private static int ANALOG_TRIGGER_FALLING = 0;
        private static string ANALOG_TRIGGER_FALLING_STR = "Falling";
        private static int ANALOG_TRIGGER_RISING = 1;
        private static string ANALOG_TRIGGER_RISING_STR = "Rising";

        /// <summary>
        /// The action codes run 0 to 5, with 0 meaning no action.
        /// </summary>
        private static int ANALOG_ACTION_NONE = 0;
        private static string ANALOG_ACTION_NONE_STR = "None";
        private static int ANALOG_ACTION_START = 1;
        private static string ANALOG_ACTION_START_STR = "Start";
        private static int ANALOG_ACTION_STOP = 2;
        private static string ANALOG_ACTION_STOP_STR = "Stop";
        private static int ANALOG_ACTION_CLEAN = 3;
        private static string ANALOG_ACTION_CLEAN_STR = "Clean";
        private static int ANALOG_ACTION_TRIP = 4;
        private static string ANALOG_ACTION_TRIP_STR = "Trip";
        private static int ANALOG_ACTION_ALARM = 5;
        private static string ANALOG_ACTION_ALARM_STR = "Alarm";
    }
}
