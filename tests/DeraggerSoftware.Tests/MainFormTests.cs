using System;
using System.IO;
using System.Reflection;
using DeraggerSoftware.Classes;
using DeraggerSoftware.UserControls.Dialogs;
using Xunit;

namespace DeraggerSoftware.Tests
{
    /// <summary>
    /// The main window's own code: command-line parsing in its constructor, and a settings (DRG)
    /// file saved and opened again.
    /// </summary>
    public class MainFormTests
    {
        private static object Member(object o, string name)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
            PropertyInfo p = o.GetType().GetProperty(name, flags);
            return p != null ? p.GetValue(o) : o.GetType().GetField(name, flags).GetValue(o);
        }

        [Fact]
        public void CommandLineGivesPortUserPasswordAndLongerTimeout()
        {
            using (MainForm form = new MainForm(new[] { "-C", "/dev/ttyUSB9#", "-U75#", "-P5#", "-T900#" }))
            {
                Assert.Equal("/dev/ttyUSB9", Member(form, "CommandLineArgComPort"));
                Assert.Equal("75", Member(form, "CommandLineArgUserID"));
                Assert.Equal("5", Member(form, "CommandLineArgUserPWD"));
                Assert.Equal(900, SessionData.CommsReadWriteTimeoutMs);
            }
        }

        [Fact]
        public void CommandLineTimeoutBelowTheDefaultAndBareFlagsAreIgnored()
        {
            using (MainForm form = new MainForm(new[] { "-T100#", "-M#" }))
            {
                Assert.Equal(600, SessionData.CommsReadWriteTimeoutMs);
                Assert.Equal(string.Empty, Member(form, "CommandLineArgComPort"));
            }
        }

        [Fact]
        public void SettingsFileSavedIsOpenedAgain()
        {
            string file = Path.Combine(Path.GetTempPath(), "MainFormTests_Settings.DRG");
            SessionData.DeraggerSetting = new DeraggerSettings();
            SessionData.DeraggerSetting.DeraggerTestDocumentation.ProjectName = "North Site";
            SaveDRG.SerializeToDRG(file);

            using (MainForm form = new MainForm(new string[0]))
            {
                // Open is enabled by a login; the file view login does the same.
                ((System.Windows.Forms.ToolStripMenuItem)Member(form, "openToolStripMenuItem")).Enabled = true;
                SessionData.DeraggerSetting = new DeraggerSettings();
                form.LoadDRGSettingsFile(file);
                Assert.Equal("North Site", SessionData.DeraggerSetting.DeraggerTestDocumentation.ProjectName);
                Assert.True(SessionData.WriteAllSettingsEnabled);
            }
        }
    }
}
