/*
 * Lists the current album's templates that are both visible and normal sheets, and preselects the
 * first. Continue stores the chosen one in the composition as PlantillaElegida before deferring
 * the sheet-range step. Back goes to variant choice when there are variants, otherwise it cancels
 * them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Fenvavik.ImageAlbum;
using iDeskAlbum.Idiomas;
using iDeskAlbum.Operacion;

namespace iDeskAlbum.Presentacion.Vistas
{
	/// <summary>
	/// Design of a multi-template product (open page or single piece): the album's visible
	/// normal templates; Continue goes on to the sheet range with the one chosen, which the
	/// composition's single sheet takes.
	/// </summary>
	public class VistaElegirPlantilla : Vista
	{
		private ListBox listaPlantillas;

		public VistaElegirPlantilla()
		{
			InitializeComponent();
		}

		public PlantillaAlbum PlantillaSeleccionada
		{
			// Null when the list is empty or nothing is selected.
			get { return listaPlantillas.SelectedItem as PlantillaAlbum; }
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
			// Rebuilt on each showing from the album's current templates.
			listaPlantillas.Items.Clear();
			foreach (PlantillaAlbum plantilla in ObtenerAlbum().Plantillas)
			{
				if (plantilla.EsVisible && plantilla.EsHojaNormal)
					listaPlantillas.Items.Add(plantilla);
			}
			// With no eligible templates nothing is selected, so Continue does nothing.
			if (listaPlantillas.Items.Count > 0)
				listaPlantillas.SelectedIndex = 0;
		}

		protected override void LoadFormAppearance()
		{
			base.LoadFormAppearance();
			ObtenerFormulario().ShowFooter = true;
			ObtenerFormulario().ShowLeftButton = true;
			ObtenerFormulario().ShowRightButton = true;
			ObtenerFormulario().LeftButtonText = LiteralesAplicacion.BotonAnterior;
			ObtenerFormulario().RightButtonText = LiteralesAplicacion.BotonContinuar;
		}

		private void LEFT_BUTTON(object sender, EventArgs e)
		{
			if (!EsVisible)
				return;
			if (!ObtenerComposicion().SelectorVariantes.EsVacio)
				Comandos.DiferirComando(IdComando.ELEGIR_VARIANTE);
			else
				ObtenerControlador().CancelarVariantes();
		}

		private void RIGHT_BUTTON(object sender, EventArgs e)
		{
			if (!EsVisible || PlantillaSeleccionada == null)
				return;
			Traza.RegistrarSucesoF(Fenvavik.Util.Traza.AmbitoTraza.Presentacion, "Template chosen [{0}]", PlantillaSeleccionada);
			// Stored before the command is deferred, so the sheet-range step can read it from the
			// composition.
			ObtenerComposicion().PlantillaElegida = PlantillaSeleccionada;
			Comandos.DiferirComando(IdComando.ELEGIR_RANGO_HOJAS);
		}

		/// <summary>
		/// Items are shown by their Clave property through DisplayMember.
		/// </summary>
		private void InitializeComponent()
		{
			listaPlantillas = new ListBox();
			SuspendLayout();
			listaPlantillas.Name = "listaPlantillas";
			listaPlantillas.DisplayMember = "Clave";
			listaPlantillas.Anchor = AnchorStyles.None;
			listaPlantillas.Font = new Font("Arial", 12F);
			listaPlantillas.Location = new Point(262, 120);
			listaPlantillas.Size = new Size(500, 420);
			BackColor = Color.White;
			Controls.Add(listaPlantillas);
			Name = "VistaElegirPlantilla";
			Size = new Size(1024, 680);
			ResumeLayout(false);
		}
	}
}
