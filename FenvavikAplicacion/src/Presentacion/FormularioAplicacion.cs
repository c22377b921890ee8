using System;
using System.Windows.Forms;
using Fenvavik.Util.Traza;
using Fenvavik.Aplicacion.Idiomas;
using Fenvavik.Aplicacion.Operacion;

namespace Fenvavik.Aplicacion.Presentacion
{
	/// <summary>
	/// Formulario de una sesión: da acceso al controlador, al modelo, a los comandos, a sus vistas y
	/// al traductor de formularios. El gestor de formularios le da la sesión (AlEstablecerSesion)
	/// y avisa cada vez que lo muestra (AlMostrarFormulario).
	/// </summary>
	public class FormularioAplicacion : Form
	{
		private ISesionAplicacion sesion;
		private object parametros;
		private GestorVistas vistas;

		/// <summary>Lo consulta el formulario derivado para aceptar o no su cierre.</summary>
		public bool PermitirCerrar = true;

		public ISesionAplicacion Sesion
		{
			get { return sesion; }
		}

		public object Parametros
		{
			get { return parametros; }
		}

		public AplicacionBase Aplicacion
		{
			get { return sesion == null ? null : sesion.Aplicacion; }
		}

		public ControladorBase Controlador
		{
			get { return sesion == null ? null : (ControladorBase)sesion.Controlador; }
		}

		public ModeloBase Modelo
		{
			get { return sesion == null ? null : (ModeloBase)sesion.Modelo; }
		}

		public GestorComandos Comandos
		{
			get { return Controlador.Comandos; }
		}

		public IContextoTraza Traza
		{
			get { return Controlador.Traza; }
		}

		public ITraductorFormulario TraductorForm
		{
			get { return Aplicacion.TraductorForm; }
		}

		public GestorVistas Vistas
		{
			get
			{
				if (vistas == null) vistas = new GestorVistas(this);
				return vistas;
			}
		}

		internal void EstablecerSesion(ISesionAplicacion sesion, object parametros)
		{
			this.sesion = sesion;
			this.parametros = parametros;
			Comandos.AgregarComandos(this);
			AlEstablecerSesion();
		}

		protected virtual void AlEstablecerSesion()
		{
		}

		public virtual void AlMostrarFormulario()
		{
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && sesion != null && sesion.Controlador != null)
				Comandos.QuitarComandos(this);
			base.Dispose(disposing);
		}
	}
}
