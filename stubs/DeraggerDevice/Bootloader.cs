// Stand-in for the serial bootloader of the deragger controller (entered for a short window after a reset) and of
// the keypad (entered by its "bootloader" command). It speaks the protocol as the program's upload does: frames of
// 0x7E, type, argument count, per argument its length (2 bytes, little-endian) and bytes, then the CRC-24 (poly
// 0x864CFB, init 0xB704CE) of type..last argument byte, 3 bytes little-endian. PC 0x21 -> ID reply (9 arguments);
// device 0x40 (start request) -> PC 0x40 [offset][length]; device 0x23 [id][offset][size] per block of at most 1000
// bytes -> PC 0x23 [block]; device 0x24 [result, 0 = success]. A block whose frame fails its CRC is asked for again.
using System;
using System.Collections.Generic;
using System.Linq;

namespace DeraggerDevice
{
	public class Bootloader
	{
		const byte Identify = 0x21, Block = 0x23, Completion = 0x24, Start = 0x40, FirmwareId = 1;
		const int BlockSize = 1000, StartDelayMs = 200, RetryMs = 1500, Tries = 3, IdleMs = 5000;

		readonly string _name;
		readonly byte[][] _id;
		DateTime _until = DateTime.MinValue, _sent;
		byte[] _pending;                            // the request awaiting its reply: sent again after RetryMs, Tries times in all
		int _tries, _offset, _blocks, _badBlocks;
		bool _identified;
		byte[] _image;

		/// <summary>The ID reply is 9 arguments of 4 bytes: the given words, then zeros.</summary>
		public Bootloader(string name, params uint[] id)
		{
			_name = name;
			_id = Enumerable.Range(0, 9).Select(i => BitConverter.GetBytes(i < id.Length ? id[i] : 0u)).ToArray();
		}

		public bool Active { get { lock (this) return DateTime.UtcNow < _until; } }

		public void Enter(int ms)
		{
			lock (this)
			{
				_until = DateTime.UtcNow.AddMilliseconds(ms);
				_identified = false;
				_pending = _image = null;
				Console.WriteLine("{0:HH:mm:ss} {1} bootloader: waiting {2} ms for an upload", DateTime.Now, _name, ms);
			}
		}

		/// <summary>Takes the whole frames off the front of input and answers them; sends a request again when its reply is late.</summary>
		public byte[] Serve(List<byte> input)
		{
			lock (this)
			{
				var output = new List<byte>();
				byte type;
				byte[][] args;
				bool good;
				while (TakeFrame(input, out type, out args, out good))
				{
					if (_identified)
						_until = DateTime.UtcNow.AddMilliseconds(IdleMs);
					if (!good)
					{
						if (_image != null)
							BadBlock(output, "failed its CRC");
					}
					else if (type == Identify && args.Length == 0)
					{
						output.AddRange(Frame(Identify, _id));
						if (_image == null)
						{
							// The start request goes out once the ID requests stop.
							_identified = true;
							_until = DateTime.UtcNow.AddMilliseconds(IdleMs);
							_pending = Frame(Start);
							_tries = 0;
							_sent = DateTime.UtcNow;
						}
					}
					else if (type == Start && args.Length == 2 && _identified && _image == null && args.All(a => a.Length == 4))
					{
						uint offset = BitConverter.ToUInt32(args[0], 0), length = BitConverter.ToUInt32(args[1], 0);
						if (length == 0 || offset >= length)
						{
							Finish(output, 2, "no image offered (offset " + offset + ", length " + length + ")");
							continue;
						}
						_image = new byte[length];
						_offset = (int)offset;
						_blocks = _badBlocks = 0;
						Console.WriteLine("{0:HH:mm:ss} {1} bootloader: receiving {2} bytes", DateTime.Now, _name, length);
						RequestBlock(output);
					}
					else if (type == Block && args.Length == 1 && _image != null)
					{
						int size = Math.Min(BlockSize, _image.Length - _offset);
						if (args[0].Length != size)
						{
							BadBlock(output, "has " + args[0].Length + " bytes, not " + size);
							continue;
						}
						Array.Copy(args[0], 0, _image, _offset, size);
						_offset += size;
						_blocks++;
						if (_offset < _image.Length)
							RequestBlock(output);
						else
							Finish(output, 0, string.Format("image received, {0} bytes in {1} blocks, CRC good (every block's CRC-24 matched{2}); image CRC-24 {3:X6}",
								_image.Length, _blocks, _badBlocks > 0 ? " after " + _badBlocks + " block(s) asked again" : "", Crc24(_image.ToList(), 0, _image.Length)));
					}
				}
				if (_pending != null && DateTime.UtcNow - _sent > TimeSpan.FromMilliseconds(_tries == 0 ? StartDelayMs : RetryMs))
				{
					if (_tries == Tries)
					{
						Console.WriteLine("{0:HH:mm:ss} {1} bootloader: no reply from the PC, back to the {1}", DateTime.Now, _name);
						Leave();
					}
					else
						Send(output, _pending);
				}
				return output.ToArray();
			}
		}

		void RequestBlock(List<byte> output)
		{
			_tries = 0;
			Send(output, Frame(Block, new[] { FirmwareId }, BitConverter.GetBytes((uint)_offset), BitConverter.GetBytes((uint)Math.Min(BlockSize, _image.Length - _offset))));
		}

		void Send(List<byte> output, byte[] request)
		{
			_pending = request;
			_tries++;
			_sent = DateTime.UtcNow;
			output.AddRange(request);
		}

		void BadBlock(List<byte> output, string why)
		{
			_badBlocks++;
			Console.WriteLine("{0:HH:mm:ss} {1} bootloader: block at {2} {3}", DateTime.Now, _name, _offset, why);
			if (_tries >= Tries)
				Finish(output, 1, "image refused: the block at " + _offset + " failed " + Tries + " times (bad CRC)");
			else
				Send(output, _pending);
		}

		/// <summary>Sends the completion and goes back to the device (or keypad) it boots.</summary>
		void Finish(List<byte> output, uint result, string report)
		{
			output.AddRange(Frame(Completion, BitConverter.GetBytes(result)));
			Console.WriteLine("{0:HH:mm:ss} {1} bootloader: {2}; completion code {3}, back to the {1}", DateTime.Now, _name, report, result);
			Leave();
		}

		void Leave()
		{
			_identified = false;
			_pending = _image = null;
			_until = DateTime.UtcNow;
		}

		static byte[] Frame(byte type, params byte[][] args)
		{
			var body = new List<byte> { type, (byte)args.Length };
			foreach (byte[] a in args)
			{
				body.Add((byte)a.Length);
				body.Add((byte)(a.Length >> 8));
				body.AddRange(a);
			}
			uint crc = Crc24(body, 0, body.Count);
			body.Insert(0, 0x7E);
			body.AddRange(new[] { (byte)crc, (byte)(crc >> 8), (byte)(crc >> 16) });
			return body.ToArray();
		}

		/// <summary>Takes one whole frame off the front of input (bytes before a 0x7E are dropped); false while none is whole.</summary>
		static bool TakeFrame(List<byte> input, out byte type, out byte[][] args, out bool good)
		{
			type = 0;
			args = null;
			good = false;
			int start = input.IndexOf(0x7E);
			input.RemoveRange(0, start < 0 ? input.Count : start);
			if (input.Count < 3)
				return false;
			var list = new List<byte[]>();
			int position = 3;
			for (int i = 0; i < input[2]; i++)
			{
				if (input.Count < position + 2)
					return false;
				int length = input[position] | input[position + 1] << 8;
				if (input.Count < position + 2 + length)
					return false;
				list.Add(input.GetRange(position + 2, length).ToArray());
				position += 2 + length;
			}
			if (input.Count < position + 3)
				return false;
			type = input[1];
			args = list.ToArray();
			good = (input[position] | input[position + 1] << 8 | input[position + 2] << 16) == Crc24(input, 1, position - 1);
			input.RemoveRange(0, position + 3);
			return true;
		}

		static uint Crc24(IList<byte> data, int start, int count)
		{
			uint crc = 0xB704CE;
			for (int i = start; i < start + count; i++)
			{
				crc ^= (uint)data[i] << 16;
				for (int bit = 0; bit < 8; bit++)
					crc = (crc & 0x800000) != 0 ? (crc << 1) ^ 0x864CFB : crc << 1;
			}
			return crc & 0xFFFFFF;
		}
	}
}
