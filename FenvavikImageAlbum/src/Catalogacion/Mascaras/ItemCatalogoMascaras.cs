using Fenvavik.Util.Catalogacion;

namespace Fenvavik.ImageAlbum.Catalogacion.Mascaras
{
	/// <summary>
	/// Abstracción de un ítem del catálogo de máscaras.
	/// </summary>
	public abstract class ItemCatalogoMascaras : ItemCatalogoMaterial
	{
		/// <summary>
		/// The grouping folder is kept apart from the underlying catalogue item, which the base
		/// class holds.
		/// </summary>
		private CarpetaCatalogoMascaras carpetaMascaras;

		/// <summary>
		/// Constructor que recibe el objeto <see cref="CarpetaCatalogoMascaras"/> de tipo carpeta que
		/// representa la carpeta de catálogo que agrupa el actual.
		/// </summary>
		/// <param name="carpetaMascaras">
		/// Objeto <see cref="CarpetaCatalogoMascaras"/> de tipo carpeta que contiene el nombre y la clave de la carpeta de máscaras.
		/// </param>
		public ItemCatalogoMascaras(CarpetaCatalogoMascaras carpetaMascaras,
			ItemCatalogo itemCatalogo, int indice)
			:
			base(itemCatalogo, indice)
		{
			// Not checked for null, so Carpeta may return null if the caller passes none; only
			// itemCatalogo is enforced by the base constructor.
			this.carpetaMascaras = carpetaMascaras;
		}

		/// <summary>
		/// Referencia a la carpeta que agrupa el ítem actual.
		/// </summary>
		public CarpetaCatalogoMascaras Carpeta
		{
			get
			{
				return this.carpetaMascaras;
			}
		}
	}
}
