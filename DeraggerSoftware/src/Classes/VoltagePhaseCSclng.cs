/*
 * Builds four writes for the phase C voltage scaling range, taken from the session settings and
 * aimed at registers 244 to 247. The constructor reads in low, in high, out low and out high once
 * and appends them, in that order, to the inherited WriteInfo list.
 */
using System.Collections.Generic;

namespace DeraggerSoftware.Classes
{
    public class  VoltagePhaseCSclng: GeneralPurposeWrite

    {
        public VoltagePhaseCSclng()
        {
            // InMin 244, InMax 245, OutMin 246, OutMax 247; register 248 right after belongs to
            // the active power divisor write.
            var addWrite = new List<RegisterWriteInfo>()
            {
                //VoltagePhaseC
                new RegisterWriteInfo()
                {
                    Register = 244,
                    ErrorMsg = "VoltagePhaseCScaling:Failed to write scaling in low",
                    Value = SessionData.DeraggerSetting.ScalingSettings.VoltagePhaseCScaling.InMin,
                    LoRange = 0,HiRange=0
                },
                new RegisterWriteInfo()
                {
                    Register = 245,
                    ErrorMsg = "VoltagePhaseCScaling:Failed to write scaling in high",
                    Value = SessionData.DeraggerSetting.ScalingSettings.VoltagePhaseCScaling.InMax,
                    LoRange = 0,HiRange=0
                },
                new RegisterWriteInfo()
                {
                    Register = 246,
                    ErrorMsg = "VoltagePhaseCScaling:Failed to write scaling out low",
                    Value = SessionData.DeraggerSetting.ScalingSettings.VoltagePhaseCScaling.OutMin,
                    LoRange = 0,HiRange=0
                },
                new RegisterWriteInfo()
                {
                    Register = 247,
                    ErrorMsg = "VoltagePhaseCScaling:Failed to write scaling out high",
                    Value = SessionData.DeraggerSetting.ScalingSettings.VoltagePhaseCScaling.OutMax,
                    LoRange = 0,HiRange=0
                }
            };
            // Appended after whatever WriteInfo already holds.
            WriteInfo.AddRange(addWrite);
        }
    }
}
