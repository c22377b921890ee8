using System;
using System.Drawing;
using System.Globalization;
using System.Xml;
using Fenvavik.ImageAlbum.Almacenamiento;
using Fenvavik.ImageAlbum.Atributos;
using Fenvavik.ImageAlbum.Figuras;
using Fenvavik.ImageAlbum.Renderizado;

namespace Fenvavik.ImageAlbum
{
	/// <summary>
	/// Diseño de una hoja: su tamaño en milímetros, el papel (fondo) y las capas con sus figuras.
	/// </summary>
	public sealed class Diseño
	{
		private SizeF tamaño;
		private Estilo papel = new Estilo();
		private ColeccionCapas capas = new ColeccionCapas();
		private bool fondoBloqueado;
		private bool diseñoBloqueado;
		private string imagenPapel = string.Empty;
		private float escalaImagenPapel;
		private float opacidadImagenPapel = 100f;
		private int edicionesAbiertas;

		public Diseño(SizeF tamaño)
		{
			this.tamaño = tamaño;
			papel.ColorRelleno = Color.White;
		}

		/// <summary>Tamaño de la hoja en milímetros.</summary>
		public SizeF Tamaño
		{
			get { return tamaño; }
			set { tamaño = value; }
		}

		/// <summary>Estilo del papel: su relleno es el fondo de la hoja.</summary>
		public Estilo Papel
		{
			get { return papel; }
		}

		public ColeccionCapas Capas
		{
			get { return capas; }
		}

		/// <summary>El usuario no puede cambiar el papel de las hojas de este diseño.</summary>
		public bool FondoBloqueado
		{
			get { return fondoBloqueado; }
			set { fondoBloqueado = value; }
		}

		/// <summary>El usuario no puede cambiar la plantilla ni añadir cliparts en las hojas de este diseño.</summary>
		public bool DiseñoBloqueado
		{
			get { return diseñoBloqueado; }
			set { diseñoBloqueado = value; }
		}

		/// <summary>Clave de la foto de fondo del papel; vacía sin ella.</summary>
		public string ImagenPapel
		{
			get { return imagenPapel; }
			set { imagenPapel = (value == null) ? string.Empty : value; }
		}

		/// <summary>Escala de la foto del papel; 0 rellena la hoja.</summary>
		public float EscalaImagenPapel
		{
			get { return escalaImagenPapel; }
			set { escalaImagenPapel = value; }
		}

		/// <summary>Opacidad de la foto del papel en porcentaje.</summary>
		public float OpacidadImagenPapel
		{
			get { return opacidadImagenPapel; }
			set { opacidadImagenPapel = value; }
		}

		/// <summary>Todas las figuras del diseño, capa a capa, en orden de dibujo.</summary>
		public ColeccionFiguras Figuras
		{
			get
			{
				ColeccionFiguras todas = new ColeccionFiguras();
				foreach (Capa capa in capas)
				{
					foreach (Figura figura in capa.Figuras)
					{
						todas.Agregar(figura);
					}
				}
				return todas;
			}
		}

		/// <summary>Las figuras de las capas de esas claves, en orden de dibujo.</summary>
		public Figura[] ObtenerFigurasCapas(params string[] claves)
		{
			System.Collections.ArrayList figuras = new System.Collections.ArrayList();
			foreach (Capa capa in capas)
			{
				if (Array.IndexOf(claves, capa.Clave) >= 0)
				{
					foreach (Figura figura in capa.Figuras)
					{
						figuras.Add(figura);
					}
				}
			}
			return (Figura[])figuras.ToArray(typeof(Figura));
		}

		/// <summary>
		/// Abre una sesión de edición del diseño (los cambios de varias figuras van juntos);
		/// existente indica que ya había una abierta.
		/// </summary>
		public void ComenzarEdicion(out bool existente)
		{
			existente = edicionesAbiertas > 0;
			edicionesAbiertas++;
		}

		/// <summary>Cierra la sesión de edición abierta con ComenzarEdicion.</summary>
		public void FinalizarEdicion(bool existente)
		{
			if (edicionesAbiertas > 0)
			{
				edicionesAbiertas--;
			}
		}

		/// <summary>Hay una sesión de edición abierta.</summary>
		public bool EnEdicion
		{
			get { return edicionesAbiertas > 0; }
		}

		/// <summary>La capa de encima, que se crea si el diseño no tiene ninguna.</summary>
		public Capa ObtenerCapaSuperior()
		{
			if (capas.Cuenta == 0)
			{
				capas.Agregar(new Capa(CapasConocidas.Fotos));
			}
			return capas[capas.Cuenta - 1];
		}

		public Diseño Duplicar()
		{
			Diseño copia = new Diseño(tamaño);
			copia.papel.ColorRelleno = papel.ColorRelleno;
			copia.papel.Interior.TexturaInterior = papel.Interior.TexturaInterior;
			copia.fondoBloqueado = fondoBloqueado;
			copia.diseñoBloqueado = diseñoBloqueado;
			copia.imagenPapel = imagenPapel;
			copia.escalaImagenPapel = escalaImagenPapel;
			copia.opacidadImagenPapel = opacidadImagenPapel;
			foreach (Capa capa in capas)
			{
				copia.capas.Agregar(capa.Duplicar());
			}
			return copia;
		}

		/// <summary>
		/// Dibuja el papel y las capas; la superficie ha de estar preparada en milímetros.
		/// </summary>
		public void Renderizar(IRenderizadorDiseño renderizador, GestorImagenesAlbum imagenes, float opacidadFondo)
		{
			ISuperficieRenderizado superficie = renderizador.Superficie;
			Color fondo = papel.ColorRelleno;
			if (fondo.A != 0)
			{
				int alfa = (int)Math.Round(fondo.A * Math.Max(0f, Math.Min(100f, opacidadFondo)) / 100f);
				using (Brush brush = new SolidBrush(Color.FromArgb(alfa, fondo)))
				{
					superficie.FillPolygon(brush, new PointF[] {
						new PointF(0, 0), new PointF(tamaño.Width, 0),
						new PointF(tamaño.Width, tamaño.Height), new PointF(0, tamaño.Height) });
				}
			}
			// La foto o la textura del papel lo cubren entero.
			string imagenFondo = (imagenPapel.Length > 0) ? imagenPapel : papel.Interior.TexturaInterior;
			if (imagenFondo.Length > 0)
			{
				Fenvavik.ImageAlbum.Composicion.Clipart fondoPapel = new Fenvavik.ImageAlbum.Composicion.Clipart();
				fondoPapel.Caja = new RectangleF(PointF.Empty, tamaño);
				fondoPapel.EstablecerImagen(imagenFondo, 0f);
				fondoPapel.Ajuste.Opacidad = (imagenPapel.Length > 0) ? opacidadImagenPapel : 100f;
				IEstadoSuperficie estadoFondo = superficie.Save();
				try
				{
					fondoPapel.Renderizar(renderizador, imagenes);
				}
				finally
				{
					superficie.Restore(estadoFondo);
				}
			}
			foreach (Capa capa in capas)
			{
				renderizador.ComenzarCapa(capa);
				foreach (Figura figura in capa.Figuras)
				{
					renderizador.ComenzarFigura(capa, figura);
					IEstadoSuperficie estado = superficie.Save();
					try
					{
						figura.Renderizar(renderizador, imagenes);
					}
					finally
					{
						superficie.Restore(estado);
					}
					renderizador.FinalizarFigura();
				}
				renderizador.FinalizarCapa();
			}
		}

		#region Almacenamiento

		internal void Escribir(XmlElement elemento)
		{
			elemento.SetAttribute("Ancho", tamaño.Width.ToString(CultureInfo.InvariantCulture));
			elemento.SetAttribute("Alto", tamaño.Height.ToString(CultureInfo.InvariantCulture));
			elemento.SetAttribute("Papel", Estilo.EscribirColor(papel.ColorRelleno));
			if (papel.Interior.TexturaInterior.Length > 0)
			{
				elemento.SetAttribute("TexturaPapel", papel.Interior.TexturaInterior);
			}
			if (fondoBloqueado)
			{
				elemento.SetAttribute("FondoBloqueado", "1");
			}
			if (diseñoBloqueado)
			{
				elemento.SetAttribute("DiseñoBloqueado", "1");
			}
			if (imagenPapel.Length > 0)
			{
				elemento.SetAttribute("ImagenPapel", imagenPapel);
				elemento.SetAttribute("EscalaImagenPapel", escalaImagenPapel.ToString(CultureInfo.InvariantCulture));
				elemento.SetAttribute("OpacidadImagenPapel", opacidadImagenPapel.ToString(CultureInfo.InvariantCulture));
			}
			foreach (Capa capa in capas)
			{
				XmlElement elemCapa = elemento.OwnerDocument.CreateElement("Capa");
				elemCapa.SetAttribute("Clave", capa.Clave);
				foreach (Figura figura in capa.Figuras)
				{
					XmlElement elemFigura = elemento.OwnerDocument.CreateElement(figura.TipoFigura);
					figura.Escribir(elemFigura);
					elemCapa.AppendChild(elemFigura);
				}
				elemento.AppendChild(elemCapa);
			}
		}

		internal static Diseño Leer(XmlElement elemento)
		{
			Diseño diseño = new Diseño(new SizeF(Figura.LeerFloat(elemento, "Ancho", 0f), Figura.LeerFloat(elemento, "Alto", 0f)));
			diseño.papel.ColorRelleno = Estilo.LeerColor(elemento.GetAttribute("Papel"), Color.White);
			diseño.papel.Interior.TexturaInterior = elemento.GetAttribute("TexturaPapel");
			diseño.fondoBloqueado = elemento.GetAttribute("FondoBloqueado") == "1";
			diseño.diseñoBloqueado = elemento.GetAttribute("DiseñoBloqueado") == "1";
			diseño.ImagenPapel = elemento.GetAttribute("ImagenPapel");
			diseño.escalaImagenPapel = Figura.LeerFloat(elemento, "EscalaImagenPapel", 0f);
			diseño.opacidadImagenPapel = Figura.LeerFloat(elemento, "OpacidadImagenPapel", 100f);
			foreach (XmlNode nodoCapa in elemento.ChildNodes)
			{
				XmlElement elemCapa = nodoCapa as XmlElement;
				if (elemCapa == null || elemCapa.Name != "Capa")
				{
					continue;
				}
				Capa capa = new Capa(elemCapa.GetAttribute("Clave"));
				foreach (XmlNode nodoFigura in elemCapa.ChildNodes)
				{
					if (nodoFigura is XmlElement)
					{
						capa.Figuras.Agregar(Figura.Leer((XmlElement)nodoFigura));
					}
				}
				diseño.capas.Agregar(capa);
			}
			return diseño;
		}

		#endregion
	}
}
