using System;
using System.Drawing;
using System.Xml.Serialization;

namespace Fenvavik.ImageAlbum.Catalogacion.Imagenes
{
	/// <summary>
	/// Una región de ojos rojos marcada a mano, en pixels de la foto mostrada a thumbWidth x
	/// thumbHeight (AjusteRedEyes.Marco). Serialized under OpRedEyes.
	/// </summary>
	[Serializable, XmlType("OpRedEyes")]
	public sealed class InfoPictureOpRedEyes : InfoPictureOperation
	{
		[XmlAttribute]
		public int x = 0;
		[XmlAttribute]
		public int y = 0;
		[XmlAttribute]
		public int width = 0;
		[XmlAttribute]
		public int height = 0;
		[XmlAttribute]
		public int thumbWidth = 0;
		[XmlAttribute]
		public int thumbHeight = 0;

		#region constructores
		public InfoPictureOpRedEyes()
		{
			op = InfoPictureOp.None;
		}

		public InfoPictureOpRedEyes(InfoPictureOp op, Rectangle region, Size thumb)
		{
			this.op = op;
			x = region.X;
			y = region.Y;
			width = region.Width;
			height = region.Height;
			thumbWidth = thumb.Width;
			thumbHeight = thumb.Height;
		}
		#endregion

		#region miembros de InfoPictureOperation
		public override InfoPictureOperation Duplicar()
		{
			return new InfoPictureOpRedEyes(op, new Rectangle(x, y, width, height), new Size(thumbWidth, thumbHeight));
		}
		#endregion
	}
}
