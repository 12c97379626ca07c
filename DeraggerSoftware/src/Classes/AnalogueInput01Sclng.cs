/*
 * Queues four scaling writes for analogue input 01 into the inherited WriteInfo list. Input low
 * and high go to registers 284 and 285, and output low and high go to 286 and 287. The values are
 * read from SessionData when the constructor runs, so build a new instance after the scaling
 * settings change. AnalogueInputSetPtsWriteRequest also writes these four registers from the same
 * settings.
 */
using System.Collections.Generic;

namespace DeraggerSoftware.Classes
{
    public class AnalogueInput01Sclng : GeneralPurposeWrite
    {
        public AnalogueInput01Sclng()
        {
            List<RegisterWriteInfo> ci = new List<RegisterWriteInfo>()
            {
                // Analogue input 01 scaling
                new RegisterWriteInfo()
                { Register = 284, ErrorMsg = "AnalogueInput01Scaling:Failed to write scaling in low", Value = SessionData.DeraggerSetting.ScalingSettings.AnalogueInput01.InMin, LoRange = 0, HiRange = 0},
                new RegisterWriteInfo()
                { Register = 285, ErrorMsg = "AnalogueInput01Scaling:Failed to write scaling in high", Value = SessionData.DeraggerSetting.ScalingSettings.AnalogueInput01.InMax, LoRange = 0, HiRange = 0},
                new RegisterWriteInfo()
                { Register = 286, ErrorMsg = "AnalogueInput01Scaling:Failed to write scaling out low", Value = SessionData.DeraggerSetting.ScalingSettings.AnalogueInput01.OutMin, LoRange = 0, HiRange = 0},
                new RegisterWriteInfo()
                { Register = 287, ErrorMsg = "AnalogueInput01Scaling:Failed to write scaling out high", Value = SessionData.DeraggerSetting.ScalingSettings.AnalogueInput01.OutMax, LoRange = 0, HiRange = 0},

            };
            WriteInfo.AddRange(ci);
        }
    }
}
