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
		private TemaAlbum temaSeleccionado;
		private string tituloRevision = string.Empty;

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

		public Album Album
		{
			get { return composicion.Album; }
		}

		/// <summary>La plantilla de la hoja no deja cambiar su fondo (papel).</summary>
		public bool EsFondoBloqueado
		{
			get { return plantilla.Diseño.FondoBloqueado; }
		}

		/// <summary>La plantilla de la hoja no deja cambiar su diseño (plantilla, cliparts).</summary>
		public bool EsDiseñoBloqueado
		{
			get { return plantilla.Diseño.DiseñoBloqueado; }
		}

		/// <summary>Tema del álbum con que se muestra la hoja; null para el de las figuras.</summary>
		public TemaAlbum TemaSeleccionado
		{
			get { return temaSeleccionado; }
			set { temaSeleccionado = value; }
		}

		/// <summary>Título con que la revisión muestra la hoja; su título si no se ha dado otro.</summary>
		public string TituloRevision
		{
			get { return (tituloRevision.Length > 0) ? tituloRevision : Titulo; }
			set { tituloRevision = (value == null) ? string.Empty : value; }
		}

		#region Navegación

		public PaginaComposicionBase PaginaAnterior
		{
			get { return composicion.Hojas.PaginaAnterior(this); }
		}

		public PaginaComposicionBase PaginaSiguiente
		{
			get { return composicion.Hojas.PaginaSiguiente(this); }
		}

		public bool ExistePaginaAnterior
		{
			get { return PaginaAnterior != null; }
		}

		public bool ExistePaginaSiguiente
		{
			get { return PaginaSiguiente != null; }
		}

		/// <summary>El siguiente marco de foto sin foto de la hoja después del dado (null: desde el primero).</summary>
		public MarcoFoto MarcoLibreSiguiente(MarcoFoto marco)
		{
			bool pasado = (marco == null);
			foreach (MarcoFoto candidato in MarcosFoto)
			{
				if (!pasado)
				{
					pasado = object.ReferenceEquals(candidato, marco);
				}
				else if (!candidato.TieneImagen)
				{
					return candidato;
				}
			}
			return null;
		}

		#endregion

		#region Papel

		public bool TieneImagenPapel
		{
			get { return diseño.ImagenPapel.Length > 0; }
		}

		/// <summary>Clave (en el catálogo de imágenes) de la foto del papel; vacía sin ella.</summary>
		public string ClaveImagenPapel
		{
			get { return diseño.ImagenPapel; }
		}

		/// <summary>Pone una foto de fondo en el papel, con su escala (0 rellena la hoja) y su opacidad en porcentaje.</summary>
		public void EstablecerImagenPapel(string clave, float escala, float porcentajeOpacidad)
		{
			diseño.ImagenPapel = clave;
			diseño.EscalaImagenPapel = escala;
			diseño.OpacidadImagenPapel = porcentajeOpacidad;
		}

		public void QuitarImagenPapel()
		{
			diseño.ImagenPapel = null;
		}

		/// <summary>Papel de un color, sin textura.</summary>
		public void EstablecerColorPapel(System.Drawing.Color color)
		{
			diseño.Papel.ColorRelleno = color;
			diseño.Papel.Interior.TexturaInterior = null;
		}

		/// <summary>Papel con la textura dada (la clave del catálogo de texturas).</summary>
		public void EstablecerTexturaPapel(string textura)
		{
			diseño.Papel.Interior.TexturaInterior = textura;
		}

		#endregion

		#region Cliparts

		/// <summary>
		/// Añade en la capa de cliparts del usuario (encima de todo) un clipart (la clave es la
		/// imagen del catálogo de cliparts), centrado y de un tercio del lado menor de la hoja.
		/// </summary>
		public Clipart AgregarClipart(string clave)
		{
			System.Drawing.SizeF hoja = diseño.Tamaño;
			float lado = System.Math.Min(hoja.Width, hoja.Height) / 3f;
			Clipart clipart = new Clipart();
			int numero = diseño.Figuras.Cuenta;
			do
			{
				clipart.Clave = "C" + (++numero).ToString(System.Globalization.CultureInfo.InvariantCulture);
			}
			while (diseño.Figuras.Buscar(clipart.Clave) != null);
			clipart.Caja = new System.Drawing.RectangleF((hoja.Width - lado) / 2f, (hoja.Height - lado) / 2f, lado, lado);
			clipart.EstablecerImagen(clave, 0f);
			Capa capa = null;
			foreach (Capa candidata in diseño.Capas)
			{
				if (candidata.Clave == CapasConocidas.ClipartsUsuarioSup)
				{
					capa = candidata;
				}
			}
			if (capa == null)
			{
				capa = new Capa(CapasConocidas.ClipartsUsuarioSup);
				diseño.Capas.Agregar(capa);
			}
			capa.Figuras.Agregar(clipart);
			EnlazarFigura(clipart);
			return clipart;
		}

		/// <summary>Añade como clipart una imagen del usuario.</summary>
		public Clipart AgregarClipartDeUsuario(string clave)
		{
			return AgregarClipart(clave);
		}

		#endregion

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

		/// <summary>
		/// Recoloca en el área imprimible más cercana los marcos del regalo que han quedado fuera
		/// de todas sus áreas (las figuras de la capa de papel).
		/// </summary>
		public void OrganizarMarcosRegalo()
		{
			new OrganizadorMarcosAlbum().OrganizarMarcos(this);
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
			MarcoComposicion marco = figura as MarcoComposicion;
			if (marco != null)
			{
				marco.EnlazarHoja(this);
			}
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

		internal void Insertar(int indice, PaginaComposicionBase hoja)
		{
			hojas.Insert(indice, hoja);
		}

		internal void Quitar(PaginaComposicionBase hoja)
		{
			hojas.Remove(hoja);
		}

		/// <summary>Las dos hojas cambian de lugar.</summary>
		public void Intercambiar(PaginaComposicionBase hoja1, PaginaComposicionBase hoja2)
		{
			int indice1 = hojas.IndexOf(hoja1);
			int indice2 = hojas.IndexOf(hoja2);
			hojas[indice1] = hoja2;
			hojas[indice2] = hoja1;
		}

		public bool EsVacio
		{
			get { return hojas.Count == 0; }
		}

		/// <summary>La primera hoja; null sin hojas.</summary>
		public PaginaComposicionBase Primera
		{
			get { return EsVacio ? null : this[0]; }
		}

		/// <summary>La última hoja; null sin hojas.</summary>
		public PaginaComposicionBase Ultima
		{
			get { return EsVacio ? null : this[hojas.Count - 1]; }
		}

		/// <summary>La hoja con que se empieza: la primera hoja normal, o la primera si no hay normales.</summary>
		public PaginaComposicionBase Inicial
		{
			get
			{
				foreach (PaginaComposicionBase hoja in hojas)
				{
					if (hoja.EsHojaNormal)
					{
						return hoja;
					}
				}
				return Primera;
			}
		}

		/// <summary>La hoja anterior a la dada; null en la primera (o si la hoja no está).</summary>
		public PaginaComposicionBase PaginaAnterior(PaginaComposicionBase hoja)
		{
			int indice = hojas.IndexOf(hoja);
			return (indice > 0) ? this[indice - 1] : null;
		}

		/// <summary>La hoja siguiente a la dada; null en la última (o si la hoja no está).</summary>
		public PaginaComposicionBase PaginaSiguiente(PaginaComposicionBase hoja)
		{
			int indice = hojas.IndexOf(hoja);
			return (indice >= 0 && indice < hojas.Count - 1) ? this[indice + 1] : null;
		}

		/// <summary>Hay una hoja con esa clave.</summary>
		public bool Contiene(string clave)
		{
			foreach (PaginaComposicionBase hoja in hojas)
			{
				if (hoja.Clave == clave)
				{
					return true;
				}
			}
			return false;
		}

		public int ContarHojasNormales()
		{
			int cuenta = 0;
			foreach (PaginaComposicionBase hoja in hojas)
			{
				if (hoja.EsHojaNormal)
				{
					cuenta++;
				}
			}
			return cuenta;
		}

		/// <summary>Hojas que se producen: las especiales y las normales con contenido.</summary>
		public int ContarHojasUtilizadas()
		{
			int sinContenido;
			return ObtenerHojasUtilizadas(out sinContenido).Length;
		}

		/// <summary>
		/// Las hojas que se producen (las especiales y las normales con contenido), con las páginas
		/// y hojas que resultan y las hojas normales que se quedan sin contenido.
		/// </summary>
		public PaginaComposicionBase[] ObtenerHojasUtilizadas(out int paginasEstimadas, out int hojasEstimadas, out int hojasSinContenido)
		{
			PaginaComposicionBase[] utilizadas = ObtenerHojasUtilizadas(out hojasSinContenido);
			hojasEstimadas = utilizadas.Length;
			paginasEstimadas = EsVacio ? 0 : hojasEstimadas * Primera.Composicion.PaginasPorHoja;
			return utilizadas;
		}

		private PaginaComposicionBase[] ObtenerHojasUtilizadas(out int hojasSinContenido)
		{
			ArrayList utilizadas = new ArrayList();
			hojasSinContenido = 0;
			foreach (PaginaComposicionBase hoja in hojas)
			{
				if (hoja.EsHojaEspecial || hoja.TieneContenido)
				{
					utilizadas.Add(hoja);
				}
				else
				{
					hojasSinContenido++;
				}
			}
			return (PaginaComposicionBase[])utilizadas.ToArray(typeof(PaginaComposicionBase));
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
