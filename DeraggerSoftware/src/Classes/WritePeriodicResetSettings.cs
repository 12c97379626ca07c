/*
 * Queues the five periodic reset settings for writing: enable, delay, period, attempts and time
 * frame length. The constructor builds one RegisterWriteInfo for each setting and appends them to
 * the inherited WriteInfo list. Values come from SessionData.DeraggerSetting.PeriodicResetSettings
 * while the constructor runs, and each is explicitly converted to ushort. Every entry carries a
 * minimum VersionNumber of 2.4.5.
 */
using PrinoZa.Versioning;
using System.Collections.Generic;

namespace DeraggerSoftware.Classes {
    public class WritePeriodicResetSettings : GeneralPurposeWrite {
        public WritePeriodicResetSettings()
        {
            List<RegisterWriteInfo> periodicResetSettingsLst = new()
            {
                new()
                {
                    // The settings sit in consecutive registers 739 to 743, in the order listed
                    // here. If PeriodicResetSettings is null, reading the first value throws
                    // before any entry is added.
                    Register = 739,
                    ErrorMsg = "WritePeriodicResetSettings:Failed to write enable.",
                    Value = (ushort)SessionData.DeraggerSetting.PeriodicResetSettings.PeriodicResetEnable,
                    VersionRequired = new VersionNumber(2, 4, 5),
                    LoRange = 0,
                    HiRange = 0
                },
                new()
                {
                    Register = 740,
                    ErrorMsg = "WritePeriodicResetSettings:Failed to write reset delay.",
                    Value = (ushort)SessionData.DeraggerSetting.PeriodicResetSettings.PeriodicResetDelay,
                    VersionRequired = new VersionNumber(2, 4, 5),
                    LoRange = 0,
                    HiRange = 0
                },
                new()
                {
                    Register = 741,
                    ErrorMsg = "WritePeriodicResetSettings:Failed to write reset period.",
                    Value = (ushort)SessionData.DeraggerSetting.PeriodicResetSettings.PeriodicResetPeriod,
                    VersionRequired = new VersionNumber(2, 4, 5),
                    LoRange = 0,
                    HiRange = 0
                },
                new()
                {
                    Register = 742,
                    ErrorMsg = "WritePeriodicResetSettings:Failed to write reset attempts.",
                    Value = (ushort)SessionData.DeraggerSetting.PeriodicResetSettings.PeriodicResetAttempts,
                    VersionRequired = new VersionNumber(2, 4, 5),
                    LoRange = 0,
                    HiRange = 0
                },
                new()
                {
                    Register = 743,
                    ErrorMsg = "WritePeriodicResetSettings:Failed to write reset time frame length.",
                    Value = (ushort)SessionData.DeraggerSetting.PeriodicResetSettings.PeriodicResetTimeFrameLength,
                    VersionRequired = new VersionNumber(2, 4, 5),
                    LoRange = 0,
                    HiRange = 0
                }
            };

            // The list is appended in one step, so if reading any setting throws, none of the five
            // entries reach WriteInfo.
            WriteInfo.AddRange(periodicResetSettingsLst);
        }
    }
}
