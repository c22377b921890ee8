using System;
using System.Drawing;
using System.Globalization;
using Fenvavik.ImageAlbum.Almacenamiento;
using Fenvavik.ImageAlbum.Catalogacion.Imagenes;
using Fenvavik.ImageAlbum.Figuras;
using Fenvavik.ImageAlbum.PreFlight;
using Fenvavik.ImageAlbum.Productos;
using Fenvavik.ImageAlbum.Tipografia;
using Fenvavik.Util.Configuracion.Idiomas;
using Fenvavik.Util.Traza;

namespace Fenvavik.ImageAlbum.Composicion
{
	/// <summary>
	/// Composición del cliente: las hojas de un producto hechas con las plantillas de un álbum y
	/// rellenas con sus fotos y textos.
	/// </summary>
	public sealed class ComposicionAlbum : EmisorTraza, IDisposable
	{
		/// <summary>Resolución por debajo de la cual una foto se imprime mal (puntos por pulgada).</summary>
		public const float ResolucionMinima = 150f;
		private bool isDisposed;

		private Album album;
		private Producto producto;
		private ColeccionHojasComposicion hojas = new ColeccionHojasComposicion();
		private int siguienteClaveHoja = 1;
		private int marcosMaximoPorHoja = int.MaxValue;
		private int marcosMinimoPorHoja = 1;
		private int modoProcesadoAlgoritmo;
		private int numeroHistogramas;
		private float opacidadFondo = 100f;
		private int copiasSolicitadas = 1;
		private PaginaComposicionBase paginaSeleccionada;
		private string tituloComposicion = string.Empty;
		private bool modoAjusteSimultaneo;
		private float mediaFotosPorHoja;
		private RangoHojas rangoHojasSeleccionado = new RangoHojas();
		private Fenvavik.ImageAlbum.Variantes.SelectorVariantes selectorVariantes = new Fenvavik.ImageAlbum.Variantes.SelectorVariantes();

		public ComposicionAlbum(IContextoTraza traza, Album album, Producto producto) : base(traza)
		{
			if (album == null)
			{
				throw new ArgumentNullException("album");
			}
			this.album = album;
			this.producto = producto;
		}

		public Album Album
		{
			get { return album; }
		}

		public Producto Producto
		{
			get { return producto; }
		}

		public ColeccionHojasComposicion Hojas
		{
			get { return hojas; }
		}

		public CatalogoImagenes CatalogoImagenes
		{
			get { return album.CatalogoImagenes; }
		}

		public GestorImagenesAlbum GestorImagenesAlbum
		{
			get { return album.GestorImagenes; }
		}

		public int MarcosMaximoPorHoja
		{
			get { return marcosMaximoPorHoja; }
			set { marcosMaximoPorHoja = value; }
		}

		public int MarcosMinimoPorHoja
		{
			get { return marcosMinimoPorHoja; }
			set { marcosMinimoPorHoja = value; }
		}

		/// <summary>Modo del algoritmo de reparto de fotos (PictureDispatcher).</summary>
		public int ModoProcesadoAlgoritmo
		{
			get { return modoProcesadoAlgoritmo; }
			set { modoProcesadoAlgoritmo = value; }
		}

		/// <summary>Histogramas que prueba el algoritmo de reparto de fotos.</summary>
		public int NumeroHistogramas
		{
			get { return numeroHistogramas; }
			set { numeroHistogramas = value; }
		}

		/// <summary>Opacidad del papel de las hojas en porcentaje.</summary>
		public float OpacidadFondo
		{
			get { return opacidadFondo; }
			set { opacidadFondo = value; }
		}

		/// <summary>Copias del producto que pide el cliente.</summary>
		public int CopiasSolicitadas
		{
			get { return copiasSolicitadas; }
			set { copiasSolicitadas = value; }
		}

		public Fenvavik.ImageAlbum.Variantes.SelectorVariantes SelectorVariantes
		{
			get { return selectorVariantes; }
		}

		/// <summary>Hoja que el usuario tiene seleccionada; null si ninguna.</summary>
		public PaginaComposicionBase PaginaSeleccionada
		{
			get { return paginaSeleccionada; }
			set { paginaSeleccionada = value; }
		}

		public bool ExistePaginaSeleccionada
		{
			get { return paginaSeleccionada != null; }
		}

		/// <summary>Nombre que el cliente da a su proyecto.</summary>
		public string TituloComposicion
		{
			get { return tituloComposicion; }
			set { tituloComposicion = (value == null) ? string.Empty : value; }
		}

		/// <summary>
		/// Modo en que una foto va a todos los marcos de la hoja a la vez (y se ajusta en todos);
		/// mientras dura, el diseño de las hojas no se cambia.
		/// </summary>
		public bool EsModoAjusteSimultaneo
		{
			get { return modoAjusteSimultaneo; }
			set { modoAjusteSimultaneo = value; }
		}

		/// <summary>Fotos por hoja que pide el usuario para el maquetado automático; 0 las da el álbum.</summary>
		public float MediaFotosPorHoja
		{
			get { return mediaFotosPorHoja; }
			set { mediaFotosPorHoja = value; }
		}

		/// <summary>Diseño que el usuario ha elegido de un producto multiplantilla (null: el primero del álbum).</summary>
		public PlantillaAlbum PlantillaElegida { get; set; }

		/// <summary>Rango de hojas que el usuario ha elegido para el producto.</summary>
		public RangoHojas RangoHojasSeleccionado
		{
			get { return rangoHojasSeleccionado; }
		}

		/// <summary>La composición no define regiones de recorte propias.</summary>
		public bool ExisteRegionRecorte
		{
			get { return false; }
		}

		public SumarioComposicion ObtenerSumario()
		{
			ActualizarCuentaDeUsoRecursos();
			return new SumarioComposicion(this, ContarHojasUtilizadas(), GestorImagenesAlbum.ClavesUtilizadas.Count);
		}

		/// <summary>Título y subtítulo del proyecto: los dos primeros textos escritos de la composición.</summary>
		public void ObtenerTituloComposicion(out string titulo, out string subtitulo)
		{
			titulo = string.Empty;
			subtitulo = string.Empty;
			foreach (PaginaComposicionBase hoja in hojas)
			{
				foreach (Figura figura in hoja.ObtenerDiseño().Figuras)
				{
					MarcoTexto texto = figura as MarcoTexto;
					if (texto == null || !texto.TieneTexto)
					{
						continue;
					}
					if (titulo.Length == 0)
					{
						titulo = texto.Texto;
					}
					else
					{
						subtitulo = texto.Texto;
						return;
					}
				}
			}
		}

		/// <summary>
		/// Tamaño en milímetros con que se imprime la foto: el del mayor marco que la muestra.
		/// Falso si ningún marco la usa.
		/// </summary>
		public bool ObtenerTamañoRenderizadoImagen(ArchivoCatalogoImagenes archivo, out SizeF tamañoMm)
		{
			tamañoMm = SizeF.Empty;
			foreach (MarcoFoto marco in Marcos)
			{
				if (marco.UtilizaImagen(archivo.Clave))
				{
					SizeF caja = marco.Caja.Size;
					if (caja.Width * caja.Height > tamañoMm.Width * tamañoMm.Height)
					{
						tamañoMm = caja;
					}
				}
			}
			return !tamañoMm.IsEmpty;
		}

		/// <summary>Todos los marcos de foto, hoja a hoja.</summary>
		public ColeccionMarcosFoto Marcos
		{
			get
			{
				System.Collections.Generic.List<MarcoFoto> marcos = new System.Collections.Generic.List<MarcoFoto>();
				foreach (PaginaComposicionBase hoja in hojas)
				{
					marcos.AddRange(hoja.MarcosFoto);
				}
				return new ColeccionMarcosFoto(marcos);
			}
		}

		/// <summary>
		/// Deja vacío el marco dado corriendo un marco hacia delante su foto y las que le siguen,
		/// hasta el primer marco libre (si no lo hay, la última foto sale de la composición).
		/// </summary>
		public void InsertarImagenVacia(MarcoFoto marco)
		{
			ColeccionMarcosFoto marcos = Marcos;
			int indice = marcos.IndexOf(marco);
			if (indice < 0)
			{
				return;
			}
			int libre = indice;
			while (libre < marcos.Count - 1 && marcos[libre].TieneImagen)
			{
				libre++;
			}
			for (int i = libre; i > indice; i--)
			{
				marcos[i].IntercambiarImagen(marcos[i - 1]);
			}
			marco.QuitarImagen();
		}

		/// <summary>Quita la foto del marco.</summary>
		public void EliminarImagen(MarcoFoto marco)
		{
			marco.QuitarImagen();
		}

		/// <summary>
		/// Cuenta en cada foto del catálogo los marcos y papeles de las hojas que la muestran.
		/// </summary>
		public void ActualizarCuentaDeUsoImagenes()
		{
			CatalogoImagenes catalogo = CatalogoImagenes;
			if (catalogo == null)
			{
				return;
			}
			foreach (ArchivoCatalogoImagenes archivo in catalogo.Archivos)
			{
				archivo.CuentaUso = 0;
			}
			foreach (PaginaComposicionBase hoja in hojas)
			{
				foreach (Figura figura in hoja.ObtenerDiseño().Figuras)
				{
					MarcoConImagen marco = figura as MarcoConImagen;
					if (marco != null && marco.TieneImagen)
					{
						ContarUso(catalogo, marco.ClaveImagen);
					}
				}
				if (hoja.TieneImagenPapel)
				{
					ContarUso(catalogo, hoja.ClaveImagenPapel);
				}
			}
		}

		private static void ContarUso(CatalogoImagenes catalogo, string clave)
		{
			ArchivoCatalogoImagenes archivo = catalogo.ObtenerArchivoPorClave(clave);
			if (archivo != null)
			{
				archivo.CuentaUso++;
			}
		}

		/// <summary>
		/// Rango del maquetado automático: las hojas del rango elegido, si no las del producto (sin
		/// unas ni otras, entre una y tantas como plantillas normales tiene el álbum, que se repiten
		/// si hacen falta más), con los marcos por hoja del producto limitados a los de las plantillas.
		/// </summary>
		public RangoHojasAuto DeterminarRangoHojasModoAuto()
		{
			int hojasNormales = 0, marcosTotal = 0, marcosMaximo = 0;
			int marcosMinimo = int.MaxValue;
			foreach (PlantillaAlbum plantilla in album.Plantillas)
			{
				if (plantilla.EsHojaEspecial)
				{
					continue;
				}
				int marcos = plantilla.CuentaMarcosFoto;
				hojasNormales++;
				marcosTotal += marcos;
				marcosMaximo = Math.Max(marcosMaximo, marcos);
				marcosMinimo = Math.Min(marcosMinimo, marcos);
			}
			RangoHojas hojasPedidas = rangoHojasSeleccionado;
			if (hojasPedidas.EsVacio && producto != null)
			{
				hojasPedidas = new RangoHojas(producto.HojasMinimo, producto.HojasMaximo);
			}
			RangoHojasAuto rango = new RangoHojasAuto();
			rango.HojasMinimo = hojasPedidas.EsVacio ? Math.Min(1, hojasNormales) : hojasPedidas.HojasMinimo;
			rango.HojasMaximo = hojasPedidas.EsVacio ? hojasNormales : hojasPedidas.HojasMaximo;
			rango.FotosMinimoPorHoja = Math.Max(marcosMinimoPorHoja, (hojasNormales == 0) ? 0 : marcosMinimo);
			rango.FotosMaximoPorHoja = (marcosMaximoPorHoja > 0) ? Math.Min(marcosMaximoPorHoja, marcosMaximo) : marcosMaximo;
			rango.MediaFotosPorHoja = (mediaFotosPorHoja > 0f) ? mediaFotosPorHoja : ((hojasNormales == 0) ? 0f : (float)marcosTotal / hojasNormales);
			rango.FotosMinimo = rango.HojasMinimo * rango.FotosMinimoPorHoja;
			rango.FotosMaximo = rango.HojasMaximo * rango.FotosMaximoPorHoja;
			rango.NumeroHistogramas = numeroHistogramas;
			rango.ModoProcesado = modoProcesadoAlgoritmo;
			return rango;
		}

		/// <summary>Añade al final una hoja hecha con la plantilla.</summary>
		public PaginaComposicion AgregarHoja(PlantillaAlbum plantilla)
		{
			return AgregarHoja(null, plantilla, null);
		}

		internal PaginaComposicion AgregarHoja(string clave, PlantillaAlbum plantilla, Diseño diseño)
		{
			if (clave == null || clave.Length == 0)
			{
				clave = "H" + siguienteClaveHoja.ToString(CultureInfo.InvariantCulture);
			}
			siguienteClaveHoja++;
			PaginaComposicion hoja = new PaginaComposicion(this, clave, plantilla, diseño);
			hojas.Agregar(hoja);
			return hoja;
		}

		/// <summary>
		/// Hojas normales que admite la composición: las del producto si las fija, si no las de los
		/// rangos del álbum; sin unos ni otros, las que tiene.
		/// </summary>
		public void DeterminarRangoHojas(out int minimo, out int maximo)
		{
			if (producto != null && producto.HojasMaximo > 0)
			{
				minimo = producto.HojasMinimo;
				maximo = producto.HojasMaximo;
				return;
			}
			minimo = int.MaxValue;
			maximo = 0;
			foreach (RangoHojas rango in album.ConfiguracionHojas.Rangos)
			{
				minimo = Math.Min(minimo, rango.HojasMinimo);
				maximo = Math.Max(maximo, rango.HojasMaximo);
			}
			if (maximo == 0)
			{
				minimo = maximo = hojas.ContarHojasNormales();
			}
		}

		public PaginaComposicionBase ObtenerPrimeraHojaNormal()
		{
			foreach (PaginaComposicionBase hoja in hojas)
			{
				if (hoja.EsHojaNormal)
				{
					return hoja;
				}
			}
			return null;
		}

		public PaginaComposicionBase ObtenerUltimaHojaNormal()
		{
			PaginaComposicionBase ultima = null;
			foreach (PaginaComposicionBase hoja in hojas)
			{
				if (hoja.EsHojaNormal)
				{
					ultima = hoja;
				}
			}
			return ultima;
		}

		/// <summary>Añade antes de la hoja una hoja nueva con su misma plantilla; null si la hoja no está.</summary>
		public PaginaComposicion AgregarHojaAntes(PaginaComposicion hoja)
		{
			return InsertarHoja(hoja, 0);
		}

		/// <summary>Añade después de la hoja una hoja nueva con su misma plantilla; null si la hoja no está.</summary>
		public PaginaComposicion AgregarHojaDespues(PaginaComposicion hoja)
		{
			return InsertarHoja(hoja, 1);
		}

		private PaginaComposicion InsertarHoja(PaginaComposicionBase vecina, int desplazamiento)
		{
			int indice = hojas.IndiceDe(vecina);
			if (vecina == null || indice < 0)
			{
				return null;
			}
			PaginaComposicion hoja = new PaginaComposicion(this, NuevaClaveHoja(), vecina.Plantilla, null);
			hojas.Insertar(indice + desplazamiento, hoja);
			return hoja;
		}

		private string NuevaClaveHoja()
		{
			string clave;
			do
			{
				clave = "H" + siguienteClaveHoja.ToString(CultureInfo.InvariantCulture);
				siguienteClaveHoja++;
			}
			while (hojas.Contiene(clave));
			return clave;
		}

		/// <summary>
		/// Añade hojas normales tras la última normal, con su plantilla, hasta tener las del rango;
		/// hojas da las añadidas. Falso si no se añade ninguna.
		/// </summary>
		public bool AgregarHojas(RangoHojas rango, out int hojasAgregadas)
		{
			hojasAgregadas = 0;
			PaginaComposicionBase ultima = ObtenerUltimaHojaNormal();
			if (ultima == null)
			{
				return false;
			}
			for (int faltan = rango.Hojas - hojas.ContarHojasNormales(); faltan > 0; faltan--)
			{
				ultima = InsertarHoja(ultima, 1);
				hojasAgregadas++;
			}
			return hojasAgregadas > 0;
		}

		/// <summary>Quita la hoja de la composición (y de la selección si lo estaba).</summary>
		public void QuitarHoja(PaginaComposicionBase hoja)
		{
			hojas.Quitar(hoja);
			if (hoja == paginaSeleccionada)
			{
				paginaSeleccionada = null;
			}
		}

		/// <summary>
		/// Quita hojas normales desde la última hasta quedarse con las del rango; hojas da las
		/// quitadas. Falso si no se quita ninguna.
		/// </summary>
		public bool QuitarHojas(RangoHojas rango, out int hojasQuitadas)
		{
			hojasQuitadas = 0;
			for (int sobran = hojas.ContarHojasNormales() - rango.Hojas; sobran > 0; sobran--)
			{
				QuitarHoja(ObtenerUltimaHojaNormal());
				hojasQuitadas++;
			}
			return hojasQuitadas > 0;
		}

		public void Vaciar()
		{
			hojas.Vaciar();
			siguienteClaveHoja = 1;
			paginaSeleccionada = null;
		}

		/// <summary>Da a cada hoja su nombre en el idioma del traductor.</summary>
		public void PrepararPaginas(ITraductor traductor)
		{
			int numeroHoja = 0;
			foreach (PaginaComposicionBase hoja in hojas)
			{
				if (hoja.EsForro) hoja.Nombre = traductor.Traducir("Forro", LiteralesAlbum.Forro);
				else if (hoja.EsTapa) hoja.Nombre = traductor.Traducir("Tapa", LiteralesAlbum.Tapa);
				else if (hoja.EsContratapa) hoja.Nombre = traductor.Traducir("Contratapa", LiteralesAlbum.Contratapa);
				else if (hoja.EsPortada) hoja.Nombre = traductor.Traducir("Portada", LiteralesAlbum.Portada);
				else if (hoja.EsContraportada) hoja.Nombre = traductor.Traducir("Contraportada", LiteralesAlbum.Contraportada);
				else if (hoja.EsHojaEspecial) hoja.Nombre = hoja.Plantilla.Clave;
				else
				{
					numeroHoja++;
					hoja.Nombre = traductor.Traducir("Hoja", LiteralesAlbum.Hoja) + numeroHoja.ToString(CultureInfo.InvariantCulture);
				}
			}
		}

		/// <summary>Hojas que se producen: las especiales y las que tienen contenido.</summary>
		public int ContarHojasUtilizadas()
		{
			int total, especiales, normales;
			ContarHojasUtilizadas(out total, out especiales, out normales);
			return total;
		}

		public void ContarHojasUtilizadas(out int total, out int especiales, out int normales)
		{
			especiales = 0;
			normales = 0;
			foreach (PaginaComposicionBase hoja in hojas)
			{
				if (hoja.EsHojaEspecial)
				{
					especiales++;
				}
				else if (hoja.TieneContenido)
				{
					normales++;
				}
			}
			total = especiales + normales;
		}

		/// <summary>
		/// El siguiente marco de foto sin foto después del dado, en esta hoja o en las siguientes.
		/// </summary>
		public MarcoFoto MarcoLibreSiguiente(MarcoFoto marco)
		{
			bool pasado = (marco == null);
			foreach (PaginaComposicionBase hoja in hojas)
			{
				foreach (MarcoFoto candidato in hoja.MarcosFoto)
				{
					if (!pasado)
					{
						pasado = object.ReferenceEquals(candidato, marco);
						continue;
					}
					if (!candidato.TieneImagen)
					{
						return candidato;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Anota como advertencia en su hoja cada foto que se imprimiría por debajo de la
		/// resolución mínima; cuenta las hojas afectadas.
		/// </summary>
		public void ValidarResolucion(IContextoTraza traza, out int cuenta)
		{
			cuenta = 0;
			GestorImagenesAlbum imagenes = GestorImagenesAlbum;
			foreach (PaginaComposicionBase hoja in hojas)
			{
				bool hojaConAlerta = false;
				foreach (MarcoFoto marco in hoja.MarcosFoto)
				{
					if (!marco.TieneImagen)
					{
						continue;
					}
					Image imagen = imagenes.CargarImagen(marco.ClaveImagen);
					if (imagen == null)
					{
						continue;
					}
					float resolucion = marco.CalcularResolucion(imagen.Size);
					if (resolucion < ResolucionMinima)
					{
						traza.RegistrarAdvertenciaF(AmbitoTraza.PreFlight, "Low resolution [{0:F0}]dpi image [{1}] sheet [{2}]", resolucion, marco.ClaveImagen, hoja.Clave);
						hoja.SituacionPreFlight.AgregarAdvertencia(CategoriaPreFlight.ResolucionBaja, marco.ClaveImagen);
						hojaConAlerta = true;
					}
				}
				imagenes.VaciarCaches();
				if (hojaConAlerta)
				{
					cuenta++;
				}
			}
		}

		/// <summary>Registra el uso de imágenes (de marcos y papeles) y fuentes de todas las hojas.</summary>
		public void ActualizarCuentaDeUsoRecursos()
		{
			GestorImagenesAlbum imagenes = GestorImagenesAlbum;
			GestorFuentesAlbum fuentes = album.Maestro.GestorFuentes;
			imagenes.VaciarCuentasUso();
			fuentes.VaciarCuentasUso();
			foreach (PaginaComposicionBase hoja in hojas)
			{
				foreach (Figura figura in hoja.ObtenerDiseño().Figuras)
				{
					MarcoConImagen marco = figura as MarcoConImagen;
					if (marco != null && marco.TieneImagen)
					{
						imagenes.RegistrarUso(marco.ClaveImagen);
					}
					MarcoTexto texto = figura as MarcoTexto;
					if (texto != null && texto.TieneTexto)
					{
						fuentes.RegistrarUso(texto.Fuente);
					}
				}
				if (hoja.TieneImagenPapel)
				{
					imagenes.RegistrarUso(hoja.ClaveImagenPapel);
				}
			}
		}

		public ConfiguracionHojasAlbum ObtenerConfiguracionHojas()
		{
			return album.ConfiguracionHojas;
		}

		/// <summary>Páginas de cada hoja del álbum.</summary>
		public int PaginasPorHoja
		{
			get { return album.ConfiguracionHojas.PaginasPorHoja; }
		}

		public bool IsDisposed
		{
			get { return isDisposed; }
		}

		public void Dispose()
		{
			hojas.Vaciar();
			isDisposed = true;
		}
	}
}
