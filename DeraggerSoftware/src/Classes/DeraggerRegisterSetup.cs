/*
 * Plain data record pairing a register number with its value and a description.
 */
using System.Xml.Serialization;

namespace DeraggerSoftware.Classes
{
    public class DeraggerRegisterSetup
    {
        public int Number { get; set; }
        public int Value { get; set; }
        public string Description { get; set; }
    }
}
