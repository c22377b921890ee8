using System;
using System.Drawing;
using System.Xml.Serialization;

namespace fenvavik.utils
{
	/// <summary>
	/// Colour of the appearance files that XmlSerializer can write and read:
	/// &lt;AppBackColor A="255" R="242" G="242" B="242" /&gt;.
	/// </summary>
	[Serializable]
	public class SerializableColor
	{
		private Color color = Color.Empty;

		public SerializableColor()
		{
		}

		public SerializableColor(Color color)
		{
			this.color = color;
		}

		[XmlAttribute]
		public byte A
		{
			get { return color.A; }
			// XmlSerializer sets the attributes one at a time, so each setter rebuilds the colour
			// from the other three channels. A colour read back this way is never a named colour.
			set { color = Color.FromArgb(value, color.R, color.G, color.B); }
		}

		[XmlAttribute]
		public byte R
		{
			get { return color.R; }
			set { color = Color.FromArgb(color.A, value, color.G, color.B); }
		}

		[XmlAttribute]
		public byte G
		{
			get { return color.G; }
			set { color = Color.FromArgb(color.A, color.R, value, color.B); }
		}

		[XmlAttribute]
		public byte B
		{
			get { return color.B; }
			set { color = Color.FromArgb(color.A, color.R, color.G, value); }
		}

		public Color getColor()
		{
			return color;
		}

		public override string ToString()
		{
			// Named colours print their name; others print the channels, e.g. "255; 242; 242;
			// 242".
			return color.IsNamedColor ? color.Name : string.Format("{0}; {1}; {2}; {3}", color.A, color.R, color.G, color.B);
		}
	}
}
