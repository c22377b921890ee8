using Fenvavik.ImageAlbum.Figuras;

namespace Fenvavik.ImageAlbum.Filtros
{
	/// <summary>
	/// Implementa un filtro que utiliza un predicado para cada criterio de búsqueda.
	/// </summary>
	public sealed class FiltroPorPredicado : IFiltroDiseño,IFiltroCapa,IFiltroFigura
	{
		#region Propiedades privadas
		
		private readonly PredicadoCapa		predicadoCapa;
		private readonly PredicadoFigura	predicadoFigura;

		#endregion

		#region Constructores

		/// <summary>
		/// Constructor que necesita ambos predicados.
		/// </summary>
		/// <param name="predicadoCapa">Predicado que define si se debe incluir una capa en la búsqueda.</param>
		/// <param name="predicadoFigura">Predicado que define si se debe incluir una figura en la búsqueda.</param>
		public FiltroPorPredicado(PredicadoCapa predicadoCapa,PredicadoFigura predicadoFigura)
		{
			// Both predicates are required, so IncluirCapa and IncluirFigura never call a null
			// delegate.
			if(predicadoCapa==null)
			{
				throw new System.ArgumentNullException("predicadoCapa");
			}
			if(predicadoFigura==null)
			{
				throw new System.ArgumentNullException("predicadoFigura");
			}
			this.predicadoCapa=predicadoCapa;
			this.predicadoFigura=predicadoFigura;
		}

		#endregion
		
		#region Implementación de IFiltroDiseño
		/// <summary>
		/// Reinicia cualquier estado interno en el filtro.
		/// </summary>
		/// <param name="diseño">Diseño sobre el que se aplicará la búsqueda.</param>
		public void ReiniciarFiltro(Diseño diseño)
		{
		}
		#endregion
	
		#region Implementación de IFiltroCapa

		/// <summary>
		/// Localiza capas que cumplan con un predicado.
		/// </summary>
		/// <param name="capa">Capa que se examina.</param>
		/// <returns>True, si la capa cumple con las condiciones de filtro.</returns>
		public bool IncluirCapa(Capa capa)
		{
			return predicadoCapa(capa);
		}

		#endregion

		#region Implementación de IFiltroFigura

		/// <summary>
		/// Localiza figuras que cumplan con un predicado.
		/// </summary>
		/// <param name="figura">Figura que se examina.</param>
		/// <returns>True, si la figura cumple con las condiciones de filtro.</returns>
		public bool IncluirFigura(Figura figura)
		{
			return predicadoFigura(figura);
		}

		#endregion
	}
}
