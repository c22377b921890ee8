using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Fenvavik.Splash
{
	/// <summary>
	/// Pantalla de arranque: una ventana sin bordes, centrada, con la imagen splash de la carpeta
	/// de imágenes (si la hay) y una línea de texto con el paso en curso de la inicialización.
	/// </summary>
	public class SplashControler
	{
		private const string SPLASH_IMAGE = "splash.png";

		private readonly Form form;
		private readonly Label lblText;

		public SplashControler(string imagesFolder)
		{
			form = new Form();
			form.FormBorderStyle = FormBorderStyle.None;
			form.StartPosition = FormStartPosition.CenterScreen;
			form.ShowInTaskbar = false;
			form.BackColor = Color.White;
			form.ClientSize = new Size(480, 300);

			string imagePath = Path.Combine(imagesFolder, SPLASH_IMAGE);
			if (File.Exists(imagePath))
			{
				// leída por la ruta de .NET (libgdiplus no entiende las barras invertidas de la ruta)
				form.BackgroundImage = Image.FromStream(new MemoryStream(File.ReadAllBytes(imagePath)));
				form.BackgroundImageLayout = ImageLayout.Stretch;
			}

			lblText = new Label();
			lblText.Dock = DockStyle.Bottom;
			lblText.Height = 24;
			// opaca: con la imagen de fondo, Mono no pinta el texto de una etiqueta transparente
			lblText.BackColor = form.BackColor;
			lblText.TextAlign = ContentAlignment.MiddleLeft;
			form.Controls.Add(lblText);
		}

		/// <summary>
		/// Ventana del splash; sirve de padre a los diálogos mientras no existe la principal.
		/// </summary>
		public Form Control
		{
			get { return form; }
		}

		public bool Visible
		{
			get { return form.Visible; }
		}

		public void ShowSplash()
		{
			form.Show();
			form.Refresh();
			PaintNow();
		}

		public void HideSplash()
		{
			form.Hide();
		}

		/// <summary>
		/// Muestra el paso en curso; se puede llamar desde cualquier hilo.
		/// </summary>
		public void setText(string text)
		{
			if (form.InvokeRequired)
			{
				form.BeginInvoke(new Action<string>(setText), text);
				return;
			}
			lblText.Text = text;
			lblText.Refresh();
			PaintNow();
		}

		/// <summary>
		/// Antes de Application.Run nadie atiende los mensajes de la ventana, y Mono solo la pinta
		/// al atenderlos.
		/// </summary>
		private static void PaintNow()
		{
			if (!Application.MessageLoop)
				Application.DoEvents();
		}
	}
}
