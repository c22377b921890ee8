/*
 * Shows a fixed-size dialog that runs a catalog download on a background thread and reports
 * overall progress, per-file progress, a per-product log and errors. The form drives one of two
 * managers, an XmlCatalogManager or a KioskDownloadManager. The constructor that receives the
 * manager subscribes the form's handlers to that manager's events, and OnFormLoad picks the
 * matching worker by testing whether kioskManager is null. Manager events arrive on the worker
 * thread, so each handler first re-enters itself on the UI thread through Invoke. When the worker
 * ends it raises ThreadDownloadEnd with a success flag, and DoEndCatalogDownload either leaves the
 * form open with an error or closes it; closing raises CatalogDownloadEnd.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using fenvavik.Catalog;
using System.Threading;
using fenvavik.ProductModel.Products;
using System.IO;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

namespace fenvavik.iDesk {
	public class iDeskDownloadCatalog : System.Windows.Forms.Form {
		/// <summary>
		/// Parameterless callback used for the public end event and also to marshal
		/// DoEndCatalogDownload onto the UI thread.
		/// </summary>
		public delegate void delegateCatalogDownloadEnd();

		/// <summary>
		/// Delegado para el final del hilo de descarga
		/// </summary>
		public delegate void delegateThreadDownloadEnd(bool connectionOK);

		/// <summary>
		/// Evento para cerrar el dialog.
		/// </summary>
		private event delegateCatalogDownloadEnd onCatalogDownloadEnd;
		/// <summary>
		/// Suscribirse para recibir la finalización de la descarga del catálogo.
		/// </summary>
		public event delegateCatalogDownloadEnd CatalogDownloadEnd {
			// Forwards to the private event, which is raised only from OnFormClosed, after the
			// dialog has closed for any reason.
			add { onCatalogDownloadEnd += value; }
			remove { onCatalogDownloadEnd -= value; }
		}

		/// <summary>
		/// Evento para cerrar el dialog.
		/// </summary>
		private event delegateThreadDownloadEnd onThreadDownloadEnd;
		/// <summary>
		/// Suscribirse para recibir la finalización de la descarga del catálogo.
		/// </summary>
		public event delegateThreadDownloadEnd ThreadDownloadEnd {
			// The form subscribes its own handler here when a download starts; any outside
			// subscriber is also called, on the worker thread, when LoadCatalog or
			// LoadCatalogKiosk finishes.
			add { onThreadDownloadEnd += value; }
			remove { onThreadDownloadEnd -= value; }
		}

		/// <summary>
		/// Hilo para gestionar la carga
		/// </summary>
		private Thread processThread;
		/// <summary>
		/// Indica si el hilo ha finalizado
		/// </summary>
		bool downloading = true;

        /// <summary>
        /// Assigning through the CatalogManager setter does not subscribe the form's handlers; only
        /// the XmlCatalogManager constructor does that.
        /// </summary>
        private XmlCatalogManager catalogManager = null;
		/// <summary>
		/// Manager del catálogo
		/// </summary>
		public XmlCatalogManager CatalogManager {
			set { this.catalogManager = value; }
		}


        /// <summary>
        /// When non-null, OnFormLoad runs the kiosk worker instead of the catalog worker.
        /// </summary>
        KioskDownloadManager kioskManager = null;

        /// <summary>
        /// Manager del catálogo Kiosk
        /// </summary>
        public KioskDownloadManager CatalogManagerKiosk
        {
            set { this.kioskManager = value; }
        }



		/// <summary>
		/// Supplies every user-visible string; Localization, LoadApareance, SetShowLog,
		/// SetProductProgress and DoEndCatalogDownload all read it, so it must be set before the
		/// form loads.
		/// </summary>
		iDeskDownloadCatalogLocalization locale;
		/// <summary>
		/// Indica el error que se ha producido
		/// </summary>
		string errormessage = "";

		/// <summary>
		/// Indica si ha habido algún error de descarga
		/// </summary>
		bool downloadOK = true;
		/// <summary>
		/// Indica si que la descarga ha sido correcta.
		/// </summary>
		public bool DownloadOK {
			get { return this.downloadOK; }
		}

		/// <summary>
		/// Indica que ha habido algún producto que se ha descargado mal;
		/// </summary>
		bool productDownloadError = false;

		/// <summary>
		/// Indica si el usuario tiene que cerrar la ventana obligatoriamente. por producirse un error.
		/// </summary>
		bool mustUserClose = false;

		/// <summary>
		/// Indica si existe conexión a internet
		/// </summary>
		bool connectionOK = true;


		/// <summary>
		/// Usuario empresa
		/// </summary>
		string dealerCompanyName;
		/// <summary>
		/// Indica si se muestra la pantalla de log
		/// </summary>
		bool showLog = false;
		
		/// <summary>
		/// Apariencia del programa.
		/// </summary>
		DownloadCatalogAppearance appearance;

		/// <summary>
		/// Ruta inicial de donde se cuelgan las imágenes
		/// </summary>
		string imagesBasePath;

		/// <summary>
		/// Background image for log rows whose DownloadOK is true; stays null when no appearance is
		/// given or its file is missing, and the cell then shows no image.
		/// </summary>
		private System.Drawing.Image imgOK = null;

		private System.Drawing.Image imgBAD = null;

		/// <summary>
		/// When false, LoadCatalog calls the manager without checking the connection first;
		/// LoadCatalogKiosk does not read this flag.
		/// </summary>
		private bool mustCheckInternet = true;

		private System.ComponentModel.Container components = null;

		#region Constructor, Destructor

		/// <summary>
		/// Constructor básico
		/// </summary>
		public iDeskDownloadCatalog() {
			// The other constructors chain here through this(), so all controls exist before
			// events are wired.
			InitializeComponent();
		}

		/// <summary>
		/// Constructor básico
		/// </summary>
		/// <param name="catalogManager">Manager de la descarga de catálogo.</param>
		/// <param name="appearance">Apariencia del formulario</param>
		/// <param name="imagesBasePath">Ruta inicial de las imágenes</param>
		public iDeskDownloadCatalog(XmlCatalogManager catalogManager, string dealerCompanyName, iDeskDownloadCatalogLocalization locale, DownloadCatalogAppearance appearance, string imagesBasePath, bool bmustCheckInternet) : this() {
			// catalogManager must be non-null, since the subscriptions below dereference it. The
			// same handlers are wired for the kiosk manager, which is why they take the product as
			// object.
			this.catalogManager = catalogManager;
			this.locale = locale;
			this.appearance = appearance;
			this.imagesBasePath = imagesBasePath;
			this.dealerCompanyName = dealerCompanyName;

			mustCheckInternet = bmustCheckInternet;

			//Suscripción a eventos.
			this.catalogManager.OnDownloadStart += new XmlCatalogManager.OnDownloadCatalogStart(OnDownloadCatalogStart);
			this.catalogManager.OnDownloadEnd += new XmlCatalogManager.OnDownloadCatalogEnd(OnDownloadCatalogEnd);
			this.catalogManager.OnDownloadProducts += new XmlCatalogManager.OnDownloadCatalogProductProgress(OnDownloadProductProgress);

			this.catalogManager.OnDownloadProductsStart += new XmlCatalogManager.OnDownloadCatalogProductStart(OnDownloadProductStart);
			this.catalogManager.OnDownloadProductsEnd += new XmlCatalogManager.OnDownloadCatalogProductEnd(OnDownloadProductEnd);
			this.catalogManager.OnDownloadProductsError += new XmlCatalogManager.OnDownloadCatalogProductError(OnDownloadProductError);

			// Template file progress drives only the file-level bar, pbProgressFile.
			this.catalogManager.OnDownloadTemplateFile += new XmlCatalogManager.OnDownloadTemplate(this.OnDowloadFTPFileProgress);
		}

		/// <summary>
		/// Constructor básico
		/// </summary>
		/// <param name="catalogManager">Manager de la descarga de catálogo.</param>
		/// <param name="appearance">Apariencia del formulario</param>
		/// <param name="imagesBasePath">Ruta inicial de las imágenes</param>
		public iDeskDownloadCatalog(KioskDownloadManager kioskDownloadManager, iDeskDownloadCatalogLocalization locale, DownloadCatalogAppearance appearance, string imagesBasePath) : this() {
			// Leaves dealerCompanyName null and mustCheckInternet at its default; the kiosk worker
			// reads neither.
			kioskManager = kioskDownloadManager;
			this.locale = locale;
			this.appearance = appearance;
			this.imagesBasePath = imagesBasePath;

			//Suscripción a eventos.
			kioskManager.OnDownloadStart += new KioskDownloadManager.OnDownloadCatalogStart(OnDownloadCatalogStart);
			kioskManager.OnDownloadEnd += new KioskDownloadManager.OnDownloadCatalogEnd(OnDownloadCatalogEnd);
			kioskManager.OnDownloadProducts += new KioskDownloadManager.OnDownloadCatalogProductProgress(OnDownloadProductProgress);

			kioskManager.OnDownloadProductsStart += new KioskDownloadManager.OnDownloadCatalogProductStart(OnDownloadProductStart);
			kioskManager.OnDownloadProductsEnd += new KioskDownloadManager.OnDownloadCatalogProductEnd(OnDownloadProductEnd);
			kioskManager.OnDownloadProductsError += new KioskDownloadManager.OnDownloadCatalogProductError(OnDownloadProductError);

			kioskManager.OnDownloadTemplateFile += new KioskDownloadManager.OnDownloadTemplate(this.OnDowloadFTPFileProgress);
		}

		/// <summary>
		/// Libera los recursos utilizados.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// Designer layout. pnlError, pnlProgress and pnlLog all sit at (0,0) inside pnlOutput, and
		/// SetShowLog/SetShowError keep only one of them visible. The grid is bound to the Products
		/// table with columns added in the order IDProducto, Nombre, Descripcion, DownloadOK,
		/// DownloadOKImage. Code elsewhere addresses them by position: 1 is the name, 3 is the
		/// hidden status flag and 4 is the status image.
		/// </summary>
		private void InitializeComponent() {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(iDeskDownloadCatalog));
			Infragistics.Win.UltraWinProgressBar.PercentSetting percentSetting1 = new Infragistics.Win.UltraWinProgressBar.PercentSetting();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Products", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IDProducto");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Nombre");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Descripcion");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DownloadOK");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DownloadOKImage", 0);
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			this.lbProgressText = new System.Windows.Forms.Label();
			this.pnlHeader = new System.Windows.Forms.Panel();
			this.pnlHeader_Left = new System.Windows.Forms.PictureBox();
			this.pnlHeader_Right = new System.Windows.Forms.Panel();
			this.pnlCenter = new System.Windows.Forms.Panel();
			this.pbxUserInfo = new System.Windows.Forms.PictureBox();
			this.pnlOutput = new System.Windows.Forms.Panel();
			this.pnlError = new System.Windows.Forms.Panel();
			this.tbxError = new System.Windows.Forms.TextBox();
			this.pnlProgress = new System.Windows.Forms.Panel();
			this.pbProgress = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
			this.lbProgressTitle = new System.Windows.Forms.Label();
			this.pbProgressFile = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
			this.pnlLog = new System.Windows.Forms.Panel();
			this.dgDownloadLog = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.dsDownloadLog = new DataSetDownloadLog();
			this.btnLog = new System.Windows.Forms.Button();
			this.btnError = new System.Windows.Forms.Button();
			this.pnlFooter = new System.Windows.Forms.Panel();
			this.btnClose = new Infragistics.Win.Misc.UltraButton();
			this.pnlHeader.SuspendLayout();
			this.pnlCenter.SuspendLayout();
			this.pnlOutput.SuspendLayout();
			this.pnlError.SuspendLayout();
			this.pnlProgress.SuspendLayout();
			this.pnlLog.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgDownloadLog)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dsDownloadLog)).BeginInit();
			this.SuspendLayout();
			// 
			// lbProgressText
			// 
			this.lbProgressText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.lbProgressText.Location = new System.Drawing.Point(12, 89);
			this.lbProgressText.Name = "lbProgressText";
			this.lbProgressText.Size = new System.Drawing.Size(321, 38);
			this.lbProgressText.TabIndex = 0;
			// 
			// pnlHeader
			// 
			this.pnlHeader.BackColor = System.Drawing.Color.Transparent;
			this.pnlHeader.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlHeader.BackgroundImage")));
			this.pnlHeader.Controls.Add(this.pnlHeader_Left);
			this.pnlHeader.Controls.Add(this.pnlHeader_Right);
			this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlHeader.Location = new System.Drawing.Point(0, 0);
			this.pnlHeader.Name = "pnlHeader";
			this.pnlHeader.Size = new System.Drawing.Size(634, 85);
			this.pnlHeader.TabIndex = 1;
			// 
			// pnlHeader_Left
			// 
			this.pnlHeader_Left.BackColor = System.Drawing.Color.Transparent;
			this.pnlHeader_Left.Location = new System.Drawing.Point(0, 0);
			this.pnlHeader_Left.Name = "pnlHeader_Left";
			this.pnlHeader_Left.Size = new System.Drawing.Size(341, 85);
			this.pnlHeader_Left.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pnlHeader_Left.TabIndex = 1;
			this.pnlHeader_Left.TabStop = false;
			// 
			// pnlHeader_Right
			// 
			this.pnlHeader_Right.BackColor = System.Drawing.Color.Transparent;
			this.pnlHeader_Right.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlHeader_Right.BackgroundImage")));
			this.pnlHeader_Right.Dock = System.Windows.Forms.DockStyle.Right;
			this.pnlHeader_Right.Location = new System.Drawing.Point(401, 0);
			this.pnlHeader_Right.Name = "pnlHeader_Right";
			this.pnlHeader_Right.Size = new System.Drawing.Size(233, 85);
			this.pnlHeader_Right.TabIndex = 1;
			// 
			// pnlCenter
			// 
			this.pnlCenter.BackColor = System.Drawing.Color.Transparent;
			this.pnlCenter.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlCenter.BackgroundImage")));
			this.pnlCenter.Controls.Add(this.btnClose);
			this.pnlCenter.Controls.Add(this.pbxUserInfo);
			this.pnlCenter.Controls.Add(this.pnlOutput);
			this.pnlCenter.Location = new System.Drawing.Point(0, -1);
			this.pnlCenter.Name = "pnlCenter";
			this.pnlCenter.Size = new System.Drawing.Size(640, 474);
			this.pnlCenter.TabIndex = 1;
			// 
			// pbxUserInfo
			// 
			this.pbxUserInfo.Image = ((System.Drawing.Image)(resources.GetObject("pbxUserInfo.Image")));
			this.pbxUserInfo.Location = new System.Drawing.Point(23, 110);
			this.pbxUserInfo.Name = "pbxUserInfo";
			this.pbxUserInfo.Size = new System.Drawing.Size(215, 275);
			this.pbxUserInfo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pbxUserInfo.TabIndex = 2;
			this.pbxUserInfo.TabStop = false;
			// 
			// pnlOutput
			// 
			this.pnlOutput.BackColor = System.Drawing.Color.Transparent;
			this.pnlOutput.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlOutput.BackgroundImage")));
			this.pnlOutput.Controls.Add(this.pnlError);
			this.pnlOutput.Controls.Add(this.pnlProgress);
			this.pnlOutput.Controls.Add(this.pnlLog);
			this.pnlOutput.Controls.Add(this.btnLog);
			this.pnlOutput.Controls.Add(this.btnError);
			this.pnlOutput.Location = new System.Drawing.Point(258, 110);
			this.pnlOutput.Name = "pnlOutput";
			this.pnlOutput.Size = new System.Drawing.Size(352, 276);
			this.pnlOutput.TabIndex = 0;
			// 
			// pnlError
			// 
			this.pnlError.Controls.Add(this.tbxError);
			this.pnlError.Location = new System.Drawing.Point(0, 0);
			this.pnlError.Name = "pnlError";
			this.pnlError.Size = new System.Drawing.Size(351, 252);
			this.pnlError.TabIndex = 6;
			// 
			// tbxError
			// 
			this.tbxError.Location = new System.Drawing.Point(15, 14);
			this.tbxError.Multiline = true;
			this.tbxError.Name = "tbxError";
			this.tbxError.ReadOnly = true;
			this.tbxError.Size = new System.Drawing.Size(324, 227);
			this.tbxError.TabIndex = 0;
			this.tbxError.Text = "";
			// 
			// pnlProgress
			// 
			this.pnlProgress.Controls.Add(this.lbProgressText);
			this.pnlProgress.Controls.Add(this.pbProgress);
			this.pnlProgress.Controls.Add(this.lbProgressTitle);
			this.pnlProgress.Controls.Add(this.pbProgressFile);
			this.pnlProgress.Location = new System.Drawing.Point(0, 0);
			this.pnlProgress.Name = "pnlProgress";
			this.pnlProgress.Size = new System.Drawing.Size(353, 241);
			this.pnlProgress.TabIndex = 5;
			// 
			// pbProgress
			// 
			this.pbProgress.Location = new System.Drawing.Point(12, 64);
			this.pbProgress.Name = "pbProgress";
			this.pbProgress.Size = new System.Drawing.Size(321, 23);
			this.pbProgress.TabIndex = 1;
			this.pbProgress.Text = "Actualización producto [Formatted]";
			// 
			// lbProgressTitle
			// 
			this.lbProgressTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.lbProgressTitle.Location = new System.Drawing.Point(12, 41);
			this.lbProgressTitle.Name = "lbProgressTitle";
			this.lbProgressTitle.Size = new System.Drawing.Size(341, 23);
			this.lbProgressTitle.TabIndex = 0;
			// 
			// pbProgressFile
			// 
			this.pbProgressFile.FlatMode = true;
			this.pbProgressFile.Location = new System.Drawing.Point(12, 130);
			this.pbProgressFile.Name = "pbProgressFile";
			percentSetting1.Percent = new decimal(new int[] {
				0,
				0,
				0,
				0});
			this.pbProgressFile.PercentSettings.Add(percentSetting1);
			this.pbProgressFile.Size = new System.Drawing.Size(321, 23);
			this.pbProgressFile.Step = 1;
			this.pbProgressFile.TabIndex = 1;
			this.pbProgressFile.Text = "Descarga fichero [Formatted]";
			// 
			// pnlLog
			// 
			this.pnlLog.Controls.Add(this.dgDownloadLog);
			this.pnlLog.Location = new System.Drawing.Point(0, 0);
			this.pnlLog.Name = "pnlLog";
			this.pnlLog.Size = new System.Drawing.Size(351, 249);
			this.pnlLog.TabIndex = 4;
			// 
			// dgDownloadLog
			// 
			this.dgDownloadLog.DataMember = "Products";
			this.dgDownloadLog.DataSource = this.dsDownloadLog;
			appearance1.BackColor = System.Drawing.Color.White;
			this.dgDownloadLog.DisplayLayout.Appearance = appearance1;
			this.dgDownloadLog.DisplayLayout.AutoFitColumns = true;
			ultraGridColumn1.Header.VisiblePosition = 1;
			ultraGridColumn1.Hidden = true;
			ultraGridColumn1.Width = 75;
			ultraGridColumn2.AutoEdit = false;
			ultraGridColumn2.Header.VisiblePosition = 2;
			ultraGridColumn2.Width = 244;
			ultraGridColumn3.Header.VisiblePosition = 3;
			ultraGridColumn3.Hidden = true;
			ultraGridColumn3.Width = 113;
			ultraGridColumn4.Header.Caption = "OK";
			ultraGridColumn4.Header.VisiblePosition = 4;
			ultraGridColumn4.Hidden = true;
			ultraGridColumn4.Width = 17;
			ultraGridColumn5.Header.Caption = "OK";
			ultraGridColumn5.Header.VisiblePosition = 0;
			ultraGridColumn5.Width = 86;
			ultraGridBand1.Columns.AddRange(new object[] {
				ultraGridColumn1,
				ultraGridColumn2,
				ultraGridColumn3,
				ultraGridColumn4,
				ultraGridColumn5});
			this.dgDownloadLog.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
			this.dgDownloadLog.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this.dgDownloadLog.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
			this.dgDownloadLog.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
			this.dgDownloadLog.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
			this.dgDownloadLog.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.dgDownloadLog.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
			appearance2.BackColor = System.Drawing.Color.Transparent;
			this.dgDownloadLog.DisplayLayout.Override.CardAreaAppearance = appearance2;
			appearance3.BackColor = System.Drawing.Color.FromArgb(89, 135, 214);
			appearance3.BackColor2 = System.Drawing.Color.FromArgb(7, 59, 150);
			appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance3.FontData.BoldAsString = "True";
			appearance3.FontData.Name = "Arial";
			appearance3.FontData.SizeInPoints = 10F;
			appearance3.ForeColor = System.Drawing.Color.White;
			appearance3.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
			this.dgDownloadLog.DisplayLayout.Override.HeaderAppearance = appearance3;
			this.dgDownloadLog.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
			appearance4.BackColor = System.Drawing.Color.FromArgb(89, 135, 214);
			appearance4.BackColor2 = System.Drawing.Color.FromArgb(7, 59, 150);
			appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			this.dgDownloadLog.DisplayLayout.Override.RowSelectorAppearance = appearance4;
			this.dgDownloadLog.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
			appearance5.BackColor = System.Drawing.Color.FromArgb(251, 230, 148);
			appearance5.BackColor2 = System.Drawing.Color.FromArgb(238, 149, 21);
			appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			this.dgDownloadLog.DisplayLayout.Override.SelectedRowAppearance = appearance5;
			this.dgDownloadLog.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.dgDownloadLog.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.dgDownloadLog.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.dgDownloadLog.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgDownloadLog.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dgDownloadLog.Location = new System.Drawing.Point(0, 0);
			this.dgDownloadLog.Name = "dgDownloadLog";
			this.dgDownloadLog.Size = new System.Drawing.Size(351, 249);
			this.dgDownloadLog.TabIndex = 3;
			this.dgDownloadLog.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.OnDataGridDownloadLog_InitializeRow);
			// 
			// dsDownloadLog
			// 
			this.dsDownloadLog.DataSetName = "DataSetDownloadLog";
			this.dsDownloadLog.Locale = new System.Globalization.CultureInfo("en-US");
			// 
			// btnLog
			// 
			this.btnLog.Location = new System.Drawing.Point(8, 253);
			this.btnLog.Name = "btnLog";
			this.btnLog.Size = new System.Drawing.Size(86, 20);
			this.btnLog.TabIndex = 2;
			this.btnLog.Text = "Historial";
			this.btnLog.Click += new System.EventHandler(this.OnButtonHistorial_Click);
			// 
			// btnError
			// 
			this.btnError.Location = new System.Drawing.Point(103, 254);
			this.btnError.Name = "btnError";
			this.btnError.Size = new System.Drawing.Size(86, 20);
			this.btnError.TabIndex = 2;
			this.btnError.Text = "Error";
			this.btnError.Click += new System.EventHandler(this.OnButtonError_Click);
			// 
			// pnlFooter
			// 
			this.pnlFooter.BackColor = System.Drawing.Color.Transparent;
			this.pnlFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlFooter.Location = new System.Drawing.Point(0, 427);
			this.pnlFooter.Name = "pnlFooter";
			this.pnlFooter.Size = new System.Drawing.Size(634, 45);
			this.pnlFooter.TabIndex = 1;
			// 
			// btnClose
			// 
			appearance6.BackColor = System.Drawing.Color.Transparent;
			appearance6.BackColor2 = System.Drawing.Color.Transparent;
			appearance6.Image = resources.GetObject("appearance6.Image");
			appearance6.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance6.ImageVAlign = Infragistics.Win.VAlign.Middle;
			appearance6.TextHAlign = Infragistics.Win.HAlign.Left;
			appearance6.TextVAlign = Infragistics.Win.VAlign.Middle;
			this.btnClose.Appearance = appearance6;
			this.btnClose.BackColor = System.Drawing.Color.Transparent;
			this.btnClose.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
			this.btnClose.ImageSize = new System.Drawing.Size(30, 30);
			this.btnClose.Location = new System.Drawing.Point(576, 400);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(47, 40);
			this.btnClose.SupportThemes = false;
			this.btnClose.TabIndex = 3;
			this.btnClose.Click += new System.EventHandler(this.OnButtonClose_Click);
			// 
			// iDeskDownloadCatalog
			// 
			this.AutoScale = false;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(634, 472);
			this.ControlBox = false;
			this.Controls.Add(this.pnlCenter);
			this.Controls.Add(this.pnlFooter);
			this.Controls.Add(this.pnlHeader);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(640, 478);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(640, 478);
			this.Name = "iDeskDownloadCatalog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Descargar catálogo";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.OnFormClosing);
			this.Load += new System.EventHandler(this.OnFormLoad);
			this.Closed += new System.EventHandler(this.OnFormClosed);
			this.pnlHeader.ResumeLayout(false);
			this.pnlCenter.ResumeLayout(false);
			this.pnlOutput.ResumeLayout(false);
			this.pnlError.ResumeLayout(false);
			this.pnlProgress.ResumeLayout(false);
			this.pnlLog.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgDownloadLog)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dsDownloadLog)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		#region Form Events

		/// <summary>
		/// Texts are localized and state is reset before the worker starts, so the first manager
		/// events find the controls in their initial hidden state.
		/// </summary>
		private void OnFormLoad(object sender, System.EventArgs e) {
			Localization();
			LoadApareance();

            if (this.kioskManager == null)
            {
                this.StartDownload();
            }
            else
            {
                this.StartDownloadKiosk();
            }

		}

		private void OnFormClosing(object sender, CancelEventArgs e) {
		}

		/// <summary>
		/// Raised whether or not the download succeeded; subscribers read DownloadOK to tell the
		/// outcome.
		/// </summary>
		private void OnFormClosed(object sender, EventArgs e) {
			if (this.onCatalogDownloadEnd != null) {
				this.onCatalogDownloadEnd();
			}			
		}

		/// <summary>
		/// The close button becomes visible only through SetDownloadError(true, ...), that is,
		/// after a connection error or after product errors.
		/// </summary>
		private void OnButtonClose_Click(object sender, System.EventArgs e) {
			this.mustUserClose = false;
			this.Close();
		}

		#endregion

		#region Control Events

		/// <summary>
		/// Runs on the worker thread; DoEndCatalogDownload moves itself onto the UI thread.
		/// </summary>
		private void OnThreadDownloadCatalogEnd(bool ok) {
			this.connectionOK = ok;

			this.DoEndCatalogDownload();
		}

        private void OnThreadDownloadCatalogKioskEnd(bool ok)
        {
            this.connectionOK = ok;

            this.DoEndCatalogDownload();
        }

		private void OnButtonHistorial_Click(object sender, System.EventArgs e) {
			this.SetShowLog(!this.showLog);
		}

        private void OnButtonError_Click(object sender, System.EventArgs e)
        {
            this.SetShowError();
        }

		/// <summary>
		/// Reads the hidden DownloadOK value in column 3 and paints imgOK or imgBAD behind column 4
		/// of the same row. If the cast or lookup throws, the exception is caught and the cell is
		/// left as it was.
		/// </summary>
		private void OnDataGridDownloadLog_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e) {
			try {
				bool boolok = (bool)e.Row.Cells[this.dgDownloadLog.DisplayLayout.Bands[0].Columns[3]].Value;

				if (boolok)
				{
					e.Row.Cells[this.dgDownloadLog.DisplayLayout.Bands[0].Columns[4]].Appearance.ImageBackground = this.imgOK;
				}
				else
				{
					e.Row.Cells[this.dgDownloadLog.DisplayLayout.Bands[0].Columns[4]].Appearance.ImageBackground = this.imgBAD;
				}
			}
			catch (Exception ex) {
				string strError = ex.Message;
			}
		}

		#endregion

		#region eventos Catalog Manger

		/// <summary>
		/// Invoke runs the handler synchronously on the UI thread with the same arguments, so the
		/// worker waits until the bar is updated; the early return stops the rest from running on
		/// the worker thread.
		/// </summary>
		private void OnDowloadFTPFileProgress(int progresspercent, string strFile)
		{
			if (this.InvokeRequired) {
				this.Invoke(new XmlCatalogManager.OnDownloadTemplate(this.OnDowloadFTPFileProgress), new object[] { progresspercent, strFile });
				return;
			}
			this.pbProgressFile.Visible = true;

			this.pbProgressFile.Value = progresspercent;
		}

		/// <summary>
		/// Reveals the overall bar and the product-name label that LoadApareance hid.
		/// </summary>
		void OnDownloadCatalogStart() {
			if (this.InvokeRequired) {
				this.Invoke(new XmlCatalogManager.OnDownloadCatalogStart(this.OnDownloadCatalogStart));
				return;
			}
			this.pbProgress.Visible = true;
			this.lbProgressText.Visible = true;
		}

		/// <summary>
		/// No work is done here; completion is handled through ThreadDownloadEnd instead.
		/// </summary>
		void OnDownloadCatalogEnd() {
		}
		
		void OnDownloadProductStart(int iLength, object product) {
		}
		
		/// <summary>
		/// Hides the file bar once a product finishes, until the next template file reports
		/// progress.
		/// </summary>
		void OnDownloadProductEnd(int iLength, object product) {
			if (this.InvokeRequired) {
				this.Invoke(new XmlCatalogManager.OnDownloadCatalogProductEnd(this.OnDownloadProductEnd), new object[] { iLength, product });
				return;
			}
			this.pbProgressFile.Visible = false;
		}

		/// <summary>
		/// Marks the product's log row as failed, then records the error with showclose false, so
		/// the buttons stay hidden and the download goes on. Only the first error text is kept in
		/// errormessage.
		/// </summary>
		void OnDownloadProductError(object product, string error) {
			if (this.InvokeRequired) {
				this.Invoke(new XmlCatalogManager.OnDownloadCatalogProductError(this.OnDownloadProductError), new object[] { product, error });
				return;
			}
			this.SetProductLogError(product);
			this.SetDownloadError(false, error);
		}

		/// <summary>
		/// The product is added to the log before the bars are updated, so every product reported
		/// here gets a row starting as DownloadOK true.
		/// </summary>
		void OnDownloadProductProgress(int progresspercent, object product) {
			if (this.InvokeRequired) {
				this.Invoke(new XmlCatalogManager.OnDownloadCatalogProductProgress(this.OnDownloadProductProgress), new object[] { progresspercent, product });
				return;
			}
			this.AddProductToLog(product);

			this.pbProgressFile.Visible = false;
			this.SetProductProgress(progresspercent, product);
		}
		#endregion

		#region AppearanceControls

		/// <summary>
		/// Typed DataSet behind the log grid; rows come only from AddProductToLog.
		/// </summary>
		private DataSetDownloadLog dsDownloadLog;
		private Label lbProgressText;

		#endregion

		#region Privadas

		#region Log
		/// <summary>
		/// Marca un producto en el LOG como incorrecto
		/// </summary>
		/// <param name="product">Producto a actualizar</param>
		void SetProductLogError(object product) {
			// Null and non-Product objects are ignored. The error flag is set before the row
			// lookup, so a failing product with no log row still triggers the end-of-download
			// error message.
			if (product == null) return;

			if (product is Product) {
				this.productDownloadError = true;
				uint pid = ((Product)product).IDProducto;
				DataSetDownloadLog.ProductsRow productRow = dsDownloadLog.Products.FindByIDProducto(pid);
				if (productRow != null) {
					productRow.DownloadOK = false;
				}
			}
		}
		
		/// <summary>
		/// Añade un nuevo producto a la dtalla de descargas
		/// </summary>
		/// <param name="product">Producto a añadir</param>
		void AddProductToLog(object product) {
			// For non-Product objects a row is created but never added to the table.
			if (product == null) return;

			DataSetDownloadLog.ProductsRow logRow = dsDownloadLog.Products.NewProductsRow();

			if (product is Product)
            {
				logRow.IDProducto = ((Product)product).IDProducto;
				logRow.Nombre = ((Product)product).Nombre;
				logRow.Descripcion = ((Product)product).Descripcion;
				logRow.DownloadOK = true;

				dsDownloadLog.Products.AddProductsRow(logRow);
			}

		}

		#endregion

		#region Mostrar estados

		/// <summary>
		/// Ponemos en modo Log detallado
		/// </summary>
		/// <param name="show">Mostrar o no el log</param>
		void SetShowLog(bool show) {
			// Switches between the log and progress panels and always hides the error panel. The
			// button then shows the label of the view it would switch to; for example, while the
			// log is visible it reads localeShowProgress.
			this.showLog = show;
			this.pnlLog.Visible = this.showLog;
			this.pnlProgress.Visible = !this.showLog;
			this.pnlError.Visible = false;

			this.btnLog.Text = (this.showLog) ? this.locale.localeShowProgress : this.locale.localeShowLog;
		}

        /// <summary>
        /// Leaves error view only through the log button, because SetShowLog hides the error panel
        /// again.
        /// </summary>
        void SetShowError()
        {
            this.pnlLog.Visible = false;
            this.pnlProgress.Visible = false;
            this.pnlError.Visible = true;
        }

        /// <summary>
        /// Establece los progresos de descarga del producto.
        /// </summary>
        /// <param name="progresspercent">% progreso</param>
        /// <param name="product">Producto descargado</param>
        void SetProductProgress(int progresspercent, object product)
        {
            // The overall bar takes the percent as given. The type label is chosen by the first
            // matching test in the order Album, Print, Gift, Composition, else localeUnknown. For
            // example, a Print named X gives the title "<localeUpdating>: <localePrintTitle>" and
            // the text X.
            this.pbProgress.Value = progresspercent;

            string type = this.locale.localeUnknown;
            string name = this.locale.localeUnknown;
            if (product is Album)
            {
                type = this.locale.localeAlbumTitle;
                name = ((Product)(Album)product).Nombre;
            }
            else if (product is Print)
            {
                type = this.locale.localePrintTitle;
                name = ((Product)(Print)product).Nombre;
            }
            else if (product is Gift)
            {
                type = this.locale.localeGiftTitle;
                name = ((Product)(Gift)product).Nombre;
            }
            else if (product is Composition)
            {
                type = this.locale.localeCompositionTitle;
                name = ((Product)(Composition)product).Nombre;
            }

            this.lbProgressTitle.Text = this.locale.localeUpdating + ": " + type;
            this.lbProgressText.Text = name;
        }


        #endregion

        #region Init/End

        /// <summary>
        /// Progress texts keep the same " [Formatted]" suffix that the designer texts end with.
        /// Grid headers are set by position: 1 is the name column and 4 is the status image column.
        /// </summary>
        private void Localization()
        {
            this.Text = this.locale.localeFormTitle;
            this.pbProgress.Text = this.locale.localeProgressProduct + " [Formatted]";
            this.pbProgressFile.Text = this.locale.localeProgressDownload + " [Formatted]";

            this.dgDownloadLog.DisplayLayout.Bands[0].Columns[1].Header.Caption = this.locale.localeLogHeaderName;
            this.dgDownloadLog.DisplayLayout.Bands[0].Columns[4].Header.Caption = this.locale.localeLogHeaderOK;
        }

        /// <summary>
        /// Load appearance
        /// </summary>
        private void LoadApareance() {
            // Resets the outcome flags so each load starts as a success. It hides the buttons and
            // both bars until manager events or errors reveal them.
            this.downloadOK = true;
            this.productDownloadError = false;
            this.mustUserClose = false;

            this.lbProgressTitle.Text = this.locale.localeInit;
            this.lbProgressText.Visible = false;
            this.btnClose.Visible = false;
            this.btnLog.Visible = false;
            this.btnError.Visible = false;
            this.pbProgressFile.Visible = false;

            this.pbProgress.Visible = false;

            if (this.appearance != null) {
                /// load fonts
                this.LoadFonts();

                /// load images
                Image tmpImage = null;
                // An appearance image replaces the designer image only when its file loads;
                // otherwise the designer image stays.
                tmpImage = this.LoadImage(this.appearance.ImageName_Header);
                if (tmpImage != null) {
                    this.pnlHeader.BackgroundImage = tmpImage;
                }

                tmpImage = this.LoadImage(this.appearance.ImageName_HeaderLeft);
                if (tmpImage != null) {
                    this.pnlHeader_Left.Image = tmpImage;
                }

                tmpImage = this.LoadImage(this.appearance.ImageName_HeaderRight);
                if (tmpImage != null) {
                    this.pnlHeader_Right.BackgroundImage = tmpImage;
                }

                tmpImage = this.LoadImage(this.appearance.ImageName_Main);
                if (tmpImage != null) {
                    this.pnlCenter.BackgroundImage = tmpImage;                    
                }

                tmpImage = this.LoadImage(this.appearance.ImageName_Footer);
                if (tmpImage != null) {
                    this.pnlFooter.BackgroundImage = tmpImage;
                }

                tmpImage = this.LoadImage(this.appearance.ImageName_Output);
                if (tmpImage != null) {
                    this.pnlOutput.BackgroundImage = tmpImage;
                }

                tmpImage = this.LoadImage(this.appearance.ImageName_UserInfo);
                if (tmpImage != null) {
                    this.pbxUserInfo.Image = tmpImage;
                }

				// Assigned even when null, unlike the panel images, so a missing file leaves the
				// grid's status cells blank.
				this.imgOK = this.LoadImage(this.appearance.ImageName_DownloadOK);
				this.imgBAD = this.LoadImage(this.appearance.ImageName_DownloadBAD);

                this.pbxUserInfo.SizeMode = this.appearance.UserInfoSizeMode;
            }

            // Starts in the progress view with the log and error panels hidden.
            this.SetShowLog(false);
        }

		/// <summary>
		/// Lanza el hilo para la descarga.
		/// </summary>
		private void StartDownload() {
			// The end handler is attached before the thread starts because LoadCatalog raises
			// onThreadDownloadEnd directly at its end without a null check.
			this.onThreadDownloadEnd += new delegateThreadDownloadEnd(this.OnThreadDownloadCatalogEnd);
			this.processThread = new System.Threading.Thread(new ThreadStart(this.LoadCatalog));
			this.processThread.Start();
		}

        /// <summary>
        /// Lanza el hilo para la descarga.
        /// </summary>
        private void StartDownloadKiosk()
        {
            this.onThreadDownloadEnd += new delegateThreadDownloadEnd(this.OnThreadDownloadCatalogKioskEnd);
            this.processThread = new System.Threading.Thread(new ThreadStart(this.LoadCatalogKiosk));
            this.processThread.Start();
        }

		/// <summary>
		/// Cierra el proceso de descarga.
		/// </summary>
		private void DoEndCatalogDownload() {
			// Without a connection, the method shows the error and returns, leaving the dialog
			// open for the user to close. After product errors, it shows a message and then closes
			// anyway; otherwise it just closes.
			if (this.InvokeRequired) {
				this.Invoke(new delegateCatalogDownloadEnd(this.DoEndCatalogDownload));
				return;
			}
			if (!this.connectionOK) {
				this.SetDownloadError(true, this.locale.localeMessageNoConnection);
				MessageBox.Show(this, this.locale.localeMessageNoConnection, this.locale.localeCaptionNoConnection, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			if (this.productDownloadError) {
				this.SetDownloadError(true, this.locale.localeMessageDownloadError);
				MessageBox.Show(this, this.locale.localeMessageDownloadError, this.locale.localeCaptionNoConnection, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			/// close popup
			this.Close();
		}

        /// <summary>
        /// errormessage is set only while empty, so the first error wins. For example, a product
        /// error "A" followed by a connection failure still shows "A" in the text box. downloadOK
        /// becomes false in every case.
        /// </summary>
        private void SetDownloadError(bool showclose, string error)
        {
			if (this.errormessage == "") {
				this.errormessage = error;
			}

			this.btnLog.Visible = showclose;
            this.btnClose.Visible = showclose;
			this.btnError.Visible = showclose;

			this.downloadOK = false;
			this.mustUserClose = true;

			this.pbProgressFile.Visible = false;
			this.tbxError.Text = this.errormessage;
		}

		/// <summary>
		/// Thread para descargar catálogo.
		/// </summary>
		private void LoadCatalog() {
			// Retries happen only while the connection check fails. Once the check passes or is
			// skipped, DownloadCatalog is called exactly once and the loop breaks, whatever it
			// returns or throws. With no connection at all, there are 5 checks and 5 one-second
			// pauses, and ok ends false.
			bool ok = false;

			try {
				int counter = 0;
				do {
					if (!this.mustCheckInternet || (new fenvavik.utils.CheckRequeriments.Objects.CheckInternet()).checkInternet())
					{
						ok = true;
						try
						{
							ok = catalogManager.DownloadCatalog(this.dealerCompanyName);
							break;
						}
						catch
						{
							ok = false;
							break;
						}
					}
					else {
						ok = false;
						Thread.Sleep(1000);
					}

					counter++;
				} while (counter < 5 && (!ok));
			}
			catch (Exception) {
			}
			finally {
				// Clears the flag whether the loop ended normally or through an exception.
				this.downloading = false;
			}

            // Runs the subscribed handlers on this worker thread with the final result; false
            // leads DoEndCatalogDownload to report no connection.
            this.onThreadDownloadEnd.DynamicInvoke(new object[] { ok });
        }

        /// <summary>
        /// Thread para descargar catálogo Kioscos.
        /// </summary>
        private void LoadCatalogKiosk()
        {
            // Same retry scheme as LoadCatalog, but the connection is always checked and
            // generateProducts is called once it passes.
            bool ok = false;

            try
            {
                int counter = 0;
                do
                {
                    if ((new fenvavik.utils.CheckRequeriments.Objects.CheckInternet()).checkInternet())
                    {
                        ok = true;
                        try
                        {
                            ok = kioskManager.generateProducts();
                            break;
                        }
                        catch
                        {
                            ok = false;
                            break;
                        }
                    }
                    else
                    {
                        ok = false;
                        Thread.Sleep(1000);
                    }

                    counter++;
                } while (counter < 5 && (!ok));
            }
            catch (Exception)
            {
            }
            finally
            {
                this.downloading = false;
            }

            this.onThreadDownloadEnd.DynamicInvoke(new object[] { ok });
        }

        /// <summary>
        /// Load new image.
        /// </summary>
        /// <param name="path">Image path</param>
        /// <returns></returns>
        private System.Drawing.Image LoadImage(string path) {
            // The name is resolved against imagesBasePath. A missing file or any exception,
            // including one from combining the paths, returns null, which callers treat as keeping
            // the current image.
            Image image = null;

            try {
                path = Path.Combine(this.imagesBasePath, path);
                if (File.Exists(path)) {
                    image = System.Drawing.Image.FromFile(path);
                }
            }
            catch { }

            return image;
        }

        /// <summary>
        /// Load new fonts.
        /// </summary>
        private void LoadFonts() {
            // Applies the appearance font to both progress labels; any exception leaves the
            // designer fonts in place.
            try {
                if (this.appearance != null && this.appearance.FontText != null) {
                    /// app fonts
                    this.lbProgressTitle.Font = this.appearance.FontText.getFont();
                    this.lbProgressText.Font = this.appearance.FontText.getFont();
                }
            }
            catch { }
        }

        #endregion

        #region Control nuevos
        /// <summary>
        /// Control fields created and laid out in InitializeComponent.
        /// </summary>
        private System.Windows.Forms.Panel pnlLog;
		private System.Windows.Forms.Panel pnlProgress;
		private Infragistics.Win.UltraWinProgressBar.UltraProgressBar pbProgressFile;
		private System.Windows.Forms.Panel pnlHeader;
		private System.Windows.Forms.PictureBox pnlHeader_Left;
		private System.Windows.Forms.Panel pnlHeader_Right;
		private System.Windows.Forms.Panel pnlCenter;
		private System.Windows.Forms.Panel pnlOutput;
		private System.Windows.Forms.Panel pnlFooter;
		private System.Windows.Forms.PictureBox pbxUserInfo;
		private System.Windows.Forms.Label lbProgressTitle;
		private Infragistics.Win.UltraWinProgressBar.UltraProgressBar pbProgress;
		private System.Windows.Forms.Button btnLog;
		private Infragistics.Win.UltraWinGrid.UltraGrid dgDownloadLog;
        private System.Windows.Forms.Button btnError;
        private System.Windows.Forms.Panel pnlError;
        private System.Windows.Forms.TextBox tbxError;
        private Infragistics.Win.Misc.UltraButton btnClose;

        #endregion

    #endregion

    }
}
