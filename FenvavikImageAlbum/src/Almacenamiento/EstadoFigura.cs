using System;
using System.Xml.Serialization;

namespace Fenvavik.ImageAlbum.Almacenamiento
{
	/// <summary>Estado guardado de un estilo (colores como ARGB).</summary>
	[Serializable]
	[XmlType(TypeName = "Estilo")]
	public sealed class EstadoEstilo
	{
		[XmlAttribute]
		public int relleno;
		[XmlAttribute]
		public int borde;
		[XmlAttribute]
		public float grosorBorde;
		[XmlAttribute]
		public bool sombra;
		public string texturaInterior = string.Empty;
		public string texturaContorno = string.Empty;
	}

	/// <summary>Estado guardado de una imagen del diseño.</summary>
	[Serializable]
	[XmlType(TypeName = "Imagen")]
	public sealed class EstadoImagen
	{
		[XmlAttribute]
		public string clave = string.Empty;
	}

	/// <summary>Estado guardado de una referencia a una imagen de un catálogo.</summary>
	[Serializable]
	[XmlType(TypeName = "ReferenciaImagen")]
	public sealed class EstadoReferenciaImagen
	{
		[XmlAttribute]
		public string catalogo = string.Empty;
		[XmlAttribute]
		public string clave = string.Empty;
	}

	/// <summary>Estado plano de una figura con su tema.</summary>
	[Serializable]
	[XmlType(TypeName = "Figura")]
	public sealed class EstadoFigura
	{
		public string texto = string.Empty;
		public EstadoImagen ImagenFondo = new EstadoImagen();
		public EstadoMascaraFigura Mascara = new EstadoMascaraFigura();
		public EstadoEstilo EstiloForma = new EstadoEstilo();
		public EstadoEstilo EstiloTexto = new EstadoEstilo();
		public bool dibujarBordes;
		public float grosorBordes;
		public int colorBordes;
		public bool dibujarSombra;
		public float despSombraH;
		public float despSombraV;
		public int colorSombra;
		public bool textoVertical;
		public bool textoDerecha;
	}
}
