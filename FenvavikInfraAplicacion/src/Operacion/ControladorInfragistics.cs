using Infragistics.Win.UltraWinToolbars;
using Fenvavik.Util.Traza;
using Fenvavik.Aplicacion.Operacion;

namespace Fenvavik.Infra.Aplicacion.Operacion
{
	/// <summary>
	/// Controlador cuyos comandos se enlazan también con las herramientas de las barras de
	/// Infragistics: la herramienta con la Key del comando sigue su estado habilitado.
	/// </summary>
	public abstract class ControladorInfragistics : ControladorBase
	{
		protected ControladorInfragistics(IContextoTraza traza) : base(traza)
		{
			Comandos.AgregarEnlazador(new EnlazadorToolbarsManager());
		}

		private sealed class EnlazadorToolbarsManager : IEnlazadorComando
		{
			public bool Admite(object control)
			{
				return control is UltraToolbarsManager;
			}

			public void Habilitar(Comando comando, object control, bool habilitado)
			{
				UltraToolbarsManager manager = (UltraToolbarsManager)control;
				string clave = comando.Clave.ToString();
				if (manager.Tools.Exists(clave))
					manager.Tools[clave].SharedProps.Enabled = habilitado;
			}
		}
	}
}
