using Fenvavik.ImageAlbum.Figuras;

namespace Fenvavik.ImageAlbum.Composicion.Busquedas
{
	/// <summary>Condición que una hoja de la composición cumple o no.</summary>
	public delegate bool PredicadoHoja(PaginaComposicionBase hoja);

	/// <summary>
	/// Filtro de una búsqueda en una composición: qué hojas, capas y figuras recorre.
	/// </summary>
	public interface IFiltroComposicion
	{
		void ReiniciarBusqueda(ComposicionAlbum composicion);

		bool IncluirHoja(PaginaComposicionBase hoja);

		bool IncluirCapa(Capa capa);

		bool IncluirFigura(Figura figura);
	}
}
