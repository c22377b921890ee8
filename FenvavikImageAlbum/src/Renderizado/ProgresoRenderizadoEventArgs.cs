/*
 * Declares the handler delegate for rendering progress events.
 */
namespace Fenvavik.ImageAlbum.Renderizado
{
    public delegate void ProgresoRenderizadoEventHandler(object sender, ProgresoRenderizadoEventArgs e);
}
