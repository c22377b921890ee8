using System;
using System.Collections;
using System.Xml;
using Fenvavik.ImageAlbum.Composicion;
using Fenvavik.ImageAlbum.Figuras;

namespace Fenvavik.ImageAlbum
{
	/// <summary>
	/// Plantilla de una hoja del álbum: su diseño con los marcos vacíos. Las hojas especiales
	/// (forro, tapa, contratapa, portada, contraportada) llevan su tipo; las demás son hojas normales.
	/// </summary>
	public sealed class PlantillaAlbum
	{
		public const string TipoForro = "lining";
		public const string TipoTapa = "cover";
		public const string TipoContratapa = "backcover";
		public const string TipoPortada = "frontpage";
		public const string TipoContraportada = "backpage";

		private string clave;
		private string tipoEspecial = string.Empty;
		private Diseño diseño;
		private LayoutPlantilla layout;
		private NumeracionHoja numeracion = new NumeracionHoja(0);
		private string tituloPagina1 = string.Empty;
		private string tituloPagina2 = string.Empty;
		private int paginasPorHoja = 2;
		private bool esVisible = true;

		public PlantillaAlbum(string clave, Diseño diseño)
		{
			if (diseño == null)
			{
				throw new ArgumentNullException("diseño");
			}
			this.clave = (clave == null) ? string.Empty : clave;
			this.diseño = diseño;
		}

		public string Clave
		{
			get { return clave; }
		}

		public Diseño Diseño
		{
			get { return diseño; }
		}

		/// <summary>Disposición de sus marcos de foto para el maquetado automático.</summary>
		public LayoutPlantilla Layout
		{
			get
			{
				if (layout == null)
				{
					layout = new LayoutPlantilla(diseño);
				}
				return layout;
			}
		}

		/// <summary>Posición de la plantilla en su álbum.</summary>
		public NumeracionHoja Numeracion
		{
			get { return numeracion; }
		}

		/// <summary>Rehace la disposición (con la cuenta de uso a cero) y el número de la plantilla.</summary>
		internal void CrearLayout(int numeroHoja)
		{
			layout = new LayoutPlantilla(diseño);
			numeracion = new NumeracionHoja(numeroHoja);
		}

		/// <summary>Tipo de hoja especial; vacío en las hojas normales.</summary>
		public string TipoEspecial
		{
			get { return tipoEspecial; }
			set { tipoEspecial = (value == null) ? string.Empty : value; }
		}

		public bool EsHojaEspecial { get { return tipoEspecial.Length > 0; } }
		public bool EsHojaNormal { get { return !EsHojaEspecial; } }
		public bool EsForro { get { return tipoEspecial == TipoForro; } }
		public bool EsTapa { get { return tipoEspecial == TipoTapa; } }
		public bool EsContratapa { get { return tipoEspecial == TipoContratapa; } }
		public bool EsPortada { get { return tipoEspecial == TipoPortada; } }
		public bool EsContraportada { get { return tipoEspecial == TipoContraportada; } }

		/// <summary>Número de marcos de foto de la plantilla.</summary>
		/// <summary>Título de la página izquierda de la hoja (un literal que se traduce); vacío sin él.</summary>
		public string TituloPagina1
		{
			get { return tituloPagina1; }
			set { tituloPagina1 = (value == null) ? string.Empty : value; }
		}

		/// <summary>Título de la página derecha de la hoja; vacío sin él.</summary>
		public string TituloPagina2
		{
			get { return tituloPagina2; }
			set { tituloPagina2 = (value == null) ? string.Empty : value; }
		}

		/// <summary>Páginas que forman la hoja (dos en una hoja doble).</summary>
		public int PaginasPorHoja
		{
			get { return paginasPorHoja; }
			set { paginasPorHoja = value; }
		}

		/// <summary>La plantilla se ofrece al usuario en las listas de plantillas.</summary>
		public bool EsVisible
		{
			get { return esVisible; }
			set { esVisible = value; }
		}

		/// <summary>Título con que se lista la plantilla: los de sus páginas, o su clave si no los tiene.</summary>
		public string ComponerTitulo()
		{
			if (tituloPagina1.Length == 0 && tituloPagina2.Length == 0)
			{
				return clave;
			}
			if (tituloPagina1.Length == 0 || tituloPagina2.Length == 0)
			{
				return tituloPagina1 + tituloPagina2;
			}
			return tituloPagina1 + " / " + tituloPagina2;
		}

		public int CuentaMarcosFoto
		{
			get
			{
				int cuenta = 0;
				foreach (Figura figura in diseño.Figuras)
				{
					if (figura is MarcoFoto)
					{
						cuenta++;
					}
				}
				return cuenta;
			}
		}

		public bool UtilizaImagen(string clave)
		{
			foreach (Figura figura in diseño.Figuras)
			{
				if (figura.UtilizaImagen(clave))
				{
					return true;
				}
			}
			return false;
		}

		internal void Escribir(XmlElement elemento)
		{
			elemento.SetAttribute("Clave", clave);
			if (EsHojaEspecial)
			{
				elemento.SetAttribute("Especial", tipoEspecial);
			}
			if (tituloPagina1.Length > 0) elemento.SetAttribute("TituloPagina1", tituloPagina1);
			if (tituloPagina2.Length > 0) elemento.SetAttribute("TituloPagina2", tituloPagina2);
			elemento.SetAttribute("PaginasPorHoja", paginasPorHoja.ToString(System.Globalization.CultureInfo.InvariantCulture));
			if (!esVisible) elemento.SetAttribute("Oculta", "1");
			diseño.Escribir(elemento);
		}

		internal static PlantillaAlbum Leer(XmlElement elemento)
		{
			PlantillaAlbum plantilla = new PlantillaAlbum(elemento.GetAttribute("Clave"), Diseño.Leer(elemento));
			plantilla.TipoEspecial = elemento.GetAttribute("Especial");
			plantilla.TituloPagina1 = elemento.GetAttribute("TituloPagina1");
			plantilla.TituloPagina2 = elemento.GetAttribute("TituloPagina2");
			if (elemento.HasAttribute("PaginasPorHoja"))
			{
				plantilla.paginasPorHoja = int.Parse(elemento.GetAttribute("PaginasPorHoja"), System.Globalization.CultureInfo.InvariantCulture);
			}
			plantilla.esVisible = elemento.GetAttribute("Oculta") != "1";
			return plantilla;
		}
	}

	/// <summary>
	/// Plantillas de un álbum en su orden.
	/// </summary>
	public sealed class ColeccionPlantillasAlbum : IEnumerable
	{
		private ArrayList plantillas = new ArrayList();

		public int Cuenta
		{
			get { return plantillas.Count; }
		}

		public PlantillaAlbum this[int indice]
		{
			get { return (PlantillaAlbum)plantillas[indice]; }
		}

		public IList Items
		{
			get { return ArrayList.ReadOnly(plantillas); }
		}

		public void Agregar(PlantillaAlbum plantilla)
		{
			plantillas.Add(plantilla);
		}

		public ColeccionPlantillasPorMarcos AgruparPlantillasPorMarcos()
		{
			return new ColeccionPlantillasPorMarcos(this);
		}

		public PlantillaAlbum Buscar(string clave)
		{
			foreach (PlantillaAlbum plantilla in plantillas)
			{
				if (plantilla.Clave == clave)
				{
					return plantilla;
				}
			}
			return null;
		}

		public IEnumerator GetEnumerator()
		{
			return plantillas.GetEnumerator();
		}
	}
}
