/*
 * Product of a saved composition, as XmlSerializer stores it: code, catalogue, accounting code and
 * work type as attributes, and the name as an element. Strings default to empty.
 */
using System;
using System.Xml.Serialization;
using Fenvavik.IOF;

namespace Fenvavik.ImageAlbum.Almacenamiento
{
	/// <summary>Estado guardado del producto de una composición.</summary>
	[Serializable]
	[XmlType(TypeName = "Producto")]
	public sealed class EstadoProducto
	{
		[XmlAttribute]
		public string codigoProducto = string.Empty;
		[XmlAttribute]
		public string catalogoProducto = string.Empty;
		[XmlAttribute]
		public string codigoContable = string.Empty;
		[XmlAttribute]
		public WorkTypeIOF workType;
		public string nombre = string.Empty;
	}
}
