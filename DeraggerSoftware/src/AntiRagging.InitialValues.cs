/*
 * Fills the anti-ragging settings control's checkboxes, masked text boxes, radio buttons and combo
 * boxes from SessionData.DeraggerSetting, using either the stored defaults or the current values.
 * LoadInitialValues first reads two device registers into the dynamic and selective setpoint
 * flags. It then copies one full set of values into locals and rebuilds the working threshold and
 * setpoint lists. Finally it writes the locals to the controls, scaling the setpoints by one
 * tenth. The last step picks the dynamic setpoint indexing mode and the matching combo box entry.
 * Any exception after the register reads is caught at the end, so loading stops and the controls
 * already written keep their new values.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DeraggerSoftware.Classes;

namespace DeraggerSoftware
{
    /// <summary>
    /// Settings User control for AntiRagging.
    /// </summary>
    public partial class AntiRagging : UserControl
    {
        /// <summary>
        /// Loads the initial values from the DeraggerSetting class.
        /// </summary>
        /// <param name="bLoadDefaults">Boolean value to determine if the default values
        /// should be loaded or the user settings.</param>
        private void LoadInitialValues(bool bLoadDefaults)
        {
            // Both branches below assign every one of these locals before any control reads it, so
            // the controls are always filled from the chosen settings, never from these initial
            // values.
            bool bCleanOnStartUp = false;
            bool bForceInhibitAllCleanCycles = false;
            int iSetPointVal = 0;
            int iLowSetPointVal = 0;
            int iDebounceVal = 0;
            int iForwardTimeVal = 0;
            int iNumberOfCyclesVal = 0;
            int iStopTimeVal = 0;
            int iReverseTimeVal = 0;
            int iNumberBeforeTripVal = 0;
            int iAlarmModeConfigVal = 0;
            int iAlarmTripMode = 0;
            int timeBeforeTurnsOnSpval = 0;
            bool bTimedCleanEnable = false;
            int iTimedCleanInterval = 0;
            bool bVSDControlEnabled = false;
            bool bCleanCycleLogging = false;
            int CleanOnStartForwardTmVal = 0;
            int CleanOnStartNumberCyclesVal = 0;
            int CleanOnStartStopTmVal = 0;
            int CleanOnStartReverseTmVal = 0;
            int currDynamicIndex = 0;
            // The three user-enable flags start as true, unlike the other booleans, but both
            // branches overwrite them from settings.
            bool bAntiRaggingUserEnable = true;
            bool dynSetpointUserEnable = true;
            bool selectiveSetPointUserEnable = true;


            // Selective setpoint values are held in the same tenths scale as the main setpoints
            // and are divided by 10 before display.
            int SelectSetPointVal = 0;
            int SelectSetPointLoVal = 0;

            // The run current sample delay comes from the motor protection settings rather than
            // the anti-ragging settings, and feeds both start delay boxes.
            int AltMotorRunCurrentSampleDelayVal = 0;

            // The high-setpoint clean parameters mirror the general ones; the Tag checks further
            // down decide whether some high-setpoint controls show these or the general values.
            int iHighSetPointDebounceVal = 0;
            int iHighSetPointForwardTimeVal = 0;
            int iHighSetPointNumberOfCyclesVal = 0;
            int iHighSetPointStopTimeVal = 0;
            int iHighSetPointReverseTimeVal = 0;
            int iHighSetPointNumberBeforeTripVal = 0;
            int iHighSetPointAlarmTripMode = 0;

            // Low-setpoint clean parameters, each shown in its own control without sharing a box
            // with the general values.
            int iLowSetPointDebounceVal = 0;
            int iLowSetPointForwardTimeVal = 0;
            int iLowSetPointNumberOfCyclesVal = 0;
            int iLowSetPointStopTimeVal = 0;
            int iLowSetPointReverseTimeVal = 0;
            int iLowSetPointNumberBeforeTripVal = 0;
            int iLowSetPointAlarmTripMode = 0;

            // Startup setpoint high and low use the same tenths scale as the main setpoints; the
            // duration is shown as an integer unchanged.
            int iStartupSetPointHiVal = 0;
            int iStartupSetPointLowVal = 0;
            int iStartupSetPointDurationVal = 0;
            bool bStartupSetPointEnabled = false;

            // WorkingVoltageThresholds is appended to entry by entry below, so clearing it first
            // keeps a repeated load from stacking a second copy of the thresholds; the other
            // working lists are replaced by new ToList results later.
            WorkingVoltageThresholds.Clear();
            WorkingAna01Thresholds.Clear();
            WorkingFrequencyThresholds.Clear();
            WorkingAna01Thresholds.Clear();
            WorkingAna02Thresholds.Clear();
            try
            {
                // The register reads have their own try so that a failed read leaves both flags at
                // their previous values and loading of the settings still goes on.
                try
                {
                    //Check for Dynamic setpoints enabled.
                    UInt16 nRegValue = SessionData.GetRegisterValue(617);
                    // Any nonzero register value counts as enabled, so 1 and 255 both set the
                    // flag, and only 0 clears it.
                    IsDynamicSetpointsEnabled = nRegValue > 0;
                    //Check for Selective Setpoints.
                    nRegValue = SessionData.GetRegisterValue(616);
                    // Register 616 is read into the same variable after 617 has been consumed, so
                    // the order of these two reads does not matter.
                    IsSelectiveSetpointsEnabled = nRegValue > 0;
                }
                catch (Exception)
                {

                    
                }
                // The two branches read the same settings, the first from the *Default properties
                // and the second from the current properties, so a field added to one branch must
                // be added to the other as well.
                if (bLoadDefaults)
                {
                    bForceInhibitAllCleanCycles = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.ForceInhibitAllCleanTypesDefault;
                    bAntiRaggingUserEnable = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.AntiRaggingUserEnableDefault;
                    dynSetpointUserEnable = SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.DynamicSetPointUserEnableDefault;
                    selectiveSetPointUserEnable = SessionData.DeraggerSetting.ApplicationsSettings.SelectiveSetPoints.SelectiveSetpointUserEnableDefault;
                    bCleanOnStartUp = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.CleanOnStartUpDefault;
                    iSetPointVal = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.SetPointDefault;
                    iLowSetPointVal = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.LowSetPointDefault;
                    iDebounceVal = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.DebounceDefault;
                    iForwardTimeVal = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.ForwardTimeDefault;
                    iNumberOfCyclesVal = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.NumberOfCyclesDefault;
                    iStopTimeVal = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.StoppingTimeDefault;
                    iReverseTimeVal = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.ReverseTimeDefault;
                    iNumberBeforeTripVal = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.NumberBeforeTripDefault;
                    iAlarmModeConfigVal = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.AlarmModeConfigDefault;
                    iAlarmTripMode = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.TripOrAlarmModeDefault;
                    timeBeforeTurnsOnSpval = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.SoftStartDelayTimeDefault;
                    bTimedCleanEnable = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.TimedCleanEnableDefault;
                    iTimedCleanInterval = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.TimedCleanIntervalDefault;
                    bVSDControlEnabled = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.VSDControlEnabledDefault;
                    bCleanCycleLogging = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.CleanCycleLoggingEnabledDefault;
                    CleanOnStartForwardTmVal = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.CleanOnStartForwardTimeDefault;
                    CleanOnStartNumberCyclesVal = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.CleanOnStartNumberOfCyclesDefault;
                    CleanOnStartStopTmVal = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.CleanOnStartStoppingTimeDefault;
                    CleanOnStartReverseTmVal = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.CleanOnStartReverseTimeDefault;

                    // This integer picks the dynamic setpoint indexing type; it is resolved to an
                    // indexing call and a combo box position near the end of the method.
                    currDynamicIndex = SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.DynamicSetPointDefault;
                    // Each voltage threshold is rebuilt as a new UpperRange with new SetPointPair
                    // objects, so editing the working list does not change the UpperRange or
                    // SetPointPair objects held in the settings.
                    foreach (var voltageThresh in SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.VoltageDefault)
                    {
                        var newObject = new UpperRange(voltageThresh.Threshold);
                        newObject.SetPoints = new SetPointPair(voltageThresh.SetPoints.Index, voltageThresh.SetPoints.Low, voltageThresh.SetPoints.High);
                        newObject.AltSetPoints = new SetPointPair(voltageThresh.AltSetPoints.Index, voltageThresh.AltSetPoints.Low, voltageThresh.AltSetPoints.High);
                        WorkingVoltageThresholds.Add(newObject);
                    }
                    // ToList makes a new list, so adding or removing working entries leaves the
                    // settings collection unchanged, but the entries are not rebuilt the way the
                    // voltage thresholds are.
                    WorkingFrequencyThresholds = SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.FrequencyDefault.ToList();
                    WorkingAna01Thresholds = SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.AnalogTrigger.ToList();
                    WorkingAna02Thresholds = SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.AnalogTrigger.ToList();
                    WorkingCurrentSetPoints = SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.CurrentDefault.ToList();
                    WorkingCurrentAltSetPoints = SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.CurrentDefault.ToList();

                    SelectSetPointVal = SessionData.DeraggerSetting.ApplicationsSettings.SelectiveSetPoints.SetPointDefault;
                    SelectSetPointLoVal = SessionData.DeraggerSetting.ApplicationsSettings.SelectiveSetPoints.SetPointLowDefault;
                    AltMotorRunCurrentSampleDelayVal = SessionData.DeraggerSetting.MotorProtectionSettings.RunCurrentSampleDelay.DelayDefault;

                    iHighSetPointDebounceVal = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.HiSPDebounceDefault;
                    iHighSetPointForwardTimeVal = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.HiSPForwardTimeDefault;
                    iHighSetPointNumberOfCyclesVal = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.HiSPNumberOfCyclesDefault;
                    iHighSetPointStopTimeVal = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.HiSPStoppingTimeDefault;
                    iHighSetPointReverseTimeVal = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.HiSPReverseTimeDefault;
                    iHighSetPointNumberBeforeTripVal = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.HiSPNumberBeforeTripDefault;
                    iHighSetPointAlarmTripMode = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.HiSPTripOrAlarmModeDefault;

                    iLowSetPointDebounceVal = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.LoSPDebounceDefault;
                    iLowSetPointForwardTimeVal = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.LoSPForwardTimeDefault;
                    iLowSetPointNumberOfCyclesVal = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.LoSPNumberOfCyclesDefault;
                    iLowSetPointStopTimeVal = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.LoSPStoppingTimeDefault;
                    iLowSetPointReverseTimeVal = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.LoSPReverseTimeDefault;
                    iLowSetPointNumberBeforeTripVal = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.LoSPNumberBeforeTripDefault;
                    iLowSetPointAlarmTripMode = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.LoSPTripOrAlarmModeDefault;

                    iStartupSetPointHiVal = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.StartupSetpointsHighDefault;
                    iStartupSetPointLowVal = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.StartupSetpointsLowDefault;
                    iStartupSetPointDurationVal = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.StartupSetpointsDurationDefault;
                    bStartupSetPointEnabled = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.StartupSetpointsEnableDefault;
                }
                else
                {
                    // Same field order as the defaults branch, reading the live values that are
                    // shown when the user settings are loaded.
                    bForceInhibitAllCleanCycles = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.ForceInhibitAllCleanTypes;
                    bAntiRaggingUserEnable = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.AntiRaggingUserEnable;
                    dynSetpointUserEnable = SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.DynamicSetPointUserEnable;
                    selectiveSetPointUserEnable = SessionData.DeraggerSetting.ApplicationsSettings.SelectiveSetPoints.SelectiveSetpointUserEnable;
                    bCleanOnStartUp = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.CleanOnStartUp;
                    iSetPointVal = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.SetPoint;
                    iLowSetPointVal = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.LowSetPoint;
                    iDebounceVal = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.Debounce;
                    iForwardTimeVal = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.ForwardTime;
                    iNumberOfCyclesVal = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.NumberOfCycles;
                    iStopTimeVal = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.StoppingTime;
                    iReverseTimeVal = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.ReverseTime;
                    iNumberBeforeTripVal = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.NumberBeforeTrip;
                    iAlarmTripMode = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.TripOrAlarmMode;
                    iAlarmModeConfigVal = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.AlarmModeConfig;
                    timeBeforeTurnsOnSpval = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.SoftStartDelayTime;
                    bTimedCleanEnable = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.TimedCleanEnable;
                    iTimedCleanInterval = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.TimedCleanInterval;
                    bVSDControlEnabled = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.VSDControlEnabled;
                    bCleanCycleLogging = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.CleanCycleLoggingEnabled;
                    CleanOnStartForwardTmVal = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.CleanOnStartForwardTime;
                    CleanOnStartNumberCyclesVal = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.CleanOnStartNumberOfCycles;
                    CleanOnStartStopTmVal = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.CleanOnStartStopTime;
                    CleanOnStartReverseTmVal = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.CleanOnStartReverseTime;
                    // The current dynamic type is read from DynamicSetPointEnable, which holds the
                    // same type index that the defaults branch reads from DynamicSetPointDefault.
                    currDynamicIndex = SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.DynamicSetPointEnable;
                    // As in the defaults branch, each voltage entry is copied into new objects
                    // before it is added, so the working list can be edited without touching the
                    // stored voltage thresholds.
                    foreach (var voltageThresh in SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.Voltage)
                    {
                        var newObject = new UpperRange(voltageThresh.Threshold);
                        newObject.SetPoints = new SetPointPair(voltageThresh.SetPoints.Index, voltageThresh.SetPoints.Low, voltageThresh.SetPoints.High);
                        newObject.AltSetPoints = new SetPointPair(voltageThresh.AltSetPoints.Index, voltageThresh.AltSetPoints.Low, voltageThresh.AltSetPoints.High);
                        WorkingVoltageThresholds.Add(newObject);
                    }
                    WorkingFrequencyThresholds = SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.Frequency.ToList();
                    WorkingAna01Thresholds = SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.AnalogTrigger.ToList();
                    WorkingAna02Thresholds = SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.AnalogTrigger.ToList();
                    WorkingCurrentSetPoints = SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.Current.ToList();
                    // The alternate current setpoints come from their own AltCurrent collection
                    // here, separate from the Current collection above.
                    WorkingCurrentAltSetPoints = SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.AltCurrent.ToList();

                    SelectSetPointVal = SessionData.DeraggerSetting.ApplicationsSettings.SelectiveSetPoints.SetPoint;
                    SelectSetPointLoVal = SessionData.DeraggerSetting.ApplicationsSettings.SelectiveSetPoints.LowSetPoint;
                    // The run current sample delay is read from the motor protection settings here
                    // as well, keeping both branches aligned for the two start delay boxes.
                    AltMotorRunCurrentSampleDelayVal = SessionData.DeraggerSetting.MotorProtectionSettings.RunCurrentSampleDelay.Delay;

                    iHighSetPointDebounceVal = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.HiSPDebounce;
                    iHighSetPointForwardTimeVal = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.HiSPForwardTime;
                    iHighSetPointNumberOfCyclesVal = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.HiSPNumberOfCycles;
                    iHighSetPointStopTimeVal = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.HiSPStoppingTime;
                    iHighSetPointReverseTimeVal = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.HiSPReverseTime;
                    iHighSetPointNumberBeforeTripVal = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.HiSPNumberBeforeTrip;
                    iHighSetPointAlarmTripMode = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.HiSPTripOrAlarmMode;

                    iLowSetPointDebounceVal = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.LoSPDebounce;
                    iLowSetPointForwardTimeVal = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.LoSPForwardTime;
                    iLowSetPointNumberOfCyclesVal = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.LoSPNumberOfCycles;
                    iLowSetPointStopTimeVal = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.LoSPStoppingTime;
                    iLowSetPointReverseTimeVal = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.LoSPReverseTime;
                    iLowSetPointNumberBeforeTripVal = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.LoSPNumberBeforeTrip;
                    iLowSetPointAlarmTripMode = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.LoSPTripOrAlarmMode;

                    iStartupSetPointHiVal = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.StartupSetpointsHigh;
                    iStartupSetPointLowVal = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.StartupSetpointsLow;
                    iStartupSetPointDurationVal = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.StartupSetpointsDuration;
                    bStartupSetPointEnabled = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.StartupSetpointsEnable;
                }

                // From here on only the locals are used, so the control-filling code is the same
                // whichever branch ran.
                checkBoxAllCleanTypesDisable.Checked = bForceInhibitAllCleanCycles;
                checkBoxEnable.Checked = bAntiRaggingUserEnable;
                checkBoxDynamicSetPointsEnabled.Checked = dynSetpointUserEnable;

                // The stored interval is shown in units sixty times larger, and integer division
                // drops the remainder, so 3600 becomes 60 and 150 becomes 2.
                iTimedCleanInterval /= 60;

                checkBoxCleanOnStartUp.Checked = bCleanOnStartUp;

                checkBoxTimedCleanEnable.Checked = bTimedCleanEnable;

                // The period box is editable only while timed cleaning is enabled.
                if (bTimedCleanEnable)
                    maskedTextBoxTimedCleanPeriod.Enabled = true;
                else
                    maskedTextBoxTimedCleanPeriod.Enabled = false;

                checkBoxVSDControlEnabled.Checked = bVSDControlEnabled;
                checkBoxCleanCycleLogging.Checked = bCleanCycleLogging;

                // Setpoints are kept as integers in tenths; dividing by 10.0 and formatting with
                // one decimal place turns 125 into "12.5" and 7 into "0.7", using the current
                // culture's decimal separator.
                double ConvertedValue;
                
                ConvertedValue = Convert.ToDouble(iSetPointVal) / 10.0;                
                maskedTBHighSetPoint.Text = string.Format("{0:0.0}", ConvertedValue);

                ConvertedValue = Convert.ToDouble(iLowSetPointVal) / 10.0;                
                maskedTBLowSetPoint.Text = string.Format("{0:0.0}", ConvertedValue);

                ConvertedValue = Convert.ToDouble(SelectSetPointVal) / 10.0;
                MaskedTBSelectiveSetPointHi.Text = string.Format("{0:0.0}", ConvertedValue);

                ConvertedValue = Convert.ToDouble(SelectSetPointLoVal) / 10.0;
                MaskedTBSelectiveSetPointLo.Text = string.Format("{0:0.0}", ConvertedValue);

                // The selective setpoint boxes are enabled only while the selective setpoint
                // checkbox starts out checked.
                checkBoxSelectedSPEnabled.Checked = selectiveSetPointUserEnable;
                if (selectiveSetPointUserEnable)
                {
                    MaskedTBSelectiveSetPointHi.Enabled = true;
                    MaskedTBSelectiveSetPointLo.Enabled = true;
                }
                else
                {
                    MaskedTBSelectiveSetPointHi.Enabled = false;
                    MaskedTBSelectiveSetPointLo.Enabled = false;
                }

                // High- and low-setpoint timing and cycle counts are shown as plain integers with
                // no scaling.
                maskedTextBoxHiSPDebounce.Text = iHighSetPointDebounceVal.ToString();
                maskedTextBoxLoSPDebounce.Text = iLowSetPointDebounceVal.ToString();
                maskedTextBoxHiSPForwardTime.Text = iHighSetPointForwardTimeVal.ToString();
                maskedTextBoxLoSPForwardTime.Text = iLowSetPointForwardTimeVal.ToString();
                maskedTextBoxHiSPReverseTime.Text = iHighSetPointReverseTimeVal.ToString();
                maskedTextBoxLoSPReverseTime.Text = iLowSetPointReverseTimeVal.ToString();
                maskedTextBoxHiSPStopTime.Text = iHighSetPointStopTimeVal.ToString();
                maskedTextBoxLoSPStopTime.Text = iLowSetPointStopTimeVal.ToString();
                maskedTextBoxHiSPCleanCycles.Text = iHighSetPointNumberOfCyclesVal.ToString();
                maskedTextBoxLoSPCleanCycles.Text = iLowSetPointNumberOfCyclesVal.ToString();

                // The general debounce, forward, cycle, stop and reverse values each fill two
                // boxes, one plain and one Auto, which always start with the same text.
                maskedTBDebounce.Text = iDebounceVal.ToString();

                maskedTBAutoDebounce.Text = iDebounceVal.ToString();

                maskedTBForwardTime.Text =
                    iForwardTimeVal.ToString();
                maskedTBAutoForwardTime.Text = iForwardTimeVal.ToString();

                maskedTBNumberOfCycles.Text =
                    iNumberOfCyclesVal.ToString();
                maskedTBAutoNumberOfCycles.Text = iNumberOfCyclesVal.ToString();

                maskedTBStoppingTime.Text =
                    iStopTimeVal.ToString();
                maskedTBAutoStoppingTime.Text =
                    iStopTimeVal.ToString();

                maskedTBReverseTime.Text =
                    iReverseTimeVal.ToString();
                maskedTBAutoReverseTime.Text =
                    iReverseTimeVal.ToString();

                // The same run current sample delay fills both the plain and the Auto anti-ragging
                // start delay boxes.
                maskedTextBoxAntiRaggingStartDelay.Text = AltMotorRunCurrentSampleDelayVal.ToString();
                maskedTBAutoAntiRaggingStartDelay.Text = AltMotorRunCurrentSampleDelayVal.ToString();
                
                maskedTBNumberBeforeTrip.Text =
                    iNumberBeforeTripVal.ToString();

                // A bool true in the Tag makes the high number-before-trip box show the general
                // value; a Tag of false, or one that is not a bool, shows the high-setpoint value
                // instead.
                if (maskedTBHiNumberBeforeTrip.Tag is bool boolval)
                {
                    if (boolval)
                        maskedTBHiNumberBeforeTrip.Text = iNumberBeforeTripVal.ToString();
                    else
                        maskedTBHiNumberBeforeTrip.Text = iHighSetPointNumberBeforeTripVal.ToString();
                }
                else
                    maskedTBHiNumberBeforeTrip.Text = iHighSetPointNumberBeforeTripVal.ToString();

                // The Tag decides which trip mode drives the high-setpoint radio pair: true uses
                // the general mode and false or no bool uses the high-setpoint mode. In every case
                // 0 selects Alarm and any other value selects Trip.
                if (radioButtonHiCleanAlarm.Tag is bool bVal)
                {
                    if (bVal)
                    {
                        if (iAlarmTripMode == 0)
                        {
                            radioButtonHiCleanAlarm.Checked = true;
                            radioButtonHiCleanTrip.Checked = false;
                        }
                        else
                        {
                            radioButtonHiCleanAlarm.Checked = false;
                            radioButtonHiCleanTrip.Checked = true;
                        }
                    }
                    else
                    {
                        if (iHighSetPointAlarmTripMode == 0)
                        {
                            radioButtonHiCleanAlarm.Checked = true;
                            radioButtonHiCleanTrip.Checked = false;
                        }
                        else
                        {
                            radioButtonHiCleanAlarm.Checked = false;
                            radioButtonHiCleanTrip.Checked = true;
                        }
                    }
                    
                }
                else
                {
                    if (iHighSetPointAlarmTripMode == 0)
                    {
                        radioButtonHiCleanAlarm.Checked = true;
                        radioButtonHiCleanTrip.Checked = false;
                    }
                    else
                    {
                        radioButtonHiCleanAlarm.Checked = false;
                        radioButtonHiCleanTrip.Checked = true;
                    }
                }
                // SelectedItem is given a boxed int, so an entry is selected only if the combo
                // box's items are int values equal to it; both alarm mode combo boxes get the same
                // value.
                comboBoxCleanAlarmModeConfig.SelectedItem =
                    iAlarmModeConfigVal;
                comboBoxCleanAlarmModeHiLoConfig.SelectedItem =
                    iAlarmModeConfigVal;

                // The low-setpoint number-before-trip box always shows its own value, with no Tag
                // check like the high one.
                maskedTBLoNumberBeforeTrip.Text = iLowSetPointNumberBeforeTripVal.ToString();
                // The general trip mode sets the plain radio pair by the same rule, 0 for Alarm
                // and anything else for Trip, whatever the high-setpoint Tag says.
                if (iAlarmTripMode == 0)
                {
                    radioButtonCleanAlarm.Checked = true;
                    radioButtonCleanTrip.Checked = false;
                }
                else
                {
                    radioButtonCleanAlarm.Checked = false;
                    radioButtonCleanTrip.Checked = true;
                }

                // The low-setpoint radio pair follows only the low-setpoint trip mode, again 0 for
                // Alarm and nonzero for Trip.
                if (iLowSetPointAlarmTripMode == 0)
                {
                    radioButtonLoCleanAlarm.Checked = true;
                    radioButtonLoCleanTrip.Checked = false;
                }
                else
                {
                    radioButtonLoCleanAlarm.Checked = false;
                    radioButtonLoCleanTrip.Checked = true;
                }

                // The soft start delay is also stored in tenths, but ToString without a format
                // drops a zero fraction, so 50 shows as "5" and 55 as "5.5".
                ConvertedValue = Convert.ToDouble(timeBeforeTurnsOnSpval) / 10.0;
                maskedTBSoftStartDelay.Text = ConvertedValue.ToString();
                // The timed clean period box gets the interval already divided by 60 above.
                maskedTextBoxTimedCleanPeriod.Text = iTimedCleanInterval.ToString();

                // Clean-on-start timings and the cycle count are shown as integers with no
                // scaling.
                maskedTBCOSForwardTime.Text = CleanOnStartForwardTmVal.ToString();
                maskedTBCOSNumberOfCycles.Text = CleanOnStartNumberCyclesVal.ToString();
                maskedTBCOSStoppingTime.Text = CleanOnStartStopTmVal.ToString();
                maskedTBCOSReverseTime.Text = CleanOnStartReverseTmVal.ToString();

                // Values 1 to 4 pick voltage, frequency, analog 1 or analog 2 indexing; 0 or any
                // value outside that range calls SetDynamicIndexingToVoltage and is treated as 1.
                // The working lists are filled earlier in the method, before any of these calls
                // run.
                if (currDynamicIndex == 0)
                {
                    SetDynamicIndexingToVoltage();
                    currDynamicIndex = 1;
                    SetIndexingVoltage();
                }
                else if (currDynamicIndex == 1)
                    SetIndexingVoltage();
                else if (currDynamicIndex == 2)
                    SetIndexingFrequency();
                else if (currDynamicIndex == 3)
                    SetIndexingAnalog01();
                else if (currDynamicIndex == 4)
                    SetIndexingAnalog02();
                else
                {
                    SetDynamicIndexingToVoltage();
                    currDynamicIndex = 1;
                    SetIndexingVoltage();
                }
                // The combo box is zero-based while the type index starts at 1, so stored 3
                // selects entry 2 and a stored 7, forced to 1 above, selects entry 0.
                comboBoxDynamicSPType.SelectedIndex = currDynamicIndex - 1;

                // The startup high and low setpoints use the same tenths scaling and one-decimal
                // format as the main setpoints, so 250 becomes "25.0".
                ConvertedValue = Convert.ToDouble(iStartupSetPointHiVal) / 10.0;
                maskedTextBoxStartupHiSetpoint.Text = string.Format("{0:0.0}", ConvertedValue);

                ConvertedValue = Convert.ToDouble(iStartupSetPointLowVal) / 10.0;
                maskedTextBoxStartupLowSetpoint.Text = string.Format("{0:0.0}", ConvertedValue);

                // The startup duration is shown as an unscaled integer.
                maskedTextBoxStartupSetpointsDuration.Text = iStartupSetPointDurationVal.ToString();

                // The startup setpoints checkbox is set last, so an exception in any earlier step,
                // caught by the outer handler, leaves it unchanged.
                checkBoxEnableStartupSetpoints.Checked = bStartupSetPointEnabled;


            }
            catch (Exception)
            {

            }
        }
    }
}
