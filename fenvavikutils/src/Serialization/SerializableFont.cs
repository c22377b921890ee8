using System;
using System.Drawing;
using System.Xml.Serialization;

namespace fenvavik.utils
{
	/// <summary>
	/// Font of the appearance files that XmlSerializer can write and read:
	/// &lt;AppTitleFont Name="Arial" Size="12" Style="Bold" /&gt;.
	/// </summary>
	[Serializable]
	public class SerializableFont
	{
		/// <summary>
		/// An attribute missing from the file leaves the system font's value, because the
		/// serializer only calls setters for attributes present.
		/// </summary>
		private string name = SystemFonts.DefaultFont.Name;
		private float size = SystemFonts.DefaultFont.Size;
		private FontStyle style = FontStyle.Regular;

		public SerializableFont()
		{
		}

		public SerializableFont(Font font)
		{
			name = font.Name;
			size = font.Size;
			style = font.Style;
		}

		[XmlAttribute]
		public string Name
		{
			get { return name; }
			set { name = value; }
		}

		[XmlAttribute]
		public float Size
		{
			get { return size; }
			set { size = value; }
		}

		[XmlAttribute]
		public FontStyle Style
		{
			get { return style; }
			set { style = value; }
		}

		public Font getFont()
		{
			// Each call creates a new Font, which the caller owns and must dispose.
			return new Font(name, size, style);
		}

		public override string ToString()
		{
			return string.Format("{0}; {1}pt; {2}", name, size, style);
		}
	}
}
