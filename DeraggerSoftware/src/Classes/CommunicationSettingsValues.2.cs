/*
 * Holds the Deragger's Modbus and RS485 communication settings, together with a default value,
 * help text and allowed range for each setting. LoadSessionDataFromDeragger reads holding
 * registers 300 to 306 and 278 to 280 through SessionData.GetRegisterValue. It writes the results
 * into the instance reached through SessionData.DeraggerSetting.CommunicationSettingsValues.
 * CopyValuesToDefaults then snapshots this instance's current property values into the Default
 * fields so they can be restored later. The Default fields are marked XmlIgnore and left out of
 * XML serialization, while the setting properties, help strings and range fields are written out.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using System.Windows.Forms;


namespace DeraggerSoftware.Classes
{
    /// <summary>
    /// Contains the values loaded from the Deragger.
    /// This class also adds help associated with the fields.
    /// </summary>
    public class CommunicationSettingsValues
    {
        /// <summary>
        /// Default fields start with these initializers and are replaced by CopyValuesToDefaults.
        /// Because XmlIgnore keeps them out of XML, a deserialized object carries only these
        /// initial values for them.
        /// </summary>
        [XmlIgnore]
        public int ParityDefault = 0;

        [XmlIgnore]
        public int ModbusTimeoutModeDefault = 0;

        /// <summary>
        /// -1 cannot come from a register read, since registers are 16-bit unsigned (0-65535). So
        /// BaudRate, Parity and RS485TerminationEnabled read as -1 until a load fills them, while
        /// the other properties start at 0 or false.
        /// </summary>
        public CommunicationSettingsValues()
        {
            BaudRate = -1;

            Parity = -1;

            RS485TerminationEnabled = -1;
        }
        //----

        [XmlIgnore]
        public bool ModbusEnableDefault = true;

        /// <summary>
        /// Help strings and range fields have no XmlIgnore, so as public fields they are written
        /// and read by XmlSerializer along with the setting values.
        /// </summary>
        public string ModbusEnableHelp = "Determines whether the Deragger will respond to Modbus communication requests.";


        [XmlIgnore]
        public int BaudRateDefault = 7;

        public string BaudRateHelp = "Sets the baudrate for the Deragger modbus communications.";



        public string ParityHelp = "Sets the parity for the Deragger modbus communications.";


        [XmlIgnore]
        public int TimeoutDefault = 5;

        public string TimeoutHelp = "(1-65535s) The timeout in seconds if Modbus comms timeouts are enabled.";

        /// <summary>
        /// The timeout bounds repeat the help text; 65535 is also the largest value one 16-bit
        /// register can hold.
        /// </summary>
        public int TimeoutRangeLo = 1;

        public int TimeoutRangeHi = 65535;

        [XmlIgnore]
        public bool TimeoutEnableDefault = true;

        public string TimeoutEnableHelp = "Determines whether Modbus comms timeouts are enabled.";

        [XmlIgnore]
        public int RS485TerminationEnabledDefault = 1;

        public string RS485TerminationEnabledHelp = "Determines whether RS485 comms is terminated.";

        [XmlIgnore]
        public int AddressDefault = 1;

        public string AddressHelp = "(1-247) Sets the network address for the Deragger.";

        /// <summary>
        /// 1-247 is the Modbus slave address range; 0 is the Modbus broadcast address and is
        /// excluded.
        /// </summary>
        public int AddressRangeLo = 1;
        public int AddressRangeHi = 247;

        [XmlIgnore]
        public int ModbusTimeoutTripOrAlarmDefault = 1;

        public string ModbusTimeoutTripOrAlarmHelp = "If the timeout mode set to trip/alarm this determines which option.";

        [XmlIgnore]
        public int ModbusTimeoutAutoResetDefault = 1;

        public string ModbusTimeoutAutoResetHelp = "If set the trip will reset if comms is re-established.";


        /// <summary>
        /// These three help strings describe the choices for ModbusTimeoutMode.
        /// ModbusTimeoutTripOrAlarm and ModbusTimeoutAutoReset refine the trip/alarm and Pump OFF
        /// modes as their own help text says.
        /// </summary>
        public string ModbusTimeoutModeAlarmOrTripHelp = "This mode will cause an alarm or trip to be generated on a modbus timeout";

        public string ModbusTimeoutModePumpOFFHelp = "This mode will put the Deragger in Pump OFF state on a modbus timeout.\n Auto reset enabled along with Pump OFF mode will make Deragger leave Pump inhibit state if comms is re-established.";

        public string ModbusTimeoutModePumpInhibitHelp = "This mode will put the Deragger in Pump Inhibit state on a modbus timeout";

        /// <summary>
        /// Whether Modbus is enabled or not.
        /// </summary>
        public bool ModbusEnable { get; set; }

        /// <summary>
        /// Baud rate
        /// </summary>
        public int BaudRate { get; set; }

        /// <summary>
        /// Parity
        /// </summary>
        public int Parity { get; set; }

        /// <summary>
        /// Timout of communications
        /// </summary>
        public int TimeOut { get; set; }

        /// <summary>
        /// Whether timeout is enabled or not
        /// </summary>
        public bool TimeoutEnable { get; set; }

        /// <summary>
        /// Whether 485 is terminated/enabled
        /// </summary>
        public int RS485TerminationEnabled { get; set; }

        /// <summary>
        /// Address of device.
        /// </summary>
        public int Address { get; set; }


        /// <summary>
        /// Modbus timeout is treated as an alarm.
        /// </summary>
        public int ModbusTimeoutTripOrAlarm { get; set; }

        /// <summary>
        /// Whether Deragger should auto reset these errors or not.
        /// </summary>
        public int ModbusTimeoutAutoReset { get; set; }

        /// <summary>
        /// When the communications times out, the Deragger can
        /// trip/alarm or put pump OFF.
        /// </summary>
        public int ModbusTimeoutMode { get; set; }


        /// <summary>
        /// Loads current values from deragger. This causes
        /// a read of all associated holding registers.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            // Each register is read in turn and stored at once, with no try/catch, so an exception
            // from a read reaches the caller with the earlier fields already updated.
            ushort registerAddress = 300;//ModbusEnable

            ushort registerValue = SessionData.GetRegisterValue(registerAddress);

            // Any nonzero register value enables Modbus: 1 or 2 gives true, 0 gives false. The
            // same rule applies to TimeoutEnable below.
            SessionData.DeraggerSetting.CommunicationSettingsValues.ModbusEnable = registerValue>0?true:false ;

            registerAddress = 301;

            registerValue = SessionData.GetRegisterValue(registerAddress);

            SessionData.DeraggerSetting.CommunicationSettingsValues.TimeoutEnable = registerValue > 0 ? true : false;

            registerAddress = 302;

            registerValue = SessionData.GetRegisterValue(registerAddress);

            // The timeout is stored as the raw register value in seconds, so it already falls
            // within 0-65535.
            SessionData.DeraggerSetting.CommunicationSettingsValues.TimeOut = registerValue;

            registerAddress = 303;

            registerValue = SessionData.GetRegisterValue(registerAddress);

            // BaudRate and Parity take the raw register value unchanged; no conversion to a rate
            // or parity mode happens here.
            SessionData.DeraggerSetting.CommunicationSettingsValues.BaudRate = registerValue;

            registerAddress = 304;

            registerValue = SessionData.GetRegisterValue(registerAddress);

            SessionData.DeraggerSetting.CommunicationSettingsValues.Parity = registerValue;

            registerAddress = 305;

            registerValue = SessionData.GetRegisterValue(registerAddress);

            SessionData.DeraggerSetting.CommunicationSettingsValues.Address = registerValue;

            registerAddress = 306;

            registerValue = SessionData.GetRegisterValue(registerAddress);

            SessionData.DeraggerSetting.CommunicationSettingsValues.RS485TerminationEnabled = registerValue;

            // The timeout trip/alarm, auto-reset and mode settings sit in a separate block at
            // 278-280, apart from the 300-306 communication block.
            registerAddress = 278;

            registerValue = SessionData.GetRegisterValue(registerAddress);

            SessionData.DeraggerSetting.CommunicationSettingsValues.ModbusTimeoutTripOrAlarm = registerValue;

            registerAddress = 279;

            registerValue = SessionData.GetRegisterValue(registerAddress);

            SessionData.DeraggerSetting.CommunicationSettingsValues.ModbusTimeoutAutoReset = registerValue;

            registerAddress = 280;

            registerValue = SessionData.GetRegisterValue(registerAddress);

            SessionData.DeraggerSetting.CommunicationSettingsValues.ModbusTimeoutMode = registerValue;

        }
        

        /// <summary>
        /// Current values are copied to default
        /// settings to allow them to be restored at a later
        /// point.
        /// </summary>
        public void CopyValuesToDefaults()
        {
            // Any exception is caught and ignored, so defaults copied before the failing step keep
            // their new values and the rest keep their old ones.
            try
            {
                ModbusEnableDefault = ModbusEnable;

                ParityDefault = Parity;

                TimeoutDefault = TimeOut;

                TimeoutEnableDefault = TimeoutEnable;

                RS485TerminationEnabledDefault = RS485TerminationEnabled;

                AddressDefault = Address;

                // BaudRateDefault loses its initial 7 here. It becomes -1 if this instance was
                // never loaded, since the constructor set BaudRate to -1.
                BaudRateDefault = BaudRate;

                ModbusTimeoutTripOrAlarmDefault = ModbusTimeoutTripOrAlarm;

                ModbusTimeoutAutoResetDefault = ModbusTimeoutAutoReset;

                ModbusTimeoutModeDefault = ModbusTimeoutMode;
            }
            catch (Exception x)
            {

            }
        }
    }
}
