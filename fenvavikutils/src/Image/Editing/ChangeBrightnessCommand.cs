/*
 * Command carrying one brightness value: Process hands it to ImProc.ChangeBrightness, ToString
 * formats it with the brightness locale string, and Clone copies it into a new instance.
 */
using System;
using Leadtools;
namespace fenvavik.utils.Image.Editing
{
	/// <summary>
	/// Summary description for ChangeBrightnessCommand.
	/// </summary>
	[Serializable]
	[System.Xml.Serialization.XmlRoot("ChangeBrightness", Namespace="", IsNullable = true)]
	public class ChangeBrightnessCommand : BaseCommand
	{
		private int val;

		public int Brightness
		{
			get{return val;}
			// Values outside -1000..1000 are ignored and the old value stays; the int constructor
			// stores its argument without this check.
			set
			{
				if(value>= -1000 && value <=1000)
				{							  
					val = value;
				}
			}
		}

		public ChangeBrightnessCommand():base(fenvavik.utils.Image.Editing.CommandType.ChangeBrightness)
		{}

		public ChangeBrightnessCommand(int brightness):this()
		{ val = brightness; }

		public override void Process(IRasterImage im)
		{
			ImProc.ChangeBrightness(val, im);
		}

		public override string ToString()
		{
			return string.Format(CommandLocales.LocaleChangeBrightness, val);
		}
		public override BaseCommand Clone()
		{
			return new ChangeBrightnessCommand(val);
		}
	}
}
