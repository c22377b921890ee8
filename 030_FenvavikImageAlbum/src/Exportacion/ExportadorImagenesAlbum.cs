using System;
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

		private static IRenderizadorAlbum CrearRenderizador(string formato)
		{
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
