/*
 * Bills UPLOAD-product jobs onto a ticket. The order biller supplies each unit price and records
 * each resulting line. A missing price list or default price scale is logged as a configuration
 * error, and nothing is billed. The amount always starts from the default scale's initial value,
 * and that scale's billing mode decides whether the price is multiplied by sheets as well as
 * copies.
 */
namespace QuataTo.Entidades.Facturacion
{
    using QuataTo.Entidades.Productos;
    using Fenvavik.Util.Traza;
    using System;
    using System.Runtime.CompilerServices;

    public sealed class FacturadorUPLOAD : FacturadorProductoBase, IFacturadorProducto
    {
        public FacturadorUPLOAD(IContextoTraza traza, IFacturadorPedido facturadorPedido) : base(traza, facturadorPedido)
        {
        }

        public void FacturarConceptos(Ticket ticket, SeccionPedido seccion, ColeccionTrabajosProducto trabajos)
        {
            // Any product that is not a ProductoUPLOAD makes the whole call a silent no-op.
            ProductoUPLOAD producto = trabajos.Producto as ProductoUPLOAD;
            if (producto != null)
            {
                ListaPreciosPorHojas listaPreciosPorHojas = producto.ListaPreciosPorHojas;
                if (listaPreciosPorHojas == null)
                {
                    base.Traza.RegistrarErrorF(AmbitoTraza.ConfiguracionDatos, "Falta lista de precios producto [{0}]", new object[] { producto.Codigo });
                }
                else
                {
                    EscalaPreciosPorHojas escalaPredeterminada = listaPreciosPorHojas.EscalaPredeterminada;
                    if (escalaPredeterminada == null)
                    {
                        base.Traza.RegistrarErrorF(AmbitoTraza.ConfiguracionDatos, "Falta escala de precios producto [{0}]", new object[] { producto.Codigo });
                    }
                    else
                    {
                        foreach (TrabajoPedido trabajo in trabajos)
                        {
                            int numeroHojas;
                            int copias;
                            decimal precioUnitario;
                            decimal importe;
                            // Jobs with no stamps are skipped. Otherwise the stamp count is taken
                            // as the sheet count, and the first stamp stands for the whole job.
                            if (trabajo.Estampas.Count < 1)
                            {
                                continue;
                            }
                            Estampa estampa = (Estampa)trabajo.Estampas[0];
                            numeroHojas = trabajo.Estampas.Count;
                            copias = trabajo.Copias;
                            precioUnitario = base.FacturadorPedido.ObtenerPrecioUnitarioProducto(seccion.Pedido, producto, numeroHojas, copias);
                            importe = escalaPredeterminada.ValorInicial;
                            // For example, with initial value 2, unit price 0.5, 10 sheets and 3
                            // copies: PorTramos gives 2 + 0.5*3 = 3.5, while any other mode gives
                            // 2 + 0.5*30 = 17.
                            if (ModoFacturacionPorHojas.PorTramos == escalaPredeterminada.ModoFacturacion)
                            {
                                importe += precioUnitario * copias;
                            }
                            else
                            {
                                importe += precioUnitario * (numeroHojas * copias);
                            }
                            base.FacturadorPedido.AgregarItemTicket(ticket, seccion, producto, estampa, numeroHojas, copias, precioUnitario, importe);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns zero for every product, sheet count and copy count.
        /// </summary>
        public decimal ObtenerPrecioJob(Producto productoIn, int numeroDeHojas, int numeroDeCopias)
        {
            return 0M;
        }
    }
}
