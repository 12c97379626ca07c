/*
 * Holds limits, defaults and help text for monitor set points, decodes a packed trigger/action
 * register word, and keeps the analogue app's enable flag together with two per-input settings
 * objects. Loading reads cached device registers into the session-wide settings.
 * CopyValuesToDefaults then snapshots the loaded values into default fields that XML serialization
 * skips.
 */
using System;
using System.Xml.Serialization;

namespace DeraggerSoftware.Classes
{
    public static class MonitorUtil
    {
        public const int SetPointDefault = 0;
        public const int SetPointRangeLo = 0;
        /// <summary>
        /// Plain set points allow 0-4095, while flow monitor set points share the same low bound
        /// but go up to 65535.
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
        /// Splits a packed word: bit 8 gives trigger, bit 9 gives source, and the low byte gives
        /// function; bits 10-15 are ignored. Example: 0x0305 gives trigger 1, source 1, function 5,
        /// while 0x0012 gives trigger 0, source 0, function 18.
        /// </summary>
        public static void GetTriggerAndFunction(ushort value, out int trigger, out int function, out int source)
        {
            // All three outputs get a value before the try, so callers always receive a result.
            trigger = 0;
            function = 0;
            source = 0;
            try
            {
                if ((value & (0x01 << 8)) == (0x01 << 8))
                {
                    trigger = 1;
                }
                else
                {
                    trigger = 0;
                }
                if ((value & (0x01 << 9)) == (0x01 << 9))
                {
                    source = 1;
                }
                else
                {
                    source = 0;
                }
                // Masking with 0xFF keeps only the low eight bits, so function stays within 0-255.
                ushort func = (ushort)(value & 0xFF);
                function = func;
            }
            catch (Exception)
            {
                // If an exception occurs, all three outputs fall back to zero together.
                function = 0;
                trigger = 0;
                source = 0;
            }
        }
    }
    public class AnalogueSetPointSettingsValues
    {
        //Public
        [XmlIgnore] public bool AnalogueAppUserEnableDefault;

        public string AnalogueAppUserEnableHelp = "User Enable/Disable Analogue App" + System.Environment.NewLine + "Requires a device reset to take effect.";

        //---------------------

        public AnalogueInput01Settings AnalogueInput01Settings = new AnalogueInput01Settings();
        public AnalogueInput02Settings AnalogueInput02Settings = new AnalogueInput02Settings();

        public bool AnalogueAppUserEnable { get; set; }

        /// <summary>
        /// Register 265 counts as enabled when it is non-zero. The flag is written to the
        /// SessionData.DeraggerSetting instance, and then each input loads its own registers.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            ushort reg = SessionData.GetRegisterValue(265);
            SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueAppUserEnable = reg > 0;
            AnalogueInput01Settings.LoadSessionDataFromDeragger();
            AnalogueInput02Settings.LoadSessionDataFromDeragger();
        }
        /// <summary>
        /// Call this after loading so the defaults match the device's values; each input snapshots
        /// its own defaults.
        /// </summary>
        public void CopyValuesToDefaults()
        {
            this.AnalogueAppUserEnableDefault = this.AnalogueAppUserEnable;
            this.AnalogueInput01Settings.CopyValuesToDefaults();
            this.AnalogueInput02Settings.CopyValuesToDefaults();
        }
    }
}
