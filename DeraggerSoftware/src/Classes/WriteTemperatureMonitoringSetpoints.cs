using System.Collections.Generic;

namespace DeraggerSoftware.Classes
{
    /// <summary>
    /// Writes the temperature alarm and trip setpoints and the debounce, the registers 420 to 424
    /// that TemperatureMonitorSettings.LoadSessionDataFromDeragger reads. The signed setpoints are
    /// sent as their 16-bit pattern, the form in which they are read back.
    /// </summary>
    public class WriteTemperatureMonitoringSetpoints : GeneralPurposeWrite
    {
        public WriteTemperatureMonitoringSetpoints()
        {
            List<RegisterWriteInfo> lstWriteInfo = new List<RegisterWriteInfo>()
            {
                new RegisterWriteInfo() { Register = 420, ErrorMsg = "Temperature Monitoring:Failed to write alarm low setpoint.", Value = (ushort)SessionData.DeraggerSetting.TemperatureMonitorSettings.TemperatureAlarmLoSetPoint },
                new RegisterWriteInfo() { Register = 421, ErrorMsg = "Temperature Monitoring:Failed to write alarm high setpoint.", Value = (ushort)SessionData.DeraggerSetting.TemperatureMonitorSettings.TemperatureAlarmHiSetPoint },
                new RegisterWriteInfo() { Register = 422, ErrorMsg = "Temperature Monitoring:Failed to write trip low setpoint.", Value = (ushort)SessionData.DeraggerSetting.TemperatureMonitorSettings.TemperatureTripLoSetPoint },
                new RegisterWriteInfo() { Register = 423, ErrorMsg = "Temperature Monitoring:Failed to write trip high setpoint.", Value = (ushort)SessionData.DeraggerSetting.TemperatureMonitorSettings.TemperatureTripHiSetPoint },
                new RegisterWriteInfo() { Register = 424, ErrorMsg = "Temperature Monitoring:Failed to write debounce.", Value = SessionData.DeraggerSetting.TemperatureMonitorSettings.Debounce }
            };

            WriteInfo.AddRange(lstWriteInfo);
        }
    }
}
