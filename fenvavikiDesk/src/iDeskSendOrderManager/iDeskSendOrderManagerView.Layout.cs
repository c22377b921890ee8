/*
 * Builds, in code, a window with three main pages (sending, order history and proxy configuration)
 * and handles the work behind its buttons. The sending page holds a second page control with four
 * progress pages, and `SelectProgressTab` switches between them by key. `UpdateStatus` turns the
 * step of the current order into the right progress page, shows or hides the payment panel,
 * reloads the history list when a send ends and refreshes the buttons. The history actions work
 * with a `dbOrderManager`, a web service client and the events `u` and `t`: finding, printing,
 * duplicating, exporting and changing the status of orders. Shared state includes
 * `lastprogresstab`, `progressDlg`, the `sync` lock and the appearance colours that `RenewButtons`
 * uses.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinProgressBar;
using Infragistics.Win.UltraWinTabControl;
using fenvavik.CommonControls;
using fenvavik.OrderModel;
using fenvavik.utils.Diagnostic;
using fenvavik.utils.FileManagement;

namespace fenvavik.iDesk.iDeskSendOrderManager
{
	/// <summary>
	/// The layout of the window (three tabs: sending, history of the orders, configuration; the
	/// sending tab shows one progress page per step) and the work behind its buttons.
	/// </summary>
	public partial class iDeskSendOrderManagerView
	{
		/// <summary>
		/// Keys of the three main pages; `AddTab` uses each key as both the tab key and its text,
		/// and `RenewButtons` and `UpdateButtonsStatus` compare the selected tab's key with them.
		/// </summary>
		private const string TAB_SEND = "SEND";
		private const string TAB_HISTORY = "HISTORY";
		private const string TAB_CONFIG = "CONFIG";
		/// <summary>
		/// Keys of the progress pages; `SelectProgressTab` looks a page up by them, so each must
		/// match a key added in `InitializeComponent`.
		/// </summary>
		private const string PROGRESS_NOTHINGTODO = "PROGRESS_NOTHINGTODO";
		private const string PROGRESS_WAITING = "PROGRESS_WAITING";
		private const string PROGRESS_SENDING = "PROGRESS_SENDING";
		private const string PROGRESS_ERROR = "PROGRESS_ERROR";

		private delegate void VoidDelegate();

		#region Layout
		/// <summary>
		/// Layout runs between `SuspendLayout` and `ResumeLayout(false)`. Both page controls use
		/// the Wizard style, which shows no tab headers, so pages change only from code: the header
		/// buttons and `SelectProgressTab`. The grid gets its columns in the same order as
		/// `dsHistorial`, so cell 1 is "Pedido". Six columns stay hidden but still carry the
		/// status, size and payment values.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.SuspendLayout();

			// Cabecera: los tres botones de las pestañas
			this.gbHeaderMain = new UltraGroupBox();
			this.gbHeaderMain.SetBounds(0, 0, 1000, 56);
			this.btnSendOrders = NewTabButton(8, new EventHandler(this.OnButtonSendOrder_Click));
			this.btnShowHistory = NewTabButton(208, new EventHandler(this.OnButtonShowHistory_Click));
			this.btnConfiguration = NewTabButton(408, new EventHandler(this.OnButtonConfiguration_Click));
			this.pnlHeaderMain_LineBottom = new Panel();
			this.pnlHeaderMain_LineBottom.SetBounds(0, 54, 1000, 2);
			this.gbHeaderMain.Controls.AddRange(new Control[] { this.btnSendOrders, this.btnShowHistory, this.btnConfiguration, this.pnlHeaderMain_LineBottom });

			// Pestañas principales
			this.tcTabMain = new UltraTabControl();
			this.ultraTabSharedControlsPage1 = new UltraTabSharedControlsPage();
			this.ultraTabPageControl1 = new UltraTabPageControl();
			this.ultraTabPageControl2 = new UltraTabPageControl();
			this.ultraTabPageControl3 = new UltraTabPageControl();
			this.tcTabMain.SetBounds(0, 56, 1000, 540);
			this.tcTabMain.Style = UltraTabControlStyle.Wizard;
			this.tcTabMain.SharedControlsPage = this.ultraTabSharedControlsPage1;
			this.tcTabMain.Controls.AddRange(new Control[] { this.ultraTabPageControl1, this.ultraTabPageControl2, this.ultraTabPageControl3 });
			AddTab(this.tcTabMain, TAB_SEND, this.ultraTabPageControl1);
			AddTab(this.tcTabMain, TAB_HISTORY, this.ultraTabPageControl2);
			AddTab(this.tcTabMain, TAB_CONFIG, this.ultraTabPageControl3);
			this.tcTabMain.SelectedTabChanged += new SelectedTabChangedEventHandler(this.OnTabControlMain_SelectedTabChanged);

			// Envío: el pedido, el paso en curso y una página de progreso por paso
			this.uGrpBoxSend = new UltraGroupBox();
			this.uGrpBoxSend.Dock = DockStyle.Fill;
			this.lblOrder = NewLabel(16, 8, 400, 24);
			this.ctrlSendStep = new SendStepControl();
			this.ctrlSendStep.SetBounds(16, 40, 200, 280);
			this.pnlLine_SeparationVertical = new Panel();
			this.pnlLine_SeparationVertical.SetBounds(224, 40, 1, 420);
			this.tcTabSendProgress = new UltraTabControl();
			this.ultraTabSharedControlsPage2 = new UltraTabSharedControlsPage();
			this.ultraTabPageControl4 = new UltraTabPageControl();
			this.ultraTabPageControl5 = new UltraTabPageControl();
			this.ultraTabPageControl7 = new UltraTabPageControl();
			this.ultraTabPageControl8 = new UltraTabPageControl();
			this.tcTabSendProgress.SetBounds(232, 40, 750, 420);
			this.tcTabSendProgress.Style = UltraTabControlStyle.Wizard;
			this.tcTabSendProgress.SharedControlsPage = this.ultraTabSharedControlsPage2;
			this.tcTabSendProgress.Controls.AddRange(new Control[] { this.ultraTabPageControl4, this.ultraTabPageControl5, this.ultraTabPageControl7, this.ultraTabPageControl8 });
			AddTab(this.tcTabSendProgress, PROGRESS_NOTHINGTODO, this.ultraTabPageControl4);
			AddTab(this.tcTabSendProgress, PROGRESS_WAITING, this.ultraTabPageControl5);
			AddTab(this.tcTabSendProgress, PROGRESS_SENDING, this.ultraTabPageControl7);
			AddTab(this.tcTabSendProgress, PROGRESS_ERROR, this.ultraTabPageControl8);
			this.tcTabSendProgress.SelectedTabChanged += new SelectedTabChangedEventHandler(this.OnTabControlSendProgress_SelectedTabChanged);

			//   nada que enviar
			this.lblSend = NewLabel(16, 16, 700, 40);
			this.ultraPictureBox1 = new UltraPictureBox();
			this.ultraPictureBox1.SetBounds(16, 64, 128, 128);
			this.ultraTabPageControl4.Controls.AddRange(new Control[] { this.lblSend, this.ultraPictureBox1 });

			//   preparando, conectando, finalizando
			this.gbWaitImage = new UltraGroupBox();
			this.gbWaitImage.SetBounds(16, 16, 300, 220);
			this.ctrlWaitProcess = new Fenvavik.Controles.WaitControl2();
			this.ctrlWaitProcess.SetBounds(90, 50, 120, 120);
			this.gbWaitImage.Controls.Add(this.ctrlWaitProcess);
			this.lbPrepareProgress = NewLabel(16, 244, 300, 24);
			this.ultraTabPageControl5.Controls.AddRange(new Control[] { this.gbWaitImage, this.lbPrepareProgress });

			//   enviando: progreso del pedido y del fichero, estadísticas
			this.ctrlAnimatedPicture = new AnimatedPictureBox();
			this.ctrlAnimatedPicture.SetBounds(16, 16, 180, 180);
			this.uProgressOrder = new UltraProgressBar();
			this.uProgressOrder.SetBounds(212, 16, 500, 24);
			this.uProgressFile = new UltraProgressBar();
			this.uProgressFile.SetBounds(212, 48, 500, 24);
			this.lbEstatistics_StartTimeText = NewLabel(212, 88, 200, 20);
			this.lbEstatistics_StartTime = NewLabel(420, 88, 200, 20);
			this.lbEstatistics_EndTimeText = NewLabel(212, 112, 200, 20);
			this.lbEstatistics_EndTime = NewLabel(420, 112, 200, 20);
			this.lbEstatistics_BytesPerSecondText = NewLabel(212, 136, 200, 20);
			this.lbEstatistics_BytesPerSecond = NewLabel(420, 136, 200, 20);
			this.lbEstatistics_BytesText = NewLabel(212, 160, 200, 20);
			this.lbEstatistics_Bytes = NewLabel(420, 160, 90, 20);
			this.lbEstatistics_TotalBytes_Separator = NewLabel(512, 160, 16, 20);
			this.lbEstatistics_TotalBytes_Separator.Text = "/";
			this.lbEstatistics_TotalBytes = NewLabel(530, 160, 90, 20);
			this.lbEstatistics_RemainingTimeText = NewLabel(212, 184, 200, 20);
			this.lbEstatistics_RemainingTime = NewLabel(420, 184, 200, 20);
			this.lbEstatistics_ElapsedTime = NewLabel(620, 184, 100, 20);
			this.lbTotalFiles_Text = NewLabel(212, 208, 200, 20);
			this.lbCurrentIndex = NewLabel(420, 208, 50, 20);
			this.lbCurrentIndex_Separator = NewLabel(470, 208, 16, 20);
			this.lbCurrentIndex_Separator.Text = "/";
			this.lbTotalFiles = NewLabel(488, 208, 50, 20);
			this.ultraTabPageControl7.Controls.AddRange(new Control[] { this.ctrlAnimatedPicture, this.uProgressOrder, this.uProgressFile,
				this.lbEstatistics_StartTimeText, this.lbEstatistics_StartTime, this.lbEstatistics_EndTimeText, this.lbEstatistics_EndTime,
				this.lbEstatistics_BytesPerSecondText, this.lbEstatistics_BytesPerSecond, this.lbEstatistics_BytesText, this.lbEstatistics_Bytes,
				this.lbEstatistics_TotalBytes_Separator, this.lbEstatistics_TotalBytes, this.lbEstatistics_RemainingTimeText, this.lbEstatistics_RemainingTime,
				this.lbEstatistics_ElapsedTime, this.lbTotalFiles_Text, this.lbCurrentIndex, this.lbCurrentIndex_Separator, this.lbTotalFiles });

			//   error
			this.pnlError = new Panel();
			this.pnlError.SetBounds(16, 16, 700, 120);
			this.pbErrorPicture = new UltraPictureBox();
			this.pbErrorPicture.SetBounds(8, 8, 48, 48);
			this.pbErrorPicture.DoubleClick += new EventHandler(this.OnPictureBoxError_DoubleClick);
			this.lbError = NewLabel(64, 8, 620, 100);
			this.pnlError.Controls.AddRange(new Control[] { this.pbErrorPicture, this.lbError });
			this.pbWarningIcon = new UltraPictureBox();
			this.pbWarningIcon.SetBounds(16, 144, 48, 48);
			this.ultraTabPageControl8.Controls.AddRange(new Control[] { this.pnlError, this.pbWarningIcon });

			// Pago pendiente y cancelación del envío
			this.pnlPaymentInfo = new Panel();
			this.pnlPaymentInfo.SetBounds(232, 464, 600, 40);
			this.pbInfoPicture = new UltraPictureBox();
			this.pbInfoPicture.SetBounds(0, 4, 32, 32);
			this.lbPaymentInfo = NewLabel(40, 0, 400, 40);
			this.lbTPVPaymentLink = new LinkLabel();
			this.lbTPVPaymentLink.SetBounds(448, 8, 150, 24);
			this.lbTPVPaymentLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.OnLinkLabelTPVPaymentLink_LinkClicked);
			this.pnlPaymentInfo.Controls.AddRange(new Control[] { this.pbInfoPicture, this.lbPaymentInfo, this.lbTPVPaymentLink });
			this.pnlPaymentInfo.Visible = false;
			this.btnCancelOrder = NewButton(840, 464, new EventHandler(this.OnButtonCancelOrder_Click));
			this.uGrpBoxSend.Controls.AddRange(new Control[] { this.lblOrder, this.ctrlSendStep, this.pnlLine_SeparationVertical, this.tcTabSendProgress, this.pnlPaymentInfo, this.btnCancelOrder });
			this.ultraTabPageControl1.Controls.Add(this.uGrpBoxSend);

			// Historial: la lista de pedidos y sus acciones
			this.uGrpBoxRecords = new UltraGroupBox();
			this.uGrpBoxRecords.Dock = DockStyle.Fill;
			this.dsHistorial = new UltraDataSource();
			this.dsHistorial.Band.Columns.Add("Origen");
			this.dsHistorial.Band.Columns.Add("Pedido");
			this.dsHistorial.Band.Columns.Add("Ficheros").DataType = typeof(int);
			this.dsHistorial.Band.Columns.Add("Estado");
			this.dsHistorial.Band.Columns.Add("Nombre");
			this.dsHistorial.Band.Columns.Add("Estado2");
			this.dsHistorial.Band.Columns.Add("Fecha").DataType = typeof(DateTime);
			this.dsHistorial.Band.Columns.Add("SizeMB");
			this.dsHistorial.Band.Columns.Add("SizeNum").DataType = typeof(ulong);
			this.dsHistorial.Band.Columns.Add("StatusID").DataType = typeof(int);
			this.dsHistorial.Band.Columns.Add("PaymentType").DataType = typeof(int);
			this.dsHistorial.Band.Columns.Add("EstadoPago");
			this.dsHistorial.Band.Columns.Add("Paid").DataType = typeof(bool);
			this.uGridPendientes = new UltraGrid();
			this.uGridPendientes.SetBounds(8, 8, 976, 400);
			this.uGridPendientes.DataSource = this.dsHistorial;
			this.uGridPendientes.InitializeRow += new InitializeRowEventHandler(this.OnGridPendientes_InitializeRow);
			this.uGridPendientes.ClickCellButton += new CellEventHandler(this.OnGridPendientes_ClickCellButton);
			this.uGridPendientes.BeforeSortChange += new BeforeSortChangeEventHandler(this.OnGridPendientes_BeforeSortChange);
			this.uGridPendientes.AfterSortChange += new BandEventHandler(this.OnGridPendientes_AfterSortChange);
			this.uGridPendientes.KeyDown += new KeyEventHandler(this.OnGridPendientes_KeyDown);
			this.uGridPendientes.Click += new EventHandler(this.OnGridPendientes_Click);
			this.uGridPendientes.DoubleClick += new EventHandler(this.OnGridPendientes_DoubleClick);
			foreach (string key in new string[] { "Origen", "Pedido", "Ficheros", "Estado", "Nombre", "Estado2", "Fecha", "SizeMB", "SizeNum", "StatusID", "PaymentType", "EstadoPago", "Paid" })
				this.uGridPendientes.DisplayLayout.Bands[0].Columns.Add(key);
			foreach (string hidden in new string[] { "Origen", "Estado", "SizeNum", "StatusID", "PaymentType", "Paid" })
				this.uGridPendientes.DisplayLayout.Bands[0].Columns[hidden].Hidden = true;
			this.ButtonResend = NewButton(8, 420, new EventHandler(this.OnButtonResend_Click));
			this.btnDuplicateOrder = NewButton(208, 420, new EventHandler(this.OnButtonDuplicateOrder_Click));
			this.ButtonDelete = NewButton(408, 420, new EventHandler(this.OnButtonDelete_Click));
			this.btnExportar = NewButton(608, 420, new EventHandler(this.OnButtonExportar_Click));
			this.uGrpBoxRecords.Controls.AddRange(new Control[] { this.uGridPendientes, this.ButtonResend, this.btnDuplicateOrder, this.ButtonDelete, this.btnExportar });
			this.ultraTabPageControl2.Controls.Add(this.uGrpBoxRecords);

			// Configuración: el proxy
			this.uGrpBoxAdvanced = new UltraGroupBox();
			this.uGrpBoxAdvanced.Dock = DockStyle.Fill;
			this.ultraGroupBox2 = new UltraGroupBox();
			this.ultraGroupBox2.SetBounds(8, 8, 600, 40);
			this.lblProxy = NewLabel(8, 8, 580, 24);
			this.pnlLine_SendOptions_Top = new Panel();
			this.pnlLine_SendOptions_Top.SetBounds(0, 38, 600, 2);
			this.ultraGroupBox2.Controls.AddRange(new Control[] { this.lblProxy, this.pnlLine_SendOptions_Top });
			this.gbOptions = new UltraGroupBox();
			this.gbOptions.SetBounds(8, 56, 600, 40);
			this.ckbUserConfigUseProxy = new CheckBox();
			this.ckbUserConfigUseProxy.SetBounds(8, 8, 580, 24);
			this.ckbUserConfigUseProxy.CheckedChanged += new EventHandler(this.OnCheckBoxUserConfigUseProxy_CheckedChanged);
			this.gbOptions.Controls.Add(this.ckbUserConfigUseProxy);
			this.gbProxyConfig = new UltraGroupBox();
			this.gbProxyConfig.SetBounds(8, 104, 600, 136);
			this.lbUserConfigProxyAddress = NewLabel(8, 8, 200, 24);
			this.tbxUserConfigProxyAddress = NewTextBox(216, 8);
			this.lbUserConfigProxyPort = NewLabel(8, 40, 200, 24);
			this.tbxUserConfigProxyPort = NewTextBox(216, 40);
			this.lbUserConfigProxyUser = NewLabel(8, 72, 200, 24);
			this.tbxUserConfigProxyUser = NewTextBox(216, 72);
			this.lbUserConfigProxyPwd = NewLabel(8, 104, 200, 24);
			this.tbxUserConfigProxyPwd = NewTextBox(216, 104);
			this.tbxUserConfigProxyPwd.PasswordChar = '*';
			this.gbProxyConfig.Controls.AddRange(new Control[] { this.lbUserConfigProxyAddress, this.tbxUserConfigProxyAddress, this.lbUserConfigProxyPort, this.tbxUserConfigProxyPort,
				this.lbUserConfigProxyUser, this.tbxUserConfigProxyUser, this.lbUserConfigProxyPwd, this.tbxUserConfigProxyPwd });
			this.ultraGroupBox3 = new UltraGroupBox();
			this.ultraGroupBox3.SetBounds(8, 248, 600, 8);
			this.panel1 = new Panel();
			this.panel1.SetBounds(0, 0, 600, 2);
			this.ultraGroupBox3.Controls.Add(this.panel1);
			this.uGrpBoxAdvanced.Controls.AddRange(new Control[] { this.ultraGroupBox2, this.gbOptions, this.gbProxyConfig, this.ultraGroupBox3 });
			this.ultraTabPageControl3.Controls.Add(this.uGrpBoxAdvanced);

			this.BackColor = Color.White;
			this.Size = new Size(1000, 600);
			this.Controls.AddRange(new Control[] { this.tcTabMain, this.gbHeaderMain });
			this.VisibleChanged += new EventHandler(this.OnForm_VisibleChanged);
			this.tcTabMain.EndInit();
			this.tcTabSendProgress.EndInit();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// The page must already be in the tab control's `Controls`, which `InitializeComponent`
		/// does with `AddRange` before calling this.
		/// </summary>
		private static void AddTab(UltraTabControl tabs, string key, UltraTabPageControl page)
		{
			UltraTab tab = new UltraTab(key, key);
			tab.TabPage = page;
			tabs.Tabs.Add(tab);
		}

		/// <summary>
		/// Header buttons are 192 wide at y 8, and callers step x by 200 (8, 208, 408), leaving an
		/// 8 pixel gap between them.
		/// </summary>
		private UltraButton NewTabButton(int x, EventHandler click)
		{
			UltraButton button = new UltraButton();
			button.SetBounds(x, 8, 192, 40);
			button.Click += click;
			return button;
		}

		/// <summary>
		/// Action buttons are 184 by 40; the history buttons are placed 200 apart along y 420.
		/// </summary>
		private iDeskInfraButtonStyle3 NewButton(int x, int y, EventHandler click)
		{
			iDeskInfraButtonStyle3 button = new iDeskInfraButtonStyle3(this.components);
			button.SetBounds(x, y, 184, 40);
			button.Click += click;
			return button;
		}

		private static Label NewLabel(int x, int y, int width, int height)
		{
			Label label = new Label();
			label.SetBounds(x, y, width, height);
			return label;
		}

		/// <summary>
		/// Fixed 360 by 24 box; callers put it at x 216, just right of a 200-wide label at x 8.
		/// </summary>
		private static UltraTextEditor NewTextBox(int x, int y)
		{
			UltraTextEditor text = new UltraTextEditor();
			text.SetBounds(x, y, 360, 24);
			return text;
		}
		#endregion

		#region Apariencia y estado de la ventana
		/// <summary>
		/// The default colours are set before the null check, so `RenewButtons` has colours even
		/// without an appearance. If a getter throws part way, what was already applied stays and
		/// the exception is only traced.
		/// </summary>
		private void LoadAppearance()
		{
			colorButtonNormal = SystemColors.Control;
			colorButtonSelected = Color.LightSteelBlue;
			if (appearance == null)
				return;
			try
			{
				this.BackColor = appearance.AppBackgroundColor.getColor();
				colorButtonNormal = appearance.AppGradientStyle1_Colour1.getColor();
				colorButtonSelected = appearance.AppGradientStyle1_Colour2.getColor();
				this.pnlHeaderMain_LineBottom.BackColor = appearance.HorizontalLineColor.getColor();
				this.pnlLine_SeparationVertical.BackColor = appearance.HorizontalLineColor.getColor();
				this.pnlLine_SendOptions_Top.BackColor = appearance.HorizontalLineColor.getColor();
				this.panel1.BackColor = appearance.HorizontalLineColor.getColor();
				foreach (Label label in new Label[] { lblOrder, lblSend, lbError, lbPrepareProgress, lblProxy })
				{
					label.Font = appearance.AppTextStyle1Font.getFont();
					label.ForeColor = appearance.AppTextStyle1Color.getColor();
				}
				this.uProgressOrder.Appearance.ForeColor = appearance.AppProgressBarColor.getColor();
				this.uProgressFile.Appearance.ForeColor = appearance.AppProgressBarColor.getColor();
			}
			catch (Exception err)
			{
				TraceException(err, "LoadAppearance");
			}
		}

		/// <summary>
		/// The step control takes the texts of the window.
		/// </summary>
		private void LoadControlSendStep()
		{
			// `Localize` runs even when there is no appearance or the font and colour failed, so
			// the step texts are always translated.
			if (appearance != null)
			{
				try
				{
					ctrlSendStep.Font = appearance.AppTextStyle1Font.getFont();
					ctrlSendStep.ForeColor = appearance.AppTextStyle1Color.getColor();
				}
				catch (Exception err)
				{
					TraceException(err, "LoadControlSendStep");
				}
			}
			ctrlSendStep.Localize(translator);
		}

		/// <summary>
		/// The window opens on the sending page.
		/// </summary>
		private void InitializePanels()
		{
			ShowOrdersSending();
		}

		/// <summary>
		/// sending: a new order starts (the pages go to the waiting one); else nothing to show.
		/// </summary>
		private void ResetProgress(bool sending)
		{
			// Both bars go back to their Minimum and every statistic label is emptied, so a new
			// send shows no values from the last one.
			uProgressOrder.Value = uProgressOrder.Minimum;
			uProgressFile.Value = uProgressFile.Minimum;
			lbPrepareProgress.Text = "";
			foreach (Label label in new Label[] { lbEstatistics_StartTime, lbEstatistics_EndTime, lbEstatistics_BytesPerSecond, lbEstatistics_Bytes,
				lbEstatistics_TotalBytes, lbEstatistics_ElapsedTime, lbEstatistics_RemainingTime, lbTotalFiles, lbCurrentIndex })
				label.Text = "";
			ctrlAnimatedPicture.StopAnimation();
			SelectProgressTab(sending ? PROGRESS_WAITING : PROGRESS_NOTHINGTODO);
		}

		private void SelectProgressTab(string key)
		{
			// The key is stored before the page is selected, so `lastprogresstab` holds the
			// requested page even if the selection throws.
			lastprogresstab = key;
			tcTabSendProgress.SelectedTab = tcTabSendProgress.Tabs[key];
		}

		/// <summary>
		/// Shows the step the order is in, on its progress page; an error or a cancel shows its
		/// message, and the list of orders is read again when a send ends.
		/// </summary>
		private void UpdateStatus(SendOrderData orderData)
		{
			// Runs under the `sync` lock, so it does not interleave with other code taking the
			// same lock. Any exception is traced, not thrown.
			lock (sync)
			{
				try
				{
					ctrlSendStep.SetStep(orderData);
					lblOrder.Text = (orderData != null && orderData.Order != null) ? orderData.Order.DealerOrderNumber : "";
					// A null `orderData` counts as `NONE`, so the `ERROR` and `CANCELLED` branch,
					// which reads `orderData.ErrorMessage`, is reached only with a non-null value.
					SendStep step = (orderData != null) ? orderData.SendStep : SendStep.NONE;
					switch (step)
					{
						case SendStep.NONE:
							SelectProgressTab(PROGRESS_NOTHINGTODO);
							break;
						case SendStep.SENDING:
							SelectProgressTab(PROGRESS_SENDING);
							break;
						case SendStep.ERROR:
						case SendStep.CANCELLED:
							lbError.Text = orderData.ErrorMessage;
							SelectProgressTab(PROGRESS_ERROR);
							break;
						default:
							// Every other step lands here and shows the waiting page, its caption
							// read from the translator. For example, `END` reads the literal
							// "SendOrderStep_END".
							gbWaitImage.Text = (step == SendStep.PREPARING) ? translator.Literal("SendOrderStep_PREPARING") : translator.Literal("SendOrderStep_" + step.ToString());
							SelectProgressTab(PROGRESS_WAITING);
							break;
					}
					pnlPaymentInfo.Visible = GetPaymentInfoVisible();
					// Final states and `NONE` reload the history list, so a finished or failed
					// order shows its new status there.
					if (step == SendStep.END || step == SendStep.ERROR || step == SendStep.CANCELLED || step == SendStep.NONE)
						HistorialDirectorios();
					UpdateButtonsStatus();
				}
				catch (Exception err)
				{
					TraceException(err, "UpdateStatus");
				}
			}
		}

		private void ShowOrdersSending()
		{
			tcTabMain.SelectedTab = tcTabMain.Tabs[TAB_SEND];
			RenewButtons();
		}

		private void ShowOrdersHistory()
		{
			tcTabMain.SelectedTab = tcTabMain.Tabs[TAB_HISTORY];
			HistorialDirectorios();
			RenewButtons();
		}

		private void ShowConfiguration()
		{
			tcTabMain.SelectedTab = tcTabMain.Tabs[TAB_CONFIG];
			RenewButtons();
		}

		/// <summary>
		/// The button of the tab shown stands out.
		/// </summary>
		private void RenewButtons()
		{
			// With no selected tab, all three buttons get the normal colour.
			UltraTab selected = tcTabMain.SelectedTab;
			btnSendOrders.BackColor = (selected != null && selected.Key == TAB_SEND) ? colorButtonSelected : colorButtonNormal;
			btnShowHistory.BackColor = (selected != null && selected.Key == TAB_HISTORY) ? colorButtonSelected : colorButtonNormal;
			btnConfiguration.BackColor = (selected != null && selected.Key == TAB_CONFIG) ? colorButtonSelected : colorButtonNormal;
		}

		private void UpdateButtonsStatus()
		{
			// The history buttons are enabled only while the history page is shown and the grid
			// has at least one row. The cancel button shows only while the manager is sending and
			// allows a cancel.
			bool history = tcTabMain.SelectedTab != null && tcTabMain.SelectedTab.Key == TAB_HISTORY;
			bool rows = uGridPendientes.Rows.Count > 0;
			ButtonResend.Enabled = history && rows;
			btnDuplicateOrder.Enabled = history && rows;
			ButtonDelete.Enabled = history && rows;
			btnExportar.Enabled = history && rows;
			btnCancelOrder.Visible = orderManager != null && orderManager.IsSending && GetCanCancelOrder();
		}

		private void SetProxyConfigStatus()
		{
			// The four proxy fields follow the check box; unchecking disables them without
			// clearing their text.
			bool useproxy = ckbUserConfigUseProxy.Checked;
			tbxUserConfigProxyAddress.Enabled = useproxy;
			tbxUserConfigProxyPort.Enabled = useproxy;
			tbxUserConfigProxyUser.Enabled = useproxy;
			tbxUserConfigProxyPwd.Enabled = useproxy;
		}
		#endregion

		#region Lista de pedidos
		/// <summary>
		/// The dealer order numbers of the rows selected.
		/// </summary>
		private ArrayList GetSelectedRows()
		{
			// Cell 1 is the "Pedido" column, so the list holds order numbers.
			// `RestoreSelectedRows` takes this list to select the same orders again.
			ArrayList selected = new ArrayList();
			foreach (UltraGridRow row in uGridPendientes.Selected.Rows)
				selected.Add(row.Cells[1].Value);
			return selected;
		}

		private void RestoreSelectedRows(ArrayList selected)
		{
			// The old selection is cleared first. Rows are then matched by value through
			// `ArrayList.Contains` (`Equals`), and numbers no longer in the grid are ignored.
			uGridPendientes.Selected.Rows.Clear();
			foreach (UltraGridRow row in uGridPendientes.Rows)
				if (selected.Contains(row.Cells[1].Value))
					row.Selected = true;
		}

		/// <summary>
		/// The orders still being made in the cart are not listed.
		/// </summary>
		private bool MustShowOrder(int statusID, PaymentMethod paymentMethod)
		{
			// Only orders in the `CREATED` status are left out; the payment method does not change
			// the result.
			return statusID != (int)fenvavik.ODBDManager.Status.enumStatus.STATUS_CREATED;
		}

		/// <summary>
		/// Size of the order folder in MB as text; size: in bytes.
		/// </summary>
		private string GetDirectorySize(string directory, out ulong size)
		{
			// A missing folder gives 0 bytes and "0.00". For example, 3,145,728 bytes / 1,048,576
			// = 3, shown as "3.00", with the current culture's decimal separator.
			size = Directory.Exists(directory) ? FileManager.GetDirectorySize(directory, true) : 0;
			return String.Format("{0:0.00}", size / (1024.0 * 1024.0));
		}

		private int GetDirectoryNumFiles(string directory)
		{
			// Files in every subfolder are counted too; a missing folder gives 0.
			return Directory.Exists(directory) ? Directory.GetFiles(directory, "*", SearchOption.AllDirectories).Length : 0;
		}

		private string GetOrderEnvelopeName(Order order)
		{
			return order.EnvelopeName ?? "";
		}

		private string GetSendStatusDescription(int statusID, PaymentMethod paymentMethod)
		{
			// The key is built from the enum name; for example, the `CREATED` status gives
			// "SendOrderStatus_STATUS_CREATED". A number not defined in the enum gives its digits
			// as the name.
			return translator.Literal("SendOrderStatus_" + ((fenvavik.ODBDManager.Status.enumStatus)statusID).ToString());
		}

		private string GetPaidStatusDescription(int statusID, PaymentMethod paymentMethod, bool paid)
		{
			return translator.Literal(paid ? "SendOrderPaid" : "SendOrderNotPaid");
		}

		private string GetImageFileByStatus(int statusID, int paymentType, bool paid)
		{
			return "";
		}

		private string GetImageFileByPayment(int statusID, int paymentType, bool paid)
		{
			return "";
		}

		/// <summary>
		/// Prints the receipt of the order: its number, date, amount and payment.
		/// </summary>
		private void PrintOrderReceipt(string dealerOrderNumber)
		{
			// An unknown number throws `ArgumentException` to the caller. The receipt has four
			// lines (number, date, amount with two decimals, and the payment description or
			// empty), drawn once at the top-left of the margins in the form's font.
			Order order = dbOrderManager.FindOrderByDealerOrderNumber(dealerOrderNumber);
			if (order == null)
				throw new ArgumentException("Unknown order " + dealerOrderNumber);
			PaymentMethod payment = dbOrderManager.GetOrderPaymentMethod(order);
			string receipt = String.Format("{0}\r\n{1}\r\n{2:0.00}\r\n{3}", order.DealerOrderNumber, order.CreationDateAndTime,
				order.OrderPriceAmount, payment != null ? payment.PaymentMethodDescription : "");
			using (PrintDocument document = new PrintDocument())
			{
				document.PrintPage += delegate(object sender, PrintPageEventArgs e)
				{
					e.Graphics.DrawString(receipt, this.Font, Brushes.Black, e.MarginBounds.Location);
				};
				document.Print();
			}
		}
		#endregion

		#region Reenvío, duplicado, exportación
		/// <summary>
		/// Every picture of the order is still in its folder.
		/// </summary>
		private bool CheckOrderForResend(string directory, Order order)
		{
			// A missing folder fails the check and a null `FrameList` passes it. For a frame with
			// a null `ImageID`, `Path.Combine(directory, "")` gives the folder itself, which
			// `File.Exists` reports as false, so the check fails.
			if (!Directory.Exists(directory))
				return false;
			if (order.FrameList != null)
				foreach (Frame frame in order.FrameList)
					if (!File.Exists(Path.Combine(directory, frame.ImageID ?? "")))
						return false;
			return true;
		}

		private bool GetRMOrderStatus(Order order, out int status)
		{
			// `status` is 0 whenever the call fails; the return value tells whether it came from
			// the server.
			status = 0;
			try
			{
				status = wsOrders.getOrderStatus((uint)order.OrderID);
				return true;
			}
			catch (Exception err)
			{
				TraceException(err, "GetRMOrderStatus");
				return false;
			}
		}

		/// <summary>
		/// Saves the new status of the order; updateRemote: the order server learns it too.
		/// The send manager looks for orders at once.
		/// </summary>
		private void SetOrderStatus(Order order, int status, string message, bool updateRemote)
		{
			// The server is told only when both `updateRemote` and `UseWebService` are true. A
			// failure there is traced and the local status is still saved.
			if (updateRemote && ideskconfig.UseWebService)
			{
				try
				{
					wsOrders.changeOrderStatus(order.DealerOrderNumber, status);
				}
				catch (Exception err)
				{
					TraceException(err, "SetOrderStatus");
				}
			}
			dbOrderManager.ChangeOrderStatus(order, status, message);
			// Setting `ScanForOrders` makes the manager look again, so the changed status is
			// picked up.
			if (orderManager != null)
				orderManager.ScanForOrders = true;
		}

		private bool IsPaidWithCD(PaymentMethod.enumPaymentMethod paymentType)
		{
			// True for the two CD payment methods only.
			return paymentType == PaymentMethod.enumPaymentMethod.PAGAR_CD || paymentType == PaymentMethod.enumPaymentMethod.PAGAR_CARGAR_EN_CD;
		}

		/// <summary>
		/// A new order made as a copy of this one (its own number and folder, with the pictures
		/// copied), handed to the program to be changed and sent as any new order.
		/// </summary>
		private void DoDuplicateOrder(Order order, string directory, string dealerOrderNumber)
		{
			try
			{
				// The copy gets no id, number or message, the `CREATED` status, the current time
				// and unpaid. `copy.DealerOrderNumber` is read after `AddNewOrder`, which takes
				// the copy by ref.
				dealerOrderNumberDuplicated = dealerOrderNumber;
				Order copy = new Order(order);
				copy.OrderID = 0;
				copy.DealerOrderNumber = "";
				copy.StatusID = (int)fenvavik.ODBDManager.Status.enumStatus.STATUS_CREATED;
				copy.StatusMessage = "";
				copy.CreationDateAndTime = DateTime.Now;
				copy.Paid = false;
				dbOrderManager.AddNewOrder(ref copy);

				// The new folder is a sibling named after the new number. For example,
				// "C:\Orders\A1\" is trimmed to "C:\Orders\A1", whose parent is "C:\Orders",
				// giving "C:\Orders\<new number>"; without the trim the parent would be
				// "C:\Orders\A1".
				string copydir = Path.Combine(Path.GetDirectoryName(directory.TrimEnd('\\', '/')), copy.DealerOrderNumber);
				FileManager copier = new FileManager();
				copier.CopyStart += new OnCopyStartEvent(OnFileManager_CopyStart);
				copier.CopyProgress += new OnCopyProgressEvent(OnFileManager_CopyProgress);
				copier.CopyEnd += new OnCopyEndEvent(OnFileManager_CopyEnd);
				copier.CopyTree(directory, copydir);
				// the copy gets its own order file when it is sent
				foreach (string old in new string[] { "iof.xml", "end.xml", order.DealerOrderNumber + ".dwn" })
					if (File.Exists(Path.Combine(copydir, old)))
						File.Delete(Path.Combine(copydir, old));
				// The folder path is saved only after the copy, then the list is reloaded and `u`
				// receives the copy. On failure the exception is traced and a warning is shown.
				copy.IOFPath = copydir;
				dbOrderManager.UpdateOrderData(ref copy);
				HistorialDirectorios();

				if (u != null)
					u(this, new ManageOrderEventArgs(copy));
			}
			catch (Exception err)
			{
				TraceException(err, "DoDuplicateOrder");
				oMessageBoxControl.ShowMessage(this.parentform, localization.LocaleCannotDuplicate_Error1, MessageType.Warning, localization.localeAceptar);
			}
		}

		/// <summary>
		/// The program saves the order again, to a folder or a CD.
		/// </summary>
		private void DoExportOrder(Order order, string directory, int statusID)
		{
			try
			{
				// `t` receives the full order read from the database, with `exportingbysending`
				// cleared first.
				Order entire = dbOrderManager.GetEntireOrder(order);
				exportingbysending = false;
				if (t != null)
					t(this, new ManageOrderEventArgs(entire));
			}
			catch (Exception err)
			{
				TraceException(err, "DoExportOrder");
			}
		}

		/// <summary>
		/// The message box control doubles as the progress dialog. Calls go Start, then Set any
		/// number of times, then End; `SetProcessDialog` updates only the percent and ignores its
		/// message.
		/// </summary>
		private void StartProcessDialog(string message)
		{
			progressDlg = oMessageBoxControl;
			if (progressDlg != null)
			{
				progressDlg.ShowProgress(parentform, message, true);
				progressDlg.Progress = 0;
			}
		}

		private void SetProcessDialog(string message, int percent)
		{
			if (progressDlg != null)
				progressDlg.Progress = percent;
		}

		/// <summary>
		/// Shows 100 before closing and clears `progressDlg`, so later `SetProcessDialog` calls do
		/// nothing.
		/// </summary>
		private void EndProcessDialog()
		{
			if (progressDlg != null)
			{
				progressDlg.Progress = 100;
				progressDlg.CloseProgress();
			}
			progressDlg = null;
		}

		private bool GetCanCancelOrder()
		{
			return orderManager != null && orderManager.CanCancelOrder;
		}

		/// <summary>
		/// Null when there is no manager or no order data.
		/// </summary>
		private Order GetOrderToSend()
		{
			return (orderManager != null && orderManager.SendOrderData != null) ? orderManager.SendOrderData.Order : null;
		}
		#endregion

		#region Trace
		/// <summary>
		/// Every trace helper writes under the "SendOrder" category; this one at Debug level.
		/// </summary>
		private void TraceLog(string message, string functionname)
		{
			IxTrace.Write("SendOrder", message, TraceLevel.Debug, TraceType.Info, FILE_NAME, functionname, CLASS_NAME);
		}

		/// <summary>
		/// The message is prefixed with "Pedido[number]", or "Pedido[??]" for a null order.
		/// </summary>
		private void TraceLog(Order order, string message, string functionname)
		{
			TraceLog("Pedido[" + ((order != null) ? order.DealerOrderNumber : "??") + "]: " + message, functionname);
		}

		private void TraceError(Order order, string message, string functionname)
		{
			IxTrace.Write("SendOrder", "Pedido[" + ((order != null) ? order.DealerOrderNumber : "??") + "]: ¡ERROR!: " + message,
				TraceLevel.Error, TraceType.Error, FILE_NAME, functionname, CLASS_NAME);
		}

		private void TraceException(Exception ex, string functionname)
		{
			// `ex.ToString()` writes the exception type, message and stack trace.
			IxTrace.Write("SendOrder", "¡EXCEPCION!: " + ex.ToString(), TraceLevel.Error, TraceType.Error, FILE_NAME, functionname, CLASS_NAME);
		}
		#endregion
	}
}
