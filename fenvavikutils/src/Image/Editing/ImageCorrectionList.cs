/*
 * Ordered list of correction commands applied in sequence to a raster image or to a 32bppArgb
 * Bitmap. The Commands setter packs the supplied commands and caches one instance of each
 * adjustable kind. The shortcut properties and colour accessors reach those cached commands, first
 * appending a default one if that kind is missing. Both Process overloads walk the packed array up
 * to currentCommandCount.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using Leadtools;
using fenvavik.utils.Image;

namespace fenvavik.utils.Image.Editing
{
	/// <summary>
	/// Summary description for ImageCorrectionList.
	/// </summary>
	[System.Xml.Serialization.XmlRoot("CorrectionList", Namespace="", IsNullable = true)]
	public class ImageCorrectionList: ICommand
	{
		bool hasColorCorrect = false,
			hasIntensity = false,
			hasSaturation = false,
			hasBrightness = false,
			hasContrast = false;

		ChangeColorIntensityCommand ccic;
		ChangeIntensityCommand cic;
		ChangeBrightnessCommand cbc;
		ChangeSaturationCommand csc;
		ChangeContrastCommand ccc;

		BaseCommand[] commands;
		object imageTag;

		/// <summary>
		/// Number of packed entries at the front of commands; only these are processed.
		/// </summary>
		int currentCommandCount;

		public fenvavik.utils.Image.Editing.BaseCommand[] Commands
		{
			get{return commands;}
			set
			{
				// Non-null entries are packed at the front, with five spare slots left for appends.
				commands = new BaseCommand[value.Length + 5];
				// The count is the number of non-null entries.
				currentCommandCount = 0;
				foreach(BaseCommand cb in value)
				{
					if(cb == null)
						continue;
					commands[currentCommandCount++] = cb;
					//checkeamos si el comando es alguno importante
					switch(cb.CommandType)
					{
						case CommandType.ChangeColorIntensityCommand:
						{
							ccic = (ChangeColorIntensityCommand)cb;
							hasColorCorrect = true;
						}
							break;
						case CommandType.ChangeBrightness:
						{
							cbc = (ChangeBrightnessCommand)cb;
							hasBrightness = true;
						}
							break;
						case CommandType.ChangeContrast:
						{
							ccc = (ChangeContrastCommand)cb;
							hasContrast = true;
						}
							break;
						case CommandType.ChangeIntensity:
						{
							cic = (ChangeIntensityCommand)cb;
							hasIntensity = true;
						}
							break;
						case CommandType.ChangeSaturation:
						{
							csc = (ChangeSaturationCommand)cb;
							hasSaturation = true;
						}
							break;
					}//end switch
				}//end for
			}
		}
		
		public object ImageTag
		{
			get{return imageTag;}
			set{imageTag = value;}
		}
		public ImageCorrectionList()
		{
			currentCommandCount = 0;
			// Five slots leave room for one default command of each of the five cached kinds.
			commands = new BaseCommand[5];
		}

		internal void CheckColorIntensityCommand()
		{
			// Appends a default colour-intensity command once; later calls find the flag set and
			// do nothing. The other Check methods follow the same pattern for their own kind.
			if(!hasColorCorrect)
			{
                ccic = new ChangeColorIntensityCommand();
                commands[currentCommandCount] = ccic;
                currentCommandCount++;
                hasColorCorrect = true;
			}
		}

		internal void CheckIntensityCommand()
		{
			if(!hasIntensity)
			{
                cic = new ChangeIntensityCommand();
                commands[currentCommandCount] = cic;
                currentCommandCount++;
                hasIntensity = true;
			}
		}

		internal void CheckSaturationCommand()
		{
			if(!hasSaturation)
			{
                csc = new ChangeSaturationCommand();
                commands[currentCommandCount] = csc;
                currentCommandCount++;
                hasSaturation = true;
			}
		}

		internal void CheckBrightnessCommand()
		{
			if(!hasBrightness)
			{
                cbc = new ChangeBrightnessCommand();
                commands[currentCommandCount] = cbc;
                currentCommandCount++;
                hasBrightness = true;
			}
		}

		internal void CheckContrastCommand()
		{
			if(!hasContrast)
			{
                ccc = new ChangeContrastCommand();
                commands[currentCommandCount] = ccc;
                currentCommandCount++;
                hasContrast = true;
			}
		}

		[System.Xml.Serialization.XmlIgnore()]
        public bool PreserveLuminance
		{
			// Reading as well as writing calls the Check method, so even a get adds a default
			// command to the list.
			get
			{
				CheckColorIntensityCommand();
				return ccic.PreserveLuminance;
			}
			set
			{
				CheckColorIntensityCommand();
				ccic.PreserveLuminance = value;
			}
		}

		public void ChangeRed(ChangeColorIntensityCommand.Tonality ton, int val)
		{
			CheckColorIntensityCommand();
			// Tonality casts to the array index (HighLights 0, MidTones 1, Shadows 2). The value
			// is written straight into the command's array, so the -100..100 check of the
			// RedValues setter does not run here.
			this.ccic.RedValues[(int)ton] = val;
		}

		public int GetRed(ChangeColorIntensityCommand.Tonality ton)
		{
			CheckColorIntensityCommand();
			return this.ccic.RedValues[(int)ton];
		}

		public void ChangeGreen(ChangeColorIntensityCommand.Tonality ton, int val)
		{
			CheckColorIntensityCommand();
			this.ccic.GreenValues[(int)ton] = val;
		}
		
		public int GetGreen(ChangeColorIntensityCommand.Tonality ton)
		{
			CheckColorIntensityCommand();
			return this.ccic.GreenValues[(int)ton];
		}

		public void ChangeBlue(ChangeColorIntensityCommand.Tonality ton, int val)
		{
			CheckColorIntensityCommand();
			this.ccic.BlueValues[(int)ton] = val;
		}
		
		public int GetBlue(ChangeColorIntensityCommand.Tonality ton)
		{
			CheckColorIntensityCommand();
			return this.ccic.BlueValues[(int)ton];
		}

		[System.Xml.Serialization.XmlIgnore()]
        public int Intensity
		{
			get
			{
				CheckIntensityCommand();
				return cic.Intensity;
			}
			set
			{
				CheckIntensityCommand();
				// The value goes through the Intensity setter, so anything outside -1000..1000 is
				// silently ignored.
				cic.Intensity = value;
			}
		}

		[System.Xml.Serialization.XmlIgnore()]
        public int Saturation
		{
			get
			{
				CheckSaturationCommand();
				return csc.Saturation;
			}
			set
			{
				CheckSaturationCommand();
				csc.Saturation = value;
			}
		}

		[System.Xml.Serialization.XmlIgnore()]
        public int Contrast
		{
			get
			{
				CheckContrastCommand();
				return ccc.Contrast;
			}
			set
			{
				CheckContrastCommand();
				ccc.Contrast = value;
			}
		}

		[System.Xml.Serialization.XmlIgnore()]
        public int Brightness
		{
			get
			{
				CheckBrightnessCommand();
				return cbc.Brightness;
			}
			set
			{
				CheckBrightnessCommand();
				cbc.Brightness = value;
			}
		}

		public event OnProgress Progress;

		public void Process(IRasterImage im)
		{
			for(int i=0;i<currentCommandCount;i++)
			{
				commands[i].Process(im);
				if(Progress !=null)
				{
                    // Integer division gives the percentage: with 4 commands the reports are 25,
                    // 50, 75 and 100. An empty list never enters the loop, so there is no division
                    // by zero.
                    Progress?.Invoke((i + 1) * 100 / currentCommandCount);
                    // Pumps the message loop so the UI can repaint between commands; this only
                    // happens when a handler is attached.
                    System.Windows.Forms.Application.DoEvents();
				}
			}
        }

        public void Process(Bitmap imagen)
        {
			if( (int)imagen.PixelFormat != (int)PixelFormat.Format32bppArgb)
			{
				throw new NotSupportedException("La operación requiere una imagen 32bppArgb");
			}
			Rectangle rect = new Rectangle(new Point(0,0),imagen.Size);
			BitmapData data = null;

			try
			{
				// Locking gives direct access to the pixel buffer, which the raster image below
				// wraps, so every command edits the bitmap's own memory.
				data = imagen.LockBits(	rect, ImageLockMode.ReadWrite, 
					PixelFormat.Format32bppArgb);
				// User memory with no row padding avoids a copy. BGR order matches the 32bpp byte
				// layout, and a negative stride means the rows run bottom-up, hence the BottomLeft
				// perspective.
				using(RasterImage im = new RasterImage(RasterMemoryFlags.User | RasterMemoryFlags.DibNoPad, 
					      rect.Width, rect.Height, 32,
					      RasterByteOrder.Bgr,
						  data.Stride >= 0 ? RasterViewPerspective.TopLeft : RasterViewPerspective.BottomLeft,
					      null, null))
				{
					// The buffer size is the absolute stride times the height, e.g. 100x50 pixels
					// gives 400 x 50 = 20000 bytes.
					im.SetUserData (data.Scan0, Math.Abs (data.Stride) * data.Height);
					Process(im);
				}
			}
			finally
			{
				// Unlocks only if LockBits succeeded; by then the using block has already disposed
				// the raster image.
				if(data!=null)
				{
					imagen.UnlockBits(data);
				}
			}
		}
		
		public ImageCorrectionList Clone()
		{
			ImageCorrectionList icl = new ImageCorrectionList();
			// The tag object reference is shared, not copied.
			icl.imageTag = imageTag;
			icl.hasBrightness = hasBrightness;
			icl.hasColorCorrect = hasColorCorrect;
			icl.hasContrast = hasContrast;
			icl.hasIntensity = hasIntensity;
			icl.hasSaturation = hasSaturation;
			BaseCommand[] newCommands = new BaseCommand[commands.Length];
			int q = 0;
			// Clones keep their original indices and nulls stay null; the Commands setter then
			// packs them and rebuilds the cached references to the cloned instances.
			foreach(BaseCommand b in commands)
			{
				if(b != null)
				{
					newCommands[q] = b.Clone();
				}
				q++;
			}
			// The setter recounts the non-null entries, and the real count is restored
			// afterwards.
			icl.Commands = newCommands;
			icl.currentCommandCount = currentCommandCount;
			return icl;
		}
	}//end class ImageCorrectionsList
}//end namespace
