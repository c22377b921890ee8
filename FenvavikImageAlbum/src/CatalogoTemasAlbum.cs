using System.Collections;

namespace Fenvavik.ImageAlbum
{
	/// <summary>
	/// Temas (variantes de diseño) de un álbum, en el orden en que se ofrecen.
	/// </summary>
	public sealed class CatalogoTemasAlbum
	{
		private ArrayList temas = new ArrayList();

		public TemaAlbum[] Temas
		{
			get { return (TemaAlbum[])temas.ToArray(typeof(TemaAlbum)); }
		}

		public void Agregar(TemaAlbum tema)
		{
			temas.Add(tema);
		}
	}
}
