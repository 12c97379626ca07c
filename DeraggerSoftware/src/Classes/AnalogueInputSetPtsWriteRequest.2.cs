/*
 * Assembles one combined write list for both analogue inputs. It starts with the shared analogue
 * user-enable flag. Then, for each input, it adds five set points, five debounce values, five
 * packed trigger-and-action words and four scaling values. Every value comes from
 * SessionData.DeraggerSetting at construction and is appended to the inherited WriteInfo list. The
 * set point and scaling entries match those built by AnalogueInput01SetPts, AnalogueInput02SetPts,
 * AnalogueInput01Sclng and AnalogueInput02Sclng, register for register and message for message.
 * GetActionAndTrigger is the only computation: it folds three per-monitor settings into one 16-bit
 * register value.
 */
using System;
using System.Collections.Generic;

namespace DeraggerSoftware.Classes
{
    /// <summary>
    /// Each input follows a fixed register pattern. For monitor n, the set point is at setBase +
    /// 2(n−1), the trigger-and-action word at setBase + 2(n−1) + 1, and the debounce at debBase +
    /// (n−1). Input 01 uses setBase 170 and debBase 310, with scaling at 284 to 287. Input 02 uses
    /// setBase 180 and debBase 315, with scaling at 288 to 291. For example, input 02 monitor 3
    /// gives set point 184, trigger-and-action 185 and debounce 317. No register appears twice in
    /// this list.
    /// </summary>
    public class AnalogueInputSetPtsWriteRequest : GeneralPurposeWrite
    {
        /// <summary>
        /// The list holds 39 entries: 1 enable entry plus 19 per input (5 set points, 5 debounce
        /// values, 5 trigger-and-action words and 4 scaling values). The set point and scaling
        /// entries repeat those of the per-input classes. To keep both write paths in step, a
        /// change to one of those registers or messages has to be made in both places.
        /// </summary>
        public AnalogueInputSetPtsWriteRequest()
        {
            // Every Value expression, including the ten GetActionAndTrigger calls, is evaluated
            // once here, so the list is a snapshot of the settings at construction time. Within
            // each input the order is set points, debounce, trigger-and-action, then scaling, so
            // registers do not appear in ascending order. Each monitor's Trigger, Function and
            // RawOrScaled setting is cast to ushort at the call site before packing, and Function
            // is passed as the action argument. LoRange and HiRange are 0 on every entry in this
            // class.
            var registerWrites = new List<RegisterWriteInfo>
            {
                new RegisterWriteInfo()
                {
                    // Register 265 is the only entry in this list with ResetRequired set to true;
                    // every other entry leaves it at its default. It comes first, ahead of both
                    // inputs' entries. Its Value is AnalogueAppUserEnable, taken as it stands with
                    // no conversion.
                    Register = 265, ErrorMsg = "AnalogueSetPointSettingsValues:Failed to write analogs user enable", Value = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueAppUserEnable,
                    LoRange = 0, HiRange = 0, ResetRequired = true
                },
                #region Analogue Input 01 Set Points
                new RegisterWriteInfo()
                {
                    Register = 170, ErrorMsg = "AnalogueInput01SetPoints:Failed to write setpoint 1",
                    Value = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor01SetPoint,
                    LoRange = 0, HiRange = 0
                },
                new RegisterWriteInfo()
                {
                    Register = 172, ErrorMsg = "AnalogueInput01SetPoints:Failed to write setpoint 2",
                    Value = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor02SetPoint,
                    LoRange = 0, HiRange = 0
                },
                new RegisterWriteInfo()
                {
                    Register = 174, ErrorMsg = "AnalogueInput01SetPoints:Failed to write setpoint 3",
                    Value = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor03SetPoint,
                    LoRange = 0, HiRange = 0
                },
                new RegisterWriteInfo()
                {
                    Register = 176, ErrorMsg = "AnalogueInput01SetPoints:Failed to write setpoint 4",
                    Value = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor04SetPoint,
                    LoRange = 0, HiRange = 0
                },
                new RegisterWriteInfo()
                {
                    Register = 178, ErrorMsg = "AnalogueInput01SetPoints:Failed to write setpoint 5",
                    Value = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor05SetPoint,
                    LoRange = 0, HiRange = 0
                },
                new RegisterWriteInfo()
                {
                    Register = 310, ErrorMsg = "AnalogueInput01SetPoints:Failed to write debounce 1",
                    Value = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor01Debounce,
                    LoRange = 0, HiRange = 0
                },
                new RegisterWriteInfo()
                {
                    Register = 311, ErrorMsg = "AnalogueInput01SetPoints:Failed to write debounce 2",
                    Value = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor02Debounce,
                    LoRange = 0, HiRange = 0
                },
                new RegisterWriteInfo()
                {
                    Register = 312, ErrorMsg = "AnalogueInput01SetPoints:Failed to write debounce 3",
                    Value = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor03Debounce,
                    LoRange = 0, HiRange = 0
                },
                new RegisterWriteInfo()
                {
                    Register = 313, ErrorMsg = "AnalogueInput01SetPoints:Failed to write debounce 4",
                    Value = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor04Debounce,
                    LoRange = 0, HiRange = 0
                },
                new RegisterWriteInfo()
                {
                    Register = 314, ErrorMsg = "AnalogueInput01SetPoints:Failed to write debounce 5",
                    Value = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor05Debounce,
                    LoRange = 0, HiRange = 0
                },
                new RegisterWriteInfo()
                {
                    Register = 171, ErrorMsg = "AnalogueInput01SetPoints:Failed to write Trigger & Action 1",
                    Value = GetActionAndTrigger((ushort)SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor01Trigger, (ushort)SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor01Function, (ushort)SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor01RawOrScaled),
                    LoRange = 0, HiRange = 0
                },
                new RegisterWriteInfo()
                {
                    Register = 173, ErrorMsg = "AnalogueInput01SetPoints:Failed to write Trigger & Action 2",
                    Value = GetActionAndTrigger((ushort)SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor02Trigger, (ushort)SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor02Function, (ushort)SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor02RawOrScaled),
                    LoRange = 0, HiRange = 0
                },
                new RegisterWriteInfo()
                {
                    Register = 175, ErrorMsg = "AnalogueInput01SetPoints:Failed to write Trigger & Action 3",
                    Value = GetActionAndTrigger((ushort)SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor03Trigger, (ushort)SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor03Function, (ushort)SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor03RawOrScaled),
                    LoRange = 0, HiRange = 0
                },
                new RegisterWriteInfo()
                {
                    Register = 177, ErrorMsg = "AnalogueInput01SetPoints:Failed to write Trigger & Action 4",
                    Value = GetActionAndTrigger((ushort)SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor04Trigger, (ushort)SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor04Function, (ushort)SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor04RawOrScaled),
                    LoRange = 0, HiRange = 0
                },
                new RegisterWriteInfo()
                {
                    Register = 179, ErrorMsg = "AnalogueInput01SetPoints:Failed to write Trigger & Action 5",
                    Value = GetActionAndTrigger((ushort)SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor05Trigger, (ushort)SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor05Function, (ushort)SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor05RawOrScaled),
                    LoRange = 0, HiRange = 0
                },
                new RegisterWriteInfo()
                {
                    Register = 284,
                    ErrorMsg = "AnalogueInput01Scaling:Failed to write scaling in low",
                    Value = SessionData.DeraggerSetting.ScalingSettings.AnalogueInput01.InMin,
                    LoRange = 0,
                    HiRange = 0
                },
                new RegisterWriteInfo()
                {
                    Register = 285,
                    ErrorMsg = "AnalogueInput01Scaling:Failed to write scaling in high",
                    Value = SessionData.DeraggerSetting.ScalingSettings.AnalogueInput01.InMax,
                    LoRange = 0,
                    HiRange = 0
                },
                new RegisterWriteInfo()
                {
                    Register = 286,
                    ErrorMsg = "AnalogueInput01Scaling:Failed to write scaling out low",
                    Value = SessionData.DeraggerSetting.ScalingSettings.AnalogueInput01.OutMin,
                    LoRange = 0,
                    HiRange = 0
                },
                new RegisterWriteInfo()
                {
                    Register = 287,
                    ErrorMsg = "AnalogueInput01Scaling:Failed to write scaling out high",
                    Value = SessionData.DeraggerSetting.ScalingSettings.AnalogueInput01.OutMax,
                    LoRange = 0,
                    HiRange = 0
                },
                #endregion
                #region Analogue Input 02 Set Points
                new RegisterWriteInfo()
                {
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
                new RegisterWriteInfo()
                {
                    Register = 315, ErrorMsg = "AnalogueInput02SetPoints:Failed to write debounce 1",
                    Value = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor01Debounce,
                    LoRange = 0, HiRange = 0
                },
                new RegisterWriteInfo()
                {
                    Register = 316, ErrorMsg = "AnalogueInput02SetPoints:Failed to write debounce 2",
                    Value = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor02Debounce,
                    LoRange = 0, HiRange = 0
                },
                new RegisterWriteInfo()
                {
                    Register = 317, ErrorMsg = "AnalogueInput02SetPoints:Failed to write debounce 3",
                    Value = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor03Debounce,
                    LoRange = 0, HiRange = 0
                },
                new RegisterWriteInfo()
                {
                    Register = 318, ErrorMsg = "AnalogueInput02SetPoints:Failed to write debounce 4",
                    Value = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor04Debounce,
                    LoRange = 0, HiRange = 0
                },
                new RegisterWriteInfo()
                {
                    Register = 319, ErrorMsg = "AnalogueInput02SetPoints:Failed to write debounce 5",
                    Value = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor05Debounce,
                    LoRange = 0, HiRange = 0
                },
                new RegisterWriteInfo()
                {
                    Register = 181, ErrorMsg = "AnalogueInput02SetPoints:Failed to write Trigger & Action 1",
                    Value = GetActionAndTrigger((ushort)SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor01Trigger, (ushort)SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor01Function, (ushort)SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor01RawOrScaled),
                    LoRange = 0, HiRange = 0
                },
                new RegisterWriteInfo()
                {
                    Register = 183, ErrorMsg = "AnalogueInput02SetPoints:Failed to write Trigger & Action 2",
                    Value = GetActionAndTrigger((ushort)SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor02Trigger, (ushort)SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor02Function, (ushort)SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor02RawOrScaled),
                    LoRange = 0, HiRange = 0
                },
                new RegisterWriteInfo()
                {
                    Register = 185, ErrorMsg = "AnalogueInput02SetPoints:Failed to write Trigger & Action 3",
                    Value = GetActionAndTrigger((ushort)SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor03Trigger, (ushort)SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor03Function, (ushort)SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor03RawOrScaled),
                    LoRange = 0, HiRange = 0
                },
                new RegisterWriteInfo()
                {
                    Register = 187, ErrorMsg = "AnalogueInput02SetPoints:Failed to write Trigger & Action 4",
                    Value = GetActionAndTrigger((ushort)SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor04Trigger, (ushort)SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor04Function, (ushort)SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor04RawOrScaled),
                    LoRange = 0, HiRange = 0
                },
                new RegisterWriteInfo()
                {
                    Register = 189, ErrorMsg = "AnalogueInput02SetPoints:Failed to write Trigger & Action 5",
                    Value = GetActionAndTrigger((ushort)SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor05Trigger, (ushort)SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor05Function, (ushort)SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor05RawOrScaled),
                    LoRange = 0, HiRange = 0
                },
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
                #endregion
            };

            // AddRange appends the 39 entries to WriteInfo in the order written above, starting
            // with the enable entry at 265 and ending with input 02's scaling out-high at 291.
            WriteInfo.AddRange(registerWrites);
        }

        /// <summary>
        /// Packs one monitor's settings into a single register word. Bit 8 (256) is the trigger
        /// flag, bit 9 (512) is the raw-or-scaled flag, and the action value is added into the low
        /// bits. The three inputs are tested independently, so any combination of flags can appear
        /// alongside any action. Bits above 9 are never set by the flags themselves.
        /// </summary>
        private ushort GetActionAndTrigger(ushort trigger, ushort action, ushort rawOrScaled)
        {
            // Starting from 0 means a monitor with no trigger flag, no raw-or-scaled flag and
            // action 0 packs to 0.
            ushort actionAndTrigger = 0;
            // Only a trigger of exactly 1 sets the 256 bit; 0, 2 or any other value leaves it
            // clear. Plain assignment is enough here because the word is still 0 at this point.
            if (trigger == 1) { actionAndTrigger = 256; }
            // Unlike the trigger test, this uses >= 1, so any nonzero rawOrScaled sets 512; values
            // 1 and 5 give the same word.
            if (rawOrScaled >= 1) { actionAndTrigger += 512; }
            // The action is added rather than masked, so it stays clear of the two flag bits only
            // while it is below 256. For example, action 256 with no flags gives 256, the same
            // word as trigger 1 with action 0. The compound assignment converts back to ushort, so
            // a sum above 65535 wraps rather than throwing in the default unchecked context.
            actionAndTrigger += action;
            // For example, trigger 1, action 3 and rawOrScaled 1 give 256 + 512 + 3 = 771
            // (0x0303), while trigger 0, action 3 and rawOrScaled 0 give 3.
            return actionAndTrigger;
        }
    }
}
