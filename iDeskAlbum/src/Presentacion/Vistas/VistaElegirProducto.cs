/*
 * Shows the albums of the catalogue's selected folder as tiles in a paged mosaic, sorted when
 * there are several. Selecting a tile stores the album as the catalogue's AlbumSeleccionado and
 * defers opening its template. Back clears that album, moves the selected folder up to its parent
 * and defers family choice. The mosaic reports when earlier or later pages exist, which toggles
 * the page arrows, and the arrows raise the ANTERIOR and SIGUIENTE commands that page the mosaic.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Fenvavik.Controles.Mosaico;
using Fenvavik.ImageAlbum.Catalogacion.Albumes;
using iDeskAlbum.Idiomas;
using iDeskAlbum.Operacion;

namespace iDeskAlbum.Presentacion.Vistas
{
	/// <summary>
	/// Products (albums) of the family chosen in VistaElegirFamilia, as tiles; choosing one opens
	/// its template (ABRIR_PLANTILLA). Back returns to the families.
	/// </summary>
	public class VistaElegirProducto : Vista
	{
		private UltraButton botonSiguiente;
		private UltraButton botonAnterior;
		private CtrlMosaico mosaico;
		/// <summary>
		/// One comparer instance serves every sort.
		/// </summary>
		private ComparadorArchivoAlbum comparadorArchivoAlbum = new ComparadorArchivoAlbum();

		public VistaElegirProducto()
		{
			InitializeComponent();
		}

		protected override void AlEstablecerFormulario()
		{
			PrepararSkin();
			mosaico.ColorBordeCeldaSeleccionada = EstiloPresentacion.ColorSeleccionListas;
			Comandos.AgregarComando(this, IdComando.LEFT_BUTTON, GetButtonLeft())[this].AlEfectuarComando += new EventHandler(LEFT_BUTTON);
			Comandos.AgregarComando(this, IdComando.ANTERIOR, botonAnterior)[this].AlEfectuarComando += new EventHandler(ANTERIOR);
			Comandos.AgregarComando(this, IdComando.SIGUIENTE, botonSiguiente)[this].AlEfectuarComando += new EventHandler(SIGUIENTE);
		}

		protected override void AlMostrarVista()
		{
			LoadFormAppearance();
			MostrarAlbumes(ObtenerModelo().CatalogoAlbumes.CarpetaSeleccionada);
		}

		protected override void LoadFormAppearance()
		{
			base.LoadFormAppearance();
			ObtenerFormulario().ShowFooter = true;
			ObtenerFormulario().ShowLeftButton = true;
			ObtenerFormulario().LeftButtonText = LiteralesAplicacion.BotonAnterior;
		}

		public void MostrarAlbumes(CarpetaCatalogoAlbumes carpeta)
		{
			// Selection and items are emptied first, so a null folder leaves an empty mosaic.
			mosaico.VaciarSeleccion();
			mosaico.Items.Vaciar();
			if (carpeta == null)
				return;
			foreach (ArchivoCatalogoAlbumes archivo in carpeta.Albumes)
				mosaico.AgregarItem(archivo.Clave, archivo);
			// Sorting is skipped for zero or one tile.
			if (mosaico.Items.Cuenta > 1)
				mosaico.Items.OrdenarItems(comparadorArchivoAlbum);
		}

		/// <summary>
		/// The chosen album is kept in the catalogue, where opening the template reads it.
		/// </summary>
		public void SeleccionarAlbum(ArchivoCatalogoAlbumes archivo)
		{
			ObtenerModelo().CatalogoAlbumes.AlbumSeleccionado = archivo;
			// A null album clears the choice without opening anything.
			if (archivo != null)
				Comandos.DiferirComando(IdComando.ABRIR_PLANTILLA);
		}

		#region COMANDOS
		private void LEFT_BUTTON(object sender, EventArgs e)
		{
			if (!EsVisible)
				return;
			CatalogoAlbumes catalogo = ObtenerModelo().CatalogoAlbumes;
			catalogo.AlbumSeleccionado = null;
			// Steps up to the parent folder so the family view opens at the level above; with no
			// selected folder it is left as it is.
			if (catalogo.CarpetaSeleccionada != null)
				catalogo.CarpetaSeleccionada = catalogo.CarpetaSeleccionada.Carpeta;
			Comandos.DiferirComando(IdComando.ELEGIR_FAMILIA);
		}

		private void SIGUIENTE(object sender, EventArgs e)
		{
			if (!EsVisible)
				return;
			mosaico.PaginaSiguiente();
		}

		private void ANTERIOR(object sender, EventArgs e)
		{
			if (!EsVisible)
				return;
			mosaico.PaginaAnterior();
		}
		#endregion

		#region EVENTOS
		private void mosaico_AlPintarItem(object sender, PintarItemEventArgs e)
		{
			// Every item's object is an ArchivoCatalogoAlbumes, as added in MostrarAlbumes.
			ArchivoCatalogoAlbumes archivo = (ArchivoCatalogoAlbumes)e.Item.Objeto;
			Rectangle rectItem = e.RectItem;
			// The name goes in a strip at the tile's bottom. A font height of 14.6 gives textoAlt
			// 2 + 14 = 16, so the rectangle starts 20 px above the bottom, is 20 px tall and is
			// inset 4 px on each side.
			int textoAlt = 2 + (int)e.FuenteItem.GetHeight(e.Graphics);
			Rectangle textRect = new Rectangle(rectItem.X + 4, rectItem.Bottom - textoAlt - 4, rectItem.Width - 8, textoAlt + 4);
			e.Graphics.DrawString(archivo.ArchivoCatalogo.Info.Nombre, e.FuenteItem, e.BrushFuenteItem, textRect, FormatoTexto);
		}

		private void mosaico_SeleccionModificada(object sender, SeleccionModificadaEventArgs e)
		{
			// Nothing is opened when the change leaves no tile selected.
			if (!mosaico.ExisteItemSeleccionado)
				return;
			SeleccionarAlbum((ArchivoCatalogoAlbumes)mosaico.ObtenerObjetoItemSeleccionado());
		}

		private void mosaico_AlHabilitarScroll(object sender, HabilitarScrollEventArgs e)
		{
			// Each arrow is visible only while a page exists in its direction.
			botonAnterior.Visible = e.HayPaginaAnterior;
			botonSiguiente.Visible = e.HayPaginaSiguiente;
		}

		private void ultraButton_Click(object sender, EventArgs e)
		{
			// The button itself is passed to the command system, where AlEstablecerFormulario
			// registered it as ANTERIOR or SIGUIENTE.
			Comandos.DiferirComando(sender);
		}
		#endregion

		private void InitializeComponent()
		{
			botonSiguiente = new UltraButton();
			botonAnterior = new UltraButton();
			mosaico = new CtrlMosaico();
			SuspendLayout();
			botonSiguiente.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			botonSiguiente.Location = new Point(952, 628);
			botonSiguiente.Name = "botonSiguiente";
			botonSiguiente.Size = new Size(48, 40);
			botonSiguiente.Tag = "SIGUIENTE";
			botonSiguiente.Text = ">";
			botonSiguiente.Click += new EventHandler(ultraButton_Click);
			botonAnterior.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			botonAnterior.Location = new Point(952, 48);
			botonAnterior.Name = "botonAnterior";
			botonAnterior.Size = new Size(48, 40);
			botonAnterior.Tag = "ANTERIOR";
			botonAnterior.Text = "<";
			botonAnterior.Click += new EventHandler(ultraButton_Click);
			mosaico.AltoCelda = 161;
			mosaico.AltoItem = 156;
			mosaico.AnchoCelda = 178;
			mosaico.AnchoItem = 173;
			mosaico.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			mosaico.Location = new Point(24, 48);
			mosaico.Name = "mosaico";
			mosaico.Size = new Size(920, 620);
			mosaico.AlPintarItem += new PintarItemEventHandler(mosaico_AlPintarItem);
			mosaico.SeleccionModificada += new SeleccionModificadaEventHandler(mosaico_SeleccionModificada);
			mosaico.AlHabilitarScroll += new HabilitarScrollEventHandler(mosaico_AlHabilitarScroll);
			BackColor = Color.White;
			Controls.Add(mosaico);
			Controls.Add(botonAnterior);
			Controls.Add(botonSiguiente);
			Name = "VistaElegirProducto";
			Size = new Size(1024, 680);
			ResumeLayout(false);
		}
	}
}
