/*
 * Fills the diagnostics page's daily-log monitor controls from the session settings, and records
 * when the counters were saved. LoadInitialValues first refreshes the counters through
 * LoadCountersInitialValues. It then reads six monitors (current, energy, running flow, outflow,
 * run time and power) from either the stored defaults or the current values in
 * SessionData.DeraggerSetting. Each monitor has an enable flag, a days-to-average count, high and
 * low setpoints and an alarm-or-trip choice. Raw setpoints are converted to display units before
 * they reach the masked text boxes. UpdateTimeStamp writes a real-time-clock reading into the
 * shared counters settings, but only while EnableUpdateCounters is true.
 */
using System;
using System.Windows.Forms;
using DeraggerSoftware.Classes;

namespace DeraggerSoftware
{
    public partial class Diagnostics : UserControl
    {
        /// <summary>
        /// With bLoadDefaults true, the members ending in Default are shown; otherwise the current
        /// members are shown. Nothing is written back to SessionData here: only the page's controls
        /// change, so a reload with false after a defaults load brings back the stored values.
        /// </summary>
        private void LoadInitialValues(bool bLoadDefaults)
        {
            // Every exception in the body is caught and dropped. Controls set before a throw keep
            // their new values, and the rest keep whatever they showed before, with no message to
            // the user.
            try
            {
                // Each local starts at zero, but whichever branch below runs overwrites it,
                // because both branches assign all 32 values.
                int CurrentMonitorDaysToAverage = 0;
                int CurrentMonitorEnable = 0;
                int CurrentMonitorHiSetpoint = 0;
                int CurrentMonitorLoSetpoint = 0;
                int CurrentMonitorAlarmOrTrip = 0;

                int EnergyMonitorDaysToAverage = 0;
                int EnergyMonitorEnable = 0;
                int EnergyMonitorHiSetpoint = 0;
                int EnergyMonitorLoSetpoint = 0;
                int EnergyMonitorAlarmOrTrip = 0;
                // This divisor index comes from EnergyEfficiencySettings, not
                // DailyLogMonitorsSettings. It later chooses the multiplier for both energy
                // setpoints.
                int EnergyDailyLogDivisorIndex = 0;

                int FlowRunningMonitorDaysToAverage = 0;
                int FlowRunningMonitorEnable = 0;
                int FlowRunningMonitorHiSetpoint = 0;
                int FlowRunningMonitorLoSetpoint = 0;
                int FlowRunningMonitorAlarmOrTrip = 0;

                int OutFlowMonitorDaysToAverage = 0;
                int OutFlowMonitorEnable = 0;
                int OutFlowMonitorHiSetpoint = 0;
                int OutFlowMonitorLoSetpoint = 0;
                int OutFlowMonitorAlarmOrTrip = 0;
                // This index is also read from EnergyEfficiencySettings. Its multiplier scales
                // both the outflow setpoints and the running-flow setpoints.
                int OutFlowDailyLogDivisorIndex = 0;

                int RunTimeMonitorDaysToAverage = 0;
                int RunTimeMonitorEnable = 0;
                int RunTimeMonitorHiSetpoint = 0;
                int RunTimeMonitorLoSetpoint = 0;
                int RunTimeMonitorAlarmOrTrip = 0;

                int PowerMonitorDaysToAverage = 0;
                int PowerMonitorEnable = 0;
                int PowerMonitorHiSetpoint = 0;
                int PowerMonitorLoSetpoint = 0;
                int PowerMonitorAlarmOrTrip = 0;

                // Counters are loaded before any monitor setting is read, so they are refreshed
                // even if a later monitor value throws and the catch skips the rest.
                LoadCountersInitialValues();

                // Defaults branch: every value comes from a member with the Default suffix,
                // including the two divisor indexes.
                if (bLoadDefaults == true)
                {
                    CurrentMonitorDaysToAverage = SessionData.DeraggerSetting.DailyLogMonitorsSettings.CurrentMonitorDaysToAverageDefault;
                    CurrentMonitorEnable = SessionData.DeraggerSetting.DailyLogMonitorsSettings.CurrentMonitorEnableDefault;
                    CurrentMonitorHiSetpoint = SessionData.DeraggerSetting.DailyLogMonitorsSettings.CurrentMonitorHiSetpointDefault;
                    CurrentMonitorLoSetpoint = SessionData.DeraggerSetting.DailyLogMonitorsSettings.CurrentMonitorLoSetpointDefault;
                    CurrentMonitorAlarmOrTrip = SessionData.DeraggerSetting.DailyLogMonitorsSettings.CurrentMonitorAlarmOrTripDefault;

                    EnergyMonitorDaysToAverage = SessionData.DeraggerSetting.DailyLogMonitorsSettings.EnergyMonitorDaysToAverageDefault;
                    EnergyMonitorEnable = SessionData.DeraggerSetting.DailyLogMonitorsSettings.EnergyMonitorEnableDefault;
                    EnergyMonitorHiSetpoint = SessionData.DeraggerSetting.DailyLogMonitorsSettings.EnergyMonitorHiSetpointDefault;
                    EnergyMonitorLoSetpoint = SessionData.DeraggerSetting.DailyLogMonitorsSettings.EnergyMonitorLoSetpointDefault;
                    EnergyMonitorAlarmOrTrip = SessionData.DeraggerSetting.DailyLogMonitorsSettings.EnergyMonitorAlarmOrTripDefault;
                    EnergyDailyLogDivisorIndex = SessionData.DeraggerSetting.EnergyEfficiencySettings.EnergyDailyLogDivisorIndexDefault;

                    FlowRunningMonitorDaysToAverage = SessionData.DeraggerSetting.DailyLogMonitorsSettings.FlowRunningMonitorDaysToAverageDefault;
                    FlowRunningMonitorEnable = SessionData.DeraggerSetting.DailyLogMonitorsSettings.FlowRunningMonitorEnableDefault;
                    FlowRunningMonitorHiSetpoint = SessionData.DeraggerSetting.DailyLogMonitorsSettings.FlowRunningMonitorHiSetpointDefault;
                    FlowRunningMonitorLoSetpoint = SessionData.DeraggerSetting.DailyLogMonitorsSettings.FlowRunningMonitorLoSetpointDefault;
                    FlowRunningMonitorAlarmOrTrip = SessionData.DeraggerSetting.DailyLogMonitorsSettings.FlowRunningMonitorAlarmOrTripDefault;

                    OutFlowMonitorDaysToAverage = SessionData.DeraggerSetting.DailyLogMonitorsSettings.OutFlowMonitorDaysToAverageDefault;
                    OutFlowMonitorEnable = SessionData.DeraggerSetting.DailyLogMonitorsSettings.OutFlowMonitorEnableDefault;
                    OutFlowMonitorHiSetpoint = SessionData.DeraggerSetting.DailyLogMonitorsSettings.OutFlowMonitorHiSetpointDefault;
                    OutFlowMonitorLoSetpoint = SessionData.DeraggerSetting.DailyLogMonitorsSettings.OutFlowMonitorLoSetpointDefault;
                    OutFlowMonitorAlarmOrTrip = SessionData.DeraggerSetting.DailyLogMonitorsSettings.OutFlowMonitorAlarmOrTripDefault;
                    OutFlowDailyLogDivisorIndex = SessionData.DeraggerSetting.EnergyEfficiencySettings.DailyLogDivisorIndexDefault;

                    RunTimeMonitorDaysToAverage = SessionData.DeraggerSetting.DailyLogMonitorsSettings.RunTimeMonitorDaysToAverageDefault;
                    RunTimeMonitorEnable = SessionData.DeraggerSetting.DailyLogMonitorsSettings.RunTimeMonitorEnableDefault;
                    RunTimeMonitorHiSetpoint = SessionData.DeraggerSetting.DailyLogMonitorsSettings.RunTimeMonitorHiSetpointDefault;
                    RunTimeMonitorLoSetpoint = SessionData.DeraggerSetting.DailyLogMonitorsSettings.RunTimeMonitorLoSetpointDefault;
                    RunTimeMonitorAlarmOrTrip = SessionData.DeraggerSetting.DailyLogMonitorsSettings.RunTimeMonitorAlarmOrTripDefault;

                    PowerMonitorDaysToAverage = SessionData.DeraggerSetting.DailyLogMonitorsSettings.PowerMonitorDaysToAverageDefault;
                    PowerMonitorEnable = SessionData.DeraggerSetting.DailyLogMonitorsSettings.PowerMonitorEnableDefault;
                    PowerMonitorHiSetpoint = SessionData.DeraggerSetting.DailyLogMonitorsSettings.PowerMonitorHiSetpointDefault;
                    PowerMonitorLoSetpoint = SessionData.DeraggerSetting.DailyLogMonitorsSettings.PowerMonitorLoSetpointDefault;
                    PowerMonitorAlarmOrTrip = SessionData.DeraggerSetting.DailyLogMonitorsSettings.PowerMonitorAlarmOrTripDefault;
                }
                else
                {
                    // Current branch: it reads the same members without the Default suffix. The
                    // energy divisor index is read early here, but the set of assigned values
                    // matches the defaults branch.
                    CurrentMonitorDaysToAverage = SessionData.DeraggerSetting.DailyLogMonitorsSettings.CurrentMonitorDaysToAverage;
                    CurrentMonitorEnable = SessionData.DeraggerSetting.DailyLogMonitorsSettings.CurrentMonitorEnable;
                    CurrentMonitorHiSetpoint = SessionData.DeraggerSetting.DailyLogMonitorsSettings.CurrentMonitorHiSetpoint;
                    CurrentMonitorLoSetpoint = SessionData.DeraggerSetting.DailyLogMonitorsSettings.CurrentMonitorLoSetpoint;
                    CurrentMonitorAlarmOrTrip = SessionData.DeraggerSetting.DailyLogMonitorsSettings.CurrentMonitorAlarmOrTrip;
                    EnergyDailyLogDivisorIndex = SessionData.DeraggerSetting.EnergyEfficiencySettings.EnergyDailyLogDivisorIndex;

                    EnergyMonitorDaysToAverage = SessionData.DeraggerSetting.DailyLogMonitorsSettings.EnergyMonitorDaysToAverage;
                    EnergyMonitorEnable = SessionData.DeraggerSetting.DailyLogMonitorsSettings.EnergyMonitorEnable;
                    EnergyMonitorHiSetpoint = SessionData.DeraggerSetting.DailyLogMonitorsSettings.EnergyMonitorHiSetpoint;
                    EnergyMonitorLoSetpoint = SessionData.DeraggerSetting.DailyLogMonitorsSettings.EnergyMonitorLoSetpoint;
                    EnergyMonitorAlarmOrTrip = SessionData.DeraggerSetting.DailyLogMonitorsSettings.EnergyMonitorAlarmOrTrip;
                    FlowRunningMonitorDaysToAverage = SessionData.DeraggerSetting.DailyLogMonitorsSettings.FlowRunningMonitorDaysToAverage;
                    FlowRunningMonitorEnable = SessionData.DeraggerSetting.DailyLogMonitorsSettings.FlowRunningMonitorEnable;
                    FlowRunningMonitorHiSetpoint = SessionData.DeraggerSetting.DailyLogMonitorsSettings.FlowRunningMonitorHiSetpoint;
                    FlowRunningMonitorLoSetpoint = SessionData.DeraggerSetting.DailyLogMonitorsSettings.FlowRunningMonitorLoSetpoint;
                    FlowRunningMonitorAlarmOrTrip = SessionData.DeraggerSetting.DailyLogMonitorsSettings.FlowRunningMonitorAlarmOrTrip;
                    OutFlowMonitorDaysToAverage = SessionData.DeraggerSetting.DailyLogMonitorsSettings.OutFlowMonitorDaysToAverage;
                    OutFlowMonitorEnable = SessionData.DeraggerSetting.DailyLogMonitorsSettings.OutFlowMonitorEnable;
                    OutFlowMonitorHiSetpoint = SessionData.DeraggerSetting.DailyLogMonitorsSettings.OutFlowMonitorHiSetpoint;
                    OutFlowMonitorLoSetpoint = SessionData.DeraggerSetting.DailyLogMonitorsSettings.OutFlowMonitorLoSetpoint;
                    OutFlowMonitorAlarmOrTrip = SessionData.DeraggerSetting.DailyLogMonitorsSettings.OutFlowMonitorAlarmOrTrip;
                    OutFlowDailyLogDivisorIndex = SessionData.DeraggerSetting.EnergyEfficiencySettings.DailyLogDivisorIndex;

                    RunTimeMonitorDaysToAverage = SessionData.DeraggerSetting.DailyLogMonitorsSettings.RunTimeMonitorDaysToAverage;
                    RunTimeMonitorEnable = SessionData.DeraggerSetting.DailyLogMonitorsSettings.RunTimeMonitorEnable;
                    RunTimeMonitorHiSetpoint = SessionData.DeraggerSetting.DailyLogMonitorsSettings.RunTimeMonitorHiSetpoint;
                    RunTimeMonitorLoSetpoint = SessionData.DeraggerSetting.DailyLogMonitorsSettings.RunTimeMonitorLoSetpoint;
                    RunTimeMonitorAlarmOrTrip = SessionData.DeraggerSetting.DailyLogMonitorsSettings.RunTimeMonitorAlarmOrTrip;
                    PowerMonitorDaysToAverage = SessionData.DeraggerSetting.DailyLogMonitorsSettings.PowerMonitorDaysToAverage;
                    PowerMonitorEnable = SessionData.DeraggerSetting.DailyLogMonitorsSettings.PowerMonitorEnable;
                    PowerMonitorHiSetpoint = SessionData.DeraggerSetting.DailyLogMonitorsSettings.PowerMonitorHiSetpoint;
                    PowerMonitorLoSetpoint = SessionData.DeraggerSetting.DailyLogMonitorsSettings.PowerMonitorLoSetpoint;
                    PowerMonitorAlarmOrTrip = SessionData.DeraggerSetting.DailyLogMonitorsSettings.PowerMonitorAlarmOrTrip;
                }

                // Any value above zero ticks the box. Zero and negative values leave it clear.
                checkBoxCurrentMonitorEnable.Checked = CurrentMonitorEnable > 0 ? true : false;
                checkBoxEnergyMonitorEnable.Checked = EnergyMonitorEnable > 0 ? true : false;
                checkBoxFlowRunningMonitorEnable.Checked = FlowRunningMonitorEnable > 0 ? true : false;
                checkBoxOutFlowMonitorEnable.Checked = OutFlowMonitorEnable > 0 ? true : false;
                checkBoxPowerMonitorEnable.Checked = PowerMonitorEnable > 0 ? true : false;
                checkBoxRunTimeMonitorEnable.Checked = RunTimeMonitorEnable > 0 ? true : false;

                // Days to average are shown as plain integers with no scaling, so a stored 7
                // appears as "7".
                maskedTextBoxCurrentMonitorDaysToAverage.Text = CurrentMonitorDaysToAverage.ToString();
                maskedTextBoxEnergyMonitorDaysToAverage.Text = EnergyMonitorDaysToAverage.ToString();
                maskedTextBoxFlowRunningMonitorDaysToAverage.Text = FlowRunningMonitorDaysToAverage.ToString();
                maskedTextBoxOutFlowMonitorDaysToAverage.Text = OutFlowMonitorDaysToAverage.ToString();
                maskedTextBoxPowerMonitorDaysToAverage.Text = PowerMonitorDaysToAverage.ToString();
                maskedTextBoxRunTimeMonitorDaysToAverage.Text = RunTimeMonitorDaysToAverage.ToString();

                // Current setpoints are stored in tenths. A raw 125 becomes 12.5, and the
                // one-decimal format shows "12.5".
                double RawValue = ((Convert.ToDouble(CurrentMonitorHiSetpoint) / 10));
                maskedTextBoxCurrentMonitorHiSetpoint.Text = string.Format("{0:0.0}", RawValue);

                // Each multiplier is fetched once and reused for both the high and the low
                // setpoints. What a given index maps to is decided inside
                // FlowApplications.GetMultiplierFromDividerIndex.
                double multiplierEnergy = FlowApplications.GetMultiplierFromDividerIndex(EnergyDailyLogDivisorIndex);
                double multiplierFlowOut = FlowApplications.GetMultiplierFromDividerIndex(OutFlowDailyLogDivisorIndex);
                // Energy display equals the raw value times the energy multiplier, at one decimal.
                // For example, raw 40 with a multiplier of 0.5 shows "20.0".
                RawValue = ((Convert.ToDouble(EnergyMonitorHiSetpoint) * multiplierEnergy));
                maskedTextBoxEnergyMonitorHiSetpoint.Text = string.Format("{0:0.0}", RawValue);

                // The running-flow monitor uses the outflow multiplier. Changing
                // OutFlowDailyLogDivisorIndex therefore rescales both flow monitors together.
                RawValue = ((Convert.ToDouble(FlowRunningMonitorHiSetpoint) * multiplierFlowOut));
                maskedTextBoxFlowRunningMonitorHiSetpoint.Text = string.Format("{0:0.0}", RawValue);

                // The outflow high setpoint uses the same multiplier as the running flow above, so
                // equal raw values show equal text.
                RawValue = ((Convert.ToDouble(OutFlowMonitorHiSetpoint) * multiplierFlowOut));
                maskedTextBoxOutFlowMonitorHiSetpoint.Text = string.Format("{0:0.0}", RawValue);

                // Multiplying by 100 and then dividing by 1000 is a factor of 0.1, so raw 235
                // gives 23.5.
                RawValue = ((Convert.ToDouble(PowerMonitorHiSetpoint) * 100) / 1000);//X.1 kW                
                maskedTextBoxPowerMonitorHiSetpoint.Text = string.Format("{0:0.0}", RawValue);

                // Run-time setpoints count in two-second steps. Raw 1800 is 3600 s, shown as hour
                // "01" and minute "00". Seconds are not shown, so raw 1801 (3602 s) also shows
                // 01:00. TimeSpan.Hours only runs from 0 to 23, so whole days never reach the hour
                // box.
                TimeSpan interval = TimeSpan.FromSeconds(RunTimeMonitorHiSetpoint * 2);
                // The "{0:00}" format pads to two digits, so 7 hours shows as "07".
                maskedTextBoxRunTimeMonitorHiSetpointHour.Text = string.Format("{0:00}", interval.Hours); ;
                maskedTextBoxRunTimeMonitorHiSetpointMin.Text = string.Format("{0:00}", interval.Minutes); ;

                // Low setpoints use exactly the same scaling as the high ones above, so a
                // monitor's two boxes are always in the same units.
                RawValue = ((Convert.ToDouble(CurrentMonitorLoSetpoint) / 10));
                maskedTextBoxCurrentMonitorLoSetpoint.Text = string.Format("{0:0.0}", RawValue);

                // Energy low setpoint: raw value times the same energy multiplier used for the
                // high setpoint.
                RawValue = ((Convert.ToDouble(EnergyMonitorLoSetpoint) * multiplierEnergy));
                maskedTextBoxEnergyMonitorLoSetpoint.Text = string.Format("{0:0.0}", RawValue);

                RawValue = ((Convert.ToDouble(FlowRunningMonitorLoSetpoint) * multiplierFlowOut));
                maskedTextBoxFlowRunningMonitorLoSetpoint.Text = string.Format("{0:0.0}", RawValue);

                RawValue = ((Convert.ToDouble(OutFlowMonitorLoSetpoint) * multiplierFlowOut));
                maskedTextBoxOutFlowMonitorLoSetpoint.Text = string.Format("{0:0.0}", RawValue);

                // Same factor of 0.1 as the power high setpoint: raw 50 shows "5.0".
                RawValue = ((Convert.ToDouble(PowerMonitorLoSetpoint) * 100) / 1000);//X.1 kW                
                maskedTextBoxPowerMonitorLoSetpoint.Text = string.Format("{0:0.0}", RawValue);

                // Reuses interval with the low setpoint. Raw 450 is 900 s, shown as hour "00" and
                // minute "15".
                interval = TimeSpan.FromSeconds(RunTimeMonitorLoSetpoint * 2);
                maskedTextBoxRunTimeMonitorLoSetpointHour.Text = string.Format("{0:00}", interval.Hours); ;
                maskedTextBoxRunTimeMonitorLoSetpointMin.Text = string.Format("{0:00}", interval.Minutes); ;

                // Only a value of exactly 1 selects Trip; 0, 2 or any other value selects Alarm.
                // Both buttons are assigned, so the pair ends with exactly one checked.
                if (CurrentMonitorAlarmOrTrip == 1)
                {
                    radioButtonCurrentMonitorAlarm.Checked = false;
                    radioButtonCurrentMonitorTrip.Checked = true;
                }
                else
                {
                    radioButtonCurrentMonitorAlarm.Checked = true;
                    radioButtonCurrentMonitorTrip.Checked = false;
                }

                // The energy monitor follows the same rule: 1 means Trip, and anything else means
                // Alarm.
                if (EnergyMonitorAlarmOrTrip == 1)
                {
                    radioButtonEnergyMonitorAlarm.Checked = false;
                    radioButtonEnergyMonitorTrip.Checked = true;
                }
                else
                {
                    radioButtonEnergyMonitorAlarm.Checked = true;
                    radioButtonEnergyMonitorTrip.Checked = false;
                }

                // The running-flow choice is mapped the same way, independent of the outflow
                // choice below.
                if (FlowRunningMonitorAlarmOrTrip == 1)
                {
                    radioButtonFlowRunningMonitorAlarm.Checked = false;
                    radioButtonFlowRunningMonitorTrip.Checked = true;
                }
                else
                {
                    radioButtonFlowRunningMonitorAlarm.Checked = true;
                    radioButtonFlowRunningMonitorTrip.Checked = false;
                }

                // Outflow: 1 gives Trip and any other stored value gives Alarm.
                if (OutFlowMonitorAlarmOrTrip == 1)
                {
                    radioButtonOutFlowMonitorAlarm.Checked = false;
                    radioButtonOutFlowMonitorTrip.Checked = true;
                }
                else
                {
                    radioButtonOutFlowMonitorAlarm.Checked = true;
                    radioButtonOutFlowMonitorTrip.Checked = false;
                }

                // Run time: the same two-way mapping, with both buttons set explicitly.
                if (RunTimeMonitorAlarmOrTrip == 1)
                {
                    radioButtonRunTimeMonitorAlarm.Checked = false;
                    radioButtonRunTimeMonitorTrip.Checked = true;
                }
                else
                {
                    radioButtonRunTimeMonitorAlarm.Checked = true;
                    radioButtonRunTimeMonitorTrip.Checked = false;
                }

                // Power is the last monitor set; nothing after this block changes the page.
                if (PowerMonitorAlarmOrTrip == 1)
                {
                    radioButtonPowerMonitorAlarm.Checked = false;
                    radioButtonPowerMonitorTrip.Checked = true;
                }
                else
                {
                    radioButtonPowerMonitorAlarm.Checked = true;
                    radioButtonPowerMonitorTrip.Checked = false;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Stores the counters' save time in SessionData.DeraggerSetting.DeraggerCounters, taken
        /// from the RTC value carried by rtcRequest.
        /// </summary>
        private void UpdateTimeStamp(ReadRTC rtcRequest)
        {
            // When EnableUpdateCounters is false, the stored stamp stays as it was and rtcRequest
            // is not read.
            if (EnableUpdateCounters == true)
            {
                try
                {
                    // The pattern asks for a two-digit day, the full month name, a four-digit year
                    // and 24-hour hours, minutes and seconds. If formatting or the assignment
                    // throws, the exception is dropped and the previous stamp remains.
                    SessionData.DeraggerSetting.DeraggerCounters.CountersSavedInFileTimeStamp = rtcRequest.RTC.ToString("dd MMMM yyyy HH:mm:ss");
                }
                catch (Exception)
                {
                }
            }
        }


    }
}
