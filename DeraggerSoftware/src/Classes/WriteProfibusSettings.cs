/*
 * Adds one register write, carrying the session's Profibus address, to the inherited WriteInfo
 * list.
 */
using System.Collections.Generic;

namespace DeraggerSoftware.Classes
{
    /// <summary>
    /// Writes the Profibus address to register 901, which ProfibusValuesSettings.LoadSessionDataFromDeragger
    /// reads.
    /// </summary>
    public class WriteProfibusSettings : GeneralPurposeWrite
    {
        public WriteProfibusSettings()
        {
            // The address is read from SessionData when the constructor runs, so it must be set
            // before the object is created.
            List<RegisterWriteInfo> lstWriteInfo = new List<RegisterWriteInfo>()
            {
                new RegisterWriteInfo() { Register = 901, ErrorMsg = "Profibus Settings:Failed to write address.", Value = SessionData.DeraggerSetting.ProfibusValuesSettings.Address }
            };

            WriteInfo.AddRange(lstWriteInfo);
        }
    }
}
