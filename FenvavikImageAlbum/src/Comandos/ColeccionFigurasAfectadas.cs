using System.Collections;
using Fenvavik.ImageAlbum.Figuras;

namespace Fenvavik.ImageAlbum.Comandos
{
	/// <summary>
	/// Figuras que una actividad del editor ha agregado, cambiado o eliminado.
	/// </summary>
	public sealed class ColeccionFigurasAfectadas : IEnumerable
	{
		private ArrayList figuras = new ArrayList();

		public int Cuenta
		{
			get { return figuras.Count; }
		}

		public Figura this[int indice]
		{
			get { return (Figura)figuras[indice]; }
		}

		public void Agregar(Figura figura)
		{
			if (!figuras.Contains(figura))
			{
				figuras.Add(figura);
			}
		}

		public IEnumerator GetEnumerator()
		{
			return figuras.GetEnumerator();
		}
	}
}
