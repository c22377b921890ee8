/*
 * Wraps catalog folders and files as nodes of the clipart tree. Each node keeps its containing
 * folder, passes its index to the base, and sets its key in the constructor: the folder name for a
 * folder, the image location for a file. Folders expose their child lists, and name lookups go
 * through CatalogoMaterial.BuscarCarpetaDe.
 */
using System.Collections;
using Fenvavik.Util.Catalogacion;

namespace Fenvavik.ImageAlbum.Catalogacion.Cliparts
{
	/// <summary>Carpeta (categoría) del catálogo de cliparts; su clave es el nombre de la carpeta.</summary>
	public sealed class CarpetaCatalogoCliparts : ItemCatalogoMaterial, ICarpetaCatalogoMaterial
	{
		private CarpetaCatalogoCliparts carpeta;
		/// <summary>
		/// Carpetas and Archivos return these lists themselves, not copies, so children are added
		/// through those properties; both start empty.
		/// </summary>
		private ArrayList carpetas = new ArrayList();
		private ArrayList archivos = new ArrayList();

		public CarpetaCatalogoCliparts(CarpetaCatalogoCliparts carpeta, CarpetaCatalogo carpetaCatalogo, int indice) : base(carpetaCatalogo, indice)
		{
			this.carpeta = carpeta;
			clave = carpetaCatalogo.Nombre;
		}

		public override bool EsCarpeta { get { return true; } }

		/// <summary>Carpeta que la contiene; null en la raíz.</summary>
		public CarpetaCatalogoCliparts Carpeta { get { return carpeta; } }

		public CarpetaCatalogo CarpetaCatalogo { get { return (CarpetaCatalogo)ItemCatalogo; } }

		public IList Carpetas { get { return carpetas; } }

		public IList Archivos { get { return archivos; } }

		public CarpetaCatalogoCliparts BuscarCarpeta(string nombre)
		{
			// The cast assumes that every folder in the tree is a CarpetaCatalogoCliparts; a null
			// result passes through the cast unchanged.
			return (CarpetaCatalogoCliparts)CatalogoMaterial.BuscarCarpetaDe(this, nombre);
		}
	}

	/// <summary>Clipart del catálogo; su clave es la ubicación de su imagen.</summary>
	public sealed class ArchivoCatalogoCliparts : ItemCatalogoMaterial
	{
		private CarpetaCatalogoCliparts carpeta;

		public ArchivoCatalogoCliparts(CarpetaCatalogoCliparts carpeta, ArchivoCatalogo archivo, int indice) : base(archivo, indice)
		{
			this.carpeta = carpeta;
			clave = archivo.Info.Ubicacion;
		}

		public override bool EsCarpeta { get { return false; } }

		public CarpetaCatalogoCliparts Carpeta { get { return carpeta; } }

		public ArchivoCatalogo ArchivoCatalogo { get { return (ArchivoCatalogo)ItemCatalogo; } }
	}
}
