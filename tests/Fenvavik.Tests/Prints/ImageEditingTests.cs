/*
 * Checks image edits by exact or ranged pixel values on generated pictures, kept in a per-instance
 * temporary folder that Dispose deletes. It covers a command list replayed by
 * EditImageProcess.ExecuteCommands, ChangeIntensityCommand run directly on a RasterImage, and
 * ImageWaterMark rendering over a black picture.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using fenvavik.utils.Image;
using fenvavik.utils.Image.ImageEdit;
using Leadtools;
using QuadaLor.WaterMark;
using Xunit;

namespace Fenvavik.Tests.Prints
{
	public class ImageEditingTests : IDisposable
	{
		readonly string dir = Path.Combine(Path.GetTempPath(), "prints-" + Guid.NewGuid().ToString("N"));

		public ImageEditingTests()
		{
			Directory.CreateDirectory(dir);
		}

		public void Dispose()
		{
			Directory.Delete(dir, true);
		}

		/// <summary>A 200 x 100 picture: left half dark red, right half dark blue.</summary>
		string RedBluePicture()
		{
			string file = Path.Combine(dir, "photo.png");
			using (Bitmap b = new Bitmap(200, 100))
			{
				using (Graphics g = Graphics.FromImage(b))
				{
					g.Clear(Color.FromArgb(0, 0, 120));
					g.FillRectangle(new SolidBrush(Color.FromArgb(120, 0, 0)), 0, 0, 100, 100);
				}
				b.Save(file, ImageFormat.Png);
			}
			return file;
		}

		[Fact]
		public void EditCommandsCropRotateAndBrightenThePicture()
		{
			EditImageProcess edit = new EditImageProcess(RedBluePicture(), false);
			// the left three quarters, chosen on a 20 x 10 thumbnail; a quarter turn clockwise; brighter
			edit.addCrop(new Rectangle(0, 0, 15, 10), 20, 10);
			edit.addRotate(90 * 100);
			edit.addManualAdjust(500, ManualAdjust.ManualCommand.Brightness);
			Bitmap engine = null;

			IRasterImage result = edit.ExecuteCommands(ref engine);

			Assert.NotNull(result);
			using (Bitmap b = (Bitmap)result.ConvertToGdiPlusImage())
			{
				// The crop scales the 15 x 10 thumbnail rectangle by 200 / 20 and 100 / 10 to 150
				// x 100 of the picture, and the quarter turn swaps that to 100 x 150.
				Assert.Equal(new Size(100, 150), b.Size);
				// the red left part is now on top, the blue on the bottom, both 127 levels brighter
				Assert.Equal(Color.FromArgb(247, 127, 127).ToArgb(), b.GetPixel(50, 20).ToArgb());
				Assert.Equal(Color.FromArgb(127, 127, 247).ToArgb(), b.GetPixel(50, 140).ToArgb());
			}
		}

		[Fact]
		public void IntensityCommandSpreadsTheTonesLikeContrast()
		{
			using (Bitmap grey = new Bitmap(10, 10))
			{
				using (Graphics g = Graphics.FromImage(grey))
					g.Clear(Color.FromArgb(100, 100, 100));
				using (RasterImage image = new RasterImage(grey))
				{
					// Intensity 200 moves a flat grey of 100 to 94; the exact value fixes the
					// command's tone curve.
					new fenvavik.utils.Image.Editing.ChangeIntensityCommand(200).Process(image);

					using (Bitmap b = (Bitmap)image.ConvertToGdiPlusImage())
						Assert.Equal(Color.FromArgb(94, 94, 94).ToArgb(), b.GetPixel(5, 5).ToArgb());
				}
			}
		}

		[Fact]
		public void WatermarkCoversThePictureInsideItsMargin()
		{
			string photo = Path.Combine(dir, "black.png"), marked = Path.Combine(dir, "marked.png");
			using (Bitmap b = new Bitmap(400, 300))
			{
				using (Graphics g = Graphics.FromImage(b))
					g.Clear(Color.Black);
				b.Save(photo, ImageFormat.Png);
			}
			ConfigImageWaterMark config = new ConfigImageWaterMark();
			// Only the opacity is set, so the rest of the mark's layout comes from
			// ConfigImageWaterMark's defaults.
			config.OpacityImage = 150;

			Assert.True(ImageWaterMark.RenderImageWaterMark(photo, config, marked));

			using (Bitmap b = new Bitmap(marked))
			{
				// the mark spans 98% of the picture from 1% of its sides, half transparent
				Assert.InRange(b.GetPixel(200, 150).R, 100, 160);
				// 1% of 400 x 300 is 4 and 3 pixels, so (1, 1) and (398, 298) fall in the margin
				// and stay black.
				Assert.Equal(0, b.GetPixel(1, 1).R);
				Assert.Equal(0, b.GetPixel(398, 298).R);
			}
		}
	}
}
