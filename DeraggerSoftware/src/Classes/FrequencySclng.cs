/*
 * Builds four writes that send the frequency scaling range from the session settings to registers
 * 212 to 215. The constructor reads in low, in high, out low and out high once and appends them,
 * in that order, to the inherited WriteInfo list.
 */
using System.Collections.Generic;

namespace DeraggerSoftware.Classes
{
    /// <summary>
    /// this class is used to write frequency scaling in particular registers
    /// </summary>
    public class  FrequencySclng: GeneralPurposeWrite
    {
        /// <summary>
        /// this is used to write frequency scaling in particular registers
        /// </summary>
        public FrequencySclng()
        {
            // Each field has its own register: InMin 212, InMax 213, OutMin 214, OutMax 215. It
            // follows the average RMS current block at 208 to 211.
            var addWrite = new List<RegisterWriteInfo>
            {
            //Frequency
                new RegisterWriteInfo()
                {
                    // The ErrorMsg on each entry names the frequency scaling and the field, which
                    // keeps a failure on one of these four registers distinguishable.
                    Register = 212,
                    ErrorMsg = "FrequencyScaling:Failed to write scaling in low",
                    Value = SessionData.DeraggerSetting.ScalingSettings.FrequencyScaling.InMin,
                    LoRange = 0,HiRange=0
                },
                new RegisterWriteInfo()
                {
                    Register = 213,
                    ErrorMsg = "FrequencyScaling:Failed to write scaling in high",
                    Value = SessionData.DeraggerSetting.ScalingSettings.FrequencyScaling.InMax,
                    LoRange = 0,HiRange=0
                },
                new RegisterWriteInfo()
                {
                    Register = 214,
                    ErrorMsg = "FrequencyScaling:Failed to write scaling out low",
                    Value = SessionData.DeraggerSetting.ScalingSettings.FrequencyScaling.OutMin,
                    LoRange = 0,HiRange=0
                },
                new RegisterWriteInfo()
                {
                    Register = 215,
                    ErrorMsg = "FrequencyScaling:Failed to write scaling out high",
                    Value = SessionData.DeraggerSetting.ScalingSettings.FrequencyScaling.OutMax,
                    LoRange = 0,HiRange=0
                }
            };
            // Appended after whatever WriteInfo already holds.
            WriteInfo.AddRange(addWrite);
        }

    }
}
