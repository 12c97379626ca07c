/*
 * A user control that shows and edits temperature trip and alarm setpoints, the debounce value and
 * the measured temperature. All of these live in
 * SessionData.DeraggerSetting.TemperatureMonitorSettings. Construction subscribes to the shared
 * comms background worker, may queue a settings read, fills the boxes and starts a polling timer.
 * The timer queues measured-temperature reads, and CommsCompletionHandler routes each finished
 * request back into the boxes by its type. Edits pass through CheckRange and are written straight
 * into the session settings. Removal from the parent disposes the control, which stops the timer
 * and unsubscribes from the worker.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using DeraggerSoftware.Classes;

namespace DeraggerSoftware
{
    public partial class TemperatureMonitoring : UserControl
    {
        #region Private Member Variabes

        /// <summary>
        /// Created by CreateTimer and stopped and released in Dispose.
        /// </summary>
        private System.Windows.Forms.Timer timerReadtemperature;

        private Panel _panel;

        /// <summary>
        /// Kept so Dispose can remove this exact delegate from the shared worker; null afterwards
        /// marks it as already removed.
        /// </summary>
        private RunWorkerCompletedEventHandler completionHandler;
        
        #endregion

        ///////////////////////////////////////////////////////////////////////////////////

        public TemperatureMonitoring(Panel panel)
        {
            InitializeComponent();
			
			// Subscribes before the read below is queued, so that request's completion reaches
			// this control.
			completionHandler = new RunWorkerCompletedEventHandler(CommsCompletionHandler);
            SessionData.DeraggerCommsManagerBGW.RunWorkerCompleted += completionHandler;

            //  read all from Deragger, if required
            if (SessionData.IsConnectedToDeragger() && SessionData.AutoReadEnabled)
            {
				// The group box stays disabled with a wait cursor until ReadTemperatureSettings
				// completes, or a run fails or is cancelled; CommsCompletionHandler re-enables it.
				Cursor = Cursors.WaitCursor;
                groupBoxTempAlarm.Enabled = false;
                DeraggerCommsRequest req = new ReadTemperatureSettings();
                // The automatic read is made without a no-connection message box.
                req.ShowNoConnectionMsgBox = false;
                SessionData.AddCommsRequest(req, false, 1);
            }

            LoadHelpTexts();
            // Shows the session copy at once; when ReadTemperatureSettings completes, the handler
            // reloads these boxes from device data.
            LoadInitialValues(false);

            _panel = panel;

            // Shows the last polled temperature, if a read-all has already filled the register
            // collection.
            LoadPolledValues();

            CreateTimer();
        }

        /////////////////////////////////////////////////////////////////////////////////

        private void CreateTimer()
        {
            try
            {
                // A Windows Forms timer raises Tick on the UI thread, so the tick handler can read
                // session state and queue requests without marshalling.
                timerReadtemperature = new System.Windows.Forms.Timer();
                //  millis
                timerReadtemperature.Interval = 100;
                //  attach method to fire on trigger
                timerReadtemperature.Tick += new EventHandler(timerReadTemperature_Tick);
                //  enable the timer
                timerReadtemperature.Enabled = true;
            }
            catch (Exception)
            { }
        }

        /////////////////////////////////////////////////////////////////////////////////
        private void LoadHelpTexts()
        {
            try
            {
                // If one help text throws, the tooltips after it are skipped and the exception is
                // swallowed.
                toolTipTemperatureMonitoring.SetToolTip(maskedTBTripHigh, SessionData.DeraggerSetting.TemperatureMonitorSettings.TemperatureTripHiSetPointHelp);
                toolTipTemperatureMonitoring.SetToolTip(maskedTBTripLow, SessionData.DeraggerSetting.TemperatureMonitorSettings.TemperatureTripLoSetPointHelp);
                toolTipTemperatureMonitoring.SetToolTip(maskedTBAlarmHigh, SessionData.DeraggerSetting.TemperatureMonitorSettings.TemperatureAlarmHiSetPointHelp);
                toolTipTemperatureMonitoring.SetToolTip(maskedTBAlarmLow, SessionData.DeraggerSetting.TemperatureMonitorSettings.TemperatureAlarmLoSetPointHelp);
                toolTipTemperatureMonitoring.SetToolTip(maskedTextTempDebounce, SessionData.DeraggerSetting.TemperatureMonitorSettings.TemperatureDebounceHelp);
            }
            catch (Exception)
            { }
        }

        /////////////////////////////////////////////////////////////////////////////////

        private void LoadInitialValues(bool bLoadDefaults)
        {
            short tempTripHiSetPoint = 0;
            short tempTripLoSetPoint = 0;
            short tempAlarmHiSetPoint = 0;
            short tempAlarmLoSetPoint = 0;
            int debounce = 0;

            // Defaults are narrowed to short by the casts; in either branch all five locals are
            // overwritten.
            if (bLoadDefaults)
            {
                tempTripHiSetPoint = (short)SessionData.DeraggerSetting.TemperatureMonitorSettings.TemperatureTripHiSetPointDefault;
                tempTripLoSetPoint = (short)SessionData.DeraggerSetting.TemperatureMonitorSettings.TemperatureTripLoSetPointDefault;
                tempAlarmHiSetPoint = (short)SessionData.DeraggerSetting.TemperatureMonitorSettings.TemperatureAlarmHiSetPointDefault;
                tempAlarmLoSetPoint = (short)SessionData.DeraggerSetting.TemperatureMonitorSettings.TemperatureAlarmLoSetPointDefault;
                debounce = SessionData.DeraggerSetting.TemperatureMonitorSettings.TemperatureDebounceDefault;
            }
            else
            {
                tempTripHiSetPoint = SessionData.DeraggerSetting.TemperatureMonitorSettings.TemperatureTripHiSetPoint;
                tempTripLoSetPoint = SessionData.DeraggerSetting.TemperatureMonitorSettings.TemperatureTripLoSetPoint;
                tempAlarmHiSetPoint = SessionData.DeraggerSetting.TemperatureMonitorSettings.TemperatureAlarmHiSetPoint;
                tempAlarmLoSetPoint = SessionData.DeraggerSetting.TemperatureMonitorSettings.TemperatureAlarmLoSetPoint;
                debounce = SessionData.DeraggerSetting.TemperatureMonitorSettings.Debounce;
            }
            
            // Each value is shown in its plain decimal form, so -5 becomes "-5".
            maskedTBTripHigh.Text = tempTripHiSetPoint.ToString();
            maskedTBTripLow.Text = tempTripLoSetPoint.ToString();
            maskedTBAlarmHigh.Text = tempAlarmHiSetPoint.ToString();
            maskedTBAlarmLow.Text = tempAlarmLoSetPoint.ToString();

            maskedTextTempDebounce.Text = debounce.ToString();
        }

        /////////////////////////////////////////////////////////////////////////////////

        private void LoadPolledValues()
        {
            //  polled from Deragger
            if (SessionData.RegisterReadAllCollection.Count > 0)
            {
                ushort nRegAddress = 33;
                short temperature;
                // The short cast shows the register as a signed temperature; for example, 65531
                // would read as -5.
                temperature =(short) SessionData.GetRegisterValue(nRegAddress);
                maskedTBMeasuredTemperature.Text = temperature.ToString();
            }
        }

        #region Event Handlers

        private void maskedTBTripHigh_TextChanged(object sender, EventArgs e)
        {
            // A lone "-" is the half-typed start of a negative number; parsing it would throw
            // FormatException and clear the box, so it is skipped.
            if (maskedTBTripHigh.Text == "-")
            {
                return;
            }

            // On unparsable or out-of-range text CheckRange returns -1, and that is the value
            // stored in the setting.
            SessionData.DeraggerSetting.TemperatureMonitorSettings.TemperatureTripHiSetPoint = (short)CheckRange(maskedTBTripHigh, 
                                    SessionData.DeraggerSetting.TemperatureMonitorSettings.TemperatureTripHiSetPointRangeLo, 
                                    SessionData.DeraggerSetting.TemperatureMonitorSettings.TemperatureTripHiSetPointRangeHi, 
                                    typeof(short));
        }

        ///////////////////////////////////////////////////////////

        private void maskedTBTripLow_TextChanged(object sender, EventArgs e)
        {
            if (maskedTBTripLow.Text == "-")
            {
                return;
            }

            SessionData.DeraggerSetting.TemperatureMonitorSettings.TemperatureTripLoSetPoint = (short)CheckRange(maskedTBTripLow,
                                    SessionData.DeraggerSetting.TemperatureMonitorSettings.TemperatureTripLoSetPointRangeLo,
                                    SessionData.DeraggerSetting.TemperatureMonitorSettings.TemperatureTripLoSetPointRangeHi,
                                    typeof(short));
        }

        /////////////////////////////////////////////////////////////////////////////////

        private void maskedTextTempDebounce_TextChanged(object sender, EventArgs e)
        {
            // Debounce has no "-" guard, so a lone minus sign fails int.Parse and empties the box.
            SessionData.DeraggerSetting.TemperatureMonitorSettings.Debounce = (int)CheckRange(maskedTextTempDebounce,
                                    SessionData.DeraggerSetting.TemperatureMonitorSettings.DebounceRangeLo,
                                    SessionData.DeraggerSetting.TemperatureMonitorSettings.DebounceRangeHi,
                                    typeof(int));
        }

        /////////////////////////////////////////////////////////////////////////////////

        private void maskedTBAlarmHigh_TextChanged(object sender, EventArgs e)
        {
            if (maskedTBAlarmHigh.Text == "-")
            {
                return;
            }

            SessionData.DeraggerSetting.TemperatureMonitorSettings.TemperatureAlarmHiSetPoint = (short)CheckRange(maskedTBAlarmHigh,
                                    SessionData.DeraggerSetting.TemperatureMonitorSettings.TemperatureAlarmHiSetPointRangeLo,
                                    SessionData.DeraggerSetting.TemperatureMonitorSettings.TemperatureAlarmHiSetPointRangeHi,
                                    typeof(short));
        }

        ///////////////////////////////////////////////////////////
        private void maskedTBAlarmLow_TextChanged(object sender, EventArgs e)
        {
            if (maskedTBAlarmLow.Text == "-")
            {
                return;
            }

            SessionData.DeraggerSetting.TemperatureMonitorSettings.TemperatureAlarmLoSetPoint = (short)CheckRange(maskedTBAlarmLow,
                                    SessionData.DeraggerSetting.TemperatureMonitorSettings.TemperatureAlarmLoSetPointRangeLo,
                                    SessionData.DeraggerSetting.TemperatureMonitorSettings.TemperatureAlarmLoSetPointRangeHi,
                                    typeof(short));
        }

        /////////////////////////////////////////////////////////////////////////////////

        private object CheckRange(MaskedTextBox mtb, int loRange, int hiRange, Type type)
        {
            // Failure value returned when parsing or the range check fails.
            object val = -1;

            if (type == typeof(decimal))
            {
                val = new decimal(-1);
            }
            else
            {
                // The failure value is boxed as the same type the caller unboxes to, because
                // unboxing a boxed int as short throws InvalidCastException.
                val = type == typeof(Int16) ? (object)(short)-1 : -1;
            }

            try
            {
                //  make sure type we want to use is in range...
                //  check for exceptions here rather than in ValueOfMaskedTextbox() because
                //  otherwise this would create false exceptions etc. while user
                //  constructs new value. E.g., could have max range of 0-30 and user wants to enter 
                //  15. Intermediate value 1 would cause error.
                object checkVal = 0;
                if (type == typeof(decimal))
                {
                    checkVal = decimal.Parse(mtb.Text);
                    // Both limits are inclusive.
                    if ((decimal)checkVal < loRange || (decimal)checkVal > hiRange)
                    {
                        throw new Exception("Value out of range");
                    }

                    val = (decimal)checkVal;
                }
                else if (type == typeof(UInt32))
                {
                    checkVal = UInt32.Parse(mtb.Text);
                    if ((UInt32)checkVal < loRange || (UInt32)checkVal > hiRange)
                    {
                        throw new Exception("Value out of range");
                    }

                    val = (UInt32)checkVal;
                }
                else if (type == typeof(Int16))
                {
                    checkVal = Int16.Parse(mtb.Text);
                    // Limits are narrowed to short before comparing. For example, with a range of
                    // -40..150 and the text "200", 200 > 150 throws, and -1 is returned.
                    if ((Int16)checkVal < (Int16)loRange || (Int16)checkVal > (Int16)hiRange)
                    {
                        throw new Exception("Value out of range");
                    }

                    val = (Int16)checkVal;
                }
                else
                {
                    checkVal = int.Parse(mtb.Text);
                    if ((int)checkVal < loRange || (int)checkVal > hiRange)
                    {
                        throw new Exception("Value out of range");
                    }

                    val = (int)checkVal;
                }

                // An empty message removes the error icon from the box.
                errorProviderTemperatureMonitoring.SetError(mtb, "");
            }
            catch (Exception ex)
            {
                // Only unparsable text clears the box. Out-of-range text, including an
                // OverflowException from Int16.Parse, stays visible with the error.
                if (ex is FormatException)
                {
                    mtb.Text = string.Empty;
                }
                // The message is shown as the error provider's tooltip beside the box.
                string messageBoxCaption = "Value must be in range " + loRange.ToString() + ".." + hiRange.ToString();
                errorProviderTemperatureMonitoring.SetError(mtb, messageBoxCaption); 
            }

            // Returns either the parsed value or -1, boxed in the requested type.
            return val;
        }

        /////////////////////////////////////////////////////////////////////////////////

        private void TemperatureMonitoring_ParentChanged(object sender, EventArgs e)
        {
            //  job was finished
            if (Parent == null)
            {
                this.Dispose();
            }
        }

        //////////////////////////////////////////////////////////////////////////////

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Stopping first means no later tick can queue requests on behalf of a disposed
            // control.
            if (timerReadtemperature != null)
            {
                timerReadtemperature.Stop();
                timerReadtemperature.Dispose();
                timerReadtemperature = null;
            }

            if (completionHandler != null)
            {
                // The shared worker outlives this control; without unsubscribing it would keep
                // calling into disposed controls. The null check makes a second Dispose harmless.
                SessionData.DeraggerCommsManagerBGW.RunWorkerCompleted -= completionHandler;
                completionHandler = null;
            }

            base.Dispose(disposing);
        }

        /////////////////////////////////////////////////////////////////////////////////

        private void CommsCompletionHandler(object sender, RunWorkerCompletedEventArgs e)
        {
            // Raised for every request the shared worker finishes, including ones other screens
            // queued, so each case is picked by request type and exceptions are swallowed.
            try
            {
                // Cancelled or failed requests only restore the cursor and the settings group.
                if (e.Cancelled == true || e.Error != null || !(e.Result is DeraggerCommsRequest))
                {
                    Cursor = Cursors.Default;
                    groupBoxTempAlarm.Enabled = true;
                }
                else
                {
                    DeraggerCommsRequest req = (DeraggerCommsRequest)e.Result;
                    // This test stands outside the else-if chain below, so a settings read also
                    // falls through to those checks.
                    if (req is ReadTemperatureSettings)
                    {
                        // Device values are copied into the session settings first, so the reload
                        // shows them.
                        SessionData.DeraggerSetting.TemperatureMonitorSettings.LoadSessionDataFromDeragger();
                        LoadInitialValues(false);
                        Cursor = Cursors.Default;
                        groupBoxTempAlarm.Enabled = true;
                    }
                    if (req is WriteTemperatureMonitoringSetpoints)
                    {
                        // Restores the cursor after a setpoint write.
                        Cursor = Cursors.Default;
                    }
                    else if (req is RefreshScreenRequest)
                    {
                        // Redraws the boxes from the current session settings.
                        LoadInitialValues(false);
                    }
                    else if (req is LoadDefaultsRequest)
                    {
                        // Fills the boxes from the stored defaults.
                        LoadInitialValues(true);
                    }
                    else if (req is ReadMeasuredTemperature)
                    {
                        // Shows the newly polled measured temperature.
                        LoadPolledValues();
                    }
                }
            }
            catch (Exception)
            { }
        }

        /////////////////////////////////////////////////////////////////////////////////
        private void timerReadTemperature_Tick(object sender, EventArgs e)
        {
            // Compares the current control's type, not the instance; a disconnected device queues
            // nothing.
            if (SessionData.CurrentControl.GetType() == typeof(TemperatureMonitoring) &&
                SessionData.IsConnectedToDeragger())
            {
                DeraggerCommsRequest req= new ReadMeasuredTemperature();
                // Its result comes back through CommsCompletionHandler, which calls
                // LoadPolledValues.
                SessionData.AddCommsRequest(req, false, 2);
            }
        }
        
        #endregion
    }
}
