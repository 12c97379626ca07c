/*
 * Keeps the pump analysis app's enable flag, loads it from a cached device register, and copies it
 * into a default value that XML serialization skips.
 */
using System;
using System.Xml.Serialization;

namespace DeraggerSoftware.Classes
{
    public class PumpAnalysis
    {
        //Public
        [XmlIgnore] public bool UserEnableDefault;
        public string UserEnableHelp = "Enable/Disable Pump Analysis APP.";
        public bool UserEnable { get; set; }
        //-----------------------------
        //START Public Functions
        //-----------------------------
        public void LoadSessionDataFromDeragger()
        {
            try
            {
                // Register 268 counts as enabled when it is non-zero. Any exception leaves the
                // flag as it was.
                ushort reg = SessionData.GetRegisterValue(268);
                {
                    SessionData.DeraggerSetting.ApplicationsSettings.PumpAnalysis.UserEnable = reg > 0;
                }
            }
            catch (Exception) { }
        }

        public void CopyValuesToDefaults()
        {
            try
            {
                // Records the current flag as the default.
                this.UserEnableDefault = this.UserEnable;
            }
            catch (Exception) { }
        }
        //-----------------------------
        //End Public Functions
        //-----------------------------
    }
}
