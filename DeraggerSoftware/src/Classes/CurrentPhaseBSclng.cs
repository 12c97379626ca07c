/*
 * Builds four writes that send the phase B current scaling range from the session settings to
 * registers 228 to 231. In low, in high, out low and out high are read at construction and
 * appended in that order to the inherited WriteInfo list.
 */
using System.Collections.Generic;

namespace DeraggerSoftware.Classes
{
    public class  CurrentPhaseBSclng: GeneralPurposeWrite
    {
        public CurrentPhaseBSclng()
        {
            // Register numbers follow the field order: InMin 228, InMax 229, OutMin 230, OutMax
            // 231, just after phase A at 224 to 227.
            var addWrite = new List<RegisterWriteInfo>
            {
                //CurrentPhaseB
                new RegisterWriteInfo()
                {
                    Register = 228,
                    ErrorMsg = "CurrentPhaseBScaling:Failed to write scaling in low",
                    Value = SessionData.DeraggerSetting.ScalingSettings.CurrentPhaseBScaling.InMin,
                    LoRange = 0,HiRange=0
                },
                new RegisterWriteInfo()
                {
                    Register = 229,
                    ErrorMsg = "CurrentPhaseBScaling:Failed to write scaling in high",
                    Value = SessionData.DeraggerSetting.ScalingSettings.CurrentPhaseBScaling.InMax,
                    LoRange = 0,HiRange=0
                },
                new RegisterWriteInfo()
                {
                    Register = 230,
                    ErrorMsg = "CurrentPhaseBScaling:Failed to write scaling out low",
                    Value = SessionData.DeraggerSetting.ScalingSettings.CurrentPhaseBScaling.OutMin,
                    LoRange = 0,HiRange=0
                },
                new RegisterWriteInfo()
                {
                    Register = 231,
                    ErrorMsg = "CurrentPhaseBScaling:Failed to write scaling out high",
                    Value = SessionData.DeraggerSetting.ScalingSettings.CurrentPhaseBScaling.OutMax,
                    LoRange = 0,HiRange=0
                }
            };
            // AddRange places these four after any entries already present.
            WriteInfo.AddRange(addWrite);
        }

    }
}
