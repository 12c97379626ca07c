/*
 * Holds the analogue set-point settings for a Deragger device: the live values read from device
 * registers through SessionData.GetRegisterValue, saved default copies of them, and the range and
 * help text shown for each field. AnalogueSetPointSettingsValues reads the app-enable register and
 * then asks each of its two input objects to load. CopyValuesToDefaults cascades the same way,
 * copying each live property into its matching Default field. Input 1's loader stores everything
 * in the shared SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings
 * object, while its copy step reads this instance's own properties. Default fields carry
 * XmlIgnore, so XML serialization keeps the live values, ranges and help text but not the
 * snapshots.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using DeraggerSoftware.Classes;

namespace DeraggerSoftware.Classes
{
    /// <summary>
    /// Contains the values loaded from the Deragger.
    /// This class also adds help associated with the fields.
    /// </summary>
    public class AnalogueSetPointSettingsValues
    {
        /// <summary>
        /// Snapshot of AnalogueAppUserEnable taken by CopyValuesToDefaults; XmlIgnore keeps it out
        /// of the serialized settings, so after deserializing it holds its initializer value,
        /// false.
        /// </summary>
        [XmlIgnore]
        public bool AnalogueAppUserEnableDefault = false;

        /// <summary>
        /// The flag only takes effect after a device reset, so reading it back does not show the
        /// state the device is running in.
        /// </summary>
        public string AnalogueAppUserEnableHelp = "User Enable/Disable Analogue App" + Environment.NewLine + "Requires a device reset to take effect.";

        /// <summary>
        /// The child objects are created when this object is constructed, so the load and copy
        /// methods can call into them without null checks unless a caller replaces them with null.
        /// </summary>
        public AnalogueInput01Settings AnalogueInput01Settings = new AnalogueInput01Settings();
        public AnalogueInput02Settings AnalogueInput02Settings = new AnalogueInput02Settings();

        /// <summary>
        /// Constructor
        /// </summary>
        public AnalogueSetPointSettingsValues()
        {
        }

        /// <summary>
        /// User Enable/Disable Analogue App.
        /// Requires a device reset to take effect.
        /// </summary>
        public bool AnalogueAppUserEnable { get; set; }


        /// <summary>
        /// Loads current values from deragger.
        /// This causes a read of registers.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            // Register 265 holds the app-enable flag. This method has no try/catch, so an
            // exception from this read reaches the caller before either input is loaded.
            ushort registerAddress = 265;

            ushort registerValue = SessionData.GetRegisterValue(registerAddress);

            // Any non-zero value in register 265 means the analogue app is enabled.
            SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueAppUserEnable = registerValue > 0 ? true : false; ;

            // Both inputs write into SessionData.DeraggerSetting rather than into this instance;
            // the order only affects which input has loaded if an exception escapes.
            this.AnalogueInput01Settings.LoadSessionDataFromDeragger();

            this.AnalogueInput02Settings.LoadSessionDataFromDeragger();
        }

        /// <summary>
        /// Current values are copied to default
        /// settings to allow them to be restored at a later
        /// point.
        /// </summary>
        public void CopyValuesToDefaults()
        {
            // The flag's default is copied before the inputs, so it is already updated if a later
            // input copy fails.
            AnalogueAppUserEnableDefault = AnalogueAppUserEnable;

            // Each input copies from its own properties into its own Default fields; input 1's
            // copy catches its own exceptions.
            this.AnalogueInput01Settings.CopyValuesToDefaults();

            this.AnalogueInput02Settings.CopyValuesToDefaults();
        }
    }




    /// <summary>
    /// The Analogue input 1 values for
    /// thresholds on analog input 1 and the action.
    /// </summary>
    public class AnalogueInput01Settings
    {
        /// <summary>
        /// Snapshot of Mode, which LoadSessionDataFromDeragger reads from register 426.
        /// </summary>
        [XmlIgnore]
        public int ModeDefault = 0;

        /// <summary>
        /// Each MonitorNN group below has the same shape: XmlIgnore snapshots for setpoint,
        /// debounce, trigger, action and raw/scaled, plus serialized range limits and help strings.
        /// Nothing in this class checks live values against the Lo/Hi limits, so a register value
        /// above 4095 is stored as read.
        /// </summary>
        [XmlIgnore]
        public int Monitor01SetPointDefault = 0;

        /// <summary>
        /// 0 to 4095 is the span of an unsigned 12-bit value.
        /// </summary>
        public int Monitor01SetPointRangeLo = 0;
        public int Monitor01SetPointRangeHi = 4095;
        public string Monitor01SetPointHelp = "(0-4095) Setpoint threshold";

        [XmlIgnore]
        public int Monitor01DebounceDefault = 0;

        public int Monitor01DebounceRangeLo = 0;
        /// <summary>
        /// 65535 is the largest value of the 16-bit register that each debounce is read from.
        /// </summary>
        public int Monitor01DebounceRangeHi = 65535;
        /// <summary>
        /// Same text as MonitorUtil.DebounceHelp; the two are separate strings, so a wording change
        /// has to be made in both.
        /// </summary>
        public string Monitor01DebounceHelp = "(0-65535s) Time value must be above/below threshold before before action.";


        [XmlIgnore]
        public int Monitor01TriggerDefault = 0;
        /// <summary>
        /// Trigger is decoded from bit 8 (0x0100) of the monitor's control word, so after a load it
        /// is either 0 or 1.
        /// </summary>
        public string Monitor01TriggerHelp = "Action trigger. Above or below threshold";

        /// <summary>
        /// Receives Monitor01Function, which GetTriggerAndFunction limits to 0 to 7 by mapping any
        /// larger low byte to 0.
        /// </summary>
        [XmlIgnore]
        public int Monitor01ActionDefault = 0;
        /// <summary>
        /// This Action value is filled from MonitorNNFunction in CopyValuesToDefaults; Action and
        /// Function are the same field under two names.
        /// </summary>
        public string Monitor01ActionHelp = "Action to perform on trigger";

        [XmlIgnore]
        public int Monitor01RawOrScaledDefault = 0;
        /// <summary>
        /// RawOrScaled is decoded from bit 9 (0x0200) of the control word, so after a load it is
        /// either 0 or 1.
        /// </summary>
        public string Monitor01RawOrScaledHelp = "Whether threshold is on raw or scaled value";

        /// <summary>
        /// Monitor 2 mirrors monitor 1; its setpoint is read from register 172, its control word
        /// from 173 and its debounce from 311.
        /// </summary>
        [XmlIgnore]
        public int Monitor02SetPointDefault = 0;

        public int Monitor02SetPointRangeLo = 0;
        public int Monitor02SetPointRangeHi = 4095;
        public string Monitor02SetPointHelp = "(0-4095) Setpoint threshold";

        [XmlIgnore]
        public int Monitor02DebounceDefault = 0;

        public int Monitor02DebounceRangeLo = 0;
        public int Monitor02DebounceRangeHi = 65535;
        public string Monitor02DebounceHelp = "(0-65535s) Time value must be above/below threshold before before action.";


        [XmlIgnore]
        public int Monitor02TriggerDefault = 0;
        public string Monitor02TriggerHelp = "Action trigger. Above or below threshold";

        [XmlIgnore]
        public int Monitor02ActionDefault = 0;
        public string Monitor02ActionHelp = "Action to perform on trigger";

        [XmlIgnore]
        public int Monitor02RawOrScaledDefault = 0;
        public string Monitor02RawOrScaledHelp = "Whether threshold is on raw or scaled value";

        [XmlIgnore]
        public int Monitor03SetPointDefault = 0;

        public int Monitor03SetPointRangeLo = 0;
        public int Monitor03SetPointRangeHi = 4095;
        public string Monitor03SetPointHelp = "(0-4095) Setpoint threshold";

        [XmlIgnore]
        public int Monitor03DebounceDefault = 0;

        public int Monitor03DebounceRangeLo = 0;
        public int Monitor03DebounceRangeHi = 65535;
        public string Monitor03DebounceHelp = "(0-65535s) Time value must be above/below threshold before before action.";


        [XmlIgnore]
        public int Monitor03TriggerDefault = 0;
        public string Monitor03TriggerHelp = "Action trigger. Above or below threshold";

        [XmlIgnore]
        public int Monitor03ActionDefault = 0;
        public string Monitor03ActionHelp = "Action to perform on trigger";

        [XmlIgnore]
        public int Monitor03RawOrScaledDefault = 0;
        public string Monitor03RawOrScaledHelp = "Whether threshold is on raw or scaled value";

        /// <summary>
        /// Monitor 4 uses setpoint register 176, control word 177 and debounce register 313.
        /// </summary>
        [XmlIgnore]
        public int Monitor04SetPointDefault = 0;

        public int Monitor04SetPointRangeLo = 0;
        public int Monitor04SetPointRangeHi = 4095;
        public string Monitor04SetPointHelp = "(0-4095) Setpoint threshold";

        [XmlIgnore]
        public int Monitor04DebounceDefault = 0;

        public int Monitor04DebounceRangeLo = 0;
        public int Monitor04DebounceRangeHi = 65535;
        public string Monitor04DebounceHelp = "(0-65535s) Time value must be above/below threshold before before action.";


        [XmlIgnore]
        public int Monitor04TriggerDefault = 0;
        public string Monitor04TriggerHelp = "Action trigger. Above or below threshold";

        [XmlIgnore]
        public int Monitor04ActionDefault = 0;
        public string Monitor04ActionHelp = "Action to perform on trigger";

        [XmlIgnore]
        public int Monitor04RawOrScaledDefault = 0;
        public string Monitor04RawOrScaledHelp = "Whether threshold is on raw or scaled value";

        /// <summary>
        /// Monitor 5 uses setpoint register 178, control word 179 and debounce register 314, the
        /// last of each series.
        /// </summary>
        [XmlIgnore]
        public int Monitor05SetPointDefault = 0;

        public int Monitor05SetPointRangeLo = 0;
        public int Monitor05SetPointRangeHi = 4095;
        public string Monitor05SetPointHelp = "(0-4095) Setpoint threshold";

        [XmlIgnore]
        public int Monitor05DebounceDefault = 0;

        public int Monitor05DebounceRangeLo = 0;
        public int Monitor05DebounceRangeHi = 65535;
        public string Monitor05DebounceHelp = "(0-65535s) Time value must be above/below threshold before before action.";


        [XmlIgnore]
        public int Monitor05TriggerDefault = 0;
        public string Monitor05TriggerHelp = "Action trigger. Above or below threshold";

        [XmlIgnore]
        public int Monitor05ActionDefault = 0;
        public string Monitor05ActionHelp = "Action to perform on trigger";

        [XmlIgnore]
        public int Monitor05RawOrScaledDefault = 0;
        public string Monitor05RawOrScaledHelp = "Whether threshold is on raw or scaled value";


        /// <summary>
        /// Monitor NN's setpoint is in register 168+2·NN and its packed control word in the next
        /// register, so monitor 3 uses 174 and 175.
        /// </summary>
        public int Monitor01SetPoint { get; set; }
        /// <summary>
        /// Debounce for monitor NN is read from register 309+NN, so the five debounce registers 310
        /// to 314 are consecutive, unlike the setpoints.
        /// </summary>
        public int Monitor01Debounce { get; set; }
        public int Monitor01Trigger { get; set; }
        /// <summary>
        /// Holds the low byte of the control word as decoded by GetTriggerAndFunction, so a loaded
        /// value is always 0 to 7.
        /// </summary>
        public int Monitor01Function { get; set; }
        public int Monitor01RawOrScaled { get; set; }

        public int Monitor02SetPoint { get; set; }
        public int Monitor02Debounce { get; set; }
        public int Monitor02Trigger { get; set; }
        public int Monitor02Function { get; set; }
        public int Monitor02RawOrScaled { get; set; }


        public int Monitor03SetPoint { get; set; }
        public int Monitor03Debounce { get; set; }
        public int Monitor03Trigger { get; set; }
        public int Monitor03Function { get; set; }
        public int Monitor03RawOrScaled { get; set; }

        public int Monitor04SetPoint { get; set; }
        public int Monitor04Debounce { get; set; }
        public int Monitor04Trigger { get; set; }
        public int Monitor04Function { get; set; }
        public int Monitor04RawOrScaled { get; set; }

        public int Monitor05SetPoint { get; set; }
        public int Monitor05Debounce { get; set; }
        public int Monitor05Trigger { get; set; }
        public int Monitor05Function { get; set; }
        public int Monitor05RawOrScaled { get; set; }


        /// <summary>
        /// Mode has no range or help fields, only the ModeDefault snapshot.
        /// </summary>
        public int Mode { get; set; }

        /// <summary>
        /// Loads current values from deragger.
        /// This causes a read of registers.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            // The whole load sits in one try block with an empty catch. If a read throws partway,
            // fields already assigned keep their new values, later ones keep their previous
            // values, and the caller gets no sign of the failure. Every value goes to the shared
            // SessionData instance, not to this object unless it is that instance.
            try
            {
                //Setpoints
                ushort registerAddress = 170;

                // The ushort register value widens to int, so a setpoint can hold anything from 0
                // to 65535; it is not clamped to the 4095 range field.
                ushort registerValue = SessionData.GetRegisterValue(registerAddress);//Monitor01SetPoint 

                SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor01SetPoint = registerValue;

                // Setpoint registers step by 2 (170, 172 … 178) because each monitor's control
                // word sits in the odd register that follows its setpoint.
                registerAddress = 172;

                registerValue = SessionData.GetRegisterValue(registerAddress);

                SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor02SetPoint = registerValue;//Monitor02SetPoint                

                registerAddress = 174;

                registerValue = SessionData.GetRegisterValue(registerAddress);

                SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor03SetPoint = registerValue;//Monitor03SetPoint                

                registerAddress = 176;

                registerValue = SessionData.GetRegisterValue(registerAddress);

                SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor04SetPoint = registerValue;//Monitor04SetPoint                

                registerAddress = 178;

                registerValue = SessionData.GetRegisterValue(registerAddress);

                SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor05SetPoint = registerValue;//Monitor05SetPoint                

                //-
                registerAddress = 310;

                // Debounce reads start at 310, one register per monitor in monitor order.
                registerValue = SessionData.GetRegisterValue(registerAddress);

                SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor01Debounce = registerValue;//Monitor01Debounce                

                registerAddress = 311;

                registerValue = SessionData.GetRegisterValue(registerAddress);

                SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor02Debounce = registerValue;//Monitor02Debounce                

                registerAddress = 312;

                registerValue = SessionData.GetRegisterValue(registerAddress);

                SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor03Debounce = registerValue;//Monitor03Debounce                

                registerAddress = 313;

                registerValue = SessionData.GetRegisterValue(registerAddress);

                SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor04Debounce = registerValue;//Monitor04Debounce                

                registerAddress = 314;

                registerValue = SessionData.GetRegisterValue(registerAddress);

                SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor05Debounce = registerValue;//Monitor05Debounce                

                //---
                registerAddress = 171;

                // The control words are read in a second pass over 171, 173 … 179 after all
                // setpoints and debounces. A failure here therefore leaves those already updated
                // while triggers, functions and sources stay as they were.
                ushort combinedValue = SessionData.GetRegisterValue(registerAddress);

                // These locals are reused for every monitor; out parameters always overwrite them,
                // so no earlier value carries over.
                int trigger = 0;
                int function = 0;
                int source = 0;

                // Example: a control word of 0x0104 gives trigger 1 (bit 8 set), source 0 (bit 9
                // clear) and function 4 from the low byte.
                MonitorUtil.GetTriggerAndFunction(combinedValue, out trigger, out function, out source);

                SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor01Trigger = trigger;//Monitor01Trigger

                SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor01Function = function;//Monitor01Function

                // The decoder's source output is what is stored as RawOrScaled.
                SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor01RawOrScaled = source;//Monitor01Scaled

                registerAddress = 173;

                combinedValue = SessionData.GetRegisterValue(registerAddress);

                // The same three locals are decoded into again for monitor 2 and each later
                // monitor, and each result is stored before the next decode.
                MonitorUtil.GetTriggerAndFunction(combinedValue, out trigger, out function, out source);

                SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor02Trigger = trigger;

                SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor02Function = function;

                SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor02RawOrScaled = source;


                registerAddress = 175;

                combinedValue = SessionData.GetRegisterValue(registerAddress);

                MonitorUtil.GetTriggerAndFunction(combinedValue, out trigger, out function, out source);

                SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor03Trigger = trigger;

                SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor03Function = function;

                SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor03RawOrScaled = source;

                registerAddress = 177;

                combinedValue = SessionData.GetRegisterValue(registerAddress);

                MonitorUtil.GetTriggerAndFunction(combinedValue, out trigger, out function, out source);

                SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor04Trigger = trigger;

                SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor04Function = function;

                SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor04RawOrScaled = source;


                registerAddress = 179;

                combinedValue = SessionData.GetRegisterValue(registerAddress);

                MonitorUtil.GetTriggerAndFunction(combinedValue, out trigger, out function, out source);

                SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor05Trigger = trigger;

                SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor05Function = function;

                SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor05RawOrScaled = source;

                //-
                registerAddress = 426;

                registerValue = SessionData.GetRegisterValue(registerAddress);//Unused | Mode

                // Register 426 is stored into Mode unchanged.
                SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Mode = registerValue;
            }
            catch (Exception x)
            {
            }
        }
        

        /// <summary>
        /// Current values are copied to default
        /// settings to allow them to be restored at a later
        /// point.
        /// </summary>
        public void CopyValuesToDefaults()
        {
            // The copy reads this instance's current property values, so it captures whatever this
            // object holds at the time of the call, whether or not a load wrote to it.
            try
            {
                // Each monitor copies its five values in property order; the range limits and help
                // strings have no live counterpart and are left alone.
                Monitor01SetPointDefault = Monitor01SetPoint;
                Monitor01DebounceDefault = Monitor01Debounce;
                Monitor01TriggerDefault = Monitor01Trigger;
                // Function is stored in the Action default, so the default names are one field
                // behind the live property names.
                Monitor01ActionDefault = Monitor01Function;
                Monitor01RawOrScaledDefault = Monitor01RawOrScaled;

                Monitor02SetPointDefault = Monitor02SetPoint;
                Monitor02DebounceDefault = Monitor02Debounce;
                Monitor02TriggerDefault = Monitor02Trigger;
                Monitor02ActionDefault = Monitor02Function;
                Monitor02RawOrScaledDefault = Monitor02RawOrScaled;

                Monitor03SetPointDefault = Monitor03SetPoint;
                Monitor03DebounceDefault = Monitor03Debounce;
                Monitor03TriggerDefault = Monitor03Trigger;
                Monitor03ActionDefault = Monitor03Function;
                Monitor03RawOrScaledDefault = Monitor03RawOrScaled;

                Monitor04SetPointDefault = Monitor04SetPoint;
                Monitor04DebounceDefault = Monitor04Debounce;
                Monitor04TriggerDefault = Monitor04Trigger;
                Monitor04ActionDefault = Monitor04Function;
                Monitor04RawOrScaledDefault = Monitor04RawOrScaled;

                Monitor05SetPointDefault = Monitor05SetPoint;
                Monitor05DebounceDefault = Monitor05Debounce;
                Monitor05TriggerDefault = Monitor05Trigger;
                // As for the other monitors, the Action default takes the Function value.
                Monitor05ActionDefault = Monitor05Function;
                Monitor05RawOrScaledDefault = Monitor05RawOrScaled;

                // ModeDefault is set here even though the setpoint and debounce ranges above have
                // no matching copy step.
                ModeDefault = Mode;
            }
            catch (Exception x)
            {
                
            }
        }
    }
}
