/*
 * Collects shared constants (defaults, ranges and help text) for monitor setpoint, debounce,
 * trigger, action and raw/scaled fields. GetTriggerAndFunction decodes one packed 16-bit register
 * value into trigger, source and function numbers.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace DeraggerSoftware.Classes
{
    /// <summary>
    /// Static utility class.
    /// Used for general help etc. and
    /// constants associated with monitors.
    /// </summary>
    public static class MonitorUtil
    {
        public const int SetPointDefault = 0;

        public const int SetPointRangeLo = 0;

        /// <summary>
        /// 4095 is the largest 12-bit value, while flow monitor setpoints use the full 16-bit range
        /// up to 65535.
        /// </summary>
        public const int SetPointRangeHi = 4095;

        public const string SetPointHelp = "(0-4095) Setpoint threshold";


        public const int FlowMonitorSetPointRangeHi = 65535;

        public const string FlowMonitorSetPointHelp = "(0-65535) Setpoint threshold";


        public const int DebounceDefault = 0;

        public const int DebounceRangeLo = 0;

        public const int DebounceRangeHi = 65535;

        public const string DebounceHelp = "(0-65535s) Time value must be above/below threshold before before action.";

        public const int TriggerDefault = 0;

        public const string TriggerHelp = "Action trigger. Above or below threshold";

        public const int ActionDefault = 0;

        public const string ActionHelp = "Action to perform on trigger";


        public const int RawOrScaledDefault = 0;

        public const string RawOrScaledHelp = "Whether threshold is on raw or scaled value";


        public const int ModeDefault = 0;


        /// <summary>
        /// Extract trigger, function and source from value
        /// </summary>
        /// <param name="value"></param>
        /// <param name="trigger"></param>
        /// <param name="function"></param>
        /// <param name="source"></param>
        public static void GetTriggerAndFunction(ushort value, out int trigger, out int function, out int source)
        {
            // The out parameters are zeroed first so each one is assigned on every path, as C#
            // requires.
            trigger = 0;
            function = 0;
            source = 0;

            try
            {
                // Bit 8 (0x0100) gives trigger, and bit 9 (0x0200) below gives source; bits 10 to
                // 15 are ignored.
                if ((value & 0x0100) == 0x0100)
                {
                    trigger = 1;
                }
                else
                {
                    trigger = 0;
                }

                if ((value & 0x0200) == 0x0200)
                {
                    source = 1;
                }
                else
                {
                    source = 0;
                }

                // The low byte holds the function, and any value above 7 falls back to 0. For
                // example, 0x0305 gives trigger 1, source 1 and function 5, while 0x010A gives
                // trigger 1, source 0 and function 0 because 10 is above 7.
                ushort funcValue = (ushort)(value & 0x00FF);

                if (funcValue > 7)
                {
                    funcValue = 0;
                }

                function = funcValue;
            }
            catch (Exception x)
            {

                // On an exception all three outputs return to 0, matching their starting values.
                function = 0;

                trigger = 0;

                source = 0;
            }
        }
    }
}
