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

		/// <summary>Tipo de hoja especial; vacío en las hojas normales.</summary>
		public string TipoEspecial
		{
			get { return tipoEspecial; }
			set { tipoEspecial = (value == null) ? string.Empty : value; }
		}

		public bool EsHojaEspecial { get { return tipoEspecial.Length > 0; } }
		public bool EsForro { get { return tipoEspecial == TipoForro; } }
		public bool EsTapa { get { return tipoEspecial == TipoTapa; } }
		public bool EsContratapa { get { return tipoEspecial == TipoContratapa; } }
		public bool EsPortada { get { return tipoEspecial == TipoPortada; } }
		public bool EsContraportada { get { return tipoEspecial == TipoContraportada; } }

		/// <summary>Número de marcos de foto de la plantilla.</summary>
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
				MarcoConImagen marco = figura as MarcoConImagen;
				if (marco != null && marco.ClaveImagen == clave)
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
			diseño.Escribir(elemento);
		}

		internal static PlantillaAlbum Leer(XmlElement elemento)
		{
			PlantillaAlbum plantilla = new PlantillaAlbum(elemento.GetAttribute("Clave"), Diseño.Leer(elemento));
			plantilla.TipoEspecial = elemento.GetAttribute("Especial");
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
