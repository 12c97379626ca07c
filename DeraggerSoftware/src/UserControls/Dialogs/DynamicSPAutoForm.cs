/*
 * Plots sampled (X, Y) readings as points on a chart and lets the user cover the X axis with up to
 * MAX_SLOTS resizable rectangles, each bound through its Tag to a DynamicSPRange that holds the
 * slot's X range, observed Y range and high and low setpoints. Load attaches handlers to the
 * shared SessionData.DeraggerCommsManagerBGW: progress reports add points and rescale the axes,
 * and completion of a DynamicSPDataRead collapses duplicate X values and fills gaps. Adding a slot
 * computes its X range, finds its Y extremes, derives setpoints from the percentage boxes and
 * draws the rectangle. Dragging, selecting, deleting and the Set buttons then keep the rectangle
 * geometry, the DynamicSPRange values, DynamicSP.SetPointCollection and the text boxes in step.
 * InitChart must run before any of this, because every handler uses myChart, myChartArea and
 * myDataSeries.
 */
using DeraggerSoftware.Classes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace DeraggerSoftware.UserControls.Dialogs
{
    public partial class DynamicSPAutoForm : Form
    {
        /// <summary>
        /// Slot cap checked in buttonAddRange_Click against the SetPointCollection count; it also
        /// divides the X axis span to give each new slot's default width.
        /// </summary>
        private static int MAX_SLOTS = 19;
        /// <summary>
        /// Headroom percentage added above the highest value by both AutoCalc_Y_AxisMax and
        /// AutoCalc_X_AxisMax, despite the Y in its name.
        /// </summary>
        private static double Y_AXIS_MAX_PERCENT = 10;
        /// <summary>
        /// Default percentage shown in both percent boxes on load and used when a percent box does
        /// not parse.
        /// </summary>
        private static double SP_PERCENTAGE = 20;

        /// <summary>
        /// Counter behind the "Setpoint N" annotation names; it starts at 0 in Load, so the first
        /// slot is 1, and it only ever increments, so a deleted slot's number is not handed out
        /// again.
        /// </summary>
        private int CurrentSlot { get; set; }
        /// <summary>
        /// Setpoint definition passed in by the caller; its SetPointCollection is edited in place
        /// as slots are added and deleted, and its IndexType selects the X scaling and axis title.
        /// </summary>
        private DynamicSP DynamicSP { get; set; }
        private Series myDataSeries;
        private Chart myChart;
        private ChartArea myChartArea;
        private BackgroundWorker MyGraphBGW;
        /// <summary>
        /// Handler instances kept in fields so the exact delegates attached to the shared comms
        /// worker in Load are held by the form.
        /// </summary>
        private RunWorkerCompletedEventHandler CompletionHandler;
        private ProgressChangedEventHandler ProgressChangedHandler;
        /// <summary>
        /// The slot rectangle that delete and the Set buttons act on; every path that changes it
        /// first clears IsSelected on the old one so only one rectangle shows as selected, and it
        /// is null when no slot is chosen.
        /// </summary>
        private Annotation SelectedSPAnnotation { get; set; }

        /// <summary>
        /// The sampling request queued by Start Sample; Stop Sample sets its StopSample flag, and
        /// it stays null until the first start.
        /// </summary>
        DynamicSPDataRead CollectDataRequest { get; set; }

        public DynamicSPAutoForm(DynamicSP _dynamicSP)
        {
            InitializeComponent();
            // The DynamicSP is stored after InitializeComponent, so nothing run during designer
            // setup can use it.
            DynamicSP = _dynamicSP;
        }

        private void DynamicSPAutoForm_Load(object sender, EventArgs e)
        {
            // The chart is built before the worker handlers are attached, because the progress
            // handler writes points straight into myDataSeries.
            InitChart();

            CompletionHandler = new RunWorkerCompletedEventHandler(CommsCompletionHandler);
            // The comms worker is shared, so these handlers see completions and progress from
            // every request; each handler filters by the type of Result or UserState.
            SessionData.DeraggerCommsManagerBGW.RunWorkerCompleted += CompletionHandler;

            ProgressChangedHandler = new ProgressChangedEventHandler(DataGatheringHandler);
            SessionData.DeraggerCommsManagerBGW.ProgressChanged += ProgressChangedHandler;

            CurrentSlot = 0;
            // Both percent boxes start at SP_PERCENTAGE, which CalculateHiSP and CalculateLoSP
            // read when a new slot is added.
            maskedTextBoxLoPercent.Text = SP_PERCENTAGE.ToString();
            maskedTextBoxHiPercent.Text = SP_PERCENTAGE.ToString();
        }

        /// <summary>
        /// Builds the chart in code and docks it into panelChartContainer, then wires the
        /// annotation events that drive slot editing; any exception is swallowed, which would leave
        /// later chart calls failing inside their own catch blocks.
        /// </summary>
        private void InitChart()
        {
            try
            {
                myChart = new Chart();

                //Create a chart area
                myChartArea = new ChartArea();

                //Create a data series 
                myDataSeries = new Series();

                //Setting properties of the chart area
                myChartArea.AxisX.LabelStyle.Enabled = (true);
                myChartArea.Name = ("myChartArea");

                string axisTitle = string.Empty;
                // The X axis title follows IndexType; a type not listed here leaves the title
                // empty.
                if (DynamicSP.IndexType == SessionData.DynamicSetpointType.Ana01 || DynamicSP.IndexType == SessionData.DynamicSetpointType.Ana02)
                {
                    axisTitle = "Analogue Input percentage of full scale";
                }
                else if (DynamicSP.IndexType == SessionData.DynamicSetpointType.Frequency)
                {
                    axisTitle = "Frequency (Hz)";
                }
                else if (DynamicSP.IndexType == SessionData.DynamicSetpointType.Voltage)
                {
                    axisTitle = "Voltage (Volts)";
                }
                myChartArea.AxisX.Title = axisTitle;

                myChartArea.AxisX.IntervalOffset = 0;
                myChartArea.AxisX.IsMarginVisible = true;
                // With FixedCount auto mode the axis works from a fixed number of intervals rather
                // than the Interval of 10 set above.
                myChartArea.AxisX.Interval = 10;
                myChartArea.AxisX.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.FixedCount;
                myChartArea.AxisX.MajorGrid.LineColor = System.Drawing.Color.LightGray;
                myChartArea.AxisX.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
                myChartArea.AxisX.MinorTickMark.Enabled = false;
                myChartArea.AxisX.LabelStyle.Enabled = true;
                myChartArea.AxisX.LabelStyle.IsStaggered = false;
                myChartArea.AxisX.MinorGrid.LineColor = System.Drawing.Color.Red;

                myChartArea.AxisY.Interval = 1;
                myChartArea.AxisY.MajorGrid.LineColor = System.Drawing.Color.LightGray;
                myChartArea.AxisY.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
                myChartArea.AxisY.Title = "Amps";

                //Setting properties of the data series 
                myDataSeries.ChartArea = ("myChartArea");
                myDataSeries.Name = ("myDataSeries");
                // FastPoint draws markers only, so no lines join the samples whichever order they
                // are added in.
                myDataSeries.ChartType = (SeriesChartType.FastPoint);
                myDataSeries.XValueType = (ChartValueType.Single);
                myDataSeries.MarkerSize = (4);
                myDataSeries.MarkerStyle = (MarkerStyle.Cross);
                myDataSeries.Color = (System.Drawing.Color.Red);

                //Adding chart area and series to the chart
                myChart.ChartAreas.Add(myChartArea);
                myChart.Name = ("myChart");
                myChart.Series.Add(myDataSeries);
                myChart.Text = "chart1";
                myChart.ForeColor = System.Drawing.Color.Red;
                // The chart takes the panel's background colour so it blends with the area around
                // it.
                myChart.BackColor = panelChartContainer.BackColor;
                // ADD CHART TO MY FORM USING THE PARENT PROPERTY
                // AND THE DOCK STYLE
                myChart.Parent = (Control)panelChartContainer;
                myChart.Dock = (DockStyle.Fill);


                // Changing constrains the drag while it happens, Changed stores the final geometry
                // into the slot, and SelectionChanged records which slot is selected.
                myChart.AnnotationPositionChanged += myChart_AnnotationPositionChanged;
                myChart.AnnotationPositionChanging += myChart_AnnotationPositionChanging;

                myChart.AnnotationSelectionChanged += myChart_AnnotationSelectionChanged;

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Recomputes slot.yMin and slot.yMax from all points whose X lies in the inclusive range
        /// xMin..xMax and returns true only if at least one point matched. Example: points (10,
        /// 2.0), (11, 3.5), (12, 1.2) with xMin 10 and xMax 11 give yMin 2.0 and yMax 3.5. With no
        /// match the sentinels stay, yMin double.MaxValue and yMax double.MinValue, and the series
        /// is left sorted by X as a side effect.
        /// </summary>
        private bool FindMaxYAndMinYForSlot(DynamicSPRange slot)
        {
            bool ret = false;
            try
            {
                slot.yMin = double.MaxValue;
                slot.yMax = double.MinValue;

                myDataSeries.Sort(PointSortOrder.Ascending, "X");

                foreach (DataPoint point in myDataSeries.Points)
                {
                    double dataPointY = point.YValues[0];

                    if (point.XValue >= slot.xMin && point.XValue <= slot.xMax)
                    {
                        if (dataPointY < slot.yMin) { slot.yMin = dataPointY; }
                        if (dataPointY > slot.yMax) { slot.yMax = dataPointY; }
                        ret = true;
                    }
                }


            }
            catch (Exception)
            {
            }
            return ret;
        }

        /// <summary>
        /// Runs repeatedly while a rectangle is dragged and edits the proposed geometry in e before
        /// the chart applies it. Positions are chart-relative, and a smaller Y position is higher
        /// on screen, so the top edge maps to the high setpoint and the bottom edge to the low one.
        /// Only annotations whose name contains "Setpoint" are constrained.
        /// </summary>
        private void myChart_AnnotationPositionChanging(object sender, AnnotationPositionChangingEventArgs e)
        {
            try
            {
                // CONSTRAIN VERTICAL RESIZE FOR NON CRITERIA SETPOINTS.
                if (false == e.Annotation.Name.Contains("Setpoint")) { return; }

                // Dragging a rectangle also makes it the selected slot.
                if (null != SelectedSPAnnotation)
                {
                    SelectedSPAnnotation.IsSelected = false;
                }
                SelectedSPAnnotation = e.Annotation;
                SelectedSPAnnotation.IsSelected = true;

                // Only the last slot in SetPointCollection may change width; an empty collection
                // throws here and the catch block reverts the whole change.
                Annotation LastAnnotation = DynamicSP.SetPointCollection[DynamicSP.SetPointCollection.Count - 1].SPAnnotation;

                // A height under 0.1 relative units would collapse the rectangle, so the whole
                // proposal is replaced with the current geometry.
                if (e.NewSizeHeight < 0.1)
                {
                    e.NewSizeHeight = SelectedSPAnnotation.Height;
                    e.NewLocationX = SelectedSPAnnotation.X;
                    e.NewLocationY = SelectedSPAnnotation.Y;
                    e.NewSizeWidth = SelectedSPAnnotation.Width;
                }

                // The last slot keeps its left edge and may only stretch its right edge, and only
                // up to the X axis maximum.
                if (SelectedSPAnnotation == LastAnnotation)
                {
                    if (e.NewLocationX != SelectedSPAnnotation.X) { e.NewLocationX = SelectedSPAnnotation.X; }
                    if (e.NewSizeWidth < 0) { e.NewSizeWidth = SelectedSPAnnotation.Width; }
                    // The proposed right edge is turned into an axis value so it can be compared
                    // with AxisX.Maximum and pulled back to that maximum's position if it goes
                    // past.
                    double xMax = myChartArea.AxisX.PositionToValue(SelectedSPAnnotation.X + e.NewSizeWidth);
                    if (xMax > myChartArea.AxisX.Maximum)
                    {
                        double correctedX = myChartArea.AxisX.ValueToPosition(myChartArea.AxisX.Maximum);
                        e.NewSizeWidth = correctedX - SelectedSPAnnotation.X;
                    }
                }
                else
                {
                    // Any other slot is locked horizontally, so its X range stays joined to its
                    // neighbours; only its top and bottom edges move.
                    if (e.NewSizeWidth != SelectedSPAnnotation.Width || e.NewLocationX != SelectedSPAnnotation.X)
                    {
                        e.NewLocationX = SelectedSPAnnotation.X;
                        e.NewSizeWidth = SelectedSPAnnotation.Width;
                    }
                }

                // DETERMINE EFFETIVE HiSP and LoSP
                double touchPoint01 = myChart.ChartAreas[0].AxisY.PositionToValue(e.NewLocationY);
                // touchPoint02 is the value at the bottom edge, which becomes the low setpoint.
                double touchPoint02 = myChart.ChartAreas[0].AxisY.PositionToValue(e.NewLocationY + e.NewSizeHeight);
                // CANT HAVE NEGATIVE VALUES
                if (touchPoint02 <= 0)
                {
                    e.NewSizeHeight = SelectedSPAnnotation.Height;
                    e.NewLocationX = SelectedSPAnnotation.X;
                    e.NewLocationY = SelectedSPAnnotation.Y;
                    e.NewSizeWidth = SelectedSPAnnotation.Width;
                }
                else
                {
                    // Formatted to one decimal place for the live display; the slot values
                    // themselves are written only when the drag finishes.
                    string SP01 = string.Format("{0:0.0}", touchPoint01);
                    string SP02 = string.Format("{0:0.0}", touchPoint02);
                    maskedTextBoxHiSP.Text = SP01;
                    maskedTextBoxLoSP.Text = SP02;
                    
                    maskedTextBoxHiSP.Text = string.Format("{0:0.0}", touchPoint01);
                    maskedTextBoxLoSP.Text = string.Format("{0:0.0}", touchPoint02);
                }
            }
            catch (Exception)
            {
                // On any exception the proposal is reverted so the rectangle keeps its last good
                // geometry.
                e.NewSizeHeight = SelectedSPAnnotation.Height;
                e.NewLocationX = SelectedSPAnnotation.X;
                e.NewLocationY = SelectedSPAnnotation.Y;
                e.NewSizeWidth = SelectedSPAnnotation.Width;
            }
        }

        /// <summary>
        /// Fires once the drag ends; the sender is the moved annotation. Its X range is read from
        /// the final edges before the Y extremes are recomputed, because FindMaxYAndMinYForSlot
        /// filters points by that range.
        /// </summary>
        private void myChart_AnnotationPositionChanged(object sender, EventArgs e)
        {
            try
            {
                Annotation annotation = (Annotation)sender;
                DynamicSPRange slotInfo = (DynamicSPRange)annotation.Tag;

                double xMax = myChart.ChartAreas[0].AxisX.PositionToValue(annotation.X + annotation.Width);
                double xMin = myChart.ChartAreas[0].AxisX.PositionToValue(annotation.X);
                slotInfo.xMin = xMin;
                slotInfo.xMax = xMax;

                FindMaxYAndMinYForSlot(slotInfo);

                // Writes the setpoints from the final edges into the slot and refreshes every text
                // box, including the new highest and lowest values.
                UpdateSetpoints(annotation);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The sender is the newly selected annotation; selecting it also shows its stored values
        /// in the text boxes.
        /// </summary>
        private void myChart_AnnotationSelectionChanged(object sender, EventArgs e)
        {
            try
            {
                if (null != SelectedSPAnnotation)
                {
                    SelectedSPAnnotation.IsSelected = false;
                }
                SelectedSPAnnotation = (Annotation)sender;
                SelectedSPAnnotation.IsSelected = true;

                UpdateSetpoints(SelectedSPAnnotation);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Reads a rectangle's current edges back into its DynamicSPRange (top edge as HiSetPoint,
        /// bottom edge as LoSetPoint, left and right edges as xMin and xMax) and shows them with
        /// one decimal place. It does not recompute yMin or yMax, so callers that changed the X
        /// range call FindMaxYAndMinYForSlot as well.
        /// </summary>
        private void UpdateSetpoints(Annotation annotation)
        {
            try
            {
                DynamicSPRange slotInfo = (DynamicSPRange)annotation.Tag;

                double HiSetPoint = myChart.ChartAreas[0].AxisY.PositionToValue(annotation.Y);
                double LoSetPoint = myChart.ChartAreas[0].AxisY.PositionToValue(annotation.Y + annotation.Height);
                double xMax = myChart.ChartAreas[0].AxisX.PositionToValue(annotation.X + annotation.Width);
                double xMin = myChart.ChartAreas[0].AxisX.PositionToValue(annotation.X);

                slotInfo.HiSetPoint = HiSetPoint;
                slotInfo.LoSetPoint = LoSetPoint;
                slotInfo.xMin = xMin;
                slotInfo.xMax = xMax;

                maskedTextBoxHiSP.Text = string.Format("{0:0.0}", HiSetPoint);
                maskedTextBoxLoSP.Text = string.Format("{0:0.0}", LoSetPoint);
                maskedTextBoxHiRange.Text = string.Format("{0:0.0}", xMax);
                maskedTextBoxLoRange.Text = string.Format("{0:0.0}", xMin);

                maskedTextBoxHighestInRange.Text = string.Format("{0:0.0}", slotInfo.yMax);
                maskedTextBoxLowestInRange.Text = string.Format("{0:0.0}", slotInfo.yMin); ;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Empties the series and forces an immediate repaint before a new sample run; slot
        /// rectangles are left as they are.
        /// </summary>
        private void ClearGraph()
        {
            try
            {
                myDataSeries.Points.Clear();
                myChart.Invalidate();
                myChart.Update();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Rectangles are laid out in relative chart coordinates, so after the axes rescale each
        /// Setpoint rectangle is redrawn from its stored slot values to stay on the same data
        /// values.
        /// </summary>
        private void DynamicSPAutoForm_SizeChanged(object sender, EventArgs e)
        {
            // Auto-scaling can resize the form inside InitializeComponent, before InitChart has run.
            if (myChartArea == null) return;
            myChartArea.RecalculateAxesScale();
            myChart.Invalidate();
            myChart.Refresh();
            foreach (Annotation annotation in myChart.Annotations)
            {
                if (annotation.Name.Contains("Setpoint"))
                {
                    UpdateSPAnnotation(annotation);
                }
            }
        }

        #region REGION_BUTTON_CLICK_METHODS

        /// <summary>
        /// Clears old points, queues a new read of the DynamicSP X and Y registers and swaps which
        /// sampling button is enabled; the incoming points then arrive through
        /// DataGatheringHandler.
        /// </summary>
        private void buttonStartSample_Click(object sender, EventArgs e)
        {
            try
            {
                ClearGraph();
                CollectDataRequest = new DynamicSPDataRead(DynamicSP.XAxisRegister, DynamicSP.YAxisRegister);

                CollectDataRequest.ShowNoConnectionMsgBox = true;
                SessionData.AddCommsRequest(CollectDataRequest, false, 1);

                buttonStartSample.Enabled = false;
                buttonStopSample.Enabled = true;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Asks the running request to stop through its StopSample flag; the buttons are swapped
        /// back even when no request was ever started.
        /// </summary>
        private void buttonStopSample_Click(object sender, EventArgs e)
        {
            try
            {
                if (null != CollectDataRequest)
                {
                    CollectDataRequest.StopSample = true;
                }

                buttonStopSample.Enabled = false;
                buttonStartSample.Enabled = true;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Sets the Y axis maximum to the highest Y plus Y_AXIS_MAX_PERCENT percent, rounded up.
        /// Example: highest Y 12.3 gives 12.3 + 1.23 = 13.53, then 14. HighestY starts at 0, so an
        /// empty series or all-negative values give a maximum of 0.
        /// </summary>
        void AutoCalc_Y_AxisMax()
        {
            try
            {
                double CurrentYAxisMax = myChartArea.AxisY.Maximum;
                double HighestY = 0.0;
                foreach (DataPoint point in myDataSeries.Points)
                {
                    if (HighestY < point.YValues[0])
                    {
                        HighestY = point.YValues[0];
                    }
                }
                double newYAxisMax = HighestY + ((HighestY / 100) * Y_AXIS_MAX_PERCENT);
                newYAxisMax = Math.Ceiling(newYAxisMax);
                if (newYAxisMax != CurrentYAxisMax)
                {
                    myChartArea.AxisY.Maximum = newYAxisMax;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same rule on X with the same percentage. Example: highest X 85.0 gives 85.0 + 8.5 =
        /// 93.5, then 94.
        /// </summary>
        void AutoCalc_X_AxisMax()
        {
            try
            {
                double CurrentXAxisMax = myChartArea.AxisX.Maximum;
                double HighestX = 0.0;
                foreach (DataPoint point in myDataSeries.Points)
                {
                    if (HighestX < point.XValue)
                    {
                        HighestX = point.XValue;
                    }
                }
                double newXAxisMax = HighestX + ((HighestX / 100) * Y_AXIS_MAX_PERCENT);
                newXAxisMax = Math.Ceiling(newXAxisMax);
                if (newXAxisMax != CurrentXAxisMax)
                {
                    myChartArea.AxisX.Maximum = newXAxisMax;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Turns the raw samples into one point per X. The first pass collapses each run of equal X
        /// values into a single point whose Y is their average rounded to 2 places; the second
        /// fills gaps wider than 1 with interpolated points at steps of 1. Example: (10, 2), (10,
        /// 4), (13, 5) becomes (10, 3), then 11 and 12 are added with Y 3.67 and 4.33.
        /// </summary>
        void ParseGatheredData()
        {
            try
            {
                // Sorting first puts equal X values next to each other, which the run detection
                // below depends on.
                myDataSeries.Sort(PointSortOrder.Ascending, "X");

                // REMOVE DUPLICATE POINTS AND AVERAGING THE Y.
                List<DataPoint> removePoints = new List<DataPoint>();
                List<DataPoint> addPoints = new List<DataPoint>();
                List<double> pointsTaken = new List<double>();

                DataPoint previousPoint = null;
                foreach (DataPoint point in myDataSeries.Points)
                {
                    if (previousPoint != null)
                    {
                        // if previous X and this X are equal get rid of this one.
                        if (point.XValue == previousPoint.XValue)
                        {
                            // Both points of the pair are queued for removal; within a run of
                            // three or more, the middle points are queued twice.
                            removePoints.Add(point);
                            removePoints.Add(previousPoint);

                            // The first Y of a run is taken only when the run starts; later
                            // matches add just the current point's Y.
                            if (pointsTaken.Count == 0)
                            {
                                pointsTaken.Add(previousPoint.YValues[0]);
                            }
                            pointsTaken.Add(point.YValues[0]);
                        }
                        // the previous and this X are not equal, if we have taken points, average the current ones into a new average point.
                        else
                        {
                            if (pointsTaken.Count > 0)
                            {
                                double B = pointsTaken.Average();
                                B = Math.Round(B, 2);
                                DataPoint average = new DataPoint(previousPoint.XValue, B);
                                addPoints.Add(average);
                                pointsTaken.Clear();
                            }
                        }
                    }
                    previousPoint = point;
                }
                // A run that reaches the end of the series is never followed by a different X, so
                // it is averaged here.
                if (pointsTaken.Count > 0)
                {
                    double B = pointsTaken.Average();
                    B = Math.Round(B, 2);
                    DataPoint average = new DataPoint(previousPoint.XValue, B);
                    addPoints.Add(average);
                    pointsTaken.Clear();
                }

                // Removals and additions are applied after the loop because the point collection
                // cannot change while it is being enumerated.
                foreach (DataPoint removePoint in removePoints)
                {
                    myDataSeries.Points.Remove(removePoint);
                }
                foreach (DataPoint addPoint in addPoints)
                {
                    myDataSeries.Points.Add(addPoint);
                }

                // BY NOW ALL DATA POINTS ARE ONE Y VALUE FOR EACH X VALUE.
                myDataSeries.Sort(PointSortOrder.Ascending, "X");

                addPoints.Clear();
                previousPoint = null;
                foreach (DataPoint point in myDataSeries.Points)
                {
                    if ((previousPoint != null) && (point.XValue - previousPoint.XValue) > 1)
                    {
                        // New X values step by 1 from the left point while below the right point,
                        // so a gap from 50.01 to 52.5 gives 51.01 and 52.01.
                        for (double newX = previousPoint.XValue + 1; newX < point.XValue; newX++)
                        {
                            // Linear interpolation where x ( is our unknown, the rest are known to us)
                            double newY = LinearInterpolation(newX, previousPoint.XValue, point.XValue, previousPoint.YValues[0], point.YValues[0]);
                            newY = Math.Round(newY, 2);
                            DataPoint average = new DataPoint(newX, newY);
                            addPoints.Add(average);
                        }
                    }
                    previousPoint = point;
                }
                foreach (DataPoint addPoint in addPoints)
                {
                    myDataSeries.Points.Add(addPoint);
                }
                myDataSeries.Sort(PointSortOrder.Ascending, "X");

                myChart.Invalidate();
                myChart.Update();

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Returns the Y on the straight line through (x0, y0) and (x1, y1) at x. Example: x 11
        /// between (10, 3) and (13, 5) gives 3 + 1 * 2 / 3 = 3.67. When x0 equals x1 the line is
        /// undefined, so the midpoint of y0 and y1 is returned instead.
        /// </summary>
        public static double LinearInterpolation(double x, double x0, double x1, double y0, double y1)
        {
            // FIND UNKNOWN Y
            if ((x1 - x0) == 0)
            {
                return (y0 + y1) / 2;
            }
            else
            {
                return y0 + ((x - x0) * (y1 - y0) / (x1 - x0));
            }
        }
        #endregion BUTTON_CLICK_METHODS

        #region REGION_BGW_EVENT_HANDLERS

        /// <summary>
        /// Runs for every request completed on the shared worker; cancelled or failed runs are
        /// ignored, and only a DynamicSPDataRead result triggers the clean-up of gathered points.
        /// </summary>
        private void CommsCompletionHandler(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (!e.Cancelled && e.Error == null)
                {
                    DeraggerCommsRequest deraggerRequested = (DeraggerCommsRequest)e.Result;

                    if (deraggerRequested is DynamicSPDataRead)
                    {
                        // FIND EACH SINGLE POINT ON X AND AVERAGE Y.
                        ParseGatheredData();
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Progress reports carry a PolledDataResponse with the raw X and Y readings. Analogue
        /// inputs are scaled so 4095 maps to 100 (2048 gives 50.01). Other input types, like Y,
        /// are divided by 10 (125 gives 12.5).
        /// </summary>
        private void DataGatheringHandler(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                if (e.UserState is PolledDataResponse)
                {
                    PolledDataResponse rawData = (PolledDataResponse)e.UserState;

                    bool found = false;
                    // get new values

                    double Xvalue = 0.0;
                    double Yvalue = 0.0;

                    UInt16 RawXValue = rawData.X_AXIS_VALUE;
                    UInt16 RawYValue = rawData.Y_AXIS_VALUE;

                    if (DynamicSP.IndexType == SessionData.DynamicSetpointType.Ana01 || DynamicSP.IndexType == SessionData.DynamicSetpointType.Ana02)
                    {
                        Xvalue = (Convert.ToDouble(RawXValue) / 4095.0) * 100.0;
                    }
                    else
                    {
                        Xvalue = Convert.ToDouble(RawXValue) / 10.0;
                    }

                    Yvalue = Convert.ToDouble(RawYValue) / 10.0;

                    Xvalue = Math.Round(Xvalue, 2);
                    Yvalue = Math.Round(Yvalue, 2);

                    DataPoint valuePair = new DataPoint(Xvalue, Yvalue);

                    // lets check if the X point already exists, as we can not have 2 Y points for the same X value.
                    IEnumerable<DataPoint> matches = myDataSeries.Points.FindAllByValue(valuePair.XValue, "X", 0);
                    if (matches.Count() > 0)
                    {
                        foreach (DataPoint point in matches)
                        {
                            if (point.YValues[0] == valuePair.YValues[0])
                            {
                                found = true;
                                break;
                            }
                        }
                    }
                    if (!found)
                    {
                        myDataSeries.Points.AddXY(valuePair.XValue, valuePair.YValues[0]);
                    }

                    // Both axes are rescaled after each reading so the plot grows with the data.
                    AutoCalc_Y_AxisMax();
                    AutoCalc_X_AxisMax();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Sets HiSetPoint to yMax plus the percent box's share of the slot's Y span, rounded to 2
        /// places. Example: yMax 12, yMin 8, 20 percent gives 12 + 0.8 = 12.8. Text that does not
        /// parse is reset to SP_PERCENTAGE and that value is used.
        /// </summary>
        private void CalculateHiSP(DynamicSPRange slotInfo)
        {
            try
            {
                double perc = double.NaN;
                try
                {
                    perc = double.Parse(maskedTextBoxHiPercent.Text);
                }
                catch (Exception)
                {
                    maskedTextBoxHiPercent.Text = SP_PERCENTAGE.ToString();
                    perc = SP_PERCENTAGE;
                }
                double dataRange = Math.Abs(slotInfo.yMax - slotInfo.yMin);
                double HiPercent = (dataRange * (perc / 100));
                slotInfo.HiSetPoint = Math.Round((slotInfo.yMax + HiPercent), 2);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Sets LoSetPoint to yMin minus the percent box's share of the Y span, rounded to 2 places
        /// and clamped at 0. Example: yMax 12, yMin 8, 20 percent gives 8 - 0.8 = 7.2; with yMin
        /// 0.5 and a span of 5 the result would be -0.5 and becomes 0.
        /// </summary>
        private void CalculateLoSP(DynamicSPRange slotInfo)
        {
            try
            {
                double perc = double.NaN;
                try
                {
                    perc = double.Parse(maskedTextBoxLoPercent.Text);
                }
                catch (Exception)
                {
                    maskedTextBoxLoPercent.Text = SP_PERCENTAGE.ToString();
                    perc = SP_PERCENTAGE;
                }
                double dataRange = Math.Abs(slotInfo.yMax - slotInfo.yMin);
                double LoPercent = (dataRange * (perc / 100));
                slotInfo.LoSetPoint = Math.Round((slotInfo.yMin - LoPercent), 2);
                if (slotInfo.LoSetPoint < 0)
                {
                    slotInfo.LoSetPoint = 0;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Used for a new slot: derives both setpoints from the percent boxes, sizes the rectangle
        /// from the slot's X range and setpoints, shows the values and makes the rectangle the
        /// selected slot. The slot's yMin and yMax must already be set, as buttonAddRange_Click
        /// does before calling this.
        /// </summary>
        private void InitSPAnnotation(Annotation annotation)
        {
            try
            {
                DynamicSPRange slotInfo = (DynamicSPRange)annotation.Tag;

                // axlRight holds the position of xMin, the left edge, and axlLeft that of xMax,
                // the right edge; the width below is their difference.
                double axlRight = myChart.ChartAreas[0].AxisX.ValueToPosition(slotInfo.xMin);
                double axlLeft = myChart.ChartAreas[0].AxisX.ValueToPosition(slotInfo.xMax);

                CalculateHiSP(slotInfo);
                CalculateLoSP(slotInfo);

                double axlTop = myChart.ChartAreas[0].AxisY.ValueToPosition(slotInfo.HiSetPoint);
                double axlBot = myChart.ChartAreas[0].AxisY.ValueToPosition(slotInfo.LoSetPoint);

                // Relative sizing keeps X, Y, Width and Height in chart percentage units, the same
                // units the position conversions above return.
                annotation.IsSizeAlwaysRelative = true;
                annotation.X = axlRight;
                annotation.Y = axlTop;
                annotation.AnchorAlignment = System.Drawing.ContentAlignment.MiddleCenter;
                annotation.Width = axlLeft - axlRight;
                // Math.Abs keeps the height positive because the top position is numerically
                // smaller than the bottom.
                annotation.Height = Math.Abs(axlBot - axlTop);

                annotation.LineWidth = 2;
                annotation.LineColor = System.Drawing.Color.Black;
                annotation.LineDashStyle = ChartDashStyle.Solid;
                annotation.ClipToChartArea = myChartArea.Name;
                annotation.BackColor = System.Drawing.Color.Transparent;

                maskedTextBoxHiSP.Text = string.Format("{0:0.0}", slotInfo.HiSetPoint);
                maskedTextBoxLoSP.Text = string.Format("{0:0.0}", slotInfo.LoSetPoint);

                maskedTextBoxHighestInRange.Text = string.Format("{0:0.0}", slotInfo.yMax);
                maskedTextBoxLowestInRange.Text = string.Format("{0:0.0}", slotInfo.yMin); ;

                if (null != SelectedSPAnnotation)
                {
                    SelectedSPAnnotation.IsSelected = false;
                }
                SelectedSPAnnotation = annotation;
                SelectedSPAnnotation.IsSelected = true;
            }
            catch (Exception ex)
            {
                ex.Message.ToString();
            }
        }

        /// <summary>
        /// Re-lays a rectangle from values already stored in its slot without recalculating
        /// setpoints; used after a resize of the form and after the Set buttons change a setpoint.
        /// </summary>
        private void UpdateSPAnnotation(Annotation annotation)
        {
            try
            {
                DynamicSPRange slotInfo = (DynamicSPRange)annotation.Tag;

                double axlRight = myChart.ChartAreas[0].AxisX.ValueToPosition(slotInfo.xMin);
                double axlLeft = myChart.ChartAreas[0].AxisX.ValueToPosition(slotInfo.xMax);

                double axlTop = myChart.ChartAreas[0].AxisY.ValueToPosition(slotInfo.HiSetPoint);
                double axlBot = myChart.ChartAreas[0].AxisY.ValueToPosition(slotInfo.LoSetPoint);

                annotation.IsSizeAlwaysRelative = true;
                annotation.X = axlRight;
                annotation.Y = axlTop;
                annotation.AnchorAlignment = System.Drawing.ContentAlignment.MiddleCenter;
                annotation.Width = axlLeft - axlRight;
                annotation.Height = Math.Abs(axlBot - axlTop);

                annotation.LineWidth = 2;
                annotation.LineColor = System.Drawing.Color.Black;
                annotation.LineDashStyle = ChartDashStyle.Solid;
                annotation.ClipToChartArea = myChartArea.Name;
                annotation.BackColor = System.Drawing.Color.Transparent;
            }
            catch (Exception ex)
            {
                ex.Message.ToString();
            }
        }

        /// <summary>
        /// Appends a slot after the last one. Its width is the X axis span divided by MAX_SLOTS,
        /// and it starts at the previous slot's xMax, clamped to the axis maximum. Example: axis 0
        /// to 95 gives width 5, so the first slot spans 0 to 5 and the second 5 to 10.
        /// </summary>
        private void buttonAddRange_Click(object sender, EventArgs e)
        {
            if(DynamicSP.SetPointCollection.Count == MAX_SLOTS)
            {
                MessageBox.Show("No more slots available");
                return;
            }

            // The counter moves before the data check below, so a slot refused for having no
            // points still uses up its number.
            CurrentSlot++;
            DynamicSPRange slotInfo = new DynamicSPRange(CurrentSlot);
            double xMaxAxis = myChartArea.AxisX.Maximum;
            double xMinAxis = myChartArea.AxisX.Minimum;
            double yMaxAxis = myChartArea.AxisY.Maximum;
            double yMinAxis = myChartArea.AxisY.Minimum;

            double xTotal = (xMaxAxis - xMinAxis);
            double newXRange = xTotal / MAX_SLOTS;

            // sort X visible range.
            if (DynamicSP.SetPointCollection.Count == 0)
            {
                slotInfo.xMin = xMinAxis;
                slotInfo.xMax = xMinAxis + newXRange;
                if (slotInfo.xMax > xMaxAxis) { slotInfo.xMax = xMaxAxis; }
            }
            else
            {
                DynamicSPRange previous = DynamicSP.SetPointCollection[DynamicSP.SetPointCollection.Count - 1];
                slotInfo.xMin = previous.xMax;
                slotInfo.xMax = slotInfo.xMin + newXRange;
                if (slotInfo.xMax > xMaxAxis) { slotInfo.xMax = xMaxAxis; }
            }

            // find yMax and yMin
            bool thisSlotFound = FindMaxYAndMinYForSlot(slotInfo);
            // A range with no samples has no Y extremes to build setpoints from, so nothing is
            // added.
            if (false == thisSlotFound) { return; }

            // lets add axl

            RectangleAnnotation SPRectangle = new RectangleAnnotation();
            SPRectangle.AllowResizing = true;
            // Moving is off, so only the edges can be dragged; the Changing handler decides which
            // edges may move.
            SPRectangle.AllowMoving = false;
            SPRectangle.AllowSelecting = true;
            SPRectangle.Tag = slotInfo;
            // The "Setpoint" part of the name is what the annotation handlers, the resize handler
            // and the neighbour lookups search for.
            SPRectangle.Name = "Setpoint " + CurrentSlot.ToString();
            myChart.Annotations.Add(SPRectangle);

            slotInfo.SPAnnotation = SPRectangle;

            // The slot joins the collection before InitSPAnnotation runs, so the rectangle counts
            // as the last slot once it is drawn.
            DynamicSP.SetPointCollection.Add(slotInfo);

            // set its rest of properties.
            InitSPAnnotation(SPRectangle);
        }

        /// <summary>
        /// Returns the first Setpoint annotation after thisAnnotation in the chart's annotation
        /// order, which is the order slots were added, or null when it is the last one or is not in
        /// the chart.
        /// </summary>
        private Annotation GetNextAnnotation(Annotation thisAnnotation)
        {
            bool found = false;
            Annotation axl = null;
            foreach (Annotation annotation in myChart.Annotations)
            {
                if (annotation.Name.Contains("Setpoint"))
                {
                    if (annotation == thisAnnotation)
                    {
                        found = true;
                    }
                    else if(found == true)
                    {
                        axl = annotation;
                        break;
                    }
                }
            }
            return axl;
        }

        /// <summary>
        /// Returns the Setpoint annotation just before thisAnnotation, or null when it is the
        /// first; if thisAnnotation is not found the last Setpoint annotation is returned.
        /// </summary>
        private Annotation GetPreviousAnnotation(Annotation thisAnnotation)
        {
            Annotation previousAnnotation = null;
            foreach (Annotation annotation in myChart.Annotations)
            {
                if (annotation.Name.Contains("Setpoint"))
                {
                    if (annotation == thisAnnotation)
                    {
                        break;
                    }
                    previousAnnotation = annotation;
                }
            }
            return previousAnnotation;
        }

        private void buttonDeleteRange_Click(object sender, EventArgs e)
        {
            DeleteSelectedSlot();
        }

        /// <summary>
        /// Removes the selected slot from both the collection and the chart, then hands its X span
        /// to the next slot so the ranges stay joined, or moves the selection to the previous slot
        /// when there is no next one. The neighbours are found before removal because both lookups
        /// search the chart's annotations.
        /// </summary>
        private void DeleteSelectedSlot()
        {
            try
            {
                if (null != SelectedSPAnnotation)
                {
                    Annotation nextAnnotation = GetNextAnnotation(SelectedSPAnnotation);
                    Annotation previousAnnotation = GetPreviousAnnotation(SelectedSPAnnotation);
                    DynamicSPRange slotInfo = (DynamicSPRange)SelectedSPAnnotation.Tag;
                    DynamicSP.SetPointCollection.Remove(slotInfo);
                    myChart.Annotations.Remove(SelectedSPAnnotation);

                    if (null != nextAnnotation)
                    {
                        // The next rectangle grows leftward to the deleted one's left edge; if the
                        // deleted rectangle's bottom reached lower, the next one's bottom is
                        // lowered to match.
                        nextAnnotation.X = SelectedSPAnnotation.X;
                        nextAnnotation.Width += SelectedSPAnnotation.Width;
                        double nextHeight = nextAnnotation.Y + nextAnnotation.Height;
                        double prevHeight = SelectedSPAnnotation.Y + SelectedSPAnnotation.Height;
                        if (prevHeight > nextHeight)
                        {
                            double heightDiff = prevHeight - nextHeight;
                            nextAnnotation.Height += heightDiff;
                        }
                        // The first call stores the widened X range into the slot so
                        // FindMaxYAndMinYForSlot scans the right points; the second shows the new
                        // highest and lowest values.
                        UpdateSetpoints(nextAnnotation);
                        FindMaxYAndMinYForSlot((DynamicSPRange)nextAnnotation.Tag);
                        UpdateSetpoints(nextAnnotation);
                        SelectedSPAnnotation = nextAnnotation;
                        SelectedSPAnnotation.IsSelected = true;
                    }
                    else if (null != previousAnnotation)
                    {
                        SelectedSPAnnotation = previousAnnotation;
                        SelectedSPAnnotation.IsSelected = true;
                    }
                    else
                    {
                        SelectedSPAnnotation = null;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private void DynamicSPAutoForm_KeyDown(object sender, KeyEventArgs e)
        {
            // The form's KeyPreview is on, so Delete deletes the selected slot even while a child
            // control has focus.
            if(e.KeyCode == Keys.Delete)
            {
                DeleteSelectedSlot();
            }
        }

        /// <summary>
        /// Applies the typed low setpoint to the selected slot, clamped at 0 and rounded to 2
        /// places, redraws the rectangle from it and reads the drawn geometry back so the boxes
        /// match the rectangle. Text that does not parse is caught and nothing changes.
        /// </summary>
        private void buttonSetLoPercent_Click(object sender, EventArgs e)
        {
            try
            {
                if (null != SelectedSPAnnotation)
                {
                    DynamicSPRange slotInfo = (DynamicSPRange)SelectedSPAnnotation.Tag;
                    double SP = double.Parse(maskedTextBoxLoSP.Text);

                    slotInfo.LoSetPoint = Math.Round(SP, 2);
                    if(slotInfo.LoSetPoint < 0)
                    {
                        slotInfo.LoSetPoint = 0;
                    }
                    UpdateSPAnnotation(SelectedSPAnnotation);
                    UpdateSetpoints(SelectedSPAnnotation);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Recomputes the selected slot's high setpoint from the above-percentage box and its
        /// stored Y range, then redraws the rectangle and refreshes the boxes.
        /// </summary>
        private void buttonSetHiSPPercentAbove_Click(object sender, EventArgs e)
        {
            try
            {
                if (null != SelectedSPAnnotation)
                {
                    DynamicSPRange slotInfo = (DynamicSPRange)SelectedSPAnnotation.Tag;
                    CalculateHiSP(slotInfo);
                    UpdateSPAnnotation(SelectedSPAnnotation);
                    UpdateSetpoints(SelectedSPAnnotation);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Recomputes the selected slot's low setpoint from the below-percentage box and its stored
        /// Y range, clamped at 0, then redraws the rectangle and refreshes the boxes.
        /// </summary>
        private void buttonSetLoSPPercentBelow_Click(object sender, EventArgs e)
        {
            try
            {
                if(null != SelectedSPAnnotation)
                {
                    DynamicSPRange slotInfo = (DynamicSPRange)SelectedSPAnnotation.Tag;
                    CalculateLoSP(slotInfo);
                    UpdateSPAnnotation(SelectedSPAnnotation);
                    UpdateSetpoints(SelectedSPAnnotation);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Applies the typed high setpoint, rounded to 2 places, to the selected slot; unlike the
        /// low setpoint it has no lower bound. Text that does not parse leaves the slot unchanged.
        /// </summary>
        private void buttonSetHiPercent_Click(object sender, EventArgs e)
        {
            try
            {
                if (null != SelectedSPAnnotation)
                {
                    DynamicSPRange slotInfo = (DynamicSPRange)SelectedSPAnnotation.Tag;
                    double SP = double.Parse(maskedTextBoxHiSP.Text);

                    slotInfo.HiSetPoint = Math.Round(SP, 2);

                    UpdateSPAnnotation(SelectedSPAnnotation);
                    UpdateSetpoints(SelectedSPAnnotation);
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion REGION_BUTTON_CLICK_METHODS
    }
}
