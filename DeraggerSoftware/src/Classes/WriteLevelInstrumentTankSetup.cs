/*
 * Builds a fixed batch of nine register writes for the storage tank. The shape selector comes
 * first, then two cylinder dimensions, three cuboid dimensions and three cylinder-with-cone
 * dimensions. Each value is read from
 * SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter when the constructor runs,
 * and the batch is queued on the inherited WriteInfo list. LoRange and HiRange are 0 on every
 * entry.
 */
using System.Collections.Generic;

namespace DeraggerSoftware.Classes
{
    /// <summary>
    /// Writes the tank shape and the dimensions of all three supported shapes for the derived flow
    /// meter, with no scaling, calibration or monitor registers. It uses the same registers and
    /// settings as the tank part of WriteRalvoRaParameters.
    /// </summary>
    public class WriteLevelInstrumentTankSetup:GeneralPurposeWrite
    {
        /// <summary>
        /// Unlike the other two batch classes here, this constructor takes no isRalvoRaSite flag
        /// and has no conditional entries, so every instance carries the same nine writes.
        /// </summary>
        public WriteLevelInstrumentTankSetup()
        {
            // The entries are collected in a local list first, so WriteInfo gets all nine in one
            // AddRange at the end.
            List<RegisterWriteInfo> writeDatalist = new List<RegisterWriteInfo>();
            // The shape is queued before any dimension. Its failure message is the only one in
            // this batch that names the integrator login.
            writeDatalist.Add(new RegisterWriteInfo
            {
                Register = UserRegisterMap.STORAGE_TANK_SHAPE,
                ErrorMsg = "WriteLevelInstrumentTankSetup:Failed to write storage tank shape. Integrator login required.",
                Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankShape,
                LoRange = 0,
                HiRange = 0,
            });
            // Values are passed through as stored; the Cm suffix on the source properties is the
            // only unit marker, and there is no conversion or range check in this class.
            writeDatalist.Add(new RegisterWriteInfo
            {
                Register = UserRegisterMap.STORAGE_TANK_CYLINDER_DIAMETER,
                ErrorMsg = "WriteLevelInstrumentTankSetup:Failed to write storage tank cylinder diameter.",
                Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCylinderDiameterCm,
                LoRange = 0,
                HiRange = 0,
            });
            writeDatalist.Add(new RegisterWriteInfo
            {
                Register = UserRegisterMap.STORAGE_TANK_CYLINDER_HEIGHT,
                ErrorMsg = "WriteLevelInstrumentTankSetup:Failed to write storage tank cylinder height.",
                Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCylinderHeightCm,
                LoRange = 0,
                HiRange = 0,
            });
            // The cuboid takes three registers, one each for length, width and height, in that
            // order.
            writeDatalist.Add(new RegisterWriteInfo
            {
                Register = UserRegisterMap.STORAGE_TANK_CUBOID_LENGTH,
                ErrorMsg = "WriteLevelInstrumentTankSetup:Failed to write storage tank cuboid length.",
                Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCuboidLengthCm,
                LoRange = 0,
                HiRange = 0,
            });
            writeDatalist.Add(new RegisterWriteInfo
            {
                Register = UserRegisterMap.STORAGE_TANK_CUBOID_WIDTH,
                ErrorMsg = "WriteLevelInstrumentTankSetup:Failed to write storage tank cuboid width.",
                Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCuboidWidthCm,
                LoRange = 0,
                HiRange = 0,
            });
            writeDatalist.Add(new RegisterWriteInfo
            {
                Register = UserRegisterMap.STORAGE_TANK_CUBOID_HEIGHT,
                ErrorMsg = "WriteLevelInstrumentTankSetup:Failed to write storage tank cuboid height.",
                Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCuboidHeightCm,
                LoRange = 0,
                HiRange = 0,
            });
            // The cylinder-with-cone registers carry a TANK_ prefix in UserRegisterMap rather than
            // STORAGE_TANK_. The three values are the diameter, the height of the cylinder part
            // and the height of the cone.
            writeDatalist.Add(new RegisterWriteInfo
            {
                Register = UserRegisterMap.TANK_CYLINDER_WITH_CONE_DIAMETER,
                ErrorMsg = "WriteLevelInstrumentTankSetup:Failed to write storage tank cylinder with cone diameter.",
                Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCylinderWithConeDiameterCm,
                LoRange = 0,
                HiRange = 0,
            });
            writeDatalist.Add(new RegisterWriteInfo
            {
                Register = UserRegisterMap.TANK_CYLINDER_WITH_CONE_CYLINDER_HEIGHT,
                ErrorMsg = "WriteLevelInstrumentTankSetup:Failed to write storage tank cylinder with cone, cylinder height.",
                Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCylinderWithConeCylinderHeightCm,
                LoRange = 0,
                HiRange = 0,
            });
            writeDatalist.Add(new RegisterWriteInfo
            {
                Register = UserRegisterMap.TANK_CYLINDER_WITH_CONE_CONE_HEIGHT,
                ErrorMsg = "WriteLevelInstrumentTankSetup:Failed to write storage tank cylinder with cone, cone height.",
                Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCylinderWithConeConeHeightCm,
                LoRange = 0,
                HiRange = 0,
            });
            // Appending keeps the order shape first, then the cylinder, cuboid and cone
            // dimensions, after any entries WriteInfo already has.
            WriteInfo.AddRange(writeDatalist);
            
        }
    }
}
