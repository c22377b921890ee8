/*
 * Drives the screen shown while an order is prepared for printing. When the download task
 * finishes, its handler defers the COMPONER_PEDIDO command; that command's handler saves the order
 * and starts the preparation task with the current model. While the task runs, composition
 * progress events from the model update the thumbnail, the sheet label and the progress bar. When
 * the task ends, its handler defers ERROR_RENDERIZADO, PREFLIGHT or FINALIZAR_PEDIDO. Handlers are
 * wired in Preparar when the form is set, and the model subscriptions are removed again in
 * Dispose.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Fenvavik.Aplicacion.Operacion;
using Fenvavik.ImageAlbum.Catalogacion.Imagenes;
using Infragistics.Win.Misc;
using iDeskAlbum.Operacion;
using iDeskAlbum.Presentacion.Appearances;
using iDeskAlbum.Idiomas;
using System.IO;
using Fenvavik.ImageAlbum.Composicion;
using Fenvavik.Aplicacion;
using iDeskAlbum.Operacion.Tareas;
using Fenvavik.Util;
using fenvavik.utils;

namespace iDeskAlbum.Presentacion.Vistas
{
	public class VistaPrepararPedido : Vista  
	{
		private iDeskAlbum.Presentacion.Appearances.AppearancePrepararPedido appearance;
		private Infragistics.Win.Misc.UltraGroupBox pnlBottom;
		public System.Windows.Forms.Panel pnlBottomHorizontalLine;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private Infragistics.Win.Misc.UltraLabel labelMensaje;
		private Infragistics.Win.UltraWinProgressBar.UltraProgressBar barraProgreso;
		private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox1;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
		private fenvavik.CommonControls.WaitControl waitControl1;
		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;

		/// <summary>
		/// The thumbnail stays hidden and the spinner visible until the composer sends the first
		/// usable thumbnail.
		/// </summary>
		public VistaPrepararPedido()
		{
			InitializeComponent();			
			this.ultraPictureBox1.Visible = false;			
			this.waitControl1.Visible = true;			
		}
		
		protected override void AlEstablecerFormulario()
		{
			Preparar();
		}
		
		private void Preparar()
		{
			// Skin and controls are set up first, then the command, then the event and task
			// handlers, so COMPONER_PEDIDO already has a handler registered before any task
			// handler can defer it.
			this.PrepararSkin();
			this.PrepararControles();
			this.PrepararComandos();
			this.PrepararEventos();
			this.PrepararTareas();						
		}
		
		protected override void PrepararSkin()
		{
			base.PrepararSkin ();
		}
		
		/// <summary>
		/// A missing appearance file keeps the base appearance. A file that fails to load or merge
		/// is ignored the same way, so the screen never fails on a bad skin.
		/// </summary>
		public override void LoadAppearance()
		{
			base.LoadAppearance ();
			
			// The base path and the relative screen path come from the desk appearance
			// configuration.
			string basePath = this.GetAppearenceBasePath();
			string path = this.GetDeskAppearance().AppearancePrepararPedidoPath;
			
			// The file name is the configured relative path joined under the base folder, so
			// "Config\IDeskAlbum\PrepararPedido\PrepararPedidoConfig.xml" ends up inside the
			// appearance base folder. A rooted relative path would replace the base entirely,
			// because Path.Combine returns the second path when it is rooted.
			string fullPath = Path.Combine(basePath, path);
			
			if ( !File.Exists ( fullPath ) )
			{
				return;
			}
			try {
				this.appearance = (iDeskAlbum.Presentacion.Appearances.AppearancePrepararPedido)ConfigManager.Load(fullPath, typeof(iDeskAlbum.Presentacion.Appearances.AppearancePrepararPedido));			
				// The public properties of the loaded object's runtime type are passed together
				// with the object, so only properties that this appearance type declares take part
				// in the merge.
				MergeAppearance(appearance.GetType().GetProperties(), appearance);
			} catch { }

		}

		private void PrepararComandos()
		{
			Comando comando = this.Comandos.AgregarComando(this, IdComando.COMPONER_PEDIDO);
			// The handler is attached to this view's entry of the command, so deferring
			// COMPONER_PEDIDO ends up calling COMPONER_PEDIDO on this view.
			comando[this].AlEfectuarComando += new System.EventHandler(this.COMPONER_PEDIDO);
		}
		
		private void PrepararControles()
		{
		}
		
		/// <summary>
		/// Each handler is subscribed once, whenever the form is set. The same task instances are
		/// later fetched again by id in COMPONER_PEDIDO.
		/// </summary>
		private void PrepararTareas()
		{
			TareaBase tarea;
			
			// Each task is looked up by id together with its type, and the same lookup is repeated
			// in COMPONER_PEDIDO to get the instance to start.
			tarea = Controlador.Tareas.ObtenerTarea(IdTarea.TareaDescargarArchivos, typeof (TareaDescargarArchivos));
			tarea.AlFinalizarTarea += new Fenvavik.Aplicacion.Operacion.TareaEventHandler(this.DescargarArchivos_Finalizada);
			
			tarea = Controlador.Tareas.ObtenerTarea(IdTarea.TareaPrepararPedido, typeof (TareaPrepararPedido));
			tarea.AlFinalizarTarea += new Fenvavik.Aplicacion.Operacion.TareaEventHandler(this.PrepararPedido_Finalizada);
		}
		
		/// <summary>
		/// These subscriptions to the model must be removed in Dispose through DesacoplarEventos.
		/// Otherwise the model keeps this view alive and calls back into disposed controls.
		/// </summary>
		private void PrepararEventos ()
		{
			Modelo modelo = this.ObtenerModelo();
			modelo.ProcesadorComposicion.AlProcesarComposicion += new Fenvavik.ImageAlbum.Composicion.ProcesarComposicionEventHandler(this.ProcesadorComposicion_AlProcesarComposicion);
			modelo.CatalogoImagenes.AlDescargarImagen += new Fenvavik.ImageAlbum.Catalogacion.Imagenes.DescargaImagenEventHandler(this.CatalogoImagenes_AlDescargarImagen);
		}
		
		private void DesacoplarEventos()
		{
			Modelo modelo = this.ObtenerModelo();
			// Removing a freshly created delegate works because delegate equality compares the
			// target and the method, not the delegate instance.
			modelo.ProcesadorComposicion.AlProcesarComposicion -= new Fenvavik.ImageAlbum.Composicion.ProcesarComposicionEventHandler(this.ProcesadorComposicion_AlProcesarComposicion);
			modelo.CatalogoImagenes.AlDescargarImagen -= new Fenvavik.ImageAlbum.Catalogacion.Imagenes.DescargaImagenEventHandler(this.CatalogoImagenes_AlDescargarImagen);
		}
		
		#region Eventos del Formulario
		
		/// <summary>
		/// The progress bar is reset every time the screen is shown, because this view instance is
		/// reused between orders.
		/// </summary>
		protected override void AlMostrarVista()
		{
			this.LoadFormAppearance();
			this.barraProgreso.Value = 0;
			this.waitControl1.Animate = true;
		}

		protected override void LoadFormAppearance()
		{
			// Header and title are shown with empty text, while the footer and both side buttons
			// are hidden, so the screen offers no navigation while the order is prepared.
			this.ObtenerFormulario().ShowHeader = true;
			this.ObtenerFormulario().ShowHeaderTitle = true;
			this.ObtenerFormulario().ShowFooter = false;
			this.ObtenerFormulario().ShowLeftButton = false;
			this.ObtenerFormulario().ShowRightButton = false;
			
			this.ObtenerFormulario().HeaderText = "";
			this.ObtenerFormulario().FooterText = "";
			this.ObtenerFormulario().LeftButtonText = "";
			this.ObtenerFormulario().RightButtonText = "";
		}
		
		protected override void AlOcultarVista()
		{	
			// Stopping the animation on hide pairs with the restart in AlMostrarVista, so the
			// spinner only animates while the screen is visible.
			this.waitControl1.Animate = false;
		}
		
		#endregion Eventos del Formulario
		
		#region Eventos de los controles		
		
		/// <summary>
		/// The order is saved before the preparation task starts, and the task is given the current
		/// model as its parameter.
		/// </summary>
		private void COMPONER_PEDIDO (object sender, EventArgs e)
		{
			// Saving comes first, so the preparation task works on an order that has already been
			// stored.
			GuardarPedido();
			
			Modelo modeloActual = ObtenerModelo();
			TareaPrepararPedido tarea = (TareaPrepararPedido) Controlador.Tareas.ObtenerTarea(IdTarea.TareaPrepararPedido, typeof (TareaPrepararPedido));
			// The parameter wraps the same model instance that progress events and the completion
			// handler later read.
			TareaPrepararPedido.Param param = new TareaPrepararPedido.Param(modeloActual);
			
			Controlador.Tareas.IniciarTarea(tarea, param);			
		}
		#endregion Eventos de los controles		
		
		#region Eventos de las tareas de preparar el pedido
		
		/// <summary>
		/// Task completion may be raised off the UI thread. A download failure defers
		/// ERROR_RENDERIZADO with the read-images message; otherwise it defers COMPONER_PEDIDO,
		/// which starts the preparation task.
		/// </summary>
		private void DescargarArchivos_Finalizada(object sender, TareaEventArgs e)
		{
			if (base.InvokeRequired)
			{
				// Invoke blocks until the call has run again on the UI thread, where
				// InvokeRequired is false. The return stops the worker-thread pass from running
				// the rest a second time.
				base.Invoke(new TareaEventHandler(this.DescargarArchivos_Finalizada), new object[] { sender, e });
				return;
			}
			
			if (e.Tarea.TieneError)
			{
				// The error text travels as the deferred command's argument array, and the handler
				// returns so that COMPONER_PEDIDO is not deferred after a failure.
				this.Comandos.DiferirComando(IdComando.ERROR_RENDERIZADO, new object[] { LiteralesAplicacion.ErrorLeerImagenes });
				
				return;
			}
			
			this.Comandos.DiferirComando(IdComando.COMPONER_PEDIDO);
		}
		/// <summary>
		/// On success the order is marked as printed before the next screen is chosen. Preflight
		/// takes priority over FINALIZAR_PEDIDO, so only one of the two commands is ever deferred.
		/// </summary>
		private void PrepararPedido_Finalizada(object sender, TareaEventArgs e)
		{
			if (base.InvokeRequired)
			{
				base.Invoke(new TareaEventHandler(this.PrepararPedido_Finalizada), new object[] { sender, e });
				return;
			}
			
			if (e.Tarea.TieneError)
			{
				this.Comandos.DiferirComando(IdComando.ERROR_RENDERIZADO, new object[] { LiteralesAplicacion.ErrorPrepararCompo });
				
				return;
			}
			
			Modelo modelo = ObtenerModelo();
			// The flag is set before either next command is deferred, so it holds on both the
			// preflight and the finalize paths.
			modelo.PedidoImpreso = true;
			
			if(modelo.RequierePreflight())
			{
				this.Comandos.DiferirComando(IdComando.PREFLIGHT);
				return;
			}

			this.Comandos.DiferirComando(IdComando.FINALIZAR_PEDIDO);
		}
		#endregion Eventos de las tareas de preparar el pedido
		
		/// <summary>
		/// Composition progress can arrive on a worker thread, so it is re-posted to the UI thread.
		/// The sheet count is capped at the total, so 5 of 4 reads "4 / 4", and the percentage is
		/// clamped to 0..100 before it reaches the progress bar.
		/// </summary>
		private void ProcesadorComposicion_AlProcesarComposicion(object sender, ProcesarComposicionEventArgs e)
		{
			if(base.InvokeRequired)
			{
				base.Invoke(new ProcesarComposicionEventHandler(this.ProcesadorComposicion_AlProcesarComposicion), new object[]{sender,e});
				return;
			}
			
			// The spinner is hidden only once the first real thumbnail arrives, so it stays up
			// while only progress is being reported.
			if(e.TieneMiniaturaHoja)
			{
				this.waitControl1.Visible = false;
				EstablecerMiniatura(e.MiniaturaHoja);
			}
			
			// With HojaEnProceso 3 and TotalHojas 10, the label reads the Hoja literal followed by
			// ": 3 / 10".
			labelMensaje.Text = String.Format("{0}: {1} / {2}", LiteralesAplicacion.Hoja, Math.Min(e.HojaEnProceso, e.TotalHojas), e.TotalHojas);
			// A value of 120 becomes 100 and -5 becomes 0, keeping the bar inside its range.
			barraProgreso.Value = (int)Math.Max(Math.Min(e.Porcentaje, 100), 0);
		}

		/// <summary>
		/// Thumbnails of one pixel or less in either dimension are shown as an empty picture. If
		/// reading the image throws, for example on a disposed image, the picture is cleared and
		/// the exception is swallowed.
		/// </summary>
		private void EstablecerMiniatura(Image miniatura)
		{
			try
			{
				// Both sides must exceed one pixel, so a 1x300 image also clears the picture.
				if(miniatura.Width > 1 && miniatura.Height > 1)
				{
					ultraPictureBox1.Image = miniatura;
				}
				else
				{
					ultraPictureBox1.Image = null;
				}
				// The picture is shown even when its image was cleared, so after the spinner
				// hides, an empty bordered frame takes its place.
				this.ultraPictureBox1.Visible = true;
			}
			catch
			{
				ultraPictureBox1.Image = null;
			}
		}
		
		private void CatalogoImagenes_AlDescargarImagen(object sender, DescargaImagenEventArgs e)
		{
			
		}

		#region Component Designer generated code
		
		/// <summary>
		/// waitControl1 is added to the view before ultraGroupBox1, which puts it in front in the
		/// z-order, so the spinner draws above the group box that fills the view.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
			this.barraProgreso = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
			this.pnlBottom = new Infragistics.Win.Misc.UltraGroupBox();
			this.pnlBottomHorizontalLine = new System.Windows.Forms.Panel();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			this.labelMensaje = new Infragistics.Win.Misc.UltraLabel();
			this.ultraPictureBox1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
			this.waitControl1 = new fenvavik.CommonControls.WaitControl();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
			this.ultraGroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).BeginInit();
			this.pnlBottom.SuspendLayout();
			this.SuspendLayout();
			// 
			// ultraGroupBox1
			// 
			appearance1.BorderColor = System.Drawing.Color.Red;
			this.ultraGroupBox1.Appearance = appearance1;
			this.ultraGroupBox1.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RoundedSolid;
			this.ultraGroupBox1.Controls.Add(this.barraProgreso);
			this.ultraGroupBox1.Controls.Add(this.pnlBottom);
			this.ultraGroupBox1.Controls.Add(this.labelMensaje);
			this.ultraGroupBox1.Controls.Add(this.ultraPictureBox1);
			this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraGroupBox1.Location = new System.Drawing.Point(0, 0);
			this.ultraGroupBox1.Name = "ultraGroupBox1";
			this.ultraGroupBox1.Size = new System.Drawing.Size(1024, 768);
			this.ultraGroupBox1.SupportThemes = false;
			this.ultraGroupBox1.TabIndex = 0;
			// 
			// barraProgreso
			// 
			this.barraProgreso.Anchor = System.Windows.Forms.AnchorStyles.None;
			appearance2.BackColor = System.Drawing.Color.White;
			appearance2.BorderColor = System.Drawing.Color.FromArgb(77, 95, 105);
			this.barraProgreso.Appearance = appearance2;
			this.barraProgreso.BorderStyle = Infragistics.Win.UIElementBorderStyle.RoundedSolid;
			appearance3.BackColor = System.Drawing.Color.FromArgb(77, 95, 105);
			appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.GlassLight;
			this.barraProgreso.FillAppearance = appearance3;
			this.barraProgreso.Location = new System.Drawing.Point(412, 456);
			this.barraProgreso.Name = "barraProgreso";
			this.barraProgreso.SegmentWidth = 15;
			this.barraProgreso.Size = new System.Drawing.Size(200, 27);
			this.barraProgreso.Style = Infragistics.Win.UltraWinProgressBar.ProgressBarStyle.Block;
			this.barraProgreso.SupportThemes = false;
			this.barraProgreso.TabIndex = 38;
			this.barraProgreso.Text = "[Formatted]";
			// 
			// pnlBottom
			// 
			appearance4.BackColor = System.Drawing.Color.White;
			appearance4.BackColor2 = System.Drawing.Color.FromArgb(230, 230, 230);
			appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			this.pnlBottom.Appearance = appearance4;
			this.pnlBottom.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Heading;
			appearance5.BorderColor = System.Drawing.Color.Transparent;
			this.pnlBottom.ContentAreaAppearance = appearance5;
			this.pnlBottom.Controls.Add(this.pnlBottomHorizontalLine);
			this.pnlBottom.Controls.Add(this.ultraLabel1);
			this.pnlBottom.Controls.Add(this.ultraLabel2);
			this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlBottom.Location = new System.Drawing.Point(1, 637);
			this.pnlBottom.Name = "pnlBottom";
			this.pnlBottom.Size = new System.Drawing.Size(1022, 130);
			this.pnlBottom.SupportThemes = false;
			this.pnlBottom.TabIndex = 37;
			// 
			// pnlBottomHorizontalLine
			// 
			this.pnlBottomHorizontalLine.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
			this.pnlBottomHorizontalLine.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlBottomHorizontalLine.Location = new System.Drawing.Point(2, 2);
			this.pnlBottomHorizontalLine.Name = "pnlBottomHorizontalLine";
			this.pnlBottomHorizontalLine.Size = new System.Drawing.Size(1018, 1);
			this.pnlBottomHorizontalLine.TabIndex = 44;
			// 
			// ultraLabel1
			// 
			this.ultraLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
			appearance6.FontData.Name = "Verdana";
			appearance6.FontData.SizeInPoints = 10F;
			appearance6.ForeColor = System.Drawing.Color.FromArgb(77, 95, 105);
			appearance6.TextHAlign = Infragistics.Win.HAlign.Center;
			appearance6.TextVAlign = Infragistics.Win.VAlign.Middle;
			this.ultraLabel1.Appearance = appearance6;
			this.ultraLabel1.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel1.Location = new System.Drawing.Point(127, 62);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(768, 40);
			this.ultraLabel1.TabIndex = 36;
			this.ultraLabel1.Text = "Preparando el pedido, por favor espere...";
			// 
			// ultraLabel2
			// 
			this.ultraLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
			appearance7.FontData.Name = "Verdana";
			appearance7.FontData.SizeInPoints = 16F;
			appearance7.ForeColor = System.Drawing.Color.FromArgb(77, 95, 105);
			appearance7.TextHAlign = Infragistics.Win.HAlign.Center;
			appearance7.TextVAlign = Infragistics.Win.VAlign.Middle;
			this.ultraLabel2.Appearance = appearance7;
			this.ultraLabel2.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel2.Location = new System.Drawing.Point(127, 24);
			this.ultraLabel2.Name = "ultraLabel2";
			this.ultraLabel2.Size = new System.Drawing.Size(768, 40);
			this.ultraLabel2.TabIndex = 36;
			this.ultraLabel2.Text = "Preparando su pedido";
			// 
			// labelMensaje
			// 
			this.labelMensaje.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
			appearance8.FontData.Name = "Verdana";
			appearance8.FontData.SizeInPoints = 10F;
			appearance8.ForeColor = System.Drawing.Color.FromArgb(77, 95, 105);
			appearance8.TextHAlign = Infragistics.Win.HAlign.Center;
			appearance8.TextVAlign = Infragistics.Win.VAlign.Middle;
			this.labelMensaje.Appearance = appearance8;
			this.labelMensaje.BackColor = System.Drawing.Color.Transparent;
			this.labelMensaje.Location = new System.Drawing.Point(132, 496);
			this.labelMensaje.Name = "labelMensaje";
			this.labelMensaje.Size = new System.Drawing.Size(760, 24);
			this.labelMensaje.TabIndex = 36;
			this.labelMensaje.Text = "Hoja 1/1";
			// 
			// ultraPictureBox1
			// 
			this.ultraPictureBox1.Anchor = System.Windows.Forms.AnchorStyles.None;
			appearance9.BorderColor = System.Drawing.Color.FromArgb(77, 95, 105);
			this.ultraPictureBox1.Appearance = appearance9;
			this.ultraPictureBox1.BorderShadowColor = System.Drawing.Color.FromArgb(77, 95, 105);
			this.ultraPictureBox1.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ultraPictureBox1.DrawBorderShadow = true;
			this.ultraPictureBox1.FlatMode = true;
			this.ultraPictureBox1.Location = new System.Drawing.Point(224, 120);
			this.ultraPictureBox1.Name = "ultraPictureBox1";
			this.ultraPictureBox1.Size = new System.Drawing.Size(576, 320);
			this.ultraPictureBox1.TabIndex = 39;
			// 
			// waitControl1
			// 
			this.waitControl1.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.waitControl1.AngleDelay = 20;
			this.waitControl1.Animate = true;
			this.waitControl1.AnimateDelay = 50;
			this.waitControl1.AutosizeMode = fenvavik.CommonControls.AutosizeMode.Fit;
			this.waitControl1.BackColor = System.Drawing.Color.Transparent;
			this.waitControl1.Color1 = System.Drawing.Color.White;
			this.waitControl1.Color2 = System.Drawing.Color.Silver;
			this.waitControl1.DrawInnerText = false;
			this.waitControl1.FillPercent = 50;
			this.waitControl1.ForeColor = System.Drawing.SystemColors.AppWorkspace;
			this.waitControl1.InnerRadius = 39;
			this.waitControl1.InnerText = "";
			this.waitControl1.Location = new System.Drawing.Point(427, 264);
			this.waitControl1.Name = "waitControl1";
            this.waitControl1.OuterRadius = 78;
			this.waitControl1.Size = new System.Drawing.Size(157, 170);
			this.waitControl1.TabIndex = 37;
			// 
			// VistaPrepararPedido
			// 
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.waitControl1);
			this.Controls.Add(this.ultraGroupBox1);
			this.Name = "VistaPrepararPedido";
			this.Size = new System.Drawing.Size(1024, 768);
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
			this.ultraGroupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).EndInit();
			this.pnlBottom.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion		
		
		/// <summary>
		/// Unsubscribing can throw if the model is no longer reachable, and that failure must not
		/// stop base disposal.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
            if (disposing)
			{
	            try 
	            {
	            	// Removes the model subscriptions made in PrepararEventos, so the model stops
	            	// holding a reference to this view.
	            	this.DesacoplarEventos();
	            }
	            catch { }
			}
			// Runs whether or not unsubscribing threw, and also when disposing is false.
			base.Dispose(disposing);
		}
	}

}
