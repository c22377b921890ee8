/*
 * Defines the material navigator's supporting types: event arguments and handler delegates that
 * carry a material, designer-editable image paths for the navigator's buttons, and a material-type
 * enum. UnzipMaterial extracts a downloaded material archive while the shared IDeskWaitForm is
 * shown. It hands the material and archive path to the worker through the wait form's parameter
 * list and reads the outcome back from the form. ThumbnailItem holds one remote-to-local
 * download's progress, retry count and error state.
 */
namespace fenvavik.iDesk.MaterialNavigator
{
	using System;

	/// <summary>
	/// The material is passed in at construction. Because the property is settable and the same
	/// args object goes to every handler, a handler that replaces the material changes what later
	/// handlers and the raiser see.
	/// </summary>
	public class MaterialEventArgs : System.EventArgs
	{
		// Fields
		private fenvavik.ProductModel.Material.Material material;

		// Methods
		public MaterialEventArgs(fenvavik.ProductModel.Material.Material material)
		{
			this.material = material;
		}

		// Properties
		public fenvavik.ProductModel.Material.Material Material
		{
			get { return material; }
			set { material = value; }
		}
	}
}
namespace fenvavik.iDesk
{
	using fenvavik.CommonControls;
	using fenvavik.utils;
	using System;
	using System.ComponentModel;

	/// <summary>
	/// All backing fields are static, so setting a path through any instance, including one edited
	/// in the designer, changes it for every instance.
	/// </summary>
	public class iDeskMaterialNavigatorAppearance : iDeskCommonAppearance
	{
		// Fields
		private static string bigButton_OverImage;
		private static string bigButton_Image;
		private static string imageAllMaterial;
		private static string imageMasks;
		private static string imageCliparts;
		private static string imageBackgrounds;

		// Methods
		public iDeskMaterialNavigatorAppearance()
		{
		}

		// Properties
		[Browsable(true), Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor)), DescriptionAttribute("BigButton normal image"), Category("Common Buttons"), Bindable(true)]
		public string BigButton
		{
			get { return bigButton_Image; }
			set { bigButton_Image = value; }
		}

		[Browsable(true), Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor)), DescriptionAttribute("BigButton_Over image"), Category("Common Buttons"), Bindable(true)]
		public string BigButton_Over
		{
			get { return bigButton_OverImage; }
			set { bigButton_OverImage = value; }
		}

		[Browsable(true), Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor)), DescriptionAttribute("Image all material"), Category("Common Buttons"), Bindable(true)]
		public string ImageAllMaterial
		{
			get { return imageAllMaterial; }
			set { imageAllMaterial = value; }
		}

		[Browsable(true), Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor)), DescriptionAttribute("Image backgrounds"), Category("Common Buttons"), Bindable(true)]
		public string ImageBackgrounds
		{
			get { return imageBackgrounds; }
			set { imageBackgrounds = value; }
		}

		[Browsable(true), Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor)), DescriptionAttribute("Image cliparts"), Category("Common Buttons"), Bindable(true)]
		public string ImageCliparts
		{
			get { return imageCliparts; }
			set { imageCliparts = value; }
		}

		[Browsable(true), Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor)), DescriptionAttribute("Image masks"), Category("Common Buttons"), Bindable(true)]
		public string ImageMasks
		{
			get { return imageMasks; }
			set { imageMasks = value; }
		}
	}

	/// <summary>
	/// Several names share a value, for example Images, Photos and UiMtypeImages are all 1. They
	/// compare equal and cannot be told apart at runtime, so a switch may use only one name per
	/// value.
	/// </summary>
	public enum UIMaterialType
	{
		Images = 1, Photos = 1, UiMtypeImages = 1,
		Cliparts = 2, UiMtypeCliparts = 2,
		Backgrounds = 3, Textures = 3, UiMtypeBackgrounds = 3,
		SheetBackgrounds = 4,
		Masks = 5,
	}
}
namespace fenvavik.iDesk.MaterialNavigator
{
	using fenvavik.CommonControls;
	using fenvavik.utils;
	using fenvavik.utils.MultiLanguage;
	using fenvavik.ProductModel.Material;
	using fenvavik.iDesk.Common.Constants;
	using System;
	using System.IO;
	using System.Windows.Forms;

	/// <summary>
	/// Drives extraction through the static IDeskWaitForm, so the caller's arguments and the
	/// worker's result pass through that form's shared state, not through this object.
	/// </summary>
	public class UnzipMaterial
	{
		// Methods
		public UnzipMaterial()
		{
		}

		/// <summary>
		/// Shows a wait cursor on the parent form, if one is given, for the duration of the call.
		/// The return value is whatever the worker passed to IDeskWaitForm.Stop, read after Start
		/// returns.
		/// </summary>
		public bool Unzip(Form parentform, DiccionarioPlus translator, Material material, string zipfile)
		{
			if (parentform != null)
				parentform.Cursor = Cursors.WaitCursor;

			IDeskWaitForm.ShowTitle = true;
			IDeskWaitForm.ShowMessage = true;
			IDeskWaitForm.ShowCancelButton = false;

			string cancelText = translator.Literal("BtnCancel");
			string messageText = translator.Literal("DownloadMaterial_CopyingFiles");
			// The order matters: RunUnzipMaterial reads index 0 as the Material and index 1 as the
			// zip path, so a swap here fails the casts and yields false.
			object[] parameters = new object[] { material, zipfile };
			IDeskWaitForm.Start(parentform, cancelText, messageText, "", new WaitProcess(RunUnzipMaterial), parameters);

			if (parentform != null)
				parentform.Cursor = Cursors.Default;

			return IDeskWaitForm.ProcessResult;
		}

		/// <summary>
		/// Any exception, including a failed cast or a missing icon path, is caught and leaves the
		/// result false.
		/// </summary>
		private void RunUnzipMaterial()
		{
			bool result = false;
			try
			{
				Material material = (Material)IDeskWaitForm.GetParam(0);
				string zipfile = (string)IDeskWaitForm.GetParam(1);
				// The target folder is the icon's folder under the album material path. For
				// example, an icon path of \Cliparts\\Animals\cat.png first has the doubled
				// separator collapsed, then the leading backslash trimmed, giving the folder
				// Cliparts\Animals.
				string iconPath = material.MaterialIconPath.Replace("\\\\", "\\");
				string relativeFolder = Path.GetDirectoryName(iconPath.TrimStart('\\'));
				string destination = Path.Combine(iDeskConstants.GetAlbumMaterialPath(), relativeFolder);
				if (!Directory.Exists(destination))
					Directory.CreateDirectory(destination);
				ZipFile.UnZipFiles(zipfile, destination, "", true);
				result = true;
			}
			catch
			{
			}
			finally
			{
				// Stop runs in finally so the wait form always receives a result, true only when
				// extraction returned without throwing.
				IDeskWaitForm.Stop(result);
			}
		}
	}

	/// <summary>
	/// Plain state holder for one download. Every field is publicly settable, and the class
	/// enforces no rules between them; for example, Downloaded and Error can both be true.
	/// </summary>
	public class ThumbnailItem
	{
		// Fields
		public const int MAX_RETRIES = 3;
		private bool cancelled;
		private bool downloaded;
		private bool downloading;
		private bool error;
		private string errormessage;
		private long bytesdownloded;
		private int percentdownloded;
		/// <summary>
		/// Kept apart from PercentDownloded so a caller can hold the last reported value; the class
		/// never updates either one itself.
		/// </summary>
		private int percentdownlodedold;
		private long remotefilesize;
		/// <summary>
		/// Untyped owner reference stored as given; callers must cast it back to the owning type.
		/// </summary>
		private object parent;
		private string localpath;
		private string remotepath;
		private int retries;
		private bool interactive;
		private bool ismaterial;

		// Methods
		public ThumbnailItem(object parent, string localpath, string remotepath, bool interactive, bool ismaterial)
		{
			this.parent = parent;
			this.localpath = localpath;
			this.remotepath = remotepath;
			bytesdownloded = 0;
			percentdownloded = 0;
			percentdownlodedold = 0;
			remotefilesize = 0;
			downloaded = false;
			downloading = false;
			error = false;
			errormessage = "";
			retries = 0;
			cancelled = false;
			this.interactive = interactive;
			this.ismaterial = ismaterial;
		}

		/// <summary>
		/// A catalogue thumbnail (not material).
		/// </summary>
		public ThumbnailItem(object parent, string localpath, string remotepath, bool interactive)
			: this(parent, localpath, remotepath, interactive, false)
		{
		}

		// Properties
		public bool Cancelled
		{
			get { return cancelled; }
			set { cancelled = value; }
		}
		public bool Downloaded
		{
			get { return downloaded; }
			set { downloaded = value; }
		}
		public bool Downloading
		{
			get { return downloading; }
			set { downloading = value; }
		}
		public bool Error
		{
			get { return error; }
			set { error = value; }
		}
		public string ErrorMessage
		{
			get { return errormessage; }
			set { errormessage = value; }
		}
		public long BytesDownloded
		{
			get { return bytesdownloded; }
			set { bytesdownloded = value; }
		}
		public int PercentDownloded
		{
			get { return percentdownloded; }
			set { percentdownloded = value; }
		}
		public int PercentDownlodedOld
		{
			get { return percentdownlodedold; }
			set { percentdownlodedold = value; }
		}
		public long RemoteFileSize
		{
			get { return remotefilesize; }
			set { remotefilesize = value; }
		}
		public object Parent
		{
			get { return parent; }
			set { parent = value; }
		}
		public string LocalPath
		{
			get { return localpath; }
			set { localpath = value; }
		}
		public string RemotePath
		{
			get { return remotepath; }
			set { remotepath = value; }
		}
		public int Retries
		{
			get { return retries; }
			set { retries = value; }
		}
		public bool Interactive
		{
			get { return interactive; }
			set { interactive = value; }
		}
		public bool IsMaterial
		{
			get { return ismaterial; }
			set { ismaterial = value; }
		}
	}

	/// <summary>
	/// Three states, with Stop as the default value 0, so a new field of this type starts in Stop.
	/// </summary>
	public enum ProcessMachineState
	{
		Stop = 0,
		Running = 1,
		Pause = 2,
	}

	/// <summary>
	/// The three Add handlers take AddMaterialEventArgs, while DoubleClick, Download and Select
	/// take MaterialEventArgs carrying a single material.
	/// </summary>
	public delegate void MaterialAddMyBackgroundsEventHandler(object sender, AddMaterialEventArgs args);

	public delegate void MaterialAddMyClipartsEventHandler(object sender, AddMaterialEventArgs args);

	public delegate void MaterialAddMyImagesEventHandler(object sender, AddMaterialEventArgs args);

	public delegate void MaterialDoubleClickEventHandler(object sender, MaterialEventArgs args);

	public delegate void MaterialDownloadEventHandler(object sender, MaterialEventArgs args);

	public delegate void MaterialSelectEventHandler(object sender, MaterialEventArgs args);
}
