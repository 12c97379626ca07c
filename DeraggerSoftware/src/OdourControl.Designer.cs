using System;
using System.ComponentModel;
using System.Windows.Forms;
using DeraggerSoftware.Classes;
namespace DeraggerSoftware
{
    public class OdourControl : System.Windows.Forms.UserControl
    {

        private System.Windows.Forms.Panel _panel;

        private bool IsConnectedOnLoad { get; set; }
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.RunWorkerCompletedEventHandler completionHandler; 
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Constructor
        /// </summary>
        public OdourControl(System.Windows.Forms.Panel panel)
        {
            InitializeComponent();

            completionHandler = new System.ComponentModel.RunWorkerCompletedEventHandler(CommsCompletionHandler);
            SessionData.DeraggerCommsManagerBGW.RunWorkerCompleted += completionHandler;

            if (SessionData.IsConnectedToDeragger() && SessionData.AutoReadEnabled)
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                groupBoxOdourControl.Enabled = false;
                DeraggerCommsRequest request = new ReadOdourAPPSettings();
                request.ShowNoConnectionMsgBox = false;
                SessionData.AddCommsRequest(request, false, 1);
            }

            LoadHelpTexts();
            LoadInitialValues(false);
            _panel = panel;
            LoadPolledValues();

            IsConnectedOnLoad = SessionData.IsConnectedToDeragger();
        }


        //load help.
        private void LoadHelpTexts()
        {
            try
            {
          
                toolTipOdourControl.SetToolTip(this.maskedTBNonRunTimeHH, SessionData.DeraggerSetting.ApplicationsSettings.OdourControl.NonRunTimeHelp);
                toolTipOdourControl.SetToolTip(this.maskedTBRunTime, SessionData.DeraggerSetting.ApplicationsSettings.OdourControl.RunTimeHelp);
                toolTipOdourControl.SetToolTip(this.checkBoxOdourControlEnable, SessionData.DeraggerSetting.ApplicationsSettings.OdourControl.UserEnableHelp);

                if (SessionData.FirmwareVersion >= new VersionNumber(1, 8, 6))
                {
                    labelRunTime.Text = "Clean time (s)";
                }
            }
            catch (Exception)
            {
            }
        }

        //sets default values.
        private void LoadInitialValues(bool bLoadDefaults)
        {
            try
            {
                int runTime = 0, nonRunTime = 0;
                bool userEnable = false;

                if (bLoadDefaults)
                {
                    runTime = SessionData.DeraggerSetting.ApplicationsSettings.OdourControl.RunTimeDefault;
                    nonRunTime = SessionData.DeraggerSetting.ApplicationsSettings.OdourControl.NonRunTimeDefault;
                    userEnable = SessionData.DeraggerSetting.ApplicationsSettings.OdourControl.UserEnableDefault;
                }
                else
                {
                    runTime = SessionData.DeraggerSetting.ApplicationsSettings.OdourControl.RunTime;
                    nonRunTime = SessionData.DeraggerSetting.ApplicationsSettings.OdourControl.NonRunTime;
                    userEnable = SessionData.DeraggerSetting.ApplicationsSettings.OdourControl.UserEnable;
                }

                if (userEnable == false)
                {
                    maskedTBRunTime.Enabled = false;
                    maskedTBNonRunTimeHH.Enabled = false;
                    maskedTBNonRunTimeMM.Enabled = false;
                    checkBoxOdourControlEnable.Checked = false;
                }
                else
                {
                    maskedTBRunTime.Enabled = true;
                    maskedTBNonRunTimeHH.Enabled = true;
                    maskedTBNonRunTimeMM.Enabled = true;
                    checkBoxOdourControlEnable.Checked = true;
                }

                maskedTBRunTime.Text = runTime.ToString();

                TimeSpan ts = TimeSpan.FromSeconds(nonRunTime);

                maskedTBNonRunTimeHH.Text = String.Format("{0:0}", ts.Hours);
                maskedTBNonRunTimeMM.Text = String.Format("{0:0}", ts.Minutes);

            }
            catch (Exception)
            {
            }
        }

        //reload polled values.
        private void LoadPolledValues()
        {

            if (SessionData.RegisterReadAllCollection.Count > 0)
            {
            }
        }

        //user enable odour control.
        private void checkBoxOdourControlEnable_CheckedChanged(object sender, EventArgs e)
        {
            SessionData.DeraggerSetting.ApplicationsSettings.OdourControl.UserEnable = checkBoxOdourControlEnable.Checked ;
            if (checkBoxOdourControlEnable.Checked == true)
            {
                maskedTBNonRunTimeHH.Enabled = true;
                maskedTBNonRunTimeMM.Enabled = true;
                maskedTBRunTime.Enabled = true;
            }
            else
            {
                maskedTBNonRunTimeHH.Enabled = false;
                maskedTBNonRunTimeMM.Enabled = false;
                maskedTBRunTime.Enabled = false;
            }
        }


        //run time update.
        private void maskedTBRunTime_TextChanged(object sender, EventArgs e)
        {

            int runTime = (int)CheckRange(
                maskedTBRunTime,
                SessionData.DeraggerSetting.ApplicationsSettings.OdourControl.RunTimeRangeLo,
                SessionData.DeraggerSetting.ApplicationsSettings.OdourControl.RunTimeRangeHi,
                typeof(int)
                );

            if (runTime != -1)
            {
                SessionData.DeraggerSetting.ApplicationsSettings.OdourControl.RunTime = runTime;
            }
        }

        //non-run time update.
        private void maskedTBNonRunTimeHH_TextChanged(object sender, EventArgs e)
        {
            int hh = (int)CheckRange(
                maskedTBNonRunTimeHH,
                0,
                18,
                typeof(int)
                );

            int mm = (int)CheckRange(
                maskedTBNonRunTimeMM,
                0,
                59,
                typeof(int)
                );
            int nonRunTimeSeconds = 0;

            if ((hh != -1) && (mm != -1))
            {
                nonRunTimeSeconds = ((hh * 3600) + (mm * 60));

                if (nonRunTimeSeconds > 65535)
                {
                    nonRunTimeSeconds = 65535;
                }

                SessionData.DeraggerSetting.ApplicationsSettings.OdourControl.NonRunTime = nonRunTimeSeconds;
                
            }   
        }


        //non-run time update.
        private void maskedTBNonRunTimeMM_TextChanged(object sender, EventArgs e)
        {
            int hh = (int)CheckRange(
                maskedTBNonRunTimeHH,
                0,
                18,
                typeof(int)
                );

            int mm = (int)CheckRange(
                maskedTBNonRunTimeMM,
                0,
                59,
                typeof(int)
                );
            int nonRunTimeSeconds = 0;

            if ((hh != -1) && (mm != -1))
            {
                nonRunTimeSeconds = ((hh * 3600) + (mm * 60));

                if (nonRunTimeSeconds > 65535)
                {
                    nonRunTimeSeconds = 65535;
                }

                SessionData.DeraggerSetting.ApplicationsSettings.OdourControl.NonRunTime = nonRunTimeSeconds;

            }
        }

        //check the range of values.
        private object CheckRange(MaskedTextBox mtb, int loRange, int hiRange, Type type)
        {
            object returnValue = -1;
            if (type == typeof(decimal))
            {
                returnValue = new decimal(-1);
            }
            else
            {
                returnValue = -1;
            }

            try
            {
                object checkValue = 0;

                if (type == typeof(decimal))
                {
                    checkValue = decimal.Parse(mtb.Text);

                    if ( ((decimal)checkValue < loRange) || ((decimal)checkValue > hiRange))
                    {
                        throw new Exception("Value out of range");
                    }
                    returnValue = (decimal)checkValue;
                }
                else //int
                {
                    checkValue = int.Parse(mtb.Text);

                    if (((int)checkValue < loRange) || ((int)checkValue > hiRange))
                    {
                        throw new Exception("Value out of range");
                    }
                    returnValue = (int)checkValue;
                }

                errorProviderOdourControl.SetError(mtb, "");

            }
            catch (Exception ex)
            {
                if (ex is FormatException)
                {
                    mtb.Text = string.Empty;
                }

                string error = "Value must be in range " + loRange.ToString() + ".." + hiRange.ToString();
                errorProviderOdourControl.SetError(mtb, error);
            }
            return returnValue;
        }

        //current control has changed, so dispose of screen.
        private void OdourControl_ParentChanged(object sender, EventArgs e)
        {
            if (Parent == null)
                Dispose();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            //remove comms completion handler event subscription
            if (completionHandler != null)
            {
                SessionData.DeraggerCommsManagerBGW.RunWorkerCompleted -= completionHandler;
                completionHandler = null;
            }

            base.Dispose(disposing);
        }


        #region Comms Completion
        /// <summary>
        /// Handler for when the background worker completes an operation.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CommsCompletionHandler(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {


                if ((e.Cancelled == false) && (e.Error == null) && (e.Result is DeraggerCommsRequest))
                {
                    DeraggerCommsRequest request = (DeraggerCommsRequest)e.Result;

                    if (request is Classes.ReadOdourAPPSettings)
                    {
                        SessionData.DeraggerSetting.ApplicationsSettings.OdourControl.LoadSessionDataFromDeragger();
                        this.LoadInitialValues(false);
                        this.Cursor = System.Windows.Forms.Cursors.Default;
                        groupBoxOdourControl.Enabled = true;
                    }
                    else if (request is Classes.OdourAppWriteRequest)
                    {
                        this.Cursor = System.Windows.Forms.Cursors.Default;
                    }
                    else if (request is Classes.RefreshScreenRequest)
                    {
                        if (IsConnectedOnLoad != SessionData.IsConnectedToDeragger())
                        {
                            _panel.Controls.Clear();
                            Applications AnalogControl = new Applications(_panel);
                            SessionData.CurrentControl = AnalogControl;
                            _panel.Controls.Add(AnalogControl);
                        }
                        else
                        {
                            LoadInitialValues(false);
                        }
                    }
                    else if (request is Classes.LoadDefaultsRequest)
                    {
                        LoadInitialValues(true);
                    }

                }
                else
                {
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                    groupBoxOdourControl.Enabled = true;
                }

            }
            catch (Exception)
            {

            }
        }
        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labelRunTime = new System.Windows.Forms.Label();
            this.labelNonRunTime = new System.Windows.Forms.Label();
            this.groupBoxOdourControl = new System.Windows.Forms.GroupBox();
            this.tableLayoutOdourControlPanel = new System.Windows.Forms.TableLayoutPanel();
            this.maskedTBRunTime = new System.Windows.Forms.MaskedTextBox();
            this.checkBoxOdourControlEnable = new System.Windows.Forms.CheckBox();
            this.maskedTBNonRunTimeHH = new System.Windows.Forms.MaskedTextBox();
            this.labelWetWellProtectionEnable = new System.Windows.Forms.Label();
            this.toolTipOdourControl = new System.Windows.Forms.ToolTip(this.components);
            this.errorProviderOdourControl = new System.Windows.Forms.ErrorProvider(this.components);
            this.maskedTBNonRunTimeMM = new System.Windows.Forms.MaskedTextBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBoxOdourControl.SuspendLayout();
            this.tableLayoutOdourControlPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderOdourControl)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelRunTime
            // 
            this.labelRunTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelRunTime.AutoSize = true;
            this.labelRunTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRunTime.Location = new System.Drawing.Point(3, 77);
            this.labelRunTime.Name = "labelRunTime";
            this.labelRunTime.Size = new System.Drawing.Size(84, 16);
            this.labelRunTime.TabIndex = 1;
            this.labelRunTime.Text = "Run Time (s)";
            // 
            // labelNonRunTime
            // 
            this.labelNonRunTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelNonRunTime.AutoSize = true;
            this.labelNonRunTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNonRunTime.Location = new System.Drawing.Point(3, 40);
            this.labelNonRunTime.Name = "labelNonRunTime";
            this.labelNonRunTime.Size = new System.Drawing.Size(144, 16);
            this.labelNonRunTime.TabIndex = 3;
            this.labelNonRunTime.Text = "Non Run Time (hh:mm)";
            // 
            // groupBoxOdourControl
            // 
            this.groupBoxOdourControl.BackColor = System.Drawing.SystemColors.Control;
            this.groupBoxOdourControl.Controls.Add(this.tableLayoutOdourControlPanel);
            this.groupBoxOdourControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxOdourControl.Location = new System.Drawing.Point(229, 50);
            this.groupBoxOdourControl.Name = "groupBoxOdourControl";
            this.groupBoxOdourControl.Size = new System.Drawing.Size(327, 136);
            this.groupBoxOdourControl.TabIndex = 23;
            this.groupBoxOdourControl.TabStop = false;
            this.groupBoxOdourControl.Text = "Odour Control";
            // 
            // tableLayoutOdourControlPanel
            // 
            this.tableLayoutOdourControlPanel.BackColor = System.Drawing.SystemColors.Control;
            this.tableLayoutOdourControlPanel.ColumnCount = 2;
            this.tableLayoutOdourControlPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.34965F));
            this.tableLayoutOdourControlPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 49.65035F));
            this.tableLayoutOdourControlPanel.Controls.Add(this.tableLayoutPanel1, 1, 1);
            this.tableLayoutOdourControlPanel.Controls.Add(this.maskedTBRunTime, 1, 2);
            this.tableLayoutOdourControlPanel.Controls.Add(this.checkBoxOdourControlEnable, 1, 0);
            this.tableLayoutOdourControlPanel.Controls.Add(this.labelRunTime, 0, 2);
            this.tableLayoutOdourControlPanel.Controls.Add(this.labelWetWellProtectionEnable, 0, 0);
            this.tableLayoutOdourControlPanel.Controls.Add(this.labelNonRunTime, 0, 1);
            this.tableLayoutOdourControlPanel.Location = new System.Drawing.Point(6, 25);
            this.tableLayoutOdourControlPanel.Name = "tableLayoutOdourControlPanel";
            this.tableLayoutOdourControlPanel.RowCount = 3;
            this.tableLayoutOdourControlPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutOdourControlPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutOdourControlPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutOdourControlPanel.Size = new System.Drawing.Size(315, 105);
            this.tableLayoutOdourControlPanel.TabIndex = 0;
            // 
            // maskedTBRunTime
            // 
            this.maskedTBRunTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.maskedTBRunTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maskedTBRunTime.Location = new System.Drawing.Point(161, 74);
            this.maskedTBRunTime.Name = "maskedTBRunTime";
            this.maskedTBRunTime.Size = new System.Drawing.Size(100, 22);
            this.maskedTBRunTime.TabIndex = 25;
            this.maskedTBRunTime.Text = "0";
            this.maskedTBRunTime.TextChanged += new System.EventHandler(this.maskedTBRunTime_TextChanged);
            // 
            // checkBoxOdourControlEnable
            // 
            this.checkBoxOdourControlEnable.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxOdourControlEnable.AutoSize = true;
            this.checkBoxOdourControlEnable.Location = new System.Drawing.Point(161, 8);
            this.checkBoxOdourControlEnable.Name = "checkBoxOdourControlEnable";
            this.checkBoxOdourControlEnable.Size = new System.Drawing.Size(15, 14);
            this.checkBoxOdourControlEnable.TabIndex = 23;
            this.checkBoxOdourControlEnable.UseVisualStyleBackColor = true;
            this.checkBoxOdourControlEnable.CheckedChanged += new System.EventHandler(this.checkBoxOdourControlEnable_CheckedChanged);
            // 
            // maskedTBNonRunTimeHH
            // 
            this.maskedTBNonRunTimeHH.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.maskedTBNonRunTimeHH.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maskedTBNonRunTimeHH.Location = new System.Drawing.Point(3, 4);
            this.maskedTBNonRunTimeHH.Name = "maskedTBNonRunTimeHH";
            this.maskedTBNonRunTimeHH.Size = new System.Drawing.Size(44, 22);
            this.maskedTBNonRunTimeHH.TabIndex = 24;
            this.maskedTBNonRunTimeHH.Text = "0";
            this.maskedTBNonRunTimeHH.TextChanged += new System.EventHandler(this.maskedTBNonRunTimeHH_TextChanged);
            // 
            // labelWetWellProtectionEnable
            // 
            this.labelWetWellProtectionEnable.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelWetWellProtectionEnable.AutoSize = true;
            this.labelWetWellProtectionEnable.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelWetWellProtectionEnable.Location = new System.Drawing.Point(3, 7);
            this.labelWetWellProtectionEnable.Name = "labelWetWellProtectionEnable";
            this.labelWetWellProtectionEnable.Size = new System.Drawing.Size(59, 16);
            this.labelWetWellProtectionEnable.TabIndex = 23;
            this.labelWetWellProtectionEnable.Text = "Enabled";
            // 
            // toolTipOdourControl
            // 
            this.toolTipOdourControl.AutoPopDelay = 8000;
            this.toolTipOdourControl.InitialDelay = 250;
            this.toolTipOdourControl.IsBalloon = true;
            this.toolTipOdourControl.ReshowDelay = 100;
            // 
            // errorProviderOdourControl
            // 
            this.errorProviderOdourControl.ContainerControl = this;
            // 
            // maskedTBNonRunTimeMM
            // 
            this.maskedTBNonRunTimeMM.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.maskedTBNonRunTimeMM.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maskedTBNonRunTimeMM.Location = new System.Drawing.Point(53, 4);
            this.maskedTBNonRunTimeMM.Name = "maskedTBNonRunTimeMM";
            this.maskedTBNonRunTimeMM.Size = new System.Drawing.Size(44, 22);
            this.maskedTBNonRunTimeMM.TabIndex = 26;
            this.maskedTBNonRunTimeMM.Text = "0";
            this.maskedTBNonRunTimeMM.TextChanged += new System.EventHandler(this.maskedTBNonRunTimeMM_TextChanged);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.maskedTBNonRunTimeHH, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.maskedTBNonRunTimeMM, 1, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(161, 33);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(100, 30);
            this.tableLayoutPanel1.TabIndex = 27;
            // 
            // OdourControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.groupBoxOdourControl);
            this.Name = "OdourControl";
            this.Size = new System.Drawing.Size(784, 342);
            this.ParentChanged += new System.EventHandler(this.OdourControl_ParentChanged);
            this.groupBoxOdourControl.ResumeLayout(false);
            this.tableLayoutOdourControlPanel.ResumeLayout(false);
            this.tableLayoutOdourControlPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderOdourControl)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.Label labelRunTime;
        private System.Windows.Forms.Label labelNonRunTime;
        private System.Windows.Forms.GroupBox groupBoxOdourControl;
        private System.Windows.Forms.TableLayoutPanel tableLayoutOdourControlPanel;
        private System.Windows.Forms.CheckBox checkBoxOdourControlEnable;
        private System.Windows.Forms.Label labelWetWellProtectionEnable;
        private System.Windows.Forms.MaskedTextBox maskedTBNonRunTimeHH;
        private System.Windows.Forms.MaskedTextBox maskedTBRunTime;
        private System.Windows.Forms.ToolTip toolTipOdourControl;
        private System.Windows.Forms.ErrorProvider errorProviderOdourControl;
        private System.Windows.Forms.MaskedTextBox maskedTBNonRunTimeMM;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    }
}
