/*
 * Saves a colour with alpha and a bold italic font to a temp file via ConfigManager, then checks
 * that they load back unchanged.
 */
using System.Drawing;
using System.IO;
using fenvavik.utils;
using Xunit;

namespace Fenvavik.Tests.Util
{
	public class SerializableTests
	{
		static T RoundTrip<T>(T obj)
		{
			string file = Path.GetTempFileName();
			// The finally block deletes the temp file even when Save or Load throws.
			try
			{
				ConfigManager.Save(file, obj);
				return (T)ConfigManager.Load(file, typeof(T));
			}
			finally { File.Delete(file); }
		}

		[Fact]
		public void ColourAndFontComeBackFromTheXmlFile()
		{
			Color color = RoundTrip(new SerializableColor(Color.FromArgb(128, 242, 10, 3))).getColor();
			// ToArgb compares only the channel values, not how each Color was built.
			Assert.Equal(Color.FromArgb(128, 242, 10, 3).ToArgb(), color.ToArgb());

			SerializableFont font = RoundTrip(new SerializableFont(new Font("Arial", 12.5f, FontStyle.Bold | FontStyle.Italic)));
			Assert.Equal(12.5f, font.getFont().Size);
			Assert.Equal(FontStyle.Bold | FontStyle.Italic, font.getFont().Style);
		}
	}
}
