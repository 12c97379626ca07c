// Stands in for System.Windows.Forms.DataVisualization.Charting (Mono's copy is an empty shell that throws):
// the chart elements the program sets and reads - series and their points, chart areas with their axes,
// legends, titles and rectangle annotations - keeping what is set so that Chart can draw it.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
	public enum SeriesChartType { Column, Line, FastLine, FastPoint }

	public enum ChartValueType { Auto, Date, Time, Single }

	public enum ChartDashStyle { Solid, Dot }

	public enum ChartElementType { Nothing, DataPoint }

	public enum DateTimeIntervalType { Auto, Days, Seconds }

	public enum Docking { Bottom }

	public enum IntervalAutoMode { FixedCount, VariableCount }

	public enum MarkerStyle { None, Circle, Cross }

	public enum PointSortOrder { Ascending }

	public class ChartElement
	{
		internal string ElementName;

		public object Tag { get; set; }
	}

	/// <summary>A collection whose elements can also be reached by name.</summary>
	public class ChartNamedElementCollection<T> : Collection<T> where T : ChartElement
	{
		public T this[string name]
		{
			get
			{
				T item = this.FirstOrDefault(e => e.ElementName == name);
				if (item == null)
				{
					throw new ArgumentException("No chart element named " + name);
				}
				return item;
			}
		}
	}

	public class DataPointCustomProperties : ChartElement
	{
		readonly Dictionary<string, string> custom = new Dictionary<string, string>();

		public Color Color { get; set; }
		public int BorderWidth { get; set; } = 1;
		public bool IsValueShownAsLabel { get; set; }
		public Color MarkerColor { get; set; }
		public int MarkerSize { get; set; } = 5;
		public MarkerStyle MarkerStyle { get; set; }

		/// <summary>Custom properties such as "PointWidth".</summary>
		public string this[string name]
		{
			get { string v; return custom.TryGetValue(name, out v) ? v : null; }
			set { custom[name] = value; }
		}
	}

	public class DataPoint : DataPointCustomProperties
	{
		public DataPoint(double xValue, double yValue)
		{
			XValue = xValue;
			YValues = new[] { yValue };
		}

		public double XValue { get; set; }
		public double[] YValues { get; set; }
	}

	public class DataPointCollection : Collection<DataPoint>
	{
		public int AddXY(double xValue, double yValue)
		{
			Add(new DataPoint(xValue, yValue));
			return Count - 1;
		}

		/// <summary>A DateTime X is kept as its OLE automation date, as the callers read it back.</summary>
		public int AddXY(object xValue, params object[] yValue)
		{
			// Only yValue[0] is kept in this stub; the library stores every Y value it is given.
			double x = xValue is DateTime ? ((DateTime)xValue).ToOADate() : Convert.ToDouble(xValue);
			return AddXY(x, Convert.ToDouble(yValue[0]));
		}

		/// <summary>The points whose "X" or "Y" value equals the value, from startIndex on.</summary>
		public IEnumerable<DataPoint> FindAllByValue(double valueToFind, string useValue, int startIndex)
		{
			// Any useValue other than "X" reads the first Y value in this stub, where the library
			// reads the named value, such as "Y2".
			return this.Skip(startIndex).Where(p => (useValue == "X" ? p.XValue : p.YValues[0]) == valueToFind).ToList();
		}
	}

	public class Series : DataPointCustomProperties
	{
		public Series()
		{
			Points = new DataPointCollection();
		}

		public Series(string name) : this()
		{
			Name = name;
		}

		public string Name
		{
			get { return ElementName; }
			set { ElementName = value; }
		}

		public string ChartArea { get; set; }
		public SeriesChartType ChartType { get; set; }
		public ChartValueType XValueType { get; set; }
		public DataPointCollection Points { get; private set; }

		public void Sort(PointSortOrder pointSortOrder, string sortBy)
		{
			List<DataPoint> sorted = Points.OrderBy(p => sortBy == "X" ? p.XValue : p.YValues[0]).ToList();
			Points.Clear();
			sorted.ForEach(Points.Add);
		}
	}

	public class SeriesCollection : ChartNamedElementCollection<Series>
	{
		public Series Add(string name)
		{
			var series = new Series(name);
			Add(series);
			return series;
		}
	}

	public class Grid
	{
		public bool Enabled { get; set; } = true;
		public Color LineColor { get; set; } = Color.Black;
		public ChartDashStyle LineDashStyle { get; set; }
	}

	public class TickMark
	{
		public bool Enabled { get; set; } = true;
	}

	public class LabelStyle
	{
		public bool Enabled { get; set; } = true;
		public int Angle { get; set; }
		public string Format { get; set; }
		public DateTimeIntervalType IntervalType { get; set; }
		public bool IsStaggered { get; set; }
	}

	public class AxisScaleView
	{
		public bool Zoomable { get; set; }

		/// <summary>
		/// Does nothing, since this stub never zooms; the library undoes the zoom on the axis.
		/// </summary>
		public void ZoomReset()
		{
		}
	}

	public class AxisScrollBar
	{
		public bool IsPositionedInside { get; set; }
	}

	/// <summary>
	/// These settings are only stored. No cursor or mouse range selection is ever shown, unlike in
	/// the library.
	/// </summary>
	public class Cursor
	{
		public double Interval { get; set; }
		public DateTimeIntervalType IntervalType { get; set; }
		public bool IsUserEnabled { get; set; }
		public bool IsUserSelectionEnabled { get; set; }
	}

	/// <summary>An axis: its scale (set, or taken from the data when not set) and how it is shown.
	/// Positions are percentages of the chart's size, as annotations use them.</summary>
	public class Axis
	{
		readonly ChartArea area;
		readonly bool vertical;

		internal Axis(ChartArea area, bool vertical)
		{
			this.area = area;
			this.vertical = vertical;
			Minimum = double.NaN;
			Maximum = double.NaN;
			LabelStyle = new LabelStyle();
			MajorGrid = new Grid();
			MinorGrid = new Grid { Enabled = false };
			MajorTickMark = new TickMark();
			MinorTickMark = new TickMark { Enabled = false };
			ScaleView = new AxisScaleView();
			ScrollBar = new AxisScrollBar();
		}

		public double Minimum { get; set; }
		public double Maximum { get; set; }
		public double Interval { get; set; }
		/// <summary>
		/// IntervalOffset, IntervalAutoMode, MinorGrid, both tick marks, ScrollBar, TitleAlignment
		/// and LabelStyle's Angle, IsStaggered and IntervalType are stored but never used in
		/// drawing, while the library honours them.
		/// </summary>
		public double IntervalOffset { get; set; }
		public IntervalAutoMode IntervalAutoMode { get; set; }
		public DateTimeIntervalType IntervalType { get; set; }
		public bool IsMarginVisible { get; set; } = true;
		public LabelStyle LabelStyle { get; private set; }
		public Grid MajorGrid { get; private set; }
		public Grid MinorGrid { get; private set; }
		public TickMark MajorTickMark { get; private set; }
		public TickMark MinorTickMark { get; private set; }
		public AxisScaleView ScaleView { get; private set; }
		public AxisScrollBar ScrollBar { get; private set; }
		public string Title { get; set; }
		public StringAlignment TitleAlignment { get; set; }
		public Font TitleFont { get; set; }
		public Color TitleForeColor { get; set; } = Color.Black;

		/// <summary>The range shown: the set minimum and maximum, else the data's (with 0 on a value axis).</summary>
		internal void Range(out double min, out double max)
		{
			List<double> values = area.SeriesOf().SelectMany(s => s.Points).Select(p => vertical ? p.YValues[0] : p.XValue).ToList();
			min = Minimum;
			max = Maximum;
			if (double.IsNaN(min))
			{
				min = values.Count == 0 ? 0 : values.Min();
				min = vertical ? Math.Min(0, min) : min - Margin(values);
			}
			if (double.IsNaN(max))
			{
				max = values.Count == 0 ? 1 : values.Max();
				max = vertical ? max * 1.1 : max + Margin(values);
			}
			if (max <= min)
			{
				max = min + 1;
			}
		}

		/// <summary>The interval in axis units (a date axis counts in days).</summary>
		internal double Step
		{
			get { return Interval * (IntervalType == DateTimeIntervalType.Seconds ? 1 / 86400.0 : 1); }
		}

		/// <summary>Room left beside the data: half an interval, else a twentieth of the data's span.</summary>
		double Margin(List<double> values)
		{
			double span = values.Count == 0 ? 0 : values.Max() - values.Min();
			return !IsMarginVisible ? 0 : Step > 0 ? Step / 2 : span > 0 ? span / 20 : 0.5;
		}

		public double ValueToPixelPosition(double axisValue)
		{
			double min, max;
			Range(out min, out max);
			RectangleF plot = area.PlotRectangle;
			double frac = (axisValue - min) / (max - min);
			return vertical ? plot.Bottom - frac * plot.Height : plot.Left + frac * plot.Width;
		}

		public double ValueToPosition(double axisValue)
		{
			return ValueToPixelPosition(axisValue) * 100 / (vertical ? area.ChartSize.Height : area.ChartSize.Width);
		}

		public double PositionToValue(double position)
		{
			double min, max;
			Range(out min, out max);
			RectangleF plot = area.PlotRectangle;
			double pixel = position * (vertical ? area.ChartSize.Height : area.ChartSize.Width) / 100;
			double frac = vertical ? (plot.Bottom - pixel) / plot.Height : (pixel - plot.Left) / plot.Width;
			return min + frac * (max - min);
		}
	}

	public class ChartArea : ChartElement
	{
		internal Chart Chart;

		public ChartArea()
		{
			AxisX = new Axis(this, false);
			AxisY = new Axis(this, true);
			CursorX = new Cursor();
			CursorY = new Cursor();
		}

		public string Name
		{
			get { return ElementName; }
			set { ElementName = value; }
		}

		public Axis AxisX { get; private set; }
		public Axis AxisY { get; private set; }
		public Cursor CursorX { get; private set; }
		public Cursor CursorY { get; private set; }

		/// <summary>The scales are worked out from the data each time they are used.</summary>
		public void RecalculateAxesScale()
		{
		}

		internal Size ChartSize
		{
			get { return Chart == null ? new Size(300, 300) : Chart.Size; }
		}

		/// <summary>The plotting rectangle in pixels: room for the labels on the left and below, and for a legend.</summary>
		internal RectangleF PlotRectangle
		{
			get
			{
				// The plot area uses fixed pixel margins in this stub, where the library sizes it
				// from its labels, titles and legend.
				Size size = ChartSize;
				float bottom = 45 + (Chart != null && Chart.Legends.Count > 0 ? 25 : 0);
				return new RectangleF(70, 15, Math.Max(1, size.Width - 90), Math.Max(1, size.Height - 15 - bottom));
			}
		}

		/// <summary>
		/// The first area takes every series, whatever its ChartArea names, so a series assigned to
		/// another area is drawn in both. In the library a series shows only in its own area.
		/// </summary>
		internal IEnumerable<Series> SeriesOf()
		{
			return Chart == null ? Enumerable.Empty<Series>() : Chart.Series.Where(s => s.ChartArea == null || s.ChartArea == Name || Chart.ChartAreas.IndexOf(this) == 0);
		}
	}

	public class ChartAreaCollection : ChartNamedElementCollection<ChartArea>
	{
		internal Chart Chart;

		protected override void InsertItem(int index, ChartArea item)
		{
			item.Chart = Chart;
			base.InsertItem(index, item);
		}
	}

	public class LegendItem
	{
		/// <summary>
		/// Color and Name are internal fields in this stub; in the library they are public
		/// properties.
		/// </summary>
		internal Color Color;
		internal string Name;
	}

	public class LegendItemsCollection : Collection<LegendItem>
	{
		public int Add(Color color, string name)
		{
			Add(new LegendItem { Color = color, Name = name });
			return Count - 1;
		}
	}

	public class Legend : ChartElement
	{
		public Legend(string name)
		{
			ElementName = name;
			CustomItems = new LegendItemsCollection();
		}

		public LegendItemsCollection CustomItems { get; private set; }
		public Docking Docking { get; set; }
	}

	public class LegendCollection : ChartNamedElementCollection<Legend>
	{
	}

	public class CustomizeLegendEventArgs : EventArgs
	{
		internal CustomizeLegendEventArgs(LegendItemsCollection items)
		{
			LegendItems = items;
		}

		public LegendItemsCollection LegendItems { get; private set; }
	}

	public class Title : ChartElement
	{
	}

	public class TitleCollection : Collection<Title>
	{
	}

	/// <summary>An annotation placed in percentages of the chart's size.</summary>
	public class Annotation : ChartElement
	{
		public string Name
		{
			get { return ElementName; }
			set { ElementName = value; }
		}

		public double X { get; set; }
		public double Y { get; set; }
		public double Width { get; set; }
		public double Height { get; set; }
		public bool Visible { get; set; } = true;
		public bool IsSelected { get; set; }
		public bool AllowMoving { get; set; }
		public bool AllowResizing { get; set; }
		public bool AllowSelecting { get; set; }
		/// <summary>
		/// IsSizeAlwaysRelative, AnchorAlignment and ClipToChartArea are stored but unused. Chart
		/// always places the rectangle by X, Y, Width and Height as percentages of its size,
		/// unclipped, where the library anchors and clips it by these settings.
		/// </summary>
		public bool IsSizeAlwaysRelative { get; set; } = true;
		public ContentAlignment AnchorAlignment { get; set; }
		public string ClipToChartArea { get; set; }
		public Color BackColor { get; set; }
		public Color LineColor { get; set; } = Color.Black;
		public ChartDashStyle LineDashStyle { get; set; }
		public int LineWidth { get; set; } = 1;
	}

	public class RectangleAnnotation : Annotation
	{
	}

	public class AnnotationCollection : Collection<Annotation>
	{
	}

	public class AnnotationPositionChangingEventArgs : EventArgs
	{
		public Annotation Annotation { get; internal set; }
		public double NewLocationX { get; set; }
		public double NewLocationY { get; set; }
		public double NewSizeWidth { get; set; }
		public double NewSizeHeight { get; set; }
	}

	public class HitTestResult
	{
		public ChartArea ChartArea { get; internal set; }
		public ChartElementType ChartElementType { get; internal set; }
		public object Object { get; internal set; }
	}
}
