using Fenvavik.ImageAlbum.Figuras;

namespace Fenvavik.ImageAlbum.Filtros
{
	/// <summary>
	/// Filtro para determinar si serán seleccionables los textos
	/// que no sean parte de composición de texto.
	/// </summary>
	public class FiltroSeleccionTexto : IFiltroFigura
	{
		/// <summary>
		/// Indica si se trata de seleccionable o no
		/// el texto seleccionable.
		/// </summary>
		public bool HabilitarSeleccion;

		/// <param name="habilitar">Habilitar la selección.</param>
		public FiltroSeleccionTexto(bool habilitar)
		{
			HabilitarSeleccion = habilitar;
		}

		#region IFiltroFigura Miembros

		public bool IncluirFigura(Figura figura)
		{
			// A null shape is never included.
			if (figura == null)
			{
				return false;
			}
			if (HabilitarSeleccion)
			{
				return true;
			}
			// With selection disabled, only shapes whose composition frame is a text frame are
			// excluded. MarcoComposicion is read only when a composition exists.
			if (!figura.TieneComposicion)
			{
				return true;
			}
			return !figura.MarcoComposicion.EsMarcoTexto;
		}

		#endregion
	}
}
