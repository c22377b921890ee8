/*
 * Edit record for a red-eye rectangle plus thumbnail width and height values, tagged REDEYES; the
 * rectangle cannot change after construction.
 */
using System.Drawing;

namespace fenvavik.utils.Image.ImageEdit
{
	/// <summary>
	/// Summary description for RemoveRedEyes.
	/// </summary>
	public class RedEyes: EditCommand
	{

		private Rectangle rc;
		
		public int ThumbWidth, ThumbHeight;

		public RedEyes(Rectangle rc, int ThumbWidth, int ThumbHeight)
		{
			this.ThumbWidth = ThumbWidth;
			this.ThumbHeight = ThumbHeight;
			this.rc = rc;
			CommandType =  EditCommand.ImageCommandType.REDEYES;
		}

		public Rectangle Rectangle
		{
			get { return rc; }
		}


		/// <summary>
		/// Only the rectangle is compared, so records with different thumbnail sizes but equal
		/// rectangles count as the same.
		/// </summary>
		public override bool IsSameCommand(EditCommand cmd)
		{
			if ( cmd== null)
				return false;
			
			if ( ! (cmd is RedEyes) )
				return false;

			if ( this.Rectangle != ((RedEyes)cmd).Rectangle)
				return false;
			
			return true;
		}


	}
}
