/*
 * Edit record holding one integer contrast value, tagged HISTOGRAMCONTRAST by its only
 * constructor; two records match when their values are equal.
 */
using Leadtools.ImageProcessing.Color;
namespace fenvavik.utils.Image.ImageEdit
{
	/// <summary>
	/// Summary description for HistogramContrast.
	/// </summary>
	public class HistogramContrast: EditCommand
	{

		int val;
		public int Value
		{
			get { return val; }
			set { val = value; }
		}

		

		public override bool IsSameCommand(EditCommand cmd)
		{
			if ( cmd== null)
				return false;
			
			if ( ! (cmd is HistogramContrast) )
				return false;

			if ( this.Value != ( (HistogramContrast)cmd).Value)
				return false;

			return true;
		}


		public HistogramContrast(int val)
		{
			this.CommandType = EditCommand.ImageCommandType.HISTOGRAMCONTRAST;
			this.val = val;

		}


	}
	
}
