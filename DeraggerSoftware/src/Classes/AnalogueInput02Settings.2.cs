/*
 * Holds the settings for five threshold monitors plus a mode value, all read from numbered device
 * registers. LoadSessionDataFromDeragger reads each register through SessionData.GetRegisterValue
 * and stores it on the AnalogueInput02Settings object reached through SessionData.DeraggerSetting.
 * One register per monitor is split into trigger, function and raw-or-scaled values by
 * MonitorUtil.GetTriggerAndFunction. CopyValuesToDefaults then snapshots this instance's current
 * values into the XmlIgnore default fields. The range and help members are plain public fields, so
 * XML serialization writes them out with the properties, while the defaults stay out of the XML.
 */
using log4net;
using System;
using System.Xml.Serialization;

namespace DeraggerSoftware.Classes
{
    /// <summary>
    /// Each monitor 01 to 05 has the same set of members: a setpoint limited to 0-4095, a debounce
    /// limited to 0-65535, a trigger, a function (whose default field is named Action) and a
    /// raw-or-scaled flag. Each has a help string, and setpoint and debounce also have low and high
    /// limits.
    /// </summary>
    public class AnalogueInput02Settings
    {
        /// <summary>
        /// The range limits are data for callers only. LoadSessionDataFromDeragger stores register
        /// values without checking them against these bounds, so a stored setpoint is whatever the
        /// register holds, from 0 to 65535.
        /// </summary>
        public int Monitor01SetPointRangeHi = 4095;
        /// <summary>
        /// Default fields carry XmlIgnore, so they are neither written to nor read from the XML.
        /// They start at zero and are set here by CopyValuesToDefaults.
        /// </summary>
        [XmlIgnore] public int ModeDefault;
        [XmlIgnore] public int Monitor01SetPointDefault;
        /// <summary>
        /// Help strings have no XmlIgnore, so XML serialization writes them out. Any text stored in
        /// the file replaces these initial values when the file is read back.
        /// </summary>
        public string Monitor01SetPointHelp = "(0-4095) Setpoint threshold";
        public int Monitor01SetPointRangeLo = 0;
        [XmlIgnore] public int Monitor01DebounceDefault;
        /// <summary>
        /// 65535 is the largest value a 16-bit register can hold, so every debounce value read from
        /// a register falls inside this range.
        /// </summary>
        public int Monitor01DebounceRangeHi = 65535;
        public int Monitor01DebounceRangeLo = 0;

        public string Monitor01DebounceHelp =
            "(0-65535s) Time value must be above/below threshold before before action.";

        [XmlIgnore] public int Monitor01TriggerDefault;
        public string Monitor01TriggerHelp = "Action trigger. Above or below threshold";
        /// <summary>
        /// The Action default pairs with the MonitorNNFunction property. CopyValuesToDefaults
        /// copies Function into this field, so the names differ but the value is the same.
        /// </summary>
        [XmlIgnore] public int Monitor01ActionDefault;
        public string Monitor01ActionHelp = "Action to perform on trigger";
        [XmlIgnore] public int Monitor01RawOrScaledDefault;
        public string Monitor01RawOrScaledHelp = "Whether threshold is on raw or scaled value";
        public int Monitor02SetPointRangeHi = 4095;
        [XmlIgnore] public int Monitor02SetPointDefault;
        public string Monitor02SetPointHelp = "(0-4095) Setpoint threshold";
        public int Monitor02SetPointRangeLo = 0;
        [XmlIgnore] public int Monitor02DebounceDefault;
        public int Monitor02DebounceRangeHi = 65535;
        public int Monitor02DebounceRangeLo = 0;

        public string Monitor02DebounceHelp =
            "(0-65535s) Time value must be above/below threshold before before action.";

        [XmlIgnore] public int Monitor02TriggerDefault;
        public string Monitor02TriggerHelp = "Action trigger. Above or below threshold";
        [XmlIgnore] public int Monitor02ActionDefault;
        public string Monitor02ActionHelp = "Action to perform on trigger";
        [XmlIgnore] public int Monitor02RawOrScaledDefault;
        public string Monitor02RawOrScaledHelp = "Whether threshold is on raw or scaled value";
        public int Monitor03SetPointRangeHi = 4095;
        [XmlIgnore] public int Monitor03SetPointDefault;
        public string Monitor03SetPointHelp = "(0-4095) Setpoint threshold";
        public int Monitor03SetPointRangeLo = 0;
        [XmlIgnore] public int Monitor03DebounceDefault;
        public int Monitor03DebounceRangeHi = 65535;
        public int Monitor03DebounceRangeLo = 0;

        public string Monitor03DebounceHelp =
            "(0-65535s) Time value must be above/below threshold before before action.";

        [XmlIgnore] public int Monitor03TriggerDefault;
        public string Monitor03TriggerHelp = "Action trigger. Above or below threshold";
        [XmlIgnore] public int Monitor03ActionDefault;
        public string Monitor03ActionHelp = "Action to perform on trigger";
        [XmlIgnore] public int Monitor03RawOrScaledDefault;
        public string Monitor03RawOrScaledHelp = "Whether threshold is on raw or scaled value";
        public int Monitor04SetPointRangeHi = 4095;
        [XmlIgnore] public int Monitor04SetPointDefault;
        public string Monitor04SetPointHelp = "(0-4095) Setpoint threshold";
        public int Monitor04SetPointRangeLo = 0;
        [XmlIgnore] public int Monitor04DebounceDefault;
        public int Monitor04DebounceRangeHi = 65535;
        public int Monitor04DebounceRangeLo = 0;

        public string Monitor04DebounceHelp =
            "(0-65535s) Time value must be above/below threshold before before action.";

        [XmlIgnore] public int Monitor04TriggerDefault;
        public string Monitor04TriggerHelp = "Action trigger. Above or below threshold";
        [XmlIgnore] public int Monitor04ActionDefault;
        public string Monitor04ActionHelp = "Action to perform on trigger";
        [XmlIgnore] public int Monitor04RawOrScaledDefault;
        public string Monitor04RawOrScaledHelp = "Whether threshold is on raw or scaled value";
        public int Monitor05SetPointRangeHi = 4095;
        [XmlIgnore] public int Monitor05SetPointDefault;
        public string Monitor05SetPointHelp = "(0-4095) Setpoint threshold";
        public int Monitor05SetPointRangeLo = 0;
        [XmlIgnore] public int Monitor05DebounceDefault;
        public int Monitor05DebounceRangeHi = 65535;
        public int Monitor05DebounceRangeLo = 0;

        public string Monitor05DebounceHelp =
            "(0-65535s) Time value must be above/below threshold before before action.";

        [XmlIgnore] public int Monitor05TriggerDefault;
        public string Monitor05TriggerHelp = "Action trigger. Above or below threshold";
        [XmlIgnore] public int Monitor05ActionDefault;
        public string Monitor05ActionHelp = "Action to perform on trigger";
        [XmlIgnore] public int Monitor05RawOrScaledDefault;
        public string Monitor05RawOrScaledHelp = "Whether threshold is on raw or scaled value";

        /// <summary>
        /// Setpoint and debounce properties receive 16-bit register values widened to int, so after
        /// a load each is between 0 and 65535.
        /// </summary>
        public int Monitor01SetPoint { get; set; }

        public int Monitor01Debounce { get; set; }
        /// <summary>
        /// Trigger, Function and RawOrScaled have no register of their own. All three come from one
        /// register per monitor, split by MonitorUtil.GetTriggerAndFunction.
        /// </summary>
        public int Monitor01Trigger { get; set; }
        public int Monitor01Function { get; set; }
        public int Monitor01RawOrScaled { get; set; }

        public int Monitor02SetPoint { get; set; }
        public int Monitor02Debounce { get; set; }
        public int Monitor02Trigger { get; set; }
        public int Monitor02Function { get; set; }
        public int Monitor02RawOrScaled { get; set; }
        public int Monitor03SetPoint { get; set; }
        public int Monitor03Debounce { get; set; }
        public int Monitor03Trigger { get; set; }
        public int Monitor03Function { get; set; }
        public int Monitor03RawOrScaled { get; set; }
        public int Monitor04SetPoint { get; set; }
        public int Monitor04Debounce { get; set; }
        public int Monitor04Trigger { get; set; }
        public int Monitor04Function { get; set; }
        public int Monitor04RawOrScaled { get; set; }
        public int Monitor05SetPoint { get; set; }
        public int Monitor05Debounce { get; set; }
        public int Monitor05Trigger { get; set; }
        public int Monitor05Function { get; set; }
        public int Monitor05RawOrScaled { get; set; }
        public int Mode { get; set; }

        /// <summary>
        /// Reads sixteen registers in a fixed order: five setpoints, five debounces, five packed
        /// words, then Mode. Results are written to
        /// SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings rather than
        /// to this, so calling it on another instance updates that session object and not the
        /// caller. An exception from any read is caught and discarded. Fields set before the
        /// failure keep their new values, and the rest keep their old ones.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            try
            {
                // Setpoints sit on the even addresses 180 to 188, and each is followed by that
                // monitor's packed word at the next odd address. For monitor 03, the setpoint is
                // at 184 and the packed word at 185.
                ushort registerAddress = 180;
                ushort holdingRegister = SessionData.GetRegisterValue(registerAddress);
                SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor01SetPoint =
                    holdingRegister;

                registerAddress = 182;
                holdingRegister = SessionData.GetRegisterValue(registerAddress);
                SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor02SetPoint =
                    holdingRegister;

                registerAddress = 184;
                holdingRegister = SessionData.GetRegisterValue(registerAddress);
                SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor03SetPoint =
                    holdingRegister;

                registerAddress = 186;
                holdingRegister = SessionData.GetRegisterValue(registerAddress);
                SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor04SetPoint =
                    holdingRegister;

                registerAddress = 188;
                holdingRegister = SessionData.GetRegisterValue(registerAddress);
                SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor05SetPoint =
                    holdingRegister;

                // Debounce values occupy the contiguous block 315 to 319, one per monitor in
                // order, so monitor 03 reads 317.
                registerAddress = 315;
                holdingRegister = SessionData.GetRegisterValue(registerAddress);
                SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor01Debounce =
                    holdingRegister;

                registerAddress = 316;
                holdingRegister = SessionData.GetRegisterValue(registerAddress);
                SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor02Debounce =
                    holdingRegister;

                registerAddress = 317;
                holdingRegister = SessionData.GetRegisterValue(registerAddress);
                SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor03Debounce =
                    holdingRegister;

                registerAddress = 318;
                holdingRegister = SessionData.GetRegisterValue(registerAddress);
                SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor04Debounce =
                    holdingRegister;

                registerAddress = 319;
                holdingRegister = SessionData.GetRegisterValue(registerAddress);
                SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor05Debounce =
                    holdingRegister;

                // The packed word for monitor 01 sits at 181, right after its setpoint. The same
                // pattern gives 183, 185, 187 and 189 for monitors 02 to 05.
                registerAddress = 181;
                var fieldVal = SessionData.GetRegisterValue(registerAddress);

                // These three locals are reused for every monitor despite their 01 names. Each
                // GetTriggerAndFunction call must assign all three out values before they are
                // copied, so nothing carries over from the previous monitor.
                var monitor01Trigger = 0;
                var monitor01Function = 0;
                var monitor01RawOrScaled = 0;

                // One register value yields three results. How the value is divided is defined
                // inside MonitorUtil.GetTriggerAndFunction, not here.
                MonitorUtil.GetTriggerAndFunction(fieldVal,
                    out monitor01Trigger, out monitor01Function, out monitor01RawOrScaled);

                SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor01Trigger =
                    monitor01Trigger;
                SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor01Function =
                    monitor01Function;
                SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor01RawOrScaled =
                    monitor01RawOrScaled;

                registerAddress = 183;
                fieldVal = SessionData.GetRegisterValue(registerAddress);

                MonitorUtil.GetTriggerAndFunction(fieldVal, out monitor01Trigger,
                    out monitor01Function, out monitor01RawOrScaled);

                // Monitor02 takes the reused monitor01 locals, which at this point hold the values
                // decoded from register 183.
                SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor02Trigger =
                    monitor01Trigger;
                SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor02Function =
                    monitor01Function;
                SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor02RawOrScaled =
                    monitor01RawOrScaled;

                registerAddress = 185;
                fieldVal = SessionData.GetRegisterValue(registerAddress);

                MonitorUtil.GetTriggerAndFunction(fieldVal, out monitor01Trigger,
                    out monitor01Function, out monitor01RawOrScaled);

                SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor03Trigger =
                    monitor01Trigger;
                SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor03Function =
                    monitor01Function;
                SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor03RawOrScaled =
                    monitor01RawOrScaled;

                registerAddress = 187;
                fieldVal = SessionData.GetRegisterValue(registerAddress);

                MonitorUtil.GetTriggerAndFunction(fieldVal, out monitor01Trigger,
                    out monitor01Function, out monitor01RawOrScaled);

                SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor04Trigger =
                    monitor01Trigger;
                SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor04Function =
                    monitor01Function;
                SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor04RawOrScaled =
                    monitor01RawOrScaled;

                registerAddress = 189;
                fieldVal = SessionData.GetRegisterValue(registerAddress);

                MonitorUtil.GetTriggerAndFunction(fieldVal, out monitor01Trigger,
                    out monitor01Function, out monitor01RawOrScaled);

                SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor05Trigger =
                    monitor01Trigger;
                SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor05Function =
                    monitor01Function;
                SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor05RawOrScaled =
                    monitor01RawOrScaled;

                // Mode comes from register 427 and is read last, so Mode is not updated if any
                // earlier read throws.
                registerAddress = 427;
                holdingRegister = SessionData.GetRegisterValue(registerAddress);
                SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Mode =
                    holdingRegister;
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Snapshots this instance's current property values into the default fields one for one,
        /// including Mode. It reads this, not the SessionData object that
        /// LoadSessionDataFromDeragger writes. The defaults therefore pick up loaded values when
        /// this instance is that same session object.
        /// </summary>
        public void CopyValuesToDefaults()
        {
            try
            {
                Monitor01SetPointDefault = Monitor01SetPoint;
                Monitor01DebounceDefault = Monitor01Debounce;
                Monitor01TriggerDefault = Monitor01Trigger;
                // The Function value goes into the Action default field; the other four
                // per-monitor pairs match by name.
                Monitor01ActionDefault = Monitor01Function;
                Monitor01RawOrScaledDefault = Monitor01RawOrScaled;
                Monitor02SetPointDefault = Monitor02SetPoint;
                Monitor02DebounceDefault = Monitor02Debounce;
                Monitor02TriggerDefault = Monitor02Trigger;
                Monitor02ActionDefault = Monitor02Function;
                Monitor02RawOrScaledDefault = Monitor02RawOrScaled;
                Monitor03SetPointDefault = Monitor03SetPoint;
                Monitor03DebounceDefault = Monitor03Debounce;
                Monitor03TriggerDefault = Monitor03Trigger;
                Monitor03ActionDefault = Monitor03Function;
                Monitor03RawOrScaledDefault = Monitor03RawOrScaled;
                Monitor04SetPointDefault = Monitor04SetPoint;
                Monitor04DebounceDefault = Monitor04Debounce;
                Monitor04TriggerDefault = Monitor04Trigger;
                Monitor04ActionDefault = Monitor04Function;
                Monitor04RawOrScaledDefault = Monitor04RawOrScaled;
                Monitor05SetPointDefault = Monitor05SetPoint;
                Monitor05DebounceDefault = Monitor05Debounce;
                Monitor05TriggerDefault = Monitor05Trigger;
                Monitor05ActionDefault = Monitor05Function;
                Monitor05RawOrScaledDefault = Monitor05RawOrScaled;
                ModeDefault = Mode;
            }
            catch (Exception ex)
            {
            }
        }
    }
}
