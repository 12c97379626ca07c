/*
 * Builds, in the constructor, the register writes for the motor voltage protection settings from
 * SessionData.DeraggerSetting and stores them in the inherited WriteInfo list. Over and under
 * voltage each get enable, alarm/trip action, level and debounce entries, followed by rated
 * voltage and the voltage ADC register. Auto reset entries for both are added only on firmware
 * 1.8.6 or later. Unlike the current protection write list, no power or energy scaling entries are
 * appended.
 */
using System.Collections.Generic;
using PrinoZa.Versioning;

namespace DeraggerSoftware.Classes
{
    public class WriteMotorProtectionVoltageData : GeneralPurposeWrite
    {
        public WriteMotorProtectionVoltageData()
        {
            // Each group's action register is listed ahead of its level and debounce, as in 157,
            // 160, 158, 159. The under voltage block (153 to 156) comes after over voltage even
            // though its registers are lower.
            List<RegisterWriteInfo> pairList = new List<RegisterWriteInfo>
            {
                new RegisterWriteInfo()
                {
                    Register = 157,
                    ErrorMsg = "Failed to write Over Voltage Enable.",
                    Value = SessionData.DeraggerSetting.MotorProtectionSettings.OverVoltage.Enable
                },
                new RegisterWriteInfo()
                {
                    Register = 160,
                    ErrorMsg = "Failed to write Over Voltage Alarm/Trip Action.",
                    Value = SessionData.DeraggerSetting.MotorProtectionSettings.OverVoltage.Trip
                },
                new RegisterWriteInfo()
                {
                    Register = 158,
                    ErrorMsg = "Failed to write Over Voltage Level.",
                    Value = SessionData.DeraggerSetting.MotorProtectionSettings.OverVoltage.Level
                },
                new RegisterWriteInfo()
                {
                    Register = 159,
                    ErrorMsg = "Failed to write Over Voltage Debounce.",
                    Value = SessionData.DeraggerSetting.MotorProtectionSettings.OverVoltage.Debounce
                },
                new RegisterWriteInfo()
                {
                    Register = 153,
                    ErrorMsg = "Failed to write Under Voltage Enable.",
                    Value = SessionData.DeraggerSetting.MotorProtectionSettings.UnderVoltage.Enable
                },
                new RegisterWriteInfo()
                {
                    Register = 156,
                    ErrorMsg = "Failed to write Under Voltage Alarm/Trip Action.",
                    Value = SessionData.DeraggerSetting.MotorProtectionSettings.UnderVoltage.Trip
                },
                new RegisterWriteInfo()
                {
                    Register = 154,
                    ErrorMsg = "Failed to write Under Voltage Level.",
                    Value = SessionData.DeraggerSetting.MotorProtectionSettings.UnderVoltage.Level
                },
                new RegisterWriteInfo()
                {
                    Register = 155,
                    ErrorMsg = "Failed to write Under Voltage Debounce.",
                    Value = SessionData.DeraggerSetting.MotorProtectionSettings.UnderVoltage.Debounce
                },
                new RegisterWriteInfo()
                {
                    Register = 152,
                    ErrorMsg = "Failed to write motor rated voltage.",
                    Value = SessionData.DeraggerSetting.MotorProtectionSettings.MotorRatedVoltage.Volts
                },
                new RegisterWriteInfo()
                {
                    Register = 110,
                    ErrorMsg = "Failed to write voltage ADC enable. Integrator login required.",
                    Value = SessionData.DeraggerSetting.MotorProtectionSettings.VoltageADC.Disabled
                }
            };

            //Future proofing the software; to allow for old pkt and new pkt compatibility we need to check what version the target device contains and then write the settings in the correct registers
            VersionNumber autoResetRequiredFromFWVersion = new VersionNumber(1, 8, 6);

            // Firmware 1.8.5 gets no auto reset writes, while 1.8.6, 1.9.0 or any 2.x version gets
            // both registers 217 and 220.
            if (SessionData.FirmwareVersion >= autoResetRequiredFromFWVersion)
            {
                // Unlike the firmware-gated entries in the other write classes, these also record
                // VersionRequired. It is set to the same 1.8.6 used by the check, so each entry
                // carries its minimum version with it.
                pairList.Add(new RegisterWriteInfo()
                {
                    Register = 217,
                    ErrorMsg = "Failed to write over voltage Auto Reset.",
                    Value = SessionData.DeraggerSetting.MotorProtectionSettings.OverVoltage.AutoReset,
                    VersionRequired = autoResetRequiredFromFWVersion
                });

                pairList.Add(new RegisterWriteInfo()
                {
                    Register = 220,
                    ErrorMsg = "Failed to write under voltage Auto Reset.",
                    Value = SessionData.DeraggerSetting.MotorProtectionSettings.UnderVoltage.AutoReset,
                    VersionRequired = autoResetRequiredFromFWVersion
                });

            }

            // The list holds ten entries, or twelve when the auto reset pair was added.
            WriteInfo.AddRange(pairList);
        }
    }
}
