/*
 * Takes a 32-hex-character activation code, splits it into eight 16-bit values and queues a write
 * of them to registers 1800 to 1807 through SessionData. Every request completes on the shared
 * DeraggerCommsManagerBGW, whose RunWorkerCompleted event is hooked on Load and unhooked in
 * Dispose. CommsCompletionHandler then chains the next step by request type. After the write, it
 * queues a read-back and accepts the key only if all eight registers read zero. The check button
 * sets licensing index 0, which starts a chain of reads of registers 1809 to 1818; each read that
 * finds a licence adds a grid row and queues another read.
 */
using DeraggerSoftware.Classes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Globalization;
using PrinoZa.Versioning;

namespace DeraggerSoftware.UserControls.Dialogs
{
    public partial class EnableTimedLicence : Form
    {
        
        #region Data Members

        /// <summary>
        /// Kept in a field so that Dispose can remove this same delegate from the shared worker,
        /// which would otherwise keep calling into a closed form.
        /// </summary>
        private RunWorkerCompletedEventHandler CompletionHandler;

        /// <summary>
        /// Keyed by the application number taken from the high byte of the app/duration register. A
        /// number outside 0 to 12 makes the lookup throw. The catch in
        /// ReadLicenceForCurrentSequence swallows that, so no row is added and the read chain
        /// stops.
        /// </summary>
        Dictionary<int, string> AppNameCollection = new Dictionary<int, string>()
        {
            { 0, "Anti-ragging " },
            { 1, "Wet well clean " },
            { 2, "Odour control " },
            { 3, "Volume control " },
            { 4, "Dry well protection " },
            { 5, "Analog Inputs " },
            { 6, "Anti-ragging selective setpoints " },
            { 7, "Anti-ragging dynamic setpoints " },
            { 8, "Pump analysis " },
            { 9, "Derived flow " },
            { 10, "Measured flow " },
            { 11, "Calendar events " },
            { 12, "Periodic flush " },
        };
        #endregion

        #region Constructors
        public EnableTimedLicence()
        {
            InitializeComponent();
        }
        #endregion

        #region Event Handlers

        private void EnableTimedLicence_Load(object sender, EventArgs e)
        {
            CompletionHandler = new RunWorkerCompletedEventHandler(CommsCompletionHandler);

            // Any completion of a matching request type on the shared worker drives this dialog,
            // whoever queued it.
            SessionData.DeraggerCommsManagerBGW.RunWorkerCompleted += CompletionHandler;

            dataGridViewLicences.Rows.Clear();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                //// Check key length

                string EnableKey = this.maskedTextBoxActivationCode.Text.Trim();

                // Exactly 32 characters after trimming: eight groups of four hex digits, one group
                // per 16-bit register.
                if (EnableKey.Length != 32)
                {
                    throw new Exception("Key length is " + EnableKey.Length.ToString() + ". Key must be 32 characters in length");
                }

                GeneralPurposeWrite request = new GeneralPurposeWrite();

                List<RegisterWriteInfo> write = new List<RegisterWriteInfo>();
                //// Write new enable key

                ushort RegisterCounter = 1800;

                int index = 0;

                // Example: a key starting "0001ABCD" writes 1 to register 1800 and 0xABCD (43981)
                // to register 1801. A group such as "12G4" fails to parse, and nothing is queued.
                for (int i = 0; i < 8; i++)
                {
                    //// Get 4 characters
                    string Characters = EnableKey.Substring(index, 4);

                    ushort WriteValue = 0;

                    bool Result = ushort.TryParse(Characters, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out WriteValue);

                    if (Result == false)
                    {
                        throw new Exception("Invalid enable key !");
                    }

                    RegisterWriteInfo reg = new RegisterWriteInfo();

                    reg.Register = RegisterCounter;
                    reg.Value = WriteValue;
                    reg.ErrorMsg = "Failed to write app enable register " + RegisterCounter.ToString();
                    reg.VersionRequired = new VersionNumber(2, 2, 4);
                    write.Add(reg);

                    RegisterCounter++;
                    index = index + 4;
                }

                request.WriteInfo = write;

                // When this write completes, CommsCompletionHandler queues
                // ReadTimedLicenceAppEnableRegisters, and CheckTimedLicenceRegisters then judges
                // the result.
                SessionData.AddCommsRequest(request, true, 1);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "Invalid key", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region Form Events

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // The field is cleared so that a second Dispose call does not unsubscribe again.
            if (CompletionHandler != null)
            {
                SessionData.DeraggerCommsManagerBGW.RunWorkerCompleted -= CompletionHandler;
                CompletionHandler = null;
            }

            base.Dispose(disposing);
        }
        #endregion

        #region Methods

        private void WriteSequenceIndex(int sequenceNumber)
        {
            try
            {
                // Completion of SetLicencingIndex makes the handler queue
                // ReadTimedLicencedAppsInfo; any failure to queue is silently ignored.
                SessionData.AddCommsRequest(new SetLicencingIndex(sequenceNumber), false, 1);
            }
            catch (Exception)
            {
 
            }
        }

        /// <summary>
        /// Read the timed licence for the current sequence
        /// </summary>
        private void ReadLicenceForCurrentSequence()
        {
            try
            {
                // Layout from 1809: licence number, app/duration, four enable-time registers, then
                // four expiry-time registers, each time held most significant word first.
                ushort RegisterCounter = 1809;

                //// Licence
                ushort Licence = SessionData.GetRegisterValue(RegisterCounter);
                RegisterCounter++;

                //// App & duration
                ushort app_duration = SessionData.GetRegisterValue(RegisterCounter);
                RegisterCounter++;

                ushort EnableDateReg1 = SessionData.GetRegisterValue(RegisterCounter);
                RegisterCounter++;
                ushort EnableDateReg2 = SessionData.GetRegisterValue(RegisterCounter);
                RegisterCounter++;
                ushort EnableDateReg3 = SessionData.GetRegisterValue(RegisterCounter);
                RegisterCounter++;
                ushort EnableDateReg4 = SessionData.GetRegisterValue(RegisterCounter);
                RegisterCounter++;

                ushort ExpireDateReg1 = SessionData.GetRegisterValue(RegisterCounter);
                RegisterCounter++;
                ushort ExpireDateReg2 = SessionData.GetRegisterValue(RegisterCounter);
                RegisterCounter++;
                ushort ExpireDateReg3 = SessionData.GetRegisterValue(RegisterCounter);
                RegisterCounter++;
                ushort ExpireDateReg4 = SessionData.GetRegisterValue(RegisterCounter);
                RegisterCounter++;

                // ushort.MaxValue here means no licence; no row is added and no further read is
                // queued, which ends the chain.
                if (Licence != ushort.MaxValue)
                {
                    // Example: 0x0305 gives application 3 ("Volume control ") and duration byte 5,
                    // so (5 + 1) * 30 = 180 days. Byte 0 gives 30 days and byte 255 gives 7680.
                    int Application = (app_duration & 0xFF00) >> 8;
                    int Duration = (app_duration & 0xFF);
                    Duration = (Duration + 1) * 30;

                    // The four words occupy separate 16-bit fields, so addition works like OR. For
                    // example, registers 0, 0, 0x0001, 0x0002 give 65538.
                    long EnableTimeUnix = ((long)EnableDateReg1 << 48) + ((long)EnableDateReg2 << 32) + ((long)EnableDateReg3 << 16) + (long)EnableDateReg4;

                    DateTime EnableDate = MainForm.FromUnixTime(EnableTimeUnix);

                    // The Expiry column shows this computed end date, not the expiry value read
                    // from the registers.
                    DateTime EndDate = EnableDate.AddDays(Duration);

                    long ExpireTimeUnix = ((long)ExpireDateReg1 << 48) + ((long)ExpireDateReg2 << 32) + ((long)ExpireDateReg3 << 16) + (long)ExpireDateReg4;

                    DateTime ExpireDate = MainForm.FromUnixTime(ExpireTimeUnix);

                    // The last column is the computed end date minus the register expiry value, in
                    // whole days cut toward zero. For example, 8 days 18 hours shows as 8.
                    var dateDifference = EndDate.Subtract(ExpireDate);

                    int AddedRow = this.dataGridViewLicences.Rows.Add(new string[] {
                        Licence.ToString(),
                        AppNameCollection[Application],
                        EnableDate.ToString("yyyy-MM-dd HH:mm"),
                        Duration.ToString(),
                        EndDate.ToString("yyyy-MM-dd HH:mm"),
                        dateDifference.Days.ToString()});

                    // The raw licence number is kept on the row for later lookup.
                    dataGridViewLicences.Rows[AddedRow].Tag = Licence;

                    // Queuing another read makes each completion add one more row, until the
                    // licence register reads ushort.MaxValue or a step throws.
                    SessionData.AddCommsRequest(new ReadTimedLicencedAppsInfo
                    {
                        ShowNoConnectionMsgBox = false
                    }, true, 1);
                }             
            }
            catch (Exception)
            {
                //// Connection lost or no licences present
            }
        }

        /// <summary>
        /// Reads the cached values of registers 1800 to 1807 after the read-back. The first nonzero
        /// register rejects the key and is named in the message. The caller ignores the returned
        /// result.
        /// </summary>
        private bool CheckTimedLicenceRegisters()
        {
            bool Result = false;

            try
            {
                //// Verify registers are zero
                ushort RegisterCounter = 1800;

                for (int i = 0; i < 8; i++)
                {
                    ushort Register = SessionData.GetRegisterValue(RegisterCounter);

                    if (Register != 0)
                    {
                        throw new Exception("Invalid enable key ( Register " + RegisterCounter.ToString() +" )");
                    }

                    RegisterCounter++;
                }

                Result = true;

                MessageBox.Show(this, "Key accepted.", "Valid key", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                Result = false;

                MessageBox.Show(this, ex.Message, "Invalid key", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return Result;
        }

        private void buttonExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

       private void CommsCompletionHandler(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // Cancelled or failed requests are ignored, and the cursor is left as it is.
                if (e.Cancelled == false && e.Error == null)
                {
                    // A result that is not a DeraggerCommsRequest throws here, and the empty catch
                    // swallows it.
                    DeraggerCommsRequest Request = (DeraggerCommsRequest)e.Result;

                    if (Request is ReadTimedLicenceAppEnableRegisters)
                    {
                        Cursor = Cursors.Default;

                        CheckTimedLicenceRegisters();
                    }
                    else if (Request is SetLicencingIndex)
                    {
                        this.Cursor = Cursors.Default;

                        Request = new ReadTimedLicencedAppsInfo
                        {
                            ShowNoConnectionMsgBox = false
                        };

                        SessionData.AddCommsRequest(Request, true, 1);
                    }
                    else if (Request is ReadTimedLicencedAppsInfo)
                    {
                        this.Cursor = Cursors.Default;

                        ReadLicenceForCurrentSequence();
                    }
                    else if (Request is GeneralPurposeWrite)
                    {
                        Cursor = Cursors.Default;

                        // A read-back of the enable registers follows every completed
                        // GeneralPurposeWrite, whichever code queued it.
                        Request = new ReadTimedLicenceAppEnableRegisters
                        {
                            ShowNoConnectionMsgBox = false
                        };

                        SessionData.AddCommsRequest(Request, true, 1);
                    }
                }
            }
            catch (Exception)
            {

            }
        }
        #endregion

        /// <summary>
        /// Starts the read chain at licensing index 0. The grid is cleared only on Load, so
        /// repeated clicks append rows to the existing ones.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                 WriteSequenceIndex(0);
            }
            catch
            {

            }
        }
    }
}
