/*
 * Drives the diagnostics panel: choosing the opening tab, setting tooltips, clearing LEDs,
 * refreshing the event log grid and editing the device counters. ConfigureTabs picks a page from
 * DiagnosticTabControl, or strips the panel down to the power page in the power-only mode. The
 * grid helpers call themselves again through Invoke whenever InvokeRequired is true, so worker
 * threads can use them. The counters page runs as a cycle:
 * InitEnableResetCountersButtonsAndTextBoxes starts it read-only, buttonEditCounters_Click toggles
 * editing through SetReadOnlyTextBoxes, and buttonWriteNewValues_Click queues one
 * GeneralPurposeWrite holding every counter through SessionData.AddCommsRequest.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

using DeraggerSoftware.Classes;
using DeraggerSoftware.UserControls;

namespace DeraggerSoftware
{
	public partial class Diagnostics : UserControl
	{
		/// <summary>
		/// Maps DiagnosticTabControl to the selected page. PageToPumpAnalysisLogsTab opens
		/// tabPageDiagnosticsDailyCounters, and any value not matched below falls back to the
		/// Status tab.
		/// </summary>
		private void ConfigureTabs()
		{
			try
			{
				if (DiagnosticTabControl == DiagnosticsTabID.PageToStatusTab)
				{
					tabDiagnostics.SelectedTab = tabPageDiagnosticsStatus;
				}
				else if (DiagnosticTabControl == DiagnosticsTabID.PageToCountersTab)
				{
					tabDiagnostics.SelectedTab = tabPageDiagnosticsCounters;
				}
				else if (DiagnosticTabControl == DiagnosticsTabID.PageToPumpAnalysisPowerTab)
				{
					tabDiagnostics.SelectedTab = tabPageDiagnosticsPumpAnalysisPower;
				}
				else if (DiagnosticTabControl == DiagnosticsTabID.PageToPumpAnalysisLogsTab)
				{
					tabDiagnostics.SelectedTab = tabPageDiagnosticsDailyCounters;
				}
				else if (DiagnosticTabControl == DiagnosticsTabID.PageToDailyLogMonitorsTab)
				{
					tabDiagnostics.SelectedTab = tabPageDailyLogMonitors;
				}
				else if (DiagnosticTabControl == DiagnosticsTabID.ShowOnlyPumpAnalysisPowerTab)
				{
					// These pages are removed from the control, not hidden, so no other branch can
					// select them afterwards on this instance. Selected first: Mono leaves the page
					// that ends up first hidden when the selected page is removed.
					tabDiagnostics.SelectedTab = tabPageDiagnosticsPumpAnalysisPower;
					// After these four removals the power page is the only page left in
					// tabDiagnostics.
					tabDiagnostics.TabPages.Remove(tabPageDiagnosticsStatus);
					tabDiagnostics.TabPages.Remove(tabPageDiagnosticsCounters);
					tabDiagnostics.TabPages.Remove(tabPageDiagnosticsDailyCounters);
					tabDiagnostics.TabPages.Remove(tabPageDailyLogMonitors);
					// Selecting the page again after the removals makes the power page the
					// selected one, whatever selection the removals left behind.
					tabDiagnostics.SelectedTab = tabPageDiagnosticsPumpAnalysisPower;
					tabPageDiagnosticsPumpAnalysisPower.Text = "Check current sensor orientation";
					// Hides the apparent and reactive power boxes for all three lines and
					// tableLayoutPanel7, so this mode shows only the remaining power fields and
					// the instructions.
					label16.Visible = label24.Visible = false;
					maskedTextBoxApparentPowerL1.Visible = maskedTextBoxApparentPowerL2.Visible = maskedTextBoxApparentPowerL3.Visible = false;
					maskedTextBoxReactivePowerL1.Visible = maskedTextBoxReactivePowerL2.Visible = maskedTextBoxReactivePowerL3.Visible = false;
					tableLayoutPanel7.Visible = false;
					// Controls.Add moves labelCheckCTInstructions out of its current container and
					// into tableLayoutPanel8 at column 0, row 2.
					tableLayoutPanel8.Controls.Add(labelCheckCTInstructions, 0, 2);
					labelCheckCTInstructions.Visible = true;
					// The label is found again by its Name in the panel's collection. Spans of 2
					// rows and 4 columns make it fill rows 2–3 and columns 0–3.
					tableLayoutPanel8.SetRowSpan(tableLayoutPanel8.Controls[labelCheckCTInstructions.Name], 2);
					tableLayoutPanel8.SetColumnSpan(tableLayoutPanel8.Controls[labelCheckCTInstructions.Name], 4);
				}
				else
				{
					tabDiagnostics.SelectedTab = tabPageDiagnosticsStatus;
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Gives all six monitors (current, run time, energy, power, out flow, flow running) the
		/// same help text for each kind of field, read from DailyLogMonitorsSettings. Run time has
		/// separate hour and minute boxes, and both get the same setpoint text. If the settings
		/// object is null, the first call throws and no tooltip is set.
		/// </summary>
		private void LoadHelpTexts()
		{
			try
			{
				toolTipDailyLogMonitors.SetToolTip(checkBoxCurrentMonitorEnable, SessionData.DeraggerSetting.DailyLogMonitorsSettings.EnableHelp);
				toolTipDailyLogMonitors.SetToolTip(checkBoxRunTimeMonitorEnable, SessionData.DeraggerSetting.DailyLogMonitorsSettings.EnableHelp);
				toolTipDailyLogMonitors.SetToolTip(checkBoxEnergyMonitorEnable, SessionData.DeraggerSetting.DailyLogMonitorsSettings.EnableHelp);
				toolTipDailyLogMonitors.SetToolTip(checkBoxPowerMonitorEnable, SessionData.DeraggerSetting.DailyLogMonitorsSettings.EnableHelp);
				toolTipDailyLogMonitors.SetToolTip(checkBoxOutFlowMonitorEnable, SessionData.DeraggerSetting.DailyLogMonitorsSettings.EnableHelp);
				toolTipDailyLogMonitors.SetToolTip(checkBoxFlowRunningMonitorEnable, SessionData.DeraggerSetting.DailyLogMonitorsSettings.EnableHelp);

				toolTipDailyLogMonitors.SetToolTip(maskedTextBoxCurrentMonitorDaysToAverage, SessionData.DeraggerSetting.DailyLogMonitorsSettings.DaysToAverageHelp);
				toolTipDailyLogMonitors.SetToolTip(maskedTextBoxRunTimeMonitorDaysToAverage, SessionData.DeraggerSetting.DailyLogMonitorsSettings.DaysToAverageHelp);
				toolTipDailyLogMonitors.SetToolTip(maskedTextBoxEnergyMonitorDaysToAverage, SessionData.DeraggerSetting.DailyLogMonitorsSettings.DaysToAverageHelp);
				toolTipDailyLogMonitors.SetToolTip(maskedTextBoxPowerMonitorDaysToAverage, SessionData.DeraggerSetting.DailyLogMonitorsSettings.DaysToAverageHelp);
				toolTipDailyLogMonitors.SetToolTip(maskedTextBoxOutFlowMonitorDaysToAverage, SessionData.DeraggerSetting.DailyLogMonitorsSettings.DaysToAverageHelp);
				toolTipDailyLogMonitors.SetToolTip(maskedTextBoxFlowRunningMonitorDaysToAverage, SessionData.DeraggerSetting.DailyLogMonitorsSettings.DaysToAverageHelp);

				toolTipDailyLogMonitors.SetToolTip(maskedTextBoxCurrentMonitorLoSetpoint, SessionData.DeraggerSetting.DailyLogMonitorsSettings.LoSetpointHelp);
				toolTipDailyLogMonitors.SetToolTip(maskedTextBoxEnergyMonitorLoSetpoint, SessionData.DeraggerSetting.DailyLogMonitorsSettings.LoSetpointHelp);
				toolTipDailyLogMonitors.SetToolTip(maskedTextBoxPowerMonitorLoSetpoint, SessionData.DeraggerSetting.DailyLogMonitorsSettings.LoSetpointHelp);
				toolTipDailyLogMonitors.SetToolTip(maskedTextBoxOutFlowMonitorLoSetpoint, SessionData.DeraggerSetting.DailyLogMonitorsSettings.LoSetpointHelp);
				toolTipDailyLogMonitors.SetToolTip(maskedTextBoxFlowRunningMonitorLoSetpoint, SessionData.DeraggerSetting.DailyLogMonitorsSettings.LoSetpointHelp);
				toolTipDailyLogMonitors.SetToolTip(maskedTextBoxRunTimeMonitorLoSetpointHour, SessionData.DeraggerSetting.DailyLogMonitorsSettings.LoSetpointHelp);
				toolTipDailyLogMonitors.SetToolTip(maskedTextBoxRunTimeMonitorLoSetpointMin, SessionData.DeraggerSetting.DailyLogMonitorsSettings.LoSetpointHelp);

				toolTipDailyLogMonitors.SetToolTip(maskedTextBoxCurrentMonitorHiSetpoint, SessionData.DeraggerSetting.DailyLogMonitorsSettings.HiSetpointHelp);
				toolTipDailyLogMonitors.SetToolTip(maskedTextBoxEnergyMonitorHiSetpoint, SessionData.DeraggerSetting.DailyLogMonitorsSettings.HiSetpointHelp);
				toolTipDailyLogMonitors.SetToolTip(maskedTextBoxPowerMonitorHiSetpoint, SessionData.DeraggerSetting.DailyLogMonitorsSettings.HiSetpointHelp);
				toolTipDailyLogMonitors.SetToolTip(maskedTextBoxOutFlowMonitorHiSetpoint, SessionData.DeraggerSetting.DailyLogMonitorsSettings.HiSetpointHelp);
				toolTipDailyLogMonitors.SetToolTip(maskedTextBoxFlowRunningMonitorHiSetpoint, SessionData.DeraggerSetting.DailyLogMonitorsSettings.HiSetpointHelp);
				toolTipDailyLogMonitors.SetToolTip(maskedTextBoxRunTimeMonitorHiSetpointHour, SessionData.DeraggerSetting.DailyLogMonitorsSettings.HiSetpointHelp);
				toolTipDailyLogMonitors.SetToolTip(maskedTextBoxRunTimeMonitorHiSetpointMin, SessionData.DeraggerSetting.DailyLogMonitorsSettings.HiSetpointHelp);

				// The average boxes get a fixed text instead of one from settings.
				toolTipDailyLogMonitors.SetToolTip(maskedTextBoxCurrentMonitorAverage, "Calculated average.");
				toolTipDailyLogMonitors.SetToolTip(maskedTextBoxEnergyMonitorAverage, "Calculated average.");
				toolTipDailyLogMonitors.SetToolTip(maskedTextBoxPowerMonitorAverage, "Calculated average.");
				toolTipDailyLogMonitors.SetToolTip(maskedTextBoxOutFlowMonitorAverage, "Calculated average.");
				toolTipDailyLogMonitors.SetToolTip(maskedTextBoxFlowRunningMonitorAverage, "Calculated average.");
				toolTipDailyLogMonitors.SetToolTip(maskedTextBoxRunTimeMonitorHourAverage, "Calculated average.");
				toolTipDailyLogMonitors.SetToolTip(maskedTextBoxRunTimeMonitorMinutesAverage, "Calculated average.");

				toolTipDailyLogMonitors.SetToolTip(radioButtonCurrentMonitorAlarm, SessionData.DeraggerSetting.DailyLogMonitorsSettings.AlarmOrTripHelp);
				toolTipDailyLogMonitors.SetToolTip(radioButtonCurrentMonitorTrip, SessionData.DeraggerSetting.DailyLogMonitorsSettings.AlarmOrTripHelp);
				toolTipDailyLogMonitors.SetToolTip(radioButtonRunTimeMonitorAlarm, SessionData.DeraggerSetting.DailyLogMonitorsSettings.AlarmOrTripHelp);
				toolTipDailyLogMonitors.SetToolTip(radioButtonRunTimeMonitorTrip, SessionData.DeraggerSetting.DailyLogMonitorsSettings.AlarmOrTripHelp);
				toolTipDailyLogMonitors.SetToolTip(radioButtonEnergyMonitorAlarm, SessionData.DeraggerSetting.DailyLogMonitorsSettings.AlarmOrTripHelp);
				toolTipDailyLogMonitors.SetToolTip(radioButtonEnergyMonitorTrip, SessionData.DeraggerSetting.DailyLogMonitorsSettings.AlarmOrTripHelp);
				toolTipDailyLogMonitors.SetToolTip(radioButtonPowerMonitorAlarm, SessionData.DeraggerSetting.DailyLogMonitorsSettings.AlarmOrTripHelp);
				toolTipDailyLogMonitors.SetToolTip(radioButtonPowerMonitorTrip, SessionData.DeraggerSetting.DailyLogMonitorsSettings.AlarmOrTripHelp);
				toolTipDailyLogMonitors.SetToolTip(radioButtonOutFlowMonitorAlarm, SessionData.DeraggerSetting.DailyLogMonitorsSettings.AlarmOrTripHelp);
				toolTipDailyLogMonitors.SetToolTip(radioButtonOutFlowMonitorTrip, SessionData.DeraggerSetting.DailyLogMonitorsSettings.AlarmOrTripHelp);
				toolTipDailyLogMonitors.SetToolTip(radioButtonFlowRunningMonitorAlarm, SessionData.DeraggerSetting.DailyLogMonitorsSettings.AlarmOrTripHelp);
				toolTipDailyLogMonitors.SetToolTip(radioButtonFlowRunningMonitorTrip, SessionData.DeraggerSetting.DailyLogMonitorsSettings.AlarmOrTripHelp);
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Turns off all eight LEDs: the three DI, the four DO and the SSR.
		/// </summary>
		private void InitLeds()
		{
			ledDI01.Active = false;
			ledDI02.Active = false;
			ledDI03.Active = false;

			ledDO01.Active = false;
			ledDO02.Active = false;
			ledDO03.Active = false;
			ledDO04.Active = false;
			ledSSR.Active = false;
		}

		/// <summary>
		/// Update the Error Code DataGridView which shows the event log list.
		/// If there is an update to the list, update the DataGridView
		/// </summary>
		/// <param name="errCodes">The event log list</param>
		private void UpdateErrorDGV(ReadLoggedEventEntries errCodes)
		{
			// Any failure here, including an empty list, leaves the grid and lastError unchanged.
			try
			{
				// ReadEventAndAlarmLog reads the list oldest first. Reversed, the newest event is at
				// index 0, so the grid shows the newest first. 
				errCodes.EventList.Reverse();

				// With an empty EventList, index 0 throws ArgumentOutOfRangeException, which the
				// catch below absorbs.
				DeraggerEvent lastEvent = errCodes.EventList[0];

				// Compare the lastError to the lastEvent. If they are same no need to update the
				// DataGridView, otherwise there are new events so update the DataGridView accordingly.
				if (!lastError.Equals(lastEvent))
				{
					// Only the newest entry is compared. A batch whose newest event equals
					// lastError does not rebind the grid, even if older entries differ.
					SetDGVDataSource(dgvErrorLog, errCodes.EventList);

					// Keep the history of the last displayed event/error
					lastError = lastEvent;
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Called off the UI thread, InvokeRequired is true, so the method wraps itself in
		/// ClearDGVDelegate and Invoke runs it on this control's thread. The caller blocks until it
		/// finishes. On that second pass InvokeRequired is false and the else branch does the
		/// clearing.
		/// </summary>
		private void ClearDGV(DataGridView dgv, bool bClearRows, bool bClearCols)
		{
			try
			{
				if (dgv.InvokeRequired)
				{
					ClearDGVDelegate d = new ClearDGVDelegate(ClearDGV);
					Invoke(d, new object[] { dgv, bClearRows, bClearCols });
				}
				else
				{
					// SuspendLayout and ResumeLayout bracket the clears so the grid lays out once
					// instead of after each collection change.
					dgv.SuspendLayout();
					if (bClearRows)
					{
						dgv.Rows.Clear();
					}
					if (bClearCols)
					{
						dgv.Columns.Clear();
					}
					dgv.ResumeLayout();
				}
			}
			catch (Exception ex)
			{
				ex.Message.ToString();
			}
		}

		/// <summary>
		/// Uses the same Invoke pattern as ClearDGV: a call from another thread runs again on the
		/// UI thread, and the caller waits for the binding to finish.
		/// </summary>
		private void SetDGVDataSource(DataGridView dgv, object objDataSource)
		{
			try
			{
				if (dgv.InvokeRequired)
				{
					SetDGVDataSourceDelegate d = new SetDGVDataSourceDelegate(SetDGVDataSource);
					Invoke(d, new object[] { dgv, objDataSource });
				}
				else
				{
					dgv.SuspendLayout();
					// The grid binds to the object it is given, so UpdateErrorDGV's list is the
					// one displayed.
					dgv.DataSource = objDataSource;
					dgv.ResumeLayout();
				}
			}
			catch (Exception ex)
			{
				ex.Message.ToString();
			}
		}

		/// <summary>
		/// Uses the same Invoke pattern as ClearDGV, but has no layout suspension because only one
		/// column is added.
		/// </summary>
		private void AddDGVColumn(DataGridView dgv, DataGridViewColumn dgvColumn)
		{
			try
			{
				if (dgv.InvokeRequired)
				{
					AddDGVColumnDelegate d = new AddDGVColumnDelegate(AddDGVColumn);
					Invoke(d, new object[] { dgv, dgvColumn });
				}
				else
				{
					dgv.Columns.Add(dgvColumn);
				}
			}
			catch (Exception ex)
			{
				ex.Message.ToString();
			}
		}

		/// <summary>
		/// Reset counters
		/// </summary>
		private void buttonResetAll_Click(object sender, EventArgs e)
		{
			try
			{
				// The reset request is queued only in one of the two connected states. In any
				// other state the click does nothing.
				if (SessionData.ConnectionStatus == EnumData.ConnectionStatus.ConnectedGALNOZO
					|| SessionData.ConnectionStatus == EnumData.ConnectionStatus.ConnectedIntegrator)
				{
					SessionData.AddCommsRequest(new ResetCounters(true, true, 0), false, 1);
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Set the textboxes ReadOnly to false to be editable
		/// </summary>
		private void buttonEditCounters_Click(object sender, EventArgs e)
		{
			try
			{
				if (SessionData.ConnectionStatus == EnumData.ConnectionStatus.ConnectedGALNOZO
					|| SessionData.ConnectionStatus == EnumData.ConnectionStatus.ConnectedIntegrator)
				{
					// The button's caption holds the edit state. Changing the "Edit Counters" text
					// here without changing it at the other two places that set it would break the
					// toggle.
					if (buttonEditCounters.Text == "Edit Counters")
					{
						buttonEditCounters.Text = "Cancel";
						SetReadOnlyTextBoxes(false);
					}
					else
					{
						buttonEditCounters.Text = "Edit Counters";
						SetReadOnlyTextBoxes(true);
					}
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Takes the user entered new values in the editable textboxes and writes these values in the corresponding counter registers
		/// </summary>
		private void buttonWriteNewValues_Click(object sender, EventArgs e)
		{
			// Every counter in listOfCounterParameters is written, changed or not, each as its own
			// RegisterWriteInfo in one request.
			GeneralPurposeWrite counters = new GeneralPurposeWrite();
			foreach (CountersInfo counter in listOfCounterParameters)
			{
				// Text that UInt16.Parse rejects, such as an empty box, letters or "70000" (above
				// 65535), falls back to CurrentValue. That register is then written with the value
				// it already had.
				try
				{
					// Convert whatever it is on the text box into a ushort variable

					counter.NewValue = UInt16.Parse(counter.MTB.Text);
				}
				catch (Exception)
				{
					// Resetting the masked box to original value
					counter.NewValue = counter.CurrentValue;
					counter.MTB.Text = counter.NewValue.ToString();
				}

				// Each entry pairs the counter's register with the value to write and the message
				// used if that write fails.
				RegisterWriteInfo AddRegister = new RegisterWriteInfo();
				AddRegister.Register = counter.RegisterForValue;                               // In this case, the Counters we edit
				AddRegister.ErrorMsg = "Counter Set: Failed to write register " + counter.RegisterForValue.ToString();  // Possible sending error
				AddRegister.Value = counter.NewValue;

				// Adding to the class the actual parameters we are writing from the GUI
				counters.WriteInfo.Add(AddRegister);
			}
			// No connection check is made here. The button is enabled only through
			// SetReadOnlyTextBoxes(false), which the edit button calls only while connected. The
			// boxes stay editable after queuing until Cancel or
			// InitEnableResetCountersButtonsAndTextBoxes resets them.
			SessionData.AddCommsRequest(counters, false, 1); // Sending a communication entry
		}

		/// <summary>
		/// Setting the masked textboxes to Readonly/Editable, as requested by the user
		/// </summary>
		/// <param name="bReadOnly">If we want them Read Only (True), or editable (False)</param>
		private void SetReadOnlyTextBoxes(bool bReadOnly)
		{
			// Pausing counter updates while the boxes are editable keeps the update thread from
			// overwriting values the user is typing. Read-only mode turns updates back on.
			try
			{
				// Allow the thread to update the counters values 
				EnableUpdateCounters = bReadOnly;

				foreach (CountersInfo counter in listOfCounterParameters)
				{
					counter.MTB.ReadOnly = bReadOnly;
				}
				// The write button is enabled exactly when the boxes are editable, so values can
				// only be sent from edit mode.
				buttonWriteNewValues.Enabled = !bReadOnly;
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Resetting everyone back to read only, can only reset counters as user, enabling when needed
		/// </summary>
		private void InitEnableResetCountersButtonsAndTextBoxes()
		{

			// Whatever the connection state, this ends in read-only mode with the caption reset,
			// so the next edit click enters editing. Disconnected, both the reset and edit buttons
			// are disabled, which also keeps the write button from being enabled.
			try
			{
				if (SessionData.ConnectionStatus == EnumData.ConnectionStatus.ConnectedGALNOZO
					|| SessionData.ConnectionStatus == EnumData.ConnectionStatus.ConnectedIntegrator)
				{
					buttonResetAll.Enabled = buttonEditCounters.Enabled = true;
				}
				else
				{
					buttonResetAll.Enabled = buttonEditCounters.Enabled = false;
				}
				buttonWriteNewValues.Enabled = false;
				buttonEditCounters.Text = "Edit Counters";
				SetReadOnlyTextBoxes(true);
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Fills the counter boxes from the cached DeraggerCounters settings with ToString. With no
		/// try/catch here, a null setting throws to the caller.
		/// </summary>
		private void LoadCountersInitialValues()
		{
			maskedTBStartsCounter.Text = SessionData.DeraggerSetting.DeraggerCounters.Starts.ToString();
			maskedTBOverloadTripsCounter.Text = SessionData.DeraggerSetting.DeraggerCounters.OverloadTrips.ToString();
			maskedTBCurrentImbalanceTripsCounter.Text = SessionData.DeraggerSetting.DeraggerCounters.CurrentImbalanceTrips.ToString();
			maskedTBPhaseLossTripsCounter.Text = SessionData.DeraggerSetting.DeraggerCounters.PhaseLossTrips.ToString();
			maskedTBOverCurrentTripsCounter.Text = SessionData.DeraggerSetting.DeraggerCounters.OverCurrentTrips.ToString();
			maskedTBUnderCurrentTripsCounter.Text = SessionData.DeraggerSetting.DeraggerCounters.UnderCurrentTrips.ToString();
			maskedTBFrequencyTripsCounter.Text = SessionData.DeraggerSetting.DeraggerCounters.FrequencyTrips.ToString();
			maskedTBUnderVoltageTripsCounter.Text = SessionData.DeraggerSetting.DeraggerCounters.UnderVoltageTrips.ToString();
			maskedTBOverVoltageTripsCounter.Text = SessionData.DeraggerSetting.DeraggerCounters.OverVoltageTrips.ToString();
			maskedTBAntiRaggingTripsCounter.Text = SessionData.DeraggerSetting.DeraggerCounters.AntiRaggingTrips.ToString();
			maskedTBDryWellTripsCounter.Text = SessionData.DeraggerSetting.DeraggerCounters.DryWellTrips.ToString();
			maskedTBDryWellPausesCounter.Text = SessionData.DeraggerSetting.DeraggerCounters.DryWellPauses.ToString();
			maskedTBAntRaggingCleansCounter.Text = SessionData.DeraggerSetting.DeraggerCounters.AntiRaggingCleans.ToString();
			maskedTBOverloadAccumulator.Text = SessionData.DeraggerSetting.DeraggerCounters.OverloadAccumulator.ToString();
			maskedTextBoxMotorRunTime.Text = SessionData.DeraggerSetting.DeraggerCounters.RunTimeHours.ToString();

			//PUMP ANALYSIS POWER
			maskedTextBoxTotalEnergy.Text = SessionData.DeraggerSetting.DeraggerCounters.TotalEnergyDrawn.ToString();
		}
	}
}
