/*
 * Builds the DataTables that the PDF report prints for a motor protection device: one table of
 * diagnostic counters, one of motor ratings and CT setup, and one for each protection group
 * (under/over voltage, over/under current, frequency, phase loss, current imbalance). Each method
 * creates a new table whose column names are the printed headers, with Environment.NewLine
 * splitting a header over two lines. It then reads the current values from
 * SessionData.DeraggerSetting, turns them into display strings and returns the table. The methods
 * share no state with each other and can be called in any order, but all of them rely on
 * SessionData already holding the device's settings and counters.
 */
using System;
using System.Windows.Forms;
using System.Data;
using PrinoZa;
using DeraggerSoftware.Classes;
using Spire.Pdf;
using System.Windows;

namespace DeraggerSoftware.PDFReports
{
    public partial class PdfReport
    {
        #region Report Tables

        /// <summary>
        /// Create diagnostic counters table
        /// </summary>
        /// <returns>Diagnostic counters table</returns>
        private DataTable CreateDiagnosticCountersTable()
        {
            // Unlike the settings tables, this one is laid out vertically: a Property/Value pair
            // per counter, so each counter adds one row rather than one column.
            DataTable diagnosticTable = new DataTable("DiagnosticCounters");
            diagnosticTable.Columns.Add("Property", typeof(System.String));
            diagnosticTable.Columns.Add("Value", typeof(System.String));

            // Any exception from a register read or counter access is caught and dropped. The
            // method then returns the table with only the rows added before the failure, which may
            // be none.
            try
            {
                // Register 273 is read once, before any row is added, and its value is the last
                // row in every branch. If this read throws, the returned table has columns but no
                // rows.
                ushort drawDownTime = SessionData.GetRegisterValue(273);

                // The device id picks one of three row layouts. XGC gets 13 rows: nine trip
                // counters, then the overload accumulator, runtime hours, total energy and the
                // draw-down time. It has no anti-ragging or clean rows.
                if (this.DeviceIdentifier == PrinoZa.DeviceUtils.DeviceID.XGC)
                {
                    diagnosticTable.Rows.Add("Starts", SessionData.DeraggerSetting.DeraggerCounters.Starts.ToString());
                    diagnosticTable.Rows.Add("Overload Trips", SessionData.DeraggerSetting.DeraggerCounters.OverloadTrips.ToString());
                    diagnosticTable.Rows.Add("Current Imbalance Trips", SessionData.DeraggerSetting.DeraggerCounters.CurrentImbalanceTrips.ToString());
                    diagnosticTable.Rows.Add("Phase Loss Trips", SessionData.DeraggerSetting.DeraggerCounters.PhaseLossTrips.ToString());
                    diagnosticTable.Rows.Add("Over Current Trips", SessionData.DeraggerSetting.DeraggerCounters.OverCurrentTrips.ToString());
                    diagnosticTable.Rows.Add("Under Current Trips", SessionData.DeraggerSetting.DeraggerCounters.UnderCurrentTrips.ToString());
                    diagnosticTable.Rows.Add("Frequency Out Of Range Trips", SessionData.DeraggerSetting.DeraggerCounters.FrequencyTrips.ToString());
                    diagnosticTable.Rows.Add("Under Voltage Trips", SessionData.DeraggerSetting.DeraggerCounters.UnderVoltageTrips.ToString());
                    diagnosticTable.Rows.Add("Over Voltage Trips", SessionData.DeraggerSetting.DeraggerCounters.OverVoltageTrips.ToString());
                    diagnosticTable.Rows.Add("Overload Accumulator", SessionData.DeraggerSetting.DeraggerCounters.OverloadAccumulator.ToString());
                    diagnosticTable.Rows.Add("Runtime Hours", SessionData.DeraggerSetting.DeraggerCounters.RunTimeHours.ToString());
                    diagnosticTable.Rows.Add("Total Energy kWh", SessionData.DeraggerSetting.DeraggerCounters.TotalEnergyDrawn.ToString());
                    diagnosticTable.Rows.Add("Last Draw Down Time (Secs)", drawDownTime.ToString());
                }
                else if (this.DeviceIdentifier == PrinoZa.DeviceUtils.DeviceID.DeRaggerPro || this.DeviceIdentifier == PrinoZa.DeviceUtils.DeviceID.XVfdMonitor)
                {
                    // DeRaggerPro and XVfdMonitor share a 19-row layout. It has the same nine trip
                    // rows as XGC, then anti-ragging trips, the accumulator, runtime and energy
                    // rows, the total cleans row, four clean counters by cause, and the draw-down
                    // time.
                    diagnosticTable.Rows.Add("Starts", SessionData.DeraggerSetting.DeraggerCounters.Starts.ToString());
                    diagnosticTable.Rows.Add("Overload Trips", SessionData.DeraggerSetting.DeraggerCounters.OverloadTrips.ToString());
                    diagnosticTable.Rows.Add("Current Imbalance Trips", SessionData.DeraggerSetting.DeraggerCounters.CurrentImbalanceTrips.ToString());
                    diagnosticTable.Rows.Add("Phase Loss Trips", SessionData.DeraggerSetting.DeraggerCounters.PhaseLossTrips.ToString());
                    diagnosticTable.Rows.Add("Over Current Trips", SessionData.DeraggerSetting.DeraggerCounters.OverCurrentTrips.ToString());
                    diagnosticTable.Rows.Add("Under Current Trips", SessionData.DeraggerSetting.DeraggerCounters.UnderCurrentTrips.ToString());
                    diagnosticTable.Rows.Add("Frequency Out Of Range Trips", SessionData.DeraggerSetting.DeraggerCounters.FrequencyTrips.ToString());
                    diagnosticTable.Rows.Add("Under Voltage Trips", SessionData.DeraggerSetting.DeraggerCounters.UnderVoltageTrips.ToString());
                    diagnosticTable.Rows.Add("Over Voltage Trips", SessionData.DeraggerSetting.DeraggerCounters.OverVoltageTrips.ToString());

                    // Branding only changes the label ("Anti Clogging" versus "Anti Ragging"). The
                    // value always comes from AntiRaggingTrips, so both brands report the same
                    // counter.
                    if (PrinoZa.FileUtils.LocalAppFiles.branding == PrinoZa.FileUtils.LocalAppFiles.Branding.PelreRo)
                    {
                        diagnosticTable.Rows.Add("Anti Clogging Trips", SessionData.DeraggerSetting.DeraggerCounters.AntiRaggingTrips.ToString());
                    }
                    else
                    {
                        diagnosticTable.Rows.Add("Anti Ragging Trips", SessionData.DeraggerSetting.DeraggerCounters.AntiRaggingTrips.ToString());
                    }

                    diagnosticTable.Rows.Add("Overload Accumulator", SessionData.DeraggerSetting.DeraggerCounters.OverloadAccumulator.ToString());
                    diagnosticTable.Rows.Add("Runtime Hours", SessionData.DeraggerSetting.DeraggerCounters.RunTimeHours.ToString());
                    diagnosticTable.Rows.Add("Total Energy kWh", SessionData.DeraggerSetting.DeraggerCounters.TotalEnergyDrawn.ToString());

                    // The same branding switch as for trips: only the label text differs, and the
                    // value is AntiRaggingCleans in both cases.
                    if (PrinoZa.FileUtils.LocalAppFiles.branding == PrinoZa.FileUtils.LocalAppFiles.Branding.PelreRo)
                    {
                        diagnosticTable.Rows.Add("Anti Clogging Cleans", SessionData.DeraggerSetting.DeraggerCounters.AntiRaggingCleans.ToString());
                    }
                    else
                    {
                        diagnosticTable.Rows.Add("Anti Ragging Cleans", SessionData.DeraggerSetting.DeraggerCounters.AntiRaggingCleans.ToString());
                    }

                    // These four rows and the draw-down row are the same in this branch and the
                    // fallback branch. Keep the two in step if the clean counters change.
                    diagnosticTable.Rows.Add("Low SP Cleans", SessionData.DeraggerSetting.DeraggerCounters.AntiRaggingLowSetPointCleans.ToString());
                    diagnosticTable.Rows.Add("High SP Cleans", SessionData.DeraggerSetting.DeraggerCounters.AntiRaggingHighSetpointCleans.ToString());
                    diagnosticTable.Rows.Add("Clean On Start Cleans", SessionData.DeraggerSetting.DeraggerCounters.CleanOnStartCleans.ToString());
                    diagnosticTable.Rows.Add("Timed Cleans", SessionData.DeraggerSetting.DeraggerCounters.TimedCleans.ToString());
                    diagnosticTable.Rows.Add("Last Draw Down Time (Secs)", drawDownTime.ToString());
                }
                else
                {
                    // Every device id other than XGC, DeRaggerPro and XVfdMonitor falls through to
                    // this 21-row layout. It matches the DeRaggerPro layout except that Dry Well
                    // Trips and Dry Well Pauses follow the anti-ragging trips row.
                    diagnosticTable.Rows.Add("Starts", SessionData.DeraggerSetting.DeraggerCounters.Starts.ToString());
                    diagnosticTable.Rows.Add("Overload Trips", SessionData.DeraggerSetting.DeraggerCounters.OverloadTrips.ToString());
                    diagnosticTable.Rows.Add("Current Imbalance Trips", SessionData.DeraggerSetting.DeraggerCounters.CurrentImbalanceTrips.ToString());
                    diagnosticTable.Rows.Add("Phase Loss Trips", SessionData.DeraggerSetting.DeraggerCounters.PhaseLossTrips.ToString());
                    diagnosticTable.Rows.Add("Over Current Trips", SessionData.DeraggerSetting.DeraggerCounters.OverCurrentTrips.ToString());
                    diagnosticTable.Rows.Add("Under Current Trips", SessionData.DeraggerSetting.DeraggerCounters.UnderCurrentTrips.ToString());
                    diagnosticTable.Rows.Add("Frequency Out Of Range Trips", SessionData.DeraggerSetting.DeraggerCounters.FrequencyTrips.ToString());
                    diagnosticTable.Rows.Add("Under Voltage Trips", SessionData.DeraggerSetting.DeraggerCounters.UnderVoltageTrips.ToString());
                    diagnosticTable.Rows.Add("Over Voltage Trips", SessionData.DeraggerSetting.DeraggerCounters.OverVoltageTrips.ToString());

                    if (PrinoZa.FileUtils.LocalAppFiles.branding == PrinoZa.FileUtils.LocalAppFiles.Branding.PelreRo)
                    {
                        diagnosticTable.Rows.Add("Anti Clogging Trips", SessionData.DeraggerSetting.DeraggerCounters.AntiRaggingTrips.ToString());
                    }
                    else
                    {
                        diagnosticTable.Rows.Add("Anti Ragging Trips", SessionData.DeraggerSetting.DeraggerCounters.AntiRaggingTrips.ToString());
                    }

                    diagnosticTable.Rows.Add("Dry Well Trips", SessionData.DeraggerSetting.DeraggerCounters.DryWellTrips.ToString());
                    diagnosticTable.Rows.Add("Dry Well Pauses", SessionData.DeraggerSetting.DeraggerCounters.DryWellPauses.ToString());
                    diagnosticTable.Rows.Add("Overload Accumulator", SessionData.DeraggerSetting.DeraggerCounters.OverloadAccumulator.ToString());
                    diagnosticTable.Rows.Add("Runtime Hours", SessionData.DeraggerSetting.DeraggerCounters.RunTimeHours.ToString());
                    diagnosticTable.Rows.Add("Total Energy kWh", SessionData.DeraggerSetting.DeraggerCounters.TotalEnergyDrawn.ToString());

                    if (PrinoZa.FileUtils.LocalAppFiles.branding == PrinoZa.FileUtils.LocalAppFiles.Branding.PelreRo)
                    {
                        diagnosticTable.Rows.Add("Anti Clogging Cleans", SessionData.DeraggerSetting.DeraggerCounters.AntiRaggingCleans.ToString());
                    }
                    else
                    {
                        diagnosticTable.Rows.Add("Anti Ragging Cleans", SessionData.DeraggerSetting.DeraggerCounters.AntiRaggingCleans.ToString());
                    }

                    diagnosticTable.Rows.Add("Low SP Cleans", SessionData.DeraggerSetting.DeraggerCounters.AntiRaggingLowSetPointCleans.ToString());
                    diagnosticTable.Rows.Add("High SP Cleans", SessionData.DeraggerSetting.DeraggerCounters.AntiRaggingHighSetpointCleans.ToString());
                    diagnosticTable.Rows.Add("Clean On Start Cleans", SessionData.DeraggerSetting.DeraggerCounters.CleanOnStartCleans.ToString());
                    diagnosticTable.Rows.Add("Timed Cleans", SessionData.DeraggerSetting.DeraggerCounters.TimedCleans.ToString());
                    // The draw-down time is the final row in all three layouts, using the value
                    // read before the branch.
                    diagnosticTable.Rows.Add("Last Draw Down Time (Secs)", drawDownTime.ToString());
                }
            }
            catch (Exception)
            {
            }
            // Reached both on success and after a swallowed exception, so callers can get a partly
            // filled table but never a null one.
            return diagnosticTable;
        }

        /// <summary>
        /// Create motor settings table
        /// </summary>
        /// <returns>Motor settings table</returns>
        private DataTable CreateMotorSettingsTable()
        {
            // The table has a single data row whose four values must be added in the same order as
            // these four columns.
            DataTable motorSettingsTable = new DataTable("MotorSettings");
            motorSettingsTable.Columns.Add("Full Load" + Environment.NewLine + "Current (A)", typeof(System.String));
            motorSettingsTable.Columns.Add("CT Setting", typeof(System.String));
            motorSettingsTable.Columns.Add("Motor Rated" + Environment.NewLine + "Voltage (V)", typeof(System.String));
            motorSettingsTable.Columns.Add("Motor Rated" + Environment.NewLine + "Frequency (Hz)", typeof(System.String));

            // The rated current is stored in tenths of an amp. It is converted to double before
            // dividing, so 125 becomes 12.5 rather than being cut to 12, and the "0.0" format
            // prints "12.5". Formatting uses the current culture, so the decimal separator follows
            // the machine's locale.
            double fLCa = System.Convert.ToDouble(SessionData.DeraggerSetting.MotorProtectionSettings.MotorRatedCurrent.Amps) / 10;
            string flc = string.Format("{0:0.0}", fLCa);

            // turnsSettingstr stays empty when Turns is 1. The named CT labels then end in a
            // trailing space, because the space is part of the fixed label text.
            string cTSetting = string.Empty;
            string turnsSettingstr = string.Empty;
            // Turns ?
            if (SessionData.DeraggerSetting.MotorProtectionSettings.CTSettings.Turns != 1)
            {
                // For example, Turns of 3 appends "3 Turns" to the chosen CT label.
                turnsSettingstr = SessionData.DeraggerSetting.MotorProtectionSettings.CTSettings.Turns.ToString() + " Turns";
            }
            // Check for valid settings
            if (SessionData.DeraggerSetting.MotorProtectionSettings.CTSettings.PrimaryAmps == 500 && SessionData.DeraggerSetting.MotorProtectionSettings.CTSettings.SecondaryAmps == 1)
            {
                // The primary/secondary pair is matched against seven fixed combinations, all with
                // SecondaryAmps of 1, and each maps to a fixed label. For example, primary 500
                // with secondary 1 gives "GALNOZO_25A ". The label is not computed from the
                // primary value.
                cTSetting = "GALNOZO_25A " + turnsSettingstr;
            }
            else if (SessionData.DeraggerSetting.MotorProtectionSettings.CTSettings.PrimaryAmps == 1000 && SessionData.DeraggerSetting.MotorProtectionSettings.CTSettings.SecondaryAmps == 1)
            {
                cTSetting = "GALNOZO_50A " + turnsSettingstr;
            }
            else if (SessionData.DeraggerSetting.MotorProtectionSettings.CTSettings.PrimaryAmps == 2500 && SessionData.DeraggerSetting.MotorProtectionSettings.CTSettings.SecondaryAmps == 1)
            {
                cTSetting = "GALNOZO_100A " + turnsSettingstr;
            }
            else if (SessionData.DeraggerSetting.MotorProtectionSettings.CTSettings.PrimaryAmps == 5000 && SessionData.DeraggerSetting.MotorProtectionSettings.CTSettings.SecondaryAmps == 1)
            {
                cTSetting = "GALNOZO_200A " + turnsSettingstr;
            }
            else if (SessionData.DeraggerSetting.MotorProtectionSettings.CTSettings.PrimaryAmps == 10000 && SessionData.DeraggerSetting.MotorProtectionSettings.CTSettings.SecondaryAmps == 1)
            {
                cTSetting = "GALNOZO_400A " + turnsSettingstr;
            }
            else if (SessionData.DeraggerSetting.MotorProtectionSettings.CTSettings.PrimaryAmps == 15000 && SessionData.DeraggerSetting.MotorProtectionSettings.CTSettings.SecondaryAmps == 1)
            {
                cTSetting = "GALNOZO_600A " + turnsSettingstr;
            }
            else if (SessionData.DeraggerSetting.MotorProtectionSettings.CTSettings.PrimaryAmps == 20000 && SessionData.DeraggerSetting.MotorProtectionSettings.CTSettings.SecondaryAmps == 1)
            {
                cTSetting = "GALNOZO_800A " + turnsSettingstr;
            }
            else
            {
                // Any pair not listed, including any SecondaryAmps other than 1, prints all three
                // raw values, and Turns is shown here even when it is 1. For example, primary 300,
                // secondary 5 and turns 1 gives "Custom 300,5,1".
                cTSetting = "Custom " + SessionData.DeraggerSetting.MotorProtectionSettings.CTSettings.PrimaryAmps.ToString()
                    + "," + SessionData.DeraggerSetting.MotorProtectionSettings.CTSettings.SecondaryAmps.ToString()
                    + "," + SessionData.DeraggerSetting.MotorProtectionSettings.CTSettings.Turns.ToString();
            }

            // Voltage is the one motor rating used without dividing by 10, unlike current and
            // frequency. Scaling it here would print 415 as 41.5.
            int volts = SessionData.DeraggerSetting.MotorProtectionSettings.MotorRatedVoltage.Volts;
            string mrv = string.Empty;

            // Rated voltage is stored in whole volts, as the Voltage screen edits it: 415 prints
            // as "415.0".
            double voltsa = Convert.ToDouble(volts);
            mrv = String.Format("{0:0.0}", voltsa);

            // Frequency is stored in tenths of a hertz, so 500 becomes 50.0. The format string
            // ends in a space, so the cell reads "50.0 " with a trailing blank.
            double mrfa = System.Convert.ToDouble(SessionData.DeraggerSetting.MotorProtectionSettings.MotorRatedFrequency.Hertz) / 10;
            string mrf = string.Format("{0:0.0} ", mrfa);

            // Values are positional: flc, CT label, voltage, frequency must stay in the column
            // order set above.
            motorSettingsTable.Rows.Add(flc, cTSetting, mrv, mrf);

            return motorSettingsTable;
        }

        /// <summary>
        /// Create Under Voltage Protection Settings Table
        /// </summary>
        /// <returns>Under Voltage Protection Settings Table</returns>
        private DataTable CreateUnderVoltageSettingsTable()
        {
            // The voltage, frequency and phase loss tables use the same five-column pattern:
            // Enabled, Action, Auto Reset, threshold and Debounce. The trailing NewLine on
            // one-word headers gives them the same two-line height as the others.
            DataTable uvTable = new DataTable("UnderVoltageSettings");
            uvTable.Columns.Add("Enabled" + Environment.NewLine, typeof(System.String));
            uvTable.Columns.Add("Action" + Environment.NewLine + "(Alarm/Trip)", typeof(System.String));
            uvTable.Columns.Add("Auto" + Environment.NewLine + "Reset", typeof(System.String));
            uvTable.Columns.Add("Deviation Below Motor" + Environment.NewLine + "Rated Voltage", typeof(System.String));
            uvTable.Columns.Add("Debounce" + Environment.NewLine + "(Secs)", typeof(System.String));

            string enabled = string.Empty;
            string action = string.Empty;
            string level = string.Empty;
            string debounce = string.Empty;
            string autoReset = string.Empty;

            #region UVP details

            // Each flag is mapped to "Yes" or "No" for printing. The strings start empty, but
            // every branch assigns them before the row is added.
            if (SessionData.DeraggerSetting.MotorProtectionSettings.UnderVoltage.Enable)
            {
                enabled = "Yes";
            }
            else
            {
                enabled = "No";
            }

            if (SessionData.DeraggerSetting.MotorProtectionSettings.UnderVoltage.AutoReset)
            {
                autoReset = "Yes";
            }
            else
            {
                autoReset = "No";
            }

            // Trip false prints "Alarm" and Trip true prints "Trip". The column header names these
            // as the only two actions.
            if (!SessionData.DeraggerSetting.MotorProtectionSettings.UnderVoltage.Trip)
            {
                action = "Alarm";
            }
            else
            {
                action = "Trip";
            }

            // Level and Debounce are printed as stored, with no scaling: a Level of 10 gives "10
            // %" and a Debounce of 5 gives "5 seconds." including the final period.
            level = SessionData.DeraggerSetting.MotorProtectionSettings.UnderVoltage.Level.ToString() + " %";
            debounce = SessionData.DeraggerSetting.MotorProtectionSettings.UnderVoltage.Debounce.ToString() + " seconds.";

            // The argument order puts autoReset third and level fourth, matching the column order
            // rather than the order the variables were declared.
            uvTable.Rows.Add(enabled, action, autoReset, level, debounce);

            #endregion

            return uvTable;
        }

        /// <summary>
        /// Create Over Voltage Protection Settings Table
        /// </summary>
        /// <returns>Over Voltage Protection Settings Table</returns>
        private DataTable CreateOverVoltageSettingsTable()
        {
            // Same layout and formatting as the under-voltage table. Only the source settings
            // (OverVoltage) and the threshold header differ.
            DataTable ovTable = new DataTable("OverVoltageSettings");
            ovTable.Columns.Add("Enabled" + Environment.NewLine, typeof(System.String));
            ovTable.Columns.Add("Action" + Environment.NewLine + "(Alarm/Trip)", typeof(System.String));
            ovTable.Columns.Add("Auto" + Environment.NewLine + "Reset", typeof(System.String));
            ovTable.Columns.Add("Deviation Above Motor" + Environment.NewLine + "Rated Voltage", typeof(System.String));
            ovTable.Columns.Add("Debounce" + Environment.NewLine + "(Secs)", typeof(System.String));

            string enabled = string.Empty;
            string action = string.Empty;
            string level = string.Empty;
            string debounce = string.Empty;
            string autoReset = string.Empty;

            #region OVP details

            // Yes/No mapping of the over-voltage enable flag, as in the other tables.
            if (SessionData.DeraggerSetting.MotorProtectionSettings.OverVoltage.Enable)
            {
                enabled = "Yes";
            }
            else
            {
                enabled = "No";
            }

            if (SessionData.DeraggerSetting.MotorProtectionSettings.OverVoltage.AutoReset)
            {
                autoReset = "Yes";
            }
            else
            {
                autoReset = "No";
            }

            // Trip false prints "Alarm" and Trip true prints "Trip".
            if (!SessionData.DeraggerSetting.MotorProtectionSettings.OverVoltage.Trip)
            {
                action = "Alarm";
            }
            else
            {
                action = "Trip";
            }

            // Level is an unscaled percentage above rated voltage, so a stored 10 prints as "10
            // %".
            level = SessionData.DeraggerSetting.MotorProtectionSettings.OverVoltage.Level.ToString() + " %";
            debounce = SessionData.DeraggerSetting.MotorProtectionSettings.OverVoltage.Debounce.ToString() + " seconds.";

            // Five values, in the same column order as the under-voltage row.
            ovTable.Rows.Add(enabled, action, autoReset, level, debounce);

            #endregion

            return ovTable;
        }

        /// <summary>
        /// Create overcurrent settings table
        /// </summary>
        /// <returns>Overcurrent settings table</returns>
        private DataTable CreateOverCurrentSettingsTable()
        {
            // The current tables have four columns and no Auto Reset column, so their rows take
            // four values instead of five.
            DataTable ocTable = new DataTable("OvercurrentSettings");
            ocTable.Columns.Add("Enabled" + Environment.NewLine, typeof(System.String));
            ocTable.Columns.Add("Action" + Environment.NewLine + "(Alarm/Trip)", typeof(System.String));
            ocTable.Columns.Add("Deviation Above" + Environment.NewLine + "Full Load Current", typeof(System.String));
            ocTable.Columns.Add("Debounce" + Environment.NewLine + "(Secs)", typeof(System.String));

            string enabled = string.Empty;
            string action = string.Empty;
            string level = string.Empty;
            string debounce = string.Empty;

            #region OC details

            // Yes/No mapping of the over-current enable flag.
            if (SessionData.DeraggerSetting.MotorProtectionSettings.OverCurrent.Enable)
            {
                enabled = "Yes";
            }
            else
            {
                enabled = "No";
            }

            // Trip false prints "Alarm" and Trip true prints "Trip".
            if (!SessionData.DeraggerSetting.MotorProtectionSettings.OverCurrent.Trip)
            {
                action = "Alarm";
            }
            else
            {
                action = "Trip";
            }

            // Level is an unscaled percentage above full-load current, for example 20 printing as
            // "20 %".
            level = SessionData.DeraggerSetting.MotorProtectionSettings.OverCurrent.Level.ToString() + " %";
            debounce = SessionData.DeraggerSetting.MotorProtectionSettings.OverCurrent.Debounce.ToString() + " seconds.";

            // Four positional values. Adding an auto-reset value here without a matching column
            // would make the row add fail.
            ocTable.Rows.Add(enabled, action, level, debounce);

            #endregion

            return ocTable;
        }

        /// <summary>
        /// Create undercurrent settings table
        /// </summary>
        /// <returns>Undercurrent settings table</returns>
        private DataTable CreateUnderCurrentSettingsTable()
        {
            // Same four-column layout as the over-current table, filled from the UnderCurrent
            // settings.
            DataTable undercTable = new DataTable("UndercurrentSettings");
            undercTable.Columns.Add("Enabled" + Environment.NewLine, typeof(System.String));
            undercTable.Columns.Add("Action" + Environment.NewLine + "(Alarm/Trip)", typeof(System.String));
            undercTable.Columns.Add("Deviation Below" + Environment.NewLine + "Full Load Current", typeof(System.String));
            undercTable.Columns.Add("Debounce" + Environment.NewLine + "(Secs)", typeof(System.String));

            string enabled = string.Empty;
            string action = string.Empty;
            string level = string.Empty;
            string debounce = string.Empty;

            #region UC details

            // Yes/No mapping of the under-current enable flag.
            if (SessionData.DeraggerSetting.MotorProtectionSettings.UnderCurrent.Enable)
            {
                enabled = "Yes";
            }
            else
            {
                enabled = "No";
            }

            // Trip false prints "Alarm" and Trip true prints "Trip".
            if (!SessionData.DeraggerSetting.MotorProtectionSettings.UnderCurrent.Trip)
            {
                action = "Alarm";
            }
            else
            {
                action = "Trip";
            }

            // Level is an unscaled percentage below full-load current, followed by the debounce in
            // seconds.
            level = SessionData.DeraggerSetting.MotorProtectionSettings.UnderCurrent.Level.ToString() + " %";
            debounce = SessionData.DeraggerSetting.MotorProtectionSettings.UnderCurrent.Debounce.ToString() + " seconds.";

            // Four positional values, matching the four columns above.
            undercTable.Rows.Add(enabled, action, level, debounce);

            #endregion

            return undercTable;
        }

        /// <summary>
        /// Create Frequency Proteciton Settings Table
        /// </summary>
        /// <returns>Frequency Proteciton Settings Table</returns>
        private DataTable CreateFrequencyProtectionSettingsTable()
        {
            // This is the only settings table with six columns. The extra Display Mode column
            // comes last, so its value must be the last argument to Rows.Add.
            DataTable freqTable = new DataTable("FrequencyProtectionSettings");
            freqTable.Columns.Add("Enabled" + Environment.NewLine, typeof(System.String));
            freqTable.Columns.Add("Action" + Environment.NewLine + "(Alarm/Trip)", typeof(System.String));
            freqTable.Columns.Add("Auto" + Environment.NewLine + "Reset", typeof(System.String));
            freqTable.Columns.Add("Deviation Above/Below" + Environment.NewLine + "M.R.F", typeof(System.String));
            freqTable.Columns.Add("Debounce" + Environment.NewLine + "(Secs)", typeof(System.String));
            freqTable.Columns.Add("Display Mode" + Environment.NewLine, typeof(System.String));

            string enabled = string.Empty;
            string action = string.Empty;
            string level = string.Empty;
            string debounce = string.Empty;
            string autoReset = string.Empty;
            string displayMode = string.Empty;

            #region Freq details

            // Yes/No mapping of the frequency enable flag.
            if (SessionData.DeraggerSetting.MotorProtectionSettings.Frequency.Enable)
            {
                enabled = "Yes";
            }
            else
            {
                enabled = "No";
            }

            // Yes/No mapping of the frequency auto-reset flag.
            if (SessionData.DeraggerSetting.MotorProtectionSettings.Frequency.AutoReset)
            {
                autoReset = "Yes";
            }
            else
            {
                autoReset = "No";
            }

            // Trip false prints "Alarm" and Trip true prints "Trip".
            if (!SessionData.DeraggerSetting.MotorProtectionSettings.Frequency.Trip)
            {
                action = "Alarm";
            }
            else
            {
                action = "Trip";
            }

            // Only a DisplayMode of 0 prints "As measured". Every other value, not just 1, prints
            // "0 when motor stopped".
            if (SessionData.DeraggerSetting.MotorProtectionSettings.Frequency.DisplayMode == 0)
            {
                displayMode = "As measured";
            }
            else
            {
                displayMode = "0 when motor stopped";
            }

            // The threshold comes from Deviation, not Level as in the voltage and current tables.
            // It is printed unscaled as a percentage either side of the rated frequency.
            level = SessionData.DeraggerSetting.MotorProtectionSettings.Frequency.Deviation.ToString() + " %";
            debounce = SessionData.DeraggerSetting.MotorProtectionSettings.Frequency.Debounce.ToString() + " seconds.";

            // Six values, ending with displayMode to match the added Display Mode column.
            freqTable.Rows.Add(enabled, action, autoReset, level, debounce, displayMode);

            #endregion

            return freqTable;
        }

        /// <summary>
        /// Create Phase Loss Protection Settings Table
        /// </summary>
        /// <returns>Phase Loss Protection Settings Table</returns>
        private DataTable CreatePhaseLossProtectionSettingsTable()
        {
            // Same five-column pattern as the voltage tables, but the threshold is shown in volts
            // rather than percent.
            DataTable plTable = new DataTable("PhaseLossProtectionSettings");
            plTable.Columns.Add("Enabled" + Environment.NewLine, typeof(System.String));
            plTable.Columns.Add("Action" + Environment.NewLine + "(Alarm/Trip)", typeof(System.String));
            plTable.Columns.Add("Auto" + Environment.NewLine + "Reset", typeof(System.String));
            plTable.Columns.Add("Deviation From Average" + Environment.NewLine + "Line Voltage", typeof(System.String));
            plTable.Columns.Add("Debounce" + Environment.NewLine + "(Secs)", typeof(System.String));

            string enabled = string.Empty;
            string action = string.Empty;
            string level = string.Empty;
            string debounce = string.Empty;
            string autoReset = string.Empty;

            #region PL details

            // Yes/No mapping of the phase-loss enable flag.
            if (SessionData.DeraggerSetting.MotorProtectionSettings.PhaseLoss.Enable)
            {
                enabled = "Yes";
            }
            else
            {
                enabled = "No";
            }

            // Yes/No mapping of the phase-loss auto-reset flag.
            if (SessionData.DeraggerSetting.MotorProtectionSettings.PhaseLoss.AutoReset)
            {
                autoReset = "Yes";
            }
            else
            {
                autoReset = "No";
            }

            // Trip false prints "Alarm" and Trip true prints "Trip".
            if (!SessionData.DeraggerSetting.MotorProtectionSettings.PhaseLoss.Trip)
            {
                action = "Alarm";
            }
            else
            {
                action = "Trip";
            }
            // Phase-loss deviation is stored in tenths of a volt and divided by 10 after
            // conversion to double. A stored 25 prints as "2.5 V", while every other protection
            // threshold is printed unscaled with " %".
            double deviationPL = System.Convert.ToDouble(SessionData.DeraggerSetting.MotorProtectionSettings.PhaseLoss.Deviation) / 10;
            level = String.Format("{0:0.0} V", deviationPL);
            debounce = SessionData.DeraggerSetting.MotorProtectionSettings.PhaseLoss.Debounce.ToString() + " seconds.";

            // Five positional values, in the same order as the other auto-reset tables.
            plTable.Rows.Add(enabled, action, autoReset, level, debounce);

            #endregion

            return plTable;
        }

        /// <summary>
        /// Create Current Imbalance Protection Settings Table
        /// </summary>
        /// <returns>Current Imbalance Protection Settings Table</returns>
        private DataTable CreateCurrentImbalanceProtectionSettingsTable()
        {
            // Four columns like the current tables, with no Auto Reset column.
            DataTable ciTable = new DataTable("CurrentImbalanceProtectionSettings");
            ciTable.Columns.Add("Enabled" + Environment.NewLine, typeof(System.String));
            ciTable.Columns.Add("Action" + Environment.NewLine + "(Alarm/Trip)", typeof(System.String));
            ciTable.Columns.Add("Deviation From" + Environment.NewLine + "Average Current", typeof(System.String));
            ciTable.Columns.Add("Debounce" + Environment.NewLine + "(Secs)", typeof(System.String));

            string enabled = string.Empty;
            string action = string.Empty;
            string level = string.Empty;
            string debounce = string.Empty;

            #region CI details

            // Yes/No mapping of the current-imbalance enable flag.
            if (SessionData.DeraggerSetting.MotorProtectionSettings.CurrentImbalance.Enable)
            {
                enabled = "Yes";
            }
            else
            {
                enabled = "No";
            }

            // Trip false prints "Alarm" and Trip true prints "Trip".
            if (!SessionData.DeraggerSetting.MotorProtectionSettings.CurrentImbalance.Trip)
            {
                action = "Alarm";
            }
            else
            {
                action = "Trip";
            }

            // Deviation is printed unscaled as a percentage of average current. For example, 15
            // gives "15 %", and the debounce follows with the same " seconds." suffix.
            level = SessionData.DeraggerSetting.MotorProtectionSettings.CurrentImbalance.Deviation.ToString() + " %";
            debounce = SessionData.DeraggerSetting.MotorProtectionSettings.CurrentImbalance.Debounce.ToString() + " seconds.";

            // Four positional values, matching the four columns above.
            ciTable.Rows.Add(enabled, action, level, debounce);
            #endregion

            // The table holds a single data row, like every settings table here.
            return ciTable;
        }

        #endregion
    }
}
