using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DeraggerSoftware.Classes;
using DeraggerSoftware.UserControls.Dialogs;
using Xunit;

namespace DeraggerSoftware.Tests
{
    /// <summary>
    /// The advanced settings screens, diagnostics, the event list, the documentation dialogs and the
    /// guided commissioning wizard, each driven through its own load, edit and completion code with the
    /// static SessionData (run under Xvfb). A request's completion is raised on the shared comms worker,
    /// as the worker does, so every handler attached to it (screen, dialog, request) runs.
    /// </summary>
    [Collection("SessionData screens")]
    public class ScreensAdvancedAndDocsTests : IDisposable
    {
        private const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;
        private readonly Form form = new Form();
        private readonly Panel panel = new Panel();
        private readonly string temp = Path.Combine(Path.GetTempPath(), "ScreensAdvancedAndDocsTests");

        public ScreensAdvancedAndDocsTests()
        {
            SessionData.DeraggerSetting = new DeraggerSettings();
            SessionData.DeraggerSetting.DeraggerTestDocumentation.FirmwareVersion = "2.6.0";
            SessionData.DeraggerCommsManagerBGW = new BackgroundWorker();
            SessionData.RegisterReadAllCollection = new Dictionary<ushort, ushort>();
            for (ushort r = 1; r < 3000; r++)
            {
                SessionData.RegisterReadAllCollection[r] = 0;
            }
            SessionData.SuspendCommsRequests = false;
            SessionData.FirmwareVersion = new PrinoZa.Versioning.VersionNumber(2, 6, 0);
            SessionData.ConnectionStatus = EnumData.ConnectionStatus.FileView;
            while (SessionData.DeQueueCommsRequest() != null) { }
            SessionData.MainForm = null; // message boxes then open on the test's thread
            form.Controls.Add(panel);
            Directory.CreateDirectory(temp);
        }

        public void Dispose()
        {
            SessionData.ConnectionStatus = EnumData.ConnectionStatus.FileView;
            while (SessionData.DeQueueCommsRequest() != null) { }
            form.Dispose();
        }

        private static T Field<T>(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, Any);
                if (f != null) return (T)f.GetValue(o);
            }
            return (T)o.GetType().GetProperty(name, Any).GetValue(o);
        }

        private static void Call(object o, string name, params object[] args)
        {
            o.GetType().GetMethod(name, Any).Invoke(o, args);
        }

        /// <summary>As the comms worker ends a request: every handler on the shared worker sees it.</summary>
        private static void Completed(object request)
        {
            typeof(BackgroundWorker).GetMethod("OnRunWorkerCompleted", Any).Invoke(SessionData.DeraggerCommsManagerBGW,
                new object[] { new RunWorkerCompletedEventArgs(request, null, false) });
        }

        private static object WriteValue(GeneralPurposeWrite write, ushort register)
        {
            return write.WriteInfo.Single(w => w.Register == register).Value;
        }

        /// <summary>The first queued request of the type (the queue is emptied).</summary>
        private static T Queued<T>()
        {
            List<object> queued = new List<object>();
            for (object request; (request = SessionData.DeQueueCommsRequest()) != null;) queued.Add(request);
            return Assert.IsAssignableFrom<T>(queued.First(r => r is T));
        }

        private T Show<T>(T screen) where T : Control
        {
            panel.Controls.Add(screen);
            SessionData.CurrentControl = screen;
            form.Show();
            Application.DoEvents();
            return screen;
        }

        /// <summary>
        /// Runs the action while answering what it opens: a file dialog gets the name saveAs, a message
        /// box the answer. Returns the message boxes' texts.
        /// </summary>
        private static List<string> Answering(Action action, string saveAs = null, DialogResult answer = DialogResult.OK)
        {
            List<string> seen = new List<string>();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (f.GetType().FullName == "System.Windows.Forms.CommonDialog+DialogForm")
                    {
                        object dialog = f.GetType().GetField("owner", Any).GetValue(f);
                        seen.Add("file dialog " + f.Text);
                        Field<ComboBox>(dialog, "fileNameComboBox").Text = saveAs;
                        Field<Button>(dialog, "openSaveButton").PerformClick();
                    }
                    else if (f.GetType().Name.Contains("MessageBox"))
                    {
                        seen.Add(f.Text + "|" + string.Join("|", f.GetType().GetFields(Any).Where(x => x.FieldType == typeof(string)).Select(x => x.GetValue(f))));
                        f.DialogResult = answer;
                        f.Close();
                    }
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Dispose(); }
            return seen;
        }

        private static void WaitFor(Func<bool> done)
        {
            for (DateTime end = DateTime.Now.AddSeconds(120); !done() && DateTime.Now < end; Thread.Sleep(50))
            {
                Application.DoEvents();
            }
            Assert.True(done());
        }

        /// <summary>Loads a screen from the register cache through its read's completion, edits the box, and
        /// checks that the screen's write request carries the edit.</summary>
        private void ShowsRegisterAndWritesTheEdit(Control screen, object read, string box, ushort register, ushort raw,
            string shown, string edit, Func<GeneralPurposeWrite> write, object written)
        {
            SessionData.RegisterReadAllCollection[register] = raw;
            Show(screen);
            Completed(read);
            MaskedTextBox field = Field<MaskedTextBox>(screen, box);
            Assert.Equal(shown, field.Text.Trim());
            field.Enabled = true;
            field.Text = edit;
            Assert.Equal(written, WriteValue(write(), register));
        }

        [Fact]
        public void DigitalAssignmentOpensTheScreenForTheFirmwareAndWritesTheEditedInput()
        {
            ExtraSettings menu = Show(new ExtraSettings(panel));
            SessionData.DeraggerSetting.DeraggerTestDocumentation.FirmwareVersion = "2.0.0";
            Call(menu, "buttonDigitalAssignment_Click", null, EventArgs.Empty);
            Assert.IsType<V6DigitalAssignment>(Assert.Single(panel.Controls.Cast<Control>()));

            SessionData.DeraggerSetting.DeraggerTestDocumentation.FirmwareVersion = "2.0.1";
            panel.Controls.Clear();
            menu = Show(new ExtraSettings(panel));
            SessionData.RegisterReadAllCollection[701] = 3;
            Call(menu, "buttonDigitalAssignment_Click", null, EventArgs.Empty);
            MappableInputsOutputs screen = Assert.IsType<MappableInputsOutputs>(Assert.Single(panel.Controls.Cast<Control>()));
            Completed(new ReadDigitalIOAssignment());
            ComboBox input1 = Field<ComboBox>(screen, "comboBoxDI01Assignment");
            Assert.Equal(3, Convert.ToInt32(input1.SelectedValue));
            input1.SelectedValue = 2;
            Assert.Equal(2, Convert.ToInt32(WriteValue(new V6DigitalIOWriteAssignment(), 701)));
        }

        [Fact]
        public void OutputResetTimeIsShownInSecondsAndWrittenInTenths()
        {
            ShowsRegisterAndWritesTheEdit(new IP_OP_SettingsControl(panel, SessionData.InputOutputFunction.Reset, 0, null),
                new ReadInputOutputSettings(), "maskedTextBoxSSRResetTime", 134, 120, "12", "13", () => new WriteInputOutputSettings(), 130);
        }

        [Fact]
        public void CommsSettingsShowAndWriteTheDeviceAddress()
        {
            ShowsRegisterAndWritesTheEdit(new CommunicatonSettings(panel), new ReadDeraggercommsSettings(),
                "maskedTextBoxAddress", 305, 7, "7", "8", () => new WriteDeraggerCommsSettings(), 8);
        }

        [Fact]
        public void TemperatureLowAlarmIsSigned()
        {
            ShowsRegisterAndWritesTheEdit(new TemperatureMonitoring(panel), new ReadTemperatureSettings(),
                "maskedTBAlarmLow", 420, 65531, "-5", "-6", () => new WriteTemperatureMonitoringSetpoints(), (ushort)65530);
        }

        [Fact]
        public void ProfibusShowsAndWritesItsAddress()
        {
            ShowsRegisterAndWritesTheEdit(new ProfibusSettings(panel), new ReadProfibusSettings(),
                "maskedTBAddress", 901, 10, "10", "9", () => new WriteProfibusSettings(), 9);
        }

        [Fact]
        public void ScalingWritesTheSelectedItemWhenTheWorkerPassesSendScalingInfoBack()
        {
            // The first item is the average RMS current (percent): registers 200-203.
            SessionData.RegisterReadAllCollection[203] = 321;
            Scaling screen = Show(new Scaling(panel));
            Completed(new ReadScalingValues());
            MaskedTextBox outMax = Field<MaskedTextBox>(screen, "maskedTextBoxScaleOutMax");
            Assert.Equal("321", outMax.Text.Trim());
            outMax.Text = "322";
            SessionData.ConnectionStatus = EnumData.ConnectionStatus.ConnectedIntegrator; // writes are queued only when connected

            Completed(new SendScalingInfo());
            GeneralPurposeWrite write = Queued<GeneralPurposeWrite>();
            Assert.Equal(322, Convert.ToInt32(WriteValue(write, 203)));
        }

        [Fact]
        public void CurrentTrendingDrawsTheScanInAmps()
        {
            CurrentTrending screen = Show(new CurrentTrending(panel));
            DateTime t = DateTime.Now;
            Completed(new FastScanRead(88, 1000, 30) { Values = new Dictionary<DateTime, ushort> { { t, 150 }, { t.AddSeconds(1), 100 } } });
            System.Windows.Forms.DataVisualization.Charting.Series series = Field<System.Windows.Forms.DataVisualization.Charting.Series>(screen, "series1");
            Assert.Equal(new[] { 15.0, 10.0 }, series.Points.Select(p => p.YValues[0]).ToArray());
        }

        private static ReadDailyCounters DailyCounters()
        {
            ReadDailyCounters read = new ReadDailyCounters(2);
            read.DailyCounterCollection.Add(new DailyCounterValues { Date = new DateTime(2026, 12, 10), RunTime = 200, Current = 5, Power = 2500, TotalizedOutFlow = 10, EnergyConsumed = 7 });
            read.DailyCounterCollection.Add(new DailyCounterValues { Date = new DateTime(2026, 12, 11), RunTime = 400, Current = 6, Power = 2600, TotalizedOutFlow = 11, EnergyConsumed = 8 });
            return read;
        }

        [Fact]
        public void DiagnosticsShowsTheCountersAndSavesTheDailyCountersToCsv()
        {
            SessionData.RegisterReadAllCollection[34] = 17; // starts
            Diagnostics screen = Show(new Diagnostics(panel));
            Completed(new ReadDiagnosticInformation());
            Assert.Equal("17", Field<MaskedTextBox>(screen, "maskedTBStartsCounter").Text);

            Completed(DailyCounters());
            Assert.Equal(2, Field<DataGridView>(screen, "dgvRunTimeAndCurrentLog").Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
            string csv = Path.Combine(temp, "daily.csv");
            File.Delete(csv);
            Assert.Equal(new[] { "file dialog Select a CSV file" }, Answering(() => Call(screen, "buttonSaveCSV_Click", null, EventArgs.Empty), csv));
            string[] lines = File.ReadAllLines(csv);
            Assert.StartsWith("Date,Run Time (s),Average Current (A),Average Power (kW)", lines[0]);
            // newest first, power in kW
            Assert.Equal(new[] { "400,6,2.6", "200,5,2.5" }, lines.Skip(1).Select(l => string.Join(",", l.Split(',').Skip(1).Take(3))).ToArray());
        }

        [Fact]
        public void SixQuickRightClicksOnAColumnHeaderOfferToEraseItsLog()
        {
            SessionData.ConnectionStatus = EnumData.ConnectionStatus.ConnectedIntegrator;
            Diagnostics screen = Show(new Diagnostics(panel));
            Completed(DailyCounters());
            while (SessionData.DeQueueCommsRequest() != null) { }
            DataGridView grid = Field<DataGridView>(screen, "dgvRunTimeAndCurrentLog");
            int column = grid.Columns.Cast<DataGridViewColumn>().First(c => c.Tag is EraseLog && ((EraseLog)c.Tag).LogToErase == EraseLog.LogID.RunTime).Index;
            ContextMenuStrip menu = Field<ContextMenuStrip>(screen, "CMnuStrip");
            for (int click = 1; click <= 6; click++)
            {
                Assert.Null(menu.Tag);
                Call(screen, "dgvRunTimeAndCurrentLog_CellMouseUp", grid,
                    new DataGridViewCellMouseEventArgs(column, -1, 5, 5, new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0)));
            }
            Assert.Same(grid.Columns[column].Tag, menu.Tag);
            menu.Close();

            Assert.Contains(Answering(() => Call(screen, "EraseLog_Click", null, EventArgs.Empty), answer: DialogResult.Yes), t => t.StartsWith("Erasing log"));
            DailyLogsErase erase = Queued<DailyLogsErase>();
            Assert.Equal(EraseLog.LogID.RunTime, erase.LogID);
            // After the erase the screen reads the daily counters again.
            Completed(erase);
            Queued<ReadDailyCounters>();
        }

        [Fact]
        public void EventListShowsTheNewestFirstAndSavesTheStoredEventsToCsv()
        {
            Alarms screen = Show(new Alarms(panel));
            ReadLoggedEventEntries read = new ReadLoggedEventEntries(10);
            read.EventList.Add(new DeraggerEvent(3, "Dry Running Detected Alarm", new DateTime(2025, 12, 10, 20, 53, 20)));
            read.EventList.Add(new DeraggerEvent(0, "System power up event", new DateTime(2026, 12, 14, 23, 0, 0)));
            Completed(read);
            DataGridView grid = Field<DataGridView>(screen, "dgvErrorLog");
            Assert.Equal("System power up event", grid.Rows[0].Cells[1].Value);

            string csv = Path.Combine(temp, "events.csv");
            File.Delete(csv);
            Answering(() => Call(screen, "buttonSaveCSV_Click", null, EventArgs.Empty), csv);
            string[] lines = File.ReadAllLines(csv);
            Assert.Equal("Date,Event", lines[0]);
            Assert.Equal(new[] { "System power up event", "Dry Running Detected Alarm" }, lines.Skip(1).Select(l => l.Split(',')[1]).ToArray());
        }

        [Fact]
        public void GuidedCommissioningSkipsThePagesTheConfigurationExcludes()
        {
            Button back = new Button(), next = new Button(), skip = new Button();
            GuidedCommissioning wizard = new GuidedCommissioning(null, panel, back, next, skip);
            Func<string> page = () => panel.Controls.Cast<Control>().Single().GetType().Name;
            Func<bool, List<string>> walk = lite =>
            {
                wizard.InitialPage();
                GuidedCommissioningHome.IsDeraggerLiteConfiguration = lite;
                List<string> pages = new List<string> { page() };
                while (pages.Last() != "GuidedCommissioningNotesPage" && pages.Count < 30)
                {
                    wizard.NextPage(false);
                    Application.DoEvents();
                    pages.Add(page());
                }
                return pages;
            };
            try
            {
                form.Show();
                Assert.Equal(new[] { "GuidedCommissioningHome", "AdjustAnalogueInput", "AdjustAnalogueInput", "Current", "Voltage", "Frequency",
                    "PhaseProtection", "MappableInputsOutputs", "MappableInputsOutputs", "CTCurrentVoltageChecks", "DryWellProtection", "AntiRagging",
                    "WetWellCleanCycle", "CommunicatonSettings", "TestDocument", "GuidedCommissioningNotesPage" }, walk(false));

                List<string> lite = walk(true);
                Assert.Equal(new[] { "GuidedCommissioningHome", "Current", "Voltage", "Frequency", "PhaseProtection", "MappableInputsOutputs",
                    "MappableInputsOutputs", "CTCurrentVoltageChecks", "AntiRagging", "TestDocument", "GuidedCommissioningNotesPage" }, lite);
                // Back passes over the excluded pages too.
                wizard.PreviousPage();
                wizard.PreviousPage();
                Assert.Equal("AntiRagging", page());
            }
            finally
            {
                GuidedCommissioningHome.IsDeraggerLiteConfiguration = false;
            }
        }
    }
}
