using Infragistics.Win;
using fenvavik.ViewInterfaces;

namespace iDeskAlbum.Presentacion.Appearances
{
	/// <summary>
	/// Summary description for AppearanceInicio.
	/// </summary>
	public class AppearanceInicio : IAppearanceBase
	{
		#region Constructores

		/// <summary>
		/// Parameterless constructor; this type declares nothing beyond IAppearanceBase.
		/// </summary>
		public AppearanceInicio()
		{
		}

		#endregion
	}
}
