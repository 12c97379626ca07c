/*
 * Holds five inflow monitors plus a mode value, along with range limits and help text for editing
 * them. Each monitor has a set point, a debounce time, and a trigger, function and
 * measured-or-derived choice. LoadSessionDataFromDeragger reads each monitor's three registers,
 * splits the packed trigger register through MonitorUtil.GetTriggerAndFunction, and stores every
 * value on the instance reached through SessionData.DeraggerSetting. CopyValuesToDefaults then
 * snapshots the live values into XmlIgnore default fields, with each Function value going into the
 * matching Action default. Both methods discard any exception, so a failure leaves a partial
 * result without notice.
 */
namespace DeraggerSoftware.Classes {
    using System;
    using System.Xml.Serialization;

    public class InflowMonitorSettings {
        
        /// <summary>
        /// Default snapshots are plain fields that XmlIgnore keeps out of XML output. They stay 0
        /// until CopyValuesToDefaults runs.
        /// </summary>
        [XmlIgnore]
        public int ModeDefault;
        
        [XmlIgnore]
        public int Monitor01SetPointDefault;
        
        /// <summary>
        /// Range limits bound the set point. The low bound keeps int's default of 0, and the high
        /// bound of 65535 is the full span of the ushort register the value is loaded from.
        /// </summary>
        public int Monitor01SetPointRangeLo;

        public int Monitor01SetPointRangeHi = 65535;
        
        /// <summary>
        /// Help text is a public field, so XmlSerializer writes it out with the settings.
        /// </summary>
        public string Monitor01SetPointHelp = "(0-65535) Setpoint threshold";
        
        [XmlIgnore]
        public int Monitor01DebounceDefault;

        /// <summary>
        /// Debounce limits use the same 0 to 65535 span, and the help text gives the unit as
        /// seconds.
        /// </summary>
        public int Monitor01DebounceRangeLo;

        public int Monitor01DebounceRangeHi = 65535;
        
        public string Monitor01DebounceHelp = "(0-65535s) Time value must be above/below threshold before before action.";
        
        /// <summary>
        /// Trigger, action and measured-or-derived have no range fields. Their values are decoded
        /// out of one packed register rather than read directly.
        /// </summary>
        [XmlIgnore]
        public int Monitor01TriggerDefault;
        
        /// <summary>
        /// The action default is filled from the Function property, so Action and Function name the
        /// same setting.
        /// </summary>
        [XmlIgnore]
        public int Monitor01ActionDefault;
        
        [XmlIgnore]
        public int Monitor01MeasuredOrDerivedDefault;
        
        /// <summary>
        /// Monitors 02 to 05 repeat the Monitor01 field layout exactly, with the same limits and
        /// help text.
        /// </summary>
        [XmlIgnore]
        public int Monitor02SetPointDefault;
        
        public int Monitor02SetPointRangeLo;

        public int Monitor02SetPointRangeHi = 65535;
        
        public string Monitor02SetPointHelp = "(0-65535) Setpoint threshold";
        
        [XmlIgnore]
        public int Monitor02DebounceDefault;

        public int Monitor02DebounceRangeLo;

        public int Monitor02DebounceRangeHi = 65535;
        
        public string Monitor02DebounceHelp = "(0-65535s) Time value must be above/below threshold before before action.";
        
        [XmlIgnore]
        public int Monitor02TriggerDefault;
        
        [XmlIgnore]
        public int Monitor02ActionDefault;
        
        [XmlIgnore]
        public int Monitor02MeasuredOrDerivedDefault;
        
        [XmlIgnore]
        public int Monitor03SetPointDefault;
        
        public int Monitor03SetPointRangeLo;

        public int Monitor03SetPointRangeHi = 65535;
        
        public string Monitor03SetPointHelp = "(0-65535) Setpoint threshold";
        
        [XmlIgnore]
        public int Monitor03DebounceDefault;

        public int Monitor03DebounceRangeLo;

        public int Monitor03DebounceRangeHi = 65535;
        
        public string Monitor03DebounceHelp = "(0-65535s) Time value must be above/below threshold before before action.";
        
        [XmlIgnore]
        public int Monitor03TriggerDefault;
        
        [XmlIgnore]
        public int Monitor03ActionDefault;
        
        [XmlIgnore]
        public int Monitor03MeasuredOrDerivedDefault;
        
        [XmlIgnore]
        public int Monitor04SetPointDefault;
        
        public int Monitor04SetPointRangeLo;

        public int Monitor04SetPointRangeHi = 65535;
        
        public string Monitor04SetPointHelp = "(0-65535) Setpoint threshold";
        
        [XmlIgnore]
        public int Monitor04DebounceDefault;

        public int Monitor04DebounceRangeLo;

        public int Monitor04DebounceRangeHi = 65535;
        
        public string Monitor04DebounceHelp = "(0-65535s) Time value must be above/below threshold before before action.";
        
        [XmlIgnore]
        public int Monitor04TriggerDefault;
        
        [XmlIgnore]
        public int Monitor04ActionDefault;
        
        [XmlIgnore]
        public int Monitor04MeasuredOrDerivedDefault;
        
        [XmlIgnore]
        public int Monitor05SetPointDefault;
        
        public int Monitor05SetPointRangeLo;

        public int Monitor05SetPointRangeHi = 65535;
        
        public string Monitor05SetPointHelp = "(0-65535) Setpoint threshold";
        
        [XmlIgnore]
        public int Monitor05DebounceDefault;

        public int Monitor05DebounceRangeLo;

        public int Monitor05DebounceRangeHi = 65535;
        
        public string Monitor05DebounceHelp = "(0-65535s) Time value must be above/below threshold before before action.";
        
        [XmlIgnore]
        public int Monitor05TriggerDefault;
        
        [XmlIgnore]
        public int Monitor05ActionDefault;
        
        [XmlIgnore]
        public int Monitor05MeasuredOrDerivedDefault;
        
        /// <summary>
        /// The trigger and action help strings are the same for all five monitors.
        /// </summary>
        public string Monitor01TriggerHelp = "Action trigger. Above or below threshold";
        
        public string Monitor01ActionHelp = "Action to perform on trigger";
        
        public string Monitor02TriggerHelp = "Action trigger. Above or below threshold";
        
        public string Monitor02ActionHelp = "Action to perform on trigger";
        
        public string Monitor03TriggerHelp = "Action trigger. Above or below threshold";
        
        public string Monitor03ActionHelp = "Action to perform on trigger";
        
        public string Monitor04TriggerHelp = "Action trigger. Above or below threshold";
        
        public string Monitor04ActionHelp = "Action to perform on trigger";
        
        public string Monitor05TriggerHelp = "Action trigger. Above or below threshold";
        
        public string Monitor05ActionHelp = "Action to perform on trigger";

        /// <summary>
        /// Live values: set point and debounce hold raw ushort register values from 0 to 65535.
        /// </summary>
        public int Monitor01SetPoint {get; set;}
        
        public int Monitor01Debounce {get; set;}
        
        /// <summary>
        /// Trigger, Function and MeasuredOrDerived are the three parts
        /// MonitorUtil.GetTriggerAndFunction splits out of one register, so their ranges depend on
        /// that decoder.
        /// </summary>
        public int Monitor01Trigger {get; set;}
        
        public int Monitor01Function {get; set;}
        
        public int Monitor01MeasuredOrDerived {get; set;}
        
        public int Monitor02SetPoint {get; set;}
        
        public int Monitor02Debounce {get; set;}
        
        public int Monitor02Trigger {get; set;}
        
        public int Monitor02Function {get; set;}
        
        public int Monitor02MeasuredOrDerived {get; set;}
        
        public int Monitor03SetPoint {get; set;}
        
        public int Monitor03Debounce {get; set;}
        
        public int Monitor03Trigger {get; set;}
        
        public int Monitor03Function {get; set;}
        
        public int Monitor03MeasuredOrDerived {get; set;}
        
        public int Monitor04SetPoint {get; set;}
        
        public int Monitor04Debounce {get; set;}
        
        public int Monitor04Trigger {get; set;}
        
        public int Monitor04Function {get; set;}
        
        public int Monitor04MeasuredOrDerived {get; set;}
        
        public int Monitor05SetPoint {get; set;}
        
        public int Monitor05Debounce {get; set;}
        
        public int Monitor05Trigger {get; set;}
        
        public int Monitor05Function {get; set;}
        
        public int Monitor05MeasuredOrDerived {get; set;}
        
        /// <summary>
        /// Mode is read from a register outside the monitor block.
        /// </summary>
        public int Mode {get; set;}
        
        /// <summary>
        /// Reads set points first, then debounces, then the packed trigger registers, then Mode.
        /// Each value is written through the shared SessionData.DeraggerSetting path rather than to
        /// this object directly.
        /// </summary>
        public void LoadSessionDataFromDeragger() {
            
            // The whole load sits in one try block whose catch discards exceptions, so a failing
            // read stops all later reads. For example, a failure at monitor 03's debounce leaves
            // monitors 04 and 05 debounce, every trigger and Mode at their previous values.
            try {

            #region Monitor01SetPoint
            {
                // Each monitor owns three consecutive registers starting at 800 + 3 × (n − 1): set
                // point at the base, packed trigger at base + 1 and debounce at base + 2. Monitor
                // 03 therefore uses 806, 807 and 808.
                ushort rawdata = 800; // "Monitor 01 Set Point"
                ushort registervalue = SessionData.GetRegisterValue(rawdata);
                SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor01SetPoint = registervalue;
            }
            #endregion
            
            #region Monitor02SetPoint
            {
                ushort rawdata = 803; // "Monitor 02 Set Point"
                ushort registervalue = SessionData.GetRegisterValue(rawdata);
                SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor02SetPoint = registervalue;
            }
            #endregion
            
            #region Monitor03SetPoint
            {
                ushort rawdata = 806; // "Monitor 03 Set Point"
                ushort registervalue = SessionData.GetRegisterValue(rawdata);
                SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor03SetPoint = registervalue;
            }
            #endregion
            
            #region Monitor04SetPoint
            {
                ushort rawdata = 809; // "Monitor 04 Set Point"
                ushort registervalue = SessionData.GetRegisterValue(rawdata);
                SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor04SetPoint = registervalue;
            }
            #endregion
            
            #region Monitor05SetPoint
            {
                ushort rawdata = 812; // "Monitor 05 Set Point"
                ushort registervalue = SessionData.GetRegisterValue(rawdata);
                SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor05SetPoint = registervalue;
            }
            #endregion
            
            #region Monitor01Debounce
            {
                // Debounce sits at base + 2, so monitor 01 reads 802 and monitor 05 reads 814.
                ushort rawdata = 802; // "Monitor 01 Debounce"
                ushort registervalue = SessionData.GetRegisterValue(rawdata);
                SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor01Debounce = registervalue;
            }
            #endregion
            
            #region Monitor02Debounce
            {
                ushort rawdata = 805; // "Monitor 02 Debounce"
                ushort registervalue = SessionData.GetRegisterValue(rawdata);
                SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor02Debounce = registervalue;
            }
            #endregion
            
            #region Monitor03Debounce
            {
                ushort rawdata = 808; // "Monitor 03 Debounce"
                ushort registervalue = SessionData.GetRegisterValue(rawdata);
                SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor03Debounce = registervalue;
            }
            #endregion
            
            #region Monitor04Debounce
            {
                ushort rawdata = 811; // "Monitor 04 Debounce"
                ushort registervalue = SessionData.GetRegisterValue(rawdata);
                SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor04Debounce = registervalue;
            }
            #endregion
            
            #region Monitor05Debounce
            {
                ushort rawdata = 814; // "Monitor 05 Debounce"
                ushort registervalue = SessionData.GetRegisterValue(rawdata);
                SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor05Debounce = registervalue;
            }
            #endregion
            
            #region Monitor01TriggerAndFunction
            {
                // The packed register at base + 1 holds the trigger, function and
                // measured-or-derived selection together.
                ushort rawdata = 801; // Monitor 01 Trigger and Function
                ushort registervalue = SessionData.GetRegisterValue(rawdata);
                // The locals start at 0, but out parameters must be assigned by the callee, so the
                // values stored below come from the decoder.
                int Trigger = 0;
                int Function = 0;
                int MeasuredOrDerived = 0;
                // MonitorUtil does the decoding, and this region only moves its three results into
                // the matching monitor properties.
                MonitorUtil.GetTriggerAndFunction(registervalue, out Trigger, out Function, out MeasuredOrDerived);
                SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor01Trigger = Trigger;
                SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor01Function = Function;
                SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor01MeasuredOrDerived = MeasuredOrDerived;
            }
            #endregion
            
            #region Monitor02TriggerAndFunction
            {
                // Monitor 02's packed register is its base of 803 plus 1.
                ushort rawdata = 804; // Monitor 02 Trigger and Function
                ushort registervalue = SessionData.GetRegisterValue(rawdata);
                int Trigger = 0;
                int Function = 0;
                int MeasuredOrDerived = 0;
                MonitorUtil.GetTriggerAndFunction(registervalue, out Trigger, out Function, out MeasuredOrDerived);
                SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor02Trigger = Trigger;
                SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor02Function = Function;
                SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor02MeasuredOrDerived = MeasuredOrDerived;
            }
            #endregion
            
            #region Monitor03TriggerAndFunction
            {
                ushort rawdata = 807; // Monitor 03 Trigger and Function
                ushort registervalue = SessionData.GetRegisterValue(rawdata);
                int Trigger = 0;
                int Function = 0;
                int MeasuredOrDerived = 0;
                MonitorUtil.GetTriggerAndFunction(registervalue, out Trigger, out Function, out MeasuredOrDerived);
                SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor03Trigger = Trigger;
                SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor03Function = Function;
                SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor03MeasuredOrDerived = MeasuredOrDerived;
            }
            #endregion
            
            #region Monitor04TriggerAndFunction
            {
                ushort rawdata = 810; // Monitor 04 Trigger and Function
                ushort registervalue = SessionData.GetRegisterValue(rawdata);
                int Trigger = 0;
                int Function = 0;
                int MeasuredOrDerived = 0;
                MonitorUtil.GetTriggerAndFunction(registervalue, out Trigger, out Function, out MeasuredOrDerived);
                SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor04Trigger = Trigger;
                SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor04Function = Function;
                SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor04MeasuredOrDerived = MeasuredOrDerived;
            }
            #endregion
            
            #region Monitor05TriggerAndFunction
            {
                ushort rawdata = 813; // Monitor 05 Trigger and Function
                ushort registervalue = SessionData.GetRegisterValue(rawdata);
                int Trigger = 0;
                int Function = 0;
                int MeasuredOrDerived = 0;
                MonitorUtil.GetTriggerAndFunction(registervalue, out Trigger, out Function, out MeasuredOrDerived);
                SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor05Trigger = Trigger;
                SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor05Function = Function;
                SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor05MeasuredOrDerived = MeasuredOrDerived;
            }
            #endregion
            
            #region Mode
            {
                // Mode comes from register 426, outside the 800 to 814 monitor block.
                ushort rawdata = 426; // Mode
                ushort registervalue = SessionData.GetRegisterValue(rawdata);
                SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Mode = registervalue;
            }
            #endregion
            }
            catch (Exception) {
            }
        }
        
        /// <summary>
        /// Copies the live values into the defaults in monitor order.
        /// </summary>
        public void CopyValuesToDefaults() {
            // Exceptions are caught and discarded, as in the loader.
            try{
            Monitor01SetPointDefault = Monitor01SetPoint;
            Monitor01DebounceDefault = Monitor01Debounce;
            Monitor01TriggerDefault = Monitor01Trigger;
            // Function feeds ActionDefault because the default fields call this value Action.
            Monitor01ActionDefault = Monitor01Function;
            Monitor01MeasuredOrDerivedDefault = Monitor01MeasuredOrDerived;
            Monitor02SetPointDefault = Monitor02SetPoint;
            Monitor02DebounceDefault = Monitor02Debounce;
            Monitor02TriggerDefault = Monitor02Trigger;
            Monitor02ActionDefault = Monitor02Function;
            Monitor02MeasuredOrDerivedDefault = Monitor02MeasuredOrDerived;
            Monitor03SetPointDefault = Monitor03SetPoint;
            Monitor03DebounceDefault = Monitor03Debounce;
            Monitor03TriggerDefault = Monitor03Trigger;
            Monitor03ActionDefault = Monitor03Function;
            Monitor03MeasuredOrDerivedDefault = Monitor03MeasuredOrDerived;
            Monitor04SetPointDefault = Monitor04SetPoint;
            Monitor04DebounceDefault = Monitor04Debounce;
            Monitor04TriggerDefault = Monitor04Trigger;
            Monitor04ActionDefault = Monitor04Function;
            Monitor04MeasuredOrDerivedDefault = Monitor04MeasuredOrDerived;
            Monitor05SetPointDefault = Monitor05SetPoint;
            Monitor05DebounceDefault = Monitor05Debounce;
            Monitor05TriggerDefault = Monitor05Trigger;
            Monitor05ActionDefault = Monitor05Function;
            Monitor05MeasuredOrDerivedDefault = Monitor05MeasuredOrDerived;
            // Mode is copied last. Nothing here reads a default, so the copy order does not affect
            // the result.
            ModeDefault = Mode;
            } catch (Exception) {
            }        
        }   
    }
}
