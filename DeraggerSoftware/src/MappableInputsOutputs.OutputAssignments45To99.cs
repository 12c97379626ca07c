/*
 * Maps each alarm function numbered 45 to 99 onto the setting that records which outputs it
 * drives. Each nested class extends OutputAssignment and sets its Title in its constructor; some
 * also clear Visible. In UpdateOutput, each passes the tick states isSet to the inherited
 * GetNewValue and stores the result in the one OutputNNAssociation field under
 * SessionData.DeraggerSetting that matches its number. The delay overrides all have empty bodies,
 * so none of these functions keeps an edge delay. Only Outputs 70 and 77 read anything beyond the
 * session settings: the static branding value, brought in unqualified by the using static
 * directive and read once per instance.
 */
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using System.Threading;
using DeraggerSoftware.Classes;
using static PrinoZa.FileUtils.LocalAppFiles;

namespace DeraggerSoftware
{
    public partial class MappableInputsOutputs : UserControl
    {
        #region Output 45-99

        /// <summary>
        /// Every class in this region follows one pattern: a Title, one fixed association field,
        /// and two delay overrides that keep nothing. The number in the class name and the number
        /// in the field it writes must match, because nothing else ties a row to its setting.
        /// Outputs 45 to 47 are Thermistor 1 Monitors 3 to 5.
        /// </summary>
        class Output45Assignment : OutputAssignment
        {
            /// <summary>
            /// Title is the only per-class data apart from the target field.
            /// </summary>
            public Output45Assignment()
            {
                Title = "Thermistor 1 Monitor 3 Alarm";
            }

            /// <summary>
            /// Which setting changes depends on this class alone: Output45Assignment writes only
            /// Output45Association. The isSet array goes to GetNewValue unchanged.
            /// </summary>
            public override void UpdateOutput(int output, bool[] isSet)
            {
                // SessionData.DeraggerSetting, DigitalAssignmentSettings and
                // MappableDigitalOutputAssignment must all be non-null before this runs, or the
                // chained access throws NullReferenceException. The new value replaces the
                // previous association outright; nothing is merged.
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output45Association = GetNewValue(isSet);
            }

            /// <summary>
            /// No rising-edge delay is stored for this alarm output; the value passed in is dropped
            /// and the settings are left unchanged.
            /// </summary>
            public override void SetRisingEdgeDelay(int risingDelay)
            {
            }

            /// <summary>
            /// No falling-edge delay is stored either; a call leaves the session settings as they
            /// were.
            /// </summary>
            public override void SetFallingEdgeDelay(int risingDelay)
            {
            }
        }

        /// <summary>
        /// Thermistor 1 Monitor n is Output 42 + n here, so Monitor 4 is 46. Apart from the title
        /// and the field number this class matches Output45Assignment. If one number changes
        /// without the other, the row edits another alarm's setting.
        /// </summary>
        class Output46Assignment : OutputAssignment
        {
            public Output46Assignment()
            {
                Title = "Thermistor 1 Monitor 4 Alarm";
            }

            /// <summary>
            /// The output argument does not select the target. Whichever column the call comes
            /// from, only Output46Association is written, and the new value comes from isSet,
            /// passed on as the same array reference.
            /// </summary>
            public override void UpdateOutput(int output, bool[] isSet)
            {
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output46Association = GetNewValue(isSet);
            }

            /// <summary>
            /// Nothing is stored, so a later read of the session settings is the same whatever
            /// value was passed here.
            /// </summary>
            public override void SetRisingEdgeDelay(int risingDelay)
            {
            }

            /// <summary>
            /// Any value, including zero or a negative number, leaves the settings as they were;
            /// there is no range check because nothing is kept.
            /// </summary>
            public override void SetFallingEdgeDelay(int risingDelay)
            {
            }
        }

        /// <summary>
        /// Thermistor 1 Monitor 5 is 42 + 5 = 47, the last Thermistor 1 row in this region;
        /// Thermistor 2 starts at the very next number.
        /// </summary>
        class Output47Assignment : OutputAssignment
        {
            public Output47Assignment()
            {
                Title = "Thermistor 1 Monitor 5 Alarm";
            }


            public override void UpdateOutput(int output, bool[] isSet)
            {
                // UpdateOutput returns nothing, so this field is the only trace of a call. A
                // second call replaces what the first stored, and the last call wins.
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output47Association = GetNewValue(isSet);
            }

            public override void SetRisingEdgeDelay(int risingDelay)
            {
            }

            public override void SetFallingEdgeDelay(int risingDelay)
            {
            }
        }

        /// <summary>
        /// Thermistor 2 Monitor n is Output 47 + n, so Monitor 1 is 48 and Monitor 5 is 52.
        /// </summary>
        class Output48Assignment : OutputAssignment
        {
            public Output48Assignment()
            {
                Title = "Thermistor 2 Monitor 1 Alarm";
            }

            public override void UpdateOutput(int output, bool[] isSet)
            {
                // Writes Output48Association only; keep this field number equal to the class
                // number.
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output48Association = GetNewValue(isSet);
            }

            /// <summary>
            /// This is empty as in every class of this region, so there is nothing to validate,
            /// clamp or round.
            /// </summary>
            public override void SetRisingEdgeDelay(int risingDelay)
            {
            }

            public override void SetFallingEdgeDelay(int risingDelay)
            {
            }
        }

        /// <summary>
        /// Thermistor 2 Monitor 2 is 47 + 2 = 49. No code checks this arithmetic; the title and
        /// field numbers stay right only if they are kept in step by hand.
        /// </summary>
        class Output49Assignment : OutputAssignment
        {
            public Output49Assignment()
            {
                Title = "Thermistor 2 Monitor 2 Alarm";
            }

            public override void UpdateOutput(int output, bool[] isSet)
            {
                // Only Output49Association changes. Neighbouring fields such as 48 and 50 keep
                // their values, so editing one row does not disturb another.
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output49Association = GetNewValue(isSet);
            }

            public override void SetRisingEdgeDelay(int risingDelay)
            {
            }

            public override void SetFallingEdgeDelay(int risingDelay)
            {
            }
        }

        /// <summary>
        /// Thermistor 2 Monitor 3 is 47 + 3 = 50. Unlike the rows from 63 to 69 and the calendar
        /// rows, its constructor does not touch Visible, so Visible stays at whatever
        /// OutputAssignment gives.
        /// </summary>
        class Output50Assignment : OutputAssignment
        {
            public Output50Assignment()
            {
                Title = "Thermistor 2 Monitor 3 Alarm";
            }

            public override void UpdateOutput(int output, bool[] isSet)
            {
                // The receiver chain is evaluated first, then GetNewValue, then the assignment. If
                // a link is null or GetNewValue throws, Output50Association keeps its old value.
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output50Association = GetNewValue(isSet);
            }

            public override void SetRisingEdgeDelay(int risingDelay)
            {
            }

            public override void SetFallingEdgeDelay(int risingDelay)
            {
            }
        }

        /// <summary>
        /// Thermistor 2 Monitor 4 is Output 51. The title is the text that labels the row and the
        /// field is where its tick states are kept, so both must name the same monitor.
        /// </summary>
        class Output51Assignment : OutputAssignment
        {
            public Output51Assignment()
            {
                Title = "Thermistor 2 Monitor 4 Alarm";
            }

            public override void UpdateOutput(int output, bool[] isSet)
            {
                // The chained lookup runs on every call and reads whatever DeraggerSetting
                // SessionData holds at that moment. If that object has been replaced, the new one
                // is written to.
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output51Association = GetNewValue(isSet);
            }

            public override void SetRisingEdgeDelay(int risingDelay)
            {
            }

            public override void SetFallingEdgeDelay(int risingDelay)
            {
            }
        }

        /// <summary>
        /// This is the last thermistor output. Inflow rate monitors start at 53.
        /// </summary>
        class Output52Assignment : OutputAssignment
        {
            public Output52Assignment()
            {
                Title = "Thermistor 2 Monitor 5 Alarm";
            }

            public override void UpdateOutput(int output, bool[] isSet)
            {
                // This writes Output52Association only; Output53Association, which belongs to the
                // first inflow monitor, is left unchanged.
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output52Association = GetNewValue(isSet);
            }

            public override void SetRisingEdgeDelay(int risingDelay)
            {
            }

            public override void SetFallingEdgeDelay(int risingDelay)
            {
            }
        }

        /// <summary>
        /// Inflow Rate Monitor n is Output 52 + n, so Monitor 1 is 53 and Monitor 5 is 57.
        /// </summary>
        class Output53Assignment : OutputAssignment
        {
            public Output53Assignment()
            {
                Title = "Inflow Rate Monitor 1 Alarm";
            }


            public override void UpdateOutput(int output, bool[] isSet)
            {
                // Writes Output53Association only; the class number and the field number must stay
                // in step.
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output53Association = GetNewValue(isSet);
            }

            public override void SetRisingEdgeDelay(int risingDelay)
            {
            }

            public override void SetFallingEdgeDelay(int risingDelay)
            {
            }
        }

        /// <summary>
        /// Inflow Rate Monitor 2 is 52 + 2 = 54. Like the other monitor rows it stores no delay, so
        /// both delay setters below do nothing with their argument.
        /// </summary>
        class Output54Assignment : OutputAssignment
        {
            public Output54Assignment()
            {
                Title = "Inflow Rate Monitor 2 Alarm";
            }

            public override void UpdateOutput(int output, bool[] isSet)
            {
                // A null link in the chain throws before GetNewValue is called, so isSet is never
                // looked at in that case.
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output54Association = GetNewValue(isSet);
            }

            public override void SetRisingEdgeDelay(int risingDelay)
            {
            }

            public override void SetFallingEdgeDelay(int risingDelay)
            {
            }
        }

        /// <summary>
        /// Inflow Rate Monitor 3 is Output 55, the middle of the five inflow rows 53 to 57.
        /// </summary>
        class Output55Assignment : OutputAssignment
        {
            public Output55Assignment()
            {
                Title = "Inflow Rate Monitor 3 Alarm";
            }

            public override void UpdateOutput(int output, bool[] isSet)
            {
                // A call with the same isSet as before stores GetNewValue's result again; the old
                // value is not read or compared first.
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output55Association = GetNewValue(isSet);
            }

            public override void SetRisingEdgeDelay(int risingDelay)
            {
            }

            public override void SetFallingEdgeDelay(int risingDelay)
            {
            }
        }

        /// <summary>
        /// Inflow Rate Monitor 4 is Output 56. Title is assigned only here in the constructor; no
        /// method of this class changes it afterwards.
        /// </summary>
        class Output56Assignment : OutputAssignment
        {
            public Output56Assignment()
            {
                Title = "Inflow Rate Monitor 4 Alarm";
            }

            public override void UpdateOutput(int output, bool[] isSet)
            {
                // The replaced value is not kept anywhere by this class, so a previous association
                // cannot be recovered from here.
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output56Association = GetNewValue(isSet);
            }

            public override void SetRisingEdgeDelay(int risingDelay)
            {
            }

            public override void SetFallingEdgeDelay(int risingDelay)
            {
            }
        }

        /// <summary>
        /// Inflow Rate Monitor 5 closes the inflow block. Outflow repeats the same five-monitor
        /// layout five numbers higher, so inflow k and outflow k are Outputs 52 + k and 57 + k.
        /// </summary>
        class Output57Assignment : OutputAssignment
        {
            public Output57Assignment()
            {
                Title = "Inflow Rate Monitor 5 Alarm";
            }

            public override void UpdateOutput(int output, bool[] isSet)
            {
                // Only the inflow field changes; Outflow Rate Monitor 5, Output 62, keeps its own
                // setting.
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output57Association = GetNewValue(isSet);
            }

            public override void SetRisingEdgeDelay(int risingDelay)
            {
            }

            public override void SetFallingEdgeDelay(int risingDelay)
            {
            }
        }

        /// <summary>
        /// Outflow Rate Monitor n is Output 57 + n, so Monitor 1 is 58 and Monitor 5 is 62.
        /// </summary>
        class Output58Assignment : OutputAssignment
        {
            public Output58Assignment()
            {
                Title = "Outflow Rate Monitor 1 Alarm";
            }



            public override void UpdateOutput(int output, bool[] isSet)
            {
                // Writes Output58Association only; keep it paired with this class number.
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output58Association = GetNewValue(isSet);
            }

            public override void SetRisingEdgeDelay(int risingDelay)
            {
            }

            public override void SetFallingEdgeDelay(int risingDelay)
            {
            }
        }

        /// <summary>
        /// Outflow Rate Monitor 2 is 57 + 2 = 59, five above Inflow Rate Monitor 2 at 54.
        /// </summary>
        class Output59Assignment : OutputAssignment
        {
            public Output59Assignment()
            {
                Title = "Outflow Rate Monitor 2 Alarm";
            }

            public override void UpdateOutput(int output, bool[] isSet)
            {
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output59Association = GetNewValue(isSet);
            }

            public override void SetRisingEdgeDelay(int risingDelay)
            {
            }

            public override void SetFallingEdgeDelay(int risingDelay)
            {
            }
        }

        /// <summary>
        /// Outflow Rate Monitor 3 is Output 60; with k = 3, the two rules give inflow 55 and
        /// outflow 60.
        /// </summary>
        class Output60Assignment : OutputAssignment
        {
            public Output60Assignment()
            {
                Title = "Outflow Rate Monitor 3 Alarm";
            }

            public override void UpdateOutput(int output, bool[] isSet)
            {
                // Output60Association is overwritten as a whole; nothing of the old value is read
                // on the way.
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output60Association = GetNewValue(isSet);
            }

            public override void SetRisingEdgeDelay(int risingDelay)
            {
            }

            public override void SetFallingEdgeDelay(int risingDelay)
            {
            }
        }

        /// <summary>
        /// Outflow Rate Monitor 4 is Output 61. Any delay handed to this row is dropped by the
        /// empty setters, just as for the inflow rows.
        /// </summary>
        class Output61Assignment : OutputAssignment
        {
            public Output61Assignment()
            {
                Title = "Outflow Rate Monitor 4 Alarm";
            }

            public override void UpdateOutput(int output, bool[] isSet)
            {
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output61Association = GetNewValue(isSet);
            }

            public override void SetRisingEdgeDelay(int risingDelay)
            {
            }

            public override void SetFallingEdgeDelay(int risingDelay)
            {
            }
        }

        /// <summary>
        /// Outflow Rate Monitor 5 is the last rate monitor. From Output 63 on, the rows are phase
        /// fluctuation alarms whose constructors also clear Visible.
        /// </summary>
        class Output62Assignment : OutputAssignment
        {
            public Output62Assignment()
            {
                Title = "Outflow Rate Monitor 5 Alarm";
            }

            public override void UpdateOutput(int output, bool[] isSet)
            {
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output62Association = GetNewValue(isSet);
            }

            public override void SetRisingEdgeDelay(int risingDelay)
            {
            }

            public override void SetFallingEdgeDelay(int risingDelay)
            {
            }
        }

        /// <summary>
        /// Outputs 63 to 69 all start hidden. Each phase has its own output: Phase A, B and C are
        /// 63, 64 and 65 for current, and 66, 67 and 68 for voltage.
        /// </summary>
        class Output63Assignment : OutputAssignment
        {
            public Output63Assignment()
            {
                Title = "Current Fluctuation Monitor Phase A Alarm";
                // Visible is cleared in the constructor, so this row starts hidden. UpdateOutput
                // never checks it, so a call on a hidden row still overwrites Output63Association.
                Visible = false;
            }

            /// <summary>
            /// Any call here writes the setting, whether or not the row is visible.
            /// </summary>
            public override void UpdateOutput(int output, bool[] isSet)
            {
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output63Association = GetNewValue(isSet);
            }

            public override void SetRisingEdgeDelay(int risingDelay)
            {
            }

            public override void SetFallingEdgeDelay(int risingDelay)
            {
            }
        }

        /// <summary>
        /// Current fluctuation, Phase B. It starts hidden like the other phase rows.
        /// </summary>
        class Output64Assignment : OutputAssignment
        {
            public Output64Assignment()
            {
                Title = "Current Fluctuation Monitor Phase B Alarm";
                // Starts hidden; UpdateOutput still writes Output64Association.
                Visible = false;
            }

            public override void UpdateOutput(int output, bool[] isSet)
            {
                // Current fluctuation Phase B writes Output64Association only; the Phase A and
                // Phase C fields keep their values.
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output64Association = GetNewValue(isSet);
            }

            public override void SetRisingEdgeDelay(int risingDelay)
            {
            }

            public override void SetFallingEdgeDelay(int risingDelay)
            {
            }
        }

        /// <summary>
        /// Current fluctuation Phase C is the last current phase. Apart from the title, clearing
        /// Visible is all its constructor does; UpdateOutput and the delay setters match those of
        /// the visible rows.
        /// </summary>
        class Output65Assignment : OutputAssignment
        {
            public Output65Assignment()
            {
                Title = "Current Fluctuation Monitor Phase C Alarm";
                // Starts hidden; UpdateOutput still writes Output65Association.
                Visible = false;
            }

            public override void UpdateOutput(int output, bool[] isSet)
            {
                // Nothing here combines the three current phases into one value; each phase field
                // is written on its own.
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output65Association = GetNewValue(isSet);
            }

            public override void SetRisingEdgeDelay(int risingDelay)
            {
            }

            public override void SetFallingEdgeDelay(int risingDelay)
            {
            }
        }

        /// <summary>
        /// Voltage fluctuation, Phase A. Voltage phases follow the current phases, three outputs
        /// later (63 becomes 66).
        /// </summary>
        class Output66Assignment : OutputAssignment
        {
            public Output66Assignment()
            {
                Title = "Voltage Fluctuation Monitor Phase A Alarm";
                // Starts hidden; UpdateOutput still writes Output66Association.
                Visible = false;
            }

            public override void UpdateOutput(int output, bool[] isSet)
            {
                // The voltage Phase A field is 66, three above the current Phase A field at 63.
                // Keep that offset when relating settings by phase.
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output66Association = GetNewValue(isSet);
            }

            public override void SetRisingEdgeDelay(int risingDelay)
            {
            }

            public override void SetFallingEdgeDelay(int risingDelay)
            {
            }
        }

        /// <summary>
        /// Voltage Phase B is the current Phase B output plus three: 64 + 3 = 67.
        /// </summary>
        class Output67Assignment : OutputAssignment
        {
            public Output67Assignment()
            {
                Title = "Voltage Fluctuation Monitor Phase B Alarm";
                // Starts hidden; UpdateOutput still writes Output67Association.
                Visible = false;
            }

            public override void UpdateOutput(int output, bool[] isSet)
            {
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output67Association = GetNewValue(isSet);
            }

            public override void SetRisingEdgeDelay(int risingDelay)
            {
            }

            public override void SetFallingEdgeDelay(int risingDelay)
            {
            }
        }

        /// <summary>
        /// Voltage Phase C, 65 + 3 = 68, is the last phase row. Output 69 after it also starts
        /// hidden but is not a phase alarm.
        /// </summary>
        class Output68Assignment : OutputAssignment
        {
            public Output68Assignment()
            {
                Title = "Voltage Fluctuation Monitor Phase C Alarm";
                // Starts hidden; UpdateOutput still writes Output68Association.
                Visible = false;
            }

            public override void UpdateOutput(int output, bool[] isSet)
            {
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output68Association = GetNewValue(isSet);
            }

            public override void SetRisingEdgeDelay(int risingDelay)
            {
            }

            public override void SetFallingEdgeDelay(int risingDelay)
            {
            }
        }

        /// <summary>
        /// This is the last of the rows hidden from 63 onward. Output 70 is shown again.
        /// </summary>
        class Output69Assignment : OutputAssignment
        {
            public Output69Assignment()
            {
                Title = "Current Stopped Alarm";
                // Starts hidden; UpdateOutput still writes Output69Association.
                Visible = false;
            }

            public override void UpdateOutput(int output, bool[] isSet)
            {
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output69Association = GetNewValue(isSet);
            }

            public override void SetRisingEdgeDelay(int risingDelay)
            {
            }

            public override void SetFallingEdgeDelay(int risingDelay)
            {
            }
        }

        /// <summary>
        /// The high setpoint alarm has two possible titles, chosen by branding; its low counterpart
        /// is Output 77.
        /// </summary>
        class Output70Assignment : OutputAssignment
        {
            public Output70Assignment()
            {
                // The title is picked here, once, from the branding value at construction time.
                // Changing branding afterwards does not rename an instance that already exists, so
                // the row only shows the other wording once a new instance is created.
                if (branding == Branding.GALNOZO)
                {
                    // Example: with branding equal to Branding.GALNOZO this title is used. Every
                    // other branding value, however many there are, falls to the else branch and
                    // gets the Anti-Ragging wording.
                    Title = "Anti-Clogging High Setpoint Alarm";
                }
                else
                {
                    Title = "Anti-Ragging High Setpoint Alarm";
                }
            }

            public override void UpdateOutput(int output, bool[] isSet)
            {
                // Writes Output70Association whichever title branding selected; only the wording
                // differs between brandings.
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output70Association = GetNewValue(isSet);
            }

            public override void SetRisingEdgeDelay(int risingDelay)
            {
            }

            public override void SetFallingEdgeDelay(int risingDelay)
            {
            }
        }

        /// <summary>
        /// Outputs 71 to 76 are the daily-log alarms: current, energy, outflow (running), outflow,
        /// power and runtime.
        /// </summary>
        class Output71Assignment : OutputAssignment
        {
            public Output71Assignment()
            {
                Title = "Current Daily Log Monitor Alarm";
            }

            public override void UpdateOutput(int output, bool[] isSet)
            {
                // The current daily log writes Output71Association, not the Current Fluctuation
                // fields 63 to 65, even though those titles also begin with Current.
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output71Association = GetNewValue(isSet);
            }

            public override void SetRisingEdgeDelay(int risingDelay)
            {
            }

            public override void SetFallingEdgeDelay(int risingDelay)
            {
            }
        }

        /// <summary>
        /// Energy daily log is the second of the six daily-log rows, 71 to 76; none of the six
        /// clears Visible in its constructor.
        /// </summary>
        class Output72Assignment : OutputAssignment
        {
            public Output72Assignment()
            {
                Title = "Energy Daily Log Monitor Alarm";
            }

            public override void UpdateOutput(int output, bool[] isSet)
            {
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output72Association = GetNewValue(isSet);
            }

            public override void SetRisingEdgeDelay(int risingDelay)
            {
            }

            public override void SetFallingEdgeDelay(int risingDelay)
            {
            }
        }

        /// <summary>
        /// The parenthesised word is this title's only difference from Output 74's title, so
        /// changing either string can leave two rows that read the same.
        /// </summary>
        class Output73Assignment : OutputAssignment
        {
            public Output73Assignment()
            {
                Title = "Outflow (Running) Daily Log Monitor Alarm";
            }

            public override void UpdateOutput(int output, bool[] isSet)
            {
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output73Association = GetNewValue(isSet);
            }

            public override void SetRisingEdgeDelay(int risingDelay)
            {
            }

            public override void SetFallingEdgeDelay(int risingDelay)
            {
            }
        }

        /// <summary>
        /// Outflow has two daily-log alarms: 73 is the running one and 74 is the plain one. Keep
        /// each title paired with its own field.
        /// </summary>
        class Output74Assignment : OutputAssignment
        {
            public Output74Assignment()
            {
                Title = "Outflow Daily Log Monitor Alarm";
            }

            public override void UpdateOutput(int output, bool[] isSet)
            {
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output74Association = GetNewValue(isSet);
            }

            public override void SetRisingEdgeDelay(int risingDelay)
            {
            }

            public override void SetFallingEdgeDelay(int risingDelay)
            {
            }
        }

        /// <summary>
        /// Power daily log is Output 75, the fifth of the six daily-log rows.
        /// </summary>
        class Output75Assignment : OutputAssignment
        {
            public Output75Assignment()
            {
                Title = "Power Daily Log Monitor Alarm";
            }

            public override void UpdateOutput(int output, bool[] isSet)
            {
                // The power log stores into Output75Association; the energy log at 72 has its own
                // separate field.
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output75Association = GetNewValue(isSet);
            }

            public override void SetRisingEdgeDelay(int risingDelay)
            {
            }

            public override void SetFallingEdgeDelay(int risingDelay)
            {
            }
        }

        /// <summary>
        /// Runtime daily log is the last daily-log row; the next number, 77, goes back to the
        /// setpoint alarm that pairs with Output 70.
        /// </summary>
        class Output76Assignment : OutputAssignment
        {
            public Output76Assignment()
            {
                Title = "Runtime Daily Log Monitor Alarm";
            }

            public override void UpdateOutput(int output, bool[] isSet)
            {
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output76Association = GetNewValue(isSet);
            }

            public override void SetRisingEdgeDelay(int risingDelay)
            {
            }

            public override void SetFallingEdgeDelay(int risingDelay)
            {
            }
        }

        /// <summary>
        /// The low setpoint alarm is Output 77, not 71. The six daily-log alarms (71 to 76) sit
        /// between the high setpoint (70) and the low setpoint (77), so the two setpoint rows are
        /// not adjacent by number.
        /// </summary>
        class Output77Assignment : OutputAssignment
        {
            public Output77Assignment()
            {
                // Same branding rule as Output 70: the wording is chosen once, in the constructor,
                // and stays with this instance.
                if (branding == Branding.GALNOZO)
                {
                    // If branding changes between building Output70Assignment and this class, the
                    // two setpoint rows get different wordings. For example, an Anti-Clogging high
                    // setpoint can sit beside an Anti-Ragging low setpoint.
                    Title = "Anti-Clogging Low Setpoint Alarm";
                }
                else
                {
                    Title = "Anti-Ragging Low Setpoint Alarm";
                }
            }

            public override void UpdateOutput(int output, bool[] isSet)
            {
                // Writes Output77Association whichever title branding selected.
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output77Association = GetNewValue(isSet);
            }

            public override void SetRisingEdgeDelay(int risingDelay)
            {
            }

            public override void SetFallingEdgeDelay(int risingDelay)
            {
            }
        }

        /// <summary>
        /// Outputs 78 to 80 are visible single alarms: emergency stop, over temperature and seal
        /// leak.
        /// </summary>
        class Output78Assignment : OutputAssignment
        {
            public Output78Assignment()
            {
                Title = "Emergency Stop Triggered Alarm";
            }

            public override void UpdateOutput(int output, bool[] isSet)
            {
                // The emergency stop association is a plain field write like every other row here;
                // nothing in this class treats it differently from the daily-log alarms.
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output78Association = GetNewValue(isSet);
            }

            public override void SetRisingEdgeDelay(int risingDelay)
            {
            }

            public override void SetFallingEdgeDelay(int risingDelay)
            {
            }
        }

        /// <summary>
        /// Over Temperature is the middle of the three single alarms 78 to 80, and like them its
        /// constructor only sets the title.
        /// </summary>
        class Output79Assignment : OutputAssignment
        {
            public Output79Assignment()
            {
                Title = "Over Temperature Alarm";
            }

            public override void UpdateOutput(int output, bool[] isSet)
            {
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output79Association = GetNewValue(isSet);
            }

            public override void SetRisingEdgeDelay(int risingDelay)
            {
            }

            public override void SetFallingEdgeDelay(int risingDelay)
            {
            }
        }

        /// <summary>
        /// Seal Leak, Output 80, is the last single alarm; the calendar events start at 81.
        /// </summary>
        class Output80Assignment : OutputAssignment
        {
            public Output80Assignment()
            {
                Title = "Seal Leak Alarm";
            }

            public override void UpdateOutput(int output, bool[] isSet)
            {
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output80Association = GetNewValue(isSet);
            }

            public override void SetRisingEdgeDelay(int risingDelay)
            {
            }

            public override void SetFallingEdgeDelay(int risingDelay)
            {
            }
        }

        /// <summary>
        /// Calendar Event k is Output 80 + k, so Event 01 is 81 and Event 16 is 96. All sixteen
        /// start hidden.
        /// </summary>
        class Output81Assignment : OutputAssignment
        {
            public Output81Assignment()
            {
                Title = "Calendar Event 01 Alarm";
                // Starts hidden; UpdateOutput still writes Output81Association.
                Visible = false;
            }

            public override void UpdateOutput(int output, bool[] isSet)
            {
                // Writes Output81Association only; the event number in the title is the class
                // number minus 80.
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output81Association = GetNewValue(isSet);
            }

            public override void SetRisingEdgeDelay(int risingDelay)
            {
            }

            public override void SetFallingEdgeDelay(int risingDelay)
            {
            }
        }

        /// <summary>
        /// Calendar Event 02 is 80 + 2 = 82. Every calendar title writes the event number with two
        /// digits, 02 rather than 2.
        /// </summary>
        class Output82Assignment : OutputAssignment
        {
            public Output82Assignment()
            {
                Title = "Calendar Event 02 Alarm";
                // Visible is set after Title here, the same order used in every hidden row.
                Visible = false;
            }

            public override void UpdateOutput(int output, bool[] isSet)
            {
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output82Association = GetNewValue(isSet);
            }

            public override void SetRisingEdgeDelay(int risingDelay)
            {
            }

            public override void SetFallingEdgeDelay(int risingDelay)
            {
            }
        }

        /// <summary>
        /// Calendar Event 03 is 80 + 3 = 83.
        /// </summary>
        class Output83Assignment : OutputAssignment
        {
            public Output83Assignment()
            {
                Title = "Calendar Event 03 Alarm";
                Visible = false;
            }

            public override void UpdateOutput(int output, bool[] isSet)
            {
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output83Association = GetNewValue(isSet);
            }

            public override void SetRisingEdgeDelay(int risingDelay)
            {
            }

            public override void SetFallingEdgeDelay(int risingDelay)
            {
            }
        }

        class Output84Assignment : OutputAssignment
        {
            public Output84Assignment()
            {
                Title = "Calendar Event 04 Alarm";
                Visible = false;
            }

            public override void UpdateOutput(int output, bool[] isSet)
            {
                // This writes Output84Association for Event 04. The class number, the field number
                // and 80 plus the event number must all agree.
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output84Association = GetNewValue(isSet);
            }

            public override void SetRisingEdgeDelay(int risingDelay)
            {
            }

            public override void SetFallingEdgeDelay(int risingDelay)
            {
            }
        }

        /// <summary>
        /// Calendar Event 05 is 80 + 5 = 85.
        /// </summary>
        class Output85Assignment : OutputAssignment
        {
            public Output85Assignment()
            {
                Title = "Calendar Event 05 Alarm";
                Visible = false;
            }

            public override void UpdateOutput(int output, bool[] isSet)
            {
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output85Association = GetNewValue(isSet);
            }

            public override void SetRisingEdgeDelay(int risingDelay)
            {
            }

            public override void SetFallingEdgeDelay(int risingDelay)
            {
            }
        }

        /// <summary>
        /// Calendar Event 06 is Output 86. All sixteen calendar constructors set the title first
        /// and then clear Visible.
        /// </summary>
        class Output86Assignment : OutputAssignment
        {
            public Output86Assignment()
            {
                Title = "Calendar Event 06 Alarm";
                Visible = false;
            }

            public override void UpdateOutput(int output, bool[] isSet)
            {
                // Event 06 goes to Output86Association; event numbers and field numbers differ by
                // exactly 80 throughout the calendar block.
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output86Association = GetNewValue(isSet);
            }

            public override void SetRisingEdgeDelay(int risingDelay)
            {
            }

            public override void SetFallingEdgeDelay(int risingDelay)
            {
            }
        }

        /// <summary>
        /// Calendar Event 07 is 80 + 7 = 87.
        /// </summary>
        class Output87Assignment : OutputAssignment
        {
            public Output87Assignment()
            {
                Title = "Calendar Event 07 Alarm";
                Visible = false;
            }

            public override void UpdateOutput(int output, bool[] isSet)
            {
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output87Association = GetNewValue(isSet);
            }

            public override void SetRisingEdgeDelay(int risingDelay)
            {
            }

            public override void SetFallingEdgeDelay(int risingDelay)
            {
            }
        }

        /// <summary>
        /// Calendar Event 08 is Output 88, the eighth of the sixteen calendar rows, 81 to 96.
        /// </summary>
        class Output88Assignment : OutputAssignment
        {
            public Output88Assignment()
            {
                Title = "Calendar Event 08 Alarm";
                Visible = false;
            }

            public override void UpdateOutput(int output, bool[] isSet)
            {
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output88Association = GetNewValue(isSet);
            }

            public override void SetRisingEdgeDelay(int risingDelay)
            {
            }

            public override void SetFallingEdgeDelay(int risingDelay)
            {
            }
        }

        /// <summary>
        /// Calendar Event 09 is 80 + 9 = 89, the last single-digit event.
        /// </summary>
        class Output89Assignment : OutputAssignment
        {
            public Output89Assignment()
            {
                Title = "Calendar Event 09 Alarm";
                Visible = false;
            }

            public override void UpdateOutput(int output, bool[] isSet)
            {
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output89Association = GetNewValue(isSet);
            }

            public override void SetRisingEdgeDelay(int risingDelay)
            {
            }

            public override void SetFallingEdgeDelay(int risingDelay)
            {
            }
        }

        class Output90Assignment : OutputAssignment
        {
            public Output90Assignment()
            {
                Title = "Calendar Event 10 Alarm";
                // Event 10 is Output 90, following the same rule of output minus 80.
                Visible = false;
            }

            public override void UpdateOutput(int output, bool[] isSet)
            {
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output90Association = GetNewValue(isSet);
            }

            public override void SetRisingEdgeDelay(int risingDelay)
            {
            }

            public override void SetFallingEdgeDelay(int risingDelay)
            {
            }
        }

        /// <summary>
        /// Calendar Event 11 is 80 + 11 = 91.
        /// </summary>
        class Output91Assignment : OutputAssignment
        {
            public Output91Assignment()
            {
                Title = "Calendar Event 11 Alarm";
                Visible = false;
            }

            public override void UpdateOutput(int output, bool[] isSet)
            {
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output91Association = GetNewValue(isSet);
            }

            public override void SetRisingEdgeDelay(int risingDelay)
            {
            }

            public override void SetFallingEdgeDelay(int risingDelay)
            {
            }
        }

        /// <summary>
        /// Calendar Event 12 is 80 + 12 = 92.
        /// </summary>
        class Output92Assignment : OutputAssignment
        {
            public Output92Assignment()
            {
                Title = "Calendar Event 12 Alarm";
                Visible = false;
            }

            public override void UpdateOutput(int output, bool[] isSet)
            {
                // Like every hidden calendar row, this stores GetNewValue(isSet) into its own
                // field and leaves the other fifteen calendar fields as they were.
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output92Association = GetNewValue(isSet);
            }

            public override void SetRisingEdgeDelay(int risingDelay)
            {
            }

            public override void SetFallingEdgeDelay(int risingDelay)
            {
            }
        }

        /// <summary>
        /// Calendar Event 13 is 80 + 13 = 93.
        /// </summary>
        class Output93Assignment : OutputAssignment
        {
            public Output93Assignment()
            {
                Title = "Calendar Event 13 Alarm";
                Visible = false;
            }

            public override void UpdateOutput(int output, bool[] isSet)
            {
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output93Association = GetNewValue(isSet);
            }

            public override void SetRisingEdgeDelay(int risingDelay)
            {
            }

            public override void SetFallingEdgeDelay(int risingDelay)
            {
            }
        }

        /// <summary>
        /// Calendar Event 14 is 80 + 14 = 94.
        /// </summary>
        class Output94Assignment : OutputAssignment
        {
            public Output94Assignment()
            {
                Title = "Calendar Event 14 Alarm";
                Visible = false;
            }

            public override void UpdateOutput(int output, bool[] isSet)
            {
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output94Association = GetNewValue(isSet);
            }

            public override void SetRisingEdgeDelay(int risingDelay)
            {
            }

            public override void SetFallingEdgeDelay(int risingDelay)
            {
            }
        }

        /// <summary>
        /// Calendar Event 15 is 80 + 15 = 95, one before the last calendar row.
        /// </summary>
        class Output95Assignment : OutputAssignment
        {
            public Output95Assignment()
            {
                Title = "Calendar Event 15 Alarm";
                Visible = false;
            }

            public override void UpdateOutput(int output, bool[] isSet)
            {
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output95Association = GetNewValue(isSet);
            }

            public override void SetRisingEdgeDelay(int risingDelay)
            {
            }

            public override void SetFallingEdgeDelay(int risingDelay)
            {
            }
        }

        /// <summary>
        /// Event 16 is the last calendar output; the switch alarms that follow at 97 are visible
        /// again.
        /// </summary>
        class Output96Assignment : OutputAssignment
        {
            public Output96Assignment()
            {
                Title = "Calendar Event 16 Alarm";
                // Starts hidden; UpdateOutput still writes Output96Association.
                Visible = false;
            }

            public override void UpdateOutput(int output, bool[] isSet)
            {
                // This writes Output96Association; with 80 + 16 = 96, it is the highest calendar
                // field.
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output96Association = GetNewValue(isSet);
            }

            public override void SetRisingEdgeDelay(int risingDelay)
            {
            }

            public override void SetFallingEdgeDelay(int risingDelay)
            {
            }
        }

        /// <summary>
        /// Outputs 97 to 99 are switch alarms that start visible: pressure high, pressure low and
        /// flow high.
        /// </summary>
        class Output97Assignment : OutputAssignment
        {
            public Output97Assignment()
            {
                Title = "Pressure Switch High Alarm";
            }

            public override void UpdateOutput(int output, bool[] isSet)
            {
                // Pressure Switch High writes Output97Association. Unlike the calendar rows just
                // before it, this row's constructor leaves Visible alone.
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output97Association = GetNewValue(isSet);
            }

            public override void SetRisingEdgeDelay(int risingDelay)
            {
            }

            public override void SetFallingEdgeDelay(int risingDelay)
            {
            }
        }

        /// <summary>
        /// Pressure Switch Low, Output 98, is the low partner of Output 97. Each switch alarm
        /// writes its own field, so ticking one never changes the other.
        /// </summary>
        class Output98Assignment : OutputAssignment
        {
            public Output98Assignment()
            {
                Title = "Pressure Switch Low Alarm";
            }

            public override void UpdateOutput(int output, bool[] isSet)
            {
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output98Association = GetNewValue(isSet);
            }

            public override void SetRisingEdgeDelay(int risingDelay)
            {
            }

            public override void SetFallingEdgeDelay(int risingDelay)
            {
            }
        }

        /// <summary>
        /// Output 99 is the last in this region. It writes Output99Association only.
        /// </summary>
        class Output99Assignment : OutputAssignment
        {
            public Output99Assignment()
            {
                Title = "Flow Switch High Alarm";
            }

            public override void UpdateOutput(int output, bool[] isSet)
            {
                // The class and field numbers must match here as well, since the region ends at
                // 99.
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output99Association = GetNewValue(isSet);
            }

            public override void SetRisingEdgeDelay(int risingDelay)
            {
            }

            /// <summary>
            /// The last setter in this region is empty like the rest, so no output from 45 to 99
            /// keeps a falling-edge delay.
            /// </summary>
            public override void SetFallingEdgeDelay(int risingDelay)
            {
            }
        }
        #endregion
    }
}
