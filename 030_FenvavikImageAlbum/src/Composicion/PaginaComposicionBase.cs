using System;
using System.Collections;
using Fenvavik.ImageAlbum.Catalogacion.Imagenes;
using Fenvavik.ImageAlbum.Figuras;
using Fenvavik.ImageAlbum.PreFlight;

namespace Fenvavik.ImageAlbum.Composicion
{
	/// <summary>
	/// Hoja de una composición: una copia del diseño de su plantilla que el cliente rellena con
	/// fotos y textos.
	/// </summary>
	public abstract class PaginaComposicionBase
	{
		private ComposicionAlbum composicion;
		private PlantillaAlbum plantilla;
		private Diseño diseño;
		private string clave;
		private string nombre = string.Empty;
		private SituacionPreFlight situacionPreFlight = new SituacionPreFlight();

		protected PaginaComposicionBase(ComposicionAlbum composicion, string clave, PlantillaAlbum plantilla, Diseño diseño)
		{
			if (composicion == null)
			{
				throw new ArgumentNullException("composicion");
			}
			if (plantilla == null)
			{
				throw new ArgumentNullException("plantilla");
			}
			this.composicion = composicion;
			this.clave = clave;
			this.plantilla = plantilla;
			this.diseño = (diseño == null) ? plantilla.Diseño.Duplicar() : diseño;
			foreach (Figura figura in this.diseño.Figuras)
			{
				EnlazarFigura(figura);
			}
		}

		public ComposicionAlbum Composicion
		{
			get { return composicion; }
		}

		/// <summary>Clave de la hoja, única en la composición.</summary>
		public string Clave
		{
			get { return clave; }
		}

		/// <summary>Nombre de la hoja para el usuario, que compone PrepararPaginas.</summary>
		public string Nombre
		{
			get { return nombre; }
			set { nombre = value; }
		}

		public PlantillaAlbum Plantilla
		{
			get { return plantilla; }
		}

		public Diseño ObtenerDiseño()
		{
			return diseño;
		}

		public bool EsHojaEspecial { get { return plantilla.EsHojaEspecial; } }
		public bool EsForro { get { return plantilla.EsForro; } }
		public bool EsTapa { get { return plantilla.EsTapa; } }
		public bool EsContratapa { get { return plantilla.EsContratapa; } }
		public bool EsPortada { get { return plantilla.EsPortada; } }
		public bool EsContraportada { get { return plantilla.EsContraportada; } }

		public SituacionPreFlight SituacionPreFlight
		{
			get { return situacionPreFlight; }
		}

		/// <summary>Marcos de foto de la hoja, en orden de dibujo.</summary>
		public MarcoFoto[] MarcosFoto
		{
			get
			{
				ArrayList marcos = new ArrayList();
				foreach (Figura figura in diseño.Figuras)
				{
					if (figura is MarcoFoto)
					{
						marcos.Add(figura);
					}
				}
				return (MarcoFoto[])marcos.ToArray(typeof(MarcoFoto));
			}
		}

		public MarcoFoto[] Marcos
		{
			get { return MarcosFoto; }
		}

		/// <summary>Posición de la hoja en la composición, desde 1.</summary>
		public NumeracionHoja Numeracion
		{
			get { return new NumeracionHoja(composicion.Hojas.IndiceDe(this) + 1); }
		}

		/// <summary>Número de una hoja normal entre las hojas normales; el nombre de una especial.</summary>
		public string TituloBreve
		{
			get
			{
				if (EsHojaEspecial)
				{
					return Titulo;
				}
				int numero = 0;
				foreach (PaginaComposicionBase hoja in composicion.Hojas)
				{
					if (hoja.EsHojaNormal)
					{
						numero++;
					}
					if (hoja == this)
					{
						break;
					}
				}
				return numero.ToString(System.Globalization.CultureInfo.InvariantCulture);
			}
		}

		/// <summary>Nombre de la hoja; si aún no lo tiene, el literal de hoja con su número o la clave de su plantilla.</summary>
		public string Titulo
		{
			get
			{
				if (nombre.Length > 0)
				{
					return nombre;
				}
				return EsHojaNormal ? LiteralesAlbum.Hoja + TituloBreve : plantilla.Clave;
			}
		}

		public bool EsHojaNormal
		{
			get { return !EsHojaEspecial; }
		}

		/// <summary>La hoja tiene alguna foto o algún texto escrito.</summary>
		public bool TieneContenido
		{
			get
			{
				foreach (Figura figura in diseño.Figuras)
				{
					MarcoConImagen marco = figura as MarcoConImagen;
					if (marco != null && marco.TieneImagen)
					{
						return true;
					}
					MarcoTexto texto = figura as MarcoTexto;
					if (texto != null && texto.TieneTexto)
					{
						return true;
					}
				}
				return false;
			}
		}

		/// <summary>Fotos del catálogo que muestran los marcos de la hoja, sin repetir.</summary>
		public ArchivoCatalogoImagenes[] ObtenerImagenesUtilizadas()
		{
			ArrayList fotos = new ArrayList();
			CatalogoImagenes catalogo = composicion.CatalogoImagenes;
			foreach (Figura figura in diseño.Figuras)
			{
				MarcoConImagen marco = figura as MarcoConImagen;
				if (marco == null || !marco.TieneImagen || catalogo == null)
				{
					continue;
				}
				ArchivoCatalogoImagenes archivo = catalogo.ObtenerArchivoPorClave(marco.ClaveImagen);
				if (archivo != null && !fotos.Contains(archivo))
				{
					fotos.Add(archivo);
				}
			}
			return (ArchivoCatalogoImagenes[])fotos.ToArray(typeof(ArchivoCatalogoImagenes));
		}

		/// <summary>Añade una figura encima de las demás.</summary>
		public void AgregarFigura(Figura figura)
		{
			if (figura == null)
			{
				throw new ArgumentNullException("figura");
			}
			diseño.ObtenerCapaSuperior().Figuras.Agregar(figura);
			EnlazarFigura(figura);
		}

		/// <summary>Pone la misma foto en todos los marcos de la hoja.</summary>
		public void EstablecerFotoEnTodos(string claveImagen, bool reiniciarAjuste)
		{
			foreach (MarcoFoto marco in MarcosFoto)
			{
				float angulo = reiniciarAjuste ? 0f : marco.Ajuste.Angulo;
				marco.EstablecerImagen(claveImagen, angulo);
			}
		}

		public void QuitarImagenes()
		{
			foreach (MarcoFoto marco in MarcosFoto)
			{
				marco.QuitarImagen();
			}
		}

		/// <summary>Rehace la hoja con otra plantilla y el diseño dado (el editor al aplicar una plantilla o deshacer).</summary>
		internal void CambiarDiseño(PlantillaAlbum plantilla, Diseño diseño)
		{
			this.plantilla = plantilla;
			this.diseño = diseño;
			foreach (Figura figura in diseño.Figuras)
			{
				EnlazarFigura(figura);
			}
		}

		private void EnlazarFigura(Figura figura)
		{
			figura.MarcoComposicion = new MarcoComposicion(this, figura);
		}
	}

	/// <summary>
	/// Hoja de la composición de un álbum.
	/// </summary>
	public sealed class PaginaComposicion : PaginaComposicionBase
	{
		public PaginaComposicion(ComposicionAlbum composicion, string clave, PlantillaAlbum plantilla)
			: base(composicion, clave, plantilla, null)
		{
		}

		internal PaginaComposicion(ComposicionAlbum composicion, string clave, PlantillaAlbum plantilla, Diseño diseño)
			: base(composicion, clave, plantilla, diseño)
		{
		}
	}

	/// <summary>
	/// Hojas de una composición en el orden del álbum.
	/// </summary>
	public sealed class ColeccionHojasComposicion : IEnumerable
	{
		private ArrayList hojas = new ArrayList();

		public int Cuenta
		{
			get { return hojas.Count; }
		}

		public PaginaComposicionBase this[int indice]
		{
			get { return (PaginaComposicionBase)hojas[indice]; }
		}

		public int IndiceDe(PaginaComposicionBase hoja)
		{
			return hojas.IndexOf(hoja);
		}

		internal void Agregar(PaginaComposicionBase hoja)
		{
			hojas.Add(hoja);
		}

		internal void Vaciar()
		{
			hojas.Clear();
		}

		public IEnumerator GetEnumerator()
		{
			return hojas.GetEnumerator();
		}
	}
}
