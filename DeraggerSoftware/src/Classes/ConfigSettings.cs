/*
 * Holds the scaling settings read from a deragger's registers and keeps a second, in-memory copy
 * of them as defaults. ScalingSettingsValues owns one object per scaled quantity or analogue
 * input, and passes each of its two operations to every member in a fixed order. Each member's
 * LoadSessionDataFromDeragger fetches 16-bit register values through SessionData.GetRegisterValue,
 * widens them to int and stores them on the matching object under
 * SessionData.DeraggerSetting.ScalingSettings. CopyValuesToDefaults then copies an object's own
 * live values into its Default properties. The Default properties are XmlIgnore, so only the live
 * values survive XML serialization. Every method here swallows exceptions, so a failed read leaves
 * some fields updated and others at their previous values.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DeraggerSoftware.Classes
{
    /// <summary>
    /// Container for an editable list of register entries, each a number, value and description.
    /// </summary>
    public class TestDeraggerSettings
    {
        public TestDeraggerSettings()
        {
            // Creating the list in the constructor means a new instance has an empty Registers
            // rather than null, so Add and Count work at once; the public setter can still replace
            // the list, including with null.
            Registers = new List<DeraggerRegisterSetup>();
        }

        /// <summary>
        /// The public getter and setter let XmlSerializer read and write the entries, each
        /// DeraggerRegisterSetup contributing its Number, Value and Description.
        /// </summary>
        public List<DeraggerRegisterSetup> Registers { get; set; }

        public void LoadSessionDataFromDeragger()
        {
        }
    }
    /// <summary>
    /// Groups every scaling object under one parent. Each member is a public field with an inline
    /// initializer, so all of them exist as soon as the parent is constructed, and XmlSerializer,
    /// which handles public fields as well as properties, writes each one as a nested element.
    /// </summary>
    public class ScalingSettingsValues
    {
        /// <summary>
        /// AverageRMSCurrentPercentScaling and AverageRmsCurrentScaling are separate types whose
        /// names differ only in letter case; the first reads the AVG_RMS_CURRENT_* registers and
        /// the second the AVG_RMS_CURR_* registers.
        /// </summary>
        public AverageRMSCurrentPercentScaling AverageRMSCurrentPercentScaling =
            new AverageRMSCurrentPercentScaling();
        public AverageRMSVoltageScaling AverageRMSVoltageScaling =
            new AverageRMSVoltageScaling();
        public AverageRmsCurrentScaling AverageRmsCurrentScaling =
            new AverageRmsCurrentScaling();
        public FrequencyScaling FrequencyScaling =
            new FrequencyScaling();
        public ApparentPowerScaling ApparentPowerScaling =
            new ApparentPowerScaling();
        public ActivePowerScaling ActivePowerScaling =
            new ActivePowerScaling();
        public CurrentPhaseAScaling CurrentPhaseAScaling =
            new CurrentPhaseAScaling();
        public CurrentPhaseBScaling CurrentPhaseBScaling =
            new CurrentPhaseBScaling();
        public CurrentPhaseCScaling CurrentPhaseCScaling =
            new CurrentPhaseCScaling();
        public VoltagePhaseAScaling VoltagePhaseAScaling =
            new VoltagePhaseAScaling();
        public VoltagePhaseBScaling VoltagePhaseBScaling =
            new VoltagePhaseBScaling();
        public VoltagePhaseCScaling VoltagePhaseCScaling =
            new VoltagePhaseCScaling();
        public ActivePowerPhaseAScaling ActivePowerPhaseAScaling =
            new ActivePowerPhaseAScaling();
        public ReactivePowerPhaseAScaling ReactivePowerPhaseAScaling =
            new ReactivePowerPhaseAScaling();
        public ApparentPowerPhaseAScaling ApparentPowerPhaseAScaling =
            new ApparentPowerPhaseAScaling();
        public ActivePowerPhaseBScaling ActivePowerPhaseBScaling =
            new ActivePowerPhaseBScaling();
        public ReactivePowerPhaseBScaling ReactivePowerPhaseBScaling =
            new ReactivePowerPhaseBScaling();
        public ApparentPowerPhaseBScaling ApparentPowerPhaseBScaling =
            new ApparentPowerPhaseBScaling();
        public ActivePowerPhaseCScaling ActivePowerPhaseCScaling =
            new ActivePowerPhaseCScaling();
        public ReactivePowerPhaseCScaling ReactivePowerPhaseCScaling =
            new ReactivePowerPhaseCScaling();
        public ApparentPowerPhaseCScaling ApparentPowerPhaseCScaling =
            new ApparentPowerPhaseCScaling();
        /// <summary>
        /// The two analogue-input members go through the same load and copy cycle as the scaling
        /// objects.
        /// </summary>
        public AnalogueInput01 AnalogueInput01 =
            new AnalogueInput01();

        public AnalogueInput02 AnalogueInput02 =
            new AnalogueInput02();

        /// <summary>
        /// Calls each member's loader in the order listed. The loaders defined below each catch
        /// their own exceptions, so one failed read does not stop the quantities after it. Each of
        /// them writes through SessionData.DeraggerSetting.ScalingSettings, so the results land on
        /// that shared object, which is not necessarily this instance.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        { 
            this.AverageRMSCurrentPercentScaling.LoadSessionDataFromDeragger();
            this.AverageRMSVoltageScaling.LoadSessionDataFromDeragger();
            this.AverageRmsCurrentScaling.LoadSessionDataFromDeragger();
            this.FrequencyScaling.LoadSessionDataFromDeragger();
            this.ApparentPowerScaling.LoadSessionDataFromDeragger();
            this.ActivePowerScaling.LoadSessionDataFromDeragger();
            this.CurrentPhaseAScaling.LoadSessionDataFromDeragger();
            this.CurrentPhaseBScaling.LoadSessionDataFromDeragger();
            this.CurrentPhaseCScaling.LoadSessionDataFromDeragger();
            this.VoltagePhaseAScaling.LoadSessionDataFromDeragger();
            this.VoltagePhaseBScaling.LoadSessionDataFromDeragger();
            this.VoltagePhaseCScaling.LoadSessionDataFromDeragger();
            this.ActivePowerPhaseAScaling.LoadSessionDataFromDeragger();
            this.ReactivePowerPhaseAScaling.LoadSessionDataFromDeragger();
            this.ApparentPowerPhaseAScaling.LoadSessionDataFromDeragger();
            this.ActivePowerPhaseBScaling.LoadSessionDataFromDeragger();
            this.ReactivePowerPhaseBScaling.LoadSessionDataFromDeragger();
            this.ApparentPowerPhaseBScaling.LoadSessionDataFromDeragger();
            this.ActivePowerPhaseCScaling.LoadSessionDataFromDeragger();
            this.ReactivePowerPhaseCScaling.LoadSessionDataFromDeragger();
            this.ApparentPowerPhaseCScaling.LoadSessionDataFromDeragger();
            this.AnalogueInput01.LoadSessionDataFromDeragger();
            this.AnalogueInput02.LoadSessionDataFromDeragger();
        }
        /// <summary>
        /// Snapshots every member's live values into its Default fields, in the same order as the
        /// load. Call it after LoadSessionDataFromDeragger if the defaults should match what the
        /// device reported; on a freshly constructed object the live ints are still 0, so the
        /// defaults become 0 too.
        /// </summary>
        public void CopyValuesToDefaults()
        {
            this.AverageRMSCurrentPercentScaling.CopyValuesToDefaults();
            this.AverageRMSVoltageScaling.CopyValuesToDefaults();
            this.AverageRmsCurrentScaling.CopyValuesToDefaults();
            this.FrequencyScaling.CopyValuesToDefaults();
            this.ApparentPowerScaling.CopyValuesToDefaults();
            this.ActivePowerScaling.CopyValuesToDefaults();
            this.CurrentPhaseAScaling.CopyValuesToDefaults();
            this.CurrentPhaseBScaling.CopyValuesToDefaults();
            this.CurrentPhaseCScaling.CopyValuesToDefaults();
            this.VoltagePhaseAScaling.CopyValuesToDefaults();
            this.VoltagePhaseBScaling.CopyValuesToDefaults();
            this.VoltagePhaseCScaling.CopyValuesToDefaults();
            this.ActivePowerPhaseAScaling.CopyValuesToDefaults();
            this.ReactivePowerPhaseAScaling.CopyValuesToDefaults();
            this.ApparentPowerPhaseAScaling.CopyValuesToDefaults();
            this.ActivePowerPhaseBScaling.CopyValuesToDefaults();
            this.ReactivePowerPhaseBScaling.CopyValuesToDefaults();
            this.ApparentPowerPhaseBScaling.CopyValuesToDefaults();
            this.ActivePowerPhaseCScaling.CopyValuesToDefaults();
            this.ReactivePowerPhaseCScaling.CopyValuesToDefaults();
            this.ApparentPowerPhaseCScaling.CopyValuesToDefaults();
            this.AnalogueInput01.CopyValuesToDefaults();
            this.AnalogueInput02.CopyValuesToDefaults();
        }
    }
    /// <summary>
    /// Four-value scaling block for the percentage current quantity. InMin, InMax, OutMin and
    /// OutMax come from four registers, and each has an XmlIgnore'd Default twin that
    /// CopyValuesToDefaults fills. The voltage, current, frequency and per-phase current and
    /// voltage classes below use the same layout. They differ only in which registers they read and
    /// which ScalingSettings member they write.
    /// </summary>
    public class AverageRMSCurrentPercentScaling
    {
        public AverageRMSCurrentPercentScaling()
        {
        }
        /// <summary>
        /// None of the four Default properties is serialized, so after an XML round trip they read
        /// 0 until CopyValuesToDefaults is called again.
        /// </summary>
        [XmlIgnore]
        public int InMinDefault { get; set; }
        [XmlIgnore]
        public int InMaxDefault { get; set; }
        [XmlIgnore]
        public int OutMinDefault { get; set; }
        [XmlIgnore]
        public int OutMaxDefault { get; set; }
        /// <summary>
        /// These are the live values. When LoadSessionDataFromDeragger sets one, it is a UInt16
        /// widened to int, so it lies in 0..65535.
        /// </summary>
        public int InMin { get; set; }
        public int InMax { get; set; }
        public int OutMin { get; set; }
        public int OutMax { get; set; }
        /// <summary>
        /// Fetches each value with SessionData.GetRegisterValue and stores it on
        /// SessionData.DeraggerSetting.ScalingSettings.AverageRMSCurrentPercentScaling, not on
        /// this. If this instance is a different object, its own properties stay as they were.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            // Any exception from a register read is swallowed, with no logging or rethrow. Fields
            // assigned before the failing read keep their new values and fields after it keep
            // their old ones. The caller cannot tell that the load was partial.
            try
            {
                //ScalingSetttings
                //=============================================
                //I: Avg RMS Current (0 to 350%)

                //200
                UInt16 registerValue = SessionData.GetRegisterValue((ushort)Enums.Registers.AVG_RMS_CURRENT_IN_MIN);
                // Casting UInt16 to int is a widening conversion, so no value can overflow or turn
                // negative; a raw 65535 is stored as 65535.
                SessionData.DeraggerSetting.ScalingSettings.AverageRMSCurrentPercentScaling.InMin = (int)registerValue;

                //201
                registerValue = SessionData.GetRegisterValue((ushort)Enums.Registers.AVG_RMS_CURRENT_IN_MAX);
                SessionData.DeraggerSetting.ScalingSettings.AverageRMSCurrentPercentScaling.InMax = (int)registerValue;

                //202
                registerValue = SessionData.GetRegisterValue((ushort)Enums.Registers.AVG_RMS_CURRENT_OUT_MIN);
                SessionData.DeraggerSetting.ScalingSettings.AverageRMSCurrentPercentScaling.OutMin = (int)registerValue;

                //203
                registerValue = SessionData.GetRegisterValue((ushort)Enums.Registers.AVG_RMS_CURRENT_OUT_MAX);
                SessionData.DeraggerSetting.ScalingSettings.AverageRMSCurrentPercentScaling.OutMax = (int)registerValue;
            }
            catch (Exception e) 
            {
            }
        }
        /// <summary>
        /// Copies the four live ints into the Default properties by value, so later edits to
        /// InMin..OutMax leave the snapshot untouched until this runs again.
        /// </summary>
        public void CopyValuesToDefaults()
        {
            try
            {
                InMinDefault = InMin;
                InMaxDefault = InMax;
                OutMinDefault = OutMin;
                OutMaxDefault = OutMax;
            }
            catch (Exception e)
            {
            }
        }
    }
    /// <summary>
    /// Voltage counterpart of the four-value block, read from the AVG_RMS_VOLTAGE_* registers.
    /// </summary>
    public class AverageRMSVoltageScaling
    {
        public AverageRMSVoltageScaling()
        {
        }
        [XmlIgnore]
        public int InMinDefault { get; set; }
        [XmlIgnore]
        public int InMaxDefault { get; set; }
        [XmlIgnore]
        public int OutMinDefault { get; set; }
        [XmlIgnore]
        public int OutMaxDefault { get; set; }
        public int InMin { get; set; }
        public int InMax { get; set; }
        public int OutMin { get; set; }
        public int OutMax { get; set; }
        /// <summary>
        /// Follows the same read-then-store sequence as the other four-value loaders. The order
        /// InMin, InMax, OutMin, OutMax only matters when a read throws, because it decides which
        /// fields were already updated.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            try
            {
                //ScalingSetttings
                //=============================================
                //V: Avg RMS Voltage(0 to 900V)

                //204
                UInt16 registerValue = SessionData.GetRegisterValue((ushort)Enums.Registers.AVG_RMS_VOLTAGE_IN_MIN);
                // The target is the shared ScalingSettings.AverageRMSVoltageScaling object, so
                // calling this method on a separately created AverageRMSVoltageScaling changes the
                // shared one, not the caller's.
                SessionData.DeraggerSetting.ScalingSettings.AverageRMSVoltageScaling.InMin = (int)registerValue;

                //205
                registerValue = SessionData.GetRegisterValue((ushort)Enums.Registers.AVG_RMS_VOLTAGE_IN_MAX);
                SessionData.DeraggerSetting.ScalingSettings.AverageRMSVoltageScaling.InMax = (int)registerValue;

                //206
                registerValue = SessionData.GetRegisterValue((ushort)Enums.Registers.AVG_RMS_VOLTAGE_OUT_MIN);
                SessionData.DeraggerSetting.ScalingSettings.AverageRMSVoltageScaling.OutMin = (int)registerValue;

                //207
                registerValue = SessionData.GetRegisterValue((ushort)Enums.Registers.AVG_RMS_VOLTAGE_OUT_MAX);
                SessionData.DeraggerSetting.ScalingSettings.AverageRMSVoltageScaling.OutMax = (int)registerValue;
            }
            catch (Exception e)
            {
            }
        }
        /// <summary>
        /// Defaults are taken from this instance's properties, not from SessionData. The snapshot
        /// reflects the loaded registers only when this is the object the loader wrote to.
        /// </summary>
        public void CopyValuesToDefaults()
        {
            try
            {
                InMinDefault = InMin;
                InMaxDefault = InMax;
                OutMinDefault = OutMin;
                OutMaxDefault = OutMax;
            }
            catch (Exception e)
            {
            }
        }
    }
    /// <summary>
    /// Current counterpart fed by the AVG_RMS_CURR_* registers. It is a separate type from
    /// AverageRMSCurrentPercentScaling and is loaded and stored independently.
    /// </summary>
    public class AverageRmsCurrentScaling
    {
        public AverageRmsCurrentScaling()
        {
        }
        [XmlIgnore]
        public int InMinDefault { get; set; }
        [XmlIgnore]
        public int InMaxDefault { get; set; }
        [XmlIgnore]
        public int OutMinDefault { get; set; }
        [XmlIgnore]
        public int OutMaxDefault { get; set; }
        /// <summary>
        /// XmlSerializer restores these live values when a file is read; the Default twins above
        /// are not restored.
        /// </summary>
        public int InMin { get; set; }
        public int InMax { get; set; }
        public int OutMin { get; set; }
        public int OutMax { get; set; }
        /// <summary>
        /// Four register reads share a single try block, so one failure ends the method early and
        /// skips every later assignment.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            try
            {
                //ScalingSetttings
                //=============================================
                //I: Avg RMS Current( 0 to 1130A)

                //208
                UInt16 registerValue = SessionData.GetRegisterValue((ushort)Enums.Registers.AVG_RMS_CURR_IN_MIN);
                // Stored as the raw register value, with no conversion applied here.
                SessionData.DeraggerSetting.ScalingSettings.AverageRmsCurrentScaling.InMin = (int)registerValue;

                //209
                registerValue = SessionData.GetRegisterValue((ushort)Enums.Registers.AVG_RMS_CURR_IN_MAX);
                SessionData.DeraggerSetting.ScalingSettings.AverageRmsCurrentScaling.InMax = (int)registerValue;

                //210
                registerValue = SessionData.GetRegisterValue((ushort)Enums.Registers.AVG_RMS_CURR_OUT_MIN);
                SessionData.DeraggerSetting.ScalingSettings.AverageRmsCurrentScaling.OutMin = (int)registerValue;

                //211
                registerValue = SessionData.GetRegisterValue((ushort)Enums.Registers.AVG_RMS_CURR_OUT_MAX);
                SessionData.DeraggerSetting.ScalingSettings.AverageRmsCurrentScaling.OutMax = (int)registerValue;
            }
            catch (Exception e)
            {
            }
        }
        /// <summary>
        /// Takes a snapshot of the four current values; calling it twice simply overwrites the
        /// earlier snapshot.
        /// </summary>
        public void CopyValuesToDefaults()
        {
            try
            {
                InMinDefault = InMin;
                InMaxDefault = InMax;
                OutMinDefault = OutMin;
                OutMaxDefault = OutMax;
            }
            catch (Exception e)
            {
            }
        }
    }
    /// <summary>
    /// Frequency counterpart of the four-value block, loaded from the FREQUENCY_* registers.
    /// </summary>
    public class FrequencyScaling
    {
        public FrequencyScaling()
        {
        }
        [XmlIgnore]
        public int InMinDefault { get; set; }
        [XmlIgnore]
        public int InMaxDefault { get; set; }
        [XmlIgnore]
        public int OutMinDefault { get; set; }
        [XmlIgnore]
        public int OutMaxDefault { get; set; }
        public int InMin { get; set; }
        public int InMax { get; set; }
        public int OutMin { get; set; }
        public int OutMax { get; set; }
        /// <summary>
        /// Reads the four frequency registers and writes them to
        /// SessionData.DeraggerSetting.ScalingSettings.FrequencyScaling. A read that throws leaves
        /// that field and the ones after it unchanged.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            try
            {
                //ScalingSetttings
                //=============================================
                //Frequency(0 to 10)

                //212
                UInt16 registerValue = SessionData.GetRegisterValue((ushort)Enums.Registers.FREQUENCY_IN_MIN);
                SessionData.DeraggerSetting.ScalingSettings.FrequencyScaling.InMin = (int)registerValue;

                //213
                registerValue = SessionData.GetRegisterValue((ushort)Enums.Registers.FREQUENCY_IN_MAX);
                SessionData.DeraggerSetting.ScalingSettings.FrequencyScaling.InMax = (int)registerValue;

                //214
                registerValue = SessionData.GetRegisterValue((ushort)Enums.Registers.FREQUENCY_OUT_MIN);
                SessionData.DeraggerSetting.ScalingSettings.FrequencyScaling.OutMin = (int)registerValue;

                //215
                registerValue = SessionData.GetRegisterValue((ushort)Enums.Registers.FREQUENCY_OUT_MAX);
                // OutMax is the last assignment, so it is only updated when the three earlier
                // reads all succeed.
                SessionData.DeraggerSetting.ScalingSettings.FrequencyScaling.OutMax = (int)registerValue;
            }
            catch (Exception e)
            {
            }
        }
        /// <summary>
        /// Fills the four XmlIgnore'd Default properties from the live ones; these defaults are
        /// lost when the object is serialized and read back.
        /// </summary>
        public void CopyValuesToDefaults()
        {
            try
            {
                InMinDefault = InMin;
                InMaxDefault = InMax;
                OutMinDefault = OutMin;
                OutMaxDefault = OutMax;
            }
            catch (Exception e)
            {
            }
        }
    }

    /// <summary>
    /// Phase A current block. The phase B and C classes that follow are the same apart from their
    /// AVG_RMS_CURR_PHASE_x registers and the ScalingSettings member they write.
    /// </summary>
    public class CurrentPhaseAScaling
    {
        public CurrentPhaseAScaling()
        {
        }
        [XmlIgnore]
        public int InMinDefault { get; set; }
        [XmlIgnore]
        public int InMaxDefault { get; set; }
        [XmlIgnore]
        public int OutMinDefault { get; set; }
        [XmlIgnore]
        public int OutMaxDefault { get; set; }
        /// <summary>
        /// These are the live phase A values. A saved file restores them through the public
        /// setters, while the Default twins are skipped.
        /// </summary>
        public int InMin { get; set; }
        public int InMax { get; set; }
        public int OutMin { get; set; }
        public int OutMax { get; set; }
        /// <summary>
        /// Uses the same pattern as the averaged loaders, writing into
        /// ScalingSettings.CurrentPhaseAScaling through SessionData.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            try
            {
                //ScalingSetttings
                //=============================================
                //I: Phase A Current(0 to 1130A)

                //224
                UInt16 registerValue = SessionData.GetRegisterValue((ushort)Enums.Registers.AVG_RMS_CURR_PHASE_A_IN_MIN);
                SessionData.DeraggerSetting.ScalingSettings.CurrentPhaseAScaling.InMin = (int)registerValue;

                //225
                registerValue = SessionData.GetRegisterValue((ushort)Enums.Registers.AVG_RMS_CURR_PHASE_A_IN_MAX);
                SessionData.DeraggerSetting.ScalingSettings.CurrentPhaseAScaling.InMax = (int)registerValue;

                //226
                registerValue = SessionData.GetRegisterValue((ushort)Enums.Registers.AVG_RMS_CURR_PHASE_A_OUT_MIN);
                SessionData.DeraggerSetting.ScalingSettings.CurrentPhaseAScaling.OutMin = (int)registerValue;

                //227
                registerValue = SessionData.GetRegisterValue((ushort)Enums.Registers.AVG_RMS_CURR_PHASE_A_OUT_MAX);
                SessionData.DeraggerSetting.ScalingSettings.CurrentPhaseAScaling.OutMax = (int)registerValue;
            }
            catch (Exception e)
            {
            }
        }
        /// <summary>
        /// Copies phase A's live values into its own defaults; the other phases keep separate
        /// snapshots.
        /// </summary>
        public void CopyValuesToDefaults()
        {
            try
            {
                InMinDefault = InMin;
                InMaxDefault = InMax;
                OutMinDefault = OutMin;
                OutMaxDefault = OutMax;
            }
            catch (Exception e)
            {
            }
        }
    }
    /// <summary>
    /// Phase B current block, read from the AVG_RMS_CURR_PHASE_B_* registers.
    /// </summary>
    public class CurrentPhaseBScaling
    {
        public CurrentPhaseBScaling()
        {
        }
        [XmlIgnore]
        public int InMinDefault { get; set; }
        [XmlIgnore]
        public int InMaxDefault { get; set; }
        [XmlIgnore]
        public int OutMinDefault { get; set; }
        [XmlIgnore]
        public int OutMaxDefault { get; set; }
        public int InMin { get; set; }
        public int InMax { get; set; }
        public int OutMin { get; set; }
        public int OutMax { get; set; }
        /// <summary>
        /// Each value goes into ScalingSettings.CurrentPhaseBScaling. Because exceptions are
        /// swallowed, some of the four may still hold earlier values after a failed read.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            try
            {
                //ScalingSetttings
                //=============================================
                //I: Phase B Current(0 to 1130A)

                //228
                UInt16 registerValue = SessionData.GetRegisterValue((ushort)Enums.Registers.AVG_RMS_CURR_PHASE_B_IN_MIN);
                SessionData.DeraggerSetting.ScalingSettings.CurrentPhaseBScaling.InMin = (int)registerValue;

                //229
                registerValue = SessionData.GetRegisterValue((ushort)Enums.Registers.AVG_RMS_CURR_PHASE_B_IN_MAX);
                SessionData.DeraggerSetting.ScalingSettings.CurrentPhaseBScaling.InMax = (int)registerValue;

                //230
                registerValue = SessionData.GetRegisterValue((ushort)Enums.Registers.AVG_RMS_CURR_PHASE_B_OUT_MIN);
                SessionData.DeraggerSetting.ScalingSettings.CurrentPhaseBScaling.OutMin = (int)registerValue;

                //231
                registerValue = SessionData.GetRegisterValue((ushort)Enums.Registers.AVG_RMS_CURR_PHASE_B_OUT_MAX);
                SessionData.DeraggerSetting.ScalingSettings.CurrentPhaseBScaling.OutMax = (int)registerValue;
            }
            catch (Exception e)
            {
            }
        }
        /// <summary>
        /// Snapshot step for phase B, independent of the other phases.
        /// </summary>
        public void CopyValuesToDefaults()
        {
            try
            {
                InMinDefault = InMin;
                InMaxDefault = InMax;
                OutMinDefault = OutMin;
                OutMaxDefault = OutMax;
            }
            catch (Exception e)
            {
            }
        }
    }
    /// <summary>
    /// Phase C current block, read from the AVG_RMS_CURR_PHASE_C_* registers.
    /// </summary>
    public class CurrentPhaseCScaling
    {
        public CurrentPhaseCScaling()
        {
        }
        [XmlIgnore]
        public int InMinDefault { get; set; }
        [XmlIgnore]
        public int InMaxDefault { get; set; }
        [XmlIgnore]
        public int OutMinDefault { get; set; }
        [XmlIgnore]
        public int OutMaxDefault { get; set; }
        public int InMin { get; set; }
        public int InMax { get; set; }
        public int OutMin { get; set; }
        public int OutMax { get; set; }
        /// <summary>
        /// Reads the phase C registers into ScalingSettings.CurrentPhaseCScaling in the fixed order
        /// InMin, InMax, OutMin, OutMax.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            try
            {
                //ScalingSetttings
                //=============================================
                //I: Phase C Current(0 to 1130A)

                //232
                UInt16 registerValue = SessionData.GetRegisterValue((ushort)Enums.Registers.AVG_RMS_CURR_PHASE_C_IN_MIN);
                SessionData.DeraggerSetting.ScalingSettings.CurrentPhaseCScaling.InMin = (int)registerValue;

                //233
                registerValue = SessionData.GetRegisterValue((ushort)Enums.Registers.AVG_RMS_CURR_PHASE_C_IN_MAX);
                SessionData.DeraggerSetting.ScalingSettings.CurrentPhaseCScaling.InMax = (int)registerValue;

                //234
                registerValue = SessionData.GetRegisterValue((ushort)Enums.Registers.AVG_RMS_CURR_PHASE_C_OUT_MIN);
                SessionData.DeraggerSetting.ScalingSettings.CurrentPhaseCScaling.OutMin = (int)registerValue;

                //235
                registerValue = SessionData.GetRegisterValue((ushort)Enums.Registers.AVG_RMS_CURR_PHASE_C_OUT_MAX);
                SessionData.DeraggerSetting.ScalingSettings.CurrentPhaseCScaling.OutMax = (int)registerValue;
            }
            catch (Exception e)
            {
            }
        }
        /// <summary>
        /// Copies phase C's live values into its Default properties.
        /// </summary>
        public void CopyValuesToDefaults()
        {
            try
            {
                InMinDefault = InMin;
                InMaxDefault = InMax;
                OutMinDefault = OutMin;
                OutMaxDefault = OutMax;
            }
            catch (Exception e)
            {
            }
        }
    }

    /// <summary>
    /// Phase A voltage block; phases B and C below repeat it with their own AVG_RMS_VOLT_PHASE_x
    /// registers.
    /// </summary>
    public class VoltagePhaseAScaling
    {
        public VoltagePhaseAScaling()
        {
        }
        [XmlIgnore]
        public int InMinDefault { get; set; }
        [XmlIgnore]
        public int InMaxDefault { get; set; }
        [XmlIgnore]
        public int OutMinDefault { get; set; }
        [XmlIgnore]
        public int OutMaxDefault { get; set; }
        public int InMin { get; set; }
        public int InMax { get; set; }
        public int OutMin { get; set; }
        public int OutMax { get; set; }
        /// <summary>
        /// Loads phase A voltage scaling into ScalingSettings.VoltagePhaseAScaling. The
        /// UInt16-to-int widening keeps every loaded value non-negative.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            try
            {
                //ScalingSetttings
                //=============================================
                //V: Phase A Voltage(0 to 900V)

                //236
                UInt16 registerValue = SessionData.GetRegisterValue((ushort)Enums.Registers.AVG_RMS_VOLT_PHASE_A_IN_MIN);
                SessionData.DeraggerSetting.ScalingSettings.VoltagePhaseAScaling.InMin = (int)registerValue;

                //237
                registerValue = SessionData.GetRegisterValue((ushort)Enums.Registers.AVG_RMS_VOLT_PHASE_A_IN_MAX);
                SessionData.DeraggerSetting.ScalingSettings.VoltagePhaseAScaling.InMax = (int)registerValue;

                //238
                registerValue = SessionData.GetRegisterValue((ushort)Enums.Registers.AVG_RMS_VOLT_PHASE_A_OUT_MIN);
                SessionData.DeraggerSetting.ScalingSettings.VoltagePhaseAScaling.OutMin = (int)registerValue;

                //239
                registerValue = SessionData.GetRegisterValue((ushort)Enums.Registers.AVG_RMS_VOLT_PHASE_A_OUT_MAX);
                SessionData.DeraggerSetting.ScalingSettings.VoltagePhaseAScaling.OutMax = (int)registerValue;
            }
            catch (Exception e)
            {
            }
        }
        /// <summary>
        /// Takes the phase A voltage snapshot; like the other Default properties, these are not
        /// written to XML.
        /// </summary>
        public void CopyValuesToDefaults()
        {
            try
            {
                InMinDefault = InMin;
                InMaxDefault = InMax;
                OutMinDefault = OutMin;
                OutMaxDefault = OutMax;
            }
            catch (Exception e)
            {
            }
        }
    }
    /// <summary>
    /// Phase B voltage block, read from the AVG_RMS_VOLT_PHASE_B_* registers.
    /// </summary>
    public class VoltagePhaseBScaling
    {
        public VoltagePhaseBScaling()
        {
        }
        [XmlIgnore]
        public int InMinDefault { get; set; }
        [XmlIgnore]
        public int InMaxDefault { get; set; }
        [XmlIgnore]
        public int OutMinDefault { get; set; }
        [XmlIgnore]
        public int OutMaxDefault { get; set; }
        public int InMin { get; set; }
        public int InMax { get; set; }
        public int OutMin { get; set; }
        public int OutMax { get; set; }
        /// <summary>
        /// Writes into ScalingSettings.VoltagePhaseBScaling; an exception ends the load silently.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            try
            {
                //ScalingSetttings
                //=============================================
                //V: Phase B Voltage(0 to 900V)

                //240
                UInt16 registerValue = SessionData.GetRegisterValue((ushort)Enums.Registers.AVG_RMS_VOLT_PHASE_B_IN_MIN);
                SessionData.DeraggerSetting.ScalingSettings.VoltagePhaseBScaling.InMin = (int)registerValue;

                //241
                registerValue = SessionData.GetRegisterValue((ushort)Enums.Registers.AVG_RMS_VOLT_PHASE_B_IN_MAX);
                SessionData.DeraggerSetting.ScalingSettings.VoltagePhaseBScaling.InMax = (int)registerValue;

                //242
                registerValue = SessionData.GetRegisterValue((ushort)Enums.Registers.AVG_RMS_VOLT_PHASE_B_OUT_MIN);
                SessionData.DeraggerSetting.ScalingSettings.VoltagePhaseBScaling.OutMin = (int)registerValue;

                //243
                registerValue = SessionData.GetRegisterValue((ushort)Enums.Registers.AVG_RMS_VOLT_PHASE_B_OUT_MAX);
                SessionData.DeraggerSetting.ScalingSettings.VoltagePhaseBScaling.OutMax = (int)registerValue;
            }
            catch (Exception e)
            {
            }
        }
        /// <summary>
        /// Copies the phase B voltage values into their defaults.
        /// </summary>
        public void CopyValuesToDefaults()
        {
            try
            {
                InMinDefault = InMin;
                InMaxDefault = InMax;
                OutMinDefault = OutMin;
                OutMaxDefault = OutMax;
            }
            catch (Exception e)
            {
            }
        }
    }
    /// <summary>
    /// Phase C voltage block, read from the AVG_RMS_VOLT_PHASE_C_* registers.
    /// </summary>
    public class VoltagePhaseCScaling
    {
        public VoltagePhaseCScaling()
        {
        }
        [XmlIgnore]
        public int InMinDefault { get; set; }
        [XmlIgnore]
        public int InMaxDefault { get; set; }
        [XmlIgnore]
        public int OutMinDefault { get; set; }
        [XmlIgnore]
        public int OutMaxDefault { get; set; }
        public int InMin { get; set; }
        public int InMax { get; set; }
        public int OutMin { get; set; }
        public int OutMax { get; set; }
        /// <summary>
        /// Writes into ScalingSettings.VoltagePhaseCScaling in the same order as phases A and B.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            try
            {
                //ScalingSetttings
                //=============================================
                //V: Phase C Voltage(0 to 900V)

                //244
                UInt16 registerValue = SessionData.GetRegisterValue((ushort)Enums.Registers.AVG_RMS_VOLT_PHASE_C_IN_MIN);
                SessionData.DeraggerSetting.ScalingSettings.VoltagePhaseCScaling.InMin = (int)registerValue;

                //245
                registerValue = SessionData.GetRegisterValue((ushort)Enums.Registers.AVG_RMS_VOLT_PHASE_C_IN_MAX);
                SessionData.DeraggerSetting.ScalingSettings.VoltagePhaseCScaling.InMax = (int)registerValue;

                //246
                registerValue = SessionData.GetRegisterValue((ushort)Enums.Registers.AVG_RMS_VOLT_PHASE_C_OUT_MIN);
                SessionData.DeraggerSetting.ScalingSettings.VoltagePhaseCScaling.OutMin = (int)registerValue;

                //247
                registerValue = SessionData.GetRegisterValue((ushort)Enums.Registers.AVG_RMS_VOLT_PHASE_C_OUT_MAX);
                SessionData.DeraggerSetting.ScalingSettings.VoltagePhaseCScaling.OutMax = (int)registerValue;
            }
            catch (Exception e)
            {
            }
        }
        /// <summary>
        /// Copies the phase C voltage values; a later load that changes the live values does not
        /// update these defaults.
        /// </summary>
        public void CopyValuesToDefaults()
        {
            try
            {
                InMinDefault = InMin;
                InMaxDefault = InMax;
                OutMinDefault = OutMin;
                OutMaxDefault = OutMax;
            }
            catch (Exception e)
            {
            }
        }
    }
    /// <summary>
    /// Single-value block: one register holds a power divisor index, and the class keeps that index
    /// plus an XmlIgnore'd Default copy. The active, reactive and per-phase power classes below
    /// share this layout.
    /// </summary>
    public class ApparentPowerScaling
    {
        public ApparentPowerScaling()
        {
        }
        /// <summary>
        /// The Default copy is not serialized, so a deserialized object reports 0 here until
        /// CopyValuesToDefaults runs.
        /// </summary>
        [XmlIgnore]
        public int PowerDivisorIndexDefault { get; set; }
        public int PowerDivisorIndex { get; set; }
        /// <summary>
        /// Reads the apparent-power divisor register and stores the raw number in
        /// ScalingSettings.ApparentPowerScaling.PowerDivisorIndex. No lookup or range check is
        /// applied, so any value from 0 to 65535 is accepted.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            try
            {
                //ScalingSetttings
                //=============================================
                //S: Power

                //249
                UInt16 registerValue = SessionData.GetRegisterValue((ushort)Enums.Registers.POWER_DIVIDE_SETTING_APPARENT);
                SessionData.DeraggerSetting.ScalingSettings.ApparentPowerScaling.PowerDivisorIndex = (int)registerValue;
            }
            catch (Exception e)
            {
            }
        }
        /// <summary>
        /// Copies the one live index into PowerDivisorIndexDefault.
        /// </summary>
        public void CopyValuesToDefaults()
        {
            try
            {
                PowerDivisorIndexDefault = PowerDivisorIndex;
            }
            catch (Exception e)
            {
            }
        }
    }
    /// <summary>
    /// Active-power divisor index, read from POWER_DIVIDE_SETTING_ACTIVE.
    /// </summary>
    public class ActivePowerScaling
    {
        public ActivePowerScaling()
        {
        }
        [XmlIgnore]
        public int PowerDivisorIndexDefault { get; set; }
        /// <summary>
        /// Holds the raw divisor index as read; this type does not interpret it.
        /// </summary>
        public int PowerDivisorIndex { get; set; }
        /// <summary>
        /// Stores the raw register value on SessionData's ScalingSettings.ActivePowerScaling; a
        /// failed read leaves the previous index in place.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            try
            {
                //ScalingSetttings
                //=============================================
                //P: Power

                //248
                UInt16 registerValue = SessionData.GetRegisterValue((ushort)Enums.Registers.POWER_DIVIDE_SETTING_ACTIVE);
                SessionData.DeraggerSetting.ScalingSettings.ActivePowerScaling.PowerDivisorIndex = (int)registerValue;
            }
            catch (Exception e)
            {
            }
        }
        /// <summary>
        /// Snapshot of the active-power index.
        /// </summary>
        public void CopyValuesToDefaults()
        {
            try
            {
                PowerDivisorIndexDefault = PowerDivisorIndex;
            }
            catch (Exception e)
            {
            }
        }
    }
    /// <summary>
    /// Phase A active-power divisor index.
    /// </summary>
    public class ActivePowerPhaseAScaling
    {
        public ActivePowerPhaseAScaling()
        {
        }
        [XmlIgnore]
        public int PowerDivisorIndexDefault { get; set; }
        public int PowerDivisorIndex { get; set; }
        /// <summary>
        /// The register is addressed by the literal 250 rather than an Enums.Registers member, so
        /// changes to the enum do not affect this read. The same holds for the other per-phase
        /// power loaders below.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            try
            {
                //ScalingSetttings
                //=============================================
                //P: Phase A Power(0 to 1.3MW)

                //250
                UInt16 registerValue = SessionData.GetRegisterValue(250);
                SessionData.DeraggerSetting.ScalingSettings.ActivePowerPhaseAScaling.PowerDivisorIndex = (int)registerValue;
            }
            catch (Exception e)
            {
            }
        }
        /// <summary>
        /// Copies the phase A active index into its default.
        /// </summary>
        public void CopyValuesToDefaults()
        {
            try
            {
                PowerDivisorIndexDefault = PowerDivisorIndex;
            }
            catch (Exception e)
            {
            }
        }
    }
    /// <summary>
    /// Phase A reactive-power divisor index.
    /// </summary>
    public class ReactivePowerPhaseAScaling
    {
        public ReactivePowerPhaseAScaling()
        {
        }
        [XmlIgnore]
        public int PowerDivisorIndexDefault { get; set; }
        public int PowerDivisorIndex { get; set; }
        /// <summary>
        /// Reads literal register 256 into
        /// ScalingSettings.ReactivePowerPhaseAScaling.PowerDivisorIndex.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            try
            {
                //ScalingSetttings
                //=============================================
                //Q: Phase A Power(0 to 710kVAr)

                //256
                UInt16 registerValue = SessionData.GetRegisterValue(256);
                SessionData.DeraggerSetting.ScalingSettings.ReactivePowerPhaseAScaling.PowerDivisorIndex = (int)registerValue;
            }
            catch (Exception e)
            {
            }
        }
        /// <summary>
        /// Snapshot of the phase A reactive index.
        /// </summary>
        public void CopyValuesToDefaults()
        {
            try
            {
                PowerDivisorIndexDefault = PowerDivisorIndex;
            }
            catch (Exception e)
            {
            }
        }
    }
    /// <summary>
    /// Phase A apparent-power divisor index.
    /// </summary>
    public class ApparentPowerPhaseAScaling
    {
        public ApparentPowerPhaseAScaling()
        {
        }
        [XmlIgnore]
        public int PowerDivisorIndexDefault { get; set; }
        /// <summary>
        /// Holds the raw index; a value set by the loader lies in 0..65535.
        /// </summary>
        public int PowerDivisorIndex { get; set; }
        /// <summary>
        /// Reads literal register 253. ScalingSettingsValues calls this after the reactive loader,
        /// which reads 256, so the register reads do not follow numeric order.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            try
            {
                //ScalingSetttings
                //=============================================
                //S: Phase A Power(0 to 1.3MVA)

                //253
                UInt16 registerValue = SessionData.GetRegisterValue(253);
                SessionData.DeraggerSetting.ScalingSettings.ApparentPowerPhaseAScaling.PowerDivisorIndex = (int)registerValue;
            }
            catch (Exception e)
            {
            }
        }
        /// <summary>
        /// Copies the phase A apparent index into its default.
        /// </summary>
        public void CopyValuesToDefaults()
        {
            try
            {
                PowerDivisorIndexDefault = PowerDivisorIndex;
            }
            catch (Exception e)
            {
            }
        }
    }

    /// <summary>
    /// Phase B active-power divisor index.
    /// </summary>
    public class ActivePowerPhaseBScaling
    {
        public ActivePowerPhaseBScaling()
        {
        }
        [XmlIgnore]
        public int PowerDivisorIndexDefault { get; set; }
        public int PowerDivisorIndex { get; set; }
        /// <summary>
        /// Reads literal register 251 into ScalingSettings.ActivePowerPhaseBScaling; as with every
        /// loader here, an exception is caught and discarded.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            try
            {
                //ScalingSetttings
                //=============================================
                //P: Phase B Power(0 to 1.3MW)

                //251
                UInt16 registerValue = SessionData.GetRegisterValue(251);
                SessionData.DeraggerSetting.ScalingSettings.ActivePowerPhaseBScaling.PowerDivisorIndex = (int)registerValue;
            }
            catch (Exception e)
            {
            }
        }
        /// <summary>
        /// Copies the phase B active index into PowerDivisorIndexDefault, which is XmlIgnore, so
        /// the snapshot lives only in memory.
        /// </summary>
        public void CopyValuesToDefaults()
        {
            try
            {
                PowerDivisorIndexDefault = PowerDivisorIndex;
            }
            catch (Exception e)
            {
            }
        }
    }
}
