namespace DeraggerSoftware
{
    partial class TimedEvents
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle alternatingRowsStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle columnHeadersStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle rowsStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle eventTypeStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dayOfWeekStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle hourOfDayStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle minOfDayStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridViewTimedEvents = new System.Windows.Forms.DataGridView();
            this.Event = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EventType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.DayOfWeek = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.HourOfDay = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.MinOfDay = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.tableLayoutPanelTimedEvents = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelEnabled = new System.Windows.Forms.TableLayoutPanel();
            this.checkBoxCalendarEventsEnable = new System.Windows.Forms.CheckBox();
            this.labelWetWellProtectionEnable = new System.Windows.Forms.Label();
            this.buttonClearRow = new System.Windows.Forms.Button();
            this.buttonClearAllRows = new System.Windows.Forms.Button();
            this.labelCurrentRTC = new System.Windows.Forms.Label();
            this.dtpCurrentRTCTime = new System.Windows.Forms.DateTimePicker();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewTimedEvents)).BeginInit();
            this.tableLayoutPanelTimedEvents.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanelEnabled.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridViewTimedEvents
            // 
            this.dataGridViewTimedEvents.AllowUserToAddRows = false;
            this.dataGridViewTimedEvents.AllowUserToDeleteRows = false;
            this.dataGridViewTimedEvents.AllowUserToResizeRows = false;
            alternatingRowsStyle.BackColor = System.Drawing.Color.AliceBlue;
            alternatingRowsStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataGridViewTimedEvents.AlternatingRowsDefaultCellStyle = alternatingRowsStyle;
            this.dataGridViewTimedEvents.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewTimedEvents.BackgroundColor = System.Drawing.SystemColors.Control;
            columnHeadersStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            columnHeadersStyle.BackColor = System.Drawing.SystemColors.Control;
            columnHeadersStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            columnHeadersStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            columnHeadersStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            columnHeadersStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            columnHeadersStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTimedEvents.ColumnHeadersDefaultCellStyle = columnHeadersStyle;
            this.dataGridViewTimedEvents.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewTimedEvents.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Event,
            this.EventType,
            this.DayOfWeek,
            this.HourOfDay,
            this.MinOfDay});
            this.dataGridViewTimedEvents.Dock = System.Windows.Forms.DockStyle.Top;
            this.dataGridViewTimedEvents.Location = new System.Drawing.Point(3, 3);
            this.dataGridViewTimedEvents.MultiSelect = false;
            this.dataGridViewTimedEvents.Name = "dataGridViewTimedEvents";
            this.dataGridViewTimedEvents.RowHeadersVisible = false;
            rowsStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            rowsStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            rowsStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dataGridViewTimedEvents.RowsDefaultCellStyle = rowsStyle;
            this.dataGridViewTimedEvents.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dataGridViewTimedEvents.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewTimedEvents.Size = new System.Drawing.Size(619, 439);
            this.dataGridViewTimedEvents.TabIndex = 50;
            this.dataGridViewTimedEvents.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewTimedEvents_CellClick);
            this.dataGridViewTimedEvents.CurrentCellDirtyStateChanged += new System.EventHandler(this.dataGridViewTimedEvents_CurrentCellDirtyStateChanged);
            this.dataGridViewTimedEvents.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridViewTimedEvents_DataError);
            this.dataGridViewTimedEvents.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dataGridViewTimedEvents_RowsAdded);
            // 
            // Event
            // 
            this.Event.HeaderText = "Event";
            this.Event.MinimumWidth = 60;
            this.Event.Name = "Event";
            this.Event.ReadOnly = true;
            this.Event.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Event.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // EventType
            // 
            eventTypeStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.EventType.DefaultCellStyle = eventTypeStyle;
            this.EventType.HeaderText = "Event Type";
            this.EventType.MinimumWidth = 280;
            this.EventType.Name = "EventType";
            this.EventType.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // DayOfWeek
            // 
            dayOfWeekStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.DayOfWeek.DefaultCellStyle = dayOfWeekStyle;
            this.DayOfWeek.HeaderText = "Day";
            this.DayOfWeek.MinimumWidth = 110;
            this.DayOfWeek.Name = "DayOfWeek";
            this.DayOfWeek.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // HourOfDay
            // 
            hourOfDayStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.HourOfDay.DefaultCellStyle = hourOfDayStyle;
            this.HourOfDay.HeaderText = "Hour";
            this.HourOfDay.MinimumWidth = 30;
            this.HourOfDay.Name = "HourOfDay";
            this.HourOfDay.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // MinOfDay
            // 
            minOfDayStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.MinOfDay.DefaultCellStyle = minOfDayStyle;
            this.MinOfDay.HeaderText = "Minute";
            this.MinOfDay.MinimumWidth = 30;
            this.MinOfDay.Name = "MinOfDay";
            this.MinOfDay.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // tableLayoutPanelTimedEvents
            // 
            this.tableLayoutPanelTimedEvents.ColumnCount = 2;
            this.tableLayoutPanelTimedEvents.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 78.54454F));
            this.tableLayoutPanelTimedEvents.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 21.45546F));
            this.tableLayoutPanelTimedEvents.Controls.Add(this.dataGridViewTimedEvents, 0, 0);
            this.tableLayoutPanelTimedEvents.Controls.Add(this.tableLayoutPanel1, 1, 0);
            this.tableLayoutPanelTimedEvents.Location = new System.Drawing.Point(18, 3);
            this.tableLayoutPanelTimedEvents.Name = "tableLayoutPanelTimedEvents";
            this.tableLayoutPanelTimedEvents.RowCount = 1;
            this.tableLayoutPanelTimedEvents.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelTimedEvents.Size = new System.Drawing.Size(797, 445);
            this.tableLayoutPanelTimedEvents.TabIndex = 51;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanelEnabled, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.buttonClearRow, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.buttonClearAllRows, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelCurrentRTC, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.dtpCurrentRTCTime, 0, 4);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(628, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(166, 439);
            this.tableLayoutPanel1.TabIndex = 51;
            // 
            // tableLayoutPanelEnabled
            // 
            this.tableLayoutPanelEnabled.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tableLayoutPanelEnabled.ColumnCount = 2;
            this.tableLayoutPanelEnabled.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelEnabled.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelEnabled.Controls.Add(this.checkBoxCalendarEventsEnable, 1, 0);
            this.tableLayoutPanelEnabled.Controls.Add(this.labelWetWellProtectionEnable, 0, 0);
            this.tableLayoutPanelEnabled.Location = new System.Drawing.Point(3, 7);
            this.tableLayoutPanelEnabled.Name = "tableLayoutPanelEnabled";
            this.tableLayoutPanelEnabled.RowCount = 1;
            this.tableLayoutPanelEnabled.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelEnabled.Size = new System.Drawing.Size(160, 25);
            this.tableLayoutPanelEnabled.TabIndex = 1;
            // 
            // checkBoxCalendarEventsEnable
            // 
            this.checkBoxCalendarEventsEnable.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxCalendarEventsEnable.AutoSize = true;
            this.checkBoxCalendarEventsEnable.Location = new System.Drawing.Point(83, 5);
            this.checkBoxCalendarEventsEnable.Name = "checkBoxCalendarEventsEnable";
            this.checkBoxCalendarEventsEnable.Size = new System.Drawing.Size(15, 14);
            this.checkBoxCalendarEventsEnable.TabIndex = 24;
            this.checkBoxCalendarEventsEnable.UseVisualStyleBackColor = true;
            this.checkBoxCalendarEventsEnable.CheckedChanged += new System.EventHandler(this.checkBoxCalendarEventsEnable_CheckedChanged);
            // 
            // labelWetWellProtectionEnable
            // 
            this.labelWetWellProtectionEnable.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelWetWellProtectionEnable.AutoSize = true;
            this.labelWetWellProtectionEnable.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelWetWellProtectionEnable.Location = new System.Drawing.Point(3, 4);
            this.labelWetWellProtectionEnable.Name = "labelWetWellProtectionEnable";
            this.labelWetWellProtectionEnable.Size = new System.Drawing.Size(59, 16);
            this.labelWetWellProtectionEnable.TabIndex = 24;
            this.labelWetWellProtectionEnable.Text = "Enabled";
            // 
            // buttonClearRow
            // 
            this.buttonClearRow.Location = new System.Drawing.Point(3, 43);
            this.buttonClearRow.Name = "buttonClearRow";
            this.buttonClearRow.Size = new System.Drawing.Size(117, 34);
            this.buttonClearRow.TabIndex = 0;
            this.buttonClearRow.Text = "Clear selected row";
            this.buttonClearRow.UseVisualStyleBackColor = true;
            this.buttonClearRow.Click += new System.EventHandler(this.buttonClearRow_Click);
            // 
            // buttonClearAllRows
            // 
            this.buttonClearAllRows.Location = new System.Drawing.Point(3, 83);
            this.buttonClearAllRows.Name = "buttonClearAllRows";
            this.buttonClearAllRows.Size = new System.Drawing.Size(117, 34);
            this.buttonClearAllRows.TabIndex = 2;
            this.buttonClearAllRows.Text = "Clear all rows";
            this.buttonClearAllRows.UseVisualStyleBackColor = true;
            this.buttonClearAllRows.Click += new System.EventHandler(this.buttonClearAllRows_Click);
            // 
            // labelCurrentRTC
            // 
            this.labelCurrentRTC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelCurrentRTC.AutoSize = true;
            this.labelCurrentRTC.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2F);
            this.labelCurrentRTC.Location = new System.Drawing.Point(3, 130);
            this.labelCurrentRTC.Name = "labelCurrentRTC";
            this.labelCurrentRTC.Size = new System.Drawing.Size(100, 16);
            this.labelCurrentRTC.TabIndex = 48;
            this.labelCurrentRTC.Text = "Device Time";
            // 
            // dtpCurrentRTCTime
            // 
            this.dtpCurrentRTCTime.CustomFormat = "dd MMM yyyy   HH:mm:ss";
            this.dtpCurrentRTCTime.Enabled = false;
            this.dtpCurrentRTCTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpCurrentRTCTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpCurrentRTCTime.Location = new System.Drawing.Point(3, 149);
            this.dtpCurrentRTCTime.Name = "dtpCurrentRTCTime";
            this.dtpCurrentRTCTime.Size = new System.Drawing.Size(160, 20);
            this.dtpCurrentRTCTime.TabIndex = 49;
            // 
            // TimedEvents
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.tableLayoutPanelTimedEvents);
            this.Name = "TimedEvents";
            this.Size = new System.Drawing.Size(834, 453);
            this.Load += new System.EventHandler(this.TimedEvents_Load);
            this.ParentChanged += new System.EventHandler(this.TimedEventsControl_ParentChanged);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewTimedEvents)).EndInit();
            this.tableLayoutPanelTimedEvents.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanelEnabled.ResumeLayout(false);
            this.tableLayoutPanelEnabled.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Timer timerReadRTC;
        private System.Windows.Forms.DataGridView dataGridViewTimedEvents;
        private System.Windows.Forms.DataGridViewTextBoxColumn Event;
        private System.Windows.Forms.DataGridViewComboBoxColumn EventType;
        private System.Windows.Forms.DataGridViewComboBoxColumn DayOfWeek;
        private System.Windows.Forms.DataGridViewComboBoxColumn HourOfDay;
        private System.Windows.Forms.DataGridViewComboBoxColumn MinOfDay;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelTimedEvents;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Button buttonClearRow;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelEnabled;
        private System.Windows.Forms.Label labelWetWellProtectionEnable;
        private System.Windows.Forms.CheckBox checkBoxCalendarEventsEnable;
        private System.Windows.Forms.Button buttonClearAllRows;
        private System.Windows.Forms.Label labelCurrentRTC;
        private System.Windows.Forms.DateTimePicker dtpCurrentRTCTime;
    }
}
