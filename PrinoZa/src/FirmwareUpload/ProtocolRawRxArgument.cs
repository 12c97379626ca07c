using System;

namespace PrinoZa.FirmwareUpload
{
    /// <summary>
    /// One argument of a received bootloader message: raw bytes, numbers little-endian.
    /// </summary>
    public class ProtocolRawRxArgument
    {
        private byte[] argument;

        public ProtocolRawRxArgument(byte[] _argument)
        {
            argument = _argument;
        }

        public byte[] GetArgument()
        {
            return argument;
        }

        /// <summary>
        /// Decodes the argument as a byte, ushort or uint into value. False, with value left as
        /// it was, when the argument is too short or the type is another one.
        /// </summary>
        public bool Read(ref object value, Type type)
        {
            if (type == typeof(byte) && argument.Length >= 1)
            {
                value = argument[0];
            }
            else if (type == typeof(ushort) && argument.Length >= 2)
            {
                value = BitConverter.ToUInt16(argument, 0);
            }
            else if (type == typeof(uint) && argument.Length >= 4)
            {
                value = BitConverter.ToUInt32(argument, 0);
            }
            else
            {
                return false;
            }
            return true;
        }
    }
}
