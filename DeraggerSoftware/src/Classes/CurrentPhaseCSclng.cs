/*
 * Builds four writes for the phase C current scaling range, read from the session settings and
 * aimed at registers 232 to 235. They are appended to the inherited WriteInfo list in the order in
 * low, in high, out low, out high when the object is constructed.
 */
using System.Collections.Generic;

namespace DeraggerSoftware.Classes
{
    public class  CurrentPhaseCSclng: GeneralPurposeWrite
    {
        public CurrentPhaseCSclng()
        {
            // InMin goes to 232, InMax to 233, OutMin to 234 and OutMax to 235. Phase A voltage
            // scaling starts right after, at 236.
            var addWrite = new List<RegisterWriteInfo>
            {
                new RegisterWriteInfo()
                {
                    Register = 232,
                    ErrorMsg = "CurrentPhaseCScaling:Failed to write scaling in low",
                    Value = SessionData.DeraggerSetting.ScalingSettings.CurrentPhaseCScaling.InMin,
                    LoRange = 0,HiRange=0
                },
                new RegisterWriteInfo()
                {
                    Register = 233,
                    ErrorMsg = "CurrentPhaseCScaling:Failed to write scaling in high",
                    Value = SessionData.DeraggerSetting.ScalingSettings.CurrentPhaseCScaling.InMax,
                    LoRange = 0,HiRange=0
                },
                new RegisterWriteInfo()
                {
                    Register = 234,
                    ErrorMsg = "CurrentPhaseCScaling:Failed to write scaling out low",
                    Value = SessionData.DeraggerSetting.ScalingSettings.CurrentPhaseCScaling.OutMin,
                    LoRange = 0,HiRange=0
                },
                new RegisterWriteInfo()
                {
                    Register = 235,
                    ErrorMsg = "CurrentPhaseCScaling:Failed to write scaling out high",
                    Value = SessionData.DeraggerSetting.ScalingSettings.CurrentPhaseCScaling.OutMax,
                    LoRange = 0,HiRange=0
                }
            };
            // Appended after existing entries, keeping the order above.
            WriteInfo.AddRange(addWrite);
        }
    }
}
