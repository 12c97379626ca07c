/*
 * Shows the device's timed app licences in a grid and lets the user enter an activation key. All
 * device traffic goes through requests queued with SessionData. CommsCompletionHandler, subscribed
 * to the shared background worker, picks the next step from the type of each completed request.
 * Listing runs SetLicencingIndex(0), then one ReadTimedLicencedAppsInfo per slot, and each result
 * adds at most one row before the next read is queued. Entering a key queues one
 * GeneralPurposeWrite of eight registers, then a read-back whose result decides whether the key is
 * reported as accepted.
 */
using DeraggerSoftware.Classes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace DeraggerSoftware
{
    public partial class SubscriptionLicencing : UserControl
    {
        private Panel _panel;

        /// <summary>
        /// Set once at the end of the constructor from the connection state at that moment.
        /// </summary>
        private bool IsConnectedOnLoad { get; set; }

        private PrinoZa.Versioning.VersionNumber VersionDependent { get; set; }

        // Contains the numeric app code to the app name 
        private Dictionary<int, string> AppNameCollection = new Dictionary<int, string>
        {
            {0,"Anti-ragging " },
            {1,"Wet well clean " },
            {2,"Odour control " },
            {3,"Volume control " },
            {4,"Dry well protection " },
            {5,"Analog Inputs " },
            {6,"Anti-ragging selective setpoints " },
            {7,"Anti-ragging dynamic setpoints " },
            {8,"Pump analysis " },
            {9,"Derived flow " },
            {10,"Measured flow " },
            {11,"Calendar events " },
            {12,"Periodic flush " },
        };

        public SubscriptionLicencing(Panel panel)
        {
            // This must run first, because WriteSequenceIndex below clears dataGridViewLicences,
            // which does not exist until the designer code has created it.
            InitializeComponent();

            PrinoZa.DisplayUtils.DisplayUtils.PositionContainer(this.tableLayoutPanelLicencing, this, "", "15");

            //Event only triggerd from shared static variable
            completionHandler = new RunWorkerCompletedEventHandler(CommsCompletionHandler);
            // This worker is shared, so this handler also sees completions of requests from other
            // screens. It must be removed in Dispose, or a disposed control keeps receiving
            // events.
            SessionData.DeraggerCommsManagerBGW.RunWorkerCompleted += completionHandler;

            if (SessionData.IsConnectedToDeragger())
            {
                // The wait cursor and the disabled panel are undone only in
                // CommsCompletionHandler, once SetLicencingIndex completes. If that request is
                // cancelled or fails, the panel stays disabled.
                this.Cursor = Cursors.WaitCursor;
                tableLayoutPanelLicencing.Enabled = false;
                // Scanning starts at slot 0 only when a device is already connected; otherwise the
                // grid stays empty.
                WriteSequenceIndex(0);
            }
            _panel = panel;

            this.IsConnectedOnLoad = SessionData.IsConnectedToDeragger();
        }

        /// <summary>
        /// ParentChanged is wired in InitializeComponent and fires both when the control is
        /// attached and when it is detached. Only the detach case, with Parent null, disposes.
        /// </summary>
        private void SubscriptionLicencing_ParentChanged(object sender, EventArgs e)
        {
            // Disposing on detach is what unsubscribes the shared completion handler.
            if (this.Parent == null)
                this.Dispose();
        }

        /// <summary>
        /// Kept as a field so that Dispose can remove the same delegate instance that the
        /// constructor added to the shared worker.
        /// </summary>
        private RunWorkerCompletedEventHandler completionHandler;
        private System.ComponentModel.IContainer components;
        private DataGridView dataGridViewLicences;
        private TableLayoutPanel tableLayoutPanelLicencing;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private Label labelCode;
        private MaskedTextBox maskedTextBoxActivationCode;
        private Button buttonNewCode;
        private DataGridViewTextBoxColumn Licence;
        private DataGridViewTextBoxColumn Application;
        private DataGridViewTextBoxColumn Duration;
        private DataGridViewTextBoxColumn TimeLeft;

        /// <summary>
        /// The handler is removed whether or not disposing is true. Setting the field to null makes
        /// a second Dispose skip the removal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (completionHandler != null)
            {
                //Always clean up instance to private events, ESPECIALLY ON SINGLETONS.
                SessionData.DeraggerCommsManagerBGW.RunWorkerCompleted -= completionHandler;
                completionHandler = null;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Checks that the eight app enable registers (from register 1800) all read back as zero
        /// </summary>
        private bool CheckTimedLicenceRegisters()
        {
            // Any exception from GetRegisterValue also lands in the catch below and is shown as an
            // invalid key.
            bool result = false; 

            try
            {
                // Registers 1800 to 1807 are the same eight that buttonNewCode_Click writes the
                // key into.
                ushort register = 1800;
                for (int x = 0; x < 8; x++)
                {
                    // The key counts as accepted only when all eight registers read back as zero.
                    // The first non-zero register is the one named in the error.
                    if (SessionData.GetRegisterValue(register) != 0)
                        throw new Exception("Invalid enable key ( Register " + register.ToString() + " )"); 
                    register++; 
                }
                result = true; 

                // This message and the rescan happen only if the loop finished without throwing.
                MessageBox.Show(this, "Key accepted.", "Valid key", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // After a key is accepted, the list is rescanned from slot 0 so the new licence
                // appears.
                WriteSequenceIndex(0); 
            }

            catch (Exception ex)
            {
                result = false; 

                MessageBox.Show(this, ex.Message, "Invalid key", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return result; 
        }

        private void ReadLicenceForCurrentSequence()
        {
            try
            {
                // These eleven values, 1808 to 1818, are read through SessionData after a
                // ReadTimedLicencedAppsInfo request has completed. Register 1808 drives when the
                // chain stops.
                ushort currentSequence = (ushort)(DeraggerSoftware.Classes.SessionData.GetRegisterValue(1808));
                ushort licenceCode = (ushort)(DeraggerSoftware.Classes.SessionData.GetRegisterValue(1809));
                ushort licenceInfo = (ushort)(DeraggerSoftware.Classes.SessionData.GetRegisterValue(1810));

                //Expiry start time
                ushort startTime1 = (ushort)DeraggerSoftware.Classes.SessionData.GetRegisterValue(1811);
                ushort startTime2 = (ushort)DeraggerSoftware.Classes.SessionData.GetRegisterValue(1812);
                ushort startTime3 = (ushort)DeraggerSoftware.Classes.SessionData.GetRegisterValue(1813);
                ushort startTime4 = (ushort)DeraggerSoftware.Classes.SessionData.GetRegisterValue(1814);

                //Time now
                ushort nowTime1 = (ushort)DeraggerSoftware.Classes.SessionData.GetRegisterValue(1815);
                ushort nowTime2 = (ushort)DeraggerSoftware.Classes.SessionData.GetRegisterValue(1816);
                ushort nowTime3 = (ushort)DeraggerSoftware.Classes.SessionData.GetRegisterValue(1817);
                ushort nowTime4 = (ushort)DeraggerSoftware.Classes.SessionData.GetRegisterValue(1818);

                // A licence code of 65535 is not listed
                if (licenceCode != UInt16.MaxValue)
                {
                    // The high byte indexes AppNameCollection. A code with no entry, such as 13,
                    // throws; the catch below then adds no row and queues no further read.
                    int appCode = ((int)licenceInfo & (int)0xFF00) >> 8;
                    // As an example, licenceInfo 0x020B gives appCode 2, "Odour control ", and a
                    // low byte of 11.
                    int duration = (int)licenceInfo & (int)0xFF;
                    // The low byte counts 30-day terms from one, so 0 gives 30 days, 11 gives 360
                    // and 255 gives 7680.
                    duration = (duration + 1) * 30;

                    //Get when licence time started
                    ulong t21 = (ulong)startTime1;
                    // t21 is a ulong, so its shift by 48 is done unsigned. The other three parts
                    // are long and are added after the cast.
                    long t22 = startTime2;
                    long t23 = startTime3;
                    long t24 = startTime4;
                    // Four 16-bit registers form one 64-bit timestamp, first register most
                    // significant; 0x0000, 0x0001, 0x0002, 0x0003 give 0x0000000100020003.
                    long ts1 = (long)(t21 << 48) + (t22 << 32) + (t23 << 16) + t24;
                    // FromUnixTime turns the combined value into a DateTime, and the licence term
                    // in days is added to that to get the expiry.
                    DateTime startDateTime = MainForm.FromUnixTime(ts1);
                    DateTime licenceExpiryDateTime = startDateTime.AddDays(duration);

                    //Get time now
                    UInt64 t41 = (ulong)nowTime1;
                    // The start-time variables t22 to t24 are reused here for the device's
                    // current-time registers 1816 to 1818.
                    t22 = nowTime2;
                    t23 = nowTime3;
                    t24 = nowTime4;
                    long ts2 = (long)(t41 << 48) + (t22 << 32) + (t23 << 16) + t24;
                    DateTime nowDateTime = MainForm.FromUnixTime(ts2);

                    // Time left is measured against the device's own clock from registers 1815 to
                    // 1818, not against the PC clock.
                    TimeSpan ts = licenceExpiryDateTime.Subtract(nowDateTime);
                    string days = string.Empty;
                    // TimeSpan.Days truncates toward zero, so a licence with less than one full
                    // day left already shows "Expired".
                    if (ts.Days <= 0)
                        days = "Expired";
                    else
                        days = ts.Days.ToString();

                    // The value order must match the designer column order: Licence, Application,
                    // Duration, TimeLeft.
                    int row = dataGridViewLicences.Rows.Add(new object[]
                    { 
                        licenceCode.ToString(),
                        AppNameCollection[appCode],
                        duration.ToString()  ,
                        days
                    });

                    // The raw licence code is kept on the row as a boxed ushort.
                    dataGridViewLicences.Rows[row].Tag = licenceCode;
                }
                // Each completed read calls back here, so rows build up one slot per round trip.
                // The chain stops once register 1808 reports the last slot index, 509.
                if (currentSequence != MAX_LICENCE_SLOTS - 1)
                {
                    // This queues the next slot's read. Its completion comes back through
                    // CommsCompletionHandler into this method again.
                    ReadTimedLicencedAppsInfo info = new ReadTimedLicencedAppsInfo();
                    info.ShowNoConnectionMsgBox = false;
                    SessionData.AddCommsRequest(info, true, 1);
                }

            }
            catch (Exception ex)
            {
            }

        }

        /// <summary>
        /// This starts a listing pass. When the SetLicencingIndex request completes,
        /// CommsCompletionHandler queues the first slot read.
        /// </summary>
        private void WriteSequenceIndex(int sequenceNumber)
        {
            try
            {
                // Clearing first stops a rescan from appending duplicate rows.
                dataGridViewLicences.Rows.Clear();
                SetLicencingIndex info = new SetLicencingIndex(sequenceNumber);
                info.ShowWriteStatusMsgBox = false;
                SessionData.AddCommsRequest(info, false, 1);
            }
            catch (Exception ex)
            {
            }
        }

        #region Event Handlers 

        /// <summary>
        /// Requests chain here: SetLicencingIndex, then ReadTimedLicencedAppsInfo repeated per
        /// slot. The key path runs GeneralPurposeWrite, then ReadTimedLicenceAppEnableRegisters,
        /// then the check.
        /// </summary>
        private void CommsCompletionHandler(object sender, RunWorkerCompletedEventArgs e)//comms event queue handler
        {
            try
            {
                // A request that was cancelled or that failed gets no follow-up, so the chain it
                // belongs to ends there.
                if ((!e.Cancelled) && (e.Error == null))
                {
                    // The worker returns the request it ran, so the request type alone selects the
                    // next step.
                    DeraggerCommsRequest request = (DeraggerCommsRequest)e.Result;
                    // The branches are mutually exclusive. A request of any other type is ignored
                    // here.
                    if (request is ReadTimedLicenceAppEnableRegisters)
                    {
                        this.Cursor = Cursors.Default;
                        CheckTimedLicenceRegisters();
                    }
                    else if (request is SetLicencingIndex)
                    {
                        this.Cursor = Cursors.Default;
                        // The panel stays disabled from construction until the slot index is set,
                        // so no key can be entered mid-setup.
                        tableLayoutPanelLicencing.Enabled = true;
                        // The request variable is reused for the follow-up read. The completed
                        // SetLicencingIndex is not queued again.
                        request = new ReadTimedLicencedAppsInfo();
                        request.ShowNoConnectionMsgBox = false;
                        SessionData.AddCommsRequest(request, true, 1);
                    }
                    else if (request is ReadTimedLicencedAppsInfo)
                    {
                        this.Cursor = Cursors.Default;
                        ReadLicenceForCurrentSequence();
                    }
                    else if (request is GeneralPurposeWrite)
                    {
                        this.Cursor = Cursors.Default;
                        // The write is checked only by reading the enable registers back
                        // afterwards.
                        request = new ReadTimedLicenceAppEnableRegisters();
                        request.ShowNoConnectionMsgBox = false;
                        SessionData.AddCommsRequest(request, true, 1);
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// The key is checked and parsed in full before anything is queued. A bad key therefore
        /// writes no register at all.
        /// </summary>
        private void buttonNewCode_Click(object sender, EventArgs e)
        {
            try
            {
                // No mask is set on maskedTextBoxActivationCode in InitializeComponent, so Text is
                // the text exactly as typed.
                string key = maskedTextBoxActivationCode.Text.Trim();
                // Trim removes only outer spaces. 32 hex digits fill eight 16-bit registers, 128
                // bits in all.
                if (key.Length != 32)
                    throw new Exception("Key length is " + key.Length.ToString() + ". Key must be 32 characters in length");

                GeneralPurposeWrite request = new GeneralPurposeWrite();
                List<RegisterWriteInfo> writeRegistersInfo = new List<RegisterWriteInfo>();

                ushort registerAddress = 1800;
                // read is the character offset into key and moves ahead by four for each register.
                int read = 0;
                for (int x = 0; x < 8; x++)
                {
                    // Group x of four digits goes to register 1800 + x, so a key starting "1A2B"
                    // writes 0x1A2B to 1800.
                    string LEBSignedKeySection = key.Substring(read, 4);
                    ushort result = 0;
                    // HexNumber accepts no "0x" prefix or sign, so each group must be four plain
                    // hex digits.
                    if (!ushort.TryParse(LEBSignedKeySection, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out result))
                        throw new Exception("Non hexadecimal value found in key section : " + LEBSignedKeySection);

                    // There is one RegisterWriteInfo per register, with each one carrying its own
                    // error text naming its address.
                    RegisterWriteInfo writeInfo = new RegisterWriteInfo();
                    writeInfo.Register = registerAddress;
                    writeInfo.Value = result;//this is the end user licence key, each register holds 16bits of key
                    writeInfo.ErrorMsg = "Failed to write app enable register " + registerAddress.ToString();
                    // Each register write carries a required device version of 2.2.4.
                    writeInfo.VersionRequired = new PrinoZa.Versioning.VersionNumber(2, 2, 4);
                    writeRegistersInfo.Add(writeInfo);

                    registerAddress++;
                    read += 4;
                }
                request.WriteInfo = writeRegistersInfo;
                // All eight writes go out as a single GeneralPurposeWrite. Its completion in
                // CommsCompletionHandler queues the read-back that ends in
                // CheckTimedLicenceRegisters.
                SessionData.AddCommsRequest(request, true, 1);
            }
            catch (Exception ex)
            {
                // Only failures of the length and hex checks reach this message, since no device
                // call is made before the request is queued.
                MessageBox.Show(this, ex.Message, "Invalid key", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region Designer

        /// <summary>
        /// This builds the grid, with only the Licence column not sortable, and the key entry row.
        /// It also wires buttonNewCode_Click and ParentChanged, so the control disposes itself when
        /// it is detached.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle26 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridViewLicences = new System.Windows.Forms.DataGridView();
            this.tableLayoutPanelLicencing = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.labelCode = new System.Windows.Forms.Label();
            this.maskedTextBoxActivationCode = new System.Windows.Forms.MaskedTextBox();
            this.buttonNewCode = new System.Windows.Forms.Button();
            this.Licence = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Application = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Duration = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TimeLeft = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLicences)).BeginInit();
            this.tableLayoutPanelLicencing.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridViewLicences
            // 
            this.dataGridViewLicences.AllowUserToAddRows = false;
            this.dataGridViewLicences.AllowUserToDeleteRows = false;
            this.dataGridViewLicences.AllowUserToOrderColumns = true;
            this.dataGridViewLicences.AllowUserToResizeRows = false;
            dataGridViewCellStyle23.BackColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle23.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataGridViewLicences.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle23;
            this.dataGridViewLicences.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewLicences.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewLicences.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle25.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle25.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle25.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle25.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle25.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle25.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle25.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewLicences.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle25;
            this.dataGridViewLicences.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewLicences.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Licence,
            this.Application,
            this.Duration,
            this.TimeLeft});
            this.dataGridViewLicences.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewLicences.Location = new System.Drawing.Point(3, 3);
            this.dataGridViewLicences.Name = "dataGridViewLicences";
            this.dataGridViewLicences.RowHeadersWidth = 24;
            this.dataGridViewLicences.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle26.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle26.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dataGridViewLicences.RowsDefaultCellStyle = dataGridViewCellStyle26;
            this.dataGridViewLicences.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewLicences.Size = new System.Drawing.Size(746, 230);
            this.dataGridViewLicences.TabIndex = 52;
            // 
            // tableLayoutPanelLicencing
            // 
            this.tableLayoutPanelLicencing.ColumnCount = 1;
            this.tableLayoutPanelLicencing.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelLicencing.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelLicencing.Controls.Add(this.dataGridViewLicences, 0, 0);
            this.tableLayoutPanelLicencing.Controls.Add(this.tableLayoutPanel1, 0, 1);
            this.tableLayoutPanelLicencing.Location = new System.Drawing.Point(16, 14);
            this.tableLayoutPanelLicencing.Name = "tableLayoutPanelLicencing";
            this.tableLayoutPanelLicencing.RowCount = 2;
            this.tableLayoutPanelLicencing.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 72.61539F));
            this.tableLayoutPanelLicencing.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 27.38461F));
            this.tableLayoutPanelLicencing.Size = new System.Drawing.Size(752, 325);
            this.tableLayoutPanelLicencing.TabIndex = 53;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 83.51206F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.48794F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 239);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(746, 83);
            this.tableLayoutPanel1.TabIndex = 53;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 4;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 156F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 303F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 141F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Controls.Add(this.labelCode, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.maskedTextBoxActivationCode, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.buttonNewCode, 2, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 77F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 77F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(616, 77);
            this.tableLayoutPanel2.TabIndex = 43;
            // 
            // labelCode
            // 
            this.labelCode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelCode.AutoSize = true;
            this.labelCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCode.Location = new System.Drawing.Point(3, 31);
            this.labelCode.Name = "labelCode";
            this.labelCode.Size = new System.Drawing.Size(146, 15);
            this.labelCode.TabIndex = 38;
            this.labelCode.Text = "Enter new activation code";
            // 
            // maskedTextBoxActivationCode
            // 
            this.maskedTextBoxActivationCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.maskedTextBoxActivationCode.Location = new System.Drawing.Point(157, 28);
            this.maskedTextBoxActivationCode.Margin = new System.Windows.Forms.Padding(1);
            this.maskedTextBoxActivationCode.Name = "maskedTextBoxActivationCode";
            this.maskedTextBoxActivationCode.Size = new System.Drawing.Size(301, 20);
            this.maskedTextBoxActivationCode.TabIndex = 41;
            // 
            // buttonNewCode
            // 
            this.buttonNewCode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.buttonNewCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonNewCode.Location = new System.Drawing.Point(462, 27);
            this.buttonNewCode.Name = "buttonNewCode";
            this.buttonNewCode.Size = new System.Drawing.Size(81, 23);
            this.buttonNewCode.TabIndex = 44;
            this.buttonNewCode.Text = "OK";
            this.buttonNewCode.UseVisualStyleBackColor = true;
            this.buttonNewCode.Click += new System.EventHandler(this.buttonNewCode_Click);
            // 
            // Licence
            // 
            this.Licence.FillWeight = 30F;
            this.Licence.HeaderText = "Licence";
            this.Licence.MinimumWidth = 60;
            this.Licence.Name = "Licence";
            this.Licence.ReadOnly = true;
            this.Licence.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Application
            // 
            this.Application.FillWeight = 50F;
            this.Application.HeaderText = "Application";
            this.Application.MinimumWidth = 50;
            this.Application.Name = "Application";
            this.Application.ReadOnly = true;
            // 
            // Duration
            // 
            this.Duration.FillWeight = 50F;
            this.Duration.HeaderText = "Licence Term (Days)";
            this.Duration.MinimumWidth = 50;
            this.Duration.Name = "Duration";
            this.Duration.ReadOnly = true;
            // 
            // TimeLeft
            // 
            this.TimeLeft.FillWeight = 60F;
            this.TimeLeft.HeaderText = "Days until expiry";
            this.TimeLeft.MinimumWidth = 50;
            this.TimeLeft.Name = "TimeLeft";
            this.TimeLeft.ReadOnly = true;
            // 
            // SubscriptionLicencing
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanelLicencing);
            this.Name = "SubscriptionLicencing";
            this.Size = new System.Drawing.Size(784, 342);
            this.ParentChanged += new System.EventHandler(this.SubscriptionLicencing_ParentChanged);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLicences)).EndInit();
            this.tableLayoutPanelLicencing.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
