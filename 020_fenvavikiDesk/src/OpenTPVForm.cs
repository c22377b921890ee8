using System;
using System.Drawing;
using System.Windows.Forms;
using fenvavik.EmbeddedNavigator;
using fenvavik.utils.MultiLanguage;

namespace fenvavik.iDesk
{
	public delegate void TPVPageLoadedEventHandler(object sender, EventArgs e);
	public delegate void TPVCancelledEventHandler(object sender, EventArgs e);
	public delegate void TPVPageErrorEventHandler(object sender, EventArgs e);
	public delegate void TPVPageTimeoutEventHandler(object sender, EventArgs e);

	/// <summary>
	/// The wait while the card payment page of an order opens: the navigator loads the payment
	/// gateway's page (its address and parameters set by the caller) and the window tells the
	/// program when the page is there (TPVPageLoaded), when it failed (TPVPageError) or took more
	/// than the time given (TPVPageTimeout), and when the user gave up (TPVCancelled). The program
	/// then shows the page (OpenTPV, the window closes with OK), shows the refusal of the payment
	/// (OpenKOPage) or closes it (Cancel).
	/// </summary>
	public class OpenTPVForm : Form
	{
		public event TPVPageLoadedEventHandler TPVPageLoaded;
		public event TPVCancelledEventHandler TPVCancelled;
		public event TPVPageErrorEventHandler TPVPageError;
		public event TPVPageTimeoutEventHandler TPVPageTimeout;

		private EmbeddedNavigatorControlerNew navigator;
		private DiccionarioPlus translator;
		private Label lblMessage;
		private Button btnCancel;
		private Timer timeout;
		private bool pageLoaded;
		private bool koShown;

		/// <summary>
		/// timeout: milliseconds the page may take to open.
		/// </summary>
		public OpenTPVForm(Config config, DiccionarioPlus translator, iDeskMessageBoxAppearanceNew appearance, string dealerOrderNumber,
			EmbeddedNavigatorControlerNew navigator, int timeout)
		{
			this.translator = translator;
			this.navigator = navigator;

			lblMessage = new Label();
			lblMessage.SetBounds(16, 16, 408, 72);
			lblMessage.Text = translator.Literal("MSGOpeningTPV", dealerOrderNumber);
			btnCancel = new Button();
			btnCancel.SetBounds(304, 96, 120, 32);
			btnCancel.Text = translator.Literal("cancel");
			btnCancel.Click += new EventHandler(OnButtonCancel_Click);
			Controls.AddRange(new Control[] { lblMessage, btnCancel });
			ClientSize = new Size(440, 144);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			ControlBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = translator.Literal("MSGPayOrderLink");
			if (appearance != null)
			{
				BackColor = appearance.AppBackgroundColor.getColor();
				lblMessage.Font = appearance.AppTextStyle1Font.getFont();
				lblMessage.ForeColor = appearance.AppTextStyle1Color.getColor();
			}

			this.timeout = new Timer();
			this.timeout.Interval = Math.Max(1, timeout);
			this.timeout.Tick += new EventHandler(OnTimeout_Tick);
			navigator.documentComplete += new EmbeddedNavigatorControlerNew.DocumentCompleteHandler(OnNavigator_DocumentComplete);
			navigator.documentPromoError += new EmbeddedNavigatorControlerNew.PromoLoadError(OnNavigator_Error);
		}

		/// <summary>
		/// The payment page is shown by the program: the wait is over.
		/// </summary>
		public void OpenTPV()
		{
			timeout.Stop();
			if (!koShown)
			{
				DialogResult = DialogResult.OK;
				Close();
			}
		}

		/// <summary>
		/// The gateway refused the payment: the message stays until the user closes it.
		/// </summary>
		public void OpenKOPage(string message)
		{
			timeout.Stop();
			koShown = true;
			lblMessage.Text = message;
			btnCancel.Text = translator.Literal("accept");
		}

		public void Cancel()
		{
			timeout.Stop();
			DialogResult = DialogResult.Cancel;
			Close();
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			timeout.Start();
			if (!navigator.Load())
				SendEvent(TPVPageError);
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			timeout.Stop();
			navigator.documentComplete -= new EmbeddedNavigatorControlerNew.DocumentCompleteHandler(OnNavigator_DocumentComplete);
			navigator.documentPromoError -= new EmbeddedNavigatorControlerNew.PromoLoadError(OnNavigator_Error);
			base.OnFormClosed(e);
		}

		private void OnNavigator_DocumentComplete(string url, string strHtml, bool navigationerror)
		{
			if (pageLoaded)
				return;
			pageLoaded = true;
			timeout.Stop();
			SendEvent(navigationerror ? (Delegate)TPVPageError : TPVPageLoaded);
		}

		private void OnNavigator_Error()
		{
			if (pageLoaded)
				return;
			timeout.Stop();
			SendEvent(TPVPageError);
		}

		private void OnTimeout_Tick(object sender, EventArgs e)
		{
			timeout.Stop();
			if (!pageLoaded)
				SendEvent(TPVPageTimeout);
		}

		private void OnButtonCancel_Click(object sender, EventArgs e)
		{
			if (koShown)
			{
				Cancel();
				return;
			}
			SendEvent(TPVCancelled);
		}

		private void SendEvent(Delegate handler)
		{
			if (handler != null)
				handler.DynamicInvoke(this, EventArgs.Empty);
		}
	}
}
