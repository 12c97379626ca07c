/*
 * Diagnostics panel helpers that fill tooltips, reset indicator LEDs, refresh the error-log grid
 * and manage the editable counter boxes. Grid updates go through ClearDGV, SetDGVDataSource and
 * AddDGVColumn, which hop onto the UI thread when called from another one. Counter editing works
 * as a small state machine. InitEnableResetCountersButtonsAndTextBoxes puts it in the read-only
 * state, buttonEditCounters_Click toggles it, and buttonWriteNewValues_Click sends every counter's
 * value in one GeneralPurposeWrite request. Reset and write actions reach the device only by
 * queuing requests through SessionData.AddCommsRequest.
 */
#region Using Directives

using System;
using System.Linq;
using System.Windows.Forms;
using log4net;
using DeraggerSoftware.Classes;
using Modbus.Device;
using DeraggerSoftware.UserControls;

#endregion Using Directives

namespace DeraggerSoftware
{
    public partial class Diagnostics : UserControl
    {
        #region Private Methods

        /// <summary>
        /// Attaches help text from the loaded DailyLogMonitorsSettings to each control of the six
        /// daily-log monitors through one shared ToolTip, so every monitor shows the same text for
        /// the same kind of field.
        /// </summary>
        private void LoadHelpTexts()
        {
            // If an exception occurs partway through, such as SessionData.DeraggerSetting not
            // being loaded, it is caught and ignored. The controls assigned before it keep their
            // tooltips and the rest get none.
            try
            {
                //Dailog Monitors
                this.toolTipDailyLogMonitors.SetToolTip(this.checkBoxCurrentMonitorEnable,
                    SessionData.DeraggerSetting.DailyLogMonitorsSettings.EnableHelp);
                this.toolTipDailyLogMonitors.SetToolTip(this.checkBoxRunTimeMonitorEnable,
                    SessionData.DeraggerSetting.DailyLogMonitorsSettings.EnableHelp);
                this.toolTipDailyLogMonitors.SetToolTip(this.checkBoxEnergyMonitorEnable,
                    SessionData.DeraggerSetting.DailyLogMonitorsSettings.EnableHelp);
                this.toolTipDailyLogMonitors.SetToolTip(this.checkBoxPowerMonitorEnable,
                    SessionData.DeraggerSetting.DailyLogMonitorsSettings.EnableHelp);
                this.toolTipDailyLogMonitors.SetToolTip(this.checkBoxOutFlowMonitorEnable,
                    SessionData.DeraggerSetting.DailyLogMonitorsSettings.EnableHelp);
                this.toolTipDailyLogMonitors.SetToolTip(this.checkBoxFlowRunningMonitorEnable,
                    SessionData.DeraggerSetting.DailyLogMonitorsSettings.EnableHelp);

                this.toolTipDailyLogMonitors.SetToolTip(this.maskedTextBoxCurrentMonitorDaysToAverage,
                    SessionData.DeraggerSetting.DailyLogMonitorsSettings.DaysToAverageHelp);
                this.toolTipDailyLogMonitors.SetToolTip(this.maskedTextBoxRunTimeMonitorDaysToAverage,
                    SessionData.DeraggerSetting.DailyLogMonitorsSettings.DaysToAverageHelp);
                this.toolTipDailyLogMonitors.SetToolTip(this.maskedTextBoxEnergyMonitorDaysToAverage,
                    SessionData.DeraggerSetting.DailyLogMonitorsSettings.DaysToAverageHelp);
                this.toolTipDailyLogMonitors.SetToolTip(this.maskedTextBoxPowerMonitorDaysToAverage,
                    SessionData.DeraggerSetting.DailyLogMonitorsSettings.DaysToAverageHelp);
                this.toolTipDailyLogMonitors.SetToolTip(this.maskedTextBoxOutFlowMonitorDaysToAverage,
                    SessionData.DeraggerSetting.DailyLogMonitorsSettings.DaysToAverageHelp);
                this.toolTipDailyLogMonitors.SetToolTip(this.maskedTextBoxFlowRunningMonitorDaysToAverage,
                    SessionData.DeraggerSetting.DailyLogMonitorsSettings.DaysToAverageHelp);

                this.toolTipDailyLogMonitors.SetToolTip(this.maskedTextBoxCurrentMonitorLoSetpoint,
                    SessionData.DeraggerSetting.DailyLogMonitorsSettings.LoSetpointHelp);
                this.toolTipDailyLogMonitors.SetToolTip(this.maskedTextBoxEnergyMonitorLoSetpoint,
                    SessionData.DeraggerSetting.DailyLogMonitorsSettings.LoSetpointHelp);
                this.toolTipDailyLogMonitors.SetToolTip(this.maskedTextBoxPowerMonitorLoSetpoint,
                    SessionData.DeraggerSetting.DailyLogMonitorsSettings.LoSetpointHelp);
                this.toolTipDailyLogMonitors.SetToolTip(this.maskedTextBoxOutFlowMonitorLoSetpoint,
                    SessionData.DeraggerSetting.DailyLogMonitorsSettings.LoSetpointHelp);
                this.toolTipDailyLogMonitors.SetToolTip(this.maskedTextBoxFlowRunningMonitorLoSetpoint,
                    SessionData.DeraggerSetting.DailyLogMonitorsSettings.LoSetpointHelp);
                // The run-time monitor enters its setpoints as separate hour and minute boxes, so
                // both boxes get the same low-setpoint help.
                this.toolTipDailyLogMonitors.SetToolTip(this.maskedTextBoxRunTimeMonitorLoSetpointHour,
                    SessionData.DeraggerSetting.DailyLogMonitorsSettings.LoSetpointHelp);
                this.toolTipDailyLogMonitors.SetToolTip(this.maskedTextBoxRunTimeMonitorLoSetpointMin,
                    SessionData.DeraggerSetting.DailyLogMonitorsSettings.LoSetpointHelp);

                this.toolTipDailyLogMonitors.SetToolTip(this.maskedTextBoxCurrentMonitorHiSetpoint,
                    SessionData.DeraggerSetting.DailyLogMonitorsSettings.HiSetpointHelp);
                this.toolTipDailyLogMonitors.SetToolTip(this.maskedTextBoxEnergyMonitorHiSetpoint,
                    SessionData.DeraggerSetting.DailyLogMonitorsSettings.HiSetpointHelp);
                this.toolTipDailyLogMonitors.SetToolTip(this.maskedTextBoxPowerMonitorHiSetpoint,
                    SessionData.DeraggerSetting.DailyLogMonitorsSettings.HiSetpointHelp);
                this.toolTipDailyLogMonitors.SetToolTip(this.maskedTextBoxOutFlowMonitorHiSetpoint,
                    SessionData.DeraggerSetting.DailyLogMonitorsSettings.HiSetpointHelp);
                this.toolTipDailyLogMonitors.SetToolTip(this.maskedTextBoxFlowRunningMonitorHiSetpoint,
                    SessionData.DeraggerSetting.DailyLogMonitorsSettings.HiSetpointHelp);
                this.toolTipDailyLogMonitors.SetToolTip(this.maskedTextBoxRunTimeMonitorHiSetpointHour,
                    SessionData.DeraggerSetting.DailyLogMonitorsSettings.HiSetpointHelp);
                this.toolTipDailyLogMonitors.SetToolTip(this.maskedTextBoxRunTimeMonitorHiSetpointMin,
                    SessionData.DeraggerSetting.DailyLogMonitorsSettings.HiSetpointHelp);

                // Average boxes show a computed value rather than a setting, so they get a fixed
                // literal instead of text from the settings object.
                this.toolTipDailyLogMonitors.SetToolTip(this.maskedTextBoxCurrentMonitorAverage,
                    "Calculated average.");
                this.toolTipDailyLogMonitors.SetToolTip(this.maskedTextBoxEnergyMonitorAverage,
                    "Calculated average.");
                this.toolTipDailyLogMonitors.SetToolTip(this.maskedTextBoxPowerMonitorAverage,
                    "Calculated average.");
                this.toolTipDailyLogMonitors.SetToolTip(this.maskedTextBoxOutFlowMonitorAverage,
                    "Calculated average.");
                this.toolTipDailyLogMonitors.SetToolTip(this.maskedTextBoxFlowRunningMonitorAverage,
                    "Calculated average.");
                this.toolTipDailyLogMonitors.SetToolTip(this.maskedTextBoxRunTimeMonitorHourAverage,
                    "Calculated average.");
                this.toolTipDailyLogMonitors.SetToolTip(this.maskedTextBoxRunTimeMonitorMinutesAverage,
                    "Calculated average.");

                this.toolTipDailyLogMonitors.SetToolTip(this.radioButtonCurrentMonitorAlarm,
                    SessionData.DeraggerSetting.DailyLogMonitorsSettings.AlarmOrTripHelp);
                this.toolTipDailyLogMonitors.SetToolTip(this.radioButtonCurrentMonitorTrip,
                    SessionData.DeraggerSetting.DailyLogMonitorsSettings.AlarmOrTripHelp);
                this.toolTipDailyLogMonitors.SetToolTip(this.radioButtonRunTimeMonitorAlarm,
                    SessionData.DeraggerSetting.DailyLogMonitorsSettings.AlarmOrTripHelp);
                this.toolTipDailyLogMonitors.SetToolTip(this.radioButtonRunTimeMonitorTrip,
                    SessionData.DeraggerSetting.DailyLogMonitorsSettings.AlarmOrTripHelp);
                this.toolTipDailyLogMonitors.SetToolTip(this.radioButtonEnergyMonitorAlarm,
                    SessionData.DeraggerSetting.DailyLogMonitorsSettings.AlarmOrTripHelp);
                this.toolTipDailyLogMonitors.SetToolTip(this.radioButtonEnergyMonitorTrip,
                    SessionData.DeraggerSetting.DailyLogMonitorsSettings.AlarmOrTripHelp);
                this.toolTipDailyLogMonitors.SetToolTip(this.radioButtonPowerMonitorAlarm,
                    SessionData.DeraggerSetting.DailyLogMonitorsSettings.AlarmOrTripHelp);
                this.toolTipDailyLogMonitors.SetToolTip(this.radioButtonPowerMonitorTrip,
                    SessionData.DeraggerSetting.DailyLogMonitorsSettings.AlarmOrTripHelp);
                this.toolTipDailyLogMonitors.SetToolTip(this.radioButtonOutFlowMonitorAlarm,
                    SessionData.DeraggerSetting.DailyLogMonitorsSettings.AlarmOrTripHelp);
                this.toolTipDailyLogMonitors.SetToolTip(this.radioButtonOutFlowMonitorTrip,
                    SessionData.DeraggerSetting.DailyLogMonitorsSettings.AlarmOrTripHelp);
                this.toolTipDailyLogMonitors.SetToolTip(this.radioButtonFlowRunningMonitorAlarm,
                    SessionData.DeraggerSetting.DailyLogMonitorsSettings.AlarmOrTripHelp);
                this.toolTipDailyLogMonitors.SetToolTip(this.radioButtonFlowRunningMonitorTrip,
                    SessionData.DeraggerSetting.DailyLogMonitorsSettings.AlarmOrTripHelp);

            }
            catch (Exception exc) { }
        }

        /// <summary>
        /// Turns off all eight digital input, output and SSR indicator LEDs, giving a known blank
        /// state before live I/O readings arrive.
        /// </summary>
        private void InitLeds()
        {
            this.ledDI01.Active = false;
            this.ledDI02.Active = false;
            this.ledDI03.Active = false;
            this.ledDO01.Active = false;
            this.ledDO02.Active = false;
            this.ledDO03.Active = false;
            this.ledDO04.Active = false;
            this.ledSSR.Active = false;
        }

        /// <summary>
        /// Rebinds the error-log grid only when the newest event differs from the one seen last
        /// time, so repeated polls with an unchanged log do not rebind the grid each time.
        /// </summary>
        private void UpdateErrorDGV(ReadLoggedEventEntries errCodes)
        {
            try
            {
                // The list is reversed before element 0 is read, so the entry at index 0 after
                // reversal is the one compared with lastError and bound first in the grid.
                errCodes.EventList.Reverse();

                // An empty EventList makes this indexer throw. The catch below then skips the
                // update and leaves both the grid and lastError as they were.
                DeraggerEvent latestError = errCodes.EventList[0];
                if (!lastError.Equals(latestError))
                {
                    SetDGVDataSource(this.dgvErrorLog, errCodes.EventList);
                    // lastError is updated only after the grid is rebound, so it always records
                    // the event that the grid was last built from.
                    lastError = latestError;
                }
            }
            catch(Exception exc) { }
        }

        /// <summary>
        /// Empties the rows and/or the columns of a grid according to the two flags. When called
        /// from a worker thread, it re-calls itself on the UI thread.
        /// </summary>
        private void ClearDGV(DataGridView dgv, bool bClearRows, bool bClearCols)
        {
            try
            {
                if (dgv.InvokeRequired)
                {
                    // Invoke blocks until the UI thread has run the same method with the same
                    // arguments. On that second call InvokeRequired is false, so the else branch
                    // runs.
                    ClearDGVDelegate d = new ClearDGVDelegate(ClearDGV);
                    this.Invoke(d, new object[] { dgv, bClearRows, bClearCols });
                }
                else
                {
                    // Suspending layout around the clears avoids repeated relayout while the row
                    // and column collections change.
                    dgv.SuspendLayout();
                    if(bClearRows)
                        dgv.Rows.Clear();
                    if (bClearCols)
                        dgv.Columns.Clear();
                    dgv.ResumeLayout();
                }
            }
            catch (Exception ex)
            {
                // The exception message is copied into a local that is never read, so failures
                // have no visible effect on the caller.
                string str = ex.Message;
            }
        }

        /// <summary>
        /// Binds any object as the grid's data source, marshalling to the UI thread first when
        /// needed. UpdateErrorDGV uses it to bind the event list.
        /// </summary>
        private void SetDGVDataSource(DataGridView dgv, object objDataSource)
        {
            try
            {
                if (dgv.InvokeRequired)
                {
                    SetDGVDataSourceDelegate d = new SetDGVDataSourceDelegate(SetDGVDataSource);
                    this.Invoke(d, new object[] { dgv, objDataSource });
                }
                else
                {
                    dgv.SuspendLayout();
                    dgv.DataSource = objDataSource;
                    dgv.ResumeLayout();
                }
            }
            catch (Exception ex)
            {
                string str = ex.Message;
            }
        }

        /// <summary>
        /// Adds one column to a grid on the UI thread, using the same self-reinvoking pattern as
        /// ClearDGV.
        /// </summary>
        private void AddDGVColumn(DataGridView dgv, DataGridViewColumn dgvColumn)
        {
            try
            {
                if (dgv.InvokeRequired)
                {
                    AddDGVColumnDelegate d = new AddDGVColumnDelegate(AddDGVColumn);
                    this.Invoke(d, new object[] { dgv, dgvColumn });
                }
                else
                {
                    dgv.Columns.Add(dgvColumn);
                }
            }
            catch (Exception ex)
            {
                string str = ex.Message;
            }
        }

        /// <summary>
        /// Queues a ResetCounters request only while connected as CWC or Integrator. In any other
        /// state the click does nothing.
        /// </summary>
        private void buttonResetAll_Click(object sender, EventArgs e)
        {
            try
            {
                if (SessionData.ConnectionStatus == EnumData.ConnectionStatus.ConnectedCWC ||
                        SessionData.ConnectionStatus == EnumData.ConnectionStatus.ConnectedIntegrator)
                {
                    ResetCounters resetCounters = new ResetCounters();
                    SessionData.AddCommsRequest(resetCounters, false, 1);
                }
            }
            catch(Exception exc) { }
        }

        /// <summary>
        /// The button's caption holds the edit state. "Edit Counters" means read-only, so clicking
        /// it unlocks the boxes and changes the caption to "Cancel". Any other caption locks them
        /// again. The comparison is exact, so changing either literal here or in
        /// InitEnableResetCountersButtonsAndTextBoxes breaks the toggle.
        /// </summary>
        private void buttonEditCounters_Click(object sender, EventArgs e)
        {
            try
            {
                if (SessionData.ConnectionStatus == EnumData.ConnectionStatus.ConnectedCWC ||
                        SessionData.ConnectionStatus == EnumData.ConnectionStatus.ConnectedIntegrator)
                {
                    if (this.buttonEditCounters.Text == "Edit Counters")
                    {
                        this.buttonEditCounters.Text = "Cancel";
                        SetReadOnlyTextBoxes(false);
                    }
                    else
                    {
                        this.buttonEditCounters.Text = "Edit Counters";
                        SetReadOnlyTextBoxes(true);
                    }
                }
            }
            catch (Exception exc) { }
        }

        /// <summary>
        /// Builds one register write per counter and queues them together as a single request.
        /// Every counter is written, including unchanged ones.
        /// </summary>
        private void buttonWriteNewValues_Click(object sender, EventArgs e)
        {
            GeneralPurposeWrite generalPurposeWrite =
                new GeneralPurposeWrite();
            foreach (CountersInfo counterParameter in this.listOfCounterParameters)
            {
                try
                {
                    // Text that is not a valid ushort (empty, non-numeric, negative or above
                    // 65535) throws. The counter then falls back to CurrentValue and the box is
                    // rewritten to show it. For example, "70000" overflows and the box reverts to
                    // the current count.
                    counterParameter.NewValue = ushort.Parse(counterParameter.MTB.Text);
                }
                catch (Exception exc)
                {
                    counterParameter.NewValue = counterParameter.CurrentValue;
                    counterParameter.MTB.Text = counterParameter.NewValue.ToString();
                }

                RegisterWriteInfo rwi = new RegisterWriteInfo();
                // Each CountersInfo carries its own target register, so the order of
                // listOfCounterParameters only sets the order of the writes inside the request.
                rwi.Register = counterParameter.RegisterForValue;
                rwi.ErrorMsg = "Counter Set: Failed to write register " + counterParameter.RegisterForValue.ToString();
                rwi.Value = counterParameter.NewValue;
                generalPurposeWrite.WriteInfo.Add(rwi);
            }
            // No connection check is made here. The button is enabled only through
            // SetReadOnlyTextBoxes(false), which buttonEditCounters_Click reaches only while
            // connected.
            SessionData.AddCommsRequest(generalPurposeWrite, false, 1);
        }

        /// <summary>
        /// Sets the read-only state of every counter box and keeps the Write button enabled only
        /// while the boxes are editable.
        /// </summary>
        private void SetReadOnlyTextBoxes(bool bReadOnly)
        {
            try
            {
                // EnableUpdateCounters follows the read-only flag, so it is false for as long as
                // the user is editing counter values.
                this.EnableUpdateCounters = bReadOnly;
                foreach (CountersInfo counterParameter in this.listOfCounterParameters)
                {
                    counterParameter.MTB.ReadOnly = bReadOnly;
                }
                this.buttonWriteNewValues.Enabled = !bReadOnly;
            }
            catch (Exception exc) { }
        }

        /// <summary>
        /// Returns the counter controls to the locked, non-editing state. Reset and Edit are
        /// enabled only for a CWC or Integrator connection.
        /// </summary>
        private void InitEnableResetCountersButtonsAndTextBoxes()
        {
            try
            {
                if (SessionData.ConnectionStatus == EnumData.ConnectionStatus.ConnectedCWC ||
                        SessionData.ConnectionStatus == EnumData.ConnectionStatus.ConnectedIntegrator)
                {
                    this.buttonResetAll.Enabled = true;
                    this.buttonEditCounters.Enabled = true;
                }
                else
                {
                    this.buttonResetAll.Enabled = false;
                    this.buttonEditCounters.Enabled = false;
                }
                // Write stays disabled in every connection state until the user enters edit mode.
                this.buttonWriteNewValues.Enabled = false;
                // Restoring the caption keeps it in step with the read-only state, because
                // buttonEditCounters_Click decides what to do from this text.
                this.buttonEditCounters.Text = "Edit Counters";
                SetReadOnlyTextBoxes(true);
            }
            catch (Exception exc) { }
        }


        /// <summary>
        /// Copies each counter from the loaded settings into its text box as a decimal string.
        /// Unlike the other methods, this one has no try block, so a missing DeraggerSetting or
        /// DeraggerCounters throws to the caller.
        /// </summary>
        private void LoadCountersInitialValues()
        {
            this.maskedTBStartsCounter.Text = SessionData.DeraggerSetting.DeraggerCounters.Starts.ToString();
            this.maskedTBOverloadTripsCounter.Text = SessionData.DeraggerSetting.DeraggerCounters.OverloadTrips.ToString();
            this.maskedTBCurrentImbalanceTripsCounter.Text = SessionData.DeraggerSetting.DeraggerCounters.CurrentImbalanceTrips.ToString();
            this.maskedTBPhaseLossTripsCounter.Text = SessionData.DeraggerSetting.DeraggerCounters.PhaseLossTrips.ToString();
            this.maskedTBOverCurrentTripsCounter.Text = SessionData.DeraggerSetting.DeraggerCounters.OverCurrentTrips.ToString();
            this.maskedTBUnderCurrentTripsCounter.Text = SessionData.DeraggerSetting.DeraggerCounters.UnderCurrentTrips.ToString();
            this.maskedTBFrequencyTripsCounter.Text = SessionData.DeraggerSetting.DeraggerCounters.FrequencyTrips.ToString();
            this.maskedTBUnderVoltageTripsCounter.Text = SessionData.DeraggerSetting.DeraggerCounters.UnderVoltageTrips.ToString();
            this.maskedTBOverVoltageTripsCounter.Text = SessionData.DeraggerSetting.DeraggerCounters.OverVoltageTrips.ToString();
            this.maskedTBAntiRaggingTripsCounter.Text = SessionData.DeraggerSetting.DeraggerCounters.AntiRaggingTrips.ToString();
            this.maskedTBDryWellTripsCounter.Text = SessionData.DeraggerSetting.DeraggerCounters.DryWellTrips.ToString();
            this.maskedTBDryWellPausesCounter.Text = SessionData.DeraggerSetting.DeraggerCounters.DryWellPauses.ToString();
            this.maskedTBAntRaggingCleansCounter.Text = SessionData.DeraggerSetting.DeraggerCounters.AntiRaggingCleans.ToString();
            this.maskedTBOverloadAccumulator.Text = SessionData.DeraggerSetting.DeraggerCounters.OverloadAccumulator.ToString();
            // Run time is shown as the stored RunTimeHours value, and energy as TotalEnergyDrawn,
            // with no conversion or formatting beyond ToString.
            this.maskedTextBoxMotorRunTime.Text = SessionData.DeraggerSetting.DeraggerCounters.RunTimeHours.ToString();
            this.maskedTextBoxTotalEnergy.Text = SessionData.DeraggerSetting.DeraggerCounters.TotalEnergyDrawn.ToString();
        }

#endregion Private Methods
    }
}
