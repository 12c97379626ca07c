/*
 * Builds, in its constructor, the list of register writes that sends the session's digital input
 * and output assignment settings to the unit, with register addresses chosen from the firmware
 * version in SessionData. The three input assignments and the input polarity mask come first on
 * every firmware. Next come either six entries at 710 to 715, for firmware up to 2.0.0, or a run
 * of mappable output associations from register 1500 that grows with the firmware version,
 * followed by edge-delay registers from 2.6.0 and the output polarity mask. One selective-setpoint
 * enable entry at register 266 closes the list. Each value is read from
 * SessionData.DeraggerSetting when the constructor runs, and the entries are appended to the
 * inherited WriteInfo.
 */
using PrinoZa.Versioning;
using System.Collections.Generic;

namespace DeraggerSoftware.Classes
{
    /// <summary>
    /// Declares no members besides the constructor, so all it adds is the entries it appends to
    /// WriteInfo. Which entries appear, and how many, depends only on SessionData.FirmwareVersion
    /// at the moment of construction.
    /// </summary>
    public class V6DigitalIOWriteAssignment : GeneralPurposeWrite
    {
        /// <summary>
        /// Only appends to WriteInfo and never clears it. The order of the Add calls fixes the
        /// order of the entries: inputs, then outputs for the chosen register layout, then register
        /// 266. Example: firmware 2.6.0 yields 4 input entries, 80 + 18 + 2 + 10 association
        /// entries, 8 delay entries, the 710 mask and the 266 entry, 124 appended entries in all.
        /// Firmware 2.0.0 yields 4 + 6 + 1 = 11.
        /// </summary>
        public V6DigitalIOWriteAssignment() : base()
        {
            // True only when the firmware is strictly greater than 2.0.0. Exactly 2.0.0 therefore
            // still takes the 711-based layout, while 2.0.1 and later take the 1500-based layout.
            // The flag is computed once and tested once, at the branch below.
            bool newOutAssignmentRegisterMap = SessionData.FirmwareVersion > (new VersionNumber(2, 0, 0));
            // True for 2.1.3 and later, since >= includes 2.1.3 itself. It only gates associations
            // 81 to 98 inside the new-layout branch, so on firmware up to 2.0.0 it is computed but
            // has no effect.
            bool v213 = SessionData.FirmwareVersion >= (new VersionNumber(2, 1, 3));

            // The four input entries are added in one AddRange, so they come before every output
            // entry on any firmware. Input N goes to register 700 + N (input 2 → 702), and the
            // polarity mask for all inputs goes to 700, after the three per-input entries. None of
            // these four sets ResetRequired, unlike every output entry below, so they keep
            // whatever default RegisterWriteInfo gives that property.
            WriteInfo.AddRange(new List<RegisterWriteInfo>()
            {
                new RegisterWriteInfo()
                {
                    // Every entry in this file sets both LoRange and HiRange to 0. Apart from
                    // Register, Value, ErrorMsg and ResetRequired, the entries do not differ.
                    Register = 701,
                    ErrorMsg = "DigitalIOWriteAssignment:Failed to write input 1 assignment. Integrator login required.",
                    Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalInputAssignment.Input01Assignment,
                    LoRange = 0,
                    HiRange = 0
                },
                new RegisterWriteInfo()
                {
                    Register = 702,
                    ErrorMsg = "DigitalIOWriteAssignment:Failed to write input 2 assignment. Integrator login required.",
                    Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalInputAssignment.Input02Assignment,
                    LoRange = 0,
                    HiRange = 0
                },
                new RegisterWriteInfo()
                {
                    Register = 703,
                    ErrorMsg = "DigitalIOWriteAssignment:Failed to write input 3 assignment. Integrator login required.",
                    Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalInputAssignment.Input03Assignment,
                    LoRange = 0,
                    HiRange = 0
                },
                new RegisterWriteInfo()
                {
                    Register = 700,
                    ErrorMsg = "DigitalIOWriteAssignment:Failed to write input active polarites. Integrator login required.",
                    Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalInputAssignment.InputPolarizationBitMask,
                    LoRange = 0,
                    HiRange = 0
                }
            });

            //Assignment registers for 2.0.1+ have been moved.  They were 711 + X, now they
            //are 1500 + X.
            if (!newOutAssignmentRegisterMap)
            {
                // Old layout, taken when the firmware is 2.0.0 or earlier. Output N is written at
                // 710 + N, so output 1 → 711 and output 4 → 714. Each of the six entries in this
                // branch sets ResetRequired to true.
                WriteInfo.Add(new RegisterWriteInfo()
                {
                    Register = 711,
                    ErrorMsg = "DigitalIOWriteAssignment:Failed to write output 1 assignment. Integrator login required.",
                    Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalOutputAssignment.Output01Assignment,
                    ResetRequired = true,
                    LoRange = 0,
                    HiRange = 0
                });
                // Output 2 → 712 (710 + 2). It reads from the same V6DigitalOutputAssignment
                // object as its neighbours and carries the same flags.
                WriteInfo.Add(new RegisterWriteInfo()
                {
                    Register = 712,
                    ErrorMsg = "DigitalIOWriteAssignment:Failed to write output 2 assignment. Integrator login required.",
                    Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalOutputAssignment.Output02Assignment,
                    ResetRequired = true,
                    LoRange = 0,
                    HiRange = 0
                });
                // Output 3 → 713. It is the seventh entry appended on old firmware, after the four
                // input entries and outputs 1 and 2.
                WriteInfo.Add(new RegisterWriteInfo()
                {
                    Register = 713,
                    ErrorMsg = "DigitalIOWriteAssignment:Failed to write output 3 assignment. Integrator login required.",
                    Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalOutputAssignment.Output03Assignment,
                    ResetRequired = true,
                    LoRange = 0,
                    HiRange = 0
                });
                // Output 4 → 714, the last numbered output in the old layout; no output 5 exists
                // on this path.
                WriteInfo.Add(new RegisterWriteInfo()
                {
                    Register = 714,
                    ErrorMsg = "DigitalIOWriteAssignment:Failed to write output 4 assignment. Integrator login required.",
                    Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalOutputAssignment.Output04Assignment,
                    ResetRequired = true,
                    LoRange = 0,
                    HiRange = 0
                });
                // The SSR output takes the next slot after output 4, register 715, and reads
                // OutputSSRAssignment instead of a numbered property.
                WriteInfo.Add(new RegisterWriteInfo()
                {
                    Register = 715,
                    ErrorMsg = "DigitalIOWriteAssignment:Failed to write SSR output assignment. Integrator login required.",
                    Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalOutputAssignment.OutputSSRAssignment,
                    ResetRequired = true,
                    LoRange = 0,
                    HiRange = 0
                });
                // The output polarity mask goes to 710, the base of the old output block, and is
                // appended after all five per-output entries. With it, this branch contributes six
                // entries, or eleven in all together with the four input entries and the final 266
                // entry.
                WriteInfo.Add(new RegisterWriteInfo()
                {
                    Register = 710,
                    ErrorMsg = "DigitalIOWriteAssignment:Failed to write output active polarites. Integrator login required.",
                    Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalOutputAssignment.OutputPolarizationBitMask,
                    ResetRequired = true,
                    LoRange = 0,
                    HiRange = 0
                });
            }
            else
            {
                // New layout, taken for firmware above 2.0.0. Virtual output N is written at 1499
                // + N, so output 1 → 1500, and the value comes from
                // MappableDigitalOutputAssignment instead of V6DigitalOutputAssignment.
                // Associations 1 to 80 (registers 1500 to 1579) are added on every firmware in
                // this branch, and the later version blocks extend the run without gaps.
                WriteInfo.Add(new RegisterWriteInfo()
                {
                    Register = 1500,
                    ErrorMsg = "DigitalIOWriteAssignment:Failed to write virtual output 1 association. Integrator login required.",
                    Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output01Association,
                    ResetRequired = true,
                    LoRange = 0,
                    HiRange = 0
                });
                // Virtual output 2 → 1501, one past output 1. Counting the four input entries,
                // association N is the (N + 4)th entry this constructor appends, so this one is
                // the sixth.
                WriteInfo.Add(new RegisterWriteInfo()
                {
                    Register = 1501,
                    ErrorMsg = "DigitalIOWriteAssignment:Failed to write virtual output 2 association. Integrator login required.",
                    Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output02Association,
                    ResetRequired = true,
                    LoRange = 0,
                    HiRange = 0
                });
                // Virtual output 3 → 1502 (1499 + 3).
                WriteInfo.Add(new RegisterWriteInfo()
                {
                    Register = 1502,
                    ErrorMsg = "DigitalIOWriteAssignment:Failed to write virtual output 3 association. Integrator login required.",
                    Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output03Association,
                    ResetRequired = true,
                    LoRange = 0,
                    HiRange = 0
                });
                // Virtual output 4 → 1503. The address is always one below the output number plus
                // 1500.
                WriteInfo.Add(new RegisterWriteInfo()
                {
                    Register = 1503,
                    ErrorMsg = "DigitalIOWriteAssignment:Failed to write virtual output 4 association. Integrator login required.",
                    Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output04Association,
                    ResetRequired = true,
                    LoRange = 0,
                    HiRange = 0
                });
                // Virtual output 5 → 1504, the ninth entry appended on the new layout.
                WriteInfo.Add(new RegisterWriteInfo()
                {
                    Register = 1504,
                    ErrorMsg = "DigitalIOWriteAssignment:Failed to write virtual output 5 association. Integrator login required.",
                    Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output05Association,
                    ResetRequired = true,
                    LoRange = 0,
                    HiRange = 0
                });
                // Virtual output 6 → 1505.
                WriteInfo.Add(new RegisterWriteInfo()
                {
                    Register = 1505,
                    ErrorMsg = "DigitalIOWriteAssignment:Failed to write virtual output 6 association. Integrator login required.",
                    Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output06Association,
                    ResetRequired = true,
                    LoRange = 0,
                    HiRange = 0
                });
                // Virtual output 7 → 1506. Each association sets ResetRequired to true, like every
                // output entry in both layouts.
                WriteInfo.Add(new RegisterWriteInfo()
                {
                    Register = 1506,
                    ErrorMsg = "DigitalIOWriteAssignment:Failed to write virtual output 7 association. Integrator login required.",
                    Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output07Association,
                    ResetRequired = true,
                    LoRange = 0,
                    HiRange = 0
                });
                // Virtual output 8 → 1507 (1499 + 8).
                WriteInfo.Add(new RegisterWriteInfo()
                {
                    Register = 1507,
                    ErrorMsg = "DigitalIOWriteAssignment:Failed to write virtual output 8 association. Integrator login required.",
                    Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output08Association,
                    ResetRequired = true,
                    LoRange = 0,
                    HiRange = 0
                });
                // Virtual output 9 → 1508.
                WriteInfo.Add(new RegisterWriteInfo()
                {
                    Register = 1508,
                    ErrorMsg = "DigitalIOWriteAssignment:Failed to write virtual output 9 association. Integrator login required.",
                    Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output09Association,
                    ResetRequired = true,
                    LoRange = 0,
                    HiRange = 0
                });
                // Virtual output 10 → 1509, the last address below 1510.
                WriteInfo.Add(new RegisterWriteInfo()
                {
                    Register = 1509,
                    ErrorMsg = "DigitalIOWriteAssignment:Failed to write virtual output 10 association. Integrator login required.",
                    Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output10Association,
                    ResetRequired = true,
                    LoRange = 0,
                    HiRange = 0
                });
                // Virtual output 11 → 1510. From here the last two digits of the register are the
                // output number minus one.
                WriteInfo.Add(new RegisterWriteInfo()
                {
                    Register = 1510,
                    ErrorMsg = "DigitalIOWriteAssignment:Failed to write virtual output 11 association. Integrator login required.",
                    Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output11Association,
                    ResetRequired = true,
                    LoRange = 0,
                    HiRange = 0
                });
                // Virtual output 12 → 1511.
                WriteInfo.Add(new RegisterWriteInfo()
                {
                    Register = 1511,
                    ErrorMsg = "DigitalIOWriteAssignment:Failed to write virtual output 12 association. Integrator login required.",
                    Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output12Association,
                    ResetRequired = true,
                    LoRange = 0,
                    HiRange = 0
                });
                // Virtual output 13 → 1512 (1499 + 13).
                WriteInfo.Add(new RegisterWriteInfo()
                {
                    Register = 1512,
                    ErrorMsg = "DigitalIOWriteAssignment:Failed to write virtual output 13 association. Integrator login required.",
                    Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output13Association,
                    ResetRequired = true,
                    LoRange = 0,
                    HiRange = 0
                });
                // Virtual output 14 → 1513.
                WriteInfo.Add(new RegisterWriteInfo()
                {
                    Register = 1513,
                    ErrorMsg = "DigitalIOWriteAssignment:Failed to write virtual output 14 association. Integrator login required.",
                    Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output14Association,
                    ResetRequired = true,
                    LoRange = 0,
                    HiRange = 0
                });
                // Virtual output 15 → 1514, the nineteenth entry appended (15 + 4).
                WriteInfo.Add(new RegisterWriteInfo()
                {
                    Register = 1514,
                    ErrorMsg = "DigitalIOWriteAssignment:Failed to write virtual output 15 association. Integrator login required.",
                    Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output15Association,
                    ResetRequired = true,
                    LoRange = 0,
                    HiRange = 0
                });
                // Virtual output 16 → 1515.
                WriteInfo.Add(new RegisterWriteInfo()
                {
                    Register = 1515,
                    ErrorMsg = "DigitalIOWriteAssignment:Failed to write virtual output 16 association. Integrator login required.",
                    Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output16Association,
                    ResetRequired = true,
                    LoRange = 0,
                    HiRange = 0
                });
                // Virtual output 17 → 1516.
                WriteInfo.Add(new RegisterWriteInfo()
                {
                    Register = 1516,
                    ErrorMsg = "DigitalIOWriteAssignment:Failed to write virtual output 17 association. Integrator login required.",
                    Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output17Association,
                    ResetRequired = true,
                    LoRange = 0,
                    HiRange = 0
                });
                // Virtual output 18 → 1517 (1499 + 18).
                WriteInfo.Add(new RegisterWriteInfo()
                {
                    Register = 1517,
                    ErrorMsg = "DigitalIOWriteAssignment:Failed to write virtual output 18 association. Integrator login required.",
                    Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output18Association,
                    ResetRequired = true,
                    LoRange = 0,
                    HiRange = 0
                });
                // Virtual output 19 → 1518.
                WriteInfo.Add(new RegisterWriteInfo()
                {
                    Register = 1518,
                    ErrorMsg = "DigitalIOWriteAssignment:Failed to write virtual output 19 association. Integrator login required.",
                    Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output19Association,
                    ResetRequired = true,
                    LoRange = 0,
                    HiRange = 0
                });
                // Virtual output 20 → 1519, a quarter of the way through the 80 associations added
                // unconditionally in this branch.
                WriteInfo.Add(new RegisterWriteInfo()
                {
                    Register = 1519,
                    ErrorMsg = "DigitalIOWriteAssignment:Failed to write virtual output 20 association. Integrator login required.",
                    Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output20Association,
                    ResetRequired = true,
                    LoRange = 0,
                    HiRange = 0
                });
                // Virtual output 21 → 1520.
                WriteInfo.Add(new RegisterWriteInfo()
                {
                    Register = 1520,
                    ErrorMsg = "DigitalIOWriteAssignment:Failed to write virtual output 21 association. Integrator login required.",
                    Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output21Association,
                    ResetRequired = true,
                    LoRange = 0,
                    HiRange = 0
                });
                // Virtual output 22 → 1521.
                WriteInfo.Add(new RegisterWriteInfo()
                {
                    Register = 1521,
                    ErrorMsg = "DigitalIOWriteAssignment:Failed to write virtual output 22 association. Integrator login required.",
                    Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output22Association,
                    ResetRequired = true,
                    LoRange = 0,
                    HiRange = 0
                });
                // Virtual output 23 → 1522 (1499 + 23).
                WriteInfo.Add(new RegisterWriteInfo()
                {
                    Register = 1522,
                    ErrorMsg = "DigitalIOWriteAssignment:Failed to write virtual output 23 association. Integrator login required.",
                    Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output23Association,
                    ResetRequired = true,
                    LoRange = 0,
                    HiRange = 0
                });
                // Virtual output 24 → 1523.
                WriteInfo.Add(new RegisterWriteInfo()
                {
                    Register = 1523,
                    ErrorMsg = "DigitalIOWriteAssignment:Failed to write virtual output 24 association. Integrator login required.",
                    Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output24Association,
                    ResetRequired = true,
                    LoRange = 0,
                    HiRange = 0
                });
                // Virtual output 25 → 1524, the 29th appended entry.
                WriteInfo.Add(new RegisterWriteInfo()
                {
                    Register = 1524,
                    ErrorMsg = "DigitalIOWriteAssignment:Failed to write virtual output 25 association. Integrator login required.",
                    Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output25Association,
                    ResetRequired = true,
                    LoRange = 0,
                    HiRange = 0
                });
                // Virtual output 26 → 1525.
                WriteInfo.Add(new RegisterWriteInfo()
                {
                    Register = 1525,
                    ErrorMsg = "DigitalIOWriteAssignment:Failed to write virtual output 26 association. Integrator login required.",
                    Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output26Association,
                    ResetRequired = true,
                    LoRange = 0,
                    HiRange = 0
                });
                // Virtual output 27 → 1526.
                WriteInfo.Add(new RegisterWriteInfo()
                {
                    Register = 1526,
                    ErrorMsg = "DigitalIOWriteAssignment:Failed to write virtual output 27 association. Integrator login required.",
                    Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output27Association,
                    ResetRequired = true,
                    LoRange = 0,
                    HiRange = 0
                });
                // Virtual output 28 → 1527 (1499 + 28).
                WriteInfo.Add(new RegisterWriteInfo()
                {
                    Register = 1527,
                    ErrorMsg = "DigitalIOWriteAssignment:Failed to write virtual output 28 association. Integrator login required.",
                    Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output28Association,
                    ResetRequired = true,
                    LoRange = 0,
                    HiRange = 0
                });
                // Virtual output 29 → 1528.
                WriteInfo.Add(new RegisterWriteInfo()
                {
                    Register = 1528,
                    ErrorMsg = "DigitalIOWriteAssignment:Failed to write virtual output 29 association. Integrator login required.",
                    Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output29Association,
                    ResetRequired = true,
                    LoRange = 0,
                    HiRange = 0
                });
                // Virtual output 30 → 1529.
                WriteInfo.Add(new RegisterWriteInfo()
                {
                    Register = 1529,
                    ErrorMsg = "DigitalIOWriteAssignment:Failed to write virtual output 30 association. Integrator login required.",
                    Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output30Association,
                    ResetRequired = true,
                    LoRange = 0,
                    HiRange = 0
                });
                // Virtual output 31 → 1530. Its value is read from Output31Association on the
                // mappable settings object.
                WriteInfo.Add(new RegisterWriteInfo()
                {
                    Register = 1530,
                    ErrorMsg = "DigitalIOWriteAssignment:Failed to write virtual output 31 association. Integrator login required.",
                    Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output31Association,
                    ResetRequired = true,
                    LoRange = 0,
                    HiRange = 0
                });
                // Virtual output 32 → 1531.
                WriteInfo.Add(new RegisterWriteInfo()
                {
                    Register = 1531,
                    ErrorMsg = "DigitalIOWriteAssignment:Failed to write virtual output 32 association. Integrator login required.",
                    Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output32Association,
                    ResetRequired = true,
                    LoRange = 0,
                    HiRange = 0
                });
                // Virtual output 33 → 1532 (1499 + 33).
                WriteInfo.Add(new RegisterWriteInfo()
                {
                    Register = 1532,
                    ErrorMsg = "DigitalIOWriteAssignment:Failed to write virtual output 33 association. Integrator login required.",
                    Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output33Association,
                    ResetRequired = true,
                    LoRange = 0,
                    HiRange = 0
                });
                // Virtual output 34 → 1533.
                WriteInfo.Add(new RegisterWriteInfo()
                {
                    Register = 1533,
                    ErrorMsg = "DigitalIOWriteAssignment:Failed to write virtual output 34 association. Integrator login required.",
                    Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output34Association,
                    ResetRequired = true,
                    LoRange = 0,
                    HiRange = 0
                });
                // Virtual output 35 → 1534, the 39th appended entry.
                WriteInfo.Add(new RegisterWriteInfo()
                {
                    Register = 1534,
                    ErrorMsg = "DigitalIOWriteAssignment:Failed to write virtual output 35 association. Integrator login required.",
                    Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output35Association,
                    ResetRequired = true,
                    LoRange = 0,
                    HiRange = 0
                });
                // Virtual output 36 → 1535.
                WriteInfo.Add(new RegisterWriteInfo()
                {
                    Register = 1535,
                    ErrorMsg = "DigitalIOWriteAssignment:Failed to write virtual output 36 association. Integrator login required.",
                    Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output36Association,
                    ResetRequired = true,
                    LoRange = 0,
                    HiRange = 0
                });
                // Virtual output 37 → 1536.
                WriteInfo.Add(new RegisterWriteInfo()
                {
                    Register = 1536,
                    ErrorMsg = "DigitalIOWriteAssignment:Failed to write virtual output 37 association. Integrator login required.",
                    Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output37Association,
                    ResetRequired = true,
                    LoRange = 0,
                    HiRange = 0
                });
                // Virtual output 38 → 1537 (1499 + 38).
                WriteInfo.Add(new RegisterWriteInfo()
                {
                    Register = 1537,
                    ErrorMsg = "DigitalIOWriteAssignment:Failed to write virtual output 38 association. Integrator login required.",
                    Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output38Association,
                    ResetRequired = true,
                    LoRange = 0,
                    HiRange = 0
                });
                // Virtual output 39 → 1538.
                WriteInfo.Add(new RegisterWriteInfo()
                {
                    Register = 1538,
                    ErrorMsg = "DigitalIOWriteAssignment:Failed to write virtual output 39 association. Integrator login required.",
                    Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output39Association,
                    ResetRequired = true,
                    LoRange = 0,
                    HiRange = 0
                });
                // Virtual output 40 → 1539, halfway through the unconditional block of 80.
                WriteInfo.Add(new RegisterWriteInfo()
                {
                    Register = 1539,
                    ErrorMsg = "DigitalIOWriteAssignment:Failed to write virtual output 40 association. Integrator login required.",
                    Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output40Association,
                    ResetRequired = true,
                    LoRange = 0,
                    HiRange = 0
                });
                // Virtual output 41 → 1540.
                WriteInfo.Add(new RegisterWriteInfo()
                {
                    Register = 1540,
                    ErrorMsg = "DigitalIOWriteAssignment:Failed to write virtual output 41 association. Integrator login required.",
                    Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output41Association,
                    ResetRequired = true,
                    LoRange = 0,
                    HiRange = 0
                });
                // Virtual output 42 → 1541 (1499 + 42).
                WriteInfo.Add(new RegisterWriteInfo()
                {
                    Register = 1541,
                    ErrorMsg = "DigitalIOWriteAssignment:Failed to write virtual output 42 association. Integrator login required.",
                    Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output42Association,
                    ResetRequired = true,
                    LoRange = 0,
                    HiRange = 0
                });
                // Virtual output 43 → 1542.
                WriteInfo.Add(new RegisterWriteInfo()
                {
                    Register = 1542,
                    ErrorMsg = "DigitalIOWriteAssignment:Failed to write virtual output 43 association. Integrator login required.",
                    Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output43Association,
                    ResetRequired = true,
                    LoRange = 0,
                    HiRange = 0
                });
                // Virtual output 44 → 1543.
                WriteInfo.Add(new RegisterWriteInfo()
                {
                    Register = 1543,
                    ErrorMsg = "DigitalIOWriteAssignment:Failed to write virtual output 44 association. Integrator login required.",
                    Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output44Association,
                    ResetRequired = true,
                    LoRange = 0,
                    HiRange = 0
                });
                // Virtual output 45 → 1544, the 49th appended entry.
                WriteInfo.Add(new RegisterWriteInfo()
                {
                    Register = 1544,
                    ErrorMsg = "DigitalIOWriteAssignment:Failed to write virtual output 45 association. Integrator login required.",
                    Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output45Association,
                    ResetRequired = true,
                    LoRange = 0,
                    HiRange = 0
                });
                // Virtual output 46 → 1545.
                WriteInfo.Add(new RegisterWriteInfo()
                {
                    Register = 1545,
                    ErrorMsg = "DigitalIOWriteAssignment:Failed to write virtual output 46 association. Integrator login required.",
                    Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output46Association,
                    ResetRequired = true,
                    LoRange = 0,
                    HiRange = 0
                });
                // Virtual output 47 → 1546 (1499 + 47).
                WriteInfo.Add(new RegisterWriteInfo()
                {
                    Register = 1546,
                    ErrorMsg = "DigitalIOWriteAssignment:Failed to write virtual output 47 association. Integrator login required.",
                    Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output47Association,
                    ResetRequired = true,
                    LoRange = 0,
                    HiRange = 0
                });
                // Virtual output 48 → 1547.
                WriteInfo.Add(new RegisterWriteInfo()
                {
                    Register = 1547,
                    ErrorMsg = "DigitalIOWriteAssignment:Failed to write virtual output 48 association. Integrator login required.",
                    Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output48Association,
                    ResetRequired = true,
                    LoRange = 0,
                    HiRange = 0
                });
                // Virtual output 49 → 1548.
                WriteInfo.Add(new RegisterWriteInfo()
                {
                    Register = 1548,
                    ErrorMsg = "DigitalIOWriteAssignment:Failed to write virtual output 49 association. Integrator login required.",
                    Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output49Association,
                    ResetRequired = true,
                    LoRange = 0,
                    HiRange = 0
                });
                // Virtual output 50 → 1549. Associations 1 to 50 now cover 1500 to 1549 with no
                // gap.
                WriteInfo.Add(new RegisterWriteInfo()
                {
                    Register = 1549,
                    ErrorMsg = "DigitalIOWriteAssignment:Failed to write virtual output 50 association. Integrator login required.",
                    Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output50Association,
                    ResetRequired = true,
                    LoRange = 0,
                    HiRange = 0
                });
                // Virtual output 51 → 1550.
                WriteInfo.Add(new RegisterWriteInfo()
                {
                    Register = 1550,
                    ErrorMsg = "DigitalIOWriteAssignment:Failed to write virtual output 51 association. Integrator login required.",
                    Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output51Association,
                    ResetRequired = true,
                    LoRange = 0,
                    HiRange = 0
                });
                // Virtual output 52 → 1551 (1499 + 52).
                WriteInfo.Add(new RegisterWriteInfo()
                {
                    Register = 1551,
                    ErrorMsg = "DigitalIOWriteAssignment:Failed to write virtual output 52 association. Integrator login required.",
                    Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output52Association,
                    ResetRequired = true,
                    LoRange = 0,
                    HiRange = 0
                });
                // Virtual output 53 → 1552.
                WriteInfo.Add(new RegisterWriteInfo()
                {
                    Register = 1552,
                    ErrorMsg = "DigitalIOWriteAssignment:Failed to write virtual output 53 association. Integrator login required.",
                    Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output53Association,
                    ResetRequired = true,
                    LoRange = 0,
                    HiRange = 0
                });
                // Virtual output 54 → 1553.
                WriteInfo.Add(new RegisterWriteInfo()
                {
                    Register = 1553,
                    ErrorMsg = "DigitalIOWriteAssignment:Failed to write virtual output 54 association. Integrator login required.",
                    Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output54Association,
                    ResetRequired = true,
                    LoRange = 0,
                    HiRange = 0
                });
                // Virtual output 55 → 1554, the 59th appended entry.
                WriteInfo.Add(new RegisterWriteInfo()
                {
                    Register = 1554,
                    ErrorMsg = "DigitalIOWriteAssignment:Failed to write virtual output 55 association. Integrator login required.",
                    Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output55Association,
                    ResetRequired = true,
                    LoRange = 0,
                    HiRange = 0
                });
                // Virtual output 56 → 1555.
                WriteInfo.Add(new RegisterWriteInfo()
                {
                    Register = 1555,
                    ErrorMsg = "DigitalIOWriteAssignment:Failed to write virtual output 56 association. Integrator login required.",
                    Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output56Association,
                    ResetRequired = true,
                    LoRange = 0,
                    HiRange = 0
                });
                // Virtual output 57 → 1556 (1499 + 57).
                WriteInfo.Add(new RegisterWriteInfo()
                {
                    Register = 1556,
                    ErrorMsg = "DigitalIOWriteAssignment:Failed to write virtual output 57 association. Integrator login required.",
                    Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output57Association,
                    ResetRequired = true,
                    LoRange = 0,
                    HiRange = 0
                });
                // Virtual output 58 → 1557.
                WriteInfo.Add(new RegisterWriteInfo()
                {
                    Register = 1557,
                    ErrorMsg = "DigitalIOWriteAssignment:Failed to write virtual output 58 association. Integrator login required.",
                    Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output58Association,
                    ResetRequired = true,
                    LoRange = 0,
                    HiRange = 0
                });
                // Virtual output 59 → 1558.
                WriteInfo.Add(new RegisterWriteInfo()
                {
                    Register = 1558,
                    ErrorMsg = "DigitalIOWriteAssignment:Failed to write virtual output 59 association. Integrator login required.",
                    Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output59Association,
                    ResetRequired = true,
                    LoRange = 0,
                    HiRange = 0
                });
                // Virtual output 60 → 1559, three quarters of the way through the unconditional
                // 80.
                WriteInfo.Add(new RegisterWriteInfo()
                {
                    Register = 1559,
                    ErrorMsg = "DigitalIOWriteAssignment:Failed to write virtual output 60 association. Integrator login required.",
                    Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output60Association,
                    ResetRequired = true,
                    LoRange = 0,
                    HiRange = 0
                });
                // Virtual output 61 → 1560.
                WriteInfo.Add(new RegisterWriteInfo()
                {
                    Register = 1560,
                    ErrorMsg = "DigitalIOWriteAssignment:Failed to write virtual output 61 association. Integrator login required.",
                    Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output61Association,
                    ResetRequired = true,
                    LoRange = 0,
                    HiRange = 0
                });
                // Virtual output 62 → 1561 (1499 + 62).
                WriteInfo.Add(new RegisterWriteInfo()
                {
                    Register = 1561,
                    ErrorMsg = "DigitalIOWriteAssignment:Failed to write virtual output 62 association. Integrator login required.",
                    Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output62Association,
                    ResetRequired = true,
                    LoRange = 0,
                    HiRange = 0
                });
                // Virtual output 63 → 1562.
                WriteInfo.Add(new RegisterWriteInfo()
                {
                    Register = 1562,
                    ErrorMsg = "DigitalIOWriteAssignment:Failed to write virtual output 63 association. Integrator login required.",
                    Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output63Association,
                    ResetRequired = true,
                    LoRange = 0,
                    HiRange = 0
                });
                // Virtual output 64 → 1563.
                WriteInfo.Add(new RegisterWriteInfo()
                {
                    Register = 1563,
                    ErrorMsg = "DigitalIOWriteAssignment:Failed to write virtual output 64 association. Integrator login required.",
                    Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output64Association,
                    ResetRequired = true,
                    LoRange = 0,
                    HiRange = 0
                });
                // Virtual output 65 → 1564, the 69th appended entry.
                WriteInfo.Add(new RegisterWriteInfo()
                {
                    Register = 1564,
                    ErrorMsg = "DigitalIOWriteAssignment:Failed to write virtual output 65 association. Integrator login required.",
                    Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output65Association,
                    ResetRequired = true,
                    LoRange = 0,
                    HiRange = 0
                });
                // Virtual output 66 → 1565.
                WriteInfo.Add(new RegisterWriteInfo()
                {
                    Register = 1565,
                    ErrorMsg = "DigitalIOWriteAssignment:Failed to write virtual output 66 association. Integrator login required.",
                    Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output66Association,
                    ResetRequired = true,
                    LoRange = 0,
                    HiRange = 0
                });
                // Virtual output 67 → 1566 (1499 + 67).
                WriteInfo.Add(new RegisterWriteInfo()
                {
                    Register = 1566,
                    ErrorMsg = "DigitalIOWriteAssignment:Failed to write virtual output 67 association. Integrator login required.",
                    Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output67Association,
                    ResetRequired = true,
                    LoRange = 0,
                    HiRange = 0
                });
                // Virtual output 68 → 1567.
                WriteInfo.Add(new RegisterWriteInfo()
                {
                    Register = 1567,
                    ErrorMsg = "DigitalIOWriteAssignment:Failed to write virtual output 68 association. Integrator login required.",
                    Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output68Association,
                    ResetRequired = true,
                    LoRange = 0,
                    HiRange = 0
                });
                // Virtual output 69 → 1568.
                WriteInfo.Add(new RegisterWriteInfo()
                {
                    Register = 1568,
                    ErrorMsg = "DigitalIOWriteAssignment:Failed to write virtual output 69 association. Integrator login required.",
                    Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output69Association,
                    ResetRequired = true,
                    LoRange = 0,
                    HiRange = 0
                });
                // Virtual output 70 → 1569.
                WriteInfo.Add(new RegisterWriteInfo()
                {
                    Register = 1569,
                    ErrorMsg = "DigitalIOWriteAssignment:Failed to write virtual output 70 association. Integrator login required.",
                    Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output70Association,
                    ResetRequired = true,
                    LoRange = 0,
                    HiRange = 0
                });
                // Virtual output 71 → 1570.
                WriteInfo.Add(new RegisterWriteInfo()
                {
                    Register = 1570,
                    ErrorMsg = "DigitalIOWriteAssignment:Failed to write virtual output 71 association. Integrator login required.",
                    Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output71Association,
                    ResetRequired = true,
                    LoRange = 0,
                    HiRange = 0
                });
                // Virtual output 72 → 1571 (1499 + 72).
                WriteInfo.Add(new RegisterWriteInfo()
                {
                    Register = 1571,
                    ErrorMsg = "DigitalIOWriteAssignment:Failed to write virtual output 72 association. Integrator login required.",
                    Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output72Association,
                    ResetRequired = true,
                    LoRange = 0,
                    HiRange = 0
                });
                // Virtual output 73 → 1572.
                WriteInfo.Add(new RegisterWriteInfo()
                {
                    Register = 1572,
                    ErrorMsg = "DigitalIOWriteAssignment:Failed to write virtual output 73 association. Integrator login required.",
                    Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output73Association,
                    ResetRequired = true,
                    LoRange = 0,
                    HiRange = 0
                });
                // Virtual output 74 → 1573.
                WriteInfo.Add(new RegisterWriteInfo()
                {
                    Register = 1573,
                    ErrorMsg = "DigitalIOWriteAssignment:Failed to write virtual output 74 association. Integrator login required.",
                    Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output74Association,
                    ResetRequired = true,
                    LoRange = 0,
                    HiRange = 0
                });
                // Virtual output 75 → 1574, the 79th appended entry.
                WriteInfo.Add(new RegisterWriteInfo()
                {
                    Register = 1574,
                    ErrorMsg = "DigitalIOWriteAssignment:Failed to write virtual output 75 association. Integrator login required.",
                    Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output75Association,
                    ResetRequired = true,
                    LoRange = 0,
                    HiRange = 0
                });
                // Virtual output 76 → 1575.
                WriteInfo.Add(new RegisterWriteInfo()
                {
                    Register = 1575,
                    ErrorMsg = "DigitalIOWriteAssignment:Failed to write virtual output 76 association. Integrator login required.",
                    Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output76Association,
                    ResetRequired = true,
                    LoRange = 0,
                    HiRange = 0
                });
                // Virtual output 77 → 1576 (1499 + 77).
                WriteInfo.Add(new RegisterWriteInfo()
                {
                    Register = 1576,
                    ErrorMsg = "DigitalIOWriteAssignment:Failed to write virtual output 77 association. Integrator login required.",
                    Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output77Association,
                    ResetRequired = true,
                    LoRange = 0,
                    HiRange = 0
                });
                // Virtual output 78 → 1577.
                WriteInfo.Add(new RegisterWriteInfo()
                {
                    Register = 1577,
                    ErrorMsg = "DigitalIOWriteAssignment:Failed to write virtual output 78 association. Integrator login required.",
                    Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output78Association,
                    ResetRequired = true,
                    LoRange = 0,
                    HiRange = 0
                });
                // Virtual output 79 → 1578.
                WriteInfo.Add(new RegisterWriteInfo()
                {
                    Register = 1578,
                    ErrorMsg = "DigitalIOWriteAssignment:Failed to write virtual output 79 association. Integrator login required.",
                    Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output79Association,
                    ResetRequired = true,
                    LoRange = 0,
                    HiRange = 0
                });
                // Virtual output 80 → 1579, the last association added on every new-layout
                // firmware. On 2.0.1 to 2.1.2 the run of associations stops here, after 80
                // entries.
                WriteInfo.Add(new RegisterWriteInfo()
                {
                    Register = 1579,
                    ErrorMsg = "DigitalIOWriteAssignment:Failed to write virtual output 80 association. Integrator login required.",
                    Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output80Association,
                    ResetRequired = true,
                    LoRange = 0,
                    HiRange = 0
                });
                // Associations 81 to 98 (registers 1580 to 1597) are added only when v213 is true,
                // that is on firmware 2.1.3 or later. On 2.1.0, for example, this block adds
                // nothing and the next entry after 1579 is the 710 mask.
                if (v213)
                {
                    // Virtual output 81 → 1580 (1499 + 81), continuing straight on from 1579, so
                    // the run has no gap when this block runs.
                    WriteInfo.Add(new RegisterWriteInfo()
                    {
                        Register = 1580,
                        ErrorMsg = "DigitalIOWriteAssignment:Failed to write virtual output 81 association. Integrator login required.",
                        Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output81Association,
                        ResetRequired = true,
                        LoRange = 0,
                        HiRange = 0
                    });
                    // Virtual output 82 → 1581.
                    WriteInfo.Add(new RegisterWriteInfo()
                    {
                        Register = 1581,
                        ErrorMsg = "DigitalIOWriteAssignment:Failed to write virtual output 82 association. Integrator login required.",
                        Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output82Association,
                        ResetRequired = true,
                        LoRange = 0,
                        HiRange = 0
                    });
                    // Virtual output 83 → 1582.
                    WriteInfo.Add(new RegisterWriteInfo()
                    {
                        Register = 1582,
                        ErrorMsg = "DigitalIOWriteAssignment:Failed to write virtual output 83 association. Integrator login required.",
                        Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output83Association,
                        ResetRequired = true,
                        LoRange = 0,
                        HiRange = 0
                    });
                    // Virtual output 84 → 1583 (1499 + 84).
                    WriteInfo.Add(new RegisterWriteInfo()
                    {
                        Register = 1583,
                        ErrorMsg = "DigitalIOWriteAssignment:Failed to write virtual output 84 association. Integrator login required.",
                        Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output84Association,
                        ResetRequired = true,
                        LoRange = 0,
                        HiRange = 0
                    });
                    // Virtual output 85 → 1584.
                    WriteInfo.Add(new RegisterWriteInfo()
                    {
                        Register = 1584,
                        ErrorMsg = "DigitalIOWriteAssignment:Failed to write virtual output 85 association. Integrator login required.",
                        Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output85Association,
                        ResetRequired = true,
                        LoRange = 0,
                        HiRange = 0
                    });
                    // Virtual output 86 → 1585.
                    WriteInfo.Add(new RegisterWriteInfo()
                    {
                        Register = 1585,
                        ErrorMsg = "DigitalIOWriteAssignment:Failed to write virtual output 86 association. Integrator login required.",
                        Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output86Association,
                        ResetRequired = true,
                        LoRange = 0,
                        HiRange = 0
                    });
                    // Virtual output 87 → 1586.
                    WriteInfo.Add(new RegisterWriteInfo()
                    {
                        Register = 1586,
                        ErrorMsg = "DigitalIOWriteAssignment:Failed to write virtual output 87 association. Integrator login required.",
                        Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output87Association,
                        ResetRequired = true,
                        LoRange = 0,
                        HiRange = 0
                    });
                    // Virtual output 88 → 1587 (1499 + 88).
                    WriteInfo.Add(new RegisterWriteInfo()
                    {
                        Register = 1587,
                        ErrorMsg = "DigitalIOWriteAssignment:Failed to write virtual output 88 association. Integrator login required.",
                        Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output88Association,
                        ResetRequired = true,
                        LoRange = 0,
                        HiRange = 0
                    });
                    // Virtual output 89 → 1588.
                    WriteInfo.Add(new RegisterWriteInfo()
                    {
                        Register = 1588,
                        ErrorMsg = "DigitalIOWriteAssignment:Failed to write virtual output 89 association. Integrator login required.",
                        Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output89Association,
                        ResetRequired = true,
                        LoRange = 0,
                        HiRange = 0
                    });
                    // Virtual output 90 → 1589, the tenth of the eighteen entries this block adds.
                    WriteInfo.Add(new RegisterWriteInfo()
                    {
                        Register = 1589,
                        ErrorMsg = "DigitalIOWriteAssignment:Failed to write virtual output 90 association. Integrator login required.",
                        Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output90Association,
                        ResetRequired = true,
                        LoRange = 0,
                        HiRange = 0
                    });
                    // Virtual output 91 → 1590.
                    WriteInfo.Add(new RegisterWriteInfo()
                    {
                        Register = 1590,
                        ErrorMsg = "DigitalIOWriteAssignment:Failed to write virtual output 91 association. Integrator login required.",
                        Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output91Association,
                        ResetRequired = true,
                        LoRange = 0,
                        HiRange = 0
                    });
                    // Virtual output 92 → 1591 (1499 + 92).
                    WriteInfo.Add(new RegisterWriteInfo()
                    {
                        Register = 1591,
                        ErrorMsg = "DigitalIOWriteAssignment:Failed to write virtual output 92 association. Integrator login required.",
                        Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output92Association,
                        ResetRequired = true,
                        LoRange = 0,
                        HiRange = 0
                    });
                    // Virtual output 93 → 1592.
                    WriteInfo.Add(new RegisterWriteInfo()
                    {
                        Register = 1592,
                        ErrorMsg = "DigitalIOWriteAssignment:Failed to write virtual output 93 association. Integrator login required.",
                        Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output93Association,
                        ResetRequired = true,
                        LoRange = 0,
                        HiRange = 0
                    });
                    // Virtual output 94 → 1593.
                    WriteInfo.Add(new RegisterWriteInfo()
                    {
                        Register = 1593,
                        ErrorMsg = "DigitalIOWriteAssignment:Failed to write virtual output 94 association. Integrator login required.",
                        Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output94Association,
                        ResetRequired = true,
                        LoRange = 0,
                        HiRange = 0
                    });
                    // Virtual output 95 → 1594.
                    WriteInfo.Add(new RegisterWriteInfo()
                    {
                        Register = 1594,
                        ErrorMsg = "DigitalIOWriteAssignment:Failed to write virtual output 95 association. Integrator login required.",
                        Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output95Association,
                        ResetRequired = true,
                        LoRange = 0,
                        HiRange = 0
                    });
                    // Virtual output 96 → 1595 (1499 + 96).
                    WriteInfo.Add(new RegisterWriteInfo()
                    {
                        Register = 1595,
                        ErrorMsg = "DigitalIOWriteAssignment:Failed to write virtual output 96 association. Integrator login required.",
                        Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output96Association,
                        ResetRequired = true,
                        LoRange = 0,
                        HiRange = 0
                    });
                    // Virtual output 97 → 1596.
                    WriteInfo.Add(new RegisterWriteInfo()
                    {
                        Register = 1596,
                        ErrorMsg = "DigitalIOWriteAssignment:Failed to write virtual output 97 association. Integrator login required.",
                        Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output97Association,
                        ResetRequired = true,
                        LoRange = 0,
                        HiRange = 0
                    });
                    // Virtual output 98 → 1597, the last entry gated by v213. Firmware 2.1.3 to
                    // 2.1.5 ends its association run here, with 98 entries.
                    WriteInfo.Add(new RegisterWriteInfo()
                    {
                        Register = 1597,
                        ErrorMsg = "DigitalIOWriteAssignment:Failed to write virtual output 98 association. Integrator login required.",
                        Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output98Association,
                        ResetRequired = true,
                        LoRange = 0,
                        HiRange = 0
                    });
                }
                // Compares the version directly instead of using a flag. Any version at or above
                // 2.1.6 is also at or above 2.1.3, so whenever this block runs the v213 block has
                // run too, and register 1598 follows 1597 with no gap.
                if (SessionData.FirmwareVersion >= (new VersionNumber(2, 1, 6)))
                {
                    // Virtual output 99 → 1598 (1499 + 99), added on firmware 2.1.6 and later.
                    WriteInfo.Add(new RegisterWriteInfo()
                    {
                        Register = 1598,
                        ErrorMsg = "DigitalIOWriteAssignment:Failed to write virtual output 99 association. Integrator login required.",
                        Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output99Association,
                        ResetRequired = true,
                        LoRange = 0,
                        HiRange = 0
                    });
                    // Virtual output 100 → 1599. Firmware 2.1.6 through 2.5.7 ends its association
                    // run here, with 100 entries from 1500 to 1599.
                    WriteInfo.Add(new RegisterWriteInfo()
                    {
                        Register = 1599,
                        ErrorMsg = "DigitalIOWriteAssignment:Failed to write virtual output 100 association. Integrator login required.",
                        Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output100Association,
                        ResetRequired = true,
                        LoRange = 0,
                        HiRange = 0
                    });
                }
                // Associations 101 to 110 (registers 1600 to 1609) need firmware 2.5.8 or later.
                // Any version that passes this check also passed the 2.1.3 and 2.1.6 checks, so
                // the run stays unbroken from 1500 through 1609, 110 entries in all.
                if (SessionData.FirmwareVersion >= (new VersionNumber(2, 5, 8)))
                {
                    // Virtual output 101 → 1600 (1499 + 101), the first association address at or
                    // above 1600.
                    WriteInfo.Add(new RegisterWriteInfo()
                    {
                        Register = 1600,
                        ErrorMsg = "DigitalIOWriteAssignment:Failed to write virtual output 101 association. Integrator login required.",
                        Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output101Association,
                        ResetRequired = true,
                        LoRange = 0,
                        HiRange = 0
                    });
                    // Virtual output 102 → 1601.
                    WriteInfo.Add(new RegisterWriteInfo()
                    {
                        Register = 1601,
                        ErrorMsg = "DigitalIOWriteAssignment:Failed to write virtual output 102 association. Integrator login required.",
                        Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output102Association,
                        ResetRequired = true,
                        LoRange = 0,
                        HiRange = 0
                    });
                    // Virtual output 103 → 1602.
                    WriteInfo.Add(new RegisterWriteInfo()
                    {
                        Register = 1602,
                        ErrorMsg = "DigitalIOWriteAssignment:Failed to write virtual output 103 association. Integrator login required.",
                        Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output103Association,
                        ResetRequired = true,
                        LoRange = 0,
                        HiRange = 0
                    });
                    // Virtual output 104 → 1603 (1499 + 104).
                    WriteInfo.Add(new RegisterWriteInfo()
                    {
                        Register = 1603,
                        ErrorMsg = "DigitalIOWriteAssignment:Failed to write virtual output 104 association. Integrator login required.",
                        Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output104Association,
                        ResetRequired = true,
                        LoRange = 0,
                        HiRange = 0
                    });
                    // Virtual output 105 → 1604, the midpoint of this ten-entry block.
                    WriteInfo.Add(new RegisterWriteInfo()
                    {
                        Register = 1604,
                        ErrorMsg = "DigitalIOWriteAssignment:Failed to write virtual output 105 association. Integrator login required.",
                        Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output105Association,
                        ResetRequired = true,
                        LoRange = 0,
                        HiRange = 0
                    });
                    // Virtual output 106 → 1605.
                    WriteInfo.Add(new RegisterWriteInfo()
                    {
                        Register = 1605,
                        ErrorMsg = "DigitalIOWriteAssignment:Failed to write virtual output 106 association. Integrator login required.",
                        Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output106Association,
                        ResetRequired = true,
                        LoRange = 0,
                        HiRange = 0
                    });
                    // Virtual output 107 → 1606.
                    WriteInfo.Add(new RegisterWriteInfo()
                    {
                        Register = 1606,
                        ErrorMsg = "DigitalIOWriteAssignment:Failed to write virtual output 107 association. Integrator login required.",
                        Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output107Association,
                        ResetRequired = true,
                        LoRange = 0,
                        HiRange = 0
                    });
                    // Virtual output 108 → 1607 (1499 + 108).
                    WriteInfo.Add(new RegisterWriteInfo()
                    {
                        Register = 1607,
                        ErrorMsg = "DigitalIOWriteAssignment:Failed to write virtual output 108 association. Integrator login required.",
                        Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output108Association,
                        ResetRequired = true,
                        LoRange = 0,
                        HiRange = 0
                    });
                    // Virtual output 109 → 1608.
                    WriteInfo.Add(new RegisterWriteInfo()
                    {
                        Register = 1608,
                        ErrorMsg = "DigitalIOWriteAssignment:Failed to write virtual output 109 association. Integrator login required.",
                        Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output109Association,
                        ResetRequired = true,
                        LoRange = 0,
                        HiRange = 0
                    });
                    // Virtual output 110 → 1609, the highest association address this class
                    // writes, reached only on firmware 2.5.8 and later.
                    WriteInfo.Add(new RegisterWriteInfo()
                    {
                        Register = 1609,
                        ErrorMsg = "DigitalIOWriteAssignment:Failed to write virtual output 110 association. Integrator login required.",
                        Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output110Association,
                        ResetRequired = true,
                        LoRange = 0,
                        HiRange = 0
                    });
                }

                // From firmware 2.6.0, eight delay registers are added for four output states,
                // each with a rising-edge and a falling-edge register side by side: Not Tripped at
                // 20004/20005, then Not In Alarm, Cleaning and Running at 20014 to 20019. This
                // class writes nothing at 20006 to 20013. These entries go after all associations
                // and before the 710 mask.
                if (SessionData.FirmwareVersion >= new VersionNumber(2, 6, 0))
                {
                    // Not Tripped rising-edge delay at 20004. Like the associations, it is read
                    // from MappableDigitalOutputAssignment and sets ResetRequired to true.
                    WriteInfo.Add(new RegisterWriteInfo()
                    {
                        Register = 20004,
                        ErrorMsg = "DigitalIOWriteAssignment:Failed to write Not Tripped rising edge delay. Integrator login required.",
                        Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.NotTrippedRisingEdgeDelay,
                        ResetRequired = true,
                        LoRange = 0,
                        HiRange = 0,
                    });
                    // Not Tripped falling-edge delay at 20005, the register right after its
                    // rising-edge partner.
                    WriteInfo.Add(new RegisterWriteInfo()
                    {
                        Register = 20005,
                        ErrorMsg = "DigitalIOWriteAssignment:Failed to write Not Tripped falling edge delay. Integrator login required.",
                        Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.NotTrippedFallingEdgeDelay,
                        ResetRequired = true,
                        LoRange = 0,
                        HiRange = 0,
                    });
                    // Rising-edge delay for the state the message calls Not In Alarm, at 20014.
                    // The property it reads is NotAlarmedRisingEdgeDelay.
                    WriteInfo.Add(new RegisterWriteInfo()
                    {
                        Register = 20014,
                        ErrorMsg = "DigitalIOWriteAssignment:Failed to write Not In Alarm rising edge delay. Integrator login required.",
                        Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.NotAlarmedRisingEdgeDelay,
                        ResetRequired = true,
                        LoRange = 0,
                        HiRange = 0,
                    });
                    // Falling-edge partner of the entry above, at 20015, read from
                    // NotAlarmedFallingEdgeDelay.
                    WriteInfo.Add(new RegisterWriteInfo()
                    {
                        Register = 20015,
                        ErrorMsg = "DigitalIOWriteAssignment:Failed to write Not In Alarm falling edge delay. Integrator login required.",
                        Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.NotAlarmedFallingEdgeDelay,
                        ResetRequired = true,
                        LoRange = 0,
                        HiRange = 0,
                    });
                    // Cleaning rising-edge delay at 20016. The Cleaning and Running pairs fill
                    // 20016 to 20019 without a gap.
                    WriteInfo.Add(new RegisterWriteInfo()
                    {
                        Register = 20016,
                        ErrorMsg = "DigitalIOWriteAssignment:Failed to write Cleaning rising edge delay. Integrator login required.",
                        Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.CleaningRisingEdgeDelay,
                        ResetRequired = true,
                        LoRange = 0,
                        HiRange = 0,
                    });
                    // Cleaning falling-edge delay at 20017.
                    WriteInfo.Add(new RegisterWriteInfo()
                    {
                        Register = 20017,
                        ErrorMsg = "DigitalIOWriteAssignment:Failed to write Cleaning falling edge delay. Integrator login required.",
                        Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.CleaningFallingEdgeDelay,
                        ResetRequired = true,
                        LoRange = 0,
                        HiRange = 0,
                    });
                    // Running rising-edge delay at 20018.
                    WriteInfo.Add(new RegisterWriteInfo()
                    {
                        Register = 20018,
                        ErrorMsg = "DigitalIOWriteAssignment:Failed to write Running rising edge delay. Integrator login required.",
                        Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.RunningRisingEdgeDelay,
                        ResetRequired = true,
                        LoRange = 0,
                        HiRange = 0,
                    });
                    // Running falling-edge delay at 20019, the last of the eight delay entries and
                    // the highest register this class writes.
                    WriteInfo.Add(new RegisterWriteInfo()
                    {
                        Register = 20019,
                        ErrorMsg = "DigitalIOWriteAssignment:Failed to write Running falling edge delay. Integrator login required.",
                        Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.RunningFallingEdgeDelay,
                        ResetRequired = true,
                        LoRange = 0,
                        HiRange = 0,
                    });
                }

                // Both layouts write the output polarity mask to 710, and here too it comes from
                // V6DigitalOutputAssignment, not from the mappable settings. It is appended after
                // the associations and any delay entries, so it is the last output entry on every
                // new-layout firmware.
                WriteInfo.Add(new RegisterWriteInfo()
                {
                    Register = 710,
                    ErrorMsg = "DigitalIOWriteAssignment:Failed to write output active polarites. Integrator login required.",
                    Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalOutputAssignment.OutputPolarizationBitMask,
                    ResetRequired = true,
                    LoRange = 0,
                    HiRange = 0
                });
            }

            // Added on every firmware, after both branches, so it is the last entry this
            // constructor appends. Unlike the output entries it sets ResetRequired to false
            // explicitly and reads from ApplicationsSettings.SelectiveSetPoints, not the digital
            // assignment settings. Its ErrorMsg uses the SelectiveSetpointsWriteRequest prefix and
            // has no integrator-login note.
            WriteInfo.Add(new RegisterWriteInfo()
            {
                Register = 266,
                ErrorMsg = "SelectiveSetpointsWriteRequest:Failed to write user enable",
                Value = SessionData.DeraggerSetting.ApplicationsSettings.SelectiveSetPoints.SelectiveSetpointUserEnable,
                ResetRequired = false,
                LoRange = 0,
                HiRange = 0
            });
        }
    }
}
