using Fenvavik.ImageAlbum.Figuras;

namespace Fenvavik.ImageAlbum.Validaciones
{
    /// <summary>
    /// Con esta interfaz se intenta validar una figura de diseño.
    /// </summary>
    public interface IValidacionFigura
    {
        /// <summary>
        /// Returns false when the figure within its layer is not acceptable in the design.
        /// </summary>
        bool EsFiguraValida(Capa capa, Figura figura);
    }
}
