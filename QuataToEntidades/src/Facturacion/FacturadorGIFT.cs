/*
 * Bills a gift product on a ticket as one line item. The number of copies is summed over the
 * product's jobs, and the sheet count is fixed at 1. The unit price comes from the shared order
 * biller, which also adds the ticket line. ObtenerPrecioJob prices a single job the same way, as
 * unit price times copies.
 */
using System.Collections.Generic;

using Fenvavik.Util.Excepciones;
using Fenvavik.Util.Traza;

using QuataTo.Entidades.Productos;
using QuataTo.Entidades.Workflows;

namespace QuataTo.Entidades.Facturacion
{
    public sealed class FacturadorGIFT : FacturadorProductoBase, IFacturadorProducto
    {
        public FacturadorGIFT(IContextoTraza traza, IFacturadorPedido facturadorPedido)
            : base(traza, facturadorPedido)
		{
		}

        public void FacturarConceptos(Ticket ticket, SeccionPedido seccion, ColeccionTrabajosProducto trabajos)
        {
            int numeroDeCopias = 0;
            // Only each job's first stamp counts toward copies, and jobs with no stamps add
            // nothing; for example, first stamps with 3 and 2 copies give 5.
            foreach (TrabajoPedido job in trabajos)
            {
                System.Collections.IList estampas = job.Estampas;
                if (estampas.Count >= 1)
                {
                    Estampa estampa = (Estampa)estampas[0];
                    numeroDeCopias += estampa.NumeroDeCopias;
                }
            }
            // With no copies in total, no price is looked up and nothing is added to the ticket.
            if (numeroDeCopias < 1)
            {
                return;
            }

            int numeroDeHojas = 1;
            decimal precioUnitario = this.FacturadorPedido.ObtenerPrecioUnitarioProducto(seccion.Pedido, trabajos.Producto, numeroDeHojas, numeroDeCopias);
            // The line total is unit price times copies; for example, 5 copies at a unit price p
            // give 5p.
            this.FacturadorPedido.AgregarItemTicket(ticket, seccion, trabajos.Producto, trabajos.EstampaPrimera, numeroDeHojas, numeroDeCopias, precioUnitario, (precioUnitario * numeroDeCopias));
        }

        public decimal ObtenerPrecioJob(Producto productoIn, int numeroDeHojas, int numeroDeCopias)
        {
            decimal totalItem = new decimal(0);
            // The cast throws InvalidCastException when productoIn is not a ProductoBase.
            decimal precioUnitario = this.FacturadorPedido.ObtenerPrecioUnitarioProducto((ProductoBase)productoIn, numeroDeHojas, numeroDeCopias);
            totalItem = precioUnitario * numeroDeCopias;
            return totalItem;
        }
    }
}
