/*
 * Workflow states returned by IWorkFlowPedido, with PENDIENTE as zero.
 */
namespace QuataTo.Entidades
{
	public enum SituacionWorkFlow
	{
		PENDIENTE=0,
		EJECUTANDO,
		FINALIZADO
	}
}
