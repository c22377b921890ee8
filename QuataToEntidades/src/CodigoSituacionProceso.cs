/*
 * Process states numbered from zero, so an unset value reads as NUEVO.
 */
namespace QuataTo.Entidades
{
	public enum CodigoSituacionProceso
	{
		NUEVO=0,
		SUSPENDIDO,
		PROCESANDO,
		FINALIZADO
	}
}
