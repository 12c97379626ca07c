/*
 * Fills the tooltips, the measured-flow button state and the choice lists of the unit, divisor and
 * source combo boxes on this flow settings control, and turns stored indices back into multipliers
 * and unit labels. Help texts come from SessionData.DeraggerSetting.EnergyEfficiencySettings, and
 * the button state comes from a register read through SessionData.GetRegisterValue. The plural
 * "Combos" methods build a shared ComboItem list in a field, then hand it to a single-combo method
 * that binds a fresh copy to each box, so the list must exist before any box is bound. Most
 * methods catch exceptions without rethrowing, so a failure only skips the rest of that method's
 * steps.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PrinoZa.DisplayUtils;
using DeraggerSoftware.Classes;

namespace DeraggerSoftware
{
    public partial class FlowApplications : UserControl
    {
        /// <summary>
        /// Attaches a help tooltip to each flow setting control: five inflow monitors and five
        /// outflow monitors, each with threshold, debounce, trigger and action controls, then the
        /// unit and divisor combos and both meters' calibration fields. Everything runs inside one
        /// try, so an exception on any line, such as a null settings branch, leaves every later
        /// control without a tooltip.
        /// </summary>
        private void LoadHelpTexts()
        {
            try
            {
                // Inflow monitor 1; controls are matched by their numeric suffix, so IF0101 and
                // Threshold01 both go with Monitor01 help, and each later group of four repeats
                // this for the next monitor.
                toolTipForButtons.SetToolTip(this.maskedTBIF01Threshold01, SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor01SetPointHelp);
                toolTipForButtons.SetToolTip(this.maskedTBIF01Debounce01, SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor01DebounceHelp);
                toolTipForButtons.SetToolTip(this.cboTriggerIF0101, SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor01TriggerHelp);
                toolTipForButtons.SetToolTip(this.cboActionIF0101, SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor01ActionHelp);

                // Inflow monitor 2 follows the same four-control pattern, pairing suffix 02 with
                // the Monitor02 help texts.
                toolTipForButtons.SetToolTip(this.maskedTBIF01Threshold02, SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor02SetPointHelp);
                toolTipForButtons.SetToolTip(this.maskedTBIF01Debounce02, SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor02DebounceHelp);
                toolTipForButtons.SetToolTip(this.cboTriggerIF0102, SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor02TriggerHelp);
                toolTipForButtons.SetToolTip(this.cboActionIF0102, SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor02ActionHelp);

                // Inflow monitor 3 pairs suffix 03 with the Monitor03 help texts.
                toolTipForButtons.SetToolTip(this.maskedTBIF01Threshold03, SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor03SetPointHelp);
                toolTipForButtons.SetToolTip(this.maskedTBIF01Debounce03, SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor03DebounceHelp);
                toolTipForButtons.SetToolTip(this.cboTriggerIF0103, SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor03TriggerHelp);
                toolTipForButtons.SetToolTip(this.cboActionIF0103, SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor03ActionHelp);

                // Inflow monitor 4 pairs suffix 04 with the Monitor04 help texts.
                toolTipForButtons.SetToolTip(this.maskedTBIF01Threshold04, SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor04SetPointHelp);
                toolTipForButtons.SetToolTip(this.maskedTBIF01Debounce04, SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor04DebounceHelp);
                toolTipForButtons.SetToolTip(this.cboTriggerIF0104, SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor04TriggerHelp);
                toolTipForButtons.SetToolTip(this.cboActionIF0104, SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor04ActionHelp);

                // Inflow monitor 5 is the last inflow group; the outflow monitors that follow use
                // OF in place of IF and read from OutFlowRateMeter.OutflowMonitorSettings.
                toolTipForButtons.SetToolTip(this.maskedTBIF01Threshold05, SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor05SetPointHelp);
                toolTipForButtons.SetToolTip(this.maskedTBIF01Debounce05, SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor05DebounceHelp);
                toolTipForButtons.SetToolTip(this.cboTriggerIF0105, SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor05TriggerHelp);
                toolTipForButtons.SetToolTip(this.cboActionIF0105, SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.InflowMonitorSettings.Monitor05ActionHelp);

                //Outflow functions
                toolTipForButtons.SetToolTip(this.maskedTBOF01Threshold01, SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor01SetPointHelp);
                // Each outflow group mirrors its inflow group, so adding a sixth monitor means
                // adding four lines in both sections.
                toolTipForButtons.SetToolTip(this.maskedTBOF01Debounce01, SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor01DebounceHelp);
                toolTipForButtons.SetToolTip(this.cboTriggerOF0101, SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor01TriggerHelp);
                toolTipForButtons.SetToolTip(this.cboActionOF0101, SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor01ActionHelp);

                toolTipForButtons.SetToolTip(this.maskedTBOF01Threshold02, SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor02SetPointHelp);
                toolTipForButtons.SetToolTip(this.maskedTBOF01Debounce02, SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor02DebounceHelp);
                toolTipForButtons.SetToolTip(this.cboTriggerOF0102, SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor02TriggerHelp);
                toolTipForButtons.SetToolTip(this.cboActionOF0102, SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor02ActionHelp);

                toolTipForButtons.SetToolTip(this.maskedTBOF01Threshold03, SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor03SetPointHelp);
                toolTipForButtons.SetToolTip(this.maskedTBOF01Debounce03, SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor03DebounceHelp);
                toolTipForButtons.SetToolTip(this.cboTriggerOF0103, SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor03TriggerHelp);
                toolTipForButtons.SetToolTip(this.cboActionOF0103, SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor03ActionHelp);

                toolTipForButtons.SetToolTip(this.maskedTBOF01Threshold04, SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor04SetPointHelp);
                toolTipForButtons.SetToolTip(this.maskedTBOF01Debounce04, SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor04DebounceHelp);
                toolTipForButtons.SetToolTip(this.cboTriggerOF0104, SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor04TriggerHelp);
                toolTipForButtons.SetToolTip(this.cboActionOF0104, SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor04ActionHelp);

                toolTipForButtons.SetToolTip(this.maskedTBOF01Threshold05, SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor05SetPointHelp);
                toolTipForButtons.SetToolTip(this.maskedTBOF01Debounce05, SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor05DebounceHelp);
                toolTipForButtons.SetToolTip(this.cboTriggerOF0105, SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor05TriggerHelp);
                toolTipForButtons.SetToolTip(this.cboActionOF0105, SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor05ActionHelp);

                // The flow rate divisor, time unit and volume unit combos take their help from
                // EnergyEfficiencySettings itself rather than from a meter branch.
                this.toolTipForButtons.SetToolTip(this.comboBoxFlowRateDivisorIndex, SessionData.DeraggerSetting.EnergyEfficiencySettings.FlowRateDivisorHelp);
                this.toolTipForButtons.SetToolTip(this.comboBoxFlowRateTimeUnit, SessionData.DeraggerSetting.EnergyEfficiencySettings.FlowRateTimeUnitIndexHelp);
                this.toolTipForButtons.SetToolTip(this.comboBoxFlowRateVolumeUnit, SessionData.DeraggerSetting.EnergyEfficiencySettings.FlowRateVolumeUnitIndexHelp);

                // The daily volume log group covers the source, divisor and volume unit combos.
                this.toolTipForButtons.SetToolTip(this.comboBoxDailyVolumeLogSource, SessionData.DeraggerSetting.EnergyEfficiencySettings.DailyLoggedVolumeSourceHelp);
                this.toolTipForButtons.SetToolTip(this.comboBoxFlowDailyLogDivisorIndex, SessionData.DeraggerSetting.EnergyEfficiencySettings.DailyLogDivisorIndexHelp);
                this.toolTipForButtons.SetToolTip(this.comboBoxFlowDailyLogVolumeUnit, SessionData.DeraggerSetting.EnergyEfficiencySettings.DailyLogVolumeUnitIndexHelp);

                // The efficiency group has only a divisor and a volume unit here; no source combo
                // gets a tooltip in this method.
                this.toolTipForButtons.SetToolTip(this.comboBoxEfficiencyDivisorIndex, SessionData.DeraggerSetting.EnergyEfficiencySettings.EfficiencyDivisorIndexHelp);
                this.toolTipForButtons.SetToolTip(this.comboBoxEfficiencyVolumeUnitIndex, SessionData.DeraggerSetting.EnergyEfficiencySettings.EfficiencyVolumeUnitIndexHelp);

                // Outflow meter calibration: the zero-flow, full-flow and full-scale value boxes,
                // plus the analog input selector, which for the outflow meter is
                // comboBoxAnaIP1Assignment.
                this.toolTipForButtons.SetToolTip(this.maskedTextBoxZeroOutFlow, SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.CalibrationZeroFlowHelp);
                this.toolTipForButtons.SetToolTip(this.maskedTextBoxMaxOutFlow, SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.CalibrationFullFlowHelp);
                this.toolTipForButtons.SetToolTip(this.maskedTextBoxFullScaleOutFlowValue, SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.CalibrationValueAtFullScaleHelp);
                this.toolTipForButtons.SetToolTip(this.comboBoxAnaIP1Assignment, SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.AnalogSourceForOutflowMeterHelp);

                // Inflow meter calibration uses the same three fields, and its analog input
                // selector is comboBoxAnaIP2Assignment, so the two meters are wired to different
                // assignment combos.
                this.toolTipForButtons.SetToolTip(this.maskedTextBoxZeroInFlow, SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.CalibrationZeroFlowHelp);
                this.toolTipForButtons.SetToolTip(this.maskedTextBoxMaxInFlow, SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.CalibrationFullFlowHelp);
                this.toolTipForButtons.SetToolTip(this.maskedTextBoxFullScaleInFlowValue, SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.CalibrationValueAtFullScaleHelp);
                this.toolTipForButtons.SetToolTip(this.comboBoxAnaIP2Assignment, SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.AnalogSourceForInflowMeterHelp);
            }
            catch (Exception ex)
            { }
        }


        /// <summary>
        /// Only the measured-flow button is switched by this flag.
        /// </summary>
        private void EnableDisableButtons(bool bEnable)
        {
            buttonMeasuredFlow.Enabled = bEnable;
        }

        /// <summary>
        /// Sets IsMeasuredFlowAppEnabled from a device register, then gives the measured-flow
        /// button its matching tooltip and image. Values read before the register is current will
        /// show the wrong state until this runs again.
        /// </summary>
        private void InitializeButtons()
        {
            try
            {
                // The not-enabled text contains a CRLF, so its tooltip shows on two lines.
                string sNotEnabled = "This application is not currently enabled,\r\nClick button to enter an enable code.";
                string sEnabled = "This application is enabled.";

                // The register is read as an unsigned 16-bit value, so it is never negative.
                ushort regVal = SessionData.GetRegisterValue(1102);
                // Any nonzero value counts as enabled: 0 gives false, while 1 or 5 both give true.
                IsMeasuredFlowAppEnabled = (regVal > 0 ? true : false);
                // Image index 0 marks the enabled state and 1 the disabled state, so the button's
                // image list must keep that order.
                if (IsMeasuredFlowAppEnabled) { toolTipForButtons.SetToolTip(this.buttonMeasuredFlow, sEnabled); buttonMeasuredFlow.ImageIndex = 0; }
                else { toolTipForButtons.SetToolTip(this.buttonMeasuredFlow, sNotEnabled); buttonMeasuredFlow.ImageIndex = 1; }
            }
            catch (Exception ex)
            { }

        }

        /// <summary>
        /// Rebuilds the two-entry derived or measured list on every call, replacing whatever the
        /// field held before, and binds it to the given combo. Item values are 0 for derived and 1
        /// for measured, so a stored setting of 1 selects the measured entry.
        /// </summary>
        private void InitializeEfficiencySourceCombo(ComboBox theCombo)
        {
            try

            {
                DerivedOrMeasuredDataSourceCollection = new List<ComboItem>();
                DerivedOrMeasuredDataSourceCollection.Add(new ComboItem(0, DERIVED_STR));
                DerivedOrMeasuredDataSourceCollection.Add(new ComboItem(1, MEASURED_STR));

                List<ComboItem> tempList = new List<ComboItem>();
                // ToList gives the combo its own list object; in WinForms, controls bound to the
                // same list object share one CurrencyManager, and a selection in one would move
                // the others.
                tempList = DerivedOrMeasuredDataSourceCollection.ToList();

                // BeginUpdate and EndUpdate suppress repainting while the binding changes.
                // DisplayMember and ValueMember are set before DataSource, so the items appear
                // with ComboItem's Text shown and its Function used as SelectedValue.
                theCombo.BeginUpdate();
                theCombo.DisplayMember = "Text";
                theCombo.ValueMember = "Function";
                theCombo.DataSource = tempList;
                theCombo.EndUpdate();
            }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// Builds a three-entry source list for the daily volume log, valued 0 derived, 1 measured
        /// and 2 digital, and binds a copy to the given combo. Like the efficiency source list, it
        /// is rebuilt on each call.
        /// </summary>
        private void InitializeDailyVolumeLogSourceCombo(ComboBox theCombo)
        {
            try
            {
                FlowVolumeDataSourceCollection = new List<ComboItem>();
                FlowVolumeDataSourceCollection.Add(new ComboItem(0, DERIVED_FLOW_VOLUME_STR));
                FlowVolumeDataSourceCollection.Add(new ComboItem(1, MEASURED_FLOW_VOLUME_STR));
                FlowVolumeDataSourceCollection.Add(new ComboItem(2, DIGITAL_FLOW_VOLUME_STR));

                List<ComboItem> tempList = new List<ComboItem>();
                tempList = FlowVolumeDataSourceCollection.ToList();

                theCombo.BeginUpdate();
                theCombo.DisplayMember = "Text";
                theCombo.ValueMember = "Function";
                theCombo.DataSource = tempList;
                theCombo.EndUpdate();
            }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// Fills the shared volume unit list with values 0 to 3. These are the same codes, in the
        /// same order, that GetVolumeStringFromNumerator turns back into labels, so a new unit
        /// needs an entry in both places.
        /// </summary>
        private void InitializeVolumeNumeratorComboDataSource()
        {
            try
            {
                VolumeNumeratorDataSourceCollection = new List<ComboItem>();
                VolumeNumeratorDataSourceCollection.Add(new ComboItem(0, CUBEDMETER_STR));
                VolumeNumeratorDataSourceCollection.Add(new ComboItem(1, LITRE_STR));
                VolumeNumeratorDataSourceCollection.Add(new ComboItem(2, GALLONUK_STR));
                VolumeNumeratorDataSourceCollection.Add(new ComboItem(3, GALLONUS_STR));
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// The shared list has to be built first: InitializeVolumeNumeratorCombo copies the field
        /// with ToList, which throws on null, and that exception is caught, leaving the combo
        /// unbound.
        /// </summary>
        private void InitializeVolumeNumeratorCombos()
        {
            InitializeVolumeNumeratorComboDataSource();
            InitializeVolumeNumeratorCombo(comboBoxFlowRateVolumeUnit);
            InitializeVolumeNumeratorCombo(comboBoxFlowDailyLogVolumeUnit);
            InitializeVolumeNumeratorCombo(comboBoxEfficiencyVolumeUnitIndex);

            // The tank capacity volume combo shares the same unit list as the flow rate, daily log
            // and efficiency combos.
            InitializeVolumeNumeratorCombo(comboBoxTankCapacityVolumeUnit);
        }

        /// <summary>
        /// Binds a private copy of the shared volume unit list to one combo, using the same Text
        /// and Function members as the other combos. The shared list is left unchanged, so calling
        /// this for several boxes is repeatable.
        /// </summary>
        private void InitializeVolumeNumeratorCombo(ComboBox theCombo)
        {
            try
            {
                List<ComboItem> tempList = new List<ComboItem>();
                tempList = VolumeNumeratorDataSourceCollection.ToList();

                theCombo.BeginUpdate();
                theCombo.DisplayMember = "Text";
                theCombo.ValueMember = "Function";
                theCombo.DataSource = tempList;
                theCombo.EndUpdate();
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Builds the time unit list from the SECOND, MIN, HOUR and DAY constants and binds it to
        /// the flow rate time combo, the only combo that uses it. The list building is outside any
        /// try, so an exception here reaches the caller.
        /// </summary>
        private void InitializeTimeDenominatorCombos()
        {
            TimeDenominatorDataSourceCollection = new List<ComboItem>();
            TimeDenominatorDataSourceCollection.Add(new ComboItem(SECOND, SECOND_STR));
            TimeDenominatorDataSourceCollection.Add(new ComboItem(MIN, MIN_STR));
            TimeDenominatorDataSourceCollection.Add(new ComboItem(HOUR, HOUR_STR));
            TimeDenominatorDataSourceCollection.Add(new ComboItem(DAY, DAY_STR));
            InitializeTimeDenominatorCombo(comboBoxFlowRateTimeUnit);
        }

        /// <summary>
        /// Binds a private copy of the time unit list, so the field must be filled first, as
        /// InitializeTimeDenominatorCombos does just before its call.
        /// </summary>
        private void InitializeTimeDenominatorCombo(ComboBox theCombo)
        {
            try
            {
                List<ComboItem> tempList = new List<ComboItem>();
                tempList = TimeDenominatorDataSourceCollection.ToList();

                theCombo.BeginUpdate();
                theCombo.DisplayMember = "Text";
                theCombo.ValueMember = "Function";
                theCombo.DataSource = tempList;
                theCombo.EndUpdate();
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Builds the nineteen-entry divisor list and binds a copy to four combos: flow rate, daily
        /// log, tank capacity and efficiency. Values 0 to 9 and 16 are written as literals, the
        /// rest come from DIVIDER_ constants, and GetMultiplierFromDividerIndex reads these values
        /// as indices 0 to 18. The list building is outside any try, so an exception here reaches
        /// the caller.
        /// </summary>
        private void InitializeDivisorCombos()
        {
            TimeDivisorDataSourceCollection = new List<ComboItem>();
            TimeDivisorDataSourceCollection.Add(new ComboItem(0, DIVIDER_0_STR));
            TimeDivisorDataSourceCollection.Add(new ComboItem(1, DIVIDER_1_STR));
            TimeDivisorDataSourceCollection.Add(new ComboItem(2, DIVIDER_2_STR));
            TimeDivisorDataSourceCollection.Add(new ComboItem(3, DIVIDER_3_STR));
            TimeDivisorDataSourceCollection.Add(new ComboItem(4, DIVIDER_4_STR));
            TimeDivisorDataSourceCollection.Add(new ComboItem(5, DIVIDER_5_STR));
            TimeDivisorDataSourceCollection.Add(new ComboItem(6, DIVIDER_6_STR));
            TimeDivisorDataSourceCollection.Add(new ComboItem(7, DIVIDER_7_STR));
            TimeDivisorDataSourceCollection.Add(new ComboItem(8, DIVIDER_8_STR));
            TimeDivisorDataSourceCollection.Add(new ComboItem(9, DIVIDER_9_STR));
            TimeDivisorDataSourceCollection.Add(new ComboItem(DIVIDER_10, DIVIDER_10_STR));
            TimeDivisorDataSourceCollection.Add(new ComboItem(DIVIDER_11, DIVIDER_11_STR));
            TimeDivisorDataSourceCollection.Add(new ComboItem(DIVIDER_12, DIVIDER_12_STR));
            TimeDivisorDataSourceCollection.Add(new ComboItem(DIVIDER_13, DIVIDER_13_STR));
            TimeDivisorDataSourceCollection.Add(new ComboItem(DIVIDER_14, DIVIDER_14_STR));
            TimeDivisorDataSourceCollection.Add(new ComboItem(DIVIDER_15, DIVIDER_15_STR));
            TimeDivisorDataSourceCollection.Add(new ComboItem(16, DIVIDER_16_STR));
            TimeDivisorDataSourceCollection.Add(new ComboItem(DIVIDER_17, DIVIDER_17_STR));
            TimeDivisorDataSourceCollection.Add(new ComboItem(DIVIDER_18, DIVIDER_18_STR));

            // Each box gets its own copy, so choosing a divisor for flow rate does not change the
            // daily log, tank or efficiency choice.
            InitializeDivisorCombo(comboBoxFlowRateDivisorIndex);
            InitializeDivisorCombo(comboBoxFlowDailyLogDivisorIndex);
            InitializeDivisorCombo(comboBoxTankCapacityDivisorIndex);
            InitializeDivisorCombo(comboBoxEfficiencyDivisorIndex);
        }

        /// <summary>
        /// Binds a private copy of the shared divisor list to one combo, so InitializeDivisorCombos
        /// must fill TimeDivisorDataSourceCollection before calling it.
        /// </summary>
        private void InitializeDivisorCombo(ComboBox theCombo)
        {
            try
            {
                List<ComboItem> tempList = new List<ComboItem>();
                tempList = TimeDivisorDataSourceCollection.ToList();

                theCombo.BeginUpdate();
                theCombo.DisplayMember = "Text";
                theCombo.ValueMember = "Function";
                theCombo.DataSource = tempList;
                theCombo.EndUpdate();
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Turns a divisor index into a scale factor without touching any state. Indices 0 to 9
        /// give 10 raised to the index, and 10 to 18 give 10 raised to minus (index minus 9). For
        /// example, 3 gives 1000 and 12 gives 1/1000 = 0.001. Any other index, such as -1 or 19,
        /// falls to the default and gives 1, the same as index 0, so a bad stored index cannot be
        /// told apart from no scaling.
        /// </summary>
        public static double GetMultiplierFromDividerIndex(int dividerIndex)
        {
            double multiplier = 1.0;
            switch (dividerIndex)
            {
                case 0:
                    multiplier = 1;
                    break;
                case 1:
                    multiplier = 10;
                    break;
                case 2:
                    multiplier = 100;
                    break;
                case 3:
                    multiplier = 1000.0;
                    break;
                case 4:
                    multiplier = 10000.0;
                    break;
                case 5:
                    multiplier = 100000.0;
                    break;
                case 6:
                    multiplier = 1000000.0;
                    break;
                case 7:
                    multiplier = 10000000.0;
                    break;
                case 8:
                    multiplier = 100000000.0;
                    break;
                case 9:
                    multiplier = 1000000000.0;
                    break;
                case 10:
                    // The negative-power cases are written as 1.0 divided by a power of ten. This
                    // keeps the arithmetic in floating point; with whole numbers, 1 / 10 would be
                    // 0.
                    multiplier = 1.0 / 10.0;
                    break;
                case 11:
                    multiplier = 1.0 / 100.0;
                    break;
                case 12:
                    multiplier = 1.0 / 1000.0;
                    break;
                case 13:
                    multiplier = 1.0 / 10000.0;
                    break;
                case 14:
                    multiplier = 1.0 / 100000.0;
                    break;
                case 15:
                    multiplier = 1.0 / 1000000.0;
                    break;
                case 16:
                    multiplier = 1.0 / 10000000.0;
                    break;
                case 17:
                    multiplier = 1.0 / 100000000.0;
                    break;
                case 18:
                    multiplier = 1.0 / 1000000000.0;
                    break;
                default:
                    multiplier = 1;
                    break;
            }
            return multiplier;
        }

        /// <summary>
        /// Maps a volume unit code to its label, using the same 0 to 3 order as
        /// VolumeNumeratorDataSourceCollection. For example, 2 gives the UK gallon label, and any
        /// code outside 0 to 3, such as 7, matches no case and returns an empty string. It is
        /// static, so it can be called without a control instance.
        /// </summary>
        public static string GetVolumeStringFromNumerator(int numerator)
        {
            string returnString = string.Empty;
            try
            {
                switch (numerator)
                {
                    case 0:
                        returnString = CUBEDMETER_STR;
                        break;
                    case 1:
                        returnString = LITRE_STR;
                        break;
                    case 2:
                        returnString = GALLONUK_STR;
                        break;
                    case 3:
                        returnString = GALLONUS_STR;
                        break;
                }
            }
            catch (Exception ex) { }
            return returnString;
        }

        /// <summary>
        /// Maps a time unit code to its label: 0 seconds, 1 minutes, 2 hours, 3 days. Any other
        /// code returns an empty string. The parameter is named numerator even though the value is
        /// the time denominator code.
        /// </summary>
        public static string GetTimeStringFromDenominator(int numerator)
        {
            string returnString = string.Empty;
            try
            {
                switch (numerator)
                {
                    case 0:
                        returnString = SECOND_STR;
                        break;
                    case 1:
                        returnString = MIN_STR;
                        break;
                    case 2:
                        returnString = HOUR_STR;
                        break;
                    case 3:
                        returnString = DAY_STR;
                        break;
                }
            }
            catch (Exception ex) { }
            return returnString;
        }
    }
}
