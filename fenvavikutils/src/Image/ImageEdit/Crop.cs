/*
 * Edit record for a crop rectangle together with thumbnail width and height values, tagged CROP by
 * its only constructor.
 */
using System.Drawing;

namespace fenvavik.utils.Image.ImageEdit
{
	/// <summary>
	/// Summary description for Crop.
	/// </summary>
	public class Crop: EditCommand
	{

		
		private Rectangle rc;
		public int ThumbWidth, ThumbHeight;

		public Crop(Rectangle rc, int ThumbWidth, int ThumbHeight)
		{
			CommandType =  EditCommand.ImageCommandType.CROP;
			this.rc = rc;
			this.ThumbWidth = ThumbWidth;
			this.ThumbHeight = ThumbHeight;

		}

		public Rectangle Rectangle
		{
			get {return rc;}
			set {rc = value;}
		}

		/// <summary>
		/// Returns true only when both thumbnail sizes and the rectangle all match; Rectangle uses
		/// value equality.
		/// </summary>
		public override bool IsSameCommand(EditCommand cmd)
		{

			if ( cmd== null)
				return false;
			
			if ( ! (cmd is Crop) )
				return false;
	
			if ( this.ThumbWidth != ((Crop)cmd).ThumbWidth)
				return false;

			if ( this.ThumbHeight != ((Crop)cmd).ThumbHeight)
				return false;

			if ( this.Rectangle != ((Crop)cmd).Rectangle)
				return false;

			return true;
		}

	}
}
