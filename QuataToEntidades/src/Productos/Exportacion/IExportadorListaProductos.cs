/*
 * Exports products, each with its catalog, between a start call and a finishing call that returns
 * a DataSet.
 */
using System.Data;

namespace QuataTo.Entidades.Productos.Exportacion
{
	public interface IExportadorListaProductos
	{
		void IniciarExportacion();
        void ExportarProducto(ICatalogoProductos catalogo, Producto producto);
		DataSet FinalizarExportacion();
		bool EsNulo { get; }

	}
}
