/*
 * Holds five outflow monitors plus one shared mode. Each monitor has a setpoint, debounce time,
 * trigger, function and measured-or-derived selector, with public range and help fields and
 * in-memory Default fields that XmlSerializer skips. LoadSessionDataFromDeragger reads device
 * registers into the instance reached through
 * SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.
 * For each monitor it unpacks one register into three values through
 * MonitorUtil.GetTriggerAndFunction. CopyValuesToDefaults copies the live values into the Default
 * fields, so for the defaults to mirror the device it must run on that same instance after the
 * load.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;


namespace DeraggerSoftware.Classes
{
    public class OutflowMonitorSettings
    {
        /// <summary>
        /// ModeDefault and every other field marked XmlIgnore are left out of saved XML, and they
        /// read back as zero until CopyValuesToDefaults fills them.
        /// </summary>
        [XmlIgnore()]
        public int ModeDefault;

        [XmlIgnore()]
        public int Monitor01SetPointDefault;
        /// <summary>
        /// The setpoint range 0-65535 matches the unsigned 16-bit register it is loaded from; the
        /// low bound is the int default of zero.
        /// </summary>
        public int Monitor01SetPointRangeLo;
        public int Monitor01SetPointRangeHi = 65535;
        public string Monitor01SetPointHelp = "(0-65535) Setpoint threshold";

        [XmlIgnore()]
        public int Monitor01DebounceDefault;
        public int Monitor01DebounceRangeLo;
        public int Monitor01DebounceRangeHi = 65535;
        public string Monitor01DebounceHelp = "(0-65535s) Time value must be above/below threshold before before action.";

        /// <summary>
        /// Trigger and action have no range fields; their live values come from
        /// MonitorUtil.GetTriggerAndFunction during the load.
        /// </summary>
        [XmlIgnore()]
        public int Monitor01TriggerDefault;
        public string Monitor01TriggerHelp = "Action trigger. Above or below threshold";
        /// <summary>
        /// CopyValuesToDefaults fills ActionDefault from the live Function property; there is no
        /// Action property, so action and function name the same setting.
        /// </summary>
        [XmlIgnore()]
        public int Monitor01ActionDefault;
        public string Monitor01ActionHelp = "Action to perform on trigger";
        /// <summary>
        /// The measured-or-derived default has no help text or range; it is copied from the value
        /// unpacked alongside trigger and function.
        /// </summary>
        [XmlIgnore()]
        public int Monitor01MeasuredOrDerivedDefault;

        /// <summary>
        /// Monitors 2 to 5 repeat monitor 1's layout exactly, with the same ranges and help texts.
        /// </summary>
        [XmlIgnore()]
        public int Monitor02SetPointDefault;
        public int Monitor02SetPointRangeLo;
        public int Monitor02SetPointRangeHi = 65535;
        public string Monitor02SetPointHelp = "(0-65535) Setpoint threshold";

        [XmlIgnore()]
        public int Monitor02DebounceDefault;
        public int Monitor02DebounceRangeLo;
        public int Monitor02DebounceRangeHi = 65535;
        public string Monitor02DebounceHelp = "(0-65535s) Time value must be above/below threshold before before action.";

        [XmlIgnore()]
        public int Monitor02TriggerDefault;
        public string Monitor02TriggerHelp = "Action trigger. Above or below threshold";
        [XmlIgnore()]
        public int Monitor02ActionDefault;
        public string Monitor02ActionHelp = "Action to perform on trigger";
        [XmlIgnore()]
        public int Monitor02MeasuredOrDerivedDefault;

        // Monitor 3
        [XmlIgnore()]
        public int Monitor03SetPointDefault;
        public int Monitor03SetPointRangeLo;
        public int Monitor03SetPointRangeHi = 65535;
        public string Monitor03SetPointHelp = "(0-65535) Setpoint threshold";

        [XmlIgnore()]
        public int Monitor03DebounceDefault;
        public int Monitor03DebounceRangeLo;
        public int Monitor03DebounceRangeHi = 65535;
        public string Monitor03DebounceHelp = "(0-65535s) Time value must be above/below threshold before before action.";

        [XmlIgnore()]
        public int Monitor03TriggerDefault;
        public string Monitor03TriggerHelp = "Action trigger. Above or below threshold";
        [XmlIgnore()]
        public int Monitor03ActionDefault;
        public string Monitor03ActionHelp = "Action to perform on trigger";
        [XmlIgnore()]
        public int Monitor03MeasuredOrDerivedDefault;

        // Monitor 4
        [XmlIgnore()]
        public int Monitor04SetPointDefault;
        public int Monitor04SetPointRangeLo;
        public int Monitor04SetPointRangeHi = 65535;
        public string Monitor04SetPointHelp = "(0-65535) Setpoint threshold";

        [XmlIgnore()]
        public int Monitor04DebounceDefault;
        public int Monitor04DebounceRangeLo;
        public int Monitor04DebounceRangeHi = 65535;
        public string Monitor04DebounceHelp = "(0-65535s) Time value must be above/below threshold before before action.";

        [XmlIgnore()]
        public int Monitor04TriggerDefault;
        public string Monitor04TriggerHelp = "Action trigger. Above or below threshold";
        [XmlIgnore()]
        public int Monitor04ActionDefault;
        public string Monitor04ActionHelp = "Action to perform on trigger";
        [XmlIgnore()]
        public int Monitor04MeasuredOrDerivedDefault;

        // Monitor 5
        [XmlIgnore()]
        public int Monitor05SetPointDefault;
        public int Monitor05SetPointRangeLo;
        public int Monitor05SetPointRangeHi = 65535;
        public string Monitor05SetPointHelp = "(0-65535) Setpoint threshold";

        [XmlIgnore()]
        public int Monitor05DebounceDefault;
        public int Monitor05DebounceRangeLo;
        public int Monitor05DebounceRangeHi = 65535;
        public string Monitor05DebounceHelp = "(0-65535s) Time value must be above/below threshold before before action.";

        [XmlIgnore()]
        public int Monitor05TriggerDefault;
        public string Monitor05TriggerHelp = "Action trigger. Above or below threshold";
        [XmlIgnore()]
        public int Monitor05ActionDefault;
        public string Monitor05ActionHelp = "Action to perform on trigger";
        [XmlIgnore()]
        public int Monitor05MeasuredOrDerivedDefault;


        // Monitor 1

        public int Monitor01SetPoint { get; set; }
        /// <summary>
        /// Debounce, like the setpoint, holds a whole 16-bit register; trigger, function and
        /// measured-or-derived share a single register between them.
        /// </summary>
        public int Monitor01Debounce { get; set; }
        public int Monitor01Trigger { get; set; }
        public int Monitor01Function { get; set; }
        public int Monitor01MeasuredOrDerived { get; set; }

        // Monitor 2

        public int Monitor02SetPoint { get; set; }
        public int Monitor02Debounce { get; set; }
        public int Monitor02Trigger { get; set; }
        public int Monitor02Function { get; set; }
        public int Monitor02MeasuredOrDerived { get; set; }

        // Monitor 3

        public int Monitor03SetPoint { get; set; }
        public int Monitor03Debounce { get; set; }
        public int Monitor03Trigger { get; set; }
        public int Monitor03Function { get; set; }
        public int Monitor03MeasuredOrDerived { get; set; }

        // Monitor 4

        public int Monitor04SetPoint { get; set; }
        public int Monitor04Debounce { get; set; }
        public int Monitor04Trigger { get; set; }
        public int Monitor04Function { get; set; }
        public int Monitor04MeasuredOrDerived { get; set; }

        // Monitor 5

        public int Monitor05SetPoint { get; set; }
        public int Monitor05Debounce { get; set; }
        public int Monitor05Trigger { get; set; }
        public int Monitor05Function { get; set; }
        public int Monitor05MeasuredOrDerived { get; set; }

        /// <summary>
        /// Mode is shared by all five monitors and comes from register 426, outside the 815-829
        /// block the monitors use.
        /// </summary>
        public int Mode { get; set; }



        /// <summary>
        /// Monitor n uses three consecutive registers starting at 815 + 3 × (n − 1): the setpoint
        /// at the first, the packed trigger, function and measured-or-derived at the second, and
        /// the debounce at the third. For monitor 3 that is 821, 822 and 823. The reads are grouped
        /// by field kind: all setpoints, then all debounces, then the packed values, then mode. Any
        /// exception stops the load with no message, so fields after the failing read keep their
        /// earlier values.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            try
            {
                ushort registerNum;

                // Monitor 1
                registerNum = 815;
                // GetRegisterValue returns a ushort, which is widened into the int property, so
                // setpoints land in 0-65535.
                ushort setPoint = SessionData.GetRegisterValue(registerNum);
                SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor01SetPoint = setPoint;

                // Monitor 2
                registerNum = 818;
                setPoint = SessionData.GetRegisterValue(registerNum);
                SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor02SetPoint = setPoint;

                // Monitor 3
                registerNum = 821;
                setPoint = SessionData.GetRegisterValue(registerNum);
                SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor03SetPoint = setPoint;

                // Monitor 4
                registerNum = 824;
                setPoint = SessionData.GetRegisterValue(registerNum);
                SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor04SetPoint = setPoint;

                // Monitor 5
                registerNum = 827;
                setPoint = SessionData.GetRegisterValue(registerNum);
                SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor05SetPoint = setPoint;




                // Monitor 1
                registerNum = 817;
                // Debounce registers sit two above each setpoint: 817, 820, 823, 826 and 829. The
                // one local is reused for all five monitors.
                ushort monitor01Debounce = SessionData.GetRegisterValue(registerNum);
                SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor01Debounce = monitor01Debounce;

                // Monitor 2
                registerNum = 820;
                monitor01Debounce = SessionData.GetRegisterValue(registerNum);
                SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor02Debounce = monitor01Debounce;

                // Monitor 3
                registerNum = 823;
                monitor01Debounce = SessionData.GetRegisterValue(registerNum);
                SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor03Debounce = monitor01Debounce;

                // Monitor 4
                registerNum = 826;
                monitor01Debounce = SessionData.GetRegisterValue(registerNum);
                SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor04Debounce = monitor01Debounce;

                // Monitor 5
                registerNum = 829;
                monitor01Debounce = SessionData.GetRegisterValue(registerNum);
                SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor05Debounce = monitor01Debounce;





                // Monitor 1
                registerNum = 816;
                ushort monitor01Values = SessionData.GetRegisterValue(registerNum);
                // The same three locals serve every monitor; as out parameters, each call must
                // assign all three before they are stored, so no monitor's values carry over to
                // the next.
                int triggerInt = 0;
                int functionInt = 0;
                int measuredOrDerivedInt = 0;
                // MonitorUtil.GetTriggerAndFunction splits the one register into trigger, function
                // and measured-or-derived, and this class stores whatever it returns without
                // checking it.
                MonitorUtil.GetTriggerAndFunction(monitor01Values, out triggerInt, out functionInt, out measuredOrDerivedInt);
                SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor01Trigger = triggerInt;
                SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor01Function = functionInt;
                SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor01MeasuredOrDerived = measuredOrDerivedInt;

                // Monitor 2
                registerNum = 819;
                monitor01Values = SessionData.GetRegisterValue(registerNum);
                MonitorUtil.GetTriggerAndFunction(monitor01Values, out triggerInt, out functionInt, out measuredOrDerivedInt);
                SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor02Trigger = triggerInt;
                SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor02Function = functionInt;
                SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor02MeasuredOrDerived = measuredOrDerivedInt;

                // Monitor 3
                registerNum = 822;
                monitor01Values = SessionData.GetRegisterValue(registerNum);
                MonitorUtil.GetTriggerAndFunction(monitor01Values, out triggerInt, out functionInt, out measuredOrDerivedInt);
                SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor03Trigger = triggerInt;
                SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor03Function = functionInt;
                SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor03MeasuredOrDerived = measuredOrDerivedInt;

                // Monitor 4
                registerNum = 825;
                monitor01Values = SessionData.GetRegisterValue(registerNum);
                MonitorUtil.GetTriggerAndFunction(monitor01Values, out triggerInt, out functionInt, out measuredOrDerivedInt);
                SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor04Trigger = triggerInt;
                SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor04Function = functionInt;
                SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor04MeasuredOrDerived = measuredOrDerivedInt;

                // Monitor 5
                registerNum = 828;
                monitor01Values = SessionData.GetRegisterValue(registerNum);
                MonitorUtil.GetTriggerAndFunction(monitor01Values, out triggerInt, out functionInt, out measuredOrDerivedInt);
                SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor05Trigger = triggerInt;
                SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor05Function = functionInt;
                SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor05MeasuredOrDerived = measuredOrDerivedInt;

                // Mode
                registerNum = 426;
                // Mode is read last, so a failure on any monitor register leaves Mode unchanged.
                ushort mode = SessionData.GetRegisterValue(registerNum);
                SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Mode = mode;
            }
            catch (Exception)
            {
                
            }
        }

        /// <summary>
        /// Copies each live value into its Default field, with Function going into ActionDefault;
        /// these are plain int assignments, so the snapshot does not follow later edits.
        /// </summary>
        public void CopyValuesToDefaults()
        {
            try
            {
                // Monitor 1
                Monitor01SetPointDefault = this.Monitor01SetPoint;
                Monitor01DebounceDefault = this.Monitor01Debounce;
                Monitor01TriggerDefault = this.Monitor01Trigger;
                Monitor01ActionDefault = this.Monitor01Function;
                Monitor01MeasuredOrDerivedDefault = this.Monitor01MeasuredOrDerived;

                // Monitor 2
                Monitor02SetPointDefault = this.Monitor02SetPoint;
                Monitor02DebounceDefault = this.Monitor02Debounce;
                Monitor02TriggerDefault = this.Monitor02Trigger;
                Monitor02ActionDefault = this.Monitor02Function;
                Monitor02MeasuredOrDerivedDefault = this.Monitor02MeasuredOrDerived;

                // Monitor 3
                Monitor03SetPointDefault = this.Monitor03SetPoint;
                Monitor03DebounceDefault = this.Monitor03Debounce;
                Monitor03TriggerDefault = this.Monitor03Trigger;
                Monitor03ActionDefault = this.Monitor03Function;
                Monitor03MeasuredOrDerivedDefault = this.Monitor03MeasuredOrDerived;

                // Monitor 4
                Monitor04SetPointDefault = this.Monitor04SetPoint;
                Monitor04DebounceDefault = this.Monitor04Debounce;
                Monitor04TriggerDefault = this.Monitor04Trigger;
                Monitor04ActionDefault = this.Monitor04Function;
                Monitor04MeasuredOrDerivedDefault = this.Monitor04MeasuredOrDerived;

                // Monitor 5
                Monitor05SetPointDefault = this.Monitor05SetPoint;
                Monitor05DebounceDefault = this.Monitor05Debounce;
                Monitor05TriggerDefault = this.Monitor05Trigger;
                Monitor05ActionDefault = this.Monitor05Function;
                Monitor05MeasuredOrDerivedDefault = this.Monitor05MeasuredOrDerived;

                ModeDefault = this.Mode;
            }
            catch (Exception)
            {
                
            }
        }
    }
}
