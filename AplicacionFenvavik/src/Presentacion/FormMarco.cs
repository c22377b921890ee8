/*
 * Runs a preflight check of an order as a chain of commands: each step either starts a background
 * task or asks the sheet list to check sheets, then defers the next command once that work reports
 * back. Task notices arrive on another thread and are marshalled to the UI thread before the next
 * command is chosen. The sheet list's events update counters on the shared model and the progress
 * bar. Every path ends in SALIR, with the application's ExitCode set along the way.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Fenvavik.Util.Traza;
using Fenvavik.Aplicacion.Operacion;
using Fenvavik.Aplicacion.Presentacion;
using Fenvavik.ImageAlbum.Atributos;
using Fenvavik.ImageAlbum.PreFlight;
using AplicacionFenvavik.Idiomas;
using AplicacionFenvavik.Operacion;

namespace AplicacionFenvavik.Presentacion
{
	/// <summary>
	/// Formulario principal del PreFlight. Al mostrarse carga el archivo de spool (CARGAR),
	/// dibuja y comprueba cada hoja en la lista (RENDERIZAR), comprueba fuentes y recursos
	/// (COMPROBAR) y muestra el sumario (COMPLETO). El código de salida queda en la aplicación:
	/// Cancelado si se cierra antes de terminar o con CANCELAR; si no, el resultado de la
	/// comprobación.
	/// </summary>
	public class FormMarco : FormularioAplicacion
	{
		private Label	labelTitulo;
		private Label	labelEstado;
		private ProgressBar	barraProgreso;
		private ListaHojasPreflight	listaHojas;
		private TextBox	textoSumario;
		private TextBox	textoHoja;
		private Button	botonContinuar;
		private Button	botonCancelar;
		private CompositorSumarioHoja	compositorHoja;

		public FormMarco()
		{
			InitializeComponent();
		}

		#region Diseño

		private void InitializeComponent()
		{
			labelTitulo	= new Label();
			labelEstado	= new Label();
			barraProgreso	= new ProgressBar();
			listaHojas	= new ListaHojasPreflight();
			textoSumario	= new TextBox();
			textoHoja	= new TextBox();
			botonContinuar	= new Button();
			botonCancelar	= new Button();
			Panel	panelInferior	= new Panel();
			Panel	panelDerecho	= new Panel();
			SuspendLayout();

			labelTitulo.Dock	= DockStyle.Top;
			labelTitulo.Height	= 32;
			labelTitulo.Font	= new Font(Font.FontFamily, 12f, FontStyle.Bold);
			labelTitulo.TextAlign	= ContentAlignment.MiddleLeft;
			labelEstado.Dock	= DockStyle.Top;
			labelEstado.Height	= 24;
			barraProgreso.Dock	= DockStyle.Top;
			barraProgreso.Height	= 16;

			listaHojas.Dock	= DockStyle.Fill;
			listaHojas.HojaComprobada	+= new ListaHojasPreflightEventHandler(listaHojas_HojaComprobada);
			listaHojas.ComprobacionFinalizada	+= new EventHandler(listaHojas_ComprobacionFinalizada);
			listaHojas.SeleccionModificada	+= new ListaHojasPreflightEventHandler(listaHojas_SeleccionModificada);

			textoSumario.Multiline	= true;
			textoSumario.ReadOnly	= true;
			textoSumario.ScrollBars	= ScrollBars.Vertical;
			textoSumario.Dock	= DockStyle.Fill;
			textoHoja.Multiline	= true;
			textoHoja.ReadOnly	= true;
			textoHoja.ScrollBars	= ScrollBars.Vertical;
			textoHoja.Dock	= DockStyle.Bottom;
			textoHoja.Height	= 140;
			panelDerecho.Dock	= DockStyle.Right;
			panelDerecho.Width	= 300;
			panelDerecho.Controls.Add(textoSumario);
			panelDerecho.Controls.Add(textoHoja);

			botonContinuar.Tag	= IdComando.CONTINUAR;
			botonContinuar.Size	= new Size(100, 28);
			botonContinuar.Anchor	= AnchorStyles.Top | AnchorStyles.Right;
			botonContinuar.Location	= new Point(580, 8);
			botonContinuar.Click	+= new EventHandler(boton_Click);
			botonCancelar.Tag	= IdComando.CANCELAR;
			botonCancelar.Size	= new Size(100, 28);
			botonCancelar.Anchor	= AnchorStyles.Top | AnchorStyles.Right;
			botonCancelar.Location	= new Point(686, 8);
			botonCancelar.Click	+= new EventHandler(boton_Click);
			// Sized before the anchored buttons go in, so they keep their place at its right edge.
			panelInferior.Size	= new Size(800, 44);
			panelInferior.Dock	= DockStyle.Bottom;
			panelInferior.Controls.Add(botonContinuar);
			panelInferior.Controls.Add(botonCancelar);

			ClientSize	= new Size(800, 560);
			Controls.Add(listaHojas);
			Controls.Add(panelDerecho);
			Controls.Add(barraProgreso);
			Controls.Add(labelEstado);
			Controls.Add(labelTitulo);
			Controls.Add(panelInferior);
			StartPosition	= FormStartPosition.CenterScreen;
			Text	= "PreFlight";
			ResumeLayout(false);
		}

		#endregion

		#region Sesión

		public Modelo ObtenerModelo()
		{
			// Casts the base model to this application's Modelo, so a session built with any other
			// model type throws InvalidCastException here.
			return (Modelo)Modelo;
		}

		public ListaHojasPreflight ListaHojas
		{
			get {return listaHojas;}
		}

		public string TextoSumario
		{
			get {return textoSumario.Text;}
		}

		protected override void AlEstablecerSesion()
		{
			listaHojas.Traza	= Traza;
			// The sheet summary composer exists only from here on, so selection notices must not
			// arrive before the session is set.
			compositorHoja	= new CompositorSumarioHoja(Aplicacion.Traductor);
			Comandos.AgregarComando(this, IdComando.CONTINUAR, botonContinuar);
			Comandos.AgregarComando(this, IdComando.CANCELAR, botonCancelar);
			// Stays disabled until COMPLETO; a disabled command is not run, so an early OK click
			// does nothing.
			Comandos.HabilitarComando(IdComando.CONTINUAR, false);
			Traducir();
		}

		private void Traducir()
		{
			// Reads the literals as they are now; nothing in this class calls it again after a
			// language change.
			labelTitulo.Text	= LiteralesAplicacion.PfCheckingOrder;
			labelEstado.Text	= LiteralesAplicacion.PfInitializing;
			botonContinuar.Text	= LiteralesAplicacion.PfOk;
			botonCancelar.Text	= LiteralesAplicacion.PfCancel;
		}

		public override void AlMostrarFormulario()
		{
			// Deferred so that loading starts only after the show handling has returned.
			Comandos.DiferirComando(IdComando.COMENZAR);
		}

		private void boton_Click(object sender, EventArgs e)
		{
			// The button resolves to the command it was linked to in AlEstablecerSesion. Deferring
			// lets the Click handler return first.
			Comandos.DiferirComando(sender);
		}

		private void EstablecerEstado(string texto)
		{
			labelEstado.Text	= texto;
			Traza.RegistrarSucesoF(AmbitoTraza.PreFlight, "PreFlight [{0}]", texto);
		}

		#endregion

		#region Comandos

		[Comando(true, IdComando.COMENZAR)]
		private void COMENZAR(object sender, EventArgs e)
		{
			// Run at once rather than deferred, because COMENZAR is itself already running from
			// the message loop.
			Comandos.EfectuarComando(IdComando.CARGAR);
		}

		[Comando(true, IdComando.CARGAR)]
		private void CARGAR(object sender, EventArgs e)
		{
			EstablecerEstado(LiteralesAplicacion.PfLoadingAlbum);
			barraProgreso.Style	= ProgressBarStyle.Marquee;
			TareaBase	tarea	= Controlador.Tareas.ObtenerTarea(IdComando.CARGAR, typeof(TareaCargarArchivo));
			// Removing a handler that is not attached does nothing, so this keeps a single
			// subscription and tarea_Finalizada runs once per finish.
			tarea.AlFinalizarTarea	-= new TareaEventHandler(tarea_Finalizada);
			tarea.AlFinalizarTarea	+= new TareaEventHandler(tarea_Finalizada);
			Controlador.Tareas.IniciarTarea(tarea, new TareaCargarArchivo.Params(ObtenerModelo()));
		}

		[Comando(true, IdComando.RENDERIZAR)]
		private void RENDERIZAR(object sender, EventArgs e)
		{
			Modelo	modelo	= ObtenerModelo();
			EstablecerEstado(LiteralesAplicacion.PfCheckingSheets);
			barraProgreso.Style	= ProgressBarStyle.Continuous;
			// With an empty album Maximum is 1 rather than 0, so COMPLETO still fills the bar.
			barraProgreso.Maximum	= Math.Max(1, modelo.Composicion.Hojas.Cuenta);
			barraProgreso.Value	= 0;
			listaHojas.MostrarComposicion(modelo.Composicion, new GestorAtributosDiseño());
		}

		[Comando(true, IdComando.COMPROBAR)]
		private void COMPROBAR(object sender, EventArgs e)
		{
			EstablecerEstado(LiteralesAplicacion.PfCheckingResources);
			barraProgreso.Style	= ProgressBarStyle.Marquee;
			TareaBase	tarea	= Controlador.Tareas.ObtenerTarea(IdComando.COMPROBAR, typeof(TareaComprobar));
			tarea.AlFinalizarTarea	-= new TareaEventHandler(tarea_Finalizada);
			tarea.AlFinalizarTarea	+= new TareaEventHandler(tarea_Finalizada);
			Controlador.Tareas.IniciarTarea(tarea, new TareaComprobar.Params(ObtenerModelo()));
		}

		/// <summary>
		/// Shows the summary and leaves the result as the exit code: Ok for a correct file,
		/// ConAdvertencias when it can still go on, ConErrores otherwise.
		/// </summary>
		[Comando(true, IdComando.COMPLETO)]
		private void COMPLETO(object sender, EventArgs e)
		{
			Modelo	modelo	= ObtenerModelo();
			barraProgreso.Style	= ProgressBarStyle.Continuous;
			barraProgreso.Value	= barraProgreso.Maximum;
			textoSumario.Text	= modelo.ComponerSumarioPreFlight();
			// An order can be allowed to go on and still not be correct. Such an order shows
			// Complete here and gets ConAdvertencias below.
			EstablecerEstado(modelo.PuedeContinuar ? LiteralesAplicacion.PfComplete : LiteralesAplicacion.PfErrorsFound);
			if(modelo.EsArchivoCorrecto)Aplicacion.ExitCode	= SituacionPreFlight.Ok;
			else if(modelo.PuedeContinuar)Aplicacion.ExitCode	= SituacionPreFlight.ConAdvertencias;
			else Aplicacion.ExitCode	= SituacionPreFlight.ConErrores;
			Comandos.HabilitarComando(IdComando.CONTINUAR, true);
		}

		[Comando(true, IdComando.CONTINUAR)]
		private void CONTINUAR(object sender, EventArgs e)
		{
			Comandos.EfectuarComando(IdComando.SALIR);
		}

		[Comando(true, IdComando.CANCELAR)]
		private void CANCELAR(object sender, EventArgs e)
		{
			// Also overwrites a result already set by COMPLETO, so cancelling after the check
			// still reports Cancelado.
			Aplicacion.ExitCode	= SituacionPreFlight.Cancelado;
			Comandos.EfectuarComando(IdComando.SALIR);
		}

		/// <summary>
		/// The order cannot be checked: the customer is told and the check ends with errors.
		/// </summary>
		[Comando(true, IdComando.ABORTAR)]
		private void ABORTAR(object sender, EventArgs e)
		{
			Aplicacion.ExitCode	= SituacionPreFlight.ConErrores;
			EstablecerEstado(LiteralesAplicacion.ApUnableToLoadOrder);
			MessageBox.Show(this, LiteralesAplicacion.ApUnableToLoadOrder + "\n" + LiteralesAplicacion.ApCannotContinue,
				LiteralesAplicacion.PfErrorCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
			Comandos.EfectuarComando(IdComando.SALIR);
		}

		/// <summary>
		/// CONTINUAR, CANCELAR and ABORTAR all end here.
		/// </summary>
		[Comando(true, IdComando.SALIR)]
		private void SALIR(object sender, EventArgs e)
		{
			listaHojas.Detener();
			Close();
		}

		#endregion

		#region Avisos

		private void tarea_Finalizada(object sender, TareaEventArgs e)
		{
			// Task notices arrive on the task's thread.
			if(InvokeRequired)
			{
				// BeginInvoke does not block the task's thread. Nothing is posted once the form is
				// disposed.
				if(!IsDisposed)BeginInvoke(new TareaEventHandler(tarea_Finalizada), new object[]{sender, e});
				return;
			}
			// Checked again because the form may close between the post and this run.
			if(IsDisposed)return;
			if(e.Tarea.TieneError)
			{
				// Any failed task, load or check, leads to ABORTAR. Otherwise the load moves on to
				// rendering, and the check moves on to the summary.
				Comandos.DiferirComando(IdComando.ABORTAR);
				return;
			}
			if(e.Tarea is TareaCargarArchivo)Comandos.DiferirComando(IdComando.RENDERIZAR);
			else Comandos.DiferirComando(IdComando.COMPLETO);
		}

		private void listaHojas_HojaComprobada(object sender, ListaHojasPreflightEventArgs e)
		{
			Modelo	modelo	= ObtenerModelo();
			modelo.HojasComprobadas++;
			if(e.Hoja.SituacionPreFlight.TieneError)modelo.HojasConError++;
			// Clamped because ProgressBar rejects a Value above Maximum. For example, with Maximum
			// 3 a fourth notice leaves Value at 3.
			barraProgreso.Value	= Math.Min(barraProgreso.Maximum, modelo.HojasComprobadas);
		}

		private void listaHojas_ComprobacionFinalizada(object sender, EventArgs e)
		{
			// Deferred so the resource check starts after the list has finished raising this
			// event.
			Comandos.DiferirComando(IdComando.COMPROBAR);
		}

		private void listaHojas_SeleccionModificada(object sender, ListaHojasPreflightEventArgs e)
		{
			ObtenerModelo().HojaSeleccionada	= e.Hoja;
			textoHoja.Text	= compositorHoja.ComponerSumario(e.Hoja);
		}

		#endregion
	}
}
