// Stand-in for the deragger controller (a device that can't be had here): answers Modbus RTU as one slave on a
// serial line (the device end of a socat pty pair) and Modbus TCP on 127.0.0.1, over the register memory of Device.
// Options (addresses are wire addresses, i.e. the program's register key - 1):
//   --rtu PATH           serial line to answer on (e.g. the device end of the pty pair)
//   --tcp PORT           also answer Modbus TCP on 127.0.0.1:PORT
//   --slave N            RTU slave address (default 1)
//   --login ID:PASSWORD  a login pair the device accepts (repeatable; default 1:5 and 32768:26641, the pairs the
//                        program names); enable-code user IDs 63000-63012 are always refused
//   --fw MAJOR.MINOR.BUILD  firmware version at 54 (default 2.7.5)
//   --hw N (198, default 2)  --serial N (499, default 12345)  --device-type N (698, default 0)
//   --site-number N (679)  --site-name TEXT (680-695)  --asset N (696)
//   --reg ADDR=VALUE     initial value of any register (repeatable) but the application enable registers (609-616,
//                        1099-1103) and the licence registers (1799-1818), which keep a new device's values
//   --regs FILE          initial values, one "ADDR=VALUE" a line (# comments), with the same exceptions
//   --log FILE           the device's own log (events, logins, changes, daily counters): read at start, kept up to date
//   --keypad "ID LINE"   a keypad sits on the serial line (Keypad.cs); its "id" reply line, e.g. "KP Keypad 01 1.4.7"
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;

namespace DeraggerDevice
{
	static class Program
	{
		static int Main(string[] args)
		{
			var regs = new Dictionary<int, ushort> { { 54, Firmware("2.7.5") }, { 198, 2 }, { 499, 12345 } };
			var logins = new List<KeyValuePair<ushort, ushort>>();
			string rtu = null, log = null, keypad = null;
			int tcp = 0;
			byte slave = 1;
			try
			{
				for (int i = 0; i < args.Length; i++)
				{
					string value = i + 1 < args.Length ? args[i + 1] : null;
					switch (args[i])
					{
						case "--rtu": rtu = value; break;
						case "--tcp": tcp = int.Parse(value); break;
						case "--slave": slave = byte.Parse(value); break;
						case "--log": log = value; break;
						case "--keypad": keypad = value; break;
						case "--login":
							string[] pair = value.Split(':');
							logins.Add(new KeyValuePair<ushort, ushort>(ushort.Parse(pair[0]), ushort.Parse(pair[1])));
							break;
						case "--fw": regs[54] = Firmware(value); break;
						case "--hw": regs[198] = ushort.Parse(value); break;
						case "--serial": regs[499] = ushort.Parse(value); break;
						case "--device-type": regs[698] = ushort.Parse(value); break;
						case "--site-number": regs[679] = ushort.Parse(value); break;
						case "--asset": regs[696] = ushort.Parse(value); break;
						case "--site-name":
							// Two characters a register, low byte first, 0-terminated, at most 32 characters.
							for (int r = 0; r < 16; r++)
								regs[680 + r] = (ushort)((2 * r < value.Length ? value[2 * r] : 0) | (2 * r + 1 < value.Length ? value[2 * r + 1] : 0) << 8);
							break;
						case "--reg": SetRegister(regs, value); break;
						case "--regs":
							foreach (string line in File.ReadAllLines(value).Select(l => l.Split('#')[0].Trim()).Where(l => l.Length > 0))
								SetRegister(regs, line);
							break;
						default: throw new ArgumentException("unknown option " + args[i]);
					}
					i++;
				}
				if (rtu == null && tcp == 0)
					throw new ArgumentException("give --rtu PATH and/or --tcp PORT");
			}
			catch (Exception ex)
			{
				Console.Error.WriteLine("DeraggerDevice: " + ex.Message + " (see the options at the top of Program.cs)");
				return 2;
			}
			if (logins.Count == 0)
			{
				logins.Add(new KeyValuePair<ushort, ushort>(1, 5));
				logins.Add(new KeyValuePair<ushort, ushort>(32768, 26641));
			}

			var device = new Device(regs, logins, log);
			if (tcp != 0)
				new Thread(() => Links.ServeTcp(device, tcp)) { IsBackground = true }.Start();
			if (rtu != null)
				new Thread(() => Links.ServeRtu(device, rtu, slave, keypad == null ? null : new Keypad(keypad))) { IsBackground = true }.Start();
			Console.WriteLine("DeraggerDevice: slave {0} on {1}{4}, Modbus TCP on {2}, firmware word {3}",
				slave, rtu ?? "-", tcp != 0 ? "127.0.0.1:" + tcp : "-", regs[54], keypad == null ? "" : " behind a keypad (" + keypad + ")");
			while (true)
			{
				Thread.Sleep(2000);
				device.Tick();
			}
		}

		static ushort Firmware(string version)
		{
			int[] v = version.Split('.').Select(int.Parse).ToArray();
			return (ushort)(v[0] << 11 | v[1] << 6 | v[2]);
		}

		static void SetRegister(Dictionary<int, ushort> regs, string assignment)
		{
			string[] f = assignment.Split('=');
			int address = int.Parse(f[0].Trim());
			if (address < 0 || address >= Device.Size)
				throw new ArgumentException("no register " + address);
			if (Device.Locked(address) || (address >= 1799 && address <= 1818))
				throw new ArgumentException("register " + address + " is an application enable or licence register: no option sets it");
			regs[address] = (ushort)int.Parse(f[1].Trim());
		}
	}
}
