/*
 * Runs the anti-ragging page's timing tests and switches its separate-timing layouts. Each test
 * starts in a button click handler that uses the button's text as its state. The handler checks
 * the connection, idle workers and motor state, detaches the auto text boxes' TextChanged handlers
 * and starts a BackgroundWorker; a second click cancels that worker. The DoWork loops time the run
 * with a Stopwatch and report elapsed time about every 50 ms to ProgressChanged, which writes it
 * into a text box; a user stop passes the final time to RunWorkerCompleted. The stop-time test
 * chains two workers: a forward run counting down from the start-up delay, then a spin-down wait
 * timed until the next click.
 */
using PrinoZa.FileUtils;
using DeraggerSoftware.Classes;
using DeraggerSoftware.Utilities;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using static PrinoZa.FileUtils.LocalAppFiles;

namespace DeraggerSoftware
{
    public partial class AntiRagging : UserControl
    {
        /// <summary>
        /// Worker for the reverse timing test. It sets up the test, locks the main page buttons and
        /// starts the motor, then loops until the user's stop click sets CancellationPending.
        /// </summary>
        private void ConfigureReverseTimingBGW_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            // This is the WorkerArgs the click handler passed to RunWorkerAsync. The same instance
            // is reported on every tick and returned as the result, so its CurrentTimer always
            // holds the latest elapsed time.
            WorkerArgs args = e.Argument as WorkerArgs;
            try
            {
                Stopwatch s = new Stopwatch();

                SetUpReverseTest();
                MainPageButtonEnable(false);
                RunMotorForward();

                // A stop that arrives before the timing loop starts puts back the saved settings
                // and main buttons and ends the run as Cancelled, so RunWorkerCompleted skips
                // the result.
                if (worker.CancellationPending)
                {
                    StopMotor();
                    RestorePreTestSettings();
                    MainPageButtonEnable(true);
                    e.Cancel = true; 
                }
                else
                {
                    // The Stopwatch starts only after the setup and motor start calls return, so
                    // their duration is not part of the measured time.
                    s.Start();
                    while (true)
                    {
                        if (worker.CancellationPending)
                        {
                            s.Stop();
                            StopMotor();                            
                            // A stop click is how this test normally ends, so the time goes into
                            // e.Result and e.Cancel stays false. Marking the run cancelled would
                            // make RunWorkerCompleted see an aborted run with no time.
                            args.CurrentTimer = s.Elapsed;                                                        
                            e.Result = args;
                            e.Cancel = false;
                            RestorePreTestSettings();
                            MainPageButtonEnable(true);
                            break;
                        }
                        // Progress is reported before the sleep here, so the first tick shows a
                        // time near zero; the forward and stop loops sleep first.
                        args.CurrentTimer = s.Elapsed;                                                
                        // Only the user state carries data; the percentage is always 0.
                        // ReportProgress runs the ProgressChanged handler on the UI thread, where
                        // the text boxes can be written.
                        ConfigureReverseTimingBGW.ReportProgress(0, args);
                        Thread.Sleep(50);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Shows the running forward time. Example: 65.43 s elapsed gives "01:05.43". The mm
        /// specifier is only the minutes part of the TimeSpan, so hours are dropped: 1 h 2 min 5 s
        /// shows "02:05.00".
        /// </summary>
        private void ConfigureForwardTimingBGW_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                // The worker reports the same WorkerArgs on every tick, so this reads the latest
                // time. Any exception, such as a null user state, is swallowed, so a bad tick only
                // skips one update.
                WorkerArgs args = e.UserState as WorkerArgs;
                maskedTBAutoForwardTime.Text = args.CurrentTimer.ToString(@"mm\:ss\.ff");
            }
            catch (Exception)
            {
            }
        }

        private void ConfigureForwardTimingBGW_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // The button text goes back to the run label first, so the next click starts a new
                // test instead of cancelling one.
                buttonForwardTimeRun.Text = RUN_FORWARD_TXT;
                // Reattaches the handlers the start click detached. This runs on cancelled and
                // completed runs alike, so each start is matched by one reattach.
                EnableTextChangedEventHandlers();
                if (!e.Cancelled)
                {
                    WorkerArgs args = e.Result as WorkerArgs;
                    double d = args.CurrentTimer.TotalSeconds;
                    // The final time is written after the handlers are back. It therefore reaches
                    // the forward-time TextChanged handler, which the live ticks did not. Rounded
                    // up to whole seconds: 12.3 s gives "13", and exactly 12.0 s gives "12".
                    maskedTBAutoForwardTime.Text = Math.Ceiling(d).ToString();
                    maskedTBForwardTime.Text = maskedTBAutoForwardTime.Text;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Worker for the forward timing test. It follows the same steps as the reverse worker, but
        /// disables the main buttons before the test setup.
        /// </summary>
        private void ConfigureForwardTimingBGW_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            WorkerArgs args = e.Argument as WorkerArgs;

            try
            {
                MainPageButtonEnable(false);
                SetUpForwardTest();
                RunMotorForward();

                if (worker.CancellationPending)
                {
                    StopMotor();
                    RestorePreTestSettings();
                    MainPageButtonEnable(true);
                    e.Cancel = true;
                }
                else
                { 
                    Stopwatch s = new Stopwatch();
                    s.Start();

                    while (true)
                    {
                        if (worker.CancellationPending)
                        {
                            s.Stop();
                            StopMotor();
                            args.CurrentTimer = s.Elapsed;
                            e.Result = args;
                            e.Cancel = false;
                            RestorePreTestSettings();
                            MainPageButtonEnable(true);
                            break;
                        }
                        // The sleep comes before the read, so each report is at least 50 ms after
                        // the previous pass. Time spent in the loop itself is still counted by the
                        // Stopwatch.
                        Thread.Sleep(50);                        
                        args.CurrentTimer = s.Elapsed;
                        ConfigureForwardTimingBGW.ReportProgress(0, args);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Counts down from the start-up delay during the forward part of the stop-time test.
        /// ExtraArg holds the delay in whole seconds, set by the stop-time click. Example: delay 10
        /// and elapsed 3.25 s give "00:06.75". Past 10 s the negative remainder is clamped to zero.
        /// </summary>
        private void ConfigureStopTimingBGW_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                WorkerArgs args = e.UserState as WorkerArgs;
                TimeSpan ts = new TimeSpan(0, 0, (int)args.ExtraArg);
                ts = ts.Subtract(args.CurrentTimer);
                if (ts.TotalSeconds < 0)
                {
                    ts = new TimeSpan(0, 0, 0);
                }

                maskedTBAutoStoppingTime.Text = ts.ToString(@"mm\:ss\.ff");
                // Once elapsed time reaches the delay, the box shows "0" and the button turns
                // green. This block runs again on every later tick until the user stops the motor.
                if (args.CurrentTimer.TotalSeconds >= (int)args.ExtraArg) // finish the timer
                {
                    maskedTBAutoStoppingTime.Text = "0";
                    buttonStopTimeStart.BackColor = Color.Green;
                    buttonStopTimeStart.Enabled = true;
                }
            }
            catch (Exception)
            {                
            }
        }

        /// <summary>
        /// Ends the forward part of the stop-time test and, on a normal stop, starts the spin-down
        /// worker. On this path the text box handlers stay detached until the spin-down completes.
        /// </summary>
        private void ConfigureStopTimingBGW_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // The run label is set before the branch. On the spin-down path it is overwritten
                // with SPINDOWN_TXT, so the next click goes to the branch that cancels
                // WaitForSpinDownBGW.
                buttonStopTimeStart.Text = RUN_FORWARD_TXT;
                if (!e.Cancelled)
                {
                    WorkerArgs args = e.Result as WorkerArgs;
                    double d = args.CurrentTimer.TotalSeconds;
                    maskedTBAutoStoppingTime.Text = "0";
                    // The worker that just completed no longer reports IsBusy here, so this check
                    // is true only if another worker is running.
                    if (AreAnyThreadsBusy())
                    {
                        return; // let the spin down stop button click decide the fate.
                    }
                    buttonStopTimeStart.BackColor = SystemColors.Control;
                    buttonStopTimeStart.Font = new Font("Microsoft Sans Serif", 6.6f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0))); // this button shows the spin down time too little space to fit the text at 9 font.
                    buttonStopTimeStart.Text = SPINDOWN_TXT;
                    // The same args go to the spin-down worker. Its CurrentTimer is overwritten
                    // from a new Stopwatch, so the spin-down is timed from this point and not
                    // added to the forward time.
                    WaitForSpinDownBGW.RunWorkerAsync(args);
                }
                else
                {
                    // No spin-down follows a stop before timing starts, so the handlers the click
                    // detached are reattached here.
                    EnableTextChangedEventHandlers();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Runs the motor forward until the user stops it. Unlike the other tests, a user stop here
        /// does not restore settings or re-enable the main buttons. WaitForSpinDownBGW does that
        /// when the chain ends; a stop before timing starts ends the chain, so it does that here.
        /// </summary>
        private void ConfigureStopTimingBGW_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            WorkerArgs args = e.Argument as WorkerArgs;
            try
            {
                MainPageButtonEnable(false);
                SetUpForwardTest();
                RunMotorForward();

                if (worker.CancellationPending)
                {
                    StopMotor();
                    RestorePreTestSettings();
                    MainPageButtonEnable(true);
                    e.Cancel = true;
                }
                else
                {
                    Stopwatch s = new Stopwatch();
                    s.Start();

                    while (true)
                    {
                        if (worker.CancellationPending)
                        {
                            s.Stop();
                            // The motor stops here, but the settings and main buttons stay as the
                            // test left them. The spin-down worker restores them when it ends.
                            StopMotor();

                            args.CurrentTimer = s.Elapsed;
                            e.Result = args;
                            e.Cancel = false;
                            break;
                        }
                        Thread.Sleep(50);
                        
                        args.CurrentTimer = s.Elapsed;
                        ConfigureStopTimingBGW.ReportProgress(0, args);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Shows the time since the spin-down worker started. The button turns green once the
        /// average current is 0.1 or less; for example, a raw register value of 1 gives 0.1. The
        /// colour is not reset here if the current rises again. The completion handler resets it.
        /// </summary>
        private void WaitForSpinDownBGW_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                WorkerArgs args = e.UserState as WorkerArgs;
                maskedTBAutoStoppingTime.Text = args.CurrentTimer.ToString(@"mm\:ss\.ff");
                if (GetAverageCurrent() <= 0.1)
                {
                    buttonStopTimeStart.BackColor = Color.Green;
                }
            }
            catch (Exception)
            {              
            }
        }

        /// <summary>
        /// Ends the stop-time chain. It restores the 9.75-point button font replaced before the
        /// spin-down, reattaches the handlers detached by the start click and puts back the run
        /// label.
        /// </summary>
        private void WaitForSpinDownBGW_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                buttonStopTimeStart.BackColor = SystemColors.Control; // reset colour
                buttonStopTimeStart.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                EnableTextChangedEventHandlers();
                buttonStopTimeStart.Text = RUN_FORWARD_TXT;
                if (!e.Cancelled)
                {
                    WorkerArgs args = e.Result as WorkerArgs;
                    double d = args.CurrentTimer.TotalSeconds;
                    // Written after the handlers are reattached, so the stopping-time handler
                    // receives the value. Rounded up: 7.2 s gives "8".
                    maskedTBAutoStoppingTime.Text = Math.Ceiling(d).ToString();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Sends no motor commands; it only times the spin-down. It ends when the user clicks the
        /// button while it shows SPINDOWN_TXT. It then restores the settings and main buttons that
        /// the stop-timing worker left in their test state.
        /// </summary>
        private void WaitForSpinDownBGW_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            WorkerArgs args = e.Argument as WorkerArgs;
            try
            {
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                }
                else
                {
                    Stopwatch s = new Stopwatch();
                    s.Start();

                    while (true)
                    {
                        if (worker.CancellationPending)
                        {
                            // As in the other tests, a user stop counts as a completed run, so the
                            // completion handler receives the elapsed time.
                            s.Stop();                            
                            args.CurrentTimer = s.Elapsed;
                            e.Result = args;
                            e.Cancel = false;
                            RestorePreTestSettings();
                            MainPageButtonEnable(true);
                            break;
                        }
                        Thread.Sleep(50);
                        args.CurrentTimer = s.Elapsed;
                        WaitForSpinDownBGW.ReportProgress(0, args);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Detaches the four auto-box handlers, so the code's own writes do not run them: the "0"
        /// at start and every timer tick. Removing a delegate that is not attached does nothing, so
        /// calling this twice has no further effect.
        /// </summary>
        private void DisableTextChangedEventHandlers()
        {
            try
            {
                maskedTBAutoAntiRaggingStartDelay.TextChanged -= new EventHandler(maskedTextBoxAntiRaggingStartDelay_TextChanged);
                maskedTBAutoReverseTime.TextChanged -= new EventHandler(maskedTBReverseTime_TextChanged);
                maskedTBAutoForwardTime.TextChanged -= new EventHandler(maskedTBForwardTime_TextChanged);
                maskedTBAutoStoppingTime.TextChanged -= new EventHandler(maskedTBStoppingTime_TextChanged);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Attaches the same four handlers. += does not check for duplicates, so each call must
        /// follow a Disable, or a handler would run twice per text change.
        /// </summary>
        private void EnableTextChangedEventHandlers()
        {
            try
            {
                maskedTBAutoAntiRaggingStartDelay.TextChanged += new EventHandler(maskedTextBoxAntiRaggingStartDelay_TextChanged);
                maskedTBAutoReverseTime.TextChanged += new EventHandler(maskedTBReverseTime_TextChanged);
                maskedTBAutoForwardTime.TextChanged += new EventHandler(maskedTBForwardTime_TextChanged);
                maskedTBAutoStoppingTime.TextChanged += new EventHandler(maskedTBStoppingTime_TextChanged);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Reads the average current as a register value divided by ten; for example, a raw 35
        /// gives 3.5. A failed read or conversion returns 0, which callers treat as no current.
        /// </summary>
        private double GetAverageCurrent()
        {
            double d = 0;
            try
            {
                d = Convert.ToDouble(SessionData.GetRegisterValue(21)) / 10;
            }
            catch (Exception)
            {
            }
            return d;
        }

        /// <summary>
        /// Returns true if any check finds activity. Each hit overwrites runningTxt, so the message
        /// comes from the last check that hit, and the current check is last. Example: raw current
        /// 12 gives "Motor current 1.2A detected !". If a read throws, the result reflects only the
        /// checks made before it.
        /// </summary>
        public bool IsMotorRunning(out string runningTxt)
        {
            bool b = false;
            runningTxt = string.Empty;
            try
            {
                if (SessionData.GetRegisterValue(3) != 0) // is motor running?
                {
                    b = true;
                    runningTxt = @"Motor is running !";
                }
                if (SessionData.GetRegisterValue(4) != 0) // is motor in a clean cycle
                {
                    b = true;
                    runningTxt = @"Motor is in a clean cycle !";
                }
                if (SessionData.GetRegisterValue(5) != 0) // is motor tripped
                {
                    b = true;
                    runningTxt = @"Motor is tripped !";
                }
                if (SessionData.GetRegisterValue(8) != 0) // wet well clean
                {
                    b = true;
                    runningTxt = @"Wet well clean in progress !";
                }
                if (SessionData.GetRegisterValue(9) != 0) // dry well pause
                {
                    b = true;
                    runningTxt = @"Dry well pause app is activated !";
                }
                if (SessionData.GetRegisterValue(10) != 0) // odour control
                {
                    b = true;
                    runningTxt = @"Odour control app is activated !";
                }
                if (SessionData.GetRegisterValue(11) != 0) // volume control
                {
                    b = true;
                    runningTxt = @"Volume control app is activated !";
                }
                if (GetAverageCurrent() > 0.1) // to account for spin down timer test being cancelled before its completed
                {
                    b = true;
                    runningTxt = @"Motor current " + String.Format("{0:0.0}A", GetAverageCurrent()) + @" detected !";
                }
            }
            catch (Exception)
            {
            }
            return b;
        }

        /// <summary>
        /// Covers all five timing workers. Each start click returns without a message while any of
        /// them is busy, so only one test runs at a time. An exception returns false.
        /// </summary>
        private bool AreAnyThreadsBusy()
        {
            bool b = false;
            try
            {
                if (ConfigureStartupTimingBGW.IsBusy || ConfigureForwardTimingBGW.IsBusy || ConfigureStopTimingBGW.IsBusy || WaitForSpinDownBGW.IsBusy
                    || ConfigureReverseTimingBGW.IsBusy)
                {
                    b = true;
                }
            }
            catch (Exception)
            {
            }
            return b;
        }

        /// <summary>
        /// Starts or stops the start-up delay test, chosen by the button text. A missing connection
        /// or a busy worker returns with no message. A running motor shows a message with the
        /// reason from IsMotorRunning.
        /// </summary>
        private void buttonStartUpDelayRun_Click(object sender, EventArgs e)
        {
            try
            {
                if (buttonStartUpDelayRun.Text == RUN_FORWARD_TXT) // if start required, set up and go through checks
                {
                    string s = string.Empty;
                    if (!SessionData.IsConnectedToDeragger())
                    {
                        return;
                    }
                    if (AreAnyThreadsBusy())
                    {
                        return;
                    }
                    if (IsMotorRunning(out s))
                    {
                        DeraggerMsgBox.Show(SessionData.MainForm, "Cannot perform test as the pump appears to be running or spinning down." + Environment.NewLine + s, @"Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    // The handlers are detached before the box is reset to "0", so that reset does
                    // not reach the start-delay handler.
                    DisableTextChangedEventHandlers();
                    maskedTBAutoAntiRaggingStartDelay.Text = "0";
                    WorkerArgs args = new WorkerArgs();
                    // The stop label is set before the worker starts, so the next click takes the
                    // cancel branch.
                    buttonStartUpDelayRun.Text = STOP_MOTOR_TXT;
                    ConfigureStartupTimingBGW.RunWorkerAsync(args);
                }
                else if (buttonStartUpDelayRun.Text == STOP_MOTOR_TXT) // if stop required, stop bgw early
                {
                    // CancelAsync only sets CancellationPending. The worker's own loop has to see
                    // the flag and stop the motor.
                    ConfigureStartupTimingBGW.CancelAsync();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Starts or stops the reverse timing test. The run state is keyed on RUN_REVERSE_TXT
        /// rather than the forward label the other buttons use.
        /// </summary>
        private void buttonReverseTimeRun_Click(object sender, EventArgs e)
        {
            try
            {
                if (buttonReverseTimeRun.Text == RUN_REVERSE_TXT) // if start required, set up and go through checks
                {
                    if (!SessionData.IsConnectedToDeragger())
                    {
                        return;
                    }
                    if (AreAnyThreadsBusy())
                    {
                        return;
                    }

                    string runningTxt = string.Empty;
                    if (IsMotorRunning(out runningTxt))
                    {
                        DeraggerMsgBox.Show(SessionData.MainForm, "Cannot perform test as the pump appears to be running or spinning down." + Environment.NewLine + runningTxt, @"Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    DisableTextChangedEventHandlers();
                    WorkerArgs args = new WorkerArgs();
                    buttonReverseTimeRun.Text = STOP_MOTOR_TXT;
                    // The handlers were detached just before, so this reset does not run the
                    // reverse-time handler.
                    maskedTBAutoReverseTime.Text = "0";                    
                    ConfigureReverseTimingBGW.RunWorkerAsync(args);
                }
                else if (buttonReverseTimeRun.Text == STOP_MOTOR_TXT) // if stop required, stop bgw early
                {
                    ConfigureReverseTimingBGW.CancelAsync();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Starts or stops the forward timing test, with the same check order as the other start
        /// clicks: connection, busy workers, motor state.
        /// </summary>
        private void buttonForwardTimeRun_Click(object sender, EventArgs e)
        {
            try
            {
                if (buttonForwardTimeRun.Text == RUN_FORWARD_TXT) // if start required, set up and go through checks
                {
                    string s = string.Empty;
                    if (!SessionData.IsConnectedToDeragger())
                    {
                        return;
                    }
                    if (AreAnyThreadsBusy())
                    {
                        return;
                    }
                    if (IsMotorRunning(out s))
                    {
                        DeraggerMsgBox.Show(SessionData.MainForm, "Cannot perform test as the pump appears to be running or spinning down." + Environment.NewLine + s, @"Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    DisableTextChangedEventHandlers();
                    maskedTBAutoForwardTime.Text = "0";
                    WorkerArgs args = new WorkerArgs();
                    buttonForwardTimeRun.Text = STOP_MOTOR_TXT;                    
                    ConfigureForwardTimingBGW.RunWorkerAsync(args);
                }
                else if (buttonForwardTimeRun.Text == STOP_MOTOR_TXT) // if stop required, stop bgw early
                {
                    // The forward worker sees the flag within about one 50 ms pass. It then stops
                    // the motor, stores the time and restores the settings.
                    ConfigureForwardTimingBGW.CancelAsync();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Controls the stop-time test through three button labels. The run label starts the
        /// forward worker with the start-up delay. The stop label cancels it, which leads to the
        /// spin-down worker. SPINDOWN_TXT cancels the spin-down worker.
        /// </summary>
        private void buttonStopTimeStart_Click(object sender, EventArgs e)
        {
            try
            {                
                if (buttonStopTimeStart.Text == RUN_FORWARD_TXT) // if start required, set up and go through checks
                {
                    if (!SessionData.IsConnectedToDeragger())
                    {
                        return;
                    }
                    if (AreAnyThreadsBusy())
                    {
                        return;
                    }
                    string s = string.Empty;
                    if (IsMotorRunning(out s))
                    {
                        DeraggerMsgBox.Show(SessionData.MainForm, "Cannot perform test as the pump appears to be running or spinning down." + Environment.NewLine + s, @"Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    DisableTextChangedEventHandlers();
                    WorkerArgs wa = new WorkerArgs();
                    int initialDelayTime = 0;
                    // The countdown length comes from the auto start-delay box; for example, "10"
                    // gives a 10 s countdown. TryParse fails on empty or non-numeric text. No
                    // worker then starts, so the handlers are reattached here.
                    if (int.TryParse(maskedTBAutoAntiRaggingStartDelay.Text, out initialDelayTime))
                    {
                        buttonStopTimeStart.Text = STOP_MOTOR_TXT;
                        // Red while the countdown runs; ProgressChanged turns it green once the
                        // delay has passed.
                        buttonStopTimeStart.BackColor = Color.Red;
                        buttonStopTimeStart.Enabled = true;
                        maskedTBAutoStoppingTime.Text = initialDelayTime.ToString();
                        wa.ExtraArg = initialDelayTime;                                                
                        ConfigureStopTimingBGW.RunWorkerAsync(wa);
                    }
                    else
                    {               
                        EnableTextChangedEventHandlers();
                        DeraggerMsgBox.Show(SessionData.MainForm, @"A valid startup time is required to run the stop time test.", @"Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else if (buttonStopTimeStart.Text == STOP_MOTOR_TXT) // if stop required, stop bgw early
                {
                    ConfigureStopTimingBGW.CancelAsync();
                }
                else if (buttonStopTimeStart.Text == SPINDOWN_TXT)
                {
                    WaitForSpinDownBGW.CancelAsync();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Switches independent timings on or off. Checked: it shows the Timings tab, hides the
        /// hi/lo panels and queues register writes that force the agitation settings. Unchecked: it
        /// writes only the mode register and restores the tab layout.
        /// </summary>
        private void checkBoxEnableSeperateTimings_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                GeneralPurposeWrite gpw = new GeneralPurposeWrite();
                List<RegisterWriteInfo> lrwi = new List<RegisterWriteInfo>();
                RegisterWriteInfo rwi = new RegisterWriteInfo();
                if (checkBoxEnableSeperateTimings.Checked)
                {
                    if (!tabControlAntiRagging.TabPages.Contains(this.tabPageTimings))
                    {
                        // Hidden while the pages change to avoid flicker, as in the Velviria
                        // methods.
                        tabControlAntiRagging.Hide();
                        // Insert needs at least three pages already present. Otherwise it throws,
                        // and the empty catch ends the handler before any register write is
                        // queued.
                        tabControlAntiRagging.TabPages.Insert(3, this.tabPageTimings);
                        tabControlAntiRagging.Show();
                    }
                    panelHiLoTimings.Visible = false;
                    panelCleanMonitor.Visible = false;
                    // The mode register gets 0 when separate timings are on and 1 when off. Only
                    // this entry asks for ResetRequired.
                    rwi.Register = 708;
                    rwi.ResetRequired = true;
                    rwi.Value = 0;
                    if (LocalAppFiles.branding == Branding.DRASATOR)
                    {                        
                        rwi.ErrorMsg = "Failed set independent anti-clogging settings ON";
                    }
                    else
                    {                        
                        rwi.ErrorMsg = "Failed set independent anti-ragging settings ON";
                    }
                    lrwi.Add(rwi);

                    // force agitation value to 50
                    rwi = new RegisterWriteInfo();
                    rwi.Register = 124;
                    rwi.Value = 50;
                    lrwi.Add(rwi);
                    // The local settings are updated along with each write. Later reads of the
                    // settings, such as VelviriaSingleSetTimingControls loading NumberBeforeTrip,
                    // then see the forced values.
                    SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.NumberBeforeTrip = 50;


                    // force agitation action to alarm
                    rwi = new RegisterWriteInfo();
                    rwi.Register = 796;
                    rwi.Value = 0;
                    SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.TripOrAlarmMode = 0;
                    lrwi.Add(rwi);
                    // force agitation alarm action to continuous
                    rwi = new RegisterWriteInfo();
                    rwi.Register = 797;
                    rwi.Value = ALARM_MODE_CONTINUE;
                    SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.AlarmModeConfig = ALARM_MODE_CONTINUE;
                    lrwi.Add(rwi);
                }                
                else
                {                    
                    rwi.Value = 1;
                    rwi.Register = 708;
                    rwi.ResetRequired = true;
                    if (LocalAppFiles.branding == Branding.DRASATOR)
                    {
                        rwi.ErrorMsg = "Failed set independent anti-clogging settings OFF";
                    }
                    else
                    {
                        rwi.ErrorMsg = "Failed set independent anti-ragging settings OFF";
                    }
                    lrwi.Add(rwi);  
                    // restore tabs
                    if (tabControlAntiRagging.TabPages.Contains(this.tabPageTimings))
                    {
                        tabControlAntiRagging.Hide();
                        tabControlAntiRagging.TabPages.Remove(this.tabPageTimings);
                        tabControlAntiRagging.Show();
                    }
                    panelHiLoTimings.Visible = true;
                    panelCleanMonitor.Visible = true;
                }
                // Both branches queue one request holding the whole list, with the write-status
                // and no-connection message boxes turned off.
                gpw.WriteInfo = lrwi;
                gpw.ShowWriteStatusMsgBox = false;
                gpw.ShowNoConnectionMsgBox = false;
                SessionData.AddCommsRequest(gpw, true, 1);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Sets up the single-timing layout. The panel is hidden during the change. The Hi-specific
        /// handlers are detached before values are loaded, so loading does not write them back, and
        /// the shared handlers are attached afterwards.
        /// </summary>
        private void VelviriaSingleSetTimingControls()
        {
            panelSeparateTimingPanel.Visible = false;
            tableLayoutPanelSeparateActions.Hide(); // to avoid flickering
            labelTooManyAlarmsLoSP.Visible = false;
            labelTooManyAlarmsHiSP.Visible = false;
            maskedTBLoNumberBeforeTrip.Visible = false;
            tableLayoutPanelSepLoSPAction.Visible = false;
            maskedTBHiNumberBeforeTrip.Tag = true;
            radioButtonHiCleanAlarm.Tag = true; // revert back to original behaviour.
            // reset numberbeforetrip and tripoalarmmode based on settings.            
            this.maskedTBHiNumberBeforeTrip.TextChanged -= new System.EventHandler(this.maskedTBHiNumberBeforeTrip_TextChanged);
            this.radioButtonHiCleanAlarm.CheckedChanged -= new System.EventHandler(this.radioButtonHiCleanAlarm_CheckedChanged);
            // Loads the shared NumberBeforeTrip and TripOrAlarmMode rather than the HiSP values
            // the separate layout uses.
            this.maskedTBHiNumberBeforeTrip.Text = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.NumberBeforeTrip.ToString();
            if (SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.TripOrAlarmMode == 0)
            {
                radioButtonHiCleanAlarm.Checked = true;
                radioButtonHiCleanTrip.Checked = false;
                comboBoxCleanAlarmModeHiLoConfig.Enabled = true;
            }
            else
            {
                radioButtonHiCleanAlarm.Checked = false;
                radioButtonHiCleanTrip.Checked = true;
                comboBoxCleanAlarmModeHiLoConfig.Enabled = false; // should be disabled as to prevent granular control of individual sp action.
            }
            // The Hi range top is 50 in single mode and 25 in separate mode, matching the forced
            // value of 50 written when separate timings are switched on.
            SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.HiSPNumberBeforeTripRangeHi = 50; // reset
            this.toolTipAntiRagging.SetToolTip(this.maskedTBHiNumberBeforeTrip, SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.NumberBeforeTripHelp);
            // These attach lines must mirror the detach lines in
            // VelviriaSeparateSetTimingControls. Otherwise handlers stack or the wrong one stays
            // attached.
            this.maskedTBHiNumberBeforeTrip.TextChanged += new System.EventHandler(this.maskedTBNumberBeforeTrip_TextChanged);
            this.radioButtonHiCleanAlarm.CheckedChanged += new System.EventHandler(this.radioButtonCleanAlarm_CheckedChanged);
            
            tableLayoutPanelSeparateActions.Show();
        }

        /// <summary>
        /// Sets up the separate-timing layout, the counterpart of VelviriaSingleSetTimingControls.
        /// It loads the HiSP values and attaches the Hi-specific handlers in place of the shared
        /// ones.
        /// </summary>
        private void VelviriaSeparateSetTimingControls()
        {
            panelSeparateTimingPanel.Visible = true;
            tableLayoutPanelSeparateActions.Hide(); // to avoid flickering
            labelTooManyAlarmsLoSP.Visible = true;
            labelTooManyAlarmsHiSP.Visible = true;
            maskedTBLoNumberBeforeTrip.Visible = true;
            tableLayoutPanelSepLoSPAction.Visible = true;
            maskedTBHiNumberBeforeTrip.Tag = false; // revert to false behaviour.
            radioButtonHiCleanAlarm.Tag = false; // revert back to original behaviour.
                                                 // reset numberbeforetrip and tripoalarmmode based on settings.            
            this.maskedTBHiNumberBeforeTrip.TextChanged -= new System.EventHandler(this.maskedTBNumberBeforeTrip_TextChanged);
            // Removing a handler that is not attached does nothing, so this works on the first
            // switch as well.
            this.radioButtonHiCleanAlarm.CheckedChanged -= new System.EventHandler(this.radioButtonCleanAlarm_CheckedChanged);
            this.maskedTBHiNumberBeforeTrip.Text = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.HiSPNumberBeforeTrip.ToString();
            if (SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.HiSPTripOrAlarmMode == 0)
            {
                radioButtonHiCleanAlarm.Checked = true;
                radioButtonHiCleanTrip.Checked = false;
            }
            else
            {
                radioButtonHiCleanAlarm.Checked = false;
                radioButtonHiCleanTrip.Checked = true;
            }
            SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.HiSPNumberBeforeTripRangeHi = 25; // reset
            this.toolTipAntiRagging.SetToolTip(this.maskedTBHiNumberBeforeTrip, SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.HiSPNumberBeforeTripHelp);
            // These attach lines must mirror the detach lines in VelviriaSingleSetTimingControls.
            this.maskedTBHiNumberBeforeTrip.TextChanged += new System.EventHandler(this.maskedTBHiNumberBeforeTrip_TextChanged);
            this.radioButtonHiCleanAlarm.CheckedChanged += new System.EventHandler(this.radioButtonHiCleanAlarm_CheckedChanged);
            
            tableLayoutPanelSeparateActions.Show();
        }

        /// <summary>
        /// Queues the same register list as the other separate-timings checkbox, but with
        /// UpdateDocumentationOnWrite off, and swaps control layouts instead of the Timings tab.
        /// The unchecked branch leaves the local settings unchanged, so the single layout shows
        /// what they already hold.
        /// </summary>
        private void checkBoxVelviriaEnableSeperateTimings_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                GeneralPurposeWrite gpw = new GeneralPurposeWrite()
                {
                    UpdateDocumentationOnWrite = false,
                };
                List<RegisterWriteInfo> lrwi = new List<RegisterWriteInfo>();
                RegisterWriteInfo rwi = new RegisterWriteInfo();
                if (checkBoxVelviriaSeparateTimings.Checked)
                {
                    rwi.Register = 708;
                    rwi.ResetRequired = true;
                    rwi.Value = 0;
                    if (LocalAppFiles.branding == Branding.DRASATOR)
                    {
                        rwi.ErrorMsg = "Failed set independent anti-clogging settings ON";
                    }
                    else
                    {
                        rwi.ErrorMsg = "Failed set independent anti-ragging settings ON";
                    }
                    lrwi.Add(rwi);

                    // force agitation value to 50
                    rwi = new RegisterWriteInfo();
                    rwi.Register = 124;
                    rwi.Value = 50;
                    lrwi.Add(rwi);
                    SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.NumberBeforeTrip = 50;


                    // force agitation action to alarm
                    rwi = new RegisterWriteInfo();
                    rwi.Register = 796;
                    rwi.Value = 0;
                    SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.TripOrAlarmMode = 0;
                    lrwi.Add(rwi);
                    // force agitation alarm action to continuous
                    rwi = new RegisterWriteInfo();
                    rwi.Register = 797;
                    rwi.Value = ALARM_MODE_CONTINUE;
                    SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.AlarmModeConfig = ALARM_MODE_CONTINUE;
                    lrwi.Add(rwi);
                    // The layout switch follows the settings updates, so it reads the values as
                    // they stand after them.
                    VelviriaSeparateSetTimingControls();
                }
                else
                {
                    rwi.Value = 1;
                    rwi.Register = 708;
                    rwi.ResetRequired = true;
                    if (LocalAppFiles.branding == Branding.DRASATOR)
                    {
                        rwi.ErrorMsg = "Failed set independent anti-clogging settings OFF";
                    }
                    else
                    {
                        rwi.ErrorMsg = "Failed set independent anti-ragging settings OFF";
                    }
                    lrwi.Add(rwi);
                    VelviriaSingleSetTimingControls();
                }
                gpw.WriteInfo = lrwi;
                gpw.ShowWriteStatusMsgBox = false;
                gpw.ShowNoConnectionMsgBox = false;
                SessionData.AddCommsRequest(gpw, true, 1);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Runs on every text change, including partial input. The CheckRange result is cast to int
        /// and stored. The Hi and Lo debounce values share the same DebounceRangeLo and
        /// DebounceRangeHi bounds.
        /// </summary>
        private void maskedTextBoxHiSPDebounce_TextChanged(object sender, EventArgs e)
        {
            MaskedTextBox mtb = sender as MaskedTextBox;
            SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.HiSPDebounce = (int)CheckRange(mtb, SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.DebounceRangeLo,
                    SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.DebounceRangeHi, typeof(int)); // set to range.
        }

        private void maskedTextBoxLoSPDebounce_TextChanged(object sender, EventArgs e)
        {
            MaskedTextBox mtb = sender as MaskedTextBox;
            SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.LoSPDebounce = (int)CheckRange(mtb, SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.DebounceRangeLo,
                    SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.DebounceRangeHi, typeof(int)); // set to range.
        }

        /// <summary>
        /// Stores the Hi forward time on each text change, bounded by ForwardTimeRangeLo and
        /// ForwardTimeRangeHi.
        /// </summary>
        private void maskedTextBoxHiSPForwardTime_TextChanged(object sender, EventArgs e)
        {
            MaskedTextBox mtb = sender as MaskedTextBox;
            SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.HiSPForwardTime = (int)CheckRange(mtb, SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.ForwardTimeRangeLo, 
                SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.ForwardTimeRangeHi, typeof(int));
        }
    }
}
