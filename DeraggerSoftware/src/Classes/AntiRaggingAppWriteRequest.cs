/*
 * Builds, in its constructor, the list of register writes that carry the anti-ragging settings
 * from SessionData.DeraggerSetting to the device. Which registers are included depends on
 * SessionData.FirmwareVersion, and so does the register one setting goes to, so the firmware
 * version and settings must be loaded before the object is created. Each entry pairs a register
 * number with the setting value and the message for a failed write. After the version-gated
 * entries are added, message text may be rebranded. The list is then appended to the inherited
 * WriteInfo, followed by the WriteInfo lists of a DynamicSetpointsWriteRequest and a
 * SelectiveSetpointsWriteRequest.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PrinoZa.Versioning;

namespace DeraggerSoftware.Classes
{
    /// <summary>
    /// Class encapsulating the data to write the Anti RAGGING App data
    /// </summary>
    public class AntiRaggingAppWriteRequest : GeneralPurposeWrite
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public AntiRaggingAppWriteRequest()
        {
            // The register for the clean-on-start-up flag depends on the firmware version; the
            // initial 0 is always replaced by one of the two branches below.
            ushort doNotCleanOnStartUp = 0;
            // Example: firmware 1.4.x writes the flag to 117, while 1.5.0 and later write it to
            // 116, which leaves 117 free for the low current set point added further down. The
            // comparison is >=, so 1.5.0 itself takes the newer layout.
            if (SessionData.FirmwareVersion >= new VersionNumber(1, 5, 0))
                doNotCleanOnStartUp = 116;
            else
                doNotCleanOnStartUp = 117;
            // These entries are present for every firmware version. Register numbers are not in
            // ascending order (121 before 120, 195 before 193). Entries are appended to WriteInfo
            // in the order listed here.
            List<RegisterWriteInfo> lstWriteInfo = new List<RegisterWriteInfo>()
            {
                new RegisterWriteInfo() { Register = doNotCleanOnStartUp, ErrorMsg = "Anti ragging:Failed to write clean cycle enable.", Value = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.CleanOnStartUp },
                new RegisterWriteInfo() { Register = 118, ErrorMsg = "Anti ragging:Failed to write current set point.", Value = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.SetPoint },
                new RegisterWriteInfo() { Register = 119, ErrorMsg = "Anti ragging:Failed to write debounce time.", Value = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.Debounce },
                new RegisterWriteInfo() { Register = 121, ErrorMsg = "Anti ragging:Failed to write forward time.", Value = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.ForwardTime },
                new RegisterWriteInfo() { Register = 123, ErrorMsg = "Anti ragging:Failed to write number of cycles.", Value = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.NumberOfCycles },
                new RegisterWriteInfo() { Register = 120, ErrorMsg = "Anti ragging:Failed to write stop time.", Value = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.StoppingTime },
                new RegisterWriteInfo() { Register = 122, ErrorMsg = "Anti ragging:Failed to write reverse time.", Value = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.ReverseTime },
                new RegisterWriteInfo() { Register = 124, ErrorMsg = "Anti ragging:Failed to write allowed cleans before trip.", Value = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.NumberBeforeTrip },
                new RegisterWriteInfo() { Register = 195, ErrorMsg = "Anti ragging:Failed to write soft start delay time.", Value = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.SoftStartDelayTime },
                new RegisterWriteInfo() { Register = 193, ErrorMsg = "Anti ragging:Failed to write Timed Clean Enable.", Value = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.TimedCleanEnable },
                new RegisterWriteInfo() { Register = 194, ErrorMsg = "Anti ragging:Failed to write timed clean interval.", Value = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.TimedCleanInterval },
                new RegisterWriteInfo() { Register = 95, ErrorMsg = "Anti ragging:Failed to write motor VSD control mode. Integrator login required.", Value = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.VSDControlEnabled },
                new RegisterWriteInfo() { Register = 197, ErrorMsg = "Anti ragging:Failed to write clean cycle logging enable.", Value = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.CleanCycleLoggingEnabled },
            };

            // The low set point is added only on 1.5.0 and later, where the clean-on-start flag
            // has moved to 116. On older firmware 117 already holds that flag and no low set point
            // entry is added, so 117 appears once in either case.
            if (SessionData.FirmwareVersion >= new VersionNumber(1, 5, 0))
                lstWriteInfo.Add(new RegisterWriteInfo() { Register = 117, ErrorMsg = "Anti ragging:Failed to write low current set point.", Value = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.LowSetPoint });
            // Settings gated on 1.7.1: separate clean-on-start stop, forward and reverse times and
            // cycle count (792–795), trip/alarm selection and alarm configuration (796–797), the
            // user enable (260), the forced inhibit of all cleans (307) and the logging delay
            // (425).
            if (SessionData.FirmwareVersion >= new VersionNumber(1, 7, 1))
            {
                lstWriteInfo.Add(new RegisterWriteInfo() { Register = 792, ErrorMsg = "Anti ragging:Failed to write clean on start stop time.", Value = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.CleanOnStartStopTime });
                lstWriteInfo.Add(new RegisterWriteInfo() { Register = 793, ErrorMsg = "Anti ragging:Failed to write clean on start forward time.", Value = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.CleanOnStartForwardTime });
                lstWriteInfo.Add(new RegisterWriteInfo() { Register = 794, ErrorMsg = "Anti ragging:Failed to write clean on start reverse time.", Value = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.CleanOnStartReverseTime });
                lstWriteInfo.Add(new RegisterWriteInfo() { Register = 795, ErrorMsg = "Anti ragging:Failed to write clean on start number of cycles.", Value = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.CleanOnStartNumberOfCycles });
                lstWriteInfo.Add(new RegisterWriteInfo() { Register = 796, ErrorMsg = "Anti ragging:Failed to write alarm/trip selection.", Value = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.TripOrAlarmMode });
                lstWriteInfo.Add(new RegisterWriteInfo() { Register = 797, ErrorMsg = "Anti ragging:Failed to write alarm mode configuration.", Value = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.AlarmModeConfig });
                lstWriteInfo.Add(new RegisterWriteInfo() { Register = 260, ErrorMsg = "Anti ragging:Failed to write anti ragging user enable.", Value = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.AntiRaggingUserEnable });
                lstWriteInfo.Add(new RegisterWriteInfo() { Register = 307, ErrorMsg = "Anti ragging:Failed to write anti ragging forced inhibit of all cleans.", Value = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.ForceInhibitAllCleanTypes});
                // Register 425 takes its value from MotorProtectionSettings, not from the
                // anti-ragging settings, so a change made there is also written by this request.
                lstWriteInfo.Add(new RegisterWriteInfo() { Register = 425, ErrorMsg = "Anti ragging:Failed to write anti-ragging/current logging delay", Value = SessionData.DeraggerSetting.MotorProtectionSettings.RunCurrentSampleDelay.Delay });
            }
            // Separate high and low setpoint parameters are written only on 2.5.3 and later. The
            // info variable gets a fresh RegisterWriteInfo before each entry, because adding one
            // instance repeatedly would leave every slot holding the last values set.
            if (SessionData.FirmwareVersion >=new VersionNumber(2,5,3))
            {
                RegisterWriteInfo info = new RegisterWriteInfo();
                // The high setpoint debounce (655) is added only when SessionData holds 0 for
                // register 708. With any other value it is skipped, while the thirteen other
                // entries in this block are still added.
                if(SessionData.GetRegisterValue(708)==0)
                {
                    info.Register = 655;
                    info.ErrorMsg = "Anti ragging:Failed to write separate high setpoint debounce time";
                    info.Value  = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.HiSPDebounce ;
                    lstWriteInfo.Add(info);
                }
                info = new RegisterWriteInfo();
                info.Register = 650;
                info.ErrorMsg = "Anti ragging:Failed to write separate high setpoint stop time";
                info.Value = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.HiSPStoppingTime ;
                lstWriteInfo.Add(info);
                info = new RegisterWriteInfo();
                info.Register = 651;
                info.ErrorMsg = "Anti ragging:Failed to write separate high setpoint forward time";
                info.Value = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.HiSPForwardTime;
                lstWriteInfo.Add(info);
                info = new RegisterWriteInfo();
                info.Register = 652;
                info.ErrorMsg = "Anti ragging:Failed to write separate high setpoint reverse time";
                info.Value = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.HiSPReverseTime;
                lstWriteInfo.Add(info);
                info = new RegisterWriteInfo();
                info.Register = 653;
                info.ErrorMsg = "Anti ragging:Failed to write separate high setpoint number of clean cycles";
                info.Value = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.HiSPNumberOfCycles;
                lstWriteInfo.Add(info);
                info = new RegisterWriteInfo();
                info.Register = 654;
                info.ErrorMsg = "Anti ragging:Failed to write separate low setpoint debounce time";
                info.Value = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.LoSPDebounce;
                lstWriteInfo.Add(info);
                info = new RegisterWriteInfo();
                info.Register = 646;
                info.ErrorMsg = "Anti ragging:Failed to write separate low setpoint stop time";
                info.Value = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.LoSPStoppingTime;
                lstWriteInfo.Add(info);
                info = new RegisterWriteInfo();
                info.Register = 647;
                info.ErrorMsg = "Anti ragging:Failed to write separate low setpoint forward time";
                info.Value = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.LoSPForwardTime ;
                lstWriteInfo.Add(info);
                info = new RegisterWriteInfo();
                info.Register = 648;
                info.ErrorMsg = "Anti ragging:Failed to write separate low setpoint reverse time";
                info.Value = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.LoSPReverseTime ;
                lstWriteInfo.Add(info);
                info = new RegisterWriteInfo();
                info.Register = 649;
                info.ErrorMsg = "Anti ragging:Failed to write separate low setpoint number of clean cycles";
                info.Value = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.LoSPNumberOfCycles ;
                lstWriteInfo.Add(info);
                // Too-many-cleans mode and cleans-before-trip for each setpoint: high uses 660 and
                // 657, low uses 659 and 656.
                info = new RegisterWriteInfo();
                info.Register = 660;
                info.ErrorMsg = "Anti ragging:Failed to write separate high setpoint too many cleans mode.";
                info.Value =SessionData .DeraggerSetting.ApplicationsSettings.AntiRagging.HiSPTripOrAlarmMode;
                lstWriteInfo.Add(info );
                info = new RegisterWriteInfo();
                info.Register = 657;
                info.ErrorMsg = "Anti ragging:Failed to write separate high setpoint cleans before trip.";
                info.Value =SessionData .DeraggerSetting.ApplicationsSettings.AntiRagging.HiSPNumberBeforeTrip ;
                lstWriteInfo.Add(info );
                info = new RegisterWriteInfo();
                info.Register = 659;
                info.ErrorMsg = "Anti ragging:Failed to write separate low setpoint too many cleans mode.";
                info.Value = SessionData .DeraggerSetting.ApplicationsSettings.AntiRagging.LoSPTripOrAlarmMode ;
                lstWriteInfo.Add(info);
                info = new RegisterWriteInfo();
                info.Register = 656;
                info.ErrorMsg = "Anti ragging:Failed to write separate low setpoint cleans before trip.";
                info.Value =SessionData .DeraggerSetting.ApplicationsSettings.AntiRagging.LoSPNumberBeforeTrip ;
                lstWriteInfo.Add(info);

            }

            // Startup setpoints (716–719: enable, duration, low, high) are gated on 2.6.3. Worked
            // count for firmware 2.6.3 with register 708 non-zero: 13 base + 1 low set point + 9
            // from the 1.7.1 block + 13 from the 2.5.3 block + 4 here = 40 entries of this class's
            // own, or 41 when 708 is 0.
            if (SessionData.FirmwareVersion >= new VersionNumber(2, 6, 3))
            {
                RegisterWriteInfo info = new RegisterWriteInfo();
                info = new RegisterWriteInfo();
                info.Register = 716;
                info.ErrorMsg = "Anti ragging:Failed to write startup setpoints enable.";
                info.Value = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.StartupSetpointsEnable;
                lstWriteInfo.Add(info);

                info = new RegisterWriteInfo();
                info.Register = 717;
                info.ErrorMsg = "Anti ragging:Failed to write startup setpoints duration.";
                info.Value = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.StartupSetpointsDuration;
                lstWriteInfo.Add(info);

                info = new RegisterWriteInfo();
                info.Register = 718;
                info.ErrorMsg = "Anti ragging:Failed to write startup setpoints low setpoint.";
                info.Value = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.StartupSetpointsLow;
                lstWriteInfo.Add(info);

                info = new RegisterWriteInfo();
                info.Register = 719;
                info.ErrorMsg = "Anti ragging:Failed to write startup setpoints high setpoint.";
                info.Value = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.StartupSetpointsHigh;
                lstWriteInfo.Add(info);
            }

            // With this branding, every message containing "ragging" is rewritten. For example,
            // "Anti ragging:Failed to write debounce time." becomes "Anti clogging:Failed to write
            // debounce time.", and "anti-ragging/current logging delay" becomes
            // "anti-clogging/current logging delay". This runs before the setpoint requests'
            // entries are appended below, so their messages are not touched here.
            if(PrinoZa.FileUtils.LocalAppFiles.branding==PrinoZa.FileUtils.LocalAppFiles.Branding .format )
            {
                foreach(var item in lstWriteInfo )
                {
                    // Only ErrorMsg is changed on each item and no items are added or removed, so
                    // changing them while the foreach enumerates the list is allowed.
                    if (item.ErrorMsg.Contains("ragging"))
                        item.ErrorMsg = item.ErrorMsg.Replace("ragging", "clogging");
                }
            }

            //Add the values to the base class's list
            WriteInfo.AddRange(lstWriteInfo);
            
            // The dynamic setpoint entries go after all anti-ragging entries, and the selective
            // setpoint entries go after those, so these writes come last in WriteInfo. Both
            // requests are built at this point from the same SessionData state.
            DynamicSetpointsWriteRequest obj1 = new DynamicSetpointsWriteRequest();
            var dswin = obj1.WriteInfo;;
          
            WriteInfo.AddRange(dswin);
            SelectiveSetpointsWriteRequest obj2 = new SelectiveSetpointsWriteRequest();
            var lswin = obj2.WriteInfo;
            WriteInfo.AddRange(lswin);
        }
    }
}
