using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using fenvavik.utils.Image;
using Xunit;

namespace Fenvavik.Tests.Prints
{
	/// <summary>
	/// The edits a print carries, replayed on its photo as the print screen does when it renders.
	/// </summary>
	public class ImageEditTests : IDisposable
	{
		private readonly string photo = Path.Combine(Path.GetTempPath(), "redeyes-" + Guid.NewGuid().ToString("N") + ".png");

		[Fact]
		public void RedEyesAreTakenOutOfTheMarkedAreaOnly()
		{
			// two red eyes on a grey face; the left one is marked on a 100 x 50 thumbnail
			using (Bitmap face = new Bitmap(400, 200))
			using (Graphics g = Graphics.FromImage(face))
			{
				g.Clear(Color.FromArgb(180, 150, 130));
				g.FillEllipse(Brushes.Red, 80, 80, 40, 40);
				g.FillEllipse(Brushes.Red, 280, 80, 40, 40);
				face.Save(photo, ImageFormat.Png);
			}
			EditImageProcess editor = new EditImageProcess(photo, false);
			editor.addRedEyes(new Rectangle(15, 15, 20, 20), 100, 50);

			Bitmap result = null;
			using (Leadtools.IRasterImage edited = editor.ExecuteCommands(ref result))
			using (Bitmap image = (Bitmap)edited.ConvertToGdiPlusImage())
			{
				Color left = image.GetPixel(100, 100), right = image.GetPixel(300, 100), skin = image.GetPixel(20, 20);
				Assert.True(left.R < 100, left.ToString());
				Assert.Equal(Color.Red.ToArgb(), right.ToArgb());
				Assert.Equal(Color.FromArgb(180, 150, 130).ToArgb(), skin.ToArgb());
			}
		}

		public void Dispose()
		{
			File.Delete(photo);
		}
	}
}
