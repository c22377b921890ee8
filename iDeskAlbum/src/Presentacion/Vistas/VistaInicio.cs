/*
 * Start-up view that shows a spinning wait control and a progress label while images are
 * catalogued, then moves the application on. When the main form is set, it registers two commands,
 * subscribes to the model's image-added event and to the image-cataloguing task's finish event. On
 * show it defers PREPARAR_OPERACION so the initial background paints first. Each added image
 * updates the label on the UI thread, and the task's finish defers INICIAR_OPERACION. The same
 * file holds a comparer that orders mosaic items: null or non-catalogue entries first, then usable
 * files before unusable ones, then by ascending file date.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using fenvavik.utils;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Fenvavik.Aplicacion;
using Fenvavik.Aplicacion.Operacion;
using Fenvavik.ImageAlbum;
using Fenvavik.ImageAlbum.Catalogacion.Imagenes;
using iDeskAlbum;
using iDeskAlbum.Idiomas;
using iDeskAlbum.Operacion;
using iDeskAlbum.Operacion.Tareas;
using iDeskAlbum.Presentacion.Appearances;

namespace iDeskAlbum.Presentacion.Vistas
{
	public class VistaInicio : Vista
	{
		#region Miembros

		/// <summary>
		/// Stays null unless LoadAppearance finds the appearance file and loads it without error.
		/// </summary>
		AppearanceInicio appearance;
		
		private UltraGroupBox ultraGroupBox1;
		private Infragistics.Win.Misc.UltraLabel labelMensaje;
		private Infragistics.Win.Misc.UltraGroupBox pnlBottom;
		public System.Windows.Forms.Panel pnlBottomHorizontalLine;
		private fenvavik.CommonControls.WaitControl waitControl1;
		/// <summary>
		/// Prefix for the progress label, set from the localized literals in PrepararControles;
		/// empty before then.
		/// </summary>
		string textoExaminado = string.Empty;
		#endregion

		#region Constructor

		public VistaInicio()
		{
			InitializeComponent();
		}
		#endregion

        #region Metodos Protegidos

        /// <summary>
        /// Al establecer el formulario principal
        /// </summary>
        protected override void AlEstablecerFormulario()
        {
            this.Preparar();
        }

		
		/// <summary>
		/// Called from AlEstablecerFormulario; each step attaches handlers with +=, so running it a
		/// second time would attach every handler twice.
		/// </summary>
		void Preparar()
		{
            this.PrepararSkin();
			this.PrepararControles();
			this.PrepararComandos();
			this.PrepararEventos();
			this.PrepararTareas();
		}

		/// <summary>
		/// Prepara los datos de personalizacion de software
		/// </summary>
        protected override void PrepararSkin()
        {
            base.PrepararSkin();
        }

		public override void LoadAppearance()
		{
			base.LoadAppearance();
			
			// The appearance file path joins the base path with the view's relative path; a
			// missing file leaves the base appearance untouched, and load or merge errors are
			// swallowed.
			string svrPath = GetAppearenceBasePath();
			string relPath = GetDeskAppearance().AppearanceInicioPath;

			string appearancePath =	Path.Combine(svrPath, relPath);
			
			if (!File.Exists(appearancePath)) {return;}

			try
			{
                appearance = (AppearanceInicio)ConfigManager.Load(appearancePath, typeof(AppearanceInicio));
                this.MergeAppearance(appearance.GetType().GetProperties(), appearance);
			}
			catch 
			{
			}
		}

		/// <summary>
		/// Preparar Comandos de esta vista
		/// </summary>
		private void PrepararComandos()
		{
			// Commands are registered with this view as owner, and comando[this] selects this
			// owner's entry to hook the handler.
			Comando comando = this.Comandos.AgregarComando(this, IdComando.PREPARAR_OPERACION);
			comando[this].AlEfectuarComando += new System.EventHandler(PREPARAR_OPERACION);

			comando = this.Comandos.AgregarComando(this, IdComando.INICIAR_OPERACION);
			comando[this].AlEfectuarComando += new System.EventHandler(INICIAR_OPERACION);
		}

		private void PrepararControles()
		{
			textoExaminado = LiteralesAplicacion.Examinando;
		}

		private void PrepararTareas()
		{
			// The task is looked up by id and type, and only its finish event is observed here.
			TareaBase tareaCatalogarImagenes = base.Controlador.Tareas.ObtenerTarea(IdTarea.TareaCatalogarImagenes, typeof(TareaCatalogarImagenes));
			tareaCatalogarImagenes.AlFinalizarTarea += new TareaEventHandler(this.CatalogarImagenes_AlFinalizar);
		}

        /// <summary>
        /// Preparar Eventos del modelo
        /// </summary>
        private void PrepararEventos()
        {
            Modelo model = this.ObtenerModelo();
			// Paired with DesacoplarEventos, which must remove this same handler.
			model.CatalogoImagenes.AlAgregarImagen += new AgregarImagenEventHandler(this.CatalogoImagenes_AlAgregarImagen);
        }
        
		/// <summary>
		/// Libera los eventos desacoplados por esta vista
		/// </summary>
		private void DesacoplarEventos()
		{
			Modelo model = this.ObtenerModelo();
			// A new delegate for the same method and instance compares equal, so this removes the
			// handler added in PrepararEventos.
			model.CatalogoImagenes.AlAgregarImagen -= new AgregarImagenEventHandler(this.CatalogoImagenes_AlAgregarImagen);
		}
	
		/// <summary>
		/// Al mostrar la vista
		/// </summary>
		protected override void AlMostrarVista()
		{
			// The spinner runs until AlOcultarControles stops and hides it.
			this.waitControl1.Visible = true;
			this.waitControl1.Animate = true;
			this.LoadFormAppearance();
			
			//Diferir comando para "pintar" fondo inicial
			this.Comandos.DiferirComando(IdComando.PREPARAR_OPERACION);
		}
	
		/// <summary>
		/// Carga las propiedades del formulario
		/// </summary>
		protected override void LoadFormAppearance()
		{
			base.LoadFormAppearance();

			// Header and footer are shown but with empty texts, and both side buttons are hidden.
			this.ObtenerFormulario().ShowHeader = true;
			this.ObtenerFormulario().ShowHeaderTitle = true;
			
			this.ObtenerFormulario().ShowFooter = true;
			
			this.ObtenerFormulario().ShowLeftButton = false;
			this.ObtenerFormulario().ShowRightButton = false;
			
			this.ObtenerFormulario().HeaderText = "";
			this.ObtenerFormulario().FooterText = "";

			this.ObtenerFormulario().LeftButtonText = "";
			this.ObtenerFormulario().RightButtonText = "";
		}

		/// <summary>
		/// Al ocultar la vista
		/// </summary>
		protected override void AlOcultarVista()
		{
		}
	

		/// <summary>
		/// Al ocultar controles
		/// </summary>
		protected override void AlOcultarControles()
		{
			this.waitControl1.Animate = false;
			this.waitControl1.Visible = false;
			this.Refresh();
		}
        #endregion

		#region Eventos de Comando

		private void PREPARAR_OPERACION(object sender, System.EventArgs e)
		{
			this.ObtenerControlador().PrepararOperacion();
		}

		private void INICIAR_OPERACION(object sender, System.EventArgs e)
		{
			this.ObtenerControlador().IniciarOperacion();
		}

		private void CatalogoImagenes_AlAgregarImagen(object sender, AgregarImagenEventArgs e)
		{
			// The event can arrive from a non-UI thread; Invoke re-enters this handler on the UI
			// thread and blocks the caller until the label is updated.
			if (this.InvokeRequired)
			{
				this.Invoke(new AgregarImagenEventHandler(CatalogoImagenes_AlAgregarImagen), new object[] {sender, e});
			}
			else
			{
				try
				{
					// With the prefix P and a file named a.jpg the label reads "P a.jpg"; Refresh
					// repaints at once instead of waiting for the next paint message.
					this.labelMensaje.Text = this.textoExaminado + " " + e.Archivo.NombreExterno;
					this.labelMensaje.Refresh();
				}
				catch {}
			}
		}
	
		private void CatalogarImagenes_AlFinalizar(object sender, TareaEventArgs e)
		{
			// Marshalled to the UI thread like the image handler, so the start command is deferred
			// from the UI thread.
			if (this.InvokeRequired)
			{
				this.Invoke(new TareaEventHandler(this.CatalogarImagenes_AlFinalizar), new object[] {sender, e});
			}
			else
			{
				this.Comandos.DiferirComando(IdComando.INICIAR_OPERACION);
			}
		}
		
		#endregion

        #region Metodos Publicos

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				try
				{
					// Unsubscribing drops the model's reference to this view; errors are ignored
					// so base.Dispose still runs.
					this.DesacoplarEventos();
				}
				catch{}
			}
			base.Dispose( disposing );
		}

		#endregion

		#region InitializeComponent
		/// <summary>
		/// Fixed 1024x768 layout; the wait control has no anchors, so it keeps its relative
		/// position as the view resizes, and the label stretches horizontally.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
			this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
			this.waitControl1 = new fenvavik.CommonControls.WaitControl();
			this.pnlBottom = new Infragistics.Win.Misc.UltraGroupBox();
			this.pnlBottomHorizontalLine = new System.Windows.Forms.Panel();
			this.labelMensaje = new Infragistics.Win.Misc.UltraLabel();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
			this.ultraGroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).BeginInit();
			this.pnlBottom.SuspendLayout();
			this.SuspendLayout();
			// 
			// ultraGroupBox1
			// 
			this.ultraGroupBox1.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RoundedSoft;
			this.ultraGroupBox1.Controls.Add(this.waitControl1);
			this.ultraGroupBox1.Controls.Add(this.pnlBottom);
			this.ultraGroupBox1.Controls.Add(this.labelMensaje);
			this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraGroupBox1.Location = new System.Drawing.Point(0, 0);
			this.ultraGroupBox1.Name = "ultraGroupBox1";
			this.ultraGroupBox1.Size = new System.Drawing.Size(1024, 768);
			this.ultraGroupBox1.SupportThemes = false;
			this.ultraGroupBox1.TabIndex = 8;
			// 
			// waitControl1
			// 
			this.waitControl1.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.waitControl1.AngleDelay = 20;
			this.waitControl1.Animate = true;
			this.waitControl1.AnimateDelay = 50;
			this.waitControl1.AutosizeMode = fenvavik.CommonControls.AutosizeMode.WidthAutosize;
			this.waitControl1.BackColor = System.Drawing.Color.Transparent;
			this.waitControl1.Color1 = System.Drawing.Color.White;
			this.waitControl1.Color2 = System.Drawing.Color.Silver;
			this.waitControl1.DrawInnerText = false;
			this.waitControl1.FillPercent = 50;
			this.waitControl1.ForeColor = SystemColors.AppWorkspace;
			this.waitControl1.InnerRadius = 39;
			this.waitControl1.InnerText = "";
			this.waitControl1.Location = new System.Drawing.Point(427, 232);
			this.waitControl1.Name = "waitControl1";
			this.waitControl1.OuterRadius = 78;
			this.waitControl1.Size = new System.Drawing.Size(157, 170);
			this.waitControl1.TabIndex = 36;
			// 
			// pnlBottom
			// 
			appearance11.BackColor = System.Drawing.Color.White;
			appearance11.BackColor2 = System.Drawing.Color.FromArgb(((System.Byte)(230)), ((System.Byte)(230)), ((System.Byte)(230)));
			appearance11.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalBump;
			this.pnlBottom.Appearance = appearance11;
			this.pnlBottom.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Flat;
			appearance22.BorderColor = System.Drawing.Color.Transparent;
			this.pnlBottom.ContentAreaAppearance = appearance22;
			this.pnlBottom.Controls.Add(this.pnlBottomHorizontalLine);
			this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlBottom.Location = new System.Drawing.Point(1, 637);
			this.pnlBottom.Name = "pnlBottom";
			this.pnlBottom.Size = new System.Drawing.Size(1022, 130);
			this.pnlBottom.SupportThemes = false;
			this.pnlBottom.TabIndex = 35;
			// 
			// pnlBottomHorizontalLine
			// 
			this.pnlBottomHorizontalLine.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(204)), ((System.Byte)(204)), ((System.Byte)(204)));
			this.pnlBottomHorizontalLine.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlBottomHorizontalLine.Location = new System.Drawing.Point(2, 2);
			this.pnlBottomHorizontalLine.Name = "pnlBottomHorizontalLine";
			this.pnlBottomHorizontalLine.Size = new System.Drawing.Size(1018, 1);
			this.pnlBottomHorizontalLine.TabIndex = 44;
			// 
			// labelMensaje
			// 
			this.labelMensaje.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			appearance33.FontData.Name = "Verdana";
			appearance33.FontData.SizeInPoints = 10F;
			appearance33.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(77)), ((System.Byte)(95)), ((System.Byte)(105)));
			appearance33.TextHAlign = Infragistics.Win.HAlign.Center;
			appearance33.TextVAlign = Infragistics.Win.VAlign.Middle;
			this.labelMensaje.Appearance = appearance33;
			this.labelMensaje.BackColor = System.Drawing.Color.Transparent;
			this.labelMensaje.Location = new System.Drawing.Point(252, 424);
			this.labelMensaje.Name = "labelMensaje";
			this.labelMensaje.Size = new System.Drawing.Size(520, 40);
			this.labelMensaje.TabIndex = 3;
			this.labelMensaje.Text = "Vista Inicio...";
			// 
			// VistaInicio
			// 
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.ultraGroupBox1);
			this.Name = "VistaInicio";
			this.Size = new System.Drawing.Size(1024, 768);
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
			this.ultraGroupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).EndInit();
			this.pnlBottom.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}

	/// <summary>
	/// Representa el comparador necesario para utilizar metodo ordenar sobre archivos captura
	/// </summary>
	public sealed class ComparadorArchivoImagen : IComparer {
		/// <summary>
		/// Constructor por defecto
		/// </summary>
		public ComparadorArchivoImagen() {}

		/// <summary>
		/// Compara dos items del mosaico de imágenes.
		/// </summary>
		/// <param name="x">Item MOSAICO 1 para comparar</param>
		/// <param name="y">Item MOSAICO 2 para comparar</param>
		/// <returns>
		///		0         Los dos objetos son iguales. 
		///     1         El primero de los objetos es mas grande.  
		///     -1        El segundo de los objetos es mas grande
		/// </returns>
		public int Compare(object x, object y) {			

			// Objects that are not mosaic items become null here and sort before real items.
			Fenvavik.Controles.Mosaico.ItemMosaico item1 = x as Fenvavik.Controles.Mosaico.ItemMosaico;
			Fenvavik.Controles.Mosaico.ItemMosaico item2 = y as Fenvavik.Controles.Mosaico.ItemMosaico;

			// Null ordering: both null are equal, a null x returns -1 and a null y returns 1, so
			// nulls go first.
			if (item1 == null && item2 == null) return 0;
			if (item1 == null) return -1;
			if (item2 == null) return 1;

			// Items whose payload is not a catalogue file are treated like nulls and also sort
			// first.
			ArchivoCatalogoImagenes archivo1 = item1.Objeto as ArchivoCatalogoImagenes;
			ArchivoCatalogoImagenes archivo2 = item2.Objeto as ArchivoCatalogoImagenes;

			if (archivo1 == null && archivo2 == null) return 0;
			if (archivo1 == null) return -1;
			if (archivo2 == null) return 1;

			// Ninguna de las dos imágenes es utilizable.
			if (!archivo1.EsUtilizable && !archivo2.EsUtilizable) return 0;
			
			// La imagen de la izq es utilizable pero la de la derecha no, la de la derecha va por detrás.
			if (archivo1.EsUtilizable && !archivo2.EsUtilizable) return -1;

			// La imagen de la izq no es utilizable pero la de la derecha si, la de la izq va por detrás.
			if (!archivo1.EsUtilizable && archivo2.EsUtilizable) return 1;

			// metodo de orden por fecha, las más antiguas se situan al inicio.
			DateTime fecha1 = archivo1.FechaArchivo;
			// Only reached when both files are usable; ties of usability among unusable files
			// return 0 above without checking dates.
			DateTime fecha2 = archivo2.FechaArchivo;

			// Ascending by date: an older x against a newer y returns -1, so older files come
			// first, and equal dates return 0.
			if (fecha1 == fecha2) return 0;
			if (fecha1 > fecha2) return 1;

			return -1;
		}
	}
}
