/*
 * Shows one picture placed on one paper print product as a tile: a PrintViewer draws the picture
 * on the paper, and the copy count is painted at the bottom left. Setting producto records the
 * product and calls ProcessImage, which pushes the paper size, the configured paper styling and
 * the resolved adjust mode into the viewer, then picks the tile's background frame. When the mouse
 * enters the tile or any child control, CargarControls adds a PrintElementToolbarCtrl and wires
 * its buttons. When the mouse leaves, DescargarControls copies the toolbar's count back into
 * Copias and removes the toolbar. Count changes raise OnModifySingleProduct, an image or edit
 * click raises OnEditClick, the discard button raises OnRemoveItemClick, and the fit and fill
 * buttons switch the adjust mode and redraw.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using fenvavik.CommonControls;
using fenvavik.Windows.Forms;
using fenvavik.ProfessionalAlbumModel;
using fenvavik.ProductModel;
using fenvavik.ProductModel.Products;
using System.Collections;

using Infragistics.Win.UltraWinEditors;


namespace fenvavik.iDesk
{
	public class PrintElementCtrl : UserControl
	{

		#region Variables

        #region Eventos
        /// <summary>
        /// Receives the tile and its current copy count (iTxtCopias); raised after every count
        /// change made from the toolbar.
        /// </summary>
        public delegate void ONModifySingleProduct(PrintElementCtrl element, int cantidad);
		/// <summary>
		/// Backing delegate for the public OnModifySingleProduct event, whose add and remove
		/// accessors forward to it.
		/// </summary>
		private event ONModifySingleProduct _OnModifySingleProduct;

        public delegate void ONEditClick(PrintElementCtrl element);
        private event ONEditClick _OnEditClick;

        public delegate void ONRemoveClick(PrintElementCtrl element);
        private event ONRemoveClick _OnRemoveItemClick;
        #endregion

        private IDeskSoftwareConfig softwareConfig;

        /// <summary>
        /// True while the toolbar is a child control; CargarControls and DescargarControls check it
        /// so the toolbar is never added twice or removed when absent.
        /// </summary>
        private bool hasControls = false;

        private iDeskPrintLocalization localization;

        private bool allowUserManualAdjust = true;
        /// <summary>
        /// Fallback mode that ProcessImage writes into ajuste when its mode is null or empty, or
        /// when manual adjustment is off; the constructor also builds ajuste from it, using the
        /// value the field has at that moment.
        /// </summary>
        private string defaultPrintAdjustMode = "BESTFIT";

		/// <summary>
		/// Copy count that PintarCantidadCopias paints; the Copias setter and the toolbar handlers
		/// write it.
		/// </summary>
		private int iTxtCopias  = 0;

        private Color papercolor = Color.White;
        private Color paperbordercolor = Color.Gray;

        /// <summary>
        /// When true, SetBackgroundImage picks the _ERROR variant of each background frame.
        /// </summary>
        private bool rendererror = false;

        public int IndexPosition;
 
        //---la descripción del comando en los items de la cesta-----
		public System.Collections.Hashtable	hEditCommands;

		public System.Collections.Hashtable hProductAdjust;
		/// <summary>
		/// Keyed by the Print object itself, holding the last count given to Copias while that
		/// paper was current; setting it again for the same paper overwrites the entry.
		/// </summary>
		public System.Collections.Hashtable hCopias;
        /// <summary>
        /// Keyed by CodigoProducto; only the first Print seen for a code is kept, and hasProduct
        /// looks codes up here.
        /// </summary>
        public System.Collections.Hashtable hProducto;
		
		// miembros a rellenar por la página padre
		private System.Collections.Hashtable					m_prints;       // diccionario de papeles
        private fenvavik.ProductModel.ProductAdjust[]     m_adjust;       // array de ajustes
        private System.Collections.ArrayList            editCommands;   // array de comandos
        /// <summary>
        /// Starts as the same object as localization, but the Idioma setter changes only this
        /// field, while the toolbar is given localization.
        /// </summary>
        private iDeskPrintLocalization                  m_Dicionary;    // diccionario específico de los textos de usuario

        // miembros internos
        private fenvavik.ProductModel.Products.Print	papel;
        private fenvavik.ProductModel.ProductAdjust ajuste;
        /// <summary>
        /// Holds the count that imaxAñadir_Click finds before it notifies listeners; callers read
        /// and write it through CopiasOld.
        /// </summary>
        private int copiasOld;
        private string screenPath;

        private ImageDisplayInfo Idi;
		
        public fenvavik.Windows.Forms.PrintViewer ctrlImageView;
        private System.ComponentModel.IContainer components;

        private Rectangle PaintRec;
  
        #endregion


		#region Constructor
		/// <summary>
		/// A tile of the picture idi for the paper print: it shows the picture's thumbnail (idi.Bitmap,
		/// else one made from the file) and starts with no copies and no edit commands. The owner sets
		/// producto afterwards, which draws the paper.
		/// </summary>
		public PrintElementCtrl(ImageDisplayInfo idi, fenvavik.ProductModel.Products.Print print, iDeskPrintLocalization localization, IDeskSoftwareConfig softwareConfig)
		{
			this.InitializeComponent();
			this.SetTransparent();

			this.Idi = idi;
			this.papel = print;
			this.localization = localization;
			this.m_Dicionary = localization;
			this.softwareConfig = softwareConfig;

			this.hEditCommands = new System.Collections.Hashtable();
			this.hProductAdjust = new System.Collections.Hashtable();
			this.hCopias = new System.Collections.Hashtable();
			this.hProducto = new System.Collections.Hashtable();
			this.editCommands = new System.Collections.ArrayList();
			this.ajuste = new fenvavik.ProductModel.ProductAdjust(this.defaultPrintAdjustMode);

			// When idi already has a bitmap it is copied, so disposing the thumbnail below leaves
			// idi.Bitmap intact; otherwise a thumbnail is built from the file at 146, the viewer's
			// width.
			System.Drawing.Image thumbnail = idi.Bitmap != null ? (System.Drawing.Image)new Bitmap(idi.Bitmap) : new fenvavik.utils.Image.ImageProcessing().GenerateBitmapThumbnail(idi.OriginalFilePath, 146);
			this.ctrlImageView.Image = new Leadtools.RasterImage(thumbnail);
			thumbnail.Dispose();
		}
		#endregion

		#region Propiedades
        public Color PaperColor
        {
            set { this.papercolor = value; }
        }

        public Color PaperBorderColor
        {
            set { this.paperbordercolor = value; }
        }

        public bool RenderError
        {
            get { return this.rendererror; }
            set
            {
                this.rendererror = value;
                // A red viewer background marks the error, and SetBackgroundImage swaps the frame
                // to match.
                this.ctrlImageView.BackColor = this.rendererror ? Color.Red : Color.White;
                this.SetBackgroundImage();
            }
        }

        public ArrayList EditCommands
        {
            get { return editCommands; }
            set { this.editCommands = value; }
        }
        			
		public System.Collections.Hashtable Prints
		{
            set { this.m_prints = value; }
		}
        
		public ProductAdjust[] Ajustes
		{
            set { this.m_adjust = value; }
		}

		public iDeskPrintLocalization Idioma
		{
            set { this.m_Dicionary = value; }
		}
        
    

        public int CopiasOld
        {
            get { return copiasOld; }
            set { this.copiasOld = value; }
        }

   
        /// <summary>
        /// The setter stores the count, then records it in hCopias under the current paper and
        /// repaints at once. For example, Copias = 3 with paper P sets hCopias[P] to 3, and a later
        /// Copias = 5 replaces it with 5.
        /// </summary>
        public int Copias
        {
            get { return this.iTxtCopias; }
            set
            {
                this.iTxtCopias = value;
                if (this.papel != null)
                {
                    if (!this.hCopias.ContainsKey(papel))
                        this.hCopias.Add(papel, value);
                    else
                        this.hCopias[papel] = value;
                }
                this.Refresh();                
            }
        }


        public fenvavik.ProductModel.Products.Print producto
		{
            get { return this.papel; }
            set
            {
                this.papel = value;
                // value must not be null, because CodigoProducto is read before anything else
                // happens.
                if (!this.hProducto.ContainsKey(value.CodigoProducto))
                    this.hProducto.Add(value.CodigoProducto, value);
                this.ProcessImage();
            }
		}

		public ImageDisplayInfo idi
		{
            get { return this.Idi; }
            set { this.Idi = value; }
		}

		public ProductAdjust ProdAdjust
		{
            get { return this.ajuste; }
            set { this.ajuste = value; }
		}

		public string ScreenPath
		{
            get { return this.screenPath; }
            set { this.screenPath = value; }
		}

		public bool AllowUserManualAdjust
		{
            get { return this.allowUserManualAdjust;}
            set { this.allowUserManualAdjust = value;}
		}

		public string DefaultPrintAdjustMode
		{
            get { return this.defaultPrintAdjustMode; }
            set{this.defaultPrintAdjustMode = value;}
		}

		public iDeskPrintLocalization Localization
		{
            get { return this.localization;}
            set { this.localization = value;}
		}

		public bool HasControls
		{
            get { return this.hasControls;}
		}
        
        public bool CanFitFill
        {
            get 
            {
                // False when no picture info is set; otherwise the viewer decides from the
                // picture's own width and height.
                return (idi != null) && ctrlImageView.GetCanFillFit(this.idi.Width, this.idi.Height);
            }
        }
        #endregion

		#region Public methods
		
		public event ONModifySingleProduct OnModifySingleProduct
		{
            add { _OnModifySingleProduct += value; }
            remove { _OnModifySingleProduct -= value; }
		}
        public event ONEditClick OnEditClick
        {
            add { _OnEditClick += value; }
            remove { _OnEditClick -= value; }
        }
        public event ONRemoveClick OnRemoveItemClick
        {
            add { _OnRemoveItemClick += value; }
            remove { _OnRemoveItemClick -= value; }
        }

        /// <summary>
        /// Does nothing until a product is set. It must run after the thumbnail is loaded, because
        /// ImageWidth and ImageHeight are read from ctrlImageView.Image.
        /// </summary>
        public void ProcessImage()
		{
            if (this.producto == null)
                return;

            // The paper size comes straight from the product's Width and Height.
            ctrlImageView.PaperSize = new SizeF((float)this.producto.Width, (float)this.producto.Height);

			ctrlImageView.LoadingActivated = false;

			ctrlImageView.PaperBorderColor = this.softwareConfig.IDesk.PrintsSelector.GetColorPaperLine();
			ctrlImageView.PaperBorderShadowColor = this.softwareConfig.IDesk.PrintsSelector.GetColorPaperShadow();
			ctrlImageView.PaperBorderShadowWidth = this.softwareConfig.IDesk.PrintsSelector.PaperShadowWidth;
			ctrlImageView.PaperBorderDashStyle = this.softwareConfig.IDesk.PrintsSelector.StylePaperLine;
			ctrlImageView.PaperBorderWidth = this.softwareConfig.IDesk.PrintsSelector.PaperLineWidth;

			ctrlImageView.PatternColor = this.softwareConfig.IDesk.PrintsSelector.GetColorCutPattern();
			ctrlImageView.PatternAlpha = this.softwareConfig.IDesk.PrintsSelector.AlphaCutPattern;
			ctrlImageView.PatternHatchStyle = this.softwareConfig.IDesk.PrintsSelector.StyleCutPattern;

			ctrlImageView.DrawCutScissors = this.softwareConfig.IDesk.PrintsSelector.DrawCutScissors;
			ctrlImageView.WrapModeCutScissors = this.softwareConfig.IDesk.PrintsSelector.WrapModeCutScissors;

			ctrlImageView.ShowCutArea = this.softwareConfig.IDesk.PrintsSelector.ShowCutArea;
			ctrlImageView.PaperMarginPixels = this.softwareConfig.IDesk.PrintsSelector.MarginWidth;

			ctrlImageView.PaperMarginColor = this.softwareConfig.IDesk.PrintsSelector.GetColorMargin();
			ctrlImageView.FitFillTolerance = this.softwareConfig.IDesk.PrintsEditor.FitFillTolerance;

			// Mode resolution: null or "" falls back to the default, and when manual adjustment is
			// off the default always wins. For example, FILL with manual adjustment off and
			// default BESTFIT becomes BESTFIT. The result is written into the shared ProdAdjust
			// object, so callers see it too.
			if(ajuste.PaperAdjust == null)
			{
                ajuste.PaperAdjust = this.DefaultPrintAdjustMode;
			}
			if(ajuste.PaperAdjust == "")
			{
                ajuste.PaperAdjust = this.DefaultPrintAdjustMode;
			}
			if(!this.allowUserManualAdjust)
			{
                ajuste.PaperAdjust = this.DefaultPrintAdjustMode;
			}
			ctrlImageView.PaperAdjust = ajuste.PaperAdjust;
			// The product's Border sets the margin width, and a Border of 0 hides the margin.
			ctrlImageView.PaperMarginWidth = producto.Border;

            ctrlImageView.PaperMarginVisible = producto.Border != 0;

            // These are the raster thumbnail's dimensions, not idi.Width and idi.Height.
            ctrlImageView.ImageWidth = ctrlImageView.Image.Width;
            ctrlImageView.ImageHeight = ctrlImageView.Image.Height;
            ctrlImageView.ActivatePaperRegion = true;
			
			// UpdateProperties applies the new settings to the viewer, and Update repaints it
			// before the frame is chosen.
			ctrlImageView.UpdateProperties();
            ctrlImageView.Update();

            SetBackgroundImage();
		}

		public bool hasProduct(fenvavik.ProductModel.Products.Print pProducto)
		{
            return this.hProducto.ContainsKey(pProducto.CodigoProducto);
		}

		/// <summary>
		/// Toolbar handlers are detached before the toolbar is added and reattached after it.
		/// Because AttachEvents walks every descendant, skipping the detach would give existing
		/// children, such as ctrlImageView, a second enter and leave handler.
		/// </summary>
		public void CargarControls()
		{
            if (!this.hasControls)
            {
                try
                {
                    this.SuspendLayout();
                    this.hasControls = true;

                    this.UnattachEvents(this);
                    
                    PrintElementToolbarCtrl toolbar = new PrintElementToolbarCtrl(this);
                    
                    // Puts the toolbar below the viewer, which starts at y 17 and is 105 pixels
                    // tall.
                    toolbar.Location = new Point(0, 132);

                    // The toolbar opens showing the tile's current count.
                    toolbar.NumCopias = this.iTxtCopias;
                    toolbar.Localization = localization;


                    toolbar.imaxAñadir.Click += new System.EventHandler(imaxAñadir_Click);
                    toolbar.imaxQuitar.Click += new System.EventHandler(imaxQuitar_Click);

                    toolbar.btnEditar.Click += new EventHandler(ctrlImageView_Click);

                    toolbar.btnRecortar.Click += new EventHandler(btnRecortar_Click);
                    toolbar.btnEncajar.Click += new EventHandler(btnEncajar_Click);
                    toolbar.btnDescartar.Click += new EventHandler(this.OnButtonRemoveItem_Click);

                    toolbar.NumCopiasChanged += new PrintElementToolbarCtrl.NumCopiasChangedEventHandler(this.OnNumCopiasChanged);

                    // calculemos primero cúal ha de ser el botón del ajuste seleccionado
                    toolbar.SetAdjustButtonsImages(this.ProdAdjust.PaperAdjust);
                    this.EnableOrNotSizeControls(toolbar);

                    base.Controls.Add(toolbar);

                    // The toolbar was added last, so it sits at the end of Controls; bringing it
                    // to front draws it over the viewer.
                    this.Controls[this.Controls.Count - 1].BringToFront();
                    this.AttachEvents(this);
                }
                finally
                {
                    this.ResumeLayout(false);
                }
            }
		}
        
        private PrintElementToolbarCtrl GetToolbar()
        {
            foreach (Control ctrl in this.Controls)
                if (ctrl is PrintElementToolbarCtrl)
                    return (PrintElementToolbarCtrl)ctrl;

            return null;
        }

        /// <summary>
        /// Keeps the toolbar in two cases: the mouse is still inside the toolbar's rectangle (a
        /// leave from one child into another), or the sender was not a Control and the copies box
        /// has focus. Otherwise the toolbar's count is saved through Copias and the toolbar is
        /// disposed.
        /// </summary>
        public void DescargarControls(Control ctrl)
		{
            if (this.hasControls)
            {
                PrintElementToolbarCtrl toolbar = (PrintElementToolbarCtrl)base.Controls[0];

				Rectangle r = new Rectangle(toolbar.Location,toolbar.Size);
				
				// Converts the cursor into the toolbar's parent coordinates, the same space as
				// toolbar.Location.
				Point pmouse = toolbar.Parent.PointToClient(Control.MousePosition);
				if(r.Contains(pmouse))
				{
						return;
				}
	
				if (ctrl == null)
				{
					if (toolbar.CopiasHasFocus)
						return;
				}

                // Focus moves to the parent before the toolbar, with its copies box, is disposed.
                this.Parent.Focus();

                try
                {
                    this.SuspendLayout();
                    this.hasControls = false;
                    this.Copias = toolbar.NumCopias;
                    this.UnattachEvents(this);
                    base.Controls.Remove(toolbar);
                    toolbar.Dispose();
                    this.AttachEvents(this);
                }
                finally
                {
                    this.ResumeLayout(false);
                }
            }
		}

        /// <summary>
        /// WinForms accepts a Transparent BackColor only when SupportsTransparentBackColor is set,
        /// so the style must be set before the colour.
        /// </summary>
        private void SetTransparent()
		{
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.BackColor = Color.Transparent;
		}

		/// <summary>
		/// Draws the picture's name centred on one line in a box from x 40 to 30 pixels short of
		/// the right edge, at y 141, with an ellipsis when it is too long.
		/// </summary>
		private void PintarNombreImagen(PaintEventArgs e)
		{
            StringFormat format1 = new StringFormat();
            format1.FormatFlags = StringFormatFlags.NoWrap;
            format1.LineAlignment = StringAlignment.Center;
            format1.Alignment = StringAlignment.Center;
            format1.Trimming = StringTrimming.EllipsisCharacter;

            SizeF sizef1 = e.Graphics.MeasureString(this.Idi.OriginalName, 
                new Font("Arial", 8f), this.Idi.OriginalName.Length, format1);

			e.Graphics.DrawString  (this.Idi.OriginalName, 
                new Font("Arial", 8f), 
                Brushes.Black, (RectangleF) new Rectangle(40 , 141 , 
                this.Width - 70, ((int)sizef1.Height)) , format1);
		}


		/// <summary>
		/// The count box is as wide as "999" measured in the same bold font, so every count up to
		/// the 999 cap in imaxAñadir_Click fits without resizing; it is drawn at x 7, y 145.
		/// </summary>
		private void PintarCantidadCopias(PaintEventArgs e)
		{
			
			string copias = this.iTxtCopias.ToString();


            StringFormat format1 = new StringFormat();
            format1.FormatFlags = StringFormatFlags.NoWrap;
            format1.LineAlignment = StringAlignment.Center;
            format1.Alignment = StringAlignment.Center;
            format1.Trimming = StringTrimming.EllipsisCharacter;

            Font font1 = new Font("Arial", 8f, FontStyle.Bold);

            SizeF sizef1 = e.Graphics.MeasureString(
                copias, 
                font1, 
                copias.Length, format1);

            // 20000 is only a layout width large enough that "999" never wraps while it is
            // measured.
            SizeF sizef2 = e.Graphics.MeasureString("999", font1, 20000, format1);

			e.Graphics.DrawString(copias,
                font1,
                Brushes.Black, 
                (RectangleF) new Rectangle( 7, 145, (int)(sizef2.Width+.5f), ((int)sizef1.Height)), format1);

		}

        /// <summary>
        /// Recursive, so hovering over any nested child, including the toolbar's own controls,
        /// fires the enter and leave logic. The tile and ctrlImageView get their first handlers in
        /// InitializeComponent.
        /// </summary>
        private void AttachEvents(Control parentCtrl)
        {
            if (parentCtrl == null)
                return;

            foreach(Control ctrl in parentCtrl.Controls)
			{
                ctrl.MouseEnter +=new EventHandler(this.iDeskPrintElementNew_MouseEnter);
                ctrl.MouseLeave +=new EventHandler(this.iDeskPrintElementNew_MouseLeave);

                AttachEvents(ctrl);
			}
        }

        private void UnattachEvents(Control parentCtrl)
        {
            if (parentCtrl == null)
                return;

            foreach (Control ctrl in parentCtrl.Controls)
            {
                ctrl.MouseEnter -= new EventHandler(this.iDeskPrintElementNew_MouseEnter);
                ctrl.MouseLeave -= new EventHandler(this.iDeskPrintElementNew_MouseLeave);

                UnattachEvents(ctrl);
            }
        }

        /// <summary>
        /// With FitFillAlwaysVisible both adjust buttons show. Otherwise they show only when the
        /// viewer reports that fit and fill differ for this picture and manual adjustment is
        /// allowed. This needs idi to be set.
        /// </summary>
        private void EnableOrNotSizeControls(PrintElementToolbarCtrl tool)
        {
            if (softwareConfig.IDesk.PrintsSelector.FitFillAlwaysVisible)
            {
                tool.btnEncajar.Visible = true;
                tool.btnRecortar.Visible = true;
            }
            else
            {
                bool canFitFill = this.ctrlImageView.GetCanFillFit(this.idi.Width, this.idi.Height);

                tool.btnEncajar.Visible = canFitFill && allowUserManualAdjust;

                tool.btnRecortar.Visible = canFitFill && allowUserManualAdjust;
            }

        }
        #endregion

        #region Managed Code

        /// <summary>
        /// The count is painted before base.OnPaint.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            this.PintarCantidadCopias(e);
            base.OnPaint(e);
        }

        /// <summary>
        /// The viewer's image is disposed first, and any exception there is swallowed, so the
        /// component and base disposal still run.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            try
            {
                if (this.ctrlImageView != null && this.ctrlImageView.Image != null)
                {
                    this.ctrlImageView.Image.Dispose();
                }
            }
            catch{}

			if( disposing )
			{
                if (components != null) 
                {
                    components.Dispose();
                }
            }
			base.Dispose( disposing );
		}

        #region Designer Code
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PrintElementCtrl));
            this.ctrlImageView = new fenvavik.Windows.Forms.PrintViewer();
            this.SuspendLayout();
            // 
            // ctrlImageView
            // 
            this.ctrlImageView.ActivatePaperRegion = true;
            this.ctrlImageView.BackColor = System.Drawing.Color.White;
            this.ctrlImageView.BadResolutionBackGroundColor = System.Drawing.Color.White;
            this.ctrlImageView.BadResolutionFont = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.ctrlImageView.BadResolutionTextColor = System.Drawing.Color.Red;
            this.ctrlImageView.BadResoultionLinesColor = System.Drawing.Color.Gray;
            this.ctrlImageView.EnoughResolution = true;
            this.ctrlImageView.ErrDPI = 0;
            this.ctrlImageView.Image = null;
            this.ctrlImageView.ImageHeight = 0;
            this.ctrlImageView.ImageWidth = 0;
            this.ctrlImageView.LoadingText = "Refinando la imagen, por favor espere...";
            this.ctrlImageView.LoadingTextColor = System.Drawing.Color.White;
            this.ctrlImageView.Location = new System.Drawing.Point(20, 17);
            this.ctrlImageView.MinDPI = 0;
            this.ctrlImageView.MinimumCropSize = new System.Drawing.Size(0, 0);
            this.ctrlImageView.Name = "ctrlImageView";
            this.ctrlImageView.OffsetSize = new System.Drawing.Size(3, 3);
            this.ctrlImageView.PaperAdjust = "BESTFIT";
            this.ctrlImageView.PaperBorderColor = System.Drawing.Color.LightGray;
            this.ctrlImageView.PatternAlpha = ((byte)(175));
            this.ctrlImageView.PatternColor = System.Drawing.Color.Gainsboro;
            this.ctrlImageView.PatternHatchStyle = System.Drawing.Drawing2D.HatchStyle.Percent70;
            this.ctrlImageView.Size = new System.Drawing.Size(146, 105);
            this.ctrlImageView.TabIndex = 5;
            this.ctrlImageView.Click += new System.EventHandler(this.ctrlImageView_Click);
            this.ctrlImageView.MouseEnter += new System.EventHandler(this.iDeskPrintElementNew_MouseEnter);
            this.ctrlImageView.MouseLeave += new System.EventHandler(this.iDeskPrintElementNew_MouseLeave);
            // 
            // $this
            // 
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.ctrlImageView);
            this.Name = "PrintElementCtrl";
            this.Size = new System.Drawing.Size(182, 164);
            this.MouseEnter += new System.EventHandler(this.iDeskPrintElementNew_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.iDeskPrintElementNew_MouseLeave);
            this.ResumeLayout(false);

        }
        #endregion

        #region Events

        /// <summary>
        /// Toolbar count → Copias, which updates hCopias and repaints → listeners receive the new
        /// count.
        /// </summary>
        private void OnNumCopiasChanged(object sender, int numcopias)
        {
            this.Copias = numcopias;

            if (this._OnModifySingleProduct != null)
                this._OnModifySingleProduct(this, this.iTxtCopias);
        }

        /// <summary>
        /// Any exception while building the toolbar is swallowed, so hovering cannot break the
        /// surrounding list.
        /// </summary>
        private void iDeskPrintElementNew_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                this.CargarControls();
            }
            catch
            {
            }
        }

        /// <summary>
        /// sender as Control yields null for a sender that is not a Control, and DescargarControls
        /// treats that as the case where focus in the copies box keeps the toolbar.
        /// </summary>
        private void iDeskPrintElementNew_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                this.DescargarControls(sender as Control);
            }
            catch
            {
            }

        }

        /// <summary>
        /// Acts only below the 999 cap. It records the count in copiasOld, repaints the tile
        /// synchronously, then notifies listeners with iTxtCopias.
        /// </summary>
        private void imaxAñadir_Click(object sender, EventArgs e)
        {
            if (this.iTxtCopias < 999)
            {
                int anterior = this.iTxtCopias;

                this.copiasOld = this.Copias;

                this.iTxtCopias = anterior;

                this.Invalidate(false);
                this.Update();
 
 				if (this._OnModifySingleProduct != null)
                    this._OnModifySingleProduct(this, this.iTxtCopias);
			} 
		}

        /// <summary>
        /// Acts only while the count is above zero, so it never notifies for a tile already at
        /// zero.
        /// </summary>
        private void imaxQuitar_Click(object sender, EventArgs e)
        {
            if (this.iTxtCopias > 0)
            {
                int anterior = this.iTxtCopias;
                this.iTxtCopias = anterior;
                
                this.Invalidate(false);
                this.Update();

                if (this._OnModifySingleProduct != null)
                    this._OnModifySingleProduct(this, this.iTxtCopias);
            }
        }


	
		/// <summary>
		/// Raises the same edit event as a click on the image.
		/// </summary>
		private void cmdEdit_Click(object sender, EventArgs e)
		{
			if (this._OnEditClick != null)
				this._OnEditClick(this);	
		}

		private void OnButtonRemoveItem_Click(object sender, EventArgs e)
		{
			if (this._OnRemoveItemClick != null)
				this._OnRemoveItemClick(this);	
		}

		/// <summary>
		/// Stores FILL in the shared adjust object and reprocesses. ProcessImage still replaces
		/// FILL with the default mode when manual adjustment is off, and the toolbar's button
		/// images are updated only while the toolbar is shown.
		/// </summary>
		private void btnRecortar_Click(object sender, EventArgs e)
		{
            this.ProdAdjust.PaperAdjust = "FILL";
            this.ProcessImage();

            PrintElementToolbarCtrl tool = GetToolbar();            
            if (tool != null)
                tool.SetAdjustButtonsImages("FILL");

            this.SetBackgroundImage();
		}

        /// <summary>
        /// Same as btnRecortar_Click, but for BESTFIT.
        /// </summary>
        private void btnEncajar_Click(object sender, EventArgs e)
        {
            this.ProdAdjust.PaperAdjust = "BESTFIT";
            this.ProcessImage();

            PrintElementToolbarCtrl tool = GetToolbar();
            if (tool != null)
                tool.SetAdjustButtonsImages("BESTFIT");

            this.SetBackgroundImage();
        }
		#endregion

		#region Funcions privades
		/// <summary>
		/// Picks one of three frames, FILL, BESTFIT or NONE, each with an error variant. Any mode
		/// other than "FILL" shows the BESTFIT frame. canFitFill matters only when
		/// FitFillAlwaysVisible is off: for example, with it off and canFitFill false, the NONE
		/// frame shows even in FILL mode.
		/// </summary>
		private void SetBackgroundImage()
		{
            bool canFitFill = ctrlImageView.GetCanFillFit(this.idi.Width, this.idi.Height);

            if (softwareConfig.IDesk.PrintsSelector.FitFillAlwaysVisible)
			{
                if (allowUserManualAdjust)
				{
                    if (this.ProdAdjust.PaperAdjust == "FILL")
					{
                        this.BackgroundImage = !this.rendererror ? iDeskPrint.Resources.CuadroFondo_FILL : iDeskPrint.Resources.CuadroFondo_FILL_ERROR;
					}
					else
					{
                        this.BackgroundImage = !this.rendererror ? iDeskPrint.Resources.CuadroFondo_BESTFIT : iDeskPrint.Resources.CuadroFondo_BESTFIT_ERROR;
					}
				}
				else
				{
                    this.BackgroundImage = !this.rendererror ? iDeskPrint.Resources.CuadroFondo_NONE : iDeskPrint.Resources.CuadroFondo_NONE_ERROR;
				}

			}
			else
			{
                if (canFitFill && allowUserManualAdjust)
				{
                    if (this.ProdAdjust.PaperAdjust == "FILL")
					{
                        this.BackgroundImage = !this.rendererror ? iDeskPrint.Resources.CuadroFondo_FILL : iDeskPrint.Resources.CuadroFondo_FILL_ERROR;
					}
					else
					{
                        this.BackgroundImage = !this.rendererror ? iDeskPrint.Resources.CuadroFondo_BESTFIT : iDeskPrint.Resources.CuadroFondo_BESTFIT_ERROR;
					}
				}
				else
				{
                    this.BackgroundImage = !this.rendererror ? iDeskPrint.Resources.CuadroFondo_NONE : iDeskPrint.Resources.CuadroFondo_NONE_ERROR;
				}
			}
		}

        /// <summary>
        /// Raised by a click on the picture and, while the toolbar is shown, by its edit button.
        /// </summary>
        private void ctrlImageView_Click(object sender, EventArgs e)
        {
            if (this._OnEditClick != null)
                this._OnEditClick(this);
        }
		#endregion

        #endregion
	}
}
