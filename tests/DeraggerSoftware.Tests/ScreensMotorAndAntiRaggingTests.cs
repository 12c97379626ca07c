/*
 * Exercises the current, frequency and phase protection screens, virtual input testing, the
 * applications and motor protection menus, and the anti-ragging screen with its set-point table,
 * auto-configuration and timing tests. Screens load from seeded register values through Complete,
 * are edited through their controls and are checked against a freshly built write request. A local
 * WriteValue and a reflection-based Property helper reach the write entries and the non-public
 * lists of per-row controls. Every anti-ragging test starts the screen the same way, on voltage
 * indexing. The timing tests run each job on a background thread while the test thread pumps
 * messages and answers every queued request in turn through the screen's completion handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DeraggerSoftware.Classes;
using Xunit;
using static DeraggerSoftware.Tests.ScreenTestSupport;

namespace DeraggerSoftware.Tests
{
    /// <summary>
    /// Current, Frequency, phase protection, virtual inputs, the Applications menu and the
    /// anti-ragging set-point table, each driven through the screen's own load, edit and
    /// completion code (run under Xvfb), with the static SessionData of ScreensGTests.
    /// </summary>
    [Collection("SessionData screens")]
    public class ScreensMotorAndAntiRaggingTests : IDisposable
    {
        /// <summary>
        /// Host panel for the screens and menus built in each test; it is freed in Dispose.
        /// </summary>
        private readonly Panel panel = new Panel();

        /// <summary>
        /// Runs before every test, because xUnit creates a new instance for each one.
        /// </summary>
        public ScreensMotorAndAntiRaggingTests()
        {
            StartFileViewSession();
        }

        /// <summary>
        /// Ends the session before freeing the panel the test's screens used.
        /// </summary>
        public void Dispose()
        {
            EndSession();
            panel.Dispose();
        }

        /// <summary>
        /// Reads a non-public instance property by name and casts it to T. A wrong name makes
        /// GetProperty return null, which fails with a NullReferenceException.
        /// </summary>
        private static T Property<T>(object o, string name)
        {
            return (T)o.GetType().GetProperty(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>
        /// Returns the value of the first WriteInfo entry for the register, and First throws if the
        /// write has none. Because it is declared in this class, it takes precedence over any
        /// WriteValue brought in by the using static directive.
        /// </summary>
        private static object WriteValue(GeneralPurposeWrite write, ushort register)
        {
            return write.WriteInfo.First(w => w.Register == register).Value;
        }

        [Fact]
        public void CurrentShowsTheDeviceValuesAndEditsReachItsWrite()
        {
            // Seeds the registers that the read completion below loads into the screen.
            SessionData.RegisterReadAllCollection[140] = 1;   // over current enable
            SessionData.RegisterReadAllCollection[141] = 100; // over current level (% above MRC)
            SessionData.RegisterReadAllCollection[135] = 125; // motor rated current, tenths of an amp
            Current screen = new Current(panel);
            Complete(screen, new ReadMotorProtectionCurrentData());

            Assert.True(Field<CheckBox>(screen, "checkBoxOCEnable").Checked);
            Assert.Equal("12.5", Field<MaskedTextBox>(screen, "maskedTBMotorRatedCurrent").Text);
            // Worked value: a 12.5 A rated current plus 100 % gives 25.0 A. Trim drops any padding
            // around the shown text.
            Assert.Equal("25.0 A", Field<MaskedTextBox>(screen, "maskedTBOCDeviationAsValue").Text.Trim());

            Field<CheckBox>(screen, "checkBoxUCEnable").Checked = true;
            Field<MaskedTextBox>(screen, "maskedTBUCDebounce").Text = "7";
            Field<MaskedTextBox>(screen, "maskedTBMotorRatedCurrent").Text = "20";
            WriteMotorProtectionCurrentData write = new WriteMotorProtectionCurrentData();
            Assert.Equal(true, WriteValue(write, 144));
            Assert.Equal(7, WriteValue(write, 146));
            // "20" amps reaches register 135 as 200 tenths.
            Assert.Equal(200, WriteValue(write, 135));
            screen.Dispose();
        }

        [Fact]
        public void FrequencyShowsTheBandAroundTheRatedFrequencyAndWritesTheEdits()
        {
            SessionData.RegisterReadAllCollection[165] = 1;   // enable
            // 500 tenths shows as 50.0 Hz, and 10 % of that gives the band 45.0 to 55.0. Contains
            // lets other text surround the number in the band boxes.
            SessionData.RegisterReadAllCollection[166] = 500; // rated frequency, tenths of a hertz
            SessionData.RegisterReadAllCollection[167] = 10;  // deviation %
            Frequency screen = new Frequency(panel);
            Complete(screen, new ReadMotorProtectionFrequencyData());

            Assert.True(Field<CheckBox>(screen, "checkBoxFrequencyEnable").Checked);
            Assert.Equal("50.0", Field<MaskedTextBox>(screen, "maskedTBMotorRatedFrequency").Text);
            Assert.Contains("45.0", Field<MaskedTextBox>(screen, "maskedTBFrequencyDeviationLoAsValue").Text);
            Assert.Contains("55.0", Field<MaskedTextBox>(screen, "maskedTBFrequencyDeviationHiAsValue").Text);

            Field<MaskedTextBox>(screen, "maskedTBFrequencyDebounce").Text = "4";
            Field<CheckBox>(screen, "checkBoxFreqOORAutoReset").Checked = true;
            WriteMotorProtectionFrequencyData write = new WriteMotorProtectionFrequencyData();
            // The debounce edit and the auto-reset tick must reach registers 168 and 216.
            Assert.Equal(4, WriteValue(write, 168));
            Assert.Equal(true, WriteValue(write, 216));
            screen.Dispose();
        }

        [Fact]
        public void PhaseProtectionShowsPhaseLossAndImbalanceAndWritesTheEdits()
        {
            // Seeds the phase loss enable and debounce and the imbalance deviation for the load
            // below.
            SessionData.RegisterReadAllCollection[161] = 1;  // phase loss enable
            SessionData.RegisterReadAllCollection[163] = 5;  // phase loss debounce
            SessionData.RegisterReadAllCollection[137] = 15; // current imbalance deviation
            PhaseProtection screen = new PhaseProtection(panel);
            Complete(screen, new ReadMotorProtectionPhaseData());

            Assert.True(Field<CheckBox>(screen, "checkBoxPhaseLossEnable").Checked);
            Assert.Equal("5", Field<MaskedTextBox>(screen, "maskedTBPhaseLossDebounce").Text);
            Assert.Equal("15", Field<MaskedTextBox>(screen, "maskedTBCurrentImbalanceDeviation").Text);

            Field<CheckBox>(screen, "checkBoxCurrentImbalanceEnable").Checked = true;
            Field<MaskedTextBox>(screen, "maskedTBCurrentImbalanceDebounce").Text = "9";
            Field<MaskedTextBox>(screen, "maskedTBPhaseLossDebounce").Text = ""; // cleared to retype: keeps 5
            WriteMotorProtectionPhaseData write = new WriteMotorProtectionPhaseData();
            // Because the box was emptied, the write keeps the earlier 5 in register 163.
            Assert.Equal(5, WriteValue(write, 163));
            Assert.Equal(true, WriteValue(write, 136));
            Assert.Equal(9, WriteValue(write, 138));
            screen.Dispose();
        }

        [Fact]
        public void VirtualInputTestButtonPulsesTheInputWithItsDebounceRegister()
        {
            SessionData.ConnectionStatus = EnumData.ConnectionStatus.ConnectedDefault;
            // The screen is built with auto-read off, and the saved setting is put back right
            // after.
            bool autoRead = SessionData.AutoReadEnabled;
            SessionData.AutoReadEnabled = false;
            VirtualDigitalActionV2 screen = new VirtualDigitalActionV2(panel);
            SessionData.AutoReadEnabled = autoRead;
            DataGridView grid = Field<DataGridView>(screen, "dataGridViewVirtualInputs");
            // The E-Stop row is found through the VirtualInput in its Tag; Single fails if no row,
            // or more than one, has that name.
            DataGridViewRow estop = grid.Rows.Cast<DataGridViewRow>().Single(r => (r.Tag as VirtualInput)?.InputName == "E-Stop triggered");

            // Clicking cell 5 of that row queues a toggle on register 704 with 2311 as its
            // debounce register.
            Call(screen, "dataGridViewVirtualInputs_CellClick", grid, new DataGridViewCellEventArgs(5, estop.Index));
            ToggleVirtualInput toggle = Assert.IsType<ToggleVirtualInput>(SessionData.DeQueueCommsRequest());
            Assert.Equal(704, toggle.Register);
            Assert.Equal(2311, toggle.DebounceRegister);
            screen.Dispose();

            // Before 2.1.6 there are no flow rows; the rows after them still show their settings.
            SessionData.ConnectionStatus = EnumData.ConnectionStatus.FileView;
            SessionData.DeraggerSetting.DeraggerTestDocumentation.FirmwareVersion = "2.1.5";
            // The debounce held in the model for volume control must appear on the "Volume control
            // start" row.
            SessionData.DeraggerSetting.MotorProtectionSettings.VirtualVolumeControl.Debounce = 7;
            screen = new VirtualDigitalActionV2(panel);
            grid = Field<DataGridView>(screen, "dataGridViewVirtualInputs");
            Assert.Equal(7, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Tag as VirtualInput).Single(v => v?.InputName == "Volume control start").Debounce);
            screen.Dispose();
        }

        [Fact]
        public void ApplicationsShowEachAppLockedOrUnlockedFromItsEnableRegister()
        {
            SessionData.ConnectionStatus = EnumData.ConnectionStatus.ConnectedDefault;
            // The anti-ragging enable is 0 and the odour enable is 1, so the two buttons must show
            // different images.
            SessionData.RegisterReadAllCollection[PumpRegisters.MACH_CFG_AR] = 0;
            SessionData.RegisterReadAllCollection[PumpRegisters.MACH_CFG_ODOUR] = 1;
            Applications screen = new Applications(panel);
            Complete(screen, new ReadMainAPPSettings());

            Assert.Equal(1, Field<Button>(screen, "buttonAntiRagging").ImageIndex);   // cross: locked
            Assert.Equal(0, Field<Button>(screen, "buttonOdourControl").ImageIndex);  // tick: enabled
            screen.Dispose();
        }

        [Fact]
        public void ApplicationsReleaseTheButtonsAndCursorWhenTheFirstReadFails()
        {
            SessionData.ConnectionStatus = EnumData.ConnectionStatus.ConnectedDefault;
            // Auto-read is on only while the screen is built, so its first read stays pending with
            // the buttons disabled.
            SessionData.AutoReadEnabled = true;
            Applications screen = new Applications(panel);
            SessionData.AutoReadEnabled = false;
            Assert.False(Field<Button>(screen, "buttonAntiRagging").Enabled);
            Complete(screen, null);   // a failed read completes with no request

            // A failed completion must still re-enable the buttons and put the default cursor
            // back.
            Assert.True(Field<Button>(screen, "buttonAntiRagging").Enabled);
            Assert.Equal(Cursors.Default, screen.Cursor);
            screen.Dispose();
        }

        /// <summary>
        /// Runs the Load handler and then switches to voltage indexing, so every anti-ragging test
        /// starts in the same set-point mode.
        /// </summary>
        private AntiRagging LoadAntiRaggingOnVoltageIndexing()
        {
            AntiRagging screen = new AntiRagging(panel);
            Call(screen, "AntiRagging_Load", null, EventArgs.Empty);
            Call(screen, "SetIndexingVoltage");
            return screen;
        }

        /// <summary>
        /// Fills the new-row boxes with a threshold and its low and high set points, then clicks
        /// Add.
        /// </summary>
        private static void AddRow(AntiRagging screen, string volts, string low, string high)
        {
            Field<MaskedTextBox>(screen, "maskedTextBoxNewThreshold").Text = volts;
            Field<MaskedTextBox>(screen, "maskedTextBoxSPLow").Text = low;
            Field<MaskedTextBox>(screen, "maskedTextBoxSPHigh").Text = high;
            Call(screen, "buttonAdd_Click", null, EventArgs.Empty);
        }

        [Fact]
        public void AntiRaggingSetpointTableAddEditDeleteKeepsTheDrgModelSorted()
        {
            AntiRagging screen = LoadAntiRaggingOnVoltageIndexing();
            DynamicSetPoints model = SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints;

            AddRow(screen, "400", "4.5", "12.5");
            AddRow(screen, "200", "3", "8");      // a lower threshold goes in front
            // Entered volts are stored times ten (200 becomes 2000, 400 becomes 4000) and kept in
            // ascending order whatever the add order. Each current pair follows its row, so 3 A
            // becomes Low 30 on the first row.
            Assert.Equal(new[] { 2000, 4000 }, model.Voltage.Select(u => u.Threshold).ToArray());
            Assert.Equal(30, model.Current[0].Low);
            Assert.Equal(125, model.Current[1].High);

            // edit the second row's high set point and confirm it
            Button edit = Property<List<Button>>(screen, "EditButtons")[1];
            // The edit is routed by the button passed as sender, here the second row's.
            Call(screen, "buttonEdit_Click", edit, EventArgs.Empty);
            Property<List<MaskedTextBox>>(screen, "HighSetPointTextBoxes")[1].Text = "14";
            Call(screen, "buttonConfirm_Click", Property<List<Button>>(screen, "ConfirmButtons")[1], EventArgs.Empty);
            // The confirmed "14" is stored as 140 on the second row.
            Assert.Equal(140, SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.Current[1].High);

            // moving that row onto the other row's threshold is refused and loses no row
            Call(screen, "buttonEdit_Click", Property<List<Button>>(screen, "EditButtons")[1], EventArgs.Empty);
            Property<List<MaskedTextBox>>(screen, "CurrentTextBoxSet")[3].Text = "200";
            // Answering takes the message the refusal shows, so the call does not block.
            Answering(() => Call(screen, "buttonConfirm_Click", Property<List<Button>>(screen, "ConfirmButtons")[1], EventArgs.Empty));
            Assert.Equal(new[] { 2000, 4000 }, SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.Voltage.Select(u => u.Threshold).ToArray());

            // delete the first row: the 400 V row moves up
            Call(screen, "buttonDelete_Click", Property<List<Button>>(screen, "DeleteButtons")[0], EventArgs.Empty);
            // The model is read again from SessionData rather than through the earlier reference.
            model = SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints;
            Assert.Equal(new[] { 4000 }, model.Voltage.Select(u => u.Threshold).ToArray());
            // The 140 high set point moves with the 4000 row into index 0.
            Assert.Equal(140, model.Current[0].High);
            screen.Dispose();
        }

        [Fact]
        public void AntiRaggingWriteSendsTheVoltageTableAndItsCurrentPairs()
        {
            AntiRagging screen = LoadAntiRaggingOnVoltageIndexing();
            // Selecting 1 and then 0 makes the switch to voltage indexing raise
            // SelectedIndexChanged. Assigning the index the box already has would not raise it.
            Field<ComboBox>(screen, "comboBoxDynamicSPType").SelectedIndex = 1;
            Field<ComboBox>(screen, "comboBoxDynamicSPType").SelectedIndex = 0; // voltage indexing
            AddRow(screen, "230", "5", "9.5");

            AntiRaggingAppWriteRequest write = new AntiRaggingAppWriteRequest();
            // With one 230 V row: 2300 goes to register 361 and the next threshold slot, 362,
            // stays 0. The pair 5 and 9.5 A becomes 50 and 95 in registers 321 and 322.
            Assert.Equal(1, WriteValue(write, 320));     // set-point type: voltage
            Assert.Equal(2300, WriteValue(write, 361));  // first voltage threshold
            Assert.Equal(0, WriteValue(write, 362));
            Assert.Equal((ushort)50, WriteValue(write, 321));   // its low current set point
            Assert.Equal((ushort)95, WriteValue(write, 322));   // its high current set point
            screen.Dispose();
        }

        [Fact]
        public void AntiRaggingAutoConfigureAfterAnOfflineLoginRestoresTheCleansItPaused()
        {
            AntiRagging screen = LoadAntiRaggingOnVoltageIndexing();
            // The screen is made the current control on a connected session before the
            // auto-configure click.
            SessionData.CurrentControl = screen;
            SessionData.ConnectionStatus = EnumData.ConnectionStatus.ConnectedDefault;
            SessionData.OfflineLogin = true; // an offline login earlier in the session
            // Sets the non-public enable flag through reflection, so the auto-configure path runs
            // with dynamic set points on.
            screen.GetType().GetProperty("IsDynamicSetpointsEnabled", Any).SetValue(screen, true);
            SessionData.RegisterReadAllCollection[260] = 1; // run-time anti-ragging
            try
            {
                Answering(() => Call(screen, "buttonDynamicSPAutoConfigure_Click", null, EventArgs.Empty));
            }
            finally
            {
                // Cleared in finally so that a failing call cannot leave the offline login set for
                // later tests on the shared SessionData.
                SessionData.OfflineLogin = false;
            }
            List<GeneralPurposeWrite> writes = new List<GeneralPurposeWrite>();
            // Empties the queue, keeping only the general purpose writes and in their queued
            // order.
            for (object r; (r = SessionData.DeQueueCommsRequest()) != null;) if (r is GeneralPurposeWrite) writes.Add((GeneralPurposeWrite)r);
            Assert.Equal(0, WriteValue(writes[0], 260)); // paused while sampling
            Assert.Equal((ushort)1, WriteValue(writes[1], 260)); // put back afterwards
            screen.Dispose();
        }

        [Fact]
        public void AntiRaggingStopTimeTestRefusedForAStartDelayThatIsNoNumberKeepsTheTimingEdits()
        {
            AntiRagging screen = LoadAntiRaggingOnVoltageIndexing();
            SessionData.ConnectionStatus = EnumData.ConnectionStatus.ConnectedDefault;
            // An empty start delay is not a number, so the stop time test must refuse to start.
            Field<MaskedTextBox>(screen, "maskedTBAutoAntiRaggingStartDelay").Text = "";
            Answering(() => Call(screen, "buttonStopTimeStart_Click", null, EventArgs.Empty));
            // After the refusal, edits still reach the model: the "12" typed here becomes
            // ForwardTime 12.
            Field<MaskedTextBox>(screen, "maskedTBAutoForwardTime").Text = "12";
            Assert.Equal(12, SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.ForwardTime);
            screen.Dispose();
        }

        [Fact]
        public void AntiRaggingTimingTestsStoppedBeforeTimingPutTheCleansButtonsAndEditsBackThoughARestoreFails()
        {
            AntiRagging screen = LoadAntiRaggingOnVoltageIndexing();
            SessionData.ConnectionStatus = EnumData.ConnectionStatus.ConnectedDefault;
            SessionData.RegisterReadAllCollection[260] = 1; // run-time anti-ragging
            // Runs the tab's entry step first, as the screen does before any timing job.
            Call(screen, "AutoConfigureTabEnter");
            Field<System.Windows.Forms.Timer>(screen, "timerReadCurrent").Stop(); // no current polls
            // The worker is cancelled before any job runs, so each job sees a pending cancel from
            // its start.
            BackgroundWorker stop = new BackgroundWorker { WorkerSupportsCancellation = true };
            stop.CancelAsync(); // the user stops the test before timing begins
            foreach (string job in new[] { "ConfigureStartupTimingBGW_DoWork", "ConfigureForwardTimingBGW_DoWork", "ConfigureReverseTimingBGW_DoWork", "ConfigureStopTimingBGW_DoWork" })
            {
                // Each job runs on a background thread so this thread can pump messages and answer
                // its requests. Being a background thread, it does not keep the process alive if
                // it hangs.
                System.Threading.Thread test = new System.Threading.Thread(() => Call(screen, job, stop, new DoWorkEventArgs(null))) { IsBackground = true };
                test.Start();
                List<object> sent = new List<object>();
                // Allows up to 10 seconds per job. Each pass runs DoEvents, takes at most one
                // request and hands it back to the completion handler.
                for (DateTime end = DateTime.Now.AddSeconds(10); test.IsAlive && DateTime.Now < end; System.Threading.Thread.Sleep(20))
                {
                    Application.DoEvents();
                    object r = SessionData.DeQueueCommsRequest();
                    if (r == null) continue;
                    sent.Add(r); // buttons off and set-up write, run, stop, restore write (the first one fails), buttons on
                    // Every request comes back as its own result except in the startup job, where
                    // the fifth one (the restore write, sent[4]) completes with a null result, so
                    // that first restore fails.
                    Call(screen, "CommsCompletionHandler", null, new RunWorkerCompletedEventArgs(sent.Count == 5 && job.Contains("Startup") ? null : r, null, false));
                }
                // The job must have ended within the window. The restore write at sent[4] must
                // clear register 307 and put 1 back in 260, and sent[5] must turn the buttons back
                // on.
                Assert.False(test.IsAlive);
                Assert.Equal(0, Convert.ToInt32(WriteValue((GeneralPurposeWrite)sent[4], 307))); // cleans no longer force-inhibited
                Assert.Equal(1, Convert.ToInt32(WriteValue((GeneralPurposeWrite)sent[4], 260)));
                Assert.True(((GlobalButtonsEnable)sent[5]).EnableButtons);
            }
            Call(screen, "DisableTextChangedEventHandlers"); // as the stop time test's start does
            // Completing the stop job as cancelled after the handlers were detached must attach
            // them again, and the forward time edit below shows this.
            Call(screen, "ConfigureStopTimingBGW_RunWorkerCompleted", null, new RunWorkerCompletedEventArgs(null, null, true));
            Field<MaskedTextBox>(screen, "maskedTBAutoForwardTime").Text = "12";
            Assert.Equal(12, SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.ForwardTime);
            screen.Dispose();
        }

        [Fact]
        public void AntiRaggingReloadOfTheTimingModeWritesNothing()
        {
            AntiRagging screen = LoadAntiRaggingOnVoltageIndexing();
            SessionData.ConnectionStatus = EnumData.ConnectionStatus.ConnectedDefault;
            SessionData.RegisterReadAllCollection[708] = 1; // one combined set of timings
            // The timing mode is loaded once as combined and once as separate. The second load
            // must tick the checkbox and queue no write.
            Call(screen, "InitSeparate_HiLo_Timings");
            SessionData.RegisterReadAllCollection[708] = 0; // separate timings, read again
            Call(screen, "InitSeparate_HiLo_Timings");
            Assert.True(Field<CheckBox>(screen, "checkBoxEnableSeperateTimings").Checked);
            Assert.Null(SessionData.DeQueueCommsRequest());
            screen.Dispose();
        }

        [Fact]
        public void MotorProtectionMenuOpensEachProtectionScreen()
        {
            MotorProtection menu = new MotorProtection(panel);
            // Each menu click leaves exactly one control in the panel, so the chosen screen
            // replaces the one shown before.
            Call(menu, "buttonPhaseProtection_Click", null, EventArgs.Empty);
            Assert.IsType<PhaseProtection>(Assert.Single(panel.Controls.Cast<Control>()));
            Call(menu, "buttonFrequency_Click", null, EventArgs.Empty);
            Assert.IsType<Frequency>(Assert.Single(panel.Controls.Cast<Control>()));
            menu.Dispose();
        }
    }
}
