using PrinoZa.Versioning;
using System;
using System.Xml.Serialization;

namespace DeraggerSoftware.Classes
{
    /// <summary>
    /// Anti-Ragging Application setting class.
    /// </summary>
    public class AntiRagging
    {


        #region Ctor.
        /// <summary>
        /// Initializes a new instance of the <see cref="AntiRagging"/> class.
        /// </summary>
        public AntiRagging() 
        {
            // Fields not set here take their initializers. CopyValuesToDefaults later replaces the
            // Default ones with values read from the device.
            CleanOnStartUp = false;
        }
        #endregion Ctor.

        #region AntiRagging properties.
        /// <summary>
        /// Get or set the clean on start up flag.
        /// </summary>  
        [XmlIgnore]
        public bool CleanOnStartUpDefault;
        /// <summary>
        /// The XmlIgnore above covers only CleanOnStartUpDefault. This help text and the range
        /// fields in this region are public with no XmlIgnore, so XmlSerializer writes them and a
        /// loaded file replaces their initial values.
        /// </summary>
        public string CleanOnStartUpHelp = "Whether clean cycle is performed on pump start up.";
        /// <summary>
        /// XmlSerializer uses property names as element names. Renaming a property leaves it unset
        /// when an older file is loaded.
        /// </summary>
        public bool CleanOnStartUp { get; set; }

        /// <summary>
        /// Get or set the set point
        /// </summary>  
        [XmlIgnore]
        public int SetPointDefault;
        /// <summary>
        /// With no initializer the low bound is 0, matching "(0-900A)". The same holds for every
        /// RangeLo without a value.
        /// </summary>
        public int SetPointRangeLo;
        /// <summary>
        /// The help string repeats this bound as text, so change both together.
        /// </summary>
        public int SetPointRangeHi = 900;
        public string SetPointHelp = "(0-900A) Current Set Point to initiate clean cycle.";
        public int SetPoint { get; set; }


        [XmlIgnore]
        public int LowSetPointDefault;
        public int LowSetPointRangeLo;
        public int LowSetPointRangeHi = 900;
        public string LowSetPointHelp = "(0-900A) Low Current Set Point to initiate clean cycle.";
        public int LowSetPoint { get; set; }

        /// <summary>
        /// Get or set the debounce time default
        /// </summary>  
        [XmlIgnore]
        public int DebounceDefault = 3;
        public int DebounceRangeLo;
        public int DebounceRangeHi = 99;
        public string DebounceHelp = "(0-99s) Time current must exceed set point before clean cycle starts.";
        
        public int Debounce { get; set; }

        /// <summary>
        /// Get or set the cycle forward time default
        /// </summary>  
        [XmlIgnore]
        public int ForwardTimeDefault = 3;
        public int ForwardTimeRangeLo = 1;
        public int ForwardTimeRangeHi = 999;
        public string ForwardTimeHelp = "(1-999s) Time motor runs in forward direction.";
        
        public int ForwardTime { get; set; }

        [XmlIgnore]
        public int CleanOnStartForwardTimeDefault = 1;
        public string CleanOnStartForwardTimeHelp = "(1-999s) Time motor runs in forward direction during clean on start";

        public int CleanOnStartForwardTime { get; set; }

        /// <summary>
        /// Get or set the cycle reverse time default
        /// </summary>  
        [XmlIgnore]
        public int ReverseTimeDefault = 3;
        public int ReverseTimeRangeLo = 1;
        public int ReverseTimeRangeHi = 999;
        public string ReverseTimeHelp = "(1-999s) Time motor runs in reverse direction.";
        
        public int ReverseTime { get; set; }
        [XmlIgnore]
        public int CleanOnStartReverseTimeDefault = 3;
        public string CleanOnStartReverseTimeHelp = "(1-999s) Time motor runs in reverse direction during clean on start.";

        public int CleanOnStartReverseTime { get; set; }

        /// <summary>
        /// Get or set the cycle stopping time default
        /// </summary>  
        [XmlIgnore]
        public int StoppingTimeDefault = 5;
        public int StoppingTimeRangeLo = 1;
        public int StoppingTimeRangeHi = 999;
        public string StoppingTimeHelp = "(1-999s) Time to pause between forward & reverse.";
        
        public int StoppingTime { get; set; }
        [XmlIgnore]
        public int CleanOnStartStoppingTimeDefault = 5;
        public string CleanOnStartStoppingTimeHelp = "(1-999s) Time to pause between forward & reverse during clean on start.";
        
        /// <summary>
        /// The name says StopTime while its default and help fields say Stopping. The property name
        /// is also its XML element name, so a rename breaks both this pairing and older saved
        /// files.
        /// </summary>
        public int CleanOnStartStopTime { get; set; }

        /// <summary>
        /// Get or set the cycles default
        /// </summary>  
        [XmlIgnore]
        public int NumberOfCyclesDefault = 3;
        public int NumberOfCyclesRangeLo = 1;
        public int NumberOfCyclesRangeHi = 99;
        public string NumberOfCyclesHelp = "(1-99) Number of cycles to perform.";
        
        public int NumberOfCycles { get; set; }

        [XmlIgnore]
        public int CleanOnStartNumberOfCyclesDefault = 1;
        public string CleanOnStartNumberOfCyclesHelp = "(1-99) Number of cycles to perform during clean on start.";
        
        public int CleanOnStartNumberOfCycles { get; set; }
        

        /// <summary>
        /// Get or set the number before trip default
        /// </summary>  
        [XmlIgnore]
        public int NumberBeforeTripDefault = 5;
        public int NumberBeforeTripRangeLo;
        public int NumberBeforeTripRangeHi = 50;
        public string NumberBeforeTripHelp = "(0-50) Number of clean cycles allowed before trip.";
        
        public int NumberBeforeTrip { get; set; }

        /// <summary>
        /// Get or set trip/alarm mode selection.
        /// </summary>  
        [XmlIgnore]
        public int TripOrAlarmModeDefault = 5;
        public string TripOrAlarmModeHelp = "Whether device alarms or trips on too many cleans.";

        public int TripOrAlarmMode { get; set; }
        
        public string AlarmModeConfigHelp = "Whether cleans are suppressed or continued on alarm condition.";
        [XmlIgnore]
        public int AlarmModeConfigDefault;
        public int AlarmModeConfig { get; set; }

        /// <summary>
        /// Get or set the soft start delay time default
        /// </summary>  
        [XmlIgnore]
        public int SoftStartDelayTimeDefault = 50;
        public int SoftStartDelayTimeRangeLo;
        public int SoftStartDelayTimeRangeHi = 6500;
        public string SoftStartDelayTimeHelp = "(0..6500s) Time delay between Softstart output & Forward/Reverse contactors de-energizing";
        
        public int SoftStartDelayTime { get; set; }

        /// <summary>
        /// Get or set the timed clean flag
        /// </summary>  
        [XmlIgnore]
        public bool TimedCleanEnableDefault;
        public string TimedCleanEnableHelp = "Whether timed clean is enabled or not.";

        public bool TimedCleanEnable { get; set; }

        /// <summary>
        /// Get or set the timed clean interval (in minutes)
        /// </summary>  
        [XmlIgnore]
        public int TimedCleanIntervalDefault = 1800;
        public int TimedCleanIntervalRangeLo = 1;
        public int TimedCleanIntervalRangeHi = (1092);
        public string TimedCleanIntervalHelp = "(1-1092 m) Number of minutes between timed cleans.";
        
        public int TimedCleanInterval { get; set; }

        /// <summary>
        /// Get or set the VSD control flag
        /// </summary>  
        [XmlIgnore]
        public bool VSDControlEnabledDefault;
        public string VSDControlEnabledHelp = "Whether VSD control is enabled for anti-ragging";

        public bool VSDControlEnabled { get; set; }


        /// <summary>
        /// Get or set the clean cycle logging flag
        /// </summary>  
        [XmlIgnore]
        public bool CleanCycleLoggingEnabledDefault;
        public string CleanCycleLoggingEnabledHelp = "Whether clean cycle logging is enabled for anti-ragging";
        public bool CleanCycleLoggingEnabled { get; set; }

        /// <summary>
        /// Get or set the anti-ragging user enable flag
        /// </summary>  
        [XmlIgnore]
        public bool AntiRaggingUserEnableDefault = true;
        public string AntiRaggingUserEnableHelp = "Whether real-time anti-ragging function is disabled or not." + Environment.NewLine
            + "Includes fixed speed and Dynamic Torque Monitoring™ setpoint cleans.";

        
        public bool AntiRaggingUserEnable { get; set; }

        /// <summary>
        /// Get or set force inhibit all clean types flag
        /// </summary>  
        [XmlIgnore]
        public bool ForceInhibitAllCleanTypesDefault;
        public string ForceInhibitAllCleanTypesHelp = "Inhibits all clean types." + Environment.NewLine
            + "i.e. real-time anti-ragging cleans, timed cleans, clean on start and any monitor cleans configured.";
        public bool ForceInhibitAllCleanTypes { get; set; }


        #endregion AntiRagging properties.

        #region Software v2.5.0 properties
        /// <summary>
        /// Get or set the high setpoint debounce time default
        /// </summary>  
        [XmlIgnore]
        public int HiSPDebounceDefault = 3;
        /// <summary>
        /// Get or set the high setpoint cycle stopping time default
        /// </summary> 
        [XmlIgnore]
        public int HiSPStoppingTimeDefault = 5;
        /// <summary>
        /// Get or set the high setpoint cycle forward time default
        /// </summary>  
        [XmlIgnore]
        public int HiSPForwardTimeDefault = 3;
        /// <summary>
        /// Get or set the high setpoint cycle reverse time default
        /// </summary>  
        [XmlIgnore]
        public int HiSPReverseTimeDefault = 3;
        /// <summary>
        /// Get or set the high setpoint isolated cycles default
        /// </summary>  
        [XmlIgnore]
        public int HiSPNumberOfCyclesDefault = 3;
        /// <summary>
        /// Get or set the low setpoint debounce time default
        /// </summary> 
        [XmlIgnore]
        public int LoSPDebounceDefault = 3;
        /// <summary>
        /// Get or set the low setpoint cycle stopping time default
        /// </summary> 
        [XmlIgnore]
        public int LoSPStoppingTimeDefault = 5;
        /// <summary>
        /// Get or set the low setpoint cycle forward time default
        /// </summary>  
        [XmlIgnore]
        public int LoSPForwardTimeDefault = 3;
        /// <summary>
        /// Get or set the low setpoint cycle reverse time default
        /// </summary>  
        [XmlIgnore]
        public int LoSPReverseTimeDefault = 3;
        /// <summary>
        /// Get or set the low setpoint isolated cycles default
        /// </summary> 
        [XmlIgnore]
        public int LoSPNumberOfCyclesDefault = 3;
        /// <summary>
        /// Get or set the high setpoint number of cycles before trip default
        /// </summary>  
        [XmlIgnore]
        public int HiSPNumberBeforeTripDefault = 5;
        /// <summary>
        /// Get or set the high setpoint trip/alarm mode selection default
        /// </summary>  
        [XmlIgnore]
        public int HiSPTripOrAlarmModeDefault = 5;
        /// <summary>
        /// Get or set the low setpoint number of cycles before trip default
        /// </summary>  
        [XmlIgnore]
        public int LoSPNumberBeforeTripDefault = 5;
        /// <summary>
        /// Get or set the low setpoint trip/alarm mode selection default
        /// </summary>  
        [XmlIgnore]
        public int LoSPTripOrAlarmModeDefault = 5;

        /// <summary>
        /// Get or set the high setpoint debounce time
        /// </summary>  
        public int HiSPDebounce { get; set; }
        /// <summary>
        /// Get or set the high setpoint cycle stopping time
        /// </summary>  
        public int HiSPStoppingTime { get; set; }
        /// <summary>
        /// Get or set the high setpoint cycle forward time
        /// </summary>  
        public int HiSPForwardTime { get; set; }
        /// <summary>
        /// Get or set the high setpoint cycle reverse time
        /// </summary> 
        public int HiSPReverseTime { get; set; }
        /// <summary>
        /// Get or set the high setpoint isolated cycles
        /// </summary>  
        public int HiSPNumberOfCycles { get; set; }

        /// <summary>
        /// Get or set the low setpoint debounce time
        /// </summary>  
        public int LoSPDebounce { get; set; }
        /// <summary>
        /// Get or set the low setpoint cycle stopping time
        /// </summary>  
        public int LoSPStoppingTime { get; set; }
        /// <summary>
        /// Get or set the low setpoint cycle forward time
        /// </summary>  
        public int LoSPForwardTime { get; set; }
        /// <summary>
        /// Get or set the low setpoint cycle reverse time
        /// </summary>  
        public int LoSPReverseTime { get; set; }
        /// <summary>
        /// Get or set the low setpoint isolated cycles
        /// </summary>  
        public int LoSPNumberOfCycles { get; set; }
        /// <summary>
        /// Get or set the high setpoint number of cycles before trip range
        /// </summary>  
        [XmlIgnore]
        public int HiSPNumberBeforeTripRangeLo;
        /// <summary>
        /// Unlike the range fields in the first region, these carry XmlIgnore, so loading XML
        /// leaves them at the values set here.
        /// </summary>
        [XmlIgnore]
        public int HiSPNumberBeforeTripRangeHi = 25;
        [XmlIgnore]
        public string HiSPNumberBeforeTripHelp = "(0-25) Number of clean cycles allowed in 30mins before alarm or trip.";
        /// <summary>
        /// Get or set the high setpoint number of cycles before trip.
        /// </summary> 
        public int HiSPNumberBeforeTrip { get; set; }
        /// <summary>
        /// Get or set the high setpoint trip/alarm mode selection.
        /// </summary>   
        public int HiSPTripOrAlarmMode { get; set; }
        /// <summary>
        /// Get or set the low setpoint number of cycles before trip range
        /// </summary>  
        [XmlIgnore]
        public int LoSPNumberBeforeTripRangeLo;
        [XmlIgnore]
        public int LoSPNumberBeforeTripRangeHi = 25;
        [XmlIgnore]
        public string LoSPNumberBeforeTripHelp = "(0-25) Number of clean cycles allowed in 30mins before alarm or trip.";
        /// <summary>
        /// Get or set the low setpoint number of cycles before trip.
        /// </summary>  
        public int LoSPNumberBeforeTrip { get; set; }
        /// <summary>
        /// Get or set the low setpoint trip/alarm mode selection.
        /// </summary>  
        public int LoSPTripOrAlarmMode { get; set; }
        #endregion Software v2.5.0.0 properties

        #region Software v2.6.3 properties
        /// <summary>
        /// Get or set the Startup Setpoints flag
        /// </summary>  
        [XmlIgnore]
        public bool StartupSetpointsEnableDefault;

        public bool StartupSetpointsEnable { get; set; }

        [XmlIgnore]
        public int StartupSetpointsHighDefault = 0;
        public int StartupSetpointsHigh { get; set; }

        [XmlIgnore]
        public int StartupSetpointsLowDefault = 0;
        public int StartupSetpointsLow { get; set; }

        [XmlIgnore]
        public int StartupSetpointsDurationDefault = 0;
        public int StartupSetpointsDuration { get; set; }
        #endregion Software v2.6.3 properties


        #region AntiRagging methods.
        /// <summary>
        /// Loads the AntiRagging data from Deragger.
        /// </summary>        
        public void LoadSessionDataFromDeragger()
        {
            // Any exception ends the load at that read. Properties set before it keep the new
            // values, later ones keep what they had, and the caller gets no sign that the load
            // stopped early.
            try
            {
                // Every value is written to
                // SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging, not to this
                // instance. Calling this on another copy fills only the session's copy.
                ushort currentRegisterAddress = 0;
                // Register values are unsigned, since the same call fills a ushort in
                // DryWellProtection. The "0 < retVal" tests below therefore make any nonzero value
                // true.
                int retVal = 0;

                // Firmware before 1.7.1 skips these reads. The clean-on-start timings, both mode
                // fields and the enables at 260 and 307 then keep whatever they held, which is 0
                // or false on a new instance.
                if (SessionData.FirmwareVersion >= new VersionNumber(1, 7, 1))
                {
                    // The clean-on-start registers run 792 stopping, 793 forward, 794 reverse and
                    // 795 cycles, which is not the order of the property declarations.
                    retVal = SessionData.GetRegisterValue(792);
                    SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.CleanOnStartStopTime = retVal;

                    retVal = SessionData.GetRegisterValue(793);
                    SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.CleanOnStartForwardTime = retVal;

                    retVal = SessionData.GetRegisterValue(794);
                    SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.CleanOnStartReverseTime = retVal;

                    retVal = SessionData.GetRegisterValue(795);
                    SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.CleanOnStartNumberOfCycles = retVal;

                    retVal = SessionData.GetRegisterValue(796);
                    SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.TripOrAlarmMode = retVal;

                    retVal = SessionData.GetRegisterValue(797);
                    SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.AlarmModeConfig = retVal;

                    retVal = SessionData.GetRegisterValue(260);
                    SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.AntiRaggingUserEnable = (0 < retVal) ? true : false;

                    retVal = SessionData.GetRegisterValue(307);
                    SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.ForceInhibitAllCleanTypes = (0 < retVal) ? true : false;
                }

                // From firmware 1.5.0 the clean-on-start flag is at 116 and 117 holds LowSetPoint.
                // Before that the flag is at 117 and LowSetPoint is not read, so it keeps its
                // earlier value.
                if (SessionData.FirmwareVersion >= new VersionNumber(1, 5, 0))
                {
                    currentRegisterAddress = 116;

                    retVal = SessionData.GetRegisterValue(117);
                    SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.LowSetPoint = retVal;
                }
                else
                {
                    currentRegisterAddress = 117;
                }

                //(1 Anti-Ragging v.) Clean on Start Up 116
                retVal = SessionData.GetRegisterValue(currentRegisterAddress);
                // The register read here depends on the firmware branch above. The 116 in the
                // heading holds only for 1.5.0 and later.
                SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.CleanOnStartUp = (0 < retVal) ? true : false;

                //(2 Anti-Ragging v.) Set Point 117
                retVal = SessionData.GetRegisterValue(118);
                // The heading numbers from here run one below the address passed, e.g. "Set Point
                // 117" reads 118. Go by the call argument, not the heading.
                SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.SetPoint = retVal;

                //(3 Anti-Ragging v.) Debounce 118
                retVal = SessionData.GetRegisterValue(119);
                SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.Debounce = retVal;

                //(4 Anti-Ragging v.) Stopping Time 119
                retVal = SessionData.GetRegisterValue(120);
                SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.StoppingTime = retVal;

                //(5 Anti-Ragging v.) Forward Time 120
                retVal = SessionData.GetRegisterValue(121);
                SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.ForwardTime = retVal;

                //(6 Anti-Ragging v.) Reverse Time 121
                retVal = SessionData.GetRegisterValue(122);
                SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.ReverseTime = retVal;

                //(7 Anti-Ragging v.) NumberOfCycles 122
                retVal = SessionData.GetRegisterValue(123);
                SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.NumberOfCycles = retVal;

                //(8 Anti-Ragging v.) NumberBeforeTrip 123
                retVal = SessionData.GetRegisterValue(124);
                SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.NumberBeforeTrip = retVal;


                //(9 Anti-Ragging v.) Softstart Delay Time 194
                retVal = SessionData.GetRegisterValue(195);
                SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.SoftStartDelayTime = retVal;

                //(10 Anti-Ragging v.) Timed Clean Enable 192
                retVal = SessionData.GetRegisterValue(193);
                // Timed clean uses 193 for the enable and 194 for the interval, and 195 holds the
                // soft start delay read above.
                SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.TimedCleanEnable = (0 < retVal) ? true : false;

                //(11 Anti-Ragging v.) Timed Clean Interval 193
                retVal = SessionData.GetRegisterValue(194);
                SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.TimedCleanInterval = retVal;

                //(13 Anti-Ragging v.) VSD Control 95
                retVal = SessionData.GetRegisterValue(95);
                // VSD Control is read at 95, the same number as its heading, unlike its
                // neighbours.
                SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.VSDControlEnabled = (0 < retVal) ? true : false;

                //(14 Anti-Ragging v.) Clean Cycle Logging Enable 196
                retVal = SessionData.GetRegisterValue(197);
                SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.CleanCycleLoggingEnabled = (0 < retVal) ? true : false;

                // Addresses are not in property order. Low stopping/forward/reverse/cycles are at
                // 646-649 and the high ones at 650-653. Debounce is low 654, high 655; before-trip
                // is low 656, high 657; mode is low 659, high 660.
                if (SessionData.FirmwareVersion >= new VersionNumber(2, 5, 3))
                {
                    retVal = SessionData.GetRegisterValue(655);
                    SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.HiSPDebounce = retVal;

                    retVal = SessionData.GetRegisterValue(650);
                    SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.HiSPStoppingTime = retVal;

                    retVal = SessionData.GetRegisterValue(651);
                    SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.HiSPForwardTime = retVal;

                    retVal = SessionData.GetRegisterValue(652);
                    SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.HiSPReverseTime = retVal;

                    retVal = SessionData.GetRegisterValue(653);
                    SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.HiSPNumberOfCycles = retVal;

                    retVal = SessionData.GetRegisterValue(654);
                    SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.LoSPDebounce = retVal;

                    retVal = SessionData.GetRegisterValue(646);
                    SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.LoSPStoppingTime = retVal;

                    retVal = SessionData.GetRegisterValue(647);
                    SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.LoSPForwardTime = retVal;

                    retVal = SessionData.GetRegisterValue(648);
                    SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.LoSPReverseTime = retVal;

                    retVal = SessionData.GetRegisterValue(649);
                    SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.LoSPNumberOfCycles = retVal;

                    retVal = SessionData.GetRegisterValue(660);
                    SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.HiSPTripOrAlarmMode = retVal;

                    retVal = SessionData.GetRegisterValue(657);
                    SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.HiSPNumberBeforeTrip = retVal;

                    retVal = SessionData.GetRegisterValue(659);
                    SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.LoSPTripOrAlarmMode = retVal;

                    retVal = SessionData.GetRegisterValue(656);
                    SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.LoSPNumberBeforeTrip = retVal;
                }

                // Firmware 2.6.3 or later places enable at 716, duration at 717, low at 718 and
                // high at 719. Older firmware leaves all four unchanged.
                if (SessionData.FirmwareVersion >= new VersionNumber(2, 6, 3))
                {
                    //(03.) Startup Setpoints Enable 716
                    retVal = SessionData.GetRegisterValue(716);
                    SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.StartupSetpointsEnable = (0 < retVal) ? true : false;

                    //(01.) Startup Setpoints High Value 719
                    retVal = SessionData.GetRegisterValue(719);
                    SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.StartupSetpointsHigh = retVal;

                    //(02.) Startup Setpoints Low Value 718
                    retVal = SessionData.GetRegisterValue(718);
                    SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.StartupSetpointsLow = retVal;

                    //(04.) Startup Setpoints Duration 717
                    retVal = SessionData.GetRegisterValue(717);
                    SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.StartupSetpointsDuration = retVal;
                }
            }
            catch (Exception ex)
            {                
            }
        }

        /// <summary>
        /// Sets all the valid AntiRagging default values to the corresponding default member variables.
        /// </summary>        
        public void CopyValuesToDefaults()
        {            
            // Only the Default fields change; range and help fields are left as set. Run this on
            // the session's instance after LoadSessionDataFromDeragger. On a fresh object it
            // copies unread values, e.g. DebounceDefault goes from 3 to 0.
            try
            {
                this.CleanOnStartUpDefault = CleanOnStartUp;
                this.SetPointDefault = SetPoint;
                this.LowSetPointDefault = LowSetPoint;
                this.DebounceDefault = Debounce;
                this.ForwardTimeDefault = ForwardTime;
                this.NumberOfCyclesDefault = NumberOfCycles;
                this.StoppingTimeDefault = StoppingTime;
                this.ReverseTimeDefault = ReverseTime;
                this.NumberBeforeTripDefault = NumberBeforeTrip;
                this.SoftStartDelayTimeDefault = SoftStartDelayTime;
                this.TimedCleanEnableDefault = TimedCleanEnable;
                this.TimedCleanIntervalDefault = TimedCleanInterval;
                this.VSDControlEnabledDefault = VSDControlEnabled;
                this.CleanCycleLoggingEnabledDefault = CleanCycleLoggingEnabled;
                // CleanOnStartStopTime pairs with CleanOnStartStoppingTimeDefault even though the
                // names differ. Keep this line matched if either is renamed.
                this.CleanOnStartStoppingTimeDefault = CleanOnStartStopTime;
                this.CleanOnStartForwardTimeDefault = CleanOnStartForwardTime;
                this.CleanOnStartReverseTimeDefault = CleanOnStartReverseTime;
                this.CleanOnStartNumberOfCyclesDefault = CleanOnStartNumberOfCycles;
                this.TripOrAlarmModeDefault = TripOrAlarmMode;
                this.AlarmModeConfigDefault = AlarmModeConfig;
                // This starts true and becomes whatever was read, so a device reporting 0 at
                // register 260 makes the default false.
                this.AntiRaggingUserEnableDefault = AntiRaggingUserEnable;
                this.ForceInhibitAllCleanTypesDefault = ForceInhibitAllCleanTypes;
                this.HiSPDebounceDefault = HiSPDebounce;
                this.HiSPStoppingTimeDefault = HiSPStoppingTime;
                this.HiSPForwardTimeDefault = HiSPForwardTime;
                this.HiSPReverseTimeDefault = HiSPReverseTime;
                this.HiSPNumberOfCyclesDefault = HiSPNumberOfCycles;
                this.LoSPDebounceDefault = LoSPDebounce;
                this.LoSPStoppingTimeDefault = LoSPStoppingTime;
                this.LoSPForwardTimeDefault = LoSPForwardTime;
                this.LoSPReverseTimeDefault = LoSPReverseTime;
                this.LoSPNumberOfCyclesDefault = LoSPNumberOfCycles;
                this.HiSPNumberBeforeTripDefault = HiSPNumberBeforeTrip;
                this.HiSPTripOrAlarmModeDefault = HiSPTripOrAlarmMode;
                this.LoSPNumberBeforeTripDefault = LoSPNumberBeforeTrip;
                this.LoSPTripOrAlarmModeDefault = LoSPTripOrAlarmMode;
                this.StartupSetpointsEnableDefault = StartupSetpointsEnable;
                this.StartupSetpointsHighDefault = StartupSetpointsHigh;
                this.StartupSetpointsLowDefault = StartupSetpointsLow;
                this.StartupSetpointsDurationDefault = StartupSetpointsDuration;
            }
            catch (Exception ex)
            {               
            }
        }
        #endregion AntiRagging methods.
    }
}
