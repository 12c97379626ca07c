/*
 * Builds four writes for the phase A current scaling range, taken from the session settings and
 * aimed at registers 224 to 227. The constructor reads in low, in high, out low and out high once
 * and appends them, in that order, to the inherited WriteInfo list.
 */
using System.Collections.Generic;

namespace DeraggerSoftware.Classes
{
    /// <summary>
    /// this class will write scaling for current phase A to its registers.
    /// </summary>
    public class  CurrentPhaseASclng: GeneralPurposeWrite

    {
        /// <summary>
        /// this will write scaling for current phase A to its registers.
        /// </summary>
        public CurrentPhaseASclng()
        {
            // Per-phase current blocks are four registers wide: A uses 224 to 227, B starts at 228
            // and C at 232, so this block must stay within its four addresses.
            var addWrite = new List<RegisterWriteInfo>
            {
                new RegisterWriteInfo()
                {
                    // Each entry's ErrorMsg names the scaling and the field, so a failed write
                    // here can be told apart from the other three.
                    Register = 224,
                    ErrorMsg = "CurrentPhaseAScaling:Failed to write scaling in low",
                    Value = SessionData.DeraggerSetting.ScalingSettings.CurrentPhaseAScaling.InMin,
                    LoRange = 0,HiRange=0
                },
                new RegisterWriteInfo()
                {
                    Register = 225,
                    ErrorMsg = "CurrentPhaseAScaling:Failed to write scaling in high",
                    Value = SessionData.DeraggerSetting.ScalingSettings.CurrentPhaseAScaling.InMax,
                    LoRange = 0,HiRange=0
                },
                new RegisterWriteInfo()
                {
                    Register = 226,
                    ErrorMsg = "CurrentPhaseAScaling:Failed to write scaling out low",
                    Value = SessionData.DeraggerSetting.ScalingSettings.CurrentPhaseAScaling.OutMin,
                    LoRange = 0,HiRange=0
                },
                new RegisterWriteInfo()
                {
                    Register = 227,
                    ErrorMsg = "CurrentPhaseAScaling:Failed to write scaling out high",
                    Value = SessionData.DeraggerSetting.ScalingSettings.CurrentPhaseAScaling.OutMax,
                    LoRange = 0,HiRange=0
                }
            };
            // Appended after any existing WriteInfo entries, in list order.
            WriteInfo.AddRange(addWrite);
        }

    }
}
