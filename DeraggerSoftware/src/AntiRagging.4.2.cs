/*
 * Fills the anti-ragging tab's controls from stored or default settings, refreshes its live status
 * fields from polled device registers, and writes user edits back into the shared settings object.
 * LoadInitialValues copies one of two settings sets, chosen by its flag, into local variables,
 * scales them for display and picks the dynamic set-point indexing mode. LoadPolledValues reads
 * register values through SessionData and turns them into text, colours, visibility and enabled
 * states. The change handlers work the other way, converting control text or check state into
 * settings fields, with set points multiplied by ten to match the tenths divided out on load. The
 * SessionData settings object and register collection are shared by all of these methods, and
 * PrevAltSPVirtualDigital carries the alternate set-point flag from one poll to the next.
 */
using DeraggerSoftware.Classes;
using Led;
using Microsoft.Win32;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Xml.Serialization;

namespace DeraggerSoftware
{
    /// <summary>
    /// The AntiRagging configuration and status tab
    /// </summary>
    public partial class AntiRagging : UserControl
    {
		#region private methods
		/// <summary>
		/// Copies either the default settings (bLoadDefaults true) or the current settings into the
		/// controls. Both branches fill the same locals so the display code after them is shared.
		/// Any exception inside the outer try is discarded, and the controls not yet updated keep
		/// their old contents.
		/// </summary>
		private void LoadInitialValues(bool bLoadDefaults)
		{
			// Receives the selective low set point in both branches and is later divided by ten
			// for MaskedTBSelectiveSetPointLo.
			int tmp;
			//Clean OnStartup 
			bool cleanOnStartUp = false;
			int highSp = 0;
			int lowSp = 0;
			// Locals declared without an initial value must be assigned in both branches before
			// the display code reads them, so a new setting needs an assignment in each branch.
			int debounce;
			int fwdTime;
			int noCycles;
			int stoppingTime;
			int revTime;
			int noBeforeTrip;
			int alarmConfig;
			int tripOrAlarmMode;
			int softStartDelay;
			bool timedCleanEnable = false;
			bool vsdControlEnabled = false;
			int timedCleanPeriod = 0;
			bool cleanCleanLoggingEnabled = false;
			int cosFwdTime = 0;
			int cosNoCycles = 0;
			int cosStoppingTime = 0;
			int cosRevTime = 0;
			int startDelayTimeSec = 0;
			bool antiRaggingUserEnable = true;
			bool dynamicSetPointUserEnable = true;
			bool selectiveSetpointUserEnable = true;
			int dynamicSetPointEnable;
			// Holds the selective high set point value, which is shown in
			// MaskedTBSelectiveSetPointHi after dividing by ten.
			int selectiveSetPointEnable = 0;


			// The working lists are emptied before either branch replaces them, so an exception
			// before reassignment leaves them empty rather than holding the previous load.
			WorkingVoltageThresholds.Clear();
			WorkingAna01Thresholds.Clear();
			WorkingFrequencyThresholds.Clear();
			WorkingAna01Thresholds.Clear();
			WorkingAna02Thresholds.Clear();

			try
			{
				ushort val = 0;

				// The register reads have their own try so a register that is not yet available
				// does not stop the settings from loading. A flag whose read throws keeps its
				// previous value.
				try
				{
					val = SessionData.GetRegisterValue(617);
					IsDynamicSetpointsEnabled = (val > 0);
					val = SessionData.GetRegisterValue(616);
					IsSelectiveSetpointsEnabled = (val > 0);
				}
				catch (Exception)
				{
                   //register not initialised yet
				}

				// The defaults branch reads the matching ...Default members. The else branch reads
				// the live values from the same settings groups.
				if (bLoadDefaults)
				{
					antiRaggingUserEnable = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.AntiRaggingUserEnableDefault;
					dynamicSetPointUserEnable = SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.DynamicSetPointUserEnableDefault;
					selectiveSetpointUserEnable = SessionData.DeraggerSetting.ApplicationsSettings.SelectiveSetPoints.SelectiveSetpointUserEnableDefault;
					cleanOnStartUp = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.CleanOnStartUpDefault;
					highSp = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.SetPointDefault;
					lowSp = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.LowSetPointDefault;
					debounce = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.DebounceDefault;
					fwdTime = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.ForwardTimeDefault;
					noCycles = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.NumberOfCyclesDefault;
					stoppingTime = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.StoppingTimeDefault;
					revTime = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.ReverseTimeDefault;
					noBeforeTrip = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.NumberBeforeTripDefault;
					alarmConfig = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.AlarmModeConfigDefault;
					tripOrAlarmMode = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.TripOrAlarmModeDefault;
					softStartDelay = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.SoftStartDelayTimeDefault;
					timedCleanEnable = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.TimedCleanEnableDefault;
                    timedCleanPeriod = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.TimedCleanIntervalDefault;
					vsdControlEnabled = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.VSDControlEnabledDefault;
					cleanCleanLoggingEnabled = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.CleanCycleLoggingEnabledDefault;
					cosFwdTime = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.CleanOnStartForwardTimeDefault;
					cosNoCycles = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.CleanOnStartNumberOfCyclesDefault;
					cosStoppingTime = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.CleanOnStartStoppingTimeDefault;
					cosRevTime = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.CleanOnStartReverseTimeDefault;
					dynamicSetPointEnable = SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.DynamicSetPointDefault;

					// ToList gives each working list its own list instance, so adding or removing
					// entries does not change the settings' sequences.
					WorkingVoltageThresholds = SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.VoltageDefault.ToList();
					WorkingFrequencyThresholds = SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.FrequencyDefault.ToList();
					WorkingAna01Thresholds = SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.AnalogTrigger.ToList();
					WorkingAna02Thresholds = SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.AnalogTrigger.ToList();
                    WorkingCurrentSetPoints = SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.CurrentDefault.ToList();
					WorkingCurrentAltSetPoints = SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.CurrentDefault.ToList(); ;
					selectiveSetPointEnable = SessionData.DeraggerSetting.ApplicationsSettings.SelectiveSetPoints.SetPointDefault;
					tmp = SessionData.DeraggerSetting.ApplicationsSettings.SelectiveSetPoints.SetPointLowDefault;
					// The start delay shown on this tab comes from the motor-protection
					// run-current sample delay, not from the anti-ragging group.
					startDelayTimeSec = SessionData.DeraggerSetting.MotorProtectionSettings.RunCurrentSampleDelay.DelayDefault;
				}
				else
				{
					antiRaggingUserEnable = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.AntiRaggingUserEnable;
					dynamicSetPointUserEnable = SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.DynamicSetPointUserEnable;
					selectiveSetpointUserEnable = SessionData.DeraggerSetting.ApplicationsSettings.SelectiveSetPoints.SelectiveSetpointUserEnable;
					cleanOnStartUp = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.CleanOnStartUp;
					highSp = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.SetPoint;
					lowSp = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.LowSetPoint;
					debounce = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.Debounce;
					fwdTime = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.ForwardTime;
					noCycles = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.NumberOfCycles;
					stoppingTime = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.StoppingTime;
					revTime = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.ReverseTime;
					noBeforeTrip = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.NumberBeforeTrip;
					tripOrAlarmMode = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.TripOrAlarmMode;
					alarmConfig = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.AlarmModeConfig;
					softStartDelay = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.SoftStartDelayTime;
					timedCleanEnable = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.TimedCleanEnable;
                    timedCleanPeriod = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.TimedCleanInterval;
					vsdControlEnabled = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.VSDControlEnabled;
					cleanCleanLoggingEnabled = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.CleanCycleLoggingEnabled;
					cosFwdTime = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.CleanOnStartForwardTime;
					cosNoCycles = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.CleanOnStartNumberOfCycles;
					cosStoppingTime = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.CleanOnStartStopTime;
					cosRevTime = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.CleanOnStartReverseTime;
					dynamicSetPointEnable = SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.DynamicSetPointEnable;

					WorkingVoltageThresholds = SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.Voltage.ToList();
					WorkingFrequencyThresholds = SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.Frequency.ToList();
					WorkingAna01Thresholds = SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.AnalogTrigger.ToList();
					WorkingAna02Thresholds = SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.AnalogTrigger.ToList();
					WorkingCurrentSetPoints = SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.Current.ToList();
					WorkingCurrentAltSetPoints = SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.AltCurrent.ToList();
					selectiveSetPointEnable = SessionData.DeraggerSetting.ApplicationsSettings.SelectiveSetPoints.SetPoint;
					tmp = SessionData.DeraggerSetting.ApplicationsSettings.SelectiveSetPoints.LowSetPoint;
					startDelayTimeSec = SessionData.DeraggerSetting.MotorProtectionSettings.RunCurrentSampleDelay.Delay;

				}

				checkBoxEnable.Checked = antiRaggingUserEnable;
				checkBoxDynamicSetPointsEnabled.Checked = dynamicSetPointUserEnable;

				// Integer division by 60 truncates. For example, a stored period of 150 displays
				// as 2.
				timedCleanPeriod /= 60;

				checkBoxCleanOnStartUp.Checked = cleanOnStartUp;
				checkBoxTimedCleanEnable.Checked = timedCleanEnable;

				// The period box can be edited only while timed cleaning is ticked.
				if (timedCleanEnable)
				{
					maskedTextBoxTimedCleanPeriod.Enabled = true;
				}
				else
				{
					maskedTextBoxTimedCleanPeriod.Enabled = false;
				}

				checkBoxVSDControlEnabled.Checked = vsdControlEnabled;
				checkBoxCleanCycleLogging.Checked = cleanCleanLoggingEnabled;

				// Set points are stored as integers in tenths. For example, a stored 125 becomes
				// 12.5 and is shown as "12.5" by the one-decimal format.
				Double val1 = Convert.ToDouble(highSp) / 10.0;
				Double val2 = Convert.ToDouble(softStartDelay) / 10.0;
				maskedTBHighSetPoint.Text = String.Format("{0:0.0}", val1); ;

				val1 = Convert.ToDouble(lowSp) / 10.0;
				maskedTBLowSetPoint.Text = String.Format("{0:0.0}", val1);

				val1 = Convert.ToDouble(selectiveSetPointEnable) / 10.0;
				MaskedTBSelectiveSetPointHi.Text = String.Format("{0:0.0}", val1); ;

				val1 = Convert.ToDouble(tmp) / 10.0;
				MaskedTBSelectiveSetPointLo.Text = String.Format("{0:0.0}", val1); ;

				checkBoxSelectedSPEnabled.Checked = selectiveSetpointUserEnable;

				// The selective high and low boxes follow the user-enable tick, the same rule
				// checkBoxSelectedSPEnabled_CheckedChanged applies on later changes.
				if (selectiveSetpointUserEnable)
				{
					MaskedTBSelectiveSetPointHi.Enabled = true;
					MaskedTBSelectiveSetPointLo.Enabled = true;
				}
				else
				{
					MaskedTBSelectiveSetPointHi.Enabled = false;
					MaskedTBSelectiveSetPointLo.Enabled = false;
				}

				maskedTBDebounce.Text = debounce.ToString();
				maskedTBForwardTime.Text = fwdTime.ToString();
				maskedTBNumberOfCycles.Text = noCycles.ToString();
				maskedTBStoppingTime.Text = stoppingTime.ToString();
				maskedTBReverseTime.Text = revTime.ToString();
				maskedTBNumberBeforeTrip.Text = noBeforeTrip.ToString();
				comboBoxCleanAlarmModeConfig.SelectedItem = alarmConfig;

				// Mode 0 selects Alarm, and any other value selects Trip.
				// radioButtonCleanAlarm_CheckedChanged writes back the same 0 and 1 mapping.
				if (tripOrAlarmMode == 0)
				{
					radioButtonCleanAlarm.Checked = true;
					radioButtonCleanTrip.Checked = false;
				}
				else
				{
					radioButtonCleanAlarm.Checked = false;
					radioButtonCleanTrip.Checked = true;
				}

				maskedTextBoxAntiRaggingStartDelay.Text = startDelayTimeSec.ToString();
				// Unlike the set points, the soft-start delay uses the default ToString. A stored
				// 30 therefore shows as "3", and 35 shows as "3.5".
				maskedTBSoftStartDelay.Text = val2.ToString();
				maskedTextBoxTimedCleanPeriod.Text = timedCleanPeriod.ToString();
				maskedTBCOSForwardTime.Text = cosFwdTime.ToString();
				maskedTBCOSNumberOfCycles.Text = cosNoCycles.ToString();
				maskedTBCOSStoppingTime.Text = cosStoppingTime.ToString();
				maskedTBCOSReverseTime.Text = cosRevTime.ToString();

				// Maps the stored mode to an indexing setup: 0 none, 1 voltage, 2 frequency, 3
				// analog 1, 4 analog 2. Any other value falls back to disabled.
				if (dynamicSetPointEnable == 0)
					SetIndexingDisabled();
				else if (dynamicSetPointEnable == 1)
					SetIndexingVoltage();
				else if (dynamicSetPointEnable == 2)
					SetIndexingFrequency();
				else if (dynamicSetPointEnable == 3)
					SetIndexingAnalog01();
				else if (dynamicSetPointEnable == 4)
					SetIndexingAnalog02();
				else
					SetIndexingDisabled();

				// The combo box index is set to the same raw mode number, so its item order
				// follows this 0 to 4 numbering.
				comboBoxDynamicSPType.SelectedIndex = dynamicSetPointEnable;

			}
			catch (System.Exception)
			{
			}
		}

		/// <summary>
		/// Refreshes live readings and status labels from the last polled register values. It
		/// returns without changing anything while the register collection is empty.
		/// </summary>
		private void LoadPolledValues()
		{
			if (SessionData.RegisterReadAllCollection.Count <= 0)
			{
				return;
			}

			try
			{
				ushort val = SessionData.GetRegisterValue(617);
				IsDynamicSetpointsEnabled = (val > 0);
				val = SessionData.GetRegisterValue(616);
				IsSelectiveSetpointsEnabled = (val > 0);
			}
			catch (Exception)
			{
                    //register not initialised yet
			}



			// Current, frequency, voltage and active set points arrive in tenths. For example, a
			// raw 153 shows as "15.3".
			ushort startAdd = 21;
			ushort val16 = SessionData.GetRegisterValue(startAdd);
			Double value = Convert.ToDouble(val16) / 10.0;
			string strVal = String.Format("{0:0.0}", value);
			maskedTBCurrent.Text = strVal;

			startAdd = 711; //start add for digital output 1
			// Reads the five consecutive registers 711 to 715, one per output, for the soft-start
			// check below.
			ushort relay1State = SessionData.GetRegisterValue(startAdd);
			startAdd += 1; ushort relay2State = SessionData.GetRegisterValue(startAdd);
			startAdd += 1; ushort relay3State = SessionData.GetRegisterValue(startAdd);
			startAdd += 1; ushort relay4State = SessionData.GetRegisterValue(startAdd);
			startAdd += 1; ushort relay5State = SessionData.GetRegisterValue(startAdd);

			// The soft-start delay label and box are shown only while at least one of the five
			// outputs has state 5.
			if (relay1State == 5
			|| relay2State == 5
			|| relay3State == 5
			|| relay4State == 5
			 || relay5State == 5)
			{
				labelSoftStartDelay.Visible = true;
				maskedTBSoftStartDelay.Visible = true;
			}
			else
			{
				labelSoftStartDelay.Visible = false;
				maskedTBSoftStartDelay.Visible = false;
			}

			// Each inhibit label starts at a green "Not Inhibited" and turns red only when its
			// register is nonzero.
			string inhibitStatus = "Not Inhibited";
			Color inhibitStatusColour = Color.Green;

			startAdd = 92;
			ushort wetWellCleanInhibitBit = SessionData.GetRegisterValue(startAdd);

			if (wetWellCleanInhibitBit != 0)
			{
				inhibitStatus = "Inhibited";
				inhibitStatusColour = Color.Red;
			}

			labelCleanInhibitStatus.ForeColor = inhibitStatusColour;
			labelCleanInhibitStatus.Text = inhibitStatus;

			inhibitStatus = "Not Inhibited";
			inhibitStatusColour = Color.Green;

			startAdd = 90;
			ushort currentAntiRaggingInhibitBit = SessionData.GetRegisterValue(startAdd);

			// The anti-ragging label also reports Inhibited when the register 92 value is set. It
			// is therefore red whenever the clean-inhibit label is red, and also when register 90
			// alone is set.
			if (currentAntiRaggingInhibitBit != 0 || wetWellCleanInhibitBit != 0)
			{
			    inhibitStatus = "Inhibited";
			    inhibitStatusColour = Color.Red;
			}


			labelAntiRaggingInhibitStatus.ForeColor = inhibitStatusColour;
			labelAntiRaggingInhibitStatus.Text = inhibitStatus;

			startAdd = 419;
			ushort cleanRequested = SessionData.GetRegisterValue(startAdd);
			maskedTextBoxCleanRequested.Text = cleanRequested.ToString();

			startAdd = 428;
			ushort currentIndicTimeout = SessionData.GetRegisterValue(startAdd);
			maskedTextBoxIndicTimeout.Text = currentIndicTimeout.ToString();
            
            // Reads the inputs used to pick the set-point mode text and the enabled state of the
            // fixed set-point boxes.
            ushort regUseDynSp = 617;
			ushort dynSpEnabled = SessionData.GetRegisterValue(regUseDynSp);
			ushort regVSDConfigured = 320;
			ushort vsdConfigured = SessionData.GetRegisterValue(regVSDConfigured);
			ushort regDynSpIdx = 267;
			ushort dynSpIdx = SessionData.GetRegisterValue(regDynSpIdx);

			ushort regUseSelectiveSp = 616;
			ushort selectiveSpEnabled = SessionData.GetRegisterValue(regUseSelectiveSp);
			ushort regSelectiveSpIdx = 266;
			ushort selectiveSpIdx = SessionData.GetRegisterValue(regSelectiveSpIdx);

			ushort regAltSpVirtualDigital = 115;
			// Kept in a field so the next poll can compare it with PrevAltSPVirtualDigital.
			AltSPVirtualDigital = SessionData.GetRegisterValue(regAltSpVirtualDigital);

			string spModeDescription = "Standard";
			Color spModeColour = Color.Green;

			// Dynamic mode needs all three conditions: register 617 equal to 1, a nonzero register
			// 320 and a positive index from register 267. It takes priority over Selective, which
			// needs register 616 equal to 1, a nonzero alternate flag and a positive index from
			// register 266.
			if (dynSpEnabled == 1 && vsdConfigured != 0 && dynSpIdx > 0)
			{
				if (AltSPVirtualDigital > 0)
				{
					spModeDescription = "Dynamic (Alt)";
				}
				else
				{
					spModeDescription = "Dynamic";
				}

				// SetSPBackColors runs only when the alternate flag differs from the last
				// Dynamic-mode poll, for example 0 then 1, not on every poll. The previous value
				// is stored only inside this branch.
				if (AltSPVirtualDigital != PrevAltSPVirtualDigital)
				{
					SetSPBackColors();
				}

				PrevAltSPVirtualDigital = AltSPVirtualDigital;

				spModeColour = Color.Green;
				// In Dynamic mode the fixed high and low set-point boxes are disabled. Both other
				// branches enable them again.
				maskedTBHighSetPoint.Enabled = false;
				maskedTBLowSetPoint.Enabled = false;

			}
			else if (selectiveSpEnabled == 1 && AltSPVirtualDigital != 0 && selectiveSpIdx > 0)
			{
				spModeDescription = "Selective";
				spModeColour = Color.Green;
				maskedTBHighSetPoint.Enabled = true;
				maskedTBLowSetPoint.Enabled = true;
			}
			else
			{
				maskedTBHighSetPoint.Enabled = true;
				maskedTBLowSetPoint.Enabled = true;
			}

            labelDynamicSetPointEnabledStatus.ForeColor = spModeColour;
			labelDynamicSetPointEnabledStatus.Text = spModeDescription;

			// Later checks overwrite earlier ones, so the last nonzero register in the order 3, 4,
			// 5, 8, 9, 10, 11 decides the text. For example, with 3 and 5 both nonzero, the label
			// reads Tripped in red.
			string runningStatus = "Not Running";
			Color runningStatusColour = Color.Red;

			startAdd = 3;
			val16 = SessionData.GetRegisterValue(startAdd);
			if (val16 != 0)
			{
				runningStatus = "Running";
				runningStatusColour = Color.Green;
			}

			startAdd = 4;
			val16 = SessionData.GetRegisterValue(startAdd);
			if (val16 != 0)
			{
				runningStatus = "Clean cycle";
				runningStatusColour = Color.Orange;
			}

			startAdd = 5;
			val16 = SessionData.GetRegisterValue(startAdd);
			if (val16 != 0)
			{
				runningStatus = "Tripped";
				runningStatusColour = Color.Red;
			}

			startAdd = 8;
			val16 = SessionData.GetRegisterValue(startAdd);
			if (val16 != 0)
			{
				runningStatus = "Wet Well Clean";
				runningStatusColour = Color.Orange;
			}

			startAdd = 9;
			val16 = SessionData.GetRegisterValue(startAdd);
			if (val16 != 0)
			{
				runningStatus = "Dry Well Paused";
				runningStatusColour = Color.Orange;
			}

			startAdd = 10;
			val16 = SessionData.GetRegisterValue(startAdd);
			if (val16 != 0)
			{
				runningStatus = "Odour Control";
				runningStatusColour = Color.Orange;
			}

			startAdd = 11;
			val16 = SessionData.GetRegisterValue(startAdd);
			if (val16 != 0)
			{
				runningStatus = "Volume Control";
				runningStatusColour = Color.Orange;
			}

			lblStatus.ForeColor = runningStatusColour;
			lblStatus.Text = runningStatus;

			// strVal still holds the register 21 current reading here, so this line must stay
			// before strVal is reused for frequency.
			maskedTBCurrent2.Text = strVal;

			startAdd = 22;
			val16 = SessionData.GetRegisterValue(startAdd);
			value = Convert.ToDouble(val16) / 10.0;
			strVal = String.Format("{0:0.0}", value);
			maskedTBMeasuredFrequency.Text = strVal;

			startAdd = 20;
			val16 = SessionData.GetRegisterValue(startAdd);
			value = Convert.ToDouble(val16) / 10.0;
			strVal = String.Format("{0:0.0}", value);
			maskedMeasuredVoltage.Text = strVal;

            // The selected analog input is divided by 4095 and shown as a whole percent. For
            // example, a raw 2048 gives about 50.01 and displays "50".
            if (SPType == SessionData.DynamicSetpointType.Ana01)
            {
                startAdd = 71;
                ushort ip1Val = SessionData.GetRegisterValue(startAdd);
                double anaVal = ((double)ip1Val / (double)4095) * 100;
                labelAna.Text = "Analog 1 (%)";
                maskedTBAnaIPPercent.Text = String.Format("{0:0}", anaVal);
            }
            else if (SPType == SessionData.DynamicSetpointType.Ana02)
            {
				startAdd = 72;
                ushort ip2Val = SessionData.GetRegisterValue(startAdd);
                double anaVal = ((double)ip2Val / (double)4095) * 100;
                labelAna.Text = "Analog 2 (%)";
                maskedTBAnaIPPercent.Text = String.Format("{0:0}", anaVal);
            }
            else
            {
                // For voltage, frequency or disabled indexing, the analog label and box are
                // blanked.
                labelAna.Text = string.Empty;
                maskedTBAnaIPPercent.Text = string.Empty;
            }
  

			startAdd = 20;
			val16 = SessionData.GetRegisterValue(startAdd);
			value = Convert.ToDouble(val16) / 10.0;
			strVal = String.Format("{0:0.0}", value);
			maskedMeasuredVoltage.Text = strVal;

			// Each active set point is written to two boxes, the second copied from the first, so
			// both show the same text.
			startAdd = 297;
			val16 = SessionData.GetRegisterValue(startAdd);
			value = Convert.ToDouble(val16) / 10.0;
			strVal = String.Format("{0:0.0}", value);
			maskedTextBoxActiveSetpointLow.Text = strVal;
			maskedTextBoxActiveSPLow.Text = maskedTextBoxActiveSetpointLow.Text;

			startAdd = 298;
			val16 = SessionData.GetRegisterValue(startAdd);
			value = Convert.ToDouble(val16) / 10.0;
			strVal = String.Format("{0:0.0}", value);
			maskedTextBoxActiveSetpointHigh.Text = strVal;
			maskedTextBoxActiveSPHigh.Text = maskedTextBoxActiveSetpointHigh.Text;

		}

		/// <summary>
		/// Alarm writes mode 0 and anything else writes 1, matching how LoadInitialValues sets
		/// these two buttons.
		/// </summary>
		private void radioButtonCleanAlarm_CheckedChanged(object sender, EventArgs e)
		{
			if (radioButtonCleanAlarm.Checked)
			{
				SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.TripOrAlarmMode = 0;
			}
			else
			{
				SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.TripOrAlarmMode = 1;
			}
		}

        private void checkBoxDisableAllAntiRagging_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Stores the tick state directly in the shared settings on every change, with no extra
        /// validation.
        /// </summary>
        private void checkBoxEnable_CheckedChanged(object sender, EventArgs e)
        {
            SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.AntiRaggingUserEnable = checkBoxEnable.Checked;
        }
        
        private void checkBoxDynamicSetPointsEnabled_CheckedChanged(object sender, EventArgs e)
        {
            SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.DynamicSetPointUserEnable = checkBoxDynamicSetPointsEnabled.Checked;
        }


		/// <summary>
		/// Besides saving the flag, this enables or disables both selective set-point boxes,
		/// matching the rule LoadInitialValues applies on load.
		/// </summary>
		private void checkBoxSelectedSPEnabled_CheckedChanged(object sender, EventArgs e)
		{
			SessionData.DeraggerSetting.ApplicationsSettings.SelectiveSetPoints.SelectiveSetpointUserEnable = checkBoxSelectedSPEnabled.Checked;

			if (checkBoxSelectedSPEnabled.Checked)
			{
				MaskedTBSelectiveSetPointHi.Enabled = true;
				MaskedTBSelectiveSetPointLo.Enabled = true;
			}
			else
			{
				MaskedTBSelectiveSetPointHi.Enabled = false;
				MaskedTBSelectiveSetPointLo.Enabled = false;
			}
		}
		#endregion

		#region event handlers
		/// <summary>
		/// Reads checkBoxCleanOnStartUp rather than sender, so it stores that box's state whichever
		/// control raised the event.
		/// </summary>
		private void checkBoxTrip_CheckedChanged(object sender, EventArgs e)
		{
			SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.CleanOnStartUp = checkBoxCleanOnStartUp.Checked;
		}

		/// <summary>
		/// Checks the text against the settings range and stores the value in tenths, so "12.5"
		/// becomes 125. The int cast truncates, so "12.35" stores 123. A result of -1 is stored
		/// unscaled as -1, not as -10.
		/// </summary>
		private void maskedTBSetPoint_TextChanged(object sender, EventArgs e)
		{
			decimal val;
			int val1;

			val = (decimal)CheckRange(maskedTBHighSetPoint, SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.SetPointRangeLo, SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.SetPointRangeHi, typeof(decimal));

			if (val != -1)
			{
				val1 = (int)((double)val * 10.0);
				SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.SetPoint = val1;
			}
			else
			{
				SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.SetPoint = -1;
			}
		}

		/// <summary>
		/// Uses the same conversion as the high set point, but checks against the low set point's
		/// own range.
		/// </summary>
		private void maskedTBLowSetPoint_TextChanged(object sender, EventArgs e)
		{
			decimal val;
			int val1;

			val = (decimal)CheckRange(maskedTBLowSetPoint, SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.LowSetPointRangeLo, SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.LowSetPointRangeHi, typeof(decimal));

			if (val != -1)
			{
				val1 = (int)((double)val * 10.0);			
				SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.LowSetPoint = val1;
			}
			else
			{
				SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.LowSetPoint = -1;
			}
		}

		/// <summary>
		/// The whole-number fields store CheckRange's result as returned, with no scaling and
		/// without the -1 test the set-point handlers make.
		/// </summary>
		private void maskedTBDebounce_TextChanged(object sender, EventArgs e)
		{
			SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.Debounce = (int)CheckRange(maskedTBDebounce, SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.DebounceRangeLo, SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.DebounceRangeHi, typeof(int));
		}

		private void maskedTBForwardTime_TextChanged(object sender, EventArgs e)
		{
			// Forward time is stored in the same units the user types, unlike the tenths used for
			// set points.
			SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.ForwardTime = (int)CheckRange(maskedTBForwardTime, SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.ForwardTimeRangeLo, SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.ForwardTimeRangeHi, typeof(int));
		}

		private void maskedTBNumberOfCycles_TextChanged(object sender, EventArgs e)
		{
			// The cycle count is range-checked against its own limits and stored without scaling.
			SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.NumberOfCycles = (int)CheckRange(maskedTBNumberOfCycles, SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.NumberOfCyclesRangeLo, SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.NumberOfCyclesRangeHi, typeof(int));
		}

		private void maskedTBStoppingTime_TextChanged(object sender, EventArgs e)
		{
			// The stopping time follows the same pattern, checked against its own range limits.
			SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.StoppingTime = (int)CheckRange(maskedTBStoppingTime, SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.StoppingTimeRangeLo, SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.StoppingTimeRangeHi, typeof(int));
		}
        #endregion
    }
}
