/*
 * Holds pulse output timing, the energy increment per pulse, the output reset time and the
 * star/delta switch delay, with ranges, help text and XML-ignored defaults.
 * LoadSessionDataFromDeragger unpacks register 196 into three fields and reads registers 134 and
 * 299 directly. It also writes register 195 into the anti-ragging soft start delay of another
 * settings object. CopyValuesToDefaults copies the live values into the defaults.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;


namespace DeraggerSoftware.Classes
{
    [Serializable]
    public class OutputSettings
    {
        /// <summary>
        /// Per its help text, the energy range is in Wh and steps by 100, so 100 to 25600 is 256
        /// steps, the count an 8-bit field holds.
        /// </summary>
        public int OutputEnergyIncWhRangeLo = 100;
        public int OutputEnergyIncWhRangeHi = 25600;

        public int OutputResetTimeDsRangeLo;
        public int OutputResetTimeDsRangeHi = 6500;

        public int OutputStarDeltaSwitchDelayDsRangeLo;
        public int OutputStarDeltaSwitchDelayDsRangeHi = 6500;



        /// <summary>
        /// These defaults carry initial values, so before CopyValuesToDefaults runs they read 4, 4,
        /// 9, 5 and 5.
        /// </summary>
        [XmlIgnore()]
        public int OutputHighPulseDurationDefault = 4;
        public string OutputHighPulseDurationHelp = "High pulse duration.";

        [XmlIgnore()]
        public int OutputLowPulseDurationDefault = 4;
        public string OutputLowPulseDurationHelp = "Low pulse duration.";

        [XmlIgnore()]
        public int OutputEnergyIncWhDefault = 9;
        public string OutputEnergyIncWhHelp = "Energy increment on each pulse.\n(100Wh-25600Wh). Increments of (100Wh)";

        [XmlIgnore()]
        public int OutputResetTimeDsDefault = 5;
        public string OutputResetTimeDsHelp = "Output Reset time duration. (Seconds)";

        [XmlIgnore()]
        public int OutputStarDeltaSwitchDelayDsDefault = 5;
        public string OutputStarDeltaSwitchDelayDsHelp = "Time delay between star/delta switch-over. (Seconds)";




        public OutputSettings()
        {

        }

        public int OutputHighPulseDuration { get; set; }
        public int OutputLowPulseDuration { get; set; }
        public int OutputEnergyIncWh { get; set; }
        public int OutputResetTimeDs { get; set; }
        public int OutputStarDeltaSwitchDelayDs { get; set; }


        public void LoadSessionDataFromDeragger()
        {
            try
            {
                ushort registerNum;

                // Register 196
                registerNum = 196;
                ushort registerValue = SessionData.GetRegisterValue(registerNum);

                // Register 196 packs three fields: bits 0-3 hold the high pulse duration, bits 4-7
                // the low pulse duration, and bits 8-15 the energy increment. For 0x0943, the mask
                // 0x000F gives 3, (0x0040 >> 4) gives 4, and (0x0900 >> 8) gives 9. Values are
                // stored as extracted with no scaling, so the nibbles run 0-15 and the byte 0-255.
                ushort outputHighPulseDuration = (ushort)(registerValue & 0x000F);
                ushort outputLowPulseDuration = (ushort)((registerValue & 0x00F0) >> 4);
                ushort outputEnergyIncWh = (ushort)((registerValue & 0xFF00) >> 8);
                SessionData.DeraggerSetting.OutputSettings.OutputHighPulseDuration = outputHighPulseDuration;
                SessionData.DeraggerSetting.OutputSettings.OutputLowPulseDuration = outputLowPulseDuration;
                SessionData.DeraggerSetting.OutputSettings.OutputEnergyIncWh = outputEnergyIncWh;

                // Register 195
                registerNum = 195;
                // Register 195 is stored on ApplicationsSettings.AntiRagging, not in
                // OutputSettings.
                registerValue = SessionData.GetRegisterValue(registerNum);
                SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.SoftStartDelayTime = registerValue;


                // Register 134
                registerNum = 134;
                // Reset time and star/delta delay are stored as the full register value; nothing
                // here checks them against the 0-6500 range fields.
                registerValue = SessionData.GetRegisterValue(registerNum);
                SessionData.DeraggerSetting.OutputSettings.OutputResetTimeDs = registerValue;


                // Register 299
                registerNum = 299;
                registerValue = SessionData.GetRegisterValue(registerNum);
                SessionData.DeraggerSetting.OutputSettings.OutputStarDeltaSwitchDelayDs = registerValue;
            }
            catch (Exception)
            {
                
            }
        }

        public void CopyValuesToDefaults()
        {
            try
            {
                OutputHighPulseDurationDefault = OutputHighPulseDuration;
                OutputLowPulseDurationDefault = OutputLowPulseDuration;
                OutputEnergyIncWhDefault = OutputEnergyIncWh;
                OutputResetTimeDsDefault = OutputResetTimeDs;
                OutputStarDeltaSwitchDelayDsDefault = OutputStarDeltaSwitchDelayDs;
            }
            catch (Exception)
            {

            }
        }
    }
}
