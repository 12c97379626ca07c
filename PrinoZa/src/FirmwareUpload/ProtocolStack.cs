using System;
using System.Collections.Generic;
using System.IO.Ports;

namespace PrinoZa.FirmwareUpload
{
    /// <summary>
    /// The serial bootloader protocol. Every message, both ways, is one frame:
    /// 0x7E, type, number of arguments, then per argument its length (2 bytes, little-endian)
    /// and its bytes, then the CRC24 of everything from the type on (3 bytes, little-endian).
    /// Types: 0x21 identify, 0x40 start (the reply gives offset and file length), 0x23 block
    /// request (id, offset, size) and block, 0x24 completion (result code, 0 = success).
    /// </summary>
    public class ProtocolStack
    {
        public const byte START_OF_FRAME = 0x7E;

        private SerialPort port;
        private List<byte> rxBuffer = new List<byte>();
        private Queue<ProtocolRawRxMessage> rxMessages = new Queue<ProtocolRawRxMessage>();

        public ProtocolStack(SerialPort _port)
        {
            port = _port;
        }

        public static uint Crc(byte[] data, int length)
        {
            CRC24 crc24 = new CRC24();
            return crc24.Crc_Finalize(crc24.crc_update(crc24.crc_init(), data, (uint)length));
        }

        public void SendMessage(ProtocolRawTxMessage message)
        {
            byte[] frame = message.GetFrame();
            port.Write(frame, 0, frame.Length);
        }

        /// <summary>
        /// Reads from the port up to attempts times, each waiting at most the port's ReadTimeout,
        /// and stops once a whole message is in. Returns the number of messages waiting.
        /// </summary>
        public int Poll(int attempts, out string error)
        {
            error = string.Empty;
            for (int i = 0; i < attempts && rxMessages.Count == 0; i++)
            {
                byte[] buffer = new byte[4096];
                int n = 0;
                try
                {
                    n = port.Read(buffer, 0, buffer.Length);
                }
                catch (TimeoutException)
                {
                }
                for (int j = 0; j < n; j++)
                {
                    rxBuffer.Add(buffer[j]);
                }
                Parse(ref error);
            }
            return rxMessages.Count;
        }

        /// <summary>
        /// The oldest message waiting, or an empty one when none is.
        /// </summary>
        public ProtocolRawRxMessage GetReceivedMessage()
        {
            if (rxMessages.Count == 0)
            {
                return new ProtocolRawRxMessage(0, new ProtocolRawRxArgument[0]);
            }
            return rxMessages.Dequeue();
        }

        public void ClearRxTxBuffers()
        {
            port.DiscardInBuffer();
            port.DiscardOutBuffer();
            rxBuffer.Clear();
            rxMessages.Clear();
        }

        /// <summary>
        /// Takes every whole frame out of the receive buffer. Bytes before a start byte, and a
        /// start byte whose frame fails its CRC, are dropped.
        /// </summary>
        private void Parse(ref string error)
        {
            while (true)
            {
                int start = rxBuffer.IndexOf(START_OF_FRAME);
                if (start < 0)
                {
                    rxBuffer.Clear();
                    return;
                }
                rxBuffer.RemoveRange(0, start);
                if (rxBuffer.Count < 3)
                {
                    return;
                }
                int numberOfArguments = rxBuffer[2];
                int position = 3;
                ProtocolRawRxArgument[] arguments = new ProtocolRawRxArgument[numberOfArguments];
                for (int i = 0; i < numberOfArguments; i++)
                {
                    if (rxBuffer.Count < position + 2)
                    {
                        return;
                    }
                    int length = rxBuffer[position] | (rxBuffer[position + 1] << 8);
                    position += 2;
                    if (rxBuffer.Count < position + length)
                    {
                        return;
                    }
                    arguments[i] = new ProtocolRawRxArgument(rxBuffer.GetRange(position, length).ToArray());
                    position += length;
                }
                if (rxBuffer.Count < position + 3)
                {
                    return;
                }
                uint crc = (uint)(rxBuffer[position] | (rxBuffer[position + 1] << 8) | (rxBuffer[position + 2] << 16));
                if (crc == Crc(rxBuffer.GetRange(1, position - 1).ToArray(), position - 1))
                {
                    rxMessages.Enqueue(new ProtocolRawRxMessage(rxBuffer[1], arguments));
                    rxBuffer.RemoveRange(0, position + 3);
                }
                else
                {
                    error = "CRC error in received message";
                    rxBuffer.RemoveAt(0);
                }
            }
        }
    }
}
