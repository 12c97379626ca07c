/*
 * Builds four writes that send the average RMS current scaling range from the session settings to
 * registers 208 to 211, input low and high first, then output low and high. They go onto the
 * inherited WriteInfo list at construction, with each value read once at that moment.
 */
using System.Collections.Generic;

namespace DeraggerSoftware.Classes
{
    /// <summary>
    /// this class will write scaling to device
    /// </summary>
    public class  AverageRmsCurrentSclng: GeneralPurposeWrite
    {
        /// <summary>
        /// this will write scaling to device for current scaling
        /// </summary>
        public AverageRmsCurrentSclng()
        {
            // Each offset from 208 matches one field: +0 InMin, +1 InMax, +2 OutMin, +3 OutMax.
            // The block sits between voltage at 204 and frequency at 212.
            var addWrite = new List<RegisterWriteInfo>
            {
                new RegisterWriteInfo()
                {
                    Register = 208,
                    ErrorMsg = "AverageRmsCurrentScaling:Failed to write scaling in low",
                    Value = SessionData.DeraggerSetting.ScalingSettings.AverageRmsCurrentScaling.InMin,
                    LoRange = 0,HiRange=0
                },
                new RegisterWriteInfo()
                {
                    Register = 209,
                    ErrorMsg = "AverageRmsCurrentScaling:Failed to write scaling in high",
                    Value = SessionData.DeraggerSetting.ScalingSettings.AverageRmsCurrentScaling.InMax,
                    LoRange = 0,HiRange=0
                },
                new RegisterWriteInfo()
                {
                    Register = 210,
                    ErrorMsg = "AverageRmsCurrentScaling:Failed to write scaling out low",
                    Value = SessionData.DeraggerSetting.ScalingSettings.AverageRmsCurrentScaling.OutMin,
                    LoRange = 0,HiRange=0
                },
                new RegisterWriteInfo()
                {
                    Register = 211,
                    ErrorMsg = "AverageRmsCurrentScaling:Failed to write scaling out high",
                    Value = SessionData.DeraggerSetting.ScalingSettings.AverageRmsCurrentScaling.OutMax,
                    LoRange = 0,HiRange=0
                }
            };
            // Appended after any entries already in WriteInfo, keeping the order listed above.
            WriteInfo.AddRange(addWrite);
        }
    }
}
