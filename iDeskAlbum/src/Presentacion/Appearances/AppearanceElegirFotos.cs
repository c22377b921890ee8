using fenvavik.ViewInterfaces;
namespace iDeskAlbum.Presentacion.Appearances
{
	/// <summary>
	/// Summary description for AppearanceElegirFotos.
	/// </summary>
	public class AppearanceElegirFotos : IAppearanceBase
	{
		/// <summary>
		/// The class adds no members beyond implementing IAppearanceBase.
		/// </summary>
		public AppearanceElegirFotos()
		{
		}
	}
}
