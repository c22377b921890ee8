/*
 * Runs a catalog product download on a worker thread through the download manager and shows its
 * progress in a dialog, with a grid of actions and an error tab. The three-argument constructor
 * sets the products folder, deletes old log files and attaches handlers to the manager's events.
 * Load translates the texts and starts the thread, which calls generateProducts. Most manager
 * handlers use Invoke to move onto the UI thread, then add rows to UDHistoric, move the progress
 * bars or record errors in txtError and bError. The download-end handler or the Cancel button
 * closes the form, and the Closed handler saves the error text and action history into the
 * products folder.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;
using System.Threading;
using System.IO;

namespace fenvavik.Kiosk
{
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
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public delegate void delegateCatalogDownloadEnd();
		public delegate void delegateThreadDownloadEnd(bool connectionOK);
		public delegate void delegateDownloadCancelUser();
		
		public event delegateCatalogDownloadEnd	CatalogDownloadEnd;
		/// <summary>
		/// Raised from the worker thread with the result of generateProducts. HiloDescarga attaches
		/// the form's own handler to it.
		/// </summary>
		public event delegateThreadDownloadEnd	ThreadDownloadEnd;
		/// <summary>
		/// Raised by ExitUser when the user presses Cancel, before the form closes.
		/// </summary>
		public event delegateDownloadCancelUser	UserCancelDonwload;

		
		
		private fenvavik.Kiosk.KioskDownloadCatalogLocalization	mLocale;
		private fenvavik.Catalog.KioskDownloadManager				mKioskDownloadManager;

		
		private Thread			processThread;
		private Infragistics.Win.Misc.UltraLabel lblProduct;
		/// <summary>
		/// Folder for catalogError.txt and catalogAccion.xml. It is empty while only the
		/// parameterless constructor has run, so Path.Combine gives bare file names relative to the
		/// working directory.
		/// </summary>
		private string strPahtProducts = "";
		/// <summary>
		/// Timestamp format for grid rows and the saved history: hours, minutes, seconds and
		/// hundredths, then day/month/year.
		/// </summary>
		private string strFormatDate = "HH:mm:ss.ff dd/MM/yyyy";
		private bool bDownloading;
		/// <summary>
		/// Set by any product error or by user cancel. It chooses the DialogResult at download end
		/// and forces the error file to be written.
		/// </summary>
		private bool bError;
		private bool bCancelUser = false;
		/// <summary>
		/// Captured at construction and saved as DateStart of the history.
		/// </summary>
		private DateTime dtIni;

		public KioskDownloadCatalogSimple()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Tag holds the collapsed state as a bool. The designer leaves it as "", and the cast
			// in Colapse_Des would throw on that, so it is set first. Starting at false means the
			// first toggle collapses the form.
			this.btDetalles.Tag = false;
			Colapse_Des();
			this.bDownloading = false;
			this.bError = false;
			

			// strPahtProducts is still empty here, so this deletes files relative to the working
			// directory. The three-argument constructor runs it again once the path is set.
			BorrarLog();
			this.dtIni = System.DateTime.Now;
			// The Error tab stays hidden until the first product error shows it.
			this.uTHistorial.Tabs[1].Visible = false;
		}

		/// <summary>
		/// Called from the Closed handler. Writes the error text file when there is error text or
		/// bError is set, then turns each UDHistoric row into a HistoryAction and saves the whole
		/// run through ConfigManager.Save to catalogAccion.xml. Every failure is swallowed, so
		/// closing never throws from here.
		/// </summary>
		private void GuardarLog()
		{
			string file = System.IO.Path.Combine( this.strPahtProducts, "catalogError.txt");
			string fileF =  System.IO.Path.Combine( this.strPahtProducts, "catalogAccion.xml");

			if (!System.IO.Directory.Exists(this.strPahtProducts)) 
			{
				try { System.IO.Directory.CreateDirectory(this.strPahtProducts); } catch{}
			}
		
			
			// A user cancel sets bError with no text, so in that case a timestamp plus "Error" is
			// written.
			if (this.txtError.Text != "" || this.bError)
			{
				try 
				{
					if (this.txtError.Text == "")
					{
						this.txtError.Text = System.DateTime.Now.ToString(this.strFormatDate) + System.Environment.NewLine + "Error";
					}
					System.IO.StreamWriter sr = System.IO.File.CreateText(file);
					sr.Write(this.txtError.Text);
					sr.Close();
				}
				catch {}

			}

			try 
			{
				HistoryDownload hd = new HistoryDownload();
				hd.Error = this.bError;
				hd.DateStart = this.dtIni.ToString(this.strFormatDate);
				hd.FormatDate = this.strFormatDate;
				hd.UserCancel = this.bCancelUser;
				
				if (this.UDHistoric.Rows.Count > 0)
				{
					for (int i=0; i<this.UDHistoric.Rows.Count; i++)
					{
						try
						{
							HistoryAction ha = new HistoryAction();
							// A row whose ID does not parse is skipped by the inner catch, and the
							// remaining rows are still saved. The keys, including "Acction", must
							// match the designer's column names.
							ha.ID = int.Parse(this.UDHistoric.Rows[i]["ID"].ToString());
							ha.WorType = this.UDHistoric.Rows[i]["WorkType"].ToString();
							ha.Code = this.UDHistoric.Rows[i]["Code"].ToString();
							ha.Action  = this.UDHistoric.Rows[i]["Acction"].ToString();
							ha.Name = this.UDHistoric.Rows[i]["Name"].ToString();
							ha.Description = this.UDHistoric.Rows[i]["Description"].ToString();
							ha.Date = this.UDHistoric.Rows[i]["Date"].ToString();
							hd.Actions.Add(ha);
						}
						catch{}
					}
				}
				hd.DateEnd = System.DateTime.Now.ToString(this.strFormatDate);
				fenvavik.utils.ConfigManager.Save(fileF,hd);
			}
			catch{}
		}

		/// <summary>
		/// Removes both log files so results from an earlier run do not remain. Delete failures are
		/// ignored.
		/// </summary>
		private void BorrarLog()
		{
			string file = System.IO.Path.Combine( this.strPahtProducts, "catalogError.txt");
			string fileF =  System.IO.Path.Combine( this.strPahtProducts, "catalogAccion.xml");

			if (System.IO.File.Exists(file))
			{
				try {System.IO.File.Delete(file);}catch{}
			}

			if (System.IO.File.Exists(fileF))
			{
				try {System.IO.File.Delete(fileF);}catch{}
			}
		}

		/// <summary>
		/// Adds one grid row in the column order ID, WorkType, Code, Acction, Name, Description,
		/// Date. WorkType, Code and Name come from GetDefinition entries 0, 1 and 2. Description is
		/// entry 3 unless extradetalles is non-empty.
		/// </summary>
		private void RellenarAccion(int id, object product, string action, string extradetalles)
		{
			int iUltimo = 7;
			object[] rowData = new object[iUltimo];
			for (int i=0; i<iUltimo; i++)
			{
				rowData[i] = new object();
			}
			string[] strDefinition = this.GetDefinition(product);

			// Callers pass 0 for the start row, -1 for errors, and the manager's count for product
			// start and end.
			rowData[0] = id;
			rowData[1] = strDefinition[0];
			rowData[2] = strDefinition[1];
			rowData[3] = action;
			rowData[4] = strDefinition[2];
			if (extradetalles != "")
			{
				rowData[5] = extradetalles;
			}
			else
			{
				rowData[5] = strDefinition[3];
			}
			rowData[6] = System.DateTime.Now.ToString(this.strFormatDate);

			this.UDHistoric.Rows.Add(rowData);
		}

		/// <summary>
		/// Runs this() first, so the designer setup, collapse and first BorrarLog happen before the
		/// path is known. With a null manager, no handlers are attached.
		/// </summary>
		public KioskDownloadCatalogSimple(fenvavik.Catalog.KioskDownloadManager kioskDownloadManager, KioskDownloadCatalogLocalization locale, string pathProducts) : this()
		{
			this.strPahtProducts = pathProducts;
			BorrarLog();
			this.mLocale = locale;
			this.mKioskDownloadManager = kioskDownloadManager;
			if (this.mKioskDownloadManager != null)
			{
				this.mKioskDownloadManager.OnDownloadTemplateFile+=new fenvavik.Catalog.KioskDownloadManager.OnDownloadTemplate(mKioskDownloadManager_OnDownloadTemplateFile);
				this.mKioskDownloadManager.OnDownloadTemplateEnd+=new fenvavik.Catalog.KioskDownloadManager.OnDownloadTemplateEnded(mKioskDownloadManager_OnDownloadTemplateEnd);
				this.mKioskDownloadManager.OnDownloadStart+=new fenvavik.Catalog.KioskDownloadManager.OnDownloadCatalogStart(mKioskDownloadManager_OnDownloadStart);
				this.mKioskDownloadManager.OnDownloadProductsStart+=new fenvavik.Catalog.KioskDownloadManager.OnDownloadCatalogProductStart(mKioskDownloadManager_OnDownloadProductsStart);
				this.mKioskDownloadManager.OnDownloadProductsError+=new fenvavik.Catalog.KioskDownloadManager.OnDownloadCatalogProductError(mKioskDownloadManager_OnDownloadProductsError);
				this.mKioskDownloadManager.OnDownloadProductsEnd+=new fenvavik.Catalog.KioskDownloadManager.OnDownloadCatalogProductEnd(mKioskDownloadManager_OnDownloadProductsEnd);
				this.mKioskDownloadManager.OnDownloadProducts+=new fenvavik.Catalog.KioskDownloadManager.OnDownloadCatalogProductProgress(mKioskDownloadManager_OnDownloadProducts);
				this.mKioskDownloadManager.OnDownloadEnd+=new fenvavik.Catalog.KioskDownloadManager.OnDownloadCatalogEnd(mKioskDownloadManager_OnDownloadEnd);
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

		#region Métodos Privados
		
		/// <summary>
		/// Copies locale strings into the title, buttons, tabs and grid headers. It reads mLocale,
		/// which only the three-argument constructor sets.
		/// </summary>
		private void Traducir()
		{
			
			this.Text = this.mLocale.localeFormTitle;
			
			this.uGSuperior.Text = this.mLocale.localeFormTitle;
			this.btDetalles.Text = this.mLocale.localeViewDettalles;
			this.UGHistoric.Text = this.mLocale.localeDetalles;

			this.uTHistorial.Tabs[0].Text = this.mLocale.localeHeaderHistory;
			this.uTHistorial.Tabs[1].Text = this.mLocale.localeHeaderError;

			// cabeceras columnas
			this.UGHistoric.DisplayLayout.Bands[0].Columns["ID"].Header.Caption = this.mLocale.localeColumID;
			this.UGHistoric.DisplayLayout.Bands[0].Columns["WorkType"].Header.Caption = this.mLocale.localeColumWorkType;
			this.UGHistoric.DisplayLayout.Bands[0].Columns["Code"].Header.Caption = this.mLocale.localeColumCode;
			this.UGHistoric.DisplayLayout.Bands[0].Columns["Acction"].Header.Caption = this.mLocale.localeColumAction;
			this.UGHistoric.DisplayLayout.Bands[0].Columns["Name"].Header.Caption = this.mLocale.localeColumName;
			this.UGHistoric.DisplayLayout.Bands[0].Columns["Description"].Header.Caption = this.mLocale.localeColumDescription;
			this.UGHistoric.DisplayLayout.Bands[0].Columns["Date"].Header.Caption = this.mLocale.localeColumDate;


			this.btCancelar.Text = this.mLocale.localeCancel;
		}
		/// <summary>
		/// Attaches the thread-end handler, then starts the worker. Each call adds another
		/// subscription; Load calls it once.
		/// </summary>
		private void HiloDescarga()
		{
			this.ThreadDownloadEnd += new delegateThreadDownloadEnd(this.OnThreadDownloadCatalogKioskEnd);

			this.processThread = new Thread( new ThreadStart(this.LanzarDescarga));

			this.processThread.Start();
		}
		/// <summary>
		/// Runs on the worker thread. If generateProducts throws, the message is reported as an
		/// error with a null product and the end handler runs, which closes the form with Cancel.
		/// ThreadDownloadEnd is then raised with result, which stays false after an exception.
		/// </summary>
		private void LanzarDescarga()
		{
			
			bool result = false;
			string strError = "";
			try
			{
				result = this.mKioskDownloadManager.generateProducts(ref strError);
			}
			catch (System.Exception ex)
			{
				this.bDownloading = false;
				try
				{
					this.mKioskDownloadManager_OnDownloadProductsError(null, ex.Message);
					this.mKioskDownloadManager_OnDownloadEnd();
				}
				catch {}
			}
			
			
			this.ThreadDownloadEnd(result);
		}
		/// <summary>
		/// Sets Cancel and flags both bError and bCancelUser so the saved history marks a user
		/// cancel. It notifies subscribers and then closes, which triggers GuardarLog.
		/// </summary>
		private void ExitUser()
		{
			this.DialogResult = DialogResult.Cancel;
			this.bError = true;
			this.bCancelUser = true;
			if (this.UserCancelDonwload != null)
			{
				this.UserCancelDonwload();
			}
			this.Close();
		}
		/// <summary>
		/// Flips Tag. True gives height 376 with the details hidden, and false gives 696 with them
		/// shown. The constructor's call turns false into true, so the form starts collapsed, and
		/// "View details" then expands it.
		/// </summary>
		private void Colapse_Des()
		{
			this.btDetalles.Tag = !(bool)this.btDetalles.Tag;
			if ((bool)this.btDetalles.Tag)
			{
				this.Size = new Size(this.Width, 376);
				this.uGCentral.Visible = false;
			}
			else
			{
				this.Size = new Size(this.Width, 696);
				this.uGCentral.Visible = true;
			}
		}
		private void MostrarError()
		{
		}
		/// <summary>
		/// Clamps the percent to 0..100, so 130 becomes 100 and -5 becomes 0, and sets the overall
		/// bar. The labels show the category (entry 0) and product name (entry 2), use
		/// localeUnknown when GetDefinition returns null, and use "" for null entries. All
		/// exceptions are ignored.
		/// </summary>
		private void SetProductProgress(int progresspercent, object product)
		{
			try 
			{
				if (progresspercent <0)
				{
					progresspercent=0;
				}

				if (progresspercent > 100)
				{
					progresspercent = 100;
				}

				try
				{
					this.uProgressGeneral.Value = progresspercent;
				}
				catch
				{}

				string strNameCategory=this.mLocale.localeUnknown;
				string strNameProd=this.mLocale.localeUnknown;

				string[] strDefinition = this.GetDefinition(product);

				if (strDefinition != null)
				{
					strNameProd = strDefinition[2];
					strNameCategory = strDefinition[0];
				}

				if (strNameProd == null)
					strNameProd = "";
				if (strNameCategory == null)
					strNameCategory = "";

				this.lblGlobal.Text = this.mLocale.localeUpdating + ": "+strNameCategory;
				this.lblProduct.Text = strNameProd;
			}
			catch (System.Exception)
			{
			}
		}

		private void SaveLog()
		{

		}
		#endregion
		
		#region Generated Members
		/// <summary>
		/// Designer layout. The grid band and UDHistoric share the keys ID through Date, with ID
		/// hidden and typed int. The Error page sits off-screen until its tab is selected.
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
			ultraGridColumn2.Width = 105;
			ultraGridColumn3.Header.VisiblePosition = 1;
			ultraGridColumn3.Width = 132;
			ultraGridColumn4.Header.VisiblePosition = 2;
			ultraGridColumn4.Width = 143;
			ultraGridColumn5.Header.VisiblePosition = 3;
			ultraGridColumn5.Width = 163;
			ultraGridColumn6.Header.VisiblePosition = 4;
			ultraGridColumn6.Width = 179;
			ultraGridColumn7.Header.VisiblePosition = 5;
			ultraGridColumn7.Width = 116;
			ultraGridBand1.Columns.AddRange(new object[] {
															 ultraGridColumn1,
															 ultraGridColumn2,
															 ultraGridColumn3,
															 ultraGridColumn4,
															 ultraGridColumn5,
															 ultraGridColumn6,
															 ultraGridColumn7});
			this.UGHistoric.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
			appearance2.BackColor = System.Drawing.Color.Transparent;
			this.UGHistoric.DisplayLayout.Override.ActiveCellAppearance = appearance2;
			appearance3.BackColor = System.Drawing.Color.Transparent;
			this.UGHistoric.DisplayLayout.Override.ActiveRowAppearance = appearance3;
			appearance4.BackColor = System.Drawing.Color.Transparent;
			this.UGHistoric.DisplayLayout.Override.CardAreaAppearance = appearance4;
			appearance5.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(168)), ((System.Byte)(167)), ((System.Byte)(191)));
			appearance5.BackColor2 = System.Drawing.Color.FromArgb(((System.Byte)(112)), ((System.Byte)(111)), ((System.Byte)(145)));
			appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance5.FontData.BoldAsString = "True";
			appearance5.FontData.Name = "Arial";
			appearance5.FontData.SizeInPoints = 10F;
			appearance5.ForeColor = System.Drawing.Color.White;
			appearance5.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
			this.UGHistoric.DisplayLayout.Override.HeaderAppearance = appearance5;
			this.UGHistoric.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
			appearance6.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(168)), ((System.Byte)(167)), ((System.Byte)(191)));
			appearance6.BackColor2 = System.Drawing.Color.FromArgb(((System.Byte)(112)), ((System.Byte)(111)), ((System.Byte)(145)));
			appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			this.UGHistoric.DisplayLayout.Override.RowSelectorAppearance = appearance6;
			appearance7.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(251)), ((System.Byte)(230)), ((System.Byte)(148)));
			appearance7.BackColor2 = System.Drawing.Color.FromArgb(((System.Byte)(238)), ((System.Byte)(149)), ((System.Byte)(21)));
			appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			this.UGHistoric.DisplayLayout.Override.SelectedRowAppearance = appearance7;
			this.UGHistoric.Location = new System.Drawing.Point(5, 5);
			this.UGHistoric.Name = "UGHistoric";
			this.UGHistoric.Size = new System.Drawing.Size(859, 275);
			this.UGHistoric.TabIndex = 0;
			// 
			// UDHistoric
			// 
			ultraDataColumn1.DataType = typeof(int);
			this.UDHistoric.Band.Columns.AddRange(new object[] {
																   ultraDataColumn1,
																   ultraDataColumn2,
																   ultraDataColumn3,
																   ultraDataColumn4,
																   ultraDataColumn5,
																   ultraDataColumn6,
																   ultraDataColumn7});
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
			appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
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
			this.uGSuperior.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Top) 
				| System.Windows.Forms.AnchorStyles.Right)));
			appearance12.BackColor = System.Drawing.Color.White;
			appearance12.BackColor2 = System.Drawing.Color.Silver;
			appearance12.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			this.uGSuperior.Appearance = appearance12;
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
			this.btDetalles.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.btDetalles.Location = new System.Drawing.Point(401, 199);
			this.btDetalles.Name = "btDetalles";
			this.btDetalles.Size = new System.Drawing.Size(84, 24);
			this.btDetalles.TabIndex = 1;
			this.btDetalles.Tag = "";
			this.btDetalles.Text = "View details";
			this.btDetalles.Click += new System.EventHandler(this.btDetalles_Click);
			// 
			// btCancelar
			// 
			this.btCancelar.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btCancelar.Location = new System.Drawing.Point(791, 623);
			this.btCancelar.Name = "btCancelar";
			this.btCancelar.Size = new System.Drawing.Size(88, 24);
			this.btCancelar.TabIndex = 0;
			this.btCancelar.Text = "Cancel";
			this.btCancelar.Click += new System.EventHandler(this.btCancelar_Click);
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
			this.MinimizeBox = false;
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
		
		#region Private Members
		private void btDetalles_Click(object sender, System.EventArgs e)
		{
			Colapse_Des();
		}

		private void btCancelar_Click(object sender, System.EventArgs e)
		{
			this.ExitUser();
		}

		/// <summary>
		/// Runs after closing, so it sees the final bError, error text and every grid row.
		/// </summary>
		private void KioskDownloadCatalogSimple_Closed(object sender, System.EventArgs e)
		{
			this.GuardarLog();
		}

		private void KioskDownloadCatalogSimple_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
		}

		/// <summary>
		/// Translates first, then starts the download, so progress texts are set before any event
		/// arrives.
		/// </summary>
		private void KioskDownloadCatalogSimple_Load(object sender, System.EventArgs e)
		{
			Traducir();
			HiloDescarga();
		}

		/// <summary>
		/// Raised on the worker thread; stores generateProducts' result.
		/// </summary>
		private void OnThreadDownloadCatalogKioskEnd(bool ok)
		{
			this.bDownloading = ok;
		}

		/// <summary>
		/// Closes only while bDownloading is true.
		/// </summary>
		private void Cerrar()
		{
			if (!this.bDownloading) return;
			this.Close();
		}

		#endregion

		#region Events

		#region Local

		#region Manager

		/// <summary>
		/// Clamps the same way as SetProductProgress and moves the per-file bar. Assignment errors
		/// are ignored.
		/// </summary>
		private void mKioskDownloadManager_OnDownloadTemplateFile(int iProgress, string strFile)
		{
			if (iProgress <0)
			{
				iProgress=0;
			}

			if (iProgress > 100)
			{
				iProgress = 100;
			}

			try
			{
				this.uProgressFile.Value = iProgress;
			}
			catch
			{}
		}
		private void mKioskDownloadManager_OnDownloadTemplateEnd(bool error, fenvavik.ProductModel.Products.Product prod)
		{
			
		}
		/// <summary>
		/// Adds the start row with id 0 and no product.
		/// </summary>
		private void mKioskDownloadManager_OnDownloadStart()
		{
			this.RellenarAccion(0,null,this.mLocale.localeStartProgram, "");
		}
		
		/// <summary>
		/// When called from the worker, it re-runs itself on the UI thread with the same arguments
		/// through Invoke and returns. The worker waits until the UI call finishes.
		/// </summary>
		private void mKioskDownloadManager_OnDownloadProductsStart(int iLength, object product)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new fenvavik.Catalog.KioskDownloadManager.OnDownloadCatalogProductStart(mKioskDownloadManager_OnDownloadProductsStart), new object[] {iLength, product});
				return;
			}
			this.RellenarAccion(iLength,product,this.mLocale.localeStartProduct, "");
		}
		/// <summary>
		/// Sets bError, expands the details if collapsed, shows and selects the Error tab, and adds
		/// a row with id -1 whose description is the message.
		/// </summary>
		private void mKioskDownloadManager_OnDownloadProductsError(object product, string errormessage)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new fenvavik.Catalog.KioskDownloadManager.OnDownloadCatalogProductError(mKioskDownloadManager_OnDownloadProductsError), new object[] {product, errormessage});
				return;
			}
			this.bError = true;
			if (errormessage != "")
			{
                if (errormessage == "")
				{
					errormessage = "Error";
				}

				// Prepends the message so the newest error appears first, each entry as blank
				// lines, a timestamp, the message, then the older text.
				this.txtError.Text = System.Environment.NewLine + System.Environment.NewLine + System.DateTime.Now.ToString() + System.Environment.NewLine + errormessage + System.Environment.NewLine + this.txtError.Text; 
			}
			if ((bool)this.btDetalles.Tag)
			{
				Colapse_Des();
			}
			this.uTHistorial.Tabs[1].Visible = true;
			this.uTHistorial.Tabs[1].Selected = true;

			this.RellenarAccion(-1, product, this.mLocale.localeError, errormessage);
		}

		private void mKioskDownloadManager_OnDownloadProductsEnd(int iLength, object product)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new fenvavik.Catalog.KioskDownloadManager.OnDownloadCatalogProductEnd(mKioskDownloadManager_OnDownloadProductsEnd), new object[] {iLength, product});
				return;
			}
			// The end row for a product uses localeEndProgram as its action.
			this.RellenarAccion(iLength, product, this.mLocale.localeEndProgram, "");
		}
		private void mKioskDownloadManager_OnDownloadProducts(int iProgress, object product)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new fenvavik.Catalog.KioskDownloadManager.OnDownloadCatalogProductProgress(mKioskDownloadManager_OnDownloadProducts), new object[] {iProgress, product});
				return;
			}
			this.SetProductProgress(iProgress, product);
		}
		/// <summary>
		/// Chooses OK or Cancel from bError, then closes. This raises Closed, which saves the logs.
		/// </summary>
		private void mKioskDownloadManager_OnDownloadEnd()
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new fenvavik.Catalog.KioskDownloadManager.OnDownloadCatalogEnd(mKioskDownloadManager_OnDownloadEnd));
				return;
			}
			if (!this.bError)
			{
				this.DialogResult = DialogResult.OK;
			}
			else
			{
				this.DialogResult = DialogResult.Cancel;
			}
			this.Close();
		}
		#endregion

		#endregion

		#endregion
	}
}
