// Stand-in for the deragger controller: its holding-register memory and the behaviours the program relies on
// (login at wire 0/1, clock at 104-107, event/user/change logs and daily counters read through index registers,
// reset via 47, which also opens a window for its bootloader (Bootloader.cs), application enable registers that stay
// locked, a licence key check that refuses every key and a licence table with no licence in it).
// Addresses here are wire addresses (the program's key - 1).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace DeraggerDevice
{
	public class Device
	{
		public const int Size = 20019;             // wire 0..20018 = keys 1..20019
		const int LoginMinutes = 30;
		const int SilentMs = 3000;                 // quiet time after a reset, as a reboot; the bootloader waits as long for an upload

		readonly object _lock = new object();
		readonly ushort[] _mem = new ushort[Size];
		readonly List<KeyValuePair<ushort, ushort>> _logins;
		readonly string _logFile;
		bool _loggedIn;
		DateTime _loginTime;
		long _clockOffset;                          // device seconds - system seconds
		DateTime _silentUntil = DateTime.MinValue;
		public readonly Bootloader Boot;

		// Its own log: entries newest last, and daily counters per date.
		readonly List<Entry> _events = new List<Entry>(), _users = new List<Entry>(), _changes = new List<Entry>();
		readonly SortedDictionary<DateTime, ushort[]> _days = new SortedDictionary<DateTime, ushort[]>();

		struct Entry { public ushort Code; public long Time; }

		// Index register, first register of the entry window, window length (FC16 index <- n-1, then reads step to 0).
		static readonly int[][] Windows = { new[] { 48, 49, 5 }, new[] { 591, 592, 5 }, new[] { 639, 640, 5 },
			new[] { 429, 430, 1 }, new[] { 431, 432, 1 }, new[] { 433, 434, 1 }, new[] { 435, 436, 1 }, new[] { 437, 438, 1 }, new[] { 439, 440, 1 } };
		const int DailyErase = 428, DailyAverage = 449, Reset = 47, Clock = 104, MotorRunning = 2;
		// Licence key (keys 1800-1807), licence slot index (key 1808, slots 0-509) and the slot's licence number (key 1809).
		const int LicenceKey = 1799, LicenceIndex = 1807, LicenceEntry = 1808, LastLicenceSlot = 509;

		// Application enable registers (keys 610-617, 1100-1104): never written.
		internal static bool Locked(int a) { return (a >= 609 && a <= 616) || (a >= 1099 && a <= 1103); }

		// Enable-code logins (the application user IDs 63000-63012) are refused whatever the options say.
		static bool EnableCodeUser(ushort id) { return id >= 63000 && id <= 63012; }

		// Change-log IDs (DecodeConfigurationChange) of the registers whose names match them: key 119 debounce,
		// 120 stop, 121 forward, 122 reverse time, 135 motor rated current.
		static readonly Dictionary<int, int> ChangeIds = new Dictionary<int, int> { { 118, 2 }, { 119, 3 }, { 120, 4 }, { 121, 5 }, { 134, 8 } };

		public Device(IDictionary<int, ushort> initial, List<KeyValuePair<ushort, ushort>> logins, string logFile)
		{
			foreach (var r in initial)
				_mem[r.Key] = r.Value;
			_logins = logins;
			Boot = new Bootloader("device", _mem[198], _mem[499], _mem[54], _mem[698]);   // ID: hardware revision, serial, firmware, device type
			_logFile = logFile;
			if (logFile != null && File.Exists(logFile))
				Load(logFile);
			Add(_events, 0);                        // "System power up event"
			Save();
		}

		long Now { get { return DateTimeOffset.UtcNow.ToUnixTimeSeconds() + _clockOffset; } }

		DateTime Today { get { return DateTimeOffset.FromUnixTimeSeconds(Now).UtcDateTime.Date; } }

		public bool Silent { get { return DateTime.UtcNow < _silentUntil || Boot.Active; } }

		/// <summary>Answers one request PDU (function code + data); null means no answer.</summary>
		public byte[] Process(byte[] pdu)
		{
			lock (_lock)
			{
				if (Silent)
					return null;
				byte fc = pdu[0];
				if (fc != 3 && fc != 16)
					return Error(fc, 1);
				if (pdu.Length < 5)
					return Error(fc, 3);
				int start = pdu[1] << 8 | pdu[2], count = pdu[3] << 8 | pdu[4];
				if (fc == 3)
				{
					if (count < 1 || count > 125)
						return Error(fc, 3);
					if (start + count > Size)
						return Error(fc, 2);
					ushort[] values = Read(start, count);
					byte[] reply = new byte[2 + 2 * count];
					reply[0] = 3;
					reply[1] = (byte)(2 * count);
					for (int i = 0; i < count; i++)
					{
						reply[2 + 2 * i] = (byte)(values[i] >> 8);
						reply[3 + 2 * i] = (byte)values[i];
					}
					return reply;
				}
				if (count < 1 || count > 123 || pdu.Length < 6 || pdu[5] != 2 * count || pdu.Length < 6 + 2 * count)
					return Error(fc, 3);
				if (start + count > Size)
					return Error(fc, 2);
				ushort[] data = new ushort[count];
				for (int i = 0; i < count; i++)
					data[i] = (ushort)(pdu[6 + 2 * i] << 8 | pdu[7 + 2 * i]);
				if (Enumerable.Range(start, count).Any(Locked))
				{
					Console.WriteLine("{0:HH:mm:ss} refused write to {1} (locked licence register)", DateTime.Now, start);
					return Error(fc, 3);
				}
				Write(start, data);
				return new byte[] { 16, pdu[1], pdu[2], pdu[3], pdu[4] };
			}
		}

		static byte[] Error(byte fc, byte code)
		{
			return new byte[] { (byte)(fc | 0x80), code };
		}

		ushort[] Read(int start, int count)
		{
			ushort[] v = new ushort[count];
			Array.Copy(_mem, start, v, 0, count);
			Func<int, bool> has = a => a >= start && a < start + count;
			if (has(1))
				v[1 - start] = LoggedIn ? (ushort)0xFFFF : (ushort)0;
			long now = Now;
			ushort[] clock = { 0, 0, (ushort)(now >> 16), (ushort)now };
			for (int i = 0; i < 4; i++)
				if (has(Clock + i))
					v[Clock + i - start] = clock[i];
			for (int k = 0; k < 6; k++)
				if (has(DailyAverage + k))
					v[DailyAverage + k - start] = _days.Count == 0 ? (ushort)0 : (ushort)_days.Values.Average(d => (double)d[k]);
			// Each read of an entry window shows the entry at its index register, then steps the index one entry newer.
			for (int w = 0; w < Windows.Length; w++)
			{
				int index = Windows[w][0], first = Windows[w][1], length = Windows[w][2];
				if (!has(first))
					continue;
				ushort[] entry = w < 3 ? LogEntry(w, _mem[index]) : new[] { DayValue(w - 3, _mem[index]) };
				for (int i = 0; i < length && has(first + i); i++)
					v[first + i - start] = entry[i];
				_mem[index]--;
			}
			// No slot holds a licence (0xFFFF: empty); after a read of the slot the index moves on to the next
			// slot holding one, which is none, so to the last slot.
			if (has(LicenceEntry))
			{
				v[LicenceEntry - start] = 0xFFFF;
				_mem[LicenceIndex] = LastLicenceSlot;
			}
			return v;
		}

		ushort[] LogEntry(int log, int back)
		{
			List<Entry> list = log == 0 ? _events : log == 1 ? _users : _changes;
			if (back >= list.Count)
				return new ushort[] { 0xFFFF, 0, 0, 0, 0 };
			Entry e = list[list.Count - 1 - back];
			return new ushort[] { e.Code, (ushort)(e.Time >> 48), (ushort)(e.Time >> 32), (ushort)(e.Time >> 16), (ushort)e.Time };
		}

		ushort DayValue(int channel, int back)
		{
			ushort[] day;
			return _days.TryGetValue(Today.AddDays(-back), out day) ? day[channel] : (ushort)0;
		}

		bool LoggedIn
		{
			get
			{
				if (_loggedIn && DateTime.UtcNow - _loginTime > TimeSpan.FromMinutes(LoginMinutes))
				{
					_loggedIn = false;
					Console.WriteLine("{0:HH:mm:ss} login expired", DateTime.Now);
				}
				return _loggedIn;
			}
		}

		void Write(int start, ushort[] data)
		{
			Func<int, bool> has = a => a >= start && a < start + data.Length;
			long clock = Now;
			Array.Copy(data, 0, _mem, start, data.Length);
			Console.WriteLine("{0:HH:mm:ss} write {1} <- [{2}]", DateTime.Now, start, string.Join(", ", data));
			if (has(1))
			{
				ushort id = _mem[0], password = _mem[1];
				_mem[1] = 0;
				_loggedIn = password != 0 && !EnableCodeUser(id) && _logins.Any(l => l.Key == id && l.Value == password);
				if (_loggedIn)
				{
					_loginTime = DateTime.UtcNow;
					Add(_users, id);
				}
				Console.WriteLine("{0:HH:mm:ss} {1} (user {2})", DateTime.Now, password == 0 ? "logout" : _loggedIn ? "login accepted" : "login refused", id);
			}
			if (has(Clock + 2) || has(Clock + 3))
			{
				ushort hi = has(Clock + 2) ? _mem[Clock + 2] : (ushort)(clock >> 16);
				ushort lo = has(Clock + 3) ? _mem[Clock + 3] : (ushort)clock;
				_clockOffset = ((long)hi << 16 | lo) - DateTimeOffset.UtcNow.ToUnixTimeSeconds();
			}
			// Every licence key is refused: the key registers then read non-zero (all zero would mean accepted).
			if (Enumerable.Range(LicenceKey, 8).Any(has))
			{
				for (int i = 0; i < 8; i++)
					_mem[LicenceKey + i] = 0xFFFF;
				Console.WriteLine("{0:HH:mm:ss} licence key refused", DateTime.Now);
			}
			foreach (var c in ChangeIds)
				if (has(c.Key))
					Add(_changes, (ushort)(c.Value << 11 | (_mem[c.Key] & 0x7FF)));
			if (has(DailyErase))
				foreach (ushort[] day in _days.Values)
					for (int k = 0; k < 6; k++)
						if ((_mem[DailyErase] & (1 << k)) != 0)
							day[k] = 0;
			if (has(Reset) && _mem[Reset] == 1)
			{
				_mem[Reset] = 0;
				_loggedIn = false;
				Add(_events, 1);                    // "System reset event"
				_silentUntil = DateTime.UtcNow.AddMilliseconds(SilentMs);
				Boot.Enter(SilentMs);
				Console.WriteLine("{0:HH:mm:ss} reset: silent for {1} ms", DateTime.Now, SilentMs);
			}
			Save();
		}

		/// <summary>Every 2 s: the run-time counter of the day counts while the motor-running register is set.</summary>
		public void Tick()
		{
			lock (_lock)
			{
				if (_mem[MotorRunning] == 0)
					return;
				ushort[] day;
				if (!_days.TryGetValue(Today, out day))
					_days[Today] = day = new ushort[6];
				day[0]++;
				if (day[0] % 30 == 0)
					Save();
			}
		}

		void Add(List<Entry> log, ushort code)
		{
			log.Add(new Entry { Code = code, Time = Now });
		}

		// Log file lines: "event|user|change CODE UNIXTIME" and "day YYYY-MM-DD RUN CURRENT POWER OUTFLOW ENERGY RUNOUTFLOW".
		void Load(string file)
		{
			foreach (string line in File.ReadAllLines(file))
			{
				string[] f = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
				if (f.Length == 0 || f[0].StartsWith("#"))
					continue;
				if (f[0] == "day")
					_days[DateTime.ParseExact(f[1], "yyyy-MM-dd", CultureInfo.InvariantCulture)] = f.Skip(2).Take(6).Select(ushort.Parse).Concat(new ushort[6]).Take(6).ToArray();
				else
					(f[0] == "event" ? _events : f[0] == "user" ? _users : _changes).Add(new Entry { Code = ushort.Parse(f[1]), Time = long.Parse(f[2]) });
			}
		}

		void Save()
		{
			if (_logFile == null)
				return;
			var lines = new List<string>();
			foreach (var log in new[] { Tuple.Create("event", _events), Tuple.Create("user", _users), Tuple.Create("change", _changes) })
				lines.AddRange(log.Item2.Select(e => log.Item1 + " " + e.Code + " " + e.Time));
			lines.AddRange(_days.Select(d => "day " + d.Key.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + " " + string.Join(" ", d.Value)));
			File.WriteAllLines(_logFile, lines);
		}
	}
}
