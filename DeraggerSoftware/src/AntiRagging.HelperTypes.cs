/*
 * Provides helper types for the AntiRagging control: combo-box entries for the clean alarm mode,
 * an argument holder for background work, a static snapshot of anti-ragging register values, and a
 * three-state enum. PreTimingTestSettings keeps its state in static properties that every
 * AntiRagging instance shares. ReadCurrentSettings fills those properties from SessionData
 * register reads. AnyTimingsChanged then compares part of that snapshot against
 * SessionData.DeraggerSetting. Calling AnyTimingsChanged before any read compares the settings
 * against zeros.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using PrinoZa.Versioning;
using DeraggerSoftware.Classes;

namespace DeraggerSoftware
{
    public partial class AntiRagging : UserControl
    {
        // ************** Anti-Ragging Values Settings (Clean Cycle) ***************

        #region Clean Alarm Mode Combobox values

        private static int ALARM_MODE_SUPPRESS = 0;

        /// <summary>
        /// Display text paired with ALARM_MODE_SUPPRESS; the two constant pairs are meant to be
        /// wrapped in CleanAlarmModeComboItem entries.
        /// </summary>
        private static string ALARM_MODE_SUPPRESS_STR = "Suppress Cleans";

        private static int ALARM_MODE_CONTINUE = 1;

        private static string ALARM_MODE_CONTINUE_STR = "Continue Cleans";

        /// <summary>
        /// Combo entry that shows Text through ToString and carries the integer mode in Function.
        /// </summary>
        private class CleanAlarmModeComboItem
        {
            public CleanAlarmModeComboItem(int _function, string _text)
            {
                Function = _function;
                Text = _text;
            }

            public string Text { get; set; }

            public int Function { get; set; }

            public override string ToString()
            {
                return Text;
            }

            /// <summary>
            /// Compares against a boxed int rather than another item. For example, Equals(1) is
            /// true for the "Continue Cleans" entry. An argument that is not an int makes the cast
            /// throw, and the catch turns that into false.
            /// </summary>
            public override bool Equals(object obj)
            {
                try
                {
                    if (obj == null)
                    {
                        return false;
                    }

                    if ((int)obj == Function)
                    {
                        return true;
                    }

                    return false;
                }
                catch (Exception)
                { }

                return false;
            }

            /// <summary>
            /// Hashes Function so the hash agrees with Equals, which matches on that integer.
            /// </summary>
            public override int GetHashCode()
            {
                return Function.GetHashCode();
            }
        }
        #endregion Clean Alarm Mode Combobox values

        // Utility classes
        #region Utility Classes

        private class WorkerArgs
        {
            public WorkerArgs()
            {
            }

            public TimeSpan CurrentTimer { get; set; }

            public object ExtraArg { get; set; }
        }

        #region PreTimingTestSettings class

        private static class PreTimingTestSettings
        {
            public static int AntiRaggingUserEnabled { get; set; }
            public static int Enabled { get; set; }

            public static int COSReverseTime { get; set; }
            public static int COSForwardTime { get; set; }
            public static int COSNumCycles { get; set; }
            public static int COSStopTime { get; set; }

            public static int ForceInhibitAllCleans { get; set; }

            public static int AntiRaggingStartDelay { get; set; }

            public static int ReverseTime { get; set; }

            public static int ForwardTime { get; set; }

            public static int NumCycles { get; set; }

            public static int StopTime { get; set; }

            public static int Debounce { get; set; }

            /// <summary>
            /// Each register read is independent. If one throws, the empty catch stops the
            /// sequence, so properties read before the failure keep their new values and later ones
            /// keep their old values.
            /// </summary>
            public static void ReadCurrentSettings()
            {
                try
                {
                    ushort reg;

                    // the anti-ragging enable flag lives in a different register depending on the firmware version
                    if (SessionData.FirmwareVersion >= new VersionNumber(1, 5, 0))
                    {
                        reg = 116;
                    }
                    else
                    {
                        reg = 117;
                    }
                    Enabled = SessionData.GetRegisterValue(reg);
                    reg = 260;
                    AntiRaggingUserEnabled = SessionData.GetRegisterValue(reg);

                    // The COS values are captured here but are not checked by AnyTimingsChanged.
                    reg = 792;
                    COSStopTime = SessionData.GetRegisterValue(reg);
                    reg = 794;
                    COSReverseTime = SessionData.GetRegisterValue(reg);
                    reg = 793;
                    COSForwardTime = SessionData.GetRegisterValue(reg);
                    reg = 795;
                    COSNumCycles = SessionData.GetRegisterValue(reg);

                    reg = 307;
                    ForceInhibitAllCleans = SessionData.GetRegisterValue(reg);

                    reg = 425;
                    AntiRaggingStartDelay = SessionData.GetRegisterValue(reg);

                    reg = 120;
                    StopTime = SessionData.GetRegisterValue(reg);

                    reg = 122;
                    ReverseTime = SessionData.GetRegisterValue(reg);

                    reg = 121;
                    ForwardTime = SessionData.GetRegisterValue(reg);

                    reg = 123;
                    NumCycles = SessionData.GetRegisterValue(reg);

                    reg = 119;
                    Debounce = SessionData.GetRegisterValue(reg);
                }
                catch (Exception)
                {
                }
            }

            /// <summary>
            /// Returns true if any of the six timing values differs from the snapshot. For example,
            /// a configured ReverseTime of 10 against a snapshot value of 12 gives true. The enable
            /// flags, the COS values and ForceInhibitAllCleans are not compared.
            /// </summary>
            public static bool AnyTimingsChanged()
            {
                bool timingChanged = false;
                // The start delay is compared against the motor-protection run-current sample
                // delay, not against an anti-ragging field.
                if (SessionData.DeraggerSetting.MotorProtectionSettings.RunCurrentSampleDelay.Delay != AntiRaggingStartDelay ||
                    SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.ReverseTime != ReverseTime ||
                    SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.ForwardTime != ForwardTime ||
                    SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.StoppingTime != StopTime ||
                    SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.NumberOfCycles != NumCycles ||
                    SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.Debounce != Debounce)
                {
                    timingChanged = true;
                }

                return timingChanged;
            }
        }
        #endregion PreTimingTestSettings class

        /// <summary>
        /// Uninitialized is 0, so a field of this type that has not been assigned reads as
        /// Uninitialized.
        /// </summary>
        private enum InitialAntiRaggingEnabledSettings
        {
            Uninitialized = 0,
            Enabled = 1,
            Disabled = 2
        }
        #endregion Utility Classes
    }
}
