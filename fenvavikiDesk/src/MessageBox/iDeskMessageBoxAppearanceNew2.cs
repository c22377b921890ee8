/*
 * Holds the appearance settings for the message box as fields with default values. Each field is
 * exposed through a public property that reads and writes it directly, with no validation and no
 * change notification. The attributes on every property place it in the "Personalización" category
 * of a property grid and mark it bindable and browsable. Most properties also name a design-time
 * editor: a relative file name editor for image paths, and the serializable color or font editors
 * for colors and the font. The class derives from iDeskCommonAppearance and adds only these
 * settings and their defaults.
 */
using System.ComponentModel;
using System.Drawing; 
using System.Windows.Forms; 

using fenvavik.utils;

namespace fenvavik.iDesk
{
    /// <summary>
    /// Implementacion de las propiedades de los componentes iDeskMessageBoxNew2
    /// </summary>
    public class iDeskMessageBoxAppearanceNew2 : fenvavik.CommonControls.iDeskCommonAppearance
    {
        #region Mantenedores

        /// <summary>
        /// Default spacing of 10 for the icon image, read and written through AppOffSetWidthLogo.
        /// The setter accepts any int, so zero or a negative value is stored as given.
        /// </summary>
        private int offSetWidthLogo = 10;

        /// <summary>
        /// Default background colors are the grays 203,203,203 and 154,154,154. Color.FromArgb with
        /// three arguments sets alpha to 255, so both start fully opaque.
        /// </summary>
        private SerializableColor backColor1 = new SerializableColor( System.Drawing.Color.FromArgb(203,203,203));
        private SerializableColor backColor2 = new SerializableColor(System.Drawing.Color.FromArgb(154,154,154) );
        /// <summary>
        /// Gray is the default text color.
        /// </summary>
        private SerializableColor stringsTextColor = new SerializableColor(System.Drawing.Color.Gray);
        /// <summary>
        /// The default font is Arial 10 bold. The Font is created once, when the appearance object
        /// is constructed, and is kept inside the SerializableFont wrapper that AppStringsTextFont
        /// returns.
        /// </summary>
        private SerializableFont stringsTextFont = new SerializableFont(new Font( "Arial",10,FontStyle.Bold));
        
        /// <summary>
        /// Default line color, read and written through AppLineColor.
        /// </summary>
        private SerializableColor lineColor = new SerializableColor(Color.DarkGray);
        
        /// <summary>
        /// These icon paths have no initializer, so they start as null. The bar image paths below
        /// start as string.Empty, so an unset icon reads back as null while an unset bar reads back
        /// as an empty string.
        /// </summary>
        private string logoRightTop;
        private string logoOk;
        private string logoBad;
        private string logoWarning;
        private string logoClock;

        /// <summary>
        /// Like the icon paths, the lower bar image path starts as null until it is set.
        /// </summary>
        private string barraInferior;

        /// <summary>
        /// Bar images exist for the ok, bad and warning states only; the clock icon has no matching
        /// bar field.
        /// </summary>
        private string barraLogoOk = string.Empty ;
        private string barraLogoBad = string.Empty ; 
        private string barraLogoWarning = string.Empty ;

        /// <summary>
        /// The shadow starts gray with an offset of 7. AppShadowOffset accepts any int without a
        /// range check.
        /// </summary>
        private SerializableColor shadowColor = new SerializableColor(System.Drawing.Color.Gray);
        private int shadowOffset = 7;

        #endregion

        #region Propiedades

        /// <summary>
        /// Every string property in the class uses RelativeFileNameEditor, so the designer treats
        /// each one as a file name. The property stores whatever string it receives, unchanged.
        /// </summary>
        [DescriptionAttribute("Imagen Patron de la barra inferior")]
        [BindableAttribute(true) , BrowsableAttribute(true)
        ,CategoryAttribute("Personalización")
        , EditorAttribute(typeof(fenvavik.utils.RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string AppBarraInferior
        {
            get {return barraInferior;}
            set {barraInferior = value;}
        }
        
        [DescriptionAttribute("Imagen superior derecha")]
        [BindableAttribute(true) , BrowsableAttribute(true) 
        , CategoryAttribute("Personalización")
        , EditorAttribute(typeof(fenvavik.utils.RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string AppLogoRightTop
        {
            get {return logoRightTop;}
            set {logoRightTop = value;}
        }
        
        [DescriptionAttribute("Imagen icono Ok")]
        [BindableAttribute(true) , BrowsableAttribute(true)
        , CategoryAttribute("Personalización")
        , EditorAttribute(typeof(fenvavik.utils.RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string AppLogoOk
        {
            get {return logoOk;}
            set {logoOk = value;}
        }
        
        [DescriptionAttribute("Imagen icono Bad")]
        [BindableAttribute(true) , BrowsableAttribute(true) 
        , CategoryAttribute("Personalización")
        , EditorAttribute(typeof(fenvavik.utils.RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string AppLogoBad
        {
            get {return logoBad;}
            set {logoBad = value;}
        }
        
        [DescriptionAttribute("Imagen icono Warning")]
        [BindableAttribute(true) , BrowsableAttribute(true) 
        , CategoryAttribute("Personalización")
        , EditorAttribute(typeof(fenvavik.utils.RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string AppLogoWarning
        {
            get {return logoWarning;}
            set {logoWarning = value;}
        }
        
        [DescriptionAttribute("Imagen icono Clock")]
        [BindableAttribute(true) , BrowsableAttribute(true)
        , CategoryAttribute("Personalización")
        , EditorAttribute(typeof(fenvavik.utils.RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string AppLogoClock
        {
            get {return logoClock;}
            set {logoClock = value;}
        }

        /// <summary>
        /// No EditorAttribute is given here, so the property grid falls back to the default editing
        /// for an int.
        /// </summary>
        [DescriptionAttribute("Separacion de la imagen icono")]
        [BindableAttribute(true) , BrowsableAttribute(true) 
        , CategoryAttribute("Personalización")]
        public int AppOffSetWidthLogo
        {
            get { return offSetWidthLogo; }
            set { offSetWidthLogo = value; }
        }

        /// <summary>
        /// Color properties use SerializeColorEditor for design-time editing. The getter returns
        /// the stored SerializableColor itself, not a new one built from it.
        /// </summary>
        [DescriptionAttribute("Color de fondo 1")]
        [BindableAttribute(true) , BrowsableAttribute(true)
        , CategoryAttribute("Personalización")
        , EditorAttribute(typeof(fenvavik.utils.SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public SerializableColor AppBackColor1
        { 
            get { return backColor1; }
            set { backColor1 = value; }
        }

        /// <summary>
        /// Same plain get and set as AppBackColor1, only spread over more lines.
        /// </summary>
        [DescriptionAttribute("Color de fondo 2")]
        [BindableAttribute(true) ,BrowsableAttribute(true)
        ,CategoryAttribute("Personalización")
        , EditorAttribute(typeof(fenvavik.utils.SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public SerializableColor AppBackColor2
        { 
            get 
            { 
                return backColor2; 
            }
            set 
            {
                backColor2 = value ; 
            }
        }

        [DescriptionAttribute("Color de texto")]
        [BindableAttribute(true) ,BrowsableAttribute(true)
        ,CategoryAttribute("Personalización")
        , EditorAttribute(typeof(fenvavik.utils.SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public SerializableColor AppStringsTextColor
        { 
            get { return stringsTextColor; }
            set { stringsTextColor = value; }
        }

        /// <summary>
        /// Setting this replaces the stored SerializableFont wrapper as a whole; the setter does
        /// nothing else.
        /// </summary>
        [DescriptionAttribute("Fuente del texto")]
        [BindableAttribute(true) ,BrowsableAttribute(true)
        ,CategoryAttribute("Personalización")
        , EditorAttribute(typeof(fenvavik.utils.SerializeFontEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public SerializableFont AppStringsTextFont
        { 
            get { return stringsTextFont; }
            set { stringsTextFont = value; }
        }
        
        [DescriptionAttribute("Color de la linea")]
        [BindableAttribute(true) ,BrowsableAttribute(true)
        ,CategoryAttribute("Personalización")
        , EditorAttribute(typeof(fenvavik.utils.SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public SerializableColor AppLineColor
        { 
            get { return lineColor; }
            set { lineColor = value; }
        }

        /// <summary>
        /// The three bar image properties read back as string.Empty, not null, until they are
        /// assigned.
        /// </summary>
        [DescriptionAttribute("Barra Ok")]
        [BindableAttribute(true) , BrowsableAttribute(true)
        , CategoryAttribute("Personalización")
        , EditorAttribute(typeof(fenvavik.utils.RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string AppBarraLogoOk
        {
            get {return barraLogoOk;}
            set {barraLogoOk = value;}
        }

        [DescriptionAttribute("Imagen icono Bad")]
        [BindableAttribute(true) , BrowsableAttribute(true) 
        , CategoryAttribute("Personalización")
        , EditorAttribute(typeof(fenvavik.utils.RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string AppBarraLogoBad
        {
            get {return barraLogoBad;}
            set {barraLogoBad = value;}
        }

        [DescriptionAttribute("Imagen icono Warning")]
        [BindableAttribute(true) , BrowsableAttribute(true) 
        , CategoryAttribute("Personalización")
        , EditorAttribute(typeof(fenvavik.utils.RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string AppBarraLogoWarning
        {
            get {return barraLogoWarning;}
            set {barraLogoWarning = value;}
        }

        /// <summary>
        /// The shadow color uses the same color editor and plain field access as the other colors.
        /// </summary>
        [DescriptionAttribute("Color de sombra")]
        [BindableAttribute(true) ,BrowsableAttribute(true)
        ,CategoryAttribute("Personalización")
        ,EditorAttribute(typeof(fenvavik.utils.SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public SerializableColor AppShadowColor
        {
            get{return shadowColor;}
            set{shadowColor = value;}
        }
        
        /// <summary>
        /// Like AppOffSetWidthLogo, this int property has no editor attribute, so the grid edits it
        /// as a plain number.
        /// </summary>
        [DescriptionAttribute("Offset de la sombra")]
        [BindableAttribute(true) ,BrowsableAttribute(true)
        ,CategoryAttribute("Personalización") ]
        public int AppShadowOffset
        {
            get {return shadowOffset;}
            set{shadowOffset = value;}
        }
        
        #endregion
    }

}
