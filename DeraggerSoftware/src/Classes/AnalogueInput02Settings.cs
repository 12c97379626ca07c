/*
 * Holds the monitoring configuration for analogue input 2. It has the same five monitor blocks,
 * range bounds, help text and mode as the input 1 class, but reads the AN2 registers instead.
 * LoadSessionDataFromDeragger fills the live properties of
 * SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings from the device.
 * CopyValuesToDefaults then copies those values into the Default fields. Only the live properties,
 * ranges and help strings reach XML, because the defaults are marked XmlIgnore.
 */
using DeraggerSoftware;
using System;
using System.Xml.Serialization;

namespace DeraggerSoftware.Classes
{
    /// <summary>
    /// Storage class for holding analogue input 02 settings 
    /// </summary>
    public class AnalogueInput02Settings
    {
        /// <summary>
        /// Defaults are not serialized, so a freshly deserialized instance has them all at 0 until
        /// CopyValuesToDefaults is called.
        /// </summary>
        [XmlIgnore] public int ModeDefault = 0;

        [XmlIgnore] public int Monitor01SetPointDefault = 0;
        /// <summary>
        /// Public fields are serialized. Values read back from XML overwrite these initial bounds
        /// and help strings.
        /// </summary>
        public int Monitor01SetPointRangeLo = 0;
        /// <summary>
        /// The set point upper bound is taken from LIMITS, but the help string spells out
        /// "(0-4095)" separately. Keep both in step when editing.
        /// </summary>
        public int Monitor01SetPointRangeHi = (Int32)LIMITS.MAX_12BIT_VALUE;
        public string Monitor01SetPointHelp = "(0-4095) Setpoint threshold";
        [XmlIgnore] public int Monitor01DebounceDefault = 0;
        public int Monitor01DebounceRangeLo = 0;
        /// <summary>
        /// The debounce bound uses the 16-bit limit. Loaded register values are ushort, so they
        /// range from 0 to 65535.
        /// </summary>
        public int Monitor01DebounceRangeHi = (Int32)LIMITS.MAX_16BIT_VALUE;
        public string Monitor01DebounceHelp = "(0-65535s) Time value must be above/below threshold before before action.";
        /// <summary>
        /// The trigger, action and raw-or-scaled entries have no range fields. Their values come
        /// from a packed settings register decoded in the load.
        /// </summary>
        [XmlIgnore] public int Monitor01TriggerDefault = 0;
        public string Monitor01TriggerHelp = "Action trigger. Above or below threshold";
        /// <summary>
        /// The default named Action is fed by the property named Function.
        /// </summary>
        [XmlIgnore] public int Monitor01ActionDefault = 0;
        public string Monitor01ActionHelp = "Action to perform on trigger";
        [XmlIgnore] public int Monitor01RawOrScaledDefault = 0;
        public string Monitor01RawOrScaledHelp = "Whether threshold is on raw or scaled value";

        /// <summary>
        /// Blocks 02 to 05 follow the same pattern. Monitor N takes its values from the registers
        /// whose names end in _N.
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
        /// Live per-monitor values, written to XML as public properties and replaced by register
        /// contents on each load.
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
        /// Mode has a default but no range or help field.
        /// </summary>
        public int Mode { get; set; }

        /// <summary>
        /// The target of every assignment is the instance stored at
        /// SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings, not this.
        /// Calling the method on any other object still updates that shared one.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            // A failure in any register read or decode is swallowed. Earlier assignments stay
            // applied, later ones are skipped, and nothing is reported to the caller.
            try
            {
                // The ushort read widens to int, giving 0..65535. There is no check against the
                // RangeLo/RangeHi fields before storing.
                ushort r = SessionData.GetRegisterValue((int) REGISTERS.AN2_MONITORING_SET_POINT_1);
                SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor01SetPoint = r;

                r = SessionData.GetRegisterValue((int)REGISTERS.AN2_MONITORING_SET_POINT_2);
                SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor02SetPoint = r;

                r = SessionData.GetRegisterValue((int)REGISTERS.AN2_MONITORING_SET_POINT_3);
                SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor03SetPoint = r;

                r = SessionData.GetRegisterValue((int)REGISTERS.AN2_MONITORING_SET_POINT_4);
                SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor04SetPoint = r;

                r = SessionData.GetRegisterValue((int)REGISTERS.AN2_MONITORING_SET_POINT_5);
                SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor05SetPoint = r;

                // The debounce registers follow the five set points, in monitor order 1 to 5.
                r = SessionData.GetRegisterValue((int)REGISTERS.AN2_DEMAND_MONITORING_DEBOUNCE_1);
                SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor01Debounce = r;

                r = SessionData.GetRegisterValue((int)REGISTERS.AN2_DEMAND_MONITORING_DEBOUNCE_2);
                SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor02Debounce = r;

                r = SessionData.GetRegisterValue((int)REGISTERS.AN2_DEMAND_MONITORING_DEBOUNCE_3);
                SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor03Debounce = r;

                r = SessionData.GetRegisterValue((int)REGISTERS.AN2_DEMAND_MONITORING_DEBOUNCE_4);
                SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor04Debounce = r;

                r = SessionData.GetRegisterValue((int)REGISTERS.AN2_DEMAND_MONITORING_DEBOUNCE_5);
                SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor05Debounce = r;


                // Each monitor's settings register combines trigger, action and raw-or-scaled in
                // one ushort. GetTriggerAndFunction unpacks it into three out values.
                ushort rorb = SessionData.GetRegisterValue((int)REGISTERS.AN2_MONITORING_SETTINGS_1);
                // One set of locals serves all five monitors. As out arguments they are reassigned
                // on every call, so monitor 2 never sees monitor 1's values.
                int trigger = 0;
                int action = 0;
                int rawOrScaled = 0;
                MonitorUtil.GetTriggerAndFunction(rorb, out trigger, out action, out rawOrScaled);
                SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor01Trigger = trigger;
                // The decoded action is kept in the Function property and copied into
                // ActionDefault by CopyValuesToDefaults.
                SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor01Function = action;
                SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor01RawOrScaled = rawOrScaled;

                rorb = SessionData.GetRegisterValue((int)REGISTERS.AN2_MONITORING_SETTINGS_2);
                MonitorUtil.GetTriggerAndFunction(rorb, out trigger, out action, out rawOrScaled);
                SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor02Trigger = trigger;
                SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor02Function = action;
                SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor02RawOrScaled = rawOrScaled;

                rorb = SessionData.GetRegisterValue((int)REGISTERS.AN2_MONITORING_SETTINGS_3);
                MonitorUtil.GetTriggerAndFunction(rorb, out trigger, out action, out rawOrScaled);
                SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor03Trigger = trigger;
                SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor03Function = action;
                SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor03RawOrScaled = rawOrScaled;

                rorb = SessionData.GetRegisterValue((int)REGISTERS.AN2_MONITORING_SETTINGS_4);
                MonitorUtil.GetTriggerAndFunction(rorb, out trigger, out action, out rawOrScaled);
                SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor04Trigger = trigger;
                SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor04Function = action;
                SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor04RawOrScaled = rawOrScaled;

                rorb = SessionData.GetRegisterValue((int)REGISTERS.AN2_MONITORING_SETTINGS_5);
                MonitorUtil.GetTriggerAndFunction(rorb, out trigger, out action, out rawOrScaled);
                SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor05Trigger = trigger;
                SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor05Function = action;
                SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor05RawOrScaled = rawOrScaled;

                // Mode comes last, so an exception anywhere earlier leaves Mode unchanged.
                r = SessionData.GetRegisterValue((int)REGISTERS.AN2_MONITORING_MODE);
                SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Mode = r;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Copies the live properties into the Default fields of this instance. To capture device
        /// values, run it after LoadSessionDataFromDeragger on the shared instance that the load
        /// updated.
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

                // ModeDefault is the final copy, after all five monitor blocks.
                ModeDefault = Mode;
            }
            catch (Exception)
            {
            }
        }

    }

}
