/*
 * Mirrors the device's configuration as groups of settings that are read from device registers and
 * saved to XML. Each group's LoadSessionDataFromDeragger reads values through
 * SessionData.GetRegisterValue and writes them onto the settings tree at
 * SessionData.DeraggerSetting. Each group's CopyValuesToDefaults then copies every current value
 * into a matching Default member, which XmlSerializer skips. DeraggerSettings is the root: it owns
 * one instance of every group and passes both calls to them in a fixed order. Range and help
 * members sit beside most values for limits and display; they are public fields, so they are
 * written to the XML file too.
 */
using System;
using PrinoZa;
using System.Xml.Serialization;
using System.Security.Cryptography;

namespace DeraggerSoftware.Classes
{
   /// <summary>
   /// Five outflow monitors, each with a setpoint, debounce, trigger, function and
   /// measured-or-derived value, plus one Mode value for the whole group. Monitor n reads three
   /// consecutive registers starting at 815 + 3*(n-1): the setpoint, then a packed trigger/function
   /// word, then the debounce. For monitor 3 that is 821, 822 and 823.
   /// </summary>
   public class OutflowMonitorSettings
   {
      /// <summary>
      /// After a load it holds a ushort register value, so 0-65535, the same span as the range
      /// fields below.
      /// </summary>
      public int Monitor01SetPoint { get; set; }
      /// <summary>
      /// Range and help members are plain public fields without XmlIgnore, so XmlSerializer writes
      /// them to the file, and a loaded file replaces these initial values.
      /// </summary>
      public int Monitor01SetPointRangeHi = 65535;
      public int Monitor01SetPointRangeLo = 0;
      /// <summary>
      /// Default members carry XmlIgnore, so XmlSerializer never writes them. They start at 0 and
      /// only hold the copy made by CopyValuesToDefaults.
      /// </summary>
      [XmlIgnore]
      public int Monitor01SetPointDefault;
      public string Monitor01SetPointHelp = "(0-65535) Setpoint threshold";

      public int Monitor01Debounce { get; set; }
      public int Monitor01DebounceRangeHi = 65535;
      public int Monitor01DebounceRangeLo = 0;
      [XmlIgnore]
      public int Monitor01DebounceDefault;
      /// <summary>
      /// The help text gives the unit as seconds; the stored value is the raw register number, with
      /// no conversion here.
      /// </summary>
      public string Monitor01DebounceHelp = "(0-65535s) Time value must be above/below threshold before before action.";

      /// <summary>
      /// Trigger, Function and MeasuredOrDerived have no range fields. All three come from one
      /// packed register, which MonitorUtil.GetTriggerAndFunction splits during a load.
      /// </summary>
      public int Monitor01Trigger { get; set; }
      [XmlIgnore]
      public int Monitor01TriggerDefault;
      public string Monitor01TriggerHelp = "Action trigger. Above or below threshold";


      /// <summary>
      /// The copy of Function is stored in Monitor01ActionDefault, and its help text is named
      /// Action; both names refer to this one value.
      /// </summary>
      public int Monitor01Function { get; set; }
      [XmlIgnore]
      public int Monitor01ActionDefault;
      public string Monitor01ActionHelp = "Action to perform on trigger";

      /// <summary>
      /// Has neither a range nor a help member; its value is the third output of the
      /// packed-register split.
      /// </summary>
      public int Monitor01MeasuredOrDerived { get; set; }
      [XmlIgnore]
      public int Monitor01MeasuredOrDerivedDefault;

      /// <summary>
      /// Monitors 02 to 05 repeat the 01 layout. Each monitor's registers start three above the
      /// previous monitor's, at 818, 821, 824 and 827.
      /// </summary>
      public int Monitor02SetPoint { get; set; }
      public int Monitor02SetPointRangeHi = 65535;
      public int Monitor02SetPointRangeLo = 0;
      [XmlIgnore]
      public int Monitor02SetPointDefault;
      public string Monitor02SetPointHelp = "(0-65535) Setpoint threshold";


      public int Monitor02Debounce { get; set; }
      public int Monitor02DebounceRangeHi = 65535;
      public int Monitor02DebounceRangeLo = 0;
      [XmlIgnore]
      public int Monitor02DebounceDefault;
      public string Monitor02DebounceHelp = "(0-65535s) Time value must be above/below threshold before before action.";


      public int Monitor02Trigger { get; set; }
      [XmlIgnore]
      public int Monitor02TriggerDefault;
      public string Monitor02TriggerHelp = "Action trigger. Above or below threshold";

      public int Monitor02Function { get; set; }
      [XmlIgnore]
      public int Monitor02ActionDefault;
      public string Monitor02ActionHelp = "Action to perform on trigger";

      public int Monitor02MeasuredOrDerived { get; set; }
      [XmlIgnore]
      public int Monitor02MeasuredOrDerivedDefault;

      public int Monitor03SetPoint { get; set; }
      public int Monitor03SetPointRangeHi = 65535;
      public int Monitor03SetPointRangeLo = 0;
      [XmlIgnore]
      public int Monitor03SetPointDefault;
      public string Monitor03SetPointHelp = "(0-65535) Setpoint threshold";

      public int Monitor03Debounce { get; set; }
      public int Monitor03DebounceRangeHi = 65535;
      public int Monitor03DebounceRangeLo = 0;
      [XmlIgnore]
      public int Monitor03DebounceDefault;
      public string Monitor03DebounceHelp = "(0-65535s) Time value must be above/below threshold before before action.";


      public int Monitor03Trigger { get; set; }
      [XmlIgnore]
      public int Monitor03TriggerDefault;
      public string Monitor03TriggerHelp = "Action trigger. Above or below threshold";

      public int Monitor03Function { get; set; }
      [XmlIgnore]
      public int Monitor03ActionDefault;
      public string Monitor03ActionHelp = "Action to perform on trigger";

      public int Monitor03MeasuredOrDerived { get; set; }
      [XmlIgnore]
      public int Monitor03MeasuredOrDerivedDefault;

      public int Monitor04SetPoint { get; set; }
      public int Monitor04SetPointRangeHi = 65535;
      public int Monitor04SetPointRangeLo = 0;
      [XmlIgnore]
      public int Monitor04SetPointDefault;
      public string Monitor04SetPointHelp = "(0-65535) Setpoint threshold";

      public int Monitor04Debounce { get; set; }
      public int Monitor04DebounceRangeHi = 65535;
      public int Monitor04DebounceRangeLo = 0;
      [XmlIgnore]
      public int Monitor04DebounceDefault;
      public string Monitor04DebounceHelp = "(0-65535s) Time value must be above/below threshold before before action.";


      public int Monitor04Trigger { get; set; }
      [XmlIgnore]
      public int Monitor04TriggerDefault;
      public string Monitor04TriggerHelp = "Action trigger. Above or below threshold";

      public int Monitor04Function { get; set; }
      [XmlIgnore]
      public int Monitor04ActionDefault;
      public string Monitor04ActionHelp = "Action to perform on trigger";

      public int Monitor04MeasuredOrDerived { get; set; }
      [XmlIgnore]
      public int Monitor04MeasuredOrDerivedDefault;

      public int Monitor05SetPoint { get; set; }
      public int Monitor05SetPointRangeHi = 65535;
      public int Monitor05SetPointRangeLo = 0;
      [XmlIgnore]
      public int Monitor05SetPointDefault;
      public string Monitor05SetPointHelp = "(0-65535) Setpoint threshold";

      public int Monitor05Debounce { get; set; }
      public int Monitor05DebounceRangeHi = 65535;
      public int Monitor05DebounceRangeLo = 0;
      [XmlIgnore]
      public int Monitor05DebounceDefault;
      public string Monitor05DebounceHelp = "(0-65535s) Time value must be above/below threshold before before action.";


      public int Monitor05Trigger { get; set; }
      [XmlIgnore]
      public int Monitor05TriggerDefault;
      public string Monitor05TriggerHelp = "Action trigger. Above or below threshold";

      public int Monitor05Function { get; set; }
      [XmlIgnore]
      public int Monitor05ActionDefault;
      public string Monitor05ActionHelp = "Action to perform on trigger";

      public int Monitor05MeasuredOrDerived { get; set; }
      [XmlIgnore]
      public int Monitor05MeasuredOrDerivedDefault;

      /// <summary>
      /// One value for the whole group, read from register 426, outside the 815-829 block the
      /// monitors use.
      /// </summary>
      public int Mode { get; set; }
      [XmlIgnore]
      public int ModeDefault;

      /// <summary>
      /// XmlSerializer needs a public parameterless constructor to rebuild the object from a file;
      /// the field initializers run as part of it.
      /// </summary>
      public OutflowMonitorSettings()
      {

      }

      /// <summary>
      /// Reads the setpoints first, then the debounces, then the three packed words, then Mode.
      /// Results go to the OutflowMonitorSettings reached through
      /// SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter, not to this
      /// instance. Calling it on any other object therefore leaves that object's values as they
      /// were.
      /// </summary>
      public void LoadSessionDataFromDeragger()
      {
         // Any exception from a read ends the whole load silently. Values assigned before the
         // failure stay, later ones keep their old contents, and the caller gets no signal.
         try
         {
            // The ushort widens to int without change, so a raw 40000 is stored as 40000.
            ushort m01SetPoint = SessionData.GetRegisterValue(815);
            SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor01SetPoint = m01SetPoint;

            ushort m02SetPoint = SessionData.GetRegisterValue(818);
            SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor02SetPoint = m02SetPoint;

            ushort m03SetPoint = SessionData.GetRegisterValue(821);
            SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor03SetPoint = m03SetPoint;

            ushort m04SetPoint = SessionData.GetRegisterValue(824);
            SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor04SetPoint = m04SetPoint;

            ushort m05SetPoint = SessionData.GetRegisterValue(827);
            SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor05SetPoint = m05SetPoint;

            // Debounce registers are the third of each monitor's trio: 817, 820, 823, 826 and 829.
            ushort m01debounce = SessionData.GetRegisterValue(817);
            SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor01Debounce = m01debounce;

            ushort m02debounce = SessionData.GetRegisterValue(820);
            SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor02Debounce = m02debounce;

            ushort m03debounce = SessionData.GetRegisterValue(823);
            SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor03Debounce = m03debounce;

            ushort m04debounce = SessionData.GetRegisterValue(826);
            SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor04Debounce = m04debounce;
             
            ushort m05debounce = SessionData.GetRegisterValue(829);
            SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor05Debounce = m05debounce;


            // Monitor 1's packed word sits between its setpoint (815) and its debounce (817).
            ushort trigger = SessionData.GetRegisterValue(816);
            // These three locals are reused for all five monitors. Each GetTriggerAndFunction call
            // overwrites them through its out parameters before they are copied.
            int triggerInt = 0;
            int functionInt = 0;
            int measuredOrDerivedInt = 0;

            // Splits one 16-bit word into trigger, function and measured-or-derived values. The
            // assignments below must follow each call, because the next call overwrites the same
            // locals.
            MonitorUtil.GetTriggerAndFunction(trigger,out triggerInt,out functionInt, out measuredOrDerivedInt);
            SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor01Trigger = triggerInt;
            SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor01Function = functionInt;
            SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor01MeasuredOrDerived = measuredOrDerivedInt;

            //m2
            MonitorUtil.GetTriggerAndFunction(SessionData.GetRegisterValue(819), out triggerInt, out functionInt, out measuredOrDerivedInt);
            // Monitor 2's packed word is register 819; monitors 3, 4 and 5 follow at 822, 825 and
            // 828.
            SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor02Trigger = triggerInt;
            SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor02Function = functionInt;
            SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor02MeasuredOrDerived = measuredOrDerivedInt;

            //m3
            MonitorUtil.GetTriggerAndFunction(SessionData.GetRegisterValue(822),out triggerInt, out functionInt, out measuredOrDerivedInt);
            SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor03Trigger = triggerInt;
            SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor03Function = functionInt;
            SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor03MeasuredOrDerived = measuredOrDerivedInt;

            //m4
            MonitorUtil.GetTriggerAndFunction(SessionData.GetRegisterValue(825), out triggerInt, out functionInt, out measuredOrDerivedInt);
            SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor04Trigger = triggerInt;
            SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor04Function = functionInt;
            SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor04MeasuredOrDerived = measuredOrDerivedInt;

            //m5
            MonitorUtil.GetTriggerAndFunction(SessionData.GetRegisterValue(828), out triggerInt, out functionInt, out measuredOrDerivedInt);
            SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor05Trigger = triggerInt;
            SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor05Function = functionInt;
            SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor05MeasuredOrDerived = measuredOrDerivedInt;

            // Mode is read last, so it keeps its old value whenever any earlier read throws.
            ushort mode = SessionData.GetRegisterValue(426);
            SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Mode = mode;

         }
         catch (Exception){}
      }



      /// <summary>
      /// Copies each of the 26 current values (five per monitor plus Mode) into its Default member.
      /// Run after LoadSessionDataFromDeragger, this makes the defaults equal what the device
      /// reported.
      /// </summary>
      public void CopyValuesToDefaults()
      {
         try
         {
            Monitor01SetPointDefault = Monitor01SetPoint;
            Monitor01DebounceDefault = Monitor01Debounce;
            Monitor01TriggerDefault = Monitor01Trigger;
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

            ModeDefault = Mode;
         }
         catch (Exception){ }
      }
   }

   /// <summary>
   /// Tank geometry and level-meter calibration, read from registers 755-763, 774-775 and 784-785.
   /// TankShape is stored beside the dimensions for three shapes: cylinder, cuboid and cylinder
   /// with cone. All nine dimension values are loaded whatever TankShape holds.
   /// </summary>
   public class DerivedFlowMeter
   {
      /// <summary>
      /// Here the Default members are auto-properties with XmlIgnore rather than fields. Either way
      /// XmlSerializer skips them, and they start at 0.
      /// </summary>
      [XmlIgnore]
      public int TankShapeDefault { get; set; }

      [XmlIgnore]
      public int TankCylinderDiameterCmDefault { get; set; }

      [XmlIgnore]
      public int TankCylinderHeightCmDefault { get; set; }

      [XmlIgnore]
      public int TankCuboidLengthCmDefault { get; set; }

      [XmlIgnore]
      public int TankCuboidWidthCmDefault { get; set; }

      [XmlIgnore]
      public int TankCuboidHeightCmDefault { get; set; }

      [XmlIgnore]
      public int TankCylinderWithConeDiameterCmDefault { get; set; }

      [XmlIgnore]
      public int TankCylinderWithConeCylinderHeightCmDefault { get; set; }

      [XmlIgnore]
      public int TankCylinderWithConeConeHeightCmDefault { get; set; }

      [XmlIgnore]
      public int TankCapacityNumeratorIndexDefault { get; set; }

      [XmlIgnore]
      public int TankCapacityDividerIndexDefault { get; set; }

      [XmlIgnore]
      public int LevelMeterCalibrationEmptyDefault { get; set; }

      [XmlIgnore]
      public int LevelMeterCalibrationFullDefault { get; set; }


      /// <summary>
      /// Holds the raw register value; no mapping to a shape happens in this class.
      /// </summary>
      public int TankShape { get; set; }
      public int TankCylinderDiameterCm { get; set; }
      public int TankCylinderHeightCm { get; set; }

      public int TankCuboidLengthCm { get; set; }
      public int TankCuboidWidthCm { get; set; }
      public int TankCuboidHeightCm { get; set; }

      public int TankCylinderWithConeDiameterCm { get; set; }
      public int TankCylinderWithConeCylinderHeightCm { get; set; }
      public int TankCylinderWithConeConeHeightCm { get; set; }

      /// <summary>
      /// Loaded as indices straight from registers 774 and 775; this class does not turn them into
      /// a capacity.
      /// </summary>
      public int TankCapacityNumeratorIndex { get; set; }
      public int TankCapacityDividerIndex { get; set; }

      /// <summary>
      /// Raw analog readings for an empty and a full tank, stored as read from 784 and 785 without
      /// comparing the two.
      /// </summary>
      public int LevelMeterCalibrationEmpty { get; set; }
      public int LevelMeterCalibrationFull { get; set; }

      /// <summary>
      /// Help text only; this class has no range fields for its values.
      /// </summary>
      public string CalibrationTankEmptyHelp = "Set the raw analog value at tank empty";
      public string CalibrationTankFullHelp = "Set the raw analog value at tank full";

      /// <summary>
      /// Parameterless constructor for XmlSerializer.
      /// </summary>
      public DerivedFlowMeter() { }

      /// <summary>
      /// Reads thirteen registers, in declaration order, into
      /// SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter. A throw at any read
      /// stops the remaining reads and is swallowed.
      /// </summary>
      public void LoadSessionDataFromDeragger()
      {
         try
         {
            // Registers 755-763 are consecutive: the shape first, then three dimensions each for
            // cylinder, cuboid and cylinder-with-cone.
            ushort tankShape = SessionData.GetRegisterValue(755);
            SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankShape = tankShape;

            ushort tankCylinderDiameterCm = SessionData.GetRegisterValue(756);
            SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCylinderDiameterCm = tankCylinderDiameterCm;

            ushort tankCylinderHeightCm = SessionData.GetRegisterValue(757);
            SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCylinderHeightCm = tankCylinderHeightCm;

            ushort tankCuboidLengthCm = SessionData.GetRegisterValue(758);
            SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCuboidLengthCm = tankCuboidLengthCm;

            ushort tankCuboidWidthCm = SessionData.GetRegisterValue(759);
            SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCuboidWidthCm = tankCuboidWidthCm;

            ushort tankCuboidHeightCm = SessionData.GetRegisterValue(760);
            SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCuboidHeightCm = tankCuboidHeightCm;

            ushort tankCylinderWithConeDiameterCm = SessionData.GetRegisterValue(761);
            SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCylinderWithConeDiameterCm = tankCylinderWithConeDiameterCm;

            ushort tankCylinderWithConeCylinderHeightCm = SessionData.GetRegisterValue(762);
            SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCylinderWithConeCylinderHeightCm = tankCylinderWithConeCylinderHeightCm;

            ushort tankCylinderWithConeConeHeightCm = SessionData.GetRegisterValue(763);
            SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCylinderWithConeConeHeightCm = tankCylinderWithConeConeHeightCm;

            ushort tankCapacityNumeratorIndex = SessionData.GetRegisterValue(774);
            SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCapacityNumeratorIndex = tankCapacityNumeratorIndex;

            ushort tankCapacityDividerIndex = SessionData.GetRegisterValue(775);
            SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCapacityDividerIndex = tankCapacityDividerIndex;

            ushort levelMeterCalibrationEmpty = SessionData.GetRegisterValue(784);
            SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.LevelMeterCalibrationEmpty = levelMeterCalibrationEmpty;

            ushort levelMeterCalibrationFull = SessionData.GetRegisterValue(785);
            SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.LevelMeterCalibrationFull = levelMeterCalibrationFull;

         }
         catch (Exception)
         {
         }
      }

      /// <summary>
      /// Copies all thirteen values to their Default properties. This method has no try/catch
      /// around the assignments.
      /// </summary>
      public void CopyValuesToDefaults()
      {
         TankShapeDefault = TankShape;
         TankCylinderDiameterCmDefault = TankCylinderDiameterCm;
         TankCylinderHeightCmDefault = TankCylinderHeightCm;
         TankCuboidLengthCmDefault = TankCuboidLengthCm;
         TankCuboidWidthCmDefault = TankCuboidWidthCm;
         TankCuboidHeightCmDefault = TankCuboidHeightCm;
         TankCylinderWithConeDiameterCmDefault = TankCylinderWithConeDiameterCm;
         TankCylinderWithConeCylinderHeightCmDefault = TankCylinderWithConeCylinderHeightCm;
         TankCylinderWithConeConeHeightCmDefault = TankCylinderWithConeConeHeightCm;
         TankCapacityNumeratorIndexDefault = TankCapacityNumeratorIndex;
         TankCapacityDividerIndexDefault = TankCapacityDividerIndex;
         LevelMeterCalibrationEmptyDefault = LevelMeterCalibrationEmpty;
         LevelMeterCalibrationFullDefault = LevelMeterCalibrationFull;
      }
   }


   /// <summary>
   /// Pairs a DateTime with a name. Its public get/set properties and parameterless constructor let
   /// XmlSerializer round-trip it.
   /// </summary>
   public class LoggedDataItem
   {
      public DateTime TimeStamp { get; set; }
      public string Name { get; set; }

      public LoggedDataItem() { }

   }

   /// <summary>
   /// One input setting: the volume each pulse stands for, read from register 259.
   /// </summary>
   [Serializable()]
   public class InputSettings
   {
      /// <summary>
      /// Lies in 0-65535 after a load, since it comes from a ushort; the range fields allow the
      /// same span.
      /// </summary>
      public int InputVolumePerPulse { get; set; }
      public int InputVolumePerPulseRangeHi = 65535;
      public int InputVolumePerPulseRangeLo = 0;
      [XmlIgnore]
      public int InputVolumePerPulseDefault;

      /// <summary>
      /// Built with Environment.NewLine so line breaks match the platform. As a public field, this
      /// text is saved to and restored from the XML file.
      /// </summary>
      public string InputVolumePerPulseHelp = "Configures what volume each pulse represents." + Environment.NewLine +
                                              Environment.NewLine +
                                              "The unit of volume follows the flow rate volume unit" + Environment.NewLine +
                                              "on the Flow App tab." + Environment.NewLine +
                                              Environment.NewLine +
                                              "The unit of volume in the daily log follows the flow " + Environment.NewLine +
                                              "logging volume unit on the Flow App tab.";

      public InputSettings()
      {

      }

      /// <summary>
      /// Writes to SessionData.DeraggerSetting.InputSettings rather than to this instance. A failed
      /// read leaves the old value and is silently ignored.
      /// </summary>
      public void LoadSessionDataFromDeragger()
      {
         try
         {
            // Stored unchanged, so any value from 0 to 65535.
            ushort volumePerPulse = SessionData.GetRegisterValue(259);
            SessionData.DeraggerSetting.InputSettings.InputVolumePerPulse = volumePerPulse;
         }
         catch (Exception) { }
      }

      /// <summary>
      /// Copies the single value into its Default field.
      /// </summary>
      public void CopyValuesToDefaults()
      {
         try
         {
            InputVolumePerPulseDefault = InputVolumePerPulse;
         }
         catch (Exception) { }
      }
   }

   /// <summary>
   /// Five DeraggerEvent slots named 01 to 05. All start null, since the constructor creates none.
   /// </summary>
   public class LastFiveDeraggerEvents
   {
      public DeraggerEvent Event05 { get; set; }
      public DeraggerEvent Event04 { get; set; }
      public DeraggerEvent Event03 { get; set; }
      public DeraggerEvent Event02 { get; set; }
      public DeraggerEvent Event01 { get; set; }

      public LastFiveDeraggerEvents() { }
   }

   /// <summary>
   /// Output pulse, energy increment, reset and star/delta timing settings. Its Default fields
   /// start with nonzero values and keep them until CopyValuesToDefaults overwrites them.
   /// </summary>
   [Serializable()]
   public class OutputSettings
   {
      /// <summary>
      /// High and low pulse durations have no range fields. After a load each is a 4-bit value,
      /// 0-15, unpacked from register 196.
      /// </summary>
      public int OutputHighPulseDuration { get; set; }
      public int OutputLowPulseDuration { get; set; }
      public int OutputEnergyIncWh { get; set; }
      public int OutputResetTimeDs { get; set; }
      public int OutputStarDeltaSwitchDelayDs { get; set; }
      public int NumberOfResetPulses { get; set; }
      /// <summary>
      /// The EnergyIncWh limits are 100-25600, while a load stores the raw high byte of register
      /// 196 (0-255), with no scaling in this class.
      /// </summary>
      public int OutputEnergyIncWhRangeLo = 100;
      public int OutputEnergyIncWhRangeHi = 25600;
      public int OutputResetTimeDsRangeLo = 0;
      public int OutputResetTimeDsRangeHi = 6500;
      public int OutputStarDeltaSwitchDelayDsRangeLo = 0;
      public int OutputStarDeltaSwitchDelayDsRangeHi = 6500;
      public int NumberOfResetPulsesRangeLo = 1;
      public int NumberOfResetPulsesRangeHi = 10;

      /// <summary>
      /// These initial defaults apply until CopyValuesToDefaults replaces them. XmlIgnore keeps
      /// them out of the file, so a deserialized object starts with them again.
      /// </summary>
      [XmlIgnore]
      public int OutputHighPulseDurationDefault = 4;
      [XmlIgnore]
      public int OutputLowPulseDurationDefault = 4;
      [XmlIgnore]
      public int OutputEnergyIncWhDefault = 9;
      [XmlIgnore]
      public int OutputResetTimeDsDefault = 5;
      [XmlIgnore]
      public int OutputStarDeltaSwitchDelayDsDefault = 5;
      [XmlIgnore]
      public int NumberOfResetPulsesDefault = 1;

      public string OutputHighPulseDurationHelp = "High pulse duration.";
      public string OutputLowPulseDurationHelp = "Low pulse duration.";
      public string OutputEnergyIncWhHelp = "Energy increment on each pulse.\n(100Wh-25600Wh). Increments of (100Wh)";
      public string OutputResetTimeDsHelp = "Output Reset time duration. (Seconds)";
      public string OutputStarDeltaSwitchDelayDsHelp = "Time delay between star/delta switch-over. (Seconds)";
      public string NumberOfResetPulsesHelp = "Number of reset pulses to generate on reset Output.";
      public OutputSettings()
      {

      }

      /// <summary>
      /// Reads registers 196, 195, 134, 299 and, on newer firmware, 798. The value from 195 is
      /// stored outside this group, in ApplicationsSettings.AntiRagging.SoftStartDelayTime.
      /// </summary>
      public void LoadSessionDataFromDeragger()
      {
         try
         {
            // One word packs three values: bits 0-3 hold the high pulse width, bits 4-7 the low
            // pulse width and bits 8-15 the energy increment.
            ushort data = SessionData.GetRegisterValue(196);

            // Example: data 2387 (0x0953) gives 2387 & 15 = 3, (2387 & 240) >> 4 = 5 and (2387 &
            // 65280) >> 8 = 9.
            ushort HighPulseWidth = (ushort)(data & 15);
            ushort LowPulseWidth = (ushort)((data & 240) >> 4);
            ushort EnergyIncPerPulse = (ushort)((data & 65280) >> 8);

            SessionData.DeraggerSetting.OutputSettings.OutputHighPulseDuration = HighPulseWidth;
            SessionData.DeraggerSetting.OutputSettings.OutputLowPulseDuration = LowPulseWidth;
            SessionData.DeraggerSetting.OutputSettings.OutputEnergyIncWh = EnergyIncPerPulse;

            // Reuses data. Register 195 feeds the anti-ragging soft-start delay, so a failure
            // earlier in this method also leaves that value unloaded.
            data = SessionData.GetRegisterValue(195);
            SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.SoftStartDelayTime = data;

            // Reset time and star/delta delay come straight from registers 134 and 299. Their
            // 0-6500 range fields are narrower than a ushort.
            data = SessionData.GetRegisterValue(134);
            SessionData.DeraggerSetting.OutputSettings.OutputResetTimeDs = data;

            data = SessionData.GetRegisterValue(299);
            SessionData.DeraggerSetting.OutputSettings.OutputStarDeltaSwitchDelayDs = data;

            // NumberOfResetPulses is read only when SessionData.FirmwareVersion is 2.6.3 or later.
            // On older firmware the property keeps whatever value it already had.
            if (SessionData.FirmwareVersion >= new PrinoZa.Versioning.VersionNumber(2, 6, 3))
            {
               data = SessionData.GetRegisterValue(798);
               SessionData.DeraggerSetting.OutputSettings.NumberOfResetPulses = data;
            }
         }
         catch (Exception) { }
      }

      /// <summary>
      /// Copies all six values, overwriting the nonzero initial defaults.
      /// </summary>
      public void CopyValuesToDefaults()
      {
         try
         {
            OutputHighPulseDurationDefault = OutputHighPulseDuration;
            OutputLowPulseDurationDefault = OutputLowPulseDuration;
            OutputEnergyIncWhDefault = OutputEnergyIncWh;
            OutputResetTimeDsDefault = OutputResetTimeDs;
            OutputStarDeltaSwitchDelayDsDefault = OutputStarDeltaSwitchDelayDs;
            NumberOfResetPulsesDefault = NumberOfResetPulses;
         }
         catch (Exception) { }
      }
   }

   /// <summary>
   /// Automatic reset after a trip: an enable flag, the first-reset delay, the period, the attempt
   /// count and the time window, read from consecutive registers 739-743.
   /// </summary>
   [Serializable()]
   public class PeriodicResetSettings
   {
      public int PeriodicResetEnable { get; set; }
      public int PeriodicResetDelay { get; set; }
      public int PeriodicResetPeriod { get; set; }
      public int PeriodicResetAttempts { get; set; }
      public int PeriodicResetTimeFrameLength { get; set; }
      /// <summary>
      /// Limits for PeriodicResetAttempts (1-50); the other four values have no range members here.
      /// </summary>
      public int MinResetAttempts = 1;
      public int MaxResetAttempts = 50;

      /// <summary>
      /// The enable and time-window defaults start at 0; the delay, period and attempts defaults
      /// start at 1.
      /// </summary>
      [XmlIgnore]
      public int PeriodicResetEnableDefault;
      [XmlIgnore]
      public int PeriodicResetDelayDefault = 1;
      [XmlIgnore]
      public int PeriodicResetPeriodDefault = 1;
      [XmlIgnore]
      public int PeriodicResetAttemptsDefault = 1;
      [XmlIgnore]
      public int PeriodicResetTimeFrameLengthDefault;

      public string PeriodicResetDelayHelp = "After a trip this is the time delay after which" + Environment.NewLine +
                                              "the first reset will be attempted. (Seconds)";
      public string PeriodicResetPeriodHelp = "Time between reset attempts (Seconds)"; 
      public string PeriodicResetAttemptsHelp = "Maximum of reset attempts in the given window.";
      /// <summary>
      /// The help text describes a stored time window of 0 as continuous retries; nothing in this
      /// class acts on that value.
      /// </summary>
      public string PeriodicResetTimeFrameLengthHelp = "The time window in which the maximum number" + Environment.NewLine +
                                                       "of attempted resets can take place. (Seconds)" + Environment.NewLine +
                                                       "A value of 0 will mean the device will continuously retry to reset.";

      public PeriodicResetSettings()
      {

      }

      /// <summary>
      /// Writes into SessionData.DeraggerSetting.PeriodicResetSettings. A throw stops the later
      /// reads and is swallowed.
      /// </summary>
      public void LoadSessionDataFromDeragger()
      {
         try
         {
            // The ushort is cast to short before widening to int, so values above 32767 become
            // negative: 65535 ends up as -1.
            ushort enable = SessionData.GetRegisterValue(739);
            SessionData.DeraggerSetting.PeriodicResetSettings.PeriodicResetEnable = (short)enable;

            // Delay, period, attempts and time frame are stored unchanged, keeping the full
            // 0-65535 span, although attempts is bounded to 1-50 by the fields above.
            ushort delay = SessionData.GetRegisterValue(740);
            SessionData.DeraggerSetting.PeriodicResetSettings.PeriodicResetDelay = delay;

            ushort period = SessionData.GetRegisterValue(741);
            SessionData.DeraggerSetting.PeriodicResetSettings.PeriodicResetPeriod = period;

            ushort attempts = SessionData.GetRegisterValue(742);
            SessionData.DeraggerSetting.PeriodicResetSettings.PeriodicResetAttempts = attempts;

            ushort timeFrame = SessionData.GetRegisterValue(743);
            SessionData.DeraggerSetting.PeriodicResetSettings.PeriodicResetTimeFrameLength = timeFrame;

         }
         catch (Exception) { }
      }

      /// <summary>
      /// Copies all five values; afterwards the initial defaults of 1 no longer apply.
      /// </summary>
      public void CopyValuesToDefaults()
      {
         try
         {
            PeriodicResetEnableDefault = PeriodicResetEnable;
            PeriodicResetDelayDefault = PeriodicResetDelay;
            PeriodicResetPeriodDefault = PeriodicResetPeriod;
            PeriodicResetAttemptsDefault = PeriodicResetAttempts;
            PeriodicResetTimeFrameLengthDefault = PeriodicResetTimeFrameLength;
         }
         catch (Exception) { }
      }
   }

   /// <summary>
   /// The device's Profibus address, limited to 1-126 and read from register 901.
   /// </summary>
   [Serializable()]
   public class ProfibusValuesSettings
   {
      public int Address { get; set; }
      public int AddressRangeLo = 1;
      public int AddressRangeHi = 126;
      /// <summary>
      /// The initial default of 10 applies until CopyValuesToDefaults replaces it.
      /// </summary>
      [XmlIgnore]
      public int AddressDefault = 10;
      public string AddressHelp = "Profibus address ( 1-126 )";
      public ProfibusValuesSettings()
      {

      }

      public void LoadSessionDataFromDeragger()
      {
         try
         {
            // Cast to short, as with the periodic-reset enable flag, so a raw 65535 is stored as
            // -1; values in 1-126 pass unchanged.
            ushort profibusAddress = SessionData.GetRegisterValue(901);
            SessionData.DeraggerSetting.ProfibusValuesSettings.Address = (short)profibusAddress;
         }
         catch (Exception) { }
      }

      public void CopyValuesToDefaults()
      {
         try
         {
            AddressDefault = Address;
         }
         catch (Exception){}
      }
   }

   /// <summary>
   /// The whole device configuration, saved to and loaded from a .DRG file with XmlSerializer.
   /// </summary>
   [Serializable()]
   public class DeraggerSettings
   {
      /// <summary>
      /// Each group is created by its initializer, so a new root has no null groups. When
      /// XmlSerializer reads a file, groups missing from it keep these fresh instances.
      /// </summary>
      public ApplicationsSettings ApplicationsSettings { get; set; } = new ApplicationsSettings();
      public EnergyEfficiencySettings EnergyEfficiencySettings { get; set; } = new EnergyEfficiencySettings();
      public AnalogueSetPointSettingsValues AnalogueSetPointSettings { get; set; } = new AnalogueSetPointSettingsValues();
      public DigitalAssignmentSettingsValues DigitalAssignmentSettings { get; set; } = new DigitalAssignmentSettingsValues();
      public MotorProtectionSettings MotorProtectionSettings { get; set; } = new MotorProtectionSettings();
      public ScalingSettingsValues ScalingSettings { get; set; } = new ScalingSettingsValues();
      public DailyLogMonitorsSettings DailyLogMonitorsSettings { get; set; } = new DailyLogMonitorsSettings();
      public CommunicationSettingsValues CommunicationSettingsValues { get; set; } = new CommunicationSettingsValues();
      public OutputSettings OutputSettings { get; set; } = new OutputSettings();
      public InputSettings InputSettings { get; set; } = new InputSettings();
      public TemperatureMonitorSettings TemperatureMonitorSettings { get; set; } = new TemperatureMonitorSettings();
      public PeriodicResetSettings PeriodicResetSettings { get; set; } = new PeriodicResetSettings();
      public ProfibusValuesSettings ProfibusValuesSettings { get; set; } = new ProfibusValuesSettings();
      public DeraggerCounters DeraggerCounters { get; set; } = new DeraggerCounters();
      /// <summary>
      /// The property name and type differ: DeraggerTestDocumentation holds a DeraggerInformation.
      /// </summary>
      public DeraggerInformation DeraggerTestDocumentation { get; set; } = new DeraggerInformation();
      public DeraggerEvents DeraggerEvents { get; set; } = new DeraggerEvents();
      /// <summary>
      /// Same type as DeraggerEvents but a separate instance, so the two are stored independently
      /// under different element names.
      /// </summary>
      public DeraggerEvents DeraggerUserAndChangeLog { get; set; } = new DeraggerEvents();
      /// <summary>
      /// Neither LoadSessionDataFromDeragger nor CopyValuesToDefaults below fills it.
      /// </summary>
      public SettingsSavedDate SettingsSavedDate { get; set; } = new SettingsSavedDate();

      /// <summary>
      /// Kept parameterless for XmlSerializer; the property initializers have already built all the
      /// groups.
      /// </summary>
      public DeraggerSettings()
      {

      }

      /// <summary>
      /// Calls each group's load in a fixed order. The groups defined above catch their own read
      /// failures, so a failure in one of them doesn't stop the calls after it. DeraggerEvents,
      /// DeraggerUserAndChangeLog and SettingsSavedDate are not loaded here. The groups defined
      /// above write through SessionData.DeraggerSetting, so their values reach this object only
      /// when it is that instance.
      /// </summary>
      public void LoadSessionDataFromDeragger()
      {
         ApplicationsSettings.LoadSessionDataFromDeragger();
         EnergyEfficiencySettings.LoadSessionDataFromDeragger();
         AnalogueSetPointSettings.LoadSessionDataFromDeragger();
         DigitalAssignmentSettings.LoadSessionDataFromDeragger();
         MotorProtectionSettings.LoadSessionDataFromDeragger();
         ScalingSettings.LoadSessionDataFromDeragger();
         DailyLogMonitorsSettings.LoadSessionDataFromDeragger();
         CommunicationSettingsValues.LoadSessionDataFromDeragger();
         OutputSettings.LoadSessionDataFromDeragger();
         InputSettings.LoadSessionDataFromDeragger();
         TemperatureMonitorSettings.LoadSessionDataFromDeragger();
         PeriodicResetSettings.LoadSessionDataFromDeragger();
         ProfibusValuesSettings.LoadSessionDataFromDeragger();
         // Test documentation and counters are loaded here but have no CopyValuesToDefaults call
         // below.
         DeraggerTestDocumentation.LoadSessionDataFromDeragger();
         DeraggerCounters.LoadSessionDataFromDeragger();
      }

      /// <summary>
      /// Same order as the load, without the documentation and counters. Run after a load, it makes
      /// the freshly read values the defaults.
      /// </summary>
      public void CopyValuesToDefaults()
      {
         ApplicationsSettings.CopyValuesToDefaults();
         EnergyEfficiencySettings.CopyValuesToDefaults();
         AnalogueSetPointSettings.CopyValuesToDefaults();
         DigitalAssignmentSettings.CopyValuesToDefaults();
         MotorProtectionSettings.CopyValuesToDefaults();
         ScalingSettings.CopyValuesToDefaults();
         DailyLogMonitorsSettings.CopyValuesToDefaults();
         CommunicationSettingsValues.CopyValuesToDefaults();
         OutputSettings.CopyValuesToDefaults();
         InputSettings.CopyValuesToDefaults();
         TemperatureMonitorSettings.CopyValuesToDefaults();
         PeriodicResetSettings.CopyValuesToDefaults();
         ProfibusValuesSettings.CopyValuesToDefaults();
      }
   }
}
