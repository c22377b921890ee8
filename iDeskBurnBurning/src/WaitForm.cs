using System.Drawing;
using System.Windows.Forms;

namespace iDeskBurn.Burning
{
	/// <summary>
	/// Ventana de espera mientras se pide un disco: el texto de lo que se espera, el del último
	/// error y el botón de cancelar.
	/// </summary>
	public class WaitForm : Form
	{
		public Button cancel;
		private Label lblText;
		private Label lblError;
		private BurnFoldersLocalization locales;

		public WaitForm()
		{
			lblText = new Label();
			lblError = new Label();
			cancel = new Button();
			lblText.SetBounds(12, 12, 360, 40);
			lblError.SetBounds(12, 56, 360, 40);
			lblError.ForeColor = Color.Red;
			cancel.SetBounds(282, 104, 90, 28);
			cancel.Text = "Cancelar";
			Controls.AddRange(new Control[] { lblText, lblError, cancel });
			ClientSize = new Size(384, 144);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			ControlBox = false;
			Text = "Esperando...";
		}

		public BurnFoldersLocalization Locales
		{
			get { return locales; }
			set
			{
				locales = value;
				Text = locales.LocaleWaiting;
				cancel.Text = locales.LocaleCancel;
			}
		}

		public void SetText(string text)
		{
			lblText.Text = text;
		}

		public void SetErrorText(string text)
		{
			lblError.Text = text;
		}
	}
}
