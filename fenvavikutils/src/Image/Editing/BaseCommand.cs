/*
 * Abstract root of the serializable image-correction commands. Each subclass fixes its CommandType
 * through the base constructor, overrides Process to apply itself to a raster image through the
 * shared ImProc, and implements Clone. The XmlInclude attributes let XmlSerializer handle a
 * BaseCommand array that holds the five listed subclasses.
 */
using System;
using Leadtools;


namespace fenvavik.utils.Image.Editing
{
	/// <summary>
	/// Summary description for BaseCommand.
	/// </summary>
	[Serializable]
	[System.Xml.Serialization.XmlInclude(typeof(fenvavik.utils.Image.Editing.ChangeContrastCommand))]
	[System.Xml.Serialization.XmlInclude(typeof(fenvavik.utils.Image.Editing.ChangeIntensityCommand))]
	[System.Xml.Serialization.XmlInclude(typeof(fenvavik.utils.Image.Editing.ChangeColorIntensityCommand))]
	[System.Xml.Serialization.XmlInclude(typeof(fenvavik.utils.Image.Editing.ChangeSaturationCommand))]
	[System.Xml.Serialization.XmlInclude(typeof(fenvavik.utils.Image.Editing.ChangeBrightnessCommand))]
	public abstract class BaseCommand : ICommand
	{
		private CommandType commandtype;
		private static ImageProcessing imProc;
		
		public static ImageProcessing ImProc
		{
			get
			{
				if(imProc!=null)
				{
					return imProc;
				}
				else
				{
					// When nothing has been assigned, each read builds a new ImageProcessing from
					// the executable path and does not store it.
					return new ImageProcessing(System.Windows.Forms.Application.ExecutablePath);
				}
			}
			
			set
			{
				imProc = value;
			}
		}

		public BaseCommand()
		{
			commandtype = fenvavik.utils.Image.Editing.CommandType.None;
		}

		public BaseCommand(CommandType type)
		{
			commandtype = type;
		}

		public CommandType CommandType
		{
			get{ return commandtype;}
		}
		
		public virtual void Process(IRasterImage im)
		{
		}
		public abstract BaseCommand Clone();
	}
}
