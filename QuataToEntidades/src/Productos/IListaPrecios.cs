using System;
using fenvavik.ProductModel;

namespace QuataTo.Entidades.Productos
{
	public interface IListaPrecios
    {
        IEscalaPrecios ObtenerEscalaPredeterminada();
        /// <summary>
        /// Looks up a named scale; ObtenerEscalaPredeterminada returns the default one.
        /// </summary>
        IEscalaPrecios ObtenerEscala(string clave);
        decimal ValorPrecio(int hojas, int copias, out Boolean existeRango);
	    /// <summary>
	    /// Converts the list into Price entries of fenvavik.ProductModel.
	    /// </summary>
	    Price[] ToProductModel();
	}
}
