/*
 * Builds, in its constructor, the register writes for the dry well protection settings and appends
 * them to the inherited WriteInfo. There are five fixed entries (set point, debounce, inhibit
 * time, allowed stops, user enable), plus the floatless control enable on firmware 2.7.4 or later.
 */
using System.Collections.Generic;
using PrinoZa.Versioning;

namespace DeraggerSoftware.Classes
{
    /// <summary>
    /// Class encapsulating the data to write the write Dry Well APP data
    /// </summary>
    public class DryWellProtectionAppWriteRequest : GeneralPurposeWrite
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public DryWellProtectionAppWriteRequest()
        {
            List<RegisterWriteInfo> lstWriteInfo = new List<RegisterWriteInfo>()
            {
                new RegisterWriteInfo() { Register = 130, ErrorMsg = "Dry Well protection:Failed to write current set point.", Value = SessionData.DeraggerSetting.ApplicationsSettings.DryWellProtection.CurrentSetPoint },
                new RegisterWriteInfo() { Register = 131, ErrorMsg = "Dry Well protection:Failed to write current debounce time.", Value = SessionData.DeraggerSetting.ApplicationsSettings.DryWellProtection.Debounce },
                new RegisterWriteInfo() { Register = 132, ErrorMsg = "Dry Well protection:Failed to write inhibit time.", Value = SessionData.DeraggerSetting.ApplicationsSettings.DryWellProtection.InhibitTime },
                new RegisterWriteInfo() { Register = 133, ErrorMsg = "Dry Well protection:Failed to write allowed stops.", Value = SessionData.DeraggerSetting.ApplicationsSettings.DryWellProtection.AllowedStops },
                new RegisterWriteInfo() { Register = 264, ErrorMsg = "Dry Well protection:Failed to write dry well protection app enable", Value = SessionData.DeraggerSetting.ApplicationsSettings.DryWellProtection.UserEnable  }
            };
            // One VersionNumber both decides whether 764 is added and becomes that entry's
            // VersionRequired, so the gate and the recorded requirement always match. On 2.7.3 or
            // earlier the entry is not created at all.
            VersionNumber vrsnReq = new VersionNumber(2, 7, 4);
            if (SessionData.FirmwareVersion >= vrsnReq)
            {
                RegisterWriteInfo info = new RegisterWriteInfo();
                info.Register = 764;
                // Unlike the other messages in this class, this one has no "Dry Well protection:"
                // prefix.
                info.ErrorMsg = "Failed to write floatless control enable flag.";
                info.Value = SessionData .DeraggerSetting .ApplicationsSettings.DryWellProtection .FloatlessControlEnable ;
                info.VersionRequired = vrsnReq;
                lstWriteInfo.Add(info);
            }
            //Add the values to the base class's list
            WriteInfo.AddRange(lstWriteInfo);
        }
    }
}
