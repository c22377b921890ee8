/*
 * Command holding three-entry red, green and blue arrays, one entry per Tonality, plus a
 * preserve-luminance flag, all passed together to ImProc.ColorIntensityBalance. Entry 0 is
 * highlights, 1 is midtones and 2 is shadows, the order ToString follows when it fills the nine
 * placeholders of the locale string.
 */
using System;
using Leadtools;

namespace fenvavik.utils.Image.Editing
{
	/// <summary>
	/// Summary description for ColorIntensityCommand.
	/// </summary>
	
	
	[Serializable]
	[System.Xml.Serialization.XmlRoot("ChangeColorIntensity", Namespace="", IsNullable=true)]
	public class ChangeColorIntensityCommand:BaseCommand
	{
		public enum Tonality{HighLights, MidTones, Shadows};
		private int[] reds, blues, greens;
		private bool preserveLuminance;

		public int[] RedValues
		{
			// Returns the live array, so a caller that writes into it, as ImageCorrectionList
			// does, bypasses the range check.
			get{ return reds; }
			set
			{
				// Copies value only when it is non-null, has exactly three entries and all of them
				// lie in -100..100; otherwise the previous array is kept unchanged.
				if(value!=null && value.Length==3 && Check(value))
				{
					reds = new int[3];
					for(int i=0;i<value.Length;i++)
					{
						reds[i] = value[i];
					}
				}
			}
		}
		public int[] GreenValues
		{
			get{ return greens; }
			set
			{
				if(value!=null &&value.Length==3 && Check(value))
				{
					greens = new int[3];
					for(int i=0;i<value.Length;i++)
					{
						greens[i] = value[i];
					}
				}
			}
		}
		public int[] BlueValues
		{
			get{ return blues; }
			set
			{
				if(value!=null && value.Length==3  && Check(value))
				{
					blues = new int[3];
					for(int i=0;i<value.Length;i++)
					{
						blues[i] = value[i];
					}
				}
			}
		}

		public bool PreserveLuminance
		{
			get{return preserveLuminance;}
			set{preserveLuminance = value;}
		}

			
		public ChangeColorIntensityCommand():base(fenvavik.utils.Image.Editing.CommandType.ChangeColorIntensityCommand)
		{	
			reds = new int[3];
			greens = new int[3];
			blues = new int[3];
			preserveLuminance=true;
		}

		/// <summary>
		/// this() first creates zeroed arrays, so any array the setters reject leaves that channel
		/// at zeros.
		/// </summary>
		public ChangeColorIntensityCommand(int[] reds, int[] greens, int[] blues, bool preserve):this()
		{
			RedValues=reds;
			GreenValues=greens;
			BlueValues=blues;
			preserveLuminance=preserve;
		}

		internal bool Check(int[] vals)
		{
			return (vals[0] <= 100 && vals[0] >= -100 && 
				vals[1] <= 100 && vals[1] >= -100 && vals[2]<= 100 && vals[2]>=-100);
		}

		public override void Process(IRasterImage im)
		{ ImProc.ColorIntensityBalance(reds, greens, blues, preserveLuminance, im);}
				
		public override string ToString()
		{
			return string.Format(CommandLocales.LocaleColorIntensityCommand,
			reds[0],greens[0],blues[0],
			reds[1],greens[1],blues[1],
			reds[2],greens[2],blues[2], preserveLuminance);
		}

		public override BaseCommand Clone()
		{
			// The setters copy the arrays, so the clone does not share them with this instance.
			return new ChangeColorIntensityCommand(RedValues, GreenValues, BlueValues, preserveLuminance); 
		}
		
	}//end class ColorIntensityCommand
	
	
}//end namespace
