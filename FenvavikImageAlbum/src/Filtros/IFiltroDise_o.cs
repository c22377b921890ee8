using Fenvavik.ImageAlbum.Figuras;

namespace Fenvavik.ImageAlbum.Filtros
{
	/// <summary>Filtro de una búsqueda en un diseño; se reinicia al empezar cada búsqueda.</summary>
	public interface IFiltroDiseño
	{
		void ReiniciarFiltro(Diseño diseño);
	}

	/// <summary>Decide qué capas recorre una búsqueda.</summary>
	public interface IFiltroCapa
	{
		bool IncluirCapa(Capa capa);
	}

	/// <summary>Decide qué figuras encuentra una búsqueda.</summary>
	public interface IFiltroFigura
	{
		bool IncluirFigura(Figura figura);
	}
}
