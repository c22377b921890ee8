/*
 * Plain data classes that record album state for XML storage. Fields marked XmlAttribute are
 * written as attributes, the others as child elements, and XmlType sets the element type names.
 * Colours are kept as ARGB integers made from System.Drawing colours. EstadoTemaFigura bundles the
 * text, style, image, mask, shadow, border and writing-direction states into one figure theme.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Xml.Serialization;

namespace Fenvavik.ImageAlbum.Almacenamiento
{
	[Serializable]
	[XmlType(TypeName	= "LineaTexto")]
	public sealed class EstadoLineaTexto
	{
		/// <summary>
		/// The line's position is written as the x and y attributes, while the text is written as a
		/// child element.
		/// </summary>
		[XmlAttribute]
		public float	x;
		[XmlAttribute]
		public float	y;

		public string	texto	= string.Empty;

		public EstadoLineaTexto()
		{
		}
	}

	#region BloqueTexto
	[Serializable]
	[XmlType(TypeName	= "BloqueTexto")]
	public sealed class EstadoBloqueTexto
	{
		[XmlAttribute]
		public bool	rightToLeft;

		/// <summary>
		/// Starts as an empty array rather than null, so a new block serializes and enumerates with
		/// no lines.
		/// </summary>
		public EstadoLineaTexto[]	Lineas	= new EstadoLineaTexto[0];

		public EstadoBloqueTexto()
		{
		}
	}
	#endregion

	#region MarcoPredeterminado
	[Serializable]
	[XmlType(TypeName	= "MarcoPredeterminado")]
	public sealed class MarcoPredeterminado
	{
		/// <summary>
		/// No fields in this class carry XmlAttribute, so each lock, drawing and geometry setting
		/// is written as its own child element.
		/// </summary>
		public bool		bloquearRatio	= false;
		public bool		bloquearDimension	= false;
		public bool		bloquearAngulo	= false;
		public bool		bloquearForma	= false;

		public bool		dibujarBordes	= false;
		public bool		dibujarSombra	= false;

		/// <summary>
		/// These flags mirror the vertical and derecha attributes of EstadoEscritura, but here they
		/// are stored as elements.
		/// </summary>
		public bool		textoVertical	= false;	// Indica si el texto se alinea vertical
		public bool		textoDerecha	= false;	// Indica si el texto se alinea al lado derecho
		
		public float	altura;
		public float	anchura;
		public float	angulo;

		// Geometrias de sombreados
		public float			grosorBordes	= 0.3f;
		/// <summary>
		/// Stored as ToArgb so it serializes as a plain integer; Color.Black gives fully opaque
		/// black.
		/// </summary>
		public int				colorBordes		= Color.Black.ToArgb();
		public float			despSombraH		= 2f;
		public float			despSombraV		= 2f;
		/// <summary>
		/// Alpha 127 out of 255 makes the default shadow a roughly half-transparent grey, the same
		/// default as EstadoSombra.color.
		/// </summary>
		public int				colorSombra		= Color.FromArgb(127, 105, 105, 105).ToArgb();
		public TipoForma		tipoForma		= TipoForma.Rectangulo;

		public MarcoPredeterminado()
		{
		}
	}
	#endregion

	#region EstadoSombra
	[Serializable]
	[XmlType(TypeName	= "EstiloSombra")]
	public sealed class EstadoSombra
	{
		[XmlAttribute]
		public bool		visible		= false;
		[XmlAttribute]
		public float	despH		= 2f;
		[XmlAttribute]
		public float	despV		= 2f;
		[XmlAttribute]
		public int		color		= Color.FromArgb(127, 105, 105, 105).ToArgb();

		public EstadoSombra()
		{
		}
	}
	#endregion

	#region EstadoBordes
	[Serializable]
	[XmlType(TypeName	= "EstiloBordes")]
	public sealed class EstadoBordes
	{
		[XmlAttribute]
		public bool		visible		= false;
		[XmlAttribute]
		public float	grosor		= 0.3f;
		/// <summary>
		/// FromArgb with three components sets alpha to 255, so the default border is opaque black.
		/// </summary>
		[XmlAttribute]
		public int		color		= Color.FromArgb(0, 0, 0).ToArgb();

		public EstadoBordes()
		{
		}
	}
	#endregion

	#region EstadoEscritura
	[Serializable]
	[XmlType(TypeName	= "Escritura")]
	public sealed class EstadoEscritura
	{
		[XmlAttribute]
		public bool		vertical	= false;
		[XmlAttribute]
		public bool		derecha		= false;

		public EstadoEscritura()
		{
		}
	}
	#endregion

	#region EstadoTemaFigura
	[Serializable]
	[XmlType(TypeName	= "TemaFigura")]
	public sealed class EstadoTemaFigura
	{
		[XmlAttribute]
		public string		clave			= string.Empty;
		[XmlAttribute]
		public TipoForma	tipoForma		= TipoForma.Rectangulo;

		public string		Texto			= string.Empty;
		/// <summary>
		/// Every nested state is created at construction, so a new theme never holds null
		/// sub-objects.
		/// </summary>
		public EstadoEstilo	EstiloForma		= new EstadoEstilo();
		public EstadoEstilo	EstiloTexto		= new EstadoEstilo();
		public EstadoImagen	ImagenFondo		= new EstadoImagen();
		public EstadoMascaraFigura	Mascara		= new EstadoMascaraFigura();
		public EstadoSombra	Sombra			= new EstadoSombra();
		public EstadoBordes	Bordes			= new EstadoBordes();
		public EstadoEscritura	Escritura	= new EstadoEscritura();

		public EstadoTemaFigura()
		{
		}
	}
	#endregion

	#region EstadoMascaraFigura
	[Serializable]
	[XmlType(TypeName	= "MascaraFigura")]
	public sealed class EstadoMascaraFigura
	{
		// Imagen motivo
		public EstadoReferenciaImagen	ImagenMotivo;
		public EstadoReferenciaImagen	ImagenMascara;

		/// <summary>
		/// The parameterless constructor is the one XmlSerializer uses. It creates both image
		/// references so a new mask never holds null.
		/// </summary>
		public EstadoMascaraFigura()
		{
			ImagenMotivo	= new EstadoReferenciaImagen();
			ImagenMascara	= new EstadoReferenciaImagen();
		}

		/// <summary>
		/// Stores the given references as passed, with no null check or copy.
		/// </summary>
		public EstadoMascaraFigura(EstadoReferenciaImagen imagenMotivo, EstadoReferenciaImagen imagenMascara)
		{
			ImagenMotivo		= imagenMotivo;
			ImagenMascara		= imagenMascara;
		}
	}
	#endregion
}
