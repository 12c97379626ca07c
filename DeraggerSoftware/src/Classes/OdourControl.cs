/*
 * Holds the odour control settings with their allowed ranges, help text and default copies, and
 * fills the session's odour control settings from device registers. LoadSessionDataFromDeragger
 * reads each register through SessionData and writes into SessionData.DeraggerSetting rather than
 * into this instance. CopyValuesToDefaults copies this instance's current values into its own
 * defaults. The default fields are left out of XML serialization, so only the values, ranges and
 * help text are stored.
 */
using System;

namespace DeraggerSoftware.Classes
{
    public class OdourControl
    {
        public int RunTimeRangeLo = 0;
        public int RunTimeRangeHi = 999;
        /// <summary>
        /// Not serialized; CopyValuesToDefaults sets it to the live RunTime so that later edits can
        /// be compared with it.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public int RunTimeDefault = 0;
        public string RunTimeHelp = "(0-999s) Time period to run pump if it \nhas not been run for a while.";
        [System.Xml.Serialization.XmlIgnore]
        public int NonRunTimeDefault = 3600;
        public int NonRunTimeRangeLo = 1;
        public int NonRunTimeRangeHi = 18;

        public string NonRunTimeHelp = "(1-18 hours) Time period for pump not to \nhave run before run is started.";
        public int RunTime { get; set; }
        public int NonRunTime { get; set; }

        public string UserEnableHelp = "Enable/Disable Odour Control APP.";
        [System.Xml.Serialization.XmlIgnore]
        public bool UserEnableDefault = false;

        public bool UserEnable { get; set; }


        public string ModeHelp = "Option 1 : Perform clean cycle for configured time." + Environment.NewLine + "Option 2 : Run for configured time.";
        [System.Xml.Serialization.XmlIgnore]
        public int ModeDefault = 0;
        public int Mode { get; set; }

           
        /// <summary>
        /// Loads the current registers from the Deragger and updates the Derragger Setting in Session. 
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            // If a register read throws, the exception is swallowed: settings already written stay
            // updated and the rest keep their earlier values.
            try
            {
                // Register values are unsigned 16-bit, so each number loaded here lies in 0 to
                // 65535 and fits the int properties without loss.
                ushort val = SessionData.GetRegisterValue(Enums.DeraggerRegisters.A_OdourCtrl_NonRunTime);
                SessionData.DeraggerSetting.ApplicationsSettings.OdourControl.NonRunTime = val;

                val = SessionData.GetRegisterValue(Enums.DeraggerRegisters.A_OdourCtrl_RunTime);
                SessionData.DeraggerSetting.ApplicationsSettings.OdourControl.RunTime = val;
               
                val = SessionData.GetRegisterValue(Enums.DeraggerRegisters.A_OdourCtrl_UserEnable);
                // Any nonzero register value counts as enabled; for example 2 gives true and 0
                // gives false.
                SessionData.DeraggerSetting.ApplicationsSettings.OdourControl.UserEnable = val > 0 ? true : false;

                // The mode register is read only from firmware 2.2.1 onward; on older firmware
                // Mode keeps whatever value it already had.
                if (SessionData.FirmwareVersion >= new PrinoZa.Versioning.VersionNumber(2, 2, 1))
                {
                    val = SessionData.GetRegisterValue(Enums.DeraggerRegisters.A_OdourCtrl_Mode);
                    SessionData.DeraggerSetting.ApplicationsSettings.OdourControl.Mode = val;
                }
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
                RunTimeDefault = this.RunTime;
                NonRunTimeDefault = this.NonRunTime;
                UserEnableDefault = this.UserEnable;
                ModeDefault = this.Mode;
                
            }
            catch (Exception x)
            { }
        }
      
    }
}
