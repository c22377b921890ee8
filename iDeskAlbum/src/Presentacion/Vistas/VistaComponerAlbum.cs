using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using iDeskAlbum.Idiomas;
using iDeskAlbum.Operacion;

namespace iDeskAlbum.Presentacion.Vistas
{
	/// <summary>
	/// Asks how the album is composed: automatically (AUTOMATICO, through the wizard) or by hand
	/// (MANUAL, an empty album to fill in the editor).
	/// </summary>
	public class VistaComponerAlbum : Vista
	{
		private UltraButton botonAutomatico;
		private UltraButton botonManual;

		public VistaComponerAlbum()
		{
			InitializeComponent();
		}

		protected override void AlEstablecerFormulario()
		{
			PrepararSkin();
			Comandos.AgregarComando(this, IdComando.LEFT_BUTTON, GetButtonLeft())[this].AlEfectuarComando += new EventHandler(LEFT_BUTTON);
		}

		protected override void AlMostrarVista()
		{
			LoadFormAppearance();
			botonAutomatico.Text = LiteralesAplicacion.BotonAutomatico;
			botonManual.Text = LiteralesAplicacion.BotonManual;
		}

		protected override void LoadFormAppearance()
		{
			base.LoadFormAppearance();
			ObtenerFormulario().ShowFooter = true;
			ObtenerFormulario().ShowLeftButton = true;
			ObtenerFormulario().LeftButtonText = LiteralesAplicacion.BotonAnterior;
		}

		/// <summary>
		/// Back goes to the variants when the product has any; otherwise as cancelling the
		/// variants does (product choice, or the end of the order from a preset template).
		/// </summary>
		private void LEFT_BUTTON(object sender, EventArgs e)
		{
			if (!EsVisible)
				return;
			if (!ObtenerComposicion().SelectorVariantes.EsVacio)
				Comandos.DiferirComando(IdComando.ELEGIR_VARIANTE);
			else
				ObtenerControlador().CancelarVariantes();
		}

		private void boton_Click(object sender, EventArgs e)
		{
			Comandos.DiferirComando(sender);
		}

		private void InitializeComponent()
		{
			botonAutomatico = new UltraButton();
			botonManual = new UltraButton();
			SuspendLayout();
			botonAutomatico.Tag = IdComando.AUTOMATICO;
			botonAutomatico.Name = "botonAutomatico";
			botonAutomatico.Size = new Size(240, 120);
			botonAutomatico.Location = new Point(232, 280);
			botonAutomatico.Anchor = AnchorStyles.None;
			botonAutomatico.Click += new EventHandler(boton_Click);
			botonManual.Tag = IdComando.MANUAL;
			botonManual.Name = "botonManual";
			botonManual.Size = new Size(240, 120);
			botonManual.Location = new Point(552, 280);
			botonManual.Anchor = AnchorStyles.None;
			botonManual.Click += new EventHandler(boton_Click);
			BackColor = Color.White;
			Controls.Add(botonAutomatico);
			Controls.Add(botonManual);
			Name = "VistaComponerAlbum";
			Size = new Size(1024, 680);
			ResumeLayout(false);
		}
	}
}
