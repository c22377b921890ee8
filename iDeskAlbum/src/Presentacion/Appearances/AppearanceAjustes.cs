using fenvavik.ViewInterfaces;

namespace iDeskAlbum.Presentacion.Appearances
{
	/// <summary>
	/// Appearance settings for the colour adjustment view; it adds no settings of its own.
	/// </summary>
	public class AppearanceAjustes : IAppearanceBase
	{
		public AppearanceAjustes()
		{
		}
	}
}
