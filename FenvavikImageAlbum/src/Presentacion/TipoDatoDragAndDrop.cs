/*
 * Lists six kinds of content a drag-and-drop operation can carry.
 */
namespace Fenvavik.ImageAlbum.Presentacion
{
    public enum TipoDatoDragAndDrop
    {
        Fotos, Fondo, Textura, Plantilla, Clipart, Mascara
    }

}
