/*
 * A user control for editing 16 timed event slots that live in SessionData's TimedEventSettings.
 * Each grid row has combo boxes for event type, day, hour and minute, where day, hour and minute
 * are stored as minute offsets. Loading splits each slot's EventTime into those three offsets, and
 * editing adds them back together into the settings entry with the same index. The constructor
 * subscribes to the shared comms worker's RunWorkerCompleted, and CommsCompletionHandler then
 * reloads the grid or shows the device clock, which a one-second timer polls. The rows are built
 * in Load, before values are filled in, and Dispose stops the timer and unsubscribes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DeraggerSoftware.Classes;
using PrinoZa.DisplayUtils;

namespace DeraggerSoftware
{
    public partial class TimedEvents : UserControl
    {
        #region Events
        public static string EVENT_DISABLED = "Disabled. No event";
        public static string EVENT_START = "Start";
        public static string EVENT_STOP = "Stop";
        public static string EVENT_CLEAN = "Clean";
        public static string EVENT_TRIP = "Trip";
        public static string EVENT_ALARM = "Alarm";
        public static string EVENT_RESET = "Reset";
        public static string EVENT_SET_ANTI_RAGGING_SELECTIVE_SP = "Set anti-ragging selective setpoints";
        public static string EVENT_CLEAR_ANTI_RAGGING_SELECTIVE_SP = "Clear anti-ragging selective setpoints";
        public static string EVENT_SET_ANTI_RAGGING_INHIBIT = "Set anti-ragging inhibit";
        public static string EVENT_CLEAR_ANTI_RAGGING_INHIBIT = "Clear anti-ragging inhibit";
        public static string EVENT_SET_OUTFLOW_METER = "Set outflow meter";
        public static string EVENT_CLEAR_OUTFLOW_METER = "Clear outflow meter";
        public static string EVENT_SET_CLEAN_INHIBIT = "Set clean inhibit";
        public static string EVENT_CLEAR_CLEAN_INHIBIT = "Clear clean inhibit";
        public static string EVENT_SET_VOLUME_CONTROL_START = "Set volume control start";
        public static string EVENT_CLEAR_VOLUME_CONTROL_START = "Clear volume control start";
        public static string EVENT_SET_PUMP_ON = "Pump ON activate";
        public static string EVENT_CLEAR_PUMP_ON = "Pump OFF activate"; 
        public static string EVENT_SET_ESTOP_TRIGGERED = "Set e-stop triggered"; 
        public static string EVENT_CLEAR_ESTOP_TRIGGERED = "Clear e-stop triggered"; 
        public static string EVENT_SET_OVERTEMP_TRIP = "Set over temperature trip"; 
        public static string EVENT_CLEAR_OVERTEMP_TRIP = "Clear over temperature trip"; 
        public static string EVENT_SET_SEAL_LEAK_TRIP = "Set seal leak trip"; 
        public static string EVENT_CLEAR_SEAL_LEAK_TRIP = "Clear seal leak trip"; 
        public static string EVENT_SET_PUMP_INHIBIT = "Set pump inhibit"; 
        public static string EVENT_CLEAR_PUMP_INHIBIT = "Clear pump inhibit"; 
        #endregion;

        #region Week Days
        public static string WeekDay_MONDAY = "Monday";
        public static string WeekDay_TUESDAY = "Tuesday";
        public static string WeekDay_WEDNESDAY = "Wednesday";
        public static string WeekDay_THURSDAY = "Thursday";
        public static string WeekDay_FRIDAY = "Friday";
        public static string WeekDay_SATURDAY = "Saturday";
        public static string WeekDay_SUNDAY = "Sunday"; 
        #endregion;


        #region Properties
        /// <summary>
        /// The number of grid rows and the number of settings entries read and written. Every
        /// TimedEvents or TimedEventsDefaults list passed to UpdateDataGridView needs at least this
        /// many items.
        /// </summary>
        private const int MAX_EVENT_SLOTS = 16;

        /// <summary>
        /// The connection state captured in the constructor. The RefreshScreenRequest branch
        /// compares it with the current state to decide between refilling the grid and rebuilding
        /// the whole Applications page.
        /// </summary>
        private bool IsConnectedOnLoad { get; set; }
        #endregion Properties

        #region Variables
        private Panel panel;
        /// <summary>
        /// Kept in a field so Dispose can remove exactly this delegate from the shared worker.
        /// Otherwise a disposed instance would keep receiving completions.
        /// </summary>
        RunWorkerCompletedEventHandler completionHandler;

        #endregion Variables



        #region Construction
        public TimedEvents(Panel _panel)
        {
            InitializeComponent();

            // Positions the container to always be centre on the parent frame and the text beneath it
            DisplayUtils.PositionContainer(tableLayoutPanelTimedEvents, this, "", "15");

            // The worker is shared, so this handler runs for every completed request, not only the
            // ones queued here.
            completionHandler = new RunWorkerCompletedEventHandler(CommsCompletionHandler);
            SessionData.DeraggerCommsManagerBGW.RunWorkerCompleted += completionHandler;

            // Recorded before any read is queued, so a later RefreshScreenRequest can tell whether
            // the device was connected or disconnected in the meantime.
            IsConnectedOnLoad = SessionData.IsConnectedToDeragger();

            if (SessionData.IsConnectedToDeragger() && SessionData.AutoReadEnabled)
            {
                // The grid stays disabled under a wait cursor until the ReadTimedEventAPPSettings
                // result, or a cancelled or failed run, re-enables it in CommsCompletionHandler.
                this.Cursor = Cursors.WaitCursor;
                tableLayoutPanelTimedEvents.Enabled = false;
                ReadTimedEventAPPSettings readRequest = new ReadTimedEventAPPSettings();
                readRequest.ShowNoConnectionMsgBox = false;
                SessionData.AddCommsRequest(readRequest, false, 1);
            }
            // The grid has no rows until InitializeDGV runs in TimedEvents_Load, so this call
            // mainly sets the checkbox and the grid's enabled state. The row fill fails on the
            // first index and is swallowed.
            LoadInitialValues(false);

            // The panel is used only when a RefreshScreenRequest finds a changed connection state
            // and swaps in a new Applications page.
            panel = _panel;
        }


        private void TimedEvents_Load(object sender, EventArgs e)
        {
            // The rows must exist before LoadInitialValues can write values into them. That is why
            // the build comes first here.
            InitializeDGV();
            LoadInitialValues(false);
            // The timer is created here, in code, rather than in the designer. It is never added
            // to components, so Dispose has to stop it separately.
            CreateTimer();
        }
        /// <summary>
        /// method to automatically poll the RTC of the device at 1 second intervals.
        /// </summary>
        private void CreateTimer()
        {
            try
            {
                this.timerReadRTC = new System.Windows.Forms.Timer();
                // 1000 ms means one ReadRTC request is queued per second while a device is
                // connected. Each reply updates the clock picker through the ReadRTC branch of
                // CommsCompletionHandler.
                this.timerReadRTC.Interval = 1000;
                this.timerReadRTC.Tick += new System.EventHandler(this.timerReadRTC_Tick);
                timerReadRTC.Enabled = true;
            }
            catch (Exception /*ex*/)
            {
            }
        }

        private void timerReadRTC_Tick(object sender, System.EventArgs e)
        {
            // When disconnected, nothing is queued and the picker keeps its last value.
            if (SessionData.IsConnectedToDeragger())
            {
                SessionData.AddCommsRequest(new ReadRTC(), false, 1);
            }
        }
        private void LoadInitialValues(bool bLoadDefaults)
        {
            try
            {

                ushort enabled = 0;
                List<TimedEventDefinition> timedEventCollection = new List<TimedEventDefinition>();

                // true loads the stored defaults, which is the path LoadDefaultsRequest takes.
                // false loads the current session values.
                if (bLoadDefaults)
                {
                    enabled = SessionData.DeraggerSetting.ApplicationsSettings.TimedEventSettings.TimedEventsUserEnableDefault;
                    timedEventCollection = SessionData.DeraggerSetting.ApplicationsSettings.TimedEventSettings.TimedEventsDefaults;
                }
                else
                {
                    enabled = SessionData.DeraggerSetting.ApplicationsSettings.TimedEventSettings.TimedEventsUserEnable;
                    timedEventCollection = SessionData.DeraggerSetting.ApplicationsSettings.TimedEventSettings.TimedEvents;
                }


                // The flag is a ushort, so only 0 disables; any nonzero value enables. Changing
                // Checked also raises checkBoxCalendarEventsEnable_CheckedChanged, which writes 1
                // or 0 back into TimedEventsUserEnable.
                if (enabled < 1)
                {
                    this.checkBoxCalendarEventsEnable.Checked = false;
                    dataGridViewTimedEvents.Enabled = false;
                }
                else
                {
                    this.checkBoxCalendarEventsEnable.Checked = true;
                    dataGridViewTimedEvents.Enabled = true;
                }

                UpdateDataGridView(timedEventCollection);

            }
            catch (Exception /*ex*/)
            {

            }
        }

        private void UpdateDataGridView(List<TimedEventDefinition> timedEventCollection)
        {
            try
            {
                // Rows and slots are matched by index. If the list holds fewer than
                // MAX_EVENT_SLOTS items, the indexer throws, the remaining rows keep their old
                // values, and the empty catch hides it.
                for (int i = 0; i < MAX_EVENT_SLOTS; i++)
                {
                    TimedEventDefinition timedEvent = timedEventCollection[i];

                    int eventTime = timedEvent.EventTime;
                    // Integer division rounds the day down to whole multiples of 1440 minutes.
                    // Example: EventTime 3000 gives day 2*1440 = 2880 and leaves 120.
                    int day = (eventTime / (1440)) * 1440;
                    int timeRemain = eventTime % 1440;
                    // Continuing the example: 120 left gives hour (120/60)*60 = 120 and min 0.
                    // Each value is a minute offset that must match an AsMinuteIncrement entry in
                    // its combo source.
                    int hour = (timeRemain / 60) * 60;
                    int min = timeRemain % 60;

                    dataGridViewTimedEvents.BeginEdit(true);
                    // CellValueChanged is attached at this point, so each assignment can write the
                    // row back into TimedEvents. Once the minute cell is set, the settings entry
                    // again matches what was loaded.
                    dataGridViewTimedEvents.Rows[i].Cells["EventType"].Value = timedEvent.EventID;
                    dataGridViewTimedEvents.Rows[i].Cells["DayOfWeek"].Value = day;
                    dataGridViewTimedEvents.Rows[i].Cells["HourOfDay"].Value = hour;
                    dataGridViewTimedEvents.Rows[i].Cells["MinOfDay"].Value = min;
                    dataGridViewTimedEvents.EndEdit();
                }
            }
            catch (Exception /*ex*/)
            { }
        }


        private void InitializeDGV()
        {
            try
            {
                // Detached while the rows are built and set to 0, so the defaults are not written
                // into the session settings. The finally block re-attaches it, and removing it
                // first keeps the subscription at exactly one when Load runs again.
                dataGridViewTimedEvents.CellValueChanged -= dataGridViewTimedEvents_CellValueChanged;

                // Clearing first lets this method run on every Load without piling up more than
                // MAX_EVENT_SLOTS rows.
                dataGridViewTimedEvents.Rows.Clear();

                for (int i = 0; i < MAX_EVENT_SLOTS; i++)
                {
                    try
                    {
                        // Each row gets its own collection object, so every cell is bound to its
                        // own list instance instead of one shared list.
                        TimedEventCollection k = new TimedEventCollection();

                        int rowID = dataGridViewTimedEvents.Rows.Add();

                        ((DataGridViewTextBoxCell)dataGridViewTimedEvents.Rows[rowID].Cells["Event"]).Value = (i + 1).ToString();

                        DataGridViewComboBoxCell evnTypeCell = (DataGridViewComboBoxCell)dataGridViewTimedEvents.Rows[rowID].Cells["EventType"];
                        evnTypeCell.DisplayMember = "EventStr";
                        // The type cell stores EventID, which CellValueChanged casts to int and
                        // copies into the settings entry.
                        evnTypeCell.ValueMember = "EventID";
                        evnTypeCell.DataSource = k.TypeCollection.Events;

                        DataGridViewComboBoxCell dayCell = (DataGridViewComboBoxCell)dataGridViewTimedEvents.Rows[rowID].Cells["DayOfWeek"];
                        dayCell.DisplayMember = "AsString";
                        // Day, hour and minute cells store minute offsets rather than indexes.
                        // That lets CellValueChanged add the three values together to get
                        // EventTime.
                        dayCell.ValueMember = "AsMinuteIncrement";
                        dayCell.DataSource = k.DayCollection.Days;

                        DataGridViewComboBoxCell hourCell = (DataGridViewComboBoxCell)dataGridViewTimedEvents.Rows[rowID].Cells["HourOfDay"];
                        hourCell.DisplayMember = "AsString";
                        hourCell.ValueMember = "AsMinuteIncrement";
                        hourCell.DataSource = k.HourCollection.Hours;

                        DataGridViewComboBoxCell minCell = (DataGridViewComboBoxCell)dataGridViewTimedEvents.Rows[rowID].Cells["MinOfDay"];
                        minCell.DisplayMember = "AsString";
                        minCell.ValueMember = "AsMinuteIncrement";
                        minCell.DataSource = k.MinuteOfDayCollection.Minutes;

                        // 0 must exist as a value in each data source. Any value that does not is
                        // reported through DataError, which is handled silently.
                        dataGridViewTimedEvents.Rows[rowID].Cells["EventType"].Value = 0;
                        dataGridViewTimedEvents.Rows[rowID].Cells["DayOfWeek"].Value = 0;
                        dataGridViewTimedEvents.Rows[rowID].Cells["HourOfDay"].Value = 0;
                        dataGridViewTimedEvents.Rows[rowID].Cells["MinOfDay"].Value = 0;
                    }
                    catch (Exception /*ex*/)
                    {
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            finally
            {
                dataGridViewTimedEvents.CellValueChanged += dataGridViewTimedEvents_CellValueChanged;
            }
        }


        private void dataGridViewTimedEvents_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Clicks on the column header report RowIndex -1 and are ignored.
                if (e.RowIndex < 0)
                    return;
                
                dataGridViewTimedEvents.BeginEdit(true);

                // Full-row selection marks every cell of the clicked row as selected, so the
                // drop-down opens for whichever combo cell is current. Clicking the read-only
                // Event column leaves no combo editing control, and the failure ends in the empty
                // catch.
                if (dataGridViewTimedEvents.Rows[e.RowIndex].Cells["EventType"].Selected)
                    ((DataGridViewComboBoxEditingControl)dataGridViewTimedEvents.EditingControl).DroppedDown = true;
                if (dataGridViewTimedEvents.Rows[e.RowIndex].Cells["DayOfWeek"].Selected)
                    ((DataGridViewComboBoxEditingControl)dataGridViewTimedEvents.EditingControl).DroppedDown = true;
                if (dataGridViewTimedEvents.Rows[e.RowIndex].Cells["HourOfDay"].Selected)
                    ((DataGridViewComboBoxEditingControl)dataGridViewTimedEvents.EditingControl).DroppedDown = true;
                if (dataGridViewTimedEvents.Rows[e.RowIndex].Cells["MinOfDay"].Selected)
                    ((DataGridViewComboBoxEditingControl)dataGridViewTimedEvents.EditingControl).DroppedDown = true;
            }
            catch (Exception /*ex*/)
            {
            }
        }

        private void dataGridViewTimedEvents_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // A combo selection is committed as soon as it changes. This raises CellValueChanged
            // right away instead of waiting for the user to leave the cell.
            if (dataGridViewTimedEvents.IsCurrentCellDirty)
                dataGridViewTimedEvents.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }
        #endregion Construction


        private void dataGridViewTimedEvents_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Nothing is written while the grid has no current row.
                if ((sender as DataGridView).CurrentRow != null && e.RowIndex > -1)
                {
                    // All four cells must hold boxed ints. A null or any other type makes the cast
                    // throw, and the message box reports it without changing the settings.
                    int eventID = (int)dataGridViewTimedEvents.Rows[e.RowIndex].Cells["EventType"].Value;                       
                    object day = dataGridViewTimedEvents.Rows[e.RowIndex].Cells["DayOfWeek"].Value;
                    object hour = dataGridViewTimedEvents.Rows[e.RowIndex].Cells["HourOfDay"].Value;
                    object minute = dataGridViewTimedEvents.Rows[e.RowIndex].Cells["MinOfDay"].Value;

                    // This reverses the split in UpdateDataGridView. Example: day 2880 + hour 120
                    // + minute 0 gives EventTime 3000.
                    int totalMinutes = (int)day + (int)hour + (int)minute;

                    // The row index is used directly as the slot index, which relies on the grid
                    // rows staying in the order InitializeDGV created them.
                    SessionData.DeraggerSetting.ApplicationsSettings.TimedEventSettings.TimedEvents[e.RowIndex].EventTime = totalMinutes;
                    SessionData.DeraggerSetting.ApplicationsSettings.TimedEventSettings.TimedEvents[e.RowIndex].EventID = eventID;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void TimedEventsControl_ParentChanged(object sender, EventArgs e)
        {
            // If this control has been removed from the parent container, we need to de-register from comms events so that
            // other instances of this control are handling comms events and not this one.
            if (Parent == null)
                Dispose();
        }

        /// <summary>
        /// This runs both through the ParentChanged path and through normal disposal. The null
        /// checks, and nulling the fields, make a second call do nothing beyond the base call.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (timerReadRTC != null)
            {
                timerReadRTC.Stop();
                timerReadRTC.Dispose();
                timerReadRTC = null;
            }
            if (completionHandler != null)
            {
                // Without this, the shared worker would keep calling into a disposed control and
                // updating its controls.
                SessionData.DeraggerCommsManagerBGW.RunWorkerCompleted -= completionHandler;
                completionHandler = null;
            }
            base.Dispose(disposing);
        }

      
        
        #region Events
        private void CommsCompletionHandler(Object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // RunWorkerCompletedEventArgs.Result throws when Error is set, so cancelled and
                // failed requests only restore the grid and the cursor, before any cast.
                if (!e.Cancelled && e.Error == null && e.Result is DeraggerCommsRequest)
                {
                    DeraggerCommsRequest request = (DeraggerCommsRequest)e.Result;

                    // A login read result is not relevant to this page, and returning here leaves
                    // the cursor and enabled state unchanged.
                    if (request is ReadCurrentLogin)
                    {
                        return;
                    }
                    else if (request is ReadTimedEventAPPSettings)
                    {
                        // The session settings are refreshed from the device before
                        // LoadInitialValues reads them. Reversing the order would show the old
                        // values.
                        SessionData.DeraggerSetting.ApplicationsSettings.TimedEventSettings.LoadSessionDataFromDeragger();
                        LoadInitialValues(false);
                        
                        this.Cursor = Cursors.Default;
                        tableLayoutPanelTimedEvents.Enabled = true;
                    }
                    else if (request is LoadDefaultsRequest)
                    {
                        // Setting the default values into the grid also passes them through
                        // CellValueChanged into the session TimedEvents whenever there is a
                        // current row.
                        LoadInitialValues(true);
                    }
                    else if (request is WriteTimedEventSettings)
                    {
                        this.Cursor = Cursors.Default;
                    }
                    else if (request is ReadRTC)
                    {
                        ReadRTC r = (ReadRTC)request;
                        // The clock picker is disabled, so it is only ever changed by this line.
                        this.dtpCurrentRTCTime.Value = r.RTC;
                    }

                    else if (request is RefreshScreenRequest)
                    {
                        // With an unchanged connection state, the device values cannot have come
                        // from a different unit, so refilling the grid is enough.
                        if (IsConnectedOnLoad == SessionData.IsConnectedToDeragger()) // network state didn't change since page was loaded
                        {
                            LoadInitialValues(false);
                        }
                        else
                        {
                            // The network state has changed normally from disconnected to connected. This may have resulted in different
                            // values being loaded from the newly connected device. We need to reload the applications page to handle this.

                            // Reload this page
                            panel.Controls.Clear();
                            // The new page becomes SessionData.CurrentControl, so any later work
                            // that reads CurrentControl targets the rebuilt page rather than this
                            // one.
                            Applications pg = new Applications(panel);
                            SessionData.CurrentControl = pg;
                            panel.Controls.Add(pg);
                        }
                    }

                }
                else
                {
                    // Reached for cancelled or failed runs and for results that are not a
                    // DeraggerCommsRequest. The cursor and grid are released so the page does not
                    // stay locked after a failed read.
                    this.Cursor = Cursors.Default;
                    tableLayoutPanelTimedEvents.Enabled = true;
                }
            }
            catch (Exception /*ex*/)
            {
            }
        }
        #endregion Events

        private void dataGridViewTimedEvents_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            try
            {
                DataGridView dgv = sender as DataGridView;
                // With ScrollBars set to None, the grid is sized to show every row. Example: 16
                // rows of 22 px plus a 40 px header, with 1 px extra, give 393 px.
                if (dgv.Rows.Count > 0)
                {
                    int dgvHeight = 0;

                    foreach (DataGridViewRow row in dgv.Rows)
                    { dgvHeight += row.Height; }

                    if (dgv.ColumnHeadersVisible)
                    {
                        dgvHeight += dgv.ColumnHeadersHeight + 1;
                    }
                    else
                    {
                        // With the header hidden, one extra row height is added in its place.
                        dgvHeight += dgv.Rows[0].Height;
                    }

                    dgv.Height = dgvHeight;
                }
            }
            catch (Exception /* ex */)
            {
            }
        }
        /********************************************************
        * The event hander for "checkBoxCalendarEventsEnable"
        * ******************************************************/
        private void checkBoxCalendarEventsEnable_CheckedChanged(object sender, EventArgs e)
        {
            // Only the enable flag is stored here. The slot values are written separately, cell by
            // cell, through CellValueChanged.
            SessionData.DeraggerSetting.ApplicationsSettings.TimedEventSettings.TimedEventsUserEnable = checkBoxCalendarEventsEnable.Checked ? (ushort)1 : (ushort)0;
            if (checkBoxCalendarEventsEnable.Checked)
            {
                dataGridViewTimedEvents.Enabled = true;
            }
            else
            {
                dataGridViewTimedEvents.Enabled = false;
            }
        }
        #region Button Clear All & Row

        private void buttonClearRow_Click(object sender, EventArgs e)
        {
            try
            {
                //Clear Current Row
                DataGridViewRow currentRow = dataGridViewTimedEvents.CurrentRow;

                //Clear Current Row of DGV
                dataGridViewTimedEvents.BeginEdit(true);

                // Zeroing these cells raises CellValueChanged, which sets the matching settings
                // entry to EventID 0 and EventTime 0. With no current row, the null reference is
                // caught and nothing changes.
                dataGridViewTimedEvents.Rows[currentRow.Index].Cells["EventType"].Value = 0;
                dataGridViewTimedEvents.Rows[currentRow.Index].Cells["DayOfWeek"].Value = 0;
                dataGridViewTimedEvents.Rows[currentRow.Index].Cells["HourOfDay"].Value = 0;
                dataGridViewTimedEvents.Rows[currentRow.Index].Cells["MinOfDay"].Value = 0;

                
            }
            catch (Exception /*ex1*/)
            {
            }
            finally
            {
                dataGridViewTimedEvents.EndEdit();
            }
        }

        private void buttonClearAllRows_Click(object sender, EventArgs e)
        {
            try
            {
                //Clear Current Row of DGV
                dataGridViewTimedEvents.BeginEdit(true);

                // Each zeroed row is written back to its own settings slot through
                // CellValueChanged, so every slot ends at EventID 0 and time 0.
                foreach (DataGridViewRow dgvr in dataGridViewTimedEvents.Rows)
                {
                    dataGridViewTimedEvents.Rows[dgvr.Index].Cells["EventType"].Value = 0;
                    dataGridViewTimedEvents.Rows[dgvr.Index].Cells["DayOfWeek"].Value = 0;
                    dataGridViewTimedEvents.Rows[dgvr.Index].Cells["HourOfDay"].Value = 0;
                    dataGridViewTimedEvents.Rows[dgvr.Index].Cells["MinOfDay"].Value = 0;
                    
                }
               
            }
            catch (Exception /*ex*/)
            {
            }
            finally
            {
                dataGridViewTimedEvents.EndEdit();
            }
        }


        #endregion Button Clear All & Row
        /// <summary>
        /// Attaching an empty handler stops DataGridView from showing its default error dialog when
        /// a cell value is not in its combo source. The cell keeps the value it had.
        /// </summary>
        private void dataGridViewTimedEvents_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }
    }
}
