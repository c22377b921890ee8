/*
 * Command storing a whole-degree angle that Process hands to ImProc.Rotate, together with a
 * size-or-crop flag and a fill colour.
 */
using System;
using System.Drawing;
using Leadtools;

namespace fenvavik.utils.Image.Editing
{
	/// <summary>
	/// Summary description for RotateCommand.
	/// </summary>

	[Serializable]
	[System.Xml.Serialization.XmlRoot("RotateCommand", Namespace="", IsNullable = true)]
	public class RotateCommand:BaseCommand
	{

		private int angle;

		public int Angle
		{
			get{return angle;}
			set{angle = value;}
		}

		/// <summary>
		/// Neither field is serialized. Both get their defaults, true and white, from the
		/// parameterless constructor, which Clone also runs through RotateCommand(int).
		/// </summary>
		[NonSerialized]
		bool sizeOrCrop;

		[NonSerialized]
		Color fillColor;
		
		public RotateCommand():base(fenvavik.utils.Image.Editing.CommandType.RotateCommand)
		{
			sizeOrCrop = true;
			fillColor = Color.White;
		}

		public RotateCommand(int degrees):this()
		{ angle = degrees; }

		public override void Process(IRasterImage im)
		{
			// The angle is multiplied by 100 before the call, so 90 is passed as 9000.
			ImProc.Rotate(im, angle*100, sizeOrCrop, fillColor);
		}

		public override string ToString()
		{
			return  string.Format(CommandLocales.LocaleRotation,angle);
		}

		public override BaseCommand Clone()
		{
			return new RotateCommand(angle); 
		}
	}//end class RotateCommand
}//end namespace
