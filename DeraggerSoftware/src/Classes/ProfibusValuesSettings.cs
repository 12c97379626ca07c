/*
 * Holds the Profibus station address with its 1-126 range, help text and an in-memory default of
 * 10. LoadSessionDataFromDeragger reads register 901, and CopyValuesToDefaults copies the live
 * address into the default.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;


namespace DeraggerSoftware.Classes
{
    [Serializable]
    public class ProfibusValuesSettings
    {
        public int AddressRangeLo = 1;
        public int AddressRangeHi = 126;

        [XmlIgnore()]
        public int AddressDefault = 10;
        public string AddressHelp = "Profibus address ( 1-126 )";




        public ProfibusValuesSettings()
        {
        }

        public int Address { get; set; }


        public void LoadSessionDataFromDeragger()
        {
            try
            {
                int registerNum = 901;
                ushort registerAddress = (ushort)registerNum;
                registerAddress = (ushort)registerNum;
                ushort registerValue = SessionData.GetRegisterValue(registerAddress);
                // The register is cast to short before widening to int, so values above 32767 turn
                // negative; 65535 becomes -1. The 1-126 range is not applied here.
                SessionData.DeraggerSetting.ProfibusValuesSettings.Address = (short)registerValue;         
            }
            catch (Exception)
            {
                
            }
        }

        public void CopyValuesToDefaults()
        {
            try
            {
                AddressDefault = Address;
            }
            catch (Exception)
            {

            }
        }
    }
}
