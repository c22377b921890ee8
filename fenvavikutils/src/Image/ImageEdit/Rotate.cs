/*
 * Edit record for a rotation by gradosRotacion, tagged ROTATE by its only constructor; two records
 * match when their gradosRotacion values are equal.
 */
namespace fenvavik.utils.Image.ImageEdit
{
	/// <summary>
	/// Summary description for Rotate.
	/// </summary>



	public class Rotate: EditCommand
	{
		int gradosRotacion;

		public Rotate(int g)
		{
			this.gradosRotacion = g;
			CommandType =  EditCommand.ImageCommandType.ROTATE;
		}

		public int GradosRotacion
		{
			get{return gradosRotacion;}
			
			set{ gradosRotacion = value;}
		}

		public override bool IsSameCommand(EditCommand cmd)
		{
			if ( cmd== null)
				return false;
			
			if ( ! (cmd is Rotate) )
				return false;

			if ( this.GradosRotacion != ((Rotate) cmd).GradosRotacion )
				return false;
			
			return true;
		}

	}
}
