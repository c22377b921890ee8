// Stand-in for the O2S PDF4NET document model: PDFDocument, PDFPage, logical units and file merging,
// handed on to PDFsharp. Only the members our code calls.
using System;
using System.Collections.Generic;
using O2S.Components.PDF4NET.Graphics;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;

namespace O2S.Components.PDF4NET
{
	public enum PageOrientation { Automatic }

	/// <summary>The unit of page sizes and drawing coordinates; the base unit is the PDF point.</summary>
	public class PDFLogicalUnit
	{
		internal virtual double PointsPerUnit { get { return 1; } }
	}

	/// <summary>Millimetres.</summary>
	public class PDFMMLogicalUnit : PDFLogicalUnit
	{
		internal override double PointsPerUnit { get { return 72 / 25.4; } }
	}

	public class PDFDocument : IDisposable
	{
		internal readonly PdfDocument document;
		readonly List<PDFPage> pages = new List<PDFPage>();

		public PDFDocument() : this(new PdfDocument())
		{
		}

		internal PDFDocument(PdfDocument document)
		{
			this.document = document;
			PageLogicalUnit = new PDFLogicalUnit();
		}

		public PDFLogicalUnit PageLogicalUnit { get; set; }

		public PDFPage AddPage()
		{
			PDFPage page = new PDFPage(this, document.AddPage());
			pages.Add(page);
			return page;
		}

		/// <summary>Lays out the pages at their final size, draws what was put on their canvas and writes the file.</summary>
		public void SaveToFile(string fileName)
		{
			foreach (PDFPage page in pages)
				page.Render();
			pages.Clear();
			document.Save(fileName);
		}

		public void Dispose()
		{
			document.Dispose();
		}
	}

	public class PDFPage
	{
		readonly PDFDocument owner;
		readonly PdfPage page;

		internal PDFPage(PDFDocument owner, PdfPage page)
		{
			this.owner = owner;
			this.page = page;
			Width = (float)(595 / Scale);
			Height = (float)(842 / Scale);
			Canvas = new PDFCanvas();
		}

		/// <summary>In the document's PageLogicalUnit.</summary>
		public float Width { get; set; }
		public float Height { get; set; }
		public PageOrientation Orientation { get; set; }
		public PDFCanvas Canvas { get; private set; }

		double Scale { get { return owner.PageLogicalUnit.PointsPerUnit; } }

		internal void Render()
		{
			page.Width = XUnit.FromPoint(Width * Scale);
			page.Height = XUnit.FromPoint(Height * Scale);
			using (XGraphics g = XGraphics.FromPdfPage(page))
			{
				g.ScaleTransform(Scale);
				Canvas.Render(g);
			}
		}
	}
}

namespace O2S.Components.PDF4NET.PDFFile
{
	public class PDFFile
	{
		/// <summary>One document holding the pages of every file, in order.</summary>
		public static PDFDocument MergeFiles(string[] fileNames)
		{
			PdfDocument merged = new PdfDocument();
			foreach (string fileName in fileNames)
				using (PdfDocument part = PdfReader.Open(fileName, PdfDocumentOpenMode.Import))
					foreach (PdfPage page in part.Pages)
						merged.AddPage(page);
			return new PDFDocument(merged);
		}
	}
}
