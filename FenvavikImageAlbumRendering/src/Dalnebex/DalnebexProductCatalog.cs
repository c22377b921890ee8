using System;
using System.Xml.Serialization;
using System.IO;
using System.Xml.Schema;
namespace Fenvavik.ImageAlbum.Rendering.Dalnebex
{
	[XmlType("ProductCatalog")]
	[XmlRoot]
	[Serializable]
	public sealed class DalnebexProductCatalog
	{
		/// <summary>
		/// An empty array rather than null, so Load still returns an empty list when the document
		/// has no product list.
		/// </summary>
		public DalnebexProductSpec[] ProductList=new DalnebexProductSpec[0];

		public static DalnebexProductSpec[] Load(Stream stream)
		{
			if (stream==null)
			{
				throw new ArgumentNullException("stream");
			}
			// The root element is expected as DalnebexProductCatalog, since XmlRoot gives no name and
			// XmlType only names the type.
			XmlSerializer xmlSerializer = new XmlSerializer(typeof(DalnebexProductCatalog));
			DalnebexProductCatalog config=(DalnebexProductCatalog)xmlSerializer.Deserialize(stream);
			return config.ProductList;
		}
	}
}
