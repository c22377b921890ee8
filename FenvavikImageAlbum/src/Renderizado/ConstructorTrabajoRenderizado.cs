using Fenvavik.ImageAlbum.Catalogacion.Imagenes;
using Fenvavik.Util.Traza;

namespace Fenvavik.ImageAlbum.Renderizado
{
	/// <summary>
	/// Crea el trabajo de renderizado de un spool: la composición con las fotos que se produjeron
	/// para ella.
	/// </summary>
	public sealed class ConstructorTrabajoRenderizado : EmisorTraza
	{
		public ConstructorTrabajoRenderizado(IContextoTraza traza) : base(traza)
		{
		}

		public TrabajoRenderizadoAlbum CrearTrabajo(ParametrosTrabajoRenderizado parametros, InfoPictureList imagenes)
		{
			TrabajoRenderizadoAlbum trabajo = new TrabajoRenderizadoAlbum(Traza, parametros);
			trabajo.Imagenes = imagenes;
			return trabajo;
		}
	}
}
