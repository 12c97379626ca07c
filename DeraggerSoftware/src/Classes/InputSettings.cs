/*
 * Holds the volume-per-pulse setting for the pulse input, along with its 0-65535 range, help text
 * and an in-memory default. LoadSessionDataFromDeragger reads register 259 into the instance
 * reached through SessionData.DeraggerSetting.InputSettings. CopyValuesToDefaults copies the live
 * value into InputVolumePerPulseDefault, which XmlSerializer skips.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;


namespace DeraggerSoftware.Classes
{
    [Serializable]
    public class InputSettings
    {
        /// <summary>
        /// The lower bound is the int default of zero; with the 65535 upper bound it spans the full
        /// unsigned 16-bit register range.
        /// </summary>
        public int InputVolumePerPulseRangeLo;
        public int InputVolumePerPulseRangeHi = 65535;

        [XmlIgnore()]
        public int InputVolumePerPulseDefault;
        public string InputVolumePerPulseHelp = "Configures what volume each pulse represents." + Environment.NewLine +
                                                Environment.NewLine +
                                                "The unit of volume follows the flow rate volume unit" + Environment.NewLine
                                                + "on the Flow App tab." + Environment.NewLine + Environment.NewLine +
                                                "The unit of volume in the daily log follows the flow " + Environment.NewLine 
                                                + "logging volume unit on the Flow App tab.";




        public InputSettings()
        {
        }

        public int InputVolumePerPulse { get; set; }


        /// <summary>
        /// A failed read is swallowed, leaving InputVolumePerPulse at its previous value.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            try
            {
                int registerNum = 259;   
                ushort registerAddress = (ushort)registerNum;
                registerAddress = (ushort)registerNum;
                ushort registerValue = SessionData.GetRegisterValue(registerAddress);
                SessionData.DeraggerSetting.InputSettings.InputVolumePerPulse = registerValue;         
            }
            catch (Exception)
            {
                
            }
        }

        public void CopyValuesToDefaults()
        {
            try
            {
                InputVolumePerPulseDefault = InputVolumePerPulse;
            }
            catch (Exception)
            {

            }
        }
    }
}
