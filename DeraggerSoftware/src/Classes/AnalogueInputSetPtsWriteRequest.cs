/*
 * Builds one write request covering both analogue inputs and appends it to the inherited WriteInfo
 * list, 39 entries in all. The analogues user-enable flag comes first. Then, for input 01 and then
 * input 02, come five monitor setpoints, five debounce values, five packed trigger-and-action
 * words and four scaling values. Each monitor's trigger, function and raw-or-scaled settings are
 * combined into one word by AnalogueMonitor.GetActionAndTrigger before being queued. The setpoint
 * and scaling entries repeat those built by AnalogueInput01SetPts, AnalogueInput01Sclng and
 * AnalogueInput02Sclng, with the same registers and messages, so a register change must be made in
 * each place. Every value is read from SessionData while the constructor runs.
 */
using System;
using System.Collections.Generic;

namespace DeraggerSoftware.Classes
{
    /// <summary>
    /// Derives from GeneralPurposeWrite and adds only the entries its constructor puts in
    /// WriteInfo, plus a private encoding helper.
    /// </summary>
    public class AnalogueInputSetPtsWriteRequest : GeneralPurposeWrite
    {
        /// <summary>
        /// Register layout, traced for monitor n from 1 to 5. Input 01 puts the setpoint at 170 +
        /// 2(n - 1), the trigger-and-action word at the odd register just after it, and debounce at
        /// 310 + (n - 1). Input 02 uses 180 + 2(n - 1), the odd register after that, and 315 + (n -
        /// 1). For example, input 02 monitor 3 writes setpoint 184, trigger-and-action 185 and
        /// debounce 317. Scaling uses 284 to 287 for input 01 and 288 to 291 for input 02, in the
        /// order in-low, in-high, out-low, out-high.
        /// </summary>
        public AnalogueInputSetPtsWriteRequest()
        {
            // Entries are grouped by kind within each input rather than sorted by register, so
            // WriteInfo runs 170, 172 and so on up to 178, then 310 to 314, then 171 to 179, then
            // 284 to 287, and the same pattern again for input 02. Register 265 is the only entry
            // here with ResetRequired set. The trigger-and-action words are computed once, here,
            // from the settings as they stand. Later edits to trigger, function or raw-or-scaled
            // therefore reach WriteInfo only through a new instance.
            List<RegisterWriteInfo> ci = new List<RegisterWriteInfo>()
            {
                new RegisterWriteInfo()
                { Register = 265, ErrorMsg = "AnalogueSetPointSettingsValues:Failed to write analogs user enable", Value = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueAppUserEnable, LoRange = 0, HiRange = 0, ResetRequired = true} ,

                // Analogue input 01 setpoints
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

                new RegisterWriteInfo()
                { Register = 310, ErrorMsg = "AnalogueInput01SetPoints:Failed to write debounce 1", Value = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor01Debounce, LoRange = 0, HiRange = 0},
                new RegisterWriteInfo()
                { Register = 311, ErrorMsg = "AnalogueInput01SetPoints:Failed to write debounce 2", Value = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor02Debounce, LoRange = 0, HiRange = 0},
                new RegisterWriteInfo()
                { Register = 312, ErrorMsg = "AnalogueInput01SetPoints:Failed to write debounce 3", Value = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor03Debounce, LoRange = 0, HiRange = 0},
                new RegisterWriteInfo()
                { Register = 313, ErrorMsg = "AnalogueInput01SetPoints:Failed to write debounce 4", Value = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor04Debounce, LoRange = 0, HiRange = 0},
                new RegisterWriteInfo()
                { Register = 314, ErrorMsg = "AnalogueInput01SetPoints:Failed to write debounce 5", Value = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor05Debounce, LoRange = 0, HiRange = 0},

                new RegisterWriteInfo()
                { Register = 171, ErrorMsg = "AnalogueInput01SetPoints:Failed to write Trigger & Action 1", Value = AnalogueMonitor.GetActionAndTrigger((ushort)SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor01Trigger, (ushort)SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor01Function, (ushort)SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor01RawOrScaled), LoRange = 0, HiRange = 0},
                new RegisterWriteInfo()
                { Register = 173, ErrorMsg = "AnalogueInput01SetPoints:Failed to write Trigger & Action 2", Value = AnalogueMonitor.GetActionAndTrigger((ushort)SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor02Trigger, (ushort)SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor02Function, (ushort)SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor02RawOrScaled), LoRange = 0, HiRange = 0},
                new RegisterWriteInfo()
                { Register = 175, ErrorMsg = "AnalogueInput01SetPoints:Failed to write Trigger & Action 3", Value = AnalogueMonitor.GetActionAndTrigger((ushort)SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor03Trigger, (ushort)SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor03Function, (ushort)SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor03RawOrScaled), LoRange = 0, HiRange = 0},
                new RegisterWriteInfo()
                { Register = 177, ErrorMsg = "AnalogueInput01SetPoints:Failed to write Trigger & Action 4", Value = AnalogueMonitor.GetActionAndTrigger((ushort)SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor04Trigger, (ushort)SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor04Function, (ushort)SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor04RawOrScaled), LoRange = 0, HiRange = 0},
                new RegisterWriteInfo()
                { Register = 179, ErrorMsg = "AnalogueInput01SetPoints:Failed to write Trigger & Action 5", Value = AnalogueMonitor.GetActionAndTrigger((ushort)SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor05Trigger, (ushort)SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor05Function, (ushort)SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor05RawOrScaled), LoRange = 0, HiRange = 0},

                new RegisterWriteInfo()
                { Register = 284, ErrorMsg = "AnalogueInput01Scaling:Failed to write scaling in low", Value = SessionData.DeraggerSetting.ScalingSettings.AnalogueInput01.InMin, LoRange = 0, HiRange = 0},
                new RegisterWriteInfo()
                { Register = 285, ErrorMsg = "AnalogueInput01Scaling:Failed to write scaling in high", Value = SessionData.DeraggerSetting.ScalingSettings.AnalogueInput01.InMax, LoRange = 0, HiRange = 0},
                new RegisterWriteInfo()
                { Register = 286, ErrorMsg = "AnalogueInput01Scaling:Failed to write scaling out low", Value = SessionData.DeraggerSetting.ScalingSettings.AnalogueInput01.OutMin, LoRange = 0, HiRange = 0},
                new RegisterWriteInfo()
                { Register = 287, ErrorMsg = "AnalogueInput01Scaling:Failed to write scaling out high", Value = SessionData.DeraggerSetting.ScalingSettings.AnalogueInput01.OutMax, LoRange = 0, HiRange = 0},

                // Analogue input 02 setpoints
                new RegisterWriteInfo()
                { Register = 180, ErrorMsg = "AnalogueInput02SetPoints:Failed to write setpoint 1", Value = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor01SetPoint, LoRange = 0, HiRange = 0},
                new RegisterWriteInfo()
                { Register = 182, ErrorMsg = "AnalogueInput02SetPoints:Failed to write setpoint 2", Value = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor02SetPoint, LoRange = 0, HiRange = 0},
                new RegisterWriteInfo()
                { Register = 184, ErrorMsg = "AnalogueInput02SetPoints:Failed to write setpoint 3", Value = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor03SetPoint, LoRange = 0, HiRange = 0},
                new RegisterWriteInfo()
                { Register = 186, ErrorMsg = "AnalogueInput02SetPoints:Failed to write setpoint 4", Value = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor04SetPoint, LoRange = 0, HiRange = 0},
                new RegisterWriteInfo()
                { Register = 188, ErrorMsg = "AnalogueInput02SetPoints:Failed to write setpoint 5", Value = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor05SetPoint, LoRange = 0, HiRange = 0},

                new RegisterWriteInfo()
                { Register = 315, ErrorMsg = "AnalogueInput02SetPoints:Failed to write debounce 1", Value = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor01Debounce, LoRange = 0, HiRange = 0},
                new RegisterWriteInfo()
                { Register = 316, ErrorMsg = "AnalogueInput02SetPoints:Failed to write debounce 2", Value = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor02Debounce, LoRange = 0, HiRange = 0},
                new RegisterWriteInfo()
                { Register = 317, ErrorMsg = "AnalogueInput02SetPoints:Failed to write debounce 3", Value = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor03Debounce, LoRange = 0, HiRange = 0},
                new RegisterWriteInfo()
                { Register = 318, ErrorMsg = "AnalogueInput02SetPoints:Failed to write debounce 4", Value = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor04Debounce, LoRange = 0, HiRange = 0},
                new RegisterWriteInfo()
                { Register = 319, ErrorMsg = "AnalogueInput02SetPoints:Failed to write debounce 5", Value = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor05Debounce, LoRange = 0, HiRange = 0},

                new RegisterWriteInfo()
                { Register = 181, ErrorMsg = "AnalogueInput02SetPoints:Failed to write Trigger & Action 1", Value = AnalogueMonitor.GetActionAndTrigger((ushort)SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor01Trigger, (ushort)SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor01Function, (ushort)SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor01RawOrScaled), LoRange = 0, HiRange = 0},
                new RegisterWriteInfo()
                { Register = 183, ErrorMsg = "AnalogueInput02SetPoints:Failed to write Trigger & Action 2", Value = AnalogueMonitor.GetActionAndTrigger((ushort)SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor02Trigger, (ushort)SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor02Function, (ushort)SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor02RawOrScaled), LoRange = 0, HiRange = 0},
                new RegisterWriteInfo()
                { Register = 185, ErrorMsg = "AnalogueInput02SetPoints:Failed to write Trigger & Action 3", Value = AnalogueMonitor.GetActionAndTrigger((ushort)SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor03Trigger, (ushort)SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor03Function, (ushort)SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor03RawOrScaled), LoRange = 0, HiRange = 0},
                new RegisterWriteInfo()
                { Register = 187, ErrorMsg = "AnalogueInput02SetPoints:Failed to write Trigger & Action 4", Value = AnalogueMonitor.GetActionAndTrigger((ushort)SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor04Trigger, (ushort)SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor04Function, (ushort)SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor04RawOrScaled), LoRange = 0, HiRange = 0},
                new RegisterWriteInfo()
                { Register = 189, ErrorMsg = "AnalogueInput02SetPoints:Failed to write Trigger & Action 5", Value = AnalogueMonitor.GetActionAndTrigger((ushort)SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor05Trigger, (ushort)SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor05Function, (ushort)SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor05RawOrScaled), LoRange = 0, HiRange = 0},

                new RegisterWriteInfo()
                { Register = 288, ErrorMsg = "AnalogueInput02Scaling:Failed to write scaling in low", Value = SessionData.DeraggerSetting.ScalingSettings.AnalogueInput02.InMin, LoRange = 0, HiRange = 0},
                new RegisterWriteInfo()
                { Register = 289, ErrorMsg = "AnalogueInput02Scaling:Failed to write scaling in high", Value = SessionData.DeraggerSetting.ScalingSettings.AnalogueInput02.InMax, LoRange = 0, HiRange = 0},
                new RegisterWriteInfo()
                { Register = 290, ErrorMsg = "AnalogueInput02Scaling:Failed to write scaling out low", Value = SessionData.DeraggerSetting.ScalingSettings.AnalogueInput02.OutMin, LoRange = 0, HiRange = 0},
                new RegisterWriteInfo()
                { Register = 291, ErrorMsg = "AnalogueInput02Scaling:Failed to write scaling out high", Value = SessionData.DeraggerSetting.ScalingSettings.AnalogueInput02.OutMax, LoRange = 0, HiRange = 0},

            };

            // AddRange appends in list order after any entries the base constructor placed in
            // WriteInfo. The enable entry for register 265 is the first of these 39, and input 02
            // scaling out high at register 291 is the last.
            WriteInfo.AddRange(ci);
        }

        /// <summary>
        /// Packs three settings into one ushort the same way as
        /// AnalogueMonitor.GetActionAndTrigger: 0x0100 for the trigger, 0x0200 for raw-or-scaled,
        /// and the action in the low bits. The list above calls the static AnalogueMonitor version.
        /// Example: trigger 1, action 3 and rawOrScaled 1 give 0x0100 + 0x0200 + 3 = 0x0303, which
        /// is 771. Trigger 0, action 3 and rawOrScaled 0 give plain 3.
        /// </summary>
        ushort GetActionAndTrigger(ushort trigger, ushort action, ushort rawOrScaled)
        {
            // Starts at zero so that, with no trigger and a rawOrScaled of 0, the result is just
            // the action value.
            ushort retValue = 0;

            // Only a trigger of exactly 1 sets 0x0100; 0, 2 or any other value leaves it clear.
            // Plain assignment gives the same result as += here, because retValue is still 0.
            if (trigger == 1) retValue = 0x0100;
            // Any nonzero rawOrScaled adds 0x0200, since an unsigned value of 1 or more is simply
            // nonzero; 1 and 5 set the same bit.
            if (rawOrScaled >= 1) retValue += 0x0200;
            // The action is added, not masked, so it must stay below 0x100 to keep clear of the
            // flag bits. For example, action 0x0100 with trigger 1 gives 0x0200, the same word
            // that rawOrScaled 1 with action 0 produces.
            retValue += action;
            // The result has the same layout as the words written to the odd trigger-and-action
            // registers.
            return retValue;
        }
    }
}
