namespace Fenvavik.StationManager.Cliente
{
	public interface ICompositorPedido
	{
		/// <summary>
		/// Obtiene una text/xml todas las composiciones de un pedido.
		/// </summary>
		/// <returns>XML con los detalles de las composiciones.</returns>
		string ObtenerTextoXml();

	}
}
