/*
 * Implements IAppearanceBase with no members beyond an empty parameterless constructor.
 */
using System.Windows.Forms;
using fenvavik.ViewInterfaces;

namespace iDeskAlbum.Presentacion.Appearances
{
    public class AppearanceEditarAlbum:IAppearanceBase
    {
        public AppearanceEditarAlbum()
        {
        }
    }
}
