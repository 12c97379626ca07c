/*
 * Holds the energy-efficiency and flow-meter configuration as a tree: EnergyEfficiencySettings
 * owns an outflow meter, an inflow meter and a derived-flow meter, and the inflow meter owns five
 * inflow monitors. Each LoadSessionDataFromDeragger reads register words through
 * SessionData.GetRegisterValue, writes them into the tree reached through
 * SessionData.DeraggerSetting.EnergyEfficiencySettings, and then calls down to its children. Each
 * CopyValuesToDefaults snapshots its own object's current values into Default members, which
 * XmlIgnore keeps out of XML output. The loads fill the shared SessionData tree while the copies
 * read from this instance, so a snapshot matches the device only when both run on that same
 * instance, with the load first.
 */
using System;
using System.Linq;

namespace DeraggerSoftware.Classes
{
    /// <summary>
    /// Every register-backed value arrives as a ushort, so after a load each int setting here lies
    /// in 0-65535.
    /// </summary>
    [Serializable()]
    public class EnergyEfficiencySettings
    {
        #region Properties
        /// <summary>
        /// These are the live, serialized values. Most have a twin of the same name ending in
        /// Default further down, and that twin is excluded from XML.
        /// </summary>
        public int EnergyDailyLogDivisorIndex { get; set; }
        public int FlowRateVolumeUnitIndex { get; set; }
        public int FlowRateTimeUnitIndex { get; set; }
        public int FlowRateDivisorIndex { get; set; }
        public int EfficiencyCalculationSource { get; set; }
        public int DailyLoggedVolumeSource { get; set; }
        public int EfficiencyVolumeUnitIndex { get; set; }
        public int EfficiencyDivisorIndex { get; set; }
        public int DailyLogVolumeUnitIndex { get; set; }
        public int DailyLogDivisorIndex { get; set; }
        /// <summary>
        /// Filled from register 270, and the derived-flow flag below from register 269. In both
        /// cases any nonzero word counts as enabled.
        /// </summary>
        public bool MeasuredFlowUserEnable { get; set; }
        public bool DerivedFlowUserEnable { get; set; }
        /// <summary>
        /// The load method never reads latitude, longitude, IMEI or target flow from registers, so
        /// they change only through their setters. CopyValuesToDefaults still snapshots them.
        /// TargetFlowRateUnits has no Default twin and is never copied.
        /// </summary>
        public string LatitudeString { get; set; }
        public string LongitudeString { get; set; }
        public string ModemIMEINumber { get; set; }
        public ushort TargetFlowRate { get; set; }
        public string TargetFlowRateUnits { get; set; }

        /// <summary>
        /// In this file the Default members are written only by CopyValuesToDefaults. XmlIgnore
        /// keeps them out of a saved file, so after deserialization they hold their type defaults
        /// (0, false or null) until the next copy.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public int EnergyDailyLogDivisorIndexDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public int FlowRateVolumeUnitIndexDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public int FlowRateTimeUnitIndexDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public int FlowRateDivisorIndexDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public int EfficiencyCalculationSourceDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public int DailyLoggedVolumeSourceDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public int EfficiencyVolumeUnitIndexDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public int EfficiencyDivisorIndexDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public int DailyLogVolumeUnitIndexDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public int DailyLogDivisorIndexDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool MeasuredFlowUserEnableDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool DerivedFlowUserEnableDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public string LatitudeStringDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public string LongitudeStringDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public string ModemIMEINumberDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public ushort TargetFlowRateDefault { get; set; }

        /// <summary>
        /// The child meters are created together with the instance, so the load and copy methods
        /// can call into them directly. That holds only while callers leave these public fields
        /// non-null.
        /// </summary>
        public OutFlowRateMeter OutFlowRateMeter = new OutFlowRateMeter();
        public InFlowRateMeter InFlowRateMeter = new InFlowRateMeter();
        public DerivedFlowMeter DerivedFlowMeter = new DerivedFlowMeter();
        #endregion

        #region Tooltips

        /// <summary>
        /// Tooltip text. Environment.NewLine splits this string and the others like it into two
        /// display lines.
        /// </summary>
        public string EnergyDailyLogDivisorIndexHelp = "Daily energy consumed in kWh is divided" + Environment.NewLine +
                                                       "by this factor and stored in the log.";

        public string FlowRateVolumeUnitIndexHelp = "Sets the volume unit for the flow rate." + Environment.NewLine +
                                                    "This unit is also used for flow volume per pulse for a digital flow meter.";

        public string FlowRateTimeUnitIndexHelp = "Sets the time unit for the flow rate.";

        public string FlowRateDivisorHelp = "The flowrate in configured units is divided" + Environment.NewLine +
                                            "by this factor before being made available on the modbus register.";

        public string DailyLoggedVolumeSourceHelp = "Selects between digital flowrate or measured flowrate" + Environment.NewLine +
                                                    "as the source for the daily volume pumped log.";

        public string EfficiencyVolumeUnitIndexHelp = "Set the efficiency calculation volume unit.";

        public string EfficiencyDivisorIndexHelp = "The efficiency in volume/kwH is divided by this factor" + Environment.NewLine +
                                                    "before being made available on the modbus register.";

        public string DailyLogVolumeUnitIndexHelp = "Sets the unit for the volume pumped daily log.";

        /// <summary>
        /// These help strings are public fields with no XmlIgnore, unlike the Default members.
        /// </summary>
        public string DailyLogDivisorIndexHelp = "The total volume pumped is divided by this factor" + Environment.NewLine +
                                                    "before being stored in the daily log.";

        public string MeasuredFlowUserEnableHelp = "Enable/Disable Measured Flow APP.";

        public string DerivedFlowUserEnableHelp = "Enable/Disable Derived Flow APP.";

        #endregion

        /// <summary>
        /// This function loads current function values from deragger session registers.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            // Each read is assigned to the instance held by SessionData rather than to this.
            // Calling the method on any other instance therefore still updates the shared tree.
            // Widening from ushort to int keeps the value unchanged, so 65535 stays 65535.
            ushort ret = SessionData.GetRegisterValue(783);
            SessionData.DeraggerSetting.EnergyEfficiencySettings.EnergyDailyLogDivisorIndex = ret;

            ret = SessionData.GetRegisterValue(776);
            SessionData.DeraggerSetting.EnergyEfficiencySettings.FlowRateVolumeUnitIndex = ret;

            ret = SessionData.GetRegisterValue(777);
            SessionData.DeraggerSetting.EnergyEfficiencySettings.FlowRateTimeUnitIndex = ret;

            ret = SessionData.GetRegisterValue(778);
            SessionData.DeraggerSetting.EnergyEfficiencySettings.FlowRateDivisorIndex = ret;

            // The two source selectors come from registers 744 and 745. All the other unit and
            // divisor settings come from the block 776-783, read here out of address order.
            ret = SessionData.GetRegisterValue(744);
            SessionData.DeraggerSetting.EnergyEfficiencySettings.EfficiencyCalculationSource = ret;

            ret = SessionData.GetRegisterValue(745);
            SessionData.DeraggerSetting.EnergyEfficiencySettings.DailyLoggedVolumeSource = ret;

            ret = SessionData.GetRegisterValue(779);
            SessionData.DeraggerSetting.EnergyEfficiencySettings.EfficiencyVolumeUnitIndex = ret;

            ret = SessionData.GetRegisterValue(780);
            SessionData.DeraggerSetting.EnergyEfficiencySettings.EfficiencyDivisorIndex = ret;

            ret = SessionData.GetRegisterValue(781);
            SessionData.DeraggerSetting.EnergyEfficiencySettings.DailyLogVolumeUnitIndex = ret;

            ret = SessionData.GetRegisterValue(782);
            SessionData.DeraggerSetting.EnergyEfficiencySettings.DailyLogDivisorIndex = ret;

            ret = SessionData.GetRegisterValue(270);
            // The word is unsigned, so ret > 0 means "not zero": 1 and 2 both give true, and only
            // 0 gives false.
            SessionData.DeraggerSetting.EnergyEfficiencySettings.MeasuredFlowUserEnable = ((ret > 0) ? true : false);

            ret = SessionData.GetRegisterValue(269);
            SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowUserEnable = ((ret > 0) ? true : false);

            // The child loads run last. The outflow and inflow loaders each catch exceptions
            // inside themselves, so a failure in one does not stop the next child from loading.
            OutFlowRateMeter.LoadSessionDataFromDeragger();
            InFlowRateMeter.LoadSessionDataFromDeragger();
            DerivedFlowMeter.LoadSessionDataFromDeragger();
        }

        /// <summary>
        /// This function copies the current values to default values.
        /// </summary>
        public void CopyValuesToDefaults()
        {
            // Reads from this instance, not from the SessionData tree that the load writes to.
            EnergyDailyLogDivisorIndexDefault = EnergyDailyLogDivisorIndex;
            FlowRateVolumeUnitIndexDefault = FlowRateVolumeUnitIndex;
            FlowRateTimeUnitIndexDefault = FlowRateTimeUnitIndex;
            FlowRateDivisorIndexDefault = FlowRateDivisorIndex;
            EfficiencyCalculationSourceDefault = EfficiencyCalculationSource;
            DailyLoggedVolumeSourceDefault = DailyLoggedVolumeSource;
            // The two meter snapshots run partway through the sequence. Each catches its own
            // exceptions, so the scalar copies after them still run.
            OutFlowRateMeter.CopyValuesToDefaults();
            InFlowRateMeter.CopyValuesToDefaults();
            EfficiencyVolumeUnitIndexDefault = EfficiencyVolumeUnitIndex;
            EfficiencyDivisorIndexDefault = EfficiencyDivisorIndex;
            DailyLogVolumeUnitIndexDefault = DailyLogVolumeUnitIndex;
            DailyLogDivisorIndexDefault = DailyLogDivisorIndex;
            MeasuredFlowUserEnableDefault = MeasuredFlowUserEnable;
            DerivedFlowUserEnableDefault = DerivedFlowUserEnable;
            LatitudeStringDefault = LatitudeString;
            LongitudeStringDefault = LongitudeString;
            ModemIMEINumberDefault = ModemIMEINumber;
            TargetFlowRateDefault = TargetFlowRate;
        }
    }

    /// <summary>
    /// Outflow calibration, loaded from registers 789-791, plus a nested outflow monitor object
    /// whose load and copy are called before the calibration values are handled.
    /// </summary>
    public class OutFlowRateMeter
    {
        #region Properties
        /// <summary>
        /// According to the help strings below, these three values are the raw analog reading at
        /// zero flow, the raw reading at a known flow, and that known flow rate.
        /// </summary>
        public int CalibrationZeroFlow { get; set; }
        public int CalibrationFullFlow { get; set; }
        public int CalibrationValueAtFullScale { get; set; }

        [System.Xml.Serialization.XmlIgnore]
        public int CalibrationZeroFlowDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public int CalibrationFullFlowDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public int CalibrationValueAtFullScaleDefault { get; set; }
        #endregion

        #region Tooltips
        public string CalibrationZeroFlowHelp = "Set the raw analog value at 0 flow";
        public string CalibrationFullFlowHelp = "Set the raw analog value at a known actual flow rate";
        public string CalibrationValueAtFullScaleHelp = "Set the actual flow rate for the raw value";

        public string AnalogSourceForOutflowMeterHelp = "Select the analog input source for the outflow meter.";

        /// <summary>
        /// Although it sits in the Tooltips region, this is the nested monitor object. It is
        /// created together with the meter.
        /// </summary>
        public OutflowMonitorSettings OutflowMonitorSettings = new OutflowMonitorSettings();
        #endregion

        /// <summary>
        /// This function loads current function values from deragger session registers.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            // The monitor settings load first. If that call throws, the empty catch skips all
            // three calibration reads, leaves their previous values in place, and reports nothing
            // to the caller.
            try
            {
                OutflowMonitorSettings.LoadSessionDataFromDeragger();

                // Registers 789, 790 and 791 fill zero-flow, full-flow and value-at-full-scale in
                // that order. The inflow meter uses 786-788 for the same three values.
                ushort register = SessionData.GetRegisterValue(789);
                SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.CalibrationZeroFlow = register;

                register = SessionData.GetRegisterValue(790);
                SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.CalibrationFullFlow = register;

                register = SessionData.GetRegisterValue(791);
                SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.CalibrationValueAtFullScale = register;
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// This function copies the current values to default values.
        /// </summary>
        public void CopyValuesToDefaults()
        {
            // The nested snapshot runs first and shares the try block with the rest. An exception
            // there skips the three calibration copies without any report.
            try
            {
                OutflowMonitorSettings.CopyValuesToDefaults();
                CalibrationZeroFlowDefault = CalibrationZeroFlow;
                CalibrationFullFlowDefault = CalibrationFullFlow;
                CalibrationValueAtFullScaleDefault = CalibrationValueAtFullScale;
            }
            catch (Exception ex)
            {
            }
        }
    }

    /// <summary>
    /// Mirrors OutFlowRateMeter member for member, except that its calibration comes from registers
    /// 786-788 and it owns an InflowMonitorSettings.
    /// </summary>
    public class InFlowRateMeter
    {
        #region Properties
        public int CalibrationZeroFlow { get; set; }
        public int CalibrationFullFlow { get; set; }
        public int CalibrationValueAtFullScale { get; set; }

        [System.Xml.Serialization.XmlIgnore]
        public int CalibrationZeroFlowDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public int CalibrationFullFlowDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public int CalibrationValueAtFullScaleDefault { get; set; }
        #endregion

        #region Tooltips
        public string CalibrationZeroFlowHelp = "Set the raw analog value at 0 flow";
        public string CalibrationFullFlowHelp = "Set the raw analog value at a known actual flow rate";
        public string CalibrationValueAtFullScaleHelp = "Set the actual flow rate for the raw value";

        public string AnalogSourceForInflowMeterHelp = "Select the analog input source for the inflow meter.";

        public InflowMonitorSettings InflowMonitorSettings = new InflowMonitorSettings();
        #endregion


        /// <summary>
        /// This function loads current function values from deragger session registers.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            // As with the outflow meter, the monitor load comes first, and any exception skips the
            // remaining calibration reads without any report.
            try
            {
                InflowMonitorSettings.LoadSessionDataFromDeragger();

                // Registers 786, 787 and 788 fill zero-flow, full-flow and value-at-full-scale in
                // that order.
                ushort register = SessionData.GetRegisterValue(786);
                SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.CalibrationZeroFlow = register;

                register = SessionData.GetRegisterValue(787);
                SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.CalibrationFullFlow = register;

                register = SessionData.GetRegisterValue(788);
                SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.CalibrationValueAtFullScale = register;
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// This function copies the current values to default values.
        /// </summary>
        public void CopyValuesToDefaults()
        {
            try
            {
                // The nested snapshot runs first. If it throws, the catch below leaves the
                // calibration defaults unchanged.
                InflowMonitorSettings.CopyValuesToDefaults();
                CalibrationZeroFlowDefault = CalibrationZeroFlow;
                CalibrationFullFlowDefault = CalibrationFullFlow;
                CalibrationValueAtFullScaleDefault = CalibrationValueAtFullScale;
            }
            catch (Exception ex)
            {
            }
        }
    }

    #region Monitor Class

    /// <summary>
    /// Five monitors numbered 01-05, each with the same members, plus one Mode word. Every monitor
    /// has a setpoint, a debounce, and a trigger, function and measured-or-derived triple unpacked
    /// from a single register. RangeHi and RangeLo bound the setpoint and debounce, and they are
    /// serialized along with the values.
    /// </summary>
    public class InflowMonitorSettings
    {
        #region Properties

        public int Monitor01SetPoint { get; set; }
        public int Monitor01Debounce { get; set; }
        public int Monitor01Trigger { get; set; }
        public int Monitor01Function { get; set; }
        /// <summary>
        /// Set together with Trigger and Function from one packed register, not from a register of
        /// its own.
        /// </summary>
        public int Monitor01MeasuredOrDerived { get; set; }

        /// <summary>
        /// The Default members in this class are fields rather than properties. XmlIgnore excludes
        /// fields from XML in the same way.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public int Monitor01SetPointDefault;

        /// <summary>
        /// 65535 is the largest ushort, which is the widest value a register read can deliver.
        /// RangeLo is left at the int default of 0, so together they cover 0-65535.
        /// </summary>
        public int Monitor01SetPointRangeHi = 65535;

        public int Monitor01SetPointRangeLo;

        [System.Xml.Serialization.XmlIgnore]
        public int Monitor01DebounceDefault;

        public int Monitor01DebounceRangeHi = 65535;

        public int Monitor01DebounceRangeLo;

        [System.Xml.Serialization.XmlIgnore]
        public int Monitor01TriggerDefault;

        /// <summary>
        /// Receives the snapshot of Monitor01Function. There is no FunctionDefault member, so the
        /// function's default is kept under the Action name.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public int Monitor01ActionDefault;

        [System.Xml.Serialization.XmlIgnore]
        public int Monitor01MeasuredOrDerivedDefault;

        public string Monitor01SetPointHelp = "(0-65535) Setpoint threshold";

        /// <summary>
        /// The 0-65535 quoted in these help strings matches the RangeLo and RangeHi pair.
        /// </summary>
        public string Monitor01DebounceHelp = "(0-65535s) Time value must be above/below threshold before before action.";

        public string Monitor01TriggerHelp = "Action trigger. Above or below threshold";

        public string Monitor01ActionHelp = "Action to perform on trigger";

        /// <summary>
        /// Monitor 2 is laid out like monitor 1. It reads its setpoint, packed word and debounce
        /// from registers 803, 804 and 805.
        /// </summary>
        public int Monitor02SetPoint { get; set; }
        public int Monitor02Debounce { get; set; }
        public int Monitor02Trigger { get; set; }
        public int Monitor02Function { get; set; }
        public int Monitor02MeasuredOrDerived { get; set; }

        [System.Xml.Serialization.XmlIgnore]
        public int Monitor02SetPointDefault;

        public int Monitor02SetPointRangeHi = 65535;

        public int Monitor02SetPointRangeLo;

        [System.Xml.Serialization.XmlIgnore]
        public int Monitor02DebounceDefault;

        public int Monitor02DebounceRangeHi = 65535;

        public int Monitor02DebounceRangeLo;

        [System.Xml.Serialization.XmlIgnore]
        public int Monitor02TriggerDefault;

        [System.Xml.Serialization.XmlIgnore]
        public int Monitor02ActionDefault;

        [System.Xml.Serialization.XmlIgnore]
        public int Monitor02MeasuredOrDerivedDefault;

        public string Monitor02SetPointHelp = "(0-65535) Setpoint threshold";

        public string Monitor02DebounceHelp = "(0-65535s) Time value must be above/below threshold before before action.";

        public string Monitor02TriggerHelp = "Action trigger. Above or below threshold";

        public string Monitor02ActionHelp = "Action to perform on trigger";

        /// <summary>
        /// Monitor 3 reads registers 806, 807 and 808 for its setpoint, packed word and debounce.
        /// </summary>
        public int Monitor03SetPoint { get; set; }
        public int Monitor03Debounce { get; set; }
        public int Monitor03Trigger { get; set; }
        public int Monitor03Function { get; set; }
        public int Monitor03MeasuredOrDerived { get; set; }

        [System.Xml.Serialization.XmlIgnore]
        public int Monitor03SetPointDefault;

        public int Monitor03SetPointRangeHi = 65535;

        public int Monitor03SetPointRangeLo;

        [System.Xml.Serialization.XmlIgnore]
        public int Monitor03DebounceDefault;

        public int Monitor03DebounceRangeHi = 65535;

        public int Monitor03DebounceRangeLo;

        [System.Xml.Serialization.XmlIgnore]
        public int Monitor03TriggerDefault;

        [System.Xml.Serialization.XmlIgnore]
        public int Monitor03ActionDefault;

        [System.Xml.Serialization.XmlIgnore]
        public int Monitor03MeasuredOrDerivedDefault;

        public string Monitor03SetPointHelp = "(0-65535) Setpoint threshold";

        public string Monitor03DebounceHelp = "(0-65535s) Time value must be above/below threshold before before action.";

        public string Monitor03TriggerHelp = "Action trigger. Above or below threshold";

        public string Monitor03ActionHelp = "Action to perform on trigger";

        /// <summary>
        /// Monitor 4 reads registers 809, 810 and 811 for its setpoint, packed word and debounce.
        /// </summary>
        public int Monitor04SetPoint { get; set; }
        public int Monitor04Debounce { get; set; }
        public int Monitor04Trigger { get; set; }
        public int Monitor04Function { get; set; }
        public int Monitor04MeasuredOrDerived { get; set; }

        [System.Xml.Serialization.XmlIgnore]
        public int Monitor04SetPointDefault;

        public int Monitor04SetPointRangeHi = 65535;

        public int Monitor04SetPointRangeLo;

        [System.Xml.Serialization.XmlIgnore]
        public int Monitor04DebounceDefault;

        public int Monitor04DebounceRangeHi = 65535;

        public int Monitor04DebounceRangeLo;

        [System.Xml.Serialization.XmlIgnore]
        public int Monitor04TriggerDefault;

        [System.Xml.Serialization.XmlIgnore]
        public int Monitor04ActionDefault;

        [System.Xml.Serialization.XmlIgnore]
        public int Monitor04MeasuredOrDerivedDefault;

        public string Monitor04SetPointHelp = "(0-65535) Setpoint threshold";

        public string Monitor04DebounceHelp = "(0-65535s) Time value must be above/below threshold before before action.";

        public string Monitor04TriggerHelp = "Action trigger. Above or below threshold";

        public string Monitor04ActionHelp = "Action to perform on trigger";

        /// <summary>
        /// Monitor 5 reads registers 812, 813 and 814 for its setpoint, packed word and debounce.
        /// </summary>
        public int Monitor05SetPoint { get; set; }
        public int Monitor05Debounce { get; set; }
        public int Monitor05Trigger { get; set; }
        public int Monitor05Function { get; set; }
        public int Monitor05MeasuredOrDerived { get; set; }

        [System.Xml.Serialization.XmlIgnore]
        public int Monitor05SetPointDefault;

        public int Monitor05SetPointRangeHi = 65535;

        public int Monitor05SetPointRangeLo;

        [System.Xml.Serialization.XmlIgnore]
        public int Monitor05DebounceDefault;

        public int Monitor05DebounceRangeHi = 65535;

        public int Monitor05DebounceRangeLo;

        [System.Xml.Serialization.XmlIgnore]
        public int Monitor05TriggerDefault;

        [System.Xml.Serialization.XmlIgnore]
        public int Monitor05ActionDefault;

        [System.Xml.Serialization.XmlIgnore]
        public int Monitor05MeasuredOrDerivedDefault;

        public string Monitor05SetPointHelp = "(0-65535) Setpoint threshold";

        public string Monitor05DebounceHelp = "(0-65535s) Time value must be above/below threshold before before action.";

        public string Monitor05TriggerHelp = "Action trigger. Above or below threshold";

        public string Monitor05ActionHelp = "Action to perform on trigger";

        /// <summary>
        /// Mode is loaded from register 426, which lies outside the 800-814 monitor block.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public int ModeDefault;

        public int Mode { get; set; }

        #endregion


        /// <summary>
        /// This function loads current function values from deragger session registers.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            // Monitor n uses three consecutive registers starting at 800 + 3(n-1): the setpoint at
            // offset 0, the packed word at offset 1 and the debounce at offset 2. For monitor 4
            // that is 809, 810 and 811. The reads are grouped by kind, and any exception ends the
            // load silently, leaving later fields at their old values.
            try
            {
                // All values are assigned through the SessionData tree instead of this, the same
                // as in the meter loaders.
                ushort register = SessionData.GetRegisterValue(800);
                SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor01SetPoint = register;

                register = SessionData.GetRegisterValue(803);
                SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor02SetPoint = register;

                register = SessionData.GetRegisterValue(806);
                SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor03SetPoint = register;

                register = SessionData.GetRegisterValue(809);
                SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor04SetPoint = register;

                register = SessionData.GetRegisterValue(812);
                SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor05SetPoint = register;

                ////////////////////////////////////////
                register = SessionData.GetRegisterValue(802);
                // The debounce sits two registers after its setpoint: 800 leads to 802, and 812
                // leads to 814.
                SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor01Debounce = register;

                register = SessionData.GetRegisterValue(805);
                SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor02Debounce = register;

                register = SessionData.GetRegisterValue(808);
                SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor03Debounce = register;

                register = SessionData.GetRegisterValue(811);
                SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor04Debounce = register;

                register = SessionData.GetRegisterValue(814);
                SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor05Debounce = register;

                //////////////////////////////////////////
                register = SessionData.GetRegisterValue(801);

                // These zeros are never observed. GetTriggerAndFunction must assign all three out
                // parameters, and the same locals are reused for all five monitors, with each call
                // overwriting them.
                int trigger = 0;
                int function = 0;
                int measuredorderived = 0;
                // Splits the one packed register word into trigger, function and
                // measured-or-derived. How the word is split is decided inside MonitorUtil.
                MonitorUtil.GetTriggerAndFunction(register, out trigger, out function, out measuredorderived);

                SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor01Trigger = trigger;
                SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor01Function = function;
                SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor01MeasuredOrDerived = measuredorderived;

                ////////////////////////////////////////////
                register = SessionData.GetRegisterValue(804);
                // Register 804 is monitor 2's packed word, one above its setpoint register 803.
                MonitorUtil.GetTriggerAndFunction(register, out trigger, out function, out measuredorderived);

                SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor02Trigger = trigger;
                SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor02Function = function;
                SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor02MeasuredOrDerived = measuredorderived;

                ////////////////////////////////////////////
                register = SessionData.GetRegisterValue(807);
                // Register 807 is monitor 3's packed word.
                MonitorUtil.GetTriggerAndFunction(register, out trigger, out function, out measuredorderived);

                SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor03Trigger = trigger;
                SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor03Function = function;
                SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor03MeasuredOrDerived = measuredorderived;

                /////////////////////////////////////////////
                register = SessionData.GetRegisterValue(810);
                // Register 810 is monitor 4's packed word.
                MonitorUtil.GetTriggerAndFunction(register, out trigger, out function, out measuredorderived);

                SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor04Trigger = trigger;
                SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor04Function = function;
                SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor04MeasuredOrDerived = measuredorderived;

                /////////////////////////////////////////////
                register = SessionData.GetRegisterValue(813);
                // Register 813 is monitor 5's packed word, which is also the last packed word in
                // the block.
                MonitorUtil.GetTriggerAndFunction(register, out trigger, out function, out measuredorderived);

                SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor05Trigger = trigger;
                SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor05Function = function;
                SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor05MeasuredOrDerived = measuredorderived;

                //////////////////////////////////////////////
                register = SessionData.GetRegisterValue(426);
                // Mode comes from register 426 and is stored in the SessionData tree like the
                // monitor values.
                SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Mode = register;
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// This function copies the current values to default values.
        /// </summary>
        public void CopyValuesToDefaults()
        {
            // Snapshots this instance's values, not the SessionData tree. Any code that restores
            // defaults must read each Function from the matching ActionDefault field.
            try
            {
                Monitor01SetPointDefault = Monitor01SetPoint;
                Monitor01DebounceDefault = Monitor01Debounce;
                Monitor01TriggerDefault = Monitor01Trigger;
                // Function is saved under the Action name. This mapping is repeated for all five
                // monitors.
                Monitor01ActionDefault = Monitor01Function;
                Monitor01MeasuredOrDerivedDefault = Monitor01MeasuredOrDerived;

                Monitor02SetPointDefault = Monitor02SetPoint;
                Monitor02DebounceDefault = Monitor02Debounce;
                Monitor02TriggerDefault = Monitor02Trigger;
                Monitor02ActionDefault = Monitor02Function;
                Monitor02MeasuredOrDerivedDefault = Monitor02MeasuredOrDerived;

                Monitor03SetPointDefault = Monitor03SetPoint;
                Monitor03DebounceDefault = Monitor03Debounce;
                Monitor03TriggerDefault = Monitor03Trigger;
                Monitor03ActionDefault = Monitor03Function;
                Monitor03MeasuredOrDerivedDefault = Monitor03MeasuredOrDerived;

                Monitor04SetPointDefault = Monitor04SetPoint;
                Monitor04DebounceDefault = Monitor04Debounce;
                Monitor04TriggerDefault = Monitor04Trigger;
                Monitor04ActionDefault = Monitor04Function;
                Monitor04MeasuredOrDerivedDefault = Monitor04MeasuredOrDerived;

                Monitor05SetPointDefault = Monitor05SetPoint;
                Monitor05DebounceDefault = Monitor05Debounce;
                Monitor05TriggerDefault = Monitor05Trigger;
                Monitor05ActionDefault = Monitor05Function;
                Monitor05MeasuredOrDerivedDefault = Monitor05MeasuredOrDerived;
                // Mode is snapshotted last, after all five monitors.
                ModeDefault = Mode;
            }
            catch (Exception ex)
            {
            }
        }
    }

    #endregion
}
