using Fenvavik.ImageAlbum.Figuras;

namespace Fenvavik.ImageAlbum.Presentacion
{
	/// <summary>
	/// Decide, figura a figura, cómo dibuja una vista de diseño cada figura según su capa.
	/// </summary>
	public interface IClasificadorFigura
	{
		void ObtenerEstiloFigura(ContextoGrafico contexto, Capa capa, Figura figura, EstiloFigura estiloFigura);
	}
}
