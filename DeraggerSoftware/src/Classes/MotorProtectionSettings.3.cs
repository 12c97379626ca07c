/*
 * Holds a deragger's motor protection settings, loads them from device registers and keeps a
 * snapshot of them as defaults. MotorProtectionSettings owns 17 settings objects and passes each
 * of its two calls to all of them in the same sequence. LoadSessionDataFromDeragger reads
 * registers through SessionData.GetRegisterValue into the live values, and CopyValuesToDefaults
 * then copies those live values into the Default fields. Each settings class shown here keeps its
 * range limits and help text next to its values. The Default fields are marked XmlIgnore, so XML
 * serialization writes the values, ranges and help strings but not the defaults.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace DeraggerSoftware.Classes
{
    /// <summary>
    /// Root of the motor protection group. Each public field is created inline, so none of the 17
    /// is null after construction unless a caller assigns null to it.
    /// </summary>
    [Serializable]
    public class MotorProtectionSettings
    {
        public PhaseLoss PhaseLoss = new PhaseLoss();
        public CurrentImbalance CurrentImbalance = new CurrentImbalance();
        public OverCurrent OverCurrent = new OverCurrent();
        public UnderCurrent UnderCurrent = new UnderCurrent();
        public MotorRatedCurrent MotorRatedCurrent = new MotorRatedCurrent();
        public RunCurrentSampleDelay RunCurrentSampleDelay = new RunCurrentSampleDelay();
        public CT_Settings CTSettings = new CT_Settings();
        public ThermalTrip ThermalTrip = new ThermalTrip();
        public Frequency Frequency = new Frequency();
        public MotorRatedFrequency MotorRatedFrequency = new MotorRatedFrequency();
        public UnderVoltage UnderVoltage = new UnderVoltage();
        public OverVoltage OverVoltage = new OverVoltage();
        public MotorRatedVoltage MotorRatedVoltage = new MotorRatedVoltage();
        public VoltageADC VoltageADC = new VoltageADC();
        public VirtualEStop VirtualEStop = new VirtualEStop();
        public VirtualOverTemp VirtualOverTemp = new VirtualOverTemp();
        public VirtualSealLeak VirtualSealLeak = new VirtualSealLeak();
        
        

        /// <summary>
        /// Each child reads its registers and writes into the object reached through
        /// SessionData.DeraggerSetting.MotorProtectionSettings rather than into this object. The
        /// load only refreshes this instance when this instance is the one held by SessionData.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            UnderCurrent.LoadSessionDataFromDeragger();
            OverCurrent.LoadSessionDataFromDeragger();
            MotorRatedCurrent.LoadSessionDataFromDeragger();
            RunCurrentSampleDelay.LoadSessionDataFromDeragger();
            CTSettings.LoadSessionDataFromDeragger();
            ThermalTrip.LoadSessionDataFromDeragger();
            UnderVoltage.LoadSessionDataFromDeragger();
            OverVoltage.LoadSessionDataFromDeragger();
            MotorRatedVoltage.LoadSessionDataFromDeragger();
            Frequency.LoadSessionDataFromDeragger();
            MotorRatedFrequency.LoadSessionDataFromDeragger();
            VoltageADC.LoadSessionDataFromDeragger();
            CurrentImbalance.LoadSessionDataFromDeragger();
            PhaseLoss.LoadSessionDataFromDeragger();
            VirtualEStop.LoadSessionDataFromDeragger();
            VirtualOverTemp.LoadSessionDataFromDeragger();
            VirtualSealLeak.LoadSessionDataFromDeragger();
        }

        /// <summary>
        /// Run this after LoadSessionDataFromDeragger so the defaults capture the values just read
        /// from the device. If it runs first, the defaults take whatever values the objects already
        /// held.
        /// </summary>
        public void CopyValuesToDefaults()
        {
            UnderCurrent.CopyValuesToDefaults();
            OverCurrent.CopyValuesToDefaults();
            MotorRatedCurrent.CopyValuesToDefaults();
            RunCurrentSampleDelay.CopyValuesToDefaults();
            CTSettings.CopyValuesToDefaults();
            ThermalTrip.CopyValuesToDefaults();
            UnderVoltage.CopyValuesToDefaults();
            OverVoltage.CopyValuesToDefaults();
            MotorRatedVoltage.CopyValuesToDefaults();
            Frequency.CopyValuesToDefaults();
            MotorRatedFrequency.CopyValuesToDefaults();
            VoltageADC.CopyValuesToDefaults();
            CurrentImbalance.CopyValuesToDefaults();
            PhaseLoss.CopyValuesToDefaults();
            VirtualEStop.CopyValuesToDefaults();
            VirtualOverTemp.CopyValuesToDefaults();
            VirtualSealLeak.CopyValuesToDefaults();
        }
    }


    /// <summary>
    /// Phase loss settings: an enable flag, a trip flag (set means trip, clear means alarm, going
    /// by the help text), a deviation percentage, a debounce time in seconds and an auto-reset
    /// flag.
    /// </summary>
    public class PhaseLoss
    {
     
        public PhaseLoss()
        {
            _enable = false;
            _trip = false;
        }
        /// <summary>
        /// Never assigned, so it stays 0, which matches the lower bound of 0 seconds in
        /// DebounceHelp.
        /// </summary>
        public int DebounceRangeLo;

        /// <summary>
        /// XmlSerializer skips every field marked XmlIgnore. After deserialization these defaults
        /// come from the field initializers or the constructor, not from the file.
        /// </summary>
        [XmlIgnore]
        public bool EnabledDefault;
        [XmlIgnore]
        public bool AutoResetDefault;
        private bool _enable;
        private bool _trip;
        private int _deviation;
        private int _debounce;

        [XmlIgnore]
        public int DebounceDefault = 3;

        public int DebounceRangeHi = 99;

        /// <summary>
        /// Public and not ignored, so help strings and range limits are written to XML along with
        /// the values.
        /// </summary>
        public string DebounceHelp = "(0-99s) Time voltage deviation must \n be present before alarm or trip action.";

        [XmlIgnore]
        public int DeviationDefault = 1000;

        public int DeviationRangeLo = 1;

        public int DeviationRangeHi = 6900;

        public string DeviationHelp = "( 1%-6900%) percentage deviation of average line \n voltage setpoint required to trigger trip or alarm action";

        [XmlIgnore]
        public bool TripDefault = true;

        public string AlarmHelp = "Deragger will produce an alarm on phase loss.";

        public string TripHelp = "Deragger will cause a trip on phase loss.";

        public string EnabledHelp = "Determines whether phase loss protection is enabled.";
      
        public string AutoResetHelp = "Whether an auto reset is performed when phase loss is restored.";

        public bool Enable
        {
            get { return _enable; }
            set { _enable = value; }
        }

        public bool Trip
        {
            get { return _trip; }
            set { _trip = value; }
        }

        public int Deviation
        {
            get { return _deviation; }
            set { _deviation = value; }
        }

        public int Debounce
        {
            get { return _debounce; }
            set { _debounce = value; }
        }

        public bool AutoReset { get; set; }

        /// <summary>
        /// The order of register reads here does not follow the register numbers. Each value is
        /// written as soon as its register is read.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            // An exception anywhere in the block is caught and dropped. Properties set before the
            // failure keep their new values, and the rest keep their previous ones.
            try
            {
                ushort register = 161;
                ushort data = SessionData.GetRegisterValue(register);
                // Any nonzero register value counts as enabled: 0 gives false, and 1 or 2 both
                // give true.
                SessionData.DeraggerSetting.MotorProtectionSettings.PhaseLoss.Enable = data > 0 ? true : false;

                register = 163;
                data = SessionData.GetRegisterValue(register);
                // The ushort widens to int, so Debounce ends up between 0 and 65535. No check
                // against DebounceRangeLo or DebounceRangeHi is made here.
                SessionData.DeraggerSetting.MotorProtectionSettings.PhaseLoss.Debounce = data;

                register = 162;
                data = SessionData.GetRegisterValue(register);
                SessionData.DeraggerSetting.MotorProtectionSettings.PhaseLoss.Deviation = data;

                register = 164;
                data = SessionData.GetRegisterValue(register);
                SessionData.DeraggerSetting.MotorProtectionSettings.PhaseLoss.Trip = data > 0 ? true : false;

                // AutoReset is only read for firmware 1.8.6 or later. On older firmware it keeps
                // its previous value, which is false on a new object.
                if (SessionData.FirmwareVersion >= new VersionNumber(1, 8, 6))
                {
                    register = 218;
                    data = SessionData.GetRegisterValue(register);
                    SessionData.DeraggerSetting.MotorProtectionSettings.PhaseLoss.AutoReset = data > 0 ? true : false;
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Copies the live values into the XmlIgnore defaults, including AutoReset even when the
        /// firmware gate skipped reading it.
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
            }
            catch (Exception ex)
            {

            }
        }
    }

    /// <summary>
    /// Current imbalance settings with the same layout as PhaseLoss but no auto-reset flag. Its
    /// deviation range is 5 to 100 percent, with a default of 40.
    /// </summary>
    public class CurrentImbalance
    {
        public CurrentImbalance()
        {
            Enable = false;
            Trip = false;
        }
        public int DebounceRangeLo;

        [XmlIgnore]
        public bool EnabledDefault;

        [XmlIgnore]
        public int DebounceDefault = 3;

        public int DebounceRangeHi = 99;

        public string DebounceHelp = "(0-99s) Time current imbalance must \n be present before alarm or trip action.";

        [XmlIgnore]
        public int DeviationDefault = 40;

        public int DeviationRangeLo = 5;

        public int DeviationRangeHi = 100;

        public string DeviationHelp = "( 5%-100%) imbalance percentage setpoint required \n to trigger trip or alarm action";

        [XmlIgnore]
        public bool TripDefault = true;

        public string AlarmHelp = "Deragger will produce an alarm on current imbalance.";

        public string TripHelp = "Deragger will cause a trip on current imbalance.";

        public string EnabledHelp = "Determines whether current imbalance protection is enabled.";

        public bool Enable { get; set; }

        public bool Trip { get; set; }

        public int Deviation { get; set; }

        public int Debounce { get; set; }

        /// <summary>
        /// Reads from registers 136 to 139: the enable and trip flags are true on any nonzero
        /// value, and debounce and deviation are copied unchanged from their ushort register
        /// values.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            try
            {
                ushort register = 136;
                ushort data = SessionData.GetRegisterValue(register);
                SessionData.DeraggerSetting.MotorProtectionSettings.CurrentImbalance.Enable = data > 0 ? true : false;

                register = 138;
                data = SessionData.GetRegisterValue(register);
                SessionData.DeraggerSetting.MotorProtectionSettings.CurrentImbalance.Debounce = data;

                register = 137;
                data = SessionData.GetRegisterValue(register);
                SessionData.DeraggerSetting.MotorProtectionSettings.CurrentImbalance.Deviation = data;

                register = 139;
                data = SessionData.GetRegisterValue(register);
                SessionData.DeraggerSetting.MotorProtectionSettings.CurrentImbalance.Trip = data > 0 ? true : false;
            }
            catch (Exception ex)
            {

            }
        }

        public void CopyValuesToDefaults()
        {
            try
            {
                EnabledDefault = Enable;
                TripDefault = Trip;
                DebounceDefault = Debounce;
                DeviationDefault = Deviation;
            }
            catch (Exception ex)
            {

            }
        }
    }

    /// <summary>
    /// Over current settings. The threshold is stored in Level, a percentage of motor rated
    /// current, while its default and range keep the Deviation names used by the other classes.
    /// </summary>
    public class OverCurrent
    {
        public OverCurrent()
        {
            Enable = false;
            Trip = false;
        }
        public int DebounceRangeLo;

        [XmlIgnore]
        public bool EnabledDefault;

        [XmlIgnore]
        public int DebounceDefault = 3;

        public int DebounceRangeHi = 99;

        public string DebounceHelp = "(0-99s) Time over current must \n be present before alarm or trip action.";

        [XmlIgnore]
        public int DeviationDefault = 400;

        public int DeviationRangeLo = 50;

        public int DeviationRangeHi = 1000;

        public string DeviationHelp = "( 50%-1000%) Percentage of motor rated current required\n to trigger trip or alarm action";

        [XmlIgnore]
        public bool TripDefault = true;

        public string AlarmHelp = "Deragger will produce an alarm on over current.";

        public string TripHelp = "Deragger will cause a trip on over current.";

        public string EnabledHelp = "Determines whether over current protection is enabled.";

        public bool Enable { get; set; }

        public bool Trip { get; set; }

        public int Level { get; set; }

        public int Debounce { get; set; }

        /// <summary>
        /// Reads from registers 140 to 143: flags are true on any nonzero value, and Level and
        /// Debounce are copied unchanged from their ushort register values.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            try
            {
                ushort register = 140;
                ushort data = SessionData.GetRegisterValue(register);
                SessionData.DeraggerSetting.MotorProtectionSettings.OverCurrent.Enable = data > 0 ? true : false;

                register = 142;
                data = SessionData.GetRegisterValue(register);
                SessionData.DeraggerSetting.MotorProtectionSettings.OverCurrent.Debounce = data;

                register = 141;
                data = SessionData.GetRegisterValue(register);
                SessionData.DeraggerSetting.MotorProtectionSettings.OverCurrent.Level = data;

                register = 143;
                data = SessionData.GetRegisterValue(register);
                SessionData.DeraggerSetting.MotorProtectionSettings.OverCurrent.Trip = data > 0 ? true : false;
            }
            catch (Exception ex)
            {

            }
        }

        public void CopyValuesToDefaults()
        {
            try
            {
                EnabledDefault = Enable;
                TripDefault = Trip;
                DebounceDefault = Debounce;
                // Level is copied into DeviationDefault, so the default field name differs from
                // the live property name here.
                DeviationDefault = Level;
            }
            catch (Exception ex)
            {

            }
        }
    }

    /// <summary>
    /// Under current settings, built like OverCurrent with Level as the percentage of motor rated
    /// current. Its range is 5 to 100 percent.
    /// </summary>
    public class UnderCurrent
    {
        public UnderCurrent()
        {
            Enable = false;
            Trip = false;
        }

        /// <summary>
        /// Has no initializer, so it starts at 0, unlike the default of 3 in the other protection
        /// classes.
        /// </summary>
        [XmlIgnore]
        public int DebounceDefault;

        public int DebounceRangeLo;

        [XmlIgnore]
        public bool EnabledDefault;

        public int DebounceRangeHi = 99;

        public string DebounceHelp = "(0-99s) Time under current must \n be present before alarm or trip action.";

        [XmlIgnore]
        public int DeviationDefault = 5;

        public int DeviationRangeLo = 5;

        public int DeviationRangeHi = 100;

        public string DeviationHelp = "( 5%-100%) Percentage of motor rated current required\n to trigger trip or alarm action";

        [XmlIgnore]
        public bool TripDefault = true;

        public string AlarmHelp = "Deragger will produce an alarm on under current.";

        public string TripHelp = "Deragger will cause a trip on under current.";

        public string EnabledHelp = "Determines whether under current protection is enabled.";

        public bool Enable { get; set; }

        public bool Trip { get; set; }

        public int Level { get; set; }

        public int Debounce { get; set; }

        /// <summary>
        /// Reads from registers 144 to 147. An exception part way through leaves any later
        /// properties at their previous values.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            try
            {
                ushort register = 144;
                ushort data = SessionData.GetRegisterValue(register);
                SessionData.DeraggerSetting.MotorProtectionSettings.UnderCurrent.Enable = data > 0 ? true : false;

                register = 146;
                data = SessionData.GetRegisterValue(register);
                SessionData.DeraggerSetting.MotorProtectionSettings.UnderCurrent.Debounce = data;

                register = 145;
                data = SessionData.GetRegisterValue(register);
                SessionData.DeraggerSetting.MotorProtectionSettings.UnderCurrent.Level = data;

                register = 147;
                data = SessionData.GetRegisterValue(register);
                SessionData.DeraggerSetting.MotorProtectionSettings.UnderCurrent.Trip = data > 0 ? true : false;
            }
            catch (Exception ex)
            {

            }
        }

        public void CopyValuesToDefaults()
        {
            try
            {
                EnabledDefault = Enable;
                TripDefault = Trip;
                DebounceDefault = Debounce;
                DeviationDefault = Level;
            }
            catch (Exception ex)
            {

            }
        }
    }

    /// <summary>
    /// Motor rated current in amps. It has no enable or trip flags, only a value with a range of 0
    /// to 900 and a default of 250.
    /// </summary>
    public class MotorRatedCurrent
    {

        public int MotorRatedCurrentRangeLo;

        [XmlIgnore]
        public int MotorRatedCurrentDefault = 250;

        public int MotorRatedCurrentRangeHi = 900;

        public string MotorRatedCurrentHelp = "(0-900) Set the Motor rated current.";

        public int Amps { get; set; }

        /// <summary>
        /// Reads register 135 into Amps on the object held by SessionData. A register value above
        /// 900 is stored as read, since no range check is made here.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            try
            {
                ushort register = 135;
                ushort data = SessionData.GetRegisterValue(register);
                SessionData.DeraggerSetting.MotorProtectionSettings.MotorRatedCurrent.Amps = data;
            }
            catch (Exception ex)
            {

            }
        }

        public void CopyValuesToDefaults()
        {
            try
            {
                // Overwrites the initial default of 250 with whatever Amps holds, which is 0 if
                // nothing was loaded.
                MotorRatedCurrentDefault = Amps;
            }
            catch (Exception ex)
            {

            }
        }
    }
}
