/*
 * Holds the configurable look of the order output screen: image file names, plus fonts and colours
 * wrapped in SerializableFont and SerializableColor. The attributes expose each property to a
 * property grid, grouped by category, with RelativeFileNameEditor, SerializeFontEditor or
 * SerializeColorEditor as its editor. iDeskOrderOutputController reads these properties when its
 * Appearance setter runs. It turns each file name into a Bitmap through TryLoadBitmap, and each
 * font or colour into a System.Drawing value through getFont or getColor. The class does no
 * checking of its own, and every setter stores whatever it is given.
 */
using System;
using fenvavik.ViewInterfaces;
using System.Drawing;
using fenvavik.utils;
using System.Drawing.Design;

namespace fenvavik.iDesk
{
    /// <summary>
    /// The controller receives this as IAppearanceBase and its Appearance setter casts it back to
    /// this type, so passing any other implementation of the interface throws InvalidCastException
    /// there.
    /// </summary>
    public class iDeskOrderOutputAppearance : IAppearanceBase
    {
        /// <summary>
        /// Right-hand image of the top panel. The controller joins the name to its images base path
        /// and assigns the result to view.AppTopPanelRightImage. With the default empty string,
        /// Path.Combine returns the base path itself, which is a directory, so File.Exists is false
        /// and the image stays null.
        /// </summary>
        [System.ComponentModel.BindableAttribute(true)]
        [System.ComponentModel.BrowsableAttribute(true)]
        [System.ComponentModel.CategoryAttribute("Panel Superior")]
        [System.ComponentModel.DescriptionAttribute("Imagen derecha del panel superior")]
        [System.ComponentModel.EditorAttribute(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
        public string AppTopPanelRightImage
        {
            get { return this.appTopPanelRightImage; }
            set { this.appTopPanelRightImage = value; }
        }

        /// <summary>
        /// Loaded the same way and assigned to view.AppTopPanelTexture; a file that exists but
        /// cannot be decoded also yields null instead of an exception.
        /// </summary>
        [System.ComponentModel.BindableAttribute(true)]
        [System.ComponentModel.BrowsableAttribute(true)]
        [System.ComponentModel.CategoryAttribute("Panel Superior")]
        [System.ComponentModel.DescriptionAttribute("Textura de fondo del panel superior")]
        [System.ComponentModel.EditorAttribute(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
        public string AppTopPanelTexture
        {
            get { return this.appTopPanelTexture; }
            set { this.appTopPanelTexture = value; }
        }

        /// <summary>
        /// Left-hand counterpart of AppTopPanelRightImage, assigned to view.AppTopPanelLeftImage.
        /// </summary>
        [System.ComponentModel.BindableAttribute(true)]
        [System.ComponentModel.BrowsableAttribute(true)]
        [System.ComponentModel.CategoryAttribute("Panel Superior")]
        [System.ComponentModel.DescriptionAttribute("Imagen izquierda del panel superior")]
        [System.ComponentModel.EditorAttribute(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
        public string AppTopPanelLeftImage
        {
            get { return this.appTopPanelLeftImage; }
            set { this.appTopPanelLeftImage = value; }
        }

        /// <summary>
        /// Applied as view.ButtonPanel.BackgroundImage; the grid lists it under the same category
        /// as AppFenvavikRightsFont.
        /// </summary>
        [System.ComponentModel.BindableAttribute(true)]
        [System.ComponentModel.BrowsableAttribute(true)]
        [System.ComponentModel.CategoryAttribute("Barra Botones")]
        [System.ComponentModel.DescriptionAttribute("Textura de fondo de la barra de botones")]
        [System.ComponentModel.EditorAttribute(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
        public string AppButtonPanelTexture
        {
            get { return this.appButtonPanelTexture; }
            set { this.appButtonPanelTexture = value; }
        }

        /// <summary>
        /// Loaded into view.bottomPanelLogo.Image, so the bottom bar shows no logo while this is
        /// empty or names a missing file.
        /// </summary>
        [System.ComponentModel.BindableAttribute(true)]
        [System.ComponentModel.BrowsableAttribute(true)]
        [System.ComponentModel.CategoryAttribute("Barra Inferior")]
        [System.ComponentModel.DescriptionAttribute("Logo de la Barra Inferior")]
        [System.ComponentModel.EditorAttribute(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
        public string AppBottomPanelLogo
        {
            get { return this.appBottomPanelLogo; }
            set { this.appBottomPanelLogo = value; }
        }

        /// <summary>
        /// Applied as view.BottomPanel.BackgroundImage behind the logo.
        /// </summary>
        [System.ComponentModel.BindableAttribute(true)]
        [System.ComponentModel.BrowsableAttribute(true)]
        [System.ComponentModel.CategoryAttribute("Barra Inferior")]
        [System.ComponentModel.DescriptionAttribute("Textura de fondo de la barra inferior")]
        [System.ComponentModel.EditorAttribute(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
        public string AppBottomPanelTexture
        {
            get { return this.appBottomPanelTexture; }
            set { this.appBottomPanelTexture = value; }
        }

        /// <summary>
        /// Font of view.fenvavikRightsLabel. The controller calls getFont() on this value, so
        /// setting the property to null makes the Appearance setter throw NullReferenceException.
        /// </summary>
        [System.ComponentModel.BindableAttribute(true)]
        [System.ComponentModel.BrowsableAttribute(true)]
        [System.ComponentModel.CategoryAttribute("Barra Botones")]
        [System.ComponentModel.DescriptionAttribute("Fuente del Fenvavik Rights")]
        [System.ComponentModel.EditorAttribute(typeof(SerializeFontEditor), typeof(UITypeEditor))]
        public SerializableFont AppFenvavikRightsFont
        {
            get { return this.appFenvavikRightsFont; }
            set { this.appFenvavikRightsFont = value; }
        }

        /// <summary>
        /// Fore colour of the same label as AppFenvavikRightsFont, converted with getColor(); a
        /// null value fails in the same way.
        /// </summary>
        [System.ComponentModel.BindableAttribute(true)]
        [System.ComponentModel.BrowsableAttribute(true)]
        [System.ComponentModel.CategoryAttribute("Barra Inferior")]
        [System.ComponentModel.DescriptionAttribute("Color de Fenvavik Rights")]
        [System.ComponentModel.EditorAttribute(typeof(SerializeColorEditor), typeof(UITypeEditor))]
        public SerializableColor AppFenvavikRightsTextColor
        {
            get { return this.appFenvavikRightsTextColor; }
            set { this.appFenvavikRightsTextColor = value; }
        }

        /// <summary>
        /// Background of view.pnlMainPanel's title area, pnlMainTitle, which sits behind
        /// lbMainTitle; that label's text comes from the localization FormTitle.
        /// </summary>
        [System.ComponentModel.BindableAttribute(true)]
        [System.ComponentModel.BrowsableAttribute(true)]
        [System.ComponentModel.CategoryAttribute("Panel Superior")]
        [System.ComponentModel.DescriptionAttribute("Imagen de fondo del control dónde se escribe el texto informativo del panel")]
        [System.ComponentModel.EditorAttribute(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
        public string MainTitleBackImage
        {
            get { return this.mainTitleBackImage; }
            set { this.mainTitleBackImage = value; }
        }

        /// <summary>
        /// Background of view.pnlUserInfo, behind lbUserInfo. The controller swaps that label's
        /// text on mouse hover between the default info and the hint for the hovered option.
        /// </summary>
        [System.ComponentModel.BindableAttribute(true)]
        [System.ComponentModel.BrowsableAttribute(true)]
        [System.ComponentModel.CategoryAttribute("Panel Superior")]
        [System.ComponentModel.DescriptionAttribute("Imagen de fondo del control dónde se escribe el texto informativo dinámico")]
        [System.ComponentModel.EditorAttribute(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
        public string UserInfoBackImage
        {
            get { return this.userInfoBackImage; }
            set { this.userInfoBackImage = value; }
        }

        /// <summary>
        /// Normal-state background of btnSaveToCD, set through its Appearance.ImageBackground.
        /// </summary>
        [System.ComponentModel.BindableAttribute(true)]
        [System.ComponentModel.BrowsableAttribute(true)]
        [System.ComponentModel.CategoryAttribute("Panel Superior")]
        [System.ComponentModel.DescriptionAttribute("")]
        [System.ComponentModel.EditorAttribute(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]

        public string SaveToCDFrontImage
        {
            get { return this.saveToCDFrontImage; }
            set { this.saveToCDFrontImage = value; }
        }

        /// <summary>
        /// Set on btnSaveToCD.HotTrackAppearance, the state the button shows while hot-tracked; an
        /// empty value leaves that state with no background image.
        /// </summary>
        [System.ComponentModel.BindableAttribute(true)]
        [System.ComponentModel.BrowsableAttribute(true)]
        [System.ComponentModel.CategoryAttribute("Panel Superior")]
        [System.ComponentModel.DescriptionAttribute("")]
        [System.ComponentModel.EditorAttribute(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
        public string SaveToCDHoverImage
        {
            get { return this.saveToCDHoverImage; }
            set { this.saveToCDHoverImage = value; }
        }

        /// <summary>
        /// Normal-state background of btnSaveToFolder, set through Appearance.ImageBackground.
        /// </summary>
        [System.ComponentModel.BindableAttribute(true)]
        [System.ComponentModel.BrowsableAttribute(true)]
        [System.ComponentModel.CategoryAttribute("Panel Superior")]
        [System.ComponentModel.DescriptionAttribute("")]
        [System.ComponentModel.EditorAttribute(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
        public string SaveToFolderFrontImage
        {
            get { return this.saveToFolderFrontImage; }
            set { this.saveToFolderFrontImage = value; }
        }

        /// <summary>
        /// Hot-track background of btnSaveToFolder, the folder counterpart of SaveToCDHoverImage.
        /// </summary>
        [System.ComponentModel.BindableAttribute(true)]
        [System.ComponentModel.BrowsableAttribute(true)]
        [System.ComponentModel.CategoryAttribute("Panel Superior")]
        [System.ComponentModel.DescriptionAttribute("")]
        [System.ComponentModel.EditorAttribute(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
        public string SaveToFolderHoverImage
        {
            get { return this.saveToFolderHoverImage; }
            set { this.saveToFolderHoverImage = value; }
        }

        /// <summary>
        /// Normal-state background of btnGoBack, whose click the controller forwards as
        /// GoBackClick.
        /// </summary>
        [System.ComponentModel.BindableAttribute(true)]
        [System.ComponentModel.BrowsableAttribute(true)]
        [System.ComponentModel.CategoryAttribute("Panel Superior")]
        [System.ComponentModel.DescriptionAttribute("")]
        [System.ComponentModel.EditorAttribute(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
        public string ButtonGoBackImage
        {
            get { return this.buttonGoBackImage; }
            set { this.buttonGoBackImage = value; }
        }

        /// <summary>
        /// Hot-track background of btnGoBack.
        /// </summary>
        [System.ComponentModel.BindableAttribute(true)]
        [System.ComponentModel.BrowsableAttribute(true)]
        [System.ComponentModel.CategoryAttribute("Panel Superior")]
        [System.ComponentModel.DescriptionAttribute("")]
        [System.ComponentModel.EditorAttribute(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
        public string ButtonGoBackHoverImage
        {
            get { return this.buttonGoBackHoverImage; }
            set { this.buttonGoBackHoverImage = value; }
        }

        /// <summary>
        /// One colour used for both option labels, lbSaveToCD and lbSaveToFolder, so the two cannot
        /// be coloured separately.
        /// </summary>
        [System.ComponentModel.BindableAttribute(true)]
        [System.ComponentModel.BrowsableAttribute(true)]
        [System.ComponentModel.CategoryAttribute("Panel Info1")]
        [System.ComponentModel.DescriptionAttribute("")]
        [System.ComponentModel.EditorAttribute(typeof(SerializeColorEditor), typeof(UITypeEditor))]
        public SerializableColor AppButtonLabelSerializableColor
        {
            get { return this.appButtonLabelSerializableColor; }
            set { this.appButtonLabelSerializableColor = value; }
        }

        /// <summary>
        /// One font applied to both lbSaveToCD and lbSaveToFolder, in the same way as the colour
        /// above.
        /// </summary>
        [System.ComponentModel.BindableAttribute(true)]
        [System.ComponentModel.BrowsableAttribute(true)]
        [System.ComponentModel.CategoryAttribute("Panel Info1")]
        [System.ComponentModel.DescriptionAttribute("")]
        [System.ComponentModel.EditorAttribute(typeof(SerializeFontEditor), typeof(UITypeEditor))]
        public SerializableFont AppButtonLabelSerializableFont
        {
            get { return this.appButtonLabelSerializableFont; }
            set { this.appButtonLabelSerializableFont = value; }
        }

        /// <summary>
        /// Fore colour of lbUserInfo. Hover changes only that label's text, so this colour applies
        /// to the default info and to every hint.
        /// </summary>
        [System.ComponentModel.BindableAttribute(true)]
        [System.ComponentModel.BrowsableAttribute(true)]
        [System.ComponentModel.CategoryAttribute("Panel Info1")]
        [System.ComponentModel.DescriptionAttribute("")]
        [System.ComponentModel.EditorAttribute(typeof(SerializeColorEditor), typeof(UITypeEditor))]
        public SerializableColor AppUserInfoSerializableColor
        {
            get { return this.appUserInfoSerializableColor; }
            set { this.appUserInfoSerializableColor = value; }
        }

        /// <summary>
        /// Font of lbUserInfo, kept for every text the hover handlers put there.
        /// </summary>
        [System.ComponentModel.BindableAttribute(true)]
        [System.ComponentModel.BrowsableAttribute(true)]
        [System.ComponentModel.CategoryAttribute("Panel Info1")]
        [System.ComponentModel.DescriptionAttribute("")]
        [System.ComponentModel.EditorAttribute(typeof(SerializeFontEditor), typeof(UITypeEditor))]
        public SerializableFont AppUserInfoSerializableFont
        {
            get { return this.appUserInfoSerializableFont; }
            set { this.appUserInfoSerializableFont = value; }
        }

        /// <summary>
        /// Fore colour of lbMainTitle.
        /// </summary>
        [System.ComponentModel.BindableAttribute(true)]
        [System.ComponentModel.BrowsableAttribute(true)]
        [System.ComponentModel.CategoryAttribute("Panel Info1")]
        [System.ComponentModel.DescriptionAttribute("")]
        [System.ComponentModel.EditorAttribute(typeof(SerializeColorEditor), typeof(UITypeEditor))]
        public SerializableColor AppMainTitleSerializableColor
        {
            get { return this.appMainTitleSerializableColor; }
            set { this.appMainTitleSerializableColor = value; }
        }

        /// <summary>
        /// Font of lbMainTitle.
        /// </summary>
        [System.ComponentModel.BindableAttribute(true)]
        [System.ComponentModel.BrowsableAttribute(true)]
        [System.ComponentModel.CategoryAttribute("Panel Info1")]
        [System.ComponentModel.DescriptionAttribute("")]
        [System.ComponentModel.EditorAttribute(typeof(SerializeFontEditor), typeof(UITypeEditor))]
        public SerializableFont AppMainTitleSerializableFont
        {
            get { return this.appMainTitleSerializableFont; }
            set { this.appMainTitleSerializableFont = value; }
        }

        /// <summary>
        /// Background image of view.pnlMainPanel. Hovering over that panel restores the default
        /// info text.
        /// </summary>
        [System.ComponentModel.BindableAttribute(true)]
        [System.ComponentModel.BrowsableAttribute(true)]
        [System.ComponentModel.CategoryAttribute("Panel Superior")]
        [System.ComponentModel.DescriptionAttribute("")]
        [System.ComponentModel.EditorAttribute(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
        public string FormBackgroundImage
        {
            get { return this.formBackgroundImage; }
            set { this.formBackgroundImage = value; }
        }

        /// <summary>
        /// Assigned to view.BackColor, the colour of the whole control wherever no background image
        /// covers it.
        /// </summary>
        [System.ComponentModel.BindableAttribute(true)]
        [System.ComponentModel.BrowsableAttribute(true)]
        [System.ComponentModel.CategoryAttribute("Panel Info1")]
        [System.ComponentModel.DescriptionAttribute("")]
        [System.ComponentModel.EditorAttribute(typeof(SerializeColorEditor), typeof(UITypeEditor))]
        public SerializableColor FormBackSerializableColor
        {
            get { return this.formBackSerializableColor; }
            set { this.formBackSerializableColor = value; }
        }

        /// <summary>
        /// A single image set as the Image of both lbSaveToCD and lbSaveToFolder. Each label gets
        /// its own Bitmap from a separate TryLoadBitmap call.
        /// </summary>
        [System.ComponentModel.BindableAttribute(true)]
        [System.ComponentModel.BrowsableAttribute(true)]
        [System.ComponentModel.CategoryAttribute("Panel Superior")]
        [System.ComponentModel.DescriptionAttribute("")]
        [System.ComponentModel.EditorAttribute(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
        public string ButtonRoundedImage
        {
            get { return buttonRoundedImage; }
            set { buttonRoundedImage = value; }
        }


        #region Miembros
        /// <summary>
        /// Backing fields. String fields start empty: TryLoadBitmap then checks the base path
        /// itself, finds no file and returns null, so entries left untouched produce no image.
        /// </summary>
        string appTopPanelRightImage = string.Empty;
        string appTopPanelTexture = string.Empty;
        string appTopPanelLeftImage = string.Empty;
        string appButtonPanelTexture = String.Empty;
        string appBottomPanelLogo = String.Empty;
        string appBottomPanelTexture = String.Empty;
        /// <summary>
        /// Each instance builds its own Font objects (Arial, size 8) for the four font properties;
        /// the controller applies them through getFont().
        /// </summary>
        SerializableFont appFenvavikRightsFont = new SerializableFont(new Font("Arial", 8));
        /// <summary>
        /// Rights text is white unless changed.
        /// </summary>
        SerializableColor appFenvavikRightsTextColor = new SerializableColor(Color.White);
        string mainTitleBackImage = String.Empty;
        string userInfoBackImage = String.Empty;
        string saveToCDFrontImage = String.Empty;
        string saveToCDHoverImage = String.Empty;
        string saveToFolderFrontImage = String.Empty;
        string saveToFolderHoverImage = String.Empty;
        string buttonGoBackImage = String.Empty;
        string buttonGoBackHoverImage = String.Empty;
        /// <summary>
        /// Color.FromArgb with three arguments gives an opaque colour with red 255, green 128 and
        /// blue 32. The same default is used for the button-label, user-info, main-title and form
        /// back colours.
        /// </summary>
        SerializableColor appButtonLabelSerializableColor = new SerializableColor(Color.FromArgb(255, 128, 32));
        SerializableFont appButtonLabelSerializableFont = new SerializableFont(new Font("Arial", 8));
        SerializableColor appUserInfoSerializableColor = new SerializableColor(Color.FromArgb(255, 128, 32));
        SerializableFont appUserInfoSerializableFont = new SerializableFont(new Font("Arial", 8));
        SerializableColor appMainTitleSerializableColor = new SerializableColor(Color.FromArgb(255, 128, 32));
        SerializableFont appMainTitleSerializableFont = new SerializableFont(new Font("Arial", 8));
        string formBackgroundImage = String.Empty;
        SerializableColor formBackSerializableColor = new SerializableColor(Color.FromArgb(255, 128, 32));
        string buttonRoundedImage = String.Empty; 
        #endregion Miembros

    }
}
