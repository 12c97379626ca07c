/*
 * Event handlers for a flow-applications settings screen, writing user input straight into the
 * shared SessionData.DeraggerSetting tree and driving device reads through SessionData's comms
 * queue. Debounce text boxes are checked by CheckRange against each monitor's Lo/Hi limits, and
 * trigger and action combo boxes store the selected ComboItem.Function. Entering the measured or
 * derived flow tabs while connected shows an EnableApp dialog until that app is enabled.
 * CommsCompletionHandler handles finished requests from the shared background worker, loading
 * parameters, polled values or defaults, and the timer queues value polls. Choosing a tank shape
 * swaps the tank editor control and recomputes the suggested capacity divisor text.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using PrinoZa;
using DeraggerSoftware.Classes;
using DeraggerSoftware.UserControls.Dialogs;

namespace DeraggerSoftware
{
    public partial class FlowApplications : UserControl
    {
        /// <summary>
        /// Stores the outflow monitor 1 debounce on every keystroke; when CheckRange rejects the
        /// text, it returns -1 and that -1 is what gets stored.
        /// </summary>
        private void maskedTBOF01Debounce01_TextChanged(object sender, EventArgs e)
        {
            SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor01Debounce = 
                (int)CheckRange(maskedTBOF01Debounce01, 
                                SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor01DebounceRangeLo,
                                SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor01DebounceRangeHi, 
                                typeof(int));
        }

        /// <summary>
        /// Same as the monitor 1 handler, but uses monitor 2's debounce field and its own Lo/Hi
        /// limits.
        /// </summary>
        private void maskedTBOF01Debounce02_TextChanged(object sender, EventArgs e)
        {
            SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor02Debounce = 
                (int)CheckRange(maskedTBOF01Debounce02,
                                SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor02DebounceRangeLo,
                                SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor02DebounceRangeHi,
                                typeof(int));
        }

        /// <summary>
        /// Same pattern for monitor 3's debounce value and range.
        /// </summary>
        private void maskedTBOF01Debounce03_TextChanged(object sender, EventArgs e)
        {
            SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor03Debounce =
                (int)CheckRange(maskedTBOF01Debounce03,
                                SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor03DebounceRangeLo,
                                SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor03DebounceRangeHi,
                                typeof(int));
        }

        /// <summary>
        /// Same pattern for monitor 4's debounce value and range.
        /// </summary>
        private void maskedTBOF01Debounce04_TextChanged(object sender, EventArgs e)
        {
            SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor04Debounce = 
                (int)CheckRange(maskedTBOF01Debounce04,
                                SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor04DebounceRangeLo,
                                SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor04DebounceRangeHi,
                                typeof(int));
        }

        /// <summary>
        /// Same pattern for monitor 5's debounce value and range.
        /// </summary>
        private void maskedTBOF01Debounce05_TextChanged(object sender, EventArgs e)
        {
            SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor05Debounce = 
                (int)CheckRange(maskedTBOF01Debounce05,
                                SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor05DebounceRangeLo,
                                SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor05DebounceRangeHi,
                                typeof(int));
        }

        /// <summary>
        /// Copies the chosen trigger's Function code into monitor 1's trigger setting.
        /// </summary>
        private void cboTriggerOF0101_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With no selection, item is null and reading Function throws; a non-ComboItem entry
            // throws on the cast. Either exception is swallowed here, so the stored trigger keeps
            // its old value.
            try
            {
                DisplayUtils.ComboItem item = (DisplayUtils.ComboItem) cboTriggerOF0101.SelectedItem;
                SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor01Trigger = item.Function;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Monitor 2 trigger, handled the same way as monitor 1, including the swallowed null or
        /// cast failure.
        /// </summary>
        private void cboTriggerOF0102_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                DisplayUtils.ComboItem item = (DisplayUtils.ComboItem) cboTriggerOF0102.SelectedItem;
                SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor02Trigger =
                    item.Function;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Monitor 3 trigger, handled the same way as monitor 1.
        /// </summary>
        private void cboTriggerOF0103_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                DisplayUtils.ComboItem item = (DisplayUtils.ComboItem) cboTriggerOF0103.SelectedItem;
                SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor03Trigger =
                    item.Function;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Monitor 4 trigger, handled the same way as monitor 1.
        /// </summary>
        private void cboTriggerOF0104_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                DisplayUtils.ComboItem item = (DisplayUtils.ComboItem) cboTriggerOF0104.SelectedItem;
                SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor04Trigger =
                    item.Function;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Monitor 5 trigger, handled the same way as monitor 1.
        /// </summary>
        private void cboTriggerOF0105_SelectedIndexChanged(object sender, EventArgs e)
        {
                try
                {
                    DisplayUtils.ComboItem item = (DisplayUtils.ComboItem)cboTriggerOF0105.SelectedItem;
                    SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor05Trigger = item.Function;
                }
                catch (Exception)
                {
                }
        }

        /// <summary>
        /// Copies the chosen action's Function code into monitor 1's Function setting. A missing
        /// selection or bad item type is ignored and the old value stays.
        /// </summary>
        private void cboActionOF0101_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                DisplayUtils.ComboItem item = (DisplayUtils.ComboItem)cboActionOF0101.SelectedItem;
                SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor01Function = item.Function;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Monitor 2 action, handled like monitor 1.
        /// </summary>
        private void cboActionOF0102_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                DisplayUtils.ComboItem item = (DisplayUtils.ComboItem)cboActionOF0102.SelectedItem;
                SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor02Function = item.Function;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Monitor 3 action, handled like monitor 1.
        /// </summary>
        private void cboActionOF0103_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                DisplayUtils.ComboItem item = (DisplayUtils.ComboItem)cboActionOF0103.SelectedItem;
                SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor03Function = item.Function;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Monitor 4 action, handled like monitor 1.
        /// </summary>
        private void cboActionOF0104_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                DisplayUtils.ComboItem item = (DisplayUtils.ComboItem)cboActionOF0104.SelectedItem;
                SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor04Function = item.Function;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Monitor 5 action, handled like monitor 1.
        /// </summary>
        private void cboActionOF0105_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                DisplayUtils.ComboItem item = (DisplayUtils.ComboItem)cboActionOF0105.SelectedItem;
                SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor05Function = item.Function;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Parses the box's text as decimal or, for any other type, as int, and checks it against
        /// the inclusive range loRange..hiRange. It returns the parsed value boxed, or -1 of the
        /// matching type on failure, and shows or clears an error icon on the box through
        /// errorProviderFlowMonitor.
        /// </summary>
        private Object CheckRange(MaskedTextBox mtb, int loRange, int hiRange, Type type)
        {
            // The failure value is set before parsing so every exit through the catch returns -1.
            // It is boxed as decimal for decimal requests so the caller can unbox it to decimal.
            Object returnValue = 0;
            if (type == typeof(decimal))
                returnValue = decimal.MinusOne;
            else
                returnValue = -1;

            try
            {
                Object value = (Object)0;
                if (type == typeof(decimal))
                {
                    value = decimal.Parse(mtb.Text);
                    // The int limits widen implicitly to decimal here, so a decimal check of 2.5
                    // against 0..3 passes.
                    if (((decimal)value < loRange) || ((decimal)value > hiRange))
                        throw new Exception("Value out of range");
                    else
                        returnValue = (decimal)value;
                }
                else
                {
                    // Example with range 0..100: "42" returns 42 and clears the error. "150"
                    // parses, fails the bounds check, keeps its text and returns -1 with "Value
                    // must be in range 0..100". Text like "abc" fails to parse.
                    value = int.Parse(mtb.Text);
                    if (((int)value < loRange) || ((int)value > hiRange))
                        throw new Exception("Value out of range");
                    else
                        returnValue = (int)value;
                }
                // This is reached only when the value is valid, so it clears any earlier error
                // icon on this box.
                errorProviderFlowMonitor.SetError(mtb, "");
            }
            catch (Exception enex)
            {
                // Only text that fails to parse is wiped. A well-formed number that is out of
                // range stays visible so the user can correct it.
                if (enex is FormatException)
                    mtb.Text = String.Empty;
                // The same message is used for both parse failures and range failures.
                string message = "Value must be in range " + loRange + ".." + hiRange;
                errorProviderFlowMonitor.SetError(mtb, message);
            }
            return returnValue;
        }

        /// <summary>
        /// Runs whenever the measured flow tab is entered. When offline it does nothing, so the tab
        /// opens without any enable check.
        /// </summary>
        private void tabPageMeasuredFlow_Enter(object sender, EventArgs e)
        {
            try
            {
                if (SessionData.IsConnectedToDeragger() == true)
                {
                    // The flag comes from register 1102 in CommsCompletionHandler or from an
                    // earlier OK in this dialog, so the prompt shows only while the app is off.
                    if (!IsMeasuredFlowAppEnabled)
                    {
                        EnableApp fAppEnable = new EnableApp(new MeasuredFlowSetupInfo());
                        if (fAppEnable.ShowDialog() == DialogResult.OK)
                        {
                            IsMeasuredFlowAppEnabled = true;
                        }
                        else
                        {
                            // Cancelling sends the user back to the config tab, so the measured
                            // flow tab can't stay open while the app is disabled.
                            tabFlowApps.SelectedTab = tabPageFlowAppConfig;
                        }
                    }
                }
                else
                    return;
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Works like tabPageMeasuredFlow_Enter, but for the derived flow app. Its flag comes from
        /// register 1101.
        /// </summary>
        private void tabPageDerivedFlow_Enter(object sender, EventArgs e)
        {
            try
            {
                if (SessionData.IsConnectedToDeragger() == true)
                {
                    if (!IsDerivedFlowAppEnabled)
                    {
                        EnableApp fAppEnable = new EnableApp(new DerivedFlowSetupInfo());
                        if (fAppEnable.ShowDialog() == DialogResult.OK)
                        {
                            IsDerivedFlowAppEnabled = true;
                        }
                        else
                        {
                            tabFlowApps.SelectedTab = tabPageFlowAppConfig;
                        }
                    }
                }
                else
                    return;
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// When the measured flow app is enabled, this replaces the whole host panel with a new
        /// MeasuredFlow control.
        /// </summary>
        private void SAVEDbuttonMeasuredFlow_Click(object sender, EventArgs e)
        {
            if (IsMeasuredFlowAppEnabled == true)
            {
                // Clearing first leaves the new MeasuredFlow as the panel's only child.
                // CurrentControl is updated so the poll timer stops seeing this screen as current.
                _panel.Controls.Clear();
                MeasuredFlow measuredFlow = new MeasuredFlow(_panel);
                SessionData.CurrentControl = measuredFlow;
                _panel.Controls.Add(measuredFlow);
            }
            else
            {
                // When the app is disabled, this shows the enable dialog. Buttons are
                // re-initialised and a full read is queued whatever the dialog returns, so the
                // screen picks up the device's actual state.
                EnableApp fAppEnable = new EnableApp(new MeasuredFlowSetupInfo());
                fAppEnable.ShowDialog();
                InitializeButtons();
                ReadAllRequest();
            }
        }

        /// <summary>
        /// Sets IsDigitalFlowMeterInputPresent when any of registers 701, 702 or 703 holds 8. If a
        /// register read throws, the flag keeps its previous value.
        /// </summary>
        private void CheckForDigitalFlowmeterInput()
        {
            try
            {
                ushort r601 = SessionData.GetRegisterValue(701);
                ushort r602 = SessionData.GetRegisterValue(702);
                ushort r603 = SessionData.GetRegisterValue(703);

                if ((r601 == 8) || (r602 == 8) || (r603 == 8))
                    IsDigitalFlowMeterInputPresent = true;
                else
                    IsDigitalFlowMeterInputPresent = false;
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// When this control is detached from its parent, it disposes itself, which stops its timer
        /// and its comms subscription.
        /// </summary>
        private void FlowApplications_ParentChanged(object sender, EventArgs e)
        {
            if (Parent == null)
            {
                Dispose();
            }
        }

        /// <summary>
        /// Besides the designer components, this stops and releases the poll timer and unhooks the
        /// completion handler from SessionData's shared background worker. Without the unhook, that
        /// long-lived worker would keep calling into a disposed control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            TimerReadOutFlowValues.Stop();

            TimerReadOutFlowValues.Dispose();
            TimerReadOutFlowValues = null;

            // The handler field is set to null after removal, so a second pass skips the
            // unsubscribe.
            if (completionHandler != null)
            {
                SessionData.DeraggerCommsManagerBGW.RunWorkerCompleted -= completionHandler;
                completionHandler = null;
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Handles every request completed by the shared comms worker. Cancelled or failed runs are
        /// ignored, and successful ones are routed by the runtime type of e.Result.
        /// </summary>
        private void CommsCompletionHandler(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (!e.Cancelled)
                {
                    if (e.Error == null)
                    {
                        DeraggerCommsRequest request = (DeraggerCommsRequest) e.Result;

                        // After a parameter read, settings objects are reloaded from the device
                        // registers before the enable flags and initial values are derived from
                        // them.
                        if (request is ReadFlowAppParameters)
                        {
                            SessionData.DeraggerSetting.EnergyEfficiencySettings.LoadSessionDataFromDeragger();

                            SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.LoadSessionDataFromDeragger();
                            SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.LoadSessionDataFromDeragger();

                            try
                            {
                                // Any nonzero value in register 1102 counts as measured flow
                                // enabled, and in register 1101 as derived flow enabled. If the
                                // reads throw, both flags keep their previous values.
                                ushort r1102 = SessionData.GetRegisterValue(1102);
                                IsMeasuredFlowAppEnabled = (r1102 > 0 ? true : false);

                                r1102 = SessionData.GetRegisterValue(1101);
                                IsDerivedFlowAppEnabled = (r1102 > 0 ? true : false);
                            }
                            catch (Exception)
                            { }

                            CheckForDigitalFlowmeterInput();

                            // Passes false where the LoadDefaultsRequest branch passes true.
                            // Digital input detection runs first, so LoadInitialValues sees the
                            // updated flag.
                            LoadInitialValues(false);

                            EnableDisableButtons(true);
                            Cursor = Cursors.Default;

                            InitializeButtons();
                        }
                        else if (request is ReadFlowAppValues)
                        {
                            LoadPolledValues();
                        }
                        else if (request is WritePumpEfficiencyParameters)
                        {
                            // After a write, this queues a ReadFlowAppParameters so the screen
                            // reloads what the device now holds. The cursor reset here suggests
                            // the write path sets a busy cursor.
                            SessionData.AddCommsRequest(new ReadFlowAppParameters(), false, 1);
                            Cursor = Cursors.Default;
                        }
                        else if (request is LoadDefaultsRequest)
                        {
                            LoadInitialValues(true);
                        }
                        // This is a separate if rather than another else-if, so it is tested even
                        // after one of the branches above has run.
                        if (request is ReadAllData)
                        {
                            EnableDisableButtons(true);
                            InitializeButtons();
                        }
                    }
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Queues a value poll only while this screen is SessionData.CurrentControl and a device is
        /// connected. Its result comes back through the ReadFlowAppValues branch of
        /// CommsCompletionHandler.
        /// </summary>
        private void timerReadOutFlowValues_Tick(object sender, EventArgs e)
        {
            if ((SessionData.CurrentControl.GetType() == typeof(FlowApplications)) && (SessionData.IsConnectedToDeragger() == true))
            {
                // This poll is queued with priority 2, while a post-write parameter read uses 1.
                SessionData.AddCommsRequest(new ReadFlowAppValues(), false, 2);
            }
        }

        /// <summary>
        /// Walks down the ActiveControl chain through nested ContainerControls and returns the
        /// innermost control reached. A control that is not a ContainerControl, such as a Panel, is
        /// returned unchanged. An empty ActiveControl ends the walk with null.
        /// </summary>
        public static Control FindFocusedControl(Control control)
        {
            var container = control as ContainerControl;
            while (container != null)
            {
                control = container.ActiveControl;
                container = control as ContainerControl;
            }
            return control;
        }

        /// <summary>
        /// A tank shape change delegates all of its work to TankShapeHasChanged.
        /// </summary>
        private void comboBoxTankShape_SelectedIndexChanged(object sender, EventArgs e)
        {
            TankShapeHasChanged();
        }

        /// <summary>
        /// Recomputes the suggested divisor and capacity text for the selected shape without
        /// swapping the tank editor control. Unlike TankShapeHasChanged it has no try/catch, so a
        /// null selection throws to the caller.
        /// </summary>
        private void DimensionChanged()
        {
            DisplayUtils.ComboItem item = (DisplayUtils.ComboItem)comboBoxTankShape.SelectedItem;
            Int32 divisorIndex = 0;

            SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankShape = item.Function;
            var theUnits = GetVolumeStringFromNumerator(SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCapacityNumeratorIndex);
            double theCapacity = 0;

            // The shapes are tested with separate ifs. A Function matching none of them leaves
            // divisorIndex at 0 and the capacity at 0.
            if (item.Function == (int)GeometricTank.TheShape.Cylinder)
            {
                divisorIndex = CylinderTank.CalculateVolumeDivisorIndex(out theCapacity);
            }

            if (item.Function == (int)GeometricTank.TheShape.Cuboid)
            {
                divisorIndex = CuboidTank.CalculateVolumeDivisorIndex(out theCapacity);
            }

            if (item.Function == (int)GeometricTank.TheShape.CylinderConical)
            {
                divisorIndex = CylinderWithConeTank.CalculateVolumeDivisorIndex(out theCapacity);
            }

            // The boxed Int32 is assigned as the selected item, so it takes effect only if the
            // combo's list holds a matching Int32.
            comboBoxTankCapacityDivisorIndex.SelectedItem = divisorIndex;
            // The two branding texts differ only in the target name at the end of the sentence.
            if (FileUtils.LocalAppFiles.branding == FileUtils.LocalAppFiles.Branding.CYBEVIK)
            {
                labelSuggestedDivisor.Text = "The tank capacity will be " + theCapacity + " " + theUnits + ". The tank capacity divisor will be set to " + GetDivisorStringFromIndex(divisorIndex) + " before writing to the DTC.";
            }
            else
            {
                labelSuggestedDivisor.Text = "The tank capacity will be " + theCapacity + " " + theUnits + ". The tank capacity divisor will be set to " + GetDivisorStringFromIndex(divisorIndex) + " before writing to the Deragger.";
            }
        }

        /// <summary>
        /// Stores the selected shape in settings and in the TankShape member, shows the matching
        /// tank editor, and then computes the divisor and label the same way DimensionChanged does.
        /// Any exception, including a null selection, is swallowed.
        /// </summary>
        private void TankShapeHasChanged()
        {
		    try
		    {
			    Control focusedControl = FindFocusedControl(panelTankConfiguration);
			    DisplayUtils.ComboItem item = (DisplayUtils.ComboItem)comboBoxTankShape.SelectedItem;
                Int32 divisorIndex = 0;

			    SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankShape = item.Function;
			    var theUnits = GetVolumeStringFromNumerator(SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCapacityNumeratorIndex);
			    double theCapacity = 0;

			    // Each shape reuses the same tank control instance, so values entered in an editor
			    // are kept when the user switches shape and back.
			    if (item.Function == (int)GeometricTank.TheShape.Cylinder)
			    {
				    LoadControl(MyCylinderTank);
                    TankShape = item.Function;
				    divisorIndex = CylinderTank.CalculateVolumeDivisorIndex(out theCapacity);
			    }

			    if (item.Function == (int)GeometricTank.TheShape.Cuboid)
			    {
				    LoadControl(MyCuboidTank);
                    TankShape = item.Function;
				    divisorIndex = CuboidTank.CalculateVolumeDivisorIndex(out theCapacity);
			    }

			    if (item.Function == (int)GeometricTank.TheShape.CylinderConical)
			    {
				    LoadControl(MyCylinderWithConeTank);
                    TankShape = item.Function;
                    divisorIndex = CylinderWithConeTank.CalculateVolumeDivisorIndex(out theCapacity);
                }

			    // The divisor combo is updated before the label is built, and both use the same
			    // divisorIndex.
			    comboBoxTankCapacityDivisorIndex.SelectedItem = divisorIndex;
			    if (FileUtils.LocalAppFiles.branding == FileUtils.LocalAppFiles.Branding.CYBEVIK)
			    {
				    labelSuggestedDivisor.Text = "The tank capacity will be " + theCapacity + " " + theUnits + ". The tank capacity divisor will be set to " + GetDivisorStringFromIndex(divisorIndex) + " before writing to the DTC.";
			    }
			    else
			    {
				    labelSuggestedDivisor.Text = "The tank capacity will be " + theCapacity + " " + theUnits + ". The tank capacity divisor will be set to " + GetDivisorStringFromIndex(divisorIndex) + " before writing to the Deragger.";
			    }
		    }
		    catch (Exception)
            { }
        }

        /// <summary>
        /// Makes theControl the only child of panelTankConfiguration. The removed control is not
        /// disposed, which lets it be added back later.
        /// </summary>
        private void LoadControl(UserControl theControl)
        {
            try
            {
                panelTankConfiguration.Controls.Clear();
                panelTankConfiguration.Controls.Add(theControl);
            }
            catch (Exception)
            { }
        }
    }
}
