/*
 * Parameterless edit record tagged GRAYSCALE; IsSameCommand treats every GrayScale instance as
 * equal, since it holds no settings.
 */
using Leadtools;
using Leadtools.ImageProcessing.Color;

namespace fenvavik.utils.Image.ImageEdit
{
	/// <summary>
	/// Summary description for GrayScale.
	/// </summary>
	/// 

	public class GrayScale: EditCommand
	{

		public GrayScale()
		{
			CommandType =  EditCommand.ImageCommandType.GRAYSCALE;
		}

		public override bool IsSameCommand(EditCommand cmd)
		{
			if ( cmd== null)
				return false;
			
			if ( ! (cmd is GrayScale) )
				return false;
			
			return true;
		}
	
	}
}
