using Fenvavik.ImageAlbum.Figuras;

namespace Fenvavik.ImageAlbum.Filtros
{
	/// <summary>
	/// Filtro de capa que acepta las capas marcadas con claves determinadas.
	/// </summary>
	public sealed class FiltroCapaPorClave : IFiltroDiseño, IFiltroCapa, IFiltroFigura
	{
		private readonly string[] claves;

		/// <param name="claves">Claves de las capas permitidas.</param>
		public FiltroCapaPorClave(params string[] claves)
		{
			// The array is kept as given, not copied. With no keys, every layer is rejected.
			this.claves = claves;
		}

		/// <summary>
		/// Creador del filtro.
		/// </summary>
		/// <param name="claves">Claves de las capas permitidas.</param>
		/// <returns>Filtro recién creado.</returns>
		public static IFiltroDiseño Filtro(params string[] claves)
		{
			return new FiltroCapaPorClave(claves);
		}

		/// <seealso cref="IFiltroCapa.ReiniciarFiltro"/>
		public void ReiniciarFiltro(Diseño diseño)
		{
			//no se necesita reiniciar nada
		}

		/// <seealso cref="IFiltroCapa.IncluirCapa"/>
		public bool IncluirCapa(Capa capa)
		{
			for (int i=0; i<claves.Length; i++)
			{
				// String == is ordinal and case-sensitive. A null key matches a layer whose Clave
				// is null.
				if (claves[i] == capa.Clave)
				{
					return true;
				}
			}
			return false;
		}

		/// <seealso cref="IFiltroFigura.IncluirFigura"/>
		public bool IncluirFigura(Figura figura)
		{
			// This filter only selects layers, so every shape passes.
			return true;	//no filtra figuras
		}
	}
}
