/*
 * The setters only store the value and raise nothing, so the view changes only when the
 * controller's Appearance setter reads this object. That setter reads every property in a single
 * pass. Editing a property later has no effect on screen until the object is assigned to
 * Appearance again. Several properties feed more than one control.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;

using fenvavik.ViewInterfaces;
using fenvavik.OrderModel;
using fenvavik.utils;

namespace fenvavik.iDesk 
{
    /// <summary>
    /// Skin settings for the more-products screen, edited in a property grid and applied by
    /// iDeskMoreProductsControllerNew.Appearance. Image properties hold file names relative to the
    /// controller's images base path; fonts and colours are wrapped so they can be serialized.
    /// </summary>
    public class iDeskMoreProductsAppearanceNew:IAppearanceBase
    {
		#region Interface - Propiedades
		
		/// <summary>
		/// TryLoadBitmap joins each image name here to the controller's images base path with
		/// Path.Combine. For example, base "skin" with "right.png" opens skin\right.png, while a
		/// rooted path is used as it stands. A file that is missing or fails to load leaves that
		/// image null instead of throwing.
		/// </summary>
		[ Editor( typeof( RelativeFileNameEditor ), typeof(UITypeEditor) ) ]
		[ Category("Panel Superior") ]
		[ Description("Imagen derecha del panel superior") ]
		[ Bindable(true) ]
		[ Browsable(true) ]
		public string AppTopPanelRightImage
		{
			get { return this.appTopPanelRightImage; }
			set { this.appTopPanelRightImage = value; }
		}

		[ Editor( typeof( RelativeFileNameEditor ), typeof(UITypeEditor) ) ]
		[ Category("Panel Superior") ]
		[ Description("Textura de fondo del panel superior") ]
		[ Bindable(true) ]
		[ Browsable(true) ]
		public string AppTopPanelTexture
		{
			get { return this.appTopPanelTexture; }
			set { this.appTopPanelTexture = value; }
		}
		
		[ Editor( typeof( RelativeFileNameEditor ), typeof(UITypeEditor) ) ]
		[ Category("Panel Superior") ]
		[ Description("Imagen izquierda del panel superior") ]
		[ Bindable(true) ]
		[ Browsable(true) ]
		public string AppTopPanelLeftImage
		{
			get { return this.appTopPanelLeftImage; }
			set { this.appTopPanelLeftImage = value; }
		}
		
		/// <summary>
		/// Becomes the background of the view's button bar, the same panel where the controller's
		/// NewButton places its row of buttons.
		/// </summary>
		[ Editor( typeof( RelativeFileNameEditor ), typeof(UITypeEditor) ) ]
		[ Category("Barra Botones") ]
		[ Description("Textura de fondo de la barra de botones") ]
		[ Bindable(true) ]
		[ Browsable(true) ]
		public string AppButtonPanelTexture
		{
			get { return this.appButtonPanelTexture; }
			set { this.appButtonPanelTexture = value; }
		}

		/// <summary>
		/// Set as the Image of the bottom logo control, unlike the textures, which go to
		/// BackgroundImage.
		/// </summary>
		[ Editor( typeof( RelativeFileNameEditor ), typeof(UITypeEditor) ) ]
		[ Category("Barra Inferior") ]
		[ Description("Logo de la Barra Inferior") ]
		[ Bindable(true) ]
		[ Browsable(true) ]
		public string AppBottomPanelLogo
		{
			get { return this.appBottomPanelLogo; }
			set { this.appBottomPanelLogo = value; }
		}
		
		[ Editor( typeof( RelativeFileNameEditor ), typeof(UITypeEditor) ) ]
		[ Category("Barra Inferior") ]
		[ Description("Textura de fondo de la barra inferior") ]
		[ Bindable(true) ]
		[ Browsable(true) ]
		public string AppBottomPanelTexture
		{
			get { return this.appBottomPanelTexture; }
			set { this.appBottomPanelTexture = value; }
		}

		/// <summary>
		/// Applied to the rights label. Appearance calls getFont on it with no null check, so the
		/// field starts with Arial 8 rather than null.
		/// </summary>
		[ Editor( typeof( SerializeFontEditor ), typeof(UITypeEditor) ) ]
		[ Category("Barra Botones") ]
		[ Description("Fuente del Fenvavik Rights") ]
		[ Bindable(true) ]
		[ Browsable(true) ]
		public SerializableFont AppFenvavikRightsFont
		{
			get { return this.appFenvavikRightsFont; }
			set { this.appFenvavikRightsFont = value; }
		}

		/// <summary>
		/// ForeColor of the same rights label. Unlike the other colours here, it starts as white.
		/// </summary>
		[ Editor( typeof( SerializeColorEditor ), typeof(UITypeEditor) ) ]
		[ Category("Barra Inferior") ]
		[ Description("Color de Fenvavik Rights") ]
		[ Bindable(true) ]
		[ Browsable(true) ]
		public SerializableColor AppFenvavikRightsTextColor
		{
			get { return this.appFenvavikRightsTextColor; }
			set { this.appFenvavikRightsTextColor = value; }
		}

		
		/// <summary>
		/// Background of the product list panel.
		/// </summary>
		[ Editor( typeof( RelativeFileNameEditor ), typeof(UITypeEditor) ) ]
		[ Category("Panel Superior") ]
		[ Description("") ]
		[ Bindable(true) ]
		[ Browsable(true) ]
		public string ProductListBackImage
		{
			get { return this.productListBackImage; }
			set { this.productListBackImage = value; }
		}
		
		[ Editor( typeof( RelativeFileNameEditor ), typeof(UITypeEditor) ) ]
		[ Category("Panel Superior") ]
		[ Description("Imagen de fondo del control dónde se escribe el texto informativo dinámico") ]
		[ Bindable(true) ]
		[ Browsable(true) ]
		public string UserInfoBackImage
		{
			get { return this.userInfoBackImage; }
			set { this.userInfoBackImage = value; }
		}
		
		/// <summary>
		/// This image and the hover image below are the normal and hot-track backgrounds of the
		/// add-more button. The hover one shows through the button's HotTrackAppearance.
		/// </summary>
		[ Editor( typeof( RelativeFileNameEditor ), typeof(UITypeEditor) ) ]
		[ Category("Panel Superior") ]
		[ Description("") ]
		[ Bindable(true) ]
		[ Browsable(true) ]
		public string AddMoreProductsFrontImage
		{
			get { return this.addMoreProductsFrontImage; }
			set { this.addMoreProductsFrontImage = value; }
		}
		
		[ Editor( typeof( RelativeFileNameEditor ), typeof(UITypeEditor) ) ]
		[ Category("Panel Superior") ]
		[ Description("") ]
		[ Bindable(true) ]
		[ Browsable(true) ]
		public string AddMoreProductsHoverImage
		{
			get { return this.addMoreProductsHoverImage; }
			set { this.addMoreProductsHoverImage = value; }
		}
		
		/// <summary>
		/// This image and the hover image below are the normal and hot-track backgrounds of the
		/// end-order button.
		/// </summary>
		[ Editor( typeof( RelativeFileNameEditor ), typeof(UITypeEditor) ) ]
		[ Category("Panel Superior") ]
		[ Description("") ]
		[ Bindable(true) ]
		[ Browsable(true) ]
		public string EndOrderFrontImage
		{
			get { return this.endOrderFrontImage; }
			set { this.endOrderFrontImage = value; }
		}
		
		[ Editor( typeof( RelativeFileNameEditor ), typeof(UITypeEditor) ) ]
		[ Category("Panel Superior") ]
		[ Description("") ]
		[ Bindable(true) ]
		[ Browsable(true) ]
		public string EndOrderHoverImage
		{
			get { return this.endOrderHoverImage; }
			set { this.endOrderHoverImage = value; }
		}

		/// <summary>
		/// Loaded twice, once for the go-back button's normal look and once for its hot-track look,
		/// so the button looks the same on hover.
		/// </summary>
		[ Editor( typeof( RelativeFileNameEditor ), typeof(UITypeEditor) ) ]
		[ Category("Panel Superior") ]
		[ Description("") ]
		[ Bindable(true) ]
		[ Browsable(true) ]
		public string ButtonGoBackImage
		{
			get { return this.buttonGoBackImage; }
			set { this.buttonGoBackImage = value; }
		}

		/// <summary>
		/// Shared backdrop that becomes the background of both the add-more panel and the end-order
		/// panel. Each panel gets its own loaded Bitmap.
		/// </summary>
		[ Editor( typeof( RelativeFileNameEditor ), typeof(UITypeEditor) ) ]
		[ Category("Panel Superior") ]
		[ Description("") ]
		[ Bindable(true) ]
		[ Browsable(true) ]
		public string ButtonRoundedImage
		{
			get { return this.buttonRoundedImage; }
			set { this.buttonRoundedImage = value; }
		}

		/// <summary>
		/// This colour and the font below style both button captions, the add-more label and the
		/// end-order label.
		/// </summary>
		[ Editor( typeof( SerializeColorEditor ), typeof(UITypeEditor) ) ]
		[ Category("Panel Info1") ]
		[ Description("") ]
		[ Bindable(true) ]
		[ Browsable(true) ]
		public SerializableColor AppButtonLabelSerializableColor
		{
			get { return this.appButtonLabelSerializableColor; }
			set { this.appButtonLabelSerializableColor = value; }
		}

		[ Editor( typeof( SerializeFontEditor ), typeof(UITypeEditor) ) ]
		[ Category("Panel Info1") ]
		[ Description("") ]
		[ Bindable(true) ]
		[ Browsable(true) ]
		public SerializableFont AppButtonLabelSerializableFont
		{
			get { return this.appButtonLabelSerializableFont; }
			set { this.appButtonLabelSerializableFont = value; }
		}

		/// <summary>
		/// This colour and the font below style the info label. The controller swaps that label's
		/// text on mouse hover between the default hint and a hint for each area.
		/// </summary>
		[ Editor( typeof( SerializeColorEditor ), typeof(UITypeEditor) ) ]
		[ Category("Panel Info1") ]
		[ Description("") ]
		[ Bindable(true) ]
		[ Browsable(true) ]
		public SerializableColor AppUserInfoSerializableColor
		{
			get { return this.appUserInfoSerializableColor; }
			set { this.appUserInfoSerializableColor = value; }
		}

		[ Editor( typeof( SerializeFontEditor ), typeof(UITypeEditor) ) ]
		[ Category("Panel Info1") ]
		[ Description("") ]
		[ Bindable(true) ]
		[ Browsable(true) ]
		public SerializableFont AppUserInfoSerializableFont
		{
			get { return this.appUserInfoSerializableFont; }
			set { this.appUserInfoSerializableFont = value; }
		}
		
		/// <summary>
		/// This colour and the font below style the product list title label.
		/// </summary>
		[ Editor( typeof( SerializeColorEditor ), typeof(UITypeEditor) ) ]
		[ Category("Panel Info1") ]
		[ Description("") ]
		[ Bindable(true) ]
		[ Browsable(true) ]
		public SerializableColor AppMainTitleSerializableColor
		{
			get { return this.appMainTitleSerializableColor; }
			set { this.appMainTitleSerializableColor = value; }
		}

		[ Editor( typeof( SerializeFontEditor ), typeof(UITypeEditor) ) ]		
		[ Category("Panel Info1") ]
		[ Description("") ]
		[ Bindable(true) ]
		[ Browsable(true) ]
		public SerializableFont AppMainTitleSerializableFont
		{
			get { return this.appMainTitleSerializableFont; }
			set { this.appMainTitleSerializableFont = value; }
		}
		
		/// <summary>
		/// Background image of the main panel. FormBackSerializableColor colours the view as a
		/// whole.
		/// </summary>
		[ Editor( typeof( RelativeFileNameEditor ), typeof(UITypeEditor) ) ]
		[ Category("Panel Superior") ]
		[ Description("") ]
		[ Bindable(true) ]
		[ Browsable(true) ]
		public string FormBackgroundImage
		{
			get { return this.formBackgroundImage; }
			set { this.formBackgroundImage = value; }
		}
		
		/// <summary>
		/// Becomes the BackColor of the whole view.
		/// </summary>
		[ Editor( typeof( SerializeColorEditor ), typeof(UITypeEditor) ) ]
		[ Category("Panel Info1") ]
		[ Description("") ]
		[ Bindable(true) ]
		[ Browsable(true) ]
		public SerializableColor FormBackSerializableColor
		{
			get { return this.formBackSerializableColor; }
			set { this.formBackSerializableColor = value; }
		}
		
		#endregion
		
		#region Miembros - Campos
		
		/// <summary>
		/// Image names start empty, while each font and colour field starts with its own object, so
		/// every getter returns a non-null value until a caller sets null.
		/// </summary>
		private string appTopPanelRightImage = string.Empty;
		private string appTopPanelTexture = string.Empty;
		private string appTopPanelLeftImage = string.Empty;
		private string appButtonPanelTexture = string.Empty;
		private string appBottomPanelLogo = string.Empty;
		private string appBottomPanelTexture = string.Empty;
		private SerializableFont appFenvavikRightsFont = new SerializableFont(new Font("Arial", 8f));
		private SerializableColor appFenvavikRightsTextColor = new SerializableColor(System.Drawing.Color.White);
		private string productListBackImage = string.Empty;
		private string userInfoBackImage = string.Empty;
		private string addMoreProductsFrontImage = string.Empty;
		private string addMoreProductsHoverImage = string.Empty;
		private string endOrderFrontImage = string.Empty;
		private string endOrderHoverImage = string.Empty;
		private string buttonGoBackImage = string.Empty;
		private string buttonRoundedImage = string.Empty;
		/// <summary>
		/// Color.FromArgb with three arguments takes red, green and blue at full opacity, so each
		/// of these orange defaults is red 255, green 128, blue 32.
		/// </summary>
		private SerializableColor appButtonLabelSerializableColor = new SerializableColor(Color.FromArgb(255,128,32));
		private SerializableFont appButtonLabelSerializableFont = new SerializableFont(new System.Drawing.Font("Arial", 8f));
		private SerializableColor appUserInfoSerializableColor = new SerializableColor(Color.FromArgb(255,128,32));
		private SerializableFont appUserInfoSerializableFont = new SerializableFont(new System.Drawing.Font("Arial", 8f));
		private SerializableColor appMainTitleSerializableColor = new SerializableColor(Color.FromArgb(255,128,32));
		private SerializableFont appMainTitleSerializableFont = new SerializableFont(new System.Drawing.Font("Arial", 8f));
		private string formBackgroundImage = string.Empty;
		private SerializableColor formBackSerializableColor = new SerializableColor(Color.FromArgb(255,128,32));
		#endregion
    }
}
