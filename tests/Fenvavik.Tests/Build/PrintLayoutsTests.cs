/*
 * Checks how fenvavik.PrintLayouts builds and stores layouts: MakeLayout on an automatic Unico
 * layout and on a Copias layout, and a Save/Load round trip through a temporary file. UnicoLayout
 * builds the shared 100 by 150 vertical, centred template page, with a frame only when asked, for
 * LayoutControler or Layout.Save to use.
 */
using System.Drawing;
using System.IO;
using fenvavik.PrintLayouts;
using Xunit;

namespace Fenvavik.Tests.Build
{
	public class PrintLayoutsTests
	{
		// An automatic layout's template page holds no frame: MakeLayout makes one per page from the image size.
		static Layout UnicoLayout(bool withFrame)
		{
			Layout layout = new Layout();
			layout.LayoutName = "Unico 10x15";
			layout.TipoLayOut = TypeLayout.Unico;
			LayoutPage page = new LayoutPage();
			page.LayoutPageVerticalOrintacion = true;
			page.LayoutPageWidth = 100;
			page.LayoutPageHeight = 150;
			page.LayoutCenter = true;
			// Only the save test asks for the frame, so the loaded page has a rectangle whose
			// CoordinateY2 of 140 can be checked.
			if (withFrame)
			{
				ImageRectangle frame = new ImageRectangle();
				frame.CoordinateX2 = 90;
				frame.CoordinateY2 = 140;
				page.AddImageRectangle(frame);
			}
			layout.AddLayoutPage(page);
			return layout;
		}

		[Fact]
		public void MakeLayoutGivesEachImageItsOwnCentredPage()
		{
			string[] paths = { "a.jpg", "b.jpg", "c.jpg" };
			// Three paths give three pages; an 80 by 120 image on the 100 by 150 page leaves 20
			// and 30 spare, so centring puts each frame at (10, 15).
			Layout made = new LayoutControler().MakeLayout(UnicoLayout(false), paths, new Size(80, 120), 1);

			Assert.Equal(3, made.LayoutPages.Count);
			for (int i = 0; i < paths.Length; i++)
			{
				ImageRectangle frame = (ImageRectangle)((LayoutPage)made.LayoutPages[i]).LayoutImageRectangles[0];
				Assert.Equal(paths[i], frame.ImagePath);
				Assert.Equal(10f, frame.CoordinateX);
				Assert.Equal(15f, frame.CoordinateY);
			}
		}

		[Fact]
		public void CopiesLayoutKeepsItsSlotsInsideTheBleed()
		{
			Layout layout = new Layout();
			layout.LayoutName = "Copias 10x15";
			layout.TipoLayOut = TypeLayout.Copias;
			LayoutPage page = new LayoutPage();
			page.LayoutPageVerticalOrintacion = true;
			page.LayoutPageWidth = 100;
			page.LayoutPageHeight = 150;
			page.LayoutSangria = new SizeF(5, 5);
			layout.AddLayoutPage(page);

			Layout made = new LayoutControler().MakeLayout(layout, new[] { "a.jpg" }, new Size(37, 57), 1);

			// 90 x 140 inside the bleed: 2 columns of 37 and 2 rows of 57
			LayoutPage first = (LayoutPage)made.LayoutPages[0];
			Assert.Equal(4, first.LayoutImageRectangles.Count);
			foreach (ImageRectangle frame in first.LayoutImageRectangles)
			{
				// The first slot ends at bleed plus one width, 5 + 37 = 42, and none may pass the
				// right bleed edge, 100 - 5 = 95; rows run from 5 + 57 = 62 to 150 - 5 = 145.
				Assert.InRange(frame.CoordinateX2, 42f, 95f);
				Assert.InRange(frame.CoordinateY2, 62f, 145f);
			}
		}

		[Fact]
		public void SavedLayoutLoadsBackWithItsPagesAndFrames()
		{
			string file = Path.GetTempFileName();
			Assert.True(Layout.Save(UnicoLayout(true), file));
			Layout loaded = Layout.Load(file);
			// The file is gone before the asserts, so they test only what Load already returned.
			File.Delete(file);

			Assert.Equal("Unico 10x15", loaded.LayoutName);
			Assert.Equal(TypeLayout.Unico, loaded.TipoLayOut);
			LayoutPage page = (LayoutPage)loaded.LayoutPages[0];
			Assert.Equal(150f, page.LayoutPageHeight);
			Assert.Equal(140f, ((ImageRectangle)page.LayoutImageRectangles[0]).CoordinateY2);
		}
	}
}
