using System.Windows.Forms;

namespace DeraggerSoftware.UserControls.Dialogs
{
    partial class SetPointBreaches
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridViewDecodingSettings = new DataGridView();
            this.Register = new DataGridViewTextBoxColumn();
            this.Description = new DataGridViewTextBoxColumn();
            this.DecodeAs = new DataGridViewComboBoxColumn();
            this.ScaleFactor = new DataGridViewTextBoxColumn();
            this.Units = new DataGridViewTextBoxColumn();
            this.CurrentValue = new DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDecodingSettings)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridViewDecodingSettings
            // 
            this.dataGridViewDecodingSettings.AllowUserToAddRows = false;
            this.dataGridViewDecodingSettings.AllowUserToDeleteRows = false;
            this.dataGridViewDecodingSettings.AllowUserToResizeRows = false;
            this.dataGridViewDecodingSettings.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewDecodingSettings.BackgroundColor = System.Drawing.Color.LightSkyBlue;
            this.dataGridViewDecodingSettings.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewDecodingSettings.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Register,
            this.Description,
            this.DecodeAs,
            this.ScaleFactor,
            this.Units,
            this.CurrentValue});
            this.dataGridViewDecodingSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewDecodingSettings.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewDecodingSettings.MultiSelect = false;
            this.dataGridViewDecodingSettings.Name = "dataGridViewDecodingSettings";
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dataGridViewDecodingSettings.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewDecodingSettings.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewDecodingSettings.Size = new System.Drawing.Size(800, 450);
            this.dataGridViewDecodingSettings.TabIndex = 52;
            // 
            // Register
            // 
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Register.DefaultCellStyle = dataGridViewCellStyle4;
            this.Register.HeaderText = "Register";
            this.Register.MinimumWidth = 100;
            this.Register.Name = "Register";
            this.Register.ReadOnly = true;
            this.Register.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Register.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Description
            // 
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.Description.DefaultCellStyle = dataGridViewCellStyle5;
            this.Description.HeaderText = "Description";
            this.Description.MinimumWidth = 120;
            this.Description.Name = "Description";
            this.Description.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DecodeAs
            // 
            this.DecodeAs.HeaderText = "Decode Type";
            this.DecodeAs.Items.AddRange(new object[] {
            "UINT16",
            "INT16",
            "DIGITAL"});
            this.DecodeAs.MinimumWidth = 120;
            this.DecodeAs.Name = "DecodeAs";
            this.DecodeAs.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.DecodeAs.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // ScaleFactor
            // 
            this.ScaleFactor.HeaderText = "Scale Factor";
            this.ScaleFactor.MinimumWidth = 110;
            this.ScaleFactor.Name = "ScaleFactor";
            // 
            // Units
            // 
            this.Units.HeaderText = "Units";
            this.Units.MinimumWidth = 80;
            this.Units.Name = "Units";
            // 
            // CurrentValue
            // 
            this.CurrentValue.HeaderText = "Current Value";
            this.CurrentValue.MinimumWidth = 160;
            this.CurrentValue.Name = "CurrentValue";
            this.CurrentValue.ReadOnly = true;
            // 
            // SetPointBreaches
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CausesValidation = false;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.ControlBox = false;
            this.Controls.Add(this.dataGridViewDecodingSettings);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetPointBreaches";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Setpoint breaches";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDecodingSettings)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private DataGridView dataGridViewDecodingSettings;
        private DataGridViewTextBoxColumn Register;
        private DataGridViewTextBoxColumn Description;
        private DataGridViewComboBoxColumn DecodeAs;
        private DataGridViewTextBoxColumn ScaleFactor;
        private DataGridViewTextBoxColumn Units;
        private DataGridViewTextBoxColumn CurrentValue;
    }
}
