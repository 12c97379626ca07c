/*
 * Builds the write list for analogue input 02's scaling. It takes InMin, InMax, OutMin and OutMax
 * from SessionData.DeraggerSetting.ScalingSettings and pairs them with the consecutive registers
 * 288 to 291, directly after input 01's 284 to 287. The constructor only appends these entries to
 * the inherited WriteInfo list.
 */
using System.Collections.Generic;

namespace DeraggerSoftware.Classes
{
    public class AnalogueInput02Sclng : GeneralPurposeWrite
    {
        public AnalogueInput02Sclng()
        {
            // Each Value is read once, while this constructor runs, so a settings change made
            // afterwards needs a new instance.
            var registerWrites = new List<RegisterWriteInfo>
            {
                new RegisterWriteInfo()
                {
                    Register = 288,
                    ErrorMsg = "AnalogueInput02Scaling:Failed to write scaling in low",
                    Value = SessionData.DeraggerSetting.ScalingSettings.AnalogueInput02.InMin,
                    LoRange = 0,
                    HiRange = 0
                },
                new RegisterWriteInfo()
                {
                    Register = 289,
                    ErrorMsg = "AnalogueInput02Scaling:Failed to write scaling in high",
                    Value = SessionData.DeraggerSetting.ScalingSettings.AnalogueInput02.InMax,
                    LoRange = 0,
                    HiRange = 0
                },
                new RegisterWriteInfo()
                {
                    Register = 290,
                    ErrorMsg = "AnalogueInput02Scaling:Failed to write scaling out low",
                    Value = SessionData.DeraggerSetting.ScalingSettings.AnalogueInput02.OutMin,
                    LoRange = 0,
                    HiRange = 0
                },
                new RegisterWriteInfo()
                {
                    Register = 291,
                    ErrorMsg = "AnalogueInput02Scaling:Failed to write scaling out high",
                    Value = SessionData.DeraggerSetting.ScalingSettings.AnalogueInput02.OutMax,
                    LoRange = 0,
                    HiRange = 0
                },
            };

            // AddRange keeps list order, so WriteInfo receives in-low, in-high, out-low, out-high.
            WriteInfo.AddRange(registerWrites);
        }
    }
}
