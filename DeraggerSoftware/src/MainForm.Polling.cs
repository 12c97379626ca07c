/*
 * Runs a polling loop against the logged-in device on a BackgroundWorker. Each pass reads a fixed
 * set of holding registers and copies their raw values into the shared RegisterReadAllCollection
 * under its lock. It then reports a PolledDataResponse with the Y and X axis readings and a
 * derived motor state. In the same pass it acts on requests carried by the DynamicSPDataRead
 * object: run or stop the motor, trigger a clean, switch real-time anti-ragging, and write the
 * selective set points; when logging is set up it also appends CSV rows at the set interval.
 * Polling ends when StopSample is set, by the caller or by a trip detected here, or when the
 * worker is cancelled, and ResetOptionAfterWrite asks the user whether to queue a hardware reset.
 */
using DeraggerSoftware.Classes;
using DeraggerSoftware.Properties;
using DeraggerSoftware.UserControls.Dialogs;
using DeraggerSoftware.Utilities;
using System;
using System.IO;
using PrinoZa;
using PrinoZa.Versioning;

namespace DeraggerSoftware
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        #region Polling (read data from device)

        /// <summary>
        /// Read data from the device
        /// </summary>
        private bool DynamicSPDataRead(System.ComponentModel.BackgroundWorker worker, Classes.DynamicSPDataRead spRead)
        {
            // retVal never changes, so the method returns true whether or not passes failed;
            // failures reach the UI only as exceptions passed to ReportProgress.
            bool retVal = true;
            bool cancel = false;
            int slaveIDForCommsCheck = Classes.SessionData.LoggedInSlaveID;
            // logStopWatch times the log interval: it keeps running across passes and is reset
            // only when a row has been written.
            System.Diagnostics.Stopwatch logStopWatch = new System.Diagnostics.Stopwatch();
            logStopWatch.Reset();
            System.Diagnostics.Stopwatch debugTiming = new System.Diagnostics.Stopwatch();
            debugTiming.Reset();
            // logHeaderWritten makes the header check run once per call, on the first logging
            // pass, instead of on every pass.
            bool logHeaderWritten = false;
            // tempWriteData is reused for each single-word write; after a successful write its
            // first element is the value copied into the collection.
            ushort[] tempWriteData = new ushort[] { };

            try
            {
                // Erase file if requested
                if ((spRead.LoggingInterval != 0) && (spRead.LogFileName != string.Empty))
                {
                    // Erase file if requested to empty it
                    if (spRead.LogFileName.ToUpper().Contains("DEFAULTSAMPLELOG"))
                    {
                        // Opening with append set to false truncates the file, and the single
                        // blank line left in it gives the header check no columns, so the header
                        // is written on the first logging pass. The match on DEFAULTSAMPLELOG
                        // ignores case because the name is upper-cased first.
                        using (StreamWriter sw = new StreamWriter(spRead.LogFileName, false, System.Text.Encoding.UTF8))
                        {
                            sw.WriteLine();
                        }
                    }
                }

                // prevAntiRaggingState holds the last anti-ragging state written to the device
                // successfully; comparing it with spRead.EnableRealTimeAntiRagging on each pass
                // turns a change of the flag into one set of writes, and a failed write leaves it
                // unchanged so the writes are tried again next pass.
                bool prevAntiRaggingState = spRead.EnableRealTimeAntiRagging;
                // A do-while loop always makes at least one pass, even if StopSample or
                // cancellation is already set on entry.
                do
                {
                    // These locals are reset at the start of each pass and are used only to build
                    // the log row.
                    double activeHighSetPoint = 0;
                    double timeBetweenCleans = 0;
                    double currentValue = 0;
                    ushort motorState = 0;
                    double averageVoltage = 0;
                    double powerFactor = 0;
                    string logString = string.Empty;
                    // Start has no effect on a Stopwatch that is already running, so this only
                    // restarts the log timer on the pass after a row was written and the timer
                    // reset.
                    logStopWatch.Start();
                    debugTiming.Start();

                    // Register numbers in spRead are one-based while ReadHoldingRegisters takes
                    // zero-based addresses, hence the minus one: an X axis register of 20 is read
                    // at address 19. Each value copied below is stored under its address plus one,
                    // so the collection is keyed by register number.
                    ushort XAxisRegister = (ushort)(spRead.XAxisRegister - 1);
                    ushort YAxisRegister = (ushort)(spRead.YAxisRegister - 1);
                    try
                    {
                        ushort[] pollRegisters = new ushort[2];
                        ushort[] readData;

                        // READ DYNAMIC SET POINT DATA...
                        // X AXIS - Voltage (20), frequency (22) or an analogue input (71, 72)
                        readData = ReadHoldingRegisters(Classes.SessionData.LoggedInSlaveID, XAxisRegister, 1);
                        // Only the first word of each one-register read is used; pollRegisters
                        // keeps the raw X value at index 0 and the raw Y value at index 1 for the
                        // PolledDataResponse.
                        pollRegisters[0] = readData[0];

                        // Y AXIS - Current (register 21)
                        readData = ReadHoldingRegisters(Classes.SessionData.LoggedInSlaveID, YAxisRegister, 1);
                        pollRegisters[1] = readData[0];
                        // The Y axis value is in tenths, so a raw 125 gives 12.5 in the log row.
                        currentValue = (pollRegisters[1] / 10.0);

                        // Every write into RegisterReadAllCollection takes ReadAllCollectionLock,
                        // so code holding the same lock never sees the collection mid-update. Only
                        // the Y axis value is copied here, under its one-based register number;
                        // the X axis value is not.
                        lock (Classes.SessionData.ReadAllCollectionLock)
                        {
                            Classes.SessionData.RegisterReadAllCollection[spRead.YAxisRegister] = readData[0];
                        }

                        // Average voltage (register 20)
                        ushort highSPRegister = 19;
                        // Address 19 is register 20; its value divided by ten goes into
                        // activeHighSetPoint, which fills the log column after the current.
                        readData = ReadHoldingRegisters(Classes.SessionData.LoggedInSlaveID, highSPRegister, 1);
                        activeHighSetPoint = (readData[0] / 10.0);
                        lock (Classes.SessionData.ReadAllCollectionLock)
                        {
                            Classes.SessionData.RegisterReadAllCollection[(ushort)(highSPRegister + 1)] = readData[0];
                        }

                        // Frequency (register 22)
                        ushort lowSPRegister = 21;
                        // Register 22 (address 21) is only copied into the collection; this value
                        // and the two analogue readings that follow feed neither the response nor
                        // the log.
                        readData = ReadHoldingRegisters(Classes.SessionData.LoggedInSlaveID, lowSPRegister, 1);
                        lock (Classes.SessionData.ReadAllCollectionLock)
                        {
                            Classes.SessionData.RegisterReadAllCollection[(ushort)(lowSPRegister + 1)] = readData[0];
                        }

                        // Analogue input 1 (register 71)
                        ushort  selHighSPRegister = 70;
                        // Addresses 70 and 71 give registers 71 and 72.
                        readData = ReadHoldingRegisters(Classes.SessionData.LoggedInSlaveID, selHighSPRegister, 1);
                        lock (Classes.SessionData.ReadAllCollectionLock)
                        {
                            Classes.SessionData.RegisterReadAllCollection[(ushort)(selHighSPRegister + 1)] = readData[0];
                        }

                        // Analogue input 2 (register 72)
                        ushort selLowSPRegister = 71;
                        readData = ReadHoldingRegisters(Classes.SessionData.LoggedInSlaveID, selLowSPRegister, 1);
                        lock (Classes.SessionData.ReadAllCollectionLock)
                        {
                            Classes.SessionData.RegisterReadAllCollection[(ushort)(selLowSPRegister + 1)] = readData[0];
                        }

                        // Power factor (register 109)
                        ushort timeBetweenCleansRegister = 108;
                        // Register 109 (address 108); its scaled value fills the fourth log
                        // column.
                        readData = ReadHoldingRegisters(Classes.SessionData.LoggedInSlaveID, timeBetweenCleansRegister, 1);
                        // The raw value is in thousandths, so 850 gives 0.85.
                        timeBetweenCleans = (readData[0] / 1000.0);
                        lock (Classes.SessionData.ReadAllCollectionLock)
                        {
                            Classes.SessionData.RegisterReadAllCollection[(ushort)(timeBetweenCleansRegister + 1)] = readData[0];
                        }

                        // Active low set point in use (register 297)
                        ushort lastXRegister = 296;
                        // Registers 297 and 298 (addresses 296 and 297) are each divided by ten
                        // into averageVoltage and powerFactor, which become the last two log
                        // columns.
                        readData = ReadHoldingRegisters(Classes.SessionData.LoggedInSlaveID, lastXRegister, 1);
                        averageVoltage = (readData[0] / 10.0);
                        lock (Classes.SessionData.ReadAllCollectionLock)
                        {
                            Classes.SessionData.RegisterReadAllCollection[(ushort)(lastXRegister + 1)] = readData[0];
                        }

                        // Active high set point in use (register 298)
                        ushort powerFactorRegister = 297;
                        readData = ReadHoldingRegisters(Classes.SessionData.LoggedInSlaveID, powerFactorRegister, 1);
                        powerFactor = (readData[0] / 10.0);
                        lock (Classes.SessionData.ReadAllCollectionLock)
                        {
                            Classes.SessionData.RegisterReadAllCollection[(ushort)(powerFactorRegister + 1)] = readData[0];
                        }

                        // Register 707 is read only when the session's firmware version is 2.5.6
                        // or newer; on older firmware its collection entry keeps whatever it held
                        // before.
                        if (Classes.SessionData.FirmwareVersion >= new VersionNumber(2, 5, 6))
                        {
                            // Starter Activated Last Clean
                            ushort starterActivatedLastClean = 706;
                            readData = ReadHoldingRegisters(Classes.SessionData.LoggedInSlaveID, starterActivatedLastClean, 1);
                            // Only for monitoring..who cares here
                            lock (Classes.SessionData.ReadAllCollectionLock)
                            {
                                Classes.SessionData.RegisterReadAllCollection[(ushort)(starterActivatedLastClean + 1)] = readData[0];
                            }
                        }

                        // Zero Motor Current Timeout
                        ushort zeroMotorCurrentTimeout = 114;
                        // Address 114 is stored under register 115.
                        readData = ReadHoldingRegisters(Classes.SessionData.LoggedInSlaveID, zeroMotorCurrentTimeout, 1);
                        lock (Classes.SessionData.ReadAllCollectionLock)
                        {
                            Classes.SessionData.RegisterReadAllCollection[(ushort)(zeroMotorCurrentTimeout + 1)] = readData[0];
                        }

                        // Selective Dry Well Low SP time
                        System.Diagnostics.Stopwatch regTimer = new System.Diagnostics.Stopwatch();
                        // regTimer measures how long the reads from here down to the settling
                        // timer take; the result is kept only in a local.
                        regTimer.Start();
                        ushort dryWellLowSPTime = 116;
                        // A two-word read returns both registers in one request: readData[0] is
                        // register 117 and readData[1] is register 118, each copied under its own
                        // key.
                        readData = ReadHoldingRegisters(Classes.SessionData.LoggedInSlaveID, dryWellLowSPTime, 2);
                        lock (Classes.SessionData.ReadAllCollectionLock)
                        {
                            // Dry well low SP time
                            Classes.SessionData.RegisterReadAllCollection[(ushort)(dryWellLowSPTime + 1)] = readData[0];
                        }
                        lock (Classes.SessionData.ReadAllCollectionLock)
                        {
                            // Well wash low SP time
                            Classes.SessionData.RegisterReadAllCollection[(ushort)(dryWellLowSPTime + 2)] = readData[1];
                        }

                        // Selective Volume Control Low SP tim
                        ushort volumeControlLowSPTime = 291;
                        // The same two-word pattern at address 291 gives registers 292 and 293.
                        readData = ReadHoldingRegisters(Classes.SessionData.LoggedInSlaveID, volumeControlLowSPTime, 2);
                        lock (Classes.SessionData.ReadAllCollectionLock)
                        {
                            // Volume control high SP time
                            Classes.SessionData.RegisterReadAllCollection[(ushort)(volumeControlLowSPTime + 1)] = readData[0];
                        }
                        lock (Classes.SessionData.ReadAllCollectionLock)
                        {
                            // Olfactory Control low SP
                            Classes.SessionData.RegisterReadAllCollection[(ushort)(volumeControlLowSPTime + 2)] = readData[1];
                        }

                        // Motor settling to run timer
                        ushort settlingToRun = 424;
                        // Address 424 is stored under register 425.
                        readData = ReadHoldingRegisters(Classes.SessionData.LoggedInSlaveID, settlingToRun, 1);
                        lock (Classes.SessionData.ReadAllCollectionLock)
                        {
                            Classes.SessionData.RegisterReadAllCollection[(ushort)(settlingToRun + 1)] = readData[0];
                        }
                        regTimer.Stop();
                        var test = regTimer.ElapsedMilliseconds;

                        // READ REGISTER ADDRESSESS SEPERATED BY GAP
                        // Reset counters
                        ushort resetCounters = 14;
                        // One four-word request covers registers 15 to 18, and readData[i] is
                        // copied under register 15 plus i.
                        readData = ReadHoldingRegisters(Classes.SessionData.LoggedInSlaveID, resetCounters, 4);
                        // only for monitoring..who cares here
                        lock (Classes.SessionData.ReadAllCollectionLock)
                        {
                            Classes.SessionData.RegisterReadAllCollection[(ushort)(resetCounters + 1)] = readData[0];
                        }
                        lock (Classes.SessionData.ReadAllCollectionLock)
                        {
                            Classes.SessionData.RegisterReadAllCollection[(ushort)(resetCounters + 2)] = readData[1];
                        }
                        lock (Classes.SessionData.ReadAllCollectionLock)
                        {
                            Classes.SessionData.RegisterReadAllCollection[(ushort)(resetCounters + 3)] = readData[2];
                        }
                        lock (Classes.SessionData.ReadAllCollectionLock)
                        {
                            Classes.SessionData.RegisterReadAllCollection[(ushort)(resetCounters + 4)] = readData[3];
                        }

                        //
                        // READ POLLING ADDRESSES...
                        // MOTOR RUNNING
                        // INPUT 9 to 17
                        // INPUT 9  - Motor Running
                        // INPUT 10 - Cleaning
                        // INPUT 11 - Antiragging
                        // INPUT 12 - System Reset
                        // INPUT 13 - Inhibit All Cleans
                        // INPUT 14 - Manual Clean
                        // INPUT 15 - Wet Well Clean
                        // INPUT 16 - Dry Well Pause
                        // INPUT 17 - Odour Control
                        ushort runningInput = 2;
                        // Nine words from address 2 cover registers 3 to 11, so readData[i] holds
                        // input 9 plus i. motorState keeps the raw word for input 9, which is
                        // tested below and written to the log. Only seven of the nine words are
                        // copied: inputs 12 and 13 (readData[3] and readData[4]) are not stored.
                        readData = ReadHoldingRegisters(Classes.SessionData.LoggedInSlaveID, runningInput, 9);
                        motorState = readData[0];
                        lock (Classes.SessionData.ReadAllCollectionLock)
                        {
                            // input 9
                            Classes.SessionData.RegisterReadAllCollection[(ushort)(runningInput + 1)] = readData[0];
                        }
                        lock (Classes.SessionData.ReadAllCollectionLock)
                        {
                            // input 10
                            Classes.SessionData.RegisterReadAllCollection[(ushort)(runningInput + 2)] = readData[1];
                        }
                        lock (Classes.SessionData.ReadAllCollectionLock)
                        {
                            // input 11
                            Classes.SessionData.RegisterReadAllCollection[(ushort)(runningInput + 3)] = readData[2];
                        }
                        lock (Classes.SessionData.ReadAllCollectionLock)
                        {
                            // input 14
                            Classes.SessionData.RegisterReadAllCollection[(ushort)(runningInput + 6)] = readData[5];
                        }
                        lock (Classes.SessionData.ReadAllCollectionLock)
                        {
                            // input 15
                            Classes.SessionData.RegisterReadAllCollection[(ushort)(runningInput + 7)] = readData[6];
                        }

                        lock (Classes.SessionData.ReadAllCollectionLock)
                        {
                            // input 16
                            Classes.SessionData.RegisterReadAllCollection[(ushort)(runningInput + 8)] = readData[7];
                        }
                        lock (Classes.SessionData.ReadAllCollectionLock)
                        {
                            // input 17
                            Classes.SessionData.RegisterReadAllCollection[(ushort)(runningInput + 9)] = readData[8];
                        }

                        // isRunning starts false and becomes true only when input 9 reads exactly
                        // 1; it decides below whether a run or stop request writes anything.
                        bool isRunning = false;
                        bool tripped = false;
                        MotorState newMotorState = MotorState.NotInitialized;
                        PolledDataResponse response = null;

                        // When input 9 is not 1, the state comes from the other inputs, tested in
                        // a fixed order where the first word equal to 1 wins: Cleaning,
                        // WetWellClean, DryWellPause, OdourControl, VolumeControl, then Tripped.
                        // If input 10 and input 11 both read 1, the state is Cleaning and no trip
                        // is handled. Only an exact 1 counts; any other nonzero word is treated as
                        // off.
                        if (motorState != 1)
                        {
                            if (readData[1] == 1)
                            {
                                newMotorState = MotorState.Cleaning;
                                tripped = true;
                            }
                            else if (readData[5] == 1)
                            {
                                newMotorState = MotorState.WetWellClean;
                                tripped = true;
                            }
                            else if (readData[6] == 1)
                            {
                                newMotorState = MotorState.DryWellPause;
                                tripped = true;
                            }
                            else if (readData[7] == 1)
                            {
                                newMotorState = MotorState.OdourControl;
                                tripped = true;
                            }
                            else if (readData[8] == 1)
                            {
                                newMotorState = MotorState.VolumeControl;
                                tripped = true;
                            }
                            else if (readData[2] == 1)
                            {
                                // Input 11 at 1 sets StopSample, so the loop ends after the rest
                                // of this pass finishes; this response is sent with its trip flag
                                // false.
                                newMotorState = MotorState.Tripped;
                                spRead.StopSample = true;
                                tripped = false;
                                isRunning = false;
                            }
                            else
                            {
                                // With none of the tested inputs at 1 the state is Stopped, and
                                // the flag passed to the response is false.
                                newMotorState = MotorState.Stopped;
                                isRunning = false;
                            }

                            // Stopped or tripped..but model the running as still true for when tripped
                            response = new PolledDataResponse(pollRegisters[1], pollRegisters[0], newMotorState, tripped);
                        }
                        else
                        {
                            // Running
                            response = new PolledDataResponse(pollRegisters[1], pollRegisters[0], MotorState.Running, true);
                            isRunning = true;
                        }

                        // Exceptions from failed passes go through the same call with the same
                        // percentage, so a response and an error differ only in the type of the
                        // object passed.
                        worker.ReportProgress(0, response);

                        // Control motor run
                        if (spRead.RunMotor == Classes.DynamicSPDataRead.ChangeMotorRunState.Run)
                        {
                            // A run request writes 1 to address 11 only when the motor is not
                            // already running, and a stop request writes 0 only when it is
                            // running.
                            if (!isRunning)
                            {
                                // Start motor
                                ushort motorRunControlRegister = 11;
                                tempWriteData = new ushort[] { 1 };

                                WriteRegistersWithRetry(worker, 3, motorRunControlRegister, tempWriteData, out bool valid, false, false);
                            }
                            // The request is cleared in this pass whatever the write's outcome, so
                            // each run or stop request is acted on in one pass only.
                            spRead.RunMotor = Classes.DynamicSPDataRead.ChangeMotorRunState.NoChange;
                        }
                        else if (spRead.RunMotor == Classes.DynamicSPDataRead.ChangeMotorRunState.Stop)
                        {
                            if (isRunning)
                            {
                                // Stop motor
                                ushort motorRunControlRegister = 11;
                                tempWriteData = new ushort[] { 0 };

                                WriteRegistersWithRetry(worker, 3, motorRunControlRegister, tempWriteData, out bool valid, false, false);
                            }

                            spRead.RunMotor = Classes.DynamicSPDataRead.ChangeMotorRunState.NoChange;
                        }

                        // Trigger clean?
                        if (spRead.TriggerClean == true)
                        {
                            // The flag is cleared before the toggle is sent, so a toggle that
                            // throws still leaves no repeat request for the next pass.
                            spRead.TriggerClean = false;
                            Classes.ToggleVirtualInput writeTrigger = new ToggleVirtualInput(96, 2303);
                            ToggleVirtualInput(worker, writeTrigger);
                        }

                        // Anti-ragging enabled through settings?
                        if (prevAntiRaggingState != spRead.EnableRealTimeAntiRagging)
                        {
                            Classes.GeneralPurposeWrite writeInfo = new GeneralPurposeWrite();
                            System.Collections.Generic.List<RegisterWriteInfo> regWrite = new System.Collections.Generic.List<RegisterWriteInfo>();
                            RegisterWriteInfo clearCleansFrequency = new RegisterWriteInfo();
                            RegisterWriteInfo clearTimeBetweenCleans = new RegisterWriteInfo();
                            RegisterWriteInfo enableCleaning = new RegisterWriteInfo();
                            clearCleansFrequency.Register = 116;
                            clearCleansFrequency.Value = 0;
                            clearCleansFrequency.ErrorMsg = "Failed to inhibit clean on start";

                            clearTimeBetweenCleans.Register = 193;
                            clearTimeBetweenCleans.Value = 0;
                            clearTimeBetweenCleans.ErrorMsg = "Failed to inhibit timed clean";

                            enableCleaning.Register = 260;
                            enableCleaning.ErrorMsg = "Failed to inhibit cleans";

                            // Enabling sends one entry, register 260 set to 1. Disabling sends
                            // three: 116 and 193 cleared and 260 set to 0.
                            if (spRead.EnableRealTimeAntiRagging)
                            {
                                enableCleaning.Value = 1;
                            }
                            else
                            {
                                enableCleaning.Value = 0;

                                regWrite.Add(clearCleansFrequency);
                                regWrite.Add(clearTimeBetweenCleans);
                            }

                            regWrite.Add(enableCleaning);

                            writeInfo.WriteInfo = regWrite;
                            writeInfo.ShowWriteStatusMsgBox = false;
                            writeInfo.UpdateDocumentationOnWrite = false;
                            
                            bool writeValid = WriteSettingsSingle(worker, 1, writeInfo);

                            // The collection is updated only when the settings write reports
                            // success, so it matches what the device accepted.
                            if (writeValid)
                            {
                                ushort value = 0;

                                if (spRead.EnableRealTimeAntiRagging)
                                {
                                    value = 1;
                                }
                                else
                                {
                                    value = 0;
                                }

                                lock (Classes.SessionData.ReadAllCollectionLock)
                                {
                                    Classes.SessionData.RegisterReadAllCollection[260] = value;

                                    // The list holds more than one entry only when disabling, so
                                    // the count shows that 116 and 193 were also written and must
                                    // be cleared in the collection.
                                    if (regWrite.Count > 1)
                                    {
                                        Classes.SessionData.RegisterReadAllCollection[193] = 0;
                                        Classes.SessionData.RegisterReadAllCollection[116] = 0;
                                    }
                                }

                                // This is updated only after a successful write; on failure the
                                // difference remains and the same writes are tried again on the
                                // next pass.
                                prevAntiRaggingState = spRead.EnableRealTimeAntiRagging;
                            }
                        }

                        // REGULAR SP - Selective set points
                        if (spRead.RegSPWriteParams.Write == true)
                        {
                            // The outcome starts as Success and becomes Failed if any one of the
                            // six writes below fails. Later writes are still tried after a
                            // failure, and each successful value is copied under its address plus
                            // one.
                            Classes.RegularSPWriteParameters.WriteSuccess spWriteOutcome = Classes.RegularSPWriteParameters.WriteSuccess.Success;

                            // Active high selective SP to ST-64
                            ushort selectiveActiveHighSetPoint = 117;
                            tempWriteData = new ushort[] { (ushort)SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.SetPoint };
                            if (!WriteRegistersWithRetry(worker, 3, selectiveActiveHighSetPoint, tempWriteData, out bool valid, false, false))
                            {
                                spWriteOutcome = RegularSPWriteParameters.WriteSuccess.Failed;
                            }
                            else
                            {
                                lock (Classes.SessionData.ReadAllCollectionLock)
                                {
                                    Classes.SessionData.RegisterReadAllCollection[(ushort)(selectiveActiveHighSetPoint + 1)] = tempWriteData[0];
                                }
                            }

                            // Active low selective SP to ST-64
                            ushort selectiveActiveLowSetPoint = 116;
                            tempWriteData = new ushort[] { (ushort)SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.LowSetPoint };
                            if (!WriteRegistersWithRetry(worker, 3, selectiveActiveLowSetPoint, tempWriteData, out valid, false, false))
                            {
                                spWriteOutcome = RegularSPWriteParameters.WriteSuccess.Failed;
                            }
                            else
                            {
                                lock (Classes.SessionData.ReadAllCollectionLock)
                                {
                                    Classes.SessionData.RegisterReadAllCollection[(ushort)(selectiveActiveLowSetPoint + 1)] = tempWriteData[0];
                                }
                            }

                            // Selective volume control Active high SP to ST-64
                            ushort selectiveVolumeControlHighSetPoint = 292;
                            tempWriteData = new ushort[] { (ushort)SessionData.DeraggerSetting.ApplicationsSettings.SelectiveSetPoints.SetPoint };
                            if (!WriteRegistersWithRetry(worker, 3, selectiveVolumeControlHighSetPoint, tempWriteData, out valid, false, false))
                            {
                                spWriteOutcome = RegularSPWriteParameters.WriteSuccess.Failed;
                            }
                            else
                            {
                                lock (Classes.SessionData.ReadAllCollectionLock)
                                {
                                    Classes.SessionData.RegisterReadAllCollection[(ushort)(selectiveVolumeControlHighSetPoint + 1)] = tempWriteData[0];
                                }
                            }

                            // Selective volume control Active low SP to ST-64
                            ushort selectiveVolumeControlLowSetPoint = 291;
                            tempWriteData = new ushort[] { (ushort)SessionData.DeraggerSetting.ApplicationsSettings.SelectiveSetPoints.LowSetPoint };
                            if (!WriteRegistersWithRetry(worker, 3, selectiveVolumeControlLowSetPoint, tempWriteData, out valid, false, false))
                            {
                                spWriteOutcome = RegularSPWriteParameters.WriteSuccess.Failed;
                            }
                            else
                            {
                                lock (Classes.SessionData.ReadAllCollectionLock)
                                {
                                    Classes.SessionData.RegisterReadAllCollection[(ushort)(selectiveVolumeControlLowSetPoint + 1)] = tempWriteData[0];
                                }
                            }

                            // Settling to run timer
                            ushort settlingToRunWrite = 424;
                            tempWriteData = new ushort[] { (ushort)SessionData.DeraggerSetting.MotorProtectionSettings.RunCurrentSampleDelay.Delay };
                            if (!WriteRegistersWithRetry(worker, 3, settlingToRunWrite, tempWriteData, out valid, false, false))
                            {
                                spWriteOutcome = RegularSPWriteParameters.WriteSuccess.Failed;
                            }
                            else
                            {
                                lock (Classes.SessionData.ReadAllCollectionLock)
                                {
                                    Classes.SessionData.RegisterReadAllCollection[(ushort)(settlingToRunWrite + 1)] = tempWriteData[0];
                                }
                            }

                            // The last of the six writes puts 0 into address 266 (register 267).
                            ushort resetHighCurrent = 266;
                            tempWriteData = new ushort[] { 0 };
                            if (!WriteRegistersWithRetry(worker, 3, resetHighCurrent, tempWriteData, out valid, false, false))
                            {
                                spWriteOutcome = RegularSPWriteParameters.WriteSuccess.Failed;
                            }
                            else
                            {
                                lock (Classes.SessionData.ReadAllCollectionLock)
                                {
                                    Classes.SessionData.RegisterReadAllCollection[(ushort)(resetHighCurrent + 1)] = tempWriteData[0];
                                }
                            }

                            // The outcome is stored on each pass that makes these writes; this
                            // method leaves RegSPWriteParams.Write as it is, so the six writes run
                            // again on every pass for as long as it is true.
                            spRead.RegSPWriteParams.Outcome = spWriteOutcome;
                        }

                        // LOGGING
                        // Create logging string..in CSV format for now
                        // "Timestamp, Motor Running, Avg current last X min, Avg volatage last X min, Power Factor, Active Low SP, Active High SP"
                        if ((spRead.LoggingInterval != 0) && (spRead.LogFileName != string.Empty))
                        {
                            // The row columns follow the header: the timestamp, the raw motor
                            // state, the current (register 21), the voltage (register 20), the power
                            // factor (109) and the active low and high set points (297, 298), as
                            // read above, followed by a trailing comma. The row is built on every
                            // pass but written only when the interval has elapsed.
                            logString = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ",";
                            // motorState is the raw word for input 9, so the log shows 1 for
                            // running and cannot tell the other states apart.
                            logString += motorState.ToString() + ",";
                            logString += currentValue.ToString() + ",";
                            logString += activeHighSetPoint.ToString() + ",";
                            logString += timeBetweenCleans.ToString() + ",";
                            logString += averageVoltage.ToString() + ",";
                            logString += powerFactor.ToString() + ",";

                            // Write header record - should only be done once
                            if (logHeaderWritten == false)
                            {
                                // Check if file already exists and the log header is already in it
                                // Nothing to do unless file is empty - then add the header
                                bool LogHeaderStillRequired = false;
                                // LogHeaderStillRequired starts as whether the file exists. It
                                // stays true only if each column of the first line contains one of
                                // the seven header names, and a true value skips writing the
                                // header.
                                LogHeaderStillRequired = File.Exists(spRead.LogFileName);

                                if (LogHeaderStillRequired)
                                {
                                    using (StreamReader file = new StreamReader(spRead.LogFileName))
                                    {
                                        // ReadLine returns null on an empty file; the null becomes
                                        // an empty line with no columns, so the header is written.
                                        // Empty entries are dropped, so the trailing comma of a
                                        // written header adds no column.
                                        string[] logHeader = (file.ReadLine() ?? string.Empty).Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                                        // Slot idx turns true when column idx contains any of the
                                        // seven names, in any order, so a slot stays false when
                                        // the line has fewer than seven columns or a column
                                        // matches none.
                                        bool[] headerData = new bool[7] { false, false, false, false, false, false, false };
                                        int idx = 0;

                                        foreach (string s in logHeader)
                                        {
                                            // Each column is upper-cased before the Contains test
                                            // against the name.
                                            if (s.ToUpper().Contains(SessionData.CSV_TIMESTAMP))
                                            {
                                                headerData[idx] = true;
                                            }

                                            if (s.ToUpper().Contains(SessionData.CSV_RUNNING))
                                            {
                                                headerData[idx] = true;
                                            }

                                            if (s.ToUpper().Contains(SessionData.CSV_AVERAGE_CURRENT))
                                            {
                                                headerData[idx] = true;
                                            }

                                            if (s.ToUpper().Contains(SessionData.CSV_AVERAGE_VOLTAGE))
                                            {
                                                headerData[idx] = true;
                                            }

                                            if (s.ToUpper().Contains(SessionData.CSV_POWER_FACTOR))
                                            {
                                                headerData[idx] = true;
                                            }

                                            if (s.ToUpper().Contains(SessionData.CSV_ACTIVE_LOW_SP))
                                            {
                                                headerData[idx] = true;
                                            }

                                            if (s.ToUpper().Contains(SessionData.CSV_ACTIVE_HIGH_SP))
                                            {
                                                headerData[idx] = true;
                                            }

                                            idx++;
                                        }

                                        // A single false slot means the header is missing or
                                        // incomplete and must be written.
                                        foreach (bool headerFound in headerData)
                                        {
                                            if (headerFound == false)
                                            {
                                                LogHeaderStillRequired = false;
                                                break;
                                            }
                                        }
                                    }
                                }

                                // Write header
                                if (LogHeaderStillRequired == false)
                                {
                                    // Append set to false overwrites the whole file, so any rows
                                    // in a file without a full header are lost; the header ends
                                    // with a comma, as each row does.
                                    using (StreamWriter sw = new StreamWriter(spRead.LogFileName, false, System.Text.Encoding.UTF8))
                                    {
                                        string header = SessionData.CSV_TIMESTAMP + "," +
                                                        SessionData.CSV_RUNNING + "," +
                                                        SessionData.CSV_AVERAGE_CURRENT + "," +
                                                        SessionData.CSV_AVERAGE_VOLTAGE + "," +
                                                        SessionData.CSV_POWER_FACTOR + "," +
                                                        SessionData.CSV_ACTIVE_LOW_SP + "," +
                                                        SessionData.CSV_ACTIVE_HIGH_SP + ",";

                                        sw.WriteLine(header);
                                    }
                                }

                                // This is set whether or not the header was written, so the file
                                // is checked only once per call.
                                logHeaderWritten = true;
                            }

                            // Write data record
                            if (logStopWatch.ElapsedMilliseconds >= (spRead.LoggingInterval * 1000))
                            {
                                // Append set to true adds the row after the header and earlier
                                // rows; the file is opened and closed for each row.
                                using (StreamWriter sw = new StreamWriter(spRead.LogFileName, true, System.Text.Encoding.UTF8))
                                {
                                    sw.WriteLine(logString);
                                }

                                // Reset counter
                                logStopWatch.Reset();
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failed read or write ends this pass at that point, skipping the
                        // response, the requests and logging; the exception is reported and the
                        // loop continues with the next pass.
                        worker.ReportProgress(0, ex);
                    }

                    // Cancellation is checked only between passes, so a cancel takes effect after
                    // the current pass finishes.
                    cancel = worker.CancellationPending;

                    // The 100 ms pause between passes, plus the time the reads take, sets the
                    // polling rate and limits how closely the log interval is kept.
                    System.Threading.Thread.Sleep(100);

                } while ((!spRead.StopSample) && (!cancel)); 
            }
            catch (Exception ex)
            {
                // A failure outside a pass, such as clearing the log file at start, ends polling
                // and goes to the UI the same way.
                worker.ReportProgress(0, ex);
            }

            return retVal;
        }
        #endregion

        /// <summary>
        /// Inform user action is required to carry on with updates, etc
        /// </summary>
        private void ResetOptionAfterWrite(string msg)
        {
            // Any exception from the dialog or from queuing the reset is caught and discarded, so
            // the caller carries on.
            try
            {
                // Answering No leaves the device as it is.
                if (DeraggerMsgBox.Show(this, msg, "Reset Required", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    // On Yes the reset is not run here but queued through
                    // SessionData.AddCommsRequest, with its own message box turned off and
                    // automatic log-on after the reset.
                    Classes.HardwareReset resetParams = new HardwareReset();
                    resetParams.ShowMessageBox = false;
                    resetParams.AutoLogBackOn = true;
                    Classes.SessionData.AddCommsRequest(resetParams, false, 1);
                }
            }
            catch (Exception ex)
            {
            }
        }
    }
}
