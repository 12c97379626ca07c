/*
 * Lets each mappable digital output function be described and saved. Each function has a display
 * title, rules about how it may be mapped, and an optional pair of edge delays. The abstract
 * OutputAssignment gives the shared flags and GetNewValue, which packs an array of booleans into
 * an integer bitmask. Each numbered subclass sets its title and flags in its constructor. Its
 * UpdateOutput writes that bitmask into one fixed OutputNNAssociation field of
 * DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment, so every write lands
 * at once in the shared settings object. Four subclasses (03, 08, 09, 10) route their delay
 * getters and setters to settings fields; the rest ignore delays and report zero.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using static DeraggerSoftware.Classes.SessionData;
using PrinoZa.FileUtils;


namespace DeraggerSoftware
{
    public partial class MappableInputsOutputs : UserControl
    {
        /// <summary>
        /// Output function labels shared by every instance of the control. They are static and not
        /// readonly, so reassigning one changes it everywhere. Output05, Output06 and Output07 copy
        /// these strings into Title when they are constructed, so a later change does not alter the
        /// Title of an object that already exists.
        /// </summary>
        public static string ENERGY_OUTPUT_STR = "Energy Output";
        public static string STAR_DELTA_OUTPUT_STR = "Star Delta";
        public static string SOFT_START_OUTPUT_STR = "Soft Start";

        /// <summary>
        /// Labels for the functions a digital input can be given. They are public, static and
        /// writable, so every instance of the control sees the same text, and any code can change
        /// it at run time.
        /// </summary>
        public static string IP_ASSIGNED_TO_COMMS_STR = "Assigned to comms medium";
        public static string IP_ASSIGNED_TO_RUN_STR = "Run";
        public static string IP_ASSIGNED_TO_RESET_STR = "Reset";
        public static string IP_ASSIGNED_TO_TRIP_STR = "Trip";
        public static string IP_ASSIGNED_TO_CLEAN_TRIGGER_STR = "Clean trigger";
        public static string IP_ASSIGNED_TO_SELECTIVE_SP_TRIGGER_STR = "Alternative setpoints trigger";
        public static string IP_ASSIGNED_TO_EXTERNAL_ALARM_TRIGGER_STR = "External alarm trigger";
        public static string IP_ASSIGNED_TO_ANTI_RAGGING_ENABLE_STR = "Enable/disable realtime anti-ragging";
        public static string IP_ASSIGNED_TO_DIGITAL_FLOWMETER_STR = "Digital flowmeter";
        public static string IP_ASSIGNED_TO_CLEAN_INHIBIT_STR = "Clean inhibit";
        public static string IP_ASSIGNED_TO_VOLUME_CONTROL_START_STR = "Volume control start";
        public static string IP_ASSIGNED_TO_PUMP_ON_STR = "Pump ON/OFF";
        public static string IP_ASSIGNED_TO_E_STOP_STR = "Emergency Stop";
        public static string IP_ASSIGNED_TO_OVERTEMP_STR = "Over Temperature";
        public static string IP_ASSIGNED_TO_SEAL_LEAK_STR = "Seal Leak";
        public static string IP_ASSIGNED_TO_HI_PRESSURE_STR = "High Pressure";
        public static string IP_ASSIGNED_TO_LO_PRESSURE_STR = "Low Pressure";

        /// <summary>
        /// Private labels for the two active polarities, "High" and "Low".
        /// </summary>
        private static string ACTIVE_POLARITY_HI_STR = "High";
        private static string ACTIVE_POLARITY_LO_STR = "Low";

        /// <summary>
        /// Base description of one output function. The subclass constructors set Title and the
        /// mapping flags. UpdateOutput saves the chosen bitmask into that function's settings
        /// field. The virtual delay methods give read and write access to the function's edge
        /// delays, where a subclass supports them.
        /// </summary>
        private abstract class OutputAssignment
        {
            /// <summary>
            /// Display text for the function, assigned in every subclass constructor. Output11
            /// picks it according to branding.
            /// </summary>
            public string Title { get; set; }
            /// <summary>
            /// These auto-properties store values only on the object. They are separate from the
            /// settings-backed delays reached through GetRisingEdgeDelay, GetFallingEdgeDelay and
            /// their setters, so a value written here is not saved to the settings.
            /// </summary>
            public int RisingDelay { get; set; }
            public int FallingDelay { get; set; }

            /// <summary>
            /// Public mutable fields with defaults. Subclass constructors override them, and
            /// because they are not readonly, later code can still change them on an existing
            /// instance. No subclass here changes Visible, so every function starts visible.
            /// </summary>
            public bool Visible = true;
            /// <summary>
            /// Default true. Output01 through Output08 set it to false, and Output09 onward keep
            /// true.
            /// </summary>
            public bool AllowMultipleFunction = true;
            /// <summary>
            /// Default true. Only Output01 (Forward) and Output02 (Reverse) set it to false.
            /// </summary>
            public bool AllowMultipleOutputs = true;
            /// <summary>
            /// Default false. Only Output03, Output08, Output09 and Output10 set it to true, and
            /// those are also the only subclasses whose delay methods reach settings fields.
            /// </summary>
            public bool CanAdjustDelays = false;

            /// <summary>
            /// Protected, so only a subclass can create an instance. Every concrete function must
            /// derive from this class.
            /// </summary>
            protected OutputAssignment() { }

            /// <summary>
            /// Default delay behaviour: the setters discard the value and the getters return 0. A
            /// subclass without delay support behaves as if its delays are always zero. A value
            /// written to it is dropped silently, with no error.
            /// </summary>
            public virtual void SetRisingEdgeDelay(int risingDelay) { }
            public virtual void SetFallingEdgeDelay(int fallingDelay) { }
            public virtual int GetRisingEdgeDelay()  { return 0; }
            public virtual int GetFallingEdgeDelay()  { return 0; }

            /// <summary>
            /// Builds a bitmask in which element i of isSet, when true, adds 2 to the power i. For
            /// example, {true, false, true} gives 1 + 0 + 4 = 5, and {false, true, true, true}
            /// gives 2 + 4 + 8 = 14. An empty array gives 0, and a null array makes the foreach
            /// throw NullReferenceException. Index 31 contributes int.MinValue, and shifting
            /// further moves the bit out of the int, leaving shift at 0. Elements from index 32
            /// onward therefore add nothing.
            /// </summary>
            public int GetNewValue(bool[] isSet)
            {
                //Calculate the new assignment value
                int newValue = 0;
                // Weight of the bit for the current array position, starting at bit 0 with a value
                // of 1.
                int shift = 1;

                foreach (var mode in isSet)
                {
                    if (mode)
                        newValue += shift;
                    // The shift runs on every element, set or not. The position of an entry in the
                    // array fixes its bit, not the number of true entries before it; for example,
                    // {false, true} gives 2, not 1.
                    shift <<= 1;
                }

                return newValue;
            }

            /// <summary>
            /// Saves the mask for this function. No override in this set reads the output argument.
            /// The destination field depends only on which subclass is called, so the caller must
            /// pick the object for the function it means.
            /// </summary>
            public abstract void UpdateOutput(int output, bool[] isSet);
        }

        /// <summary>
        /// Forward function. It cannot share a function with others and cannot be mapped to
        /// multiple outputs, and it has no delays.
        /// </summary>
        private class Output01Assignment : OutputAssignment
        {
            public Output01Assignment()
            {
                Title = "Forward";
                AllowMultipleFunction = false;
                AllowMultipleOutputs = false;
            }

            /// <summary>
            /// Replaces the whole saved association with the new mask. Bits set earlier are not
            /// kept unless they are also true in isSet.
            /// </summary>
            public override void UpdateOutput(int output, bool[] isSet)
            {
                DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output01Association = GetNewValue(isSet);
            }

            /// <summary>
            /// Empty overrides that behave like the base: Forward delays are not stored, and the
            /// inherited getters return 0.
            /// </summary>
            public override void SetRisingEdgeDelay(int risingDelay) { }

            public override void SetFallingEdgeDelay(int risingDelay) { }
        }

        /// <summary>
        /// Reverse function, with the same restrictions as Forward: single function, single output,
        /// no delays.
        /// </summary>
        private class Output02Assignment : OutputAssignment
        {
            public Output02Assignment()
            {
                Title = "Reverse";
                AllowMultipleFunction = false;
                AllowMultipleOutputs = false;
            }

            /// <summary>
            /// The mask goes into Output02Association and replaces any earlier value.
            /// </summary>
            public override void UpdateOutput(int output, bool[] isSet)
            {
                DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output02Association = GetNewValue(isSet);
            }

            public override void SetRisingEdgeDelay(int risingDelay) { }

            public override void SetFallingEdgeDelay(int risingDelay) { }
        }

        /// <summary>
        /// Not Tripped function. It allows only a single function but can still go to multiple
        /// outputs. Its delays are adjustable and are stored in the NotTripped delay fields of the
        /// settings.
        /// </summary>
        private class Output03Assignment : OutputAssignment
        {
            public Output03Assignment()
            {
                Title = "Not Tripped";
                AllowMultipleFunction = false;
                CanAdjustDelays = true;
            }

            public override void UpdateOutput(int output, bool[] isSet)
            {
                DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output03Association = GetNewValue(isSet);
            }

            /// <summary>
            /// The delay setters write the value straight into the shared settings without checking
            /// its range. A negative or very large number is stored as given.
            /// </summary>
            public override void SetRisingEdgeDelay(int risingDelay) => DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.NotTrippedRisingEdgeDelay = risingDelay;
            public override void SetFallingEdgeDelay(int fallingDelay) => DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.NotTrippedFallingEdgeDelay = fallingDelay;

            /// <summary>
            /// The getters read from the settings each time, so they return whatever is stored
            /// there, including a value written through another path.
            /// </summary>
            public override int GetRisingEdgeDelay() => DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.NotTrippedRisingEdgeDelay;
            public override int GetFallingEdgeDelay() => DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.NotTrippedFallingEdgeDelay;
        }

        /// <summary>
        /// Reset function. It allows a single function only, while the rest of its flags keep their
        /// defaults, and it has no delays.
        /// </summary>
        private class Output04Assignment : OutputAssignment
        {
            public Output04Assignment()
            {
                Title = "Reset";
                AllowMultipleFunction = false;
            }

            /// <summary>
            /// Whole-field overwrite of Output04Association with the mask from GetNewValue.
            /// </summary>
            public override void UpdateOutput(int output, bool[] isSet)
            {
                DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output04Association = GetNewValue(isSet);
            }

            public override void SetRisingEdgeDelay(int risingDelay) { }

            public override void SetFallingEdgeDelay(int risingDelay) { }
        }

        /// <summary>
        /// Soft start function. The title is copied from SOFT_START_OUTPUT_STR when the object is
        /// built, and the function allows a single function only.
        /// </summary>
        private class Output05Assignment : OutputAssignment
        {
            public Output05Assignment()
            {
                Title = SOFT_START_OUTPUT_STR;
                AllowMultipleFunction = false;
            }

            /// <summary>
            /// The mask goes into Output05Association, replacing what was there.
            /// </summary>
            public override void UpdateOutput(int output, bool[] isSet)
            {
                DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output05Association = GetNewValue(isSet);
            }

            public override void SetRisingEdgeDelay(int risingDelay) { }

            public override void SetFallingEdgeDelay(int risingDelay) { }
        }

        /// <summary>
        /// Energy output function. Its title comes from ENERGY_OUTPUT_STR at construction, and it
        /// allows a single function only.
        /// </summary>
        private class Output06Assignment : OutputAssignment
        {
            public Output06Assignment()
            {
                Title = ENERGY_OUTPUT_STR;
                AllowMultipleFunction = false;
            }

            public override void UpdateOutput(int output, bool[] isSet)
            {
                DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output06Association = GetNewValue(isSet);
            }

            public override void SetRisingEdgeDelay(int risingDelay) { }

            public override void SetFallingEdgeDelay(int risingDelay) { }
        }

        /// <summary>
        /// Star delta function. Its title comes from STAR_DELTA_OUTPUT_STR at construction, and it
        /// allows a single function only.
        /// </summary>
        private class Output07Assignment : OutputAssignment
        {
            public Output07Assignment()
            {
                Title = STAR_DELTA_OUTPUT_STR;
                AllowMultipleFunction = false;
            }

            public override void UpdateOutput(int output, bool[] isSet)
            {
                DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output07Association = GetNewValue(isSet);
            }

            public override void SetRisingEdgeDelay(int risingDelay) { }

            public override void SetFallingEdgeDelay(int risingDelay) { }
        }

        /// <summary>
        /// Not In Alarm function. It allows a single function only and has adjustable delays stored
        /// in the NotAlarmed delay fields.
        /// </summary>
        private class Output08Assignment : OutputAssignment
        {
            public Output08Assignment()
            {
                Title = "Not In Alarm";
                AllowMultipleFunction = false;
                CanAdjustDelays = true;
            }

            public override void UpdateOutput(int output, bool[] isSet)
            {
                DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output08Association = GetNewValue(isSet);
            }

            /// <summary>
            /// The same value goes straight into settings with no range check, as with Not Tripped.
            /// These fields are separate from the NotTripped ones, so each function keeps its own
            /// delays.
            /// </summary>
            public override void SetRisingEdgeDelay(int risingDelay) => DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.NotAlarmedRisingEdgeDelay = risingDelay;
            public override void SetFallingEdgeDelay(int fallingDelay) => DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.NotAlarmedFallingEdgeDelay = fallingDelay;
            public override int GetRisingEdgeDelay() => DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.NotAlarmedRisingEdgeDelay;
            public override int GetFallingEdgeDelay() => DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.NotAlarmedFallingEdgeDelay;
        }

        /// <summary>
        /// Cleaning function. It is the first function that allows multiple functions while still
        /// having adjustable delays, which are stored in the Cleaning delay fields.
        /// </summary>
        private class Output09Assignment : OutputAssignment
        {
            public Output09Assignment()
            {
                Title = "Cleaning";
                CanAdjustDelays = true;
            }

            public override void UpdateOutput(int output, bool[] isSet)
            {
                DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output09Association = GetNewValue(isSet);
            }

            /// <summary>
            /// Writes and reads the Cleaning delay fields directly in settings. Nothing on the
            /// object caches them.
            /// </summary>
            public override void SetRisingEdgeDelay(int risingDelay) => DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.CleaningRisingEdgeDelay = risingDelay;
            public override void SetFallingEdgeDelay(int fallingDelay) => DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.CleaningFallingEdgeDelay = fallingDelay;
            public override int GetRisingEdgeDelay() => DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.CleaningRisingEdgeDelay;
            public override int GetFallingEdgeDelay() => DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.CleaningFallingEdgeDelay;
        }

        /// <summary>
        /// Running function. It allows multiple functions and multiple outputs, and its delays are
        /// stored in the Running delay fields.
        /// </summary>
        private class Output10Assignment : OutputAssignment
        {
            public Output10Assignment()
            {
                Title = "Running";
                CanAdjustDelays = true;
            }

            public override void UpdateOutput(int output, bool[] isSet)
            {
                DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output10Association = GetNewValue(isSet);
            }

            /// <summary>
            /// Direct pass-through to the Running delay settings, with no validation.
            /// </summary>
            public override void SetRisingEdgeDelay(int risingDelay) => DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.RunningRisingEdgeDelay = risingDelay;
            public override void SetFallingEdgeDelay(int fallingDelay) => DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.RunningFallingEdgeDelay = fallingDelay;
            public override int GetRisingEdgeDelay() => DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.RunningRisingEdgeDelay;
            public override int GetFallingEdgeDelay() => DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.RunningFallingEdgeDelay;
        }

        /// <summary>
        /// Alarm function whose title depends on the branding in LocalAppFiles.
        /// </summary>
        private class Output11Assignment : OutputAssignment
        {
            public Output11Assignment()
            {
                // The branding is checked once, in the constructor. If the branding changes later,
                // an existing object keeps the title it was given at construction.
                if (LocalAppFiles.branding == LocalAppFiles.Branding.CT)
                {
                    Title = "Anti-Clogging Alarm";
                    // The early return stops the default title below from overwriting the branded
                    // one.
                    return;
                }

                Title = "Anti-Ragging Alarm";
            }

            /// <summary>
            /// The mask goes into Output11Association. The title chosen above has no effect on
            /// which field is written.
            /// </summary>
            public override void UpdateOutput(int output, bool[] isSet)
            {
                DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output11Association = GetNewValue(isSet);
            }

            public override void SetRisingEdgeDelay(int risingDelay) { }

            public override void SetFallingEdgeDelay(int risingDelay) { }
        }

        /// <summary>
        /// From here on, every subclass keeps all the default flags (visible, multiple functions,
        /// multiple outputs, no delays). Each one differs only in its title and the settings field
        /// that its mask goes to.
        /// </summary>
        private class Output12Assignment : OutputAssignment
        {
            public Output12Assignment()
            {
                Title = "Controller Alarm";
            }

            /// <summary>
            /// The mask goes into Output12Association.
            /// </summary>
            public override void UpdateOutput(int output, bool[] isSet)
            {
                DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output12Association = GetNewValue(isSet);
            }

            public override void SetRisingEdgeDelay(int risingDelay) { }

            public override void SetFallingEdgeDelay(int risingDelay) { }
        }

        /// <summary>
        /// Current imbalance alarm, with default flags and no delays.
        /// </summary>
        private class Output13Assignment : OutputAssignment
        {
            public Output13Assignment()
            {
                Title = "Current Imbalance Alarm";
            }

            public override void UpdateOutput(int output, bool[] isSet)
            {
                DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output13Association = GetNewValue(isSet);
            }

            public override void SetRisingEdgeDelay(int risingDelay) { }

            public override void SetFallingEdgeDelay(int risingDelay) { }
        }

        /// <summary>
        /// Dry well alarm, with default flags and no delays.
        /// </summary>
        private class Output14Assignment : OutputAssignment
        {
            public Output14Assignment()
            {
                Title = "Dry Well Alarm";
            }

            public override void UpdateOutput(int output, bool[] isSet)
            {
                DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output14Association = GetNewValue(isSet);
            }

            public override void SetRisingEdgeDelay(int risingDelay) { }

            public override void SetFallingEdgeDelay(int risingDelay) { }
        }

        /// <summary>
        /// Frequency alarm. The mask goes into Output15Association.
        /// </summary>
        private class Output15Assignment : OutputAssignment
        {
            public Output15Assignment()
            {
                Title = "Frequency Alarm";
            }

            public override void UpdateOutput(int output, bool[] isSet)
            {
                DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output15Association = GetNewValue(isSet);
            }

            public override void SetRisingEdgeDelay(int risingDelay) { }

            public override void SetFallingEdgeDelay(int risingDelay) { }
        }

        /// <summary>
        /// Hardware error alarm, written to Output16Association.
        /// </summary>
        private class Output16Assignment : OutputAssignment
        {
            public Output16Assignment()
            {
                Title = "Hardware Error Alarm";
            }

            public override void UpdateOutput(int output, bool[] isSet)
            {
                DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output16Association = GetNewValue(isSet);
            }

            public override void SetRisingEdgeDelay(int risingDelay) { }

            public override void SetFallingEdgeDelay(int risingDelay) { }
        }

        /// <summary>
        /// Real input alarm, written to Output17Association.
        /// </summary>
        private class Output17Assignment : OutputAssignment
        {
            public Output17Assignment()
            {
                Title = "Real Input Alarm";
            }

            public override void UpdateOutput(int output, bool[] isSet)
            {
                DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output17Association = GetNewValue(isSet);
            }

            public override void SetRisingEdgeDelay(int risingDelay) { }

            public override void SetFallingEdgeDelay(int risingDelay) { }
        }

        /// <summary>
        /// Virtual input alarm, written to Output18Association.
        /// </summary>
        private class Output18Assignment : OutputAssignment
        {
            public Output18Assignment()
            {
                Title = "Virtual Input Alarm";
            }

            public override void UpdateOutput(int output, bool[] isSet)
            {
                DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output18Association = GetNewValue(isSet);
            }

            public override void SetRisingEdgeDelay(int risingDelay) { }

            public override void SetFallingEdgeDelay(int risingDelay) { }
        }

        /// <summary>
        /// Modbus timeout alarm, written to Output19Association.
        /// </summary>
        private class Output19Assignment : OutputAssignment
        {
            public Output19Assignment()
            {
                Title = "Modbus Timeout Alarm";
            }

            public override void UpdateOutput(int output, bool[] isSet)
            {
                DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output19Association = GetNewValue(isSet);
            }

            public override void SetRisingEdgeDelay(int risingDelay) { }

            public override void SetFallingEdgeDelay(int risingDelay) { }
        }

        /// <summary>
        /// Over current alarm, written to Output20Association.
        /// </summary>
        private class Output20Assignment : OutputAssignment
        {
            public Output20Assignment()
            {
                Title = "Over Current Alarm";
            }

            public override void UpdateOutput(int output, bool[] isSet)
            {
                DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output20Association = GetNewValue(isSet);
            }

            public override void SetRisingEdgeDelay(int risingDelay) { }

            public override void SetFallingEdgeDelay(int risingDelay) { }
        }

        /// <summary>
        /// Overload alarm, written to Output21Association.
        /// </summary>
        private class Output21Assignment : OutputAssignment
        {
            public Output21Assignment()
            {
                Title = "Overload Alarm";
            }

            public override void UpdateOutput(int output, bool[] isSet)
            {
                DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output21Association = GetNewValue(isSet);
            }

            public override void SetRisingEdgeDelay(int risingDelay) { }

            public override void SetFallingEdgeDelay(int risingDelay) { }
        }

        /// <summary>
        /// Over voltage alarm, written to Output22Association.
        /// </summary>
        private class Output22Assignment : OutputAssignment
        {
            public Output22Assignment()
            {
                Title = "Over Voltage Alarm";
            }

            public override void UpdateOutput(int output, bool[] isSet)
            {
                DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output22Association = GetNewValue(isSet);
            }

            public override void SetRisingEdgeDelay(int risingDelay) { }

            public override void SetFallingEdgeDelay(int risingDelay) { }
        }

        /// <summary>
        /// Phase loss alarm, written to Output23Association.
        /// </summary>
        private class Output23Assignment : OutputAssignment
        {
            public Output23Assignment()
            {
                Title = "Phase Loss Alarm";
            }

            public override void UpdateOutput(int output, bool[] isSet)
            {
                DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output23Association = GetNewValue(isSet);
            }

            public override void SetRisingEdgeDelay(int risingDelay) { }

            public override void SetFallingEdgeDelay(int risingDelay) { }
        }

        /// <summary>
        /// Software error alarm, written to Output24Association.
        /// </summary>
        private class Output24Assignment : OutputAssignment
        {
            public Output24Assignment()
            {
                Title = "Software Error Alarm";
            }

            public override void UpdateOutput(int output, bool[] isSet)
            {
                DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output24Association = GetNewValue(isSet);
            }

            public override void SetRisingEdgeDelay(int risingDelay) { }

            public override void SetFallingEdgeDelay(int risingDelay) { }
        }

        /// <summary>
        /// Under current alarm, written to Output25Association.
        /// </summary>
        private class Output25Assignment : OutputAssignment
        {
            public Output25Assignment()
            {
                Title = "Under Current Alarm";
            }

            public override void UpdateOutput(int output, bool[] isSet)
            {
                DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output25Association = GetNewValue(isSet);
            }

            public override void SetRisingEdgeDelay(int risingDelay) { }

            public override void SetFallingEdgeDelay(int risingDelay) { }
        }

        /// <summary>
        /// Under voltage alarm, written to Output26Association.
        /// </summary>
        private class Output26Assignment : OutputAssignment
        {
            public Output26Assignment()
            {
                Title = "Under Voltage Alarm";
            }

            public override void UpdateOutput(int output, bool[] isSet)
            {
                DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output26Association = GetNewValue(isSet);
            }

            public override void SetRisingEdgeDelay(int risingDelay) { }

            public override void SetFallingEdgeDelay(int risingDelay) { }
        }

        /// <summary>
        /// Output27 through Output31 are monitors 1 to 5 of analogue input 1, in order. For
        /// example, monitor 3 is Output29, which writes Output29Association.
        /// </summary>
        private class Output27Assignment : OutputAssignment
        {
            public Output27Assignment()
            {
                Title = "Analogue Input 1 Monitor 1 Alarm";
            }

            public override void UpdateOutput(int output, bool[] isSet)
            {
                DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output27Association = GetNewValue(isSet);
            }

            public override void SetRisingEdgeDelay(int risingDelay) { }

            public override void SetFallingEdgeDelay(int risingDelay) { }
        }

        private class Output28Assignment : OutputAssignment
        {
            public Output28Assignment()
            {
                Title = "Analogue Input 1 Monitor 2 Alarm";
            }

            public override void UpdateOutput(int output, bool[] isSet)
            {
                DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output28Association = GetNewValue(isSet);
            }

            public override void SetRisingEdgeDelay(int risingDelay) { }

            public override void SetFallingEdgeDelay(int risingDelay) { }
        }

        private class Output29Assignment : OutputAssignment
        {
            public Output29Assignment()
            {
                Title = "Analogue Input 1 Monitor 3 Alarm";
            }

            public override void UpdateOutput(int output, bool[] isSet)
            {
                DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output29Association = GetNewValue(isSet);
            }

            public override void SetRisingEdgeDelay(int risingDelay) { }

            public override void SetFallingEdgeDelay(int risingDelay) { }
        }

        private class Output30Assignment : OutputAssignment
        {
            public Output30Assignment()
            {
                Title = "Analogue Input 1 Monitor 4 Alarm";
            }

            public override void UpdateOutput(int output, bool[] isSet)
            {
                DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output30Association = GetNewValue(isSet);
            }

            public override void SetRisingEdgeDelay(int risingDelay) { }

            public override void SetFallingEdgeDelay(int risingDelay) { }
        }

        private class Output31Assignment : OutputAssignment
        {
            public Output31Assignment()
            {
                Title = "Analogue Input 1 Monitor 5 Alarm";
            }

            public override void UpdateOutput(int output, bool[] isSet)
            {
                DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output31Association = GetNewValue(isSet);
            }

            public override void SetRisingEdgeDelay(int risingDelay) { }

            public override void SetFallingEdgeDelay(int risingDelay) { }
        }

        /// <summary>
        /// Output32 through Output36 are monitors 1 to 5 of analogue input 2, so monitor n of input
        /// 2 is output 31 + n. For example, monitor 2 is Output33.
        /// </summary>
        private class Output32Assignment : OutputAssignment
        {
            public Output32Assignment()
            {
                Title = "Analogue Input 2 Monitor 1 Alarm";
            }

            public override void UpdateOutput(int output, bool[] isSet)
            {
                DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output32Association = GetNewValue(isSet);
            }

            public override void SetRisingEdgeDelay(int risingDelay) { }

            public override void SetFallingEdgeDelay(int risingDelay) { }
        }

        private class Output33Assignment : OutputAssignment
        {
            public Output33Assignment()
            {
                Title = "Analogue Input 2 Monitor 2 Alarm";
            }

            public override void UpdateOutput(int output, bool[] isSet)
            {
                DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output33Association = GetNewValue(isSet);
            }

            public override void SetRisingEdgeDelay(int risingDelay) { }

            public override void SetFallingEdgeDelay(int risingDelay) { }
        }

        private class Output34Assignment : OutputAssignment
        {
            public Output34Assignment()
            {
                Title = "Analogue Input 2 Monitor 3 Alarm";
            }

            public override void UpdateOutput(int output, bool[] isSet)
            {
                DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output34Association = GetNewValue(isSet);
            }

            public override void SetRisingEdgeDelay(int risingDelay) { }

            public override void SetFallingEdgeDelay(int risingDelay) { }
        }

        private class Output35Assignment : OutputAssignment
        {
            public Output35Assignment()
            {
                Title = "Analogue Input 2 Monitor 4 Alarm";
            }

            public override void UpdateOutput(int output, bool[] isSet)
            {
                DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output35Association = GetNewValue(isSet);
            }

            public override void SetRisingEdgeDelay(int risingDelay) { }

            public override void SetFallingEdgeDelay(int risingDelay) { }
        }

        private class Output36Assignment : OutputAssignment
        {
            public Output36Assignment()
            {
                Title = "Analogue Input 2 Monitor 5 Alarm";
            }

            public override void UpdateOutput(int output, bool[] isSet)
            {
                DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output36Association = GetNewValue(isSet);
            }

            public override void SetRisingEdgeDelay(int risingDelay) { }

            public override void SetFallingEdgeDelay(int risingDelay) { }
        }

        /// <summary>
        /// Timed clean alarm, written to Output37Association.
        /// </summary>
        private class Output37Assignment : OutputAssignment
        {
            public Output37Assignment()
            {
                Title = "Timed Clean Alarm";
            }

            public override void UpdateOutput(int output, bool[] isSet)
            {
                DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output37Association = GetNewValue(isSet);
            }

            public override void SetRisingEdgeDelay(int risingDelay) { }

            public override void SetFallingEdgeDelay(int risingDelay) { }
        }

        /// <summary>
        /// Temperature alarm, written to Output38Association. It is separate from the Temperature
        /// Trip function that follows it.
        /// </summary>
        private class Output38Assignment : OutputAssignment
        {
            public Output38Assignment()
            {
                Title = "Temperature Alarm";
            }

            public override void UpdateOutput(int output, bool[] isSet)
            {
                DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output38Association = GetNewValue(isSet);
            }

            public override void SetRisingEdgeDelay(int risingDelay) { }

            public override void SetFallingEdgeDelay(int risingDelay) { }
        }

        /// <summary>
        /// Temperature trip function, written to Output39Association. Despite the word "trip", it
        /// keeps the default flags and has no delays.
        /// </summary>
        private class Output39Assignment : OutputAssignment
        {
            public Output39Assignment()
            {
                Title = "Temperature Trip";
            }

            public override void UpdateOutput(int output, bool[] isSet)
            {
                DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output39Association = GetNewValue(isSet);
            }

            public override void SetRisingEdgeDelay(int risingDelay) { }

            public override void SetFallingEdgeDelay(int risingDelay) { }
        }

        /// <summary>
        /// Starts alarm, written to Output40Association.
        /// </summary>
        private class Output40Assignment : OutputAssignment
        {
            public Output40Assignment()
            {
                Title = "Starts Alarm";
            }

            public override void UpdateOutput(int output, bool[] isSet)
            {
                DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output40Association = GetNewValue(isSet);
            }

            public override void SetRisingEdgeDelay(int risingDelay) { }

            public override void SetFallingEdgeDelay(int risingDelay) { }
        }

        /// <summary>
        /// Runtime alarm, written to Output41Association.
        /// </summary>
        private class Output41Assignment : OutputAssignment
        {
            public Output41Assignment()
            {
                Title = "Runtime Alarm";
            }

            public override void UpdateOutput(int output, bool[] isSet)
            {
                DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output41Association = GetNewValue(isSet);
            }

            public override void SetRisingEdgeDelay(int risingDelay) { }

            public override void SetFallingEdgeDelay(int risingDelay) { }
        }

        /// <summary>
        /// Cleans alarm, written to Output42Association.
        /// </summary>
        private class Output42Assignment : OutputAssignment
        {
            public Output42Assignment()
            {
                Title = "Cleans Alarm";
            }

            public override void UpdateOutput(int output, bool[] isSet)
            {
                DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output42Association = GetNewValue(isSet);
            }

            public override void SetRisingEdgeDelay(int risingDelay) { }

            public override void SetFallingEdgeDelay(int risingDelay) { }
        }

        /// <summary>
        /// Output43 and Output44 are monitors 1 and 2 of thermistor 1.
        /// </summary>
        private class Output43Assignment : OutputAssignment
        {
            public Output43Assignment()
            {
                Title = "Thermistor 1 Monitor 1 Alarm";
            }

            public override void UpdateOutput(int output, bool[] isSet)
            {
                DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output43Association = GetNewValue(isSet);
            }

            public override void SetRisingEdgeDelay(int risingDelay) { }

            public override void SetFallingEdgeDelay(int risingDelay) { }
        }

        /// <summary>
        /// Thermistor 1 monitor 2 alarm, the highest-numbered function here. Its mask goes into
        /// Output44Association.
        /// </summary>
        private class Output44Assignment : OutputAssignment
        {
            public Output44Assignment()
            {
                Title = "Thermistor 1 Monitor 2 Alarm";
            }

            public override void UpdateOutput(int output, bool[] isSet)
            {
                DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output44Association = GetNewValue(isSet);
            }

            public override void SetRisingEdgeDelay(int risingDelay) { }

            public override void SetFallingEdgeDelay(int risingDelay) { }
        }

        /// <summary>
        /// Assignment objects keyed by string. The field is static, so every instance of the
        /// control shares one dictionary, and the initializer runs once for the type. Adding the
        /// same key twice through Add throws ArgumentException, while the indexer replaces the
        /// earlier entry.
        /// </summary>
        private static Dictionary<string, OutputAssignment> OPAssignments = new Dictionary<string, OutputAssignment>();
        /// <summary>
        /// Static list of integers shared by every instance of the control, created empty once for
        /// the type.
        /// </summary>
        private static List<int> CurrentOutPutAssociationCollection = new List<int>();
    }
}
