using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using fenvavik.ViewInterfaces;
using fenvavik.utils;

namespace fenvavik.iDesk
{
	/// <summary>
	/// Appearance settings for the catalogue download screen, edited in a property grid where every
	/// property is listed under the "DownloadCatalog" category and marked bindable. Setters store
	/// values unchecked, so null or a name of a missing file is accepted here.
	/// </summary>
	public class DownloadCatalogAppearance: IAppearanceBase
	{
		/// <summary>
		/// Every image name starts as an empty string rather than null and is picked in the grid
		/// through RelativeFileNameEditor.
		/// </summary>
		string	imageName_HeaderLeft="";
		///<summary>Nombre de la imagen de la parte izquierda de la cabecera
		/// </summary>
		[Category("DownloadCatalog"), Description("Nombre de la imagen de la parte izquierda de la cabecera"),
		Editor (typeof (RelativeFileNameEditor), typeof (System.Drawing.Design.UITypeEditor)), 
		Browsable(true), Bindable(true)]
		public string ImageName_HeaderLeft
		{
			get { return this.imageName_HeaderLeft; }
			set { this.imageName_HeaderLeft = value; }
		}

		string	imageName_HeaderRight="";
		///<summary>Nombre de la imagen de la parte derecha de la cabecera
		/// </summary>
		[Category("DownloadCatalog"), Description("Nombre de la imagen de la parte derecha de la cabecera"), 
		Editor (typeof (RelativeFileNameEditor), typeof (System.Drawing.Design.UITypeEditor)), 
		Browsable(true), Bindable(true)]
		public string ImageName_HeaderRight
		{
			get { return this.imageName_HeaderRight; }
			set { this.imageName_HeaderRight = value; }
		}

		string	imageName_Header="";
		///<summary>Nombre de la imagen de la cabecera
		/// </summary>
		[Category("DownloadCatalog"), Description("Nombre de la imagen de la cabecera"), 
		Editor (typeof (RelativeFileNameEditor), typeof (System.Drawing.Design.UITypeEditor)), 
		Browsable(true), Bindable(true)]
		public string ImageName_Header
		{
			get { return this.imageName_Header; }
			set { this.imageName_Header = value; }
		}

		string	imageName_Footer="";
		///<summary>Nombre de la imagen del pie
		/// </summary>
		[Category("DownloadCatalog"), Description("Nombre de la imagen del pie"), 
		Editor (typeof (RelativeFileNameEditor), typeof (System.Drawing.Design.UITypeEditor)), 
		Browsable(true), Bindable(true)]
		public string ImageName_Footer
		{
			get { return this.imageName_Footer; }
			set { this.imageName_Footer = value; }
		}

		string	imageName_Main="";
		///<summary>Nombre de la imagen principal
		/// </summary>
		[Category("DownloadCatalog"), Description("Nombre de la imagen principal"), 
		Editor (typeof (RelativeFileNameEditor), typeof (System.Drawing.Design.UITypeEditor)), 
		Browsable(true), Bindable(true)]
		public string ImageName_Main
		{
			get { return this.imageName_Main; }
			set { this.imageName_Main = value; }
		}

		string	imageName_Output="";
		///<summary>Nombre de la imagen del cuando de salida
		/// </summary>
		[Category("DownloadCatalog"), Description("Nombre de la imagen del cuando de salida"), 
		Editor (typeof (RelativeFileNameEditor), typeof (System.Drawing.Design.UITypeEditor)), 
		Browsable(true), Bindable(true)]
		public string ImageName_Output
		{
			get { return this.imageName_Output; }
			set { this.imageName_Output = value; }
		}


		string	imagename_userinfo="";
		///<summary>Nombre de la imagen de información del usuario
		/// </summary>
		[Category("DownloadCatalog"), Description("Nombre de la imagen de información del usuario"), 
		Editor (typeof (RelativeFileNameEditor), typeof (System.Drawing.Design.UITypeEditor)), 
		Browsable(true), Bindable(true)]
		public string ImageName_UserInfo
		{
			get { return this.imagename_userinfo; }
			set { this.imagename_userinfo = value; }
		}


		string	imageName_ButtonContinue="";
		///<summary>Nombre de la imagen del botón de continuar
		/// </summary>
		[Category("DownloadCatalog"), Description("Nombre de la imagen del botón de continuar"), 
		Editor (typeof (RelativeFileNameEditor), typeof (System.Drawing.Design.UITypeEditor)), 
		Browsable(true), Bindable(true)]
		public string ImageName_ButtonContinue
		{
			get { return this.imageName_ButtonContinue; }
			set { this.imageName_ButtonContinue = value; }
		}


		/// <summary>
		/// This name and ImageName_DownloadBAD form a pair, one per outcome of a product download,
		/// so they are set together.
		/// </summary>
		string	imageName_DownloadOK=""			;
		///<summary>Nombre de la imagen que se muestra en la columna de estado del historial de descarga cuando la descarga de un producto fue correcta.
		/// </summary>
		[Category("DownloadCatalog"), Description("Nombre de la imagen que se muestra en la columna de estado del historial de descarga cuando la descarga de un producto fue correcta"), 
		Editor (typeof (RelativeFileNameEditor), typeof (System.Drawing.Design.UITypeEditor)), 
		Browsable(true), Bindable(true)]
		public string ImageName_DownloadOK
		{
			get { return this.imageName_DownloadOK; }
			set { this.imageName_DownloadOK = value; }
		}

		string	imageName_DownloadBAD=""			;
		///<summary>Nombre de la imagen que se muestra en la columna de estado del historial de descarga cuando la descarga de un producto fue erronea.
		/// </summary>
		[Category("DownloadCatalog"), Description("Nombre de la imagen que se muestra en la columna de estado del historial de descarga cuando la descarga de un producto fue erronea"), 
		Editor (typeof (RelativeFileNameEditor), typeof (System.Drawing.Design.UITypeEditor)), 
		Browsable(true), Bindable(true)]
		public string ImageName_DownloadBAD
		{
			get { return this.imageName_DownloadBAD; }
			set { this.imageName_DownloadBAD = value; }
		}

		/// <summary>
		/// Each instance builds its own Arial 10 default; SerializeFontEditor is the editor the
		/// grid offers for it.
		/// </summary>
		SerializableFont	fontText=new SerializableFont(new Font("Arial", 10));
		///<summary>Fuente del texto
		/// </summary>
		[Category("DownloadCatalog"), Description("Fuente del texto"), 
		Editor(typeof(SerializeFontEditor), typeof(System.Drawing.Design.UITypeEditor)), 
		Browsable(true), Bindable(true)]
		public SerializableFont FontText
		{
			get { return this.fontText; }
			// Stores the given object as is, with no null check.
			set { this.fontText = value; }
		}

		/// <summary>
		/// Defaults to StretchImage. Having no custom editor, it is shown in the grid with the
		/// standard drop-down for the PictureBoxSizeMode enum.
		/// </summary>
		PictureBoxSizeMode	userInfoSizeMode=PictureBoxSizeMode.StretchImage			;
		///<summary>Obtiene o establece el posicionamiento de la imagen en el marco.
		/// </summary> 
		[Category("DownloadCatalog"), Description("Obtiene o establece el posicionamiento de la imagen en el marco"), 
		Browsable(true), Bindable(true)]
		public PictureBoxSizeMode UserInfoSizeMode
		{
			get { return this.userInfoSizeMode; }
			set { this.userInfoSizeMode = value; }
		}
	}
}
