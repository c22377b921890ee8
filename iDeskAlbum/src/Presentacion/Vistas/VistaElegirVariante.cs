/*
 * Lists the entries of the composition's variant selector and hands the decision to the
 * controller. Back, labelled Cancel, cancels the variants, and Continue confirms them. The list is
 * for display only; neither button reads its selection.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Fenvavik.ImageAlbum.Composicion;
using iDeskAlbum.Idiomas;
using iDeskAlbum.Operacion;

namespace iDeskAlbum.Presentacion.Vistas
{
	/// <summary>
	/// The product's variants (the composition's variant selector): Continue confirms them and
	/// goes on with the order, Back cancels them.
	/// </summary>
	public class VistaElegirVariante : Vista
	{
		private ListBox listaVariantes;

		public VistaElegirVariante()
		{
			InitializeComponent();
		}

		protected override void AlEstablecerFormulario()
		{
			PrepararSkin();
			Comandos.AgregarComando(this, IdComando.LEFT_BUTTON, GetButtonLeft())[this].AlEfectuarComando += new EventHandler(LEFT_BUTTON);
			Comandos.AgregarComando(this, IdComando.RIGHT_BUTTON, GetButtonRight())[this].AlEfectuarComando += new EventHandler(RIGHT_BUTTON);
		}

		protected override void AlMostrarVista()
		{
			LoadFormAppearance();
			listaVariantes.Items.Clear();
			ComposicionAlbum composicion = ObtenerComposicion();
			// Without a composition the list stays empty, yet both buttons still reach the
			// controller.
			if (composicion == null)
				return;
			foreach (object variante in composicion.SelectorVariantes)
				listaVariantes.Items.Add(variante);
		}

		protected override void LoadFormAppearance()
		{
			base.LoadFormAppearance();
			ObtenerFormulario().ShowFooter = true;
			ObtenerFormulario().ShowLeftButton = true;
			ObtenerFormulario().ShowRightButton = true;
			ObtenerFormulario().LeftButtonText = LiteralesAplicacion.BotonCancelar;
			ObtenerFormulario().RightButtonText = LiteralesAplicacion.BotonContinuar;
		}

		private void LEFT_BUTTON(object sender, EventArgs e)
		{
			if (!EsVisible)
				return;
			ObtenerControlador().CancelarVariantes();
		}

		private void RIGHT_BUTTON(object sender, EventArgs e)
		{
			if (!EsVisible)
				return;
			ObtenerControlador().ConfirmarVariantes();
		}

		private void InitializeComponent()
		{
			listaVariantes = new ListBox();
			SuspendLayout();
			listaVariantes.Name = "listaVariantes";
			listaVariantes.Anchor = AnchorStyles.None;
			listaVariantes.Font = new Font("Arial", 12F);
			listaVariantes.Location = new Point(262, 120);
			listaVariantes.Size = new Size(500, 420);
			BackColor = Color.White;
			Controls.Add(listaVariantes);
			Name = "VistaElegirVariante";
			Size = new Size(1024, 680);
			ResumeLayout(false);
		}
	}
}
