/*
 * The handlers here parse and range-check the analogue scaling boxes with CheckRange, and store
 * accepted values in the shared DeraggerSetting session object. The completion handler runs when a
 * background comms request finishes and picks its action by the request's type: show polled
 * inputs, reload defaults, pull setpoint configuration into session data, or replace this page
 * with Applications if the connection state changed since load. A timer queues ReadAnalogInputs
 * polls while this control is current and connected. Dispose stops that timer and detaches the
 * completion handler, so later comms completions no longer reach a disposed control.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using DeraggerSoftware.Classes;
using static DeraggerSoftware.Classes.SessionData;

namespace DeraggerSoftware
{
    public partial class Analogues : UserControl
    {
        private void maskedTBAN01ScaleOutMax_TextChanged(object sender, EventArgs e)
        {
            // Every accepted range starts at 0, so the -1 failure value can never be mistaken for
            // a valid entry, and the setting keeps its last good value.
            int value = (int)CheckRange(maskedTBAN01ScaleOutMax, 0, 65535, typeof(int));
            if (value != -1) { DeraggerSetting.ScalingSettings.AnalogueInput01.OutMax = value; }
        }
        private void maskedTBAN02ScaleInMin_TextChanged(object sender, EventArgs e)
        {
            int value = (int)CheckRange(maskedTBAN02ScaleInMin, 0, 65535, typeof(int));
            if (value != -1) { DeraggerSetting.ScalingSettings.AnalogueInput02.InMin = value; }
        }
        private void maskedTBAN02ScaleInMax_TextChanged(object sender, EventArgs e)
        {
            int value = (int)CheckRange(maskedTBAN02ScaleInMax, 0, 65535, typeof(int));
            if (value != -1) { DeraggerSetting.ScalingSettings.AnalogueInput02.InMax = value; }
        }
        private void maskedTBAN02ScaleOutMin_TextChanged(object sender, EventArgs e)
        {
            int value = (int)CheckRange(maskedTBAN02ScaleOutMin, 0, 65535, typeof(int));
            if (value != -1) { DeraggerSetting.ScalingSettings.AnalogueInput02.OutMin = value; }
        }
        private void maskedTBAN02ScaleOutMax_TextChanged(object sender, EventArgs e)
        {
            int value = (int)CheckRange(maskedTBAN02ScaleOutMax, 0, 65535, typeof(int));
            if (value != -1) { DeraggerSetting.ScalingSettings.AnalogueInput02.OutMax = value; }
        }
        /// <summary>
        /// Parses the box's text as the requested type and checks it against the inclusive bounds.
        /// Parse failures and out-of-range values both end in the catch block, which sets the error
        /// indicator with the allowed range.
        /// </summary>
        private object CheckRange(MaskedTextBox mtb, int loRange, int hiRange, Type type)
        {
            object validated = -1;
            // The boxed type must match what the caller unboxes: the int handlers cast with (int),
            // and unboxing a boxed decimal that way would throw. A failed check returns -1, and
            // the handlers then keep the setting's last valid value.
            if (type == typeof(decimal)) { validated = (decimal)-1.0; } else { validated = -1; }

            try
            {
                object parsedVal = 0;

                if (type == typeof(decimal))
                {
                    parsedVal = decimal.Parse(mtb.Text);
                    // The int bounds widen to decimal for the comparison, so fractional overshoot
                    // is caught too: 65535.5 is greater than 65535 and is rejected.
                    if ((decimal)parsedVal < loRange || (decimal)parsedVal > hiRange)
                    {
                        throw new Exception("Value out of range");
                    }

                    validated = (decimal)parsedVal;
                }
                else
                {
                    parsedVal = int.Parse(mtb.Text);
                    if ((int)parsedVal < loRange || (int)parsedVal > hiRange)
                    {
                        throw new Exception("Value out of range");
                    }

                    validated = (int)parsedVal;
                }

                // An empty message removes any indicator left by an earlier bad entry in the same
                // box.
                errorProviderAnalogSetpoints.SetError(mtb, "");
            }
            catch (Exception ex)
            {
                // Only text that will not parse is wiped; an out-of-range number stays so the user
                // can correct it. Text like "99999999999" overflows int.Parse with an
                // OverflowException rather than a FormatException, so it is kept and only the
                // range tooltip is shown.
                if (ex is FormatException) { mtb.Text = String.Empty; }
                string toolTip = "Value must be in range " + loRange.ToString() + ".." + hiRange.ToString();
                errorProviderAnalogSetpoints.SetError(mtb, toolTip);
            }

            return validated;
        }
        private void Analogues_ParentChanged(object sender, EventArgs e)
        {
            // A null parent means the control was taken out of its container, for example by the
            // panel being cleared when the page is replaced, so it disposes itself.
            if (this.Parent is null)
            {
                this.Dispose();
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // This runs whether or not disposing is true, and nulling the field makes a repeated
            // Dispose skip this block.
            if (timerReadAnalogues != null)
            {
                timerReadAnalogues.Stop();
                timerReadAnalogues.Dispose();
                timerReadAnalogues = null;
            }

            if (completionHandler != null)
            {
                // Detaching stops the comms worker's completion event from calling back into this
                // control after disposal.
                DeraggerCommsManagerBGW.RunWorkerCompleted -= this.completionHandler;
                completionHandler = null;
            }

            base.Dispose(disposing);
        }
        private void tabPageAnaIP01_Enter(object sender, EventArgs e)
        {
            // One shared checkbox and label serve both tabs; adding them here moves them out of
            // the other tab's layout, because a control has only one parent.
            tableLayoutPanelAna1Scaling.Controls.Add(checkBoxAnalogsEnable, 1, 0);
            tableLayoutPanelAna1Scaling.Controls.Add(labelAnalogsEnable, 0, 0);
        }
        private void tabPageAnaIP02_Enter(object sender, EventArgs e)
        {
            tableLayoutPanelAna2Scaling.Controls.Add(checkBoxAnalogsEnable, 1, 0);
            tableLayoutPanelAna2Scaling.Controls.Add(labelAnalogsEnable, 0, 0);
        }
        private void checkBoxAnalogsEnable_CheckedChanged(object sender, EventArgs e)
        {
            DeraggerSetting.AnalogueSetPointSettings.AnalogueAppUserEnable = this.checkBoxAnalogsEnable.Checked;
        }
        private void CommsCompletionHandler(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // Cancelled requests leave the page unchanged; a failed one only re-enables the tab
                // and restores the cursor.
                if (!(e.Cancelled == true))
                {
                    if (e.Error == null && e.Result is DeraggerCommsRequest)
                    {
                        DeraggerCommsRequest request = (DeraggerCommsRequest)e.Result;

                        if (request is ReadAnalogInputs)
                        {
                            LoadPolledValues();
                        }
                        else if (request is LoadDefaultsRequest)
                        {
                            LoadInitialValues(true);
                        }
                        else if (request is AnalogueInputSetPtsWriteRequest)
                        {
                            // A setpoint write needs no reload; the cursor is restored once the
                            // write completes.
                            Cursor = Cursors.Default;
                        }
                        else if (request is ReadAnalogSetpointConfig)
                        {
                            // Session data is refreshed from the device first, so
                            // LoadInitialValues(false) fills the page with those values before the
                            // tab is enabled again.
                            DeraggerSetting.AnalogueSetPointSettings.LoadSessionDataFromDeragger();
                            DeraggerSetting.ScalingSettings.AnalogueInput01.LoadSessionDataFromDeragger();
                            DeraggerSetting.ScalingSettings.AnalogueInput02.LoadSessionDataFromDeragger();
                            LoadInitialValues(false);
                            tabAnalogues.Enabled = true;
                            Cursor = Cursors.Default;
                        }
                        else if (request is RefreshScreenRequest)
                        {
                            // If the connection state differs from when this page loaded, the page
                            // is swapped for Applications. Clearing the panel removes this
                            // control, and its ParentChanged handler then disposes it.
                            if (IsConnectedOnLoad != SessionData.IsConnectedToDeragger())
                            {
                                _panel.Controls.Clear();
                                Applications appPage = new Applications(_panel);
                                SessionData.CurrentControl = appPage;
                                _panel.Controls.Add(appPage);
                            }
                            else
                            {
                                this.LoadInitialValues(false);
                            }
                        }
                    }
                    else
                    {
                        tabAnalogues.Enabled = true;
                        Cursor = Cursors.Default;
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        private void timerReadAnalogues_Tick(object sender, EventArgs e)
        {
            // The exact type check means polls are queued only while this page is the current
            // control; the tick does nothing while another page is shown or the device is
            // disconnected.
            if (SessionData.CurrentControl.GetType() == typeof(Analogues) && IsConnectedToDeragger())
            {
                SessionData.AddCommsRequest(new ReadAnalogInputs(), false, (int)DeraggerCommsRequest.QueuePriority.Normal);
            }
        }
    }
}
