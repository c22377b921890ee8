/*
 * Two mask catalog items, a folder and a file, sharing the base ItemCatalogoMascaras, which
 * receives the parent folder, the underlying catalog item and the index. The folder's key is its
 * folder name, the file's key is its location, and each exposes the stored ItemCatalogo cast back
 * to its concrete type. Finding a subfolder by name is handed to CatalogoMaterial.BuscarCarpetaDe.
 */
using System.Collections;
using Fenvavik.Util.Catalogacion;

namespace Fenvavik.ImageAlbum.Catalogacion.Mascaras
{
	/// <summary>Carpeta (categoría) del catálogo de máscaras; su clave es el nombre de la carpeta.</summary>
	public sealed class CarpetaCatalogoMascaras : ItemCatalogoMascaras, ICarpetaCatalogoMaterial
	{
		/// <summary>
		/// Carpetas and Archivos return these lists themselves, so callers fill and change the
		/// folder's contents through them.
		/// </summary>
		private ArrayList carpetas = new ArrayList();
		private ArrayList archivos = new ArrayList();

		public CarpetaCatalogoMascaras(CarpetaCatalogoMascaras carpeta, CarpetaCatalogo carpetaCatalogo, int indice) : base(carpeta, carpetaCatalogo, indice)
		{
			clave = carpetaCatalogo.Nombre;
		}

		public override bool EsCarpeta { get { return true; } }

		public CarpetaCatalogo CarpetaCatalogo { get { return (CarpetaCatalogo)ItemCatalogo; } }

		public IList Carpetas { get { return carpetas; } }

		public IList Archivos { get { return archivos; } }

		public CarpetaCatalogoMascaras BuscarCarpeta(string nombre)
		{
			// A null result casts to null; a found item of another type throws
			// InvalidCastException.
			return (CarpetaCatalogoMascaras)CatalogoMaterial.BuscarCarpetaDe(this, nombre);
		}
	}

	/// <summary>Máscara del catálogo: la imagen (motivo) de su archivo; su clave es su ubicación.</summary>
	public sealed class ArchivoCatalogoMascaras : ItemCatalogoMascaras
	{
		public ArchivoCatalogoMascaras(CarpetaCatalogoMascaras carpeta, ArchivoCatalogo archivo, int indice) : base(carpeta, archivo, indice)
		{
			// ClaveMotivo returns this same location-based key.
			clave = archivo.Info.Ubicacion;
		}

		public override bool EsCarpeta { get { return false; } }

		public string ClaveMotivo { get { return clave; } }

		public ArchivoCatalogo ArchivoCatalogo { get { return (ArchivoCatalogo)ItemCatalogo; } }
	}
}
