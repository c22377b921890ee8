/*
 * Fills a list with the composition's SelectorVariantes and shows it modally. The buttons'
 * DialogResult values close the dialog, and Mostrar returns that result to the caller without
 * changing the model itself.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Fenvavik.ImageAlbum.Composicion;
using iDeskAlbum.Idiomas;
using iDeskAlbum.Operacion;
using iDeskAlbum.Presentacion.Formularios;

namespace iDeskAlbum.Presentacion.Dialogos
{
	/// <summary>
	/// The variants chosen for the composition being edited (code and selection): Accept confirms
	/// them, Cancel leaves them as they were.
	/// </summary>
	public class DlgElegirVariante : fenvavik.CommonControls.fenvavikForm
	{
		private ListBox listaVariantes = new ListBox();
		private Button botonAceptar = new Button();
		private Button botonCancelar = new Button();

		public DlgElegirVariante()
		{
			ShowCaptionCloseButton = false;
			AllowMaxRestoreWindow = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(420, 320);
			listaVariantes.SetBounds(10, 10, 400, 260);
			botonAceptar.SetBounds(210, 280, 95, 30);
			botonCancelar.SetBounds(315, 280, 95, 30);
			// Setting DialogResult on the buttons, and naming them as AcceptButton and
			// CancelButton, lets Enter and Esc close the dialog with OK or Cancel.
			botonAceptar.DialogResult = DialogResult.OK;
			botonCancelar.DialogResult = DialogResult.Cancel;
			AcceptButton = botonAceptar;
			CancelButton = botonCancelar;
			Controls.AddRange(new Control[] { listaVariantes, botonAceptar, botonCancelar });
		}

		public DialogResult Mostrar(Formulario owner, Modelo modelo, Controlador controlador, string formatoMoneda, StringFormat formatoTexto)
		{
			botonAceptar.Text = LiteralesAplicacion.BotonAceptar;
			botonCancelar.Text = LiteralesAplicacion.BotonCancelar;
			// Cleared first so that a second call does not add the variants again; with no
			// composition the list stays empty.
			listaVariantes.Items.Clear();
			ComposicionAlbum composicion = modelo.Composicion;
			if (composicion != null)
				foreach (object variante in composicion.SelectorVariantes)
					listaVariantes.Items.Add(variante);
			return ShowDialog(owner);
		}
	}
}
