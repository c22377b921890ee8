/*
 * Runs an order procedure and reports the resulting workflow state.
 */
namespace QuataTo.Entidades
{
	public interface IWorkFlowPedido
	{
		SituacionWorkFlow ProcesarPedido(ProcedimientoPedido procedimiento);
	}
}
