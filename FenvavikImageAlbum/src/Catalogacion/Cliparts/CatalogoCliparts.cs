/*
 * Clipart catalog built on CatalogoMaterial. Its two factory overrides turn each catalog folder
 * and file into a clipart node, and CarpetaRaiz exposes the root as a clipart folder.
 */
using Fenvavik.ImageAlbum.Almacenamiento;
using Fenvavik.Util.Catalogacion;
using Fenvavik.Util.Traza;

namespace Fenvavik.ImageAlbum.Catalogacion.Cliparts
{
	/// <summary>
	/// Catálogo de cliparts: las subcarpetas de su carpeta son las categorías.
	/// </summary>
	public sealed class CatalogoCliparts : CatalogoMaterial
	{
		public CatalogoCliparts(IContextoTraza traza, GestorAlmacenamientoAlbum gestorAlmacenamiento) : base(traza, gestorAlmacenamiento)
		{
		}

		/// <summary>Carpeta explorada; null antes de Cargar.</summary>
		public CarpetaCatalogoCliparts CarpetaRaiz
		{
			get { return (CarpetaCatalogoCliparts)Raiz; }
		}

		protected override ItemCatalogoMaterial CrearCarpeta(ItemCatalogoMaterial padre, CarpetaCatalogo carpeta, int indice)
		{
			// This cast holds because these overrides only create clipart nodes. A null parent, as
			// for the root, also casts to null.
			return new CarpetaCatalogoCliparts((CarpetaCatalogoCliparts)padre, carpeta, indice);
		}

		protected override ItemCatalogoMaterial CrearArchivo(ItemCatalogoMaterial carpeta, ArchivoCatalogo archivo, int indice)
		{
			return new ArchivoCatalogoCliparts((CarpetaCatalogoCliparts)carpeta, archivo, indice);
		}
	}
}
