/*
 * Defines the request objects that the rest of the program hands to the device link, plus fixed
 * descriptors for the optional apps. The read requests carry no data, so only their class tells a
 * reader which block to fetch. The write requests either hold a few typed fields or, when derived
 * from GeneralPurposeWrite, build a list of RegisterWriteInfo entries in their constructor, each
 * pairing a register number with a value and a failure message. Some of those builders read
 * SessionData settings and SessionData.FirmwareVersion as they are constructed, so both must be
 * filled in before such a request is created. The AppInfo subclasses fix each app's register,
 * title, user ID and description, and switch their wording when the branding is Norbevio.
 */
using PrinoZa.Versioning;
using System;
using System.Collections.Generic;
namespace DeraggerSoftware.Classes
{

    /// <summary>
    /// Has no fields and an empty constructor. The class name is the only thing that separates this
    /// request from the other DeraggerReadRequest subclasses, so renaming or merging these classes
    /// changes what gets read.
    /// </summary>
    public class ReadFlowAppValues : DeraggerReadRequest
    {
        public ReadFlowAppValues()
        {

        }
    }
    public class ReadAnalogInputs : DeraggerReadRequest
    {
        public ReadAnalogInputs()
        {

        }
    }
    public class ReadAnalogSetpointConfig : DeraggerReadRequest
    {
        public ReadAnalogSetpointConfig()
        {

        }
    }

    /// <summary>
    /// Like every read request in this file, it adds nothing to its base class. Any data it needs
    /// must come from DeraggerReadRequest.
    /// </summary>
    public class ReadRalvoRaSettings : DeraggerReadRequest
    {
        public ReadRalvoRaSettings()
        {

        }
    }
    public class ReadCaptionData : DeraggerReadRequest
    {
        public ReadCaptionData()
        {

        }
    }
    /// <summary>
    /// Declared with an expression-bodied empty constructor, which behaves the same as the
    /// block-bodied empty constructors of the other read requests.
    /// </summary>
    public class ModbusPollRequest : DeraggerReadRequest
    {

        public ModbusPollRequest() { }
    }
    public class ReadDeraggercommsSettings : DeraggerReadRequest
    {

        public ReadDeraggercommsSettings()
        {

        }
    }

    /// <summary>
    /// RTC is never set in the constructor, so it holds default(DateTime), which is
    /// DateTime.MinValue, until something assigns it.
    /// </summary>
    public class ReadRTC : DeraggerReadRequest
    {
        public DateTime RTC { get; set; }

        public ReadRTC()
        {
        }
    }

    /// <summary>
    /// Takes the time to write as a DateTime.
    /// </summary>
    public class WriteRTC : DeraggerWriteRequest
    {
        public DateTime RTC { get; set; }

        /// <summary>
        /// The parameterless form leaves RTC at DateTime.MinValue unless a caller sets the property
        /// afterwards.
        /// </summary>
        public WriteRTC()
        {
        }

        /// <summary>
        /// Stores the given DateTime as is, with no check of its range or kind.
        /// </summary>
        public WriteRTC(DateTime _RTC)
        {
            RTC = _RTC;
        }
    }

    /// <summary>
    /// Carries a register, the state to write, and a separate debounce register.
    /// </summary>
    public class SetVirtualInput : DeraggerWriteRequest
    {
        public ushort Register { get; set; }
        public ushort State { get; set; }
        public ushort DebounceRegister { get; set; }

        /// <summary>
        /// When _debounceRegister is omitted it becomes 0. For example, new SetVirtualInput(5, 1)
        /// gives Register 5, State 1 and DebounceRegister 0.
        /// </summary>
        public SetVirtualInput(ushort _register, ushort _state, ushort _debounceRegister = 0)
        {
            Register = _register;
            State = _state;
            DebounceRegister = _debounceRegister;
        }
    }
    /// <summary>
    /// Unlike SetVirtualInput it has no State value. Its debounce register is a required argument
    /// and has no default.
    /// </summary>
    public class ToggleVirtualInput : DeraggerWriteRequest
    {
        public ushort Register { get; set; }
        public ushort DebounceRegister { get; set; }

        public ToggleVirtualInput(ushort _register, ushort _debounceRegister)
        {
            Register = _register;
            DebounceRegister = _debounceRegister;
        }
    }

    /// <summary>
    /// Exposes two flags for the reset: whether to show a message box and whether to log back on
    /// automatically.
    /// </summary>
    public class HardwareReset : DeraggerWriteRequest
    {
        /// <summary>
        /// The defaults are ShowMessageBox true and AutoLogBackOn false. An object initializer runs
        /// after this constructor, so it can still override either flag.
        /// </summary>
        public HardwareReset()
        {
            ShowMessageBox = true;
            AutoLogBackOn = false;
        }
        public bool ShowMessageBox { get; set; }
        public bool AutoLogBackOn { get; set; }
    }

    /// <summary>
    /// Base descriptor for an optional app. The subclasses below set every property except
    /// IsEnabled in their constructors, and this base constructor starts IsEnabled at false.
    /// </summary>
    public class AppInfo
    {
        public AppInfo() { IsEnabled = false; }

        public bool IsEnabled { get; set; }
        /// <summary>
        /// Holds the descriptor's own runtime type, because each subclass assigns GetType().
        /// </summary>
        public Type RequestType { get; set; }
        public ushort Register { get; set; }
        public string Title { get; set; }
        public ushort UserID { get; set; }
        public string AppDescription { get; set; }
    }
    public class OdourControlAppInfo : AppInfo
    {            public OdourControlAppInfo()
        {
            // GetType() returns the runtime type, so RequestType here is
            // typeof(OdourControlAppInfo) and not typeof(AppInfo). The same holds in every
            // subclass.
            RequestType = GetType();
            Register = 612;
            Title = "Odour control";
            UserID = 63002;
            AppDescription = "This application will allow the pump to run if it has not run for a while. This prevents stagnation and settling in the well. This reduction of settling or stagnation prevents the well from producing odours.";
        }
    }
    public class WWCleanCycleAppInfo : AppInfo
    {
        public WWCleanCycleAppInfo()
        {
            RequestType = GetType();
            Register = 611;
            Title = "Wet well clean cycle";
            UserID = 63001;
            // Branding is read once, when the constructor runs. A descriptor built earlier keeps
            // the wording it got then, even if branding changes later.
            if (PrinoZa.FileUtils.LocalAppFiles.branding == PrinoZa.FileUtils.LocalAppFiles.Branding.Norbevio )
            {
                AppDescription = "This application will perform a clean of the wet well every user defined number of hours.The DTC will allow the pump to pump the well down below its normal stop level for a predetermined period of time. This will pass the rags gathered at the bottom of the well forward.";
            }
            else
            {
                AppDescription = "This application will perform a clean of the wet well every user defined number of hours.The Deragger will allow the pump to pump the well down below its normal stop level for a predetermined period of time. This will pass the rags gathered at the bottom of the well forward.";
            }

        }
    }
    public class VolumeControlAppInfo : AppInfo
    {
        public VolumeControlAppInfo()
        {
            RequestType = GetType();
            Register = 613;
            Title = "Volume control";
            UserID = 63003;
            AppDescription = "On a start command the pump will run for a user adjustable period of time to pump the well down.";
        }
    }

    /// <summary>
    /// Fixed descriptor with no branding check, so its text is the same under every branding.
    /// </summary>
    public class DryWellAppInfo : AppInfo
    {
        public DryWellAppInfo()
        {
            RequestType = GetType();
            Register = 614;
            Title = "Dry well protection";
            UserID = 63004;
            AppDescription = "This application monitors the pumps power and on low torque will inhibit the pump.This provides dry run protection. If this happens regularly the device can be set up to trip the pump.";
        }
    }
    public class AnalogueSetupInfo : AppInfo
    {
        public AnalogueSetupInfo()
        {
            RequestType = GetType();
            Register = 615;
            // The title stays the same under both brandings. Only the description text switches
            // between the two wordings.
            Title = "Analogue Setpoints";
            UserID = 63005;
            if (PrinoZa.FileUtils.LocalAppFiles.branding == PrinoZa.FileUtils.LocalAppFiles.Branding.Norbevio)
            {
                AppDescription = "This application allows the configuration of up to 5 separate setpoints on each of the 2 analogue inputs. The setpoints can trigger a DTC action on either rising above or falling below the setpoint threshold. The available DTC actions are: None, Start, Stop, Clean, Trip or Alarm.";
            }
            else
            {
                AppDescription = "This application allows the configuration of up to 5 separate setpoints on each of the 2 analogue inputs. The setpoints can trigger a Deragger action on either rising above or falling below the setpoint threshold. The available Deragger actions are: None, Start, Stop, Clean, Trip or Alarm.";
            }
        }
    }
    public class PumpAnalysisSetupInfo : AppInfo
    {
        public PumpAnalysisSetupInfo()
        {
            RequestType = GetType();
            // This register falls in the 1100 range rather than the 61x range used by the earlier
            // descriptors. The value is hard-coded like the others.
            Register = 1100;
            Title = "Pump Analysis";
            UserID = 63008;
            AppDescription = "This application enables the logging of the following parameters to aid pump analysis.Pump run time, Average current, Average power, Totalized outflow, Totalized outflow whilst pump running and Energy consumed.  These daily logs are made available to view and save in the Diagnostics page.";
        }
    }
    public class AntiRaggingSetupInfo : AppInfo
    {
        public AntiRaggingSetupInfo()
        {
            RequestType = GetType();
            Register = 610;
            Title = "Anti-Ragging";
            // Title is first set to the default and then replaced outright for Norbevio. The
            // description, by contrast, is adjusted with a text replacement.
            if (PrinoZa.FileUtils.LocalAppFiles.branding == PrinoZa.FileUtils.LocalAppFiles.Branding.Norbevio)
            {
                Title = "Anti-Clogging";
            }
            UserID = 63000;
            AppDescription = "This application allows the configuration of various Anti-Ragging parameters.The Anti-Ragging application monitors these parameters and will initiate a pump clean cycle if the conditions for a clean are met.";
            // Replace is case-sensitive and replaces every occurrence, so both "Anti-Ragging"
            // phrases become "Anti-Clogging". A lowercase "ragging" would be left unchanged.
            if (PrinoZa.FileUtils.LocalAppFiles.branding == PrinoZa.FileUtils.LocalAppFiles.Branding.Norbevio )
            {
                AppDescription = AppDescription.Replace("Ragging", "Clogging");
            }
        }
    }
    public class SelectiveSetpointSetupInfo : AppInfo
    {
        public SelectiveSetpointSetupInfo()

        {
            RequestType = GetType();
            Register = 616;
            Title = "Selective Setpoints";
            UserID = 63006;
            AppDescription = "This application allows the configuration of 2 new Anti-Ragging setpoints. The Anti-Ragging application will switch to these Setpoints when assigned Digital Input is set.";
            // Uses the same case-sensitive "Ragging" to "Clogging" swap as AntiRaggingSetupInfo,
            // which renames the single "Anti-Ragging" phrase in this text.
            if (PrinoZa.FileUtils.LocalAppFiles.branding == PrinoZa.FileUtils.LocalAppFiles.Branding.Norbevio)
            {
                AppDescription = AppDescription.Replace("Ragging", "Clogging");
            }
        }
    }

    public class DynamicSetpointSetupInfo : AppInfo
    {
        public DynamicSetpointSetupInfo()
        {
            RequestType = GetType();
            Register = 617;
            Title = "Dynamic Setpoints";
            UserID = 63007;
            // The "\n\n" puts a blank line between the two sentences. Unlike
            // CalendarEventsSetupInfo, it does not use Environment.NewLine.
            AppDescription = "This application allows the configuration of 20 Hi && Lo Anti-Ragging setpoint pairs." + "\n\n" +
                             "Which of these setpoint pairs is used by the Anti-Ragging app is based a set of 20 user defined input frequency or voltage ranges.";
            // The swap renames both "Anti-Ragging" occurrences in this text, including the one
            // after the line break.
            if (PrinoZa.FileUtils.LocalAppFiles.branding == PrinoZa.FileUtils.LocalAppFiles.Branding.Norbevio)
            {
                AppDescription = AppDescription.Replace("Ragging", "Clogging");
            }
        }
    }

    public class MeasuredFlowSetupInfo : AppInfo
    {
        public MeasuredFlowSetupInfo()
        {
            RequestType = GetType();
            Register = 1102;
            Title = "Measured Flow";
            UserID = 63010;
            // The three string pieces are joined exactly as written, with nothing added between
            // them.
            AppDescription = "If the analog app is enabled and a flow meter is installed an analog input can be assigned as a measured flow input. This enables the daily logging of pumped volume." +
                "Alternatively a digital input can be set up as a digital flow input and a volume per pulse configured." +
                "The measured flow app can then be configured to use this to log flow volume.";
        }
    }

    public class DerivedFlowSetupInfo : AppInfo
    {
        public DerivedFlowSetupInfo()
        {
            RequestType = GetType();
            Register = 1101;
            Title = "Derived Flow";
            UserID = 63009;
            AppDescription = "If the analog app is enabled and a level sensor is installed on your site then an analog input can be assigned to the level sensor 4-20mA. The well shape and dimensions can be input in the Derived Flow setup screen. This enables the app to derive input and output flow rates, tank fill level and flow volumes.";
        }
    }

    public class CalendarEventsSetupInfo : AppInfo
    {
        public CalendarEventsSetupInfo()
        {
            RequestType = GetType();
            Register = 1103;
            Title = "Calendar Events";
            UserID = 63011;
            // Here the two brandings differ only in the word used for the device's events. Both
            // descriptions join their two sentences with Environment.NewLine.
            if (PrinoZa.FileUtils.LocalAppFiles.branding == PrinoZa.FileUtils.LocalAppFiles.Branding.Norbevio)
            {
                AppDescription = "If the Calendar event app is enabled specific DTC events can be triggered at a configured time each day." + Environment.NewLine +
                                 "These events will repeated on the same day on subsequent weeks.";
            }
            else
            {
                AppDescription = "If the Calendar event app is enabled specific Deragger events can be triggered at a configured time each day." + Environment.NewLine +
                                 "These events will repeated on the same day on subsequent weeks.";
            }
        }
    }

    public class PeriodicFlushSetupInfo : AppInfo
    {
        public PeriodicFlushSetupInfo()
        {
            RequestType = GetType();
            Register = 1104;
            Title = "Periodic Flush";
            UserID = 63012;
            AppDescription = "Description here...";
        }
    }

    /// <summary>
    /// This and each read request that follows is an empty DeraggerReadRequest subclass. Its type
    /// alone picks the settings block to read.
    /// </summary>
    public class ReadMainAPPSettings : DeraggerReadRequest
    {
        public ReadMainAPPSettings()
        {

        }
    }

    public class ReadWWCleanCycleAPPSettings : DeraggerReadRequest
    {
        public ReadWWCleanCycleAPPSettings()
        {
        }
    }

    public class ReadPeriodicFlushAPPSettings : DeraggerReadRequest
    {
        public ReadPeriodicFlushAPPSettings()
        {
        }
    }

    /// <summary>
    /// Like the other read requests, it defines no members, so any data read back must be stored
    /// somewhere other than on this object.
    /// </summary>
    public class ReadTimedLicenceAppEnableRegisters : DeraggerReadRequest
    {
        public ReadTimedLicenceAppEnableRegisters()
        {

        }
    }

    public class ReadTimedLicencedAppsInfo : DeraggerReadRequest
    {
        public ReadTimedLicencedAppsInfo()
        {

        }
    }

    public class ReadAntiRaggingAPPSettings : DeraggerReadRequest
    {
        public ReadAntiRaggingAPPSettings()
        {
        }
    }

    public class ReadDailyLogMonitorSettings : DeraggerReadRequest
    {
        public ReadDailyLogMonitorSettings()
        {
        }
    }

    public class ReadDryWellProtectionAPPSettings : DeraggerReadRequest
    {
        public ReadDryWellProtectionAPPSettings()
        {
        }
    }

    public class ReadVolumeControlSettings : DeraggerReadRequest
    {
        public ReadVolumeControlSettings()
        {
        }
    }

    public class ReadOdourAPPSettings : DeraggerReadRequest
    {
        public ReadOdourAPPSettings()
        {
        }
    }

    public class ReadTimedEventAPPSettings : DeraggerReadRequest
    {
        public ReadTimedEventAPPSettings()
        {
        }
    }

    public class ReadDynamicSetPointAPPSettings : DeraggerReadRequest
    {
        public ReadDynamicSetPointAPPSettings()
        {
        }
    }

    public class ReadSelectiveSetPointAPPSettings : DeraggerReadRequest
    {
        public ReadSelectiveSetPointAPPSettings()
        {
        }
    }

    /// <summary>
    /// Targets one app's register, taken from the constructor argument.
    /// </summary>
    public class EnableAppRequest : DeraggerWriteRequest
    {

        /// <summary>
        /// IsEnabled is not set here, so it starts false. A caller has to set it to true to request
        /// enabling.
        /// </summary>
        public EnableAppRequest(ushort _register)
        {
            Register = _register;
            // Starts the retry count at 0. The property is settable, so code outside this class
            // can raise it on each retry.
            RetryRequestCount = 0;
        }

        public ushort Register { get; set; }
        public bool IsEnabled { get; set; }

        public int RetryRequestCount { get; set; }
    }

    /// <summary>
    /// Describes one register write in a GeneralPurposeWrite list. Value is an object, so it holds
    /// whatever type the builder supplies (boxed int, bool or setting value). LoRange, HiRange and
    /// VersionRequired stay at their defaults unless a builder sets them, and of the builders here
    /// only SetLicencingIndex and the firmware-gated entries set VersionRequired.
    /// </summary>
    public class RegisterWriteInfo
    {
        public RegisterWriteInfo()
        {
            // ResetRequired starts false, and none of the builders in this file change it.
            ResetRequired = false;
        }
        public ushort Register { get; set; }
        public string ErrorMsg { get; set; }
        public object Value { get; set; }
        public ushort LoRange { get; set; }
        public ushort HiRange { get; set; }
        public VersionNumber VersionRequired { get; set; }
        public bool ResetRequired { get; set; }
    }

    /// <summary>
    /// Base for the list-style writes. Its parameterless constructor runs before any derived
    /// constructor body, so WriteInfo already exists as an empty list when the subclasses call
    /// AddRange.
    /// </summary>
    public class GeneralPurposeWrite : DeraggerWriteRequest
    {
        public GeneralPurposeWrite()
        {
            WriteInfo = new List<RegisterWriteInfo>();
            // Message boxes are on by default. SetCleanOnStartSettings and ResetCounters override
            // this from their arguments, and the other builders keep true. Success is not set
            // here, so it starts false.
            ShowWriteStatusMsgBox = true;
        }
        public List<RegisterWriteInfo> WriteInfo { get; set; }
        public bool Success { get; set; }
        public bool ShowWriteStatusMsgBox { get; set; }
    }

    public class SetOutput01 : GeneralPurposeWrite
    {
        public SetOutput01(int _value)
        {
            // Builds a one-entry list and appends it. The int _value is boxed into Value, and no
            // range is checked.
            List<RegisterWriteInfo> resultsList = new List<RegisterWriteInfo>()
            {
                new RegisterWriteInfo {Register = 15, ErrorMsg = "Output 1: Failed to set output ", Value = _value},
            };

            WriteInfo.AddRange(resultsList);
        }
    }

    public class SetOutput02 : GeneralPurposeWrite
    {
        public SetOutput02(int _value)
        {
            List<RegisterWriteInfo> resultsList = new List<RegisterWriteInfo>()
            {
                new RegisterWriteInfo {Register = 16, ErrorMsg = "Output 2: Failed to set output ", Value = _value},
            };

            WriteInfo.AddRange(resultsList);
        }
    }

    public class SetOutput03 : GeneralPurposeWrite
    {
        public SetOutput03(int _value)
        {
            List<RegisterWriteInfo> resultsList = new List<RegisterWriteInfo>()
            {
                new RegisterWriteInfo {Register = 17, ErrorMsg = "Output 3: Failed to set output ", Value = _value},
            };
            WriteInfo.AddRange(resultsList);
        }
    }

    public class SetOutput04 : GeneralPurposeWrite
    {
        public SetOutput04(int _value)
        {
            List<RegisterWriteInfo> resultsList = new List<RegisterWriteInfo>()
            {
                new RegisterWriteInfo {Register = 18, ErrorMsg = "Output 4: Failed to set output ", Value = _value},
            };

            WriteInfo.AddRange(resultsList);
        }
    }

    /// <summary>
    /// Writes register 93 even though the message refers to Output 5. The message text is what a
    /// user sees when this write fails.
    /// </summary>
    public class SetOutputSSR : GeneralPurposeWrite
    {
        public SetOutputSSR(int _value)
        {
            List<RegisterWriteInfo> resultsList = new List<RegisterWriteInfo>()
            {
                new RegisterWriteInfo {Register = 93, ErrorMsg = "Output 5: Failed to set output ", Value = _value},
            };

            WriteInfo.AddRange(resultsList);
        }
    }

    public class SetLicencingIndex : GeneralPurposeWrite
    {
        /// <summary>
        /// The index feeds both the message and the value. For example, index 3 gives the message
        /// "Failed to write licence sequencing index 3" with Value 3 and a minimum firmware of
        /// 2.2.4 recorded on the entry.
        /// </summary>
        public SetLicencingIndex(int _index)
        {
            List<RegisterWriteInfo> resultsList = new List<RegisterWriteInfo>()
            {
                new RegisterWriteInfo {Register = 1808, ErrorMsg = "Failed to write licence sequencing index " + _index.ToString(), Value = _index, VersionRequired = new VersionNumber(2, 2, 4)},
            };

            WriteInfo.AddRange(resultsList);
        }
    }


    public class SetCleanOnStartSettings : GeneralPurposeWrite
    {
        /// <summary>
        /// The parameter order (forward, reverse, stop, cycles) differs from the register order.
        /// The mapping is 792 to _stop, 793 to _forward, 794 to _reverse and 795 to _cycles, so
        /// swapping arguments writes the wrong registers silently.
        /// </summary>
        public SetCleanOnStartSettings(bool _showErrorMsgBox, int _forward, int _reverse, int _stop, int _cycles)
        {
            List<RegisterWriteInfo> resultsList = new List<RegisterWriteInfo>
            {
                new RegisterWriteInfo {Register = 792, ErrorMsg = "Anti ragging:Failed to write clean on start stop time.", Value = _stop},
                new RegisterWriteInfo {Register = 793, ErrorMsg = "Anti ragging:Failed to write clean on start forward time.", Value = _forward},
                new RegisterWriteInfo {Register = 794, ErrorMsg = "Anti ragging:Failed to write clean on start reverse time.", Value = _reverse},
                new RegisterWriteInfo {Register = 795, ErrorMsg = "Anti ragging:Failed to write clean on start number of cycles.", Value = _cycles}
            };
            // For Norbevio, any message containing lowercase "ragging" is rewritten. For example,
            // "Anti ragging:Failed to write clean on start stop time." becomes "Anti
            // clogging:Failed to write clean on start stop time.". The check is case-sensitive.
            if (PrinoZa.FileUtils.LocalAppFiles.branding == PrinoZa.FileUtils.LocalAppFiles.Branding.Norbevio)
            {
                foreach (RegisterWriteInfo reg in resultsList)
                {
                    if (reg.ErrorMsg.Contains("ragging"))
                    {
                        reg.ErrorMsg = reg.ErrorMsg.Replace("ragging", "clogging");
                    }
                }
            }

            // Applied after the base constructor set the flag to true, so the caller's choice
            // wins.
            ShowWriteStatusMsgBox = _showErrorMsgBox;
            WriteInfo.AddRange(resultsList);
        }
    }

    public class ResetCounters : GeneralPurposeWrite
    {
        /// <summary>
        /// By default it clears the counters, includes the overload accumulator and shows a message
        /// box. The kWh argument is the value written to the total-energy register 25, while every
        /// other entry writes 0, so passing kWh = 500 sets that register to 500 instead of clearing
        /// it.
        /// </summary>
        public ResetCounters(bool resetOverloadAccumulator = true, bool showMsgBox = true, int kWh = 0)
        {
            // Entries are added in list order, which is not register order: 198 sits between 44
            // and 45, and 26 comes before 25. Any code that walks WriteInfo in order will follow
            // this sequence.
            List<RegisterWriteInfo> resultsList = new List<RegisterWriteInfo>()
            {
                new RegisterWriteInfo {Register = 34, ErrorMsg = "Reset Counters:Failed to reset number of starts.", Value = 0},
                new RegisterWriteInfo {Register = 35, ErrorMsg = "Reset Counters:Failed to reset number of overload trips.", Value = 0},
                new RegisterWriteInfo {Register = 36, ErrorMsg = "Reset Counters:Failed to reset number of current imbalance trips.", Value = 0},
                new RegisterWriteInfo {Register = 37, ErrorMsg = "Reset Counters:Failed to reset number of phase loss trips.", Value = 0},
                new RegisterWriteInfo {Register = 38, ErrorMsg = "Reset Counters:Failed to reset number of over current trips.", Value = 0},
                new RegisterWriteInfo {Register = 39, ErrorMsg = "Reset Counters:Failed to reset number of under current trips.", Value = 0},
                new RegisterWriteInfo {Register = 40, ErrorMsg = "Reset Counters:Failed to reset number of frequency out of range trips.", Value = 0},
                new RegisterWriteInfo {Register = 41, ErrorMsg = "Reset Counters:Failed to reset number of under voltage trips.", Value = 0},
                new RegisterWriteInfo {Register = 42, ErrorMsg = "Reset Counters:Failed to reset number of over voltage trips.", Value = 0},
                new RegisterWriteInfo {Register = 43, ErrorMsg = "Reset Counters:Failed to reset number of anti ragging trips.", Value = 0},
                new RegisterWriteInfo {Register = 44, ErrorMsg = "Reset Counters:Failed to reset number of dry well trips.", Value = 0},
                new RegisterWriteInfo {Register = 198, ErrorMsg = "Reset Counters:Failed to reset number of dry well pauses.", Value = 0},
                new RegisterWriteInfo {Register = 45, ErrorMsg = "Reset Counters:Failed to reset number of anti ragging cleans.", Value = 0},
                new RegisterWriteInfo {Register = 26, ErrorMsg = "Reset Counters:Failed to reset run time accumulator.", Value = 0},
                new RegisterWriteInfo {Register = 25, ErrorMsg = "Reset Counters:Failed to reset total energy.", Value = kWh},
                new RegisterWriteInfo {Register = 274, ErrorMsg = "Reset Counters:Failed to reset anti ragging lo sp cleans.", Value = 0},
                new RegisterWriteInfo {Register = 275, ErrorMsg = "Reset Counters:Failed to reset anti ragging hi sp cleans.", Value = 0},
                new RegisterWriteInfo {Register = 276, ErrorMsg = "Reset Counters:Failed to reset clean on start cleans.", Value = 0},
                new RegisterWriteInfo {Register = 277, ErrorMsg = "Reset Counters:Failed to reset timed cleans.", Value = 0},
            };
            // Register 99 is appended last, and only when resetOverloadAccumulator is true.
            // Calling ResetCounters(false) leaves it out, giving 19 entries instead of 20.
            if (resetOverloadAccumulator)
            {
                RegisterWriteInfo reg = new RegisterWriteInfo {Register = 99, ErrorMsg = "Reset Counters:Failed to reset overload accumulator.", Value = 0};
                resultsList.Add(reg);
            }
            // Runs after register 99 may have been added, so every entry is checked. The entries
            // whose messages mention "anti ragging" become "anti clogging", and the rest are
            // unchanged.
            if (PrinoZa.FileUtils.LocalAppFiles.branding == PrinoZa.FileUtils.LocalAppFiles.Branding.Norbevio)
            {
                foreach (RegisterWriteInfo reg in resultsList)
                {
                    if (reg.ErrorMsg.Contains("ragging"))
                    {
                        reg.ErrorMsg = reg.ErrorMsg.Replace("ragging", "clogging");
                    }
                }
            }
            // Overrides the base default with the caller's choice, as in SetCleanOnStartSettings.
            ShowWriteStatusMsgBox = showMsgBox;
            WriteInfo.AddRange(resultsList);
        }
    }


    public class WriteMotorProtectionFrequencyData : GeneralPurposeWrite
    {
        /// <summary>
        /// Reads the frequency-protection values from SessionData.DeraggerSetting when the
        /// constructor runs, so those settings must be loaded before this request is created.
        /// </summary>
        public WriteMotorProtectionFrequencyData()
        {
            
            
            // The rated-frequency register 166 is listed after 169, so the write order differs
            // from numeric register order.
            List<RegisterWriteInfo> resultsList = new List<RegisterWriteInfo>()
            {
                new RegisterWriteInfo {Register = 165, ErrorMsg = "Failed to write Frequency Enable.", Value = SessionData.DeraggerSetting.MotorProtectionSettings.Frequency.Enable},
                new RegisterWriteInfo {Register = 167, ErrorMsg = "Failed to write Frequency Deviation.", Value = SessionData.DeraggerSetting.MotorProtectionSettings.Frequency.Deviation},
                new RegisterWriteInfo {Register = 168, ErrorMsg = "Failed to write Frequency Debounce.", Value = SessionData.DeraggerSetting.MotorProtectionSettings.Frequency.Debounce},
                new RegisterWriteInfo {Register = 169, ErrorMsg = "Failed to write Frequency Alarm/Trip Action.", Value = SessionData.DeraggerSetting.MotorProtectionSettings.Frequency.Trip},
                new RegisterWriteInfo {Register = 166, ErrorMsg = "Failed to write motor rated frequency.", Value = SessionData.DeraggerSetting.MotorProtectionSettings.MotorRatedFrequency.Hertz}

            };

            // The entries are gated on the firmware version, compared with the >= operator defined
            // on VersionNumber. For example, firmware 2.0.0 adds register 216 but not 712, while
            // 2.2.1 or later adds both. Each gated entry also records its minimum version in
            // VersionRequired.
            VersionNumber version = new VersionNumber(1, 8, 6);
            if (SessionData.FirmwareVersion >= version)
            {
                RegisterWriteInfo temp = new RegisterWriteInfo { Register = 216, ErrorMsg = "Failed to write Frequency Auto Reset.", Value = SessionData.DeraggerSetting.MotorProtectionSettings.Frequency.AutoReset, VersionRequired = version };
                resultsList.Add(temp);
            }

            // Reuses the same local for the second threshold. The first check has already been
            // evaluated, so reassigning it does not affect the register 216 entry.
            version = new VersionNumber(2, 2, 1);

            if (SessionData.FirmwareVersion >= version)
            {
                RegisterWriteInfo temp = new RegisterWriteInfo { Register = 712, ErrorMsg = "Failed to write Frequency display mode.", Value = SessionData.DeraggerSetting.MotorProtectionSettings.Frequency.DisplayMode, VersionRequired = version };
                resultsList.Add(temp);
            }

            WriteInfo.AddRange(resultsList);
        }
    }

    /// <summary>
    /// Builds phase-loss and current-imbalance writes from SessionData when constructed, with the
    /// same dependency on loaded settings as WriteMotorProtectionFrequencyData.
    /// </summary>
    public class WriteMotorProtectionPhaseData : GeneralPurposeWrite
    {
        public WriteMotorProtectionPhaseData()
        {
            // Within each group the Trip register comes before Deviation and Debounce, so the list
            // does not follow ascending register numbers. For example, the phase-loss writes go
            // 161, 164, 162, 163.
            List<RegisterWriteInfo> resultsList = new List<RegisterWriteInfo>()
            {

                new RegisterWriteInfo {Register = 161, ErrorMsg = "Failed to write Phase Loss Enable.", Value = SessionData.DeraggerSetting.MotorProtectionSettings.PhaseLoss.Enable},
                new RegisterWriteInfo {Register = 164, ErrorMsg = "Failed to write Phase Loss Alarm/Trip Action.", Value = SessionData.DeraggerSetting.MotorProtectionSettings.PhaseLoss.Trip},
                new RegisterWriteInfo {Register = 162, ErrorMsg = "Failed to write Phase Loss Deviation.", Value = SessionData.DeraggerSetting.MotorProtectionSettings.PhaseLoss.Deviation},
                new RegisterWriteInfo {Register = 163, ErrorMsg = "Failed to write Phase Loss Debounce.", Value = SessionData.DeraggerSetting.MotorProtectionSettings.PhaseLoss.Debounce},
                new RegisterWriteInfo {Register = 136, ErrorMsg = "Failed to write Current Imbalance Enable.", Value = SessionData.DeraggerSetting.MotorProtectionSettings.CurrentImbalance.Enable},
                new RegisterWriteInfo {Register = 139, ErrorMsg = "Failed to write Current Imbalance Alarm/Trip Action.", Value = SessionData.DeraggerSetting.MotorProtectionSettings.CurrentImbalance.Trip},
                new RegisterWriteInfo {Register = 137, ErrorMsg = "Failed to write Current Imbalance Deviation.", Value = SessionData.DeraggerSetting.MotorProtectionSettings.CurrentImbalance.Deviation},
                new RegisterWriteInfo {Register = 138, ErrorMsg = "Failed to write Current Imbalance Debounce.", Value = SessionData.DeraggerSetting.MotorProtectionSettings.CurrentImbalance.Debounce},
            };

            // Only the phase-loss auto-reset is gated. Firmware below 1.8.6 gets the eight base
            // entries, and 1.8.6 or later gets nine, with register 218 last.
            VersionNumber version = new VersionNumber(1, 8, 6);
            if (SessionData.FirmwareVersion >= version)
            {
                RegisterWriteInfo temp = new RegisterWriteInfo { Register = 218, ErrorMsg = "Failed to write Phase Loss Auto Reset.", Value = SessionData.DeraggerSetting.MotorProtectionSettings.PhaseLoss.AutoReset, VersionRequired = version };
                resultsList.Add(temp);
            }

            // Appends all entries in one call after any gated entry has been added.
            WriteInfo.AddRange(resultsList);
        }
    }
}
