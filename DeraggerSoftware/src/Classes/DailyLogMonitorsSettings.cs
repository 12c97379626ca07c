/*
 * Holds the settings for six daily-average monitors (current, energy, flow running, out flow,
 * power, run time), each with the same five values: enable, days to average, low setpoint, high
 * setpoint and alarm-or-trip. LoadSessionDataFromDeragger fills these values from a contiguous
 * block of device registers, five per monitor. CopyValuesToDefaults then snapshots whatever the
 * values hold into the matching Default fields. The Default fields are excluded from XML, so after
 * deserialization they hold their initializer values again until CopyValuesToDefaults runs.
 */
using Newtonsoft.Json;
using System;
using System.Xml.Serialization;

namespace DeraggerSoftware.Classes
{
    /// <summary>
    /// XmlSerializer writes the public properties and the public fields that lack XmlIgnore, which
    /// includes the range bounds and help strings below.
    /// </summary>
    [Serializable]
    public class DailyLogMonitorsSettings
    {
        /// <summary>
        /// These are bounds stored beside the values. Nothing in this class clamps the properties
        /// to them, so a register value outside 1–364 days or 0–900 A is stored exactly as read.
        /// </summary>
        public int DaysToAverageRangeLo = 1;
        public int DaysToAverageRangeHi = 364;
        public int CurrentMonitorSetpointRangeLo = 0;
        public int CurrentMonitorSetpointRangeHi = 900;
        /// <summary>
        /// The text repeats the 0–900 range by hand, so it must be edited along with
        /// CurrentMonitorSetpointRangeLo/Hi if those change.
        /// </summary>
        public string CurrentMonitorSetpointHiHelp = "(0-900A) High setpoint on Daily average current.";
        public string CurrentMonitorSetpointLoHelp = "(0-900A) Low setpoint on Daily average current.";

        /// <summary>
        /// These have no initializers, so they are 0 until they are loaded from registers 830–834
        /// or deserialized.
        /// </summary>
        public int CurrentMonitorDaysToAverage { get; set; }
        public int CurrentMonitorEnable { get; set; }
        public int CurrentMonitorHiSetpoint { get; set; }
        public int CurrentMonitorLoSetpoint { get; set; }
        public int CurrentMonitorAlarmOrTrip { get; set; }
        /// <summary>
        /// XmlIgnore keeps these out of saved XML, so a deserialized object restarts with these
        /// literals: 7 days, disabled, high 65535, low 0.
        /// </summary>
        [XmlIgnore] public int CurrentMonitorDaysToAverageDefault = 7;
        [XmlIgnore] public int CurrentMonitorEnableDefault = 0;
        /// <summary>
        /// 65535 is UInt16.MaxValue, the largest value a register read can return.
        /// </summary>
        [XmlIgnore] public int CurrentMonitorHiSetpointDefault = 65535;
        [XmlIgnore] public int CurrentMonitorLoSetpointDefault = 0;
        [XmlIgnore] public int CurrentMonitorAlarmOrTripDefault = 0;


        /// <summary>
        /// Registers 835–839 are read in the order enable, days, low, high, alarm-or-trip.
        /// </summary>
        public int EnergyMonitorDaysToAverage { get; set; }
        public int EnergyMonitorEnable { get; set; }
        public int EnergyMonitorHiSetpoint { get; set; }
        public int EnergyMonitorLoSetpoint { get; set; }
        public int EnergyMonitorAlarmOrTrip { get; set; }
        [XmlIgnore] public int EnergyMonitorDaysToAverageDefault = 7;
        [XmlIgnore] public int EnergyMonitorEnableDefault = 0;
        [XmlIgnore] public int EnergyMonitorHiSetpointDefault = 65535;
        [XmlIgnore] public int EnergyMonitorLoSetpointDefault = 0;
        [XmlIgnore] public int EnergyMonitorAlarmOrTripDefault = 0;


        /// <summary>
        /// Registers 840–844 are read in the same order, even though this monitor is loaded after
        /// the out-flow block.
        /// </summary>
        public int FlowRunningMonitorDaysToAverage { get; set; }
        public int FlowRunningMonitorEnable { get; set; }
        public int FlowRunningMonitorHiSetpoint { get; set; }
        public int FlowRunningMonitorLoSetpoint { get; set; }
        public int FlowRunningMonitorAlarmOrTrip { get; set; }
        [XmlIgnore] public int FlowRunningMonitorDaysToAverageDefault = 7;
        [XmlIgnore] public int FlowRunningMonitorEnableDefault = 0;
        [XmlIgnore] public int FlowRunningMonitorHiSetpointDefault = 65535;
        [XmlIgnore] public int FlowRunningMonitorLoSetpointDefault = 0;
        [XmlIgnore] public int FlowRunningMonitorAlarmOrTripDefault = 0;


        /// <summary>
        /// Registers 845–849 are read in the same order.
        /// </summary>
        public int OutFlowMonitorDaysToAverage { get; set; }
        public int OutFlowMonitorEnable { get; set; }
        public int OutFlowMonitorHiSetpoint { get; set; }
        public int OutFlowMonitorHiSetpointDefault = 0;
        public int OutFlowMonitorLoSetpoint { get; set; }
        public int OutFlowMonitorAlarmOrTrip { get; set; }
        [XmlIgnore] public int OutFlowMonitorDaysToAverageDefault = 7;
        [XmlIgnore] public int OutFlowMonitorEnableDefault = 0;
        [XmlIgnore] public int OutFlowMonitorLoSetpointDefault = 0;
        [XmlIgnore] public int OutFlowMonitorAlarmOrTripDefault = 0;


        /// <summary>
        /// Registers 850–854 are read in the same order.
        /// </summary>
        public int PowerMonitorDaysToAverage { get; set; }
        public int PowerMonitorEnable { get; set; }
        public int PowerMonitorHiSetpoint { get; set; }
        public int PowerMonitorLoSetpoint { get; set; }
        public int PowerMonitorAlarmOrTrip { get; set; }
        [XmlIgnore] public int PowerMonitorDaysToAverageDefault = 7;
        [XmlIgnore] public int PowerMonitorEnableDefault = 0;
        [XmlIgnore] public int PowerMonitorHiSetpointDefault = 65535;
        [XmlIgnore] public int PowerMonitorLoSetpointDefault = 0;
        [XmlIgnore] public int PowerMonitorAlarmOrTripDefault = 0;


        /// <summary>
        /// Registers 855–859 are read in the same order, and these are the last registers the load
        /// method reads.
        /// </summary>
        public int RunTimeMonitorDaysToAverage { get; set; }
        public int RunTimeMonitorEnable { get; set; }
        public int RunTimeMonitorHiSetpoint { get; set; }
        public int RunTimeMonitorLoSetpoint { get; set; }
        public int RunTimeMonitorAlarmOrTrip { get; set; }
        [XmlIgnore] public int RunTimeMonitorDaysToAverageDefault = 7;
        [XmlIgnore] public int RunTimeMonitorEnableDefault = 0;
        [XmlIgnore] public int RunTimeMonitorHiSetpointDefault = 65535;
        [XmlIgnore] public int RunTimeMonitorLoSetpointDefault = 0;
        [XmlIgnore] public int RunTimeMonitorAlarmOrTripDefault = 0;

        /// <summary>
        /// One set of help text is shared by all six monitors, unlike the current-specific setpoint
        /// help above.
        /// </summary>
        public string DaysToAverageHelp = "Number of days used to calculate the average.";
        public string EnableHelp = "Enable/Disable monitor.";
        public string HiSetpointHelp = "Alarm/Trip High setpoint";
        public string LoSetpointHelp = "Alarm/Trip Low setpoint";
        public string AlarmOrTripHelp = "Whether device alarms or trips on monitor.";

        /// <summary>
        /// Reads registers 830–859 and writes them into
        /// SessionData.DeraggerSetting.DailyLogMonitorsSettings, not into this instance, so calling
        /// it on any other instance leaves that instance unchanged.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            // The catch discards every exception. If a read fails partway, the monitors before it
            // hold new values and the rest keep their earlier ones, and the caller is not told.
            try
            {
                
                // Each monitor uses base+0 for enable, +1 for days, +2 for low, +3 for high and +4
                // for alarm-or-trip. For example, current has base 830, so its high setpoint is at
                // 833.
                UInt16 u = SessionData.GetRegisterValue(830);
                // Casting UInt16 to int only widens, so the stored value is always 0–65535.
                SessionData.DeraggerSetting.DailyLogMonitorsSettings.CurrentMonitorEnable = (int)u;

                u = SessionData.GetRegisterValue(831);
                SessionData.DeraggerSetting.DailyLogMonitorsSettings.CurrentMonitorDaysToAverage = (int)u;

                u = SessionData.GetRegisterValue(832);
                SessionData.DeraggerSetting.DailyLogMonitorsSettings.CurrentMonitorLoSetpoint = (int)u;

                u = SessionData.GetRegisterValue(833);
                SessionData.DeraggerSetting.DailyLogMonitorsSettings.CurrentMonitorHiSetpoint = (int)u;

                u = SessionData.GetRegisterValue(834);
                SessionData.DeraggerSetting.DailyLogMonitorsSettings.CurrentMonitorAlarmOrTrip = (int)u;


                u = SessionData.GetRegisterValue(835);
                SessionData.DeraggerSetting.DailyLogMonitorsSettings.EnergyMonitorEnable = (int)u;

                u = SessionData.GetRegisterValue(836);
                SessionData.DeraggerSetting.DailyLogMonitorsSettings.EnergyMonitorDaysToAverage = (int)u;

                u = SessionData.GetRegisterValue(837);
                SessionData.DeraggerSetting.DailyLogMonitorsSettings.EnergyMonitorLoSetpoint = (int)u;

                u = SessionData.GetRegisterValue(838);
                SessionData.DeraggerSetting.DailyLogMonitorsSettings.EnergyMonitorHiSetpoint = (int)u;

                u = SessionData.GetRegisterValue(839);
                SessionData.DeraggerSetting.DailyLogMonitorsSettings.EnergyMonitorAlarmOrTrip = (int)u;


                // The out-flow block (845) is read before the flow-running block (840). Each
                // assignment names its own register, so the read order does not change the result.
                u = SessionData.GetRegisterValue(845);
                SessionData.DeraggerSetting.DailyLogMonitorsSettings.OutFlowMonitorEnable = (int)u;

                u = SessionData.GetRegisterValue(846);
                SessionData.DeraggerSetting.DailyLogMonitorsSettings.OutFlowMonitorDaysToAverage = (int)u;

                u = SessionData.GetRegisterValue(847);
                SessionData.DeraggerSetting.DailyLogMonitorsSettings.OutFlowMonitorLoSetpoint = (int)u;

                u = SessionData.GetRegisterValue(848);
                SessionData.DeraggerSetting.DailyLogMonitorsSettings.OutFlowMonitorHiSetpoint = (int)u;

                u = SessionData.GetRegisterValue(849);
                SessionData.DeraggerSetting.DailyLogMonitorsSettings.OutFlowMonitorAlarmOrTrip = (int)u;


                u = SessionData.GetRegisterValue(840);
                SessionData.DeraggerSetting.DailyLogMonitorsSettings.FlowRunningMonitorEnable = (int)u;

                u = SessionData.GetRegisterValue(841);
                SessionData.DeraggerSetting.DailyLogMonitorsSettings.FlowRunningMonitorDaysToAverage = (int)u;

                u = SessionData.GetRegisterValue(842);
                SessionData.DeraggerSetting.DailyLogMonitorsSettings.FlowRunningMonitorLoSetpoint = (int)u;

                u = SessionData.GetRegisterValue(843);
                SessionData.DeraggerSetting.DailyLogMonitorsSettings.FlowRunningMonitorHiSetpoint = (int)u;

                u = SessionData.GetRegisterValue(844);
                SessionData.DeraggerSetting.DailyLogMonitorsSettings.FlowRunningMonitorAlarmOrTrip = (int)u;


                // Power continues the +0..+4 layout from base 850.
                u = SessionData.GetRegisterValue(850);
                SessionData.DeraggerSetting.DailyLogMonitorsSettings.PowerMonitorEnable = (int)u;

                u = SessionData.GetRegisterValue(851);
                SessionData.DeraggerSetting.DailyLogMonitorsSettings.PowerMonitorDaysToAverage = (int)u;

                u = SessionData.GetRegisterValue(852);
                SessionData.DeraggerSetting.DailyLogMonitorsSettings.PowerMonitorLoSetpoint = (int)u;

                u = SessionData.GetRegisterValue(853);
                SessionData.DeraggerSetting.DailyLogMonitorsSettings.PowerMonitorHiSetpoint = (int)u;

                u = SessionData.GetRegisterValue(854);
                SessionData.DeraggerSetting.DailyLogMonitorsSettings.PowerMonitorAlarmOrTrip = (int)u;


                // Run time uses base 855.
                u = SessionData.GetRegisterValue(855);
                SessionData.DeraggerSetting.DailyLogMonitorsSettings.RunTimeMonitorEnable = (int)u;

                u = SessionData.GetRegisterValue(856);
                SessionData.DeraggerSetting.DailyLogMonitorsSettings.RunTimeMonitorDaysToAverage = (int)u;

                u = SessionData.GetRegisterValue(857);
                SessionData.DeraggerSetting.DailyLogMonitorsSettings.RunTimeMonitorLoSetpoint = (int)u;

                u = SessionData.GetRegisterValue(858);
                SessionData.DeraggerSetting.DailyLogMonitorsSettings.RunTimeMonitorHiSetpoint = (int)u;

                u = SessionData.GetRegisterValue(859);
                SessionData.DeraggerSetting.DailyLogMonitorsSettings.RunTimeMonitorAlarmOrTrip = (int)u;
            }
            catch (Exception)
            {
            }
        }
        
        /// <summary>
        /// Overwrites all 30 Default fields of this instance with the current values, so they
        /// mirror whatever the properties hold at the time of the call. For example, if it runs
        /// after a load that read 14 from register 831, CurrentMonitorDaysToAverageDefault becomes
        /// 14 instead of 7.
        /// </summary>
        public void CopyValuesToDefaults()
        {
            try
            {
                CurrentMonitorDaysToAverageDefault = CurrentMonitorDaysToAverage;
                CurrentMonitorEnableDefault = CurrentMonitorEnable;
                CurrentMonitorHiSetpointDefault = CurrentMonitorHiSetpoint;
                CurrentMonitorLoSetpointDefault = CurrentMonitorLoSetpoint;
                CurrentMonitorAlarmOrTripDefault = CurrentMonitorAlarmOrTrip;

                EnergyMonitorDaysToAverageDefault = EnergyMonitorDaysToAverage;
                EnergyMonitorEnableDefault = EnergyMonitorEnable;
                EnergyMonitorHiSetpointDefault = EnergyMonitorHiSetpoint;
                EnergyMonitorLoSetpointDefault = EnergyMonitorLoSetpoint;
                EnergyMonitorAlarmOrTripDefault = EnergyMonitorAlarmOrTrip;

                FlowRunningMonitorDaysToAverageDefault = FlowRunningMonitorDaysToAverage;
                FlowRunningMonitorEnableDefault = FlowRunningMonitorEnable;
                FlowRunningMonitorHiSetpointDefault = FlowRunningMonitorHiSetpoint;
                FlowRunningMonitorLoSetpointDefault = FlowRunningMonitorLoSetpoint;
                FlowRunningMonitorAlarmOrTripDefault = FlowRunningMonitorAlarmOrTrip;

                OutFlowMonitorDaysToAverageDefault = OutFlowMonitorDaysToAverage;
                OutFlowMonitorEnableDefault = OutFlowMonitorEnable;
                OutFlowMonitorHiSetpointDefault = OutFlowMonitorHiSetpoint;
                OutFlowMonitorLoSetpointDefault = OutFlowMonitorLoSetpoint;
                OutFlowMonitorAlarmOrTripDefault = OutFlowMonitorAlarmOrTrip;

                PowerMonitorDaysToAverageDefault = PowerMonitorDaysToAverage;
                PowerMonitorEnableDefault = PowerMonitorEnable;
                PowerMonitorHiSetpointDefault = PowerMonitorHiSetpoint;
                PowerMonitorLoSetpointDefault = PowerMonitorLoSetpoint;
                PowerMonitorAlarmOrTripDefault = PowerMonitorAlarmOrTrip;

                RunTimeMonitorDaysToAverageDefault = RunTimeMonitorDaysToAverage;
                RunTimeMonitorEnableDefault = RunTimeMonitorEnable;
                RunTimeMonitorHiSetpointDefault = RunTimeMonitorHiSetpoint;
                RunTimeMonitorLoSetpointDefault = RunTimeMonitorLoSetpoint;
                RunTimeMonitorAlarmOrTripDefault = RunTimeMonitorAlarmOrTrip;
            }
            catch (Exception)
            {
            }
        }
    }
}
