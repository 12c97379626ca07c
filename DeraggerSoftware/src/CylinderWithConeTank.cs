/*
 * A WinForms user control where the user enters the cylinder diameter, cylinder height and cone
 * height of a cylinder-with-cone tank in a chosen display unit. Each edit is converted to whole
 * centimetres, written to shared session settings, and announced through TankDimensionsChanged.
 * The constructor sets centimetres as the starting unit and builds a unit-to-converter dictionary.
 * UpdateDimensions and GetCurrentValueInCm both look up that dictionary by the current unit. The
 * static CalculateVolumeDivisorIndex reads the stored centimetre values back from session
 * settings, computes the volume in the selected capacity unit, and picks a power-of-ten divider
 * index against the 65,535 count limit. Nearly every method swallows its exceptions, so a failure
 * leaves earlier values or defaults in place.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;

using DeraggerSoftware.Classes;
using PrinoZa.DisplayUtils;
using PrinoZa.ThreadSafe;

namespace DeraggerSoftware
{
    /// <summary>
    /// Panel for entering the dimensions of a cylinder with cone tank.
    /// </summary>
    public class CylinderWithConeTank : System.Windows.Forms.UserControl
    {
        #region Events
        /// <summary>
        /// Event used to alert owner that tank dimensions have been changed
        /// </summary>
        public event System.EventHandler TankDimensionsChanged;
        #endregion

        #region Properties

        private System.Windows.Forms.Panel DisplayPanel { get; set; }

        /// <summary>
        /// Unit the text boxes are shown in; it is the key into TankUnitsCollection for every
        /// conversion in either direction.
        /// </summary>
        private AdjustAnalogueInput.LevelInstrumentUnits TankDimensionUnits { get; set; }
        /// <summary>
        /// One converter per supported unit, filled in the constructor. A unit missing from it
        /// makes the lookup throw, and the callers swallow that.
        /// </summary>
        private Dictionary<AdjustAnalogueInput.LevelInstrumentUnits, AdjustAnalogueInput.LevelUnitsComboItem> TankUnitsCollection { get; set; }
        #endregion

        #region Controls


        /// <summary>
        /// Owns the error provider and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBoxCylinderWithCone;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.MaskedTextBox maskedTextBoxConeHeight;
        private System.Windows.Forms.Label labelConeHeight;
        private System.Windows.Forms.Label labelDiameter;
        private System.Windows.Forms.MaskedTextBox maskedTextBoxCylinderDiameter;
        private System.Windows.Forms.Label labelHeight;
        private System.Windows.Forms.MaskedTextBox maskedTextBoxCylinderHeight;
        /// <summary>
        /// Shows the range messages set by CheckRange next to the offending box.
        /// </summary>
        private System.Windows.Forms.ErrorProvider errorProviderCylinderWithCone;
        #endregion

        #region Constructor
        public CylinderWithConeTank(Panel mainPanel)
        {
            InitializeComponent();
            DisplayPanel = mainPanel;
            // Initialize user units and update control display.
            TankDimensionUnits = AdjustAnalogueInput.LevelInstrumentUnits.Centimeters;
            // Runs before the dictionary exists, which works because UpdateDimensionUnits only
            // writes labels.
            UpdateDimensionUnits(TankDimensionUnits);
            // Must be filled before UpdateDimensions or any TextChanged handler runs, since both
            // index it by TankDimensionUnits.
            TankUnitsCollection = new Dictionary<AdjustAnalogueInput.LevelInstrumentUnits, AdjustAnalogueInput.LevelUnitsComboItem>();
            TankUnitsCollection.Add(AdjustAnalogueInput.LevelInstrumentUnits.Centimeters,
                new AdjustAnalogueInput.LevelUnitCm(AdjustAnalogueInput.LevelInstrumentUnits.Centimeters, AdjustAnalogueInput.CENTIMETER_STR));
            TankUnitsCollection.Add(AdjustAnalogueInput.LevelInstrumentUnits.Metres,
                new AdjustAnalogueInput.LevelUnitMetres(AdjustAnalogueInput.LevelInstrumentUnits.Metres, AdjustAnalogueInput.METRES_STR));
            TankUnitsCollection.Add(AdjustAnalogueInput.LevelInstrumentUnits.Inches,
                new AdjustAnalogueInput.LevelUnitInches(AdjustAnalogueInput.LevelInstrumentUnits.Inches, AdjustAnalogueInput.INCHES_STR));
            TankUnitsCollection.Add(AdjustAnalogueInput.LevelInstrumentUnits.Feet,
                new AdjustAnalogueInput.LevelUnitFeet(AdjustAnalogueInput.LevelInstrumentUnits.Feet, AdjustAnalogueInput.FEET_STR));
            // All three boxes share the same key filter from KeyPressCheck.Decimal.
            maskedTextBoxCylinderDiameter.KeyPress += new KeyPressEventHandler(KeyPressCheck.Decimal);
            maskedTextBoxCylinderHeight.KeyPress += new KeyPressEventHandler(KeyPressCheck.Decimal);
            maskedTextBoxConeHeight.KeyPress += new KeyPressEventHandler(KeyPressCheck.Decimal);
            this.Dock = DockStyle.Fill;
        }
        #endregion

        public void ChangeGroupBoxTitle(string newTitle)
        {
            try
            {
                // Sets the group box caption by property name through
                // ThreadSafe.SetControlProperty; any failure is ignored and the old title stays.
                ThreadSafe.SetControlProperty(groupBoxCylinderWithCone, "Text", newTitle);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Takes centimetre values, converts each into the current unit and shows it with two
        /// decimals, e.g. 120 in centimetres shows "120.00". Each Text assignment that changes the
        /// text fires that box's TextChanged handler. That handler converts the value back, stores
        /// it and raises TankDimensionsChanged, so one call can raise the event up to three times.
        /// </summary>
        public void UpdateDimensions(int cylinderDiameter, int cylinderHeight, int coneHeight)
        {
            try
            {
                double convertedDimension;

                // Do the cylinder diameter
                convertedDimension = TankUnitsCollection[TankDimensionUnits].ConvertCmToSelectedUnit(cylinderDiameter);
                maskedTextBoxCylinderDiameter.Text = string.Format("{0:0.00}", convertedDimension);

                // Do the cylinder height
                convertedDimension = TankUnitsCollection[TankDimensionUnits].ConvertCmToSelectedUnit(cylinderHeight);
                maskedTextBoxCylinderHeight.Text = string.Format("{0:0.00}", convertedDimension);

                // Do the cone height
                convertedDimension = TankUnitsCollection[TankDimensionUnits].ConvertCmToSelectedUnit(coneHeight);
                maskedTextBoxConeHeight.Text = string.Format("{0:0.00}", convertedDimension);
            }
            catch (Exception)
            {
            }
        }

        #region Methods
        /// <summary>
        /// Update the displayed dimension units.
        /// </summary>
        public void UpdateDimensionUnits(AdjustAnalogueInput.LevelInstrumentUnits tankDimensionUnits)
        {
            // Any exception here leaves the labels as they were.
            try
            {
                TankDimensionUnits = tankDimensionUnits;

                // A unit not matched by any branch still becomes TankDimensionUnits but leaves the
                // labels unchanged. The box contents are not reconverted here, so a caller that
                // wants them shown in the new unit calls UpdateDimensions afterwards.
                if (TankDimensionUnits == AdjustAnalogueInput.LevelInstrumentUnits.Centimeters)
                {
                    labelDiameter.Text = "Diameter (cm)";
                    labelHeight.Text = "Height (cm)";
                    labelConeHeight.Text = "Cone height (cm)";
                }
                else if (TankDimensionUnits == AdjustAnalogueInput.LevelInstrumentUnits.Feet)
                {
                    labelDiameter.Text = "Diameter (feet)";
                    labelHeight.Text = "Height (feet)";
                    labelConeHeight.Text = "Cone height (feet)";
                }
                else if (TankDimensionUnits == AdjustAnalogueInput.LevelInstrumentUnits.Inches)
                {
                    labelDiameter.Text = "Diameter (inches)";
                    labelHeight.Text = "Height (inches)";
                    labelConeHeight.Text = "Cone height (inches)";
                }
                else if (TankDimensionUnits == AdjustAnalogueInput.LevelInstrumentUnits.Metres)
                {
                    labelDiameter.Text = "Diameter (metres)";
                    labelHeight.Text = "Height (metres)";
                    labelConeHeight.Text = "Cone height (metres)";
                }
            }
            catch (Exception)
            {
            }
            return;
        }

        /// <summary>
        /// Return the dimensions in the 'current unit' traslated into centimetres.
        /// </summary>
        private short GetCurrentValueInCm(MaskedTextBox mtb)
        {
            // Stays 0 when the text cannot be parsed (for example empty) or the unit has no
            // converter, so such input is stored as 0 cm.
            short cmValue = 0;


            try
            {
                // Parsed with the current culture, matching the culture used by the "{0:0.00}"
                // formatting in UpdateDimensions.
                double tankDimension = double.Parse(mtb.Text);

                // The cast to short truncates toward zero, so a converted 152.9 cm is stored as
                // 152.
                cmValue = (short)TankUnitsCollection[TankDimensionUnits].ConvertToCm(tankDimension);
            }
            catch (Exception)
            {
            }
            return cmValue;
        }

        #endregion

        #region Event handlers
        /// <summary>
        /// CylinderWithConeTank diameter has been changed
        /// </summary>
        private void maskedTextBoxCylinderDiameter_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Stores the diameter in the shared session setting that
                // CalculateVolumeDivisorIndex reads. The event is raised even when unparsable text
                // stored 0.
                SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCylinderWithConeDiameterCm = GetCurrentValueInCm(maskedTextBoxCylinderDiameter);

                if (TankDimensionsChanged != null)
                {
                    TankDimensionsChanged(this, new EventArgs());
                }
            }
            catch (Exception)
            {
            }
            return;
        }

        /// <summary>
        /// CylinderWithConeTank height changed
        /// </summary>
        private void maskedTextBoxCylinderHeight_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Same flow as the diameter handler, for the cylinder height.
                SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCylinderWithConeCylinderHeightCm =
                    GetCurrentValueInCm(maskedTextBoxCylinderHeight);

                if (TankDimensionsChanged != null)
                {
                    TankDimensionsChanged(this, new EventArgs());
                }
            }
            catch (Exception)
            {
            }
            return;
        }

        /// <summary>
        /// CylinderWithCone height changed
        /// </summary>
        private void maskedTextBoxConeHeight_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Same flow again, for the cone height.
                SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCylinderWithConeConeHeightCm =
                    GetCurrentValueInCm(maskedTextBoxConeHeight);

                if (TankDimensionsChanged != null)
                {
                    TankDimensionsChanged(this, new EventArgs());
                }
            }
            catch (Exception)
            {
            }
            return;
        }
        #endregion

        #region Methods

        /// <summary>
        /// Check that a value fits the given range and mask.
        /// If it doesn't, it will set the relevant error message and set the return value to -1.
        /// </summary>
        private object CheckRange(MaskedTextBox mtb, int loRange, int hiRange, Type type)
        {
            // The failure result is -1, boxed as a decimal when type is decimal and as an int
            // otherwise, so a caller can unbox it with the type it asked for.
            object value = -1;

            if (type == typeof(decimal))
            {
                value = decimal.MinusOne;
            }
            else
            {
                value = -1;
            }
            try
            {
                object tempVal = 0;
                if (type == typeof(decimal))
                {
                    // Bounds are inclusive. For loRange 0 and hiRange 500, both 0 and 500 pass and
                    // 500.01 fails.
                    tempVal = decimal.Parse(mtb.Text);

                    if ((decimal)tempVal < loRange || (decimal)tempVal > hiRange)
                    {
                        throw (new Exception("Value out of range"));
                    }
                    value = (decimal)tempVal;
                }
                else
                {
                    // Any type other than decimal is treated as int, so text with a decimal point
                    // fails here with a FormatException.
                    tempVal = int.Parse(mtb.Text);
                    if ((int)tempVal < loRange || (int)tempVal > hiRange)
                    {
                        throw (new Exception("Value out of range"));
                    }
                    value = (int)tempVal;
                }

                // Clears any earlier message once the value is accepted.
                errorProviderCylinderWithCone.SetError(mtb, "");

            }
            catch (Exception ex)
            {
                // Only unparsable text is wiped. An out-of-range number, and an OverflowException
                // from an over-long number, keep the text and only get the message.
                if (ex is FormatException)
                {
                    mtb.Text = string.Empty;
                }
                // With loRange 0 and hiRange 500, this reads "Value must be in range 0..500".
                string msg = "Value must be in range " + loRange.ToString() + ".." + hiRange.ToString();
                errorProviderCylinderWithCone.SetError(mtb, msg);
            }
            return value;
        }


        /// <summary>
        /// Calculate the 10-to-the-power index that a CylinderWithCone tank shape can be divided by
        /// so that = maximum capacity / divisor is less than 65,535 and greater than 6,553.5
        /// </summary>
        /// <param name="myTankCapacity">
        /// Capacity of CylinderWithCone tank rounded to the volume multiplier
        /// </param>
        /// <returns>
        /// Flowmeter divider index
        /// </returns>
        public static int CalculateVolumeDivisorIndex(out double myTankCapacity)
        {
            myTankCapacity = 0.0;
            double dimensions = double.NaN;
            double numerator = 1000.0;
            int i = 0;
            // Stored index returned unchanged if anything below throws.
            int divisorIndex = SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCapacityDividerIndex;
            try
            {
                // 
                // Compute litres, cubic metres, US gallons, Imperial gallons equivalents
                //
                if (SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCapacityNumeratorIndex == 0) // Cubic metres
                {
                    // The capacity numerator index picks the cubic centimetres per output unit.
                    // Any index outside 0..3 keeps the litre default of 1000.
                    numerator = 1000000.0;  // Cubic centimetres per Cubic Metre
                }
                else if (SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCapacityNumeratorIndex == 1) // Litres
                {
                    numerator = 1000.0; // Cubic centimetres per Litre
                }
                else if (SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCapacityNumeratorIndex == 2) // GallonsImperial
                {
                    // Cubic centimetres per Imperial gallon
                    numerator = 4545.4545;
                }
                else if (SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCapacityNumeratorIndex == 3) // GallonsUS
                {
                    numerator = 3785.4125;  // Cubic centimetres per US gallon
                }
                // Cylinder volume pi*r^2*h in cm^3. A diameter of 100 and height of 200 give
                // pi*2500*200 = 1,570,796.
                double baseVolume = (Math.PI * Math.Pow((SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCylinderWithConeDiameterCm / 2.0), 2)) *
                                                                           SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCylinderWithConeCylinderHeightCm;

                // Cone volume, one third of pi*r^2*h, using the same radius. With a cone height of
                // 60 this gives 157,080 cm^3.
                double coneHeight = ((1.0 / 3.0) * (Math.PI * Math.Pow((SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCylinderWithConeDiameterCm / 2.0), 2)) *
                                                                           SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.TankCylinderWithConeConeHeightCm);

                // Total in the selected unit: (1,570,796 + 157,080) / 1000 = 1727.9 litres in the
                // example.
                dimensions = (baseVolume + coneHeight) / numerator;

                //
                // Count the powers of 10 at which the volume still reaches
                // the maximum counts (65,535)
                //
                ulong dummy = 1;
                // Counts how many of 65,535 x 10^0 through 10^9 the volume reaches. The thresholds
                // rise, so i is the number met: 1,000,000 passes 65,535 and 655,350 but not
                // 6,553,500, giving i = 2.
                for (int j = 1; j <= 10; j++)
                {
                    if (dimensions >= (dummy * 65535))
                    {
                        i += 1;
                    }
                    dummy = dummy * 10;
                }

                //
                // If the volume is below the maximum counts, count the tenths
                // of the maximum counts that the volume falls below
                //
                if (i == 0)
                {
                    // Below 65,535, counting starts at 9 and adds one for each of 6553.5, 655.35,
                    // 65.535 and so on down that the volume is under. 1727.9 is only under 6553.5,
                    // giving 10, while 100 gives 11 and a zero volume gives 18.
                    i = 9;
                    double divide10 = 0.1;
                    for (int j = 1; j <= 9; j++)
                    {
                        double compare = divide10 * 65535;
                        if (dimensions < compare)
                        {
                            i += 1;
                        }
                        divide10 = divide10 / 10;
                    }
                    //
                    // If greater than 10th but less than the maximum instrument amount
                    // then force divide by max instrument volume
                    //
                    if (i == 9)
                    {
                        // A volume from 6553.5 up to 65,535 passes none of those tests, so i is
                        // still 9 and is mapped to index 0.
                        i = 0;
                    }
                }

            }
            catch (Exception)
            {
                // Falls back to the stored index. If the failure came before dimensions was set,
                // dimensions is still NaN, so the capacity below is NaN too.
                i = divisorIndex;
            }
            // The multiplier for index i comes from FlowApplications.
            double multiplier = FlowApplications.GetMultiplierFromDividerIndex(i);
            //
            // Set the tank's full capacity given current settings.
            //
            myTankCapacity = Math.Round(dimensions / multiplier) * multiplier;
            return i;
        }
        #endregion
        /// <summary>
        /// Disposes the component container, which holds the error provider, before the base
        /// control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #region Windows Forms Designer generated code

        /// <summary>
        /// The boxes are given Text "0" before their TextChanged handlers are attached, so building
        /// the layout neither writes session data nor raises TankDimensionsChanged.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBoxCylinderWithCone = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.maskedTextBoxConeHeight = new System.Windows.Forms.MaskedTextBox();
            this.labelConeHeight = new System.Windows.Forms.Label();
            this.labelDiameter = new System.Windows.Forms.Label();
            this.maskedTextBoxCylinderDiameter = new System.Windows.Forms.MaskedTextBox();
            this.labelHeight = new System.Windows.Forms.Label();
            this.maskedTextBoxCylinderHeight = new System.Windows.Forms.MaskedTextBox();
            this.errorProviderCylinderWithCone = new System.Windows.Forms.ErrorProvider(this.components);
            this.groupBoxCylinderWithCone.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderCylinderWithCone)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxCylinderWithCone
            // 
            this.groupBoxCylinderWithCone.Controls.Add(this.tableLayoutPanel3);
            this.groupBoxCylinderWithCone.Location = new System.Drawing.Point(5, 5);
            this.groupBoxCylinderWithCone.Name = "groupBoxCylinderWithCone";
            this.groupBoxCylinderWithCone.Size = new System.Drawing.Size(268, 124);
            this.groupBoxCylinderWithCone.TabIndex = 3;
            this.groupBoxCylinderWithCone.TabStop = false;
            this.groupBoxCylinderWithCone.Text = "Cylinder with cone tank dimensions";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.BackColor = System.Drawing.SystemColors.Control;
            this.tableLayoutPanel3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tableLayoutPanel3.ColumnCount = 3;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutPanel3.Controls.Add(this.maskedTextBoxConeHeight, 1, 2);
            this.tableLayoutPanel3.Controls.Add(this.labelConeHeight, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.labelDiameter, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.maskedTextBoxCylinderDiameter, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.labelHeight, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.maskedTextBoxCylinderHeight, 1, 1);
            this.tableLayoutPanel3.Location = new System.Drawing.Point(6, 19);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 4;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(250, 100);
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // maskedTextBoxConeHeight
            // 
            this.maskedTextBoxConeHeight.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.maskedTextBoxConeHeight.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maskedTextBoxConeHeight.Location = new System.Drawing.Point(153, 64);
            this.maskedTextBoxConeHeight.Name = "maskedTextBoxConeHeight";
            this.maskedTextBoxConeHeight.Size = new System.Drawing.Size(69, 21);
            this.maskedTextBoxConeHeight.TabIndex = 9;
            this.maskedTextBoxConeHeight.Text = "0";
            this.maskedTextBoxConeHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.maskedTextBoxConeHeight.TextChanged += new System.EventHandler(this.maskedTextBoxConeHeight_TextChanged);
            // 
            // labelConeHeight
            // 
            this.labelConeHeight.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelConeHeight.AutoSize = true;
            this.labelConeHeight.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelConeHeight.Location = new System.Drawing.Point(3, 67);
            this.labelConeHeight.Name = "labelConeHeight";
            this.labelConeHeight.Size = new System.Drawing.Size(101, 15);
            this.labelConeHeight.TabIndex = 1;
            this.labelConeHeight.Text = "Cone height (cm)";
            // 
            // labelDiameter
            // 
            this.labelDiameter.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelDiameter.AutoSize = true;
            this.labelDiameter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDiameter.Location = new System.Drawing.Point(3, 7);
            this.labelDiameter.Name = "labelDiameter";
            this.labelDiameter.Size = new System.Drawing.Size(137, 15);
            this.labelDiameter.TabIndex = 2;
            this.labelDiameter.Text = "Cylinder diameter ( cm )";
            // 
            // maskedTextBoxCylinderDiameter
            // 
            this.maskedTextBoxCylinderDiameter.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.maskedTextBoxCylinderDiameter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maskedTextBoxCylinderDiameter.Location = new System.Drawing.Point(153, 4);
            this.maskedTextBoxCylinderDiameter.Name = "maskedTextBoxCylinderDiameter";
            this.maskedTextBoxCylinderDiameter.Size = new System.Drawing.Size(69, 21);
            this.maskedTextBoxCylinderDiameter.TabIndex = 7;
            this.maskedTextBoxCylinderDiameter.Text = "0";
            this.maskedTextBoxCylinderDiameter.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.maskedTextBoxCylinderDiameter.TextChanged += new System.EventHandler(this.maskedTextBoxCylinderDiameter_TextChanged);
            // 
            // labelHeight
            // 
            this.labelHeight.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelHeight.AutoSize = true;
            this.labelHeight.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelHeight.Location = new System.Drawing.Point(3, 37);
            this.labelHeight.Name = "labelHeight";
            this.labelHeight.Size = new System.Drawing.Size(116, 15);
            this.labelHeight.TabIndex = 0;
            this.labelHeight.Text = "Cylinder height (cm)";
            // 
            // maskedTextBoxCylinderHeight
            // 
            this.maskedTextBoxCylinderHeight.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.maskedTextBoxCylinderHeight.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maskedTextBoxCylinderHeight.Location = new System.Drawing.Point(153, 34);
            this.maskedTextBoxCylinderHeight.Name = "maskedTextBoxCylinderHeight";
            this.maskedTextBoxCylinderHeight.Size = new System.Drawing.Size(69, 21);
            this.maskedTextBoxCylinderHeight.TabIndex = 8;
            this.maskedTextBoxCylinderHeight.Text = "0";
            this.maskedTextBoxCylinderHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.maskedTextBoxCylinderHeight.TextChanged += new System.EventHandler(this.maskedTextBoxCylinderHeight_TextChanged);
            // 
            // errorProviderCylinderWithCone
            // 
            this.errorProviderCylinderWithCone.ContainerControl = this;
            // 
            // CylinderWithConeTank
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxCylinderWithCone);
            this.Name = "CylinderWithConeTank";
            this.Size = new System.Drawing.Size(280, 130);
            this.groupBoxCylinderWithCone.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderCylinderWithCone)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion



    }
}
