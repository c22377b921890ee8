/*
 * Adapts three delegates into an IFiltroComposicion. Each include decision for a sheet, layer or
 * figure is passed straight to its predicate. The constructor rejects null predicates, so the
 * include methods never call a null delegate.
 */
using System;

using Fenvavik.ImageAlbum.Figuras;

namespace Fenvavik.ImageAlbum.Composicion.Busquedas
{
	public sealed class FiltroPorPredicado: IFiltroComposicion
	{
		private readonly PredicadoHoja		predicadoHoja;
		private readonly PredicadoCapa		predicadoCapa;
		private readonly PredicadoFigura	predicadoFigura;

		public FiltroPorPredicado(PredicadoHoja predicadoHoja, PredicadoCapa predicadoCapa, PredicadoFigura predicadoFigura)
		{
			if (predicadoHoja == null)
				throw new ArgumentNullException("predicadoHoja");
			if (predicadoCapa == null)
				throw new ArgumentNullException("predicadoCapa");
			if (predicadoFigura == null)
				throw new ArgumentNullException("predicadoFigura");

			this.predicadoHoja		= predicadoHoja;
			this.predicadoCapa		= predicadoCapa;
			this.predicadoFigura	= predicadoFigura;
		}

#region Miembros de IFiltroComposicion
		#region Miembros de IFiltroHoja
		/// <summary>
		/// There is nothing to reset, because the filter holds only its predicates and keeps no
		/// state between searches.
		/// </summary>
		public void ReiniciarBusqueda(ComposicionAlbum composicion)
		{
		}
		public bool IncluirHoja(PaginaComposicionBase hoja)
		{
			return predicadoHoja(hoja);
		}
		#endregion

		#region Miembros de IFiltroCapa
		public bool IncluirCapa(Capa capa)
		{
			return predicadoCapa(capa);
		}
		#endregion

		#region Miembros de IFiltroFigura
		public bool IncluirFigura(Figura figura)
		{
			return predicadoFigura(figura);
		}
		#endregion
#endregion
	}
}
