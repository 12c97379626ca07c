/*
 * Builds the list of register writes that pushes the dynamic setpoint settings held in SessionData
 * to the device. The constructor always queues the user enable and setpoint type registers. The
 * setpoint type value then picks one threshold table (voltage, frequency or analog trigger) to
 * write. Only when a table was picked does it also write the Current and AltCurrent low/high
 * pairs. Each entry carries its own error message, and all but the first carry a minimum device
 * version. The finished list is appended to the inherited WriteInfo.
 */
using PrinoZa.Versioning;
using System;
using System.Collections.Generic;

namespace DeraggerSoftware.Classes
{
    /// <summary>
    /// A write request whose entries are all fixed in the constructor from the current session
    /// settings, so it reflects the settings as they were when the object was created.
    /// </summary>
    public class DynamicSetpointsWriteRequest : GeneralPurposeWrite
    {
        public DynamicSetpointsWriteRequest() : base()
        {
            // This local list hides the inherited WriteInfo of the same name. It is only merged
            // into the base list at the end of the constructor.
            List<RegisterWriteInfo> WriteInfo = new List<RegisterWriteInfo>();
            
            RegisterWriteInfo temp;
            temp = new RegisterWriteInfo();
            temp.ResetRequired = false;
            temp.Register = 267;
            temp.ErrorMsg = "DynamicSetpointsWriteRequest:Failed to write User Enable";
            temp.Value = SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.DynamicSetPointUserEnable;
            WriteInfo.Add(temp);

            temp = new RegisterWriteInfo();
            temp.Register = 320;
            temp.ErrorMsg = "DynamicSetpointsWriteRequest:Failed to write Setpoint Type";
            temp.Value = SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.DynamicSetPointEnable;
            // Entries from here on are tagged with a minimum firmware version. The user enable
            // write above sets none.
            temp.VersionRequired = new VersionNumber(1, 5, 0);
            WriteInfo.Add(temp);

            ushort thresholdStartRegister = 0;
            ushort thresholdEndRegister = 0;
            string thresholdErrMsg = string.Empty;
            List<UpperRange> thresholdLimits = null;
            // temp still refers to the setpoint type entry here, so its value picks the table. For
            // example, a value of 2 selects Frequency for registers 380 to 398. Values 3 and 4
            // share the analog trigger table.
            if ((int)temp.Value == 1)
            {
                thresholdLimits = SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.Voltage;
                thresholdStartRegister = 361;
                thresholdEndRegister = 379;
                thresholdErrMsg = "DynamicSetpointsWriteRequest:Failed to write Voltage threshold register ";
            }
            else if ((int)temp.Value == 2)
            {
                thresholdLimits = SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.Frequency;
                thresholdStartRegister = 380;
                thresholdEndRegister = 398;
                thresholdErrMsg = "DynamicSetpointsWriteRequest:Failed to write Frequency threshold register ";
            }
            else if ((int)temp.Value == 3 || (int)temp.Value == 4)
            {
                thresholdLimits = SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.AnalogTrigger;
                thresholdStartRegister = 720;
                thresholdEndRegister = 738;
                thresholdErrMsg = "DynamicSetpointsWriteRequest:Failed to write Analog Trigger threshold register ";
            }
            // For any other setpoint type, no threshold, Current or AltCurrent registers are
            // queued at all. Only registers 267 and 320 are written.
            if (thresholdLimits != null)
            {
                int index = 0;
                // Each table spans 19 registers inclusive (for example 361..379). A register is
                // written for every slot whether or not the list has that many entries.
                for (int i = thresholdStartRegister; i <= thresholdEndRegister; i++)
                {
                    temp = new RegisterWriteInfo();
                    temp.Register = ((ushort)i);
                    temp.ErrorMsg = thresholdErrMsg + i.ToString();
                    temp.VersionRequired = new VersionNumber(1, 5, 0);
                    try
                    {
                        UpperRange ur = thresholdLimits[index];
                        temp.Value = ur.Threshold;
                    }
                    catch (Exception)
                    {
                        temp.Value = 0;
                    }
                    WriteInfo.Add(temp);
                    index++;
                }
                // The Current pairs use registers 321 to 359, with the low value first and the
                // high value in the next register.
                thresholdStartRegister = 321;
                thresholdEndRegister = 359;
                List<SetPointPair> setPointCurrent = SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.Current;
                foreach (SetPointPair pair in setPointCurrent)
                {
                    // The bound is tested only before each pair. Nineteen pairs end at start=359,
                    // so a 20th pair still writes 359 and 360, and a 21st stops. Fewer pairs
                    // simply leave later registers unwritten.
                    if (thresholdStartRegister > thresholdEndRegister)
                        break;
                    temp = new RegisterWriteInfo();
                    temp.Register = thresholdStartRegister;
                    temp.VersionRequired = new VersionNumber(1, 5, 0);
                    temp.ErrorMsg = "DynamicSetpointsWriteRequest:Failed to write Low setpoint register " + thresholdStartRegister.ToString();
                    temp.Value = pair.Low;
                    WriteInfo.Add(temp);
                    thresholdStartRegister++;
                    temp = new RegisterWriteInfo();
                    temp.Register = thresholdStartRegister;
                    temp.VersionRequired = new VersionNumber(1, 5, 0);
                    temp.ErrorMsg = "DynamicSetpointsWriteRequest:Failed to write High setpoint register " + thresholdStartRegister.ToString();
                    temp.Value = pair.High;
                    WriteInfo.Add(temp);
                    thresholdStartRegister++;
                }

                // The AltCurrent pairs follow the same layout at 460 to 498 but require version
                // 1.8.0. At most 20 pairs are written, the last covering 498 and 499.
                thresholdStartRegister = 460;
                thresholdEndRegister = 498;
                List<SetPointPair> setPointAltCurrent = SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.AltCurrent;
                foreach (SetPointPair pair in setPointAltCurrent)
                {
                    if (thresholdStartRegister > thresholdEndRegister)
                        break;
                    temp = new RegisterWriteInfo();
                    temp.Register = thresholdStartRegister;
                    temp.VersionRequired = new VersionNumber(1, 8, 0);
                    temp.ErrorMsg = "DynamicSetpointsWriteRequest:Failed to write Alt Low setpoint register " + thresholdStartRegister.ToString();
                    temp.Value = pair.Low;
                    WriteInfo.Add(temp);
                    thresholdStartRegister++;
                    temp = new RegisterWriteInfo();
                    temp.Register = thresholdStartRegister;
                    temp.VersionRequired = new VersionNumber(1, 8, 0);
                    temp.ErrorMsg = "DynamicSetpointsWriteRequest:Failed to write Alt High setpoint register " + thresholdStartRegister.ToString();
                    temp.Value = pair.High;
                    WriteInfo.Add(temp);
                    thresholdStartRegister++;
                }
            }

            // The new entries are added after any entries the base constructor may already hold,
            // keeping their build order.
            this.WriteInfo.AddRange(WriteInfo);
        }
    }
}
