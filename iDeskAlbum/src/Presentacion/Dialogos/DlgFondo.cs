/*
 * Shows a modal, borderless dialog offering three choices on its buttons ("A todas las hojas", "A
 * la hoja actual", "Cancelar") and returns that choice to the caller as Yes, OK or Cancel. Mostrar
 * translates the form with the caller's translator, clears the caption and shows it owned by the
 * caller. The form can be dragged by pressing the left mouse button on the form or on the message
 * label. The press stores the cursor point and sets a moving flag, each move shifts the form by
 * the cursor's change, and release clears the flag. The label's mouse handlers forward to the
 * form's handlers so both share that state.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Fenvavik.Aplicacion.Presentacion;
using fenvavik.CommonControls;
using iDeskAlbum.Presentacion.Formularios;
using Infragistics.Win.Misc;

namespace iDeskAlbum.Presentacion.Dialogos
{
	public class DlgFondo : fenvavikForm
	{
		/// <summary>
		/// True between a left-button press and its release; MouseMove only repositions the form
		/// while it is set.
		/// </summary>
		private bool moving;
		/// <summary>
		/// Cursor coordinates at the press, relative to the control that got the press (form or
		/// label).
		/// </summary>
		private int mouseY;
		private int mouseX;
		private System.Windows.Forms.Panel pnlTextContainer;
		private Infragistics.Win.Misc.UltraLabel labelMensaje;
		private Infragistics.Win.Misc.UltraButton botonTodas;
		private Infragistics.Win.Misc.UltraButton botonActual;
		public Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
		public System.Windows.Forms.Panel pnlHorizontalLine;
		private Infragistics.Win.Misc.UltraButton botonCancelar;
		/// <summary>
		/// Variable del diseñador requerida.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public DlgFondo()
		{
			// Necesario para admitir el Diseñador de formularios Windows
			InitializeComponent();

			// Hides the caption close and max/restore buttons, leaving the three bottom buttons to
			// close the dialog.
			base.ShowCaptionCloseButton = false;
			base.AllowMaxRestoreWindow = false;

			// Clears the caption the designer set to "iDesk".
			Text = "";

			#region Eventos de captura del desplazamiento del formulario
			// Deshacer el estado de desplazamiento cuando se libere el mouse cuando se estaba
			// sobre la etiqueta de mensaje.
			this.labelMensaje.MouseUp += new System.Windows.Forms.MouseEventHandler(this.labelMensaje_MouseUp);
			// Relizar el desplazamiento si se está moviendo el mouse sobre la etiqueta del mensaje.
			this.labelMensaje.MouseMove += new System.Windows.Forms.MouseEventHandler(this.labelMensaje_MouseMove);
			// Capturar evento cuando se pulse el botón izquierdo del mouse encima de la etiqueta del mensaje.
			this.labelMensaje.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labelMensaje_MouseDown);
			
			// Capturar evento cuando se pule el botón izquierdo del mouse encima del formulario.
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.messageBoxControlBase1_MouseDown);
			// Deshacer el estado de desplazamiento cuando se libere el mouse cuando se estaba
			// sobre el formulario.
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.messageBoxControlBase1_MouseUp);
			// Relizar el desplazamiento si se está moviendo el mouse sobre el formulario.
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.messageBoxControlBase1_MouseMove);
			#endregion Eventos de captura del desplazamiento del formulario
		}

		public DialogResult Mostrar(Formulario formulario)
		{
			// Translation runs before showing so the texts are already changed when the form
			// appears.
			formulario.TraductorForm.Traducir(this);

			// Cleared again after translation so the caption stays empty whatever Traducir
			// assigns.
			this.Text = "";

			// Indicar que este formulario tiene a otro como padre, para que se muestre delante de éste.
			return ShowDialog(formulario);
		}

		/// <summary>
		/// Limpiar los recursos que se estén utilizando.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
  			// Only managed designer components are released here; the base class handles the rest.
  			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Código generado por el Diseñador de Windows Forms
		/// <summary>
		/// Método necesario para admitir el diseñador. No se puede modificar
		/// el contenido del método con el editor de código.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DlgFondo));
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			this.pnlTextContainer = new System.Windows.Forms.Panel();
			this.labelMensaje = new Infragistics.Win.Misc.UltraLabel();
			this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
			this.pnlHorizontalLine = new System.Windows.Forms.Panel();
			this.botonTodas = new Infragistics.Win.Misc.UltraButton();
			this.botonActual = new Infragistics.Win.Misc.UltraButton();
			this.botonCancelar = new Infragistics.Win.Misc.UltraButton();
			this.pnlTextContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
			this.ultraGroupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlFormTop
			// 
			this.pnlFormTop.Location = new System.Drawing.Point(4, 0);
			this.pnlFormTop.Name = "pnlFormTop";
			this.pnlFormTop.Size = new System.Drawing.Size(626, 30);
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
			// pnlTextContainer
			// 
			this.pnlTextContainer.Controls.Add(this.labelMensaje);
			this.pnlTextContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlTextContainer.Location = new System.Drawing.Point(4, 30);
			this.pnlTextContainer.Name = "pnlTextContainer";
			this.pnlTextContainer.Size = new System.Drawing.Size(626, 200);
			this.pnlTextContainer.TabIndex = 21;
			// 
			// labelMensaje
			// 
			appearance1.FontData.Name = "Verdana";
			appearance1.FontData.SizeInPoints = 10F;
			appearance1.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(77)), ((System.Byte)(95)), ((System.Byte)(105)));
			appearance1.TextHAlign = Infragistics.Win.HAlign.Left;
			appearance1.TextVAlign = Infragistics.Win.VAlign.Middle;
			this.labelMensaje.Appearance = appearance1;
			this.labelMensaje.BackColor = System.Drawing.Color.Transparent;
			this.labelMensaje.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelMensaje.Location = new System.Drawing.Point(113, 44);
			this.labelMensaje.Name = "labelMensaje";
			this.labelMensaje.Size = new System.Drawing.Size(400, 112);
			this.labelMensaje.TabIndex = 4;
			this.labelMensaje.Text = "Undefined";
			// 
			// ultraGroupBox1
			// 
			this.ultraGroupBox1.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Header;
			this.ultraGroupBox1.Controls.Add(this.pnlHorizontalLine);
			this.ultraGroupBox1.Controls.Add(this.botonTodas);
			this.ultraGroupBox1.Controls.Add(this.botonActual);
			this.ultraGroupBox1.Controls.Add(this.botonCancelar);
			this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.ultraGroupBox1.Location = new System.Drawing.Point(4, 230);
			this.ultraGroupBox1.Name = "ultraGroupBox1";
			this.ultraGroupBox1.Size = new System.Drawing.Size(626, 68);
			this.ultraGroupBox1.SupportThemes = false;
			this.ultraGroupBox1.TabIndex = 22;
			// 
			// pnlHorizontalLine
			// 
			this.pnlHorizontalLine.BackColor = System.Drawing.SystemColors.ControlDarkDark;
			this.pnlHorizontalLine.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlHorizontalLine.Location = new System.Drawing.Point(1, 2);
			this.pnlHorizontalLine.Name = "pnlHorizontalLine";
			this.pnlHorizontalLine.Size = new System.Drawing.Size(624, 1);
			this.pnlHorizontalLine.TabIndex = 1;
			// 
			// botonTodas
			// 
			appearance2.BackColor = System.Drawing.Color.Transparent;
			appearance2.BorderColor = System.Drawing.Color.Transparent;
			appearance2.FontData.Name = "Verdana";
			appearance2.FontData.SizeInPoints = 10F;
			appearance2.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(77)), ((System.Byte)(95)), ((System.Byte)(105)));
			appearance2.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance2.ImageBackground")));
			appearance2.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Centered;
			appearance2.TextHAlign = Infragistics.Win.HAlign.Center;
			appearance2.TextVAlign = Infragistics.Win.VAlign.Middle;
			this.botonTodas.Appearance = appearance2;
			this.botonTodas.BackColor = System.Drawing.Color.Transparent;
			this.botonTodas.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
			this.botonTodas.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			appearance3.BackColor = System.Drawing.Color.Transparent;
			appearance3.BorderColor = System.Drawing.Color.Transparent;
			appearance3.FontData.Name = "Verdana";
			appearance3.FontData.SizeInPoints = 10F;
			appearance3.ForeColor = System.Drawing.Color.White;
			appearance3.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance3.ImageBackground")));
			appearance3.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Centered;
			appearance3.TextHAlign = Infragistics.Win.HAlign.Center;
			appearance3.TextVAlign = Infragistics.Win.VAlign.Middle;
			this.botonTodas.HotTrackAppearance = appearance3;
			this.botonTodas.HotTracking = true;
			this.botonTodas.ImageTransparentColor = System.Drawing.Color.Empty;
			this.botonTodas.Location = new System.Drawing.Point(9, 20);
			this.botonTodas.Name = "botonTodas";
			this.botonTodas.ShapeImage = ((System.Drawing.Image)(resources.GetObject("botonTodas.ShapeImage")));
			this.botonTodas.ShowFocusRect = false;
			this.botonTodas.ShowOutline = false;
			this.botonTodas.Size = new System.Drawing.Size(193, 28);
			this.botonTodas.SupportThemes = false;
			this.botonTodas.TabIndex = 0;
			this.botonTodas.Text = "A todas las hojas";
			this.botonTodas.Click += new System.EventHandler(this.botonTodas_Click);
			// 
			// botonActual
			// 
			appearance4.BackColor = System.Drawing.Color.Transparent;
			appearance4.BorderColor = System.Drawing.Color.Transparent;
			appearance4.FontData.Name = "Verdana";
			appearance4.FontData.SizeInPoints = 10F;
			appearance4.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(77)), ((System.Byte)(95)), ((System.Byte)(105)));
			appearance4.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance4.ImageBackground")));
			appearance4.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Centered;
			appearance4.TextHAlign = Infragistics.Win.HAlign.Center;
			appearance4.TextVAlign = Infragistics.Win.VAlign.Middle;
			this.botonActual.Appearance = appearance4;
			this.botonActual.BackColor = System.Drawing.Color.Transparent;
			this.botonActual.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
			this.botonActual.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			appearance5.BackColor = System.Drawing.Color.Transparent;
			appearance5.BorderColor = System.Drawing.Color.Transparent;
			appearance5.FontData.Name = "Verdana";
			appearance5.FontData.SizeInPoints = 10F;
			appearance5.ForeColor = System.Drawing.Color.White;
			appearance5.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance5.ImageBackground")));
			appearance5.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Centered;
			appearance5.TextHAlign = Infragistics.Win.HAlign.Center;
			appearance5.TextVAlign = Infragistics.Win.VAlign.Middle;
			this.botonActual.HotTrackAppearance = appearance5;
			this.botonActual.HotTracking = true;
			this.botonActual.ImageTransparentColor = System.Drawing.Color.Empty;
			this.botonActual.Location = new System.Drawing.Point(217, 20);
			this.botonActual.Name = "botonActual";
			this.botonActual.ShapeImage = ((System.Drawing.Image)(resources.GetObject("botonActual.ShapeImage")));
			this.botonActual.ShowFocusRect = false;
			this.botonActual.ShowOutline = false;
			this.botonActual.Size = new System.Drawing.Size(193, 28);
			this.botonActual.SupportThemes = false;
			this.botonActual.TabIndex = 0;
			this.botonActual.Text = "A la hoja actual";
			this.botonActual.Click += new System.EventHandler(this.buttonActual_Click);
			// 
			// botonCancelar
			// 
			appearance6.BackColor = System.Drawing.Color.Transparent;
			appearance6.BorderColor = System.Drawing.Color.Transparent;
			appearance6.FontData.Name = "Verdana";
			appearance6.FontData.SizeInPoints = 10F;
			appearance6.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(77)), ((System.Byte)(95)), ((System.Byte)(105)));
			appearance6.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance6.ImageBackground")));
			appearance6.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Centered;
			appearance6.TextHAlign = Infragistics.Win.HAlign.Center;
			appearance6.TextVAlign = Infragistics.Win.VAlign.Middle;
			this.botonCancelar.Appearance = appearance6;
			this.botonCancelar.BackColor = System.Drawing.Color.Transparent;
			this.botonCancelar.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
			this.botonCancelar.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			appearance7.BackColor = System.Drawing.Color.Transparent;
			appearance7.BorderColor = System.Drawing.Color.Transparent;
			appearance7.FontData.Name = "Verdana";
			appearance7.FontData.SizeInPoints = 10F;
			appearance7.ForeColor = System.Drawing.Color.White;
			appearance7.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance7.ImageBackground")));
			appearance7.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Centered;
			appearance7.TextHAlign = Infragistics.Win.HAlign.Center;
			appearance7.TextVAlign = Infragistics.Win.VAlign.Middle;
			this.botonCancelar.HotTrackAppearance = appearance7;
			this.botonCancelar.HotTracking = true;
			this.botonCancelar.ImageTransparentColor = System.Drawing.Color.Empty;
			this.botonCancelar.Location = new System.Drawing.Point(425, 20);
			this.botonCancelar.Name = "botonCancelar";
			this.botonCancelar.ShapeImage = ((System.Drawing.Image)(resources.GetObject("botonCancelar.ShapeImage")));
			this.botonCancelar.ShowFocusRect = false;
			this.botonCancelar.ShowOutline = false;
			this.botonCancelar.Size = new System.Drawing.Size(193, 28);
			this.botonCancelar.SupportThemes = false;
			this.botonCancelar.TabIndex = 0;
			this.botonCancelar.Text = "Cancelar";
			this.botonCancelar.Click += new System.EventHandler(this.botonCancelar_Click);
			// 
			// DlgFondo
			// 
			this.AutoScale = false;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(634, 302);
			this.Controls.Add(this.pnlTextContainer);
			this.Controls.Add(this.ultraGroupBox1);
			this.Name = "DlgFondo";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "iDesk";
			this.TopMost = true;
			this.Controls.SetChildIndex(this.pnlFormTop, 0);
			this.Controls.SetChildIndex(this.ultraGroupBox1, 0);
			this.Controls.SetChildIndex(this.pnlTextContainer, 0);
			this.pnlTextContainer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
			this.ultraGroupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Eventos del botón del mensaje

		private void botonTodas_Click(object sender, System.EventArgs e)
		{
			// Yes becomes Mostrar's return value for the all-sheets choice.
			this.DialogResult = System.Windows.Forms.DialogResult.Yes;
			this.Close();
		}

		private void buttonActual_Click(object sender, System.EventArgs e)
		{
			// OK becomes Mostrar's return value for the current-sheet choice.
			this.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.Close();
		}

		private void botonCancelar_Click(object sender, System.EventArgs e)
		{
			// Cancel becomes Mostrar's return value.
			this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Close();
		}

		#endregion Eventos del botón del mensaje

		#region Replicar eventos de controles Misc

		#region Controlar desplazamiento del formulario
		private void messageBoxControlBase1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(moving)
			{
				Point newp = this.Location;
				// Moves the form by the cursor's offset from the press point, e.g. press at X=10,
				// move event at X=15 shifts the form 5 right; the cursor is then at 10 again
				// relative to the moved form.
				newp.X = this.Location.X + (e.X - mouseX);
				newp.Y = this.Location.Y + (e.Y - mouseY);
				this.Location = newp;
			}
		}

		private void messageBoxControlBase1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Only the left button starts a drag.
			if(e.Button == MouseButtons.Left)
			{
				moving = true;
				mouseX = e.X;
				mouseY = e.Y;
			}
		}

		private void messageBoxControlBase1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Releasing another button leaves an active drag running.
			if(e.Button == MouseButtons.Left)
			{
				moving = false;
			}
		}

		private void labelMensaje_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Same handler as the form; coordinates are label-relative, matching the
			// label-relative press.
			messageBoxControlBase1_MouseMove(sender, e);
		}

		private void labelMensaje_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			messageBoxControlBase1_MouseUp(sender, e);
		}

		private void labelMensaje_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			messageBoxControlBase1_MouseDown(sender, e);
		}
		#endregion Controlar desplazamiento del formulario
		#endregion Replicar eventos de controles Misc
	}
}
