using System;
using System.Collections.Generic;

namespace PrinoZa.FirmwareUpload
{
    /// <summary>
    /// A bootloader message to send: a type and the arguments fed to it, in order.
    /// </summary>
    public class ProtocolRawTxMessage
    {
        private byte type;
        private List<byte[]> arguments;

        public ProtocolRawTxMessage(int messageType, int numberOfArguments)
        {
            type = (byte)messageType;
            arguments = new List<byte[]>(numberOfArguments);
        }

        /// <summary>
        /// Adds the first length bytes of data as the next argument.
        /// </summary>
        public void FeedArgument(byte[] data, ushort length)
        {
            byte[] argument = new byte[length];
            Buffer.BlockCopy(data, 0, argument, 0, length);
            arguments.Add(argument);
        }

        /// <summary>
        /// The message as one frame (see <see cref="ProtocolStack"/>).
        /// </summary>
        public byte[] GetFrame()
        {
            List<byte> body = new List<byte>();
            body.Add(type);
            body.Add((byte)arguments.Count);
            foreach (byte[] argument in arguments)
            {
                body.AddRange(BitConverter.GetBytes((ushort)argument.Length));
                body.AddRange(argument);
            }
            uint crc = ProtocolStack.Crc(body.ToArray(), body.Count);
            List<byte> frame = new List<byte>();
            frame.Add(ProtocolStack.START_OF_FRAME);
            frame.AddRange(body);
            frame.Add((byte)crc);
            frame.Add((byte)(crc >> 8));
            frame.Add((byte)(crc >> 16));
            return frame.ToArray();
        }
    }
}
