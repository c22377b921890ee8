/*
 * Edit record for a sepia effect, holding red, green, blue and master levels plus a
 * SEPIA_ALGORITHM choice, tagged SEPIA.
 */
using Leadtools.ImageProcessing;
using Leadtools.ImageProcessing.Color;
using Leadtools.ImageProcessing.Effects;

namespace fenvavik.utils.Image.ImageEdit
{
	/// <summary>
	/// Summary description for Sepia.
	/// </summary>
		
	public class Sepia: EditCommand
	{
		 /// <summary>
		 /// Defaults applied to every new instance; each one can be changed through the matching
		 /// property.
		 /// </summary>
		 int redlevel = 127;
		 int greenlevel = 100;
		 int bluelevel = 84;
		 int masterlevel = 110;
		 SEPIA_ALGORITHM algorithm = SEPIA_ALGORITHM.COLORLEVEL;




		 public Sepia()
		{
			CommandType =  EditCommand.ImageCommandType.SEPIA;
		}

		/// <summary>
		/// The levels and the algorithm are not compared, so any two Sepia records count as the
		/// same command.
		/// </summary>
		public override bool IsSameCommand(EditCommand cmd)
		{
			if ( cmd== null)
				return false;
			
			if ( ! (cmd is Sepia) )
				return false;
			
			return true;
		}
	

	

		public int RedLevel
		{
			get{return redlevel;}
			set{redlevel=value;}
		}
		public int GreenLevel
		{
			get{return greenlevel;}
			set{greenlevel=value;}
		}
		public int BlueLevel
		{
			get{return bluelevel;}
			set{bluelevel=value;}
		}
		public int MasterLevel
		{
			get{return masterlevel;}
			set{masterlevel=value;}
		}
		public SEPIA_ALGORITHM Algorithm
		{
			get{return algorithm;}
			set{algorithm = value;}
		}
	}
}
