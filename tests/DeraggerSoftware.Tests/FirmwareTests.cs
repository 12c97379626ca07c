/*
 * Tests the program's firmware handling: choosing firmware files, checking their MD5 hashes, the
 * upload dialog's serial exchange, parsing the keypad's version reply, and the main window's
 * firmware workers. They write small fake images and hash files into the app-data folder and call
 * members directly, reaching private handlers through the ScreenTestSupport helpers: Call invokes
 * a member by name, Field reads a field, and Answering records the text of each dialog shown. The
 * tests share static state: that folder, FirmwareFileVersionInfo.FTP_SERVER and SessionData
 * fields. Each test sets what it needs before the call, and finally blocks restore the FTP server
 * and delete the files. The serial tests start socat to make a pty pair and play the device by
 * writing frames into its far end.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using DeraggerSoftware.Classes;
using PrinoZa.FileUtils;
using PrinoZa.FirmwareUpload;
using PrinoZa.MD5Utils;
using PrinoZa.Versioning;
using Xunit;
using static DeraggerSoftware.Tests.ScreenTestSupport;

namespace DeraggerSoftware.Tests
{
    /// <summary>
    /// The firmware-version rules the firmware jobs rest on, through the program's own code: which
    /// configuration tool a firmware version needs, the newest file the upgrade picks, the MD5 check
    /// and the keypad's version reply.
    /// </summary>
    public class FirmwareTests
    {
        /// <summary>
        /// Flags for finding private static methods, such as the keypad version parser looked up
        /// below.
        /// </summary>
        private const BindingFlags Hidden = BindingFlags.NonPublic | BindingFlags.Static;

        /// <summary>
        /// Writes name.galnozo_2 as a 2000-byte image and, when withHash is set, name.md5_2 holding
        /// the hash that GALNOZO_MD5.GenerateFileHash computes from the image just written. The
        /// hash therefore matches until the image is changed.
        /// </summary>
        private static void WriteFirmware(string folder, string name, bool withHash)
        {
            string image = Path.Combine(folder, name + ".galnozo_2");
            // Each byte is (i * 7 + name.Length) truncated to a byte, so the content depends only
            // on position and name length. For a 12-character name, i = 1 gives 19 and i = 40
            // gives 292, which wraps to 36.
            File.WriteAllBytes(image, Enumerable.Range(0, 2000).Select(i => (byte)(i * 7 + name.Length)).ToArray());
            if (withHash)
            {
                File.WriteAllBytes(Path.Combine(folder, name + ".md5_2"), GALNOZO_MD5.GenerateFileHash(image));
            }
        }

        /// <summary>Runs the body on a main window with the firmware pair in the app-data folder and no FTP server.</summary>
        private static void WithLocalFirmwareOnly(string name, System.Action<MainForm> body)
        {
            // The firmware pair is written to and deleted from the same folder the program
            // searches.
            string folder = LocalAppFiles.GetDeraggerAppFilesLocation();
            // Saves the shared static FTP address so the finally block can restore it for the
            // other tests.
            string ftp = FirmwareFileVersionInfo.FTP_SERVER;
            // Port 1 on loopback has no FTP server, so any remote lookup fails and only the local
            // files can be found.
            FirmwareFileVersionInfo.FTP_SERVER = "ftp://127.0.0.1:1/"; // no server: the local files only
            // The window is built before the firmware is written; the finally block deletes both
            // files and restores FTP_SERVER even when the body throws.
            using (MainForm form = new MainForm(new string[0]))
            {
                try
                {
                    WriteFirmware(folder, name, true);
                    body(form);
                }
                finally
                {
                    FirmwareFileVersionInfo.FTP_SERVER = ftp;
                    File.Delete(Path.Combine(folder, name + ".galnozo_2"));
                    File.Delete(Path.Combine(folder, name + ".md5_2"));
                }
            }
        }

        /// <summary>
        /// Writes five files and expects three for revision 43. FF_43_030000 is dropped because it
        /// has no hash file, and FF_42_040000 because it belongs to revision 42. The suffix is read
        /// as two-digit fields, so 021000 is 2.10.0, 020300 is 2.3.0 and 010900 is 1.9.0. Version
        /// 2.10.0 has to win over 2.3.0, which shows the comparison is numeric rather than textual.
        /// </summary>
        [Fact]
        public void NewestLocalFileWithItsHashFileIsChosen()
        {
            string folder = LocalAppFiles.GetDeraggerAppFilesLocation();
            Directory.CreateDirectory(folder);
            string[] names = { "FF_43_010900", "FF_43_021000", "FF_43_020300", "FF_43_030000", "FF_42_040000" };
            try
            {
                WriteFirmware(folder, "FF_43_010900", true);
                WriteFirmware(folder, "FF_43_021000", true);
                WriteFirmware(folder, "FF_43_020300", true);
                WriteFirmware(folder, "FF_43_030000", false);  // newest, but without its hash file
                WriteFirmware(folder, "FF_42_040000", true);   // another hardware revision

                FirmwareFileVersionInfo latest;
                List<FirmwareFileVersionInfo> files = FirmwareFileVersionInfo.GetLatestFirmware("43", DeviceType.DeraggerLocal, out latest);

                // Counts the three hashed revision-43 files: 1.9.0, 2.10.0 and 2.3.0.
                Assert.Equal(3, files.Count);
                Assert.Equal("FF_43_021000.galnozo_2", latest.FileName);
                Assert.Equal("FF_43_021000.md5_2", latest.MD5FileName);
                Assert.Equal("2.10.0", latest.Version.AsString);

                // The upload dialog's list ("*") holds the local files of every hardware revision.
                files = FirmwareFileVersionInfo.GetLatestFirmware("*", DeviceType.DeraggerLocal, out latest);
                Assert.Contains(files, f => f.FileName == "FF_42_040000.galnozo_2");
                Assert.Contains(files, f => f.FileName == "FF_43_020300.galnozo_2");
                Assert.DoesNotContain(files, f => f.FileName == "FF_43_030000.galnozo_2");
            }
            finally
            {
                // Deletes both files for every name, including the hash file that FF_43_030000
                // never had; File.Delete does not throw for a missing file.
                foreach (string name in names)
                {
                    File.Delete(Path.Combine(folder, name + ".galnozo_2"));
                    File.Delete(Path.Combine(folder, name + ".md5_2"));
                }
            }
        }

        /// <summary>
        /// Builds the file info directly (revision 44, Deragger) and sets the hash file name by
        /// hand, so the check compares exactly this pair.
        /// </summary>
        [Fact]
        public void Md5CheckAcceptsTheImageItsHashFileNamesAndRefusesAnAlteredOne()
        {
            // The folder the firmware is saved to and looked for in, for this branding.
            string folder = LocalAppFiles.GetDeraggerAppFilesLocation();
            Directory.CreateDirectory(folder);
            string image = Path.Combine(folder, "FF_44_020900.galnozo_2");
            try
            {
                WriteFirmware(folder, "FF_44_020900", true);
                FirmwareFileVersionInfo info = new FirmwareFileVersionInfo("FF_44_020900.galnozo_2", 44, DeviceType.Deragger);
                info.MD5FileName = "FF_44_020900.md5_2";
                // Answering returns the dialogs shown during the call; an empty list means the
                // passing check raised no error dialog.
                Assert.Empty(Answering(() => Assert.True(info.CheckMD5HashCodes()))); // a failed check shows its error
                // The check must still pass while another reader holds the image open with
                // FileShare.Read, so it must not demand exclusive access.
                using (new FileStream(image, FileMode.Open, FileAccess.Read, FileShare.Read)) // another program reading it
                {
                    Assert.Empty(Answering(() => Assert.True(info.CheckMD5HashCodes())));
                }

                byte[] bytes = File.ReadAllBytes(image);
                // Flips the lowest bit of byte 100, so the image no longer matches the stored hash
                // and the check returns false.
                bytes[100] ^= 0x01;
                File.WriteAllBytes(image, bytes);
                Assert.False(info.CheckMD5HashCodes());
            }
            finally
            {
                File.Delete(image);
                File.Delete(Path.Combine(folder, "FF_44_020900.md5_2"));
            }
        }

        /// <summary>
        /// The upload dialog opens /dev/ttyUSB7 while the test writes device frames into the other
        /// pty end. Each reply is queued before the worker starts, so the worker reads it as soon
        /// as it asks.
        /// </summary>
        [Fact]
        public void ABlockRequestTheUploadCannotServeEndsTheUploadWithItsFailure()
        {
            // The serial "cable": a socat pty pair; this test plays the bootloader at its far end.
            string link = "/dev/ttyUSB7", end = Path.Combine(Path.GetTempPath(), "deragger-tests-dev-end");
            string image = Path.Combine(Path.GetTempPath(), "deragger-tests-firmware.bin");
            System.Diagnostics.Process socat = System.Diagnostics.Process.Start("socat", "pty,raw,echo=0,link=" + link + " pty,raw,echo=0,link=" + end);
            // Waits up to 50 × 100 ms = 5 s for socat to create the far-end link before the ports
            // are opened.
            for (int i = 0; i < 50 && !File.Exists(end); i++) System.Threading.Thread.Sleep(100);
            System.IO.Ports.SerialPort port = new System.IO.Ports.SerialPort(link), device = new System.IO.Ports.SerialPort(end);
            try
            {
                port.Open();
                device.Open();
                using (FirmwareUtilities.Upload upload = new FirmwareUtilities.Upload(port))
                {
                    // Runs the dialog's Load handler first with a null sender, as the form would
                    // when shown, before any worker is called.
                    Call(upload, "Upload_Load", null, System.EventArgs.Empty);
                    // Starts empty and is set to a 0x40 frame later, so later jobs see ID, size
                    // query and reply in that order.
                    byte[] query = new byte[0]; // the device's query for the file size, sent after the ID when set
                    // Writes a 0x21 ID frame with nine 4-byte zero arguments, then query, then the
                    // given reply, and runs the named DoWork handler on a task. The first 5 s wait
                    // decides pass or fail. Cancelling and waiting again stops a stuck job before
                    // the next call reuses the ports.
                    System.Func<string, ProtocolRawTxMessage, string> upTo = (job, reply) =>
                    {
                        ProtocolRawTxMessage id = new ProtocolRawTxMessage(0x21, 9);
                        for (int i = 0; i < 9; i++) id.FeedArgument(new byte[4], 4);
                        byte[] frames = id.GetFrame().Concat(query).Concat(reply.GetFrame()).ToArray();
                        device.Write(frames, 0, frames.Length);
                        BackgroundWorker worker = new BackgroundWorker { WorkerSupportsCancellation = true };
                        DoWorkEventArgs work = new DoWorkEventArgs(null);
                        Task run = Task.Run(() => Call(upload, job, worker, work));
                        bool ended = run.Wait(5000);
                        worker.CancelAsync();
                        run.Wait(5000);
                        Assert.True(ended);
                        // Each DoWork handler leaves an UploadCompletionInfo in work.Result; its
                        // message is what the user would be shown.
                        return ((UploadCompletionInfo)work.Result).CompletionMessage;
                    };
                    // A 0x23 request with three arguments of 1, 4 and 4 bytes; the last is 100 as
                    // an unsigned 32-bit value.
                    ProtocolRawTxMessage request = new ProtocolRawTxMessage(0x23, 3);
                    request.FeedArgument(new byte[1], 1); // id 0: the bootloader file, which this dialog never opens
                    request.FeedArgument(new byte[4], 4);
                    request.FeedArgument(System.BitConverter.GetBytes(100u), 4);
                    Assert.Equal("Failed to open Bootloader file.", upTo("FirmwareUploadBGW_DoWork", request));

                    // A 0x24 reply carrying code 2. All three upload workers must turn it into the
                    // same failure message with that code.
                    ProtocolRawTxMessage refused = new ProtocolRawTxMessage(0x24, 1); // as the device answers an empty image
                    refused.FeedArgument(System.BitConverter.GetBytes(2u), 4);
                    Assert.Equal("Failed to upload firmware. Code 2", upTo("FirmwareUploadBGW_DoWork", refused));
                    Assert.Equal("Failed to upload firmware. Code 2", upTo("FirmwareUploadBGW2_DoWork", refused));
                    Assert.Equal("Failed to upload firmware. Code 2", upTo("nFirmwareUploadBGW_DoWork", refused));

                    // A firmware file that another program has open for reading is still read.
                    File.WriteAllBytes(image, new byte[100]);
                    using (new FileStream(image, FileMode.Open, FileAccess.Read, FileShare.Read))
                    {
                        // Sets the private FirmwareFileName property through reflection to the
                        // 100-byte image, which the test holds open for reading.
                        typeof(FirmwareUtilities.Upload).GetProperty("FirmwareFileName", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(upload, image);
                        // From here every exchange includes the argument-less 0x40 frame between
                        // the ID and the reply.
                        query = new ProtocolRawTxMessage(0x40, 0).GetFrame();
                        // Code 0 in the 0x24 reply is expected to produce the success message from
                        // each of the three workers.
                        ProtocolRawTxMessage done = new ProtocolRawTxMessage(0x24, 1);
                        done.FeedArgument(System.BitConverter.GetBytes(0u), 4);
                        Assert.Equal("Successfully uploaded firmware.", upTo("FirmwareUploadBGW_DoWork", done));
                        Assert.Equal("Successfully uploaded firmware.", upTo("FirmwareUploadBGW2_DoWork", done));
                        Assert.Equal("Successfully uploaded firmware.", upTo("nFirmwareUploadBGW_DoWork", done));
                    }
                }
            }
            finally
            {
                // Closes both ports before stopping socat, then removes the two links and the
                // temporary image.
                port.Dispose();
                device.Dispose();
                socat.Kill();
                socat.WaitForExit();
                File.Delete(link);
                File.Delete(end);
                File.Delete(image);
            }
        }

        [Fact]
        public void KeypadIdReplyGivesTheKeypadFirmwareVersion()
        {
            // The parser is private static. Its second parameter is an out value, which Invoke
            // writes back into the args array.
            MethodInfo parse = typeof(Keypad).GetMethod("FirmwareVersionFromIDString", Hidden);

            // The keypad echoes the command, then gives "PART NAME [HWREV] MAJOR.MINOR.BUILD".
            object[] args = { "\r\n\r\nid\r\nKP Keypad 01 1.4.7\r\n", null };
            // Succeeds with "KP Keypad 01 1.4.7" after the echoed "id" line.
            Assert.True((bool)parse.Invoke(null, args));
            Assert.Equal("1.4.7", ((VersionNumber)args[1]).AsString);

            args = new object[] { "\r\nid\r\nKP 1.4.7\r\n", null };
            // "KP 1.4.7" lacks the name and revision fields, so parsing fails and the out value is
            // 0.0.0.
            Assert.False((bool)parse.Invoke(null, args));
            Assert.Equal("0.0.0", ((VersionNumber)args[1]).AsString);
        }

        [Fact]
        public void ASuccessfulKeypadUploadWithoutADeraggerSessionReturnsToTheUser()
        {
            using (MainForm form = new MainForm(new string[0]))
            {
                // No deragger has been read, so the settings hold no serial number.
                SessionData.DeraggerSetting = new DeraggerSettings();
                // A finished, successful keypad upload, with fresh DeraggerSettings standing in
                // for "no deragger read".
                UpdateFWRequest upload = new UpdateFWRequest(new UpdateFirmwareRequest(new FirmwareFileVersionInfo("KP_00_010500.galnozo_2", 0, DeviceType.Keypad))) { Success = true };

                // As the comms worker hands the finished upload on; its documentation step must
                // not leave the report gate shut.
                Task done = Task.Run(() => Call(form, "DeraggerCommsManagerBGW_RunWorkerCompleted", null, new RunWorkerCompletedEventArgs(upload, null, false)));
                // Runs the completion handler off the test thread, with 20 s for it to return.
                Assert.True(done.Wait(20000));
                // WaitOne(0) only tests the PDF report event without blocking; it must already be
                // set after the handler runs.
                Assert.True(SessionData.PdfCreationEvent.WaitOne(0));
            }
        }

        [Fact]
        public void AHeaderKeypadUploadThatGetsNoAnswerEndsWhenCancelled()
        {
            // A pty pair with nothing on the far end: a device that does not respond.
            string link = "/dev/ttyUSB6", end = Path.Combine(Path.GetTempPath(), "deragger-tests-hk-end");
            System.Diagnostics.Process socat = System.Diagnostics.Process.Start("socat", "pty,raw,echo=0,link=" + link + " pty,raw,echo=0,link=" + end);
            for (int i = 0; i < 50 && !File.Exists(end); i++) System.Threading.Thread.Sleep(100);
            WithLocalFirmwareOnly("KP_00_010600", form =>
            {
                try
                {
                    // Created as a Keypad file, then the initializer switches the device type to
                    // Header_Basic_Keypad, which picks the header path.
                    FirmwareFileVersionInfo file = new FirmwareFileVersionInfo("KP_00_010600.galnozo_2", 0, DeviceType.Keypad) { DeviceType = DeviceType.Header_Basic_Keypad };
                    // Points the request at the pty link whose far end nobody reads or writes.
                    UpdateFWRequest upload = new UpdateFWRequest(new UpdateFirmwareRequest(file) { PortSelected = link });
                    Task<object> run = Task.Run(() => Call(form, "UpdateFirmwareComms", upload));
                    // Gives the comms job a second to start before the dialog's Cancel flag is
                    // set.
                    System.Threading.Thread.Sleep(1000);
                    upload.FWInfo.CancelUpload = true; // the upload dialog's Cancel
                    Assert.True(run.Wait(10000));
                    // A cancelled upload must return within 10 s and report false.
                    Assert.False((bool)run.Result);
                }
                finally
                {
                    socat.Kill(); // also ends a pass that is still retrying
                }
            });
        }

        [Fact]
        public void AdvancedKeypadFirmwareFoundLocallyAsksForThePin()
        {
            WithLocalFirmwareOnly("AK_00_010200", form =>
            {
                // The worker argument is the device type, as the menu item passes it.
                DoWorkEventArgs work = new DoWorkEventArgs(DeviceType.AdvancedKeypad); // as the menu item starts the worker
                Call(form, "UpdateFirmwareBGW_DoWork", new BackgroundWorker(), work);
                // Feeds the DoWork result to the completion handler. Exactly one dialog, the PIN
                // prompt, must appear; it is answered Cancel.
                Assert.Equal(new[] { "Enter Pin" }, Answering(() => Call(form, "UpdateFirmwareBGW_RunWorkerCompleted", null,
                    new RunWorkerCompletedEventArgs(work.Result, null, false)), answer: DialogResult.Cancel));
            });
        }

        [Fact]
        public void FirmwareBefore1_6_1IsOfferedAnUpgradeOrTheOlderTool()
        {
            using (MainForm form = new MainForm(new string[0]))
            {
                // Unrestricted access, with the firmware version marked as known, so the
                // post-login check runs its comparison.
                SessionData.RestrictedAccess = false;
                SessionData.FirmwareVersionInitialized = true;
                SessionData.FirmwareVersion = new VersionNumber(1, 6, 1);
                // At 1.6.1 the check shows no dialog.
                Assert.Empty(Answering(() => Call(form, "PostLoginVersionCheck"), answer: DialogResult.Cancel));

                // Marked again before the second call so the second check starts from the same
                // state as the first.
                SessionData.FirmwareVersionInitialized = true;
                SessionData.FirmwareVersion = new VersionNumber(1, 5, 2);
                // At 1.5.2 exactly one dialog appears, naming the incompatibility and the device's
                // version.
                string shown = Assert.Single(Answering(() => Call(form, "PostLoginVersionCheck"), answer: DialogResult.Cancel));
                Assert.Contains("Firmware incompatible.", shown);
                Assert.Contains("firmware version 1.5.2", shown);
            }
        }

        [Fact]
        public void NewerLocalFirmwareTurnsTheFirmwareLabelRed()
        {
            WithLocalFirmwareOnly("FF_46_030000", form =>
            {
                // Revision 46 matches the FF_46 file. The device's 2.6.0 is older than the file's
                // 3.0.0, which should mark the label.
                SessionData.HardwareRevisionNumber = 46;
                SessionData.FirmwareVersionInitialized = true;
                SessionData.FirmwareVersion = new VersionNumber(2, 6, 0);
                DoWorkEventArgs work = new DoWorkEventArgs(null);
                // Runs DoWork and then the completion handler with its result, the order the
                // BackgroundWorker would use.
                Call(form, "CheckFirmwareVersionBGW_DoWork", new BackgroundWorker(), work);
                Call(form, "CheckFirmwareVersionBGW_RunWorkerCompleted", null, new RunWorkerCompletedEventArgs(work.Result, null, false));

                Assert.Equal("3.0.0", ((FirmwareFileVersionInfo)work.Result).Version.AsString);
                // The status-bar firmware label turns red when a newer local file exists.
                Assert.Equal(System.Drawing.Color.Red, Field<System.Windows.Forms.ToolStripStatusLabel>(form, "toolStripStatusFirmwareVersionLabel").BackColor);
            });
        }

        [Fact]
        public void FirmwareUpdateFetchesTheFileForTheDevicesHardwareRevision()
        {
            WithLocalFirmwareOnly("FF_46_030000", form =>
            {
                SessionData.HardwareRevisionNumber = 46;
                // Marked connected only for the DoWork call, and reset before the assertion so a
                // failing assertion cannot leave SessionData connected.
                SessionData.ConnectionStatus = EnumData.ConnectionStatus.ConnectedDefault;
                DoWorkEventArgs work = new DoWorkEventArgs(DeviceType.Deragger); // as the backup read hands it on
                Call(form, "UpdateFirmwareBGW_DoWork", new BackgroundWorker(), work);
                SessionData.ConnectionStatus = EnumData.ConnectionStatus.NotConnected;
                // The worker must return the file for revision 46; the null-conditional makes a
                // wrong result type fail the comparison instead of throwing.
                Assert.Equal("FF_46_030000.galnozo_2", (work.Result as FirmwareFileVersionInfo)?.FileName);
            });
        }
    }
}
