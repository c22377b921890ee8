/*
 * Declares an appearance class implementing IAppearanceBase that has no fields and an empty
 * constructor.
 */
using fenvavik.ViewInterfaces;


namespace  iDeskAlbum.Presentacion.Appearances
{
    public class AppearanceElegirFechas : IAppearanceBase
    {
        public AppearanceElegirFechas()
        {
        }
    }
}
