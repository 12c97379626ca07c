using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using DeraggerSoftware.Properties;

namespace DeraggerSoftware.Classes
{
    /// <summary>
    /// Phase loss protection configuration.
    /// </summary>
    public class PhaseLoss
    {
        // default constructor.
        public PhaseLoss()
        {
            // The live flags start false while TripDefault is true. This constructor never applies
            // the defaults; that is left to whatever code copies them over.
            _enable = _trip = false;
        }

        /// <summary>
        /// Defaults carry XmlIgnore, so XmlSerializer neither writes nor reads them. After
        /// deserialization they hold these initializer values, and whatever CopyValuesToDefaults
        /// put in them lasts only for the life of the object. The range and help fields have no
        /// such attribute, so values stored in a saved file replace these initializers when it is
        /// read back.
        /// </summary>
        [XmlIgnore]
        public int DebounceDefault = 3;
        public int DebounceRangeLo;
        public int DebounceRangeHi = 99;
        public string DebounceHelp = "(0-99s) Time voltage deviation must \n be present before alarm or trip action.";

        [XmlIgnore]
        public bool EnabledDefault;


        /// <summary>
        /// Deviation is in tenths of a volt, as the 1-6900 range set against the 0.1 V-690 V of the
        /// help text shows. The default 1000 is 100.0 V, and the upper limit 6900 is 690.0 V.
        /// </summary>
        [XmlIgnore]
        public int DeviationDefault  = 1000;
        public int DeviationRangeLo = 1;
        public int DeviationRangeHi = 6900;
        public string DeviationHelp = "Phase loss protection monitors the voltage of the three motor phases individually." + Environment.NewLine +
                                      "If any of the phase voltages drop below the threshold voltage defined ( 0.1v-690v) for longer" + Environment.NewLine +
                                      "than the debounce time the motor may be tripped or an alarm activated depending on the action parameter.";

        [XmlIgnore]
        public bool TripDefault  = true;
        public string AlarmHelp = "Device will produce an alarm on phase loss.";
        public string TripHelp = "Device will cause a trip on phase loss.";

        public string EnabledHelp = "Determines whether phase loss protection is enabled.";

        [XmlIgnore]
        public bool AutoResetDefault;
        public string AutoResetHelp = "Whether an auto reset is performed when phase loss is restored.";


        /// <summary>
        /// Flag whether to enable phase loss protection.
        /// </summary>
        private bool _enable;
        public bool Enable
        {
            get { return _enable; }
            set { _enable = value; }
        }

        /// <summary>
        /// Flag whether device causes a trip.
        /// </summary>
        private bool _trip;
        public bool Trip
        {
            get { return _trip; }
            set { _trip = value; }
        }

        /// <summary>
        /// Voltage threshold before phase loss is detected.
        /// </summary>
        private int _deviation;
        public int Deviation
        {
            get { return _deviation; }
            set { _deviation = value; }
        }


        /// <summary>
        /// Time before phase loss protection is initiated.
        /// </summary>
        private int _debounce;
        public int Debounce
        {
            get { return _debounce; }
            set { _debounce = value; }
        }

        /// <summary>
        /// Stays false unless firmware 1.8.6 or later supplies register 218.
        /// </summary>
        public bool AutoReset { get; set; }


        /// <summary>
        /// Get phase loss settings from connected device.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            // Every load writes into the PhaseLoss held at
            // SessionData.DeraggerSetting.MotorProtectionSettings, not into this instance, so this
            // object is refreshed only when it is that same one. The first exception ends the
            // load. Fields set before it keep their new values, later ones keep their old values,
            // and the caller is not told.
            try
            {
                ushort val;
                // phase loss enable.
                val = SessionData.GetRegisterValue(161);
                // Any nonzero register value counts as true, not only 1. Every flag read in this
                // file follows the same rule.
                SessionData.DeraggerSetting.MotorProtectionSettings.PhaseLoss.Enable = (val > 0 ? true : false);

                // phase loss debounce.
                val = SessionData.GetRegisterValue(163);
                // The ushort widens to int without loss, so Debounce can hold anything from 0 to
                // 65535 even though the editing range stops at 99.
                SessionData.DeraggerSetting.MotorProtectionSettings.PhaseLoss.Debounce = val;

                // phase loss deviation.
                val = SessionData.GetRegisterValue(162);
                SessionData.DeraggerSetting.MotorProtectionSettings.PhaseLoss.Deviation = val;

                // phase loss trip.
                val = SessionData.GetRegisterValue(164);
                SessionData.DeraggerSetting.MotorProtectionSettings.PhaseLoss.Trip = (val > 0 ? true : false);

                // phase loss auto reset.
                if (SessionData.FirmwareVersion >= new PrinoZa.Versioning.VersionNumber(1, 8, 6))
                {
                    // Register 218 is read only on firmware 1.8.6 or later. On older firmware
                    // AutoReset keeps whatever value it already had, which is false for a newly
                    // built object.
                    val = SessionData.GetRegisterValue(218);
                    SessionData.DeraggerSetting.MotorProtectionSettings.PhaseLoss.AutoReset = (val > 0 ? true : false);
                }
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Used to ensure defaults are accurate after loading current settings from the deragger.
        /// </summary>
        public void CopyValuesToDefaults()
        {
            // Adopts the live values as defaults, so it belongs after LoadSessionDataFromDeragger.
            // Because the defaults are not serialized, the values adopted here are gone once the
            // object is rebuilt from XML.
            try
            {
                EnabledDefault = Enable;
                TripDefault = Trip;
                DebounceDefault = Debounce;
                DeviationDefault = Deviation;
                // AutoResetDefault is copied even on firmware older than 1.8.6, when AutoReset was
                // never read from the device.
                AutoResetDefault = AutoReset;
            }
            catch (Exception)
            {
            }
        }

    } // end PhaseLoss


    /// <summary>
    /// Current imbalance configuration.
    /// </summary>
    public class CurrentImbalance
    {
        // default constructor.
        public CurrentImbalance()
        {
            // Both flags start false. TripDefault being true has no effect here.
            Enable = false;
            Trip = false;
        }

        [XmlIgnore]
        public int DebounceDefault = 3;
        public int DebounceRangeLo;
        public int DebounceRangeHi = 99;
        public string DebounceHelp = "(0-99s) Time current imbalance must \n be present before alarm or trip action.";

        [XmlIgnore]
        public bool EnabledDefault;

        /// <summary>
        /// Deviation is a whole percentage of the average phase current. With the default 40, a
        /// phase may stray from the average by 40 % before the debounce time starts to count.
        /// </summary>
        [XmlIgnore]
        public int DeviationDefault = 40;
        public int DeviationRangeLo = 5;
        public int DeviationRangeHi = 100;
        public string DeviationHelp = "Current Imbalance monitors the current on each of the 3 phases" + Environment.NewLine +
                                      "If the current on any of the phases deviates from the " + Environment.NewLine +
                                      "average current by the percentage defined ( 5%-100%)" + Environment.NewLine +
                                      "for longer than the debounce time the motor may be " + Environment.NewLine +
                                      " tripped or an alarm activated depending on the action parameter.";

        [XmlIgnore]
        public bool TripDefault  = true;
        public string AlarmHelp = "Device will produce an alarm on current imbalance.";
        public string TripHelp = "Device will cause a trip on current imbalance.";

        public string EnabledHelp = "Determines whether current imbalance protection is enabled.";


        /// <summary>
        /// Flag whether to enable current imbalance protection.
        /// </summary>
        public bool Enable { get; set; }

        /// <summary>
        /// Flag whether device causes a trip.
        /// </summary>
        public bool Trip  { get; set; }

        /// <summary>
        /// Percentage deviation before current imbalance is detected.
        /// </summary>
        public int Deviation  { get; set; }


        /// <summary>
        /// Time before current imbalance protection is initiated.
        /// </summary>
        public int Debounce  { get; set; }


        /// <summary>
        /// Get current imbalance settings from connected device.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            // As in PhaseLoss, writes go to the shared CurrentImbalance in SessionData, and a
            // failed read leaves the later fields unchanged. There is no firmware gate here, so
            // all four registers are read on every version.
            try
            {
                // current imbalance enable.
                ushort val = SessionData.GetRegisterValue(136);
                SessionData.DeraggerSetting.MotorProtectionSettings.CurrentImbalance.Enable =
                    (val > 0 ? true : false);

                // current imbalance debounce.
                val = SessionData.GetRegisterValue(138);
                SessionData.DeraggerSetting.MotorProtectionSettings.CurrentImbalance.Debounce = val;

                // current imbalance deviation.
                val = SessionData.GetRegisterValue(137);
                SessionData.DeraggerSetting.MotorProtectionSettings.CurrentImbalance.Deviation = val;

                // current imbalance trip.
                val = SessionData.GetRegisterValue(139);
                SessionData.DeraggerSetting.MotorProtectionSettings.CurrentImbalance.Trip = (val > 0 ? true : false);
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Used to ensure defaults are accurate after loading current settings from the deragger.
        /// </summary>
        public void CopyValuesToDefaults()
        {
            try
            {
                EnabledDefault = Enable;
                TripDefault = Trip;
                DebounceDefault = Debounce;
                DeviationDefault = Deviation;
            }
            catch (Exception)
            {
            }
        }

    } // end CurrentImbalance


    /// <summary>
    /// Over current configuration.
    /// </summary>
    public class OverCurrent
    {
        // default constructor.
        public OverCurrent()
        {
            // Both flags start false. TripDefault being true has no effect here.
            Enable = false;
            Trip = false;
        }

        [XmlIgnore]
        public int DebounceDefault = 3;
        public int DebounceRangeLo;
        public int DebounceRangeHi = 99;
        public string DebounceHelp = "(0-99s) Time over current must \n be present before alarm or trip action.";

        [XmlIgnore]
        public bool EnabledDefault;

        /// <summary>
        /// Level has no default of its own. Its default is held in DeviationDefault, and
        /// CopyValuesToDefaults copies Level there. The help text treats the value as a percentage
        /// relative to the motor rated current, limited to 50 to 1000.
        /// </summary>
        [XmlIgnore]
        public int DeviationDefault  = 400;
        public int DeviationRangeLo = 50;
        public int DeviationRangeHi = 1000;
        public string DeviationHelp = "Percentage above the motor rated current required\n to trigger trip or alarm action ( 50%-1000%)";

        [XmlIgnore]
        public bool TripDefault  = true;
        public string AlarmHelp = "Device will produce an alarm on over current.";
        public string TripHelp = "Device will cause a trip on over current.";

        public string EnabledHelp = "Determines whether over current protection is enabled.";


        /// <summary>
        /// Flag whether to enable over current protection.
        /// </summary>
        public bool Enable {get; set;}

        /// <summary>
        /// Flag whether device causes a trip.
        /// </summary>
        public bool Trip {get;set;}

        /// <summary>
        /// Over current maximum.
        /// </summary>
        public int Level {get;set;}

        /// <summary>
        /// Time before over current protection is initiated.
        /// </summary>
        public int Debounce {get; set;}


        /// <summary>
        /// Get over current settings from connected device.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            try
            {
                ushort val;
                // over current enable.
                val = SessionData.GetRegisterValue(140);
                SessionData.DeraggerSetting.MotorProtectionSettings.OverCurrent.Enable = (val > 0 ? true : false);

                // over current debounce.
                val = SessionData.GetRegisterValue(142);
                SessionData.DeraggerSetting.MotorProtectionSettings.OverCurrent.Debounce = val;

                // over current threshold.
                val = SessionData.GetRegisterValue(141);
                SessionData.DeraggerSetting.MotorProtectionSettings.OverCurrent.Level = val;

                // over current trip.
                val = SessionData.GetRegisterValue(143);
                SessionData.DeraggerSetting.MotorProtectionSettings.OverCurrent.Trip = (val > 0 ? true : false);
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Used to ensure defaults are accurate after loading current settings from the deragger.
        /// </summary>
        public void CopyValuesToDefaults()
        {
            try
            {
                EnabledDefault = Enable;
                TripDefault = Trip;
                DebounceDefault = Debounce;
                // Level maps onto DeviationDefault, since the class has no LevelDefault.
                DeviationDefault = Level;
            }
            catch (Exception)
            {
            }
        }

    } // end OverCurrent


    /// <summary>
    /// Under Current configuration.
    /// </summary>
    public class UnderCurrent
    {
        // default constructor.
        public UnderCurrent()
        {
            Enable = false;
            Trip = false;
        }

        /// <summary>
        /// There is no initializer, so the debounce default here is 0 s, not the 3 s used by phase
        /// loss, current imbalance and over current.
        /// </summary>
        [XmlIgnore]
        public int DebounceDefault;
        public int DebounceRangeLo;
        public int DebounceRangeHi = 99;
        public string DebounceHelp = "(0-99s) Time under current must \n be present before alarm or trip action.";

        [XmlIgnore]
        public bool EnabledDefault;

        /// <summary>
        /// The default of 5 equals DeviationRangeLo, the smallest percentage allowed.
        /// </summary>
        [XmlIgnore]
        public int DeviationDefault = 5;
        public int DeviationRangeLo = 5;
        public int DeviationRangeHi = 100;
        public string DeviationHelp = "Percentage below the motor rated current required\n to trigger trip or alarm action ( 5%-100%)";

        [XmlIgnore]
        public bool TripDefault = true;
        public string AlarmHelp = "Device will produce an alarm on under current.";
        public string TripHelp = "Device will cause a trip on under current.";

        public string EnabledHelp = "Determines whether under current protection is enabled.";


        /// <summary>
        /// Flag whether to enable under current protection.
        /// </summary>
        public bool Enable {get; set;}

        /// <summary>
        /// Flag whether device causes a trip.
        /// </summary>
        public bool Trip {get; set;}

        /// <summary>
        /// Under current minimum.
        /// </summary>
        public int Level {get;set;}

        /// <summary>
        /// Time before under current protection is initiated.
        /// </summary>
        public int Debounce {get; set;}


        /// <summary>
        /// Get under current settings from connected device.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            // Writes go to the shared UnderCurrent in SessionData. A failed read stops the load
            // and leaves the remaining fields as they were.
            try
            {
                ushort val;
                // under current enable.
                val = SessionData.GetRegisterValue(144);
                SessionData.DeraggerSetting.MotorProtectionSettings.UnderCurrent.Enable = (val > 0 ? true : false);

                // under current debounce.
                val = SessionData.GetRegisterValue(146);
                SessionData.DeraggerSetting.MotorProtectionSettings.UnderCurrent.Debounce = val;

                // under current threshold.
                val = SessionData.GetRegisterValue(145);
                SessionData.DeraggerSetting.MotorProtectionSettings.UnderCurrent.Level = val;

                // under current trip.
                val = SessionData.GetRegisterValue(147);
                SessionData.DeraggerSetting.MotorProtectionSettings.UnderCurrent.Trip = (val > 0 ? true : false);
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Used to ensure defaults are accurate after loading current settings from the deragger.
        /// </summary>
        public void CopyValuesToDefaults()
        {
            try
            {
                EnabledDefault = Enable;
                TripDefault = Trip;
                DebounceDefault = Debounce;
                // Level maps onto DeviationDefault, since the class has no LevelDefault.
                DeviationDefault = Level;
            }
            catch (Exception)
            {
            }
        }

    } // end UnderCurrent


    /// <summary>
    /// Motor rated current configuration.
    /// </summary>
    public class MotorRatedCurrent
    {
        // default constructor.
        public MotorRatedCurrent()
        {
        }

        [XmlIgnore] 
        public int MotorRatedCurrentDefault = 250;
        public int MotorRatedCurrentRangeLo;
        public int MotorRatedCurrentRangeHi = 900;
        public string MotorRatedCurrentHelp = "(0-900) Set the Motor rated current.";

        [XmlIgnore]
        public int DisplayModeDefault;
        public string DisplayModeHelp = "Option 1 : Display current as measured." + Environment.NewLine +
                                        "Option 2 : Display 0 when pump not running";


        /// <summary>
        /// Motor rated current value.
        /// </summary>
        public int Amps { get; set; }
        /// <summary>
        /// Stays 0 unless firmware 2.4.8 or later supplies register 709.
        /// </summary>
        public int DisplayMode { get; set; }


        /// <summary>
        /// Get motor rated current settings from connected device.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            try
            {
                ushort val;
                // motor rated current.
                val = SessionData.GetRegisterValue(135);
                // The register value is stored unscaled. The editing range is 0-900.
                SessionData.DeraggerSetting.MotorProtectionSettings.MotorRatedCurrent.Amps = val;

                // Register 709 is read only from firmware 2.4.8. Before that, DisplayMode keeps
                // its previous value, which is 0 for a new object.
                if (SessionData.FirmwareVersion >= new PrinoZa.Versioning.VersionNumber(2, 4, 8))
                {
                    // 2.4.8 : Gas extensions to Flow and Line Current UI values
                    val = SessionData.GetRegisterValue(709);
                    SessionData.DeraggerSetting.MotorProtectionSettings.MotorRatedCurrent.DisplayMode = val;
                }
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Used to ensure defaults are accurate after loading current settings from the deragger.
        /// </summary>
        public void CopyValuesToDefaults()
        {
            try
            {
                MotorRatedCurrentDefault = Amps;
                // DisplayMode is copied whether or not it was read from the device.
                DisplayModeDefault = DisplayMode;
            }
            catch (Exception)
            {
            }
        }

    } // end MotorRatedCurrent


    /// <summary>
    /// Run Current Sample Delay configuration.
    /// </summary>
    public class RunCurrentSampleDelay
    {
        // default constructor.
        public RunCurrentSampleDelay()
        {
        }

        [XmlIgnore]
        public int DelayDefault = 5;
        public int DelayRangeLo;
        /// <summary>
        /// 65535 is the largest value a 16-bit register holds, so the whole register range is
        /// accepted.
        /// </summary>
        public int DelayRangeHi = 65535;
        public string RunCurrentSampleDelayHelp = "(0-65535) Defines the delay after a motor run command after which anti-ragging cleans can be performed.";


        /// <summary>
        /// Delay value.
        /// </summary>
        public int Delay { get; set; }


        /// <summary>
        /// Get Run Current Sample Delay settings from connected device.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            try
            {
                // Read on every firmware version and widened from ushort with no scaling.
                ushort val = SessionData.GetRegisterValue(425);
                SessionData.DeraggerSetting.MotorProtectionSettings.RunCurrentSampleDelay.Delay = val;
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Used to ensure defaults are accurate after loading current settings from the deragger.
        /// </summary>
        public void CopyValuesToDefaults()
        {
            try
            {
                DelayDefault = Delay;
            }
            catch (Exception)
            {
            }
        }

    } // end RunCurrentSampleDelay


    /// <summary>
    /// Thermal trip configuration.
    /// </summary>
    public class ThermalTrip
    {
        // default constructor.
        public ThermalTrip()
        {
        }

        [XmlIgnore]
        public bool AutoResetDefault;
        public string AutoResetHelp = "Whether an auto reset is performed when overload accumulator drops below normal threshold.";


        /// <summary>
        /// Flag whether to enable autoreset for themal trip.
        /// </summary>
        public bool AutoReset { get; set; }


        /// <summary>
        /// Get thermal trip settings from connected device.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            try
            {
                // Register 150 is read on every firmware version, unlike the phase loss, frequency
                // and voltage auto-reset flags, which need 1.8.6.
                ushort val = SessionData.GetRegisterValue(150);
                SessionData.DeraggerSetting.MotorProtectionSettings.ThermalTrip.AutoReset = (val > 0 ? true : false);
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Used to ensure defaults are accurate after loading current settings from the deragger.
        /// </summary>
        public void CopyValuesToDefaults()
        {
            try
            {
                AutoResetDefault = AutoReset;
            }
            catch (Exception)
            {
            }
        }


    } // end ThermalTrip


    /// <summary>
    /// CT configuration.
    /// </summary>
    public class CT_Settings
    {
        // default constructor.
        public CT_Settings()
        {
        }

        /// <summary>
        /// Together the defaults describe a 1000:1 current transformer, with 1000 A primary, 1 A
        /// secondary and one primary turn.
        /// </summary>
        [XmlIgnore]
        public int PrimaryAmpsDefault = 1000;
        public string PrimaryAmpsHelp = "(1..65535)\nContact distributor for CT custom settings.";
        /// <summary>
        /// All three CT ranges start at 1, not 0, so none of primary amps, secondary amps or turns
        /// can be set to zero through these bounds.
        /// </summary>
        public int PrimaryAmpsRangeLo = 1;
        public int PrimaryAmpsRangeHi = 65535;

        [XmlIgnore]
        public int SecondaryAmpsDefault = 1;
        public string SecondaryAmpsHelp = "(1..5)\nContact distributor for CT custom settings.";
        /// <summary>
        /// A 1-5 range spans both 1 A and 5 A secondary ratings.
        /// </summary>
        public int SecondaryAmpsRangeLo = 1;
        public int SecondaryAmpsRangeHi = 5;

        [XmlIgnore]
        public int TurnsDefault = 1;
        public string TurnsHelp = "(1..100) Set current transformer primary turns.";
        public int TurnsRangeLo = 1;
        public int TurnsRangeHi = 100;


        /// <summary>
        /// Primary amp rating of configurable CT.
        /// </summary>
        public int PrimaryAmps { get; set; }

        /// <summary>
        /// Secondary amp rating of configurable CT.
        /// </summary>
        public int SecondaryAmps { get; set; }

        /// <summary>
        /// Number of turns of configurable CT.
        /// </summary>
        public int Turns { get; set; }


        /// <summary>
        /// Get CT settings from connected device.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            // All three CT registers are read on every firmware version. Turns comes from register
            // 190, which sits below the two amp registers.
            try
            {
                // CT.primaryamps
                ushort val = SessionData.GetRegisterValue(191);
                SessionData.DeraggerSetting.MotorProtectionSettings.CTSettings.PrimaryAmps = val;

                // CT.secondaryamps
                val = SessionData.GetRegisterValue(192);
                SessionData.DeraggerSetting.MotorProtectionSettings.CTSettings.SecondaryAmps = val;

                // CT.Turns
                val = SessionData.GetRegisterValue(190);
                SessionData.DeraggerSetting.MotorProtectionSettings.CTSettings.Turns = val;
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Used to ensure defaults are accurate after loading current settings from the deragger.
        /// </summary>
        public void CopyValuesToDefaults()
        {
            try
            {
                PrimaryAmpsDefault = PrimaryAmps;
                SecondaryAmpsDefault = SecondaryAmps;
                TurnsDefault = Turns;
            }
            catch (Exception)
            {
            }
        }

    } // end CT


    /// <summary>
    /// Frequency configuration
    /// </summary>
    public class Frequency
    {
        // default constructor.
        public Frequency()
        {
            Enable = false;
            Trip = false;
        }

        [XmlIgnore]
        public int DebounceDefault;
        public int DebounceRangeLo;
        public int DebounceRangeHi = 99;
        public string DebounceHelp = "(0-99s) Time frequency fluctuation must \n be present before alarm or trip action.";

        [XmlIgnore]
        public bool EnabledDefault;

        /// <summary>
        /// Deviation is a percentage of the motor rated frequency, limited to 5-20. The default
        /// equals the lower bound.
        /// </summary>
        [XmlIgnore]
        public int DeviationDefault = 5;
        public int DeviationRangeLo = 5;
        public int DeviationRangeHi = 20;
        public string DeviationHelp = "Percentage deviation from motor rated frequency required\n to trigger trip or alarm action ( 5%-20%)";

        [XmlIgnore]
        public bool TripDefault = true;
        public string AlarmHelp = "Device will produce an alarm on frequency deviation.";
        public string TripHelp = "Device will cause a trip on frequency deviation.";

        public string EnabledHelp = "Determines whether frequency deviation protection is enabled.";

        [XmlIgnore]
        public bool AutoResetDefault;
        public string AutoResetHelp = "Whether an auto reset is performed when frequency goes back within range defined.";

        [XmlIgnore]
        public int DisplayModeDefault;
        public string DisplayModeHelp = "Option 1 : Display frequency as measured." + Environment.NewLine +
                                        "Option 2 : Display 0 when pump not running";

        /// <summary>
        /// Flag whether to enable frequency deviation protection.
        /// </summary>
        public bool Enable {get; set;}

        /// <summary>
        /// Flag whether device causes a trip.
        /// </summary>
        public bool Trip {get; set;}

        /// <summary>
        /// Nominal tolerance of motor rated frequency.
        /// </summary>
        public int Nominal {get; set;}

        /// <summary>
        /// Maximum permissible deviation from motor rated frequency.
        /// </summary>
        public int Deviation {get;set;}

        /// <summary>
        /// Time before frequency deviation protection is initiated.
        /// </summary>
        public int Debounce {get; set;}

        /// <summary>
        /// Stays false unless firmware 1.8.6 or later supplies register 216.
        /// </summary>
        public bool AutoReset {get;set;}

        /// <summary>
        /// Stays 0 unless firmware 2.2.1 or later supplies register 712.
        /// </summary>
        public int DisplayMode {get;set;}

        /// <summary>
        /// Get frequency settings from connected device.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            try
            {
                ushort val;
                // enable enable.
                val = SessionData.GetRegisterValue(165);
                SessionData.DeraggerSetting.MotorProtectionSettings.Frequency.Enable = (val > 0 ? true : false);

                // enable debounce.
                val = SessionData.GetRegisterValue(168);
                SessionData.DeraggerSetting.MotorProtectionSettings.Frequency.Debounce = val;

                // enable maximum deviation.
                val = SessionData.GetRegisterValue(167);
                SessionData.DeraggerSetting.MotorProtectionSettings.Frequency.Deviation = val;

                // enable trip.
                val = SessionData.GetRegisterValue(169);
                SessionData.DeraggerSetting.MotorProtectionSettings.Frequency.Trip = (val > 0 ? true : false);

                // enable autoreset.
                if(SessionData.FirmwareVersion >= new PrinoZa.Versioning.VersionNumber(1,8,6))
                {
                    // AutoReset comes from register 216 only on firmware 1.8.6 or later.
                    val = SessionData.GetRegisterValue(216);
                    SessionData.DeraggerSetting.MotorProtectionSettings.Frequency.AutoReset = (val > 0 ? true : false);
                }

                // 2.2.1 : Modbus DB 712 exposes Frequency Deviation "Display Mode" setting for the pump GUI.
                if (SessionData.FirmwareVersion >= new PrinoZa.Versioning.VersionNumber(2, 2, 1))
                {
                    // This gate is separate from the 1.8.6 one above. Firmware from 1.8.6 up to
                    // but not including 2.2.1 therefore loads AutoReset and leaves DisplayMode at
                    // its previous value.
                    val = SessionData.GetRegisterValue(712);
                    SessionData.DeraggerSetting.MotorProtectionSettings.Frequency.DisplayMode = val;
                }
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Used to ensure defaults are accurate after loading current settings from the deragger.
        /// </summary>
        public void CopyValuesToDefaults()
        {
            try
            {
                EnabledDefault = Enable;
                TripDefault = Trip;
                DebounceDefault = Debounce;
                DeviationDefault = Deviation;
                AutoResetDefault = AutoReset;
                // DisplayMode is copied even when the firmware gate skipped its read, so the
                // default then takes the value the property already had.
                DisplayModeDefault = DisplayMode;
            }
            catch (Exception)
            {
            }
        }

    } // end Frequency



    /// <summary>
    /// Motor rated frequency configuration.
    /// </summary>
    /// <remarks>
    /// Note that MotorRatedFrequency and MotorRatedCurrent are separated out from their respective monitors to match
    /// the user guide and to allow for them to be used for cycle automation : 
    ///  "run frequency not within 5% of motor rated frequency for 10 seconds or
    ///   run current 20% greater than motor rated current for 10 seconds then"
    /// </remarks>
    public class MotorRatedFrequency
    {
        // default constructor.
        public MotorRatedFrequency()
        {
        }

        [XmlIgnore]
        public int MotorRatedFrequencyDefault = 500;
        public int MotorRatedFrequencyRangeLo;
        public int MotorRatedFrequencyRangeHi = 99;
        public string MotorRatedFrequencyHelp = "(0-99) Set the Motor rated frequency.";

        /// <summary>
        /// Motor rated frequency value.
        /// </summary>
        public int Hertz { get; set; }


        /// <summary>
        /// Get motor rated frequency settings from connected device.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            try
            {
                // motor rated frequency.
                ushort val = SessionData.GetRegisterValue(166);
                // The register value is stored unscaled.
                SessionData.DeraggerSetting.MotorProtectionSettings.MotorRatedFrequency.Hertz = val;
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Used to ensure defaults are accurate after loading current settings from the deragger.
        /// </summary>
        public void CopyValuesToDefaults()
        {
            try
            {
                MotorRatedFrequencyDefault = Hertz;
            }
            catch (Exception)
            {
            }
        }

    } // end MotorRatedFrequency



    /// <summary>
    /// Under voltage configuration
    /// </summary>
    public class UnderVoltage
    {
        // default constructor.
        public UnderVoltage()
        {
            Enable = false;
            Trip = false;
        }

        [XmlIgnore]
        public int DebounceDefault;
        public int DebounceRangeLo;
        public int DebounceRangeHi = 99;
        public string DebounceHelp = "(0-99s) Time under voltage must \n be present before alarm or trip action.";

        [XmlIgnore]
        public bool EnabledDefault;

        /// <summary>
        /// Level is a percentage below the motor rated voltage, limited to 5-100. The default sits
        /// at the lower bound.
        /// </summary>
        [XmlIgnore]
        public int DeviationDefault = 5;
        public int DeviationRangeLo = 5;
        public int DeviationRangeHi = 100;
        public string DeviationHelp = "Percentage below the motor rated voltage required\n to trigger trip or alarm action ( 5%-100%)";

        [XmlIgnore]
        public bool TripDefault = true;
        public string AlarmHelp = "Device will produce an alarm on under voltage.";
        public string TripHelp = "Device will cause a trip on under voltage.";

        public string EnabledHelp = "Determines whether under voltage protection is enabled.";

        [XmlIgnore]
        public bool AutoResetDefault;
        public string AutoResetHelp = "Whether an auto reset is performed when voltage goes back within range defined.";


        /// <summary>
        /// Flag whether to enable under voltage protection.
        /// </summary>
        public bool Enable {get; set;}

        /// <summary>
        /// Flag whether device causes a trip.
        /// </summary>
        public bool Trip {get; set;}

        /// <summary>
        /// Minimum voltage level.
        /// </summary>
        public int Level {get; set;}

        /// <summary>
        /// Time before under voltage protection is initiated.
        /// </summary>
        public int Debounce {get; set;}

        /// <summary>
        /// Stays false unless firmware 1.8.6 or later supplies register 220.
        /// </summary>
        public bool AutoReset { get; set; }


        /// <summary>
        /// Get voltage settings from connected device.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            try
            {
                ushort val;
                // voltage enable.
                val = SessionData.GetRegisterValue(153);
                SessionData.DeraggerSetting.MotorProtectionSettings.UnderVoltage.Enable = (val > 0 ? true : false);

                // undervoltage debounce.
                val = SessionData.GetRegisterValue(155);
                SessionData.DeraggerSetting.MotorProtectionSettings.UnderVoltage.Debounce = val;

                // voltage threshold.
                val = SessionData.GetRegisterValue(154);
                SessionData.DeraggerSetting.MotorProtectionSettings.UnderVoltage.Level = val;

                // voltage trip.
                val = SessionData.GetRegisterValue(156);
                SessionData.DeraggerSetting.MotorProtectionSettings.UnderVoltage.Trip = (val > 0 ? true : false);

                // voltage auto reset.
                if (SessionData.FirmwareVersion >= new PrinoZa.Versioning.VersionNumber(1, 8, 6))
                {
                    // Register 220 is read only on firmware 1.8.6 or later. Otherwise AutoReset
                    // keeps its previous value.
                    val = SessionData.GetRegisterValue(220);
                    SessionData.DeraggerSetting.MotorProtectionSettings.UnderVoltage.AutoReset = (val > 0 ? true : false);
                }
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Used to ensure defaults are accurate after loading current settings from the deragger.
        /// </summary>
        public void CopyValuesToDefaults()
        {
            try
            {
                EnabledDefault = Enable;
                TripDefault = Trip;
                DebounceDefault = Debounce;
                // Level maps onto DeviationDefault, since the class has no LevelDefault.
                DeviationDefault = Level;
                // AutoResetDefault is copied even on firmware older than 1.8.6, when AutoReset was
                // never read.
                AutoResetDefault = AutoReset;
            }
            catch (Exception)
            {
            }
        }

    } // end UnderVoltage



    /// <summary>
    /// Over voltage configuration.
    /// </summary>
    public class OverVoltage
    {
        // default constructor.
        public OverVoltage()
        {
            Enable = false;
            Trip = false;
        }

        [XmlIgnore]
        public int DebounceDefault;
        public int DebounceRangeLo;
        public int DebounceRangeHi = 99;
        public string DebounceHelp = "(0-99s) Time over voltage must \n be present before alarm or trip action.";

        [XmlIgnore]
        public bool EnabledDefault;

        [XmlIgnore]
        public int DeviationDefault  = 5;
        /// <summary>
        /// The upper limit of 999 is far wider than the 100 allowed for under voltage. The default
        /// of 5 equals the lower bound.
        /// </summary>
        public int DeviationRangeLo = 5;
        public int DeviationRangeHi = 999;
        public string DeviationHelp = "Percentage above the motor rated voltage required\n to trigger trip or alarm action ( 5%-999%)";

        [XmlIgnore]
        public bool TripDefault = true;
        public string AlarmHelp = "Device will produce an alarm on over voltage.";
        public string TripHelp = "Device will cause a trip on over voltage.";

        public string EnabledHelp = "Determines whether over voltage protection is enabled.";

        [XmlIgnore]
        public bool AutoResetDefault;
        public string AutoResetHelp = "Whether an auto reset is performed when voltage goes back within range defined.";


        /// <summary>
        /// Flag whether to enable over voltage protection.
        /// </summary>
        public bool Enable {get;set;}

        /// <summary>
        /// Flag whether device causes a trip.
        /// </summary>
        public bool Trip {get; set;}

        /// <summary>
        /// Maximum voltage level.
        /// </summary>
        public int Level {get; set;}

        /// <summary>
        /// Time before over voltage protection is initiated.
        /// </summary>
        public int Debounce {get; set;}

        /// <summary>
        /// Stays false unless firmware 1.8.6 or later supplies register 217.
        /// </summary>
        public bool AutoReset { get; set; }


        /// <summary>
        /// Get voltage settings from connected device.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            try
            {
                ushort val;
                // voltage enable.
                val = SessionData.GetRegisterValue(157);
                SessionData.DeraggerSetting.MotorProtectionSettings.OverVoltage.Enable = (val > 0 ? true : false);

                // overvoltage debounce.
                val = SessionData.GetRegisterValue(159);
                SessionData.DeraggerSetting.MotorProtectionSettings.OverVoltage.Debounce = val;

                // voltage threshold.
                val = SessionData.GetRegisterValue(158);
                SessionData.DeraggerSetting.MotorProtectionSettings.OverVoltage.Level = val;

                // voltage trip.
                val = SessionData.GetRegisterValue(160);
                SessionData.DeraggerSetting.MotorProtectionSettings.OverVoltage.Trip = (val > 0 ? true : false);

                // voltage auto reset.
                if(SessionData.FirmwareVersion >= new PrinoZa.Versioning.VersionNumber(1,8,6))
                {
                    // Register 217 is read only on firmware 1.8.6 or later. Otherwise AutoReset
                    // keeps its previous value.
                    val = SessionData.GetRegisterValue(217);
                    SessionData.DeraggerSetting.MotorProtectionSettings.OverVoltage.AutoReset = (val > 0 ? true : false);
                }
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Used to ensure defaults are accurate after loading current settings from the deragger.
        /// </summary>
        public void CopyValuesToDefaults()
        {
            try
            {
                EnabledDefault = Enable;
                TripDefault = Trip;
                DebounceDefault = Debounce;
                // Level maps onto DeviationDefault, since the class has no LevelDefault.
                DeviationDefault = Level;
                // AutoResetDefault is copied even on firmware older than 1.8.6, when AutoReset was
                // never read.
                AutoResetDefault = AutoReset;
            }
            catch (Exception)
            {
            }
        }


    } // end OverVoltage


    /// <summary>
    /// Motor rated voltage configuration.
    /// </summary>
    public class MotorRatedVoltage
    {
        // default constructor.
        public MotorRatedVoltage()
        {
        }

        [XmlIgnore] 
        public int MotorRatedVoltageDefault = 240;
        public int MotorRatedVoltageRangeLo;
        public int MotorRatedVoltageRangeHi = 690;
        public string MotorRatedVoltageHelp = "(0-690) Set the Motor rated voltage.";


        /// <summary>
        /// Motor rated voltage value.
        /// </summary>
        public int Volts  { get; set; }


        /// <summary>
        /// Get motor rated voltage settings from connected device.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            try
            {
                // motor rated voltage.
                ushort val = SessionData.GetRegisterValue(152);
                // The register value is stored unscaled.
                SessionData.DeraggerSetting.MotorProtectionSettings.MotorRatedVoltage.Volts = val;
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Used to ensure defaults are accurate after loading current settings from the deragger.
        /// </summary>
        public void CopyValuesToDefaults()
        {
            try
            {
                MotorRatedVoltageDefault = Volts;
            }
            catch (Exception)
            {
            }
        }

    } // end MotorRatedVoltage



    /// <summary>
    /// Voltage ADC configuration.
    /// </summary>
    public class VoltageADC
    {
        // default constructor.
        public VoltageADC()
        {
        }

        /// <summary>
        /// This flag is inverted: true means the voltage ADCs are off.
        /// </summary>
        [XmlIgnore]
        public bool DisabledDefault;

        public string DisabledHelp = "Physically enable/disable Voltage ADCs";


        /// <summary>
        /// Flag whether to disable voltage ADCs.
        /// </summary>
        public bool Disabled  { get; set; }


        /// <summary>
        /// Get voltage ADC settings from connected device.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            try
            {
                // voltage disabled.
                ushort val = SessionData.GetRegisterValue(110);
                // A nonzero value in register 110 sets Disabled to true.
                SessionData.DeraggerSetting.MotorProtectionSettings.VoltageADC.Disabled = (val > 0 ? true : false);
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Used to ensure defaults are accurate after loading current settings from the deragger.
        /// </summary>
        public void CopyValuesToDefaults()
        {
            try
            {
                DisabledDefault = Disabled;
            }
            catch (Exception)
            {
            }
        }

    } // end VoltageADC


    /// <summary>
    /// Virtual EStop trip configuration
    /// </summary>
    public class VirtualEStop
    {
        // default constructor.
        public VirtualEStop()
        {
        }

        /// <summary>
        /// DebounceDefault has no initializer, so it is 0. This class has no debounce range or help
        /// fields.
        /// </summary>
        [XmlIgnore]
        public int DebounceDefault;

        public string HelpTripOrAlarm = "If the virtual E-Stop digital is triggered the device will initiate an alarm or trip depending on this choice.";
        public String HelpTrip = "If the virtual E-Stop digital is triggered this selection will trip the Deragger.";
        public String HelpAlarm = "If the virtual E-Stop digital is triggered this selection will initiate an alarm.";


        /// <summary>
        /// Flag whether device causes an estop trip.
        /// </summary>
        public int TripOrAlarm { get; set; }


        /// <summary>
        /// TripOrAlarmDefault is an auto-property without XmlIgnore, so unlike DebounceDefault it
        /// is written to XML and restored from it.
        /// </summary>
        public int TripOrAlarmDefault { get; set; }


        /// <summary>
        /// Time before virtual E-Stop protection is initiated.
        /// </summary>
        public int Debounce { get; set; }


        /// <summary>
        /// Get settings from connected device.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            try
            {
                ushort val;

                // TripOrAlarm
                val = SessionData.GetRegisterValue(281);
                // The raw register value is stored as an int, not reduced to a bool as Trip is in
                // the other classes, so any value the device returns is kept as read.
                SessionData.DeraggerSetting.MotorProtectionSettings.VirtualEStop.TripOrAlarm = val;

                // Debounce
                val = SessionData.GetRegisterValue(2311);
                // The debounce registers 2311 to 2314 sit apart from the trip-or-alarm registers
                // 281 to 283 and 308. None of these reads is gated by firmware version.
                SessionData.DeraggerSetting.MotorProtectionSettings.VirtualEStop.Debounce = val;
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Used to ensure defaults are accurate after loading current settings from the deragger.
        /// </summary>
        public void CopyValuesToDefaults()
        {
            try
            {
                TripOrAlarmDefault = TripOrAlarm;
                DebounceDefault = Debounce;
            }
            catch (Exception)
            {
            }
        }

    } // end VirtualEStop



    /// <summary>
    /// Virtual Over Temp trip configuration
    /// </summary>
    public class VirtualOverTemp
    {
        // default constructor.
        public VirtualOverTemp()
        {
        }

        [XmlIgnore]
        public int DebounceDefault;

        public string HelpTripOrAlarm = "If the virtual E-Stop digital is triggered the device will initiate an alarm or trip depending on this choice.";
        public String HelpTrip = "If the virtual Over Temp digital is triggered this selection will trip the Deragger.";
        public String HelpAlarm = "If the virtual Over Temp digital is triggered this selection will initiate an alarm.";


        /// <summary>
        /// Flag whether device causes an over temperature trip.
        /// </summary>
        public int TripOrAlarm { get; set; }


        /// <summary>
        /// Serialized like the other TripOrAlarmDefault properties, because it has no XmlIgnore.
        /// </summary>
        public int TripOrAlarmDefault { get; set; }


        /// <summary>
        /// Time before virtual over temperature protection is initiated.
        /// </summary>
        public int Debounce { get; set; }


        /// <summary>
        /// Get settings from connected device.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            try
            {
                ushort val;

                // TripOrAlarm
                val = SessionData.GetRegisterValue(282);
                // Same layout as VirtualEStop: the raw int from register 282, then the debounce
                // from 2312, with no firmware gate.
                SessionData.DeraggerSetting.MotorProtectionSettings.VirtualOverTemp.TripOrAlarm = val;

                // Debounce
                val = SessionData.GetRegisterValue(2312);
                SessionData.DeraggerSetting.MotorProtectionSettings.VirtualOverTemp.Debounce = val;
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Used to ensure defaults are accurate after loading current settings from the deragger.
        /// </summary>
        public void CopyValuesToDefaults()
        {
            try
            {
                TripOrAlarmDefault = TripOrAlarm;
                DebounceDefault = Debounce;
            }
            catch (Exception)
            {
            }
        }

    } // end VirtualOverTemp



    /// <summary>
    /// Virtual Seal Leak trip configuration
    /// </summary>
    public class VirtualSealLeak
    {
        // default constructor.
        public VirtualSealLeak()
        {
        }

        [XmlIgnore]
        public int DebounceDefault;

        public string HelpTripOrAlarm = "If the virtual E-Stop digital is triggered the device will initiate an alarm or trip depending on this choice.";
        public String HelpTrip = "If the virtual Seal Leak digital is triggered this selection will trip the Deragger.";
        public String HelpAlarm = "If the virtual Seal Leak digital is triggered this selection will initiate an alarm.";


        /// <summary>
        /// Flag whether device causes a seal leak trip.
        /// </summary>
        public int TripOrAlarm { get; set; }


        /// <summary>
        /// Serialized like the other TripOrAlarmDefault properties, because it has no XmlIgnore.
        /// </summary>
        public int TripOrAlarmDefault { get; set; }


        /// <summary>
        /// Time before virtual seal leak protection is initiated.
        /// </summary>
        public int Debounce { get; set; }


        /// <summary>
        /// Get settings from connected device.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            try
            {
                ushort val;

                // TripOrAlarm
                val = SessionData.GetRegisterValue(283);
                // Same layout as VirtualEStop: the raw int from register 283, then the debounce
                // from 2313.
                SessionData.DeraggerSetting.MotorProtectionSettings.VirtualSealLeak.TripOrAlarm = val;

                // Debounce
                val = SessionData.GetRegisterValue(2313);
                SessionData.DeraggerSetting.MotorProtectionSettings.VirtualSealLeak.Debounce = val;
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Used to ensure defaults are accurate after loading current settings from the deragger.
        /// </summary>
        public void CopyValuesToDefaults()
        {
            try
            {
                TripOrAlarmDefault = TripOrAlarm;
                DebounceDefault = Debounce;
            }
            catch (Exception)
            {
            }
        }

    } // end VirtualSealLeak


    /// <summary>
    /// Virtual Pressure High trip configuration
    /// </summary>
    public class VirtualPressureHi
    {
        // default constructor.
        public VirtualPressureHi()
        {
        }

        [XmlIgnore]
        public int DebounceDefault;

        public string HelpTripOrAlarm = "If the virtual pressure high digital is triggered the device will initiate an alarm or trip depending on this choice.";


        /// <summary>
        /// Flag whether device causes a pressure high trip.
        /// </summary>
        public int TripOrAlarm { get; set; }


        /// <summary>
        /// Serialized like the other TripOrAlarmDefault properties, because it has no XmlIgnore.
        /// </summary>
        public int TripOrAlarmDefault { get; set; }


        /// <summary>
        /// Time before virtual pressure high protection is initiated.
        /// </summary>
        public int Debounce { get; set; }


        /// <summary>
        /// Get settings from connected device.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            try
            {
                ushort val;

                // TripOrAlarm
                val = SessionData.GetRegisterValue(308);
                // The trip-or-alarm value comes from register 308, outside the 281-283 run used by
                // the other virtual trips, while the debounce stays in sequence at 2314.
                SessionData.DeraggerSetting.MotorProtectionSettings.VirtualPressureHi.TripOrAlarm = val;

                // Debounce
                val = SessionData.GetRegisterValue(2314);
                SessionData.DeraggerSetting.MotorProtectionSettings.VirtualPressureHi.Debounce = val;
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Used to ensure defaults are accurate after loading current settings from the deragger.
        /// </summary>
        public void CopyValuesToDefaults()
        {
            try
            {
                TripOrAlarmDefault = TripOrAlarm;
                DebounceDefault = Debounce;
            }
            catch (Exception)
            {
            }
        }

    } // end VirtualPressureHi

}
