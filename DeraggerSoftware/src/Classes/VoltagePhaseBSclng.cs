/*
 * Builds four writes that send the phase B voltage scaling range from the session settings to
 * registers 240 to 243. In low, in high, out low and out high are read once at construction and
 * appended in that order to the inherited WriteInfo list.
 */
using System.Collections.Generic;

namespace DeraggerSoftware.Classes
{
    public class  VoltagePhaseBSclng: GeneralPurposeWrite
    {
        public VoltagePhaseBSclng()
        {
            // Per-phase voltage blocks are four registers wide: A at 236, B at 240, C at 244. Each
            // field maps to one offset: +0 InMin, +1 InMax, +2 OutMin, +3 OutMax.
            var addWrite = new List<RegisterWriteInfo>
            {
            // VoltagePhaseB
                new RegisterWriteInfo()
                {
                    Register = 240,
                    ErrorMsg = "VoltagePhaseBScaling:Failed to write scaling in low",
                    Value = SessionData.DeraggerSetting.ScalingSettings.VoltagePhaseBScaling.InMin,
                    LoRange = 0,HiRange=0
                },
                new RegisterWriteInfo()
                {
                    Register = 241,
                    ErrorMsg = "VoltagePhaseBScaling:Failed to write scaling in high",
                    Value = SessionData.DeraggerSetting.ScalingSettings.VoltagePhaseBScaling.InMax,
                    LoRange = 0,HiRange=0
                },
                new RegisterWriteInfo()
                {
                    Register = 242,
                    ErrorMsg = "VoltagePhaseBScaling:Failed to write scaling out low",
                    Value = SessionData.DeraggerSetting.ScalingSettings.VoltagePhaseBScaling.OutMin,
                    LoRange = 0,HiRange=0
                },
                new RegisterWriteInfo()
                {
                    Register = 243,
                    ErrorMsg = "VoltagePhaseBScaling:Failed to write scaling out high",
                    Value = SessionData.DeraggerSetting.ScalingSettings.VoltagePhaseBScaling.OutMax,
                    LoRange = 0,HiRange=0
                }
            };
            // AddRange places these four after any entries already present.
            WriteInfo.AddRange(addWrite);
        }

    }
}
