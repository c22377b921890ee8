/*
 * Drives a renderer over the sheets of a job's composition and collects the file each sheet
 * produced. Ejecutar renders every sheet that is special or has content and raises progress after
 * each one; EjecutarHoja renders a single given sheet. Both wrap the work between ComenzarTrabajo
 * and FinalizarTrabajo, with FinalizarTrabajo in a finally block so it runs even if a sheet fails.
 * For each sheet, RenderizarHoja opens the sheet, prepares the surface in millimetres, draws the
 * design, closes the file and then empties the composition's image caches.
 */
using System;
using System.Collections;
using System.Drawing;
using Fenvavik.ImageAlbum.Composicion;
using Fenvavik.Util.Traza;

namespace Fenvavik.ImageAlbum.Renderizado
{
	/// <summary>
	/// Tarea que lleva las hojas de un trabajo a un renderizador: las especiales y las que tienen
	/// contenido, cada una a su archivo.
	/// </summary>
	public sealed class TareaRenderizadoAlbum : EmisorTraza
	{
		private TrabajoRenderizadoAlbum trabajo;

		public event ProgresoRenderizadoEventHandler ProgresoRenderizado;

		public TareaRenderizadoAlbum(TrabajoRenderizadoAlbum trabajo) : base(trabajo.Traza)
		{
			this.trabajo = trabajo;
		}

		public TrabajoRenderizadoAlbum Trabajo
		{
			get { return trabajo; }
		}

		public HojaRenderizada[] Ejecutar(IRenderizadorAlbum renderizador, ParametrosRenderizado parametros)
		{
			ComposicionAlbum composicion = trabajo.Composicion;
			// total sizes the result list and is the denominator in every progress event, while
			// HojasProcesadas is the number of files produced so far.
			int total = composicion.ContarHojasUtilizadas();
			ArrayList resultado = new ArrayList(total);
			// One configuration object is shared by every sheet of the run, so RenderizarHoja
			// overwrites the print size before each sheet.
			ConfiguracionHoja configuracion = new ConfiguracionHoja(trabajo.Parametros.DpiSalida);
			renderizador.ComenzarTrabajo(this, trabajo, parametros);
			try
			{
				foreach (PaginaComposicionBase hoja in composicion.Hojas)
				{
					if (!hoja.EsHojaEspecial && !hoja.TieneContenido)
					{
						continue;
					}
					HojaRenderizada hojaRenderizada = RenderizarHoja(renderizador, configuracion, hoja);
					resultado.Add(hojaRenderizada);
					Traza.RegistrarSucesoF(AmbitoTraza.Trabajo, "Sheet rendered [{0}]", hojaRenderizada.NombreArchivo);
					if (ProgresoRenderizado != null)
					{
						ProgresoRenderizado(this, new ProgresoRenderizadoEventArgs(resultado.Count, total));
					}
				}
			}
			finally
			{
				renderizador.FinalizarTrabajo();
			}
			// If any sheet throws, the exception propagates once FinalizarTarabajo has run, and no
			// partial array is returned.
			return (HojaRenderizada[])resultado.ToArray(typeof(HojaRenderizada));
		}

		/// <summary>Renderiza una sola hoja de la composición.</summary>
		public HojaRenderizada EjecutarHoja(IRenderizadorAlbum renderizador, ParametrosRenderizado parametros, PaginaComposicionBase hoja)
		{
			renderizador.ComenzarTrabajo(this, trabajo, parametros);
			try
			{
				return RenderizarHoja(renderizador, new ConfiguracionHoja(trabajo.Parametros.DpiSalida), hoja);
			}
			finally
			{
				renderizador.FinalizarTrabajo();
			}
		}

		private HojaRenderizada RenderizarHoja(IRenderizadorAlbum renderizador, ConfiguracionHoja configuracion, PaginaComposicionBase hoja)
		{
			ComposicionAlbum composicion = trabajo.Composicion;
			configuracion.TamañoImpresionMm = hoja.ObtenerDiseño().Tamaño;
			// This cast throws InvalidCastException for any PaginaComposicionBase that is not a
			// PaginaComposicion.
			renderizador.ComenzarHoja((PaginaComposicion)hoja, configuracion);
			renderizador.Superficie.PrepararSuperficie(GraphicsUnit.Millimeter, 0f, 0f, 1f);
			hoja.ObtenerDiseño().Renderizar(renderizador, composicion.GestorImagenesAlbum, composicion.OpacidadFondo);
			HojaRenderizada hojaRenderizada = renderizador.FinalizarHoja();
			// This runs only after FinalizarHoja returns. If drawing throws, the caches are left
			// as they are.
			composicion.GestorImagenesAlbum.VaciarCaches();
			return hojaRenderizada;
		}
	}

	public sealed class ProgresoRenderizadoEventArgs : EventArgs
	{
		private int hojasProcesadas;
		private int hojasTotal;

		public ProgresoRenderizadoEventArgs(int hojasProcesadas, int hojasTotal)
		{
			this.hojasProcesadas = hojasProcesadas;
			this.hojasTotal = hojasTotal;
		}

		public int HojasProcesadas { get { return hojasProcesadas; } }
		public int HojasTotal { get { return hojasTotal; } }
	}

	public sealed class TareaRenderizadoEventArgs : EventArgs
	{
		private TareaRenderizadoAlbum tarea;

		public TareaRenderizadoEventArgs(TareaRenderizadoAlbum tarea)
		{
			this.tarea = tarea;
		}

		public TareaRenderizadoAlbum Tarea { get { return tarea; } }
	}
}
