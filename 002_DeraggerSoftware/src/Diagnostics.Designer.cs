using System.Drawing;
using System.Windows.Forms;

namespace DeraggerSoftware
{
    partial class Diagnostics
    {
        /// <summary>
        /// The controls the other parts of this class declare and use, laid out plainly on five
        /// tabs: status, counters, pump-analysis power, daily counters and daily-log monitors.
        /// Tables hold a caption in column 0 and the values beside it; the cells that code moves or
        /// hides (counter rows 5 and 6, power rows 2 and 3, monitor rows 5 and 6) are kept.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            foreach (System.Reflection.FieldInfo field in typeof(Diagnostics).GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic))
            {
                // Every control field (not _panel, which the constructor sets, nor a property's
                // backing field) that is still empty gets its control, named after the field.
                if (typeof(Control).IsAssignableFrom(field.FieldType) && !field.Name.StartsWith("_") && !field.Name.StartsWith("<") && field.GetValue(this) == null)
                {
                    Control control = (Control)System.Activator.CreateInstance(field.FieldType);
                    control.Name = field.Name;
                    field.SetValue(this, control);
                }
            }
            this.toolTipReadDailyLogs = new ToolTip(this.components);
            this.toolTipDailyLogMonitors = new ToolTip(this.components);
            this.toolTipForLEDs = new ToolTip(this.components);
            this.errorProviderDiagnostics = new ErrorProvider(this.components);
            this.errorProviderDiagnostics.ContainerControl = this;
            this.SuspendLayout();

            Label Caption(Label label, string text)
            {
                label.Text = text;
                label.AutoSize = true;
                label.Anchor = AnchorStyles.Left;
                return label;
            }
            TableLayoutPanel Table(TableLayoutPanel table, int columns, int rows, Control[] cells)
            {
                // cells are given row by row; a null leaves its cell empty.
                table.ColumnCount = columns;
                table.RowCount = rows;
                table.AutoSize = true;
                table.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                for (int i = 0; i < cells.Length; i++)
                {
                    if (cells[i] != null)
                    {
                        table.Controls.Add(cells[i], i % columns, i / columns);
                    }
                }
                return table;
            }
            TabPage Page(TabPage page, string text, params Control[] content)
            {
                FlowLayoutPanel flow = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = true, AutoScroll = true };
                flow.Controls.AddRange(content);
                page.Text = text;
                page.Controls.Add(flow);
                this.tabDiagnostics.TabPages.Add(page);
                return page;
            }

            foreach (MaskedTextBox box in new MaskedTextBox[] { maskedTBVoltageL1, maskedTBVoltageL2, maskedTBVoltageL3, maskedTBCurrentL1, maskedTBCurrentL2, maskedTBCurrentL3,
                maskedTBOverloadAccum, maskedTBOvervoltage, maskedTBUnderVoltage, maskedTBFreqDiff, maskedTBUndercurrent, maskedTBOvercurrent, maskedTBCurrentImbalance, maskedTextBoxTemperature,
                maskedTextBoxpowerFactor, maskedTextBoxActivePower, maskedTextBoxApparentPower, maskedTextBoxActivePowerL1, maskedTextBoxActivePowerL2, maskedTextBoxActivePowerL3,
                maskedTextBoxReactivePowerL1, maskedTextBoxReactivePowerL2, maskedTextBoxReactivePowerL3, maskedTextBoxApparentPowerL1, maskedTextBoxApparentPowerL2, maskedTextBoxApparentPowerL3,
                maskedTBRMSVoltageL1, maskedTBRMSVoltageL2, maskedTBRMSVoltageL3, maskedTextBoxLastDrawDownTime,
                maskedTextBoxCurrentMonitorAverage, maskedTextBoxEnergyMonitorAverage, maskedTextBoxPowerMonitorAverage, maskedTextBoxOutFlowMonitorAverage, maskedTextBoxFlowRunningMonitorAverage,
                maskedTextBoxRunTimeMonitorHourAverage, maskedTextBoxRunTimeMonitorMinutesAverage })
            {
                box.ReadOnly = true;
                box.Width = 80;
            }
            foreach (MaskedTextBox box in new MaskedTextBox[] { maskedTBStartsCounter, maskedTBOverloadTripsCounter, maskedTBCurrentImbalanceTripsCounter, maskedTBPhaseLossTripsCounter,
                maskedTBOverCurrentTripsCounter, maskedTBUnderCurrentTripsCounter, maskedTBAntRaggingCleansCounter, maskedTBAntiRaggingTripsCounter, maskedTBOverVoltageTripsCounter,
                maskedTBUnderVoltageTripsCounter, maskedTBFrequencyTripsCounter, maskedTBDryWellTripsCounter, maskedTBDryWellPausesCounter, maskedTBOverloadAccumulator,
                maskedTextBoxMotorRunTime, maskedTextBoxTotalEnergy,
                maskedTextBoxCurrentMonitorDaysToAverage, maskedTextBoxEnergyMonitorDaysToAverage, maskedTextBoxPowerMonitorDaysToAverage, maskedTextBoxRunTimeMonitorDaysToAverage,
                maskedTextBoxOutFlowMonitorDaysToAverage, maskedTextBoxFlowRunningMonitorDaysToAverage, maskedTextBoxRunTimeMonitorLoSetpointHour, maskedTextBoxRunTimeMonitorLoSetpointMin,
                maskedTextBoxRunTimeMonitorHiSetpointHour, maskedTextBoxRunTimeMonitorHiSetpointMin })
            {
                box.Width = 80;
                box.KeyPress += new KeyPressEventHandler(this.maskedTextBox_KeyPress);
            }
            foreach (MaskedTextBox box in new MaskedTextBox[] { maskedTextBoxCurrentMonitorLoSetpoint, maskedTextBoxCurrentMonitorHiSetpoint, maskedTextBoxEnergyMonitorLoSetpoint,
                maskedTextBoxEnergyMonitorHiSetpoint, maskedTextBoxPowerMonitorLoSetpoint, maskedTextBoxPowerMonitorHiSetpoint, maskedTextBoxOutFlowMonitorLoSetpoint,
                maskedTextBoxOutFlowMonitorHiSetpoint, maskedTextBoxFlowRunningMonitorLoSetpoint, maskedTextBoxFlowRunningMonitorHiSetpoint })
            {
                box.Width = 80;
                box.KeyPress += new KeyPressEventHandler(this.numTBNumeric_KeyPress);
            }
            foreach (Led led in new Led[] { ledDI01, ledDI02, ledDI03, ledDO01, ledDO02, ledDO03, ledDO04, ledSSR })
            {
                led.Size = new Size(20, 20);
            }

            // Status tab
            Table(this.tableLayoutOVPanel, 4, 3, new Control[] {
                null, Caption(labelL1, "L1"), Caption(labelL2, "L2"), Caption(labelL3, "L3"),
                Caption(labelRMSVoltage, "Voltage (V)"), maskedTBVoltageL1, maskedTBVoltageL2, maskedTBVoltageL3,
                Caption(labelRMSCurrent, "Current (A)"), maskedTBCurrentL1, maskedTBCurrentL2, maskedTBCurrentL3 });
            Table(this.tableLayoutPanel1, 6, 3, new Control[] {
                null, Caption(label01, "1"), Caption(label02, "2"), Caption(label03, "3"), Caption(label04, "4"), Caption(labelSSR, "SSR"),
                Caption(labelInputs, "Inputs"), ledDI01, ledDI02, ledDI03, null, null,
                Caption(labelOutputs, "Outputs"), ledDO01, ledDO02, ledDO03, ledDO04, ledSSR });
            Table(this.tableLayoutPanel3, 2, 9, new Control[] {
                Caption(label1, "Status"), Caption(lblStatus, string.Empty),
                Caption(labelAlarmStatus, "Alarm status"), Caption(lblAlarmStatus, string.Empty),
                Caption(lblOverloadAcc, "Overload accumulator"), maskedTBOverloadAccum,
                Caption(lblOverVoltage, "Over voltage"), maskedTBOvervoltage,
                Caption(lblUnderVoltage, "Under voltage"), maskedTBUnderVoltage,
                Caption(lblFreqDiff, "Frequency difference"), maskedTBFreqDiff,
                Caption(lblUndercurrent, "Under current"), maskedTBUndercurrent,
                Caption(lblOvercurrent, "Over current"), maskedTBOvercurrent,
                Caption(lblCurrentImbalance, "Current imbalance"), maskedTBCurrentImbalance,
                Caption(label10, "Temperature"), maskedTextBoxTemperature });
            this.dgvErrorLog.Size = new Size(420, 150);
            this.dgvErrorLog.ReadOnly = true;
            this.dgvErrorLog.AllowUserToAddRows = false;
            this.dgvErrorLog.RowHeadersVisible = false;
            Table(this.tableLayoutPanel2, 1, 2, new Control[] { Caption(labelSystemEvents, "System events"), dgvErrorLog });
            this.tableLayoutPanel2.AutoSize = false;
            this.tableLayoutPanel2.Size = new Size(430, 180);
            Page(this.tabPageDiagnosticsStatus, "Status", tableLayoutOVPanel, tableLayoutPanel1, tableLayoutPanel3, tableLayoutPanel2);

            // Counters tab
            Table(this.tableLayoutPanelCounters01, 2, 6, new Control[] {
                Caption(label2, "Starts"), maskedTBStartsCounter,
                Caption(label3, "Overload trips"), maskedTBOverloadTripsCounter,
                Caption(label4, "Current imbalance trips"), maskedTBCurrentImbalanceTripsCounter,
                Caption(label5, "Phase loss trips"), maskedTBPhaseLossTripsCounter,
                Caption(label6, "Over current trips"), maskedTBOverCurrentTripsCounter,
                Caption(label7, "Under current trips"), maskedTBUnderCurrentTripsCounter });
            Table(this.tableLayoutPanelCounters02, 2, 7, new Control[] {
                Caption(label8, "Anti-ragging cleans"), maskedTBAntRaggingCleansCounter,
                Caption(label11, "Anti-ragging trips"), maskedTBAntiRaggingTripsCounter,
                Caption(label12, "Over voltage trips"), maskedTBOverVoltageTripsCounter,
                Caption(label13, "Under voltage trips"), maskedTBUnderVoltageTripsCounter,
                Caption(label14, "Frequency trips"), maskedTBFrequencyTripsCounter,
                Caption(labelDryWellTrips, "Dry well trips"), maskedTBDryWellTripsCounter,
                Caption(labelDryWellPauses, "Dry well pauses"), maskedTBDryWellPausesCounter });
            Table(this.tableLayoutPanelCounters03, 2, 4, new Control[] {
                Caption(labelOverload, "Overload accumulator"), maskedTBOverloadAccumulator,
                Caption(labelTotalEnergy, "Total energy (kWh)"), maskedTextBoxTotalEnergy,
                Caption(labelRunTime, "Motor run time (h)"), maskedTextBoxMotorRunTime,
                Caption(labelLastDrawDownTime, "Last draw down time"), maskedTextBoxLastDrawDownTime });
            this.labelLastDrawDownTime.Visible = false;
            this.maskedTextBoxLastDrawDownTime.Visible = false;
            this.maskedTextBoxDateTime.ReadOnly = true;
            this.maskedTextBoxDateTime.Width = 300;
            this.buttonEditCounters.Text = "Edit Counters";
            this.buttonEditCounters.AutoSize = true;
            this.buttonEditCounters.Click += new System.EventHandler(this.buttonEditCounters_Click);
            this.buttonWriteNewValues.Text = "Write New Values";
            this.buttonWriteNewValues.AutoSize = true;
            this.buttonWriteNewValues.Click += new System.EventHandler(this.buttonWriteNewValues_Click);
            this.buttonResetAll.Text = "Reset All";
            this.buttonResetAll.AutoSize = true;
            this.buttonResetAll.Click += new System.EventHandler(this.buttonResetAll_Click);
            Table(this.tableLayoutPanel6, 3, 1, new Control[] { buttonEditCounters, buttonWriteNewValues, buttonResetAll });
            Page(this.tabPageDiagnosticsCounters, "Counters", tableLayoutPanelCounters01, tableLayoutPanelCounters02, tableLayoutPanelCounters03, maskedTextBoxDateTime, tableLayoutPanel6);

            // Pump analysis power tab
            Table(this.tableLayoutPanel7, 2, 3, new Control[] {
                Caption(label20, "Power factor"), maskedTextBoxpowerFactor,
                Caption(labelTotalActivePower, "Total active power"), maskedTextBoxActivePower,
                Caption(labelTotalApparentPower, "Total apparent power"), maskedTextBoxApparentPower });
            Table(this.tableLayoutPanel8, 4, 5, new Control[] {
                null, Caption(label18, "L1"), Caption(label19, "L2"), Caption(label23, "L3"),
                Caption(label17, "Active power"), maskedTextBoxActivePowerL1, maskedTextBoxActivePowerL2, maskedTextBoxActivePowerL3,
                Caption(label16, "Reactive power"), maskedTextBoxReactivePowerL1, maskedTextBoxReactivePowerL2, maskedTextBoxReactivePowerL3,
                Caption(label24, "Apparent power"), maskedTextBoxApparentPowerL1, maskedTextBoxApparentPowerL2, maskedTextBoxApparentPowerL3,
                Caption(labelRMSVolatge, "RMS voltage (V)"), maskedTBRMSVoltageL1, maskedTBRMSVoltageL2, maskedTBRMSVoltageL3 });
            // Fixed cells, so the rows that the CT check hides keep their place for the instructions.
            this.tableLayoutPanel8.AutoSize = false;
            this.tableLayoutPanel8.Size = new Size(400, 130);
            this.tableLayoutPanel8.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 130F));
            for (int i = 0; i < 3; i++)
            {
                this.tableLayoutPanel8.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 88F));
            }
            for (int i = 0; i < 5; i++)
            {
                this.tableLayoutPanel8.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            }
            Caption(this.labelCheckCTInstructions, "Run the pump: a negative active power on a phase means its current sensor is fitted the wrong way round.");
            this.labelCheckCTInstructions.AutoSize = false;
            this.labelCheckCTInstructions.Size = new Size(390, 46);
            this.labelCheckCTInstructions.Visible = false;
            this.labelCheckCTInstructions.Click += new System.EventHandler(this.labelCheckCTInstructions_Click);
            Caption(this.labelCTWarning, string.Empty);
            this.btnRun.Text = "Run";
            this.btnRun.Click += new System.EventHandler(this.btnRun_Click);
            this.btnStop.Text = "Stop";
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            Table(this.tableLayoutPanel19, 3, 1, new Control[] { Caption(label27, "Pump"), btnRun, btnStop });
            Page(this.tabPageDiagnosticsPumpAnalysisPower, "Pump Analysis Power", tableLayoutPanel7, tableLayoutPanel8, labelCTWarning, tableLayoutPanel19);

            // Daily counters tab
            this.numTBNumToRead.Width = 60;
            this.numTBNumToRead.Text = "10";
            this.numTBNumToRead.KeyPress += new KeyPressEventHandler(this.numTBNumToRead_KeyPress);
            this.btnRead.Text = "Read";
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            this.buttonSaveCSV.Text = "Save to CSV";
            this.buttonSaveCSV.AutoSize = true;
            this.buttonSaveCSV.Click += new System.EventHandler(this.buttonSaveCSV_Click);
            Table(this.tableLayoutPanelReadDailyCounters, 5, 1, new Control[] { Caption(lblDaysTxt, "Read last"), numTBNumToRead, Caption(lblDaysToRead, "days"), btnRead, buttonSaveCSV });
            this.dgvRunTimeAndCurrentLog.Dock = DockStyle.Fill;
            this.dgvRunTimeAndCurrentLog.ReadOnly = true;
            this.dgvRunTimeAndCurrentLog.AllowUserToAddRows = false;
            this.dgvRunTimeAndCurrentLog.CellMouseUp += new DataGridViewCellMouseEventHandler(this.dgvRunTimeAndCurrentLog_CellMouseUp);
            this.panelDailyCounterLogs.Size = new Size(700, 380);
            this.panelDailyCounterLogs.Controls.Add(this.dgvRunTimeAndCurrentLog);
            Page(this.tabPageDiagnosticsDailyCounters, "Daily Counters", tableLayoutPanelReadDailyCounters, panelDailyCounterLogs);
            this.tabPageDiagnosticsDailyCounters.Enter += new System.EventHandler(this.tabPageDiagnosticsDailyCounters_Enter);

            // Daily log monitors tab: one row per monitor; rows 5 and 6 are the flow monitors.
            Table(this.tableLayoutPanel10, 2, 1, new Control[] { maskedTextBoxRunTimeMonitorHourAverage, maskedTextBoxRunTimeMonitorMinutesAverage });
            Table(this.tableLayoutPanel11, 2, 1, new Control[] { maskedTextBoxRunTimeMonitorLoSetpointHour, maskedTextBoxRunTimeMonitorLoSetpointMin });
            Table(this.tableLayoutPanel12, 2, 1, new Control[] { maskedTextBoxRunTimeMonitorHiSetpointHour, maskedTextBoxRunTimeMonitorHiSetpointMin });
            Table(this.tableLayoutPanel13, 2, 1, new Control[] { radioButtonCurrentMonitorAlarm, radioButtonCurrentMonitorTrip });
            Table(this.tableLayoutPanel14, 2, 1, new Control[] { radioButtonEnergyMonitorAlarm, radioButtonEnergyMonitorTrip });
            Table(this.tableLayoutPanel17, 2, 1, new Control[] { radioButtonPowerMonitorAlarm, radioButtonPowerMonitorTrip });
            Table(this.tableLayoutPanel18, 2, 1, new Control[] { radioButtonRunTimeMonitorAlarm, radioButtonRunTimeMonitorTrip });
            Table(this.tableLayoutPanel15, 2, 1, new Control[] { radioButtonOutFlowMonitorAlarm, radioButtonOutFlowMonitorTrip });
            Table(this.tableLayoutPanel16, 2, 1, new Control[] { radioButtonFlowRunningMonitorAlarm, radioButtonFlowRunningMonitorTrip });
            foreach (RadioButton radio in new RadioButton[] { radioButtonCurrentMonitorAlarm, radioButtonEnergyMonitorAlarm, radioButtonPowerMonitorAlarm, radioButtonRunTimeMonitorAlarm, radioButtonOutFlowMonitorAlarm, radioButtonFlowRunningMonitorAlarm })
            {
                radio.Text = "Alarm";
                radio.AutoSize = true;
            }
            foreach (RadioButton radio in new RadioButton[] { radioButtonCurrentMonitorTrip, radioButtonEnergyMonitorTrip, radioButtonPowerMonitorTrip, radioButtonRunTimeMonitorTrip, radioButtonOutFlowMonitorTrip, radioButtonFlowRunningMonitorTrip })
            {
                radio.Text = "Trip";
                radio.AutoSize = true;
            }
            this.checkBoxCurrentMonitorEnable.Text = "Current";
            this.checkBoxEnergyMonitorEnable.Text = "Energy";
            this.checkBoxPowerMonitorEnable.Text = "Power";
            this.checkBoxRunTimeMonitorEnable.Text = "Run time (h:min)";
            this.checkBoxOutFlowMonitorEnable.Text = "Outflow";
            this.checkBoxFlowRunningMonitorEnable.Text = "Outflow whilst running";
            foreach (CheckBox check in new CheckBox[] { checkBoxCurrentMonitorEnable, checkBoxEnergyMonitorEnable, checkBoxPowerMonitorEnable, checkBoxRunTimeMonitorEnable, checkBoxOutFlowMonitorEnable, checkBoxFlowRunningMonitorEnable })
            {
                check.AutoSize = true;
            }
            Table(this.tableLayoutPanelDailyLogsMonitor, 6, 7, new Control[] {
                Caption(label26, "Monitor"), Caption(label28, "Days to average"), Caption(label30, "Low setpoint"), Caption(label33, "High setpoint"), Caption(label37, "Average"), Caption(label38, "Action"),
                checkBoxCurrentMonitorEnable, maskedTextBoxCurrentMonitorDaysToAverage, maskedTextBoxCurrentMonitorLoSetpoint, maskedTextBoxCurrentMonitorHiSetpoint, maskedTextBoxCurrentMonitorAverage, tableLayoutPanel13,
                checkBoxEnergyMonitorEnable, maskedTextBoxEnergyMonitorDaysToAverage, maskedTextBoxEnergyMonitorLoSetpoint, maskedTextBoxEnergyMonitorHiSetpoint, maskedTextBoxEnergyMonitorAverage, tableLayoutPanel14,
                checkBoxPowerMonitorEnable, maskedTextBoxPowerMonitorDaysToAverage, maskedTextBoxPowerMonitorLoSetpoint, maskedTextBoxPowerMonitorHiSetpoint, maskedTextBoxPowerMonitorAverage, tableLayoutPanel17,
                checkBoxRunTimeMonitorEnable, maskedTextBoxRunTimeMonitorDaysToAverage, tableLayoutPanel11, tableLayoutPanel12, tableLayoutPanel10, tableLayoutPanel18,
                checkBoxOutFlowMonitorEnable, maskedTextBoxOutFlowMonitorDaysToAverage, maskedTextBoxOutFlowMonitorLoSetpoint, maskedTextBoxOutFlowMonitorHiSetpoint, maskedTextBoxOutFlowMonitorAverage, tableLayoutPanel15,
                checkBoxFlowRunningMonitorEnable, maskedTextBoxFlowRunningMonitorDaysToAverage, maskedTextBoxFlowRunningMonitorLoSetpoint, maskedTextBoxFlowRunningMonitorHiSetpoint, maskedTextBoxFlowRunningMonitorAverage, tableLayoutPanel16 });
            Page(this.tabPageDailyLogMonitors, "Daily Log Monitors", tableLayoutPanelDailyLogsMonitor);
            this.tabPageDailyLogMonitors.Enter += new System.EventHandler(this.tabPageDailyLogMonitors_Enter);

            this.checkBoxCurrentMonitorEnable.CheckedChanged += new System.EventHandler(this.checkBoxCurrentMonitorEnable_CheckedChanged);
            this.checkBoxEnergyMonitorEnable.CheckedChanged += new System.EventHandler(this.checkBoxEnergyMonitorEnable_CheckedChanged);
            this.checkBoxPowerMonitorEnable.CheckedChanged += new System.EventHandler(this.checkBoxPowerMonitorEnable_CheckedChanged);
            this.checkBoxRunTimeMonitorEnable.CheckedChanged += new System.EventHandler(this.checkBoxRunTimeMonitorEnable_CheckedChanged);
            this.checkBoxOutFlowMonitorEnable.CheckedChanged += new System.EventHandler(this.checkBoxOutFlowMonitorEnable_CheckedChanged);
            this.checkBoxFlowRunningMonitorEnable.CheckedChanged += new System.EventHandler(this.checkBoxFlowRunningMonitorEnable_CheckedChanged);
            this.maskedTextBoxCurrentMonitorDaysToAverage.TextChanged += new System.EventHandler(this.maskedTextBoxCurrentMonitorDaysToAverage_TextChanged);
            this.maskedTextBoxEnergyMonitorDaysToAverage.TextChanged += new System.EventHandler(this.maskedTextBoxEnergyMonitorDaysToAverage_TextChanged);
            this.maskedTextBoxPowerMonitorDaysToAverage.TextChanged += new System.EventHandler(this.maskedTextBoxPowerMonitorDaysToAverage_TextChanged);
            this.maskedTextBoxRunTimeMonitorDaysToAverage.TextChanged += new System.EventHandler(this.maskedTextBoxRunTimeMonitorDaysToAverage_TextChanged);
            this.maskedTextBoxOutFlowMonitorDaysToAverage.TextChanged += new System.EventHandler(this.maskedTextBoxOutFlowMonitorDaysToAverage_TextChanged);
            this.maskedTextBoxFlowRunningMonitorDaysToAverage.TextChanged += new System.EventHandler(this.maskedTextBoxFlowRunningMonitorDaysToAverage_TextChanged);
            this.maskedTextBoxCurrentMonitorLoSetpoint.TextChanged += new System.EventHandler(this.maskedTextBoxCurrentMonitorLoSetpoint_TextChanged);
            this.maskedTextBoxEnergyMonitorLoSetpoint.TextChanged += new System.EventHandler(this.maskedTextBoxEnergyMonitorLoSetpoint_TextChanged);
            this.maskedTextBoxPowerMonitorLoSetpoint.TextChanged += new System.EventHandler(this.maskedTextBoxPowerMonitorLoSetpoint_TextChanged);
            this.maskedTextBoxOutFlowMonitorLoSetpoint.TextChanged += new System.EventHandler(this.maskedTextBoxOutFlowMonitorLoSetpoint_TextChanged);
            this.maskedTextBoxFlowRunningMonitorLoSetpoint.TextChanged += new System.EventHandler(this.maskedTextBoxFlowRunningMonitorLoSetpoint_TextChanged);
            this.maskedTextBoxRunTimeMonitorLoSetpointHour.TextChanged += new System.EventHandler(this.maskedTextBoxRunTimeMonitorLoSetpointHour_TextChanged);
            this.maskedTextBoxRunTimeMonitorLoSetpointMin.TextChanged += new System.EventHandler(this.maskedTextBoxRunTimeMonitorLoSetpointMin_TextChanged);
            this.maskedTextBoxCurrentMonitorHiSetpoint.TextChanged += new System.EventHandler(this.maskedTextBoxCurrentMonitorHiSetpoint_TextChanged);
            this.maskedTextBoxEnergyMonitorHiSetpoint.TextChanged += new System.EventHandler(this.maskedTextBoxEnergyMonitorHiSetpoint_TextChanged);
            this.maskedTextBoxPowerMonitorHiSetpoint.TextChanged += new System.EventHandler(this.maskedTextBoxPowerMonitorHiSetpoint_TextChanged);
            this.maskedTextBoxOutFlowMonitorHiSetpoint.TextChanged += new System.EventHandler(this.maskedTextBoxOutFlowMonitorHiSetpoint_TextChanged);
            this.maskedTextBoxFlowRunningMonitorHiSetpoint.TextChanged += new System.EventHandler(this.maskedTextBoxFlowRunningMonitorHiSetpoint_TextChanged);
            this.maskedTextBoxRunTimeMonitorHiSetpointHour.TextChanged += new System.EventHandler(this.maskedTextBoxRunTimeMonitorHiSetpointHour_TextChanged);
            this.maskedTextBoxRunTimeMonitorHiSetpointMin.TextChanged += new System.EventHandler(this.maskedTextBoxRunTimeMonitorHiSetpointMin_TextChanged);
            this.radioButtonCurrentMonitorAlarm.CheckedChanged += new System.EventHandler(this.radioButtonCurrentMonitorAlarm_CheckedChanged);
            this.radioButtonEnergyMonitorAlarm.CheckedChanged += new System.EventHandler(this.radioButtonEnergyMonitorAlarm_CheckedChanged);
            this.radioButtonPowerMonitorAlarm.CheckedChanged += new System.EventHandler(this.radioButtonPowerMonitorAlarm_CheckedChanged);
            this.radioButtonRunTimeMonitorAlarm.CheckedChanged += new System.EventHandler(this.radioButtonRunTimeMonitorAlarm_CheckedChanged);
            this.radioButtonOutFlowMonitorAlarm.CheckedChanged += new System.EventHandler(this.radioButtonOutFlowMonitorAlarm_CheckedChanged);
            this.radioButtonFlowRunningMonitorAlarm.CheckedChanged += new System.EventHandler(this.radioButtonFlowRunningMonitorAlarm_CheckedChanged);

            // Diagnostics
            this.tabDiagnostics.Size = new Size(760, 560);
            this.Controls.Add(this.tabDiagnostics);
            this.Name = "Diagnostics";
            this.Size = new Size(780, 580);
            this.Load += new System.EventHandler(this.Diagnostics_Load);
            this.ParentChanged += new System.EventHandler(this.Diagnostics_ParentChanged);
            this.ResumeLayout(false);
        }
    }
}
