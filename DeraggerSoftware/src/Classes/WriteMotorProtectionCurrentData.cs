/*
 * Builds, in the constructor, the register writes for the motor current protection settings from
 * SessionData.DeraggerSetting and stores them in the inherited WriteInfo list. The over current
 * and under current groups each write an enable, an alarm/trip action, a level and a debounce.
 * These are followed by the CT, motor rated current and thermal trip auto reset entries. Register
 * 709 for stopped current masking is added only for firmware 2.4.8 or later, and the power and
 * energy scaling write lists are appended after all settings entries. SessionData must hold the
 * firmware version and settings before an instance is created.
 */
using System.Collections.Generic;
using PrinoZa.Versioning;


namespace DeraggerSoftware.Classes
{
    /// <summary>
    /// Its CT and motor rated current entries (registers 191, 192, 190 and 135) duplicate those
    /// built in WriteBasicFunctionParameters rather than sharing them. Edits to those entries must
    /// be repeated there.
    /// </summary>
    public class WriteMotorProtectionCurrentData : GeneralPurposeWrite
    {
        public WriteMotorProtectionCurrentData()
        {
            // Within each protection group the action register is listed before the level and
            // debounce registers, for example 140, 143, 141, 142. As a result, WriteInfo order
            // does not follow register numbers.
            List<RegisterWriteInfo> pairList = new List<RegisterWriteInfo>
            {
                new RegisterWriteInfo()
                {
                    Register = 140,
                    ErrorMsg = "Failed to write Over Current Enable.",
                    Value = SessionData.DeraggerSetting.MotorProtectionSettings.OverCurrent.Enable
                },
                new RegisterWriteInfo()
                {
                    Register = 143,
                    ErrorMsg = "Failed to write Over Current Alarm/Trip Action.",
                    Value = SessionData.DeraggerSetting.MotorProtectionSettings.OverCurrent.Trip
                },
                new RegisterWriteInfo()
                {
                    Register = 141,
                    ErrorMsg = "Failed to write Over Current Level.",
                    Value = SessionData.DeraggerSetting.MotorProtectionSettings.OverCurrent.Level
                },
                new RegisterWriteInfo()
                {
                    Register = 142,
                    ErrorMsg = "Failed to write Over Current Debounce.",
                    Value = SessionData.DeraggerSetting.MotorProtectionSettings.OverCurrent.Debounce
                },
                new RegisterWriteInfo()
                {
                    Register = 144,
                    ErrorMsg = "Failed to write Under Current Enable.",
                    Value = SessionData.DeraggerSetting.MotorProtectionSettings.UnderCurrent.Enable
                },
                new RegisterWriteInfo()
                {
                    Register = 147,
                    ErrorMsg = "Failed to write Under Current Alarm/Trip Action.",
                    Value = SessionData.DeraggerSetting.MotorProtectionSettings.UnderCurrent.Trip
                },
                new RegisterWriteInfo()
                {
                    Register = 145,
                    ErrorMsg = "Failed to write Under Current Level.",
                    Value = SessionData.DeraggerSetting.MotorProtectionSettings.UnderCurrent.Level
                },
                new RegisterWriteInfo()
                {
                    Register = 146,
                    ErrorMsg = "Failed to write Under Current Debounce.",
                    Value = SessionData.DeraggerSetting.MotorProtectionSettings.UnderCurrent.Debounce
                },
                //Word 191
                new RegisterWriteInfo()
                {
                    Register = 191,
                    ErrorMsg = "Failed to write Current Transformer primary amps.",
                    Value = SessionData.DeraggerSetting.MotorProtectionSettings.CTSettings.PrimaryAmps
                },
                new RegisterWriteInfo()
                {
                    Register = 192,
                    ErrorMsg = "Failed to write Current Transformer secondary amps.",
                    Value = SessionData.DeraggerSetting.MotorProtectionSettings.CTSettings.SecondaryAmps
                },
                new RegisterWriteInfo()
                {
                    Register = 190,
                    ErrorMsg = "Failed to write Current Transformer turns.",
                    Value = SessionData.DeraggerSetting.MotorProtectionSettings.CTSettings.Turns
                },
                //Word 135
                new RegisterWriteInfo()
                {
                    Register = 135,
                    ErrorMsg = "Failed to write motor rated current.",
                    Value = SessionData.DeraggerSetting.MotorProtectionSettings.MotorRatedCurrent.Amps
                },
                //Word 150
                new RegisterWriteInfo()
                {
                    Register = 150,
                    ErrorMsg = "Failed to write Thermal trip auto reset.",
                    Value = SessionData.DeraggerSetting.MotorProtectionSettings.ThermalTrip.AutoReset
                }
            };

            // Firmware 2.4.7 skips this entry, while 2.4.8 or any later version adds it. Unlike
            // the auto reset entries in WriteMotorProtectionVoltageData, no VersionRequired is
            // set, so this comparison is the only version gate.
            if (SessionData.FirmwareVersion >= new VersionNumber(2, 4, 8))
            {
                // Takes its value from MotorRatedCurrent.DisplayMode. Because it is appended after
                // the list initializer, it sits after the thermal trip entry in WriteInfo.
                pairList.Add(
                    new RegisterWriteInfo()
                    {
                        Register = 709,
                        ErrorMsg = "Failed to write motor stopped current masking.",
                        Value = SessionData.DeraggerSetting.MotorProtectionSettings.MotorRatedCurrent.DisplayMode
                    });
            }

            // All settings entries, including the optional 709, are placed in WriteInfo before any
            // scaling entries.
            WriteInfo.AddRange(pairList);

            GeneralPurposeWrite genPurpose = new GeneralPurposeWrite();
            // Follows the same scaling sequence as WriteBasicFunctionParameters, with each scaling
            // class filling its WriteInfo when constructed. Entries are appended for phases A, B
            // and C of active, reactive and apparent power, then total active power, total
            // apparent power and the energy log.
            ActivePowerPhaseASclng aPowerPhaseA = new ActivePowerPhaseASclng();
            WriteInfo.AddRange(aPowerPhaseA.WriteInfo);
            ActivePowerPhaseBSclng aPowerPhaseB = new ActivePowerPhaseBSclng();
            WriteInfo.AddRange(aPowerPhaseB.WriteInfo);
            ActivePowerPhaseCSclng aPowerPhaseC = new ActivePowerPhaseCSclng();
            WriteInfo.AddRange(aPowerPhaseC.WriteInfo);
            ReactivePowerPhaseASclng rPowerPhaseA = new ReactivePowerPhaseASclng();
            WriteInfo.AddRange(rPowerPhaseA.WriteInfo);
            ReactivePowerPhaseBSclng rPowerPhaseB = new ReactivePowerPhaseBSclng();
            WriteInfo.AddRange(rPowerPhaseB.WriteInfo);
            ReactivePowerPhaseCSclng rPowerPhaseC = new ReactivePowerPhaseCSclng();
            WriteInfo.AddRange(rPowerPhaseC.WriteInfo);
            ApparentPowerPhaseASclng appPowerPhaseA = new ApparentPowerPhaseASclng();
            WriteInfo.AddRange(appPowerPhaseA.WriteInfo);
            ApparentPowerPhaseBSclng appPowerPhaseB = new ApparentPowerPhaseBSclng();
            WriteInfo.AddRange(appPowerPhaseB.WriteInfo);
            ApparentPowerPhaseCSclng appPowerPhaseC = new ApparentPowerPhaseCSclng();
            WriteInfo.AddRange(appPowerPhaseC.WriteInfo);
            ActivePowerSclng activePwr = new ActivePowerSclng();
            WriteInfo.AddRange(activePwr.WriteInfo);
            ApparentPowerSclng appPwr = new ApparentPowerSclng();
            WriteInfo.AddRange(appPwr.WriteInfo);
            EnergyLogSclng energy = new EnergyLogSclng();
            WriteInfo.AddRange(energy.WriteInfo);
        }
    }
}
