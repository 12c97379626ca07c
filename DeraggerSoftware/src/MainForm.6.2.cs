/*
 * Runs a firmware update over the serial link held in SessionData.DeraggerComms, handles
 * disconnecting, and feeds queued comms requests to a background worker on a timer.
 * UpdateFirmwareComms is the entry point: it prepares the port (through ResetHW for Host and
 * DeraggerLocal targets), calls FirmwareUpload, and uses the returned UploadCompletionInfo to
 * decide whether to retry, ask the user or stop. FirmwareUpload first polls the device with
 * identify messages to learn its hardware revision and choose a file. It then answers the device's
 * start, chunk and result messages until the transfer ends. The methods share the SessionData
 * comms object, the FirmwareFileName and FirmwareFileReader members, and the request's
 * CancelUpload flag, which every loop reads so it can stop early.
 */
using Deragger_Common.Scripting;
using DeraggerSoftware.FirmwareUtilities;
using DeraggerSoftware.Utilities.LoggingUtilities;
using DeraggerSoftware.Utilities.Reporting;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using static DeraggerSoftware.Classes.SessionData;
using DeraggerSoftware.Classes;
using System.Reflection;
using DeraggerSoftware.Utilities;
using System.IO;
using System.IO.Ports;
using System.Diagnostics;
using DeraggerSoftware.LoggingUtilities;
using System.Data.SqlClient;
using System.Management;
using Deragger_Common.Utilities.Helpers;

namespace DeraggerSoftware
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Returns true only when an upload attempt reports success. Every other outcome returns
        /// false after any message box has been shown, and exceptions from the attempt are
        /// swallowed.
        /// </summary>
        private bool UpdateFirmwareComms(UpdateFirmwareRequest uf)
        {
            bool ret = false;
            try
            {

                // The full firmware path is built from the local app data folder and the requested
                // file name. FirmwareUpload may replace both when it looks up the latest firmware
                // itself.
                string userLocalAppData = LocalAppFiles.GetLocation();
                FirmwareFileName = Path.Combine(userLocalAppData, uf.FirmwareFileVersion.FileName);

                // Each pass prepares the port, runs one upload, and then either breaks out with a
                // result or loops back for another attempt.
                do
                {
                    // Host and DeraggerLocal targets get the reset sequence, which also reopens
                    // the port at 115200. Other device types reuse the already open port and only
                    // set its framing and clear its buffers.
                    if (uf.FirmwareFileVersion.DeviceType == DeviceType.Host || uf.FirmwareFileVersion.DeviceType == DeviceType.DeraggerLocal)
                    {
                        ResetHW(uf);
                    }
                    else
                    {
                        SerialPortConfig serialPortConfig = new SerialPortConfig(uf.PortSelected, 115200);
                        SessionData.DeraggerComms.Port.DataBits = 8;
                        SessionData.DeraggerComms.Port.Parity = Parity.None;
                        SessionData.DeraggerComms.Port.StopBits = StopBits.One;
                        SessionData.DeraggerComms.Port.Handshake = Handshake.None;
                        // A 5 ms read timeout keeps each read short while FirmwareUpload polls in
                        // tight loops.
                        SessionData.DeraggerComms.Port.ReadTimeout = 5;
                        // Clearing both buffers stops leftover bytes from an earlier exchange from
                        // being parsed as a reply to the first identify message.
                        SessionData.DeraggerComms.Port.DiscardInBuffer();
                        SessionData.DeraggerComms.Port.DiscardOutBuffer();
                    }

                    UploadCompletionInfo uploadInfo = FirmwareUpload(uf);

                    // The comms object is disposed after every attempt, so a retry depends on
                    // ResetHW (or the caller) providing a usable port again.
                    SessionData.DeraggerComms.Dispose();

                    if (uploadInfo.Success)
                    {
                        ret = true;
                        break;
                    }

                    // A cancelled upload may have left the device without working firmware, so the
                    // user has to pick Retry again or Cancel to give up.
                    if (uploadInfo.Result == UploadCompletionInfo.UploadResult.CANCELLED)
                    {
                        DialogResult dlgResult = Utilities.DeraggerMsgBox.Show(this, "Warning. Previous firmware has been overwritten. \n\nA firmware upload must complete before the Deragger will operate. \n\nSelect Retry to try again or Cancel to confirm exit.", "Firmware upload incomplete",
                             MessageBoxButtons.RetryCancel, MessageBoxIcon.Warning);

                        if (dlgResult != DialogResult.Retry)
                        {
                            break;
                        }

                        // The cancel flag is cleared so that the retried upload's loops do not
                        // stop at once.
                        uf.CancelUpload = false;
                    }

                    // A missing or corrupt file cannot be fixed by retrying, so the loop ends
                    // after the completion message is shown.
                    if (uploadInfo.Result == UploadCompletionInfo.UploadResult.NO_VALID_FIRMWARE_FILE_FOUND ||
                       uploadInfo.Result == UploadCompletionInfo.UploadResult.CORRUPT_FIRMWARE_FILE)
                    {
                        Utilities.DeraggerMsgBox.Show(this, uploadInfo.CompletionMessage, "No valid firmware", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        ret = false;
                        break;
                    }

                    // A keypad failure ends the loop with the result code in the message instead
                    // of retrying.
                    if (uf.FirmwareFileVersion.DeviceType == DeviceType.Keypad)
                    {
                        Utilities.DeraggerMsgBox.Show(this, "Keypad update failed ! Code " + uploadInfo.Result, "Firmware upload fail", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        ret = false;
                        break;
                    }

                    // A Host target whose cancel flag is still set stops here. Every other failed
                    // case goes back to the top for another attempt.
                    if (uf.FirmwareFileVersion.DeviceType != DeviceType.Host || uf.CancelUpload == false)
                        continue;

                    ret = false;
                    break;
                }
                while (true);

                // The success box is shown only after the loop, so only one box appears however
                // many attempts it took.
                if (ret)
                    Utilities.DeraggerMsgBox.Show(this, "Firmware has been uploaded successfully.", "Firmware upload complete",
                                            MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception)
            {
            }

            try
            {
                // The comms object is disposed a second time in its own try block, so it is
                // released even when the loop threw before reaching its own Dispose.
                SessionData.DeraggerComms.Dispose();
            }
            catch (Exception)
            {
            }

            // The flag is cleared on every exit path, whether the result is success, failure or an
            // exception.
            QuitProgramIfNoNewFirmwareFound = false;
            return ret;
        }

        /// <summary>
        /// Sends the same 11-byte command twice, first at 9600 baud and then at 115200, with short
        /// pauses between. The port is left open at 115200 with 8 data bits, no parity, one stop
        /// bit and a 5 ms read timeout, ready for FirmwareUpload.
        /// </summary>
        private void ResetHW(UpdateFirmwareRequest uf)
        {
            try
            {
                byte[] message = {  0x01,
                                        0x10,
                                        0x00,
                                        0x2F,
                                        0x00,
                                        0x01,
                                        0x02,
                                        0x00,
                                        0x01,
                                        0x60,
                                        0x0F
                                    };

                // If opening fails with a message containing "already", the port is treated as
                // already open and the command is written on the existing connection.
                try
                {
                    SerialPortConfig serialPortConfig = new SerialPortConfig(uf.PortSelected, 9600);
                    SessionData.DeraggerComms = SerialPortIo.OpenPort(serialPortConfig, 3, SessionData.DeraggerComms);
                    
                    if (SessionData.DeraggerComms != null)
                    {
                        // The 50 ms pause comes before the write, giving the freshly opened port
                        // time to settle.
                        Thread.Sleep(50);
                        SessionData.DeraggerComms.Port.Write(message, 0, 11);
                    }
                }
                catch (Exception ex)
                {
                    if (ex.Message.Contains("already"))
                    {
                        SessionData.DeraggerComms.Port.Write(message, 0, 11);
                    }
                }

                // The pause separates the two transmissions, so the second baud-rate attempt does
                // not overlap the first.
                Thread.Sleep(50);

                try
                {
                    SerialPortConfig serialPortConfig = new SerialPortConfig(uf.PortSelected, 115200);
                    // The port is reopened at 115200 so the command also reaches a device that is
                    // listening at that rate.
                    SessionData.DeraggerComms = SerialPortIo.OpenPort(serialPortConfig, 3, SessionData.DeraggerComms);

                    if (SessionData.DeraggerComms != null)
                    {
                        Thread.Sleep(50);
                        SessionData.DeraggerComms.Port.Write(message, 0, 11);
                    }
                }
                catch (Exception ex)
                {
                    if (ex.Message.Contains("already"))
                    {
                        SessionData.DeraggerComms.Port.Write(message, 0, 11);
                    }
                }

                Thread.Sleep(100);

                // The input is cleared so that replies to the reset command are not read as the
                // answer to FirmwareUpload's first identify message.
                SessionData.DeraggerComms.Port.DiscardInBuffer();
                SessionData.DeraggerComms.Port.BaudRate = 115200;
                SessionData.DeraggerComms.Port.DataBits = 8;
                SessionData.DeraggerComms.Port.Parity = Parity.None;
                SessionData.DeraggerComms.Port.StopBits = StopBits.One;
                SessionData.DeraggerComms.Port.Handshake = Handshake.None;
                SessionData.DeraggerComms.Port.ReadTimeout = 5;
            }
            catch (Exception)
            {
                // Any failure, including a null comms object, ends in a short pause and no further
                // action. The caller still goes on to attempt the upload.
                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// Runs as two phases inside an outer retry loop. First it identifies the device, then it
        /// serves the transfer. The returned UploadCompletionInfo carries the message, the result
        /// code and the success flag that UpdateFirmwareComms acts on.
        /// </summary>
        private UploadCompletionInfo FirmwareUpload(UpdateFirmwareRequest uf)
        {
            UploadCompletionInfo uploadResult = new UploadCompletionInfo();
            uint totalDataSent = 0;
            uint RequestedSize = 0;
            uint FileLength = 0;
            string userLocalAppData = LocalAppFiles.GetLocation();
            SetProgressBar(uf.DownLoadProgressBar, 0);
            int hwRev = 0;
            string errMessage = string.Empty;

            try
            {
                // One protocol stack wraps the shared port for the whole call, so every send, poll
                // and buffer clear below goes through the same object.
                ProtocolStack serialProtocol = new ProtocolStack(SessionData.DeraggerComms.Port);
                bool status;


                // The outer loop repeats the whole identify and transfer sequence while the upload
                // has not succeeded, has not been cancelled, the last phase left status true, and
                // ValidFirmwareFound is set.
                do
                {
                    status = false;
                    Stopwatch stopWatch = new Stopwatch();
                    stopWatch.Start();

                    // The identify phase keeps sending type 33 requests with no arguments for up
                    // to 2000 ms. Each try clears both buffers, sends, waits 50 ms and polls, so
                    // roughly 2000 / 50 = 40 tries fit when no reply arrives.
                    while (status == false && stopWatch.ElapsedMilliseconds <= 2000)
                    {
                        SessionData.DeraggerComms.Port.ReadTimeout = 50;
                        ProtocolRawTxMessage tx_message = new ProtocolRawTxMessage(33, 0);
                        SessionData.DeraggerComms.Port.DiscardInBuffer();
                        SessionData.DeraggerComms.Port.DiscardOutBuffer();
                        serialProtocol.SendMessage(tx_message);
                        Thread.Sleep(50);
                        serialProtocol.Poll(2, out errMessage);

                        ProtocolRawRxMessage rxMessage = serialProtocol.GetReceivedMessage();

                        // Only a type 33 reply carrying 9 or 10 arguments counts as a valid
                        // identify answer. Any other reply is ignored and the request is sent
                        // again.
                        if ((rxMessage.GetNumberOfArguments != 0) &&
                              (rxMessage.GetType == 33))
                        {
                            if (rxMessage.GetNumberOfArguments == 9 || rxMessage.GetNumberOfArguments == 10)
                            {
                                // A 9-argument reply carries no hardware revision, so the revision
                                // is taken as 0.
                                if (rxMessage.GetNumberOfArguments == 9)
                                {
                                    hwRev = 0;
                                }

                                bool errorFound = false;
                                string type = string.Empty;

                                foreach (ProtocolRawRxArgument fwManifestSI in rxMessage.Raw_RX_Argument_Array)
                                {
                                    string data = string.Empty;
                                    byte[] bytes = fwManifestSI.GetArgument();

                                    // An argument without data ends the identify phase with status
                                    // false. Unless the user cancelled, the method then reports
                                    // CONNECT_FAILED.
                                    if (bytes == null)
                                    {
                                        errorFound = true;
                                        break;
                                    }

                                    // Each argument is turned into uppercase hex text, two
                                    // characters per byte. For example, bytes 0x01 0x2A become
                                    // "012A".
                                    foreach (byte bt in bytes)
                                    {
                                        data += bt.ToString("X2");
                                    }

                                    //get hwrev from args and compare it to firmware file
                                    if (rxMessage.GetNumberOfArguments == 10)
                                    {
                                        try
                                        {
                                            // With 10 arguments, every argument's hex text is
                                            // parsed as a decimal integer. hwRev therefore ends up
                                            // holding the last one that parses: "0003" gives 3,
                                            // while "012A" fails to parse and leaves the previous
                                            // value in place.
                                            hwRev = int.Parse(data);
                                        }
                                        catch (Exception)
                                        {
                                        }
                                    }

                                    type += data;
                                }

                                if (errorFound)
                                {
                                    break;
                                }

                                // An empty file name means no file was chosen beforehand, so the
                                // newest DeraggerLocal firmware for the reported revision is
                                // looked up. It is used only if it is valid and its MD5 hashes
                                // check out.
                                if (uf.FirmwareFileVersion.FileName.Length == 0)
                                {
                                    FirmwareFileVersionInfo firmwareInfo =
                                        FirmwareFileVersionInfo.GetLatestFirmware(hwRev, DeviceType.DeraggerLocal);

                                    if (firmwareInfo != null)
                                    {
                                        if (firmwareInfo.IsValid)
                                        {
                                            if (firmwareInfo.CheckMD5HashCodes())
                                            {
                                                // Taking the found file updates the request and
                                                // FirmwareFileName together, so the transfer phase
                                                // opens the file that matches the revision.
                                                uf.FirmwareFileVersion = firmwareInfo;
                                                uf.ValidFirmwareFound = true;
                                                FirmwareFileName = Path.Combine(userLocalAppData,
                                                    uf.FirmwareFileVersion.FileName);
                                            }
                                            else
                                            {
                                                uploadResult.CompletionMessage =
                                                    "Firmware file " + firmwareInfo.FileName + " is corrupt.";
                                                uploadResult.Result =
                                                    UploadCompletionInfo.UploadResult.CORRUPT_FIRMWARE_FILE;
                                                uploadResult.Success = false;
                                            }
                                        }
                                        else
                                        {
                                            uploadResult.CompletionMessage = "No valid firmware file found";
                                            uploadResult.Result =
                                                UploadCompletionInfo.UploadResult.NO_VALID_FIRMWARE_FILE_FOUND;
                                            uploadResult.Success = false;
                                        }
                                    }
                                    else
                                    {
                                        uploadResult.CompletionMessage = "No valid firmware file found";
                                        uploadResult.Result = UploadCompletionInfo.UploadResult.NO_VALID_FIRMWARE_FILE_FOUND;
                                        uploadResult.Success = false;
                                    }
                                }

                                // Status is set to true here even when the lookup failed. The
                                // failure details stay in uploadResult, and the revision check
                                // below then decides whether to stop.
                                status = true;
                            }
                        }

                        // Cancelling ends the identify attempts at once, without waiting out the
                        // 2000 ms.
                        if (uf.CancelUpload)
                        {
                            break;
                        }
                    }

                    // A revision mismatch after a valid identify reply marks the result as failed
                    // and stops before any transfer.
                    if (status && uf.FirmwareFileVersion.HardwareRevision != hwRev)
                    {
                        uploadResult.CompletionMessage = "No valid firmware file found";
                        uploadResult.Result = UploadCompletionInfo.UploadResult.NO_VALID_FIRMWARE_FILE_FOUND;
                        uploadResult.Success = false;
                        return uploadResult;
                    }

                    stopWatch.Reset();

                    // No valid identify reply means no transfer. A set cancel flag is reported as
                    // CANCELLED, and anything else as CONNECT_FAILED.
                    if (!status)
                    {
                        if (uf.CancelUpload)
                        {
                            uploadResult.CompletionMessage = "Firmware upload cancelled";
                            uploadResult.Result = UploadCompletionInfo.UploadResult.CANCELLED;
                            uploadResult.Success = false;
                        }
                        else
                        {
                            uploadResult.CompletionMessage = "Failed to upload firmware";
                            uploadResult.Result = UploadCompletionInfo.UploadResult.CONNECT_FAILED;
                            uploadResult.Success = false;
                        }

                        return uploadResult;
                    }

                    DateTime dtStart = DateTime.Now;

                    // Keypad targets get a longer read timeout (15 ms against 5 ms) for the
                    // transfer phase.
                    if (uf.FirmwareFileVersion.DeviceType == DeviceType.Keypad)
                    {
                        SessionData.DeraggerComms.Port.ReadTimeout = 15;
                    }
                    else
                    {
                        SessionData.DeraggerComms.Port.ReadTimeout = 5;
                    }
                    List<string> list_x = new List<string>();
                    DateTime dtStartTx = DateTime.Now;

                    // reTxCounter goes up only on polls that return no message, because every
                    // handled message ends in continue or break. It is never reset, so the
                    // transfer fails after 10 empty polls in total, counted across the whole
                    // transfer.
                    int reTxCounter = 0;
                    // lastId holds the offset of the previous chunk request, or -1 before the
                    // first one. A request for the same offset again is treated as a resend.
                    int lastId = -1;
                    ProtocolRawTxMessage firmwareSendMsg = null;

                    do
                    {
                        // The device drives the transfer. Each received message below is either a
                        // start request (type 64), a chunk request (type 35) or a final result
                        // (type 36).
                        int retRx = serialProtocol.Poll(20, out errMessage);


                        if (retRx > 0)
                        {
                            ProtocolRawRxMessage rxMessage = serialProtocol.GetReceivedMessage();

                            // A start request opens the firmware file again from its beginning,
                            // closing any earlier reader first, and answers with two 4-byte
                            // arguments: a starting offset of 0 and the file length.
                            if ((rxMessage.GetType == 64) && (rxMessage.GetNumberOfArguments == 0))
                            {
                                RequestedSize = 0;
                                FileLength = 0;

                                if (FirmwareFileName.Length > 0)
                                {
                                    if (FirmwareFileReader != null)
                                    {
                                        FirmwareFileReader.Close();
                                        FirmwareFileReader = null;
                                    }

                                    FileStream fs = File.Open(FirmwareFileName, FileMode.Open, FileAccess.Read, FileShare.Read);
                                    FirmwareFileReader = new BinaryReader(fs);
                                    FileLength = (uint)FirmwareFileReader.BaseStream.Length;
                                }


                                ProtocolRawTxMessage firmwareStart = new ProtocolRawTxMessage(64, 2);
                                // BitConverter writes the value in the machine's byte order, so
                                // the device receives the four bytes in that order.
                                byte[] arg = BitConverter.GetBytes(RequestedSize); // total data sent from firmware file till now = 0
                                byte[] arg1 = BitConverter.GetBytes(FileLength); // only one firmware file size
                                firmwareStart.FeedArgument(arg, 4);
                                firmwareStart.FeedArgument(arg1, 4);
                                // The buffers are cleared before the reply so that stale bytes are
                                // not mixed into the next exchange. The 1000 ms pause then gives
                                // the device time before polling resumes.
                                serialProtocol.ClearRxTxBuffers();
                                serialProtocol.SendMessage(firmwareStart);
                                uf.UpdateStarted = true;
                                Thread.Sleep(1000);
                                continue;
                            }

                            // A chunk request carries three arguments: a file id (byte), an offset
                            // (uint) and a size (uint). Each one is decoded into a boxed object
                            // and then cast.
                            if ((rxMessage.GetType == 35) && (rxMessage.GetNumberOfArguments == 3))
                            {
                                byte id = 0;
                                uint offset = 0;
                                uint size = 0;
                                bool sameOffset = false;
                                object objToDecodeInto = 0;
                                Type fieldType = typeof(byte);
                                bool id_conversion_successful = rxMessage.GetArgument(0).Read(ref objToDecodeInto, fieldType);
                                id = (byte)objToDecodeInto;
                                objToDecodeInto = 0;
                                fieldType = typeof(uint);
                                bool offset_conversion_successful = rxMessage.GetArgument(1).Read(ref objToDecodeInto, fieldType);
                                offset = (uint)objToDecodeInto;
                                objToDecodeInto = 0;
                                fieldType = typeof(uint);
                                bool size_conversion_successful = rxMessage.GetArgument(2).Read(ref objToDecodeInto, fieldType);
                                size = (uint)objToDecodeInto;

                                // A request that repeats the previous offset is a resend request.
                                // The file is not read again, so the reader's position stays in
                                // step with the offsets the device asks for.
                                if (lastId == offset)
                                {
                                    sameOffset = true;
                                }

                                lastId = (int)offset;

                                if (id_conversion_successful && offset_conversion_successful && size_conversion_successful)
                                {
                                    // The id chooses the bootloader reader or the firmware reader.
                                    // This method opens only the firmware reader.
                                    BinaryReader br = id == (int)Firmware_File_Request_ID.BOOTLOADER_Firmware
                                        ? BootLoaderFileReader
                                        : FirmwareFileReader;

                                    if (br != null)
                                    {

                                        byte[] srcBytes = new byte[1000];
                                        int srcBytesCount = 0;

                                        // For a resend, the count is set to the requested size so
                                        // the size check passes, and the message built last time
                                        // is sent again unchanged.
                                        if (sameOffset == true)
                                        {
                                            srcBytesCount = (int)size;
                                        }
                                        else
                                        {
                                            // A new request reads the next size bytes from the
                                            // reader's current position. Near the end of the file,
                                            // ReadBytes can return fewer bytes than asked for.
                                            srcBytes = br.ReadBytes((int)size);
                                            srcBytesCount = srcBytes.Count();
                                        }

                                        // A short read sends nothing for this request and goes
                                        // back to polling.
                                        if (srcBytesCount != size)
                                        {
                                            continue;
                                        }

                                        if ((firmwareSendMsg == null) || (sameOffset == false))
                                        {
                                            // The message for a new chunk is built once and kept
                                            // in firmwareSendMsg, so a later resend of the same
                                            // offset can reuse it.
                                            firmwareSendMsg = new ProtocolRawTxMessage(35, 1);
                                            firmwareSendMsg.FeedArgument(srcBytes, (ushort)size);
                                        }

                                        DateTime dtTx1 = DateTime.Now;
                                        TimeSpan tsDiffTx = dtTx1 - dtStartTx;
                                        // dtStartTx marks when the latest chunk was sent. The
                                        // result handler below measures from this point.
                                        dtStartTx = dtTx1;

                                        serialProtocol.ClearRxTxBuffers();
                                        serialProtocol.SendMessage(firmwareSendMsg);

                                        // totalDataSent records the end of the last chunk sent.
                                        // For example, offset 4000 and size 1000 give 5000, which
                                        // the unknown-message case later compares with FileLength.
                                        totalDataSent = offset + (uint)size;

                                        // Progress is the end of the chunk as a whole percentage
                                        // of the file length. For example, (4000 + 1000) * 100 /
                                        // 10000 = 50.
                                        uint progressBarSize = (offset + size) * 100 / (uint)br.BaseStream.Length;

                                        string txt = "Sending " + FirmwareFileName + ": " + totalDataSent + " B, " + progressBarSize + "%   " + tsDiffTx.TotalMilliseconds + "mS";
                                        SetProgressBar(uf.DownLoadProgressBar, (int)progressBarSize);
                                        continue;
                                    }

                                    // A missing reader ends the transfer. Status is not cleared
                                    // here, so the outer loop may start the identify phase again.
                                    if (id == (int)Firmware_File_Request_ID.BOOTLOADER_Firmware)
                                    {
                                        uploadResult.CompletionMessage = "Failed to open Bootloader file.";
                                    }
                                    else
                                    {
                                        uploadResult.CompletionMessage = "Failed to open Firmware file.";
                                    }

                                    uploadResult.Success = false;
                                    break;
                                }
                                else
                                {
                                    // A request whose arguments fail to decode also ends the
                                    // transfer with status still true.
                                    uploadResult.CompletionMessage = "Failed to decode ID, Offset & Size from Request.";
                                    uploadResult.Success = false;
                                    break;
                                }
                            }

                            // The final result carries a single uint code. Code 0 means success,
                            // and any other code is reported as a failure with that code in the
                            // message.
                            if ((rxMessage.GetType == 36) && (rxMessage.GetNumberOfArguments == 1))
                            {
                                uint resultCode = 0;
                                object objToDecodeInto = 0;
                                Type fieldType;

                                DateTime dtTx = DateTime.Now;
                                TimeSpan tsDiffTx = dtTx - dtStartTx;
                                list_x.Add(tsDiffTx.TotalMilliseconds.ToString());
                                fieldType = typeof(uint);
                                rxMessage.GetArgument(0).Read(ref objToDecodeInto, fieldType);
                                resultCode = (uint)objToDecodeInto;

                                // Success leaves status true, but the outer loop still stops
                                // because Success is now true.
                                if (resultCode == 0)
                                {
                                    uploadResult.CompletionMessage = "Successfully uploaded firmware.";
                                    uploadResult.Success = true;
                                    break;
                                }

                                uploadResult.CompletionMessage = "Failed to upload firmware. Code " + resultCode;
                                uploadResult.Success = false;
                                status = false;
                                break;
                            }

                            byte type = rxMessage.GetType;
                            byte numberOfArgs = rxMessage.GetNumberOfArguments;

                            // Any other message type counts as success once everything up to the
                            // file length has been sent. Otherwise it is reported as an unknown
                            // type and the outer loop stops.
                            if (totalDataSent == FileLength)
                            {
                                uploadResult.CompletionMessage = "Successfully uploaded firmware.";
                                uploadResult.Success = true;
                                break;
                            }


                            uploadResult.CompletionMessage = "Unknown Type " + type + " or Invalid Args " + numberOfArgs;
                            uploadResult.Success = false;
                            status = false;
                            break;
                        }

                        reTxCounter++;

                        // The tenth empty poll ends the transfer as a failure with status false,
                        // which also stops the outer loop.
                        if (reTxCounter >= 10)
                        {
                            uploadResult.CompletionMessage = "Failed to upload firmware";
                            uploadResult.Success = false;
                            DateTime dtTx2 = DateTime.Now;
                            TimeSpan tsDiffTx2 = dtTx2 - dtStartTx;
                            list_x.Add(tsDiffTx2.TotalMilliseconds.ToString());
                            status = false;
                            break;
                        }

                        // Between empty polls, a 100 ms pause gives the device time to send its
                        // next request.
                        Thread.Sleep(100);
                    } while (uf.CancelUpload == false);

                    // A cancel during the transfer overrides any success set just before it.
                    if (uf.CancelUpload)
                        uploadResult.Success = false;
                }
                while (!uf.CancelUpload && uploadResult.Success == false && status && uf.ValidFirmwareFound);

                DateTime dtEnd = DateTime.Now;

                // The firmware reader is closed on the normal exit path, so the file is not left
                // open after the loops finish.
                if (FirmwareFileReader != null)
                {
                    FirmwareFileReader.Close();
                    FirmwareFileReader = null;
                }
            }
            catch (Exception)
            {
            }

            return uploadResult;
        }

        /// <summary>
        /// Logs how long the session lasted, clears the comms queue, closes the port, resets the
        /// connect menu and status label, and reinitialises session data. Any exception inside is
        /// swallowed.
        /// </summary>
        private void DisconnectFromDeragger()
        {
            try
            {
                try
                {
                    TimeSpan sessionDuration = SessionData.LoggedInStopwatch.Elapsed;
                    // Hours come from TotalHours, so sessions longer than a day do not wrap
                    // around. For example, 26 h 5 m 3 s is written as "26:05:03".
                    string elapsedTimeSession = string.Format("{0:00}:{1:00}:{2:00}", (int)sessionDuration.TotalHours,
                        sessionDuration.Minutes,
                        sessionDuration.Seconds);

                    Log(MethodInfo.GetCurrentMethod(), "Logged in for " + elapsedTimeSession);

                    // Pending requests are deleted before the port is closed, so none of them run
                    // against a closed port.
                    SessionData.DeleteAllCommsRequests();

                    try
                    {
                        // Closing gets its own try block, so a failed close does not skip the UI
                        // and session reset below.
                        SerialPortIo.ClosePort(SessionData.DeraggerComms);
                    }
                    catch (Exception)
                    {
                    }

                    SessionData.ConnectionStatus = EnumData.ConnectionStatus.NotConnected;
                    EnableToolStripMenuItem(menuStripMain, pCConnectToolStripMenuItem, true);
                    EnableToolStripMenuItem(menuStripMain, pCDisconnectToolStripMenuItem, false);
                    ToolStripStatusLabelColorInvoker(Color.Transparent);
                    ToolStripStatusLabelTestInvoker("??.??.??");
                    
                    // The session data is reinitialised only after the UI has been switched to the
                    // disconnected state.
                    SessionData.ReInitialize();
                }
                catch (Exception)
                {
                }
            }
            finally
            {
                // The finally block always queues a screen refresh, even if the steps above threw.
                RefreshScreenRequest rd = new RefreshScreenRequest();
                SessionData.AddCommsRequest(rd, false, 1);
            }
        }

        /// <summary>
        /// At most one request is taken per tick. If the worker is still busy, no request is
        /// taken and it stays on the queue for a later tick.
        /// </summary>
        private void DeraggerCommsMessageTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // Taking a request removes it from the queue. When nothing is queued, the tick
                // does nothing.
                DeraggerCommsRequest cr = SessionData.DeQueueCommsRequest();

                if (cr != null)
                {
                    // The request becomes the worker's argument, so the DoWork handler receives it
                    // through its event arguments.
                    SessionData.DeraggerCommsManagerBGW.RunWorkerAsync(cr);
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
