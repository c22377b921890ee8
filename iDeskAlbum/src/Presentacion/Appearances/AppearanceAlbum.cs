using fenvavik.ViewInterfaces;

namespace iDeskAlbum.Presentacion.Appearances
{
	/// <summary>
	/// Appearance of the album editor's window: the images of its edit toolbar buttons, as paths
	/// relative to the images folder. A button whose path is empty keeps its own image.
	/// </summary>
	public class AppearanceAlbum : IAppearanceBase
	{
		public string Toolbar_AddText = string.Empty;
		public string Toolbar_PreviewAlbum = string.Empty;
		public string Toolbar_View = string.Empty;
		public string Toolbar_Organise = string.Empty;
		public string Toolbar_AdjustPhoto = string.Empty;
		public string Toolbar_PhotoBox = string.Empty;
		public string Toolbar_AddPhotoBox = string.Empty;
		public string Toolbar_Undo = string.Empty;
		public string Toolbar_Redo = string.Empty;
		public string Toolbar_EditPhoto = string.Empty;
		public string Toolbar_Save = string.Empty;
		public string Toolbar_PhotoEffects = string.Empty;
		public string Toolbar_Edit = string.Empty;

		public AppearanceAlbum()
		{
		}
	}
}
