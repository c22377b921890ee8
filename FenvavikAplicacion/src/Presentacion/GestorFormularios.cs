using System;
using System.Collections;
using System.Windows.Forms;
using Fenvavik.Util.Traza;
using Fenvavik.Aplicacion.Operacion;

namespace Fenvavik.Aplicacion.Presentacion
{
	/// <summary>
	/// Formularios de un controlador, uno por clave: PrepararFormulario lo crea y le da la sesión
	/// la primera vez; MostrarFormulario además lo muestra. Al cerrarse un formulario se olvida.
	/// </summary>
	public sealed class GestorFormularios : EmisorTraza
	{
		private readonly Hashtable formularios = new Hashtable();
		private Form formularioPrincipal;

		public GestorFormularios(IContextoTraza traza) : base(traza)
		{
		}

		/// <summary>El primer formulario mostrado; su cierre termina el bucle de mensajes.</summary>
		public Form FormularioPrincipal
		{
			get { return formularioPrincipal; }
		}

		public Form PrepararFormulario(ISesionAplicacion sesion, object clave, Type tipo, object parametros)
		{
			if (clave == null) throw new ArgumentNullException("clave");
			if (tipo == null) throw new ArgumentNullException("tipo");
			Form formulario = (Form)formularios[clave.ToString()];
			if (formulario != null && !formulario.IsDisposed) return formulario;

			formulario = (Form)Activator.CreateInstance(tipo);
			string nombre = clave.ToString();
			formularios[nombre] = formulario;
			formulario.FormClosed += delegate { formularios.Remove(nombre); };
			FormularioAplicacion formularioAplicacion = formulario as FormularioAplicacion;
			if (formularioAplicacion != null)
				formularioAplicacion.EstablecerSesion(sesion, parametros);
			return formulario;
		}

		public Form MostrarFormulario(ISesionAplicacion sesion, object clave, Type tipo, object parametros)
		{
			Form formulario = PrepararFormulario(sesion, clave, tipo, parametros);
			if (formularioPrincipal == null || formularioPrincipal.IsDisposed)
				formularioPrincipal = formulario;
			formulario.Show();
			FormularioAplicacion formularioAplicacion = formulario as FormularioAplicacion;
			if (formularioAplicacion != null)
				formularioAplicacion.AlMostrarFormulario();
			return formulario;
		}

		/// <summary>Cierra y libera los formularios que queden abiertos.</summary>
		public void CerrarFormularios()
		{
			foreach (Form formulario in new ArrayList(formularios.Values))
			{
				try
				{
					if (!formulario.IsDisposed) formulario.Dispose();
				}
				catch (Exception ex)
				{
					Traza.RegistrarExcepcion(AmbitoTraza.Presentacion, ex);
				}
			}
			formularios.Clear();
		}
	}
}
