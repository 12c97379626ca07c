/*
 * Builds the DataTables that a PDF report uses to print the device's I/O and communication
 * settings. Every value is read from SessionData.DeraggerSetting, with labels and lookups taken
 * from MappableInputsOutputs, EnumData and Scaling. Each method creates its tables, adds
 * string-typed columns and then fills rows inside a try whose empty catch drops any exception. If
 * a read or lookup fails, the caller still gets the table objects, holding the columns and any
 * rows added before the failure. The methods share no state with each other, so they can be called
 * in any order.
 */
using PrinoZa.FileUtils;
using DeraggerSoftware.Classes;
using DeraggerSoftware.Utilities;
using Spire.Pdf;
using Spire.Pdf.Tables;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using static DeraggerSoftware.Classes.SessionData;
using static DeraggerSoftware.Utilities.DataHandling;

namespace DeraggerSoftware.PDFReports
{
    public partial class PdfReport
    {
        /// <summary>
        /// Fills four out tables: a grid of which functions each of the five outputs carries, plus
        /// one-row summaries for soft start, star-delta and energy pulse output. All four tables
        /// are created before the try, so the caller never gets a null. The three summary tables
        /// only get their columns inside the try, though. If GetOutputAssignments or the grid
        /// building throws, those three come back with no columns and no rows.
        /// </summary>
        private void CreateOutputAssignmentTable( out DataTable outPutAssignment, out DataTable softStartSettings, out DataTable starDeltaSettings, out DataTable energyOutputSettings )
        {
            outPutAssignment = new DataTable( "Output Assignments" );
            softStartSettings = new DataTable( "Soft Start Settings" );
            starDeltaSettings = new DataTable( "Star Delta Settings" );
            energyOutputSettings = new DataTable( "Energy Output Settings" );

            // There is one column per output, and the header text ends in a line break. An
            // assignment keyed N goes into column N-1. A key outside 1..5 throws
            // IndexOutOfRangeException, which the catch swallows, and none of the summary tables
            // are filled.
            outPutAssignment.Columns.Add( "Output 1" + Environment.NewLine, typeof( string ) );
            outPutAssignment.Columns.Add( "Output 2" + Environment.NewLine, typeof( string ) );
            outPutAssignment.Columns.Add( "Output 3" + Environment.NewLine, typeof( string ) );
            outPutAssignment.Columns.Add( "Output 4" + Environment.NewLine, typeof( string ) );
            outPutAssignment.Columns.Add( "Output 5" + Environment.NewLine, typeof( string ) );

            try
            {
                // First pass: find the longest function list across all outputs, because that
                // length sets how many rows the grid needs. For example, if output 1 has two
                // functions and output 3 has one, maxItems is 2. If the dictionary is empty,
                // maxItems stays 0 and the grid has no rows.
                int maxItems = 0;
                Dictionary<int, List<string>> outputConfigList = MappableInputsOutputs.GetOutputAssignments();

                foreach( KeyValuePair<int, List<string>> output in outputConfigList )
                {
                    if( output.Value.Count() > maxItems )
                    {
                        maxItems = output.Value.Count();
                    }
                }

                List<string[]> str = new List<string[]>();
                for( int i = 0; i < maxItems; i++ )
                {
                    // Each row starts with five empty strings, so an output with fewer functions
                    // than maxItems shows blank cells below its last entry instead of nulls.
                    string[] ii = new string[5] { string.Empty, string.Empty, string.Empty, string.Empty, string.Empty };
                    str.Add( ii );
                }

                // "Not Assigned" is the placeholder a summary keeps when no output carries that
                // function. The first match replaces it and later matches are appended after a
                // comma.
                string softStartStr = "Not Assigned";
                string energyOutputStr = "Not Assigned";
                string starDeltaOutputStr = "Not Assigned";

                // Second pass: the grid is transposed, so each output's list runs down its own
                // column. k is the row index and restarts at 0 for every output.
                foreach( KeyValuePair<int, List<string>> output in outputConfigList )
                {
                    int k = 0;

                    foreach( string v in output.Value )
                    {
                        str[k][output.Key - 1] = v;
                        k++;

                        // This collects the output numbers carrying the soft start function. If it
                        // sits on outputs 2 and 4, softStartStr goes from "Not Assigned" to "2" to
                        // "2,4". The order follows the dictionary's enumeration order, and one
                        // output listing the function twice adds its number twice.
                        if( v == MappableInputsOutputs.SOFT_START_OUTPUT_STR )
                        {
                            if( softStartStr.Contains( "Not Assigned" ) )
                            {
                                softStartStr = output.Key.ToString();
                            }
                            else
                            {
                                softStartStr += "," + output.Key.ToString();
                            }
                        }

                        // Same accumulation for the energy output function. It is checked
                        // independently, so one entry could match more than one of these tests
                        // only if the constants were equal.
                        if( v == MappableInputsOutputs.ENERGY_OUTPUT_STR )
                        {
                            if( energyOutputStr.Contains( "Not Assigned" ) )
                            {
                                energyOutputStr = output.Key.ToString();
                            }
                            else
                            {
                                energyOutputStr += "," + output.Key.ToString();
                            }
                        }

                        // Same accumulation for the star-delta output function.
                        if( v == MappableInputsOutputs.STAR_DELTA_OUTPUT_STR )
                        {
                            if( starDeltaOutputStr.Contains( "Not Assigned" ) )
                            {
                                starDeltaOutputStr = output.Key.ToString();
                            }
                            else
                            {
                                starDeltaOutputStr += "," + output.Key.ToString();
                            }
                        }
                    }
                }

                // Rows are added only after both passes finish, so the grid reaches the table
                // fully populated or not at all.
                foreach( string[] ss in str )
                {
                    outPutAssignment.Rows.Add( ss );
                }

                // The stored soft start delay is divided by 10 and printed as seconds, so 25
                // becomes "2.5 Secs". double.ToString uses the current culture, so the decimal
                // separator may differ by locale.
                double time = Convert.ToDouble( DeraggerSetting.ApplicationsSettings.AntiRagging.SoftStartDelayTime ) / 10;
                softStartSettings.Columns.Add( "Output Assigned" + Environment.NewLine, typeof( string ) );
                softStartSettings.Columns.Add( "Delay" + Environment.NewLine, typeof( string ) );
                softStartSettings.Rows.Add( softStartStr, time.ToString() + " Secs" );

                starDeltaSettings.Columns.Add( "Output Assigned" + Environment.NewLine, typeof( string ) );
                starDeltaSettings.Columns.Add( "Delay" + Environment.NewLine, typeof( string ) );
                // The star-delta switch delay gets the same divide-by-10 treatment, so a stored 30
                // prints as "3 Secs".
                double starTime = Convert.ToDouble( DeraggerSetting.OutputSettings.OutputStarDeltaSwitchDelayDs ) / 10;
                starDeltaSettings.Rows.Add( starDeltaOutputStr, starTime.ToString() + " Secs" );

                energyOutputSettings.Columns.Add( "Output Assigned" + Environment.NewLine, typeof( string ) );
                energyOutputSettings.Columns.Add( "High Pulse Duration" + Environment.NewLine, typeof( string ) );
                energyOutputSettings.Columns.Add( "Low Pulse Duration" + Environment.NewLine, typeof( string ) );
                energyOutputSettings.Columns.Add( "Energy Increment Per Pulse" + Environment.NewLine, typeof( string ) );

                // The pulse durations and the energy increment are stored with an offset: the
                // printed value is (stored + 1) × 100. A stored 0 prints as "100 mS" and a stored
                // 4 as "500 mS".
                int val = DeraggerSetting.OutputSettings.OutputHighPulseDuration;
                val = (val + 1) * 100;
                string highpulseStr = val.ToString() + " mS";

                val = DeraggerSetting.OutputSettings.OutputLowPulseDuration;
                val = (val + 1) * 100;
                string lowpulseStr = val.ToString() + " mS";

                // The same (stored + 1) × 100 mapping turns the energy increment into Wh per
                // pulse, so a stored 9 prints as "1000 Wh/Pulse".
                val = DeraggerSetting.OutputSettings.OutputEnergyIncWh;
                val = (val + 1) * 100;
                string outputEnegryStr = val.ToString() + " Wh/Pulse";

                // The energy table gets one row, with values in the same order as its four
                // columns.
                energyOutputSettings.Rows.Add( energyOutputStr, highpulseStr, lowpulseStr, outputEnegryStr );
            }
            catch( Exception )
            { }
        }

        /// <summary>
        /// Builds a one-row table of the active polarity for outputs 1 to 3, decoded from the low
        /// three bits of the V6 output polarisation bitmask. A set bit prints "Low" and a clear bit
        /// prints "High". For example, bitmask 5 (binary 101) gives Low, High, Low. Higher bits are
        /// ignored. If reading the setting throws, the table is returned with its columns and no
        /// row.
        /// </summary>
        private DataTable CreateOutputPolarityTable()
        {
            DataTable outputPolarity = new DataTable( "Output Polarity" );

            outputPolarity.Columns.Add( "Output 1 Active Polarity" + Environment.NewLine, typeof( string ) );
            outputPolarity.Columns.Add( "Output 2 Active Polarity" + Environment.NewLine, typeof( string ) );
            outputPolarity.Columns.Add( "Output 3 Active Polarity" + Environment.NewLine, typeof( string ) );

            try
            {
                int bitmask = SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalOutputAssignment.OutputPolarizationBitMask;

                string pol1 = (DataHandling.IsBitSet( bitmask, 0 )) ? "Low" : "High";
                string pol2 = (DataHandling.IsBitSet( bitmask, 1 )) ? "Low" : "High";
                string pol3 = (DataHandling.IsBitSet( bitmask, 2 )) ? "Low" : "High";

                outputPolarity.Rows.Add( pol1, pol2, pol3 );
            }
            catch( Exception )
            {
            }

            return outputPolarity;
        }

        /// <summary>
        /// Builds one row per virtual input in a fixed order: name, raw debounce value, and action.
        /// The first seven inputs (E-Stop through Flow Low) report Trip when their TripOrAlarm
        /// value is above 0 and Alarm otherwise, including 0 and negatives. The rest print "n/a"
        /// for action. The rows are added one at a time, so an exception partway through leaves
        /// every row added before it and drops the rest.
        /// </summary>
        private DataTable CreateVirtualInputSettingsTable()
        {
            DataTable viTable = new DataTable( "Virtual Input Settings" );

            viTable.Columns.Add( "Virtual Input" + Environment.NewLine, typeof( string ) );
            viTable.Columns.Add( "Debounce (Secs)" + Environment.NewLine, typeof( string ) );
            viTable.Columns.Add( "Action (Alarm/Trip)" + Environment.NewLine, typeof( string ) );

            try
            {
                //Emergency Stop
                string viName = "E-Stop";
                // Debounce is printed exactly as stored, with no scaling applied, even though the
                // column header says seconds.
                string debounce = SessionData.DeraggerSetting.MotorProtectionSettings.VirtualEStop.Debounce.ToString();
                string action = (SessionData.DeraggerSetting.MotorProtectionSettings.VirtualEStop.TripOrAlarm > 0) ? "Trip" : "Alarm";

                viTable.Rows.Add( viName, debounce, action );

                //Over Temp
                viName = "Over Temp";
                debounce = SessionData.DeraggerSetting.MotorProtectionSettings.VirtualOverTemp.Debounce.ToString();
                action = (SessionData.DeraggerSetting.MotorProtectionSettings.VirtualOverTemp.TripOrAlarm > 0) ? "Trip" : "Alarm";

                viTable.Rows.Add( viName, debounce, action );

                //Seal Leak
                viName = "Seal Leak";
                debounce = SessionData.DeraggerSetting.MotorProtectionSettings.VirtualSealLeak.Debounce.ToString();
                action = (SessionData.DeraggerSetting.MotorProtectionSettings.VirtualSealLeak.TripOrAlarm > 0) ? "Trip" : "Alarm";

                viTable.Rows.Add( viName, debounce, action );

                //Pressure Hi
                viName = "Pressure Hi";
                debounce = SessionData.DeraggerSetting.MotorProtectionSettings.VirtualPressureHi.Debounce.ToString();
                action = (SessionData.DeraggerSetting.MotorProtectionSettings.VirtualPressureHi.TripOrAlarm > 0) ? "Trip" : "Alarm";

                viTable.Rows.Add( viName, debounce, action );

                //Pressure Lo
                viName = "Pressure Lo";
                debounce = SessionData.DeraggerSetting.MotorProtectionSettings.VirtualPressureLo.Debounce.ToString();
                action = (SessionData.DeraggerSetting.MotorProtectionSettings.VirtualPressureLo.TripOrAlarm > 0) ? "Trip" : "Alarm";

                viTable.Rows.Add( viName, debounce, action );

                //Flow High
                viName = "Flow High";
                debounce = SessionData.DeraggerSetting.MotorProtectionSettings.VirtualFlowHi.Debounce.ToString();
                action = (SessionData.DeraggerSetting.MotorProtectionSettings.VirtualFlowHi.TripOrAlarm > 0) ? "Trip" : "Alarm";

                viTable.Rows.Add( viName, debounce, action );

                //Flow Low
                viName = "Flow Low";
                debounce = SessionData.DeraggerSetting.MotorProtectionSettings.VirtualFlowLo.Debounce.ToString();
                action = (SessionData.DeraggerSetting.MotorProtectionSettings.VirtualFlowLo.TripOrAlarm > 0) ? "Trip" : "Alarm";

                viTable.Rows.Add( viName, debounce, action );

                //Volume Control
                viName = "Volume Control";
                // From here on, the action column is a fixed "n/a" and only the debounce value is
                // read from the settings.
                debounce = SessionData.DeraggerSetting.MotorProtectionSettings.VirtualVolumeControl.Debounce.ToString();
                action = "n/a";

                viTable.Rows.Add( viName, debounce, action );

                //Pump On
                viName = "Pump On";
                debounce = SessionData.DeraggerSetting.MotorProtectionSettings.VirtualPumpOn.Debounce.ToString();
                action = "n/a";

                viTable.Rows.Add( viName, debounce, action );

                //Clean Inhibit
                viName = "Clean Inhibit";
                debounce = SessionData.DeraggerSetting.MotorProtectionSettings.VirtualCleanInhibit.Debounce.ToString();
                action = "n/a";

                viTable.Rows.Add( viName, debounce, action );

                //Run
                viName = "Run";
                debounce = SessionData.DeraggerSetting.MotorProtectionSettings.VirtualRun.Debounce.ToString();
                action = "n/a";

                viTable.Rows.Add( viName, debounce, action );

                //Reset
                viName = "Reset";
                debounce = SessionData.DeraggerSetting.MotorProtectionSettings.VirtualReset.Debounce.ToString();
                action = "n/a";

                viTable.Rows.Add( viName, debounce, action );

                //External Trip
                viName = "External Trip";
                debounce = SessionData.DeraggerSetting.MotorProtectionSettings.VirtualExternalTrip.Debounce.ToString();
                action = "n/a";

                viTable.Rows.Add( viName, debounce, action );

                //Clean Trigger
                viName = "Clean Trigger";
                debounce = SessionData.DeraggerSetting.MotorProtectionSettings.VirtualCleanTrigger.Debounce.ToString();
                action = "n/a";

                viTable.Rows.Add( viName, debounce, action );

                //Selective Setpoint
                viName = "Selective Setpoint";
                debounce = SessionData.DeraggerSetting.MotorProtectionSettings.VirtualSelectiveSPTrigger.Debounce.ToString();
                action = "n/a";

                viTable.Rows.Add( viName, debounce, action );

                //External Alarm
                viName = "External Alarm";
                debounce = SessionData.DeraggerSetting.MotorProtectionSettings.VirtualExternalAlarmTrigger.Debounce.ToString();
                action = "n/a";

                viTable.Rows.Add( viName, debounce, action );

                //Anti-ragging Inh
                if( LocalAppFiles.branding == LocalAppFiles.Branding.Mivinia )
                {
                    viName = "Anti-Clogging Inhibit";
                }
                else
                {
                    viName = "Anti-Ragging Inhibit";
                }
                debounce = SessionData.DeraggerSetting.MotorProtectionSettings.VirtualAntiRaggingInhibit.Debounce.ToString();
                action = "n/a";

                viTable.Rows.Add( viName, debounce, action );

                //Outflow meter
                viName = "Outflow Meter";
                debounce = SessionData.DeraggerSetting.MotorProtectionSettings.VirtualOutflowMeter.Debounce.ToString();
                action = "n/a";

                viTable.Rows.Add( viName, debounce, action );

                //Periodic Flush Start
                viName = "Periodic Flush Start";
                debounce = SessionData.DeraggerSetting.MotorProtectionSettings.VirtualPeriodicFlush.Debounce.ToString();
                action = "n/a";

                viTable.Rows.Add( viName, debounce, action );
            }
            catch( Exception )
            {
            }

            return viTable;
        }

        /// <summary>
        /// Fills two one-row tables: the Modbus serial link settings and the Modbus timeout
        /// behaviour. Both tables and all their columns exist before the try, so on failure the
        /// caller gets fully shaped, possibly empty tables. The timeout row is built after the
        /// comms row, so a failure in the comms lookups leaves both tables without rows.
        /// </summary>
        private void CreateModbusCommsSettingsTable( out DataTable modbusComms, out DataTable timeoutSettings )
        {
            modbusComms = new DataTable( "Modbus Comms" );
            timeoutSettings = new DataTable( "Timeout Settings" );

            modbusComms.Columns.Add( "Enabled", typeof( string ) );
            modbusComms.Columns.Add( "Baud Rate", typeof( string ) );
            modbusComms.Columns.Add( "Parity", typeof( string ) );
            modbusComms.Columns.Add( "Address", typeof( string ) );
            modbusComms.Columns.Add( "Terminated", typeof( string ) );

            timeoutSettings.Columns.Add( "Enabled", typeof( string ) );
            timeoutSettings.Columns.Add( "Timeout", typeof( string ) );
            timeoutSettings.Columns.Add( "Mode", typeof( string ) );
            timeoutSettings.Columns.Add( "Action", typeof( string ) );
            timeoutSettings.Columns.Add( "Auto Reset", typeof( string ) );

            /*********************************************************/
            /*                      Add Values                       */
            /*********************************************************/

            try
            {
                //Fill 'Modbus Comms' table
                bool enabled = SessionData.DeraggerSetting.CommunicationSettingsValues.ModbusEnable;
                // BaudRate and Parity are indexes, not literal values. They are turned into
                // display text through the EnumData.BaudRates and EnumData.Parity lookups below.
                int baudRate = SessionData.DeraggerSetting.CommunicationSettingsValues.BaudRate;
                int parity = SessionData.DeraggerSetting.CommunicationSettingsValues.Parity;
                // Termination is stored as an int and treated as a flag: any value above 0 prints
                // "Enabled".
                int termination = SessionData.DeraggerSetting.CommunicationSettingsValues.RS485TerminationEnabled;
                int address = SessionData.DeraggerSetting.CommunicationSettingsValues.Address;

                string enabledStr = (enabled) ? "Yes" : "No";
                // If the stored index has no entry in the lookup, this throws. The catch then
                // leaves both tables with no rows.
                string baudRateStr = EnumData.BaudRates[baudRate];
                string parityStr = EnumData.Parity[parity];
                string terminationStr = (termination > 0) ? "Enabled" : "Disabled";
                string addressStr = address.ToString();

                // The arguments are ordered to match the columns, so the address goes before the
                // termination text, even though they were read in the opposite order.
                modbusComms.Rows.Add( enabledStr, baudRateStr, parityStr, addressStr, terminationStr );

                //Fill 'Timeout Settings' table
                int timeout = SessionData.DeraggerSetting.CommunicationSettingsValues.TimeOut;
                bool timeoutEnable = SessionData.DeraggerSetting.CommunicationSettingsValues.TimeoutEnable;
                int timeoutAction = SessionData.DeraggerSetting.CommunicationSettingsValues.ModbusTimeoutTripOrAlarm;
                int autoResetEnable = SessionData.DeraggerSetting.CommunicationSettingsValues.ModbusTimeoutAutoReset;
                int timeoutMode = SessionData.DeraggerSetting.CommunicationSettingsValues.ModbusTimeoutMode;

                string timeoutEnableStr = (timeoutEnable) ? "Yes" : "No";
                // The timeout is printed as stored, followed by " Seconds", with no conversion.
                string timeoutStr = timeout.ToString() + " Seconds";
                // Auto reset and action use the same above-zero test as elsewhere: a positive auto
                // reset prints "Yes", and a positive trip/alarm value prints "Trip".
                string autoResetStr = (autoResetEnable > 0) ? "Yes" : "No";
                string actionStr = (timeoutAction > 0) ? "Trip" : "Alarm";
                // The timeout mode indexes six labels. Modes 0 to 2 are the plain actions, and
                // modes 3 to 5 repeat them with "(Stop)" on a second line, so mode 4 prints "Pump
                // OFF" over "(Stop)". A mode outside 0..5 throws and no timeout row is added.
                string[] timeoutModeStr = new string[6] { "Alarm/Trip", "Pump OFF", "Pump Inhibit", "Alarm/Trip" + Environment.NewLine + "(Stop)", "Pump OFF" + Environment.NewLine + "(Stop)", "Pump Inhibit" + Environment.NewLine + "(Stop)" };

                timeoutSettings.Rows.Add( timeoutEnableStr, timeoutStr, timeoutModeStr[timeoutMode], actionStr, autoResetStr );
            }
            catch( Exception )
            { }
        }

        /// <summary>
        /// Fills two unnamed tables. scalingSettings gets ten rows of input/output min and max, for
        /// the averaged RMS values, frequency and each phase current and voltage. powerSettings
        /// gets twelve rows pairing a power or energy parameter with its divisor text. Both tables
        /// get their columns before the try. Rows are added one by one, so an exception keeps the
        /// rows already added and skips the rest.
        /// </summary>
        private void CreateScalingSettingsTable( out DataTable scalingSettings, out DataTable powerSettings )
        {
            scalingSettings = new DataTable();
            scalingSettings.Columns.Add( "Parameter" + Environment.NewLine, typeof( string ) );
            scalingSettings.Columns.Add( "In Min" + Environment.NewLine, typeof( string ) );
            scalingSettings.Columns.Add( "In Max" + Environment.NewLine, typeof( string ) );
            scalingSettings.Columns.Add( "Out Min" + Environment.NewLine, typeof( string ) );
            scalingSettings.Columns.Add( "Out Max" + Environment.NewLine, typeof( string ) );

            powerSettings = new DataTable();
            powerSettings.Columns.Add( "Parameter" + Environment.NewLine, typeof( string ) );
            powerSettings.Columns.Add( "Divisor" + Environment.NewLine, typeof( string ) );

            try
            {
                // Row labels come from the Scaling string constants, so the report wording matches
                // whatever those constants hold. The four numbers are printed exactly as stored.
                string par = Scaling.SCALE_AV_RMS_CURRENT_PC_STR;
                string inMin = SessionData.DeraggerSetting.ScalingSettings.AverageRMSCurrentPercentScaling.InMin.ToString();
                string inMax = SessionData.DeraggerSetting.ScalingSettings.AverageRMSCurrentPercentScaling.InMax.ToString();
                string outMin = SessionData.DeraggerSetting.ScalingSettings.AverageRMSCurrentPercentScaling.OutMin.ToString();
                string outMax = SessionData.DeraggerSetting.ScalingSettings.AverageRMSCurrentPercentScaling.OutMax.ToString();

                scalingSettings.Rows.Add( par, inMin, inMax, outMin, outMax );

                par = Scaling.SCALE_AV_RMS_VOLTAGE_STR;
                inMin = SessionData.DeraggerSetting.ScalingSettings.AverageRMSVoltageScaling.InMin.ToString();
                inMax = SessionData.DeraggerSetting.ScalingSettings.AverageRMSVoltageScaling.InMax.ToString();
                outMin = SessionData.DeraggerSetting.ScalingSettings.AverageRMSVoltageScaling.OutMin.ToString();
                outMax = SessionData.DeraggerSetting.ScalingSettings.AverageRMSVoltageScaling.OutMax.ToString();

                scalingSettings.Rows.Add( par, inMin, inMax, outMin, outMax );

                par = Scaling.SCALE_AV_RMS_CURRENT_STR;
                inMin = SessionData.DeraggerSetting.ScalingSettings.AverageRmsCurrentScaling.InMin.ToString();
                inMax = SessionData.DeraggerSetting.ScalingSettings.AverageRmsCurrentScaling.InMax.ToString();
                outMin = SessionData.DeraggerSetting.ScalingSettings.AverageRmsCurrentScaling.OutMin.ToString();
                outMax = SessionData.DeraggerSetting.ScalingSettings.AverageRmsCurrentScaling.OutMax.ToString();

                scalingSettings.Rows.Add( par, inMin, inMax, outMin, outMax );

                par = Scaling.SCALE_FREQUENCY_STR;
                inMin = SessionData.DeraggerSetting.ScalingSettings.FrequencyScaling.InMin.ToString();
                inMax = SessionData.DeraggerSetting.ScalingSettings.FrequencyScaling.InMax.ToString();
                outMin = SessionData.DeraggerSetting.ScalingSettings.FrequencyScaling.OutMin.ToString();
                outMax = SessionData.DeraggerSetting.ScalingSettings.FrequencyScaling.OutMax.ToString();

                scalingSettings.Rows.Add( par, inMin, inMax, outMin, outMax );

                par = Scaling.SCALE_CURRENT_PHASE_A_STR;
                inMin = SessionData.DeraggerSetting.ScalingSettings.CurrentPhaseAScaling.InMin.ToString();
                inMax = SessionData.DeraggerSetting.ScalingSettings.CurrentPhaseAScaling.InMax.ToString();
                outMin = SessionData.DeraggerSetting.ScalingSettings.CurrentPhaseAScaling.OutMin.ToString();
                outMax = SessionData.DeraggerSetting.ScalingSettings.CurrentPhaseAScaling.OutMax.ToString();

                scalingSettings.Rows.Add( par, inMin, inMax, outMin, outMax );

                par = Scaling.SCALE_CURRENT_PHASE_B_STR;
                inMin = SessionData.DeraggerSetting.ScalingSettings.CurrentPhaseBScaling.InMin.ToString();
                inMax = SessionData.DeraggerSetting.ScalingSettings.CurrentPhaseBScaling.InMax.ToString();
                outMin = SessionData.DeraggerSetting.ScalingSettings.CurrentPhaseBScaling.OutMin.ToString();
                outMax = SessionData.DeraggerSetting.ScalingSettings.CurrentPhaseBScaling.OutMax.ToString();

                scalingSettings.Rows.Add( par, inMin, inMax, outMin, outMax );

                par = Scaling.SCALE_CURRENT_PHASE_C_STR;
                inMin = SessionData.DeraggerSetting.ScalingSettings.CurrentPhaseCScaling.InMin.ToString();
                inMax = SessionData.DeraggerSetting.ScalingSettings.CurrentPhaseCScaling.InMax.ToString();
                outMin = SessionData.DeraggerSetting.ScalingSettings.CurrentPhaseCScaling.OutMin.ToString();
                outMax = SessionData.DeraggerSetting.ScalingSettings.CurrentPhaseCScaling.OutMax.ToString();

                scalingSettings.Rows.Add( par, inMin, inMax, outMin, outMax );

                par = Scaling.SCALE_VOLTAGE_PHASE_A_STR;
                inMin = SessionData.DeraggerSetting.ScalingSettings.VoltagePhaseAScaling.InMin.ToString();
                inMax = SessionData.DeraggerSetting.ScalingSettings.VoltagePhaseAScaling.InMax.ToString();
                outMin = SessionData.DeraggerSetting.ScalingSettings.VoltagePhaseAScaling.OutMin.ToString();
                outMax = SessionData.DeraggerSetting.ScalingSettings.VoltagePhaseAScaling.OutMax.ToString();

                scalingSettings.Rows.Add( par, inMin, inMax, outMin, outMax );

                par = Scaling.SCALE_VOLTAGE_PHASE_B_STR;
                inMin = SessionData.DeraggerSetting.ScalingSettings.VoltagePhaseBScaling.InMin.ToString();
                inMax = SessionData.DeraggerSetting.ScalingSettings.VoltagePhaseBScaling.InMax.ToString();
                outMin = SessionData.DeraggerSetting.ScalingSettings.VoltagePhaseBScaling.OutMin.ToString();
                outMax = SessionData.DeraggerSetting.ScalingSettings.VoltagePhaseBScaling.OutMax.ToString();

                scalingSettings.Rows.Add( par, inMin, inMax, outMin, outMax );

                par = Scaling.SCALE_VOLTAGE_PHASE_C_STR;
                inMin = SessionData.DeraggerSetting.ScalingSettings.VoltagePhaseCScaling.InMin.ToString();
                inMax = SessionData.DeraggerSetting.ScalingSettings.VoltagePhaseCScaling.InMax.ToString();
                outMin = SessionData.DeraggerSetting.ScalingSettings.VoltagePhaseCScaling.OutMin.ToString();
                outMax = SessionData.DeraggerSetting.ScalingSettings.VoltagePhaseCScaling.OutMax.ToString();

                scalingSettings.Rows.Add( par, inMin, inMax, outMin, outMax );

                par = Scaling.SCALE_TOTAL_APPARENT_POWER_STR;
                // Power rows store only a divisor index, which Scaling.GetDivisorStringFromIndex
                // turns into the displayed divisor text.
                string div = Scaling.GetDivisorStringFromIndex( SessionData.DeraggerSetting.ScalingSettings.ApparentPowerScaling.PowerDivisorIndex );

                powerSettings.Rows.Add( par, div );

                par = Scaling.SCALE_TOTAL_ACTIVE_POWER_STR;
                div = Scaling.GetDivisorStringFromIndex( SessionData.DeraggerSetting.ScalingSettings.ActivePowerScaling.PowerDivisorIndex );

                powerSettings.Rows.Add( par, div );

                // Each phase A, B and C row reads its own per-phase divisor index rather than the
                // total's, so phases can show different divisors.
                par = Scaling.SCALE_TOTAL_ACTIVE_POWER_A_STR;
                div = Scaling.GetDivisorStringFromIndex( SessionData.DeraggerSetting.ScalingSettings.ActivePowerPhaseAScaling.PowerDivisorIndex );

                powerSettings.Rows.Add( par, div );

                par = Scaling.SCALE_TOTAL_ACTIVE_POWER_B_STR;
                div = Scaling.GetDivisorStringFromIndex( SessionData.DeraggerSetting.ScalingSettings.ActivePowerPhaseBScaling.PowerDivisorIndex );

                powerSettings.Rows.Add( par, div );

                par = Scaling.SCALE_TOTAL_ACTIVE_POWER_C_STR;
                div = Scaling.GetDivisorStringFromIndex( SessionData.DeraggerSetting.ScalingSettings.ActivePowerPhaseCScaling.PowerDivisorIndex );

                powerSettings.Rows.Add( par, div );

                par = Scaling.SCALE_TOTAL_APPARENT_POWER_A_STR;
                div = Scaling.GetDivisorStringFromIndex( SessionData.DeraggerSetting.ScalingSettings.ApparentPowerPhaseAScaling.PowerDivisorIndex );

                powerSettings.Rows.Add( par, div );

                par = Scaling.SCALE_TOTAL_APPARENT_POWER_B_STR;
                div = Scaling.GetDivisorStringFromIndex( SessionData.DeraggerSetting.ScalingSettings.ApparentPowerPhaseBScaling.PowerDivisorIndex );

                powerSettings.Rows.Add( par, div );

                par = Scaling.SCALE_TOTAL_APPARENT_POWER_C_STR;
                div = Scaling.GetDivisorStringFromIndex( SessionData.DeraggerSetting.ScalingSettings.ApparentPowerPhaseCScaling.PowerDivisorIndex );

                powerSettings.Rows.Add( par, div );

                par = Scaling.SCALE_TOTAL_REACTIVE_POWER_A_STR;
                div = Scaling.GetDivisorStringFromIndex( SessionData.DeraggerSetting.ScalingSettings.ReactivePowerPhaseAScaling.PowerDivisorIndex );

                powerSettings.Rows.Add( par, div );

                par = Scaling.SCALE_TOTAL_REACTIVE_POWER_B_STR;
                div = Scaling.GetDivisorStringFromIndex( SessionData.DeraggerSetting.ScalingSettings.ReactivePowerPhaseBScaling.PowerDivisorIndex );

                powerSettings.Rows.Add( par, div );

                par = Scaling.SCALE_TOTAL_REACTIVE_POWER_C_STR;
                div = Scaling.GetDivisorStringFromIndex( SessionData.DeraggerSetting.ScalingSettings.ReactivePowerPhaseCScaling.PowerDivisorIndex );

                powerSettings.Rows.Add( par, div );

                par = Scaling.SCALE_ENERGY_LOGGING_STR;
                // Unlike the other rows, the energy logging divisor is read from
                // EnergyEfficiencySettings, not ScalingSettings.
                div = Scaling.GetDivisorStringFromIndex( SessionData.DeraggerSetting.EnergyEfficiencySettings.EnergyDailyLogDivisorIndex );

                powerSettings.Rows.Add( par, div );
            }
            catch( Exception )
            {
            }
        }

        /// <summary>
        /// Builds a one-row table of the periodic reset settings. Each header is split across two
        /// lines with an embedded line break. If reading any setting throws, the table is returned
        /// with its columns and no row.
        /// </summary>
        private DataTable CreatePeriodicResetTable()
        {
            DataTable prTable = new DataTable( "Periodic Reset Settings" );

            prTable.Columns.Add( "Enabled" + Environment.NewLine, typeof( string ) );
            prTable.Columns.Add( "First reset" + Environment.NewLine + "delay (s)", typeof( string ) );
            prTable.Columns.Add( "Time between" + Environment.NewLine + "attempts (s)", typeof( string ) );
            prTable.Columns.Add( "Max attempts in" + Environment.NewLine + "time window", typeof( string ) );
            prTable.Columns.Add( "Reset time" + Environment.NewLine + "window (s)", typeof( string ) );

            try
            {
                // The enable flag is an int, and any value above 0 prints "Yes". The delay,
                // period, attempt count and time window are printed as stored, with no unit
                // conversion.
                string PeriodicResetEnable = (SessionData.DeraggerSetting.PeriodicResetSettings.PeriodicResetEnable > 0) ? "Yes" : "No";
                string PeriodicResetDelay = SessionData.DeraggerSetting.PeriodicResetSettings.PeriodicResetDelay.ToString();
                string PeriodicResetTime = SessionData.DeraggerSetting.PeriodicResetSettings.PeriodicResetPeriod.ToString();
                string PeriodicResetAttempts = SessionData.DeraggerSetting.PeriodicResetSettings.PeriodicResetAttempts.ToString();
                string PeriodicResetTimeframeLength = SessionData.DeraggerSetting.PeriodicResetSettings.PeriodicResetTimeFrameLength.ToString();

                // The values are passed in the same order as the five columns: enable, first
                // delay, period, attempts, window length.
                prTable.Rows.Add( PeriodicResetEnable, PeriodicResetDelay, PeriodicResetTime, PeriodicResetAttempts, PeriodicResetTimeframeLength );
            }
            catch( Exception )
            {
            }

            return prTable;
        }
    }
}
