using System.Drawing;
using System.Globalization;
using System.Xml;

namespace Fenvavik.ImageAlbum.Atributos
{
	/// <summary>
	/// Fuente de un texto del diseño: familia, tamaño en puntos, color y estilo.
	/// </summary>
	public sealed class EstiloFuente
	{
		/// <summary>Estilo de letra normal, como lo nombran los estilos de los clasificadores.</summary>
		public const FontStyle Normal = FontStyle.Regular;
		public const FontStyle Regular = FontStyle.Regular;

		private string familia = "Arial";
		private float tamaño = 12f;
		private Color color = Color.Black;
		private FontStyle estiloFuente = FontStyle.Regular;

		public string Familia
		{
			get { return familia; }
			set { familia = value; }
		}

		/// <summary>Tamaño en puntos.</summary>
		public float Tamaño
		{
			get { return tamaño; }
			set { tamaño = value; }
		}

		public Color Color
		{
			get { return color; }
			set { color = value; }
		}

		public FontStyle EstiloFont
		{
			get { return estiloFuente; }
			set { estiloFuente = value; }
		}

		/// <summary>Indica si la familia está instalada en el sistema.</summary>
		public bool EstaDisponible
		{
			get
			{
				foreach (FontFamily instalada in FontFamily.Families)
				{
					if (string.Compare(instalada.Name, familia, true, CultureInfo.InvariantCulture) == 0)
					{
						return true;
					}
				}
				return false;
			}
		}

		/// <summary>Crea la fuente en puntos; si la familia no está instalada GDI+ toma la genérica.</summary>
		public Font CrearFont()
		{
			return new Font(familia, tamaño, estiloFuente, GraphicsUnit.Point);
		}

		public EstiloFuente Duplicar()
		{
			return (EstiloFuente)MemberwiseClone();
		}

		public void Escribir(XmlElement elemento)
		{
			elemento.SetAttribute("Fuente", familia);
			elemento.SetAttribute("Puntos", tamaño.ToString(CultureInfo.InvariantCulture));
			elemento.SetAttribute("ColorTexto", Estilo.EscribirColor(color));
			elemento.SetAttribute("EstiloFuente", ((int)estiloFuente).ToString(CultureInfo.InvariantCulture));
		}

		public void Leer(XmlElement elemento)
		{
			if (elemento.HasAttribute("Fuente"))
			{
				familia = elemento.GetAttribute("Fuente");
			}
			if (elemento.HasAttribute("Puntos"))
			{
				tamaño = float.Parse(elemento.GetAttribute("Puntos"), CultureInfo.InvariantCulture);
			}
			color = Estilo.LeerColor(elemento.GetAttribute("ColorTexto"), Color.Black);
			if (elemento.HasAttribute("EstiloFuente"))
			{
				estiloFuente = (FontStyle)int.Parse(elemento.GetAttribute("EstiloFuente"), CultureInfo.InvariantCulture);
			}
		}
	}
}
