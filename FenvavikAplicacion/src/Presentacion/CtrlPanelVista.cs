using System.Windows.Forms;

namespace Fenvavik.Aplicacion.Presentacion
{
	/// <summary>
	/// Panel en que se acoplan las vistas de un formulario, ocupándolo entero.
	/// </summary>
	public class CtrlPanelVista : Panel
	{
		public void AcoplarVista(VistaControl vista)
		{
			vista.Dock = DockStyle.Fill;
			Controls.Add(vista);
		}
	}
}
