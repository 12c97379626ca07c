namespace DeraggerSoftware
{
    partial class Diagnostics
    {
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.FlowLayoutPanel flowLayoutPanelStatus = new System.Windows.Forms.FlowLayoutPanel();
            System.Windows.Forms.FlowLayoutPanel flowLayoutPanelCounters = new System.Windows.Forms.FlowLayoutPanel();
            System.Windows.Forms.FlowLayoutPanel flowLayoutPanelPumpAnalysisPower = new System.Windows.Forms.FlowLayoutPanel();
            System.Windows.Forms.FlowLayoutPanel flowLayoutPanelDailyCounters = new System.Windows.Forms.FlowLayoutPanel();
            System.Windows.Forms.FlowLayoutPanel flowLayoutPanelDailyLogMonitors = new System.Windows.Forms.FlowLayoutPanel();
            this.labelL1 = new System.Windows.Forms.Label();
            this.labelL2 = new System.Windows.Forms.Label();
            this.labelL3 = new System.Windows.Forms.Label();
            this.labelRMSVoltage = new System.Windows.Forms.Label();
            this.maskedTBVoltageL1 = new System.Windows.Forms.MaskedTextBox();
            this.maskedTBVoltageL2 = new System.Windows.Forms.MaskedTextBox();
            this.maskedTBVoltageL3 = new System.Windows.Forms.MaskedTextBox();
            this.labelRMSCurrent = new System.Windows.Forms.Label();
            this.maskedTBCurrentL1 = new System.Windows.Forms.MaskedTextBox();
            this.maskedTBCurrentL2 = new System.Windows.Forms.MaskedTextBox();
            this.maskedTBCurrentL3 = new System.Windows.Forms.MaskedTextBox();
            this.tableLayoutOVPanel = new System.Windows.Forms.TableLayoutPanel();
            this.label01 = new System.Windows.Forms.Label();
            this.label02 = new System.Windows.Forms.Label();
            this.label03 = new System.Windows.Forms.Label();
            this.label04 = new System.Windows.Forms.Label();
            this.labelSSR = new System.Windows.Forms.Label();
            this.labelInputs = new System.Windows.Forms.Label();
            this.ledDI01 = new Led();
            this.ledDI02 = new Led();
            this.ledDI03 = new Led();
            this.labelOutputs = new System.Windows.Forms.Label();
            this.ledDO01 = new Led();
            this.ledDO02 = new Led();
            this.ledDO03 = new Led();
            this.ledDO04 = new Led();
            this.ledSSR = new Led();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.labelAlarmStatus = new System.Windows.Forms.Label();
            this.lblAlarmStatus = new System.Windows.Forms.Label();
            this.lblOverloadAcc = new System.Windows.Forms.Label();
            this.maskedTBOverloadAccum = new System.Windows.Forms.MaskedTextBox();
            this.lblOverVoltage = new System.Windows.Forms.Label();
            this.maskedTBOvervoltage = new System.Windows.Forms.MaskedTextBox();
            this.lblUnderVoltage = new System.Windows.Forms.Label();
            this.maskedTBUnderVoltage = new System.Windows.Forms.MaskedTextBox();
            this.lblFreqDiff = new System.Windows.Forms.Label();
            this.maskedTBFreqDiff = new System.Windows.Forms.MaskedTextBox();
            this.lblUndercurrent = new System.Windows.Forms.Label();
            this.maskedTBUndercurrent = new System.Windows.Forms.MaskedTextBox();
            this.lblOvercurrent = new System.Windows.Forms.Label();
            this.maskedTBOvercurrent = new System.Windows.Forms.MaskedTextBox();
            this.lblCurrentImbalance = new System.Windows.Forms.Label();
            this.maskedTBCurrentImbalance = new System.Windows.Forms.MaskedTextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.maskedTextBoxTemperature = new System.Windows.Forms.MaskedTextBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.labelSystemEvents = new System.Windows.Forms.Label();
            this.dgvErrorLog = new System.Windows.Forms.DataGridView();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tabPageDiagnosticsStatus = new System.Windows.Forms.TabPage();
            this.label2 = new System.Windows.Forms.Label();
            this.maskedTBStartsCounter = new System.Windows.Forms.MaskedTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.maskedTBOverloadTripsCounter = new System.Windows.Forms.MaskedTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.maskedTBCurrentImbalanceTripsCounter = new System.Windows.Forms.MaskedTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.maskedTBPhaseLossTripsCounter = new System.Windows.Forms.MaskedTextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.maskedTBOverCurrentTripsCounter = new System.Windows.Forms.MaskedTextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.maskedTBUnderCurrentTripsCounter = new System.Windows.Forms.MaskedTextBox();
            this.tableLayoutPanelCounters01 = new System.Windows.Forms.TableLayoutPanel();
            this.label8 = new System.Windows.Forms.Label();
            this.maskedTBAntRaggingCleansCounter = new System.Windows.Forms.MaskedTextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.maskedTBAntiRaggingTripsCounter = new System.Windows.Forms.MaskedTextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.maskedTBOverVoltageTripsCounter = new System.Windows.Forms.MaskedTextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.maskedTBUnderVoltageTripsCounter = new System.Windows.Forms.MaskedTextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.maskedTBFrequencyTripsCounter = new System.Windows.Forms.MaskedTextBox();
            this.labelDryWellTrips = new System.Windows.Forms.Label();
            this.maskedTBDryWellTripsCounter = new System.Windows.Forms.MaskedTextBox();
            this.labelDryWellPauses = new System.Windows.Forms.Label();
            this.maskedTBDryWellPausesCounter = new System.Windows.Forms.MaskedTextBox();
            this.tableLayoutPanelCounters02 = new System.Windows.Forms.TableLayoutPanel();
            this.labelOverload = new System.Windows.Forms.Label();
            this.maskedTBOverloadAccumulator = new System.Windows.Forms.MaskedTextBox();
            this.labelTotalEnergy = new System.Windows.Forms.Label();
            this.maskedTextBoxTotalEnergy = new System.Windows.Forms.MaskedTextBox();
            this.labelRunTime = new System.Windows.Forms.Label();
            this.maskedTextBoxMotorRunTime = new System.Windows.Forms.MaskedTextBox();
            this.tableLayoutPanelCounters03 = new System.Windows.Forms.TableLayoutPanel();
            this.labelLastDrawDownTime = new System.Windows.Forms.Label();
            this.maskedTextBoxLastDrawDownTime = new System.Windows.Forms.MaskedTextBox();
            this.maskedTextBoxDateTime = new System.Windows.Forms.MaskedTextBox();
            this.buttonEditCounters = new System.Windows.Forms.Button();
            this.buttonWriteNewValues = new System.Windows.Forms.Button();
            this.buttonResetAll = new System.Windows.Forms.Button();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.tabPageDiagnosticsCounters = new System.Windows.Forms.TabPage();
            this.label20 = new System.Windows.Forms.Label();
            this.maskedTextBoxpowerFactor = new System.Windows.Forms.MaskedTextBox();
            this.labelTotalActivePower = new System.Windows.Forms.Label();
            this.maskedTextBoxActivePower = new System.Windows.Forms.MaskedTextBox();
            this.labelTotalApparentPower = new System.Windows.Forms.Label();
            this.maskedTextBoxApparentPower = new System.Windows.Forms.MaskedTextBox();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.maskedTextBoxActivePowerL1 = new System.Windows.Forms.MaskedTextBox();
            this.maskedTextBoxActivePowerL2 = new System.Windows.Forms.MaskedTextBox();
            this.maskedTextBoxActivePowerL3 = new System.Windows.Forms.MaskedTextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.maskedTextBoxReactivePowerL1 = new System.Windows.Forms.MaskedTextBox();
            this.maskedTextBoxReactivePowerL2 = new System.Windows.Forms.MaskedTextBox();
            this.maskedTextBoxReactivePowerL3 = new System.Windows.Forms.MaskedTextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.maskedTextBoxApparentPowerL1 = new System.Windows.Forms.MaskedTextBox();
            this.maskedTextBoxApparentPowerL2 = new System.Windows.Forms.MaskedTextBox();
            this.maskedTextBoxApparentPowerL3 = new System.Windows.Forms.MaskedTextBox();
            this.labelRMSVolatge = new System.Windows.Forms.Label();
            this.maskedTBRMSVoltageL1 = new System.Windows.Forms.MaskedTextBox();
            this.maskedTBRMSVoltageL2 = new System.Windows.Forms.MaskedTextBox();
            this.maskedTBRMSVoltageL3 = new System.Windows.Forms.MaskedTextBox();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.labelCheckCTInstructions = new System.Windows.Forms.Label();
            this.labelCTWarning = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.btnRun = new System.Windows.Forms.Button();
            this.btnStop = new System.Windows.Forms.Button();
            this.tableLayoutPanel19 = new System.Windows.Forms.TableLayoutPanel();
            this.tabPageDiagnosticsPumpAnalysisPower = new System.Windows.Forms.TabPage();
            this.lblDaysTxt = new System.Windows.Forms.Label();
            this.numTBNumToRead = new DeraggerSoftware.UserControls.NumericTextBox();
            this.lblDaysToRead = new System.Windows.Forms.Label();
            this.btnRead = new System.Windows.Forms.Button();
            this.buttonSaveCSV = new System.Windows.Forms.Button();
            this.tableLayoutPanelReadDailyCounters = new System.Windows.Forms.TableLayoutPanel();
            this.dgvRunTimeAndCurrentLog = new System.Windows.Forms.DataGridView();
            this.panelDailyCounterLogs = new System.Windows.Forms.Panel();
            this.tabPageDiagnosticsDailyCounters = new System.Windows.Forms.TabPage();
            this.label26 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.checkBoxCurrentMonitorEnable = new System.Windows.Forms.CheckBox();
            this.maskedTextBoxCurrentMonitorDaysToAverage = new System.Windows.Forms.MaskedTextBox();
            this.maskedTextBoxCurrentMonitorLoSetpoint = new System.Windows.Forms.MaskedTextBox();
            this.maskedTextBoxCurrentMonitorHiSetpoint = new System.Windows.Forms.MaskedTextBox();
            this.maskedTextBoxCurrentMonitorAverage = new System.Windows.Forms.MaskedTextBox();
            this.radioButtonCurrentMonitorAlarm = new System.Windows.Forms.RadioButton();
            this.radioButtonCurrentMonitorTrip = new System.Windows.Forms.RadioButton();
            this.tableLayoutPanel13 = new System.Windows.Forms.TableLayoutPanel();
            this.checkBoxEnergyMonitorEnable = new System.Windows.Forms.CheckBox();
            this.maskedTextBoxEnergyMonitorDaysToAverage = new System.Windows.Forms.MaskedTextBox();
            this.maskedTextBoxEnergyMonitorLoSetpoint = new System.Windows.Forms.MaskedTextBox();
            this.maskedTextBoxEnergyMonitorHiSetpoint = new System.Windows.Forms.MaskedTextBox();
            this.maskedTextBoxEnergyMonitorAverage = new System.Windows.Forms.MaskedTextBox();
            this.radioButtonEnergyMonitorAlarm = new System.Windows.Forms.RadioButton();
            this.radioButtonEnergyMonitorTrip = new System.Windows.Forms.RadioButton();
            this.tableLayoutPanel14 = new System.Windows.Forms.TableLayoutPanel();
            this.checkBoxPowerMonitorEnable = new System.Windows.Forms.CheckBox();
            this.maskedTextBoxPowerMonitorDaysToAverage = new System.Windows.Forms.MaskedTextBox();
            this.maskedTextBoxPowerMonitorLoSetpoint = new System.Windows.Forms.MaskedTextBox();
            this.maskedTextBoxPowerMonitorHiSetpoint = new System.Windows.Forms.MaskedTextBox();
            this.maskedTextBoxPowerMonitorAverage = new System.Windows.Forms.MaskedTextBox();
            this.radioButtonPowerMonitorAlarm = new System.Windows.Forms.RadioButton();
            this.radioButtonPowerMonitorTrip = new System.Windows.Forms.RadioButton();
            this.tableLayoutPanel17 = new System.Windows.Forms.TableLayoutPanel();
            this.checkBoxRunTimeMonitorEnable = new System.Windows.Forms.CheckBox();
            this.maskedTextBoxRunTimeMonitorDaysToAverage = new System.Windows.Forms.MaskedTextBox();
            this.maskedTextBoxRunTimeMonitorLoSetpointHour = new System.Windows.Forms.MaskedTextBox();
            this.maskedTextBoxRunTimeMonitorLoSetpointMin = new System.Windows.Forms.MaskedTextBox();
            this.tableLayoutPanel11 = new System.Windows.Forms.TableLayoutPanel();
            this.maskedTextBoxRunTimeMonitorHiSetpointHour = new System.Windows.Forms.MaskedTextBox();
            this.maskedTextBoxRunTimeMonitorHiSetpointMin = new System.Windows.Forms.MaskedTextBox();
            this.tableLayoutPanel12 = new System.Windows.Forms.TableLayoutPanel();
            this.maskedTextBoxRunTimeMonitorHourAverage = new System.Windows.Forms.MaskedTextBox();
            this.maskedTextBoxRunTimeMonitorMinutesAverage = new System.Windows.Forms.MaskedTextBox();
            this.tableLayoutPanel10 = new System.Windows.Forms.TableLayoutPanel();
            this.radioButtonRunTimeMonitorAlarm = new System.Windows.Forms.RadioButton();
            this.radioButtonRunTimeMonitorTrip = new System.Windows.Forms.RadioButton();
            this.tableLayoutPanel18 = new System.Windows.Forms.TableLayoutPanel();
            this.checkBoxOutFlowMonitorEnable = new System.Windows.Forms.CheckBox();
            this.maskedTextBoxOutFlowMonitorDaysToAverage = new System.Windows.Forms.MaskedTextBox();
            this.maskedTextBoxOutFlowMonitorLoSetpoint = new System.Windows.Forms.MaskedTextBox();
            this.maskedTextBoxOutFlowMonitorHiSetpoint = new System.Windows.Forms.MaskedTextBox();
            this.maskedTextBoxOutFlowMonitorAverage = new System.Windows.Forms.MaskedTextBox();
            this.radioButtonOutFlowMonitorAlarm = new System.Windows.Forms.RadioButton();
            this.radioButtonOutFlowMonitorTrip = new System.Windows.Forms.RadioButton();
            this.tableLayoutPanel15 = new System.Windows.Forms.TableLayoutPanel();
            this.checkBoxFlowRunningMonitorEnable = new System.Windows.Forms.CheckBox();
            this.maskedTextBoxFlowRunningMonitorDaysToAverage = new System.Windows.Forms.MaskedTextBox();
            this.maskedTextBoxFlowRunningMonitorLoSetpoint = new System.Windows.Forms.MaskedTextBox();
            this.maskedTextBoxFlowRunningMonitorHiSetpoint = new System.Windows.Forms.MaskedTextBox();
            this.maskedTextBoxFlowRunningMonitorAverage = new System.Windows.Forms.MaskedTextBox();
            this.radioButtonFlowRunningMonitorAlarm = new System.Windows.Forms.RadioButton();
            this.radioButtonFlowRunningMonitorTrip = new System.Windows.Forms.RadioButton();
            this.tableLayoutPanel16 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelDailyLogsMonitor = new System.Windows.Forms.TableLayoutPanel();
            this.tabPageDailyLogMonitors = new System.Windows.Forms.TabPage();
            this.tabDiagnostics = new System.Windows.Forms.TabControl();
            this.toolTipReadDailyLogs = new System.Windows.Forms.ToolTip(this.components);
            this.toolTipDailyLogMonitors = new System.Windows.Forms.ToolTip(this.components);
            this.toolTipForLEDs = new System.Windows.Forms.ToolTip(this.components);
            this.errorProviderDiagnostics = new System.Windows.Forms.ErrorProvider(this.components);
            this.SuspendLayout();
            // labelL1
            this.labelL1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelL1.AutoSize = true;
            this.labelL1.Name = "labelL1";
            this.labelL1.Text = "L1";
            // labelL2
            this.labelL2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelL2.AutoSize = true;
            this.labelL2.Name = "labelL2";
            this.labelL2.Text = "L2";
            // labelL3
            this.labelL3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelL3.AutoSize = true;
            this.labelL3.Name = "labelL3";
            this.labelL3.Text = "L3";
            // labelRMSVoltage
            this.labelRMSVoltage.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelRMSVoltage.AutoSize = true;
            this.labelRMSVoltage.Name = "labelRMSVoltage";
            this.labelRMSVoltage.Text = "Voltage (V)";
            // maskedTBVoltageL1
            this.maskedTBVoltageL1.Name = "maskedTBVoltageL1";
            this.maskedTBVoltageL1.ReadOnly = true;
            this.maskedTBVoltageL1.Size = new System.Drawing.Size(80, 20);
            // maskedTBVoltageL2
            this.maskedTBVoltageL2.Name = "maskedTBVoltageL2";
            this.maskedTBVoltageL2.ReadOnly = true;
            this.maskedTBVoltageL2.Size = new System.Drawing.Size(80, 20);
            // maskedTBVoltageL3
            this.maskedTBVoltageL3.Name = "maskedTBVoltageL3";
            this.maskedTBVoltageL3.ReadOnly = true;
            this.maskedTBVoltageL3.Size = new System.Drawing.Size(80, 20);
            // labelRMSCurrent
            this.labelRMSCurrent.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelRMSCurrent.AutoSize = true;
            this.labelRMSCurrent.Name = "labelRMSCurrent";
            this.labelRMSCurrent.Text = "Current (A)";
            // maskedTBCurrentL1
            this.maskedTBCurrentL1.Name = "maskedTBCurrentL1";
            this.maskedTBCurrentL1.ReadOnly = true;
            this.maskedTBCurrentL1.Size = new System.Drawing.Size(80, 20);
            // maskedTBCurrentL2
            this.maskedTBCurrentL2.Name = "maskedTBCurrentL2";
            this.maskedTBCurrentL2.ReadOnly = true;
            this.maskedTBCurrentL2.Size = new System.Drawing.Size(80, 20);
            // maskedTBCurrentL3
            this.maskedTBCurrentL3.Name = "maskedTBCurrentL3";
            this.maskedTBCurrentL3.ReadOnly = true;
            this.maskedTBCurrentL3.Size = new System.Drawing.Size(80, 20);
            // tableLayoutOVPanel
            this.tableLayoutOVPanel.AutoSize = true;
            this.tableLayoutOVPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutOVPanel.ColumnCount = 4;
            this.tableLayoutOVPanel.Name = "tableLayoutOVPanel";
            this.tableLayoutOVPanel.RowCount = 3;
            this.tableLayoutOVPanel.Controls.Add(this.labelL1, 1, 0);
            this.tableLayoutOVPanel.Controls.Add(this.labelL2, 2, 0);
            this.tableLayoutOVPanel.Controls.Add(this.labelL3, 3, 0);
            this.tableLayoutOVPanel.Controls.Add(this.labelRMSVoltage, 0, 1);
            this.tableLayoutOVPanel.Controls.Add(this.maskedTBVoltageL1, 1, 1);
            this.tableLayoutOVPanel.Controls.Add(this.maskedTBVoltageL2, 2, 1);
            this.tableLayoutOVPanel.Controls.Add(this.maskedTBVoltageL3, 3, 1);
            this.tableLayoutOVPanel.Controls.Add(this.labelRMSCurrent, 0, 2);
            this.tableLayoutOVPanel.Controls.Add(this.maskedTBCurrentL1, 1, 2);
            this.tableLayoutOVPanel.Controls.Add(this.maskedTBCurrentL2, 2, 2);
            this.tableLayoutOVPanel.Controls.Add(this.maskedTBCurrentL3, 3, 2);
            // label01
            this.label01.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label01.AutoSize = true;
            this.label01.Name = "label01";
            this.label01.Text = "1";
            // label02
            this.label02.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label02.AutoSize = true;
            this.label02.Name = "label02";
            this.label02.Text = "2";
            // label03
            this.label03.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label03.AutoSize = true;
            this.label03.Name = "label03";
            this.label03.Text = "3";
            // label04
            this.label04.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label04.AutoSize = true;
            this.label04.Name = "label04";
            this.label04.Text = "4";
            // labelSSR
            this.labelSSR.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelSSR.AutoSize = true;
            this.labelSSR.Name = "labelSSR";
            this.labelSSR.Text = "SSR";
            // labelInputs
            this.labelInputs.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelInputs.AutoSize = true;
            this.labelInputs.Name = "labelInputs";
            this.labelInputs.Text = "Inputs";
            // ledDI01
            this.ledDI01.Name = "ledDI01";
            this.ledDI01.Size = new System.Drawing.Size(20, 20);
            // ledDI02
            this.ledDI02.Name = "ledDI02";
            this.ledDI02.Size = new System.Drawing.Size(20, 20);
            // ledDI03
            this.ledDI03.Name = "ledDI03";
            this.ledDI03.Size = new System.Drawing.Size(20, 20);
            // labelOutputs
            this.labelOutputs.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelOutputs.AutoSize = true;
            this.labelOutputs.Name = "labelOutputs";
            this.labelOutputs.Text = "Outputs";
            // ledDO01
            this.ledDO01.Name = "ledDO01";
            this.ledDO01.Size = new System.Drawing.Size(20, 20);
            // ledDO02
            this.ledDO02.Name = "ledDO02";
            this.ledDO02.Size = new System.Drawing.Size(20, 20);
            // ledDO03
            this.ledDO03.Name = "ledDO03";
            this.ledDO03.Size = new System.Drawing.Size(20, 20);
            // ledDO04
            this.ledDO04.Name = "ledDO04";
            this.ledDO04.Size = new System.Drawing.Size(20, 20);
            // ledSSR
            this.ledSSR.Name = "ledSSR";
            this.ledSSR.Size = new System.Drawing.Size(20, 20);
            // tableLayoutPanel1
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 6;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.Controls.Add(this.label01, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label02, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.label03, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.label04, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelSSR, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelInputs, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.ledDI01, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.ledDI02, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.ledDI03, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelOutputs, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.ledDO01, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.ledDO02, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.ledDO03, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.ledDO04, 4, 2);
            this.tableLayoutPanel1.Controls.Add(this.ledSSR, 5, 2);
            // label1
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Name = "label1";
            this.label1.Text = "Status";
            // lblStatus
            this.lblStatus.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblStatus.AutoSize = true;
            this.lblStatus.Name = "lblStatus";
            // labelAlarmStatus
            this.labelAlarmStatus.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelAlarmStatus.AutoSize = true;
            this.labelAlarmStatus.Name = "labelAlarmStatus";
            this.labelAlarmStatus.Text = "Alarm status";
            // lblAlarmStatus
            this.lblAlarmStatus.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblAlarmStatus.AutoSize = true;
            this.lblAlarmStatus.Name = "lblAlarmStatus";
            // lblOverloadAcc
            this.lblOverloadAcc.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblOverloadAcc.AutoSize = true;
            this.lblOverloadAcc.Name = "lblOverloadAcc";
            this.lblOverloadAcc.Text = "Overload accumulator";
            // maskedTBOverloadAccum
            this.maskedTBOverloadAccum.Name = "maskedTBOverloadAccum";
            this.maskedTBOverloadAccum.ReadOnly = true;
            this.maskedTBOverloadAccum.Size = new System.Drawing.Size(80, 20);
            // lblOverVoltage
            this.lblOverVoltage.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblOverVoltage.AutoSize = true;
            this.lblOverVoltage.Name = "lblOverVoltage";
            this.lblOverVoltage.Text = "Over voltage";
            // maskedTBOvervoltage
            this.maskedTBOvervoltage.Name = "maskedTBOvervoltage";
            this.maskedTBOvervoltage.ReadOnly = true;
            this.maskedTBOvervoltage.Size = new System.Drawing.Size(80, 20);
            // lblUnderVoltage
            this.lblUnderVoltage.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblUnderVoltage.AutoSize = true;
            this.lblUnderVoltage.Name = "lblUnderVoltage";
            this.lblUnderVoltage.Text = "Under voltage";
            // maskedTBUnderVoltage
            this.maskedTBUnderVoltage.Name = "maskedTBUnderVoltage";
            this.maskedTBUnderVoltage.ReadOnly = true;
            this.maskedTBUnderVoltage.Size = new System.Drawing.Size(80, 20);
            // lblFreqDiff
            this.lblFreqDiff.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblFreqDiff.AutoSize = true;
            this.lblFreqDiff.Name = "lblFreqDiff";
            this.lblFreqDiff.Text = "Frequency difference";
            // maskedTBFreqDiff
            this.maskedTBFreqDiff.Name = "maskedTBFreqDiff";
            this.maskedTBFreqDiff.ReadOnly = true;
            this.maskedTBFreqDiff.Size = new System.Drawing.Size(80, 20);
            // lblUndercurrent
            this.lblUndercurrent.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblUndercurrent.AutoSize = true;
            this.lblUndercurrent.Name = "lblUndercurrent";
            this.lblUndercurrent.Text = "Under current";
            // maskedTBUndercurrent
            this.maskedTBUndercurrent.Name = "maskedTBUndercurrent";
            this.maskedTBUndercurrent.ReadOnly = true;
            this.maskedTBUndercurrent.Size = new System.Drawing.Size(80, 20);
            // lblOvercurrent
            this.lblOvercurrent.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblOvercurrent.AutoSize = true;
            this.lblOvercurrent.Name = "lblOvercurrent";
            this.lblOvercurrent.Text = "Over current";
            // maskedTBOvercurrent
            this.maskedTBOvercurrent.Name = "maskedTBOvercurrent";
            this.maskedTBOvercurrent.ReadOnly = true;
            this.maskedTBOvercurrent.Size = new System.Drawing.Size(80, 20);
            // lblCurrentImbalance
            this.lblCurrentImbalance.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCurrentImbalance.AutoSize = true;
            this.lblCurrentImbalance.Name = "lblCurrentImbalance";
            this.lblCurrentImbalance.Text = "Current imbalance";
            // maskedTBCurrentImbalance
            this.maskedTBCurrentImbalance.Name = "maskedTBCurrentImbalance";
            this.maskedTBCurrentImbalance.ReadOnly = true;
            this.maskedTBCurrentImbalance.Size = new System.Drawing.Size(80, 20);
            // label10
            this.label10.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label10.AutoSize = true;
            this.label10.Name = "label10";
            this.label10.Text = "Temperature";
            // maskedTextBoxTemperature
            this.maskedTextBoxTemperature.Name = "maskedTextBoxTemperature";
            this.maskedTextBoxTemperature.ReadOnly = true;
            this.maskedTextBoxTemperature.Size = new System.Drawing.Size(80, 20);
            // tableLayoutPanel3
            this.tableLayoutPanel3.AutoSize = true;
            this.tableLayoutPanel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 9;
            this.tableLayoutPanel3.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.lblStatus, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.labelAlarmStatus, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.lblAlarmStatus, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.lblOverloadAcc, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.maskedTBOverloadAccum, 1, 2);
            this.tableLayoutPanel3.Controls.Add(this.lblOverVoltage, 0, 3);
            this.tableLayoutPanel3.Controls.Add(this.maskedTBOvervoltage, 1, 3);
            this.tableLayoutPanel3.Controls.Add(this.lblUnderVoltage, 0, 4);
            this.tableLayoutPanel3.Controls.Add(this.maskedTBUnderVoltage, 1, 4);
            this.tableLayoutPanel3.Controls.Add(this.lblFreqDiff, 0, 5);
            this.tableLayoutPanel3.Controls.Add(this.maskedTBFreqDiff, 1, 5);
            this.tableLayoutPanel3.Controls.Add(this.lblUndercurrent, 0, 6);
            this.tableLayoutPanel3.Controls.Add(this.maskedTBUndercurrent, 1, 6);
            this.tableLayoutPanel3.Controls.Add(this.lblOvercurrent, 0, 7);
            this.tableLayoutPanel3.Controls.Add(this.maskedTBOvercurrent, 1, 7);
            this.tableLayoutPanel3.Controls.Add(this.lblCurrentImbalance, 0, 8);
            this.tableLayoutPanel3.Controls.Add(this.maskedTBCurrentImbalance, 1, 8);
            this.tableLayoutPanel3.Controls.Add(this.label10, 0, 9);
            this.tableLayoutPanel3.Controls.Add(this.maskedTextBoxTemperature, 1, 9);
            // labelSystemEvents
            this.labelSystemEvents.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelSystemEvents.AutoSize = true;
            this.labelSystemEvents.Name = "labelSystemEvents";
            this.labelSystemEvents.Text = "System events";
            // dgvErrorLog
            this.dgvErrorLog.AllowUserToAddRows = false;
            this.dgvErrorLog.Name = "dgvErrorLog";
            this.dgvErrorLog.ReadOnly = true;
            this.dgvErrorLog.RowHeadersVisible = false;
            this.dgvErrorLog.Size = new System.Drawing.Size(420, 150);
            // tableLayoutPanel2
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.Size = new System.Drawing.Size(430, 180);
            this.tableLayoutPanel2.Controls.Add(this.labelSystemEvents, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.dgvErrorLog, 0, 1);
            // flowLayoutPanelStatus
            flowLayoutPanelStatus.AutoScroll = true;
            flowLayoutPanelStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            flowLayoutPanelStatus.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            flowLayoutPanelStatus.WrapContents = false;
            flowLayoutPanelStatus.Controls.AddRange(new System.Windows.Forms.Control[] { this.tableLayoutOVPanel, this.tableLayoutPanel1, this.tableLayoutPanel3, this.tableLayoutPanel2 });
            // tabPageDiagnosticsStatus
            this.tabPageDiagnosticsStatus.Name = "tabPageDiagnosticsStatus";
            this.tabPageDiagnosticsStatus.Text = "Status";
            this.tabPageDiagnosticsStatus.Controls.Add(flowLayoutPanelStatus);
            // label2
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Name = "label2";
            this.label2.Text = "Starts";
            // maskedTBStartsCounter
            this.maskedTBStartsCounter.Name = "maskedTBStartsCounter";
            this.maskedTBStartsCounter.Size = new System.Drawing.Size(80, 20);
            this.maskedTBStartsCounter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.maskedTextBox_KeyPress);
            // label3
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label3.AutoSize = true;
            this.label3.Name = "label3";
            this.label3.Text = "Overload trips";
            // maskedTBOverloadTripsCounter
            this.maskedTBOverloadTripsCounter.Name = "maskedTBOverloadTripsCounter";
            this.maskedTBOverloadTripsCounter.Size = new System.Drawing.Size(80, 20);
            this.maskedTBOverloadTripsCounter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.maskedTextBox_KeyPress);
            // label4
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label4.AutoSize = true;
            this.label4.Name = "label4";
            this.label4.Text = "Current imbalance trips";
            // maskedTBCurrentImbalanceTripsCounter
            this.maskedTBCurrentImbalanceTripsCounter.Name = "maskedTBCurrentImbalanceTripsCounter";
            this.maskedTBCurrentImbalanceTripsCounter.Size = new System.Drawing.Size(80, 20);
            this.maskedTBCurrentImbalanceTripsCounter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.maskedTextBox_KeyPress);
            // label5
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label5.AutoSize = true;
            this.label5.Name = "label5";
            this.label5.Text = "Phase loss trips";
            // maskedTBPhaseLossTripsCounter
            this.maskedTBPhaseLossTripsCounter.Name = "maskedTBPhaseLossTripsCounter";
            this.maskedTBPhaseLossTripsCounter.Size = new System.Drawing.Size(80, 20);
            this.maskedTBPhaseLossTripsCounter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.maskedTextBox_KeyPress);
            // label6
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label6.AutoSize = true;
            this.label6.Name = "label6";
            this.label6.Text = "Over current trips";
            // maskedTBOverCurrentTripsCounter
            this.maskedTBOverCurrentTripsCounter.Name = "maskedTBOverCurrentTripsCounter";
            this.maskedTBOverCurrentTripsCounter.Size = new System.Drawing.Size(80, 20);
            this.maskedTBOverCurrentTripsCounter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.maskedTextBox_KeyPress);
            // label7
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label7.AutoSize = true;
            this.label7.Name = "label7";
            this.label7.Text = "Under current trips";
            // maskedTBUnderCurrentTripsCounter
            this.maskedTBUnderCurrentTripsCounter.Name = "maskedTBUnderCurrentTripsCounter";
            this.maskedTBUnderCurrentTripsCounter.Size = new System.Drawing.Size(80, 20);
            this.maskedTBUnderCurrentTripsCounter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.maskedTextBox_KeyPress);
            // tableLayoutPanelCounters01
            this.tableLayoutPanelCounters01.AutoSize = true;
            this.tableLayoutPanelCounters01.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelCounters01.ColumnCount = 2;
            this.tableLayoutPanelCounters01.Name = "tableLayoutPanelCounters01";
            this.tableLayoutPanelCounters01.RowCount = 6;
            this.tableLayoutPanelCounters01.Controls.Add(this.label2, 0, 0);
            this.tableLayoutPanelCounters01.Controls.Add(this.maskedTBStartsCounter, 1, 0);
            this.tableLayoutPanelCounters01.Controls.Add(this.label3, 0, 1);
            this.tableLayoutPanelCounters01.Controls.Add(this.maskedTBOverloadTripsCounter, 1, 1);
            this.tableLayoutPanelCounters01.Controls.Add(this.label4, 0, 2);
            this.tableLayoutPanelCounters01.Controls.Add(this.maskedTBCurrentImbalanceTripsCounter, 1, 2);
            this.tableLayoutPanelCounters01.Controls.Add(this.label5, 0, 3);
            this.tableLayoutPanelCounters01.Controls.Add(this.maskedTBPhaseLossTripsCounter, 1, 3);
            this.tableLayoutPanelCounters01.Controls.Add(this.label6, 0, 4);
            this.tableLayoutPanelCounters01.Controls.Add(this.maskedTBOverCurrentTripsCounter, 1, 4);
            this.tableLayoutPanelCounters01.Controls.Add(this.label7, 0, 5);
            this.tableLayoutPanelCounters01.Controls.Add(this.maskedTBUnderCurrentTripsCounter, 1, 5);
            // label8
            this.label8.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label8.AutoSize = true;
            this.label8.Name = "label8";
            this.label8.Text = "Anti-ragging cleans";
            // maskedTBAntRaggingCleansCounter
            this.maskedTBAntRaggingCleansCounter.Name = "maskedTBAntRaggingCleansCounter";
            this.maskedTBAntRaggingCleansCounter.Size = new System.Drawing.Size(80, 20);
            this.maskedTBAntRaggingCleansCounter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.maskedTextBox_KeyPress);
            // label11
            this.label11.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label11.AutoSize = true;
            this.label11.Name = "label11";
            this.label11.Text = "Anti-ragging trips";
            // maskedTBAntiRaggingTripsCounter
            this.maskedTBAntiRaggingTripsCounter.Name = "maskedTBAntiRaggingTripsCounter";
            this.maskedTBAntiRaggingTripsCounter.Size = new System.Drawing.Size(80, 20);
            this.maskedTBAntiRaggingTripsCounter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.maskedTextBox_KeyPress);
            // label12
            this.label12.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label12.AutoSize = true;
            this.label12.Name = "label12";
            this.label12.Text = "Over voltage trips";
            // maskedTBOverVoltageTripsCounter
            this.maskedTBOverVoltageTripsCounter.Name = "maskedTBOverVoltageTripsCounter";
            this.maskedTBOverVoltageTripsCounter.Size = new System.Drawing.Size(80, 20);
            this.maskedTBOverVoltageTripsCounter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.maskedTextBox_KeyPress);
            // label13
            this.label13.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label13.AutoSize = true;
            this.label13.Name = "label13";
            this.label13.Text = "Under voltage trips";
            // maskedTBUnderVoltageTripsCounter
            this.maskedTBUnderVoltageTripsCounter.Name = "maskedTBUnderVoltageTripsCounter";
            this.maskedTBUnderVoltageTripsCounter.Size = new System.Drawing.Size(80, 20);
            this.maskedTBUnderVoltageTripsCounter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.maskedTextBox_KeyPress);
            // label14
            this.label14.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label14.AutoSize = true;
            this.label14.Name = "label14";
            this.label14.Text = "Frequency trips";
            // maskedTBFrequencyTripsCounter
            this.maskedTBFrequencyTripsCounter.Name = "maskedTBFrequencyTripsCounter";
            this.maskedTBFrequencyTripsCounter.Size = new System.Drawing.Size(80, 20);
            this.maskedTBFrequencyTripsCounter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.maskedTextBox_KeyPress);
            // labelDryWellTrips
            this.labelDryWellTrips.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelDryWellTrips.AutoSize = true;
            this.labelDryWellTrips.Name = "labelDryWellTrips";
            this.labelDryWellTrips.Text = "Dry well trips";
            // maskedTBDryWellTripsCounter
            this.maskedTBDryWellTripsCounter.Name = "maskedTBDryWellTripsCounter";
            this.maskedTBDryWellTripsCounter.Size = new System.Drawing.Size(80, 20);
            this.maskedTBDryWellTripsCounter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.maskedTextBox_KeyPress);
            // labelDryWellPauses
            this.labelDryWellPauses.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelDryWellPauses.AutoSize = true;
            this.labelDryWellPauses.Name = "labelDryWellPauses";
            this.labelDryWellPauses.Text = "Dry well pauses";
            // maskedTBDryWellPausesCounter
            this.maskedTBDryWellPausesCounter.Name = "maskedTBDryWellPausesCounter";
            this.maskedTBDryWellPausesCounter.Size = new System.Drawing.Size(80, 20);
            this.maskedTBDryWellPausesCounter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.maskedTextBox_KeyPress);
            // tableLayoutPanelCounters02
            this.tableLayoutPanelCounters02.AutoSize = true;
            this.tableLayoutPanelCounters02.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelCounters02.ColumnCount = 2;
            this.tableLayoutPanelCounters02.Name = "tableLayoutPanelCounters02";
            this.tableLayoutPanelCounters02.RowCount = 7;
            this.tableLayoutPanelCounters02.Controls.Add(this.label8, 0, 0);
            this.tableLayoutPanelCounters02.Controls.Add(this.maskedTBAntRaggingCleansCounter, 1, 0);
            this.tableLayoutPanelCounters02.Controls.Add(this.label11, 0, 1);
            this.tableLayoutPanelCounters02.Controls.Add(this.maskedTBAntiRaggingTripsCounter, 1, 1);
            this.tableLayoutPanelCounters02.Controls.Add(this.label12, 0, 2);
            this.tableLayoutPanelCounters02.Controls.Add(this.maskedTBOverVoltageTripsCounter, 1, 2);
            this.tableLayoutPanelCounters02.Controls.Add(this.label13, 0, 3);
            this.tableLayoutPanelCounters02.Controls.Add(this.maskedTBUnderVoltageTripsCounter, 1, 3);
            this.tableLayoutPanelCounters02.Controls.Add(this.label14, 0, 4);
            this.tableLayoutPanelCounters02.Controls.Add(this.maskedTBFrequencyTripsCounter, 1, 4);
            this.tableLayoutPanelCounters02.Controls.Add(this.labelDryWellTrips, 0, 5);
            this.tableLayoutPanelCounters02.Controls.Add(this.maskedTBDryWellTripsCounter, 1, 5);
            this.tableLayoutPanelCounters02.Controls.Add(this.labelDryWellPauses, 0, 6);
            this.tableLayoutPanelCounters02.Controls.Add(this.maskedTBDryWellPausesCounter, 1, 6);
            // labelOverload
            this.labelOverload.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelOverload.AutoSize = true;
            this.labelOverload.Name = "labelOverload";
            this.labelOverload.Text = "Overload accumulator";
            // maskedTBOverloadAccumulator
            this.maskedTBOverloadAccumulator.Name = "maskedTBOverloadAccumulator";
            this.maskedTBOverloadAccumulator.Size = new System.Drawing.Size(80, 20);
            this.maskedTBOverloadAccumulator.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.maskedTextBox_KeyPress);
            // labelTotalEnergy
            this.labelTotalEnergy.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTotalEnergy.AutoSize = true;
            this.labelTotalEnergy.Name = "labelTotalEnergy";
            this.labelTotalEnergy.Text = "Total energy (kWh)";
            // maskedTextBoxTotalEnergy
            this.maskedTextBoxTotalEnergy.Name = "maskedTextBoxTotalEnergy";
            this.maskedTextBoxTotalEnergy.Size = new System.Drawing.Size(80, 20);
            this.maskedTextBoxTotalEnergy.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.maskedTextBox_KeyPress);
            // labelRunTime
            this.labelRunTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelRunTime.AutoSize = true;
            this.labelRunTime.Name = "labelRunTime";
            this.labelRunTime.Text = "Motor run time (h)";
            // maskedTextBoxMotorRunTime
            this.maskedTextBoxMotorRunTime.Name = "maskedTextBoxMotorRunTime";
            this.maskedTextBoxMotorRunTime.Size = new System.Drawing.Size(80, 20);
            this.maskedTextBoxMotorRunTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.maskedTextBox_KeyPress);
            // tableLayoutPanelCounters03
            this.tableLayoutPanelCounters03.AutoSize = true;
            this.tableLayoutPanelCounters03.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelCounters03.ColumnCount = 2;
            this.tableLayoutPanelCounters03.Name = "tableLayoutPanelCounters03";
            this.tableLayoutPanelCounters03.RowCount = 4;
            this.tableLayoutPanelCounters03.Controls.Add(this.labelOverload, 0, 0);
            this.tableLayoutPanelCounters03.Controls.Add(this.maskedTBOverloadAccumulator, 1, 0);
            this.tableLayoutPanelCounters03.Controls.Add(this.labelTotalEnergy, 0, 1);
            this.tableLayoutPanelCounters03.Controls.Add(this.maskedTextBoxTotalEnergy, 1, 1);
            this.tableLayoutPanelCounters03.Controls.Add(this.labelRunTime, 0, 2);
            this.tableLayoutPanelCounters03.Controls.Add(this.maskedTextBoxMotorRunTime, 1, 2);
            this.tableLayoutPanelCounters03.Controls.Add(this.labelLastDrawDownTime, 0, 3);
            this.tableLayoutPanelCounters03.Controls.Add(this.maskedTextBoxLastDrawDownTime, 1, 3);
            // labelLastDrawDownTime
            this.labelLastDrawDownTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelLastDrawDownTime.AutoSize = true;
            this.labelLastDrawDownTime.Name = "labelLastDrawDownTime";
            this.labelLastDrawDownTime.Text = "Last draw down time";
            this.labelLastDrawDownTime.Visible = false;
            // maskedTextBoxLastDrawDownTime
            this.maskedTextBoxLastDrawDownTime.Name = "maskedTextBoxLastDrawDownTime";
            this.maskedTextBoxLastDrawDownTime.ReadOnly = true;
            this.maskedTextBoxLastDrawDownTime.Size = new System.Drawing.Size(80, 20);
            this.maskedTextBoxLastDrawDownTime.Visible = false;
            // maskedTextBoxDateTime
            this.maskedTextBoxDateTime.Name = "maskedTextBoxDateTime";
            this.maskedTextBoxDateTime.ReadOnly = true;
            this.maskedTextBoxDateTime.Size = new System.Drawing.Size(300, 20);
            // buttonEditCounters
            this.buttonEditCounters.AutoSize = true;
            this.buttonEditCounters.Name = "buttonEditCounters";
            this.buttonEditCounters.Text = "Edit Counters";
            this.buttonEditCounters.Click += new System.EventHandler(this.buttonEditCounters_Click);
            // buttonWriteNewValues
            this.buttonWriteNewValues.AutoSize = true;
            this.buttonWriteNewValues.Name = "buttonWriteNewValues";
            this.buttonWriteNewValues.Text = "Write New Values";
            this.buttonWriteNewValues.Click += new System.EventHandler(this.buttonWriteNewValues_Click);
            // buttonResetAll
            this.buttonResetAll.AutoSize = true;
            this.buttonResetAll.Name = "buttonResetAll";
            this.buttonResetAll.Text = "Reset All";
            this.buttonResetAll.Click += new System.EventHandler(this.buttonResetAll_Click);
            // tableLayoutPanel6
            this.tableLayoutPanel6.AutoSize = true;
            this.tableLayoutPanel6.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel6.ColumnCount = 3;
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 1;
            this.tableLayoutPanel6.Controls.Add(this.buttonEditCounters, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.buttonWriteNewValues, 1, 0);
            this.tableLayoutPanel6.Controls.Add(this.buttonResetAll, 2, 0);
            // flowLayoutPanelCounters
            flowLayoutPanelCounters.AutoScroll = true;
            flowLayoutPanelCounters.Dock = System.Windows.Forms.DockStyle.Fill;
            flowLayoutPanelCounters.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            flowLayoutPanelCounters.WrapContents = false;
            flowLayoutPanelCounters.Controls.AddRange(new System.Windows.Forms.Control[] { this.tableLayoutPanelCounters01, this.tableLayoutPanelCounters02, this.tableLayoutPanelCounters03, this.maskedTextBoxDateTime, this.tableLayoutPanel6 });
            // tabPageDiagnosticsCounters
            this.tabPageDiagnosticsCounters.Name = "tabPageDiagnosticsCounters";
            this.tabPageDiagnosticsCounters.Text = "Counters";
            this.tabPageDiagnosticsCounters.Controls.Add(flowLayoutPanelCounters);
            // label20
            this.label20.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label20.AutoSize = true;
            this.label20.Name = "label20";
            this.label20.Text = "Power factor";
            // maskedTextBoxpowerFactor
            this.maskedTextBoxpowerFactor.Name = "maskedTextBoxpowerFactor";
            this.maskedTextBoxpowerFactor.ReadOnly = true;
            this.maskedTextBoxpowerFactor.Size = new System.Drawing.Size(80, 20);
            // labelTotalActivePower
            this.labelTotalActivePower.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTotalActivePower.AutoSize = true;
            this.labelTotalActivePower.Name = "labelTotalActivePower";
            this.labelTotalActivePower.Text = "Total active power";
            // maskedTextBoxActivePower
            this.maskedTextBoxActivePower.Name = "maskedTextBoxActivePower";
            this.maskedTextBoxActivePower.ReadOnly = true;
            this.maskedTextBoxActivePower.Size = new System.Drawing.Size(80, 20);
            // labelTotalApparentPower
            this.labelTotalApparentPower.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTotalApparentPower.AutoSize = true;
            this.labelTotalApparentPower.Name = "labelTotalApparentPower";
            this.labelTotalApparentPower.Text = "Total apparent power";
            // maskedTextBoxApparentPower
            this.maskedTextBoxApparentPower.Name = "maskedTextBoxApparentPower";
            this.maskedTextBoxApparentPower.ReadOnly = true;
            this.maskedTextBoxApparentPower.Size = new System.Drawing.Size(80, 20);
            // tableLayoutPanel7
            this.tableLayoutPanel7.AutoSize = true;
            this.tableLayoutPanel7.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel7.ColumnCount = 2;
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.RowCount = 3;
            this.tableLayoutPanel7.Controls.Add(this.label20, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this.maskedTextBoxpowerFactor, 1, 0);
            this.tableLayoutPanel7.Controls.Add(this.labelTotalActivePower, 0, 1);
            this.tableLayoutPanel7.Controls.Add(this.maskedTextBoxActivePower, 1, 1);
            this.tableLayoutPanel7.Controls.Add(this.labelTotalApparentPower, 0, 2);
            this.tableLayoutPanel7.Controls.Add(this.maskedTextBoxApparentPower, 1, 2);
            // label18
            this.label18.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label18.AutoSize = true;
            this.label18.Name = "label18";
            this.label18.Text = "L1";
            // label19
            this.label19.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label19.AutoSize = true;
            this.label19.Name = "label19";
            this.label19.Text = "L2";
            // label23
            this.label23.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label23.AutoSize = true;
            this.label23.Name = "label23";
            this.label23.Text = "L3";
            // label17
            this.label17.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label17.AutoSize = true;
            this.label17.Name = "label17";
            this.label17.Text = "Active power";
            // maskedTextBoxActivePowerL1
            this.maskedTextBoxActivePowerL1.Name = "maskedTextBoxActivePowerL1";
            this.maskedTextBoxActivePowerL1.ReadOnly = true;
            this.maskedTextBoxActivePowerL1.Size = new System.Drawing.Size(80, 20);
            // maskedTextBoxActivePowerL2
            this.maskedTextBoxActivePowerL2.Name = "maskedTextBoxActivePowerL2";
            this.maskedTextBoxActivePowerL2.ReadOnly = true;
            this.maskedTextBoxActivePowerL2.Size = new System.Drawing.Size(80, 20);
            // maskedTextBoxActivePowerL3
            this.maskedTextBoxActivePowerL3.Name = "maskedTextBoxActivePowerL3";
            this.maskedTextBoxActivePowerL3.ReadOnly = true;
            this.maskedTextBoxActivePowerL3.Size = new System.Drawing.Size(80, 20);
            // label16
            this.label16.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label16.AutoSize = true;
            this.label16.Name = "label16";
            this.label16.Text = "Reactive power";
            // maskedTextBoxReactivePowerL1
            this.maskedTextBoxReactivePowerL1.Name = "maskedTextBoxReactivePowerL1";
            this.maskedTextBoxReactivePowerL1.ReadOnly = true;
            this.maskedTextBoxReactivePowerL1.Size = new System.Drawing.Size(80, 20);
            // maskedTextBoxReactivePowerL2
            this.maskedTextBoxReactivePowerL2.Name = "maskedTextBoxReactivePowerL2";
            this.maskedTextBoxReactivePowerL2.ReadOnly = true;
            this.maskedTextBoxReactivePowerL2.Size = new System.Drawing.Size(80, 20);
            // maskedTextBoxReactivePowerL3
            this.maskedTextBoxReactivePowerL3.Name = "maskedTextBoxReactivePowerL3";
            this.maskedTextBoxReactivePowerL3.ReadOnly = true;
            this.maskedTextBoxReactivePowerL3.Size = new System.Drawing.Size(80, 20);
            // label24
            this.label24.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label24.AutoSize = true;
            this.label24.Name = "label24";
            this.label24.Text = "Apparent power";
            // maskedTextBoxApparentPowerL1
            this.maskedTextBoxApparentPowerL1.Name = "maskedTextBoxApparentPowerL1";
            this.maskedTextBoxApparentPowerL1.ReadOnly = true;
            this.maskedTextBoxApparentPowerL1.Size = new System.Drawing.Size(80, 20);
            // maskedTextBoxApparentPowerL2
            this.maskedTextBoxApparentPowerL2.Name = "maskedTextBoxApparentPowerL2";
            this.maskedTextBoxApparentPowerL2.ReadOnly = true;
            this.maskedTextBoxApparentPowerL2.Size = new System.Drawing.Size(80, 20);
            // maskedTextBoxApparentPowerL3
            this.maskedTextBoxApparentPowerL3.Name = "maskedTextBoxApparentPowerL3";
            this.maskedTextBoxApparentPowerL3.ReadOnly = true;
            this.maskedTextBoxApparentPowerL3.Size = new System.Drawing.Size(80, 20);
            // labelRMSVolatge
            this.labelRMSVolatge.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelRMSVolatge.AutoSize = true;
            this.labelRMSVolatge.Name = "labelRMSVolatge";
            this.labelRMSVolatge.Text = "RMS voltage (V)";
            // maskedTBRMSVoltageL1
            this.maskedTBRMSVoltageL1.Name = "maskedTBRMSVoltageL1";
            this.maskedTBRMSVoltageL1.ReadOnly = true;
            this.maskedTBRMSVoltageL1.Size = new System.Drawing.Size(80, 20);
            // maskedTBRMSVoltageL2
            this.maskedTBRMSVoltageL2.Name = "maskedTBRMSVoltageL2";
            this.maskedTBRMSVoltageL2.ReadOnly = true;
            this.maskedTBRMSVoltageL2.Size = new System.Drawing.Size(80, 20);
            // maskedTBRMSVoltageL3
            this.maskedTBRMSVoltageL3.Name = "maskedTBRMSVoltageL3";
            this.maskedTBRMSVoltageL3.ReadOnly = true;
            this.maskedTBRMSVoltageL3.Size = new System.Drawing.Size(80, 20);
            // tableLayoutPanel8
            this.tableLayoutPanel8.ColumnCount = 4;
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 88F));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 88F));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 88F));
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            this.tableLayoutPanel8.RowCount = 5;
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel8.Size = new System.Drawing.Size(400, 130);
            this.tableLayoutPanel8.Controls.Add(this.labelCheckCTInstructions, 0, 0);
            this.tableLayoutPanel8.Controls.Add(this.label18, 1, 0);
            this.tableLayoutPanel8.Controls.Add(this.label19, 2, 0);
            this.tableLayoutPanel8.Controls.Add(this.label23, 3, 0);
            this.tableLayoutPanel8.Controls.Add(this.label17, 0, 1);
            this.tableLayoutPanel8.Controls.Add(this.maskedTextBoxActivePowerL1, 1, 1);
            this.tableLayoutPanel8.Controls.Add(this.maskedTextBoxActivePowerL2, 2, 1);
            this.tableLayoutPanel8.Controls.Add(this.maskedTextBoxActivePowerL3, 3, 1);
            this.tableLayoutPanel8.Controls.Add(this.label16, 0, 2);
            this.tableLayoutPanel8.Controls.Add(this.maskedTextBoxReactivePowerL1, 1, 2);
            this.tableLayoutPanel8.Controls.Add(this.maskedTextBoxReactivePowerL2, 2, 2);
            this.tableLayoutPanel8.Controls.Add(this.maskedTextBoxReactivePowerL3, 3, 2);
            this.tableLayoutPanel8.Controls.Add(this.label24, 0, 3);
            this.tableLayoutPanel8.Controls.Add(this.maskedTextBoxApparentPowerL1, 1, 3);
            this.tableLayoutPanel8.Controls.Add(this.maskedTextBoxApparentPowerL2, 2, 3);
            this.tableLayoutPanel8.Controls.Add(this.maskedTextBoxApparentPowerL3, 3, 3);
            this.tableLayoutPanel8.Controls.Add(this.labelRMSVolatge, 0, 4);
            this.tableLayoutPanel8.Controls.Add(this.maskedTBRMSVoltageL1, 1, 4);
            this.tableLayoutPanel8.Controls.Add(this.maskedTBRMSVoltageL2, 2, 4);
            this.tableLayoutPanel8.Controls.Add(this.maskedTBRMSVoltageL3, 3, 4);
            // labelCheckCTInstructions
            this.labelCheckCTInstructions.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelCheckCTInstructions.Name = "labelCheckCTInstructions";
            this.labelCheckCTInstructions.Size = new System.Drawing.Size(390, 46);
            this.labelCheckCTInstructions.Text = "Run the pump: a negative active power on a phase means its current sensor is fitted the wrong way round.";
            this.labelCheckCTInstructions.Visible = false;
            this.labelCheckCTInstructions.Click += new System.EventHandler(this.labelCheckCTInstructions_Click);
            // labelCTWarning
            this.labelCTWarning.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelCTWarning.AutoSize = true;
            this.labelCTWarning.Name = "labelCTWarning";
            // label27
            this.label27.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label27.AutoSize = true;
            this.label27.Name = "label27";
            this.label27.Text = "Pump";
            // btnRun
            this.btnRun.Name = "btnRun";
            this.btnRun.Text = "Run";
            this.btnRun.Click += new System.EventHandler(this.btnRun_Click);
            // btnStop
            this.btnStop.Name = "btnStop";
            this.btnStop.Text = "Stop";
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // tableLayoutPanel19
            this.tableLayoutPanel19.AutoSize = true;
            this.tableLayoutPanel19.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel19.ColumnCount = 3;
            this.tableLayoutPanel19.Name = "tableLayoutPanel19";
            this.tableLayoutPanel19.RowCount = 1;
            this.tableLayoutPanel19.Controls.Add(this.label27, 0, 0);
            this.tableLayoutPanel19.Controls.Add(this.btnRun, 1, 0);
            this.tableLayoutPanel19.Controls.Add(this.btnStop, 2, 0);
            // flowLayoutPanelPumpAnalysisPower
            flowLayoutPanelPumpAnalysisPower.AutoScroll = true;
            flowLayoutPanelPumpAnalysisPower.Dock = System.Windows.Forms.DockStyle.Fill;
            flowLayoutPanelPumpAnalysisPower.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            flowLayoutPanelPumpAnalysisPower.WrapContents = false;
            flowLayoutPanelPumpAnalysisPower.Controls.AddRange(new System.Windows.Forms.Control[] { this.tableLayoutPanel7, this.tableLayoutPanel8, this.labelCTWarning, this.tableLayoutPanel19 });
            // tabPageDiagnosticsPumpAnalysisPower
            this.tabPageDiagnosticsPumpAnalysisPower.Name = "tabPageDiagnosticsPumpAnalysisPower";
            this.tabPageDiagnosticsPumpAnalysisPower.Text = "Pump Analysis Power";
            this.tabPageDiagnosticsPumpAnalysisPower.Controls.Add(flowLayoutPanelPumpAnalysisPower);
            // lblDaysTxt
            this.lblDaysTxt.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDaysTxt.AutoSize = true;
            this.lblDaysTxt.Name = "lblDaysTxt";
            this.lblDaysTxt.Text = "Read last";
            // numTBNumToRead
            this.numTBNumToRead.Name = "numTBNumToRead";
            this.numTBNumToRead.Size = new System.Drawing.Size(60, 20);
            this.numTBNumToRead.Text = "10";
            this.numTBNumToRead.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numTBNumToRead_KeyPress);
            // lblDaysToRead
            this.lblDaysToRead.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDaysToRead.AutoSize = true;
            this.lblDaysToRead.Name = "lblDaysToRead";
            this.lblDaysToRead.Text = "days";
            // btnRead
            this.btnRead.Name = "btnRead";
            this.btnRead.Text = "Read";
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // buttonSaveCSV
            this.buttonSaveCSV.AutoSize = true;
            this.buttonSaveCSV.Name = "buttonSaveCSV";
            this.buttonSaveCSV.Text = "Save to CSV";
            this.buttonSaveCSV.Click += new System.EventHandler(this.buttonSaveCSV_Click);
            // tableLayoutPanelReadDailyCounters
            this.tableLayoutPanelReadDailyCounters.AutoSize = true;
            this.tableLayoutPanelReadDailyCounters.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelReadDailyCounters.ColumnCount = 5;
            this.tableLayoutPanelReadDailyCounters.Name = "tableLayoutPanelReadDailyCounters";
            this.tableLayoutPanelReadDailyCounters.RowCount = 1;
            this.tableLayoutPanelReadDailyCounters.Controls.Add(this.lblDaysTxt, 0, 0);
            this.tableLayoutPanelReadDailyCounters.Controls.Add(this.numTBNumToRead, 1, 0);
            this.tableLayoutPanelReadDailyCounters.Controls.Add(this.lblDaysToRead, 2, 0);
            this.tableLayoutPanelReadDailyCounters.Controls.Add(this.btnRead, 3, 0);
            this.tableLayoutPanelReadDailyCounters.Controls.Add(this.buttonSaveCSV, 4, 0);
            // dgvRunTimeAndCurrentLog
            this.dgvRunTimeAndCurrentLog.AllowUserToAddRows = false;
            this.dgvRunTimeAndCurrentLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvRunTimeAndCurrentLog.Name = "dgvRunTimeAndCurrentLog";
            this.dgvRunTimeAndCurrentLog.ReadOnly = true;
            this.dgvRunTimeAndCurrentLog.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvRunTimeAndCurrentLog_CellMouseUp);
            // panelDailyCounterLogs
            this.panelDailyCounterLogs.Name = "panelDailyCounterLogs";
            this.panelDailyCounterLogs.Size = new System.Drawing.Size(700, 380);
            this.panelDailyCounterLogs.Controls.Add(this.dgvRunTimeAndCurrentLog);
            // flowLayoutPanelDailyCounters
            flowLayoutPanelDailyCounters.AutoScroll = true;
            flowLayoutPanelDailyCounters.Dock = System.Windows.Forms.DockStyle.Fill;
            flowLayoutPanelDailyCounters.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            flowLayoutPanelDailyCounters.WrapContents = false;
            flowLayoutPanelDailyCounters.Controls.AddRange(new System.Windows.Forms.Control[] { this.tableLayoutPanelReadDailyCounters, this.panelDailyCounterLogs });
            // tabPageDiagnosticsDailyCounters
            this.tabPageDiagnosticsDailyCounters.Name = "tabPageDiagnosticsDailyCounters";
            this.tabPageDiagnosticsDailyCounters.Text = "Daily Counters";
            this.tabPageDiagnosticsDailyCounters.Controls.Add(flowLayoutPanelDailyCounters);
            this.tabPageDiagnosticsDailyCounters.Enter += new System.EventHandler(this.tabPageDiagnosticsDailyCounters_Enter);
            // label26
            this.label26.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label26.AutoSize = true;
            this.label26.Name = "label26";
            this.label26.Text = "Monitor";
            // label28
            this.label28.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label28.AutoSize = true;
            this.label28.Name = "label28";
            this.label28.Text = "Days to average";
            // label30
            this.label30.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label30.AutoSize = true;
            this.label30.Name = "label30";
            this.label30.Text = "Low setpoint";
            // label33
            this.label33.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label33.AutoSize = true;
            this.label33.Name = "label33";
            this.label33.Text = "High setpoint";
            // label37
            this.label37.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label37.AutoSize = true;
            this.label37.Name = "label37";
            this.label37.Text = "Average";
            // label38
            this.label38.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label38.AutoSize = true;
            this.label38.Name = "label38";
            this.label38.Text = "Action";
            // checkBoxCurrentMonitorEnable
            this.checkBoxCurrentMonitorEnable.AutoSize = true;
            this.checkBoxCurrentMonitorEnable.Name = "checkBoxCurrentMonitorEnable";
            this.checkBoxCurrentMonitorEnable.Text = "Current";
            this.checkBoxCurrentMonitorEnable.CheckedChanged += new System.EventHandler(this.checkBoxCurrentMonitorEnable_CheckedChanged);
            // maskedTextBoxCurrentMonitorDaysToAverage
            this.maskedTextBoxCurrentMonitorDaysToAverage.Name = "maskedTextBoxCurrentMonitorDaysToAverage";
            this.maskedTextBoxCurrentMonitorDaysToAverage.Size = new System.Drawing.Size(80, 20);
            this.maskedTextBoxCurrentMonitorDaysToAverage.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.maskedTextBox_KeyPress);
            this.maskedTextBoxCurrentMonitorDaysToAverage.TextChanged += new System.EventHandler(this.maskedTextBoxCurrentMonitorDaysToAverage_TextChanged);
            // maskedTextBoxCurrentMonitorLoSetpoint
            this.maskedTextBoxCurrentMonitorLoSetpoint.Name = "maskedTextBoxCurrentMonitorLoSetpoint";
            this.maskedTextBoxCurrentMonitorLoSetpoint.Size = new System.Drawing.Size(80, 20);
            this.maskedTextBoxCurrentMonitorLoSetpoint.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numTBNumeric_KeyPress);
            this.maskedTextBoxCurrentMonitorLoSetpoint.TextChanged += new System.EventHandler(this.maskedTextBoxCurrentMonitorLoSetpoint_TextChanged);
            // maskedTextBoxCurrentMonitorHiSetpoint
            this.maskedTextBoxCurrentMonitorHiSetpoint.Name = "maskedTextBoxCurrentMonitorHiSetpoint";
            this.maskedTextBoxCurrentMonitorHiSetpoint.Size = new System.Drawing.Size(80, 20);
            this.maskedTextBoxCurrentMonitorHiSetpoint.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numTBNumeric_KeyPress);
            this.maskedTextBoxCurrentMonitorHiSetpoint.TextChanged += new System.EventHandler(this.maskedTextBoxCurrentMonitorHiSetpoint_TextChanged);
            // maskedTextBoxCurrentMonitorAverage
            this.maskedTextBoxCurrentMonitorAverage.Name = "maskedTextBoxCurrentMonitorAverage";
            this.maskedTextBoxCurrentMonitorAverage.ReadOnly = true;
            this.maskedTextBoxCurrentMonitorAverage.Size = new System.Drawing.Size(80, 20);
            // radioButtonCurrentMonitorAlarm
            this.radioButtonCurrentMonitorAlarm.AutoSize = true;
            this.radioButtonCurrentMonitorAlarm.Name = "radioButtonCurrentMonitorAlarm";
            this.radioButtonCurrentMonitorAlarm.Text = "Alarm";
            this.radioButtonCurrentMonitorAlarm.CheckedChanged += new System.EventHandler(this.radioButtonCurrentMonitorAlarm_CheckedChanged);
            // radioButtonCurrentMonitorTrip
            this.radioButtonCurrentMonitorTrip.AutoSize = true;
            this.radioButtonCurrentMonitorTrip.Name = "radioButtonCurrentMonitorTrip";
            this.radioButtonCurrentMonitorTrip.Text = "Trip";
            // tableLayoutPanel13
            this.tableLayoutPanel13.AutoSize = true;
            this.tableLayoutPanel13.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel13.ColumnCount = 2;
            this.tableLayoutPanel13.Name = "tableLayoutPanel13";
            this.tableLayoutPanel13.RowCount = 1;
            this.tableLayoutPanel13.Controls.Add(this.radioButtonCurrentMonitorAlarm, 0, 0);
            this.tableLayoutPanel13.Controls.Add(this.radioButtonCurrentMonitorTrip, 1, 0);
            // checkBoxEnergyMonitorEnable
            this.checkBoxEnergyMonitorEnable.AutoSize = true;
            this.checkBoxEnergyMonitorEnable.Name = "checkBoxEnergyMonitorEnable";
            this.checkBoxEnergyMonitorEnable.Text = "Energy";
            this.checkBoxEnergyMonitorEnable.CheckedChanged += new System.EventHandler(this.checkBoxEnergyMonitorEnable_CheckedChanged);
            // maskedTextBoxEnergyMonitorDaysToAverage
            this.maskedTextBoxEnergyMonitorDaysToAverage.Name = "maskedTextBoxEnergyMonitorDaysToAverage";
            this.maskedTextBoxEnergyMonitorDaysToAverage.Size = new System.Drawing.Size(80, 20);
            this.maskedTextBoxEnergyMonitorDaysToAverage.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.maskedTextBox_KeyPress);
            this.maskedTextBoxEnergyMonitorDaysToAverage.TextChanged += new System.EventHandler(this.maskedTextBoxEnergyMonitorDaysToAverage_TextChanged);
            // maskedTextBoxEnergyMonitorLoSetpoint
            this.maskedTextBoxEnergyMonitorLoSetpoint.Name = "maskedTextBoxEnergyMonitorLoSetpoint";
            this.maskedTextBoxEnergyMonitorLoSetpoint.Size = new System.Drawing.Size(80, 20);
            this.maskedTextBoxEnergyMonitorLoSetpoint.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numTBNumeric_KeyPress);
            this.maskedTextBoxEnergyMonitorLoSetpoint.TextChanged += new System.EventHandler(this.maskedTextBoxEnergyMonitorLoSetpoint_TextChanged);
            // maskedTextBoxEnergyMonitorHiSetpoint
            this.maskedTextBoxEnergyMonitorHiSetpoint.Name = "maskedTextBoxEnergyMonitorHiSetpoint";
            this.maskedTextBoxEnergyMonitorHiSetpoint.Size = new System.Drawing.Size(80, 20);
            this.maskedTextBoxEnergyMonitorHiSetpoint.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numTBNumeric_KeyPress);
            this.maskedTextBoxEnergyMonitorHiSetpoint.TextChanged += new System.EventHandler(this.maskedTextBoxEnergyMonitorHiSetpoint_TextChanged);
            // maskedTextBoxEnergyMonitorAverage
            this.maskedTextBoxEnergyMonitorAverage.Name = "maskedTextBoxEnergyMonitorAverage";
            this.maskedTextBoxEnergyMonitorAverage.ReadOnly = true;
            this.maskedTextBoxEnergyMonitorAverage.Size = new System.Drawing.Size(80, 20);
            // radioButtonEnergyMonitorAlarm
            this.radioButtonEnergyMonitorAlarm.AutoSize = true;
            this.radioButtonEnergyMonitorAlarm.Name = "radioButtonEnergyMonitorAlarm";
            this.radioButtonEnergyMonitorAlarm.Text = "Alarm";
            this.radioButtonEnergyMonitorAlarm.CheckedChanged += new System.EventHandler(this.radioButtonEnergyMonitorAlarm_CheckedChanged);
            // radioButtonEnergyMonitorTrip
            this.radioButtonEnergyMonitorTrip.AutoSize = true;
            this.radioButtonEnergyMonitorTrip.Name = "radioButtonEnergyMonitorTrip";
            this.radioButtonEnergyMonitorTrip.Text = "Trip";
            // tableLayoutPanel14
            this.tableLayoutPanel14.AutoSize = true;
            this.tableLayoutPanel14.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel14.ColumnCount = 2;
            this.tableLayoutPanel14.Name = "tableLayoutPanel14";
            this.tableLayoutPanel14.RowCount = 1;
            this.tableLayoutPanel14.Controls.Add(this.radioButtonEnergyMonitorAlarm, 0, 0);
            this.tableLayoutPanel14.Controls.Add(this.radioButtonEnergyMonitorTrip, 1, 0);
            // checkBoxPowerMonitorEnable
            this.checkBoxPowerMonitorEnable.AutoSize = true;
            this.checkBoxPowerMonitorEnable.Name = "checkBoxPowerMonitorEnable";
            this.checkBoxPowerMonitorEnable.Text = "Power";
            this.checkBoxPowerMonitorEnable.CheckedChanged += new System.EventHandler(this.checkBoxPowerMonitorEnable_CheckedChanged);
            // maskedTextBoxPowerMonitorDaysToAverage
            this.maskedTextBoxPowerMonitorDaysToAverage.Name = "maskedTextBoxPowerMonitorDaysToAverage";
            this.maskedTextBoxPowerMonitorDaysToAverage.Size = new System.Drawing.Size(80, 20);
            this.maskedTextBoxPowerMonitorDaysToAverage.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.maskedTextBox_KeyPress);
            this.maskedTextBoxPowerMonitorDaysToAverage.TextChanged += new System.EventHandler(this.maskedTextBoxPowerMonitorDaysToAverage_TextChanged);
            // maskedTextBoxPowerMonitorLoSetpoint
            this.maskedTextBoxPowerMonitorLoSetpoint.Name = "maskedTextBoxPowerMonitorLoSetpoint";
            this.maskedTextBoxPowerMonitorLoSetpoint.Size = new System.Drawing.Size(80, 20);
            this.maskedTextBoxPowerMonitorLoSetpoint.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numTBNumeric_KeyPress);
            this.maskedTextBoxPowerMonitorLoSetpoint.TextChanged += new System.EventHandler(this.maskedTextBoxPowerMonitorLoSetpoint_TextChanged);
            // maskedTextBoxPowerMonitorHiSetpoint
            this.maskedTextBoxPowerMonitorHiSetpoint.Name = "maskedTextBoxPowerMonitorHiSetpoint";
            this.maskedTextBoxPowerMonitorHiSetpoint.Size = new System.Drawing.Size(80, 20);
            this.maskedTextBoxPowerMonitorHiSetpoint.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numTBNumeric_KeyPress);
            this.maskedTextBoxPowerMonitorHiSetpoint.TextChanged += new System.EventHandler(this.maskedTextBoxPowerMonitorHiSetpoint_TextChanged);
            // maskedTextBoxPowerMonitorAverage
            this.maskedTextBoxPowerMonitorAverage.Name = "maskedTextBoxPowerMonitorAverage";
            this.maskedTextBoxPowerMonitorAverage.ReadOnly = true;
            this.maskedTextBoxPowerMonitorAverage.Size = new System.Drawing.Size(80, 20);
            // radioButtonPowerMonitorAlarm
            this.radioButtonPowerMonitorAlarm.AutoSize = true;
            this.radioButtonPowerMonitorAlarm.Name = "radioButtonPowerMonitorAlarm";
            this.radioButtonPowerMonitorAlarm.Text = "Alarm";
            this.radioButtonPowerMonitorAlarm.CheckedChanged += new System.EventHandler(this.radioButtonPowerMonitorAlarm_CheckedChanged);
            // radioButtonPowerMonitorTrip
            this.radioButtonPowerMonitorTrip.AutoSize = true;
            this.radioButtonPowerMonitorTrip.Name = "radioButtonPowerMonitorTrip";
            this.radioButtonPowerMonitorTrip.Text = "Trip";
            // tableLayoutPanel17
            this.tableLayoutPanel17.AutoSize = true;
            this.tableLayoutPanel17.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel17.ColumnCount = 2;
            this.tableLayoutPanel17.Name = "tableLayoutPanel17";
            this.tableLayoutPanel17.RowCount = 1;
            this.tableLayoutPanel17.Controls.Add(this.radioButtonPowerMonitorAlarm, 0, 0);
            this.tableLayoutPanel17.Controls.Add(this.radioButtonPowerMonitorTrip, 1, 0);
            // checkBoxRunTimeMonitorEnable
            this.checkBoxRunTimeMonitorEnable.AutoSize = true;
            this.checkBoxRunTimeMonitorEnable.Name = "checkBoxRunTimeMonitorEnable";
            this.checkBoxRunTimeMonitorEnable.Text = "Run time (h:min)";
            this.checkBoxRunTimeMonitorEnable.CheckedChanged += new System.EventHandler(this.checkBoxRunTimeMonitorEnable_CheckedChanged);
            // maskedTextBoxRunTimeMonitorDaysToAverage
            this.maskedTextBoxRunTimeMonitorDaysToAverage.Name = "maskedTextBoxRunTimeMonitorDaysToAverage";
            this.maskedTextBoxRunTimeMonitorDaysToAverage.Size = new System.Drawing.Size(80, 20);
            this.maskedTextBoxRunTimeMonitorDaysToAverage.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.maskedTextBox_KeyPress);
            this.maskedTextBoxRunTimeMonitorDaysToAverage.TextChanged += new System.EventHandler(this.maskedTextBoxRunTimeMonitorDaysToAverage_TextChanged);
            // maskedTextBoxRunTimeMonitorLoSetpointHour
            this.maskedTextBoxRunTimeMonitorLoSetpointHour.Name = "maskedTextBoxRunTimeMonitorLoSetpointHour";
            this.maskedTextBoxRunTimeMonitorLoSetpointHour.Size = new System.Drawing.Size(40, 20);
            this.maskedTextBoxRunTimeMonitorLoSetpointHour.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.maskedTextBox_KeyPress);
            this.maskedTextBoxRunTimeMonitorLoSetpointHour.TextChanged += new System.EventHandler(this.maskedTextBoxRunTimeMonitorLoSetpointHour_TextChanged);
            // maskedTextBoxRunTimeMonitorLoSetpointMin
            this.maskedTextBoxRunTimeMonitorLoSetpointMin.Name = "maskedTextBoxRunTimeMonitorLoSetpointMin";
            this.maskedTextBoxRunTimeMonitorLoSetpointMin.Size = new System.Drawing.Size(40, 20);
            this.maskedTextBoxRunTimeMonitorLoSetpointMin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.maskedTextBox_KeyPress);
            this.maskedTextBoxRunTimeMonitorLoSetpointMin.TextChanged += new System.EventHandler(this.maskedTextBoxRunTimeMonitorLoSetpointMin_TextChanged);
            // tableLayoutPanel11
            this.tableLayoutPanel11.AutoSize = true;
            this.tableLayoutPanel11.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel11.ColumnCount = 2;
            this.tableLayoutPanel11.Name = "tableLayoutPanel11";
            this.tableLayoutPanel11.RowCount = 1;
            this.tableLayoutPanel11.Controls.Add(this.maskedTextBoxRunTimeMonitorLoSetpointHour, 0, 0);
            this.tableLayoutPanel11.Controls.Add(this.maskedTextBoxRunTimeMonitorLoSetpointMin, 1, 0);
            // maskedTextBoxRunTimeMonitorHiSetpointHour
            this.maskedTextBoxRunTimeMonitorHiSetpointHour.Name = "maskedTextBoxRunTimeMonitorHiSetpointHour";
            this.maskedTextBoxRunTimeMonitorHiSetpointHour.Size = new System.Drawing.Size(40, 20);
            this.maskedTextBoxRunTimeMonitorHiSetpointHour.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.maskedTextBox_KeyPress);
            this.maskedTextBoxRunTimeMonitorHiSetpointHour.TextChanged += new System.EventHandler(this.maskedTextBoxRunTimeMonitorHiSetpointHour_TextChanged);
            // maskedTextBoxRunTimeMonitorHiSetpointMin
            this.maskedTextBoxRunTimeMonitorHiSetpointMin.Name = "maskedTextBoxRunTimeMonitorHiSetpointMin";
            this.maskedTextBoxRunTimeMonitorHiSetpointMin.Size = new System.Drawing.Size(40, 20);
            this.maskedTextBoxRunTimeMonitorHiSetpointMin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.maskedTextBox_KeyPress);
            this.maskedTextBoxRunTimeMonitorHiSetpointMin.TextChanged += new System.EventHandler(this.maskedTextBoxRunTimeMonitorHiSetpointMin_TextChanged);
            // tableLayoutPanel12
            this.tableLayoutPanel12.AutoSize = true;
            this.tableLayoutPanel12.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel12.ColumnCount = 2;
            this.tableLayoutPanel12.Name = "tableLayoutPanel12";
            this.tableLayoutPanel12.RowCount = 1;
            this.tableLayoutPanel12.Controls.Add(this.maskedTextBoxRunTimeMonitorHiSetpointHour, 0, 0);
            this.tableLayoutPanel12.Controls.Add(this.maskedTextBoxRunTimeMonitorHiSetpointMin, 1, 0);
            // maskedTextBoxRunTimeMonitorHourAverage
            this.maskedTextBoxRunTimeMonitorHourAverage.Name = "maskedTextBoxRunTimeMonitorHourAverage";
            this.maskedTextBoxRunTimeMonitorHourAverage.ReadOnly = true;
            this.maskedTextBoxRunTimeMonitorHourAverage.Size = new System.Drawing.Size(40, 20);
            // maskedTextBoxRunTimeMonitorMinutesAverage
            this.maskedTextBoxRunTimeMonitorMinutesAverage.Name = "maskedTextBoxRunTimeMonitorMinutesAverage";
            this.maskedTextBoxRunTimeMonitorMinutesAverage.ReadOnly = true;
            this.maskedTextBoxRunTimeMonitorMinutesAverage.Size = new System.Drawing.Size(40, 20);
            // tableLayoutPanel10
            this.tableLayoutPanel10.AutoSize = true;
            this.tableLayoutPanel10.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel10.ColumnCount = 2;
            this.tableLayoutPanel10.Name = "tableLayoutPanel10";
            this.tableLayoutPanel10.RowCount = 1;
            this.tableLayoutPanel10.Controls.Add(this.maskedTextBoxRunTimeMonitorHourAverage, 0, 0);
            this.tableLayoutPanel10.Controls.Add(this.maskedTextBoxRunTimeMonitorMinutesAverage, 1, 0);
            // radioButtonRunTimeMonitorAlarm
            this.radioButtonRunTimeMonitorAlarm.AutoSize = true;
            this.radioButtonRunTimeMonitorAlarm.Name = "radioButtonRunTimeMonitorAlarm";
            this.radioButtonRunTimeMonitorAlarm.Text = "Alarm";
            this.radioButtonRunTimeMonitorAlarm.CheckedChanged += new System.EventHandler(this.radioButtonRunTimeMonitorAlarm_CheckedChanged);
            // radioButtonRunTimeMonitorTrip
            this.radioButtonRunTimeMonitorTrip.AutoSize = true;
            this.radioButtonRunTimeMonitorTrip.Name = "radioButtonRunTimeMonitorTrip";
            this.radioButtonRunTimeMonitorTrip.Text = "Trip";
            // tableLayoutPanel18
            this.tableLayoutPanel18.AutoSize = true;
            this.tableLayoutPanel18.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel18.ColumnCount = 2;
            this.tableLayoutPanel18.Name = "tableLayoutPanel18";
            this.tableLayoutPanel18.RowCount = 1;
            this.tableLayoutPanel18.Controls.Add(this.radioButtonRunTimeMonitorAlarm, 0, 0);
            this.tableLayoutPanel18.Controls.Add(this.radioButtonRunTimeMonitorTrip, 1, 0);
            // checkBoxOutFlowMonitorEnable
            this.checkBoxOutFlowMonitorEnable.AutoSize = true;
            this.checkBoxOutFlowMonitorEnable.Name = "checkBoxOutFlowMonitorEnable";
            this.checkBoxOutFlowMonitorEnable.Text = "Outflow";
            this.checkBoxOutFlowMonitorEnable.CheckedChanged += new System.EventHandler(this.checkBoxOutFlowMonitorEnable_CheckedChanged);
            // maskedTextBoxOutFlowMonitorDaysToAverage
            this.maskedTextBoxOutFlowMonitorDaysToAverage.Name = "maskedTextBoxOutFlowMonitorDaysToAverage";
            this.maskedTextBoxOutFlowMonitorDaysToAverage.Size = new System.Drawing.Size(80, 20);
            this.maskedTextBoxOutFlowMonitorDaysToAverage.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.maskedTextBox_KeyPress);
            this.maskedTextBoxOutFlowMonitorDaysToAverage.TextChanged += new System.EventHandler(this.maskedTextBoxOutFlowMonitorDaysToAverage_TextChanged);
            // maskedTextBoxOutFlowMonitorLoSetpoint
            this.maskedTextBoxOutFlowMonitorLoSetpoint.Name = "maskedTextBoxOutFlowMonitorLoSetpoint";
            this.maskedTextBoxOutFlowMonitorLoSetpoint.Size = new System.Drawing.Size(80, 20);
            this.maskedTextBoxOutFlowMonitorLoSetpoint.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numTBNumeric_KeyPress);
            this.maskedTextBoxOutFlowMonitorLoSetpoint.TextChanged += new System.EventHandler(this.maskedTextBoxOutFlowMonitorLoSetpoint_TextChanged);
            // maskedTextBoxOutFlowMonitorHiSetpoint
            this.maskedTextBoxOutFlowMonitorHiSetpoint.Name = "maskedTextBoxOutFlowMonitorHiSetpoint";
            this.maskedTextBoxOutFlowMonitorHiSetpoint.Size = new System.Drawing.Size(80, 20);
            this.maskedTextBoxOutFlowMonitorHiSetpoint.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numTBNumeric_KeyPress);
            this.maskedTextBoxOutFlowMonitorHiSetpoint.TextChanged += new System.EventHandler(this.maskedTextBoxOutFlowMonitorHiSetpoint_TextChanged);
            // maskedTextBoxOutFlowMonitorAverage
            this.maskedTextBoxOutFlowMonitorAverage.Name = "maskedTextBoxOutFlowMonitorAverage";
            this.maskedTextBoxOutFlowMonitorAverage.ReadOnly = true;
            this.maskedTextBoxOutFlowMonitorAverage.Size = new System.Drawing.Size(80, 20);
            // radioButtonOutFlowMonitorAlarm
            this.radioButtonOutFlowMonitorAlarm.AutoSize = true;
            this.radioButtonOutFlowMonitorAlarm.Name = "radioButtonOutFlowMonitorAlarm";
            this.radioButtonOutFlowMonitorAlarm.Text = "Alarm";
            this.radioButtonOutFlowMonitorAlarm.CheckedChanged += new System.EventHandler(this.radioButtonOutFlowMonitorAlarm_CheckedChanged);
            // radioButtonOutFlowMonitorTrip
            this.radioButtonOutFlowMonitorTrip.AutoSize = true;
            this.radioButtonOutFlowMonitorTrip.Name = "radioButtonOutFlowMonitorTrip";
            this.radioButtonOutFlowMonitorTrip.Text = "Trip";
            // tableLayoutPanel15
            this.tableLayoutPanel15.AutoSize = true;
            this.tableLayoutPanel15.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel15.ColumnCount = 2;
            this.tableLayoutPanel15.Name = "tableLayoutPanel15";
            this.tableLayoutPanel15.RowCount = 1;
            this.tableLayoutPanel15.Controls.Add(this.radioButtonOutFlowMonitorAlarm, 0, 0);
            this.tableLayoutPanel15.Controls.Add(this.radioButtonOutFlowMonitorTrip, 1, 0);
            // checkBoxFlowRunningMonitorEnable
            this.checkBoxFlowRunningMonitorEnable.AutoSize = true;
            this.checkBoxFlowRunningMonitorEnable.Name = "checkBoxFlowRunningMonitorEnable";
            this.checkBoxFlowRunningMonitorEnable.Text = "Outflow whilst running";
            this.checkBoxFlowRunningMonitorEnable.CheckedChanged += new System.EventHandler(this.checkBoxFlowRunningMonitorEnable_CheckedChanged);
            // maskedTextBoxFlowRunningMonitorDaysToAverage
            this.maskedTextBoxFlowRunningMonitorDaysToAverage.Name = "maskedTextBoxFlowRunningMonitorDaysToAverage";
            this.maskedTextBoxFlowRunningMonitorDaysToAverage.Size = new System.Drawing.Size(80, 20);
            this.maskedTextBoxFlowRunningMonitorDaysToAverage.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.maskedTextBox_KeyPress);
            this.maskedTextBoxFlowRunningMonitorDaysToAverage.TextChanged += new System.EventHandler(this.maskedTextBoxFlowRunningMonitorDaysToAverage_TextChanged);
            // maskedTextBoxFlowRunningMonitorLoSetpoint
            this.maskedTextBoxFlowRunningMonitorLoSetpoint.Name = "maskedTextBoxFlowRunningMonitorLoSetpoint";
            this.maskedTextBoxFlowRunningMonitorLoSetpoint.Size = new System.Drawing.Size(80, 20);
            this.maskedTextBoxFlowRunningMonitorLoSetpoint.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numTBNumeric_KeyPress);
            this.maskedTextBoxFlowRunningMonitorLoSetpoint.TextChanged += new System.EventHandler(this.maskedTextBoxFlowRunningMonitorLoSetpoint_TextChanged);
            // maskedTextBoxFlowRunningMonitorHiSetpoint
            this.maskedTextBoxFlowRunningMonitorHiSetpoint.Name = "maskedTextBoxFlowRunningMonitorHiSetpoint";
            this.maskedTextBoxFlowRunningMonitorHiSetpoint.Size = new System.Drawing.Size(80, 20);
            this.maskedTextBoxFlowRunningMonitorHiSetpoint.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numTBNumeric_KeyPress);
            this.maskedTextBoxFlowRunningMonitorHiSetpoint.TextChanged += new System.EventHandler(this.maskedTextBoxFlowRunningMonitorHiSetpoint_TextChanged);
            // maskedTextBoxFlowRunningMonitorAverage
            this.maskedTextBoxFlowRunningMonitorAverage.Name = "maskedTextBoxFlowRunningMonitorAverage";
            this.maskedTextBoxFlowRunningMonitorAverage.ReadOnly = true;
            this.maskedTextBoxFlowRunningMonitorAverage.Size = new System.Drawing.Size(80, 20);
            // radioButtonFlowRunningMonitorAlarm
            this.radioButtonFlowRunningMonitorAlarm.AutoSize = true;
            this.radioButtonFlowRunningMonitorAlarm.Name = "radioButtonFlowRunningMonitorAlarm";
            this.radioButtonFlowRunningMonitorAlarm.Text = "Alarm";
            this.radioButtonFlowRunningMonitorAlarm.CheckedChanged += new System.EventHandler(this.radioButtonFlowRunningMonitorAlarm_CheckedChanged);
            // radioButtonFlowRunningMonitorTrip
            this.radioButtonFlowRunningMonitorTrip.AutoSize = true;
            this.radioButtonFlowRunningMonitorTrip.Name = "radioButtonFlowRunningMonitorTrip";
            this.radioButtonFlowRunningMonitorTrip.Text = "Trip";
            // tableLayoutPanel16
            this.tableLayoutPanel16.AutoSize = true;
            this.tableLayoutPanel16.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel16.ColumnCount = 2;
            this.tableLayoutPanel16.Name = "tableLayoutPanel16";
            this.tableLayoutPanel16.RowCount = 1;
            this.tableLayoutPanel16.Controls.Add(this.radioButtonFlowRunningMonitorAlarm, 0, 0);
            this.tableLayoutPanel16.Controls.Add(this.radioButtonFlowRunningMonitorTrip, 1, 0);
            // tableLayoutPanelDailyLogsMonitor
            this.tableLayoutPanelDailyLogsMonitor.AutoSize = true;
            this.tableLayoutPanelDailyLogsMonitor.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelDailyLogsMonitor.ColumnCount = 6;
            this.tableLayoutPanelDailyLogsMonitor.Name = "tableLayoutPanelDailyLogsMonitor";
            this.tableLayoutPanelDailyLogsMonitor.RowCount = 7;
            this.tableLayoutPanelDailyLogsMonitor.Controls.Add(this.label26, 0, 0);
            this.tableLayoutPanelDailyLogsMonitor.Controls.Add(this.label28, 1, 0);
            this.tableLayoutPanelDailyLogsMonitor.Controls.Add(this.label30, 2, 0);
            this.tableLayoutPanelDailyLogsMonitor.Controls.Add(this.label33, 3, 0);
            this.tableLayoutPanelDailyLogsMonitor.Controls.Add(this.label37, 4, 0);
            this.tableLayoutPanelDailyLogsMonitor.Controls.Add(this.label38, 5, 0);
            this.tableLayoutPanelDailyLogsMonitor.Controls.Add(this.checkBoxCurrentMonitorEnable, 0, 1);
            this.tableLayoutPanelDailyLogsMonitor.Controls.Add(this.maskedTextBoxCurrentMonitorDaysToAverage, 1, 1);
            this.tableLayoutPanelDailyLogsMonitor.Controls.Add(this.maskedTextBoxCurrentMonitorLoSetpoint, 2, 1);
            this.tableLayoutPanelDailyLogsMonitor.Controls.Add(this.maskedTextBoxCurrentMonitorHiSetpoint, 3, 1);
            this.tableLayoutPanelDailyLogsMonitor.Controls.Add(this.maskedTextBoxCurrentMonitorAverage, 4, 1);
            this.tableLayoutPanelDailyLogsMonitor.Controls.Add(this.tableLayoutPanel13, 5, 1);
            this.tableLayoutPanelDailyLogsMonitor.Controls.Add(this.checkBoxEnergyMonitorEnable, 0, 2);
            this.tableLayoutPanelDailyLogsMonitor.Controls.Add(this.maskedTextBoxEnergyMonitorDaysToAverage, 1, 2);
            this.tableLayoutPanelDailyLogsMonitor.Controls.Add(this.maskedTextBoxEnergyMonitorLoSetpoint, 2, 2);
            this.tableLayoutPanelDailyLogsMonitor.Controls.Add(this.maskedTextBoxEnergyMonitorHiSetpoint, 3, 2);
            this.tableLayoutPanelDailyLogsMonitor.Controls.Add(this.maskedTextBoxEnergyMonitorAverage, 4, 2);
            this.tableLayoutPanelDailyLogsMonitor.Controls.Add(this.tableLayoutPanel14, 5, 2);
            this.tableLayoutPanelDailyLogsMonitor.Controls.Add(this.checkBoxPowerMonitorEnable, 0, 3);
            this.tableLayoutPanelDailyLogsMonitor.Controls.Add(this.maskedTextBoxPowerMonitorDaysToAverage, 1, 3);
            this.tableLayoutPanelDailyLogsMonitor.Controls.Add(this.maskedTextBoxPowerMonitorLoSetpoint, 2, 3);
            this.tableLayoutPanelDailyLogsMonitor.Controls.Add(this.maskedTextBoxPowerMonitorHiSetpoint, 3, 3);
            this.tableLayoutPanelDailyLogsMonitor.Controls.Add(this.maskedTextBoxPowerMonitorAverage, 4, 3);
            this.tableLayoutPanelDailyLogsMonitor.Controls.Add(this.tableLayoutPanel17, 5, 3);
            this.tableLayoutPanelDailyLogsMonitor.Controls.Add(this.checkBoxRunTimeMonitorEnable, 0, 4);
            this.tableLayoutPanelDailyLogsMonitor.Controls.Add(this.maskedTextBoxRunTimeMonitorDaysToAverage, 1, 4);
            this.tableLayoutPanelDailyLogsMonitor.Controls.Add(this.tableLayoutPanel11, 2, 4);
            this.tableLayoutPanelDailyLogsMonitor.Controls.Add(this.tableLayoutPanel12, 3, 4);
            this.tableLayoutPanelDailyLogsMonitor.Controls.Add(this.tableLayoutPanel10, 4, 4);
            this.tableLayoutPanelDailyLogsMonitor.Controls.Add(this.tableLayoutPanel18, 5, 4);
            this.tableLayoutPanelDailyLogsMonitor.Controls.Add(this.checkBoxOutFlowMonitorEnable, 0, 5);
            this.tableLayoutPanelDailyLogsMonitor.Controls.Add(this.maskedTextBoxOutFlowMonitorDaysToAverage, 1, 5);
            this.tableLayoutPanelDailyLogsMonitor.Controls.Add(this.maskedTextBoxOutFlowMonitorLoSetpoint, 2, 5);
            this.tableLayoutPanelDailyLogsMonitor.Controls.Add(this.maskedTextBoxOutFlowMonitorHiSetpoint, 3, 5);
            this.tableLayoutPanelDailyLogsMonitor.Controls.Add(this.maskedTextBoxOutFlowMonitorAverage, 4, 5);
            this.tableLayoutPanelDailyLogsMonitor.Controls.Add(this.tableLayoutPanel15, 5, 5);
            this.tableLayoutPanelDailyLogsMonitor.Controls.Add(this.checkBoxFlowRunningMonitorEnable, 0, 6);
            this.tableLayoutPanelDailyLogsMonitor.Controls.Add(this.maskedTextBoxFlowRunningMonitorDaysToAverage, 1, 6);
            this.tableLayoutPanelDailyLogsMonitor.Controls.Add(this.maskedTextBoxFlowRunningMonitorLoSetpoint, 2, 6);
            this.tableLayoutPanelDailyLogsMonitor.Controls.Add(this.maskedTextBoxFlowRunningMonitorHiSetpoint, 3, 6);
            this.tableLayoutPanelDailyLogsMonitor.Controls.Add(this.maskedTextBoxFlowRunningMonitorAverage, 4, 6);
            this.tableLayoutPanelDailyLogsMonitor.Controls.Add(this.tableLayoutPanel16, 5, 6);
            // flowLayoutPanelDailyLogMonitors
            flowLayoutPanelDailyLogMonitors.AutoScroll = true;
            flowLayoutPanelDailyLogMonitors.Dock = System.Windows.Forms.DockStyle.Fill;
            flowLayoutPanelDailyLogMonitors.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            flowLayoutPanelDailyLogMonitors.WrapContents = false;
            flowLayoutPanelDailyLogMonitors.Controls.AddRange(new System.Windows.Forms.Control[] { this.tableLayoutPanelDailyLogsMonitor });
            // tabPageDailyLogMonitors
            this.tabPageDailyLogMonitors.Name = "tabPageDailyLogMonitors";
            this.tabPageDailyLogMonitors.Text = "Daily Log Monitors";
            this.tabPageDailyLogMonitors.Controls.Add(flowLayoutPanelDailyLogMonitors);
            this.tabPageDailyLogMonitors.Enter += new System.EventHandler(this.tabPageDailyLogMonitors_Enter);
            // tabDiagnostics
            this.tabDiagnostics.Name = "tabDiagnostics";
            this.tabDiagnostics.Size = new System.Drawing.Size(760, 560);
            this.tabDiagnostics.Controls.Add(this.tabPageDiagnosticsStatus);
            this.tabDiagnostics.Controls.Add(this.tabPageDiagnosticsCounters);
            this.tabDiagnostics.Controls.Add(this.tabPageDiagnosticsPumpAnalysisPower);
            this.tabDiagnostics.Controls.Add(this.tabPageDiagnosticsDailyCounters);
            this.tabDiagnostics.Controls.Add(this.tabPageDailyLogMonitors);
            // errorProviderDiagnostics
            this.errorProviderDiagnostics.ContainerControl = this;
            // Diagnostics
            this.Controls.Add(this.tabDiagnostics);
            this.Name = "Diagnostics";
            this.Size = new System.Drawing.Size(780, 580);
            this.Load += new System.EventHandler(this.Diagnostics_Load);
            this.ParentChanged += new System.EventHandler(this.Diagnostics_ParentChanged);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
