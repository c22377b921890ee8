/*
 * Appearance class with no members of its own beyond an empty constructor.
 */
using fenvavik.ViewInterfaces;
using iDeskAlbum.Presentacion.Formularios;

namespace iDeskAlbum.Presentacion.Appearances
{
    public class AppearanceEditarComposer : IAppearanceBase
	{
		public AppearanceEditarComposer()	{}
	}
}
