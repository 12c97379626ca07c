using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using System.Xml.Serialization;
using DeraggerSoftware.Classes;
using DeraggerSoftware.PDFReports;
using PrinoZa.DeviceUtils;
using Xunit;

namespace DeraggerSoftware.Tests
{
	/// <summary>
	/// Each report is built from a settings (.DRG) file through the report class's own entry, then its
	/// PDF is read back with PdfPig. The reports share SessionData (the test classes run one at a time).
	/// Needs a display (xvfb-run): the report constructors pump Windows messages and the daily-log
	/// report draws its charts on a chart control.
	/// </summary>
	public class PdfReportTests
	{
		static readonly TimeSpan Wait = TimeSpan.FromSeconds(120);

		/// <summary>Reads a settings file as the program opens a DRG: the program's Defaults.DRG with its test
		/// documentation filled in for a site.</summary>
		static DeraggerSettings LoadSettingsFile()
		{
			string dir = AppDomain.CurrentDomain.BaseDirectory;
			while (!File.Exists(Path.Combine(dir, "DeraggerSoftware", "Defaults.DRG")))
			{
				dir = Path.GetDirectoryName(dir);
			}
			XDocument drgXml = XDocument.Load(Path.Combine(dir, "DeraggerSoftware", "Defaults.DRG"));
			XElement documentation = drgXml.Root.Element("DeraggerTestDocumentation");
			documentation.SetElementValue("SerialNumber", "4321");
			documentation.SetElementValue("ProjectName", "Report Test Site");
			documentation.SetElementValue("PumpNumber", "3");
			documentation.SetElementValue("FirmwareVersion", "2.3.0");
			string drg = Path.Combine(Path.GetTempPath(), "PdfReportTests.DRG");
			drgXml.Save(drg);
			using (var stream = File.OpenRead(drg))
			{
				SessionData.DeraggerSetting = (DeraggerSettings)new XmlSerializer(typeof(DeraggerSettings)).Deserialize(stream);
			}
			// The register cache as a read-all of a new device leaves it: every address 0.
			var registers = new Dictionary<ushort, ushort>();
			for (int address = 0; address <= ushort.MaxValue; address++)
			{
				registers[(ushort)address] = 0;
			}
			SessionData.RegisterReadAllCollection = registers;
			// Other test classes may leave a session behind: the reports are made from the file alone.
			SessionData.ConnectionStatus = EnumData.ConnectionStatus.NotConnected;
			SessionData.FirmwareVersion = null;
			SessionData.FirmwareVersionInitialized = false;
			return SessionData.DeraggerSetting;
		}

		static string ReadText(string pdf)
		{
			Assert.True(File.Exists(pdf), "no PDF at " + pdf);
			using (var document = UglyToad.PdfPig.PdfDocument.Open(pdf))
			{
				Assert.True(document.NumberOfPages > 1);
				return string.Join("\n", document.GetPages().Select(p => string.Join(" ", p.GetWords().Select(w => w.Text))));
			}
		}

		/// <summary>Waits until the report is saved: its file is there and its worker has set the creation
		/// event again (the workers hold the event reset while they build a report).</summary>
		static void WaitForReport(string file)
		{
			DateTime end = DateTime.Now + Wait;
			while (!(File.Exists(file) && SessionData.PdfCreationEvent.WaitOne(0)) && DateTime.Now < end)
			{
				System.Windows.Forms.Application.DoEvents();
				Thread.Sleep(50);
			}
		}

		[Fact]
		public void SettingsReportHasCoverSectionsAndTables()
		{
			DeraggerSettings settings = LoadSettingsFile();
			// Every output function on relay 1: the output assignment table runs over a page.
			object outputs = settings.DigitalAssignmentSettings.MappableDigitalOutputAssignment;
			foreach (var association in outputs.GetType().GetProperties().Where(p => p.Name.EndsWith("Association")))
			{
				association.SetValue(outputs, 1);
			}
			settings.MotorProtectionSettings.MotorRatedVoltage.Volts = 415;
			var report = new PdfReport(settings);
			string file;
			Assert.True(report.CreateReport(out file));
			WaitForReport(file);
			string text = ReadText(file);
			Assert.Contains("Settings Report", text);
			Assert.Contains("Report Test Site", text);
			Assert.Contains("1. Site Summary", text);
			Assert.Contains("1.1 Site Details", text);
			Assert.Contains("Property Value", text);
			Assert.Contains("Input/Output Settings", text);
			Assert.Contains("page 2 of", text);
			Assert.Contains("415.0", text);
			// The table after it goes on the table's last page, not over its first.
			using (var document = UglyToad.PdfPig.PdfDocument.Open(file))
			{
				List<string> pages = document.GetPages().Select(p => string.Join(" ", p.GetWords().Select(w => w.Text))).ToList();
				Assert.True(pages.FindIndex(p => p.Contains("Soft Start Output")) > pages.FindIndex(p => p.Contains("Output Assignments")));
			}
		}

		[Fact]
		public void ControlPhilosophyReportHasItsText()
		{
			DeraggerSettings settings = LoadSettingsFile();
			// A Deragger's report, with analogue input 1's first monitor set to "Set clean inhibit" (the screen's code 15) on a rising edge.
			DeviceID device = SessionData.DeviceIdentifier;
			SessionData.DeviceIdentifier = DeviceID.Deragger;
			settings.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor01Function = 15;
			settings.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor01Trigger = 1;
			settings.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor01SetPoint = 2000;
			var report = new PdfControlPhilosophy(settings);
			string file;
			Assert.True(report.CreateReport(out file));
			WaitForReport(file);
			SessionData.DeviceIdentifier = device;
			string text = ReadText(file);
			Assert.Contains("Report Test Site", text);
			Assert.Contains("Cleans will be inhibited when Analogue input 1 monitor 1 rises above 2000", text);
			Assert.Contains("page 2 of", text);
		}

		[Fact]
		public void DynamicSetpointsReportHasItsGraphsAndTables()
		{
			LoadSettingsFile();
			var graphs = new List<string>();
			for (int i = 0; i < 4; i++)
			{
				string jpg = Path.Combine(Path.GetTempPath(), "PdfReportTests" + i + ".jpg");
				using (var bitmap = new Bitmap(400, 300))
				{
					using (Graphics g = Graphics.FromImage(bitmap))
					{
						g.Clear(Color.White);
						g.DrawLine(Pens.Blue, 0, 300, 400, 0);
					}
					bitmap.Save(jpg, ImageFormat.Jpeg);
				}
				graphs.Add(jpg);
			}
			var report = new PdfDynamicSPReport(graphs[0], graphs[1], graphs[2], graphs[3], PdfDynamicSPReport.SetPointsPDFType.Dynamic);
			string file;
			Assert.True(report.CreateReport(out file));
			WaitForReport(file);
			string text = ReadText(file);
			Assert.Contains("Dynamic Setpoints", text);
			Assert.Contains("Report Test Site", text);
		}

		[Fact]
		public void DailyLogReportHasItsChartsAndTables()
		{
			DeraggerSettings settings = LoadSettingsFile();
			var logs = new List<DailyCounterValues>();
			for (int day = 0; day < 14; day++)
			{
				logs.Add(new DailyCounterValues
				{
					Date = DateTime.Today.AddDays(day - 14),
					RunTime = 3600 + 60 * day,
					Current = 10 + day % 3,
					Power = 4500,
					TotalizedOutFlow = 100 + day,
					TotalizedOutFlowWhilstPumpRunning = 90 + day,
					EnergyConsumed = 30 + day,
				});
			}
			string file = SessionData.BuildSiteSpecificFileName("DailyLogs.pdf");
			File.Delete(file);
			var report = new PdfCreateDailyLogReport(logs, settings);
			WaitForReport(file);
			string text = ReadText(file);
			Assert.Contains("Report Test Site", text);
			Assert.Contains("Total Daily Run Time", text);
			Assert.Contains("Total Daily Energy", text);
			// The eight charts, saved 800 x 600 and turned upright on the page.
			using (var document = UglyToad.PdfPig.PdfDocument.Open(file))
			{
				Assert.Equal(8, document.GetPages().SelectMany(p => p.GetImages()).Count(i => i.WidthInSamples == 600 && i.HeightInSamples == 800));
			}
		}
	}
}
