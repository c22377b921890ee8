/*
 * Declares a stateless appearance type implementing IAppearanceBase with an empty constructor.
 */
namespace iDeskAlbum.Presentacion.Appearances
{
	using fenvavik.ViewInterfaces;


	public class AppearanceCargarPedido : IAppearanceBase
	{
		public AppearanceCargarPedido()
		{
			
		}
	}
}
