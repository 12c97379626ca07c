#region

using System;
using System.Security.Cryptography.X509Certificates;

using System.Windows;
using System.Windows.Forms;

#endregion

namespace DeraggerSoftware
{
    public partial class FlowApplications : UserControl
    {
        #region
        /// <summary>
        /// Codes are only unique within their own group. Derived flow, derived flow volume,
        /// seconds, cubic metres, normal input and cylinder all use 0, so a stored code must be
        /// read together with the setting it belongs to.
        /// </summary>
        private static int DERIVED = 0;
        private static String DERIVED_STR = "Derived Flow";
        private static int MEASURED = 1;
        private static String MEASURED_STR = "Measured Flow";
        /// <summary>
        /// Flow-volume source codes run 0 to 2. Digital flow volume has no matching value among the
        /// flow-source codes, which stop at 1.
        /// </summary>
        private static int DERIVED_FLOW_VOLUME = 0;
        private static String DERIVED_FLOW_VOLUME_STR = "Derived Flow Volume";
        private static int MEASURED_FLOW_VOLUME = 1;
        private static String MEASURED_FLOW_VOLUME_STR = "Measured Flow Volume";
        private static int DIGITAL_FLOW_VOLUME = 2;
        private static String DIGITAL_FLOW_VOLUME_STR = "Digital Flow Volume";
        /// <summary>
        /// Codes 10 to 18 label fractional scalings. Code 10+k shows 10 to the power -(k+1); for
        /// example, code 12 shows "0.001".
        /// </summary>
        private static int DIVIDER_10 = 10;
        private static String DIVIDER_10_STR = "0.1";
        private static int DIVIDER_11 = 11;
        private static String DIVIDER_11_STR = "0.01";
        private static int DIVIDER_12 = 12;
        private static String DIVIDER_12_STR = "0.001";
        private static int DIVIDER_13 = 13;
        private static String DIVIDER_13_STR = "0.0001";
        private static int DIVIDER_14 = 14;
        private static String DIVIDER_14_STR = "0.00001";
        private static int DIVIDER_15 = 15;
        private static String DIVIDER_15_STR = "0.000001";
        private static int DIVIDER_16 = 16;
        private static String DIVIDER_16_STR = "0.0000001";
        private static int DIVIDER_17 = 17;
        private static String DIVIDER_17_STR = "0.00000001";
        private static int DIVIDER_18 = 18;
        private static String DIVIDER_18_STR = "0.000000001";
        /// <summary>
        /// Codes 0 to 9 label whole powers of ten, with code n showing 10 to the power n. For
        /// example, code 3 shows "1000" and code 0 shows "1".
        /// </summary>
        private static int DIVIDER_0 = 0;
        private static String DIVIDER_0_STR = "1";
        private static int DIVIDER_1 = 1;
        private static String DIVIDER_1_STR = "10";
        private static int DIVIDER_2 = 2;
        private static String DIVIDER_2_STR = "100";
        private static int DIVIDER_3 = 3;
        private static String DIVIDER_3_STR = "1000";
        private static int DIVIDER_4 = 4;
        private static String DIVIDER_4_STR = "10000";
        private static int DIVIDER_5 = 5;
        private static String DIVIDER_5_STR = "100000";
        private static int DIVIDER_6 = 6;
        private static String DIVIDER_6_STR = "1000000";
        private static int DIVIDER_7 = 7;
        private static String DIVIDER_7_STR = "10000000";
        private static int DIVIDER_8 = 8;
        private static String DIVIDER_8_STR = "100000000";
        private static int DIVIDER_9 = 9;
        private static String DIVIDER_9_STR = "1000000000";
        /// <summary>
        /// Time-unit codes run 0 to 3, from second up to day.
        /// </summary>
        private static int SECOND = 0;
        private static String SECOND_STR = "Second";
        private static int MIN = 1;
        private static String MIN_STR = "Min";
        private static int HOUR = 2;
        private static String HOUR_STR = "Hour";
        private static int DAY = 3;
        private static String DAY_STR = "Day";
        /// <summary>
        /// Volume-unit codes run 0 to 3. The UK and US gallons are separate codes with separate
        /// labels.
        /// </summary>
        private static int CUBEDMETER = 0;
        private static String CUBEDMETER_STR = "Meters Cubed";
        private static int LITRE = 1;
        private static String LITRE_STR = "Litres";
        private static int GALLONUK = 2;
        private static String GALLONUK_STR = "Gallons (UK)";
        private static int GALLONUS = 3;
        private static String GALLONUS_STR = "Gallons (US)";
        /// <summary>
        /// Sensor input types use codes 0 to 4, with normal input at 0.
        /// </summary>
        private static int NORMAL = 0;
        private static String NORMAL_STR = "Normal";
        private static int THERMISTOR = 1;
        private static String THERMISTOR_STR = "Thermistor";
        private static int LEVELMETER = 2;
        private static String LEVELMETER_STR = "Level Meter";
        private static int INFLOWRATEMETER = 3;
        private static String INFLOWRATEMETER_STR = "Inflow Rate Meter";
        private static int OUTFLOWRATEMETER = 4;
        private static String OUTFLOWRATEMETER_STR = "Outflow Rate Meter";
        /// <summary>
        /// Tank-shape codes run 0 to 2.
        /// </summary>
        private static int CYLINDER = 0;
        private static String CYLINDER_STR = "Cylinder";
        private static int CUBOID = 1;
        private static String CUBOID_STR = "Cuboid";
        private static int CYLINDER_WITH_CONE = 2;
        private static String CYLINDER_WITH_CONE_STR = "Cylinder with cone";



        #endregion
        }
}
