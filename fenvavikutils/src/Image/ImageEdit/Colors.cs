/*
 * Edit record naming one of eight ColorType channels and a double adjustment value; its
 * two-argument constructor tags it COLORS.
 */
using System;
using Leadtools.ImageProcessing.Color;
namespace fenvavik.utils.Image.ImageEdit
{
	/// <summary>
	/// Summary description for Colors.
	/// </summary>
	[Serializable]
	public class Colors:EditCommand
	{

		private SelectiveColorCommand command = new SelectiveColorCommand();
			
		double val;
		public double Value
		{
			get { return val; }
			set { val = value; }
		}

		public enum ColorType
		{
			Red,
			Green,
			Blue,
			White,
			Cyan,
			Magenta,
			Yellow,
			Black
		};

		ColorType colorType;

		public ColorType Color
		{
			get { return colorType; }
			set { colorType = value; }
		}

		/// <summary>
		/// Matches another Colors with the same colour and an exactly equal Value; the doubles are
		/// compared without tolerance.
		/// </summary>
		public override bool IsSameCommand(EditCommand cmd)
		{
			if ( cmd == null)
				return false;

			if ( ! (cmd is Colors) )
				return false;

			if ( this.Color != ( (Colors)cmd).Color)
				return false;

			if ( this.Value != ( (Colors)cmd).Value)
				return false;

			return true;
		}


		/// <summary>
		/// The parameterless constructor leaves CommandType at the enum default, REDEYES.
		/// </summary>
		public Colors()
		{
		}

		public Colors ( double iVal, ColorType c)
		{
			colorType = c;
			val = iVal;

			this.CommandType = EditCommand.ImageCommandType.COLORS;

		}


	}
	
}
