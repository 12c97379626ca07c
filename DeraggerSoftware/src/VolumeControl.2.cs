/*
 * Shows and edits the volume control run time and enable flag held in SessionData settings, and
 * queues comms requests to the Deragger unit. The constructor subscribes to the shared comms
 * BackgroundWorker, may queue a settings read, and fills the controls from the stored settings.
 * User edits are written straight back into the settings object, with the run time range-checked
 * through an error provider. CommsCompletionHandler reacts to each finished request by its type.
 * The subscription is removed in Dispose, which runs when the control leaves its parent.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Windows.Forms;
using DeraggerSoftware.Classes;

#endregion


namespace DeraggerSoftware
{
	/// <summary>
	/// Description of VolumeControl.
	/// </summary>
	public class VolumeControl : UserControl
	{
		#region Fields

		/// <summary>
		/// Host panel, kept so a refresh after a connection change can replace this control with an
		/// Applications control on the same panel.
		/// </summary>
		private Panel _panel;
		/// <summary>
		/// Kept as a field so Dispose can remove this exact delegate; the BackgroundWorker is
		/// shared and outlives this control.
		/// </summary>
		private RunWorkerCompletedEventHandler completionHandler;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label labelRunTime;
		private GroupBox groupBoxVolumeControl;
		private TableLayoutPanel tableLayoutFrequencyPanel;
		private Label labelFrequencyEnable;
		private CheckBox checkBoxVolumeControlEnable;
		private MaskedTextBox maskedTBRunTime;
		private ToolTip toolTipVolumeControl;
		private ErrorProvider errorProviderVolumeControl;
		private Button btnRun;

		/// <summary>
		/// Set when the UserControl is constructed.
		/// </summary>
		private bool IsConnectedOnLoad { get; set; }

		#endregion

		#region Constructors

		/// <summary>
		/// Create an instance.
		/// </summary>
		public VolumeControl(Panel panel)
		{
			// The InitializeComponent() call is required for Windows Forms designer support.
			InitializeComponent();
			
			//create the completion handler delegate
			completionHandler = new RunWorkerCompletedEventHandler(CommsCompletionHandler);
			//attach the completion hander delegate to the RunWorkerCompleted event in the BGW in sessionData
			SessionData.DeraggerCommsManagerBGW.RunWorkerCompleted += completionHandler;
			
			// Settings are read from the unit only when connected and auto-read is on. The group
			// box stays disabled until CommsCompletionHandler sees the ReadVolumeControlSettings
			// result or a failed run, so the user cannot edit values that are about to be overwritten.
			if (SessionData.IsConnectedToDeragger() && SessionData.AutoReadEnabled)
			{
				Cursor = Cursors.WaitCursor;
				groupBoxVolumeControl.Enabled = false;
				DeraggerCommsRequest request = new ReadVolumeControlSettings();
               	request.ShowNoConnectionMsgBox = false;
				SessionData.AddCommsRequest(request, false, 1);
			}
			
			// The controls are filled from the stored settings now; if a read was queued above,
			// they are filled again when it completes.
			LoadHelpTexts();
			LoadInitialValues(false);
			_panel = panel;
			// Compared with the live connection state when a RefreshScreenRequest completes; a
			// difference makes the handler rebuild the whole screen.
			IsConnectedOnLoad = SessionData.IsConnectedToDeragger();
		}

		#endregion
		
		#region Methods

		/// <summary>
        /// Load help texts for all of the controls, and link the controls to the
        /// ToolTip object that will display the text.
        /// </summary>
		private void LoadHelpTexts()
		{
			// Any exception is swallowed; if the first SetToolTip throws, the second tooltip is
			// never set.
			try
			{
				toolTipVolumeControl.SetToolTip
					(maskedTBRunTime,
					 SessionData.DeraggerSetting.ApplicationsSettings.VolumeControl.RunTimeHelp);
				
				toolTipVolumeControl.SetToolTip
					(checkBoxVolumeControlEnable,
					 SessionData.DeraggerSetting.ApplicationsSettings.VolumeControl.UserEnableHelp);
			}
			catch (Exception) { }
		}

		/// <summary>
		/// Setup the volume control UI.
		/// </summary>
		private void LoadInitialValues(bool bLoadDefaults)
		{
			try
			{
				//recall values from protocol object
				int Selection = 0;
                bool Enable = false;
				
				// Defaults are used only after a LoadDefaultsRequest; otherwise the current
				// session values are shown. Setting Checked and Text below raises the controls'
				// change events, so their handlers write the values back into UserEnable and
				// RunTime.
				if (bLoadDefaults)
				{
					Selection = SessionData.DeraggerSetting.ApplicationsSettings.VolumeControl.RunTimeDefault;
                    Enable = SessionData.DeraggerSetting.ApplicationsSettings.VolumeControl.UserEnableDefault;
				}
				else	
				{
					Selection = SessionData.DeraggerSetting.ApplicationsSettings.VolumeControl.RunTime;
                    Enable = SessionData.DeraggerSetting.ApplicationsSettings.VolumeControl.UserEnable;
				}
				
				//disable run time box if volume control not enabled
				if (Enable == false)
				{
					maskedTBRunTime.Enabled = false;
                    checkBoxVolumeControlEnable.Checked = false;
				}
				else
				{
					maskedTBRunTime.Enabled = true;
                    checkBoxVolumeControlEnable.Checked = true;
				}
				
				// Run time
				maskedTBRunTime.Text = Selection.ToString();
			}
			catch (Exception) { }
		}

		void maskedTBRunTime_TextChanged(object sender, EventArgs e)
		{
			// Runs on every text change, so partial input is stored too. CheckRange returns -1 for
			// bad text; for example, with a range of 1..60, typing 75 stores -1 and shows "Value
			// must be in range 1..60".
			SessionData.DeraggerSetting.ApplicationsSettings.VolumeControl.RunTime = (int)CheckRange(maskedTBRunTime,
 			                                                                                        SessionData.DeraggerSetting.ApplicationsSettings.VolumeControl.RunTimeRangeLo,
 			                                                                                        SessionData.DeraggerSetting.ApplicationsSettings.VolumeControl.RunTimeRangeHi,
 			                                                                                        typeof(Int32));
		}
		
		void checkBoxVolumeControlEnable_CheckedChanged(object sender, EventArgs e)
		{
			//Store the selection in the SessionData Object
			SessionData.DeraggerSetting.ApplicationsSettings.VolumeControl.UserEnable = checkBoxVolumeControlEnable.Checked;
			
			// The run time box is editable only while volume control is enabled.
			if(checkBoxVolumeControlEnable.Checked)
			{
				maskedTBRunTime.Enabled = true;
			}
			else
			{
				maskedTBRunTime.Enabled = false;
			}
		}
		
		/// <summary>
		/// Parses the box as decimal or, for any other type, as Int32, and checks it against
		/// inclusive bounds. On success it returns the value boxed as that type and clears the
		/// error; on any failure it returns -1 of the same type and sets the range message.
		/// </summary>
		private Object CheckRange(MaskedTextBox mtb, int loRange, int hiRange, Type type)
		{
			// The -1 sentinel is replaced by a decimal -1 when decimal is requested, so callers
			// can unbox to the type they asked for.
			Object returnValue = -1;
			
			if (type == typeof(decimal))
			{	returnValue = new decimal(-1);}
			else
			{	returnValue = -1;	}
			try
			{
				Object num = 0;
				
				if (type == typeof(decimal))
				{
					num = decimal.Parse(mtb.Text);
					// The int bounds are promoted to decimal for the comparison.
					if ((decimal)num < loRange || (decimal)num > hiRange )
					{
						throw new Exception("Value out of range");
					}
					returnValue = (decimal)num;
				}
				else
				{
					// Empty or non-numeric text throws FormatException, and values beyond Int32
					// throw OverflowException; both fall to the catch below, as does an
					// out-of-range value.
					num = Int32.Parse(mtb.Text);
					if ((int)num < loRange || (int)num > hiRange )
					{
						throw new Exception("Value out of range");
					}
					returnValue = (int)num;
				}
				
				errorProviderVolumeControl.SetError(mtb, "");
			}
			catch (Exception ex)
			{
				if (ex is FormatException)
				{
					// Only unparsable text is cleared; out-of-range and overflowing text stays
					// visible next to the error icon.
					mtb.Text = string.Empty;
				}
				string error = "Value must be in range " + loRange.ToString() + ".." + hiRange.ToString();
				errorProviderVolumeControl.SetError(mtb, error);
			}
			return returnValue;
		}

		/// <summary>
		/// Removal from the parent disposes the control, which also detaches it from the comms
		/// worker.
		/// </summary>
		void VolumeControl_ParentChanged(object sender, EventArgs e)
		{
			// If the control is no longer on the TabPage, kill it.
			if (this.Parent == null)Dispose();
		}
		
		/// <summary>
        /// Dispose of the resources (other than memory) used by the UserControl.
        /// </summary>
        /// <param name="disposing">true release both managed and unmanaged resources;
        /// false releases only unmanaged resources</param>
        protected override void Dispose(bool disposing)
        {
        	if (disposing && components != null)
        	{
        		components.Dispose();
        	}
        	
        	//unattch the comm completion handler from the BGW in sessionData
        	if (completionHandler != null)
        	{
	        	// Without this, the shared worker would keep calling CommsCompletionHandler on a
	        	// disposed control and keep it from being collected.
	        	SessionData.DeraggerCommsManagerBGW.RunWorkerCompleted -= completionHandler;
	        	completionHandler = null;
        	}
        	
        	base.Dispose(disposing);
		}
		
		/// <summary>
        /// Deal with a comms task that has been completed.
        /// </summary>
        /// <remarks>
        /// This is a handler for the event that is fired when the BackgroundWorker that manages
        /// <para>
        /// the connection with the Deragger unit is complete.
        /// </para>
        /// </remarks>
        /// <param name="sender">The BackgroundWorker that was completed.</param>
        /// <param name="e">Details of the outcome, exceptions etc. The Result property is used
        /// to refer to the DeraggerCommsRequest object that was being processed.</param>
        void CommsCompletionHandler(object sender, RunWorkerCompletedEventArgs e)
        {
        	try
        	{
		        // Cancelled or failed requests cannot be identified, so they restore the cursor
		        // and enable the group box.
		        if ( !e.Cancelled && (e.Error == null) && (e.Result is DeraggerCommsRequest) )
		        {
		        	DeraggerCommsRequest request = (DeraggerCommsRequest)e.Result;

					//if request was to read volume control settings
		            if (request is ReadVolumeControlSettings)
		            {
		            	// The unit's reply is first copied into the session settings, then the
		            	// controls are refilled from them and unlocked.
		            	SessionData.DeraggerSetting.ApplicationsSettings.VolumeControl.LoadSessionDataFromDeragger();
			            LoadInitialValues(false);
			            Cursor = Cursors.Default;
			            groupBoxVolumeControl.Enabled = true;
		            }
		            //if request was a volume control write
		            else if (request is VolumeControlAppWriteRequest)
		            {
		            	Cursor = Cursors.Default;
		            }
		            else if (request is RefreshScreenRequest)
		            {
		            	if (IsConnectedOnLoad != SessionData.IsConnectedToDeragger())
		            	{
		            		// Clearing the panel removes this control, so ParentChanged fires and
		            		// this control disposes itself; the new Applications control is then
		            		// registered as the current control.
		            		_panel.Controls.Clear();
		            		Applications c = new Applications(_panel);
		            		SessionData.CurrentControl = c;
		       				_panel.Controls.Add(c);
		            	}
		            	else
		            	{
		            		LoadInitialValues(false);
		            	}
		            }
		            else if (request is LoadDefaultsRequest)
					{
		            	LoadInitialValues(true);
					}
		        }
		        else
		        {
		        	// Cancelled or failed requests cannot be identified, so the cursor is restored
		        	// and the group box enabled in every such case.
		        	Cursor = Cursors.Default;
		        	groupBoxVolumeControl.Enabled = true;
		        }
        	}
        	catch (Exception) { }
        }
        
		void btnRun_Click(object sender, EventArgs e)
		{
			try
			{
				DeraggerCommsRequest request = new WriteVirtualVolumeControlRun();
				SessionData.AddCommsRequest(request, false, 1);
			}
			catch (Exception) { }
		}
		#endregion
		
		/// <summary>
		/// Builds the layout: a group box holding a two-column table, with the enable checkbox in
		/// row 0, the run time box in row 1 and the Run button in row 2. It also wires the change,
		/// click and ParentChanged handlers.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.labelRunTime = new System.Windows.Forms.Label();
			this.groupBoxVolumeControl = new System.Windows.Forms.GroupBox();
			this.tableLayoutFrequencyPanel = new System.Windows.Forms.TableLayoutPanel();
			this.maskedTBRunTime = new System.Windows.Forms.MaskedTextBox();
			this.labelFrequencyEnable = new System.Windows.Forms.Label();
			this.checkBoxVolumeControlEnable = new System.Windows.Forms.CheckBox();
			this.toolTipVolumeControl = new System.Windows.Forms.ToolTip(this.components);
			this.errorProviderVolumeControl = new System.Windows.Forms.ErrorProvider(this.components);
			this.btnRun = new System.Windows.Forms.Button();
			this.groupBoxVolumeControl.SuspendLayout();
			this.tableLayoutFrequencyPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProviderVolumeControl)).BeginInit();
			this.SuspendLayout();
			// 
			// labelRunTime
			// 
			this.labelRunTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.labelRunTime.AutoSize = true;
			this.labelRunTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelRunTime.Location = new System.Drawing.Point(3, 37);
			this.labelRunTime.Name = "labelRunTime";
			this.labelRunTime.Size = new System.Drawing.Size(66, 16);
			this.labelRunTime.TabIndex = 1;
			this.labelRunTime.Text = "Run Time";
			// 
			// groupBoxVolumeControl
			// 
			this.groupBoxVolumeControl.BackColor = System.Drawing.SystemColors.Control;
			this.groupBoxVolumeControl.Controls.Add(this.tableLayoutFrequencyPanel);
			this.groupBoxVolumeControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBoxVolumeControl.Location = new System.Drawing.Point(257, 30);
			this.groupBoxVolumeControl.Name = "groupBoxVolumeControl";
			this.groupBoxVolumeControl.Size = new System.Drawing.Size(270, 159);
			this.groupBoxVolumeControl.TabIndex = 3;
			this.groupBoxVolumeControl.TabStop = false;
			this.groupBoxVolumeControl.Text = "Volume Control";
			// 
			// tableLayoutFrequencyPanel
			// 
			this.tableLayoutFrequencyPanel.BackColor = System.Drawing.SystemColors.Control;
			this.tableLayoutFrequencyPanel.ColumnCount = 2;
			this.tableLayoutFrequencyPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 43.57977F));
			this.tableLayoutFrequencyPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 56.42023F));
			this.tableLayoutFrequencyPanel.Controls.Add(this.btnRun, 1, 2);
			this.tableLayoutFrequencyPanel.Controls.Add(this.maskedTBRunTime, 1, 1);
			this.tableLayoutFrequencyPanel.Controls.Add(this.labelFrequencyEnable, 0, 0);
			this.tableLayoutFrequencyPanel.Controls.Add(this.labelRunTime, 0, 1);
			this.tableLayoutFrequencyPanel.Controls.Add(this.checkBoxVolumeControlEnable, 1, 0);
			this.tableLayoutFrequencyPanel.Location = new System.Drawing.Point(6, 27);
			this.tableLayoutFrequencyPanel.Name = "tableLayoutFrequencyPanel";
			this.tableLayoutFrequencyPanel.RowCount = 4;
			this.tableLayoutFrequencyPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tableLayoutFrequencyPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tableLayoutFrequencyPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tableLayoutFrequencyPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutFrequencyPanel.Size = new System.Drawing.Size(257, 110);
			this.tableLayoutFrequencyPanel.TabIndex = 0;
			// 
			// maskedTBRunTime
			// 
			this.maskedTBRunTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.maskedTBRunTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.maskedTBRunTime.Location = new System.Drawing.Point(115, 34);
			this.maskedTBRunTime.Name = "maskedTBRunTime";
			this.maskedTBRunTime.Size = new System.Drawing.Size(121, 22);
			this.maskedTBRunTime.TabIndex = 25;
			this.maskedTBRunTime.Text = "0";
			this.maskedTBRunTime.TextChanged += new System.EventHandler(this.maskedTBRunTime_TextChanged);
			// 
			// labelFrequencyEnable
			// 
			this.labelFrequencyEnable.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.labelFrequencyEnable.AutoSize = true;
			this.labelFrequencyEnable.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelFrequencyEnable.Location = new System.Drawing.Point(3, 7);
			this.labelFrequencyEnable.Name = "labelFrequencyEnable";
			this.labelFrequencyEnable.Size = new System.Drawing.Size(59, 16);
			this.labelFrequencyEnable.TabIndex = 0;
			this.labelFrequencyEnable.Text = "Enabled";
			// 
			// checkBoxVolumeControlEnable
			// 
			this.checkBoxVolumeControlEnable.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.checkBoxVolumeControlEnable.AutoSize = true;
			this.checkBoxVolumeControlEnable.Location = new System.Drawing.Point(115, 8);
			this.checkBoxVolumeControlEnable.Name = "checkBoxVolumeControlEnable";
			this.checkBoxVolumeControlEnable.Size = new System.Drawing.Size(15, 14);
			this.checkBoxVolumeControlEnable.TabIndex = 1;
			this.checkBoxVolumeControlEnable.UseVisualStyleBackColor = true;
			this.checkBoxVolumeControlEnable.CheckedChanged += new System.EventHandler(this.checkBoxVolumeControlEnable_CheckedChanged);
			// 
			// toolTipVolumeControl
			// 
			this.toolTipVolumeControl.AutoPopDelay = 8000;
			this.toolTipVolumeControl.InitialDelay = 250;
			this.toolTipVolumeControl.IsBalloon = true;
			this.toolTipVolumeControl.ReshowDelay = 100;
			// 
			// errorProviderVolumeControl
			// 
			this.errorProviderVolumeControl.ContainerControl = this;
			// 
			// btnRun
			// 
			this.btnRun.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.btnRun.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.btnRun.Location = new System.Drawing.Point(115, 63);
			this.btnRun.Name = "btnRun";
			this.btnRun.Size = new System.Drawing.Size(80, 24);
			this.btnRun.TabIndex = 4;
			this.btnRun.Text = "Run";
			this.btnRun.UseVisualStyleBackColor = true;
			this.btnRun.Click += new System.EventHandler(this.btnRun_Click);
			// 
			// VolumeControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.groupBoxVolumeControl);
			this.Name = "VolumeControl";
			this.Size = new System.Drawing.Size(784, 342);
			this.ParentChanged += new System.EventHandler(this.VolumeControl_ParentChanged);
			this.groupBoxVolumeControl.ResumeLayout(false);
			this.tableLayoutFrequencyPanel.ResumeLayout(false);
			this.tableLayoutFrequencyPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProviderVolumeControl)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
