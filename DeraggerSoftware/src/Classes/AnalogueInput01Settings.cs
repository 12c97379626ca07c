/*
 * Holds the monitoring configuration for analogue input 1 as five identical monitor blocks (01 to
 * 05) plus a mode value. Each block has a set point, a debounce, a trigger, an action and a
 * raw-or-scaled choice, together with range bounds and help text. LoadSessionDataFromDeragger
 * reads the AN1 registers through SessionData and fills the live properties of the instance
 * reached through SessionData.DeraggerSetting. CopyValuesToDefaults then copies those live values
 * into the XmlIgnore'd Default fields, so the defaults reflect what was loaded. XmlSerializer
 * writes the live properties, ranges and help strings, but skips the defaults.
 */
using DeraggerSoftware;
using System;
using System.Xml.Serialization;

namespace DeraggerSoftware.Classes
{
    /// <summary>
    /// Storage class for holding analogue input 01 settings 
    /// </summary>
    public class AnalogueInput01Settings
    {

        /// <summary>
        /// Default fields exist only in memory because XmlSerializer skips them. After an object is
        /// deserialized they stay 0 until CopyValuesToDefaults runs on it.
        /// </summary>
        [XmlIgnore] public int ModeDefault = 0;

        [XmlIgnore] public int Monitor01SetPointDefault = 0;
        /// <summary>
        /// Range bounds and help strings are public fields without XmlIgnore, so they are written
        /// to XML. A deserialized file replaces these initial values with whatever it holds.
        /// </summary>
        public int Monitor01SetPointRangeLo = 0;
        /// <summary>
        /// The upper bound comes from LIMITS, while the help text hard-codes its own "(0-4095)"
        /// wording. Changing one does not update the other.
        /// </summary>
        public int Monitor01SetPointRangeHi = (Int32)LIMITS.MAX_12BIT_VALUE;
        public string Monitor01SetPointHelp = "(0-4095) Setpoint threshold";
        [XmlIgnore] public int Monitor01DebounceDefault = 0;
        public int Monitor01DebounceRangeLo = 0;
        /// <summary>
        /// The debounce upper bound uses the 16-bit limit. Values loaded from a register are
        /// ushort, so they cannot go below 0 or above 65535.
        /// </summary>
        public int Monitor01DebounceRangeHi = (Int32)LIMITS.MAX_16BIT_VALUE;
        public string Monitor01DebounceHelp = "(0-65535s) Time value must be above/below threshold before before action.";
        /// <summary>
        /// Trigger, action and raw-or-scaled have a default and a help string but no range fields.
        /// Their values come from unpacking a settings register rather than from a bounded number.
        /// </summary>
        [XmlIgnore] public int Monitor01TriggerDefault = 0;
        public string Monitor01TriggerHelp = "Action trigger. Above or below threshold";
        /// <summary>
        /// ActionDefault is filled from the Monitor01Function property in CopyValuesToDefaults, so
        /// "Action" and "Function" name the same value.
        /// </summary>
        [XmlIgnore] public int Monitor01ActionDefault = 0;
        public string Monitor01ActionHelp = "Action to perform on trigger";
        [XmlIgnore] public int Monitor01RawOrScaledDefault = 0;
        public string Monitor01RawOrScaledHelp = "Whether threshold is on raw or scaled value"; 

        /// <summary>
        /// Blocks 02 to 05 repeat the 01 layout. Block N matches the register names ending in _N
        /// that LoadSessionDataFromDeragger reads.
        /// </summary>
        [XmlIgnore] public int Monitor02SetPointDefault = 0;
        public int Monitor02SetPointRangeLo = 0;
        public int Monitor02SetPointRangeHi = (Int32)LIMITS.MAX_12BIT_VALUE;
        public string Monitor02SetPointHelp = "(0-4095) Setpoint threshold";
        [XmlIgnore] public int Monitor02DebounceDefault = 0;
        public int Monitor02DebounceRangeLo = 0;
        public int Monitor02DebounceRangeHi = (Int32)LIMITS.MAX_16BIT_VALUE;
        public string Monitor02DebounceHelp = "(0-65535s) Time value must be above/below threshold before before action.";
        [XmlIgnore] public int Monitor02TriggerDefault = 0;
        public string Monitor02TriggerHelp = "Action trigger. Above or below threshold";
        [XmlIgnore] public int Monitor02ActionDefault = 0;
        public string Monitor02ActionHelp = "Action to perform on trigger";
        [XmlIgnore] public int Monitor02RawOrScaledDefault = 0;
        public string Monitor02RawOrScaledHelp = "Whether threshold is on raw or scaled value";

        [XmlIgnore] public int Monitor03SetPointDefault = 0;
        public int Monitor03SetPointRangeLo = 0;
        public int Monitor03SetPointRangeHi = (Int32)LIMITS.MAX_12BIT_VALUE;
        public string Monitor03SetPointHelp = "(0-4095) Setpoint threshold";
        [XmlIgnore] public int Monitor03DebounceDefault = 0;
        public int Monitor03DebounceRangeLo = 0;
        public int Monitor03DebounceRangeHi = (Int32)LIMITS.MAX_16BIT_VALUE;
        public string Monitor03DebounceHelp = "(0-65535s) Time value must be above/below threshold before before action.";
        [XmlIgnore] public int Monitor03TriggerDefault = 0;
        public string Monitor03TriggerHelp = "Action trigger. Above or below threshold";
        [XmlIgnore] public int Monitor03ActionDefault = 0;
        public string Monitor03ActionHelp = "Action to perform on trigger";
        [XmlIgnore] public int Monitor03RawOrScaledDefault = 0;
        public string Monitor03RawOrScaledHelp = "Whether threshold is on raw or scaled value";

        [XmlIgnore] public int Monitor04SetPointDefault = 0;
        public int Monitor04SetPointRangeLo = 0;
        public int Monitor04SetPointRangeHi = (Int32)LIMITS.MAX_12BIT_VALUE;
        public string Monitor04SetPointHelp = "(0-4095) Setpoint threshold";
        [XmlIgnore] public int Monitor04DebounceDefault = 0;
        public int Monitor04DebounceRangeLo = 0;
        public int Monitor04DebounceRangeHi = (Int32)LIMITS.MAX_16BIT_VALUE;
        public string Monitor04DebounceHelp = "(0-65535s) Time value must be above/below threshold before before action.";
        [XmlIgnore] public int Monitor04TriggerDefault = 0;
        public string Monitor04TriggerHelp = "Action trigger. Above or below threshold";
        [XmlIgnore] public int Monitor04ActionDefault = 0;
        public string Monitor04ActionHelp = "Action to perform on trigger";
        [XmlIgnore] public int Monitor04RawOrScaledDefault = 0;
        public string Monitor04RawOrScaledHelp = "Whether threshold is on raw or scaled value";

        [XmlIgnore] public int Monitor05SetPointDefault = 0;
        public int Monitor05SetPointRangeLo = 0;
        public int Monitor05SetPointRangeHi = (Int32)LIMITS.MAX_12BIT_VALUE;
        public string Monitor05SetPointHelp = "(0-4095) Setpoint threshold";
        [XmlIgnore] public int Monitor05DebounceDefault = 0;
        public int Monitor05DebounceRangeLo = 0;
        public int Monitor05DebounceRangeHi = (Int32)LIMITS.MAX_16BIT_VALUE;
        public string Monitor05DebounceHelp = "(0-65535s) Time value must be above/below threshold before before action.";
        [XmlIgnore] public int Monitor05TriggerDefault = 0;
        public string Monitor05TriggerHelp = "Action trigger. Above or below threshold";
        [XmlIgnore] public int Monitor05ActionDefault = 0;
        public string Monitor05ActionHelp = "Action to perform on trigger";
        [XmlIgnore] public int Monitor05RawOrScaledDefault = 0;
        public string Monitor05RawOrScaledHelp = "Whether threshold is on raw or scaled value";



        /// <summary>
        /// Live values for each monitor. XmlSerializer writes them as public read/write properties,
        /// and LoadSessionDataFromDeragger overwrites them from the device registers.
        /// </summary>
        public int Monitor01SetPoint { get; set; }
        public int Monitor01Debounce { get; set; }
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
        /// <summary>
        /// Mode has only ModeDefault beside it, with no range or help field.
        /// </summary>
        public int Mode { get; set; }

        /// <summary>
        /// Reads each value through SessionData.GetRegisterValue and assigns it to
        /// SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings, not to
        /// this. The results land in that shared instance whichever object the method is called on.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            // Any exception ends the load silently. Properties assigned before the failure keep
            // their new values, the rest keep their previous ones, and the caller gets no signal.
            try
            {
                // The ushort register value widens to int, so a stored set point lies in 0..65535.
                // Nothing here checks it against the RangeLo/RangeHi fields.
                ushort r = SessionData.GetRegisterValue((int)REGISTERS.AN1_MONITORING_SET_POINT_1);
                SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor01SetPoint = r;

                r = SessionData.GetRegisterValue((int)REGISTERS.AN1_MONITORING_SET_POINT_2);
                SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor02SetPoint = r;

                r = SessionData.GetRegisterValue((int)REGISTERS.AN1_MONITORING_SET_POINT_3);
                SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor03SetPoint = r;

                r = SessionData.GetRegisterValue((int)REGISTERS.AN1_MONITORING_SET_POINT_4);
                SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor04SetPoint = r;

                r = SessionData.GetRegisterValue((int)REGISTERS.AN1_MONITORING_SET_POINT_5);
                SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor05SetPoint = r;

                // The five debounce registers are read after all five set points. Each one feeds
                // the monitor with the matching number.
                r = SessionData.GetRegisterValue((int)REGISTERS.AN1_DEMAND_MONITORING_DEBOUNCE_1);
                SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor01Debounce = r;

                r = SessionData.GetRegisterValue((int)REGISTERS.AN1_DEMAND_MONITORING_DEBOUNCE_2);
                SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor02Debounce = r;

                r = SessionData.GetRegisterValue((int)REGISTERS.AN1_DEMAND_MONITORING_DEBOUNCE_3);
                SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor03Debounce = r;

                r = SessionData.GetRegisterValue((int)REGISTERS.AN1_DEMAND_MONITORING_DEBOUNCE_4);
                SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor04Debounce = r;

                r = SessionData.GetRegisterValue((int)REGISTERS.AN1_DEMAND_MONITORING_DEBOUNCE_5);
                SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor05Debounce = r;

                 
                // A single settings register per monitor packs trigger, action and raw-or-scaled.
                // MonitorUtil.GetTriggerAndFunction splits that ushort into three out values.
                ushort rorb = SessionData.GetRegisterValue((int)REGISTERS.AN1_MONITORING_SETTINGS_1);
                // These three locals are reused for all five monitors. Because they are out
                // arguments, every call must assign all three, so no value from an earlier monitor
                // carries over.
                int trigger = 0;
                int action = 0;
                int rawOrScaled = 0;
                MonitorUtil.GetTriggerAndFunction(rorb, out trigger, out action, out rawOrScaled);
                SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor01Trigger = trigger;
                // The "action" output is stored in the Function property, which
                // CopyValuesToDefaults later copies into ActionDefault.
                SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor01Function = action;
                SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor01RawOrScaled = rawOrScaled;

                rorb = SessionData.GetRegisterValue((int)REGISTERS.AN1_MONITORING_SETTINGS_2);
                MonitorUtil.GetTriggerAndFunction(rorb, out trigger, out action, out rawOrScaled);
                SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor02Trigger = trigger;
                SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor02Function = action;
                SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor02RawOrScaled = rawOrScaled;

                rorb = SessionData.GetRegisterValue((int)REGISTERS.AN1_MONITORING_SETTINGS_3);
                MonitorUtil.GetTriggerAndFunction(rorb, out trigger, out action, out rawOrScaled);
                SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor03Trigger = trigger;
                SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor03Function = action;
                SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor03RawOrScaled = rawOrScaled;

                rorb = SessionData.GetRegisterValue((int)REGISTERS.AN1_MONITORING_SETTINGS_4);
                MonitorUtil.GetTriggerAndFunction(rorb, out trigger, out action, out rawOrScaled);
                SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor04Trigger = trigger;
                SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor04Function = action;
                SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor04RawOrScaled = rawOrScaled;

                rorb = SessionData.GetRegisterValue((int)REGISTERS.AN1_MONITORING_SETTINGS_5);
                MonitorUtil.GetTriggerAndFunction(rorb, out trigger, out action, out rawOrScaled);
                SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor05Trigger = trigger;
                SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor05Function = action;
                SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor05RawOrScaled = rawOrScaled;

                // Mode is read last, so any earlier failure leaves it at its previous value.
                r = SessionData.GetRegisterValue((int)REGISTERS.AN1_MONITORING_MODE);
                SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Mode = r;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Copies every live property into its Default field on this instance. For the defaults to
        /// match the device, call it after LoadSessionDataFromDeragger on the same shared instance
        /// that the load wrote to. The defaults keep those values until the next call.
        /// </summary>
        public void CopyValuesToDefaults()
        {
            try
            {
                Monitor01SetPointDefault = Monitor01SetPoint;
                Monitor01DebounceDefault = Monitor01Debounce;
                Monitor01TriggerDefault = Monitor01Trigger;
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

                // ModeDefault is copied last, after all five monitor blocks.
                ModeDefault = Mode;
            }
            catch (Exception)
            {
            }
        }
    }

}
