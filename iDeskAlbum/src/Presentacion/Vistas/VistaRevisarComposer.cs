/*
 * Shows the selected page of the order's album composition in a viewer, with the number of copies
 * and the order price, and turns the screen's buttons into application commands. When the form is
 * assigned, Preparar registers the commands and subscribes to the image catalog's download event.
 * When the view is shown, it sets up the form's header, footer and buttons, then defers
 * MOSTRAR_COMPOSICION, whose handler loads the page and refreshes copies and price. The copy
 * buttons change CopiasSolicitadas on the model's composition and recompute the price. Every
 * command handler first checks EsVisible, and Dispose removes the catalog subscription.
 */
using System;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Fenvavik.Aplicacion.Operacion;
using Fenvavik.ImageAlbum;
using Fenvavik.ImageAlbum.Composicion;
using Fenvavik.ImageAlbum.Controles.VisorHojaAlbum;
using Fenvavik.ImageAlbum.Catalogacion.Imagenes;
using iDeskAlbum.Idiomas;
using iDeskAlbum.Operacion;
using iDeskAlbum.Presentacion.Appearances;


namespace iDeskAlbum.Presentacion.Vistas
{
	/// <summary>
    /// Pantalla en la que se revisa la composición del pedido.
	/// </summary>
	public class VistaRevisarComposer : Vista
	{
		#region Controles del formulario

        /// <summary>
        /// Loaded from a configuration file in LoadAppearance. It stays null if that file does not
        /// exist or fails to load.
        /// </summary>
        private AppearanceRevisarComposer appearance;

        private Infragistics.Win.Misc.UltraLabel labelCopias;
		private CtrlVisorHojaAlbum visor;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
		private Infragistics.Win.Misc.UltraLabel labelPrecio;		
		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.Misc.UltraGroupBox gbTop;
        public Panel pnlTopHorizontalLine;		
        private Infragistics.Win.Misc.UltraGroupBox pnlBottom;
        public Panel pnlBottomHorizontalLine;
		
        public Infragistics.Win.Misc.UltraButton botonMenosCopias;
        public Infragistics.Win.Misc.UltraButton botonMasCopias;

        private UltraLabel ultraLabel4;
        private UltraLabel ultraLabel5;
        private UltraLabel labelMensaje;


		#endregion

		#region Constructor y destructor

		public VistaRevisarComposer()
        {
			// Only creates and lays out the controls. Commands and model events are hooked later,
			// in Preparar.
			InitializeComponent();				
		}

		#endregion
		
		#region Alertas de la vista 
	
		/// <summary>
		/// Método que se realiza al establecer la referencia al formulario.
		/// </summary>
		protected override void AlEstablecerFormulario()
		{
			this.Preparar();
		}		

		#endregion
		
		#region Preparación de la vista

		/// <summary>
		/// Realiza todo el proceso de preparación de la vista
		/// </summary>
		private void Preparar()
		{
			// PrepararControles and PrepararComandos use controls built by InitializeComponent.
			// PrepararEventos uses the model from ObtenerModelo.
			this.PrepararSkin();
			this.PrepararControles();
            this.PrepararComandos();
            this.PrepararEventos();
			this.PrepararTareas();				
		}				
		
		/// <summary>
		/// Realiza el proceso de la personalización de Skin
		/// </summary>
		protected override void PrepararSkin()
		{
            base.PrepararSkin();
		    // Both labels stay hidden, but LoadFormAppearance still reads their Text to fill the
		    // form's footer and header.
		    this.ultraLabel2.Visible = false;
		    this.labelMensaje.Visible = false;
		}

		/// <summary>
		/// Carga la apariencia de esta vista en concreto
		/// </summary>
		public override void LoadAppearance()
		{
			base.LoadAppearance();
            string basePath = this.GetAppearenceBasePath();            
            string path = base.GetDeskAppearance().AppearanceRevisarComposerPath;            
            // The view-specific file name from the desk appearance is resolved relative to the
            // appearance base folder.
            string apariencePath = Path.Combine(basePath, path);
            if (File.Exists(apariencePath))
            {
                try
                {
                    // The empty catch swallows any exception from Load or MergeAppearance. In that
                    // case the base appearance loaded above remains in effect.
                    this.appearance = (AppearanceRevisarComposer)fenvavik.utils.ConfigManager.Load(apariencePath, typeof(AppearanceRevisarComposer));
                    base.MergeAppearance(appearance.GetType().GetProperties(), appearance);

                }
                catch
                {
                    // Error al cargar apariencia => se queda con la por defecto;                    
                }
            }              
            
		}

        /// <summary>
        /// Método que prepara todos los comandos a ejecutar desde esta vista
        /// </summary>
        private void PrepararComandos()
        {
            // CANCELAR
            this.Comandos.AgregarComando(this, IdComando.CANCELAR)[this].AlEfectuarComando += this.CANCELAR;

            // Atrás (izquierdo)
            this.Comandos.AgregarComando(this, IdComando.LEFT_BUTTON, this.GetButtonLeft())[this].AlEfectuarComando += this.LEFT_BUTTON;

            // Continuar (derecho)
            this.Comandos.AgregarComando(this, IdComando.RIGHT_BUTTON, this.GetButtonRight())[this].AlEfectuarComando += this.RIGHT_BUTTON;

            // Botones de más y menos copias
            this.Comandos.AgregarComando(this, IdComando.MAS_COPIAS, this.botonMasCopias)[this].AlEfectuarComando += this.MAS_COPIAS;            
            // Each command's AlEfectuarComando event is hooked to the handler of the same name.
            // The copy buttons passed here are the same objects that ultraButton_Click later hands
            // to DiferirComando when they are clicked.
            this.Comandos.AgregarComando(this, IdComando.MENOS_COPIAS, this.botonMenosCopias)[this].AlEfectuarComando += this.MENOS_COPIAS;

            // MOSTRAR_COMPOSICION
            this.Comandos.AgregarComando(this, IdComando.MOSTRAR_COMPOSICION)[this].AlEfectuarComando += this.MOSTRAR_COMPOSICION;            
        }


		/// <summary>
		/// Inicializa el control del visor de la composición
		/// </summary>
		private void PrepararControles()
		{
            // Texts and icon the viewer uses while a page image is still downloading and when an
            // image is flagged as low resolution.
            this.visor.TextoDescargandoImagen = LiteralesAplicacion.DescargandoImagen;
            this.visor.TextoAlertaResolucion = LiteralesAplicacion.BajaCalidad;
            this.visor.IconoAlertaResolucion = this.ObtenerImagenRecurso(iDeskAlbum.Recursos.IdRecurso.alerta_resolucion);
		}

        /// <summary>
        /// Arranca la realización de tareas preprogramadas
        /// </summary>
        private void PrepararTareas()
        {

        }

        /// <summary>
        /// Arranca el proceso de preparación de eventos a usar en la vista
        /// </summary>
        private void PrepararEventos()
        {
            Modelo modelo = this.ObtenerModelo();

            // This subscription must be removed by DesacoplarEventos in Dispose; otherwise the
            // model's catalog keeps a reference to this view.
            modelo.CatalogoImagenes.AlDescargarImagen +=new DescargaImagenEventHandler(this.CatalogoImagenes_AlDescargarImagen);
        }

        /// <summary>
        /// Desengancha los eventos del modelo.
        /// </summary>
        private void DesacoplarEventos()
        {
            Modelo modelo = this.ObtenerModelo();

            // Removing with a new delegate works because delegates with the same target and method
            // compare equal.
            modelo.CatalogoImagenes.AlDescargarImagen -= new DescargaImagenEventHandler(this.CatalogoImagenes_AlDescargarImagen);
        }

		
		#endregion
		
		#region Mostrar y ocultar la vista actual

		/// <summary>
		/// Método que se realiza al mostrarse el formulario
		/// </summary>
		protected override void AlMostrarVista()
		{
			
		    // Sets the form's header, footer and buttons first, then enables commands. The page
		    // and price are loaded through the deferred MOSTRAR_COMPOSICION command, not directly
		    // here.
		    this.LoadFormAppearance();
            this.HabilitarComandos();
                      
            base.Comandos.DiferirComando(IdComando.MOSTRAR_COMPOSICION);                       
		}


        /// <summary>
        /// Gestiona habilitamiento de los comandos en esta vista
        /// </summary>
        private void HabilitarComandos()
        {
            // Habilitar comandos
            this.Comandos.HabilitarComando(IdComando.SIGUIENTE, true);
            this.Comandos.HabilitarComando(IdComando.ANTERIOR, true);

            // Gestiona habilitación
            this.Comandos.HabilitarControles();
        }


        /// <summary>
        /// Fills the shared form's header and footer for this screen. The header text comes from
        /// labelMensaje and the footer text from ultraLabel2, even though both labels are hidden.
        /// </summary>
        protected override void LoadFormAppearance()
        {
            this.ObtenerFormulario().ShowHeader = true;
            this.ObtenerFormulario().ShowHeaderTitle = true;
            this.ObtenerFormulario().ShowFooter = true;
            this.ObtenerFormulario().ShowLeftButton = true;
            this.ObtenerFormulario().ShowRightButton = true;
            this.ObtenerFormulario().FooterText = this.ultraLabel2.Text;
            this.ObtenerFormulario().HeaderText = this.labelMensaje.Text;
            this.ObtenerFormulario().LeftButtonText = LiteralesAplicacion.BotonAnterior;
            this.ObtenerFormulario().RightButtonText = LiteralesAplicacion.BotonConfirmar;            

            this.ObtenerFormulario().ButtonLeft.Appearance.Image = this.LoadBitmap(this.commonAppearance.AppBtnStyle1Image_PreviousLeft);
            this.ObtenerFormulario().ButtonLeft.HotTrackAppearance.Image = this.LoadBitmap(this.commonAppearance.AppBtnStyle1Image_PreviousLeft_ro);
            this.ObtenerFormulario().ButtonRight.Appearance.Image = this.LoadBitmap(this.commonAppearance.AppBtnStyle1Image_Confirm);
            this.ObtenerFormulario().ButtonRight.HotTrackAppearance.Image = this.LoadBitmap(this.commonAppearance.AppBtnStyle1Image_Confirm_ro);  
          
            // These images from commonAppearance replace the resource images the designer assigned
            // to the copy buttons.
            this.botonMenosCopias.Appearance.Image = this.LoadBitmap(this.commonAppearance.AppBtnStyle1Image_Less);
            this.botonMenosCopias.HotTrackAppearance.Image = this.LoadBitmap(this.commonAppearance.AppBtnStyle1Image_Less_ro);
            this.botonMasCopias.Appearance.Image = this.LoadBitmap(this.commonAppearance.AppBtnStyle1Image_More);
            this.botonMasCopias.HotTrackAppearance.Image = this.LoadBitmap(this.commonAppearance.AppBtnStyle1Image_More_ro); 
        }
        
        
		/// <summary>
		/// Método que se realiza cuando se oculta esta vista
		/// </summary>
		protected override void AlOcultarVista()
		{
			
        }

       

		#endregion
		
		#region Métodos auxiliares y manejadores de eventos

        /// <summary>
        /// Procesa continuar con el pedido
        /// </summary>
        private void Continuar()
        {
            // Used by RIGHT_BUTTON. The view only defers PREPARAR_PEDIDO and does nothing else
            // itself.
            this.Comandos.DiferirComando(IdComando.PREPARAR_PEDIDO);
        }

        /// <summary>
        /// Procesa volver a atrás
        /// </summary>
        private void Atras()
        {
            // Shared by CANCELAR, LEFT_BUTTON and a click on the viewer. All three defer
            // EDITAR_PEDIDO.
            this.Comandos.DiferirComando(IdComando.EDITAR_PEDIDO);
        }


        /// <summary>
        /// Muestra la composición indicada en el visor
        /// </summary>
        public void MostrarComposicion(ComposicionAlbum composicion)
        {
            
            // Only the selected page is displayed. With no selected page, the viewer is emptied
            // and nothing is loaded.
            PaginaComposicionBase pagina = composicion.PaginaSeleccionada;
            if (pagina == null)
            {
                this.visor.Vaciar();
                return;
            }
            // The fixed title "1/1" is written onto the page object itself, which comes from the
            // composition, before the page is loaded into the viewer.
            pagina.TituloRevision = "1/1";
            this.visor.CargarHoja(pagina);
        }


        /// <summary>
        /// Actualiza las copias y el precio mostrados.
        /// </summary>
        private void ActualizarPrecio()
        {
            // Copies come straight from CopiasSolicitadas. The price comes from a summary rebuilt
            // on each call, so it reflects the current copy count.
            Modelo modelo = this.ObtenerModelo();
            ComposicionAlbum composicion = modelo.Composicion;
            SumarioComposicion sumario = composicion.ObtenerSumario();
            decimal precio = sumario.CalcularImportePedido();

            this.labelCopias.Text = composicion.CopiasSolicitadas.ToString();
            // The currency format is used as a composite format string, and the decimal price
            // fills its placeholder.
            this.labelPrecio.Text = String.Format(this.GetCurrencyFormat(), precio);
        }

        /// <summary>
        /// MOSTRAR_COMPOSICION
        /// </summary>
        private void MOSTRAR_COMPOSICION(object sender, EventArgs e)
        {
            // Each handler returns at once unless this view is visible.
            if (!base.EsVisible)
                return;

            // The page comes from ObtenerComposicion, while ActualizarPrecio reads
            // modelo.Composicion.
            this.MostrarComposicion(this.ObtenerComposicion());
            this.ActualizarPrecio();            
        }

        /// <summary>
        /// CANCELAR
        /// </summary>
        private void CANCELAR(object sender, EventArgs e)
        {
            if (!base.EsVisible)
                return;

            // Volver
            this.Atras();
        }

        /// <summary>
        /// LEFT_BUTTON
        /// </summary>
        private void LEFT_BUTTON(object sender, EventArgs e)
        {
            if (!base.EsVisible)
                return;

            // Volver

            this.Atras();
        }

        /// <summary>
        /// RIGHT_BUTTON
        /// </summary>
        private void RIGHT_BUTTON(object sender, EventArgs e)
        {
            if (!base.EsVisible)
                return;

            // Continuar
            this.Continuar();
        }

        /// <summary>
        /// Más copias
        /// </summary>
        private void MAS_COPIAS(object sender, System.EventArgs e)
        {
            if (!base.EsVisible)
                return;

            Modelo modelo = this.ObtenerModelo();
            ComposicionAlbum composicion = modelo.Composicion;

            // There is no upper limit. Each click adds one copy and recomputes the price.
            composicion.CopiasSolicitadas++;
            this.ActualizarPrecio();
        }

        /// <summary>
        /// Menos copias
        /// </summary>
        private void MENOS_COPIAS(object sender, System.EventArgs e)
        {
            if (!base.EsVisible)
                return;

            Modelo modelo = this.ObtenerModelo();
            ComposicionAlbum composicion = modelo.Composicion;

            // The count never drops below 1. For example, from 3, two clicks give 2 and then 1;
            // further clicks change nothing and skip the price refresh.
            if (composicion.CopiasSolicitadas > 1)
            {
                composicion.CopiasSolicitadas--;
                this.ActualizarPrecio();
            }                       
        }

        private void CatalogoImagenes_AlDescargarImagen(object sender, DescargaImagenEventArgs e)
        {
            // The download event may be raised off the UI thread. Invoke runs this same handler
            // synchronously on the control's thread, and the current call then returns.
            if (base.InvokeRequired)
            {
                DescargaImagenEventHandler func = new DescargaImagenEventHandler(this.CatalogoImagenes_AlDescargarImagen);
                base.Invoke(func, new object[] { sender, e });
                return;
            }

            if (!base.EsVisible)
                return;

            // Repaints the viewer so it can draw the image that has just been downloaded.
            this.visor.Invalidate();          
        }


        /// <summary>
        /// EventHandler para los botones del formulario
        /// </summary>
        private void ultraButton_Click(object sender, EventArgs e)
        {

            // The cast requires an UltraButton sender. This handler is only wired to
            // botonMenosCopias and botonMasCopias.
            Infragistics.Win.Misc.UltraButton boton = (Infragistics.Win.Misc.UltraButton)sender;
            this.Comandos.DiferirComando(boton);
        }
       
        /// <summary>
        /// Método llamado al cerrar el formulario.
        /// </summary>
		protected override void Dispose( bool disposing )
		{
            // Only on explicit disposal: the model events are removed, and any exception is
            // ignored so that base.Dispose still runs.
            if (disposing)
            {
                try
                {
                    this.DesacoplarEventos();
                }
                catch
                {

                }
            }

            

			base.Dispose(disposing);
		}
	
		#region Codigo generado por Diseñador de Windows Forms
		/// <summary>
		/// ultraGroupBox1 holds the viewer, gbTop docked at the top with the header labels, and
		/// pnlBottom docked at the bottom with the copy and price controls. The texts "9999" and
		/// "0.0" are placeholders that ActualizarPrecio overwrites.
		/// </summary>
		private void InitializeComponent()
		{
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();            
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();   
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(VistaRevisarComposer));
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();

            this.labelMensaje = new Infragistics.Win.Misc.UltraLabel();
            this.labelCopias = new Infragistics.Win.Misc.UltraLabel();
            this.visor = new Fenvavik.ImageAlbum.Controles.VisorHojaAlbum.CtrlVisorHojaAlbum();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.labelPrecio = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();

            this.gbTop = new Infragistics.Win.Misc.UltraGroupBox();
            this.pnlTopHorizontalLine = new System.Windows.Forms.Panel();

            this.pnlBottom = new Infragistics.Win.Misc.UltraGroupBox();

            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.pnlBottomHorizontalLine = new System.Windows.Forms.Panel();            

            this.botonMenosCopias = new Infragistics.Win.Misc.UltraButton();
            this.botonMasCopias = new Infragistics.Win.Misc.UltraButton();

            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbTop)).BeginInit();
            this.gbTop.SuspendLayout();            
            ((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).BeginInit();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();

            // 
            // labelMensaje
            // 
            this.labelMensaje.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)| System.Windows.Forms.AnchorStyles.Right));
            this.labelMensaje.BackColor = System.Drawing.Color.Transparent;
            this.labelMensaje.Location = new System.Drawing.Point(144, 12);
            this.labelMensaje.Name = "labelMensaje";
            this.labelMensaje.Size = new System.Drawing.Size(224, 16);
            this.labelMensaje.TabIndex = 48; 
            this.labelMensaje.Text = "Revise su pedido";


            // 
            // labelCopias
            // 
            this.labelCopias.Anchor = System.Windows.Forms.AnchorStyles.None;
            
            appearance1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));            
            appearance1.FontData.Name = "Verdana";
            appearance1.FontData.SizeInPoints = 10F;
            appearance1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            appearance1.TextHAlign = Infragistics.Win.HAlign.Center;
            appearance1.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.labelCopias.Appearance = appearance1;
            this.labelCopias.BackColor = System.Drawing.Color.White;            
            this.labelCopias.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            this.labelCopias.Font = new System.Drawing.Font("Verdana", 10F);
            this.labelCopias.Location = new System.Drawing.Point(462, 15);
            this.labelCopias.Name = "labelCopias";            
            this.labelCopias.Size = new System.Drawing.Size(51, 20);
            this.labelCopias.TabIndex = 47;
            this.labelCopias.Text = "9999";
            // 
            // visor
            // 
            this.visor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.visor.BackColor = System.Drawing.Color.Transparent;

            this.visor.ColorContornoEncuadernacion = System.Drawing.Color.Transparent;
            this.visor.ColorContornoPagina = System.Drawing.Color.Transparent;
            this.visor.ColorContornoPapel = System.Drawing.Color.Transparent;
            this.visor.ColorFondo = System.Drawing.Color.Transparent;
            this.visor.ColorInteriorEncuadernacion = System.Drawing.Color.Transparent;
            this.visor.ForeColor = System.Drawing.Color.Transparent;
            this.visor.Location = new System.Drawing.Point(26, 65);
            this.visor.MostrarEncuadernacion = true;
            this.visor.MostrarMargenes = true;
            this.visor.Name = "visor";            
            this.visor.Size = new System.Drawing.Size(928, 623);
            this.visor.TabIndex = 43;
            this.visor.Click += new System.EventHandler(this.visor_Click);
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ultraLabel2.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel2.Location = new System.Drawing.Point(440, 8);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(472, 24);
            this.ultraLabel2.TabIndex = 36;
            this.ultraLabel2.Text = "Puedes presionar sobre una hoja para volver a la pantalla de edición.";
            // 
            // labelPrecio
            // 
            this.labelPrecio.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));            
            appearance2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            appearance2.FontData.Name = "Verdana";
            appearance2.FontData.SizeInPoints = 10F;
            appearance2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            appearance2.TextHAlign = Infragistics.Win.HAlign.Center;
            appearance2.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.labelPrecio.Appearance = appearance2;
            this.labelPrecio.BackColor = System.Drawing.Color.White;            
            this.labelPrecio.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            this.labelPrecio.Font = new System.Drawing.Font("Verdana", 10F);            
            this.labelPrecio.Location = new System.Drawing.Point(873, 13);
            this.labelPrecio.Name = "labelPrecio";
            this.labelPrecio.Size = new System.Drawing.Size(88, 24);
            this.labelPrecio.TabIndex = 42;
            this.labelPrecio.Text = "0.0";
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)| System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            appearance3.BackColor = System.Drawing.Color.White;
            appearance3.FontData.Name = "Verdana";
            appearance3.FontData.SizeInPoints = 10F;
            appearance3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            this.ultraGroupBox1.Appearance = appearance3;
            this.ultraGroupBox1.BackColor = System.Drawing.Color.White;
            this.ultraGroupBox1.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;            
            appearance10.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.ultraGroupBox1.ContentAreaAppearance = appearance10;
            this.ultraGroupBox1.ContentPadding.Bottom = 1;
            this.ultraGroupBox1.ContentPadding.Left = 1;
            this.ultraGroupBox1.ContentPadding.Right = 1;
            this.ultraGroupBox1.ContentPadding.Top = 1;
            this.ultraGroupBox1.Controls.Add(this.visor);            
            this.ultraGroupBox1.Controls.Add(this.gbTop);         
            this.ultraGroupBox1.Controls.Add(this.pnlBottom);
            this.ultraGroupBox1.Location = new System.Drawing.Point(22, 24);
            this.ultraGroupBox1.Name = "ultraGroupBox1";            
            this.ultraGroupBox1.Size = new System.Drawing.Size(980, 746);
            this.ultraGroupBox1.SupportThemes = false;
            this.ultraGroupBox1.TabIndex = 1;
            // 
            // gbTop
            // 
            appearance7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            appearance7.BackColor2 = System.Drawing.Color.White;
            appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.gbTop.Appearance = appearance7;
            this.gbTop.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            appearance4.BorderColor = System.Drawing.Color.Transparent;
            this.gbTop.ContentAreaAppearance = appearance4;            
            this.gbTop.Controls.Add(this.pnlTopHorizontalLine);
            this.gbTop.Controls.Add(this.labelMensaje);
            this.gbTop.Controls.Add(this.ultraLabel2);            
            this.gbTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbTop.Location = new System.Drawing.Point(3, 3);
            this.gbTop.Name = "gbTop";
            this.gbTop.Size = new System.Drawing.Size(974, 40);
            this.gbTop.SupportThemes = false;
            this.gbTop.TabIndex = 72;
            // 
            // pnlTopHorizontalLine
            // 
            this.pnlTopHorizontalLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.pnlTopHorizontalLine.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlTopHorizontalLine.Location = new System.Drawing.Point(2, 37);
            this.pnlTopHorizontalLine.Name = "pnlTopHorizontalLine";
            this.pnlTopHorizontalLine.Size = new System.Drawing.Size(970, 1);
            this.pnlTopHorizontalLine.TabIndex = 44;
    
     


            // 
            // pnlBottom
            // 
            appearance8.BackColor = System.Drawing.Color.White;
            appearance8.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            appearance8.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.pnlBottom.Appearance = appearance8;
            this.pnlBottom.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            appearance5.BorderColor = System.Drawing.Color.Transparent;
            this.pnlBottom.ContentAreaAppearance = appearance5;
            this.pnlBottom.Controls.Add(this.ultraLabel4);
            this.pnlBottom.Controls.Add(this.ultraLabel5);
            this.pnlBottom.Controls.Add(this.pnlBottomHorizontalLine);
            this.pnlBottom.Controls.Add(this.labelPrecio);
            this.pnlBottom.Controls.Add(this.labelCopias);
            this.pnlBottom.Controls.Add(this.botonMenosCopias);
            this.pnlBottom.Controls.Add(this.botonMasCopias);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(3, 693);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(974, 50);
            this.pnlBottom.SupportThemes = false;
            this.pnlBottom.TabIndex = 73;
            // 
            // ultraLabel4
            //
            this.ultraLabel4.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance6.FontData.Name = "Verdana";
            appearance6.FontData.SizeInPoints = 10F;
            appearance6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            appearance6.TextHAlign = Infragistics.Win.HAlign.Right;
            appearance6.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ultraLabel4.Appearance = appearance6;
            this.ultraLabel4.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel4.Location = new System.Drawing.Point(159, 16);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(264, 19);
            this.ultraLabel4.TabIndex = 45;
            this.ultraLabel4.Text = "Copias de la composición";
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance9.FontData.Name = "Verdana";
            appearance9.FontData.SizeInPoints = 10F;
            appearance9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            appearance9.TextHAlign = Infragistics.Win.HAlign.Right;
            appearance9.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ultraLabel5.Appearance = appearance9;
            this.ultraLabel5.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel5.Location = new System.Drawing.Point(606, 16);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(256, 19);
            this.ultraLabel5.TabIndex = 46;
            this.ultraLabel5.Text = "Precio de la composición";
            // 
            // pnlBottomHorizontalLine
            // 
            this.pnlBottomHorizontalLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.pnlBottomHorizontalLine.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlBottomHorizontalLine.Location = new System.Drawing.Point(2, 2);
            this.pnlBottomHorizontalLine.Name = "pnlBottomHorizontalLine";
            this.pnlBottomHorizontalLine.Size = new System.Drawing.Size(970, 1);
            this.pnlBottomHorizontalLine.TabIndex = 44;
            // 
            // botonMenosCopias
            // 
            this.botonMenosCopias.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance11.Image = ((object)(resources.GetObject("appearance11.Image")));
            this.botonMenosCopias.Appearance = appearance11;
            this.botonMenosCopias.BackColor = System.Drawing.Color.Transparent;
            this.botonMenosCopias.ButtonStyle = Infragistics.Win.UIElementButtonStyle.ButtonSoft;            
            appearance12.Image = ((object)(resources.GetObject("appearance12.Image")));
            this.botonMenosCopias.HotTrackAppearance = appearance12;
            this.botonMenosCopias.HotTracking = true;
            this.botonMenosCopias.ImageSize = new System.Drawing.Size(24, 24);
            this.botonMenosCopias.Location = new System.Drawing.Point(430, 10);
            this.botonMenosCopias.Name = "botonMenosCopias";
            this.botonMenosCopias.Size = new System.Drawing.Size(30, 30);
            this.botonMenosCopias.SupportThemes = false;
            this.botonMenosCopias.TabIndex = 77;
            this.botonMenosCopias.Tag = "MENOS_COPIAS";
            this.botonMenosCopias.Text = "-";
            this.botonMenosCopias.Click += new System.EventHandler(this.ultraButton_Click);
            // 
            // botonMasCopias
            // 
            this.botonMasCopias.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance13.Image = ((object)(resources.GetObject("appearance13.Image")));
            this.botonMasCopias.Appearance = appearance13;
            this.botonMasCopias.BackColor = System.Drawing.Color.Transparent;
            this.botonMasCopias.ButtonStyle = Infragistics.Win.UIElementButtonStyle.ButtonSoft;            
            appearance14.Image = ((object)(resources.GetObject("appearance14.Image")));
            this.botonMasCopias.HotTrackAppearance = appearance14;
            this.botonMasCopias.HotTracking = true;
            this.botonMasCopias.ImageSize = new System.Drawing.Size(24, 24);
            this.botonMasCopias.Location = new System.Drawing.Point(515, 10);
            this.botonMasCopias.Name = "botonMasCopias";
            this.botonMasCopias.Size = new System.Drawing.Size(30, 30);
            this.botonMasCopias.SupportThemes = false;
            this.botonMasCopias.TabIndex = 76;
            this.botonMasCopias.Tag = "MAS_COPIAS";
            this.botonMasCopias.Text = "+";
            this.botonMasCopias.Click += new System.EventHandler(this.ultraButton_Click);

            //
            // VistaRevisarComposer
            //
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.ultraGroupBox1);
            this.Name = "VistaRevisarComposer";
            this.Size = new System.Drawing.Size(1024, 768);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbTop)).EndInit();
            this.gbTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }
		#endregion Codigo generado por el diseñador de Windows Forms

        #endregion

        /// <summary>
        /// Clicking the page viewer returns to order editing, the same as the left button. Unlike
        /// the command handlers, it does not check EsVisible.
        /// </summary>
        private void visor_Click(object sender, EventArgs e)
        {
            this.Atras();
        }

        
	}
}
