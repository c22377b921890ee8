// Stand-in for the O2S PDF4NET canvas, pens, brushes and colours: drawing is recorded and played on
// PDFsharp's XGraphics when the document is saved (page sizes may change after AddPage).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using O2S.Components.PDF4NET.Graphics.Shapes;
using PdfSharp.Drawing;

namespace O2S.Components.PDF4NET.Graphics
{
	public enum DashStyle { Solid, Dot }

	public class PDFColor
	{
		internal readonly XColor color;

		public PDFColor(int red, int green, int blue)
		{
			color = XColor.FromArgb(red, green, blue);
		}

		public PDFColor(Color color)
		{
			this.color = XColor.FromArgb(color.A, color.R, color.G, color.B);
		}
	}

	public class PDFPen
	{
		public PDFColor Color { get; set; } = new PDFColor(0, 0, 0);
		public double Width { get; set; } = 1;
		public DashStyle DashStyle { get; set; }

		internal XPen ToXPen()
		{
			return new XPen(Color.color, Width) { DashStyle = DashStyle == DashStyle.Dot ? XDashStyle.Dot : XDashStyle.Solid };
		}
	}

	public class PDFBrush
	{
		readonly PDFColor color;

		public PDFBrush(PDFColor color)
		{
			this.color = color;
		}

		internal XBrush ToXBrush()
		{
			return new XSolidBrush(color.color);
		}
	}

	public class PDFCanvas
	{
		readonly List<Action<XGraphics>> drawing = new List<Action<XGraphics>>();

		/// <summary>Puts the picture in the box (x, y, width, height), turned by angle degrees; JPEG at the
		/// given quality or lossless (Flate). The callers always pass 1 as the ninth argument.</summary>
		public void DrawImage(Bitmap image, double x, double y, double width, double height, double angle,
			KeepAspectRatio keepAspectRatio, int quality, int ninth, ImageCompression compression)
		{
			MemoryStream encoded = new MemoryStream();
			if (compression == ImageCompression.JPEG)
			{
				ImageCodecInfo jpeg = ImageCodecInfo.GetImageEncoders().First(c => c.FormatID == ImageFormat.Jpeg.Guid);
				using (EncoderParameters parameters = new EncoderParameters(1))
				{
					parameters.Param[0] = new EncoderParameter(Encoder.Quality, (long)quality);
					image.Save(encoded, jpeg, parameters);
				}
			}
			else
			{
				image.Save(encoded, ImageFormat.Png);
			}
			encoded.Position = 0;
			drawing.Add(g =>
			{
				using (XImage picture = XImage.FromStream(encoded))
				{
					XGraphicsState state = g.Save();
					if (angle != 0)
						g.RotateAtTransform(angle, new XPoint(x, y));
					g.DrawImage(picture, x, y, width, height);
					g.Restore(state);
				}
			});
		}

		/// <summary>A rectangle outlined with pen and filled with brush (either may be null).</summary>
		public void DrawRectangle2(PDFPen pen, PDFBrush brush, double x, double y, double width, double height, double angle)
		{
			drawing.Add(g =>
			{
				XGraphicsState state = g.Save();
				if (angle != 0)
					g.RotateAtTransform(angle, new XPoint(x, y));
				g.DrawRectangle(pen == null ? null : pen.ToXPen(), brush == null ? null : brush.ToXBrush(), x, y, width, height);
				g.Restore(state);
			});
		}

		public void DrawLine(PDFPen pen, double x1, double y1, double x2, double y2)
		{
			XPen line = pen.ToXPen();
			drawing.Add(g => g.DrawLine(line, x1, y1, x2, y2));
		}

		internal void Render(XGraphics g)
		{
			foreach (Action<XGraphics> draw in drawing)
				draw(g);
			drawing.Clear();
		}
	}
}

namespace O2S.Components.PDF4NET.Graphics.Shapes
{
	/// <summary>Flate (ZLib) is lossless; JPEG takes a quality.</summary>
	public enum ImageCompression { Flate = 0, JPEG = 1, ZLib = Flate, Jpeg = JPEG }

	public enum KeepAspectRatio { None }
}
