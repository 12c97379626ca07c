/*
 * Sets layout, text and event handlers for anti-ragging status, timing fields and hidden old
 * controls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DeraggerSoftware
{
	public partial class AntiRagging : UserControl
	{
		/// <summary>
		/// Creates no controls, so every referenced field must already be constructed before this
		/// runs.
		/// </summary>
		private void InitializeComponentPart2()
		{
			tableLayoutPanelAutoAntiRaggingEnabled.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 45f));
			tableLayoutPanelAutoAntiRaggingEnabled.Controls.Add(this.tableLayoutPanel16, 0, 2);
			// Label and display for inhibit. 2nd Row
			tableLayoutPanelAutoAntiRaggingEnabled.Controls.Add(this.tableLayoutPanelAutoRTInhibitStatus, 0, 1);
			// Top Row
			tableLayoutPanelAutoAntiRaggingEnabled.Controls.Add(this.label27, 0, 0);
			//
			// tableLayoutPanelAutoAntiRaggingEnabled
			//
			this.tableLayoutPanelAutoAntiRaggingEnabled.Location = new System.Drawing.Point(42, 3);
			this.tableLayoutPanelAutoAntiRaggingEnabled.Name = "tableLayoutPanelAutoAntiRaggingEnabled";
			this.tableLayoutPanelAutoAntiRaggingEnabled.RowCount = 4;
			this.tableLayoutPanelAutoAntiRaggingEnabled.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24f));
			this.tableLayoutPanelAutoAntiRaggingEnabled.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30f));
			this.tableLayoutPanelAutoAntiRaggingEnabled.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30f));
			this.tableLayoutPanelAutoAntiRaggingEnabled.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5f));
			this.tableLayoutPanelAutoAntiRaggingEnabled.Size = new System.Drawing.Size(280, 84);
			this.tableLayoutPanelAutoAntiRaggingEnabled.TabIndex = 24;
			//
			// tableLayoutPanel16
			//
			this.tableLayoutPanel16.BackColor = System.Drawing.SystemColors.Control;
			this.tableLayoutPanel16.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.tableLayoutPanel16.ColumnCount = 2;
			tableLayoutPanelAutoAntiRaggingEnabled.SetColumnSpan(this.tableLayoutPanel16, 2);
			this.tableLayoutPanel16.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 126F));
			this.tableLayoutPanel16.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 138F));
			this.tableLayoutPanel16.Controls.Add(this.lblStatus2, 1, 0);
			this.tableLayoutPanel16.Controls.Add(this.label24, 0, 0);
			this.tableLayoutPanel16.Location = new System.Drawing.Point(3, 57);
			this.tableLayoutPanel16.Name = "tableLayoutPanel16";
			this.tableLayoutPanel16.RowCount = 1;
			this.tableLayoutPanel16.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tableLayoutPanel16.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tableLayoutPanel16.Size = new System.Drawing.Size(264, 24);
			this.tableLayoutPanel16.TabIndex = 31;
			//
			// lblStatus2
			//
			this.lblStatus2.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblStatus2.AutoSize = true;
			this.lblStatus2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.lblStatus2.ForeColor = System.Drawing.Color.Red;
			this.lblStatus2.Location = new System.Drawing.Point(129, 6);
			this.lblStatus2.Name = "lblStatus2";
			this.lblStatus2.Size = new System.Drawing.Size(87, 15);
			this.lblStatus2.TabIndex = 31;
			this.lblStatus2.Text = "Not Running";
			this.lblStatus2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// label24
			//
			this.label24.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label24.AutoSize = true;
			this.label24.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.label24.Location = new System.Drawing.Point(3, 6);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(79, 15);
			this.label24.TabIndex = 1;
			this.label24.Text = "Device status";
			//
			// tableLayoutPanelAutoRTInhibitStatus
			//
			this.tableLayoutPanelAutoRTInhibitStatus.BackColor = System.Drawing.SystemColors.Control;
			this.tableLayoutPanelAutoRTInhibitStatus.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.tableLayoutPanelAutoRTInhibitStatus.ColumnCount = 2;
			tableLayoutPanelAutoAntiRaggingEnabled.SetColumnSpan(this.tableLayoutPanelAutoRTInhibitStatus, 2);
			this.tableLayoutPanelAutoRTInhibitStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 126F));
			this.tableLayoutPanelAutoRTInhibitStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 138F));
			this.tableLayoutPanelAutoRTInhibitStatus.Controls.Add(this.label26, 0, 0);
			this.tableLayoutPanelAutoRTInhibitStatus.Location = new System.Drawing.Point(3, 27);
			this.tableLayoutPanelAutoRTInhibitStatus.Name = "tableLayoutPanelAutoRTInhibitStatus";
			this.tableLayoutPanelAutoRTInhibitStatus.RowCount = 1;
			this.tableLayoutPanelAutoRTInhibitStatus.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tableLayoutPanelAutoRTInhibitStatus.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tableLayoutPanelAutoRTInhibitStatus.Size = new System.Drawing.Size(264, 24);
			this.tableLayoutPanelAutoRTInhibitStatus.TabIndex = 6;
			//
			// label26
			//
			this.label26.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label26.AutoSize = true;
			this.label26.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.label26.Location = new System.Drawing.Point(3, 6);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(75, 15);
			this.label26.TabIndex = 6;
			this.label26.Text = "Inhibit status";
			//
			// label27
			//
			this.label27.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label27.AutoSize = true;
			this.label27.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.label27.Location = new System.Drawing.Point(3, 4);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(177, 15);
			this.label27.TabIndex = 0;
			this.label27.Text = "Real time anti-ragging enabled";
			//
			// groupBoxRegular
			//
			this.groupBoxRegular.Controls.Add(this.tableLayoutPanel17);
			this.groupBoxRegular.Location = new System.Drawing.Point(3, 3);
			this.groupBoxRegular.Name = "groupBoxRegular";
			this.groupBoxRegular.Size = new System.Drawing.Size(363, 277);
			this.groupBoxRegular.TabIndex = 22;
			this.groupBoxRegular.TabStop = false;
			this.groupBoxRegular.Text = "Anti-Ragging Timings";
			//
			// tableLayoutPanel17
			//
			this.tableLayoutPanel17.ColumnCount = 4;
			this.tableLayoutPanel17.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
			this.tableLayoutPanel17.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 83F));
			this.tableLayoutPanel17.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
			this.tableLayoutPanel17.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
			this.tableLayoutPanel17.Controls.Add(this.panel11, 2, 4);
			this.tableLayoutPanel17.Controls.Add(this.labelStartupDelay, 0, 0);
			this.tableLayoutPanel17.Controls.Add(this.label28, 0, 1);
			this.tableLayoutPanel17.Controls.Add(this.labelPassword, 0, 2);
			this.tableLayoutPanel17.Controls.Add(this.label29, 0, 3);
			this.tableLayoutPanel17.Controls.Add(this.label30, 0, 4);
			this.tableLayoutPanel17.Controls.Add(this.label31, 0, 5);
			this.tableLayoutPanel17.Controls.Add(this.maskedTBAutoAntiRaggingStartDelay, 1, 0);
			this.tableLayoutPanel17.Controls.Add(this.maskedTBAutoReverseTime, 1, 1);
			this.tableLayoutPanel17.Controls.Add(this.maskedTBAutoForwardTime, 1, 2);
			this.tableLayoutPanel17.Controls.Add(this.maskedTBAutoStoppingTime, 1, 3);
			this.tableLayoutPanel17.Controls.Add(this.maskedTBAutoDebounce, 1, 4);
			this.tableLayoutPanel17.Controls.Add(this.maskedTBAutoNumberOfCycles, 1, 5);
			this.tableLayoutPanel17.Controls.Add(this.buttonStartUpDelayRun, 2, 0);
			this.tableLayoutPanel17.Controls.Add(this.buttonReverseTimeRun, 2, 1);
			this.tableLayoutPanel17.Controls.Add(this.buttonForwardTimeRun, 2, 2);
			this.tableLayoutPanel17.Controls.Add(this.buttonStopTimeStart, 2, 3);
			this.tableLayoutPanel17.Location = new System.Drawing.Point(6, 20);
			this.tableLayoutPanel17.Name = "tableLayoutPanel17";
			this.tableLayoutPanel17.RowCount = 7;
			this.tableLayoutPanel17.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
			this.tableLayoutPanel17.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
			this.tableLayoutPanel17.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
			this.tableLayoutPanel17.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
			this.tableLayoutPanel17.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
			this.tableLayoutPanel17.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
			this.tableLayoutPanel17.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
			this.tableLayoutPanel17.Size = new System.Drawing.Size(351, 251);
			this.tableLayoutPanel17.TabIndex = 0;
			//
			// panel11
			//
			this.panel11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel11.Controls.Add(this.tableLayoutPanel18);
			this.panel11.Location = new System.Drawing.Point(206, 163);
			this.panel11.Name = "panel11";
			this.tableLayoutPanel17.SetRowSpan(this.panel11, 2);
			this.panel11.Size = new System.Drawing.Size(134, 74);
			this.panel11.TabIndex = 68;
			//
			// tableLayoutPanel18
			//
			this.tableLayoutPanel18.ColumnCount = 1;
			this.tableLayoutPanel18.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel18.Controls.Add(this.maskedTextBoxAutoCurrent, 0, 1);
			this.tableLayoutPanel18.Controls.Add(this.label32, 0, 0);
			this.tableLayoutPanel18.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel18.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel18.Name = "tableLayoutPanel18";
			this.tableLayoutPanel18.RowCount = 2;
			this.tableLayoutPanel18.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel18.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel18.Size = new System.Drawing.Size(132, 72);
			this.tableLayoutPanel18.TabIndex = 67;
			//
			// maskedTextBoxAutoCurrent
			//
			this.maskedTextBoxAutoCurrent.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.maskedTextBoxAutoCurrent.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.maskedTextBoxAutoCurrent.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.maskedTextBoxAutoCurrent.Location = new System.Drawing.Point(3, 39);
			this.maskedTextBoxAutoCurrent.Name = "maskedTextBoxAutoCurrent";
			this.maskedTextBoxAutoCurrent.ReadOnly = true;
			this.maskedTextBoxAutoCurrent.Size = new System.Drawing.Size(126, 17);
			this.maskedTextBoxAutoCurrent.TabIndex = 51;
			this.maskedTextBoxAutoCurrent.TabStop = false;
			this.maskedTextBoxAutoCurrent.Text = "0";
			this.maskedTextBoxAutoCurrent.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			//
			// label32
			//
			this.label32.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.label32.AutoSize = true;
			this.label32.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.label32.Location = new System.Drawing.Point(3, 18);
			this.label32.Name = "label32";
			this.label32.Size = new System.Drawing.Size(126, 18);
			this.label32.TabIndex = 50;
			this.label32.Text = "Current (A)";
			this.label32.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			// labelStartupDelay
			//
			this.labelStartupDelay.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.labelStartupDelay.AutoSize = true;
			this.labelStartupDelay.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.labelStartupDelay.Location = new System.Drawing.Point(3, 12);
			this.labelStartupDelay.Name = "labelStartupDelay";
			this.labelStartupDelay.Size = new System.Drawing.Size(98, 15);
			this.labelStartupDelay.TabIndex = 50;
			this.labelStartupDelay.Text = "Start up delay (s)";
			//
			// label28
			//
			this.label28.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label28.AutoSize = true;
			this.label28.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.label28.Location = new System.Drawing.Point(3, 52);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(100, 15);
			this.label28.TabIndex = 52;
			this.label28.Text = "Reverse Time (s)";
			//
			// labelPassword
			//
			this.labelPassword.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.labelPassword.AutoSize = true;
			this.labelPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.labelPassword.Location = new System.Drawing.Point(3, 92);
			this.labelPassword.Name = "labelPassword";
			this.labelPassword.Size = new System.Drawing.Size(100, 15);
			this.labelPassword.TabIndex = 53;
			this.labelPassword.Text = "Forward Time (s)";
			//
			// label29
			//
			this.label29.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label29.AutoSize = true;
			this.label29.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.label29.Location = new System.Drawing.Point(3, 132);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(100, 15);
			this.label29.TabIndex = 54;
			this.label29.Text = "Stopping time (s)";
			//
			// label30
			//
			this.label30.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label30.AutoSize = true;
			this.label30.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.label30.Location = new System.Drawing.Point(3, 172);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(81, 15);
			this.label30.TabIndex = 55;
			this.label30.Text = "Debounce (s)";
			//
			// label31
			//
			this.label31.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label31.AutoSize = true;
			this.label31.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.label31.Location = new System.Drawing.Point(3, 212);
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size(101, 15);
			this.label31.TabIndex = 56;
			this.label31.Text = "Number of cycles";
			//
			// maskedTBAutoAntiRaggingStartDelay
			//
			this.maskedTBAutoAntiRaggingStartDelay.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.maskedTBAutoAntiRaggingStartDelay.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.maskedTBAutoAntiRaggingStartDelay.Location = new System.Drawing.Point(123, 9);
			this.maskedTBAutoAntiRaggingStartDelay.Name = "maskedTBAutoAntiRaggingStartDelay";
			this.maskedTBAutoAntiRaggingStartDelay.Size = new System.Drawing.Size(74, 21);
			this.maskedTBAutoAntiRaggingStartDelay.TabIndex = 57;
			this.maskedTBAutoAntiRaggingStartDelay.TextChanged += new System.EventHandler(this.maskedTextBoxAntiRaggingStartDelay_TextChanged);
			//
			// maskedTBAutoReverseTime
			//
			this.maskedTBAutoReverseTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.maskedTBAutoReverseTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.maskedTBAutoReverseTime.Location = new System.Drawing.Point(123, 49);
			this.maskedTBAutoReverseTime.Name = "maskedTBAutoReverseTime";
			this.maskedTBAutoReverseTime.Size = new System.Drawing.Size(74, 21);
			this.maskedTBAutoReverseTime.TabIndex = 58;
			this.maskedTBAutoReverseTime.TextChanged += new System.EventHandler(this.maskedTBReverseTime_TextChanged);
			//
			// maskedTBAutoForwardTime
			//
			this.maskedTBAutoForwardTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.maskedTBAutoForwardTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.maskedTBAutoForwardTime.Location = new System.Drawing.Point(123, 89);
			this.maskedTBAutoForwardTime.Name = "maskedTBAutoForwardTime";
			this.maskedTBAutoForwardTime.Size = new System.Drawing.Size(74, 21);
			this.maskedTBAutoForwardTime.TabIndex = 59;
			this.maskedTBAutoForwardTime.TextChanged += new System.EventHandler(this.maskedTBForwardTime_TextChanged);
			//
			// maskedTBAutoStoppingTime
			//
			this.maskedTBAutoStoppingTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.maskedTBAutoStoppingTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.maskedTBAutoStoppingTime.Location = new System.Drawing.Point(123, 129);
			this.maskedTBAutoStoppingTime.Name = "maskedTBAutoStoppingTime";
			this.maskedTBAutoStoppingTime.Size = new System.Drawing.Size(74, 21);
			this.maskedTBAutoStoppingTime.TabIndex = 60;
			this.maskedTBAutoStoppingTime.TextChanged += new System.EventHandler(this.maskedTBStoppingTime_TextChanged);
			//
			// maskedTBAutoDebounce
			//
			this.maskedTBAutoDebounce.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.maskedTBAutoDebounce.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.maskedTBAutoDebounce.Location = new System.Drawing.Point(123, 169);
			this.maskedTBAutoDebounce.Name = "maskedTBAutoDebounce";
			this.maskedTBAutoDebounce.Size = new System.Drawing.Size(74, 21);
			this.maskedTBAutoDebounce.TabIndex = 61;
			this.maskedTBAutoDebounce.TextChanged += new System.EventHandler(this.maskedTBDebounce_TextChanged);
			//
			// maskedTBAutoNumberOfCycles
			//
			this.maskedTBAutoNumberOfCycles.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.maskedTBAutoNumberOfCycles.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.maskedTBAutoNumberOfCycles.Location = new System.Drawing.Point(123, 209);
			this.maskedTBAutoNumberOfCycles.Name = "maskedTBAutoNumberOfCycles";
			this.maskedTBAutoNumberOfCycles.Size = new System.Drawing.Size(74, 21);
			this.maskedTBAutoNumberOfCycles.TabIndex = 62;
			this.maskedTBAutoNumberOfCycles.TextChanged += new System.EventHandler(this.maskedTBNumberOfCycles_TextChanged);
			//
			// buttonStartUpDelayRun
			//
			this.buttonStartUpDelayRun.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonStartUpDelayRun.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.buttonStartUpDelayRun.Location = new System.Drawing.Point(206, 3);
			this.buttonStartUpDelayRun.Name = "buttonStartUpDelayRun";
			this.buttonStartUpDelayRun.Size = new System.Drawing.Size(134, 34);
			this.buttonStartUpDelayRun.TabIndex = 63;
			this.buttonStartUpDelayRun.Text = RUN_FORWARD_TXT;
			this.buttonStartUpDelayRun.UseVisualStyleBackColor = true;
			this.buttonStartUpDelayRun.Click += new System.EventHandler(this.buttonStartUpDelayRun_Click);
			//
			// buttonReverseTimeRun
			//
			this.buttonReverseTimeRun.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonReverseTimeRun.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.buttonReverseTimeRun.Location = new System.Drawing.Point(206, 43);
			this.buttonReverseTimeRun.Name = "buttonReverseTimeRun";
			this.buttonReverseTimeRun.Size = new System.Drawing.Size(134, 34);
			this.buttonReverseTimeRun.TabIndex = 64;
			this.buttonReverseTimeRun.Text = RUN_REVERSE_TXT;
			this.buttonReverseTimeRun.UseVisualStyleBackColor = true;
			this.buttonReverseTimeRun.Click += new System.EventHandler(this.buttonReverseTimeRun_Click);
			//
			// buttonForwardTimeRun
			//
			this.buttonForwardTimeRun.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonForwardTimeRun.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.buttonForwardTimeRun.Location = new System.Drawing.Point(206, 83);
			this.buttonForwardTimeRun.Name = "buttonForwardTimeRun";
			this.buttonForwardTimeRun.Size = new System.Drawing.Size(134, 34);
			this.buttonForwardTimeRun.TabIndex = 65;
			this.buttonForwardTimeRun.Text = RUN_FORWARD_TXT;
			this.buttonForwardTimeRun.UseVisualStyleBackColor = true;
			this.buttonForwardTimeRun.Click += new System.EventHandler(this.buttonForwardTimeRun_Click);
			//
			// buttonStopTimeStart
			//
			this.buttonStopTimeStart.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonStopTimeStart.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.buttonStopTimeStart.Location = new System.Drawing.Point(206, 123);
			this.buttonStopTimeStart.Name = "buttonStopTimeStart";
			this.buttonStopTimeStart.Size = new System.Drawing.Size(134, 34);
			this.buttonStopTimeStart.TabIndex = 66;
			this.buttonStopTimeStart.Text = RUN_FORWARD_TXT;
			this.buttonStopTimeStart.UseVisualStyleBackColor = true;
			this.buttonStopTimeStart.Click += new System.EventHandler(this.buttonStopTimeStart_Click);
			//
			// groupBoxOLDControls
			//
			this.groupBoxOLDControls.Controls.Add(this.tableLayoutPanel10);
			this.groupBoxOLDControls.Controls.Add(this.tableLayoutPanelHeader);
			this.groupBoxOLDControls.Controls.Add(this.panel3);
			this.groupBoxOLDControls.Controls.Add(this.tableLayoutAntiRaggingPanel02);
			this.groupBoxOLDControls.Controls.Add(this.panel1);
			this.groupBoxOLDControls.Controls.Add(this.panel4);
			this.groupBoxOLDControls.Location = new System.Drawing.Point(740, 248);
			this.groupBoxOLDControls.Name = "groupBoxOLDControls";
			this.groupBoxOLDControls.Size = new System.Drawing.Size(11, 17);
			this.groupBoxOLDControls.TabIndex = 18;
			this.groupBoxOLDControls.TabStop = false;
			this.groupBoxOLDControls.Text = "The Old Controls are in here";
			this.groupBoxOLDControls.Visible = false;
			//
			// tableLayoutPanel10
			//
			this.tableLayoutPanel10.ColumnCount = 5;
			this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
			this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
			this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.tableLayoutPanel10.Controls.Add(this.maskedTextBoxSPHigh, 4, 1);
			this.tableLayoutPanel10.Controls.Add(this.maskedTextBoxSPLow, 3, 1);
			this.tableLayoutPanel10.Controls.Add(this.label10, 4, 0);
			this.tableLayoutPanel10.Controls.Add(this.label11, 3, 0);
			this.tableLayoutPanel10.Controls.Add(this.labelAddThreshold, 1, 0);
			this.tableLayoutPanel10.Controls.Add(this.maskedTextBoxNewThreshold, 2, 1);
			this.tableLayoutPanel10.Controls.Add(this.buttonAdd, 1, 1);
			this.tableLayoutPanel10.Controls.Add(this.labelThreshold, 2, 0);
			this.tableLayoutPanel10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.tableLayoutPanel10.Location = new System.Drawing.Point(16, 103);
			this.tableLayoutPanel10.Name = "tableLayoutPanel10";
			this.tableLayoutPanel10.RowCount = 3;
			this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.tableLayoutPanel10.Size = new System.Drawing.Size(258, 66);
			this.tableLayoutPanel10.TabIndex = 8;
			//
			// maskedTextBoxSPHigh
			//
			this.maskedTextBoxSPHigh.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.maskedTextBoxSPHigh.Location = new System.Drawing.Point(250, 25);
			this.maskedTextBoxSPHigh.Name = "maskedTextBoxSPHigh";
			this.maskedTextBoxSPHigh.Size = new System.Drawing.Size(1, 20);
			this.maskedTextBoxSPHigh.TabIndex = 16;
			this.maskedTextBoxSPHigh.TextChanged += new System.EventHandler(this.maskedTBCurrent_TextChanged);
			//
			// maskedTextBoxSPLow
			//
			this.maskedTextBoxSPLow.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.maskedTextBoxSPLow.Location = new System.Drawing.Point(239, 25);
			this.maskedTextBoxSPLow.Name = "maskedTextBoxSPLow";
			this.maskedTextBoxSPLow.Size = new System.Drawing.Size(1, 20);
			this.maskedTextBoxSPLow.TabIndex = 15;
			this.maskedTextBoxSPLow.TextChanged += new System.EventHandler(this.maskedTBCurrent_TextChanged);
			//
			// label10
			//
			this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.label10.AutoSize = true;
			this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.label10.Location = new System.Drawing.Point(250, 0);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(5, 22);
			this.label10.TabIndex = 14;
			this.label10.Text = "SetPoint High (A)";
			this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// label11
			//
			this.label11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.label11.AutoSize = true;
			this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.label11.Location = new System.Drawing.Point(239, 0);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(5, 22);
			this.label11.TabIndex = 13;
			this.label11.Text = "SetPoint Low (A)";
			this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// labelAddThreshold
			//
			this.labelAddThreshold.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.labelAddThreshold.AutoSize = true;
			this.labelAddThreshold.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.labelAddThreshold.Location = new System.Drawing.Point(103, 0);
			this.labelAddThreshold.Name = "labelAddThreshold";
			this.labelAddThreshold.Size = new System.Drawing.Size(119, 22);
			this.labelAddThreshold.TabIndex = 10;
			this.labelAddThreshold.Text = "Add new frequency threshold";
			this.labelAddThreshold.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// maskedTextBoxNewThreshold
			//
			this.maskedTextBoxNewThreshold.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.maskedTextBoxNewThreshold.BackColor = System.Drawing.SystemColors.Window;
			this.maskedTextBoxNewThreshold.Location = new System.Drawing.Point(228, 25);
			this.maskedTextBoxNewThreshold.Name = "maskedTextBoxNewThreshold";
			this.maskedTextBoxNewThreshold.Size = new System.Drawing.Size(1, 20);
			this.maskedTextBoxNewThreshold.TabIndex = 12;
			//
			// buttonAdd
			//
			this.buttonAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonAdd.Location = new System.Drawing.Point(103, 25);
			this.buttonAdd.Name = "buttonAdd";
			this.buttonAdd.Size = new System.Drawing.Size(119, 16);
			this.buttonAdd.TabIndex = 9;
			this.buttonAdd.Text = "Add";
			this.buttonAdd.UseVisualStyleBackColor = true;
			this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
			//
			// labelThreshold
			//
			this.labelThreshold.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.labelThreshold.AutoSize = true;
			this.labelThreshold.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.labelThreshold.Location = new System.Drawing.Point(228, 0);
			this.labelThreshold.Name = "labelThreshold";
			this.labelThreshold.Size = new System.Drawing.Size(5, 22);
			this.labelThreshold.TabIndex = 11;
			this.labelThreshold.Text = "Threshold (Hz)";
			this.labelThreshold.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// tableLayoutPanelHeader
			//
			this.tableLayoutPanelHeader.BackColor = System.Drawing.SystemColors.Control;
			this.tableLayoutPanelHeader.ColumnCount = 11;
			this.tableLayoutPanelHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
			this.tableLayoutPanelHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
			this.tableLayoutPanelHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
			this.tableLayoutPanelHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
			this.tableLayoutPanelHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
			this.tableLayoutPanelHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
			this.tableLayoutPanelHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
			this.tableLayoutPanelHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
			this.tableLayoutPanelHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
			this.tableLayoutPanelHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
			this.tableLayoutPanelHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
			this.tableLayoutPanelHeader.Controls.Add(this.labelAltHiSp, 6, 0);
			this.tableLayoutPanelHeader.Controls.Add(this.labelAltLoSp, 5, 0);
			this.tableLayoutPanelHeader.Controls.Add(this.labelRangeHigh, 2, 0);
			this.tableLayoutPanelHeader.Controls.Add(this.labelRangeLow, 1, 0);
			this.tableLayoutPanelHeader.Controls.Add(this.label9, 3, 0);
			this.tableLayoutPanelHeader.Controls.Add(this.labelHiSp, 4, 0);
			this.tableLayoutPanelHeader.Controls.Add(this.tableLayoutPanel7, 8, 0);
			this.tableLayoutPanelHeader.Controls.Add(this.tableLayoutPanel8, 7, 0);
			this.tableLayoutPanelHeader.Controls.Add(this.label8, 0, 0);
			this.tableLayoutPanelHeader.Location = new System.Drawing.Point(31, 26);
			this.tableLayoutPanelHeader.Name = "tableLayoutPanelHeader";
			this.tableLayoutPanelHeader.RowCount = 1;
			this.tableLayoutPanelHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
			this.tableLayoutPanelHeader.Size = new System.Drawing.Size(23, 44);
			this.tableLayoutPanelHeader.TabIndex = 5;
			//
			// labelAltHiSp
			//
			this.labelAltHiSp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.labelAltHiSp.AutoSize = true;
			this.labelAltHiSp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.labelAltHiSp.Location = new System.Drawing.Point(443, 12);
			this.labelAltHiSp.Name = "labelAltHiSp";
			this.labelAltHiSp.Size = new System.Drawing.Size(74, 26);
			this.labelAltHiSp.TabIndex = 15;
			this.labelAltHiSp.Text = "Alt. High Setpoint";
			//
			// labelAltLoSp
			//
			this.labelAltLoSp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.labelAltLoSp.AutoSize = true;
			this.labelAltLoSp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.labelAltLoSp.Location = new System.Drawing.Point(363, 12);
			this.labelAltLoSp.Name = "labelAltLoSp";
			this.labelAltLoSp.Size = new System.Drawing.Size(74, 26);
			this.labelAltLoSp.TabIndex = 15;
			this.labelAltLoSp.Text = "Alt. Low \r\nSetpoint";
			//
			// labelRangeHigh
			//
			this.labelRangeHigh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.labelRangeHigh.AutoSize = true;
			this.labelRangeHigh.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.labelRangeHigh.Location = new System.Drawing.Point(123, 12);
			this.labelRangeHigh.Name = "labelRangeHigh";
			this.labelRangeHigh.Size = new System.Drawing.Size(74, 26);
			this.labelRangeHigh.TabIndex = 2;
			this.labelRangeHigh.Text = "Range  High";
			//
			// labelRangeLow
			//
			this.labelRangeLow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.labelRangeLow.AutoSize = true;
			this.labelRangeLow.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.labelRangeLow.Location = new System.Drawing.Point(43, 12);
			this.labelRangeLow.Name = "labelRangeLow";
			this.labelRangeLow.Size = new System.Drawing.Size(74, 26);
			this.labelRangeLow.TabIndex = 0;
			this.labelRangeLow.Text = "Range  Low";
			//
			// label9
			//
			this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.label9.AutoSize = true;
			this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.label9.Location = new System.Drawing.Point(203, 12);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(74, 26);
			this.label9.TabIndex = 0;
			this.label9.Text = "Low Setpoint";
			//
			// labelHiSp
			//
			this.labelHiSp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.labelHiSp.AutoSize = true;
			this.labelHiSp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.labelHiSp.Location = new System.Drawing.Point(283, 12);
			this.labelHiSp.Name = "labelHiSp";
			this.labelHiSp.Size = new System.Drawing.Size(74, 26);
			this.labelHiSp.TabIndex = 0;
			this.labelHiSp.Text = "High Setpoint";
			//
			// tableLayoutPanel7
			//
			this.tableLayoutPanel7.ColumnCount = 2;
			this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel7.Controls.Add(this.buttonEnd, 1, 0);
			this.tableLayoutPanel7.Controls.Add(this.buttonRight, 0, 0);
			this.tableLayoutPanel7.Location = new System.Drawing.Point(603, 3);
			this.tableLayoutPanel7.Name = "tableLayoutPanel7";
			this.tableLayoutPanel7.RowCount = 1;
			this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel7.Size = new System.Drawing.Size(74, 32);
			this.tableLayoutPanel7.TabIndex = 15;
			//
			// buttonEnd
			//
			this.buttonEnd.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonEnd.Location = new System.Drawing.Point(40, 3);
			this.buttonEnd.Name = "buttonEnd";
			this.buttonEnd.Size = new System.Drawing.Size(31, 26);
			this.buttonEnd.TabIndex = 4;
			this.buttonEnd.Text = ">>";
			this.buttonEnd.UseVisualStyleBackColor = true;
			this.buttonEnd.Click += new System.EventHandler(this.buttonEnd_Click);
			//
			// buttonRight
			//
			this.buttonRight.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonRight.Location = new System.Drawing.Point(3, 3);
			this.buttonRight.Name = "buttonRight";
			this.buttonRight.Size = new System.Drawing.Size(31, 26);
			this.buttonRight.TabIndex = 3;
			this.buttonRight.Text = ">";
			this.buttonRight.UseVisualStyleBackColor = true;
			this.buttonRight.Click += new System.EventHandler(this.buttonRight_Click);
			//
			// tableLayoutPanel8
			//
			this.tableLayoutPanel8.ColumnCount = 2;
			this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel8.Controls.Add(this.buttonLeft, 1, 0);
			this.tableLayoutPanel8.Controls.Add(this.buttonHome, 0, 0);
			this.tableLayoutPanel8.Location = new System.Drawing.Point(523, 3);
			this.tableLayoutPanel8.Name = "tableLayoutPanel8";
			this.tableLayoutPanel8.RowCount = 1;
			this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel8.Size = new System.Drawing.Size(74, 32);
			this.tableLayoutPanel8.TabIndex = 14;
			//
			// buttonLeft
			//
			this.buttonLeft.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonLeft.Location = new System.Drawing.Point(40, 3);
			this.buttonLeft.Name = "buttonLeft";
			this.buttonLeft.Size = new System.Drawing.Size(31, 26);
			this.buttonLeft.TabIndex = 4;
			this.buttonLeft.Text = "<";
			this.buttonLeft.UseVisualStyleBackColor = true;
			this.buttonLeft.Click += new System.EventHandler(this.buttonLeft_Click);
			//
			// buttonHome
			//
			this.buttonHome.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonHome.Location = new System.Drawing.Point(3, 3);
			this.buttonHome.Name = "buttonHome";
			this.buttonHome.Size = new System.Drawing.Size(31, 26);
			this.buttonHome.TabIndex = 3;
			this.buttonHome.Text = "<<";
			this.buttonHome.UseVisualStyleBackColor = true;
			this.buttonHome.Click += new System.EventHandler(this.buttonHome_Click);
			//
			// label8
			//
			this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.label8.AutoSize = true;
			this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.label8.Location = new System.Drawing.Point(3, 18);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(34, 13);
			this.label8.TabIndex = 0;
			this.label8.Text = "Slot";
			//
			// panel3
			//
			this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel3.Location = new System.Drawing.Point(201, 20);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(60, 51);
			this.panel3.TabIndex = 12;
			//
			// tableLayoutAntiRaggingPanel02
			//
			this.tableLayoutAntiRaggingPanel02.BackColor = System.Drawing.SystemColors.Control;
			this.tableLayoutAntiRaggingPanel02.ColumnCount = 10;
			this.tableLayoutAntiRaggingPanel02.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
			this.tableLayoutAntiRaggingPanel02.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
			this.tableLayoutAntiRaggingPanel02.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
			this.tableLayoutAntiRaggingPanel02.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
			this.tableLayoutAntiRaggingPanel02.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
			this.tableLayoutAntiRaggingPanel02.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
			this.tableLayoutAntiRaggingPanel02.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
			this.tableLayoutAntiRaggingPanel02.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
			this.tableLayoutAntiRaggingPanel02.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
			this.tableLayoutAntiRaggingPanel02.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 72F));
			this.tableLayoutAntiRaggingPanel02.Location = new System.Drawing.Point(131, 38);
			this.tableLayoutAntiRaggingPanel02.Name = "tableLayoutAntiRaggingPanel02";
			this.tableLayoutAntiRaggingPanel02.RowCount = 20;
			this.tableLayoutAntiRaggingPanel02.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tableLayoutAntiRaggingPanel02.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tableLayoutAntiRaggingPanel02.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tableLayoutAntiRaggingPanel02.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tableLayoutAntiRaggingPanel02.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tableLayoutAntiRaggingPanel02.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tableLayoutAntiRaggingPanel02.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tableLayoutAntiRaggingPanel02.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tableLayoutAntiRaggingPanel02.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tableLayoutAntiRaggingPanel02.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tableLayoutAntiRaggingPanel02.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tableLayoutAntiRaggingPanel02.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tableLayoutAntiRaggingPanel02.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tableLayoutAntiRaggingPanel02.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tableLayoutAntiRaggingPanel02.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tableLayoutAntiRaggingPanel02.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tableLayoutAntiRaggingPanel02.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tableLayoutAntiRaggingPanel02.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tableLayoutAntiRaggingPanel02.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tableLayoutAntiRaggingPanel02.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tableLayoutAntiRaggingPanel02.Size = new System.Drawing.Size(56, 39);
			this.tableLayoutAntiRaggingPanel02.TabIndex = 2;
			//
			// panel1
			//
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.tableLayoutPanelActiveSetpoints);
			this.panel1.Location = new System.Drawing.Point(77, 29);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(33, 44);
			this.panel1.TabIndex = 13;
			//
			// tableLayoutPanelActiveSetpoints
			//
			this.tableLayoutPanelActiveSetpoints.ColumnCount = 1;
			this.tableLayoutPanelActiveSetpoints.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanelActiveSetpoints.Controls.Add(this.tableLayoutPanel11, 0, 1);
			this.tableLayoutPanelActiveSetpoints.Controls.Add(this.label14, 0, 0);
			this.tableLayoutPanelActiveSetpoints.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.tableLayoutPanelActiveSetpoints.Location = new System.Drawing.Point(5, 3);
			this.tableLayoutPanelActiveSetpoints.Name = "tableLayoutPanelActiveSetpoints";
			this.tableLayoutPanelActiveSetpoints.RowCount = 2;
			this.tableLayoutPanelActiveSetpoints.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tableLayoutPanelActiveSetpoints.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanelActiveSetpoints.Size = new System.Drawing.Size(104, 94);
			this.tableLayoutPanelActiveSetpoints.TabIndex = 0;
			//
			// tableLayoutPanel11
			//
			this.tableLayoutPanel11.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.tableLayoutPanel11.ColumnCount = 2;
			this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
			this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel11.Controls.Add(this.label12, 0, 0);
			this.tableLayoutPanel11.Controls.Add(this.maskedTextBoxActiveSetpointHigh, 1, 0);
			this.tableLayoutPanel11.Controls.Add(this.label13, 0, 1);
			this.tableLayoutPanel11.Controls.Add(this.maskedTextBoxActiveSetpointLow, 1, 1);
			this.tableLayoutPanel11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.tableLayoutPanel11.Location = new System.Drawing.Point(3, 33);
			this.tableLayoutPanel11.Name = "tableLayoutPanel11";
			this.tableLayoutPanel11.RowCount = 2;
			this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel11.Size = new System.Drawing.Size(98, 58);
			this.tableLayoutPanel11.TabIndex = 14;
			//
			// label12
			//
			this.label12.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.label12.AutoSize = true;
			this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.label12.Location = new System.Drawing.Point(3, 8);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(44, 13);
			this.label12.TabIndex = 11;
			this.label12.Text = "Hi (A)";
			this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// maskedTextBoxActiveSetpointHigh
			//
			this.maskedTextBoxActiveSetpointHigh.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.maskedTextBoxActiveSetpointHigh.Enabled = false;
			this.maskedTextBoxActiveSetpointHigh.Location = new System.Drawing.Point(53, 3);
			this.maskedTextBoxActiveSetpointHigh.Name = "maskedTextBoxActiveSetpointHigh";
			this.maskedTextBoxActiveSetpointHigh.Size = new System.Drawing.Size(42, 20);
			this.maskedTextBoxActiveSetpointHigh.TabIndex = 12;
			//
			// label13
			//
			this.label13.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.label13.AutoSize = true;
			this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.label13.Location = new System.Drawing.Point(3, 37);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(44, 13);
			this.label13.TabIndex = 13;
			this.label13.Text = "Lo (A)";
			this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// maskedTextBoxActiveSetpointLow
			//
			this.maskedTextBoxActiveSetpointLow.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.maskedTextBoxActiveSetpointLow.Enabled = false;
			this.maskedTextBoxActiveSetpointLow.Location = new System.Drawing.Point(53, 32);
			this.maskedTextBoxActiveSetpointLow.Name = "maskedTextBoxActiveSetpointLow";
			this.maskedTextBoxActiveSetpointLow.Size = new System.Drawing.Size(42, 20);
			this.maskedTextBoxActiveSetpointLow.TabIndex = 15;
			//
			// label14
			//
			this.label14.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.label14.AutoSize = true;
			this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.label14.Location = new System.Drawing.Point(3, 2);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(98, 26);
			this.label14.TabIndex = 13;
			this.label14.Text = "Currently active setpoints";
			this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// panel4
			//
			this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel4.Controls.Add(this.tableLayoutPanel12);
			this.panel4.Location = new System.Drawing.Point(280, 171);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(67, 34);
			this.panel4.TabIndex = 14;
			//
			// tableLayoutPanel12
			//
			this.tableLayoutPanel12.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.tableLayoutPanel12.ColumnCount = 2;
			this.tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 105F));
			this.tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel12.Controls.Add(this.maskedTBAnaIPPercent, 1, 3);
			this.tableLayoutPanel12.Controls.Add(this.labelAna, 0, 3);
			this.tableLayoutPanel12.Controls.Add(this.label15, 0, 0);
			this.tableLayoutPanel12.Controls.Add(this.maskedTBMeasuredFrequency, 1, 0);
			this.tableLayoutPanel12.Controls.Add(this.label16, 0, 1);
			this.tableLayoutPanel12.Controls.Add(this.maskedMeasuredVoltage, 1, 1);
			this.tableLayoutPanel12.Controls.Add(this.label17, 0, 2);
			this.tableLayoutPanel12.Controls.Add(this.maskedTBCurrent2, 1, 2);
			this.tableLayoutPanel12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.tableLayoutPanel12.Location = new System.Drawing.Point(3, 5);
			this.tableLayoutPanel12.Name = "tableLayoutPanel12";
			this.tableLayoutPanel12.RowCount = 5;
			this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
			this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
			this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
			this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
			this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
			this.tableLayoutPanel12.Size = new System.Drawing.Size(59, 114);
			this.tableLayoutPanel12.TabIndex = 9;
			//
			// maskedTBAnaIPPercent
			//
			this.maskedTBAnaIPPercent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.maskedTBAnaIPPercent.Enabled = false;
			this.maskedTBAnaIPPercent.Location = new System.Drawing.Point(108, 81);
			this.maskedTBAnaIPPercent.Name = "maskedTBAnaIPPercent";
			this.maskedTBAnaIPPercent.Size = new System.Drawing.Size(1, 20);
			this.maskedTBAnaIPPercent.TabIndex = 17;
			//
			// labelAna
			//
			this.labelAna.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.labelAna.AutoSize = true;
			this.labelAna.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.labelAna.Location = new System.Drawing.Point(3, 84);
			this.labelAna.Name = "labelAna";
			this.labelAna.Size = new System.Drawing.Size(99, 13);
			this.labelAna.TabIndex = 15;
			this.labelAna.Text = "Analog (%)";
			this.labelAna.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// label15
			//
			this.label15.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.label15.AutoSize = true;
			this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.label15.Location = new System.Drawing.Point(3, 6);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(99, 13);
			this.label15.TabIndex = 11;
			this.label15.Text = "Frequency (Hz)";
			this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// maskedTBMeasuredFrequency
			//
			this.maskedTBMeasuredFrequency.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.maskedTBMeasuredFrequency.Enabled = false;
			this.maskedTBMeasuredFrequency.Location = new System.Drawing.Point(108, 3);
			this.maskedTBMeasuredFrequency.Name = "maskedTBMeasuredFrequency";
			this.maskedTBMeasuredFrequency.Size = new System.Drawing.Size(1, 20);
			this.maskedTBMeasuredFrequency.TabIndex = 12;
			//
			// label16
			//
			this.label16.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.label16.AutoSize = true;
			this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.label16.Location = new System.Drawing.Point(3, 32);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(99, 13);
			this.label16.TabIndex = 13;
			this.label16.Text = "Voltage (V)";
			this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		}
	}
}
