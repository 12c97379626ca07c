/*
 * Shows and edits the commissioning test record held in
 * SessionData.DeraggerSetting.DeraggerTestDocumentation inside a host panel. The record has text
 * fields, a test date and a checklist grid whose rows depend on the device ID and usage given to
 * the constructor. On load, the checklist collection is rebuilt from the stored values and
 * excluded items are marked not applicable. The text fields and date are then filled, and one grid
 * row is added per check, with the check object kept in the row's Tag. Edits go straight back into
 * the session record: each text or date change overwrites its field, and each checkbox toggle
 * calls the row's check object, which writes the checked or not-checked text. A completion event
 * from a session-wide background worker reloads the fields after a RefreshScreenRequest, and that
 * subscription is removed in Dispose, which runs when the control is taken off its parent.
 */
using PrinoZa;
using DeraggerSoftware.Classes;
using DeraggerSoftware.UserControls.Dialogs;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using PrinoZa.DeviceUtils;

namespace DeraggerSoftware
{
    public partial class TestDocument : UserControl
    {
        #region CommCheck Classes

        /// <summary>
        /// Base for one checklist row. The title is both the grid's first-column text and the
        /// collection key, Checked seeds the checkbox, and each subclass maps a toggle onto one
        /// field of the session record.
        /// </summary>
        private abstract class CommissioningCheck
        {
            /// <summary>
            /// Used as the key in CommissionCheckCollection, so titles must stay distinct; a
            /// duplicate would make Dictionary.Add throw inside InitCommissioningCheckCollection.
            /// </summary>
            public string CheckTitle { get; set; }
            /// <summary>
            /// Read only when the grid row is created. Toggling the checkbox writes to the session
            /// record through UpdateCheckedStatus and leaves this value as constructed.
            /// </summary>
            public bool Checked { get; set; }
            /// <summary>
            /// A false value hides the row in InitializeCommissioningCheckDGV, but the row is still
            /// added to the grid and the check stays in the collection.
            /// </summary>
            public bool Visible = true;
            /// <summary>
            /// When true, InitializeCommissioningCheckDGV makes the row's checkbox cell read-only.
            /// </summary>
            public bool ReadOnly;
            public string Tooltip = string.Empty;
            /// <summary>
            /// Called from ProcessDGVActions with the new checkbox value; the overrides below store
            /// CHECKED_TEXT for true and NOT_CHECKED_TEXT for false.
            /// </summary>
            public abstract void UpdateCheckedStatus(bool isChecked);
        }

        /// <summary>
        /// Every subclass follows this pattern: the constructor sets the title constant and the
        /// initial state, and the override writes one named field of DeraggerTestDocumentation.
        /// </summary>
        private class WetWellDimensionsVerified : CommissioningCheck
        {
            public WetWellDimensionsVerified(bool _checked)
            {
                CheckTitle = WET_WELL_DIMENSIONS_TEXT;
                Checked = _checked;
            }

            public override void UpdateCheckedStatus(bool isChecked)
            {
                // The field holds text rather than a bool, so its stored value is CHECKED_TEXT,
                // NOT_CHECKED_TEXT, or NOT_APPLICABLE when the check is excluded for the device.
                SessionData.DeraggerSetting.DeraggerTestDocumentation.WetWellDimensionsVerified = isChecked ? DeraggerInformation.CHECKED_TEXT : DeraggerInformation.NOT_CHECKED_TEXT;
            }
        }

        private class LevelInstrumentCalibrated : CommissioningCheck
        {
            public LevelInstrumentCalibrated(bool _checked)
            {
                CheckTitle = LEVEL_INSTRUMENT_CALIBRATED_TEXT;
                Checked = _checked;
            }

            public override void UpdateCheckedStatus(bool isChecked)
            {
                SessionData.DeraggerSetting.DeraggerTestDocumentation.LevelInstrumentCalibrated = isChecked ? DeraggerInformation.CHECKED_TEXT : DeraggerInformation.NOT_CHECKED_TEXT;
            }
        }

        private class FlowInstrumentCalibrated : CommissioningCheck
        {
            public FlowInstrumentCalibrated(bool _checked)
            {
                CheckTitle = FLOW_INSTRUMENT_CALIBRATED_TEXT;
                Checked = _checked;
            }

            public override void UpdateCheckedStatus(bool isChecked)
            {
                SessionData.DeraggerSetting.DeraggerTestDocumentation.FlowInstrumentCalibrated = isChecked ? DeraggerInformation.CHECKED_TEXT : DeraggerInformation.NOT_CHECKED_TEXT;
            }
        }

        private class MotorProtectionSetup : CommissioningCheck
        {
            public MotorProtectionSetup(bool _checked)
            {
                CheckTitle = MOTOR_PROTECTION_SETUP_TEXT;
                Checked = _checked;
            }

            public override void UpdateCheckedStatus(bool isChecked)
            {
                SessionData.DeraggerSetting.DeraggerTestDocumentation.MotorProtectionSetup = isChecked ? DeraggerInformation.CHECKED_TEXT : DeraggerInformation.NOT_CHECKED_TEXT;
            }
        }

        private class InputsAndOutputsTested : CommissioningCheck
        {
            public InputsAndOutputsTested(bool _checked)
            {
                CheckTitle = INPUTS_OUTPUTS_TESTED_TEXT;
                Checked = _checked;
            }

            public override void UpdateCheckedStatus(bool isChecked)
            {
                SessionData.DeraggerSetting.DeraggerTestDocumentation.InputsAndOutputsTested = isChecked ? DeraggerInformation.CHECKED_TEXT : DeraggerInformation.NOT_CHECKED_TEXT;
            }
        }

        private class PumpLiftedAndCleaned : CommissioningCheck
        {
            public PumpLiftedAndCleaned(bool _checked)
            {
                CheckTitle = PUMP_LIFTED_AND_CLEANED_TEXT;
                Checked = _checked;
            }

            public override void UpdateCheckedStatus(bool isChecked)
            {
                SessionData.DeraggerSetting.DeraggerTestDocumentation.PumpLiftedAndCleaned = isChecked ? DeraggerInformation.CHECKED_TEXT : DeraggerInformation.NOT_CHECKED_TEXT;
            }
        }

        private class DryWellProtectionTested : CommissioningCheck
        {
            public DryWellProtectionTested(bool _checked)
            {
                CheckTitle = DRY_WELL_PROTECTION_TESTED_TEXT;
                Checked = _checked;
            }

            public override void UpdateCheckedStatus(bool isChecked)
            {
                SessionData.DeraggerSetting.DeraggerTestDocumentation.DryWellProtectionTested = isChecked ? DeraggerInformation.CHECKED_TEXT : DeraggerInformation.NOT_CHECKED_TEXT;
            }
        }

        private class AntiRaggingSetup : CommissioningCheck
        {
            public AntiRaggingSetup(bool _checked)
            {
                CheckTitle = ANTI_RAGGING_SETUP_TEXT;
                Checked = _checked;
            }

            public override void UpdateCheckedStatus(bool isChecked)
            {
                SessionData.DeraggerSetting.DeraggerTestDocumentation.AntiRaggingSetup = isChecked ? DeraggerInformation.CHECKED_TEXT : DeraggerInformation.NOT_CHECKED_TEXT;
            }
        }

        private class WetWellCleanSetAndTested : CommissioningCheck
        {
            public WetWellCleanSetAndTested(bool _checked)
            {
                CheckTitle = WETWELLCLEAN_TEXT;
                Checked = _checked;
            }

            public override void UpdateCheckedStatus(bool isChecked)
            {
                SessionData.DeraggerSetting.DeraggerTestDocumentation.WetWellCleanSetAndTested = isChecked ? DeraggerInformation.CHECKED_TEXT : DeraggerInformation.NOT_CHECKED_TEXT;
            }
        }

        private class SetpointCleanTested : CommissioningCheck
        {
            public SetpointCleanTested(bool _checked)
            {
                CheckTitle = SETPOINTCLEAN_TEXT;
                Checked = _checked;
            }

            public override void UpdateCheckedStatus(bool isChecked)
            {
                // The class and field names differ here: this check is stored in
                // CurrentSetPointCleanTested.
                SessionData.DeraggerSetting.DeraggerTestDocumentation.CurrentSetPointCleanTested = isChecked ? DeraggerInformation.CHECKED_TEXT : DeraggerInformation.NOT_CHECKED_TEXT;
            }
        }

        private class HandAndAutoTested : CommissioningCheck
        {
            public HandAndAutoTested(bool _checked)
            {
                CheckTitle = HANDANDAUTO_TEXT;
                Checked = _checked;
            }

            public override void UpdateCheckedStatus(bool isChecked)
            {
                // Stored in PumpHandAutoTested.
                SessionData.DeraggerSetting.DeraggerTestDocumentation.PumpHandAutoTested = isChecked ? DeraggerInformation.CHECKED_TEXT : DeraggerInformation.NOT_CHECKED_TEXT;
            }
        }

        private class CleanOnStartTested : CommissioningCheck
        {
            public CleanOnStartTested(bool _checked)
            {
                CheckTitle = CLEANONSTART_TEXT;
                Checked = _checked;
            }

            public override void UpdateCheckedStatus(bool isChecked)
            {
                SessionData.DeraggerSetting.DeraggerTestDocumentation.CleanOnStartTested = isChecked ? DeraggerInformation.CHECKED_TEXT : DeraggerInformation.NOT_CHECKED_TEXT;
            }
        }

        private class CheckPumpAfterClean : CommissioningCheck
        {
            public CheckPumpAfterClean(bool _checked)
            {
                CheckTitle = CHECKPUMPAFTERCLEAN_TEXT;
                Checked = _checked;
            }

            public override void UpdateCheckedStatus(bool isChecked)
            {
                // Stored in PumpEfficiencyAfterCleanTested.
                SessionData.DeraggerSetting.DeraggerTestDocumentation.PumpEfficiencyAfterCleanTested = isChecked ? DeraggerInformation.CHECKED_TEXT : DeraggerInformation.NOT_CHECKED_TEXT;
            }
        }

        private class CheckUndercurrentTrip : CommissioningCheck
        {
            public CheckUndercurrentTrip(bool _checked)
            {
                CheckTitle = UNDERCURRENTTRIP_TEXT;
                Checked = _checked;
            }

            /// <summary>
            /// Writes MotorTripOn10PercentFLC, which InitCommissioningCheckCollection sets to
            /// checked directly without building a row for it.
            /// </summary>
            public override void UpdateCheckedStatus(bool isChecked)
            {
                SessionData.DeraggerSetting.DeraggerTestDocumentation.MotorTripOn10PercentFLC = isChecked ? DeraggerInformation.CHECKED_TEXT : DeraggerInformation.NOT_CHECKED_TEXT;
            }
        }

        private class CheckPanelReset : CommissioningCheck
        {
            public CheckPanelReset(bool _checked)
            {
                CheckTitle = CHECK_RESET_TEXT;
                Checked = _checked;
            }

            public override void UpdateCheckedStatus(bool isChecked)
            {
                // Stored in PanelResetTested.
                SessionData.DeraggerSetting.DeraggerTestDocumentation.PanelResetTested = isChecked ? DeraggerInformation.CHECKED_TEXT : DeraggerInformation.NOT_CHECKED_TEXT;
            }
        }

        private class CheckLampsTested : CommissioningCheck
        {
            public CheckLampsTested(bool _checked)
            {
                CheckTitle = CHECK_LAMPS_TEXT;
                Checked = _checked;
            }

            public override void UpdateCheckedStatus(bool isChecked)
            {
                // Stored in LampIndicationsTested.
                SessionData.DeraggerSetting.DeraggerTestDocumentation.LampIndicationsTested = isChecked ? DeraggerInformation.CHECKED_TEXT : DeraggerInformation.NOT_CHECKED_TEXT;
            }
        }

        private class OperatorTraining : CommissioningCheck
        {
            public OperatorTraining(bool _checked)
            {
                CheckTitle = OPERATOR_TRAINING_TEXT;
                Checked = _checked;
            }

            public override void UpdateCheckedStatus(bool isChecked)
            {
                // Stored in OperatorPresentForTraining.
                SessionData.DeraggerSetting.DeraggerTestDocumentation.OperatorPresentForTraining = isChecked ? DeraggerInformation.CHECKED_TEXT : DeraggerInformation.NOT_CHECKED_TEXT;
            }
        }

        private class CurrentSensorOrientationChecked : CommissioningCheck
        {
            public CurrentSensorOrientationChecked(bool _checked)
            {
                CheckTitle = CT_ORIENTATION_TEXT;
                Checked = _checked;
                // Sets ReadOnly to false explicitly, so this row's checkbox stays editable in the
                // grid.
                ReadOnly = false;
            }

            public override void UpdateCheckedStatus(bool isChecked)
            {
                SessionData.DeraggerSetting.DeraggerTestDocumentation.CurrentSensorOrientationChecked = isChecked ? DeraggerInformation.CHECKED_TEXT : DeraggerInformation.NOT_CHECKED_TEXT;
            }
        }

        private class ProcessLevelsConfirmed : CommissioningCheck
        {
            public ProcessLevelsConfirmed(bool _checked)
            {
                CheckTitle = PROCESS_LEVELS_CONFIRMED_TEXT;
                Checked = _checked;
            }

            public override void UpdateCheckedStatus(bool isChecked)
            {
                SessionData.DeraggerSetting.DeraggerTestDocumentation.ProcessLevelsConfirmed = isChecked ? DeraggerInformation.CHECKED_TEXT : DeraggerInformation.NOT_CHECKED_TEXT;
            }
        }

        private class RalvoRaConfigurationSent : CommissioningCheck
        {
            public RalvoRaConfigurationSent(bool _checked)
            {
                CheckTitle = RALVORA_CONFIGURATION_SENT_TEXT;
                Checked = _checked;
            }

            public override void UpdateCheckedStatus(bool isChecked)
            {
                SessionData.DeraggerSetting.DeraggerTestDocumentation.RalvoRaConfigurationSent = isChecked ? DeraggerInformation.CHECKED_TEXT : DeraggerInformation.NOT_CHECKED_TEXT;
            }
        }

        private class GPSCoordinatesConfirmed : CommissioningCheck
        {
            public GPSCoordinatesConfirmed(bool _checked)
            {
                CheckTitle = GPS_COORDINATES_CONFIRMED_TEXT;
                Checked = _checked;
            }

            public override void UpdateCheckedStatus(bool isChecked)
            {
                SessionData.DeraggerSetting.DeraggerTestDocumentation.GPSCoordinatesConfirmed = isChecked ? DeraggerInformation.CHECKED_TEXT : DeraggerInformation.NOT_CHECKED_TEXT;
            }
        }

        #endregion // CommCheck Classes

        /// <summary>
        /// Grid text for each check. These strings are also the collection keys, so each must stay
        /// unique, and changing one changes the row text the user sees.
        /// </summary>
        private const string WETWELLCLEAN_TEXT = "Wet well clean set up and tested.";
        private const string SETPOINTCLEAN_TEXT = "Reduce SP below pump current. Ensure clean.";
        private const string HANDANDAUTO_TEXT = "Run pump in hand & auto. Check operation.";
        private const string CLEANONSTART_TEXT = "Clean on start. Check operation.";
        private const string CHECKPUMPAFTERCLEAN_TEXT = "Check pump is running efficiently after clean.";
        private const string UNDERCURRENTTRIP_TEXT = "Reduce FLC to 10% of actual FLC.Ensure trip.";
        private const string CHECK_RESET_TEXT = "Test Reset Circuitry including periodic reset.";
        private const string CHECK_LAMPS_TEXT = "Ensure all lamp indications are correct.";
        private const string OPERATOR_TRAINING_TEXT = "Operator present for training.";
        private const string WET_WELL_DIMENSIONS_TEXT = "Wet well dimensions verified.";
        private const string LEVEL_INSTRUMENT_CALIBRATED_TEXT = "Level instrument calibrated.";
        private const string FLOW_INSTRUMENT_CALIBRATED_TEXT = "Flow instrument calibrated.";
        private const string MOTOR_PROTECTION_SETUP_TEXT = "Motor protection set up.";
        private const string INPUTS_OUTPUTS_TESTED_TEXT = "Inputs and outputs tested.";
        private const string PUMP_LIFTED_AND_CLEANED_TEXT = "Pump lifted and cleaned.";
        private const string DRY_WELL_PROTECTION_TESTED_TEXT = "Dry well protection tested.";
        private const string ANTI_RAGGING_SETUP_TEXT = "Anti-ragging set up, tested and enabled.";
        private const string CT_ORIENTATION_TEXT = "Current sensor orientation correct and tested.";
        private const string PROCESS_LEVELS_CONFIRMED_TEXT = "Process levels confirmed.";
        private const string RALVORA_CONFIGURATION_SENT_TEXT = "RalvoRa configuration sent.";
        private const string GPS_COORDINATES_CONFIRMED_TEXT = "GPS coordinates confirmed.";
        /// <summary>
        /// Static, so it is shared by every TestDocument instance and is cleared and refilled on
        /// each Load. Each instance builds its grid from whatever the most recent Load put here.
        /// </summary>
        private static Dictionary<string, CommissioningCheck> CommissionCheckCollection = new Dictionary<string, CommissioningCheck>();
        /// <summary>
        /// Kept so that Dispose can detach the same delegate from the session-wide worker.
        /// </summary>
        private RunWorkerCompletedEventHandler completionHandler;
        private Panel _panel { get; set; }
        // Modal.
        private static DeviceID _deviceID { get; set; }
        /// <summary>
        /// Both device fields are static and set by each constructor call, so the last constructed
        /// instance decides which checks InitCommissioningCheckCollection includes.
        /// </summary>
        private static DeviceUsage _deviceUsage { get; set; }
        /// <summary>
        /// Decides in TestDocument_Load whether the Save Documentation button is shown.
        /// </summary>
        private bool IsToolStripActivated { get; set; }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="panel">The host panel.</param>
        public TestDocument(Panel panel, bool isToolStrip = true, DeviceID deviceId = DeviceID.Deragger, DeviceUsage deviceUsage = DeviceUsage.Dragger)
        {
            // Must run first, so that the designer-created controls exist before they are
            // positioned and used.
            InitializeComponent();
            PrinoZa.DisplayUtils.DisplayUtils.PositionContainer(groupBoxTestDoc, this, "", "15");

            // Modal.
            _deviceID = deviceId;
            // Set before Load, where the static InitCommissioningCheckCollection reads them to
            // choose the checks.
            _deviceUsage = deviceUsage;
            _panel = panel;
            IsToolStripActivated = isToolStrip;

            // Event handlers.
            completionHandler = new RunWorkerCompletedEventHandler(CommsCompletionHandler);
            // The worker lives in SessionData and outlives this control, so this subscription
            // keeps the control reachable until Dispose removes it.
            SessionData.DeraggerCommsManagerBGW.RunWorkerCompleted += completionHandler;
        }

        /// <summary>
        /// Executes when the control is loaded.
        /// </summary>
        private void TestDocument_Load(object sender, EventArgs e)
        {
            // Action buttons.
            if (IsToolStripActivated)
            {
                // The designer starts the button hidden; it is shown only when the control was
                // created with isToolStrip true, which is the default.
                buttonSaveDocs.Visible = true;
            }
            else
            {
                buttonSaveDocs.Visible = false;
            }

            // Order matters: the collection must be rebuilt before InitializeCommissioningCheckDGV
            // reads it, and LoadInitialValues runs in between to fill the text fields and the
            // date.
            InitCommissioningCheckCollection();
            LoadInitialValues();
            // Rows are appended to the grid rather than replacing it, so this relies on Load
            // running once per instance on an empty grid.
            InitializeCommissioningCheckDGV();
        }

        /// <summary>
        /// Rebuilds the shared check list from the stored documentation. Each optional check is
        /// either added, with its checkbox seeded from whether the stored field equals
        /// CHECKED_TEXT, or left out with its field set to NOT_APPLICABLE, so excluded items are
        /// recorded instead of keeping an old value. For the default Deragger with Dragger usage,
        /// all 17 non-telemetry checks are added. For Pressure with Dragger usage only 10 are: wet
        /// well dimensions, level, flow, motor protection, inputs and outputs, hand and auto, panel
        /// reset, lamps, operator training and sensor orientation.
        /// </summary>
        private static void InitCommissioningCheckCollection()
        {
            // Any exception, such as a null stored field on which Equals is called, ends the
            // rebuild. The catch leaves the collection holding only the checks added before the
            // failure and skips the remaining NOT_APPLICABLE writes.
            try
            {
                // Clearing first stops Add from meeting titles left over from an earlier Load,
                // which would throw.
                CommissionCheckCollection.Clear();

                /*
                 * Wet well dimensions verified.
                 */
                if (_deviceID != DeviceID.SmartDP && _deviceUsage != DeviceUsage.Monitoring && _deviceID != DeviceID.NERO)
                {
                    // Any stored value other than exactly CHECKED_TEXT, including NOT_APPLICABLE
                    // left from another device, seeds the checkbox unticked.
                    var wwDimesionsVerifiedCheck = new WetWellDimensionsVerified
                        (SessionData.DeraggerSetting.DeraggerTestDocumentation.WetWellDimensionsVerified.Equals(DeraggerInformation.CHECKED_TEXT) ? true : false);

                    CommissionCheckCollection.Add(wwDimesionsVerifiedCheck.CheckTitle, wwDimesionsVerifiedCheck);
                }
                else
                {
                    // Writing NOT_APPLICABLE here overwrites any checked result already stored for
                    // this field.
                    SessionData.DeraggerSetting.DeraggerTestDocumentation.WetWellDimensionsVerified = DeraggerInformation.NOT_APPLICABLE;
                }

                /*
                 * Level instrument calibrated.
                 * 
                 * Remove for Pressure Scissors.
                 */
                if (_deviceID != DeviceID.SmartDP && _deviceUsage != DeviceUsage.Monitoring && _deviceID != DeviceID.NERO)
                {
                    var liCalibratedCheck = new LevelInstrumentCalibrated
                        (SessionData.DeraggerSetting.DeraggerTestDocumentation.LevelInstrumentCalibrated.Equals(DeraggerInformation.CHECKED_TEXT) ? true : false);

                    CommissionCheckCollection.Add(liCalibratedCheck.CheckTitle, liCalibratedCheck);
                }
                else
                {
                    SessionData.DeraggerSetting.DeraggerTestDocumentation.LevelInstrumentCalibrated = DeraggerInformation.NOT_APPLICABLE;
                }

                /*
                 * Flow instrument calibrated.
                 * 
                 * Remove for Pressure Scissors.
                 */
                if (_deviceID != DeviceID.SmartDP && _deviceUsage != DeviceUsage.Monitoring && _deviceID != DeviceID.NERO)
                {
                    var fiCalibratedCheck = new FlowInstrumentCalibrated
                        (SessionData.DeraggerSetting.DeraggerTestDocumentation.FlowInstrumentCalibrated.Equals(DeraggerInformation.CHECKED_TEXT) ? true : false);

                    CommissionCheckCollection.Add(fiCalibratedCheck.CheckTitle, fiCalibratedCheck);
                }
                else
                {
                    SessionData.DeraggerSetting.DeraggerTestDocumentation.FlowInstrumentCalibrated = DeraggerInformation.NOT_APPLICABLE;
                }

                /*
                 * Motor protection set up.
                 * 
                 * Remove for Monitoring.
                 */
                if (_deviceUsage != DeviceUsage.Monitoring)
                {
                    // Motor protection depends only on the usage, so SmartDP and NERO devices keep
                    // this row unless their usage is Monitoring.
                    var mpSetupCheck = new MotorProtectionSetup
                        (SessionData.DeraggerSetting.DeraggerTestDocumentation.MotorProtectionSetup.Equals(DeraggerInformation.CHECKED_TEXT) ? true : false);

                    CommissionCheckCollection.Add(mpSetupCheck.CheckTitle, mpSetupCheck);
                }
                else
                {
                    SessionData.DeraggerSetting.DeraggerTestDocumentation.MotorProtectionSetup = DeraggerInformation.NOT_APPLICABLE;
                }

                /*
                 * Inputs and outputs tested.
                 * 
                 */
                var ioTestedCheck = new InputsAndOutputsTested
                        (SessionData.DeraggerSetting.DeraggerTestDocumentation.InputsAndOutputsTested.Equals(DeraggerInformation.CHECKED_TEXT) ? true : false);

                // Added for every device and usage; this field has no NOT_APPLICABLE branch.
                CommissionCheckCollection.Add(ioTestedCheck.CheckTitle, ioTestedCheck);

                /*
                 * Pump lifted and cleaned.
                 * 
                 * Remove for Pressure.
                 */
                if (_deviceID != DeviceID.Pressure)
                {
                    // Only the Pressure device ID drops this check; usage plays no part.
                    var pumpLiftedCheck = new PumpLiftedAndCleaned
                        (SessionData.DeraggerSetting.DeraggerTestDocumentation.PumpLiftedAndCleaned.Equals(DeraggerInformation.CHECKED_TEXT) ? true : false);

                    CommissionCheckCollection.Add(pumpLiftedCheck.CheckTitle, pumpLiftedCheck);
                }
                else
                {
                    SessionData.DeraggerSetting.DeraggerTestDocumentation.PumpLiftedAndCleaned = DeraggerInformation.NOT_APPLICABLE;
                }

                /*
                 * Check dry well protection.
                 * 
                 * Remove for Pressure, Monitoring and Pressure Scissors.
                 */
                if (_deviceID != DeviceID.Pressure && _deviceID != DeviceID.SmartDP && _deviceUsage != DeviceUsage.Monitoring && _deviceID != DeviceID.NERO)
                {
                    // Excluded for Pressure, SmartDP, NERO or Monitoring usage, a wider set than
                    // the wet-well checks above, which keep Pressure.
                    var dryWellCheck = new DryWellProtectionTested
                        (SessionData.DeraggerSetting.DeraggerTestDocumentation.DryWellProtectionTested.Equals(DeraggerInformation.CHECKED_TEXT) ? true : false);

                    CommissionCheckCollection.Add(dryWellCheck.CheckTitle, dryWellCheck);
                }
                else
                {
                    SessionData.DeraggerSetting.DeraggerTestDocumentation.DryWellProtectionTested = DeraggerInformation.NOT_APPLICABLE;
                }

                /*
                 * Check anti ragging.
                 * 
                 * Removed for Pressure.
                 */
                if (_deviceID != DeviceID.Pressure)
                {
                    var antiRaggingCheck = new AntiRaggingSetup
                        (SessionData.DeraggerSetting.DeraggerTestDocumentation.AntiRaggingSetup.Equals(DeraggerInformation.CHECKED_TEXT) ? true : false);

                    CommissionCheckCollection.Add(antiRaggingCheck.CheckTitle, antiRaggingCheck);
                }
                else
                {
                    SessionData.DeraggerSetting.DeraggerTestDocumentation.AntiRaggingSetup = DeraggerInformation.NOT_APPLICABLE;
                }

                /*
                 * Check wet well clean set and tested.
                 * 
                 * Remove for Pressure, Pressure Scissors and Monitoring.
                 */
                if (_deviceID != DeviceID.Pressure && _deviceID != DeviceID.SmartDP && _deviceUsage != DeviceUsage.Monitoring && _deviceID != DeviceID.NERO)
                {
                    var wwCleanTestedCheck = new WetWellCleanSetAndTested
                        (SessionData.DeraggerSetting.DeraggerTestDocumentation.WetWellCleanSetAndTested.Equals(DeraggerInformation.CHECKED_TEXT) ? true : false);

                    CommissionCheckCollection.Add(wwCleanTestedCheck.CheckTitle, wwCleanTestedCheck);
                }
                else
                {
                    SessionData.DeraggerSetting.DeraggerTestDocumentation.WetWellCleanSetAndTested = DeraggerInformation.NOT_APPLICABLE;
                }

                /*
                 * Check hand and auto tested.
                 * 
                 * Remove for Monitoring.
                 */
                if (_deviceUsage != DeviceUsage.Monitoring)
                {
                    // Hand and auto depends only on usage: Monitoring removes it whatever the
                    // device ID.
                    var handAndAutoCheck = new HandAndAutoTested
                        (SessionData.DeraggerSetting.DeraggerTestDocumentation.PumpHandAutoTested.Equals(DeraggerInformation.CHECKED_TEXT) ? true : false);

                    CommissionCheckCollection.Add(handAndAutoCheck.CheckTitle, handAndAutoCheck);
                }
                else
                {
                    SessionData.DeraggerSetting.DeraggerTestDocumentation.PumpHandAutoTested = DeraggerInformation.NOT_APPLICABLE;

                }

                /*
                 * Check setpoint clean tested.
                 * 
                 * Remove for Pressure.
                 */
                if (_deviceID != DeviceID.Pressure)
                {
                    // This check and the next two share one rule: each is present for every device
                    // ID except Pressure, regardless of usage.
                    var pumpCleanTestedCheck = new SetpointCleanTested
                        (SessionData.DeraggerSetting.DeraggerTestDocumentation.CurrentSetPointCleanTested.Equals(DeraggerInformation.CHECKED_TEXT) ? true : false);

                    CommissionCheckCollection.Add(pumpCleanTestedCheck.CheckTitle, pumpCleanTestedCheck);
                }
                else
                {
                    SessionData.DeraggerSetting.DeraggerTestDocumentation.CurrentSetPointCleanTested = DeraggerInformation.NOT_APPLICABLE;
                }

                /*
                 * Check clean on start tested.
                 * 
                 * Removed for Pressure.
                 */
                if (_deviceID != DeviceID.Pressure)
                {
                    var cleanOnStartCheck = new CleanOnStartTested
                        (SessionData.DeraggerSetting.DeraggerTestDocumentation.CleanOnStartTested.Equals(DeraggerInformation.CHECKED_TEXT) ? true : false);

                    CommissionCheckCollection.Add(cleanOnStartCheck.CheckTitle, cleanOnStartCheck);
                }
                else
                {
                    SessionData.DeraggerSetting.DeraggerTestDocumentation.CleanOnStartTested = DeraggerInformation.NOT_APPLICABLE;
                }

                /*
                 * Check pump after clean.
                 * 
                 * Remove for Pressure.
                 */
                if (_deviceID != DeviceID.Pressure)
                {
                    var checkPumpCheck = new CheckPumpAfterClean
                        (SessionData.DeraggerSetting.DeraggerTestDocumentation.PumpEfficiencyAfterCleanTested.Equals(DeraggerInformation.CHECKED_TEXT) ? true : false);

                    CommissionCheckCollection.Add(checkPumpCheck.CheckTitle, checkPumpCheck);
                }
                else
                {
                    SessionData.DeraggerSetting.DeraggerTestDocumentation.PumpEfficiencyAfterCleanTested = DeraggerInformation.NOT_APPLICABLE;
                }

                /*
                 * Check panel reset tested.
                 * 
                 * Remove for Monitoring.
                 */
                if (_deviceUsage != DeviceUsage.Monitoring)
                {
                    // Like motor protection and hand and auto, this is excluded only for
                    // Monitoring usage.
                    var panelResetCheck = new CheckPanelReset
                        (SessionData.DeraggerSetting.DeraggerTestDocumentation.PanelResetTested.Equals(DeraggerInformation.CHECKED_TEXT) ? true : false);

                    CommissionCheckCollection.Add(panelResetCheck.CheckTitle, panelResetCheck);
                }
                else
                {
                    SessionData.DeraggerSetting.DeraggerTestDocumentation.PanelResetTested = DeraggerInformation.NOT_APPLICABLE;
                }

                /*
                 * Check lamp indications tested.
                 * 
                 */
                var lampsCheck = new CheckLampsTested
                    (SessionData.DeraggerSetting.DeraggerTestDocumentation.LampIndicationsTested.Equals(DeraggerInformation.CHECKED_TEXT) ? true : false);

                // Lamp indications and operator training are added whatever the device ID or
                // usage.
                CommissionCheckCollection.Add(lampsCheck.CheckTitle, lampsCheck);

                /*
                 * Check operator present for training.
                 * 
                 */
                var operTrainingCheck = new OperatorTraining
                    (SessionData.DeraggerSetting.DeraggerTestDocumentation.OperatorPresentForTraining.Equals(DeraggerInformation.CHECKED_TEXT) ? true : false);

                CommissionCheckCollection.Add(operTrainingCheck.CheckTitle, operTrainingCheck);

                /*
                 * Check undercurrent trip.
                 * 
                 * Automatically enable.
                 */
                SessionData.DeraggerSetting.DeraggerTestDocumentation.MotorTripOn10PercentFLC = DeraggerInformation.CHECKED_TEXT;

                /*
                 * Check current sensor orientation tested.
                 */
                var ctOrientationCheck = new CurrentSensorOrientationChecked
                    (SessionData.DeraggerSetting.DeraggerTestDocumentation.CurrentSensorOrientationChecked.Equals(DeraggerInformation.CHECKED_TEXT) ? true : false);

                // Add to the check collection.
                CommissionCheckCollection.Add(ctOrientationCheck.CheckTitle, ctOrientationCheck);

                // By this point the undercurrent-trip field has been forced to CHECKED_TEXT
                // without any grid row, and the sensor orientation check has been added for every
                // device. The three checks in this branch appear only for Telemetry usage, so a
                // Telemetry Deragger gets 20 rows instead of 17. For any other usage, their fields
                // are set to NOT_APPLICABLE instead.
                if (_deviceUsage == DeviceUsage.Telemetry)
                {
                    /*
                     * Check that the process levels were confirmed.
                     */
                    var processLevelsCheck = new ProcessLevelsConfirmed
                        (SessionData.DeraggerSetting.DeraggerTestDocumentation.ProcessLevelsConfirmed.Equals(DeraggerInformation.CHECKED_TEXT) ? true : false);

                    CommissionCheckCollection.Add(processLevelsCheck.CheckTitle, processLevelsCheck);

                    /*
                     * Check if RalvoRa configuration has been sent.
                     */
                    var ralvoRaConfigurationCheck = new RalvoRaConfigurationSent
                        (SessionData.DeraggerSetting.DeraggerTestDocumentation.RalvoRaConfigurationSent.Equals(DeraggerInformation.CHECKED_TEXT) ? true : false);

                    CommissionCheckCollection.Add(ralvoRaConfigurationCheck.CheckTitle, ralvoRaConfigurationCheck);

                    /*
                     * Check that GPS coordinates have been confirmed.
                     * 
                     */
                    var gpsCoordinatesCheck = new GPSCoordinatesConfirmed
                        (SessionData.DeraggerSetting.DeraggerTestDocumentation.GPSCoordinatesConfirmed.Equals(DeraggerInformation.CHECKED_TEXT) ? true : false);

                    CommissionCheckCollection.Add(gpsCoordinatesCheck.CheckTitle, gpsCoordinatesCheck);
                }
                else
                {
                    SessionData.DeraggerSetting.DeraggerTestDocumentation.ProcessLevelsConfirmed = DeraggerInformation.NOT_APPLICABLE;
                    SessionData.DeraggerSetting.DeraggerTestDocumentation.RalvoRaConfigurationSent = DeraggerInformation.NOT_APPLICABLE;
                    SessionData.DeraggerSetting.DeraggerTestDocumentation.GPSCoordinatesConfirmed = DeraggerInformation.NOT_APPLICABLE;
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Adds one grid row per collection entry, in the collection's enumeration order. Each row
        /// has the title in the read-only first column and the stored state in the checkbox column.
        /// </summary>
        private void InitializeCommissioningCheckDGV()
        {
            try
            {
                foreach (KeyValuePair<string, CommissioningCheck> commissioningCheck in CommissionCheckCollection)
                {
                    // Rows.Add returns the new row's index, which is then used to attach the check
                    // object and apply the per-row settings.
                    int rowIndex = dataGridViewCommissioningChecks.Rows.Add(commissioningCheck.Key, commissioningCheck.Value.Checked);
                    // ProcessDGVActions uses this Tag to find which session field a toggled row
                    // maps to.
                    dataGridViewCommissioningChecks.Rows[rowIndex].Tag = commissioningCheck.Value;
                    if (commissioningCheck.Value.Visible == false)
                    {
                        dataGridViewCommissioningChecks.Rows[rowIndex].Visible = false;
                    }

                    if (commissioningCheck.Value.ReadOnly == true)
                    {
                        // The cell is looked up by the column name "Checked", which must match the
                        // Name of the designer's checkbox column.
                        dataGridViewCommissioningChecks.Rows[rowIndex].Cells["Checked"].ReadOnly = true;
                    }
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Commits the checkbox edit as soon as it makes the cell dirty, so CellValueChanged fires
        /// on the click itself instead of waiting for the cell to lose focus.
        /// </summary>
        private void dataGridViewCommissioningChecks_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Handles triggering checkbox on single click.
            if (dataGridViewCommissioningChecks.IsCurrentCellDirty)
            {
                dataGridViewCommissioningChecks.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
            return;
        }

        /// <summary>
        /// Starts editing the clicked body cell so that a checkbox click goes through the
        /// dirty-state and commit path; clicks on the header are ignored.
        /// </summary>
        private void dataGridViewCommissioningChecks_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0) // The row is a header.
                {
                    return;
                }

                this.dataGridViewCommissioningChecks.BeginEdit(true);
                if (e.ColumnIndex == 1 && dataGridViewCommissioningChecks.Rows[e.RowIndex].Cells["Checked"] is DataGridViewCheckBoxCell cell)
                {
                    _ = (bool)dataGridViewCommissioningChecks.Rows[e.RowIndex].Cells["Checked"].Value;
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Handles the committed checkbox value. For body rows in column 1, which is the Checked
        /// column in the designer's column order, it reads the cell as a bool and passes it on;
        /// changes in the title column are ignored.
        /// </summary>
        private void dataGridViewCommissioningChecks_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                DataGridView senderGrid = sender as DataGridView;
                // Returns when the grid has no current row, so value changes made while no cell is
                // current are not written to the session record.
                if (senderGrid.CurrentRow is null)
                {
                    return;
                }

                if (e.RowIndex > -1 && e.ColumnIndex == 1)
                {
                    bool isChecked = (bool)dataGridViewCommissioningChecks.Rows[e.RowIndex].Cells["Checked"].Value;
                    ProcessDGVActions(e.RowIndex, isChecked);
                }
            }
            catch (Exception ex)
            {
                // Unlike the other handlers in this class, a failure here is shown to the user in
                // a message box instead of being swallowed.
                MessageBox.Show(ex.Message);
                return;
            }
        }

        /// <summary>
        /// Routes a toggle to the row's check object, which writes CHECKED_TEXT or NOT_CHECKED_TEXT
        /// into its session field; rows without a CommissioningCheck tag are skipped. For example,
        /// unticking the lamps row stores NOT_CHECKED_TEXT in LampIndicationsTested.
        /// </summary>
        private void ProcessDGVActions(int rowIndex, bool isChecked)
        {
            try
            {
                if (rowIndex < 0)
                {
                    return;
                }

                var checkItem = dataGridViewCommissioningChecks.Rows[rowIndex].Tag as CommissioningCheck;
                if (checkItem is null)
                {
                    return;
                }

                checkItem.UpdateCheckedStatus(isChecked);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Copies the session record into the text boxes and date picker. It is called on Load and
        /// again after each RefreshScreenRequest completes. Setting each Text raises that box's
        /// TextChanged handler, which writes the same value back to the session record.
        /// </summary>
        private void LoadInitialValues()
        {
            // Load test documentation values.
            if (SessionData.DeraggerSetting.DeraggerTestDocumentation.ProjectName.Length == 0) // Redundancy.
            {
                // A red label marks an empty project name.
                labelProjectName.BackColor = System.Drawing.Color.Red;
            }
            else
            {
                labelProjectName.BackColor = System.Windows.Forms.Control.DefaultBackColor;
            }

            // Text.
            maskedTextBoxProjectName.Text = SessionData.DeraggerSetting.DeraggerTestDocumentation.ProjectName;
            // Of the three boxes filled here, only project number is editable in the designer; it
            // maps to JobNumber.
            maskedTextBoxProjectNumber.Text = SessionData.DeraggerSetting.DeraggerTestDocumentation.JobNumber;
            maskedTextBoxPumpNumber.Text = SessionData.DeraggerSetting.DeraggerTestDocumentation.PumpNumber;

            // Device details.
            var dataString = $"[{SessionData.DeraggerSetting.DeraggerTestDocumentation.SerialNumber}]" +
                $"-[{SessionData.DeraggerSetting.DeraggerTestDocumentation.FirmwareVersion}]" +
                $"-[{SessionData.DeraggerSetting.DeraggerTestDocumentation.HardwareRevision}]";

            // Shown as three bracketed parts joined by hyphens: serial S1, firmware F2 and
            // hardware H3 give "[S1]-[F2]-[H3]". This box's TextChanged handler stores nothing, so
            // the combined string does not feed back into the three fields.
            maskedTextBoxDeraggerSerialNumber.Text = dataString;
            // The integrator ID box has no TextChanged handler, so this value is display-only.
            maskedTextBoxIntegratorID.Text = SessionData.DeraggerSetting.DeraggerTestDocumentation.IntegratorUserID;
            maskedTextBoxInstallationEngineer.Text = SessionData.DeraggerSetting.DeraggerTestDocumentation.InstalledBy;
            maskedTextBoxTestEngineer.Text = SessionData.DeraggerSetting.DeraggerTestDocumentation.TestedBy;
            textBoxNotes.Text = SessionData.DeraggerSetting.DeraggerTestDocumentation.SiteNotes;

            // Date.
            DateTime dt;
            try
            {
                // When connected, the picker shows today's date. When not connected, the stored
                // TestDate string is parsed, and a string that fails to parse also falls back to
                // today.
                switch (SessionData.IsConnectedToDeragger())
                {
                    case false: // Use setting as per file.
                        dt = DateTime.Parse(SessionData.DeraggerSetting.DeraggerTestDocumentation.TestDate);
                        break;
                    default:
                        dt = DateTime.Now; // Use current date.
                        break;
                }
            }
            catch (Exception)
            {
                dt = DateTime.Now;
            }
            // Assigning the value raises dtpTestDate_ValueChanged when the date differs, which
            // rewrites TestDate in the picker's format.
            dtpTestDate.Value = dt;
        }

        // Form is loaded within panel.
        private void TestDocument_ParentChanged(object sender, EventArgs e)
        {
            // Removing the control from its host panel disposes it, and disposal is what detaches
            // the session-wide worker handler.
            if (this.Parent == null) // Clean up the manually registered event handlers.
            {
                Dispose();
            }
        }

        /// <summary>
        /// Extends the designer's disposal by detaching completionHandler from the SessionData
        /// worker; setting the field to null makes a second Dispose call skip the unsubscribe.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // Unsubscribe from the static event to prevent memory leaks
            if (completionHandler != null)
            {
                // Without this, the worker would keep the control alive and call LoadInitialValues
                // on it after it has left the screen.
                SessionData.DeraggerCommsManagerBGW.RunWorkerCompleted -= completionHandler;
                completionHandler = null;
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Runs when the session worker finishes any request. Cancelled or failed runs are ignored,
        /// and only a RefreshScreenRequest result reloads the text fields and date; the checklist
        /// grid is not rebuilt here.
        /// </summary>
        private void CommsCompletionHandler(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (e.Cancelled || e.Error != null)
                {
                    return;
                }

                if (e.Result is DeraggerCommsRequest response)
                {
                    if (response is RefreshScreenRequest)
                    {
                        LoadInitialValues();
                    }
                }
            }
            catch (Exception){}
        }

        /// <summary>
        /// Update documentation upon every character changed for user.
        /// </summary>
        private void maskedTextBoxProjectName_TextChanged(object sender, EventArgs e)
        {
            // Each text handler below writes on every keystroke, so the session record always
            // holds the box's current text without a separate save step.
            SessionData.DeraggerSetting.DeraggerTestDocumentation.ProjectName = maskedTextBoxProjectName.Text;
        }

        /* Text areas.
         */
        private void maskedTextBoxProjectNumber_TextChanged(object sender, EventArgs e)
        {
            SessionData.DeraggerSetting.DeraggerTestDocumentation.JobNumber = maskedTextBoxProjectNumber.Text;
        }

        /// <summary>
        /// The pump number and project name boxes are read-only in the designer, so within this
        /// class their handlers run only when LoadInitialValues sets the text.
        /// </summary>
        private void maskedTextBoxPumpNumber_TextChanged(object sender, EventArgs e)
        {
            SessionData.DeraggerSetting.DeraggerTestDocumentation.PumpNumber = maskedTextBoxPumpNumber.Text;
        }

        private void maskedTextBoxDeraggerSerialNumber_TextChanged(object sender, EventArgs e)
        {

        }

        private void maskedTextBoxInstallationEngineer_TextChanged(object sender, EventArgs e)
        {
            SessionData.DeraggerSetting.DeraggerTestDocumentation.InstalledBy = maskedTextBoxInstallationEngineer.Text;
        }

        private void maskedTextBoxTestEngineer_TextChanged(object sender, EventArgs e)
        {
            SessionData.DeraggerSetting.DeraggerTestDocumentation.TestedBy = maskedTextBoxTestEngineer.Text;
        }

        private void textBoxNotes_TextChanged(object sender, EventArgs e)
        {
            // Notes is the only multiline box, and its full text is stored as SiteNotes.
            SessionData.DeraggerSetting.DeraggerTestDocumentation.SiteNotes = textBoxNotes.Text;
        }

        /* Date picker.
        */
        private void dtpTestDate_ValueChanged(object sender, EventArgs e)
        {
            // Stored with the same "dd MMMM yyyy" pattern the picker displays, which gives a
            // two-digit day, the full month name and a four-digit year; LoadInitialValues parses
            // this string back when not connected.
            SessionData.DeraggerSetting.DeraggerTestDocumentation.TestDate = dtpTestDate.Value.ToString("dd MMMM yyyy");
        }

        public static void ResetReportSettings()
        {
        }

        /// <summary>
        /// Start documentation creation.
        /// </summary>
        private void buttonSaveDocs_Click(object sender, EventArgs e)
        {
            // Saving works only while connected; otherwise the click does nothing.
            if (SessionData.IsConnectedToDeragger() == false)
            {
                return;
            }

            CreateDocumentationDialog createDocumentationDialog = new CreateDocumentationDialog(true);
            // ShowDialog blocks this handler until the dialog closes.
            createDocumentationDialog.ShowDialog();
        }
    }
}
