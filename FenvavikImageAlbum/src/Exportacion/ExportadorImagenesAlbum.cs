/*
 * Turns an album render job into image files and renders single sheets as in-memory thumbnails.
 * ExportarHojas picks a GDI renderer from the job's output format and runs a TareaRenderizadoAlbum
 * over the whole job. ExportarMiniatura builds a one-sheet PNG job in a fresh temporary folder,
 * reads the rendered file back into memory and deletes the folder afterwards.
 */
using System;
using System.Drawing;
using System.IO;
using Fenvavik.ImageAlbum.Composicion;
using Fenvavik.Util.Traza;
using Fenvavik.ImageAlbum.Rendering.Gdi;
using Fenvavik.ImageAlbum.Renderizado;

namespace Fenvavik.ImageAlbum.Exportacion
{
	/// <summary>
	/// Exporta las hojas de un trabajo a archivos de imagen con el renderizador GDI de su formato.
	/// </summary>
	public sealed class ExportadorImagenesAlbum
	{
		public ExportadorImagenesAlbum()
		{
		}

		public HojaRenderizada[] ExportarHojas(TrabajoRenderizadoAlbum trabajo)
		{
			TareaRenderizadoAlbum tarea = new TareaRenderizadoAlbum(trabajo);
			return tarea.Ejecutar(CrearRenderizador(trabajo.Parametros.FormatoSalida), new ParametrosRenderizado(trabajo.Traza));
		}

		/// <summary>Imagen de la hoja de unos anchoPx pixels de ancho.</summary>
		public Bitmap ExportarMiniatura(IContextoTraza traza, PaginaComposicionBase hoja, int anchoPx)
		{
			string carpeta = Path.Combine(Path.GetTempPath(), "miniatura-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(carpeta);
			try
			{
				ParametrosTrabajoRenderizado parametros = new ParametrosTrabajoRenderizado(hoja.Composicion, carpeta, "M", 0, "Png");
				// The sheet width is clamped to at least 1 mm so the DPI division below never
				// divides by zero.
				float anchoMm = Math.Max(1f, hoja.ObtenerDiseño().Tamaño.Width);
				// Pixels per millimetre times 25.4 gives DPI. For example, 200 px over 210 mm is
				// about 24.19, which rounds to 24. The floor of 1 keeps tiny thumbnails from
				// getting a zero resolution.
				parametros.DpiSalida = Math.Max(1, (int)Math.Round(anchoPx * 25.4 / anchoMm));
				TareaRenderizadoAlbum tarea = new TareaRenderizadoAlbum(new TrabajoRenderizadoAlbum(traza, parametros));
				HojaRenderizada renderizada = tarea.EjecutarHoja(new RenderizadorAlbumPng(), new ParametrosRenderizado(traza), hoja);
				using (Image imagen = Image.FromFile(renderizada.Ubicacion))
				{
					// The image is copied into a new Bitmap so the file is released before the
					// finally block deletes its folder.
					return new Bitmap(imagen);
				}
			}
			finally
			{
				// Only IOException is ignored, so a failed cleanup does not replace the returned
				// bitmap. Other exceptions still propagate.
				try { Directory.Delete(carpeta, true); } catch (IOException) { }
			}
		}

		private static IRenderizadorAlbum CrearRenderizador(string formato)
		{
			// Matching ignores case, so "JPG" and "jpeg" reach the same renderer. An unknown
			// format throws before any rendering starts.
			switch (formato.ToLowerInvariant())
			{
				case "emf":
					return new RenderizadorAlbumEmf();
				case "png":
					return new RenderizadorAlbumPng();
				case "jpg":
				case "jpeg":
					return new RenderizadorAlbumJpg();
				default:
					throw new NotSupportedException("Output format not supported [" + formato + "]");
			}
		}
	}
}
