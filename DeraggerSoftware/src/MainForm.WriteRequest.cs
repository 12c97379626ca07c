/*
 * Turns a press of the Write button into one queued comms request, chosen by the type of the
 * control currently shown. It also provides a helper that switches the form's main buttons on or
 * off together, and a reader for Modbus holding registers over whichever transport the session
 * uses. The write handler reads SessionData.CurrentControl, picks a matching request class and
 * passes it to SessionData.AddCommsRequest. Once the request is accepted, the form and that
 * control show a wait cursor. ReadHoldingRegisters is static and picks the serial RTU or TCP
 * master from SessionData.CommsTransportType, returning null when no register block was read.
 */
using System;
using System.Windows.Forms;
using PrinoZa.ThreadSafe;
using System.Net.Security;

using DeraggerSoftware.Classes;

using System.Security.Cryptography.X509Certificates;



namespace DeraggerSoftware
{
    public partial class MainForm : Form
    {
#region Write Request
        private void buttonWrite_Click(object sender, EventArgs e)
        {
            // Without a connection nothing is queued and both cursors are left as they are.
            if (!SessionData.IsConnectedToDeragger())
                return;

            // Any exception while choosing or queuing the request is caught and discarded, so the
            // click simply ends with no message.
            try
            {
                // With no control shown there is nothing to write, so the handler falls through
                // and does nothing.
                if (SessionData.CurrentControl != null)
                {
                    DeraggerCommsRequest rq = null;

                    // Matching compares exact runtime types with ==, so a subclass of a listed
                    // control does not match any branch and leaves rq null.
                    if (SessionData.CurrentControl.GetType() == typeof(Current))
                    {
                        rq = new WriteMotorProtectionCurrentData();
                    }
                    else if (SessionData.CurrentControl.GetType() == typeof(Voltage))
                    {
                        rq = new WriteMotorProtectionVoltageData();
                    }
                    else if (SessionData.CurrentControl.GetType() == typeof(Frequency))
                    {
                        rq = new WriteMotorProtectionFrequencyData();
                    }
                    else if (SessionData.CurrentControl.GetType() == typeof(VirtualDigitalActionV2))
                    {
                        rq = new WriteMotorProtectionVirtualDigitalData();
                    }
                    else if (SessionData.CurrentControl.GetType() == typeof(PhaseProtection))
                    {
                        rq = new WriteMotorProtectionPhaseData();
                    }

                    else if (SessionData.CurrentControl.GetType() == typeof(PeriodicFlush))
                    {
                        rq = new PeriodicFlushAppWriteRequest();
                    }
                    else if (SessionData.CurrentControl.GetType() == typeof(WetWellCleanCycle))
                    {
                        rq = new WetWellAppWriteRequest();
                    }
                    else if (SessionData.CurrentControl.GetType() == typeof(AntiRagging))
                    {
                        rq = new AntiRaggingAppWriteRequest();
                    }
                    else if (SessionData.CurrentControl.GetType() == typeof(DryWellProtection))
                    {
                        rq = new DryWellProtectionAppWriteRequest();
                    }
                    else if (SessionData.CurrentControl.GetType() == typeof(OdourControl))
                    {
                        rq = new OdourAppWriteRequest();
                    }

                    else if (SessionData.CurrentControl.GetType() == typeof(VolumeControl))
                    {
                        rq = new VolumeControlAppWriteRequest();
                    }

                    else if (SessionData.CurrentControl.GetType() == typeof(CommunicatonSettings))
                    {
                        rq = new WriteDeraggerCommsSettings();
                    }

                    else if (SessionData.CurrentControl.GetType() == typeof(V6DigitalAssignment))
                    {
                        rq = new V6DigitalIOWriteAssignment();
                    }

                    else if (SessionData.CurrentControl.GetType() == typeof(MappableInputsOutputs))
                    {
                        // V6DigitalAssignment and MappableInputsOutputs both send the same
                        // V6DigitalIOWriteAssignment request.
                        rq = new V6DigitalIOWriteAssignment();
                    }

                    else if (SessionData.CurrentControl.GetType() == typeof(IP_OP_SettingsControl))
                    {
                        rq = new WriteInputOutputSettings();
                    }

                    else if (SessionData.CurrentControl.GetType() == typeof(Scaling))
                    {
                        rq = new SendScalingInfo();
                    }

                    else if (SessionData.CurrentControl.GetType() == typeof(Analogues))
                    {
                        rq = new AnalogueInputSetPtsWriteRequest();
                    }
                    else if (SessionData.CurrentControl.GetType() == typeof(DynamicSetpoints))
                    {
                        rq = new DynamicSetpointsWriteRequest();
                    }
                    else if (SessionData.CurrentControl.GetType() == typeof(SelectiveSetpoints))
                    {
                        rq = new SelectiveSetpointsWriteRequest();
                    }
                    else if (SessionData.CurrentControl.GetType() == typeof(TemperatureMonitoring))
                    {
                        rq = new WriteTemperatureMonitoringSetpoints();
                    }
                    else if (SessionData.CurrentControl.GetType() == typeof(MeasuredFlow))
                    {
                        rq = new WritePumpEfficiencyParameters();
                    }
                    else if (SessionData.CurrentControl.GetType() == typeof(BasicFunction))
                    {
                        rq = new WriteBasicFunctionParameters();
                    }
                    else if (SessionData.CurrentControl.GetType() == typeof(TimedEvents))
                    {
                        rq = new WriteTimedEventSettings();
                    }
                    // From here the checks are separate if statements rather than part of the
                    // else-if chain above. Each compares against a different exact type, so at
                    // most one branch across the whole method can assign rq.
                    if (SessionData.CurrentControl.GetType() == typeof(FlowApplications))
                    {
                        // FlowApplications sends the same WritePumpEfficiencyParameters request
                        // that MeasuredFlow does in the chain above.
                        rq = new WritePumpEfficiencyParameters();
                    }
                    
                    if (SessionData.CurrentControl.GetType() == typeof(Diagnostics))
                    {
                        rq = new DailyLogMonitorWriteRequest();
                    }

                    if (SessionData.CurrentControl.GetType() == typeof(ProfibusSettings))
                    {
                        rq = new WriteProfibusSettings();
                    }
                    if (SessionData.CurrentControl.GetType() == typeof(PeriodicReset))
                    {
                        rq = new WritePeriodicResetSettings();
                    }

                    if (SessionData.CurrentControl.GetType() == typeof(SendAquaParameters))
                    {
                        // The RalvoRa configuration flag is passed to the request, so one request
                        // class serves both cases.
                        if (GuidedCommissioningHome.IsRalvoRaConfiguration)
                        {
                            rq = new WriteRalvoRaParameters(true);
                        }
                        else
                        {
                            rq = new WriteRalvoRaParameters(false);
                        }                        
                    }

                    if (SessionData.CurrentControl.GetType() == typeof(AdjustAnalogueInput))
                    {
                        // Only analogue input One has a write request here; for any other
                        // AnaNumber rq stays null and the click queues nothing.
                        if (((AdjustAnalogueInput)SessionData.CurrentControl).AnaNumber == AdjustAnalogueInput.AnalogueNumber.One)
                        {
                            rq = new WriteLevelInstrumentTankSetup();
                        }
                    }

                    // rq is null when the shown control's type matched none of the checks, in
                    // which case no request is queued and the cursors are unchanged.
                    if (rq != null)
                    {
                        // The wait cursor is set on both the shown control and the form only when
                        // AddCommsRequest returns true; a false result leaves the UI as it was.
                        if (SessionData.AddCommsRequest(rq, false, 1))
                        {
                            SessionData.CurrentControl.Cursor = Cursors.WaitCursor;
                            this.Cursor = Cursors.WaitCursor;
                        }
                    }
                }
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Sets Enabled to bEnable on nine buttons, passing the property by name to
        /// ThreadSafe.SetControlProperty. If one call throws, the exception is swallowed and every
        /// button after it in the list keeps its previous state.
        /// </summary>
        private void ButtonsEnable(bool bEnable)
        {
            try
            {
                ThreadSafe.SetControlProperty(buttonWrite, "Enabled", bEnable);
                ThreadSafe.SetControlProperty(buttonRead, "Enabled", bEnable);

                ThreadSafe.SetControlProperty(buttonWriteAll, "Enabled", bEnable);
                ThreadSafe.SetControlProperty(buttonReadAll, "Enabled", bEnable);
                ThreadSafe.SetControlProperty(buttonDefaults, "Enabled", bEnable);

                ThreadSafe.SetControlProperty(buttonApps, "Enabled", bEnable);
                ThreadSafe.SetControlProperty(buttonHome, "Enabled", bEnable);
                ThreadSafe.SetControlProperty(buttonMotorProtection, "Enabled", bEnable);

                ThreadSafe.SetControlProperty(buttonCheckCTOrientation, "Enabled", bEnable);
            }
            catch (Exception ex) { }
        }
#endregion
#region MBUSMAsterCallBack
        /// <summary>
        /// Reads numberOfRegisters holding registers starting at startAddress from slaveAddress,
        /// using the RTU master for ModbusRTU and the TCP master for ModbusTCP. It returns null for
        /// any other transport type and whenever the read throws. In the error case the exception
        /// message is copied into a local and dropped, so callers must check the result for null
        /// rather than expect an exception.
        /// </summary>
        public static ushort[] ReadHoldingRegisters(byte slaveAddress, ushort startAddress, ushort numberOfRegisters)
        {
            ushort[] buffer = null;
            try
            {
                if (SessionData.CommsTransportType == SessionData.ModbusTransportType.ModbusRTU)
                    buffer = SessionData.MBUSMasterDeragger.ReadHoldingRegisters(slaveAddress, startAddress, numberOfRegisters);
                else if (SessionData.CommsTransportType == SessionData.ModbusTransportType.ModbusTCP)
                    buffer = SessionData.MBUSMasterDeraggerIP.ReadHoldingRegisters(slaveAddress, startAddress, numberOfRegisters);
            }
            catch (Exception ex)
            {
                string messsage = ex.Message;
            }
            // buffer is still null here unless one of the two masters returned a result without
            // throwing.
            return buffer;
        }
#endregion
    }
}
