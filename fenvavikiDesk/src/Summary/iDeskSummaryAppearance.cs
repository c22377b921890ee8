/*
 * Holds the look of a summary screen as a flat set of settable values: fonts, colors, image or
 * texture paths, sizes, offsets, alignments and border flags. They are grouped by region into the
 * button bar, the order-number bar, panel textures, two tabs and two side panels. Each value lives
 * in a private field whose initializer sets its default. A public property exposes it with
 * System.ComponentModel attributes, so a PropertyGrid can list it under a category, show its
 * description and open a matching editor. No member reads another and no order of calls is needed.
 * Setters store whatever they receive without checks.
 */
using fenvavik.utils;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;

namespace fenvavik.iDesk
{
	/// <summary>
	/// Implements ViewInterfaces.IAppearanceBase and adds only fields and properties. With no
	/// explicit constructor, every default comes from the field initializers, which run again for
	/// each new instance.
	/// </summary>
	public class iDeskSummaryAppearance : ViewInterfaces.IAppearanceBase
	{
		#region ** Barra de botones **
		/// <summary>
		/// Each instance builds its own Font here and wraps it in SerializableFont. The
		/// Font(string, float) constructor measures in points by default, so this is Arial at 8
		/// points.
		/// </summary>
		SerializableFont appFenvavikRightsFont = new SerializableFont(new Font("Arial", 8));
		/// <summary>
		/// SerializeFontEditor is the editor a PropertyGrid opens for this value. Category picks
		/// the group heading and Description the help text. Browsable(true) keeps the property
		/// listed, and Bindable(true) offers it for data binding. The same attribute set repeats on
		/// the properties below.
		/// </summary>
		[Editor(typeof(SerializeFontEditor), typeof(UITypeEditor))]
		[Description("Fuente del Fenvavik Rights")]
		[Category("Barra Botones")]
		[Browsable(true)]
		[Bindable(true)]
		public SerializableFont AppFenvavikRightsFont
		{
			// The getter hands back the field as stored; nothing is built or converted on read.
			get { return appFenvavikRightsFont; }
			// Any value is accepted here, null included. No check is made and no event is raised,
			// so nothing in this class tells a view that already drew with the old font about the
			// change.
			set { appFenvavikRightsFont = value; }
		}
		/// <summary>
		/// Default text color is white.
		/// </summary>
		SerializableColor appFenvavikRightsTextColor = new SerializableColor(Color.White);
		/// <summary>
		/// SerializeColorEditor is the editor attached to every SerializableColor property in the
		/// class.
		/// </summary>
		[Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
		[Description("Color de Fenvavik Rights")]
		[Category("Barra Inferior")]
		[Browsable(true)]
		[Bindable(true)]
		public SerializableColor AppFenvavikRightsTextColor
		{
			// Like every getter here, it returns the field directly with no fallback when the
			// field has been set to null.
			get { return appFenvavikRightsTextColor; }
			set { appFenvavikRightsTextColor = value; }
		}

		/// <summary>
		/// Right1, Right2 and Right3 each get their own font and text color with the same defaults,
		/// Arial 8 and black. Changing one button leaves the other two as they were.
		/// </summary>
		SerializableFont appButtonRight1Font = new SerializableFont(new Font("Arial", 8));
		[Editor(typeof(SerializeFontEditor), typeof(UITypeEditor))]
		[Description("Fuente del boton Right1")]
		[Category("Barra Botones")]
		[Browsable(true)]
		[Bindable(true)]
		public SerializableFont AppButtonRight1Font
		{
			get { return appButtonRight1Font; }
			set { appButtonRight1Font = value; }
		}
		/// <summary>
		/// Black by default, unlike the white default of the rights text above.
		/// </summary>
		SerializableColor appButtonRight1TextColor = new SerializableColor(Color.Black);
		[Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
		[Description("Color del texto del boton Right1")]
		[Category("Barra Botones")]
		[Browsable(true)]
		[Bindable(true)]
		public SerializableColor AppButtonRight1TextColor
		{
			// Returns the Right1 color only; the three buttons share no field.
			get { return appButtonRight1TextColor; }
			set { appButtonRight1TextColor = value; }
		}

		/// <summary>
		/// Second button font, a separate Font instance from the Right1 font even though both start
		/// as Arial 8.
		/// </summary>
		SerializableFont appButtonRight2Font = new SerializableFont(new Font("Arial", 8));
		[Editor(typeof(SerializeFontEditor), typeof(UITypeEditor))]
		[Description("Fuente del boton Right2")]
		[Category("Barra Botones")]
		[Browsable(true)]
		[Bindable(true)]
		public SerializableFont AppButtonRight2Font
		{
			get { return appButtonRight2Font; }
			set { appButtonRight2Font = value; }
		}
		/// <summary>
		/// Second button text color, black like Right1.
		/// </summary>
		SerializableColor appButtonRight2TextColor = new SerializableColor(Color.Black);
		[Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
		[Description("Color del texto del boton Right2")]
		[Category("Barra Botones")]
		[Browsable(true)]
		[Bindable(true)]
		public SerializableColor AppButtonRight2TextColor
		{
			get { return appButtonRight2TextColor; }
			set { appButtonRight2TextColor = value; }
		}

		/// <summary>
		/// Third button font, again its own Arial 8 instance.
		/// </summary>
		SerializableFont appButtonRight3Font = new SerializableFont(new Font("Arial", 8));
		[Editor(typeof(SerializeFontEditor), typeof(UITypeEditor))]
		[Description("Fuente del boton Right3")]
		[Category("Barra Botones")]
		[Browsable(true)]
		[Bindable(true)]
		public SerializableFont AppButtonRight3Font
		{
			get { return appButtonRight3Font; }
			set { appButtonRight3Font = value; }
		}
		/// <summary>
		/// Third button text color; the three black defaults are separate objects set
		/// independently.
		/// </summary>
		SerializableColor appButtonRight3TextColor = new SerializableColor(Color.Black);
		[Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
		[Description("Color del texto del boton Right3")]
		[Category("Barra Botones")]
		[Browsable(true)]
		[Bindable(true)]
		public SerializableColor AppButtonRight3TextColor
		{
			get { return appButtonRight3TextColor; }
			set { appButtonRight3TextColor = value; }
		}

		#endregion

		#region ** Barra de OrderNumber **
		
		/// <summary>
		/// Color.FromArgb with three arguments gives an opaque color, here 242 on each of red,
		/// green and blue, a light gray.
		/// </summary>
		SerializableColor appOrderNumberPanelBackColor = new SerializableColor(Color.FromArgb(242, 242, 242));
		[Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
		[Description("Color del fondo del panel que contiene la pastilla del OrderNumber")]
		[Category("Barra Order Number")]
		[Browsable(true)]
		[Bindable(true)]
		public SerializableColor AppOrderNumberPanelBackColor
		{
			get { return appOrderNumberPanelBackColor; }
			set { appOrderNumberPanelBackColor = value; }
		}

		/// <summary>
		/// The same three-channel form gives 153 per channel, a mid gray. It is darker than the 242
		/// background above, so the line stands out from the fill by default.
		/// </summary>
		SerializableColor appOrderNumberPanelLineColor = new SerializableColor(Color.FromArgb(153, 153, 153));
		[Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
		[Description("Color de linea del panel que contiene la pastilla del OrderNumber")]
		[Category("Barra Order Number")]
		[Browsable(true)]
		[Bindable(true)]
		public SerializableColor AppOrderNumberPanelLineColor
		{
			get { return appOrderNumberPanelLineColor; }
			set { appOrderNumberPanelLineColor = value; }
		}

		/// <summary>
		/// Path properties start as String.Empty rather than null, and the getter returns that
		/// until a value is set. RelativeFileNameEditor is the editor the grid opens for this kind
		/// of value.
		/// </summary>
		string appOrderNumberPanelPic = String.Empty;
		[Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
		[Description("Dibujo del OrderPanel")]
		[Category("Barra Order Number")]
		[Browsable(true)]
		[Bindable(true)]
		public string AppOrderNumberPanelPic
		{
			// Returned as the plain string stored; nothing here opens or checks the file.
			get { return appOrderNumberPanelPic; }
			set { appOrderNumberPanelPic = value; }
		}

		/// <summary>
		/// Panel text defaults to Arial 8, while the pastilla text below defaults to Arial 18, more
		/// than twice its size.
		/// </summary>
		SerializableFont appOrderNumberPanelTextFont = new SerializableFont(new Font("Arial", 8));
		[Editor(typeof(SerializeFontEditor), typeof(UITypeEditor))]
		[Description("Fuente del texto que aparece en el OrderNumber Panel")]
		[Category("Barra Order Number")]
		[Browsable(true)]
		[Bindable(true)]
		public SerializableFont AppOrderNumberPanelTextFont
		{
			get { return appOrderNumberPanelTextFont; }
			set { appOrderNumberPanelTextFont = value; }
		}

		/// <summary>
		/// Opaque gray with 115 on each channel.
		/// </summary>
		SerializableColor appOrderNumberPanelTextColor = new SerializableColor(Color.FromArgb(115, 115, 115));
		[Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
		[Description("Color del texto que aparece en el OrderNumberPanel")]
		[Category("Barra Order Number")]
		[Browsable(true)]
		[Bindable(true)]
		public SerializableColor AppOrderNumberPanelTextColor
		{
			get { return appOrderNumberPanelTextColor; }
			set { appOrderNumberPanelTextColor = value; }
		}

		/// <summary>
		/// First color of the pastilla background gradient per its Description, white by default.
		/// </summary>
		SerializableColor appOrderNumberPanelPastillaBackColor1 = new SerializableColor(Color.White);
		[Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
		[Description("Color1 del gradiente de fondo de la pastilla")]
		[Category("Barra Order Number")]
		[Browsable(true)]
		[Bindable(true)]
		public SerializableColor AppOrderNumberPanelPastillaBackColor1
		{
			get { return appOrderNumberPanelPastillaBackColor1; }
			set { appOrderNumberPanelPastillaBackColor1 = value; }
		}

		/// <summary>
		/// Arial at 18 points, built per instance like the other fonts.
		/// </summary>
		SerializableFont appOrderNumberPanelPastillaTextFont = new SerializableFont(new Font("Arial", 18));
		[Editor(typeof(SerializeFontEditor), typeof(UITypeEditor))]
		[Description("Fuente del texto de la pastilla")]
		[Category("Barra Order Number")]
		[Browsable(true)]
		[Bindable(true)]
		public SerializableFont AppOrderNumberPanelPastillaTextFont
		{
			get { return appOrderNumberPanelPastillaTextFont; }
			set { appOrderNumberPanelPastillaTextFont = value; }
		}

		/// <summary>
		/// Opaque RGB 2, 83, 126, a dark blue.
		/// </summary>
		SerializableColor appOrderNumberPanelPastillaTextColor = new SerializableColor(Color.FromArgb(2, 83, 126));
		[Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
		[Description("Color del texto de la pastilla")]
		[Category("Barra Order Number")]
		[Browsable(true)]
		[Bindable(true)]
		public SerializableColor AppOrderNumberPanelPastillaTextColor
		{
			get { return appOrderNumberPanelPastillaTextColor; }
			set { appOrderNumberPanelPastillaTextColor = value; }
		}

		/// <summary>
		/// ContentAlignment holds a vertical and a horizontal part in one value, so MiddleCenter
		/// centers the text both ways. With no Editor attribute on the property, the grid falls
		/// back to whatever editor the ContentAlignment type itself declares.
		/// </summary>
		ContentAlignment appOrderNumberPanelPastillaTextHorizontalAlignment = ContentAlignment.MiddleCenter;
		[Description("Alineación del texto de la pastilla")]
		[Category("Barra Order Number")]
		[Browsable(true)]
		[Bindable(true)]
		public ContentAlignment AppOrderNumberPanelPastillaTextHorizontalAlignment
		{
			get { return appOrderNumberPanelPastillaTextHorizontalAlignment; }
			set { appOrderNumberPanelPastillaTextHorizontalAlignment = value; }
		}


		#endregion

		#region ** Estilo visual de texturas y colores de paneles
		/// <summary>
		/// Texture path for the main panel, grouped under "Otros". Like every path here it is a
		/// plain string, so nothing checks that the file exists when it is set.
		/// </summary>
		string appBackMainPanelTexture = string.Empty;
		[Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
		[Description("Textura de fondo del panel principal")]
		[Category("Otros")]
		[Browsable(true)]
		[Bindable(true)]
		public string AppBackMainPanelTexture
		{
			get { return appBackMainPanelTexture; }
			set { appBackMainPanelTexture = value; }
		}

		/// <summary>
		/// Grouped under "Barra Botones" together with the button fonts and colors.
		/// </summary>
		string appButtonPanelTexture = string.Empty;
		[Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
		[Description("Textura de fondo de la barra de botones")]
		[Category("Barra Botones")]
		[Browsable(true)]
		[Bindable(true)]
		public string AppButtonPanelTexture
		{
			get { return appButtonPanelTexture; }
			set { appButtonPanelTexture = value; }
		}

		/// <summary>
		/// Filed under "Barra Inferior", the same heading as the bottom logo further down.
		/// </summary>
		string appBottomPanelTexture = string.Empty;
		[Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
		[Description("Textura de fondo de la barra inferior")]
		[Category("Barra Inferior")]
		[Browsable(true)]
		[Bindable(true)]
		public string AppBottomPanelTexture
		{
			get { return appBottomPanelTexture; }
			set { appBottomPanelTexture = value; }
		}

		/// <summary>
		/// The top panel's texture and its left and right images form the "Panel Superior" group,
		/// and all three start as String.Empty.
		/// </summary>
		string appTopPanelTexture = string.Empty;
		[Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
		[Description("Textura de fondo del panel superior")]
		[Category("Panel Superior")]
		[Browsable(true)]
		[Bindable(true)]
		public string AppTopPanelTexture
		{
			get { return appTopPanelTexture; }
			set { appTopPanelTexture = value; }
		}
		/// <summary>
		/// Left image path for the top panel, independent of the texture above.
		/// </summary>
		string appTopPanelLeftImage = string.Empty;
		[Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
		[Description("Imagen izquierda del panel superior")]
		[Category("Panel Superior")]
		[Browsable(true)]
		[Bindable(true)]
		public string AppTopPanelLeftImage
		{
			get { return appTopPanelLeftImage; }
			set { appTopPanelLeftImage = value; }
		}

	
		/// <summary>
		/// Right image path, the counterpart of the left image.
		/// </summary>
		string appTopPanelRightImage = string.Empty;
		[Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
		[Description("Imagen derecha del panel superior")]
		[Category("Panel Superior")]
		[Browsable(true)]
		[Bindable(true)]
		public string AppTopPanelRightImage
		{
			get { return appTopPanelRightImage; }
			set { appTopPanelRightImage = value; }
		}

		/// <summary>
		/// Logo path for the bottom bar.
		/// </summary>
		string appBottomPanelLogo = string.Empty;
		[Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
		[Description("Logo de la Barra Inferior")]
		[Category("Barra Inferior")]
		[Browsable(true)]
		[Bindable(true)]
		public string AppBottomPanelLogo
		{
			get { return appBottomPanelLogo; }
			set { appBottomPanelLogo = value; }
		}

		#endregion

		#region ** Propiedades para las pestañas que salen a la derecha de la Pestaña '+' **
		#region ** Propiedades para la pestaña de Datos seleccionados **

		/// <summary>
		/// Logo path for the selected-data tab. Several of the tab settings that follow come in
		/// pairs, one pair for each gradient and each edge line.
		/// </summary>
		string appPestañaDatosLogo = string.Empty;
		[Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
		[Description("Imagen de la pestaña de Datos Seleccionados")]
		[Category("Pestaña Datos Seleccionados")]
		[Browsable(true)]
		[Bindable(true)]
		public string AppPestañaDatosLogo
		{
			get { return appPestañaDatosLogo; }
			set { appPestañaDatosLogo = value; }
		}

		/// <summary>
		/// Tab height defaults to 24, larger than the 17 used for the order-detail tab. It is an
		/// int with no range check, so zero or negative values are stored as given.
		/// </summary>
		int appPestañaDatosTabHeight = 24;
		[Description("Altura del Tab de la pestaña")]
		[Category("Pestaña Datos Seleccionados")]
		[Browsable(true)]
		[Bindable(true)]
		public int AppPestañaDatosTabHeight
		{
			get { return appPestañaDatosTabHeight; }
			set { appPestañaDatosTabHeight = value; }
		}

		/// <summary>
		/// The tab gradient runs from 202 gray here to 129 gray in Color2, light to dark by
		/// default.
		/// </summary>
		SerializableColor appPestañaDatosTabBackColor1 = new SerializableColor(Color.FromArgb(202, 202, 202));
		[Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
		[Description("Color1 del gradiente de fondo del tab de la pestaña.")]
		[Category("Pestaña Datos Seleccionados")]
		[Browsable(true)]
		[Bindable(true)]
		public SerializableColor AppPestañaDatosTabBackColor1
		{
			get { return appPestañaDatosTabBackColor1; }
			set { appPestañaDatosTabBackColor1 = value; }
		}

		/// <summary>
		/// Second gradient stop, 129 per channel.
		/// </summary>
		SerializableColor appPestañaDatosTabBackColor2 = new SerializableColor(Color.FromArgb(129, 129, 129));
		[Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
		[Description("Color2 del gradiente de fondo del tab de la pestaña")]
		[Category("Pestaña Datos Seleccionados")]
		[Browsable(true)]
		[Bindable(true)]
		public SerializableColor AppPestañaDatosTabBackColor2
		{
			get { return appPestañaDatosTabBackColor2; }
			set { appPestañaDatosTabBackColor2 = value; }
		}

		/// <summary>
		/// Color.DimGray, a named System.Drawing color, is the default tab shadow.
		/// </summary>
		SerializableColor appPestañaDatosTabShadowColor = new SerializableColor(Color.DimGray);
		[Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
		[Description("Color de la sombrita del tab de la pestaña")]
		[Category("Pestaña Datos Seleccionados")]
		[Browsable(true)]
		[Bindable(true)]
		public SerializableColor AppPestañaDatosTabShadowColor
		{
			get { return appPestañaDatosTabShadowColor; }
			set { appPestañaDatosTabShadowColor = value; }
		}

		/// <summary>
		/// White by default, the same as the tab text color below.
		/// </summary>
		SerializableColor appPestañaDatosTabLineColor = new SerializableColor(Color.White);
		[Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
		[Description("Color de la linea de brillo del tab de la pestaña")]
		[Category("Pestaña Datos Seleccionados")]
		[Browsable(true)]
		[Bindable(true)]
		public SerializableColor AppPestañaDatosTabLineColor
		{
			get { return appPestañaDatosTabLineColor; }
			set { appPestañaDatosTabLineColor = value; }
		}

		/// <summary>
		/// Tahoma 9 bold; the three-argument Font constructor adds the FontStyle.
		/// </summary>
		SerializableFont appPestañaDatosTabTextFont = new SerializableFont(new Font("Tahoma", 9, FontStyle.Bold));
		[Editor(typeof(SerializeFontEditor), typeof(UITypeEditor))]
		[Description("Fuente del texto del tab de la pestaña")]
		[Category("Pestaña Datos Seleccionados")]
		[Browsable(true)]
		[Bindable(true)]
		public SerializableFont AppPestañaDatosTabTextFont
		{
			get { return appPestañaDatosTabTextFont; }
			set { appPestañaDatosTabTextFont = value; }
		}

		/// <summary>
		/// White text on the gray tab gradient by default.
		/// </summary>
		SerializableColor appPestañaDatosTabTextColor = new SerializableColor(Color.White);
		[Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
		[Description("Color del texto del tab de la pestaña")]
		[Category("Pestaña Datos Seleccionados")]
		[Browsable(true)]
		[Bindable(true)]
		public SerializableColor AppPestañaDatosTabTextColor
		{
			get { return appPestañaDatosTabTextColor; }
			set { appPestañaDatosTabTextColor = value; }
		}

		/// <summary>
		/// StringAlignment.Near puts text at the start of the line, the left edge for left-to-right
		/// text. The Editor attribute names the base UITypeEditor class, whose default edit style
		/// is None, so it attaches no editor window of its own. The "Alingment" spelling is part of
		/// the public property name, so renaming it changes that name.
		/// </summary>
		StringAlignment appPestañaDatosTabTextAlingment = StringAlignment.Near;
		[Description("Alineacion del texto del tab de la pestaña")]
		[Category("Pestaña Datos Seleccionados")]
		[Browsable(true)]
		[Bindable(true)]
		[Editor(typeof(UITypeEditor), typeof(UITypeEditor))]
		public StringAlignment AppPestañaDatosTabTextAlingment
		{
			get { return appPestañaDatosTabTextAlingment; }
			set { appPestañaDatosTabTextAlingment = value; }
		}

		/// <summary>
		/// The box gradient repeats the tab's defaults, 202 and 129 gray, so tab and box match
		/// until one of them is changed.
		/// </summary>
		SerializableColor appPestañaDatosBackColor1 = new SerializableColor(Color.FromArgb(202, 202, 202));
		[Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
		[Description("Color1 del gradiente de fondo del cuadro de la pestaña")]
		[Category("Pestaña Datos Seleccionados")]
		[Browsable(true)]
		[Bindable(true)]
		public SerializableColor AppPestañaDatosBackColor1
		{
			get { return appPestañaDatosBackColor1; }
			set { appPestañaDatosBackColor1 = value; }
		}

		SerializableColor appPestañaDatosBackColor2 = new SerializableColor(Color.FromArgb(129, 129, 129));
		[Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
		[Description("Color2 del gradiente de fondo del cuadro de la pestaña")]
		[Category("Pestaña Datos Seleccionados")]
		[Browsable(true)]
		[Bindable(true)]
		public SerializableColor AppPestañaDatosBackColor2
		{
			get { return appPestañaDatosBackColor2; }
			set { appPestañaDatosBackColor2 = value; }
		}

		/// <summary>
		/// The two bright-line colors, 231 and 203, are lighter than the two shadow-line colors,
		/// 109 and 77. This fits their Descriptions of the top-left and bottom-right edges.
		/// </summary>
		SerializableColor appPestañaDatosBrightLineColor1 = new SerializableColor(Color.FromArgb(231, 231, 231));
		[Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
		[Description("Color1 de la linea izquierda-superior del cuadro de la pestaña")]
		[Category("Pestaña Datos Seleccionados")]
		[Browsable(true)]
		[Bindable(true)]
		public SerializableColor AppPestañaDatosBrightLineColor1
		{
			get { return appPestañaDatosBrightLineColor1; }
			set { appPestañaDatosBrightLineColor1 = value; }
		}

		/// <summary>
		/// Second bright-line color, 203 per channel.
		/// </summary>
		SerializableColor appPestañaDatosBrightLineColor2 = new SerializableColor(Color.FromArgb(203, 203, 203));
		[Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
		[Description("Color2 de la linea izquierda-superior del cuadro de la pestaña")]
		[Category("Pestaña Datos Seleccionados")]
		[Browsable(true)]
		[Bindable(true)]
		public SerializableColor AppPestañaDatosBrightLineColor2
		{
			get { return appPestañaDatosBrightLineColor2; }
			set { appPestañaDatosBrightLineColor2 = value; }
		}

		/// <summary>
		/// First shadow-line color, 109 per channel.
		/// </summary>
		SerializableColor appPestañaDatosShadowLineColor1 = new SerializableColor(Color.FromArgb(109, 109, 109));
		[Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
		[Description("Color1 de la linea derecha-inferior del cuadro de la pestaña")]
		[Category("Pestaña Datos Seleccionados")]
		[Browsable(true)]
		[Bindable(true)]
		public SerializableColor AppPestañaDatosShadowLineColor1
		{
			get { return appPestañaDatosShadowLineColor1; }
			set { appPestañaDatosShadowLineColor1 = value; }
		}

		/// <summary>
		/// Second shadow-line color, 77 per channel, the darkest gray in this tab's settings.
		/// </summary>
		SerializableColor appPestañaDatosShadowLineColor2 = new SerializableColor(Color.FromArgb(77, 77, 77));
		[Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
		[Description("Color2 de la linea derecha-inferior del cuadro de la pestaña")]
		[Category("Pestaña Datos Seleccionados")]
		[Browsable(true)]
		[Bindable(true)]
		public SerializableColor AppPestañaDatosShadowLineColor2
		{
			get { return appPestañaDatosShadowLineColor2; }
			set { appPestañaDatosShadowLineColor2 = value; }
		}


		/// <summary>
		/// Row height 15, the same default as the detail table, stored as an int without bounds.
		/// </summary>
		int appPestañaDatosTablesRowHeight = 15;
		[Description("Altura de las filas de las tablas")]
		[Category("Pestaña Datos Seleccionados")]
		[Browsable(true)]
		[Bindable(true)]
		public int AppPestañaDatosTablesRowHeight
		{
			get { return appPestañaDatosTablesRowHeight; }
			set { appPestañaDatosTablesRowHeight = value; }
		}

		/// <summary>
		/// Header and row fonts both default to Tahoma 8 but are separate instances, so changing
		/// one leaves the other as it was.
		/// </summary>
		SerializableFont appPestañaDatosTablesHeaderFont = new SerializableFont(new Font("Tahoma", 8));
		[Editor(typeof(SerializeFontEditor), typeof(UITypeEditor))]
		[Description("Fuente de la cabecera de las tablas")]
		[Category("Pestaña Datos Seleccionados")]
		[Browsable(true)]
		[Bindable(true)]
		public SerializableFont AppPestañaDatosTablesHeaderFont
		{
			get { return appPestañaDatosTablesHeaderFont; }
			set { appPestañaDatosTablesHeaderFont = value; }
		}

		SerializableFont appPestañaDatosTablesRowFont = new SerializableFont(new Font("Tahoma", 8));
		[Editor(typeof(SerializeFontEditor), typeof(UITypeEditor))]
		[Description("Fuente de los datos de las tablas")]
		[Category("Pestaña Datos Seleccionados")]
		[Browsable(true)]
		[Bindable(true)]
		public SerializableFont AppPestañaDatosTablesRowFont
		{
			get { return appPestañaDatosTablesRowFont; }
			set { appPestañaDatosTablesRowFont = value; }
		}

		/// <summary>
		/// Opaque gray with 119 on each channel for table data text.
		/// </summary>
		SerializableColor appPestañaDatosTablesRowTextColor = new SerializableColor(Color.FromArgb(119, 119, 119));
		[Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
		[Description("Color del texto de los datos de las tablas")]
		[Category("Pestaña Datos Seleccionados")]
		[Browsable(true)]
		[Bindable(true)]
		public SerializableColor AppPestañaDatosTablesRowTextColor
		{
			get { return appPestañaDatosTablesRowTextColor; }
			set { appPestañaDatosTablesRowTextColor = value; }
		}

		/// <summary>
		/// This and the alternate color below both default to white, so rows show no striping until
		/// one is changed. The detail tab instead alternates white with 240 gray.
		/// </summary>
		SerializableColor appPestañaDatosTablesBackRowColor = new SerializableColor(Color.White);
		[Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
		[Description("Color de fondo de las filas pares de las tablas")]
		[Category("Pestaña Datos Seleccionados")]
		[Browsable(true)]
		[Bindable(true)]
		public SerializableColor AppPestañaDatosTablesBackRowColor
		{
			get { return appPestañaDatosTablesBackRowColor; }
			set { appPestañaDatosTablesBackRowColor = value; }
		}


		/// <summary>
		/// The Description calls these the odd rows; the default is white, like the even rows.
		/// </summary>
		SerializableColor appPestañaDatosTablesBackRowAlternateColor = new SerializableColor(Color.White);
		[Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
		[Description("Color de fondo de las filas impares de las tablas")]
		[Category("Pestaña Datos Seleccionados")]
		[Browsable(true)]
		[Bindable(true)]
		public SerializableColor AppPestañaDatosTablesBackRowAlternateColor
		{
			get { return appPestañaDatosTablesBackRowAlternateColor; }
			set { appPestañaDatosTablesBackRowAlternateColor = value; }
		}

		/// <summary>
		/// The Cliente and Facturación headers share the same default, RGB 152, 0, 57, a dark red.
		/// </summary>
		SerializableColor appPestañaDatosTablesDatosClienteHeaderBackColor = new SerializableColor(Color.FromArgb(152,0,57));
		[Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
		[Description("Color de fondo de la cabecera de los datos de cliente")]
		[Category("Pestaña Datos Seleccionados")]
		[Browsable(true)]
		[Bindable(true)]
		public SerializableColor AppPestañaDatosTablesDatosClienteHeaderBackColor
		{
			get { return appPestañaDatosTablesDatosClienteHeaderBackColor; }
			set { appPestañaDatosTablesDatosClienteHeaderBackColor = value; }
		}

		SerializableColor appPestañaDatosTablesDatosFacturaciónHeaderBackColor = new SerializableColor(Color.FromArgb(152,0,57));
		[Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
		[Description("Color de fondo de la cabecera de los datos de facturación")]
		[Category("Pestaña Datos Seleccionados")]
		[Browsable(true)]
		[Bindable(true)]
		public SerializableColor AppPestañaDatosTablesDatosFacturaciónHeaderBackColor
		{
			get { return appPestañaDatosTablesDatosFacturaciónHeaderBackColor; }
			set { appPestañaDatosTablesDatosFacturaciónHeaderBackColor = value; }
		}


		/// <summary>
		/// RGB 0, 101, 53, a dark green, for the recogida or entrega header.
		/// </summary>
		SerializableColor appPestañaDatosTablesDatosRecogidaHeaderBackColor = new SerializableColor(Color.FromArgb(0,101,53));
		[Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
		[Description("Color de fondo de la cabecera de los datos de recogida o entrega")]
		[Category("Pestaña Datos Seleccionados")]
		[Browsable(true)]
		[Bindable(true)]
		public SerializableColor AppPestañaDatosTablesDatosRecogidaHeaderBackColor
		{
			get { return appPestañaDatosTablesDatosRecogidaHeaderBackColor; }
			set { appPestañaDatosTablesDatosRecogidaHeaderBackColor = value; }
		}


		/// <summary>
		/// RGB 255, 188, 29, an orange-yellow, for the payment header.
		/// </summary>
		SerializableColor appPestañaDatosTablesDatosPagoHeaderBackColor = new SerializableColor(Color.FromArgb(255,188,29));
		[Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
		[Description("Color de fondo de la cabecera de los datos de pago")]
		[Category("Pestaña Datos Seleccionados")]
		[Browsable(true)]
		[Bindable(true)]
		public SerializableColor AppPestañaDatosTablesDatosPagoHeaderBackColor
		{
			get { return appPestañaDatosTablesDatosPagoHeaderBackColor; }
			set { appPestañaDatosTablesDatosPagoHeaderBackColor = value; }
		}

		/// <summary>
		/// All four header text colors default to white over their colored header backgrounds.
		/// </summary>
		SerializableColor appPestañaDatosTablesDatosClienteHeaderTextColor = new SerializableColor(Color.White);
		[Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
		[Description("Color del texto de la cabecera de los datos de cliente")]
		[Category("Pestaña Datos Seleccionados")]
		[Browsable(true)]
		[Bindable(true)]
		public SerializableColor AppPestañaDatosTablesDatosClienteHeaderTextColor
		{
			get { return appPestañaDatosTablesDatosClienteHeaderTextColor; }
			set { appPestañaDatosTablesDatosClienteHeaderTextColor = value; }
		}

		SerializableColor appPestañaDatosTablesDatosFacturaciónHeaderTextColor = new SerializableColor(Color.White);
		[Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
		[Description("Color del texto de la cabecera de los datos de facturación")]
		[Category("Pestaña Datos Seleccionados")]
		[Browsable(true)]
		[Bindable(true)]
		public SerializableColor AppPestañaDatosTablesDatosFacturaciónHeaderTextColor
		{
			get { return appPestañaDatosTablesDatosFacturaciónHeaderTextColor; }
			set { appPestañaDatosTablesDatosFacturaciónHeaderTextColor = value; }
		}

		SerializableColor appPestañaDatosTablesDatosRecogidaHeaderTextColor = new SerializableColor(Color.White);
		[Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
		[Description("Color del texto de la cabecera de los datos de recogida o entrega")]
		[Category("Pestaña Datos Seleccionados")]
		[Browsable(true)]
		[Bindable(true)]
		public SerializableColor AppPestañaDatosTablesDatosRecogidaHeaderTextColor
		{
			get { return appPestañaDatosTablesDatosRecogidaHeaderTextColor; }
			set { appPestañaDatosTablesDatosRecogidaHeaderTextColor = value; }
		}

		SerializableColor appPestañaDatosTablesDatosPagoHeaderTextColor = new SerializableColor(Color.White);
		[Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
		[Description("Color del texto de la cabecera de los datos de pago")]
		[Category("Pestaña Datos Seleccionados")]
		[Browsable(true)]
		[Bindable(true)]
		public SerializableColor AppPestañaDatosTablesDatosPagoHeaderTextColor
		{
			get { return appPestañaDatosTablesDatosPagoHeaderTextColor; }
			set { appPestañaDatosTablesDatosPagoHeaderTextColor = value; }
		}
		#endregion


		#region ** Propiedades para la pestaña de Detalle del Pedido **

		/// <summary>
		/// From here, the order-detail tab mirrors the selected-data tab's logo, tab, box and line
		/// settings with the same defaults, except a tab height of 17 instead of 24. Its
		/// Descriptions are empty strings up to the table settings, so the grid shows no help text
		/// for those.
		/// </summary>
		string appPestañaDetallesLogo = string.Empty ;
		[Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
		[Description("")]
		[Category("Pestaña Detalle del Pedido")]
		[Browsable(true)]
		[Bindable(true)]
		public string AppPestañaDetallesLogo
		{
			get { return appPestañaDetallesLogo; }
			set { appPestañaDetallesLogo = value; }
		}

		/// <summary>
		/// 17 here against 24 on the other tab, again without bounds.
		/// </summary>
		int appPestañaDetallesTabHeight = 17;
		[Description("")]
		[Category("Pestaña Detalle del Pedido")]
		[Browsable(true)]
		[Bindable(true)]
		public int AppPestañaDetallesTabHeight
		{
			get { return appPestañaDetallesTabHeight; }
			set { appPestañaDetallesTabHeight = value; }
		}

		/// <summary>
		/// Gradient stops 202 and 129, as on the other tab.
		/// </summary>
		SerializableColor appPestañaDetallesTabBackColor1 = new SerializableColor(Color.FromArgb(202, 202, 202));
		[Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
		[Description("")]
		[Category("Pestaña Detalle del Pedido")]
		[Browsable(true)]
		[Bindable(true)]
		public SerializableColor AppPestañaDetallesTabBackColor1
		{
			get { return appPestañaDetallesTabBackColor1; }
			set { appPestañaDetallesTabBackColor1 = value; }
		}

		SerializableColor appPestañaDetallesTabBackColor2 = new SerializableColor(Color.FromArgb(129, 129, 129));
		[Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
		[Description("")]
		[Category("Pestaña Detalle del Pedido")]
		[Browsable(true)]
		[Bindable(true)]
		public SerializableColor AppPestañaDetallesTabBackColor2
		{
			get { return appPestañaDetallesTabBackColor2; }
			set { appPestañaDetallesTabBackColor2 = value; }
		}

		SerializableColor appPestañaDetallesTabShadowColor = new SerializableColor(Color.DimGray);
		[Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
		[Description("")]
		[Category("Pestaña Detalle del Pedido")]
		[Browsable(true)]
		[Bindable(true)]
		public SerializableColor AppPestañaDetallesTabShadowColor
		{
			get { return appPestañaDetallesTabShadowColor; }
			set { appPestañaDetallesTabShadowColor = value; }
		}

		SerializableColor appPestañaDetallesTabLineColor = new SerializableColor(Color.White);
		[Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
		[Description("")]
		[Category("Pestaña Detalle del Pedido")]
		[Browsable(true)]
		[Bindable(true)]
		public SerializableColor AppPestañaDetallesTabLineColor
		{
			get { return appPestañaDetallesTabLineColor; }
			set { appPestañaDetallesTabLineColor = value; }
		}

		/// <summary>
		/// Tahoma 9 bold, a separate instance from the other tab's identical default.
		/// </summary>
		SerializableFont appPestañaDetallesTabTextFont = new SerializableFont(new Font("Tahoma", 9, FontStyle.Bold));
		[Editor(typeof(SerializeFontEditor), typeof(UITypeEditor))]
		[Description("")]
		[Category("Pestaña Detalle del Pedido")]
		[Browsable(true)]
		[Bindable(true)]
		public SerializableFont AppPestañaDetallesTabTextFont
		{
			get { return appPestañaDetallesTabTextFont; }
			set { appPestañaDetallesTabTextFont = value; }
		}

		SerializableColor appPestañaDetallesTabTextColor = new SerializableColor(Color.White);
		[Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
		[Description("")]
		[Category("Pestaña Detalle del Pedido")]
		[Browsable(true)]
		[Bindable(true)]
		public SerializableColor AppPestañaDetallesTabTextColor
		{
			get { return appPestañaDetallesTabTextColor; }
			set { appPestañaDetallesTabTextColor = value; }
		}

		StringAlignment appPestañaDetallesTabTextAlingment = StringAlignment.Near;
		/// <summary>
		/// Same base UITypeEditor attribute as the other tab's alignment, here placed before
		/// Description; attribute order makes no difference.
		/// </summary>
		[Editor(typeof(UITypeEditor), typeof(UITypeEditor))]
		[Description("")]
		[Category("Pestaña Detalle del Pedido")]
		[Browsable(true)]
		[Bindable(true)]
		public StringAlignment AppPestañaDetallesTabTextAlingment
		{
			get { return appPestañaDetallesTabTextAlingment; }
			set { appPestañaDetallesTabTextAlingment = value; }
		}

		/// <summary>
		/// Box gradient defaults, 202 then 129 gray, match the other tab's box.
		/// </summary>
		SerializableColor appPestañaDetallesBackColor1 = new SerializableColor(Color.FromArgb(202, 202, 202));
		[Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
		[Description("")]
		[Category("Pestaña Detalle del Pedido")]
		[Browsable(true)]
		[Bindable(true)]
		public SerializableColor AppPestañaDetallesBackColor1
		{
			get { return appPestañaDetallesBackColor1; }
			set { appPestañaDetallesBackColor1 = value; }
		}

		SerializableColor appPestañaDetallesBackColor2 = new SerializableColor(Color.FromArgb(129, 129, 129));
		[Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
		[Description("")]
		[Category("Pestaña Detalle del Pedido")]
		[Browsable(true)]
		[Bindable(true)]
		public SerializableColor AppPestañaDetallesBackColor2
		{
			get { return appPestañaDetallesBackColor2; }
			set { appPestañaDetallesBackColor2 = value; }
		}

		SerializableColor appPestañaDetallesBrightLineColor1 = new SerializableColor(Color.FromArgb(231, 231, 231));
		[Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
		[Description("")]
		[Category("Pestaña Detalle del Pedido")]
		[Browsable(true)]
		[Bindable(true)]
		public SerializableColor AppPestañaDetallesBrightLineColor1
		{
			get { return appPestañaDetallesBrightLineColor1; }
			set { appPestañaDetallesBrightLineColor1 = value; }
		}

		SerializableColor appPestañaDetallesBrightLineColor2 = new SerializableColor(Color.FromArgb(203, 203, 203));
		[Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
		[Description("")]
		[Category("Pestaña Detalle del Pedido")]
		[Browsable(true)]
		[Bindable(true)]
		public SerializableColor AppPestañaDetallesBrightLineColor2
		{
			get { return appPestañaDetallesBrightLineColor2; }
			set { appPestañaDetallesBrightLineColor2 = value; }
		}

		SerializableColor appPestañaDetallesShadowLineColor1 = new SerializableColor(Color.FromArgb(109, 109, 109));
		[Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
		[Description("")]
		[Category("Pestaña Detalle del Pedido")]
		[Browsable(true)]
		[Bindable(true)]
		public SerializableColor AppPestañaDetallesShadowLineColor1
		{
			get { return appPestañaDetallesShadowLineColor1; }
			set { appPestañaDetallesShadowLineColor1 = value; }
		}

		SerializableColor appPestañaDetallesShadowLineColor2 = new SerializableColor(Color.FromArgb(77, 77, 77));
		[Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
		[Description("")]
		[Category("Pestaña Detalle del Pedido")]
		[Browsable(true)]
		[Bindable(true)]
		public SerializableColor AppPestañaDetallesShadowLineColor2
		{
			get { return appPestañaDetallesShadowLineColor2; }
			set { appPestañaDetallesShadowLineColor2 = value; }
		}

		
		/// <summary>
		/// Table rows in this tab are 15 high by default, as in the other tab.
		/// </summary>
		int appPestañaDetallesTablesRowHeight = 15;
		[Description("Altura de las filas de la tabla de detalles")]
		[Category("Pestaña Detalle del Pedido")]
		[Browsable(true)]
		[Bindable(true)]
		public int AppPestañaDetallesTablesRowHeight
		{
			get { return appPestañaDetallesTablesRowHeight; }
			set { appPestañaDetallesTablesRowHeight = value; }
		}

		/// <summary>
		/// Tahoma 8 for the header, separate from the row font below.
		/// </summary>
		SerializableFont appPestañaDetallesTablesHeaderFont = new SerializableFont(new Font("Tahoma", 8));
		[Editor(typeof(SerializeFontEditor), typeof(UITypeEditor))]
		[Description("Fuente de la cabecera de la tabla de detalles")]
		[Category("Pestaña Detalle del Pedido")]
		[Browsable(true)]
		[Bindable(true)]
		public SerializableFont AppPestañaDetallesTablesHeaderFont
		{
			get { return appPestañaDetallesTablesHeaderFont; }
			set { appPestañaDetallesTablesHeaderFont = value; }
		}

		/// <summary>
		/// A single header style, 100 gray with white text, where the selected-data tab uses four
		/// colored headers.
		/// </summary>
		SerializableColor appPestañaDetallesTableHeaderBackColor = new SerializableColor(Color.FromArgb(100, 100, 100));
		[Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
		[Description("Color de fondo de la cabecera de la tabla de detalles")]
		[Category("Pestaña Detalle del Pedido")]
		[Browsable(true)]
		[Bindable(true)]
		public SerializableColor AppPestañaDetallesTableHeaderBackColor
		{
			get { return appPestañaDetallesTableHeaderBackColor; }
			set { appPestañaDetallesTableHeaderBackColor = value; }
		}

		SerializableColor appPestañaDetallesTableHeaderTextColor = new SerializableColor(Color.White);
		[Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
		[Description("Color de texto de la cabecera de la tabla de detalles")]
		[Category("Pestaña Detalle del Pedido")]
		[Browsable(true)]
		[Bindable(true)]
		public SerializableColor AppPestañaDetallesTableHeaderTextColor
		{
			get { return appPestañaDetallesTableHeaderTextColor; }
			set { appPestañaDetallesTableHeaderTextColor = value; }
		}

		/// <summary>
		/// Tahoma 8 for data rows.
		/// </summary>
		SerializableFont appPestañaDetallesTablesRowFont = new SerializableFont(new Font("Tahoma", 8));
		[Editor(typeof(SerializeFontEditor), typeof(UITypeEditor))]
		[Description("Fuente de los datos")]
		[Category("Pestaña Detalle del Pedido")]
		[Browsable(true)]
		[Bindable(true)]
		public SerializableFont AppPestañaDetallesTablesRowFont
		{
			get { return appPestañaDetallesTablesRowFont; }
			set { appPestañaDetallesTablesRowFont = value; }
		}

		/// <summary>
		/// Black, darker than the 119 gray used for row text in the other tab.
		/// </summary>
		SerializableColor appPestañaDetallesTablesRowTextColor = new SerializableColor(Color.Black);
		[Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
		[Description("Color de texto de los datos")]
		[Category("Pestaña Detalle del Pedido")]
		[Browsable(true)]
		[Bindable(true)]
		public SerializableColor AppPestañaDetallesTablesRowTextColor
		{
			get { return appPestañaDetallesTablesRowTextColor; }
			set { appPestañaDetallesTablesRowTextColor = value; }
		}

		SerializableColor appPestañaDetallesTablesBackRowColor = new SerializableColor(Color.White);
		[Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
		[Description("Color de fondo de las filas pares de datos")]
		[Category("Pestaña Detalle del Pedido")]
		[Browsable(true)]
		[Bindable(true)]
		public SerializableColor AppPestañaDetallesTablesBackRowColor
		{
			get { return appPestañaDetallesTablesBackRowColor; }
			set { appPestañaDetallesTablesBackRowColor = value; }
		}

		/// <summary>
		/// 240 gray on odd rows against white even rows gives light striping by default.
		/// </summary>
		SerializableColor appPestañaDetallesTablesBackRowAlternateColor = new SerializableColor(Color.FromArgb(240, 240, 240));
		[Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
		[Description("Color de fondo de las filas impares de datos")]
		[Category("Pestaña Detalle del Pedido")]
		[Browsable(true)]
		[Bindable(true)]
		public SerializableColor AppPestañaDetallesTablesBackRowAlternateColor
		{
			get { return appPestañaDetallesTablesBackRowAlternateColor; }
			set { appPestañaDetallesTablesBackRowAlternateColor = value; }
		}

		#endregion
		#endregion


		#region ** Paneles laterales **

		#region ** Panel Info **
		/// <summary>
		/// Color.Orange for titles. The public property is named AppInfoPanelTitleSerializableColor
		/// while the field is appInfoPanelTitleColor, and only the property name is visible outside
		/// the class.
		/// </summary>
		SerializableColor appInfoPanelTitleColor = new SerializableColor(Color.Orange);
		[Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
		[Description("Color del texto del título")]
		[Category("Panel Info")]
		[Browsable(true)]
		[Bindable(true)]
		public SerializableColor AppInfoPanelTitleSerializableColor
		{
			get { return appInfoPanelTitleColor; }
			set { appInfoPanelTitleColor = value; }
		}

		/// <summary>
		/// Arial 8 for titles, the same as the content font below but a separate instance.
		/// </summary>
		SerializableFont appInfoPanelTitleSerializableFont = new SerializableFont(new Font("Arial", 8));
		[Editor(typeof(SerializeFontEditor), typeof(UITypeEditor))]
		[Description("Fuente del texto del título")]
		[Category("Panel Info")]
		[Browsable(true)]
		[Bindable(true)]
		public SerializableFont AppInfoPanelTitleSerializableFont
		{
			get { return appInfoPanelTitleSerializableFont; }
			set { appInfoPanelTitleSerializableFont = value; }
		}

		/// <summary>
		/// Gray content text under orange titles by default; its property name also carries the
		/// SerializableColor suffix.
		/// </summary>
		SerializableColor appInfoPanelContentColor = new SerializableColor(Color.Gray);
		[Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
		[Description("Color del texto del contenido")]
		[Category("Panel Info")]
		[Browsable(true)]
		[Bindable(true)]
		public SerializableColor AppInfoPanelContentSerializableColor
		{
			get { return appInfoPanelContentColor; }
			set { appInfoPanelContentColor = value; }
		}

		SerializableFont appInfoPanelContentSerializableFont = new SerializableFont(new Font("Arial", 8));
		[Editor(typeof(SerializeFontEditor), typeof(UITypeEditor))]
		[Description("Fuente del texto del contenido")]
		[Category("Panel Info")]
		[Browsable(true)]
		[Bindable(true)]
		public SerializableFont AppInfoPanelContentSerializableFont
		{
			get { return appInfoPanelContentSerializableFont; }
			set { appInfoPanelContentSerializableFont = value; }
		}

		/// <summary>
		/// The four text offsets default to 50 left, 20 right, 15 top and 5 bottom. They are
		/// independent ints with no check that together they fit the panel.
		/// </summary>
		int appInfoPanelStringsRectOffsetLeft = 50;
		[Description("Separacion izquierda del texto del Panel de Información")]
		[Category("Panel Info")]
		[Browsable(true)]
		[Bindable(true)]
		public int AppInfoPanelStringsRectOffsetLeft
		{
			get { return appInfoPanelStringsRectOffsetLeft; }
			set { appInfoPanelStringsRectOffsetLeft = value; }
		}

		int appInfoPanelStringsRectOffsetRight = 20;
		[Description("Separacion derecha del texto del Panel de Información")]
		[Category("Panel Info")]
		[Browsable(true)]
		[Bindable(true)]
		public int AppInfoPanelStringsRectOffsetRight
		{
			get { return appInfoPanelStringsRectOffsetRight; }
			set { appInfoPanelStringsRectOffsetRight = value; }
		}

		int appInfoPanelStringsRectOffsetTop = 15;
		[Description("Separacion superior del texto del Panel de Información")]
		[Category("Panel Info")]
		[Browsable(true)]
		[Bindable(true)]
		public int AppInfoPanelStringsRectOffsetTop
		{
			get { return appInfoPanelStringsRectOffsetTop; }
			set { appInfoPanelStringsRectOffsetTop = value; }
		}

		int appInfoPanelStringsRectOffsetBottom = 5;
		[Description("Separacion inferior del texto del Panel de Información")]
		[Category("Panel Info")]
		[Browsable(true)]
		[Bindable(true)]
		public int AppInfoPanelStringsRectOffsetBottom
		{
			get { return appInfoPanelStringsRectOffsetBottom; }
			set { appInfoPanelStringsRectOffsetBottom = value; }
		}

		/// <summary>
		/// Both alignments default to Near, which is left for horizontal and top for vertical when
		/// used as StringFormat alignments.
		/// </summary>
		StringAlignment appInfoPanelHorizontalTextAlign = StringAlignment.Near;
		[Description("Alineación horizontal del texto.")]
		[Category("Panel Info")]
		[Browsable(true)]
		[Bindable(true)]
		public StringAlignment AppInfoPanelHorizontalTextAlign
		{
			get { return appInfoPanelHorizontalTextAlign; }
			set { appInfoPanelHorizontalTextAlign = value; }
		}

		StringAlignment appInfoPanelVerticalTextAlign = StringAlignment.Near;
		[Description("Alineación vertical del texto.")]
		[Category("Panel Info")]
		[Browsable(true)]
		[Bindable(true)]
		public StringAlignment AppInfoPanelVerticalTextAlign
		{
			get { return appInfoPanelVerticalTextAlign; }
			set { appInfoPanelVerticalTextAlign = value; }
		}

		/// <summary>
		/// Logo path, with its X and Y offsets below, both 10 by default.
		/// </summary>
		string appInfoPanelLogo = string.Empty;
		[Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
		[Description("Logo del Panel de Información.")]
		[Category("Panel Info")]
		[Browsable(true)]
		[Bindable(true)]
		public string AppInfoPanelLogo
		{
			get { return appInfoPanelLogo; }
			set { appInfoPanelLogo = value; }
		}

		int appInfoPanelLogoOffsetX = 10;
		[Description("Separación en X del Logo del borde del Panel de Información.")]
		[Category("Panel Info")]
		[Browsable(true)]
		[Bindable(true)]
		public int AppInfoPanelLogoOffsetX
		{
			get { return appInfoPanelLogoOffsetX; }
			set { appInfoPanelLogoOffsetX = value; }
		}

		int appInfoPanelLogoOffsetY = 10;
		[Description("Separación en Y del Logo del borde del Panel de Información.")]
		[Category("Panel Info")]
		[Browsable(true)]
		[Bindable(true)]
		public int AppInfoPanelLogoOffsetY
		{
			get { return appInfoPanelLogoOffsetY; }
			set { appInfoPanelLogoOffsetY = value; }
		}

		/// <summary>
		/// Back and line colors both default to white, the same value.
		/// </summary>
		SerializableColor appInfoPanelBackColor = new SerializableColor(Color.White);
		[Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
		[Description("Color de fondo del Panel de Información.")]
		[Category("Panel Info")]
		[Browsable(true)]
		[Bindable(true)]
		public SerializableColor AppInfoPanelBackSerializableColor
		{
			get { return appInfoPanelBackColor; }
			set { appInfoPanelBackColor = value; }
		}

		SerializableColor appInfoPanelLineColor = new SerializableColor(Color.White);
		[Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
		[Description("Color de linea del Panel de Información.")]
		[Category("Panel Info")]
		[Browsable(true)]
		[Bindable(true)]
		public SerializableColor AppInfoPanelLineSerializableColor
		{
			get { return appInfoPanelLineColor; }
			set { appInfoPanelLineColor = value; }
		}

		/// <summary>
		/// A float width of 1.0. Nothing limits it, so zero or negative widths are stored too.
		/// </summary>
		float appInfoPanelLineWidth = 1.0F;
		[Description("Grosor de linea del Panel de Información.")]
		[Category("Panel Info")]
		[Browsable(true)]
		[Bindable(true)]
		public float AppInfoPanelLineWidth
		{
			get { return appInfoPanelLineWidth; }
			set { appInfoPanelLineWidth = value; }
		}


		#endregion


		#region ** Panel Izquierdo **
		/// <summary>
		/// Back and line colors both default to Color.WhiteSmoke.
		/// </summary>
		SerializableColor appLeftPanelBackColor = new SerializableColor(Color.WhiteSmoke);
		[Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
		[Description("Color de fondo")]
		[Category("Panel Izquierdo")]
		[Browsable(true)]
		[Bindable(true)]
		public SerializableColor AppLeftPanelBackColor
		{
			get { return appLeftPanelBackColor; }
			set { appLeftPanelBackColor = value; }
		}

		SerializableColor appLeftPanelLineColor = new SerializableColor(Color.WhiteSmoke);
		[Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
		[Description("Color de linea")]
		[Category("Panel Izquierdo")]
		[Browsable(true)]
		[Bindable(true)]
		public SerializableColor AppLeftPanelLineColor
		{
			get { return appLeftPanelLineColor; }
			set { appLeftPanelLineColor = value; }
		}

		/// <summary>
		/// Texture path for the left panel, named Pattern here where other panels use Texture.
		/// </summary>
		string appLeftPanelPattern = string.Empty;
		[Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
		[Description("Textura de fondo")]
		[Category("Panel Izquierdo")]
		[Browsable(true)]
		[Bindable(true)]
		public string AppLeftPanelPattern
		{
			get { return appLeftPanelPattern; }
			set { appLeftPanelPattern = value; }
		}

		/// <summary>
		/// AnchorStyles is a flags enum, so several edges combine with |: Top (1) and Left (4) give
		/// 5. None, the default, selects no edge.
		/// </summary>
		AnchorStyles appLeftPanelBordersToDraw = AnchorStyles.None;
		[Description("Bordes que se van a dibujar")]
		[Category("Panel Izquierdo")]
		[Browsable(true)]
		[Bindable(true)]
		public AnchorStyles AppLeftPanelBordersToDraw
		{
			get { return appLeftPanelBordersToDraw; }
			set { appLeftPanelBordersToDraw = value; }
		}
		#endregion
		#endregion
	}
}
