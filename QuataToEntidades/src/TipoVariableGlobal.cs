/*
 * Global variable types with explicit values 0 to 4, so reordering members keeps their numbers.
 */
namespace QuataTo.Entidades
{
	public enum TipoVariableGlobal
	{
		TEXTO=0,
		ENTERO=1,
		NUMERICO=2,
		FECHA=3,
		LOGICO=4
	}
}
