/*
 * Puts a PrintViewer in a 400×300 window and loads a 1500×1000 red photo with 150×100 paper, so
 * both have the same 3:2 shape. It then adds a crop rectangle and checks three things: the drawn
 * image width, the crop in image pixels, and that the control really paints the photo.
 */
using System.Drawing;
using System.Windows.Forms;
using fenvavik.Windows.Forms;
using Xunit;

namespace Fenvavik.Tests.CommonUI
{
	public class PrintViewerTests
	{
		[Fact]
		public void ShowsTheImageAndItsCropRectangleCentredOnIt()
		{
			using (Form form = new Form())
			using (Bitmap photo = new Bitmap(1500, 1000))
			{
				using (Graphics g = Graphics.FromImage(photo))
					g.Clear(Color.Red);
				form.ClientSize = new Size(400, 300);
				PrintViewer viewer = new PrintViewer();
				viewer.Dock = DockStyle.Fill;
				form.Controls.Add(viewer);
				form.Show();
				viewer.PaperWidth = 150;
				viewer.PaperHeight = 100;
				viewer.BitmapImage = photo;
				viewer.AddCropRectangle();
				// Lets the pending layout and paint messages run before the viewer's rectangles
				// are read.
				Application.DoEvents();

				RectangleF image = viewer.ImageRectangle;
				Assert.Equal(370f, image.Width, 0);
				// the crop, in image pixels: 80% of the paper's size, centred on the photo
				Rectangle crop = viewer.CropRectangle;
				Assert.Equal(1200, crop.Width);
				// The height is allowed one pixel either way for rounding. 80% of 1000 is 800.
				Assert.InRange(crop.Height, 799, 801);
				// The crop is centred: (1500 − 1200) / 2 = 150 and (1000 − 800) / 2 = 100.
				Assert.Equal(new Point(150, 100), crop.Location);

				using (Bitmap shot = new Bitmap(viewer.Width, viewer.Height))
				{
					viewer.DrawToBitmap(shot, new Rectangle(Point.Empty, shot.Size));
					// The pixel at the centre of the image rectangle must be the photo's red,
					// which shows the bitmap is drawn where ImageRectangle says.
					Color centre = shot.GetPixel((int)(image.X + image.Width / 2), (int)(image.Y + image.Height / 2));
					Assert.Equal(Color.Red.ToArgb(), centre.ToArgb());
				}
			}
		}
	}
}
