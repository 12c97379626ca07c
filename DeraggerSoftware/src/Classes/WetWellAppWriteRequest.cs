/*
 * Builds the three register writes for the wet well clean cycle from the session's settings: its
 * run-on time, its periodic clean interval in hours and its user enable flag. Unlike the
 * firmware-gated request classes, the constructor adds these entries with no version check and
 * sets no VersionRequired. It then appends them to the inherited WriteInfo collection in the order
 * listed.
 */
using DeraggerSoftware.Enums;
using System.Collections.Generic;

namespace DeraggerSoftware.Classes
{
    public class WetWellAppWriteRequest : GeneralPurposeWrite
    {
        public WetWellAppWriteRequest()
        {
            List<RegisterWriteInfo> rwiList = new List<RegisterWriteInfo>
            {
                new RegisterWriteInfo()
                {
                    // Of the three entries, only this one gives a non-zero range, LoRange 0 to
                    // HiRange 999; the other two set both bounds to 0.
                    Register = (ushort)AppsRegistersEnum.WetWellCleanRunOnTime,
                    ErrorMsg = "Wet Well Clean:Failed to write wet well clean run time",
                    Value = SessionData.DeraggerSetting.ApplicationsSettings.WetWellCleanCycle.RunOnTime,
                    LoRange = 0,
                    HiRange = 999
                },
                new RegisterWriteInfo()
                {
                    Register = (ushort)AppsRegistersEnum.WetWellCleanPeriodicHrs,
                    ErrorMsg = "Wet Well Clean:Failed to write wet well periodic run time (H)",
                    Value = SessionData.DeraggerSetting.ApplicationsSettings.WetWellCleanCycle.PeriodicCleanHours,
                    LoRange = 0,
                    HiRange = 0
                },
                new RegisterWriteInfo()
                {
                    Register = (ushort)AppsRegistersEnum.WetWellCleanUserEnable,
                    ErrorMsg = "Wet Well Clean:Failed to write wet well clean app enable",
                    Value = SessionData.DeraggerSetting.ApplicationsSettings.WetWellCleanCycle.UserEnable,
                    LoRange = 0,
                    HiRange = 0
                }
            };


            WriteInfo.AddRange(rwiList);
        }
    }
}
