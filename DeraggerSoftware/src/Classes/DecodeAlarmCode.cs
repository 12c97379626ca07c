/*
 * Turns a 16-bit alarm or event code into display text. GetTextFromAlarmCode first tries a large
 * switch of fixed labels. Any code without a label is split into bit fields. Bit 15, bit 14 or bit
 * 13 picks a trip, alarm or clean suffix, the low 7 bits index EventSourceCollection for the event
 * name, and bits 7 to 12 give an optional slot prefix. Codes that set two or more of those flag
 * bits, or whose low bits have no table entry, come back as "Diagnostic Alarm : " plus the decimal
 * code. GetTextFromAlarmCode2 tests the same three flags and returns that same "Diagnostic Alarm"
 * form, and nothing in the class writes its fields after initialisation, so calls need no
 * particular order.
 */
using System;
using System.Collections.Generic;

namespace DeraggerSoftware.Classes
{
    /// <summary>
    /// Static, so callers use the methods directly without an instance. All data the class keeps is
    /// set by field initialisers when the type is first used: three suffix strings and the
    /// event-source table.
    /// </summary>
    public static class DecodeAlarmCode
    {
        /// <summary>
        /// Suffixes begin with a space so they can follow an event name directly, and they are
        /// written in lower case with no dash. They differ from the " - Trip", " - Alarm" and " -
        /// Clean" strings that GetTextFromAlarmCode builds inline. In this class only
        /// GetTextFromAlarmCode2 reads them, picking one per flag bit. They are public static
        /// fields, not constants, so an assignment anywhere else in the program changes what that
        /// method picks.
        /// </summary>
        public static string CLEAN_CYCLE_TEXT = " clean cycle event";
        public static string ALARM_TEXT = " alarm";
        public static string TRIP_TEXT = " trip";

        /// <summary>
        /// Maps the low 7 bits of a code to an event-source name for the default branch of
        /// GetTextFromAlarmCode. Keys run from 0 to 95 without a gap, while the mask allows 0 to
        /// 127, so low bits of 96 to 127 find no entry and that branch falls back to the
        /// "Diagnostic Alarm" text. Key n usually names the same source as codes 8192 + n, 16384 +
        /// n and 32768 + n in the switch; for example key 9 "Motor Overcurrent" matches 8201, 16393
        /// and 32777. The collection initialiser calls Add, so a duplicated key throws while the
        /// type initialises and breaks every member of the class.
        /// </summary>
        private static Dictionary<int, string> EventSourceCollection = new Dictionary<int, string>()
        {
                { 0, "Too Many Cleans Attempted" },
                { 1, "Diagnostic Event 01" },
                { 2, "Current Imbalance" },
                { 3, "Dry Running Detected Alarm" },
                { 4, "Frequency OOR" },
                { 5, "Diagnostic Event 05" },
                { 6, "Digital Input" },
                { 7, "Modbus Input" },
                { 8, "Modbus Timeout" },
                { 9, "Motor Overcurrent" },
                { 10, "Motor Overload" },
                { 11, "Motor Supply Over Voltage" },
                { 12, "Motor Supply Phase Loss" },
                { 13, "Diagnostic Event 0D" },
                { 14, "Motor Undercurrent" },
                { 15, "Supply Undervoltage " },
                { 16, "Analogue Input 1 – Monitor 1" },
                { 17, "Analogue Input 1 – Monitor 2" },
                { 18, "Analogue Input 1 – Monitor 3" },
                { 19, "Analogue Input 1 – Monitor 4" },
                { 20, "Analogue Input 1 – Monitor 5" },
                { 21, "Analogue Input 2 – Monitor 1" },
                { 22, "Analogue Input 2 – Monitor 2" },
                { 23, "Analogue Input 2 – Monitor 3" },
                { 24, "Analogue Input 2 – Monitor 4" },
                { 25, "Analogue Input 2 – Monitor 5" },
                { 26, "Clean Event (8218)" },
                { 27, "Temperature Alarm" },
                { 28, "Temperature Trip" },
                { 29, "Total Number Of Starts Maintenance" },
                { 30, "Total Motor Runtime Maintenance" },
                { 31, "Total Number Of Cleans Maintenance" },
                { 32, "Thermistor 1 – Monitor 1" },
                { 33, "Thermistor 1 – Monitor 2" },
                { 34, "Thermistor 1 – Monitor 3" },
                { 35, "Thermistor 1 – Monitor 4" },
                { 36, "Thermistor 1 – Monitor 5" },
                { 37, "Thermistor 2 – Monitor 1" },
                { 38, "Thermistor 2 – Monitor 2" },
                { 39, "Thermistor 2 – Monitor 3" },
                { 40, "Thermistor 2 – Monitor 4" },
                { 41, "Thermistor 2 – Monitor 5" },
                { 42, "Inflow Rate – Monitor 1" },
                { 43, "Inflow Rate – Monitor 2" },
                { 44, "Inflow Rate – Monitor 3" },
                { 45, "Inflow Rate – Monitor 4" },
                { 46, "Inflow Rate – Monitor 5" },
                { 47, "Outflow Rate – Monitor 1" },
                { 48, "Outflow Rate – Monitor 2" },
                { 49, "Outflow Rate – Monitor 3 " },
                { 50, "Outflow Rate – Monitor 4 " },
                { 51, "Outflow Rate – Monitor 5 " },
                { 52, "Current Measurement Fault A" },
                { 53, "Current Measurement Fault B" },
                { 54, "Current Measurement Fault C" },
                { 55, "Voltage Measurement Fault A" },
                { 56, "Voltage Measurement Fault B" },
                { 57, "Voltage Measurement Fault C" },
                { 58, "Current Present When Motor Stopped " },
                { 59, "Real Time Anti Ragging (8251)" },
                { 60, "Average Daily Current Monitor " },
                { 61, "Average Daily Energy Monitor " },
                { 62, "Total Daily Outflow With Motor Running" },
                { 63, "Total Daily Outflow Monitor" },
                { 64, "Total Daily Power Monitor" },
                { 65, "Total Daily Runtime Monitor" },
                { 66, "Real Time Anti Ragging (8258)" },
                { 67, "Emergency Stop Triggered" },
                { 68, "Motor Overtemperature" },
                { 69, "Seal Leak" },
                { 70, "Calendar Event 1" },
                { 71, "Calendar Event 2" },
                { 72, "Calendar Event 3" },
                { 73, "Calendar Event 4" },
                { 74, "Calendar Event 5" },
                { 75, "Calendar Event 6" },
                { 76, "Calendar Event 7" },
                { 77, "Calendar Event 8" },
                { 78, "Calendar Event 9" },
                { 79, "Calendar Event 10" },
                { 80, "Calendar Event 11" },
                { 81, "Calendar Event 12" },
                { 82, "Calendar Event 13" },
                { 83, "Calendar Event 14" },
                { 84, "Calendar Event 15" },
                { 85, "Calendar Event 16" },
                { 86, "Pressure high" },
                { 87, "Pressure low" },
                { 88, "Flowrate high" },
                { 89, "Flowrate low" },
                { 90, "Flowrate high high" },
                { 91, "Flowrate low low" },
                { 92, "Level high high" },
                { 93, "Level high" },
                { 94, "Level low" },
                { 95, "Level low low" }
        };

        /// <summary>
        /// Returns text for one code. A case label, when one exists, decides the result outright,
        /// and only codes with no label reach the default branch, which builds text from the bit
        /// fields. Since the parameter is UInt16 there is no null or negative input, and every path
        /// assigns a non-empty string: each case assigns a literal, and the default branch assigns
        /// either a table name with optional prefix and suffix or the fallback text.
        /// </summary>
        public static string GetTextFromAlarmCode(UInt16 alarmCode)
        {
            // The empty start value is never returned, because every case and both outcomes of the
            // default branch overwrite it before the return.
            string resultStr = string.Empty;
            // A case matches only when all 16 bits agree, slot bits included. For example 8320 =
            // 8192 + 128 has no label, so the default branch decodes it. C# rejects two case
            // labels with the same value, so any new fixed label has to use a code that is not
            // already listed.
            switch (alarmCode)
            {
                // Codes 0 and 1 have none of bits 13 to 15 set. Without these labels the default
                // branch would read them through the table and return "Too Many Cleans Attempted"
                // and "Diagnostic Event 01", each with no suffix.
                case 0:
                    {
                        resultStr = "System power up event";
                    }
                    break;
                // Overrides table key 1 in the same way. The low bits are 1 and the slot field is
                // 0, so without this label the default branch would return "Diagnostic Event 01".
                case 1:
                    {
                        resultStr = "System reset event";
                    }
                    break;
                // Codes 16 to 25 are also flag-free, and these labels replace the table names the
                // default branch would use. Code 16 would otherwise read "Analogue Input 1 –
                // Monitor 1". Flag-free codes 2 to 15 and 26 to 95 have no label, so they come out
                // as the bare table name; for example code 9 gives "Motor Overcurrent".
                case 16:
                    {
                        resultStr = "Clean inhibit activated";
                    }
                    break;
                case 17:
                    {
                        resultStr = "Clean inhibit deactivated";
                    }
                    break;
                // Without this label code 18 would decode through table key 18 as "Analogue Input
                // 1 – Monitor 3". The labels for 18 to 21 use an "APP activated" wording that the
                // table does not contain.
                case 18:
                    {
                        resultStr = "Dry well protection APP activated";
                    }
                    break;
                case 19:
                    {
                        resultStr = "Odour Control APP activated";
                    }
                    break;
                case 20:
                    {
                        resultStr = "Volume Control APP activated";
                    }
                    break;
                case 21:
                    {
                        resultStr = "Wet well clean APP activated";
                    }
                    break;
                case 22:
                    {
                        // Codes 22 and 23 form an on/off pair. Without their labels they would
                        // read "Analogue Input 2 – Monitor 2" and "Analogue Input 2 – Monitor 3"
                        // from the table.
                        resultStr = "Pump Enabled (Pump ON)";
                    }
                    break;
                case 23:
                    {
                        resultStr = "Pump Disabled (Pump OFF)";
                    }
                    break;
                case 24:
                    {
                        // Codes 24 and 25 end the flag-free labels. From code 26 up to 95 the
                        // table names are used unchanged, for example 26 gives "Clean Event
                        // (8218)".
                        resultStr = "Periodic Flush started";
                    }
                    break;
                case 25:
                    {
                        resultStr = "Periodic Auto Reset";
                    }
                    break;
                // Codes 8192 to 8281 have bit 13 set, bits 7 to 12 clear and low bits 0 to 89, one
                // label per table key. The default branch would return "<table name> - Clean" for
                // them; these labels use their own wording. For example, 8192 would otherwise read
                // "Too Many Cleans Attempted - Clean".
                case 8192:
                    {
                        resultStr = "Too Many  Cleans Attempted - Allow Motor To Cool and Attempt Reset";
                    }
                    break;
                // Table key 1 reads "Diagnostic Event 01". This label therefore decides what
                // callers see for 8193, instead of "Diagnostic Event 01 - Clean".
                case 8193:
                    {
                        resultStr = "Clean Event: (Controller)";
                    }
                    break;
                // Here the label is the bare table name. The result is "Current Imbalance", where
                // the default branch would have returned "Current Imbalance - Clean".
                case 8194:
                    {
                        resultStr = "Current Imbalance";
                    }
                    break;
                case 8195:
                    {
                        resultStr = "Dry Running Detected";
                    }
                    break;
                case 8196:
                    {
                        resultStr = "Frequency OOR";
                    }
                    break;
                // The number in this label is the code in hexadecimal: 8197 = 0x2005. Labels for
                // 8205, 16385, 16389, 16397, 32769 and 32781 follow the same pattern, and the
                // table's "Diagnostic Event 01", "05" and "0D" show only the low part in
                // hexadecimal.
                case 8197:
                    {
                        resultStr = "Diagnostic Event 2005";
                    }
                    break;
                case 8198:
                    {
                        resultStr = "Digital Input Triggered Clean";
                    }
                    break;
                // Codes 8198 and 8199 use low bits 6 and 7, whose table names are "Digital Input"
                // and "Modbus Input". The clean labels describe them as triggering a clean.
                case 8199:
                    {
                        resultStr = "Modbus Triggered Clean";
                    }
                    break;
                case 8200:
                    {
                        resultStr = "Modbus Timeout";
                    }
                    break;
                case 8201:
                    {
                        resultStr = "Motor Overcurrent";
                    }
                    break;
                case 8202:
                    {
                        resultStr = "Motor Overload";
                    }
                    break;
                case 8203:
                    {
                        resultStr = "Motor Supply Over Voltage";
                    }
                    break;
                case 8204:
                    {
                        resultStr = "Motor Supply Phase Loss";
                    }
                    break;
                case 8205:
                    {
                        resultStr = "Diagnostic Event 200D";
                    }
                    break;
                // 8205 - 8192 = 13 = 0x0D, matching the "0D" in table key 13.
                case 8206:
                    {
                        resultStr = "Motor Undercurrent";
                    }
                    break;
                case 8207:
                    {
                        resultStr = "Motor Supply Undervoltage";
                    }
                    break;
                // Codes 8208 to 8217 are low bits 16 to 25. There are two analogue inputs with
                // five monitors each: input 1 uses 16 to 20 and input 2 uses 21 to 25, so monitor
                // m of input 2 is code 8212 + m. The labels use an en dash, as the table does, so
                // searches over the returned text must use that character.
                case 8208:
                    {
                        resultStr = "Analogue Input 1 – Monitor 1 Clean Trigger";
                    }
                    break;
                case 8209:
                    {
                        resultStr = "Analogue Input 1 – Monitor 2 Clean Trigger";
                    }
                    break;
                case 8210:
                    {
                        resultStr = "Analogue Input 1 – Monitor 3 Clean Trigger";
                    }
                    break;
                case 8211:
                    {
                        resultStr = "Analogue Input 1 – Monitor 4 Clean Trigger";
                    }
                    break;
                case 8212:
                    {
                        resultStr = "Analogue Input 1 – Monitor 5 Clean Trigger";
                    }
                    break;
                case 8213:
                    {
                        resultStr = "Analogue Input 2 – Monitor 1 Clean Trigger";
                    }
                    break;
                case 8214:
                    {
                        resultStr = "Analogue Input 2 – Monitor 2 Clean Trigger";
                    }
                    break;
                case 8215:
                    {
                        resultStr = "Analogue Input 2 – Monitor 3 Clean Trigger";
                    }
                    break;
                case 8216:
                    {
                        resultStr = "Analogue Input 2 – Monitor 4 Clean Trigger";
                    }
                    break;
                case 8217:
                    {
                        resultStr = "Analogue Input 2 – Monitor 5 Clean Trigger";
                    }
                    break;
                // This label is identical to table key 26. The only effect of the case is that the
                // " - Clean" suffix the default branch would add is left off.
                case 8218:
                    {
                        resultStr = "Clean Event (8218)";
                    }
                    break;
                case 8219:
                    {
                        resultStr = "Temperature Alarm";
                    }
                    break;
                // Low bits 27 and 28 are temperature alarm and trip. These are event sources in
                // the table, separate from the trip flag in bit 15.
                case 8220:
                    {
                        resultStr = "Temperature Trip";
                    }
                    break;
                // Codes 8221 to 8223 are low bits 29 to 31, the three maintenance counters in the
                // table.
                case 8221:
                    {
                        resultStr = "Number of Starts Maintenance Clean";
                    }
                    break;
                case 8222:
                    {
                        resultStr = "Motor Runtime Maintenance Clean";
                    }
                    break;
                case 8223:
                    {
                        resultStr = "Number Of Cleans Maintenance Clean";
                    }
                    break;
                // Codes 8224 to 8233 are low bits 32 to 41, two thermistors with five monitors
                // each. Monitor m of thermistor 1 is 8223 + m and of thermistor 2 is 8228 + m; for
                // example 8231 is thermistor 2, monitor 3.
                case 8224:
                    {
                        resultStr = "Thermistor 1 – Monitor 1 Clean";
                    }
                    break;
                case 8225:
                    {
                        resultStr = "Thermistor 1 – Monitor 2 Clean";
                    }
                    break;
                case 8226:
                    {
                        resultStr = "Thermistor 1 – Monitor 3 Clean";
                    }
                    break;
                case 8227:
                    {
                        resultStr = "Thermistor 1 – Monitor 4 Clean";
                    }
                    break;
                case 8228:
                    {
                        resultStr = "Thermistor 1 – Monitor 5 Clean";
                    }
                    break;
                case 8229:
                    {
                        resultStr = "Thermistor 2 – Monitor 1 Clean";
                    }
                    break;
                case 8230:
                    {
                        resultStr = "Thermistor 2 – Monitor 2 Clean";
                    }
                    break;
                case 8231:
                    {
                        resultStr = "Thermistor 2 – Monitor 3 Clean";
                    }
                    break;
                case 8232:
                    {
                        resultStr = "Thermistor 2 – Monitor 4 Clean";
                    }
                    break;
                case 8233:
                    {
                        resultStr = "Thermistor 2 – Monitor 5 Clean";
                    }
                    break;
                // Codes 8234 to 8243 are low bits 42 to 51. Inflow monitor m is 8233 + m and
                // outflow monitor m is 8238 + m, so 8241 is outflow monitor 3.
                case 8234:
                    {
                        resultStr = "Inflow Rate – Monitor 1 Clean Trigger";
                    }
                    break;
                case 8235:
                    {
                        resultStr = "Inflow Rate – Monitor 2 Clean Trigger";
                    }
                    break;
                case 8236:
                    {
                        resultStr = "Inflow Rate – Monitor 3 Clean Trigger";
                    }
                    break;
                case 8237:
                    {
                        resultStr = "Inflow Rate – Monitor 4 Clean Trigger";
                    }
                    break;
                case 8238:
                    {
                        resultStr = "Inflow Rate – Monitor 5 Clean Trigger";
                    }
                    break;
                case 8239:
                    {
                        resultStr = "Outflow Rate – Monitor 1 Clean Trigger";
                    }
                    break;
                case 8240:
                    {
                        resultStr = "Outflow Rate – Monitor 2 Clean Trigger";
                    }
                    break;
                case 8241:
                    {
                        resultStr = "Outflow Rate – Monitor 3 Clean Trigger";
                    }
                    break;
                case 8242:
                    {
                        resultStr = "Outflow Rate – Monitor 4 Clean Trigger";
                    }
                    break;
                case 8243:
                    {
                        resultStr = "Outflow Rate – Monitor 5 Clean Trigger";
                    }
                    break;
                // Codes 8244 to 8249 are low bits 52 to 57: current faults A, B and C, then
                // voltage faults A, B and C, in the same order as the table.
                case 8244:
                    {
                        resultStr = "Current Measurement Fault A";
                    }
                    break;
                case 8245:
                    {
                        resultStr = "Current Measurement Fault B";
                    }
                    break;
                case 8246:
                    {
                        resultStr = "Current Measurement Fault C";
                    }
                    break;
                case 8247:
                    {
                        resultStr = "Voltage Measurement Fault A";
                    }
                    break;
                case 8248:
                    {
                        resultStr = "Voltage Measurement Fault B";
                    }
                    break;
                case 8249:
                    {
                        resultStr = "Voltage Measurement Fault C";
                    }
                    break;
                case 8250:
                    {
                        resultStr = "Current Present When Motor Stopped";
                    }
                    break;
                // The bracketed number in this label is the case's own code. The second
                // anti-ragging source at 8258 is labelled the same way, so the two stay
                // distinguishable in text.
                case 8251:
                    {
                        resultStr = "Real Time Anti Ragging Clean (8251)";
                    }
                    break;
                // Codes 8252 to 8257 are low bits 60 to 65, the daily monitors. The table names of
                // keys 60 to 65 are what the default branch would use for these low bits under
                // other flags or slots.
                case 8252:
                    {
                        resultStr = "Average Daily Current Monitor Clean";
                    }
                    break;
                case 8253:
                    {
                        resultStr = "Average Daily Energy Monitor Clean";
                    }
                    break;
                case 8254:
                    {
                        resultStr = "Total Daily Outflow With Motor Running Clean";
                    }
                    break;
                case 8255:
                    {
                        resultStr = "Total Daily Outflow Monitor Clean";
                    }
                    break;
                case 8256:
                    {
                        resultStr = "Power Daily Log Monitor Clean";
                    }
                    break;
                case 8257:
                    {
                        resultStr = "Runtime Daily Log Monitor Clean";
                    }
                    break;
                case 8258:
                    {
                        resultStr = "Real Time Anti Ragging Clean (8258)";
                    }
                    break;
                // Codes 8259 to 8261 are low bits 67 to 69: emergency stop, motor overtemperature
                // and seal leak.
                case 8259:
                    {
                        resultStr = "E-Stop Triggered Clean";
                    }
                    break;
                case 8260:
                    {
                        resultStr = "Motor Overtemperature Clean";
                    }
                    break;
                case 8261:
                    {
                        resultStr = "Seal Leak Clean";
                    }
                    break;
                // Codes 8262 to 8277 are low bits 70 to 85, sixteen calendar events. Event k is
                // code 8261 + k, so event 10 is 8271.
                case 8262:
                    {
                        resultStr = "Calendar Event 1 Clean";
                    }
                    break;
                case 8263:
                    {
                        resultStr = "Calendar Event 2 Clean";
                    }
                    break;
                case 8264:
                    {
                        resultStr = "Calendar Event 3 Clean";
                    }
                    break;
                case 8265:
                    {
                        resultStr = "Calendar Event 4 Clean";
                    }
                    break;
                case 8266:
                    {
                        resultStr = "Calendar Event 5 Clean";
                    }
                    break;
                case 8267:
                    {
                        resultStr = "Calendar Event 6 Clean";
                    }
                    break;
                case 8268:
                    {
                        resultStr = "Calendar Event 7 Clean";
                    }
                    break;
                case 8269:
                    {
                        resultStr = "Calendar Event 8 Clean";
                    }
                    break;
                case 8270:
                    {
                        resultStr = "Calendar Event 9 Clean";
                    }
                    break;
                case 8271:
                    {
                        resultStr = "Calendar Event 10 Clean";
                    }
                    break;
                case 8272:
                    {
                        resultStr = "Calendar Event 11 Clean";
                    }
                    break;
                case 8273:
                    {
                        resultStr = "Calendar Event 12 Clean";
                    }
                    break;
                case 8274:
                    {
                        resultStr = "Calendar Event 13 Clean";
                    }
                    break;
                case 8275:
                    {
                        resultStr = "Calendar Event 14 Clean";
                    }
                    break;
                case 8276:
                    {
                        resultStr = "Calendar Event 15 Clean";
                    }
                    break;
                case 8277:
                    {
                        resultStr = "Calendar Event 16 Clean";
                    }
                    break;
                // The clean labels stop at 8281, which is low bits 89. The table continues to 95,
                // so codes 8282 to 8287 reach the default branch: 8282 has low bits 90 and gives
                // "Flowrate high high - Clean", and 8287 gives "Level low low - Clean".
                case 8278:
                    {
                        resultStr = "Pressure high - Clean";
                    }
                    break;
                case 8279:
                    {
                        resultStr = "Pressure low - Clean";
                    }
                    break;
                case 8280:
                    {
                        resultStr = "Flowrate high - Clean";
                    }
                    break;
                case 8281:
                    {
                        resultStr = "Flowrate low - Clean";
                    }
                    break;
                // Codes 16384 to 16479 have bit 14 set and low bits 0 to 95, one label for each
                // table key. The default branch would return "<table name> - Alarm". Many labels
                // here already end that way, while others reword; for example 16384 would
                // otherwise read "Too Many Cleans Attempted - Alarm".
                case 16384:
                    {
                        resultStr = "Too Many Cleans Attempted Motor Still Operational";
                    }
                    break;
                case 16385:
                    {
                        resultStr = "Diagnostic Event 4001 - Alarm";
                    }
                    break;
                case 16386:
                    {
                        resultStr = "Current Imbalance - Alarm";
                    }
                    break;
                case 16387:
                    {
                        resultStr = "Dry Running Detected Alarm";
                    }
                    break;
                // 16388 - 16384 = 4, table key "Frequency OOR", so this label equals what the
                // default branch would build.
                case 16388:
                    {
                        resultStr = "Frequency OOR - Alarm";
                    }
                    break;
                case 16389:
                    {
                        resultStr = "Diagnostic Event 4005 - Alarm";
                    }
                    break;
                case 16390:
                    {
                        resultStr = "Digital Input - Alarm";
                    }
                    break;
                case 16391:
                    {
                        resultStr = "Modbus Input - Alarm";
                    }
                    break;
                case 16392:
                    {
                        resultStr = "Modbus Timeout - Alarm";
                    }
                    break;
                case 16393:
                    {
                        resultStr = "Motor Overcurrent - Alarm";
                    }
                    break;
                case 16394:
                    {
                        resultStr = "Motor Overload - Alarm";
                    }
                    break;
                case 16395:
                    {
                        resultStr = "Motor Supply Over Voltage - Alarm";
                    }
                    break;
                case 16396:
                    {
                        resultStr = "Motor Supply Phase Loss - Alarm";
                    }
                    break;
                case 16397:
                    {
                        resultStr = "Diagnostic Event 400D - Alarm";
                    }
                    break;
                // Low bits 14, "Motor Undercurrent". The alarm and trip forms add the flag suffix
                // that the clean label at 8206 leaves out.
                case 16398:
                    {
                        resultStr = "Motor Undercurrent - Alarm";
                    }
                    break;
                case 16399:
                    {
                        resultStr = "Supply Undervoltage - Alarm";
                    }
                    break;
                // Codes 16400 to 16409 are low bits 16 to 25, the analogue monitors with an alarm
                // suffix. Monitor m of input 1 is 16399 + m.
                case 16400:
                    {
                        resultStr = "Analogue Input 1 – Monitor 1 - Alarm";
                    }
                    break;
                case 16401:
                    {
                        resultStr = "Analogue Input 1 – Monitor 2 - Alarm";
                    }
                    break;
                case 16402:
                    {
                        resultStr = "Analogue Input 1 – Monitor 3 - Alarm";
                    }
                    break;
                case 16403:
                    {
                        resultStr = "Analogue Input 1 – Monitor 4 - Alarm";
                    }
                    break;
                case 16404:
                    {
                        resultStr = "Analogue Input 1 – Monitor 5 - Alarm";
                    }
                    break;
                case 16405:
                    {
                        resultStr = "Analogue Input 2 – Monitor 1 - Alarm";
                    }
                    break;
                case 16406:
                    {
                        resultStr = "Analogue Input 2 – Monitor 2 - Alarm";
                    }
                    break;
                case 16407:
                    {
                        resultStr = "Analogue Input 2 – Monitor 3 - Alarm";
                    }
                    break;
                case 16408:
                    {
                        resultStr = "Analogue Input 2 – Monitor 4 - Alarm";
                    }
                    break;
                case 16409:
                    {
                        resultStr = "Analogue Input 2 – Monitor 5 - Alarm";
                    }
                    break;
                // Low bits 26. This label uses the same text as case 8218 and table key 26, with
                // no suffix.
                case 16410:
                    {
                        resultStr = "Clean Event (8218)";
                    }
                    break;
                case 16411:
                    {
                        resultStr = "Temperature - Alarm";
                    }
                    break;
                case 16412:
                    {
                        resultStr = "Temperature Trip - Alarm";
                    }
                    break;
                // Codes 16413 to 16415 are low bits 29 to 31, the maintenance counters with the
                // alarm suffix.
                case 16413:
                    {
                        resultStr = "Total Number Of Starts Maintenance - Alarm";
                    }
                    break;
                case 16414:
                    {
                        resultStr = "Total Motor Runtime Maintenance - Alarm";
                    }
                    break;
                case 16415:
                    {
                        resultStr = "Total Number Of Cleans Maintenance - Alarm";
                    }
                    break;
                // Codes 16416 to 16425 are low bits 32 to 41. Thermistor 1 monitor m is 16415 + m,
                // and thermistor 2 monitor m is 16420 + m.
                case 16416:
                    {
                        resultStr = "Thermistor 1 – Monitor 1 - Alarm";
                    }
                    break;
                case 16417:
                    {
                        resultStr = "Thermistor 1 – Monitor 2 - Alarm";
                    }
                    break;
                case 16418:
                    {
                        resultStr = "Thermistor 1 – Monitor 3 - Alarm";
                    }
                    break;
                case 16419:
                    {
                        resultStr = "Thermistor 1 – Monitor 4 - Alarm";
                    }
                    break;
                case 16420:
                    {
                        resultStr = "Thermistor 1 – Monitor 5 - Alarm";
                    }
                    break;
                case 16421:
                    {
                        resultStr = "Thermistor 2 – Monitor 1 - Alarm";
                    }
                    break;
                case 16422:
                    {
                        resultStr = "Thermistor 2 – Monitor 2 - Alarm";
                    }
                    break;
                case 16423:
                    {
                        resultStr = "Thermistor 2 – Monitor 3 - Alarm";
                    }
                    break;
                case 16424:
                    {
                        resultStr = "Thermistor 2 – Monitor 4 - Alarm";
                    }
                    break;
                case 16425:
                    {
                        resultStr = "Thermistor 2 – Monitor 5 - Alarm";
                    }
                    break;
                // Codes 16426 to 16435 are low bits 42 to 51. Inflow monitor m is 16425 + m and
                // outflow monitor m is 16430 + m.
                case 16426:
                    {
                        resultStr = "Inflow Rate – Monitor 1 - Alarm";
                    }
                    break;
                case 16427:
                    {
                        resultStr = "Inflow Rate – Monitor 2 - Alarm";
                    }
                    break;
                case 16428:
                    {
                        resultStr = "Inflow Rate – Monitor 3 - Alarm";
                    }
                    break;
                case 16429:
                    {
                        resultStr = "Inflow Rate – Monitor 4 - Alarm";
                    }
                    break;
                case 16430:
                    {
                        resultStr = "Inflow Rate – Monitor 5 - Alarm";
                    }
                    break;
                case 16431:
                    {
                        resultStr = "Outflow Rate – Monitor 1 - Alarm";
                    }
                    break;
                case 16432:
                    {
                        resultStr = "Outflow Rate – Monitor 2 - Alarm";
                    }
                    break;
                case 16433:
                    {
                        resultStr = "Outflow Rate – Monitor 3 - Alarm";
                    }
                    break;
                case 16434:
                    {
                        resultStr = "Outflow Rate – Monitor 4 - Alarm";
                    }
                    break;
                case 16435:
                    {
                        resultStr = "Outflow Rate – Monitor 5 - Alarm";
                    }
                    break;
                // Codes 16436 to 16441 are low bits 52 to 57, the measurement faults. These labels
                // carry no " - Alarm" suffix.
                case 16436:
                    {
                        resultStr = "Current Measurement Fault A";
                    }
                    break;
                case 16437:
                    {
                        resultStr = "Current Measurement Fault B";
                    }
                    break;
                case 16438:
                    {
                        resultStr = "Current Measurement Fault C";
                    }
                    break;
                case 16439:
                    {
                        resultStr = "Voltage Measurement Fault A";
                    }
                    break;
                case 16440:
                    {
                        resultStr = "Voltage Measurement Fault B";
                    }
                    break;
                case 16441:
                    {
                        resultStr = "Voltage Measurement Fault C";
                    }
                    break;
                case 16442:
                    {
                        resultStr = "Current Present When Motor Stopped - Alarm";
                    }
                    break;
                case 16443:
                    {
                        resultStr = "Real Time Anti Ragging Clean (8251)";
                    }
                    break;
                // Codes 16444 to 16449 are low bits 60 to 65, the daily monitors with the alarm
                // suffix.
                case 16444:
                    {
                        resultStr = "Average Daily Current Monitor - Alarm";
                    }
                    break;
                case 16445:
                    {
                        resultStr = "Average Daily Energy Monitor - Alarm";
                    }
                    break;
                case 16446:
                    {
                        resultStr = "Total Daily Outflow With Motor Running - Alarm";
                    }
                    break;
                case 16447:
                    {
                        resultStr = "Total Daily Outflow Monitor - Alarm";
                    }
                    break;
                case 16448:
                    {
                        resultStr = "Total Daily Power Monitor - Alarm";
                    }
                    break;
                case 16449:
                    {
                        resultStr = "Total Daily Runtime Monitor - Alarm";
                    }
                    break;
                case 16450:
                    {
                        resultStr = "Real Time Anti Ragging Clean (8258)";
                    }
                    break;
                case 16451:
                    {
                        resultStr = "Emergency Stop Triggered - Alarm";
                    }
                    break;
                case 16452:
                    {
                        resultStr = "Motor Overtemperature - Alarm";
                    }
                    break;
                case 16453:
                    {
                        resultStr = "Seal Leak - Alarm";
                    }
                    break;
                // Codes 16454 to 16469 are low bits 70 to 85. Calendar event k is 16453 + k, so
                // event 16 is 16469.
                case 16454:
                    {
                        resultStr = "Calendar Event 1 - Alarm";
                    }
                    break;
                case 16455:
                    {
                        resultStr = "Calendar Event 2 - Alarm";
                    }
                    break;
                case 16456:
                    {
                        resultStr = "Calendar Event 3 - Alarm";
                    }
                    break;
                case 16457:
                    {
                        resultStr = "Calendar Event 4 - Alarm";
                    }
                    break;
                case 16458:
                    {
                        resultStr = "Calendar Event 5 - Alarm";
                    }
                    break;
                case 16459:
                    {
                        resultStr = "Calendar Event 6 - Alarm";
                    }
                    break;
                case 16460:
                    {
                        resultStr = "Calendar Event 7 - Alarm";
                    }
                    break;
                case 16461:
                    {
                        resultStr = "Calendar Event 8 - Alarm";
                    }
                    break;
                case 16462:
                    {
                        resultStr = "Calendar Event 9 - Alarm";
                    }
                    break;
                case 16463:
                    {
                        resultStr = "Calendar Event 10 - Alarm";
                    }
                    break;
                case 16464:
                    {
                        resultStr = "Calendar Event 11 - Alarm";
                    }
                    break;
                case 16465:
                    {
                        resultStr = "Calendar Event 12 - Alarm";
                    }
                    break;
                case 16466:
                    {
                        resultStr = "Calendar Event 13 - Alarm";
                    }
                    break;
                case 16467:
                    {
                        resultStr = "Calendar Event 14 - Alarm";
                    }
                    break;
                case 16468:
                    {
                        resultStr = "Calendar Event 15 - Alarm";
                    }
                    break;
                case 16469:
                    {
                        resultStr = "Calendar Event 16 - Alarm";
                    }
                    break;
                // Codes 16470 to 16479 are low bits 86 to 95, the last table keys. Every table key
                // has an alarm label, so alarm codes with no slot bits never reach the default
                // branch. Codes such as 16480 (low bits 96) do reach it and end in the fallback
                // text.
                case 16470:
                    {
                        resultStr = "Pressure high - Alarm";
                    }
                    break;
                case 16471:
                    {
                        resultStr = "Pressure low - Alarm";
                    }
                    break;
                case 16472:
                    {
                        resultStr = "Flowrate high - Alarm";
                    }
                    break;
                case 16473:
                    {
                        resultStr = "Flowrate low - Alarm";
                    }
                    break;
                case 16474:
                    {
                        resultStr = "Flowrate high high - Alarm";
                    }
                    break;
                case 16475:
                    {
                        resultStr = "Flowrate low low - Alarm";
                    }
                    break;
                case 16476:
                    {
                        resultStr = "Level high high - Alarm";
                    }
                    break;
                case 16477:
                    {
                        resultStr = "Level high - Alarm";
                    }
                    break;
                case 16478:
                    {
                        resultStr = "Level low - Alarm";
                    }
                    break;
                case 16479:
                    {
                        resultStr = "Level low low - Alarm";
                    }
                    break;
                // Codes 32768 to 32863 have bit 15 set and low bits 0 to 95. The default branch
                // would return "<table name> - Trip". For example, 32768 would otherwise read "Too
                // Many Cleans Attempted - Trip".
                case 32768:
                    {
                        resultStr = "Too Many Cleans Attempted - Allow Motor To Cool and Attempt Reset";
                    }
                    break;
                case 32769:
                    {
                        resultStr = "Diagnostic Event 8001 - Trip";
                    }
                    break;
                case 32770:
                    {
                        resultStr = "Current Imbalance - Trip";
                    }
                    break;
                case 32771:
                    {
                        resultStr = "Dry Running Detected - Trip";
                    }
                    break;
                case 32772:
                    {
                        resultStr = "Frequency OOR - Trip";
                    }
                    break;
                // No label exists for 32773, between this case and the previous one. That code
                // reaches the default branch: bit 15 gives " - Trip", low bits 5 select
                // "Diagnostic Event 05", and bits 7 to 12 are 0, so the result is "Diagnostic
                // Event 05 - Trip".
                case 32774:
                    {
                        resultStr = "Digital Input - Trip";
                    }
                    break;
                case 32775:
                    {
                        resultStr = "Modbus Input - Trip";
                    }
                    break;
                case 32776:
                    {
                        resultStr = "Modbus Timeout Trip";
                    }
                    break;
                case 32777:
                    {
                        resultStr = "Motor Overcurrent - Trip";
                    }
                    break;
                case 32778:
                    {
                        resultStr = "Motor Overload - Trip";
                    }
                    break;
                case 32779:
                    {
                        resultStr = "Motor Supply Over Voltage - Trip";
                    }
                    break;
                case 32780:
                    {
                        resultStr = "Motor Supply Phase Loss - Trip";
                    }
                    break;
                // 32781 = 0x800D; low bits 13 match table key "Diagnostic Event 0D".
                case 32781:
                    {
                        resultStr = "Diagnostic Event 800D - Trip";
                    }
                    break;
                case 32782:
                    {
                        resultStr = "Motor Undercurrent - Trip";
                    }
                    break;
                case 32783:
                    {
                        resultStr = "Motor Supply Undervoltage - Trip";
                    }
                    break;
                // Codes 32784 to 32793 are low bits 16 to 25, the analogue monitors with the trip
                // suffix. Monitor m of input 2 is 32788 + m.
                case 32784:
                    {
                        resultStr = "Analogue Input 1 – Monitor 1 - Trip";
                    }
                    break;
                case 32785:
                    {
                        resultStr = "Analogue Input 1 – Monitor 2 - Trip";
                    }
                    break;
                case 32786:
                    {
                        resultStr = "Analogue Input 1 – Monitor 3 - Trip";
                    }
                    break;
                case 32787:
                    {
                        resultStr = "Analogue Input 1 – Monitor 4 - Trip";
                    }
                    break;
                case 32788:
                    {
                        resultStr = "Analogue Input 1 – Monitor 5 - Trip";
                    }
                    break;
                case 32789:
                    {
                        resultStr = "Analogue Input 2 – Monitor 1 - Trip";
                    }
                    break;
                case 32790:
                    {
                        resultStr = "Analogue Input 2 – Monitor 2 - Trip";
                    }
                    break;
                case 32791:
                    {
                        resultStr = "Analogue Input 2 – Monitor 3 - Trip";
                    }
                    break;
                case 32792:
                    {
                        resultStr = "Analogue Input 2 – Monitor 4 - Trip";
                    }
                    break;
                case 32793:
                    {
                        resultStr = "Analogue Input 2 – Monitor 5 - Trip";
                    }
                    break;
                case 32794:
                    {
                        resultStr = "Clean Event (8218)";
                    }
                    break;
                // Low bits 27 and 28 are the temperature alarm and temperature trip sources, here
                // combined with the trip flag of bit 15.
                case 32795:
                    {
                        resultStr = "Temperature Alarm - Trip";
                    }
                    break;
                case 32796:
                    {
                        resultStr = "Temperature - Trip";
                    }
                    break;
                case 32797:
                    {
                        resultStr = "Total Number Of Starts Maintenance - Trip";
                    }
                    break;
                case 32798:
                    {
                        resultStr = "Total Motor Runtime Maintenance - Trip";
                    }
                    break;
                case 32799:
                    {
                        resultStr = "Total Number Of Cleans Maintenance - Trip";
                    }
                    break;
                // Codes 32800 to 32809 are low bits 32 to 41. Thermistor 1 monitor m is 32799 + m.
                case 32800:
                    {
                        resultStr = "Thermistor 1 – Monitor 1 - Trip";
                    }
                    break;
                case 32801:
                    {
                        resultStr = "Thermistor 1 – Monitor 2 - Trip";
                    }
                    break;
                case 32802:
                    {
                        resultStr = "Thermistor 1 – Monitor 3 - Trip";
                    }
                    break;
                case 32803:
                    {
                        resultStr = "Thermistor 1 – Monitor 4 - Trip";
                    }
                    break;
                case 32804:
                    {
                        resultStr = "Thermistor 1 – Monitor 5 - Trip";
                    }
                    break;
                case 32805:
                    {
                        resultStr = "Thermistor 2 – Monitor 1 - Trip";
                    }
                    break;
                case 32806:
                    {
                        resultStr = "Thermistor 2 – Monitor 2 - Trip";
                    }
                    break;
                case 32807:
                    {
                        resultStr = "Thermistor 2 – Monitor 3 - Trip";
                    }
                    break;
                case 32808:
                    {
                        resultStr = "Thermistor 2 – Monitor 4 - Trip";
                    }
                    break;
                case 32809:
                    {
                        resultStr = "Thermistor 2 – Monitor 5 - Trip";
                    }
                    break;
                // Codes 32810 to 32819 are low bits 42 to 51. Inflow monitor m is 32809 + m and
                // outflow monitor m is 32814 + m.
                case 32810:
                    {
                        resultStr = "Inflow Rate – Monitor 1 - Trip";
                    }
                    break;
                case 32811:
                    {
                        resultStr = "Inflow Rate – Monitor 2 - Trip";
                    }
                    break;
                case 32812:
                    {
                        resultStr = "Inflow Rate – Monitor 3 - Trip";
                    }
                    break;
                case 32813:
                    {
                        resultStr = "Inflow Rate – Monitor 4 - Trip";
                    }
                    break;
                case 32814:
                    {
                        resultStr = "Inflow Rate – Monitor 5 - Trip";
                    }
                    break;
                case 32815:
                    {
                        resultStr = "Outflow Rate – Monitor 1 - Trip";
                    }
                    break;
                case 32816:
                    {
                        resultStr = "Outflow Rate – Monitor 2 - Trip";
                    }
                    break;
                case 32817:
                    {
                        resultStr = "Outflow Rate – Monitor 3 - Trip";
                    }
                    break;
                case 32818:
                    {
                        resultStr = "Outflow Rate – Monitor 4 - Trip";
                    }
                    break;
                case 32819:
                    {
                        resultStr = "Outflow Rate – Monitor 5 - Trip";
                    }
                    break;
                // Codes 32820 to 32825 are low bits 52 to 57. Unlike the alarm forms, these labels
                // include the " - Trip" suffix.
                case 32820:
                    {
                        resultStr = "Current Measurement Fault A - Trip";
                    }
                    break;
                case 32821:
                    {
                        resultStr = "Current Measurement Fault B - Trip";
                    }
                    break;
                case 32822:
                    {
                        resultStr = "Current Measurement Fault C - Trip";
                    }
                    break;
                case 32823:
                    {
                        resultStr = "Voltage Measurement Fault A - Trip";
                    }
                    break;
                case 32824:
                    {
                        resultStr = "Voltage Measurement Fault B - Trip";
                    }
                    break;
                case 32825:
                    {
                        resultStr = "Voltage Measurement Fault C - Trip";
                    }
                    break;
                case 32826:
                    {
                        resultStr = "Current Present When Motor Stopped - Trip";
                    }
                    break;
                case 32827:
                    {
                        resultStr = "Real Time Anti Ragging Clean (8251)";
                    }
                    break;
                // Codes 32828 to 32833 are low bits 60 to 65, the daily monitors with the trip
                // suffix.
                case 32828:
                    {
                        resultStr = "Average Daily Current Monitor - Trip";
                    }
                    break;
                case 32829:
                    {
                        resultStr = "Average Daily Energy Monitor - Trip";
                    }
                    break;
                case 32830:
                    {
                        resultStr = "Total Daily Outflow With Motor Running - Trip";
                    }
                    break;
                case 32831:
                    {
                        resultStr = "Total Daily Outflow Monitor - Trip";
                    }
                    break;
                case 32832:
                    {
                        resultStr = "Total Daily Power Monitor - Trip";
                    }
                    break;
                case 32833:
                    {
                        resultStr = "Total Daily Runtime Monitor - Trip";
                    }
                    break;
                case 32834:
                    {
                        resultStr = "Real Time Anti Ragging Clean (8258)";
                    }
                    break;
                case 32835:
                    {
                        resultStr = "Emergency Stop Triggered - Trip";
                    }
                    break;
                case 32836:
                    {
                        resultStr = "Motor Overtemperature - Trip";
                    }
                    break;
                case 32837:
                    {
                        resultStr = "Seal Leak - Trip";
                    }
                    break;
                // Codes 32838 to 32853 are low bits 70 to 85. Calendar event k is 32837 + k, so
                // event 1 is 32838.
                case 32838:
                    {
                        resultStr = "Calendar Event 1 - Trip";
                    }
                    break;
                case 32839:
                    {
                        resultStr = "Calendar Event 2 - Trip";
                    }
                    break;
                case 32840:
                    {
                        resultStr = "Calendar Event 3 - Trip";
                    }
                    break;
                case 32841:
                    {
                        resultStr = "Calendar Event 4 - Trip";
                    }
                    break;
                case 32842:
                    {
                        resultStr = "Calendar Event 5 - Trip";
                    }
                    break;
                case 32843:
                    {
                        resultStr = "Calendar Event 6 - Trip";
                    }
                    break;
                case 32844:
                    {
                        resultStr = "Calendar Event 7 - Trip";
                    }
                    break;
                case 32845:
                    {
                        resultStr = "Calendar Event 8 - Trip";
                    }
                    break;
                case 32846:
                    {
                        resultStr = "Calendar Event 9 - Trip";
                    }
                    break;
                case 32847:
                    {
                        resultStr = "Calendar Event 10 - Trip";
                    }
                    break;
                case 32848:
                    {
                        resultStr = "Calendar Event 11 - Trip";
                    }
                    break;
                case 32849:
                    {
                        resultStr = "Calendar Event 12 - Trip";
                    }
                    break;
                case 32850:
                    {
                        resultStr = "Calendar Event 13 - Trip";
                    }
                    break;
                case 32851:
                    {
                        resultStr = "Calendar Event 14 - Trip";
                    }
                    break;
                case 32852:
                    {
                        resultStr = "Calendar Event 15 - Trip";
                    }
                    break;
                case 32853:
                    {
                        resultStr = "Calendar Event 16 - Trip";
                    }
                    break;
                // Codes 32854 to 32863 are low bits 86 to 95. 32863 = 32768 + 95 is the last
                // labelled code, and codes above it with no higher flag, such as 32864 (low bits
                // 96), fall back to "Diagnostic Alarm : 32864".
                case 32854:
                    {
                        resultStr = "Pressure high - Trip";
                    }
                    break;
                case 32855:
                    {
                        resultStr = "Pressure low - Trip";
                    }
                    break;
                case 32856:
                    {
                        resultStr = "Flowrate high - Trip";
                    }
                    break;
                case 32857:
                    {
                        resultStr = "Flowrate low - Trip";
                    }
                    break;
                case 32858:
                    {
                        resultStr = "Flowrate high high - Trip";
                    }
                    break;
                case 32859:
                    {
                        resultStr = "Flowrate low low - Trip";
                    }
                    break;
                case 32860:
                    {
                        resultStr = "Level high high - Trip";
                    }
                    break;
                case 32861:
                    {
                        resultStr = "Level high - Trip";
                    }
                    break;
                case 32862:
                    {
                        resultStr = "Level low - Trip";
                    }
                    break;
                case 32863:
                    {
                        resultStr = "Level low low - Trip";
                    }
                    break;
                // Every code without a label reaches this branch. Whenever the code can't be
                // described, the try block throws, and the catch below turns that into the
                // fallback text. As a result this branch always assigns resultStr and no exception
                // leaves the method.
                default:
                    {
                        string eventStr = string.Empty;

                        try
                        {

                            // Stays empty when none of bits 13 to 15 is set, so a flag-free code
                            // gives a bare event name; for example code 2 gives "Current
                            // Imbalance".
                            string alarmTypeStr = string.Empty;

                            // Each test is true only when that single bit is set, whatever the
                            // other bits hold. For example, 40960 = 32768 + 8192 sets both isTrip
                            // and isClean.
                            bool isTrip = (alarmCode & 32768) == 32768 ? true : false;
                            bool isAlarm = (alarmCode & 16384) == 16384 ? true : false;
                            bool isClean = (alarmCode & 8192) == 8192 ? true : false;

                            // These checks reject any code that sets two or more flag bits. A code
                            // with all three set is caught by the first check. For example, 49152
                            // sets bits 15 and 14 and returns "Diagnostic Alarm : 49152".
                            if (isTrip == true && isAlarm == true)
                            {
                                // A plain Exception is enough here, because the catch below
                                // ignores its type and message and only switches to the fallback
                                // text.
                                throw new Exception();
                            }
                            else if (isTrip == true && isClean == true)
                            {
                                throw new Exception();
                            }
                            else if (isAlarm == true && isClean == true)
                            {
                                throw new Exception();
                            }

                            // The checks above have thrown whenever two flags are set, so at most
                            // one of these three ifs runs and their order does not affect the
                            // suffix.
                            if (isTrip == true)
                            {
                                alarmTypeStr = " - Trip";
                            }
                            if (isAlarm == true)
                            {
                                alarmTypeStr = " - Alarm";
                            }
                            if (isClean == true)
                            {
                                alarmTypeStr = " - Clean";
                            }

                            // Keeps bits 0 to 6, a value from 0 to 127, with the slot and flag
                            // bits masked off. For example, 8578 = 8192 + 384 + 2 gives 2.
                            int eventSourceCode = (alarmCode & 127);

                            string eventSource = string.Empty;

                            // A key the table lacks throws into the fallback. Code 100 has low
                            // bits 100 and no flags, so it returns "Diagnostic Alarm : 100".
                            if (EventSourceCollection.ContainsKey(eventSourceCode) == true)
                            {
                                eventSource = EventSourceCollection[eventSourceCode];
                            }
                            else
                            {
                                // Reached only for low bits 96 to 127, because keys 0 to 95 are
                                // all present.
                                throw new Exception();
                            }


                            // 8064 keeps bits 7 to 12, and the shift brings them down to a value
                            // from 0 to 63. For 8578, 8578 & 8064 = 384, and 384 >> 7 = 3.
                            int dynamicTorqueMonitoringSlot = (alarmCode & 8064);
                            dynamicTorqueMonitoringSlot = dynamicTorqueMonitoringSlot >> 7;

                            string dynamicTorqueMonitoringSlotStr = string.Empty;

                            // Field value 0 adds no prefix and value 1 names the selective
                            // setpoint. Values 2 to 63 name a torque slot from 1 to 62.
                            if (dynamicTorqueMonitoringSlot == 0)
                            {
                                dynamicTorqueMonitoringSlotStr = string.Empty;
                            }
                            else if (dynamicTorqueMonitoringSlot == 1)
                            {
                                dynamicTorqueMonitoringSlotStr = "Selective Setpoint";
                            }
                            else
                            {
                                // Field value 1 is already used by the selective setpoint, so slot
                                // numbers start at 1 from field value 2. 8578 has field 3 and
                                // reads "Dynamic torque monitoring slot 2. Current Imbalance -
                                // Clean".
                                dynamicTorqueMonitoringSlot -= 1;
                                dynamicTorqueMonitoringSlotStr = "Dynamic torque monitoring slot " + dynamicTorqueMonitoringSlot.ToString();
                            }

                            // Prefix and event name are joined with ". " only when a prefix
                            // exists. For example, 8329 = 8192 + 128 + 9 has field 1 and gives
                            // "Selective Setpoint. Motor Overcurrent - Clean".
                            if (dynamicTorqueMonitoringSlotStr.Length > 0)
                            {
                                resultStr = dynamicTorqueMonitoringSlotStr + ". " + eventSource + alarmTypeStr;
                            }
                            else
                            {
                                // No prefix: 8282 gives "Flowrate high high - Clean", and a
                                // flag-free code such as 26 gives "Clean Event (8218)" with
                                // nothing appended.
                                resultStr = eventSource + alarmTypeStr;
                            }

                        }
                        catch (Exception)
                        {
                            // Fallback for rejected codes, those with two or more flag bits or
                            // with low bits that have no table entry. The number is the decimal
                            // code, so 49152 prints as 49152 and not in hexadecimal.
                            resultStr = "Diagnostic Alarm : " + alarmCode.ToString();
                        }




                    }
                    break;
            }

            // Every case and both outcomes of the default branch have assigned resultStr by this
            // point.
            return resultStr;
        }

        /// <summary>
        /// Returns "Diagnostic Alarm : " followed by the code in decimal, so 8192 gives "Diagnostic
        /// Alarm : 8192". Inside the try it tests the same three flag bits as GetTextFromAlarmCode
        /// and picks one of TRIP_TEXT, ALARM_TEXT or CLEAN_CYCLE_TEXT into a local.
        /// </summary>
        public static string GetTextFromAlarmCode2(UInt16 alarmCode)
        {
            // The text is set before the try, so it is already defined when any check inside
            // throws.
            string resultStr = "Diagnostic Alarm : " + alarmCode.ToString();

            try
            {
                string str = string.Empty;

                // Bit 15 is kept as 0 or 1, not a bool, and the checks below combine it with the
                // other flags through integer &.
                int first = (alarmCode & 32768) == 32768 ? 1 : 0;
                bool second = (alarmCode & 16384) == 16384 ? true : false;
                bool third = (alarmCode & 8192) == 8192 ? true : false;

                // second is turned into 0 or 1 and ANDed with first. The result is non-zero only
                // when bits 15 and 14 are both set; for 49152 that is 1 & 1 = 1, so it throws.
                if ((first & (second == true ? 1 : 0)) != 0)
                {
                    throw new Exception();
                }

                // Same test for bits 15 and 13. 40960 = 32768 + 8192 throws here.
                if ((first & (third == true ? 1 : 0)) != 0)
                {
                    throw new Exception();
                }

                // Bits 14 and 13 together, for example 24576 = 16384 + 8192, throw. After the
                // three checks at most one flag holds, so at most one of the assignments below
                // runs.
                if (second == true && third == true)
                {
                    throw new Exception();
                }



                // Bit 15 selects " trip", bit 14 selects " alarm" and bit 13 selects " clean cycle
                // event", read from the public fields at call time. A code with none of the three
                // leaves the local empty.
                if (first != 0)
                {
                    str = TRIP_TEXT;
                }
                if (second == true)
                {
                    str = ALARM_TEXT;
                }
                if (third == true)
                {
                    str = CLEAN_CYCLE_TEXT;
                }
            }
            catch (Exception)
            {

            }

            // This returns the text built before the try, for any code and whichever branch ran
            // inside it.
            return resultStr;
        }
    }
}
