/*
 * Builds an in-memory tree of album templates from a folder on disk and keeps the user's current
 * folder and album selection. Explorar empties the file catalog, adds the location as a volume and
 * walks it recursively, creating one folder node per directory and one album entry per file,
 * raising AlAgregarAlbum as each album is added. Each folder links itself into its parent when it
 * is constructed and takes its thumbnail from its own image files. Dispose runs down the tree,
 * releasing the cached thumbnails.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using Fenvavik.ImageAlbum.Almacenamiento;
using Fenvavik.Util.Catalogacion;
using Fenvavik.Util.Traza;
using Fenvavik.ImageAlbum.Productos;

namespace Fenvavik.ImageAlbum.Catalogacion.Albumes
{
	public delegate void AgregarAlbumEventHandler(object sender, AgregarAlbumEventArgs e);

	public sealed class AgregarAlbumEventArgs : EventArgs
	{
		private ArchivoCatalogoAlbumes archivo;

		public AgregarAlbumEventArgs(ArchivoCatalogoAlbumes archivo)
		{
			this.archivo = archivo;
		}

		public ArchivoCatalogoAlbumes Archivo { get { return archivo; } }
	}

	/// <summary>
	/// Catálogo de plantillas de álbum: el árbol de carpetas de plantillas, donde cada archivo de
	/// álbum (.fenvavik-af) es un álbum y una imagen de la carpeta es su miniatura.
	/// </summary>
	public sealed class CatalogoAlbumes : EmisorTraza, IDisposable
	{
		private GestorAlmacenamientoAlbum gestorAlmacenamiento;
		private CatalogoArchivos catalogoArchivos = new CatalogoArchivos(new string[] { ArchivosConocidos.ExtensionArchivoAlbum });
		private CarpetaCatalogoAlbumes carpetaRaiz;
		private CarpetaCatalogoAlbumes carpetaSeleccionada;
		private ArchivoCatalogoAlbumes albumSeleccionado;

		/// <summary>
		/// Raised synchronously during Explorar, once per added album; a folder's albums are
		/// announced before any of its subfolders is visited.
		/// </summary>
		public event AgregarAlbumEventHandler AlAgregarAlbum;

		public CatalogoAlbumes(IContextoTraza traza, GestorAlmacenamientoAlbum gestorAlmacenamiento) : base(traza)
		{
			this.gestorAlmacenamiento = gestorAlmacenamiento;
		}

		/// <summary>Carpeta explorada; null antes de Explorar.</summary>
		public CarpetaCatalogoAlbumes CarpetaRaiz { get { return carpetaRaiz; } }

		/// <summary>Carpeta (familia) que el usuario ha abierto; null en el nivel superior.</summary>
		public CarpetaCatalogoAlbumes CarpetaSeleccionada
		{
			get { return carpetaSeleccionada; }
			set { carpetaSeleccionada = value; }
		}

		public ArchivoCatalogoAlbumes AlbumSeleccionado
		{
			get { return albumSeleccionado; }
			set { albumSeleccionado = value; }
		}

		/// <summary>
		/// Explora la carpeta de plantillas hasta la profundidad dada (0: sin límite), avisando de
		/// cada álbum encontrado. La lista de productos no cambia qué plantillas se catalogan.
		/// </summary>
		public void Explorar(string ubicacion, int profundidadMaxima, ListaProductos productos)
		{
			// Clears the previous exploration and the selection, since both refer to the tree that
			// is about to be replaced.
			catalogoArchivos.Vaciar();
			carpetaSeleccionada = null;
			albumSeleccionado = null;
			VolumenCatalogo volumen = catalogoArchivos.AgregarVolumen(ubicacion);
			carpetaRaiz = new CarpetaCatalogoAlbumes(null, volumen.Raiz);
			// The root is at depth 0, so a limit of 1 catalogues the root and its direct
			// subfolders only.
			Explorar(carpetaRaiz, 0, profundidadMaxima);
			Traza.RegistrarSucesoF(AmbitoTraza.Fichero, "Template catalog [{0}]: {1} albums", ubicacion, volumen.Cuenta);
		}

		private void Explorar(CarpetaCatalogoAlbumes carpeta, int profundidad, int profundidadMaxima)
		{
			// Files come first, so all of a folder's albums are added before descending; a file
			// whose name matches ArchivosConocidos.catalog, ignoring case, is skipped.
			foreach (ArchivoCatalogo archivo in carpeta.CarpetaCatalogo.Archivos)
			{
				if (string.Equals(archivo.Nombre, ArchivosConocidos.catalog, StringComparison.OrdinalIgnoreCase))
				{
					continue;
				}
				ArchivoCatalogoAlbumes album = carpeta.AgregarAlbum(archivo);
				// Copying the handler to a local keeps the null check and the call on the same
				// delegate, even if a subscriber detaches in between.
				AgregarAlbumEventHandler manejador = AlAgregarAlbum;
				if (manejador != null)
				{
					manejador(this, new AgregarAlbumEventArgs(album));
				}
			}
			// A folder at the limit still has its own files listed but not its subfolders; with a
			// limit of 2, depths 0, 1 and 2 are listed. A limit of zero disables this check.
			if (profundidadMaxima > 0 && profundidad >= profundidadMaxima)
			{
				return;
			}
			foreach (CarpetaCatalogo subcarpeta in carpeta.CarpetaCatalogo.Carpetas)
			{
				// The new folder adds itself to carpeta's list in its constructor, so the result
				// is not stored here.
				Explorar(new CarpetaCatalogoAlbumes(carpeta, subcarpeta), profundidad + 1, profundidadMaxima);
			}
		}

		public void Dispose()
		{
			// Disposing the root releases the thumbnails of the whole tree through each folder's
			// recursive Dispose.
			if (carpetaRaiz != null)
			{
				carpetaRaiz.Dispose();
			}
			carpetaRaiz = null;
			carpetaSeleccionada = null;
			albumSeleccionado = null;
			catalogoArchivos.Vaciar();
		}
	}

	/// <summary>Carpeta (familia) del catálogo de álbumes; su clave es su ruta relativa.</summary>
	public sealed class CarpetaCatalogoAlbumes : IDisposable
	{
		private CarpetaCatalogoAlbumes carpeta;
		private CarpetaCatalogo carpetaCatalogo;
		private ArrayList carpetas = new ArrayList();
		private ArrayList albumes = new ArrayList();
		private string ubicacionMiniatura;
		private Image miniatura;

		public CarpetaCatalogoAlbumes(CarpetaCatalogoAlbumes carpeta, CarpetaCatalogo carpetaCatalogo)
		{
			this.carpeta = carpeta;
			this.carpetaCatalogo = carpetaCatalogo;
			if (carpeta != null)
			{
				// Links the child into its parent as it is built, which is how Explorar assembles
				// the tree.
				carpeta.carpetas.Add(this);
			}
			// Keeps the first file returned whose lowercased extension is in
			// CatalogoMaterial.ExtensionesImagen; only the path is stored, and the image is loaded
			// on demand.
			foreach (string archivo in Directory.GetFiles(carpetaCatalogo.Info.Ubicacion))
			{
				if (Array.IndexOf(CatalogoMaterial.ExtensionesImagen, Path.GetExtension(archivo).ToLowerInvariant()) >= 0)
				{
					ubicacionMiniatura = archivo;
					break;
				}
			}
		}

		public CarpetaCatalogo CarpetaCatalogo { get { return carpetaCatalogo; } }

		/// <summary>Carpeta que la contiene; null en la raíz.</summary>
		public CarpetaCatalogoAlbumes Carpeta { get { return carpeta; } }

		public bool EsCarpetaRaiz { get { return carpeta == null; } }

		public string Clave { get { return carpetaCatalogo.Clave; } }

		public string Titulo { get { return carpetaCatalogo.Nombre; } }

		public string Descripcion { get { return string.Empty; } }

		public IList Carpetas { get { return ArrayList.ReadOnly(carpetas); } }

		public IList Albumes { get { return ArrayList.ReadOnly(albumes); } }

		public bool TieneAlbumes { get { return albumes.Count > 0; } }

		/// <summary>
		/// Depth-first search that stops at the first folder, this one or any below it, that has at
		/// least one album.
		/// </summary>
		public bool ExisteAlbumDescendiente()
		{
			if (TieneAlbumes)
			{
				return true;
			}
			foreach (CarpetaCatalogoAlbumes subcarpeta in carpetas)
			{
				if (subcarpeta.ExisteAlbumDescendiente())
				{
					return true;
				}
			}
			return false;
		}

		public bool TieneImagenMiniatura { get { return ubicacionMiniatura != null; } }

		/// <summary>La primera imagen de la carpeta; null si no tiene.</summary>
		public Image ImagenMiniatura
		{
			get
			{
				// Loads the image once and caches it; the image is copied into a new Bitmap and
				// the loaded one is disposed at once, because Image.FromFile keeps the file locked
				// while that image lives. The cached copy belongs to the folder and is released by
				// Dispose.
				if (miniatura == null && ubicacionMiniatura != null)
				{
					using (Image imagen = Image.FromFile(ubicacionMiniatura))
					{
						miniatura = new Bitmap(imagen);
					}
				}
				return miniatura;
			}
		}

		/// <summary>
		/// Called by CatalogoAlbumes during exploration; albums are appended in the order the
		/// folder's files are enumerated.
		/// </summary>
		internal ArchivoCatalogoAlbumes AgregarAlbum(ArchivoCatalogo archivo)
		{
			ArchivoCatalogoAlbumes album = new ArchivoCatalogoAlbumes(this, archivo);
			albumes.Add(album);
			return album;
		}

		public void Dispose()
		{
			if (miniatura != null)
			{
				miniatura.Dispose();
				miniatura = null;
			}
			foreach (CarpetaCatalogoAlbumes subcarpeta in carpetas)
			{
				subcarpeta.Dispose();
			}
		}
	}

	/// <summary>Plantilla de álbum del catálogo; su clave es la ubicación del archivo.</summary>
	public sealed class ArchivoCatalogoAlbumes
	{
		private CarpetaCatalogoAlbumes carpetaSuperior;
		private ArchivoCatalogo archivoCatalogo;

		public ArchivoCatalogoAlbumes(CarpetaCatalogoAlbumes carpetaSuperior, ArchivoCatalogo archivoCatalogo)
		{
			this.carpetaSuperior = carpetaSuperior;
			this.archivoCatalogo = archivoCatalogo;
		}

		public string Clave { get { return archivoCatalogo.Info.Ubicacion; } }

		public ArchivoCatalogo ArchivoCatalogo { get { return archivoCatalogo; } }

		public CarpetaCatalogoAlbumes CarpetaSuperior { get { return carpetaSuperior; } }
	}
}
