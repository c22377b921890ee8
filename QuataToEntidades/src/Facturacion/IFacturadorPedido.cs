/*
 * Contract for billing an order onto a ticket. It composes the whole order's ticket and adds
 * single item lines that carry section, product, stamp, sheets, copies, unit price and amount. It
 * also prices a product or job by sheets and copies, with or without the order.
 */
using QuataTo.Entidades.Productos;

namespace QuataTo.Entidades.Facturacion
{
	public interface IFacturadorPedido
	{
		void ComponerTicketPedido(Pedido pedido, Ticket ticket);
		void AgregarItemTicket(Ticket ticket, SeccionPedido seccion,ProductoBase producto, Estampa estampa, int hojas, int copias,
			decimal precioUnitario, decimal importe);

		decimal ObtenerPrecioUnitarioProducto(Pedido pedido, ProductoBase producto, int hojas, int copias);

		decimal ObtenerPrecioUnitarioProducto(ProductoBase producto, int hojas, int copias);

		decimal ObtenerPrecioJob(ProductoBase producto, int hojas, int copias);
	}
}
