/*
 * Tests of the visual objects and of AnimatedPictureBox. Paint renders a visual object into a
 * white bitmap of its parent's size, and the text tests read UserRect after each paint. Animate
 * and most of the animation tests call the box's private InitializeAnimation and AnimateImage by
 * reflection and read its private bitmap field. The checks are pixel colours: blue where the photo
 * has been revealed, white where the filled background still shows.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.Reflection;
using System.Windows.Forms;
using fenvavik.CommonControls;
using fenvavik.Windows.Forms.VisualObjects;
using Xunit;

namespace Fenvavik.Tests.Framework
{
	public class VisualObjectsTests
	{
		/// <summary>
		/// The clip rectangle covers the whole bitmap; the caller disposes the result.
		/// </summary>
		static Bitmap Paint(VOBase vo, Control parent)
		{
			Bitmap shot = new Bitmap(parent.Width, parent.Height);
			using (Graphics g = Graphics.FromImage(shot))
			{
				g.Clear(Color.White);
				vo.Paint(new PaintEventArgs(g, new Rectangle(Point.Empty, shot.Size)));
			}
			return shot;
		}

		[Fact]
		public void TextIsDrawnAtTheFontSizeSet()
		{
			using (Panel parent = new Panel { Size = new Size(400, 200) })
			{
				VOString text = new VOString { Parent = parent };
				text.UserText = "Hg";
				text.FontSize = 12;
				Paint(text, parent).Dispose();
				float small = text.UserRect.Height;
				text.FontSize = 36;
				Paint(text, parent).Dispose();
				// The size triples from 12 to 36; asking only for more than double leaves room for
				// line spacing, and the message shows both heights.
				Assert.True(text.UserRect.Height > small * 2, small + " -> " + text.UserRect.Height);
			}
		}

		[Fact]
		public void TextIsDrawnWithoutAFontSizeSet()
		{
			using (Panel parent = new Panel { Size = new Size(400, 200) })
			{
				VOString text = new VOString { Parent = parent };
				text.UserText = "Hg";
				Paint(text, parent).Dispose();
				Assert.True(text.UserRect.Height > 0);
			}
		}

		[Fact]
		public void ColorIndexSetsTheOutlineColour()
		{
			using (Panel parent = new Panel { Size = new Size(100, 100) })
			{
				VORectangle rect = new VORectangle(10, 10, 50, 50, 1f, 0f, 0f) { Parent = parent };
				// ColorIndex takes a byte, here the KnownColor value of Blue; (10, 30) lies on the
				// left edge of the 10..60 square, so it must be outline, not background.
				rect.ColorIndex = (byte)KnownColor.Blue;
				rect.Activate();
				using (Bitmap shot = Paint(rect, parent))
					Assert.Equal(Color.Blue.ToArgb(), shot.GetPixel(10, 30).ToArgb());
			}
		}

		[Fact]
		public void ResizeKeepsTheHeightAtLeastTheMinimum()
		{
			using (Panel parent = new Panel { Size = new Size(400, 300) })
			{
				// 200 x 20 with the default 16 x 16 minimum: a step of -10 would leave it 10 high
				VORectangle rect = new VORectangle(10, 10, 200, 20, 1f, 0f, 0f) { Parent = parent };
				rect.Activate();
				rect.Resize(-10);
				// The whole rectangle stays as it was: the step is refused, not cut down to the 16
				// pixel minimum.
				Assert.Equal(new RectangleF(10, 10, 200, 20), rect.UserRect);
			}
		}

		/// <summary>
		/// Steps the animation pixel by pixel over a blue photo of the given size and returns what
		/// it shows.
		/// </summary>
		static Bitmap Animate(AnimateType type, int width, int height, int steps)
		{
			using (AnimatedPictureBox box = new AnimatedPictureBox())
			{
				box.AnimateType = type;
				box.StepMode = AnimateStepMode.Pixel;
				box.IncrementPixel = 1;
				box.BackgroundType = AnimateBkType.FillWithColor;
				Bitmap photo = new Bitmap(width, height, PixelFormat.Format24bppRgb);
				using (Graphics g = Graphics.FromImage(photo))
					g.Clear(Color.Blue);
				box.Image = photo;
				BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
				typeof(AnimatedPictureBox).GetMethod("InitializeAnimation", flags).Invoke(box, null);
				MethodInfo step = typeof(AnimatedPictureBox).GetMethod("AnimateImage", flags);
				// The condition does the work: AnimateImage runs once per pass, and the loop stops
				// early when it returns true.
				for (int i = 0; i < steps && !(bool)step.Invoke(box, null); i++) { }
				// The copy outlives the box, which the using block disposes.
				return new Bitmap((Bitmap)typeof(AnimatedPictureBox).GetField("bitmap", flags).GetValue(box));
			}
		}

		[Fact]
		public void LeftTopAnimationOfATallImageDrawsItsLowerRows()
		{
			// 100 one-pixel steps are more than the 40 rows need, so the bottom row, y = 39, must
			// be blue by then.
			using (Bitmap shown = Animate(AnimateType.LeftTop, 4, 40, 100))
				Assert.Equal(Color.Blue.ToArgb(), shown.GetPixel(0, 39).ToArgb());
		}

		[Fact]
		public void HorizontalStepRevealsTheRowsAsked()
		{
			// One step of one pixel reveals row 0 only; row 1 still shows the white fill.
			using (Bitmap shown = Animate(AnimateType.Horizontal, 4, 40, 1))
			{
				Assert.Equal(Color.Blue.ToArgb(), shown.GetPixel(0, 0).ToArgb());
				Assert.Equal(Color.White.ToArgb(), shown.GetPixel(0, 1).ToArgb());
			}
		}

		[Fact]
		public void LoopingAnimationFreesTheBitmapItReplaces()
		{
			using (AnimatedPictureBox box = new AnimatedPictureBox { RunMode = AnimateRunMode.Automatic, LoopAnimation = true, StepMode = AnimateStepMode.Pixel, IncrementPixel = 100 })
			using (Bitmap photo = new Bitmap(4, 4))
			{
				FieldInfo field = typeof(AnimatedPictureBox).GetField("bitmap", BindingFlags.Instance | BindingFlags.NonPublic);
				box.StartAnimation(photo);
				Bitmap first = null, now = null;
				// Polls every 10 ms, at most 500 times (about five seconds), until the field holds
				// a bitmap other than the first one seen.
				for (int i = 0; i < 500 && (first == null || now == first); i++)
				{
					System.Threading.Thread.Sleep(10);
					now = (Bitmap)field.GetValue(box);
					first = first ?? now;
				}
				Assert.NotSame(first, now);
				// Reading Width of a disposed Bitmap throws ArgumentException, so this proves the
				// replaced bitmap was disposed.
				Assert.Throws<System.ArgumentException>(() => first.Width);
			}
		}

		[Fact]
		public void BlackInitialColourGivesAnOpaqueBlackBackground()
		{
			using (AnimatedPictureBox box = new AnimatedPictureBox { BackgroundType = AnimateBkType.FillWithColor, InitialColor = Color.Black })
			{
				box.Image = new Bitmap(4, 4);
				BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
				typeof(AnimatedPictureBox).GetMethod("InitializeAnimation", flags).Invoke(box, null);
				Bitmap shown = (Bitmap)typeof(AnimatedPictureBox).GetField("bitmap", flags).GetValue(box);
				// ToArgb includes alpha, so a transparent black background would fail this.
				Assert.Equal(Color.Black.ToArgb(), shown.GetPixel(0, 0).ToArgb());
			}
		}

		[Fact]
		public void TopToBottomPercentStepRevealsThatShareOfTheRows()
		{
			using (AnimatedPictureBox box = new AnimatedPictureBox { AnimateType = AnimateType.Horizontal, BackgroundType = AnimateBkType.FillWithColor })
			{
				Bitmap photo = new Bitmap(40, 10);
				using (Graphics g = Graphics.FromImage(photo))
					g.Clear(Color.Blue);
				box.Image = photo;
				BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
				typeof(AnimatedPictureBox).GetMethod("InitializeAnimation", flags).Invoke(box, null);
				// Half of the 10 rows: after one step rows 0 to 4 are blue and row 5 is still
				// white.
				box.DoAnimation(50);
				typeof(AnimatedPictureBox).GetMethod("AnimateImage", flags).Invoke(box, null);
				Bitmap shown = (Bitmap)typeof(AnimatedPictureBox).GetField("bitmap", flags).GetValue(box);
				Assert.Equal(Color.Blue.ToArgb(), shown.GetPixel(0, 4).ToArgb());
				Assert.Equal(Color.White.ToArgb(), shown.GetPixel(0, 5).ToArgb());
			}
		}
	}
}
