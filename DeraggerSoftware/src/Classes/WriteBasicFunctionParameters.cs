/*
 * Builds, once in the constructor, the register writes that push the basic function settings held
 * in SessionData.DeraggerSetting to the device, and stores them in the WriteInfo list inherited
 * from GeneralPurposeWrite. Each RegisterWriteInfo pairs a register number with a setting value,
 * read when the constructor runs, and the message to report if that write fails. Two entries are
 * added only for certain firmware versions, and messages are reworded for the Bratero branding.
 * The write lists built by the power and energy scaling classes are then appended after the
 * settings entries. Because everything is assembled in the constructor, SessionData must already
 * hold the firmware version and settings when an instance is created.
 */
using System.Collections.Generic;
using PrinoZa.FileUtils;
using PrinoZa.Versioning;

namespace DeraggerSoftware.Classes
{
    /// <summary>
    /// Keeps no state of its own beyond the inherited WriteInfo, so an instance is a ready-made
    /// write list for this group of settings.
    /// </summary>
    public class WriteBasicFunctionParameters : GeneralPurposeWrite
    {
        /// <summary>
        /// The steps run in a fixed order: build the list, extend it by firmware version, apply the
        /// branding rename, then copy it into WriteInfo. Reordering them changes which entries get
        /// renamed.
        /// </summary>
        public WriteBasicFunctionParameters()
        {
            // Entries land in WriteInfo in the order listed here, not in register order, so CT
            // primary (191) and secondary (192) come before turns (190).
            // WriteMotorProtectionCurrentData builds the same CT and rated current entries on its
            // own, so a change to one of those registers or messages has to be made in both
            // classes.
            List<RegisterWriteInfo> pairList = new List<RegisterWriteInfo>
            {
                new RegisterWriteInfo()
                {
                    // Entries that leave LoRange and HiRange unset keep whatever values
                    // RegisterWriteInfo gives them by default. Only the application enable entries
                    // below set both explicitly to 0.
                    Register = 191,
                    ErrorMsg = "Failed to write Current Transformer primary amps.",
                    Value = SessionData.DeraggerSetting.MotorProtectionSettings.CTSettings.PrimaryAmps
                },
                new RegisterWriteInfo()
                {
                    Register = 192,
                    ErrorMsg = "Failed to write Current Transformer secondary amps.",
                    Value = SessionData.DeraggerSetting.MotorProtectionSettings.CTSettings.SecondaryAmps
                },
                new RegisterWriteInfo()
                {
                    Register = 190,
                    ErrorMsg = "Failed to write Current Transformer turns.",
                    Value = SessionData.DeraggerSetting.MotorProtectionSettings.CTSettings.Turns
                },
                //Word 135
                new RegisterWriteInfo()
                {
                    Register = 135,
                    ErrorMsg = "Failed to write motor rated current.",
                    Value = SessionData.DeraggerSetting.MotorProtectionSettings.MotorRatedCurrent.Amps
                },
                //Word 307
                new RegisterWriteInfo()
                {
                    Register = 307,
                    ErrorMsg = "Anti ragging:Failed to write forced inhibit of all cleans.",
                    Value = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.ForceInhibitAllCleanTypes
                },
                //Word 264
                new RegisterWriteInfo()
                {
                    Register = 264,
                    ErrorMsg = "Dry Well protection:Failed to write dry well protection user app enable",
                    Value = SessionData.DeraggerSetting.ApplicationsSettings.DryWellProtection.UserEnable
                },
                //Word 261
                new RegisterWriteInfo()
                {
                    Register = 261,
                    ErrorMsg = "Wet Well Clean:Failed to write wet well clean app enable",
                    Value = SessionData.DeraggerSetting.ApplicationsSettings.WetWellCleanCycle.UserEnable,
                    LoRange = 0,
                    HiRange = 0
                },
                //Word 262
                new RegisterWriteInfo()
                {
                    Register = 262,
                    ErrorMsg = "Volume Control:Failed to write odour control app enable",
                    Value = SessionData.DeraggerSetting.ApplicationsSettings.OdourControl.UserEnable,
                    LoRange = 0,
                    HiRange = 0
                },
                //Word 263
                new RegisterWriteInfo()
                {
                    Register = 263,
                    ErrorMsg = "Volume Control:Failed to write volume control app enable",
                    Value = SessionData.DeraggerSetting.ApplicationsSettings.VolumeControl.UserEnable,
                    LoRange = 0,
                    HiRange = 0
                },
                //Word 270
                new RegisterWriteInfo()
                {
                    Register = 270,
                    ErrorMsg = "PumpEfficiencyParameters:Failed to write measured flow app enable",
                    Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.MeasuredFlowUserEnable,
                    LoRange = 0,
                    HiRange = 0
                },
                //Word 269
                new RegisterWriteInfo()
                {
                    Register = 269,
                    ErrorMsg = "PumpEfficiencyParameters:Failed to write derived flow app enable",
                    Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowUserEnable,
                    LoRange = 0,
                    HiRange = 0
                },
                 //Word 268
                 new RegisterWriteInfo()
                {
                    Register = 268,
                    ErrorMsg = "Volume Control:Failed to write pump analysis app enable",
                    Value = SessionData.DeraggerSetting.ApplicationsSettings.PumpAnalysis.UserEnable,
                    LoRange = 0,
                    HiRange = 0
                }
            };

            // Firmware 2.2.4 exactly, or 2.4.0 and later, gets registers 222 and 746. A version
            // such as 2.2.5 or 2.3.1 passes neither test and gets neither write. Neither entry
            // sets VersionRequired, so this comparison is their only version gate.
            if (SessionData.FirmwareVersion == new VersionNumber(2, 2, 4) ||
                SessionData.FirmwareVersion >= new VersionNumber(2, 4, 0))
            {
                //Word 222 only available in v2.2.4 onwards
                pairList.Add(
                    new RegisterWriteInfo()
                    {
                        Register = 222,
                        ErrorMsg = "Failed to write timed calendar event user enable.",
                        Value = SessionData.DeraggerSetting.ApplicationsSettings.TimedEventSettings.TimedEventsUserEnable
                    });
                //Word 746
                pairList.Add(
                    new RegisterWriteInfo()
                    {
                        Register = 746,
                        ErrorMsg = "Failed to write periodic flush user enable.",
                        Value = SessionData.DeraggerSetting.ApplicationsSettings.PeriodicFlushSettings.UserEnable
                    });
            }

            // Under the Bratero branding, error messages in the settings list have "ragging"
            // replaced by "clogging", so "Anti ragging:..." is reported as "Anti clogging:...".
            // Only entries already in pairList are renamed; the scaling writes appended later keep
            // their messages.
            if (LocalAppFiles.branding == LocalAppFiles.Branding.Bratero)
            {
                //Rename Ragg to Clog references
                foreach (RegisterWriteInfo pair in pairList)
                {
                    // Contains and Replace compare case-sensitively, so only lowercase "ragging"
                    // matches. Among the entries built above, that is only the register 307
                    // message.
                    if (pair.ErrorMsg.Contains("ragging"))
                    {
                        // RegisterWriteInfo must be a class, since a struct's property could not
                        // be assigned through the foreach variable. The new message is therefore
                        // stored on the same object that is added to WriteInfo next.
                        pair.ErrorMsg = pair.ErrorMsg.Replace("ragging", "clogging");
                    }
                }
            }
            // Copies the entry references into WriteInfo, so the settings entries come ahead of
            // every scaling entry appended below.
            WriteInfo.AddRange(pairList);

            GeneralPurposeWrite genPurpose = new GeneralPurposeWrite();
            // Each scaling class fills its own WriteInfo when constructed, and its entries are
            // appended in turn. The order is active power phases A, B and C, then reactive and
            // apparent power phases A, B and C. Last come total active power, total apparent power
            // and energy log scaling.
            ActivePowerPhaseASclng aPowerPhaseA = new ActivePowerPhaseASclng();
            WriteInfo.AddRange(aPowerPhaseA.WriteInfo);
            ActivePowerPhaseBSclng aPowerPhaseB = new ActivePowerPhaseBSclng();
            WriteInfo.AddRange(aPowerPhaseB.WriteInfo);
            ActivePowerPhaseCSclng aPowerPhaseC = new ActivePowerPhaseCSclng();
            WriteInfo.AddRange(aPowerPhaseC.WriteInfo);
            ReactivePowerPhaseASclng rPowerPhaseA = new ReactivePowerPhaseASclng();
            WriteInfo.AddRange(rPowerPhaseA.WriteInfo);
            ReactivePowerPhaseBSclng rPowerPhaseB = new ReactivePowerPhaseBSclng();
            WriteInfo.AddRange(rPowerPhaseB.WriteInfo);
            ReactivePowerPhaseCSclng rPowerPhaseC = new ReactivePowerPhaseCSclng();
            WriteInfo.AddRange(rPowerPhaseC.WriteInfo);
            ApparentPowerPhaseASclng appPowerPhaseA = new ApparentPowerPhaseASclng();
            WriteInfo.AddRange(appPowerPhaseA.WriteInfo);
            ApparentPowerPhaseBSclng appPowerPhaseB = new ApparentPowerPhaseBSclng();
            WriteInfo.AddRange(appPowerPhaseB.WriteInfo);
            ApparentPowerPhaseCSclng appPowerPhaseC = new ApparentPowerPhaseCSclng();
            WriteInfo.AddRange(appPowerPhaseC.WriteInfo);
            ActivePowerSclng activePwr = new ActivePowerSclng();
            WriteInfo.AddRange(activePwr.WriteInfo);
            ApparentPowerSclng appPwr = new ApparentPowerSclng();
            WriteInfo.AddRange(appPwr.WriteInfo);
            EnergyLogSclng energy = new EnergyLogSclng();
            WriteInfo.AddRange(energy.WriteInfo);
        }
    }
}
