// Stand-in for Modbus.IO.ModbusTransport / ModbusSerialTransport of the NModbus-shaped Modbus library
// (not served here): one request/response exchange with timeouts and retries, as Modbus RTU
// (CRC-16 framing over a SerialPort, read by polling BytesToRead) or Modbus TCP (MBAP header over a TcpClient).
using System;
using System.IO;
using System.IO.Ports;
using System.Net.Sockets;
using System.Threading;

namespace Modbus.IO
{
	public abstract class ModbusTransport : IDisposable
	{
		private readonly object _lock = new object();

		public abstract int ReadTimeout { get; set; }

		public abstract int WriteTimeout { get; set; }

		public int Retries { get; set; } = 3;

		public int WaitToRetryMilliseconds { get; set; } = 250;

		public virtual void Dispose()
		{
		}

		/// <summary>
		/// Sends a request PDU (function code and data) to the slave and returns the reply PDU.
		/// Timeouts and broken replies are retried Retries more times, then the last exception is rethrown;
		/// an exception response is raised as SlaveException.
		/// </summary>
		internal byte[] UnicastMessage(byte slave, byte[] pdu)
		{
			lock (_lock)
			{
				for (int attempt = 0; ; attempt++)
				{
					byte[] reply;
					try
					{
						reply = Exchange(slave, pdu);
						if ((reply[0] & 0x7F) != pdu[0])
							throw new IOException("Reply to another function code: " + reply[0]);
					}
					catch (Exception ex) when (ex is TimeoutException || ex is IOException)
					{
						if (attempt >= Retries)
							throw;
						Thread.Sleep(WaitToRetryMilliseconds);
						continue;
					}
					if ((reply[0] & 0x80) != 0)
						throw new SlaveException(slave, pdu[0], reply.Length > 1 ? reply[1] : (byte)0);
					return reply;
				}
			}
		}

		/// <summary>Length of a whole reply PDU once its first bytes are known, or 0 while more are needed.</summary>
		protected static int ReplyPduLength(byte[] pdu, int count)
		{
			if (count < 2)
				return 0;
			if ((pdu[0] & 0x80) != 0)
				return 2;
			if (pdu[0] == 3)
				return 2 + pdu[1];
			return 5;
		}

		protected abstract byte[] Exchange(byte slave, byte[] pdu);
	}

	public class ModbusSerialTransport : ModbusTransport
	{
		private readonly SerialPort _port;

		internal ModbusSerialTransport(SerialPort port)
		{
			_port = port;
		}

		public override int ReadTimeout
		{
			get { return _port.ReadTimeout; }
			set { _port.ReadTimeout = value; }
		}

		public override int WriteTimeout
		{
			get { return _port.WriteTimeout; }
			set { _port.WriteTimeout = value; }
		}

		protected override byte[] Exchange(byte slave, byte[] pdu)
		{
			byte[] frame = new byte[pdu.Length + 3];
			frame[0] = slave;
			Array.Copy(pdu, 0, frame, 1, pdu.Length);
			ushort crc = Crc16(frame, frame.Length - 2);
			frame[frame.Length - 2] = (byte)crc;
			frame[frame.Length - 1] = (byte)(crc >> 8);

			_port.DiscardInBuffer();
			_port.Write(frame, 0, frame.Length);

			// Reply: slave, PDU, CRC. DataReceived never fires under Mono, so the port is polled.
			byte[] reply = new byte[256];
			int count = 0, needed = 3;
			DateTime deadline = DateTime.UtcNow.AddMilliseconds(ReadTimeout < 0 ? int.MaxValue : ReadTimeout);
			while (count < needed)
			{
				int available = _port.BytesToRead;
				if (available > 0)
				{
					count += _port.Read(reply, count, Math.Min(available, needed - count));
					deadline = DateTime.UtcNow.AddMilliseconds(ReadTimeout < 0 ? int.MaxValue : ReadTimeout);
					byte[] replyPdu = new byte[count - 1];
					Array.Copy(reply, 1, replyPdu, 0, count - 1);
					int pduLength = ReplyPduLength(replyPdu, count - 1);
					if (pduLength > 0)
						needed = 1 + pduLength + 2;
				}
				else if (DateTime.UtcNow > deadline)
				{
					throw new TimeoutException("No reply from slave " + slave + " within " + ReadTimeout + " ms.");
				}
				else
				{
					Thread.Sleep(2);
				}
			}
			ushort received = (ushort)(reply[needed - 2] | reply[needed - 1] << 8);
			if (received != Crc16(reply, needed - 2))
				throw new IOException("Bad CRC in reply from slave " + slave + ".");
			if (reply[0] != slave)
				throw new IOException("Reply from slave " + reply[0] + " instead of " + slave + ".");
			byte[] result = new byte[needed - 3];
			Array.Copy(reply, 1, result, 0, result.Length);
			return result;
		}

		/// <summary>CRC-16/MODBUS: initial value 0xFFFF, reflected polynomial 0xA001, sent low byte first.</summary>
		internal static ushort Crc16(byte[] data, int length)
		{
			ushort crc = 0xFFFF;
			for (int i = 0; i < length; i++)
			{
				crc ^= data[i];
				for (int bit = 0; bit < 8; bit++)
					crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ 0xA001) : (ushort)(crc >> 1);
			}
			return crc;
		}
	}

	internal class ModbusIpTransport : ModbusTransport
	{
		private readonly TcpClient _client;
		private ushort _transactionId;

		internal ModbusIpTransport(TcpClient client)
		{
			_client = client;
		}

		public override int ReadTimeout
		{
			get { return _client.ReceiveTimeout; }
			set { _client.ReceiveTimeout = value; }
		}

		public override int WriteTimeout
		{
			get { return _client.SendTimeout; }
			set { _client.SendTimeout = value; }
		}

		public override void Dispose()
		{
			_client.Close();
		}

		protected override byte[] Exchange(byte slave, byte[] pdu)
		{
			NetworkStream stream = _client.GetStream();
			ushort id = ++_transactionId;
			byte[] frame = new byte[7 + pdu.Length];
			frame[0] = (byte)(id >> 8);
			frame[1] = (byte)id;
			frame[4] = (byte)((pdu.Length + 1) >> 8);
			frame[5] = (byte)(pdu.Length + 1);
			frame[6] = slave;
			Array.Copy(pdu, 0, frame, 7, pdu.Length);
			stream.Write(frame, 0, frame.Length);

			while (true)
			{
				byte[] header = ReadExactly(stream, 7);
				int length = header[4] << 8 | header[5];
				if (length < 2)
					throw new IOException("Bad MBAP length " + length + ".");
				byte[] reply = ReadExactly(stream, length - 1);
				// A late reply to an earlier, timed-out request is skipped.
				if ((header[0] << 8 | header[1]) == id)
					return reply;
			}
		}

		private static byte[] ReadExactly(NetworkStream stream, int count)
		{
			byte[] buffer = new byte[count];
			for (int done = 0; done < count; )
			{
				int n;
				try
				{
					n = stream.Read(buffer, done, count - done);
				}
				catch (IOException ex) when (ex.InnerException is SocketException
					&& ((SocketException)ex.InnerException).SocketErrorCode == SocketError.TimedOut)
				{
					throw new TimeoutException("No reply within the read timeout.", ex);
				}
				if (n == 0)
					throw new IOException("The connection was closed.");
				done += n;
			}
			return buffer;
		}
	}
}
