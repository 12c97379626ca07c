/*
 * Holds the wet well clean settings (run-on time, hours between cleans, enable flag) with ranges,
 * help text and defaults, and loads the matching device registers into the session's wet well
 * clean settings. LoadSessionDataFromDeragger writes to SessionData.DeraggerSetting, not to this
 * instance, while CopyValuesToDefaults works on this instance. The defaults are ignored by XML
 * serialization.
 */
using System;

namespace DeraggerSoftware.Classes
{
    public class WetWellCleanCycle
    {
        [System.Xml.Serialization.XmlIgnore]
        public int RunOnTimeDefault = 0;
        public int RunOnTimeRangeLo = 0;
        public int RunOnTimeRangeHi = 999;

        public string RunOnTimeHelp = "(0-999s) Time allowed to run pump below normal stop level.";

        public int RunOnTime { get; set; }
        /// <summary>
        /// Starts at 1, the low end of its range; like the other defaults it is not serialized.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public int PeriodicCleanHoursDefault = 1;

        public int PeriodicCleanHoursRangeLo = 1;
        public int PeriodicCleanHoursRangeHi = 65535;

        public string PeriodicCleanHoursHelp = "(1-65535 hours) Number of hours between cleans.";
        public int PeriodicCleanHours { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool UserEnableDefault = false;

        public string UserEnableHelp = "Enable/Disable Wet Well Clean APP.";

        public bool UserEnable { get; set; }
        /// <summary>
        /// Loads the current registers from the Deragger and updates the Derragger Setting in Session. 
        /// </summary>

        public void LoadSessionDataFromDeragger()
        {
            // If any register read throws, the exception is dropped and the fields after it keep
            // their previous values.
            try
            {               
                ushort val = SessionData.GetRegisterValue(Enums.DeraggerRegisters.A_WetWellClean_RunOnTime);
                SessionData.DeraggerSetting.ApplicationsSettings.WetWellCleanCycle.RunOnTime = val;

                val = SessionData.GetRegisterValue(Enums.DeraggerRegisters.A_WetWellClean_Hours);
                // The hours are stored exactly as read, with no check against the range fields
                // here.
                SessionData.DeraggerSetting.ApplicationsSettings.WetWellCleanCycle.PeriodicCleanHours = val;

                val = SessionData.GetRegisterValue(Enums.DeraggerRegisters.A_WetWellClean_UserEnable);
                // Nonzero means enabled; for example 1 or 3 both give true.
                SessionData.DeraggerSetting.ApplicationsSettings.WetWellCleanCycle.UserEnable = val > 0 ? true : false;
            }
            catch (Exception )
            { }
        }
        /// <summary>
        /// Any values that are not the same as the defaults are copied to the defaults.
        /// This 'resets' the display to show differences. 
        /// </summary>
        public void CopyValuesToDefaults()
        {
            try
            {
                RunOnTimeDefault = this.RunOnTime;
                PeriodicCleanHoursDefault = this.PeriodicCleanHours;
                UserEnableDefault = this.UserEnable; 
            }
            catch (Exception x)
            { }
        }

    }
}
