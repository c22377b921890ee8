/*
 * Edit record for one manual adjustment: a ManualCommand kind and a double value, tagged
 * MANUALADJUST by both constructors. IsSameCommand matches when the kind and the value are both
 * equal.
 */
using Leadtools.ImageProcessing.Color;

namespace fenvavik.utils.Image.ImageEdit
{
	/// <summary>
	/// Summary description for ManualAdjust.
	/// </summary>
	public class ManualAdjust: EditCommand
	{
		

		double dBrightness, dContrast, dSharpen, dDesenfoque, dIntensity;

		public enum ManualCommand{
			Brightness,
			Contrast,
			Desenfoque,
			Intensidad,
			Sharpen
		};

		/// <summary>
		/// Public fields that back Comando and Value; writing them directly has the same effect as
		/// using the properties.
		/// </summary>
		public ManualCommand mCommand;
		public double val;

		public override bool IsSameCommand(EditCommand cmd)
		{
			if ( cmd== null)
				return false;
			
			if ( ! (cmd is ManualAdjust) )
				return false;
			
			if ( this.Value != ( (ManualAdjust)cmd).Value)
				return false;

			if ( this.Comando !=  ((ManualAdjust)cmd).Comando)
				return false;

			return true;
		}




		public ManualAdjust( double dVal, ManualCommand type )
		{
			this.CommandType = EditCommand.ImageCommandType.MANUALADJUST;
			mCommand = type;
			val = dVal;
			// Also copies the value into the one d-field that matches the kind; the other four
			// stay at 0.
			switch(type)
			{
				case ManualCommand.Brightness:
					dBrightness = dVal;
					break;
				case ManualCommand.Contrast:
					dContrast = dVal;
					break;
				case ManualCommand.Desenfoque:
					dDesenfoque = dVal;
					break;
				case ManualCommand.Intensidad:
					dIntensity = dVal;
					break;
				case ManualCommand.Sharpen:
					dSharpen = dVal;
					break;
			}
		}


		/// <summary>
		/// Leaves the kind at Brightness, the first enum member, and the value at 0.
		/// </summary>
		public ManualAdjust()
		{
			this.CommandType = EditCommand.ImageCommandType.MANUALADJUST;
		}

		public double Value
		{
			get { return val; }
			set { val = value; }
		}

		public ManualCommand Comando
		{
			get { return mCommand; }
			set { mCommand = value ;}
		}

	}
}
