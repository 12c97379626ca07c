/*
 * Runs a Windows Forms dialog that sends a firmware file over a serial port to a device
 * bootloader, one block at a time as the device asks for each. The user opens a port (or the
 * caller passes one in) and picks a file, whose path is kept in the Bootloader settings, then
 * starts the upload. The static CurrentState decides through SetButtonsEnabled which buttons are
 * enabled. Upload_Load wires the BackgroundWorker to FirmwareUploadBGW_DoWork, which makes a 0x21
 * ID handshake, answers a 0x40 query with the file size, sends each 0x23 block from a forward-only
 * BinaryReader and stops on a 0x24 completion code. Worker-thread code changes controls through
 * the Invoke-based Set helpers, and the completed handler closes the file, shows the outcome and
 * offers a retry.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using log4net;
using System.Data;
using System.Drawing;
using System.IO;
using System.Threading;
using System.IO.Ports;
using DeraggerSoftware.Settings;
using DeraggerSoftware.Utilities;
using PrinoZa.FirmwareUpload;
using System.Linq;
using DeraggerSoftware.Classes;

namespace DeraggerSoftware.FirmwareUtilities
{
    /// <summary>
    /// The form owns the serial port it holds: FirmwareUpload_FormClosing closes and disposes
    /// BootLoaderPort, and that includes a port passed to the constructor. Upload state is split
    /// between instance fields (port, readers, file name, worker) and the static CurrentState, so
    /// both must agree before UploadFirmware will start a run.
    /// </summary>
    public class Upload : System.Windows.Forms.Form
    {
        private ushort UserID { get; set; }
        private ushort Password { get; set; }

        /// <summary>
        /// Cancellation flag that WorkThreadFunction checks once per loop pass. The
        /// BackgroundWorker's CancelAsync does not touch it, so that thread ends on a cancel only
        /// when this is set.
        /// </summary>
        private bool ThreadCancelled { get; set; }
        /// <summary>
        /// Result object that WorkThreadFunction fills in from its own thread and
        /// nFirmwareUploadBGW_DoWork hands on after Join. It is created in Upload_Load, so nothing
        /// that uses it may run before the form has loaded.
        /// </summary>
        private UploadCompletionInfo UploadCompletion { get; set; }

        /// <summary>
        /// Static, so every Upload instance shares the state, and it carries over between openings
        /// of the dialog. The constructor that takes a port neither resets it nor calls
        /// SetButtonsEnabled.
        /// </summary>
        public static State CurrentState { get; set; }

        private bool PortsAvailable { get; set; }

        /// <summary>
        /// Holds either the port handed to the constructor or one created by buttonConnect_Click.
        /// Every worker variant sends and receives through it. When it is null, UploadFirmware
        /// falls back to State.Start instead of starting.
        /// </summary>
        private SerialPort BootLoaderPort { get; set; }     //LPC bootloader port.
        /// <summary>
        /// Opened when the device sends a 0x40 query, then read forward for each block request. The
        /// completed handlers close it and set it back to null, so the next run opens the file
        /// again from its start.
        /// </summary>
        private BinaryReader FirmwareFileReader { get; set; }
        /// <summary>
        /// Selected when a block request carries id 0. While it is null, such a request ends the
        /// upload with "Failed to open Bootloader file."
        /// </summary>
        private BinaryReader BootLoaderFileReader { get; set; } //For debug 

        private BackgroundWorker FirmwareUploadBGW { get; set; }

        private object ThreadLock { get; set; }
        /// <summary>
        /// Path of the file to send. When it is empty, the 0x40 reply reports size 0 and no reader
        /// is opened.
        /// </summary>
        private string FirmwareFileName { get; set; }
        private byte slaveId = 1;

        /// <summary>
        /// Read by SetButtonsEnabled. Complete has no branch there, so setting it leaves every
        /// button as it was.
        /// </summary>
        public enum State
        {
            Start = 0,
            SelectFile,
            ReadyToGo,
            Uploading,
            Complete,
        }

        /// <summary>
        /// Used when the caller already has the bootloader port. The connect button and port list
        /// are disabled so that only the given port is used. The title-bar control box is hidden,
        /// so the dialog closes through the Exit button.
        /// </summary>
        public Upload(SerialPort _bootloaderPort)
        {
            InitializeComponent();

            buttonConnect.Enabled = false;
            comboBoxPort.Enabled = false;
            BootLoaderPort = _bootloaderPort;
            ControlBox = false;
        }

        /// <summary>
        /// Throws when SerialPort.GetPortNames returns no names, so the caller must be ready for
        /// the constructor to fail. Starting in State.Start enables only Connect and Exit.
        /// </summary>
        public Upload()
        {
            InitializeComponent();

            if (!LoadComPortCombo())
            {
                System.Exception exception = new System.Exception("No communication ports detected.");
                throw exception;
            }

            BootLoaderPort = null;
            CurrentState = State.Start;
            SetButtonsEnabled();
            ControlBox = false;
        }

        private void Upload_Load(object sender, EventArgs e)
        {
            try
            {
                // The worker is created here rather than in a constructor, so UploadFirmware and
                // buttonCancel_Click depend on the Load event having run first. Progress reporting
                // and cancellation are both turned on.
                FirmwareUploadBGW = new BackgroundWorker();
                FirmwareUploadBGW.WorkerReportsProgress = true;
                FirmwareUploadBGW.ProgressChanged += new ProgressChangedEventHandler(FirmwareUploadBGW_ProgressChanged);
                FirmwareUploadBGW.WorkerSupportsCancellation = true;
                FirmwareUploadBGW.DoWork += new DoWorkEventHandler(FirmwareUploadBGW_DoWork);
                FirmwareUploadBGW.RunWorkerCompleted += new RunWorkerCompletedEventHandler(FirmwareUploadBGW_RunWorkerCompleted);

                FirmwareFileReader = null;  //File inly opens when needed.
                BootLoaderFileReader = null;

                // The last file chosen in SelectFirmwareFile is restored into FirmwareFileName.
                // maskedTextBoxFirmwareFile still reads "No File Selected", though, so in
                // State.SelectFile the upload button stays disabled until a file is picked again
                // in this dialog.
                Bootloader bootloaderSettings = new Bootloader();
                if (bootloaderSettings.LastFileUsed.Length > 0)
                {
                    FirmwareFileName = bootloaderSettings.LastFileUsed;
                }
                else
                {
                    FirmwareFileName = string.Empty;
                }
                
                ThreadCancelled = false;
                UploadCompletion = new UploadCompletionInfo();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The Set helpers and UpdateListBox share one pattern. Called off the UI thread, each one
        /// re-invokes itself on the form's thread through Control.Invoke, which blocks the caller
        /// until the update has run; on the UI thread it sets the property directly. Exceptions,
        /// such as a bar value outside Minimum..Maximum, are caught and dropped.
        /// </summary>
        private delegate void SetProgressBarDelegate(ProgressBar pb, int value);
        private void SetProgressBar(ProgressBar pb, int value)
        {
            try
            {
                if (pb.InvokeRequired)
                {
                    SetProgressBarDelegate d = new SetProgressBarDelegate(SetProgressBar);
                    this.Invoke(d, new object[] { pb, value });
                }
                else
                {
                    pb.Value = value;
                }
            }
            catch (Exception)
            {
            }
        }

        private delegate void SetMaskedTBDelegate(MaskedTextBox mtb, string text);
        private void SetMaskedTB(MaskedTextBox mtb, string text)
        {
            try
            {
                if (mtb.InvokeRequired)
                {
                    SetMaskedTBDelegate d = new SetMaskedTBDelegate(SetMaskedTB);
                    this.Invoke(d, new object[] { mtb, text });
                }
                else
                {
                    mtb.Text = text;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// SetButtonsEnabled routes every change through this helper, which lets state changes made
        /// on the worker thread reach the buttons.
        /// </summary>
        private delegate void SetControlEnabledDelegate(Control control, bool enabled);
        private void SetControlEnabled(Control control, bool enabled)
        {
            try
            {
                if (control.InvokeRequired)
                {
                    SetControlEnabledDelegate d = new SetControlEnabledDelegate(SetControlEnabled);
                    this.Invoke(d, new object[] { control, enabled });
                }
                else
                {
                    control.Enabled = enabled;
                }
            }
            catch (Exception)
            {
            }
        }

        private delegate void UpdateListBoxDelegate(ListBox lb, string sText);
        private void UpdateListBox(ListBox lb, string sText)
        {
            try
            {
                if (lb.InvokeRequired)
                {
                    UpdateListBoxDelegate d = new UpdateListBoxDelegate(UpdateListBox);
                    this.Invoke(d, new object[] { lb, sText });
                }
                else
                {
                    // Insertion at index 0 keeps the newest status line at the top of listBox1.
                    listBox1.Items.Insert(0, sText);
                }
            }
            catch (Exception)
            {
            }
        }

        //Load the available serial port names into combo box.
        //---------------------------------------------------
        private bool LoadComPortCombo()
        {
            // Returns false only when there are no port names; a later exception is swallowed and
            // true is still returned. FindStringExact matches the whole name, ignoring case, so a
            // saved "COM1" does not select "COM12". Not found (-1) and index 0 both select the
            // first port.
            try
            {
                string[] sports = SerialPort.GetPortNames();
                if (sports.Count() < 1)
                {
                    PortsAvailable = false;
                    return false;
                }

                PortsAvailable = true;
                comboBoxPort.DataSource = sports;

                //Select last used port:
                ConnectToPC connecttopc = new ConnectToPC();
                string lastPort = connecttopc.Port;
                int lastIndex = comboBoxPort.FindStringExact(lastPort);
                if (lastIndex > 0)
                {
                    comboBoxPort.SelectedIndex = lastIndex; //Select last comm port in table.
                }
                else
                {
                    comboBoxPort.SelectedIndex = 0;
                }
            }
            catch (Exception)
            {
            }
            return true;
        }

        //Firmware upload BGW
        //------------------------------
        private void FirmwareUploadBGW_DoWork(object sender, DoWorkEventArgs e)
        {
            // Built locally and stored in e.Result only when the upload ends with a message. A
            // cancelled run leaves e.Result as false, which the completed handler never reads
            // because it checks Cancelled first.
            UploadCompletionInfo completion = new UploadCompletionInfo();

            BackgroundWorker worker = sender as BackgroundWorker;

            SetMaskedTB (maskedTextBoxFirmwareID, string.Empty);
            SetProgressBar(progressBar1, 0);
            
            string s = string.Empty;

            e.Result = false;
            
            //Communication with Bootloader on Derag2 board occurs as follows:
            //<Request ID message> (Type 0x21))
            //Once response is received with ID, respond with N bytes (<= 1000) (Type 0x23)
            //Continue until a Type 0x24 request is received. Returns 0 in case of success.

            try
            {
                ProtocolStack protocol = new ProtocolStack(BootLoaderPort);

                bool ok = false;

                // Outer loop: only too many empty polls (which set ok false) start the 0x21
                // handshake again. The worker ends on success, on a failed request (bad request,
                // missing file) or a nonzero completion code with its failure in e.Result, on
                // cancel, on a malformed ID reply or on an exception.
                do
                {
                    // Each pass of the outer loop starts a fresh handshake. A 0x21 request with no
                    // arguments is sent about every 50 ms plus poll time, with no cap on attempts,
                    // until a valid ID reply arrives, a malformed one ends the run, or a cancel is
                    // requested.
                    UpdateListBox(listBox1, "Trying to establish connection");

                    while (!ok)
                    {
                        BootLoaderPort.ReadTimeout = 5;   
                        ProtocolRawTxMessage tx = new ProtocolRawTxMessage(0x21, 0);
                        protocol.SendMessage(tx);

                        // The 50 ms pause gives the device time to answer before the single
                        // Poll(2). If no 0x21 reply is there, the request is simply sent again on
                        // the next pass.
                        Thread.Sleep(50);
                        protocol.Poll(2, out s);            //Poll once for responses.
                        ProtocolRawRxMessage rxmsg;
                        rxmsg = protocol.GetReceivedMessage();
                        
                        // Only a 0x21 reply with exactly 9 arguments counts as the ID. Any other
                        // message is ignored and the request is repeated.
                        if ((rxmsg.GetNumberOfArguments != 0) && ((rxmsg.GetType == 0x21) && (rxmsg.GetNumberOfArguments == 9)))
                        {
                            bool failed;
                            string firmwareid;

                            failed = false;
                            firmwareid = string.Empty;
                            string tmp;
                            foreach (ProtocolRawRxArgument arg in rxmsg.Raw_RX_Argument_Array)
                            {
                                tmp = string.Empty;
                                byte[] barr;
                                barr = arg.GetArgument();
                                // A null argument marks the reply as malformed. The handshake then
                                // stops with a failure instead of retrying.
                                if (barr == null)
                                {
                                    failed = true;
                                    break;
                                }
                                foreach (byte b in barr)
                                {
                                    // Each byte becomes two uppercase hex digits, and the
                                    // arguments are joined in order. For example, arguments {0x01,
                                    // 0x2A} and {0xFF} give "012AFF".
                                    tmp += b.ToString("X2");
                                }
                                
                                firmwareid += tmp;
                            }

                            if (!failed)
                            {
                                ok = true;
                                try
                                {
                                    SetMaskedTB(maskedTextBoxFirmwareID, firmwareid);   //May fail
                                }
                                catch (Exception ex)
                                {
                                    string s1=ex.Message;
                                }
                            }
                            else
                            {
                                SetMaskedTB(maskedTextBoxFirmwareID, "ID:Error in received message");
                                completion.CompletionMessage = "Error in received message";
                                completion.Success = false;
                                e.Result = completion;
                                // This break leaves ok false, so the !ok block below ends the
                                // worker with the failure already stored in e.Result.
                                break;
                            }
                        }
                        
                        // Cancel is checked once per handshake attempt. With ok still false, the
                        // block below returns, and the completed handler sees Cancelled.
                        if (worker.CancellationPending == true)
                        {
                            e.Cancel = true;
                            break;
                        }
                    }
                    // Reached on a malformed ID reply or on a cancel. Start is set here, but on a
                    // cancel the completed handler then moves the state on to ReadyToGo.
                    if (!ok)
                    {
                        //Failure to connect. Give up.
                        CurrentState = State.Start;
                        SetButtonsEnabled();
                        return;
                    }

                    UpdateListBox(listBox1, "Connected");
                    
                    // poll_ts and lk_ts only collect timing samples in milliseconds; no decision
                    // below depends on them.
                    List<string> poll_ts = new List<string>();

                    BootLoaderPort.ReadTimeout = 5;   
                    DateTime lk_ts = DateTime.Now;
                    
                    int emptyPollCount = 0;
                    // Offset of the previous block request. It starts at -1 so the first request
                    // is never taken for a repeat. It is declared inside the outer loop, so every
                    // new handshake clears it.
                    int lastID = -1;
                    // Copy of the last block read, kept so a repeated request can be answered
                    // without touching the file. Its 1000 bytes bound the block size a request may
                    // ask for, matching the at-most-1000-byte blocks of the protocol.
                    byte[] sFile = new byte[1000];
                    // The last block message built. A repeated request resends this same message
                    // object.
                    ProtocolRawTxMessage blockTx = null;

                    do
                    {
                        //Send blocks. Wait for the Bootloader to request them.
                        //---------------------------------------------------
                        int msgs_rxd = protocol.Poll(20, out s);        //Poll for responses.
                        if(msgs_rxd > 0)
                        {
                            emptyPollCount = 0;
                            ProtocolRawRxMessage rxmsg;
                            rxmsg = protocol.GetReceivedMessage();        //Copies latest message.

                            // Query
                            if ((rxmsg.GetType == 0x40) && (rxmsg.GetNumberOfArguments == 0))
                            {
                                uint offset = 0;
                                uint size = 0;     //When using the bootloader supplied binary, unused args = 0.

                                UpdateListBox(listBox1, "Query Message Received");

                                // With no file name, the reply carries offset 0 and size 0 and no
                                // reader is opened. A later block request with a nonzero id then
                                // fails with "Failed to open Firmware file."
                                if (FirmwareFileName.Length > 0)
                                {
                                    // The file is opened for reading only, sharing reads, so a
                                    // read-only file or one another program is reading can be
                                    // sent. Closing first drops the reader of an earlier query, so a
                                    // query after a reconnect reads the file again from its start.
                                    if (FirmwareFileReader != null)
                                    {
                                        FirmwareFileReader.Close();
                                        FirmwareFileReader = null;
                                    }
                                    FirmwareFileReader = new BinaryReader(System.IO.File.Open(FirmwareFileName, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read));
                                    size = (uint)FirmwareFileReader.BaseStream.Length;
                                }

                                ProtocolRawTxMessage tx = new ProtocolRawTxMessage(0x40, 2);
                                // Both arguments go out as 4-byte values in the machine's byte
                                // order from BitConverter, and the offset here is always 0. For
                                // example, a 48,000-byte file gives size bytes 80 BB 00 00 on a
                                // little-endian PC.
                                byte[] barray_offset = BitConverter.GetBytes(offset);
                                byte[] barray_size = BitConverter.GetBytes(size);
                                
                                tx.FeedArgument(barray_offset, 4);  //Add offset arg
                                tx.FeedArgument(barray_size, 4);    //Add Size arg

                                protocol.SendMessage(tx);
                                
                                // In a do-while, continue jumps to the loop condition, so
                                // cancellation is still checked after each handled message.
                                continue;
                            }

                            // Request
                            else if ((rxmsg.GetType == 0x23) && (rxmsg.GetNumberOfArguments == 3))
                            {
                                byte id = 0;
                                uint offset = 0;
                                uint size = 0;    
                                bool isDuplicate = false;
                                
                                // The arguments are read in the order id (byte), offset (uint),
                                // size (uint). Each is read into a boxed object and unboxed to its
                                // type. The three Read results are kept so that a failed decode is
                                // reported below.
                                object temp = 0;
                                System.Type Utype1 = typeof(byte);
                                bool ok1 = rxmsg.GetArgument(0).Read(ref temp, Utype1);
                                id = (byte)temp;

                                temp = 0;
                                System.Type Utype2 = typeof(uint);
                                bool ok2 = rxmsg.GetArgument(1).Read(ref temp, Utype2);
                                offset = (uint)temp;

                                temp = 0;
                                System.Type Utype3 = typeof(uint);
                                bool ok3 = rxmsg.GetArgument(2).Read(ref temp, Utype3);
                                size = (uint)temp;

                                // A request for the same offset as the previous one is treated as
                                // a resend of that block. Example: requests at offsets 0, 1000,
                                // 1000 send bytes 0–999 once and 1000–1999 twice, reading the file
                                // only twice. The offset is never used to seek; the reader only
                                // moves forward, so blocks must be requested in order.
                                if (lastID == (int)offset)
                                {
                                    isDuplicate = true;
                                }
                                lastID = (int)offset;

                                if (ok1 && ok2 && ok3)
                                {
                                    BinaryReader br;
                                    // Id 0 selects the bootloader reader, and any other id selects
                                    // the firmware reader.
                                    if (id == 0)
                                    {
                                        br = BootLoaderFileReader;
                                    }
                                    else
                                    {
                                        br = FirmwareFileReader;
                                    }

                                    if (br != null)
                                    {
                                        //Open corresponding file. If duplicate, use current file block
                                        byte[] barray = new byte[1000];
                                        int read_size = 0;

                                        // For a repeat, the saved copy in sFile stands in for a
                                        // read, so the reader's position does not move.
                                        if (isDuplicate)
                                        {
                                            Buffer.BlockCopy(sFile, 0, barray, 0, (int)size);
                                            read_size = (int)size;
                                        }
                                        else
                                        {
                                            // A new block advances the reader by size bytes. The
                                            // same bytes are copied into sFile in case the device
                                            // asks for this block again.
                                            barray = br.ReadBytes((int)size);
                                            read_size = barray.Count();
                                            Buffer.BlockCopy(barray, 0, sFile, 0, (int)size);
                                        }

                                        if (read_size == size)
                                        {
                                            // A new message is built for each new block; only a
                                            // repeat reuses the previous one. The size is cast to
                                            // ushort for FeedArgument, which is enough for blocks
                                            // of up to 1000 bytes.
                                            if (blockTx == null || isDuplicate == false)
                                            {
                                                blockTx = new ProtocolRawTxMessage(0x23, 1);
                                                blockTx.FeedArgument(barray, (ushort)size);
                                            }
                                            DateTime now1 = DateTime.Now;
                                            TimeSpan ts1 = now1 - lk_ts;
                                            lk_ts = now1;

                                            protocol.ClearRxTxBuffers();      //Clear interface before sending next block.
                                            protocol.SendMessage(blockTx);

                                            uint offset_size = offset + size;
                                            // Percent of the file covered once this block arrives,
                                            // with integer division. Example: for a 50,000-byte
                                            // file, a request at offset 24,000 for 1,000 bytes
                                            // gives 25,000 × 100 / 50,000 = 50.
                                            uint iperc = (offset + size) * 100 / (uint)br.BaseStream.Length;
                                            string supdate = "Sending " + FirmwareFileName + ": " + offset_size.ToString() + " B, " + iperc.ToString() + "%   " + ts1.TotalMilliseconds.ToString()+"mS";
                                            // The bar follows every block here, not only whole
                                            // tens as in FirmwareUploadBGW2_DoWork.
                                            SetProgressBar(progressBar1, (int)iperc);
                                            continue;
                                        }
                                    }
                                    else
                                    {
                                        // Reached when the reader for the requested id is null.
                                        // For firmware this means no 0x40 query opened the file
                                        // earlier in this run.
                                        if (id == 0)
                                        {
                                            completion.CompletionMessage = "Failed to open Bootloader file.";
                                        }
                                        else
                                        {
                                            completion.CompletionMessage = "Failed to open Firmware file.";
                                        }

                                        completion.Success = false;
                                        e.Result = completion;

                                        break;
                                    }
                                }
                                else
                                {
                                    completion.CompletionMessage = "Failed to decode ID, Offset & Size from Request.";
                                    completion.Success = false;
                                    e.Result = completion;

                                    break;
                                }
                            }

                            // Upload complete ?
                            else if ((rxmsg.GetType == 0x24) && (rxmsg.GetNumberOfArguments == 1))
                            {
                                object temp = 0;

                                DateTime now2 = DateTime.Now;
                                TimeSpan ts2 = now2 - lk_ts;
                                poll_ts.Add(ts2.TotalMilliseconds.ToString());

                                //Completion code 0 means success:
                                System.Type Utype = typeof(uint);
                                rxmsg.GetArgument(0).Read(ref temp, Utype);
                                uint completion_code = (uint)temp;

                                // A nonzero completion code ends the upload with the code in
                                // the failure message.
                                if (completion_code == 0)
                                {
                                    completion.CompletionMessage = "Successfully uploaded firmware.";

                                    completion.Success = true;
                                    e.Result = completion;
                                    // Success breaks the transfer loop while ok is still true, so
                                    // the outer loop ends as well and no new handshake starts.
                                    break;
                                }
                                else
                                {
                                    completion.CompletionMessage = "Failed to upload firmware. Code " + completion_code.ToString();
                                    completion.Success = false;
                                    e.Result = completion;
                                    break;
                                }
                            }

                            // Messages that match none of the branches above are dropped here
                            // without a reply.
                            continue;
                        }

                        // emptyPollCount counts the polls in a row that returned no message; any
                        // message received, of whatever type, sets it back to 0 and skips the
                        // sleep. After 101 empty polls in a row, each followed by 100 ms of sleep
                        // (over 10 s of silence), the transfer loop is left with ok false and the
                        // handshake is repeated.
                        emptyPollCount++;
                        if (emptyPollCount > 100)
                        {
                            DateTime now3 = DateTime.Now;
                            TimeSpan ts3 = now3 - lk_ts;
                            poll_ts.Add(ts3.TotalMilliseconds.ToString());
                            // Leaving with ok false sends the outer loop back to the 0x21
                            // handshake. lastID and blockTx start fresh there, and the firmware
                            // reader stays open until the next query closes and reopens it.
                            ok = false;             //Just try again for now.
                            break;
                        }

                        // After this pause, the loop condition copies CancellationPending into
                        // e.Cancel. A cancel therefore ends both loops, and the completed handler
                        // sees Cancelled.
                        Thread.Sleep(100);

                    } while ((e.Cancel = worker.CancellationPending) == false);
                } while (e.Cancel != true && ok == false);
            }
            catch (Exception ex)
            {
                // Any exception, whether from the port, the file or argument decoding, ends the
                // run here as a failure carrying the exception's message, which the completed
                // handler offers to retry.
                completion.CompletionMessage = "Firmware Upload Failed : " + ex.Message;
                completion.Success = false;
                e.Result = completion;
            }
        }

        /// <summary>
        /// Runs on the UI thread after DoWork returns. The reader is closed first in every case, so
        /// a retry or a new upload opens the file again from its start.
        /// </summary>
        private void FirmwareUploadBGW_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                //Close file if it's open.
                if (FirmwareFileReader != null)
                {
                    FirmwareFileReader.Close();
                    FirmwareFileReader = null;
                }


                if (e.Cancelled == true)
                {
                    CurrentState = State.ReadyToGo;
                    SetButtonsEnabled();
                    SetProgressBar(progressBar1, 0);
                }
                else
                {
                    // With Cancelled false, DoWork has stored an UploadCompletionInfo in e.Result
                    // before returning, so this cast holds.
                    UploadCompletionInfo completion = (UploadCompletionInfo)e.Result;

                    if (completion.Success == false)
                    {
                        // Retry starts again at once through UploadFirmware. The worker is no
                        // longer busy while this handler runs, so RunWorkerAsync can start it
                        // again.
                        DialogResult retry = DeraggerMsgBox.Show(SessionData.MainForm, completion.CompletionMessage,
                                                                 "Firmware upload", MessageBoxButtons.RetryCancel,
                                                                 MessageBoxIcon.Error);
                        if (retry == System.Windows.Forms.DialogResult.Retry)
                        {
                            SetProgressBar(progressBar1, 0);
                            UploadFirmware();
                        }
                        else
                        {
                            SetProgressBar(progressBar1, 0);
                            // Declining a retry returns to file selection, where the upload button
                            // again depends on the text in maskedTextBoxFirmwareFile.
                            CurrentState = State.SelectFile;
                            SetButtonsEnabled();
                        }                        
                    }
                    else
                    {
                        DeraggerMsgBox.Show(SessionData.MainForm, completion.CompletionMessage,
                                            "Firmware upload",
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Information);

                        CurrentState = State.SelectFile;
                        SetButtonsEnabled();
                    }
                    
                }
            }
            catch (Exception)
            {
            }
        }
        
        /// <summary>
        /// ProgressChanged is raised on the UI thread, so the bar is set directly here. The DoWork
        /// methods move the bar through SetProgressBar rather than ReportProgress.
        /// </summary>
        private void FirmwareUploadBGW_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progressBar1.Value = e.ProgressPercentage;
        }

        /// <summary>
        /// Follows the same protocol as FirmwareUploadBGW_DoWork, but makes one handshake with no
        /// reconnect. The transfer loop has no empty-poll limit and no sleep, so it keeps polling
        /// until a 0x24 message, a failure, an exception or a cancel. Repeats get no special
        /// handling: every request reads the next bytes of the file.
        /// </summary>
        private void FirmwareUploadBGW2_DoWork(object sender, DoWorkEventArgs e)
        {
            UploadCompletionInfo completion = new UploadCompletionInfo();

            BackgroundWorker worker = sender as BackgroundWorker;

            SetMaskedTB(maskedTextBoxFirmwareID, string.Empty);
            SetProgressBar(progressBar1, 0);

            string s = string.Empty;

            e.Result = false;

            //Communication with Bootloader on Derag2 board occurs as follows:
            //<Request ID message> (Type 0x21))
            //Once response is received with ID, respond with N bytes (<= 1000) (Type 0x23)
            //Continue until a Type 0x24 request is received. Returns 0 in case of success.

            try
            {
                ProtocolStack protocol = new ProtocolStack(BootLoaderPort);

                bool ok = false;

                while (!ok)
                {
                    BootLoaderPort.ReadTimeout = 5;
                    ProtocolRawTxMessage tx = new ProtocolRawTxMessage(0x21, 0);
                    protocol.SendMessage(tx);

                    Thread.Sleep(50);
                    protocol.Poll(2, out s);            //Poll once for responses.
                    ProtocolRawRxMessage rxmsg;
                    rxmsg = protocol.GetReceivedMessage();

                    if ((rxmsg.GetNumberOfArguments != 0) && ((rxmsg.GetType == 0x21) && (rxmsg.GetNumberOfArguments == 9)))
                    {
                        bool failed;
                        string firmwareid;

                        failed = false;
                        firmwareid = string.Empty;
                        string tmp;
                        foreach (ProtocolRawRxArgument arg in rxmsg.Raw_RX_Argument_Array)
                        {
                            tmp = string.Empty;
                            byte[] barr;
                            barr = arg.GetArgument();
                            if (barr == null)
                            {
                                failed = true;
                                break;
                            }
                            foreach (byte b in barr)
                            {
                                tmp += b.ToString("X2");
                            }

                            firmwareid += tmp;
                        }

                        if (!failed)
                        {
                            ok = true;
                            try
                            {
                                SetMaskedTB(maskedTextBoxFirmwareID, firmwareid);   //May fail
                            }
                            catch (Exception ex)
                            {
                                string s1 = ex.Message;
                            }
                        }
                        else
                        {
                            SetMaskedTB(maskedTextBoxFirmwareID, "ID:Error in received message");
                            completion.CompletionMessage = "Error in received message";
                            completion.Success = false;
                            e.Result = completion;
                            break;
                        }
                    }

                    if (worker.CancellationPending == true)
                    {
                        e.Cancel = true;
                        break;
                    }
                }
                // A malformed ID reply or a cancel ends the worker here, before the transfer loop.
                if (!ok)
                {
                    //Failure to connect. Give up.
                    CurrentState = State.Start;
                    SetButtonsEnabled();
                    return;
                }

                BootLoaderPort.ReadTimeout = 5;

                List<string> poll_ts = new List<string>();

                DateTime lk_ts = DateTime.Now;

                //Send blocks. Wait for the Bootloader to request them.
                //---------------------------------------------------
                do
                {
                    int msgs_rxd = protocol.Poll(20, out s);        //Poll for responses.
                    if (msgs_rxd > 0)
                    {
                        ProtocolRawRxMessage rxmsg;
                        rxmsg = protocol.GetReceivedMessage();        //Copies latest message.

                        // Query
                        if ((rxmsg.GetType == 0x40) && (rxmsg.GetNumberOfArguments == 0))
                        {
                            uint offset = 0;
                            uint size = 0;     //When using the bootloader supplied binary, unused args = 0.

                            if (FirmwareFileName.Length > 0)
                            {
                                FirmwareFileReader = new BinaryReader(File.Open(FirmwareFileName, FileMode.Open, FileAccess.Read, FileShare.Read));
                                size = (uint)FirmwareFileReader.BaseStream.Length;
                            }

                            ProtocolRawTxMessage tx = new ProtocolRawTxMessage(0x40, 2);
                            byte[] barray_offset = BitConverter.GetBytes(offset);
                            byte[] barray_size = BitConverter.GetBytes(size);

                            tx.FeedArgument(barray_offset, 4);  //Add offset arg
                            tx.FeedArgument(barray_size, 4);    //Add Size arg

                            protocol.SendMessage(tx);
                            // After the query reply, the worker waits one second and sets the bar
                            // to 10 before it polls for the first block request.
                            Thread.Sleep(1000);                            
                            SetProgressBar(progressBar1, 10);
                            continue;
                        }

                        // Request
                        else if ((rxmsg.GetType == 0x23) && (rxmsg.GetNumberOfArguments == 3))
                        {
                            byte id = 0;
                            uint offset = 0;
                            uint size = 0;

                            object temp = 0;
                            System.Type Utype1 = typeof(byte);
                            bool ok1 = rxmsg.GetArgument(0).Read(ref temp, Utype1);
                            id = (byte)temp;

                            temp = 0;
                            System.Type Utype2 = typeof(uint);
                            bool ok2 = rxmsg.GetArgument(1).Read(ref temp, Utype2);
                            offset = (uint)temp;

                            temp = 0;
                            System.Type Utype3 = typeof(uint);
                            bool ok3 = rxmsg.GetArgument(2).Read(ref temp, Utype3);
                            size = (uint)temp;

                            if (ok1 && ok2 && ok3)
                            {
                                BinaryReader br;
                                if (id == 0)
                                {
                                    br = BootLoaderFileReader;
                                }
                                else
                                {
                                    br = FirmwareFileReader;
                                }

                                if (br != null)
                                {
                                    //Open corresponding file. If duplicate, use current file block
                                    byte[] barray = new byte[1000];
                                    // The offset is used only for progress. The reader moves
                                    // forward by size bytes on every request.
                                    barray = br.ReadBytes((int)size);
                                    // A short read sends no reply, and the loop goes on polling.
                                    if (barray.Count() == size)
                                    {
                                        ProtocolRawTxMessage tx = new ProtocolRawTxMessage(0x23, 1);
                                        tx.FeedArgument(barray, (ushort)size);

                                        DateTime now1 = DateTime.Now;
                                        TimeSpan ts1 = now1 - lk_ts;
                                        lk_ts = now1;

                                        // Each block appends one line to a debug text file on
                                        // drive C, giving the time and the milliseconds since the
                                        // previous block. The file is opened and closed once per
                                        // block.
                                        using (StreamWriter sw = new StreamWriter(@"c:\debug.txt", true))
                                        {
                                            sw.Write(now1.ToString("HH:mm:ss.fff") + "  Time since last block send " + ts1.TotalMilliseconds.ToString() + " mS");
                                            sw.WriteLine("");
                                        }

                                        protocol.ClearRxTxBuffers();      //Clear interface before sending next block.
                                        protocol.SendMessage(tx);

                                        // Progress is shown only at whole tens, raised by the 10
                                        // set after the query. Example: for a 20,000-byte file, a
                                        // block ending at 6,000 gives 30, shown as 40; a block
                                        // ending at 6,500 gives 32 and leaves the bar as it was.
                                        uint displayOffset = (offset + size) * 100 / (uint)br.BaseStream.Length;
                                        if ((displayOffset > 0) && (displayOffset % 10 == 0))
                                        {
                                            
                                            SetProgressBar(progressBar1, (int)displayOffset + 10);
                                            continue;
                                        }

                                        continue;
                                    }
                                }
                                else
                                {
                                    if (id == 0)
                                    {
                                        completion.CompletionMessage = "Failed to open Bootloader file.";
                                    }
                                    else
                                    {
                                        completion.CompletionMessage = "Failed to open Firmware file.";
                                    }

                                    completion.Success = false;
                                    e.Result = completion;

                                    break;
                                }
                            }
                            else
                            {
                                completion.CompletionMessage = "Failed to decode ID, Offset & Size from Request.";
                                completion.Success = false;
                                e.Result = completion;
                                break;
                            }
                        }

                        // Upload complete ?
                        else if ((rxmsg.GetType == 0x24) && (rxmsg.GetNumberOfArguments == 1))
                        {
                            object temp = 0;

                            DateTime now2 = DateTime.Now;
                            TimeSpan ts2 = now2 - lk_ts;
                            poll_ts.Add(ts2.TotalMilliseconds.ToString());
                            
                            //Completion code 0 means success:
                            System.Type Utype = typeof(uint);
                            rxmsg.GetArgument(0).Read(ref temp, Utype);
                            uint completion_code = (uint)temp;

                            if (completion_code == 0)
                            {
                                completion.CompletionMessage = "Successfully uploaded firmware.";

                                completion.Success = true;
                                e.Result = completion;
                                break;
                            }
                            else
                            {
                                completion.CompletionMessage = "Failed to upload firmware. Code " + completion_code.ToString();
                                completion.Success = false;
                                e.Result = completion;
                                break;
                            }
                        }
                    }

                } while ((e.Cancel = worker.CancellationPending) == false);
            }
            catch (Exception ex)
            {
                string s1 = ex.Message;
                completion.CompletionMessage = "Firmware Upload Failed : " + ex.Message;
                completion.Success = false;
                e.Result = completion;
            }
        }

        /// <summary>
        /// Takes the same closing, message and retry steps as FirmwareUploadBGW_RunWorkerCompleted.
        /// A retry goes through UploadFirmware, which starts FirmwareUploadBGW.
        /// </summary>
        private void FirmwareUploadBGW2_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                //Close file if it's open.
                if (FirmwareFileReader != null)
                {
                    FirmwareFileReader.Close();
                    FirmwareFileReader = null;
                }

                if (e.Cancelled == true)
                {
                    CurrentState = State.ReadyToGo;
                    SetButtonsEnabled();
                    SetProgressBar(progressBar1, 0);
                }
                else
                {
                    UploadCompletionInfo completion = (UploadCompletionInfo)e.Result;

                    if (completion.Success == false)
                    {
                        DialogResult retry = DeraggerMsgBox.Show(SessionData.MainForm, completion.CompletionMessage,
                                                                 "Firmware upload", MessageBoxButtons.RetryCancel,
                                                                 MessageBoxIcon.Error);
                        if (retry == System.Windows.Forms.DialogResult.Retry)
                        {
                            SetProgressBar(progressBar1, 0);
                            UploadFirmware();
                        }
                        else
                        {
                            SetProgressBar(progressBar1, 0);
                            CurrentState = State.SelectFile;
                            SetButtonsEnabled();
                        }
                    }
                    else
                    {
                        DeraggerMsgBox.Show(SessionData.MainForm, completion.CompletionMessage,
                                            "Firmware upload",
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Information);

                        CurrentState = State.SelectFile;
                        SetButtonsEnabled();
                    }

                }
            }
            catch (Exception)
            {
            }
        }

        private void FirmwareUploadBGW2_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progressBar1.Value = e.ProgressPercentage;
        }

        //New Thread method
        //-----------------
        private void nFirmwareUploadBGW_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs the transfer on a separate lowest-priority thread and blocks this worker thread
            // until it ends. The outcome is kept in the shared UploadCompletion field and handed
            // on in e.Result. CancelAsync does not reach that thread; it stops only on
            // ThreadCancelled.
            ThreadCancelled = false;
            UploadCompletion.Reset();

            Thread WorkThread = new Thread(this.WorkThreadFunction);
            ThreadPriority priority = WorkThread.Priority;
            WorkThread.Priority = System.Threading.ThreadPriority.Lowest;
            WorkThread.Start();

            // Join blocks this worker thread, not the UI thread, until WorkThreadFunction returns.
            // The state change and e.Result below therefore see the final contents of
            // UploadCompletion.
            WorkThread.Join();

            
            // ReadyToGo is set here on every outcome. The completed handler then chooses the state
            // from the result.
            CurrentState = State.ReadyToGo;
            SetButtonsEnabled();

            UploadCompletionInfo completion = UploadCompletion;
            e.Result = completion;
        }

        /// <summary>
        /// Runs on its own thread and reports only through UploadCompletion. Unlike
        /// FirmwareUploadBGW_DoWork, an unrecognised message type, a short read or more than 5
        /// empty polls in a row ends the run with a failure Result instead of a new handshake.
        /// </summary>
        public void WorkThreadFunction()
        {
            ThreadCancelled = false;

            SetMaskedTB(maskedTextBoxFirmwareID, string.Empty);

            string s = string.Empty;

            //Communication with Derager-2 board occurs as follows:
            //Request ID. Response.
            //Request ID, send firmware offset and size. Response with ID.

            //As above. Bootloader requests firmware offset and size. PC sends next firmware block.
            //as above until complete. Also updates progress bar.

            try
            {
                // The handshake matches FirmwareUploadBGW_DoWork, except that it checks
                // ThreadCancelled and reports failures through UploadCompletion.Result codes.
                ProtocolStack protocol = new ProtocolStack(BootLoaderPort);

                bool ok = false;

                while (!ok)
                {
                    BootLoaderPort.ReadTimeout = 5;   
                    ProtocolRawTxMessage tx = new ProtocolRawTxMessage(0x21, 0);
                    protocol.SendMessage(tx);

                    Thread.Sleep(50);
                    protocol.Poll(2, out s);            //Poll once for responses.
                    ProtocolRawRxMessage rxmsg;
                    rxmsg = protocol.GetReceivedMessage();

                    if ((rxmsg.GetNumberOfArguments != 0) && ((rxmsg.GetType == 0x21) && (rxmsg.GetNumberOfArguments == 9)))
                    {
                        bool failed;
                        string firmwareid;

                        failed = false;
                        firmwareid = string.Empty;
                        string tmp;
                        foreach (ProtocolRawRxArgument arg in rxmsg.Raw_RX_Argument_Array)
                        {
                            tmp = string.Empty;
                            byte[] barr;
                            barr = arg.GetArgument();
                            if (barr == null)
                            {
                                failed = true;
                                break;
                            }
                            foreach (byte b in barr)
                            {
                                tmp += b.ToString("X2");
                            }

                            firmwareid += tmp;
                        }

                        if (!failed)
                        {
                            ok = true;
                            try
                            {
                                SetMaskedTB(maskedTextBoxFirmwareID, firmwareid);   //May fail
                            }
                            catch (Exception ex)
                            {
                                string s1 = ex.Message;
                            }
                        }
                        else
                        {
                            SetMaskedTB(maskedTextBoxFirmwareID, "ID:Error in received message");
                            UploadCompletion.CompletionMessage = "Error in received message";
                            UploadCompletion.Success = false;
                            UploadCompletion.Result = UploadCompletionInfo.UploadResult.INVALID_RCV_MESSAGE;
                            break;
                        }
                    }

                    // A cancel here records CANCELLED, and the !ok return below leaves that result
                    // for nFirmwareUploadBGW_DoWork to pass on.
                    if (ThreadCancelled)
                    {
                        UploadCompletion.CompletionMessage = "Firmware Upload Cancelled";
                        UploadCompletion.Success = false;
                        UploadCompletion.Result = UploadCompletionInfo.UploadResult.CANCELLED;
                        break;
                    }
                }
                // Reached only after a malformed ID reply (INVALID_RCV_MESSAGE) or a cancel
                // (CANCELLED); both are already recorded.
                if (!ok)
                {
                    //Failure to connect. Give up.
                    return;
                }

                BootLoaderPort.ReadTimeout = 5;
                int emptyPollCount = 0;
                List<string> poll_ts = new List<string>();

                DateTime lk_ts = DateTime.Now;
                
                //Send blocks. Wait for the Bootloader to request them.
                //---------------------------------------------------
                while (true)
                {
                    int msgs_rxd = protocol.Poll(20, out s);        //Poll for responses.
                    if (msgs_rxd > 0)
                    {
                        emptyPollCount = 0;
                        ProtocolRawRxMessage rxmsg;
                        rxmsg = protocol.GetReceivedMessage();        //Copies latest message.

                        // Query
                        if ((rxmsg.GetType == 0x40) && (rxmsg.GetNumberOfArguments == 0))
                        {
                            uint offset = 0;
                            uint size = 0;     //When using the bootloader supplied binary, unused args = 0.

                            if (FirmwareFileName.Length > 0)
                            {
                                // The query branch has no continue, so after its one-second sleep
                                // control falls through to the cancel check at the bottom of the
                                // loop.
                                FirmwareFileReader = new BinaryReader(File.Open(FirmwareFileName, FileMode.Open, FileAccess.Read, FileShare.Read));
                                size = (uint)FirmwareFileReader.BaseStream.Length;
                            }

                            ProtocolRawTxMessage tx = new ProtocolRawTxMessage(0x40, 2);
                            byte[] barray_offset = BitConverter.GetBytes(offset);
                            byte[] barray_size = BitConverter.GetBytes(size);

                            tx.FeedArgument(barray_offset, 4);  //Add offset arg
                            tx.FeedArgument(barray_size, 4);    //Add Size arg

                            protocol.SendMessage(tx);
                            Thread.Sleep(1000);
                        }

                        // Request
                        else if ((rxmsg.GetType == 0x23) && (rxmsg.GetNumberOfArguments == 3))
                        {
                            byte id = 0;
                            uint offset = 0;
                            uint size = 0;

                            object temp = 0;
                            System.Type Utype1 = typeof(byte);
                            bool ok1 = rxmsg.GetArgument(0).Read(ref temp, Utype1);
                            id = (byte)temp;

                            temp = 0;
                            System.Type Utype2 = typeof(uint);
                            bool ok2 = rxmsg.GetArgument(1).Read(ref temp, Utype2);
                            offset = (uint)temp;

                            temp = 0;
                            System.Type Utype3 = typeof(uint);
                            bool ok3 = rxmsg.GetArgument(2).Read(ref temp, Utype3);
                            size = (uint)temp;


                            if (ok1 && ok2 && ok3)
                            {
                                BinaryReader br;
                                if (id == 0)
                                {
                                    br = BootLoaderFileReader;
                                }
                                else
                                {
                                    br = FirmwareFileReader;
                                }

                                if (br != null)
                                {
                                    //Open corresponding file. If duplicate, use current file block
                                    byte[] barray = new byte[1000];
                                    barray = br.ReadBytes((int)size);
                                    // A short read ends the run as FAILED and names the requested
                                    // count, for example "Failed to read 1000 bytes from selected
                                    // file."
                                    if (barray.Count() != size)
                                    {
                                        UploadCompletion.CompletionMessage = "Failed to read " + size.ToString() + " bytes from selected file.";
                                        UploadCompletion.Success = false;
                                        UploadCompletion.Result = UploadCompletionInfo.UploadResult.FAILED;
                                        break;
                                    }
                                    
                                    ProtocolRawTxMessage tx = new ProtocolRawTxMessage(0x23, 1);
                                    tx.FeedArgument(barray, (ushort)size);

                                    DateTime now1 = DateTime.Now;
                                    TimeSpan ts1 = now1 - lk_ts;
                                    lk_ts = now1;

                                    // Same per-block timing line to the debug file on drive C as
                                    // in FirmwareUploadBGW2_DoWork.
                                    using (StreamWriter sw = new StreamWriter(@"c:\debug.txt", true))
                                    {
                                        sw.Write(now1.ToString("HH:mm:ss.fff") + "  Time since last block send " + ts1.TotalMilliseconds.ToString() + " mS");
                                        sw.WriteLine("");
                                    }

                                    protocol.ClearRxTxBuffers();      //Clear interface before sending next block.
                                    protocol.SendMessage(tx);

                                    uint iperc = (offset + size) * 100 / (uint)br.BaseStream.Length;
                                }
                                else
                                {
                                    if (id == 0)
                                    {
                                        UploadCompletion.CompletionMessage = "Failed to open Bootloader file.";
                                        UploadCompletion.Result = UploadCompletionInfo.UploadResult.FAILED;
                                    }
                                    else
                                    {
                                        UploadCompletion.CompletionMessage = "Failed to open Firmware file.";
                                        UploadCompletion.Result = UploadCompletionInfo.UploadResult.FAILED;
                                    }

                                    UploadCompletion.Success = false;
                                    break;
                                }
                            }
                            else
                            {
                                UploadCompletion.CompletionMessage = "Failed to decode ID, Offset & Size from Request.";
                                UploadCompletion.Success = false;
                                UploadCompletion.Result = UploadCompletionInfo.UploadResult.FAILED;
                                break;
                            }
                        }

                        // Upload complete ?
                        else if ((rxmsg.GetType == 0x24) && (rxmsg.GetNumberOfArguments == 1))
                        {
                            object temp = 0;

                            DateTime now2 = DateTime.Now;
                            TimeSpan ts2 = now2 - lk_ts;
                            poll_ts.Add(ts2.TotalMilliseconds.ToString());

                            //Completion code 0 means success:
                            System.Type Utype = typeof(uint);
                            rxmsg.GetArgument(0).Read(ref temp, Utype);
                            uint completion_code = (uint)temp;

                            if (completion_code == 0)
                            {
                                UploadCompletion.CompletionMessage = "Successfully uploaded firmware.";
                                UploadCompletion.Success = true;
                                UploadCompletion.Result = UploadCompletionInfo.UploadResult.SUCCESS;
                                break;
                            }
                            else
                            {
                                UploadCompletion.CompletionMessage = "Failed to upload firmware. Code " + completion_code.ToString();
                                UploadCompletion.Success = false;
                                UploadCompletion.Result = UploadCompletionInfo.UploadResult.FAILED;
                                break;
                            }
                        }
                        else
                        {
                            // Any message not matched above ends the run, giving its type and
                            // argument count in decimal. For example, type 0x30 with 2 arguments
                            // gives "Unknown Type 48 or Invalid Args 2".
                            byte r1 = rxmsg.GetType;
                            byte r2 = rxmsg.GetNumberOfArguments;
                            UploadCompletion.CompletionMessage = "Unknown Type " + r1.ToString()+" or Invalid Args "+r2.ToString();
                            UploadCompletion.Success = false;
                            UploadCompletion.Result = UploadCompletionInfo.UploadResult.FAILED;
                            break;
                        }
                    }
                    else
                    {
                        emptyPollCount++;
                        // Counts the empty polls in a row; any message sets it back to 0. The 6th
                        // one ends the upload as TIMEOUT. With only 1 ms of sleep between polls,
                        // the time limit is set mostly by how long Poll(20) waits.
                        if (emptyPollCount > 5)
                        {
                            DateTime now3 = DateTime.Now;
                            TimeSpan ts3 = now3 - lk_ts;
                            poll_ts.Add(ts3.TotalMilliseconds.ToString());
                            UploadCompletion.CompletionMessage = "Firmware upload timed out.";
                            UploadCompletion.Success = false;
                            UploadCompletion.Result = UploadCompletionInfo.UploadResult.TIMEOUT;
                            break;
                        }

                        Thread.Sleep(1);   //Need to improve by using resonse to send and window of opportunity
                    }

                    // Checked after every pass, with or without a message, so a cancel takes
                    // effect within one poll.
                    if (ThreadCancelled)
                    {
                        UploadCompletion.CompletionMessage = "Firmware Upload Cancelled";
                        UploadCompletion.Success = false;
                        UploadCompletion.Result = UploadCompletionInfo.UploadResult.CANCELLED;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions record FAILED with their message. The thread then ends and Join
                // returns in nFirmwareUploadBGW_DoWork.
                UploadCompletion.CompletionMessage = "Firmware Upload Failed : " + ex.Message;
                UploadCompletion.Success = false;
                UploadCompletion.Result = UploadCompletionInfo.UploadResult.FAILED;
            }
        }

        /// <summary>
        /// Takes the same steps as the other completed handlers. Its result is the UploadCompletion
        /// object, so a cancel recorded by WorkThreadFunction reaches this handler as a failure
        /// reading "Firmware Upload Cancelled", followed by the retry prompt.
        /// </summary>
        private void nFirmwareUploadBGW_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                //Close file if it's open.
                if (FirmwareFileReader != null)
                {
                    FirmwareFileReader.Close();
                    FirmwareFileReader = null;
                }

                if (e.Cancelled == true)
                {
                    CurrentState = State.ReadyToGo;
                    SetButtonsEnabled();
                    SetProgressBar(progressBar1, 0);
                }
                else
                {
                    UploadCompletionInfo completion = (UploadCompletionInfo)e.Result;

                    if (completion.Success == false)
                    {
                        DialogResult retry = DeraggerMsgBox.Show(SessionData.MainForm, completion.CompletionMessage,
                                                                 "Firmware upload", MessageBoxButtons.RetryCancel,
                                                                 MessageBoxIcon.Error);
                        if (retry == System.Windows.Forms.DialogResult.Retry)
                        {
                            SetProgressBar(progressBar1, 0);
                            UploadFirmware();
                        }
                        else
                        {
                            SetProgressBar(progressBar1, 0);
                            CurrentState = State.SelectFile;
                            SetButtonsEnabled();
                        }
                    }
                    else
                    {
                        DeraggerMsgBox.Show(SessionData.MainForm, completion.CompletionMessage,
                                            "Firmware upload",
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Information);

                        CurrentState = State.SelectFile;
                        SetButtonsEnabled();
                    }

                }
            }
            catch (Exception)
            {
            }
        }

        private void nFirmwareUploadBGW_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progressBar1.Value = e.ProgressPercentage;
        }

        //End of BGW functions
        //-----------------------------------

        //Comms Port:
        //-----------
        private void OpenPort()
        {
            // With no port there is nothing to configure, and the method returns quietly.
            if (BootLoaderPort == null)
            {
                return;
            }

            // The port is closed before it is set up, then reopened at 115200 baud, 8 data bits,
            // no parity, one stop bit, no handshake and a 5 ms read timeout. An error from Open
            // reaches the caller.
            BootLoaderPort.Close();

            BootLoaderPort.BaudRate = 115200;
            BootLoaderPort.DataBits = 8;
            BootLoaderPort.Parity = Parity.None;
            BootLoaderPort.StopBits = StopBits.One;
            BootLoaderPort.Handshake = Handshake.None;
            BootLoaderPort.ReadTimeout = 5;
            BootLoaderPort.Open();        
        }

        /// <summary>
        /// Works as a toggle keyed on the button's text. "Close" means a port is open, so the state
        /// returns to Start; any other text opens a new port on the selected name. In both cases
        /// the existing port is closed first.
        /// </summary>
        private void buttonConnect_Click(object sender, EventArgs e)
        {
            try
            {
                if (BootLoaderPort != null)
                {
                    BootLoaderPort.Close();
                }

                if (buttonConnect.Text.Contains("Close"))
                {
                    buttonConnect.Text = "Connect";
                    CurrentState = State.Start;
                    SetButtonsEnabled();
                }
                else
                {
                    // Each connect creates a new SerialPort in place of the old one. The 40 ms
                    // read timeout set here is lowered to 5 ms by the upload worker.
                    BootLoaderPort = new SerialPort(comboBoxPort.SelectedItem.ToString());
                    BootLoaderPort.BaudRate = 115200;
                    BootLoaderPort.DataBits = 8;
                    BootLoaderPort.Parity = Parity.None;
                    BootLoaderPort.StopBits = StopBits.One;
                    BootLoaderPort.Handshake = Handshake.None;
                    BootLoaderPort.ReadTimeout = 40;
                    BootLoaderPort.Open();

                    CurrentState = State.SelectFile;
                    buttonConnect.Text = "Close";
                    SetButtonsEnabled();
                }
            }
            catch (Exception)
            {
                // Any failure to open, such as a port already in use, shows the port name and
                // returns to Start with the button reading Connect.
                DeraggerMsgBox.Show(SessionData.MainForm, "Failed to open port " + comboBoxPort.SelectedItem.ToString(),
                                    "Comms Port Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                buttonConnect.Text = "Connect";
                CurrentState = State.Start;
                SetButtonsEnabled();
            }
            
        }

        private void buttonExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// CancelAsync only sets CancellationPending. FirmwareUploadBGW_DoWork sees it at its next
        /// handshake attempt or at the end of its current transfer pass, which may include a Poll
        /// and a 100 ms sleep.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            FirmwareUploadBGW.CancelAsync();
        }

        /// <summary>
        /// Maps CurrentState onto the five buttons. Start allows only Connect and Exit; Uploading
        /// allows only Cancel, so the port and file cannot change during a run. The worker thread
        /// can call this too, since every change goes through SetControlEnabled.
        /// </summary>
        private void SetButtonsEnabled()
        {
            try
            {
                if (CurrentState == State.Start)
                {
                    SetControlEnabled(buttonConnect, true);
                    SetControlEnabled(buttonSelectFile, false);
                    SetControlEnabled(buttonCancel, false);
                    SetControlEnabled(buttonUploadFirmware, false);
                    SetControlEnabled(buttonExit, true);
                }
                else if (CurrentState == State.SelectFile)
                {
                    SetControlEnabled(buttonConnect, true);
                    SetControlEnabled(buttonSelectFile, true);
                    SetControlEnabled(buttonCancel, false);
                    // Upload is enabled only after a file has been chosen in this dialog, because
                    // only SelectFirmwareFile replaces the "No File Selected" text.
                    if (maskedTextBoxFirmwareFile.Text.Contains("No File Selected"))
                    {
                        SetControlEnabled(buttonUploadFirmware, false);
                    }
                    else
                    {
                        SetControlEnabled(buttonUploadFirmware, true);
                    }
                    SetControlEnabled(buttonExit, true);
                }
                else if (CurrentState == State.ReadyToGo)
                {
                    // ReadyToGo differs from SelectFile only in enabling Upload without checking
                    // the file box.
                    SetControlEnabled(buttonConnect, true);
                    SetControlEnabled(buttonSelectFile, true);
                    SetControlEnabled(buttonCancel, false);
                    SetControlEnabled(buttonUploadFirmware, true);
                    SetControlEnabled(buttonExit, true);
                }
                else if (CurrentState == State.Uploading)
                {
                    SetControlEnabled(buttonConnect, false);
                    SetControlEnabled(buttonSelectFile, false);
                    SetControlEnabled(buttonCancel, true);
                    SetControlEnabled(buttonUploadFirmware, false);
                    SetControlEnabled(buttonExit, false);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Closes and disposes the port even when it came from the constructor's caller, so the
        /// form ends that port's life. A later upload on this form would find BootLoaderPort null.
        /// </summary>
        private void FirmwareUpload_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (BootLoaderPort != null)
            {
                if (BootLoaderPort.IsOpen)
                {
                    BootLoaderPort.Close();
                }
                BootLoaderPort.Dispose();
                BootLoaderPort = null;
            }
        }

        private void SelectFirmwareFile()
        {
            // The dialog opens at the last file used. Cancelling it leaves the file name, settings
            // and state unchanged.
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.FileName = this.FirmwareFileName;
            ofd.DefaultExt = "";
            ofd.Title = "Select a file";
            DialogResult result = ofd.ShowDialog();

            if (result != DialogResult.OK)
            {
                return;
            }

            try
            {
                // On OK the path is stored in the field and shown in the read-only box that
                // SetButtonsEnabled checks. It is also saved as LastFileUsed so Upload_Load
                // restores it next time; the state then moves to ReadyToGo.
                FirmwareFileName = ofd.FileName;
                maskedTextBoxFirmwareFile.Text = FirmwareFileName;
                Bootloader bootloader = new Bootloader();
                bootloader.LastFileUsed = ofd.FileName;
                bootloader.Save();

                CurrentState = State.ReadyToGo;
                SetButtonsEnabled();
            }
            catch (Exception)
            {
                FirmwareFileReader = null;
            }
        }

        private void buttonSelectFile_Click(object sender, EventArgs e)
        {
            try
            {
                SelectFirmwareFile();
            }
            catch (Exception)
            {
            }
            

        }
        
        private void UploadFirmware()
        {
            try
            {
                // Does nothing while the worker is running. With no port, a closed port or a null
                // file name, the state drops back to Start. An empty file name passes these
                // checks, and the device is then told the size is 0.
                if (FirmwareUploadBGW.IsBusy == true)
                {
                    return;
                }

                if (BootLoaderPort == null)
                {
                    CurrentState = State.Start;
                    SetButtonsEnabled();
                    return;
                }

                if ((BootLoaderPort.IsOpen == false) || (FirmwareFileName == null))
                {
                    CurrentState = State.Start;
                    SetButtonsEnabled();
                    return;
                }

                // Uploading is set before RunWorkerAsync, so Cancel is enabled and Connect,
                // Select, Upload and Exit stay disabled for the whole run until a completed
                // handler changes the state.
                CurrentState = State.Uploading;
                SetButtonsEnabled();

                FirmwareUploadBGW.RunWorkerAsync();
            }
            catch (Exception)
            {
            }
            
        }


        private void buttonUploadFirmware_Click(object sender, EventArgs e)
        {
            UploadFirmware();              
        }


        /// <summary>
        /// Disposes only the designer container. The port is released in
        /// FirmwareUpload_FormClosing, and the file reader is closed by the completed handlers.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the dialog. A five-column table holds the connect row, file row, upload row with
        /// the progress bar and the ID row, with Cancel and Exit below, and listBox1 sits under the
        /// group box. The Load and FormClosing handlers are wired here, while the upload worker is
        /// created in Upload_Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.comboBoxPort = new System.Windows.Forms.ComboBox();
            this.labelPort = new System.Windows.Forms.Label();
            this.buttonConnect = new System.Windows.Forms.Button();
            this.buttonExit = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.buttonUploadFirmware = new System.Windows.Forms.Button();
            this.buttonSelectFile = new System.Windows.Forms.Button();
            this.maskedTextBoxFirmwareFile = new System.Windows.Forms.MaskedTextBox();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.maskedTextBoxFirmwareID = new System.Windows.Forms.MaskedTextBox();
            this.maskedTextBox1 = new System.Windows.Forms.MaskedTextBox();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // comboBoxPort
            // 
            this.comboBoxPort.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBoxPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPort.FormattingEnabled = true;
            this.comboBoxPort.Location = new System.Drawing.Point(163, 4);
            this.comboBoxPort.Name = "comboBoxPort";
            this.comboBoxPort.Size = new System.Drawing.Size(94, 21);
            this.comboBoxPort.TabIndex = 1;
            // 
            // labelPort
            // 
            this.labelPort.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelPort.AutoSize = true;
            this.labelPort.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPort.Location = new System.Drawing.Point(263, 7);
            this.labelPort.Name = "labelPort";
            this.labelPort.Size = new System.Drawing.Size(73, 16);
            this.labelPort.TabIndex = 32;
            this.labelPort.Text = "Select Port";
            // 
            // buttonConnect
            // 
            this.buttonConnect.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonConnect.Location = new System.Drawing.Point(3, 3);
            this.buttonConnect.Name = "buttonConnect";
            this.buttonConnect.Size = new System.Drawing.Size(146, 24);
            this.buttonConnect.TabIndex = 4;
            this.buttonConnect.Text = "Connect";
            this.buttonConnect.UseVisualStyleBackColor = true;
            this.buttonConnect.Click += new System.EventHandler(this.buttonConnect_Click);
            // 
            // buttonExit
            // 
            this.buttonExit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonExit.Location = new System.Drawing.Point(363, 153);
            this.buttonExit.Name = "buttonExit";
            this.buttonExit.Size = new System.Drawing.Size(146, 24);
            this.buttonExit.TabIndex = 6;
            this.buttonExit.Text = "Exit";
            this.buttonExit.UseVisualStyleBackColor = true;
            this.buttonExit.Click += new System.EventHandler(this.buttonExit_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonCancel.Location = new System.Drawing.Point(3, 153);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(146, 24);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tableLayoutPanel2);
            this.groupBox1.Location = new System.Drawing.Point(2, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(568, 261);
            this.groupBox1.TabIndex = 46;
            this.groupBox1.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.BackColor = System.Drawing.SystemColors.Control;
            this.tableLayoutPanel2.ColumnCount = 5;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 180F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 7F));
            this.tableLayoutPanel2.Controls.Add(this.buttonUploadFirmware, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.buttonSelectFile, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.buttonConnect, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.comboBoxPort, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.labelPort, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.maskedTextBoxFirmwareFile, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.progressBar1, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.maskedTextBoxFirmwareID, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.maskedTextBox1, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.buttonExit, 3, 5);
            this.tableLayoutPanel2.Controls.Add(this.buttonCancel, 0, 5);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(10, 19);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 7;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(547, 242);
            this.tableLayoutPanel2.TabIndex = 47;
            // 
            // buttonUploadFirmware
            // 
            this.buttonUploadFirmware.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonUploadFirmware.Location = new System.Drawing.Point(3, 63);
            this.buttonUploadFirmware.Name = "buttonUploadFirmware";
            this.buttonUploadFirmware.Size = new System.Drawing.Size(146, 24);
            this.buttonUploadFirmware.TabIndex = 35;
            this.buttonUploadFirmware.Text = "Upload Firmware";
            this.buttonUploadFirmware.UseVisualStyleBackColor = true;
            this.buttonUploadFirmware.Click += new System.EventHandler(this.buttonUploadFirmware_Click);
            // 
            // buttonSelectFile
            // 
            this.buttonSelectFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSelectFile.Location = new System.Drawing.Point(3, 33);
            this.buttonSelectFile.Name = "buttonSelectFile";
            this.buttonSelectFile.Size = new System.Drawing.Size(146, 24);
            this.buttonSelectFile.TabIndex = 34;
            this.buttonSelectFile.Text = "Select Firmware File";
            this.buttonSelectFile.UseVisualStyleBackColor = true;
            this.buttonSelectFile.Click += new System.EventHandler(this.buttonSelectFile_Click);
            // 
            // maskedTextBoxFirmwareFile
            // 
            this.maskedTextBoxFirmwareFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel2.SetColumnSpan(this.maskedTextBoxFirmwareFile, 3);
            this.maskedTextBoxFirmwareFile.Location = new System.Drawing.Point(163, 35);
            this.maskedTextBoxFirmwareFile.Name = "maskedTextBoxFirmwareFile";
            this.maskedTextBoxFirmwareFile.ReadOnly = true;
            this.maskedTextBoxFirmwareFile.Size = new System.Drawing.Size(374, 20);
            this.maskedTextBoxFirmwareFile.TabIndex = 36;
            this.maskedTextBoxFirmwareFile.Text = "No File Selected";
            // 
            // progressBar1
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.progressBar1, 3);
            this.progressBar1.Location = new System.Drawing.Point(163, 63);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(374, 24);
            this.progressBar1.TabIndex = 37;
            // 
            // maskedTextBoxFirmwareID
            // 
            this.maskedTextBoxFirmwareID.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel2.SetColumnSpan(this.maskedTextBoxFirmwareID, 2);
            this.maskedTextBoxFirmwareID.Location = new System.Drawing.Point(163, 95);
            this.maskedTextBoxFirmwareID.Name = "maskedTextBoxFirmwareID";
            this.maskedTextBoxFirmwareID.ReadOnly = true;
            this.maskedTextBoxFirmwareID.Size = new System.Drawing.Size(194, 20);
            this.maskedTextBoxFirmwareID.TabIndex = 38;
            // 
            // maskedTextBox1
            // 
            this.maskedTextBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left))));
            this.maskedTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.maskedTextBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.maskedTextBox1.Location = new System.Drawing.Point(3, 93);
            this.maskedTextBox1.Name = "maskedTextBox1";
            this.maskedTextBox1.ReadOnly = true;
            this.maskedTextBox1.Size = new System.Drawing.Size(146, 22);
            this.maskedTextBox1.TabIndex = 47;
            this.maskedTextBox1.Text = "Bootloader ID:";
            this.maskedTextBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // listBox1
            // 
            this.listBox1.FormattingEnabled = true;
            this.listBox1.Location = new System.Drawing.Point(2, 278);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(555, 160);
            this.listBox1.TabIndex = 47;
            // 
            // Upload
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(572, 450);
            this.Controls.Add(this.listBox1);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Upload";
            this.Text = "Firmware Upload";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FirmwareUpload_FormClosing);
            this.Load += new System.EventHandler(this.Upload_Load);
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.ComponentModel.BackgroundWorker DeraggerConnectBGW;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ComboBox comboBoxPort;
        private System.Windows.Forms.Label labelPort;
        private System.Windows.Forms.Button buttonConnect;
        private System.Windows.Forms.Button buttonExit;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Button buttonSelectFile;
        private System.Windows.Forms.Button buttonUploadFirmware;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.MaskedTextBox maskedTextBoxFirmwareFile;
        private System.Windows.Forms.MaskedTextBox maskedTextBoxFirmwareID;
        private System.Windows.Forms.MaskedTextBox maskedTextBox1;
        private System.Windows.Forms.ListBox listBox1;
    }
}
