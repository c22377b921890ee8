/*
 * Production outcomes; PENDIENTE is zero, so an unset result reads as pending.
 */
namespace QuataTo.Entidades
{
	public enum ResultadoProduccion
	{
		PENDIENTE = 0,
		OK,
		ERROR,
		CANCELADA,
		SUSPENDIDA
	}
}
