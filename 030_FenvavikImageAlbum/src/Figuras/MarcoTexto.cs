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
		private EstiloFuente fuente = new EstiloFuente();
		private AlineacionTexto alineacion = AlineacionTexto.Izquierda;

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

		public EstiloFuente Fuente
		{
			get { return fuente; }
			set { fuente = value; }
		}

		public AlineacionTexto Alineacion
		{
			get { return alineacion; }
			set { alineacion = value; }
		}

		protected override void CopiarDe(Figura otra)
		{
			base.CopiarDe(otra);
			MarcoTexto otro = (MarcoTexto)otra;
			texto = otro.texto;
			fuente = otro.fuente.Duplicar();
			alineacion = otro.alineacion;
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
			using (Font font = fuente.CrearFont())
			using (Brush brush = new SolidBrush(fuente.Color))
			{
				superficie.DibujarBloqueTexto(new BloqueTexto(texto, alineacion), font, brush, Estilo.Sombreado, caja);
			}
		}

		protected override void EscribirEstado(XmlElement elemento)
		{
			elemento.SetAttribute("Texto", texto);
			elemento.SetAttribute("Alineacion", alineacion.ToString());
			fuente.Escribir(elemento);
		}

		protected override void LeerEstado(XmlElement elemento)
		{
			texto = elemento.GetAttribute("Texto");
			if (elemento.HasAttribute("Alineacion"))
			{
				alineacion = (AlineacionTexto)System.Enum.Parse(typeof(AlineacionTexto), elemento.GetAttribute("Alineacion"));
			}
			fuente.Leer(elemento);
		}
	}
}
