/*
 * Collects motor protection virtual digital input settings, trip-or-alarm selections and debounce
 * times, into register writes matched to what the connected firmware supports. The constructor
 * walks a ladder of firmware thresholds, 2.0.1, 2.1.4, 2.1.6, 2.2.4 and 2.5.7, and each block
 * whose threshold the session firmware meets appends its entries to one local list, stamped with
 * that threshold as VersionRequired. Trip-or-alarm values go to DigitalDataRegistersEnum registers
 * and debounce times to MotorProtectionConfigRegistersEnum registers. Under the MARS branding some
 * error messages are reworded, and the finished list is appended to the inherited WriteInfo
 * collection in build order.
 */
using PrinoZa.Versioning;
using PrinoZa.FileUtils;
using DeraggerSoftware.Enums;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DeraggerSoftware.Classes
{
    public class WriteMotorProtectionVirtualDigitalData : GeneralPurposeWrite
    {
        /// <summary>
        /// Entry counts by firmware, traced through the blocks: 2.1.5 gives 3 + 18 = 21 entries;
        /// 2.2.0 gives 3 + 18 + 4 = 25; 2.5.6 gives 3 + 18 + 4 + 1 = 26; 2.6.0 gives 3 + 18 + 2 + 1
        /// + 22 = 46, because the flow trip-or-alarm pair drops out once 2.5.7 is reached. Firmware
        /// below 2.0.1 gives no entries at all.
        /// </summary>
        public WriteMotorProtectionVirtualDigitalData()
        {
            // Entries from every block accumulate in this one list, so the branding pass inside
            // the 2.1.4 block can reach the entries added before it, and WriteInfo receives a
            // single ordered batch at the end.
            List<RegisterWriteInfo> rwiList = new List<RegisterWriteInfo>();

            // V2.0
            VersionNumber minFirmwareVersion = new VersionNumber(2, 0, 1);

            // Firmware at or above 2.0.1 gets the trip-or-alarm selection for the three oldest
            // virtual inputs: E-Stop, over temperature and seal leak.
            if (SessionData.FirmwareVersion >= minFirmwareVersion)
            {
                // Each entry needs its own RegisterWriteInfo. The variable is reassigned to a new
                // instance before each fill, because RegisterWriteInfo is a reference type (the
                // branding loop sets ErrorMsg through a foreach variable), so refilling the object
                // just added would overwrite that list item's fields.
                RegisterWriteInfo rwi = new RegisterWriteInfo();

                // Each register is named by an enum member cast to ushort, so its value must fit
                // in 16 bits, 0 to 65535.
                rwi.Register = (ushort)DigitalDataRegistersEnum.VirtualEStopTripOrAlarm;
                rwi.ErrorMsg = "Failed to write E-Stop Alarm/Trip";
                rwi.Value = SessionData.DeraggerSetting.MotorProtectionSettings.VirtualEStop.TripOrAlarm;
                // VersionRequired records the threshold this block was gated on. Later reassigning
                // minFirmwareVersion to a new VersionNumber does not change entries already built,
                // which keep 2.0.1.
                rwi.VersionRequired = minFirmwareVersion;
                rwiList.Add(rwi);

                // Virtual inputs
                rwi = new RegisterWriteInfo();
                // Over temperature and seal leak follow the E-Stop pattern, each reading
                // TripOrAlarm from its own virtual input settings object.
                rwi.Register = (ushort)DigitalDataRegistersEnum.VirtualOverTempAlarm;
                rwi.ErrorMsg = "Failed to write Over Temp Alarm/Trip";
                rwi.Value = SessionData.DeraggerSetting.MotorProtectionSettings.VirtualOverTemp.TripOrAlarm;
                rwi.VersionRequired = minFirmwareVersion;
                rwiList.Add(rwi);

                rwi = new RegisterWriteInfo();
                rwi.Register = (ushort)DigitalDataRegistersEnum.VirtualSealLeakAlarm;
                rwi.ErrorMsg = "Failed to write Seal Leak Alarm/Trip";
                rwi.Value = SessionData.DeraggerSetting.MotorProtectionSettings.VirtualSealLeak.TripOrAlarm;
                rwi.VersionRequired = minFirmwareVersion;
                rwiList.Add(rwi);
            }

            // V2.1 Protection updates
            minFirmwareVersion = new VersionNumber(2, 1, 4);

            // Firmware at or above 2.1.4 adds 18 entries: trip-or-alarm for high and low pressure,
            // then debounce times for 16 virtual inputs, from run through low pressure.
            if (SessionData.FirmwareVersion >= minFirmwareVersion)
            {
                RegisterWriteInfo rwi5 = new RegisterWriteInfo();

                // The two pressure entries are the only trip-or-alarm writes in this block and use
                // DigitalDataRegistersEnum registers, like the 2.0.1 entries; every debounce entry
                // that follows uses a MotorProtectionConfigRegistersEnum register.
                rwi5.Register = (ushort)DigitalDataRegistersEnum.VirtualPressureHiTripOrAlarm;
                rwi5.ErrorMsg = "Failed to write high pressure Alarm/Trip";
                // Value takes the TripOrAlarm setting as it is; entries in this class set no
                // LoRange or HiRange, unlike the wet well entries.
                rwi5.Value = SessionData.DeraggerSetting.MotorProtectionSettings.VirtualPressureHi.TripOrAlarm;
                rwi5.VersionRequired = minFirmwareVersion;
                rwiList.Add(rwi5);

                rwi5 = new RegisterWriteInfo();

                rwi5.Register = (ushort)DigitalDataRegistersEnum.VirtualPressureLoTripOrAlarm;
                rwi5.ErrorMsg = "Failed to write low pressure Alarm/Trip";
                rwi5.Value = SessionData.DeraggerSetting.MotorProtectionSettings.VirtualPressureLo.TripOrAlarm;
                rwi5.VersionRequired = minFirmwareVersion;
                rwiList.Add(rwi5);

                rwi5 = new RegisterWriteInfo();

                // Each debounce value comes from the Debounce property of that input's settings
                // object. Run, reset and the other inputs down to pump on have a debounce write in
                // this class but no trip-or-alarm write.
                rwi5.Register = (ushort)MotorProtectionConfigRegistersEnum.VirtualRunDebounce;
                rwi5.ErrorMsg = "Failed to write run virtual input debounce time";
                rwi5.Value = SessionData.DeraggerSetting.MotorProtectionSettings.VirtualRun.Debounce;
                rwi5.VersionRequired = minFirmwareVersion;
                rwiList.Add(rwi5);

                rwi5 = new RegisterWriteInfo();

                rwi5.Register = (ushort)MotorProtectionConfigRegistersEnum.VirtualResetAlarmsDebounce;
                rwi5.ErrorMsg = "Failed to write reset virtual input debounce time";
                rwi5.Value = SessionData.DeraggerSetting.MotorProtectionSettings.VirtualReset.Debounce;
                rwi5.VersionRequired = minFirmwareVersion;
                rwiList.Add(rwi5);

                rwi5 = new RegisterWriteInfo();

                rwi5.Register = (ushort)MotorProtectionConfigRegistersEnum.VirtualExternalTripTriggerDebounce;
                rwi5.ErrorMsg = "Failed to write external trip virtual input debounce time";
                rwi5.Value = SessionData.DeraggerSetting.MotorProtectionSettings.VirtualExternalTrip.Debounce;
                rwi5.VersionRequired = minFirmwareVersion;
                rwiList.Add(rwi5);

                rwi5 = new RegisterWriteInfo();

                rwi5.Register = (ushort)MotorProtectionConfigRegistersEnum.VirtualCleanTriggerDebounce;
                rwi5.ErrorMsg = "Failed to write clean trigger virtual input debounce time";
                rwi5.Value = SessionData.DeraggerSetting.MotorProtectionSettings.VirtualCleanTrigger.Debounce;
                rwi5.VersionRequired = minFirmwareVersion;
                rwiList.Add(rwi5);

                rwi5 = new RegisterWriteInfo();

                rwi5.Register = (ushort)MotorProtectionConfigRegistersEnum.VirtualSelectiveSPTriggerDebounce;
                rwi5.ErrorMsg = "Failed to write selective SP trigger virtual input debounce time";
                rwi5.Value = SessionData.DeraggerSetting.MotorProtectionSettings.VirtualSelectiveSPTrigger.Debounce;
                rwi5.VersionRequired = minFirmwareVersion;
                rwiList.Add(rwi5);

                rwi5 = new RegisterWriteInfo();

                rwi5.Register = (ushort)MotorProtectionConfigRegistersEnum.VirtualExternalAlarmTriggerDebounce;
                rwi5.ErrorMsg = "Failed to write external alarm virtual input debounce time";
                rwi5.Value = SessionData.DeraggerSetting.MotorProtectionSettings.VirtualExternalAlarmTrigger.Debounce;
                rwi5.VersionRequired = minFirmwareVersion;
                rwiList.Add(rwi5);

                rwi5 = new RegisterWriteInfo();

                // This is the one message in the class that contains the word the MARS branding
                // pass rewrites. Under that branding it becomes "Failed to write anti-clogging
                // inhibit virtual input debounce time".
                rwi5.Register = (ushort)MotorProtectionConfigRegistersEnum.VirtualAntiRaggingInhibitDebounce;
                rwi5.ErrorMsg = "Failed to write anti-ragging inhibit virtual input debounce time";
                rwi5.Value = SessionData.DeraggerSetting.MotorProtectionSettings.VirtualAntiRaggingInhibit.Debounce;
                rwi5.VersionRequired = minFirmwareVersion;
                rwiList.Add(rwi5);

                rwi5 = new RegisterWriteInfo();

                rwi5.Register = (ushort)MotorProtectionConfigRegistersEnum.VirtualOutflowMeterDebounce;
                rwi5.ErrorMsg = "Failed to write outflow virtual input debounce time";
                rwi5.Value = SessionData.DeraggerSetting.MotorProtectionSettings.VirtualOutflowMeter.Debounce;
                rwi5.VersionRequired = minFirmwareVersion;
                rwiList.Add(rwi5);

                rwi5 = new RegisterWriteInfo();

                rwi5.Register = (ushort)MotorProtectionConfigRegistersEnum.VirtualCleanInhibitDebounce;
                rwi5.ErrorMsg = "Failed to write clean inhibit virtual input debounce time";
                rwi5.Value = SessionData.DeraggerSetting.MotorProtectionSettings.VirtualCleanInhibit.Debounce;
                rwi5.VersionRequired = minFirmwareVersion;
                rwiList.Add(rwi5);

                rwi5 = new RegisterWriteInfo();

                rwi5.Register = (ushort)MotorProtectionConfigRegistersEnum.VirtualVolumeControlDebounce;
                rwi5.ErrorMsg = "Failed to write volume control start virtual input debounce time";
                rwi5.Value = SessionData.DeraggerSetting.MotorProtectionSettings.VirtualVolumeControl.Debounce;
                rwi5.VersionRequired = minFirmwareVersion;
                rwiList.Add(rwi5);

                rwi5 = new RegisterWriteInfo();

                rwi5.Register = (ushort)MotorProtectionConfigRegistersEnum.VirtualPumpOnDebounce;
                rwi5.ErrorMsg = "Failed to write pump on virtual input debounce time";
                rwi5.Value = SessionData.DeraggerSetting.MotorProtectionSettings.VirtualPumpOn.Debounce;
                rwi5.VersionRequired = minFirmwareVersion;
                rwiList.Add(rwi5);

                rwi5 = new RegisterWriteInfo();

                // The E-Stop, over temperature and seal leak debounce times are gated on 2.1.4,
                // later than their trip-or-alarm entries at 2.0.1. Firmware 2.1.0, for example,
                // gets the trip-or-alarm selections for these inputs but not their debounce times.
                rwi5.Register = (ushort)MotorProtectionConfigRegistersEnum.VirtualEStopDebounce;
                rwi5.ErrorMsg = "Failed to write E-Stop virtual input debounce time";
                rwi5.Value = SessionData.DeraggerSetting.MotorProtectionSettings.VirtualEStop.Debounce;
                rwi5.VersionRequired = minFirmwareVersion;
                rwiList.Add(rwi5);

                rwi5 = new RegisterWriteInfo();

                rwi5.Register = (ushort)MotorProtectionConfigRegistersEnum.VirtualOverTempDebounce;
                rwi5.ErrorMsg = "Failed to write over temperature virtual input debounce time";
                rwi5.Value = SessionData.DeraggerSetting.MotorProtectionSettings.VirtualOverTemp.Debounce;
                rwi5.VersionRequired = minFirmwareVersion;
                rwiList.Add(rwi5);

                rwi5 = new RegisterWriteInfo();

                rwi5.Register = (ushort)MotorProtectionConfigRegistersEnum.VirtualSealLeakDebounce;
                rwi5.ErrorMsg = "Failed to write seal leak virtual input debounce time";
                rwi5.Value = SessionData.DeraggerSetting.MotorProtectionSettings.VirtualSealLeak.Debounce;
                rwi5.VersionRequired = minFirmwareVersion;
                rwiList.Add(rwi5);

                rwi5 = new RegisterWriteInfo();

                rwi5.Register = (ushort)MotorProtectionConfigRegistersEnum.VirtualPressureHiDebounce;
                rwi5.ErrorMsg = "Failed to write high pressure virtual input debounce time";
                rwi5.Value = SessionData.DeraggerSetting.MotorProtectionSettings.VirtualPressureHi.Debounce;
                rwi5.VersionRequired = minFirmwareVersion;
                rwiList.Add(rwi5);

                rwi5 = new RegisterWriteInfo();

                rwi5.Register = (ushort)MotorProtectionConfigRegistersEnum.VirtualPressureLoDebounce;
                rwi5.ErrorMsg = "Failed to write low pressure virtual input debounce time";
                rwi5.Value = SessionData.DeraggerSetting.MotorProtectionSettings.VirtualPressureLo.Debounce;
                // This entry is filled here but is not added until after the branding pass below.
                rwi5.VersionRequired = minFirmwareVersion;

                // Under Branding.MARS, every error message already in the list that contains
                // "ragging" has each occurrence replaced with "clogging". Contains and Replace
                // match case-sensitively, so a capitalised "Ragging" would stay as it is.
                if (LocalAppFiles.branding == LocalAppFiles.Branding.MARS)
                {
                    // The loop changes only each entry's ErrorMsg and never adds to or removes
                    // from rwiList, so enumerating the list while doing so stays valid.
                    foreach (RegisterWriteInfo rwi2 in rwiList)
                    {
                        if (rwi2.ErrorMsg.Contains("ragging"))
                        {
                            rwi2.ErrorMsg = rwi2.ErrorMsg.Replace("ragging", "clogging");
                        }
                    }
                }

                // The low pressure entry is appended after the branding pass, and every later
                // block's entries are added after that too, so none of them is reworded; none of
                // their messages contains "ragging".
                rwiList.Add(rwi5);
            }

            // 2.1.6
            minFirmwareVersion = new VersionNumber(2, 1, 6);

            // Firmware at or above 2.1.6 always gets the high and low flow debounce times here,
            // and gets the flow trip-or-alarm selections only while it stays below 2.5.7.
            if (SessionData.FirmwareVersion >= minFirmwareVersion)
            {
                RegisterWriteInfo rwi = new RegisterWriteInfo();

                VersionNumber vn_257 = new VersionNumber(2, 5, 7);

                // Firmware from 2.1.6 up to but not including 2.5.7, such as 2.3.0, writes the
                // flow trip-or-alarm pair plus the two debounce times, four entries in all.
                // Firmware 2.5.7 or later writes only the two debounce times here.
                if (SessionData.FirmwareVersion < vn_257)
                {
                    // The flow trip-or-alarm selections use DigitalDataRegistersEnum registers,
                    // like the other TripOrAlarm writes in this class.
                    rwi.Register = (ushort)DigitalDataRegistersEnum.VirtualFlowHiTripOrAlarm;
                    rwi.ErrorMsg = "Failed to write high flow Alarm/Trip";
                    rwi.Value = SessionData.DeraggerSetting.MotorProtectionSettings.VirtualFlowHi.TripOrAlarm;
                    // VersionRequired holds only the lower bound 2.1.6; the 2.5.7 upper bound
                    // exists only in the check above.
                    rwi.VersionRequired = minFirmwareVersion;
                    rwiList.Add(rwi);

                    rwi = new RegisterWriteInfo();
                    rwi.Register = (ushort)DigitalDataRegistersEnum.VirtualFlowLoTripOrAlarm;
                    rwi.ErrorMsg = "Failed to write low flow Alarm/Trip";
                    rwi.Value = SessionData.DeraggerSetting.MotorProtectionSettings.VirtualFlowLo.TripOrAlarm;
                    rwi.VersionRequired = minFirmwareVersion;
                    rwiList.Add(rwi);
                }

                // A fresh instance is taken here whichever way the 2.5.7 check went, so when the
                // trip-or-alarm branch ran, the low flow entry already in the list is not
                // refilled.
                rwi = new RegisterWriteInfo();
                rwi.Register = (ushort)MotorProtectionConfigRegistersEnum.VirtualFlowHiDebounce;
                rwi.ErrorMsg = "Failed to write high flow virtual input debounce time";
                rwi.Value = SessionData.DeraggerSetting.MotorProtectionSettings.VirtualFlowHi.Debounce;
                rwi.VersionRequired = minFirmwareVersion;
                rwiList.Add(rwi);

                rwi = new RegisterWriteInfo();
                rwi.Register = (ushort)MotorProtectionConfigRegistersEnum.VirtualFlowLoDebounce;
                rwi.ErrorMsg = "Failed to write low flow virtual input debounce time";
                rwi.Value = SessionData.DeraggerSetting.MotorProtectionSettings.VirtualFlowLo.Debounce;
                rwi.VersionRequired = minFirmwareVersion;
                rwiList.Add(rwi);
            }

            // V2.2.4 - Periodic flush
            minFirmwareVersion = new VersionNumber(2, 2, 4);

            // Firmware at or above 2.2.4 adds the periodic flush input's debounce time, the same
            // threshold PeriodicFlushAppWriteRequest uses for the run-on time and user enable.
            // Firmware 2.2.3, for example, skips it.
            if (SessionData.FirmwareVersion >= minFirmwareVersion)
            {
                RegisterWriteInfo rwi = new RegisterWriteInfo();

                rwi = new RegisterWriteInfo();
                rwi.Register = (ushort)MotorProtectionConfigRegistersEnum.VirtualPeriodicFlushDebounce;
                rwi.ErrorMsg = "Failed to write periodic flush virtual input debounce time";
                rwi.Value = SessionData.DeraggerSetting.MotorProtectionSettings.VirtualPeriodicFlush.Debounce;
                rwi.VersionRequired = minFirmwareVersion;
                rwiList.Add(rwi);
            }

            // V2.5.7 - New virtual inputs
            minFirmwareVersion = new VersionNumber(2, 5, 7);

            // Firmware at or above 2.5.7 adds 22 debounce entries: six for start, stop, pump
            // inhibit, pump uninhibit, super inhibit and reverse trigger, then eight flow and
            // eight level entries covering hi hi, hi, lo and lo lo in both trip and alarm
            // variants.
            if (SessionData.FirmwareVersion >= minFirmwareVersion)
            {
                RegisterWriteInfo rwi = new RegisterWriteInfo();

                rwi = new RegisterWriteInfo();
                rwi.Register = (ushort)MotorProtectionConfigRegistersEnum.VirtualStartDebounce;
                rwi.ErrorMsg = "Failed to write virtual start input debounce time";
                rwi.Value = SessionData.DeraggerSetting.MotorProtectionSettings.VirtualStart.Debounce;
                rwi.VersionRequired = minFirmwareVersion;
                rwiList.Add(rwi);

                rwi = new RegisterWriteInfo();
                rwi.Register = (ushort)MotorProtectionConfigRegistersEnum.VirtualStopDebounce;
                rwi.ErrorMsg = "Failed to write virtual stop input debounce time";
                rwi.Value = SessionData.DeraggerSetting.MotorProtectionSettings.VirtualStop.Debounce;
                rwi.VersionRequired = minFirmwareVersion;
                rwiList.Add(rwi);

                rwi = new RegisterWriteInfo();
                rwi.Register = (ushort)MotorProtectionConfigRegistersEnum.VirtualPumpInhibitDebounce;
                rwi.ErrorMsg = "Failed to write virtual pump inhibit debounce time";
                rwi.Value = SessionData.DeraggerSetting.MotorProtectionSettings.VirtualPumpInhibit.Debounce;
                rwi.VersionRequired = minFirmwareVersion;
                rwiList.Add(rwi);

                rwi = new RegisterWriteInfo();
                rwi.Register = (ushort)MotorProtectionConfigRegistersEnum.VirtualPumpUnInhibitDebounce;
                rwi.ErrorMsg = "Failed to write virtual pump uninhibit debounce time";
                rwi.Value = SessionData.DeraggerSetting.MotorProtectionSettings.VirtualPumpUnInhibit.Debounce;
                rwi.VersionRequired = minFirmwareVersion;
                rwiList.Add(rwi);

                rwi = new RegisterWriteInfo();
                rwi.Register = (ushort)MotorProtectionConfigRegistersEnum.VirtualSuperInhibitDebounce;
                rwi.ErrorMsg = "Failed to write virtual super inhibit debounce time";
                rwi.Value = SessionData.DeraggerSetting.MotorProtectionSettings.VirtualSuperInhibit.Debounce;
                rwi.VersionRequired = minFirmwareVersion;
                rwiList.Add(rwi);

                rwi = new RegisterWriteInfo();
                rwi.Register = (ushort)MotorProtectionConfigRegistersEnum.VirtualReverseTriggerDebounce;
                rwi.ErrorMsg = "Failed to write virtual reverse trigger debounce time";
                rwi.Value = SessionData.DeraggerSetting.MotorProtectionSettings.VirtualReverseTrigger.Debounce;
                rwi.VersionRequired = minFirmwareVersion;
                rwiList.Add(rwi);


                // Flow switches
                rwi = new RegisterWriteInfo();
                // These flow entries start at 2.5.7, the same version at which the 2.1.6 block
                // stops writing the flow trip-or-alarm pair, so no firmware version gets both.
                rwi.Register = (ushort)MotorProtectionConfigRegistersEnum.VirtualFlowHiHiTripDebounce;
                rwi.ErrorMsg = "Failed to write virtual flow hi hi trip debounce time";
                rwi.Value = SessionData.DeraggerSetting.MotorProtectionSettings.VirtualFlowHiHiTrip.Debounce;
                rwi.VersionRequired = minFirmwareVersion;
                rwiList.Add(rwi);

                rwi = new RegisterWriteInfo();
                rwi.Register = (ushort)MotorProtectionConfigRegistersEnum.VirtualFlowHiTripDebounce;
                rwi.ErrorMsg = "Failed to write virtual flow hi trip debounce time";
                rwi.Value = SessionData.DeraggerSetting.MotorProtectionSettings.VirtualFlowHiTrip.Debounce;
                rwi.VersionRequired = minFirmwareVersion;
                rwiList.Add(rwi);

                rwi = new RegisterWriteInfo();
                rwi.Register = (ushort)MotorProtectionConfigRegistersEnum.VirtualFlowLoTripDebounce;
                rwi.ErrorMsg = "Failed to write virtual flow low trip debounce time";
                rwi.Value = SessionData.DeraggerSetting.MotorProtectionSettings.VirtualFlowLoTrip.Debounce;
                rwi.VersionRequired = minFirmwareVersion;
                rwiList.Add(rwi);

                rwi = new RegisterWriteInfo();
                rwi.Register = (ushort)MotorProtectionConfigRegistersEnum.VirtualFlowLoLoTripDebounce;
                rwi.ErrorMsg = "Failed to write virtual flow low low trip debounce time";
                rwi.Value = SessionData.DeraggerSetting.MotorProtectionSettings.VirtualFlowLoLoTrip.Debounce;
                rwi.VersionRequired = minFirmwareVersion;
                rwiList.Add(rwi);

                rwi = new RegisterWriteInfo();
                // The alarm variants follow the four trip variants. Each reads the Debounce of its
                // own VirtualFlow alarm settings object and writes its own alarm debounce
                // register.
                rwi.Register = (ushort)MotorProtectionConfigRegistersEnum.VirtualFlowHiHiAlarmDebounce;
                rwi.ErrorMsg = "Failed to write virtual flow hi hi trip debounce time";
                rwi.Value = SessionData.DeraggerSetting.MotorProtectionSettings.VirtualFlowHiHiAlarm.Debounce;
                rwi.VersionRequired = minFirmwareVersion;
                rwiList.Add(rwi);

                rwi = new RegisterWriteInfo();
                rwi.Register = (ushort)MotorProtectionConfigRegistersEnum.VirtualFlowHiAlarmDebounce;
                rwi.ErrorMsg = "Failed to write virtual flow hi trip debounce time";
                rwi.Value = SessionData.DeraggerSetting.MotorProtectionSettings.VirtualFlowHiAlarm.Debounce;
                rwi.VersionRequired = minFirmwareVersion;
                rwiList.Add(rwi);

                rwi = new RegisterWriteInfo();
                rwi.Register = (ushort)MotorProtectionConfigRegistersEnum.VirtualFlowLoAlarmDebounce;
                rwi.ErrorMsg = "Failed to write virtual flow low trip debounce time";
                rwi.Value = SessionData.DeraggerSetting.MotorProtectionSettings.VirtualFlowLoAlarm.Debounce;
                rwi.VersionRequired = minFirmwareVersion;
                rwiList.Add(rwi);

                rwi = new RegisterWriteInfo();
                rwi.Register = (ushort)MotorProtectionConfigRegistersEnum.VirtualFlowLoLoAlarmDebounce;
                rwi.ErrorMsg = "Failed to write virtual flow low low trip debounce time";
                rwi.Value = SessionData.DeraggerSetting.MotorProtectionSettings.VirtualFlowLoLoAlarm.Debounce;
                rwi.VersionRequired = minFirmwareVersion;
                rwiList.Add(rwi);

                // Level switches
                rwi = new RegisterWriteInfo();
                // The level entries repeat the flow layout, trip hi hi to lo lo and then alarm hi
                // hi to lo lo. Each reads a VirtualLevel settings object and writes the matching
                // VirtualLevel debounce register.
                rwi.Register = (ushort)MotorProtectionConfigRegistersEnum.VirtualLevelHiHiTripDebounce;
                rwi.ErrorMsg = "Failed to write virtual flow hi hi trip debounce time";
                rwi.Value = SessionData.DeraggerSetting.MotorProtectionSettings.VirtualLevelHiHiTrip.Debounce;
                rwi.VersionRequired = minFirmwareVersion;
                rwiList.Add(rwi);

                rwi = new RegisterWriteInfo();
                rwi.Register = (ushort)MotorProtectionConfigRegistersEnum.VirtualLevelHiTripDebounce;
                rwi.ErrorMsg = "Failed to write virtual flow hi trip debounce time";
                rwi.Value = SessionData.DeraggerSetting.MotorProtectionSettings.VirtualLevelHiTrip.Debounce;
                rwi.VersionRequired = minFirmwareVersion;
                rwiList.Add(rwi);

                rwi = new RegisterWriteInfo();
                rwi.Register = (ushort)MotorProtectionConfigRegistersEnum.VirtualLevelLoTripDebounce;
                rwi.ErrorMsg = "Failed to write virtual flow low trip debounce time";
                rwi.Value = SessionData.DeraggerSetting.MotorProtectionSettings.VirtualLevelLoTrip.Debounce;
                rwi.VersionRequired = minFirmwareVersion;
                rwiList.Add(rwi);

                rwi = new RegisterWriteInfo();
                rwi.Register = (ushort)MotorProtectionConfigRegistersEnum.VirtualLevelLoLoTripDebounce;
                rwi.ErrorMsg = "Failed to write virtual flow low low trip debounce time";
                rwi.Value = SessionData.DeraggerSetting.MotorProtectionSettings.VirtualLevelLoLoTrip.Debounce;
                rwi.VersionRequired = minFirmwareVersion;
                rwiList.Add(rwi);

                rwi = new RegisterWriteInfo();
                rwi.Register = (ushort)MotorProtectionConfigRegistersEnum.VirtualLevelHiHiAlarmDebounce;
                rwi.ErrorMsg = "Failed to write virtual flow hi hi trip debounce time";
                rwi.Value = SessionData.DeraggerSetting.MotorProtectionSettings.VirtualLevelHiHiAlarm.Debounce;
                rwi.VersionRequired = minFirmwareVersion;
                rwiList.Add(rwi);

                rwi = new RegisterWriteInfo();
                rwi.Register = (ushort)MotorProtectionConfigRegistersEnum.VirtualLevelHiAlarmDebounce;
                rwi.ErrorMsg = "Failed to write virtual flow hi trip debounce time";
                rwi.Value = SessionData.DeraggerSetting.MotorProtectionSettings.VirtualLevelHiAlarm.Debounce;
                rwi.VersionRequired = minFirmwareVersion;
                rwiList.Add(rwi);

                rwi = new RegisterWriteInfo();
                rwi.Register = (ushort)MotorProtectionConfigRegistersEnum.VirtualLevelLoAlarmDebounce;
                rwi.ErrorMsg = "Failed to write virtual flow low trip debounce time";
                rwi.Value = SessionData.DeraggerSetting.MotorProtectionSettings.VirtualLevelLoAlarm.Debounce;
                rwi.VersionRequired = minFirmwareVersion;
                rwiList.Add(rwi);

                rwi = new RegisterWriteInfo();
                rwi.Register = (ushort)MotorProtectionConfigRegistersEnum.VirtualLevelLoLoAlarmDebounce;
                rwi.ErrorMsg = "Failed to write virtual flow low low trip debounce time";
                rwi.Value = SessionData.DeraggerSetting.MotorProtectionSettings.VirtualLevelLoLoAlarm.Debounce;
                rwi.VersionRequired = minFirmwareVersion;
                rwiList.Add(rwi);
            }


            // Entries from every block join WriteInfo in one call, in build order: 2.0.1 entries
            // first and 2.5.7 entries last. If no threshold is met, nothing is added.
            WriteInfo.AddRange(rwiList);
        }
    }
}
