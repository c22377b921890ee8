/*
 * Level at which a fixed cost applies: work type, family or product.
 */
namespace QuataTo.Entidades.Facturacion
{
	public enum TipoCosteFijo
	{
		COSTE_POR_WORKTYPE=0,
		COSTE_POR_FAMILIA,
		COSTE_POR_PRODUCTO
	}
}
