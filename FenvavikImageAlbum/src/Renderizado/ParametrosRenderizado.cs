using Fenvavik.Util.Traza;

namespace Fenvavik.ImageAlbum.Renderizado
{
	/// <summary>
	/// Parámetros generales del renderizado de un álbum.
	/// </summary>
	public sealed class ParametrosRenderizado : EmisorTraza
	{
		public ParametrosRenderizado(IContextoTraza traza) : base(traza)
		{
		}
	}
}
