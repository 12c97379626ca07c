/*
 * Fills the combo boxes on a flow settings control and sets unit captions from device register
 * values. Each picklist is built once as a shared list of ComboItem codes and labels. Each combo
 * is then bound to its own copy, so changing one combo's selection does not move another combo
 * bound to the same items. The tank shape setup also routes dimension changes from the three tank
 * objects to DimensionChanged. Most methods discard exceptions, so a failure leaves a control only
 * partly set up rather than stopping the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DeraggerSoftware.Classes;
using PrinoZa.DisplayUtils;
using PrinoZa.HelperUtils;
using DeraggerSoftware.Properties;
using Newtonsoft.Json;

namespace DeraggerSoftware
{
    public partial class FlowApplications : UserControl
    {
        private void InitializeAnalogueSelectionCombo()
        {
            try
            {
                AnalogModeSourceCollection = new List<ComboItem>();
                // The list order sets the display order only; ValueMember returns these numeric
                // codes, so the order can change without changing stored values.
                AnalogModeSourceCollection.Add(new ComboItem(0, NORMAL_STR));
                AnalogModeSourceCollection.Add(new ComboItem(4, OUTFLOWRATEMETER_STR));
                AnalogModeSourceCollection.Add(new ComboItem(3, INFLOWRATEMETER_STR));
                AnalogModeSourceCollection.Add(new ComboItem(2, LEVELMETER_STR));

                // Two ToList copies are needed because WinForms combos bound to the same list
                // instance share one currency manager, and picking an item in one combo would
                // change the other.
                List<ComboItem> input1Source = AnalogModeSourceCollection.ToList();
                List<ComboItem> input2Source = AnalogModeSourceCollection.ToList();

                comboBoxAnaIP1Assignment.BeginUpdate();
                // DisplayMember and ValueMember are set before DataSource so the list binds once
                // using the right property names.
                comboBoxAnaIP1Assignment.DisplayMember = "Text";
                comboBoxAnaIP1Assignment.ValueMember = "Function";
                comboBoxAnaIP1Assignment.DataSource = input1Source;
                comboBoxAnaIP1Assignment.EndUpdate();

                comboBoxAnaIP2Assignment.BeginUpdate();
                comboBoxAnaIP2Assignment.DisplayMember = "Text";
                comboBoxAnaIP2Assignment.ValueMember = "Function";
                comboBoxAnaIP2Assignment.DataSource = input2Source;
                comboBoxAnaIP2Assignment.EndUpdate();
            }
            catch (Exception)
            {
            }
        }

        private void InitializeTankShapeCombo()
        {
            try
            {
                // The selection handler is detached while binding, because assigning DataSource
                // selects the first item and would otherwise fire the handler before setup is
                // done. Removing it before adding it back also keeps it from being attached twice.
                comboBoxTankShape.SelectedIndexChanged -= comboBoxTankShape_SelectedIndexChanged;

                TankShapeSourceCollection = new List<ComboItem>();
                TankShapeSourceCollection.Add(new ComboItem(0, CYLINDER_STR));
                TankShapeSourceCollection.Add(new ComboItem(1, CUBOID_STR));
                TankShapeSourceCollection.Add(new ComboItem(2, CYLINDER_WITH_CONE_STR));

                List<ComboItem> shapeSource = TankShapeSourceCollection.ToList();

                comboBoxTankShape.BeginUpdate();
                comboBoxTankShape.DisplayMember = "Text";
                comboBoxTankShape.ValueMember = "Function";
                comboBoxTankShape.DataSource = shapeSource;
                comboBoxTankShape.EndUpdate();

                // All three tank objects report dimension edits through the same DimensionChanged
                // path. Their handlers differ only in which event they are attached to.
                MyCylinderTank.TankDimensionsChanged += MyCylinderTank_TankDimensionsChanged;
                MyCuboidTank.TankDimensionsChanged += MyCuboidTank_TankDimensionsChanged;
                MyCylinderWithConeTank.TankDimensionsChanged += MyCylinderWithConeTank_TankDimensionsChanged;

                comboBoxTankShape.SelectedIndexChanged += comboBoxTankShape_SelectedIndexChanged;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Exceptions are caught here so a failed recalculation does not reach the tank object that
        /// raised the event.
        /// </summary>
        private void MyCylinderWithConeTank_TankDimensionsChanged(object sender, EventArgs e)
        {
            try
            {
                DimensionChanged();
            }
            catch (Exception)
            {
            }
        }

        private void MyCuboidTank_TankDimensionsChanged(object sender, EventArgs e)
        {
            try
            {
                DimensionChanged();
            }
            catch (Exception)
            {
            }
        }

        private void MyCylinderTank_TankDimensionsChanged(object sender, EventArgs e)
        {
            try
            {
                DimensionChanged();
            }
            catch (Exception)
            {
            }
        }

        private void InitializeTriggerComboDataSource()
        {
            try
            {
                // This list must exist before InitializeTriggerCombo runs. Otherwise ToList on a
                // null list throws, the exception is swallowed, and the combo stays empty.
                AnalogTriggerDataSourceCollection = new List<ComboItem>();
                AnalogTriggerDataSourceCollection.Add(new ComboItem(ANALOG_TRIGGER_FALLING, ANALOG_TRIGGER_FALLING_STR));
                AnalogTriggerDataSourceCollection.Add(new ComboItem(ANALOG_TRIGGER_RISING, ANALOG_TRIGGER_RISING_STR));
            }
            catch (Exception)
            {
            }
        }

        private void InitializeTriggerCombos()
        {
            try
            {
                // The source list is built first, then the ten trigger combos (five IF, five OF)
                // each get their own copy.
                InitializeTriggerComboDataSource();
                InitializeTriggerCombo(cboTriggerIF0101);
                InitializeTriggerCombo(cboTriggerIF0102);
                InitializeTriggerCombo(cboTriggerIF0103);
                InitializeTriggerCombo(cboTriggerIF0104);
                InitializeTriggerCombo(cboTriggerIF0105);
                InitializeTriggerCombo(cboTriggerOF0101);
                InitializeTriggerCombo(cboTriggerOF0102);
                InitializeTriggerCombo(cboTriggerOF0103);
                InitializeTriggerCombo(cboTriggerOF0104);
                InitializeTriggerCombo(cboTriggerOF0105);
            }
            catch (Exception)
            {
            }
        }

        private void InitializeTriggerCombo(ComboBox theCombo)
        {
            try
            {
                // A per-combo copy keeps each trigger combo's selection independent of the other
                // nine.
                List<ComboItem> triggerSource = AnalogTriggerDataSourceCollection.ToList();
                theCombo.BeginUpdate();
                theCombo.DisplayMember = "Text";
                theCombo.ValueMember = "Function";
                theCombo.DataSource = triggerSource;
                theCombo.EndUpdate();
            }
            catch (Exception)
            {
            }
        }

        private void InitializeActionComboDataSources()
        {
            try
            {
                AnalogInflowActionDataSourceCollection = new List<ComboItem>();
                AnalogInflowActionDataSourceCollection.Add(new ComboItem(ANALOG_ACTION_NONE, ANALOG_ACTION_NONE_STR));
                AnalogInflowActionDataSourceCollection.Add(new ComboItem(ANALOG_ACTION_START, ANALOG_ACTION_START_STR));
                AnalogInflowActionDataSourceCollection.Add(new ComboItem(ANALOG_ACTION_STOP, ANALOG_ACTION_STOP_STR));
                AnalogInflowActionDataSourceCollection.Add(new ComboItem(ANALOG_ACTION_CLEAN, ANALOG_ACTION_CLEAN_STR));
                AnalogInflowActionDataSourceCollection.Add(new ComboItem(ANALOG_ACTION_TRIP, ANALOG_ACTION_TRIP_STR));
                AnalogInflowActionDataSourceCollection.Add(new ComboItem(ANALOG_ACTION_ALARM, ANALOG_ACTION_ALARM_STR));

                // The outflow list has the same codes as the inflow list except
                // ANALOG_ACTION_START, so outflow combos cannot select a start action.
                AnalogOutflowActionDataSourceCollection = new List<ComboItem>();
                AnalogOutflowActionDataSourceCollection.Add(new ComboItem(ANALOG_ACTION_NONE, ANALOG_ACTION_NONE_STR));
                AnalogOutflowActionDataSourceCollection.Add(new ComboItem(ANALOG_ACTION_STOP, ANALOG_ACTION_STOP_STR));
                AnalogOutflowActionDataSourceCollection.Add(new ComboItem(ANALOG_ACTION_CLEAN, ANALOG_ACTION_CLEAN_STR));
                AnalogOutflowActionDataSourceCollection.Add(new ComboItem(ANALOG_ACTION_TRIP, ANALOG_ACTION_TRIP_STR));
                AnalogOutflowActionDataSourceCollection.Add(new ComboItem(ANALOG_ACTION_ALARM, ANALOG_ACTION_ALARM_STR));
            }
            catch (Exception)
            {
            }
        }

        private void InitializeActionCombos()
        {
            try
            {
                // The data sources must be built before the per-combo calls, because each call
                // copies one of these two lists.
                InitializeActionComboDataSources();
                InitializeInflowActionCombo(cboActionIF0101);
                InitializeInflowActionCombo(cboActionIF0102);
                InitializeInflowActionCombo(cboActionIF0103);
                InitializeInflowActionCombo(cboActionIF0104);
                InitializeInflowActionCombo(cboActionIF0105);
                InitializeOutflowActionCombo(cboActionOF0101);
                InitializeOutflowActionCombo(cboActionOF0102);
                InitializeOutflowActionCombo(cboActionOF0103);
                InitializeOutflowActionCombo(cboActionOF0104);
                InitializeOutflowActionCombo(cboActionOF0105);
            }
            catch (Exception)
            {
            }
        }

        private void InitializeInflowActionCombo(ComboBox theCombo)
        {
            try
            {
                // Inflow combos copy the inflow list, which includes the start action.
                List<ComboItem> actionSource = AnalogInflowActionDataSourceCollection.ToList();
                theCombo.BeginUpdate();
                theCombo.DisplayMember = "Text";
                theCombo.ValueMember = "Function";
                theCombo.DataSource = actionSource;
                theCombo.EndUpdate();
            }
            catch (Exception)
            {
            }
        }

        private void InitializeOutflowActionCombo(ComboBox theCombo)
        {
            try
            {
                // Outflow combos copy the outflow list, which has no start action.
                List<ComboItem> actionSource = AnalogOutflowActionDataSourceCollection.ToList();
                theCombo.BeginUpdate();
                theCombo.DisplayMember = "Text";
                theCombo.ValueMember = "Function";
                theCombo.DataSource = actionSource;
                theCombo.EndUpdate();
            }
            catch (Exception)
            {
            }
        }

        private void ReadAllRequest()
        {
            // This queues a ReadAllData request through SessionData rather than reading registers
            // directly. The false and 1 arguments are passed as they stand.
            SessionData.AddCommsRequest(new ReadAllData(), false, 1);
        }

        private void SetWellCapacityUnits()
        {
            try
            {
                // Register 774 holds a volume unit code, which GetVolumeStringFromNumerator turns
                // into text. If that code is shown as V, the caption reads "Tank Capacity (V)". On
                // any exception, the previous caption is left unchanged.
                ushort volumeUnits = SessionData.GetRegisterValue(774);
                groupBoxWellVolume.Text = "Tank Capacity (" + GetVolumeStringFromNumerator(volumeUnits) + ")";
            }
            catch (Exception)
            {
            }
        }

        private void SetEfficiencyUnitsString()
        {
            // The title starts as the bare caption so the group box always gets a value, even when
            // the register read or unit lookup fails.
            string title = "Efficiency ";
            try
            {
                // Register 779 supplies the volume code for efficiency. A volume string V yields
                // "Efficiency ( V/kWh )".
                string volumeStr = GetVolumeStringFromNumerator(SessionData.GetRegisterValue(779));
                title = title + "( " + volumeStr + "/kWh )";
            }
            catch (Exception)
            {
                // The catch resets the title so a failure always shows the bare "Efficiency "
                // caption.
                title = "Efficiency ";
            }
            groupBoxEfficiency.Text = title;
        }

        private void SetFlowUnitsString()
        {
            string title = "Flow ";
            // The units string starts empty, so on failure the two derived-unit labels are cleared
            // rather than showing stale units.
            string units = string.Empty;
            try
            {
                ushort registerValue = SessionData.GetRegisterValue(776);
                // The volume part (register 776) and time part (register 777) are stored in
                // fields, not just locals. If the time lookup throws, the volume field has already
                // been updated while the time field keeps its old value.
                FlowRateVolumeNumeratorStr = GetVolumeStringFromNumerator(registerValue);
                registerValue = SessionData.GetRegisterValue(777);
                FlowRateTimeDenominatorStr = GetTimeStringFromDenominator(registerValue);
                // With a volume string V and time string T, units is "V/T" and the title is "Flow
                // ( V/T )".
                units = FlowRateVolumeNumeratorStr + "/" + FlowRateTimeDenominatorStr;
                title = title + "( " + units + " )";
            }
            catch (Exception)
            {
                title = "Flow ";
            }
            // The same title goes to both flow group boxes and both rate labels. The derived
            // labels get only the bare units without the "Flow" prefix.
            groupBoxOutFlowrate.Text = title;
            groupBoxInFlowrate.Text = title;
            labelInflowRate.Text = title;
            labelOutflowRate.Text = title;
            labelDerivedInfowUnits.Text = units;
            labelDerivedOutfowUnits.Text = units;
        }
    }
}
