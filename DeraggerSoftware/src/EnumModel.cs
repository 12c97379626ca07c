/*
 * Plain data holder pairing an Index, RegAddr and Name with UInt16 values, their string form and a
 * ReadOnly flag.
 */
using System;

namespace DeraggerSoftware
{
    public class EnumModel
    {
        public UInt16 Index { get; set; }
        public UInt16 RegAddr { get; set; }
        public String Name { get; set; }
        public UInt16[] Value { get; set; }
        public String StringValue { get; set; }
        public Boolean ReadOnly { get; set; }
    }
}
