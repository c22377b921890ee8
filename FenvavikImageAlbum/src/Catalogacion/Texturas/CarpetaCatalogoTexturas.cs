/*
 * Represents the items of the texture catalogue tree. A folder item keeps its parent, its
 * subfolders and its files, and its key is its folder name. A file item keeps its folder, and its
 * key is its image location. The base class stores the wrapped catalogue entry, and the typed
 * properties cast it back.
 */
using System.Collections;
using Fenvavik.Util.Catalogacion;

namespace Fenvavik.ImageAlbum.Catalogacion.Texturas
{
	/// <summary>Carpeta (categoría) del catálogo de texturas; su clave es el nombre de la carpeta.</summary>
	public sealed class CarpetaCatalogoTexturas : ItemCatalogoMaterial, ICarpetaCatalogoMaterial
	{
		private CarpetaCatalogoTexturas carpeta;
		/// <summary>
		/// Carpetas and Archivos hand out these lists themselves, so other code fills them
		/// directly. An ArrayList does not reject duplicates.
		/// </summary>
		private ArrayList carpetas = new ArrayList();
		private ArrayList archivos = new ArrayList();

		public CarpetaCatalogoTexturas(CarpetaCatalogoTexturas carpeta, CarpetaCatalogo carpetaCatalogo, int indice) : base(carpetaCatalogo, indice)
		{
			this.carpeta = carpeta;
			clave = carpetaCatalogo.Nombre;
		}

		public override bool EsCarpeta { get { return true; } }

		/// <summary>Carpeta que la contiene; null en la raíz.</summary>
		public CarpetaCatalogoTexturas Carpeta { get { return carpeta; } }

		public CarpetaCatalogo CarpetaCatalogo { get { return (CarpetaCatalogo)ItemCatalogo; } }

		public IList Carpetas { get { return carpetas; } }

		public IList Archivos { get { return archivos; } }

		public CarpetaCatalogoTexturas BuscarCarpeta(string nombre)
		{
			// A folder that is not found stays null after the cast. A folder found of another item
			// type throws InvalidCastException.
			return (CarpetaCatalogoTexturas)CatalogoMaterial.BuscarCarpetaDe(this, nombre);
		}
	}

	/// <summary>Textura del catálogo; su clave es la ubicación de su imagen.</summary>
	public sealed class ArchivoCatalogoTexturas : ItemCatalogoMaterial
	{
		private CarpetaCatalogoTexturas carpeta;

		public ArchivoCatalogoTexturas(CarpetaCatalogoTexturas carpeta, ArchivoCatalogo archivo, int indice) : base(archivo, indice)
		{
			this.carpeta = carpeta;
			clave = archivo.Info.Ubicacion;
		}

		public override bool EsCarpeta { get { return false; } }

		public CarpetaCatalogoTexturas Carpeta { get { return carpeta; } }

		public ArchivoCatalogo ArchivoCatalogo { get { return (ArchivoCatalogo)ItemCatalogo; } }
	}
}
