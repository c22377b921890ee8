/*
 * A settings object for the kiosk's download-catalog screen. It holds image file names, a text
 * font and a picture sizing mode, all shown in a PropertyGrid under the category
 * "DownloadCatalog". Each property is a plain field wrapper. Setters store any value, including
 * null, with no checks. Image names start as empty strings, the font as Arial 10 and the sizing
 * mode as StretchImage.
 */
using System.Drawing;
using System.ComponentModel;
using Infragistics.Win.Misc;
using fenvavik.ImageAlbum;
using fenvavik.utils;


namespace fenvavik.Kiosk
{
	public class DownloadCatalogKioskAppearance : fenvavik.ViewInterfaces.IAppearanceBase
	{
		/// <summary>
		/// Starts as an empty string rather than null, so code reading the name gets a string even
		/// if it was never set.
		/// </summary>
		string imageName_HeaderLeft = "";
		/// <summary>
		/// Category groups the property in the grid and Description gives its help text. Browsable
		/// shows it, and Editor swaps the plain text box for the named UITypeEditor. The other
		/// image properties use the same attribute set.
		/// </summary>
		[Category("DownloadCatalog"),
		Description("Nombre de la imagen de la parte izquierda de la cabecera"),
		Browsable(true), Bindable(true), Editor(typeof(fenvavik.utils.RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public string ImageName_HeaderLeft
		{
			get { return imageName_HeaderLeft; }
			set { imageName_HeaderLeft = value;}
		}

		string imageName_HeaderRight = "";
		[Category("DownloadCatalog"),
		Description("Nombre de la imagen de la parte derecha de la cabecera"),
		Browsable(true), Bindable(true), Editor(typeof(fenvavik.utils.RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public string ImageName_HeaderRight
		{
			get { return imageName_HeaderRight; }
			set { imageName_HeaderRight = value;}
		}

		string imageName_Header = "";
		[Category("DownloadCatalog"),
		Description("Nombre de la imagen de la cabecera"),
		Browsable(true), Bindable(true), Editor(typeof(fenvavik.utils.RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public string ImageName_Header
		{
			get { return imageName_Header; }
			set { imageName_Header = value;}
		}

		string imageName_Footer = "";
		[Category("DownloadCatalog"),
		Description("Nombre de la imagen del pie"),
		Browsable(true), Bindable(true), Editor(typeof(fenvavik.utils.RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public string ImageName_Footer
		{
			get { return imageName_Footer; }
			set { imageName_Footer = value;}
		}

		string imageName_Main = "";
		[Category("DownloadCatalog"),
		Description("Nombre de la imagen principal"),
		Browsable(true), Bindable(true), Editor(typeof(fenvavik.utils.RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public string ImageName_Main
		{
			get { return imageName_Main; }
			set { imageName_Main = value;}
		}

		string imageName_Output = "";
		[Category("DownloadCatalog"),
		Description("Nombre de la imagen del cuando de salida"),
		Browsable(true), Bindable(true), Editor(typeof(fenvavik.utils.RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public string ImageName_Output
		{
			get { return imageName_Output; }
			set { imageName_Output = value;}
		}

		/// <summary>
		/// Paired with UserInfoSizeMode, which controls how this image is fitted into its box.
		/// </summary>
		string imagename_userinfo="";
		[Category("DownloadCatalog"),
		Description("Nombre de la imagen de información del usuario"),
		Browsable(true), Bindable(true), Editor(typeof(fenvavik.utils.RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public string ImageName_UserInfo
		{
			get { return imagename_userinfo; }
			set { imagename_userinfo = value;}
		}

		string imageName_ButtonContinue = "";
		[Category("DownloadCatalog"),
		Description("Nombre de la imagen del botón de continuar"),
		Browsable(true), Bindable(true), Editor(typeof(fenvavik.utils.RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public string ImageName_ButtonContinue
		{
			get { return imageName_ButtonContinue; }
			set { imageName_ButtonContinue = value;}
		}

		string imageName_DownloadOK = "";
		/// <summary>
		/// Writing the attributes as separate brackets is the same as listing them in one bracket,
		/// as the properties above do.
		/// </summary>
		[Category("DownloadCatalog")]
		[Description("Nombre de la imagen que se muestra en la columna de estado del historial de descarga cuando la descarga de un producto fue correcta")]
		[Bindable(true)]
		[Browsable(true)]
		[Editor(typeof(fenvavik.utils.RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public string ImageName_DownloadOK
		{
			get { return imageName_DownloadOK; }
			set { imageName_DownloadOK = value;}
		}

		/// <summary>
		/// Shown in the download history status column when a product download failed.
		/// ImageName_DownloadOK is the success case.
		/// </summary>
		string imageName_DownloadBAD = "";
		[Category("DownloadCatalog")]
		[Description("Nombre de la imagen que se muestra en la columna de estado del historial de descarga cuando la descarga de un producto fue erronea")]
		[Bindable(true)]
		[Browsable(true)]
		[Editor(typeof(fenvavik.utils.RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public string ImageName_DownloadBAD
		{
			get { return imageName_DownloadBAD; }
			set { imageName_DownloadBAD = value;}
		}

		/// <summary>
		/// Each appearance object builds its own Arial 10 font at construction, wrapped so it can
		/// be serialized. A setter call replaces the whole wrapper.
		/// </summary>
		fenvavik.utils.SerializableFont fontText = new fenvavik.utils.SerializableFont(new System.Drawing.Font("Arial", 10));
		[Category("DownloadCatalog"),
		Description("Fuente del texto"),
		Browsable(true), Bindable(true), Editor(typeof(fenvavik.utils.SerializeFontEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public fenvavik.utils.SerializableFont FontText
		{
			get { return fontText; }
			set { fontText = value;}
		}
		

		/// <summary>
		/// StretchImage scales the user-info image to fill its box exactly, so an image with a
		/// different aspect ratio is distorted. Zoom or CenterImage would keep the proportions.
		/// </summary>
		System.Windows.Forms.PictureBoxSizeMode userInfoSizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
		/// <summary>
		/// No Editor attribute is given, so the grid uses the standard drop-down list of the enum's
		/// values.
		/// </summary>
		[Category("DownloadCatalog"),
		Description("Obtiene o establece el posicionamiento de la imagen en el marco"),
		Browsable(true), Bindable(true)]
		public System.Windows.Forms.PictureBoxSizeMode UserInfoSizeMode
		{
			get { return userInfoSizeMode; }
			set { userInfoSizeMode = value;}
		}
	}
}
