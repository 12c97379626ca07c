/*
 * Holds the settings of six daily-log monitors: current, energy, flow running, outflow, power and
 * run time. Each has an enable flag, days to average, low and high setpoints and an alarm-or-trip
 * choice. LoadSessionDataFromDeragger reads registers 830 to 859 through
 * SessionData.GetRegisterValue, five per monitor, and stores them on the DailyLogMonitorsSettings
 * object reached through SessionData.DeraggerSetting. CopyValuesToDefaults copies this instance's
 * current values into the default fields. Range limits and help texts are public fields written by
 * XML serialization, and most defaults carry XmlIgnore.
 */
using DeraggerSoftware.DB;
using log4net;
using System;
using System.Xml.Serialization;

namespace DeraggerSoftware.Classes
{
    /// <summary>
    /// XmlSerializer does not need Serializable; it uses the public fields and properties whether
    /// or not this attribute is present.
    /// </summary>
    [Serializable]
    public class DailyLogMonitorsSettings
    {
        /// <summary>
        /// The help text ties the 0 to 900 limits to the current setpoints. The load method stores
        /// register values without checking them against these limits or against the 1 to 364
        /// days-to-average range.
        /// </summary>
        public int CurrentMonitorSetpointRangeLo = 0;
        /// <summary>
        /// Days to average starts at 1, so a register holding zero is outside this range but is
        /// still stored as it is.
        /// </summary>
        public int DaysToAverageRangeLo = 1;
        public int DaysToAverageRangeHi = 364;
        public int CurrentMonitorSetpointRangeHi = 900;
        public string CurrentMonitorSetpointHiHelp = "(0-900A) High setpoint on Daily average current.";
        public string CurrentMonitorSetpointLoHelp = "(0-900A) Low setpoint on Daily average current.";

        /// <summary>
        /// Most monitors' defaults start at 7 days to average and a high setpoint of 65535, with
        /// enable, low setpoint and alarm-or-trip at zero. CopyValuesToDefaults replaces all of
        /// them with the current property values.
        /// </summary>
        [XmlIgnore] public int CurrentMonitorDaysToAverageDefault = 7;
        [XmlIgnore] public int CurrentMonitorEnableDefault;
        /// <summary>
        /// 65535 is the largest 16-bit register value, well above the 900 limit given for current
        /// setpoints.
        /// </summary>
        [XmlIgnore] public int CurrentMonitorHiSetpointDefault = 65535;
        [XmlIgnore] public int CurrentMonitorLoSetpointDefault;
        [XmlIgnore] public int CurrentMonitorAlarmOrTripDefault;
        [XmlIgnore] public int EnergyMonitorDaysToAverageDefault = 7;
        [XmlIgnore] public int EnergyMonitorEnableDefault;
        [XmlIgnore] public int EnergyMonitorHiSetpointDefault = 65535;
        [XmlIgnore] public int EnergyMonitorLoSetpointDefault;
        [XmlIgnore] public int EnergyMonitorAlarmOrTripDefault;
        [XmlIgnore] public int FlowRunningMonitorDaysToAverageDefault = 7;
        [XmlIgnore] public int FlowRunningMonitorEnableDefault;
        [XmlIgnore] public int FlowRunningMonitorHiSetpointDefault = 65535;
        [XmlIgnore] public int FlowRunningMonitorLoSetpointDefault;
        [XmlIgnore] public int FlowRunningMonitorAlarmOrTripDefault;
        [XmlIgnore] public int OutFlowMonitorDaysToAverageDefault = 7;
        [XmlIgnore] public int OutFlowMonitorEnableDefault;
        /// <summary>
        /// This default has no XmlIgnore and no initial value. It therefore starts at zero and is
        /// written to and read back from the XML along with the other public fields.
        /// </summary>
        public int OutFlowMonitorHiSetpointDefault;
        [XmlIgnore] public int OutFlowMonitorLoSetpointDefault;
        [XmlIgnore] public int OutFlowMonitorAlarmOrTripDefault;
        [XmlIgnore] public int PowerMonitorDaysToAverageDefault = 7;
        [XmlIgnore] public int PowerMonitorEnableDefault;
        [XmlIgnore] public int PowerMonitorHiSetpointDefault = 65535;
        [XmlIgnore] public int PowerMonitorLoSetpointDefault;
        [XmlIgnore] public int PowerMonitorAlarmOrTripDefault;
        [XmlIgnore] public int RunTimeMonitorDaysToAverageDefault = 7;
        [XmlIgnore] public int RunTimeMonitorEnableDefault;
        [XmlIgnore] public int RunTimeMonitorHiSetpointDefault = 65535;
        [XmlIgnore] public int RunTimeMonitorLoSetpointDefault;
        [XmlIgnore] public int RunTimeMonitorAlarmOrTripDefault;

        /// <summary>
        /// These help strings are shared by all six monitors. Only the current setpoints have their
        /// own setpoint help texts.
        /// </summary>
        public string DaysToAverageHelp = "Number of days used to calculate the average.";
        public string EnableHelp = "Enable/Disable monitor.";
        public string HiSetpointHelp = "Alarm/Trip High setpoint";
        public string LoSetpointHelp = "Alarm/Trip Low setpoint";
        public string AlarmOrTripHelp = "Whether Deragger Alarms or Trips on monitor.";

        /// <summary>
        /// Properties hold the live values. After a load, each holds a 16-bit register value
        /// widened to int, in the range 0 to 65535.
        /// </summary>
        public int CurrentMonitorDaysToAverage { get; set; }
        public int CurrentMonitorEnable { get; set; }
        public int CurrentMonitorHiSetpoint { get; set; }
        public int CurrentMonitorLoSetpoint { get; set; }
        public int CurrentMonitorAlarmOrTrip { get; set; }
        public int EnergyMonitorDaysToAverage { get; set; }
        public int EnergyMonitorEnable { get; set; }
        public int EnergyMonitorHiSetpoint { get; set; }
        public int EnergyMonitorLoSetpoint { get; set; }
        public int EnergyMonitorAlarmOrTrip { get; set; }
        public int FlowRunningMonitorDaysToAverage { get; set; }
        public int FlowRunningMonitorEnable { get; set; }
        public int FlowRunningMonitorHiSetpoint { get; set; }
        public int FlowRunningMonitorLoSetpoint { get; set; }
        public int FlowRunningMonitorAlarmOrTrip { get; set; }
        public int OutFlowMonitorDaysToAverage { get; set; }
        public int OutFlowMonitorEnable { get; set; }
        public int OutFlowMonitorHiSetpoint { get; set; }
        public int OutFlowMonitorLoSetpoint { get; set; }
        public int OutFlowMonitorAlarmOrTrip { get; set; }
        public int PowerMonitorDaysToAverage { get; set; }
        public int PowerMonitorEnable { get; set; }
        public int PowerMonitorHiSetpoint { get; set; }
        public int PowerMonitorLoSetpoint { get; set; }
        public int PowerMonitorAlarmOrTrip { get; set; }
        public int RunTimeMonitorDaysToAverage { get; set; }
        public int RunTimeMonitorEnable { get; set; }
        public int RunTimeMonitorHiSetpoint { get; set; }
        public int RunTimeMonitorLoSetpoint { get; set; }
        public int RunTimeMonitorAlarmOrTrip { get; set; }

        /// <summary>
        /// Reads thirty registers, five per monitor, in the order enable, days to average, low
        /// setpoint, high setpoint, alarm-or-trip. Block bases step by five: current 830, energy
        /// 835, flow running 840, outflow 845, power 850 and run time 855, so power's high setpoint
        /// is 850 + 3 = 853. Values go to SessionData.DeraggerSetting.DailyLogMonitorsSettings
        /// rather than to this. An exception from any read is caught and discarded, so earlier
        /// reads stay applied and later properties keep their old values.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            try
            {
                // Each read lands in a ushort, so values are 0 to 65535 before they are widened
                // into the int properties.
                ushort registerAddress = 830;
                ushort holdingRegister = SessionData.GetRegisterValue(registerAddress);
                SessionData.DeraggerSetting.DailyLogMonitorsSettings.CurrentMonitorEnable =
                    holdingRegister;
                registerAddress = 831;
                holdingRegister = SessionData.GetRegisterValue(registerAddress);
                SessionData.DeraggerSetting.DailyLogMonitorsSettings.CurrentMonitorDaysToAverage =
                    holdingRegister;

                registerAddress = 832;
                holdingRegister = SessionData.GetRegisterValue(registerAddress);
                // The low setpoint comes before the high one in each register block, although the
                // property and default lists put high first.
                SessionData.DeraggerSetting.DailyLogMonitorsSettings.CurrentMonitorLoSetpoint =
                    holdingRegister;

                registerAddress = 833;
                holdingRegister = SessionData.GetRegisterValue(registerAddress);
                SessionData.DeraggerSetting.DailyLogMonitorsSettings.CurrentMonitorHiSetpoint =
                    holdingRegister;

                registerAddress = 834;
                holdingRegister = SessionData.GetRegisterValue(registerAddress);
                SessionData.DeraggerSetting.DailyLogMonitorsSettings.CurrentMonitorAlarmOrTrip =
                    holdingRegister;

                registerAddress = 835;
                holdingRegister = SessionData.GetRegisterValue(registerAddress);
                // The energy block starts at 835, five after current's 830.
                SessionData.DeraggerSetting.DailyLogMonitorsSettings.EnergyMonitorEnable = holdingRegister;
                registerAddress = 836;
                holdingRegister = SessionData.GetRegisterValue(registerAddress);
                SessionData.DeraggerSetting.DailyLogMonitorsSettings.EnergyMonitorDaysToAverage = holdingRegister;

                registerAddress = 837;
                holdingRegister = SessionData.GetRegisterValue(registerAddress);
                SessionData.DeraggerSetting.DailyLogMonitorsSettings.EnergyMonitorLoSetpoint =
                    holdingRegister;

                registerAddress = 838;
                holdingRegister = SessionData.GetRegisterValue(registerAddress);
                SessionData.DeraggerSetting.DailyLogMonitorsSettings.EnergyMonitorHiSetpoint =
                    holdingRegister;

                registerAddress = 839;
                holdingRegister = SessionData.GetRegisterValue(registerAddress);
                SessionData.DeraggerSetting.DailyLogMonitorsSettings.EnergyMonitorAlarmOrTrip =
                    holdingRegister;

                // Outflow's block at 845 to 849 is read here, ahead of flow running's block at 840
                // to 844, so the reads are not in address order. If a read fails, which monitors
                // were updated depends on this order rather than on the addresses.
                registerAddress = 845;
                holdingRegister = SessionData.GetRegisterValue(registerAddress);
                SessionData.DeraggerSetting.DailyLogMonitorsSettings.OutFlowMonitorEnable =
                    holdingRegister;

                registerAddress = 846;
                holdingRegister = SessionData.GetRegisterValue(registerAddress);
                SessionData.DeraggerSetting.DailyLogMonitorsSettings.OutFlowMonitorDaysToAverage = holdingRegister;

                registerAddress = 847;
                holdingRegister = SessionData.GetRegisterValue(registerAddress);
                SessionData.DeraggerSetting.DailyLogMonitorsSettings.OutFlowMonitorLoSetpoint =
                    holdingRegister;

                registerAddress = 848;
                holdingRegister = SessionData.GetRegisterValue(registerAddress);
                SessionData.DeraggerSetting.DailyLogMonitorsSettings.OutFlowMonitorHiSetpoint =
                    holdingRegister;

                registerAddress = 849;
                holdingRegister = SessionData.GetRegisterValue(registerAddress);
                SessionData.DeraggerSetting.DailyLogMonitorsSettings.OutFlowMonitorAlarmOrTrip =
                    holdingRegister;

                // The flow running block is 840 to 844, with the same five-field layout.
                registerAddress = 840;
                holdingRegister = SessionData.GetRegisterValue(registerAddress);
                SessionData.DeraggerSetting.DailyLogMonitorsSettings.FlowRunningMonitorEnable =
                    holdingRegister;

                registerAddress = 841;
                holdingRegister = SessionData.GetRegisterValue(registerAddress);
                SessionData.DeraggerSetting.DailyLogMonitorsSettings.FlowRunningMonitorDaysToAverage = holdingRegister;

                registerAddress = 842;
                holdingRegister = SessionData.GetRegisterValue(registerAddress);
                SessionData.DeraggerSetting.DailyLogMonitorsSettings.FlowRunningMonitorLoSetpoint =
                    holdingRegister;

                registerAddress = 843;
                holdingRegister = SessionData.GetRegisterValue(registerAddress);
                SessionData.DeraggerSetting.DailyLogMonitorsSettings.FlowRunningMonitorHiSetpoint =
                    holdingRegister;

                registerAddress = 844;
                holdingRegister = SessionData.GetRegisterValue(registerAddress);
                SessionData.DeraggerSetting.DailyLogMonitorsSettings.FlowRunningMonitorAlarmOrTrip =
                    holdingRegister;

                // The power block is 850 to 854.
                registerAddress = 850;
                holdingRegister = SessionData.GetRegisterValue(registerAddress);
                SessionData.DeraggerSetting.DailyLogMonitorsSettings.PowerMonitorEnable = holdingRegister;
                registerAddress = 851;
                holdingRegister = SessionData.GetRegisterValue(registerAddress);
                SessionData.DeraggerSetting.DailyLogMonitorsSettings.PowerMonitorDaysToAverage = holdingRegister;

                registerAddress = 852;
                holdingRegister = SessionData.GetRegisterValue(registerAddress);
                SessionData.DeraggerSetting.DailyLogMonitorsSettings.PowerMonitorLoSetpoint =
                    holdingRegister;

                registerAddress = 853;
                holdingRegister = SessionData.GetRegisterValue(registerAddress);
                SessionData.DeraggerSetting.DailyLogMonitorsSettings.PowerMonitorHiSetpoint =
                    holdingRegister;

                registerAddress = 854;
                holdingRegister = SessionData.GetRegisterValue(registerAddress);
                SessionData.DeraggerSetting.DailyLogMonitorsSettings.PowerMonitorAlarmOrTrip =
                    holdingRegister;

                // The run time block, 855 to 859, is read last; 859 is the highest address read.
                registerAddress = 855;
                holdingRegister = SessionData.GetRegisterValue(registerAddress);
                SessionData.DeraggerSetting.DailyLogMonitorsSettings.RunTimeMonitorEnable = holdingRegister;
                registerAddress = 856;
                holdingRegister = SessionData.GetRegisterValue(registerAddress);
                SessionData.DeraggerSetting.DailyLogMonitorsSettings.RunTimeMonitorDaysToAverage = holdingRegister;

                registerAddress = 857;
                holdingRegister = SessionData.GetRegisterValue(registerAddress);
                SessionData.DeraggerSetting.DailyLogMonitorsSettings.RunTimeMonitorLoSetpoint =
                    holdingRegister;

                registerAddress = 858;
                holdingRegister = SessionData.GetRegisterValue(registerAddress);
                SessionData.DeraggerSetting.DailyLogMonitorsSettings.RunTimeMonitorHiSetpoint =
                    holdingRegister;

                // Alarm-or-trip is the fifth register of each block, here 855 + 4.
                registerAddress = 859;
                holdingRegister = SessionData.GetRegisterValue(registerAddress);
                SessionData.DeraggerSetting.DailyLogMonitorsSettings.RunTimeMonitorAlarmOrTrip =
                    holdingRegister;
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Copies each of the thirty current properties, six monitors of five, into its default
        /// field. It reads this instance, while the load method writes the SessionData object, so
        /// the defaults match loaded values when this is that same session object. After the call,
        /// the initial 7 and 65535 defaults are gone, replaced for example by zero if the
        /// properties were never set.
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

                // Defaults are copied monitor by monitor in declaration order, not register order.
                // Each assignment is independent, so the order does not change the result.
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
            catch (Exception ex)
            {
            }
        }
    }
}
