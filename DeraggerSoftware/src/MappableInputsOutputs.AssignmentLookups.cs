/*
 * Turns the controller's assignment data into readable form for the input and output mapping
 * control, and fills its digital-input combo boxes. Output assignments sit in one register per
 * function, starting at 0x05dc, where bits 0 to 4 of each value flag relays 1 to 5.
 * GetOutputAssignments reads them through CurrentOutPutAssociationCollection after calling
 * InitOutPutAssignmentCollection and UpdateAssignmentCollection, while AreOutputsAssigned reads
 * the registers straight from SessionData. GetInputAssignment maps an input function code to its
 * display string. InitDigitalInputCollectionDataSource must run before InitializeDigitalIPCombos,
 * because the combos are bound to copies of the lists it builds, and most methods swallow
 * exceptions and keep whatever they had built.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using DeraggerSoftware.Classes;

namespace DeraggerSoftware
{
    public partial class MappableInputsOutputs : UserControl
    {
        /// <summary>
        /// Returns a list of options showing the current set of active options from the controller. The key to 
        /// the returned dict is the relay index, [1,2,3,4,5]. 
        /// </summary>
        /// <returns>Dictionary<int, List<string>></returns>
        public static Dictionary<int, List<string>> GetOutputAssignments()
        {

            InitOutPutAssignmentCollection();

            Dictionary<int, List<string>> assignments = new Dictionary<int, List<string>>();
            // Keys 1 to 5 are always present, so a caller gets an empty list for an unassigned
            // relay rather than a missing key.
            for (int index = 1; index <= 5; index++)
            {
                assignments.Add(index, new List<string>());
            }

            MappableInputsOutputs.UpdateAssignmentCollection();

            try
            {
                // reg advances for every value, zero or not, so reg - 0x05dc always equals the
                // value's position in CurrentOutPutAssociationCollection and picks the
                // OPAssignments entry at that same position.
                int reg = 0x05dc;
                foreach (int value in CurrentOutPutAssociationCollection)
                {
                    if (value > 0)
                    {
                        // Bit 0 maps to relay 1 up to bit 4 for relay 5, and higher bits are
                        // ignored. Example: a value of 0x05 at position 2 adds the title of the
                        // third OPAssignments entry to relays 1 and 3.
                        int mask = 0x01;
                        for (int relayPosition = 1; relayPosition <= 5; relayPosition++)
                        {
                            if ((value & mask) == mask)
                            {
                                int index = reg - 0x05dc;
                                var outputAssignment = OPAssignments.ElementAt(index);
                                assignments[relayPosition].Add(outputAssignment.Value.Title);
                            }
                            mask <<= 1;
                        }
                    }
                    reg++;
                }

            }
            catch (Exception)
            {
                // Any failure, such as OPAssignments holding fewer entries than the collection has
                // values, ends the scan, and the relay lists filled so far are returned.
                ; // consume it
            }
            return assignments;
        }

        public static string GetInputAssignment(int value)
        {
            // Returned for any code not matched below, including negative codes.
            string assignment = "No Assignment";

            // Codes 0 to 9 and 0x10 are written as literals and the rest through named constants;
            // as case labels those constants are compile-time values, distinct from each other and
            // from the literals.
            switch (value)
            {
                case 0:
                    assignment = IP_ASSIGNED_TO_COMMS_STR;
                    break;
                case 1:
                    assignment = IP_ASSIGNED_TO_RUN_STR;
                    break;
                case 2:
                    assignment = IP_ASSIGNED_TO_RESET_STR;
                    break;
                case 3:
                    assignment = IP_ASSIGNED_TO_TRIP_STR;
                    break;
                case 4:
                    assignment = IP_ASSIGNED_TO_CLEAN_TRIGGER_STR;
                    break;
                case 5:
                    assignment = IP_ASSIGNED_TO_SELECTIVE_SP_TRIGGER_STR;
                    break;
                case 6:
                    assignment = IP_ASSIGNED_TO_EXTERNAL_ALARM_TRIGGER_STR;
                    break;
                case 7:
                    assignment = IP_ASSIGNED_TO_ANTI_RAGGING_ENABLE_STR;
                    break;
                case 8:
                    assignment = IP_ASSIGNED_TO_DIGITAL_FLOWMETER_STR;
                    break;
                case 9:
                    assignment = IP_ASSIGNED_TO_CLEAN_INHIBIT_STR;
                    break;
                case IP_ASSIGNED_TO_VOLUME_CONTROL_START:
                    assignment = IP_ASSIGNED_TO_VOLUME_CONTROL_START_STR;
                    break;
                case IP_ASSIGNED_TO_PUMP_ON:
                    assignment = IP_ASSIGNED_TO_PUMP_ON_STR;
                    break;
                case IP_ASSIGNED_TO_E_STOP:
                    assignment = IP_ASSIGNED_TO_E_STOP_STR;
                    break;
                case IP_ASSIGNED_TO_OVERTEMP:
                    assignment = IP_ASSIGNED_TO_OVERTEMP_STR;
                    break;
                case IP_ASSIGNED_TO_SEAL_LEAK:
                    assignment = IP_ASSIGNED_TO_SEAL_LEAK_STR;
                    break;
                case IP_ASSIGNED_TO_HI_PRESSURE:
                    assignment= IP_ASSIGNED_TO_HI_PRESSURE_STR;
                    break;
                case 0x10:
                    assignment = IP_ASSIGNED_TO_LO_PRESSURE_STR;
                    break;
            }

            return assignment;
        }

        public static List<bool> AreOutputsAssigned()
        {
            // This is the last register scanned, inclusive, from 0x05dc. Firmware below 2.1.3
            // scans 80 registers (up to 0x062b), 2.1.3 and later scans 98 (up to 0x063D), and
            // 2.1.6 and later scans 100 (up to 0x063F).
            ushort end = 0x062b;
            // Holds five false entries, one per relay, where index 0 is relay 1, unlike the
            // 1-based keys of GetOutputAssignments.
            List<bool> assignments = new List<bool>(new bool[5]);

            try
            {
                // The newer version is tested first, since in the other order firmware 2.1.6 would
                // also pass the 2.1.3 check and stop at 0x063D.
                if (SessionData.FirmwareVersion >= new PrinoZa.Versioning.VersionNumber(2, 1, 6))
                {
                    end = 0x063F;
                }
                else if (SessionData.FirmwareVersion >= new PrinoZa.Versioning.VersionNumber(2, 1, 3))
                {
                    end = 0x063D;
                }
                for (ushort reg = 0x05dc; reg <= end; reg++)
                {
                    ushort value = SessionData.GetRegisterValue(reg);

                    if (value > 0)
                    {
                        int mask = 0x01;
                        // A relay is marked once any register sets its bit, and later registers
                        // never clear it. Example: registers holding 0x02 and 0x10 mark relays 2
                        // and 5, at indexes 1 and 4.
                        for (ushort index = 0; index < assignments.Count; index++)
                        {
                            if ((value & mask) == mask)
                            {
                                assignments[index] = true;
                            }
                            mask <<= 1;
                        }
                    }
                }
            }
            catch (Exception)
            {
                // A failed read keeps the flags already gathered from earlier registers.
                ; // consume it 
            }

            return assignments;
        }

        private void InitDigitalInputCollectionDataSource()
        {
            try
            {
                this.DigitalInputAssociationCollection = new List<DIComboItem>();

                // This flag decides whether the high-pressure and low-pressure functions are
                // offered.
                bool newIps = false;

                try
                {
                    PrinoZa.Versioning.VersionNumber fvNew = SessionData.CurrentVersion();

                    // An unknown version is treated as new. The test is strictly greater than
                    // 2.1.3, so version 2.1.3 itself gets the shorter list.
                    if (fvNew is null)
                    { newIps = true; }
                    else if ( fvNew > new PrinoZa.Versioning.VersionNumber(2, 1, 3))
                    { newIps = true; }
                    else
                    { newIps = false; }

                    this.DigitalInputAssociationCollection.Add(new DIComboItem(0x01, IP_ASSIGNED_TO_RUN_STR));
                    this.DigitalInputAssociationCollection.Add(new DIComboItem(0x02, IP_ASSIGNED_TO_RESET_STR));
                    this.DigitalInputAssociationCollection.Add(new DIComboItem(0x03, IP_ASSIGNED_TO_TRIP_STR));
                    this.DigitalInputAssociationCollection.Add(new DIComboItem(0x04, IP_ASSIGNED_TO_CLEAN_TRIGGER_STR));
                    this.DigitalInputAssociationCollection.Add(new DIComboItem(0x05, IP_ASSIGNED_TO_SELECTIVE_SP_TRIGGER_STR));
                    this.DigitalInputAssociationCollection.Add(new DIComboItem(0x06, IP_ASSIGNED_TO_EXTERNAL_ALARM_TRIGGER_STR));
                    this.DigitalInputAssociationCollection.Add(new DIComboItem(0x07, IP_ASSIGNED_TO_ANTI_RAGGING_ENABLE_STR));
                    this.DigitalInputAssociationCollection.Add(new DIComboItem(0x08, IP_ASSIGNED_TO_DIGITAL_FLOWMETER_STR));
                    this.DigitalInputAssociationCollection.Add(new DIComboItem(0x09, IP_ASSIGNED_TO_CLEAN_INHIBIT_STR));
                    // Comms, code 0x00, is added after the numbered functions, so the combo lists
                    // it after Clean Inhibit rather than first.
                    this.DigitalInputAssociationCollection.Add(new DIComboItem(0x00, IP_ASSIGNED_TO_COMMS_STR));
                    this.DigitalInputAssociationCollection.Add(new DIComboItem(IP_ASSIGNED_TO_VOLUME_CONTROL_START, IP_ASSIGNED_TO_VOLUME_CONTROL_START_STR));
                    this.DigitalInputAssociationCollection.Add(new DIComboItem(IP_ASSIGNED_TO_PUMP_ON, IP_ASSIGNED_TO_PUMP_ON_STR));
                    this.DigitalInputAssociationCollection.Add(new DIComboItem(IP_ASSIGNED_TO_E_STOP, IP_ASSIGNED_TO_E_STOP_STR));
                    this.DigitalInputAssociationCollection.Add(new DIComboItem(IP_ASSIGNED_TO_OVERTEMP, IP_ASSIGNED_TO_OVERTEMP_STR));
                    this.DigitalInputAssociationCollection.Add(new DIComboItem(IP_ASSIGNED_TO_SEAL_LEAK, IP_ASSIGNED_TO_SEAL_LEAK_STR));

                    if (newIps)
                    {
                        this.DigitalInputAssociationCollection.Add(new DIComboItem(IP_ASSIGNED_TO_HI_PRESSURE, IP_ASSIGNED_TO_HI_PRESSURE_STR));
                        this.DigitalInputAssociationCollection.Add(new DIComboItem(0x10, IP_ASSIGNED_TO_LO_PRESSURE_STR));
                    }

                    // Code 0x00 means active high and 0x01 active low. This list is only rebuilt
                    // after the input list succeeds, so an earlier failure leaves
                    // DigitalPolarityCollection as it was.
                    this.DigitalPolarityCollection = new List<DIComboItem>();
                    this.DigitalPolarityCollection.Add(new DIComboItem(0x00, ACTIVE_POLARITY_HI_STR));
                    this.DigitalPolarityCollection.Add(new DIComboItem(0x01, ACTIVE_POLARITY_LO_STR));
                }
                catch (Exception ) 
                {
                    ;
                }
            }
            catch (Exception)
            {
                ;  // consume it 
            }
        }

        private void InitializeDigitalIPCombos()
        {
            // Relies on InitDigitalInputCollectionDataSource having run first. With null
            // collections the ToList calls throw, the helpers swallow the exception, and the
            // combos are left unbound.
            this.InitializeDigitalIPCombo(this.comboBoxDI01Assignment);
            this.InitializeDigitalIPCombo(this.comboBoxDI02Assignment);
            this.InitializeDigitalIPCombo(this.comboBoxDI03Assignment);

            this.InitializePolarityCombo(this.comboBoxDI01ActivePolarity);
            this.InitializePolarityCombo(this.comboBoxDI02ActivePolarity);
            this.InitializePolarityCombo(this.comboBoxDI03ActivePolarity);
        }

        /// <param name="theCombo"></param>
        private void InitializeDigitalIPCombo(ComboBox theCombo)
        {
            try
            {
                List<DIComboItem> assignmentCollection = new List<DIComboItem>();
                // ToList gives each combo its own list instance. WinForms shares the selection
                // position among controls bound to the same list object in one BindingContext, so
                // a shared list would make the three combos change together.
                assignmentCollection = this.DigitalInputAssociationCollection.ToList<DIComboItem>();

                theCombo.BeginUpdate();
                // SelectedValue then yields the item's Function code while its Text is shown.
                // BeginUpdate and EndUpdate hold off repainting while the binding changes.
                theCombo.DisplayMember = "Text";
                theCombo.ValueMember = "Function";
                theCombo.DataSource = assignmentCollection;
                theCombo.EndUpdate();
            }
            catch (Exception)
            {
                ; // consume it 
            }
        }

        /// <param name="theCombo"></param>
        private void InitializePolarityCombo(ComboBox theCombo)
        {
            try
            {
                List<DIComboItem> polarityCollection = new List<DIComboItem>();
                // This is the same per-combo copy, so each polarity combo keeps its own selection.
                polarityCollection = this.DigitalPolarityCollection.ToList<DIComboItem>();

                theCombo.BeginUpdate();
                theCombo.DisplayMember = "Text";
                theCombo.ValueMember = "Function";
                theCombo.DataSource = polarityCollection;
                theCombo.EndUpdate();
            }
            catch (Exception)
            {
                ; // consume it 
            }
        }
    }
}
