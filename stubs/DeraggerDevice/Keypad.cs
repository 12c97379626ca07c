// Stand-in for the keypad that sits on the serial line between the PC and the deragger controller (option --keypad).
// It answers the keypad's text commands as the program sends them ("\n\n\n\n\n\n<command>\n"), echoing each line
// (newlines as "\r\n"): "id" adds its identity line ("PART NAME [HWREV] MAJOR.MINOR.BUILD"), "gateway" passes the
// line through to the controller (the Modbus stand-in) until the next keypad command, "bootloader" enters the
// keypad's own bootloader. Other commands ("massstorage") are echoed only.
using System;
using System.Collections.Generic;
using System.Text;

namespace DeraggerDevice
{
	public class Keypad
	{
		readonly string _idLine;
		public bool Gateway;
		public readonly Bootloader Boot = new Bootloader("keypad");
		const int BootWindowMs = 15000;             // the program reopens the port 5 s after the command

		public Keypad(string idLine)
		{
			_idLine = idLine;
		}

		/// <summary>Answers the whole command line at the front of input; null while none is whole.</summary>
		public byte[] Serve(List<byte> input)
		{
			int end = input.FindIndex(b => b != '\n');
			end = end < 0 ? -1 : input.IndexOf((byte)'\n', end);
			if (end < 0)
				return null;
			string line = Encoding.ASCII.GetString(input.GetRange(0, end + 1).ToArray());
			input.RemoveRange(0, end + 1);
			string command = line.Trim(), reply = line.Replace("\n", "\r\n");
			Console.WriteLine("{0:HH:mm:ss} keypad: command \"{1}\"", DateTime.Now, command);
			if (command == "id")
				reply += _idLine + "\r\n";
			else if (command == "gateway")
				Gateway = true;
			else if (command == "bootloader")
				Boot.Enter(BootWindowMs);
			return Encoding.ASCII.GetBytes(reply);
		}
	}
}
