/*
 * Shows an order's jobs as rows of a cart grid bound to the typed data set dsCart, and lets the
 * user change the quantity of jobs that are not prints. Assigning Order clears the cart and adds
 * one data row per job. It then sets each matching grid row's height and type icon, loaded from
 * under ImagesBasePath. Grid events form the edit path: BeforeEnterEditMode and BeforeCellUpdate
 * refuse edits on print rows and quantities at or below zero. AfterCellUpdate finds the cart row
 * by JobId, and UpdateJob rescales that job's amount and counts in place on the shared order
 * object before writing the new line total back to the row.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;

namespace fenvavik.iDesk
{
	public class iDeskMoreProducts : System.Windows.Forms.UserControl
	{
		#region localization class
		/// <summary>
		/// Supplies the message shown when a print quantity edit is refused; only the constructor
		/// that takes it sets it.
		/// </summary>
		private iDeskMoreProductsLocalization locale;		
		#endregion

		#region public controls & data		
		public System.Windows.Forms.Label lbQuantity;
		public System.Windows.Forms.Label lbDescription;
		public System.Windows.Forms.Label lbTotal;
		public System.Windows.Forms.Label lbSubTotal;
		#endregion

		#region private controls & data
		/// <summary>
		/// The order whose job list feeds the cart. UpdateJob changes its jobs directly, so whoever
		/// assigned it sees the new quantities on the same object.
		/// </summary>
		private fenvavik.OrderModel.Order order                    = null;
		/// <summary>
		/// Folder joined with relative icon paths such as common\print.png; while it is null,
		/// TryLoadBitmap returns null for every icon.
		/// </summary>
		private string imagesBasePath = null;
		#endregion

		#region Designer

		private System.ComponentModel.Container components = null;
		public fenvavik.CommonControls.PanelEx BottomPanel;
		public System.Windows.Forms.PictureBox bottomPanelLogo;
		public System.Windows.Forms.Label fenvavikRightsLabel;
		public fenvavik.CommonControls.PanelEx ButtonPanel;
		public Infragistics.Win.Misc.UltraButton btnEndOrder;
		public Infragistics.Win.Misc.UltraButton btnAddMoreProducts;
		public System.Windows.Forms.Label lbAddMoreProducts;
		public System.Windows.Forms.Label lbEndOrder;
		public fenvavik.CommonControls.PanelEx TopPanel;
		public System.Windows.Forms.PictureBox TopPanelPictureLeft;
		public System.Windows.Forms.PictureBox TopPanelPictureRight;
		public fenvavik.CommonControls.PanelEx pnlMainPanel;
		public Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox1;
		public Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox2;
		public Infragistics.Win.Misc.UltraButton btnGoBack;
		public System.Windows.Forms.Label lbGoBack;
		public fenvavik.CommonControls.PanelEx pnlAddMoreProducts;
		public fenvavik.CommonControls.PanelEx pnlEndOrder;
		public fenvavik.CommonControls.PanelEx pnlUserInfo;
		public System.Windows.Forms.Label lbUserInfo;
		public fenvavik.CommonControls.PanelEx pnlProductList;
		public System.Windows.Forms.Label lbProductList;
		/// <summary>
		/// The grid's data source. After LoadData its Order table holds one row per job, in job
		/// list order.
		/// </summary>
		public DataSetCart dsCart;
		/// <summary>
		/// Handlers address cells by index, following the column order built in
		/// InitializeComponent: Cells[0] JobId, Cells[1] TypeImage, Cells[2] Type, Cells[3]
		/// Quantity.
		/// </summary>
		public Infragistics.Win.UltraWinGrid.UltraGrid dgCart;
		#endregion

		#region public properties

		public fenvavik.OrderModel.Order Order
		{
			// Reloads the grid on every assignment, so ImagesBasePath must be set before Order or
			// the icons load as null.
			set { order = value; LoadData(); }
		}
		public string ImagesBasePath
		{
			// Only stores the path; icons already in the grid keep their images until Order is
			// assigned again.
			set { imagesBasePath = value; }
		}
		/// <summary>
		/// The grid shows the prices, and the summed footer total, in the shop's currency format
		/// (a composite format such as "{0:F} EUR").
		/// </summary>
		public string CurrencyFormat
		{
			set
			{
				// One formatter serves both price columns; the grid asks it for ICustomFormatter
				// and then calls Format for each value.
				CurrencyFormatter formatter = new CurrencyFormatter(value);
				dgCart.DisplayLayout.Bands[0].Columns["Price"].FormatInfo = formatter;
				dgCart.DisplayLayout.Bands[0].Columns["PriceTotal"].FormatInfo = formatter;
			}
		}
		/// <summary>
		/// Writes a number through the currency format, for a grid column's FormatInfo.
		/// </summary>
		private class CurrencyFormatter : IFormatProvider, ICustomFormatter
		{
			private readonly string currencyFormat;
			public CurrencyFormatter(string currencyFormat) { this.currencyFormat = currencyFormat; }
			public object GetFormat(Type formatType) { return formatType == typeof(ICustomFormatter) ? this : null; }
			/// <summary>
			/// The column's own format string and the provider are ignored, and arg fills
			/// placeholder 0. Example: "{0:F} EUR" with 3.5 gives "3.50 EUR" under a culture that
			/// uses a dot.
			/// </summary>
			public string Format(string format, object arg, IFormatProvider formatProvider) { return String.Format(currencyFormat, arg); }
		}
		#endregion
		#region Private methods
		private void LoadData()
		{
			// Clears first so a null order or null job list leaves an empty cart rather than the
			// previous one.
			dsCart.Clear();
			if(order == null) return;
			if(order.JobList == null) return;

			// Jobs are added in job list order, so loop is both the job index and the grid row
			// index.
			for(int loop = 0; loop < order.JobList.Length; loop++)
			{
				string imagename = "";
				fenvavik.OrderModel.Job job = order.JobList[loop];
				
				AddDataToCart(job, out imagename);
				// Uses the loop index as the grid row index. This holds because dgCart is bound to
				// dsCart and the row for this job was just added, so the data row must be added
				// before the image is set.
				AddImageToGrid(loop, imagename);			
			}		
		}
		private void AddDataToCart(fenvavik.OrderModel.Job job, out string imagename)
		{
			// NewOrderRow only builds a detached row; the grid sees it once AddOrderRow runs at
			// the end.
			DataSetCart.OrderRow row = dsCart.Order.NewOrderRow();
			// Work types not listed here keep an empty name and get no icon.
			imagename = "";
			//Determine default status for product
			switch (job.WorkType)
			{
				case "PRINT": imagename = "common\\print.png"; break;
				case "ALBUM": imagename = "common\\album.png"; break;
				case "COMPOSITION": imagename = "common\\Composicion.png"; break;
				case "GIFT": imagename = "common\\gift.png"; break;
			}

			int quantity = 1;
			string description = "";
			double price = 0.0;
			double priceTotal = 0.0;
			// Print jobs count PrintsRequested, other jobs JobQuantity; either way the line total
			// is JobPriceAmount unchanged and the unit price is that amount divided by the count.
			if (job.WorkType == "PRINT") {
				quantity = job.PrintsRequested;
				description = job.LocalProductCodeDescription;
				// Example: JobPriceAmount 12 with 4 prints gives a unit price of 3.
				price = job.JobPriceAmount / job.PrintsRequested;
				priceTotal = job.JobPriceAmount;
			} else {
				quantity = job.JobQuantity;
				description = job.LocalProductCodeDescription;
				price = job.JobPriceAmount / job.JobQuantity;
				priceTotal = job.JobPriceAmount;
			}

			row.JobId = job.JobID;
			row.Type = job.WorkType;
			// The icon is drawn through the cell appearance's background image in AddImageToGrid,
			// not from this value.
			row.TypeImage = "";
			row.Quantity = quantity;
			row.Description = description;
			row.Price = price;
			row.PriceTotal = priceTotal;
			// Print rows show no unit price, only the line total.
			if (job.WorkType == "PRINT") {
				row.SetPriceNull();
			}
			// Adding to the bound table is what gives the grid the row that AddImageToGrid then
			// reaches by index.
			dsCart.Order.AddOrderRow(row);
		}
		private void AddImageToGrid(int rowindex, string imagename)
		{
			// The height leaves room for the type icon.
			dgCart.Rows[rowindex].Height = 48;
			//Load the default job image for the product
			dgCart.Rows[rowindex].Cells[1].Appearance.ImageBackground = this.TryLoadBitmap(imagename);
		}
		/// <summary>
		/// Does not cancel the event; it disables the active cell's UI element and makes its editor
		/// read-only when the row is a print.
		/// </summary>
		private void OnDataGridCart_BeforeEnterEditMode(object sender, System.ComponentModel.CancelEventArgs e)
		{
			UltraGridCell cell = this.dgCart.ActiveCell;
			if (cell == null) return;
			CellUIElement cellUIElement = (CellUIElement)cell.GetUIElement(dgCart.ActiveRowScrollRegion, dgCart.ActiveColScrollRegion);
			if (cellUIElement == null) return;
			//Block modification of print-type jobs, since we don't know how to break-up the job into several copies
			if (((string)cell.Row.Cells[2].Value) == "PRINT") {
				cellUIElement.Enabled = false;
				((UltraNumericEditor)cellUIElement.Cell.EditorControl).ReadOnly = true;
			}

		}
		private void OnDataGridCart_BeforeCellActivate(object sender, Infragistics.Win.UltraWinGrid.CancelableCellEventArgs e)
		{
		}
		/// <summary>
		/// Gives each row its own numeric editor on the Quantity column (Cells[3]). The mask allows
		/// at most six digits and the minimum is 0.
		/// </summary>
		private void OnDataGridCart_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
		{
			
			UltraNumericEditor um = null;
			if(um == null)
			{
				um = new UltraNumericEditor();

				// The editor is set on the Quantity column reached through this row's cell, and
				// the lines below configure it by reading it back through the cell's
				// EditorControl.
				e.Row.Cells[3].Column.EditorControl = um;
				((UltraNumericEditor)e.Row.Cells[3].EditorControl).BackColor = Color.White;
				((UltraNumericEditor)e.Row.Cells[3].EditorControl).MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
				((UltraNumericEditor)e.Row.Cells[3].EditorControl).MinValue = 0;
				((UltraNumericEditor)e.Row.Cells[3].EditorControl).Name = "ctrl";
				((UltraNumericEditor)e.Row.Cells[3].EditorControl).NullText = "0";
				((UltraNumericEditor)e.Row.Cells[3].EditorControl).PromptChar = ' ';
				((UltraNumericEditor)e.Row.Cells[3].EditorControl).MaskInput = "nnnnnn";
				((UltraNumericEditor)e.Row.Cells[3].EditorControl).SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
			}

		}

		private void OnDataGridCart_AfterRowInsert(object sender, Infragistics.Win.UltraWinGrid.RowEventArgs e)
		{
		}
		/// <summary>
		/// Runs before a changed value is committed; cancelling keeps the old value, so the cart
		/// row and the order stay unchanged.
		/// </summary>
		private void OnDataGridCart_BeforeCellUpdate(object sender, Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventArgs e)
		{
			//Intercept zero-value cell input (zero is not valid for quantity field)
			int newquantity = (int)e.NewValue;
			// Print quantities are refused with a message. Other values at or below zero are
			// refused without one.
			if (((string)e.Cell.Row.Cells[2].Value) == "PRINT") {
				// The text comes from the localization object passed to the second constructor.
				System.Windows.Forms.MessageBox.Show(this.locale.Error_CannotAddCopies);
				e.Cancel = true;
				return;
			}
			// Example: 0 or -2 is cancelled; 5 is committed and reaches AfterCellUpdate.
			if (newquantity <= 0) e.Cancel = true;
		}

		private void OnDataGridCart_AfterCellUpdate(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
		{
			// Cells[0] is the hidden JobId column. FindByJobId looks the row up by that key.
			ulong jobId = (ulong)e.Cell.Row.Cells[0].Value;
			// Returns null when no row has this key, and then the order is left untouched.
			DataSetCart.OrderRow updatedrow = dsCart.Order.FindByJobId(jobId);
			if (updatedrow != null) {
				UpdateJob(jobId, updatedrow);
			}
		}

		/// <summary>
		/// Recalculates from the current amount and quantity before JobQuantity is overwritten, so
		/// the unit price comes from the old values. Example: amount 12 for 4 units, new quantity
		/// 6, gives unit 3 and amount 18.
		/// </summary>
		private void UpdateJob(ulong jobId, DataSetCart.OrderRow updatedrow)
		{
			if (order == null) return;
			if (order.JobList == null) return;
			// Linear search by JobID; the first match is updated and the method returns, so a
			// later job with the same ID is not changed.
			for(int i=0;i<order.JobList.Length;i++) {
				fenvavik.OrderModel.Job job = order.JobList[i];
				if (job.JobID == jobId) {
					int newquantity = updatedrow.Quantity;
					// Unit price comes from the amount and quantity still stored on the job,
					// before either is overwritten below.
					double newunitprice = (double)(job.JobPriceAmount / job.JobQuantity);
					double newamount = newunitprice * newquantity;
					job.JobPriceAmount = newamount;
					job.JobQuantity = newquantity;
					// PrintsRequested on the job and on each of its frame jobs follows the new
					// quantity, keeping every count on the job equal.
					job.PrintsRequested = job.JobQuantity;
					for (int j=0; j < job.FramesJobList.Length; j++) {
						job.FramesJobList[j].PrintsRequested = newquantity;
					}
					//Update datasetcart data
					order.ActualizaOrderPriceAmount();
					// Updating the cart row refreshes the line total and the summed footer total.
					updatedrow.PriceTotal = newamount;
					return;
				}
			}
		}
		/// <summary>
		/// Returns null when either path is null, the file does not exist, or the bitmap cannot be
		/// built from it.
		/// </summary>
		internal Bitmap TryLoadBitmap(string path)
		{
			//Try to load from basepath+path
			string file = path;
			if (imagesBasePath != null) 
				if (path != null) {
					// Path.Combine joins base and relative path; if path is rooted, the base is
					// dropped.
					file = Path.Combine(imagesBasePath, path);
					if (File.Exists(file)) {
						// Any exception from building the bitmap, such as a file that is not an
						// image, falls through to the null return.
						try {
							return new Bitmap(file);
						}
						catch {}
					}
				}
			return null;
		}

		#endregion


		#region public construct/destruct
		public iDeskMoreProducts()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Only this constructor sets locale, which BeforeCellUpdate reads when a print quantity is
		/// refused.
		/// </summary>
		public iDeskMoreProducts(iDeskMoreProductsLocalization locale)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			this.locale = locale;
		}
		
		/// <summary>
		/// Clean up any resource being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes the designer container's components only on an explicit Dispose, not on
			// finalization.
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Public properties
		public System.Drawing.Bitmap AppTopPanelTexture
		{
			// Replaces the top panel's background image loaded from resources in
			// InitializeComponent.
			set { this.TopPanel.BackgroundImage = value; }
		}
		public System.Drawing.Bitmap AppTopPanelLeftImage
		{
			// Replaces the left picture loaded from resources in InitializeComponent.
			set { this.TopPanelPictureLeft.Image = value; }
		}
		public System.Drawing.Bitmap AppTopPanelRightImage
		{
			// Replaces the right picture, which is anchored top-right and moves with the panel's
			// width.
			set { this.TopPanelPictureRight.Image = value; }
		}
		#endregion

		#region Component Designer generated code
		//
		// Description      :  Required by WinForms Designer, initializes all controls defined above
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(iDeskMoreProducts));
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Order", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("JobId");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TypeImage");
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Type");
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Quantity");
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Description");
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Price");
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PriceTotal");
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.SummarySettings summarySettings1 = new Infragistics.Win.UltraWinGrid.SummarySettings("", Infragistics.Win.UltraWinGrid.SummaryType.Sum, null, "PriceTotal", 6, true, "Order", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.Right, "PriceTotal", 6, true);
			Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
			this.btnEndOrder = new Infragistics.Win.Misc.UltraButton();
			this.btnAddMoreProducts = new Infragistics.Win.Misc.UltraButton();
			this.btnGoBack = new Infragistics.Win.Misc.UltraButton();
			this.BottomPanel = new fenvavik.CommonControls.PanelEx();
			this.bottomPanelLogo = new System.Windows.Forms.PictureBox();
			this.fenvavikRightsLabel = new System.Windows.Forms.Label();
			this.ButtonPanel = new fenvavik.CommonControls.PanelEx();
			this.lbGoBack = new System.Windows.Forms.Label();
			this.lbAddMoreProducts = new System.Windows.Forms.Label();
			this.lbEndOrder = new System.Windows.Forms.Label();
			this.TopPanel = new fenvavik.CommonControls.PanelEx();
			this.TopPanelPictureRight = new System.Windows.Forms.PictureBox();
			this.TopPanelPictureLeft = new System.Windows.Forms.PictureBox();
			this.pnlMainPanel = new fenvavik.CommonControls.PanelEx();
			this.pnlProductList = new fenvavik.CommonControls.PanelEx();
			this.dgCart = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.dsCart = new fenvavik.iDesk.DataSetCart();
			this.lbQuantity = new System.Windows.Forms.Label();
			this.lbProductList = new System.Windows.Forms.Label();
			this.lbDescription = new System.Windows.Forms.Label();
			this.lbTotal = new System.Windows.Forms.Label();
			this.lbSubTotal = new System.Windows.Forms.Label();
			this.pnlUserInfo = new fenvavik.CommonControls.PanelEx();
			this.lbUserInfo = new System.Windows.Forms.Label();
			this.pnlEndOrder = new fenvavik.CommonControls.PanelEx();
			this.pnlAddMoreProducts = new fenvavik.CommonControls.PanelEx();
			this.ultraPictureBox1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
			this.ultraPictureBox2 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
			this.BottomPanel.SuspendLayout();
			this.TopPanel.SuspendLayout();
			this.pnlMainPanel.SuspendLayout();
			this.pnlProductList.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgCart)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dsCart)).BeginInit();
			this.pnlUserInfo.SuspendLayout();
			this.pnlEndOrder.SuspendLayout();
			this.pnlAddMoreProducts.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnEndOrder
			// 
			this.btnEndOrder.Anchor = System.Windows.Forms.AnchorStyles.None;
			appearance1.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance1.ImageBackground")));
			appearance1.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
			appearance1.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance1.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.btnEndOrder.Appearance = appearance1;
			this.btnEndOrder.BackColor = System.Drawing.Color.Transparent;
			this.btnEndOrder.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2003Button;
			appearance2.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance2.ImageBackground")));
			appearance2.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
			appearance2.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance2.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.btnEndOrder.HotTrackAppearance = appearance2;
			this.btnEndOrder.HotTracking = true;
			this.btnEndOrder.Location = new System.Drawing.Point(16, 56);
			this.btnEndOrder.Name = "btnEndOrder";
			this.btnEndOrder.ShowFocusRect = false;
			this.btnEndOrder.ShowOutline = false;
			this.btnEndOrder.Size = new System.Drawing.Size(163, 112);
			this.btnEndOrder.SupportThemes = false;
			this.btnEndOrder.TabIndex = 17;
			// 
			// btnAddMoreProducts
			// 
			this.btnAddMoreProducts.Anchor = System.Windows.Forms.AnchorStyles.None;
			appearance3.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance3.ImageBackground")));
			appearance3.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
			appearance3.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance3.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.btnAddMoreProducts.Appearance = appearance3;
			this.btnAddMoreProducts.BackColor = System.Drawing.Color.Transparent;
			this.btnAddMoreProducts.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2003Button;
			appearance4.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance4.ImageBackground")));
			appearance4.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
			appearance4.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance4.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.btnAddMoreProducts.HotTrackAppearance = appearance4;
			this.btnAddMoreProducts.HotTracking = true;
			this.btnAddMoreProducts.Location = new System.Drawing.Point(16, 58);
			this.btnAddMoreProducts.Name = "btnAddMoreProducts";
			this.btnAddMoreProducts.ShowFocusRect = false;
			this.btnAddMoreProducts.ShowOutline = false;
			this.btnAddMoreProducts.Size = new System.Drawing.Size(163, 112);
			this.btnAddMoreProducts.SupportThemes = false;
			this.btnAddMoreProducts.TabIndex = 17;
			// 
			// btnGoBack
			// 
			this.btnGoBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			appearance5.BackColor = System.Drawing.Color.Transparent;
			appearance5.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance5.ImageBackground")));
			appearance5.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
			this.btnGoBack.Appearance = appearance5;
			this.btnGoBack.BackColor = System.Drawing.Color.Transparent;
			this.btnGoBack.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2003Button;
			this.btnGoBack.Cursor = System.Windows.Forms.Cursors.Hand;
			appearance6.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance6.ImageBackground")));
			appearance6.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
			this.btnGoBack.HotTrackAppearance = appearance6;
			this.btnGoBack.HotTracking = true;
			this.btnGoBack.Location = new System.Drawing.Point(848, 508);
			this.btnGoBack.Name = "btnGoBack";
			this.btnGoBack.ShowFocusRect = false;
			this.btnGoBack.ShowOutline = false;
			this.btnGoBack.Size = new System.Drawing.Size(72, 56);
			this.btnGoBack.SupportThemes = false;
			this.btnGoBack.TabIndex = 19;
			this.btnGoBack.Visible = false;
			// 
			// BottomPanel
			// 
			this.BottomPanel.BackColor = System.Drawing.Color.White;
			this.BottomPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BottomPanel.BackgroundImage")));
			this.BottomPanel.BackgroundImageStyle = fenvavik.CommonControls.RepeatingBackground.Horizontal;
			this.BottomPanel.Controls.Add(this.bottomPanelLogo);
			this.BottomPanel.Controls.Add(this.fenvavikRightsLabel);
			this.BottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.BottomPanel.Location = new System.Drawing.Point(0, 742);
			this.BottomPanel.Name = "BottomPanel";
			this.BottomPanel.Size = new System.Drawing.Size(1024, 26);
			this.BottomPanel.TabIndex = 21;
			// 
			// bottomPanelLogo
			// 
			this.bottomPanelLogo.BackColor = System.Drawing.Color.Transparent;
			this.bottomPanelLogo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bottomPanelLogo.BackgroundImage")));
			this.bottomPanelLogo.Location = new System.Drawing.Point(8, 0);
			this.bottomPanelLogo.Name = "bottomPanelLogo";
			this.bottomPanelLogo.Size = new System.Drawing.Size(184, 26);
			this.bottomPanelLogo.TabIndex = 1;
			this.bottomPanelLogo.TabStop = false;
			// 
			// fenvavikRightsLabel
			// 
			this.fenvavikRightsLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.fenvavikRightsLabel.BackColor = System.Drawing.Color.Transparent;
			this.fenvavikRightsLabel.Location = new System.Drawing.Point(403, 0);
			this.fenvavikRightsLabel.Name = "fenvavikRightsLabel";
			this.fenvavikRightsLabel.Size = new System.Drawing.Size(595, 26);
			this.fenvavikRightsLabel.TabIndex = 0;
			this.fenvavikRightsLabel.Text = "fenvavikRights";
			this.fenvavikRightsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// ButtonPanel
			// 
			this.ButtonPanel.BackColor = System.Drawing.Color.White;
			this.ButtonPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ButtonPanel.BackgroundImage")));
			this.ButtonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.ButtonPanel.Location = new System.Drawing.Point(0, 716);
			this.ButtonPanel.Name = "ButtonPanel";
			this.ButtonPanel.Size = new System.Drawing.Size(1024, 26);
			this.ButtonPanel.TabIndex = 22;
			// 
			// lbGoBack
			// 
			this.lbGoBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.lbGoBack.BackColor = System.Drawing.Color.Transparent;
			this.lbGoBack.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbGoBack.ForeColor = System.Drawing.Color.DarkGray;
			this.lbGoBack.Location = new System.Drawing.Point(824, 564);
			this.lbGoBack.Name = "lbGoBack";
			this.lbGoBack.Size = new System.Drawing.Size(120, 24);
			this.lbGoBack.TabIndex = 23;
			this.lbGoBack.Text = "Volver";
			this.lbGoBack.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lbGoBack.Visible = false;
			// 
			// lbAddMoreProducts
			// 
			this.lbAddMoreProducts.BackColor = System.Drawing.Color.Transparent;
			this.lbAddMoreProducts.ForeColor = System.Drawing.Color.White;
			this.lbAddMoreProducts.Location = new System.Drawing.Point(-7, 9);
			this.lbAddMoreProducts.Name = "lbAddMoreProducts";
			this.lbAddMoreProducts.Size = new System.Drawing.Size(208, 24);
			this.lbAddMoreProducts.TabIndex = 29;
			this.lbAddMoreProducts.Text = "Añadir más productos";
			this.lbAddMoreProducts.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lbEndOrder
			// 
			this.lbEndOrder.BackColor = System.Drawing.Color.Transparent;
			this.lbEndOrder.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbEndOrder.ForeColor = System.Drawing.Color.White;
			this.lbEndOrder.Location = new System.Drawing.Point(0, 9);
			this.lbEndOrder.Name = "lbEndOrder";
			this.lbEndOrder.Size = new System.Drawing.Size(194, 24);
			this.lbEndOrder.TabIndex = 28;
			this.lbEndOrder.Text = "Finalizar pedido";
			this.lbEndOrder.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// TopPanel
			// 
			this.TopPanel.BackColor = System.Drawing.Color.White;
			this.TopPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("TopPanel.BackgroundImage")));
			this.TopPanel.BackgroundImageStyle = fenvavik.CommonControls.RepeatingBackground.HVCenter;
			this.TopPanel.Controls.Add(this.TopPanelPictureRight);
			this.TopPanel.Controls.Add(this.TopPanelPictureLeft);
			this.TopPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.TopPanel.Location = new System.Drawing.Point(0, 0);
			this.TopPanel.Name = "TopPanel";
			this.TopPanel.Size = new System.Drawing.Size(1024, 116);
			this.TopPanel.TabIndex = 27;
			// 
			// TopPanelPictureRight
			// 
			this.TopPanelPictureRight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.TopPanelPictureRight.BackColor = System.Drawing.Color.Transparent;
			this.TopPanelPictureRight.Image = ((System.Drawing.Image)(resources.GetObject("TopPanelPictureRight.Image")));
			this.TopPanelPictureRight.Location = new System.Drawing.Point(676, 0);
			this.TopPanelPictureRight.Name = "TopPanelPictureRight";
			this.TopPanelPictureRight.Size = new System.Drawing.Size(348, 108);
			this.TopPanelPictureRight.TabIndex = 1;
			this.TopPanelPictureRight.TabStop = false;
			// 
			// TopPanelPictureLeft
			// 
			this.TopPanelPictureLeft.BackColor = System.Drawing.Color.Transparent;
			this.TopPanelPictureLeft.Image = ((System.Drawing.Image)(resources.GetObject("TopPanelPictureLeft.Image")));
			this.TopPanelPictureLeft.Location = new System.Drawing.Point(0, 0);
			this.TopPanelPictureLeft.Name = "TopPanelPictureLeft";
			this.TopPanelPictureLeft.Size = new System.Drawing.Size(341, 108);
			this.TopPanelPictureLeft.TabIndex = 0;
			this.TopPanelPictureLeft.TabStop = false;
			// 
			// pnlMainPanel
			// 
			this.pnlMainPanel.BackColor = System.Drawing.Color.White;
			this.pnlMainPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlMainPanel.BackgroundImage")));
			this.pnlMainPanel.BackgroundImageStyle = fenvavik.CommonControls.RepeatingBackground.Horizontal;
			this.pnlMainPanel.Controls.Add(this.pnlProductList);
			this.pnlMainPanel.Controls.Add(this.pnlUserInfo);
			this.pnlMainPanel.Controls.Add(this.pnlEndOrder);
			this.pnlMainPanel.Controls.Add(this.pnlAddMoreProducts);
			this.pnlMainPanel.Controls.Add(this.btnGoBack);
			this.pnlMainPanel.Controls.Add(this.lbGoBack);
			this.pnlMainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlMainPanel.Location = new System.Drawing.Point(0, 116);
			this.pnlMainPanel.Name = "pnlMainPanel";
			this.pnlMainPanel.Size = new System.Drawing.Size(1024, 600);
			this.pnlMainPanel.TabIndex = 30;
			// 
			// pnlProductList
			// 
			this.pnlProductList.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pnlProductList.BackColor = System.Drawing.Color.White;
			this.pnlProductList.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlProductList.BackgroundImage")));
			this.pnlProductList.Controls.Add(this.dgCart);
			this.pnlProductList.Controls.Add(this.lbQuantity);
			this.pnlProductList.Controls.Add(this.lbProductList);
			this.pnlProductList.Controls.Add(this.lbDescription);
			this.pnlProductList.Controls.Add(this.lbTotal);
			this.pnlProductList.Controls.Add(this.lbSubTotal);
			this.pnlProductList.Location = new System.Drawing.Point(72, 100);
			this.pnlProductList.Name = "pnlProductList";
			this.pnlProductList.Size = new System.Drawing.Size(695, 480);
			this.pnlProductList.TabIndex = 33;
			// 
			// dgCart
			// 
			this.dgCart.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.dgCart.DataMember = "Order";
			this.dgCart.DataSource = this.dsCart;
			appearance7.BackColor = System.Drawing.Color.Transparent;
			this.dgCart.DisplayLayout.Appearance = appearance7;
			ultraGridColumn1.Header.VisiblePosition = 0;
			ultraGridColumn1.Hidden = true;
			ultraGridColumn2.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			appearance8.BorderColor = System.Drawing.Color.Transparent;
			ultraGridColumn2.CellAppearance = appearance8;
			ultraGridColumn2.Header.VisiblePosition = 1;
			ultraGridColumn2.Width = 70;
			ultraGridColumn3.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			appearance9.BorderColor = System.Drawing.Color.Transparent;
			ultraGridColumn3.CellAppearance = appearance9;
			ultraGridColumn3.Header.VisiblePosition = 2;
			ultraGridColumn3.Hidden = true;
			ultraGridColumn3.Width = 80;
			ultraGridColumn4.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
			appearance10.BorderColor = System.Drawing.Color.Transparent;
			ultraGridColumn4.CellAppearance = appearance10;
			ultraGridColumn4.Header.VisiblePosition = 3;
			ultraGridColumn4.Width = 85;
			ultraGridColumn5.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			appearance11.BorderColor = System.Drawing.Color.Transparent;
			ultraGridColumn5.CellAppearance = appearance11;
			ultraGridColumn5.Header.VisiblePosition = 4;
			ultraGridColumn5.Width = 295;
			ultraGridColumn6.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			appearance12.BorderColor = System.Drawing.Color.Transparent;
			ultraGridColumn6.CellAppearance = appearance12;
			ultraGridColumn6.Header.VisiblePosition = 5;
			ultraGridColumn6.Width = 85;
			ultraGridColumn7.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			appearance13.BorderColor = System.Drawing.Color.Transparent;
			ultraGridColumn7.CellAppearance = appearance13;
			ultraGridColumn7.Header.VisiblePosition = 6;
			ultraGridColumn7.Width = 137;
			ultraGridBand1.Columns.AddRange(new object[] {
															 ultraGridColumn1,
															 ultraGridColumn2,
															 ultraGridColumn3,
															 ultraGridColumn4,
															 ultraGridColumn5,
															 ultraGridColumn6,
															 ultraGridColumn7});
			ultraGridBand1.ColHeadersVisible = false;
			ultraGridBand1.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			appearance14.ForeColor = System.Drawing.Color.Red;
			summarySettings1.Appearance = appearance14;
			summarySettings1.DisplayFormat = "Precio total: {0}";
			ultraGridBand1.Summaries.AddRange(new Infragistics.Win.UltraWinGrid.SummarySettings[] {
															   summarySettings1});
			ultraGridBand1.SummaryFooterCaption = "Resumen pedido";
			this.dgCart.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
			this.dgCart.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.dgCart.DisplayLayout.MaxRowScrollRegions = 1;
			this.dgCart.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this.dgCart.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
			this.dgCart.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
			this.dgCart.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
			this.dgCart.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.dgCart.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
			this.dgCart.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.dgCart.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
			this.dgCart.DisplayLayout.Scrollbars = Infragistics.Win.UltraWinGrid.Scrollbars.Vertical;
			this.dgCart.FlatMode = true;
			this.dgCart.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dgCart.Location = new System.Drawing.Point(6, 79);
			this.dgCart.Name = "dgCart";
			this.dgCart.Size = new System.Drawing.Size(684, 393);
			this.dgCart.TabIndex = 30;
			this.dgCart.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.OnDataGridCart_AfterCellUpdate);
			this.dgCart.BeforeEnterEditMode += new System.ComponentModel.CancelEventHandler(this.OnDataGridCart_BeforeEnterEditMode);
			this.dgCart.BeforeCellActivate += new Infragistics.Win.UltraWinGrid.CancelableCellEventHandler(this.OnDataGridCart_BeforeCellActivate);
			this.dgCart.BeforeCellUpdate += new Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventHandler(this.OnDataGridCart_BeforeCellUpdate);
			this.dgCart.AfterRowInsert += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.OnDataGridCart_AfterRowInsert);
			this.dgCart.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.OnDataGridCart_InitializeRow);
			// 
			// dsCart
			// 
			this.dsCart.DataSetName = "DataSetCart";
			this.dsCart.Locale = new System.Globalization.CultureInfo("en-US");
			// 
			// lbQuantity
			// 
			this.lbQuantity.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbQuantity.ForeColor = System.Drawing.Color.Red;
			this.lbQuantity.Location = new System.Drawing.Point(71, 56);
			this.lbQuantity.Name = "lbQuantity";
			this.lbQuantity.Size = new System.Drawing.Size(89, 23);
			this.lbQuantity.TabIndex = 31;
			this.lbQuantity.Text = "Cantidad";
			// 
			// lbProductList
			// 
			this.lbProductList.BackColor = System.Drawing.Color.Transparent;
			this.lbProductList.Location = new System.Drawing.Point(16, 8);
			this.lbProductList.Name = "lbProductList";
			this.lbProductList.Size = new System.Drawing.Size(664, 32);
			this.lbProductList.TabIndex = 29;
			this.lbProductList.Text = "Lista de productos del pedido";
			this.lbProductList.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lbDescription
			// 
			this.lbDescription.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbDescription.ForeColor = System.Drawing.Color.Red;
			this.lbDescription.Location = new System.Drawing.Point(171, 56);
			this.lbDescription.Name = "lbDescription";
			this.lbDescription.Size = new System.Drawing.Size(165, 23);
			this.lbDescription.TabIndex = 31;
			this.lbDescription.Text = "Descripción";
			// 
			// lbTotal
			// 
			this.lbTotal.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbTotal.ForeColor = System.Drawing.Color.Red;
			this.lbTotal.Location = new System.Drawing.Point(544, 56);
			this.lbTotal.Name = "lbTotal";
			this.lbTotal.Size = new System.Drawing.Size(128, 23);
			this.lbTotal.TabIndex = 31;
			this.lbTotal.Text = "Total";
			// 
			// lbSubTotal
			// 
			this.lbSubTotal.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbSubTotal.ForeColor = System.Drawing.Color.Red;
			this.lbSubTotal.Location = new System.Drawing.Point(456, 56);
			this.lbSubTotal.Name = "lbSubTotal";
			this.lbSubTotal.Size = new System.Drawing.Size(74, 23);
			this.lbSubTotal.TabIndex = 31;
			this.lbSubTotal.Text = "Subtotal";
			// 
			// pnlUserInfo
			// 
			this.pnlUserInfo.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pnlUserInfo.BackColor = System.Drawing.Color.White;
			this.pnlUserInfo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlUserInfo.BackgroundImage")));
			this.pnlUserInfo.Controls.Add(this.lbUserInfo);
			this.pnlUserInfo.Location = new System.Drawing.Point(72, 20);
			this.pnlUserInfo.Name = "pnlUserInfo";
			this.pnlUserInfo.Size = new System.Drawing.Size(695, 79);
			this.pnlUserInfo.TabIndex = 32;
			// 
			// lbUserInfo
			// 
			this.lbUserInfo.Location = new System.Drawing.Point(69, 40);
			this.lbUserInfo.Name = "lbUserInfo";
			this.lbUserInfo.Size = new System.Drawing.Size(608, 23);
			this.lbUserInfo.TabIndex = 0;
			this.lbUserInfo.Text = "Informacion";
			// 
			// pnlEndOrder
			// 
			this.pnlEndOrder.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pnlEndOrder.BackColor = System.Drawing.Color.White;
			this.pnlEndOrder.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlEndOrder.BackgroundImage")));
			this.pnlEndOrder.Controls.Add(this.lbEndOrder);
			this.pnlEndOrder.Controls.Add(this.btnEndOrder);
			this.pnlEndOrder.Location = new System.Drawing.Point(776, 220);
			this.pnlEndOrder.Name = "pnlEndOrder";
			this.pnlEndOrder.Size = new System.Drawing.Size(194, 188);
			this.pnlEndOrder.TabIndex = 31;
			// 
			// pnlAddMoreProducts
			// 
			this.pnlAddMoreProducts.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pnlAddMoreProducts.BackColor = System.Drawing.Color.White;
			this.pnlAddMoreProducts.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlAddMoreProducts.BackgroundImage")));
			this.pnlAddMoreProducts.Controls.Add(this.btnAddMoreProducts);
			this.pnlAddMoreProducts.Controls.Add(this.lbAddMoreProducts);
			this.pnlAddMoreProducts.Location = new System.Drawing.Point(776, 20);
			this.pnlAddMoreProducts.Name = "pnlAddMoreProducts";
			this.pnlAddMoreProducts.Size = new System.Drawing.Size(194, 188);
			this.pnlAddMoreProducts.TabIndex = 30;
			// 
			// ultraPictureBox1
			// 
			this.ultraPictureBox1.BorderShadowColor = System.Drawing.Color.Empty;
			this.ultraPictureBox1.Location = new System.Drawing.Point(0, 0);
			this.ultraPictureBox1.Name = "ultraPictureBox1";
			this.ultraPictureBox1.TabIndex = 0;
			// 
			// ultraPictureBox2
			// 
			this.ultraPictureBox2.BorderShadowColor = System.Drawing.Color.Empty;
			this.ultraPictureBox2.Location = new System.Drawing.Point(0, 0);
			this.ultraPictureBox2.Name = "ultraPictureBox2";
			this.ultraPictureBox2.TabIndex = 0;
			// 
			// iDeskMoreProducts
			// 
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.pnlMainPanel);
			this.Controls.Add(this.ButtonPanel);
			this.Controls.Add(this.TopPanel);
			this.Controls.Add(this.BottomPanel);
			this.Name = "iDeskMoreProducts";
			this.Size = new System.Drawing.Size(1024, 768);
			this.BottomPanel.ResumeLayout(false);
			this.TopPanel.ResumeLayout(false);
			this.pnlMainPanel.ResumeLayout(false);
			this.pnlProductList.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgCart)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dsCart)).EndInit();
			this.pnlUserInfo.ResumeLayout(false);
			this.pnlEndOrder.ResumeLayout(false);
			this.pnlAddMoreProducts.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
