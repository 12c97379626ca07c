// Stand-in for the outside LED indicator control (not to be had here): an on/off lamp whose Active
// property the Diagnostics screen sets. The type sits in the global namespace, so no namespace named
// "Led" may exist: the unused "using Led...;" lines of the app are deleted.
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

public class Led : Control
{
	private bool _active;

	public Led()
	{
		SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
		BackColor = Color.Transparent;
		Size = new Size(16, 16);
	}

	/// <summary>True lights the lamp, false dims it.</summary>
	public bool Active
	{
		get { return _active; }
		set
		{
			if (_active == value)
				return;
			_active = value;
			Invalidate();
		}
	}

	protected override void OnPaint(PaintEventArgs e)
	{
		base.OnPaint(e);
		int diameter = System.Math.Min(ClientSize.Width, ClientSize.Height) - 1;
		if (diameter <= 0)
			return;
		Rectangle lamp = new Rectangle((ClientSize.Width - diameter) / 2, (ClientSize.Height - diameter) / 2, diameter, diameter);
		e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
		using (Brush fill = new SolidBrush(_active ? Color.Lime : Color.DarkGreen))
			e.Graphics.FillEllipse(fill, lamp);
		e.Graphics.DrawEllipse(Pens.DimGray, lamp);
	}
}
