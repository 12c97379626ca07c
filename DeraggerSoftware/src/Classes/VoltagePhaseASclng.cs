/*
 * Builds four writes for the phase A voltage scaling range, read from the session settings and
 * aimed at registers 236 to 239. They are appended to the inherited WriteInfo list in the order in
 * low, in high, out low, out high when the object is constructed.
 */
using System.Collections.Generic;

namespace DeraggerSoftware.Classes
{
    public class  VoltagePhaseASclng: GeneralPurposeWrite
    {
        public VoltagePhaseASclng()
        {
            // InMin goes to 236, InMax to 237, OutMin to 238 and OutMax to 239, right after phase
            // C current at 232 to 235.
            var addWrite = new List<RegisterWriteInfo>
            {
                new RegisterWriteInfo()
                {
                    Register = 236,
                    ErrorMsg = "VoltagePhaseAScaling:Failed to write scaling in low",
                    Value = SessionData.DeraggerSetting.ScalingSettings.VoltagePhaseAScaling.InMin,
                    LoRange = 0,HiRange=0
                },
                new RegisterWriteInfo()
                {
                    Register = 237,
                    ErrorMsg = "VoltagePhaseAScaling:Failed to write scaling in high",
                    Value = SessionData.DeraggerSetting.ScalingSettings.VoltagePhaseAScaling.InMax,
                    LoRange = 0,HiRange=0
                },
                new RegisterWriteInfo()
                {
                    Register = 238,
                    ErrorMsg = "VoltagePhaseAScaling:Failed to write scaling out low",
                    Value = SessionData.DeraggerSetting.ScalingSettings.VoltagePhaseAScaling.OutMin,
                    LoRange = 0,HiRange=0
                },
                new RegisterWriteInfo()
                {
                    Register = 239,
                    ErrorMsg = "VoltagePhaseAScaling:Failed to write scaling out high",
                    Value = SessionData.DeraggerSetting.ScalingSettings.VoltagePhaseAScaling.OutMax,
                    LoRange = 0,HiRange=0
                }
            };
            // Appended after existing entries, keeping the list order.
            WriteInfo.AddRange(addWrite);
        }
    }
}
