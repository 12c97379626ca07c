/*
 * Shows and edits the dry well protection settings kept in SessionData, and displays a measured
 * current value that it polls from the device. The constructor hooks the shared comms worker's
 * completion event, may queue a settings read while the group box is disabled, and fills the
 * fields from session settings. It then starts a timer that keeps queueing current reads. Each
 * edit goes through CheckRange and is written straight back into the session settings, with -1
 * stored when the entry is invalid. The completion handler acts on replies according to their
 * request type. Dispose runs when the control loses its parent, and it stops the timer and unhooks
 * the handler.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Led;

using DeraggerSoftware.Classes;


namespace DeraggerSoftware
{
  //=========================================================
  /// <summary>
  /// This screens provides the details panel for the Dry Well Protection setup
  /// </summary>
  //=========================================================
  public class DryWellProtection : UserControl
  {
    //=========================================================
    /// <summary>
    /// Constructor. 
    /// </summary>
    /// <param name="panel"></param>
    //=========================================================
    public DryWellProtection( Panel panel )
    {
      // Must run first, because every later step reads or writes the designer-created controls.
      InitializeComponent();

      // The delegate is kept in a field so that Dispose can unsubscribe this exact instance once
      // and then clear it.
      completionHandler = new RunWorkerCompletedEventHandler( this.CommsCompletionHandler );
      // The worker is shared by the whole application, so this handler also sees completions of
      // requests that other screens queued.
      SessionData.DeraggerCommsManagerBGW.RunWorkerCompleted += completionHandler;

      // While the device read is pending, the group box is disabled so that edits cannot race the
      // values being loaded. The ReadDryWellProtectionAPPSettings completion, or a failed or
      // cancelled run, re-enables it.
      if( SessionData.IsConnectedToDeragger() && SessionData.AutoReadEnabled )
      {
        this.Cursor = Cursors.WaitCursor;

        groupBoxDryWellProtection.Enabled = false;

        DeraggerCommsRequest request = new ReadDryWellProtectionAPPSettings();
        request.ShowNoConnectionMsgBox = false;

        SessionData.AddCommsRequest( request, false, 1 );
      }

      // Tooltips do not depend on the device read, so they are set at once.
      LoadHelpTexts();

      // Shows the values already held in session settings straight away. If a device read was
      // queued above, its completion reloads the fields again with the device values.
      LoadInitialValues( false );

      // Used only when the handler replaces this screen after the connection state changes.
      _panel = panel;

      // Fills the current field from any register data that is already cached. It is a no-op if
      // nothing has been read yet.
      LoadPolledValues();

      // Captured so that a later RefreshScreenRequest can tell whether the connection was made or
      // lost since this screen was built.
      IsConnectedOnLoad = SessionData.IsConnectedToDeragger();

      // Started last, so polling only begins once the fields and the handler are in place.
      CreateTimer();
    }


    //=========================================================
    /// <summary>
    /// Load.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    //=========================================================
    private void DryWellProtection_Load( object sender, EventArgs e )
    {
    }


    //=========================================================
    /// <summary>
    /// Creates the timer
    /// </summary>
    //=========================================================
    private void CreateTimer()
    {
      try
      {
        timerReadCurrent = new System.Windows.Forms.Timer();
        // A Windows Forms timer ticks on the UI thread. At 100 ms it queues up to ten current
        // reads a second while ReadMeasuredCurrent's conditions hold.
        timerReadCurrent.Interval = 100;
        timerReadCurrent.Tick += new System.EventHandler( this.timerReadCurrent_Tick );
        timerReadCurrent.Enabled = true;
      }
      catch( Exception ex )
      {
      }
    }


    //=========================================================
    /// <summary>
    /// Loads the help texts from the settings into the Control tooltips
    /// </summary>
    //=========================================================
    private void LoadHelpTexts()
    {
      try
      {
        // Each help string comes from the dry well protection settings and is shown as a balloon
        // tip on hover.
        toolTipDWProtection.SetToolTip( maskedTBCurrentSetPoint,  SessionData.DeraggerSetting.ApplicationsSettings.DryWellProtection.SetPointHelp  );
        toolTipDWProtection.SetToolTip( maskedTBCurrentDebounce,  SessionData.DeraggerSetting.ApplicationsSettings.DryWellProtection.DebounceHelp  );
        toolTipDWProtection.SetToolTip( maskedTBInhibitTime,  SessionData.DeraggerSetting.ApplicationsSettings.DryWellProtection.InhibitTimeHelp  );
        toolTipDWProtection.SetToolTip( maskedTBAllowedStops,  SessionData.DeraggerSetting.ApplicationsSettings.DryWellProtection.AllowedStopsHelp  );
        toolTipDWProtection.SetToolTip( checkBoxDryWellProtectionEnable,  SessionData.DeraggerSetting.ApplicationsSettings.DryWellProtection.UserEnableHelp  );
      }
      catch( Exception ex )
      {
      }
    }


    //=========================================================
    /// <summary>
    /// Populate the control items with the initial default or current value
    /// </summary>
    /// <param name="bLoadDefaults"></param>
    //=========================================================
    private void LoadInitialValues( bool bLoadDefaults )
    {
      try
      {
        int   val = 0;
        int   debVal = 0;
        int   inhibitTimeVal = 0;
        int   allowedStopsVal = 0;
        bool  enable = false;

        // true is passed only by the LoadDefaultsRequest completion. Every other caller shows the
        // stored values.
        if( bLoadDefaults )
        {
          val = SessionData.DeraggerSetting.ApplicationsSettings.DryWellProtection.SetPointDefault;
          debVal = SessionData.DeraggerSetting.ApplicationsSettings.DryWellProtection.DebounceDefault;
          inhibitTimeVal = SessionData.DeraggerSetting.ApplicationsSettings.DryWellProtection.InhibitTimeDefault;
          allowedStopsVal = SessionData.DeraggerSetting.ApplicationsSettings.DryWellProtection.AllowedStopsDefault;
          enable = SessionData.DeraggerSetting.ApplicationsSettings.DryWellProtection.UserEnableDefault;
        }
        else
        {
          val = SessionData.DeraggerSetting.ApplicationsSettings.DryWellProtection.CurrentSetPoint;
          debVal = SessionData.DeraggerSetting.ApplicationsSettings.DryWellProtection.Debounce;
          inhibitTimeVal = SessionData.DeraggerSetting.ApplicationsSettings.DryWellProtection.InhibitTime;
          allowedStopsVal = SessionData.DeraggerSetting.ApplicationsSettings.DryWellProtection.AllowedStops;
          enable = SessionData.DeraggerSetting.ApplicationsSettings.DryWellProtection.UserEnable;
        }

        // Setting Checked raises CheckedChanged when the state changes. That handler writes
        // UserEnable back and toggles the same four boxes, so both paths agree.
        if( enable == false )
        {
          maskedTBCurrentSetPoint.Enabled = false;
          maskedTBInhibitTime.Enabled = false;
          maskedTBAllowedStops.Enabled = false;
          maskedTBCurrentDebounce.Enabled = false;

          this.checkBoxDryWellProtectionEnable.Checked = false;
        }
        else
        {
          maskedTBCurrentSetPoint.Enabled = true;
          maskedTBInhibitTime.Enabled = true;
          maskedTBAllowedStops.Enabled = true;
          maskedTBCurrentDebounce.Enabled = true;

          this.checkBoxDryWellProtectionEnable.Checked = true;
        }

        // The setpoint is held as an integer count of tenths. A stored 125 becomes 12.5 and is
        // shown as "12.5". The setpoint TextChanged handler multiplies it by ten on the way back.
        double fVal = (double) ( Convert.ToDouble( val ) / 10.0 );
        maskedTBCurrentSetPoint.Text = string.Format( "{0:0.0}", fVal );

        // Assigning Text raises each box's TextChanged handler when the text changes. So every
        // loaded value is range checked, written back to session settings, and flagged by the
        // error provider if it is outside its range.
        maskedTBInhibitTime.Text    = inhibitTimeVal.ToString();
        maskedTBAllowedStops.Text   = allowedStopsVal.ToString();
        maskedTBCurrentDebounce.Text   = debVal.ToString();
      }
      catch( Exception ex )
      {
      }
    }


    //=========================================================
    /// <summary>
    /// Populate polled values
    /// </summary>
    //=========================================================
    private void LoadPolledValues()
    {
      // With no register data cached, the field keeps its previous text, "0" on a new screen.
      if( SessionData.RegisterReadAllCollection.Count <= 0 )
        return;

      ushort idx = 21;
      // The raw register value is in tenths. A raw 57 is shown as "5.7" in the read-only field.
      ushort rawVal = SessionData.GetRegisterValue( idx );
      double fVal = (double) ( Convert.ToDouble( rawVal ) / 10.0 );
        maskedTBCurrent.Text = string.Format( "{0:0.0}", fVal );
    }


    //=========================================================
    /// <summary>
    /// Handles the change of the enable check box. 
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    //=========================================================
    private void checkBoxDryWellProtectionEnable_CheckedChanged( object sender, EventArgs e )
    {
      // Writes the flag at once, so the session settings follow the box on every change, including
      // changes made by LoadInitialValues.
      SessionData.DeraggerSetting.ApplicationsSettings.DryWellProtection.UserEnable = this.checkBoxDryWellProtectionEnable.Checked;

      if( this.checkBoxDryWellProtectionEnable.Checked )
      {
        maskedTBCurrentSetPoint.Enabled = true;
        maskedTBInhibitTime.Enabled = true;
        maskedTBAllowedStops.Enabled = true;
        maskedTBCurrentDebounce.Enabled = true;
      }
      else
      {
        maskedTBCurrentSetPoint.Enabled = false;
        maskedTBInhibitTime.Enabled = false;
        maskedTBAllowedStops.Enabled = false;
        maskedTBCurrentDebounce.Enabled = false;
      }
    }

    //=========================================================
    /// <summary>
    /// Handles the change in Current setpoint. 
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    //=========================================================
    private void maskedTBCurrentSetPoint_TextChanged( object sender, EventArgs e )
    {
      // Here CheckRange returns a boxed decimal, or -1 when the text is unparsable or out of
      // range. The integer range bounds are compared against the decimal entry as typed.
      decimal maskedTextFeet = (decimal) CheckRange( maskedTBCurrentSetPoint, SessionData.DeraggerSetting.ApplicationsSettings.DryWellProtection.SetPointRangeLo, SessionData.DeraggerSetting.ApplicationsSettings.DryWellProtection.SetPointRangeHi, typeof( decimal ));

      if( maskedTextFeet != -1 )
      {
        // Converts back to tenths, truncating toward zero. An entry of 12.5 gives 125, and 12.55
        // also gives 125.
        int iVal = (int) ( (double) maskedTextFeet * 10.0) ;
        SessionData.DeraggerSetting.ApplicationsSettings.DryWellProtection.CurrentSetPoint = iVal;
      }
      else
      {
        // Marks the setpoint as invalid in session settings, so it holds -1 until a good value is
        // typed.
        SessionData.DeraggerSetting.ApplicationsSettings.DryWellProtection.CurrentSetPoint = -1;
      }
    }



    //=========================================================
    /// <summary>
    /// Handles the change in Debounce value
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    //=========================================================
    private void maskedTBCurrentDebounce_TextChanged( object sender, EventArgs e )
    {
      // The int path of CheckRange stores -1 when the entry fails parsing or range checking.
      SessionData.DeraggerSetting.ApplicationsSettings.DryWellProtection.Debounce = (int) CheckRange( maskedTBCurrentDebounce, SessionData.DeraggerSetting.ApplicationsSettings.DryWellProtection.DebounceRangeLo, SessionData.DeraggerSetting.ApplicationsSettings.DryWellProtection.DebounceRangeHi, typeof( int ));
    }


    //=========================================================
    /// <summary>
    /// Handles the change in Inhibit timer value
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    //=========================================================
    private void maskedTBInhibitTime_TextChanged( object sender, EventArgs e )
    {
      // Same pattern as debounce: the value passes the range check or is stored as -1.
      SessionData.DeraggerSetting.ApplicationsSettings.DryWellProtection.InhibitTime = (int) CheckRange( maskedTBInhibitTime, SessionData.DeraggerSetting.ApplicationsSettings.DryWellProtection.InhibitTimeRangeLo, SessionData.DeraggerSetting.ApplicationsSettings.DryWellProtection.InhibitTimeRangeHi, typeof( int ));
    }


    //=========================================================
    /// <summary>
    /// Handles the change in Allowed Stops value
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    //=========================================================
    private void maskedTBAllowedStops_TextChanged( object sender, EventArgs e )
    {
      // Same pattern as debounce, using the allowed stops range.
      SessionData.DeraggerSetting.ApplicationsSettings.DryWellProtection.AllowedStops = (int) CheckRange( maskedTBAllowedStops, SessionData.DeraggerSetting.ApplicationsSettings.DryWellProtection.AllowedStopsRangeLo, SessionData.DeraggerSetting.ApplicationsSettings.DryWellProtection.AllowedStopsRangeHi, typeof( int ));
    }


    //=========================================================
    /// <summary>
    /// Checks the entered value of the MasketTextBox and confirms it is in range - decimal or integer
    /// </summary>
    /// <param name="mtb"></param>
    /// <param name="loRange"></param>
    /// <param name="hiRange"></param>
    /// <param name="type"></param>
    /// <returns></returns>
    //=========================================================
    private object CheckRange( MaskedTextBox mtb, int loRange, int hiRange, Type type )
    {
      // The default must be boxed as the requested type, because callers unbox with an exact cast.
      // A boxed int unboxed as decimal would throw InvalidCastException.
      object val = -1;
      if( type == typeof( decimal ))
        val = (decimal) -1;
      else
        val = (int) -1;
      try
      {
        object iVal = 0;
        if( type == typeof( decimal ))
        {
          // Parses with the current culture. Empty or partial text such as "" or "-" throws
          // FormatException, which the catch handles.
          iVal = Decimal.Parse( mtb.Text );
          // Both bounds are inclusive. With a range of 0..100, "100" is accepted and "100.5" is
          // rejected.
          if((decimal) iVal < loRange || (decimal) iVal > hiRange )
            throw new Exception( "Value out of range" );	// generate a new exception
          else
            val = (decimal) iVal;
        }
        else
        {
          // A decimal entry such as "12.5" fails Int32.Parse with FormatException, so the box is
          // cleared.
          iVal = Int32.Parse( mtb.Text );
          if((int) iVal < loRange || (int) iVal > hiRange )
            throw new Exception( "Value out of range" );	// generate a new exception
          else
            val = (int) iVal;
        }

        // if not exception, then value is in range. So clear error provider
        errorProviderDWProtection.SetError( mtb, "" );
      }
      catch( Exception exception )
      {
        // but if it is a FormatException, then user just has not yet finished typing the number
        // So ignore provided instead we have blanked out the text box
        //	if not a FormatException because it has been deliberately thrown by our code
        // to imdcate value out of range..........leave the string as it is but show ErrorProvider
        if( exception is  FormatException )
        {
          // Clearing raises TextChanged again, which re-enters CheckRange with empty text and
          // lands here once more. The text is already empty the second time, so no further event
          // fires.
          mtb.Text = String.Empty;
        }

        // Shown for both parse failures and range failures. The caller still receives the -1
        // default.
        string error = "Value must be in range " + loRange.ToString() + ".." + hiRange.ToString();
        errorProviderDWProtection.SetError( mtb, error );
      }
      // val is either the in-range parsed value or the -1 set at the top.
      return val;
    }


    //=========================================================
    /// <summary>
    /// Calls the Dispose - mainly required when the Applications screen is destroyed as we need to ensure its owned controls
    /// get destroyed too
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    //=========================================================
    private void DryWellProtection_ParentChanged( object sender, EventArgs e )
    {
      // Removing this control from its container, for example by the panel Clear in the refresh
      // branch, sets Parent to null. That is what releases the timer and the comms handler.
      if( Parent == null )
        Dispose();
    }


    //=========================================================
    /// <summary>
    /// Custom Dispose () code to stop the poll timer and unhook the comms completion handler
    /// </summary>
    /// <param name="disposing"></param>
    //=========================================================
    protected override void Dispose( bool disposing )
    {
      // components owns the tooltip and error provider created in InitializeComponent.
      if( disposing && components != null )
      {
        components.Dispose();
      }

      if( timerReadCurrent != null )
      {
        // Stopped and nulled so that a second Dispose call skips this block.
        timerReadCurrent.Stop();
        timerReadCurrent.Dispose();
        timerReadCurrent = null;
      }

      if( completionHandler != null )
      {
        // Without this, the shared worker would keep calling CommsCompletionHandler on this
        // control after it is gone.
        SessionData.DeraggerCommsManagerBGW.RunWorkerCompleted -= completionHandler;
        completionHandler = null;
      }

      base.Dispose( disposing );
    }


    //=========================================================
    /// <summary>
    /// Comms completion handler
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    //=========================================================
    private void CommsCompletionHandler( object sender, RunWorkerCompletedEventArgs e )
    {
      try
      {
        // This handler receives completions for every request on the shared comms worker, not only
        // this screen's, so the request type decides what to do. A cancelled or failed run only
        // restores the cursor and the group box.
        if( !e.Cancelled && e.Error == null && e.Result is DeraggerCommsRequest )
        {
          //  We finished OK, whats the comms request that is being complete????
          //  Ensure its the on we issued
          DeraggerCommsRequest request = (DeraggerCommsRequest) e.Result;

          // Replies to the settings read queued by the constructor.
          if( request is ReadDryWellProtectionAPPSettings )
          {
            // The device data must be copied into session settings before LoadInitialValues reads
            // them, or the fields would show the old values.
            SessionData.DeraggerSetting.ApplicationsSettings.DryWellProtection.LoadSessionDataFromDeragger();
            LoadInitialValues( false );

            this.Cursor = Cursors.Default;
            groupBoxDryWellProtection.Enabled = true;
          }
          else if( request is DryWellProtectionAppWriteRequest )
          {
            // A write reply only restores the cursor. The group box enabled state is left as it
            // is.
            this.Cursor = Cursors.Default;
          }
          else if( request is ReadMeasuredAndMotorRatedCurrent )
          {
            // Reply to the timer's poll. It refreshes the read-only current field from the newly
            // cached registers.
            LoadPolledValues();
          }
          else if( request is RefreshScreenRequest )
          {
            if( this.IsConnectedOnLoad != SessionData.IsConnectedToDeragger() )
            {
              //  We have toggled from connected to not connected, or vice versa
              //  So we reload the complete screen, so the visibility of the widgets gets updated
              _panel.Controls.Clear();
              // The Applications screen is rebuilt on the same panel and registered as the current
              // control, so the new connection state decides which widgets are shown.
              Applications pView = new Applications( _panel );
              SessionData.CurrentControl = pView;
              _panel.Controls.Add( pView );
            }
            else
            {
              //  Connection state unchanged, so just reload the settings on this screen
              LoadInitialValues( false );
            }
          }
          else if( request is LoadDefaultsRequest )
          {
            // Shows the default values. The TextChanged and CheckedChanged handlers then write
            // them into the session settings.
            LoadInitialValues( true );
          }
        }
        else
        {
          this.Cursor = Cursors.Default;
          groupBoxDryWellProtection.Enabled = true;
        }
      }
      catch( Exception ex )
      {
      }
    }


    //=========================================================
    /// <summary>
    /// Handles the timer event and calls the poll function
    /// </summary>
    //=========================================================
    private void timerReadCurrent_Tick( object sender, EventArgs e )
    {
      // Runs on every tick, and ReadMeasuredCurrent decides whether a request is actually queued.
      ReadMeasuredCurrent();
    }


    //=========================================================
    /// <summary>
    /// Requests a read of the measured current while this screen
    /// is shown and the device is connected
    /// </summary>
    //=========================================================
    private void ReadMeasuredCurrent()
    {
      // The check is by type, not by instance. The timer keeps ticking, but nothing is queued
      // unless a DryWellProtection is the current control and the device is connected.
      if( SessionData.CurrentControl.GetType() == typeof( DryWellProtection ) &&
          SessionData.IsConnectedToDeragger() )
      {
        DeraggerCommsRequest request = new ReadMeasuredAndMotorRatedCurrent();
        SessionData.AddCommsRequest( request, false, 2 );
      }
    }


    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.labelInhibitTime = new System.Windows.Forms.Label();
      this.labelAllowedStops = new System.Windows.Forms.Label();
      this.labelCurrentSetPoint = new System.Windows.Forms.Label();
      this.groupBoxDryWellProtection = new System.Windows.Forms.GroupBox();
      this.tableLayoutAntiRaggingPanel01 = new System.Windows.Forms.TableLayoutPanel();
      this.maskedTBAllowedStops = new System.Windows.Forms.MaskedTextBox();
      this.maskedTBCurrent = new System.Windows.Forms.MaskedTextBox();
      this.maskedTBInhibitTime = new System.Windows.Forms.MaskedTextBox();
      this.labelDebounce = new System.Windows.Forms.Label();
      this.maskedTBCurrentDebounce = new System.Windows.Forms.MaskedTextBox();
      this.maskedTBCurrentSetPoint = new System.Windows.Forms.MaskedTextBox();
      this.checkBoxDryWellProtectionEnable = new System.Windows.Forms.CheckBox();
      this.labelWetWellProtectionEnable = new System.Windows.Forms.Label();
      this.label1 = new System.Windows.Forms.Label();
      this.toolTipDWProtection = new System.Windows.Forms.ToolTip( this.components );
      this.errorProviderDWProtection = new System.Windows.Forms.ErrorProvider( this.components );
      this.groupBoxDryWellProtection.SuspendLayout();
      this.tableLayoutAntiRaggingPanel01.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.errorProviderDWProtection)).BeginInit();
      this.SuspendLayout();
      // 
      // labelInhibitTime
      // 
      this.labelInhibitTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.labelInhibitTime.AutoSize = true;
      this.labelInhibitTime.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
      this.labelInhibitTime.Location = new System.Drawing.Point( 3, 97 );
      this.labelInhibitTime.Name = "labelInhibitTime";
      this.labelInhibitTime.Size = new System.Drawing.Size( 76, 16 );
      this.labelInhibitTime.TabIndex = 0;
      this.labelInhibitTime.Text = "Inhibit Time";
      // 
      // labelAllowedStops
      // 
      this.labelAllowedStops.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.labelAllowedStops.AutoSize = true;
      this.labelAllowedStops.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
      this.labelAllowedStops.Location = new System.Drawing.Point( 3, 127 );
      this.labelAllowedStops.Name = "labelAllowedStops";
      this.labelAllowedStops.Size = new System.Drawing.Size( 94, 16 );
      this.labelAllowedStops.TabIndex = 0;
      this.labelAllowedStops.Text = "Allowed Stops";
      // 
      // labelCurrentSetPoint
      // 
      this.labelCurrentSetPoint.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.labelCurrentSetPoint.AutoSize = true;
      this.labelCurrentSetPoint.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
      this.labelCurrentSetPoint.Location = new System.Drawing.Point( 3, 37 );
      this.labelCurrentSetPoint.Name = "labelCurrentSetPoint";
      this.labelCurrentSetPoint.Size = new System.Drawing.Size( 106, 16 );
      this.labelCurrentSetPoint.TabIndex = 0;
      this.labelCurrentSetPoint.Text = "Current Set Point";
      // 
      // groupBoxDryWellProtection
      // 
      this.groupBoxDryWellProtection.BackColor = System.Drawing.SystemColors.Control;
      this.groupBoxDryWellProtection.Controls.Add( this.tableLayoutAntiRaggingPanel01 );
      this.groupBoxDryWellProtection.Font = new System.Drawing.Font( "Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
      this.groupBoxDryWellProtection.Location = new System.Drawing.Point( 242, 30 );
      this.groupBoxDryWellProtection.Name = "groupBoxDryWellProtection";
      this.groupBoxDryWellProtection.Size = new System.Drawing.Size( 300, 249 );
      this.groupBoxDryWellProtection.TabIndex = 0;
      this.groupBoxDryWellProtection.TabStop = false;
      this.groupBoxDryWellProtection.Text = "Dry Well Protection";
      // 
      // tableLayoutAntiRaggingPanel01
      // 
      this.tableLayoutAntiRaggingPanel01.BackColor = System.Drawing.SystemColors.Control;
      this.tableLayoutAntiRaggingPanel01.ColumnCount = 2;
      this.tableLayoutAntiRaggingPanel01.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 50.34965F ) );
      this.tableLayoutAntiRaggingPanel01.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 49.65035F ) );
      this.tableLayoutAntiRaggingPanel01.Controls.Add( this.maskedTBAllowedStops, 1, 4 );
      this.tableLayoutAntiRaggingPanel01.Controls.Add( this.maskedTBCurrent, 1, 6 );
      this.tableLayoutAntiRaggingPanel01.Controls.Add( this.maskedTBInhibitTime, 1, 3 );
      this.tableLayoutAntiRaggingPanel01.Controls.Add( this.labelDebounce, 0, 2 );
      this.tableLayoutAntiRaggingPanel01.Controls.Add( this.maskedTBCurrentDebounce, 1, 2 );
      this.tableLayoutAntiRaggingPanel01.Controls.Add( this.maskedTBCurrentSetPoint, 1, 1 );
      this.tableLayoutAntiRaggingPanel01.Controls.Add( this.checkBoxDryWellProtectionEnable, 1, 0 );
      this.tableLayoutAntiRaggingPanel01.Controls.Add( this.labelWetWellProtectionEnable, 0, 0 );
      this.tableLayoutAntiRaggingPanel01.Controls.Add( this.label1, 0, 6 );
      this.tableLayoutAntiRaggingPanel01.Controls.Add( this.labelAllowedStops, 0, 4 );
      this.tableLayoutAntiRaggingPanel01.Controls.Add( this.labelInhibitTime, 0, 3 );
      this.tableLayoutAntiRaggingPanel01.Controls.Add( this.labelCurrentSetPoint, 0, 1 );
      this.tableLayoutAntiRaggingPanel01.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
      this.tableLayoutAntiRaggingPanel01.Location = new System.Drawing.Point( 6, 25 );
      this.tableLayoutAntiRaggingPanel01.Name = "tableLayoutAntiRaggingPanel01";
      this.tableLayoutAntiRaggingPanel01.RowCount = 7;
      this.tableLayoutAntiRaggingPanel01.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 30F ) );
      this.tableLayoutAntiRaggingPanel01.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 30F ) );
      this.tableLayoutAntiRaggingPanel01.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 30F ) );
      this.tableLayoutAntiRaggingPanel01.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 30F ) );
      this.tableLayoutAntiRaggingPanel01.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 30F ) );
      this.tableLayoutAntiRaggingPanel01.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 30F ) );
      this.tableLayoutAntiRaggingPanel01.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 30F ) );
      this.tableLayoutAntiRaggingPanel01.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
      this.tableLayoutAntiRaggingPanel01.Size = new System.Drawing.Size( 286, 213 );
      this.tableLayoutAntiRaggingPanel01.TabIndex = 0;
      // 
      // maskedTBAllowedStops
      // 
      this.maskedTBAllowedStops.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.maskedTBAllowedStops.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
      this.maskedTBAllowedStops.Location = new System.Drawing.Point( 147, 124 );
      this.maskedTBAllowedStops.Name = "maskedTBAllowedStops";
      this.maskedTBAllowedStops.Size = new System.Drawing.Size( 121, 22 );
      this.maskedTBAllowedStops.TabIndex = 5;
      this.maskedTBAllowedStops.Text = "0";
      this.maskedTBAllowedStops.TextChanged += new System.EventHandler( this.maskedTBAllowedStops_TextChanged );
      // 
      // maskedTBCurrent
      // 
      this.maskedTBCurrent.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.maskedTBCurrent.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
      this.maskedTBCurrent.Location = new System.Drawing.Point( 147, 185 );
      this.maskedTBCurrent.Name = "maskedTBCurrent";
      this.maskedTBCurrent.ReadOnly = true;
      this.maskedTBCurrent.Size = new System.Drawing.Size( 121, 22 );
      this.maskedTBCurrent.TabIndex = 0;
      this.maskedTBCurrent.TabStop = false;
      this.maskedTBCurrent.Text = "0";
      // 
      // maskedTBInhibitTime
      // 
      this.maskedTBInhibitTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.maskedTBInhibitTime.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
      this.maskedTBInhibitTime.Location = new System.Drawing.Point( 147, 94 );
      this.maskedTBInhibitTime.Name = "maskedTBInhibitTime";
      this.maskedTBInhibitTime.Size = new System.Drawing.Size( 121, 22 );
      this.maskedTBInhibitTime.TabIndex = 4;
      this.maskedTBInhibitTime.Text = "0";
      this.maskedTBInhibitTime.TextChanged += new System.EventHandler( this.maskedTBInhibitTime_TextChanged );
      // 
      // labelDebounce
      // 
      this.labelDebounce.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.labelDebounce.AutoSize = true;
      this.labelDebounce.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
      this.labelDebounce.Location = new System.Drawing.Point( 3, 67 );
      this.labelDebounce.Name = "labelDebounce";
      this.labelDebounce.Size = new System.Drawing.Size( 89, 16 );
      this.labelDebounce.TabIndex = 0;
      this.labelDebounce.Text = "Debounce (s)";
      // 
      // maskedTBCurrentDebounce
      // 
      this.maskedTBCurrentDebounce.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.maskedTBCurrentDebounce.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
      this.maskedTBCurrentDebounce.Location = new System.Drawing.Point( 147, 64 );
      this.maskedTBCurrentDebounce.Name = "maskedTBCurrentDebounce";
      this.maskedTBCurrentDebounce.Size = new System.Drawing.Size( 121, 22 );
      this.maskedTBCurrentDebounce.TabIndex = 3;
      this.maskedTBCurrentDebounce.Text = "0";
      this.maskedTBCurrentDebounce.TextChanged += new System.EventHandler( this.maskedTBCurrentDebounce_TextChanged );
      // 
      // maskedTBCurrentSetPoint
      // 
      this.maskedTBCurrentSetPoint.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.maskedTBCurrentSetPoint.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
      this.maskedTBCurrentSetPoint.Location = new System.Drawing.Point( 147, 34 );
      this.maskedTBCurrentSetPoint.Name = "maskedTBCurrentSetPoint";
      this.maskedTBCurrentSetPoint.Size = new System.Drawing.Size( 121, 22 );
      this.maskedTBCurrentSetPoint.TabIndex = 2;
      this.maskedTBCurrentSetPoint.Text = "0";
      this.maskedTBCurrentSetPoint.TextChanged += new System.EventHandler( this.maskedTBCurrentSetPoint_TextChanged );
      // 
      // checkBoxDryWellProtectionEnable
      // 
      this.checkBoxDryWellProtectionEnable.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.checkBoxDryWellProtectionEnable.AutoSize = true;
      this.checkBoxDryWellProtectionEnable.Location = new System.Drawing.Point( 147, 8 );
      this.checkBoxDryWellProtectionEnable.Name = "checkBoxDryWellProtectionEnable";
      this.checkBoxDryWellProtectionEnable.Size = new System.Drawing.Size( 15, 14 );
      this.checkBoxDryWellProtectionEnable.TabIndex = 1;
      this.checkBoxDryWellProtectionEnable.UseVisualStyleBackColor = true;
      this.checkBoxDryWellProtectionEnable.CheckedChanged += new System.EventHandler( this.checkBoxDryWellProtectionEnable_CheckedChanged );
      // 
      // labelWetWellProtectionEnable
      // 
      this.labelWetWellProtectionEnable.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.labelWetWellProtectionEnable.AutoSize = true;
      this.labelWetWellProtectionEnable.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
      this.labelWetWellProtectionEnable.Location = new System.Drawing.Point( 3, 7 );
      this.labelWetWellProtectionEnable.Name = "labelWetWellProtectionEnable";
      this.labelWetWellProtectionEnable.Size = new System.Drawing.Size( 59, 16 );
      this.labelWetWellProtectionEnable.TabIndex = 0;
      this.labelWetWellProtectionEnable.Text = "Enabled";
      // 
      // label1
      // 
      this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.label1.AutoSize = true;
      this.label1.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
      this.label1.Location = new System.Drawing.Point( 3, 188 );
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size( 134, 16 );
      this.label1.TabIndex = 0;
      this.label1.Text = "Measured Current (A)";
      // 
      // toolTipDWProtection
      // 
      this.toolTipDWProtection.AutoPopDelay = 8000;
      this.toolTipDWProtection.InitialDelay = 250;
      this.toolTipDWProtection.IsBalloon = true;
      this.toolTipDWProtection.ReshowDelay = 100;
      // 
      // errorProviderDWProtection
      // 
      this.errorProviderDWProtection.ContainerControl = this;
      // 
      // DryWellProtection
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.Transparent;
      this.Controls.Add( this.groupBoxDryWellProtection );
      this.Name = "DryWellProtection";
      this.Size = new System.Drawing.Size( 784, 342 );
      this.Load += new System.EventHandler( this.DryWellProtection_Load );
      this.ParentChanged += new System.EventHandler( this.DryWellProtection_ParentChanged );
      this.groupBoxDryWellProtection.ResumeLayout( false );
      this.tableLayoutAntiRaggingPanel01.ResumeLayout( false );
      this.tableLayoutAntiRaggingPanel01.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.errorProviderDWProtection)).EndInit();
      this.ResumeLayout( false );

    }
    #endregion
    /// <summary>
    /// The host panel, which is cleared and refilled when the connection state changes.
    /// </summary>
    private Panel _panel;
    /// <summary>
    /// Non-null while subscribed to the shared worker. Dispose unsubscribes it and sets it to null.
    /// </summary>
    private RunWorkerCompletedEventHandler completionHandler;
    /// <summary>
    /// The 100 ms poll timer. It is set to null once Dispose has stopped it.
    /// </summary>
    private Timer timerReadCurrent;
    private IContainer components;
    private Label labelInhibitTime;
    private Label labelAllowedStops;
    private Label labelCurrentSetPoint;
    private GroupBox groupBoxDryWellProtection;
    private Label label1;
    private TableLayoutPanel tableLayoutAntiRaggingPanel01;
    private Label labelWetWellProtectionEnable;
    private CheckBox checkBoxDryWellProtectionEnable;
    private Label labelDebounce;
    private MaskedTextBox maskedTBCurrent;
    private ToolTip toolTipDWProtection;
    private ErrorProvider errorProviderDWProtection;
    private MaskedTextBox maskedTBAllowedStops;
    private MaskedTextBox maskedTBInhibitTime;
    private MaskedTextBox maskedTBCurrentDebounce;
    private MaskedTextBox maskedTBCurrentSetPoint;
    /// <summary>
    /// The connection state at construction, compared in the RefreshScreenRequest branch.
    /// </summary>
    private bool IsConnectedOnLoad { get; set; }
  }
}
