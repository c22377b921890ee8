/*
 * Holds the desk application's settings as a tree of plain classes marked with XmlRoot for
 * System.Xml.Serialization, with IDeskConfig at the top. Its constructor creates one object per
 * section, and each section starts from its own defaults, so a new IDeskConfig has no null
 * sections. Each class keeps private fields with defaults behind public get/set properties, and
 * the property names are the XML element names. Every class repeats one reflection-based ToString,
 * so printing IDeskConfig places each section's own dump after that section's property name.
 * PrintsManagement also turns stored color names into Color values through one shared static
 * converter.
 */
using System.Xml.Serialization;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace fenvavik.iDesk
{
	/// <summary>
	/// The root element name applies only when an IDeskConfig is serialized on its own. Inside
	/// SoftwareConfig the IDesk property name supplies the element instead, and IsNullable lets a
	/// null root be written as an xsi:nil element.
	/// </summary>
	[XmlRootAttribute("IDesk",Namespace="",IsNullable=true)]
	public class IDeskConfig
	{
		/// <summary>
		/// Each section is a separate object. A setter may store null, and ToString then prints
		/// NULL for that section instead of a nested dump.
		/// </summary>
		private PhotoEdition photoedition;
		private ActivationCode activationcode;
		private Upselling upselling;
		private ImagesResampling imagesresampling;
		private TPVPayment tpvpayment;
		private MaterialManagement materialmanagement;
		/// <summary>
		/// Selector and editor hold two distinct PrintsManagement instances, so changing one does
		/// not touch the other, and each is written under its own property name.
		/// </summary>
		private PrintsManagement printsSelector;
		private PrintsManagement printsEditor;
		private Payback payback;

		/// <summary>
		/// These defaults remain whenever the XML lacks the matching element, because XmlSerializer
		/// assigns only the members it finds in the input.
		/// </summary>
		private bool allowSaveOrders=true;
		private bool encrypttemplates=false;
		private bool applyPromotionToSendCost=false;
		private bool bhideDeliveryAddress=false;
		private bool bhideBillingAddress=false;
		private bool bDynamicCosts=false;
		private string priceListUrl="";
		/// <summary>
		/// When XmlSerializer reads this type, it runs this parameterless constructor before
		/// reading elements. A file that omits a section therefore still yields that section filled
		/// with its own defaults.
		/// </summary>
		public IDeskConfig()
		{
			photoedition=new PhotoEdition();
			activationcode=new ActivationCode();
			upselling=new Upselling();
			imagesresampling=new ImagesResampling();
			tpvpayment=new TPVPayment();
			materialmanagement=new MaterialManagement();
			printsSelector=new PrintsManagement();
			printsEditor=new PrintsManagement();
			payback=new Payback();
		}
		
		/// <summary>
		/// XmlSerializer writes public read/write properties, and their names become element names.
		/// Renaming one makes files written under the old name keep the default for that value on
		/// load.
		/// </summary>
		public PhotoEdition PhotoEdition
		{
			get{return photoedition;}
			set{photoedition=value;}
		}
		public ActivationCode ActivationCode
		{
			get{return activationcode;}
			set{activationcode=value;}
		}
		
		public Upselling Upselling
		{
			get{return upselling;}
			set{upselling=value;}
		}

		public ImagesResampling ImagesResampling
		{
			get{return imagesresampling;}
			set{imagesresampling=value;}
		}

		public TPVPayment TPVPayment
		{
			get{return tpvpayment;}
			set{tpvpayment=value;}
		}

		public MaterialManagement MaterialManagement
		{
			get{return materialmanagement;}
			set{materialmanagement=value;}
		}
		
		public PrintsManagement PrintsSelector
		{
			get{return printsSelector;}
			set{printsSelector=value;}
		}		
		
		public PrintsManagement PrintsEditor
		{
			get{return printsEditor;}
			set{printsEditor=value;}
		}
		
		public Payback Payback
		{
			get {return payback;}
			set {payback = value;}
		}
		
		public bool AllowSaveOrders
		{
			get{return allowSaveOrders;}
			set{allowSaveOrders=value;}
		}

		public bool EncryptTemplates
		{
			get{return encrypttemplates;}
			set{encrypttemplates=value;}
		}				
			
		public bool ApplyPromotionToSendCost
		{
			get{return applyPromotionToSendCost;}
			set{applyPromotionToSendCost=value;}
		}

		public bool DynamicCosts {
			get {return bDynamicCosts;}
			set {bDynamicCosts=value;}
		}

		public bool HideDeliveryAddress {
			get {return bhideDeliveryAddress;}
			set {bhideDeliveryAddress=value;}
		}
		public bool HideBillingAddress {
			get {return bhideBillingAddress;}
			set {bhideBillingAddress=value;}
		}

		/// <summary>
		/// The default is an empty string, not null, so string operations on an unset value do not
		/// meet a null.
		/// </summary>
		public string PriceListUrl {
			get{return priceListUrl;}
			set{priceListUrl=value;}
		}
			
		/// <summary>
		/// Reflects over the public properties and adds one line per property: a tab, the name, a
		/// colon and the value's text. Section objects supply their own multi-line dump, so their
		/// members follow on the next lines. Type.GetProperties does not promise any order, so the
		/// dump's line order must not be relied on.
		/// </summary>
		public override string ToString()
		{
			string s="IDeskConfig";
			try
			{
				// Starting with a line break lets this dump sit under a parent's "Name:" prefix
				// when this object is itself a section.
				s="\r\nIDeskConfig\r\n";
				foreach(System.Reflection.PropertyInfo p in this.GetType().GetProperties())
				{				
					// Concatenating a null would leave nothing after the colon, so null values are
					// spelled out as NULL.
					if(p.GetValue(this,null)!=null)
						s+="\t" + p.Name+": "+p.GetValue(this,null);
					else
						s+="\t" + p.Name+": "+"NULL";
					s+="\r\n";
				}
			}
			catch{}
			
			// Because the catch swallows any failure in a getter or a nested ToString, the text
			// built up to that point is returned instead of an exception.
			return s;
		}			
	}

	
	[XmlRootAttribute("PhotoEdition",Namespace="",IsNullable=true)]
	public class PhotoEdition
	{
		/// <summary>
		/// Created in the constructor, so a PhotoEdition read without a SepiaLevels element still
		/// has levels to use.
		/// </summary>
		private SepiaLevels sepialevels;
		private float cropzoomfactor=0.8f;
		private bool enablesepia=true;
		private bool enableviesusmode=false;
		private bool enableadvancededition=false;
		private bool useperfectlyclear=false;
		private float backgroundOpacityLevel=70f;
		
		public PhotoEdition()
		{
			sepialevels=new SepiaLevels();
		}
		/// <summary>
		/// XmlSerializer ignores DescriptionAttribute texts. They are metadata for component-model
		/// tools and do not change how values are stored or read.
		/// </summary>
		[DescriptionAttribute("Porcentaje sobre el tamaño del papel del cuadrado de recorte inicial")]
		public float CropZoomFactor
		{
			get{return cropzoomfactor;}
			set{cropzoomfactor=value;}
		}
		[DescriptionAttribute("Indica si está activo el viesus mode")]
		public bool EnableViesusMode
		{
			get{return enableviesusmode;}
			set{enableviesusmode=value;}
		}
		
		[DescriptionAttribute("Indica si está activo el sepia")]
		public bool EnableSepia
		{
			get{return enablesepia;}
			set{enablesepia=value;}
		}
		
		[DescriptionAttribute("Los valores de los niveles para el sepia")]
		public SepiaLevels SepiaLevels
		{
			get{return sepialevels;}
			set{sepialevels=value;}
		}		

		[DescriptionAttribute("Indica si está activo la edición avanzada en los módulos de Album/Gift/Composition")]
			public bool EnableAdvancedEdition
		{
			get {return enableadvancededition;}
			set {enableadvancededition=value;}
			}

		[DescriptionAttribute("Indica si para procesar las imagenes usa la librería PerfectlyClear")]
			public bool UsePerfectlyClear
		{
			get {return useperfectlyclear;}
			set {useperfectlyclear=value;}
			}

		[DescriptionAttribute("Nivel de opacidad de las fotos que se ponen como fondo de hoja cuando el usuario arrastra una foto")]
		public float BackgroundOpacityLevel
		{
			get {return backgroundOpacityLevel;}
			set {backgroundOpacityLevel=value;}
		}

		/// <summary>
		/// Same reflection dump as IDeskConfig.ToString, with the SepiaLevels value appearing as
		/// its own block after its name.
		/// </summary>
		public override string ToString()
		{
			string s="PhotoEdition";
			try
			{
				s="\r\nPhotoEdition\r\n";
				foreach(System.Reflection.PropertyInfo p in this.GetType().GetProperties())
				{				
					if(p.GetValue(this,null)!=null)
						s+="\t" + p.Name+": "+p.GetValue(this,null);
					else
						s+="\t" + p.Name+": "+"NULL";
					s+="\r\n";
				}
			}
			catch{}
			
			return s;
		}				
	}
    [XmlRootAttribute("ActivationCode", Namespace = "", IsNullable = true)]
    public class ActivationCode
    {
        private string linkvalue = "";
        private string linktext = "";

        /// <summary>
        /// An explicit public parameterless constructor lets XmlSerializer create the object, and
        /// both strings get their empty default from the initializers.
        /// </summary>
        public ActivationCode()
        {

        }

        [DescriptionAttribute("Indica si está activo el viesus mode")]
        public string LinkValue
        {
            get { return linkvalue; }
            set { linkvalue = value; }
        }

        [DescriptionAttribute("Indica si está activo el sepia")]
        public string LinkText
        {
            get { return linktext; }
            set { linktext = value; }
        }

        /// <summary>
        /// Same reflection dump. Empty strings show nothing after the colon, while a null string
        /// shows NULL.
        /// </summary>
        public override string ToString()
		{
			string s="ActivationCode";
			try
			{
				s="\r\nActivationCode\r\n";
				foreach(System.Reflection.PropertyInfo p in this.GetType().GetProperties())
				{				
					if(p.GetValue(this,null)!=null)
						s+="\t" + p.Name+": "+p.GetValue(this,null);
					else
						s+="\t" + p.Name+": "+"NULL";
					s+="\r\n";
				}
			}
			catch{}
			
			return s;
		}	
    }



	[XmlRootAttribute("SepiaLevels",Namespace="",IsNullable=true)]
	public class SepiaLevels
	{
		/// <summary>
		/// The four level defaults, 130, 76, 54 and 130, apply when the XML omits an element. The
		/// setters accept any int without a range check.
		/// </summary>
		private int redlevel=130;

		public int RedLevel
		{
			get{return redlevel;}
			set{redlevel=value;}
		}
		
		private int greenlevel=76;

		public int GreenLevel
		{
			get{return greenlevel;}
			set{greenlevel=value;}
		}
		
		private int bluelevel=54;

		public int BlueLevel
		{
			get{return bluelevel;}
			set{bluelevel=value;}
		}
		
		private int masterlevel=130;

		public int MasterLevel
		{
			get{return masterlevel;}
			set{masterlevel=value;}
		}

		/// <summary>
		/// Same dump pattern, giving one line per level.
		/// </summary>
		public override string ToString()
		{
			string s="SepiaLevels";
			try
			{
				s="\r\nSepiaLevels\r\n";
				foreach(System.Reflection.PropertyInfo p in this.GetType().GetProperties())
				{				
					if(p.GetValue(this,null)!=null)
						s+="\t" + p.Name+": "+p.GetValue(this,null);
					else
						s+="\t" + p.Name+": "+"NULL";
					s+="\r\n";
				}
			}
			catch{}
			
			return s;
		}		
		
	}
	
	[XmlRootAttribute("Upselling",Namespace="",IsNullable=true)]
	public class Upselling
	{
		/// <summary>
		/// Both URLs default to empty strings, so a missing element gives empty rather than null.
		/// </summary>
		private string urlOnLine ="";
		private string urlOffLine ="";
		
		public Upselling()
		{			
		}
			
		[DescriptionAttribute("Url de la página web de información sobre el upselling")]
		public string UrlOnLine
		{
			get{return urlOnLine;}
			set{urlOnLine=value;}
		}

		public string UrlOffLine
		{
			get{return urlOffLine;}
			set{urlOffLine=value;}
		}

		public override string ToString()
		{
			string s="Upselling";
			try
			{
				s="\r\nUpselling\r\n";
				foreach(System.Reflection.PropertyInfo p in this.GetType().GetProperties())
				{				
					if(p.GetValue(this,null)!=null)
						s+="\t" + p.Name+": "+p.GetValue(this,null);
					else
						s+="\t" + p.Name+": "+"NULL";
					s+="\r\n";
				}
			}
			catch{}
			
			return s;
		}					
	}

	[XmlRootAttribute("ImagesResampling",Namespace="",IsNullable=true)]
	public class ImagesResampling
	{
		/// <summary>
		/// Each render mode has its own Resampling object, so a change to the JPG settings leaves
		/// the SVG settings untouched.
		/// </summary>
		private Resampling renderSVG;
		private Resampling renderJPG;

		/// <summary>
		/// Creating both objects here means a file missing RenderJPG or RenderSVG still gets a
		/// default Resampling for that mode.
		/// </summary>
		public ImagesResampling()
		{
			renderJPG=new Resampling();
			renderSVG=new Resampling();
		}

		[DescriptionAttribute("Configuración de resampling para el modo de renderizado JPG")]
		public Resampling RenderJPG
		{
			get{return renderJPG;}
			set{renderJPG=value;}
		}

		[DescriptionAttribute("Configuración de resampling para el modo de renderizado SVG")]
		public Resampling RenderSVG
		{
			get{return renderSVG;}
			set{renderSVG=value;}
		}
		
		/// <summary>
		/// Same reflection dump, with each render mode's Resampling printed as a nested block.
		/// </summary>
		public override string ToString()
		{
			string s="Resampling";
			try
			{
				s="\r\nResampling\r\n";
				foreach(System.Reflection.PropertyInfo p in this.GetType().GetProperties())
				{				
					if(p.GetValue(this,null)!=null)
						s+="\t" + p.Name+": "+p.GetValue(this,null);
					else
						s+="\t" + p.Name+": "+"NULL";
					s+="\r\n";
				}
			}
			catch{}
			
			return s;
		}		
	}

	[XmlRootAttribute("Resampling",Namespace="",IsNullable=true)]
	public class Resampling
		{
		/// <summary>
		/// MinMP and MaxMP are doubles, so fractional megapixel limits such as 12.5 can be read
		/// from the XML.
		/// </summary>
		private double productpercent=20;
		private double minMP=10;
		private double maxMP=16;
		private bool activate=true;

		/// <summary>
		/// Runs after the field initializers and assigns the same values. A new default must be
		/// changed here too, because this constructor's assignment is the one that wins.
		/// </summary>
		public Resampling()
		{
			minMP=10;
			maxMP=16;
			productpercent=20;
			activate=true;
		}
		
		[DescriptionAttribute("Minima cantidad de MegaPixels que debe tener una imagen para reescalar al tamaño de producto+% o al tamaño máximo")]
		public double MinMP
		{
			get{return minMP;}
			set{minMP=value;}
		}

		[DescriptionAttribute("Maxima cantidad de MegaPixels que puede tener una imagen. Ninguna imagen sobrepasa este máximo")]
		public double MaxMP
		{
			get{return maxMP;}
			set{maxMP=value;}		
		}

		[DescriptionAttribute("Porcentaje del tamaño del producto al que se reescala una imagen cuyo tamaño es superior al MinPM e inferior MaxPM")]
		public double ProductPercent
		{
			get{return productpercent;}
			set{productpercent=value;}
		}
		
		[DescriptionAttribute("Activa/desactiva el escalado de imagenes")]
		public bool Activate
		{
			get{return activate;}
			set{activate=value;}
		}

		public override string ToString()
		{
			string s="Resampling";
			try
			{
				s="\r\nResampling\r\n";
				foreach(System.Reflection.PropertyInfo p in this.GetType().GetProperties())
				{				
					if(p.GetValue(this,null)!=null)
						s+="\t" + p.Name+": "+p.GetValue(this,null);
					else
						s+="\t" + p.Name+": "+"NULL";
					s+="\r\n";
				}
			}
			catch{}
			
			return s;
		}					
		
	}

	[XmlRootAttribute("TPVPayment",Namespace="",IsNullable=true)]
	public class TPVPayment
	{
		private bool cancanceltpv=true;
		private bool useoldtpvmethod=true;
		private bool mustcheckftp=true;
		private string paymenturl="";
		
		/// <summary>
		/// Reassigns the initializer values after they have run, so the effective defaults come
		/// from this constructor.
		/// </summary>
		public TPVPayment()
		{
            cancanceltpv=true;
            useoldtpvmethod=true;
            mustcheckftp=true;
            paymenturl="";
		}

        [DescriptionAttribute("URL del TPV de pago para el pago con tarjeta de crédito diferido")]
        public string PaymentURL
        {
            get{return paymenturl;}
            set{paymenturl=value;}
        }
	

		[DescriptionAttribute("Determina si el usuario puede cancelar la pantalla del TPV por la cruz de la ventana arriba a la derecha")]
		public bool CanCancelTPV
		{
			get{return cancanceltpv;}
			set{cancanceltpv=value;}
		}
        
		[DescriptionAttribute("Determina si el TPV es del tipo 'antiguo'")]
		public bool UseOLDTPVMethod
		{
			get{return useoldtpvmethod;}
			set{useoldtpvmethod=value;}
		}

		[DescriptionAttribute("Determina si antes de proceder a pagar con TPV comprueba la conexión FTP")]
		public bool MustCheckFTP
		{
			get{return mustcheckftp;}
			set{mustcheckftp=value;}
		}

		public override string ToString()
		{
			string s="TPVPayment";
			try
			{
				s="\r\nTPVPayment\r\n";
				foreach(System.Reflection.PropertyInfo p in this.GetType().GetProperties())
				{				
					if(p.GetValue(this,null)!=null)
						s+="\t" + p.Name+": "+p.GetValue(this,null);
					else
						s+="\t" + p.Name+": "+"NULL";
					s+="\r\n";
				}
			}
			catch{}
			
			return s;
		}					
	}

	[XmlRootAttribute("MaterialManagement",Namespace="",IsNullable=true)]
	public class MaterialManagement
	{
		private bool candonwloadmaterial=true;
		private bool canaddCliparts=true;
		private bool canaddBackgrounds=true;
		/// <summary>
		/// Size limits for user-added cliparts and backgrounds default to 1000 each. They are plain
		/// ints with no range check here.
		/// </summary>
		private int maxWidthCliparts=1000;
		private int maxHeightCliparts=1000;
		private int maxWidthBackgrounds=1000;
		private int maxHeightBackgrounds=1000;
		
		/// <summary>
		/// Repeats every initializer. As in Resampling, the values set here are the ones a new
		/// object ends up with.
		/// </summary>
		public MaterialManagement()
		{
			candonwloadmaterial=true;
			canaddCliparts=true;
			canaddBackgrounds=true;
			maxWidthCliparts=1000;
			maxHeightCliparts=1000;
			maxWidthBackgrounds=1000;
			maxHeightBackgrounds=1000;
		}
	
		[DescriptionAttribute("Determina si el usuario puede puede descargar material desde el RM")]
		public bool CanDonwloadMaterial
		{
			get{return candonwloadmaterial;}
			set{candonwloadmaterial=value;}
		}

	
		[DescriptionAttribute("Determina si el usuario puede añadir sus propios cliparts a la lista de material")]
		public bool CanAddCliparts
		{
			get{return canaddCliparts;}
			set{canaddCliparts=value;}
		}
        
		[DescriptionAttribute("Determina si el usuario puede añadir sus propios fondos de página a la lista de material")]
		public bool CanAddBackgrounds
		{
			get{return canaddBackgrounds;}
			set{canaddBackgrounds=value;}
		}
	
		[DescriptionAttribute("Determina el ancho maximo de los cliparts")]
		public int MaxWidthCliparts
		{
			get{return maxWidthCliparts;}
			set{maxWidthCliparts=value;}
		}
		
		[DescriptionAttribute("Determina el alto maximo de los cliparts")]
		public int MaxHeightCliparts
		{
			get{return maxHeightCliparts;}
			set{maxHeightCliparts=value;}
		}
		
		[DescriptionAttribute("Determina el ancho maximo de los fondos de página")]
		public int MaxWidthBackgrounds
		{
			get{return maxWidthBackgrounds;}
			set{maxWidthBackgrounds=value;}
		}
		
		[DescriptionAttribute("Determina el alto maximo de los fondos de página")]
		public int MaxHeightBackgrounds
		{
			get{return maxHeightBackgrounds;}
			set{maxHeightBackgrounds=value;}
		}
	
		public override string ToString()
		{
			string s="MaterialManagement";
			try
			{
				s="\r\nMaterialManagement\r\n";
				foreach(System.Reflection.PropertyInfo p in this.GetType().GetProperties())
				{				
					if(p.GetValue(this,null)!=null)
						s+="\t" + p.Name+": "+p.GetValue(this,null);
					else
						s+="\t" + p.Name+": "+"NULL";
					s+="\r\n";
				}
			}
			catch{}
			
			return s;
		}					
	}

	[XmlRootAttribute("PrintsManagement",Namespace="",IsNullable=true)]
	public class PrintsManagement
	{
		/// <summary>
		/// Colors are stored as names that System.Drawing.ColorConverter parses, such as DimGray or
		/// White. They are turned into Color values only by the Get methods below.
		/// </summary>
		private string colorPaperLine="DimGray";
		/// <summary>
		/// The constructor overwrites this Transparent initializer with Gray, so new objects, and
		/// files read without this element, use Gray.
		/// </summary>
		private string colorPaperShadow="Transparent";
		/// <summary>
		/// Widths are int pixel counts per the attribute texts, defaulting to 4 for the shadow and
		/// 3 for the line.
		/// </summary>
		private int paperShadowWidth=4;
		private int paperLineWidth=3;
		/// <summary>
		/// DashStyle, HatchStyle and WrapMode are GDI+ enums, and XmlSerializer writes them by
		/// member name, for example Dot, Wave or TileFlipXY.
		/// </summary>
		private DashStyle stylePaperLine=DashStyle.Dot;

		private string colorCutPattern="DimGray";
		private int alphaCutPattern=255;
		private HatchStyle styleCutPattern=HatchStyle.Wave;

		private int marginWidth=0;
		private string colorMargin="White";

		/// <summary>
		/// The constructor does not reassign this field, the next one or showCutArea, so their
		/// initializers alone set the defaults.
		/// </summary>
		private bool drawCutScissors=true;
		private WrapMode wrapModeCutScissors=WrapMode.TileFlipXY;

		private bool showCutArea=true;
		
		private bool fitfillalwaysvisible=false;
		private double fitFillTolerance=0.05;

		/// <summary>
		/// Sets most fields again after the initializers have run. Where the two disagree, as for
		/// the shadow color, this constructor's value is the one kept.
		/// </summary>
		public PrintsManagement()
		{
			colorPaperLine="DimGray";
			colorPaperShadow="Gray";
			paperShadowWidth=4;
			paperLineWidth=3;
			stylePaperLine=DashStyle.Dot;
			colorCutPattern="DimGray";
			alphaCutPattern=255;
			styleCutPattern=HatchStyle.Wave;
			marginWidth=0;
			colorMargin="White";
			fitfillalwaysvisible=false;
			fitFillTolerance=0.05;
		}
	
		[DescriptionAttribute("Color de la linea del papel")]
		public string ColorPaperLine
		{
			get{return colorPaperLine;}
			set{colorPaperLine=value;}
		}
				
		[DescriptionAttribute("Color del sombreado del papel")]
		public string ColorPaperShadow
		{
			get{return colorPaperShadow;}
			set{colorPaperShadow=value;}
		}

		
		[DescriptionAttribute("Ancho del sombreado del papel")]
		public int PaperShadowWidth
		{
			get{return paperShadowWidth;}
			set{paperShadowWidth=value;}
		}

		[DescriptionAttribute("Ancho en pixels de la línea del papel")]
		public int PaperLineWidth
		{
			get{return paperLineWidth;}
			set{paperLineWidth=value;}
		}

		[DescriptionAttribute("Estilo de la línea del papel")]
		public DashStyle StylePaperLine 
		{
			get {return stylePaperLine;}
			set {stylePaperLine=value;}
		}

		[DescriptionAttribute("Color de la trama que marca la zona cortada de la foto")]
		public string ColorCutPattern
		{
			get{return colorCutPattern;}
			set{colorCutPattern=value;}
		}
		
		[DescriptionAttribute("Nivel de opacidad de la trama que marca la zona cortada de la foto (0...255) 255=Opaco")]
		public int AlphaCutPattern
		{
			get{return alphaCutPattern;}
			set{alphaCutPattern=value;}
		}

		[DescriptionAttribute("Estilo de la trama que marca la zona cortada de la foto")]
		public HatchStyle StyleCutPattern
		{
			get{return styleCutPattern;}
			set{styleCutPattern=value;}
		}

		[DescriptionAttribute("Ancho en pixels del margen cuando la copia es con margen")]
		public int MarginWidth 
		{
			get {return marginWidth;}
			set {marginWidth=value;}
		}

		[DescriptionAttribute("Color del margen cuando la copia es con margen")]
		public string ColorMargin
		{
			get{return colorMargin;}
			set{colorMargin=value;}
		}

		[DescriptionAttribute("Indica si se dibujan las tijeras que marcan que se recorta la foto.")]
		public bool DrawCutScissors
		{
			get{return drawCutScissors;}
			set{drawCutScissors=value;}
		}
		
		[DescriptionAttribute("Estilo de repetición de las tijeras")]
		public WrapMode WrapModeCutScissors
		{
			get{return wrapModeCutScissors;}
			set{wrapModeCutScissors=value;}
		}
		
		[DescriptionAttribute("Indica si se muestra el area de recorte")]
		public bool ShowCutArea
		{
			get{return showCutArea;}
			set{showCutArea=value;}
		}	
			
		[DescriptionAttribute("Indica si se muestra el area de recorte")]
		public bool FitFillAlwaysVisible
		{
			get{return fitfillalwaysvisible;}
			set{fitfillalwaysvisible=value;}
		}			
				
		[DescriptionAttribute("Valor entre 0 y 1. Tolerancia a partir de la cual se muestra el area de recorte y los botones de encajar/recortar")]
		public double FitFillTolerance
		{
			get{return fitFillTolerance;}
			set{fitFillTolerance=value;}
		}					
			
		/// <summary>
		/// Parses the stored name anew on each call. Any exception the converter raises for an
		/// unknown name reaches the caller, since nothing here catches it.
		/// </summary>
		public Color GetColorPaperLine()
		{
			return ConvertColor(colorPaperLine);
		}
		
		public Color GetColorPaperShadow()
		{
			return ConvertColor(colorPaperShadow);
		}
		
		public Color GetColorCutPattern()
		{
			return ConvertColor(colorCutPattern);
		}
		
		public Color GetColorMargin()
		{
			return ConvertColor(colorMargin);
		}		
		
		/// <summary>
		/// Same reflection dump. The Get methods are methods, not properties, so only the stored
		/// color names appear, not the converted Color values.
		/// </summary>
		public override string ToString()
		{
			string s="PrintsManagement";
			try
			{
				s="\r\nPrintsManagement\r\n";
				foreach(System.Reflection.PropertyInfo p in this.GetType().GetProperties())
				{				
					if(p.GetValue(this,null)!=null)
						s+="\t" + p.Name+": "+p.GetValue(this,null);
					else
						s+="\t" + p.Name+": "+"NULL";
					s+="\r\n";
				}
			}
			catch{}
			
			return s;
		}					
		
		/// <summary>
		/// A single converter shared by every PrintsManagement instance, set up through a static
		/// field before its first use.
		/// </summary>
		private static ColorConverter cc=new System.Drawing.ColorConverter();
		/// <summary>
		/// Delegates to the shared converter and casts its object result to Color, so a name such
		/// as DimGray becomes that known color.
		/// </summary>
		private static Color ConvertColor(string colorname)
		{
			return (Color)cc.ConvertFromString(colorname);			
			
		}
		
	}
}
