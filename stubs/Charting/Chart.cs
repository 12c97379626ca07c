// Stands in for System.Windows.Forms.DataVisualization.Charting.Chart (Mono's copy is an empty shell that
// throws): a control that keeps its chart areas, series, legends and annotations, draws them plainly with
// System.Drawing (grid, axes with labels and titles, lines, points, columns, legend, rectangle annotations that
// can be selected, moved and resized with the mouse), hit-tests data points and saves itself as an image.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
	public class Chart : Control
	{
		static readonly Color[] Palette = { Color.SteelBlue, Color.OrangeRed, Color.ForestGreen, Color.Goldenrod, Color.Purple, Color.Teal };
		Annotation dragged;
		Point dragStart;
		RectangleF dragFrom;
		bool resizing;

		public Chart()
		{
			ChartAreas = new ChartAreaCollection { Chart = this };
			Series = new SeriesCollection();
			Legends = new LegendCollection();
			Titles = new TitleCollection();
			Annotations = new AnnotationCollection();
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			BackColor = Color.White;
			DoubleBuffered = true;
			Size = new Size(300, 300);
		}

		public ChartAreaCollection ChartAreas { get; private set; }
		public SeriesCollection Series { get; private set; }
		public LegendCollection Legends { get; private set; }
		public TitleCollection Titles { get; private set; }
		public AnnotationCollection Annotations { get; private set; }
		public event EventHandler<CustomizeLegendEventArgs> CustomizeLegend;
		public event EventHandler<AnnotationPositionChangingEventArgs> AnnotationPositionChanging;
		public event EventHandler AnnotationPositionChanged;
		public event EventHandler AnnotationSelectionChanged;

		public void ResetAutoValues()
		{
			foreach (ChartArea area in ChartAreas)
			{
				area.AxisX.Minimum = area.AxisX.Maximum = area.AxisY.Minimum = area.AxisY.Maximum = double.NaN;
			}
			Invalidate();
		}

		public void SaveImage(string imageFileName, ImageFormat format)
		{
			using (var bitmap = new Bitmap(Width, Height))
			{
				using (Graphics g = Graphics.FromImage(bitmap))
				{
					g.Clear(BackColor);
					Draw(g);
				}
				bitmap.Save(imageFileName, format);
			}
		}

		/// <summary>The data points within 5 pixels of (x, y), nearest first.</summary>
		public HitTestResult[] HitTest(int x, int y, bool ignoreTransparent, params ChartElementType[] requestedElements)
		{
			// ignoreTransparent and requestedElements are ignored in this stub, and only data
			// points are tested. The library also reports other element types, such as axes,
			// legends and plot areas.
			var results = new List<HitTestResult>();
			foreach (ChartArea area in ChartAreas)
			{
				foreach (DataPoint p in area.SeriesOf().SelectMany(s => s.Points))
				{
					double dx = area.AxisX.ValueToPixelPosition(p.XValue) - x;
					double dy = area.AxisY.ValueToPixelPosition(p.YValues[0]) - y;
					if (Math.Abs(dx) < 5 && Math.Abs(dy) < 5)
					{
						results.Add(new HitTestResult { ChartArea = area, ChartElementType = ChartElementType.DataPoint, Object = p });
					}
				}
			}
			if (results.Count == 0)
			{
				results.Add(new HitTestResult { ChartElementType = ChartElementType.Nothing });
			}
			return results.ToArray();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Draw(e.Graphics);
		}

		void Draw(Graphics g)
		{
			g.SmoothingMode = SmoothingMode.AntiAlias;
			// Only the first chart area is drawn, and the Titles collection is never drawn. The
			// library draws every area and every title.
			foreach (ChartArea area in ChartAreas.Take(1))
			{
				DrawArea(g, area);
			}
			DrawLegend(g);
			foreach (Annotation a in Annotations.Where(a => a.Visible))
			{
				RectangleF r = AnnotationRectangle(a);
				using (var brush = new SolidBrush(a.BackColor))
				using (var pen = new Pen(a.LineColor, a.LineWidth) { DashStyle = Dash(a.LineDashStyle) })
				{
					g.FillRectangle(brush, r);
					g.DrawRectangle(pen, r.X, r.Y, r.Width, r.Height);
					if (a.IsSelected)
					{
						g.FillRectangle(Brushes.Black, r.Right - 4, r.Bottom - 4, 8, 8);
					}
				}
			}
		}

		static DashStyle Dash(ChartDashStyle style)
		{
			return style == ChartDashStyle.Dot ? DashStyle.Dot : DashStyle.Solid;
		}

		static string Label(Axis axis, double value, bool dates)
		{
			string format = axis.LabelStyle.Format;
			return dates ? DateTime.FromOADate(value).ToString(string.IsNullOrEmpty(format) ? "dd-MM-yy" : format) : value.ToString(string.IsNullOrEmpty(format) ? "0.##" : format);
		}

		/// <summary>Grid line values: every Interval (about ten at most), else about six nice steps.</summary>
		static IEnumerable<double> Ticks(Axis axis, double min, double max)
		{
			double step = axis.Step;
			if (step <= 0 || (max - min) / step > 12)
			{
				double raw = (max - min) / 6;
				double mag = Math.Pow(10, Math.Floor(Math.Log10(raw)));
				step = new[] { 1, 2, 5, 10 }.Select(m => m * mag).First(s => s >= raw);
			}
			for (double v = Math.Ceiling(min / step) * step; v <= max + step / 1000; v += step)
			{
				yield return v;
			}
		}

		void DrawArea(Graphics g, ChartArea area)
		{
			RectangleF plot = area.PlotRectangle;
			double xMin, xMax, yMin, yMax;
			area.AxisX.Range(out xMin, out xMax);
			area.AxisY.Range(out yMin, out yMax);
			List<Series> series = area.SeriesOf().ToList();
			bool dates = series.Any(s => s.XValueType == ChartValueType.Date || s.XValueType == ChartValueType.Time);
			using (var font = new Font(FontFamily.GenericSansSerif, 7f))
			{
				foreach (double v in Ticks(area.AxisX, xMin, xMax))
				{
					float px = (float)area.AxisX.ValueToPixelPosition(v);
					DrawGrid(g, area.AxisX.MajorGrid, px, plot.Top, px, plot.Bottom);
					if (area.AxisX.LabelStyle.Enabled)
					{
						string text = Label(area.AxisX, v, dates);
						g.DrawString(text, font, Brushes.Black, px - g.MeasureString(text, font).Width / 2, plot.Bottom + 3);
					}
				}
				foreach (double v in Ticks(area.AxisY, yMin, yMax))
				{
					float py = (float)area.AxisY.ValueToPixelPosition(v);
					DrawGrid(g, area.AxisY.MajorGrid, plot.Left, py, plot.Right, py);
					string text = Label(area.AxisY, v, false);
					g.DrawString(text, font, Brushes.Black, plot.Left - 3 - g.MeasureString(text, font).Width, py - 6);
				}
			}
			g.DrawRectangle(Pens.Black, plot.X, plot.Y, plot.Width, plot.Height);
			DrawTitle(g, area.AxisX, plot.Left + plot.Width / 2, plot.Bottom + 18, false);
			DrawTitle(g, area.AxisY, 8, plot.Top + plot.Height / 2, true);
			Region clip = g.Clip;
			g.SetClip(plot);
			for (int i = 0; i < series.Count; i++)
			{
				DrawSeries(g, area, series[i], SeriesColor(series[i], i), (float)(plot.Width / Math.Max(1, (xMax - xMin))));
			}
			g.Clip = clip;
		}

		static Color SeriesColor(Series s, int index)
		{
			return s.Color.IsEmpty ? Palette[index % Palette.Length] : s.Color;
		}

		static void DrawGrid(Graphics g, Grid grid, float x1, float y1, float x2, float y2)
		{
			if (grid.Enabled)
			{
				using (var pen = new Pen(grid.LineColor) { DashStyle = Dash(grid.LineDashStyle) })
				{
					g.DrawLine(pen, x1, y1, x2, y2);
				}
			}
		}

		static void DrawTitle(Graphics g, Axis axis, float x, float y, bool vertical)
		{
			if (string.IsNullOrEmpty(axis.Title))
			{
				return;
			}
			Font font = axis.TitleFont ?? new Font(FontFamily.GenericSansSerif, 9f);
			SizeF size = g.MeasureString(axis.Title, font);
			using (var brush = new SolidBrush(axis.TitleForeColor))
			{
				GraphicsState state = g.Save();
				g.TranslateTransform(x, y);
				if (vertical)
				{
					g.RotateTransform(-90);
				}
				g.DrawString(axis.Title, font, brush, -size.Width / 2, 0);
				g.Restore(state);
			}
		}

		/// <summary>
		/// IsValueShownAsLabel is never read here, so no point values are written beside the
		/// points, unlike in the library.
		/// </summary>
		static void DrawSeries(Graphics g, ChartArea area, Series s, Color color, float pixelsPerUnit)
		{
			PointF[] points = s.Points.Select(p => new PointF((float)area.AxisX.ValueToPixelPosition(p.XValue), (float)area.AxisY.ValueToPixelPosition(p.YValues[0]))).ToArray();
			using (var pen = new Pen(color, Math.Max(1, s.BorderWidth)))
			using (var brush = new SolidBrush(color))
			{
				if (s.ChartType == SeriesChartType.Column)
				{
					double share;
					float width = pixelsPerUnit * (float)(double.TryParse(s["PointWidth"], out share) ? share : 0.8);
					float zero = (float)area.AxisY.ValueToPixelPosition(Math.Max(0, area.AxisY.Minimum.Equals(double.NaN) ? 0 : area.AxisY.Minimum));
					foreach (PointF p in points)
					{
						g.FillRectangle(brush, p.X - width / 2, Math.Min(p.Y, zero), width, Math.Abs(zero - p.Y));
					}
				}
				else if (s.ChartType != SeriesChartType.FastPoint && points.Length > 1)
				{
					g.DrawLines(pen, points);
				}
				if (s.ChartType == SeriesChartType.FastPoint || s.MarkerStyle != MarkerStyle.None)
				{
					float m = s.MarkerSize;
					foreach (PointF p in points)
					{
						using (var marker = new SolidBrush(s.MarkerColor.IsEmpty ? color : s.MarkerColor))
						{
							g.FillEllipse(marker, p.X - m / 2, p.Y - m / 2, m, m);
						}
					}
				}
			}
		}

		/// <summary>One item per series then the custom items, as the CustomizeLegend handler may trim them.</summary>
		void DrawLegend(Graphics g)
		{
			// Only the custom items of Legends[0] are used, and its Docking is ignored. The legend
			// is always one row along the bottom, where the library places it according to
			// Docking.
			if (Legends.Count == 0)
			{
				return;
			}
			var items = new LegendItemsCollection();
			for (int i = 0; i < Series.Count; i++)
			{
				items.Add(SeriesColor(Series[i], i), Series[i].Name);
			}
			foreach (LegendItem item in Legends[0].CustomItems)
			{
				items.Add(item.Color, item.Name);
			}
			if (CustomizeLegend != null)
			{
				CustomizeLegend(this, new CustomizeLegendEventArgs(items));
			}
			using (var font = new Font(FontFamily.GenericSansSerif, 8f))
			{
				float x = 10;
				float y = Height - 22;
				foreach (LegendItem item in items)
				{
					using (var brush = new SolidBrush(item.Color))
					{
						g.FillRectangle(brush, x, y + 3, 12, 8);
					}
					g.DrawString(item.Name, font, Brushes.Black, x + 15, y);
					x += 25 + g.MeasureString(item.Name ?? string.Empty, font).Width;
				}
			}
		}

		RectangleF AnnotationRectangle(Annotation a)
		{
			return new RectangleF((float)(a.X * Width / 100), (float)(a.Y * Height / 100), (float)(a.Width * Width / 100), (float)(a.Height * Height / 100));
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			dragged = Annotations.LastOrDefault(a => a.Visible && a.AllowSelecting && RectangleF.Inflate(AnnotationRectangle(a), 4, 4).Contains(e.Location));
			if (dragged == null)
			{
				return;
			}
			dragStart = e.Location;
			dragFrom = new RectangleF((float)dragged.X, (float)dragged.Y, (float)dragged.Width, (float)dragged.Height);
			RectangleF r = AnnotationRectangle(dragged);
			resizing = dragged.AllowResizing && Math.Abs(e.X - r.Right) < 6 && Math.Abs(e.Y - r.Bottom) < 6;
			if (AnnotationSelectionChanged != null)
			{
				AnnotationSelectionChanged(dragged, EventArgs.Empty);
			}
			Invalidate();
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (dragged == null || e.Button != MouseButtons.Left || !(resizing || dragged.AllowMoving))
			{
				return;
			}
			double dx = (e.X - dragStart.X) * 100.0 / Width;
			double dy = (e.Y - dragStart.Y) * 100.0 / Height;
			var args = new AnnotationPositionChangingEventArgs
			{
				Annotation = dragged,
				NewLocationX = resizing ? dragFrom.X : dragFrom.X + dx,
				NewLocationY = resizing ? dragFrom.Y : dragFrom.Y + dy,
				NewSizeWidth = resizing ? dragFrom.Width + dx : dragFrom.Width,
				NewSizeHeight = resizing ? dragFrom.Height + dy : dragFrom.Height,
			};
			if (AnnotationPositionChanging != null)
			{
				AnnotationPositionChanging(this, args);
			}
			dragged.X = args.NewLocationX;
			dragged.Y = args.NewLocationY;
			dragged.Width = args.NewSizeWidth;
			dragged.Height = args.NewSizeHeight;
			Invalidate();
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (dragged != null && AnnotationPositionChanged != null)
			{
				AnnotationPositionChanged(dragged, EventArgs.Empty);
			}
			dragged = null;
		}
	}
}
