using System;
using System.Collections;

namespace Fenvavik.Aplicacion.Presentacion
{
	/// <summary>
	/// Vistas de un formulario por clave; ActivarVista oculta la vista activa y muestra la pedida.
	/// </summary>
	public sealed class GestorVistas
	{
		private readonly FormularioAplicacion formulario;
		private readonly Hashtable vistas = new Hashtable();
		private VistaControl vistaActiva;

		public GestorVistas(FormularioAplicacion formulario)
		{
			this.formulario = formulario;
		}

		public VistaControl VistaActiva
		{
			get { return vistaActiva; }
		}

		/// <summary>Registra una vista nueva; queda oculta hasta que se active.</summary>
		public void AgregarVista(object clave, string nombre, VistaControl vista)
		{
			AsociarVista(clave, nombre, vista);
			vista.Visible = false;
		}

		/// <summary>Registra una vista que ya está colocada en el formulario.</summary>
		public void AsociarVista(object clave, string nombre, VistaControl vista)
		{
			if (clave == null) throw new ArgumentNullException("clave");
			if (vista == null) throw new ArgumentNullException("vista");
			if (nombre != null && nombre.Length > 0 && (vista.Name == null || vista.Name.Length < 1))
				vista.Name = nombre;
			vistas[clave.ToString()] = vista;
			vista.EstablecerFormulario(formulario);
		}

		public VistaControl ObtenerVista(object clave)
		{
			return clave == null ? null : (VistaControl)vistas[clave.ToString()];
		}

		public void ActivarVista(object clave)
		{
			VistaControl vista = ObtenerVista(clave);
			if (vista == null) throw new ArgumentException("Unknown view " + clave, "clave");
			if (vistaActiva == vista) return;
			if (vistaActiva != null) vistaActiva.Ocultar();
			vistaActiva = vista;
			vista.Mostrar();
		}
	}
}
