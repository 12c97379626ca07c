/*
 * Defines named integer codes for the FlowApplications control, plus one register key. The codes
 * come in groups, and each group counts up from zero.
 */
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
        /// Each field is static and not readonly, so a single value is shared by every
        /// FlowApplications instance and can be reassigned.
        /// </summary>
        private static int DERIVED = 0;
        private static int MEASURED = 1;
        private static int DERIVED_FLOW_VOLUME = 0;
        private static int MEASURED_FLOW_VOLUME = 1;
        private static int DIGITAL_FLOW_VOLUME = 2;
        /// <summary>
        /// Each DIVIDER_n holds n, for 0 to 18. Listing 10 to 18 before 0 to 9 does not change any
        /// value.
        /// </summary>
        private static int DIVIDER_10 = 10;
        private static int DIVIDER_11 = 11;
        private static int DIVIDER_12 = 12;
        private static int DIVIDER_13 = 13;
        private static int DIVIDER_14 = 14;
        private static int DIVIDER_15 = 15;
        private static int DIVIDER_16 = 16;
        private static int DIVIDER_17 = 17;
        private static int DIVIDER_18 = 18;
        private static int DIVIDER_0 = 0;
        private static int DIVIDER_1 = 1;
        private static int DIVIDER_2 = 2;
        private static int DIVIDER_3 = 3;
        private static int DIVIDER_4 = 4;
        private static int DIVIDER_5 = 5;
        private static int DIVIDER_6 = 6;
        private static int DIVIDER_7 = 7;
        private static int DIVIDER_8 = 8;
        private static int DIVIDER_9 = 9;
        /// <summary>
        /// Unit codes run from 0 to 3. The same numbers appear in other groups, so a bare code does
        /// not say which group it belongs to.
        /// </summary>
        private static int CUBEDMETER = 0;
        private static int LITRE = 1;
        private static int GALLONUK = 2;
        private static int GALLONUS = 3;
        private static int NORMAL = 0;
        private static int THERMISTOR = 1;
        private static int LEVELMETER = 2;
        private static int INFLOWRATEMETER = 3;
        private static int OUTFLOWRATEMETER = 4;
        /// <summary>
        /// Shape codes run from 0 to 2.
        /// </summary>
        private static int CYLINDER = 0;
        private static int CUBOID = 1;
        private static int CYLINDER_WITH_CONE = 2;
        /// <summary>
        /// Register keys read by other screens (AdjustAnalogueInput).
        /// </summary>
        public enum Register
        {
            /// <summary>
            /// Casting this member to int gives 778.
            /// </summary>
            FLOWRATE_DIVISOR_INDEX = 778
        }



        #endregion
        }
}
