/*
 * Production states numbered 0 to 12 in declared order; an unset value reads as NUEVO, and
 * reordering members changes their numbers.
 */
namespace QuataTo.Entidades
{
	public enum CodigoSituacionProduccion
	{
		NUEVO=0,
		ALMACENANDO,
		ALMACENADO,
		CONFIGURANDO,
		FACTURANDO,
		FACTURADO,
		CONFIRMANDO,
		CONFIRMADO,
		OPTIMIZANDO_PARA_IMPRIMIR,
		IMPRIMIENDO,
		OPTIMIZANDO,
		PROCESANDO,
		FINALIZADA
	}
}
