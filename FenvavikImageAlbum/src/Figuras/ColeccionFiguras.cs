using System.Collections;

namespace Fenvavik.ImageAlbum.Figuras
{
	/// <summary>
	/// Figuras en orden de dibujo (la última queda encima).
	/// </summary>
	public sealed class ColeccionFiguras : IEnumerable
	{
		private ArrayList figuras = new ArrayList();

		public int Cuenta
		{
			get { return figuras.Count; }
		}

		/// <summary>La última figura agregada; null si no hay ninguna.</summary>
		public Figura Ultima
		{
			get { return (Cuenta == 0) ? null : this[Cuenta - 1]; }
		}

		public Figura this[int indice]
		{
			get { return (Figura)figuras[indice]; }
		}

		public void Agregar(Figura figura)
		{
			figuras.Add(figura);
		}

		public void Quitar(Figura figura)
		{
			figuras.Remove(figura);
		}

		public bool Contiene(Figura figura)
		{
			return figuras.Contains(figura);
		}

		public Figura Buscar(string clave)
		{
			foreach (Figura figura in figuras)
			{
				if (figura.Clave == clave)
				{
					return figura;
				}
			}
			return null;
		}

		public IEnumerator GetEnumerator()
		{
			return figuras.GetEnumerator();
		}
	}

	/// <summary>
	/// Capas de un diseño, de la del fondo a la de encima.
	/// </summary>
	public sealed class ColeccionCapas : IEnumerable
	{
		private ArrayList capas = new ArrayList();

		public int Cuenta
		{
			get { return capas.Count; }
		}

		public Capa this[int indice]
		{
			get { return (Capa)capas[indice]; }
		}

		public void Agregar(Capa capa)
		{
			capas.Add(capa);
		}

		public IEnumerator GetEnumerator()
		{
			return capas.GetEnumerator();
		}
	}
}
