/*
 * Holds derived flow meter tank settings: a shape code, cylinder, cuboid and cylinder-with-cone
 * dimensions in centimetres, two capacity index values, and the level meter's empty and full
 * calibration points. LoadSessionDataFromDeragger reads each value from a device register through
 * SessionData.GetRegisterValue. It stores each one on the instance reached through
 * SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter. CopyValuesToDefaults
 * copies an instance's current values into the matching Default properties, which XmlSerializer
 * skips, so the defaults live only in memory. For the defaults to mirror the device, the copy must
 * run on that same instance after the load.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;


namespace DeraggerSoftware.Classes
{
    public class DerivedFlowMeter
    {
        /// <summary>
        /// Help strings are public fields, so XmlSerializer writes them out with the settings, and
        /// a deserialized file carrying them replaces these texts.
        /// </summary>
        public string CalibrationTankEmptyHelp = "Set the raw analog value at tank empty";
        public string CalibrationTankFullHelp = "Set the raw analog value at tank full";



        /// <summary>
        /// The empty constructor lets XmlSerializer create instances; every int property starts at
        /// zero until loaded or deserialized.
        /// </summary>
        public DerivedFlowMeter()
        {

        }

        /// <summary>
        /// Shape code read from register 755; nothing here ties a code to one dimension group, and
        /// all three groups are loaded whatever the shape.
        /// </summary>
        public int TankShape { get; set; }
        /// <summary>
        /// Dimensions are whole centimetres; loaded values come from 16-bit registers, so they fall
        /// between 0 and 65535.
        /// </summary>
        public int TankCylinderDiameterCm { get; set; }
        public int TankCylinderHeightCm { get; set; }
        public int TankCuboidLengthCm { get; set; }
        public int TankCuboidWidthCm { get; set; }
        public int TankCuboidHeightCm { get; set; }
        public int TankCylinderWithConeDiameterCm { get; set; }
        public int TankCylinderWithConeCylinderHeightCm { get; set; }
        public int TankCylinderWithConeConeHeightCm { get; set; }
        /// <summary>
        /// Numerator and divider indexes come from registers 774 and 775 and are stored as read,
        /// with no lookup or division done here.
        /// </summary>
        public int TankCapacityNumeratorIndex { get; set; }
        public int TankCapacityDividerIndex { get; set; }
        /// <summary>
        /// Raw analog readings at tank empty and tank full, from registers 784 and 785, stored as
        /// read.
        /// </summary>
        public int LevelMeterCalibrationEmpty { get; set; }
        public int LevelMeterCalibrationFull { get; set; }



        /// <summary>
        /// Defaults are excluded from XML, so after deserialization they hold zero until
        /// CopyValuesToDefaults runs.
        /// </summary>
        [XmlIgnore()]
        public int TankShapeDefault { get; set; }
        [XmlIgnore()]
        public int TankCylinderDiameterCmDefault { get; set; }
        [XmlIgnore()]
        public int TankCylinderHeightCmDefault { get; set; }
        [XmlIgnore()]
        public int TankCuboidLengthCmDefault { get; set; }
        [XmlIgnore()]
        public int TankCuboidWidthCmDefault { get; set; }
        [XmlIgnore()]
        public int TankCuboidHeightCmDefault { get; set; }
        [XmlIgnore()]
        public int TankCylinderWithConeDiameterCmDefault { get; set; }
        [XmlIgnore()]
        public int TankCylinderWithConeCylinderHeightCmDefault { get; set; }
        [XmlIgnore()]
        public int TankCylinderWithConeConeHeightCmDefault { get; set; }
        [XmlIgnore()]
        public int TankCapacityNumeratorIndexDefault { get; set; }
        [XmlIgnore()]
        public int TankCapacityDividerIndexDefault { get; set; }
        [XmlIgnore()]
        public int LevelMeterCalibrationEmptyDefault { get; set; }
        [XmlIgnore()]
        public int LevelMeterCalibrationFullDefault { get; set; }



        /// <summary>
        /// Reads each register in turn and stores it on the settings object reached through
        /// SessionData, not on this instance unless it is that object. A register value is a ushort
        /// widened to int, so 0 to 65535 lands unchanged; a reading of 1200 at register 756 sets
        /// TankCylinderDiameterCm to 1200. Any exception ends the load silently: properties set
        /// before the failing read keep their new values and the rest keep their old ones.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            try
            {
                // Register 755
                int registerNumber = 755;     
                // The register number is narrowed to ushort because GetRegisterValue takes a
                // 16-bit address.
                ushort registerAddress = (ushort)registerNumber;
                registerAddress = (ushort)registerNumber; 
                ushort registerValue = SessionData.GetRegisterValue(registerAddress);
                SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankShape = registerValue;

                // Register 756
                registerNumber = 756;    
                registerAddress = (ushort)registerNumber;
                registerAddress = (ushort)registerNumber;
                registerValue = SessionData.GetRegisterValue(registerAddress);
                 SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCylinderDiameterCm = registerValue;

                // Register 757
                registerNumber = 757;    
                registerAddress = (ushort)registerNumber;
                registerAddress = (ushort)registerNumber;
                registerValue = SessionData.GetRegisterValue(registerAddress);
               SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCylinderHeightCm = registerValue;

                // Register 758
                registerNumber = 758;
                registerAddress = (ushort)registerNumber;
                registerAddress = (ushort)registerNumber;
                registerValue = SessionData.GetRegisterValue(registerAddress);
              SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCuboidLengthCm = registerValue;

                // Register 759
                registerNumber = 759;
                registerAddress = (ushort)registerNumber;
                registerAddress = (ushort)registerNumber;
                registerValue = SessionData.GetRegisterValue(registerAddress);
                 SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCuboidWidthCm = registerValue;

                // Register 760
                registerNumber = 760;
                registerAddress = (ushort)registerNumber;
                registerAddress = (ushort)registerNumber;
                registerValue = SessionData.GetRegisterValue(registerAddress);
              SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCuboidHeightCm = registerValue;

                // Register 761
                registerNumber = 761;
                registerAddress = (ushort)registerNumber;
                registerAddress = (ushort)registerNumber;
                registerValue = SessionData.GetRegisterValue(registerAddress);
               SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCylinderWithConeDiameterCm = registerValue;

                // Register 762
                registerNumber = 762;
                registerAddress = (ushort)registerNumber;
                registerAddress = (ushort)registerNumber;
                registerValue = SessionData.GetRegisterValue(registerAddress);
               SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCylinderWithConeCylinderHeightCm = registerValue;

                // Register 763
                registerNumber = 763;
                registerAddress = (ushort)registerNumber;
                registerAddress = (ushort)registerNumber;
                registerValue = SessionData.GetRegisterValue(registerAddress);
                 SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCylinderWithConeConeHeightCm = registerValue;
                 
                // Register 774
                registerNumber = 774;
                // Registers 764 to 773 and 776 to 783 are not read; only the numbers listed in
                // this method are fetched.
                registerAddress = (ushort)registerNumber;
                registerAddress = (ushort)registerNumber;
                registerValue = SessionData.GetRegisterValue(registerAddress);
                 SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCapacityNumeratorIndex = registerValue;
                 
                // Register 775
                registerNumber = 775;
                registerAddress = (ushort)registerNumber;
                registerAddress = (ushort)registerNumber;
                registerValue = SessionData.GetRegisterValue(registerAddress);
                 SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCapacityDividerIndex = registerValue;
                 
                // Register 784
                registerNumber = 784;
                registerAddress = (ushort)registerNumber;
                registerAddress = (ushort)registerNumber;
                registerValue = SessionData.GetRegisterValue(registerAddress);
                 SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.LevelMeterCalibrationEmpty = registerValue;
                 
                // Register 785
                registerNumber = 785;
                registerAddress = (ushort)registerNumber;
                registerAddress = (ushort)registerNumber;
                registerValue = SessionData.GetRegisterValue(registerAddress);
                 SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.LevelMeterCalibrationFull = registerValue;

            }
            catch (Exception)
            {
                
            }
        }

        /// <summary>
        /// Copies each live value into its Default property one to one; the values are plain ints,
        /// so later edits to the live values leave the snapshot as it was.
        /// </summary>
        public void CopyValuesToDefaults()
        {
            TankShapeDefault = this.TankShape;
            TankCylinderDiameterCmDefault = this.TankCylinderDiameterCm;
            TankCylinderHeightCmDefault = this.TankCylinderHeightCm;
            TankCuboidLengthCmDefault = this.TankCuboidLengthCm;
            TankCuboidWidthCmDefault = this.TankCuboidWidthCm;
            TankCuboidHeightCmDefault = this.TankCuboidHeightCm;
            TankCylinderWithConeDiameterCmDefault = this.TankCylinderWithConeDiameterCm;
            TankCylinderWithConeCylinderHeightCmDefault = this.TankCylinderWithConeCylinderHeightCm;
            TankCylinderWithConeConeHeightCmDefault = this.TankCylinderWithConeConeHeightCm;
            TankCapacityNumeratorIndexDefault = this.TankCapacityNumeratorIndex;
            TankCapacityDividerIndexDefault = this.TankCapacityDividerIndex;
            LevelMeterCalibrationEmptyDefault = this.LevelMeterCalibrationEmpty;
            LevelMeterCalibrationFullDefault = this.LevelMeterCalibrationFull;
        }
    }
}
