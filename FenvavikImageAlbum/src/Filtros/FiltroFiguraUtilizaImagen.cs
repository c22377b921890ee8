using System.Collections;
using Fenvavik.ImageAlbum.Figuras;

namespace Fenvavik.ImageAlbum.Filtros
{
	/// <summary>
	/// Filtro que excluye las figuras que no utilizan una imagen.
	/// </summary>
	public sealed class FiltroFiguraUtilizaImagen : IFiltroDiseño, IFiltroCapa, IFiltroFigura, Fenvavik.ImageAlbum.Composicion.Busquedas.IFiltroComposicion
	{
		/// <summary>
		/// Contiene las claves de las imágenes que utiliza el filtro.
		/// </summary>
		private ArrayList imagenes;

		/// <summary>
		/// Crea un filtro FiltroFiguraUtilizaImagen
		/// </summary>
		/// <param name="claves">Colección con las claves de las imágenes utilizadas</param>
		public FiltroFiguraUtilizaImagen(ICollection claves)
		{
			// The keys are copied into a new list, so later changes to the caller's collection do
			// not alter which images the filter matches.
			imagenes = new ArrayList(claves);
		}

		#region Métodos de IFiltroDiseño
		/// <summary>
		/// Permite a un filtro inicializar su estado antes de que se utilice.
		/// </summary>
		/// <param name="diseño">El diseño al que se aplicará el filtro.</param>
		public void ReiniciarFiltro(Diseño diseño)
		{
		}
		#endregion

		#region Métodos de IFiltroComposicion
		/// <summary>Una búsqueda en una composición recorre todas sus hojas.</summary>
		public void ReiniciarBusqueda(Fenvavik.ImageAlbum.Composicion.ComposicionAlbum composicion)
		{
		}

		public bool IncluirHoja(Fenvavik.ImageAlbum.Composicion.PaginaComposicionBase hoja)
		{
			return true;
		}
		#endregion

		#region Métodos de IFiltroCapa
		/// <summary>
		/// Determina si se debe incluir una capa en las operaciones (p. ej. Erase).
		/// </summary>
		/// <param name="capa">Capa a evaluar.</param>
		/// <returns>Se devuelve false si la capa debe excluirse de la operación.</returns>
		public bool IncluirCapa(Capa capa)
		{
			// Every layer passes; filtering happens only per shape.
			return true;
		}
		#endregion

		#region Métodos de IFiltroFigura
		/// <summary>
		/// Determina si se debe incluir una figura en las operaciones (p. ej. Erase).
		/// </summary>
		/// <param name="figura">Figura a evaluar.</param>
		/// <returns>Se devuelve false si la figura debe excluirse de la operación.</returns>
		public bool IncluirFigura(Fenvavik.ImageAlbum.Figuras.Figura figura)
		{
			// A shape is kept as soon as any one key matches; an empty key list therefore excludes
			// every shape.
			foreach(string clave in imagenes)
			{
				if (figura.UtilizaImagen(clave))
				{
					return true;
				}
			}
			// No key matched, so the shape is excluded.
			return false;
		}
		#endregion

	}
}
