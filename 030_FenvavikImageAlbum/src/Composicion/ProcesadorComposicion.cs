using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using Fenvavik.ImageAlbum.Almacenamiento;
using Fenvavik.ImageAlbum.Exportacion;
using Fenvavik.ImageAlbum.Renderizado;
using Fenvavik.IOF;
using Fenvavik.Util.Traza;

namespace Fenvavik.ImageAlbum.Composicion
{
	/// <summary>
	/// Produce el pedido de una composición: sus hojas como imágenes en la carpeta de salida, el
	/// spool con que PreFlight las comprueba y el trabajo con sus frames en el pedido IOF.
	/// </summary>
	public sealed class ProcesadorComposicion : EmisorTraza, IDisposable
	{
		private ExportadorImagenesAlbum exportador;

		public ProcesadorComposicion(IContextoTraza traza, ExportadorImagenesAlbum exportador) : base(traza)
		{
			if (exportador == null)
			{
				throw new ArgumentNullException("exportador");
			}
			this.exportador = exportador;
		}

		public void ProducirPedido(ParametrosProduccion parametros, IEditorIOF editorIOF)
		{
			if (!Directory.Exists(parametros.CarpetaSalida))
			{
				throw new DirectoryNotFoundException("Output folder not found [" + parametros.CarpetaSalida + "]");
			}
			ComposicionAlbum composicion = parametros.Composicion;
			ParametrosTrabajoRenderizado parametrosTrabajo = new ParametrosTrabajoRenderizado(composicion, parametros.CarpetaSalida,
				parametros.PrefijoArchivo, parametros.NumeroDeTrabajo, parametros.Formato.ToString());
			parametrosTrabajo.DpiSalida = parametros.DpiSalida;
			parametrosTrabajo.Encriptar = parametros.Encriptar;
			TrabajoRenderizadoAlbum trabajo = new TrabajoRenderizadoAlbum(Traza, parametrosTrabajo);

			Traza.RegistrarSucesoF(AmbitoTraza.Trabajo, "Produce job [{0}] in [{1}]", parametros.NumeroDeTrabajo, parametros.CarpetaSalida);
			HojaRenderizada[] hojas = exportador.ExportarHojas(trabajo);
			parametros.HojasProcesadas = hojas.Length;

			parametros.UbicacionArchivoSpool = Path.Combine(parametros.CarpetaSalida, parametros.NombreArchivoSpool);
			using (GestorAlmacenamientoAlbum gestor = new GestorAlmacenamientoAlbum(Traza))
			using (AlmacenamientoAlbumNoEditable almacenamiento = new AlmacenamientoAlbumNoEditable(Traza))
			{
				gestor.AlmacenarTrabajoRenderizado(trabajo, almacenamiento, parametros.UbicacionArchivoSpool);
			}
			RegistrarTrabajo(parametros, hojas, editorIOF);
		}

		private void RegistrarTrabajo(ParametrosProduccion parametros, HojaRenderizada[] hojasRenderizadas, IEditorIOF editorIOF)
		{
			ComposicionAlbum composicion = parametros.Composicion;
			ALBUMJobParams job = new ALBUMJobParams();
			job.jobId = parametros.JobIdIOF;
			job.workType = (composicion.Producto != null) ? composicion.Producto.WorkTypeIOF : WorkTypeIOF.ALBUM;
			if (composicion.Producto != null)
			{
				job.localProductCode = composicion.Producto.CodigoProducto;
				job.localProductCodeDescription = composicion.Producto.Nombre;
			}
			job.printSizeMm = composicion.Album.TamañoPapel;
			job.templateRef = composicion.Album.ClaveModelo;
			job.printsRequested = 1;
			job.spoolFile = Path.GetFileName(parametros.UbicacionArchivoSpool);
			composicion.ActualizarCuentaDeUsoRecursos();
			job.picturesUsed = composicion.GestorImagenesAlbum.ClavesUtilizadas.Count;

			// Las hojas renderizadas siguen el orden de las hojas utilizadas de la composición.
			int indice = 0;
			foreach (PaginaComposicionBase hoja in composicion.Hojas)
			{
				if (!hoja.EsHojaEspecial && !hoja.TieneContenido)
				{
					continue;
				}
				HojaRenderizada renderizada = hojasRenderizadas[indice++];
				int frame = editorIOF.Agregar_Frame(renderizada.NombreArchivo, renderizada.NombreArchivo, renderizada.Tamaño,
					renderizada.Encriptada, renderizada.Crc.ToString("X8", CultureInfo.InvariantCulture));
				SizeF tamaño = hoja.ObtenerDiseño().Tamaño;
				if (hoja.EsForro) { job.liningFrameNumber = frame; job.liningPrintSizeMm = tamaño; }
				else if (hoja.EsTapa) { job.coverFrameNumber = frame; job.coverPrintSizeMm = tamaño; }
				else if (hoja.EsContratapa) { job.backCoverFrameNumber = frame; job.backCoverPrintSizeMm = tamaño; }
				else if (hoja.EsPortada) { job.frontPageFrameNumber = frame; job.frontPagePrintSizeMm = tamaño; }
				else if (hoja.EsContraportada) { job.backPageFrameNumber = frame; job.backPagePrintSizeMm = tamaño; }
				else job.sheets++;
			}
			int numeroJob;
			switch (job.workType)
			{
				case WorkTypeIOF.COMPOSITION:
					numeroJob = editorIOF.Agregar_Job_COMPOSITION(job);
					break;
				case WorkTypeIOF.GIFT:
					numeroJob = editorIOF.Agregar_Job_GIFT(job);
					break;
				default:
					numeroJob = editorIOF.Agregar_Job_ALBUM(job);
					break;
			}
			Traza.RegistrarSucesoF(AmbitoTraza.Trabajo, "Job [{0}] sheets [{1}] files [{2}]", numeroJob, job.sheets, hojasRenderizadas.Length);
		}

		public void Dispose()
		{
		}
	}
}
