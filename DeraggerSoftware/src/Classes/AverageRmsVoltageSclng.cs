/*
 * Builds four writes that carry the average RMS voltage scaling range from the session settings to
 * registers 204 to 207. The in low, in high, out low and out high values are read when the object
 * is constructed and appended in that order to the inherited WriteInfo list.
 */
using System.Collections.Generic;

namespace DeraggerSoftware.Classes
{
    /// <summary>
    /// this class is used to write in registers the scaling for Average RMS Voltage
    /// </summary>
    public class AverageRMSVoltageSclng : GeneralPurposeWrite
    {
        /// <summary>
        /// Each field maps to one register: InMin 204, InMax 205, OutMin 206, OutMax 207. This lies
        /// between the current percent block at 200 and the current block at 208.
        /// </summary>
        public AverageRMSVoltageSclng()
        {
            var addWrite = new List<RegisterWriteInfo>
            {
                new RegisterWriteInfo()
                {
                    Register = 204,
                    ErrorMsg = "AverageRMSVoltageScaling:Failed to write scaling in low",
                    Value = SessionData.DeraggerSetting.ScalingSettings.AverageRMSVoltageScaling.InMin,
                    LoRange = 0,HiRange=0
                },
                new RegisterWriteInfo()
                {
                    Register = 205,
                    ErrorMsg = "AverageRMSVoltageScaling:Failed to write scaling in high",
                    Value = SessionData.DeraggerSetting.ScalingSettings.AverageRMSVoltageScaling.InMax,
                    LoRange = 0,HiRange=0
                },
                new RegisterWriteInfo()
                {
                    Register = 206,
                    ErrorMsg = "AverageRMSVoltageScaling:Failed to write scaling out low",
                    Value = SessionData.DeraggerSetting.ScalingSettings.AverageRMSVoltageScaling.OutMin,
                    LoRange = 0,HiRange=0
                },
                new RegisterWriteInfo()
                {
                    Register = 207,
                    ErrorMsg = "AverageRMSVoltageScaling:Failed to write scaling out high",
                    Value = SessionData.DeraggerSetting.ScalingSettings.AverageRMSVoltageScaling.OutMax,
                    LoRange = 0,HiRange=0
                }
            };
            // Adds the four entries after whatever the list already holds.
            WriteInfo.AddRange(addWrite);
        }
    }
}
