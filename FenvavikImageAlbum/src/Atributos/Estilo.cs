using System.Drawing;
using System.Globalization;
using System.Xml;

namespace Fenvavik.ImageAlbum.Atributos
{
	/// <summary>
	/// Atributos de relleno, borde y sombra de un elemento del diseño (figura, papel de la hoja).
	/// </summary>
	public sealed class Estilo
	{
		private AtributoGrafico interior = new AtributoGrafico(null);
		private Color colorBorde = Color.Transparent;
		private float grosorBorde;
		private bool sombreado;
		private AtributoGrafico texto = new AtributoNulo(null);

		public Estilo()
		{
		}

		/// <summary>
		/// Estilo de los atributos dados (copiados): el color del contorno es el del borde, de un
		/// décimo de milímetro, y el texto se escribe con la fuente dada (si lo es).
		/// </summary>
		public Estilo(AtributoGrafico contorno, AtributoGrafico interior, AtributoGrafico texto)
		{
			this.interior = interior.Duplicar();
			colorBorde = contorno.ColorInterior;
			grosorBorde = (colorBorde.A == 0) ? 0f : 0.1f;
			this.texto = texto.Duplicar();
		}

		/// <summary>Fuente de los textos que se escriben con el estilo; null si no tiene.</summary>
		public FuenteTipo Fuente
		{
			get { return texto as FuenteTipo; }
		}

		/// <summary>Atributo de los textos (su fuente); el nulo si el estilo no escribe textos.</summary>
		public AtributoGrafico Texto
		{
			get { return texto; }
			set { texto = (value == null) ? new AtributoNulo(null) : value; }
		}

		public AtributoGrafico Interior
		{
			get { return interior; }
		}

		public Color ColorRelleno
		{
			get { return interior.ColorInterior; }
			set { interior.ColorInterior = value; }
		}

		public Color ColorBorde
		{
			get { return colorBorde; }
			set { colorBorde = value; }
		}

		/// <summary>Grosor del borde en milímetros; cero no dibuja borde.</summary>
		public float GrosorBorde
		{
			get { return grosorBorde; }
			set { grosorBorde = value; }
		}

		public bool Sombreado
		{
			get { return sombreado; }
			set { sombreado = value; }
		}

		public Estilo Duplicar()
		{
			Estilo copia = (Estilo)MemberwiseClone();
			copia.interior = interior.Duplicar();
			copia.texto = texto.Duplicar();
			return copia;
		}

		public Fenvavik.ImageAlbum.Almacenamiento.EstadoEstilo ObtenerEstado()
		{
			Fenvavik.ImageAlbum.Almacenamiento.EstadoEstilo estado = new Fenvavik.ImageAlbum.Almacenamiento.EstadoEstilo();
			estado.relleno = ColorRelleno.ToArgb();
			estado.borde = colorBorde.ToArgb();
			estado.grosorBorde = grosorBorde;
			estado.sombra = sombreado;
			estado.texturaInterior = interior.TexturaInterior;
			estado.texturaContorno = interior.TexturaContorno;
			return estado;
		}

		public void RecuperarEstado(Fenvavik.ImageAlbum.Almacenamiento.EstadoEstilo estado)
		{
			ColorRelleno = Color.FromArgb(estado.relleno);
			colorBorde = Color.FromArgb(estado.borde);
			grosorBorde = estado.grosorBorde;
			sombreado = estado.sombra;
			interior.TexturaInterior = estado.texturaInterior;
			interior.TexturaContorno = estado.texturaContorno;
		}

		public void Escribir(XmlElement elemento)
		{
			if (sombreado)
			{
				elemento.SetAttribute("Sombra", "1");
			}
			if (ColorRelleno.A != 0)
			{
				elemento.SetAttribute("Relleno", EscribirColor(ColorRelleno));
			}
			if (grosorBorde > 0f)
			{
				elemento.SetAttribute("Borde", EscribirColor(colorBorde));
				elemento.SetAttribute("GrosorBorde", grosorBorde.ToString(CultureInfo.InvariantCulture));
			}
		}

		public void Leer(XmlElement elemento)
		{
			sombreado = elemento.GetAttribute("Sombra") == "1";
			ColorRelleno = LeerColor(elemento.GetAttribute("Relleno"), Color.Transparent);
			colorBorde = LeerColor(elemento.GetAttribute("Borde"), Color.Transparent);
			string grosor = elemento.GetAttribute("GrosorBorde");
			grosorBorde = (grosor.Length == 0) ? 0f : float.Parse(grosor, CultureInfo.InvariantCulture);
		}

		/// <summary>Color como #AARRGGBB.</summary>
		public static string EscribirColor(Color color)
		{
			return "#" + color.ToArgb().ToString("X8", CultureInfo.InvariantCulture);
		}

		public static Color LeerColor(string texto, Color omision)
		{
			if (texto == null || texto.Length == 0)
			{
				return omision;
			}
			return Color.FromArgb(int.Parse(texto.TrimStart('#'), NumberStyles.HexNumber, CultureInfo.InvariantCulture));
		}
	}
}
