using System;
using System.Windows.Forms;
using fenvavik.CommonControls;
using fenvavik.OrderModel;
using fenvavik.utils.MultiLanguage;

namespace fenvavik.iDesk.iDeskSendOrderManager
{
	/// <summary>
	/// The send order manager of the program: the engine that sends the finished orders to the
	/// laboratory (SendOrderManager) and its window with the order being sent, the list of orders
	/// (resend, duplicate, delete, export) and the proxy settings. The program shows and hides the
	/// window; closing it only hides it.
	/// </summary>
	public class iDeskSendOrderManagerController
	{
		public event ResendToCdOrFolderEventHandler ResendToCdOrFolder;
		public event DuplicateOrderEventHandler DuplicateOrder;
		public event OpenTPVEventHandler OpenTPV;

		private Form parentform;
		private DBOrderManager dbOrderManager;
		private SendOrderManager orderManager;
		private iDeskSendOrderManagerView view;
		private fenvavikForm window;
		private DiccionarioPlus translator;
		private iDeskMessageBoxControllerNew messageBoxControl;
		private iDeskSendOrderManagerAppearance appearance;

		public iDeskSendOrderManagerController(Form parentform, DBOrderManager dbOrderManager, OrderWebServices.OrderWebServices ows,
			CustomerWebServices.CustomerWebServices cws, Laboratory laboratory, UserConfig userConfig, Config ideskconfig, string imagesBasePath,
			DiccionarioPlus translator, iDeskSendOrderManagerAppearance appearance, iDeskMessageBoxControllerNew messageBoxControl, IDeskSoftwareConfig softwareConfig)
		{
			this.parentform = parentform;
			this.dbOrderManager = dbOrderManager;
			this.translator = translator;
			this.messageBoxControl = messageBoxControl;
			this.appearance = appearance;

			orderManager = new SendOrderManager(translator, dbOrderManager);
			orderManager.Laboratory = laboratory;
			orderManager.IDeskConfig = ideskconfig;
			orderManager.UserConfig = userConfig;
			orderManager.SoftwareConfig = softwareConfig;
			orderManager.OrderWS = ows;
			orderManager.CustomerWS = cws;
			orderManager.FtpType = ideskconfig.FTPType;
			orderManager.SendAutomaticOrderEmail = ideskconfig.SendAutomaticOrderMail;

			view = new iDeskSendOrderManagerView(dbOrderManager, orderManager, ows, cws, appearance, new iDeskSendOrderManagerLocalization(translator),
				translator, userConfig, ideskconfig, messageBoxControl, softwareConfig);
			view.TheParentForm = parentform;
			view.Dock = DockStyle.Fill;
			orderManager.Status += new SendStatusEventHandler(view.OnOrderManager_Status);
			orderManager.StartSend += new SendProgressEventHandler(view.OnOrderManager_StartSend);
			orderManager.Progress += new SendProgressEventHandler(view.OnOrderManager_Progress);
			orderManager.PrepareProgress += new PrepareProgressEventHandler(view.OnOrderManager_PrepareProgress);
			orderManager.ImageLoaded += new SendImageLoadedEventHandler(view.OnOrderManager_ImageLoaded);
			orderManager.OpenTPV += new OpenTPVEventHandler(view.OnOrderManager_OpenTPV);
			view.OpenTPV += new OpenTPVEventHandler(OnView_OpenTPV);
			view.ResendToCdOrFolder += new ResendToCdOrFolderEventHandler(OnView_ResendToCdOrFolder);
			view.DuplicateOrder += new DuplicateOrderEventHandler(OnView_DuplicateOrder);

			window = new fenvavikForm();
			window.ClientSize = view.Size;
			window.StartPosition = FormStartPosition.CenterScreen;
			window.Controls.Add(view);
			window.FormClosing += new FormClosingEventHandler(OnWindow_FormClosing);
			Localize();
		}

		public iDeskMessageBoxControllerNew MessageBoxControl
		{
			get { return messageBoxControl; }
			set { messageBoxControl = value; }
		}

		public iDeskSendOrderManagerAppearance Appearance
		{
			get { return appearance; }
			set { appearance = value; }
		}

		public bool IsPayingWithTPV
		{
			get { return orderManager.IsPayingWithTPV; }
			set { orderManager.IsPayingWithTPV = value; }
		}

		/// <summary>
		/// The order being sent, else the first one waiting to be sent; null when none is left.
		/// </summary>
		public Order OrderToSend
		{
			get
			{
				if (orderManager.IsSending)
					return orderManager.SendOrderData.Order;
				Order[] pending = dbOrderManager.GetSendOrderList(false, orderManager.IsPayingWithTPV);
				return (pending != null && pending.Length > 0) ? pending[0] : null;
			}
		}

		public void Localize()
		{
			window.Text = translator.Literal("SendOrderTitle");
			view.Localize();
		}

		public void SetUserConfig()
		{
			view.SetUserConfig();
		}

		/// <summary>
		/// Starts sending the orders waiting in the database.
		/// </summary>
		public void StartSendOrder()
		{
			orderManager.Start();
		}

		/// <summary>
		/// Stops the sending (the order in transfer is cancelled).
		/// </summary>
		public void CerrarProcesos()
		{
			orderManager.Stop();
		}

		public void Show()
		{
			if (window.InvokeRequired)
			{
				window.Invoke(new MethodInvoker(Show));
				return;
			}
			view.Initialize();
			if (!window.Visible)
				window.Show(parentform);
			window.BringToFront();
		}

		public void Hide()
		{
			if (window.InvokeRequired)
			{
				window.Invoke(new MethodInvoker(Hide));
				return;
			}
			window.Hide();
		}

		/// <summary>
		/// Saves the status of the order and shows it in the list.
		/// </summary>
		public void SetOrderStatus(Order order, int status, string message)
		{
			dbOrderManager.ChangeOrderStatus(order, status, message);
			orderManager.ScanForOrders = true;
			view.HistorialDirectorios();
		}

		/// <summary>
		/// Asks whether to close the program with orders still to send.
		/// </summary>
		public bool AskUserToClose()
		{
			return DialogResult.OK == messageBoxControl.ShowMessage(parentform, translator.Literal("MsgClosingPendingOrder"), MessageType.QUESTION,
				translator.Literal("accept"), translator.Literal("cancel"));
		}

		private void OnWindow_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (e.CloseReason == CloseReason.UserClosing)
			{
				e.Cancel = true;
				window.Hide();
			}
		}

		private bool OnView_OpenTPV(object sender, ManageOrderEventArgs e)
		{
			return (OpenTPV != null) && OpenTPV(sender, e);
		}

		private void OnView_ResendToCdOrFolder(object sender, ManageOrderEventArgs e)
		{
			if (ResendToCdOrFolder != null)
				ResendToCdOrFolder(sender, e);
		}

		private void OnView_DuplicateOrder(object sender, ManageOrderEventArgs e)
		{
			if (DuplicateOrder != null)
				DuplicateOrder(sender, e);
		}
	}
}
