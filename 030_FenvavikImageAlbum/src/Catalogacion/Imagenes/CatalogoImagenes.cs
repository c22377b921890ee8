using System;
using System.Collections;
using System.IO;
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

		public CatalogoImagenes(IContextoTraza traza, IGestorImportacionAlbum gestorImportacion) : base(traza)
		{
			if (gestorImportacion == null)
			{
				throw new ArgumentNullException("gestorImportacion");
			}
			this.gestorImportacion = gestorImportacion;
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
				Agregar(info).Seleccionado = info.IsUsable;
				agregados++;
			}
			Traza.RegistrarSucesoF(AmbitoTraza.Fichero, "Photos added to catalog [{0}]", agregados);
			return agregados;
		}

		/// <summary>Carga las fichas dadas, que sustituyen las del catálogo.</summary>
		public void CargarCatalogo(InfoPicture[] fichas, bool seleccionar)
		{
			Vaciar();
			foreach (InfoPicture info in fichas)
			{
				Agregar(info).Seleccionado = seleccionar && info.IsUsable;
			}
		}

		/// <summary>Añade una ficha cuya clave no esté ya en el catálogo.</summary>
		public ArchivoCatalogoImagenes AgregarFicha(InfoPicture info)
		{
			ArchivoCatalogoImagenes archivo = new ArchivoCatalogoImagenes(info);
			ArchivoCatalogoImagenes existente = ObtenerArchivoPorClave(archivo.Clave);
			return (existente != null) ? existente : Agregar(info);
		}

		private ArchivoCatalogoImagenes Agregar(InfoPicture info)
		{
			if (info.Id <= 0)
			{
				info.Id = siguienteId;
			}
			siguienteId = Math.Max(siguienteId, info.Id + 1);
			ArchivoCatalogoImagenes archivo = new ArchivoCatalogoImagenes(info);
			archivos.Add(archivo);
			porClave[archivo.Clave] = archivo;
			return archivo;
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
			seleccion.Sort(new Comparador(ordenacion));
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
		}

		private sealed class Comparador : IComparer
		{
			private TipoOrdenacionFotos ordenacion;

			public Comparador(TipoOrdenacionFotos ordenacion)
			{
				this.ordenacion = ordenacion;
			}

			public int Compare(object x, object y)
			{
				InfoPicture a = ((ArchivoCatalogoImagenes)x).InfoPicture;
				InfoPicture b = ((ArchivoCatalogoImagenes)y).InfoPicture;
				int resultado;
				switch (ordenacion)
				{
					case TipoOrdenacionFotos.PorFechaAsc:
						resultado = a.Date.CompareTo(b.Date);
						break;
					case TipoOrdenacionFotos.PorFechaDesc:
						resultado = b.Date.CompareTo(a.Date);
						break;
					case TipoOrdenacionFotos.PorNombreAsc:
						resultado = string.Compare(Path.GetFileName(a.Original), Path.GetFileName(b.Original), StringComparison.OrdinalIgnoreCase);
						break;
					default:
						resultado = 0;
						break;
				}
				// A igualdad, el orden de entrada en el catálogo.
				return (resultado != 0) ? resultado : a.Id.CompareTo(b.Id);
			}
		}
	}
}
