/*
 * Holds the debounce setting for each virtual digital input of the motor protection settings, plus
 * a trip-or-alarm choice for three of them, and loads these values from device registers. Each
 * class's LoadSessionDataFromDeragger reads one or two registers through
 * SessionData.GetRegisterValue. It stores the results on the matching object under
 * SessionData.DeraggerSetting.MotorProtectionSettings, not on the instance it is called on.
 * CopyValuesToDefaults then copies an instance's current values into its Default members.
 * Registers from 2319 upward are read only when the firmware version is at least 2.5.7, and every
 * load or copy discards any exception it meets. RegisterWrite and RegisterRead are plain carriers
 * of a register address, an error message, a ushort value and a Type.
 */
using PrinoZa.Versioning;
using System;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace DeraggerSoftware.Classes
{
    /// <summary>
    /// Settings for one virtual input that has both a debounce and a trip-or-alarm selector.
    /// VirtualFlowHi and VirtualFlowLo repeat this shape with other registers.
    /// </summary>
    public class VirtualPressureLo
    {
        /// <summary>
        /// XmlIgnore keeps this field out of serialized settings. On an object built by
        /// XmlSerializer it stays 0 until CopyValuesToDefaults assigns it. TripOrAlarmDefault in
        /// the same class has no such attribute.
        /// </summary>
        [XmlIgnore]
        public int DebounceDefault;
        /// <summary>
        /// Empty public parameterless constructor, which XmlSerializer needs to create the object.
        /// Every member starts at its initializer or at zero.
        /// </summary>
        public VirtualPressureLo()
        {

        }

        /// <summary>
        /// A public field with no XmlIgnore, so XmlSerializer writes this text out with the
        /// settings. If the XML holds this element, deserializing replaces the initializer's
        /// wording.
        /// </summary>
        public string HelpTripOrAlarm = "If the virtual pressure low digital is triggered the device will initiate an alarm or trip depending on this choice.";

        /// <summary>
        /// Raw value of register 309 after the int conversion in LoadSessionDataFromDeragger. No
        /// range check is made on it anywhere in this class.
        /// </summary>
        public int TripOrAlarm { get; set; }
        /// <summary>
        /// This default is a property with no XmlIgnore, so unlike DebounceDefault it is serialized
        /// and keeps its copied value across an XML round trip.
        /// </summary>
        public int TripOrAlarmDefault { get; set; }
        /// <summary>
        /// For this input the debounce comes from register 2315.
        /// </summary>
        public int Debounce { get; set; }

        /// <summary>
        /// Reads register 309 and then register 2315, and stores both on the session-wide
        /// VirtualPressureLo rather than on this. Called on any other instance, it leaves that
        /// instance's own properties unchanged.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            // Both reads share one try block. If reading 309 throws, 2315 is never read and both
            // values stay as they were. If only the 2315 read throws, TripOrAlarm is already
            // updated while Debounce keeps its old value.
            try
            {
                int data1 = (int)SessionData.GetRegisterValue(309);
                SessionData.DeraggerSetting.MotorProtectionSettings.VirtualPressureLo.TripOrAlarm = data1;

                int data2 = (int)SessionData.GetRegisterValue(2315);
                SessionData.DeraggerSetting.MotorProtectionSettings.VirtualPressureLo.Debounce = data2;

            }
            catch (Exception err)
            {
            }

        }

        /// <summary>
        /// Copies this instance's current values into the two defaults. The load writes to the
        /// session instance, so the defaults hold device values only when this runs on that
        /// instance after the load. Example: reading 5 from 2315 and then calling this gives
        /// DebounceDefault 5, and a later change of Debounce to 8 leaves DebounceDefault at 5.
        /// </summary>
        public void CopyValuesToDefaults()
        {
            // The try holds only two int assignments. Any exception is caught and discarded with
            // nothing else changed.
            try
            {
                TripOrAlarmDefault = TripOrAlarm;
                DebounceDefault = Debounce;
            }
            catch (Exception err)
            {
            }
        }
    }

    /// <summary>
    /// The debounce-only form that most classes below share: one property loaded from one register,
    /// here 2309, plus its non-serialized default.
    /// </summary>
    public class VirtualVolumeControl
    {
        /// <summary>
        /// Like every DebounceDefault here, it is not restored from XML and reads 0 until
        /// CopyValuesToDefaults runs.
        /// </summary>
        [XmlIgnore]
        public int DebounceDefault;
        public VirtualVolumeControl()
        {

        }

        public int Debounce { get; set; }
        /// <summary>
        /// Copies register 2309 into the session's VirtualVolumeControl.Debounce. There is no
        /// firmware check, so the read is attempted on every call.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            try
            {
                int data = (int)SessionData.GetRegisterValue(2309);
                SessionData.DeraggerSetting.MotorProtectionSettings.VirtualVolumeControl.Debounce = data;
            }
            catch (Exception err)
            {
            }

        }

        /// <summary>
        /// Copies Debounce into DebounceDefault on this instance only. It does not touch the
        /// session-wide object.
        /// </summary>
        public void CopyValuesToDefaults()
        {
            try
            {
                DebounceDefault = Debounce;
            }
            catch (Exception err)
            {
            }
        }
    }

    /// <summary>
    /// Debounce-only settings loaded from register 2318, just after the pressure-low and flow
    /// registers 2315 to 2317.
    /// </summary>
    public class VirtualPeriodicFlush
    {
        [XmlIgnore]
        public int DebounceDefault;
        public VirtualPeriodicFlush()
        {

        }

        public int Debounce { get; set; }
        /// <summary>
        /// On success the session's VirtualPeriodicFlush.Debounce takes the register value. On any
        /// exception it is left as it was.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            try
            {
                int data = (int)SessionData.GetRegisterValue(2318);
                SessionData.DeraggerSetting.MotorProtectionSettings.VirtualPeriodicFlush.Debounce = data;
            }
            catch (Exception err)
            {
            }

        }

        public void CopyValuesToDefaults()
        {
            try
            {
                DebounceDefault = Debounce;
            }
            catch (Exception err)
            {
            }
        }
    }

    /// <summary>
    /// Debounce-only settings loaded from register 2310, the highest address of the ungated run
    /// that starts at 2300.
    /// </summary>
    public class VirtualPumpOn
    {
        [XmlIgnore]
        public int DebounceDefault;
        public VirtualPumpOn()
        {

        }

        public int Debounce { get; set; }
        /// <summary>
        /// Writes the register value to the session's VirtualPumpOn, not to this instance.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            try
            {
                int data = (int)SessionData.GetRegisterValue(2310);
                SessionData.DeraggerSetting.MotorProtectionSettings.VirtualPumpOn.Debounce = data;
            }
            catch (Exception err)
            {
            }

        }

        public void CopyValuesToDefaults()
        {
            try
            {
                DebounceDefault = Debounce;
            }
            catch (Exception err)
            {
            }
        }
    }

    /// <summary>
    /// Debounce-only settings loaded from register 2308 with no firmware check.
    /// </summary>
    public class VirtualCleanInhibit
    {
        [XmlIgnore]
        public int DebounceDefault;
        public VirtualCleanInhibit()
        {

        }

        public int Debounce { get; set; }
        /// <summary>
        /// A failed read of 2308 is swallowed, and the previous Debounce on the session object
        /// remains.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            try
            {
                int data = (int)SessionData.GetRegisterValue(2308);
                SessionData.DeraggerSetting.MotorProtectionSettings.VirtualCleanInhibit.Debounce = data;
            }
            catch (Exception err)
            {
            }

        }

        public void CopyValuesToDefaults()
        {
            try
            {
                DebounceDefault = Debounce;
            }
            catch (Exception err)
            {
            }
        }
    }

    /// <summary>
    /// Reads register 2300, the lowest debounce address here. The classes with no firmware gate use
    /// 2300 to 2310 and 2315 to 2318.
    /// </summary>
    public class VirtualRun
    {
        [XmlIgnore]
        public int DebounceDefault;
        public VirtualRun()
        {

        }

        public int Debounce { get; set; }
        /// <summary>
        /// Stores into the session's VirtualRun, so the value reaches this object only when this is
        /// that instance.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            try
            {
                int data = (int)SessionData.GetRegisterValue(2300);
                SessionData.DeraggerSetting.MotorProtectionSettings.VirtualRun.Debounce = data;
            }
            catch (Exception err)
            {
            }

        }

        /// <summary>
        /// Run after a load on the session instance, this records the device's debounce as the
        /// default.
        /// </summary>
        public void CopyValuesToDefaults()
        {
            try
            {
                DebounceDefault = Debounce;
            }
            catch (Exception err)
            {
            }
        }
    }

    /// <summary>
    /// Debounce-only settings loaded from register 2301.
    /// </summary>
    public class VirtualReset
    {
        [XmlIgnore]
        public int DebounceDefault;
        public VirtualReset()
        {

        }

        public int Debounce { get; set; }
        /// <summary>
        /// Same single-register load as VirtualRun, one address higher. Exceptions are dropped.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            try
            {
                int data = (int)SessionData.GetRegisterValue(2301);
                SessionData.DeraggerSetting.MotorProtectionSettings.VirtualReset.Debounce = data;
            }
            catch (Exception err)
            {
            }

        }
        public void CopyValuesToDefaults()
        {
            try
            {
                DebounceDefault = Debounce;
            }
            catch (Exception err)
            {
            }
        }
    }

    /// <summary>
    /// Debounce-only settings loaded from register 2302.
    /// </summary>
    public class VirtualExternalTrip
    {
        [XmlIgnore]
        public int DebounceDefault;
        public VirtualExternalTrip()
        {

        }

        public int Debounce { get; set; }
        public void LoadSessionDataFromDeragger()
        {
            try
            {
                int data = (int)SessionData.GetRegisterValue(2302);
                SessionData.DeraggerSetting.MotorProtectionSettings.VirtualExternalTrip.Debounce = data;
            }
            catch (Exception err)
            {
            }

        }
        public void CopyValuesToDefaults()
        {
            try
            {
                DebounceDefault = Debounce;
            }
            catch (Exception err)
            {
            }
        }
    }

    /// <summary>
    /// Debounce-only settings loaded from register 2303.
    /// </summary>
    public class VirtualCleanTrigger
    {
        [XmlIgnore]
        public int DebounceDefault;
        public VirtualCleanTrigger()
        {

        }

        public int Debounce { get; set; }
        public void LoadSessionDataFromDeragger()
        {
            try
            {
                int data = (int)SessionData.GetRegisterValue(2303);
                SessionData.DeraggerSetting.MotorProtectionSettings.VirtualCleanTrigger.Debounce = data;
            }
            catch (Exception err)
            {
            }

        }

        public void CopyValuesToDefaults()
        {
            try
            {
                DebounceDefault = Debounce;
            }
            catch (Exception err)
            {
            }
        }
    }

    /// <summary>
    /// Debounce-only settings loaded from register 2304.
    /// </summary>
    public class VirtualSelectiveSPTrigger
    {
        [XmlIgnore]
        public int DebounceDefault;
        public VirtualSelectiveSPTrigger()
        {

        }

        public int Debounce { get; set; }
        public void LoadSessionDataFromDeragger()
        {
            try
            {
                int data = (int)SessionData.GetRegisterValue(2304);
                SessionData.DeraggerSetting.MotorProtectionSettings.VirtualSelectiveSPTrigger.Debounce = data;
            }
            catch (Exception err)
            {
            }

        }

        public void CopyValuesToDefaults()
        {
            try
            {
                DebounceDefault = Debounce;
            }
            catch (Exception err)
            {
            }
        }
    }

    /// <summary>
    /// Debounce-only settings loaded from register 2305.
    /// </summary>
    public class VirtualExternalAlarmTrigger
    {
        [XmlIgnore]
        public int DebounceDefault;
        public VirtualExternalAlarmTrigger()
        {

        }

        public int Debounce { get; set; }
        public void LoadSessionDataFromDeragger()
        {
            try
            {
                int data = (int)SessionData.GetRegisterValue(2305);
                SessionData.DeraggerSetting.MotorProtectionSettings.VirtualExternalAlarmTrigger.Debounce = data;
            }
            catch (Exception err)
            {
            }

        }

        public void CopyValuesToDefaults()
        {
            try
            {
                DebounceDefault = Debounce;
            }
            catch (Exception err)
            {
            }
        }
    }

    /// <summary>
    /// Debounce-only settings loaded from register 2306.
    /// </summary>
    public class VirtualAntiRaggingInhibit
    {
        [XmlIgnore]
        public int DebounceDefault;
        public VirtualAntiRaggingInhibit()
        {

        }

        public int Debounce { get; set; }
        public void LoadSessionDataFromDeragger()
        {
            try
            {
                int data = (int)SessionData.GetRegisterValue(2306);
                SessionData.DeraggerSetting.MotorProtectionSettings.VirtualAntiRaggingInhibit.Debounce = data;
            }
            catch (Exception err)
            {
            }

        }

        public void CopyValuesToDefaults()
        {
            try
            {
                DebounceDefault = Debounce;
            }
            catch (Exception err)
            {
            }
        }
    }

    /// <summary>
    /// Debounce-only settings loaded from register 2307.
    /// </summary>
    public class VirtualOutflowMeter
    {
        [XmlIgnore]
        public int DebounceDefault;
        public VirtualOutflowMeter()
        {

        }

        public int Debounce { get; set; }
        /// <summary>
        /// Reads 2307 on every call, whatever the firmware version.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            try
            {
                int data = (int)SessionData.GetRegisterValue(2307);
                SessionData.DeraggerSetting.MotorProtectionSettings.VirtualOutflowMeter.Debounce = data;
            }
            catch (Exception err)
            {
            }

        }

        public void CopyValuesToDefaults()
        {
            try
            {
                DebounceDefault = Debounce;
            }
            catch (Exception err)
            {
            }
        }
    }

    /// <summary>
    /// Pairs a trip-or-alarm selector read from register 798 with a debounce read from register
    /// 2316.
    /// </summary>
    public class VirtualFlowHi
    {
        [XmlIgnore]
        public int DebounceDefault;
        public VirtualFlowHi()
        {

        }

        /// <summary>
        /// Like the pressure-low help text, this public field is serialized along with the
        /// settings.
        /// </summary>
        public string HelpTripOrAlarm = "If the virtual flow high digital is triggered the device will initiate an alarm or trip depending on this choice.";

        public int TripOrAlarm { get; set; }
        public int TripOrAlarmDefault { get; set; }
        public int Debounce { get; set; }

        /// <summary>
        /// Reads 798 and then 2316 in one try. A failure on 798 skips the debounce read, and a
        /// failure on 2316 leaves a new TripOrAlarm next to the old Debounce.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            try
            {
                int data1 = (int)SessionData.GetRegisterValue(798);
                SessionData.DeraggerSetting.MotorProtectionSettings.VirtualFlowHi.TripOrAlarm = data1;

                int data2 = (int)SessionData.GetRegisterValue(2316);
                SessionData.DeraggerSetting.MotorProtectionSettings.VirtualFlowHi.Debounce = data2;

            }
            catch (Exception err)
            {
            }

        }

        /// <summary>
        /// Copies both values. After a reload from XML only TripOrAlarmDefault keeps its copy,
        /// because DebounceDefault is ignored by the serializer.
        /// </summary>
        public void CopyValuesToDefaults()
        {
            try
            {
                TripOrAlarmDefault = TripOrAlarm;
                DebounceDefault = Debounce;
            }
            catch (Exception err)
            {
            }
        }
    }

    /// <summary>
    /// Uses register 799 for the selector and 2317 for the debounce, each one above VirtualFlowHi's
    /// pair.
    /// </summary>
    public class VirtualFlowLo
    {
        [XmlIgnore]
        public int DebounceDefault;
        public VirtualFlowLo()
        {

        }

        public string HelpTripOrAlarm = "If the virtual flow low digital is triggered the device will initiate an alarm or trip depending on this choice.";

        public int TripOrAlarm { get; set; }
        public int TripOrAlarmDefault { get; set; }
        public int Debounce { get; set; }
        /// <summary>
        /// Same two-step load as VirtualFlowHi, writing to the session's VirtualFlowLo.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            try
            {
                int data1 = (int)SessionData.GetRegisterValue(799);
                SessionData.DeraggerSetting.MotorProtectionSettings.VirtualFlowLo.TripOrAlarm = data1;

                int data2 = (int)SessionData.GetRegisterValue(2317);
                SessionData.DeraggerSetting.MotorProtectionSettings.VirtualFlowLo.Debounce = data2;

            }
            catch (Exception err)
            {
            }

        }
        public void CopyValuesToDefaults()
        {
            try
            {
                TripOrAlarmDefault = TripOrAlarm;
                DebounceDefault = Debounce;
            }
            catch (Exception err)
            {
            }
        }
    }

    /// <summary>
    /// First of 22 classes whose debounce register is read only on newer firmware. They run in
    /// order from 2319 here to 2340 in VirtualLevelLoLoAlarm.
    /// </summary>
    public class VirtualStart
    {
        [XmlIgnore]
        public int DebounceDefault;
        public VirtualStart()
        {

        }
        public int Debounce { get; set; }
        public void LoadSessionDataFromDeragger()
        {
            try
            {
                // When SessionData.FirmwareVersion is below 2.5.7 the branch is skipped without
                // error, and Debounce keeps its previous value, which is 0 on a freshly built
                // object. At 2.5.7 or above, register 2319 is read.
                if (SessionData.FirmwareVersion >= new VersionNumber(2, 5, 7))
                {
                    int data = (int)SessionData.GetRegisterValue(2319);
                    SessionData.DeraggerSetting.MotorProtectionSettings.VirtualStart.Debounce = data;
                }
            }
            catch (Exception err)
            {
            }

        }

        /// <summary>
        /// Copies whatever Debounce holds, including a value that was never loaded because the
        /// firmware gate skipped the read.
        /// </summary>
        public void CopyValuesToDefaults()
        {
            try
            {
                DebounceDefault = Debounce;
            }
            catch (Exception err)
            {
            }
        }
    }

    /// <summary>
    /// Gated debounce settings loaded from register 2320.
    /// </summary>
    public class VirtualStop
    {
        [XmlIgnore]
        public int DebounceDefault;
        public VirtualStop()
        {

        }
        public int Debounce { get; set; }
        public void LoadSessionDataFromDeragger()
        {
            try
            {
                // Same 2.5.7 gate as VirtualStart. On older firmware register 2320 is not read.
                if (SessionData.FirmwareVersion >= new VersionNumber(2, 5, 7))
                {
                    int data = (int)SessionData.GetRegisterValue(2320);
                    SessionData.DeraggerSetting.MotorProtectionSettings.VirtualStop.Debounce = data;
                }
            }
            catch (Exception err)
            {
            }

        }

        public void CopyValuesToDefaults()
        {
            try
            {
                DebounceDefault = Debounce;
            }
            catch (Exception err)
            {
            }
        }
    }

    /// <summary>
    /// Gated debounce settings loaded from register 2321.
    /// </summary>
    public class VirtualPumpInhibit
    {
        [XmlIgnore]
        public int DebounceDefault;
        public VirtualPumpInhibit()
        {

        }
        public int Debounce { get; set; }
        public void LoadSessionDataFromDeragger()
        {
            try
            {
                if (SessionData.FirmwareVersion >= new VersionNumber(2, 5, 7))
                {
                    int data = (int)SessionData.GetRegisterValue(2321);
                    SessionData.DeraggerSetting.MotorProtectionSettings.VirtualPumpInhibit.Debounce = data;
                }
            }
            catch (Exception err)
            {
            }

        }
        public void CopyValuesToDefaults()
        {
            try
            {
                DebounceDefault = Debounce;
            }
            catch (Exception err)
            {
            }
        }
    }

    /// <summary>
    /// Gated debounce settings loaded from register 2322.
    /// </summary>
    public class VirtualPumpUnInhibit
    {
        [XmlIgnore]
        public int DebounceDefault;
        public VirtualPumpUnInhibit()
        {

        }
        public int Debounce { get; set; }
        public void LoadSessionDataFromDeragger()
        {
            try
            {
                if (SessionData.FirmwareVersion >= new VersionNumber(2, 5, 7))
                {
                    int data = (int)SessionData.GetRegisterValue(2322);
                    SessionData.DeraggerSetting.MotorProtectionSettings.VirtualPumpUnInhibit.Debounce = data;
                }
            }
            catch (Exception err)
            {
            }

        }
        public void CopyValuesToDefaults()
        {
            try
            {
                DebounceDefault = Debounce;
            }
            catch (Exception err)
            {
            }
        }
    }

    /// <summary>
    /// Gated debounce settings loaded from register 2323.
    /// </summary>
    public class VirtualSuperInhibit
    {
        [XmlIgnore]
        public int DebounceDefault;
        public VirtualSuperInhibit()
        {

        }
        public int Debounce { get; set; }
        public void LoadSessionDataFromDeragger()
        {
            try
            {
                if (SessionData.FirmwareVersion >= new VersionNumber(2, 5, 7))
                {
                    int data = (int)SessionData.GetRegisterValue(2323);
                    SessionData.DeraggerSetting.MotorProtectionSettings.VirtualSuperInhibit.Debounce = data;
                }
            }
            catch (Exception err)
            {
            }

        }
        public void CopyValuesToDefaults()
        {
            try
            {
                DebounceDefault = Debounce;
            }
            catch (Exception err)
            {
            }
        }
    }

    /// <summary>
    /// Gated debounce settings loaded from register 2324.
    /// </summary>
    public class VirtualReverseTrigger
    {
        [XmlIgnore]
        public int DebounceDefault;
        public VirtualReverseTrigger()
        {

        }

        public int Debounce { get; set; }
        public void LoadSessionDataFromDeragger()
        {
            try
            {
                if (SessionData.FirmwareVersion >= new VersionNumber(2, 5, 7))
                {
                    int data = (int)SessionData.GetRegisterValue(2324);
                    SessionData.DeraggerSetting.MotorProtectionSettings.VirtualReverseTrigger.Debounce = data;
                }
            }
            catch (Exception err)
            {
            }

        }
        public void CopyValuesToDefaults()
        {
            try
            {
                DebounceDefault = Debounce;
            }
            catch (Exception err)
            {
            }
        }
    }

    /// <summary>
    /// Gated debounce settings loaded from register 2325, the first of four flow trip inputs.
    /// </summary>
    public class VirtualFlowHiHiTrip
    {
        [XmlIgnore]
        public int DebounceDefault;
        public VirtualFlowHiHiTrip()
        {

        }

        public int Debounce { get; set; }
        public void LoadSessionDataFromDeragger()
        {
            try
            {
                if (SessionData.FirmwareVersion >= new VersionNumber(2, 5, 7))
                {
                    int data = (int)SessionData.GetRegisterValue(2325);
                    SessionData.DeraggerSetting.MotorProtectionSettings.VirtualFlowHiHiTrip.Debounce = data;
                }
            }
            catch (Exception err)
            {
            }

        }
        public void CopyValuesToDefaults()
        {
            try
            {
                DebounceDefault = Debounce;
            }
            catch (Exception err)
            {
            }
        }
    }

    /// <summary>
    /// Gated debounce settings loaded from register 2326.
    /// </summary>
    public class VirtualFlowHiTrip
    {
        [XmlIgnore]
        public int DebounceDefault;
        public VirtualFlowHiTrip()
        {

        }

        public int Debounce { get; set; }
        public void LoadSessionDataFromDeragger()
        {
            try
            {
                if (SessionData.FirmwareVersion >= new VersionNumber(2, 5, 7))
                {
                    int data = (int)SessionData.GetRegisterValue(2326);
                    SessionData.DeraggerSetting.MotorProtectionSettings.VirtualFlowHiTrip.Debounce = data;
                }
            }
            catch (Exception err)
            {
            }

        }
        public void CopyValuesToDefaults()
        {
            try
            {
                DebounceDefault = Debounce;
            }
            catch (Exception err)
            {
            }
        }
    }

    /// <summary>
    /// Gated debounce settings loaded from register 2327.
    /// </summary>
    public class VirtualFlowLoTrip
    {
        [XmlIgnore]
        public int DebounceDefault;
        public VirtualFlowLoTrip()
        {

        }
        public int Debounce { get; set; }
        public void LoadSessionDataFromDeragger()
        {
            try
            {
                if (SessionData.FirmwareVersion >= new VersionNumber(2, 5, 7))
                {
                    int data = (int)SessionData.GetRegisterValue(2327);
                    SessionData.DeraggerSetting.MotorProtectionSettings.VirtualFlowLoTrip.Debounce = data;
                }
            }
            catch (Exception err)
            {
            }

        }
        public void CopyValuesToDefaults()
        {
            try
            {
                DebounceDefault = Debounce;
            }
            catch (Exception err)
            {
            }
        }
    }

    /// <summary>
    /// Gated debounce settings loaded from register 2328.
    /// </summary>
    public class VirtualFlowLoLoTrip
    {
        [XmlIgnore]
        public int DebounceDefault;
        public VirtualFlowLoLoTrip()
        {

        }
        public int Debounce { get; set; }
        public void LoadSessionDataFromDeragger()
        {
            try
            {
                if (SessionData.FirmwareVersion >= new VersionNumber(2, 5, 7))
                {
                    int data = (int)SessionData.GetRegisterValue(2328);
                    SessionData.DeraggerSetting.MotorProtectionSettings.VirtualFlowLoLoTrip.Debounce = data;
                }
            }
            catch (Exception err)
            {
            }

        }
        public void CopyValuesToDefaults()
        {
            try
            {
                DebounceDefault = Debounce;
            }
            catch (Exception err)
            {
            }
        }
    }

    /// <summary>
    /// Gated debounce settings loaded from register 2329, the first of four flow alarm inputs.
    /// </summary>
    public class VirtualFlowHiHiAlarm
    {
        [XmlIgnore]
        public int DebounceDefault;
        public VirtualFlowHiHiAlarm()
        {

        }

        public int Debounce { get; set; }
        public void LoadSessionDataFromDeragger()
        {
            try
            {
                if (SessionData.FirmwareVersion >= new VersionNumber(2, 5, 7))
                {
                    int data = (int)SessionData.GetRegisterValue(2329);
                    SessionData.DeraggerSetting.MotorProtectionSettings.VirtualFlowHiHiAlarm.Debounce = data;
                }
            }
            catch (Exception err)
            {
            }

        }
        public void CopyValuesToDefaults()
        {
            try
            {
                DebounceDefault = Debounce;
            }
            catch (Exception err)
            {
            }
        }
    }

    /// <summary>
    /// Gated debounce settings loaded from register 2330.
    /// </summary>
    public class VirtualFlowHiAlarm
    {
        [XmlIgnore]
        public int DebounceDefault;
        public VirtualFlowHiAlarm()
        {

        }
        public int Debounce { get; set; }
        public void LoadSessionDataFromDeragger()
        {
            try
            {
                if (SessionData.FirmwareVersion >= new VersionNumber(2, 5, 7))
                {
                    int data = (int)SessionData.GetRegisterValue(2330);
                    SessionData.DeraggerSetting.MotorProtectionSettings.VirtualFlowHiAlarm.Debounce = data;
                }
            }
            catch (Exception err)
            {
            }

        }
        public void CopyValuesToDefaults()
        {
            try
            {
                DebounceDefault = Debounce;
            }
            catch (Exception err)
            {
            }
        }
    }

    /// <summary>
    /// Gated debounce settings loaded from register 2331.
    /// </summary>
    public class VirtualFlowLoAlarm
    {
        [XmlIgnore]
        public int DebounceDefault;
        public VirtualFlowLoAlarm()
        {

        }

        public int Debounce { get; set; }
        public void LoadSessionDataFromDeragger()
        {
            try
            {
                if (SessionData.FirmwareVersion >= new VersionNumber(2, 5, 7))
                {
                    int data = (int)SessionData.GetRegisterValue(2331);
                    SessionData.DeraggerSetting.MotorProtectionSettings.VirtualFlowLoAlarm.Debounce = data;
                }
            }
            catch (Exception err)
            {
            }

        }
        public void CopyValuesToDefaults()
        {
            try
            {
                DebounceDefault = Debounce;
            }
            catch (Exception err)
            {
            }
        }
    }

    /// <summary>
    /// Gated debounce settings loaded from register 2332.
    /// </summary>
    public class VirtualFlowLoLoAlarm
    {
        [XmlIgnore]
        public int DebounceDefault;
        public VirtualFlowLoLoAlarm()
        {

        }

        public int Debounce { get; set; }
        public void LoadSessionDataFromDeragger()
        {
            try
            {
                if (SessionData.FirmwareVersion >= new VersionNumber(2, 5, 7))
                {
                    int data = (int)SessionData.GetRegisterValue(2332);
                    SessionData.DeraggerSetting.MotorProtectionSettings.VirtualFlowLoLoAlarm.Debounce = data;
                }
            }
            catch (Exception err)
            {
            }

        }
        public void CopyValuesToDefaults()
        {
            try
            {
                DebounceDefault = Debounce;
            }
            catch (Exception err)
            {
            }
        }
    }

    /// <summary>
    /// Gated debounce settings loaded from register 2333, the first of the level trip inputs.
    /// </summary>
    public class VirtualLevelHiHiTrip
    {
        [XmlIgnore]
        public int DebounceDefault;
        public VirtualLevelHiHiTrip()
        {

        }
        public int Debounce { get; set; }
        /// <summary>
        /// Below firmware 2.5.7 this returns without touching the session's VirtualLevelHiHiTrip.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            try
            {
                if (SessionData.FirmwareVersion >= new VersionNumber(2, 5, 7))
                {
                    int data = (int)SessionData.GetRegisterValue(2333);
                    SessionData.DeraggerSetting.MotorProtectionSettings.VirtualLevelHiHiTrip.Debounce = data;
                }
            }
            catch (Exception err)
            {
            }

        }
        public void CopyValuesToDefaults()
        {
            try
            {
                DebounceDefault = Debounce;
            }
            catch (Exception err)
            {
            }
        }
    }

    /// <summary>
    /// Gated debounce settings loaded from register 2334.
    /// </summary>
    public class VirtualLevelHiTrip
    {
        [XmlIgnore]
        public int DebounceDefault;
        public VirtualLevelHiTrip()
        {

        }
        public int Debounce { get; set; }
        public void LoadSessionDataFromDeragger()
        {
            try
            {
                if (SessionData.FirmwareVersion >= new VersionNumber(2, 5, 7))
                {
                    int data = (int)SessionData.GetRegisterValue(2334);
                    SessionData.DeraggerSetting.MotorProtectionSettings.VirtualLevelHiTrip.Debounce = data;
                }
            }
            catch (Exception err)
            {
            }

        }
        public void CopyValuesToDefaults()
        {
            try
            {
                DebounceDefault = Debounce;
            }
            catch (Exception err)
            {
            }
        }
    }

    /// <summary>
    /// Gated debounce settings loaded from register 2335.
    /// </summary>
    public class VirtualLevelLoTrip
    {
        [XmlIgnore]
        public int DebounceDefault;
        public VirtualLevelLoTrip()
        {

        }
        public int Debounce { get; set; }
        public void LoadSessionDataFromDeragger()
        {
            try
            {
                if (SessionData.FirmwareVersion >= new VersionNumber(2, 5, 7))
                {
                    int data = (int)SessionData.GetRegisterValue(2335);
                    SessionData.DeraggerSetting.MotorProtectionSettings.VirtualLevelLoTrip.Debounce = data;
                }
            }
            catch (Exception err)
            {
            }

        }
        public void CopyValuesToDefaults()
        {
            try
            {
                DebounceDefault = Debounce;
            }
            catch (Exception err)
            {
            }
        }
    }

    /// <summary>
    /// Gated debounce settings loaded from register 2336.
    /// </summary>
    public class VirtualLevelLoLoTrip
    {
        [XmlIgnore]
        public int DebounceDefault;
        public VirtualLevelLoLoTrip()
        {

        }
        public int Debounce { get; set; }
        public void LoadSessionDataFromDeragger()
        {
            try
            {
                if (SessionData.FirmwareVersion >= new VersionNumber(2, 5, 7))
                {
                    int data = (int)SessionData.GetRegisterValue(2336);
                    SessionData.DeraggerSetting.MotorProtectionSettings.VirtualLevelLoLoTrip.Debounce = data;
                }
            }
            catch (Exception err)
            {
            }

        }
        public void CopyValuesToDefaults()
        {
            try
            {
                DebounceDefault = Debounce;
            }
            catch (Exception err)
            {
            }
        }
    }

    /// <summary>
    /// Gated debounce settings loaded from register 2337, the first of the level alarm inputs.
    /// </summary>
    public class VirtualLevelHiHiAlarm
    {
        [XmlIgnore]
        public int DebounceDefault;
        public VirtualLevelHiHiAlarm()
        {

        }

        public int Debounce { get; set; }
        public void LoadSessionDataFromDeragger()
        {
            try
            {
                if (SessionData.FirmwareVersion >= new VersionNumber(2, 5, 7))
                {
                    int data = (int)SessionData.GetRegisterValue(2337);
                    SessionData.DeraggerSetting.MotorProtectionSettings.VirtualLevelHiHiAlarm.Debounce = data;
                }
            }
            catch (Exception err)
            {
            }

        }
        public void CopyValuesToDefaults()
        {
            try
            {
                DebounceDefault = Debounce;
            }
            catch (Exception err)
            {
            }
        }
    }

    /// <summary>
    /// Gated debounce settings loaded from register 2338.
    /// </summary>
    public class VirtualLevelHiAlarm
    {
        [XmlIgnore]
        public int DebounceDefault;
        public VirtualLevelHiAlarm()
        {

        }

        public int Debounce { get; set; }
        public void LoadSessionDataFromDeragger()
        {
            try
            {
                if (SessionData.FirmwareVersion >= new VersionNumber(2, 5, 7))
                {
                    int data = (int)SessionData.GetRegisterValue(2338);
                    SessionData.DeraggerSetting.MotorProtectionSettings.VirtualLevelHiAlarm.Debounce = data;
                }
            }
            catch (Exception err)
            {
            }

        }
        public void CopyValuesToDefaults()
        {
            try
            {
                DebounceDefault = Debounce;
            }
            catch (Exception err)
            {
            }
        }
    }

    /// <summary>
    /// Gated debounce settings loaded from register 2339.
    /// </summary>
    public class VirtualLevelLoAlarm
    {
        [XmlIgnore]
        public int DebounceDefault;
        public VirtualLevelLoAlarm()
        {

        }
        public int Debounce { get; set; }

        public void LoadSessionDataFromDeragger()
        {
            try
            {
                if (SessionData.FirmwareVersion >= new VersionNumber(2, 5, 7))
                {
                    int data = (int)SessionData.GetRegisterValue(2339);
                    SessionData.DeraggerSetting.MotorProtectionSettings.VirtualLevelLoAlarm.Debounce = data;
                }
            }
            catch (Exception err)
            {
            }

        }
        public void CopyValuesToDefaults()
        {
            try
            {
                DebounceDefault = Debounce;
            }
            catch (Exception err)
            {
            }
        }
    }

    /// <summary>
    /// Gated debounce settings loaded from register 2340, the highest address read in this group.
    /// </summary>
    public class VirtualLevelLoLoAlarm
    {
        [XmlIgnore]
        public int DebounceDefault;
        public VirtualLevelLoLoAlarm()
        {

        }
        public int Debounce { get; set; }

        public void LoadSessionDataFromDeragger()
        {
            try
            {
                // Skipped below firmware 2.5.7, like the other gated loads. Any exception from
                // reading 2340 is discarded.
                if (SessionData.FirmwareVersion >= new VersionNumber(2, 5, 7))
                {
                    int data = (int)SessionData.GetRegisterValue(2340);
                    SessionData.DeraggerSetting.MotorProtectionSettings.VirtualLevelLoLoAlarm.Debounce = data;
                }
            }
            catch (Exception err)
            {
            }

        }
        public void CopyValuesToDefaults()
        {
            try
            {
                DebounceDefault = Debounce;
            }
            catch (Exception err)
            {
            }
        }
    }

    /// <summary>
    /// Mutable holder for a register address, an error message, a 16-bit value and a Type. Nothing
    /// in it performs a write or checks its values.
    /// </summary>
    public class RegisterWrite
    {
        /// <summary>
        /// Leaves the address and value at 0 and the message and type null.
        /// </summary>
        public RegisterWrite() { }
        /// <summary>
        /// Stores the four arguments as given. A null message or type is accepted.
        /// </summary>
        public RegisterWrite(ushort _registerAddress, string _errorMessage, ushort _sessionData, Type _dataType)
        {
            RegisterAddress = _registerAddress;
            ErrorMessage = _errorMessage;
            // Inside this class the simple name SessionData binds to the ushort property, not to
            // the static SessionData used above. Code added here that needs that class must
            // qualify its name.
            SessionData = _sessionData;
            DataType = _dataType;
        }
        /// <summary>
        /// A ushort limits the address to 0 through 65535. Every register number in this file, up
        /// to 2340, fits.
        /// </summary>
        public ushort RegisterAddress { get; set; }
        public string ErrorMessage { get; set; }
        public ushort SessionData { get; set; }
        /// <summary>
        /// The Type supplied by the caller. This class only stores it.
        /// </summary>
        public Type DataType { get; set; }
    }

    /// <summary>
    /// Same members as RegisterWrite but a separate type, so one cannot be passed where the other
    /// is expected.
    /// </summary>
    public class RegisterRead
    {

        public RegisterRead() { }
        /// <summary>
        /// Stores each argument unchanged, with no check on address, message or type.
        /// </summary>
        public RegisterRead(ushort _registerAddress, string _errorMessage, ushort _sessionData, Type _dataType)
        {
            RegisterAddress = _registerAddress;
            ErrorMessage = _errorMessage;
            // As in RegisterWrite, SessionData here means the ushort property of this class.
            SessionData = _sessionData;
            DataType = _dataType;
        }
        public ushort RegisterAddress { get; set; }
        public string ErrorMessage { get; set; }
        public ushort SessionData { get; set; }
        public Type DataType { get; set; }
    }
}
