/*
 * Holds the volume control run time and enable flag with range, help text and defaults, and copies
 * the matching device registers into the session's volume control settings. Defaults are skipped
 * by XML serialization and are refreshed from the current values by CopyValuesToDefaults.
 */
using System;

namespace DeraggerSoftware.Classes
{
    public class VolumeControl
    {
        public int RunTimeRangeLo = 0;
        public int RunTimeRangeHi = 65535;
        [System.Xml.Serialization.XmlIgnore]
        public int RunTimeDefault = 0;
        public string RunTimeHelp = "(0-65535s) On Start the pump will run for this period of time.";
        public int RunTime { get; set; }

        public string UserEnableHelp = "Enable/Disable Volume Control APP.";
        [System.Xml.Serialization.XmlIgnore]
        public bool UserEnableDefault = false;

        public bool UserEnable { get; set; }
        /// <summary>
        /// Loads the current registers from the Deragger and updates the Derragger Setting in Session. 
        /// </summary>

        public void LoadSessionDataFromDeragger()
        {
            try
            {
                // Writes go to the session's VolumeControl object, not to this instance; the
                // 16-bit register spans exactly RunTime's 0 to 65535 range.
                ushort val = SessionData.GetRegisterValue(Enums.DeraggerRegisters.A_VolCtrl_RunTime);
                SessionData.DeraggerSetting.ApplicationsSettings.VolumeControl.RunTime = val;

                val = SessionData.GetRegisterValue(Enums.DeraggerRegisters.A_VolCtrl_UserEnable);
                // Any nonzero register value means enabled.
                SessionData.DeraggerSetting.ApplicationsSettings.VolumeControl.UserEnable = val > 0 ? true : false;
            }
            catch (Exception )
            { }
        }

        public void CopyValuesToDefaults()
        {
            try
            {
                RunTimeDefault = this.RunTime;
                UserEnableDefault = this.UserEnable;
            }
            catch (Exception x)
            { }
        }

    }
}
