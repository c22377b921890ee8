/*
 * Abstract base for recorded image edits: each subclass sets a CommandType tag and decides through
 * IsSameCommand when another edit counts as the same one.
 */
using System.Drawing;

namespace fenvavik.utils.Image.ImageEdit
{
	/// <summary>
	/// Summary description for EditCommand.
	/// </summary>
	public abstract class EditCommand
	{
		public enum ImageCommandType
		{
			REDEYES,
			CROP,
			GRAYSCALE,
			SEPIA,
			MANUALADJUST,
			AUTOADJUST,
			ROTATE,
			COLORS,
			HISTOGRAMCONTRAST,
            MEGACOLOR
		};
		
		private ImageCommandType commandType;

		public ImageCommandType CommandType
		{
			get { return commandType;}
			set{ commandType = value;}
		}

		public abstract bool IsSameCommand(EditCommand cmd);
		
	}
}
