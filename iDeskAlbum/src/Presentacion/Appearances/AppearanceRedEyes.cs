/*
 * Memberless IAppearanceBase implementation whose parameterless constructor does nothing.
 */
using fenvavik.ViewInterfaces;

namespace iDeskAlbum.Presentacion.Appearances
{
    public class AppearanceRedEyes : IAppearanceBase
    {
        public AppearanceRedEyes()
        {
        }
    }
}
