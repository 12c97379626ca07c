namespace DeraggerSoftware
{
    public partial class PhaseProtection
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        private System.Windows.Forms.CheckBox checkBoxPhaseLossEnable;
        private System.Windows.Forms.Label labelPhaseLossEnable;
      
        private System.Windows.Forms.Panel _panel;
        private System.Windows.Forms.Label labelPhaseLossDeviation;
        private System.Windows.Forms.Label labelPhaseLossDebounce;
        private System.Windows.Forms.Label labelPhaseLossAction;
        private System.Windows.Forms.RadioButton radioButtonPhaseLossTrip;
        private System.Windows.Forms.RadioButton radioButtonPhaseLossAlarm;
        private System.Windows.Forms.GroupBox groupBoxPhaseLoss;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPhaseLossPanel;
        private System.Windows.Forms.GroupBox groupBoxCurrentImbalance;
        private System.Windows.Forms.TableLayoutPanel tableLayoutCurrentImbalancePanel;
        private System.Windows.Forms.Label labelCurrentImbalanceEnable;
        private System.Windows.Forms.Label labelCurrentImbalanceAction;
        private System.Windows.Forms.CheckBox checkBoxCurrentImbalanceEnable;
        private System.Windows.Forms.Label labelCurrentImbalanceDebounce;
        private System.Windows.Forms.Label labelCurrentImbalanceDeviation;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelOCAction;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.RadioButton radioButtonCurrentImbalanceTrip;
        private System.Windows.Forms.RadioButton radioButtonCurrentImbalanceAlarm;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMeasuredCurrent;
        private System.Windows.Forms.Label labelMeasuredCurrentL2;
        private System.Windows.Forms.Label labelMeasuredCurrentL1;
        private System.Windows.Forms.Label labelMeasuredCurrentL3;
        private System.Windows.Forms.MaskedTextBox maskedTBMeasuredCurrentL1;
        private System.Windows.Forms.MaskedTextBox maskedTBMeasuredCurrentL2;
        private System.Windows.Forms.MaskedTextBox maskedTBMeasuredCurrentL3;
        private System.Windows.Forms.ToolTip toolTipPhaseProtection;
        private System.Windows.Forms.ErrorProvider errorProviderPhaseProtection;
        private System.Windows.Forms.MaskedTextBox maskedTBCurrentImbalanceDebounce;
        private System.Windows.Forms.MaskedTextBox maskedTBCurrentImbalanceDeviation;
        private System.Windows.Forms.MaskedTextBox maskedTBPhaseLossDebounce;
        private System.Windows.Forms.MaskedTextBox maskedTBPhaseLossDeviation;
        private System.Windows.Forms.Label labelAutoReset;
        private System.Windows.Forms.CheckBox checkBoxAutoReset;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelPhaseProtection;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.MaskedTextBox maskedTBVoltageDeviationHiAsValue;
        private System.Windows.Forms.MaskedTextBox maskedTBVoltageDeviationLoAsValue;
        private System.Windows.Forms.MaskedTextBox maskedTBAverageCurrent;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.MaskedTextBox maskedTBAverageVoltage;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.MaskedTextBox maskedTBMeasuredVoltageL2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.MaskedTextBox maskedTBMeasuredVoltageL1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.MaskedTextBox maskedTBMeasuredVoltageL3;
        private System.Windows.Forms.GroupBox groupBoxVoltages;
        private System.Windows.Forms.GroupBox groupBoxCurrents;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.MaskedTextBox maskedTextBox2;
        private System.Windows.Forms.MaskedTextBox maskedTBCurrentDeviationLoAsValue;

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.checkBoxPhaseLossEnable = new System.Windows.Forms.CheckBox();
            this.labelPhaseLossEnable = new System.Windows.Forms.Label();
            this.labelPhaseLossDeviation = new System.Windows.Forms.Label();
            this.labelPhaseLossDebounce = new System.Windows.Forms.Label();
            this.labelPhaseLossAction = new System.Windows.Forms.Label();
            this.radioButtonPhaseLossTrip = new System.Windows.Forms.RadioButton();
            this.radioButtonPhaseLossAlarm = new System.Windows.Forms.RadioButton();
            this.groupBoxPhaseLoss = new System.Windows.Forms.GroupBox();
            this.tableLayoutPhaseLossPanel = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.maskedTBPhaseLossDeviation = new System.Windows.Forms.MaskedTextBox();
            this.maskedTBVoltageDeviationHiAsValue = new System.Windows.Forms.MaskedTextBox();
            this.maskedTBVoltageDeviationLoAsValue = new System.Windows.Forms.MaskedTextBox();
            this.checkBoxAutoReset = new System.Windows.Forms.CheckBox();
            this.labelAutoReset = new System.Windows.Forms.Label();
            this.tableLayoutPanelOCAction = new System.Windows.Forms.TableLayoutPanel();
            this.maskedTBPhaseLossDebounce = new System.Windows.Forms.MaskedTextBox();
            this.groupBoxCurrentImbalance = new System.Windows.Forms.GroupBox();
            this.tableLayoutCurrentImbalancePanel = new System.Windows.Forms.TableLayoutPanel();
            this.maskedTBCurrentImbalanceDebounce = new System.Windows.Forms.MaskedTextBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.radioButtonCurrentImbalanceTrip = new System.Windows.Forms.RadioButton();
            this.radioButtonCurrentImbalanceAlarm = new System.Windows.Forms.RadioButton();
            this.labelCurrentImbalanceEnable = new System.Windows.Forms.Label();
            this.labelCurrentImbalanceAction = new System.Windows.Forms.Label();
            this.checkBoxCurrentImbalanceEnable = new System.Windows.Forms.CheckBox();
            this.labelCurrentImbalanceDebounce = new System.Windows.Forms.Label();
            this.labelCurrentImbalanceDeviation = new System.Windows.Forms.Label();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.maskedTBCurrentImbalanceDeviation = new System.Windows.Forms.MaskedTextBox();
            this.maskedTextBox2 = new System.Windows.Forms.MaskedTextBox();
            this.maskedTBCurrentDeviationLoAsValue = new System.Windows.Forms.MaskedTextBox();
            this.tableLayoutPanelMeasuredCurrent = new System.Windows.Forms.TableLayoutPanel();
            this.maskedTBAverageCurrent = new System.Windows.Forms.MaskedTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.maskedTBMeasuredCurrentL2 = new System.Windows.Forms.MaskedTextBox();
            this.labelMeasuredCurrentL1 = new System.Windows.Forms.Label();
            this.maskedTBMeasuredCurrentL1 = new System.Windows.Forms.MaskedTextBox();
            this.labelMeasuredCurrentL2 = new System.Windows.Forms.Label();
            this.labelMeasuredCurrentL3 = new System.Windows.Forms.Label();
            this.maskedTBMeasuredCurrentL3 = new System.Windows.Forms.MaskedTextBox();
            this.toolTipPhaseProtection = new System.Windows.Forms.ToolTip(this.components);
            this.errorProviderPhaseProtection = new System.Windows.Forms.ErrorProvider(this.components);
            this.tableLayoutPanelPhaseProtection = new System.Windows.Forms.TableLayoutPanel();
            this.groupBoxVoltages = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.maskedTBAverageVoltage = new System.Windows.Forms.MaskedTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.maskedTBMeasuredVoltageL2 = new System.Windows.Forms.MaskedTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.maskedTBMeasuredVoltageL1 = new System.Windows.Forms.MaskedTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.maskedTBMeasuredVoltageL3 = new System.Windows.Forms.MaskedTextBox();
            this.groupBoxCurrents = new System.Windows.Forms.GroupBox();
            this.groupBoxPhaseLoss.SuspendLayout();
            this.tableLayoutPhaseLossPanel.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanelOCAction.SuspendLayout();
            this.groupBoxCurrentImbalance.SuspendLayout();
            this.tableLayoutCurrentImbalancePanel.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.tableLayoutPanelMeasuredCurrent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderPhaseProtection)).BeginInit();
            this.tableLayoutPanelPhaseProtection.SuspendLayout();
            this.groupBoxVoltages.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.groupBoxCurrents.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkBoxPhaseLossEnable
            // 
            this.checkBoxPhaseLossEnable.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxPhaseLossEnable.AutoSize = true;
            this.checkBoxPhaseLossEnable.Location = new System.Drawing.Point(103, 8);
            this.checkBoxPhaseLossEnable.Name = "checkBoxPhaseLossEnable";
            this.checkBoxPhaseLossEnable.Size = new System.Drawing.Size(15, 14);
            this.checkBoxPhaseLossEnable.TabIndex = 1;
            this.checkBoxPhaseLossEnable.UseVisualStyleBackColor = true;
            this.checkBoxPhaseLossEnable.CheckedChanged += new System.EventHandler(this.checkBoxPhaseLossEnable_CheckedChanged);
            // 
            // labelPhaseLossEnable
            // 
            this.labelPhaseLossEnable.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelPhaseLossEnable.AutoSize = true;
            this.labelPhaseLossEnable.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPhaseLossEnable.Location = new System.Drawing.Point(3, 7);
            this.labelPhaseLossEnable.Name = "labelPhaseLossEnable";
            this.labelPhaseLossEnable.Size = new System.Drawing.Size(51, 16);
            this.labelPhaseLossEnable.TabIndex = 0;
            this.labelPhaseLossEnable.Text = "Enable";
            //
            // labelPhaseLossDeviation
            // 
            this.labelPhaseLossDeviation.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelPhaseLossDeviation.AutoSize = true;
            this.labelPhaseLossDeviation.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPhaseLossDeviation.Location = new System.Drawing.Point(3, 69);
            this.labelPhaseLossDeviation.Name = "labelPhaseLossDeviation";
            this.labelPhaseLossDeviation.Size = new System.Drawing.Size(89, 16);
            this.labelPhaseLossDeviation.TabIndex = 0;
            this.labelPhaseLossDeviation.Text = "Threshold (V)";
            // 
            // labelPhaseLossDebounce
            // 
            this.labelPhaseLossDebounce.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelPhaseLossDebounce.AutoSize = true;
            this.labelPhaseLossDebounce.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPhaseLossDebounce.Location = new System.Drawing.Point(3, 101);
            this.labelPhaseLossDebounce.Name = "labelPhaseLossDebounce";
            this.labelPhaseLossDebounce.Size = new System.Drawing.Size(89, 16);
            this.labelPhaseLossDebounce.TabIndex = 0;
            this.labelPhaseLossDebounce.Text = "Debounce (s)";
            // 
            // labelPhaseLossAction
            // 
            this.labelPhaseLossAction.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelPhaseLossAction.AutoSize = true;
            this.labelPhaseLossAction.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPhaseLossAction.Location = new System.Drawing.Point(3, 37);
            this.labelPhaseLossAction.Name = "labelPhaseLossAction";
            this.labelPhaseLossAction.Size = new System.Drawing.Size(45, 16);
            this.labelPhaseLossAction.TabIndex = 0;
            this.labelPhaseLossAction.Text = "Action";
            // 
            // radioButtonPhaseLossTrip
            // 
            this.radioButtonPhaseLossTrip.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.radioButtonPhaseLossTrip.AutoSize = true;
            this.radioButtonPhaseLossTrip.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.radioButtonPhaseLossTrip.Location = new System.Drawing.Point(99, 3);
            this.radioButtonPhaseLossTrip.Name = "radioButtonPhaseLossTrip";
            this.radioButtonPhaseLossTrip.Size = new System.Drawing.Size(112, 18);
            this.radioButtonPhaseLossTrip.TabIndex = 1;
            this.radioButtonPhaseLossTrip.TabStop = true;
            this.radioButtonPhaseLossTrip.Text = "Trip";
            this.radioButtonPhaseLossTrip.UseVisualStyleBackColor = true;
            this.radioButtonPhaseLossTrip.CheckedChanged += new System.EventHandler(this.radioButtonOCTrip_CheckedChanged);
            // 
            // radioButtonPhaseLossAlarm
            // 
            this.radioButtonPhaseLossAlarm.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.radioButtonPhaseLossAlarm.AutoSize = true;
            this.radioButtonPhaseLossAlarm.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.radioButtonPhaseLossAlarm.Location = new System.Drawing.Point(3, 3);
            this.radioButtonPhaseLossAlarm.Name = "radioButtonPhaseLossAlarm";
            this.radioButtonPhaseLossAlarm.Size = new System.Drawing.Size(61, 18);
            this.radioButtonPhaseLossAlarm.TabIndex = 0;
            this.radioButtonPhaseLossAlarm.TabStop = true;
            this.radioButtonPhaseLossAlarm.Text = "Alarm";
            this.radioButtonPhaseLossAlarm.UseVisualStyleBackColor = true;
            this.radioButtonPhaseLossAlarm.CheckedChanged += new System.EventHandler(this.radioButtonPhaseLossAlarm_CheckedChanged);
            // 
            // groupBoxPhaseLoss
            // 
            this.groupBoxPhaseLoss.BackColor = System.Drawing.SystemColors.Control;
            this.groupBoxPhaseLoss.Controls.Add(this.tableLayoutPhaseLossPanel);
            this.groupBoxPhaseLoss.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxPhaseLoss.Location = new System.Drawing.Point(3, 3);
            this.groupBoxPhaseLoss.Name = "groupBoxPhaseLoss";
            this.groupBoxPhaseLoss.Size = new System.Drawing.Size(364, 184);
            this.groupBoxPhaseLoss.TabIndex = 0;
            this.groupBoxPhaseLoss.TabStop = false;
            this.groupBoxPhaseLoss.Text = "Phase Loss";
            // 
            // tableLayoutPhaseLossPanel
            // 
            this.tableLayoutPhaseLossPanel.BackColor = System.Drawing.SystemColors.Control;
            this.tableLayoutPhaseLossPanel.ColumnCount = 3;
            this.tableLayoutPhaseLossPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPhaseLossPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 220F));
            this.tableLayoutPhaseLossPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutPhaseLossPanel.Controls.Add(this.tableLayoutPanel3, 1, 2);
            this.tableLayoutPhaseLossPanel.Controls.Add(this.checkBoxAutoReset, 1, 4);
            this.tableLayoutPhaseLossPanel.Controls.Add(this.labelAutoReset, 0, 4);
            this.tableLayoutPhaseLossPanel.Controls.Add(this.tableLayoutPanelOCAction, 1, 1);
            this.tableLayoutPhaseLossPanel.Controls.Add(this.labelPhaseLossEnable, 0, 0);
            this.tableLayoutPhaseLossPanel.Controls.Add(this.labelPhaseLossAction, 0, 1);
            this.tableLayoutPhaseLossPanel.Controls.Add(this.maskedTBPhaseLossDebounce, 1, 3);
            this.tableLayoutPhaseLossPanel.Controls.Add(this.checkBoxPhaseLossEnable, 1, 0);
            this.tableLayoutPhaseLossPanel.Controls.Add(this.labelPhaseLossDebounce, 0, 3);
            this.tableLayoutPhaseLossPanel.Controls.Add(this.labelPhaseLossDeviation, 0, 2);
            this.tableLayoutPhaseLossPanel.Location = new System.Drawing.Point(6, 25);
            this.tableLayoutPhaseLossPanel.Name = "tableLayoutPhaseLossPanel";
            this.tableLayoutPhaseLossPanel.RowCount = 6;
            this.tableLayoutPhaseLossPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPhaseLossPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPhaseLossPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutPhaseLossPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPhaseLossPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPhaseLossPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPhaseLossPanel.Size = new System.Drawing.Size(354, 154);
            this.tableLayoutPhaseLossPanel.TabIndex = 0;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel3.ColumnCount = 4;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 83F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 11F));
            this.tableLayoutPanel3.Controls.Add(this.maskedTBPhaseLossDeviation, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.maskedTBVoltageDeviationHiAsValue, 2, 0);
            this.tableLayoutPanel3.Controls.Add(this.maskedTBVoltageDeviationLoAsValue, 1, 0);
            this.tableLayoutPanel3.Location = new System.Drawing.Point(103, 63);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(214, 28);
            this.tableLayoutPanel3.TabIndex = 7;
            // 
            // maskedTBPhaseLossDeviation
            // 
            this.maskedTBPhaseLossDeviation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.maskedTBPhaseLossDeviation.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.maskedTBPhaseLossDeviation.Location = new System.Drawing.Point(3, 3);
            this.maskedTBPhaseLossDeviation.Name = "maskedTBPhaseLossDeviation";
            this.maskedTBPhaseLossDeviation.Size = new System.Drawing.Size(49, 22);
            this.maskedTBPhaseLossDeviation.TabIndex = 3;
            this.maskedTBPhaseLossDeviation.Text = "0";
            this.maskedTBPhaseLossDeviation.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.maskedTBPhaseLossDeviation.TextChanged += new System.EventHandler(this.maskedTBPhaseLossDeviation_TextChanged);
            // 
            // maskedTBVoltageDeviationHiAsValue
            // 
            this.maskedTBVoltageDeviationHiAsValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.maskedTBVoltageDeviationHiAsValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.maskedTBVoltageDeviationHiAsValue.Location = new System.Drawing.Point(123, 3);
            this.maskedTBVoltageDeviationHiAsValue.Name = "maskedTBVoltageDeviationHiAsValue";
            this.maskedTBVoltageDeviationHiAsValue.ReadOnly = true;
            this.maskedTBVoltageDeviationHiAsValue.Size = new System.Drawing.Size(77, 22);
            this.maskedTBVoltageDeviationHiAsValue.TabIndex = 8;
            this.maskedTBVoltageDeviationHiAsValue.Text = "0";
            this.maskedTBVoltageDeviationHiAsValue.Visible = false;
            // 
            // maskedTBVoltageDeviationLoAsValue
            // 
            this.maskedTBVoltageDeviationLoAsValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.maskedTBVoltageDeviationLoAsValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.maskedTBVoltageDeviationLoAsValue.Location = new System.Drawing.Point(58, 3);
            this.maskedTBVoltageDeviationLoAsValue.Name = "maskedTBVoltageDeviationLoAsValue";
            this.maskedTBVoltageDeviationLoAsValue.ReadOnly = true;
            this.maskedTBVoltageDeviationLoAsValue.Size = new System.Drawing.Size(59, 22);
            this.maskedTBVoltageDeviationLoAsValue.TabIndex = 8;
            this.maskedTBVoltageDeviationLoAsValue.Text = "0";
            this.maskedTBVoltageDeviationLoAsValue.Visible = false;
            // 
            // checkBoxAutoReset
            // 
            this.checkBoxAutoReset.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxAutoReset.AutoSize = true;
            this.checkBoxAutoReset.Location = new System.Drawing.Point(103, 132);
            this.checkBoxAutoReset.Name = "checkBoxAutoReset";
            this.checkBoxAutoReset.Size = new System.Drawing.Size(15, 14);
            this.checkBoxAutoReset.TabIndex = 1;
            this.checkBoxAutoReset.UseVisualStyleBackColor = true;
            this.checkBoxAutoReset.CheckedChanged += new System.EventHandler(this.checkBoxAutoReset_CheckedChanged);
            // 
            // labelAutoReset
            // 
            this.labelAutoReset.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelAutoReset.AutoSize = true;
            this.labelAutoReset.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAutoReset.Location = new System.Drawing.Point(3, 131);
            this.labelAutoReset.Name = "labelAutoReset";
            this.labelAutoReset.Size = new System.Drawing.Size(74, 16);
            this.labelAutoReset.TabIndex = 1;
            this.labelAutoReset.Text = "Auto Reset";
            // 
            // tableLayoutPanelOCAction
            // 
            this.tableLayoutPanelOCAction.ColumnCount = 2;
            this.tableLayoutPanelOCAction.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 45.16129F));
            this.tableLayoutPanelOCAction.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 54.83871F));
            this.tableLayoutPanelOCAction.Controls.Add(this.radioButtonPhaseLossAlarm, 0, 0);
            this.tableLayoutPanelOCAction.Controls.Add(this.radioButtonPhaseLossTrip, 1, 0);
            this.tableLayoutPanelOCAction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelOCAction.Location = new System.Drawing.Point(103, 33);
            this.tableLayoutPanelOCAction.Name = "tableLayoutPanelOCAction";
            this.tableLayoutPanelOCAction.RowCount = 1;
            this.tableLayoutPanelOCAction.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelOCAction.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelOCAction.Size = new System.Drawing.Size(214, 24);
            this.tableLayoutPanelOCAction.TabIndex = 2;
            // 
            // maskedTBPhaseLossDebounce
            // 
            this.maskedTBPhaseLossDebounce.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.maskedTBPhaseLossDebounce.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.maskedTBPhaseLossDebounce.Location = new System.Drawing.Point(103, 98);
            this.maskedTBPhaseLossDebounce.Name = "maskedTBPhaseLossDebounce";
            this.maskedTBPhaseLossDebounce.Size = new System.Drawing.Size(51, 22);
            this.maskedTBPhaseLossDebounce.TabIndex = 4;
            this.maskedTBPhaseLossDebounce.Text = "0";
            this.maskedTBPhaseLossDebounce.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.maskedTBPhaseLossDebounce.TextChanged += new System.EventHandler(this.maskedTBPhaseLossDebounce_TextChanged);
            // 
            // groupBoxCurrentImbalance
            // 
            this.groupBoxCurrentImbalance.BackColor = System.Drawing.SystemColors.Control;
            this.groupBoxCurrentImbalance.Controls.Add(this.tableLayoutCurrentImbalancePanel);
            this.groupBoxCurrentImbalance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxCurrentImbalance.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxCurrentImbalance.Location = new System.Drawing.Point(373, 3);
            this.groupBoxCurrentImbalance.Name = "groupBoxCurrentImbalance";
            this.groupBoxCurrentImbalance.Size = new System.Drawing.Size(364, 184);
            this.groupBoxCurrentImbalance.TabIndex = 1;
            this.groupBoxCurrentImbalance.TabStop = false;
            this.groupBoxCurrentImbalance.Text = "Current Imbalance";
            // 
            // tableLayoutCurrentImbalancePanel
            // 
            this.tableLayoutCurrentImbalancePanel.BackColor = System.Drawing.SystemColors.Control;
            this.tableLayoutCurrentImbalancePanel.ColumnCount = 3;
            this.tableLayoutCurrentImbalancePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutCurrentImbalancePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 220F));
            this.tableLayoutCurrentImbalancePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 17F));
            this.tableLayoutCurrentImbalancePanel.Controls.Add(this.maskedTBCurrentImbalanceDebounce, 1, 3);
            this.tableLayoutCurrentImbalancePanel.Controls.Add(this.tableLayoutPanel1, 1, 1);
            this.tableLayoutCurrentImbalancePanel.Controls.Add(this.labelCurrentImbalanceEnable, 0, 0);
            this.tableLayoutCurrentImbalancePanel.Controls.Add(this.labelCurrentImbalanceAction, 0, 1);
            this.tableLayoutCurrentImbalancePanel.Controls.Add(this.checkBoxCurrentImbalanceEnable, 1, 0);
            this.tableLayoutCurrentImbalancePanel.Controls.Add(this.labelCurrentImbalanceDebounce, 0, 3);
            this.tableLayoutCurrentImbalancePanel.Controls.Add(this.labelCurrentImbalanceDeviation, 0, 2);
            this.tableLayoutCurrentImbalancePanel.Controls.Add(this.tableLayoutPanel5, 1, 2);
            this.tableLayoutCurrentImbalancePanel.Location = new System.Drawing.Point(6, 27);
            this.tableLayoutCurrentImbalancePanel.Name = "tableLayoutCurrentImbalancePanel";
            this.tableLayoutCurrentImbalancePanel.RowCount = 5;
            this.tableLayoutCurrentImbalancePanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutCurrentImbalancePanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutCurrentImbalancePanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutCurrentImbalancePanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutCurrentImbalancePanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutCurrentImbalancePanel.Size = new System.Drawing.Size(337, 130);
            this.tableLayoutCurrentImbalancePanel.TabIndex = 0;
            // 
            // maskedTBCurrentImbalanceDebounce
            // 
            this.maskedTBCurrentImbalanceDebounce.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.maskedTBCurrentImbalanceDebounce.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.maskedTBCurrentImbalanceDebounce.Location = new System.Drawing.Point(103, 98);
            this.maskedTBCurrentImbalanceDebounce.Name = "maskedTBCurrentImbalanceDebounce";
            this.maskedTBCurrentImbalanceDebounce.Size = new System.Drawing.Size(48, 22);
            this.maskedTBCurrentImbalanceDebounce.TabIndex = 4;
            this.maskedTBCurrentImbalanceDebounce.Text = "0";
            this.maskedTBCurrentImbalanceDebounce.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.maskedTBCurrentImbalanceDebounce.TextChanged += new System.EventHandler(this.maskedTBCurrentImbalanceDebounce_TextChanged);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 45.16129F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 54.83871F));
            this.tableLayoutPanel1.Controls.Add(this.radioButtonCurrentImbalanceTrip, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.radioButtonCurrentImbalanceAlarm, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(103, 33);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(214, 24);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // radioButtonCurrentImbalanceTrip
            // 
            this.radioButtonCurrentImbalanceTrip.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.radioButtonCurrentImbalanceTrip.AutoSize = true;
            this.radioButtonCurrentImbalanceTrip.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.radioButtonCurrentImbalanceTrip.Location = new System.Drawing.Point(99, 3);
            this.radioButtonCurrentImbalanceTrip.Name = "radioButtonCurrentImbalanceTrip";
            this.radioButtonCurrentImbalanceTrip.Size = new System.Drawing.Size(112, 18);
            this.radioButtonCurrentImbalanceTrip.TabIndex = 1;
            this.radioButtonCurrentImbalanceTrip.TabStop = true;
            this.radioButtonCurrentImbalanceTrip.Text = "Trip";
            this.radioButtonCurrentImbalanceTrip.UseVisualStyleBackColor = true;
            this.radioButtonCurrentImbalanceTrip.CheckedChanged += new System.EventHandler(this.radioButtonCurrentImbalanceTrip_CheckedChanged);
            // 
            // radioButtonCurrentImbalanceAlarm
            // 
            this.radioButtonCurrentImbalanceAlarm.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.radioButtonCurrentImbalanceAlarm.AutoSize = true;
            this.radioButtonCurrentImbalanceAlarm.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.radioButtonCurrentImbalanceAlarm.Location = new System.Drawing.Point(3, 3);
            this.radioButtonCurrentImbalanceAlarm.Name = "radioButtonCurrentImbalanceAlarm";
            this.radioButtonCurrentImbalanceAlarm.Size = new System.Drawing.Size(61, 18);
            this.radioButtonCurrentImbalanceAlarm.TabIndex = 0;
            this.radioButtonCurrentImbalanceAlarm.TabStop = true;
            this.radioButtonCurrentImbalanceAlarm.Text = "Alarm";
            this.radioButtonCurrentImbalanceAlarm.UseVisualStyleBackColor = true;
            this.radioButtonCurrentImbalanceAlarm.CheckedChanged += new System.EventHandler(this.radioButtonCurrentImbalanceAlarm_CheckedChanged);
            // 
            // labelCurrentImbalanceEnable
            // 
            this.labelCurrentImbalanceEnable.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelCurrentImbalanceEnable.AutoSize = true;
            this.labelCurrentImbalanceEnable.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCurrentImbalanceEnable.Location = new System.Drawing.Point(3, 7);
            this.labelCurrentImbalanceEnable.Name = "labelCurrentImbalanceEnable";
            this.labelCurrentImbalanceEnable.Size = new System.Drawing.Size(51, 16);
            this.labelCurrentImbalanceEnable.TabIndex = 0;
            this.labelCurrentImbalanceEnable.Text = "Enable";
            // 
            // labelCurrentImbalanceAction
            // 
            this.labelCurrentImbalanceAction.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelCurrentImbalanceAction.AutoSize = true;
            this.labelCurrentImbalanceAction.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCurrentImbalanceAction.Location = new System.Drawing.Point(3, 37);
            this.labelCurrentImbalanceAction.Name = "labelCurrentImbalanceAction";
            this.labelCurrentImbalanceAction.Size = new System.Drawing.Size(45, 16);
            this.labelCurrentImbalanceAction.TabIndex = 0;
            this.labelCurrentImbalanceAction.Text = "Action";
            // 
            // checkBoxCurrentImbalanceEnable
            // 
            this.checkBoxCurrentImbalanceEnable.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxCurrentImbalanceEnable.AutoSize = true;
            this.checkBoxCurrentImbalanceEnable.Location = new System.Drawing.Point(103, 8);
            this.checkBoxCurrentImbalanceEnable.Name = "checkBoxCurrentImbalanceEnable";
            this.checkBoxCurrentImbalanceEnable.Size = new System.Drawing.Size(15, 14);
            this.checkBoxCurrentImbalanceEnable.TabIndex = 1;
            this.checkBoxCurrentImbalanceEnable.UseVisualStyleBackColor = true;
            this.checkBoxCurrentImbalanceEnable.CheckedChanged += new System.EventHandler(this.checkBoxCurrentImbalanceEnable_CheckedChanged);
            // 
            // labelCurrentImbalanceDebounce
            // 
            this.labelCurrentImbalanceDebounce.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelCurrentImbalanceDebounce.AutoSize = true;
            this.labelCurrentImbalanceDebounce.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCurrentImbalanceDebounce.Location = new System.Drawing.Point(3, 101);
            this.labelCurrentImbalanceDebounce.Name = "labelCurrentImbalanceDebounce";
            this.labelCurrentImbalanceDebounce.Size = new System.Drawing.Size(89, 16);
            this.labelCurrentImbalanceDebounce.TabIndex = 0;
            this.labelCurrentImbalanceDebounce.Text = "Debounce (s)";
            // 
            // labelCurrentImbalanceDeviation
            // 
            this.labelCurrentImbalanceDeviation.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelCurrentImbalanceDeviation.AutoSize = true;
            this.labelCurrentImbalanceDeviation.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCurrentImbalanceDeviation.Location = new System.Drawing.Point(3, 69);
            this.labelCurrentImbalanceDeviation.Name = "labelCurrentImbalanceDeviation";
            this.labelCurrentImbalanceDeviation.Size = new System.Drawing.Size(88, 16);
            this.labelCurrentImbalanceDeviation.TabIndex = 0;
            this.labelCurrentImbalanceDeviation.Text = "Deviation (%)";
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel5.ColumnCount = 4;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel5.Controls.Add(this.maskedTBCurrentImbalanceDeviation, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.maskedTextBox2, 2, 0);
            this.tableLayoutPanel5.Controls.Add(this.maskedTBCurrentDeviationLoAsValue, 1, 0);
            this.tableLayoutPanel5.Location = new System.Drawing.Point(103, 63);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 1;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(214, 28);
            this.tableLayoutPanel5.TabIndex = 8;
            // 
            // maskedTBCurrentImbalanceDeviation
            // 
            this.maskedTBCurrentImbalanceDeviation.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.maskedTBCurrentImbalanceDeviation.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.maskedTBCurrentImbalanceDeviation.Location = new System.Drawing.Point(3, 3);
            this.maskedTBCurrentImbalanceDeviation.Name = "maskedTBCurrentImbalanceDeviation";
            this.maskedTBCurrentImbalanceDeviation.Size = new System.Drawing.Size(44, 22);
            this.maskedTBCurrentImbalanceDeviation.TabIndex = 3;
            this.maskedTBCurrentImbalanceDeviation.Text = "0";
            this.maskedTBCurrentImbalanceDeviation.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.maskedTBCurrentImbalanceDeviation.TextChanged += new System.EventHandler(this.maskedTBCurrentImbalanceDeviation_TextChanged);
            // 
            // maskedTextBox2
            // 
            this.maskedTextBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.maskedTextBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.maskedTextBox2.Location = new System.Drawing.Point(123, 3);
            this.maskedTextBox2.Name = "maskedTextBox2";
            this.maskedTextBox2.ReadOnly = true;
            this.maskedTextBox2.Size = new System.Drawing.Size(64, 22);
            this.maskedTextBox2.TabIndex = 8;
            this.maskedTextBox2.Text = "0";
            this.maskedTextBox2.Visible = false;
            // 
            // maskedTBCurrentDeviationLoAsValue
            // 
            this.maskedTBCurrentDeviationLoAsValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.maskedTBCurrentDeviationLoAsValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.maskedTBCurrentDeviationLoAsValue.Location = new System.Drawing.Point(53, 3);
            this.maskedTBCurrentDeviationLoAsValue.Name = "maskedTBCurrentDeviationLoAsValue";
            this.maskedTBCurrentDeviationLoAsValue.ReadOnly = true;
            this.maskedTBCurrentDeviationLoAsValue.Size = new System.Drawing.Size(64, 22);
            this.maskedTBCurrentDeviationLoAsValue.TabIndex = 8;
            this.maskedTBCurrentDeviationLoAsValue.Text = "0";
            // 
            // tableLayoutPanelMeasuredCurrent
            // 
            this.tableLayoutPanelMeasuredCurrent.BackColor = System.Drawing.SystemColors.Control;
            this.tableLayoutPanelMeasuredCurrent.ColumnCount = 5;
            this.tableLayoutPanelMeasuredCurrent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanelMeasuredCurrent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanelMeasuredCurrent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanelMeasuredCurrent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanelMeasuredCurrent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 17F));
            this.tableLayoutPanelMeasuredCurrent.Controls.Add(this.maskedTBAverageCurrent, 0, 1);
            this.tableLayoutPanelMeasuredCurrent.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanelMeasuredCurrent.Controls.Add(this.maskedTBMeasuredCurrentL2, 2, 1);
            this.tableLayoutPanelMeasuredCurrent.Controls.Add(this.labelMeasuredCurrentL1, 1, 0);
            this.tableLayoutPanelMeasuredCurrent.Controls.Add(this.maskedTBMeasuredCurrentL1, 1, 1);
            this.tableLayoutPanelMeasuredCurrent.Controls.Add(this.labelMeasuredCurrentL2, 2, 0);
            this.tableLayoutPanelMeasuredCurrent.Controls.Add(this.labelMeasuredCurrentL3, 3, 0);
            this.tableLayoutPanelMeasuredCurrent.Controls.Add(this.maskedTBMeasuredCurrentL3, 3, 1);
            this.tableLayoutPanelMeasuredCurrent.Location = new System.Drawing.Point(6, 25);
            this.tableLayoutPanelMeasuredCurrent.Name = "tableLayoutPanelMeasuredCurrent";
            this.tableLayoutPanelMeasuredCurrent.RowCount = 3;
            this.tableLayoutPanelMeasuredCurrent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanelMeasuredCurrent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelMeasuredCurrent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutPanelMeasuredCurrent.Size = new System.Drawing.Size(257, 57);
            this.tableLayoutPanelMeasuredCurrent.TabIndex = 0;
            // 
            // maskedTBAverageCurrent
            // 
            this.maskedTBAverageCurrent.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.maskedTBAverageCurrent.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maskedTBAverageCurrent.Location = new System.Drawing.Point(3, 26);
            this.maskedTBAverageCurrent.Name = "maskedTBAverageCurrent";
            this.maskedTBAverageCurrent.ReadOnly = true;
            this.maskedTBAverageCurrent.Size = new System.Drawing.Size(54, 22);
            this.maskedTBAverageCurrent.TabIndex = 9;
            this.maskedTBAverageCurrent.TabStop = false;
            this.maskedTBAverageCurrent.Text = "0";
            this.maskedTBAverageCurrent.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(3, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 16);
            this.label1.TabIndex = 1;
            this.label1.Text = "Av (A)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // maskedTBMeasuredCurrentL2
            // 
            this.maskedTBMeasuredCurrentL2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.maskedTBMeasuredCurrentL2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maskedTBMeasuredCurrentL2.Location = new System.Drawing.Point(123, 26);
            this.maskedTBMeasuredCurrentL2.Name = "maskedTBMeasuredCurrentL2";
            this.maskedTBMeasuredCurrentL2.ReadOnly = true;
            this.maskedTBMeasuredCurrentL2.Size = new System.Drawing.Size(54, 22);
            this.maskedTBMeasuredCurrentL2.TabIndex = 9;
            this.maskedTBMeasuredCurrentL2.TabStop = false;
            this.maskedTBMeasuredCurrentL2.Text = "0";
            this.maskedTBMeasuredCurrentL2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // labelMeasuredCurrentL1
            // 
            this.labelMeasuredCurrentL1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labelMeasuredCurrentL1.AutoSize = true;
            this.labelMeasuredCurrentL1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMeasuredCurrentL1.Location = new System.Drawing.Point(63, 3);
            this.labelMeasuredCurrentL1.Name = "labelMeasuredCurrentL1";
            this.labelMeasuredCurrentL1.Size = new System.Drawing.Size(54, 16);
            this.labelMeasuredCurrentL1.TabIndex = 0;
            this.labelMeasuredCurrentL1.Text = "L1 (A)";
            this.labelMeasuredCurrentL1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // maskedTBMeasuredCurrentL1
            // 
            this.maskedTBMeasuredCurrentL1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.maskedTBMeasuredCurrentL1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maskedTBMeasuredCurrentL1.Location = new System.Drawing.Point(63, 26);
            this.maskedTBMeasuredCurrentL1.Name = "maskedTBMeasuredCurrentL1";
            this.maskedTBMeasuredCurrentL1.ReadOnly = true;
            this.maskedTBMeasuredCurrentL1.Size = new System.Drawing.Size(54, 22);
            this.maskedTBMeasuredCurrentL1.TabIndex = 8;
            this.maskedTBMeasuredCurrentL1.TabStop = false;
            this.maskedTBMeasuredCurrentL1.Text = "0";
            this.maskedTBMeasuredCurrentL1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // labelMeasuredCurrentL2
            // 
            this.labelMeasuredCurrentL2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labelMeasuredCurrentL2.AutoSize = true;
            this.labelMeasuredCurrentL2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMeasuredCurrentL2.Location = new System.Drawing.Point(123, 3);
            this.labelMeasuredCurrentL2.Name = "labelMeasuredCurrentL2";
            this.labelMeasuredCurrentL2.Size = new System.Drawing.Size(54, 16);
            this.labelMeasuredCurrentL2.TabIndex = 0;
            this.labelMeasuredCurrentL2.Text = "L2 (A)";
            this.labelMeasuredCurrentL2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelMeasuredCurrentL3
            // 
            this.labelMeasuredCurrentL3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labelMeasuredCurrentL3.AutoSize = true;
            this.labelMeasuredCurrentL3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMeasuredCurrentL3.Location = new System.Drawing.Point(183, 3);
            this.labelMeasuredCurrentL3.Name = "labelMeasuredCurrentL3";
            this.labelMeasuredCurrentL3.Size = new System.Drawing.Size(54, 16);
            this.labelMeasuredCurrentL3.TabIndex = 2;
            this.labelMeasuredCurrentL3.Text = "L3 (A)";
            this.labelMeasuredCurrentL3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // maskedTBMeasuredCurrentL3
            // 
            this.maskedTBMeasuredCurrentL3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.maskedTBMeasuredCurrentL3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maskedTBMeasuredCurrentL3.Location = new System.Drawing.Point(183, 26);
            this.maskedTBMeasuredCurrentL3.Name = "maskedTBMeasuredCurrentL3";
            this.maskedTBMeasuredCurrentL3.ReadOnly = true;
            this.maskedTBMeasuredCurrentL3.Size = new System.Drawing.Size(54, 22);
            this.maskedTBMeasuredCurrentL3.TabIndex = 10;
            this.maskedTBMeasuredCurrentL3.TabStop = false;
            this.maskedTBMeasuredCurrentL3.Text = "0";
            this.maskedTBMeasuredCurrentL3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // toolTipPhaseProtection
            // 
            this.toolTipPhaseProtection.AutoPopDelay = 8000;
            this.toolTipPhaseProtection.InitialDelay = 250;
            this.toolTipPhaseProtection.IsBalloon = true;
            this.toolTipPhaseProtection.ReshowDelay = 100;
            // 
            // errorProviderPhaseProtection
            // 
            this.errorProviderPhaseProtection.ContainerControl = this;
            // 
            // tableLayoutPanelPhaseProtection
            // 
            this.tableLayoutPanelPhaseProtection.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.tableLayoutPanelPhaseProtection.ColumnCount = 3;
            this.tableLayoutPanelPhaseProtection.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 370F));
            this.tableLayoutPanelPhaseProtection.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 370F));
            this.tableLayoutPanelPhaseProtection.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableLayoutPanelPhaseProtection.Controls.Add(this.groupBoxCurrentImbalance, 1, 0);
            this.tableLayoutPanelPhaseProtection.Controls.Add(this.groupBoxPhaseLoss, 0, 0);
            this.tableLayoutPanelPhaseProtection.Controls.Add(this.groupBoxVoltages, 0, 1);
            this.tableLayoutPanelPhaseProtection.Controls.Add(this.groupBoxCurrents, 1, 1);
            this.tableLayoutPanelPhaseProtection.Location = new System.Drawing.Point(28, 25);
            this.tableLayoutPanelPhaseProtection.Name = "tableLayoutPanelPhaseProtection";
            this.tableLayoutPanelPhaseProtection.RowCount = 3;
            this.tableLayoutPanelPhaseProtection.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 190F));
            this.tableLayoutPanelPhaseProtection.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 127F));
            this.tableLayoutPanelPhaseProtection.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableLayoutPanelPhaseProtection.Size = new System.Drawing.Size(747, 339);
            this.tableLayoutPanelPhaseProtection.TabIndex = 7;
            // 
            // groupBoxVoltages
            // 
            this.groupBoxVoltages.BackColor = System.Drawing.SystemColors.Control;
            this.groupBoxVoltages.Controls.Add(this.tableLayoutPanel4);
            this.groupBoxVoltages.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxVoltages.Location = new System.Drawing.Point(3, 193);
            this.groupBoxVoltages.Name = "groupBoxVoltages";
            this.groupBoxVoltages.Size = new System.Drawing.Size(364, 116);
            this.groupBoxVoltages.TabIndex = 2;
            this.groupBoxVoltages.TabStop = false;
            this.groupBoxVoltages.Text = "Measured Voltage ( Phase-Neutral )";
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.BackColor = System.Drawing.SystemColors.Control;
            this.tableLayoutPanel4.ColumnCount = 5;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tableLayoutPanel4.Controls.Add(this.maskedTBAverageVoltage, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.label2, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.maskedTBMeasuredVoltageL2, 2, 1);
            this.tableLayoutPanel4.Controls.Add(this.label3, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.maskedTBMeasuredVoltageL1, 1, 1);
            this.tableLayoutPanel4.Controls.Add(this.label4, 2, 0);
            this.tableLayoutPanel4.Controls.Add(this.label5, 3, 0);
            this.tableLayoutPanel4.Controls.Add(this.maskedTBMeasuredVoltageL3, 3, 1);
            this.tableLayoutPanel4.Location = new System.Drawing.Point(6, 25);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 3;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(352, 85);
            this.tableLayoutPanel4.TabIndex = 1;
            // 
            // maskedTBAverageVoltage
            // 
            this.maskedTBAverageVoltage.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.maskedTBAverageVoltage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maskedTBAverageVoltage.Location = new System.Drawing.Point(3, 26);
            this.maskedTBAverageVoltage.Name = "maskedTBAverageVoltage";
            this.maskedTBAverageVoltage.ReadOnly = true;
            this.maskedTBAverageVoltage.Size = new System.Drawing.Size(54, 22);
            this.maskedTBAverageVoltage.TabIndex = 9;
            this.maskedTBAverageVoltage.TabStop = false;
            this.maskedTBAverageVoltage.Text = "0";
            this.maskedTBAverageVoltage.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(3, 3);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(54, 16);
            this.label2.TabIndex = 1;
            this.label2.Text = "Av (V)";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // maskedTBMeasuredVoltageL2
            // 
            this.maskedTBMeasuredVoltageL2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.maskedTBMeasuredVoltageL2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maskedTBMeasuredVoltageL2.Location = new System.Drawing.Point(123, 26);
            this.maskedTBMeasuredVoltageL2.Name = "maskedTBMeasuredVoltageL2";
            this.maskedTBMeasuredVoltageL2.ReadOnly = true;
            this.maskedTBMeasuredVoltageL2.Size = new System.Drawing.Size(54, 22);
            this.maskedTBMeasuredVoltageL2.TabIndex = 9;
            this.maskedTBMeasuredVoltageL2.TabStop = false;
            this.maskedTBMeasuredVoltageL2.Text = "0";
            this.maskedTBMeasuredVoltageL2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(63, 3);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(54, 16);
            this.label3.TabIndex = 0;
            this.label3.Text = "Ph 1";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // maskedTBMeasuredVoltageL1
            // 
            this.maskedTBMeasuredVoltageL1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.maskedTBMeasuredVoltageL1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maskedTBMeasuredVoltageL1.Location = new System.Drawing.Point(63, 26);
            this.maskedTBMeasuredVoltageL1.Name = "maskedTBMeasuredVoltageL1";
            this.maskedTBMeasuredVoltageL1.ReadOnly = true;
            this.maskedTBMeasuredVoltageL1.Size = new System.Drawing.Size(54, 22);
            this.maskedTBMeasuredVoltageL1.TabIndex = 8;
            this.maskedTBMeasuredVoltageL1.TabStop = false;
            this.maskedTBMeasuredVoltageL1.Text = "0";
            this.maskedTBMeasuredVoltageL1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(123, 3);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(54, 16);
            this.label4.TabIndex = 0;
            this.label4.Text = "Ph 2";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(183, 3);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(54, 16);
            this.label5.TabIndex = 2;
            this.label5.Text = "Ph 3";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // maskedTBMeasuredVoltageL3
            // 
            this.maskedTBMeasuredVoltageL3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.maskedTBMeasuredVoltageL3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maskedTBMeasuredVoltageL3.Location = new System.Drawing.Point(183, 26);
            this.maskedTBMeasuredVoltageL3.Name = "maskedTBMeasuredVoltageL3";
            this.maskedTBMeasuredVoltageL3.ReadOnly = true;
            this.maskedTBMeasuredVoltageL3.Size = new System.Drawing.Size(54, 22);
            this.maskedTBMeasuredVoltageL3.TabIndex = 10;
            this.maskedTBMeasuredVoltageL3.TabStop = false;
            this.maskedTBMeasuredVoltageL3.Text = "0";
            this.maskedTBMeasuredVoltageL3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // groupBoxCurrents
            // 
            this.groupBoxCurrents.BackColor = System.Drawing.SystemColors.Control;
            this.groupBoxCurrents.Controls.Add(this.tableLayoutPanelMeasuredCurrent);
            this.groupBoxCurrents.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxCurrents.Location = new System.Drawing.Point(373, 193);
            this.groupBoxCurrents.Name = "groupBoxCurrents";
            this.groupBoxCurrents.Size = new System.Drawing.Size(364, 116);
            this.groupBoxCurrents.TabIndex = 3;
            this.groupBoxCurrents.TabStop = false;
            this.groupBoxCurrents.Text = "Measured Current";
            // 
            // PhaseProtection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.tableLayoutPanelPhaseProtection);
            this.Name = "PhaseProtection";
            this.Size = new System.Drawing.Size(802, 402);
            this.ParentChanged += new System.EventHandler(this.Current_ParentChanged);
            this.groupBoxPhaseLoss.ResumeLayout(false);
            this.tableLayoutPhaseLossPanel.ResumeLayout(false);
            this.tableLayoutPhaseLossPanel.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.tableLayoutPanelOCAction.ResumeLayout(false);
            this.tableLayoutPanelOCAction.PerformLayout();
            this.groupBoxCurrentImbalance.ResumeLayout(false);
            this.tableLayoutCurrentImbalancePanel.ResumeLayout(false);
            this.tableLayoutCurrentImbalancePanel.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            this.tableLayoutPanelMeasuredCurrent.ResumeLayout(false);
            this.tableLayoutPanelMeasuredCurrent.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderPhaseProtection)).EndInit();
            this.tableLayoutPanelPhaseProtection.ResumeLayout(false);
            this.groupBoxVoltages.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.groupBoxCurrents.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        
    }
}
