/*
 * Fills this control's combo boxes with the unit, divisor, trigger, action, source and tank-shape
 * choices, and turns stored register codes back into display text. The Initialize methods build
 * each list in a fixed order, and the static lookups translate a code or index into a string or
 * multiplier in that same order, so a stored index picks the same meaning on both sides. The Set
 * and Get pairs map device codes to combo positions and back. The unit setters read registers
 * through SessionData and write the unit text into group-box titles and labels. ReadAllRequest
 * queues a full read through the comms queue. Nearly every method swallows its own exceptions, so
 * a failure leaves the control partly set up rather than throwing to the caller.
 */
using log4net;
using DeraggerSoftware.Classes;
using System;
using System.IO.Ports;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace DeraggerSoftware
{
    public partial class FlowApplications : System.Windows.Forms.UserControl
    {
        #region --- GUI Functions ---
        /// <summary>
        /// Shows whether the measured-flow application is enabled by reading register 1102 from
        /// SessionData and setting the button's tooltip and image to match. Any nonzero value
        /// counts as enabled, which gives image index 0; zero gives image index 1 and the tooltip
        /// asking for an enable code.
        /// </summary>
        private void InitializeButtons()
        {
            try
            {
                string _enabledTip = "This application is not currently enabled,\r\nClick button to enter an enable code.";
                string _disabledTip = "This application is enabled.";

                ushort _measuredAppEnabledValue = SessionData.GetRegisterValue(1102);
                // Sets IsMeasuredFlowAppEnabled as well as the button, so the flag and the
                // button's look are taken from the same register read.
                IsMeasuredFlowAppEnabled = (_measuredAppEnabledValue > 0) ? true : false;
                if (IsMeasuredFlowAppEnabled)
                {
                    toolTipForButtons.SetToolTip(buttonMeasuredFlow, _disabledTip);
                    buttonMeasuredFlow.ImageIndex = 0;
                }
                else
                {
                    toolTipForButtons.SetToolTip(buttonMeasuredFlow, _enabledTip);
                    buttonMeasuredFlow.ImageIndex = 1;
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Offers only the MEASURED source for efficiency. The combo is cleared first, so calling
        /// this again rebuilds the list instead of adding a second copy.
        /// </summary>
        private void InitializeEfficiencySourceCombo(ComboBox theCombo)
        {
            try
            {
                theCombo.Items.Clear();
                theCombo.Items.Add(new DeraggerComboItem(MEASURED, MEASURED_STR));
            }
            catch (Exception)
            { }
        }
        /// <summary>
        /// Lists two daily-log volume sources, measured and digital, in that order, so measured is
        /// index 0 and digital is index 1 in this combo.
        /// </summary>
        private void InitializeDailyVolumeLogSourceCombo(ComboBox theCombo)
        {
            try
            {
                theCombo.Items.Clear();
                theCombo.Items.Add(new DeraggerComboItem(MEASURED_FLOW_VOLUME, MEASURED_FLOW_VOLUME_STR));
                theCombo.Items.Add(new DeraggerComboItem(DIGITAL_FLOW_VOLUME, DIGITAL_FLOW_VOLUME_STR));
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Gives the flow-rate, daily-log, efficiency and tank-capacity volume combos the same four
        /// units, so one volume index means the same unit in all four.
        /// </summary>
        private void InitializeVolumeNumeratorCombos()
        {
            InitializeVolumeNumeratorCombo(comboBoxFlowRateVolumeUnit);
            InitializeVolumeNumeratorCombo(comboBoxFlowDailyLogVolumeUnit);
            InitializeVolumeNumeratorCombo(comboBoxEfficiencyVolumeUnitIndex);
            InitializeVolumeNumeratorCombo(comboBoxTankCapacityVolumeUnit);
        }
        /// <summary>
        /// Adds the items in the order that GetVolumeStringFromNumerator decodes: 0 is cubic metre,
        /// 1 litre, 2 UK gallon, 3 US gallon. Reordering these lines without changing that switch
        /// would show one unit in the combo and another in the titles.
        /// </summary>
        private void InitializeVolumeNumeratorCombo(ComboBox theCombo)
        {
            try
            {
                theCombo.Items.Clear();
                theCombo.Items.Add(new DeraggerComboItem(CUBEDMETER, CUBEDMETER_STR));
                theCombo.Items.Add(new DeraggerComboItem(LITRE, LITRE_STR));
                theCombo.Items.Add(new DeraggerComboItem(GALLONUK, GALLONUK_STR));
                theCombo.Items.Add(new DeraggerComboItem(GALLONUS, GALLONUS_STR));
            }
            catch (Exception)
            { }
        }

        private void InitializeTimeDenominatorCombos()
        {
            InitializeTimeDenominatorCombo(comboBoxFlowRateTimeUnit);
        }
        /// <summary>
        /// Adds the time units in the order that GetTimeStringFromDenominator decodes: 0 is second,
        /// 1 minute, 2 hour, 3 day.
        /// </summary>
        private void InitializeTimeDenominatorCombo(ComboBox theCombo)
        {
            try
            {
                theCombo.Items.Clear();
                theCombo.Items.Add(new DeraggerComboItem(SECOND, SECOND_STR));
                theCombo.Items.Add(new DeraggerComboItem(MIN, MIN_STR));
                theCombo.Items.Add(new DeraggerComboItem(HOUR, HOUR_STR));
                theCombo.Items.Add(new DeraggerComboItem(DAY, DAY_STR));
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Gives the four divisor combos an identical list, so each selected index can be passed
        /// straight to GetMultiplierFromDividerIndex or GetDivisorStringFromIndex.
        /// </summary>
        private void InitializeDivisorCombos()
        {
            InitializeDivisorCombo(comboBoxFlowRateDivisorIndex);
            InitializeDivisorCombo(comboBoxFlowDailyLogDivisorIndex);
            InitializeDivisorCombo(comboBoxTankCapacityDivisorIndex);
            InitializeDivisorCombo(comboBoxEfficiencyDivisorIndex);
        }
        /// <summary>
        /// Builds the list of 19 entries so that the item at index n is DIVIDER_n, which matches
        /// the cases 0 to 18 in both divisor lookups. If an exception occurs partway through, the
        /// combo keeps only the entries added before it.
        /// </summary>
        private void InitializeDivisorCombo(ComboBox theCombo)
        {
            try
            {
                theCombo.Items.Clear();
                theCombo.Items.Add(new DeraggerComboItem(DIVIDER_0, DIVIDER_0_STR));
                theCombo.Items.Add(new DeraggerComboItem(DIVIDER_1, DIVIDER_1_STR));
                theCombo.Items.Add(new DeraggerComboItem(DIVIDER_2, DIVIDER_2_STR));
                theCombo.Items.Add(new DeraggerComboItem(DIVIDER_3, DIVIDER_3_STR));
                theCombo.Items.Add(new DeraggerComboItem(DIVIDER_4, DIVIDER_4_STR));
                theCombo.Items.Add(new DeraggerComboItem(DIVIDER_5, DIVIDER_5_STR));
                theCombo.Items.Add(new DeraggerComboItem(DIVIDER_6, DIVIDER_6_STR));
                theCombo.Items.Add(new DeraggerComboItem(DIVIDER_7, DIVIDER_7_STR));
                theCombo.Items.Add(new DeraggerComboItem(DIVIDER_8, DIVIDER_8_STR));
                theCombo.Items.Add(new DeraggerComboItem(DIVIDER_9, DIVIDER_9_STR));
                theCombo.Items.Add(new DeraggerComboItem(DIVIDER_10, DIVIDER_10_STR));
                theCombo.Items.Add(new DeraggerComboItem(DIVIDER_11, DIVIDER_11_STR));
                theCombo.Items.Add(new DeraggerComboItem(DIVIDER_12, DIVIDER_12_STR));
                theCombo.Items.Add(new DeraggerComboItem(DIVIDER_13, DIVIDER_13_STR));
                theCombo.Items.Add(new DeraggerComboItem(DIVIDER_14, DIVIDER_14_STR));
                theCombo.Items.Add(new DeraggerComboItem(DIVIDER_15, DIVIDER_15_STR));
                theCombo.Items.Add(new DeraggerComboItem(DIVIDER_16, DIVIDER_16_STR));
                theCombo.Items.Add(new DeraggerComboItem(DIVIDER_17, DIVIDER_17_STR));
                theCombo.Items.Add(new DeraggerComboItem(DIVIDER_18, DIVIDER_18_STR));
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Gives both analogue inputs the same four assignments, so either input can be set to any
        /// role. The list does not stop both inputs from picking the same role.
        /// </summary>
        private void InitializeAnalogueSelectionCombo()
        {
            try
            {
                comboBoxAnaIP1Assignment.Items.Clear();
                comboBoxAnaIP1Assignment.Items.Add(new DeraggerComboItem(NORMAL, "Not Allocated"));
                comboBoxAnaIP1Assignment.Items.Add(new DeraggerComboItem(OUTFLOWRATEMETER, "Flow Meter (Out)"));
                comboBoxAnaIP1Assignment.Items.Add(new DeraggerComboItem(INFLOWRATEMETER, "Flow Meter (In)"));
                comboBoxAnaIP1Assignment.Items.Add(new DeraggerComboItem(LEVELMETER, LEVELMETER_STR));

                comboBoxAnaIP2Assignment.Items.Clear();
                comboBoxAnaIP2Assignment.Items.Add(new DeraggerComboItem(NORMAL, "Not Allocated"));
                comboBoxAnaIP2Assignment.Items.Add(new DeraggerComboItem(OUTFLOWRATEMETER, "Flow Meter (Out)"));
                comboBoxAnaIP2Assignment.Items.Add(new DeraggerComboItem(INFLOWRATEMETER, "Flow Meter (In)"));
                comboBoxAnaIP2Assignment.Items.Add(new DeraggerComboItem(LEVELMETER, LEVELMETER_STR));
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Adds the three shapes in the order GetTankShapeFromCode decodes: 0 cylinder, 1 cuboid, 2
        /// cylinder with cone.
        /// </summary>
        private void InitializeTankShapeCombo()
        {
            try
            {
                comboBoxTankShape.Items.Clear();
                comboBoxTankShape.Items.Add(new DeraggerComboItem(CYLINDER, CYLINDER_STR));
                comboBoxTankShape.Items.Add(new DeraggerComboItem(CUBOID, CUBOID_STR));
                comboBoxTankShape.Items.Add(new DeraggerComboItem(CYLINDER_WITH_CONE, CYLINDER_WITH_CONE_STR));
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Clears each of the ten inflow and outflow trigger combos before filling it, because
        /// InitializeTriggerCombo only appends and would otherwise add duplicate entries. All ten
        /// share one try block, so an exception on one combo leaves the combos after it unfilled.
        /// </summary>
        private void InitializeTriggerCombos()
        {
            try
            {
                cboTriggerIF0101.Items.Clear();
                InitializeTriggerCombo(cboTriggerIF0101);
                cboTriggerIF0102.Items.Clear();
                InitializeTriggerCombo(cboTriggerIF0102);
                cboTriggerIF0103.Items.Clear();
                InitializeTriggerCombo(cboTriggerIF0103);
                cboTriggerIF0104.Items.Clear();
                InitializeTriggerCombo(cboTriggerIF0104);
                cboTriggerIF0105.Items.Clear();
                InitializeTriggerCombo(cboTriggerIF0105);

                cboTriggerOF0101.Items.Clear();
                InitializeTriggerCombo(cboTriggerOF0101);
                cboTriggerOF0102.Items.Clear();
                InitializeTriggerCombo(cboTriggerOF0102);
                cboTriggerOF0103.Items.Clear();
                InitializeTriggerCombo(cboTriggerOF0103);
                cboTriggerOF0104.Items.Clear();
                InitializeTriggerCombo(cboTriggerOF0104);
                cboTriggerOF0105.Items.Clear();
                InitializeTriggerCombo(cboTriggerOF0105);
            }
            catch (Exception)
            { }
        }
        /// <summary>
        /// Appends Falling at index 0 and Rising at index 1 without clearing, so the caller must
        /// clear the combo first.
        /// </summary>
        private void InitializeTriggerCombo(ComboBox combo)
        {
            try
            {
                combo.Items.Add("Falling");
                combo.Items.Add("Rising");
            }
            catch (Exception)
            { }
        }
        /// <summary>
        /// Selects the combo entry for a trigger code. Code 1 selects Rising; 0 and any other value
        /// select Falling, so an out-of-range stored code is shown as Falling.
        /// </summary>
        private void SetTriggerCombo(ComboBox combo, int trigger)
        {
            try
            {
                switch (trigger)
                {
                    case 0: combo.SelectedIndex = 0; break;
                    case 1: combo.SelectedIndex = 1; break;
                    default: combo.SelectedIndex = 0; break;
                }
            }
            catch (Exception)
            { }
        }
        /// <summary>
        /// Reads the selected trigger back as a code: index 0 gives 0 and index 1 gives 1. An
        /// unselected combo (SelectedIndex -1) falls to the default and gives 0, and only an
        /// exception gives -1, so callers can treat -1 as a failed read.
        /// </summary>
        private void GetTriggerCombo(ComboBox combo, out int trigger)
        {
            trigger = -1;
            try
            {
                switch (combo.SelectedIndex)
                {
                    case 0: trigger = 0; break;
                    case 1: trigger = 1; break;
                    default: trigger = 0; break;
                }
            }
            catch (Exception)
            {
                trigger = -1;
            }
        }

        /// <summary>
        /// Clears and fills the five inflow and five outflow action combos. Inflow and outflow use
        /// different lists, so each group must be read and written with its own Set and Get
        /// methods.
        /// </summary>
        private void InitializeActionCombos()
        {
            try
            {
                cboActionIF0101.Items.Clear();
                InitializeInflowActionCombo(cboActionIF0101);
                cboActionIF0102.Items.Clear();
                InitializeInflowActionCombo(cboActionIF0102);
                cboActionIF0103.Items.Clear();
                InitializeInflowActionCombo(cboActionIF0103);
                cboActionIF0104.Items.Clear();
                InitializeInflowActionCombo(cboActionIF0104);
                cboActionIF0105.Items.Clear();
                InitializeInflowActionCombo(cboActionIF0105);

                cboActionOF0101.Items.Clear();
                InitializeOutflowActionCombo(cboActionOF0101);
                cboActionOF0102.Items.Clear();
                InitializeOutflowActionCombo(cboActionOF0102);
                cboActionOF0103.Items.Clear();
                InitializeOutflowActionCombo(cboActionOF0103);
                cboActionOF0104.Items.Clear();
                InitializeOutflowActionCombo(cboActionOF0104);
                cboActionOF0105.Items.Clear();
                InitializeOutflowActionCombo(cboActionOF0105);
            }
            catch (Exception)
            { }
        }
        /// <summary>
        /// Has six entries, so each action code 1 to 5 equals its combo index and None sits at
        /// index 0.
        /// </summary>
        private void InitializeInflowActionCombo(ComboBox combo)
        {
            try
            {
                combo.Items.Add("None");
                combo.Items.Add("Start");
                combo.Items.Add("Stop");
                combo.Items.Add("Clean");
                combo.Items.Add("Trip");
                combo.Items.Add("Alarm");
            }
            catch (Exception)
            { }
        }
        /// <summary>
        /// Has no Start entry, so the outflow entries sit one place lower than their codes: Stop is
        /// index 1 but code 2.
        /// </summary>
        private void InitializeOutflowActionCombo(ComboBox combo)
        {
            try
            {
                combo.Items.Add("None");
                combo.Items.Add("Stop");
                combo.Items.Add("Clean");
                combo.Items.Add("Trip");
                combo.Items.Add("Alarm");
            }
            catch (Exception)
            { }
        }
        /// <summary>
        /// Moves each outflow action code down one place to find its combo index, for example code
        /// 3 (Clean) selects index 2. Code 1 and any unknown code select index 0, None, so reading
        /// the combo back then gives 0, not 1.
        /// </summary>
        private void SetOutflowActionCombo(ComboBox combo, int action)
        {
            try
            {
                switch (action)
                {
                    case 1: combo.SelectedIndex = 0; break;
                    case 2: combo.SelectedIndex = 1; break;
                    case 3: combo.SelectedIndex = 2; break;
                    case 4: combo.SelectedIndex = 3; break;
                    case 5: combo.SelectedIndex = 4; break;
                    default: combo.SelectedIndex = 0; break;
                }
            }
            catch (Exception)
            {
                // The fallback to index 0 runs inside the catch. If the combo has no items, this
                // assignment can throw again, and that exception is not caught here.
                combo.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// Moves each outflow combo index up one place to get the code, for example index 4 (Alarm)
        /// gives 5. Index 0, an unselected combo and any index past the list all give 0. Only an
        /// exception gives -1. Code 1 is never returned.
        /// </summary>
        private void GetOutflowActionCombo(ComboBox combo, out int action)
        {
            action = -1;
            try
            {
                switch (combo.SelectedIndex)
                {
                    case 1: action = 2; break;
                    case 2: action = 3; break;
                    case 3: action = 4; break;
                    case 4: action = 5; break;
                    default: action = 0; break;
                }
            }
            catch (Exception)
            {
                action = -1;
            }
        }
        /// <summary>
        /// For inflow, codes 1 to 5 select the same combo index; 0 and any unknown code select
        /// None.
        /// </summary>
        private void SetInflowActionCombo(ComboBox combo, int action)
        {
            try
            {
                switch (action)
                {
                    case 1: combo.SelectedIndex = 1; break;
                    case 2: combo.SelectedIndex = 2; break;
                    case 3: combo.SelectedIndex = 3; break;
                    case 4: combo.SelectedIndex = 4; break;
                    case 5: combo.SelectedIndex = 5; break;
                    default: combo.SelectedIndex = 0; break;
                }
            }
            catch (Exception)
            {
                combo.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// Returns the inflow combo index as the action code for indices 1 to 5. None or no
        /// selection gives 0, and an exception gives -1.
        /// </summary>
        private void GetInflowActionCombo(ComboBox combo, out int action)
        {
            action = -1;
            try
            {
                switch (combo.SelectedIndex)
                {
                    case 1: action = 1; break;
                    case 2: action = 2; break;
                    case 3: action = 3; break;
                    case 4: action = 4; break;
                    case 5: action = 5; break;
                    default: action = 0; break;
                }
            }
            catch (Exception)
            {
                action = -1;
            }
        }

        #endregion

        #region --- Comms ---
        /// <summary>
        /// Queues a ReadAllData request on SessionData's comms queue with the
        /// UPDATE_FLOW_APPLICATIONS result action. The method only queues the request; it does not
        /// wait for the reply or update any controls itself.
        /// </summary>
        private void ReadAllRequest()
        {
            ReadAllData _readAllReq = new ReadAllData();
            SessionData.AddCommsRequest(_readAllReq, false, (int)CommResultActions.UPDATE_FLOW_APPLICATIONS);
        }

        #endregion

        #region --- Divider / Time / Volume Utilties ---

        /// <summary>
        /// Turns a divisor index into a power of ten. Indices 0 to 9 give 10 to the power of the
        /// index, for example 3 gives 1000. Indices 10 to 18 give 10 to the power of (9 minus the
        /// index), for example 12 gives 0.001. Any other index, negative or above 18, leaves the
        /// starting value of 1.0, so an out-of-range index does not scale the value.
        /// </summary>
        public static double GetMultiplierFromDividerIndex(int dividerIndex)
        {
            double _multiplier = 1.0d;
            try
            {
                switch (dividerIndex)
                {
                    case 0: _multiplier = 1; break;
                    case 1: _multiplier = 10; break;
                    case 2: _multiplier = 100; break;
                    case 3: _multiplier = 1000; break;
                    case 4: _multiplier = 10000; break;
                    case 5: _multiplier = 100000; break;
                    case 6: _multiplier = 1000000; break;
                    case 7: _multiplier = 10000000; break;
                    case 8: _multiplier = 100000000; break;
                    case 9: _multiplier = 1000000000; break;
                    // Negative powers of ten such as 0.1 cannot be held exactly in a double, so
                    // products built from these multipliers can carry small rounding errors.
                    case 10: _multiplier = 0.1; break;
                    case 11: _multiplier = 0.01; break;
                    case 12: _multiplier = 0.001; break;
                    case 13: _multiplier = 0.0001; break;
                    case 14: _multiplier = 0.00001; break;
                    case 15: _multiplier = 0.000001; break;
                    case 16: _multiplier = 0.0000001; break;
                    case 17: _multiplier = 0.00000001; break;
                    case 18: _multiplier = 0.000000001; break;
                }
            }
            catch (Exception)
            {
                _multiplier = 1.0d;
            }
            return _multiplier;
        }

        /// <summary>
        /// Turns a volume-unit index (0 to 3, in the order of InitializeVolumeNumeratorCombo) into
        /// its unit string. Any other value returns string.Empty, and callers then build titles
        /// with empty brackets.
        /// </summary>
        public static string GetVolumeStringFromNumerator(int numerator)
        {
            string _volume = string.Empty;
            try
            {
                switch (numerator)
                {
                    case 0: _volume = CUBEDMETER_STR; break;
                    case 1: _volume = LITRE_STR; break;
                    case 2: _volume = GALLONUK_STR; break;
                    case 3: _volume = GALLONUS_STR; break;
                }
            }
            catch (Exception)
            { }

            return _volume;
        }
        /// <summary>
        /// Turns a time-unit index (0 to 3, in the order of InitializeTimeDenominatorCombo) into
        /// its unit string, or string.Empty for any other value.
        /// </summary>
        public static string GetTimeStringFromDenominator(int numerator)
        {
            string _time = string.Empty;
            try
            {
                switch (numerator)
                {
                    case 0: _time = SECOND_STR; break;
                    case 1: _time = MIN_STR; break;
                    case 2: _time = HOUR_STR; break;
                    case 3: _time = DAY_STR; break;
                }
            }
            catch (Exception)
            { }
            return _time;
        }

        #endregion

        #region --- Tank capacity utilities ---

        /// <summary>
        /// Shows the tank-capacity volume unit in the group-box title. The ushort from register 774
        /// widens to int for the lookup. For example, a value of 1 gives "Tank Capacity (" +
        /// LITRE_STR + ")", and a value above 3 gives "Tank Capacity ()".
        /// </summary>
        private void SetWellCapacityUnits()
        {
            try
            {
                // Set unit in GroupBox title.
                ushort _capacityVolume = SessionData.GetRegisterValue(774);
                groupBoxWellVolume.Text = "Tank Capacity (" + GetVolumeStringFromNumerator(_capacityVolume) + ")";
            }
            catch (Exception)
            { }
        }

        #endregion

        #region --- Tank efficiency utilities ---

        /// <summary>
        /// Builds the efficiency title as volume per kWh, taking the volume unit from register 779,
        /// for example "Efficiency ( " + GALLONUS_STR + "/kWh )" for a value of 3.
        /// </summary>
        private void SetEfficiencyUnitsString()
        {
            // Set string in groupbox title. 
            string _titleString = "Efficiency ";
            try
            {
                ushort _efficiencyVolume = SessionData.GetRegisterValue(779);
                string _volumeString = GetVolumeStringFromNumerator(_efficiencyVolume);
                _titleString += "( " + _volumeString + "/kWh )";
            }
            catch (Exception)
            {
                // Sets the title back to the plain prefix so that a failed read never shows half a
                // unit string. The title is still written after the catch.
                _titleString = "Efficiency ";
            }
            groupBoxEfficiency.Text = _titleString;
        }

        #endregion

        #region --- Fow Rate Units utilities ---

        /// <summary>
        /// Reads the flow volume unit from register 776 and the time unit from register 777, keeps
        /// both strings in FlowRateVolumeNumeratorStr and FlowRateTimeDenominatorStr, and writes
        /// the combined title. For example, values 0 and 2 give "Flow ( " + CUBEDMETER_STR + "/" +
        /// HOUR_STR + " )".
        /// </summary>
        private void SetFlowUnitsString()
        {
            // Set strings in groupbox titles. 
            string _titleString = "Flow ";
            try
            {
                ushort _capacityVolume = SessionData.GetRegisterValue(776);
                FlowRateVolumeNumeratorStr = GetVolumeStringFromNumerator(_capacityVolume);
                // The volume variable is reused here for the time-unit register, so at this point
                // it holds the value from register 777, not a volume.
                _capacityVolume = SessionData.GetRegisterValue(777);
                FlowRateTimeDenominatorStr = GetTimeStringFromDenominator(_capacityVolume);
                _titleString += "( " + FlowRateVolumeNumeratorStr + "/" + FlowRateTimeDenominatorStr + " )";
            }
            catch (Exception)
            {
                // An exception leaves the plain "Flow " title. If the volume string was already
                // stored before the failure, FlowRateVolumeNumeratorStr keeps that new value.
                _titleString = "Flow ";
            }
            // Applies the same title to the outflow and inflow group boxes and to both rate
            // labels, so all four always show the same units.
            groupBoxOutFlowrate.Text = _titleString;
            groupBoxInFlowrate.Text = _titleString;
            labelInflowRate.Text = _titleString;
            labelOutflowRate.Text = _titleString;
        }
        #endregion

        /// <summary>
        /// Turns an analogue-input code into its assignment text: 0 not allocated, 2 level meter, 3
        /// inflow meter, 4 outflow meter. Code 1 and any other value return string.Empty.
        /// </summary>
        public static string GetAnalogueAssignmentFromCode(int code)
        {
            string returnString = string.Empty;
            try
            {
                switch (code)
                {
                    case 0:
                        returnString = NORMAL_STR;
                        break;
                    case 4:
                        returnString = OUTFLOWRATEMETER_STR;
                        break;
                    case 3:
                        returnString = INFLOWRATEMETER_STR;
                        break;
                    case 2:
                        returnString = LEVELMETER_STR;
                        break;
                }
            }
            catch (Exception ex)
            { }
            return returnString;
        }

        /// <summary>
        /// Turns a tank-shape code 0 to 2 into its name. Any other code returns "Not Configured",
        /// not an empty string.
        /// </summary>
        public static string GetTankShapeFromCode(int code)
        {
            string returnString = "Not Configured";
            try
            {
                switch (code)
                {
                    case 0:
                        returnString = CYLINDER_STR;
                        break;
                    case 1:
                        returnString = CUBOID_STR;
                        break;
                    case 2:
                        returnString = CYLINDER_WITH_CONE_STR;
                        break;
                }
            }
            catch (Exception ex)
            { }
            return returnString;
        }

        /// <summary>
        /// Returns the display string for divisor index 0 to 18, the same indices as
        /// GetMultiplierFromDividerIndex. Any other index returns string.Empty, while the
        /// multiplier lookup gives 1.0 for the same index.
        /// </summary>
        public static string GetDivisorStringFromIndex(int index)
        {
            string returnString = string.Empty;
            try
            {
                switch (index)
                {
                    case 0:
                        returnString = DIVIDER_0_STR;
                        break;
                    case 1:
                        returnString = DIVIDER_1_STR;
                        break;
                    case 2:
                        returnString = DIVIDER_2_STR;
                        break;
                    case 3:
                        returnString = DIVIDER_3_STR;
                        break;
                    case 4:
                        returnString = DIVIDER_4_STR;
                        break;
                    case 5:
                        returnString = DIVIDER_5_STR;
                        break;
                    case 6:
                        returnString = DIVIDER_6_STR;
                        break;
                    case 7:
                        returnString = DIVIDER_7_STR;
                        break;
                    case 8:
                        returnString = DIVIDER_8_STR;
                        break;
                    case 9:
                        returnString = DIVIDER_9_STR;
                        break;
                    case 10:
                        returnString = DIVIDER_10_STR;
                        break;
                    case 11:
                        returnString = DIVIDER_11_STR;
                        break;
                    case 12:
                        returnString = DIVIDER_12_STR;
                        break;
                    case 13:
                        returnString = DIVIDER_13_STR;
                        break;
                    case 14:
                        returnString = DIVIDER_14_STR;
                        break;
                    case 15:
                        returnString = DIVIDER_15_STR;
                        break;
                    case 16:
                        returnString = DIVIDER_16_STR;
                        break;
                    case 17:
                        returnString = DIVIDER_17_STR;
                        break;
                    case 18:
                        returnString = DIVIDER_18_STR;
                        break;
                }
            }
            catch (Exception ex) { }
            return returnString;
        }

        /// <summary>
        /// Decodes a logging-source index: 0 derived, 1 measured, 2 digital, and "Not Configured"
        /// for anything else. These numbers are not the same as the daily-log combo's positions,
        /// where measured is index 0.
        /// </summary>
        public static string GetLoggingSourceFromIndex(int index)
        {
            string source = "Not Configured";
            try
            {
                switch (index)
                {
                    case 0:
                        source = DERIVED_FLOW_VOLUME_STR;
                        break;
                    case 1:
                        source = MEASURED_FLOW_VOLUME_STR;
                        break;
                    case 2:
                        source = DIGITAL_FLOW_VOLUME_STR;
                        break;
                }
            }
            catch (Exception)
            {
            }
            return source;
        }

        /// <summary>
        /// Decodes an efficiency or monitor source index: 0 derived, 1 measured, anything else "Not
        /// Configured". The efficiency combo built above lists only the measured source.
        /// </summary>
        public static string GetEfficiencyAndMonitorSourceFromIndex(int index)
        {
            string source = "Not Configured";
            try
            {
                switch (index)
                {
                    case 0:
                        source = DERIVED_STR;
                        break;
                    case 1:
                        source = MEASURED_STR;
                        break;
                }
            }
            catch (Exception)
            {
            }
            return source;
        }
    }
}
