/*
 * Builds the register writes for the periodic flush application from the session's settings: its
 * run-on time and its user enable flag. The constructor adds both entries only when the connected
 * firmware is at least 2.2.4, stamps each with that version as VersionRequired, and appends them
 * to the WriteInfo collection inherited from GeneralPurposeWrite.
 */
using PrinoZa.Versioning;
using DeraggerSoftware.Enums;
using System.Collections.Generic;

namespace DeraggerSoftware.Classes
{
    public class PeriodicFlushAppWriteRequest : GeneralPurposeWrite
    {
        public PeriodicFlushAppWriteRequest()
        {
            List<RegisterWriteInfo> rwiList = new List<RegisterWriteInfo>();

            VersionNumber versionNumberFilter = new VersionNumber(2, 2, 4);

            // Firmware below 2.2.4, for example 2.2.3, skips this block, so rwiList stays empty
            // and the AddRange at the end adds nothing.
            if (SessionData.FirmwareVersion >= versionNumberFilter)
            {
                RegisterWriteInfo rwi = new RegisterWriteInfo();

                rwi.Register = (ushort)AppsRegistersEnum.PeriodicFlushRunOnTime;
                rwi.ErrorMsg = "Failed to write periodic flush duration.";
                rwi.Value = SessionData.DeraggerSetting.ApplicationsSettings.PeriodicFlushSettings.RunOnTime;
                rwi.VersionRequired = versionNumberFilter;
                rwiList.Add(rwi);

                rwi = new RegisterWriteInfo();
                rwi.Register = (ushort)AppsRegistersEnum.PeriodicFlushUserEnable;
                rwi.ErrorMsg = "Failed to write periodic flush user enable.";
                rwi.Value = SessionData.DeraggerSetting.ApplicationsSettings.PeriodicFlushSettings.UserEnable;
                rwi.VersionRequired = versionNumberFilter;
                rwiList.Add(rwi);
            }
            

            WriteInfo.AddRange(rwiList);
        }
    }
}
