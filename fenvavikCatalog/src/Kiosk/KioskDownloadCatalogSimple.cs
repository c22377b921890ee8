/*
 * Shows the progress of a catalog download that runs on a worker thread, and records each step in
 * a history grid and in two log files. The three-argument constructor attaches handlers to the
 * download manager's events. Load translates the captions and starts the worker, which calls
 * generateProducts. Each handler that is called off the UI thread calls itself again through its
 * matching handle_ON event, so the grid, labels and bars are only touched on the UI thread.
 * Product errors set bError and fill the error tab, the end event picks DialogResult from bError
 * and closes, and the save-log event writes the files.
 */
namespace fenvavik.Kiosk
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using fenvavik.Catalog;

	/// <summary>
	/// Summary description for KioskDownloadCatalogSimple.
	/// </summary>
	public partial class KioskDownloadCatalogSimple : System.Windows.Forms.Form
	{
		private Infragistics.Win.Misc.UltraGroupBox UGeneral;
		private Infragistics.Win.Misc.UltraGroupBox uGSuperior;
		private Infragistics.Win.Misc.UltraGroupBox uGCentral;
		private Infragistics.Win.Misc.UltraButton btCancelar;
		private Infragistics.Win.Misc.UltraButton btDetalles;
		private Infragistics.Win.UltraWinTabControl.UltraTabControl uTHistorial;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
		private Infragistics.Win.UltraWinDataSource.UltraDataSource UDHistoric;
		private Infragistics.Win.UltraWinGrid.UltraGrid UGHistoric;
		private Infragistics.Win.Misc.UltraLabel lblGlobal;
		private Infragistics.Win.UltraWinProgressBar.UltraProgressBar uProgressGeneral;
		private Infragistics.Win.UltraWinProgressBar.UltraProgressBar uProgressFile;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtError;
		private Infragistics.Win.Misc.UltraLabel lblProduct;
		private Infragistics.Win.Misc.UltraButton btMinimize;
		
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		
		public delegate void delegateCatalogDownloadEnd();
		public event delegateCatalogDownloadEnd CatalogDownloadEnd;

		/// <summary>
		/// LanzarDescarga raises this on the worker thread with the result of generateProducts.
		/// HiloDescarga subscribes OnThreadDownloadCatalogKioskEnd, which stores that result in
		/// bDownloading.
		/// </summary>
		public delegate void delegateThreadDownloadEnd(bool connectionOK);
		public event delegateThreadDownloadEnd ThreadDownloadEnd;

		/// <summary>
		/// ExitUser raises this after it sets the cancel flags and before it calls Close, so
		/// subscribers run while the form is still open.
		/// </summary>
		public delegate void delegateDownloadCancelUser();
		public event delegateDownloadCancelUser UserCancelDonwload;

		//Configuracion
		string strPahtProducts = "";
		/// <summary>
		/// 24-hour time with hundredths of a second, then day/month/year. The same format goes into
		/// the history rows and the saved XML.
		/// </summary>
		string strFormatDate = "HH:mm:ss.ff dd/MM/yyyy";
		/// <summary>
		/// Only ExitUser sets this. GuardarLog stores it as UserCancel in the XML.
		/// </summary>
		bool bCancelUser = false;

		/// <summary>
		/// Builds the controls, collapses the details area, resets the run flags and stamps the
		/// start time. It attaches no manager events, so a form built only through this constructor
		/// receives no progress.
		/// </summary>
		public KioskDownloadCatalogSimple()
		{
			// Required for Windows Form Designer support

			InitializeComponent();
			// The designer sets Tag to an empty string, and Colapse_Des casts Tag to bool, so it
			// must be a bool first. Colapse_Des then flips it to true, so the form opens
			// collapsed.
			btDetalles.Tag = false;
			Colapse_Des();
			// All three run flags start false. bError becomes true on the first product error or
			// on a cancel, and it decides between OK and Cancel when the download ends.
			bDownloading = false;
			bError = false;
			bRetry = false;
			// This runs before the three-argument constructor assigns strPahtProducts, because
			// that constructor chains to this one. At this point the file names resolve against
			// the current working directory.
			BorrarLog();
			// dtIni marks when the form was built, not when the worker started. GuardarLog writes
			// it as DateStart.
			dtIni = System.DateTime.Now;
			// Tabs[1] is the "Error" tab that holds txtError. The index follows the order of the
			// designer's AddRange.
			uTHistorial.Tabs[1].Visible = false;
			// These events are the delegates the handlers pass to Invoke when they are called off
			// the UI thread. Each needs a subscriber here so the marshalled call has a target.
			this.handle_ONDownloadTemplate += new fenvavik.Catalog.KioskDownloadManager.OnDownloadTemplate(mKioskDownloadManager_OnDownloadTemplateFile);
			this.handle_ONDownloadTemplateEnded += new fenvavik.Catalog.KioskDownloadManager.OnDownloadTemplateEnded(mKioskDownloadManager_OnDownloadTemplateEnd);
			this.handle_ONDownloadCatalogStart+= new fenvavik.Catalog.KioskDownloadManager.OnDownloadCatalogStart(mKioskDownloadManager_OnDownloadStart);
			this.handle_ONDownloadCatalogProductStart+= new fenvavik.Catalog.KioskDownloadManager.OnDownloadCatalogProductStart(mKioskDownloadManager_OnDownloadProductsStart);
			this.handle_ONDownloadCatalogProductError+= new fenvavik.Catalog.KioskDownloadManager.OnDownloadCatalogProductError(mKioskDownloadManager_OnDownloadProductsError);
			this.handle_ONDownloadCatalogProductEnd+= new fenvavik.Catalog.KioskDownloadManager.OnDownloadCatalogProductEnd(mKioskDownloadManager_OnDownloadProductsEnd);
			this.handle_ONDownloadCatalogProductProgress+= new fenvavik.Catalog.KioskDownloadManager.OnDownloadCatalogProductProgress(mKioskDownloadManager_OnDownloadProducts);
			this.handle_ONDownloadCatalogEnd+= new fenvavik.Catalog.KioskDownloadManager.OnDownloadCatalogEnd(mKioskDownloadManager_OnDownloadEnd);
			this.handle_ONSaveLogCatalog+= new fenvavik.Catalog.KioskDownloadManager.OnSaveLogCatalog(mKioskDownloadManager_OnSaveLog);
		}

		/// <summary>
		/// Writes two files to strPahtProducts: the collected error text, and an XML snapshot of
		/// the run flags plus the history rows. It reads txtError and UDHistoric, so it has to run
		/// on the UI thread, which is where the save-log handler calls it.
		/// </summary>
		private void GuardarLog()
		{
			string errFile = System.IO.Path.Combine(strPahtProducts,"catalogError.txt");
			string accFile = System.IO.Path.Combine(strPahtProducts,"catalogAccion.xml");
			// If the directory cannot be created, the failure is ignored. The writes below then
			// fail inside their own catches.
			if (System.IO.Directory.Exists(strPahtProducts)==false)
			{		
				try 
				{
					System.IO.Directory.CreateDirectory(strPahtProducts);
				}
				catch(Exception ex) 
				{
				}
			}
			//START GUARDAR ERROR
			if (txtError.Text != "" || bError)
			{				
				try
				{
					// When bError is set but no message was collected, a timestamp and "Error" are
					// written. This means catalogError.txt exists whenever an error was flagged
					// and is deleted otherwise.
					if (txtError.Text == "")
					{
						txtError.Text = System.DateTime.Now.ToString(strFormatDate) + System.Environment.NewLine + "Error";
					}
					// CreateText truncates, so each save replaces the previous error file.
					System.IO.StreamWriter sw = System.IO.File.CreateText(errFile);
					sw.Write(txtError.Text);
					sw.Close();
				}
				catch(Exception ex){}
			}
			else
			{
				if (System.IO.File.Exists(errFile))
				{
					System.IO.File.Delete(errFile);
				}
			}
			//START GUARDAR ACCION
			int i;
			try
			{
				// A new object is built on each save from the whole grid, so each XML file holds
				// every row added so far, not only the rows added since the last save.
				HistoryDownload historydownload = new HistoryDownload();
				historydownload.Error = bError;
				historydownload.Retry = bRetry;				
				historydownload.DateStart = dtIni.ToString(strFormatDate);
				historydownload.FormatDate = strFormatDate;
				historydownload.UserCancel = bCancelUser;
				if (this.UDHistoric.Rows.Count > 0)
				{
					for (i = 0; i < this.UDHistoric.Rows.Count; i++)
					{
						try
						{
							HistoryAction history = new HistoryAction();
							// int.Parse failures fall into the per-row catch, so only that row is
							// left out of the saved history.
							history.ID = int.Parse(UDHistoric.Rows[i]["ID"].ToString());
							history.WorType = UDHistoric.Rows[i]["WorkType"].ToString();
							history.Code = UDHistoric.Rows[i]["Code"].ToString();
							// "Acction" must match the designer column key. Traducir looks it up
							// by the same key.
							history.Action = UDHistoric.Rows[i]["Acction"].ToString();
							history.ActionId = int.Parse(UDHistoric.Rows[i]["ActionId"].ToString());
							history.Name = UDHistoric.Rows[i]["Name"].ToString();
							history.Description = UDHistoric.Rows[i]["Description"].ToString();
							history.Date = UDHistoric.Rows[i]["Date"].ToString();
							historydownload.Actions.Add(history);
						}
						catch{}
					}
				}
				
				// This records when the log was saved, not when the download finished.
				historydownload.DateEnd = System.DateTime.Now.ToString(strFormatDate);
				fenvavik.utils.ConfigManager.Save(accFile,historydownload);
			}
			catch{}
		}
		/// <summary>
		/// Deletes both log files. Each delete has its own try, so a failure on the error file
		/// still lets the XML file be removed.
		/// </summary>
		private void BorrarLog()
		{
			string errFile = System.IO.Path.Combine(strPahtProducts,"catalogError.txt");
			string accFile = System.IO.Path.Combine(strPahtProducts,"catalogAccion.xml");
			if (System.IO.File.Exists(errFile))
			{
				try
				{
					System.IO.File.Delete(errFile);
				}
				catch{}
			}
			if (System.IO.File.Exists(accFile))
			{
				try
				{
					System.IO.File.Delete(accFile);
				}
				catch{}
			}
		}
		/// <summary>
		/// The row layout must match UDHistoric's column order: ID, WorkType, Code, Acction, Name,
		/// Description, Date, ActionId. The result of GetDefinition is indexed up to [3] with no
		/// null check, so it must hold at least four entries.
		/// </summary>
		private void RellenarAccion(int id, object product, string action, string extradetalles,int actionId)
		{
			// Each cell gets a placeholder object first. Indexes 0 to 7 are all assigned below, so
			// no placeholder remains in the added row.
			int i, numColumns = 8;
			object[] Row = new object[numColumns];
			for (i = 0; i < numColumns; i++)
			{
				Row[i] = new object();
			}
			// The program-start row passes a null product here, and the result is still indexed,
			// so GetDefinition must handle null.
			string[] infoproducts = GetDefinition(product);
			Row[0] = id;
			Row[1] = infoproducts[0];
			Row[2] = infoproducts[1];
			Row[3] = action;
			Row[4] = infoproducts[2];
			// Non-error rows pass "", so the product's fourth field fills Description. Error rows
			// pass their message, which takes its place.
			if (extradetalles != "")
			{
				Row[5] = extradetalles;
			}
			else
			{
				Row[5] = infoproducts[3];
			}
			// Date is stored as formatted text, not as a DateTime, so GuardarLog copies it into
			// the XML unchanged.
			Row[6] = System.DateTime.Now.ToString(strFormatDate);
			Row[7] = actionId;
			// UGHistoric is bound to UDHistoric in InitializeComponent, so the new row shows in
			// the grid at once.
			UDHistoric.Rows.Add(Row);
		}
		/// <summary>
		/// The chained parameterless constructor runs first, and the arguments are stored
		/// afterwards. When the manager is null, none of its events is attached.
		/// </summary>
		public KioskDownloadCatalogSimple(KioskDownloadManager kioskDownloadManager, KioskDownloadCatalogLocalization locale, string pathProducts) : this()
		{
			strPahtProducts = pathProducts;
			mLocale = locale;
			mKioskDownloadManager = kioskDownloadManager;
			if (mKioskDownloadManager != null)
			{
				// The manager raises these from the worker thread. Each handler re-enters itself
				// on the UI thread through Invoke, and Invoke blocks the worker until the handler
				// returns.
				this.mKioskDownloadManager.OnDownloadTemplateFile += new KioskDownloadManager.OnDownloadTemplate(mKioskDownloadManager_OnDownloadTemplateFile);
				this.mKioskDownloadManager.OnDownloadTemplateEnd += new KioskDownloadManager.OnDownloadTemplateEnded(mKioskDownloadManager_OnDownloadTemplateEnd);
				this.mKioskDownloadManager.OnDownloadStart += new KioskDownloadManager.OnDownloadCatalogStart(mKioskDownloadManager_OnDownloadStart);
				this.mKioskDownloadManager.OnDownloadProductsStart += new KioskDownloadManager.OnDownloadCatalogProductStart(mKioskDownloadManager_OnDownloadProductsStart);
				this.mKioskDownloadManager.OnDownloadProductsError+= new KioskDownloadManager.OnDownloadCatalogProductError(mKioskDownloadManager_OnDownloadProductsError);
				this.mKioskDownloadManager.OnDownloadProductsEnd+= new KioskDownloadManager.OnDownloadCatalogProductEnd(mKioskDownloadManager_OnDownloadProductsEnd);
				this.mKioskDownloadManager.OnDownloadProducts += new KioskDownloadManager.OnDownloadCatalogProductProgress(mKioskDownloadManager_OnDownloadProducts);
				this.mKioskDownloadManager.OnDownloadEnd += new KioskDownloadManager.OnDownloadCatalogEnd(mKioskDownloadManager_OnDownloadEnd);
				this.mKioskDownloadManager.OnSaveLog += new KioskDownloadManager.OnSaveLogCatalog(mKioskDownloadManager_OnSaveLog);
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}



		/// <summary>
		/// The default is false, so the per-file bar stays visible until a caller sets this
		/// property.
		/// </summary>
		bool bIsLocalDownload = false;

		public bool IsLocalDownload
		{
			get
			{
				return bIsLocalDownload;
			}
			set
			{
				bIsLocalDownload = value;
				// Local downloads hide the per-file bar. Only the overall bar is used.
				uProgressFile.Visible = !bIsLocalDownload;
			}
		}
		
		/// <summary>
		/// Column captions are looked up by key, so renaming a designer column makes this throw. ID
		/// is captioned even though the designer hides it. ActionId gets no caption.
		/// </summary>
		private void Traducir()
		{
			// This requires mLocale, which only the three-argument constructor sets.
			this.Text = mLocale.localeFormTitle;
			this.uGSuperior.Text = mLocale.localeFormTitle;
			this.btDetalles.Text = mLocale.localeViewDettalles;
			this.btMinimize.Text = mLocale.localeMinimizar;
			this.UGHistoric.Text = mLocale.localeDetalles;
			this.uTHistorial.Tabs[0].Text = mLocale.localeHeaderHistory;
			this.uTHistorial.Tabs[1].Text = mLocale.localeHeaderError;
			this.UGHistoric.DisplayLayout.Bands[0].Columns[ "ID" ].Header.Caption     = mLocale.localeColumID;
			this.UGHistoric.DisplayLayout.Bands[0].Columns[ "WorkType" ].Header.Caption     = mLocale.localeColumWorkType;
			this.UGHistoric.DisplayLayout.Bands[0].Columns[ "Code" ].Header.Caption     = mLocale.localeColumCode;
			this.UGHistoric.DisplayLayout.Bands[0].Columns[ "Acction" ].Header.Caption     = mLocale.localeColumAction;
			this.UGHistoric.DisplayLayout.Bands[0].Columns[ "Name" ].Header.Caption     = mLocale.localeColumName;
			this.UGHistoric.DisplayLayout.Bands[0].Columns[ "Description" ].Header.Caption     = mLocale.localeColumDescription;
			this.UGHistoric.DisplayLayout.Bands[0].Columns[ "Date" ].Header.Caption     = mLocale.localeColumDate;
			this.btCancelar.Text = mLocale.localeCancel;
		}

		/// <summary>
		/// Kept so that ExitUser can abort the worker. It is set to null after a cancel.
		/// </summary>
		System.Threading.Thread processThread;
		/// <summary>
		/// IsBackground is never set, so the worker is a foreground thread. The process stays alive
		/// until generateProducts returns or the thread is aborted.
		/// </summary>
		private void HiloDescarga()
		{
			this.ThreadDownloadEnd += new delegateThreadDownloadEnd(OnThreadDownloadCatalogKioskEnd);
			processThread = new System.Threading.Thread(new System.Threading.ThreadStart(LanzarDescarga));
			processThread.Start();
		}
		/// <summary>
		/// Runs on processThread and returns only after generateProducts returns or throws.
		/// </summary>
		private void LanzarDescarga()
		{
			bool ok = false;
			string msg = "";
			try
			{
				// msg is filled by generateProducts but not shown or saved. An exception,
				// including one from a null manager, leaves ok false.
				ok = mKioskDownloadManager.generateProducts(ref msg);
			}
			catch(System.Exception ex)
			{
				bDownloading = false;
			}
			// This runs on the worker thread, so OnThreadDownloadCatalogKioskEnd also runs there.
			// ok stays false when generateProducts throws, which overrides the assignment in the
			// catch.
			this.ThreadDownloadEnd.DynamicInvoke(new object[]{ok});
		}
		/// <summary>
		/// Runs from the Cancel button on the UI thread. DialogResult is set first, so a modal
		/// ShowDialog call returns Cancel when the form closes.
		/// </summary>
		private void ExitUser()
		{
			this.DialogResult = DialogResult.Cancel;
			if (processThread != null)
			{
				// Abort does not wait for the worker. The ThreadAbortException is rethrown at the
				// end of the catch in LanzarDescarga, so ThreadDownloadEnd is not raised for a
				// cancelled run.
				processThread.Abort();
			}
			processThread = null;
			// These flags are read by the next GuardarLog, which records this run as a user cancel
			// with retry.
			bError = true;
			bRetry = true;
			bCancelUser = true;
			if ( UserCancelDonwload != null )
			{
				UserCancelDonwload();
			}
			this.Close();
		}
		private void Colapse_Des()
		{
			// Tag true means collapsed. 376 shows only uGSuperior, whose bottom edge is at 254.
			// 696 also shows uGCentral, which spans 272 to 600. btCancelar is anchored to the
			// bottom, so it follows the edge in both sizes.
			btDetalles.Tag = !(bool)btDetalles.Tag;
			if ((bool)btDetalles.Tag)
			{
				// Only the height changes. The width stays as the designer set it.
				this.Size = new System.Drawing.Size(this.Width, 376);
				uGCentral.Visible = false;
			}
			else
			{
				this.Size = new System.Drawing.Size(this.Width, 696);
				uGCentral.Visible = true;
			}
		}
		private void MostrarError()
		{
			
		}
		private void SaveLog()
		{
			
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("WorkType");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Code");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Acction");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Name");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Description");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Date");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ActionId");
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ID");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("WorkType");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Code");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Acction");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn5 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Name");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn6 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Description");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn7 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Date");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn8 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ActionId");
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.UGHistoric = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.UDHistoric = new Infragistics.Win.UltraWinDataSource.UltraDataSource();
			this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.txtError = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.UGeneral = new Infragistics.Win.Misc.UltraGroupBox();
			this.uGCentral = new Infragistics.Win.Misc.UltraGroupBox();
			this.uTHistorial = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.uGSuperior = new Infragistics.Win.Misc.UltraGroupBox();
			this.uProgressFile = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
			this.lblProduct = new Infragistics.Win.Misc.UltraLabel();
			this.uProgressGeneral = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
			this.lblGlobal = new Infragistics.Win.Misc.UltraLabel();
			this.btDetalles = new Infragistics.Win.Misc.UltraButton();
			this.btCancelar = new Infragistics.Win.Misc.UltraButton();
			this.btMinimize = new Infragistics.Win.Misc.UltraButton();
			this.ultraTabPageControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.UGHistoric)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.UDHistoric)).BeginInit();
			this.ultraTabPageControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtError)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.UGeneral)).BeginInit();
			this.UGeneral.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uGCentral)).BeginInit();
			this.uGCentral.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uTHistorial)).BeginInit();
			this.uTHistorial.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uGSuperior)).BeginInit();
			this.uGSuperior.SuspendLayout();
			this.SuspendLayout();
			// 
			// ultraTabPageControl1
			// 
			this.ultraTabPageControl1.Controls.Add(this.UGHistoric);
			this.ultraTabPageControl1.Location = new System.Drawing.Point(1, 23);
			this.ultraTabPageControl1.Name = "ultraTabPageControl1";
			this.ultraTabPageControl1.Size = new System.Drawing.Size(870, 283);
			// 
			// UGHistoric
			// 
			this.UGHistoric.DataSource = this.UDHistoric;
			appearance1.BackColor = System.Drawing.Color.White;
			appearance1.BackColor2 = System.Drawing.Color.Silver;
			appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			this.UGHistoric.DisplayLayout.Appearance = appearance1;
			this.UGHistoric.DisplayLayout.AutoFitColumns = true;
			ultraGridColumn1.Header.VisiblePosition = 6;
			ultraGridColumn1.Hidden = true;
			ultraGridColumn1.Width = 90;
			ultraGridColumn2.Header.VisiblePosition = 0;
			ultraGridColumn2.Width = 103;
			ultraGridColumn3.Header.VisiblePosition = 1;
			ultraGridColumn3.Width = 134;
			ultraGridColumn4.Header.VisiblePosition = 2;
			ultraGridColumn4.Width = 143;
			ultraGridColumn5.Header.VisiblePosition = 3;
			ultraGridColumn5.Width = 163;
			ultraGridColumn6.Header.VisiblePosition = 4;
			ultraGridColumn6.Width = 179;
			ultraGridColumn7.Header.VisiblePosition = 5;
			ultraGridColumn7.Width = 116;
			ultraGridColumn8.Header.VisiblePosition = 7;
			ultraGridColumn8.Hidden = true;
			ultraGridColumn8.Width = 90;
			ultraGridBand1.Columns.AddRange(new object[] {
															 ultraGridColumn1,
															 ultraGridColumn2,
															 ultraGridColumn3,
															 ultraGridColumn4,
															 ultraGridColumn5,
															 ultraGridColumn6,
															 ultraGridColumn7,
															 ultraGridColumn8});
			this.UGHistoric.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
			appearance2.BackColor = System.Drawing.Color.Transparent;
			this.UGHistoric.DisplayLayout.Override.ActiveCellAppearance = appearance2;
			appearance3.BackColor = System.Drawing.Color.Transparent;
			this.UGHistoric.DisplayLayout.Override.ActiveRowAppearance = appearance3;
			appearance4.BackColor = System.Drawing.Color.Transparent;
			this.UGHistoric.DisplayLayout.Override.CardAreaAppearance = appearance4;
			appearance5.BackColor = System.Drawing.Color.FromArgb(168, 167, 191);
			appearance5.BackColor2 = System.Drawing.Color.FromArgb(112, 111, 145);
			appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance5.FontData.BoldAsString = "True";
			appearance5.FontData.Name = "Arial";
			appearance5.FontData.SizeInPoints = 10F;
			appearance5.ForeColor = System.Drawing.Color.White;
			appearance5.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
			this.UGHistoric.DisplayLayout.Override.HeaderAppearance = appearance5;
			this.UGHistoric.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			appearance6.BackColor = System.Drawing.Color.FromArgb(168, 167, 191);
			appearance6.BackColor2 = System.Drawing.Color.FromArgb(112, 111, 145);
			appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			this.UGHistoric.DisplayLayout.Override.RowSelectorAppearance = appearance6;
			appearance7.BackColor = System.Drawing.Color.FromArgb(251, 230, 148);
			appearance7.BackColor2 = System.Drawing.Color.FromArgb(238, 149, 21);
			appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			this.UGHistoric.DisplayLayout.Override.SelectedRowAppearance = appearance7;
			this.UGHistoric.Location = new System.Drawing.Point(5, 5);
			this.UGHistoric.Name = "UGHistoric";
			this.UGHistoric.Size = new System.Drawing.Size(859, 275);
			this.UGHistoric.TabIndex = 0;
			// 
			// UDHistoric
			// 
			this.UDHistoric.Band.Columns.AddRange(new object[] {
																   ultraDataColumn1,
																   ultraDataColumn2,
																   ultraDataColumn3,
																   ultraDataColumn4,
																   ultraDataColumn5,
																   ultraDataColumn6,
																   ultraDataColumn7,
																   ultraDataColumn8});
			ultraDataColumn1.DataType = typeof(int);
			ultraDataColumn8.DataType = typeof(int);
			// 
			// ultraTabPageControl2
			// 
			this.ultraTabPageControl2.Controls.Add(this.txtError);
			this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl2.Name = "ultraTabPageControl2";
			this.ultraTabPageControl2.Size = new System.Drawing.Size(870, 283);
			// 
			// txtError
			// 
			appearance8.BackColor = System.Drawing.Color.White;
			appearance8.BackColor2 = System.Drawing.Color.Silver;
			appearance8.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			this.txtError.Appearance = appearance8;
			this.txtError.Location = new System.Drawing.Point(5, 5);
			this.txtError.Multiline = true;
			this.txtError.Name = "txtError";
			this.txtError.ReadOnly = true;
			this.txtError.Size = new System.Drawing.Size(859, 275);
			this.txtError.TabIndex = 0;
			// 
			// UGeneral
			// 
			appearance9.BackColor = System.Drawing.Color.White;
			appearance9.BackColor2 = System.Drawing.Color.White;
			appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.None;
			this.UGeneral.Appearance = appearance9;
			this.UGeneral.BackColor = System.Drawing.Color.White;
			this.UGeneral.Controls.Add(this.uGCentral);
			this.UGeneral.Controls.Add(this.uGSuperior);
			this.UGeneral.Controls.Add(this.btCancelar);
			this.UGeneral.Dock = System.Windows.Forms.DockStyle.Fill;
			this.UGeneral.Location = new System.Drawing.Point(0, 0);
			this.UGeneral.Name = "UGeneral";
			this.UGeneral.Size = new System.Drawing.Size(896, 664);
			this.UGeneral.SupportThemes = false;
			this.UGeneral.TabIndex = 0;
			// 
			// uGCentral
			// 
			appearance10.BackColor = System.Drawing.Color.White;
			appearance10.BackColor2 = System.Drawing.Color.Silver;
			appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			this.uGCentral.Appearance = appearance10;
			this.uGCentral.Controls.Add(this.uTHistorial);
			this.uGCentral.Location = new System.Drawing.Point(8, 272);
			this.uGCentral.Name = "uGCentral";
			this.uGCentral.Size = new System.Drawing.Size(880, 328);
			this.uGCentral.SupportThemes = false;
			this.uGCentral.TabIndex = 1;
			this.uGCentral.Text = "Detalles";
			this.uGCentral.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
			// 
			// uTHistorial
			// 
			appearance11.BackColor = System.Drawing.Color.White;
			appearance11.BackColor2 = System.Drawing.Color.Silver;
			this.uTHistorial.Appearance = appearance11;
			this.uTHistorial.Controls.Add(this.ultraTabSharedControlsPage1);
			this.uTHistorial.Controls.Add(this.ultraTabPageControl1);
			this.uTHistorial.Controls.Add(this.ultraTabPageControl2);
			this.uTHistorial.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uTHistorial.Location = new System.Drawing.Point(3, 16);
			this.uTHistorial.Name = "uTHistorial";
			this.uTHistorial.SharedControlsPage = this.ultraTabSharedControlsPage1;
			this.uTHistorial.Size = new System.Drawing.Size(874, 309);
			this.uTHistorial.TabIndex = 0;
			ultraTab1.Key = "History";
			ultraTab1.TabPage = this.ultraTabPageControl1;
			ultraTab1.Text = "History";
			ultraTab2.Key = "Error";
			ultraTab2.TabPage = this.ultraTabPageControl2;
			ultraTab2.Text = "Error";
			this.uTHistorial.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
																								  ultraTab1,
																								  ultraTab2});
			// 
			// ultraTabSharedControlsPage1
			// 
			this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
			this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(870, 283);
			// 
			// uGSuperior
			// 
			this.uGSuperior.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			appearance12.BackColor = System.Drawing.Color.White;
			appearance12.BackColor2 = System.Drawing.Color.Silver;
			appearance12.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			this.uGSuperior.Appearance = appearance12;
			this.uGSuperior.Controls.Add(this.btMinimize);
			this.uGSuperior.Controls.Add(this.uProgressFile);
			this.uGSuperior.Controls.Add(this.lblProduct);
			this.uGSuperior.Controls.Add(this.uProgressGeneral);
			this.uGSuperior.Controls.Add(this.lblGlobal);
			this.uGSuperior.Controls.Add(this.btDetalles);
			this.uGSuperior.Location = new System.Drawing.Point(9, 14);
			this.uGSuperior.Name = "uGSuperior";
			this.uGSuperior.Size = new System.Drawing.Size(878, 240);
			this.uGSuperior.SupportThemes = false;
			this.uGSuperior.TabIndex = 0;
			this.uGSuperior.Text = "Descarga remota de productos";
			this.uGSuperior.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
			// 
			// uProgressFile
			// 
			this.uProgressFile.Location = new System.Drawing.Point(8, 152);
			this.uProgressFile.Name = "uProgressFile";
			this.uProgressFile.Size = new System.Drawing.Size(864, 32);
			this.uProgressFile.Step = 1;
			this.uProgressFile.TabIndex = 10;
			this.uProgressFile.Text = "[Formatted]";
			// 
			// lblProduct
			// 
			this.lblProduct.BackColor = System.Drawing.Color.Transparent;
			this.lblProduct.Location = new System.Drawing.Point(16, 104);
			this.lblProduct.Name = "lblProduct";
			this.lblProduct.Size = new System.Drawing.Size(856, 40);
			this.lblProduct.TabIndex = 9;
			// 
			// uProgressGeneral
			// 
			this.uProgressGeneral.Location = new System.Drawing.Point(8, 64);
			this.uProgressGeneral.Name = "uProgressGeneral";
			this.uProgressGeneral.Size = new System.Drawing.Size(864, 32);
			this.uProgressGeneral.Step = 1;
			this.uProgressGeneral.TabIndex = 8;
			this.uProgressGeneral.Text = "[Formatted]";
			// 
			// lblGlobal
			// 
			this.lblGlobal.BackColor = System.Drawing.Color.Transparent;
			this.lblGlobal.Location = new System.Drawing.Point(8, 24);
			this.lblGlobal.Name = "lblGlobal";
			this.lblGlobal.Size = new System.Drawing.Size(856, 40);
			this.lblGlobal.TabIndex = 2;
			// 
			// btDetalles
			// 
			this.btDetalles.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.btDetalles.Location = new System.Drawing.Point(344, 199);
			this.btDetalles.Name = "btDetalles";
			this.btDetalles.Size = new System.Drawing.Size(84, 24);
			this.btDetalles.TabIndex = 1;
			this.btDetalles.Tag = "";
			this.btDetalles.Text = "View details";
			this.btDetalles.Click += new System.EventHandler(this.btDetalles_Click);
			// 
			// btCancelar
			// 
			this.btCancelar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btCancelar.Location = new System.Drawing.Point(791, 623);
			this.btCancelar.Name = "btCancelar";
			this.btCancelar.Size = new System.Drawing.Size(88, 24);
			this.btCancelar.TabIndex = 0;
			this.btCancelar.Text = "Cancel";
			this.btCancelar.Click += new System.EventHandler(this.btCancelar_Click);
			// 
			// btMinimize
			// 
			this.btMinimize.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.btMinimize.Location = new System.Drawing.Point(448, 200);
			this.btMinimize.Name = "btMinimize";
			this.btMinimize.Size = new System.Drawing.Size(84, 24);
			this.btMinimize.TabIndex = 11;
			this.btMinimize.Tag = "";
			this.btMinimize.Text = "Minimize";
			this.btMinimize.Click += new System.EventHandler(this.btMinimize_Click);
			// 
			// KioskDownloadCatalogSimple
			// 
			this.AutoScale = false;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(896, 664);
			this.ControlBox = false;
			this.Controls.Add(this.UGeneral);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.Name = "KioskDownloadCatalogSimple";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "KioskDownloadCatalogSimple";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.KioskDownloadCatalogSimple_Closing);
			this.Load += new System.EventHandler(this.KioskDownloadCatalogSimple_Load);
			this.Closed += new System.EventHandler(this.KioskDownloadCatalogSimple_Closed);
			this.ultraTabPageControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.UGHistoric)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.UDHistoric)).EndInit();
			this.ultraTabPageControl2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtError)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.UGeneral)).EndInit();
			this.UGeneral.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uGCentral)).EndInit();
			this.uGCentral.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uTHistorial)).EndInit();
			this.uTHistorial.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uGSuperior)).EndInit();
			this.uGSuperior.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		private void btDetalles_Click(object sender, System.EventArgs e)
		{
			Colapse_Des();
		}

		/// <summary>
		/// Cancel is the only button that stops the worker. Minimize leaves it running.
		/// </summary>
		private void btCancelar_Click(object sender, System.EventArgs e)
		{
			ExitUser();
		}
		private void KioskDownloadCatalogSimple_Closed(object sender, System.EventArgs e)
		{
			
		}

		private void KioskDownloadCatalogSimple_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			
		}

		private void KioskDownloadCatalogSimple_Load(object sender, System.EventArgs e)
		{
			// Captions are set before the worker starts, so the first progress updates show
			// translated text.
			Traducir();
			HiloDescarga();
		}
		#region Miembros privados
		/// <summary>
		/// Only the three-argument constructor sets this. Traducir, SetProductProgress and the
		/// handlers that add rows all read it.
		/// </summary>
		KioskDownloadCatalogLocalization mLocale;
		KioskDownloadManager mKioskDownloadManager;
		/// <summary>
		/// True only after the worker reports that generateProducts returned true. Cerrar reads it.
		/// </summary>
		bool bDownloading;
		bool bError;
		/// <summary>
		/// The save-log handler and ExitUser write this, and GuardarLog stores it as Retry in the
		/// XML.
		/// </summary>
		bool bRetry;
		DateTime dtIni;
		#endregion
		/// <summary>
		/// Runs on the worker thread. It only writes a bool field and touches no control.
		/// </summary>
		private void OnThreadDownloadCatalogKioskEnd(bool ok)
		{
			bDownloading = ok;
		}
		private void Cerrar()
		{
			// Closes only after the worker reported success through
			// OnThreadDownloadCatalogKioskEnd.
			if (!bDownloading)
				return;
			this.Close();
		}
		
		/// <summary>
		/// Expects the product's name at index [0] and its description at [2]. A null result from
		/// GetDefinition keeps the localized unknown text in both labels.
		/// </summary>
		private void SetProductProgress(int progresspercent, object product)
		{
			try
			{
				// The value is clamped to 0–100, so 120 shows as 100 and -5 as 0.
				if (progresspercent < 0) progresspercent = 0;
				if (progresspercent > 100) progresspercent = 100;

				try
				{
					// This inner catch means a failure on the bar does not skip the label updates
					// below it.
					uProgressGeneral.Value = progresspercent;
				}
				catch{}


				string strName = mLocale.localeUnknown;
				string strDescription = mLocale.localeUnknown;

				string[] infoproducts = GetDefinition(product);
				if ( infoproducts != null )
				{
					strDescription = infoproducts[2];
					strName = infoproducts[0];
				}
				if (strDescription == null)
				{
					strDescription = "";
				}
				if (strName == null)
				{
					strName = "";
				}
				// For example, a localeUpdating of "Updating" and a name of "Disk" show "Updating:
				// Disk". A null name shows as "Updating: ".
				lblGlobal.Text = mLocale.localeUpdating + ": " + strName;
				lblProduct.Text = strDescription;
				
			}
			catch (System.Exception ex)
			{
			}

		}
		#region Gestion del KioskDownloadManager
		#region Controles de descarga de plantillas
		private void mKioskDownloadManager_OnDownloadTemplateFile(int iProgress, string strFile)
		{
			// The value is clamped before marshalling, so the UI thread always receives the
			// clamped value.
			if (iProgress < 0) iProgress = 0;
			if ( iProgress >100) iProgress = 100;
			// Off the UI thread, the call goes back into this method through
			// handle_ONDownloadTemplate. Invoke returns only after that UI-thread pass ends, and
			// on that pass InvokeRequired is false. The other handlers below follow the same
			// pattern.
			if (this.InvokeRequired)
			{
				this.Invoke(this.handle_ONDownloadTemplate ,new object[]{iProgress, strFile});
				return;
			}
			try
			{
				// Only template progress feeds the per-file bar. Product progress goes to the
				// overall bar.
				uProgressFile.Value = iProgress;
			}
			catch{}
		}
		private void mKioskDownloadManager_OnDownloadTemplateEnd(bool error, fenvavik.ProductModel.Products.Product prod)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(this.handle_ONDownloadTemplateEnded ,new object[]{error, prod});
			}
		}
		#endregion
		#region Controles de descarga de productos
		/// <summary>
		/// Adds a row with id 0, actionId 0 and a null product, to mark the start of the run.
		/// </summary>
		private void mKioskDownloadManager_OnDownloadStart()
		{
			if (this.InvokeRequired)
			{
				this.Invoke(this.handle_ONDownloadCatalogStart,null);
				return;
			}
			//Añadimos seguimiento del programa
			RellenarAccion(0,null,mLocale.localeStartProgram,"",0);
		}
		/// <summary>
		/// iLength from the manager becomes the row's ID column, which the grid hides.
		/// </summary>
		private void mKioskDownloadManager_OnDownloadProductsStart(int iLength, object product)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(this.handle_ONDownloadCatalogProductStart,new object[]{iLength, product});
				return;
			}
			//Añadimos seguimiento del programa
			RellenarAccion(iLength,product,mLocale.localeStartProduct,"",1);
		}
		private void mKioskDownloadManager_OnDownloadProductsError(object product, string errormessage)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(this.handle_ONDownloadCatalogProductError,new object[]{product, errormessage});
				return;
			}
			try
			{
				bError = true;
				// An empty message still sets bError and adds a row, but adds nothing to txtError.
				// If no text was ever collected, GuardarLog then writes its timestamped "Error"
				// text.
				if (errormessage != "")
				{
					// The newest error goes first, and it is stamped with the default DateTime
					// format rather than strFormatDate.
					txtError.Text =  Environment.NewLine + Environment.NewLine + System.DateTime.Now.ToString() + Environment.NewLine
										+ errormessage + Environment.NewLine + txtError.Text;
				}
				// Tag true means collapsed, so this only opens a closed details area. An open one
				// stays open.
				if ((bool)btDetalles.Tag)
				{
					Colapse_Des();
				}
				// The error tab is hidden in the constructor and appears only after the first
				// error.
				uTHistorial.Tabs[1].Visible = true;
				uTHistorial.Tabs[1].Selected = true;

				// id and actionId -1 mark error rows. 0, 1 and 2 mark program start, product start
				// and product end.
				RellenarAccion(-1,product,mLocale.localeError,errormessage,-1);
			}
			catch{}
		}	
		/// <summary>
		/// Logs the row with actionId 2 and the localeEndProgram caption.
		/// </summary>
		private void mKioskDownloadManager_OnDownloadProductsEnd(int iLength, object product)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(this.handle_ONDownloadCatalogProductEnd,new object[]{iLength, product});
				return;
			}
			//Añadimos seguimiento del programa
			RellenarAccion(iLength,product,mLocale.localeEndProgram,"",2);
		}
		/// <summary>
		/// Progress for each product goes through SetProductProgress, which clamps the value and
		/// updates both labels.
		/// </summary>
		private void mKioskDownloadManager_OnDownloadProducts(int iProgress, object product)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(this.handle_ONDownloadCatalogProductProgress,new object[]{iProgress, product});
				return;
			}
			SetProductProgress(iProgress, product);
		}
		private void mKioskDownloadManager_OnDownloadEnd()
		{
			if (this.InvokeRequired)
			{
				this.Invoke(this.handle_ONDownloadCatalogEnd,null);
				return;
			}
			// OK only when no product error was reported during this run. Setting DialogResult on
			// a modal form already ends it.
			if (!bError)
			{
				this.DialogResult = DialogResult.OK;
			}
			else
			{
				this.DialogResult = DialogResult.Cancel;
			}
			// For a form shown with Show rather than ShowDialog, this Close is what ends the form.
			// Setting DialogResult alone does not.
			this.Close();
		}
		private void mKioskDownloadManager_OnSaveLog(bool Retry)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(this.handle_ONSaveLogCatalog,new object[]{Retry});
				return;
			}
			// This is stored before GuardarLog so the XML records the value just received.
			bRetry = Retry;
			GuardarLog();
		}
		#endregion
		#endregion
		/// <summary>
		/// Only changes the window state. The worker and the event handlers keep running.
		/// </summary>
		private void btMinimize_Click(object sender, System.EventArgs e)
		{
			this.WindowState = FormWindowState.Minimized;
		}

		/// <summary>
		/// These public events serve as Invoke targets. The parameterless constructor subscribes
		/// each one back to the handler that uses it, so a marshalled call runs that same handler
		/// on the UI thread.
		/// </summary>
		public event fenvavik.Catalog.KioskDownloadManager.OnDownloadTemplate handle_ONDownloadTemplate;
		public event fenvavik.Catalog.KioskDownloadManager.OnDownloadTemplateEnded handle_ONDownloadTemplateEnded;
		public event fenvavik.Catalog.KioskDownloadManager.OnDownloadCatalogStart handle_ONDownloadCatalogStart;
		public event fenvavik.Catalog.KioskDownloadManager.OnDownloadCatalogProductStart handle_ONDownloadCatalogProductStart;
		public event fenvavik.Catalog.KioskDownloadManager.OnDownloadCatalogProductError handle_ONDownloadCatalogProductError;
		public event fenvavik.Catalog.KioskDownloadManager.OnDownloadCatalogProductEnd handle_ONDownloadCatalogProductEnd;
		public event fenvavik.Catalog.KioskDownloadManager.OnDownloadCatalogProductProgress handle_ONDownloadCatalogProductProgress;
		public event fenvavik.Catalog.KioskDownloadManager.OnDownloadCatalogEnd handle_ONDownloadCatalogEnd;
		public event fenvavik.Catalog.KioskDownloadManager.OnSaveLogCatalog handle_ONSaveLogCatalog;
	}
}
