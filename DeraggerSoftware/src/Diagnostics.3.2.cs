/*
 * Fills the Diagnostics control's daily-log monitor section from the session settings and stamps
 * the saved counters with a clock reading. The six monitors are current, energy, flow running,
 * outflow, power and run time. LoadInitialValues reads either the default or the current raw
 * integer settings from SessionData.DeraggerSetting.DailyLogMonitorsSettings, scales each setpoint
 * into display units, and writes the results into check boxes, masked text boxes and radio
 * buttons. Counter values are loaded first, and the energy and flow scales come from register
 * values read through SessionData.GetRegisterValue. UpdateTimeStamp copies a formatted RTC reading
 * into the counters settings, but only while EnableUpdateCounters is set. Both methods discard
 * every exception, so a failure partway through leaves the controls or the timestamp partly
 * updated.
 */
#region Directives

using System;
using System.Windows.Forms;
using Modbus.Data;
using DeraggerSoftware.Classes;

#endregion

#pragma warning disable 1591 // weil: CS1591: Missing XML comment for publicly visible type or member ...

namespace DeraggerSoftware
{
    public partial class Diagnostics : UserControl
    {
        #region Methods

        /// <summary>
        /// Each monitor has five raw integers: days to average, enable flag, high setpoint, low
        /// setpoint and an alarm-or-trip selector. bLoadDefaults chooses whether they come from the
        /// *Default properties or from the current settings; the conversion and display steps below
        /// are the same for both sources.
        /// </summary>
        private void LoadInitialValues(bool bLoadDefaults)
        {
            #region Differential Setting Values

            // Both branches below assign every one of these locals before use. If reading the
            // settings throws, the catch ends the method, so the zero initialisers never reach a
            // control.
            int nCurrentMonitorDaysToAverage = 0;
            int nCurrentMonitorEnable = 0;
            int nCurrentMonitorHiSetpoint = 0;
            int nCurrentMonitorLoSetpoint = 0;
            int nCurrentMonitorAlarmOrTrip = 0;

            int nEnergyMonitorDaysToAverage = 0;
            int nEnergyMonitorEnable = 0;
            int nEnergyMonitorHiSetpoint = 0;
            int nEnergyMonitorLoSetpoint = 0;
            int nEnergyMonitorAlarmOrTrip = 0;

            int nFlowRunningMonitorDaysToAverage = 0;
            int nFlowRunningMonitorEnable = 0;
            int nFlowRunningMonitorHiSetpoint = 0;
            int nFlowRunningMonitorLoSetpoint = 0;
            int nFlowRunningMonitorAlarmOrTrip = 0;

            int nOutFlowMonitorDaysToAverage = 0;
            int nOutFlowMonitorEnable = 0;
            int nOutFlowMonitorHiSetpoint = 0;
            int nOutFlowMonitorLoSetpoint = 0;
            int nOutFlowMonitorAlarmOrTrip = 0;

            int nPowerMonitorDaysToAverage = 0;
            int nPowerMonitorEnable = 0;
            int nPowerMonitorHiSetpoint = 0;
            int nPowerMonitorLoSetpoint = 0;
            int nPowerMonitorAlarmOrTrip = 0;

            int nRunTimeMonitorDaysToAverage = 0;
            int nRunTimeMonitorEnable = 0;
            int nRunTimeMonitorHiSetpoint = 0;
            int nRunTimeMonitorLoSetpoint = 0;
            int nRunTimeMonitorAlarmOrTrip = 0;

            #endregion

            // Everything runs inside a single try with an empty catch. An exception from a
            // settings property, a register read or a multiplier lookup stops the work at that
            // point. Controls not yet reached keep their previous contents, and no message is
            // shown.
            try
            {
                // Counters are loaded before any monitor value is read, inside the same try. An
                // exception thrown here skips the whole monitor section.
                LoadCountersInitialValues();

                // When true, factory defaults are shown instead of the saved settings. The fields
                // read are the Default-suffixed counterparts of those in the else branch.
                if (bLoadDefaults)
                {
                    nCurrentMonitorDaysToAverage = SessionData.DeraggerSetting.DailyLogMonitorsSettings.CurrentMonitorDaysToAverageDefault;
                    nCurrentMonitorEnable = SessionData.DeraggerSetting.DailyLogMonitorsSettings.CurrentMonitorEnableDefault;
                    nCurrentMonitorHiSetpoint = SessionData.DeraggerSetting.DailyLogMonitorsSettings.CurrentMonitorHiSetpointDefault;
                    nCurrentMonitorLoSetpoint = SessionData.DeraggerSetting.DailyLogMonitorsSettings.CurrentMonitorLoSetpointDefault;
                    nCurrentMonitorAlarmOrTrip = SessionData.DeraggerSetting.DailyLogMonitorsSettings.CurrentMonitorAlarmOrTripDefault;

                    nEnergyMonitorDaysToAverage = SessionData.DeraggerSetting.DailyLogMonitorsSettings.EnergyMonitorDaysToAverageDefault;
                    nEnergyMonitorEnable = SessionData.DeraggerSetting.DailyLogMonitorsSettings.EnergyMonitorEnableDefault;
                    nEnergyMonitorHiSetpoint = SessionData.DeraggerSetting.DailyLogMonitorsSettings.EnergyMonitorHiSetpointDefault;
                    nEnergyMonitorLoSetpoint = SessionData.DeraggerSetting.DailyLogMonitorsSettings.EnergyMonitorLoSetpointDefault;
                    nEnergyMonitorAlarmOrTrip = SessionData.DeraggerSetting.DailyLogMonitorsSettings.EnergyMonitorAlarmOrTripDefault;

                    nFlowRunningMonitorDaysToAverage = SessionData.DeraggerSetting.DailyLogMonitorsSettings.FlowRunningMonitorDaysToAverageDefault;
                    nFlowRunningMonitorEnable = SessionData.DeraggerSetting.DailyLogMonitorsSettings.FlowRunningMonitorEnableDefault;
                    nFlowRunningMonitorHiSetpoint = SessionData.DeraggerSetting.DailyLogMonitorsSettings.FlowRunningMonitorHiSetpointDefault;
                    nFlowRunningMonitorLoSetpoint = SessionData.DeraggerSetting.DailyLogMonitorsSettings.FlowRunningMonitorLoSetpointDefault;
                    nFlowRunningMonitorAlarmOrTrip = SessionData.DeraggerSetting.DailyLogMonitorsSettings.FlowRunningMonitorAlarmOrTripDefault;

                    nOutFlowMonitorDaysToAverage = SessionData.DeraggerSetting.DailyLogMonitorsSettings.OutFlowMonitorDaysToAverageDefault;
                    nOutFlowMonitorEnable = SessionData.DeraggerSetting.DailyLogMonitorsSettings.OutFlowMonitorEnableDefault;
                    nOutFlowMonitorHiSetpoint = SessionData.DeraggerSetting.DailyLogMonitorsSettings.OutFlowMonitorHiSetpointDefault;
                    nOutFlowMonitorLoSetpoint = SessionData.DeraggerSetting.DailyLogMonitorsSettings.OutFlowMonitorLoSetpointDefault;
                    nOutFlowMonitorAlarmOrTrip = SessionData.DeraggerSetting.DailyLogMonitorsSettings.OutFlowMonitorAlarmOrTripDefault;

                    nRunTimeMonitorDaysToAverage = SessionData.DeraggerSetting.DailyLogMonitorsSettings.RunTimeMonitorDaysToAverageDefault;
                    nRunTimeMonitorEnable = SessionData.DeraggerSetting.DailyLogMonitorsSettings.RunTimeMonitorEnableDefault;
                    nRunTimeMonitorHiSetpoint = SessionData.DeraggerSetting.DailyLogMonitorsSettings.RunTimeMonitorHiSetpointDefault;
                    nRunTimeMonitorLoSetpoint = SessionData.DeraggerSetting.DailyLogMonitorsSettings.RunTimeMonitorLoSetpointDefault;
                    nRunTimeMonitorAlarmOrTrip = SessionData.DeraggerSetting.DailyLogMonitorsSettings.RunTimeMonitorAlarmOrTripDefault;

                    nPowerMonitorDaysToAverage = SessionData.DeraggerSetting.DailyLogMonitorsSettings.PowerMonitorDaysToAverageDefault;
                    nPowerMonitorEnable = SessionData.DeraggerSetting.DailyLogMonitorsSettings.PowerMonitorEnableDefault;
                    nPowerMonitorHiSetpoint = SessionData.DeraggerSetting.DailyLogMonitorsSettings.PowerMonitorHiSetpointDefault;
                    nPowerMonitorLoSetpoint = SessionData.DeraggerSetting.DailyLogMonitorsSettings.PowerMonitorLoSetpointDefault;
                    nPowerMonitorAlarmOrTrip = SessionData.DeraggerSetting.DailyLogMonitorsSettings.PowerMonitorAlarmOrTripDefault;
                }
                else
                {
                    // Saved settings path, reading the same thirty values without the Default
                    // suffix.
                    nCurrentMonitorDaysToAverage = SessionData.DeraggerSetting.DailyLogMonitorsSettings.CurrentMonitorDaysToAverage;
                    nCurrentMonitorEnable = SessionData.DeraggerSetting.DailyLogMonitorsSettings.CurrentMonitorEnable;
                    nCurrentMonitorHiSetpoint = SessionData.DeraggerSetting.DailyLogMonitorsSettings.CurrentMonitorHiSetpoint;
                    nCurrentMonitorLoSetpoint = SessionData.DeraggerSetting.DailyLogMonitorsSettings.CurrentMonitorLoSetpoint;
                    nCurrentMonitorAlarmOrTrip = SessionData.DeraggerSetting.DailyLogMonitorsSettings.CurrentMonitorAlarmOrTrip;

                    nEnergyMonitorDaysToAverage = SessionData.DeraggerSetting.DailyLogMonitorsSettings.EnergyMonitorDaysToAverage;
                    nEnergyMonitorEnable = SessionData.DeraggerSetting.DailyLogMonitorsSettings.EnergyMonitorEnable;
                    nEnergyMonitorHiSetpoint = SessionData.DeraggerSetting.DailyLogMonitorsSettings.EnergyMonitorHiSetpoint;
                    nEnergyMonitorLoSetpoint = SessionData.DeraggerSetting.DailyLogMonitorsSettings.EnergyMonitorLoSetpoint;
                    nEnergyMonitorAlarmOrTrip = SessionData.DeraggerSetting.DailyLogMonitorsSettings.EnergyMonitorAlarmOrTrip;

                    nFlowRunningMonitorDaysToAverage = SessionData.DeraggerSetting.DailyLogMonitorsSettings.FlowRunningMonitorDaysToAverage;
                    nFlowRunningMonitorEnable = SessionData.DeraggerSetting.DailyLogMonitorsSettings.FlowRunningMonitorEnable;
                    nFlowRunningMonitorHiSetpoint = SessionData.DeraggerSetting.DailyLogMonitorsSettings.FlowRunningMonitorHiSetpoint;
                    nFlowRunningMonitorLoSetpoint = SessionData.DeraggerSetting.DailyLogMonitorsSettings.FlowRunningMonitorLoSetpoint;
                    nFlowRunningMonitorAlarmOrTrip = SessionData.DeraggerSetting.DailyLogMonitorsSettings.FlowRunningMonitorAlarmOrTrip;

                    nOutFlowMonitorDaysToAverage = SessionData.DeraggerSetting.DailyLogMonitorsSettings.OutFlowMonitorDaysToAverage;
                    nOutFlowMonitorEnable = SessionData.DeraggerSetting.DailyLogMonitorsSettings.OutFlowMonitorEnable;
                    nOutFlowMonitorHiSetpoint = SessionData.DeraggerSetting.DailyLogMonitorsSettings.OutFlowMonitorHiSetpoint;
                    nOutFlowMonitorLoSetpoint = SessionData.DeraggerSetting.DailyLogMonitorsSettings.OutFlowMonitorLoSetpoint;
                    nOutFlowMonitorAlarmOrTrip = SessionData.DeraggerSetting.DailyLogMonitorsSettings.OutFlowMonitorAlarmOrTrip;

                    nRunTimeMonitorDaysToAverage = SessionData.DeraggerSetting.DailyLogMonitorsSettings.RunTimeMonitorDaysToAverage;
                    nRunTimeMonitorEnable = SessionData.DeraggerSetting.DailyLogMonitorsSettings.RunTimeMonitorEnable;
                    nRunTimeMonitorHiSetpoint = SessionData.DeraggerSetting.DailyLogMonitorsSettings.RunTimeMonitorHiSetpoint;
                    nRunTimeMonitorLoSetpoint = SessionData.DeraggerSetting.DailyLogMonitorsSettings.RunTimeMonitorLoSetpoint;
                    nRunTimeMonitorAlarmOrTrip = SessionData.DeraggerSetting.DailyLogMonitorsSettings.RunTimeMonitorAlarmOrTrip;

                    nPowerMonitorDaysToAverage = SessionData.DeraggerSetting.DailyLogMonitorsSettings.PowerMonitorDaysToAverage;
                    nPowerMonitorEnable = SessionData.DeraggerSetting.DailyLogMonitorsSettings.PowerMonitorEnable;
                    nPowerMonitorHiSetpoint = SessionData.DeraggerSetting.DailyLogMonitorsSettings.PowerMonitorHiSetpoint;
                    nPowerMonitorLoSetpoint = SessionData.DeraggerSetting.DailyLogMonitorsSettings.PowerMonitorLoSetpoint;
                    nPowerMonitorAlarmOrTrip = SessionData.DeraggerSetting.DailyLogMonitorsSettings.PowerMonitorAlarmOrTrip;
                }

                // enable monitors
                checkBoxCurrentMonitorEnable.Checked = nCurrentMonitorEnable > 0 ? true : false;
                // All six check boxes use the same test: any value above zero shows the monitor as
                // enabled, while zero or a negative value shows it as disabled.
                checkBoxEnergyMonitorEnable.Checked = nEnergyMonitorEnable > 0 ? true : false;
                checkBoxFlowRunningMonitorEnable.Checked = nFlowRunningMonitorEnable > 0 ? true : false;
                checkBoxOutFlowMonitorEnable.Checked = nOutFlowMonitorEnable > 0 ? true : false;
                checkBoxPowerMonitorEnable.Checked = nPowerMonitorEnable > 0 ? true : false;
                checkBoxRunTimeMonitorEnable.Checked = nRunTimeMonitorEnable > 0 ? true : false;

                // number of days to average
                maskedTextBoxCurrentMonitorDaysToAverage.Text = nCurrentMonitorDaysToAverage.ToString();
                // Days to average are shown unscaled as the raw integer, so a stored 7 becomes the
                // text "7".
                maskedTextBoxEnergyMonitorDaysToAverage.Text = nEnergyMonitorDaysToAverage.ToString();
                maskedTextBoxFlowRunningMonitorDaysToAverage.Text = nFlowRunningMonitorDaysToAverage.ToString();
                maskedTextBoxOutFlowMonitorDaysToAverage.Text = nOutFlowMonitorDaysToAverage.ToString();
                maskedTextBoxPowerMonitorDaysToAverage.Text = nPowerMonitorDaysToAverage.ToString();
                maskedTextBoxRunTimeMonitorDaysToAverage.Text = nRunTimeMonitorDaysToAverage.ToString();

                //Current High setpoint
                double dValue = Convert.ToDouble(nCurrentMonitorHiSetpoint)/10;
                // Current setpoints are stored in tenths. A raw 125 becomes 12.5 and is formatted
                // with "{0:0.0}" as "12.5". Converting to double first keeps the fraction that
                // integer division would drop.
                maskedTextBoxCurrentMonitorHiSetpoint.Text = String.Format("{0:0.0}", dValue);

                //Energy High setpoint
                ushort FlowRegister = SessionData.GetRegisterValue(783);
                // The value of register 783 is turned into the energy scale by
                // FlowApplications.GetMultiplierFromDividerIndex. FlowRegister is then reused for
                // register 782, whose multiplier scales both the flow running and the outflow
                // setpoints. Both registers are read on every call, so the display follows
                // whatever register values SessionData currently holds.
                double EnergyMultiplier = FlowApplications.GetMultiplierFromDividerIndex(FlowRegister);
                FlowRegister = SessionData.GetRegisterValue(782);
                double MassMultiplier = FlowApplications.GetMultiplierFromDividerIndex(FlowRegister);
                // Energy setpoints are multiplied rather than divided. With a raw 250 and a
                // multiplier of 0.1, the box shows "25.0"; with a multiplier of 1, it shows
                // "250.0".
                dValue = Convert.ToDouble(nEnergyMonitorHiSetpoint) * EnergyMultiplier;
                maskedTextBoxEnergyMonitorHiSetpoint.Text = String.Format("{0:0.0}", dValue);

                //Running Flow High setpoint
                dValue = Convert.ToDouble(nFlowRunningMonitorHiSetpoint) * MassMultiplier;
                // Flow running uses MassMultiplier, taken from register 782, and not the energy
                // multiplier.
                maskedTextBoxFlowRunningMonitorHiSetpoint.Text = String.Format("{0:0.0}", dValue);

                //OutFlow High setpoint
                dValue = Convert.ToDouble(nOutFlowMonitorHiSetpoint) * MassMultiplier;
                // Outflow shares the same register 782 multiplier as flow running, so a change to
                // that register rescales both monitors together.
                maskedTextBoxOutFlowMonitorHiSetpoint.Text = String.Format("{0:0.0}", dValue);

                //Power High setpoint
                dValue = Convert.ToDouble(nPowerMonitorHiSetpoint)*100;
                // The two steps together divide by ten in double arithmetic. A raw 456 becomes
                // 45600, then 45.6, shown as "45.6".
                dValue = dValue / 1000;
                maskedTextBoxPowerMonitorHiSetpoint.Text = String.Format("{0:0.0}", dValue);

                //RunTime High setpoint
                int nSeconds = nRunTimeMonitorHiSetpoint * 2;
                // Run time is stored in two-second units. A raw 1800 becomes 3600 seconds, which
                // the TimeSpan splits into 1 hour and 0 minutes. Only the Hours and Minutes
                // components are shown, so leftover seconds are dropped. Hours only runs from 0 to
                // 23, so whole days are not displayed: a raw 45000 is 90000 seconds, or 1 day 1
                // hour, and shows as 01:00.
                System.TimeSpan vTimeSpan = System.TimeSpan.FromSeconds(nSeconds);
                // The "{0:00}" format pads to two digits, so 5 hours appears as "05".
                maskedTextBoxRunTimeMonitorHiSetpointHour.Text = String.Format("{0:00}",vTimeSpan.Hours);
                maskedTextBoxRunTimeMonitorHiSetpointMin.Text = String.Format("{0:00}",vTimeSpan.Minutes);

                //Current Low setpoint
                dValue = Convert.ToDouble(nCurrentMonitorLoSetpoint) / 10;
                // Low setpoints use the same per-monitor scaling as the high setpoints above.
                // Current is again divided by ten, so a raw 80 shows as "8.0".
                maskedTextBoxCurrentMonitorLoSetpoint.Text = String.Format("{0:0.0}", dValue);

                //Energy Low setpoint
                dValue = Convert.ToDouble(nEnergyMonitorLoSetpoint) * EnergyMultiplier;
                // Uses the same register 783 multiplier that was computed for the energy high
                // setpoint.
                maskedTextBoxEnergyMonitorLoSetpoint.Text = String.Format("{0:0.0}", dValue);

                //Running Flow Low setpoint
                dValue = Convert.ToDouble(nFlowRunningMonitorLoSetpoint) * MassMultiplier;
                // Uses the same register 782 multiplier as the flow running high setpoint.
                maskedTextBoxFlowRunningMonitorLoSetpoint.Text = String.Format("{0:0.0}", dValue);

                //OutFlow Low setpoint
                dValue = Convert.ToDouble(nOutFlowMonitorLoSetpoint) * MassMultiplier;
                // Uses the same register 782 multiplier as the outflow high setpoint.
                maskedTextBoxOutFlowMonitorLoSetpoint.Text = String.Format("{0:0.0}", dValue);

                //Power Low setpoint
                dValue = Convert.ToDouble(nPowerMonitorLoSetpoint)*100;
                dValue = dValue / 1000;
                // The same net division by ten as the power high setpoint, so a raw 30 shows as
                // "3.0".
                maskedTextBoxPowerMonitorLoSetpoint.Text = String.Format("{0:0.0}", dValue);

                //RunTime Low setpoint
                nSeconds = nRunTimeMonitorLoSetpoint * 2;
                // The same two-second scaling and hours/minutes split as the run time high
                // setpoint. A raw 450 is 900 seconds, shown as 00 hours and 15 minutes.
                vTimeSpan = System.TimeSpan.FromSeconds(nSeconds);
                maskedTextBoxRunTimeMonitorLoSetpointHour.Text = String.Format("{0:00}",vTimeSpan.Hours);
                maskedTextBoxRunTimeMonitorLoSetpointMin.Text = String.Format("{0:00}",vTimeSpan.Minutes);

                // alarm or trip
                if (nCurrentMonitorAlarmOrTrip == 1)
                {
                    // Only a value of exactly 1 selects Trip; 0, 2, negative values or anything
                    // else selects Alarm. Both buttons of the pair are set explicitly, so the pair
                    // shows the intended choice whether or not WinForms' automatic unchecking
                    // applies to them.
                    radioButtonCurrentMonitorAlarm.Checked = false;
                    radioButtonCurrentMonitorTrip.Checked = true;
                }
                else
                {
                    radioButtonCurrentMonitorAlarm.Checked = true;
                    radioButtonCurrentMonitorTrip.Checked = false;
                }
                
                // Energy follows the same rule: 1 means Trip, and any other value means Alarm.
                if (nEnergyMonitorAlarmOrTrip == 1)
                {
                    radioButtonEnergyMonitorAlarm.Checked = false;
                    radioButtonEnergyMonitorTrip.Checked = true;
                }
                else
                {
                    radioButtonEnergyMonitorAlarm.Checked = true;
                    radioButtonEnergyMonitorTrip.Checked = false;
                }
                
                // Flow running follows the same rule: 1 means Trip, and any other value means
                // Alarm.
                if (nFlowRunningMonitorAlarmOrTrip == 1)
                {
                    radioButtonFlowRunningMonitorAlarm.Checked = false;
                    radioButtonFlowRunningMonitorTrip.Checked = true;
                }
                else
                {
                    radioButtonFlowRunningMonitorAlarm.Checked = true;
                    radioButtonFlowRunningMonitorTrip.Checked = false;
                }
                
                // Outflow follows the same rule: 1 means Trip, and any other value means Alarm.
                if (nOutFlowMonitorAlarmOrTrip == 1)
                {
                    radioButtonOutFlowMonitorAlarm.Checked = false;
                    radioButtonOutFlowMonitorTrip.Checked = true;
                }
                else
                {
                    radioButtonOutFlowMonitorAlarm.Checked = true;
                    radioButtonOutFlowMonitorTrip.Checked = false;
                }
                
                // Run time follows the same rule: 1 means Trip, and any other value means Alarm.
                if (nRunTimeMonitorAlarmOrTrip == 1)
                {
                    radioButtonRunTimeMonitorAlarm.Checked = false;
                    radioButtonRunTimeMonitorTrip.Checked = true;
                }
                else
                {
                    radioButtonRunTimeMonitorAlarm.Checked = true;
                    radioButtonRunTimeMonitorTrip.Checked = false;
                }
                
                // Power is the last pair set. If any earlier step threw, this pair and the others
                // after the failure point keep their previous selection.
                if (nPowerMonitorAlarmOrTrip == 1)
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
        /// Records the time carried by an RTC read as a string in the counters settings. The string
        /// is only stored, not parsed, so the chosen format is what later readers of
        /// CountersSavedInFileTimeStamp will see.
        /// </summary>
        private void UpdateTimeStamp(ReadRTC rtcRequest)
        {
            // When EnableUpdateCounters is false the call does nothing, and the previous timestamp
            // is kept.
            if (EnableUpdateCounters)
            {
                try
                {
                    // The format gives a two-digit day, the full month name in the current
                    // culture, a four-digit year and 24-hour time to the second, so the text
                    // depends on the machine's culture. A null rtcRequest or any formatting error
                    // is swallowed by the empty catch, leaving the old timestamp unchanged.
                    SessionData.DeraggerSetting.DeraggerCounters.CountersSavedInFileTimeStamp = rtcRequest.RTC.ToString("dd MMMM yyyy HH:mm:ss");
                }
                catch (Exception)
                {
                }
            }
        }
        #endregion
    }    
}
