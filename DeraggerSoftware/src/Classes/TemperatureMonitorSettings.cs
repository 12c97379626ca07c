/*
 * Holds the temperature alarm and trip setpoints and the debounce read from the deragger, together
 * with input ranges, default values and help text for each. LoadSessionDataFromDeragger reads five
 * registers through SessionData and writes them onto
 * SessionData.DeraggerSetting.TemperatureMonitorSettings. CopyValuesToDefaults snapshots this
 * object's live values into XmlIgnore'd default fields.
 */
using System;
using System.Xml.Serialization;

namespace DeraggerSoftware.Classes
{
    [Serializable]
    public class TemperatureMonitorSettings
    {
        /// <summary>
        /// DebounceRangeLo has no initializer, so it is 0, while the setpoint ranges below span the
        /// full Int16 range, -32768..32767.
        /// </summary>
        public int DebounceRangeLo;
        public int TemperatureAlarmHiSetPointRangeLo = -32_768;
        public int TemperatureAlarmHiSetPointRangeHi = 32_767;
        public int TemperatureAlarmLoSetPointRangeLo = -32_768;
        public int TemperatureAlarmLoSetPointRangeHi = 32_767;
        public int TemperatureTripHiSetPointRangeLo = -32_768;
        public int TemperatureTripHiSetPointRangeHi = 32_767;
        public int TemperatureTripLoSetPointRangeLo = -32_768;
        public int TemperatureTripLoSetPointRangeHi = 32_767;
        /// <summary>
        /// Defaults are not serialized. A freshly built or deserialized object starts with alarm
        /// and trip highs at 32767, lows at -32768 and a debounce of 60, until CopyValuesToDefaults
        /// overwrites them.
        /// </summary>
        [XmlIgnore]
        public int TemperatureAlarmHiSetPointDefault = 32_767;
        [XmlIgnore]
        public int TemperatureAlarmLoSetPointDefault = -32_768;
        [XmlIgnore]
        public int TemperatureTripHiSetPointDefault = 32_767;
        [XmlIgnore]
        public int TemperatureTripLoSetPointDefault = -32_768;
        [XmlIgnore]
        public int TemperatureDebounceDefault = 60;

        /// <summary>
        /// The help strings are public fields without XmlIgnore, so XmlSerializer writes them out,
        /// and a deserialized file can replace them.
        /// </summary>
        public string TemperatureAlarmHiSetPointHelp =
            "Temperature alarm high setpoint threshold.";
        public string TemperatureAlarmLoSetPointHelp =
            "Temperature alarm low setpoint threshold.";
        public string TemperatureTripHiSetPointHelp =
            "Temperature trip high setpoint threshold.";
        public string TemperatureTripLoSetPointHelp =
            "Temperature trip low setpoint threshold.";
        public string TemperatureDebounceHelp =
            "Time temperature must fall below or exceed setpoint before alarm or trip action is taken. ( Seconds ? )";
        public int DebounceRangeHi = 32_767;
        public TemperatureMonitorSettings()
        {
        }
        /// <summary>
        /// Setpoints are Int16, the same width as a register, while Debounce is a full int.
        /// </summary>
        public Int16 TemperatureAlarmHiSetPoint { get; set; }
        public Int16 TemperatureAlarmLoSetPoint { get; set; }
        public Int16 TemperatureTripHiSetPoint { get; set; }
        public Int16 TemperatureTripLoSetPoint { get; set; }
        public int Debounce { get; set; }
        public void LoadSessionDataFromDeragger()
        {
            try
            {
                //DeraggerSettings.TemperatureMonitorSettings
                //=================
                //420 LO Alarm
                //421 HI Alarm
                //422 LO Trip
                //423 HI Trip
                //424 Debounce
                UInt16 registerValue = SessionData.GetRegisterValue((ushort)Enums.Registers.TEMPERATURE_ALARM_LO_SP);
                // In the default unchecked context this cast reinterprets the UInt16 bits as
                // signed: 65535 becomes -1 and 32768 becomes -32768, while 0..32767 pass through
                // unchanged.
                SessionData.DeraggerSetting.TemperatureMonitorSettings.TemperatureAlarmLoSetPoint = (short)registerValue;
                registerValue = SessionData.GetRegisterValue((ushort)Enums.Registers.TEMPERATURE_ALARM_HI_SP);
                SessionData.DeraggerSetting.TemperatureMonitorSettings.TemperatureAlarmHiSetPoint = (short)registerValue;
                registerValue = SessionData.GetRegisterValue((ushort)Enums.Registers.TEMPERATURE_TRIP_LO_SP);
                SessionData.DeraggerSetting.TemperatureMonitorSettings.TemperatureTripLoSetPoint = (short)registerValue;
                registerValue = SessionData.GetRegisterValue((ushort)Enums.Registers.TEMPERATURE_TRIP_HI_SP);
                SessionData.DeraggerSetting.TemperatureMonitorSettings.TemperatureTripHiSetPoint = (short)registerValue;
                registerValue = SessionData.GetRegisterValue((ushort)Enums.Registers.TEMPERATURE_ACTION_DEBOUNCE);
                // Debounce is widened to int rather than cast to short, so it keeps the full
                // 0..65535 range.
                SessionData.DeraggerSetting.TemperatureMonitorSettings.Debounce = (int)registerValue;
            }
            catch (Exception e) {
            }
        }
        /// <summary>
        /// Copies the live values into the defaults; each Int16 setpoint widens to int without
        /// change.
        /// </summary>
        public void CopyValuesToDefaults()
        { 
            try { 
                TemperatureAlarmHiSetPointDefault = TemperatureAlarmHiSetPoint;
                TemperatureAlarmLoSetPointDefault = TemperatureAlarmLoSetPoint;
                TemperatureTripHiSetPointDefault = TemperatureTripHiSetPoint;
                TemperatureTripLoSetPointDefault = TemperatureTripLoSetPoint;
                TemperatureDebounceDefault = Debounce;
            }
            catch (Exception e)
            {
            }
        }
    }
}
