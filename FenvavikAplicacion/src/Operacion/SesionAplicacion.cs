/*
 * Groups one application, its controller and its model as a session. The constructor rejects a
 * null for any of the three, and the fields are readonly, so each property always returns the same
 * non-null reference.
 */
using System;

namespace Fenvavik.Aplicacion.Operacion
{
	/// <summary>
	/// Sesión de una aplicación; el contexto de la aplicación la inicia y la finaliza.
	/// </summary>
	public class SesionAplicacion : ISesionAplicacion
	{
		private readonly AplicacionBase aplicacion;
		private readonly IControlador controlador;
		private readonly IModelo modelo;

		public SesionAplicacion(AplicacionBase aplicacion, IControlador controlador, IModelo modelo)
		{
			// Checks run in parameter order, so when several arguments are null the exception
			// names the first one.
			if (aplicacion == null) throw new ArgumentNullException("aplicacion");
			if (controlador == null) throw new ArgumentNullException("controlador");
			if (modelo == null) throw new ArgumentNullException("modelo");
			this.aplicacion = aplicacion;
			this.controlador = controlador;
			this.modelo = modelo;
		}

		public AplicacionBase Aplicacion
		{
			get { return aplicacion; }
		}

		public IControlador Controlador
		{
			get { return controlador; }
		}

		public IModelo Modelo
		{
			get { return modelo; }
		}
	}
}
