/*
 * Keeps a grid of output-assignment checkboxes and the digital-input combo boxes in step with the
 * shared SessionData.DeraggerSetting. Register values unpack into grid ticks. Each tick change
 * runs through the read-only rules, recolours the row, passes the row to the OutputAssignment
 * stored in the row's Tag, and then sets four application buttons from the session's Output04–07
 * associations. Input combo changes write numeric assignment codes and keep the flowmeter bitmask
 * field current. They then refresh the selective-setpoint flag and the flowmeter button, in that
 * order. Polarity combos set or clear one bit per channel in the session bitmasks, and most
 * handlers swallow exceptions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DeraggerSoftware.Classes;
using DeraggerSoftware.Utilities;

namespace DeraggerSoftware
{
    public partial class MappableInputsOutputs : UserControl
    {
        /// <summary>
        /// Clears all output assignments only when three things are true: this is an RalvoRa
        /// configuration, the device is RalvoRaRQMv6, and the guided defaults say outputs are not
        /// assigned. Any failure is swallowed and nothing else is changed.
        /// </summary>
        private void SetGuidedRalvoRaOutputDefaults()
        {
            // Any exception thrown while reading the configuration or device identity is caught
            // below, so a failed check leaves the existing output assignments untouched.
            try
            {
                // The checks are nested, so the device identifier is only read once the
                // configuration test has passed, and the defaults are only read once both earlier
                // tests have passed.
                if(GuidedCommissioningHome.IsRalvoRaConfiguration)
                {
                    if(SessionData.DeviceIdentifier == PrinoZa.DeviceUtils.DeviceID.RalvoRaRQMv6)
                    {
                        if(GuidedCommissioningHome.OutputAssignmentDefaults == GuidedCommissioningHome.OutputAssignment.OutputNotAssigned)
                        {
                            ClearAllOutputAssignments();
                        }
                    }
                }
            }
            catch(Exception)
            {

            }
        }
        /// <summary>
        /// Unpacks one register value into the checkbox row for that register. Bits 0–4 drive grid
        /// columns 1–5, and column 0 is left alone. For example, register 1502 with value 21
        /// (binary 10101) selects row 2 and ticks columns 1, 3 and 5 while unticking columns 2 and
        /// 4. Each Value assignment raises CellValueChanged, so the assignment and button logic in
        /// the handler below runs once per column.
        /// </summary>
        public void UpdateOutputMatrixCheckBoxes(int register,int value){
            try{
                // Registers are numbered from 1500, so register 1500 maps to grid row 0. A
                // register below 1500, or past the last row, fails on the first cell access, and
                // the catch below then leaves the row unchanged.
                int row = register-1500;

                // Bit 0 goes to column 1 because column 0 is the address cell. The same one-column
                // offset holds for bits 1 to 4 below.
                if(DataHandling.IsBitSet<int>(value, 0)==true){
                    dataGridViewEX.Rows[row].Cells[1].Value = true;
                }else{
                dataGridViewEX.Rows[row].Cells[1].Value = false;
                }

                if(DataHandling.IsBitSet<int>(value, 1)==true){
                    dataGridViewEX.Rows[row].Cells[2].Value = true;
                }else{
                dataGridViewEX.Rows[row].Cells[2].Value = false;
                }

                if(DataHandling.IsBitSet<int>(value, 2)==true){
                    dataGridViewEX.Rows[row].Cells[3].Value = true;
                }else{
                dataGridViewEX.Rows[row].Cells[3].Value = false;
                }

                if(DataHandling.IsBitSet<int>(value, 3)==true){
                    dataGridViewEX.Rows[row].Cells[4].Value = true;
                }else{
                dataGridViewEX.Rows[row].Cells[4].Value = false;
                }

                if(DataHandling.IsBitSet<int>(value, 4)==true){
                    dataGridViewEX.Rows[row].Cells[5].Value = true;
                }else{
                dataGridViewEX.Rows[row].Cells[5].Value = false;
                }
            }
            catch(Exception ex){
                // The exception is caught and the method returns. Columns already written for this
                // row keep their new values.
                var message = ex.Message;}
        }


    /// <summary>
    /// Committing on the click pushes the new checkbox state into the cell Value straight away.
    /// This raises CellValueChanged now rather than when the cell loses focus, so assignments and
    /// button states follow each click.
    /// </summary>
    private void dataGridViewEX_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            dataGridViewEX.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }
        
            /// <summary>
            /// Runs for every committed tick or untick and for each programmatic Value write. The
            /// read-only rules run first, then the row is recoloured and sent to its
            /// OutputAssignment, and then the four application buttons are re-evaluated. A failed
            /// cast of the row Tag or the cell Value reaches the outer catch, and every later step
            /// is skipped.
            /// </summary>
            private void dataGridViewEX_CellValueChanged(object sender, 
                DataGridViewCellEventArgs e)
            {
                try
                {
                    int row = e.RowIndex;
                    int col = e.ColumnIndex;
                    // The grid reports a RowIndex of -1 for header cells, and those have no Tag or
                    // checkbox value to read.
                    if (row < 0)
                        return; // Ignore for first row because it is the header
                    OutputAssignment opAssign = 
                        (OutputAssignment)dataGridViewEX.Rows[row].Tag;
                    // The cell Value has already been committed here, so this is the new state. A
                    // null Value makes the cast throw, which skips the rest of the handler.
                    bool chkStatus = (bool)dataGridViewEX.Rows[row].Cells[col].Value;
                    // The read-only rules run before the row is copied, and they use the column
                    // scan that already includes this change.
                    UpdateOutPutSelectionEnabled(opAssign,col, 
                        row, chkStatus);

                    // The address cell is excluded from the count. For a six-cell row, numOps is 5
                    // and rowValues[0..4] come from cells 1..5.
                    int numOps = dataGridViewEX.Rows[row].Cells.Count - 1;
                    bool[] rowValues = new bool[numOps];
                    for (int i = 0; i < numOps; i++)
                    {
                        // Every output cell of the row must hold a bool. A null or non-bool value
                        // throws and ends the handler before UpdateOutput is called.
                        rowValues[i] = (bool)dataGridViewEX.Rows[row].Cells[i + 1].Value;
                        // Ticked outputs are shown green and unticked ones revert to the system
                        // window colour, so the colour always matches the copied value.
                        if(rowValues[i])
                        {
                        dataGridViewEX.Rows[row].Cells[i + 1].Style.BackColor = Color.Green;
                        }
                        else
                        {
                        dataGridViewEX.Rows[row].Cells[i + 1].Style.BackColor = SystemColors.Window;
                        }
                    }
                    try
                    {
                        // UpdateOutput gets both the changed column and the whole row. A failure
                        // here is swallowed so that the button refresh below still runs.
                        opAssign.UpdateOutput(col, rowValues);
                    }
                    catch(Exception)
                    {
                    }

                    // Registration of App Buttons Based on SlectiveOutput Assigned
                    try
                    {
                        // Inhibition Detection Button
                        if (SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output04Association > 0)
                        {
                            // The Output04 association is read after UpdateOutput has run. Any
                            // value above zero enables the button, and zero or a negative value
                            // disables it. Output05–07 follow the same rule for their buttons.
                            buttonOPResetSettings.Enabled = true;
                        }
                        else
                        {
                            buttonOPResetSettings.Enabled = false;
                        }

                        // Soft Start Setting Button
                        if (SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output05Association > 0)
                        {
                            buttonOPSoftStartSettings.Enabled = true;
                        }
                        else
                        {
                            buttonOPSoftStartSettings.Enabled = false;
                        }

                        // Energy Setting Application Button
                        if (SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output06Association > 0)
                        {
                            buttonOPEnergySettings.Enabled = true;
                        }
                        else
                        {
                            buttonOPEnergySettings.Enabled = false;
                        }

                        // Star Delta Setting Application Button
                        if (SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output07Association > 0)
                        {
                            buttonOPStarDeltaSettings.Enabled = true;
                        }
                        else
                        {
                            buttonOPStarDeltaSettings.Enabled = false;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
                catch(Exception)
                {
                }
            }

            /// <summary>
            /// Scans the given column from the top row down and returns true at the first ticked
            /// cell. It returns false when nothing is ticked or the grid has no rows. The row is
            /// found through rowCounter, which moves in step with the foreach loop, and a null cell
            /// value throws back to the caller.
            /// </summary>
            private bool CheckIfAnyOutputsSetOnColumn(int col)
            {
                bool isTicked = false;
                int rowCounter = 0;
                foreach(DataGridViewRow dataRow in dataGridViewEX.Rows)
                {
                    isTicked = (bool)dataGridViewEX.Rows[rowCounter].Cells[col].Value;
                    if(isTicked == true)
                    {
                        break; // As soon as One is found break out
                    }
                    rowCounter++;
                }
                return isTicked;
            }

            /// <summary>
            /// Checks the output cells of one row, starting at column 1. It returns false when no
            /// output is ticked or when the row holds only its address cell.
            /// </summary>
            private bool CheckIfAnyOutputsSetOnRow(int row)
            {
                bool isTicked = false;

                int rowCount = dataGridViewEX.Rows[row].Cells.Count;
                for(int i = 1 ; i < rowCount; i++) // Start from first output to the nth Output, leave address cell
                {
                    isTicked = (bool)dataGridViewEX.Rows[row].Cells[i].Value;
                    if(isTicked)
                    {
                        break; // As soon as we find one, break out
                    }
                }
                return isTicked;
            }
            /// <summary>
            /// Sets the ReadOnly flag of one column on every row except the one just edited. When
            /// exclusiveOnly is true, only rows whose OutputAssignment disallows multiple functions
            /// are changed. For example, with rows 0–3 and row 1 edited, if only rows 0 and 3 are
            /// single-function then only those two change and row 2 keeps its state.
            /// </summary>
            private void SetColumnReadOnlyStatus(int col,int row, 
                bool readOnlyStatus, bool exclusiveOnly)
            {
            int rowCounter = 0;
            foreach (DataGridViewRow dataRow in dataGridViewEX.Rows)
            {
                // The edited row is always skipped, so the user can still untick the cell that
                // caused the lock.
                if (rowCounter != row)
                {
                    if (!exclusiveOnly)
                    {
                        dataRow.Cells[col].ReadOnly = readOnlyStatus;
                    }
                    else
                    {
                        // Check to see if we need to set for Exclusive function only Inputs, which are Assigned to Outputs ED2 to ED5
                        OutputAssignment outputAssignment = (OutputAssignment)dataGridViewEX.Rows[rowCounter].Tag;
                        // Rows that allow multiple functions keep their current ReadOnly state in
                        // exclusive mode.
                        if(!outputAssignment.AllowMultipleFunction)
                        {
                            dataRow.Cells[col].ReadOnly = readOnlyStatus;
                        }
                    }
                }

                rowCounter++;
            }
            }

        
            /// <summary>
            /// Uses the same four-way decision as UpdateOutPutSelectionEnabled but applies it to
            /// every column, with no split at column 2.
            /// </summary>
            private void SAVEDUpdateOutPutSelectionEnabled(OutputAssignment opAssignment, 
                int colSelected, int rowSelected, bool isTicked)
            {

            // check if there any outputs set on the column
            bool columnStatus = CheckIfAnyOutputsSetOnColumn(colSelected);

            // Single & on bools evaluates both sides, but the result is the same as with &&.
            if ((opAssignment.AllowMultipleFunction==false) &
               (isTicked==true))
            {  // Only allow one input to be taken on output Assigned to ED2 to ED5
                // A single-function row took the column, so every other row's cell in that column
                // becomes read-only.
                SetColumnReadOnlyStatus(colSelected, rowSelected, true, false);
                return;
            }
            else if((opAssignment.AllowMultipleFunction == false) &&
                    (isTicked == false))
            { // Allow user to input other Inputs
                // A single-function row released the column, so all other rows can use it again.
                SetColumnReadOnlyStatus(colSelected, rowSelected, false, false);
                return;
            }
        
            else if ((opAssignment.AllowMultipleFunction == true) &
            (isTicked == true))
            {  // Only allow multiple Inputs to be Assigned to Outputs ED0
                // A multi-function row took the column, so only single-function rows are locked
                // out. Other multi-function rows may still tick the same column.
                SetColumnReadOnlyStatus(colSelected, rowSelected, true, true);
                return;
            }
            else if ((opAssignment.AllowMultipleFunction == true) &
            (isTicked == false))
            {
                // The column is only unlocked once no row still ticks it. If another row holds a
                // tick, the earlier locks stay in place.
                if (columnStatus == false) // if all columns are unticked
                {
                    SetColumnReadOnlyStatus(colSelected, rowSelected, false, false);
                }
            }
            }

        
        /// <summary>
        /// Decides which cells of the edited column the other rows may still change. The column
        /// scan runs after the new value was committed, so it already counts this tick or untick.
        /// Columns up to 2 use the locking rules. Higher columns are always made editable on every
        /// other row, whatever the row type or tick state.
        /// </summary>
        private void UpdateOutPutSelectionEnabled(OutputAssignment opAssignment,
            int colSelected, int rowSelected, bool isTicked)
        {
            // check if there any outputs set on the column
            bool columnStatus = CheckIfAnyOutputsSetOnColumn(colSelected);

            if ((opAssignment.AllowMultipleFunction==false) &
               (isTicked==true))
            {  // Only allow one input to be taken on output Assigned to ED2 to ED5
                // For example, a single-function row ticking column 1 makes column 1 read-only on
                // all other rows, while ticking column 4 leaves column 4 editable everywhere.
                if (colSelected <= 2)//Output01st , output02nd or output03rd,  
                {
                    SetColumnReadOnlyStatus(colSelected, rowSelected, true, false);
                    return;
                }
                else
                { 
                SetColumnReadOnlyStatus(colSelected, rowSelected, false, false);
                return;
                }
            }
            else if ((opAssignment.AllowMultipleFunction==false) &
               (isTicked==false))
            { // Allow user to input other Inputs
                // Both branches unlock the column, so an untick from a single-function row always
                // frees it for the other rows.
                if (colSelected <= 2)//Output01st , output02nd or output03rd,  
                {
                   SetColumnReadOnlyStatus(colSelected, rowSelected, false, false);              
                    return;
                }
                else
                {
                    SetColumnReadOnlyStatus(colSelected, rowSelected, false, false);
                    return;
                }
            }
            else if ((opAssignment.AllowMultipleFunction == true) &
            (isTicked == true))
            {  // Only allow multiple Inputs to be Assigned to Outputs ED0
                // Only single-function rows are locked here. This branch has no return, but
                // nothing follows the if-chain, so the effect is the same.
                if (colSelected <= 2)//Output01st , output02nd or output03rd,  
                {
                    SetColumnReadOnlyStatus(colSelected, rowSelected, true, true);
                }
               else
                {
                    SetColumnReadOnlyStatus(colSelected, rowSelected, false, false);
                    return;
                }
            }
            else if ((opAssignment.AllowMultipleFunction == true) &
            (isTicked == false))
            {
                if (colSelected <= 2)//Output01st , output02nd or output03rd,  
                {
                    // Another multi-function row may still tick this column, so the
                    // single-function rows stay locked until the scan finds no ticks at all.
                    if (columnStatus == false) // if all columns are unticked
                    {
                        SetColumnReadOnlyStatus(colSelected, rowSelected, false, false);
                    }
                }
                else
                {
                    // Above column 2, an untick always unlocks the column on all other rows.
                    SetColumnReadOnlyStatus(colSelected, rowSelected, false, false);
                }
            }
        }

        /// <summary>
        /// BtnConfigDigitalFlowmeterEnable holds one bit per digital input that is assigned to the
        /// flowmeter: bit 0 for input 1, bit 1 for input 2 and bit 2 for input 3. Any positive mask
        /// enables the button. For example, input 2 set to flowmeter gives a mask of 2, which
        /// enables it, and a mask of 0 disables it.
        /// </summary>
        void EnableConfigButtons()
        {
            if (BtnConfigDigitalFlowmeterEnable > 0)
            {
                // Digital Flowmeter is Assigned, Button Enable
                buttonIPFlowmeterSettings.Enabled = true;
            }
            else
            {
                buttonIPFlowmeterSettings.Enabled = false;
            }
        }


        /// <summary>
        /// Assignment code 5 is the sensor-plate choice that the input combo handlers write. If any
        /// of the three inputs holds code 5, the selective setpoint user flag is set in the
        /// session. Otherwise it is cleared. A failure leaves the flag as it was.
        /// </summary>
        void CheckIfSelectiveInputSet()
        {
            try
            {
                if ((SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalInputAssignment.Input01Assignment == 5) ||
                    (SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalInputAssignment.Input02Assignment == 5) ||
                   (SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalInputAssignment.Input03Assignment == 5))
                {
                     SessionData.DeraggerSetting.ApplicationsSettings.SelectiveSetPoints.SelectiveSetpointUserEnable = true;
                }
                else
                {
                    SessionData.DeraggerSetting.ApplicationsSettings.SelectiveSetPoints.SelectiveSetpointUserEnable = false;
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Clears this input's flowmeter bit, stores the assignment code for the selected index,
        /// sets the bit again only when flowmeter is chosen, and then refreshes the selective flag
        /// and the button. Because the bit is cleared first, moving away from flowmeter always
        /// removes it from the mask.
        /// </summary>
        private void comboBoxDI01Assignment_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Mask and cnt name the same bit position (bit 0 for input 1), so they must be
                // changed together.
                int Mask = (1 << 0);

                int cnt = 0 ;
                // XOR with a set bit clears it. The IsBitSet guard keeps the XOR from setting the
                // bit when it was already clear.
                if(DataHandling.IsBitSet<int>(BtnConfigDigitalFlowmeterEnable, cnt))
                {
                    // Reset the Stored Mask Bit
                    BtnConfigDigitalFlowmeterEnable = BtnConfigDigitalFlowmeterEnable ^ Mask;
                }

                // Indexes 0–8 store code index+1, and index 9 stores 0 for unassigned. An index
                // that matches no branch leaves the stored code unchanged, but the flowmeter bit
                // has still been cleared.
                if (comboBoxDI01Assignment.SelectedIndex == 0)
                {
                    // Select A Stream
                    SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalInputAssignment.Input01Assignment = 1;
                }
                else if (comboBoxDI01Assignment.SelectedIndex == 1)
                {
                    // Select B Stream
                    SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalInputAssignment.Input01Assignment = 2;
                }
                else if (comboBoxDI01Assignment.SelectedIndex == 2)
                {
                    // Select Manual Flow
                    SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalInputAssignment.Input01Assignment = 3;
                }
                else if (comboBoxDI01Assignment.SelectedIndex == 3)
                {
                    // Select Step PSI
                    SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalInputAssignment.Input01Assignment = 4;
                }
                else if (comboBoxDI01Assignment.SelectedIndex == 4)
                {
                    // Select InView Lite Sensor Plate
                    SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalInputAssignment.Input01Assignment = 5;
                }
                else if (comboBoxDI01Assignment.SelectedIndex == 5)
                {
                    // Select PSI ROC
                    SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalInputAssignment.Input01Assignment = 6;
                }
                else if (comboBoxDI01Assignment.SelectedIndex == 6)
                {
                    // Select Autoflush Demand
                    SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalInputAssignment.Input01Assignment = 7;
                }
                else if (comboBoxDI01Assignment.SelectedIndex == 7)
                {
                    // Select FlowMeter
                    SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalInputAssignment.Input01Assignment = 8;

                    // Enable the Digital Flowmeter to function
                    if(DataHandling.IsBitSet<int>(BtnConfigDigitalFlowmeterEnable, cnt) == false )
                    {
                        // Setting bit 0 here is what lets EnableConfigButtons, called at the end,
                        // enable the flowmeter button.
                        BtnConfigDigitalFlowmeterEnable = BtnConfigDigitalFlowmeterEnable | Mask;  
                    }
                }
                else if (comboBoxDI01Assignment.SelectedIndex == 8)
                {
                    // Select Inhibiting Pump
                    SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalInputAssignment.Input01Assignment = 9;
                }
                else if (comboBoxDI01Assignment.SelectedIndex == 9)
                {
                    // Select Unassigned
                    SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalInputAssignment.Input01Assignment = 0;
                }
                else if (comboBoxDI01Assignment.SelectedIndex == IP_ASSIGNED_TO_VOLUME_CONTROL_START)
                {
                    // For the named constants the stored code equals the combo index, with no +1
                    // offset. If a constant equalled an index from 0 to 9, the earlier branch
                    // would take it first.
                    SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalInputAssignment.Input01Assignment = IP_ASSIGNED_TO_VOLUME_CONTROL_START;
                }
                else if (comboBoxDI01Assignment.SelectedIndex == IP_ASSIGNED_TO_PUMP_ON)
                {
                    SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalInputAssignment.Input01Assignment = IP_ASSIGNED_TO_PUMP_ON;
                }
                else if (comboBoxDI01Assignment.SelectedIndex == IP_ASSIGNED_TO_E_STOP)
                {
                    SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalInputAssignment.Input01Assignment = IP_ASSIGNED_TO_E_STOP;
                }
                else if (comboBoxDI01Assignment.SelectedIndex == IP_ASSIGNED_TO_OVERTEMP)
                {
                    SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalInputAssignment.Input01Assignment = IP_ASSIGNED_TO_OVERTEMP;
                }
                else if (comboBoxDI01Assignment.SelectedIndex == IP_ASSIGNED_TO_SEAL_LEAK)
                {
                    SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalInputAssignment.Input01Assignment = IP_ASSIGNED_TO_SEAL_LEAK;
                }
                else if (comboBoxDI01Assignment.SelectedIndex == IP_ASSIGNED_TO_HI_PRESSURE)
                {
                    SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalInputAssignment.Input01Assignment = IP_ASSIGNED_TO_HI_PRESSURE;
                }
                else if (comboBoxDI01Assignment.SelectedIndex == 16)
                {
                    // Select Custom List (IP16)	This is used for RQM200 devices
                    SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalInputAssignment.Input01Assignment = 16;
                }

                // We need to check that user has
                // assigned InView Lite Sensor Plate
                // If its assigned allows user to input data
                CheckIfSelectiveInputSet();

                // Check if Button to config digf is Applicable
                EnableConfigButtons();
            }
            catch(Exception)
            {
            }
        }

        /// <summary>
        /// Works like the input 1 handler but for input 2, using bit 1 of the flowmeter mask and
        /// writing Input02Assignment.
        /// </summary>
        private void comboBoxDI02Assignment_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Bit 1 belongs to input 2, and cnt must give the same position.
                int Mask = (1 << 1);

                int cnt = 1;
                // The bit is cleared before the new choice is applied, so only a flowmeter
                // selection below can set it again.
                if (DataHandling.IsBitSet<int>(BtnConfigDigitalFlowmeterEnable, cnt))
                {
                    // Reset the Stored Mask Bit
                    BtnConfigDigitalFlowmeterEnable = BtnConfigDigitalFlowmeterEnable ^ Mask;
                }

                // Index-to-code mapping is identical to input 1: index n stores code n+1 for
                // indexes 0–8, and index 9 stores 0.
                if (comboBoxDI02Assignment.SelectedIndex == 0)
                {
                    // Select A Stream
                    SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalInputAssignment.Input02Assignment = 1;
                }
                else if (comboBoxDI02Assignment.SelectedIndex == 1)
                {
                    // Select B Stream
                    SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalInputAssignment.Input02Assignment = 2;
                }
                else if (comboBoxDI02Assignment.SelectedIndex == 2)
                {
                    // Select Manual Flow
                    SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalInputAssignment.Input02Assignment = 3;
                }
                else if (comboBoxDI02Assignment.SelectedIndex == 3)
                {
                    // Select Step PSI
                    SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalInputAssignment.Input02Assignment = 4;
                }
                else if (comboBoxDI02Assignment.SelectedIndex == 4)
                {
                    // Select InView Lite Sensor Plate
                    SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalInputAssignment.Input02Assignment = 5;
                }
                else if (comboBoxDI02Assignment.SelectedIndex == 5)
                {
                    // Select PSI ROC
                    SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalInputAssignment.Input02Assignment = 6;
                }
                else if (comboBoxDI02Assignment.SelectedIndex == 6)
                {
                    // Select Autoflush Demand
                    SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalInputAssignment.Input02Assignment = 7;
                }
                else if (comboBoxDI02Assignment.SelectedIndex == 7)
                {
                    // Select FlowMeter
                    SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalInputAssignment.Input02Assignment = 8;

                    // Enable the Digital Flowmeter to function
                    if (DataHandling.IsBitSet<int>(BtnConfigDigitalFlowmeterEnable, cnt) == false)
                    {
                        // Marks input 2 as a flowmeter so the button refresh at the end enables
                        // the button.
                        BtnConfigDigitalFlowmeterEnable = BtnConfigDigitalFlowmeterEnable | Mask;
                    }
                }
                else if (comboBoxDI02Assignment.SelectedIndex == 8)
                {
                    // Select Inhibiting Pump
                    SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalInputAssignment.Input02Assignment = 9;
                }
                else if (comboBoxDI02Assignment.SelectedIndex == 9)
                {
                    // Select Unassigned
                    SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalInputAssignment.Input02Assignment = 0;
                }

                else if (comboBoxDI02Assignment.SelectedIndex == IP_ASSIGNED_TO_VOLUME_CONTROL_START)
                {
                    // For the named constants, the index and the stored code are the same number.
                    SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalInputAssignment.Input02Assignment = IP_ASSIGNED_TO_VOLUME_CONTROL_START;
                }
                else if (comboBoxDI02Assignment.SelectedIndex == IP_ASSIGNED_TO_PUMP_ON)
                {
                    SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalInputAssignment.Input02Assignment = IP_ASSIGNED_TO_PUMP_ON;
                }
                else if (comboBoxDI02Assignment.SelectedIndex == IP_ASSIGNED_TO_E_STOP)
                {
                    SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalInputAssignment.Input02Assignment = IP_ASSIGNED_TO_E_STOP;
                }
                else if (comboBoxDI02Assignment.SelectedIndex == IP_ASSIGNED_TO_OVERTEMP)
                {
                    SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalInputAssignment.Input02Assignment = IP_ASSIGNED_TO_OVERTEMP;
                }
                else if (comboBoxDI02Assignment.SelectedIndex == IP_ASSIGNED_TO_SEAL_LEAK)
                {
                    SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalInputAssignment.Input02Assignment = IP_ASSIGNED_TO_SEAL_LEAK;
                }
                else if (comboBoxDI02Assignment.SelectedIndex == IP_ASSIGNED_TO_HI_PRESSURE)
                {
                    SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalInputAssignment.Input02Assignment = IP_ASSIGNED_TO_HI_PRESSURE;
                }
                else if (comboBoxDI02Assignment.SelectedIndex == 16)
                {
                    // Select Custom List (IP16)	This is used for RQM200 devices
                    SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalInputAssignment.Input02Assignment = 16;
                }

                // We need to check that user has
                // assigned InView Lite Sensor Plate
                // If its assigned allows user to input data
                CheckIfSelectiveInputSet();

                // Check if Button to config digf is Applicable
                EnableConfigButtons();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Works like the input 1 handler but for input 3, using bit 2 of the flowmeter mask and
        /// writing Input03Assignment.
        /// </summary>
        private void comboBoxDI03Assignment_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Bit 2 belongs to input 3, and cnt must give the same position.
                int Mask = (1 << 2);

                int cnt = 2;
                // The bit is cleared first so that switching input 3 away from flowmeter takes it
                // out of the mask.
                if (DataHandling.IsBitSet<int>(BtnConfigDigitalFlowmeterEnable, cnt))
                {
                    // Reset the Stored Mask Bit
                    BtnConfigDigitalFlowmeterEnable = BtnConfigDigitalFlowmeterEnable ^ Mask;
                }

                // The same mapping applies: indexes 0–8 give code index+1, index 9 gives 0, and
                // indexes matching the named constants or 16 store the index itself.
                if (comboBoxDI03Assignment.SelectedIndex == 0)
                {
                    // Select A Stream
                    SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalInputAssignment.Input03Assignment = 1;
                }
                else if (comboBoxDI03Assignment.SelectedIndex == 1)
                {
                    // Select B Stream
                    SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalInputAssignment.Input03Assignment = 2;
                }
                else if (comboBoxDI03Assignment.SelectedIndex == 2)
                {
                    // Select Manual Flow
                    SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalInputAssignment.Input03Assignment = 3;
                }
                else if (comboBoxDI03Assignment.SelectedIndex == 3)
                {
                    // Select Step PSI
                    SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalInputAssignment.Input03Assignment = 4;
                }
                else if (comboBoxDI03Assignment.SelectedIndex == 4)
                {
                    // Select InView Lite Sensor Plate
                    SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalInputAssignment.Input03Assignment = 5;
                }
                else if (comboBoxDI03Assignment.SelectedIndex == 5)
                {
                    // Select PSI ROC
                    SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalInputAssignment.Input03Assignment = 6;
                }
                else if (comboBoxDI03Assignment.SelectedIndex == 6)
                {
                    // Select Autoflush Demand
                    SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalInputAssignment.Input03Assignment = 7;
                }
                else if (comboBoxDI03Assignment.SelectedIndex == 7)
                {
                    // Select FlowMeter
                    SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalInputAssignment.Input03Assignment = 8;

                    // Enable the Digital Flowmeter to function
                    if (DataHandling.IsBitSet<int>(BtnConfigDigitalFlowmeterEnable, cnt) == false)
                    {
                        // Marks input 3 as a flowmeter for EnableConfigButtons.
                        BtnConfigDigitalFlowmeterEnable = BtnConfigDigitalFlowmeterEnable | Mask;
                    }
                }
                else if (comboBoxDI03Assignment.SelectedIndex == 8)
                {
                    // Select Inhibiting Pump
                    SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalInputAssignment.Input03Assignment = 9;
                }
                else if (comboBoxDI03Assignment.SelectedIndex == 9)
                {
                    // Select Unassigned
                    SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalInputAssignment.Input03Assignment = 0;
                }
                else if (comboBoxDI03Assignment.SelectedIndex == IP_ASSIGNED_TO_VOLUME_CONTROL_START)
                {
                    SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalInputAssignment.Input03Assignment = IP_ASSIGNED_TO_VOLUME_CONTROL_START;
                }
                else if (comboBoxDI03Assignment.SelectedIndex == IP_ASSIGNED_TO_PUMP_ON)
                {
                    SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalInputAssignment.Input03Assignment = IP_ASSIGNED_TO_PUMP_ON;
                }
                else if (comboBoxDI03Assignment.SelectedIndex == IP_ASSIGNED_TO_E_STOP)
                {
                    SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalInputAssignment.Input03Assignment = IP_ASSIGNED_TO_E_STOP;
                }
                else if (comboBoxDI03Assignment.SelectedIndex == IP_ASSIGNED_TO_OVERTEMP)
                {
                    SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalInputAssignment.Input03Assignment = IP_ASSIGNED_TO_OVERTEMP;
                }
                else if (comboBoxDI03Assignment.SelectedIndex == IP_ASSIGNED_TO_SEAL_LEAK)
                {
                    SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalInputAssignment.Input03Assignment = IP_ASSIGNED_TO_SEAL_LEAK;
                }
                else if (comboBoxDI03Assignment.SelectedIndex == IP_ASSIGNED_TO_HI_PRESSURE)
                {
                    SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalInputAssignment.Input03Assignment = IP_ASSIGNED_TO_HI_PRESSURE;
                }
                else if (comboBoxDI03Assignment.SelectedIndex == 16)
                {
                    // Select Custom List (IP16)	This is used for RQM200 devices
                    SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalInputAssignment.Input03Assignment = 16;
                }

                // We need to check that user has
                // assigned InView Lite Sensor Plate
                // If its assigned allows user to input data
                CheckIfSelectiveInputSet();

                // Check if Button to config digf is Applicable
                EnableConfigButtons();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Index 0 (Low) clears bit 0 of the input polarisation mask and index 1 (High) sets it.
        /// Any other index leaves the mask unchanged. For example, with a mask of binary 101,
        /// choosing Low for input 1 gives 100.
        /// </summary>
        private void comboBoxDI01ActivePolarity_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Input 01 
                int Mask = (1 << 0);

                // Low
                if(comboBoxDI01ActivePolarity.SelectedIndex==0)
                {
                    // XOR is only applied when the bit is set, so it clears the bit and never sets
                    // it.
                    if(DataHandling.IsBitSet<int>(SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalInputAssignment.InputPolarizationBitMask,0))
                    {
                        SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalInputAssignment.InputPolarizationBitMask = SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalInputAssignment.InputPolarizationBitMask ^ Mask;
                    }
                }

                // High
                if(comboBoxDI01ActivePolarity.SelectedIndex==1)
                {
                    // OR sets the bit. The guard means the mask is only written when it actually
                    // changes.
                    if (DataHandling.IsBitSet<int>(SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalInputAssignment.InputPolarizationBitMask,0) == false)
                    {
                        SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalInputAssignment.InputPolarizationBitMask = SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalInputAssignment.InputPolarizationBitMask | Mask;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same as input 1 but on bit 1. For example, a mask of binary 101 with High chosen for
        /// input 2 becomes 111.
        /// </summary>
        private void comboBoxDI02ActivePolarity_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Input 02 
                int Mask = (1 << 1);

                // Low
                if (comboBoxDI02ActivePolarity.SelectedIndex == 0)
                {
                    // The bit index passed to IsBitSet must match the Mask shift of 1.
                    if (DataHandling.IsBitSet<int>(SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalInputAssignment.InputPolarizationBitMask, 1))
                    {
                        SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalInputAssignment.InputPolarizationBitMask = SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalInputAssignment.InputPolarizationBitMask ^ Mask;
                    }
                }

                // High
                if (comboBoxDI02ActivePolarity.SelectedIndex == 1)
                {
                    if (DataHandling.IsBitSet<int>(SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalInputAssignment.InputPolarizationBitMask, 1) == false)
                    {
                        SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalInputAssignment.InputPolarizationBitMask = SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalInputAssignment.InputPolarizationBitMask | Mask;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same as input 1 but on bit 2 of the input polarisation mask. Index 0 clears the bit and
        /// index 1 sets it.
        /// </summary>
        private void comboBoxDI03ActivePolarity_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Input 03 
                int Mask = (1 << 2);

                // Low
                if (comboBoxDI03ActivePolarity.SelectedIndex == 0)
                {
                    // XOR only runs when bit 2 is set, so a Low choice never sets the bit.
                    if (DataHandling.IsBitSet<int>(SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalInputAssignment.InputPolarizationBitMask, 2))
                    {
                        SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalInputAssignment.InputPolarizationBitMask = SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalInputAssignment.InputPolarizationBitMask ^ Mask;
                    }
                }

                // High
                if (comboBoxDI03ActivePolarity.SelectedIndex == 1)
                {
                    if (DataHandling.IsBitSet<int>(SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalInputAssignment.InputPolarizationBitMask, 2) == false)
                    {
                        SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalInputAssignment.InputPolarizationBitMask = SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalInputAssignment.InputPolarizationBitMask | Mask;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Applies the same Low/High rule to the output polarisation mask. Output 1 uses bit 0, so
        /// a mask of binary 11 with Low chosen becomes 10.
        /// </summary>
        private void comboBoxDO01ActivePolarity_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Output 01 
                int Mask = (1 << 0);

                // Low
                if (comboBoxDO01ActivePolarity.SelectedIndex == 0)
                {
                    // The output mask is separate from the input mask, so output and input
                    // channels with the same number do not affect each other.
                    if (DataHandling.IsBitSet<int>(SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalOutputAssignment.OutputPolarizationBitMask, 0))
                    {
                        SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalOutputAssignment.OutputPolarizationBitMask = SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalOutputAssignment.OutputPolarizationBitMask ^ Mask;
                    }
                }

                // High
                if (comboBoxDO01ActivePolarity.SelectedIndex == 1)
                {
                    if (DataHandling.IsBitSet<int>(SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalOutputAssignment.OutputPolarizationBitMask, 0) == false)
                    {
                        SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalOutputAssignment.OutputPolarizationBitMask = SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalOutputAssignment.OutputPolarizationBitMask | Mask;
                    }
                }
            }
            catch (Exception)
            {
                
            }
        }

        /// <summary>
        /// Same rule for output 2 on bit 1 of the output polarisation mask. Index 0 clears it,
        /// index 1 sets it, and other indexes change nothing.
        /// </summary>
        private void comboBoxDO02ActivePolarity_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Output 02 
                int Mask = (1 << 1);

                // Low
                if (comboBoxDO02ActivePolarity.SelectedIndex == 0)
                {
                    // The bit index passed to IsBitSet must match the Mask shift of 1.
                    if (DataHandling.IsBitSet<int>(SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalOutputAssignment.OutputPolarizationBitMask, 1))
                    {
                        SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalOutputAssignment.OutputPolarizationBitMask = SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalOutputAssignment.OutputPolarizationBitMask ^ Mask;
                    }
                }

                // High
                if (comboBoxDO02ActivePolarity.SelectedIndex == 1)
                {
                    if (DataHandling.IsBitSet<int>(SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalOutputAssignment.OutputPolarizationBitMask, 1) == false)
                    {
                        SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalOutputAssignment.OutputPolarizationBitMask = SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalOutputAssignment.OutputPolarizationBitMask | Mask;
                    }
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
