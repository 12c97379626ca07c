/*
 * Keeps the identity and commissioning record for one deragger: free-text site and job fields, a
 * test date, 21 Yes/No checklist strings, and installer-measured electrical readings. The
 * constructor blanks the text fields, stamps the current date and resets the checklist through
 * InitCommissioningChecks. LoadSessionDataFromDeragger decodes the serial number, user ID,
 * firmware version and hardware revision from device registers into
 * SessionData.DeraggerSetting.DeraggerTestDocumentation.
 */
using PrinoZa.Versioning;
using System;

namespace DeraggerSoftware.Classes
{
    public class DeraggerInformation
    {
        /// <summary>
        /// SerialNumber and HardwareRevision are not set here, so they stay null until
        /// LoadSessionDataFromDeragger writes them on the shared instance.
        /// </summary>
        public DeraggerInformation()
        {
            SiteNotes = string.Empty;
            ProjectName = string.Empty;
            JobNumber = string.Empty;
            PumpNumber = string.Empty;
            AssetID = string.Empty;
            InstalledBy = string.Empty;
            TestedBy = string.Empty;
            IntegratorUserID = string.Empty;
            FirmwareVersion = string.Empty;
            DateTime now = DateTime.Now;
            // Month names follow the current culture, so the same date can produce different text
            // on machines with different regional settings.
            TestDate = now.ToString("dd MMMM yyyy");    //eg "01 January 2023"
            // This runs last, so every checklist string starts as NOT_CHECKED_TEXT.
            InitCommissioningChecks();
        }

        public string SerialNumber { get; set; }
        public string FirmwareVersion { get; set; }
        public string HardwareRevision { get; set; }
        public string SiteNotes { get; set; }
        public string ProjectName { get; set; }
        public string JobNumber { get; set; }
        public string PumpNumber { get; set; }
        public string AssetID { get; set; }
        public string TestDate { get; set; }
        public string IntegratorUserID { get; set; }
        public string InstalledBy { get; set; }
        public string TestedBy { get; set; }

        public string CleanOnStartTested { get; set; }
        public string PumpHandAutoTested { get; set; }
        public string PumpEfficiencyAfterCleanTested { get; set; }
        public string MotorTripOn10PercentFLC { get; set; }
        public string PanelResetTested { get; set; }
        public string CurrentSetPointCleanTested { get; set; }
        public string LampIndicationsTested { get; set; }
        public string OperatorPresentForTraining { get; set; }
        public string WetWellDimensionsVerified { get; set; }
        public string LevelInstrumentCalibrated { get; set; }
        public string FlowInstrumentCalibrated { get; set; }
        public string MotorProtectionSetup { get; set; }
        public string InputsAndOutputsTested { get; set; }
        public string PumpLiftedAndCleaned { get; set; }
        public string DryWellProtectionTested { get; set; }
        public string AntiRaggingSetup { get; set; }
        public string WetWellCleanSetAndTested { get; set; }

        public string CurrentSensorOrientationChecked { get; set; }
        public string ProcessLevelsConfirmed { get; set; }
        public string RalvoRaConfigurationSent { get; set; }
        public string GPSCoordinatesConfirmed { get; set; }

        /// <summary>
        /// These are never initialized, so they start at 0.0, and InitCommissioningChecks does not
        /// reset them.
        /// </summary>
        public double InstallerMeasuredCurrentL1 { get; set; }
        public double InstallerMeasuredCurrentL2 { get; set; }
        public double InstallerMeasuredCurrentL3 { get; set; }
        public double InstallerMeasuredVoltageL1L2 { get; set; }
        public double InstallerMeasuredVoltageL1L3 { get; set; }
        public double InstallerMeasuredVoltageL2L3 { get; set; }
        public double AverageCurrentImbalance { get; set; }
        public double ActivePowerL1 { get; set; }
        public double ActivePowerL2 { get; set; }
        public double ActivePowerL3 { get; set; }

        /// <summary>
        /// These are static fields, so all instances share them, and a change to one value affects
        /// every later reset.
        /// </summary>
        public static string CHECKED_TEXT = "Yes";
        public static string NOT_CHECKED_TEXT = "No";
        public static string NOT_APPLICABLE = "n/a";

        /// <summary>
        /// Sets each of the 21 checklist strings to NOT_CHECKED_TEXT. It does not touch the text
        /// fields or the measurements.
        /// </summary>
        public void InitCommissioningChecks()
        {
            try
            {
                CleanOnStartTested = NOT_CHECKED_TEXT;
                PumpHandAutoTested = NOT_CHECKED_TEXT;
                PumpEfficiencyAfterCleanTested = NOT_CHECKED_TEXT;
                MotorTripOn10PercentFLC = NOT_CHECKED_TEXT;
                PanelResetTested = NOT_CHECKED_TEXT;
                CurrentSetPointCleanTested = NOT_CHECKED_TEXT;
                LampIndicationsTested = NOT_CHECKED_TEXT;
                OperatorPresentForTraining = NOT_CHECKED_TEXT;
                WetWellDimensionsVerified = NOT_CHECKED_TEXT;
                LevelInstrumentCalibrated = NOT_CHECKED_TEXT;
                FlowInstrumentCalibrated = NOT_CHECKED_TEXT;
                MotorProtectionSetup = NOT_CHECKED_TEXT;
                InputsAndOutputsTested = NOT_CHECKED_TEXT;
                PumpLiftedAndCleaned = NOT_CHECKED_TEXT;
                DryWellProtectionTested = NOT_CHECKED_TEXT;
                AntiRaggingSetup = NOT_CHECKED_TEXT;
                WetWellCleanSetAndTested = NOT_CHECKED_TEXT;
                CurrentSensorOrientationChecked = NOT_CHECKED_TEXT;
                ProcessLevelsConfirmed = NOT_CHECKED_TEXT;
                RalvoRaConfigurationSent = NOT_CHECKED_TEXT;
                GPSCoordinatesConfirmed = NOT_CHECKED_TEXT;
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Writes to SessionData.DeraggerSetting.DeraggerTestDocumentation rather than to this
        /// instance. There is no try/catch here, so any exception propagates to the caller.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            UInt16 u = SessionData.GetRegisterValue(500);
            int serialNumber = MainForm.CheckForPMSerialNumber(u);
            // The value is zero-padded to at least five digits, so 123 becomes "00123". Larger
            // numbers print in full.
            SessionData.DeraggerSetting.DeraggerTestDocumentation.SerialNumber = string.Format("{0:00000}", serialNumber);

            u = SessionData.GetRegisterValue(1);
            SessionData.DeraggerSetting.DeraggerTestDocumentation.IntegratorUserID = u.ToString();
                        
            u = SessionData.GetRegisterValue(55);
            // The 16-bit value packs major in bits 11–15, minor in bits 6–10 and patch in bits
            // 0–5. For example, 2181 decodes as 2181 & 63 = 5, (2181 >> 6) & 31 = 2 and 2181 >> 11
            // = 1, giving 1.2.5.
            int patch = u & 0x3F;
            int minor = (u >> 6) & 0x1F;
            int major = (u >> 11) & 0x1F;
            VersionNumber ver = new VersionNumber(major, minor, patch);
            SessionData.DeraggerSetting.DeraggerTestDocumentation.FirmwareVersion = ver.AsString;

            u = SessionData.GetRegisterValue(199);
            // The value is zero-padded to two digits, so 3 becomes "03".
            SessionData.DeraggerSetting.DeraggerTestDocumentation.HardwareRevision = string.Format("{0:00}", u);
        }
    }
}
