using System.Drawing;
using System.Globalization;
using System.Xml;

namespace Fenvavik.ImageAlbum.Atributos
{
	/// <summary>
	/// Atributos de relleno y borde de un elemento del diseño (figura, papel de la hoja).
	/// </summary>
	public class Estilo
	{
		private Color colorRelleno = Color.Transparent;
		private Color colorBorde = Color.Transparent;
		private float grosorBorde;

		public Color ColorRelleno
		{
			get { return colorRelleno; }
			set { colorRelleno = value; }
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

		protected void CopiarDe(Estilo otro)
		{
			colorRelleno = otro.colorRelleno;
			colorBorde = otro.colorBorde;
			grosorBorde = otro.grosorBorde;
		}

		public virtual void Escribir(XmlElement elemento)
		{
			if (colorRelleno.A != 0)
			{
				elemento.SetAttribute("Relleno", EscribirColor(colorRelleno));
			}
			if (grosorBorde > 0f)
			{
				elemento.SetAttribute("Borde", EscribirColor(colorBorde));
				elemento.SetAttribute("GrosorBorde", grosorBorde.ToString(CultureInfo.InvariantCulture));
			}
		}

		public virtual void Leer(XmlElement elemento)
		{
			colorRelleno = LeerColor(elemento.GetAttribute("Relleno"), Color.Transparent);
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
