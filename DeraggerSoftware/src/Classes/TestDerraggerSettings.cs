/*
 * Holds a list of register entries, each with a number, value and description, and the list starts
 * empty. LoadSessionDataFromDeragger does nothing, so the list only changes when Registers is set
 * or added to elsewhere.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace DeraggerSoftware.Classes
{
    public class DeraggerRegisterSetup
    {
        public int Number { get; set; }
        public int Value { get; set; }
        public string Description { get; set; }
    }

    public class TestDeraggerSettings
    {
        public TestDeraggerSettings()
        {
            this.Registers = new List<DeraggerRegisterSetup>();
        }

        public List<DeraggerRegisterSetup> Registers { get; set; }


        public void LoadSessionDataFromDeragger()
        {
            // does nothing
            
        }

    }
}
