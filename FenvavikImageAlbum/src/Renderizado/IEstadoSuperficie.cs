/*
 * A saved-state token that keeps a reference to the surface it came from.
 */
namespace Fenvavik.ImageAlbum.Renderizado
{
    public interface IEstadoSuperficie
    {
        ISuperficieRenderizado Superficie
        {
            get;
        }
    }
}
