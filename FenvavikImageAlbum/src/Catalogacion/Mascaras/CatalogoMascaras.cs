/*
 * Adapts the generic material catalogue to masks. The base class calls the two factory overrides
 * to build its tree, and each override wraps a catalogue entry in a mask item linked to its parent
 * folder.
 */
using Fenvavik.ImageAlbum.Almacenamiento;
using Fenvavik.Util.Catalogacion;
using Fenvavik.Util.Traza;

namespace Fenvavik.ImageAlbum.Catalogacion.Mascaras
{
	/// <summary>
	/// Catálogo de máscaras: las subcarpetas de su carpeta son las categorías.
	/// </summary>
	public sealed class CatalogoMascaras : CatalogoMaterial
	{
		public CatalogoMascaras(IContextoTraza traza, GestorAlmacenamientoAlbum gestorAlmacenamiento) : base(traza, gestorAlmacenamiento)
		{
		}

		/// <summary>Carpeta explorada; null antes de Cargar.</summary>
		public CarpetaCatalogoMascaras CarpetaRaiz
		{
			get { return (CarpetaCatalogoMascaras)Raiz; }
		}

		protected override ItemCatalogoMaterial CrearCarpeta(ItemCatalogoMaterial padre, CarpetaCatalogo carpeta, int indice)
		{
			// The cast assumes the parent was built by this same override. A null parent, as for
			// the root, casts to null.
			return new CarpetaCatalogoMascaras((CarpetaCatalogoMascaras)padre, carpeta, indice);
		}

		protected override ItemCatalogoMaterial CrearArchivo(ItemCatalogoMaterial carpeta, ArchivoCatalogo archivo, int indice)
		{
			return new ArchivoCatalogoMascaras((CarpetaCatalogoMascaras)carpeta, archivo, indice);
		}
	}
}
