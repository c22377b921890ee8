/*
 * Maps one ProductSpec XML element: the scalar fields are attributes, and the cover and sheet
 * sizes are child elements with width and height attributes. ToSizeF turns each size into the
 * SizeF the catalog uses.
 */
using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Drawing;
namespace Fenvavik.ImageAlbum.Rendering.Dalnebex
{
	[Serializable]
	[XmlType(TypeName="ProductSpec")]
	public sealed class DalnebexProductSpec
	{
		[XmlAttribute]
		public string productId=string.Empty;
		[XmlAttribute]
		public int coverCount;
		[XmlAttribute]
		public string productName=string.Empty;
		/// <summary>
		/// If the XML has no child element for a size, the initializer keeps a 0 x 0 size.
		/// </summary>
		public PaperSize CoverSize=new PaperSize();
		public PaperSize SheetSize=new PaperSize();
		[XmlAttribute]
		public int sheetCount;
		[XmlAttribute]
		public int pageCount;
	}
	[Serializable]
	public sealed class PaperSize
	{
		[XmlAttribute]
		public float width;
		[XmlAttribute]
		public float height;
		public SizeF ToSizeF()
		{
			return new SizeF(this.width, this.height);
		}
	}
}
