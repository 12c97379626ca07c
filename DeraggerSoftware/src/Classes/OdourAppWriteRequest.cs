/*
 * Builds, in its constructor, the register writes for the odour control settings and appends them
 * to the inherited WriteInfo. Registers are named through Enums.DeraggerRegisters rather than
 * literal numbers: non-run time, run time and user enable, plus the mode on firmware 2.2.1 or
 * later.
 */
using System.Collections.Generic;
using PrinoZa.Versioning;

namespace DeraggerSoftware.Classes
{
    /// <summary>
    /// Class encapsulating the data to write the Odour APP data
    /// </summary>
    public class OdourAppWriteRequest : GeneralPurposeWrite
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public OdourAppWriteRequest()
        {
            // Only the user enable entry sets ResetRequired, with LoRange and HiRange both 0. The
            // two time entries leave those properties at their defaults.
            List<RegisterWriteInfo> lstWriteInfo = new List<RegisterWriteInfo>()
            {
                new RegisterWriteInfo() { Register = Enums.DeraggerRegisters.A_OdourCtrl_NonRunTime, ErrorMsg = "Odour App:Failed to write threshold time.", Value = SessionData.DeraggerSetting.ApplicationsSettings.OdourControl.NonRunTime},
                new RegisterWriteInfo() { Register = Enums.DeraggerRegisters.A_OdourCtrl_RunTime, ErrorMsg = "Odour App:Failed to write run time.", Value = SessionData.DeraggerSetting.ApplicationsSettings.OdourControl.RunTime },
                new RegisterWriteInfo() { Register = Enums.DeraggerRegisters.A_OdourCtrl_UserEnable, ErrorMsg = "Volume Control:Failed to write odour control app enable", Value = SessionData.DeraggerSetting.ApplicationsSettings.OdourControl.UserEnable,ResetRequired =true, LoRange = 0, HiRange = 0 }
            };

            // One VersionNumber drives both the gate and the mode entry's VersionRequired, so
            // firmware 2.2.0 gets no mode entry at all.
            VersionNumber vrsnReq = new VersionNumber(2, 2, 1);
            if (SessionData.FirmwareVersion >= vrsnReq)
            {
                RegisterWriteInfo info = new RegisterWriteInfo();
                info.Register = Enums.DeraggerRegisters.A_OdourCtrl_Mode;
                info.ErrorMsg = "Failed to write odour control mode.";
                info.Value = SessionData.DeraggerSetting.ApplicationsSettings.OdourControl.Mode;
                info.VersionRequired = vrsnReq;
                lstWriteInfo.Add(info);
            }

            //Add the values to the base class's list
            WriteInfo.AddRange(lstWriteInfo);
        }
    }
}
