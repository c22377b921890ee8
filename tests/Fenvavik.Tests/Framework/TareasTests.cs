/*
 * Tests GestorTareas running a TareaBase on another thread. Progress and end events are raised, an
 * exception in EfectuarTarea ends the task with TieneError and its message, and ObtenerTarea
 * returns the same instance for the same key and type.
 */
using System;
using System.Collections;
using System.Threading;
using Fenvavik.Aplicacion.Operacion;
using Fenvavik.Util.Traza;
using Xunit;

namespace Fenvavik.Tests.Framework
{
	public class TareasTests
	{
		class Controlador : ControladorBase
		{
			public Controlador() : base(new ContextoTraza()) {}
		}

		class TareaContar : TareaBase
		{
			public TareaContar(IControlador controlador) : base(controlador) {}

			protected override void EfectuarTarea(object parametrosTarea)
			{
				int total = (int)parametrosTarea;
				if (total < 0) throw new ArgumentOutOfRangeException("parametrosTarea", "negative total");
				// Total 4 gives 25, 50, 75, 100; total 0 reports nothing.
				for (int i = 1; i <= total; i++)
					NotificarProgreso(i * 100 / total);
			}
		}

		static TareaEventArgs Ejecutar(GestorTareas tareas, object parametros, ArrayList progresos)
		{
			TareaBase tarea = tareas.ObtenerTarea("contar", typeof(TareaContar));
			// The event blocks the test until the end event arrives, with a 5 second limit.
			ManualResetEvent fin = new ManualResetEvent(false);
			TareaEventArgs final = null;
			tarea.AlProgresarTarea += delegate(object s, TareaEventArgs e) { progresos.Add(e.Porcentaje); };
			// The final arguments are stored before Set, so they are in place when WaitOne
			// returns.
			tarea.AlFinalizarTarea += delegate(object s, TareaEventArgs e) { final = e; fin.Set(); };
			tareas.IniciarTarea(tarea, parametros);
			Assert.True(fin.WaitOne(5000));
			return final;
		}

		[Fact]
		public void UnaTareaAvisaDeSuProgresoYDeSuFinDesdeOtroHilo()
		{
			GestorTareas tareas = new Controlador().Tareas;
			ArrayList progresos = new ArrayList();

			TareaEventArgs final = Ejecutar(tareas, 4, progresos);

			Assert.Equal(new object[] { 25, 50, 75, 100 }, progresos.ToArray());
			Assert.False(final.Tarea.TieneError);
			// Asking again with the same key returns the task that just ran.
			Assert.Same(final.Tarea, tareas.ObtenerTarea("contar", typeof(TareaContar)));
		}

		[Fact]
		public void UnaExcepcionDeLaTareaTerminaConError()
		{
			TareaEventArgs final = Ejecutar(new Controlador().Tareas, -1, new ArrayList());

			Assert.True(final.Tarea.TieneError);
			Assert.Contains("negative total", final.Tarea.MensajeError);
		}
	}
}
