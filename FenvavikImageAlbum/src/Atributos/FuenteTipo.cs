/*
 * Holds the text attribute of a style: a font family, a size in points, a style, a decoration and
 * a colour kept as the base attribute's interior colour. Its public properties are aliases over
 * the inherited ones, so a FuenteTipo and its base view always agree. Escribir and Leer move it to
 * and from attributes of an XML element, using Estilo's colour format.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Xml;

namespace Fenvavik.ImageAlbum.Atributos
{
	/// <summary>Decoración del texto escrito con una fuente.</summary>
	[Flags]
	public enum DecoracionFuente
	{
		Ninguna = 0,
		Sombreado = 1
	}

	/// <summary>
	/// Atributo de texto de un estilo: la fuente (familia, puntos, estilo), su color, su
	/// decoración y la alineación de las líneas.
	/// </summary>
	public sealed class FuenteTipo : AtributoGrafico
	{
		public FuenteTipo(GestorAtributosDiseño gestor, string familia, float tamaño, Color color, EstiloFuente estilo)
			: this(gestor, familia, tamaño, color, estilo, DecoracionFuente.Ninguna)
		{
		}

		public FuenteTipo(GestorAtributosDiseño gestor, string familia, float tamaño, Color color, EstiloFuente estilo, DecoracionFuente decoracion)
			: base(gestor)
		{
			Fuente = familia;
			TamañoFuente = MagnitudGrafica.Pt(tamaño);
			EstiloFuente = estilo;
			DecoracionFuente = decoracion;
			ColorInterior = color;
		}

		public string Familia
		{
			get { return Fuente; }
			set { Fuente = value; }
		}

		/// <summary>Tamaño en puntos.</summary>
		public float Tamaño
		{
			get { return TamañoFuente.Puntos; }
			set { TamañoFuente = MagnitudGrafica.Pt(value); }
		}

		public Color Color
		{
			get { return ColorInterior; }
			set { ColorInterior = value; }
		}

		public DecoracionFuente Decoracion { get { return DecoracionFuente; } }

		/// <summary>Indica si la familia está instalada en el sistema.</summary>
		public bool EstaDisponible
		{
			get
			{
				// Checks every installed family name, ignoring case, so "arial" matches Arial; the
				// installed list is read again on each call.
				foreach (FontFamily instalada in FontFamily.Families)
				{
					if (string.Compare(instalada.Name, Fuente, true, CultureInfo.InvariantCulture) == 0)
					{
						return true;
					}
				}
				return false;
			}
		}

		/// <summary>La fuente en puntos; si la familia no está instalada GDI+ toma la genérica.</summary>
		public Font CrearFont()
		{
			// The base Font ignores its Graphics argument, so passing null is acceptable here.
			return Font(null);
		}

		public new FuenteTipo Duplicar()
		{
			// The base copy is made by MemberwiseClone and keeps the runtime type, so the cast
			// holds; the copy is shallow and shares the gestor.
			return (FuenteTipo)base.Duplicar();
		}

		public void Escribir(XmlElement elemento)
		{
			elemento.SetAttribute("Fuente", Fuente);
			elemento.SetAttribute("Puntos", Tamaño.ToString(CultureInfo.InvariantCulture));
			elemento.SetAttribute("ColorTexto", Estilo.EscribirColor(Color));
			// The style is saved as the integer of its flags, so Negrita with Cursiva is written
			// as 3.
			elemento.SetAttribute("EstiloFuente", ((int)EstiloFuente).ToString(CultureInfo.InvariantCulture));
			// Decoration is left out when it is Ninguna, which matches Leer resetting it to
			// Ninguna when the attribute is absent.
			if (DecoracionFuente != DecoracionFuente.Ninguna)
			{
				elemento.SetAttribute("Decoracion", ((int)DecoracionFuente).ToString(CultureInfo.InvariantCulture));
			}
		}

		public void Leer(XmlElement elemento)
		{
			if (elemento.HasAttribute("Fuente"))
			{
				Fuente = elemento.GetAttribute("Fuente");
			}
			if (elemento.HasAttribute("Puntos"))
			{
				Tamaño = float.Parse(elemento.GetAttribute("Puntos"), CultureInfo.InvariantCulture);
			}
			// Family, size and style keep their current value when their attribute is missing, but
			// a missing or empty ColorTexto becomes black.
			Color = Estilo.LeerColor(elemento.GetAttribute("ColorTexto"), Color.Black);
			if (elemento.HasAttribute("EstiloFuente"))
			{
				EstiloFuente = (EstiloFuente)int.Parse(elemento.GetAttribute("EstiloFuente"), CultureInfo.InvariantCulture);
			}
			DecoracionFuente = elemento.HasAttribute("Decoracion")
				? (DecoracionFuente)int.Parse(elemento.GetAttribute("Decoracion"), CultureInfo.InvariantCulture)
				: DecoracionFuente.Ninguna;
		}
	}
}
