using System;

using Fenvavik.Util.Traza;

namespace iDeskAlbum.Operacion.Tareas
{
	/// <summary>
	/// Task that runs the PreFlight check of the produced order through the model given in its
	/// parameter; the model keeps the result (EsPreFlightOk).
	/// </summary>
	public sealed class TareaPreFlight : Fenvavik.Aplicacion.Operacion.TareaBase
	{
		public sealed class Param
		{
            public Modelo modelo;
            public Param(Modelo modelo)
			{
				this.modelo = modelo;
			}
		}

        public TareaPreFlight(Fenvavik.Aplicacion.Operacion.IControlador controlador) : base(controlador)
		{
		}

		protected override void EfectuarTarea(object parametrosTarea)
		{
			if (parametrosTarea == null)
			{
				throw new ArgumentNullException("parametrosTarea");
			}

			TareaPreFlight.Param parametros = (TareaPreFlight.Param)parametrosTarea;
            Traza.RegistrarSucesoF(AmbitoTraza.COMANDOS, "PreFlight of order");
            parametros.modelo.EfectuarPreflight();
		}
	}
}
