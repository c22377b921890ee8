using Fenvavik.Aplicacion.Operacion;

namespace AplicacionFenvavik.Operacion
{
	/// <summary>
	/// Comandos de la Aplicación
	/// </summary>
	public enum IdComando
	{
		/// <summary>
		/// Values are implicit integers from zero, so reordering them changes their numbers.
		/// </summary>
		ABORTAR,
		SALIR,
		CARGAR,
		COMENZAR,
		CANCELAR,
		RENDERIZAR,
		COMPROBAR,
		COMPLETO,
		CONTINUAR
	}
}
