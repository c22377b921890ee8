using System;
using System.Collections;
using System.IO;
using System.Text.RegularExpressions;
using Fenvavik.MediaManager;
using Fenvavik.MediaManager.Scanning;
using Fenvavik.Util.Traza;

namespace Fenvavik.ImageAlbum.Catalogacion.Imagenes
{
	/// <summary>
	/// Catálogo de las fotos del cliente para el álbum, por su clave.
	/// </summary>
	public sealed class CatalogoImagenes : EmisorTraza, IDisposable
	{
		private IGestorImportacionAlbum gestorImportacion;
		private ArrayList archivos = new ArrayList();
		private Hashtable porClave = new Hashtable();
		private int siguienteId = 1;
		private string ubicacionCarpetaCatalogo = string.Empty;
		private System.Threading.ManualResetEvent cargado = new System.Threading.ManualResetEvent(true);
		private bool isDisposed;
		private MediaManagerSession sesionMedia;
		private MediaCatalog mediaCatalog;
		private readonly object descargas = new object();
		private ProcedimientoDescarga descarga;

		/// <summary>Se ha añadido una foto al catálogo.</summary>
		public event AgregarImagenEventHandler AlAgregarImagen;

		/// <summary>El original de una foto que se pidió ya está disponible.</summary>
		public event DescargaImagenEventHandler AlDescargarImagen;

		public CatalogoImagenes(IContextoTraza traza, IGestorImportacionAlbum gestorImportacion) : base(traza)
		{
			if (gestorImportacion == null)
			{
				throw new ArgumentNullException("gestorImportacion");
			}
			this.gestorImportacion = gestorImportacion;
		}

		/// <summary>Carpeta donde se guarda el catálogo con sus fotos.</summary>
		public string UbicacionCarpetaCatalogo
		{
			get { return ubicacionCarpetaCatalogo; }
			set { ubicacionCarpetaCatalogo = (value == null) ? string.Empty : value; }
		}

		public ArchivoCatalogoImagenes[] Archivos
		{
			get { return (ArchivoCatalogoImagenes[])archivos.ToArray(typeof(ArchivoCatalogoImagenes)); }
		}

		public ArchivoCatalogoImagenes ObtenerArchivoPorClave(string clave)
		{
			if (clave == null)
			{
				return null;
			}
			return (ArchivoCatalogoImagenes)porClave[clave];
		}

		/// <summary>
		/// Añade las fotos de las ubicaciones dadas (las que ya están se ignoran); quedan
		/// seleccionadas. Devuelve cuántas se añadieron.
		/// </summary>
		public int AgregarArchivos(string[] ubicaciones)
		{
			int agregados = 0;
			ArrayList nuevos = new ArrayList();
			foreach (string ubicacion in ubicaciones)
			{
				string completa = Path.GetFullPath(ubicacion);
				if (porClave.ContainsKey(completa))
				{
					continue;
				}
				InfoPicture info = new InfoPicture();
				info.Key = completa;
				info.IsDownloaded = true;
				gestorImportacion.LeerInfoImagen(completa, info);
				ArchivoCatalogoImagenes archivo = Agregar(info);
				archivo.Seleccionado = info.IsUsable;
				nuevos.Add(archivo);
				agregados++;
			}
			// las fotos se preparan como las del catálogo: su aviso de descarga pone la miniatura en la lista del editor
			Descargar(nuevos, (int)PrioridadDescarga.Normal, true);
			Traza.RegistrarSucesoF(AmbitoTraza.Fichero, "Photos added to catalog [{0}]", agregados);
			return agregados;
		}

		/// <summary>
		/// Carga las fichas dadas, que sustituyen las del catálogo; almacenado indica que sus
		/// fotos ya están guardadas en la carpeta del catálogo.
		/// </summary>
		public void CargarCatalogo(InfoPicture[] fichas, bool almacenado)
		{
			Vaciar();
			foreach (InfoPicture info in fichas)
			{
				Agregar(info).Almacenado = almacenado;
			}
			if (!almacenado)
			{
				// las fotos nuevas se preparan en segundo plano, para que estén al guardarlas o al usarlas
				ArchivoCatalogoImagenes[] nuevas = Archivos;
				System.Threading.ThreadPool.QueueUserWorkItem(delegate
				{
					try
					{
						Descargar(nuevas, 0, true);
					}
					catch (Exception ex)
					{
						Traza.RegistrarExcepcion(AmbitoTraza.Fichero, ex);
					}
				});
			}
		}

		/// <summary>Rehace el catálogo guardado en una carpeta: todas sus fotos están almacenadas.</summary>
		public void RecuperarCatalogo(InfoPicture[] fichas, string ubicacionCarpeta)
		{
			CargarCatalogo(fichas, true);
			UbicacionCarpetaCatalogo = ubicacionCarpeta;
		}

		/// <summary>Fichas de las fotos ya guardadas en la carpeta del catálogo.</summary>
		public InfoPicture[] ObtenerInfoArchivosAlmacenados()
		{
			ArrayList fichas = new ArrayList();
			foreach (ArchivoCatalogoImagenes archivo in archivos)
			{
				if (archivo.Almacenado)
				{
					fichas.Add(archivo.InfoPicture);
				}
			}
			return (InfoPicture[])fichas.ToArray(typeof(InfoPicture));
		}

		public ArchivoCatalogoImagenes[] ObtenerArchivosNoAlmacenados()
		{
			ArrayList pendientes = new ArrayList();
			foreach (ArchivoCatalogoImagenes archivo in archivos)
			{
				if (!archivo.Almacenado)
				{
					pendientes.Add(archivo);
				}
			}
			return (ArchivoCatalogoImagenes[])pendientes.ToArray(typeof(ArchivoCatalogoImagenes));
		}

		/// <summary>Añade una ficha cuya clave no esté ya en el catálogo.</summary>
		public ArchivoCatalogoImagenes AgregarFicha(InfoPicture info)
		{
			ArchivoCatalogoImagenes archivo = new ArchivoCatalogoImagenes(info);
			ArchivoCatalogoImagenes existente = ObtenerArchivoPorClave(archivo.Clave);
			return (existente != null) ? existente : Agregar(info);
		}

		/// <summary>Empieza la carga del catálogo: EsperarCargado espera hasta FinalizarCargaCatalogo.</summary>
		public void IniciarCargaCatalogo()
		{
			cargado.Reset();
		}

		public void FinalizarCargaCatalogo()
		{
			cargado.Set();
		}

		/// <summary>
		/// Espera como mucho milisegundos a que termine la carga; abortar si el catálogo se ha
		/// cerrado mientras tanto. Devuelve si está cargado.
		/// </summary>
		public bool EsperarCargado(int milisegundos, out bool abortar)
		{
			abortar = isDisposed;
			if (abortar)
			{
				return false;
			}
			bool terminado = cargado.WaitOne(milisegundos);
			abortar = isDisposed;
			return terminado && !abortar;
		}

		public bool IsDisposed
		{
			get { return isDisposed; }
		}

		/// <summary>Fotos que se pueden usar en un marco.</summary>
		public int ContarArchivosUtilizables()
		{
			int cuenta = 0;
			foreach (ArchivoCatalogoImagenes archivo in archivos)
			{
				if (archivo.EsUtilizable)
				{
					cuenta++;
				}
			}
			return cuenta;
		}

		/// <summary>Quedan seleccionadas las fotos dadas (como mucho maximo, las primeras) y ninguna otra.</summary>
		public void EstablecerArchivosSeleccionados(ArchivoCatalogoImagenes[] seleccion, int maximo)
		{
			SeleccionarArchivosTodos(false);
			for (int i = 0; i < seleccion.Length && i < maximo; i++)
			{
				seleccion[i].Seleccionado = true;
			}
		}

		/// <summary>Quita la foto del catálogo; los marcos que la muestran se quedan con su clave.</summary>
		public void QuitarArchivo(string clave)
		{
			ArchivoCatalogoImagenes archivo = ObtenerArchivoPorClave(clave);
			if (archivo != null)
			{
				archivos.Remove(archivo);
				porClave.Remove(clave);
			}
		}

		/// <summary>
		/// Pide los originales de las fotos en uso (cuenta de uso mayor que cero) y las devuelve;
		/// la que no se puede traer queda marcada como error. Las fotos de este catálogo están en
		/// el disco, así que todas se procesan en local.
		/// </summary>
		public ArchivoCatalogoImagenes[] IniciarDescargaArchivosUtilizados(bool soloProcesadasLocalmente)
		{
			ArrayList utilizados = new ArrayList();
			foreach (ArchivoCatalogoImagenes archivo in archivos)
			{
				if (archivo.CuentaUso <= 0)
				{
					continue;
				}
				IniciarDescargaArchivo(archivo);
				archivo.EstoyMarcadoComoError = !archivo.InfoPicture.IsDownloaded;
				utilizados.Add(archivo);
			}
			return (ArchivoCatalogoImagenes[])utilizados.ToArray(typeof(ArchivoCatalogoImagenes));
		}

		/// <summary>La miniatura de la foto.</summary>
		public Fenvavik.Util.Imagenes.ISuperficieRaster ObtenerImagenStamp(string clave)
		{
			ArchivoCatalogoImagenes archivo = ObtenerArchivoPorClave(clave);
			if (archivo == null)
			{
				throw new ArgumentException("Photo not in catalog [" + clave + "]", "clave");
			}
			return new Fenvavik.Util.Imagenes.SuperficieRasterGdi(CargarImagenOriginal(archivo.UbicacionStamp), true);
		}

		/// <summary>
		/// El catálogo en XML: las fotos utilizables bajo "valida" y las demás bajo "invalida",
		/// cada una un elemento ArchivoCatalogoImagenes con su clave y su nombre.
		/// </summary>
		public string ObtenerXML()
		{
			System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
			System.Xml.XmlElement raiz = doc.CreateElement("CatalogoImagenes");
			doc.AppendChild(raiz);
			System.Xml.XmlElement validas = doc.CreateElement("valida");
			System.Xml.XmlElement invalidas = doc.CreateElement("invalida");
			raiz.AppendChild(validas);
			raiz.AppendChild(invalidas);
			foreach (ArchivoCatalogoImagenes archivo in archivos)
			{
				System.Xml.XmlElement elemento = doc.CreateElement("ArchivoCatalogoImagenes");
				elemento.SetAttribute("clave", archivo.Clave);
				elemento.SetAttribute("nombre", archivo.NombreExterno);
				(archivo.EsUtilizable ? validas : invalidas).AppendChild(elemento);
			}
			return doc.OuterXml;
		}

		private ArchivoCatalogoImagenes Agregar(InfoPicture info)
		{
			if (info.Id <= 0)
			{
				info.Id = siguienteId;
			}
			if (info.UId == null || info.UId.Length == 0)
			{
				info.UId = (info.Key != null && info.Key.Length > 0) ? info.Key : info.Original;
			}
			siguienteId = Math.Max(siguienteId, info.Id + 1);
			ArchivoCatalogoImagenes archivo = new ArchivoCatalogoImagenes(info);
			archivos.Add(archivo);
			porClave[archivo.Clave] = archivo;
			if (AlAgregarImagen != null)
			{
				AlAgregarImagen(this, new AgregarImagenEventArgs(archivo));
			}
			return archivo;
		}

		/// <summary>
		/// Prepara una foto que se va a usar: su pantalla, su miniatura y su original en la
		/// carpeta del catálogo; queda descargada si su original está disponible.
		/// </summary>
		public void IniciarDescargaArchivo(ArchivoCatalogoImagenes archivo)
		{
			IniciarDescargaArchivo(archivo, PrioridadDescarga.Normal, false);
		}

		/// <summary>
		/// Pide la foto con una prioridad; diferida, la copia original se puede traer más tarde.
		/// </summary>
		public void IniciarDescargaArchivo(ArchivoCatalogoImagenes archivo, PrioridadDescarga prioridad, bool diferida)
		{
			Descargar(new ArchivoCatalogoImagenes[] { archivo }, (int)prioridad, !diferida);
		}

		/// <summary>
		/// Catálogo del MediaManager en la carpeta MediaManager del catálogo, donde la importación
		/// deja las copias de las fotos (guardar el catálogo las lleva a ORIGINAL, SCREEN y STAMP);
		/// se abre la primera vez que se pide, con el servidor que arranca el cliente.
		/// </summary>
		public MediaCatalog MediaCatalog
		{
			get
			{
				lock (descargas)
				{
					if (mediaCatalog == null)
					{
						sesionMedia = MediaManagerClient.CreateSession();
						sesionMedia.StartServer();
						mediaCatalog = sesionMedia.OpenCatalog(Path.Combine(ubicacionCarpetaCatalogo, "MediaManager"));
					}
					return mediaCatalog;
				}
			}
		}

		/// <summary>
		/// Pasa por la importación del MediaManager (DescargaMediaManager) las fotos a las que les
		/// falta la pantalla, la miniatura o el original, una descarga cada vez, catalogándolas
		/// antes en el MediaManager; luego avisa de las que tienen su original.
		/// </summary>
		private void Descargar(ICollection archivos, int prioridad, bool descargarOriginal)
		{
			lock (descargas)
			{
				if (isDisposed)
				{
					return;
				}
				ArrayList pendientes = new ArrayList();
				foreach (ArchivoCatalogoImagenes archivo in archivos)
				{
					if (!archivo.ExisteErrorLectura && !(archivo.OriginalDisponible && archivo.ScreenDisponible && archivo.StampDisponible))
					{
						pendientes.Add(archivo);
					}
				}
				if (pendientes.Count > 0)
				{
					try
					{
						descarga = new DescargaMediaManager(this, Catalogar(pendientes), prioridad, descargarOriginal);
						descarga.Procesar();
					}
					catch (Exception ex)
					{
						Traza.RegistrarExcepcion(AmbitoTraza.Fichero, ex);
					}
					finally
					{
						descarga = null;
					}
				}
			}
			foreach (ArchivoCatalogoImagenes archivo in archivos)
			{
				archivo.InfoPicture.IsDownloaded = archivo.OriginalDisponible;
				if (!archivo.InfoPicture.IsDownloaded)
				{
					Traza.RegistrarAdvertenciaF(AmbitoTraza.Fichero, "Photo not available [{0}]", archivo.Clave);
				}
				else if (AlDescargarImagen != null)
				{
					AlDescargarImagen(this, new DescargaImagenEventArgs(archivo));
				}
			}
		}

		/// <summary>
		/// Cataloga en el MediaManager las fotos que aún no lo están (una exploración por carpeta
		/// de originales, solo de sus archivos) y devuelve las catalogadas.
		/// </summary>
		private ArrayList Catalogar(ArrayList archivos)
		{
			Hashtable carpetas = new Hashtable();
			ArrayList catalogados = new ArrayList();
			foreach (ArchivoCatalogoImagenes archivo in archivos)
			{
				if (((IMediaItemReference)archivo).Uid != null)
				{
					catalogados.Add(archivo);
					continue;
				}
				if (!File.Exists(archivo.UbicacionOriginal))
				{
					continue;
				}
				string carpeta = Path.GetDirectoryName(archivo.UbicacionOriginal);
				Hashtable nombres = (Hashtable)carpetas[carpeta];
				if (nombres == null)
				{
					carpetas[carpeta] = nombres = new Hashtable(StringComparer.OrdinalIgnoreCase);
				}
				nombres[Path.GetFileName(archivo.UbicacionOriginal)] = archivo;
			}
			foreach (DictionaryEntry carpeta in carpetas)
			{
				Hashtable nombres = (Hashtable)carpeta.Value;
				ArrayList patrones = new ArrayList();
				foreach (string nombre in nombres.Keys)
				{
					patrones.Add(Regex.Escape(nombre));
				}
				ScanSettings ajustes = new ScanSettings().MatchFolders.All().MatchFiles.ByRegex("^(" + string.Join("|", (string[])patrones.ToArray(typeof(string))) + ")$");
				foreach (MediaItem item in new MediaFileScanner().GetEnumerable(MediaCatalog, ajustes, (string)carpeta.Key).ToArray())
				{
					IMediaItemReference archivo = (IMediaItemReference)nombres[item.SourceFileName];
					if (archivo != null && archivo.Uid == null)
					{
						archivo.Id = item.Id;
						archivo.Uid = item.Uid;
						catalogados.Add(archivo);
					}
				}
			}
			return catalogados;
		}

		/// <summary>La imagen original de una foto, cargada en memoria sin bloquear el archivo.</summary>
		public System.Drawing.Image CargarImagenOriginal(string ubicacion)
		{
			return LeerImagen(ubicacion);
		}

		/// <summary>
		/// Copia en memoria de la imagen de un archivo, que queda libre; leída por un FileStream, para
		/// que MONO_IOMAP traduzca las rutas con '\' del catálogo.
		/// </summary>
		internal static System.Drawing.Bitmap LeerImagen(string ubicacion)
		{
			using (Stream fichero = File.OpenRead(ubicacion))
			using (System.Drawing.Image archivo = System.Drawing.Image.FromStream(fichero))
			{
				return new System.Drawing.Bitmap(archivo);
			}
		}

		public void SeleccionarArchivosTodos(bool seleccionar)
		{
			foreach (ArchivoCatalogoImagenes archivo in archivos)
			{
				archivo.Seleccionado = seleccionar && archivo.EsValido;
			}
		}

		public int ContarArchivosSeleccionados()
		{
			int cuenta = 0;
			foreach (ArchivoCatalogoImagenes archivo in archivos)
			{
				if (archivo.Seleccionado)
				{
					cuenta++;
				}
			}
			return cuenta;
		}

		/// <summary>
		/// Las fotos seleccionadas en el orden pedido, como mucho maximo; con soloDisponibles
		/// solo las que tienen su original en el disco.
		/// </summary>
		public ArchivoCatalogoImagenes[] ObtenerArchivosSeleccionados(bool soloDisponibles, int maximo, TipoOrdenacionFotos ordenacion)
		{
			ArrayList seleccion = new ArrayList();
			foreach (ArchivoCatalogoImagenes archivo in archivos)
			{
				if (archivo.Seleccionado && (!soloDisponibles || archivo.OriginalDisponible))
				{
					seleccion.Add(archivo);
				}
			}
			seleccion.Sort(new ComparadorArchivo(ordenacion));
			if (seleccion.Count > maximo)
			{
				seleccion.RemoveRange(maximo, seleccion.Count - maximo);
			}
			return (ArchivoCatalogoImagenes[])seleccion.ToArray(typeof(ArchivoCatalogoImagenes));
		}

		public void Vaciar()
		{
			archivos.Clear();
			porClave.Clear();
			siguienteId = 1;
		}

		public void Dispose()
		{
			Vaciar();
			isDisposed = true;
			cargado.Set();
			ProcedimientoDescarga enCurso = descarga;
			if (enCurso != null)
			{
				enCurso.Abortar();
			}
			lock (descargas)
			{
				if (sesionMedia != null)
				{
					sesionMedia.ShutdownServer();
				}
			}
		}
	}
}
