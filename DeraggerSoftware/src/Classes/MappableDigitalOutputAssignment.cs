/*
 * Holds one assignment value for each of 110 mappable digital outputs and eight rising-edge and
 * falling-edge delay values, each paired with a Default property of the same name.
 * LoadSessionDataFromDeragger reads device registers through SessionData.GetRegisterValue.
 * Registers 1500 to 1599 feed outputs 1 to 100 on every call, registers 1600 to 1609 feed outputs
 * 101 to 110 only from firmware 2.5.8, and registers 20004 to 20019 feed the delays only from
 * firmware 2.6.0. CopyValuesToDefaults then copies the live values held by the instance it runs on
 * into the matching Default properties. The output defaults are marked XmlIgnore, so XML
 * serialization carries the live output assignments but not those defaults. Both methods end in a
 * catch-all, so no exception reaches the caller.
 */
using System;


namespace DeraggerSoftware.Classes
{
    /// <summary>
    /// Plain settings container with no validation. Every value is a public read-write int, so any
    /// int, including negatives, can be stored directly. Values written by
    /// LoadSessionDataFromDeragger come from ushort registers and so fall in 0 to 65535. No member
    /// keeps the live values and the defaults in step except an explicit call to
    /// CopyValuesToDefaults.
    /// </summary>
    public class MappableDigitalOutputAssignment
    {
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to create the object before it
        /// assigns the non-ignored properties from XML. Every property starts at 0, so any output
        /// or delay that is not read from the device, from XML or by other code stays 0.
        /// </summary>
        public MappableDigitalOutputAssignment() { }
        /// <summary>
        /// Output01Association to Output110Association hold one assignment value per output,
        /// numbered from 1. Names are padded to two digits up to Output99 and have no padding from
        /// Output100 on, so any code that builds a property name from a number must pad only below
        /// 100. When LoadSessionDataFromDeragger fills them, output n comes from register 1499 + n.
        /// For example, Output01 comes from 1500 and Output64 from 1563.
        /// </summary>
        public int Output01Association { get; set; }
        public int Output02Association { get; set; }
        public int Output03Association { get; set; }
        public int Output04Association { get; set; }
        public int Output05Association { get; set; }
        public int Output06Association { get; set; }
        public int Output07Association { get; set; }
        public int Output08Association { get; set; }
        public int Output09Association { get; set; }
        public int Output10Association { get; set; }
        public int Output11Association { get; set; }
        public int Output12Association { get; set; }
        public int Output13Association { get; set; }
        public int Output14Association { get; set; }
        public int Output15Association { get; set; }
        public int Output16Association { get; set; }
        public int Output17Association { get; set; }
        public int Output18Association { get; set; }
        public int Output19Association { get; set; }
        public int Output20Association { get; set; }
        public int Output21Association { get; set; }
        public int Output22Association { get; set; }
        public int Output23Association { get; set; }
        public int Output24Association { get; set; }
        public int Output25Association { get; set; }
        public int Output26Association { get; set; }
        public int Output27Association { get; set; }
        public int Output28Association { get; set; }
        public int Output29Association { get; set; }
        public int Output30Association { get; set; }
        public int Output31Association { get; set; }
        public int Output32Association { get; set; }
        public int Output33Association { get; set; }
        public int Output34Association { get; set; }
        public int Output35Association { get; set; }
        public int Output36Association { get; set; }
        public int Output37Association { get; set; }
        public int Output38Association { get; set; }
        public int Output39Association { get; set; }
        public int Output40Association { get; set; }
        public int Output41Association { get; set; }
        public int Output42Association { get; set; }
        public int Output43Association { get; set; }
        public int Output44Association { get; set; }
        public int Output45Association { get; set; }
        public int Output46Association { get; set; }
        public int Output47Association { get; set; }
        public int Output48Association { get; set; }
        public int Output49Association { get; set; }
        public int Output50Association { get; set; }
        public int Output51Association { get; set; }
        public int Output52Association { get; set; }
        public int Output53Association { get; set; }
        public int Output54Association { get; set; }
        public int Output55Association { get; set; }
        public int Output56Association { get; set; }
        public int Output57Association { get; set; }
        public int Output58Association { get; set; }
        public int Output59Association { get; set; }
        public int Output60Association { get; set; }
        public int Output61Association { get; set; }
        public int Output62Association { get; set; }
        public int Output63Association { get; set; }
        public int Output64Association { get; set; }
        public int Output65Association { get; set; }
        public int Output66Association { get; set; }
        public int Output67Association { get; set; }
        public int Output68Association { get; set; }
        public int Output69Association { get; set; }
        public int Output70Association { get; set; }
        public int Output71Association { get; set; }
        public int Output72Association { get; set; }
        public int Output73Association { get; set; }
        public int Output74Association { get; set; }
        public int Output75Association { get; set; }
        public int Output76Association { get; set; }
        public int Output77Association { get; set; }
        public int Output78Association { get; set; }
        public int Output79Association { get; set; }
        public int Output80Association { get; set; }
        public int Output81Association { get; set; }
        public int Output82Association { get; set; }
        public int Output83Association { get; set; }
        public int Output84Association { get; set; }
        public int Output85Association { get; set; }
        public int Output86Association { get; set; }
        public int Output87Association { get; set; }
        public int Output88Association { get; set; }
        public int Output89Association { get; set; }
        public int Output90Association { get; set; }
        public int Output91Association { get; set; }
        public int Output92Association { get; set; }
        public int Output93Association { get; set; }
        public int Output94Association { get; set; }
        public int Output95Association { get; set; }
        public int Output96Association { get; set; }
        public int Output97Association { get; set; }
        public int Output98Association { get; set; }
        public int Output99Association { get; set; }
        /// <summary>
        /// Output100Association is the last output read from the device without a firmware check.
        /// It comes from register 1599, which is 1499 + 100.
        /// </summary>
        public int Output100Association { get; set; }
        /// <summary>
        /// Output101Association to Output110Association are read from registers 1600 to 1609 only
        /// when the firmware is at least 2.5.8. With older firmware the load leaves them untouched,
        /// so they keep 0 from construction or whatever XML or earlier code stored there.
        /// </summary>
        public int Output101Association { get; set; }
        public int Output102Association { get; set; }
        public int Output103Association { get; set; }
        public int Output104Association { get; set; }
        public int Output105Association { get; set; }
        public int Output106Association { get; set; }
        public int Output107Association { get; set; }
        public int Output108Association { get; set; }
        public int Output109Association { get; set; }
        public int Output110Association { get; set; }

        /// <summary>
        /// One default per output, set only by CopyValuesToDefaults as a copy of the matching live
        /// value taken at that moment. XmlIgnore makes XmlSerializer skip all 110 of these on both
        /// write and read. After deserialization they are therefore all 0 until
        /// CopyValuesToDefaults runs again, even if the live assignments came back non-zero.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore] public int Output01AssociationDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore] public int Output02AssociationDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore] public int Output03AssociationDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore] public int Output04AssociationDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore] public int Output05AssociationDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore] public int Output06AssociationDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore] public int Output07AssociationDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore] public int Output08AssociationDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore] public int Output09AssociationDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore] public int Output10AssociationDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore] public int Output11AssociationDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore] public int Output12AssociationDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore] public int Output13AssociationDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore] public int Output14AssociationDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore] public int Output15AssociationDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore] public int Output16AssociationDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore] public int Output17AssociationDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore] public int Output18AssociationDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore] public int Output19AssociationDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore] public int Output20AssociationDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore] public int Output21AssociationDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore] public int Output22AssociationDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore] public int Output23AssociationDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore] public int Output24AssociationDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore] public int Output25AssociationDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore] public int Output26AssociationDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore] public int Output27AssociationDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore] public int Output28AssociationDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore] public int Output29AssociationDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore] public int Output30AssociationDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore] public int Output31AssociationDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore] public int Output32AssociationDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore] public int Output33AssociationDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore] public int Output34AssociationDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore] public int Output35AssociationDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore] public int Output36AssociationDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore] public int Output37AssociationDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore] public int Output38AssociationDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore] public int Output39AssociationDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore] public int Output40AssociationDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore] public int Output41AssociationDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore] public int Output42AssociationDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore] public int Output43AssociationDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore] public int Output44AssociationDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore] public int Output45AssociationDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore] public int Output46AssociationDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore] public int Output47AssociationDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore] public int Output48AssociationDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore] public int Output49AssociationDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore] public int Output50AssociationDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore] public int Output51AssociationDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore] public int Output52AssociationDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore] public int Output53AssociationDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore] public int Output54AssociationDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore] public int Output55AssociationDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore] public int Output56AssociationDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore] public int Output57AssociationDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore] public int Output58AssociationDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore] public int Output59AssociationDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore] public int Output60AssociationDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore] public int Output61AssociationDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore] public int Output62AssociationDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore] public int Output63AssociationDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore] public int Output64AssociationDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore] public int Output65AssociationDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore] public int Output66AssociationDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore] public int Output67AssociationDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore] public int Output68AssociationDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore] public int Output69AssociationDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore] public int Output70AssociationDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore] public int Output71AssociationDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore] public int Output72AssociationDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore] public int Output73AssociationDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore] public int Output74AssociationDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore] public int Output75AssociationDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore] public int Output76AssociationDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore] public int Output77AssociationDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore] public int Output78AssociationDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore] public int Output79AssociationDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore] public int Output80AssociationDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore] public int Output81AssociationDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore] public int Output82AssociationDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore] public int Output83AssociationDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore] public int Output84AssociationDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore] public int Output85AssociationDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore] public int Output86AssociationDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore] public int Output87AssociationDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore] public int Output88AssociationDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore] public int Output89AssociationDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore] public int Output90AssociationDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore] public int Output91AssociationDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore] public int Output92AssociationDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore] public int Output93AssociationDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore] public int Output94AssociationDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore] public int Output95AssociationDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore] public int Output96AssociationDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore] public int Output97AssociationDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore] public int Output98AssociationDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore] public int Output99AssociationDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore] public int Output100AssociationDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore] public int Output101AssociationDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore] public int Output102AssociationDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore] public int Output103AssociationDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore] public int Output104AssociationDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore] public int Output105AssociationDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore] public int Output106AssociationDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore] public int Output107AssociationDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore] public int Output108AssociationDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore] public int Output109AssociationDefault { get; set; }
        [System.Xml.Serialization.XmlIgnore] public int Output110AssociationDefault { get; set; }

        /// <summary>
        /// Eight delay values: a rising-edge delay and a falling-edge delay for each of four
        /// signals. LoadSessionDataFromDeragger fills them only when the firmware is at least
        /// 2.6.0; with older firmware they are not read and keep their previous values. They are
        /// stored exactly as the registers hold them, and this class converts no units.
        /// </summary>
        public int NotTrippedRisingEdgeDelay { get; set; }
        public int NotTrippedFallingEdgeDelay { get; set; }
        /// <summary>
        /// The NotAlarmed pair comes from registers 20014 and 20015. It does not come from 20006
        /// and 20007, which would directly follow the NotTripped pair at 20004 and 20005. Registers
        /// 20006 to 20013 are not read by this class. From NotAlarmed on, the six delays take
        /// consecutive registers 20014 to 20019 in the order they are declared here.
        /// </summary>
        public int NotAlarmedRisingEdgeDelay { get; set; }
        public int NotAlarmedFallingEdgeDelay { get; set; }
        /// <summary>
        /// The Cleaning delays map to 20016 (rising) and 20017 (falling), and the Running delays to
        /// 20018 and 20019. In every pair the rising-edge delay sits on the even register and the
        /// falling-edge delay on the next odd one.
        /// </summary>
        public int CleaningRisingEdgeDelay { get; set; }
        public int CleaningFallingEdgeDelay { get; set; }
        public int RunningRisingEdgeDelay { get; set; }
        public int RunningFallingEdgeDelay { get; set; }

        /// <summary>
        /// Copies of the eight delays, set by CopyValuesToDefaults. Unlike the output defaults they
        /// carry no XmlIgnore, so XmlSerializer writes and reads them along with the live values. A
        /// deserialized object can therefore arrive with non-zero delay defaults before
        /// CopyValuesToDefaults has run.
        /// </summary>
        public int NotTrippedRisingEdgeDelayDefault { get; set; }
        public int NotTrippedFallingEdgeDelayDefault { get; set; }
        public int NotAlarmedRisingEdgeDelayDefault { get; set; }
        public int NotAlarmedFallingEdgeDelayDefault { get; set; }
        public int CleaningRisingEdgeDelayDefault { get; set; }
        public int CleaningFallingEdgeDelayDefault { get; set; }
        public int RunningRisingEdgeDelayDefault { get; set; }
        public int RunningFallingEdgeDelayDefault { get; set; }

        /// <summary>
        /// Reads the output assignments and edge delays one register at a time through
        /// SessionData.GetRegisterValue and stores each result as soon as it is read. Every store
        /// goes to
        /// SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment,
        /// not to this. The values therefore land in the object reached through that path,
        /// whichever instance the method is called on, whereas CopyValuesToDefaults works on this.
        /// Reads run in a fixed order: outputs 1 to 100, then 101 to 110 if the firmware allows,
        /// then the delays if the firmware allows.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            // The catch that closes this try swallows every exception and the method returns
            // normally. If a register read or the property chain fails partway, values stored
            // before the failure stay in place and all later targets keep their earlier values.
            // For example, a failure reading register 1550 leaves Output01 to Output50 updated and
            // Output51 onward unchanged. The method returns in the same way whether the load
            // completed or not.
            try
            {
                // GetRegisterValue results are held as ushort. Assigning one to an int property
                // widens it implicitly without loss, so every value loaded here lies in 0 to 65535
                // and none is negative.
                ushort TempVal;

                // Output n reads register 1499 + n, so Output01 reads 1499 + 1 = 1500. The same
                // offset holds up to Output100 at 1599 and, behind the 2.5.8 check, from Output101
                // at 1600 to Output110 at 1609.
                TempVal = SessionData.GetRegisterValue(1500);
                // If any link in the
                // DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment chain
                // is null, this first store throws a NullReferenceException. The catch swallows
                // it, so no assignment and no delay is loaded on that call.
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output01Association = TempVal;

                // Second pair: 1499 + 2 = 1501. The register rises by one for each output, so in
                // both output blocks the register number minus 1499 equals the output number.
                TempVal = SessionData.GetRegisterValue(1501);
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output02Association = TempVal;

                TempVal = SessionData.GetRegisterValue(1502);
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output03Association = TempVal;

                TempVal = SessionData.GetRegisterValue(1503);
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output04Association = TempVal;

                TempVal = SessionData.GetRegisterValue(1504);
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output05Association = TempVal;

                TempVal = SessionData.GetRegisterValue(1505);
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output06Association = TempVal;

                TempVal = SessionData.GetRegisterValue(1506);
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output07Association = TempVal;

                TempVal = SessionData.GetRegisterValue(1507);
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output08Association = TempVal;

                TempVal = SessionData.GetRegisterValue(1508);
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output09Association = TempVal;

                // Register 1509 = 1499 + 10 feeds Output10. Each pair names its register and its
                // property explicitly, so changing one register number moves only that output's
                // source. Nothing checks that the two agree.
                TempVal = SessionData.GetRegisterValue(1509);
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output10Association = TempVal;

                TempVal = SessionData.GetRegisterValue(1510);
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output11Association = TempVal;

                TempVal = SessionData.GetRegisterValue(1511);
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output12Association = TempVal;

                TempVal = SessionData.GetRegisterValue(1512);
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output13Association = TempVal;

                TempVal = SessionData.GetRegisterValue(1513);
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output14Association = TempVal;

                TempVal = SessionData.GetRegisterValue(1514);
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output15Association = TempVal;

                TempVal = SessionData.GetRegisterValue(1515);
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output16Association = TempVal;

                TempVal = SessionData.GetRegisterValue(1516);
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output17Association = TempVal;

                TempVal = SessionData.GetRegisterValue(1517);
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output18Association = TempVal;

                TempVal = SessionData.GetRegisterValue(1518);
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output19Association = TempVal;

                // Which register feeds which output is decided only by the number in each pair,
                // here 1519 for Output20. Moving a pair elsewhere in the sequence changes only the
                // order of GetRegisterValue calls.
                TempVal = SessionData.GetRegisterValue(1519);
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output20Association = TempVal;

                TempVal = SessionData.GetRegisterValue(1520);
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output21Association = TempVal;

                TempVal = SessionData.GetRegisterValue(1521);
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output22Association = TempVal;

                TempVal = SessionData.GetRegisterValue(1522);
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output23Association = TempVal;

                TempVal = SessionData.GetRegisterValue(1523);
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output24Association = TempVal;

                TempVal = SessionData.GetRegisterValue(1524);
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output25Association = TempVal;

                TempVal = SessionData.GetRegisterValue(1525);
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output26Association = TempVal;

                TempVal = SessionData.GetRegisterValue(1526);
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output27Association = TempVal;

                TempVal = SessionData.GetRegisterValue(1527);
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output28Association = TempVal;

                TempVal = SessionData.GetRegisterValue(1528);
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output29Association = TempVal;

                // If GetRegisterValue throws at 1529, Output01 to Output29 already hold new values
                // while Output30 onward keep their old ones, because the catch ends the method at
                // this point.
                TempVal = SessionData.GetRegisterValue(1529);
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output30Association = TempVal;

                TempVal = SessionData.GetRegisterValue(1530);
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output31Association = TempVal;

                TempVal = SessionData.GetRegisterValue(1531);
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output32Association = TempVal;

                TempVal = SessionData.GetRegisterValue(1532);
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output33Association = TempVal;

                TempVal = SessionData.GetRegisterValue(1533);
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output34Association = TempVal;

                TempVal = SessionData.GetRegisterValue(1534);
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output35Association = TempVal;

                TempVal = SessionData.GetRegisterValue(1535);
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output36Association = TempVal;

                TempVal = SessionData.GetRegisterValue(1536);
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output37Association = TempVal;

                TempVal = SessionData.GetRegisterValue(1537);
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output38Association = TempVal;

                TempVal = SessionData.GetRegisterValue(1538);
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output39Association = TempVal;

                // 1539 = 1499 + 40. A register number changed here must stay in step with the
                // property on the next line.
                TempVal = SessionData.GetRegisterValue(1539);
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output40Association = TempVal;

                TempVal = SessionData.GetRegisterValue(1540);
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output41Association = TempVal;

                TempVal = SessionData.GetRegisterValue(1541);
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output42Association = TempVal;

                TempVal = SessionData.GetRegisterValue(1542);
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output43Association = TempVal;

                TempVal = SessionData.GetRegisterValue(1543);
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output44Association = TempVal;

                TempVal = SessionData.GetRegisterValue(1544);
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output45Association = TempVal;

                TempVal = SessionData.GetRegisterValue(1545);
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output46Association = TempVal;

                TempVal = SessionData.GetRegisterValue(1546);
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output47Association = TempVal;

                TempVal = SessionData.GetRegisterValue(1547);
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output48Association = TempVal;

                TempVal = SessionData.GetRegisterValue(1548);
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output49Association = TempVal;

                // After this pair, 50 of the 100 unconditional registers, 1500 to 1549, have been
                // read and stored.
                TempVal = SessionData.GetRegisterValue(1549);
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output50Association = TempVal;

                TempVal = SessionData.GetRegisterValue(1550);
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output51Association = TempVal;

                TempVal = SessionData.GetRegisterValue(1551);
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output52Association = TempVal;

                TempVal = SessionData.GetRegisterValue(1552);
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output53Association = TempVal;

                TempVal = SessionData.GetRegisterValue(1553);
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output54Association = TempVal;

                TempVal = SessionData.GetRegisterValue(1554);
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output55Association = TempVal;

                TempVal = SessionData.GetRegisterValue(1555);
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output56Association = TempVal;

                TempVal = SessionData.GetRegisterValue(1556);
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output57Association = TempVal;

                TempVal = SessionData.GetRegisterValue(1557);
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output58Association = TempVal;

                TempVal = SessionData.GetRegisterValue(1558);
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output59Association = TempVal;

                // Values are stored exactly as read, with no range check or lookup. A register
                // holding 65535 puts 65535 into Output60Association, and one holding 0 puts 0
                // there.
                TempVal = SessionData.GetRegisterValue(1559);
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output60Association = TempVal;

                TempVal = SessionData.GetRegisterValue(1560);
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output61Association = TempVal;

                TempVal = SessionData.GetRegisterValue(1561);
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output62Association = TempVal;

                TempVal = SessionData.GetRegisterValue(1562);
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output63Association = TempVal;

                TempVal = SessionData.GetRegisterValue(1563);
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output64Association = TempVal;

                TempVal = SessionData.GetRegisterValue(1564);
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output65Association = TempVal;

                TempVal = SessionData.GetRegisterValue(1565);
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output66Association = TempVal;

                TempVal = SessionData.GetRegisterValue(1566);
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output67Association = TempVal;

                TempVal = SessionData.GetRegisterValue(1567);
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output68Association = TempVal;

                TempVal = SessionData.GetRegisterValue(1568);
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output69Association = TempVal;

                // No firmware check guards registers 1500 to 1599, so these reads run for every
                // firmware version, including versions below 2.5.8.
                TempVal = SessionData.GetRegisterValue(1569);
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output70Association = TempVal;

                TempVal = SessionData.GetRegisterValue(1570);
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output71Association = TempVal;

                TempVal = SessionData.GetRegisterValue(1571);
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output72Association = TempVal;

                TempVal = SessionData.GetRegisterValue(1572);
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output73Association = TempVal;

                TempVal = SessionData.GetRegisterValue(1573);
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output74Association = TempVal;

                TempVal = SessionData.GetRegisterValue(1574);
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output75Association = TempVal;

                TempVal = SessionData.GetRegisterValue(1575);
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output76Association = TempVal;

                TempVal = SessionData.GetRegisterValue(1576);
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output77Association = TempVal;

                TempVal = SessionData.GetRegisterValue(1577);
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output78Association = TempVal;

                TempVal = SessionData.GetRegisterValue(1578);
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output79Association = TempVal;

                // 1579 = 1499 + 80. The padded names run to Output99 at register 1598, and from
                // Output100 at 1599 the names have three digits.
                TempVal = SessionData.GetRegisterValue(1579);
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output80Association = TempVal;

                TempVal = SessionData.GetRegisterValue(1580);
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output81Association = TempVal;

                TempVal = SessionData.GetRegisterValue(1581);
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output82Association = TempVal;

                TempVal = SessionData.GetRegisterValue(1582);
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output83Association = TempVal;

                TempVal = SessionData.GetRegisterValue(1583);
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output84Association = TempVal;

                TempVal = SessionData.GetRegisterValue(1584);
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output85Association = TempVal;

                TempVal = SessionData.GetRegisterValue(1585);
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output86Association = TempVal;

                TempVal = SessionData.GetRegisterValue(1586);
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output87Association = TempVal;

                TempVal = SessionData.GetRegisterValue(1587);
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output88Association = TempVal;

                TempVal = SessionData.GetRegisterValue(1588);
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output89Association = TempVal;

                // TempVal is reused for every read. Each pair assigns it before storing it, so no
                // value carries over from one pair to the next.
                TempVal = SessionData.GetRegisterValue(1589);
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output90Association = TempVal;

                TempVal = SessionData.GetRegisterValue(1590);
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output91Association = TempVal;

                TempVal = SessionData.GetRegisterValue(1591);
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output92Association = TempVal;

                TempVal = SessionData.GetRegisterValue(1592);
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output93Association = TempVal;

                TempVal = SessionData.GetRegisterValue(1593);
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output94Association = TempVal;

                TempVal = SessionData.GetRegisterValue(1594);
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output95Association = TempVal;

                TempVal = SessionData.GetRegisterValue(1595);
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output96Association = TempVal;

                TempVal = SessionData.GetRegisterValue(1596);
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output97Association = TempVal;

                TempVal = SessionData.GetRegisterValue(1597);
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output98Association = TempVal;

                TempVal = SessionData.GetRegisterValue(1598);
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output99Association = TempVal;

                // Last read without a condition: 1499 + 100 = 1599. Every read after this depends
                // on SessionData.FirmwareVersion.
                TempVal = SessionData.GetRegisterValue(1599);
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output100Association = TempVal;

                // Outputs 101 to 110 are read only when SessionData.FirmwareVersion compares
                // greater than or equal to 2.5.8. Below that, registers 1600 to 1609 are never
                // requested, and the target's Output101 to Output110 keep whatever they held
                // before the call.
                if (SessionData.FirmwareVersion >= new PrinoZa.Versioning.VersionNumber(2, 5, 8))
                {
                    // Same offset as the first hundred outputs: 1499 + 101 = 1600.
                    TempVal = SessionData.GetRegisterValue(1600);
                    SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output101Association = TempVal;

                    TempVal = SessionData.GetRegisterValue(1601);
                    SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output102Association = TempVal;

                    TempVal = SessionData.GetRegisterValue(1602);
                    SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output103Association = TempVal;

                    TempVal = SessionData.GetRegisterValue(1603);
                    SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output104Association = TempVal;

                    // A failure reading 1604 leaves Output101 to Output104 updated and Output105
                    // to Output110 unchanged. All eight delays also stay unchanged, because the
                    // catch skips the 2.6.0 block as well.
                    TempVal = SessionData.GetRegisterValue(1604);
                    SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output105Association = TempVal;

                    TempVal = SessionData.GetRegisterValue(1605);
                    SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output106Association = TempVal;

                    TempVal = SessionData.GetRegisterValue(1606);
                    SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output107Association = TempVal;

                    TempVal = SessionData.GetRegisterValue(1607);
                    SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output108Association = TempVal;

                    TempVal = SessionData.GetRegisterValue(1608);
                    SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output109Association = TempVal;

                    // 1499 + 110 = 1609, the last mapped output. The class has no property beyond
                    // Output110.
                    TempVal = SessionData.GetRegisterValue(1609);
                    SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output110Association = TempVal;

                }

                // Edge delays are read only when the firmware version is at least 2.6.0. This
                // check is separate from the 2.5.8 one: both blocks run for firmware that passes
                // both comparisons, and each block is skipped when its own comparison fails.
                if (SessionData.FirmwareVersion >= new PrinoZa.Versioning.VersionNumber(2, 6, 0))
                {
                    // The delay registers lie well apart from the output block at 1500 to 1609.
                    // They are read in ascending order: 20004 and 20005, then 20014 to 20019.
                    TempVal = SessionData.GetRegisterValue(20004);
                    SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.NotTrippedRisingEdgeDelay = TempVal;

                    TempVal = SessionData.GetRegisterValue(20005);
                    SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.NotTrippedFallingEdgeDelay = TempVal;

                    // Reading jumps from 20005 to 20014, so registers 20006 to 20013 are skipped
                    // and none of their values reaches this class.
                    TempVal = SessionData.GetRegisterValue(20014);
                    SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.NotAlarmedRisingEdgeDelay = TempVal;

                    TempVal = SessionData.GetRegisterValue(20015);
                    SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.NotAlarmedFallingEdgeDelay = TempVal;

                    // Cleaning and Running follow in consecutive registers 20016 to 20019, with
                    // the rising edge before the falling edge for each signal.
                    TempVal = SessionData.GetRegisterValue(20016);
                    SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.CleaningRisingEdgeDelay = TempVal;

                    TempVal = SessionData.GetRegisterValue(20017);
                    SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.CleaningFallingEdgeDelay = TempVal;

                    // A failure reading 20018 leaves both Running delays at their earlier values,
                    // while the NotTripped, NotAlarmed and Cleaning delays have already been
                    // updated.
                    TempVal = SessionData.GetRegisterValue(20018);
                    SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.RunningRisingEdgeDelay = TempVal;

                    // This is the last read of the method. Nothing in the method calls
                    // CopyValuesToDefaults, so a load never touches any Default property.
                    TempVal = SessionData.GetRegisterValue(20019);
                    SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.RunningFallingEdgeDelay = TempVal;
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Copies the current live values of this instance into their Default counterparts: all 110
        /// output assignments and all eight delays. It reads the properties of this, not the
        /// SessionData path that LoadSessionDataFromDeragger writes to. The defaults therefore
        /// match freshly loaded values only when this is that same object. Each call overwrites
        /// every default with the values current at that moment, and nothing here copies defaults
        /// back into the live values.
        /// </summary>
        public void CopyValuesToDefaults()
        {
            // If anything in this block throws, the catch swallows it and returns normally.
            // Defaults copied before the failure stay updated and the rest keep their earlier
            // values.
            try
            {
                // Each default takes the live value of the same name. With Output01Association at
                // 7, Output01AssociationDefault becomes 7 and stays 7 even if Output01Association
                // changes later, until the next call.
                Output01AssociationDefault = Output01Association;
                Output02AssociationDefault = Output02Association;
                Output03AssociationDefault = Output03Association;
                Output04AssociationDefault = Output04Association;
                Output05AssociationDefault = Output05Association;
                Output06AssociationDefault = Output06Association;
                Output07AssociationDefault = Output07Association;
                Output08AssociationDefault = Output08Association;
                Output09AssociationDefault = Output09Association;
                Output10AssociationDefault = Output10Association;
                Output11AssociationDefault = Output11Association;
                Output12AssociationDefault = Output12Association;
                Output13AssociationDefault = Output13Association;
                Output14AssociationDefault = Output14Association;
                Output15AssociationDefault = Output15Association;
                Output16AssociationDefault = Output16Association;
                Output17AssociationDefault = Output17Association;
                Output18AssociationDefault = Output18Association;
                Output19AssociationDefault = Output19Association;
                Output20AssociationDefault = Output20Association;
                Output21AssociationDefault = Output21Association;
                Output22AssociationDefault = Output22Association;
                Output23AssociationDefault = Output23Association;
                Output24AssociationDefault = Output24Association;
                Output25AssociationDefault = Output25Association;
                Output26AssociationDefault = Output26Association;
                Output27AssociationDefault = Output27Association;
                Output28AssociationDefault = Output28Association;
                Output29AssociationDefault = Output29Association;
                Output30AssociationDefault = Output30Association;
                Output31AssociationDefault = Output31Association;
                Output32AssociationDefault = Output32Association;
                Output33AssociationDefault = Output33Association;
                Output34AssociationDefault = Output34Association;
                Output35AssociationDefault = Output35Association;
                Output36AssociationDefault = Output36Association;
                Output37AssociationDefault = Output37Association;
                Output38AssociationDefault = Output38Association;
                Output39AssociationDefault = Output39Association;
                Output40AssociationDefault = Output40Association;
                Output41AssociationDefault = Output41Association;
                Output42AssociationDefault = Output42Association;
                Output43AssociationDefault = Output43Association;
                Output44AssociationDefault = Output44Association;
                Output45AssociationDefault = Output45Association;
                Output46AssociationDefault = Output46Association;
                Output47AssociationDefault = Output47Association;
                Output48AssociationDefault = Output48Association;
                Output49AssociationDefault = Output49Association;
                Output50AssociationDefault = Output50Association;
                Output51AssociationDefault = Output51Association;
                Output52AssociationDefault = Output52Association;
                Output53AssociationDefault = Output53Association;
                Output54AssociationDefault = Output54Association;
                Output55AssociationDefault = Output55Association;
                Output56AssociationDefault = Output56Association;
                Output57AssociationDefault = Output57Association;
                Output58AssociationDefault = Output58Association;
                Output59AssociationDefault = Output59Association;
                Output60AssociationDefault = Output60Association;
                Output61AssociationDefault = Output61Association;
                Output62AssociationDefault = Output62Association;
                Output63AssociationDefault = Output63Association;
                Output64AssociationDefault = Output64Association;
                Output65AssociationDefault = Output65Association;
                Output66AssociationDefault = Output66Association;
                Output67AssociationDefault = Output67Association;
                Output68AssociationDefault = Output68Association;
                Output69AssociationDefault = Output69Association;
                Output70AssociationDefault = Output70Association;
                Output71AssociationDefault = Output71Association;
                Output72AssociationDefault = Output72Association;
                Output73AssociationDefault = Output73Association;
                Output74AssociationDefault = Output74Association;
                Output75AssociationDefault = Output75Association;
                Output76AssociationDefault = Output76Association;
                Output77AssociationDefault = Output77Association;
                Output78AssociationDefault = Output78Association;
                Output79AssociationDefault = Output79Association;
                Output80AssociationDefault = Output80Association;
                Output81AssociationDefault = Output81Association;
                Output82AssociationDefault = Output82Association;
                Output83AssociationDefault = Output83Association;
                Output84AssociationDefault = Output84Association;
                Output85AssociationDefault = Output85Association;
                Output86AssociationDefault = Output86Association;
                Output87AssociationDefault = Output87Association;
                Output88AssociationDefault = Output88Association;
                Output89AssociationDefault = Output89Association;
                Output90AssociationDefault = Output90Association;
                Output91AssociationDefault = Output91Association;
                Output92AssociationDefault = Output92Association;
                Output93AssociationDefault = Output93Association;
                Output94AssociationDefault = Output94Association;
                Output95AssociationDefault = Output95Association;
                Output96AssociationDefault = Output96Association;
                Output97AssociationDefault = Output97Association;
                Output98AssociationDefault = Output98Association;
                Output99AssociationDefault = Output99Association;
                Output100AssociationDefault = Output100Association;
                // Outputs 101 to 110 are copied with no firmware check, unlike in the load. With
                // firmware below 2.5.8 their defaults therefore hold values that were not read
                // from the device, which is 0 unless something else set them.
                Output101AssociationDefault = Output101Association;
                Output102AssociationDefault = Output102Association;
                Output103AssociationDefault = Output103Association;
                Output104AssociationDefault = Output104Association;
                Output105AssociationDefault = Output105Association;
                Output106AssociationDefault = Output106Association;
                Output107AssociationDefault = Output107Association;
                Output108AssociationDefault = Output108Association;
                Output109AssociationDefault = Output109Association;
                Output110AssociationDefault = Output110Association;

                // The eight delay defaults are copied the same way. With firmware below 2.6.0 they
                // capture delay values that LoadSessionDataFromDeragger did not read.
                NotTrippedRisingEdgeDelayDefault = NotTrippedRisingEdgeDelay;
                NotTrippedFallingEdgeDelayDefault = NotTrippedFallingEdgeDelay;
                NotAlarmedRisingEdgeDelayDefault = NotAlarmedRisingEdgeDelay;
                NotAlarmedFallingEdgeDelayDefault = NotAlarmedFallingEdgeDelay;
                CleaningRisingEdgeDelayDefault = CleaningRisingEdgeDelay;
                CleaningFallingEdgeDelayDefault = CleaningFallingEdgeDelay;
                RunningRisingEdgeDelayDefault = RunningRisingEdgeDelay;
                // Last copy. After it, every Default property equals its live counterpart as it
                // stood at the moment of the call.
                RunningFallingEdgeDelayDefault = RunningFallingEdgeDelay;

            }
            catch (Exception) { }

        }

    }
}
