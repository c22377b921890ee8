using Infragistics.Win.UltraWinToolbars;
using Fenvavik.Aplicacion.Presentacion;

namespace Fenvavik.Infra.Aplicacion.Presentacion
{
	/// <summary>
	/// Formulario de la aplicación con barras de herramientas de Infragistics.
	/// </summary>
	public class FormularioInfragistics : FormularioAplicacion
	{
		/// <summary>El gestor de barras del formulario; null si no tiene.</summary>
		public virtual UltraToolbarsManager ObtenerToolbarsManager()
		{
			return null;
		}
	}
}
