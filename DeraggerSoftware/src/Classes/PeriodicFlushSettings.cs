/*
 * Keeps the periodic flush app's pump run time and enable flag. Both are filled from cached device
 * registers and then snapshotted into defaults that XML serialization skips.
 */
using System;
using System.Xml.Serialization;

namespace DeraggerSoftware.Classes
{
    public class PeriodicFlushSettings
    {
        //Public
        [XmlIgnore] public int RunOnTimeDefault;
        [XmlIgnore] public bool UserEnableDefault;

        public int RunOnTimeRangeLo = 0;
        /// <summary>
        /// 65535 is the largest ushort, so any register value read for RunOnTime fits this range.
        /// </summary>
        public int RunOnTimeRangeHi = 65535;

        public string RunOnTimeHelp = "(0-65535s) Time to run pump.";
        public string UserEnableHelp = "Enable/Disable periodic flush APP.";

        public int RunOnTime { get; set; }
        public bool UserEnable { get; set; }
        //-----------------------------
        //START Public Functions
        //-----------------------------

        public void LoadSessionDataFromDeragger()
        {
            try
            {
                // Register 747 holds the run time in seconds and is copied unchanged. Register 746
                // counts as enabled when it is non-zero. If the second read throws, the run time
                // is already updated but the enable flag keeps its old value.
                ushort reg = SessionData.GetRegisterValue(747);
                SessionData.DeraggerSetting.ApplicationsSettings.PeriodicFlushSettings.RunOnTime = reg;

                reg = SessionData.GetRegisterValue(746);
                SessionData.DeraggerSetting.ApplicationsSettings.PeriodicFlushSettings.UserEnable = reg > 0;
            }
            catch (Exception) { }
        }

        public void CopyValuesToDefaults()
        {
            try
            {
                // Snapshots the current values into the defaults; this is usually called right
                // after loading.
                this.RunOnTimeDefault = this.RunOnTime;
                this.UserEnableDefault = this.UserEnable;
            }
            catch (Exception) { }
        }
        //-----------------------------
        //End Public Functions
        //-----------------------------
    }
}
