/*
 * Command carrying one intensity value that Process passes to the shared ImProc, ToString formats
 * with the intensity locale string, and Clone copies into a new instance.
 */
using System;
using Leadtools;

namespace fenvavik.utils.Image.Editing
{
	/// <summary>
	/// Summary description for ChangeIntensityCommand.
	/// </summary>
	[Serializable]
	[System.Xml.Serialization.XmlRoot("ChangeIntensityCommand", Namespace="", IsNullable = true)]
	public class ChangeIntensityCommand : BaseCommand
	{
		private int val;

		public int Intensity
		{
			get{return val;}
			set
			{
				// Assignments outside -1000..1000 are ignored and keep the old value; the int
				// constructor stores its argument unchecked.
				if(value>= -1000 && value <=1000)
				{							  
					val = value;
				}
			}
		}

		public ChangeIntensityCommand():base(fenvavik.utils.Image.Editing.CommandType.ChangeIntensity)
		{}

		public ChangeIntensityCommand(int intensity):this()
		{ val = intensity; }

		public override void Process(IRasterImage im)
		{
			ImProc.ChangeContrast(val, im);
		}

		public override string ToString()
		{
			return string.Format(CommandLocales.LocaleChangeIntensity, val);
		}
		public override BaseCommand Clone()
		{
			return new ChangeIntensityCommand(val);
		}
	}
}
