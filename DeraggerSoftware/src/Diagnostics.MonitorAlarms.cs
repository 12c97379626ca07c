/*
 * Handles the monitor-alarm part of the Diagnostics control, writing each radio button's state
 * into the shared monitor settings in SessionData as 0 when checked and 1 when not. CheckRange
 * parses a masked text box as a Decimal or Int32, checks it against a range, and shows or clears
 * an error beside the box. The Run and Stop buttons queue a SetVirtualInput comms request that
 * differs only in its second argument.
 */
using System;
using System.Windows.Forms;
using DeraggerSoftware.Classes;

namespace DeraggerSoftware
{
	public partial class Diagnostics : UserControl
	{
		/// <summary>
		/// CheckedChanged fires when the button is checked and when it is unchecked, so the setting
		/// always follows the button's current state.
		/// </summary>
		private void radioButtonOutFlowMonitorAlarm_CheckedChanged(object sender, EventArgs e)
		{
			if (radioButtonOutFlowMonitorAlarm.Checked == true)
			{
				Classes.SessionData.DeraggerSetting.DailyLogMonitorsSettings.OutFlowMonitorAlarmOrTrip = 0;
			}
			else
			{
				Classes.SessionData.DeraggerSetting.DailyLogMonitorsSettings.OutFlowMonitorAlarmOrTrip = 1;
			}
		}

		private void radioButtonFlowRunningMonitorAlarm_CheckedChanged(object sender, EventArgs e)
		{
			if (radioButtonFlowRunningMonitorAlarm.Checked == true)
			{
				Classes.SessionData.DeraggerSetting.DailyLogMonitorsSettings.FlowRunningMonitorAlarmOrTrip = 0;
			}
			else
			{
				Classes.SessionData.DeraggerSetting.DailyLogMonitorsSettings.FlowRunningMonitorAlarmOrTrip = 1;
			}
		}

		private void radioButtonPowerMonitorAlarm_CheckedChanged(object sender, EventArgs e)
		{
			if (radioButtonPowerMonitorAlarm.Checked == true)
			{
				Classes.SessionData.DeraggerSetting.DailyLogMonitorsSettings.PowerMonitorAlarmOrTrip = 0;
			}
			else
			{
				Classes.SessionData.DeraggerSetting.DailyLogMonitorsSettings.PowerMonitorAlarmOrTrip = 1;
			}
		}

		private void radioButtonRunTimeMonitorAlarm_CheckedChanged(object sender, EventArgs e)
		{
			if (radioButtonRunTimeMonitorAlarm.Checked == true)
			{
				Classes.SessionData.DeraggerSetting.DailyLogMonitorsSettings.RunTimeMonitorAlarmOrTrip = 0;
			}
			else
			{
				Classes.SessionData.DeraggerSetting.DailyLogMonitorsSettings.RunTimeMonitorAlarmOrTrip = 1;
			}
		}

		/// <summary>
		/// Returns the parsed value boxed as the requested type, or -1 as a Decimal or Int32 when
		/// parsing fails or the value is outside the inclusive range. For example, "150" with range
		/// 0..100 returns -1 and shows "Value must be in range 0..100".
		/// </summary>
		private Object CheckRange(MaskedTextBox mtb, int loRange, int hiRange, Type type)
		{
			Object returnResult = -1;

			// Any type other than Decimal is parsed and returned as Int32.
			if (type == typeof(Decimal))
			{
				returnResult = Decimal.MinusOne;
			}
			else
			{
				returnResult = -1;
			}

			try
			{
				Object result = 0;
				if (type == typeof(Decimal))
				{
					result = Decimal.Parse(mtb.Text);
					if (((Decimal)result < loRange) || ((Decimal)result > hiRange)) throw new Exception("Value out of range");
					returnResult = (Decimal)result;
				}
				else
				{
					result = Int32.Parse(mtb.Text);
					if (((Int32)result < loRange) || ((Int32)result > hiRange)) throw new Exception("Value out of range");
					returnResult = (Int32)result;
				}
				errorProviderDiagnostics.SetError(mtb, "");
			}
			catch (Exception ex)
			{
				// Only text that cannot be parsed is cleared; out-of-range or overflowing text
				// stays in the box.
				if (ex is FormatException)
				{
					mtb.Text = String.Empty;
				}
				String strmsg = "Value must be in range " + loRange.ToString() + ".." + hiRange.ToString();
				errorProviderDiagnostics.SetIconAlignment(mtb, ErrorIconAlignment.MiddleLeft);
				errorProviderDiagnostics.SetError(mtb, strmsg);
			}

			return returnResult;
		}

		private void btnRun_Click(object sender, EventArgs e)
		{
			// Run passes 1 and Stop passes 0 as the second argument; the other arguments are the
			// same.
			Classes.SessionData.AddCommsRequest(new Classes.SetVirtualInput(
				12, 1, 0),
				false, 1);
		}

		private void btnStop_Click(object sender, EventArgs e)
		{
			Classes.SessionData.AddCommsRequest(new Classes.SetVirtualInput(
				12, 0, 0),
				false, 1);
		}

		private void labelCheckCTInstructions_Click(object sender, EventArgs e)
		{

		}
	}
}
