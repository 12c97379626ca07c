using System;
using System.Linq;
using System.Windows.Forms;
using System.Data.Common;
using System.Data.OleDb;
using log4net;

namespace DeraggerSoftware.Classes
{
    public class DeraggerCounters
    {
        public DeraggerCounters()
        {
            this.CountersSavedInFileTimeStamp = string.Empty;
        }
        public string CountersSavedInFileTimeStamp { get; set; }
        public int Starts { get; set; }
        public int RunTimeHours { get; set; }
        public int AntiRaggingCleans { get; set; }
        public int AntiRaggingTrips { get; set; }
        public int OverloadTrips { get; set; }
        public int CurrentImbalanceTrips { get; set; }
        public int PhaseLossTrips { get; set; }
        public int OverCurrentTrips { get; set; }
        public int UnderCurrentTrips { get; set; }
        public int FrequencyTrips { get; set; }
        public int UnderVoltageTrips { get; set; }
        public int OverVoltageTrips { get; set; }

        public int DryWellTrips { get; set; }
        public int DryWellPauses { get; set; }
        public int OverloadAccumulator { get; set; }
        public int TotalEnergyDrawn { get; set; }

        /// <summary>
        /// Reads each counter from its own register and writes it into the shared session copy, not
        /// into this instance, so calling it on any other DeraggerCounters object leaves that
        /// object unchanged.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            //RunTimeHours
            ushort lcRegister = 26;
            // Any failure in GetRegisterValue is not caught here, so one bad read stops the method
            // and leaves the remaining counters holding their previous values.
            ushort lcRegisterValue = SessionData.GetRegisterValue(lcRegister);
            SessionData.DeraggerSetting.DeraggerCounters.RunTimeHours = lcRegisterValue;

            //Starts
            lcRegister = 34;
            lcRegisterValue = SessionData.GetRegisterValue(lcRegister);
            SessionData.DeraggerSetting.DeraggerCounters.Starts = lcRegisterValue;

            //OverloadTrips
            lcRegister = 35;
            lcRegisterValue = SessionData.GetRegisterValue(lcRegister);
            SessionData.DeraggerSetting.DeraggerCounters.OverloadTrips = lcRegisterValue;

            //CurrentImbalanceTrips
            lcRegister = 36;
            lcRegisterValue = SessionData.GetRegisterValue(lcRegister);
            SessionData.DeraggerSetting.DeraggerCounters.CurrentImbalanceTrips = lcRegisterValue;

            //PhaseLossTrips
            lcRegister = 37;
            lcRegisterValue = SessionData.GetRegisterValue(lcRegister);
            SessionData.DeraggerSetting.DeraggerCounters.PhaseLossTrips = lcRegisterValue;

            //OverCurrentTrips
            lcRegister = 38;
            lcRegisterValue = SessionData.GetRegisterValue(lcRegister);
            SessionData.DeraggerSetting.DeraggerCounters.OverCurrentTrips = lcRegisterValue;

            //UnderCurrentTrips
            lcRegister = 39;
            lcRegisterValue = SessionData.GetRegisterValue(lcRegister);
            SessionData.DeraggerSetting.DeraggerCounters.UnderCurrentTrips = lcRegisterValue;

            //FrequencyTrips
            lcRegister = 40;
            lcRegisterValue = SessionData.GetRegisterValue(lcRegister);
            SessionData.DeraggerSetting.DeraggerCounters.FrequencyTrips = lcRegisterValue;

            //UnderVoltageTrips
            lcRegister = 41;
            lcRegisterValue = SessionData.GetRegisterValue(lcRegister);
            SessionData.DeraggerSetting.DeraggerCounters.UnderVoltageTrips = lcRegisterValue;

            //OverVoltageTrips
            lcRegister = 42;
            lcRegisterValue = SessionData.GetRegisterValue(lcRegister);
            SessionData.DeraggerSetting.DeraggerCounters.OverVoltageTrips = lcRegisterValue;

            //AntiRaggingTrips
            lcRegister = 43;
            lcRegisterValue = SessionData.GetRegisterValue(lcRegister);
            SessionData.DeraggerSetting.DeraggerCounters.AntiRaggingTrips = lcRegisterValue;

            //DryWellTrips
            lcRegister = 44;
            lcRegisterValue = SessionData.GetRegisterValue(lcRegister);
            SessionData.DeraggerSetting.DeraggerCounters.DryWellTrips = lcRegisterValue;

            //DryWellPauses
            lcRegister = 198;
            // Dry well pauses live at register 198, outside the run of 34 to 45 used for the other
            // trip counts, so this entry must not be folded into a contiguous block read.
            lcRegisterValue = SessionData.GetRegisterValue(lcRegister);
            SessionData.DeraggerSetting.DeraggerCounters.DryWellPauses = lcRegisterValue;

            //AntiRaggingCleans
            lcRegister = 45;
            lcRegisterValue = SessionData.GetRegisterValue(lcRegister);
            SessionData.DeraggerSetting.DeraggerCounters.AntiRaggingCleans = lcRegisterValue;

            //OverloadAccumulator
            lcRegister = 99;
            lcRegisterValue = SessionData.GetRegisterValue(lcRegister);
            SessionData.DeraggerSetting.DeraggerCounters.OverloadAccumulator = lcRegisterValue;

            //TotalEnergyDrawn
            lcRegister = 25;
            // Total energy comes from register 25, just below run time hours at 26; each counter
            // holds at most 65535 because it comes from one 16-bit register.
            lcRegisterValue = SessionData.GetRegisterValue(lcRegister);
            SessionData.DeraggerSetting.DeraggerCounters.TotalEnergyDrawn = lcRegisterValue;
        }
    }

    public class DeraggerInformation
    {
        public DeraggerInformation()
        {
            this.SiteNotes = string.Empty;
            this.ProjectName = string.Empty;
            this.JobNumber = string.Empty;
            this.PumpNumber = string.Empty;
            this.InstalledBy = string.Empty;
            this.TestedBy = string.Empty;
            this.IntegratorUserID = string.Empty;
            this.FirmwareVersion = string.Empty;

            // The test date is taken once at construction as text, in the form "05 March 2024", so
            // it reflects when the object was made, not when the test is saved.
            DateTime dte = DateTime.Now;
            this.TestDate = dte.ToString("dd MMMM yyyy");

            //checkbox values
            this.CleanOnStartTested = "No";
            this.PumpHandAutoTested = "No";
            this.PumpEfficiencyAfterCleanTested = "No";
            this.MotorTripOn10PercentFLC = "No";
            this.PanelResetTested = "No";
            this.CurrentSetPointCleanTested = "No";
            this.LampIndicationsTested = "No";
            this.OperatorPresentForTraining = "No";
        }

        /// <summary>
        /// SerialNumber and HardwareRevision are left null until the device is read, unlike the
        /// other text fields, which start empty.
        /// </summary>
        public string SerialNumber { get; set; }
        public string FirmwareVersion { get; set; }
        public string HardwareRevision { get; set; }

        public string SiteNotes { get; set; }
        public string ProjectName { get; set; }
        public string JobNumber { get; set; }
        public string PumpNumber { get; set; }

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

        /// <summary>
        /// Fills the identity fields of the shared session copy from device registers; the
        /// commissioning notes and checkbox answers set in the constructor are not touched.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            //serial number
            ushort lcRegister = 500;
            ushort lcRegisterValue = SessionData.GetRegisterValue(lcRegister);
            // Pads the serial to at least five digits, so register value 42 shows as "00042";
            // values above 99999 cannot occur because the register is a ushort, which tops out at
            // 65535.
            SessionData.DeraggerSetting.DeraggerTestDocumentation.SerialNumber =
                string.Format("{0:00000}", lcRegisterValue);

            //integrator user id
            lcRegister = 1;
            lcRegisterValue = SessionData.GetRegisterValue(lcRegister);
            // The user id is stored as plain decimal text with no padding, unlike the serial
            // number.
            SessionData.DeraggerSetting.DeraggerTestDocumentation.IntegratorUserID = lcRegisterValue.ToString();

            //firmware version
            // Firmware Version number is represented by (_major << 11) | (_minor << 6) | _maintenance
            lcRegister = 55;
            lcRegisterValue = SessionData.GetRegisterValue(lcRegister);

            // The firmware word packs three fields: bits 0-5 maintenance (0-63), bits 6-10 minor
            // (0-31), bits 11-15 major (0-31). For example 0x1883 gives major 3, minor 2,
            // maintenance 3.
            int lcMaintenanceValue = lcRegisterValue & 0x3F;
            int lcMinorValue = (lcRegisterValue & 0x7C0) >> 6;
            // Masking with 0xF800 before the shift keeps only the top five bits of the 16-bit
            // register, so major never exceeds 31.
            int lcMajorValue = (lcRegisterValue & 0xF800) >> 11;

            VersionNumber lcFirmwareId = new VersionNumber(lcMajorValue, lcMinorValue, lcMaintenanceValue);
            SessionData.DeraggerSetting.DeraggerTestDocumentation.FirmwareVersion =
                lcFirmwareId.AsString;

            //hardware revision
            lcRegister = 199;
            lcRegisterValue = SessionData.GetRegisterValue(lcRegister);
            // Pads the hardware revision to two digits, so 7 shows as "07"; larger values print in
            // full and are not truncated.
            SessionData.DeraggerSetting.DeraggerTestDocumentation.HardwareRevision =
                string.Format("{0:00}", lcRegisterValue);
        }
    }

    /// <summary>
    /// Binds one masked text box to one device register, holding the value last read and the value
    /// the user wants to write.
    /// </summary>
    public class CountersInfo
    {
        public CountersInfo() { }

        /// <summary>
        /// Reads the register at once, so constructing this object performs device I/O.
        /// </summary>
        public CountersInfo(MaskedTextBox _mtb, ushort _reg)
        {
            MTB = _mtb;
            RegisterForValue = _reg;
            UpdateValue();
        }

        /// <summary>
        /// Any failure to read the register is hidden and reported as zero, so a zero CurrentValue
        /// cannot be told apart from a failed read.
        /// </summary>
        public void UpdateValue()
        {
            try
            {
                CurrentValue = SessionData.GetRegisterValue(RegisterForValue);
            }
            catch (Exception)
            {
                CurrentValue = 0;
            }
        }

        public MaskedTextBox MTB { get; set; }

        public ushort RegisterForValue { get; set; }

        public ushort CurrentValue { get; set; }

        public ushort NewValue { get; set; }
    }

    /// <summary>
    /// Describes one current transformer choice by its primary and secondary ratings and number of
    /// turns, all stored as 16-bit unsigned values.
    /// </summary>
    public class CTOptions
    {
        public CTOptions() { }

        public CTOptions(string _name, ushort _primaryAmps, ushort _secondaryAmps, ushort _turns)
        {
            Name = _name;
            PrimaryAmps = _primaryAmps;
            SecondaryAmps = _secondaryAmps;
            Turns = _turns;
        }

        public string Name { get; set; }

        public ushort PrimaryAmps { get; set; }

        public ushort SecondaryAmps { get; set; }

        public ushort Turns { get; set; }
    }

    // =========================================================
    // Digital IO Assignment Settings in the XML File
    // =========================================================
    public class DigitalAssignmentSettingsValues
    {
        public V6DigitalInputAssignment V6DigitalInputAssignment = new V6DigitalInputAssignment();
        public V6DigitalOutputAssignment V6DigitalOutputAssignment = new V6DigitalOutputAssignment();
        public MappableDigitalOutputAssignment MappableDigitalOutputAssignment = new MappableDigitalOutputAssignment();

        public DigitalAssignmentSettingsValues()
        {}

        /// <summary>
        /// Loads inputs, then outputs, then mappable outputs; each part swallows its own failures,
        /// so a failure in one does not stop the next.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            V6DigitalInputAssignment.LoadSessionDataFromDeragger();
            V6DigitalOutputAssignment.LoadSessionDataFromDeragger();
            MappableDigitalOutputAssignment.LoadSessionDataFromDeragger();
        }

        // Protocol 330 Consumed Element 15 - Copy Values to Defaults
        // The Copy Values To Defaults sets the default values based on the
        // Current Values read from the device or Loaded from Local Machine.
        // The Save Test or Save Test As.. will use the Default Values for
        // the corresponding with the Defaults for the Global Alarming Settings
        public void CopyValuesToDefaults()
        {
            this.V6DigitalInputAssignment.CopyValuesToDefaults();
            this.V6DigitalOutputAssignment.CopyValuesToDefaults();
            this.MappableDigitalOutputAssignment.CopyValuesToDefaults();
        }
    } // End: class DigitalAssignmentSettingsValues

    // =========================================================
    // Digital IO Assignment Settings in the XML File
    // v6 Panel Input Assignment
    // =========================================================
    public class V6DigitalInputAssignment
    {
        public V6DigitalInputAssignment()
	    {}

        // Protocol 330 Modbus Register 701, State Input 1 - Default to Function Disabled
        // Valid Values 0 = Function Disabled; 1 = Clean Produce Flow; 2 = Clean Reject Flow; 3 = Clean Both
        public int Input01Assignment { get; set; }
        
        // Protocol 330 Modbus Register 702, State Input 2 - Default to Function Disabled
        // Valid Values 0 = Function Disabled; 1 = Clean Produce Flow; 2 = Clean Reject Flow; 3 = Clean Both
        public int Input02Assignment { get; set; }
        
        // Protocol 330 Modbus Register 703, State Input 3 - Default to Function Disabled
        // Valid Values 0 = Function Disabled; 1 = Clean Produce Flow; 2 = Clean Reject Flow; 3 = Clean Both
        public int Input03Assignment { get; set; }

        // Protocol 330 Modbus Register 700 - Input Polarity Inversion Select - Default to No Inversion
        // Input Polarization bit mask:
        // Bit 0 = High in 1 to low 1 = Bit 0 Polarization Inverts input.
        // Bit 1 = High in 2 to low 1 = Bit 0 Polarization Inverts input.
        // Bit 2 = High in 3 to low 1 = Bit 0 Polarization Inverts input.
        // Other bits unused.
        public int InputPolarizationBitMask { get; set; }

        // Protocol 330 element 13 Difference Test for Pending Changes
        // Protocol 330 Modbus Register 701, State Input 1 - Default to Function Disabled
        // Valid Values 0 = Function Disabled; 1 = Clean Produce Flow; 2 = Clean Reject Flow; 3 = Clean Both
        [System.Xml.Serialization.XmlIgnore]
        public int Input01AssignmentDefault { get; set; }

        // Protocol 330 element 13 Difference Test for Pending Changes
        // Protocol 330 Modbus Register 702, State Input 2 - Default to Function Disabled
        // Valid Values 0 = Function Disabled; 1 = Clean Produce Flow; 2 = Clean Reject Flow; 3 = Clean Both
        [System.Xml.Serialization.XmlIgnore]
        public int Input02AssignmentDefault { get; set; }

        // Protocol 330 element 13 Difference Test for Pending Changes
        // Protocol 330 Modbus Register 703, State Input 3 - Default to Function Disabled
        // Valid Values 0 = Function Disabled; 1 = Clean Produce Flow; 2 = Clean Reject Flow; 3 = Clean Both
        [System.Xml.Serialization.XmlIgnore]
        public int Input03AssignmentDefault { get; set; }
        
        // Protocol 330 element 13 Difference Test for Pending Changes
        // Protocol 330 Modbus Register 700 - Input Polarity Inversion Select - Default to No Inversion
        // Input Polarization bit mask:
        // Bit 0 = High in 1 to low 1 = Bit 0 Polarization Inverts input.
        // Bit 1 = High in 2 to low 1 = Bit 0 Polarization Inverts input.
        // Bit 2 = High in 3 to low 1 = Bit 0 Polarization Inverts input.
        // Other bits unused.
        [System.Xml.Serialization.XmlIgnore]
        public int InputPolarizationBitMaskDefault { get; set; }

        /// <summary>
        /// Writes into the shared session copy rather than this instance. A failed read ends the
        /// block silently, so later assignments keep their old values while earlier ones are
        /// already updated.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            try
            {
                ushort lcRegister = 701;
                ushort lcRegisterValue = SessionData.GetRegisterValue(lcRegister);
                SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalInputAssignment.Input01Assignment =
                    lcRegisterValue;

                lcRegister = 702;
                lcRegisterValue = SessionData.GetRegisterValue(lcRegister);
                SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalInputAssignment.Input02Assignment =
                    lcRegisterValue;

                lcRegister = 703;
                lcRegisterValue = SessionData.GetRegisterValue(lcRegister);
                SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalInputAssignment.Input03Assignment =
                    lcRegisterValue;

                // Register 700 holds the polarity mask and is read after the three input
                // assignments in 701 to 703, so a failure on any of those leaves the old mask in
                // place.
                lcRegister = 700;
                lcRegisterValue = SessionData.GetRegisterValue(lcRegister);
                SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalInputAssignment.InputPolarizationBitMask =
                    lcRegisterValue;
            }
            catch (Exception)
            {}
        }

        // Protocol 330 Consumed Element 15 - Copy Values to Defaults
        // The Copy Values To Defaults value sets the default value based on the
        // Current Value read from the device or Loaded from Local Drive.
        // The Save Test or Save Test As.. will use the Default Value for
        // the corresponding Register value in the Manifest 330 table.
        public void CopyValuesToDefaults()
        {
            // Plain integer copies cannot throw, so the try block never catches anything here.
            try
            {
                // After this copy every Default equals its current value; any later difference
                // between the pair is what marks a pending change. The Default fields are excluded
                // from XML, so a loaded file restores only the current values.
                Input01AssignmentDefault = Input01Assignment;
                Input02AssignmentDefault = Input02Assignment;
                Input03AssignmentDefault = Input03Assignment;
                InputPolarizationBitMaskDefault = InputPolarizationBitMask;
            }
            catch (Exception)
            {}
        }
    } // End: class V6DigitalInputAssignment

    // =========================================================
    // Digital IO Assignment Settings in the XML File
    // v6 Panel Output Assignment
    // =========================================================
    public class V6DigitalOutputAssignment
    {
        public V6DigitalOutputAssignment()
        { }

        // Protocol 330 Modbus Register 711, State Output 1 - Default to Function Disabled
        // Valid Values 0 = Function Disabled;1 = Motor Running, 2 = Cleaning Required, 3 = High Underload,4 = High Vswr, 5 = Dry Run
        // 6 = Dry Run Pause, 7 = MPCC Alarm, 8 = Reactive Overload, 9 = Current Imbalance, 10 = Power Factor Low; 11 = Backspin Active
        public int Output01Assignment { get; set; }

        // Protocol 330 Modbus Register 712, State Output 2 - Default to Function Disabled
        // Valid Values 0 = Function Disabled;1 = Motor Running, 2 = Cleaning Required, 3 = High Underload,4 = High Vswr, 5 = Dry Run
        // 6 = Dry Run Pause, 7 = MPCC Alarm, 8 = Reactive Overload, 9 = Current Imbalance, 10 = Power Factor Low; 11 = Backspin Active
        public int Output02Assignment { get; set; }

        // Protocol 330 Modbus Register 713, State Output 3 - Default to Function Disabled
        // Valid Values 0 = Function Disabled;1 = Motor Running, 2 = Cleaning Required, 3 = High Underload,4 = High Vswr, 5 = Dry Run
        // 6 = Dry Run Pause, 7 = MPCC Alarm, 8 = Reactive Overload, 9 = Current Imbalance, 10 = Power Factor Low; 11 = Backspin Active
        public int Output03Assignment { get; set; }

        // Protocol 330 Modbus Register 714, State Output 4 - Default to Function Disabled
        // Valid Values 0 = Function Disabled;1 = Motor Running, 2 = Cleaning Required, 3 = High Underload,4 = High Vswr, 5 = Dry Run
        // 6 = Dry Run Pause, 7 = MPCC Alarm, 8 = Reactive Overload, 9 = Current Imbalance, 10 = Power Factor Low; 11 = Backspin Active
        public int Output04Assignment { get; set; }

        // Protocol 330 Modbus Register 715, State Output SSR - Default to Function Disabled
        // Valid Values 0 = Function Disabled;1 = Motor Running, 2 = Cleaning Required, 3 = High Underload,4 = High Vswr, 5 = Dry Run
        // 6 = Dry Run Pause, 7 = MPCC Alarm, 8 = Reactive Overload, 9 = Current Imbalance, 10 = Power Factor Low; 11 = Backspin Active
        public int OutputSSRAssignment { get; set; }

        // Protocol 330 Modbus Register 710 - Output Polarity Inversion Select - Default to No Inversion
        // Input Polarization bit mask:
        // Bit 0 = High 1 to low 1 = Bit 0 Polarization Inverts input.
        // Bit 1 = High 2 to low 1 = Bit 0 Polarization Inverts input.
        // Bit 2 = High 3 to low 1 = Bit 0 Polarization Inverts input.
        // Bit 3 = High 4 to low 1 = Bit 0 Polarization Inverts input.
        // Bit 4 = SSR High to low 1 = Bit 0 Polarization Inverts input.
        // Other bits unused.
        public int OutputPolarizationBitMask { get; set; }

        // Protocol 330 element 13 Difference Test for Pending Changes
        // Protocol 330 Modbus Register 711, State Output 1 - Default to Function Disabled
        // Valid Values 0 = Function Disabled;1 = Motor Running, 2 = Cleaning Required, 3 = High Underload,4 = High Vswr, 5 = Dry Run
        // 6 = Dry Run Pause, 7 = MPCC Alarm, 8 = Reactive Overload, 9 = Current Imbalance, 10 = Power Factor Low; 11 = Backspin Active
        [System.Xml.Serialization.XmlIgnore]
        public int Output01AssignmentDefault { get; set; }

        // Protocol 330 element 13 Difference Test for Pending Changes
        // Protocol 330 Modbus Register 712, State Output 2 - Default to Function Disabled
        // Valid Values 0 = Function Disabled;1 = Motor Running, 2 = Cleaning Required, 3 = High Underload,4 = High Vswr, 5 = Dry Run
        // 6 = Dry Run Pause, 7 = MPCC Alarm, 8 = Reactive Overload, 9 = Current Imbalance, 10 = Power Factor Low; 11 = Backspin Active
        [System.Xml.Serialization.XmlIgnore]
        public int Output02AssignmentDefault { get; set; }

        // Protocol 330 element 13 Difference Test for Pending Changes
        // Protocol 330 Modbus Register 713, State Output 3 - Default to Function Disabled
        // Valid Values 0 = Function Disabled;1 = Motor Running, 2 = Cleaning Required, 3 = High Underload,4 = High Vswr, 5 = Dry Run
        // 6 = Dry Run Pause, 7 = MPCC Alarm, 8 = Reactive Overload, 9 = Current Imbalance, 10 = Power Factor Low; 11 = Backspin Active
        [System.Xml.Serialization.XmlIgnore]
        public int Output03AssignmentDefault { get; set; }

        // Protocol 330 element 13 Difference Test for Pending Changes
        // Protocol 330 Modbus Register 714, State Output 4 - Default to Function Disabled
        // Valid Values 0 = Function Disabled;1 = Motor Running, 2 = Cleaning Required, 3 = High Underload,4 = High Vswr, 5 = Dry Run
        // 6 = Dry Run Pause, 7 = MPCC Alarm, 8 = Reactive Overload, 9 = Current Imbalance, 10 = Power Factor Low; 11 = Backspin Active
        [System.Xml.Serialization.XmlIgnore]
        public int Output04AssignmentDefault { get; set; }

        // Protocol 330 element 13 Difference Test for Pending Changes
        // Protocol 330 Modbus Register 715, State Output SSR - Default to Motor Running
        // Valid Values 0 = Function Disabled;1 = Motor Running, 2 = Cleaning Required, 3 = High Underload,4 = High Vswr, 5 = Dry Run
        // 6 = Dry Run Pause, 7 = MPCC Alarm, 8 = Reactive Overload, 9 = Current Imbalance, 10 = Power Factor Low; 11 = Backspin Active
        [System.Xml.Serialization.XmlIgnore]
        public int OutputSSRAssignmentDefault { get; set; }

        // Protocol 330 element 13 Difference Test for Pending Changes
        // Protocol 330 Modbus Register 710 - Output Polarity Inversion Select - Default to No Inversion
        // Input Polarization bit mask:
        // Bit 0 = High 1 to low 1 = Bit 0 Polarization Inverts input.
        // Bit 1 = High 2 to low 1 = Bit 0 Polarization Inverts input.
        // Bit 2 = High 3 to low 1 = Bit 0 Polarization Inverts input.
        // Bit 3 = High 4 to low 1 = Bit 0 Polarization Inverts input.
        // Bit 4 = SSR High to low 1 = Bit 0 Polarization Inverts input.
        // Other bits unused.
        [System.Xml.Serialization.XmlIgnore]
        public int OutputPolarizationBitMaskDefault { get; set; }

        /// <summary>
        /// Reads outputs 1 to 4 and the SSR from 711 to 715, then the mask from 710. It writes to
        /// the shared session copy, and a failed read leaves the remaining fields unchanged.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            try
            {
                // Protocol 330 Modbus Register 711, State Output 1 - Default to Function Disabled
                // Valid Values 0 = Function Disabled;1 = Motor Running, 2 = Cleaning Required, 3 = High Underload,4 = High Vswr, 5 = Dry Run
                // 6 = Dry Run Pause, 7 = MPCC Alarm, 8 = Reactive Overload, 9 = Current Imbalance, 10 = Power Factor Low; 11 = Backspin Active
                ushort lcRegister = 711;
                ushort lcRegisterValue = SessionData.GetRegisterValue(lcRegister);
                SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalOutputAssignment.Output01Assignment =
                    lcRegisterValue;

                // Protocol 330 Modbus Register 712, State Output 2 - Default to Function Disabled
                // Valid Values 0 = Function Disabled;1 = Motor Running, 2 = Cleaning Required, 3 = High Underload,4 = High Vswr, 5 = Dry Run
                // 6 = Dry Run Pause, 7 = MPCC Alarm, 8 = Reactive Overload, 9 = Current Imbalance, 10 = Power Factor Low; 11 = Backspin Active
                lcRegister = 712;
                lcRegisterValue = SessionData.GetRegisterValue(lcRegister);
                SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalOutputAssignment.Output02Assignment =
                    lcRegisterValue;

                // Protocol 330 Modbus Register 713, State Output 3 - Default to Function Disabled
                // Valid Values 0 = Function Disabled;1 = Motor Running, 2 = Cleaning Required, 3 = High Underload,4 = High Vswr, 5 = Dry Run
                // 6 = Dry Run Pause, 7 = MPCC Alarm, 8 = Reactive Overload, 9 = Current Imbalance, 10 = Power Factor Low; 11 = Backspin Active
                lcRegister = 713;
                lcRegisterValue = SessionData.GetRegisterValue(lcRegister);
                SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalOutputAssignment.Output03Assignment =
                    lcRegisterValue;

                // Protocol 330 Modbus Register 714, State Output 4 - Default to Function Disabled
                // Valid Values 0 = Function Disabled;1 = Motor Running, 2 = Cleaning Required, 3 = High Underload,4 = High Vswr, 5 = Dry Run
                // 6 = Dry Run Pause, 7 = MPCC Alarm, 8 = Reactive Overload, 9 = Current Imbalance, 10 = Power Factor Low; 11 = Backspin Active
                lcRegister = 714;
                lcRegisterValue = SessionData.GetRegisterValue(lcRegister);
                SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalOutputAssignment.Output04Assignment =
                    lcRegisterValue;

                // Protocol 330 Modbus Register 715, State Output SSR - Default to Motor Running
                // Valid Values 0 = Function Disabled;1 = Motor Running, 2 = Cleaning Required, 3 = High Underload,4 = High Vswr, 5 = Dry Run
                // 6 = Dry Run Pause, 7 = MPCC Alarm, 8 = Reactive Overload, 9 = Current Imbalance, 10 = Power Factor Low; 11 = Backspin Active
                lcRegister = 715;
                lcRegisterValue = SessionData.GetRegisterValue(lcRegister);
                SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalOutputAssignment.
                    OutputSSRAssignment = lcRegisterValue;

                // Protocol 330 Modbus Register 710 - Output Polarity Inversion Select - Default to No Inversion
                // Input Polarization bit mask:
                // Bit 0 = High 1 to low 1 = Bit 0 Polarization Inverts input.
                // Bit 1 = High 2 to low 1 = Bit 0 Polarization Inverts input.
                // Bit 2 = High 3 to low 1 = Bit 0 Polarization Inverts input.
                // Bit 3 = High 4 to low 1 = Bit 0 Polarization Inverts input.
                // Bit 4 = SSR High to low 1 = Bit 0 Polarization Inverts input.
                // Other bits unused.
                lcRegister = 710;
                // The mask covers five outputs, bits 0 to 4, with the SSR at bit 4; the register
                // value is stored whole, so any unused upper bits are kept as read.
                lcRegisterValue = SessionData.GetRegisterValue(lcRegister);
                SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalOutputAssignment.
                    OutputPolarizationBitMask = lcRegisterValue;
            }
            catch (Exception)
            {}
        }

        // Protocol 330 Consumed Element 15 - Copy Values to Defaults
        // The Copy Values To Defaults sets the default values based on the
        // Current Values read from the device or Loaded from Local Machine.
        // The Save Test or Save Test As.. will use the Default Values for
        // the corresponding with the Defaults for the Global Alarming Settings
        public void CopyValuesToDefaults()
        {
            try
            {
                // Protocol 330 element 13 Difference Test for Pending Changes
                // Protocol 330 Modbus Register 711, State Output 1 - Default to Function Disabled
                // Valid Values 0 = Function Disabled;1 = Motor Running, 2 = Cleaning Required, 3 = High Underload,4 = High Vswr, 5 = Dry Run
                // 6 = Dry Run Pause, 7 = MPCC Alarm, 8 = Reactive Overload, 9 = Current Imbalance, 10 = Power Factor Low; 11 = Backspin Active
                Output01AssignmentDefault = Output01Assignment;
                Output02AssignmentDefault = Output02Assignment;
                Output03AssignmentDefault = Output03Assignment;
                Output04AssignmentDefault = Output04Assignment;
                OutputSSRAssignmentDefault = OutputSSRAssignment;
                OutputPolarizationBitMaskDefault = OutputPolarizationBitMask;
            }
            catch (Exception)
            {}
        }
    } // End: class V6DigitalOutputAssignment
} // End: namespace DeraggerSoftware.Classes
