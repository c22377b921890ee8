/*
 * A user control that lays out a print-ordering screen: a picture list on the left, a horizontally
 * scrolling strip of product items, a copies area, and a bottom band with paper type, border, copy
 * count and totals. Selection is never stored in fields. SelectedType and SelectedMargin scan the
 * items of the two PrintComboCtrl panels, SelectedProduct scans pnlProducts, and SelectedPrint
 * combines the three by matching paper id and border. The copy count lives in the Copies editor
 * and is read and written through NumCopies. The increment, decrement and editor-enter handlers
 * each call UnloadAll on the copies panel before anything else.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using fenvavik.iDesk.View.Controls;
using fenvavik.ProductModel.Products;
using Infragistics.Win;
using Infragistics.Win.Layout;

namespace fenvavik.iDesk
{
	/// <summary>
	/// Most child controls are public fields. Inside this class, handlers are attached only to the
	/// two copy buttons, the Copies editor's Enter event and the two product scroll buttons.
	/// </summary>
	public class iDeskPrintControlNew : System.Windows.Forms.UserControl
	{
		public System.Windows.Forms.Label LabelCopies;
		/// <summary>
		/// Limited to 0 through 999 with a three-digit input mask; NumCopies clamps writes to these
		/// same limits.
		/// </summary>
		public Infragistics.Win.UltraWinEditors.UltraNumericEditor Copies;
		public fenvavik.CommonControls.iDeskInfraButtonStyle3 btnAddCopies;
		public Infragistics.Win.Misc.UltraLabel LabelPrecioTotal;
		public Infragistics.Win.Misc.UltraLabel LabelCopiasTotales;
		public Infragistics.Win.Misc.UltraLabel LabelPrice;
		public Infragistics.Win.Misc.UltraLabel LabelCopias;
		public Infragistics.Win.Misc.UltraLabel LabelImages;
		public Infragistics.Win.Misc.UltraLabel LabelImagesTotal;
		public System.Windows.Forms.Label LabelInfo;
		public fenvavik.CommonControls.BorderPanel TopPanel;
		public System.Windows.Forms.PictureBox TopPanelLeftLogo;
		public fenvavik.CommonControls.ButtonIDeskNew btnRight1;
		public fenvavik.CommonControls.ButtonIDeskNew btnRight2;
		public fenvavik.CommonControls.PanelEx BottomPanel;
		public fenvavik.CommonControls.PanelIDesk pnlApplyAll;
		/// <summary>
		/// Fill-docked, drop-enabled scrolling panel whose PrintElementCtrl children are walked by
		/// UnloadAll.
		/// </summary>
		public fenvavik.CommonControls.PanelEx pnlCopies;
		public fenvavik.CommonControls.PanelIDesk pblCopiesBorder;
		public Infragistics.Win.Misc.UltraFlowLayoutManager ufmCopiesManager;
		public fenvavik.CommonControls.PanelEx pnlMain;
		public System.Windows.Forms.Panel pnlHorizontalLineTop;
		public System.Windows.Forms.Panel pnlHorizontalLineBottom;
		public fenvavik.CommonControls.PanelEx pnlButtonSeparator1;
		public fenvavik.CommonControls.PanelEx pnlButtonSeparator2;
		public Infragistics.Win.Misc.UltraLabel lblTitle;
		public Infragistics.Win.Misc.UltraLabel lblApplyToAll;
		public Infragistics.Win.Misc.UltraButton btnIncrementCopies;
		public Infragistics.Win.Misc.UltraButton btnDecrementCopies;
		public System.Windows.Forms.Panel pnlHorizontalLineMiddleLeft;
		private System.Windows.Forms.Panel pnlSelectPictures;
		/// <summary>
		/// Splitter whose ControlToHide is pnlSelectPictures, with a minimum size of 230 and
		/// collapsing disabled.
		/// </summary>
		public fenvavik.CommonControls.ImxSplitter splitRightPanel;
		private System.Windows.Forms.Panel pnlCopiasTittle;
		public System.Windows.Forms.Panel pnlProductsContainer;
		/// <summary>
		/// Auto-scrolling strip whose PrintProductCtrl children SelectedProduct scans; the two
		/// scroll buttons move its AutoScrollPosition.
		/// </summary>
		public System.Windows.Forms.Panel pnlProducts;
		private System.Windows.Forms.Panel panel7;
		public fenvavik.CommonControls.iDeskInfraButtonStyle3 btnAddMore;
		public System.Windows.Forms.PictureBox TopPanelPictureRight;
		public Infragistics.Win.Misc.UltraLabel lblPaperFormat;
		public System.Windows.Forms.Panel panel6;
		public Infragistics.Win.Misc.UltraLabel lblPrintsHelp;
		/// <summary>
		/// Hint panel inside pnlCopies. It is a plain Panel, so the type check in UnloadAll passes
		/// over it.
		/// </summary>
		public System.Windows.Forms.Panel pnlDragDropInfo;
		/// <summary>
		/// Fills the left picture panel with multi-extended selection, drag and drop enabled and
		/// 90-pixel thumbnails.
		/// </summary>
		public fenvavik.utils.SelectPicturesViewControl ctrlSelectPicturesViewer;
		public fenvavik.CommonControls.iDeskInfraButtonStyle3 btnEmptyList;
		public fenvavik.CommonControls.iDeskInfraButtonStyle3 btnAddAll;
		public Infragistics.Win.UltraWinEditors.UltraPictureBox pbDragDropHelp;
		private System.Windows.Forms.Panel pnlTitlePictures;
		public System.Windows.Forms.Panel pnlDecoratorB_Pictures;
		public System.Windows.Forms.Panel pnlProductsTitle;
		public System.Windows.Forms.Panel pnlDecoratorB_ProductsTitle;
		public System.Windows.Forms.Panel pnlDecoratorT_ApplyAll;
		public Infragistics.Win.Misc.UltraLabel lbPictures;
		public Infragistics.Win.Misc.UltraButton btnScrollProductsLeft;
		public Infragistics.Win.Misc.UltraButton btnScrollProductsRight;
		public System.Windows.Forms.Panel panel1;
		public System.Windows.Forms.Panel pnlDecoratorScrollLeft;
		public System.Windows.Forms.Panel pnlDecoratorScrollRight;
		public fenvavik.CommonControls.iDeskInfraButtonStyle3 btnDeleteAll;
		public Infragistics.Win.Misc.UltraLabel LabelImagesJob;
		public Infragistics.Win.Misc.UltraLabel LabelCopiasJob;
		public Infragistics.Win.Misc.UltraLabel LabelPriceJob;
		public Infragistics.Win.Misc.UltraLabel LabelCopiasBarra;
		public Infragistics.Win.Misc.UltraLabel LabelImagesBarra;
		public Infragistics.Win.Misc.UltraLabel LabelPriceBarra;
		/// <summary>
		/// Its pnlPrint holds the paper-type items read by SelectedType; the width of its first
		/// item also sets the scroll step.
		/// </summary>
		private fenvavik.iDesk.View.Controls.PrintComboCtrl cbxPaperType;
		/// <summary>
		/// Its pnlPrint holds the border items that SelectedMargin reads through PanelMarginType.
		/// </summary>
		private fenvavik.iDesk.View.Controls.PrintComboCtrl cbxPaperMargin;
		/// <summary>
		/// Lays out pnlProducts in a single row with no gaps and WrapItems off, so the strip grows
		/// sideways and relies on the scroll buttons.
		/// </summary>
		public Infragistics.Win.Misc.UltraFlowLayoutManager uflmProducts;
		public System.Windows.Forms.Panel panel2;
		public Infragistics.Win.Misc.UltraButton btnEncajar;
		public Infragistics.Win.Misc.UltraButton btnRecortar;
		/// <summary>
		/// Constructed with components, so disposing that container also disposes this tooltip.
		/// </summary>
		public System.Windows.Forms.ToolTip tooltipManager;
		/// <summary>
		/// Container passed to the tooltip, the flow layout managers and the iDeskInfraButtonStyle3
		/// buttons when they are created; Dispose releases it.
		/// </summary>
		private System.ComponentModel.IContainer components;

		public iDeskPrintControlNew()
		{
			// 
			// El Soporte requerido para el Diseñador de Windows Forms
			//
			InitializeComponent();

			// Double buffering with all painting in WM_PAINT and redraw on resize keeps the
			// layered panels from flickering when the control is resized.
			this.SetStyle(System.Windows.Forms.ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(System.Windows.Forms.ControlStyles.DoubleBuffer, true);
			this.SetStyle(System.Windows.Forms.ControlStyles.ResizeRedraw, true); 
		}

		/// <summary>
		/// Pass-through accessors to the inner panel and drop-down of each combo. The selectors and
		/// the scroll handlers read items through these accessors.
		/// </summary>
		public System.Windows.Forms.Panel PanelPrintType
		{
			get{return cbxPaperType.pnlPrint;}
		}

		public Infragistics.Win.Misc.UltraDropDownButton DropDownPaperType
		{
			get{return cbxPaperType.dropdownPrint;}
		}

		public System.Windows.Forms.Panel PanelMarginType
		{
			get{return cbxPaperMargin.pnlPrint;}
		}

		public Infragistics.Win.Misc.UltraDropDownButton DropDownPaperMargin
		{
			get{return cbxPaperMargin.dropdownPrint;}
		}

		/// <summary>
		/// A print is chosen only when a paper type, a border and a product are all selected. The
		/// result is the first entry of the product list with the same paper id and border, or null
		/// when any part is missing or nothing matches.
		/// </summary>
		public Print SelectedPrint
		{
			get
			{
				Print pt = SelectedType;
				if(pt==null)
					return null;
				Print pm = SelectedMargin;
				if(pm==null)
					return null;
				PrintProductCtrl pc = SelectedProduct;
				if(pc==null)
					return null;
				// Example: if the selected type's first entry has IdPapel 3, only product entries
				// with IdPapel 3 and the same Border as the selected margin's first entry qualify.
				foreach(Print p in pc.ProductList)
				{
					if(p.IdPapel==pt.IdPapel && p.Border==pm.Border)
						return p;
				}
				return null;
			}
		}

		/// <summary>
		/// Returns the first list entry of the selected paper-type item. If more than one item
		/// reports itself selected, the last one in control order wins.
		/// </summary>
		public Print SelectedType
		{
			get
			{
				Print pt = null;
				foreach(Control c in this.PanelPrintType.Controls)
				{
					if(c is PrintProductCtrl)
					{
						PrintProductCtrl ppc = (PrintProductCtrl)c;
						// A selected item with a null or empty list is skipped, so it does not
						// replace a valid item found earlier in the loop.
						if(ppc.Selected && ppc.ProductList!=null && ppc.ProductList.Count>0)
						{
							pt=(Print)ppc.ProductList[0];
						}
					}
				}
				return pt;
			}
		}

		/// <summary>
		/// Same rule as SelectedType, applied to the border items.
		/// </summary>
		public Print SelectedMargin
		{
			get
			{
				Print pt = null;
				foreach(Control c in this.PanelMarginType.Controls)
				{
					if(c is PrintProductCtrl)
					{
						PrintProductCtrl ppc = (PrintProductCtrl)c;
						if(ppc.Selected && ppc.ProductList!=null && ppc.ProductList.Count>0)
						{
							pt=(Print)ppc.ProductList[0];
						}
					}
				}
				return pt;
			}
		}

		/// <summary>
		/// Unlike the two selectors above, the first selected product control in order is returned.
		/// </summary>
		public PrintProductCtrl SelectedProduct
		{
			get
			{
				foreach(Control c in this.pnlProducts.Controls)
				{
					if(c is PrintProductCtrl)
					{
						PrintProductCtrl ppc = (PrintProductCtrl) c;
						if(ppc.Selected)
							return ppc;
					}
				}
				return null;
			}
		}

		public int NumCopies
		{
			set{
				// Out-of-range values are clamped to the editor limits rather than rejected, so
				// 1000 becomes 999 and -1 becomes 0.
				int copies = value;
				if(value < (int)Copies.MinValue) copies = (int)Copies.MinValue;
				if(value > (int)Copies.MaxValue) copies = (int)Copies.MaxValue;
				Copies.Value = copies;
			}

			get{return (int)Copies.Value;}
		}
		
		/// <summary>
		/// Scrolling is reset to the origin and switched off before the base Show, then switched
		/// back on, so the product strip always starts at its left edge when the screen appears.
		/// </summary>
		public new void Show()
		{
			this.pnlProducts.AutoScrollPosition = new Point(0,0);
			this.pnlProducts.AutoScroll = false;

			base.Show();

			this.pnlProducts.AutoScroll = true;
		}
		
		private void OnButtonScrollProductsLeft_Click(object sender, System.EventArgs e)
		{
			// The step is one and a half times the width of the first paper-type item, for example
			// a 100-pixel item scrolls 150 pixels. The paper-type panel must hold at least one
			// control when this runs.
			int scrollHorizontalSize = (int)(this.PanelPrintType.Controls[0].Width * 1.5f);

			// AutoScrollPosition reports negative offsets, so the absolute value gives the
			// distance already scrolled to the right.
			int ScrollPositionX  = Math.Abs(this.pnlProducts.AutoScrollPosition.X);
			// At the left edge the offset is 0 and the position is left unchanged.
			if(ScrollPositionX>0)
			{
				//Hacemos scroll a la izquierda
				Point p2 = new Point(ScrollPositionX - scrollHorizontalSize , 0);
				// Clamped at zero so a step larger than the remaining distance stops at the left
				// edge.
				if(p2.X<0) p2.X = 0;
				this.pnlProducts.AutoScrollPosition = p2;
			}
		}
		
		private void OnButtonScrollProductsRight_Click(object sender, System.EventArgs e)
		{
			int scrollHorizontalSize = (int)(this.PanelPrintType.Controls[0].Width * 1.5f);

			// Math.Abs turns the negative reported offset into the positive value that
			// AutoScrollPosition takes when set. Example: a reported offset of -300 with a step of
			// 150 sets the position to 450.
			int ScrollPositionX  = Math.Abs(this.pnlProducts.AutoScrollPosition.X);
			// No upper clamp is applied here; the panel limits the position to its own scroll
			// range when it is set.
			Point p2 = new Point(scrollHorizontalSize +ScrollPositionX, 0);
			this.pnlProducts.AutoScrollPosition = p2;
		}

		private void OnButtonIncrementCopies_Click(object sender, System.EventArgs e)
		{
			// Open child controls are unloaded before the shared copy count changes.
			UnloadAll();
			// The setter clamps, so at 999 the count stays at 999.
			NumCopies+=1;
		}

		private void OnButtonDecrementCopies_Click(object sender, System.EventArgs e)
		{
			UnloadAll();
			// At 0 the clamp in the setter keeps the count at 0.
			NumCopies-=1;
		}

		/// <summary>
		/// Entering the editor also unloads open child controls, as the increment and decrement
		/// buttons do.
		/// </summary>
		private void Copies_Enter(object sender, System.EventArgs e)
		{
			UnloadAll();
		}

		/// <summary>
		/// Only the first visible PrintElementCtrl that holds child controls is unloaded; the
		/// method returns right after it. Any exception during the walk is ignored.
		/// </summary>
		public void UnloadAll()
		{
			try
			{
				// The walk follows the z-order of pnlCopies.Controls and only considers
				// PrintElementCtrl children.
				foreach(Control c2 in this.pnlCopies.Controls)
				{
					if(c2 is PrintElementCtrl)
					{
						PrintElementCtrl Pcontrol = c2 as PrintElementCtrl;
						if(Pcontrol.Visible)
						{
							if(Pcontrol.HasControls)
							{
								Pcontrol.DescargarControls(null);
								return;
							}
						}
					}
				}
			}
			catch{}
		}

		/// <summary>
		/// Limpiar los recursos que se estén utilizando.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer container is disposed here; child controls are disposed by the
			// base class.
			if( disposing )
			{
				if(components != null)
				{
					// Disposing the container disposes the components registered with it, which
					// includes the tooltip.
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Método necesario para admitir el Diseñador, no se puede modificar
		/// el contenido de este método con el editor de código.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(iDeskPrintControlNew));
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
			this.LabelInfo = new System.Windows.Forms.Label();
			this.btnAddCopies = new fenvavik.CommonControls.iDeskInfraButtonStyle3(this.components);
			this.Copies = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.LabelCopies = new System.Windows.Forms.Label();
			this.LabelImages = new Infragistics.Win.Misc.UltraLabel();
			this.LabelImagesTotal = new Infragistics.Win.Misc.UltraLabel();
			this.LabelCopias = new Infragistics.Win.Misc.UltraLabel();
			this.LabelPrice = new Infragistics.Win.Misc.UltraLabel();
			this.LabelCopiasTotales = new Infragistics.Win.Misc.UltraLabel();
			this.LabelPrecioTotal = new Infragistics.Win.Misc.UltraLabel();
			this.btnRight1 = new fenvavik.CommonControls.ButtonIDeskNew();
			this.btnRight2 = new fenvavik.CommonControls.ButtonIDeskNew();
			this.BottomPanel = new fenvavik.CommonControls.PanelEx();
			this.pnlButtonSeparator2 = new fenvavik.CommonControls.PanelEx();
			this.pnlButtonSeparator1 = new fenvavik.CommonControls.PanelEx();
			this.pnlHorizontalLineBottom = new System.Windows.Forms.Panel();
			this.TopPanel = new fenvavik.CommonControls.BorderPanel();
			this.TopPanelPictureRight = new System.Windows.Forms.PictureBox();
			this.pnlHorizontalLineTop = new System.Windows.Forms.Panel();
			this.TopPanelLeftLogo = new System.Windows.Forms.PictureBox();
			this.lblTitle = new Infragistics.Win.Misc.UltraLabel();
			this.ufmCopiesManager = new Infragistics.Win.Misc.UltraFlowLayoutManager(this.components);
			this.pnlCopies = new fenvavik.CommonControls.PanelEx();
			this.pnlDragDropInfo = new System.Windows.Forms.Panel();
			this.lblPrintsHelp = new Infragistics.Win.Misc.UltraLabel();
			this.pbDragDropHelp = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
			this.lblApplyToAll = new Infragistics.Win.Misc.UltraLabel();
			this.lblPaperFormat = new Infragistics.Win.Misc.UltraLabel();
			this.pnlApplyAll = new fenvavik.CommonControls.PanelIDesk();
			this.btnEncajar = new Infragistics.Win.Misc.UltraButton();
			this.cbxPaperType = new fenvavik.iDesk.View.Controls.PrintComboCtrl();
			this.btnDeleteAll = new fenvavik.CommonControls.iDeskInfraButtonStyle3(this.components);
			this.pnlDecoratorT_ApplyAll = new System.Windows.Forms.Panel();
			this.btnDecrementCopies = new Infragistics.Win.Misc.UltraButton();
			this.btnIncrementCopies = new Infragistics.Win.Misc.UltraButton();
			this.panel6 = new System.Windows.Forms.Panel();
			this.pnlHorizontalLineMiddleLeft = new System.Windows.Forms.Panel();
			this.LabelCopiasBarra = new Infragistics.Win.Misc.UltraLabel();
			this.LabelImagesBarra = new Infragistics.Win.Misc.UltraLabel();
			this.LabelPriceBarra = new Infragistics.Win.Misc.UltraLabel();
			this.cbxPaperMargin = new fenvavik.iDesk.View.Controls.PrintComboCtrl();
			this.LabelImagesJob = new Infragistics.Win.Misc.UltraLabel();
			this.LabelPriceJob = new Infragistics.Win.Misc.UltraLabel();
			this.LabelCopiasJob = new Infragistics.Win.Misc.UltraLabel();
			this.btnAddAll = new fenvavik.CommonControls.iDeskInfraButtonStyle3(this.components);
			this.btnEmptyList = new fenvavik.CommonControls.iDeskInfraButtonStyle3(this.components);
			this.panel2 = new System.Windows.Forms.Panel();
			this.btnRecortar = new Infragistics.Win.Misc.UltraButton();
			this.pnlProductsContainer = new System.Windows.Forms.Panel();
			this.pnlProducts = new System.Windows.Forms.Panel();
			this.pnlProductsTitle = new System.Windows.Forms.Panel();
			this.btnScrollProductsLeft = new Infragistics.Win.Misc.UltraButton();
			this.pblCopiesBorder = new fenvavik.CommonControls.PanelIDesk();
			this.pnlCopiasTittle = new System.Windows.Forms.Panel();
			this.pnlDecoratorB_ProductsTitle = new System.Windows.Forms.Panel();
			this.pnlMain = new fenvavik.CommonControls.PanelEx();
			this.panel1 = new System.Windows.Forms.Panel();
			this.pnlDecoratorScrollRight = new System.Windows.Forms.Panel();
			this.pnlDecoratorScrollLeft = new System.Windows.Forms.Panel();
			this.btnScrollProductsRight = new Infragistics.Win.Misc.UltraButton();
			this.splitRightPanel = new fenvavik.CommonControls.ImxSplitter();
			this.pnlSelectPictures = new System.Windows.Forms.Panel();
			this.ctrlSelectPicturesViewer = new fenvavik.utils.SelectPicturesViewControl();
			this.panel7 = new System.Windows.Forms.Panel();
			this.btnAddMore = new fenvavik.CommonControls.iDeskInfraButtonStyle3(this.components);
			this.pnlTitlePictures = new System.Windows.Forms.Panel();
			this.pnlDecoratorB_Pictures = new System.Windows.Forms.Panel();
			this.lbPictures = new Infragistics.Win.Misc.UltraLabel();
			this.uflmProducts = new Infragistics.Win.Misc.UltraFlowLayoutManager(this.components);
			this.tooltipManager = new System.Windows.Forms.ToolTip(this.components);
			((System.ComponentModel.ISupportInitialize)(this.Copies)).BeginInit();
			this.BottomPanel.SuspendLayout();
			this.TopPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ufmCopiesManager)).BeginInit();
			this.pnlCopies.SuspendLayout();
			this.pnlDragDropInfo.SuspendLayout();
			this.pnlApplyAll.SuspendLayout();
			this.pnlProductsContainer.SuspendLayout();
			this.pblCopiesBorder.SuspendLayout();
			this.pnlCopiasTittle.SuspendLayout();
			this.pnlMain.SuspendLayout();
			this.panel1.SuspendLayout();
			this.pnlSelectPictures.SuspendLayout();
			this.panel7.SuspendLayout();
			this.pnlTitlePictures.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uflmProducts)).BeginInit();
			this.SuspendLayout();
			// 
			// LabelInfo
			// 
			this.LabelInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.LabelInfo.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
			this.LabelInfo.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(77)), ((System.Byte)(95)), ((System.Byte)(105)));
			this.LabelInfo.Location = new System.Drawing.Point(500, 134);
			this.LabelInfo.Name = "LabelInfo";
			this.LabelInfo.Size = new System.Drawing.Size(206, 158);
			this.LabelInfo.TabIndex = 13;
			this.LabelInfo.Text = "Añade copias a tu pedido presionando en el botón AÑADIR COPIAS de cada foto. O si" +
				" deseas haz un pedido general para todas tus fotos usando éste control.";
			this.LabelInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.LabelInfo.Visible = false;
			// 
			// btnAddCopies
			// 
			appearance1.BackColor = System.Drawing.Color.White;
			appearance1.BackColor2 = System.Drawing.Color.Transparent;
			appearance1.BorderColor = System.Drawing.Color.Transparent;
			appearance1.FontData.BoldAsString = "True";
			appearance1.FontData.Name = "Arial";
			appearance1.FontData.SizeInPoints = 8F;
			appearance1.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(77)), ((System.Byte)(95)), ((System.Byte)(105)));
			appearance1.Image = ((object)(resources.GetObject("appearance1.Image")));
			appearance1.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance1.ImageBackground")));
			this.btnAddCopies.Appearance = appearance1;
			this.btnAddCopies.BackColor = System.Drawing.Color.Transparent;
			this.btnAddCopies.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
			this.btnAddCopies.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnAddCopies.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			appearance2.BorderColor = System.Drawing.Color.Transparent;
			appearance2.FontData.BoldAsString = "True";
			appearance2.FontData.Name = "Arial";
			appearance2.FontData.SizeInPoints = 8F;
			appearance2.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(77)), ((System.Byte)(95)), ((System.Byte)(105)));
			appearance2.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance2.ImageBackground")));
			this.btnAddCopies.HotTrackAppearance = appearance2;
			this.btnAddCopies.HotTracking = true;
			this.btnAddCopies.ImageSize = new System.Drawing.Size(33, 28);
			this.btnAddCopies.Location = new System.Drawing.Point(336, 10);
			this.btnAddCopies.Name = "btnAddCopies";
			this.btnAddCopies.ShapeImage = ((System.Drawing.Image)(resources.GetObject("btnAddCopies.ShapeImage")));
			this.btnAddCopies.ShowFocusRect = false;
			this.btnAddCopies.ShowOutline = false;
			this.btnAddCopies.Size = new System.Drawing.Size(126, 23);
			this.btnAddCopies.SupportThemes = false;
			this.btnAddCopies.TabIndex = 10;
			this.btnAddCopies.Text = "Agregar";
			// 
			// Copies
			// 
			appearance3.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(77)), ((System.Byte)(95)), ((System.Byte)(105)));
			this.Copies.Appearance = appearance3;
			this.Copies.AutoSize = false;
			this.Copies.FlatMode = true;
			this.Copies.Font = new System.Drawing.Font("Arial", 8F);
			this.Copies.Location = new System.Drawing.Point(273, 12);
			this.Copies.MaskInput = "nnn";
			this.Copies.MaxValue = ((object)(999));
			this.Copies.MinValue = ((object)(0));
			this.Copies.Name = "Copies";
			this.Copies.PromptChar = ' ';
			this.Copies.Size = new System.Drawing.Size(54, 22);
			this.Copies.SupportThemes = false;
			this.Copies.TabIndex = 7;
			this.Copies.Enter += new System.EventHandler(this.Copies_Enter);
			// 
			// LabelCopies
			// 
			this.LabelCopies.BackColor = System.Drawing.Color.Transparent;
			this.LabelCopies.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.LabelCopies.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(77)), ((System.Byte)(95)), ((System.Byte)(105)));
			this.LabelCopies.Location = new System.Drawing.Point(216, 14);
			this.LabelCopies.Name = "LabelCopies";
			this.LabelCopies.Size = new System.Drawing.Size(62, 15);
			this.LabelCopies.TabIndex = 6;
			this.LabelCopies.Text = "Copias";
			this.LabelCopies.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// LabelImages
			// 
			appearance4.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(77)), ((System.Byte)(95)), ((System.Byte)(105)));
			appearance4.TextHAlign = Infragistics.Win.HAlign.Left;
			this.LabelImages.Appearance = appearance4;
			this.LabelImages.BackColor = System.Drawing.Color.Transparent;
			this.LabelImages.Font = new System.Drawing.Font("Verdana", 10F);
			this.LabelImages.Location = new System.Drawing.Point(944, 6);
			this.LabelImages.Name = "LabelImages";
			this.LabelImages.Size = new System.Drawing.Size(52, 18);
			this.LabelImages.TabIndex = 7;
			this.LabelImages.Text = "12";
			this.LabelImages.WrapText = false;
			// 
			// LabelImagesTotal
			// 
			appearance5.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(77)), ((System.Byte)(95)), ((System.Byte)(105)));
			appearance5.TextHAlign = Infragistics.Win.HAlign.Left;
			this.LabelImagesTotal.Appearance = appearance5;
			this.LabelImagesTotal.BackColor = System.Drawing.Color.Transparent;
			this.LabelImagesTotal.Font = new System.Drawing.Font("Verdana", 10F);
			this.LabelImagesTotal.Location = new System.Drawing.Point(728, 6);
			this.LabelImagesTotal.Name = "LabelImagesTotal";
			this.LabelImagesTotal.Size = new System.Drawing.Size(133, 18);
			this.LabelImagesTotal.TabIndex = 6;
			this.LabelImagesTotal.Text = "Imágenes Totales:";
			this.LabelImagesTotal.WrapText = false;
			// 
			// LabelCopias
			// 
			appearance6.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(77)), ((System.Byte)(95)), ((System.Byte)(105)));
			appearance6.TextHAlign = Infragistics.Win.HAlign.Left;
			this.LabelCopias.Appearance = appearance6;
			this.LabelCopias.BackColor = System.Drawing.Color.Transparent;
			this.LabelCopias.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.LabelCopias.Location = new System.Drawing.Point(944, 26);
			this.LabelCopias.Name = "LabelCopias";
			this.LabelCopias.Size = new System.Drawing.Size(52, 18);
			this.LabelCopias.TabIndex = 5;
			this.LabelCopias.Text = "12";
			this.LabelCopias.WrapText = false;
			// 
			// LabelPrice
			// 
			appearance7.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(77)), ((System.Byte)(95)), ((System.Byte)(105)));
			appearance7.TextHAlign = Infragistics.Win.HAlign.Left;
			this.LabelPrice.Appearance = appearance7;
			this.LabelPrice.BackColor = System.Drawing.Color.Transparent;
			this.LabelPrice.Font = new System.Drawing.Font("Verdana", 10F);
			this.LabelPrice.Location = new System.Drawing.Point(944, 46);
			this.LabelPrice.Name = "LabelPrice";
			this.LabelPrice.Size = new System.Drawing.Size(52, 18);
			this.LabelPrice.TabIndex = 4;
			this.LabelPrice.Text = "33€";
			this.LabelPrice.WrapText = false;
			// 
			// LabelCopiasTotales
			// 
			appearance8.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(77)), ((System.Byte)(95)), ((System.Byte)(105)));
			appearance8.TextHAlign = Infragistics.Win.HAlign.Left;
			this.LabelCopiasTotales.Appearance = appearance8;
			this.LabelCopiasTotales.BackColor = System.Drawing.Color.Transparent;
			this.LabelCopiasTotales.Font = new System.Drawing.Font("Verdana", 10F);
			this.LabelCopiasTotales.Location = new System.Drawing.Point(728, 26);
			this.LabelCopiasTotales.Name = "LabelCopiasTotales";
			this.LabelCopiasTotales.Size = new System.Drawing.Size(133, 18);
			this.LabelCopiasTotales.TabIndex = 3;
			this.LabelCopiasTotales.Text = "Copias Totales:";
			this.LabelCopiasTotales.WrapText = false;
			// 
			// LabelPrecioTotal
			// 
			appearance9.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(77)), ((System.Byte)(95)), ((System.Byte)(105)));
			appearance9.TextHAlign = Infragistics.Win.HAlign.Left;
			this.LabelPrecioTotal.Appearance = appearance9;
			this.LabelPrecioTotal.BackColor = System.Drawing.Color.Transparent;
			this.LabelPrecioTotal.Font = new System.Drawing.Font("Verdana", 10F);
			this.LabelPrecioTotal.Location = new System.Drawing.Point(728, 46);
			this.LabelPrecioTotal.Name = "LabelPrecioTotal";
			this.LabelPrecioTotal.Size = new System.Drawing.Size(133, 18);
			this.LabelPrecioTotal.TabIndex = 2;
			this.LabelPrecioTotal.Text = "Precio Total:";
			this.LabelPrecioTotal.WrapText = false;
			// 
			// btnRight1
			// 
			this.btnRight1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			appearance10.BackColor = System.Drawing.Color.Transparent;
			appearance10.BorderColor = System.Drawing.Color.White;
			appearance10.BorderColor3DBase = System.Drawing.Color.Gray;
			appearance10.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(77)), ((System.Byte)(95)), ((System.Byte)(105)));
			appearance10.ImageHAlign = Infragistics.Win.HAlign.Right;
			appearance10.ImageVAlign = Infragistics.Win.VAlign.Middle;
			appearance10.TextHAlign = Infragistics.Win.HAlign.Right;
			appearance10.TextVAlign = Infragistics.Win.VAlign.Middle;
			this.btnRight1.Appearance = appearance10;
			this.btnRight1.AppearanceForeColor = System.Drawing.Color.FromArgb(((System.Byte)(77)), ((System.Byte)(95)), ((System.Byte)(105)));
			this.btnRight1.BackColor = System.Drawing.Color.Transparent;
			this.btnRight1.ButtonStyle = Infragistics.Win.UIElementButtonStyle.PopupSoftBorderless;
			this.btnRight1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnRight1.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
			this.btnRight1.FontText = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
			this.btnRight1.HotTrackAppearanceForeColor = System.Drawing.Color.Empty;
			this.btnRight1.HotTracking = true;
			this.btnRight1.ImageSize = new System.Drawing.Size(40, 24);
			this.btnRight1.Location = new System.Drawing.Point(816, 6);
			this.btnRight1.Name = "btnRight1";
			this.btnRight1.ShowFocusRect = false;
			this.btnRight1.ShowOutline = false;
			this.btnRight1.Size = new System.Drawing.Size(174, 34);
			this.btnRight1.SupportThemes = false;
			this.btnRight1.TabIndex = 34;
			this.btnRight1.Tag = "CONTINUAR";
			this.btnRight1.Text = "Continuar";
			// 
			// btnRight2
			// 
			this.btnRight2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			appearance11.BackColor = System.Drawing.Color.Transparent;
			appearance11.BorderColor = System.Drawing.Color.Transparent;
			appearance11.BorderColor3DBase = System.Drawing.Color.Transparent;
			appearance11.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(77)), ((System.Byte)(95)), ((System.Byte)(105)));
			appearance11.TextHAlign = Infragistics.Win.HAlign.Left;
			appearance11.TextVAlign = Infragistics.Win.VAlign.Middle;
			this.btnRight2.Appearance = appearance11;
			this.btnRight2.AppearanceForeColor = System.Drawing.Color.FromArgb(((System.Byte)(77)), ((System.Byte)(95)), ((System.Byte)(105)));
			this.btnRight2.BackColor = System.Drawing.Color.Transparent;
			this.btnRight2.ButtonStyle = Infragistics.Win.UIElementButtonStyle.PopupSoftBorderless;
			this.btnRight2.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnRight2.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
			this.btnRight2.FontText = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
			this.btnRight2.HotTrackAppearanceForeColor = System.Drawing.Color.Empty;
			this.btnRight2.HotTracking = true;
			this.btnRight2.ImageSize = new System.Drawing.Size(40, 24);
			this.btnRight2.Location = new System.Drawing.Point(11, 8);
			this.btnRight2.Name = "btnRight2";
			this.btnRight2.ShowFocusRect = false;
			this.btnRight2.ShowOutline = false;
			this.btnRight2.Size = new System.Drawing.Size(157, 34);
			this.btnRight2.SupportThemes = false;
			this.btnRight2.TabIndex = 35;
			this.btnRight2.Tag = "CANCELAR";
			this.btnRight2.Text = "Cancelar";
			// 
			// BottomPanel
			// 
			this.BottomPanel.BackColor = System.Drawing.Color.White;
			this.BottomPanel.BackgroundImageStyle = fenvavik.CommonControls.RepeatingBackground.PixelPatternWithImage;
			this.BottomPanel.Controls.Add(this.pnlButtonSeparator2);
			this.BottomPanel.Controls.Add(this.pnlButtonSeparator1);
			this.BottomPanel.Controls.Add(this.pnlHorizontalLineBottom);
			this.BottomPanel.Controls.Add(this.btnRight2);
			this.BottomPanel.Controls.Add(this.btnRight1);
			this.BottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.BottomPanel.Location = new System.Drawing.Point(0, 661);
			this.BottomPanel.Name = "BottomPanel";
			this.BottomPanel.Size = new System.Drawing.Size(1002, 50);
			this.BottomPanel.TabIndex = 25;
			// 
			// pnlButtonSeparator2
			// 
			this.pnlButtonSeparator2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.pnlButtonSeparator2.Location = new System.Drawing.Point(789, 11);
			this.pnlButtonSeparator2.Name = "pnlButtonSeparator2";
			this.pnlButtonSeparator2.Size = new System.Drawing.Size(8, 32);
			this.pnlButtonSeparator2.TabIndex = 38;
			// 
			// pnlButtonSeparator1
			// 
			this.pnlButtonSeparator1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.pnlButtonSeparator1.Location = new System.Drawing.Point(181, 8);
			this.pnlButtonSeparator1.Name = "pnlButtonSeparator1";
			this.pnlButtonSeparator1.Size = new System.Drawing.Size(8, 32);
			this.pnlButtonSeparator1.TabIndex = 37;
			// 
			// pnlHorizontalLineBottom
			// 
			this.pnlHorizontalLineBottom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.pnlHorizontalLineBottom.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(204)), ((System.Byte)(204)), ((System.Byte)(204)));
			this.pnlHorizontalLineBottom.Location = new System.Drawing.Point(0, 1);
			this.pnlHorizontalLineBottom.Name = "pnlHorizontalLineBottom";
			this.pnlHorizontalLineBottom.Size = new System.Drawing.Size(1048, 1);
			this.pnlHorizontalLineBottom.TabIndex = 36;
			// 
			// TopPanel
			// 
			this.TopPanel.BackColor = System.Drawing.Color.White;
			this.TopPanel.BackgroundImageStyle = fenvavik.CommonControls.RepeatingBackground.WhiteImage;
			this.TopPanel.BordersToDraw = System.Windows.Forms.AnchorStyles.None;
			this.TopPanel.Controls.Add(this.TopPanelPictureRight);
			this.TopPanel.Controls.Add(this.pnlHorizontalLineTop);
			this.TopPanel.Controls.Add(this.TopPanelLeftLogo);
			this.TopPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.TopPanel.Location = new System.Drawing.Point(0, 0);
			this.TopPanel.Name = "TopPanel";
			this.TopPanel.Size = new System.Drawing.Size(1002, 108);
			this.TopPanel.TabIndex = 24;
			// 
			// TopPanelPictureRight
			// 
			this.TopPanelPictureRight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.TopPanelPictureRight.BackColor = System.Drawing.Color.Transparent;
			this.TopPanelPictureRight.Location = new System.Drawing.Point(657, -1);
			this.TopPanelPictureRight.Name = "TopPanelPictureRight";
			this.TopPanelPictureRight.Size = new System.Drawing.Size(344, 108);
			this.TopPanelPictureRight.TabIndex = 2;
			this.TopPanelPictureRight.TabStop = false;
			// 
			// pnlHorizontalLineTop
			// 
			this.pnlHorizontalLineTop.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.pnlHorizontalLineTop.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(204)), ((System.Byte)(204)), ((System.Byte)(204)));
			this.pnlHorizontalLineTop.Location = new System.Drawing.Point(0, 107);
			this.pnlHorizontalLineTop.Name = "pnlHorizontalLineTop";
			this.pnlHorizontalLineTop.Size = new System.Drawing.Size(1224, 1);
			this.pnlHorizontalLineTop.TabIndex = 1;
			// 
			// TopPanelLeftLogo
			// 
			this.TopPanelLeftLogo.BackColor = System.Drawing.Color.Transparent;
			this.TopPanelLeftLogo.Location = new System.Drawing.Point(0, 0);
			this.TopPanelLeftLogo.Name = "TopPanelLeftLogo";
			this.TopPanelLeftLogo.Size = new System.Drawing.Size(343, 108);
			this.TopPanelLeftLogo.TabIndex = 0;
			this.TopPanelLeftLogo.TabStop = false;
			// 
			// lblTitle
			// 
			this.lblTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			appearance12.ForeColor = System.Drawing.Color.Gray;
			appearance12.TextHAlign = Infragistics.Win.HAlign.Left;
			appearance12.TextVAlign = Infragistics.Win.VAlign.Middle;
			this.lblTitle.Appearance = appearance12;
			this.lblTitle.Font = new System.Drawing.Font("Verdana", 10F);
			this.lblTitle.Location = new System.Drawing.Point(16, 2);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(734, 27);
			this.lblTitle.TabIndex = 3;
			this.lblTitle.Text = "Copias";
			// 
			// ufmCopiesManager
			// 
			this.ufmCopiesManager.HorizontalGap = 4;
			this.ufmCopiesManager.VerticalGap = 4;
			// 
			// pnlCopies
			// 
			this.pnlCopies.AllowDrop = true;
			this.pnlCopies.AutoScroll = true;
			this.pnlCopies.AutoScrollMargin = new System.Drawing.Size(1, 1);
			this.pnlCopies.AutoScrollMinSize = new System.Drawing.Size(1, 1);
			this.pnlCopies.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(230)), ((System.Byte)(230)), ((System.Byte)(230)));
			this.pnlCopies.Controls.Add(this.pnlDragDropInfo);
			this.pnlCopies.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlCopies.Location = new System.Drawing.Point(0, 0);
			this.pnlCopies.Name = "pnlCopies";
			this.pnlCopies.Size = new System.Drawing.Size(764, 358);
			this.pnlCopies.TabIndex = 1;
			// 
			// pnlDragDropInfo
			// 
			this.pnlDragDropInfo.AllowDrop = true;
			this.pnlDragDropInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.pnlDragDropInfo.Controls.Add(this.lblPrintsHelp);
			this.pnlDragDropInfo.Controls.Add(this.pbDragDropHelp);
			this.pnlDragDropInfo.Controls.Add(this.LabelInfo);
			this.pnlDragDropInfo.Controls.Add(this.lblApplyToAll);
			this.pnlDragDropInfo.Location = new System.Drawing.Point(20, 7);
			this.pnlDragDropInfo.Name = "pnlDragDropInfo";
			this.pnlDragDropInfo.Size = new System.Drawing.Size(724, 338);
			this.pnlDragDropInfo.TabIndex = 4;
			// 
			// lblPrintsHelp
			// 
			appearance13.BackColor = System.Drawing.Color.Transparent;
			appearance13.FontData.SizeInPoints = 10F;
			appearance13.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(77)), ((System.Byte)(95)), ((System.Byte)(105)));
			appearance13.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance13.ImageBackground")));
			appearance13.ImageHAlign = Infragistics.Win.HAlign.Left;
			appearance13.ImageVAlign = Infragistics.Win.VAlign.Middle;
			appearance13.TextHAlign = Infragistics.Win.HAlign.Center;
			appearance13.TextVAlign = Infragistics.Win.VAlign.Middle;
			this.lblPrintsHelp.Appearance = appearance13;
			this.lblPrintsHelp.BackColor = System.Drawing.Color.Transparent;
			this.lblPrintsHelp.Font = new System.Drawing.Font("Verdana", 10F);
			this.lblPrintsHelp.Location = new System.Drawing.Point(5, 171);
			this.lblPrintsHelp.Name = "lblPrintsHelp";
			this.lblPrintsHelp.Size = new System.Drawing.Size(311, 80);
			this.lblPrintsHelp.TabIndex = 4;
			this.lblPrintsHelp.Text = "Arrastre sus fotos aqui";
			// 
			// pbDragDropHelp
			// 
			this.pbDragDropHelp.BackColor = System.Drawing.Color.Transparent;
			this.pbDragDropHelp.BorderShadowColor = System.Drawing.Color.Empty;
			this.pbDragDropHelp.Location = new System.Drawing.Point(5, 7);
			this.pbDragDropHelp.Name = "pbDragDropHelp";
			this.pbDragDropHelp.Size = new System.Drawing.Size(188, 155);
			this.pbDragDropHelp.TabIndex = 5;
			// 
			// lblApplyToAll
			// 
			this.lblApplyToAll.Anchor = System.Windows.Forms.AnchorStyles.Top;
			appearance14.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(77)), ((System.Byte)(95)), ((System.Byte)(105)));
			appearance14.TextHAlign = Infragistics.Win.HAlign.Left;
			appearance14.TextVAlign = Infragistics.Win.VAlign.Middle;
			this.lblApplyToAll.Appearance = appearance14;
			this.lblApplyToAll.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblApplyToAll.Location = new System.Drawing.Point(502, 76);
			this.lblApplyToAll.Name = "lblApplyToAll";
			this.lblApplyToAll.Size = new System.Drawing.Size(200, 32);
			this.lblApplyToAll.TabIndex = 31;
			this.lblApplyToAll.Text = "* Apply to all prints:";
			this.lblApplyToAll.Visible = false;
			// 
			// lblPaperFormat
			// 
			appearance15.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(77)), ((System.Byte)(95)), ((System.Byte)(105)));
			appearance15.TextHAlign = Infragistics.Win.HAlign.Right;
			appearance15.TextVAlign = Infragistics.Win.VAlign.Top;
			this.lblPaperFormat.Appearance = appearance15;
			this.lblPaperFormat.Font = new System.Drawing.Font("Verdana", 10F);
			this.lblPaperFormat.Location = new System.Drawing.Point(518, 7);
			this.lblPaperFormat.Name = "lblPaperFormat";
			this.lblPaperFormat.Size = new System.Drawing.Size(54, 51);
			this.lblPaperFormat.TabIndex = 41;
			this.lblPaperFormat.Text = "Select paper format:";
			// 
			// pnlApplyAll
			// 
			this.pnlApplyAll.BackColor = System.Drawing.Color.Transparent;
			this.pnlApplyAll.Controls.Add(this.btnEncajar);
			this.pnlApplyAll.Controls.Add(this.cbxPaperType);
			this.pnlApplyAll.Controls.Add(this.btnDeleteAll);
			this.pnlApplyAll.Controls.Add(this.pnlDecoratorT_ApplyAll);
			this.pnlApplyAll.Controls.Add(this.btnDecrementCopies);
			this.pnlApplyAll.Controls.Add(this.btnIncrementCopies);
			this.pnlApplyAll.Controls.Add(this.btnAddCopies);
			this.pnlApplyAll.Controls.Add(this.Copies);
			this.pnlApplyAll.Controls.Add(this.LabelCopies);
			this.pnlApplyAll.Controls.Add(this.panel6);
			this.pnlApplyAll.Controls.Add(this.lblPaperFormat);
			this.pnlApplyAll.Controls.Add(this.pnlHorizontalLineMiddleLeft);
			this.pnlApplyAll.Controls.Add(this.LabelCopiasBarra);
			this.pnlApplyAll.Controls.Add(this.LabelImagesBarra);
			this.pnlApplyAll.Controls.Add(this.LabelPriceBarra);
			this.pnlApplyAll.Controls.Add(this.cbxPaperMargin);
			this.pnlApplyAll.Controls.Add(this.LabelPrice);
			this.pnlApplyAll.Controls.Add(this.LabelImagesTotal);
			this.pnlApplyAll.Controls.Add(this.LabelImages);
			this.pnlApplyAll.Controls.Add(this.LabelImagesJob);
			this.pnlApplyAll.Controls.Add(this.LabelCopias);
			this.pnlApplyAll.Controls.Add(this.LabelPriceJob);
			this.pnlApplyAll.Controls.Add(this.LabelCopiasTotales);
			this.pnlApplyAll.Controls.Add(this.LabelPrecioTotal);
			this.pnlApplyAll.Controls.Add(this.LabelCopiasJob);
			this.pnlApplyAll.Controls.Add(this.btnAddAll);
			this.pnlApplyAll.Controls.Add(this.btnEmptyList);
			this.pnlApplyAll.Controls.Add(this.panel2);
			this.pnlApplyAll.Controls.Add(this.btnRecortar);
			this.pnlApplyAll.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlApplyAll.Location = new System.Drawing.Point(0, 485);
			this.pnlApplyAll.Name = "pnlApplyAll";
			this.pnlApplyAll.PathToImagesFolder = "C:\\WORK\\Project iDesk\\ImageDesk\\bin\\Debug\\Data\\Img\\Common\\Panels\\Blue\\Small";
			this.pnlApplyAll.Size = new System.Drawing.Size(1002, 68);
			this.pnlApplyAll.TabIndex = 15;
			this.pnlApplyAll.Title = "Pedir copias para todas";
			this.pnlApplyAll.TitleFont = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.pnlApplyAll.TitleTextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnEncajar
			// 
			appearance16.BackColor = System.Drawing.Color.Transparent;
			appearance16.BorderColor = System.Drawing.Color.Transparent;
			appearance16.Image = ((object)(resources.GetObject("appearance16.Image")));
			this.btnEncajar.Appearance = appearance16;
			this.btnEncajar.ButtonStyle = Infragistics.Win.UIElementButtonStyle.PopupSoftBorderless;
			this.btnEncajar.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnEncajar.FlatMode = true;
			this.btnEncajar.HotTracking = true;
			this.btnEncajar.ImageSize = new System.Drawing.Size(25, 25);
			this.btnEncajar.Location = new System.Drawing.Point(481, 35);
			this.btnEncajar.Name = "btnEncajar";
			this.btnEncajar.ShowFocusRect = false;
			this.btnEncajar.ShowOutline = false;
			this.btnEncajar.Size = new System.Drawing.Size(25, 25);
			this.btnEncajar.SupportThemes = false;
			this.btnEncajar.TabIndex = 47;
			this.btnEncajar.WrapText = false;
			// 
			// cbxPaperType
			// 
			this.cbxPaperType.Location = new System.Drawing.Point(585, 6);
			this.cbxPaperType.Name = "cbxPaperType";
			this.cbxPaperType.Size = new System.Drawing.Size(126, 23);
			this.cbxPaperType.TabIndex = 44;
			// 
			// btnDeleteAll
			// 
			appearance17.BackColor = System.Drawing.Color.White;
			appearance17.BackColor2 = System.Drawing.Color.Transparent;
			appearance17.BorderColor = System.Drawing.Color.Transparent;
			appearance17.FontData.BoldAsString = "True";
			appearance17.FontData.Name = "Arial";
			appearance17.FontData.SizeInPoints = 8F;
			appearance17.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(77)), ((System.Byte)(95)), ((System.Byte)(105)));
			appearance17.Image = ((object)(resources.GetObject("appearance17.Image")));
			appearance17.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance17.ImageBackground")));
			this.btnDeleteAll.Appearance = appearance17;
			this.btnDeleteAll.BackColor = System.Drawing.Color.Transparent;
			this.btnDeleteAll.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
			this.btnDeleteAll.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnDeleteAll.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			appearance18.BorderColor = System.Drawing.Color.Transparent;
			appearance18.FontData.BoldAsString = "True";
			appearance18.FontData.Name = "Arial";
			appearance18.FontData.SizeInPoints = 8F;
			appearance18.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(77)), ((System.Byte)(95)), ((System.Byte)(105)));
			appearance18.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance18.ImageBackground")));
			this.btnDeleteAll.HotTrackAppearance = appearance18;
			this.btnDeleteAll.HotTracking = true;
			this.btnDeleteAll.ImageSize = new System.Drawing.Size(33, 28);
			this.btnDeleteAll.Location = new System.Drawing.Point(336, 39);
			this.btnDeleteAll.Name = "btnDeleteAll";
			this.btnDeleteAll.ShapeImage = ((System.Drawing.Image)(resources.GetObject("btnDeleteAll.ShapeImage")));
			this.btnDeleteAll.ShowFocusRect = false;
			this.btnDeleteAll.ShowOutline = false;
			this.btnDeleteAll.Size = new System.Drawing.Size(126, 23);
			this.btnDeleteAll.SupportThemes = false;
			this.btnDeleteAll.TabIndex = 10;
			this.btnDeleteAll.Text = "Quitar todas";
			// 
			// pnlDecoratorT_ApplyAll
			// 
			this.pnlDecoratorT_ApplyAll.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(204)), ((System.Byte)(204)), ((System.Byte)(204)));
			this.pnlDecoratorT_ApplyAll.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlDecoratorT_ApplyAll.Location = new System.Drawing.Point(0, 0);
			this.pnlDecoratorT_ApplyAll.Name = "pnlDecoratorT_ApplyAll";
			this.pnlDecoratorT_ApplyAll.Size = new System.Drawing.Size(1002, 1);
			this.pnlDecoratorT_ApplyAll.TabIndex = 43;
			// 
			// btnDecrementCopies
			// 
			appearance19.BackColor = System.Drawing.Color.Transparent;
			appearance19.BorderColor = System.Drawing.Color.Transparent;
			appearance19.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance19.ImageBackground")));
			this.btnDecrementCopies.Appearance = appearance19;
			this.btnDecrementCopies.ButtonStyle = Infragistics.Win.UIElementButtonStyle.PopupSoftBorderless;
			this.btnDecrementCopies.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnDecrementCopies.FlatMode = true;
			appearance20.BackColor = System.Drawing.Color.Transparent;
			appearance20.BorderColor = System.Drawing.Color.Transparent;
			appearance20.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance20.ImageBackground")));
			appearance20.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance20.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.btnDecrementCopies.HotTrackAppearance = appearance20;
			this.btnDecrementCopies.HotTracking = true;
			this.btnDecrementCopies.ImageSize = new System.Drawing.Size(21, 21);
			this.btnDecrementCopies.Location = new System.Drawing.Point(273, 37);
			this.btnDecrementCopies.Name = "btnDecrementCopies";
			this.btnDecrementCopies.ShapeImage = ((System.Drawing.Image)(resources.GetObject("btnDecrementCopies.ShapeImage")));
			this.btnDecrementCopies.ShowFocusRect = false;
			this.btnDecrementCopies.ShowOutline = false;
			this.btnDecrementCopies.Size = new System.Drawing.Size(21, 21);
			this.btnDecrementCopies.SupportThemes = false;
			this.btnDecrementCopies.TabIndex = 34;
			this.btnDecrementCopies.WrapText = false;
			this.btnDecrementCopies.Click += new System.EventHandler(this.OnButtonDecrementCopies_Click);
			// 
			// btnIncrementCopies
			// 
			appearance21.BackColor = System.Drawing.Color.Transparent;
			appearance21.BorderColor = System.Drawing.Color.Transparent;
			appearance21.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance21.ImageBackground")));
			this.btnIncrementCopies.Appearance = appearance21;
			this.btnIncrementCopies.ButtonStyle = Infragistics.Win.UIElementButtonStyle.PopupSoftBorderless;
			this.btnIncrementCopies.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnIncrementCopies.FlatMode = true;
			appearance22.BackColor = System.Drawing.Color.Transparent;
			appearance22.BorderColor = System.Drawing.Color.Transparent;
			appearance22.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance22.ImageBackground")));
			appearance22.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance22.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.btnIncrementCopies.HotTrackAppearance = appearance22;
			this.btnIncrementCopies.HotTracking = true;
			this.btnIncrementCopies.ImageSize = new System.Drawing.Size(21, 21);
			this.btnIncrementCopies.Location = new System.Drawing.Point(306, 37);
			this.btnIncrementCopies.Name = "btnIncrementCopies";
			this.btnIncrementCopies.ShapeImage = ((System.Drawing.Image)(resources.GetObject("btnIncrementCopies.ShapeImage")));
			this.btnIncrementCopies.ShowFocusRect = false;
			this.btnIncrementCopies.ShowOutline = false;
			this.btnIncrementCopies.Size = new System.Drawing.Size(21, 21);
			this.btnIncrementCopies.SupportThemes = false;
			this.btnIncrementCopies.TabIndex = 33;
			this.btnIncrementCopies.WrapText = false;
			this.btnIncrementCopies.Click += new System.EventHandler(this.OnButtonIncrementCopies_Click);
			// 
			// panel6
			// 
			this.panel6.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(204)), ((System.Byte)(204)), ((System.Byte)(204)));
			this.panel6.Location = new System.Drawing.Point(512, 6);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(1, 54);
			this.panel6.TabIndex = 42;
			// 
			// pnlHorizontalLineMiddleLeft
			// 
			this.pnlHorizontalLineMiddleLeft.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(204)), ((System.Byte)(204)), ((System.Byte)(204)));
			this.pnlHorizontalLineMiddleLeft.Location = new System.Drawing.Point(721, 5);
			this.pnlHorizontalLineMiddleLeft.Name = "pnlHorizontalLineMiddleLeft";
			this.pnlHorizontalLineMiddleLeft.Size = new System.Drawing.Size(1, 54);
			this.pnlHorizontalLineMiddleLeft.TabIndex = 12;
			// 
			// LabelCopiasBarra
			// 
			appearance23.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(77)), ((System.Byte)(95)), ((System.Byte)(105)));
			appearance23.TextHAlign = Infragistics.Win.HAlign.Left;
			this.LabelCopiasBarra.Appearance = appearance23;
			this.LabelCopiasBarra.BackColor = System.Drawing.Color.Transparent;
			this.LabelCopiasBarra.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.LabelCopiasBarra.Location = new System.Drawing.Point(924, 23);
			this.LabelCopiasBarra.Name = "LabelCopiasBarra";
			this.LabelCopiasBarra.Size = new System.Drawing.Size(16, 18);
			this.LabelCopiasBarra.TabIndex = 5;
			this.LabelCopiasBarra.Text = "/";
			this.LabelCopiasBarra.WrapText = false;
			// 
			// LabelImagesBarra
			// 
			appearance24.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(77)), ((System.Byte)(95)), ((System.Byte)(105)));
			appearance24.TextHAlign = Infragistics.Win.HAlign.Left;
			this.LabelImagesBarra.Appearance = appearance24;
			this.LabelImagesBarra.BackColor = System.Drawing.Color.Transparent;
			this.LabelImagesBarra.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.LabelImagesBarra.Location = new System.Drawing.Point(924, 3);
			this.LabelImagesBarra.Name = "LabelImagesBarra";
			this.LabelImagesBarra.Size = new System.Drawing.Size(16, 18);
			this.LabelImagesBarra.TabIndex = 5;
			this.LabelImagesBarra.Text = "/";
			this.LabelImagesBarra.WrapText = false;
			// 
			// LabelPriceBarra
			// 
			appearance25.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(77)), ((System.Byte)(95)), ((System.Byte)(105)));
			appearance25.TextHAlign = Infragistics.Win.HAlign.Left;
			this.LabelPriceBarra.Appearance = appearance25;
			this.LabelPriceBarra.BackColor = System.Drawing.Color.Transparent;
			this.LabelPriceBarra.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.LabelPriceBarra.Location = new System.Drawing.Point(924, 43);
			this.LabelPriceBarra.Name = "LabelPriceBarra";
			this.LabelPriceBarra.Size = new System.Drawing.Size(16, 18);
			this.LabelPriceBarra.TabIndex = 5;
			this.LabelPriceBarra.Text = "/";
			this.LabelPriceBarra.WrapText = false;
			// 
			// cbxPaperMargin
			// 
			this.cbxPaperMargin.Location = new System.Drawing.Point(584, 38);
			this.cbxPaperMargin.Name = "cbxPaperMargin";
			this.cbxPaperMargin.Size = new System.Drawing.Size(126, 23);
			this.cbxPaperMargin.TabIndex = 44;
			// 
			// LabelImagesJob
			// 
			appearance26.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(77)), ((System.Byte)(95)), ((System.Byte)(105)));
			appearance26.TextHAlign = Infragistics.Win.HAlign.Right;
			this.LabelImagesJob.Appearance = appearance26;
			this.LabelImagesJob.BackColor = System.Drawing.Color.Transparent;
			this.LabelImagesJob.Font = new System.Drawing.Font("Verdana", 10F);
			this.LabelImagesJob.Location = new System.Drawing.Point(866, 6);
			this.LabelImagesJob.Name = "LabelImagesJob";
			this.LabelImagesJob.Size = new System.Drawing.Size(52, 18);
			this.LabelImagesJob.TabIndex = 7;
			this.LabelImagesJob.Text = "12";
			this.LabelImagesJob.WrapText = false;
			// 
			// LabelPriceJob
			// 
			appearance27.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(77)), ((System.Byte)(95)), ((System.Byte)(105)));
			appearance27.TextHAlign = Infragistics.Win.HAlign.Right;
			this.LabelPriceJob.Appearance = appearance27;
			this.LabelPriceJob.BackColor = System.Drawing.Color.Transparent;
			this.LabelPriceJob.Font = new System.Drawing.Font("Verdana", 10F);
			this.LabelPriceJob.Location = new System.Drawing.Point(866, 46);
			this.LabelPriceJob.Name = "LabelPriceJob";
			this.LabelPriceJob.Size = new System.Drawing.Size(52, 18);
			this.LabelPriceJob.TabIndex = 4;
			this.LabelPriceJob.Text = "33€";
			this.LabelPriceJob.WrapText = false;
			// 
			// LabelCopiasJob
			// 
			appearance28.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(77)), ((System.Byte)(95)), ((System.Byte)(105)));
			appearance28.TextHAlign = Infragistics.Win.HAlign.Right;
			this.LabelCopiasJob.Appearance = appearance28;
			this.LabelCopiasJob.BackColor = System.Drawing.Color.Transparent;
			this.LabelCopiasJob.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.LabelCopiasJob.Location = new System.Drawing.Point(866, 26);
			this.LabelCopiasJob.Name = "LabelCopiasJob";
			this.LabelCopiasJob.Size = new System.Drawing.Size(52, 18);
			this.LabelCopiasJob.TabIndex = 5;
			this.LabelCopiasJob.Text = "12";
			this.LabelCopiasJob.WrapText = false;
			// 
			// btnAddAll
			// 
			appearance29.BackColor = System.Drawing.Color.White;
			appearance29.BackColor2 = System.Drawing.Color.Transparent;
			appearance29.BorderColor = System.Drawing.Color.Transparent;
			appearance29.FontData.BoldAsString = "True";
			appearance29.FontData.Name = "Arial";
			appearance29.FontData.SizeInPoints = 8F;
			appearance29.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(77)), ((System.Byte)(95)), ((System.Byte)(105)));
			appearance29.Image = ((object)(resources.GetObject("appearance29.Image")));
			appearance29.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance29.ImageBackground")));
			this.btnAddAll.Appearance = appearance29;
			this.btnAddAll.BackColor = System.Drawing.Color.Transparent;
			this.btnAddAll.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
			this.btnAddAll.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnAddAll.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			appearance30.BorderColor = System.Drawing.Color.Transparent;
			appearance30.FontData.BoldAsString = "True";
			appearance30.FontData.Name = "Arial";
			appearance30.FontData.SizeInPoints = 8F;
			appearance30.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(77)), ((System.Byte)(95)), ((System.Byte)(105)));
			appearance30.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance30.ImageBackground")));
			this.btnAddAll.HotTrackAppearance = appearance30;
			this.btnAddAll.HotTracking = true;
			this.btnAddAll.ImageSize = new System.Drawing.Size(33, 28);
			this.btnAddAll.Location = new System.Drawing.Point(8, 34);
			this.btnAddAll.Name = "btnAddAll";
			this.btnAddAll.ShapeImage = ((System.Drawing.Image)(resources.GetObject("btnAddAll.ShapeImage")));
			this.btnAddAll.ShowFocusRect = false;
			this.btnAddAll.ShowOutline = false;
			this.btnAddAll.Size = new System.Drawing.Size(184, 27);
			this.btnAddAll.SupportThemes = false;
			this.btnAddAll.TabIndex = 42;
			this.btnAddAll.Text = "Añadir todas";
			// 
			// btnEmptyList
			// 
			appearance31.BackColor = System.Drawing.Color.White;
			appearance31.BackColor2 = System.Drawing.Color.Transparent;
			appearance31.BorderColor = System.Drawing.Color.Transparent;
			appearance31.FontData.BoldAsString = "True";
			appearance31.FontData.Name = "Arial";
			appearance31.FontData.SizeInPoints = 8F;
			appearance31.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(77)), ((System.Byte)(95)), ((System.Byte)(105)));
			appearance31.Image = ((object)(resources.GetObject("appearance31.Image")));
			appearance31.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance31.ImageBackground")));
			this.btnEmptyList.Appearance = appearance31;
			this.btnEmptyList.BackColor = System.Drawing.Color.Transparent;
			this.btnEmptyList.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
			this.btnEmptyList.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnEmptyList.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			appearance32.BorderColor = System.Drawing.Color.Transparent;
			appearance32.FontData.BoldAsString = "True";
			appearance32.FontData.Name = "Arial";
			appearance32.FontData.SizeInPoints = 8F;
			appearance32.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(77)), ((System.Byte)(95)), ((System.Byte)(105)));
			appearance32.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance32.ImageBackground")));
			this.btnEmptyList.HotTrackAppearance = appearance32;
			this.btnEmptyList.HotTracking = true;
			this.btnEmptyList.ImageSize = new System.Drawing.Size(33, 28);
			this.btnEmptyList.Location = new System.Drawing.Point(8, 3);
			this.btnEmptyList.Name = "btnEmptyList";
			this.btnEmptyList.ShapeImage = ((System.Drawing.Image)(resources.GetObject("btnEmptyList.ShapeImage")));
			this.btnEmptyList.ShowFocusRect = false;
			this.btnEmptyList.ShowOutline = false;
			this.btnEmptyList.Size = new System.Drawing.Size(184, 30);
			this.btnEmptyList.SupportThemes = false;
			this.btnEmptyList.TabIndex = 42;
			this.btnEmptyList.Text = "Vaciar lista";
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(204)), ((System.Byte)(204)), ((System.Byte)(204)));
			this.panel2.Location = new System.Drawing.Point(472, 6);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(1, 54);
			this.panel2.TabIndex = 42;
			// 
			// btnRecortar
			// 
			appearance33.BackColor = System.Drawing.Color.Transparent;
			appearance33.BorderColor = System.Drawing.Color.Transparent;
			appearance33.Image = ((object)(resources.GetObject("appearance33.Image")));
			appearance33.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance33.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.btnRecortar.Appearance = appearance33;
			this.btnRecortar.ButtonStyle = Infragistics.Win.UIElementButtonStyle.PopupSoftBorderless;
			this.btnRecortar.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnRecortar.FlatMode = true;
			this.btnRecortar.HotTracking = true;
			this.btnRecortar.ImageSize = new System.Drawing.Size(25, 25);
			this.btnRecortar.Location = new System.Drawing.Point(483, 6);
			this.btnRecortar.Name = "btnRecortar";
			this.btnRecortar.ShowFocusRect = false;
			this.btnRecortar.ShowOutline = false;
			this.btnRecortar.Size = new System.Drawing.Size(25, 25);
			this.btnRecortar.SupportThemes = false;
			this.btnRecortar.TabIndex = 47;
			this.btnRecortar.WrapText = false;
			// 
			// pnlProductsContainer
			// 
			this.pnlProductsContainer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.pnlProductsContainer.Controls.Add(this.pnlProducts);
			this.pnlProductsContainer.Location = new System.Drawing.Point(42, 0);
			this.pnlProductsContainer.Name = "pnlProductsContainer";
			this.pnlProductsContainer.Size = new System.Drawing.Size(679, 122);
			this.pnlProductsContainer.TabIndex = 42;
			// 
			// pnlProducts
			// 
			this.pnlProducts.AutoScroll = true;
			this.pnlProducts.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlProducts.Location = new System.Drawing.Point(0, 0);
			this.pnlProducts.Name = "pnlProducts";
			this.pnlProducts.Size = new System.Drawing.Size(679, 122);
			this.pnlProducts.TabIndex = 33;
			// 
			// pnlProductsTitle
			// 
			this.pnlProductsTitle.AutoScroll = true;
			this.pnlProductsTitle.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlProductsTitle.Location = new System.Drawing.Point(0, 0);
			this.pnlProductsTitle.Name = "pnlProductsTitle";
			this.pnlProductsTitle.Size = new System.Drawing.Size(764, 31);
			this.pnlProductsTitle.TabIndex = 33;
			// 
			// btnScrollProductsLeft
			// 
			appearance34.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance34.ImageBackground")));
			appearance34.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance34.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.btnScrollProductsLeft.Appearance = appearance34;
			this.btnScrollProductsLeft.BackColor = System.Drawing.Color.Transparent;
			this.btnScrollProductsLeft.ButtonStyle = Infragistics.Win.UIElementButtonStyle.PopupSoftBorderless;
			this.btnScrollProductsLeft.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnScrollProductsLeft.FlatMode = true;
			appearance35.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance35.ImageBackground")));
			this.btnScrollProductsLeft.HotTrackAppearance = appearance35;
			this.btnScrollProductsLeft.HotTracking = true;
			this.btnScrollProductsLeft.ImageSize = new System.Drawing.Size(31, 31);
			this.btnScrollProductsLeft.Location = new System.Drawing.Point(6, 32);
			this.btnScrollProductsLeft.Name = "btnScrollProductsLeft";
			this.btnScrollProductsLeft.ShapeImage = ((System.Drawing.Image)(resources.GetObject("btnScrollProductsLeft.ShapeImage")));
			this.btnScrollProductsLeft.ShowFocusRect = false;
			this.btnScrollProductsLeft.ShowOutline = false;
			this.btnScrollProductsLeft.Size = new System.Drawing.Size(31, 31);
			this.btnScrollProductsLeft.SupportThemes = false;
			this.btnScrollProductsLeft.TabIndex = 34;
			this.btnScrollProductsLeft.WrapText = false;
			this.btnScrollProductsLeft.Click += new System.EventHandler(this.OnButtonScrollProductsLeft_Click);
			// 
			// pblCopiesBorder
			// 
			this.pblCopiesBorder.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.pblCopiesBorder.BackColor = System.Drawing.Color.Transparent;
			this.pblCopiesBorder.Controls.Add(this.pnlCopies);
			this.pblCopiesBorder.Location = new System.Drawing.Point(0, 95);
			this.pblCopiesBorder.Name = "pblCopiesBorder";
			this.pblCopiesBorder.PathToImagesFolder = "C:\\WORK\\Project iDesk\\ImageDesk\\bin\\Debug\\Data\\Img\\Common\\Panels\\Blue\\Small";
			this.pblCopiesBorder.ShowTitle = false;
			this.pblCopiesBorder.Size = new System.Drawing.Size(764, 358);
			this.pblCopiesBorder.TabIndex = 28;
			this.pblCopiesBorder.Title = "Imagenes";
			this.pblCopiesBorder.TitleFont = new System.Drawing.Font("Verdana", 10F);
			this.pblCopiesBorder.TitleForeColor = System.Drawing.Color.Lime;
			this.pblCopiesBorder.TitleTextAlign = System.Drawing.ContentAlignment.TopLeft;
			// 
			// pnlCopiasTittle
			// 
			this.pnlCopiasTittle.Controls.Add(this.pnlDecoratorB_ProductsTitle);
			this.pnlCopiasTittle.Controls.Add(this.lblTitle);
			this.pnlCopiasTittle.Controls.Add(this.pnlProductsTitle);
			this.pnlCopiasTittle.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlCopiasTittle.Location = new System.Drawing.Point(238, 0);
			this.pnlCopiasTittle.Name = "pnlCopiasTittle";
			this.pnlCopiasTittle.Size = new System.Drawing.Size(764, 31);
			this.pnlCopiasTittle.TabIndex = 4;
			// 
			// pnlDecoratorB_ProductsTitle
			// 
			this.pnlDecoratorB_ProductsTitle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(204)), ((System.Byte)(204)), ((System.Byte)(204)));
			this.pnlDecoratorB_ProductsTitle.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlDecoratorB_ProductsTitle.Location = new System.Drawing.Point(0, 30);
			this.pnlDecoratorB_ProductsTitle.Name = "pnlDecoratorB_ProductsTitle";
			this.pnlDecoratorB_ProductsTitle.Size = new System.Drawing.Size(764, 1);
			this.pnlDecoratorB_ProductsTitle.TabIndex = 2;
			// 
			// pnlMain
			// 
			this.pnlMain.BackColor = System.Drawing.Color.White;
			this.pnlMain.BackgroundImageStyle = fenvavik.CommonControls.RepeatingBackground.PixelPatternWithImage;
			this.pnlMain.Controls.Add(this.panel1);
			this.pnlMain.Controls.Add(this.pnlCopiasTittle);
			this.pnlMain.Controls.Add(this.splitRightPanel);
			this.pnlMain.Controls.Add(this.pnlSelectPictures);
			this.pnlMain.Controls.Add(this.pnlApplyAll);
			this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlMain.Location = new System.Drawing.Point(0, 108);
			this.pnlMain.Name = "pnlMain";
			this.pnlMain.Size = new System.Drawing.Size(1002, 553);
			this.pnlMain.TabIndex = 29;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.pnlDecoratorScrollRight);
			this.panel1.Controls.Add(this.pnlDecoratorScrollLeft);
			this.panel1.Controls.Add(this.pblCopiesBorder);
			this.panel1.Controls.Add(this.pnlProductsContainer);
			this.panel1.Controls.Add(this.btnScrollProductsLeft);
			this.panel1.Controls.Add(this.btnScrollProductsRight);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(238, 31);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(764, 454);
			this.panel1.TabIndex = 43;
			// 
			// pnlDecoratorScrollRight
			// 
			this.pnlDecoratorScrollRight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.pnlDecoratorScrollRight.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(204)), ((System.Byte)(204)), ((System.Byte)(204)));
			this.pnlDecoratorScrollRight.Location = new System.Drawing.Point(721, 94);
			this.pnlDecoratorScrollRight.Name = "pnlDecoratorScrollRight";
			this.pnlDecoratorScrollRight.Size = new System.Drawing.Size(42, 1);
			this.pnlDecoratorScrollRight.TabIndex = 43;
			// 
			// pnlDecoratorScrollLeft
			// 
			this.pnlDecoratorScrollLeft.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(204)), ((System.Byte)(204)), ((System.Byte)(204)));
			this.pnlDecoratorScrollLeft.Location = new System.Drawing.Point(0, 94);
			this.pnlDecoratorScrollLeft.Name = "pnlDecoratorScrollLeft";
			this.pnlDecoratorScrollLeft.Size = new System.Drawing.Size(42, 1);
			this.pnlDecoratorScrollLeft.TabIndex = 43;
			// 
			// btnScrollProductsRight
			// 
			this.btnScrollProductsRight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			appearance36.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance36.ImageBackground")));
			appearance36.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance36.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.btnScrollProductsRight.Appearance = appearance36;
			this.btnScrollProductsRight.BackColor = System.Drawing.Color.Transparent;
			this.btnScrollProductsRight.ButtonStyle = Infragistics.Win.UIElementButtonStyle.PopupSoftBorderless;
			this.btnScrollProductsRight.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnScrollProductsRight.FlatMode = true;
			appearance37.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance37.ImageBackground")));
			this.btnScrollProductsRight.HotTrackAppearance = appearance37;
			this.btnScrollProductsRight.HotTracking = true;
			this.btnScrollProductsRight.ImageSize = new System.Drawing.Size(31, 31);
			this.btnScrollProductsRight.Location = new System.Drawing.Point(726, 32);
			this.btnScrollProductsRight.Name = "btnScrollProductsRight";
			this.btnScrollProductsRight.ShapeImage = ((System.Drawing.Image)(resources.GetObject("btnScrollProductsRight.ShapeImage")));
			this.btnScrollProductsRight.ShowFocusRect = false;
			this.btnScrollProductsRight.ShowOutline = false;
			this.btnScrollProductsRight.Size = new System.Drawing.Size(31, 31);
			this.btnScrollProductsRight.SupportThemes = false;
			this.btnScrollProductsRight.TabIndex = 34;
			this.btnScrollProductsRight.WrapText = false;
			this.btnScrollProductsRight.Click += new System.EventHandler(this.OnButtonScrollProductsRight_Click);
			// 
			// splitRightPanel
			// 
			this.splitRightPanel.AllowCollapse = false;
			this.splitRightPanel.AnimationDelay = 5;
			this.splitRightPanel.AnimationStep = 30;
			this.splitRightPanel.BackColor = System.Drawing.Color.White;
			this.splitRightPanel.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(204)), ((System.Byte)(204)), ((System.Byte)(204)));
			this.splitRightPanel.BorderStyle3D = System.Windows.Forms.Border3DStyle.Flat;
			this.splitRightPanel.BorderVisible = true;
			this.splitRightPanel.ControlToHide = this.pnlSelectPictures;
			this.splitRightPanel.ExpandParentForm = false;
			this.splitRightPanel.Location = new System.Drawing.Point(230, 0);
			this.splitRightPanel.MaxSize = -1;
			this.splitRightPanel.MinSize = 230;
			this.splitRightPanel.Name = "splitRightPanel";
			this.splitRightPanel.TabIndex = 40;
			this.splitRightPanel.TabStop = false;
			this.splitRightPanel.UseAnimations = false;
			this.splitRightPanel.UseSmallCollapse = true;
			this.splitRightPanel.VisualStyle = fenvavik.CommonControls.VisualStyles.Default;
			// 
			// pnlSelectPictures
			// 
			this.pnlSelectPictures.Controls.Add(this.ctrlSelectPicturesViewer);
			this.pnlSelectPictures.Controls.Add(this.panel7);
			this.pnlSelectPictures.Controls.Add(this.pnlTitlePictures);
			this.pnlSelectPictures.Dock = System.Windows.Forms.DockStyle.Left;
			this.pnlSelectPictures.Location = new System.Drawing.Point(0, 0);
			this.pnlSelectPictures.Name = "pnlSelectPictures";
			this.pnlSelectPictures.Size = new System.Drawing.Size(230, 485);
			this.pnlSelectPictures.TabIndex = 29;
			// 
			// ctrlSelectPicturesViewer
			// 
			this.ctrlSelectPicturesViewer.AllowDragDrop = true;
			this.ctrlSelectPicturesViewer.AllowDrop = true;
			this.ctrlSelectPicturesViewer.AppBackSelectionColor = System.Drawing.Color.Transparent;
			this.ctrlSelectPicturesViewer.AppInfoTextColor = System.Drawing.Color.Black;
			this.ctrlSelectPicturesViewer.AppLineSelectionColor = System.Drawing.Color.Black;
			this.ctrlSelectPicturesViewer.AppNoPictureTextColor = System.Drawing.Color.Black;
			this.ctrlSelectPicturesViewer.AppNormalPictureLineColor = System.Drawing.Color.Gray;
			this.ctrlSelectPicturesViewer.AppSelectedBackColor1 = System.Drawing.Color.White;
			this.ctrlSelectPicturesViewer.AppSelectedBackColor2 = System.Drawing.Color.White;
			this.ctrlSelectPicturesViewer.AppSelectedBackTextColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.ctrlSelectPicturesViewer.AppSelectedLineColor = System.Drawing.Color.DarkGray;
			this.ctrlSelectPicturesViewer.BackColor = System.Drawing.Color.Transparent;
			this.ctrlSelectPicturesViewer.BackColor2 = System.Drawing.Color.White;
			this.ctrlSelectPicturesViewer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctrlSelectPicturesViewer.ImProc = null;
			this.ctrlSelectPicturesViewer.LocaleCargando = "Cargando...";
			this.ctrlSelectPicturesViewer.Location = new System.Drawing.Point(0, 65);
			this.ctrlSelectPicturesViewer.Name = "ctrlSelectPicturesViewer";
			this.ctrlSelectPicturesViewer.PathCodecs = null;
			this.ctrlSelectPicturesViewer.Paths = null;
			this.ctrlSelectPicturesViewer.SelectionMode = fenvavik.utils.SelectPicturesSelectionMode.MultiExtended;
			this.ctrlSelectPicturesViewer.ShowExtendedText = false;
			this.ctrlSelectPicturesViewer.Size = new System.Drawing.Size(230, 420);
			this.ctrlSelectPicturesViewer.TabIndex = 1;
			this.ctrlSelectPicturesViewer.ThumbWidth = 90;
			// 
			// panel7
			// 
			this.panel7.Controls.Add(this.btnAddMore);
			this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel7.Location = new System.Drawing.Point(0, 31);
			this.panel7.Name = "panel7";
			this.panel7.Size = new System.Drawing.Size(230, 34);
			this.panel7.TabIndex = 2;
			// 
			// btnAddMore
			// 
			appearance38.BorderColor = System.Drawing.Color.Transparent;
			appearance38.FontData.BoldAsString = "True";
			appearance38.FontData.Name = "Arial";
			appearance38.FontData.SizeInPoints = 8F;
			appearance38.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(77)), ((System.Byte)(95)), ((System.Byte)(105)));
			appearance38.Image = ((object)(resources.GetObject("appearance38.Image")));
			appearance38.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance38.ImageBackground")));
			this.btnAddMore.Appearance = appearance38;
			this.btnAddMore.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
			this.btnAddMore.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnAddMore.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			appearance39.BorderColor = System.Drawing.Color.Transparent;
			appearance39.FontData.BoldAsString = "True";
			appearance39.FontData.Name = "Arial";
			appearance39.FontData.SizeInPoints = 8F;
			appearance39.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(77)), ((System.Byte)(95)), ((System.Byte)(105)));
			appearance39.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance39.ImageBackground")));
			this.btnAddMore.HotTrackAppearance = appearance39;
			this.btnAddMore.HotTracking = true;
			this.btnAddMore.ImageSize = new System.Drawing.Size(33, 28);
			this.btnAddMore.Location = new System.Drawing.Point(8, 3);
			this.btnAddMore.Name = "btnAddMore";
			this.btnAddMore.ShapeImage = ((System.Drawing.Image)(resources.GetObject("btnAddMore.ShapeImage")));
			this.btnAddMore.ShowFocusRect = false;
			this.btnAddMore.ShowOutline = false;
			this.btnAddMore.Size = new System.Drawing.Size(184, 28);
			this.btnAddMore.SupportThemes = false;
			this.btnAddMore.TabIndex = 41;
			this.btnAddMore.Text = "*Load more pictures";
			// 
			// pnlTitlePictures
			// 
			this.pnlTitlePictures.Controls.Add(this.pnlDecoratorB_Pictures);
			this.pnlTitlePictures.Controls.Add(this.lbPictures);
			this.pnlTitlePictures.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlTitlePictures.Location = new System.Drawing.Point(0, 0);
			this.pnlTitlePictures.Name = "pnlTitlePictures";
			this.pnlTitlePictures.Size = new System.Drawing.Size(230, 31);
			this.pnlTitlePictures.TabIndex = 43;
			// 
			// pnlDecoratorB_Pictures
			// 
			this.pnlDecoratorB_Pictures.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(204)), ((System.Byte)(204)), ((System.Byte)(204)));
			this.pnlDecoratorB_Pictures.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlDecoratorB_Pictures.Location = new System.Drawing.Point(0, 30);
			this.pnlDecoratorB_Pictures.Name = "pnlDecoratorB_Pictures";
			this.pnlDecoratorB_Pictures.Size = new System.Drawing.Size(230, 1);
			this.pnlDecoratorB_Pictures.TabIndex = 2;
			// 
			// lbPictures
			// 
			this.lbPictures.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			appearance40.ForeColor = System.Drawing.Color.Gray;
			appearance40.TextHAlign = Infragistics.Win.HAlign.Left;
			appearance40.TextVAlign = Infragistics.Win.VAlign.Middle;
			this.lbPictures.Appearance = appearance40;
			this.lbPictures.Font = new System.Drawing.Font("Verdana", 10F);
			this.lbPictures.Location = new System.Drawing.Point(16, 2);
			this.lbPictures.Name = "lbPictures";
			this.lbPictures.Size = new System.Drawing.Size(200, 27);
			this.lbPictures.TabIndex = 3;
			this.lbPictures.Text = "Imágenes";
			// 
			// uflmProducts
			// 
			this.uflmProducts.Alignment = Infragistics.Win.Layout.FlowLayoutAlignment.Near;
			this.uflmProducts.ContainerControl = this.pnlProducts;
			this.uflmProducts.HorizontalGap = 0;
			this.uflmProducts.VerticalGap = 0;
			this.uflmProducts.WrapItems = false;
			// 
			// iDeskPrintControlNew
			// 
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.pnlMain);
			this.Controls.Add(this.BottomPanel);
			this.Controls.Add(this.TopPanel);
			this.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "iDeskPrintControlNew";
			this.Size = new System.Drawing.Size(1002, 711);
			((System.ComponentModel.ISupportInitialize)(this.Copies)).EndInit();
			this.BottomPanel.ResumeLayout(false);
			this.TopPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ufmCopiesManager)).EndInit();
			this.pnlCopies.ResumeLayout(false);
			this.pnlDragDropInfo.ResumeLayout(false);
			this.pnlApplyAll.ResumeLayout(false);
			this.pnlProductsContainer.ResumeLayout(false);
			this.pblCopiesBorder.ResumeLayout(false);
			this.pnlCopiasTittle.ResumeLayout(false);
			this.pnlMain.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.pnlSelectPictures.ResumeLayout(false);
			this.panel7.ResumeLayout(false);
			this.pnlTitlePictures.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uflmProducts)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
