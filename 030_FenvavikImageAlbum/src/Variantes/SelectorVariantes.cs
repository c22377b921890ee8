using System.Collections;
using Fenvavik.IOF;

namespace Fenvavik.ImageAlbum.Variantes
{
	/// <summary>
	/// Variantes del producto que el cliente ha elegido para su composición (código y selección).
	/// </summary>
	public sealed class SelectorVariantes
	{
		private SortedList seleccion = new SortedList();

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
