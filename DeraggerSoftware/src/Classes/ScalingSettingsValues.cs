/*
 * Keeps a deragger's scaling settings as integer properties, one small class per measured
 * quantity, filled from register values that SessionData holds. ScalingSettingsValues owns one
 * instance of each class and passes its two calls on to all of them in a fixed order.
 * LoadSessionDataFromDeragger has each shown class read its own fixed register addresses, between
 * 200 and 258. It stores them as live values on the object reached through
 * SessionData.DeraggerSetting.ScalingSettings. CopyValuesToDefaults then snapshots each live value
 * into its XmlIgnore'd Default twin, so only live values reach XML serialization.
 */
using System.Xml.Serialization;

namespace DeraggerSoftware.Classes
{
    /// <summary>
    /// Aggregate of the per-quantity scaling objects. XmlSerializer writes its public fields, so
    /// each child's live In/Out or PowerDivisorIndex values nest under an element named after the
    /// field.
    /// </summary>
    public class ScalingSettingsValues
    {
        /// <summary>
        /// Every child is created inline, so none of these fields is null after construction or
        /// after XmlSerializer builds the object; a freshly built child holds zero in every
        /// property.
        /// </summary>
        public AverageRMSCurrentPercentScaling AverageRMSCurrentPercentScaling = new AverageRMSCurrentPercentScaling();
        public AverageRMSVoltageScaling AverageRMSVoltageScaling = new AverageRMSVoltageScaling();
        public AverageRmsCurrentScaling AverageRmsCurrentScaling = new AverageRmsCurrentScaling();
        public FrequencyScaling FrequencyScaling = new FrequencyScaling();
        public ApparentPowerScaling ApparentPowerScaling = new ApparentPowerScaling();
        public ActivePowerScaling ActivePowerScaling = new ActivePowerScaling();
        public CurrentPhaseAScaling CurrentPhaseAScaling = new CurrentPhaseAScaling();
        public CurrentPhaseBScaling CurrentPhaseBScaling = new CurrentPhaseBScaling();
        public CurrentPhaseCScaling CurrentPhaseCScaling = new CurrentPhaseCScaling();
        public VoltagePhaseAScaling VoltagePhaseAScaling = new VoltagePhaseAScaling();
        public VoltagePhaseBScaling VoltagePhaseBScaling = new VoltagePhaseBScaling();
        public VoltagePhaseCScaling VoltagePhaseCScaling = new VoltagePhaseCScaling();
        public ActivePowerPhaseAScaling ActivePowerPhaseAScaling = new ActivePowerPhaseAScaling();
        public ReactivePowerPhaseAScaling ReactivePowerPhaseAScaling = new ReactivePowerPhaseAScaling();
        public ApparentPowerPhaseAScaling ApparentPowerPhaseAScaling = new ApparentPowerPhaseAScaling();
        public ActivePowerPhaseBScaling ActivePowerPhaseBScaling = new ActivePowerPhaseBScaling();
        public ReactivePowerPhaseBScaling ReactivePowerPhaseBScaling = new ReactivePowerPhaseBScaling();
        public ApparentPowerPhaseBScaling ApparentPowerPhaseBScaling = new ApparentPowerPhaseBScaling();
        public ActivePowerPhaseCScaling ActivePowerPhaseCScaling = new ActivePowerPhaseCScaling();
        public ReactivePowerPhaseCScaling ReactivePowerPhaseCScaling = new ReactivePowerPhaseCScaling();
        public ApparentPowerPhaseCScaling ApparentPowerPhaseCScaling = new ApparentPowerPhaseCScaling();
        public AnalogueInput01 AnalogueInput01 = new AnalogueInput01();
        public AnalogueInput02 AnalogueInput02 = new AnalogueInput02();
        /// <summary>
        /// Explicit public parameterless constructor, which XmlSerializer needs to create the
        /// object when reading it back.
        /// </summary>
        public ScalingSettingsValues()
        {

        }
        /// <summary>
        /// Calls each child's loader in field order. In the shown classes, each loader catches its
        /// own exceptions, so one failed register read does not stop the loaders after it.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            // Reads follow field order, not register order. ApparentPowerScaling (register 249) is
            // loaded before ActivePowerScaling (register 248), and the reactive per-phase
            // registers 256 to 258 come after the apparent ones.
            AverageRMSCurrentPercentScaling.LoadSessionDataFromDeragger();
            AverageRMSVoltageScaling.LoadSessionDataFromDeragger();
            AverageRmsCurrentScaling.LoadSessionDataFromDeragger();
            FrequencyScaling.LoadSessionDataFromDeragger();
            ApparentPowerScaling.LoadSessionDataFromDeragger();
            ActivePowerScaling.LoadSessionDataFromDeragger();
            CurrentPhaseAScaling.LoadSessionDataFromDeragger();
            CurrentPhaseBScaling.LoadSessionDataFromDeragger();
            CurrentPhaseCScaling.LoadSessionDataFromDeragger();
            VoltagePhaseAScaling.LoadSessionDataFromDeragger();
            VoltagePhaseBScaling.LoadSessionDataFromDeragger();
            VoltagePhaseCScaling.LoadSessionDataFromDeragger();
            ActivePowerPhaseAScaling.LoadSessionDataFromDeragger();
            ReactivePowerPhaseAScaling.LoadSessionDataFromDeragger();
            ApparentPowerPhaseAScaling.LoadSessionDataFromDeragger();
            ActivePowerPhaseBScaling.LoadSessionDataFromDeragger();
            ReactivePowerPhaseBScaling.LoadSessionDataFromDeragger();
            ApparentPowerPhaseBScaling.LoadSessionDataFromDeragger();
            ActivePowerPhaseCScaling.LoadSessionDataFromDeragger();
            ReactivePowerPhaseCScaling.LoadSessionDataFromDeragger();
            ApparentPowerPhaseCScaling.LoadSessionDataFromDeragger();
            // The two analogue input objects come last, after every power divisor index has been
            // loaded.
            AnalogueInput01.LoadSessionDataFromDeragger();
            AnalogueInput02.LoadSessionDataFromDeragger();
        }
        /// <summary>
        /// Snapshots every child's current live values as its defaults. Run it after
        /// LoadSessionDataFromDeragger if the defaults are to hold what the device reported; run it
        /// before, and the defaults keep whatever was in memory, zero for a new object.
        /// </summary>
        public void CopyValuesToDefaults()
        {
            AverageRMSCurrentPercentScaling.CopyValuesToDefaults();
            AverageRMSVoltageScaling.CopyValuesToDefaults();
            AverageRmsCurrentScaling.CopyValuesToDefaults();
            FrequencyScaling.CopyValuesToDefaults();
            ApparentPowerScaling.CopyValuesToDefaults();
            ActivePowerScaling.CopyValuesToDefaults();
            CurrentPhaseAScaling.CopyValuesToDefaults();
            CurrentPhaseBScaling.CopyValuesToDefaults();
            CurrentPhaseCScaling.CopyValuesToDefaults();
            VoltagePhaseAScaling.CopyValuesToDefaults();
            VoltagePhaseBScaling.CopyValuesToDefaults();
            VoltagePhaseCScaling.CopyValuesToDefaults();
            ActivePowerPhaseAScaling.CopyValuesToDefaults();
            ReactivePowerPhaseAScaling.CopyValuesToDefaults();
            ApparentPowerPhaseAScaling.CopyValuesToDefaults();
            ActivePowerPhaseBScaling.CopyValuesToDefaults();
            ReactivePowerPhaseBScaling.CopyValuesToDefaults();
            ApparentPowerPhaseBScaling.CopyValuesToDefaults();
            ActivePowerPhaseCScaling.CopyValuesToDefaults();
            ReactivePowerPhaseCScaling.CopyValuesToDefaults();
            ApparentPowerPhaseCScaling.CopyValuesToDefaults();
            AnalogueInput01.CopyValuesToDefaults();
            AnalogueInput02.CopyValuesToDefaults();
        }
    }
    /// <summary>
    /// Range scaling for the average RMS current percent, held in registers 200 to 203.
    /// </summary>
    public class AverageRMSCurrentPercentScaling
    {
        public AverageRMSCurrentPercentScaling()
        {
        }
        /// <summary>
        /// Snapshot of InMin taken by CopyValuesToDefaults. XmlIgnore keeps it out of serialized
        /// XML, so after deserialization it reads 0 until the copy is run again.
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
        /// Live values, serialized to XML. They are set from registers 200, 201, 202 and 203 in
        /// that order.
        /// </summary>
        public int InMin { get; set; }
        public int InMax { get; set; }
        public int OutMin { get; set; }
        public int OutMax { get; set; }
        /// <summary>
        /// Reads four consecutive registers. It writes them through
        /// SessionData.DeraggerSetting.ScalingSettings, not through this instance, so this object
        /// changes only when it is the one reached by that path.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            try
            {
                // The address is reused for each read and stepped by one: 200 to InMin, 201 to
                // InMax, 202 to OutMin, 203 to OutMax.
                ushort address = 200;
                ushort regval = SessionData.GetRegisterValue(address);
                // The unsigned 16-bit register widens to int with no sign change, so 65535 is
                // stored as 65535, not -1, and every stored value lies in 0 to 65535.
                SessionData.DeraggerSetting.ScalingSettings.AverageRMSCurrentPercentScaling.InMin = regval;
                address = 201;
                regval = SessionData.GetRegisterValue(address);
                SessionData.DeraggerSetting.ScalingSettings.AverageRMSCurrentPercentScaling.InMax = regval;
                // The reads run in order, so if the read at 202 throws, InMin and InMax already
                // hold new values while OutMin and OutMax keep their old ones. The empty catch
                // then hides the failure.
                address = 202;
                regval = SessionData.GetRegisterValue(address);
                SessionData.DeraggerSetting.ScalingSettings.AverageRMSCurrentPercentScaling.OutMin = regval;
                address = 203;
                regval = SessionData.GetRegisterValue(address);
                SessionData.DeraggerSetting.ScalingSettings.AverageRMSCurrentPercentScaling.OutMax = regval;
            }
            catch (System.Exception)
            {
                
            }
        }
        /// <summary>
        /// Copies the four live values into their Default twins. Later changes to the live values
        /// do not flow back into the defaults.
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
            catch (System.Exception)
            {
                
            }
        }
    }
    /// <summary>
    /// Range scaling for the average RMS voltage, read from the four registers 204 to 207 that
    /// follow the current percent block.
    /// </summary>
    public class AverageRMSVoltageScaling
    {
        public AverageRMSVoltageScaling()
        {
        }
        /// <summary>
        /// Default snapshot, excluded from XML. It only changes when CopyValuesToDefaults runs.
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
        /// Live voltage range, serialized. Each value is a widened 16-bit register, so it lies in 0
        /// to 65535 when loaded from the device.
        /// </summary>
        public int InMin { get; set; }
        public int InMax { get; set; }
        public int OutMin { get; set; }
        public int OutMax { get; set; }
        /// <summary>
        /// Same four-step pattern as the current percent loader. Results go to the object at
        /// SessionData.DeraggerSetting.ScalingSettings.AverageRMSVoltageScaling.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            try
            {
                // 204 to InMin, 205 to InMax, 206 to OutMin, 207 to OutMax.
                ushort address = 204;
                ushort regval = SessionData.GetRegisterValue(address);
                SessionData.DeraggerSetting.ScalingSettings.AverageRMSVoltageScaling.InMin = regval;
                address = 205;
                regval = SessionData.GetRegisterValue(address);
                // An exception from any of the four reads ends the method silently and leaves the
                // remaining values at what they were.
                SessionData.DeraggerSetting.ScalingSettings.AverageRMSVoltageScaling.InMax = regval;
                address = 206;
                regval = SessionData.GetRegisterValue(address);
                SessionData.DeraggerSetting.ScalingSettings.AverageRMSVoltageScaling.OutMin = regval;
                address = 207;
                regval = SessionData.GetRegisterValue(address);
                SessionData.DeraggerSetting.ScalingSettings.AverageRMSVoltageScaling.OutMax = regval;
            }
            catch (System.Exception)
            {

            }
        }
        /// <summary>
        /// Snapshots the voltage range into its Default properties.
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
            catch (System.Exception)
            {

            }
        }
    }
    /// <summary>
    /// Range scaling for average RMS current in absolute terms, held in registers 208 to 211.
    /// </summary>
    public class AverageRmsCurrentScaling
    {
        public AverageRmsCurrentScaling()
        {
        }
        /// <summary>
        /// Default snapshot, absent from XML output.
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
        /// Live values, serialized and filled from registers 208 to 211.
        /// </summary>
        public int InMin { get; set; }
        public int InMax { get; set; }
        public int OutMin { get; set; }
        public int OutMax { get; set; }

        /// <summary>
        /// Reads 208 to 211 one by one into the shared settings object. A mid-way failure leaves a
        /// mix of new and old values.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            try
            {
                // 208 to InMin, 209 to InMax, 210 to OutMin, 211 to OutMax.
                ushort address = 208;
                ushort regval = SessionData.GetRegisterValue(address);
                SessionData.DeraggerSetting.ScalingSettings.AverageRmsCurrentScaling.InMin = regval;
                address = 209;
                regval = SessionData.GetRegisterValue(address);
                SessionData.DeraggerSetting.ScalingSettings.AverageRmsCurrentScaling.InMax = regval;
                address = 210;
                regval = SessionData.GetRegisterValue(address);
                SessionData.DeraggerSetting.ScalingSettings.AverageRmsCurrentScaling.OutMin = regval;
                address = 211;
                regval = SessionData.GetRegisterValue(address);
                SessionData.DeraggerSetting.ScalingSettings.AverageRmsCurrentScaling.OutMax = regval;
            }
            catch (System.Exception)
            {
                
            }
        }
        /// <summary>
        /// Takes the current live range as the new defaults.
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
            catch (System.Exception)
            {
                
            }
        }
    }
    /// <summary>
    /// Range scaling for frequency, held in registers 212 to 215, the last block before the
    /// per-phase current ranges that begin at 224.
    /// </summary>
    public class FrequencyScaling
    {
        public FrequencyScaling()
        {
        }
        /// <summary>
        /// Default snapshot, kept out of XML.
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
        /// Live frequency range, serialized.
        /// </summary>
        public int InMin { get; set; }
        public int InMax { get; set; }
        public int OutMin { get; set; }
        public int OutMax { get; set; }

        /// <summary>
        /// Loads 212 to 215 into the shared settings object. Errors are swallowed, and any values
        /// read before the error are kept.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            try
            {
                // 212 to InMin, 213 to InMax, 214 to OutMin, 215 to OutMax.
                ushort address = 212;
                ushort regval = SessionData.GetRegisterValue(address);
                SessionData.DeraggerSetting.ScalingSettings.FrequencyScaling.InMin = regval;
                address = 213;
                regval = SessionData.GetRegisterValue(address);
                SessionData.DeraggerSetting.ScalingSettings.FrequencyScaling.InMax = regval;
                address = 214;
                regval = SessionData.GetRegisterValue(address);
                SessionData.DeraggerSetting.ScalingSettings.FrequencyScaling.OutMin = regval;
                address = 215;
                regval = SessionData.GetRegisterValue(address);
                SessionData.DeraggerSetting.ScalingSettings.FrequencyScaling.OutMax = regval;
            }
            catch (System.Exception)
            {

            }
        }
        /// <summary>
        /// Copies the frequency range into its defaults.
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
            catch (System.Exception)
            {

            }
        }
    }
    /// <summary>
    /// Range scaling for phase A current, registers 224 to 227. Phases B and C follow in the next
    /// two blocks of four.
    /// </summary>
    public class CurrentPhaseAScaling
    {
        public CurrentPhaseAScaling()
        {
        }
        /// <summary>
        /// Default snapshot, not serialized.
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
        /// Live phase A current range, serialized.
        /// </summary>
        public int InMin { get; set; }
        public int InMax { get; set; }
        public int OutMin { get; set; }
        public int OutMax { get; set; }

        /// <summary>
        /// Fills the phase A range from four consecutive registers through the SessionData path.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            try
            {
                // 224 to InMin, 225 to InMax, 226 to OutMin, 227 to OutMax.
                ushort address = 224;
                ushort regval = SessionData.GetRegisterValue(address);
                SessionData.DeraggerSetting.ScalingSettings.CurrentPhaseAScaling.InMin = regval;
                address = 225;
                regval = SessionData.GetRegisterValue(address);
                SessionData.DeraggerSetting.ScalingSettings.CurrentPhaseAScaling.InMax = regval;
                address = 226;
                regval = SessionData.GetRegisterValue(address);
                SessionData.DeraggerSetting.ScalingSettings.CurrentPhaseAScaling.OutMin = regval;
                address = 227;
                regval = SessionData.GetRegisterValue(address);
                SessionData.DeraggerSetting.ScalingSettings.CurrentPhaseAScaling.OutMax = regval;
            }
            catch (System.Exception)
            {

            }
        }
        /// <summary>
        /// Snapshots the phase A range.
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
            catch (System.Exception)
            {

            }
        }
    }
    /// <summary>
    /// Range scaling for phase B current, registers 228 to 231.
    /// </summary>
    public class CurrentPhaseBScaling
    {
        public CurrentPhaseBScaling()
        {
        }
        /// <summary>
        /// Default snapshot, excluded from XML.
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
        /// Live phase B current range, serialized.
        /// </summary>
        public int InMin { get; set; }
        public int InMax { get; set; }
        public int OutMin { get; set; }
        public int OutMax { get; set; }
        /// <summary>
        /// Fills the phase B range via
        /// SessionData.DeraggerSetting.ScalingSettings.CurrentPhaseBScaling. A throw stops the
        /// remaining reads silently.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            try
            {
                // 228 to InMin, 229 to InMax, 230 to OutMin, 231 to OutMax.
                ushort address = 228;
                ushort regval = SessionData.GetRegisterValue(address);
                SessionData.DeraggerSetting.ScalingSettings.CurrentPhaseBScaling.InMin = regval;
                address = 229;
                regval = SessionData.GetRegisterValue(address);
                SessionData.DeraggerSetting.ScalingSettings.CurrentPhaseBScaling.InMax = regval;
                address = 230;
                regval = SessionData.GetRegisterValue(address);
                SessionData.DeraggerSetting.ScalingSettings.CurrentPhaseBScaling.OutMin = regval;
                address = 231;
                regval = SessionData.GetRegisterValue(address);
                SessionData.DeraggerSetting.ScalingSettings.CurrentPhaseBScaling.OutMax = regval;
            }
            catch (System.Exception)
            {

            }
        }
        /// <summary>
        /// Snapshots the phase B range.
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
            catch (System.Exception)
            {

            }
        }
    }
    /// <summary>
    /// Range scaling for phase C current, registers 232 to 235.
    /// </summary>
    public class CurrentPhaseCScaling
    {
        public CurrentPhaseCScaling()
        {
        }
        /// <summary>
        /// Default snapshot, excluded from XML.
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
        /// Live phase C current range, serialized.
        /// </summary>
        public int InMin { get; set; }
        public int InMax { get; set; }
        public int OutMin { get; set; }
        public int OutMax { get; set; }
        /// <summary>
        /// Fills the phase C range from four consecutive registers through the SessionData path.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            try
            {
                // 232 to InMin, 233 to InMax, 234 to OutMin, 235 to OutMax.
                ushort address = 232;
                ushort regval = SessionData.GetRegisterValue(address);
                SessionData.DeraggerSetting.ScalingSettings.CurrentPhaseCScaling.InMin = regval;
                address = 233;
                regval = SessionData.GetRegisterValue(address);
                SessionData.DeraggerSetting.ScalingSettings.CurrentPhaseCScaling.InMax = regval;
                address = 234;
                regval = SessionData.GetRegisterValue(address);
                SessionData.DeraggerSetting.ScalingSettings.CurrentPhaseCScaling.OutMin = regval;
                address = 235;
                regval = SessionData.GetRegisterValue(address);
                SessionData.DeraggerSetting.ScalingSettings.CurrentPhaseCScaling.OutMax = regval;
            }
            catch (System.Exception)
            {

            }
        }
        /// <summary>
        /// Snapshots the phase C range.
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
            catch (System.Exception)
            {

            }
        }
    }
    /// <summary>
    /// Range scaling for phase A voltage, registers 236 to 239, directly after the phase C current
    /// block.
    /// </summary>
    public class VoltagePhaseAScaling
    {
        public VoltagePhaseAScaling()
        {
        }
        /// <summary>
        /// Default snapshot, excluded from XML.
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
        /// Live phase A voltage range, serialized.
        /// </summary>
        public int InMin { get; set; }
        public int InMax { get; set; }
        public int OutMin { get; set; }
        public int OutMax { get; set; }
        /// <summary>
        /// Fills the phase A voltage range. A partial failure leaves earlier fields updated and
        /// later ones unchanged.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            try
            {
                // 236 to InMin, 237 to InMax, 238 to OutMin, 239 to OutMax.
                ushort address = 236;
                ushort regval = SessionData.GetRegisterValue(address);
                SessionData.DeraggerSetting.ScalingSettings.VoltagePhaseAScaling.InMin = regval;
                address = 237;
                regval = SessionData.GetRegisterValue(address);
                SessionData.DeraggerSetting.ScalingSettings.VoltagePhaseAScaling.InMax = regval;
                address = 238;
                regval = SessionData.GetRegisterValue(address);
                SessionData.DeraggerSetting.ScalingSettings.VoltagePhaseAScaling.OutMin = regval;
                address = 239;
                regval = SessionData.GetRegisterValue(address);
                SessionData.DeraggerSetting.ScalingSettings.VoltagePhaseAScaling.OutMax = regval;
            }
            catch (System.Exception)
            {

            }
        }
        /// <summary>
        /// Snapshots the phase A voltage range.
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
            catch (System.Exception)
            {

            }
        }
    }
    /// <summary>
    /// Range scaling for phase B voltage, registers 240 to 243.
    /// </summary>
    public class VoltagePhaseBScaling
    {
        public VoltagePhaseBScaling()
        {
        }
        /// <summary>
        /// Default snapshot, excluded from XML.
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
        /// Live phase B voltage range, serialized.
        /// </summary>
        public int InMin { get; set; }
        public int InMax { get; set; }
        public int OutMin { get; set; }
        public int OutMax { get; set; }
        /// <summary>
        /// Fills the phase B voltage range through SessionData.DeraggerSetting.ScalingSettings.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            try
            {
                // 240 to InMin, 241 to InMax, 242 to OutMin, 243 to OutMax.
                ushort address = 240;
                ushort regval = SessionData.GetRegisterValue(address);
                SessionData.DeraggerSetting.ScalingSettings.VoltagePhaseBScaling.InMin = regval;
                address = 241;
                regval = SessionData.GetRegisterValue(address);
                SessionData.DeraggerSetting.ScalingSettings.VoltagePhaseBScaling.InMax = regval;
                address = 242;
                regval = SessionData.GetRegisterValue(address);
                SessionData.DeraggerSetting.ScalingSettings.VoltagePhaseBScaling.OutMin = regval;
                address = 243;
                regval = SessionData.GetRegisterValue(address);
                SessionData.DeraggerSetting.ScalingSettings.VoltagePhaseBScaling.OutMax = regval;
            }
            catch (System.Exception)
            {

            }
        }
        /// <summary>
        /// Snapshots the phase B voltage range.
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
            catch (System.Exception)
            {

            }
        }
    }
    /// <summary>
    /// Range scaling for phase C voltage, registers 244 to 247, the last four-register block before
    /// the single-register power settings.
    /// </summary>
    public class VoltagePhaseCScaling
    {
        public VoltagePhaseCScaling()
        {
        }
        /// <summary>
        /// Default snapshot, excluded from XML.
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
        /// Live phase C voltage range, serialized.
        /// </summary>
        public int InMin { get; set; }
        public int InMax { get; set; }
        public int OutMin { get; set; }
        public int OutMax { get; set; }
        /// <summary>
        /// Fills the phase C voltage range. Errors are swallowed.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            try
            {
                // 244 to InMin, 245 to InMax, 246 to OutMin, 247 to OutMax.
                ushort address = 244;
                ushort regval = SessionData.GetRegisterValue(address);
                SessionData.DeraggerSetting.ScalingSettings.VoltagePhaseCScaling.InMin = regval;
                address = 245;
                regval = SessionData.GetRegisterValue(address);
                SessionData.DeraggerSetting.ScalingSettings.VoltagePhaseCScaling.InMax = regval;
                address = 246;
                regval = SessionData.GetRegisterValue(address);
                SessionData.DeraggerSetting.ScalingSettings.VoltagePhaseCScaling.OutMin = regval;
                address = 247;
                regval = SessionData.GetRegisterValue(address);
                SessionData.DeraggerSetting.ScalingSettings.VoltagePhaseCScaling.OutMax = regval;
            }
            catch (System.Exception)
            {

            }
        }
        /// <summary>
        /// Snapshots the phase C voltage range.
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
            catch (System.Exception)
            {

            }
        }
    }

    /// <summary>
    /// Single-value scaling for total apparent power. It holds only a divisor index read from
    /// register 249.
    /// </summary>
    public class ApparentPowerScaling
    {
        public ApparentPowerScaling()
        {
        }
        /// <summary>
        /// Default snapshot of the index, left out of XML.
        /// </summary>
        [XmlIgnore]
        public int PowerDivisorIndexDefault { get; set; }

        /// <summary>
        /// Live index, serialized. Loaded from a 16-bit register, so it lies in 0 to 65535.
        /// </summary>
        public int PowerDivisorIndex { get; set; }

        /// <summary>
        /// One read, so there is no partial state: the index is either replaced or, if the read
        /// throws, left as it was.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            try
            {
                // 249 sits just after the active power index at 248, although this object is
                // loaded before ActivePowerScaling.
                ushort address = 249;
                ushort regval = SessionData.GetRegisterValue(address);
                SessionData.DeraggerSetting.ScalingSettings.ApparentPowerScaling.PowerDivisorIndex = regval;
            }
            catch (System.Exception)
            {

            }
        }
        /// <summary>
        /// Snapshots the apparent power index.
        /// </summary>
        public void CopyValuesToDefaults()
        {
            try
            {
                PowerDivisorIndexDefault = PowerDivisorIndex;
            }
            catch (System.Exception)
            {

            }
        }
    }
    /// <summary>
    /// Single-value scaling for total active power, register 248, the first of the power divisor
    /// registers.
    /// </summary>
    public class ActivePowerScaling
    {
        public ActivePowerScaling()
        {
        }
        /// <summary>
        /// Default snapshot, excluded from XML.
        /// </summary>
        [XmlIgnore]
        public int PowerDivisorIndexDefault { get; set; }

        /// <summary>
        /// Live index, serialized.
        /// </summary>
        public int PowerDivisorIndex { get; set; }

        /// <summary>
        /// Writes register 248 to the shared settings object. A failed read leaves the index
        /// unchanged.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            try
            {
                ushort address = 248;
                ushort regval = SessionData.GetRegisterValue(address);
                SessionData.DeraggerSetting.ScalingSettings.ActivePowerScaling.PowerDivisorIndex = regval;
            }
            catch (System.Exception)
            {

            }
        }
        /// <summary>
        /// Snapshots the active power index.
        /// </summary>
        public void CopyValuesToDefaults()
        {
            try
            {
                PowerDivisorIndexDefault = PowerDivisorIndex;
            }
            catch (System.Exception)
            {

            }
        }
    }
    /// <summary>
    /// Divisor index for phase A active power. The per-phase active indices use 250, 251 and 252
    /// for phases A, B and C.
    /// </summary>
    public class ActivePowerPhaseAScaling
    {
        public ActivePowerPhaseAScaling()
        {
        }
        /// <summary>
        /// Default snapshot, excluded from XML.
        /// </summary>
        [XmlIgnore]
        public int PowerDivisorIndexDefault { get; set; }

        /// <summary>
        /// Live index, serialized.
        /// </summary>
        public int PowerDivisorIndex { get; set; }
        /// <summary>
        /// Single read of register 250 into the shared settings object. Failure is swallowed.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            try
            {
                ushort address = 250;
                ushort regval = SessionData.GetRegisterValue(address);
                SessionData.DeraggerSetting.ScalingSettings.ActivePowerPhaseAScaling.PowerDivisorIndex = regval;
            }
            catch (System.Exception)
            {

            }
        }
        /// <summary>
        /// Snapshots the phase A active index.
        /// </summary>
        public void CopyValuesToDefaults()
        {
            try
            {
                PowerDivisorIndexDefault = PowerDivisorIndex;
            }
            catch (System.Exception)
            {

            }
        }
    }
    /// <summary>
    /// Divisor index for phase A reactive power. The reactive indices occupy 256 to 258, after the
    /// apparent ones.
    /// </summary>
    public class ReactivePowerPhaseAScaling
    {
        public ReactivePowerPhaseAScaling()
        {
        }
        /// <summary>
        /// Default snapshot, excluded from XML.
        /// </summary>
        [XmlIgnore]
        public int PowerDivisorIndexDefault { get; set; }

        /// <summary>
        /// Live index, serialized.
        /// </summary>
        public int PowerDivisorIndex { get; set; }
        /// <summary>
        /// Single read of register 256 into the shared settings object.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            try
            {
                ushort address = 256;
                ushort regval = SessionData.GetRegisterValue(address);
                SessionData.DeraggerSetting.ScalingSettings.ReactivePowerPhaseAScaling.PowerDivisorIndex = regval;
            }
            catch (System.Exception)
            {

            }
        }
        /// <summary>
        /// Snapshots the phase A reactive index.
        /// </summary>
        public void CopyValuesToDefaults()
        {
            try
            {
                PowerDivisorIndexDefault = PowerDivisorIndex;
            }
            catch (System.Exception)
            {

            }
        }
    }
    /// <summary>
    /// Divisor index for phase A apparent power. The apparent indices use 253, 254 and 255 for
    /// phases A, B and C.
    /// </summary>
    public class ApparentPowerPhaseAScaling
    {
        public ApparentPowerPhaseAScaling()
        {
        }
        /// <summary>
        /// Default snapshot, excluded from XML.
        /// </summary>
        [XmlIgnore]
        public int PowerDivisorIndexDefault { get; set; }

        /// <summary>
        /// Live index, serialized.
        /// </summary>
        public int PowerDivisorIndex { get; set; }
        /// <summary>
        /// Single read of register 253. The old value stays if the read throws.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            try
            {
                ushort address = 253;
                ushort regval = SessionData.GetRegisterValue(address);
                SessionData.DeraggerSetting.ScalingSettings.ApparentPowerPhaseAScaling.PowerDivisorIndex = regval;
            }
            catch (System.Exception)
            {

            }
        }
        /// <summary>
        /// Snapshots the phase A apparent index.
        /// </summary>
        public void CopyValuesToDefaults()
        {
            try
            {
                PowerDivisorIndexDefault = PowerDivisorIndex;
            }
            catch (System.Exception)
            {

            }
        }
    }
    /// <summary>
    /// Divisor index for phase B active power, register 251.
    /// </summary>
    public class ActivePowerPhaseBScaling
    {
        public ActivePowerPhaseBScaling()
        {
        }
        /// <summary>
        /// Default snapshot, excluded from XML.
        /// </summary>
        [XmlIgnore]
        public int PowerDivisorIndexDefault { get; set; }

        /// <summary>
        /// Live index, serialized.
        /// </summary>
        public int PowerDivisorIndex { get; set; }
        /// <summary>
        /// Single read of register 251 into the shared settings object.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            try
            {
                ushort address = 251;
                ushort regval = SessionData.GetRegisterValue(address);
                SessionData.DeraggerSetting.ScalingSettings.ActivePowerPhaseBScaling.PowerDivisorIndex = regval;
            }
            catch (System.Exception)
            {

            }
        }
        /// <summary>
        /// Snapshots the phase B active index.
        /// </summary>
        public void CopyValuesToDefaults()
        {
            try
            {
                PowerDivisorIndexDefault = PowerDivisorIndex;
            }
            catch (System.Exception)
            {

            }
        }
    }
    /// <summary>
    /// Divisor index for phase B reactive power, register 257.
    /// </summary>
    public class ReactivePowerPhaseBScaling
    {
        public ReactivePowerPhaseBScaling()
        {
        }
        /// <summary>
        /// Default snapshot, excluded from XML.
        /// </summary>
        [XmlIgnore]
        public int PowerDivisorIndexDefault { get; set; }

        /// <summary>
        /// Live index, serialized.
        /// </summary>
        public int PowerDivisorIndex { get; set; }
        /// <summary>
        /// Single read of register 257. Failure is swallowed.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            try
            {
                ushort address = 257;
                ushort regval = SessionData.GetRegisterValue(address);
                SessionData.DeraggerSetting.ScalingSettings.ReactivePowerPhaseBScaling.PowerDivisorIndex = regval;
            }
            catch (System.Exception)
            {

            }
        }
        /// <summary>
        /// Snapshots the phase B reactive index.
        /// </summary>
        public void CopyValuesToDefaults()
        {
            try
            {
                PowerDivisorIndexDefault = PowerDivisorIndex;
            }
            catch (System.Exception)
            {

            }
        }
    }
    /// <summary>
    /// Divisor index for phase B apparent power, register 254.
    /// </summary>
    public class ApparentPowerPhaseBScaling
    {
        public ApparentPowerPhaseBScaling()
        {
        }
        /// <summary>
        /// Default snapshot, excluded from XML.
        /// </summary>
        [XmlIgnore]
        public int PowerDivisorIndexDefault { get; set; }

        /// <summary>
        /// Live index, serialized.
        /// </summary>
        public int PowerDivisorIndex { get; set; }
        /// <summary>
        /// Single read of register 254 into the shared settings object.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            try
            {
                ushort address = 254;
                ushort regval = SessionData.GetRegisterValue(address);
                SessionData.DeraggerSetting.ScalingSettings.ApparentPowerPhaseBScaling.PowerDivisorIndex = regval;
            }
            catch (System.Exception)
            {

            }
        }
        /// <summary>
        /// Snapshots the phase B apparent index.
        /// </summary>
        public void CopyValuesToDefaults()
        {
            try
            {
                PowerDivisorIndexDefault = PowerDivisorIndex;
            }
            catch (System.Exception)
            {

            }
        }
    }
    /// <summary>
    /// Divisor index for phase C active power, register 252, the last of the active block.
    /// </summary>
    public class ActivePowerPhaseCScaling
    {
        public ActivePowerPhaseCScaling()
        {
        }
        /// <summary>
        /// Default snapshot, excluded from XML.
        /// </summary>
        [XmlIgnore]
        public int PowerDivisorIndexDefault { get; set; }

        /// <summary>
        /// Live index, serialized.
        /// </summary>
        public int PowerDivisorIndex { get; set; }
        /// <summary>
        /// Single read of register 252. The old value stays on failure.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            try
            {
                ushort address = 252;
                ushort regval = SessionData.GetRegisterValue(address);
                SessionData.DeraggerSetting.ScalingSettings.ActivePowerPhaseCScaling.PowerDivisorIndex = regval;
            }
            catch (System.Exception)
            {

            }
        }
        /// <summary>
        /// Snapshots the phase C active index.
        /// </summary>
        public void CopyValuesToDefaults()
        {
            try
            {
                PowerDivisorIndexDefault = PowerDivisorIndex;
            }
            catch (System.Exception)
            {

            }
        }
    }
    /// <summary>
    /// Divisor index for phase C reactive power, register 258, the highest address read in this
    /// file.
    /// </summary>
    public class ReactivePowerPhaseCScaling
    {
        public ReactivePowerPhaseCScaling()
        {
        }
        /// <summary>
        /// Default snapshot, excluded from XML.
        /// </summary>
        [XmlIgnore]
        public int PowerDivisorIndexDefault { get; set; }

        /// <summary>
        /// Live index, serialized.
        /// </summary>
        public int PowerDivisorIndex { get; set; }
        /// <summary>
        /// Single read of register 258 into the shared settings object.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            try
            {
                ushort address = 258;
                ushort regval = SessionData.GetRegisterValue(address);
                SessionData.DeraggerSetting.ScalingSettings.ReactivePowerPhaseCScaling.PowerDivisorIndex = regval;
            }
            catch (System.Exception)
            {
                
            }
        }
        /// <summary>
        /// Snapshots the phase C reactive index.
        /// </summary>
        public void CopyValuesToDefaults()
        {
            try
            {
                PowerDivisorIndexDefault = PowerDivisorIndex;
            }
            catch (System.Exception)
            {

            }
        }
    }
    /// <summary>
    /// Divisor index for phase C apparent power, register 255.
    /// </summary>
    public class ApparentPowerPhaseCScaling
    {
        public ApparentPowerPhaseCScaling()
        {
        }
        /// <summary>
        /// Default snapshot, excluded from XML.
        /// </summary>
        [XmlIgnore]
        public int PowerDivisorIndexDefault { get; set; }

        /// <summary>
        /// Live index, serialized.
        /// </summary>
        public int PowerDivisorIndex { get; set; }
        /// <summary>
        /// Single read of register 255. Failure is swallowed and the index keeps its previous
        /// value.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            try
            {
                ushort address = 255;
                ushort regval = SessionData.GetRegisterValue(address);
                SessionData.DeraggerSetting.ScalingSettings.ApparentPowerPhaseCScaling.PowerDivisorIndex = regval;
            }
            catch (System.Exception)
            {

            }
        }
        /// <summary>
        /// Snapshots the phase C apparent index. It is the last power object in
        /// CopyValuesToDefaults before the two analogue inputs.
        /// </summary>
        public void CopyValuesToDefaults()
        {
            try
            {
                PowerDivisorIndexDefault = PowerDivisorIndex;
            }
            catch (System.Exception)
            {

            }
        }
    }
}
