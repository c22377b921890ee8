/*
 * Holds the appearance settings of the download catalog view: the image names for each screen
 * region, the text font and how the user info picture is sized. Every property is a plain get/set
 * over a private field with no validation, so any value, null included, is stored as given. The
 * Category, Browsable and Editor attributes let a property grid show them all under one group and
 * open the named editor types; nothing here loads the images or applies the font.
 */
using System.Drawing.Design;
using System.ComponentModel;
using System.Windows.Forms;

namespace fenvavik.iDeskDownloadCatalog
{
	/// <summary>
	/// Apariencia de la DownloadCatalog
	/// </summary>
	public class DownloadCatalogAppearance: fenvavik.ViewInterfaces.IAppearanceBase
	{
		/// <summary>
		/// Image name fields start as empty strings rather than null, so a getter returns an empty
		/// string until a value is set, though a setter can still store null later.
		/// </summary>
		private string imageName_HeaderLeft = "";
		private string imageName_HeaderRight = "";
		private string imageName_Header = "";
		private string imageName_Footer = "";
		private string imageName_Main = "";
		private string imageName_Output = "";
		/// <summary>
		/// Backs ImageName_UserInfo despite the different casing of its name.
		/// </summary>
		private string imagename_userinfo=""; 		
		private string imageName_ButtonContinue = "";
		/// <summary>
		/// These two names serve the status column of the download history, one for a product
		/// download that succeeded and one for a failed one, as their descriptions state.
		/// </summary>
		private string imageName_DownloadOK = "";
		private string imageName_DownloadBAD = "";

		/// <summary>
		/// Default text font is Arial at 10 points, built once per instance and wrapped in
		/// SerializableFont; the setter replaces the wrapper rather than changing it.
		/// </summary>
		private fenvavik.utils.SerializableFont fontText = new fenvavik.utils.SerializableFont(new System.Drawing.Font("Arial",(float)10)); 

		/// <summary>
		/// StretchImage scales the picture to fill the PictureBox whatever its aspect ratio.
		/// </summary>
		private PictureBoxSizeMode userInfoSizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;

		/// <summary>
		/// Editor pairs RelativeFileNameEditor with UITypeEditor as its base type, so a property
		/// grid uses that editor in place of plain text entry for this string.
		/// </summary>
		[Category("DownloadCatalog"), Browsable(true), Bindable(true),
			Description("Nombre de la imagen de la parte izquierda de la cabecera"),
			Editor(typeof(fenvavik.utils.RelativeFileNameEditor), typeof(UITypeEditor))]
		public string ImageName_HeaderLeft
		{
			get{return imageName_HeaderLeft;}
			set{imageName_HeaderLeft = value;}
		}

		[Category("DownloadCatalog"), Browsable(true), Bindable(true),
			Description("Nombre de la imagen de la parte derecha de la cabecera"),
			Editor(typeof(fenvavik.utils.RelativeFileNameEditor), typeof(UITypeEditor))]
		public string ImageName_HeaderRight
		{
			get{return imageName_HeaderRight;}
			set{imageName_HeaderRight = value;}
		}

		[Category("DownloadCatalog"), Browsable(true), Bindable(true),
			Description("Nombre de la imagen de la cabecera"),
			Editor(typeof(fenvavik.utils.RelativeFileNameEditor), typeof(UITypeEditor))]
		public string ImageName_Header
		{
			get{return imageName_Header;}
			set{imageName_Header = value;}
		}
		
		[Category("DownloadCatalog"), Browsable(true), Bindable(true),
			Description("Nombre de la imagen del pie"),
			Editor(typeof(fenvavik.utils.RelativeFileNameEditor), typeof(UITypeEditor))]
		public string ImageName_Footer
		{
			get{return imageName_Footer;}
			set{imageName_Footer = value;}
		}

		[Category("DownloadCatalog"), Browsable(true), Bindable(true),
			Description("Nombre de la imagen principal"),
			Editor(typeof(fenvavik.utils.RelativeFileNameEditor), typeof(UITypeEditor))]
		public string ImageName_Main
		{
			get{return imageName_Main;}
			set{imageName_Main = value;}
		}
		
		[Category("DownloadCatalog"), Browsable(true), Bindable(true),
			Description("Nombre de la imagen del cuando de salida"),
			Editor(typeof(fenvavik.utils.RelativeFileNameEditor), typeof(UITypeEditor))]
		public string ImageName_Output
		{
			get{return imageName_Output;}
			set{imageName_Output = value;}
		}
		[Category("DownloadCatalog"), Browsable(true), Bindable(true),
			Description("Nombre de la imagen de información del usuario"),
			Editor(typeof(fenvavik.utils.RelativeFileNameEditor), typeof(UITypeEditor))]
			
		 public string ImageName_UserInfo
		 {
			get{return imagename_userinfo;}
			set{imagename_userinfo = value;}
		 }
		[Category("DownloadCatalog"), Browsable(true), Bindable(true),
			Description("Nombre de la imagen del botón de continuar"),
			Editor(typeof(fenvavik.utils.RelativeFileNameEditor), typeof(UITypeEditor))]
		public string ImageName_ButtonContinue
		{
			get{return imageName_ButtonContinue;}
			set{imageName_ButtonContinue = value;}
		}
		[Category("DownloadCatalog"), Browsable(true), Bindable(true),
			Description("Nombre de la imagen que se muestra en la columna de estado del historial de descarga cuando la descarga de un producto fue correcta"),
			Editor(typeof(fenvavik.utils.RelativeFileNameEditor), typeof(UITypeEditor))]
		public string ImageName_DownloadOK
		{
			get{return imageName_DownloadOK;}
			set{imageName_DownloadOK = value;}
		}
		[Category("DownloadCatalog"), Browsable(true), Bindable(true),
			Description("Nombre de la imagen que se muestra en la columna de estado del historial de descarga cuando la descarga de un producto fue erronea"),
			Editor(typeof(fenvavik.utils.RelativeFileNameEditor), typeof(UITypeEditor))]
		public string ImageName_DownloadBAD
		{
			get{return imageName_DownloadBAD;}
			set{imageName_DownloadBAD = value;}
		}

		/// <summary>
		/// The font uses its own editor type, SerializeFontEditor, instead of the file name editor
		/// used by the image properties.
		/// </summary>
		[Category("DownloadCatalog"), Browsable(true), Bindable(true),
			Description("Fuente del texto"),
			Editor(typeof(fenvavik.utils.SerializeFontEditor), typeof(UITypeEditor))]
		public fenvavik.utils.SerializableFont FontText
		{
			get{return fontText;}
			set{fontText = value;}
		}
		/// <summary>
		/// With no Editor attribute, a property grid falls back to the default drop-down of
		/// PictureBoxSizeMode values.
		/// </summary>
		[Category("DownloadCatalog"), Browsable(true), Bindable(true),
			Description("Obtiene o establece el posicionamiento de la imagen en el marco")]
		public PictureBoxSizeMode UserInfoSizeMode
		{
			get{return userInfoSizeMode;}
			set{userInfoSizeMode = value;}
		}


	}
}
