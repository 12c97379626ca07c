/*
 * Holds MainForm's shared static settings and lookup tables: comms retry and timeout values, the
 * text of the reset prompt, a table of minimum config tool versions keyed by firmware file
 * version, and a table that turns numeric device event codes into display text. It also declares
 * delegate types for UI updates. In each one, the target control comes first and the value to
 * apply comes second. All the fields are static, so their initializers run once, before the type
 * is first used, and every MainForm instance shares the same values.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Management;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using DeraggerSoftware.Classes;
using DeraggerSoftware.UIControls;
using Modbus;
using Modbus.Device;
using Modbus.Utility;

namespace DeraggerSoftware
{
	public partial class MainForm : Form
	{
		/// <summary>
		/// Static, so every MainForm instance shares this single count of 2 comms retries.
		/// </summary>
		private static int MAX_COMMS_RETRIES = 2;

		/// <summary>
		/// This string is used as a Key to the Config Tool minimum version dictionary
		/// </summary>
		private static String THIS_VERSION = "This Version";

		/// <summary>
		/// Built once from three parts with two line breaks between them, so the reset question
		/// sits in its own paragraph below the explanation. The wording asks for a Yes or No
		/// answer.
		/// </summary>
		private static string REGISTER_WRITE_RESET_MSG = "At least one of the configuration parameters written requires a device reset to take effect." +
														 Environment.NewLine + Environment.NewLine + 
														 "Click Yes to Reset the device now.";

		/// <summary>
		/// The value is in milliseconds, so 600 means 0.6 s for each timed comms operation that
		/// uses it.
		/// </summary>
		private static int DEFAULT_COMMS_TIMEOUT_MS = 600; // Timeout value when THIS version of the config tool or newer is connected to the deragger

		/// <summary>
		/// Dictionary indicating the minimum config tool version required to
		/// support a file version. The Config Tool checks against this 
		/// dictionary to determine what version of Firmware Config File 
		/// it is compatible with
		/// </summary>
		private static SortedDictionary<VersionNumber, String> RequiredConfigToolVersion = new SortedDictionary<VersionNumber, String>()
		{
			{ new VersionNumber(1,6,1), THIS_VERSION },   // First version of the config tool that can deal with Firmware File 1.6 or later, as well as all later firmware
			{ new VersionNumber(1,4,0), "V1_7_5_DeraggerSoftware.exe" },
		};

		/// <summary>
		/// Codes fall into bands by their top bits, matching the string groups: 0x0xxx power and
		/// reset events, 0x2xxx clean events, 0x4xxx alarms, 0x8xxx trips, and 0xFFFF as a separate
		/// entry. A code that is not listed, such as 0x4001, has no entry: the indexer would throw
		/// KeyNotFoundException, while TryGetValue returns false. The initializer calls Add, so a
		/// repeated key would throw while the type initializes.
		/// </summary>
		private static Dictionary<int, String> ErrorMessages = new Dictionary<int, string>()
			{
				{ 0x0000, "System power up event" },
				{ 0x0001, "System reset event" },

				{ 0x2000, "Clean cycle event" },
				{ 0x201A, "Timed clean cycle event" },

				//ALARMS
				{ 0x4000, "Too many clean attempts alarm" },
				{ 0x4002, "Current imbalance alarm" },
				{ 0x4004, "Frequency OOR alarm" },
				{ 0x4006, "External alarm triggered" },
				{ 0x4009, "Over current alarm" },
				{ 0x400B, "Over voltage alarm" },
				{ 0x400C, "Phase loss alarm" },
				{ 0x400E, "Under current alarm" },
				{ 0x400F, "Under voltage alarm" },
				{ 0x4010, "Analogue Input 1 - 1 alarm" },
				{ 0x4011, "Analogue Input 1 - 2 alarm" },
				{ 0x4012, "Analogue Input 1 - 3 alarm" },
				{ 0x4013, "Analogue Input 1 - 4 alarm" },
				{ 0x4014, "Analogue Input 1 - 5 alarm" },
				{ 0x4015, "Analogue Input 2 - 1 alarm" },
				{ 0x4016, "Analogue Input 2 - 2 alarm" },
				{ 0x4017, "Analogue Input 2 - 3 alarm" },
				{ 0x4018, "Analogue Input 2 - 4 alarm" },
				{ 0x4019, "Analogue Input 2-  5 alarm" },
				{ 0x401B, "Temperature alarm" },
		
				// TRIPS
				{ 0x8000, "Too many clean attempts trip" },
				{ 0x8002, "Current imbalance trip" },
				{ 0x8003, "Dry well trip" },
				{ 0x8004, "Frequency OOR trip" },
				{ 0x8005, "Hardware error" },
				{ 0x8006, "Digital input trip" },
				{ 0x8007, "Virtual input trip" },
				{ 0x8008, "Modbus timeout" },
				{ 0x8009, "Over current trip" },
				{ 0x800A, "Overload trip" },
				{ 0x800B, "Over voltage trip" },
				{ 0x800C, "Phase loss trip" },
				{ 0x800D, "Software error trip" },
				{ 0x800E, "Under current trip" },
				{ 0x800F, "Under voltage trip" },
				{ 0x8010, "Analogue Input 1 - 1 trip" },
				{ 0x8011, "Analogue Input 1 - 2 trip" },
				{ 0x8012, "Analogue Input 1 - 3 trip" },
				{ 0x8013, "Analogue Input 1 - 4 trip" },
				{ 0x8014, "Analogue Input 1 - 5 trip" },
				{ 0x8015, "Analogue Input 2 - 1 trip" },
				{ 0x8016, "Analogue Input 2 - 2 trip" },
				{ 0x8017, "Analogue Input 2 - 3 trip" },
				{ 0x8018, "Analogue Input 2 - 4 trip" },
				{ 0x8019, "Analogue Input 2 - 5 trip" },
				{ 0x801C, "Temperature trip" },
		
				// OTHER FAULT
				{ 0xFFFF, "Empty" },
			};

		/// <summary>
		/// Static, so one log file path is shared by all instances. It starts as an empty string
		/// rather than null.
		/// </summary>
		private static String myLogFile = String.Empty;

		#region Delegates
		/// <summary>
		/// Each delegate takes the control to change first and the new value second, so one handler
		/// method can serve any control of that kind.
		/// </summary>
		delegate void EnableToolStripMenuItemDelegate(MenuStrip strip, ToolStripMenuItem item, bool bEnable);
		delegate void SetLabelDelegate(Label label, string text);
		delegate void SetProgressBarDelegate(ProgressBar pb, int value);
		delegate void UpdateMaskedTextBoxDelegate(MaskedTextBox tb, string sText);
		delegate void ButtonEnableDelegate(Button button, bool enable);
		#endregion
	}
}
