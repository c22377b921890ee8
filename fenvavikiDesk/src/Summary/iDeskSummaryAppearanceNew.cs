/*
 * Stores the appearance settings of the summary screen as a flat set of public properties, on top
 * of what iDeskCommonAppearance supplies. Each property is backed by a private field that has an
 * initial value. The class draws nothing: it only holds fonts, colors, image paths, sizes, offsets
 * and alignments for other code to read. The ComponentModel attributes on every property control
 * how a PropertyGrid shows it. Category groups properties by screen area, Description fills the
 * help pane, and Editor, where present, chooses the drop-down editor. No setter validates,
 * converts or raises a change notification, so values pass through unchanged and the members can
 * be used in any order.
 */
using fenvavik.CommonControls;
using fenvavik.utils;
using System.Drawing.Design;
using System.ComponentModel;
using WiewInterfaces.iDS.ApplicationSettings;
using System.Windows.Forms;
using System.Drawing;


namespace fenvavik.iDesk
{
    /// <summary>
    /// Adds only data members to iDeskCommonAppearance. There is no constructor, method or event,
    /// so a new instance starts with exactly the field initializers below. The #region blocks are
    /// editor markers with no runtime effect. A property grid groups by the Category string on each
    /// property, not by region, so a region can spread over several categories and a category over
    /// several regions.
    /// </summary>
    public class iDeskSummaryAppearanceNew : iDeskCommonAppearance
    {
        #region Miembros para Fenvavik Rights
        /// <summary>
        /// Each SerializableFont field wraps a Font created when the object is constructed, so
        /// every instance and every field gets its own Font object. The two-argument Font
        /// constructor measures size in points, so this starts as 8-point regular Arial.
        /// </summary>
        private SerializableFont appFenvavikRightsFont=new SerializableFont(new System.Drawing.Font("Arial", 8));
        /// <summary>
        /// Editor names SerializeFontEditor as the UITypeEditor, so a PropertyGrid opens that
        /// editor instead of a plain text box. Browsable(true) keeps the property visible in the
        /// grid, and Bindable(true) marks it as suitable for data binding.
        /// </summary>
        [Editor(typeof(SerializeFontEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("Fuente del Fenvavik Rights")]
        [Browsable(true)]
        [Bindable(true)]
        [Category("Barra Botones")]
        public SerializableFont AppFenvavikRightsFont
        {
            get { return appFenvavikRightsFont; }
            // Stores whatever it receives, null included, with no check. The non-null starting
            // value only holds until the first assignment, so readers of this font must not assume
            // it is set.
            set { appFenvavikRightsFont = value; }
        }
        /// <summary>
        /// The font above and this color are paired only by their names; nothing in the class ties
        /// them together. This color starts as the named color White.
        /// </summary>
        private SerializableColor appFenvavikRightsTextColor=new SerializableColor(System.Drawing.Color.White);
        /// <summary>
        /// SerializeColorEditor is the UITypeEditor picked for every SerializableColor property in
        /// this class, so colors are edited through the same grid editor throughout.
        /// </summary>
        [Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("Color de Fenvavik Rights")]
        [Browsable(true)]
        [Bindable(true)]
        [Category("Barra Inferior")]
        public SerializableColor AppFenvavikRightsTextColor
        {
            get { return appFenvavikRightsTextColor; }
            // Plain assignment with no equality check or event, so code that already read the old
            // color object keeps that reference after this runs.
            set { appFenvavikRightsTextColor = value; }
        }
        #endregion
        
        #region Miembros para Botones Visibilidad
        /// <summary>
        /// Right1, Right2 and Right3 each get a font and text color with the same starting values:
        /// 8-point Arial and black. Each field builds its own SerializableFont, so replacing one
        /// button's font leaves the other two as they were.
        /// </summary>
        private SerializableFont appButtonRight1Font=new SerializableFont(new System.Drawing.Font("Arial", 8));
        [Editor(typeof(SerializeFontEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("Fuente del boton Right1")]
        [Browsable(true)]
        [Bindable(true)]
        [Category("Barra Botones")]
        public SerializableFont AppButtonRight1Font
        {
            get { return appButtonRight1Font; }
            // Accepts null like every other setter here, so a button's font can end up empty even
            // though construction always supplies one.
            set { appButtonRight1Font = value; }
        }
        /// <summary>
        /// Color.Black is a named system color, given here without an alpha argument.
        /// </summary>
        private SerializableColor appButtonRight1TextColor=new SerializableColor(System.Drawing.Color.Black);
        [Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("Color del texto del boton Right1")]
        [Browsable(true)]
        [Bindable(true)]
        [Category("Barra Botones")]
        public SerializableColor AppButtonRight1TextColor
        {
            get { return appButtonRight1TextColor; }
            set { appButtonRight1TextColor = value; }
        }
        /// <summary>
        /// Second button font. It starts identical to the Right1 font but is a separate object,
        /// built by its own initializer.
        /// </summary>
        private SerializableFont appButtonRight2Font = new SerializableFont(new System.Drawing.Font("Arial", 8));
        [Editor(typeof(SerializeFontEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("Fuente del boton Right2")]
        [Browsable(true)]
        [Bindable(true)]
        [Category("Barra Botones")]
        public SerializableFont AppButtonRight2Font
        {
            get { return appButtonRight2Font; }
            set { appButtonRight2Font = value; }
        }
        /// <summary>
        /// Text color for Right2. Any later change here does not affect the Right1 or Right3
        /// colors.
        /// </summary>
        private SerializableColor appButtonRight2TextColor=new SerializableColor(System.Drawing.Color.Black);
        [Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("Color del texto del boton Right2")]
        [Browsable(true)]
        [Bindable(true)]
        [Category("Barra Botones")]
        public SerializableColor AppButtonRight2TextColor
        {
            get { return appButtonRight2TextColor; }
            set { appButtonRight2TextColor = value; }
        }
        /// <summary>
        /// Third and last button font in this group. The same 8-point Arial start as the other two.
        /// </summary>
        private SerializableFont appButtonRight3Font=new SerializableFont(new System.Drawing.Font("Arial", 8));
        [Editor(typeof(SerializeFontEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("Fuente del boton Right3")]
        [Browsable(true)]
        [Bindable(true)]
        [Category("Barra Botones")]
        public SerializableFont AppButtonRight3Font
        {
            get { return appButtonRight3Font; }
            set { appButtonRight3Font = value; }
        }
        /// <summary>
        /// Text color for Right3, black at construction like the other two button colors.
        /// </summary>
        private SerializableColor appButtonRight3TextColor=new SerializableColor(System.Drawing.Color.Black);
        [Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("Color del texto del boton Right3")]
        [Browsable(true)]
        [Bindable(true)]
        [Category("Barra Botones")]
        public SerializableColor AppButtonRight3TextColor
        {
            get { return appButtonRight3TextColor; }
            set { appButtonRight3TextColor = value; }
        }
        #endregion

        #region Miembros para Labels Pastillas Group
        /// <summary>
        /// Three-argument Color.FromArgb builds an opaque color: alpha is 255 and the arguments are
        /// red, green and blue, each in 0..255. So (2, 83, 126) means R=2, G=83, B=126. A value
        /// outside 0..255 would make FromArgb throw ArgumentException during construction of the
        /// whole object.
        /// </summary>
        private SerializableColor appLabelGroupPastillasBackColor = new SerializableColor(Color.FromArgb(2, 83, 126));
        /// <summary>
        /// These group-label properties sit in the "Barra Order Number" category, so the grid lists
        /// them together with the order-number panel properties, whatever region they are written
        /// in.
        /// </summary>
        [Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("Color de fondo del label del grupo ProjectName")]
        [Browsable(true)]
        [Bindable(true)]
        [Category("Barra Order Number")]
        public SerializableColor AppLabelGroupPastillasBackColor
        {
            get { return appLabelGroupPastillasBackColor; }
            set { appLabelGroupPastillasBackColor = value; }
        }
        /// <summary>
        /// At 18 points this font starts larger than the 8-point fonts of the button bar. Any size
        /// accepted by the Font editor can replace it.
        /// </summary>
        private SerializableFont appLabelGroupPastillasTextFont = new SerializableFont(new System.Drawing.Font("Arial", 18));
        [Editor(typeof(SerializeFontEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("Fuente del texto del label del grupo ProjectName")]
        [Browsable(true)]
        [Bindable(true)]
        [Category("Barra Order Number")]
        public SerializableFont AppLabelGroupPastillasTextFont
        {
            get { return appLabelGroupPastillasTextFont; }
            set { appLabelGroupPastillasTextFont = value; }
        }
        /// <summary>
        /// Uses the same RGB triple as the back color just above, given as a separate FromArgb
        /// call, so the two colors are independent objects.
        /// </summary>
        private SerializableColor appLabelGroupPastillasTextColor = new SerializableColor(Color.FromArgb(2, 83, 126));
        [Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("Color de texto del label del grupo ProjectName")]
        [Browsable(true)]
        [Bindable(true)]
        [Category("Barra Order Number")]
        public SerializableColor AppLabelGroupPastillasTextColor
        {
            // Returns the stored object itself, not a fresh color per call, so repeated reads
            // between assignments give the same instance.
            get { return appLabelGroupPastillasTextColor; }
            set { appLabelGroupPastillasTextColor = value; }
        }
        #endregion

        #region Miembros para Panel Pastillas
        /// <summary>
        /// 242 in all three channels, with alpha 255 from the three-argument FromArgb. Equal red,
        /// green and blue values always give a neutral gray.
        /// </summary>
        private SerializableColor appOrderNumberPanelBackColor = new SerializableColor(Color.FromArgb(242, 242, 242));
        [Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("Color del fondo del panel que contiene la pastilla del OrderNumber")]
        [Browsable(true)]
        [Bindable(true)]
        [Category("Barra Order Number")]
        public SerializableColor AppOrderNumberPanelBackColor
        {
            get { return appOrderNumberPanelBackColor; }
            set { appOrderNumberPanelBackColor = value; }
        }
        /// <summary>
        /// 153 per channel, again an equal-channel gray. It is darker than the 242 background above
        /// because each channel is 89 lower.
        /// </summary>
        private SerializableColor appOrderNumberPanelLineColor = new SerializableColor(Color.FromArgb(153,153,153));
        [Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("Color de linea del panel que contiene la pastilla del OrderNumber")]
        [Browsable(true)]
        [Bindable(true)]
        [Category("Barra Order Number")]
        public SerializableColor AppOrderNumberPanelLineColor
        {
            get { return appOrderNumberPanelLineColor; }
            set { appOrderNumberPanelLineColor = value; }
        }
        /// <summary>
        /// Starts as an empty string, not null, so string.IsNullOrEmpty or a Length test works on a
        /// fresh instance. The class never opens or checks the path; RelativeFileNameEditor only
        /// shapes how the grid lets a user pick it.
        /// </summary>
        private string appOrderNumberPanelPic = string.Empty;
        [Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("Dibujo del OrderPanel")]
        [Browsable(true)]
        [Bindable(true)]
        [Category("Barra Order Number")]
        public string AppOrderNumberPanelPic
        {
            // Returns the raw text. Whether it names an existing file is not checked here.
            get { return appOrderNumberPanelPic; }
            set { appOrderNumberPanelPic = value; }
        }
        /// <summary>
        /// 8-point Arial for the panel's text, unlike the 18-point font used for the pastilla value
        /// further down.
        /// </summary>
        private SerializableFont appOrderNumberPanelTextFont = new SerializableFont(new System.Drawing.Font("Arial", 8));
        [Editor(typeof(SerializeFontEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("Fuente del texto que aparece en el OrderNumber Panel")]
        [Browsable(true)]
        [Bindable(true)]
        [Category("Barra Order Number")]
        public SerializableFont AppOrderNumberPanelTextFont
        {
            get { return appOrderNumberPanelTextFont; }
            set { appOrderNumberPanelTextFont = value; }
        }
        /// <summary>
        /// 115 in each channel, a gray between the 153 line color and the 242 background set above.
        /// </summary>
        private SerializableColor appOrderNumberPanelTextColor = new SerializableColor(Color.FromArgb(115,115,115));
        [Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("Color del texto que aparece en el OrderNumberPanel")]
        [Browsable(true)]
        [Bindable(true)]
        [Category("Barra Order Number")]
        public SerializableColor AppOrderNumberPanelTextColor
        {
            get { return appOrderNumberPanelTextColor; }
            set { appOrderNumberPanelTextColor = value; }
        }
        /// <summary>
        /// Back color of the order-number title label, starting as the named color White.
        /// </summary>
        private SerializableColor appOrderNumberPanelLabelBackColor = new SerializableColor(Color.White);
        [Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("Color de fondo del label de título del número de pedido")]
        [Browsable(true)]
        [Bindable(true)]
        [Category("Barra Order Number")]
        public SerializableColor AppOrderNumberPanelLabelBackColor
        {
            get { return appOrderNumberPanelLabelBackColor; }
            set { appOrderNumberPanelLabelBackColor = value; }
        }
        /// <summary>
        /// The pastilla's gradient takes its first color from here, starting as White. The class
        /// holds only this one pastilla back color.
        /// </summary>
        private SerializableColor appOrderNumberPanelPastillaBackColor1 = new SerializableColor(Color.White);
        [Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("Color1 del gradiente de fondo de la pastilla")]
        [Browsable(true)]
        [Bindable(true)]
        [Category("Barra Order Number")]
        public SerializableColor AppOrderNumberPanelPastillaBackColor1
        {
            get { return appOrderNumberPanelPastillaBackColor1; }
            set { appOrderNumberPanelPastillaBackColor1 = value; }
        }
        /// <summary>
        /// The larger 18-point font for the pastilla text, a fresh Font object for this field
        /// alone.
        /// </summary>
        private SerializableFont appOrderNumberPanelPastillaTextFont = new SerializableFont(new System.Drawing.Font("Arial", 18));
        [Editor(typeof(SerializeFontEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("Fuente del texto de la pastilla")]
        [Browsable(true)]
        [Bindable(true)]
        [Category("Barra Order Number")]
        public SerializableFont AppOrderNumberPanelPastillaTextFont
        {
            get { return appOrderNumberPanelPastillaTextFont; }
            set { appOrderNumberPanelPastillaTextFont = value; }
        }
        /// <summary>
        /// Same RGB triple (2, 83, 126) as the group label colors, built by its own FromArgb call.
        /// </summary>
        private SerializableColor appOrderNumberPanelPastillaTextColor = new SerializableColor(Color.FromArgb(2, 83, 126));
        [Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("Color del texto de la pastilla")]
        [Browsable(true)]
        [Bindable(true)]
        [Category("Barra Order Number")]
        public SerializableColor AppOrderNumberPanelPastillaTextColor
        {
            get { return appOrderNumberPanelPastillaTextColor; }
            set { appOrderNumberPanelPastillaTextColor = value; }
        }
        /// <summary>
        /// ContentAlignment encodes both axes in one value, so despite the word Horizontal in the
        /// name, this also carries a vertical position. MiddleCenter means vertically middle and
        /// horizontally centered. Its values are single bits, from TopLeft = 1 up to BottomRight =
        /// 1024, with MiddleCenter = 32, rather than a 0..8 index.
        /// </summary>
        private ContentAlignment appOrderNumberPanelPastillaTextHorizontalAlignment = ContentAlignment.MiddleCenter;
        /// <summary>
        /// No Editor attribute here, so the grid falls back to its default enum drop-down, which
        /// lists the nine ContentAlignment names.
        /// </summary>
        [Description("Alineación del texto de la pastilla")]
        [Browsable(true)]
        [Bindable(true)]
        [Category("Barra Order Number")]
        public ContentAlignment AppOrderNumberPanelPastillaTextHorizontalAlignment
        {
            get { return appOrderNumberPanelPastillaTextHorizontalAlignment; }
            // Any ContentAlignment value, or any integer cast to that enum, is stored unchecked.
            set { appOrderNumberPanelPastillaTextHorizontalAlignment = value; }
        }
        #endregion

        #region Miembros para Labels Pastillas Project
        /// <summary>
        /// The Project region has two label families. The ProjectName... properties style the title
        /// label, and the OrderProject... properties style the label holding the value, as their
        /// descriptions distinguish. All six start from the 18-point Arial font or the (2, 83, 126)
        /// color.
        /// </summary>
        private SerializableColor appProjectNameLabelBackColor = new SerializableColor(Color.FromArgb(2, 83, 126));
        [Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("Color de fondo del label del título ProjectName")]
        [Browsable(true)]
        [Bindable(true)]
        [Category("Barra Order Number")]
        public SerializableColor AppProjectNameLabelBackColor
        {
            get { return appProjectNameLabelBackColor; }
            set { appProjectNameLabelBackColor = value; }
        }
        /// <summary>
        /// Title-label font, a separate 18-point Arial instance from the value-label font below.
        /// </summary>
        private SerializableFont appProjectNameLabelTextFont = new SerializableFont(new System.Drawing.Font("Arial", 18));
        [Editor(typeof(SerializeFontEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("Fuente del texto del label del título ProjectName")]
        [Browsable(true)]
        [Bindable(true)]
        [Category("Barra Order Number")]
        public SerializableFont AppProjectNameLabelTextFont
        {
            get { return appProjectNameLabelTextFont; }
            set { appProjectNameLabelTextFont = value; }
        }
        /// <summary>
        /// Text color of the title label. It starts with the same RGB values as its back color, but
        /// each is its own object.
        /// </summary>
        private SerializableColor appProjectNameLabelTextColor = new SerializableColor(Color.FromArgb(2, 83, 126));
        [Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("Color de texto del label del título ProjectName")]
        [Browsable(true)]
        [Bindable(true)]
        [Category("Barra Order Number")]
        public SerializableColor AppProjectNameLabelTextColor
        {
            get { return appProjectNameLabelTextColor; }
            set { appProjectNameLabelTextColor = value; }
        }
        /// <summary>
        /// Back color of the value label, set independently of the title label's back color above.
        /// </summary>
        private SerializableColor appOrderProjectLabelBackColor = new SerializableColor(Color.FromArgb(2, 83, 126));
        [Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("Color de fondo del label del valor ProjectName")]
        [Browsable(true)]
        [Bindable(true)]
        [Category("Barra Order Number")]
        public SerializableColor AppOrderProjectLabelBackColor
        {
            get { return appOrderProjectLabelBackColor; }
            set { appOrderProjectLabelBackColor = value; }
        }
        /// <summary>
        /// Font of the value label. Swapping it leaves the title-label font untouched.
        /// </summary>
        private SerializableFont appOrderProjectLabelTextFont = new SerializableFont(new System.Drawing.Font("Arial", 18));
        [Editor(typeof(SerializeFontEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("Fuente del texto del label del valor ProjectName")]
        [Browsable(true)]
        [Bindable(true)]
        [Category("Barra Order Number")]
        public SerializableFont AppOrderProjectLabelTextFont
        {
            get { return appOrderProjectLabelTextFont; }
            set { appOrderProjectLabelTextFont = value; }
        }
        /// <summary>
        /// Last property of the Project group, again starting from RGB (2, 83, 126).
        /// </summary>
        private SerializableColor appOrderProjectLabelTextColor = new SerializableColor(Color.FromArgb(2, 83, 126));
        [Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("Color de texto del label del valor ProjectName")]
        [Browsable(true)]
        [Bindable(true)]
        [Category("Barra Order Number")]
        public SerializableColor AppOrderProjectLabelTextColor
        {
            get { return appOrderProjectLabelTextColor; }
            set { appOrderProjectLabelTextColor = value; }
        }
        #endregion
        
        #region Miembros para el tab de datos
        /// <summary>
        /// Path of the image for the Datos tab. It starts empty rather than null, like the other
        /// file-name properties except the left-panel pattern.
        /// </summary>
        private string appPestañaDatosLogo = string.Empty;
        [Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("Imagen de la pestaña de Datos Seleccionados")]
        [Browsable(true)]
        [Bindable(true)]
        [Category("Pestaña Datos Seleccionados")]
        public string AppPestañaDatosLogo
        {
            // Putting set before get changes nothing; C# accessor order has no effect on behavior.
            set { appPestañaDatosLogo=value;}
            get { return appPestañaDatosLogo; }
        }
        /// <summary>
        /// Tab height of the Datos tab, 24 at construction. As an int with no range check it
        /// accepts 0 or negative values just as readily as 24. The matching Detalles value starts
        /// at 17.
        /// </summary>
        private int appPestañaDatosTabHeight = 24;
        [Description("Altura del Tab de la pestaña")]
        [Browsable(true)]
        [Bindable(true)]
        [Category("Pestaña Datos Seleccionados")]
        public int AppPestañaDatosTabHeight
        {
            get { return appPestañaDatosTabHeight; }
            set { appPestañaDatosTabHeight = value; }
        }
        /// <summary>
        /// First color of the tab's gradient pair: 202 in every channel.
        /// </summary>
        private SerializableColor appPestañaDatosTabBackColor1 = new SerializableColor(Color.FromArgb(202,202,202));
        [Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("Color1 del gradiente de fondo del tab de la pestaña.")]
        [Browsable(true)]
        [Bindable(true)]
        [Category("Pestaña Datos Seleccionados")]
        public SerializableColor AppPestañaDatosTabBackColor1
        {
            get { return appPestañaDatosTabBackColor1; }
            set { appPestañaDatosTabBackColor1 = value; }
        }
        /// <summary>
        /// Second gradient color, 129 per channel. The pair starts 73 apart on each channel (202 −
        /// 129 = 73), going from the lighter color 1 to the darker color 2.
        /// </summary>
        private SerializableColor appPestañaDatosTabBackColor2 = new SerializableColor(Color.FromArgb(129,129,129));
        [Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("Color2 del gradiente de fondo del tab de la pestaña")]
        [Browsable(true)]
        [Bindable(true)]
        [Category("Pestaña Datos Seleccionados")]
        public SerializableColor AppPestañaDatosTabBackColor2
        {
            get { return appPestañaDatosTabBackColor2; }
            set { appPestañaDatosTabBackColor2 = value; }
        }
        /// <summary>
        /// Color.DimGray is a named color, used here for the tab's small shadow.
        /// </summary>
        private SerializableColor appPestañaDatosTabShadowColor = new SerializableColor(Color.DimGray);
        [Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("Color de la sombrita del tab de la pestaña")]
        [Browsable(true)]
        [Bindable(true)]
        [Category("Pestaña Datos Seleccionados")]
        public SerializableColor AppPestañaDatosTabShadowColor
        {
            get { return appPestañaDatosTabShadowColor; }
            set { appPestañaDatosTabShadowColor = value; }
        }
        /// <summary>
        /// Bright line of the tab, White at construction, a separate object from the text color
        /// below.
        /// </summary>
        private SerializableColor appPestañaDatosTabLineColor = new SerializableColor(Color.White);
        [Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("Color de la linea de brillo del tab de la pestaña")]
        [Browsable(true)]
        [Bindable(true)]
        [Category("Pestaña Datos Seleccionados")]
        public SerializableColor AppPestañaDatosTabLineColor
        {
            get { return appPestañaDatosTabLineColor; }
            set { appPestañaDatosTabLineColor = value; }
        }
        /// <summary>
        /// The three-argument Font constructor applies FontStyle.Bold, so the tab text starts as
        /// 9-point bold Tahoma instead of a regular face.
        /// </summary>
        private SerializableFont appPestañaDatosTabTextFont = new SerializableFont(new System.Drawing.Font("Tahoma", 9, FontStyle.Bold));
        [Editor(typeof(SerializeFontEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("Fuente del texto del tab de la pestaña")]
        [Browsable(true)]
        [Bindable(true)]
        [Category("Pestaña Datos Seleccionados")]
        public SerializableFont AppPestañaDatosTabTextFont
        {
            get { return appPestañaDatosTabTextFont; }
            set { appPestañaDatosTabTextFont = value; }
        }
        /// <summary>
        /// Tab text color, White by default.
        /// </summary>
        private SerializableColor appPestañaDatosTabTextColor = new SerializableColor(Color.White);
        [Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("Color del texto del tab de la pestaña")]
        [Browsable(true)]
        [Bindable(true)]
        [Category("Pestaña Datos Seleccionados")]
        public SerializableColor AppPestañaDatosTabTextColor
        {
            get { return appPestañaDatosTabTextColor; }
            set { appPestañaDatosTabTextColor = value; }
        }
        /// <summary>
        /// StringAlignment has three values: Near, Center and Far. Near is the start of the layout
        /// direction, so for left-to-right text it places the tab label at the left.
        /// </summary>
        private StringAlignment appPestañaDatosTabTextAlingment = StringAlignment.Near;
        [Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("Alineacion del texto del tab de la pestaña")]
        [Browsable(true)]
        [Bindable(true)]
        [Category("Pestaña Datos Seleccionados")]
        public StringAlignment AppPestañaDatosTabTextAlingment
        {
            get { return appPestañaDatosTabTextAlingment; }
            set { appPestañaDatosTabTextAlingment = value; }
        }
        /// <summary>
        /// Gradient pair for the body of the Datos box, starting with the same 202/129 channel
        /// values as the tab gradient above. Changing one pair does not move the other.
        /// </summary>
        private SerializableColor appPestañaDatosBackColor1 = new SerializableColor(Color.FromArgb(202,202,202));
        [Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("Color1 del gradiente de fondo del cuadro de la pestaña")]
        [Browsable(true)]
        [Bindable(true)]
        [Category("Pestaña Datos Seleccionados")]
        public SerializableColor AppPestañaDatosBackColor1
        {
            get { return appPestañaDatosBackColor1; }
            set { appPestañaDatosBackColor1 = value; }
        }
        /// <summary>
        /// Second color of the box gradient, 129 in every channel.
        /// </summary>
        private SerializableColor appPestañaDatosBackColor2 = new SerializableColor(Color.FromArgb(129,129,129));
        [Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("Color2 del gradiente de fondo del cuadro de la pestaña")]
        [Browsable(true)]
        [Bindable(true)]
        [Category("Pestaña Datos Seleccionados")]
        public SerializableColor AppPestañaDatosBackColor2
        {
            get { return appPestañaDatosBackColor2; }
            set { appPestañaDatosBackColor2 = value; }
        }
        /// <summary>
        /// The bright pair, for the left and top edges, starts at 231 and 203 per channel. Both are
        /// lighter than the shadow pair below at 109 and 77, giving the raised-edge contrast.
        /// </summary>
        private SerializableColor appPestañaDatosBrightLineColor1 = new SerializableColor(Color.FromArgb(231,231,231));
        [Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("Color1 de la linea izquierda-superior del cuadro de la pestaña")]
        [Browsable(true)]
        [Bindable(true)]
        [Category("Pestaña Datos Seleccionados")]
        public SerializableColor AppPestañaDatosBrightLineColor1
        {
            get { return appPestañaDatosBrightLineColor1; }
            set { appPestañaDatosBrightLineColor1 = value; }
        }
        /// <summary>
        /// Second color of the bright edge, 28 lower per channel than the first (231 − 203 = 28).
        /// </summary>
        private SerializableColor appPestañaDatosBrightLineColor2 =new SerializableColor(Color.FromArgb(203,203,203));
        [Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("Color2 de la linea izquierda-superior del cuadro de la pestaña")]
        [Browsable(true)]
        [Bindable(true)]
        [Category("Pestaña Datos Seleccionados")]
        public SerializableColor AppPestañaDatosBrightLineColor2
        {
            get { return appPestañaDatosBrightLineColor2; }
            set { appPestañaDatosBrightLineColor2 = value; }
        }
        /// <summary>
        /// Shadow pair for the right and bottom edges. It starts at 109 per channel, darker than
        /// both bright-edge colors.
        /// </summary>
        private SerializableColor appPestañaDatosShadowLineColor1 = new SerializableColor(Color.FromArgb(109,109,109));
        [Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("Color1 de la linea derecha-inferior del cuadro de la pestaña")]
        [Browsable(true)]
        [Bindable(true)]
        [Category("Pestaña Datos Seleccionados")]
        public SerializableColor AppPestañaDatosShadowLineColor1
        {
            get { return appPestañaDatosShadowLineColor1; }
            set { appPestañaDatosShadowLineColor1 = value; }
        }
        /// <summary>
        /// Darkest of the four edge colors at 77 per channel, 32 below the first shadow color.
        /// </summary>
        private SerializableColor appPestañaDatosShadowLineColor2 = new SerializableColor(Color.FromArgb(77,77,77));
        [Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("Color2 de la linea derecha-inferior del cuadro de la pestaña")]
        [Browsable(true)]
        [Bindable(true)]
        [Category("Pestaña Datos Seleccionados")]
        public SerializableColor AppPestañaDatosShadowLineColor2
        {
            get { return appPestañaDatosShadowLineColor2; }
            set { appPestañaDatosShadowLineColor2 = value; }
        }
        /// <summary>
        /// Table row height of 15 for the Datos tables, stored as any int without bounds.
        /// </summary>
        private int appPestañaDatosTablesRowHeight = 15;
        [Description("Altura de las filas de las tablas")]
        [Browsable(true)]
        [Bindable(true)]
        [Category("Pestaña Datos Seleccionados")]
        public int AppPestañaDatosTablesRowHeight
        {
            get { return appPestañaDatosTablesRowHeight; }
            set { appPestañaDatosTablesRowHeight = value; }
        }
        /// <summary>
        /// Header font of the Datos tables: 8-point regular Tahoma, built with the short Font name
        /// through the System.Drawing using.
        /// </summary>
        private SerializableFont appPestañaDatosTablesHeaderFont = new SerializableFont(new Font("Tahoma", 8));
        [Editor(typeof(SerializeFontEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("Fuente de la cabecera de las tablas")]
        [Browsable(true)]
        [Bindable(true)]
        [Category("Pestaña Datos Seleccionados")]
        public SerializableFont AppPestañaDatosTablesHeaderFont
        {
            get { return appPestañaDatosTablesHeaderFont; }
            set { appPestañaDatosTablesHeaderFont = value; }
        }
        /// <summary>
        /// Font for the data cells, a separate 8-point Tahoma instance from the header font.
        /// </summary>
        private SerializableFont appPestañaDatosTablesRowFont = new SerializableFont(new Font("Tahoma", 8));
        [Editor(typeof(SerializeFontEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("Fuente de los datos de las tablas")]
        [Browsable(true)]
        [Bindable(true)]
        [Category("Pestaña Datos Seleccionados")]
        public SerializableFont AppPestañaDatosTablesRowFont
        {
            get { return appPestañaDatosTablesRowFont; }
            set { appPestañaDatosTablesRowFont = value; }
        }
        /// <summary>
        /// 119 in each channel for the cell text.
        /// </summary>
        private SerializableColor appPestañaDatosTablesRowTextColor = new SerializableColor(Color.FromArgb(119,119,119));
        [Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("Color del texto de los datos de las tablas")]
        [Browsable(true)]
        [Bindable(true)]
        [Category("Pestaña Datos Seleccionados")]
        public SerializableColor AppPestañaDatosTablesRowTextColor
        {
            get { return appPestañaDatosTablesRowTextColor; }
            set { appPestañaDatosTablesRowTextColor = value; }
        }
        /// <summary>
        /// Even-row color. Both this and the odd-row color below start as White, so Datos rows show
        /// no visible alternation until one of them changes.
        /// </summary>
        private SerializableColor appPestañaDatosTablesBackRowColor = new SerializableColor(Color.White);
        [Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("Color de fondo de las filas pares de las tablas")]
        [Browsable(true)]
        [Bindable(true)]
        [Category("Pestaña Datos Seleccionados")]
        public SerializableColor AppPestañaDatosTablesBackRowColor
        {
            get { return appPestañaDatosTablesBackRowColor; }
            set { appPestañaDatosTablesBackRowColor = value; }
        }
        /// <summary>
        /// Odd-row color, also White at construction.
        /// </summary>
        private SerializableColor appPestañaDatosTablesBackRowAlternateColor = new SerializableColor(Color.White);
        [Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("Color de fondo de las filas impares de las tablas")]
        [Browsable(true)]
        [Bindable(true)]
        [Category("Pestaña Datos Seleccionados")]
        public SerializableColor AppPestañaDatosTablesBackRowAlternateColor
        {
            get { return appPestañaDatosTablesBackRowAlternateColor; }
            set { appPestañaDatosTablesBackRowAlternateColor = value; }
        }
        /// <summary>
        /// The four header back colors cover client, billing, pickup or delivery, and payment data.
        /// Client and billing both start at RGB (152, 0, 57), so those two headers look the same
        /// until one changes. Pickup starts at (0, 101, 53) and payment at (255, 188, 29).
        /// </summary>
        private SerializableColor appPestañaDatosTablesDatosClienteHeaderBackColor = new SerializableColor(Color.FromArgb(152, 0, 57));
        [Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("Color de fondo de la cabecera de los datos de cliente")]
        [Browsable(true)]
        [Bindable(true)]
        [Category("Pestaña Datos Seleccionados")]
        public SerializableColor AppPestañaDatosTablesDatosClienteHeaderBackColor
        {
            get { return appPestañaDatosTablesDatosClienteHeaderBackColor; }
            set { appPestañaDatosTablesDatosClienteHeaderBackColor = value; }
        }
        /// <summary>
        /// Identifiers here contain the accented "ó" (Facturación), which C# allows in names.
        /// Anything binding to this property by name must use that exact spelling.
        /// </summary>
        private SerializableColor appPestañaDatosTablesDatosFacturaciónHeaderBackColor = new SerializableColor(Color.FromArgb(152, 0, 57));
        [Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("Color de fondo de la cabecera de los datos de facturación")]
        [Browsable(true)]
        [Bindable(true)]
        [Category("Pestaña Datos Seleccionados")]
        public SerializableColor AppPestañaDatosTablesDatosFacturaciónHeaderBackColor
        {
            get { return appPestañaDatosTablesDatosFacturaciónHeaderBackColor; }
            set { appPestañaDatosTablesDatosFacturaciónHeaderBackColor = value; }
        }
        /// <summary>
        /// Header back color for pickup or delivery data, with the only non-zero green-dominant
        /// start of the four: (0, 101, 53).
        /// </summary>
        private SerializableColor appPestañaDatosTablesDatosRecogidaHeaderBackColor = new SerializableColor(Color.FromArgb(0, 101, 53));
        [Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("Color de fondo de la cabecera de los datos de recogida o entrega")]
        [Browsable(true)]
        [Bindable(true)]
        [Category("Pestaña Datos Seleccionados")]
        public SerializableColor AppPestañaDatosTablesDatosRecogidaHeaderBackColor
        {
            get { return appPestañaDatosTablesDatosRecogidaHeaderBackColor; }
            set { appPestañaDatosTablesDatosRecogidaHeaderBackColor = value; }
        }
        /// <summary>
        /// Payment header back color. Its red channel is at the 255 maximum allowed by FromArgb.
        /// </summary>
        private SerializableColor appPestañaDatosTablesDatosPagoHeaderBackColor = new SerializableColor(Color.FromArgb(255, 188, 29));
        [Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("Color de fondo de la cabecera de los datos de pago")]
        [Browsable(true)]
        [Bindable(true)]
        [Category("Pestaña Datos Seleccionados")]
        public SerializableColor AppPestañaDatosTablesDatosPagoHeaderBackColor
        {
            get { return appPestañaDatosTablesDatosPagoHeaderBackColor; }
            set { appPestañaDatosTablesDatosPagoHeaderBackColor = value; }
        }
        /// <summary>
        /// The four header text colors all start as White, each its own object, so one header's
        /// text color can change without affecting the others.
        /// </summary>
        private SerializableColor appPestañaDatosTablesDatosClienteHeaderTextColor = new SerializableColor(Color.White);
        [Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("Color del texto de la cabecera de los datos de cliente")]
        [Browsable(true)]
        [Bindable(true)]
        [Category("Pestaña Datos Seleccionados")]
        public SerializableColor AppPestañaDatosTablesDatosClienteHeaderTextColor
        {
            get { return appPestañaDatosTablesDatosClienteHeaderTextColor; }
            set { appPestañaDatosTablesDatosClienteHeaderTextColor = value; }
        }
        /// <summary>
        /// Text color for the billing header, spelled with the same accented name as its back
        /// color.
        /// </summary>
        private SerializableColor appPestañaDatosTablesDatosFacturaciónHeaderTextColor = new SerializableColor(Color.White);
        [Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("Color del texto de la cabecera de los datos de facturación")]
        [Browsable(true)]
        [Bindable(true)]
        [Category("Pestaña Datos Seleccionados")]
        public SerializableColor AppPestañaDatosTablesDatosFacturaciónHeaderTextColor
        {
            get { return appPestañaDatosTablesDatosFacturaciónHeaderTextColor; }
            set { appPestañaDatosTablesDatosFacturaciónHeaderTextColor = value; }
        }
        /// <summary>
        /// Text color for the pickup or delivery header.
        /// </summary>
        private SerializableColor appPestañaDatosTablesDatosRecogidaHeaderTextColor = new SerializableColor(Color.White);
        [Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("Color del texto de la cabecera de los datos de recogida o entrega")]
        [Browsable(true)]
        [Bindable(true)]
        [Category("Pestaña Datos Seleccionados")]
        public SerializableColor AppPestañaDatosTablesDatosRecogidaHeaderTextColor
        {
            get { return appPestañaDatosTablesDatosRecogidaHeaderTextColor; }
            set { appPestañaDatosTablesDatosRecogidaHeaderTextColor = value; }
        }
        /// <summary>
        /// Payment header text color, the last property of the Datos region.
        /// </summary>
        private SerializableColor appPestañaDatosTablesDatosPagoHeaderTextColor = new SerializableColor(Color.White);
        [Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("Color del texto de la cabecera de los datos de pago")]
        [Browsable(true)]
        [Bindable(true)]
        [Category("Pestaña Datos Seleccionados")]
        public SerializableColor AppPestañaDatosTablesDatosPagoHeaderTextColor
        {
            get { return appPestañaDatosTablesDatosPagoHeaderTextColor; }
            set { appPestañaDatosTablesDatosPagoHeaderTextColor = value; }
        }
        #endregion
        #region Miembros para el tab de detalles
        /// <summary>
        /// The Detalles region mirrors the Datos tab's frame properties with the same starting
        /// values, except that the tab height is 17. Their Description attributes are empty
        /// strings, so the grid's help pane shows no text for them.
        /// </summary>
        private string appPestañaDetallesLogo = string.Empty;
        [Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("")]
        [Browsable(true)]
        [Bindable(true)]
        [Category("Pestaña Detalle del Pedido")]
        public string AppPestañaDetallesLogo
        {
            // Same set-before-get layout as the Datos logo; the order has no effect.
            set { appPestañaDetallesLogo = value; }
            get { return appPestañaDetallesLogo; }
        }
        /// <summary>
        /// Starts at 17, against 24 for the Datos tab, so the two tabs start with different
        /// heights.
        /// </summary>
        private int appPestañaDetallesTabHeight = 17;
        [Description("")]
        [Browsable(true)]
        [Bindable(true)]
        [Category("Pestaña Detalle del Pedido")]
        public int AppPestañaDetallesTabHeight
        {
            get { return appPestañaDetallesTabHeight; }
            set { appPestañaDetallesTabHeight = value; }
        }
        /// <summary>
        /// Detalles tab gradient, starting from the same 202 and 129 per-channel values as the
        /// Datos tab.
        /// </summary>
        private SerializableColor appPestañaDetallesTabBackColor1 = new SerializableColor(Color.FromArgb(202,202,202));
        [Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("")]
        [Browsable(true)]
        [Bindable(true)]
        [Category("Pestaña Detalle del Pedido")]
        public SerializableColor AppPestañaDetallesTabBackColor1
        {
            get { return appPestañaDetallesTabBackColor1; }
            set { appPestañaDetallesTabBackColor1 = value; }
        }
        /// <summary>
        /// Second tab gradient color for Detalles, 129 per channel.
        /// </summary>
        private SerializableColor appPestañaDetallesTabBackColor2 = new SerializableColor(Color.FromArgb(129,129,129));
        [Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("")]
        [Browsable(true)]
        [Bindable(true)]
        [Category("Pestaña Detalle del Pedido")]
        public SerializableColor AppPestañaDetallesTabBackColor2
        {
            get { return appPestañaDetallesTabBackColor2; }
            set { appPestañaDetallesTabBackColor2 = value; }
        }
        /// <summary>
        /// Named color DimGray for the Detalles tab shadow.
        /// </summary>
        private SerializableColor appPestañaDetallesTabShadowColor = new SerializableColor(Color.DimGray);
        [Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("")]
        [Browsable(true)]
        [Bindable(true)]
        [Category("Pestaña Detalle del Pedido")]
        public SerializableColor AppPestañaDetallesTabShadowColor
        {
            get { return appPestañaDetallesTabShadowColor; }
            set { appPestañaDetallesTabShadowColor = value; }
        }
        /// <summary>
        /// White bright line for the Detalles tab.
        /// </summary>
        private SerializableColor appPestañaDetallesTabLineColor = new SerializableColor(Color.White);
        [Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("")]
        [Browsable(true)]
        [Bindable(true)]
        [Category("Pestaña Detalle del Pedido")]
        public SerializableColor AppPestañaDetallesTabLineColor
        {
            get { return appPestañaDetallesTabLineColor; }
            set { appPestañaDetallesTabLineColor = value; }
        }
        /// <summary>
        /// 9-point bold Tahoma, the same choice as the Datos tab text, in its own Font object.
        /// </summary>
        private SerializableFont appPestañaDetallesTabTextFont = new SerializableFont(new System.Drawing.Font("Tahoma", 9, FontStyle.Bold));
        [Editor(typeof(SerializeFontEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("")]
        [Browsable(true)]
        [Bindable(true)]
        [Category("Pestaña Detalle del Pedido")]
        public SerializableFont AppPestañaDetallesTabTextFont
        {
            get { return appPestañaDetallesTabTextFont; }
            set { appPestañaDetallesTabTextFont = value; }
        }
        /// <summary>
        /// White tab text for Detalles.
        /// </summary>
        private SerializableColor appPestañaDetallesTabTextColor = new SerializableColor(Color.White);
        [Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("")]
        [Browsable(true)]
        [Bindable(true)]
        [Category("Pestaña Detalle del Pedido")]
        public SerializableColor AppPestañaDetallesTabTextColor
        {
            get { return appPestañaDetallesTabTextColor; }
            set { appPestañaDetallesTabTextColor = value; }
        }
        /// <summary>
        /// Near alignment by default, matching the Datos tab.
        /// </summary>
        private StringAlignment appPestañaDetallesTabTextAlingment = StringAlignment.Near;
        [Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("")]
        [Browsable(true)]
        [Bindable(true)]
        [Category("Pestaña Detalle del Pedido")]
        public StringAlignment AppPestañaDetallesTabTextAlingment
        {
            get { return appPestañaDetallesTabTextAlingment; }
            set { appPestañaDetallesTabTextAlingment = value; }
        }
        /// <summary>
        /// Box gradient for Detalles, 202 per channel for color 1.
        /// </summary>
        private SerializableColor appPestañaDetallesBackColor1 = new SerializableColor(Color.FromArgb(202,202,202));
        [Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("")]
        [Browsable(true)]
        [Bindable(true)]
        [Category("Pestaña Detalle del Pedido")]
        public SerializableColor AppPestañaDetallesBackColor1
        {
            get { return appPestañaDetallesBackColor1; }
            set { appPestañaDetallesBackColor1 = value; }
        }
        /// <summary>
        /// Box gradient color 2, 129 per channel.
        /// </summary>
        private SerializableColor appPestañaDetallesBackColor2 = new SerializableColor(Color.FromArgb(129,129,129));
        [Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("")]
        [Browsable(true)]
        [Bindable(true)]
        [Category("Pestaña Detalle del Pedido")]
        public SerializableColor AppPestañaDetallesBackColor2
        {
            get { return appPestañaDetallesBackColor2; }
            set { appPestañaDetallesBackColor2 = value; }
        }
        /// <summary>
        /// Bright edge pair at 231 and 203, as in Datos.
        /// </summary>
        private SerializableColor appPestañaDetallesBrightLineColor1 = new SerializableColor(Color.FromArgb(231,231,231));
        [Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("")]
        [Browsable(true)]
        [Bindable(true)]
        [Category("Pestaña Detalle del Pedido")]
        public SerializableColor AppPestañaDetallesBrightLineColor1
        {
            get { return appPestañaDetallesBrightLineColor1; }
            set { appPestañaDetallesBrightLineColor1 = value; }
        }
        /// <summary>
        /// Second bright edge color for Detalles, 203 per channel.
        /// </summary>
        private SerializableColor appPestañaDetallesBrightLineColor2 = new SerializableColor(Color.FromArgb(203,203,203));
        [Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("")]
        [Browsable(true)]
        [Bindable(true)]
        [Category("Pestaña Detalle del Pedido")]
        public SerializableColor AppPestañaDetallesBrightLineColor2
        {
            get { return appPestañaDetallesBrightLineColor2; }
            set { appPestañaDetallesBrightLineColor2 = value; }
        }
        /// <summary>
        /// Shadow edge pair at 109 and 77, as in Datos.
        /// </summary>
        private SerializableColor appPestañaDetallesShadowLineColor1 = new SerializableColor(Color.FromArgb(109,109,109));
        [Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("")]
        [Browsable(true)]
        [Bindable(true)]
        [Category("Pestaña Detalle del Pedido")]
        public SerializableColor AppPestañaDetallesShadowLineColor1
        {
            get { return appPestañaDetallesShadowLineColor1; }
            set { appPestañaDetallesShadowLineColor1 = value; }
        }
        /// <summary>
        /// Darkest edge color of the Detalles box, 77 per channel.
        /// </summary>
        private SerializableColor appPestañaDetallesShadowLineColor2 = new SerializableColor(Color.FromArgb(77,77,77));
        [Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("")]
        [Browsable(true)]
        [Bindable(true)]
        [Category("Pestaña Detalle del Pedido")]
        public SerializableColor AppPestañaDetallesShadowLineColor2
        {
            get { return appPestañaDetallesShadowLineColor2; }
            set { appPestañaDetallesShadowLineColor2 = value; }
        }
        /// <summary>
        /// Row height for the details table, 15 at construction, matching the Datos tables.
        /// </summary>
        private int appPestañaDetallesTablesRowHeight = 15;
        [Description("Altura de las filas de la tabla de detalles")]
        [Browsable(true)]
        [Bindable(true)]
        [Category("Pestaña Detalle del Pedido")]
        public int AppPestañaDetallesTablesRowHeight
        {
            get { return appPestañaDetallesTablesRowHeight; }
            set { appPestañaDetallesTablesRowHeight = value; }
        }
        /// <summary>
        /// Header font of the details table, 8-point Tahoma.
        /// </summary>
        private SerializableFont appPestañaDetallesTablesHeaderFont = new SerializableFont(new Font("Tahoma", 8));
        [Editor(typeof(SerializeFontEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("Fuente de la cabecera de la tabla de detalles")]
        [Browsable(true)]
        [Bindable(true)]
        [Category("Pestaña Detalle del Pedido")]
        public SerializableFont AppPestañaDetallesTablesHeaderFont
        {
            get { return appPestañaDetallesTablesHeaderFont; }
            set { appPestañaDetallesTablesHeaderFont = value; }
        }
        /// <summary>
        /// Unlike the Datos tables, which carry four colored header kinds, the details table has a
        /// single header back color, starting at 100 per channel.
        /// </summary>
        private SerializableColor appPestañaDetallesTableHeaderBackColor = new SerializableColor(Color.FromArgb(100,100,100));
        [Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("Color de fondo de la cabecera de la tabla de detalles")]
        [Browsable(true)]
        [Bindable(true)]
        [Category("Pestaña Detalle del Pedido")]
        public SerializableColor AppPestañaDetallesTableHeaderBackColor
        {
            get { return appPestañaDetallesTableHeaderBackColor; }
            set { appPestañaDetallesTableHeaderBackColor = value; }
        }
        /// <summary>
        /// White header text for the details table.
        /// </summary>
        private SerializableColor appPestañaDetallesTableHeaderTextColor = new SerializableColor(Color.White);
        [Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("Color de texto de la cabecera de la tabla de detalles")]
        [Browsable(true)]
        [Bindable(true)]
        [Category("Pestaña Detalle del Pedido")]
        public SerializableColor AppPestañaDetallesTableHeaderTextColor
        {
            get { return appPestañaDetallesTableHeaderTextColor; }
            set { appPestañaDetallesTableHeaderTextColor = value; }
        }
        /// <summary>
        /// Cell font of the details table.
        /// </summary>
        private SerializableFont appPestañaDetallesTablesRowFont = new SerializableFont(new Font("Tahoma", 8));
        [Editor(typeof(SerializeFontEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("Fuente de los datos")]
        [Browsable(true)]
        [Bindable(true)]
        [Category("Pestaña Detalle del Pedido")]
        public SerializableFont AppPestañaDetallesTablesRowFont
        {
            get { return appPestañaDetallesTablesRowFont; }
            set { appPestañaDetallesTablesRowFont = value; }
        }
        /// <summary>
        /// Cell text is Black here, whereas the Datos cells start at 119 gray.
        /// </summary>
        private SerializableColor appPestañaDetallesTablesRowTextColor = new SerializableColor(Color.Black);
        [Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("Color de texto de los datos")]
        [Browsable(true)]
        [Bindable(true)]
        [Category("Pestaña Detalle del Pedido")]
        public SerializableColor AppPestañaDetallesTablesRowTextColor
        {
            get { return appPestañaDetallesTablesRowTextColor; }
            set { appPestañaDetallesTablesRowTextColor = value; }
        }
        /// <summary>
        /// Even rows start White and odd rows (below) start at 240 per channel, so the details
        /// table alternates from the start, differing by 15 per channel.
        /// </summary>
        private SerializableColor appPestañaDetallesTablesBackRowColor = new SerializableColor(Color.White);
        [Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("Color de fondo de las filas pares de datos")]
        [Browsable(true)]
        [Bindable(true)]
        [Category("Pestaña Detalle del Pedido")]
        public SerializableColor AppPestañaDetallesTablesBackRowColor
        {
            get { return appPestañaDetallesTablesBackRowColor; }
            set { appPestañaDetallesTablesBackRowColor = value; }
        }
        /// <summary>
        /// Odd-row color, 240 in every channel.
        /// </summary>
        private SerializableColor appPestañaDetallesTablesBackRowAlternateColor = new SerializableColor(Color.FromArgb(240, 240, 240));
        [Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("Color de fondo de las filas impares de datos")]
        [Browsable(true)]
        [Bindable(true)]
        [Category("Pestaña Detalle del Pedido")]
        public SerializableColor AppPestañaDetallesTablesBackRowAlternateColor
        {
            get { return appPestañaDetallesTablesBackRowAlternateColor; }
            set { appPestañaDetallesTablesBackRowAlternateColor = value; }
        }
        /// <summary>
        /// Text color of the summary row, starting at 240 per channel.
        /// </summary>
        private SerializableColor appPestañaDetallesTablesSummaryTextColor = new SerializableColor(Color.FromArgb(240,240,240));
        [Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("Color de texto de la row de summary")]
        [Browsable(true)]
        [Bindable(true)]
        [Category("Pestaña Detalle del Pedido")]
        public SerializableColor AppPestañaDetallesTablesSummaryTextColor
        {
            get { return appPestañaDetallesTablesSummaryTextColor; }
            set { appPestañaDetallesTablesSummaryTextColor = value; }
        }
        /// <summary>
        /// Background of the summary row, 240 per channel at construction.
        /// </summary>
        private SerializableColor appPestañaDetallesTablesBackSummaryRowColor = new SerializableColor(Color.FromArgb(240,240,240));
        [Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("Color de fondo de la row de summary")]
        [Browsable(true)]
        [Bindable(true)]
        [Category("Pestaña Detalle del Pedido")]
        public SerializableColor AppPestañaDetallesTablesBackSummaryRowColor
        {
            get { return appPestañaDetallesTablesBackSummaryRowColor; }
            set { appPestañaDetallesTablesBackSummaryRowColor = value; }
        }
        /// <summary>
        /// Summary-row font, a separate 8-point Tahoma instance, so it can differ from the row and
        /// header fonts.
        /// </summary>
        private SerializableFont appPestañaDetallesTablesSummaryFont = new SerializableFont(new Font("Tahoma", 8));
        [Editor(typeof(SerializeFontEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("Fuente del sumario")]
        [Browsable(true)]
        [Bindable(true)]
        [Category("Pestaña Detalle del Pedido")]
        public SerializableFont AppPestañaDetallesTablesSummaryFont
        {
            get { return appPestañaDetallesTablesSummaryFont; }
            set { appPestañaDetallesTablesSummaryFont = value; }
        }
        #endregion

        #region Miembros para el panel de Info
        /// <summary>
        /// The backing field is named appInfoPanelTitleColor, but the property is
        /// AppInfoPanelTitleSerializableColor. The grid, binding and reflection all see only the
        /// property name, so code that looks it up by name must use the longer form. The same holds
        /// for the content, back and line colors below.
        /// </summary>
        private SerializableColor appInfoPanelTitleColor = new SerializableColor(Color.Orange);
        [Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("Color del texto del título")]
        [Browsable(true)]
        [Bindable(true)]
        [Category("Panel Info")]
        public SerializableColor AppInfoPanelTitleSerializableColor
        {
            get { return appInfoPanelTitleColor; }
            set { appInfoPanelTitleColor = value; }
        }
        /// <summary>
        /// Title font for the info panel, 8-point Arial.
        /// </summary>
        private SerializableFont appInfoPanelTitleSerializableFont = new SerializableFont(new System.Drawing.Font("Arial", 8));
        [Editor(typeof(SerializeFontEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("Fuente del texto del título")]
        [Browsable(true)]
        [Bindable(true)]
        [Category("Panel Info")]
        public SerializableFont AppInfoPanelTitleSerializableFont
        {
            get { return appInfoPanelTitleSerializableFont; }
            set { appInfoPanelTitleSerializableFont = value; }
        }
        /// <summary>
        /// Content text color, the named color Gray.
        /// </summary>
        private SerializableColor appInfoPanelContentColor = new SerializableColor(Color.Gray);
        [Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("Color del texto del contenido")]
        [Browsable(true)]
        [Bindable(true)]
        [Category("Panel Info")]
        public SerializableColor AppInfoPanelContentSerializableColor
        {
            get { return appInfoPanelContentColor; }
            set { appInfoPanelContentColor = value; }
        }
        /// <summary>
        /// Content font, a separate 8-point Arial instance from the title font.
        /// </summary>
        private SerializableFont appInfoPanelContentSerializableFont = new SerializableFont(new System.Drawing.Font("Arial", 8));
        [Editor(typeof(SerializeFontEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("Fuente del texto del contenido")]
        [Browsable(true)]
        [Bindable(true)]
        [Category("Panel Info")]
        public SerializableFont AppInfoPanelContentSerializableFont
        {
            get { return appInfoPanelContentSerializableFont; }
            set { appInfoPanelContentSerializableFont = value; }
        }
        /// <summary>
        /// The four text offsets start at left 50, right 20, top 15 and bottom 5. They are plain
        /// ints with no range check, so zero, negative or very large values are stored as given.
        /// </summary>
        private int appInfoPanelStringsRectOffsetLeft = 50;
        [Description("Separacion izquierda del texto del Panel de Información")]
        [Bindable(true)]
        [Browsable(true)]
        [Category("Panel Info")]
        public int AppInfoPanelStringsRectOffsetLeft
        {
            get { return appInfoPanelStringsRectOffsetLeft; }
            set { appInfoPanelStringsRectOffsetLeft = value; }
        }
        /// <summary>
        /// Right offset, 20 by default.
        /// </summary>
        private int appInfoPanelStringsRectOffsetRight = 20;
        [Description("Separacion derecha del texto del Panel de Información")]
        [Bindable(true)]
        [Browsable(true)]
        [Category("Panel Info")]
        public int AppInfoPanelStringsRectOffsetRight
        {
            get { return appInfoPanelStringsRectOffsetRight; }
            set { appInfoPanelStringsRectOffsetRight = value; }
        }
        /// <summary>
        /// Top offset, 15 by default.
        /// </summary>
        private int appInfoPanelStringsRectOffsetTop = 15;
        [Description("Separacion superior del texto del Panel de Información")]
        [Bindable(true)]
        [Browsable(true)]
        [Category("Panel Info")]
        public int AppInfoPanelStringsRectOffsetTop
        {
            get { return appInfoPanelStringsRectOffsetTop; }
            set { appInfoPanelStringsRectOffsetTop = value; }
        }
        /// <summary>
        /// Bottom offset, 5 by default, the smallest of the four.
        /// </summary>
        private int appInfoPanelStringsRectOffsetBottom = 5;
        [Description("Separacion inferior del texto del Panel de Información")]
        [Bindable(true)]
        [Browsable(true)]
        [Category("Panel Info")]
        public int AppInfoPanelStringsRectOffsetBottom
        {
            get { return appInfoPanelStringsRectOffsetBottom; }
            set { appInfoPanelStringsRectOffsetBottom = value; }
        }
        /// <summary>
        /// Horizontal alignment of the info text. Near means the start of the line, the left side
        /// for left-to-right text.
        /// </summary>
        private StringAlignment appInfoPanelHorizontalTextAlign = StringAlignment.Near;
        [Description("Alineación horizontal del texto.")]
        [Bindable(true)]
        [Browsable(true)]
        [Category("Panel Info")]
        public StringAlignment AppInfoPanelHorizontalTextAlign
        {
            get { return appInfoPanelHorizontalTextAlign; }
            set { appInfoPanelHorizontalTextAlign = value; }
        }
        /// <summary>
        /// Vertical alignment using the same StringAlignment enum. Here Near means the top.
        /// </summary>
        private StringAlignment appInfoPanelVerticalTextAlign = StringAlignment.Near;
        [Description("Alineación vertical del texto.")]
        [Bindable(true)]
        [Browsable(true)]
        [Category("Panel Info")]
        public StringAlignment AppInfoPanelVerticalTextAlign
        {
            get { return appInfoPanelVerticalTextAlign; }
            set { appInfoPanelVerticalTextAlign = value; }
        }
        /// <summary>
        /// Logo path, empty at construction. As with the other paths, no file check happens in this
        /// class.
        /// </summary>
        private string appInfoPanelLogo = string.Empty;
        [Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("Logo del Panel de Información.")]
        [Bindable(true)]
        [Browsable(true)]
        [Category("Panel Info")]
        public string AppInfoPanelLogo
        {
            // The this. prefix is only a style choice; it reads the same field as a bare name
            // would.
            get { return this.appInfoPanelLogo; }
            set { this.appInfoPanelLogo = value; }
        }
        /// <summary>
        /// Logo offsets in X and Y both start at 10. As ints they accept any value, including
        /// negatives.
        /// </summary>
        private int appInfoPanelLogoOffsetX = 10;
        [Description("Separación en X del Logo del borde del Panel de Información.")]
        [Bindable(true)]
        [Browsable(true)]
        [Category("Panel Info")]
        public int AppInfoPanelLogoOffsetX
        {
            get { return appInfoPanelLogoOffsetX; }
            set { appInfoPanelLogoOffsetX = value; }
        }
        /// <summary>
        /// Y offset of the logo, 10 by default.
        /// </summary>
        private int appInfoPanelLogoOffsetY = 10;
        [Description("Separación en Y del Logo del borde del Panel de Información.")]
        [Bindable(true)]
        [Browsable(true)]
        [Category("Panel Info")]
        public int AppInfoPanelLogoOffsetY
        {
            get { return this.appInfoPanelLogoOffsetY; }
            set { this.appInfoPanelLogoOffsetY = value; }
        }
        /// <summary>
        /// Panel background, White at construction.
        /// </summary>
        private SerializableColor appInfoPanelBackColor = new SerializableColor(Color.White);
        [Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("Color de fondo del Panel de Información.")]
        [Bindable(true)]
        [Browsable(true)]
        [Category("Panel Info")]
        public SerializableColor AppInfoPanelBackSerializableColor
        {
            get { return this.appInfoPanelBackColor; }
            set { this.appInfoPanelBackColor = value; }
        }
        /// <summary>
        /// Line color is also White at construction, equal to the background color by value.
        /// </summary>
        private SerializableColor appInfoPanelLineColor = new SerializableColor(Color.White);
        [Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("Color de linea del Panel de Información.")]
        [Bindable(true)]
        [Browsable(true)]
        [Category("Panel Info")]
        public SerializableColor AppInfoPanelLineSerializableColor
        {
            get { return this.appInfoPanelLineColor; }
            set { this.appInfoPanelLineColor = value; }
        }
        /// <summary>
        /// A float rather than an int, so fractional widths such as 1.5 can be stored. It starts at
        /// 1, and 0 or negative values are not rejected.
        /// </summary>
        private float appInfoPanelLineWidth = 1;
        [Description("Grosor de linea del Panel de Información.")]
        [Bindable(true)]
        [Browsable(true)]
        [Category("Panel Info")]
        public float AppInfoPanelLineWidth
        {
            get { return this.appInfoPanelLineWidth; }
            set { this.appInfoPanelLineWidth = value; }
        }
        #endregion

        #region Miembros para el panel Izquierdo
        /// <summary>
        /// Line color of the left panel, the named color WhiteSmoke.
        /// </summary>
        private SerializableColor appLeftPanelLineColor = new SerializableColor(Color.WhiteSmoke);
        [Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("Color de linea")]
        [Bindable(true)]
        [Browsable(true)]
        [Category("Panel Izquierdo")]
        public SerializableColor AppLeftPanelLineColor
        {
            get { return appLeftPanelLineColor; }
            set { appLeftPanelLineColor = value; }
        }
        /// <summary>
        /// This is the only path field with no initializer, so it starts as null rather than an
        /// empty string. Readers need a null check before using its length or content.
        /// </summary>
        private string appLeftPanelPattern;
        [Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("Textura de fondo")]
        [Bindable(true)]
        [Browsable(true)]
        [Category("Panel Izquierdo")]
        public string AppLeftPanelPattern
        {
            get { return appLeftPanelPattern; }
            set { appLeftPanelPattern = value; }
        }
        /// <summary>
        /// No access modifier, so the field is private by C# default. AnchorStyles is a flags enum
        /// (Top = 1, Bottom = 2, Left = 4, Right = 8), so one value can name several edges: Top |
        /// Left is 5, and all four together is 15. None (0) selects no edge.
        /// </summary>
        AnchorStyles appLeftPanelBordersToDraw = AnchorStyles.None;
        [Description("Bordes que se van a dibujar")]
        [Bindable(true)]
        [Browsable(true)]
        [Category("Panel Izquierdo")]
        public AnchorStyles AppLeftPanelBordersToDraw
        {
            get { return appLeftPanelBordersToDraw; }
            // Any combination of AnchorStyles bits, or any integer cast to the enum, is stored
            // unchecked.
            set { appLeftPanelBordersToDraw = value; }
        }
        #endregion
    }
}
