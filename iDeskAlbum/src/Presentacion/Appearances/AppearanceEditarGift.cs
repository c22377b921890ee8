using fenvavik.ViewInterfaces;

namespace iDeskAlbum.Presentacion.Appearances
{
    /// <summary>
    /// Appearance de la vista AppearanceEditarGift
    /// </summary>
    public class AppearanceEditarGift : IAppearanceBase
    {
    }
}
