/*
 * Builds a floating strip of eight fixed-size buttons that sit in one row because wrapping is off,
 * and keeps it hidden until something else sets Visible. Each button forwards its click to the
 * owning editor's EjecutarDesdePaleta with two command strings: one for the view and one for the
 * editor. The editor string is the QUITAR_FOTO name for the remove button and null for the
 * advanced-edit button. One ToolTip, owned by the palette and disposed with it, holds the hint
 * text of all buttons through the ToolTip properties, and EdicionAvanzadaActiva shows or hides
 * only the last button.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Fenvavik.ImageAlbum.Controles.EditorComposicion
{
	/// <summary>
	/// Paleta flotante del editor de composición que aparece junto al marco con foto seleccionado:
	/// girar, acercar, alejar, ver toda la foto, encajarla, quitarla y editarla.
	/// </summary>
	public sealed class PaletaHerramientasEditor : FlowLayoutPanel
	{
		/// <summary>
		/// Receives every button click; it is set once here and captured by each click handler.
		/// </summary>
		private readonly CtrlEditorComposicion editor;
		private readonly ToolTip toolTip = new ToolTip();
		/// <summary>
		/// Kept as fields so the tooltip properties and EdicionAvanzadaActiva can reach single
		/// buttons.
		/// </summary>
		private readonly Button rotarIzq, rotarDer, zoomMas, zoomMenos, zoomTodo, encajar, quitarFoto, editarFoto;
		/// <summary>
		/// Starts true, matching the advanced-edit button, which is visible when created.
		/// </summary>
		private bool edicionAvanzadaActiva = true;

		internal PaletaHerramientasEditor(CtrlEditorComposicion editor)
		{
			this.editor = editor;
			AutoSize = true;
			AutoSizeMode = AutoSizeMode.GrowAndShrink;
			WrapContents = false;
			BackColor = SystemColors.Control;
			BorderStyle = BorderStyle.FixedSingle;
			Visible = false;
			// The order of these calls is the left-to-right order of the buttons, because
			// CrearBoton adds each one to Controls as it is made.
			rotarIzq = CrearBoton("Rot-", "ROTAR_I", "ROTAR_I");
			rotarDer = CrearBoton("Rot+", "ROTAR_D", "ROTAR_D");
			zoomMas = CrearBoton("+", "ZOOM_MAS", "ZOOM_MAS");
			zoomMenos = CrearBoton("-", "ZOOM_MENOS", "ZOOM_MENOS");
			zoomTodo = CrearBoton("1:1", "ZOOM_TODO", "ZOOM_TODO");
			encajar = CrearBoton("[ ]", "ZOOM_ENCAJAR", "ZOOM_ENCAJAR");
			quitarFoto = CrearBoton("X", "QUITAR", ComandosAlbum.QUITAR_FOTO.ToString());
			editarFoto = CrearBoton("...", "AJUSTAR_AVANZADO", null);
		}

		private Button CrearBoton(string texto, string comandoVista, string comandoEditor)
		{
			Button boton = new Button();
			boton.Text = texto;
			boton.Size = new Size(36, 28);
			boton.Margin = new Padding(1);
			// The anonymous delegate captures the two command strings of this call, so each button
			// sends its own pair.
			boton.Click += delegate { editor.EjecutarDesdePaleta(comandoVista, comandoEditor); };
			Controls.Add(boton);
			return boton;
		}

		public string ToolTipRotarDer { get { return toolTip.GetToolTip(rotarDer); } set { toolTip.SetToolTip(rotarDer, value); } }

		public string ToolTipRotarIzq { get { return toolTip.GetToolTip(rotarIzq); } set { toolTip.SetToolTip(rotarIzq, value); } }

		public string ToolTipZoomMas { get { return toolTip.GetToolTip(zoomMas); } set { toolTip.SetToolTip(zoomMas, value); } }

		public string ToolTipZoomMenos { get { return toolTip.GetToolTip(zoomMenos); } set { toolTip.SetToolTip(zoomMenos, value); } }

		public string ToolTipZoomTodo { get { return toolTip.GetToolTip(zoomTodo); } set { toolTip.SetToolTip(zoomTodo, value); } }

		public string ToolTipEncajar { get { return toolTip.GetToolTip(encajar); } set { toolTip.SetToolTip(encajar, value); } }

		public string ToolTipQuitarFoto { get { return toolTip.GetToolTip(quitarFoto); } set { toolTip.SetToolTip(quitarFoto, value); } }

		public string ToolTipEditarFoto { get { return toolTip.GetToolTip(editarFoto); } set { toolTip.SetToolTip(editarFoto, value); } }

		/// <summary>La paleta ofrece la edición avanzada de la foto.</summary>
		public bool EdicionAvanzadaActiva
		{
			get { return edicionAvanzadaActiva; }
			set
			{
				edicionAvanzadaActiva = value;
				// Hiding the button lets the auto-sized panel shrink by one button.
				editarFoto.Visible = value;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// The ToolTip is a component, not a child control, so the base dispose does not
				// reach it.
				toolTip.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
