using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.IO;
using System.Windows.Forms;

namespace fenvavik.utils
{
	/// <summary>
	/// Property grid editor of a SerializableColor: the colour dialog, and the swatch beside the value.
	/// </summary>
	public class SerializeColorEditor : UITypeEditor
	{
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.Modal;
		}

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			using (ColorDialog dlg = new ColorDialog())
			{
				SerializableColor color = value as SerializableColor;
				if (color != null)
					dlg.Color = color.getColor();
				dlg.FullOpen = true;
				if (dlg.ShowDialog() == DialogResult.OK)
					return new SerializableColor(dlg.Color);
			}
			return value;
		}

		public override bool GetPaintValueSupported(ITypeDescriptorContext context)
		{
			return true;
		}

		public override void PaintValue(PaintValueEventArgs e)
		{
			SerializableColor color = e.Value as SerializableColor;
			if (color != null)
				using (SolidBrush brush = new SolidBrush(color.getColor()))
					e.Graphics.FillRectangle(brush, e.Bounds);
		}
	}

	/// <summary>
	/// Property grid editor of a SerializableFont: the font dialog.
	/// </summary>
	public class SerializeFontEditor : UITypeEditor
	{
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.Modal;
		}

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			using (FontDialog dlg = new FontDialog())
			{
				SerializableFont font = value as SerializableFont;
				if (font != null)
					dlg.Font = font.getFont();
				if (dlg.ShowDialog() == DialogResult.OK)
					return new SerializableFont(dlg.Font);
			}
			return value;
		}
	}

	/// <summary>
	/// Property grid editor of an image or file name of the appearance files: the file is picked
	/// with a dialog and stored by its name relative to the program folder (as it is when it lies
	/// elsewhere).
	/// </summary>
	public class RelativeFileNameEditor : UITypeEditor
	{
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.Modal;
		}

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			using (OpenFileDialog dlg = new OpenFileDialog())
			{
				dlg.InitialDirectory = Application.StartupPath;
				dlg.FileName = value as string;
				if (dlg.ShowDialog() != DialogResult.OK)
					return value;
				string folder = Path.GetFullPath(Application.StartupPath).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
				string file = Path.GetFullPath(dlg.FileName);
				return file.StartsWith(folder, StringComparison.OrdinalIgnoreCase) ? file.Substring(folder.Length) : file;
			}
		}
	}
}
