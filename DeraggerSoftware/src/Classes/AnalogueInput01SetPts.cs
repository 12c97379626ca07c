/*
 * Queues the five setpoint values of analogue input 01 into the inherited WriteInfo list, one
 * entry per monitor, at the even registers 170 to 178.
 */
using System.Collections.Generic;

namespace DeraggerSoftware.Classes
{
    public class AnalogueInput01SetPts : GeneralPurposeWrite
    {
        public AnalogueInput01SetPts()
        {
            // Setpoint n goes to register 170 + 2(n - 1), so monitor 4 lands on 176. The odd
            // registers between them hold each monitor's trigger and action, which
            // AnalogueInputSetPtsWriteRequest writes and this class does not.
            List<RegisterWriteInfo> ci = new List<RegisterWriteInfo>()
            {
                new RegisterWriteInfo()
                { Register = 170, ErrorMsg = "AnalogueInput01SetPoints:Failed to write setpoint 1", Value = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor01SetPoint, LoRange = 0, HiRange = 0},
                new RegisterWriteInfo()
                { Register = 172, ErrorMsg = "AnalogueInput01SetPoints:Failed to write setpoint 2", Value = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor02SetPoint, LoRange = 0, HiRange = 0},
                new RegisterWriteInfo()
                { Register = 174, ErrorMsg = "AnalogueInput01SetPoints:Failed to write setpoint 3", Value = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor03SetPoint, LoRange = 0, HiRange = 0},
                new RegisterWriteInfo()
                { Register = 176, ErrorMsg = "AnalogueInput01SetPoints:Failed to write setpoint 4", Value = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor04SetPoint, LoRange = 0, HiRange = 0},
                new RegisterWriteInfo()
                { Register = 178, ErrorMsg = "AnalogueInput01SetPoints:Failed to write setpoint 5", Value = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor05SetPoint, LoRange = 0, HiRange = 0},

            };
            // AddRange keeps list order, so these entries sit in WriteInfo from setpoint 1 to
            // setpoint 5, after anything the base constructor put there.
            WriteInfo.AddRange(ci);
        }
    }
}
