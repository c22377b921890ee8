/*
 * Holds a message box's look as settable values with defaults: background, text, line and shadow
 * colors, a text font, image file names and two integer spacings. Each value sits in a private
 * field behind a public property whose setter stores the given value unchanged, with no range
 * check and no change event. The ComponentModel attributes list every property under the
 * "Personalización" category in a property grid. The Editor attributes pick the design-time
 * editor: color and font editors for the serializable wrappers, and a relative file name editor
 * for image paths.
 */
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;
using System.Security.Permissions;

using fenvavik.CommonControls;
using fenvavik.utils;

namespace fenvavik.iDesk
{
    /// <summary>
    /// Adds message-box settings to those inherited from iDeskCommonAppearance; nothing from the
    /// base class is overridden here.
    /// </summary>
    public class iDeskMessageBoxAppearanceNew : iDeskCommonAppearance
    {
        /// <summary>
        /// Icon spacing defaults to 10; declared apart from its property further down, but
        /// AppOffSetWidthLogo reads and writes this same field, and zero or negative values are
        /// accepted.
        /// </summary>
        int offSetWidthLogo = 10;

        #region Paneles

        #region BackColor principal
        /// <summary>
        /// First background color, a light gray with each channel at 203, held as a
        /// SerializableColor, the type that SerializeColorEditor on the property works with.
        /// </summary>
        SerializableColor backColor1 = new SerializableColor(Color.FromArgb(203, 203, 203));
        [DescriptionAttribute("Color de fondo 1")]
        [CategoryAttribute("Personalización"),
        BindableAttribute(true),
        BrowsableAttribute(true),
        EditorAttribute(typeof(fenvavik.utils.SerializeColorEditor), typeof(UITypeEditor))]
        public SerializableColor AppBackColor1
        {
            get { return backColor1; }
            set { backColor1 = value; }
        }
        #endregion

        #region BackColor toolbar
        /// <summary>
        /// Second background color, darker than the first at 154 per channel; otherwise it is set
        /// up exactly like AppBackColor1.
        /// </summary>
        SerializableColor backColor2 = new SerializableColor(Color.FromArgb(154, 154, 154));
        [DescriptionAttribute("Color de fondo 2")]
        [CategoryAttribute("Personalización"),
        BindableAttribute(true),
        BrowsableAttribute(true),
        EditorAttribute(typeof(fenvavik.utils.SerializeColorEditor), typeof(UITypeEditor))]
        public SerializableColor AppBackColor2
        {
            get { return backColor2; }
            set { backColor2 = value; }
        }
        #endregion

        #region Strings Color
        /// <summary>
        /// Text color defaults to Color.Gray, the same default as the shadow color, but the two are
        /// separate fields, so changing one leaves the other as it was.
        /// </summary>
        SerializableColor stringsTextColor = new SerializableColor(Color.Gray);
        [DescriptionAttribute("Color de texto")]
        [CategoryAttribute("Personalización"),
        BindableAttribute(true),
        BrowsableAttribute(true),
        EditorAttribute(typeof(fenvavik.utils.SerializeColorEditor), typeof(UITypeEditor))]
        public SerializableColor AppStringsTextColor
        {
            get { return stringsTextColor; }
            set { stringsTextColor = value; }
        }
        #endregion

        #region Strings Font
        /// <summary>
        /// Default font is 10-point bold Arial, built once when the appearance object is created;
        /// assigning the property replaces the whole wrapper.
        /// </summary>
        SerializableFont stringsTextFont = new SerializableFont(new Font("Arial", 10, FontStyle.Bold));
        [DescriptionAttribute("Fuente del texto")]
        [CategoryAttribute("Personalización"),
        BindableAttribute(true),
        BrowsableAttribute(true),
        EditorAttribute(typeof(fenvavik.utils.SerializeFontEditor), typeof(UITypeEditor))]
        public SerializableFont AppStringsTextFont
        {
            get { return stringsTextFont; }
            set { stringsTextFont = value; }
        }
        #endregion

        #region LineColor
        SerializableColor lineColor = new SerializableColor(Color.DarkGray);
        [DescriptionAttribute("Color de la linea")]
        [CategoryAttribute("Personalización"),
        BindableAttribute(true),
        BrowsableAttribute(true),
        EditorAttribute(typeof(fenvavik.utils.SerializeColorEditor), typeof(UITypeEditor))]
        public SerializableColor AppLineColor
        {
            get { return lineColor; }
            set { lineColor = value; }
        }
        #endregion

        #region Barra inferior
        /// <summary>
        /// The image names from here through the Clock logo have no initializer and start as null,
        /// unlike the Barra fields below, which start as an empty string.
        /// </summary>
        string barraInferior;
        [DescriptionAttribute("Imagen Patron de la barra inferior")]
        [CategoryAttribute("Personalización"),
        BindableAttribute(true),
        BrowsableAttribute(true),
        EditorAttribute(typeof(fenvavik.utils.RelativeFileNameEditor), typeof(UITypeEditor))]
        public string AppBarraInferior
        {
            get { return barraInferior; }
            set { barraInferior = value; }
        }
        #endregion

        #region Logo right top
        /// <summary>
        /// Only the file name is kept, not a loaded image; the RelativeFileNameEditor on the
        /// property is what lets the designer pick it as a relative path.
        /// </summary>
        string logoRightTop;
        [DescriptionAttribute("Imagen superior derecha")]
        [CategoryAttribute("Personalización"),
        BindableAttribute(true),
        BrowsableAttribute(true),
        EditorAttribute(typeof(fenvavik.utils.RelativeFileNameEditor), typeof(UITypeEditor))]
        public string AppLogoRightTop
        {
            get { return logoRightTop; }
            set { logoRightTop = value; }
        }
        #endregion

        #region Logo OK
        /// <summary>
        /// The Ok, Bad, Warning and Clock icon names follow one pattern: a null-defaulting string
        /// field behind a pass-through property with the file name editor.
        /// </summary>
        string logoOk;
        [DescriptionAttribute("Imagen icono Ok")]
        [CategoryAttribute("Personalización"),
        BindableAttribute(true),
        BrowsableAttribute(true),
        EditorAttribute(typeof(fenvavik.utils.RelativeFileNameEditor), typeof(UITypeEditor))]
        public string AppLogoOk
        {
            get { return logoOk; }
            set { logoOk = value; }
        }
        #endregion

        #region Logo Bad
        string logoBad;
        [DescriptionAttribute("Imagen icono Bad")]
        [CategoryAttribute("Personalización"),
        BindableAttribute(true),
        BrowsableAttribute(true),
        EditorAttribute(typeof(fenvavik.utils.RelativeFileNameEditor), typeof(UITypeEditor))]
        public string AppLogoBad
        {
            get { return logoBad; }
            set { logoBad = value; }
        }
        #endregion

        #region Logo Warning
        string logoWarning;
        [DescriptionAttribute("Imagen icono Warning")]
        [CategoryAttribute("Personalización"),
        BindableAttribute(true),
        BrowsableAttribute(true),
        EditorAttribute(typeof(fenvavik.utils.RelativeFileNameEditor), typeof(UITypeEditor))]
        public string AppLogoWarning
        {
            get { return logoWarning; }
            set { logoWarning = value; }
        }
        #endregion

        #region Logo Clock
        string logoClock;
        [DescriptionAttribute("Imagen icono Clock")]
        [CategoryAttribute("Personalización"),
        BindableAttribute(true),
        BrowsableAttribute(true),
        EditorAttribute(typeof(fenvavik.utils.RelativeFileNameEditor), typeof(UITypeEditor))]
        public string AppLogoClock
        {
            get { return logoClock; }
            set { logoClock = value; }
        }
        #endregion

        #region OffSetWidthLogo
        /// <summary>
        /// Carries no Editor attribute, unlike the color, font and image settings, so a property
        /// grid edits it as a plain integer.
        /// </summary>
        [DescriptionAttribute("Separacion de la imagen icono")]
        [CategoryAttribute("Personalización"),
        BindableAttribute(true),
        BrowsableAttribute(true)]
        public int AppOffSetWidthLogo
        {
            get { return offSetWidthLogo; }
            set { offSetWidthLogo = value; }
        }
        #endregion

        #region Barra Ok
        /// <summary>
        /// Bar images for Ok, Bad and Warning default to string.Empty, so an unset value reads as
        /// an empty name rather than null.
        /// </summary>
        private string barraLogoOk = string.Empty;
        [DescriptionAttribute("Barra Ok")]
        [CategoryAttribute("Personalización"),
        BindableAttribute(true),
        BrowsableAttribute(true),
        EditorAttribute(typeof(fenvavik.utils.RelativeFileNameEditor), typeof(UITypeEditor))]
        public string AppBarraLogoOk
        {
            get { return barraLogoOk; }
            set { barraLogoOk = value; }
        }
        #endregion

        #region Barra Bad
        private string barraLogoBad = string.Empty;
        [DescriptionAttribute("Imagen icono Bad")]
        [CategoryAttribute("Personalización"),
        BindableAttribute(true),
        BrowsableAttribute(true),
        EditorAttribute(typeof(fenvavik.utils.RelativeFileNameEditor), typeof(UITypeEditor))]
        public string AppBarraLogoBad
        {
            get { return barraLogoBad; }
            set { barraLogoBad = value; }
        }
        #endregion

        #region Barra Warning
        private string barraLogoWarning = string.Empty;
        [DescriptionAttribute("Imagen icono Warning")]
        [CategoryAttribute("Personalización"),
        BindableAttribute(true),
        BrowsableAttribute(true),
        EditorAttribute(typeof(fenvavik.utils.RelativeFileNameEditor), typeof(UITypeEditor))]
        public string AppBarraLogoWarning
        {
            get { return barraLogoWarning; }
            set { barraLogoWarning = value; }
        }
        #endregion
        #endregion  // paneles

        #region Shadow
        #region Shadow Color
        /// <summary>
        /// Shadow color defaults to gray, independent of the text color field with the same
        /// default.
        /// </summary>
        SerializableColor shadowColor = new SerializableColor(Color.Gray);
        [DescriptionAttribute("Color de sombra")]
        [CategoryAttribute("Personalización"),
        BindableAttribute(true),
        BrowsableAttribute(true),
        EditorAttribute(typeof(fenvavik.utils.SerializeColorEditor), typeof(UITypeEditor))]
        public SerializableColor AppShadowColor
        {
            get { return shadowColor; }
            set { shadowColor = value; }
        }
        #endregion

        #region Shadow offset
        /// <summary>
        /// Shadow offset defaults to 7; like the icon spacing it is a plain int with no editor, and
        /// any value, negative included, is stored as given.
        /// </summary>
        int shadowOffset = 7;
        [DescriptionAttribute("Offset de la sombra")]
        [CategoryAttribute("Personalización"),
        BindableAttribute(true),
        BrowsableAttribute(true)]
        public int AppShadowOffset
        {
            get { return shadowOffset; }
            set { shadowOffset = value; }
        }
        #endregion

        #endregion
    }
}
