// Stand-in for the deragger controller's two links: Modbus RTU (CRC-16 framing) on a serial line such as the
// device end of a socat pty pair, and Modbus TCP (MBAP header) on 127.0.0.1.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace DeraggerDevice
{
	static class Links
	{
		/// <summary>With a keypad, the line reaches the device only while the keypad is in gateway mode.</summary>
		public static void ServeRtu(Device device, string path, byte slave, Keypad keypad)
		{
			using (var line = new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1))
			{
				var frame = new List<byte>();
				byte[] buffer = new byte[512];
				DateTime last = DateTime.UtcNow;
				var received = new Queue<byte[]>();
				// Reads block on a tty, so a reader thread hands chunks over; the loop below ends a frame at its
				// expected length, or after 20 ms of quiet for what it can't size.
				new Thread(() =>
				{
					while (true)
					{
						int n = line.Read(buffer, 0, buffer.Length);
						if (n <= 0)
						{
							Thread.Sleep(10);
							continue;
						}
						byte[] chunk = new byte[n];
						Array.Copy(buffer, chunk, n);
						lock (received)
							received.Enqueue(chunk);
					}
				}) { IsBackground = true }.Start();
				while (true)
				{
					byte[] chunk = null;
					lock (received)
						if (received.Count > 0)
							chunk = received.Dequeue();
					if (chunk != null)
					{
						frame.AddRange(chunk);
						last = DateTime.UtcNow;
					}
					else
						Thread.Sleep(2);
					// In a bootloader, or at a keypad out of gateway mode, the line carries no Modbus.
					Bootloader boot = keypad != null && keypad.Boot.Active ? keypad.Boot : device.Boot;
					bool booting = boot.Active;
					if (booting || (keypad != null && !keypad.Gateway))
					{
						byte[] output = booting ? boot.Serve(frame) : keypad.Serve(frame);
						if (output != null && output.Length > 0)
						{
							line.Write(output, 0, output.Length);
							line.Flush();
						}
						continue;
					}
					int length = FrameLength(frame);
					bool quiet = frame.Count > 0 && DateTime.UtcNow - last > TimeSpan.FromMilliseconds(20);
					if (frame.Count == 0 || (!quiet && (length < 0 || length > frame.Count)))
						continue;
					byte[] request = frame.GetRange(0, length > 0 && length <= frame.Count ? length : frame.Count).ToArray();
					frame.RemoveRange(0, request.Length);
					if (request.Length < 4 || Crc16(request, request.Length - 2) != (request[request.Length - 2] | request[request.Length - 1] << 8))
					{
						if (keypad != null && request[0] == '\n')
						{
							keypad.Gateway = false;         // a keypad command ends the gateway mode
							frame.InsertRange(0, request);
						}
						else
							frame.Clear();              // noise or a broken frame: start again at the next quiet
						continue;
					}
					if (request[0] != slave && request[0] != 0)
						continue;
					byte[] pdu = new byte[request.Length - 3];
					Array.Copy(request, 1, pdu, 0, pdu.Length);
					byte[] answer = device.Process(pdu);
					if (answer == null || request[0] == 0)
						continue;
					byte[] reply = new byte[answer.Length + 3];
					reply[0] = slave;
					Array.Copy(answer, 0, reply, 1, answer.Length);
					ushort crc = Crc16(reply, reply.Length - 2);
					reply[reply.Length - 2] = (byte)crc;
					reply[reply.Length - 1] = (byte)(crc >> 8);
					line.Write(reply, 0, reply.Length);
					line.Flush();
				}
			}
		}

		/// <summary>Whole RTU request length from its first bytes, or -1 while it can't be told (the frame then ends at quiet).</summary>
		static int FrameLength(List<byte> frame)
		{
			if (frame.Count < 2)
				return -1;
			if (frame[1] == 3)
				return 8;
			if (frame[1] == 16)
				return frame.Count < 7 ? -1 : 9 + frame[6];
			return -1;
		}

		static ushort Crc16(byte[] data, int length)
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

		public static void ServeTcp(Device device, int port)
		{
			var listener = new TcpListener(IPAddress.Loopback, port);
			listener.Start();
			while (true)
			{
				TcpClient client = listener.AcceptTcpClient();
				new Thread(() => ServeTcpClient(device, client)) { IsBackground = true }.Start();
			}
		}

		static void ServeTcpClient(Device device, TcpClient client)
		{
			using (client)
			{
				try
				{
					NetworkStream stream = client.GetStream();
					while (true)
					{
						byte[] header = ReadExactly(stream, 7);
						int length = header[4] << 8 | header[5];
						if (length < 2 || length > 254)
							return;
						byte[] pdu = ReadExactly(stream, length - 1);
						byte[] answer = device.Process(pdu);
						if (answer == null)
							return;                         // silent after a reset: the connection drops, as on a reboot
						byte[] reply = new byte[7 + answer.Length];
						Array.Copy(header, reply, 4);
						reply[4] = (byte)((answer.Length + 1) >> 8);
						reply[5] = (byte)(answer.Length + 1);
						reply[6] = header[6];
						Array.Copy(answer, 0, reply, 7, answer.Length);
						stream.Write(reply, 0, reply.Length);
					}
				}
				catch (IOException)
				{
				}
			}
		}

		static byte[] ReadExactly(Stream stream, int count)
		{
			byte[] buffer = new byte[count];
			for (int done = 0; done < count; )
			{
				int n = stream.Read(buffer, done, count - done);
				if (n == 0)
					throw new IOException("closed");
				done += n;
			}
			return buffer;
		}
	}
}
