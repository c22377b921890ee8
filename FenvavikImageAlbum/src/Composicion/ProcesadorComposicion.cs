/*
 * Runs the production of an order and reports its progress. ProducirPedido clears any earlier
 * cancellation request and creates a TrabajoComposicionSpool tied to this processor and its trace.
 * It runs that job with the parameters and IOF editor, logs how many files it produced and whether
 * it aborted, then disposes it. The internal Notificar methods log the start, each produced sheet,
 * the end or a cancellation. Per-sheet progress is also raised through AlProcesarComposicion.
 * SolicitarCancelacion only sets the flag that CancelacionSolicitada exposes.
 */
using System;
using System.Drawing;
using Fenvavik.ImageAlbum.Exportacion;
using Fenvavik.IOF;
using Fenvavik.Util.Traza;

namespace Fenvavik.ImageAlbum.Composicion
{
	public delegate void ProcesarComposicionEventHandler(object sender, ProcesarComposicionEventArgs e);

	/// <summary>Progreso de la producción: la hoja producida y su miniatura, que pasa al manejador.</summary>
	public sealed class ProcesarComposicionEventArgs : EventArgs
	{
		private int hojaEnProceso;
		private int totalHojas;
		private Bitmap miniaturaHoja;

		public ProcesarComposicionEventArgs(int hojaEnProceso, int totalHojas, Bitmap miniaturaHoja)
		{
			this.hojaEnProceso = hojaEnProceso;
			this.totalHojas = totalHojas;
			this.miniaturaHoja = miniaturaHoja;
		}

		public int HojaEnProceso { get { return hojaEnProceso; } }

		public int TotalHojas { get { return totalHojas; } }

		/// <summary>
		/// Float arithmetic; for example, sheet 3 of 12 gives 300 / 12 = 25. A total below 1
		/// returns 100 instead of dividing by zero.
		/// </summary>
		public float Porcentaje { get { return (totalHojas < 1) ? 100f : 100f * hojaEnProceso / totalHojas; } }

		public bool TieneMiniaturaHoja { get { return miniaturaHoja != null; } }

		public Bitmap MiniaturaHoja { get { return miniaturaHoja; } }
	}

	/// <summary>
	/// Produce el pedido de una composición con un TrabajoComposicionSpool: las fotos en la
	/// carpeta de salida, el spool con que se renderizan y comprueban las hojas, y el trabajo en
	/// el pedido IOF. Sigue el progreso hoja a hoja.
	/// </summary>
	public sealed class ProcesadorComposicion : EmisorTraza, IDisposable
	{
		public event ProcesarComposicionEventHandler AlProcesarComposicion;

		private ExportadorImagenesAlbum exportador;
		private bool cancelacionSolicitada;

		public ProcesadorComposicion(IContextoTraza traza, ExportadorImagenesAlbum exportador) : base(traza)
		{
			if (exportador == null)
			{
				throw new ArgumentNullException("exportador");
			}
			this.exportador = exportador;
		}

		public ExportadorImagenesAlbum Exportador
		{
			get { return exportador; }
		}

		/// <summary>Se pidió parar la producción en curso.</summary>
		public bool CancelacionSolicitada
		{
			get { return cancelacionSolicitada; }
		}

		public void SolicitarCancelacion()
		{
			cancelacionSolicitada = true;
		}

		public void ProducirPedido(ParametrosProduccion parametros, IEditorIOF editorIOF)
		{
			// Because the flag is cleared here, a cancellation requested before this call does not
			// stop the new run.
			cancelacionSolicitada = false;
			using (TrabajoComposicionSpool trabajo = new TrabajoComposicionSpool(Traza, this))
			{
				TrabajoProducido producido = trabajo.Procesar(parametros, editorIOF);
				Traza.RegistrarSucesoF(AmbitoTraza.Trabajo, "Order produced files [{0}] aborted [{1}]", producido.Archivos.Length, producido.Abortado);
			}
		}

		internal void NotificarInicio(ParametrosProduccion parametros, int totalHojas)
		{
			Traza.RegistrarSucesoF(AmbitoTraza.Trabajo, "Produce job [{0}] sheets [{1}]", parametros.NumeroDeTrabajo, totalHojas);
		}

		internal void NotificarProgresoConMiniatura(ParametrosProduccion parametros, PaginaComposicionBase hoja, int totalHojas, int hojasProcesadas, Bitmap miniatura)
		{
			Traza.RegistrarSucesoF(AmbitoTraza.Trabajo, "Sheet [{0}] produced [{1}/{2}]", hoja.Clave, hojasProcesadas, totalHojas);
			// The delegate is copied to a local so that a handler removed between the null check
			// and the call cannot cause a null invocation.
			ProcesarComposicionEventHandler manejador = AlProcesarComposicion;
			if (manejador != null)
			{
				// With a subscriber, the thumbnail passes to the handler inside the event args,
				// and the handler then owns it.
				manejador(this, new ProcesarComposicionEventArgs(hojasProcesadas, totalHojas, miniatura));
			}
			else if (miniatura != null)
			{
				// Without a subscriber, nobody else receives the bitmap, so it is disposed here to
				// release its GDI resources.
				miniatura.Dispose();
			}
		}

		internal void NotificarFinal(ParametrosProduccion parametros, int totalHojas)
		{
			Traza.RegistrarSucesoF(AmbitoTraza.Trabajo, "Job [{0}] finished", parametros.NumeroDeTrabajo);
		}

		internal void NotificarCancelacion(ParametrosProduccion parametros, int totalHojas)
		{
			// The processed count comes from parametros.HojasProcesadas, not from an argument, so
			// it shows whatever the job last stored there.
			Traza.RegistrarAdvertenciaF(AmbitoTraza.Trabajo, "Job [{0}] cancelled after [{1}] of [{2}] sheets", parametros.NumeroDeTrabajo, parametros.HojasProcesadas, totalHojas);
		}

		/// <summary>
		/// Holds nothing to release; the exporter passed to the constructor is not disposed here.
		/// </summary>
		public void Dispose()
		{
		}
	}
}
