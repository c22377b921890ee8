/*
 * Contract for billing a product's jobs into a ticket section and for pricing one job by sheets
 * and copies.
 */
using QuataTo.Entidades.Productos;


namespace QuataTo.Entidades.Facturacion
{
	public interface IFacturadorProducto
	{					
		void FacturarConceptos(Ticket ticket, SeccionPedido seccion, ColeccionTrabajosProducto trabajos);

		decimal ObtenerPrecioJob(Producto productoIn, int numeroDeHojas, int numeroDeCopias);

	
	}
}
