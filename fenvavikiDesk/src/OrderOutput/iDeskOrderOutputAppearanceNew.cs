/*
 * Holds the image file names for the order-output screen's buttons, on top of the shared settings
 * inherited from iDeskCommonAppearance. Each property is a plain get/set over a private string
 * field. The controller's LoadAppearance reads the save-to-CD, save-to-folder and send-to-FTP
 * pairs. It puts each front name on the button's normal Appearance and each hover name on its
 * HotTrackAppearance.
 */
namespace fenvavik.iDesk
{
	using System.Drawing.Design;
	using System.ComponentModel;

	using fenvavik.utils;
	using fenvavik.CommonControls;

	public class iDeskOrderOutputAppearanceNew : iDeskCommonAppearance
	{
		
		#region properties
		/// <summary>
		/// EditorAttribute makes a property grid open RelativeFileNameEditor to pick the value. The
		/// category, description, browsable and bindable attributes decide where and whether the
		/// property is listed there. A similar attribute set is repeated on each image property
		/// below.
		/// </summary>
		[EditorAttribute(typeof(RelativeFileNameEditor),typeof(UITypeEditor))]
		[CategoryAttribute("Panel Superior"),DescriptionAttribute(""),BrowsableAttribute(true),BindableAttribute(true)]
		public string SaveToCDFrontImage
		{
			get	{ return this.saveToCDFrontImage;}
			set	{ this.saveToCDFrontImage = value; }
		}

		/// <summary>
		/// Hover names pair with the front image above; the controller loads them into the button's
		/// hot-track appearance rather than its normal one.
		/// </summary>
		[EditorAttribute(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
		[CategoryAttribute("Panel Superior"),DescriptionAttribute(""),BrowsableAttribute(true),BindableAttribute(true)]
		public string SaveToCDHoverImage
		{
			get	{ return this.saveToCDHoverImage;}
			set	{ this.saveToCDHoverImage= value; }
		}

		[EditorAttribute(typeof(RelativeFileNameEditor),typeof(UITypeEditor))]
		[CategoryAttribute("Panel Superior"),DescriptionAttribute(""),BrowsableAttribute(true),BindableAttribute(true)]
		public string SaveToFolderFrontImage
		{
			get	{ return this.saveToFolderFrontImage;}
			set	{ this.saveToFolderFrontImage= value; }
		}

		[EditorAttribute(typeof(RelativeFileNameEditor),typeof(UITypeEditor))]
		[CategoryAttribute("Panel Superior"),DescriptionAttribute(""),BrowsableAttribute(true),BindableAttribute(true)]
		public string SaveToFolderHoverImage
		{
			get	{ return this.saveToFolderHoverImage;}
			set	{ this.saveToFolderHoverImage= value; }
		}

		[EditorAttribute(typeof(RelativeFileNameEditor),typeof(UITypeEditor))]
		[CategoryAttribute(""),DescriptionAttribute("Imagen del boton SendToFTP"),BrowsableAttribute(true),BindableAttribute(true)]
		public string SendToFTPFrontImage
		{
			get	{ return this.sendToFTPFrontImage;}
			set	{ this.sendToFTPFrontImage= value; }
		}

		[EditorAttribute(typeof(RelativeFileNameEditor),typeof(UITypeEditor))]
		[CategoryAttribute("Imagen del boton SendToFTP"),DescriptionAttribute("Imagen del boton SendToFTP Over"),BrowsableAttribute(true),BindableAttribute(true)]
		public string SendToFTPHoverImage
		{
			get	{ return this.sendToFTPHoverImage;}
			set	{ this.sendToFTPHoverImage= value; }
		}

		
		
		//ButtonGoBack properties
		[EditorAttribute(typeof(RelativeFileNameEditor),typeof(UITypeEditor))]
		[CategoryAttribute("Panel Superior"),DescriptionAttribute(""),BrowsableAttribute(true),BindableAttribute(true)]
		public string ButtonGoBackImage
		{
			get	{ return this.buttonGoBackImage;}
			set	{ this.buttonGoBackImage = value; }
		}

		[EditorAttribute(typeof(RelativeFileNameEditor),typeof(UITypeEditor))]
		[CategoryAttribute("Panel Superior"),DescriptionAttribute(""),BrowsableAttribute(true),BindableAttribute(true)]
		public string ButtonGoBackHoverImage
		{
			get	{ return this.buttonGoBackHoverImage;}
			set	{ this.buttonGoBackHoverImage= value; }
		}
		#endregion

		#region Vars
		/// <summary>
		/// Every field starts as string.Empty, so a getter returns an empty name rather than null
		/// until a setter stores another value; a setter given null does store null.
		/// </summary>
		string	saveToCDFrontImage		= string.Empty;
		string	saveToCDHoverImage		= string.Empty;
		string	saveToFolderFrontImage	= string.Empty;
		string	saveToFolderHoverImage	= string.Empty;
		string	sendToFTPFrontImage		= string.Empty;
		string	sendToFTPHoverImage		= string.Empty;
		
		//buttonGoBack vars
		string			buttonGoBackImage		= string.Empty;
		string			buttonGoBackHoverImage	= string.Empty;

		#endregion	
	}
}
