/*
 * Lists the kinds of handle: none, three rotation kinds, displacement, and eight-direction
 * position and dimension kinds.
 */
namespace Fenvavik.ImageAlbum.Presentacion
{
    public enum TipoAsa
    {
        Nula,
        Rotacion, Rotacion_H, Rotacion_V,
        Desplazamiento,
        Posicion_N,  Posicion_S,  Posicion_E,  Posicion_O,
        Posicion_NE, Posicion_NO, Posicion_SE, Posicion_SO,
        Dimension_N,  Dimension_S,  Dimension_E,  Dimension_O,
        Dimension_NE, Dimension_NO, Dimension_SE, Dimension_SO
    }
}
