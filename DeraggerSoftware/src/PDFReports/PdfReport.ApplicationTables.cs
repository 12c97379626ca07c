/*
 * Builds the settings tables for the application features that the PDF report prints, one
 * DataTable per feature, with every column typed as string. Values come from
 * SessionData.DeraggerSetting, and some availability flags come from device registers read through
 * SessionData.GetRegisterValue. Most methods add their headers and then a single row, so the order
 * of values in Rows.Add must match the order in which the columns were added. The anti-ragging
 * summary is instead a Property/Value list, and the dynamic setpoint method returns two tables
 * through out parameters, with one row per range slot. Values stored in tenths are divided by 10
 * and shown with one decimal place.
 */
using PrinoZa.FileUtils;
using PrinoZa.Versioning;
using DeraggerSoftware.Classes;
using Spire.Pdf;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using static DeraggerSoftware.Classes.DeraggerSettings;
using static DeraggerSoftware.Classes.SessionData;

namespace DeraggerSoftware.PDFReports
{
    public partial class PdfReport
    {

        /// <summary>
        /// Returns a two-column Property/Value table with one row per anti-ragging related setting.
        /// Each boolean becomes "Enabled"/"Disabled", except the force-inhibit flag, which becomes
        /// "Disabled"/"Available". A "Soft Start Delay Time" row is added only when a mappable
        /// digital output is assigned.
        /// </summary>
        private DataTable CreateAntiRaggingSummaryTable()
        {

            DataTable summary = new DataTable("AntiRaggingSummary");

            summary.Columns.Add("Property", typeof(string));
            summary.Columns.Add("Value", typeof(string));

            string appAvailable = string.Empty;
            string userCanEnable = string.Empty;
            string dynamicSetpointsEnabled = string.Empty;
            string selectiveSetpointsEnabled = string.Empty;
            string cleanOnStart = string.Empty;
            string timedCleanEnabled = string.Empty;
            string vsdControlEnabled = string.Empty;
            string softStartDelay = string.Empty;

            // This is an inverted mapping: a true inhibit flag shows as "Disabled", and false
            // shows as "Available".
            if (SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.ForceInhibitAllCleanTypes)
            {
                appAvailable = "Disabled";
            }
            else
            {
                appAvailable = "Available";
            }

            // user enable
            if (SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.AntiRaggingUserEnable)
            {
                userCanEnable = "Enabled";
            }
            else
            {
                userCanEnable = "Disabled";
            }

            // dynamic setpoints
            if (SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.DynamicSetPointUserEnable)
            {
                dynamicSetpointsEnabled = "Enabled";
            }
            else
            {
                dynamicSetpointsEnabled = "Disabled";
            }

            // selective setpoints
            if (SessionData.DeraggerSetting.ApplicationsSettings.SelectiveSetPoints.SelectiveSetpointUserEnable)
            {
                selectiveSetpointsEnabled = "Enabled";
            }
            else
            {
                selectiveSetpointsEnabled = "Disabled";
            }

            // clean on start
            if (SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.CleanOnStartUp)
            {
                cleanOnStart = "Enabled";
            }
            else
            {
                cleanOnStart = "Disabled";
            }

            // timed clean
            if (SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.TimedCleanEnable)
            {
                timedCleanEnabled = "Enabled";
            }
            else
            {
                timedCleanEnabled = "Disabled";
            }

            // vsd control enabled
            if (SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.VSDControlEnabled)
            {
                vsdControlEnabled = "Enabled";
            }
            else
            {
                vsdControlEnabled = "Disabled";
            }

            // soft start
            int softStartDelayRaw = SessionData.DeraggerSetting.MotorProtectionSettings.RunCurrentSampleDelay.Delay;
            // The "Start Delay" row shows the motor protection run-current sample delay in whole
            // seconds, not the anti-ragging SoftStartDelayTime read below. For example, 5 becomes
            // "5 Secs".
            softStartDelay = string.Format("{0}" + " Secs", softStartDelayRaw);

            // anti ragging start delay
            int antiRaggingStartDelay = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.SoftStartDelayTime;

            // if CWC
            if (LocalAppFiles.branding == LocalAppFiles.Branding.GALNOZO)
            {
                // This branding gets "Anti-Clogging" labels for the first three rows; all other
                // brandings get "Anti-Ragging". The values and the rows that follow are the same
                // in both cases.
                summary.Rows.Add("All Anti-Clogging Cleaning Types", appAvailable);
                summary.Rows.Add("Realtime Anti-Clogging Cleaning Types", userCanEnable);
                summary.Rows.Add("Anti-Clogging Start Delay", softStartDelay);
            }
            else
            {
                summary.Rows.Add("All Anti-Ragging Cleaning Types", appAvailable);
                summary.Rows.Add("Realtime Anti-Ragging Cleaning Types", userCanEnable);
                summary.Rows.Add("Anti-Ragging Start Delay", softStartDelay);
            }
            summary.Rows.Add("Dynamic Setpoints", dynamicSetpointsEnabled);
            summary.Rows.Add("Selective Setpoints", selectiveSetpointsEnabled);
            summary.Rows.Add("Clean On Start", cleanOnStart);
            summary.Rows.Add("Timed Clean", timedCleanEnabled);
            summary.Rows.Add("VSD Control", vsdControlEnabled);

            // The extra soft start row appears only when Output05Association is above zero; zero
            // or a negative value leaves it out.
            if (SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output05Association > 0)
            {
                // SoftStartDelayTime is held in tenths of a second. For example, 25 becomes 2.5
                // and is shown as "2.5 Secs".
                double dSoftStart = Convert.ToDouble(antiRaggingStartDelay) / 10;
                summary.Rows.Add("Soft Start Delay Time", dSoftStart.ToString() + " Secs");
            }

            return summary;
        }

        /// <summary>
        /// Builds two tables. The first is a per-slot grid of range bounds with regular and
        /// alternative low/high current setpoints. The second is a one-row summary of availability,
        /// user enable and indexing type. Both out tables are created before any branching, so
        /// callers always receive non-null tables, even when no indexing type is configured.
        /// </summary>
        private void CreateDynamicSetpointTable(out DataTable setpoints, out DataTable summary)
        {          
            // The DataTable names are set here, and the column sets are filled in further down.
            setpoints = new DataTable("DynamicSPSettings");
            summary = new DataTable("DynamicSPSummary");

            // This default stays in place unless the switch matches 1 to 4. In that case listRange
            // stays empty and units stays empty, so the grid has headers with a blank unit line
            // and no rows.
            string indexingType = "Not Configured";
            string units = string.Empty;
            List<UpperRange> listRange = new List<UpperRange>();

            int dynamicSetpointEnable = 0;

            dynamicSetpointEnable = SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.DynamicSetPointEnable;

            // The current-setpoint and alternative-setpoint lists are indexed in step with
            // listRange below. Each must therefore have at least as many entries as the selected
            // range list.
            List<SetPointPair> setpointsCurrent = SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.Current.ToList();
            List<SetPointPair> setpointsAltCurrent = SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.AltCurrent.ToList();

            // The enable value selects the quantity that the ranges are indexed by, together with
            // its unit label and its threshold list. Cases 3 and 4 differ only in their label,
            // because both read the same AnalogTrigger list.
            switch (dynamicSetpointEnable)
            {
                case 1:
                    indexingType = "Voltage";
                    units = "(Volts)";
                    listRange = SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.Voltage.ToList();
                    break;
                case 2:
                    indexingType = "Frequency";
                    units = "(Hz)";
                    listRange = SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.Frequency.ToList();
                    break;
                case 3:
                    indexingType = "Analogue IP 1";
                    units = "(%)";
                    listRange = SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.AnalogTrigger.ToList();
                    break;
                case 4:
                    indexingType = "Analogue IP 2";
                    units = "(%)";
                    listRange = SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.AnalogTrigger.ToList();
                    break;
                default:
                    indexingType = "Not Configured";
                    break;

            }

            // row one
            setpoints.Columns.Add("Slot", typeof(string));
            // The units string from the switch goes on the second line of both range headers, for
            // example "Range Lo\n(Hz)".
            setpoints.Columns.Add("Range Lo" + Environment.NewLine + units, typeof(string));
            setpoints.Columns.Add("Range Hi" + Environment.NewLine + units, typeof(string));
            setpoints.Columns.Add("Low SP" + Environment.NewLine + "(Amps)", typeof(string));
            setpoints.Columns.Add("Hi SP" + Environment.NewLine + "(Amps)", typeof(string));
            setpoints.Columns.Add("Alt Low SP" + Environment.NewLine + "(Amps)", typeof(string));
            setpoints.Columns.Add("Alt Hi SP" + Environment.NewLine + "(Amps)", typeof(string));

            // summary table, add values
            string dynamicSPEnabled = SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.DynamicSetPointUserEnable ? "Yes" : "No";
            // A register value above zero shows as "Yes" under "App Available"; zero or below
            // shows as "No".
            string softXPresent = SessionData.GetRegisterValue(617) > 0 ? "Yes" : "No";     


            summary.Columns.Add("App Available", typeof(string));
            summary.Columns.Add("App Enabled", typeof(string));
            summary.Columns.Add("Indexing Type", typeof(string));

            // The summary has exactly one row, and its value order matches the three columns added
            // just above.
            summary.Rows.Add(softXPresent, dynamicSPEnabled, indexingType);

            // row rest
            int i = 0;
            // The first slot's lower bound is "00", written with the two-digit integer format
            // rather than the one-decimal format used for every later bound.
            string rangeLow = string.Format("{0:00}", 0);
            // Each slot spans from the previous slot's threshold up to its own threshold. For
            // example, thresholds 250 and 600 produce slot 01 as "00"–"25.0" and slot 02 as
            // "25.0"–"60.0".
            foreach (UpperRange range in listRange)
            {
                // note this copy..
                range.SetPoints.High = setpointsCurrent[i].High;
                range.SetPoints.Low = setpointsCurrent[i].Low;
                range.AltSetPoints.High = setpointsAltCurrent[i].High;
                range.AltSetPoints.Low = setpointsAltCurrent[i].Low;

                // The slot number is 1-based and zero-padded. For example, index 0 prints as "01"
                // and index 9 prints as "10".
                string slotNo = string.Format("{0:00}", (i + 1));
                // Thresholds and setpoints are stored in tenths. For example, a low setpoint of
                // 123 prints as "12.3".
                string rangeHi = string.Format("{0:0.0}", (range.Threshold / 10d));
                string setpointLow = string.Format("{0:0.0}", (setpointsCurrent[i].Low / 10d));
                string setpointHi = string.Format("{0:0.0}", (setpointsCurrent[i].High / 10d));
                string setpointLowAlt = string.Format("{0:0.0}", (setpointsAltCurrent[i].Low / 10d));
                string setpointHiAlt = string.Format("{0:0.0}", (setpointsAltCurrent[i].High / 10d));

                setpoints.Rows.Add(slotNo, rangeLow, rangeHi, setpointLow, setpointHi, setpointLowAlt, setpointHiAlt);

                i++;
                // Carrying the formatted Hi forward makes it the next slot's Lo, so adjacent rows
                // share a bound with no gap.
                rangeLow = rangeHi;
            }
        }

        /// <summary>
        /// Returns a one-row table of four currents. The regular pair comes from the AntiRagging
        /// settings and the alternative pair from the SelectiveSetPoints settings. Each stored
        /// value is in tenths of an amp, so 155 is shown as "15.5 Amps".
        /// </summary>
        private DataTable CreateSetpointsTable()
        {
            DataTable setpoints = new DataTable("SetpointsSettings");

            setpoints.Columns.Add("High Setpoint" + Environment.NewLine + "(Regular)", typeof(string));
            setpoints.Columns.Add("Low Setpoint" + Environment.NewLine + "(Regular)", typeof(string));
            setpoints.Columns.Add("High Setpoint" + Environment.NewLine + "(Alternative)", typeof(string));
            setpoints.Columns.Add("Low Setpoint" + Environment.NewLine + "(Alternative)", typeof(string));

            string setpoint = string.Empty;
            string lowSetpoint = string.Empty;
            string setpointAlt = string.Empty;
            string lowSetpointAlt = string.Empty;

            double setpointDouble = Convert.ToDouble(SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.SetPoint) / 10;
            setpoint = string.Format("{0:0.0} Amps", setpointDouble);

            setpointDouble = Convert.ToDouble(SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.LowSetPoint) / 10;
            lowSetpoint = string.Format("{0:0.0} Amps", setpointDouble);

            setpointDouble = Convert.ToDouble(SessionData.DeraggerSetting.ApplicationsSettings.SelectiveSetPoints.SetPoint) / 10;
            setpointAlt = string.Format("{0:0.0} Amps", setpointDouble);

            setpointDouble = Convert.ToDouble(SessionData.DeraggerSetting.ApplicationsSettings.SelectiveSetPoints.LowSetPoint) / 10;
            lowSetpointAlt = string.Format("{0:0.0} Amps", setpointDouble);

            setpoints.Rows.Add(setpoint, lowSetpoint, setpointAlt, lowSetpointAlt);

            return setpoints;
        }

        /// <summary>
        /// Builds the forward/reverse/stop cycle table for either a normal clean cycle or a
        /// clean-on-start cycle. The flag changes both the first column and which settings are
        /// read. The first column is "Enabled" for clean-on-start and "Debounce Time" otherwise, so
        /// the row always has five values.
        /// </summary>
        private DataTable CleanCycleSettingsTable(bool isCleanOnStart)
        {

            DataTable cleanCycle = new DataTable("CleanCycleSettings");

            // ROW ONE.. 
            if (isCleanOnStart)
            {
                // These two if blocks are mutually exclusive, so exactly one first column is added
                // before the four shared ones.
                cleanCycle.Columns.Add("Enabled" + Environment.NewLine, typeof(string));
            }
            if (!isCleanOnStart)
            {
                cleanCycle.Columns.Add("Debounce Time" + Environment.NewLine, typeof(string));
            }
            cleanCycle.Columns.Add("Forward Time" + Environment.NewLine, typeof(string));
            cleanCycle.Columns.Add("Reverse Time" + Environment.NewLine, typeof(string));
            cleanCycle.Columns.Add("Stopping Time" + Environment.NewLine, typeof(string));
            cleanCycle.Columns.Add("Number Of Cycles" + Environment.NewLine, typeof(string));

            string debounceTime = string.Empty;
            string forwardTime = string.Empty;
            string reverseTime = string.Empty;
            string stoppingTime = string.Empty;
            string numberOfCycles = string.Empty;
            string cleanOnStart = string.Empty;

            if (!isCleanOnStart)    // clean cycle
            {

                debounceTime = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.Debounce.ToString() + " Secs";
                forwardTime = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.ForwardTime.ToString() + " Secs";
                reverseTime = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.ReverseTime.ToString() + " Secs";
                stoppingTime = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.StoppingTime.ToString() + " Secs";
                numberOfCycles = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.NumberOfCycles.ToString();
            }
            else    // clean on start
            {
                // Debounce is read here as well, but the clean-on-start row never uses it; its
                // first cell is the Yes/No clean-on-start flag instead.
                debounceTime = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.Debounce.ToString() + " Secs";
                forwardTime = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.CleanOnStartForwardTime.ToString() + " Secs";
                reverseTime = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.CleanOnStartReverseTime.ToString() + " Secs";
                stoppingTime = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.CleanOnStartStopTime.ToString() + " Secs";
                numberOfCycles = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.CleanOnStartNumberOfCycles.ToString();

                if (SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.CleanOnStartUp)
                {
                    cleanOnStart = "Yes";
                }
                else
                {
                    cleanOnStart = "No";
                }
            }

            // The values are placed to match the first column chosen above. Putting debounceTime
            // into the clean-on-start row would put a time under the "Enabled" header.
            if (isCleanOnStart)
            {
                cleanCycle.Rows.Add(cleanOnStart, forwardTime, reverseTime, stoppingTime, numberOfCycles);
            }
            else
            {
                cleanCycle.Rows.Add(debounceTime, forwardTime, reverseTime, stoppingTime, numberOfCycles);
            }


            return cleanCycle;
        }

        /// <summary>
        /// Returns one row describing what happens when too many cleans occur in the period named
        /// in the header: the count limit, whether this trips or alarms, and, for alarms only,
        /// whether cleaning continues.
        /// </summary>
        private DataTable CreateTooManyCleansSettingsTable()
        {
            DataTable tooMany = new DataTable("TooManyCleansSettings");

            tooMany.Columns.Add("Max. Cleans In 30 Mins" + Environment.NewLine + "Before Trip/Alarm", typeof(string));
            tooMany.Columns.Add("Action" + Environment.NewLine, typeof(string));
            tooMany.Columns.Add("Alarm Mode" + Environment.NewLine, typeof(string));

            string numberBeforeTrip = string.Empty;
            string action = string.Empty;
            // This "n/a" remains whenever the action is a motor trip, because alarm mode applies
            // only to the alarm action.
            string alarmMode = "n/a";

            numberBeforeTrip = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.NumberBeforeTrip.ToString();


            // A mode of 0 means alarm, and any other value means trip. Within alarm, a config of 0
            // suppresses cleans and any other value lets them continue.
            if (SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.TripOrAlarmMode == 0)
            {
                action = "Generates Alarm";

                if (SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.AlarmModeConfig == 0)
                {
                    alarmMode = "Cleans Suppressed";
                }
                else
                {
                    alarmMode = "Continue Cleans";
                }
            }
            else
            {
                action = "Trips Motor";
            }

            tooMany.Rows.Add(numberBeforeTrip, action, alarmMode);

            return tooMany;
        }

        /// <summary>
        /// Returns a one-row table giving the timed clean enable flag as Yes/No and the interval
        /// converted from seconds to whole minutes.
        /// </summary>
        private DataTable CreateTimedCleansSettingsTable()
        {
            DataTable timedCleans = new DataTable("TimedCleansSettings");

            timedCleans.Columns.Add("Enabled", typeof(string));
            timedCleans.Columns.Add("Period", typeof(string));

            string enable = string.Empty;
            string period = string.Empty;

            if (SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.TimedCleanEnable)
            {
                enable = "Yes";
            }
            else
            {
                enable = "No";
            }

            int secs = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.TimedCleanInterval;
            // This is integer division, so any remainder in seconds is dropped. For example, 150
            // seconds shows as "2 Mins" and 59 seconds shows as "0 Mins".
            secs = secs / 60;

            period = secs.ToString() + " Mins";

            timedCleans.Rows.Add(enable, period);


            return timedCleans;
        }

        /// <summary>
        /// Returns one row covering the wet well clean cycle's availability, user enable, period in
        /// hours and run-on time in seconds.
        /// </summary>
        private DataTable CreateWetWellCleanCycleSettingsTable()
        {
            DataTable wetWellCleanSettings = new DataTable("WetWellCleanSettings");

            wetWellCleanSettings.Columns.Add("App Available" + Environment.NewLine, typeof(string));
            wetWellCleanSettings.Columns.Add("App Enabled" + Environment.NewLine, typeof(string));
            wetWellCleanSettings.Columns.Add("Periodic Runtime" + Environment.NewLine, typeof(string));
            wetWellCleanSettings.Columns.Add("Run On Time Period" + Environment.NewLine, typeof(string));

            string available = string.Empty;
            string enabled = string.Empty;
            string period = string.Empty;
            string runOnTime = string.Empty;

            // A register value above zero counts as available. The int form is then compared
            // against zero just below.
            int iWetWellAvailable = SessionData.GetRegisterValue(611) > 0 ? 1 : 0;
            bool userEnabled = SessionData.DeraggerSetting.ApplicationsSettings.WetWellCleanCycle.UserEnable;

            // The user enable flag is shown only when the feature is available. Otherwise both
            // cells read "No", whatever the user setting is.
            if (iWetWellAvailable != 0)
            {
                available = "Yes";

                if (userEnabled)
                {
                    enabled = "Yes";
                }
                else
                {
                    enabled = "No";
                }
            }
            else
            {
                available = "No";
                enabled = "No";
            }

            int runTime = SessionData.DeraggerSetting.ApplicationsSettings.WetWellCleanCycle.RunOnTime;
            int cleanPeriod = SessionData.DeraggerSetting.ApplicationsSettings.WetWellCleanCycle.PeriodicCleanHours;

            // The "00" format pads to at least two digits without truncating, so 5 prints as "05
            // Hours" and 120 prints as "120 Seconds".
            period = string.Format("{0:00} Hours", cleanPeriod);
            runOnTime = string.Format("{0:00} Seconds", runTime);


            wetWellCleanSettings.Rows.Add(available, enabled, period, runOnTime);

            return wetWellCleanSettings;
        }

        /// <summary>
        /// Builds the odour control table in stages. The availability and enable columns come
        /// first, then a non-run-time column whose format depends on the firmware version, and then
        /// mode and time columns whose header text depends on the mode setting. The single row is
        /// added last, after every column exists.
        /// </summary>
        private DataTable CreateOdourControlSettingsTable()
        {
            DataTable odourCycleSettings = new DataTable("OdourControlSettings");

            odourCycleSettings.Columns.Add("App Available" + Environment.NewLine, typeof(string));
            odourCycleSettings.Columns.Add("App Enabled" + Environment.NewLine, typeof(string));

            string available = string.Empty;
            string enabled = string.Empty;
            string nonRuntime = string.Empty;
            string runMode = string.Empty;
            string runModeText = string.Empty;
            string timeLabel = string.Empty;

            // Availability here uses its own register, but the Yes/No logic below is the same as
            // in the other feature tables.
            int iWetWellAvailable = SessionData.GetRegisterValue(612) > 0 ? 1 : 0;
            bool userEnabled = SessionData.DeraggerSetting.ApplicationsSettings.OdourControl.UserEnable;

            if (iWetWellAvailable != 0)
            {
                available = "Yes";

                if (userEnabled)
                {
                    enabled = "Yes";
                }
                else
                {
                    enabled = "No";
                }
            }
            else
            {
                available = "No";
                enabled = "No";
            }

            // The local names are crossed with the settings they read: nonRunTime holds RunTime
            // and runTime holds NonRunTime. Each value ends up under the header of its setting's
            // name.
            int nonRunTime = SessionData.DeraggerSetting.ApplicationsSettings.OdourControl.RunTime;
            int runTime = SessionData.DeraggerSetting.ApplicationsSettings.OdourControl.NonRunTime;
            int modeSetting = SessionData.DeraggerSetting.ApplicationsSettings.OdourControl.Mode;

            // From version 2.2.2 onward the stored value is treated as minutes and shown as
            // days:hours:minutes. Earlier versions treat it as seconds and show hours:minutes. For
            // example, 1500 minutes gives "01:01:00" and 5400 seconds gives "01:30".
            if (CurrentVersion() >= new VersionNumber(2, 2, 2))
            {
                odourCycleSettings.Columns.Add("Non Run Time" + Environment.NewLine + "(dd:hh:mm)", typeof(string));

                TimeSpan ts = TimeSpan.FromMinutes(runTime);
                runMode = string.Format("{0:00}:{1:00}:{2:00}", ts.Days, ts.Hours, ts.Minutes);
            }
            else
            {
                odourCycleSettings.Columns.Add("Non Run Time" + Environment.NewLine + "(hh:mm)", typeof(string));

                TimeSpan ts = TimeSpan.FromSeconds(runTime);
                runMode = string.Format("{0:00}:{1:00}", ts.Hours, ts.Minutes);
            }
   

            // mode..
            if (modeSetting == 0)
            {
                runModeText = "Clean Mode";
                timeLabel = "Clean Time";
            }
            else
            {
                runModeText = "Run Mode";
                timeLabel = "Run Time";
            }

            nonRuntime = string.Format("{0:00} Secs", nonRunTime);

            // These columns must be added after the version-dependent one, because the row's
            // fourth and fifth values are the mode text and the seconds value.
            odourCycleSettings.Columns.Add("Mode" + Environment.NewLine, typeof(string));
            odourCycleSettings.Columns.Add(timeLabel + Environment.NewLine, typeof(string));

            odourCycleSettings.Rows.Add(available, enabled, runMode, runModeText, nonRuntime);

            return odourCycleSettings;
        }

        /// <summary>
        /// Returns one row for dry well protection: availability, user enable, a current setpoint
        /// stored in tenths of an amp, debounce and inhibit times in seconds, and the number of
        /// stops allowed before a trip.
        /// </summary>
        private DataTable CreateDryWellProtectionSettingsTable()
        {
            DataTable dryPitSettings = new DataTable("DryWellProtectionSettings");

            dryPitSettings.Columns.Add("App Available" + Environment.NewLine, typeof(string));
            dryPitSettings.Columns.Add("App Enabled" + Environment.NewLine, typeof(string));
            dryPitSettings.Columns.Add("Current" + Environment.NewLine + "SetPoint", typeof(string));
            dryPitSettings.Columns.Add("Debounce" + Environment.NewLine, typeof(string));
            dryPitSettings.Columns.Add("Inhibit Time" + Environment.NewLine, typeof(string));
            dryPitSettings.Columns.Add("Allowed Stops" + Environment.NewLine + "Before Trip", typeof(string));

            string available = string.Empty;
            string enabled = string.Empty;
            string currentSetpoint = string.Empty;
            string debounce = string.Empty;
            string inhibitTime = string.Empty;
            string allowedStops = string.Empty;

            // As in the other feature tables, a register value above zero means available, and an
            // unavailable feature always shows "No" for enabled.
            int iDryPitAvailable = SessionData.GetRegisterValue(614) > 0 ? 1 : 0;
            bool userEnabled = SessionData.DeraggerSetting.ApplicationsSettings.DryWellProtection.UserEnable;

            if (iDryPitAvailable != 0)
            {
                available = "Yes";

                if (userEnabled)
                {
                    enabled = "Yes";
                }
                else
                {
                    enabled = "No";
                }
            }
            else
            {
                available = "No";
                enabled = "No";
            }

            int current = SessionData.DeraggerSetting.ApplicationsSettings.DryWellProtection.CurrentSetPoint;
            // A stored value of 87 becomes 8.7 and is shown as "8.7 Amps".
            currentSetpoint = string.Format("{0:0.0}", Convert.ToDouble(current) / 10) + " Amps";
            debounce = SessionData.DeraggerSetting.ApplicationsSettings.DryWellProtection.Debounce.ToString() + " Secs";
            inhibitTime = SessionData.DeraggerSetting.ApplicationsSettings.DryWellProtection.InhibitTime.ToString() + " Secs";
            allowedStops = SessionData.DeraggerSetting.ApplicationsSettings.DryWellProtection.AllowedStops.ToString();

            dryPitSettings.Rows.Add(available, enabled, currentSetpoint, debounce, inhibitTime, allowedStops);

            return dryPitSettings;
        }

        /// <summary>
        /// Returns one row for volume control: availability from a register, user enable, and run
        /// time in seconds. Unlike the other tables, this DataTable's name contains spaces.
        /// </summary>
        private DataTable CreateVolumeControlSettingsTable()
        {
            DataTable volumeSettings = new DataTable("Volume Control Settings");

            volumeSettings.Columns.Add("App Available" + Environment.NewLine, typeof(string));
            volumeSettings.Columns.Add("App Enabled" + Environment.NewLine, typeof(string));
            volumeSettings.Columns.Add("Run Time" + Environment.NewLine, typeof(string));

            string available = string.Empty;
            string enabled = string.Empty;
            string runtime = string.Empty;


            int iVolumeAvailable = SessionData.GetRegisterValue(613) > 0 ? 1 : 0;
            bool userEnabled = SessionData.DeraggerSetting.ApplicationsSettings.VolumeControl.UserEnable;

            if (iVolumeAvailable != 0)
            {
                available = "Yes";

                if (userEnabled)
                {
                    enabled = "Yes";
                }
                else
                {
                    enabled = "No";
                }
            }
            else
            {
                available = "No";
                enabled = "No";
            }

            // The run time is printed as its raw integer followed by " Secs", with no scaling or
            // padding.
            runtime = SessionData.DeraggerSetting.ApplicationsSettings.VolumeControl.RunTime.ToString() + " Secs";

            volumeSettings.Rows.Add(available, enabled, runtime);

            return volumeSettings;
        }
    }

}
