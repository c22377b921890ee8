using System.Collections;
using Fenvavik.IOF;

namespace Fenvavik.ImageAlbum.Variantes
{
	/// <summary>
	/// Variantes del producto que el cliente ha elegido para su composición (código y selección).
	/// Se recorre por los códigos de las variantes.
	/// </summary>
	public sealed class SelectorVariantes : IEnumerable
	{
		private SortedList seleccion = new SortedList();

		/// <summary>Sin variantes: la composición no pasa por la elección de variantes.</summary>
		public bool EsVacio
		{
			get { return seleccion.Count == 0; }
		}

		public int Cuenta
		{
			get { return seleccion.Count; }
		}

		public IEnumerator GetEnumerator()
		{
			return seleccion.Keys.GetEnumerator();
		}

		public void Seleccionar(string codigo, string valor)
		{
			seleccion[codigo] = valor;
		}

		/// <summary>La selección como opciones del trabajo en el pedido.</summary>
		public ProductOptionIOF[] ObtenerSeleccionIOF()
		{
			ProductOptionIOF[] opciones = new ProductOptionIOF[seleccion.Count];
			for (int i = 0; i < seleccion.Count; i++)
			{
				opciones[i] = new ProductOptionIOF();
				opciones[i].code = (string)seleccion.GetKey(i);
				opciones[i].selection = (string)seleccion.GetByIndex(i);
			}
			return opciones;
		}
	}
}
