using PrinoZa.Versioning;
using System;
using System.Xml.Serialization;

namespace DeraggerSoftware.Classes
{
    /// <summary>
    /// Dry Well Protection Application setting class.
    /// </summary>
    public class DryWellProtection
    {

        #region Constructors.
        /// <summary>
        /// Initializes a new instance of the <see cref="DryWellProtection"/> class.
        /// </summary>

        public DryWellProtection() { }
        #endregion Constructors.

        #region DryWellProtection properties.

        /// <summary>
        /// Get or set the current set point
        /// </summary>  
        [XmlIgnore]
        public int SetPointDefault;
        /// <summary>
        /// These range and help fields carry no XmlIgnore, so XmlSerializer saves them and a loaded
        /// file replaces these values.
        /// </summary>
        public int SetPointRangeLo;
        public int SetPointRangeHi = 900;
        public string SetPointHelp = "(0-900A) Current dry level set point to initiate pump stop.";
        public int CurrentSetPoint { get; set; }

        /// <summary>
        /// Get or set the debounce time default
        /// </summary>  
        [XmlIgnore]
        public int DebounceDefault;
        public int DebounceRangeLo;
        public int DebounceRangeHi = 99;
        public string DebounceHelp = "(0-99s) Time current must drop below set point before pump stops.";
        public int Debounce { get; set; }

        /// <summary>
        /// Get or set the inhibit time
        /// </summary> 
        [XmlIgnore]
        public int InhibitTimeDefault = 1;
        public int InhibitTimeRangeLo = 1;
        public int InhibitTimeRangeHi = 65535;
        public string InhibitTimeHelp = "(1-65535s) The pump temporary stop time.";
        public int InhibitTime { get; set; }

        /// <summary>
        /// Get or set the allowed stops default
        /// </summary>  
        [XmlIgnore]
        public int AllowedStopsDefault = 1;
        public int AllowedStopsRangeLo = 1;
        public int AllowedStopsRangeHi = 50;
        public string AllowedStopsHelp = "(1-50) Allowed number of dry run stops in 24 hours before trip.";
        public int AllowedStops { get; set; }

        /// <summary>
        /// Get or set the User Enable flag
        /// </summary>  
        [XmlIgnore]
        public bool UserEnableDefault = false;
        public string UserEnableHelp = "Enable/Disable Dry Well Protection APP.";
        public bool UserEnable { get; set; }

        /// <summary>
        /// Get or set the Floatless Control Enable flag
        /// </summary>  
        [XmlIgnore]
        public bool FloatlessControlEnableDefault;
        public string FloatlessControlEnableHelp = "Enable/Disable Floatless Control.";
        public bool FloatlessControlEnable { get; set; }
        #endregion DryWellProtection properties.


        #region DryWellProtection methods.

        /// <summary>
        /// Loads the DryWellProtection data from Deragger.
        /// </summary>        
        public void LoadSessionDataFromDeragger()
        {
            // Any exception ends the load at that read; earlier properties keep the new values and
            // the caller is not told. Values go to the session's DryWellProtection, not to this
            // instance.
            try
            {
                // A ushort holds 0-65535, so InhibitTimeRangeHi covers the full register. The bool
                // tests below treat any nonzero value as true.
                ushort retVal = 0;

                // Dry well protection v. Current Set Point 130
                retVal = SessionData.GetRegisterValue(130);
                SessionData.DeraggerSetting.ApplicationsSettings.DryWellProtection.CurrentSetPoint = retVal;

                // Dry well protection v. Debounce 131
                retVal = SessionData.GetRegisterValue(131);
                SessionData.DeraggerSetting.ApplicationsSettings.DryWellProtection.Debounce = retVal;

                //(3 Dry well protection v.) 
                retVal = SessionData.GetRegisterValue(132);
                SessionData.DeraggerSetting.ApplicationsSettings.DryWellProtection.InhibitTime = retVal;

                //(4 Dry well protection v.) 
                retVal = SessionData.GetRegisterValue(133);
                SessionData.DeraggerSetting.ApplicationsSettings.DryWellProtection.AllowedStops = retVal;

                //(5 Dry well protection v.) 
                retVal = SessionData.GetRegisterValue(264);
                SessionData.DeraggerSetting.ApplicationsSettings.DryWellProtection.UserEnable = (0 < retVal) ? true : false;

                // Only firmware 2.7.4 or later is asked for register 764. On older firmware
                // FloatlessControlEnable keeps its prior value, which is false on a new instance.
                if (SessionData.FirmwareVersion >= new VersionNumber(2, 7, 4))
                {
                    retVal = SessionData.GetRegisterValue(764);
                    SessionData.DeraggerSetting.ApplicationsSettings.DryWellProtection.FloatlessControlEnable = (0 < retVal) ? true : false;
                }
            }
            catch (Exception ex)
            {                
            }
        }

        /// <summary>
        /// Sets all the valid DryWellProtection default values to the corresponding default member variables.
        /// </summary>        
        public void CopyValuesToDefaults()
        {            
            try
            {
                // CurrentSetPoint pairs with SetPointDefault even though the names differ, so a
                // rename must keep this line matched.
                this.SetPointDefault = CurrentSetPoint; 
                this.DebounceDefault = Debounce;
                this.InhibitTimeDefault = InhibitTime;
                this.AllowedStopsDefault = AllowedStops;
                this.UserEnableDefault = UserEnable;
                this.FloatlessControlEnableDefault = FloatlessControlEnable;
            }
            catch (Exception ex)
            {               
            }
        }
        #endregion DryWellProtection methods.


    }
}
