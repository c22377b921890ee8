using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTree;
using fenvavik;
using fenvavik.ProfessionalAlbumModel;
using System.Drawing.Imaging;

namespace fenvavik.utils
{
	public interface IDrawer
	{
		/// <summary>
		/// Each IDrawer must have an int Thumbwidth property
		/// this property SelectPictures uses to know what size of img objects to ask for
		/// </summary>
		int Thumbwidth{ get; set; }
		/// <summary>
		/// Read-only, so a drawer derives the height itself from whatever Thumbwidth is set to.
		/// </summary>
		int Thumbheight{ get; }
		
		
		int RealImageWidth { get; }
	
		/// <summary>
		/// Raised so SelectPictures can re-request images at the new thumbnail size.
		/// </summary>
		event EventHandler OnChangeThumbWidth;

		void DrawPicture(Graphics g, int x, int y, DrawPictureOptions opts, ImageDisplayInfo pic);
		System.Drawing.RectangleF GetSelectionRectangle();
		void DrawSelection(Graphics g, Rectangle rect);
		/// <summary>
		/// Outputs are floats, giving the picture's placement and size in the drawer's absolute
		/// coordinates.
		/// </summary>
		void GetImageAbsCoords(fenvavik.ProfessionalAlbumModel.ImageDisplayInfo pic, out float xImage, out float yImage, out float wImage, out float hImage);
		
	}
	
	public delegate void DoubleClickItem (fenvavik.ProfessionalAlbumModel.ImageDisplayInfo idi);
	
	/// <summary>
	/// Receives every currently selected image as one array, not just the one that changed.
	/// </summary>
	public delegate void SelectedChanged(Bitmap[] images);
	
	public delegate void Progress(int percent);
	
	public enum SelectPicturesSelectionMode
	{
		NoSelection,									// no item can be selected
		SingleSelectOneFolder,							// tree folders can have 1 child selected maximum and only 1 folder can have 1 child selected
		MultipleSelectOneFolder,						// tree folders can have more than 1 open at the same time
		MultipleSelectMultipleFolders,					// tree folders can have more than 1 open at the same time, and more than 1 child selected at the same time in each open folder
		MultipleSelectStickyOneFolder,					// like MultipleSelectOneFolder, but each opened subfopder will be closed when another one subfolder of the same parent is opened
		MultipleSelectStickyMultipleFolders,			// like MultipleSelectMultipleFolders, but each opened subfopder will be closed when another one subfolder of the same parent is opened
		MultiExtended,									// more than 1 child selected in the list shown; the selection goes when another list is shown
	}
}
