using fenvavik.ViewInterfaces;

namespace iDeskAlbum.Presentacion.Appearances
{
	/// <summary>
	/// Summary description for AppearanceRevisarGift.
	/// </summary>
	public class AppearanceRevisarGift: IAppearanceBase
	{

		#region Constructores

		/// <summary>
		/// Parameterless constructor; this type declares nothing beyond IAppearanceBase.
		/// </summary>
		public AppearanceRevisarGift()
		{
		}

		#endregion
	}
}
