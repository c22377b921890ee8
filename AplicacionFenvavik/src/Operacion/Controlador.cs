using AplicacionFenvavik.Presentacion;
using Fenvavik.Aplicacion.Operacion;
using Fenvavik.Util.Traza;
namespace AplicacionFenvavik.Operacion
{
	/// <summary>
	/// Controlador principal de la aplicación
	/// Gestiona la creación e invocación de los diferentes controladores que hay.
	/// </summary>
	public sealed class Controlador:ControladorBase
	{
		private FormMarco	formMarco;
		public Controlador(IContextoTraza traza)
		:base(traza)
		{}
	
		#region Implementación de operaciones

		/// <summary>
		/// Shows the main frame form when the session starts and keeps the reference in formMarco.
		/// </summary>
		protected override void AlIniciarSesion(ISesionAplicacion sesion)
		{	
			formMarco	= (FormMarco)base.Formularios.MostrarFormulario(sesion, "FormMarco", typeof(FormMarco), null);
		}
	
		/// <summary>
		/// Nothing is released here; the model handles its own cleanup.
		/// </summary>
		protected override void AlFinalizarSesion()
		{			
		}

		#endregion
	}
}
