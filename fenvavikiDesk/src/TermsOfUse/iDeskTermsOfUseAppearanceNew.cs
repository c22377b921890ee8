/*
 * Holds the look-and-feel settings of the terms-of-use screen as a flat set of properties on top
 * of those inherited from iDeskCommonAppearance, each a public get/set pair over a private field
 * that starts with a default. The attributes on every property list it in a PropertyGrid under a
 * named category with a description, and fonts, colors and image paths get their own UITypeEditor.
 * No property checks its value or reacts to a change. iDeskTermsOfUseControllerNew reads these
 * values when its Appearance property is assigned and copies each one into the view once, so a
 * later edit here shows only after the object is assigned again.
 */
using fenvavik.ViewInterfaces;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using fenvavik.utils;
using fenvavik.CommonControls;

namespace fenvavik.iDesk{

    /// <summary>
    /// Clase para personalizar la apariencia de iDeskTermsOfUse, para poder
    /// ser utilizada con el PropertyGridApperance.
    /// </summary>
    public class iDeskTermsOfUseAppearanceNew : iDeskCommonAppearance
    {
        /// <summary>
        /// Does nothing in its body. Every default comes from the field initializers below, which
        /// C# runs before any constructor body.
        /// </summary>
        public iDeskTermsOfUseAppearanceNew()
        {
        }

        /// <summary>
        /// Browsable(true) lists the property in the grid, Category groups it, Description supplies
        /// the help text, and the Editor pair picks the dialog used to edit a font. The same
        /// attribute pattern repeats on every property below, with SerializeColorEditor for colors,
        /// RelativeFileNameEditor for image paths and no editor for plain numbers and enums.
        /// </summary>
        [BrowsableAttribute(true), BindableAttribute(true), CategoryAttribute("Barra Botones"),
            DescriptionAttribute("Fuente del boton Right1"), EditorAttribute(typeof(SerializeFontEditor), typeof(UITypeEditor))]
        public SerializableFont AppButtonRight1Font {
            set {appButtonRight1Font = value;}
            get {return appButtonRight1Font;}
        }
        /// <summary>
        /// Defaults to Arial at 8 points. The initializer runs for each instance, so every
        /// appearance object builds its own Font rather than sharing one.
        /// </summary>
        private SerializableFont appButtonRight1Font = new SerializableFont(new Font("Arial", 8));

        [BrowsableAttribute(true), BindableAttribute(true), CategoryAttribute("Barra Botones"),
            DescriptionAttribute("Color del texto del boton Right1"), EditorAttribute(typeof(SerializeColorEditor), typeof(UITypeEditor))]        
        public SerializableColor AppButtonRight1TextColor {
            set {appButtonRight1TextColor = value;}
            get {return appButtonRight1TextColor;}
        }
        /// <summary>
        /// Black by default, as is the text color of the second button below.
        /// </summary>
        private SerializableColor appButtonRight1TextColor = new SerializableColor(Color.Black);

        [BrowsableAttribute(true), BindableAttribute(true), CategoryAttribute("Barra Botones"),
            DescriptionAttribute("Fuente del boton Right2"), EditorAttribute(typeof(SerializeFontEditor), typeof(UITypeEditor))]
        public SerializableFont AppButtonRight2Font {
            set {appButtonRight2Font = value;}
            get {return appButtonRight2Font;}
        }
        private SerializableFont appButtonRight2Font = new SerializableFont(new Font("Arial", 8));

        [BrowsableAttribute(true), BindableAttribute(true), CategoryAttribute("Barra Botones"),
            DescriptionAttribute("Color del texto del boton Right2"), EditorAttribute(typeof(SerializeColorEditor), typeof(UITypeEditor))]        
        public SerializableColor AppButtonRight2TextColor {
            set {appButtonRight2TextColor = value;}
            get {return appButtonRight2TextColor;}
        }
        private SerializableColor appButtonRight2TextColor = new SerializableColor(Color.Black);

        [BrowsableAttribute(true), BindableAttribute(true), CategoryAttribute("Otros"),
            DescriptionAttribute("Textura de fondo del panel principal"), EditorAttribute(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]        
        public string AppBackMainPanelTexture {
            set {appBackMainPanelTexture = value;}
            get {return appBackMainPanelTexture;}
        }
        /// <summary>
        /// Starts empty, like the other three image paths in this block. The setter stores any
        /// string, null included, without checking that the file exists.
        /// </summary>
        private string appBackMainPanelTexture = string.Empty;

        [BrowsableAttribute(true), BindableAttribute(true), CategoryAttribute("Barra Botones"),
            DescriptionAttribute("Textura de fondo de la barra de botones"), EditorAttribute(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]        
        public string AppButtonPanelTexture {
            set {appButtonPanelTexture = value;}
            get {return appButtonPanelTexture;}
        }
        private string appButtonPanelTexture = string.Empty;

        /// <summary>
        /// Of the four image paths in this block, this is the one that iDeskTermsOfUseControllerNew
        /// passes to AppearanceManager.LoadResourceBitmap when its Appearance is set.
        /// </summary>
        [BrowsableAttribute(true), BindableAttribute(true), CategoryAttribute("Panel Superior"),
            DescriptionAttribute("Imagen derecha del panel superior"), EditorAttribute(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]        
        public string AppTopPanelRightImage {
            set {appTopPanelRightImage = value;}
            get {return appTopPanelRightImage;}
        }
        private string appTopPanelRightImage = string.Empty;

        [BrowsableAttribute(true), BindableAttribute(true), CategoryAttribute("Barra Inferior"),
            DescriptionAttribute("Logo de la Barra Inferior"), EditorAttribute(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]        
        public string AppBottomPanelLogo {
            set {appBottomPanelLogo = value;}
            get {return appBottomPanelLogo;}
        }
        private string appBottomPanelLogo = string.Empty;


        #region Panel centrar

        /// <summary>
        /// Title color of the terms panel, orange unless changed. The property name differs from
        /// its backing field appPanelTermsTitleColor, as it does for the content, background and
        /// line colors below.
        /// </summary>
        [BrowsableAttribute(true), BindableAttribute(true), CategoryAttribute("Panel Termes d'us"),
        DescriptionAttribute("Color del texto del título"), EditorAttribute(typeof(SerializeColorEditor), typeof(UITypeEditor))]
        public SerializableColor AppPanelTermsTitleSerializableColor
        {
            set { appPanelTermsTitleColor = value; }
            get { return appPanelTermsTitleColor; }
        }
        private SerializableColor appPanelTermsTitleColor = new SerializableColor(Color.Orange);

        [BrowsableAttribute(true), BindableAttribute(true), CategoryAttribute("Panel Termes d'us"),
        DescriptionAttribute("Fuente del texto del título"), EditorAttribute(typeof(SerializeFontEditor), typeof(UITypeEditor))]
        public SerializableFont AppPanelTermsTitleSerializableFont
        {
            set { appPanelTermsTitleSerializableFont = value; }
            get { return appPanelTermsTitleSerializableFont; }
        }
        private SerializableFont appPanelTermsTitleSerializableFont = new SerializableFont(new Font("Arial", 8));

        [BrowsableAttribute(true), BindableAttribute(true), CategoryAttribute("Panel Termes d'us"),
        DescriptionAttribute("Color del texto del contenido"), EditorAttribute(typeof(SerializeColorEditor), typeof(UITypeEditor))]
        public SerializableColor AppPanelTermsContentSerializableColor
        {
            set { appPanelTermsContentColor = value; }
            get { return appPanelTermsContentColor; }
        }
        /// <summary>
        /// Content text defaults to gray, set apart from the orange title.
        /// </summary>
        private SerializableColor appPanelTermsContentColor = new SerializableColor(Color.Gray);

        [BrowsableAttribute(true), BindableAttribute(true), CategoryAttribute("Panel Termes d'us"),
        DescriptionAttribute("Fuente del texto del contenido"), EditorAttribute(typeof(SerializeFontEditor), typeof(UITypeEditor))]
        public SerializableFont AppPanelTermsContentSerializableFont
        {
            set { appPanelTermsContentSerializableFont = value; }
            get { return appPanelTermsContentSerializableFont; }
        }
        private SerializableFont appPanelTermsContentSerializableFont = new SerializableFont(new Font("Arial", 8));

        /// <summary>
        /// Going by their descriptions, the four offsets below give the spacing of the panel text
        /// from each side. The defaults are left 50, right 20, top 15 and bottom 5, so the text
        /// starts furthest from the left edge. The controller copies all four into view properties
        /// of the same names, and the setters accept any int, negatives included.
        /// </summary>
        [BrowsableAttribute(true), BindableAttribute(true), CategoryAttribute("Panel Termes d'us"),
        DescriptionAttribute("Separacion izquierda del texto del Panel de Información")]
        public int AppPanelTermsStringsRectOffsetLeft
        {
            set { appPanelTermsStringsRectOffsetLeft = value; }
            get { return appPanelTermsStringsRectOffsetLeft; }
        }
        private int appPanelTermsStringsRectOffsetLeft = 50;

        [BrowsableAttribute(true), BindableAttribute(true), CategoryAttribute("Panel Termes d'us"),
        DescriptionAttribute("Separacion derecha del texto del Panel de Información")]
        public int AppPanelTermsStringsRectOffsetRight
        {
            set { appPanelTermsStringsRectOffsetRight = value; }
            get { return appPanelTermsStringsRectOffsetRight; }
        }
        private int appPanelTermsStringsRectOffsetRight = 20;

        [BrowsableAttribute(true), BindableAttribute(true), CategoryAttribute("Panel Termes d'us"),
        DescriptionAttribute("Separacion superior del texto del Panel de Información")]
        public int AppPanelTermsStringsRectOffsetTop
        {
            set { appPanelTermsStringsRectOffsetTop = value; }
            get { return appPanelTermsStringsRectOffsetTop; }
        }
        private int appPanelTermsStringsRectOffsetTop = 15;

        [BrowsableAttribute(true), BindableAttribute(true), CategoryAttribute("Panel Termes d'us"),
        DescriptionAttribute("Separacion inferior del texto del Panel de Información")]
        public int AppPanelTermsStringsRectOffsetBottom
        {
            set { appPanelTermsStringsRectOffsetBottom = value; }
            get { return appPanelTermsStringsRectOffsetBottom; }
        }
        private int appPanelTermsStringsRectOffsetBottom = 5;

        /// <summary>
        /// StringAlignment.Near aligns to the start of the layout area. That is the left for
        /// left-to-right text horizontally and the top vertically, and both alignments default to
        /// it.
        /// </summary>
        [BrowsableAttribute(true), BindableAttribute(true), CategoryAttribute("Panel Termes d'us"),
        DescriptionAttribute("Alineación horizontal del texto.")]
        public StringAlignment AppPanelTermsHorizontalTextAlign
        {
            set { appPanelTermsHorizontalTextAlign = value; }
            get { return appPanelTermsHorizontalTextAlign; }
        }
        private StringAlignment appPanelTermsHorizontalTextAlign = StringAlignment.Near;

        [BrowsableAttribute(true), BindableAttribute(true), CategoryAttribute("Panel Termes d'us"),
        DescriptionAttribute("Alineación vertical del texto.")]
        public StringAlignment AppPanelTermsVerticalTextAlign
        {
            set { appPanelTermsVerticalTextAlign = value; }
            get { return appPanelTermsVerticalTextAlign; }
        }
        private StringAlignment appPanelTermsVerticalTextAlign = StringAlignment.Near;

        [BrowsableAttribute(true), BindableAttribute(true), CategoryAttribute("Panel Termes d'us"),
        DescriptionAttribute("Logo del Panel de Información."), EditorAttribute(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
        public string AppPanelTermsLogo
        {
            set { appPanelTermsLogo = value; }
            get { return appPanelTermsLogo; }
        }
        /// <summary>
        /// Logo image path for the panel, empty by default. Going by their descriptions, the X and
        /// Y offsets below set its distance from the panel border, 10 and 10 by default, and the
        /// controller copies both offsets into the view.
        /// </summary>
        private string appPanelTermsLogo = string.Empty;

        [BrowsableAttribute(true), BindableAttribute(true), CategoryAttribute("Panel Termes d'us"),
        DescriptionAttribute("Separación en X del Logo del borde del Panel de Información.")]
        public int AppPanelTermsLogoOffsetX
        {
            set { appPanelTermsLogoOffsetX = value; }
            get { return appPanelTermsLogoOffsetX; }
        }
        private int appPanelTermsLogoOffsetX = 10;

        [BrowsableAttribute(true), BindableAttribute(true), CategoryAttribute("Panel Termes d'us"),
        DescriptionAttribute("Separación en Y del Logo del borde del Panel de Información.")]
        public int AppPanelTermsLogoOffsetY
        {
            set { appPanelTermsLogoOffsetY = value; }
            get { return appPanelTermsLogoOffsetY; }
        }
        private int appPanelTermsLogoOffsetY = 10;

        [BrowsableAttribute(true), BindableAttribute(true), CategoryAttribute("Panel Termes d'us"),
        DescriptionAttribute("Color de fondo del Panel de Información."), EditorAttribute(typeof(SerializeColorEditor), typeof(UITypeEditor))]
        public SerializableColor AppPanelTermsBackSerializableColor
        {
            set { appPanelTermsBackColor = value; }
            get { return appPanelTermsBackColor; }
        }
        /// <summary>
        /// White by default, like the line color below.
        /// </summary>
        private SerializableColor appPanelTermsBackColor = new SerializableColor(Color.White);

        [BrowsableAttribute(true), BindableAttribute(true), CategoryAttribute("Panel Termes d'us"),
        DescriptionAttribute("Color de linea del Panel de Información."), EditorAttribute(typeof(SerializeColorEditor), typeof(UITypeEditor))]
        public SerializableColor AppPanelTermsLineSerializableColor
        {
            set { appPanelTermsLineColor = value; }
            get { return appPanelTermsLineColor; }
        }
        private SerializableColor appPanelTermsLineColor = new SerializableColor(Color.White);

        [BrowsableAttribute(true), BindableAttribute(true), CategoryAttribute("Panel Termes d'us"),
        DescriptionAttribute("Grosor de linea del Panel de Información.")]
        public float AppPanelTermsLineWidth
        {
            set { appPanelTermsLineWidth = value; }
            get { return appPanelTermsLineWidth; }
        }
        /// <summary>
        /// Line thickness as a float, 1.0 by default. The type allows fractional widths.
        /// </summary>
        private float appPanelTermsLineWidth = 1.0f;

        /// <summary>
        /// When the appearance is assigned, the controller calls getColor() on this value and
        /// getFont() on AppTextFont below. A null in either one makes that assignment throw a
        /// NullReferenceException. White by default.
        /// </summary>
        [BrowsableAttribute(true), BindableAttribute(true), CategoryAttribute("Panel Termes d'us"),
        DescriptionAttribute("Color del texto del título"), EditorAttribute(typeof(SerializeColorEditor), typeof(UITypeEditor))]
        public SerializableColor AppTextColor
        {
            set { apptextColor = value; }
            get { return apptextColor; }
        }
        private SerializableColor apptextColor = new SerializableColor(Color.White);

        [BrowsableAttribute(true), BindableAttribute(true), CategoryAttribute("Panel Termes d'us"),
        DescriptionAttribute("Fuente del texto del contenido"), EditorAttribute(typeof(SerializeFontEditor), typeof(UITypeEditor))]
        public SerializableFont AppTextFont
        {
            set { apptextFont = value; }
            get { return apptextFont; }
        }
        /// <summary>
        /// Arial 8, like every font default in this class.
        /// </summary>
        private SerializableFont apptextFont = new SerializableFont(new Font("Arial", 8));
        #endregion
    }
}
