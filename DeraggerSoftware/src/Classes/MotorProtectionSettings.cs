/*
 * Holds one settings object for each motor-protection quantity and for each virtual input and flow
 * or level threshold, and passes two operations on to all of them. LoadSessionDataFromDeragger and
 * CopyValuesToDefaults each call the method of the same name on every field, so the members
 * themselves decide what refreshing and capturing defaults mean. Field initialisers create every
 * member, so either method can be called on a new instance straight away. The two methods share no
 * state in this class, and nothing here requires them to be called in a particular order.
 */
using System;

namespace DeraggerSoftware.Classes
{
    /// <summary>
    /// For formatters that honour this attribute, the public fields are serialized too, which works
    /// only if each member type is also serializable; any new member type needs the same attribute.
    /// </summary>
    [Serializable]
    public class MotorProtectionSettings
    {
        /// <summary>
        /// Refreshes every member by calling its LoadSessionDataFromDeragger in turn. If a member
        /// throws, the members after it in this list are not refreshed. A field added below also
        /// needs a call here, or it keeps whatever values it already had.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            // These 13 calls cover the current, CT, thermal, voltage and frequency members. They
            // run in a different order from the field declarations below.
            UnderCurrent.LoadSessionDataFromDeragger();
            OverCurrent.LoadSessionDataFromDeragger();
            MotorRatedCurrent.LoadSessionDataFromDeragger();
            RunCurrentSampleDelay.LoadSessionDataFromDeragger();
            CTSettings.LoadSessionDataFromDeragger();
            ThermalTrip.LoadSessionDataFromDeragger();
            UnderVoltage.LoadSessionDataFromDeragger();
            OverVoltage.LoadSessionDataFromDeragger();
            MotorRatedVoltage.LoadSessionDataFromDeragger();
            Frequency.LoadSessionDataFromDeragger();
            MotorRatedFrequency.LoadSessionDataFromDeragger();
            VoltageADC.LoadSessionDataFromDeragger();
            CurrentImbalance.LoadSessionDataFromDeragger();

            // Next come phase loss and then the 25 virtual input members, in the same order as
            // their fields.
            PhaseLoss.LoadSessionDataFromDeragger();
            VirtualEStop.LoadSessionDataFromDeragger();
            VirtualOverTemp.LoadSessionDataFromDeragger();
            VirtualSealLeak.LoadSessionDataFromDeragger();
            VirtualPressureHi.LoadSessionDataFromDeragger();
            VirtualPressureLo.LoadSessionDataFromDeragger();
            VirtualVolumeControl.LoadSessionDataFromDeragger();
            VirtualPumpOn.LoadSessionDataFromDeragger();
            VirtualCleanInhibit.LoadSessionDataFromDeragger();
            VirtualRun.LoadSessionDataFromDeragger();
            VirtualReset.LoadSessionDataFromDeragger();
            VirtualExternalTrip.LoadSessionDataFromDeragger();
            VirtualCleanTrigger.LoadSessionDataFromDeragger();
            VirtualSelectiveSPTrigger.LoadSessionDataFromDeragger();
            VirtualExternalAlarmTrigger.LoadSessionDataFromDeragger();
            VirtualAntiRaggingInhibit.LoadSessionDataFromDeragger();
            VirtualOutflowMeter.LoadSessionDataFromDeragger();
            VirtualFlowHi.LoadSessionDataFromDeragger();
            VirtualFlowLo.LoadSessionDataFromDeragger();
            VirtualPeriodicFlush.LoadSessionDataFromDeragger();
            VirtualStart.LoadSessionDataFromDeragger();
            VirtualStop.LoadSessionDataFromDeragger();
            VirtualPumpInhibit.LoadSessionDataFromDeragger();
            VirtualPumpUnInhibit.LoadSessionDataFromDeragger();
            VirtualSuperInhibit.LoadSessionDataFromDeragger();
            VirtualReverseTrigger.LoadSessionDataFromDeragger();

            // Flow thresholds come as four trips and then four alarms, each group ordered HiHi,
            // Hi, Lo, LoLo.
            VirtualFlowHiHiTrip.LoadSessionDataFromDeragger();
            VirtualFlowHiTrip.LoadSessionDataFromDeragger();
            VirtualFlowLoTrip.LoadSessionDataFromDeragger();
            VirtualFlowLoLoTrip.LoadSessionDataFromDeragger();

            VirtualFlowHiHiAlarm.LoadSessionDataFromDeragger();
            VirtualFlowHiAlarm.LoadSessionDataFromDeragger();
            VirtualFlowLoAlarm.LoadSessionDataFromDeragger();
            VirtualFlowLoLoAlarm.LoadSessionDataFromDeragger();


            // Level thresholds follow the same pattern as flow: four trips, then four alarms, each
            // ordered HiHi to LoLo.
            VirtualLevelHiHiTrip.LoadSessionDataFromDeragger();
            VirtualLevelHiTrip.LoadSessionDataFromDeragger();
            VirtualLevelLoTrip.LoadSessionDataFromDeragger();
            VirtualLevelLoLoTrip.LoadSessionDataFromDeragger();

            VirtualLevelHiHiAlarm.LoadSessionDataFromDeragger();
            VirtualLevelHiAlarm.LoadSessionDataFromDeragger();
            VirtualLevelLoAlarm.LoadSessionDataFromDeragger();
            VirtualLevelLoLoAlarm.LoadSessionDataFromDeragger();

        }
        /// <summary>
        /// Makes the same fan-out as LoadSessionDataFromDeragger, over the same 55 members in the
        /// same order. Keep the two lists in step whenever a member is added or removed. As above,
        /// an exception from one member skips all members after it.
        /// </summary>
        public void CopyValuesToDefaults()
        {
            UnderCurrent.CopyValuesToDefaults();
            OverCurrent.CopyValuesToDefaults();
            MotorRatedCurrent.CopyValuesToDefaults();
            RunCurrentSampleDelay.CopyValuesToDefaults();
            CTSettings.CopyValuesToDefaults();
            ThermalTrip.CopyValuesToDefaults();
            UnderVoltage.CopyValuesToDefaults();
            OverVoltage.CopyValuesToDefaults();
            MotorRatedVoltage.CopyValuesToDefaults();
            Frequency.CopyValuesToDefaults();
            MotorRatedFrequency.CopyValuesToDefaults();
            VoltageADC.CopyValuesToDefaults();
            CurrentImbalance.CopyValuesToDefaults();

            PhaseLoss.CopyValuesToDefaults();
            VirtualEStop.CopyValuesToDefaults();
            VirtualOverTemp.CopyValuesToDefaults();
            VirtualSealLeak.CopyValuesToDefaults();
            VirtualPressureHi.CopyValuesToDefaults();
            VirtualPressureLo.CopyValuesToDefaults();
            VirtualVolumeControl.CopyValuesToDefaults();
            VirtualPumpOn.CopyValuesToDefaults();
            VirtualCleanInhibit.CopyValuesToDefaults();
            VirtualRun.CopyValuesToDefaults();
            VirtualReset.CopyValuesToDefaults();
            VirtualExternalTrip.CopyValuesToDefaults();
            VirtualCleanTrigger.CopyValuesToDefaults();
            VirtualSelectiveSPTrigger.CopyValuesToDefaults();
            VirtualExternalAlarmTrigger.CopyValuesToDefaults();
            VirtualAntiRaggingInhibit.CopyValuesToDefaults();
            VirtualOutflowMeter.CopyValuesToDefaults();
            VirtualFlowHi.CopyValuesToDefaults();
            VirtualFlowLo.CopyValuesToDefaults();
            VirtualPeriodicFlush.CopyValuesToDefaults();
            VirtualStart.CopyValuesToDefaults();
            VirtualStop.CopyValuesToDefaults();
            VirtualPumpInhibit.CopyValuesToDefaults();
            VirtualPumpUnInhibit.CopyValuesToDefaults();
            VirtualSuperInhibit.CopyValuesToDefaults();
            VirtualReverseTrigger.CopyValuesToDefaults();

            VirtualFlowHiHiTrip.CopyValuesToDefaults();
            VirtualFlowHiTrip.CopyValuesToDefaults();
            VirtualFlowLoTrip.CopyValuesToDefaults();
            VirtualFlowLoLoTrip.CopyValuesToDefaults();

            VirtualFlowHiHiAlarm.CopyValuesToDefaults();
            VirtualFlowHiAlarm.CopyValuesToDefaults();
            VirtualFlowLoAlarm.CopyValuesToDefaults();
            VirtualFlowLoLoAlarm.CopyValuesToDefaults();


            VirtualLevelHiHiTrip.CopyValuesToDefaults();
            VirtualLevelHiTrip.CopyValuesToDefaults();
            VirtualLevelLoTrip.CopyValuesToDefaults();
            VirtualLevelLoLoTrip.CopyValuesToDefaults();

            VirtualLevelHiHiAlarm.CopyValuesToDefaults();
            VirtualLevelHiAlarm.CopyValuesToDefaults();
            VirtualLevelLoAlarm.CopyValuesToDefaults();
            VirtualLevelLoLoAlarm.CopyValuesToDefaults();
        }

        /// <summary>
        /// Every field is public and created inline, so callers read and change the member objects
        /// directly. If a field is set to null, both methods above throw NullReferenceException
        /// when they reach it.
        /// </summary>
        public PhaseLoss PhaseLoss = new PhaseLoss();
        public CurrentImbalance CurrentImbalance = new CurrentImbalance();
        public OverCurrent OverCurrent = new OverCurrent();
        public UnderCurrent UnderCurrent = new UnderCurrent();
        public MotorRatedCurrent MotorRatedCurrent = new MotorRatedCurrent();
        public RunCurrentSampleDelay RunCurrentSampleDelay = new RunCurrentSampleDelay();
        public CT_Settings CTSettings = new CT_Settings();
        public ThermalTrip ThermalTrip = new ThermalTrip();
        public Frequency Frequency = new Frequency();
        public MotorRatedFrequency MotorRatedFrequency = new MotorRatedFrequency();
        public UnderVoltage UnderVoltage = new UnderVoltage();
        public OverVoltage OverVoltage = new OverVoltage();
        public MotorRatedVoltage MotorRatedVoltage = new MotorRatedVoltage();
        public VoltageADC VoltageADC = new VoltageADC();

        /// <summary>
        /// Each of the 25 virtual inputs has its own type, so each one carries its own load and
        /// default-copy behaviour.
        /// </summary>
        public VirtualEStop VirtualEStop = new VirtualEStop();
        public VirtualOverTemp VirtualOverTemp = new VirtualOverTemp();
        public VirtualSealLeak VirtualSealLeak = new VirtualSealLeak();
        public VirtualPressureHi VirtualPressureHi = new VirtualPressureHi();
        public VirtualPressureLo VirtualPressureLo = new VirtualPressureLo();
        public VirtualVolumeControl VirtualVolumeControl = new VirtualVolumeControl();
        public VirtualPumpOn VirtualPumpOn = new VirtualPumpOn();
        public VirtualCleanInhibit VirtualCleanInhibit = new VirtualCleanInhibit();
        public VirtualRun VirtualRun = new VirtualRun();
        public VirtualReset VirtualReset = new VirtualReset();
        public VirtualExternalTrip VirtualExternalTrip = new VirtualExternalTrip();
        public VirtualCleanTrigger VirtualCleanTrigger = new VirtualCleanTrigger();
        public VirtualSelectiveSPTrigger VirtualSelectiveSPTrigger = new VirtualSelectiveSPTrigger();
        public VirtualExternalAlarmTrigger VirtualExternalAlarmTrigger = new VirtualExternalAlarmTrigger();
        public VirtualAntiRaggingInhibit VirtualAntiRaggingInhibit = new VirtualAntiRaggingInhibit();
        public VirtualOutflowMeter VirtualOutflowMeter = new VirtualOutflowMeter();
        public VirtualFlowHi VirtualFlowHi = new VirtualFlowHi();
        public VirtualFlowLo VirtualFlowLo = new VirtualFlowLo();
        public VirtualPeriodicFlush VirtualPeriodicFlush = new VirtualPeriodicFlush();
        public VirtualStart VirtualStart = new VirtualStart();
        public VirtualStop VirtualStop = new VirtualStop();
        public VirtualPumpInhibit VirtualPumpInhibit = new VirtualPumpInhibit();
        public VirtualPumpUnInhibit VirtualPumpUnInhibit = new VirtualPumpUnInhibit();
        public VirtualSuperInhibit VirtualSuperInhibit = new VirtualSuperInhibit();
        public VirtualReverseTrigger VirtualReverseTrigger = new VirtualReverseTrigger();

        /// <summary>
        /// The eight flow threshold members are declared in the same trip-then-alarm order that
        /// both methods use.
        /// </summary>
        public VirtualFlowHiHiTrip VirtualFlowHiHiTrip = new VirtualFlowHiHiTrip();
        public VirtualFlowHiTrip VirtualFlowHiTrip = new VirtualFlowHiTrip();
        public VirtualFlowLoTrip VirtualFlowLoTrip = new VirtualFlowLoTrip();
        public VirtualFlowLoLoTrip VirtualFlowLoLoTrip = new VirtualFlowLoLoTrip();

        public VirtualFlowHiHiAlarm VirtualFlowHiHiAlarm = new VirtualFlowHiHiAlarm();
        public VirtualFlowHiAlarm VirtualFlowHiAlarm = new VirtualFlowHiAlarm();
        public VirtualFlowLoAlarm VirtualFlowLoAlarm = new VirtualFlowLoAlarm();
        public VirtualFlowLoLoAlarm VirtualFlowLoLoAlarm = new VirtualFlowLoLoAlarm();


        /// <summary>
        /// The eight level threshold members mirror the flow ones: trips HiHi to LoLo, then alarms
        /// HiHi to LoLo.
        /// </summary>
        public VirtualLevelHiHiTrip VirtualLevelHiHiTrip = new VirtualLevelHiHiTrip();
        public VirtualLevelHiTrip VirtualLevelHiTrip = new VirtualLevelHiTrip();
        public VirtualLevelLoTrip VirtualLevelLoTrip = new VirtualLevelLoTrip();
        public VirtualLevelLoLoTrip VirtualLevelLoLoTrip = new VirtualLevelLoLoTrip();

        public VirtualLevelHiHiAlarm VirtualLevelHiHiAlarm = new VirtualLevelHiHiAlarm();
        public VirtualLevelHiAlarm VirtualLevelHiAlarm = new VirtualLevelHiAlarm();
        public VirtualLevelLoAlarm VirtualLevelLoAlarm = new VirtualLevelLoAlarm();
        public VirtualLevelLoLoAlarm VirtualLevelLoLoAlarm = new VirtualLevelLoLoAlarm();
    }
}
