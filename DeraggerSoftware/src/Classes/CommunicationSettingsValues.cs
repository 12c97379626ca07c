/*
 * Holds the device's Modbus communication settings for the settings screens. Each setting has a
 * live value, a help text, in some cases an allowed range, and a default kept out of XML.
 * LoadSessionDataFromDeragger fills the live values from device registers 300-306 and 278-280,
 * read through SessionData. CopyValuesToDefaults then copies those live values into the Default
 * fields. Calling them in that order makes the defaults hold what was last read from the device
 * rather than the initializers below. XmlSerializer writes public fields as well as properties, so
 * help texts and ranges are saved along with the live values, while every field marked XmlIgnore
 * is not.
 */
using System;
using System.Xml.Serialization;

namespace DeraggerSoftware.Classes
{
    public class CommunicationSettingsValues
    {
        /// <summary>
        /// XmlSerializer needs this parameterless constructor and runs it before it applies stored
        /// values. So the -1 markers remain only for settings that are missing from the XML.
        /// </summary>
        public CommunicationSettingsValues()
        {
            //we need these default settings at -1 so the first load they will attempt to be reloaded from the data comms class.
            BaudRate = -1; //this way it is loaded upon first load of comms settings form or main screen
            // Parity and termination use the same -1 marker. TimeOut, Address and the three
            // timeout behaviour fields have no marker and start at 0.
            Parity = -1;
            RS485TerminationEnabled = -1;
        }
        /// <summary>
        /// Filled from register 300, where any nonzero value reads back as true.
        /// </summary>
        public bool ModbusEnable { get; set; }

        /// <summary>
        /// A public field rather than XmlIgnore, so this text is written into saved settings files
        /// along with the value.
        /// </summary>
        public string ModbusEnableHelp = "Determines whether the device will respond to Modbus communication requests.";

        [XmlIgnore]
        public bool ModbusEnableDefault = true;

        /// <summary>
        /// Holds the raw number from register 303, not a rate in bits per second, because the
        /// loader copies the register straight in.
        /// </summary>
        public int BaudRate { get; set; }

        public string BaudRateHelp = "Sets the baudrate for the device modbus communications.";

        [XmlIgnore]
        public int BaudRateDefault = 7;

        public int Parity { get; set; }

        public string ParityHelp = "Sets the parity for the device modbus communications.";

        [XmlIgnore]
        public int ParityDefault;

        /// <summary>
        /// Holds seconds, read as a 0-65535 register value and stored without a range check.
        /// </summary>
        public int TimeOut { get; set; }

        public string TimeoutHelp = "(1-65535s) The timeout in seconds if Modbus comms timeouts are enabled.";

        [XmlIgnore]
        public int TimeoutDefault = 5;

        /// <summary>
        /// Matches the help text's lower bound. The upper bound below is the largest value a 16-bit
        /// register can hold.
        /// </summary>
        public int TimeoutRangeLo = 1;

        public int TimeoutRangeHi = 65535;

        public bool TimeoutEnable { get; set; }

        public string TimeoutEnableHelp = "Determines whether Modbus comms timeouts are enabled.";
        
        [XmlIgnore]
        public bool TimeoutEnableDefault = true;

        /// <summary>
        /// An int rather than a bool, so it can hold the constructor's -1 not-yet-loaded marker as
        /// well as the raw value of register 306.
        /// </summary>
        public int RS485TerminationEnabled { get; set; }

        public string RS485TerminationEnabledHelp = "Determines whether RS485 comms is terminated.";

        [XmlIgnore]
        public int RS485TerminationEnabledDefault = 1;

        public int Address { get; set; }

        public string AddressHelp = "(1-247) Sets the network address for the device.";

        [XmlIgnore]
        public int AddressDefault = 1;

        /// <summary>
        /// 1-247 is the Modbus range for individual slave addresses; the loader stores register 305
        /// without checking against it.
        /// </summary>
        public int AddressRangeLo = 1; //1

        public int AddressRangeHi = 247; //247

        /// <summary>
        /// Raw value of register 278. The help text ties it to the trip/alarm timeout modes chosen
        /// by ModbusTimeoutMode.
        /// </summary>
        public int ModbusTimeoutTripOrAlarm { get; set; }
        public string ModbusTimeoutTripOrAlarmHelp = "If the timeout mode set to trip/alarm this determines which option.";

        [XmlIgnore]
        public int ModbusTimeoutTripOrAlarmDefault = 1;
        
        /// <summary>
        /// Raw value of register 279, kept as an int rather than a bool, so every nonzero value is
        /// preserved as read.
        /// </summary>
        public int ModbusTimeoutAutoReset { get; set; }
        
        public string ModbusTimeoutAutoResetHelp = "If set the trip will reset if comms is re-established.";

        [XmlIgnore]
        public int ModbusTimeoutAutoResetDefault = 1;

        /// <summary>
        /// Raw mode number from register 280. The six help strings that follow describe the modes,
        /// but nothing in this class maps a mode number to one of them.
        /// </summary>
        public int ModbusTimeoutMode { get; set; }

        public string ModbusTimeoutModeAlarmOrTripHelp = "This mode will cause an alarm or trip to be generated on a modbus timeout";

        public string ModbusTimeoutModePumpOFFHelp = "This mode will put the device in Pump OFF state on a modbus timeout." +
                                                                          System.Environment.NewLine +
                                                                         "This means the outputs configured to start the pump will not respond to" +
                                                                         System.Environment.NewLine +
                                                                         "a run signal until the condition that triggered the pump OFF state is cleared." +
                                                                         System.Environment.NewLine +
                                                                         "Auto reset enabled along with Pump OFF mode will make device leave" +
                                                                         System.Environment.NewLine +
                                                                         "Pump OFF state if comms is re-established.";

        public string ModbusTimeoutModePumpInhibitHelp = "This mode will put the device in Pump Inhibit state on a modbus timeout." +
                                                                     System.Environment.NewLine +
                                                                    "This is the same as Pump OFF state except the Pump Inhibit state can be overridden" +
                                                                    System.Environment.NewLine +
                                                                    "by an analogue monitor action or a float backup digital input.";

        public string ModbusTimeoutModeAlarmOrTripStopHelp = "This mode will cause an alarm or trip to be generated on a modbus timeout." +
                                                                          System.Environment.NewLine +
                                                                          "When comms is re-established the device will clear an existing run signal if it is set.";

        public string ModbusTimeoutModePumpOFFStopHelp = "This mode will put the device in Pump OFF state on a modbus timeout." +
                                                                          System.Environment.NewLine +
                                                                         "This means the outputs configured to start the pump will not respond to" +
                                                                         System.Environment.NewLine +
                                                                         "a run signal until the condition that triggered the pump OFF state is cleared." +
                                                                         System.Environment.NewLine +
                                                                         "Auto reset enabled along with Pump OFF mode will make Device leave" +
                                                                         System.Environment.NewLine +
                                                                         "Pump OFF state if comms is re-established." +
                                                                         System.Environment.NewLine +
                                                                         "When comms is re-established the device will clear an existing run signal if it is set.";

        public string ModbusTimeoutModePumpInhibitStopHelp = "This mode will put the device in Pump Inhibit state on a modbus timeout." +
                                                                     System.Environment.NewLine +
                                                                    "This is the same as Pump OFF state except the Pump Inhibit state can be overridden" +
                                                                    System.Environment.NewLine +
                                                                    "by an analogue monitor action or a float backup digital input." +
                                                                    System.Environment.NewLine +
                                                                    "When comms is re-established the device will clear an existing run signal if it is set.";

        [XmlIgnore]
        public int ModbusTimeoutModeDefault;

        /// <summary>
        /// Reads ten registers and stores them on the object reached through
        /// SessionData.DeraggerSetting, not through this. It therefore updates this instance only
        /// when this is that shared object. The two flags become true for any nonzero register, and
        /// every other setting is stored as its raw 0-65535 value.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            ushort regValue;
            regValue = SessionData.GetRegisterValue(300);
            // regValue is unsigned, so <= 0 matches only 0: a register holding 1 or 2 both give
            // true.
            SessionData.DeraggerSetting.CommunicationSettingsValues.ModbusEnable = regValue <= 0 ? false : true;

            regValue = SessionData.GetRegisterValue(301);
            SessionData.DeraggerSetting.CommunicationSettingsValues.TimeoutEnable = regValue <= 0 ? false : true;

            // timeout period
            regValue = SessionData.GetRegisterValue(302);
            SessionData.DeraggerSetting.CommunicationSettingsValues.TimeOut = regValue;

            // baud rate
            regValue = SessionData.GetRegisterValue(303);
            SessionData.DeraggerSetting.CommunicationSettingsValues.BaudRate = regValue;

            // parity
            regValue = SessionData.GetRegisterValue(304);
            SessionData.DeraggerSetting.CommunicationSettingsValues.Parity = regValue;

            // address
            regValue = SessionData.GetRegisterValue(305);
            SessionData.DeraggerSetting.CommunicationSettingsValues.Address = regValue;                
            
            // termination option
            regValue = SessionData.GetRegisterValue(306);
            SessionData.DeraggerSetting.CommunicationSettingsValues.RS485TerminationEnabled = regValue;

            // The timeout behaviour settings come from a separate block at 278-280, read after the
            // 300-306 block.
            regValue = SessionData.GetRegisterValue(278);
            SessionData.DeraggerSetting.CommunicationSettingsValues.ModbusTimeoutTripOrAlarm = regValue;

            regValue = SessionData.GetRegisterValue(279);
            SessionData.DeraggerSetting.CommunicationSettingsValues.ModbusTimeoutAutoReset = regValue;

            regValue = SessionData.GetRegisterValue(280);
            SessionData.DeraggerSetting.CommunicationSettingsValues.ModbusTimeoutMode = regValue;
        }

        /// <summary>
        /// Overwrites every Default field with its live value, so after a load the defaults reflect
        /// the device rather than the initializers in this class.
        /// </summary>
        public void CopyValuesToDefaults()
        {
            try
            {
                ModbusEnableDefault = ModbusEnable;
                ParityDefault = Parity;
                TimeoutDefault = TimeOut;
                TimeoutEnableDefault = TimeoutEnable;
                RS485TerminationEnabledDefault = RS485TerminationEnabled;
                AddressDefault = Address;
                // Copies the -1 marker as well if it runs before a load has replaced BaudRate.
                BaudRateDefault = BaudRate;
                ModbusTimeoutTripOrAlarmDefault = ModbusTimeoutTripOrAlarm;
                ModbusTimeoutAutoResetDefault = ModbusTimeoutAutoReset;
                ModbusTimeoutModeDefault = ModbusTimeoutMode;

            }
            catch (Exception ex)
            {
            }
        }
    }
}
