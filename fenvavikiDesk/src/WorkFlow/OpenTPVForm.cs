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
	/// Espera del pago con tarjeta: carga la pasarela en la vista del TPV virtual y avisa cuando la
	/// página está cargada (TPVPageLoaded: el flujo muestra la vista y llama a OpenTPV), cuando falla
	/// (TPVPageError), cuando no responde en el tiempo dado (TPVPageTimeout) y cuando el usuario
	/// cancela (TPVCancelled: el flujo llama a Cancel). Sin respuesta de la pasarela se muestra el
	/// mensaje de pago no aceptado y solo queda cancelar.
	/// </summary>
	public class OpenTPVForm : Form
	{
		private readonly DiccionarioPlus translator;
		private readonly EmbeddedNavigatorControlerNew tpvControl;
		private readonly Label lblText;
		private readonly Timer timer;

		public event TPVPageLoadedEventHandler TPVPageLoaded;
		public event TPVCancelledEventHandler TPVCancelled;
		public event TPVPageErrorEventHandler TPVPageError;
		public event TPVPageTimeoutEventHandler TPVPageTimeout;

		public OpenTPVForm(Config config, DiccionarioPlus translator, iDeskMessageBoxAppearanceNew appearance, string dealerOrderNumber, EmbeddedNavigatorControlerNew tpvControl, int timeout)
		{
			this.translator = translator;
			this.tpvControl = tpvControl;

			Text = dealerOrderNumber;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			ControlBox = false;
			ClientSize = new Size(360, 120);
			if (appearance != null && appearance.AppBackColor1 != null)
				BackColor = appearance.AppBackColor1.getColor();

			lblText = new Label();
			lblText.Text = translator.Literal("EsperePorFavor");
			lblText.SetBounds(12, 12, 336, 60);
			Button btnCancel = new Button();
			btnCancel.Text = translator.Literal("cancel");
			btnCancel.SetBounds(273, 84, 75, 26);
			btnCancel.Click += new EventHandler(OnCancelClick);
			Controls.Add(lblText);
			Controls.Add(btnCancel);

			timer = new Timer();
			timer.Interval = Math.Max(1, timeout);
			timer.Tick += new EventHandler(OnTimeout);
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			tpvControl.documentComplete += new EmbeddedNavigatorControlerNew.DocumentCompleteHandler(OnDocumentComplete);
			timer.Start();
			tpvControl.Load();
		}

		/// <summary>
		/// La pasarela ya se ve en la ventana principal: se cierra la espera.
		/// </summary>
		public void OpenTPV()
		{
			Stop();
			DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// El pago no se ha aceptado: se dice y solo queda cancelar.
		/// </summary>
		public void OpenKOPage(string message)
		{
			Stop();
			lblText.Text = message;
		}

		public void Cancel()
		{
			Stop();
			DialogResult = DialogResult.Cancel;
		}

		private void Stop()
		{
			timer.Stop();
			tpvControl.documentComplete -= new EmbeddedNavigatorControlerNew.DocumentCompleteHandler(OnDocumentComplete);
		}

		private void OnDocumentComplete(string url, string strHtml, bool navigationerror)
		{
			timer.Stop();
			if (navigationerror)
			{
				OpenKOPage(translator.Literal("MSGNoVirtualTPVOK"));
				if (TPVPageError != null)
					TPVPageError(this, EventArgs.Empty);
			}
			else if (TPVPageLoaded != null)
				TPVPageLoaded(this, EventArgs.Empty);
		}

		private void OnTimeout(object sender, EventArgs e)
		{
			OpenKOPage(translator.Literal("MSGNoVirtualTPVOK"));
			if (TPVPageTimeout != null)
				TPVPageTimeout(this, EventArgs.Empty);
		}

		private void OnCancelClick(object sender, EventArgs e)
		{
			if (TPVCancelled != null)
				TPVCancelled(this, EventArgs.Empty);
			// El flujo puede haberla cerrado ya; cerrarla otra vez no cambia nada.
			Cancel();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				timer.Dispose();
			base.Dispose(disposing);
		}
	}
}
