/*
 * Command carrying one saturation value that Process passes to ImProc.SaturateImage, ToString
 * formats with the saturation locale string, and Clone copies into a new instance.
 */
using System;
using Leadtools;

namespace fenvavik.utils.Image.Editing
{
	/// <summary>
	/// Summary description for ChangeSaturationCommand.
	/// </summary>
	[Serializable]
	[System.Xml.Serialization.XmlRoot("ChangeSaturationCommand", Namespace="", IsNullable = true)]
	public class ChangeSaturationCommand : BaseCommand
	{
		private int val;

		public int Saturation
		{
			get{return val;}
			set
			{
				// Values outside -1000..1000 are dropped and the old value stays; the int
				// constructor stores its argument without this check.
				if(value>= -1000 && value <=1000)
				{							  
					val = value;
				}
			}
		}

		public ChangeSaturationCommand():base(fenvavik.utils.Image.Editing.CommandType.ChangeSaturation)
		{}

		public ChangeSaturationCommand(int saturation):this()
		{ val = saturation; }

		public override void Process(IRasterImage im)
		{
			ImProc.SaturateImage(val, im);
		}

		public override string ToString()
		{
			return string.Format(CommandLocales.LocaleChangeSaturation, val);
		}
		public override BaseCommand Clone()
		{
			return new ChangeSaturationCommand(val);
		}
	}
}
