using System.Collections.Generic;

namespace DeraggerSoftware.Classes
{
    /// <summary>
    /// The write counterpart of ReadAllSessionData: the register writes of every settings page's
    /// write request (the requests the main window's Write button sends), taken from the current
    /// session settings in one list. A register listed by more than one request is written once,
    /// with the first value listed.
    /// </summary>
    public class WriteAllSessionData : GeneralPurposeWrite
    {
        public WriteAllSessionData()
        {
            List<GeneralPurposeWrite> lstWrites = new List<GeneralPurposeWrite>()
            {
                new WriteMotorProtectionCurrentData(),
                new WriteMotorProtectionVoltageData(),
                new WriteMotorProtectionFrequencyData(),
                new WriteMotorProtectionVirtualDigitalData(),
                new WriteMotorProtectionPhaseData(),
                new PeriodicFlushAppWriteRequest(),
                new WetWellAppWriteRequest(),
                new AntiRaggingAppWriteRequest(),
                new DryWellProtectionAppWriteRequest(),
                new OdourAppWriteRequest(),
                new VolumeControlAppWriteRequest(),
                new WriteDeraggerCommsSettings(),
                new WriteInputOutputSettings(),
                new AnalogueInputSetPtsWriteRequest(),
                new WriteTemperatureMonitoringSetpoints(),
                new WritePumpEfficiencyParameters(),
                new WriteBasicFunctionParameters(),
                new WriteTimedEventSettings(),
                new DailyLogMonitorWriteRequest(),
                new WriteProfibusSettings(),
                new WritePeriodicResetSettings(),
                new WriteLevelInstrumentTankSetup()
            };

            foreach (GeneralPurposeWrite write in lstWrites)
            {
                WriteInfo.AddRange(write.WriteInfo);
            }
        }
    }
}
