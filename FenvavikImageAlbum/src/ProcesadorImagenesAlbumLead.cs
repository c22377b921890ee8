using System;
using System.Drawing;
using Leadtools;
using Leadtools.Codecs;
using Fenvavik.Util.Traza;

namespace Fenvavik.ImageAlbum
{
	/// <summary>
	/// Carga de las imágenes de un álbum.
	/// </summary>
	public interface IProcesadorImagenesAlbum : IDisposable
	{
		Image CargarImagen(string ubicacion);
	}

	/// <summary>
	/// Procesador de imágenes del álbum con los códecs Leadtools.
	/// </summary>
	public sealed class ProcesadorImagenesAlbumLead : EmisorTraza, IProcesadorImagenesAlbum
	{
		private RasterCodecs codecs = new RasterCodecs();

		public ProcesadorImagenesAlbumLead(IContextoTraza traza) : base(traza)
		{
		}

		public Image CargarImagen(string ubicacion)
		{
			RasterImage imagen = codecs.Load(ubicacion);
			try
			{
				return imagen.ConvertToGdiPlusImage();
			}
			finally
			{
				imagen.Dispose();
			}
		}

		public void Dispose()
		{
			codecs = null;
		}
	}
}
