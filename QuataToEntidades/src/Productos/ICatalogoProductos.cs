/*
 * Contract for a product catalog, local or remote, that groups products by category and work type.
 * Products are found by label or code, stored and removed as InfoProducto, and built from that
 * info with ProductoDesdeInfo. It also lists installed work types and their products, and it feeds
 * product lists to an IExportadorListaProductos.
 */
using Fenvavik.IOF;
using Fenvavik.StationManager.ProductsConfig;
using QuataTo.Entidades.Productos.Exportacion;
using QuataTo.Entidades.Productos.Almacenamiento;

namespace QuataTo.Entidades.Productos
{
	public interface ICatalogoProductos
	{
		bool EsCatalogoRemoto { get; }
		string NombreCatalogo { get; }
		string Contraseña { get; }
		bool EncriptarImagenes { get; }
		Config CatalogCfg { get; }
		ColeccionCategoriaProductos Categorias { get; }
		CategoriaProductos CategoriaProductosPorWorkType(string workType);
		CategoriaProductos CategoriaProductosPorProducto(ProductoBase producto);
		string ObtenerUbicacionPlantillas(string workType);
		bool ProductoExiste(string codigoProducto);
		InfoProducto ObtenerInfoProducto(EtiquetaProducto etiquetaProducto);
		void AlmacenarProducto(InfoProducto info);
		void EliminarProducto(InfoProducto info);
		WorkTypeIOF[] ObtenerWorkTypesInstalados();
		Producto[] ObtenerProductos(string workType);
		/// <summary>
		/// The count is passed by reference, so its starting value comes from the caller and any
		/// change made here is visible to it.
		/// </summary>
		void EstimarNumeroDeProductos(string workType, ref int cuenta);
		void ExportarListaProductos(string workType,IExportadorListaProductos exportador);
		void ExportarListaProductosPlugins(string ubicacionArchivo);
		Producto ProductoDesdeInfo(InfoProducto info);
		ProductoBase ObtenerProducto(EtiquetaProducto etiquetaProducto);
		void ObtenerSumarioProductosInstalados(SumarioProductosInstalados sumario);
	}
}
