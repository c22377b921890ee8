/*
 * Previews how an image will sit on a sheet of paper and lets the user place a crop rectangle and
 * other editable shapes over it. OnPaint draws the paper, the image, a loading banner, the paper
 * borders and hatched cut strips from stored screen rectangles such as rcPaper, rcImage and the
 * four rc*Cut strips. The shapes in VOs are drawn separately, through the Paint event of the child
 * RasterImageViewer. Most appearance setters store a value and call Invalidate, while size-related
 * setters go through UpdateProperties, which runs CalculatePositions and then repaints at once.
 * Mouse events from both the panel and the viewer feed one drag cycle: a press picks a shape,
 * moves start and continue its edit, and the release ends it. CanCrop and GetCanFillFit compare
 * the paper size in millimetres with the image size in pixels.
 */
using System;
using System.IO;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Reflection;
using System.Resources;

using Leadtools;
using Leadtools.WinForms;

using fenvavik.Windows.Forms.VisualObjects;

namespace fenvavik.Windows.Forms
{
    /// <summary>
    /// Summary description for PrintViewer.
    /// </summary>
    public partial class PrintViewer : System.Windows.Forms.Panel
    {
        #region Designer
        // required components
        private Leadtools.WinForms.RasterImageViewer view;
        /// <summary>
        /// Shared by the panel and the viewer through the Tooltip property; it is created on
        /// components, so Dispose releases it.
        /// </summary>
        private System.Windows.Forms.ToolTip ttTooltipManager;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;


        /// <summary>
        /// Turns on resize repaint, user painting and double buffering, so OnPaint redraws the
        /// whole preview on every resize without flicker.
        /// </summary>
        public PrintViewer()
        {
            InitializeComponent();
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
        }


        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Only the components container, which holds the ToolTip, is released here. The viewer
            // is a child in Controls, and base Control.Dispose disposes child controls.
            if( disposing )
            {
                if(components != null)
                    components.Dispose();
            }
            base.Dispose( disposing );
        }


        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ResourceManager resources = new ResourceManager(typeof(PrintViewer));
            this.SuspendLayout();

            this.ttTooltipManager = new System.Windows.Forms.ToolTip(this.components);
            this.view = new Leadtools.WinForms.RasterImageViewer();
            //
            // view
            //
            this.view.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
            this.view.AnimateFloater = true;
            this.view.AnimateRegion = true;
            this.view.AutoDisposeImages = true;
            this.view.AutoResetOffset = true;
            this.view.AutoResetScaleFactor = true;
            this.view.AutoResetScrollPosition = true;
            this.view.AutoScroll = true;
            this.view.BackColor = System.Drawing.Color.Transparent;
            this.view.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.view.CenterMode = Leadtools.WinForms.RasterViewerCenterMode.Both;
            this.view.DoubleBuffer = true;
            this.view.EnableKeyboard = false;
            this.view.FloaterImage = null;
            this.view.FloaterPosition = new System.Drawing.Point(0, 0);
            this.view.FloaterVisible = true;
            this.view.FrameColor = System.Drawing.Color.Black;
            this.view.FrameIsPartOfView = true;
            this.view.FrameShadowColor = System.Drawing.Color.FromArgb(((System.Byte)(128)), ((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
            this.view.FrameShadowIsPartOfView = true;
            this.view.FrameShadowSize = new System.Drawing.SizeF(0F, 0F);
            this.view.FrameSize = new System.Drawing.SizeF(0F, 0F);
            this.view.Image = null;
            this.view.InteractiveMode = Leadtools.WinForms.RasterViewerInteractiveMode.None;
            this.view.InteractiveRegionCombineMode = Leadtools.RasterRegionCombineMode.Set;
            this.view.InteractiveRegionType = Leadtools.WinForms.RasterViewerInteractiveRegionType.Rectangle;
            this.view.Location = new System.Drawing.Point(17, 17);
            this.view.Name = "view";
            this.view.Offset = new System.Drawing.SizeF(0F, 0F);
            this.view.RightAlignImage = false;
            this.view.ScaleFactor = 1F;
            this.view.Size = new System.Drawing.Size(200, 100);
            this.view.SizeMode = Leadtools.WinForms.RasterViewerSizeMode.ActualSize;
            this.view.TabIndex = 0;
            this.view.Text = "rasterImageViewer1";
            // View Handling
            this.view.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnMouseMove);
            this.view.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
            this.view.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.OnMouseWheel);
            this.view.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMouseUp);
            this.view.DoubleClick += new System.EventHandler(this.OnMouseDoubleClick);
            this.view.Paint += new System.Windows.Forms.PaintEventHandler(this.OnViewer_Paint);
            this.view.Click += new System.EventHandler(this.OnViewer_Click);
            this.Controls.Add(this.view);

            // PrintViewer
            this.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.OnMouseWheel);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnMouseMove);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMouseUp);
            this.DoubleClick += new System.EventHandler(this.OnMouseDoubleClick);
            this.SizeChanged += new System.EventHandler(this.OnSizeChanged);
            this.ResumeLayout(false);
        }

        #endregion
        /// <summary>
        /// Raised from OnMouseDoubleClick with the original sender, which is either the panel or
        /// the viewer, depending on which one received the double click.
        /// </summary>
        public event System.EventHandler ViewerDoubleClick;
        /// <summary>
        /// Raised from OnMouseWheel for wheel events on either the panel or the viewer; the handler
        /// receives that control as sender and coordinates relative to it.
        /// </summary>
        public event System.Windows.Forms.MouseEventHandler ViewerMouseWheel;

        public int Id;
        public bool DRAGDEBUGINFO = false;

        /// <summary>
        /// Last mouse position seen while a drag is editing a shape. A value of -1 means no drag is
        /// under way, and EditVOsEnd puts both coordinates back to -1.
        /// </summary>
        private int previousX = -1;
        private int previousY = -1;

        /// <summary>
        /// Sets the same text on the panel and on the viewer, because a ToolTip is assigned per
        /// control and the viewer covers part of the panel.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public string Tooltip
        {
            get { return tooltip; }
            set
            {
                tooltip = value;
                ttTooltipManager.SetToolTip(this, tooltip);
                ttTooltipManager.SetToolTip(this.view, tooltip);
            }
        }

        /// <summary>
        /// Hides Control.Cursor so one assignment reaches both the panel and the viewer. The value
        /// is also kept in thecursor, which EditVOsContinue restores when the pointer is over no
        /// shape.
        /// </summary>
        public new Cursor Cursor
        {
            get { return base.Cursor; }
            set
            {
                base.Cursor = value;
                view.Cursor = value;
                thecursor = value;
            }
        }

        #region Global Attributes
        // Complete dimensions
        private int imagewidth = -1;
        /// <summary>
        /// Together with imagewidth, -1 means no override is set, so ImageWidth and ImageHeight
        /// report the loaded image's real size instead.
        /// </summary>
        private int imageheight = -1;
        /// <summary>
        /// Compared by exact, case-sensitive string. "FILL" enables the hatched cut pattern and the
        /// fill-style border, and "BESTFIT" makes AddCropRectangle fit the crop inside the image.
        /// Any other value gets the fit-style border.
        /// </summary>
        private string paperAdjust = "BESTFIT";

        /// <summary>
        /// The setter re-runs UpdateProperties, so the change is laid out and painted before it
        /// returns. The getter builds a new Size from offsetX and offsetY each time.
        /// </summary>
        [Category("Custom Appearance"), Browsable(true), DefaultValue(typeof(System.Drawing.Size), "15;15")]
        [Description("Offset desde la esquina superior-izquierda sobre el que se empieza a dibujar. Establece un marco alrededor del control sobre el cual no se pinta")]
        public Size OffsetSize
        {
            get
            {
                return new Size(offsetX, offsetY);
            }
            set
            {
                offsetX = value.Width;
                offsetY = value.Height;
                UpdateProperties();
            }
        }

        /// <summary>
        /// When true, DrawLoadingText paints loadingText in a rounded box centred over the preview
        /// on each paint, until the flag is turned off.
        /// </summary>
        [Category("Custom Appearance"), DefaultValue(false)]
        [Browsable(true), Description("Activa/Desactiva el texto que se muestra durante un proceso largo (carga, procesado de imagen etc.)")]
        public bool LoadingActivated
        {
            get { return activateLoading; }
            set { activateLoading = value; Invalidate(); }
        }

        [Category("Custom Appearance"), DefaultValue("")]
        [Browsable(true), Description("Texto que se muestra durante la carga")]
        public string LoadingText
        {
            get { return loadingText; }
            set { loadingText = value; Invalidate(); }
        }

        /// <summary>
        /// Unlike most appearance setters, this one does not call Invalidate, so the new text color
        /// only appears at the next repaint.
        /// </summary>
        [Category("Custom Appearance"), DefaultValue(typeof(System.Drawing.Color), "DarkGray")]
        [Browsable(true), Description("Color del texto que se muestra durante la carga")]
        public Color LoadingTextColor
        {
            get { return loadingTextColor; }
            set { loadingTextColor = value; }
        }

        [Category("Custom Appearance"), DefaultValue(typeof(System.Drawing.Color), "Silver")]
        [Browsable(true), Description("Color de fondo del texto que se muestra durante la carga")]
        public Color LoadingBackColor
        {
            get { return backLoading; }
            set { backLoading = value; Invalidate(); }
        }

        /// <summary>
        /// When false, DrawImage clips the image to rcPaper, DrawPaperCutPattern draws no hatch,
        /// and DrawPaperBorderFill adds its shadow lines.
        /// </summary>
        [Category("Custom Appearance"), DefaultValue(true)]
        [Browsable(true), Description("Indica si se muestra la zona recortada. Si se muestra se le aplica encima una rejilla")]
        public bool ShowCutArea
        {
            get { return showCutArea; }
            set { showCutArea = value; Invalidate(); }
        }

        [Category("Custom Appearance"), DefaultValue(typeof(System.Drawing.Color), "Silver")]
        [Browsable(true), Description("Color de la trama que muestra la zona de la foto recortada")]
        public Color PatternColor
        {
            get { return patternColor; }
            set { patternColor = value; Invalidate(); }
        }

        /// <summary>
        /// Used as the alpha channel of the hatch color in DrawPaperCutPattern. Color.FromArgb
        /// throws at paint time for values outside 0 to 255.
        /// </summary>
        [Category("Custom Appearance"), DefaultValue(255)]
        [Browsable(true), Description("Opacidad de la trama que muestra la zona de la foto recortada (0...255) 255=Opaco")]
        public int PatternAlpha
        {
            get { return patternAlpha; }
            set { patternAlpha = value; Invalidate(); }
        }

        [Category("Custom Appearance"), DefaultValue(typeof(System.Drawing.Drawing2D.HatchStyle), "Silver")]
        [Browsable(true), Description("Estilo de trama que muestra la zona de la foto recortada")]
        public System.Drawing.Drawing2D.HatchStyle PatternHatchStyle
        {
            get { return patternHatchStyle; }
            set { patternHatchStyle = value; Invalidate(); }
        }

        [Category("Custom Appearance"), DefaultValue(System.Drawing.Drawing2D.DashStyle.DashDot)]
        [Browsable(true), Description("Estilo de línea del borde del papel")]
        public System.Drawing.Drawing2D.DashStyle PaperBorderDashStyle
        {
            get { return paperBorderDashStyle; }
            set { paperBorderDashStyle = value; Invalidate(); }
        }

        /// <summary>
        /// This setter and WrapModeCutScissors do not invalidate; DrawPaperCutScissors reads both
        /// values on the next paint. With WrapMode.Clamp each scissors bitmap is drawn once at the
        /// start of its strip, while Tile repeats it along the whole edge.
        /// </summary>
        [Category("Custom Appearance"), DefaultValue(true)]
        [Browsable(true), Description("Indica si se dibujan las tijeras que marcan que se recorta la foto")]
        public bool DrawCutScissors
        {
            get { return drawCutScissors; }
            set { drawCutScissors = value; }
        }

        [Category("Custom Appearance"), DefaultValue(System.Drawing.Drawing2D.WrapMode.Clamp)]
        [Browsable(true), Description("Estilo de repetición de las tijeritas que marcan que se recorta la foto.")]
        public System.Drawing.Drawing2D.WrapMode WrapModeCutScissors
        {
            get { return wrapModeCutScissors; }
            set { wrapModeCutScissors = value; }
        }

        [Category("Custom Appearance"), DefaultValue(typeof(System.Drawing.Color), "DimGray")]
        [Browsable(true), Description("Color del borde del papel")]
        public Color PaperBorderColor
        {
            get { return paperBorderColor; }
            set { paperBorderColor = value; Invalidate(); }
        }

        [Category("Custom Appearance"), DefaultValue(typeof(System.Drawing.Color), "Transparent")]
        [Browsable(true), Description("Color del sombreado del borde del papel")]
        public Color PaperBorderShadowColor
        {
            get { return paperBorderShadowColor; }
            set { paperBorderShadowColor = value; Invalidate(); }
        }

        [Category("Custom Appearance"), DefaultValue(typeof(System.Drawing.Color), "Transparent")]
        [Browsable(true), Description("Color del fondo del papel")]
        public Color PaperBackColor
        {
            get { return paperBackColor; }
            set { paperBackColor = value; Invalidate(); }
        }

        [Category("Custom Appearance"), DefaultValue(5.0f)]
        [Browsable(true), Description("Ancho del sombreado del borde del papel")]
        public float PaperBorderShadowWidth
        {
            get { return paperBorderShadowWidth; }
            set { paperBorderShadowWidth = value; Invalidate(); }
        }

        [Category("Custom Appearance"), DefaultValue(typeof(float), "1.0")]
        [Browsable(true), Description("Anchura de la linea que representa el papel")]
        public float PaperBorderWidth
        {
            get { return paperBorderWidth; }
            set { paperBorderWidth = value; Invalidate(); }
        }
        /// <summary>
        /// Gates every paper border and the cut pattern. When false, DrawPaperBorders draws nothing
        /// and DrawPaperCutPattern skips the hatch.
        /// </summary>
        [Category("Custom Appearance"), DefaultValue(true)]
        [Browsable(true), Description("Anchura de la linea que representa el papel")]
        public bool ActivatePaperRegion
        {
            get { return activatePaperRegion; }
            set { activatePaperRegion = value; Invalidate(); }
        }

        [Category("Custom Appearance"), DefaultValue(true)]
        [Browsable(true), Description("Indica si tiene bastante resolución")]
        public bool EnoughResolution
        {
            get { return enoughResolution; }
            set { enoughResolution = value; Invalidate(); }
        }
        [Category("Custom Appearance"), DefaultValue("")]
        [Browsable(true), Description("Texto de Resolucion Baja")]
        public string BadResolutionText
        {
            get { return badResolutionText; }
            set { badResolutionText = value; Invalidate(); }
        }

        [Category("Custom Appearance"), DefaultValue(typeof(System.Drawing.Font), "Arial")]
        [Browsable(true), Description("Fuente para el texto de mala resolution")]
        public Font BadResolutionFont
        {
            get { return badResolutionFont; }
            set { badResolutionFont = value; Invalidate(); }
        }

        [Category("Custom Appearance"), DefaultValue(typeof(System.Drawing.Color), "Red")]
        [Browsable(true), Description("Color del texto de mala resolucion")]
        public Color BadResolutionTextColor
        {
            get { return badResolutionTextColor; }
            set { badResolutionTextColor = value; Invalidate(); }
        }

        [Category("Custom Appearance"), DefaultValue(typeof(System.Drawing.Color), "White")]
        [Browsable(true), Description("Color de fondo del texto de mala resolucion")]
        public Color BadResolutionBackGroundColor
        {
            get { return badResolutionBackGroundColor; }
            set { badResolutionBackGroundColor = value; Invalidate(); }
        }

        [Category("Custom Appearance"), DefaultValue(typeof(System.Drawing.Color), "Gray")]
        [Browsable(true), Description("Color de las lineas de mala resolucion")]
        public Color BadResoultionLinesColor
        {
            get { return badResoultionLinesColor; }
            set { badResoultionLinesColor = value; Invalidate(); }
        }

        /// <summary>
        /// When true, both border methods paint a band PaperMarginPixels wide, in PaperMarginColor,
        /// just inside the border area, plus a thin silver line on the band's inner edge.
        /// </summary>
        [Category("Custom Appearance"), DefaultValue(false)]
        [Browsable(true), Description("Indica si se pinta el margen del papel (para copias con margen)")]
        public bool PaperMarginVisible
        {
            get { return paperMarginVisible; }
            set { paperMarginVisible = value; Invalidate(); }
        }

        [Category("Custom Appearance"), DefaultValue(10)]
        [Browsable(true), Description("Ancho en Pixels del margen del papel: no usamos el papermarginwidth que es el valor del RemoteManager")]
        public int PaperMarginPixels
        {
            get { return paperMarginPixels; }
            set { paperMarginPixels = value; Invalidate(); }
        }

        [Category("Custom Appearance"), DefaultValue(0)]
        [Browsable(true), Description("Ancho del margen del papel tal y como está definido en el remote manager. Si es mayor que cero indica que el papel es con margen")]
        public int PaperMarginWidth
        {
            get { return paperMarginWidth; }
            set { paperMarginWidth = value; Invalidate(); }
        }

        [Category("Custom Appearance"), DefaultValue(typeof(System.Drawing.Color), "White")]
        [Browsable(true), Description("Color del margen de la copia papel")]
        public Color PaperMarginColor
        {
            get { return paperMarginColor; }
            set { paperMarginColor = value; Invalidate(); }
        }

        /// <summary>
        /// Accepts only the exact strings the drawing code compares against ("FILL", "BESTFIT").
        /// Setting it re-runs UpdateProperties.
        /// </summary>
        [Category("Custom Appearance"), DefaultValue("BESTFIT")]
        [Browsable(true), Description("Ajuste del papel FILL, BESTFIT")]
        public string PaperAdjust
        {
            get { return paperAdjust; }
            set { paperAdjust = value; UpdateProperties(); }
        }

        /// <summary>
        /// Sizes are in millimetres: CanCrop multiplies them by mm_inches and ErrDPI to get pixels.
        /// This setter re-runs UpdateProperties, unlike the separate PaperWidth and PaperHeight
        /// setters.
        /// </summary>
        [Category("Custom Appearance"), DefaultValue(typeof(System.Drawing.SizeF), "150,105")]
        [Browsable(true), Description("Tamaño del papel (viene del Remote manager)")]
        public SizeF PaperSize
        {
            get { return new SizeF((float)paperWidth, (float)paperHeight); }
            set { paperWidth = value.Width; paperHeight = value.Height; UpdateProperties(); }
        }

        /// <summary>
        /// Drives CanCrop and CalculateMinCropRectangle. With the default 0, the paper needs 0
        /// pixels, so CanCrop accepts any image and the minimum crop size becomes empty. Setting it
        /// does not repaint.
        /// </summary>
        [Category("Custom Appearance"), DefaultValue("0")]
        [Browsable(true), Description("DPIs erroneos del producto. Por debajo de dicha resolución la imagen es errónea")]
        public int ErrDPI
        {
            get { return iEDPI; }
            set { iEDPI = value; }

        }

        [Category("Custom Appearance"), DefaultValue("0")]
        [Browsable(true), Description("DPIs recomendados del producto. Se puede bajar por debajo pero no se recomienda")]
        public int MinDPI
        {
            get { return iMDPI; }
            set { iMDPI = value; }

        }

        /// <summary>
        /// Fraction of the on-screen paper size that AddCropRectangle uses for a new crop
        /// rectangle. For example, 0.8 gives 80 percent of rcPaper in each direction before any
        /// BESTFIT rescaling.
        /// </summary>
        [Category("Custom Appearance"), DefaultValue(typeof(float), "0.8")]
        [Browsable(true), Description("Porcentaje sobre el tamaño del papel del cuadrado de recorte inicial")]
        public float CropZoomFactor
        {
            get { return cropzoomfactor; }
            set { cropzoomfactor = value; }
        }

        /// <summary>
        /// Backs TOLERANCE in GetCanFillFit. With 0.05, the paper and image aspect ratios must
        /// differ by more than 5 percent for GetCanFillFit to return true.
        /// </summary>
        [Category("Custom Appearance"), DefaultValue(typeof(double), "0.05")]
        [Browsable(true), Description("Valor entre 0 y 1. Tolerancia a partir de la cual se muestra el area de recorte y los botones de encajar/recortar")]
        public double FitFillTolerance
        {
            get { return TOLERANCE; }
            set { TOLERANCE = value; }
        }

        /// <summary>
        /// Held in screen pixels. AddCropRectangle divides it by zoomFactor to get image pixels and
        /// copies it to the new rectangle's MinEditSize; CalculateMinCropRectangle overwrites it.
        /// </summary>
        [Category("Custom Appearance"), DefaultValue(typeof(System.Drawing.Size), "Empty")]
        [Browsable(true), Description("Area mínima de recorte")]
        public Size MinimumCropSize
        {
            get { return minimumCropSize; }
            set { minimumCropSize = value; }
        }

        /// <summary>
        /// Stores the reference as given and re-runs UpdateProperties. Unlike the BitmapImage
        /// setter, it does not dispose the image it replaces.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IRasterImage Image
        {
            get
            {
                return this.image;
            }
            set
            {
                this.image = value;
                UpdateProperties();
            }
        }

        /// <summary>
        /// The getter converts the raster image to a new GDI+ Image on every call, just as
        /// DrawImage does inside a using block. The setter disposes the current raster image, then
        /// wraps the given bitmap in a new RasterImage, or leaves image null when given null, and
        /// finally re-runs UpdateProperties.
        /// </summary>
        [Category("Custom Appearance"), Browsable(true), Description("imagen del visor")]
        public System.Drawing.Image BitmapImage
        {
            get
            {
                if (image != null)
                    return this.image.ConvertToGdiPlusImage();
                else
                    return null;
            }
            set
            {
                if (this.image != null)
                    this.image.Dispose();
                this.image = null;

                if (value != null)
                {
                    this.image = new Leadtools.RasterImage(value);
                }
                UpdateProperties();
            }
        }

        /// <summary>
        /// Always the loaded image's real size, ignoring any ImageWidth or ImageHeight override;
        /// (0,0) when no image is loaded.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Size ImageSize
        {
            get
            {
                if (image != null)
                    return new Size(this.image.Width, this.image.Height);
                else
                    return new Size(0, 0);
            }
        }

        /// <summary>
        /// Returns the override when one is set, otherwise the image's width, otherwise 0. The
        /// setter ignores zero and negative values, so once an override is set it can be changed
        /// but never cleared back to -1.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public int ImageWidth
        {
            get
            {
                if (imagewidth == -1)
                {
                    if (image != null)
                        return this.image.Width;
                }
                else
                    return imagewidth;

                return 0;
            }
            set
            {
                if (value > 0)
                {
                    imagewidth = value;
                    UpdateProperties();
                }
            }
        }

        /// <summary>
        /// Same rules as ImageWidth: override first, then the image's height, then 0, and values of
        /// zero or less are ignored by the setter.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public int ImageHeight
        {
            get
            {
                if (imageheight == -1)
                {
                    if (image != null)
                        return this.image.Height;
                }
                else
                    return imageheight;

                return 0;
            }
            set
            {
                if (value > 0)
                {
                    imageheight = value;
                    UpdateProperties();
                }
            }
        }

        /// <summary>
        /// Stores the raw millimetre value without re-running UpdateProperties, unlike PaperSize.
        /// The same holds for PaperWidth below.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public double PaperHeight
        {
            get
            {
                return paperHeight;
            }
            set
            {
                paperHeight = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public double PaperWidth
        {
            get
            {
                return paperWidth;
            }
            set
            {
                paperWidth = value;
            }
        }

        /// <summary>
        /// ImageRectangle, PaperRectangle and VieportRectangle return the stored screen rectangles
        /// as they are; nothing is recomputed on read.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public RectangleF ImageRectangle
        {
            get
            {
                return rcImage;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public RectangleF PaperRectangle
        {
            get
            {
                return rcPaper;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public RectangleF VieportRectangle
        {
            get
            {
                return (RectangleF)rcVieport;
            }
        }

        /// <summary>
        /// Takes the first VORectangle found in VOs and truncates its UserRect fields to int. With
        /// several rectangles only the front one counts, and with none the result is an empty
        /// rectangle at 0,0.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Rectangle CropRectangle
        {
            get
            {
                Rectangle rcBuffer;
                foreach (VOBase it in VOs)
                {
                    if (it is VORectangle)
                    {
                        rcBuffer = new Rectangle((int)((VORectangle)it).UserRect.X, (int)((VORectangle)it).UserRect.Y, (int)((VORectangle)it).UserRect.Width, (int)((VORectangle)it).UserRect.Height);
                        return rcBuffer;
                    }
                }

                return new Rectangle(0, 0, 0, 0);
            }
        }

        #endregion


        #region Bitmap Data Temporal Development

        private Rectangle rcClient;

        private Rectangle rcVieport;

        private RectangleF rcPaper = RectangleF.Empty;

        private RectangleF rcImage = RectangleF.Empty;

        /// <summary>
        /// The four cut strips are the bands that DrawPaperCutPattern hatches and
        /// DrawPaperCutScissors edges. A strip with zero height or width skips the scissors for its
        /// pair.
        /// </summary>
        private RectangleF rcTopCut = RectangleF.Empty;

        private RectangleF rcBottomCut = RectangleF.Empty;

        private RectangleF rcLeftCut = RectangleF.Empty;

        private RectangleF rcRightCut = RectangleF.Empty;

        #endregion

        #region Global Data

        private float ratioPapel = 1.0f;

        private float ratioImagen = 1.0f;

        private float ratioVisor = 1.0f;

        /// <summary>
        /// Read by DrawPaperBorders and DrawPaperCutPattern. When false, the border outlines
        /// rcImage instead of rcPaper and no hatch is drawn.
        /// </summary>
        private bool canFillorFIT;

        private int offsetX = 15;
        private int offsetY = 15;

        private float cropzoomfactor = 0.8f;  //<-- Porcentaje sobre el tamaño del papel del cuadrado de recorte inicial. Debe ser MENOR que la unidad

        private bool activateLoading = false;    // Activa el texto durante el proceso de carga
        private string loadingText = "Cargando la imagen, por favor espere...";
        private Color loadingTextColor = Color.DarkGray;
        private Color backLoading = Color.Silver;

        private bool showCutArea = true;

        private Color patternColor = Color.DimGray;
        private int patternAlpha = 255;
        private System.Drawing.Drawing2D.HatchStyle patternHatchStyle = System.Drawing.Drawing2D.HatchStyle.Percent70;

        private bool drawCutScissors = true;
        private System.Drawing.Drawing2D.WrapMode wrapModeCutScissors = System.Drawing.Drawing2D.WrapMode.Clamp;

        private bool activatePaperRegion = true;  // Muestra borde del papel
        private Color paperBorderColor = Color.DimGray;  // Muestra borde del papel
        private Color paperBorderShadowColor = Color.Transparent; // Color de sombra del borde del papel
        private float paperBorderShadowWidth = 5.0f; // Anchura de sombra del borde del papel
        private float paperBorderWidth = 1.0f; // Anchura sombra del borde del papel
        private System.Drawing.Drawing2D.DashStyle paperBorderDashStyle = System.Drawing.Drawing2D.DashStyle.DashDot; // Estilo de linea del papel
        private Color paperBackColor = Color.Transparent; // Color de relleno del papel

        private bool enoughResolution = true;  // Indica si tiene bastante resolución
        private string badResolutionText = "Resolución insuficiente";
        private Font badResolutionFont = new Font("Arial", 8.25f, FontStyle.Bold);
        private Color badResolutionTextColor = Color.Red;
        private Color badResolutionBackGroundColor = Color.White;
        private Color badResoultionLinesColor = Color.Gray;

        private bool paperMarginVisible = false;
        private Color paperMarginColor = Color.White;
        private int paperMarginPixels = 10; // Ancho en Pixels del margen de papel-: no usamos el papmarginwidth que es el valor del RemoteManager
        private int paperMarginWidth = 0;  // Representa el pixelMargin marginAmountPixels="1" en el remoteManager: si es mayor que cero indica que el papel es con margen

        private double paperWidth = 150.0;
        private double paperHeight = 105.0;

        private int iEDPI = 0;  // DPIs erroneos del producto actual (no puedo subir la imagen por debajo de dicha resolución)
        private int iMDPI = 0;  // DPIs recomendados del producto actual: no me dejaria subirlo pero si puedo continuar pulsando continuar

        private Size minimumCropSize = Size.Empty;

        /// <summary>
        /// Screen pixels per image pixel. AddCropRectangle and AddEllipse recompute it as
        /// rcImage.Width / ImageWidth; for example, a 2000-pixel-wide image shown 400 pixels wide
        /// gives 0.2.
        /// </summary>
        private float zoomFactor = 1.0f;

        /// <summary>
        /// Shapes drawn over the viewer. Index 0 is hit-tested first in EditVOsStart and painted
        /// first in PaintVOs. Add and the click branch of EditVOsEnd put a shape at index 0.
        /// </summary>
        private ArrayList VOs = new ArrayList();
        /// <summary>
        /// Shape targeted by the current left-button drag. EditVOsStart picks it and EditVOsEnd
        /// clears it, so it is null between drags.
        /// </summary>
        private VOBase editVO = null;
        /// <summary>
        /// True from a left-button press until the next release. It switches EditVOsContinue
        /// between hover feedback and dragging.
        /// </summary>
        private bool IsLeftMouseDown = false;

        private String tooltip = "";

        /// <summary>
        /// Last value given to the Cursor property; EditVOsContinue restores it on hover when no
        /// shape is hit.
        /// </summary>
        private Cursor thecursor = null;

        double TOLERANCE = 0.05;

        #endregion

        #region Local Constants

        /// <summary>
        /// Inches per millimetre (1/25.4). Millimetres times this times a DPI gives pixels; for
        /// example, 150 mm at 200 DPI is about 1181 pixels.
        /// </summary>
        double mm_inches = (0.0393700787401575);

        #endregion

        #region Properties
        private IRasterImage image;

        #endregion

        #region Public Methods

        /// <summary>
        /// Converts the paper to the pixels it needs at ErrDPI, then requires the image's long and
        /// short sides to exceed the paper's matching sides by at least 1 percent. Example: 150 x
        /// 105 mm at 200 DPI needs about 1181 x 827 pixels, so the image's long side must reach
        /// about 1193 and its short side about 835. An image of 1190 x 900 fails on the long side.
        /// ImageWidth and ImageHeight are used, so overrides apply.
        /// </summary>
        public bool CanCrop()
        {
            double maxPaperSize = Math.Max(PaperWidth * mm_inches * ErrDPI / 1.0, PaperHeight * mm_inches * ErrDPI / 1.0);
            double minPaperSize = Math.Min(PaperWidth * mm_inches * ErrDPI / 1.0, PaperHeight * mm_inches * ErrDPI / 1.0);
            double maximumImageSize = Math.Max(ImageWidth, ImageHeight);
            double minimumImageSize = Math.Min(ImageWidth, ImageHeight);
            double maxTolerance = maxPaperSize * 0.01;
            double minTolerance = minPaperSize * 0.01;

            if (maximumImageSize - maxTolerance < maxPaperSize) return false;
            if (minimumImageSize - minTolerance < minPaperSize)
                return false;

            return true;
        }

        /// <summary>
        /// Compares the short-to-long side ratio of the paper with that of the given image size,
        /// and returns true when they differ by more than TOLERANCE. Example: paper 150 x 105 gives
        /// 0.7 and an image of 4000 x 3000 gives 0.75; 1 - 0.7/0.75 is about 0.067, which is above
        /// 0.05, so the result is true. A 3000 x 2100 image also has ratio 0.7 and returns false.
        /// If both image sides are 0, the ratio is NaN and the comparison yields false.
        /// </summary>
        public bool GetCanFillFit(int originalImageWidth, int originalImageheight)
        {
            float papermaxsize = (PaperWidth > PaperHeight) ? (float)PaperWidth : (float)PaperHeight;
            float paperminsize = (PaperWidth > PaperHeight) ? (float)PaperHeight : (float)PaperWidth;

            float maxsize = (originalImageWidth > originalImageheight) ? (float)originalImageWidth : (float)originalImageheight;
            float minsize = (originalImageWidth > originalImageheight) ? (float)originalImageheight : (float)originalImageWidth;

            double ratio1 = paperminsize / papermaxsize;
            double ratio2 = minsize / maxsize;

            return (1.0f - Math.Abs(Math.Min(ratio1, ratio2) / Math.Max(ratio1, ratio2)) > TOLERANCE);  // 5% de error        
        }

        /// <summary>
        /// Runs CalculatePositions, then Invalidate followed by Update, so the panel repaints
        /// synchronously before the call returns rather than at the next idle paint.
        /// </summary>
        public void UpdateProperties()
        {
            CalculatePositions();
            Invalidate();
            Update();
        }

        /// <summary>
        /// Empties the shape list, then re-runs UpdateProperties so the cleared overlay is
        /// repainted at once.
        /// </summary>
        public void DeleteAllVOs()
        {
            VOs.Clear();
            UpdateProperties();
        }

        /// <summary>
        /// Acts only on the first VORectangle in VOs. Its area and arrow markers are switched off,
        /// the shape is rotated, and the panel repaints synchronously while they are off. The saved
        /// flags are then restored without another repaint, so the markers come back on the next
        /// paint.
        /// </summary>
        public void CropRectangleRotate()
        {
            bool toggle, arrows;

            foreach (VOBase it in VOs)
            {
                if (it is VORectangle)
                {
                    toggle = it.DrawAreaMarkers;
                    arrows = it.DrawArrowMarkers;
                    it.DrawAreaMarkers = false;
                    it.DrawArrowMarkers = false;
                    ((VORectangle)it).Rotate();
                    Invalidate();
                    Update();
                    it.DrawAreaMarkers = toggle;
                    it.DrawArrowMarkers = arrows;
                    break;
                }
            }
        }
        /// <summary>
        /// Same marker-hiding sequence as CropRectangleRotate, but calls Resize with the given
        /// size. Only the first VORectangle is changed, and nothing happens when VOs holds no
        /// rectangle.
        /// </summary>
        public void CropRectangleResize(int size)
        {
            bool toggle, arrows;

            foreach (VOBase it in VOs)
            {
                if (it is VORectangle)
                {
                    toggle = it.DrawAreaMarkers;
                    arrows = it.DrawArrowMarkers;
                    it.DrawAreaMarkers = false;
                    it.DrawArrowMarkers = false;
                    ((VORectangle)it).Resize(size);
                    Invalidate();
                    Update();
                    it.DrawAreaMarkers = toggle;
                    it.DrawArrowMarkers = arrows;
                    break;
                }
            }
        }

        /// <summary>
        /// Same sequence again, shifting the first VORectangle horizontally by the given offset
        /// through its OffsetX.
        /// </summary>
        public void CropRectangleOffsetX(int offset)
        {
            bool toggle, arrows;

            foreach (VOBase it in VOs)
            {
                if (it is VORectangle)
                {
                    toggle = it.DrawAreaMarkers;
                    arrows = it.DrawArrowMarkers;
                    it.DrawAreaMarkers = false;
                    it.DrawArrowMarkers = false;
                    ((VORectangle)it).OffsetX(offset);
                    Invalidate();
                    Update();
                    it.DrawAreaMarkers = toggle;
                    it.DrawArrowMarkers = arrows;
                    break;
                }
            }
        }

        /// <summary>
        /// Same sequence for a vertical shift through OffsetY on the first VORectangle only.
        /// </summary>
        public void CropRectangleOffsetY(int offset)
        {
            bool toggle, arrows;

            foreach (VOBase it in VOs)
            {
                if (it is VORectangle)
                {
                    toggle = it.DrawAreaMarkers;
                    arrows = it.DrawArrowMarkers;
                    it.DrawAreaMarkers = false;
                    it.DrawArrowMarkers = false;
                    ((VORectangle)it).OffsetY(offset);
                    Invalidate();
                    Update();
                    it.DrawAreaMarkers = toggle;
                    it.DrawArrowMarkers = arrows;
                    break;
                }
            }
        }


        public void AddCropRectangle()
        {
            // The zoom is refreshed from the current layout. When ImageWidth is 0, the previous
            // zoomFactor is kept so no division by zero occurs.
            if (this.ImageWidth != 0)
                this.zoomFactor =
                    Math.Abs(this.rcImage.Width /
                    this.ImageWidth);

            // No rectangle is added when the image is too small for the paper at ErrDPI, as
            // decided by CanCrop.
            if (!CanCrop())
                return;

            // Crop size is the paper's on-screen size scaled by cropzoomfactor and converted to
            // image pixels. Example: rcPaper 300 x 210, zoom 0.2 and factor 0.8 give 1200 x 840.
            float zoomcropwidth = this.rcPaper.Width * cropzoomfactor / zoomFactor;
            float zoomcropheight = this.rcPaper.Height * cropzoomfactor / zoomFactor;

            // Half of the displayed image size in image pixels, which is the image centre. A 400 x
            // 300 display at zoom 0.2 gives 1000, 750.
            float zoomoffsetx = (this.rcImage.Right - this.rcImage.Left) / 2.0f / this.zoomFactor;
            float zoomoffsety = (this.rcImage.Bottom - this.rcImage.Top) / 2.0f / this.zoomFactor;

            // In BESTFIT mode the paper-shaped size is rescaled to the largest size with the same
            // aspect that fits inside 80 percent of the image. Both sizes are truncated to int
            // first. Example: 1200 x 840 fitted into 1600 x 1200 uses scale max(0.75, 0.7) = 0.75
            // and gives 1600 x 1120, so the rectangle can grow as well as shrink.
            if (this.paperAdjust == "BESTFIT")
            {
                float imagecropwidth = this.rcImage.Width * cropzoomfactor / zoomFactor;
                float imagecropheight = this.rcImage.Height * cropzoomfactor / zoomFactor;

                Size paperSize = new Size((int)zoomcropwidth, (int)zoomcropheight);
                Size imageSize = new Size((int)imagecropwidth, (int)imagecropheight);

                SizeF sizeF = ScaleToFit(paperSize, imageSize);
                zoomcropwidth = sizeF.Width;
                zoomcropheight = sizeF.Height;
            }

            // If either side falls below the minimum, both sides take the minimum's values, so the
            // result has minimumCropSize's aspect rather than the paper's. With an empty minimum
            // neither branch is taken.
            if (zoomcropwidth < (minimumCropSize.Width / zoomFactor))
            {
                zoomcropwidth = (minimumCropSize.Width / zoomFactor);
                zoomcropheight = (minimumCropSize.Height / zoomFactor);
            }
            else if (zoomcropheight < (minimumCropSize.Height / zoomFactor))
            {
                zoomcropwidth = (minimumCropSize.Width / zoomFactor);
                zoomcropheight = (minimumCropSize.Height / zoomFactor);
            }

            // Centred on the image centre. With 1600 x 1120 and a centre of 1000, 750, the
            // rectangle starts at 200, 190.
            VORectangle rect = new VORectangle((zoomoffsetx - zoomcropwidth / 2), (zoomoffsety - zoomcropheight / 2), zoomcropwidth, zoomcropheight, zoomFactor, 0.0f, 0.0f);
            rect.MinEditSize = minimumCropSize;
            Add(rect);
        }

        /// <summary>
        /// Refreshes zoomFactor the same way as AddCropRectangle, then adds a 50 x 50 ellipse at
        /// 10, 10 without any CanCrop check.
        /// </summary>
        public void AddEllipse()
        {
            if (this.ImageWidth != 0)
                this.zoomFactor =
                    Math.Abs(this.rcImage.Width /
                    this.ImageWidth);

            Add(new VOEllipse(10.0f, 10.0f, 50, 50, zoomFactor, 0.0f, 0.0f));
        }

        /// <summary>
        /// Attaches the shape to the viewer and activates it before inserting it at index 0, which
        /// makes it the first candidate in hit tests. A non-read-only shape takes focus from all
        /// the others; a read-only one leaves focus as it was. There is no duplicate check, so
        /// adding the same object twice lists it twice. Only Invalidate is called, so the repaint
        /// waits for the next paint cycle.
        /// </summary>
        public void Add(VOBase value)
        {
            value.Parent = this.view;
            value.Activate();

            VOs.Insert(0, value);

            // Only one clip can have the focus
            if (!value.ReadOnly)
            {
                foreach (VOBase vo in VOs)
                    vo.Focused = false;

                value.Focused = true;
            }

            // Update the control
            Invalidate();
        }

        #endregion

        #region Events

        /// <summary>
        /// Every resize re-runs UpdateProperties, so the layout is recomputed and repainted at the
        /// new size.
        /// </summary>
        private void OnSizeChanged(object sender, System.EventArgs e)
        {
            UpdateProperties();
        }

        private void OnMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            EditVOsContinue(e);
        }

        private void OnMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // While the left button is held, presses of other buttons are ignored and do not
            // disturb the drag. Any other press sets IsLeftMouseDown to false, and EditVOsStart
            // then does nothing.
            if (IsLeftMouseDown && e.Button != System.Windows.Forms.MouseButtons.Left)
                return;
            IsLeftMouseDown = (e.Button == System.Windows.Forms.MouseButtons.Left);
            EditVOsStart(e);
        }

        private void OnMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // EditVOsEnd must run before the flag is cleared, because it returns at once when
            // IsLeftMouseDown is false.
            EditVOsEnd(e);
            IsLeftMouseDown = false;
        }

        private void OnMouseDoubleClick(object sender, System.EventArgs e)
        {
            if (ViewerDoubleClick != null)
                ViewerDoubleClick(sender, e);
        }

        private void OnMouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (ViewerMouseWheel != null)
            {
                ViewerMouseWheel(sender, e);
            }
        }


        /// <summary>
        /// Shapes are painted onto the viewer's own surface through its Paint event, separately
        /// from the panel's OnPaint layers.
        /// </summary>
        private void OnViewer_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            PaintVOs(e);
        }

        /// <summary>
        /// Re-raises the viewer's Click as the panel's Click, so listeners on the panel also see
        /// clicks that land on the viewer.
        /// </summary>
        private void OnViewer_Click(object sender, System.EventArgs e)
        {
            this.OnClick(e);
        }

        #endregion

        #region Directly Painting

        /// <summary>
        /// Pushes the current zoomFactor to every shape so they scale their drawing and hit areas
        /// to match it.
        /// </summary>
        private void ZoomVOs()
        {
            foreach (VOBase i in VOs)
                i.ZoomFactor = (float)zoomFactor;
        }

        /// <summary>
        /// Paints the shapes in list order, starting from index 0.
        /// </summary>
        private void PaintVOs(System.Windows.Forms.PaintEventArgs pe)
        {
            foreach (VOBase i in VOs)
                i.Paint(pe);
        }

        #endregion

        #region Mouse Handling

        // Start of dragging
        private void EditVOsStart(System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                // A hit test runs only for a left press with no drag in progress. Each shape is
                // tested. The first one in list order with an edit mode other than None gets
                // focus, that edit mode and the editVO slot; every other shape loses focus, so a
                // press on empty space unfocuses them all. Exceptions from hit testing are
                // swallowed, leaving whatever state was set before the throw.
                if (IsLeftMouseDown)
                {
                    if (editVO == null)
                    {
                        EditModes em;
                        foreach (VOBase item in VOs)
                        {
                            em = item.IsCursorInEditArea(e);
                            if (editVO == null && em != EditModes.None)
                            {
                                item.Focused = true;
                                item.EditMode = em;
                                editVO = item;
                            }
                            else
                            {
                                item.Focused = false;
                            }
                        }
                        Invalidate();
                        Update();
                    }
                    else
                    {
                        System.Diagnostics.Debugger.Break();
                    }
                }
            }
            catch
            {
            }
        }

        // Continue dragging
        private void EditVOsContinue(System.Windows.Forms.MouseEventArgs e)
        {
            bool hit = false;
            // With no button down, every shape is hit-tested to update its edit mode and cursor,
            // then the panel repaints for hover feedback.
            if (!IsLeftMouseDown)
            {
                EditModes em;

                foreach (VOBase item in VOs)
                {
                    em = item.IsCursorInEditArea(e);
                    item.EditMode = em;
                    item.SetCursor();
                    hit = (em != EditModes.None);
                }

                if (!hit)
                {
                    // Assigning through the Cursor property also stores the value in thecursor, so
                    // after a fallback to Cursors.Default thecursor is no longer null.
                    Cursor = thecursor != null ? this.thecursor : Cursors.Default;
                }

                Invalidate();
                Update();
                return;
            }

            // During a drag, each move calls SetCursor and EditStart while editVO reports Editing
            // false, and calls EditContinue once it reports Editing. EditVOsEnd branches on the
            // same flag.
            if (editVO != null)
            {
                if ((editVO).Editing)
                {
                    previousX = e.X;
                    previousY = e.Y;
                    (editVO).EditContinue(e);
                    Invalidate();
                    Update();
                }
                else
                {
                    (editVO).SetCursor();
                    (editVO).EditStart(e);
                    Invalidate();
                    Update();
                }
            }
        }

        // End of dragging
        private void EditVOsEnd(System.Windows.Forms.MouseEventArgs e)
        {
            // If the shape was being edited, EditEnd finishes the edit. Otherwise the release
            // counts as a click: focus moves to editVO alone, and it is moved to index 0 so it
            // wins later hit tests. In both cases editVO and the stored position are reset, so the
            // next press starts fresh.
            if (!IsLeftMouseDown) return;


            if (editVO != null)
            {
                if ((editVO).Editing)
                {
                    (editVO).EditEnd(e);
                }
                else
                {
                    foreach (VOBase vo in VOs)
                        vo.Focused = false;

                    editVO.Focused = true;
                    if (editVO != null)
                    {
                        // put to top in z-order
                        int index = VOs.IndexOf(this.editVO);
                        if (index != -1)
                        {
                            VOs.RemoveAt(index);
                            VOs.Insert(0, editVO);
                        }

                    }
                }
                Invalidate();
                Update();

                editVO = null;
                previousX = -1;
                previousY = -1;
            }
        }

        #endregion

        #region Actual Drawing Methods

        private void DrawImage(Graphics g)
        {
            if (image != null)
            {
                // The clip is saved and restored so the rcPaper clip does not affect the later
                // drawing steps in DrawPrint.
                Region originalClip = g.Clip;

                if (!this.showCutArea)
                    g.Clip = new Region(rcPaper);

                try
                {
                    // A fresh GDI+ copy is made on every paint and disposed at once. Conversion or
                    // drawing errors are swallowed so the rest of the preview still paints.
                    using (Image image = this.image.ConvertToGdiPlusImage())
                    {
                        g.DrawImage(image, rcImage);
                    }
                }
                catch
                {
                }

                g.Clip = originalClip;
            }
        }

        private void DrawLoadingText(Graphics g, Rectangle clipRectangle)
        {
            // The box is the measured text plus 25 pixels each way, centred using only the clip
            // rectangle's size. Example: a 400 x 300 clip with text measuring 275 x 25 gives a 300
            // x 50 box at 50, 125. It lands in the middle of the control when the whole control is
            // repainted.
            if (this.activateLoading)
            {
                using (SolidBrush sb = new SolidBrush(this.loadingTextColor))
                using (Font font = new Font("Arial", 14, FontStyle.Bold))
                {
                    StringFormat sf = StringFormat.GenericTypographic;
                    sf.Alignment = StringAlignment.Center;
                    sf.Trimming = StringTrimming.EllipsisCharacter;
                    sf.LineAlignment = StringAlignment.Center;

                    SizeF size = g.MeasureString(loadingText, font, clipRectangle.Width, sf);
                    size.Width += 25;
                    size.Height += 25;
                    PointF offset = new PointF((clipRectangle.Width - size.Width) / 2.0f, (clipRectangle.Height - size.Height) / 2.0f);
                    RectangleF fRect = new RectangleF(offset, size);

                    ExtendedGraphics egge = new ExtendedGraphics(g);
                    egge.FillRoundRectangle(new SolidBrush(this.backLoading), fRect.X, fRect.Y, fRect.Width, fRect.Height, 6);
                    g.DrawString(this.loadingText, font, sb, fRect, sf);
                }
            }
        }

        private void DrawPaperCutPattern(Graphics g)
        {
            // The hatch appears only in FILL mode, with the cut area shown, the paper region
            // active and canFillorFIT set. The hatch background is transparent, so the image shows
            // between the hatch lines.
            if (this.showCutArea && this.paperAdjust == "FILL" && this.activatePaperRegion && canFillorFIT)
            {
                using (HatchBrush hb = new HatchBrush(patternHatchStyle, Color.FromArgb(this.patternAlpha, this.patternColor), Color.Transparent))
                {
                    g.FillRectangle(hb, rcTopCut);
                    g.FillRectangle(hb, rcLeftCut);
                    g.FillRectangle(hb, rcRightCut);
                    g.FillRectangle(hb, rcBottomCut);
                }

                DrawPaperCutScissors(g, rcLeftCut, rcTopCut, rcRightCut, rcBottomCut);
            }
        }

        private void DrawPaperCutScissors(Graphics g, RectangleF rcLeft, RectangleF rcTop, RectangleF rcRight, RectangleF rcBottom)
        {
            // Scissors strips go on the inner edge of each cut band, overlapping the paper by one
            // pixel, and only when the band is larger than the bitmap. The top band's height
            // decides for both the top and bottom strips, and the left band's width decides for
            // both the left and right strips. Example: a 16-pixel-high bitmap in rcTop 0,0,300,40
            // gives a strip at y 25 (40 - 16 + 1), 16 high.
            if (!this.drawCutScissors) return;

            Bitmap bmpScissors = null;
            TextureBrush textureBrush = null;

            if (rcTop.Height > 0.0f)
            {
                bmpScissors = ScissorsHTop;

                if (((int)rcTop.Height) > bmpScissors.Height)
                {
                    RectangleF texParamsUp = new RectangleF(
                        rcTop.Left, rcTop.Bottom - bmpScissors.Height + 1,
                        rcTop.Width, bmpScissors.Height);
                    // The translate moves the texture origin to the strip's corner, so the first
                    // bitmap starts exactly at the strip's left or top edge.
                    using (textureBrush = new TextureBrush(bmpScissors, new Rectangle(0, 0, bmpScissors.Width, bmpScissors.Height)))
                    {
                        textureBrush.WrapMode = this.wrapModeCutScissors;
                        textureBrush.ResetTransform();
                        textureBrush.TranslateTransform(texParamsUp.Left, texParamsUp.Top);
                        g.FillRectangle(textureBrush, texParamsUp);
                    }

                    bmpScissors = ScissorsHBottom;
                    RectangleF texParamsBottom = new RectangleF(
                        rcBottom.Left, rcBottom.Top - 1,
                        rcBottom.Width, bmpScissors.Height);
                    using (textureBrush = new TextureBrush(bmpScissors, new Rectangle(0, 0, bmpScissors.Width, bmpScissors.Height)))
                    {
                        textureBrush.WrapMode = this.wrapModeCutScissors;
                        textureBrush.ResetTransform();
                        textureBrush.TranslateTransform(texParamsBottom.Left, texParamsBottom.Top);
                        g.FillRectangle(textureBrush, texParamsBottom);
                    }

                }
            }

            if (rcLeft.Width > 0.0f)
            {
                bmpScissors = ScissorsVLeft;

                if (((int)rcLeft.Width) > bmpScissors.Width)
                {
                    RectangleF texParamsLeft = new RectangleF(
                             rcLeft.Right - bmpScissors.Width + 1, rcLeft.Top,
                             bmpScissors.Width, rcLeft.Height);
                    using (textureBrush = new TextureBrush(bmpScissors, new Rectangle(0, 0, bmpScissors.Width, bmpScissors.Height)))
                    {
                        textureBrush.WrapMode = this.wrapModeCutScissors;
                        textureBrush.ResetTransform();
                        textureBrush.TranslateTransform(texParamsLeft.Left, texParamsLeft.Top);
                        g.FillRectangle(textureBrush, texParamsLeft);
                    }

                    bmpScissors = ScissorsVRight;
                    RectangleF texParamsRight = new RectangleF(
                             rcRight.Left - 1, rcRight.Top,
                             bmpScissors.Width, rcRight.Height);
                    using (textureBrush = new TextureBrush(bmpScissors, new Rectangle(0, 0, bmpScissors.Width, bmpScissors.Height)))
                    {
                        textureBrush.WrapMode = this.wrapModeCutScissors;
                        textureBrush.ResetTransform();
                        textureBrush.TranslateTransform(texParamsRight.Left, texParamsRight.Top);
                        g.FillRectangle(textureBrush, texParamsRight);
                    }

                }
            }
        }


        /// <summary>
        /// Lazy static caches shared by every instance, loaded on first use. A failed load stays
        /// null and is tried again on the next access.
        /// </summary>
        private static Bitmap bmpScissorsHTop = null;
        private static Bitmap ScissorsHTop
        {
            get
            {
                if (bmpScissorsHTop == null) bmpScissorsHTop = LoadBitmapFromResource("scissors_HTop.png");
                return bmpScissorsHTop;
            }
        }

        private static Bitmap bmpScissorsHBottom = null;
        private static Bitmap ScissorsHBottom
        {
            get
            {
                if (bmpScissorsHBottom == null) bmpScissorsHBottom = LoadBitmapFromResource("scissors_HBottom.png");
                return bmpScissorsHBottom;
            }
        }

        private static Bitmap bmpScissorsVLeft = null;
        private static Bitmap ScissorsVLeft
        {
            get
            {
                if (bmpScissorsVLeft == null) bmpScissorsVLeft = LoadBitmapFromResource("scissors_VLeft.png");
                return bmpScissorsVLeft;
            }
        }

        private static Bitmap bmpScissorsVRight = null;
        private static Bitmap ScissorsVRight
        {
            get
            {
                if (bmpScissorsVRight == null) bmpScissorsVRight = LoadBitmapFromResource("scissors_VRight.png");
                return bmpScissorsVRight;
            }
        }

        /// <summary>
        /// The manifest resource name is the namespace prefix plus the file name. The method
        /// returns null when the resource is missing or loading throws. The stream is left open
        /// because a GDI+ Bitmap created from a stream needs that stream for its whole lifetime.
        /// </summary>
        private static Bitmap LoadBitmapFromResource(string resourceName)
        {
            try
            {
                string dotTruecolor = "fenvavik.Windows.Forms.Pics.";
                string resourceFile = dotTruecolor + resourceName;
                Assembly assembly = Assembly.GetExecutingAssembly();
                if (assembly != null)
                {
                    Stream stream = assembly.GetManifestResourceStream(resourceFile);
                    if (stream != null)
                    {
                        Bitmap bmp = new Bitmap(stream);
                        return bmp;
                    }
                }
            }
            catch
            {
            }
            return null;
        }

        private void DrawPaperBorders(Graphics g)
        {
            // With canFillorFIT set, the paper rectangle is outlined in fill style for FILL and in
            // fit style otherwise. Without it, only a fit-style outline around the image is drawn.
            if (this.activatePaperRegion && canFillorFIT)
            {
                if (this.paperAdjust != "FILL")
                    DrawPaperBorderFit(g, rcPaper);
                else
                    DrawPaperBorderFill(g, rcPaper);
            }
            else
                if (this.activatePaperRegion)
                    DrawPaperBorderFit(g, rcImage);
        }

        private void DrawPaperBorderFill(Graphics g, RectangleF rcArea)
        {
            // Draws the optional margin band, then the dashed border, and adds the shadow only
            // when the cut area is hidden.
            using (Pen pen = new Pen(new SolidBrush(this.paperBorderColor), this.paperBorderWidth))
            {
                if (this.paperMarginVisible)
                {
                    using (Pen pen2 = new Pen(new SolidBrush(this.paperMarginColor), this.paperMarginPixels))
                    {
                        // A pen strokes centred on its path, so insetting by half its width keeps
                        // the band inside rcArea. Example: a 10-pixel margin on 0,0,300,200 is
                        // drawn at 5,5,290,190 and covers the outer 10 pixels.
                        g.DrawRectangle(pen2,
                            rcArea.Left + ((float)this.paperMarginPixels / 2.0f),
                            rcArea.Top + ((float)this.paperMarginPixels / 2.0f),
                            rcArea.Width - this.paperMarginPixels,
                            rcArea.Height - this.paperMarginPixels);
                    }
                    using (Pen pen2 = new Pen(new SolidBrush(Color.Silver), 1.0f))
                    {
                        // A one-pixel silver line on the band's inner edge; for the same example
                        // it is drawn at 10,10,280,180.
                        g.DrawRectangle(pen2,
                            rcArea.Left + ((float)this.paperMarginPixels / 1.0f),
                            rcArea.Top + ((float)this.paperMarginPixels / 1.0f),
                            rcArea.Width - (this.paperMarginPixels * 2.0f),
                            rcArea.Height - (this.paperMarginPixels * 2.0f));
                    }
                }

                pen.DashStyle = this.paperBorderDashStyle;
                // The border is skipped when its color equals Color.Transparent. It is drawn one
                // pixel narrower than the area.
                if (this.paperBorderColor != Color.Transparent)
                    g.DrawRectangle(pen, rcArea.Left, rcArea.Top, rcArea.Width - 1, rcArea.Height);

                if (!this.showCutArea)
                {
                    RectangleF rcShadow = new RectangleF(rcArea.Left, rcArea.Top, rcArea.Width, rcArea.Height);
                    // The shadow is shifted by half of the shadow width plus border width; with
                    // the defaults, (5 + 1) / 2 = 3 gives an offset of 2 across and 3 down.
                    rcShadow.Offset(((this.paperBorderShadowWidth + this.paperBorderWidth) / 2) - 1.0f, ((this.paperBorderShadowWidth + this.paperBorderWidth) / 2));

                    if (this.paperBorderShadowColor != Color.Transparent)
                    {
                        using (SolidBrush ssb = new SolidBrush(this.paperBorderShadowColor))
                            g.DrawLine(
                                new Pen(ssb, paperBorderShadowWidth),
                                rcShadow.Right, rcShadow.Top,
                                rcShadow.Right, rcShadow.Bottom);
                    }

                    if (this.paperBorderShadowColor != Color.Transparent)
                    {
                        // The bottom shadow line is extended by half the shadow width, so it meets
                        // the thick right shadow line at the corner.
                        using (SolidBrush ssb = new SolidBrush(this.paperBorderShadowColor))
                            g.DrawLine(
                                new Pen(ssb, paperBorderShadowWidth),
                                rcShadow.Left, rcShadow.Bottom,
                                rcShadow.Right + (paperBorderShadowWidth / 2.0f), rcShadow.Bottom);
                    }
                }
            }
        }

        private void DrawPaperBorderFit(Graphics g, RectangleF rcArea)
        {
            // Same layers as DrawPaperBorderFill, except the shadow is drawn whenever its color is
            // not Transparent, whatever showCutArea is.
            using (Pen pen = new Pen(new SolidBrush(this.paperBorderColor), this.paperBorderWidth))
            {
                if (this.paperMarginVisible)
                {
                    using (Pen pen2 = new Pen(new SolidBrush(this.paperMarginColor), this.paperMarginPixels))
                    {
                        g.DrawRectangle(pen2,
                            rcArea.Left + ((float)this.paperMarginPixels / 2.0f),
                            rcArea.Top + ((float)this.paperMarginPixels / 2.0f),
                            rcArea.Width - this.paperMarginPixels,
                            rcArea.Height - this.paperMarginPixels);
                    }
                    using (Pen pen2 = new Pen(new SolidBrush(Color.Silver), 1.0f))
                    {
                        g.DrawRectangle(pen2,
                            rcArea.Left + ((float)this.paperMarginPixels / 1.0f),
                            rcArea.Top + ((float)this.paperMarginPixels / 1.0f),
                            rcArea.Width - (this.paperMarginPixels * 2.0f),
                            rcArea.Height - (this.paperMarginPixels * 2.0f));
                    }
                }

                RectangleF rcShadow = new RectangleF(rcArea.Left, rcArea.Top, rcArea.Width, rcArea.Height);
                rcShadow.Offset(((this.paperBorderShadowWidth + this.paperBorderWidth) / 2) - 1.0f, ((this.paperBorderShadowWidth + this.paperBorderWidth) / 2));

                if (this.paperBorderColor != Color.Transparent)
                    g.DrawRectangle(pen, rcArea.Left, rcArea.Top, rcArea.Width - 1, rcArea.Height);
                if (this.paperBorderShadowColor != Color.Transparent)
                {
                    using (SolidBrush ssb = new SolidBrush(this.paperBorderShadowColor))
                        g.DrawLine(
                            new Pen(ssb, paperBorderShadowWidth),
                            rcShadow.Right, rcShadow.Top,
                            rcShadow.Right, rcShadow.Bottom);
                }

                if (this.paperBorderShadowColor != Color.Transparent)
                {
                    using (SolidBrush ssb = new SolidBrush(this.paperBorderShadowColor))
                        g.DrawLine(
                            new Pen(ssb, paperBorderShadowWidth),
                            rcShadow.Left, rcShadow.Bottom,
                            rcShadow.Right + (paperBorderShadowWidth / 2.0f), rcShadow.Bottom);
                }
            }
        }
        #endregion

        #region Debug & Troubleshot

        private void DrawDebugInfo(System.Windows.Forms.PaintEventArgs e)
        {
        }

        #endregion

        #region Custom Event Handling

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            // DrawPrint paints the whole preview, and DrawDebugInfo currently draws nothing.
            DrawPrint(e);
            DrawDebugInfo(e);
        }

        private void DrawPrint(System.Windows.Forms.PaintEventArgs e)
        {
            // Order matters because each step paints over the previous ones: paper fill, image,
            // loading banner, borders, hatch. Borders and hatch can therefore cover the loading
            // banner.
            DrawPaper(e.Graphics);
            DrawImage(e.Graphics);
            DrawLoadingText(e.Graphics, e.ClipRectangle);
            DrawPaperBorders(e.Graphics);
            DrawPaperCutPattern(e.Graphics);
        }

        #endregion

        #region Custom Painting

        private void DrawPaper(Graphics g)
        {
            // The paper is filled only when PaperBackColor is not Transparent, so by default the
            // panel background shows through.
            if (PaperBackColor != Color.Transparent)
            {
                using (Brush brush = new SolidBrush(this.paperBackColor))
                {
                    g.FillRectangle(brush, rcPaper);
                    g.FillRectangle(brush, rcPaper);
                }
            }
        }

        #endregion

        #region Miscelaneous

        // minimum crop size
        private void CalculateMinCropRectangle()
        {
            // reale sizes
            double paperRealWidth = PaperWidth * mm_inches * ErrDPI / 1.0;
            // Example: 150 x 105 mm at ErrDPI 200 needs about 1181 x 827 image pixels; at zoom 0.2
            // that becomes about 236 x 165 screen pixels.
            double paperRealHeight = PaperHeight * mm_inches * ErrDPI / 1.0;

            // reale screen sizes
            double realScreenPaperWidth = paperRealWidth * this.zoomFactor;
            double realScreenPaperHeight = paperRealHeight * this.zoomFactor;

            // When the on-screen paper is taller than wide, the two sides swap so the minimum
            // follows the displayed orientation; the example above then becomes 165 x 236.
            if (this.rcPaper.Height > this.rcPaper.Width)
            {
                realScreenPaperWidth = paperRealHeight * this.zoomFactor;
                realScreenPaperHeight = paperRealWidth * this.zoomFactor;
            }

            // The values are truncated to int, and the size is pushed to every VORectangle so
            // existing crops respect it too.
            this.MinimumCropSize = new Size((int)realScreenPaperWidth, (int)realScreenPaperHeight);
            foreach (VOBase vo in VOs)
            {
                if (vo is VORectangle) vo.MinEditSize = this.MinimumCropSize;
            }

        }

        private RectangleF ScaleToFit(Rectangle source, Rectangle target)
        {
            // Scales source to fit target with its aspect kept, then centres the result inside
            // target. Example: 300 x 200 into 100 x 100 at 10, 20 gives 100 x 67 placed at 10, 36.
            SizeF s = ScaleToFit(source.Size, target.Size);
            Size sr = Size.Round(s);
            Point p = new Point(Math.Abs(sr.Width - target.Width) / 2, Math.Abs(sr.Height - target.Height) / 2);
            p.Offset(target.Location.X, target.Location.Y);
            return new RectangleF(p, sr);
        }

        private SizeF ScaleToFit(Size source, Size target)
        {
            // Dividing by the larger of the two ratios makes the result touch target on one side
            // and fit on the other, shrinking or enlarging as needed. A zero target side gives an
            // infinite ratio and a 0 x 0 result.
            float scale = Math.Max((float)source.Width / target.Width, (float)source.Height / target.Height);
            return new SizeF((float)source.Width / scale, (float)source.Height / scale);
        }
        #endregion

    }
}
