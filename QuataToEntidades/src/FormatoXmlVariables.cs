/*
 * Two XML variable formats; FormatoTicket is zero and so the default.
 */
namespace QuataTo.Entidades
{
	public enum FormatoXmlVariables
	{
		FormatoTicket=0,
		FormatoProceso
	}
}
