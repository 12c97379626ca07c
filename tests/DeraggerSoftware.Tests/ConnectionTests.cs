using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using DeraggerSoftware.Classes;
using Modbus.Device;
using PrinoZa.Versioning;
using Xunit;
using static DeraggerSoftware.Tests.ScreenTestSupport;

namespace DeraggerSoftware.Tests
{
    /// <summary>
    /// The main window's own comms code (read-all, login, keep-alive read, GP-write) and the screens
    /// that show what it reads against the device stand-in, reached over Modbus TCP as the TCP
    /// Connect dialog leaves it.
    /// </summary>
    public class ConnectionTests
    {
        /// <summary>The device stand-in (stubs/DeraggerDevice) on a free 127.0.0.1 port, Modbus TCP only.</summary>
        private sealed class Device : IDisposable
        {
            private readonly Process process;
            private readonly TcpClient client;

            public Device(string firmware, string options = "")
            {
                TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                int port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
                // Test assembly: tests/DeraggerSoftware.Tests/bin/Debug/net48; the stand-in is built beside it in the solution.
                string exe = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory,
                    "../../../../../stubs/DeraggerDevice/bin/Debug/net48/DeraggerDevice.exe"));
                process = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" --tcp " + port + " --fw " + firmware + " " + options)
                    { UseShellExecute = false, RedirectStandardOutput = true });
                for (int i = 0; client == null; i++)
                {
                    try { client = new TcpClient("127.0.0.1", port); }
                    catch (SocketException) { if (i == 100 || process.HasExited) { Dispose(); throw; } Thread.Sleep(100); }
                }
                // As PCConnectIP leaves the session after its login.
                ModbusIpMaster master = ModbusIpMaster.CreateIp(client);
                master.Transport.ReadTimeout = master.Transport.WriteTimeout = SessionData.CommsReadWriteTimeoutMs;
                SessionData.MBUSMasterDeraggerIP = master;
                SessionData.CommsTransportType = SessionData.ModbusTransportType.ModbusTCP;
                SessionData.LoggedInSlaveID = 1;
                SessionData.LoggedInUserID = 1;
                SessionData.ConnectionStatus = EnumData.ConnectionStatus.ConnectedDefault;
                SessionData.FirmwareVersionInitialized = false;
                SessionData.RegisterReadAllCollection = new Dictionary<ushort, ushort>();
                SessionData.DeraggerCommsManagerBGW = new BackgroundWorker(); // both as the main window's Load leaves them
                SessionData.AutoReadEnabled = true;
                while (SessionData.DeQueueCommsRequest() != null) { }
            }

            public void Dispose()
            {
                SessionData.CommsTransportType = SessionData.ModbusTransportType.None;
                SessionData.ConnectionStatus = EnumData.ConnectionStatus.NotConnected;
                if (client != null) client.Close();
                if (!process.HasExited) process.Kill();
                process.WaitForExit();
            }
        }

        private static object Call(object o, string method, params object[] args)
        {
            return o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, args);
        }

        /// <summary>
        /// Runs the queued requests as the comms worker does: the main window's worker code, then
        /// every completion handler on the shared worker, at most 20. Returns the message boxes they open (answered).
        /// </summary>
        private static List<string> RunQueued(MainForm form)
        {
            Field<System.Windows.Forms.Timer>(form, "DeraggerCommsMessageTimer").Stop(); // this loop stands in for its ticks
            return Answering(() =>
            {
                object request;
                for (int i = 0; i < 20 && (request = SessionData.DeQueueCommsRequest()) != null; i++)
                {
                    DoWorkEventArgs work = new DoWorkEventArgs(request);
                    Call(form, "DeraggerCommsManagerBGW_DoWork", SessionData.DeraggerCommsManagerBGW, work);
                    Call(SessionData.DeraggerCommsManagerBGW, "OnRunWorkerCompleted", new RunWorkerCompletedEventArgs(work.Result, null, false));
                }
            });
        }

        private static bool ReadAll(MainForm form)
        {
            return (bool)Call(form, "ReadAllRegisters", new BackgroundWorker(), 2);
        }

        [Fact]
        public void ReadAllDecodesRegister54AndReadsOnlyTheBlocksOfThatFirmware()
        {
            using (Device device = new Device("2.2.3"))
            using (MainForm form = new MainForm(new string[0]))
            {
                Assert.True(ReadAll(form));

                Assert.Equal(new VersionNumber(2, 2, 3), SessionData.FirmwareVersion);
                Assert.Equal(2 << 11 | 2 << 6 | 3, SessionData.GetRegisterValue(55));
                Assert.Equal(12345, SessionData.GetRegisterValue(500));
                // Mapping configuration from 2.2.3; site details from 2.4.8; 20004 on from 2.6.0.
                Assert.True(SessionData.RegisterReadAllCollection.ContainsKey(2739));
                Assert.False(SessionData.RegisterReadAllCollection.ContainsKey(681));
                Assert.False(SessionData.RegisterReadAllCollection.ContainsKey(20004));
            }
        }

        [Fact]
        public void TestCaseFirmware16_0_12IsReadAs2_7_5()
        {
            using (Device device = new Device("16.0.12"))
            using (MainForm form = new MainForm(new string[0]))
            {
                Assert.True(ReadAll(form));

                Assert.Equal(new VersionNumber(2, 7, 5), SessionData.FirmwareVersion);
                Assert.True(SessionData.RegisterReadAllCollection.ContainsKey(20004));
            }
        }

        [Fact]
        public void OnlyAPairTheDeviceKnowsLogsInAndTheKeepAliveReadFollowsTheLogin()
        {
            using (Device device = new Device("2.7.5"))
            using (MainForm form = new MainForm(new string[0]))
            {
                // The status timer's ReadCurrentLogin reads register 2: 0xFFFF while logged in, else 0.
                object[] args = { new BackgroundWorker(), new ReadCurrentLogin().Register, (ushort)0 };
                SessionData.ConnectionStatus = EnumData.ConnectionStatus.NotConnected;
                // A refused pair leaves the access level as it was (the method reports only the
                // write); the keep-alive read shows the device did not log in.
                Call(form, "LoginToDeragger", new BackgroundWorker(), 2, (ushort)1, (ushort)6);
                Assert.Equal(EnumData.ConnectionStatus.NotConnected, SessionData.ConnectionStatus);
                Assert.True((bool)Call(form, "ReadSingleRegister", args));
                Assert.Equal((ushort)0, args[2]);

                Assert.True((bool)Call(form, "LoginToDeragger", new BackgroundWorker(), 2, (ushort)1, (ushort)5));
                Assert.Equal(EnumData.ConnectionStatus.ConnectedDefault, SessionData.ConnectionStatus);
                Assert.True((bool)Call(form, "ReadSingleRegister", args));
                Assert.Equal(ushort.MaxValue, args[2]);

                Assert.True((bool)Call(form, "LogoutFromDeragger", new BackgroundWorker(), 2));
                Assert.True((bool)Call(form, "ReadSingleRegister", args));
                Assert.Equal((ushort)0, args[2]);
            }
        }

        [Fact]
        public void GeneralPurposeWriteReachesTheDeviceAndReadsBack()
        {
            using (Device device = new Device("2.7.5"))
            using (MainForm form = new MainForm(new string[0]))
            {
                SessionData.DeraggerSetting = new DeraggerSettings();
                TemperatureMonitorSettings settings = SessionData.DeraggerSetting.TemperatureMonitorSettings;
                settings.TemperatureAlarmLoSetPoint = -5;
                settings.TemperatureAlarmHiSetPoint = 80;
                settings.Debounce = 30;
                Assert.True(ReadAll(form));

                Assert.True((bool)Call(form, "WriteSettingsBlock", new BackgroundWorker(), 2,
                    new WriteTemperatureMonitoringSetpoints() { ShowWriteStatusMsgBox = false }));

                Assert.True(ReadAll(form));
                Assert.Equal(65531, SessionData.GetRegisterValue(420));
                Assert.Equal(80, SessionData.GetRegisterValue(421));
                Assert.Equal(30, SessionData.GetRegisterValue(424));
            }
        }

        [Fact]
        public void ProfibusShowsTheDeviceAddressAndAWrittenAddressReadsBack()
        {
            using (Device device = new Device("2.7.5", "--reg 900=10"))
            using (MainForm form = new MainForm(new string[0]))
            {
                SessionData.DeraggerSetting = new DeraggerSettings();
                ProfibusSettings screen = new ProfibusSettings(new Panel());
                RunQueued(form);
                MaskedTextBox address = Field<MaskedTextBox>(screen, "maskedTBAddress");
                Assert.Equal("10", address.Text);

                address.Text = "9";
                SessionData.CurrentControl = screen;
                Call(form, "buttonWrite_Click", null, EventArgs.Empty);
                Call(form, "buttonRead_Click", null, EventArgs.Empty);
                RunQueued(form);
                Assert.Equal(9, SessionData.GetRegisterValue(901));
                screen.Dispose();
            }
        }

        [Fact]
        public void TheLicenceScreenShowsThatTheDeviceRefusedAnAllZeroKey()
        {
            using (Device device = new Device("2.7.5"))
            using (MainForm form = new MainForm(new string[0]))
            {
                SubscriptionLicencing screen = new SubscriptionLicencing(new Panel());
                RunQueued(form); // the slot index, then the slots: the device holds no licence
                Field<MaskedTextBox>(screen, "maskedTextBoxActivationCode").Text = new string('0', 32);
                Call(screen, "buttonNewCode_Click", null, EventArgs.Empty);

                string shown = Assert.Single(RunQueued(form).Where(m => m.Contains("key")));
                Assert.StartsWith("Invalid key", shown);
                Assert.Contains("Register 1800", shown);
                screen.Dispose();
            }
        }

        [Fact]
        public void CurrentTrendingDrawsTheValuesItScansFromTheDevice()
        {
            using (Device device = new Device("2.7.5", "--reg 87=150"))
            using (MainForm form = new MainForm(new string[0]))
            {
                CurrentTrending screen = new CurrentTrending(new Panel());
                SessionData.CurrentControl = screen;
                Call(screen, "button2_Click", null, EventArgs.Empty);
                FastScanRead scan = Assert.IsType<FastScanRead>(SessionData.DeQueueCommsRequest());
                scan.MaxSampleTime = 2; // of 30 s
                SessionData.AddCommsRequest(scan);
                RunQueued(form);

                Series series = Field<Series>(screen, "series1");
                Assert.Equal(2, series.Points.Count); // one a second
                Assert.All(series.Points, p => Assert.Equal(15.0, p.YValues[0]));
                screen.Dispose();
            }
        }

        [Fact]
        public void PowerSuspendEndsTheSession()
        {
            using (MainForm form = new MainForm(new string[0]))
            {
                SessionData.DeraggerCommsManagerBGW = new BackgroundWorker();
                SessionData.ConnectionStatus = EnumData.ConnectionStatus.ConnectedDefault;
                SessionData.CommsTransportType = SessionData.ModbusTransportType.ModbusTCP;
                SessionData.DeraggerMessagesPriority01.Clear();
                SessionData.DeraggerMessagesPriority02.Clear();

                Call(form, "OnPowerModeChanged", null, new Microsoft.Win32.PowerModeChangedEventArgs(Microsoft.Win32.PowerModes.Suspend));

                Assert.Equal(EnumData.ConnectionStatus.NotConnected, SessionData.ConnectionStatus);
                Assert.Equal(SessionData.ModbusTransportType.None, SessionData.CommsTransportType);
                // The disconnect queues a screen refresh, which runs without a connection.
                Assert.IsType<RefreshScreenRequest>(Assert.Single(SessionData.DeraggerMessagesPriority01));
            }
        }
    }
}
