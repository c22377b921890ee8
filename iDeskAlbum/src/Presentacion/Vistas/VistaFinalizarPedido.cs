/*
 * A waiting view shown while an order is being finalized. It animates a wait control under a fixed
 * message, hides the form's side buttons and blanks its texts. Once the form is set, it subscribes
 * to the completion of the TareaFinalizarPedido task. When that task ends, the handler moves to
 * the UI thread if needed and defers CONFIRMAR_PEDIDO, so progress continues through the command
 * queue. A file can override the default appearance, and the animation runs only while the view is
 * shown.
 */
namespace iDeskAlbum.Presentacion.Vistas {
	using System;
	using System.Drawing;
	using System.IO;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Fenvavik.Aplicacion.Operacion;
	using iDeskAlbum.Operacion;
	using iDeskAlbum.Operacion.Tareas;
	using Infragistics.Win.Misc;
	using Infragistics.Win;
	using iDeskAlbum.Presentacion.Appearances;
	using fenvavik.utils;
	using fenvavik.CommonControls;

	public class VistaFinalizarPedido : Vista
	{
		private AppearanceFinalizarPedido appearance;
		private UltraGroupBox ultraGroupBox1;
		private UltraLabel labelMensaje;
		private UltraGroupBox pnlBottom;
		private WaitControl waitControl1;
		public Panel pnlBottomHorizontalLine;

		public VistaFinalizarPedido() {
			InitializeComponent();
		}

		/// <summary>
		/// Método que se invoca una vez establecido el formulario principal
		/// </summary>
		protected override void AlEstablecerFormulario() {
			Preparar();
		}


		/// <summary>
		/// Runs skin, controls, commands and then the task subscription. In this class only the
		/// skin and task steps do any work.
		/// </summary>
		private void Preparar() {
			PrepararSkin();
			PrepararControles();
			PrepararComandos();
			PrepararTareas();
		}

		protected override void PrepararSkin() {
			base.PrepararSkin();
		}

		public override void LoadAppearance() {
			base.LoadAppearance();

			// The file path is the appearance base path combined with the desk's
			// AppearanceFinalizarPedidoPath. If that file is missing, the defaults are kept.
			string baseApp = GetAppearenceBasePath();

			string file = GetDeskAppearance().AppearanceFinalizarPedidoPath;

			file = Path.Combine(baseApp, file);

			if(!File.Exists(file))
				return;

			try
			{
				// Every public property of the loaded appearance is merged over the current one.
				this.appearance = (AppearanceFinalizarPedido)ConfigManager.Load(file, typeof(AppearanceFinalizarPedido));
				
				//Obtenemos todas las propiedades de la apariencia cargada y las mezclamos con las existentes.
				MergeAppearance(appearance.GetType().GetProperties(), appearance);
			}
			catch{} //Si ocurre la excepción seguiremos con la apariencia por defecto.
		}

		private void PrepararComandos() {
		}

		private void PrepararControles() {
		}

		private void PrepararEventos() {
		}

		private void DesacoplarEventos() {
		}


		private void PrepararTareas() {
			// Looks the task up by id and type. Its completion event is what moves this view
			// forward.
			TareaFinalizarPedido tarea = (TareaFinalizarPedido)Controlador.Tareas.ObtenerTarea(
				IdTarea.TareaFinalizarPedido, typeof(TareaFinalizarPedido));
			tarea.AlFinalizarTarea += new TareaEventHandler(FinalizarPedido_Finalizada);
		}

		protected override void AlMostrarVista() {
			// Animation is switched on each time the view is shown and off again in
			// AlOcultarVista.
			LoadFormAppearance();
			this.waitControl1.Animate = true;

		}

		/// <summary>
		/// Sets up the correct appearances for the form buttons
		/// </summary>
		protected override void LoadFormAppearance() {
			// Header and footer stay visible but empty, and both side buttons are hidden, so the
			// form offers no navigation from this view.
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

		protected override void AlOcultarVista() {
			this.waitControl1.Animate = false;
		}

		private void FinalizarPedido_Finalizada(object sender, TareaEventArgs e) {
			
			if (InvokeRequired) { //Algunas tareas se ejecutan en un thread diferente al principal. En ese caso utilizamos el control Invoke, para que el código se ejecute en el thread principal.
				TareaEventHandler d = new TareaEventHandler(FinalizarPedido_Finalizada);
				// Invoke blocks the calling thread until the re-entered call finishes on the UI
				// thread. The return stops the command from being deferred twice.
				Invoke(d, new object[] {sender, e});
				return;
			}

			// Queues the command with no arguments instead of acting directly.
			Comandos.DiferirComando(IdComando.CONFIRMAR_PEDIDO);
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				// Errors from detaching events are swallowed so that base.Dispose always runs.
				try{
					DesacoplarEventos();
				}
				catch {}
			}
			base.Dispose(disposing);
		}

		#region Código generado por el Diseñador de Windows Forms
		/// <summary> 
		/// Variable del diseñador requerida.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary> 
		/// Método necesario para admitir el Diseñador. No se puede modificar
		/// el contenido del método con el editor de código.
		/// </summary>
		private void InitializeComponent() {
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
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
			appearance1.BackColor = System.Drawing.Color.White;
			this.ultraGroupBox1.Appearance = appearance1;
			this.ultraGroupBox1.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rounded4;
			this.ultraGroupBox1.Controls.Add(this.waitControl1);
			this.ultraGroupBox1.Controls.Add(this.pnlBottom);
			this.ultraGroupBox1.Controls.Add(this.labelMensaje);
			this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraGroupBox1.Location = new System.Drawing.Point(0, 0);
			this.ultraGroupBox1.Name = "ultraGroupBox1";
			this.ultraGroupBox1.Size = new System.Drawing.Size(1024, 768);
			this.ultraGroupBox1.SupportThemes = false;
			this.ultraGroupBox1.TabIndex = 7;
			// 
			// waitControl1
			// 
			this.waitControl1.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.waitControl1.AngleDelay = 20;
			this.waitControl1.Animate = true;
			this.waitControl1.AnimateDelay = 50;
			this.waitControl1.AutosizeMode = fenvavik.CommonControls.AutosizeMode.Fit;
			this.waitControl1.Color1 = System.Drawing.Color.White;
			this.waitControl1.Color2 = System.Drawing.Color.Silver;
			this.waitControl1.DrawInnerText = false;
			this.waitControl1.FillPercent = 50;
			this.waitControl1.InnerRadius = 39;
			this.waitControl1.InnerText = "";
			this.waitControl1.Location = new System.Drawing.Point(427, 232);
			this.waitControl1.Name = "waitControl1";
			this.waitControl1.OuterRadius = 78;
			this.waitControl1.Size = new System.Drawing.Size(157, 170);
			this.waitControl1.TabIndex = 41;
			// 
			// pnlBottom
			// 
			appearance2.BackColor = System.Drawing.Color.White;
			appearance2.BackColor2 = System.Drawing.Color.FromArgb(((System.Byte)(230)), ((System.Byte)(230)), ((System.Byte)(230)));
			appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			this.pnlBottom.Appearance = appearance2;
			this.pnlBottom.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.None;
			appearance6.BorderColor = System.Drawing.Color.Transparent;
			this.pnlBottom.ContentAreaAppearance = appearance6;
			this.pnlBottom.Controls.Add(this.pnlBottomHorizontalLine);
			this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlBottom.Location = new System.Drawing.Point(1, 637);
			this.pnlBottom.Name = "pnlBottom";
			this.pnlBottom.Size = new System.Drawing.Size(1022, 130);
			this.pnlBottom.SupportThemes = false;
			this.pnlBottom.TabIndex = 40;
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
			this.labelMensaje.Anchor = (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			appearance5.FontData.Name = "Verdana";
			appearance5.FontData.SizeInPoints = 10F;
			appearance5.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(77)), ((System.Byte)(95)), ((System.Byte)(105)));
			appearance5.TextHAlign = Infragistics.Win.HAlign.Center;
			appearance5.TextVAlign = Infragistics.Win.VAlign.Middle;
			this.labelMensaje.Appearance = appearance5;
			this.labelMensaje.BackColor = System.Drawing.Color.Transparent;
			this.labelMensaje.Location = new System.Drawing.Point(252, 424);
			this.labelMensaje.Name = "labelMensaje";
			this.labelMensaje.Size = new System.Drawing.Size(520, 40);
			this.labelMensaje.TabIndex = 39;
			this.labelMensaje.Text = "Finalizando pedido...";
			// 
			// VistaFinalizarPedido
			// 
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.ultraGroupBox1);
			this.Name = "VistaFinalizarPedido";
			this.Size = new System.Drawing.Size(1024, 768);
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
			this.ultraGroupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).EndInit();
			this.pnlBottom.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
