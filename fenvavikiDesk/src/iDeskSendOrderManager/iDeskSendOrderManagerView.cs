/*
 * Hosts the order-sending screen: a grid of local orders with their send and payment state, plus
 * the progress, statistics and proxy settings for the send that is running. The constructor takes
 * the database, send manager, web services, texts and configuration, fills the controls,
 * translates them and loads the order list. HistorialDirectorios rebuilds every grid row from the
 * database, and the handlers on the grid act on those rows by cell position. The send manager
 * raises its events on its own thread; each handler first checks ShowsSendEvents and then
 * re-enters itself through Invoke, so controls are only touched on the view's thread. When the
 * view becomes visible again it redraws the progress from orderManager.SendOrderData, which covers
 * any events it skipped while hidden.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinProgressBar;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinDataSource;
using fenvavik.CommonControls;
using fenvavik.iDesk.Common;
using fenvavik.OrderWebServices;
using fenvavik.CustomerWebServices;
using fenvavik.utils.Diagnostic;
using fenvavik.utils.MultiLanguage;
using fenvavik.OrderManager;
using fenvavik.OrderModel;

namespace fenvavik.iDesk.iDeskSendOrderManager 
{
	public partial class iDeskSendOrderManagerView : UserControl{
		
		#region Private constants
		private const string FILE_NAME = "iDeskSendOrderManagerView.cs";
		private const string CLASS_NAME = "iDeskSendOrderManagerView";
		#endregion
		#region Variables privadas
		
		Infragistics.Win.Misc.UltraGroupBox gbWaitImage;
		private UltraProgressBar uProgressOrder;
		private UltraProgressBar uProgressFile;
		private Label lblOrder;
		private Label lbPrepareProgress;
		private Label lbEstatistics_ElapsedTime;
		private Label lbEstatistics_RemainingTimeText;
		private fenvavik.CommonControls.iDeskInfraButtonStyle3 ButtonResend;
		public UltraGrid uGridPendientes;

		Bitmap bmpConectando;
		Bitmap bmpPreparando;
		Bitmap btnButtonNormal;
		Bitmap btnButtonSelected;
		Color colorButtonNormal;
		UltraPictureBox ultraPictureBox1;
		iDeskInfraButtonStyle3 btnExportar;
		LinkLabel lbTPVPaymentLink;
		Panel pnlPaymentInfo;
		UltraPictureBox pbInfoPicture;
		Label lbPaymentInfo;

		Color colorButtonSelected;
		/// <summary>
		/// Backing delegates for the OpenTPV, ResendToCdOrFolder and DuplicateOrder events below; s
		/// is called by OnOrderManager_OpenTPV.
		/// </summary>
		OpenTPVEventHandler s;
		ResendToCdOrFolderEventHandler t;
		DuplicateOrderEventHandler u;
		UltraTabPageControl ultraTabPageControl3;
        private UltraGroupBox gbOptions;
        private UltraButton btnConfiguration;
        private SendStepControl ctrlSendStep;

        private System.ComponentModel.IContainer components;

		private System.Windows.Forms.CheckBox ckbUserConfigUseProxy;
		private UltraTextEditor tbxUserConfigProxyPort;
		private Label lbUserConfigProxyPort;
		private Label lbUserConfigProxyAddress;
		private UltraTextEditor tbxUserConfigProxyAddress;
		private iDeskInfraButtonStyle3 ButtonDelete;
		private UltraGroupBox uGrpBoxSend;
		private UltraGroupBox uGrpBoxRecords;
		private Label lblProxy;
		private UltraGroupBox uGrpBoxAdvanced;
		private UltraGroupBox gbProxyConfig;
		private Label lblSend;
		private UltraTextEditor tbxUserConfigProxyUser;
		private Label lbUserConfigProxyUser;
		private UltraTextEditor tbxUserConfigProxyPwd;
		private Label lbUserConfigProxyPwd;
		private iDeskInfraButtonStyle3 btnDuplicateOrder;
		private iDeskInfraButtonStyle3 btnCancelOrder;
		private Label lbEstatistics_StartTime;
		private Label lbEstatistics_EndTime;
		private Label lbEstatistics_BytesPerSecond;
		private Label lbEstatistics_Bytes;
		private Label lbEstatistics_RemainingTime;
		private AnimatedPictureBox ctrlAnimatedPicture;
		private UltraTabControl tcTabMain;
		private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		private UltraTabPageControl ultraTabPageControl1;
		private UltraTabPageControl ultraTabPageControl2;
		private UltraButton btnShowHistory;
		private UltraButton btnSendOrders;
		private Label lbEstatistics_TotalBytes;
		private Label lbTotalFiles;
		private Label lbCurrentIndex;
		private UltraTabSharedControlsPage ultraTabSharedControlsPage2;
		private UltraTabPageControl ultraTabPageControl4;
		private UltraTabPageControl ultraTabPageControl5;
		private UltraTabPageControl ultraTabPageControl7;
		private UltraPictureBox pbWarningIcon;
		private UltraTabPageControl ultraTabPageControl8;
		private UltraTabControl tcTabSendProgress;
		private Fenvavik.Controles.WaitControl2 ctrlWaitProcess;
		private UltraGroupBox gbHeaderMain;
		public Panel pnlHeaderMain_LineBottom;
		private Label lbEstatistics_StartTimeText;
		private Label lbEstatistics_EndTimeText;
		private Label lbEstatistics_TotalBytes_Separator;
		private Label lbEstatistics_BytesPerSecondText;
		private Label lbCurrentIndex_Separator;
		private Label lbEstatistics_BytesText;
		private Label lbTotalFiles_Text;
		private UltraGroupBox ultraGroupBox2;
		public Panel pnlLine_SendOptions_Top;
		private UltraGroupBox ultraGroupBox3;
		public Panel panel1;
		private Panel pnlError;
		private UltraPictureBox pbErrorPicture;
		private Label lbError;
		public Panel pnlLine_SeparationVertical;

		/// <summary>
		/// Used as the owner of message boxes and read by ShowsSendEvents, so TheParentForm must be
		/// set before the send manager raises events on a view that has a handle; a null value
		/// there throws.
		/// </summary>
		private Form parentform;

		private SendOrderManager orderManager;
		private DBOrderManager dbOrderManager;

		private Config ideskconfig;
		private UserConfig userConfig;

		private OrderWebServices.OrderWebServices wsOrders;
		private CustomerWebServices.CustomerWebServices wsCustomers;

		private iDeskMessageBoxControllerNew progressDlg;
		private iDeskMessageBoxControllerNew oMessageBoxControl;

		private iDeskSendOrderManagerLocalization localization;
		private iDeskSendOrderManagerAppearance appearance;
		private DiccionarioPlus translator;


		/// <summary>
		/// Row source of uGridPendientes: HistorialDirectorios adds object arrays in a fixed order,
		/// and other handlers read cells 0, 1, 9, 10 and 12 by position, so that order must not
		/// change.
		/// </summary>
		private UltraDataSource dsHistorial;
		private string dealerOrderNumberDuplicated;
		private bool exportingbysending = false;
		private object sync = new object();
		private string duplicatemessage = "";
		private IDeskSoftwareConfig softwareConfig;
		/// <summary>
		/// Key of the send-progress tab to reselect when the view is shown again; it starts at the
		/// nothing-to-do tab.
		/// </summary>
		private string lastprogresstab = "";
		#endregion
		#region Constructor público

		/// <summary>
		/// Constructor
		/// </summary>
		public iDeskSendOrderManagerView(DBOrderManager dbOrderManager, SendOrderManager orderManager, OrderWebServices.OrderWebServices wsOrders, CustomerWebServices.CustomerWebServices wsCustomers, 
					iDeskSendOrderManagerAppearance appearance, iDeskSendOrderManagerLocalization localization, DiccionarioPlus translator, UserConfig userconfig, Config ideskconfig, 
					iDeskMessageBoxControllerNew messageboxcontrol, IDeskSoftwareConfig softwareConfig)
		{
			// Registers the SendOrder trace before any other constructor step runs.
			IxTrace.Add("SendOrder", IxTrace.BasePath, "Envio", "Logenvio.txt", 10485760, 2);
			// Must come before the steps below, since each of them uses designer-created controls.
			InitializeComponent();
			lbEstatistics_ElapsedTime.Visible = false;
			this.ideskconfig = ideskconfig;
			this.userConfig = userconfig;
			this.dbOrderManager = dbOrderManager;
			this.wsOrders = wsOrders;
			this.wsCustomers = wsCustomers;
			this.translator = translator;
			this.orderManager = orderManager;
			this.oMessageBoxControl = messageboxcontrol;
			this.appearance = appearance;
			this.localization = localization;
			this.softwareConfig = softwareConfig;
			// The field is kept equal to the selected tab so that OnForm_VisibleChanged can
			// restore it.
			tcTabSendProgress.SelectedTab = tcTabSendProgress.Tabs["PROGRESS_NOTHINGTODO"];
			lastprogresstab = "PROGRESS_NOTHINGTODO";
		    // Clears the step indicator until a send reports a step.
		    ctrlSendStep.SetStep(null);
			this.btnCancelOrder.Visible = false;
			LoadBitmaps();
			LoadAppearance();
            LoadControlSendStep();
            // Passing false resets the indicators for the idle state, whereas
            // OnOrderManager_StartSend passes true when a send begins.
            ResetProgress(false);
            SetUserConfig();
            // Localize ends by calling HistorialDirectorios, so the grid is already filled with
            // translated rows before ShowOrdersHistory runs.
            Localize();
			this.ShowOrdersHistory();
			UpdateButtonsStatus();
		}
		#endregion

		#region Métodos privados
		/// <summary>
		/// Either bitmap is null if its resource cannot be read, because LoadBitmapFromResource
		/// returns null instead of throwing.
		/// </summary>
		private void LoadBitmaps() {
			bmpPreparando = LoadBitmapFromResource("AnimacionEspera_Preparacion.png");
			bmpConectando = LoadBitmapFromResource("AnimacionEspera_ConectandoyFinalizando.png");
		}
        /// <summary>
        /// Prefixes the resource namespace to the file name and builds a Bitmap from the manifest
        /// stream; a missing resource or any exception, such as unreadable image data, gives null.
        /// The stream is left open, as GDI+ needs it for the lifetime of a Bitmap made from a
        /// stream.
        /// </summary>
        private Bitmap LoadBitmapFromResource(string resourceName) {
            try {
                string baseName = "fenvavik.iDesk.iDeskSendOrderManager.Resources.";
                string resourceFull = baseName + resourceName;
                Assembly assemby = Assembly.GetExecutingAssembly();
                if (assemby != null) {
                    Stream str = assemby.GetManifestResourceStream(resourceFull);
                    if (str != null) {
                        Bitmap bmp = new Bitmap(str);
                        return bmp;
                    }
                }
            } catch {
            }
            return null;
        }
		#endregion
		#region Métodos públicos

		/// <summary>
		/// Write-only; see the parentform field for why it must be set.
		/// </summary>
		public Form TheParentForm {
			set { parentform = value; }
		}

		/// <summary>
		/// Rebuilds the localization object from the translator on each call, replacing the one
		/// passed to the constructor, so a later call picks up a language change. Grid columns are
		/// addressed by key, and a missing key throws.
		/// </summary>
		public void Localize() {
			localization = new iDeskSendOrderManagerLocalization(translator);
			this.lblSend.Text = translator.Literal("SendOrder_NothingToSend");
			
			this.Text = localization.LocaleSendOrderTitle;
			this.lblProxy.Text = localization.LocaleSendOrderAdvancedSetup;
			this.ButtonResend.Text =localization.LocaleSendOrderReprocess;
			this.ButtonDelete.Text = localization.LocaleSendOrderDelete;
			this.btnCancelOrder.Text = localization.LocaleCancelSendOrder;
			this.btnDuplicateOrder.Text = localization.LocaleDuplicateOrder;
			this.lbUserConfigProxyAddress.Text = localization.LocaleUserConfigProxyAddress;
			this.lbUserConfigProxyPort.Text = localization.LocaleUserConfigProxyPort;
			this.ckbUserConfigUseProxy.Text = localization.LocaleUserConfigUseProxy;
			this.lbUserConfigProxyUser.Text = localization.LocaleUserConfigProxyUser;
			this.lbUserConfigProxyPwd.Text = localization.LocaleUserConfigProxyPwd;

			
			this.lbPaymentInfo.Text = translator.Literal("MsgPendingPagoDiferido1", "");
			this.lbTPVPaymentLink.Text = translator.Literal("MSGPayOrderLink");

			// Only header captions change here; the row texts are rebuilt by the
			// HistorialDirectorios call at the end.
			this.uGridPendientes.DisplayLayout.Bands[0].Columns["Origen"].Header.Caption = localization.LocaleSendOrderOrigen;
			this.uGridPendientes.DisplayLayout.Bands[0].Columns["Pedido"].Header.Caption = localization.LocaleSendOrderOrder;
			this.uGridPendientes.DisplayLayout.Bands[0].Columns["Ficheros"].Header.Caption = localization.LocaleSendOrderFiles;
			this.uGridPendientes.DisplayLayout.Bands[0].Columns["Estado"].Header.Caption = localization.LocaleSendOrderState;
			this.uGridPendientes.DisplayLayout.Bands[0].Columns["Nombre"].Header.Caption = localization.LocaleSendOrderProjectName;
			this.uGridPendientes.DisplayLayout.Bands[0].Columns["Estado2"].Header.Caption = localization.LocaleSendOrderState;
			this.uGridPendientes.DisplayLayout.Bands[0].Columns["SizeMB"].Header.Caption = localization.LocaleSizeMB;
			this.uGridPendientes.DisplayLayout.Bands[0].Columns["Fecha"].Header.Caption = localization.LocaleSendOrderFecha;
			this.uGridPendientes.DisplayLayout.Bands[0].Columns["EstadoPago"].Header.Caption = localization.LocaleSendOrderPago;

			this.lbEstatistics_RemainingTimeText.Text = localization.LocaleEstatistics_RemainingTime;
			this.lbEstatistics_StartTimeText.Text = localization.LocaleEstatistics_StartTime;
			this.lbEstatistics_EndTimeText.Text = localization.LocaleEstatistics_EndTime;
			this.lbEstatistics_BytesPerSecondText.Text = localization.LocaleEstatistics_BytesPerSecond;
			this.lbEstatistics_BytesText.Text = localization.LocaleEstatistics_BytesSended;
			this.lbTotalFiles_Text.Text = localization.LocaleSendOrderFiles;

			this.btnSendOrders.Text = localization.LocaleSendOrderEnvio;
			this.btnShowHistory.Text = localization.LocaleSendOrderHistorial;
			this.btnConfiguration.Text = localization.LocaleSendOrderConfiguracion;
			this.btnCancelOrder.Text = localization.LocaleCancelSendOrder;
			
			this.ButtonDelete.Text = localization.LocaleSendOrderDelete;
			this.ButtonResend.Text = localization.LocaleSendOrderReprocess;
			this.btnDuplicateOrder.Text = localization.LocaleDuplicateOrder;
			this.btnCancelOrder.Text = localization.LocaleCancelSendOrder;
			this.btnExportar.Text = localization.LocaleExportar;
			
			ctrlSendStep.Localize(translator);
			// The status, send and payment descriptions are stored in the rows as text, so the
			// rows must be rebuilt to show them in the new language.
			HistorialDirectorios();
			
		}
		#region Histórico de directorios
		/// <summary>
		/// Runs synchronously on the view's thread through Invoke and replaces every row with the
		/// current contents of the database.
		/// </summary>
		public void HistorialDirectorios()
		{
			if (this.InvokeRequired) {
				this.Invoke(new VoidDelegate(HistorialDirectorios));
				return;
			}
			// Para que no se pierda la selección cada vez que se actualiza el histórico.
			ArrayList alRowSelected = GetSelectedRows();
			try {
				this.uGridPendientes.SuspendLayout();
				ArrayList objLista = new ArrayList();
                // A null result leaves the list empty, so the grid is cleared below.
                Order[] listaPedidos = dbOrderManager.GetAllOrders(); 
                if (listaPedidos != null)
                {
				foreach(Order piOrdenDB in listaPedidos){
						// Only orders with a nonzero PaymentMethodID have their method loaded; the
						// rest keep the PaymentMethod they carry, and a null method is stored as
						// NO_DEFINIDO.
						if (piOrdenDB.PaymentMethodID != 0) {
							piOrdenDB.PaymentMethod = dbOrderManager.GetOrderPaymentMethod(piOrdenDB);
						}
						// Orders that MustShowOrder rejects get no row at all.
						if (MustShowOrder(piOrdenDB.StatusID, piOrdenDB.PaymentMethod)) {
							// Directorio del pedido
							string strDirectory = piOrdenDB.IOFPath.Replace("\\\\\\\\","\\").Replace("\\\\","\\");
							// The label is the last path segment of the raw IOFPath (after the last
							// \ or /). If there is no separator, the whole path is used.
							string strOrdenLabel = piOrdenDB.IOFPath.Substring(piOrdenDB.IOFPath.LastIndexOfAny(new char[] { '\\', '/' })+1);
							// The size is returned both as display text and as a number. Both go
							// into the row, and the sort handlers below sort size clicks on
							// SizeNum instead of SizeMB.
							ulong tamFicheros = 0;
							string tamStr = GetDirectorySize(strDirectory, out tamFicheros);
							// Positions in this array are the grid cells: 0 normalised directory,
							// 1 last path segment (for "C:\Orders\P001" that is "P001"), 9 status
							// id, 10 payment type as int, 12 paid flag.
							object[] objReg = new object[] { strDirectory, strOrdenLabel, GetDirectoryNumFiles(strDirectory),
								dbOrderManager.GetStatusInternalDescription(piOrdenDB.StatusID),
								GetOrderEnvelopeName(piOrdenDB), 
								GetSendStatusDescription(piOrdenDB.StatusID, piOrdenDB.PaymentMethod),
								piOrdenDB.CreationDateAndTime, tamStr, tamFicheros, piOrdenDB.StatusID, piOrdenDB.PaymentMethod != null ? (int)piOrdenDB.PaymentMethod.PaymentType : (int)(iDeskPaymentTypes.NO_DEFINIDO),
								GetPaidStatusDescription(piOrdenDB.StatusID, piOrdenDB.PaymentMethod, piOrdenDB.Paid), piOrdenDB.Paid };

							objLista.Add(objReg);
						}
				}
				}
				// The rows are cleared only after every order has been read, so an exception
				// inside the loop goes to the catch and leaves the previous rows in place.
				dsHistorial.Rows.Clear();
				foreach (object[] obj in objLista) {
					dsHistorial.Rows.Add(obj);
				}
			}
			catch (Exception e) { TraceException(e, "HistorialDirectorios"); }
			finally {
				// Runs even after a failure, restoring the selection saved before the rebuild and
				// resuming the grid layout.
				RestoreSelectedRows(alRowSelected);
				this.uGridPendientes.ResumeLayout();
			}
		}
		#endregion
		/// <summary>
		/// Initializes the form data.
		/// </summary>
		public void Initialize() {
			//Carga datos en GridPendientes
			HistorialDirectorios();
			//Inicializa los paneles
			InitializePanels();
		}

		/// <summary>
		/// When the web service is off, the proxy checkbox and label are hidden, but the saved
		/// values are still loaded into the text boxes.
		/// </summary>
		public void SetUserConfig() {
			if (!ideskconfig.UseWebService) {
				this.ckbUserConfigUseProxy.Visible = false;
				this.lblProxy.Visible = false;
			}
			this.ckbUserConfigUseProxy.Checked = userConfig.UseProxyServer;
			this.tbxUserConfigProxyAddress.Text = userConfig.ProxyServerAddress;
			this.tbxUserConfigProxyPort.Text = userConfig.ProxyServerPort.ToString();
			this.tbxUserConfigProxyUser.Text = userConfig.ProxyUser;
			this.tbxUserConfigProxyPwd.Text = userConfig.ProxyPassword;
			// Applies the proxy state to the controls now that the checkbox has its saved value.
			SetProxyConfigStatus();
		}
		#endregion

		#region Form controls events
		#region OpenTPV event
		/// <summary>
		/// The synchronized accessors lock on the instance, so subscribers added from several
		/// threads are combined without losing any.
		/// </summary>
		public event OpenTPVEventHandler OpenTPV {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { s += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { s -= value; }
		}
		#endregion

		#region ResendToCdOrFolder event
		public event ResendToCdOrFolderEventHandler ResendToCdOrFolder {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { t += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { t -= value; }
		}
		#endregion

		#region DuplicateOrder event
		public event DuplicateOrderEventHandler DuplicateOrder {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { u += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { u -= value; }
		}
		#endregion
		#region iDeskSendOrderManagerView events
		/// <summary>
		/// When the view is shown, it redraws the progress, status and prepare progress from the
		/// manager's current SendOrderData, because the handlers ignore events while
		/// ShowsSendEvents is false.
		/// </summary>
		private void OnForm_VisibleChanged(object sender, System.EventArgs e) {
			if (this.InvokeRequired) {
				this.Invoke(new EventHandler(OnForm_VisibleChanged), sender, e); 
				return; 
			}
			if (this.Visible) {
				this.RenewButtons();
				if (this.orderManager != null) {
					UpdateProgress(orderManager.SendOrderData);
					UpdateStatus(orderManager.SendOrderData);
					UpdatePrepareProgress(orderManager.SendOrderData, -1);
				}
				// Looks up the tab by the saved key; it must match a tab that exists.
				this.tcTabSendProgress.SelectedTab = this.tcTabSendProgress.Tabs[lastprogresstab];
				UpdateButtonsStatus();
				// Scanning is turned on here but is not turned off in this handler when the view
				// is hidden.
				if (this.orderManager != null)
					this.orderManager.ScanForOrders = true;
			}
		}
		// While the view has no handle (not made yet, or gone), or its window is still being made on iDesk's
		// thread (Mono answers InvokeRequired false until it is made), the handlers of the manager's events
		// touch no control and the send goes on; the view catches up when shown (OnForm_VisibleChanged).
		private bool ShowsSendEvents {
			get { return this.IsHandleCreated && (this.InvokeRequired || !this.parentform.InvokeRequired); }
		}
		// Actualiza el progreso.
		public void OnOrderManager_ImageLoaded(object sender, SendOrderEventArgs e) {
            // Invoke blocks the manager's thread until the image is updated on the view's thread;
            // on that second pass InvokeRequired is false and the body runs.
            if (!ShowsSendEvents) return;
            if (this.InvokeRequired) {
                this.Invoke(new SendImageLoadedEventHandler(OnOrderManager_ImageLoaded), sender, e);
                return;
            }
			UpdateImage(e.OrderData);
		}

		/// <summary>
		/// Called directly on the caller's thread without Invoke. It returns false when nobody is
		/// subscribed; with several subscribers the multicast delegate returns the result of the
		/// last one.
		/// </summary>
		public bool OnOrderManager_OpenTPV(object sender, ManageOrderEventArgs e) {
			 // Sólo se enteran los controles que tengan suscrito este evento
			if (this.s != null)
				return this.s(sender, e);
			else return false;
		}

		public void OnOrderManager_Status(object sender, SendOrderEventArgs e) {
			if (!ShowsSendEvents) return;
			if (this.InvokeRequired) {
				this.Invoke(new SendStatusEventHandler(OnOrderManager_Status), sender, e);
				return;
			}
			// Actualiza el estado
			UpdateStatus(e.OrderData);
		}

		/// <summary>
		/// Resets the indicators for a new send, using true in place of the idle reset the
		/// constructor performs.
		/// </summary>
		public void OnOrderManager_StartSend(object sender, SendOrderEventArgs e) {
			if (!ShowsSendEvents) return;
			if (this.InvokeRequired) {
				this.Invoke(new SendProgressEventHandler(OnOrderManager_StartSend), sender, e);
				return;
			}
			// Reinicia los progress indicator
			ResetProgress(true);
		}

		public void OnOrderManager_PrepareProgress(object sender, PrepareOrderEventArgs e) {
			if (!ShowsSendEvents) return;
			if (this.InvokeRequired) {
				this.Invoke(new PrepareProgressEventHandler(OnOrderManager_PrepareProgress), sender, e);
				return;
			}
			// Actualiza el indicador de progreso y la animación
			UpdatePrepareProgress(e.OrderData, e.ProgressPercent);
		}

		/// <summary>
		/// Each progress event updates both the bars and the animation image in the same call on
		/// the view's thread.
		/// </summary>
		public void OnOrderManager_Progress(object sender, SendOrderEventArgs e) {

			if (!ShowsSendEvents) return;
			if (this.InvokeRequired) {
				this.Invoke(new SendProgressEventHandler(OnOrderManager_Progress), sender, e);
				return;
			}
			// Actualiza el indicador de progreso y la animación
			UpdateProgress(e.OrderData);
			UpdateProgressImage(e.OrderData);
		}

		private void OnCheckBoxUserConfigUseProxy_CheckedChanged(object sender, System.EventArgs e) {
			SetProxyConfigStatus();
		}

		/// <summary>
		/// Cell 1 holds the last path segment of the order's folder, and that is what
		/// PrintOrderReceipt receives; any exception, including an empty cell, shows the
		/// cannot-resend message.
		/// </summary>
		private void OnGridPendientes_ClickCellButton(object sender, CellEventArgs e) {
			try {
				// Obtiene el directorio seleccionado
				string orderPath = e.Cell.Row.Cells[1].Value.ToString();
				PrintOrderReceipt(orderPath);
			}catch{
				oMessageBoxControl.ShowMessage(parentform, localization.LocaleCannotResend_Error1, MessageType.Information, localization.localeAceptar);
			}
		}
		
		/// <summary>
		/// Reads the status, payment type and paid flag by position and casts them directly; a
		/// failed cast is traced and leaves that row's appearance unchanged.
		/// </summary>
		private void OnGridPendientes_InitializeRow(object sender, InitializeRowEventArgs e) {
			try {
				int orderstatus = (int)e.Row.Cells[9].Value;
				int paymentmethod = (int)e.Row.Cells[10].Value;
				bool paid = (bool)e.Row.Cells[12].Value;
				string imagefile = GetImageFileByStatus(orderstatus, paymentmethod, paid);
				string imagefilepayment = GetImageFileByPayment(orderstatus, paymentmethod, paid);
				if (imagefile != "") {
					e.Row.Cells["Pedido"].Appearance.Image = AppearanceManager.LoadResourceBitmap(imagefile);
				}
				if (imagefile != "") {
					e.Row.Cells["EstadoPago"].Appearance.Image = AppearanceManager.LoadResourceBitmap(imagefilepayment);
				}
				// For example, a TPV_DEFERRED order that is still unpaid is shown underlined in
				// blue, which matches the payment cell that OnGridPendientes_Click opens; every
				// other payment cell is grey.
				if (paymentmethod == (int)iDeskPaymentTypes.TPV_DEFERRED && !paid) {
					e.Row.Cells["EstadoPago"].Appearance.FontData.Underline = DefaultableBoolean.True;
					e.Row.Cells["EstadoPago"].Appearance.ForeColor = Color.Blue;
				}
				else {
					e.Row.Cells["EstadoPago"].Appearance.FontData.Underline = DefaultableBoolean.False;
					e.Row.Cells["EstadoPago"].Appearance.ForeColor = Color.Gray;
				}
				// Rows for orders with the COULD_NOT_BE_PRINTED status are shown in bold.
				e.Row.Appearance.FontData.BoldAsString = (orderstatus == (int)ORDER_STATUS.COULD_NOT_BE_PRINTED ? "true" : "false");
			}catch(Exception x) { TraceException(x, "OnGridPendientes_InitializeRow");	}
		}

		/// <summary>
		/// The flag is set by BeforeSortChange and read by AfterSortChange; siColumn1 keeps the
		/// last SizeNum indicator so that the next click can toggle it.
		/// </summary>
		private bool bSortColumn1;
		private SortIndicator siColumn1;

		private void OnGridPendientes_BeforeSortChange(object sender, BeforeSortChangeEventArgs e) {
			try {
				bSortColumn1 = false;
				// A sort on the text size column is cancelled and flagged so that AfterSortChange
				// sorts SizeNum instead; an empty SortedColumns throws and is traced.
				if (e.SortedColumns[0].Key == "SizeMB") {
					e.SortedColumns.Clear();
					bSortColumn1 = true;
				}
			}catch(Exception x) { TraceException(x, "OnGridPendientes_BeforeSortChange"); }
		}
		
		private void OnGridPendientes_AfterSortChange(object sender, BandEventArgs e) {
			try {
				if (bSortColumn1) {
					// Starting from None, the first click gives Ascending, the second Descending,
					// and the third Ascending again.
					switch (siColumn1) {
						case SortIndicator.None:
						case SortIndicator.Descending:
							uGridPendientes.DisplayLayout.Bands[0].Columns["SizeNum"].SortIndicator = SortIndicator.Ascending;
							break;
						case SortIndicator.Ascending:
							uGridPendientes.DisplayLayout.Bands[0].Columns["SizeNum"].SortIndicator = SortIndicator.Descending;
							break;
					}
				}
				siColumn1 = uGridPendientes.DisplayLayout.Bands[0].Columns["SizeNum"].SortIndicator;
			}catch(Exception x) { TraceException(x, "OnGridPendientes_AfterSortChange"); }
		}

		private void OnGridPendientes_KeyDown(object sender, KeyEventArgs e) {
			try {
				if (e.KeyCode == Keys.Delete) {
					e = new KeyEventArgs(Keys.None);
				}
			}catch(Exception x) { TraceException(x, "OnGridPendientes_KeyDown"); }
		}
		
		/// <summary>
		/// Only clicks on a payment-state cell whose order is still unpaid do anything; the remote
		/// record is checked before the payment page is opened.
		/// </summary>
		private void OnGridPendientes_Click(object sender, System.EventArgs e) {
			UltraGridCell cell = this.IsLastGridCellClick_EstadoPago();
			if (cell != null) {
				//Se sabe que es la celda del estado, por tanto, sólo hay que comprobar si está pendiente de pago aplazado.
				Order po = null;
				if (this.IsOrderNotPaid(cell, out po)) {
					bool openpayment = true;
					Order po2 = GetRMOrderInfo(po);
					// The cast to object makes this a reference null test that skips any ==
					// operator Order may define; with no remote record the payment page still
					// opens.
					if ((object)po2 != null) {
						if (po2.Paid) {
							// Ya está pagado. No puede volver a mandarse.
							openpayment = false;
							// The order is marked paid in the local database and the grid is
							// refreshed, so the cell loses its link styling.
							po.Paid = true;
							if (dbOrderManager.UpdateOrderData(ref po)) {
								HistorialDirectorios();
							}
							oMessageBoxControl.ShowMessage(parentform, translator.Literal("MsgOrderAlreadyPaid", po.DealerOrderNumber), MessageType.Information, translator.Literal("accept"));
						}
					}
					if (openpayment) {
						RunTPVPaymentURL(po);
					}
				}
			}
		}

		/// <summary>
		/// Opens the folder of the first selected row in Explorer, applying the same backslash
		/// collapsing as HistorialDirectorios; errors are traced.
		/// </summary>
		private void OnGridPendientes_DoubleClick(object sender, System.EventArgs e) {
			try {
				if (uGridPendientes.Selected.Rows.Count > 0) {
					UltraGridRow currentRow = uGridPendientes.Selected.Rows[0];
					string orderpath = currentRow.Cells[0].Value.ToString().Replace("\\\\\\\\","\\").Replace("\\\\","\\");
					System.Diagnostics.Process.Start("explorer.exe", orderpath);
				}
			}catch(Exception x) { TraceException(x, "OnGridPendientes_DoubleClick"); }
		}

		#endregion

		/// <summary>
		/// The buttons below only pass the click to their matching Show method.
		/// </summary>
		private void OnButtonConfiguration_Click(object sender, System.EventArgs e) {
            ShowConfiguration();
		}

		private void OnButtonShowHistory_Click(object sender, System.EventArgs e) {
			ShowOrdersHistory();
		}
        
        private void OnButtonSendOrder_Click(object sender, System.EventArgs e) {
            ShowOrdersSending();
        }
		#endregion
	}
}
