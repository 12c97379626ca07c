/*
 * Builds the settings tables for a PDF report. One method turns the pump analysis and daily log
 * monitor settings into two DataTables, and the other turns the scaling and monitor settings of
 * the two analogue inputs into five. Both read the shared Classes.SessionData, mixing live values
 * from GetRegisterValue with stored DeraggerSetting values. Every number and flag is converted
 * into a display string, so each column holds text. Tables go back to the caller through out
 * parameters; neither method writes to any field, and neither depends on the other having run
 * first.
 */
using System;
using System.Data;

namespace DeraggerSoftware.PDFReports
{
    public partial class PdfReport
    {
        /// <summary>
        /// Fills two tables. pumpAnalysis always gets exactly one row saying whether the pump
        /// analysis app is available and enabled. dailyLogMonitors gets rows only when register
        /// 1100 is above zero: four fixed rows (Current, Runtime, Energy, Power) and up to two
        /// volume rows. When register 1100 is zero or below, dailyLogMonitors comes back with its
        /// six columns and no rows. Every setpoint is converted to a string before any monitor row
        /// is built.
        /// </summary>
        private void CreatePumpAnalysisSettingsTable(out DataTable pumpAnalysis, out DataTable dailyLogMonitors)
        {
            pumpAnalysis = new DataTable("Pump Analysis Settings");

            // Add Columns
            pumpAnalysis.Columns.Add("App Available" + Environment.NewLine, typeof(string));
            pumpAnalysis.Columns.Add("App Enabled" + Environment.NewLine, typeof(string));

            // These columns are added without a type, which DataColumn treats as string; every
            // value assigned to them below is already a string.
            dailyLogMonitors = new DataTable("Daily Log Monitor Settings");

            // Add Columns
            dailyLogMonitors.Columns.Add("Monitor");
            dailyLogMonitors.Columns.Add("Enabled");
            dailyLogMonitors.Columns.Add("Days to Average");
            dailyLogMonitors.Columns.Add("Low Setpoint");
            dailyLogMonitors.Columns.Add("High Setpoint");
            dailyLogMonitors.Columns.Add("Action");

            // Select Data
            string available = string.Empty;
            string enabled = string.Empty;

            // Get the Enable and Avaliable Details
            bool isPumpMonitorAvailable = Classes.SessionData.GetRegisterValue(1100) > 0;
            // Unlike the three flags around it, this one comes from the stored settings rather
            // than a register, and it is only shown as "Yes" when the app is also available.
            bool isPumpMonitorEnabled = Classes.SessionData.DeraggerSetting.ApplicationsSettings.PumpAnalysis.UserEnable;
            // Register 615 is also the analogue availability flag read in
            // CreateAnalogInputSettingsTable; here it is one of two conditions that gate the
            // volume pumped rows.
            bool isAdvancedProtectionAvailable = Classes.SessionData.GetRegisterValue(615) > 0;
            bool isDailyLogMonitorsAvailable = Classes.SessionData.GetRegisterValue(1102) > 0;


            // Enabled is forced to "No" when the app is not available. Example: register 1100 = 0
            // with UserEnable = true gives Available "No" and Enabled "No", never "No" and "Yes".
            if (isPumpMonitorAvailable)
            {
                available = "Yes";
                if (isPumpMonitorEnabled)
                    enabled = "Yes";
                else
                    enabled = "No";
            }
            else
            {
                available = "No";
                enabled = "No";
            }

            // This row is added whatever the availability, so this table never comes back empty.
            DataRow analogDataRow = pumpAnalysis.NewRow();
            // The keys must carry the same Environment.NewLine suffix used when the columns were
            // added, because DataRow looks columns up by exact name and throws ArgumentException
            // for a name it does not find.
            analogDataRow["App Available" + Environment.NewLine] = available;
            analogDataRow["App Enabled" + Environment.NewLine] = enabled;
            pumpAnalysis.Rows.Add(analogDataRow);

            //Get Values
            int currentDaysToAv = Classes.SessionData.DeraggerSetting.DailyLogMonitorsSettings.CurrentMonitorDaysToAverage;
            // Each monitor has five stored values: enable, days to average, high setpoint, low
            // setpoint and an alarm-or-trip code. All six monitors are read here, even when their
            // rows are never added.
            int currentMonitorEnable = Classes.SessionData.DeraggerSetting.DailyLogMonitorsSettings.CurrentMonitorEnable;
            int currentMonitorHiSetpoint = Classes.SessionData.DeraggerSetting.DailyLogMonitorsSettings.CurrentMonitorHiSetpoint;
            int currentMonitorLoSetpoint = Classes.SessionData.DeraggerSetting.DailyLogMonitorsSettings.CurrentMonitorLoSetpoint;
            int currentMonitorAction = Classes.SessionData.DeraggerSetting.DailyLogMonitorsSettings.CurrentMonitorAlarmOrTrip;

            int energyDaysToAv = Classes.SessionData.DeraggerSetting.DailyLogMonitorsSettings.EnergyMonitorDaysToAverage;
            int energyMonitorEnable = Classes.SessionData.DeraggerSetting.DailyLogMonitorsSettings.EnergyMonitorEnable;
            int energyMonitorHiSetpoint = Classes.SessionData.DeraggerSetting.DailyLogMonitorsSettings.EnergyMonitorHiSetpoint;
            int energyMonitorLoSetpoint = Classes.SessionData.DeraggerSetting.DailyLogMonitorsSettings.EnergyMonitorLoSetpoint;
            int energyMonitorAction = Classes.SessionData.DeraggerSetting.DailyLogMonitorsSettings.EnergyMonitorAlarmOrTrip;

            // The FlowRunning values feed the row labelled "Volume Pumped (Running, ...)", and the
            // OutFlow values below feed the plain "Volume Pumped" row.
            int flowDaysToAv = Classes.SessionData.DeraggerSetting.DailyLogMonitorsSettings.FlowRunningMonitorDaysToAverage;
            int flowMonitorEnable = Classes.SessionData.DeraggerSetting.DailyLogMonitorsSettings.FlowRunningMonitorEnable;
            int flowMonitorHiSetpoint = Classes.SessionData.DeraggerSetting.DailyLogMonitorsSettings.FlowRunningMonitorHiSetpoint;
            int flowMonitorLoSetpoint = Classes.SessionData.DeraggerSetting.DailyLogMonitorsSettings.FlowRunningMonitorLoSetpoint;
            int flowMonitorAction = Classes.SessionData.DeraggerSetting.DailyLogMonitorsSettings.FlowRunningMonitorAlarmOrTrip;

            int outFlowDaysToAv = Classes.SessionData.DeraggerSetting.DailyLogMonitorsSettings.OutFlowMonitorDaysToAverage;
            int outFlowMonitorEnable = Classes.SessionData.DeraggerSetting.DailyLogMonitorsSettings.OutFlowMonitorEnable;
            int outFlowPumpedHiSetpoint = Classes.SessionData.DeraggerSetting.DailyLogMonitorsSettings.OutFlowMonitorHiSetpoint;
            int outFlowPumpedLoSetpoint = Classes.SessionData.DeraggerSetting.DailyLogMonitorsSettings.OutFlowMonitorLoSetpoint;
            int outFlowPumpedAction = Classes.SessionData.DeraggerSetting.DailyLogMonitorsSettings.OutFlowMonitorAlarmOrTrip;

            int runTimeDaysToAv = Classes.SessionData.DeraggerSetting.DailyLogMonitorsSettings.RunTimeMonitorDaysToAverage;
            int runTimeMonitorEnable = Classes.SessionData.DeraggerSetting.DailyLogMonitorsSettings.RunTimeMonitorEnable;   
            int runTimeMonitorHiSetpoint = Classes.SessionData.DeraggerSetting.DailyLogMonitorsSettings.RunTimeMonitorHiSetpoint;
            int runTimeMonitorLoSetpoint = Classes.SessionData.DeraggerSetting.DailyLogMonitorsSettings.RunTimeMonitorLoSetpoint;
            int runTimeMonitorAction = Classes.SessionData.DeraggerSetting.DailyLogMonitorsSettings.RunTimeMonitorAlarmOrTrip;

            int powerDaysToAv = Classes.SessionData.DeraggerSetting.DailyLogMonitorsSettings.PowerMonitorDaysToAverage;
            int powerMonitorEnable = Classes.SessionData.DeraggerSetting.DailyLogMonitorsSettings.PowerMonitorEnable;
            int powerMonitorHiSetpoint = Classes.SessionData.DeraggerSetting.DailyLogMonitorsSettings.PowerMonitorHiSetpoint;
            int powerMonitorLoSetpoint = Classes.SessionData.DeraggerSetting.DailyLogMonitorsSettings.PowerMonitorLoSetpoint;
            int powerMonitorAction = Classes.SessionData.DeraggerSetting.DailyLogMonitorsSettings.PowerMonitorAlarmOrTrip;

            // Convert Data For Storage
            string enableCurrentMonitorString = currentMonitorEnable > 0 ? "Yes" : "No";
            // An enable value above zero reads as "Yes"; zero and negative values read as "No".
            // The volume row checks further down test these strings, not the integers, so the
            // spelling "Yes" has to stay in step with those checks.
            string enableEngergyMonitorString = energyMonitorEnable > 0 ? "Yes" : "No";
            string enableFlowMonitorString = flowMonitorEnable > 0 ? "Yes" : "No";
            string enableOutFlowMonitorString = outFlowMonitorEnable > 0 ? "Yes" : "No";
            string enablePowerMonitorString = powerMonitorEnable > 0 ? "Yes" : "No";
            string enableRunTimeMonitorString = runTimeMonitorEnable > 0 ? "Yes" : "No";

            // The volume unit label comes from register 781 through
            // FlowApplications.GetVolumeStringFromNumerator. It only goes inside the brackets of
            // the two volume row labels and does not affect any number.
            string volUnitsString = FlowApplications.GetVolumeStringFromNumerator(Classes.SessionData.GetRegisterValue(781));

            // Days to average are shown as plain integers with no scaling.
            string currentDaysToAvString = currentDaysToAv.ToString();
            string energyDaysToAvString = energyDaysToAv.ToString();
            string flowDaysToAvString = flowDaysToAv.ToString();
            string outFlowDaysToAvString = outFlowDaysToAv.ToString();
            string powerDaysToAvString = powerDaysToAv.ToString();
            string runTimeDaysToAvString = runTimeDaysToAv.ToString();

            // The current setpoint is stored in tenths. Converting to double before dividing keeps
            // the fraction, so a stored 125 becomes 12.5 and is shown as "12.5 A"; integer
            // division would have given 12.
            double temp = Convert.ToDouble(currentMonitorHiSetpoint) / 10;
            string currentMonitorHiSetpointString = String.Format("{0:0.0} A",temp);

            // Energy setpoints are multiplied by the factor that
            // FlowApplications.GetMultiplierFromDividerIndex returns for register 783 and then
            // formatted with one decimal. Example: a stored 250 with a factor of 0.1 gives "25.0".
            temp = FlowApplications.GetMultiplierFromDividerIndex(Classes.SessionData.GetRegisterValue(783));
            double temp1 = Convert.ToDouble(energyMonitorHiSetpoint) * temp;
            string energyMonitorHiSetpointString = String.Format("{0:0.0}", temp1);

            // Both the running flow monitor and the out flow monitor are scaled by the factor for
            // register 782, so the two volume rows share one scaling. The unit label from register
            // 781 is read separately.
            temp = FlowApplications.GetMultiplierFromDividerIndex(Classes.SessionData.GetRegisterValue(782));
            temp1 =Convert.ToDouble(flowMonitorHiSetpoint) * temp;
            string flowRateMonitorHiSetpointString = String.Format("{0:0.0}", temp1);

            // The lookup is repeated with the same register, so temp holds the same factor as the
            // block above.
            temp = FlowApplications.GetMultiplierFromDividerIndex(Classes.SessionData.GetRegisterValue(782));
            temp1 = Convert.ToDouble(outFlowPumpedHiSetpoint) * temp;
            string outFlowPumpedHiSetpointString = String.Format("{0:0.0}", temp1);

            // Multiplying by 100 and then dividing by 1000 is the same as dividing by 10: a stored
            // 75 gives 7500, then 7.5, shown as "7.5".
            temp1 =Convert.ToDouble(powerMonitorHiSetpoint)*100;
            temp1 = temp1 /1000;
            string powerMonitorHiSetpointString = String.Format("{0:0.0}", temp1);

            // Each stored run time unit counts as two seconds, and only the Hours and Minutes
            // parts are printed as HH:MM. Example: 1800 becomes 3600 s, shown as "01:00". Leftover
            // seconds are not shown, and because TimeSpan.Hours runs from 0 to 23, a span of a day
            // or more shows only the hours past whole days.
            TimeSpan currentRunTime = TimeSpan.FromSeconds(runTimeMonitorHiSetpoint * 2);
            string runTimeMonitorHiSetpointString = string.Format("{0:00}:{1:00}", currentRunTime.Hours, currentRunTime.Minutes);



            // The low setpoints go through the same conversions as the high setpoints above, each
            // with its own factor lookup. When a scaling changes, both halves need the same
            // change, or the Low and High columns of a row will be on different scales.
            temp = Convert.ToDouble(currentMonitorLoSetpoint) / 10;
            string currentMonitorLoSetpointString = String.Format("{0:0.0} A", temp);

            temp = FlowApplications.GetMultiplierFromDividerIndex(Classes.SessionData.GetRegisterValue(783));
            temp1 = Convert.ToDouble(energyMonitorLoSetpoint) * temp;
            string energyMonitorLoSetpointString = String.Format("{0:0.0}", temp1);

            temp = FlowApplications.GetMultiplierFromDividerIndex(Classes.SessionData.GetRegisterValue(782));
            temp1 = Convert.ToDouble(flowMonitorLoSetpoint) * temp;
            string flowRateMonitorLoSetpointString = String.Format("{0:0.0}", temp1);

            temp = FlowApplications.GetMultiplierFromDividerIndex(Classes.SessionData.GetRegisterValue(782));
            temp1 = Convert.ToDouble(outFlowPumpedLoSetpoint) * temp;
            string outFlowPumpedLoSetpointString = String.Format("{0:0.0}", temp1);

            temp1 = Convert.ToDouble(powerMonitorLoSetpoint)*100;
            temp1 = temp1 / 1000;
            string powerMonitorLoSetpointString = String.Format("{0:0.0}", temp1);

            // currentRunTime is reused here; the high setpoint string was already built from it
            // before this reassignment.
            currentRunTime = TimeSpan.FromSeconds(runTimeMonitorLoSetpoint * 2);
            string runTimeMonitorLoSetpointString = string.Format("{0:00}:{1:00}", currentRunTime.Hours, currentRunTime.Minutes);

            // An action code above zero reads as "Trip"; zero or below reads as "Alarm".
            string currentMonitorActionString = currentMonitorAction > 0 ? "Trip" : "Alarm";
            string energyMonitorActionString = energyMonitorAction > 0 ? "Trip" : "Alarm";
            string flowMonitorActionString = flowMonitorAction > 0 ? "Trip" : "Alarm";
            string outFlowMonitorActionString = outFlowPumpedAction > 0 ? "Trip" : "Alarm";
            string powerMonitorActionString = powerMonitorAction > 0 ? "Trip" : "Alarm";
            string runTimeMonitorActionString = runTimeMonitorAction > 0 ? "Trip" : "Alarm";


            // The monitor rows depend on the same register 1100 flag as the pump analysis
            // Available cell, so a unit without the app gets an empty monitor table rather than
            // rows of settings.
            if (isPumpMonitorAvailable)
            {
                #region add daily log monitor settings data
                // Each row is created with NewRow, filled by column name, and then passed to
                // Rows.Add; a row that is filled but never added does not appear in the table. The
                // same variable is reused for the next row only after the previous row has been
                // added.
                DataRow dailyLogDataRow = dailyLogMonitors.NewRow();

                dailyLogDataRow["Monitor"] = "Current (A)";
                dailyLogDataRow["Enabled"] = enableCurrentMonitorString;
                dailyLogDataRow["Days to Average"] = currentDaysToAvString;
                dailyLogDataRow["Low Setpoint"] = currentMonitorLoSetpointString;
                dailyLogDataRow["High Setpoint"] = currentMonitorHiSetpointString;
                dailyLogDataRow["Action"] = currentMonitorActionString;

                dailyLogMonitors.Rows.Add(dailyLogDataRow);

                dailyLogDataRow = dailyLogMonitors.NewRow();

                // Runtime is the second row even though its strings were built last; the row order
                // comes only from the order of these Rows.Add calls.
                dailyLogDataRow["Monitor"] = "Runtime (HH:MM)";
                dailyLogDataRow["Enabled"] = enableRunTimeMonitorString;
                dailyLogDataRow["Days to Average"] = runTimeDaysToAvString;
                dailyLogDataRow["Low Setpoint"] = runTimeMonitorLoSetpointString;
                dailyLogDataRow["High Setpoint"] = runTimeMonitorHiSetpointString;
                dailyLogDataRow["Action"] = runTimeMonitorActionString;

                dailyLogMonitors.Rows.Add(dailyLogDataRow);



                dailyLogDataRow = dailyLogMonitors.NewRow();

                // The Energy and Power labels carry fixed units in brackets, while their setpoint
                // cells are bare numbers.
                dailyLogDataRow["Monitor"] = "Energy (kWh)";
                dailyLogDataRow["Enabled"] = enableEngergyMonitorString;
                dailyLogDataRow["Days to Average"] = energyDaysToAvString;
                dailyLogDataRow["Low Setpoint"] = energyMonitorLoSetpointString;

                dailyLogDataRow["High Setpoint"] = energyMonitorHiSetpointString;
                dailyLogDataRow["Action"] = energyMonitorActionString;

                dailyLogMonitors.Rows.Add(dailyLogDataRow);

                dailyLogDataRow = dailyLogMonitors.NewRow();

                dailyLogDataRow["Monitor"] = "Power (kW)";
                dailyLogDataRow["Enabled"] = enablePowerMonitorString;
                dailyLogDataRow["Days to Average"] = powerDaysToAvString;
                dailyLogDataRow["Low Setpoint"] = powerMonitorLoSetpointString;
                dailyLogDataRow["High Setpoint"] = powerMonitorHiSetpointString;
                dailyLogDataRow["Action"] = powerMonitorActionString;

                dailyLogMonitors.Rows.Add(dailyLogDataRow);

                // The two volume rows also need registers 1102 and 615 above zero, and each one
                // then appears only when its own monitor is enabled, so the table ends with four,
                // five or six rows. Unlike the four rows above, a disabled volume monitor is left
                // out rather than shown with Enabled "No".
                if (isDailyLogMonitorsAvailable && isAdvancedProtectionAvailable)
                {

                    // Comparing against the literal "Yes" works because this string was set from
                    // the enable integer above; a change to that wording has to be made in both
                    // places.
                    if (enableOutFlowMonitorString == "Yes")
                    {
                        dailyLogDataRow = dailyLogMonitors.NewRow();

                        // This row shows the OutFlow monitor values. Only the label and the unit
                        // text differ from the running row that follows, since both rows use the
                        // register 782 factor.
                        dailyLogDataRow["Monitor"] = "Volume Pumped (" + volUnitsString + ")";
                        dailyLogDataRow["Enabled"] = enableOutFlowMonitorString;
                        dailyLogDataRow["Days to Average"] = outFlowDaysToAvString;
                        dailyLogDataRow["Low Setpoint"] = outFlowPumpedLoSetpointString;
                        dailyLogDataRow["High Setpoint"] = outFlowPumpedHiSetpointString;
                        dailyLogDataRow["Action"] = outFlowMonitorActionString;

                        dailyLogMonitors.Rows.Add(dailyLogDataRow);
                    }

                    if (enableFlowMonitorString == "Yes")
                    {
                        dailyLogDataRow = dailyLogMonitors.NewRow();

                        // The running label puts the unit after a comma inside the same brackets,
                        // for example "Volume Pumped (Running, " followed by the unit string and
                        // ")".
                        dailyLogDataRow["Monitor"] = "Volume Pumped (Running, " + volUnitsString + ")";
                        dailyLogDataRow["Enabled"] = enableFlowMonitorString;
                        dailyLogDataRow["Days to Average"] = flowDaysToAvString;
                        dailyLogDataRow["Low Setpoint"] = flowRateMonitorLoSetpointString;
                        dailyLogDataRow["High Setpoint"] = flowRateMonitorHiSetpointString;
                        dailyLogDataRow["Action"] = flowMonitorActionString;

                        dailyLogMonitors.Rows.Add(dailyLogDataRow);
                    }
                }

                #endregion
            }


        }

        /// <summary>
        /// Fills five tables for the two analogue inputs: one availability and enable row, one
        /// scaling row per input, and five monitor rows per input numbered "1" to "5". Scaling and
        /// monitor values come from the stored DeraggerSetting; only the availability flag reads a
        /// register (615). Unlike the daily log monitors, the scaling and monitor tables are filled
        /// whether or not the analogue app is available. All reads run inside a try block with an
        /// empty catch, so if a read throws, filling stops there, the tables keep the rows already
        /// added, and the method returns normally.
        /// </summary>
        private void CreateAnalogInputSettingsTable(out DataTable analogEnabledSettings, out DataTable analog01Settings, out DataTable analog02Settings, out DataTable analog01Monitors, out DataTable analog02Monitors)
        {

            //tables
            analogEnabledSettings = new DataTable("Analog Enabled 1 Settings");
            analog01Settings = new DataTable("Analog Input 1 Settings");
            analog01Monitors = new DataTable("Analog Input 1 Monitors");
            analog02Settings = new DataTable("Analog Input 2 Settings");
            analog02Monitors = new DataTable("Analog Input 2 Monitors");

            // Add Columns
            analog01Settings.Columns.Add("Scale In Min" + Environment.NewLine, typeof(string));
            analog01Settings.Columns.Add("Scale In Max" + Environment.NewLine, typeof(string));
            analog01Settings.Columns.Add("Scale Out Min" + Environment.NewLine, typeof(string));
            analog01Settings.Columns.Add("Scale Out Max" + Environment.NewLine, typeof(string));

            // Both scaling tables get the same four columns in the same order. Rows.Add with a
            // list of values matches them to columns by position, so the In Min, In Max, Out Min,
            // Out Max order here has to match the argument order further down.
            analog02Settings.Columns.Add("Scale In Min" + Environment.NewLine, typeof(string));
            analog02Settings.Columns.Add("Scale In Max" + Environment.NewLine, typeof(string));
            analog02Settings.Columns.Add("Scale Out Min" + Environment.NewLine, typeof(string));
            analog02Settings.Columns.Add("Scale Out Max" + Environment.NewLine, typeof(string));


            analogEnabledSettings.Columns.Add("App Available" + Environment.NewLine, typeof(string));
            analogEnabledSettings.Columns.Add("App Enabled" + Environment.NewLine, typeof(string));

            // Both monitor tables have six columns. The Rows.Add calls below pass six strings in
            // this column order (number, threshold, debounce, trigger, action, raw or scaled), and
            // a call with more values than columns throws.
            analog01Monitors.Columns.Add("Monitor", typeof(string));
            analog01Monitors.Columns.Add("Theshold", typeof(string));
            analog01Monitors.Columns.Add("Debounce", typeof(string));
            analog01Monitors.Columns.Add("Trigger", typeof(string));
            analog01Monitors.Columns.Add("Action", typeof(string));
            analog01Monitors.Columns.Add("Raw/Scaled", typeof(string));

            analog02Monitors.Columns.Add("Monitor", typeof(string));
            analog02Monitors.Columns.Add("Theshold", typeof(string));
            analog02Monitors.Columns.Add("Debounce", typeof(string));
            analog02Monitors.Columns.Add("Trigger", typeof(string));
            analog02Monitors.Columns.Add("Action", typeof(string));
            analog02Monitors.Columns.Add("Raw/Scaled", typeof(string));

            // The tables and their columns are all created before this block, so even when a read
            // fails the caller still receives five tables with their full column sets.
            try
            {
                // Availability comes from a live register, while the enable flag comes from stored
                // settings; as with the pump analysis row, Enabled shows "Yes" only when both are
                // true.
                bool isAnalogueAvailable = Classes.SessionData.GetRegisterValue(615) > 0;
                bool isAnalogueSetpointEnabled = Classes.SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueAppUserEnable;

                string analogueAvailable = string.Empty;
                string analogueSetpointEnabled = string.Empty;


                if (isAnalogueAvailable)
                {
                    analogueAvailable = "Yes";
                    if (isAnalogueSetpointEnabled)
                        analogueSetpointEnabled = "Yes";
                    else
                        analogueSetpointEnabled = "No";
                }
                else
                {
                    analogueAvailable = "No";
                    analogueSetpointEnabled = "No";
                }

                // The availability row is added before any scaling or monitor value is read, so it
                // is present even if a later read throws.
                DataRow analogDataRow = analogEnabledSettings.NewRow();
                analogDataRow["App Available" + Environment.NewLine] = analogueAvailable;
                analogDataRow["App Enabled" + Environment.NewLine] = analogueSetpointEnabled;
                analogEnabledSettings.Rows.Add(analogDataRow);




                // Get Values
                int analog1Monitor1Threshold = 0;
                int analog1Monitor1Debounce = 0;
                int analog1Monitor1IsModeScaledRaw = 0;

                int analog1Monitor2Threshold = 0;
                int analog1Monitor2Debounce = 0;
                int analog1Monitor2IsModeScaledRaw = 0;

                int analog1Monitor3Threshold = 0;
                int analog1Monitor3Debounce = 0;
                int analog1Monitor3IsModeScaledRaw = 0;

                int analog1Monitor4Threshold = 0;
                int analog1Monitor4Debounce = 0;
                int analog1Monitor4IsModeScaledRaw = 0;

                int analog1Monitor5Threshold = 0;
                int analog1Monitor5Debounce = 0;
                int analog1Monitor5IsModeScaledRaw = 0;


                int analog2Monitor1Threshold = 0;
                int analog2Monitor1Debounce = 0;
                int analog2Monitor1IsModeScaledRaw = 0;

                int analog2Monitor2Threshold = 0;
                int analog2Monitor2Debounce = 0;
                int analog2Monitor2IsModeScaledRaw = 0;

                int analog2Monitor3Threshold = 0;
                int analog2Monitor3Debounce = 0;
                int analog2Monitor3IsModeScaledRaw = 0;

                int analog2Monitor4Threshold = 0;
                int analog2Monitor4Debounce = 0;
                int analog2Monitor4IsModeScaledRaw = 0;

                int analog2Monitor5Threshold = 0;
                int analog2Monitor5Debounce = 0;
                int analog2Monitor5IsModeScaledRaw = 0;

                // Values are taken from the settings rather than the registers

                //Get Analog 1 Scalings
                int analogIn01Min = Classes.SessionData.DeraggerSetting.ScalingSettings.AnalogueInput01.InMin;
                int analogIn01Max = Classes.SessionData.DeraggerSetting.ScalingSettings.AnalogueInput01.InMax;
                int analogOut01Min = Classes.SessionData.DeraggerSetting.ScalingSettings.AnalogueInput01.OutMin;
                int analogOut01Max = Classes.SessionData.DeraggerSetting.ScalingSettings.AnalogueInput01.OutMax;

                // Scaling values are shown as the stored integers with no unit or decimal
                // conversion, unlike the daily log setpoints.
                analog01Settings.Rows.Add(
                    analogIn01Min.ToString(),
                    analogIn01Max.ToString(),
                    analogOut01Min.ToString(),
                    analogOut01Max.ToString()
                    );


                //Get Analog 1 Monitor1 Values and Modes
                analog1Monitor1Threshold =Classes.SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor01SetPoint;
                // Each monitor reads five stored values. Trigger and RawOrScaled are treated as
                // flags, and Function is a code that Analogues.GetActionTextFromCode turns into
                // text.
                analog1Monitor1Debounce = Classes.SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor01Debounce;
                int analog1Monitor1WasSensorRising =Classes.SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor01Trigger;
                int analog1Monitor1Action = Classes.SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor01Function;
                analog1Monitor1IsModeScaledRaw = Classes.SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor01RawOrScaled;

                // The action cell holds whatever text Analogues.GetActionTextFromCode returns for
                // the code, unchanged.
                string analog1Monitor1ActionString = Analogues.GetActionTextFromCode(analog1Monitor1Action);
                // A trigger value above zero reads as "Rising", and zero or below as "Falling". A
                // RawOrScaled value above zero reads as "Scaled", otherwise "Raw". Example:
                // Trigger 1 with RawOrScaled 0 gives "Rising" and "Raw".
                string analog1Monitor1TriggerDirString = analog1Monitor1WasSensorRising > 0 ? "Rising" : "Falling";
                string analog1Monitor1IsModeScaledRawString = analog1Monitor1IsModeScaledRaw > 0 ? "Scaled" : "Raw";

                // The monitor number is a fixed string, so rows are labelled 1 to 5 by their place
                // in the code, not by any value read from settings. Threshold and debounce are
                // printed as stored, whether the monitor works on raw or scaled values.
                analog01Monitors.Rows.Add(
                    "1",
                    analog1Monitor1Threshold.ToString(),
                    analog1Monitor1Debounce.ToString(),
                    analog1Monitor1TriggerDirString,
                    analog1Monitor1ActionString,
                    analog1Monitor1IsModeScaledRawString
                    );



                //Get Analog 1 Monitor2 Values and Modes
                analog1Monitor2Threshold =Classes.SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor02SetPoint;
                // Monitor 2 repeats the monitor 1 pattern against the Monitor02 properties. Each
                // block has to read the properties with its own number, since the blocks differ
                // only in those names and the label string.
                analog1Monitor2Debounce =Classes.SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor02Debounce;
                int analog1Monitor2WasSensorRising =Classes.SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor02Trigger;
                int analog1Monitor2Action =Classes.SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor02Function;
                analog1Monitor2IsModeScaledRaw =Classes.SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor02RawOrScaled;

                string analog1Monitor2ActionString = Analogues.GetActionTextFromCode(analog1Monitor2Action);
                string analog1Monitor2TriggerDirString = analog1Monitor2WasSensorRising > 0 ? "Rising" : "Falling";
                string analog1Monitor2IsModeScaledRawString = analog1Monitor2IsModeScaledRaw > 0 ? "Scaled" : "Raw";

                analog01Monitors.Rows.Add(
                    "2",
                    analog1Monitor2Threshold.ToString(),
                    analog1Monitor2Debounce.ToString(),
                    analog1Monitor2TriggerDirString,
                    analog1Monitor2ActionString,
                    analog1Monitor2IsModeScaledRawString
                    );



                //Get Analog 1 Monitor3 Values and Action
                analog1Monitor3Threshold = Classes.SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor03SetPoint;
                // Monitor 3 follows the same pattern with the Monitor03 properties, and its row is
                // added third.
                analog1Monitor3Debounce = Classes.SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor03Debounce;
                int analog1Monitor3WasSensorRising = Classes.SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor03Trigger;
                int analog1Monitor3Action = Classes.SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor03Function;
                analog1Monitor3IsModeScaledRaw = Classes.SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor03RawOrScaled;

                string analog1Monitor3ActionString = Analogues.GetActionTextFromCode(analog1Monitor3Action);
                string analog1Monitor3TriggerDirString = analog1Monitor3WasSensorRising > 0 ? "Rising" : "Falling";
                string analog1Monitor3IsModeScaledRawString = analog1Monitor3IsModeScaledRaw > 0 ? "Scaled" : "Raw";
               
                analog01Monitors.Rows.Add(
                    "3",
                    analog1Monitor3Threshold.ToString(),
                    analog1Monitor3Debounce.ToString(),
                    analog1Monitor3TriggerDirString,
                    analog1Monitor3ActionString,
                    analog1Monitor3IsModeScaledRawString
                    );




                //Get Analog 1 Monitor4 Values and Action
                analog1Monitor4Threshold = Classes.SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor04SetPoint;
                // Monitor 4 reads the Monitor04 properties; a wrong number here would silently
                // show another monitor's values under label "4".
                analog1Monitor4Debounce = Classes.SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor04Debounce;
                int analog1Monitor4WasSensorRising = Classes.SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor04Trigger;
                int analog1Monitor4Action = Classes.SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor04Function;
                analog1Monitor4IsModeScaledRaw = Classes.SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor04RawOrScaled;

                string analog1Monitor4ActionString = Analogues.GetActionTextFromCode(analog1Monitor4Action);
                string analog1Monitor4TriggerDirString = analog1Monitor4WasSensorRising > 0 ? "Rising" : "Falling";
                string analog1Monitor4IsModeScaledRawString = analog1Monitor4IsModeScaledRaw > 0 ? "Scaled" : "Raw";

                analog01Monitors.Rows.Add(
                    "4",
                    analog1Monitor4Threshold.ToString(),
                    analog1Monitor4Debounce.ToString(),
                    analog1Monitor4TriggerDirString,
                    analog1Monitor4ActionString,
                    analog1Monitor4IsModeScaledRawString
                    );



                //Get Analog 1 Monitor5 Values and Action
                analog1Monitor5Threshold = Classes.SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor05SetPoint;
                // Monitor 5 completes input 1, so when no read has thrown, analog01Monitors holds
                // exactly five rows at this point.
                analog1Monitor5Debounce = Classes.SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor05Debounce;
                int analog1Monitor5WasSensorRising = Classes.SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor05Trigger;
                int analog1Monitor5Action = Classes.SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor05Function;
                analog1Monitor5IsModeScaledRaw = Classes.SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor05RawOrScaled;

                string analog1Monitor5ActionString = Analogues.GetActionTextFromCode(analog1Monitor5Action);
                string analog1Monitor5TriggerDirString = analog1Monitor5WasSensorRising > 0 ? "Rising" : "Falling";
                string analog1Monitor5IsModeScaledRawString = analog1Monitor5IsModeScaledRaw > 0 ? "Scaled" : "Raw";

                analog01Monitors.Rows.Add(
                    "5",
                    analog1Monitor5Threshold.ToString(),
                    analog1Monitor5Debounce.ToString(),
                    analog1Monitor5TriggerDirString,
                    analog1Monitor5ActionString,
                    analog1Monitor5IsModeScaledRawString
                    );




                //Get Analog 2 Scalings
                int analogIn02Min = Classes.SessionData.DeraggerSetting.ScalingSettings.AnalogueInput02.InMin;
                // Input 2 scaling is read from AnalogueInput02 and goes to analog02Settings. The
                // second input's blocks mirror the first's, so a change to one input's layout has
                // to be repeated for the other.
                int analogIn02Max = Classes.SessionData.DeraggerSetting.ScalingSettings.AnalogueInput02.InMax;
                int analogOut02Min = Classes.SessionData.DeraggerSetting.ScalingSettings.AnalogueInput02.OutMin;
                int analogOut02Max = Classes.SessionData.DeraggerSetting.ScalingSettings.AnalogueInput02.OutMax;

                analog02Settings.Rows.Add(
                    analogIn02Min.ToString(),
                    analogIn02Max.ToString(),
                    analogOut02Min.ToString(),
                    analogOut02Max.ToString()
                    );





                //Get Analog 2 Monitor1 Values and Modes
                analog2Monitor1Threshold = Classes.SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor01SetPoint;
                // From here the monitor rows read AnalogueInput02Settings and go into
                // analog02Monitors. Mixing up the settings object or the target table in one block
                // would put one input's monitor into the other input's table without any error.
                analog2Monitor1Debounce = Classes.SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor01Debounce;
                int analog2Monitor1WasSensorRising = Classes.SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor01Trigger;
                int analog2Monitor1Action = Classes.SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor01Function;
                analog2Monitor1IsModeScaledRaw = Classes.SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor01RawOrScaled;

                string analog2Monitor1ActionString = Analogues.GetActionTextFromCode(analog2Monitor1Action);
                string analog2Monitor1TriggerDirString = analog2Monitor1WasSensorRising > 0 ? "Rising" : "Falling";
                string analog2Monitor1IsModeScaledRawString = analog2Monitor1IsModeScaledRaw > 0 ? "Scaled" : "Raw";


                analog02Monitors.Rows.Add(
                    "1",
                    analog2Monitor1Threshold.ToString(),
                    analog2Monitor1Debounce.ToString(),
                    analog2Monitor1TriggerDirString,
                    analog2Monitor1ActionString,
                    analog2Monitor1IsModeScaledRawString
                    );



                //Get Analog 2 Monitor2 Values and Modes
                analog2Monitor2Threshold = Classes.SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor02SetPoint;
                // Same pattern for input 2, monitor 2: the Monitor02 properties, labelled "2".
                analog2Monitor2Debounce = Classes.SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor02Debounce;
                int analog2Monitor2WasSensorRising = Classes.SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor02Trigger;
                int analog2Monitor2Action = Classes.SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor02Function;
                analog2Monitor2IsModeScaledRaw = Classes.SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor02RawOrScaled;

                string analog2Monitor2ActionString = Analogues.GetActionTextFromCode(analog2Monitor2Action);
                string analog2Monitor2TriggerDirString = analog2Monitor2WasSensorRising > 0 ? "Rising" : "Falling";
                string analog2Monitor2IsModeScaledRawString = analog2Monitor2IsModeScaledRaw > 0 ? "Scaled" : "Raw";

                analog02Monitors.Rows.Add(
                    "2",
                    analog2Monitor2Threshold.ToString(),
                    analog2Monitor2Debounce.ToString(),
                    analog2Monitor2TriggerDirString,
                    analog2Monitor2ActionString,
                    analog2Monitor2IsModeScaledRawString
                    );

                //Get Analog 2 Monitor3 Values and Action
                analog2Monitor3Threshold = Classes.SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor03SetPoint;
                // Input 2, monitor 3 reads the Monitor03 properties and adds the third row.
                analog2Monitor3Debounce = Classes.SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor03Debounce;
                int analog2Monitor3WasSensorRising = Classes.SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor03Trigger;
                int analog2Monitor3Action = Classes.SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor03Function;
                analog2Monitor3IsModeScaledRaw = Classes.SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor03RawOrScaled;

                string analog2Monitor3ActionString = Analogues.GetActionTextFromCode(analog2Monitor3Action);
                string analog2Monitor3TriggerDirString = analog2Monitor3WasSensorRising > 0 ? "Rising" : "Falling";
                string analog2Monitor3IsModeScaledRawString = analog2Monitor3IsModeScaledRaw > 0 ? "Scaled" : "Raw";
                
                analog02Monitors.Rows.Add(
                    "3",
                    analog2Monitor3Threshold.ToString(),
                    analog2Monitor3Debounce.ToString(),
                    analog2Monitor3TriggerDirString,
                    analog2Monitor3ActionString,
                    analog2Monitor3IsModeScaledRawString
                    );



                //Get Analog 2 Monitor4 Values and Action
                analog2Monitor4Threshold = Classes.SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor04SetPoint;
                // Input 2, monitor 4 reads the Monitor04 properties; the trigger and raw or scaled
                // flags use the same above-zero tests as every other monitor.
                analog2Monitor4Debounce = Classes.SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor04Debounce;
                int analog2Monitor4WasSensorRising = Classes.SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor04Trigger;
                int analog2Monitor4Action = Classes.SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor04Function;
                analog2Monitor4IsModeScaledRaw = Classes.SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor04RawOrScaled;

                string analog2Monitor4ActionString = Analogues.GetActionTextFromCode(analog2Monitor4Action);
                string analog2Monitor4TriggerDirString = analog2Monitor4WasSensorRising > 0 ? "Rising" : "Falling";
                string analog2Monitor4IsModeScaledRawString = analog2Monitor4IsModeScaledRaw > 0 ? "Scaled" : "Raw";
                
                analog02Monitors.Rows.Add(
                    "4",
                    analog2Monitor4Threshold.ToString(),
                    analog2Monitor4Debounce.ToString(),
                    analog2Monitor4TriggerDirString,
                    analog2Monitor4ActionString,
                    analog2Monitor4IsModeScaledRawString
                    );



                //Get Analog 2 Monitor5 Values and Action
                analog2Monitor5Threshold = Classes.SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor05SetPoint;
                // Input 2, monitor 5 is read last. A failure in any earlier block leaves this and
                // every later row out.
                analog2Monitor5Debounce = Classes.SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor05Debounce;
                int analog2Monitor5WasSensorRising = Classes.SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor05Trigger;
                int analog2Monitor5Action = Classes.SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor05Function;
                analog2Monitor5IsModeScaledRaw = Classes.SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor05RawOrScaled;

                string analog2Monitor5ActionString = Analogues.GetActionTextFromCode(analog2Monitor5Action);
                string analog2Monitor5TriggerDirString = analog2Monitor5WasSensorRising > 0 ? "Rising" : "Falling";
                string analog2Monitor5IsModeScaledRawString = analog2Monitor5IsModeScaledRaw > 0 ? "Scaled" : "Raw";
               
                // This is the last row added. If every read succeeded, each monitor table ends
                // with exactly five rows and each scaling table with one.
                analog02Monitors.Rows.Add(
                    "5",
                    analog2Monitor5Threshold.ToString(),
                    analog2Monitor5Debounce.ToString(),
                    analog2Monitor5TriggerDirString,
                    analog2Monitor5ActionString,
                    analog2Monitor5IsModeScaledRawString
                    );
            }
            catch (Exception)
            {

            }
        }
    }
}
