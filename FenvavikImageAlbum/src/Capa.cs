/*
 * Groups figures under a string key; Duplicar builds a new layer with the same key and adds a
 * duplicate of each figure, so changes to the copy leave the original's figures alone.
 */
using Fenvavik.ImageAlbum.Figuras;

namespace Fenvavik.ImageAlbum
{
	/// <summary>
	/// Capa de un diseño: agrupa figuras que se dibujan juntas.
	/// </summary>
	public sealed class Capa
	{
		private string clave;
		private ColeccionFiguras figuras = new ColeccionFiguras();

		public Capa(string clave)
		{
			// A null key is stored as empty, so Clave never returns null.
			this.clave = (clave == null) ? string.Empty : clave;
		}

		public string Clave
		{
			get { return clave; }
		}

		public ColeccionFiguras Figuras
		{
			get { return figuras; }
		}

		public Capa Duplicar()
		{
			Capa copia = new Capa(clave);
			foreach (Figura figura in figuras)
			{
				copia.figuras.Agregar(figura.Duplicar());
			}
			return copia;
		}
	}
}
