/*
 * Shows the album catalogue's folder tree as a grid of tiles so the user can pick a category. Once
 * the form is set, Preparar wires the skin, the grid colour, the button commands, the catalogue
 * task and the model's album-added event. Picking a tile stores the folder in the model. A folder
 * holding albums defers the product-choice command, and any other folder refills the grid with its
 * subfolders. The left button walks back up the tree or cancels the order. Albums catalogued while
 * no folder is selected add their parent folder as a tile. Each tile is painted here, with two
 * text lines at the bottom and a thumbnail above them.
 */
using System;
using Fenvavik;
using Infragistics.Win.Misc;
using System.Drawing;
using System.Windows.Forms;

using Fenvavik.Aplicacion.Operacion;
using Fenvavik.ImageAlbum;
using Fenvavik.ImageAlbum.Catalogacion.Albumes;
using iDeskAlbum.Operacion;
using iDeskAlbum.Presentacion.Appearances;
using fenvavik.utils;
using Fenvavik.Controles.Mosaico;
using Fenvavik.Util.Imagenes;

namespace iDeskAlbum.Presentacion.Vistas
{
	public class VistaElegirFamilia : Vista
	{
		private iDeskAlbum.Presentacion.Appearances.AppearanceElegirFamilia appearance;
		private Infragistics.Win.Misc.UltraButton botonSiguiente;
		private Infragistics.Win.Misc.UltraButton botonAnterior;
		private Fenvavik.Controles.Mosaico.CtrlMosaico mosaico;
		private Infragistics.Win.Misc.UltraLabel labelMensaje;
		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
		private Infragistics.Win.Misc.UltraGroupBox pnlBottom;
		public System.Windows.Forms.Panel pnlBottomHorizontalLine;
		private Infragistics.Win.Misc.UltraGroupBox gbTop;
		public System.Windows.Forms.Panel pnlTopHorizontalLine;

		/// <summary>
		/// One comparer serves both MostrarCarpeta and the live album-added path, so tiles are
		/// ordered the same way whichever path filled the grid.
		/// </summary>
		private ComparadorCarpetaAlbum comparadorCarpetaAlbum = new ComparadorCarpetaAlbum();

		public VistaElegirFamilia() : base()
		{
			InitializeComponent();
		}

		/// <summary>
		/// All wiring waits for this hook and is not done in the constructor. Preparar reads the
		/// model and the task controller, and PrepararComandos needs the buttons that
		/// InitializeComponent has already built.
		/// </summary>
		protected override void AlEstablecerFormulario()
		{
			Preparar();
		}
		
		private void Preparar()
		{	
			PrepararSkin();
			PrepararControles();
			PrepararComandos();
			PrepararTareas();
			PrepararEventos();
		}
		
		protected override void PrepararSkin()
		{
			base.PrepararSkin ();
		}

		
		/// <summary>
		/// The file name comes from the desk appearance and is resolved against the appearance base
		/// path. The loaded object's public properties are then passed to MergeAppearance.
		/// </summary>
		public override void LoadAppearance()
		{
			base.LoadAppearance();
			string basePath = GetAppearenceBasePath();
			string appearanceName = GetDeskAppearance().AppearanceElegirFamiliaPath;
			string appearancePath = System.IO.Path.Combine(basePath, appearanceName);
			if(!System.IO.File.Exists(appearancePath))
				return;
			try
			{
				// A failure while loading or merging the file is swallowed, so the screen keeps
				// the appearance it already has. A missing file does the same through the return
				// above.
				appearance = (iDeskAlbum.Presentacion.Appearances.AppearanceElegirFamilia) ConfigManager.Load( appearancePath, typeof( iDeskAlbum.Presentacion.Appearances.AppearanceElegirFamilia ));				
				MergeAppearance( appearance.GetType().GetProperties(), appearance );
			}
			catch{}
		}
	
		
		/// <summary>
		/// Each command id is bound to its control, and a handler is attached to the entry returned
		/// for this view. The two paging buttons also route their Click through ultraButton_Click.
		/// </summary>
		private void PrepararComandos()
		{
			Comandos.AgregarComando(this, IdComando.LEFT_BUTTON, GetButtonLeft())[this].AlEfectuarComando += new EventHandler(LEFT_BUTTON);
			Comandos.AgregarComando(this, IdComando.ANTERIOR, botonAnterior)[this].AlEfectuarComando += new EventHandler(ANTERIOR);
			Comandos.AgregarComando(this, IdComando.SIGUIENTE, botonSiguiente)[this].AlEfectuarComando += new EventHandler(SIGUIENTE);
		}
		
		/// <summary>
		/// Replaces the selected-border colour set in the designer with the shared list-selection
		/// colour.
		/// </summary>
		private void PrepararControles()
		{
            mosaico.ColorBordeCeldaSeleccionada = EstiloPresentacion.ColorSeleccionListas;
		}
		
		private void PrepararTareas()
		{
			TareaBase catalogarAlbumes = Controlador.Tareas.ObtenerTarea( IdTarea.TareaCatalogarAlbumes, typeof(iDeskAlbum.Operacion.Tareas.TareaCatalogarAlbumes) );
			catalogarAlbumes.AlFinalizarTarea += new TareaEventHandler(CatalogarAlbumes_AlFinalizarTarea);
		}
		
		/// <summary>
		/// This must stay paired with DesacoplarEventos. Delegate equality compares target and
		/// method, so the new handler built there removes the one added here.
		/// </summary>
		private void PrepararEventos()
		{
			Modelo modelo = ObtenerModelo();
			modelo.CatalogoAlbumes.AlAgregarAlbum += new AgregarAlbumEventHandler(CatalogoAlbumes_AlAgregarAlbum);
		}
		
		private void DesacoplarEventos()
		{
			Modelo modelo = ObtenerModelo();			
			modelo.CatalogoAlbumes.AlAgregarAlbum -= new AgregarAlbumEventHandler(CatalogoAlbumes_AlAgregarAlbum);
		}
		
		protected override void AlMostrarVista()
		{
			LoadFormAppearance();
			// Clears the tile left selected from the previous visit, so the same category can be
			// chosen again and still raise a selection change.
			mosaico.VaciarSeleccion();			
        }

        /// <summary>
        /// Shows the form's left button, which is bound to LEFT_BUTTON and so to Atras.
        /// </summary>
        protected override void LoadFormAppearance()
        {
            base.LoadFormAppearance();
			ObtenerFormulario().ShowLeftButton = true;
		}
	
		protected override void AlOcultarVista()
		{

		}
		
		/// <summary>
		/// With nothing selected this does nothing. Otherwise it defers the product-choice command
		/// and leaves the grid as it is.
		/// </summary>
		private void Continuar()
		{
			Modelo modelo = ObtenerModelo();
			if(modelo.CatalogoAlbumes.CarpetaSeleccionada == null)
				return;
			Comandos.DiferirComando(IdComando.ELEGIR_PRODUCTO);
		}
		
		/// <summary>
		/// Going back to a parent that itself holds albums passes through SeleccionarCarpeta into
		/// Continuar, so the next screen opens again and no grid is shown.
		/// </summary>
		private void Atras()
		{
			Modelo modelo = ObtenerModelo();
			CarpetaCatalogoAlbumes carpeta = modelo.CatalogoAlbumes.CarpetaSeleccionada;
			// With no folder selected, or at the root, Back leaves the screen by cancelling the
			// order instead of moving up a level.
			if (carpeta == null || carpeta.EsCarpetaRaiz)
			{
				Comandos.DiferirComando(IdComando.CANCELAR_PEDIDO);
				return;
			}
			// Reselecting carpeta.Carpeta redraws the grid from that folder rather than from the
			// current one.
			SeleccionarCarpeta(carpeta.Carpeta);
		}
		
		/// <summary>
		/// Tiles are keyed by Clave, and the grid is emptied first so that no tiles from the
		/// previous folder remain.
		/// </summary>
		public void MostrarCarpeta( CarpetaCatalogoAlbumes carpeta )
		{
			mosaico.Items.Vaciar();
			
			foreach(CarpetaCatalogoAlbumes subcarpeta in carpeta.Carpetas)
			{
				// Subfolders with no album anywhere below them are hidden. A folder with none of
				// these leaves the grid empty.
				if(subcarpeta.ExisteAlbumDescendiente())
					mosaico.AgregarItem(subcarpeta.Clave,subcarpeta);
			}
			if(mosaico.Items.Cuenta > 0)
				mosaico.Items.OrdenarItems(comparadorCarpetaAlbum);
		}
		
		/// <summary>
		/// Called both from a tile selection and from Atras.
		/// </summary>
		public void SeleccionarCarpeta(CarpetaCatalogoAlbumes carpeta)
		{
			Modelo modelo = ObtenerModelo();
			// The selection is stored before branching because Continuar reads it back from the
			// model. A null value clears the grid.
			modelo.CatalogoAlbumes.CarpetaSeleccionada = carpeta;
			if(carpeta == null)
			{
				mosaico.Items.Vaciar();
				return;
			}
			// A folder that holds albums goes straight on to product choice, and its contents are
			// never shown as tiles.
			if(carpeta.TieneAlbumes)
			{
				Continuar();
			}
			else
			{
				MostrarCarpeta(carpeta);
			}
		}

		#region COMANDOS
		private void LEFT_BUTTON(object sender, EventArgs e)
		{
			// Every command handler checks visibility first, so only the screen being shown acts
			// on a button.
			if(!EsVisible)
				return;
			Atras();
		}

		private void SIGUIENTE(object sender, EventArgs e)
		{
			if(!EsVisible)
				return;
			mosaico.PaginaSiguiente();
		}

		private void ANTERIOR(object sender, EventArgs e)
		{
			if(!EsVisible)
				return;
			mosaico.PaginaAnterior();
		}
		#endregion //COMANDOS
		
		#region EVENTOS Y DELEGADOS MOSAICO
		/// <summary>
		/// The title and the description are drawn even when there is no thumbnail. Only the image
		/// step depends on TieneImagenMiniatura.
		/// </summary>
		protected void PintarItemCarpetaAlbum(PintarItemEventArgs e)
		{
			CarpetaCatalogoAlbumes carpeta = (CarpetaCatalogoAlbumes) (e.Item.Objeto);
			Rectangle rectItem = e.RectItem;
			
			// The height of one text line plus 2 px. For example, a 14 px font gives 16, so the
			// title starts 2*16+4 = 36 px above the tile bottom and the description 16 px lower.
			int textoAlt = 2 + (int)e.FuenteItem.GetHeight(e.Graphics);
			int textoLineasPix = 2;
			// Each text rectangle is one line tall plus 4 px. Moving Y down by textoAlt places the
			// description directly under the title.
			Rectangle textRect = new Rectangle(rectItem.X + 4, rectItem.Y + rectItem.Height - textoLineasPix * textoAlt - 4, rectItem.Width - 8, textoAlt + 4);
			e.Graphics.DrawString(carpeta.Titulo, e.FuenteItem, e.BrushFuenteItem, textRect, this.FormatoTexto);
			textRect.Y += textoAlt;
			e.Graphics.DrawString(carpeta.Descripcion, e.FuenteItem, e.BrushFuenteItem, textRect, this.FormatoTexto);
			
			// This is the whole two-line text band, 2*16+4 = 36 px high in the example above. The
			// thumbnail gets the rest of the tile.
			Rectangle DescriptionRect = new Rectangle(rectItem.X + 4, rectItem.Y + rectItem.Height - textoLineasPix * textoAlt - 4, rectItem.Width - 8, textoLineasPix * textoAlt + 4);
			
			if(carpeta.TieneImagenMiniatura)
			{
				this.PintarMiniaturaCarpeta(e.Graphics, carpeta, rectItem, DescriptionRect);
			}
			
		}
		
		/// <summary>
		/// MarcoImagen fits the thumbnail into the area above the text band. DrawImage then maps
		/// the source rectangle AreaImagenPixF onto the destination EncajarImagenPixF, in pixels.
		/// The interpolation mode set here stays on g for any later drawing with it.
		/// </summary>
		private void PintarMiniaturaCarpeta(Graphics g, CarpetaCatalogoAlbumes carpeta, Rectangle itemRect, Rectangle textRect)
		{
			Image miniatura = carpeta.ImagenMiniatura;
			Size tamMiniatura = miniatura.Size;
			Rectangle areaPintar = itemRect;
			// With AltoItem 156 and a 36 px band, this leaves 120 px. Inflate(-2,-2) then takes 2
			// px off each side, leaving 116.
			areaPintar.Height = itemRect.Height - textRect.Height;
			areaPintar.Inflate(-2, -2);
			MarcoImagen marco = new MarcoImagen(miniatura, g, areaPintar);
			g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
			g.DrawImage( miniatura, marco.EncajarImagenPixF(), marco.AreaImagenPixF, System.Drawing.GraphicsUnit.Pixel);
		}
		
		#endregion //EVENTOS Y DELEGADOS MOSAICO
		
		#region EVENTOS Y DELEGADOS CATALOGAR ALBUMES
		private void CatalogarAlbumes_AlFinalizarTarea(object sender, TareaEventArgs e)
		{
		}
		#endregion //EVENTOS Y DELEGADOS CATALOGAR ALBUMES
		
		#region EVENTOS Y DELEGADOS catalogoAlbumes_
		private void CatalogoAlbumes_AlAgregarAlbum(object sender, AgregarAlbumEventArgs e)
		{
			// Albums can be added from another thread. Invoke runs this handler again on the UI
			// thread and waits for it to finish.
			if(InvokeRequired)
			{
				// The array order matches the handler's (sender, e) parameters, which Invoke
				// passes back in.
				AgregarAlbumEventHandler manejador = new AgregarAlbumEventHandler(CatalogoAlbumes_AlAgregarAlbum);
				object[] argumentos = new object[2];
				argumentos[0] = sender;
				argumentos[1] = e;
				this.Invoke(manejador,argumentos);
			}
			else
			{
				// Tiles grow live only while at the top level. Once a folder is open, new albums
				// do not alter its grid.
				if(ObtenerModelo().CatalogoAlbumes.CarpetaSeleccionada != null)
					return;
					
				ArchivoCatalogoAlbumes archivoAlbum = e.Archivo;
				CarpetaCatalogoAlbumes carpeta = archivoAlbum.CarpetaSuperior;
				
				// Several albums share one parent folder, and the key check keeps that folder to a
				// single tile.
				if(!mosaico.Items.Contiene(carpeta.Clave))
				{
					mosaico.AgregarItem(carpeta.Clave,carpeta);
					// A single tile needs no ordering, so sorting starts with the second tile.
					if(mosaico.Items.Cuenta > 1	)
						mosaico.Items.OrdenarItems(comparadorCarpetaAlbum);
				}
			}
		}
		#endregion //EVENTOS Y DELEGADOS CATALOGO ALBUMES

		#region EVENTOS Y DELEGADOS CONTROLES
		private void mosaico_AlPintarItem(object sender, PintarItemEventArgs e)
		{
			PintarItemCarpetaAlbum(e);
		}

		/// <summary>
		/// The grid is set to single-item selection, so the selected object is a single folder
		/// tile.
		/// </summary>
		private void mosaico_SeleccionModificada(object sender, SeleccionModificadaEventArgs e)
		{
			// Selection changes that leave nothing selected, such as VaciarSeleccion, are ignored.
			if(!mosaico.ExisteItemSeleccionado)
				return;
			SeleccionarCarpeta((CarpetaCatalogoAlbumes)(mosaico.ObtenerObjetoItemSeleccionado()));
		}

		/// <summary>
		/// Each paging button is hidden when the grid has no page in its direction.
		/// </summary>
		private void mosaico_AlHabilitarScroll(object sender, HabilitarScrollEventArgs e)
		{
			botonAnterior.Visible = e.HayPaginaAnterior;
			botonSiguiente.Visible = e.HayPaginaSiguiente;
		}
		/// <summary>
		/// The sender is passed on, so the button itself identifies which command registered in
		/// PrepararComandos is deferred.
		/// </summary>
		private void ultraButton_Click(object sender, EventArgs e)
		{
			Comandos.DiferirComando(sender);
		}
		#endregion //EVENTOS Y DELEGADOS CONTROLES
		
		#region DISPOSE
		/// <summary>
		/// The catalogue is unsubscribed only on explicit disposal, not from a finalizer.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if(disposing)
			{
				try
				{
					// Unsubscribing from the catalogue stops it from calling into a disposed
					// control. Any error here is swallowed so base disposal still runs.
					DesacoplarEventos();
				}
				catch{}
			}
			base.Dispose( disposing );
		}
		#endregion
		#region Código generado por el Diseñador de componentes

		/// <summary>
		/// Designer layout. Tiles are 173x156 inside 178x161 cells, and AltoItem 156 is the tile
		/// height used in the thumbnail example. The paging buttons' Tag values match their command
		/// names.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(VistaElegirFamilia));
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			
			this.botonSiguiente = new Infragistics.Win.Misc.UltraButton();
			this.botonAnterior = new Infragistics.Win.Misc.UltraButton();
			this.mosaico = new Fenvavik.Controles.Mosaico.CtrlMosaico();
			this.labelMensaje = new Infragistics.Win.Misc.UltraLabel();
			this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
			this.pnlBottom = new Infragistics.Win.Misc.UltraGroupBox();
			this.pnlBottomHorizontalLine = new System.Windows.Forms.Panel();
			this.gbTop = new Infragistics.Win.Misc.UltraGroupBox();
			this.pnlTopHorizontalLine = new System.Windows.Forms.Panel();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
			this.ultraGroupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).BeginInit();
			this.pnlBottom.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gbTop)).BeginInit();
			this.gbTop.SuspendLayout();
			this.SuspendLayout();
			
			this.botonSiguiente.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			appearance1.Image = ((object)(resources.GetObject("appearance1.Image")));
			appearance1.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance1.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.botonSiguiente.Appearance = appearance1;
			this.botonSiguiente.BackColor = System.Drawing.Color.Transparent;
			this.botonSiguiente.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
			this.botonSiguiente.FlatMode = true;
			appearance2.Image = ((object)(resources.GetObject("appearance2.Image")));
			this.botonSiguiente.HotTrackAppearance = appearance2;
			this.botonSiguiente.ImageSize = new System.Drawing.Size(26, 27);
			this.botonSiguiente.Location = new System.Drawing.Point(952, 628);
			this.botonSiguiente.Name = "botonSiguiente";
			this.botonSiguiente.Size = new System.Drawing.Size(48, 40);
			this.botonSiguiente.SupportThemes = false;
			this.botonSiguiente.TabIndex = 25;
			this.botonSiguiente.Tag = "SIGUIENTE";
			this.botonSiguiente.Click += new System.EventHandler(this.ultraButton_Click);

			this.botonAnterior.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			appearance3.Image = ((object)(resources.GetObject("appearance3.Image")));
			appearance3.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance3.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.botonAnterior.Appearance = appearance3;
			this.botonAnterior.BackColor = System.Drawing.Color.Transparent;
			this.botonAnterior.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
			this.botonAnterior.FlatMode = true;
			appearance4.Image = ((object)(resources.GetObject("appearance4.Image")));
			this.botonAnterior.HotTrackAppearance = appearance4;
			this.botonAnterior.ImageSize = new System.Drawing.Size(26, 27);
			this.botonAnterior.Location = new System.Drawing.Point(952, 48);
			this.botonAnterior.Name = "botonAnterior";
			this.botonAnterior.Size = new System.Drawing.Size(48, 40);
			this.botonAnterior.SupportThemes = false;
			this.botonAnterior.TabIndex = 24;
			this.botonAnterior.Tag = "ANTERIOR";
			this.botonAnterior.Click += new System.EventHandler(this.ultraButton_Click);

			// 
			// mosaico
			// 
			this.mosaico.AltoCelda = 161;
			this.mosaico.AltoItem = 156;
			this.mosaico.AnchoCelda = 178;
			this.mosaico.AnchoItem = 173;
			this.mosaico.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
						| System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.mosaico.BackColor = System.Drawing.Color.Transparent;
			this.mosaico.ColorBorde = System.Drawing.Color.Transparent;
			this.mosaico.ColorBordeCelda = System.Drawing.Color.Transparent;
			this.mosaico.ColorBordeCeldaSeleccionada = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
			this.mosaico.ColorBordeItem = System.Drawing.Color.Transparent;
			this.mosaico.ColorFondoCelda = System.Drawing.Color.White;
			this.mosaico.ColorFondoCeldaSeleccionada = System.Drawing.Color.White;
			this.mosaico.ColorFondoItem = System.Drawing.Color.White;
			this.mosaico.DimensionBotonPanelCopias = new System.Drawing.Size(0, 0);
			this.mosaico.DimensionPanelCopias = new System.Drawing.Size(0, 0);
			this.mosaico.EstiloBordeItem = Fenvavik.Controles.Mosaico.EstiloBordeMarco.Ninguno;
			this.mosaico.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
			this.mosaico.GrosorBorde = 0;
			this.mosaico.GrosorBordeCelda = 3;
			this.mosaico.Location = new System.Drawing.Point(8, 56);
			this.mosaico.MargenCeldaH = 2;
			this.mosaico.MargenCeldaV = 2;
			this.mosaico.ModalidadSeleccion = Fenvavik.Controles.Mosaico.ModoSeleccion.UnItem;
			this.mosaico.Name = "mosaico";
			this.mosaico.PermitirDeSeleccionar = false;
			this.mosaico.SeparacionCeldaH = 8;
			this.mosaico.SeparacionCeldaV = 8;
			this.mosaico.Size = new System.Drawing.Size(936, 616);
			this.mosaico.TabIndex = 21;
			this.mosaico.VisibilidadPanelCopias = Fenvavik.Controles.Mosaico.VisibilidadPanel.Ninguno;
			this.mosaico.AlHabilitarScroll += new Fenvavik.Controles.Mosaico.HabilitarScrollEventHandler(this.mosaico_AlHabilitarScroll);
			this.mosaico.AlPintarItem += new Fenvavik.Controles.Mosaico.PintarItemEventHandler(this.mosaico_AlPintarItem);
			this.mosaico.SeleccionModificada += new Fenvavik.Controles.Mosaico.SeleccionModificadaEventHandler(this.mosaico_SeleccionModificada);
			// 
			// labelMensaje
			// 
			this.labelMensaje.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left 
						| System.Windows.Forms.AnchorStyles.Right);
			appearance5.BackColor = System.Drawing.Color.Transparent;
			appearance5.FontData.Name = "verdana regular";
			appearance5.FontData.SizeInPoints = 12F;
			appearance5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
			appearance5.TextHAlign = Infragistics.Win.HAlign.Center;
			appearance5.TextVAlign = Infragistics.Win.VAlign.Middle;
			this.labelMensaje.Appearance = appearance5;
			this.labelMensaje.BackColor = System.Drawing.Color.Transparent;
			this.labelMensaje.Location = new System.Drawing.Point(304, 8);
			this.labelMensaje.Name = "labelMensaje";
			this.labelMensaje.Size = new System.Drawing.Size(295, 24);
			this.labelMensaje.TabIndex = 32;
			this.labelMensaje.Text = "Elija una categoría";
			// 
			// ultraGroupBox2
			// 
			this.ultraGroupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
						| System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			appearance6.BackColor = System.Drawing.Color.White;
			this.ultraGroupBox2.Appearance = appearance6;
			this.ultraGroupBox2.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rounded4;
			appearance7.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
			this.ultraGroupBox2.ContentAreaAppearance = appearance7;
			this.ultraGroupBox2.ContentPadding.Bottom = 1;
			this.ultraGroupBox2.ContentPadding.Left = 1;
			this.ultraGroupBox2.ContentPadding.Right = 1;
			this.ultraGroupBox2.ContentPadding.Top = 1;
			this.ultraGroupBox2.Controls.Add(this.botonSiguiente);
			this.ultraGroupBox2.Controls.Add(this.pnlBottom);
			this.ultraGroupBox2.Controls.Add(this.gbTop);
			this.ultraGroupBox2.Controls.Add(this.botonAnterior);
			this.ultraGroupBox2.Controls.Add(this.mosaico);
			this.ultraGroupBox2.Location = new System.Drawing.Point(12, 16);
			this.ultraGroupBox2.Name = "ultraGroupBox2";
			this.ultraGroupBox2.Size = new System.Drawing.Size(1000, 736);
			this.ultraGroupBox2.SupportThemes = false;
			this.ultraGroupBox2.TabIndex = 33;
			// 
			// pnlBottom
			// 
			appearance8.BackColor = System.Drawing.Color.White;
			appearance8.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
			appearance8.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			this.pnlBottom.Appearance = appearance8;
			this.pnlBottom.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rounded4;
			appearance9.BorderColor = System.Drawing.Color.Transparent;
			this.pnlBottom.ContentAreaAppearance = appearance9;
			this.pnlBottom.Controls.Add(this.pnlBottomHorizontalLine);
			this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlBottom.Location = new System.Drawing.Point(3, 685);
			this.pnlBottom.Name = "pnlBottom";
			this.pnlBottom.Size = new System.Drawing.Size(994, 48);
			this.pnlBottom.SupportThemes = false;
			this.pnlBottom.TabIndex = 33;
			// 
			// pnlBottomHorizontalLine
			// 
			this.pnlBottomHorizontalLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
			this.pnlBottomHorizontalLine.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlBottomHorizontalLine.Location = new System.Drawing.Point(2, 2);
			this.pnlBottomHorizontalLine.Name = "pnlBottomHorizontalLine";
			this.pnlBottomHorizontalLine.Size = new System.Drawing.Size(990, 1);
			this.pnlBottomHorizontalLine.TabIndex = 44;
			// 
			// gbTop
			// 
			appearance10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
			appearance10.BackColor2 = System.Drawing.Color.White;
			appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			this.gbTop.Appearance = appearance10;
			this.gbTop.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rounded4;
			appearance11.BorderColor = System.Drawing.Color.Transparent;
			this.gbTop.ContentAreaAppearance = appearance11;
			this.gbTop.Controls.Add(this.pnlTopHorizontalLine);
			this.gbTop.Controls.Add(this.labelMensaje);
			this.gbTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.gbTop.Location = new System.Drawing.Point(3, 3);
			this.gbTop.Name = "gbTop";
			this.gbTop.Size = new System.Drawing.Size(994, 40);
			this.gbTop.SupportThemes = false;
			this.gbTop.TabIndex = 32;
			// 
			// pnlTopHorizontalLine
			// 
			this.pnlTopHorizontalLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
			this.pnlTopHorizontalLine.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlTopHorizontalLine.Location = new System.Drawing.Point(2, 37);
			this.pnlTopHorizontalLine.Name = "pnlTopHorizontalLine";
			this.pnlTopHorizontalLine.Size = new System.Drawing.Size(990, 1);
			this.pnlTopHorizontalLine.TabIndex = 44;
			// 
			// VistaElegirFamilia
			// 
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.ultraGroupBox2);
			this.Name = "VistaElegirFamilia";
			this.Size = new System.Drawing.Size(1024, 768);
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
			this.ultraGroupBox2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).EndInit();
			this.pnlBottom.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gbTop)).EndInit();
			this.gbTop.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
