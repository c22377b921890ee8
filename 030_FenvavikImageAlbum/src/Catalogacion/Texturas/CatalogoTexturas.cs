using Fenvavik.ImageAlbum.Almacenamiento;
using Fenvavik.Util.Catalogacion;
using Fenvavik.Util.Traza;

namespace Fenvavik.ImageAlbum.Catalogacion.Texturas
{
	/// <summary>
	/// Catálogo de texturas: las subcarpetas de su carpeta son las categorías.
	/// </summary>
	public sealed class CatalogoTexturas : CatalogoMaterial
	{
		public CatalogoTexturas(IContextoTraza traza, GestorAlmacenamientoAlbum gestorAlmacenamiento) : base(traza, gestorAlmacenamiento)
		{
		}

		/// <summary>Carpeta explorada; null antes de Cargar.</summary>
		public CarpetaCatalogoTexturas CarpetaRaiz
		{
			get { return (CarpetaCatalogoTexturas)Raiz; }
		}

		protected override ItemCatalogoMaterial CrearCarpeta(ItemCatalogoMaterial padre, CarpetaCatalogo carpeta, int indice)
		{
			return new CarpetaCatalogoTexturas((CarpetaCatalogoTexturas)padre, carpeta, indice);
		}

		protected override ItemCatalogoMaterial CrearArchivo(ItemCatalogoMaterial carpeta, ArchivoCatalogo archivo, int indice)
		{
			return new ArchivoCatalogoTexturas((CarpetaCatalogoTexturas)carpeta, archivo, indice);
		}
	}
}
