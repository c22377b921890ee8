/*
 * Declares a parameterless internal task delegate and a public task event handler.
 */
namespace Fenvavik.ImageAlbum.Renderizado
{
    internal delegate void TareaRenderizadoDelegate();
    public delegate void TareaRenderizadoEventHandler(object sender, TareaRenderizadoEventArgs e);
}
