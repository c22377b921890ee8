/*
 * Modal progress dialog for saving an order. When it loads, it subscribes to the model's catalog
 * and album storage progress events and to the end of the save-order task, then asks the form's
 * controller to start saving. Catalog progress fills the first half of the bar and album progress
 * the second half. The end of the task closes the dialog with OK, or with Cancel after showing the
 * error. Each handler reruns itself on the UI thread through Invoke, and Dispose detaches the same
 * handlers; mouse handlers on the form and label let the user drag the window.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Fenvavik.Aplicacion.Operacion;
using Fenvavik.ImageAlbum.Almacenamiento;
using Fenvavik.ImageAlbum.Catalogacion.Imagenes;

using fenvavik.CommonControls;

using iDeskAlbum.Operacion;

namespace iDeskAlbum.Presentacion.Dialogos
{
	public class DlgGuardar : fenvavikForm
	{
		/// <summary>
		/// Drag state: true while the left button is held, with the cursor position recorded when
		/// the press began.
		/// </summary>
		private	bool		moving;
		private	int			mouseX;
		private	int			mouseY;

		public Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
		public System.Windows.Forms.Panel pnlHorizontalLine;
		private System.Windows.Forms.Panel pnlTextContainer;
		private Infragistics.Win.Misc.UltraLabel labelMensaje;
		/// <summary>
		/// Gives access to the model and controller; Mostrar sets it before ShowDialog so the Load
		/// handler can use it.
		/// </summary>
		private Formularios.Formulario formulario;
		private Infragistics.Win.UltraWinProgressBar.UltraProgressBar ultraProgressBar1;

		private System.ComponentModel.Container components = null;

		public DlgGuardar()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// With the caption close and maximize controls hidden and the title blank, the dialog
			// offers no caption button to close it while saving.
			ShowCaptionCloseButton=false;
			AllowMaxRestoreWindow=false;
			Text="";

			labelMensaje.MouseUp+=new MouseEventHandler(labelMensaje_MouseUp);
			labelMensaje.MouseMove+=new MouseEventHandler(labelMensaje_MouseMove);
			labelMensaje.MouseDown+=new MouseEventHandler(labelMensaje_MouseDown);
			MouseDown+=new MouseEventHandler(messageBoxControlBase1_MouseDown);
			MouseUp+=new MouseEventHandler(messageBoxControlBase1_MouseUp);
			MouseMove+=new MouseEventHandler(messageBoxControlBase1_MouseMove);
			Load+=new EventHandler(DlgGuardar_Load);
		}

		/// <summary>
		/// Returns OK once saving succeeds or Cancel after an error. The form must be stored before
		/// ShowDialog because saving starts in the Load handler.
		/// </summary>
		public DialogResult Mostrar(Formularios.Formulario formulario)
		{
			this.formulario=formulario;

			return ShowDialog(formulario);
		}

		#region Metodos auxiliares ...

		private void IniciarOperacion(Formularios.Formulario formulario)
		{
			this.formulario=formulario;

			labelMensaje.Text=Idiomas.LiteralesAplicacion.Guardando;

			ultraProgressBar1.Value=0;

			// Handlers are attached before saving starts so that no progress or completion event
			// raised early is missed.
			AcoplarEventos();

			((Formularios.Formulario)formulario).ObtenerControlador().IniciarAlmacenamientoPedido();
		}

		/// <summary>
		/// Setting DialogResult and closing ends the ShowDialog call in Mostrar with OK.
		/// </summary>
		private void FinalizarOperacion()
		{
			ultraProgressBar1.Value=100;

			DialogResult=DialogResult.OK;

			Close();
		}

		private void NotificarError(string mensaje)
		{
			// The task's own message goes on a new line after the localized save-error text.
			mensaje=Idiomas.LiteralesAplicacion.ErrorGuardarTrabajo +"\r\n" +mensaje;

			MessageBox.Show(this, mensaje, Idiomas.LiteralesAplicacion.HaOcurridoError, MessageBoxButtons.OK, MessageBoxIcon.Error);

			DialogResult=DialogResult.Cancel;

			Close();
		}

		#endregion

		#region Eventos internos ...

		// El guardado empieza al cargar el diálogo, con su ventana ya creada: uno rápido (fotos ya
		// almacenadas) lo cierra entonces por Invoke, y no antes de mostrarse.
		private void DlgGuardar_Load(object sender, EventArgs e)
		{
			IniciarOperacion(formulario);
		}

		/// <summary>
		/// DesacoplarEventos repeats the same lookups and removes the same three handlers.
		/// Delegates compare equal by target and method, so the new delegate instances there remove
		/// the ones added here.
		/// </summary>
		private void AcoplarEventos()
		{
			Modelo	modelo;

			modelo=formulario.ObtenerModelo();

			modelo.GestorAlmacenamientoCatalogo.AlAlmacenarCatalogo+=new AlmacenarCatalogoEventHandler(Catalogo_AlAlmacenarCatalogo);
			modelo.GestorAlmacenamientoAlbum.AlProgresar+=new AlmacenamientoAlbumEventHandler(GestorAlmacenamientoAlbum_AlProgresar);

			Operacion.Tareas.TareaGuardarPedido	tarea;

			tarea=(Operacion.Tareas.TareaGuardarPedido)formulario.Controlador.Tareas.ObtenerTarea(IdTarea.TareaGuardarPedido, typeof(Operacion.Tareas.TareaGuardarPedido));

			tarea.AlFinalizarTarea+=new TareaEventHandler(GuardarPedido_AlFinalizar);
		}

		private void DesacoplarEventos()
		{
			Modelo	modelo;

			modelo=formulario.ObtenerModelo();

			modelo.GestorAlmacenamientoCatalogo.AlAlmacenarCatalogo-=new AlmacenarCatalogoEventHandler(Catalogo_AlAlmacenarCatalogo);
			modelo.GestorAlmacenamientoAlbum.AlProgresar-=new AlmacenamientoAlbumEventHandler(GestorAlmacenamientoAlbum_AlProgresar);

			Operacion.Tareas.TareaGuardarPedido	tarea;

			tarea=(Operacion.Tareas.TareaGuardarPedido)formulario.Controlador.Tareas.ObtenerTarea(IdTarea.TareaGuardarPedido, typeof(Operacion.Tareas.TareaGuardarPedido));

			tarea.AlFinalizarTarea-=new TareaEventHandler(GuardarPedido_AlFinalizar);
		}

		private void GuardarPedido_AlFinalizar(object sender, TareaEventArgs e)
		{
			// Completion may be raised on another thread. Invoke reruns this handler on the UI
			// thread and waits for it, so the controls and Close are only touched there.
			if (InvokeRequired)
			{
				TareaEventHandler	delegado;

				delegado=new TareaEventHandler(GuardarPedido_AlFinalizar);

				Invoke(delegado, new object[] { sender, e});

				return;
			}

			if (e.Tarea.TieneError)
			{
				NotificarError(e.Tarea.MensajeError);
			}
			else
			{
				FinalizarOperacion();
			}
		}

		private void Catalogo_AlAlmacenarCatalogo(object sender, AlmacenarCatalogoEventArgs e)
		{
			int	porcentaje;

			if (InvokeRequired)
			{
				AlmacenarCatalogoEventHandler	delegado;

				delegado=new AlmacenarCatalogoEventHandler(Catalogo_AlAlmacenarCatalogo);

				Invoke(delegado, new object[] { sender, e});

				return;
			}
			// Below 1% only the plain text is restored and the bar keeps its value.
			if (e.Porcentaje<1)
			{
				labelMensaje.Text=Idiomas.LiteralesAplicacion.Guardando;

				return;
			}

			// Catalog storage maps onto the first half: 60% gives (int)(0.5*60)=30, and 100% gives
			// 50. The clamp only matters above 200%.
			porcentaje=(int)(0.5f*e.Porcentaje);

			porcentaje=Math.Min(porcentaje, 100);

			labelMensaje.Text=string.Format("{0} {1}%", Idiomas.LiteralesAplicacion.Guardando, porcentaje);

			ultraProgressBar1.Value=porcentaje;
		}

		private void GestorAlmacenamientoAlbum_AlProgresar(object sender, AlmacenamientoAlbumEventArgs e)
		{
			int	porcentaje;

			if (InvokeRequired)
			{
				AlmacenamientoAlbumEventHandler	delegado;

				delegado=new AlmacenamientoAlbumEventHandler(GestorAlmacenamientoAlbum_AlProgresar);

				Invoke(delegado, new object[] { sender, e});

				return;
			}
			if (e.Porcentaje<1)
			{
				labelMensaje.Text=Idiomas.LiteralesAplicacion.Guardando;

				return;
			}

			// Album storage maps onto the second half: 40% gives 50+20=70, 100% gives 100, and
			// anything higher is clamped to 100 next.
			porcentaje=(int)(50+0.5f*e.Porcentaje);

			porcentaje=Math.Min(porcentaje, 100);

			labelMensaje.Text=string.Format("{0} {1}%", Idiomas.LiteralesAplicacion.Guardando, porcentaje);

			ultraProgressBar1.Value=porcentaje;
		}

		#endregion

		#region Código generado por el Diseñador de Windows Forms

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					// Detaching stops the model and task from reaching this dialog through its
					// handlers after disposal. Errors are ignored, for example when formulario was
					// never set because Mostrar was not used.
					DesacoplarEventos();
				}
				catch
				{
				}

				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void messageBoxControlBase1_MouseMove(object sender, MouseEventArgs e)
		{
			if(moving)
			{
				Point move = new Point();

				// The window shifts by the cursor's offset from the press point. Pressed at (10,5)
				// and now at (14,3), it moves by (4,-2), which brings the cursor back over the
				// press point.
				move.X = this.Location.X + (e.X - mouseX);
				move.Y = this.Location.Y + (e.Y - mouseY);
			
				this.Location = move;
			}
		}

		private void messageBoxControlBase1_MouseDown(object sender, MouseEventArgs e)
		{
			if(e.Button == MouseButtons.Left)
			{
				moving = true;
				this.mouseX = e.X;
				this.mouseY = e.Y;
			}
		}

		private void messageBoxControlBase1_MouseUp(object sender, MouseEventArgs e)
		{
			if(e.Button == MouseButtons.Left)
				moving = false;
		}

		/// <summary>
		/// The label covers much of the dialog, so its mouse events are forwarded here to let
		/// dragging work over the message text as well.
		/// </summary>
		private void labelMensaje_MouseMove(object sender, MouseEventArgs e)
		{
			this.messageBoxControlBase1_MouseMove(sender, e);
		}
		private void labelMensaje_MouseUp(object sender, MouseEventArgs e)
		{
			this.messageBoxControlBase1_MouseUp(sender, e);
		}

		private void labelMensaje_MouseDown(object sender, MouseEventArgs e)
		{
			this.messageBoxControlBase1_MouseDown(sender, e);
		}



		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
			this.pnlHorizontalLine = new System.Windows.Forms.Panel();
			this.pnlTextContainer = new System.Windows.Forms.Panel();
			this.ultraProgressBar1 = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
			this.labelMensaje = new Infragistics.Win.Misc.UltraLabel();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
			this.ultraGroupBox1.SuspendLayout();
			this.pnlTextContainer.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlFormTop
			// 
			this.pnlFormTop.Location = new System.Drawing.Point(4, 0);
			this.pnlFormTop.Name = "pnlFormTop";
			this.pnlFormTop.Size = new System.Drawing.Size(536, 30);
			// 
			// lblFormCaption
			// 
			this.lblFormCaption.Name = "lblFormCaption";
			this.lblFormCaption.Size = new System.Drawing.Size(0, 16);
			this.lblFormCaption.Text = "";
			// 
			// btnCloseForm
			// 
			this.btnCloseForm.Name = "btnCloseForm";
			// 
			// btnMaxForm
			// 
			this.btnMaxForm.Name = "btnMaxForm";
			// 
			// btnRestoreForm
			// 
			this.btnRestoreForm.Name = "btnRestoreForm";
			// 
			// btnMinimizeForm
			// 
			this.btnMinimizeForm.Location = new System.Drawing.Point(35, 0);
			this.btnMinimizeForm.Name = "btnMinimizeForm";
			// 
			// ultraGroupBox1
			// 
			this.ultraGroupBox1.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.WindowsVista;
			this.ultraGroupBox1.Controls.Add(this.pnlHorizontalLine);
			this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.ultraGroupBox1.Location = new System.Drawing.Point(4, 200);
			this.ultraGroupBox1.Name = "ultraGroupBox1";
			this.ultraGroupBox1.Size = new System.Drawing.Size(536, 68);
			this.ultraGroupBox1.SupportThemes = false;
			this.ultraGroupBox1.TabIndex = 22;
			// 
			// pnlHorizontalLine
			// 
			this.pnlHorizontalLine.BackColor = System.Drawing.SystemColors.ControlDarkDark;
			this.pnlHorizontalLine.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlHorizontalLine.Location = new System.Drawing.Point(1, 2);
			this.pnlHorizontalLine.Name = "pnlHorizontalLine";
			this.pnlHorizontalLine.Size = new System.Drawing.Size(534, 1);
			this.pnlHorizontalLine.TabIndex = 1;
			// 
			// pnlTextContainer
			// 
			this.pnlTextContainer.Controls.Add(this.ultraProgressBar1);
			this.pnlTextContainer.Controls.Add(this.labelMensaje);
			this.pnlTextContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlTextContainer.Location = new System.Drawing.Point(4, 30);
			this.pnlTextContainer.Name = "pnlTextContainer";
			this.pnlTextContainer.Size = new System.Drawing.Size(536, 170);
			this.pnlTextContainer.TabIndex = 21;
			// 
			// ultraProgressBar1
			// 
			appearance1.BackColor = System.Drawing.Color.White;
			appearance1.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(77)), ((System.Byte)(95)), ((System.Byte)(105)));
			this.ultraProgressBar1.Appearance = appearance1;
			this.ultraProgressBar1.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(77)), ((System.Byte)(95)), ((System.Byte)(105)));
			appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.None;
			this.ultraProgressBar1.FillAppearance = appearance2;
			this.ultraProgressBar1.Location = new System.Drawing.Point(64, 120);
			this.ultraProgressBar1.Name = "ultraProgressBar1";
			this.ultraProgressBar1.SegmentWidth = 15;
			this.ultraProgressBar1.Size = new System.Drawing.Size(408, 27);
			this.ultraProgressBar1.Style = Infragistics.Win.UltraWinProgressBar.ProgressBarStyle.Segmented;
			this.ultraProgressBar1.SupportThemes = false;
			this.ultraProgressBar1.TabIndex = 14;
			this.ultraProgressBar1.Text = "[Formatted]";
			// 
			// labelMensaje
			// 
			appearance3.FontData.Name = "Verdana";
			appearance3.FontData.SizeInPoints = 10F;
			appearance3.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(77)), ((System.Byte)(95)), ((System.Byte)(105)));
			appearance3.TextHAlign = Infragistics.Win.HAlign.Left;
			appearance3.TextVAlign = Infragistics.Win.VAlign.Middle;
			this.labelMensaje.Appearance = appearance3;
			this.labelMensaje.BackColor = System.Drawing.Color.Transparent;
			this.labelMensaje.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelMensaje.Location = new System.Drawing.Point(72, 25);
			this.labelMensaje.Name = "labelMensaje";
			this.labelMensaje.Size = new System.Drawing.Size(400, 87);
			this.labelMensaje.TabIndex = 4;
			this.labelMensaje.Text = "Undefined";
			// 
			// DlgGuardar
			// 
			this.AutoScale = false;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(544, 272);
			this.Controls.Add(this.pnlTextContainer);
			this.Controls.Add(this.ultraGroupBox1);
			this.Name = "DlgGuardar";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "DlgGuardar";
			this.TopMost = true;
			this.Controls.SetChildIndex(this.pnlFormTop, 0);
			this.Controls.SetChildIndex(this.ultraGroupBox1, 0);
			this.Controls.SetChildIndex(this.pnlTextContainer, 0);
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
			this.ultraGroupBox1.ResumeLayout(false);
			this.pnlTextContainer.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
