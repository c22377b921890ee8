/*
 * A WinForms user control that shows one print product as a tile: a flat Infragistics button
 * carrying the description text and an image, four one-pixel grey decorator panels, and a small
 * hidden remove-all icon. Two flags, selected and filled, choose which of four images the button
 * shows, and UpdateImage applies them. When BackgroundSelection is on, it also switches the
 * decorators and the background fill. A mouse-up on an unselected tile selects it and raises
 * ProductSelected, while dropping an ImageDisplayInfo array selects it and raises ItemsDroped.
 * During a drag the label font grows and a dragging image is shown, and both are restored on leave
 * or drop. UpdateImage reads the image fields at the moment it runs, so set the images before
 * toggling Selected, Filled or CantidadCopias.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using fenvavik.ProfessionalAlbumModel;
using fenvavik.ProductModel;
using Infragistics.Win;

namespace fenvavik.iDesk
{
	public class PrintProductCtrl : System.Windows.Forms.UserControl
	{
		private Infragistics.Win.Misc.UltraButton btnProperties;

		// Propiedades del producto
		private int productPaperType;

		private int productBorder;

		/// <summary>
		/// The four images are indexed by selected and filled: unselected-empty, selected-empty,
		/// unselected-filled and selected-filled.
		/// </summary>
		private System.Drawing.Image productimage;
		private System.Drawing.Image productimageselected;
		private System.Drawing.Image productimageFilled = null;
		private System.Drawing.Image productimageselectedFilled = null;

		public System.Windows.Forms.Panel pnlDecoratorL;
		public System.Windows.Forms.Panel pnlDecoratorR;
		public System.Windows.Forms.Panel pnlDecoratorT;
		public System.Windows.Forms.Panel pnlDecoratorB;
		public fenvavik.CommonControls.imaxIco btnRemoveAll;
		/// <summary>
		/// Shown only while a drag carrying ImageDisplayInfo[] hovers over the tile; DragEnter
		/// assigns it straight to the button without going through UpdateImage.
		/// </summary>
		private System.Drawing.Image productimageDraging = null;
		/// <summary>
		/// Used as the button background only while the tile is selected and backgroundSelection is
		/// true; otherwise UpdateImage clears the background.
		/// </summary>
		private System.Drawing.Image imageBackgroundSelected = null;

		public fenvavik.ProductModel.Products.Print selectedPrint = null;
		/// <summary>
		/// Filled only by AddToProductList and handed out by reference through ProductList, so
		/// callers share and can change this same list.
		/// </summary>
		private ArrayList listProducts = new ArrayList();


		private Color selectedBorderColor = Color.FromArgb(128, 208, 255);
		private Color selectedFillColor = Color.FromArgb(230, 230, 230);
		/// <summary>
		/// Gates every background effect: decorator visibility, BackColor changes and the fill
		/// drawn in DrawSelectionMark.
		/// </summary>
		private bool backgroundSelection = false;

		private System.ComponentModel.Container components = null;


		public PrintProductCtrl()
		{
			// InitializeComponent sets BackColor to White, and SetTransparent runs after it so
			// that transparency wins.
			InitializeComponent();
			SetTransparent();
		}

		public PrintProductCtrl SelectedType
		{
			get { return selectedType; }
			set
			{
				selectedType = value;
			}
		}
		public PrintProductCtrl SelectedMargin
		{
			get { return selectedMargin; }
			set
			{
				selectedMargin = value;
			}
		}

		// Propiedades de los controles
		[
		CategoryAttribute("Appearance"),
		DescriptionAttribute("Descripción del producto"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		Browsable( true )
		]
		public string ProductDescription
		{
			get { return this.btnProperties.Text; }
			set { this.btnProperties.Text = value; }
		}

		public int ProductPaperType
		{
			get { return productPaperType; }
			set { productPaperType = value; }
		}

		public int ProductBorder
		{
			get { return productBorder; }
			set { productBorder = value; }
		}

		[
		CategoryAttribute("Appearance"),
		DescriptionAttribute("Imagen del producto"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		Browsable( true )
		]
		public System.Drawing.Image ProductImage
		{
			get { return productimage; }
			set { productimage = value; }
		}

		public System.Drawing.Image ProductImageSelected
		{
			get { return productimageselected; }
			set { productimageselected = value; }
		}

		[
			CategoryAttribute("Appearance"),
			DescriptionAttribute("Imagen del producto"),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
			Browsable( true )
		]
		public System.Drawing.Image ProductImageFilled
		{
			get { return productimageFilled; }
			set { productimageFilled = value; }
		}

		public System.Drawing.Image ProductImageSelectedFilled
		{
			get { return productimageselectedFilled; }
			set { productimageselectedFilled = value; }
		}
		
		public System.Drawing.Image ProductImageDragging
		{
			get { return productimageDraging; }
			set { productimageDraging = value; }
		}

		private bool selected = false;
		private bool filled = false;

		/// <summary>
		/// Assigning this public field directly does not update filled or the image; only the
		/// CantidadCopias property does both.
		/// </summary>
		public int cantidadCopias = 0;

		[
		Browsable(false)
		]
		public bool Selected
		{
			get
			{
				return selected;
			}
			set
			{
				// Repaints on every assignment, even when the value is unchanged.
				selected = value;
				UpdateImage();
			}
		}

		public bool Filled
		{
			get
			{
				return filled;
			}
			set
			{
				filled = value;
				UpdateImage();
			}
		}
		/// <summary>
		/// Derives filled from the count and overrides any earlier Filled value: 3 gives filled
		/// true, while 0 or any negative count gives false.
		/// </summary>
		public int CantidadCopias
		{
			get { return cantidadCopias; }
			set 
			{ 
				cantidadCopias = value;
				if(cantidadCopias > 0)
				{
					filled = true;
				}
				else
				{
					filled = false;
				}
				UpdateImage();
			}
		}

		public System.Drawing.Image ImageBackgroundSelected
		{
			get { return imageBackgroundSelected; }
			set
			{
				imageBackgroundSelected = value;
			}
		}
	
		void UpdateImage()
		{
			// Selected shows the left, top and right borders only when backgroundSelection is on
			// and always hides the bottom one; unselected shows only the bottom border, and only
			// under the same flag.
			if(selected)
			{
				pnlDecoratorL.Visible = backgroundSelection;
				pnlDecoratorT.Visible = backgroundSelection;
				pnlDecoratorR.Visible = backgroundSelection;
				pnlDecoratorB.Visible = false;
				btnProperties.Appearance.ImageBackground = backgroundSelection ? imageBackgroundSelected : null;
				// BackColor is touched only with backgroundSelection on, so with it off the
				// control keeps the transparent colour set in the constructor.
				if(backgroundSelection)
				{
					this.BackColor = this.SelectedFillColor;
				}
				if(filled)
				{
					btnProperties.Appearance.Image = productimageselectedFilled;
				}
				else
				{
					btnProperties.Appearance.Image = productimageselected;
				}
			}
			else
			{
				pnlDecoratorL.Visible = false;
				pnlDecoratorT.Visible = false;
				pnlDecoratorR.Visible = false;
				pnlDecoratorB.Visible = backgroundSelection;
				btnProperties.Appearance.ImageBackground = null;
				if(backgroundSelection)
				{
					this.BackColor = Color.Transparent;
				}
				if(filled)
				{
					btnProperties.Appearance.Image = productimageFilled;
				}
				else
				{
					btnProperties.Appearance.Image = productimage;
				}
			}
			// Refresh after Invalidate forces a synchronous repaint, so OnPaint draws or drops the
			// selection fill at once.
			Invalidate();
			Refresh();
		}

		private bool haswithmargin = false;
		private bool haswithoutmargin = false;
		[
		Browsable(false)
		]
		public bool HasWithMargin
		{
			get
			{
				return haswithmargin;
			}
			// Only true is stored, so the flag latches: once set it cannot be cleared through this
			// setter.
			set
			{
				if(value)
				{
					haswithmargin = value;
				}
			}
		}
		[
		Browsable(false)
		]
		public bool HasWithoutMargin
		{
			get
			{
				return haswithoutmargin;
			}
			set
			{
				if(value)
				{
					haswithoutmargin = value;
				}
			}
		}
		[
		Browsable(false)
		]
		public ArrayList ProductList
		{
			get
			{
				return listProducts;
			}
		}
		/// <summary>
		/// No duplicate or null check; each call appends.
		/// </summary>
		public void AddToProductList(fenvavik.ProductModel.Products.Print product)
		{
			listProducts.Add(product);
		}


		#region FENVAVIK_PROPERTIES

		[
		Browsable(false)
		]
		public Color SelectedBorderColor
		{
            get { return selectedBorderColor; }
			set
			{
				selectedBorderColor = value;
			}
		}

		[
		Browsable(false)
		]
		public Color SelectedFillColor
		{
			get { return selectedFillColor; }
			set
			{
				selectedFillColor = value;
			}
		}

		public bool BackgroundSelection
		{
			get { return backgroundSelection; }
			set
			{
				backgroundSelection = value;
			}
		}
		#endregion

		#region ON_ITEMS_DROP_EVENT_SUBSCRIPTION_METHODS

		public delegate void OnItemsDroped ( ImageDisplayInfo [] imas, PrintProductCtrl printproduct );
		public event OnItemsDroped ItemsDroped;

		public delegate void ProductSelectedEventHandler(PrintProductCtrl sender, ProductSelectArgs e);
		public event ProductSelectedEventHandler ProductSelected;

		public delegate void RemoveAllClickEventHandler(PrintProductCtrl sender, ProductSelectArgs e);
		public event RemoveAllClickEventHandler OnRemoveAllClick;

		#endregion

		/// <summary>
		/// Hides rather than overrides Control.Visible, so a call through a Control reference sets
		/// base.Visible without updating active.
		/// </summary>
		public bool Visible
		{
			get
			{
				return base.Visible;
			}
			set
			{
				active = value;
				base.Visible = value;
			}
		}
		private bool active = false;
		public bool setVisible
		{
			get
			{
				return active;
			}
			set
			{
				// The wrapped Visible setter stores active again, so both paths end with active
				// equal to the value.
				active = value;
				Visible = value;
			}
		}
		public bool Active
		{
			get
			{
				return active;
			}
		}

		#region CTRL_STYLE_METHODS

		private void SetTransparent()
		{
			// WinForms throws when BackColor is set to Transparent without
			// SupportsTransparentBackColor, so these styles must be set before the assignment
			// below.
			SetStyle(ControlStyles.UserPaint, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			BackColor = Color.Transparent;
		}

		#endregion

		#region SYSTEM_EVENTS_OVERRIDES

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(null != components)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			// Runs after the base painting; child controls such as the button paint over this
			// surface afterwards.
			base.OnPaint (e);
			if(this.selected)
			{
				DrawSelectionMark(e.Graphics);
			}
		}

		private void DrawSelectionMark(System.Drawing.Graphics graph)
		{
			if(backgroundSelection)
			{
				// Insets the fill by one pixel on each side: for the default 89x95 control it
				// fills an 87x93 rectangle starting at (1,1).
				graph.FillRectangle(new SolidBrush(selectedFillColor), new Rectangle(1, 1, this.Width-2, this.Height-2));
			}
		}

		#region UTILS_METHODS

		/// <summary>
		/// Devuelve un GraphicsPath que contiene los roundRect
		/// descrito por el rectangulo "baseRec" y y cuyo
		/// redondeado es de tamaño "radius" 
		/// </summary>
		/// <param name="baseRect">Rectangulo base que ira redondeado</param>
		/// <param name="radius">Radio que tendra el redondeado</param>
		/// <returns></returns>
		private System.Drawing.Drawing2D.GraphicsPath GetRoundedRect(RectangleF baseRect, float radius)
		{
			// A radius of zero or less gives a plain rectangle path.
			if(radius <= 0.0F)
			{
				System.Drawing.Drawing2D.GraphicsPath mPath = new System.Drawing.Drawing2D.GraphicsPath();
                
				mPath.AddRectangle(baseRect);
				mPath.CloseFigure();
				return mPath;
			}
            
			// A radius of at least half the shorter side cannot fit four corner arcs; for example,
			// a 40x20 rectangle with radius 10 becomes a capsule.
			if(radius >= Math.Min(baseRect.Width, baseRect.Height)/2.0)
				return GetCapsule(baseRect);
            
			float diameter = radius * 2.0F;
			SizeF sizeF = new SizeF(diameter, diameter);
			RectangleF arc = new RectangleF(baseRect.Location, sizeF);
			System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();


			// Corners are added clockwise from the top-left. For a 40x20 rectangle at the origin
			// with radius 5, the 10x10 arc box sits at (0,0), then (30,0), (30,10) and (0,10).
			path.AddArc(arc, 180, 90);


			arc.X = baseRect.Right - diameter;
			path.AddArc(arc, 270, 90);


			arc.Y = baseRect.Bottom - diameter;
			path.AddArc(arc, 0, 90);


			arc.X = baseRect.Left;
			path.AddArc(arc, 90, 90);
			path.CloseFigure();
            
			return path;
		}

		/// <summary>
		/// Devuelve un GraphicsPath que contiene un redondeado 
		/// generando una pildorita a partir de un rectangulo
		/// que hace de base y que contiene las dimensiones de la pildorita
		/// </summary>
		/// <param name="baseRect">Rectangulo base que serviria de contenedor de la pildora</param>
		/// <returns></returns>
		private System.Drawing.Drawing2D.GraphicsPath GetCapsule(RectangleF baseRect)
		{
			float diameter;
			RectangleF arc;
			System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
			try
			{
				// For a wider rectangle the diameter is the height; the left half-circle sweeps
				// 180 degrees from the bottom through the left side, and the right one from the
				// top through the right side.
				if(baseRect.Width > baseRect.Height) // Horizontal oval
				{
					diameter = baseRect.Height;
					SizeF sizeF = new SizeF(diameter, diameter);
					arc = new RectangleF(baseRect.Location, sizeF);
					path.AddArc(arc, 90, 180);
					arc.X = baseRect.Right - diameter;


					path.AddArc(arc, 270, 180);
				}
				else if(baseRect.Width < baseRect.Height) // Vertical oval
				{
					diameter = baseRect.Width;
					SizeF sizeF = new SizeF(diameter, diameter);
					arc = new RectangleF(baseRect.Location, sizeF);


					// For a taller rectangle the diameter is the width, with the top half-circle
					// sweeping from the left and the bottom one from the right.
					path.AddArc(arc, 180, 180);
					arc.Y = baseRect.Bottom - diameter;
					path.AddArc(arc, 0, 180);
				}
				else //circle,
				{
					path.AddEllipse(baseRect); 
				}
			}
			catch(Exception ex) 
			{
				ex.GetType();           
				// If adding the arcs throws, the path falls back to the ellipse inscribed in
				// baseRect.
				path.AddEllipse(baseRect);
			}
			finally 
			{
				// Runs in finally, so the figure is closed on both the normal and the fallback
				// path.
				path.CloseFigure();
			}

			return path;
		}

		#endregion

		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PrintProductCtrl));
			this.btnProperties = new Infragistics.Win.Misc.UltraButton();
			this.pnlDecoratorL = new System.Windows.Forms.Panel();
			this.pnlDecoratorR = new System.Windows.Forms.Panel();
			this.pnlDecoratorT = new System.Windows.Forms.Panel();
			this.pnlDecoratorB = new System.Windows.Forms.Panel();
			this.btnRemoveAll = new fenvavik.CommonControls.imaxIco();
			this.SuspendLayout();
			// 
			// btnProperties
			// 
			appearance1.BackColor = System.Drawing.Color.Transparent;
			appearance1.BorderColor = System.Drawing.Color.Transparent;
			appearance1.FontData.BoldAsString = "True";
			appearance1.FontData.Name = "Arial";
			appearance1.FontData.SizeInPoints = ((float)(8));
			appearance1.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(77)), ((System.Byte)(95)), ((System.Byte)(105)));
			appearance1.Image = ((object)(resources.GetObject("appearance1.Image")));
			appearance1.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance1.ImageBackground")));
			appearance1.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance1.ImageVAlign = Infragistics.Win.VAlign.Top;
			appearance1.TextHAlign = Infragistics.Win.HAlign.Center;
			appearance1.TextVAlign = Infragistics.Win.VAlign.Top;
			this.btnProperties.Appearance = appearance1;
			this.btnProperties.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
			this.btnProperties.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnProperties.FlatMode = true;
			this.btnProperties.ImageSize = new System.Drawing.Size(48, 48);
			this.btnProperties.Location = new System.Drawing.Point(0, 0);
			this.btnProperties.Name = "btnProperties";
			this.btnProperties.Padding = new System.Windows.Forms.Padding(2, 11, 2, 11);
			this.btnProperties.ShowFocusRect = false;
			this.btnProperties.ShowOutline = false;
			this.btnProperties.Size = new System.Drawing.Size(89, 95);
			this.btnProperties.SupportThemes = false;
			this.btnProperties.TabIndex = 0;
			this.btnProperties.Text = "10x 15 Brillo Mate";
			this.btnProperties.Click += new System.EventHandler(this.btnProperties_Click);
			this.btnProperties.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMouseUp);
			// 
			// pnlDecoratorL
			// 
			this.pnlDecoratorL.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left)));
			this.pnlDecoratorL.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(204)), ((System.Byte)(204)), ((System.Byte)(204)));
			this.pnlDecoratorL.Location = new System.Drawing.Point(0, 24);
			this.pnlDecoratorL.Name = "pnlDecoratorL";
			this.pnlDecoratorL.Size = new System.Drawing.Size(1, 71);
			this.pnlDecoratorL.TabIndex = 45;
			// 
			// pnlDecoratorR
			// 
			this.pnlDecoratorR.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(204)), ((System.Byte)(204)), ((System.Byte)(204)));
			this.pnlDecoratorR.Dock = System.Windows.Forms.DockStyle.Right;
			this.pnlDecoratorR.Location = new System.Drawing.Point(88, 0);
			this.pnlDecoratorR.Name = "pnlDecoratorR";
			this.pnlDecoratorR.Size = new System.Drawing.Size(1, 94);
			this.pnlDecoratorR.TabIndex = 46;
			// 
			// pnlDecoratorT
			// 
			this.pnlDecoratorT.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(204)), ((System.Byte)(204)), ((System.Byte)(204)));
			this.pnlDecoratorT.Location = new System.Drawing.Point(32, 0);
			this.pnlDecoratorT.Name = "pnlDecoratorT";
			this.pnlDecoratorT.Size = new System.Drawing.Size(56, 1);
			this.pnlDecoratorT.TabIndex = 47;
			// 
			// pnlDecoratorB
			// 
			this.pnlDecoratorB.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(204)), ((System.Byte)(204)), ((System.Byte)(204)));
			this.pnlDecoratorB.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlDecoratorB.Location = new System.Drawing.Point(0, 94);
			this.pnlDecoratorB.Name = "pnlDecoratorB";
			this.pnlDecoratorB.Size = new System.Drawing.Size(89, 1);
			this.pnlDecoratorB.TabIndex = 48;
			// 
			// btnRemoveAll
			// 
			this.btnRemoveAll.BackColor = System.Drawing.Color.White;
			this.btnRemoveAll.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRemoveAll.BackgroundImage")));
			this.btnRemoveAll.ForeColor = System.Drawing.Color.Black;
			this.btnRemoveAll.HotTrakImage = ((System.Drawing.Image)(resources.GetObject("btnRemoveAll.HotTrakImage")));
			this.btnRemoveAll.Location = new System.Drawing.Point(75, 1);
			this.btnRemoveAll.Name = "btnRemoveAll";
			this.btnRemoveAll.Size = new System.Drawing.Size(13, 13);
			this.btnRemoveAll.TabIndex = 49;
			this.btnRemoveAll.Text = "imaxIco1";
			this.btnRemoveAll.TextBackColor = System.Drawing.Color.Transparent;
			this.btnRemoveAll.TextLocation = new System.Drawing.Point(-70, 66);
			this.btnRemoveAll.Visible = false;
			this.btnRemoveAll.Click += new System.EventHandler(this.btnRemoveAll_Click);
			// 
			// PrintProductCtrl
			// 
			this.AllowDrop = true;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.pnlDecoratorT);
			this.Controls.Add(this.pnlDecoratorR);
			this.Controls.Add(this.pnlDecoratorL);
			this.Controls.Add(this.pnlDecoratorB);
			this.Controls.Add(this.btnRemoveAll);
			this.Controls.Add(this.btnProperties);
			this.ForeColor = System.Drawing.Color.Transparent;
			this.Name = "PrintProductCtrl";
			this.Size = new System.Drawing.Size(89, 95);
			this.DragEnter += new System.Windows.Forms.DragEventHandler(this.PrintProductNew_DragEnter);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMouseUp);
			this.DragLeave += new System.EventHandler(this.PrintProductNew_DragLeave);
			this.DragDrop += new System.Windows.Forms.DragEventHandler(this.PrintProductNew_DragDrop);
			this.DragOver += new System.Windows.Forms.DragEventHandler(this.PrintProductNew_DragOver);
			this.ResumeLayout(false);

		}
		#endregion

		private float oldsize = 8.0f;

		/// <summary>
		/// Wired to both the control and btnProperties, because the button covers the whole tile.
		/// It only selects the tile, so deselection has to come from outside this control.
		/// </summary>
		private void OnMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(!this.Selected)
			{
				this.Selected = !this.Selected;

				if (this.ProductSelected != null) 
				{
					this.ProductSelected(this, new ProductSelectArgs(this.selected));
				}
			}
		}

		private void btnProperties_Click(object sender, System.EventArgs e)
		{

		}

		#region ON_DRAG_ON_DROP_EVENTS

		private void PrintProductNew_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
		{					
			if (e.Data.GetDataPresent(typeof(ImageDisplayInfo [])))
			{
				// Saves the current size so DragLeave and DragDrop can restore it; the initial 8
				// matches the designer font size.
				oldsize = btnProperties.Appearance.FontData.SizeInPoints;
				btnProperties.Appearance.FontData.SizeInPoints = 10;
				btnProperties.Appearance.Image = productimageDraging;
				e.Effect = DragDropEffects.Copy;
			}
			else
			{
				// With no effect allowed, DragDrop is not raised for other data formats.
				e.Effect = DragDropEffects.None;
			}
		}

		private void PrintProductNew_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
		{
		}

		private void PrintProductNew_DragLeave(object sender, System.EventArgs e)
		{
			btnProperties.Appearance.FontData.SizeInPoints = oldsize;
			// Picks the image that matches the current selected and filled state again, replacing
			// the dragging image.
			UpdateImage();
		}

		private void PrintProductNew_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			ImageDisplayInfo [] imas = (ImageDisplayInfo []) e.Data.GetData(typeof(ImageDisplayInfo []));

			if(this.ItemsDroped != null)
			{
				// Selected is set before the event so handlers see a selected tile; its setter
				// already runs UpdateImage, and the second call runs after the font is restored.
				this.Selected = true;
				btnProperties.Appearance.FontData.SizeInPoints = oldsize;
				UpdateImage();
				this.ItemsDroped (imas, this);
			}
		}

		#endregion

		/// <summary>
		/// Always selects the tile first, so the arguments passed to OnRemoveAllClick carry true.
		/// </summary>
		private void btnRemoveAll_Click(object sender, System.EventArgs e)
		{
			this.Selected = true;

			if (this.OnRemoveAllClick != null)
			{
				this.OnRemoveAllClick(this, new ProductSelectArgs(this.selected));
			}
		}
		/// <summary>
		/// Backing fields for SelectedType and SelectedMargin; the class itself never reads them.
		/// </summary>
		public PrintProductCtrl selectedType;
		public PrintProductCtrl selectedMargin;
	}
}
