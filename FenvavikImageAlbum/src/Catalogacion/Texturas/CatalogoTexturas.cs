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
		private BackgroundMenuFile configuracionFondos = new BackgroundMenuFile();

		public CatalogoTexturas(IContextoTraza traza, GestorAlmacenamientoAlbum gestorAlmacenamiento) : base(traza, gestorAlmacenamiento)
		{
		}

		/// <summary>Carpeta explorada; null antes de Cargar.</summary>
		public CarpetaCatalogoTexturas CarpetaRaiz
		{
			get { return (CarpetaCatalogoTexturas)Raiz; }
		}

		/// <summary>Colores lisos que se ofrecen como fondo, del archivo de menú de la carpeta.</summary>
		public BackgroundMenuFile ConfiguracionFondos
		{
			get { return configuracionFondos; }
		}

		protected override void CargarConfiguracion(string carpeta)
		{
			configuracionFondos = BackgroundMenuFile.Leer(System.IO.Path.Combine(carpeta, BackgroundMenuFile.NombreArchivo));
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
