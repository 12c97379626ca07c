using System.Collections.Generic;

namespace DeraggerSoftware.Classes
{
    /// <summary>
    /// Class encapsulating the data to write the write Volume Control APP data
    /// </summary>
    public class VolumeControlAppWriteRequest : GeneralPurposeWrite
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public VolumeControlAppWriteRequest()
        {
            // Run time and enable are written on every firmware version, both with LoRange and
            // HiRange set to 0.
            List<RegisterWriteInfo> lstWriteInfo = new List<RegisterWriteInfo>()
            {
                new RegisterWriteInfo() { Register = Enums.DeraggerRegisters.A_VolCtrl_RunTime, ErrorMsg = "Volume Control:Failed to write Run time", Value = SessionData.DeraggerSetting.ApplicationsSettings.VolumeControl.RunTime, LoRange = 0, HiRange = 0 },
                new RegisterWriteInfo() { Register = Enums.DeraggerRegisters.A_VolCtrl_UserEnable, ErrorMsg = "Volume Control:Failed to write volume control app enable", Value = SessionData.DeraggerSetting.ApplicationsSettings.VolumeControl.UserEnable, LoRange = 0, HiRange = 0 }
            };

            //Add the values to the base class's list
            WriteInfo.AddRange(lstWriteInfo);
        }
    }
}
