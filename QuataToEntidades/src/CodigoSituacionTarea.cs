/*
 * Task states numbered 0 to 3, with SUSPENDIDA last at 3, after FINALIZADA.
 */
namespace QuataTo.Entidades
{
	public enum CodigoSituacionTarea
	{
		NUEVA=0,
		PROCESANDO,
		FINALIZADA,
		SUSPENDIDA
	}
}
