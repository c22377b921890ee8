/*
 * An appearance type implementing IAppearanceBase, adding no state or behavior of its own.
 */
using fenvavik.ViewInterfaces;

namespace iDeskAlbum.Presentacion.Appearances
{
	public class AppearanceElegirFamilia : fenvavik.ViewInterfaces.IAppearanceBase		
	{		
		public AppearanceElegirFamilia()
		{
			
		}
	}
}
