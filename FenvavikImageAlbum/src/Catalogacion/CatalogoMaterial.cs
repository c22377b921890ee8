using System;
using System.Collections;
using Fenvavik.ImageAlbum.Almacenamiento;
using Fenvavik.Util.Catalogacion;
using Fenvavik.Util.Traza;

namespace Fenvavik.ImageAlbum.Catalogacion
{
	/// <summary>
	/// Carpeta de un catálogo de material: sus subcarpetas y sus archivos (ítems del catálogo).
	/// </summary>
	public interface ICarpetaCatalogoMaterial
	{
		CarpetaCatalogo CarpetaCatalogo { get; }
		IList Carpetas { get; }
		IList Archivos { get; }
	}

	/// <summary>
	/// Catálogo de material (texturas, cliparts, máscaras): una carpeta de disco explorada cuyas
	/// subcarpetas son las categorías y cuyos archivos de imagen son los ítems.
	/// </summary>
	public abstract class CatalogoMaterial : EmisorTraza, IDisposable
	{
		internal static readonly string[] ExtensionesImagen = new string[] { ".png", ".jpg", ".jpeg", ".bmp", ".gif", ".tif", ".tiff" };

		private GestorAlmacenamientoAlbum gestorAlmacenamiento;
		private CatalogoArchivos catalogoArchivos = new CatalogoArchivos(ExtensionesImagen);
		private Hashtable carpetas = new Hashtable();
		private ItemCatalogoMaterial raiz;

		protected CatalogoMaterial(IContextoTraza traza, GestorAlmacenamientoAlbum gestorAlmacenamiento) : base(traza)
		{
			this.gestorAlmacenamiento = gestorAlmacenamiento;
		}

		public CatalogoArchivos CatalogoArchivos
		{
			get { return catalogoArchivos; }
		}

		/// <summary>Sin cargar o sin ningún archivo.</summary>
		public bool EsVacio
		{
			get { return catalogoArchivos.CuentaVolumenes == 0 || catalogoArchivos.ObtenerVolumen(0).Cuenta == 0; }
		}

		protected ItemCatalogoMaterial Raiz
		{
			get { return raiz; }
		}

		/// <summary>Explora la carpeta del catálogo; lo que hubiera cargado se descarta.</summary>
		public void Cargar(string carpeta)
		{
			Traza.RegistrarSucesoF(AmbitoTraza.Fichero, "Load catalog [{0}]", carpeta);
			catalogoArchivos.Vaciar();
			carpetas.Clear();
			VolumenCatalogo volumen = catalogoArchivos.AgregarVolumen(carpeta);
			raiz = AgregarCarpeta(null, volumen.Raiz);
			foreach (ArchivoCatalogo archivo in volumen.Archivos)
			{
				AgregarArchivo(archivo);
			}
			CargarConfiguracion(volumen.Raiz.Info.Ubicacion);
		}

		/// <summary>Lee la configuración propia del catálogo en su carpeta.</summary>
		protected virtual void CargarConfiguracion(string carpeta)
		{
		}

		private ItemCatalogoMaterial AgregarCarpeta(ItemCatalogoMaterial padre, CarpetaCatalogo carpeta)
		{
			int indice = (padre == null) ? 0 : ((ICarpetaCatalogoMaterial)padre).Carpetas.Count;
			ItemCatalogoMaterial item = CrearCarpeta(padre, carpeta, indice);
			if (padre != null)
			{
				((ICarpetaCatalogoMaterial)padre).Carpetas.Add(item);
			}
			carpetas[carpeta] = item;
			foreach (CarpetaCatalogo subcarpeta in carpeta.Carpetas)
			{
				AgregarCarpeta(item, subcarpeta);
			}
			return item;
		}

		/// <summary>
		/// Pone en su carpeta del catálogo un archivo del volumen (recién explorado o agregado
		/// después con VolumenCatalogo.AgregarArchivo); null si su carpeta no está en el catálogo.
		/// </summary>
		public ItemCatalogoMaterial AgregarArchivo(ArchivoCatalogo archivo)
		{
			if (archivo == null) throw new ArgumentNullException("archivo");
			ItemCatalogoMaterial carpeta = (ItemCatalogoMaterial)carpetas[archivo.Carpeta];
			if (carpeta == null)
			{
				return null;
			}
			IList archivos = ((ICarpetaCatalogoMaterial)carpeta).Archivos;
			foreach (ItemCatalogoMaterial existente in archivos)
			{
				if (existente.ItemCatalogo == archivo)
				{
					return existente;
				}
			}
			ItemCatalogoMaterial item = CrearArchivo(carpeta, archivo, archivos.Count);
			archivos.Add(item);
			return item;
		}

		/// <summary>La subcarpeta directa de la carpeta de ese nombre, o null.</summary>
		internal static ItemCatalogoMaterial BuscarCarpetaDe(ICarpetaCatalogoMaterial carpeta, string nombre)
		{
			foreach (ItemCatalogoMaterial item in carpeta.Carpetas)
			{
				if (string.Equals(item.Nombre, nombre, StringComparison.OrdinalIgnoreCase))
				{
					return item;
				}
			}
			return null;
		}

		protected abstract ItemCatalogoMaterial CrearCarpeta(ItemCatalogoMaterial padre, CarpetaCatalogo carpeta, int indice);

		protected abstract ItemCatalogoMaterial CrearArchivo(ItemCatalogoMaterial carpeta, ArchivoCatalogo archivo, int indice);

		public void Dispose()
		{
			catalogoArchivos.Vaciar();
			carpetas.Clear();
			raiz = null;
		}
	}
}
