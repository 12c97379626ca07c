/*
 * Builds the write list for analogue input 02's five monitor set points. When the constructor
 * runs, it reads Monitor01SetPoint to Monitor05SetPoint from AnalogueInput02Settings in the
 * session's AnalogueSetPointSettings and appends one RegisterWriteInfo per set point to the
 * inherited WriteInfo list. Debounce, trigger and scaling values are not included here.
 */
using System.Collections.Generic;

namespace DeraggerSoftware.Classes
{
    public class AnalogueInput02SetPts : GeneralPurposeWrite
    {
        public AnalogueInput02SetPts()
        {
            var registerWrites = new List<RegisterWriteInfo>
            {
                new RegisterWriteInfo()
                {
                    // Set points sit on the even registers 180 to 188, ten above input 01's.
                    // AnalogueInputSetPtsWriteRequest writes the odd registers between them, 181
                    // to 189, with packed trigger-and-action words.
                    Register = 180, ErrorMsg = "AnalogueInput02SetPoints:Failed to write setpoint 1",
                    Value = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor01SetPoint,
                    LoRange = 0, HiRange = 0
                },
                new RegisterWriteInfo()
                {
                    Register = 182, ErrorMsg = "AnalogueInput02SetPoints:Failed to write setpoint 2",
                    Value = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor02SetPoint,
                    LoRange = 0, HiRange = 0
                },
                new RegisterWriteInfo()
                {
                    Register = 184, ErrorMsg = "AnalogueInput02SetPoints:Failed to write setpoint 3",
                    Value = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor03SetPoint,
                    LoRange = 0, HiRange = 0
                },
                new RegisterWriteInfo()
                {
                    Register = 186, ErrorMsg = "AnalogueInput02SetPoints:Failed to write setpoint 4",
                    Value = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor04SetPoint,
                    LoRange = 0, HiRange = 0
                },
                new RegisterWriteInfo()
                {
                    Register = 188, ErrorMsg = "AnalogueInput02SetPoints:Failed to write setpoint 5",
                    Value = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor05SetPoint,
                    LoRange = 0, HiRange = 0
                },
            };

            // Entries go into WriteInfo in monitor order, 1 to 5.
            WriteInfo.AddRange(registerWrites);
        }
    }
}
