// Stands in for Spire.Pdf (namespace Spire.Pdf.AutomaticFields): the page number, page count and composite
// fields that the report generators draw in a section's bottom band. Their text is filled per page when the
// document is saved through PDFsharp 6.2.4.
using System.Drawing;
using System.Linq;
using PdfSharp.Drawing;
using Spire.Pdf.Graphics;

namespace Spire.Pdf.AutomaticFields
{
	public abstract class PdfAutomaticField
	{
		public PdfFontBase Font { get; set; }
		public PdfBrush Brush { get; set; }
		public PdfStringFormat StringFormat { get; set; }

		internal abstract string Value(PageInfo page);

		public void Draw(PdfCanvas canvas, float x, float y)
		{
			PdfFontBase font = Font ?? new PdfTrueTypeFont(new Font("Arial", 8));
			XBrush brush = (Brush ?? PdfBrushes.Black).ToX(canvas.Alpha);
			PdfStringFormat format = PdfStringFormat.Copy(StringFormat);
			canvas.Add((g, p) => font.Draw(g, Value(p), brush, new RectangleF(x, y, 0, 0), format));
		}
	}

	/// <summary>The page's number in the document.</summary>
	public class PdfPageNumberField : PdfAutomaticField
	{
		internal override string Value(PageInfo page)
		{
			return page.Number.ToString();
		}
	}

	/// <summary>The number of pages in the document.</summary>
	public class PdfPageCountField : PdfAutomaticField
	{
		internal override string Value(PageInfo page)
		{
			return page.Count.ToString();
		}
	}

	/// <summary>Text with {0}, {1} ... filled from its fields in order.</summary>
	public class PdfCompositeField : PdfAutomaticField
	{
		public PdfCompositeField()
		{
			Text = string.Empty;
		}

		public PdfCompositeField(params PdfAutomaticField[] fields) : this()
		{
			AutomaticFields = fields;
		}

		public PdfAutomaticField[] AutomaticFields { get; set; }
		public string Text { get; set; }

		internal override string Value(PageInfo page)
		{
			return string.Format(Text, (AutomaticFields ?? new PdfAutomaticField[0]).Select(f => (object)f.Value(page)).ToArray());
		}
	}
}
