using System.Drawing;
using System.Xml;
using Fenvavik.ImageAlbum.Almacenamiento;
using Fenvavik.ImageAlbum.Atributos;
using Fenvavik.ImageAlbum.Renderizado;

namespace Fenvavik.ImageAlbum.Figuras
{
	/// <summary>
	/// Marco con un texto de una o varias líneas.
	/// </summary>
	public sealed class MarcoTexto : Fenvavik.ImageAlbum.Composicion.MarcoComposicion
	{
		private string texto = string.Empty;

		public MarcoTexto()
		{
		}

		public MarcoTexto(string clave, RectangleF caja, string texto)
		{
			Clave = clave;
			Caja = caja;
			Texto = texto;
		}

		public override string TipoFigura
		{
			get { return "MarcoTexto"; }
		}

		public override string Texto
		{
			get { return texto; }
			set { texto = (value == null) ? string.Empty : value; }
		}

		public bool TieneTexto
		{
			get { return texto.Length > 0; }
		}

		/// <summary>
		/// Fuente del texto: el atributo de texto del tema de la figura (el que cambia el editor
		/// de textos); si no tiene, una normal negra alineada a la izquierda.
		/// </summary>
		public FuenteTipo Fuente
		{
			get
			{
				Estilo estiloTexto = ObtenerTema().EstiloTexto;
				FuenteTipo fuente = estiloTexto.Texto as FuenteTipo;
				if (fuente == null)
				{
					fuente = estiloTexto.Texto.GestorAtributos.FuenteNormal(Color.Black);
					fuente.AlineacionTexto = AlineacionTexto.Izquierda;
					estiloTexto.Texto = fuente;
				}
				return fuente;
			}
		}

		public AlineacionTexto Alineacion
		{
			get { return Fuente.AlineacionTexto; }
			set { Fuente.AlineacionTexto = value; }
		}

		/// <summary>Fuentes del álbum de la composición que contiene el marco; null en una plantilla.</summary>
		public Fenvavik.ImageAlbum.Tipografia.GestorFuentesAlbum GestorFuentesAlbum
		{
			get { return (Composicion == null) ? null : Composicion.Album.Maestro.GestorFuentes; }
		}

		protected override void CopiarDe(Figura otra)
		{
			base.CopiarDe(otra);
			texto = ((MarcoTexto)otra).texto;
		}

		protected override void RenderizarContenido(ISuperficieRenderizado superficie, GestorImagenesAlbum imagenes)
		{
			if (!TieneTexto)
			{
				return;
			}
			RectangleF caja = Caja;
			if (Angulo != 0f)
			{
				// El texto se dibuja sin girar alrededor del origen, trasladado al centro de la caja.
				PointF centro = Centro;
				superficie.TranslateTransform(centro.X, centro.Y);
				superficie.RotateTransform(Angulo);
				caja.Location = new PointF(-caja.Width / 2f, -caja.Height / 2f);
			}
			FuenteTipo fuente = Fuente;
			bool sombreado = Estilo.Sombreado || (fuente.DecoracionFuente & DecoracionFuente.Sombreado) != 0;
			using (Font font = fuente.CrearFont())
			using (Brush brush = new SolidBrush(fuente.Color))
			{
				superficie.DibujarBloqueTexto(new BloqueTexto(texto, fuente.AlineacionTexto), font, brush, sombreado, caja);
			}
		}

		protected override void EscribirEstado(XmlElement elemento)
		{
			elemento.SetAttribute("Texto", texto);
			elemento.SetAttribute("Alineacion", Alineacion.ToString());
			Fuente.Escribir(elemento);
		}

		protected override void LeerEstado(XmlElement elemento)
		{
			texto = elemento.GetAttribute("Texto");
			FuenteTipo fuente = Fuente;
			fuente.Leer(elemento);
			if (elemento.HasAttribute("Alineacion"))
			{
				fuente.AlineacionTexto = (AlineacionTexto)System.Enum.Parse(typeof(AlineacionTexto), elemento.GetAttribute("Alineacion"));
			}
		}
	}
}
