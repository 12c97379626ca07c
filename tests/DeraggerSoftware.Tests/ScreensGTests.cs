/*
 * Drives the voltage, periodic reset, basic function, measured flow, remote control, app enable,
 * regular set-point sampling and home screens through their own handlers and completion code
 * against the shared SessionData. Most tests seed RegisterReadAllCollection, build a screen on the
 * class's panel and pass a read request to Complete so the screen loads those values. They then
 * read and edit controls found by field name and build a fresh write request whose register values
 * must match the edits. Button and drop handlers are called by name with Call, and the requests
 * they queue come back from SessionData.DeQueueCommsRequest in queue order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DeraggerSoftware.Classes;
using DeraggerSoftware.UserControls.Dialogs;
using System.IO;
using Xunit;
using static DeraggerSoftware.Tests.ScreenTestSupport;

namespace DeraggerSoftware.Tests
{
    /// <summary>
    /// The motor protection, basic function, remote control and application screens, driven
    /// through their own load, edit and completion code (run under Xvfb). They share the static
    /// SessionData, so they run one at a time.
    /// </summary>
    [Collection("SessionData screens")]
    public class ScreensGTests : IDisposable
    {
        /// <summary>
        /// Host panel handed to every screen built in a test; it is freed in Dispose.
        /// </summary>
        private readonly Panel panel = new Panel();

        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts from its own file-view
        /// session on the shared SessionData.
        /// </summary>
        public ScreensGTests()
        {
            StartFileViewSession();
        }

        /// <summary>
        /// Runs after each test: the session is ended first, then the panel the test's screens were
        /// placed in is freed.
        /// </summary>
        public void Dispose()
        {
            EndSession();
            panel.Dispose();
        }

        [Fact]
        public void VoltageShowsTheDeviceValuesAndEditsReachItsWrite()
        {
            // Seeds the register cache that the read completion below loads into the screen.
            SessionData.RegisterReadAllCollection[153] = 1;   // under voltage enable
            SessionData.RegisterReadAllCollection[154] = 15;  // under voltage level
            SessionData.RegisterReadAllCollection[158] = 20;  // over voltage level
            SessionData.RegisterReadAllCollection[152] = 400; // motor rated voltage
            Voltage screen = new Voltage(panel);
            // Completing with the read request makes the screen fill its controls from the seeded
            // registers.
            Complete(screen, new ReadMotorProtectionVoltageData());

            Assert.True(Field<CheckBox>(screen, "checkBoxUVEnable").Checked);
            Assert.Equal("15", Field<MaskedTextBox>(screen, "maskedTBUVLevel").Text);
            Assert.Equal("400", Field<MaskedTextBox>(screen, "maskedTBMotorRatedVoltage").Text);

            // The edits go through the controls' own handlers, and the write request built
            // afterwards picks up what they stored: "25" becomes 25 in register 158 and "415"
            // becomes 415 in register 152.
            Field<MaskedTextBox>(screen, "maskedTBOVLevel").Text = "25";
            Field<MaskedTextBox>(screen, "maskedTBMotorRatedVoltage").Text = "415";
            Field<CheckBox>(screen, "checkBoxOVEnable").Checked = true;
            WriteMotorProtectionVoltageData write = new WriteMotorProtectionVoltageData();
            Assert.Equal(25, WriteValue(write, 158));
            Assert.Equal(415, WriteValue(write, 152));
            Assert.Equal(true, WriteValue(write, 157));

            Complete(screen, new LoadDefaultsRequest()); // defaults never copied from a device: the rated voltage's lies in its range
            // After the defaults completion, a new write carries 240 in register 152 rather than
            // the 415 typed earlier.
            Assert.Equal(240, WriteValue(new WriteMotorProtectionVoltageData(), 152));
            screen.Dispose();
        }

        [Fact]
        public void PeriodicResetLoadsRegisters739To743AndWritesTheEdits()
        {
            // Only the enable and attempts registers are seeded here.
            SessionData.RegisterReadAllCollection[739] = 1;
            SessionData.RegisterReadAllCollection[742] = 7;
            PeriodicReset screen = new PeriodicReset(panel);
            Complete(screen, new ReadPeriodicResetSettings());
            Assert.True(Field<CheckBox>(screen, "checkBoxResetEnable").Checked);
            Assert.Equal("7", Field<MaskedTextBox>(screen, "maskedTBResetAttempts").Text);

            Field<MaskedTextBox>(screen, "maskedTBResetDelay").Text = "30";
            Field<MaskedTextBox>(screen, "maskedTBResetAttempts").Text = "99"; // above the 50 allowed
            WritePeriodicResetSettings write = new WritePeriodicResetSettings();
            // The delay edit "30" reaches register 740 as the ushort 30.
            Assert.Equal((ushort)30, WriteValue(write, 740));
            // The out-of-range attempts entry is not stored as 99; the model holds -1 instead.
            Assert.Equal(-1, SessionData.DeraggerSetting.PeriodicResetSettings.PeriodicResetAttempts);
            screen.Dispose();
        }

        [Fact]
        public void BasicFunctionEditsTheTransformerAndApplicationEnables()
        {
            // There is no read completion here, so the edits alone must reach the write.
            BasicFunction screen = new BasicFunction(panel);
            Field<MaskedTextBox>(screen, "maskedTBPrimaryAmps").Text = "200";
            Field<MaskedTextBox>(screen, "maskedTBMotorRatedCurrent").Text = "12.5";
            Field<CheckBox>(screen, "checkBoxDryWell").Checked = true;
            WriteBasicFunctionParameters write = new WriteBasicFunctionParameters();
            Assert.Equal(200, WriteValue(write, 191));
            // Amps are stored in tenths: "12.5" gives 12.5 × 10 = 125 in register 135.
            Assert.Equal(125, WriteValue(write, 135));
            Assert.Equal(true, WriteValue(write, 264));
            screen.Dispose();
        }

        [Fact]
        public void BasicFunctionCanBeEditedAfterItsFirstReadFails()
        {
            // With a connected status and auto-read on, the new screen waits on a first read with
            // its table disabled. Auto-read is switched off straight after construction.
            SessionData.ConnectionStatus = EnumData.ConnectionStatus.ConnectedDefault;
            SessionData.AutoReadEnabled = true;
            BasicFunction screen = new BasicFunction(panel);
            SessionData.AutoReadEnabled = false;
            Control table = Field<Control>(screen, "tableLayoutPanelBasicFunction");
            Assert.False(table.Enabled);

            Complete(screen, null); // the failed read: the worker disconnects and returns no result
            // Even a failed completion must re-enable the table and put the default cursor back.
            Assert.True(table.Enabled);
            Assert.Equal(Cursors.Default, screen.Cursor);
            screen.Dispose();
        }

        [Fact]
        public void MeasuredFlowEditsTheMeterCalibration()
        {
            SessionData.RegisterReadAllCollection[789] = 410;
            MeasuredFlow screen = new MeasuredFlow(panel);
            Complete(screen, new ReadFlowAppParameters());
            // Register 789 appears unchanged as "410" in the zero-flow box.
            Assert.Equal("410", Field<MaskedTextBox>(screen, "maskedTextBoxZeroOutFlow").Text);
            Field<MaskedTextBox>(screen, "maskedTextBoxFullScaleInFlowValue").Text = "1234";
            // The full-scale flow edit lands in register 788 of the pump-efficiency write.
            Assert.Equal(1234, WriteValue(new WritePumpEfficiencyParameters(), 788));
            screen.Dispose();
        }

        [Fact]
        public void RemoteControlQueuesTheVirtualInputs()
        {
            // The connected status lets the button handlers queue their requests.
            SessionData.ConnectionStatus = EnumData.ConnectionStatus.ConnectedDefault;
            RemoteControl screen = new RemoteControl(panel);
            Call(screen, "buttonReset_Click", null, EventArgs.Empty);
            // Requests leave the queue in click order: first the reset toggle on register 13, then
            // the run set on register 12 with state 1.
            ToggleVirtualInput reset = Assert.IsType<ToggleVirtualInput>(SessionData.DeQueueCommsRequest());
            Assert.Equal(13, reset.Register);
            Call(screen, "buttonRun_Click", null, EventArgs.Empty);
            SetVirtualInput run = Assert.IsType<SetVirtualInput>(SessionData.DeQueueCommsRequest());
            Assert.Equal(12, run.Register);
            Assert.Equal(1, run.State);
            screen.Dispose();
        }

        [Fact]
        public void EnableAppPassesTheCodeToTheDeviceAndAcceptsOnlyWhatItAccepts()
        {
            SessionData.ConnectionStatus = EnumData.ConnectionStatus.ConnectedDefault;
            // The logged-in user is 1, and that is the user the dialog must log back in after a
            // refused app login.
            SessionData.LoggedInUserID = 1;
            SessionData.LoggedInUserPWD = 5;
            AntiRaggingSetupInfo info = new AntiRaggingSetupInfo();
            using (EnableApp dialog = new EnableApp(info))
            {
                Field<MaskedTextBox>(dialog, "maskedTextBoxEnableCode").Text = "4321";
                // The enable click queues a login that carries the setup info's user ID and the
                // typed code 4321 as its password.
                Call(dialog, "buttonEnable_Click", null, EventArgs.Empty);
                WriteLoginMessageToDeragger appLogin = Assert.IsType<WriteLoginMessageToDeragger>(SessionData.DeQueueCommsRequest());
                Assert.Equal(info.UserID, appLogin.UserName);
                Assert.Equal(4321, appLogin.Password);

                Complete(dialog, null); // the device refused the login
                WriteLoginMessageToDeragger relogin = Assert.IsType<WriteLoginMessageToDeragger>(SessionData.DeQueueCommsRequest());
                Assert.Equal(1, relogin.UserName);
                // After the re-login nothing more is queued, and the app stays disabled.
                Assert.Null(SessionData.DeQueueCommsRequest());
                Assert.False(info.IsEnabled);
            }
            // Cleared so that the next test's requests are not held back.
            SessionData.SuspendCommsRequests = false;
        }

        [Fact]
        public void RegularSetpointsArePlacedAroundTheSampledCurrent()
        {
            using (RegularSPAutoForm form = new RegularSPAutoForm())
            {
                // Starts sampling. Each completion below reads register 21 as the current in
                // tenths of an amp.
                Call(form, "buttonStartSample_Click", null, EventArgs.Empty);
                foreach (ushort tenths in new ushort[] { 100, 120, 110 })
                {
                    SessionData.RegisterReadAllCollection[21] = tenths;
                    Complete(form, new ReadMeasuredAndMotorRatedCurrent());
                }
                // Apply turns the samples into set points. 100, 120 and 110 tenths give a 10.0 to
                // 12.0 A range, and 20 % of that 2 A span is 0.4 A, so the high set point is 12.4
                // A (124) and the low one 9.6 A (96).
                Call(form, "buttonApply_Click", null, EventArgs.Empty);
            }
            // range 10.0-12.0 A, 20 % of the 2 A range above and below
            Assert.Equal(124, SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.SetPoint);
            Assert.Equal(96, SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.LowSetPoint);
        }

        [Fact]
        public void HomeOffersTheScreensTheLoginAllows()
        {
            // Restricted access is set before Home_Load, so the load disables the apps button
            // while diagnostics stay available.
            SessionData.RestrictedAccess = true;
            Home home = new Home(null, panel);
            Call(home, "Home_Load", null, EventArgs.Empty);
            Assert.False(Field<Button>(home, "buttonApps").Enabled);
            Assert.True(Field<Button>(home, "buttonDiagnostic").Enabled);

            SessionData.RestrictedAccess = false;
            SessionData.ConnectionStatus = EnumData.ConnectionStatus.ConnectedDefault;
            // The refresh completion applies the access rules again, now for an unrestricted,
            // connected session.
            Complete(home, new RefreshScreenRequest());
            Assert.True(Field<Button>(home, "buttonApps").Enabled);
            Assert.False(Field<Button>(home, "buttonExtra").Enabled); // advanced settings: not for the default login
            home.Dispose();
        }

        [Fact]
        public void FirmwareFileDroppedOnHomeIsCopiedToTheAppDataFolder()
        {
            // Only the first dropped path is a real file; the second is never created, and only
            // the first is expected in the app data folder.
            string dropped = Path.Combine(Path.GetTempPath(), "FF_45_020100.galnozo_2");
            string copy = Path.Combine(PrinoZa.FileUtils.LocalAppFiles.GetDeraggerAppFilesLocation(), "FF_45_020100.galnozo_2");
            File.WriteAllText(dropped, "image");
            // Removing any earlier copy keeps the Exists check from passing on a leftover file.
            File.Delete(copy);
            Home home = new Home(null, panel);
            DataObject data = new DataObject(DataFormats.FileDrop, new[] { dropped, Path.Combine(Path.GetTempPath(), "FF_short.txt") });

            // The drop handler is called directly with both paths. The strings Answering returns
            // must include one that names the copy's path.
            List<string> shown = Answering(() => Call(home, "HomePage_DragDrop", null, new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy)));

            Assert.True(File.Exists(copy));
            Assert.Contains(shown, m => m.Contains(copy));
            // Removes the copy so later runs start without it.
            File.Delete(copy);
            home.Dispose();
        }
    }
}
