/*
 * Command carrying one contrast value that Process applies through ImProc.ChangeContrast, ToString
 * describes with the contrast locale string, and Clone copies.
 */
using System;
using Leadtools;

namespace fenvavik.utils.Image.Editing
{
	/// <summary>
	/// Summary description for ContrastCommand.
	/// </summary>
	[Serializable]
	[System.Xml.Serialization.XmlRoot("ChangeContrastCommand", Namespace="", IsNullable = true)]
	public class ChangeContrastCommand : BaseCommand
	{
		private int val;
		public int Contrast
		{
			get{return val;}
			set
			{
				// Assignments outside -1000..1000 are dropped silently, e.g. setting 1500 leaves
				// the previous value; the int constructor bypasses this range check.
				if(value>= -1000 && value <=1000)
				{							  
					val = value;
				}
			}
		}

		public ChangeContrastCommand():base(fenvavik.utils.Image.Editing.CommandType.ChangeContrast)
		{}

		public ChangeContrastCommand(int contrast):this()
		{ val = contrast; }

		public override void Process(IRasterImage im)
		{
			ImProc.ChangeContrast(val, im);
		}

		public override string ToString()
		{
			return string.Format(CommandLocales.LocaleChangeContrast, val);
		}
		public override BaseCommand Clone()
		{
			return new ChangeContrastCommand(val);
		}
	}
}
