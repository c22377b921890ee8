/*
 * A small colour button. A 28x28 picture box shows the current colour, and clicking it opens a
 * popup container that holds a CtrlPaletaColor, placed just to the right of the box. When the
 * palette reports a chosen colour or a cleared background, the control stores the colour (white on
 * clear), paints the box, closes the popup and then relays the event to its own subscribers.
 * Double-clicking the box raises the selection event again with the stored colour.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using iDeskAlbum.Operacion;
using Fenvavik.ImageAlbum.Productos;
using Fenvavik.ImageAlbum.Catalogacion.Texturas;
using iDeskAlbum.Controles.PaletaMaterial;

namespace iDeskAlbum.Presentacion.Controles.PaletaColor
{
	public class CtrlBotonPaletaColor : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Holds the last colour chosen, or White after a clear. Assigning ColorSeleccionado does
		/// not repaint pbBackgroundColor; the box changes only in the palette and double-click
		/// handlers.
		/// </summary>
		private System.Drawing.Color colorSeleccionado;
		private System.EventHandler onSeleccionarColor;
		private System.EventHandler onBorrarFondo;
		private iDeskAlbum.Controles.PaletaColor.CtrlPaletaColor paletaColor;
		/// <summary>
		/// Hosts paletaColor as its popup, which starts hidden, so the palette appears only through
		/// Show and Close here.
		/// </summary>
		private UltraPopupControlContainer popContainer;
		private UltraPictureBox pbBackgroundColor;

		/// <summary>
		/// Color seleccionado
		/// </summary>
		public System.Drawing.Color ColorSeleccionado{
			get {	return this.colorSeleccionado;	}
			set {	this.colorSeleccionado = value;	}
		}

		/// <summary>
		/// Evento que saltará cuando se seleccione un color en la paleta
		/// </summary>
		public event System.EventHandler AlSeleccionarColor {
			add {
				onSeleccionarColor = (EventHandler)EventHandler.Combine(onSeleccionarColor, value);
			}
			remove {
				onSeleccionarColor = (EventHandler)EventHandler.Remove(onSeleccionarColor, value);
			}
		}

		/// <summary>
		/// Evento que saltará cuando se borre el fondo.
		/// </summary>
		public event System.EventHandler AlBorrarFondo{
			add {
				onBorrarFondo = (EventHandler)EventHandler.Combine(onBorrarFondo, value);
			}
			remove {
				onBorrarFondo = (EventHandler)EventHandler.Remove(onBorrarFondo, value);
			}
		}

		public CtrlBotonPaletaColor() {
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Passes the menu file straight to the inner palette, which exists once the constructor
		/// has run InitializeComponent.
		/// </summary>
		public void CargarConfiguracion(BackgroundMenuFile menuFile){
			this.paletaColor.CargarConfiguracion(menuFile);
		}
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// The state is updated before listeners are notified, so a handler that reads
		/// ColorSeleccionado sees White. The sender passed on is the inner palette, not this
		/// control.
		/// </summary>
		private void paletaColor_AlBorrarFondo(object sender, System.EventArgs e) {
			this.colorSeleccionado = Color.White;
			this.pbBackgroundColor.BackColor = this.colorSeleccionado;
			this.popContainer.Close();

			if (this.onBorrarFondo != null)
					this.onBorrarFondo(sender, e);
		}

		/// <summary>
		/// Copies the palette's colour first and then notifies. As with clearing, the forwarded
		/// sender is the inner palette.
		/// </summary>
		private void paletaColor_AlSeleccionarColor(object sender, System.EventArgs e) {
			this.colorSeleccionado = paletaColor.ColorSeleccionado;
			this.pbBackgroundColor.BackColor = this.colorSeleccionado;
			this.popContainer.Close();

			if(this.onSeleccionarColor != null)
				this.onSeleccionarColor(sender, e);
		}

		private void ultraPictureBox1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
		}

		/// <summary>
		/// For a box at (0,0) of 28x28 the point is (30,14): 2 px past the right edge and
		/// vertically centred. It is converted to screen coordinates and applied to the popup's
		/// parent after Show.
		/// </summary>
		private void pbBackgroundColor_Click(object sender, System.EventArgs e) {
			Point p = new Point(this.pbBackgroundColor.Location.X + this.pbBackgroundColor.Width + 2, this.pbBackgroundColor.Location.Y + this.pbBackgroundColor.Height / 2);
			p = this.PointToScreen(p);
			this.popContainer.Show();
			this.popContainer.PopupControl.Parent.Location = p;
		}

		/// <summary>
		/// Raises the selection again with the stored colour, even if the palette was not used.
		/// </summary>
		private void ultraPictureBox1_DoubleClick(object sender, System.EventArgs e) {
			this.pbBackgroundColor.BackColor = this.colorSeleccionado;	
			this.popContainer.Close();
			
			if (this.onSeleccionarColor != null)
				this.onSeleccionarColor(sender, e);
		}

		private void ultraPictureBox1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e) {
		}

		/// <summary>
		/// Uses the same popup placement as pbBackgroundColor_Click.
		/// </summary>
		private void btnOpenColorToolbar_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
			Point p = new Point(this.pbBackgroundColor.Location.X + this.pbBackgroundColor.Width + 2, this.pbBackgroundColor.Location.Y + this.pbBackgroundColor.Height / 2);
			p = this.PointToScreen(p);
			this.popContainer.Show();
			this.popContainer.PopupControl.Parent.Location = p;
		}

		private void btnOpenColorToolbar_Click(object sender, System.EventArgs e) {
		}

		#region Código generado por el Diseñador de Windows Forms
		/// <summary> 
		/// Variable del diseñador requerida.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Método necesario para admitir el Diseñador. No se puede modificar
		/// el contenido del método con el editor de código.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CtrlBotonPaletaColor));
			this.paletaColor = new iDeskAlbum.Controles.PaletaColor.CtrlPaletaColor();
			this.popContainer = new Infragistics.Win.Misc.UltraPopupControlContainer(this.components);
			this.pbBackgroundColor = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
			this.SuspendLayout();
			// 
			// paletaColor
			// 
			this.paletaColor.BackColor = System.Drawing.Color.Transparent;
			this.paletaColor.ColorSeleccionado = System.Drawing.Color.Empty;
			this.paletaColor.Location = new System.Drawing.Point(40, 8);
			this.paletaColor.Name = "paletaColor";
			this.paletaColor.Size = new System.Drawing.Size(124, 172);
			this.paletaColor.TabIndex = 1;
			this.paletaColor.Visible = false;
			this.paletaColor.AlSeleccionarColor += new System.EventHandler(this.paletaColor_AlSeleccionarColor);
			this.paletaColor.AlBorrarFondo += new System.EventHandler(this.paletaColor_AlBorrarFondo);
			// 
			// popContainer
			// 
			this.popContainer.PopupControl = this.paletaColor;
			// 
			// pbBackgroundColor
			// 
			this.pbBackgroundColor.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			appearance1.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance1.ImageBackground")));
			this.pbBackgroundColor.Appearance = appearance1;
			this.pbBackgroundColor.BackColor = System.Drawing.Color.IndianRed;
			this.pbBackgroundColor.BorderShadowColor = System.Drawing.Color.Empty;
			this.pbBackgroundColor.FlatMode = true;
			this.pbBackgroundColor.Location = new System.Drawing.Point(0, 0);
			this.pbBackgroundColor.Name = "pbBackgroundColor";
			this.pbBackgroundColor.Size = new System.Drawing.Size(28, 28);
			this.pbBackgroundColor.TabIndex = 2;
			this.pbBackgroundColor.Click += new System.EventHandler(this.pbBackgroundColor_Click);
			this.pbBackgroundColor.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ultraPictureBox1_MouseUp);
			this.pbBackgroundColor.DoubleClick += new System.EventHandler(this.ultraPictureBox1_DoubleClick);
			this.pbBackgroundColor.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ultraPictureBox1_MouseDown);
			// 
			// CtrlBotonPaletaColor
			// 
			this.Controls.Add(this.pbBackgroundColor);
			this.Controls.Add(this.paletaColor);
			this.Name = "CtrlBotonPaletaColor";
			this.Size = new System.Drawing.Size(28, 28);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
