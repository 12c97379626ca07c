/*
 * Tests drive each application screen of the program against the static SessionData, with no
 * device attached. Most tests seed raw register values, build a screen on the shared panel, and
 * finish its read through Complete; they then check the displayed text, edit a control, and read
 * the edited register back from a newly built write request through WriteValue. Because every
 * screen reads and writes the same static state, the class joins an xUnit collection, whose tests
 * never run in parallel with each other. xUnit builds a new instance for each test, so the
 * constructor starts a fresh file-view session and Dispose ends it afterwards.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DeraggerSoftware.Classes;
using DeraggerSoftware.UserControls.Dialogs;
using Xunit;
using static DeraggerSoftware.Tests.ScreenTestSupport;

namespace DeraggerSoftware.Tests
{
    /// <summary>
    /// The application screens (wet well, dry well, volume, odour, selective set-points, periodic
    /// flush, calendar events, flow with its tanks, analogue set-points, licence keys), each driven
    /// through its own load, edit and completion code with the static SessionData (run under Xvfb).
    /// </summary>
    [Collection("SessionData screens")]
    public class ScreensApplicationsTests : IDisposable
    {
        /// <summary>
        /// Host window, created anew for each test; Show displays it so that screens added to the
        /// panel get created and loaded.
        /// </summary>
        private readonly Form form = new Form();
        /// <summary>
        /// Parent passed to every screen constructor, and the container Show adds screens to.
        /// </summary>
        private readonly Panel panel = new Panel();

        public ScreensApplicationsTests()
        {
            StartFileViewSession();
            // The panel joins the form once here, so Show only has to add the screen and show the
            // form.
            form.Controls.Add(panel);
        }

        public void Dispose()
        {
            // Ends the session started in the constructor, before the next test in the collection
            // starts its own.
            EndSession();
            form.Dispose();
        }

        /// <summary>Shows the screen on the test form, so its Load handler runs as it does in the program.</summary>
        private T Show<T>(T screen) where T : Control
        {
            panel.Controls.Add(screen);
            form.Show();
            // Processing pending window messages lets the Load event finish before the test
            // inspects the screen.
            Application.DoEvents();
            return screen;
        }

        [Fact]
        public void WetWellCleanCycleShowsTheDeviceValuesAndEditsReachItsWrite()
        {
            SessionData.RegisterReadAllCollection[126] = 30; // run on time
            SessionData.RegisterReadAllCollection[125] = 12; // hours between cleans
            SessionData.RegisterReadAllCollection[261] = 1;  // enable
            WetWellCleanCycle screen = new WetWellCleanCycle(panel);
            Complete(screen, new ReadWWCleanCycleAPPSettings());
            Assert.Equal("30", Field<MaskedTextBox>(screen, "maskedTBRunOnTime").Text);
            Assert.True(Field<CheckBox>(screen, "checkBoxWWCleanEnable").Checked);

            Field<MaskedTextBox>(screen, "maskedTBRunPeriodH").Text = "48";
            // A write request built after the edit carries the typed 48 for register 125, while
            // register 126 still holds the 30 loaded from the device values.
            Assert.Equal(48, WriteValue(new WetWellAppWriteRequest(), 125));
            Assert.Equal(30, WriteValue(new WetWellAppWriteRequest(), 126));
            screen.Dispose();
        }

        [Fact]
        public void DryWellProtectionKeepsTheCurrentSetPointInTenthsOfAnAmp()
        {
            SessionData.RegisterReadAllCollection[130] = 125;
            SessionData.RegisterReadAllCollection[264] = 1;
            DryWellProtection screen = new DryWellProtection(panel);
            Complete(screen, new ReadDryWellProtectionAPPSettings());
            // Register 130 holds tenths of an amp, so the seeded 125 shows as 12.5.
            Assert.Equal(12.5m, decimal.Parse(Field<MaskedTextBox>(screen, "maskedTBCurrentSetPoint").Text));

            Field<MaskedTextBox>(screen, "maskedTBCurrentSetPoint").Text = "20.5";
            Field<CheckBox>(screen, "checkBoxDryWellProtectionEnable").Checked = false;
            DryWellProtectionAppWriteRequest write = new DryWellProtectionAppWriteRequest();
            // The typed 20.5 goes back out as 205 tenths, and the cleared check box makes register
            // 264 false.
            Assert.Equal(205, WriteValue(write, 130));
            Assert.Equal(false, WriteValue(write, 264));
            screen.Dispose();
        }

        [Fact]
        public void VolumeControlLoadsRegisters129And263AndWritesTheRunTime()
        {
            SessionData.RegisterReadAllCollection[129] = 90;
            SessionData.RegisterReadAllCollection[263] = 1;
            VolumeControl screen = new VolumeControl(panel);
            Complete(screen, new ReadVolumeControlSettings());
            Assert.Equal("90", Field<MaskedTextBox>(screen, "maskedTBRunTime").Text);
            Assert.True(Field<CheckBox>(screen, "checkBoxVolumeControlEnable").Checked);

            Field<MaskedTextBox>(screen, "maskedTBRunTime").Text = "120";
            // Only the run-time box was edited, and register 129 follows it from 90 to 120.
            Assert.Equal(120, WriteValue(new VolumeControlAppWriteRequest(), 129));
            screen.Dispose();
        }

        [Fact]
        public void OdourControlSplitsTheIdleMinutesIntoDaysHoursAndMinutes()
        {
            // 2000 minutes is 1440 (one day) plus 540 (nine hours) plus 20 minutes.
            SessionData.RegisterReadAllCollection[127] = 2000; // 1 d 9 h 20 min
            OdourControl screen = new OdourControl(panel);
            Complete(screen, new ReadOdourAPPSettings());
            Assert.Equal("1", Field<MaskedTextBox>(screen, "maskedTBNonRunTimeDD").Text);
            Assert.Equal("9", Field<MaskedTextBox>(screen, "maskedTBNonRunTimeHH").Text);
            Assert.Equal("20", Field<MaskedTextBox>(screen, "maskedTBNonRunTimeMM").Text);

            Field<MaskedTextBox>(screen, "maskedTBNonRunTimeHH").Text = "10";
            Field<ComboBox>(screen, "comboBoxOdourMode").SelectedIndex = 1;
            // With hours changed from 9 to 10 the total becomes 1440 + 600 + 20 = 2060, and combo
            // index 1 is stored as the mode value 1.
            Assert.Equal(2060, WriteValue(new OdourAppWriteRequest(), 127));
            Assert.Equal(1, SessionData.DeraggerSetting.ApplicationsSettings.OdourControl.Mode);
            Field<MaskedTextBox>(screen, "maskedTBNonRunTimeMM").Text = ""; // a cleared box keeps the idle time
            Assert.Equal(2060, WriteValue(new OdourAppWriteRequest(), 127));
            screen.Dispose();
        }

        [Fact]
        public void OdourControlBefore222KeepsTheIdleTimeInSeconds()
        {
            // Setting an older firmware version switches the screen to treating register 127 as
            // seconds, with the days box hidden.
            SessionData.DeraggerSetting.DeraggerTestDocumentation.FirmwareVersion = "2.1.0"; // the file's firmware
            SessionData.RegisterReadAllCollection[127] = 4000; // 1 h 6 min 40 s
            OdourControl screen = new OdourControl(panel);
            Complete(screen, new ReadOdourAPPSettings());
            Assert.False(Field<MaskedTextBox>(screen, "maskedTBNonRunTimeDD").Visible);
            Assert.Equal("6", Field<MaskedTextBox>(screen, "maskedTBNonRunTimeMM").Text);

            Field<MaskedTextBox>(screen, "maskedTBNonRunTimeMM").Text = "30";
            // 4000 seconds is one hour (3600) plus 6 minutes and 40 seconds; with the minutes set
            // to 30 the register gets 3600 + 1800 = 5400, so the 40 seconds are not carried over.
            Assert.Equal(5400, WriteValue(new OdourAppWriteRequest(), 127));
            screen.Dispose();
        }

        [Theory]
        [InlineData(typeof(OdourControl), "groupBoxOdourControl")]
        [InlineData(typeof(WetWellCleanCycle), "groupBoxWetWellClean")]
        [InlineData(typeof(DryWellProtection), "groupBoxDryWellProtection")]
        [InlineData(typeof(VolumeControl), "groupBoxVolumeControl")]
        [InlineData(typeof(PeriodicFlush), "groupBoxPeriodicFlush")]
        [InlineData(typeof(TimedEvents), "tableLayoutPanelTimedEvents")]
        [InlineData(typeof(Analogues), "tabAnalogues")]
        public void ApplicationScreensCanBeEditedAfterTheirFirstReadFails(Type type, string disabled)
        {
            // A connected state with auto-read on at construction puts each screen into its
            // waiting-for-read state, in which the named container starts disabled.
            SessionData.ConnectionStatus = EnumData.ConnectionStatus.ConnectedDefault;
            SessionData.AutoReadEnabled = true;
            // The panel is passed as the screen's single constructor argument.
            Control screen = (Control)Activator.CreateInstance(type, panel);
            if (screen is Analogues) Call(screen, "comboBGW_ProgressChanged", null, new ProgressChangedEventArgs(1, null)); // its load step
            SessionData.AutoReadEnabled = false;
            Control group = Field<Control>(screen, disabled);
            // Before the read completes, the container must still be disabled.
            Assert.False(group.Enabled);

            Complete(screen, null); // the failed read: the worker disconnects and returns no result
            // Even with no read result, the container is enabled again and the wait cursor is
            // cleared.
            Assert.True(group.Enabled);
            Assert.Equal(Cursors.Default, screen.Cursor);
            screen.Dispose();
        }

        [Fact]
        public void SelectiveSetpointsWritesTheEditedHighSetPointInTenths()
        {
            SessionData.RegisterReadAllCollection[293] = 150;
            SessionData.RegisterReadAllCollection[292] = 80;
            SessionData.RegisterReadAllCollection[266] = 1;
            SelectiveSetpoints screen = new SelectiveSetpoints(panel);
            Complete(screen, new ReadSelectiveSetPointAPPSettings());
            // Register 292 holds tenths, so the seeded 80 shows as 8.
            Assert.Equal(8m, decimal.Parse(Field<MaskedTextBox>(screen, "MaskedTBSetPointLo").Text));

            Field<MaskedTextBox>(screen, "MaskedTBSelectiveSetPointHi").Text = "17.5";
            SelectiveSetpointsWriteRequest write = new SelectiveSetpointsWriteRequest();
            // The edited 17.5 becomes 175 for register 293; the low set-point 80 and the enable
            // flag from register 266 pass through unchanged.
            Assert.Equal(175, WriteValue(write, 293));
            Assert.Equal(80, WriteValue(write, 292));
            Assert.Equal(true, WriteValue(write, 266));
            screen.Dispose();
        }

        [Fact]
        public void PeriodicFlushLoadsRegisters747And746AndWritesTheRunTime()
        {
            SessionData.RegisterReadAllCollection[747] = 600;
            SessionData.RegisterReadAllCollection[746] = 1;
            PeriodicFlush screen = new PeriodicFlush(panel);
            Complete(screen, new ReadPeriodicFlushAPPSettings());
            Assert.Equal("600", Field<MaskedTextBox>(screen, "maskedTBRunOnTime").Text);

            Field<MaskedTextBox>(screen, "maskedTBRunOnTime").Text = "900";
            PeriodicFlushAppWriteRequest write = new PeriodicFlushAppWriteRequest();
            // The run time goes out as the typed 900, and register 746 keeps the loaded enable as
            // true.
            Assert.Equal(900, WriteValue(write, 747));
            Assert.Equal(true, WriteValue(write, 746));
            screen.Dispose();
        }

        [Fact]
        public void TimedEventsShowsTheFileEventsAndStoresAnEditedRow()
        {
            TimedEventSettings settings = SessionData.DeraggerSetting.ApplicationsSettings.TimedEventSettings;
            // Sixteen zeroed event rows are added before the screen loads, so every grid row has a
            // definition behind it.
            for (int i = 0; i < 16; i++)
            {
                settings.TimedEvents.Add(new TimedEventDefinition(i, 0, 0));
            }
            settings.TimedEvents[1] = new TimedEventDefinition(1, 3, 3750); // clean, Wednesday 14:30
            settings.TimedEventsUserEnable = 1;
            TimedEvents screen = Show(new TimedEvents(panel));
            DataGridView grid = Field<DataGridView>(screen, "dataGridViewTimedEvents");
            Assert.Equal(3, grid.Rows[1].Cells["EventType"].Value);
            // The time 3750 minutes splits into 2 × 1440 = 2880 for the day column, 14 × 60 = 840
            // for the hour and 30 for the minutes; each column holds its part in minutes.
            Assert.Equal(2880, grid.Rows[1].Cells["DayOfWeek"].Value);
            Assert.Equal(840, grid.Rows[1].Cells["HourOfDay"].Value);
            Assert.Equal(30, grid.Rows[1].Cells["MinOfDay"].Value);

            // A pick sets the cell to the item's ValueMember value (as here); Mono drops picks (README).
            grid.CurrentCell = grid.Rows[4].Cells["EventType"];
            grid.Rows[4].Cells["HourOfDay"].Value = 60;  // 01:00
            grid.Rows[4].Cells["EventType"].Value = 1;   // start
            // Row 4 had day 0 and minute 0, so the stored event time is just the hour cell's 60
            // minutes.
            Assert.Equal(60, settings.TimedEvents[4].EventTime);
            WriteTimedEventSettings write = new WriteTimedEventSettings();
            // The write request reports the edited row's event type under register 868 and its
            // 60-minute time under register 869.
            Assert.Equal(1, Convert.ToInt32(WriteValue(write, 868)));
            Assert.Equal(60, Convert.ToInt32(WriteValue(write, 869)));
        }

        [Fact]
        public void FlowApplicationsOffersTheLevelSensorAndItsTankShapes()
        {
            SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Mode = 2; // level meter
            FlowApplications screen = Show(new FlowApplications(panel));
            // Input 2 mode 2 loads as the Level Sensor assignment, and the screen then includes
            // the derived-flow tab.
            Assert.Equal("Level Sensor", Field<ComboBox>(screen, "comboBoxAnaIP2Assignment").Text);
            Assert.Contains(Field<TabPage>(screen, "tabPageDerivedFlow"), Field<TabControl>(screen, "tabFlowApps").TabPages.Cast<TabPage>());

            Field<ComboBox>(screen, "comboBoxTankShape").SelectedIndex = 1;
            // Tank-shape index 1 puts a CuboidTank control into the configuration panel and sets
            // register 755 to 1.
            Assert.IsType<CuboidTank>(Field<Panel>(screen, "panelTankConfiguration").Controls[0]);
            Assert.Equal(1, WriteValue(new WritePumpEfficiencyParameters(), 755));
        }

        [Fact]
        public void FlowApplicationsInputsNeverShareAnAssignment()
        {
            FlowApplications screen = Show(new FlowApplications(panel));
            ComboBox input1 = Field<ComboBox>(screen, "comboBoxAnaIP1Assignment");
            ComboBox input2 = Field<ComboBox>(screen, "comboBoxAnaIP2Assignment");
            input2.SelectedIndex = 1; // flow meter (out)
            // Input 2 already holds index 1, so choosing the same entry on input 1 resets input 2
            // to index 0.
            input1.SelectedIndex = 1;
            Assert.Equal(0, input2.SelectedIndex);
            // Index 1 on input 1 is stored as mode 4, and input 2's reset is stored as mode 0.
            Assert.Equal(4, SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Mode);
            Assert.Equal(0, SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Mode);
        }

        [Fact]
        public void ConeTankDimensionsReachThePumpEfficiencyWrite()
        {
            CylinderWithConeTank tank = new CylinderWithConeTank(panel);
            Field<MaskedTextBox>(tank, "maskedTextBoxCylinderDiameter").Text = "250";
            // The cone tank's diameter box feeds register 761 of the pump-efficiency write without
            // any flow screen being shown.
            Assert.Equal(250, Convert.ToInt32(WriteValue(new WritePumpEfficiencyParameters(), 761)));
            tank.Dispose();
        }

        [Fact]
        public void AnaloguesPacksTriggerAndActionIntoOneRegister()
        {
            Analogues screen = new Analogues(panel);
            // These two handler calls replay the screen's load worker: a progress step, then
            // completion with no result, no error and no cancellation.
            Call(screen, "comboBGW_ProgressChanged", null, new ProgressChangedEventArgs(1, null));
            Call(screen, "comboBGW_RunWorkerCompleted", null, new RunWorkerCompletedEventArgs(null, null, false));
            Field<MaskedTextBox>(screen, "maskedTBAN01Threshold01").Text = "1000";
            Field<ComboBox>(screen, "cboTriggerAN0101").SelectedIndex = 1; // rising
            AnalogueInputSetPtsWriteRequest write = new AnalogueInputSetPtsWriteRequest();
            Assert.Equal(1000, WriteValue(write, 170));
            // Trigger index 1 sits in the high byte (1 << 8 = 0x100), with the action in the low
            // byte left at 0.
            Assert.Equal(0x100, Convert.ToInt32(WriteValue(write, 171)));
            screen.Dispose();
        }

        [Fact]
        public void AnaloguesKeepsTheLastValidScalingWhenABoxIsCleared()
        {
            Analogues screen = new Analogues(panel);
            MaskedTextBox inMin = Field<MaskedTextBox>(screen, "maskedTBAN02ScaleInMin");
            inMin.Text = "819";
            inMin.Text = ""; // cleared to type anew
            // Clearing the box does not reset the stored scale, so the last valid 819 stays.
            Assert.Equal(819, SessionData.DeraggerSetting.ScalingSettings.AnalogueInput02.InMin);
            screen.Dispose();
        }

        [Fact]
        public void TimedLicenceSlotsListTheAppAndItsDaysLeft()
        {
            SessionData.ConnectionStatus = EnumData.ConnectionStatus.ConnectedDefault;
            using (EnableTimedLicence dialog = new EnableTimedLicence())
            {
                Call(dialog, "EnableTimedLicence_Load", null, EventArgs.Empty);
                // now is ten days of seconds (10 × 86400) after start.
                long start = 1600000000, now = start + 10 * 86400;
                // Ten slot registers starting at 1809: the first carries 7, and the start and now
                // times are each split into a high 16-bit word (value >> 16) and a low word (the
                // ushort cast).
                ushort[] slot = { 7, (ushort)(1 << 8 | 0), 0, 0, (ushort)(start >> 16), (ushort)start, 0, 0, (ushort)(now >> 16), (ushort)now };
                for (int i = 0; i < slot.Length; i++)
                {
                    SessionData.RegisterReadAllCollection[(ushort)(1809 + i)] = slot[i];
                }
                Complete(dialog, new ReadTimedLicencedAppsInfo());
                DataGridViewRow row = Field<DataGridView>(dialog, "dataGridViewLicences").Rows[0];
                Assert.Equal("7", row.Cells[0].Value);
                Assert.Equal("Wet well clean ", row.Cells[1].Value);
                Assert.Equal("30", row.Cells[3].Value);
                // The 30-day period less the 10 days between start and now leaves 20.
                Assert.Equal("20", row.Cells[5].Value); // 30 days from the start, 10 gone
                // Completing the read leaves another ReadTimedLicencedAppsInfo request in the
                // comms queue.
                Assert.IsType<ReadTimedLicencedAppsInfo>(SessionData.DeQueueCommsRequest());
            }
        }
    }
}
