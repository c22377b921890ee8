#region Using directives


#endregion

namespace Fenvavik.ImageAlbum.Controles.ListaFotosAlbum
{
	/// <summary>
	/// Permite definir un comparador que coteja dos fotos
	/// de álbum para determinar cual es primero
	/// </summary>
	public interface IComparadorListaFotosAlbum
	{
		/// <summary>
		/// Compara dos fotos de álbum para determinar cual de
		/// las dos es primero en orden
		/// </summary>
		/// <param name="item1">Primera foto</param>
		/// <param name="item2">Segunda foto</param>
		/// <returns>
		/// Cero si ambas fotos son equivalentes
		/// Menor que cero si la primera es primero respecto a la segunda
		/// Mayor que cero si la segunda es primero respecto a la primera
		/// </returns>
		int Comparar(ItemListaFotos item1, ItemListaFotos item2);
	}
}
