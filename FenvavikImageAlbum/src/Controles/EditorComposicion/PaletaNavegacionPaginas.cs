/*
 * Shows a vertical pair of buttons, previous above next, that call the editor's IrAHoja with -1 or
 * 1; the palette starts hidden and sizes itself to fit them. The editor is only captured by the
 * click handlers and is not stored, and the palette owns the ToolTip behind its two hint
 * properties and disposes it with itself.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Fenvavik.ImageAlbum.Controles.EditorComposicion
{
	/// <summary>
	/// Paleta del editor de composición, a un lado de la hoja, para pasar a la hoja anterior o a
	/// la siguiente.
	/// </summary>
	public sealed class PaletaNavegacionPaginas : FlowLayoutPanel
	{
		private readonly ToolTip toolTip = new ToolTip();
		private readonly Button anterior, siguiente;

		internal PaletaNavegacionPaginas(CtrlEditorComposicion editor)
		{
			AutoSize = true;
			AutoSizeMode = AutoSizeMode.GrowAndShrink;
			// Top-down with no wrapping stacks the tall, narrow buttons in a single column.
			FlowDirection = FlowDirection.TopDown;
			WrapContents = false;
			Visible = false;
			anterior = new Button();
			anterior.Text = "<";
			anterior.Size = new Size(28, 36);
			anterior.Click += delegate { editor.IrAHoja(-1); };
			siguiente = new Button();
			siguiente.Text = ">";
			siguiente.Size = new Size(28, 36);
			siguiente.Click += delegate { editor.IrAHoja(1); };
			Controls.Add(anterior);
			Controls.Add(siguiente);
		}

		public string ToolTipPaginaSiguiente { get { return toolTip.GetToolTip(siguiente); } set { toolTip.SetToolTip(siguiente, value); } }

		public string ToolTipPaginaAnterior { get { return toolTip.GetToolTip(anterior); } set { toolTip.SetToolTip(anterior, value); } }

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				toolTip.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
