/*
 * Holds a set of appearance settings for a cart screen: image and icon file paths, colours, fonts,
 * text margins, text alignment, logo offsets, border line widths and left panel borders. Every
 * value is a private field with an initializer, exposed through a public property whose getter
 * returns the field and whose setter stores the incoming value unchanged. The properties carry
 * design-time attributes, so a PropertyGrid groups them by category, shows their descriptions and
 * opens a named UITypeEditor for paths, colours and fonts. No property reads or changes another,
 * so any of them can be set in any order. The field-and-property block is repeated for info panels
 * 1, 2 and 3 and for a data panel, with the same defaults in each.
 */
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;
using System.Windows.Forms;
using fenvavik.CommonControls;
using fenvavik.utils;


namespace fenvavik.iDesk
{
    /// <summary>
    /// Extends iDeskCommonAppearance with cart-specific settings and adds no methods or
    /// constructors of its own. Its only behaviour is storing and returning values, so any logic
    /// that turns these settings into drawing happens in the code that reads them.
    /// </summary>
    public class iDeskCartAppearanceNew : iDeskCommonAppearance
    {
        /// <summary>
        /// Starts as string.Empty rather than null. Code that reads the property gets an empty
        /// string, not a null reference, until something sets a path.
        /// </summary>
        private string appPromoImage = string.Empty;
        /// <summary>
        /// Also starts as string.Empty. The five tab icon fields declared just below have no
        /// initializer, so those start as null instead.
        /// </summary>
        private string appBackMainPanelTexture = string.Empty;
        //Icono pestaña Promociones
        private string appPestañaPromoLogo;
        //Icono pestaña Clientes
        private string appPestañaClientesLogo;
        //Icono Pestaña Facturacion
        private string appPestañaFacturacionLogo;
        //Icono pestaña Entrega
        private string appPestañaEntregaLogo;
        //Icono pestaña Pago
        private string appPestañaPagoLogo;
       
        #region Public Properties

        /// <summary>
        /// Category names the group heading in a categorized PropertyGrid and Description fills its
        /// help pane. Editor tells the grid to open the given UITypeEditor, here
        /// RelativeFileNameEditor, for this string. Browsable(true) keeps the property visible
        /// there, and Bindable(true) marks it as suitable for data binding.
        /// </summary>
        [Category("Otros")]
        [Description("Textura de fondo del panel principal")]
        [Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
        [Bindable(true)]
        [Browsable(true)]
        public string AppPromoImage 
        {
            // Returns the stored path as it is. The class does not check that the file exists or
            // is readable, so that check is left to whoever opens it.
            get 
            {
                return appPromoImage;
            }
            // Stores whatever string arrives, including null or an empty string. The setter raises
            // no change notification, so nothing is told about the new value from here.
            set 
            {
                appPromoImage = value;
            }
        }

        /// <summary>
        /// The backing field has no initializer, so this getter returns null until a value is
        /// assigned. Code that reads it needs a null check that string.Empty-based properties such
        /// as AppPromoImage do not need.
        /// </summary>
        [Category("Iconos Pestaña")]
        [Description("Icono de la pestaña de Clientes")]
        [Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
        [Bindable(true)]
        [Browsable(true)]
        public string AppPestañaPromoLogo
        {
            get
            {
                return appPestañaPromoLogo;
            }
            set
            {
                appPestañaPromoLogo = value;
            }
        }
        /// <summary>
        /// Same pattern as the other tab icons: a path edited through RelativeFileNameEditor, with
        /// a backing field that starts as null.
        /// </summary>
        [Category("Iconos Pestaña")]
        [Description("Icono de la pestaña de Clientes")]
        [Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
        [Bindable(true)]
        [Browsable(true)]
        public string AppPestañaClientesLogo
        {
            get
            {
                return appPestañaClientesLogo;
            }
            set
            {
                appPestañaClientesLogo = value;
            }
        }
        /// <summary>
        /// Like the other tab icon properties, it starts as null and accepts any string through its
        /// setter.
        /// </summary>
        [Category("Iconos Pestaña")]
        [Description("Icono de la pestaña de Clientes")]
        [Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
        [Bindable(true)]
        [Browsable(true)]
        public string AppPestañaFacturacionLogo
        {
            get
            {
                return appPestañaFacturacionLogo;
            }
            set
            {
                appPestañaFacturacionLogo = value;
            }
        }
        /// <summary>
        /// Another tab icon path with a null starting value. It shares the "Iconos Pestaña"
        /// category with the four other tab icons, so they sit together in a categorized grid.
        /// </summary>
        [Category("Iconos Pestaña")]
        [Description("Icono de la pestaña de Clientes")]
        [Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
        [Bindable(true)]
        [Browsable(true)]
        public string AppPestañaEntregaLogo
        {
            get
            {
                return appPestañaEntregaLogo;
            }
            set
            {
                appPestañaEntregaLogo = value;
            }
        }
        /// <summary>
        /// Last of the five tab icon paths in the "Iconos Pestaña" group. Its backing field also
        /// starts as null.
        /// </summary>
        [Category("Iconos Pestaña")]
        [Description("Icono de la pestaña de Clientes")]
        [Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
        [Bindable(true)]
        [Browsable(true)]
        public string AppPestañaPagoLogo
        {
            get
            {
                return appPestañaPagoLogo;
            }
            set
            {
                appPestañaPagoLogo = value;
            }
        }
      
        /// <summary>
        /// Sits in the "Otros" category beside AppPromoImage. The two have separate fields, so
        /// setting one leaves the other unchanged.
        /// </summary>
        [Category("Otros")]
        [Description("Textura de fondo del panel principal")]
        [Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
        [Bindable(true)]
        [Browsable(true)]
        public string AppBackMainPanelTexture
        {
            get
            {
                return appBackMainPanelTexture;
            }
            set
            {
                appBackMainPanelTexture = value;
            }
        }

        /// <summary>
        ///Propiedades Panel de Info 1
        /// </summary>
        SerializableColor appInfoPanel1TitleColor = new SerializableColor(Color.FromArgb(255, 128, 32));
        
        /// <summary>
        /// Font(string, float) takes its size in points, so this is 8-point Arial. Each font field
        /// in the class builds its own Font, so no two properties share a font instance.
        /// </summary>
        SerializableFont appInfoPanel1TitleSerializableFont = new SerializableFont(new Font("Arial", 8));
       
        /// <summary>
        /// Color.FromArgb with three arguments takes red, green and blue and sets alpha to 255,
        /// giving an opaque colour with all three channels at 113. The line colour below uses the
        /// same three values.
        /// </summary>
        SerializableColor appInfoPanel1ContentColor = new SerializableColor(Color.FromArgb(113, 113, 113));
        
        SerializableFont appInfoPanel1ContentSerializableFont = new SerializableFont(new Font("Arial", 8));
        
        /// <summary>
        /// The four text margins default to left 50, right 20, top 15 and bottom 5. The class
        /// stores them as plain ints with no limits, so zero, negative values or values larger than
        /// the panel are all kept as given.
        /// </summary>
        int appInfoPanel1StringsRectOffsetLeft = 50;
        
        int appInfoPanel1StringsRectOffsetRight = 20;
        
        int appInfoPanel1StringsRectOffsetTop = 15;

        
        int appInfoPanel1StringsRectOffsetBottom = 5;
       
        /// <summary>
        /// StringAlignment.Near is the start edge: the left side for left-to-right horizontal text
        /// and the top for vertical placement. Both alignments of this panel start at Near.
        /// </summary>
        StringAlignment appInfoPanel1HorizontalTextAlign = StringAlignment.Near;
       
        StringAlignment appInfoPanel1VerticalTextAlign = StringAlignment.Near;
        
        /// <summary>
        /// Starts as string.Empty, unlike the tab icon fields, so the logo property never returns
        /// null unless null is assigned to it.
        /// </summary>
        string appInfoPanel1Logo = string.Empty;
        
        /// <summary>
        /// Logo offsets default to 10 on both axes. They are independent of the four text margins
        /// above, so moving the logo does not change the text margins.
        /// </summary>
        int appInfoPanel1LogoOffsetX = 10;
        
        int appInfoPanel1LogoOffsetY = 10;
       
        /// <summary>
        /// Color.White here, while the title and content colours use RGB values through FromArgb.
        /// Both forms produce an opaque colour.
        /// </summary>
        SerializableColor appInfoPanel1BackColor = new SerializableColor(Color.White);
        
        SerializableColor appInfoPanel1LineColor = new SerializableColor(Color.FromArgb(113, 113, 113));
        
        /// <summary>
        /// A float, unlike the int margins and offsets, so fractional widths such as 0.5 or 1.5 can
        /// be stored. The default is 1.
        /// </summary>
        float appInfoPanel1LineWidth = 1f;

        /// <summary>
        /// SerializeColorEditor is the UITypeEditor the grid opens for this value. The getter and
        /// setter work on appInfoPanel1TitleColor, which is not the same name as the property.
        /// </summary>
        [Category("Panel Info1")]
        [Description("Color del texto del título")]
        [Bindable(true)]
        [Browsable(true)]
        [Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
        public SerializableColor AppInfoPanel1TitleSerializableColor
        {
            get
            {
                return appInfoPanel1TitleColor;
            }
            set
            {
                appInfoPanel1TitleColor = value;
            }
        }

        /// <summary>
        /// Edited through SerializeFontEditor. A new font assigned here replaces only this panel's
        /// title font. Info panels 2 and 3 keep their own font objects.
        /// </summary>
        [Category("Panel Info1")]
        [Description("Fuente del texto del título")]
        [Bindable(true)]
        [Browsable(true)]
        [Editor(typeof(SerializeFontEditor), typeof(UITypeEditor))]
        public SerializableFont AppInfoPanel1TitleSerializableFont
        {
            get
            {
                return appInfoPanel1TitleSerializableFont;
            }
            set
            {
                appInfoPanel1TitleSerializableFont = value;
            }
        }

        /// <summary>
        /// Maps to appInfoPanel1ContentColor. The property adds "SerializableColor" to its name but
        /// the field does not, which matters when searching for uses.
        /// </summary>
        [Category("Panel Info1")]
        [Description("Color del texto del contenido")]
        [Bindable(true)]
        [Browsable(true)]
        [Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
        public SerializableColor AppInfoPanel1ContentSerializableColor
        {
            get
            {
                return appInfoPanel1ContentColor;
            }
            set
            {
                appInfoPanel1ContentColor = value;
            }
        }

        /// <summary>
        /// The content font is a separate field from the title font, though both start as 8-point
        /// Arial, so each can be changed on its own.
        /// </summary>
        [Category("Panel Info1")]
        [Description("Fuente del texto del contenido")]
        [Bindable(true)]
        [Browsable(true)]
        [Editor(typeof(SerializeFontEditor), typeof(UITypeEditor))]
        public SerializableFont AppInfoPanel1ContentSerializableFont
        {
            get
            {
                return appInfoPanel1ContentSerializableFont;
            }
            set
            {
                appInfoPanel1ContentSerializableFont = value;
            }
        }

        /// <summary>
        /// The int properties have no Editor attribute, so the grid uses its built-in editor for
        /// the type. The setter accepts any int, and no code here checks that left plus right fits
        /// inside a panel's width.
        /// </summary>
        [Category("Panel Info1")]
        [Description("Separacion izquierda del texto del Panel de Información")]
        [Bindable(true)]
        [Browsable(true)]

        public int AppInfoPanel1StringsRectOffsetLeft
        {
            get
            {
                return appInfoPanel1StringsRectOffsetLeft;
            }
            set
            {
                appInfoPanel1StringsRectOffsetLeft = value;
            }
        }

        /// <summary>
        /// Right margin, default 20. Like the left margin, it is stored without a range check.
        /// </summary>
        [Category("Panel Info1")]
        [Description("Separacion derecha del texto del Panel de Información")]
        [Bindable(true)]
        [Browsable(true)]
        public int AppInfoPanel1StringsRectOffsetRight
        {
            get
            {
                return appInfoPanel1StringsRectOffsetRight;
            }
            set
            {
                appInfoPanel1StringsRectOffsetRight = value;
            }
        }

        /// <summary>
        /// Top margin, default 15. The setter stores any int, negatives included.
        /// </summary>
        [Category("Panel Info1")]
        [Description("Separacion superior del texto del Panel de Información")]
        [Bindable(true)]
        [Browsable(true)]
        public int AppInfoPanel1StringsRectOffsetTop
        {
            get
            {
                return appInfoPanel1StringsRectOffsetTop;
            }
            set
            {
                appInfoPanel1StringsRectOffsetTop = value;
            }
        }

        /// <summary>
        /// Bottom margin, default 5, the smallest of the four defaults.
        /// </summary>
        [Category("Panel Info1")]
        [Description("Separacion inferior del texto del Panel de Información")]
        [Bindable(true)]
        [Browsable(true)]
        public int AppInfoPanel1StringsRectOffsetBottom
        {
            get
            {
                return appInfoPanel1StringsRectOffsetBottom;
            }
            set
            {
                appInfoPanel1StringsRectOffsetBottom = value;
            }
        }

        /// <summary>
        /// StringAlignment has three members, Near, Center and Far. The grid offers them from the
        /// enum, so only those named values can be chosen there, but code can still assign any cast
        /// integer.
        /// </summary>
        [Category("Panel Info1")]
        [Description("Alineación horizontal del texto.")]
        [Bindable(true)]
        [Browsable(true)]
        public StringAlignment AppInfoPanel1HorizontalTextAlign
        {
            get
            {
                return appInfoPanel1HorizontalTextAlign;
            }
            set
            {
                appInfoPanel1HorizontalTextAlign = value;
            }
        }

        /// <summary>
        /// Vertical alignment is stored apart from horizontal alignment, so a combination such as
        /// Center horizontally and Far vertically can be kept.
        /// </summary>
        [Category("Panel Info1")]
        [Description("Alineación vertical del texto.")]
        [Bindable(true)]
        [Browsable(true)]
        public StringAlignment AppInfoPanel1VerticalTextAlign
        {
            get
            {
                return appInfoPanel1VerticalTextAlign;
            }
            set
            {
                appInfoPanel1VerticalTextAlign = value;
            }
        }

        /// <summary>
        /// A path edited with RelativeFileNameEditor, like the tab icons. It starts empty rather
        /// than null.
        /// </summary>
        [Category("Panel Info1")]
        [Description("Logo del Panel de Información.")]
        [Bindable(true)]
        [Browsable(true)]
        [Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
        public string AppInfoPanel1Logo
        {
            get
            {
                return appInfoPanel1Logo;
            }
            set
            {
                appInfoPanel1Logo = value;
            }
        }

        /// <summary>
        /// X distance of the logo from the panel edge, default 10. It is kept apart from the Y
        /// offset, so the two can differ.
        /// </summary>
        [Category("Panel Info1")]
        [Description("Separación en X del Logo del borde del Panel de Información.")]
        [Bindable(true)]
        [Browsable(true)]

        public int AppInfoPanel1LogoOffsetX
        {
            get
            {
                return appInfoPanel1LogoOffsetX;
            }
            set
            {
                appInfoPanel1LogoOffsetX = value;
            }
        }

        /// <summary>
        /// Y distance of the logo from the panel edge, default 10, stored without limits.
        /// </summary>
        [Category("Panel Info1")]
        [Description("Separación en Y del Logo del borde del Panel de Información.")]
        [Bindable(true)]
        [Browsable(true)]
        public int AppInfoPanel1LogoOffsetY
        {
            get
            {
                return appInfoPanel1LogoOffsetY;
            }
            set
            {
                appInfoPanel1LogoOffsetY = value;
            }
        }
        /// <summary>
        /// Defaults to Color.White. It is a separate field from the line colour below, so
        /// background and border can be set on their own.
        /// </summary>
        [Category("Panel Info1")]
        [Description("Color de fondo del Panel de Información.")]
        [Bindable(true)]
        [Browsable(true)]
        [Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
        public SerializableColor AppInfoPanel1BackSerializableColor
        {
            get
            {
                return appInfoPanel1BackColor;
            }
            set
            {
                appInfoPanel1BackColor = value;
            }
        }

        /// <summary>
        /// Starts with the same 113,113,113 values as the content text colour, but in its own
        /// SerializableColor, so changing one property does not change the other.
        /// </summary>
        [Category("Panel Info1")]
        [Description("Color de linea del Panel de Información.")]
        [Bindable(true)]
        [Browsable(true)]
        [Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
        public SerializableColor AppInfoPanel1LineSerializableColor
        {
            get
            {
                return appInfoPanel1LineColor;
            }
            set
            {
                appInfoPanel1LineColor = value;
            }
        }

        /// <summary>
        /// The float allows widths below 1, and the setter also accepts zero or negative numbers,
        /// since there is no check.
        /// </summary>
        [Category("Panel Info1")]
        [Description("Grosor de linea del Panel de Información.")]
        [Bindable(true)]
        [Browsable(true)]
        public float AppInfoPanel1LineWidth
        {
            get
            {
                return appInfoPanel1LineWidth;
            }
            set
            {
                appInfoPanel1LineWidth = value;
            }
        }

        /// <summary>
        ///Propiedades Panel de Info 2
        /// </summary>
        /// 

        SerializableColor appInfoPanel2TitleColor = new SerializableColor(Color.FromArgb(255, 128, 32));
        
        /// <summary>
        /// Info panel 2 repeats panel 1's field set with identical defaults. Each initializer
        /// creates its own SerializableColor and Font, so panel 2's values start equal to panel 1's
        /// but are not shared with it.
        /// </summary>
        SerializableFont appInfoPanel2TitleSerializableFont = new SerializableFont(new Font("Arial", 8));
       
        /// <summary>
        /// Same 113,113,113 opaque colour as panel 1's content, created separately for panel 2.
        /// </summary>
        SerializableColor appInfoPanel2ContentColor = new SerializableColor(Color.FromArgb(113, 113, 113));
        
        SerializableFont appInfoPanel2ContentSerializableFont = new SerializableFont(new Font("Arial", 8));
        
        /// <summary>
        /// Panel 2's margins start at the same 50, 20, 15 and 5 as panel 1's, but live in their own
        /// fields.
        /// </summary>
        int appInfoPanel2StringsRectOffsetLeft = 50;
        
        int appInfoPanel2StringsRectOffsetRight = 20;
        
        int appInfoPanel2StringsRectOffsetTop = 15;
        
        int appInfoPanel2StringsRectOffsetBottom = 5;
        
        StringAlignment appInfoPanel2HorizontalTextAlign = StringAlignment.Near;
        
        StringAlignment appInfoPanel2VerticalTextAlign = StringAlignment.Near;
        
        /// <summary>
        /// Empty string default, matching panel 1's logo path.
        /// </summary>
        string appInfoPanel2Logo = string.Empty;
        
        int appInfoPanel2LogoOffsetX = 10;
        
        int appInfoPanel2LogoOffsetY = 10;
       
        /// <summary>
        /// White background, like panel 1, with its own SerializableColor instance.
        /// </summary>
        SerializableColor appInfoPanel2BackColor = new SerializableColor(Color.White);
       
        SerializableColor appInfoPanel2LineColor = new SerializableColor(Color.FromArgb(113, 113, 113));
        
        float appInfoPanel2LineWidth = 1f;

        /// <summary>
        /// Category "Panel Info2" puts panel 2's properties under their own heading, apart from
        /// panel 1's "Panel Info1" group, even though the property names differ only by the digit.
        /// </summary>
        [Category("Panel Info2")]
        [Description("Color del texto del título")]
        [Bindable(true)]
        [Browsable(true)]
        [Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
        public SerializableColor AppInfoPanel2TitleSerializableColor
        {
            get
            {
                return appInfoPanel2TitleColor;
            }
            set
            {
                appInfoPanel2TitleColor = value;
            }
        }

        /// <summary>
        /// Replaces only panel 2's title font. Panels 1 and 3 and the data panel keep theirs.
        /// </summary>
        [Category("Panel Info2")]
        [Description("Fuente del texto del título")]
        [Bindable(true)]
        [Browsable(true)]
        [Editor(typeof(SerializeFontEditor), typeof(UITypeEditor))]
        public SerializableFont AppInfoPanel2TitleSerializableFont
        {
            get
            {
                return appInfoPanel2TitleSerializableFont;
            }
            set
            {
                appInfoPanel2TitleSerializableFont = value;
            }
        }

        [Category("Panel Info2")]
        [Description("Color del texto del contenido")]
        [Bindable(true)]
        [Browsable(true)]
        [Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
        public SerializableColor AppInfoPanel2ContentSerializableColor
        {
            get
            {
                return appInfoPanel2ContentColor;
            }
            set
            {
                appInfoPanel2ContentColor = value;
            }
        }

        [Category("Panel Info2")]
        [Description("Fuente del texto del contenido")]
        [Bindable(true)]
        [Browsable(true)]
        [Editor(typeof(SerializeFontEditor), typeof(UITypeEditor))]
        public SerializableFont AppInfoPanel2ContentSerializableFont
        {
            get
            {
                return appInfoPanel2ContentSerializableFont;
            }
            set
            {
                appInfoPanel2ContentSerializableFont = value;
            }
        }

        /// <summary>
        /// Left margin for panel 2, stored as given. Changing it has no effect on the matching
        /// panel 1 or panel 3 values.
        /// </summary>
        [Category("Panel Info2")]
        [Description("Separacion izquierda del texto del Panel de Información")]
        [Bindable(true)]
        [Browsable(true)]

        public int AppInfoPanel2StringsRectOffsetLeft
        {
            get
            {
                return appInfoPanel2StringsRectOffsetLeft;
            }
            set
            {
                appInfoPanel2StringsRectOffsetLeft = value;
            }
        }

        [Category("Panel Info2")]
        [Description("Separacion derecha del texto del Panel de Información")]
        [Bindable(true)]
        [Browsable(true)]
        public int AppInfoPanel2StringsRectOffsetRight
        {
            get
            {
                return appInfoPanel2StringsRectOffsetRight;
            }
            set
            {
                appInfoPanel2StringsRectOffsetRight = value;
            }
        }

        [Category("Panel Info2")]
        [Description("Separacion superior del texto del Panel de Información")]
        [Bindable(true)]
        [Browsable(true)]
        public int AppInfoPanel2StringsRectOffsetTop
        {
            get
            {
                return appInfoPanel2StringsRectOffsetTop;
            }
            set
            {
                appInfoPanel2StringsRectOffsetTop = value;
            }
        }

        [Category("Panel Info2")]
        [Description("Separacion inferior del texto del Panel de Información")]
        [Bindable(true)]
        [Browsable(true)]
        public int AppInfoPanel2StringsRectOffsetBottom
        {
            get
            {
                return appInfoPanel2StringsRectOffsetBottom;
            }
            set
            {
                appInfoPanel2StringsRectOffsetBottom = value;
            }
        }

        /// <summary>
        /// The enum value is stored directly. Near, the default, is left for horizontal text in a
        /// left-to-right layout.
        /// </summary>
        [Category("Panel Info2")]
        [Description("Alineación horizontal del texto.")]
        [Bindable(true)]
        [Browsable(true)]
        public StringAlignment AppInfoPanel2HorizontalTextAlign
        {
            get
            {
                return appInfoPanel2HorizontalTextAlign;
            }
            set
            {
                appInfoPanel2HorizontalTextAlign = value;
            }
        }

        [Category("Panel Info2")]
        [Description("Alineación vertical del texto.")]
        [Bindable(true)]
        [Browsable(true)]
        public StringAlignment AppInfoPanel2VerticalTextAlign
        {
            get
            {
                return appInfoPanel2VerticalTextAlign;
            }
            set
            {
                appInfoPanel2VerticalTextAlign = value;
            }
        }

        /// <summary>
        /// Logo path for panel 2, edited with RelativeFileNameEditor and starting as string.Empty.
        /// </summary>
        [Category("Panel Info2")]
        [Description("Logo del Panel de Información.")]
        [Bindable(true)]
        [Browsable(true)]
        [Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
        public string AppInfoPanel2Logo
        {
            get
            {
                return appInfoPanel2Logo;
            }
            set
            {
                appInfoPanel2Logo = value;
            }
        }

        /// <summary>
        /// X offset for panel 2's logo, default 10, with no range check.
        /// </summary>
        [Category("Panel Info2")]
        [Description("Separación en X del Logo del borde del Panel de Información.")]
        [Bindable(true)]
        [Browsable(true)]

        public int AppInfoPanel2LogoOffsetX
        {
            get
            {
                return appInfoPanel2LogoOffsetX;
            }
            set
            {
                appInfoPanel2LogoOffsetX = value;
            }
        }

        [Category("Panel Info2")]
        [Description("Separación en Y del Logo del borde del Panel de Información.")]
        [Bindable(true)]
        [Browsable(true)]
        public int AppInfoPanel2LogoOffsetY
        {
            get
            {
                return appInfoPanel2LogoOffsetY;
            }
            set
            {
                appInfoPanel2LogoOffsetY = value;
            }
        }
        /// <summary>
        /// Background colour for panel 2, default white, edited with SerializeColorEditor.
        /// </summary>
        [Category("Panel Info2")]
        [Description("Color de fondo del Panel de Información.")]
        [Bindable(true)]
        [Browsable(true)]
        [Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
        public SerializableColor AppInfoPanel2BackSerializableColor
        {
            get
            {
                return appInfoPanel2BackColor;
            }
            set
            {
                appInfoPanel2BackColor = value;
            }
        }

        [Category("Panel Info2")]
        [Description("Color de linea del Panel de Información.")]
        [Bindable(true)]
        [Browsable(true)]
        [Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
        public SerializableColor AppInfoPanel2LineSerializableColor
        {
            get
            {
                return appInfoPanel2LineColor;
            }
            set
            {
                appInfoPanel2LineColor = value;
            }
        }

        /// <summary>
        /// Line width for panel 2, a float with default 1, stored without a range check.
        /// </summary>
        [Category("Panel Info2")]
        [Description("Grosor de linea del Panel de Información.")]
        [Bindable(true)]
        [Browsable(true)]
        public float AppInfoPanel2LineWidth
        {
            get
            {
                return appInfoPanel2LineWidth;
            }
            set
            {
                appInfoPanel2LineWidth = value;
            }
        }

        /// <summary>
        ///Propiedades Panel de Info 3
        /// </summary>
        /// 

        SerializableColor appInfoPanel3TitleColor = new SerializableColor(Color.FromArgb(255, 128, 32));
        
        /// <summary>
        /// Info panel 3 repeats the same fields and defaults a third time. Its separate Font and
        /// SerializableColor objects keep it apart from panels 1 and 2.
        /// </summary>
        SerializableFont appInfoPanel3TitleSerializableFont = new SerializableFont(new Font("Arial", 8));
        
        SerializableColor appInfoPanel3ContentColor = new SerializableColor(Color.FromArgb(113, 113, 113));
       
        SerializableFont appInfoPanel3ContentSerializableFont = new SerializableFont(new Font("Arial", 8));
       
        /// <summary>
        /// Panel 3 margins start at 50, 20, 15 and 5, matching the other info panels.
        /// </summary>
        int appInfoPanel3StringsRectOffsetLeft = 50;
        
        int appInfoPanel3StringsRectOffsetRight = 20;
        
        int appInfoPanel3StringsRectOffsetTop = 15;
        
        int appInfoPanel3StringsRectOffsetBottom = 5;

        
        StringAlignment appInfoPanel3HorizontalTextAlign = StringAlignment.Near;
        
        StringAlignment appInfoPanel3VerticalTextAlign = StringAlignment.Near;
        
        string appInfoPanel3Logo = string.Empty;
        
        int appInfoPanel3LogoOffsetX = 10;
        
        int appInfoPanel3LogoOffsetY = 10;
        
        SerializableColor appInfoPanel3BackColor = new SerializableColor(Color.White);
        
        SerializableColor appInfoPanel3LineColor = new SerializableColor(Color.FromArgb(113, 113, 113));
        
        float appInfoPanel3LineWidth = 1f;

        /// <summary>
        /// Category "Panel Info3" gives panel 3 its own group. Adding a fourth info panel would
        /// mean copying the whole field and property block with a new digit and category.
        /// </summary>
        [Category("Panel Info3")]
        [Description("Color del texto del título")]
        [Bindable(true)]
        [Browsable(true)]
        [Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
        public SerializableColor AppInfoPanel3TitleSerializableColor
        {
            get
            {
                return appInfoPanel3TitleColor;
            }
            set
            {
                appInfoPanel3TitleColor = value;
            }
        }

        [Category("Panel Info3")]
        [Description("Fuente del texto del título")]
        [Bindable(true)]
        [Browsable(true)]
        [Editor(typeof(SerializeFontEditor), typeof(UITypeEditor))]
        public SerializableFont AppInfoPanel3TitleSerializableFont
        {
            get
            {
                return appInfoPanel3TitleSerializableFont;
            }
            set
            {
                appInfoPanel3TitleSerializableFont = value;
            }
        }

        [Category("Panel Info3")]
        [Description("Color del texto del contenido")]
        [Bindable(true)]
        [Browsable(true)]
        [Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
        public SerializableColor AppInfoPanel3ContentSerializableColor
        {
            get
            {
                return appInfoPanel3ContentColor;
            }
            set
            {
                appInfoPanel3ContentColor = value;
            }
        }

        [Category("Panel Info3")]
        [Description("Fuente del texto del contenido")]
        [Bindable(true)]
        [Browsable(true)]
        [Editor(typeof(SerializeFontEditor), typeof(UITypeEditor))]
        public SerializableFont AppInfoPanel3ContentSerializableFont
        {
            get
            {
                return appInfoPanel3ContentSerializableFont;
            }
            set
            {
                appInfoPanel3ContentSerializableFont = value;
            }
        }

        /// <summary>
        /// Left margin for panel 3, stored with no limits, like the other margin properties.
        /// </summary>
        [Category("Panel Info3")]
        [Description("Separacion izquierda del texto del Panel de Información")]
        [Bindable(true)]
        [Browsable(true)]

        public int AppInfoPanel3StringsRectOffsetLeft
        {
            get
            {
                return appInfoPanel3StringsRectOffsetLeft;
            }
            set
            {
                appInfoPanel3StringsRectOffsetLeft = value;
            }
        }

        [Category("Panel Info3")]
        [Description("Separacion derecha del texto del Panel de Información")]
        [Bindable(true)]
        [Browsable(true)]
        public int AppInfoPanel3StringsRectOffsetRight
        {
            get
            {
                return appInfoPanel3StringsRectOffsetRight;
            }
            set
            {
                appInfoPanel3StringsRectOffsetRight = value;
            }
        }

        [Category("Panel Info3")]
        [Description("Separacion superior del texto del Panel de Información")]
        [Bindable(true)]
        [Browsable(true)]
        public int AppInfoPanel3StringsRectOffsetTop
        {
            get
            {
                return appInfoPanel3StringsRectOffsetTop;
            }
            set
            {
                appInfoPanel3StringsRectOffsetTop = value;
            }
        }

        [Category("Panel Info3")]
        [Description("Separacion inferior del texto del Panel de Información")]
        [Bindable(true)]
        [Browsable(true)]
        public int AppInfoPanel3StringsRectOffsetBottom
        {
            get
            {
                return appInfoPanel3StringsRectOffsetBottom;
            }
            set
            {
                appInfoPanel3StringsRectOffsetBottom = value;
            }
        }

        [Category("Panel Info3")]
        [Description("Alineación horizontal del texto.")]
        [Bindable(true)]
        [Browsable(true)]
        public StringAlignment AppInfoPanel3HorizontalTextAlign
        {
            get
            {
                return appInfoPanel3HorizontalTextAlign;
            }
            set
            {
                appInfoPanel3HorizontalTextAlign = value;
            }
        }

        [Category("Panel Info3")]
        [Description("Alineación vertical del texto.")]
        [Bindable(true)]
        [Browsable(true)]
        public StringAlignment AppInfoPanel3VerticalTextAlign
        {
            get
            {
                return appInfoPanel3VerticalTextAlign;
            }
            set
            {
                appInfoPanel3VerticalTextAlign = value;
            }
        }

        /// <summary>
        /// Logo path for panel 3, starting empty and edited through RelativeFileNameEditor.
        /// </summary>
        [Category("Panel Info3")]
        [Description("Logo del Panel de Información.")]
        [Bindable(true)]
        [Browsable(true)]
        [Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
        public string AppInfoPanel3Logo
        {
            get
            {
                return appInfoPanel3Logo;
            }
            set
            {
                appInfoPanel3Logo = value;
            }
        }

        [Category("Panel Info3")]
        [Description("Separación en X del Logo del borde del Panel de Información.")]
        [Bindable(true)]
        [Browsable(true)]

        public int AppInfoPanel3LogoOffsetX
        {
            get
            {
                return appInfoPanel3LogoOffsetX;
            }
            set
            {
                appInfoPanel3LogoOffsetX = value;
            }
        }

        [Category("Panel Info3")]
        [Description("Separación en Y del Logo del borde del Panel de Información.")]
        [Bindable(true)]
        [Browsable(true)]
        public int AppInfoPanel3LogoOffsetY
        {
            get
            {
                return appInfoPanel3LogoOffsetY;
            }
            set
            {
                appInfoPanel3LogoOffsetY = value;
            }
        }
        [Category("Panel Info3")]
        [Description("Color de fondo del Panel de Información.")]
        [Bindable(true)]
        [Browsable(true)]
        [Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
        public SerializableColor AppInfoPanel3BackSerializableColor
        {
            get
            {
                return appInfoPanel3BackColor;
            }
            set
            {
                appInfoPanel3BackColor = value;
            }
        }

        [Category("Panel Info3")]
        [Description("Color de linea del Panel de Información.")]
        [Bindable(true)]
        [Browsable(true)]
        [Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
        public SerializableColor AppInfoPanel3LineSerializableColor
        {
            get
            {
                return appInfoPanel3LineColor;
            }
            set
            {
                appInfoPanel3LineColor = value;
            }
        }

        /// <summary>
        /// Panel 3's line width. The float setter keeps any value, including 0 or a negative
        /// number.
        /// </summary>
        [Category("Panel Info3")]
        [Description("Grosor de linea del Panel de Información.")]
        [Bindable(true)]
        [Browsable(true)]
        public float AppInfoPanel3LineWidth
        {
            get
            {
                return appInfoPanel3LineWidth;
            }
            set
            {
                appInfoPanel3LineWidth = value;
            }
        }

        //-------------------Nuevas propiedades para el panel izquierdo -------------------

        SerializableColor appLeftPanelBackColor = new SerializableColor(Color.WhiteSmoke);
        
        /// <summary>
        /// The line colour starts as Color.WhiteSmoke, the same as the back colour above it, so
        /// borders drawn with the defaults would not stand out from the fill until one of the two
        /// is changed.
        /// </summary>
        SerializableColor appLeftPanelLineColor = new SerializableColor(Color.WhiteSmoke);
        
        /// <summary>
        /// An empty literal has the same value as string.Empty, which the other path fields use, so
        /// this pattern path also never starts as null.
        /// </summary>
        string appLeftPanelPattern = "";
       
        /// <summary>
        /// AnchorStyles is a flags enum, and None is 0, so the default names no border at all.
        /// </summary>
        AnchorStyles appLeftPanelBordersToDraw = AnchorStyles.None;

        /// <summary>
        /// Propiedad que especifica el color de fondo principal del panel izquierdo
        /// </summary>
        [Category("Panel Izquierdo")]
        [Description("Color de fondo")]
        [Bindable(true)]
        [Browsable(true)]
        [Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
        public SerializableColor AppLeftPanelBackColor
        {
            // Background colour of the left panel, in the "Panel Izquierdo" category, edited with
            // SerializeColorEditor.
            get
            {
                return appLeftPanelBackColor;
            }
            set
            {
                appLeftPanelBackColor = value;
            }
        }

        /// <summary>
        /// Propiedad que especifica el color de las lineas de separación de los bordes
        /// </summary>
        [Category("Panel Izquierdo")]
        [Description("Color de linea")]
        [Bindable(true)]
        [Browsable(true)]
        [Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
        public SerializableColor AppLeftPanelLineColor
        {
            // Line colour of the left panel, stored in its own field apart from the back colour.
            get
            {
                return appLeftPanelLineColor;
            }
            set
            {
                appLeftPanelLineColor = value;
            }
        }

        /// <summary>
        /// Texture path for the left panel, edited through RelativeFileNameEditor and starting as
        /// an empty string.
        /// </summary>
        [Category("Panel Izquierdo")]
        [Description("Textura de fondo")]
        [Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
        [Bindable(true)]
        [Browsable(true)]
        public string AppLeftPanelPattern
        {
            get
            {
                return appLeftPanelPattern;
            }
            set
            {
                appLeftPanelPattern = value;
            }
        }

        /// <summary>
        /// Because AnchorStyles is a flags enum, one value can hold several edges. Top is 1, Bottom
        /// 2, Left 4 and Right 8, so Top | Left is stored as 5 and all four edges as 15.
        /// </summary>
        [Category("Panel Izquierdo")]
        [Description("Bordes que se van a dibujar")]
        [Bindable(true)]
        [Browsable(true)]
        public AnchorStyles AppLeftPanelBordersToDraw
        {
            get
            {
                return appLeftPanelBordersToDraw;
            }
            set
            {
                appLeftPanelBordersToDraw = value;
            }
        }

        //Datos.

        SerializableColor appDatosBlinkColor = new SerializableColor(Color.Red);
        
        /// <summary>
        /// The blink pair defaults to white text on Color.Red for the background. The two are
        /// separate fields, so each can be changed on its own.
        /// </summary>
        SerializableColor appDatosBlinkForeColor = new SerializableColor(Color.White);
        
        /// <summary>
        /// The label colour and the text colour both start at RGB 77,95,105, but as separate
        /// SerializableColor objects, so editing one does not move the other.
        /// </summary>
        SerializableColor appDatosTextLabelColor = new SerializableColor(Color.FromArgb(77, 95, 105));
        
        SerializableFont appDatosTextLabelFont = new SerializableFont(new Font("Arial", 8));
        
        SerializableColor appDatosTextColor = new SerializableColor(Color.FromArgb(77, 95, 105));

        
        /// <summary>
        /// Text background starts white and the border starts Color.Black. These are two
        /// independent colours under the "Datos" category.
        /// </summary>
        SerializableColor appDatosTextBackColor = new SerializableColor(Color.White);
        
        SerializableColor appDatosTextBorderColor = new SerializableColor(Color.Black);
        
        /// <summary>
        /// Text font, 8-point Arial, separate from the label font above, though both start the
        /// same.
        /// </summary>
        SerializableFont appDatosTextFont = new SerializableFont(new Font("Arial", 8));

        /// <summary>
        /// First of several "Datos" properties. The data panel settings further down use the same
        /// category, so all of these appear together in one grid group.
        /// </summary>
        [Category("Datos")]
        [Description("Color de fondo de todos los textos erróneos")]
        [Bindable(true)]
        [Browsable(true)]
        [Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
        public SerializableColor AppDatosBlinkColor
        {
            get
            {
                return appDatosBlinkColor;
            }
            set
            {
                appDatosBlinkColor = value;
            }
        }
        
        /// <summary>
        /// Foreground paired with AppDatosBlinkColor. The class does not keep the two in sync, so
        /// the two colours are only as far apart as the values assigned.
        /// </summary>
        [Category("Datos")]
        [Description("Color de todos los textos erróneo")]
        [Bindable(true)]
        [Browsable(true)]
        [Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
        public SerializableColor AppDatosBlinkForeColor
        {
            get
            {
                return appDatosBlinkForeColor;
            }
            set
            {
                appDatosBlinkForeColor = value;
            }
        }

        /// <summary>
        /// Label colour, edited with SerializeColorEditor, starting at 77,95,105.
        /// </summary>
        [Category("Datos")]
        [Description("Color de todas las etiquetas de texto")]
        [Bindable(true)]
        [Browsable(true)]
        [Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
        public SerializableColor AppDatosTextLabelColor
        {
            get
            {
                return appDatosTextLabelColor;
            }
            set
            {
                appDatosTextLabelColor = value;
            }
        }

        /// <summary>
        /// Label font, edited with SerializeFontEditor. A new Font assigned here replaces only this
        /// field.
        /// </summary>
        [Category("Datos")]
        [Description("Fuente de todas las etiquetas de texto")]
        [Bindable(true)]
        [Browsable(true)]
        [Editor(typeof(SerializeFontEditor), typeof(UITypeEditor))]
        public SerializableFont AppDatosTextLabelFont
        {
            get
            {
                return appDatosTextLabelFont;
            }
            set
            {
                appDatosTextLabelFont = value;
            }
        }

        /// <summary>
        /// Text colour starts at the same 77,95,105 as the label colour.
        /// </summary>
        [Category("Datos")]
        [Description("Color del texto de todos los textbox")]
        [Bindable(true)]
        [Browsable(true)]
        [Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
        public SerializableColor AppDatosTextColor
        {
            get
            {
                return appDatosTextColor;
            }
            set
            {
                appDatosTextColor = value;
            }
        }
        [Category("Datos")]
        [Description("Color del fondo de todos los textbox")]
        [Bindable(true)]
        [Browsable(true)]
        [Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
        public SerializableColor AppDatosTextBackColor
        {
            get
            {
                return appDatosTextBackColor;
            }
            set
            {
                appDatosTextBackColor = value;
            }
        }

        /// <summary>
        /// Border colour, default Color.Black, stored apart from the text background colour above.
        /// </summary>
        [Category("Datos")]
        [Description("Color del fondo de todos los textbox")]
        [Bindable(true)]
        [Browsable(true)]
        [Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
        public SerializableColor AppDatosTextBorderColor
        {
            get
            {
                return appDatosTextBorderColor;
            }
            set
            {
                appDatosTextBorderColor = value;
            }
        }

        /// <summary>
        /// Font for text content, 8-point Arial by default, separate from the label font.
        /// </summary>
        [Category("Datos")]
        [Description("Fuente del texto de todos los textboxes")]
        [Bindable(true)]
        [Browsable(true)]
        [Editor(typeof(SerializeFontEditor), typeof(UITypeEditor))]
        public SerializableFont AppDatosTextFont
        {
            get
            {
                return appDatosTextFont;
            }
            set
            {
                appDatosTextFont = value;
            }
        }
        //Icono paneles de info de los pickpoints
        private string appPickPointInfoPanelLogo = string.Empty;
        //Icono del panel de promociones.
        private string appPestañaPaybackLogo = string.Empty;
        //Imagen del panel de pago.
        private string appPaybackImage = string.Empty;
        //Icono del panel de método de entrega.
        private string appDeliveryMethodInfoPanelLogo = string.Empty;
        //Icono del panel de método de pago.
        private string appPaymentMethodInfoPanelLogo = string.Empty;
        //Icono paneles de info de los pickpoints
         
        [Category("Datos")]
        [Description("Icono del panel de info de los pickpoints")]
        [Bindable(true)]
        [Browsable(true)]
        [Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
        public string AppPickPointInfoPanelLogo
        {
            // The five "Datos" path properties from here on start as string.Empty and use
            // RelativeFileNameEditor, so none of them returns null by default.
            get
            {
                return appPickPointInfoPanelLogo;
            }
            set
            {
                appPickPointInfoPanelLogo = value;
            }
        }

       //Icono del panel de promociones.
        [Category("Datos")]
        [Description("Icono del panel de info de los pickpoints")]
        [Bindable(true)]
        [Browsable(true)]
        [Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
     public string AppPestañaPaybackLogo
        {
            // A second tab icon path kept outside the "Iconos Pestaña" group. It is listed under
            // "Datos" instead.
            get
            {
                return appPestañaPaybackLogo;
            }
            set
            {
                appPestañaPaybackLogo = value;
            }
        }

     //Imagen del panel de pago.
     [Category("Datos")]
     [Description("Icono del panel de info de los pickpoints")]
     [Bindable(true)]
     [Browsable(true)]
     [Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
     public string AppPaybackImage
     {
         // Image path stored as given. Nothing here checks that it points to an image file.
         get
         {
             return appPaybackImage;
         }
         set
         {
             appPaybackImage = value;
         }
     }
     
     //Icono del panel de método de entrega.
     [Category("Datos")]
     [Description("Icono del panel de info de los pickpoints")]
     [Bindable(true)]
     [Browsable(true)]
     [Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
     public string AppDeliveryMethodInfoPanelLogo
     {
         // Icon path in the "Datos" category, starting empty.
         get
         {
             return appDeliveryMethodInfoPanelLogo;
         }
         set
         {
             appDeliveryMethodInfoPanelLogo = value;
         }
     }
        //Icono del panel de método de pago.
     [Category("Datos")]
     [Description("Icono del panel de info de los pickpoints")]
     [Bindable(true)]
     [Browsable(true)]
     [Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
     public string AppPaymentMethodInfoPanelLogo
     {
         // The last path property, also starting empty. Assigning null here would make the getter
         // return null.
         get
         {
             return appPaymentMethodInfoPanelLogo;
         }
         set
         {
             appPaymentMethodInfoPanelLogo = value;
         }
     }
     /// <summary>
     ///Propiedades Panel de Datos
     /// </summary>
     /// 

     SerializableColor appDatosPanelTitleColor = new SerializableColor(Color.FromArgb(255, 128, 32));

     /// <summary>
     /// The data panel repeats the info panel font default, 8-point Arial, for title and content,
     /// each with its own Font object.
     /// </summary>
     SerializableFont appDatosPanelTitleSerializableFont = new SerializableFont(new Font("Arial", 8));

     /// <summary>
     /// Same 113,113,113 content colour default as the info panels, created as a separate instance.
     /// </summary>
     SerializableColor appDatosPanelContentColor = new SerializableColor(Color.FromArgb(113, 113, 113));

     SerializableFont appDatosPanelContentSerializableFont = new SerializableFont(new Font("Arial", 8));

     /// <summary>
     /// Data panel margins start at 50, 20, 15 and 5, the same as each info panel's.
     /// </summary>
     int appDatosPanelStringsRectOffsetLeft = 50;

     int appDatosPanelStringsRectOffsetRight = 20;

     int appDatosPanelStringsRectOffsetTop = 15;

     int appDatosPanelStringsRectOffsetBottom = 5;

     /// <summary>
     /// Both data panel alignments start at Near, the start edge on each axis.
     /// </summary>
     StringAlignment appDatosPanelHorizontalTextAlign = StringAlignment.Near;

     StringAlignment appDatosPanelVerticalTextAlign = StringAlignment.Near;

     /// <summary>
     /// Logo offsets of 10 on each axis, the same defaults as the info panels.
     /// </summary>
     int appDatosPanelLogoOffsetX = 10;

     int appDatosPanelLogoOffsetY = 10;

     /// <summary>
     /// White back colour and a 113,113,113 line colour, each in its own field.
     /// </summary>
     SerializableColor appDatosPanelBackColor = new SerializableColor(Color.White);

     SerializableColor appDatosPanelLineColor = new SerializableColor(Color.FromArgb(113, 113, 113));

     float appDatosPanelLineWidth = 1f;

     /// <summary>
     /// Although these mirror the info panel properties, they are filed under "Datos", not a
     /// "Panel" category, so in a categorized grid they mix with the text and blink settings above.
     /// </summary>
     [Category("Datos")]
     [Description("Color del texto del título")]
     [Bindable(true)]
     [Browsable(true)]
     [Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
     public SerializableColor AppDatosPanelTitleSerializableColor
     {
         get
         {
             return appDatosPanelTitleColor;
         }
         set
         {
             appDatosPanelTitleColor = value;
         }
     }

     /// <summary>
     /// Title font for the data panel, changed through SerializeFontEditor and not shared with any
     /// info panel.
     /// </summary>
     [Category("Datos")]
     [Description("Fuente del texto del título")]
     [Bindable(true)]
     [Browsable(true)]
     [Editor(typeof(SerializeFontEditor), typeof(UITypeEditor))]
     public SerializableFont AppDatosPanelTitleSerializableFont
     {
         get
         {
             return appDatosPanelTitleSerializableFont;
         }
         set
         {
             appDatosPanelTitleSerializableFont = value;
         }
     }

     /// <summary>
     /// Content colour for the data panel. It has its own field, so changing it leaves the info
     /// panels' content colours unchanged.
     /// </summary>
     [Category("Datos")]
     [Description("Color del texto del contenido")]
     [Bindable(true)]
     [Browsable(true)]
     [Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
     public SerializableColor AppDatosPanelContentSerializableColor
     {
         get
         {
             return appDatosPanelContentColor;
         }
         set
         {
             appDatosPanelContentColor = value;
         }
     }

     [Category("Datos")]
     [Description("Fuente del texto del contenido")]
     [Bindable(true)]
     [Browsable(true)]
     [Editor(typeof(SerializeFontEditor), typeof(UITypeEditor))]
     public SerializableFont AppDatosPanelContentSerializableFont
     {
         get
         {
             return appDatosPanelContentSerializableFont;
         }
         set
         {
             appDatosPanelContentSerializableFont = value;
         }
     }

     /// <summary>
     /// Left margin for the data panel. Like every int property here it has no Editor attribute, so
     /// the grid's built-in number editor is used.
     /// </summary>
     [Category("Datos")]
     [Description("Separacion izquierda del texto del Panel de Información")]
     [Bindable(true)]
     [Browsable(true)]

     public int AppDatosPanelStringsRectOffsetLeft
     {
         get
         {
             return appDatosPanelStringsRectOffsetLeft;
         }
         set
         {
             appDatosPanelStringsRectOffsetLeft = value;
         }
     }

     [Category("Datos")]
     [Description("Separacion derecha del texto del Panel de Información")]
     [Bindable(true)]
     [Browsable(true)]
     public int AppDatosPanelStringsRectOffsetRight
     {
         get
         {
             return appDatosPanelStringsRectOffsetRight;
         }
         set
         {
             appDatosPanelStringsRectOffsetRight = value;
         }
     }

     [Category("Datos")]
     [Description("Separacion superior del texto del Panel de Información")]
     [Bindable(true)]
     [Browsable(true)]
     public int AppDatosPanelStringsRectOffsetTop
     {
         get
         {
             return appDatosPanelStringsRectOffsetTop;
         }
         set
         {
             appDatosPanelStringsRectOffsetTop = value;
         }
     }

     [Category("Datos")]
     [Description("Separacion inferior del texto del Panel de Información")]
     [Bindable(true)]
     [Browsable(true)]
     public int AppDatosPanelStringsRectOffsetBottom
     {
         get
         {
             return appDatosPanelStringsRectOffsetBottom;
         }
         set
         {
             appDatosPanelStringsRectOffsetBottom = value;
         }
     }

     /// <summary>
     /// Stores one of Near, Center or Far from StringAlignment, default Near.
     /// </summary>
     [Category("Datos")]
     [Description("Alineación horizontal del texto.")]
     [Bindable(true)]
     [Browsable(true)]
     public StringAlignment AppDatosPanelHorizontalTextAlign
     {
         get
         {
             return appDatosPanelHorizontalTextAlign;
         }
         set
         {
             appDatosPanelHorizontalTextAlign = value;
         }
     }

     [Category("Datos")]
     [Description("Alineación vertical del texto.")]
     [Bindable(true)]
     [Browsable(true)]
     public StringAlignment AppDatosPanelVerticalTextAlign
     {
         get
         {
             return appDatosPanelVerticalTextAlign;
         }
         set
         {
             appDatosPanelVerticalTextAlign = value;
         }
     }

     /// <summary>
     /// X offset of the data panel's logo, default 10, stored without a range check.
     /// </summary>
     [Category("Datos")]
     [Description("Separación en X del Logo del borde del Panel de Información.")]
     [Bindable(true)]
     [Browsable(true)]

     public int AppDatosPanelLogoOffsetX
     {
         get
         {
             return appDatosPanelLogoOffsetX;
         }
         set
         {
             appDatosPanelLogoOffsetX = value;
         }
     }

     [Category("Datos")]
     [Description("Separación en Y del Logo del borde del Panel de Información.")]
     [Bindable(true)]
     [Browsable(true)]
     public int AppDatosPanelLogoOffsetY
     {
         get
         {
             return appDatosPanelLogoOffsetY;
         }
         set
         {
             appDatosPanelLogoOffsetY = value;
         }
     }
     /// <summary>
     /// Background colour of the data panel, default white, edited with SerializeColorEditor.
     /// </summary>
     [Category("Datos")]
     [Description("Color de fondo del Panel de Información.")]
     [Bindable(true)]
     [Browsable(true)]
     [Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
     public SerializableColor AppDatosPanelBackSerializableColor
     {
         get
         {
             return appDatosPanelBackColor;
         }
         set
         {
             appDatosPanelBackColor = value;
         }
     }

     /// <summary>
     /// Line colour of the data panel, kept apart from its content text colour even though both
     /// start at 113,113,113.
     /// </summary>
     [Category("Datos")]
     [Description("Color de linea del Panel de Información.")]
     [Bindable(true)]
     [Browsable(true)]
     [Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
     public SerializableColor AppDatosPanelLineSerializableColor
     {
         get
         {
             return appDatosPanelLineColor;
         }
         set
         {
             appDatosPanelLineColor = value;
         }
     }

     /// <summary>
     /// Float line width, default 1. The setter keeps any value, so zero or negative widths are
     /// stored as given.
     /// </summary>
     [Category("Datos")]
     [Description("Grosor de linea del Panel de Información.")]
     [Bindable(true)]
     [Browsable(true)]
     public float AppDatosPanelLineWidth
     {
         get
         {
             return appDatosPanelLineWidth;
         }
         set
         {
             appDatosPanelLineWidth = value;
         }
     }

        #endregion


    }
}
