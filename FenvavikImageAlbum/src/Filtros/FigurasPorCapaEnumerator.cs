/*
 * Wraps a design search as a non-generic IEnumerator: each MoveNext pulls the next figure from
 * BuscarFigura, and both construction and Reset restart the search through Reiniciar.
 */
using System;
using System.Collections;
using Fenvavik.ImageAlbum.Figuras;

namespace Fenvavik.ImageAlbum.Filtros
{
	/// <summary>
	/// Recorre, capa a capa, las figuras que encuentra una búsqueda en un diseño.
	/// </summary>
	internal sealed class FigurasPorCapaEnumerator : IEnumerator
	{
		private BusquedaDiseño busqueda;
		private Figura actual;

		public FigurasPorCapaEnumerator(BusquedaDiseño busqueda)
		{
			this.busqueda = busqueda;
			busqueda.Reiniciar();
		}

		public object Current
		{
			get
			{
				if (actual == null)
				{
					throw new InvalidOperationException();
				}
				return actual;
			}
		}

		public bool MoveNext()
		{
			// Clearing actual when the search ends makes Current throw afterwards, as it does
			// before the first MoveNext.
			if (!busqueda.BuscarFigura(out actual))
			{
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
