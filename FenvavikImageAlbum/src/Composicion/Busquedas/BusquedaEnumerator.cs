/*
 * Exposes a BusquedaComposicion as an IEnumerator: construction and Reset restart the search, and
 * each MoveNext asks it for the next figure, discarding the sheet and layer it also reports.
 */
using System;
using System.Collections;
using Fenvavik.ImageAlbum.Figuras;

namespace Fenvavik.ImageAlbum.Composicion.Busquedas
{
	/// <summary>
	/// Recorre las figuras que encuentra una búsqueda en una composición.
	/// </summary>
	internal sealed class BusquedaEnumerator : IEnumerator
	{
		private BusquedaComposicion busqueda;
		private Figura actual;

		public BusquedaEnumerator(BusquedaComposicion busqueda)
		{
			this.busqueda = busqueda;
			busqueda.Reiniciar();
		}

		public object Current
		{
			get
			{
				// Null before the first MoveNext and after the search runs out.
				if (actual == null)
				{
					throw new InvalidOperationException();
				}
				return actual;
			}
		}

		public bool MoveNext()
		{
			PaginaComposicionBase hoja;
			Capa capa;
			if (!busqueda.BuscarFigura(out hoja, out capa, out actual))
			{
				// Cleared so Current throws once the search is exhausted.
				actual = null;
				return false;
			}
			return true;
		}

		public void Reset()
		{
			busqueda.Reiniciar();
			actual = null;
		}
	}
}
