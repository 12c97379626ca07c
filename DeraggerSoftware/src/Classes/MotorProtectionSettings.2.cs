/*
 * Holds the motor protection settings of a deragger. Each class keeps a live value, a default copy
 * marked XmlIgnore, range bounds and help text for one group of settings. Each
 * LoadSessionDataFromDeragger reads fixed register numbers through SessionData.GetRegisterValue.
 * It stores the results in the shared instance at
 * SessionData.DeraggerSetting.MotorProtectionSettings, not in the object it is called on.
 * CopyValuesToDefaults copies this object's own live values into its defaults, so it needs a prior
 * load on that same instance. The last two classes pair a register address with a message, a
 * 16-bit value and a Type.
 */
using System;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace DeraggerSoftware.Classes
{
    /// <summary>
    /// Settings group for one delay register: Delay is the live value and DelayDefault is its
    /// snapshot, with bounds and help text for editing.
    /// </summary>
    public class RunCurrentSampleDelay
    {
        /// <summary>
        /// XmlIgnore keeps the snapshot out of XML output, so an instance built by deserialization
        /// holds the initializer value 5 here until CopyValuesToDefaults runs.
        /// </summary>
        [XmlIgnore]
        public int DelayDefault = 5;
        /// <summary>
        /// The range bounds and help text are public fields without XmlIgnore, so XmlSerializer
        /// writes them out next to the values; loads do not check register values against these
        /// bounds.
        /// </summary>
        public int DelayRangeLo = 0;
        public int DelayRangeHi = 65535;
        public String RunCurrentSampleDelayHelp  = "(0-65535) Serves 2 purposes." + Environment.NewLine +
            "1. Defines the delay after a motor run command after which the current will be sampled for the daily average current logs." + Environment.NewLine + 
            "2. Defines the delay after a motor run command after which anti-ragging cleans can be performed.";
        /// <summary>
        /// Delay has no initializer, so it is 0 until a load or a deserialization sets it.
        /// </summary>
        public int Delay{ get; set; }

        /// <summary>
        /// Reads register 425 and writes it into the SessionData-held RunCurrentSampleDelay, so
        /// calling this on any other instance leaves that instance's Delay unchanged.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            // Any exception from the read is caught and dropped, so on failure Delay keeps its
            // earlier value and the caller gets no sign of it.
            try
            {
                // Power_Control.h File
                // Delay After RUN Command Issued (Measured in Mains Cycles)
                // #define MODBUS_REG_PC_DELAY_AFTER_RUN_CMD_ISSUED 425
                UInt16 register;
                UInt16 registerValue;

                register = 425;
                // registerValue is a UInt16, so the Delay stored here always lies in 0..65535, the
                // same span as DelayRangeLo and DelayRangeHi; for example 250 is stored as 250.
                registerValue = (UInt16)(SessionData.GetRegisterValue(register));
                SessionData.DeraggerSetting.MotorProtectionSettings.RunCurrentSampleDelay.Delay = (UInt16)registerValue;
            }
            catch (System.Exception error)
            {
            }
        }
        /// <summary>
        /// Copies this instance's Delay into DelayDefault; as a plain int copy, later changes to
        /// Delay do not alter the default.
        /// </summary>
        public void CopyValuesToDefaults()
        {
            try
            {
                DelayDefault = this.Delay;
            }
            catch (System.Exception error)
            {
            }
        }
     }
    /// <summary>
    /// Holds the single auto-reset flag of the thermal trip, plus its snapshot and help text.
    /// </summary>
    public class ThermalTrip
    {
        /// <summary>
        /// Has no initializer, so AutoResetDefault starts false.
        /// </summary>
        [XmlIgnore]
        public Boolean AutoResetDefault;
        public String AutoResetHelp = "Whether an auto reset is performed when overload accumulator drops below normal threshold.";
        public Boolean AutoReset { get; set; }
        /// <summary>
        /// Reads register 150 into the SessionData-held ThermalTrip instance; a failed read is
        /// swallowed and leaves AutoReset as it was.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            try
            {
                UInt16 register;
                UInt16 registerValue;

                // Thermal_Trip.h
                // Switch Back on when Accumulator falls below threshold 0 = Disable 1 = Enable
                // #define MODBUS_REG_MPF_THERMAL_TRIP_AUTO_RESET 150
                register = 150;
                registerValue = (UInt16)(SessionData.GetRegisterValue(register));
                // Any nonzero register value becomes true: 1 and 2 both give true, and only 0
                // gives false.
                SessionData.DeraggerSetting.MotorProtectionSettings.ThermalTrip.AutoReset = (registerValue > 0) ? true : false;
            }
            catch (System.Exception error)
            {
            }
        }
        /// <summary>
        /// Snapshots AutoReset into AutoResetDefault on this instance.
        /// </summary>
        public void CopyValuesToDefaults()
        {
            try
            {
                AutoResetDefault = this.AutoReset;
            }
            catch (System.Exception error)
            {
            }
        }
     }
    /// <summary>
    /// Current transformer settings: primary amps, secondary amps and primary turns, each with a
    /// default of 1000, 1 and 1 respectively.
    /// </summary>
    public class CT_Settings
    {
        [XmlIgnore]
        public int PrimaryAmpsDefault = 1000;
        public String PrimaryAmpsHelp = "(1..65535)" + "\n" + "Contact distributor for CT custom settings.";
        /// <summary>
        /// PrimaryAmps spans 1..65535. A register value of 0 is still stored as is, because the
        /// load does no range check.
        /// </summary>
        public int PrimaryAmpsRangeLo = 1;
        public int PrimaryAmpsRangeHi = 65535;
        public int PrimaryAmps { get; set; }

        [XmlIgnore]
        public int SecondaryAmpsDefault = 1;
        public String SecondaryAmpsHelp = "(1..5)" + "\n" + "Contact distributor for CT custom settings.";
        /// <summary>
        /// SecondaryAmps spans only 1..5, but a load stores any 16-bit register value unchanged.
        /// </summary>
        public int SecondaryAmpsRangeLo = 1;
        public int SecondaryAmpsRangeHi = 5;
        public int SecondaryAmps { get; set; }

        [XmlIgnore]
        public int TurnsDefault = 1;
        public String TurnsHelp = "(1..100) Set current transformer primary turns.";
        /// <summary>
        /// Turns spans 1..100 by these bounds.
        /// </summary>
        public int TurnsRangeLo = 1;
        public int TurnsRangeHi = 100;
        public int Turns { get; set; }

        /// <summary>
        /// Reads primary amps from 191, secondary amps from 192, then turns from 190. An exception
        /// stops the remaining reads, so a failure on 192 leaves PrimaryAmps updated but
        /// SecondaryAmps and Turns at their old values.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            try
            {
                UInt16 register;
                UInt16 registerValue;

                // Mode1.h
                // Mode 2 Database Registers
                // PrimaryAmps #define MODBUS_REG_DB_MODE_2_CONFIG_PRIMARY_AMPS 191
                // SecondaryAmps #define MODBUS_REG_DB_MODE_2_CONFIG_SECONDARY_AMPS 192
                register = 191;
                registerValue = (UInt16)(SessionData.GetRegisterValue(register));
                SessionData.DeraggerSetting.MotorProtectionSettings.CTSettings.PrimaryAmps = (UInt16)registerValue;
                register = 192;
                registerValue = (UInt16)(SessionData.GetRegisterValue(register));
                SessionData.DeraggerSetting.MotorProtectionSettings.CTSettings.SecondaryAmps = (UInt16)registerValue;

                // Mode2_Current.h
                // #define MODBUS_REG_DB_MODE_2_CT_GRND_TURNS 190
                register = 190;
                registerValue = (UInt16)(SessionData.GetRegisterValue(register));
                SessionData.DeraggerSetting.MotorProtectionSettings.CTSettings.Turns = (UInt16)registerValue;
            }
            catch (System.Exception error)
            {
            }
        }
        /// <summary>
        /// Snapshots all three live values into their defaults on this instance.
        /// </summary>
        public void CopyValuesToDefaults()
        {
            try
            {
                PrimaryAmpsDefault = this.PrimaryAmps;
                SecondaryAmpsDefault = this.SecondaryAmps;
                TurnsDefault = this.Turns;
            }
            catch (System.Exception error)
            {
            }
        }
     }
    /// <summary>
    /// Frequency deviation protection holds enable and trip flags, a deviation percentage, a
    /// debounce time in seconds and an auto-reset flag. It also holds a Nominal value that neither
    /// method here reads or writes.
    /// </summary>
    public class Frequency
    {
        /// <summary>
        /// Sets both flags false, so Trip starts false even though TripDefault starts true.
        /// </summary>
        public Frequency()
        {
            Enable = false;
            Trip = false;
        }

        /// <summary>
        /// Has no initializer, so EnabledDefault starts false.
        /// </summary>
        [XmlIgnore]
        public Boolean EnabledDefault;
        public String AlarmHelp = "Deragger will produce an alarm on frequency deviation.";
        public String TripHelp = "Deragger will cause a trip on frequency deviation.";
        public String EnabledHelp = "Determines whether frequency deviation protection is enabled.";
        public Boolean Enable { get; set; }
        [XmlIgnore]
        public Boolean TripDefault = true;
        public Boolean Trip { get; set; }

        public int Nominal { get; set; }

        [XmlIgnore]
        public int DeviationDefault = 5;
        /// <summary>
        /// Deviation is a percentage from 5 to 20 by these bounds, and DeviationDefault 5 sits at
        /// the low end.
        /// </summary>
        public int DeviationRangeLo = 5;
        public int DeviationRangeHi = 20;
        public String DeviationHelp = "( 5%-20%) Percentage of frequency deviation required" + "\n" + " to trigger trip or alarm action";
        public int Deviation { get; set; }

        [XmlIgnore]
        public int DebounceDefault = 0;
        /// <summary>
        /// Debounce is in seconds, 0..99, and defaults to 0, meaning no wait before the action.
        /// </summary>
        public int DebounceRangeLo = 0;
        public int DebounceRangeHi = 99;
        public String DebounceHelp = "(0-99s) Time frequency fluctuation must " + "\n" + " be present before alarm or trip action.";
        public int Debounce { get; set; }

        [XmlIgnore]
        public Boolean AutoResetDefault = false;
        public String AutoResetHelp = "Whether an auto reset is performed when frequency goes back within range defined.";
        public Boolean AutoReset { get; set; }

        /// <summary>
        /// Reads enable (165), debounce (168), deviation level (167) and trip (169) in that order.
        /// The auto-reset register 216 is read only when the firmware is new enough.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            try
            {
                UInt16 register;
                UInt16 registerValue;

                // Frequency.h
                // #define MODBUS_REG_FM_FDEV_FUNC_EN 165
                // #define MODBUS_REG_FM_FDEV_DEBOUNCE_TIME 168
                // #define MODBUS_REG_FM_FDEV_DEVIATION_LEVEL 167
                // #define MODBUS_REG_FM_FDEV_TRIP_ENABLE 169
                // #define MODBUS_REG_FM_FDEV_AUTO_RESET 216
                register = 165;
                registerValue = (UInt16)(SessionData.GetRegisterValue(register));
                // Nonzero enables the function; 0 disables it.
                SessionData.DeraggerSetting.MotorProtectionSettings.Frequency.Enable = (registerValue > 0) ? true : false;
                register =  168;
                registerValue = (UInt16)(SessionData.GetRegisterValue(register));
                SessionData.DeraggerSetting.MotorProtectionSettings.Frequency.Debounce = (UInt16)(registerValue);
                register = 167;
                registerValue = (UInt16)(SessionData.GetRegisterValue(register));
                SessionData.DeraggerSetting.MotorProtectionSettings.Frequency.Deviation = (UInt16)(registerValue);
                register = 169;
                registerValue = (UInt16)(SessionData.GetRegisterValue(register));
                SessionData.DeraggerSetting.MotorProtectionSettings.Frequency.Trip = (registerValue > 0) ? true : false;
                // Below firmware 1.8.6, AutoReset is not touched: it keeps its earlier value,
                // false on a new instance, and a later CopyValuesToDefaults copies that value into
                // AutoResetDefault.
                if(SessionData.FirmwareVersion >= new VersionNumber(1, 8, 6))
                {
                    register = 216;
                    registerValue = (UInt16)(SessionData.GetRegisterValue(register));
                    SessionData.DeraggerSetting.MotorProtectionSettings.Frequency.AutoReset = (registerValue > 0) ? true : false;
                }
            }
            catch (System.Exception error)
            {
            }
        }

        /// <summary>
        /// Copies all five live values into their defaults on this instance. Nominal has no default
        /// field and is not copied.
        /// </summary>
        public void CopyValuesToDefaults()
        {
            try
            {
                EnabledDefault = this.Enable;
                TripDefault = this.Trip;
                DebounceDefault = this.Debounce;
                DeviationDefault = this.Deviation;
                AutoResetDefault = this.AutoReset;
            }
            catch (System.Exception error)
            {
            }
        }
    }
    /// <summary>
    /// Holds the motor rated frequency as a single value in Hertz, plus its default, bounds and
    /// help text.
    /// </summary>
    public class MotorRatedFrequency
    {
        [XmlIgnore]
        public int MotorRatedFrequencyDefault = 500;
        public int MotorRatedFrequencyRangeLo = 0;
        public int MotorRatedFrequencyRangeHi = 99;
        public String MotorRatedFrequencyHelp = "(0-99) Set the Motor rated frequency.";
        public int Hertz { get; set; }

        /// <summary>
        /// Reads register 166 into Hertz on the SessionData-held instance; the value is stored as
        /// read, with no scaling.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            try
            {
                UInt16 register;
                UInt16 registerValue;
                // Frequency.h
                // #define MODBUS_REG_FM_FDEV_MOTOR_RATED_FREQ    166
                register = 166;
                registerValue = (UInt16)(SessionData.GetRegisterValue(register));
                SessionData.DeraggerSetting.MotorProtectionSettings.MotorRatedFrequency.Hertz = (UInt16)registerValue;
            }
            catch (System.Exception error)
            {
            }
        }
        /// <summary>
        /// Snapshots Hertz into MotorRatedFrequencyDefault on this instance.
        /// </summary>
        public void CopyValuesToDefaults()
        {
            try
            {
                MotorRatedFrequencyDefault = this.Hertz;
            }
            catch (System.Exception error)
            {
            }
        }
     }
    /// <summary>
    /// Under voltage protection. Level is the threshold, while its default, bounds and help text
    /// carry the Deviation names.
    /// </summary>
    public class UnderVoltage
    {
        /// <summary>
        /// Sets both flags false, so Trip starts false although TripDefault starts true.
        /// </summary>
        public UnderVoltage()
        {
            Enable = false;
            Trip = false;
        }

        [XmlIgnore]
        public Boolean EnabledDefault = false;
        public String AlarmHelp = "Deragger will produce an alarm on under voltage.";
        public String TripHelp = "Deragger will cause a trip on under voltage.";
        public String EnabledHelp = "Determines whether under voltage protection is enabled.";
        public Boolean Enable { get; set; }
        [XmlIgnore]
        public Boolean TripDefault = true;
        public Boolean Trip { get; set; }
        //#define MODBUS_REG_UV_LEVEL 154
        //#define MODBUS_REG_UV_DEBOUNCE_TIME 155
        [XmlIgnore]
        public int DeviationDefault = 5;
        /// <summary>
        /// Level is a percentage of motor rated voltage, from 5 to 100 by these bounds.
        /// </summary>
        public int DeviationRangeLo = 5;
        public int DeviationRangeHi = 100;
        public String DeviationHelp = "( 5%-100%) Percentage of motor rated voltage required" + "\n" + " to trigger trip or alarm action";        
        public int Level { get; set; }

        [XmlIgnore]
        public int DebounceDefault = 0;
        /// <summary>
        /// Debounce is 0..99 seconds and defaults to 0.
        /// </summary>
        public int DebounceRangeLo = 0;
        public int DebounceRangeHi = 99;
        public String DebounceHelp = "(0-99s) Time under voltage must " + "\n" + " be present before alarm or trip action.";
        public int Debounce { get; set; }

        [XmlIgnore]
        public Boolean AutoResetDefault = false;
        public String AutoResetHelp = "Whether an auto reset is performed when voltage goes back within range defined.";
        public Boolean AutoReset { get; set; }

        /// <summary>
        /// Reads enable 153, debounce 155, level 154 and trip 156. Auto-reset 220 is read only for
        /// firmware 1.8.6 or later. An exception skips every read after the one that failed.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            try
            {
                UInt16 register;
                UInt16 registerValue;
                // Under_Voltage.h
                //#define MODBUS_REG_UV_ENABLE               153
                //#define MODBUS_REG_UV_LEVEL                154
                //#define MODBUS_REG_UV_DEBOUNCE_TIME        155
                //#define MODBUS_REG_UV_TRIP                 156
                //#define MODBUS_REG_UV_AUTO_RESET           220
                register = 153;
                registerValue = (UInt16)(SessionData.GetRegisterValue(register));
                SessionData.DeraggerSetting.MotorProtectionSettings.UnderVoltage.Enable = (registerValue > 0) ? true : false;
                register = 155;
                registerValue = (UInt16)(SessionData.GetRegisterValue(register));
                SessionData.DeraggerSetting.MotorProtectionSettings.UnderVoltage.Debounce = (UInt16)(registerValue);
                register = 154;
                registerValue = (UInt16)(SessionData.GetRegisterValue(register));
                SessionData.DeraggerSetting.MotorProtectionSettings.UnderVoltage.Level = (UInt16)(registerValue);
                register = 156;
                registerValue = (UInt16)(SessionData.GetRegisterValue(register));
                SessionData.DeraggerSetting.MotorProtectionSettings.UnderVoltage.Trip = (registerValue > 0) ? true : false;
                // Older firmware leaves AutoReset unchanged, as in Frequency.
                if(SessionData.FirmwareVersion >= new VersionNumber(1, 8, 6))
                {
                    register = 220;
                    registerValue = (UInt16)(SessionData.GetRegisterValue(register));
                    SessionData.DeraggerSetting.MotorProtectionSettings.UnderVoltage.AutoReset = (registerValue > 0) ? true : false;
                }
            }
            catch (System.Exception error)
            {
            }
        }
        /// <summary>
        /// Copies the live values into their defaults on this instance.
        /// </summary>
        public void CopyValuesToDefaults()
        {
            try
            {
                EnabledDefault = this.Enable;
                TripDefault = this.Trip;
                DebounceDefault = this.Debounce;
                // Level is saved into DeviationDefault, the default that goes with Level's bounds
                // and help text.
                DeviationDefault = this.Level;
                AutoResetDefault = this.AutoReset;
            }
            catch (System.Exception error)
            {
            }
        }
     }
    /// <summary>
    /// Over voltage protection uses the same layout as UnderVoltage. Its registers are 157..160 and
    /// 217, and its Level range is wider, 5..999.
    /// </summary>
    public class OverVoltage
    {
        /// <summary>
        /// Sets both flags false, so Trip starts false although TripDefault starts true.
        /// </summary>
        public OverVoltage()
        {
            Enable = false;
            Trip = false;
        }
        [XmlIgnore]
        public Boolean EnabledDefault = false;
        public String AlarmHelp = "Deragger will produce an alarm on over voltage.";
        public String TripHelp = "Deragger will cause a trip on over voltage.";
        public String EnabledHelp = "Determines whether over voltage protection is enabled.";
        public Boolean Enable { get; set; }
        [XmlIgnore]
        public Boolean TripDefault = true;
        public Boolean Trip { get; set; }
        //#define MODBUS_REG_OV_LEVEL                158
        //#define MODBUS_REG_OV_DEBOUNCE_TIME        159
        [XmlIgnore]
        public int DeviationDefault = 5;
        public int DeviationRangeLo = 5;
        /// <summary>
        /// Level can reach 999 percent here, against 100 for under voltage.
        /// </summary>
        public int DeviationRangeHi = 999;
        public String DeviationHelp = "( 5%-999%) Percentage of motor rated voltage required" + "\n" + " to trigger trip or alarm action";        
        public int Level { get; set; }

        [XmlIgnore]
        public int DebounceDefault = 0;
        public int DebounceRangeLo = 0;
        public int DebounceRangeHi = 99;
        public String DebounceHelp = "(0-99s) Time over voltage must " + "\n" + " be present before alarm or trip action.";
        public int Debounce { get; set; }

        [XmlIgnore]
        public Boolean AutoResetDefault = false;
        public String AutoResetHelp = "Whether an auto reset is performed when voltage goes back within range defined.";
        public Boolean AutoReset { get; set; }

        /// <summary>
        /// Reads enable 157, debounce 159, level 158 and trip 160 into the SessionData-held
        /// OverVoltage instance.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            try
            {
                UInt16 register;
                UInt16 registerValue;

                // Over_Voltage.h
                //#define MODBUS_REG_OV_ENABLE               157
                //#define MODBUS_REG_OV_LEVEL                158
                //#define MODBUS_REG_OV_DEBOUNCE_TIME        159
                //#define MODBUS_REG_OV_TRIP                 160
                //#define MODBUS_REG_OV_AUTO_RESET           217
                register = 157;
                registerValue = (UInt16)(SessionData.GetRegisterValue(register));
                SessionData.DeraggerSetting.MotorProtectionSettings.OverVoltage.Enable = (registerValue > 0) ? true : false;
                register = 159;
                registerValue = (UInt16)(SessionData.GetRegisterValue(register));
                SessionData.DeraggerSetting.MotorProtectionSettings.OverVoltage.Debounce = (UInt16)(registerValue);
                register = 158;
                registerValue = (UInt16)(SessionData.GetRegisterValue(register));
                SessionData.DeraggerSetting.MotorProtectionSettings.OverVoltage.Level = (UInt16)(registerValue);
                register = 160;
                registerValue = (UInt16)(SessionData.GetRegisterValue(register));
                SessionData.DeraggerSetting.MotorProtectionSettings.OverVoltage.Trip = (registerValue > 0) ? true : false;
                // Register 217 is read only from firmware 1.8.6 upward; older firmware leaves
                // AutoReset as it was.
                if(SessionData.FirmwareVersion >= new VersionNumber(1, 8, 6))
                {
                    register = 217;
                    registerValue = (UInt16)(SessionData.GetRegisterValue(register));
                    SessionData.DeraggerSetting.MotorProtectionSettings.OverVoltage.AutoReset = (registerValue > 0) ? true : false;
                }
            }
            catch (System.Exception error)
            {
            }
        }
        /// <summary>
        /// Copies the live values into their defaults on this instance.
        /// </summary>
        public void CopyValuesToDefaults()
        {
            try
            {
                EnabledDefault = this.Enable;
                TripDefault = this.Trip;
                DebounceDefault = this.Debounce;
                // As in UnderVoltage, Level goes into DeviationDefault.
                DeviationDefault = this.Level;
                AutoResetDefault = this.AutoReset;
            }
            catch (System.Exception error)
            {
            }
        }
     }
    /// <summary>
    /// Holds the motor rated voltage, 0..690 volts by its bounds, with a default of 240.
    /// </summary>
    public class MotorRatedVoltage
    {
        [XmlIgnore]
        public int MotorRatedVoltageDefault = 240;
        public int MotorRatedVoltageRangeLo = 0;
        public int MotorRatedVoltageRangeHi = 690;
        public String MotorRatedVoltageHelp = "(0-690) Set the Motor rated voltage.";
        public int Volts { get; set; }

        /// <summary>
        /// Reads register 152 into Volts on the SessionData-held instance, with no scaling or range
        /// check.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            try
            {
                UInt16 register;
                UInt16 registerValue;
                //#define MODBUS_REG_UV_MOTOR_RATED_VOLTS    152
                register = 152;
                registerValue = (UInt16)(SessionData.GetRegisterValue(register));
                SessionData.DeraggerSetting.MotorProtectionSettings.MotorRatedVoltage.Volts = (UInt16)registerValue;
            }
            catch (System.Exception error)
            {
            }
        }
        /// <summary>
        /// Snapshots Volts into MotorRatedVoltageDefault on this instance.
        /// </summary>
        public void CopyValuesToDefaults()
        {
            try
            {
                MotorRatedVoltageDefault = this.Volts;
            }
            catch (System.Exception error)
            {
            }
        }
     }
    /// <summary>
    /// Holds one flag that records whether voltage ADC conversion is switched off.
    /// </summary>
    public class VoltageADC
    {
        [XmlIgnore]
        public Boolean DisabledDefault = false;
        public String DisabledHelp = "Physically enable/disable Voltage ADCs";
        public Boolean Disabled { get; set; }

        public void LoadSessionDataFromDeragger()
        {
            try
            {
                UInt16 register;
                UInt16 registerValue;
                //#define MODBUS_REG_ADC_VOLT_CONVERSION_DISABLE 110
                register = 110;
                registerValue = (UInt16)(SessionData.GetRegisterValue(register));
                // Nonzero in register 110 makes Disabled true. True here means off, the opposite
                // sense of the Enable flags in the other classes.
                SessionData.DeraggerSetting.MotorProtectionSettings.VoltageADC.Disabled = (registerValue > 0) ? true : false;
            }
            catch (System.Exception error)
            {
            }
        }
        /// <summary>
        /// Snapshots Disabled into DisabledDefault on this instance.
        /// </summary>
        public void CopyValuesToDefaults()
        {
            try
            {
                DisabledDefault = this.Disabled;
            }
            catch (System.Exception error)
            {
            }
        }
     }
    /// <summary>
    /// Stores the register value as a raw number, not as a flag; nothing here maps its values to
    /// trip or alarm.
    /// </summary>
    public class VirtualEStop
    {
        public int TripOrAlarm { get; set; }
        /// <summary>
        /// Unlike the other default members, TripOrAlarmDefault is a property without XmlIgnore, so
        /// XmlSerializer includes it in output.
        /// </summary>
        public int TripOrAlarmDefault { get; set; }


        /// <summary>
        /// Reads register 281 into the SessionData-held VirtualEStop instance as a 16-bit number.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            try
            {
                UInt16 register;
                UInt16 registerValue;
                //#define MODBUS_REG_SV_VIRTUAL_ESTOP_FUNC_CFG 281
                register = 281;
                registerValue = (UInt16)(SessionData.GetRegisterValue(register));
                SessionData.DeraggerSetting.MotorProtectionSettings.VirtualEStop.TripOrAlarm = (UInt16)registerValue;
            }
            catch (System.Exception error)
            {
            }
        }
        /// <summary>
        /// Copies TripOrAlarm into TripOrAlarmDefault on this instance.
        /// </summary>
        public void CopyValuesToDefaults()
        {
            try
            {
                TripOrAlarmDefault = this.TripOrAlarm;
            }
            catch (System.Exception error)
            {
            }
        }
     }
    /// <summary>
    /// Same layout as VirtualEStop, but it reads register 282; its default is a serialized property
    /// as well.
    /// </summary>
    public class VirtualOverTemp
    {
        public int TripOrAlarm { get; set; }
        public int TripOrAlarmDefault { get; set; }

        /// <summary>
        /// Stores register 282 unchanged in TripOrAlarm of the SessionData-held instance.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            try
            {
                UInt16 register;
                UInt16 registerValue;
                //#define MODBUS_REG_SV_VIRTUAL_OVERTEMP_FUNC_CFG 282
                register = 282;
                registerValue = (UInt16)(SessionData.GetRegisterValue(register));
                SessionData.DeraggerSetting.MotorProtectionSettings.VirtualOverTemp.TripOrAlarm = (UInt16)registerValue;
            }
            catch (System.Exception error)
            {
            }
        }
        /// <summary>
        /// Copies TripOrAlarm into TripOrAlarmDefault on this instance.
        /// </summary>
        public void CopyValuesToDefaults()
        {
            try
            {
                TripOrAlarmDefault = this.TripOrAlarm;
            }
            catch (System.Exception error)
            {
            }
        }
 }
    /// <summary>
    /// Same layout again, reading register 283.
    /// </summary>
    public class VirtualSealLeak
    {
        public int TripOrAlarm { get; set; }
        public int TripOrAlarmDefault { get; set; }

        /// <summary>
        /// Stores register 283 unchanged in TripOrAlarm of the SessionData-held instance.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            try
            {
                UInt16 register;
                UInt16 registerValue;
                //#define MODBUS_REG_SV_VIRTUAL_SEALLEAK_FUNC_CFG 283
                register = 283;
                registerValue = (UInt16)(SessionData.GetRegisterValue(register));
                SessionData.DeraggerSetting.MotorProtectionSettings.VirtualSealLeak.TripOrAlarm = (UInt16)registerValue;
            }
            catch (System.Exception error)
            {
            }
        }
        /// <summary>
        /// Copies TripOrAlarm into TripOrAlarmDefault on this instance.
        /// </summary>
        public void CopyValuesToDefaults()
        {
            try
            {
                TripOrAlarmDefault = this.TripOrAlarm;
            }
            catch (System.Exception error)
            {
            }
        }
 }
    /// <summary>
    /// Describes one register transfer: address, error message text, a 16-bit value and a Type.
    /// RegisterRead has the same layout.
    /// </summary>
    public class RegisterWrite
    {
        /// <summary>
        /// A parameterless constructor lets the type be built with object initializers or by
        /// XmlSerializer, which requires one.
        /// </summary>
        public RegisterWrite()
        {
        }
        /// <summary>
        /// Copies the four arguments into the properties as given, with no checks, so null strings
        /// or types are kept.
        /// </summary>
        public RegisterWrite(UInt16 _registerAddress, String _errorMessage, UInt16 _sessionData, Type _dataType)
        {
            RegisterAddress = _registerAddress;
            ErrorMessage = _errorMessage;
            SessionData = _sessionData;
            DataType = _dataType;
        }
        public UInt16 RegisterAddress { get; set; }
        public String ErrorMessage { get; set; }
        /// <summary>
        /// Inside this class the simple name SessionData refers to this property, not to the
        /// SessionData class used by the settings classes.
        /// </summary>
        public UInt16 SessionData { get; set; }
        public Type DataType { get; set; }
    }

    /// <summary>
    /// Same four properties and the same two constructors as RegisterWrite.
    /// </summary>
    public class RegisterRead
    {
        public RegisterRead()
        {
        }
        /// <summary>
        /// Copies the four arguments into the properties unchanged, as in RegisterWrite.
        /// </summary>
        public RegisterRead(UInt16 _registerAddress, String _errorMessage, UInt16 _sessionData, Type _dataType)
        {
            RegisterAddress = _registerAddress;
            ErrorMessage = _errorMessage;
            SessionData = _sessionData;
            DataType = _dataType;
        }
        public UInt16 RegisterAddress { get; set; }
        public String ErrorMessage { get; set; }
        /// <summary>
        /// Here too the property hides the SessionData class name inside this class.
        /// </summary>
        public UInt16 SessionData { get; set; }
        public Type DataType { get; set; }
    }
}
