/*
 * Sends a firmware file to a device's bootloader over the request's serial port and reports the
 * outcome. It first finds the file and repeats the identify request until the bootloader answers.
 * After that the device leads: its start request opens the file and is answered with offset 0 and
 * the file length, each block request is answered with the bytes at the asked offset, and a
 * completion message ends the transfer with its result code. The request's cancel flag is checked
 * on every loop pass, and the open reader is closed on every exit path.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using PrinoZa.FileUtils;

namespace PrinoZa.FirmwareUpload
{
    /// <summary>
    /// Sends a firmware file to a device's bootloader through the request's port (protocol in
    /// <see cref="ProtocolStack"/>). The device drives the transfer: it asks for the start, then
    /// for each block, then reports the result.
    /// </summary>
    public class Upload
    {
        /// <summary>
        /// Each reply the PC sends reuses the type byte of the device request it answers.
        /// </summary>
        private const byte IDENTIFY = 0x21;
        private const byte BLOCK = 0x23;
        private const byte COMPLETION = 0x24;
        private const byte START = 0x40;

        /// <summary>
        /// Returns the outcome and never throws. The file is looked for in the branded app files
        /// folder.
        /// </summary>
        public UploadCompletionInfo FirmwareUpload(UpdateFirmwareRequest uf)
        {
            UploadCompletionInfo info = new UploadCompletionInfo();
            BinaryReader reader = null;
            try
            {
                string folder = LocalAppFiles.branding == LocalAppFiles.Branding.VelviriaDTC
                    ? LocalAppFiles.GetVelviriaDTCAppFilesLocation()
                    : LocalAppFiles.GetDeraggerAppFilesLocation();
                string fileName = Path.Combine(folder, uf.FirmwareFileVersion.FileName);
                // A missing file ends the upload before anything is sent on the port.
                if (!File.Exists(fileName))
                {
                    info.CompletionMessage = "Firmware file " + uf.FirmwareFileVersion.FileName + " not found.";
                    info.Result = UploadCompletionInfo.UploadResult.Firmware_version_unknown;
                    return info;
                }

                ProtocolStack protocol = new ProtocolStack(uf.Port);
                string error;

                // The identify request is repeated for up to 2 seconds until the bootloader
                // answers it.
                bool identified = false;
                Stopwatch stopWatch = Stopwatch.StartNew();
                while (!identified && !uf.CancelUpload && stopWatch.ElapsedMilliseconds <= 2000)
                {
                    // Clearing the buffers before each identify drops stale bytes and queued
                    // messages, so only an answer to this request can pass the test below.
                    protocol.ClearRxTxBuffers();
                    protocol.SendMessage(new ProtocolRawTxMessage(IDENTIFY, 0));
                    Thread.Sleep(50);
                    // Poll's count is not checked: with nothing queued, GetReceivedMessage returns
                    // an empty type-0 message, which fails the identify test.
                    protocol.Poll(2, out error);
                    ProtocolRawRxMessage rx = protocol.GetReceivedMessage();
                    identified = rx.GetType == IDENTIFY && rx.GetNumberOfArguments != 0;
                }
                if (!identified)
                {
                    // Cancel is tested first, so a loop ended by cancel reports CANCELLED rather
                    // than CONNECT_FAILED.
                    info.CompletionMessage = uf.CancelUpload ? "Firmware upload cancelled" : "Failed to upload firmware";
                    info.Result = uf.CancelUpload ? UploadCompletionInfo.UploadResult.CANCELLED : UploadCompletionInfo.UploadResult.CONNECT_FAILED;
                    return info;
                }

                // Ten polls in a row with nothing received end the transfer.
                int emptyPolls = 0;
                // The offset is a uint and widens to long when compared with this, so -1 never
                // matches and the first block request always reads the file.
                long lastOffset = -1;
                ProtocolRawTxMessage block = null;
                while (!uf.CancelUpload)
                {
                    // An empty pass costs up to 20 reads at the port's ReadTimeout plus 100 ms.
                    // The timeout result depends on whether a start reply was ever sent.
                    if (protocol.Poll(20, out error) == 0)
                    {
                        if (++emptyPolls >= 10)
                        {
                            info.CompletionMessage = "Failed to upload firmware";
                            info.Result = uf.UpdateStarted
                                ? UploadCompletionInfo.UploadResult.Uploadbut__Completion_Response_not_recieved
                                : UploadCompletionInfo.UploadResult.TIMEOUT;
                            return info;
                        }
                        Thread.Sleep(100);
                        continue;
                    }
                    emptyPolls = 0;
                    ProtocolRawRxMessage rx = protocol.GetReceivedMessage();

                    // A repeated start request reopens the file and resets lastOffset, so the
                    // transfer restarts from the beginning.
                    if (rx.GetType == START && rx.GetNumberOfArguments == 0)
                    {
                        // The start reply gives offset 0 and the file length.
                        if (reader != null)
                        {
                            reader.Close();
                        }
                        reader = new BinaryReader(File.OpenRead(fileName));
                        ProtocolRawTxMessage start = new ProtocolRawTxMessage(START, 2);
                        start.FeedArgument(BitConverter.GetBytes((uint)0), 4);
                        start.FeedArgument(BitConverter.GetBytes((uint)reader.BaseStream.Length), 4);
                        // Clearing before the send also discards any later device message already
                        // queued.
                        protocol.ClearRxTxBuffers();
                        protocol.SendMessage(start);
                        uf.UpdateStarted = true;
                        lastOffset = -1;
                    }
                    else if (rx.GetType == BLOCK && rx.GetNumberOfArguments == 3 && reader != null)
                    {
                        // A request for the same offset again gets the same block again.
                        object value = 0;
                        // Argument 0, the id, is not read; only offset and size are used.
                        rx.GetArgument(1).Read(ref value, typeof(uint));
                        uint offset = (uint)value;
                        rx.GetArgument(2).Read(ref value, typeof(uint));
                        uint size = (uint)value;
                        if (offset != lastOffset)
                        {
                            reader.BaseStream.Position = offset;
                            // At the end of the file ReadBytes can return fewer bytes than asked,
                            // and the block carries only what was read.
                            byte[] data = reader.ReadBytes((int)size);
                            block = new ProtocolRawTxMessage(BLOCK, 1);
                            block.FeedArgument(data, (ushort)data.Length);
                            lastOffset = offset;
                        }
                        protocol.ClearRxTxBuffers();
                        protocol.SendMessage(block);
                        if (uf.Worker != null && uf.Worker.WorkerReportsProgress && reader.BaseStream.Length > 0)
                        {
                            // Example: offset 2000, size 1000, length 5000 gives 3000*100/5000 =
                            // 60%. Min caps the last block, so offset 4000, size 1000, length 4500
                            // gives 100%. The length test keeps the division from dividing by
                            // zero.
                            uf.Worker.ReportProgress((int)(Math.Min(offset + size, reader.BaseStream.Length) * 100 / reader.BaseStream.Length));
                        }
                    }
                    else if (rx.GetType == COMPLETION && rx.GetNumberOfArguments == 1)
                    {
                        object value = 0;
                        rx.GetArgument(0).Read(ref value, typeof(uint));
                        uint resultCode = (uint)value;
                        // Any nonzero code is a failure and is shown in the message, for example
                        // "Failed to upload firmware. Code 1".
                        info.Success = resultCode == 0;
                        info.Result = info.Success ? UploadCompletionInfo.UploadResult.SUCCESS : UploadCompletionInfo.UploadResult.FAILED;
                        info.CompletionMessage = info.Success ? "Successfully uploaded firmware." : "Failed to upload firmware. Code " + resultCode;
                        return info;
                    }
                }

                // Reached only when the loop sees the cancel flag at its top.
                info.CompletionMessage = "Firmware upload cancelled";
                info.Result = UploadCompletionInfo.UploadResult.CANCELLED;
            }
            catch (Exception ex)
            {
                // Any exception, such as a port or file I/O error, becomes FAILED carrying the
                // exception's message.
                info.CompletionMessage = "Firmware Upload Failed : " + ex.Message;
                info.Result = UploadCompletionInfo.UploadResult.FAILED;
            }
            finally
            {
                // The returns inside the try also pass through here, so the file is released
                // however the upload ends.
                if (reader != null)
                {
                    reader.Close();
                }
            }
            return info;
        }
    }
}
