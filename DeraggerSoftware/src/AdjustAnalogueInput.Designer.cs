namespace DeraggerSoftware
{
    partial class AdjustAnalogueInput
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxAnalogueInputAdjustment = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelScaledValueSelectedUnits = new System.Windows.Forms.Label();
            this.maskedTextBoxScaledValueInSelectedUnits = new System.Windows.Forms.MaskedTextBox();
            this.maskedTextBoxPercentOfScale = new System.Windows.Forms.MaskedTextBox();
            this.labelMaxSpan = new System.Windows.Forms.Label();
            this.maskedTextBoxScaledMax = new System.Windows.Forms.MaskedTextBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.buttonTweekDown = new System.Windows.Forms.Button();
            this.buttonTweekUp = new System.Windows.Forms.Button();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.labelMilliAmpRange = new System.Windows.Forms.Label();
            this.labelUnits = new System.Windows.Forms.Label();
            this.comboBoxInstrumentUnits = new System.Windows.Forms.ComboBox();
            this.comboBoxAnaIpRange = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanelSelectLevelOrFlow = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.radioButtonLevel = new System.Windows.Forms.RadioButton();
            this.radioButtonFloat = new System.Windows.Forms.RadioButton();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.labelCurrentInstrumentValue = new System.Windows.Forms.Label();
            this.maskedTextBoxActualValue = new System.Windows.Forms.MaskedTextBox();
            this.buttonSet = new System.Windows.Forms.Button();
            this.labelScaleMaxOut = new System.Windows.Forms.Label();
            this.maskedTextBoxScaleMaxOut = new System.Windows.Forms.MaskedTextBox();
            this.buttonSetMax = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelInstruction = new System.Windows.Forms.Label();
            this.labelRawValueDeragger = new System.Windows.Forms.Label();
            this.tableLayoutPanelTankDimensions = new System.Windows.Forms.TableLayoutPanel();
            this.labelStorageTankShape = new System.Windows.Forms.Label();
            this.comboBoxTankShape = new System.Windows.Forms.ComboBox();
            this.panelTankConfiguration = new System.Windows.Forms.Panel();
            this.maskedTBDeraggerRaw = new System.Windows.Forms.MaskedTextBox();
            this.GroupBoxLevelInstSetup = new System.Windows.Forms.GroupBox();
            this.labelOR = new System.Windows.Forms.Label();
            this.groupBoxAnalogueInputAdjustment.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanelSelectLevelOrFlow.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tableLayoutPanelTankDimensions.SuspendLayout();
            this.GroupBoxLevelInstSetup.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxAnalogueInputAdjustment
            // 
            this.groupBoxAnalogueInputAdjustment.BackColor = System.Drawing.SystemColors.Control;
            this.groupBoxAnalogueInputAdjustment.Controls.Add(this.GroupBoxLevelInstSetup);
            this.groupBoxAnalogueInputAdjustment.Controls.Add(this.panel1);
            this.groupBoxAnalogueInputAdjustment.Controls.Add(this.labelRawValueDeragger);
            this.groupBoxAnalogueInputAdjustment.Controls.Add(this.tableLayoutPanelTankDimensions);
            this.groupBoxAnalogueInputAdjustment.Controls.Add(this.tableLayoutPanelSelectLevelOrFlow);
            this.groupBoxAnalogueInputAdjustment.Controls.Add(this.maskedTBDeraggerRaw);
            this.groupBoxAnalogueInputAdjustment.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxAnalogueInputAdjustment.Location = new System.Drawing.Point(4, 4);
            this.groupBoxAnalogueInputAdjustment.Name = "groupBoxAnalogueInputAdjustment";
            this.groupBoxAnalogueInputAdjustment.Size = new System.Drawing.Size(793, 440);
            this.groupBoxAnalogueInputAdjustment.TabIndex = 6;
            this.groupBoxAnalogueInputAdjustment.TabStop = false;
            this.groupBoxAnalogueInputAdjustment.Text = "Analogue Input Adjustment";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 240F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.tableLayoutPanel1.Controls.Add(this.labelScaledValueSelectedUnits, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.maskedTextBoxScaledValueInSelectedUnits, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.maskedTextBoxPercentOfScale, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelMaxSpan, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.maskedTextBoxScaledMax, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 2, 1);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(6, 191);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(432, 79);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // labelScaledValueSelectedUnits
            // 
            this.labelScaledValueSelectedUnits.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelScaledValueSelectedUnits.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelScaledValueSelectedUnits.Location = new System.Drawing.Point(2, 2);
            this.labelScaledValueSelectedUnits.Margin = new System.Windows.Forms.Padding(2);
            this.labelScaledValueSelectedUnits.Name = "labelScaledValueSelectedUnits";
            this.labelScaledValueSelectedUnits.Size = new System.Drawing.Size(236, 36);
            this.labelScaledValueSelectedUnits.TabIndex = 69;
            this.labelScaledValueSelectedUnits.Text = "Scaled Value Deragger";
            this.labelScaledValueSelectedUnits.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // maskedTextBoxScaledValueInSelectedUnits
            // 
            this.maskedTextBoxScaledValueInSelectedUnits.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.maskedTextBoxScaledValueInSelectedUnits.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maskedTextBoxScaledValueInSelectedUnits.Location = new System.Drawing.Point(243, 9);
            this.maskedTextBoxScaledValueInSelectedUnits.Name = "maskedTextBoxScaledValueInSelectedUnits";
            this.maskedTextBoxScaledValueInSelectedUnits.ReadOnly = true;
            this.maskedTextBoxScaledValueInSelectedUnits.Size = new System.Drawing.Size(54, 22);
            this.maskedTextBoxScaledValueInSelectedUnits.TabIndex = 70;
            this.maskedTextBoxScaledValueInSelectedUnits.Text = "0";
            this.maskedTextBoxScaledValueInSelectedUnits.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // maskedTextBoxPercentOfScale
            // 
            this.maskedTextBoxPercentOfScale.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.maskedTextBoxPercentOfScale.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maskedTextBoxPercentOfScale.Location = new System.Drawing.Point(303, 9);
            this.maskedTextBoxPercentOfScale.Name = "maskedTextBoxPercentOfScale";
            this.maskedTextBoxPercentOfScale.ReadOnly = true;
            this.maskedTextBoxPercentOfScale.Size = new System.Drawing.Size(54, 22);
            this.maskedTextBoxPercentOfScale.TabIndex = 72;
            this.maskedTextBoxPercentOfScale.Text = "0";
            // 
            // labelMaxSpan
            // 
            this.labelMaxSpan.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMaxSpan.Location = new System.Drawing.Point(2, 42);
            this.labelMaxSpan.Margin = new System.Windows.Forms.Padding(2);
            this.labelMaxSpan.Name = "labelMaxSpan";
            this.labelMaxSpan.Size = new System.Drawing.Size(236, 34);
            this.labelMaxSpan.TabIndex = 73;
            this.labelMaxSpan.Text = "Max. Span Deragger";
            this.labelMaxSpan.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // maskedTextBoxScaledMax
            // 
            this.maskedTextBoxScaledMax.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.maskedTextBoxScaledMax.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maskedTextBoxScaledMax.Location = new System.Drawing.Point(243, 49);
            this.maskedTextBoxScaledMax.Name = "maskedTextBoxScaledMax";
            this.maskedTextBoxScaledMax.ReadOnly = true;
            this.maskedTextBoxScaledMax.Size = new System.Drawing.Size(54, 22);
            this.maskedTextBoxScaledMax.TabIndex = 74;
            this.maskedTextBoxScaledMax.Text = "0";
            this.maskedTextBoxScaledMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.buttonTweekDown, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.buttonTweekUp, 0, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(303, 43);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(78, 34);
            this.tableLayoutPanel2.TabIndex = 6;
            // 
            // buttonTweekDown
            // 
            this.buttonTweekDown.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.buttonTweekDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonTweekDown.Location = new System.Drawing.Point(42, 3);
            this.buttonTweekDown.Name = "buttonTweekDown";
            this.buttonTweekDown.Size = new System.Drawing.Size(30, 28);
            this.buttonTweekDown.TabIndex = 7;
            this.buttonTweekDown.Text = "-";
            this.buttonTweekDown.UseVisualStyleBackColor = true;
            this.buttonTweekDown.Click += new System.EventHandler(this.buttonTweekDown_Click);
            // 
            // buttonTweekUp
            // 
            this.buttonTweekUp.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.buttonTweekUp.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonTweekUp.Location = new System.Drawing.Point(3, 3);
            this.buttonTweekUp.Name = "buttonTweekUp";
            this.buttonTweekUp.Size = new System.Drawing.Size(30, 28);
            this.buttonTweekUp.TabIndex = 6;
            this.buttonTweekUp.Text = "+";
            this.buttonTweekUp.UseVisualStyleBackColor = true;
            this.buttonTweekUp.Click += new System.EventHandler(this.buttonTweekUp_Click);
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 3;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 290F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 106F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel3.Controls.Add(this.labelMilliAmpRange, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.labelUnits, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.comboBoxInstrumentUnits, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.comboBoxAnaIpRange, 1, 0);
            this.tableLayoutPanel3.Location = new System.Drawing.Point(6, 13);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 3;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(435, 65);
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // labelMilliAmpRange
            // 
            this.labelMilliAmpRange.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelMilliAmpRange.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMilliAmpRange.Location = new System.Drawing.Point(2, 2);
            this.labelMilliAmpRange.Margin = new System.Windows.Forms.Padding(2);
            this.labelMilliAmpRange.Name = "labelMilliAmpRange";
            this.labelMilliAmpRange.Size = new System.Drawing.Size(286, 28);
            this.labelMilliAmpRange.TabIndex = 68;
            this.labelMilliAmpRange.Text = "Select your level instrument analog input range";
            this.labelMilliAmpRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelUnits
            // 
            this.labelUnits.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelUnits.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelUnits.Location = new System.Drawing.Point(2, 34);
            this.labelUnits.Margin = new System.Windows.Forms.Padding(2);
            this.labelUnits.Name = "labelUnits";
            this.labelUnits.Size = new System.Drawing.Size(286, 28);
            this.labelUnits.TabIndex = 67;
            this.labelUnits.Text = "Select your level instrument units";
            this.labelUnits.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBoxInstrumentUnits
            // 
            this.comboBoxInstrumentUnits.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBoxInstrumentUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxInstrumentUnits.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxInstrumentUnits.FormattingEnabled = true;
            this.comboBoxInstrumentUnits.Location = new System.Drawing.Point(293, 36);
            this.comboBoxInstrumentUnits.Name = "comboBoxInstrumentUnits";
            this.comboBoxInstrumentUnits.Size = new System.Drawing.Size(94, 24);
            this.comboBoxInstrumentUnits.TabIndex = 66;
            this.comboBoxInstrumentUnits.SelectedIndexChanged += new System.EventHandler(this.comboBoxInstrumentUnits_SelectedIndexChanged);
            // 
            // comboBoxAnaIpRange
            // 
            this.comboBoxAnaIpRange.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBoxAnaIpRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAnaIpRange.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxAnaIpRange.FormattingEnabled = true;
            this.comboBoxAnaIpRange.Items.AddRange(new object[] {
            "4-20 mA",
            "0-20 mA"});
            this.comboBoxAnaIpRange.Location = new System.Drawing.Point(293, 4);
            this.comboBoxAnaIpRange.Name = "comboBoxAnaIpRange";
            this.comboBoxAnaIpRange.Size = new System.Drawing.Size(94, 24);
            this.comboBoxAnaIpRange.TabIndex = 67;
            // 
            // tableLayoutPanelSelectLevelOrFlow
            // 
            this.tableLayoutPanelSelectLevelOrFlow.ColumnCount = 3;
            this.tableLayoutPanelSelectLevelOrFlow.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanelSelectLevelOrFlow.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tableLayoutPanelSelectLevelOrFlow.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 144F));
            this.tableLayoutPanelSelectLevelOrFlow.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanelSelectLevelOrFlow.Controls.Add(this.radioButtonLevel, 1, 0);
            this.tableLayoutPanelSelectLevelOrFlow.Controls.Add(this.radioButtonFloat, 2, 0);
            this.tableLayoutPanelSelectLevelOrFlow.Location = new System.Drawing.Point(15, 126);
            this.tableLayoutPanelSelectLevelOrFlow.Name = "tableLayoutPanelSelectLevelOrFlow";
            this.tableLayoutPanelSelectLevelOrFlow.RowCount = 1;
            this.tableLayoutPanelSelectLevelOrFlow.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelSelectLevelOrFlow.Size = new System.Drawing.Size(334, 29);
            this.tableLayoutPanelSelectLevelOrFlow.TabIndex = 71;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(2, 6);
            this.label1.Margin = new System.Windows.Forms.Padding(2);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 16);
            this.label1.TabIndex = 8;
            this.label1.Text = "Select";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // radioButtonLevel
            // 
            this.radioButtonLevel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.radioButtonLevel.AutoSize = true;
            this.radioButtonLevel.Checked = true;
            this.radioButtonLevel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonLevel.Location = new System.Drawing.Point(67, 5);
            this.radioButtonLevel.Name = "radioButtonLevel";
            this.radioButtonLevel.Size = new System.Drawing.Size(115, 19);
            this.radioButtonLevel.TabIndex = 69;
            this.radioButtonLevel.TabStop = true;
            this.radioButtonLevel.Text = "Level Instrument";
            this.radioButtonLevel.UseVisualStyleBackColor = true;
            // 
            // radioButtonFloat
            // 
            this.radioButtonFloat.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.radioButtonFloat.AutoSize = true;
            this.radioButtonFloat.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonFloat.Location = new System.Drawing.Point(193, 5);
            this.radioButtonFloat.Name = "radioButtonFloat";
            this.radioButtonFloat.Size = new System.Drawing.Size(91, 19);
            this.radioButtonFloat.TabIndex = 70;
            this.radioButtonFloat.Text = "Float Switch";
            this.radioButtonFloat.UseVisualStyleBackColor = true;
            this.radioButtonFloat.CheckedChanged += new System.EventHandler(this.radioButtonFloat_CheckedChanged);
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 3;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 240F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 92F));
            this.tableLayoutPanel4.Controls.Add(this.labelCurrentInstrumentValue, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.maskedTextBoxActualValue, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.buttonSet, 2, 0);
            this.tableLayoutPanel4.Controls.Add(this.labelScaleMaxOut, 0, 2);
            this.tableLayoutPanel4.Controls.Add(this.maskedTextBoxScaleMaxOut, 1, 2);
            this.tableLayoutPanel4.Controls.Add(this.buttonSetMax, 2, 2);
            this.tableLayoutPanel4.Controls.Add(this.labelOR, 0, 1);
            this.tableLayoutPanel4.Location = new System.Drawing.Point(6, 96);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 4;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(432, 98);
            this.tableLayoutPanel4.TabIndex = 0;
            // 
            // labelCurrentInstrumentValue
            // 
            this.labelCurrentInstrumentValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelCurrentInstrumentValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCurrentInstrumentValue.Location = new System.Drawing.Point(3, 0);
            this.labelCurrentInstrumentValue.Name = "labelCurrentInstrumentValue";
            this.labelCurrentInstrumentValue.Size = new System.Drawing.Size(234, 36);
            this.labelCurrentInstrumentValue.TabIndex = 0;
            this.labelCurrentInstrumentValue.Text = "Set the level to that shown on your level instrument";
            this.labelCurrentInstrumentValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // maskedTextBoxActualValue
            // 
            this.maskedTextBoxActualValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.maskedTextBoxActualValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maskedTextBoxActualValue.Location = new System.Drawing.Point(243, 7);
            this.maskedTextBoxActualValue.Name = "maskedTextBoxActualValue";
            this.maskedTextBoxActualValue.Size = new System.Drawing.Size(94, 22);
            this.maskedTextBoxActualValue.TabIndex = 1;
            this.maskedTextBoxActualValue.Text = "0";
            this.maskedTextBoxActualValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.maskedTextBoxActualValue.Click += new System.EventHandler(this.maskedTextBoxActualValue_Click);
            // 
            // buttonSet
            // 
            this.buttonSet.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.buttonSet.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSet.Location = new System.Drawing.Point(343, 4);
            this.buttonSet.Name = "buttonSet";
            this.buttonSet.Size = new System.Drawing.Size(78, 28);
            this.buttonSet.TabIndex = 9;
            this.buttonSet.Text = "Set";
            this.buttonSet.UseVisualStyleBackColor = true;
            this.buttonSet.Click += new System.EventHandler(this.buttonSet_Click);
            // 
            // labelScaleMaxOut
            // 
            this.labelScaleMaxOut.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelScaleMaxOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelScaleMaxOut.Location = new System.Drawing.Point(2, 58);
            this.labelScaleMaxOut.Margin = new System.Windows.Forms.Padding(2);
            this.labelScaleMaxOut.Name = "labelScaleMaxOut";
            this.labelScaleMaxOut.Size = new System.Drawing.Size(236, 32);
            this.labelScaleMaxOut.TabIndex = 71;
            this.labelScaleMaxOut.Text = "Set Max Span";
            this.labelScaleMaxOut.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // maskedTextBoxScaleMaxOut
            // 
            this.maskedTextBoxScaleMaxOut.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.maskedTextBoxScaleMaxOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maskedTextBoxScaleMaxOut.Location = new System.Drawing.Point(243, 63);
            this.maskedTextBoxScaleMaxOut.Name = "maskedTextBoxScaleMaxOut";
            this.maskedTextBoxScaleMaxOut.Size = new System.Drawing.Size(94, 22);
            this.maskedTextBoxScaleMaxOut.TabIndex = 72;
            this.maskedTextBoxScaleMaxOut.Text = "0";
            this.maskedTextBoxScaleMaxOut.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.maskedTextBoxScaleMaxOut.Click += new System.EventHandler(this.maskedTextBoxScaleMaxOut_Click);
            // 
            // buttonSetMax
            // 
            this.buttonSetMax.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.buttonSetMax.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSetMax.Location = new System.Drawing.Point(343, 60);
            this.buttonSetMax.Name = "buttonSetMax";
            this.buttonSetMax.Size = new System.Drawing.Size(78, 28);
            this.buttonSetMax.TabIndex = 73;
            this.buttonSetMax.Text = "Set";
            this.buttonSetMax.UseVisualStyleBackColor = true;
            this.buttonSetMax.Click += new System.EventHandler(this.buttonSetMax_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.labelInstruction);
            this.panel1.Location = new System.Drawing.Point(6, 25);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(775, 83);
            this.panel1.TabIndex = 7;
            // 
            // labelInstruction
            // 
            this.labelInstruction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelInstruction.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelInstruction.Location = new System.Drawing.Point(0, 0);
            this.labelInstruction.Margin = new System.Windows.Forms.Padding(2);
            this.labelInstruction.Name = "labelInstruction";
            this.labelInstruction.Size = new System.Drawing.Size(775, 83);
            this.labelInstruction.TabIndex = 0;
            this.labelInstruction.Text = "label1";
            // 
            // labelRawValueDeragger
            // 
            this.labelRawValueDeragger.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRawValueDeragger.Location = new System.Drawing.Point(517, 408);
            this.labelRawValueDeragger.Margin = new System.Windows.Forms.Padding(2);
            this.labelRawValueDeragger.Name = "labelRawValueDeragger";
            this.labelRawValueDeragger.Size = new System.Drawing.Size(134, 16);
            this.labelRawValueDeragger.TabIndex = 0;
            this.labelRawValueDeragger.Text = "Deragger Value percent of full scale";
            this.labelRawValueDeragger.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelRawValueDeragger.Visible = false;
            // 
            // tableLayoutPanelTankDimensions
            // 
            this.tableLayoutPanelTankDimensions.BackColor = System.Drawing.SystemColors.Control;
            this.tableLayoutPanelTankDimensions.ColumnCount = 2;
            this.tableLayoutPanelTankDimensions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 174F));
            this.tableLayoutPanelTankDimensions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 572F));
            this.tableLayoutPanelTankDimensions.Controls.Add(this.labelStorageTankShape, 0, 0);
            this.tableLayoutPanelTankDimensions.Controls.Add(this.comboBoxTankShape, 1, 0);
            this.tableLayoutPanelTankDimensions.Controls.Add(this.panelTankConfiguration, 0, 1);
            this.tableLayoutPanelTankDimensions.Location = new System.Drawing.Point(453, 120);
            this.tableLayoutPanelTankDimensions.Name = "tableLayoutPanelTankDimensions";
            this.tableLayoutPanelTankDimensions.RowCount = 7;
            this.tableLayoutPanelTankDimensions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanelTankDimensions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 177F));
            this.tableLayoutPanelTankDimensions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableLayoutPanelTankDimensions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 49F));
            this.tableLayoutPanelTankDimensions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanelTankDimensions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanelTankDimensions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanelTankDimensions.Size = new System.Drawing.Size(333, 209);
            this.tableLayoutPanelTankDimensions.TabIndex = 6;
            this.tableLayoutPanelTankDimensions.Visible = false;
            // 
            // labelStorageTankShape
            // 
            this.labelStorageTankShape.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelStorageTankShape.AutoSize = true;
            this.labelStorageTankShape.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelStorageTankShape.Location = new System.Drawing.Point(3, 10);
            this.labelStorageTankShape.Name = "labelStorageTankShape";
            this.labelStorageTankShape.Size = new System.Drawing.Size(164, 16);
            this.labelStorageTankShape.TabIndex = 0;
            this.labelStorageTankShape.Text = "Select storage tank shape";
            // 
            // comboBoxTankShape
            // 
            this.comboBoxTankShape.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBoxTankShape.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTankShape.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxTankShape.FormattingEnabled = true;
            this.comboBoxTankShape.Location = new System.Drawing.Point(177, 6);
            this.comboBoxTankShape.Name = "comboBoxTankShape";
            this.comboBoxTankShape.Size = new System.Drawing.Size(151, 23);
            this.comboBoxTankShape.TabIndex = 0;
            // 
            // panelTankConfiguration
            // 
            this.tableLayoutPanelTankDimensions.SetColumnSpan(this.panelTankConfiguration, 2);
            this.panelTankConfiguration.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelTankConfiguration.Location = new System.Drawing.Point(2, 38);
            this.panelTankConfiguration.Margin = new System.Windows.Forms.Padding(2);
            this.panelTankConfiguration.Name = "panelTankConfiguration";
            this.panelTankConfiguration.Size = new System.Drawing.Size(326, 168);
            this.panelTankConfiguration.TabIndex = 59;
            // 
            // maskedTBDeraggerRaw
            // 
            this.maskedTBDeraggerRaw.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.maskedTBDeraggerRaw.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maskedTBDeraggerRaw.Location = new System.Drawing.Point(677, 405);
            this.maskedTBDeraggerRaw.Name = "maskedTBDeraggerRaw";
            this.maskedTBDeraggerRaw.ReadOnly = true;
            this.maskedTBDeraggerRaw.Size = new System.Drawing.Size(104, 22);
            this.maskedTBDeraggerRaw.TabIndex = 7;
            this.maskedTBDeraggerRaw.Text = "0";
            this.maskedTBDeraggerRaw.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.maskedTBDeraggerRaw.Visible = false;
            // 
            // GroupBoxLevelInstSetup
            // 
            this.GroupBoxLevelInstSetup.Controls.Add(this.tableLayoutPanel3);
            this.GroupBoxLevelInstSetup.Controls.Add(this.tableLayoutPanel1);
            this.GroupBoxLevelInstSetup.Controls.Add(this.tableLayoutPanel4);
            this.GroupBoxLevelInstSetup.Location = new System.Drawing.Point(9, 158);
            this.GroupBoxLevelInstSetup.Name = "GroupBoxLevelInstSetup";
            this.GroupBoxLevelInstSetup.Size = new System.Drawing.Size(441, 276);
            this.GroupBoxLevelInstSetup.TabIndex = 8;
            this.GroupBoxLevelInstSetup.TabStop = false;
            // 
            // labelOR
            // 
            this.labelOR.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelOR.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelOR.Location = new System.Drawing.Point(92, 38);
            this.labelOR.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.labelOR.Name = "labelOR";
            this.labelOR.Size = new System.Drawing.Size(56, 17);
            this.labelOR.TabIndex = 72;
            this.labelOR.Text = "OR";
            this.labelOR.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // AdjustAnalogueInput
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxAnalogueInputAdjustment);
            this.Name = "AdjustAnalogueInput";
            this.Size = new System.Drawing.Size(800, 450);
            this.Load += new System.EventHandler(this.AdjustAnalogueInput_Load);
            this.ParentChanged += new System.EventHandler(this.Analogues_ParentChanged);
            this.groupBoxAnalogueInputAdjustment.ResumeLayout(false);
            this.groupBoxAnalogueInputAdjustment.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanelSelectLevelOrFlow.ResumeLayout(false);
            this.tableLayoutPanelSelectLevelOrFlow.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.tableLayoutPanelTankDimensions.ResumeLayout(false);
            this.tableLayoutPanelTankDimensions.PerformLayout();
            this.GroupBoxLevelInstSetup.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxAnalogueInputAdjustment;
        private System.Windows.Forms.Label labelRawValueDeragger;
        private System.Windows.Forms.MaskedTextBox maskedTBDeraggerRaw;
        private System.Windows.Forms.MaskedTextBox maskedTextBoxActualValue;
        private System.Windows.Forms.Label labelCurrentInstrumentValue;
        private System.Windows.Forms.Button buttonSet;
        private System.Windows.Forms.Label labelUnits;
        private System.Windows.Forms.Label labelMilliAmpRange;
        private System.Windows.Forms.Label labelScaledValueSelectedUnits;
        private System.Windows.Forms.MaskedTextBox maskedTextBoxScaledValueInSelectedUnits;
        private System.Windows.Forms.Button buttonTweekDown;
        private System.Windows.Forms.Button buttonTweekUp;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelTankDimensions;
        private System.Windows.Forms.Label labelStorageTankShape;
        private System.Windows.Forms.ComboBox comboBoxTankShape;
        private System.Windows.Forms.Panel panelTankConfiguration;
        private System.Windows.Forms.Label labelScaleMaxOut;
        private System.Windows.Forms.MaskedTextBox maskedTextBoxScaleMaxOut;
        private System.Windows.Forms.Button buttonSetMax;
        private System.Windows.Forms.Label labelInstruction;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.ComboBox comboBoxInstrumentUnits;
        private System.Windows.Forms.ComboBox comboBoxAnaIpRange;
        private System.Windows.Forms.MaskedTextBox maskedTextBoxPercentOfScale;
        private System.Windows.Forms.MaskedTextBox maskedTextBoxScaledMax;
        private System.Windows.Forms.Label labelMaxSpan;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelSelectLevelOrFlow;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton radioButtonLevel;
        private System.Windows.Forms.RadioButton radioButtonFloat;
        private System.Windows.Forms.GroupBox GroupBoxLevelInstSetup;
        private System.Windows.Forms.Label labelOR;
    }
}
