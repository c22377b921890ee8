/*
 * Shows how many catalogued photos are selected and lets the user select all or none of them.
 * Continue defers full automatic composition only when at least one photo is selected, and Back
 * returns to choosing the composition. The count is read from the image catalogue on each showing
 * and after every bulk change, so the label follows the catalogue rather than a cached value.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Fenvavik.ImageAlbum.Catalogacion.Imagenes;
using iDeskAlbum.Idiomas;
using iDeskAlbum.Operacion;
using fenvavik.utils;

namespace iDeskAlbum.Presentacion.Vistas
{
	/// <summary>
	/// Photos for the album: all or none of the catalogued photos (Incluir / Excluir), with the
	/// count of those chosen; Continue composes the album automatically with them.
	/// </summary>
	public class VistaElegirFotos : Vista
	{
		private Appearances.AppearanceElegirFotos appearance;
		private UltraLabel labelCuenta;
		private UltraButton botonIncluir;
		private UltraButton botonExcluir;

		public VistaElegirFotos()
		{
			InitializeComponent();
		}

		protected override void AlEstablecerFormulario()
		{
			PrepararSkin();
			Comandos.AgregarComando(this, IdComando.LEFT_BUTTON, GetButtonLeft())[this].AlEfectuarComando += new EventHandler(LEFT_BUTTON);
			Comandos.AgregarComando(this, IdComando.RIGHT_BUTTON, GetButtonRight())[this].AlEfectuarComando += new EventHandler(RIGHT_BUTTON);
		}

		public override void LoadAppearance()
		{
			base.LoadAppearance();
			string appearancePath = System.IO.Path.Combine(GetAppearenceBasePath(), GetDeskAppearance().AppearanceElegirFotosPath);
			if (!System.IO.File.Exists(appearancePath))
				return;
			try
			{
				appearance = (Appearances.AppearanceElegirFotos)ConfigManager.Load(appearancePath, typeof(Appearances.AppearanceElegirFotos));
				MergeAppearance(appearance.GetType().GetProperties(), appearance);
			}
			catch { }
		}

		protected override void AlMostrarVista()
		{
			LoadFormAppearance();
			// Button captions are set from the literals on each showing.
			botonIncluir.Text = LiteralesAplicacion.BotonIncluir;
			botonExcluir.Text = LiteralesAplicacion.BotonExcluir;
			MostrarCuenta();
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

		private void MostrarCuenta()
		{
			// The label shows only the number.
			labelCuenta.Text = ObtenerCatalogoImagenes().ContarArchivosSeleccionados().ToString();
		}

		private void SeleccionarTodas(bool seleccionar)
		{
			ObtenerCatalogoImagenes().SeleccionarArchivosTodos(seleccionar);
			// Recounts after the bulk change so the label matches the catalogue.
			MostrarCuenta();
		}

		private void LEFT_BUTTON(object sender, EventArgs e)
		{
			if (!EsVisible)
				return;
			Comandos.DiferirComando(IdComando.ELEGIR_COMPOSICION);
		}

		private void RIGHT_BUTTON(object sender, EventArgs e)
		{
			// Counted again at click time; with zero selected photos the view stays in place and
			// nothing is deferred.
			if (!EsVisible || ObtenerCatalogoImagenes().ContarArchivosSeleccionados() < 1)
				return;
			Comandos.DiferirComando(IdComando.COMPONER_AUTOMATICO_COMPLETO);
		}

		private void botonIncluir_Click(object sender, EventArgs e)
		{
			SeleccionarTodas(true);
		}

		private void botonExcluir_Click(object sender, EventArgs e)
		{
			SeleccionarTodas(false);
		}

		private void InitializeComponent()
		{
			labelCuenta = new UltraLabel();
			botonIncluir = new UltraButton();
			botonExcluir = new UltraButton();
			SuspendLayout();
			labelCuenta.Name = "labelCuenta";
			labelCuenta.Font = new Font("Arial", 24F, FontStyle.Bold);
			labelCuenta.Size = new Size(400, 60);
			labelCuenta.Location = new Point(312, 200);
			labelCuenta.Anchor = AnchorStyles.None;
			botonIncluir.Name = "botonIncluir";
			botonIncluir.Size = new Size(180, 48);
			botonIncluir.Location = new Point(312, 300);
			botonIncluir.Anchor = AnchorStyles.None;
			botonIncluir.Click += new EventHandler(botonIncluir_Click);
			botonExcluir.Name = "botonExcluir";
			botonExcluir.Size = new Size(180, 48);
			botonExcluir.Location = new Point(532, 300);
			botonExcluir.Anchor = AnchorStyles.None;
			botonExcluir.Click += new EventHandler(botonExcluir_Click);
			BackColor = Color.White;
			Controls.Add(labelCuenta);
			Controls.Add(botonIncluir);
			Controls.Add(botonExcluir);
			Name = "VistaElegirFotos";
			Size = new Size(1024, 680);
			ResumeLayout(false);
		}
	}
}
