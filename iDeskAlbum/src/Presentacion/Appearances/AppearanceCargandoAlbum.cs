/*
 * Memberless IAppearanceBase implementation whose parameterless constructor does nothing.
 */
using fenvavik.ViewInterfaces;

namespace iDeskAlbum.Presentacion.Appearances
{
    public class AppearanceCargandoAlbum : IAppearanceBase
    {
        public AppearanceCargandoAlbum()
        {
        }
    }
}
