/*
 * Holds the temperature alarm and trip high and low setpoints and a debounce time, with ranges,
 * help text and XML-ignored defaults. LoadSessionDataFromDeragger reads registers 420 to 424 into
 * the instance reached through SessionData.DeraggerSetting.TemperatureMonitorSettings. It treats
 * the four setpoints as signed 16-bit values. CopyValuesToDefaults widens the short setpoints into
 * the int default fields.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;


namespace DeraggerSoftware.Classes
{
    [Serializable]
    public class TemperatureMonitorSettings
    {
        /// <summary>
        /// Setpoint ranges span the full signed 16-bit range, matching the short properties they
        /// bound.
        /// </summary>
        public int TemperatureAlarmHiSetPointRangeLo = -32768;
        public int TemperatureAlarmHiSetPointRangeHi = 32767;
        /// <summary>
        /// High defaults start at 32767 and low defaults at -32768, the extremes of the range,
        /// until CopyValuesToDefaults replaces them.
        /// </summary>
        [XmlIgnore()]
        public int TemperatureAlarmHiSetPointDefault = 32767;
        public string TemperatureAlarmHiSetPointHelp = "Temperature alarm high setpoint threshold.";

        public int TemperatureAlarmLoSetPointRangeLo = -32768;
        public int TemperatureAlarmLoSetPointRangeHi = 32767;
        [XmlIgnore()]
        public int TemperatureAlarmLoSetPointDefault = -32768;
        public string TemperatureAlarmLoSetPointHelp = "Temperature alarm low setpoint threshold.";

        public int TemperatureTripHiSetPointRangeLo = -32768;
        public int TemperatureTripHiSetPointRangeHi = 32767;
        [XmlIgnore()]
        public int TemperatureTripHiSetPointDefault = 32767;
        public string TemperatureTripHiSetPointHelp = "Temperature trip high setpoint threshold.";

        public int TemperatureTripLoSetPointRangeLo = -32768;
        public int TemperatureTripLoSetPointRangeHi = 32767;
        [XmlIgnore()]
        public int TemperatureTripLoSetPointDefault = -32768;
        public string TemperatureTripLoSetPointHelp = "Temperature trip low setpoint threshold.";

        public int DebounceRangeLo;
        public int DebounceRangeHi = 32767;
        [XmlIgnore()]
        public int TemperatureDebounceDefault = 60;
        public string TemperatureDebounceHelp = "Time temperature must fall below or exceed setpoint before alarm or trip action is taken. ( Seconds ? )";

        public TemperatureMonitorSettings()
        {
        }


        /// <summary>
        /// Setpoints are short, so a register's bit pattern reads back as a signed value.
        /// </summary>
        public short TemperatureAlarmHiSetPoint { get; set; }
        public short TemperatureAlarmLoSetPoint { get; set; }
        public short TemperatureTripHiSetPoint { get; set; }
        public short TemperatureTripLoSetPoint { get; set; }
        public int Debounce { get; set; }

        /// <summary>
        /// Registers come in low-then-high pairs: 420 is alarm low, 421 alarm high, 422 trip low
        /// and 423 trip high, then 424 is debounce. A thrown exception is swallowed, and values
        /// already set keep their new contents.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            try
            {
                // Register 420
                int registerN = 420;
                ushort registerO = (ushort)registerN;
                registerO = (ushort)registerN;
                ushort registerValue = SessionData.GetRegisterValue(registerO);
                // Casting ushort to short reinterprets the 16 bits as two's complement: a register
                // value of 65526 stores -10, while 250 stays 250.
                SessionData.DeraggerSetting.TemperatureMonitorSettings.TemperatureAlarmLoSetPoint
                    = (short)registerValue;

                // Register 421
                registerN = 421;
                registerO = (ushort)registerN;
                registerO = (ushort)registerN;
                registerValue = SessionData.GetRegisterValue(registerO);
                SessionData.DeraggerSetting.TemperatureMonitorSettings.TemperatureAlarmHiSetPoint
                    = (short)registerValue;

                // Register 422
                registerN = 422;
                registerO = (ushort)registerN;
                registerO = (ushort)registerN;
                registerValue = SessionData.GetRegisterValue(registerO);
                SessionData.DeraggerSetting.TemperatureMonitorSettings.TemperatureTripLoSetPoint
                    = (short)registerValue;

                // Register 423
                registerN = 423;
                registerO = (ushort)registerN;
                registerO = (ushort)registerN;
                registerValue = SessionData.GetRegisterValue(registerO);
                SessionData.DeraggerSetting.TemperatureMonitorSettings.TemperatureTripHiSetPoint
                    = (short)registerValue;

                // Register 424
                registerN = 424;
                registerO = (ushort)registerN;
                registerO = (ushort)registerN;
                registerValue = SessionData.GetRegisterValue(registerO);
                // Debounce is an int and takes the register uncast, so it stays in 0-65535 with no
                // sign.
                SessionData.DeraggerSetting.TemperatureMonitorSettings.Debounce
                    = registerValue;


            }
            catch (Exception)
            {
                
            }
        }

        /// <summary>
        /// Short setpoints widen to int with no change in value, so a loaded -10 becomes a default
        /// of -10.
        /// </summary>
        public void CopyValuesToDefaults()
        {
            try
            {
                TemperatureAlarmHiSetPointDefault = TemperatureAlarmHiSetPoint;
                TemperatureAlarmLoSetPointDefault = TemperatureAlarmLoSetPoint;
                TemperatureTripHiSetPointDefault = TemperatureTripHiSetPoint;
                TemperatureTripLoSetPointDefault = TemperatureTripLoSetPoint;
                TemperatureDebounceDefault = Debounce;
            }
            catch (Exception)
            {
                
            }
        }
    }
}
