// Stand-in for the Infragistics library, written from our callers: Appearance holds the colours, font, image and
// alignment the designer code sets, and applies them to the Windows Forms control it belongs to.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
	public class FontData
	{
		internal event EventHandler Changed;
		string name;
		float sizeInPoints;
		DefaultableBoolean bold, underline;

		public string Name { get { return name; } set { name = value; OnChanged(); } }
		public float SizeInPoints { get { return sizeInPoints; } set { sizeInPoints = value; OnChanged(); } }
		public DefaultableBoolean Bold { get { return bold; } set { bold = value; OnChanged(); } }
		public string BoldAsString { get { return Bold.ToString(); } set { Bold = (DefaultableBoolean)Enum.Parse(typeof(DefaultableBoolean), value, true); } }
		public DefaultableBoolean Underline { get { return underline; } set { underline = value; OnChanged(); } }

		public void Reset() { name = null; sizeInPoints = 0; bold = underline = DefaultableBoolean.Default; OnChanged(); }

		internal bool IsSet { get { return name != null || sizeInPoints > 0 || bold != 0 || underline != 0; } }

		internal Font CreateFont(Font baseFont)
		{
			if (!IsSet) return null;
			FontStyle style = baseFont.Style;
			style = Flag(style, FontStyle.Bold, bold);
			style = Flag(style, FontStyle.Underline, underline);
			try { return new Font(name ?? baseFont.FontFamily.Name, sizeInPoints > 0 ? sizeInPoints : baseFont.SizeInPoints, style, GraphicsUnit.Point); }
			catch (ArgumentException) { return null; }
		}

		static FontStyle Flag(FontStyle s, FontStyle f, DefaultableBoolean v)
		{
			return v == DefaultableBoolean.True ? s | f : v == DefaultableBoolean.False ? s & ~f : s;
		}

		void OnChanged() { if (Changed != null) Changed(this, EventArgs.Empty); }
	}

	public class Appearance
	{
		internal event EventHandler Changed;
		Color backColor = Color.Empty, backColor2 = Color.Empty, foreColor = Color.Empty, borderColor = Color.Empty;
		object image;
		Image imageBackground;
		HAlign textHAlign, imageHAlign;
		VAlign textVAlign, imageVAlign;
		ImageBackgroundStyle imageBackgroundStyle;
		Alpha backColorAlpha;
		readonly FontData fontData = new FontData();

		public Appearance() { fontData.Changed += delegate { OnChanged(); }; }

		public Color BackColor { get { return backColor; } set { backColor = value; OnChanged(); } }
		public Color BackColor2 { get { return backColor2; } set { backColor2 = value; OnChanged(); } }
		public Color ForeColor { get { return foreColor; } set { foreColor = value; OnChanged(); } }
		public Color BorderColor { get { return borderColor; } set { borderColor = value; OnChanged(); } }
		public Color BorderColor3DBase { get; set; }
		public Color BackColorDisabled { get; set; }
		public Color ForeColorDisabled { get; set; }
		public Color BackColorDisabled2 { get; set; }
		public string TextHAlignAsString { get { return TextHAlign.ToString(); } set { TextHAlign = (HAlign)Enum.Parse(typeof(HAlign), value, true); } }
		public string TextVAlignAsString { get { return TextVAlign.ToString(); } set { TextVAlign = (VAlign)Enum.Parse(typeof(VAlign), value, true); } }
		public object Image { get { return image; } set { image = value; OnChanged(); } }
		public Image ImageBackground { get { return imageBackground; } set { imageBackground = value; OnChanged(); } }
		public ImageBackgroundStyle ImageBackgroundStyle { get { return imageBackgroundStyle; } set { imageBackgroundStyle = value; OnChanged(); } }
		/// <summary>
		/// ImageBackgroundOrigin, and from the next lines the gradient and hatch styles, the border
		/// and disabled colours and every alpha but BackColorAlpha, are stored but never applied by
		/// ApplyTo in this stub; BackColor2 and BorderColor are likewise never applied.
		/// Infragistics controls paint with these settings.
		/// </summary>
		public ImageBackgroundOrigin ImageBackgroundOrigin { get; set; }
		public HAlign TextHAlign { get { return textHAlign; } set { textHAlign = value; OnChanged(); } }
		public VAlign TextVAlign { get { return textVAlign; } set { textVAlign = value; OnChanged(); } }
		public HAlign ImageHAlign { get { return imageHAlign; } set { imageHAlign = value; OnChanged(); } }
		public VAlign ImageVAlign { get { return imageVAlign; } set { imageVAlign = value; OnChanged(); } }
		public GradientStyle BackGradientStyle { get; set; }
		public BackHatchStyle BackHatchStyle { get; set; }
		public Alpha BackColorAlpha { get { return backColorAlpha; } set { backColorAlpha = value; OnChanged(); } }
		public Alpha BorderAlpha { get; set; }
		public Alpha ImageAlpha { get; set; }
		public Alpha ImageBackgroundAlpha { get; set; }
		public Alpha ThemedElementAlpha { get; set; }
		public int AlphaLevel { get; set; }
		public Cursor Cursor { get; set; }
		public FontData FontData { get { return fontData; } }

		void OnChanged() { if (Changed != null) Changed(this, EventArgs.Empty); }

		/// <summary>Puts the appearance in the caller's field and calls apply now and every time it changes.</summary>
		internal static void Bind(ref Appearance field, Appearance value, EventHandler apply)
		{
			if (field != null) field.Changed -= apply;
			field = value;
			if (value != null) { value.Changed += apply; apply(value, EventArgs.Empty); }
		}

		/// <summary>
		/// Only an Image object gives a picture here, so an image-list index or key stored in Image
		/// shows as no image; Infragistics also accepts an index or key into the control's image
		/// list.
		/// </summary>
		internal Image GetImage() { return image as Image; }

		/// <summary>Sets the Windows Forms properties of the control from this appearance.</summary>
		internal void ApplyTo(Control c)
		{
			if (!backColor.IsEmpty)
			{
				Color back = backColorAlpha == Alpha.Transparent ? Color.Transparent : backColor;
				try { c.BackColor = back; } catch (ArgumentException) { c.BackColor = Color.FromArgb(255, backColor); }
			}
			else if (backColorAlpha == Alpha.Transparent)
			{
				try { c.BackColor = Color.Transparent; } catch (ArgumentException) { }
			}
			if (!foreColor.IsEmpty) c.ForeColor = foreColor;
			Font f = fontData.CreateFont(c.Font);
			if (f != null) c.Font = f;
			if (imageBackground != null)
			{
				c.BackgroundImage = imageBackground;
				c.BackgroundImageLayout = imageBackgroundStyle == ImageBackgroundStyle.Centered ? ImageLayout.Center : ImageLayout.Stretch;
			}
			if (Cursor != null) c.Cursor = Cursor;
			Label label = c as Label;
			ButtonBase button = c as ButtonBase;
			Image img = GetImage();
			if (label != null)
			{
				if (img != null) { label.Image = img; label.ImageAlign = Align(imageHAlign, imageVAlign, ContentAlignment.MiddleCenter); }
				label.TextAlign = Align(textHAlign, textVAlign, label.TextAlign);
			}
			else if (button != null)
			{
				if (img != null) { button.Image = img; button.ImageAlign = Align(imageHAlign, imageVAlign, ContentAlignment.MiddleCenter); }
				button.TextAlign = Align(textHAlign, textVAlign, button.TextAlign);
			}
			else if (c is PictureBox && img != null)
				((PictureBox)c).Image = img;
		}

		internal static ContentAlignment Align(HAlign h, VAlign v, ContentAlignment current)
		{
			int col = h == HAlign.Left ? 0 : h == HAlign.Center ? 1 : h == HAlign.Right ? 2 : ColumnOf(current);
			int row = v == VAlign.Top ? 0 : v == VAlign.Middle ? 1 : v == VAlign.Bottom ? 2 : RowOf(current);
			return (ContentAlignment)(1 << (row * 4 + col));
		}

		static int ColumnOf(ContentAlignment a) { int i = Log2((int)a); return i % 4; }
		static int RowOf(ContentAlignment a) { int i = Log2((int)a); return i / 4; }
		static int Log2(int x) { int i = 0; while (x > 1) { x >>= 1; i++; } return i; }
	}

	/// <summary>Space kept free inside each edge.</summary>
	public class EdgeMargins
	{
		public int Left { get; set; }
		public int Top { get; set; }
		public int Right { get; set; }
		public int Bottom { get; set; }
	}

	/// <summary>A number that may be left at its default.</summary>
	public struct DefaultableInteger
	{
		readonly int? value;
		public DefaultableInteger(int value) { this.value = value; }
		public static implicit operator DefaultableInteger(int value) { return new DefaultableInteger(value); }
		/// <summary>The number; 0 while left at its default.</summary>
		public int Value { get { return value ?? 0; } }
	}
}
