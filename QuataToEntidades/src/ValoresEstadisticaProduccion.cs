/*
 * Counters for unfinished orders, retried orders and unfinished tasks; as a struct it is copied on
 * assignment.
 */
namespace QuataTo.Entidades
{
	public struct ValoresEstadisticaProduccion
	{
		public int pedidosNoFinalizados;
		public int pedidosConReintento;
		public int tareasNoFinalizadas;
	}
}
