/*
 * Single-method contract that takes a StationManager command given as a string.
 */
namespace QuataTo.Entidades
{
	public interface IControladorSM
	{
		void ProcesarComandoStationManager(string comando);
	}
}
