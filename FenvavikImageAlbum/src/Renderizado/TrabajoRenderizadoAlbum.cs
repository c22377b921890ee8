using System;
using Fenvavik.ImageAlbum.Composicion;
using Fenvavik.Util.Traza;

namespace Fenvavik.ImageAlbum.Renderizado
{
	/// <summary>
	/// Trabajo de renderizado: una composición con sus parámetros de salida. Es dueño de la
	/// composición y de su álbum, que descarta al terminar.
	/// </summary>
	public sealed class TrabajoRenderizadoAlbum : EmisorTraza, IDisposable
	{
		private ParametrosTrabajoRenderizado parametros;
		private Fenvavik.ImageAlbum.Catalogacion.Imagenes.InfoPictureList imagenes;

		public TrabajoRenderizadoAlbum(IContextoTraza traza, ParametrosTrabajoRenderizado parametros) : base(traza)
		{
			if (parametros == null)
			{
				throw new ArgumentNullException("parametros");
			}
			this.parametros = parametros;
		}

		public ParametrosTrabajoRenderizado Parametros
		{
			get { return parametros; }
		}

		/// <summary>
		/// Fotos producidas para el trabajo; null si usa las del catálogo de la composición.
		/// </summary>
		public Fenvavik.ImageAlbum.Catalogacion.Imagenes.InfoPictureList Imagenes
		{
			get { return imagenes; }
			set { imagenes = value; }
		}

		public ComposicionAlbum Composicion
		{
			get { return parametros.Composicion; }
		}

		public void Dispose()
		{
			Album album = parametros.Composicion.Album;
			parametros.Composicion.Dispose();
			album.Dispose();
		}
	}
}
