/*
 * Lists cursor kinds: general tool cursors, then directional dimension and ratio cursors.
 */
namespace Fenvavik.ImageAlbum.Recursos
{
    public enum TipoCursor
    {
        Predeterminado, Seleccionar, Desplazar, Arrastrar, Ordenar, Mano,
        DragAndDrop, DragAndDropSimple, DragAndDropMulti, RedEyes,
        Rotacion,
        Normal, Dibujar,

        Posicion,

        /// <summary>
        /// Each group begins with four two-way axes, followed by five one-way directions.
        /// </summary>
        Dimension_NS,
        Dimension_OE,
        Dimension_NOSE,
        Dimension_NESO,

        Dimension_O,
        Dimension_NE,
        Dimension_NO,
        Dimension_SE,
        Dimension_SO,

        Ratio_NS,
        Ratio_OE,
        Ratio_NOSE,
        Ratio_NESO,

        Ratio_O,
        Ratio_NE,
        Ratio_NO,
        Ratio_SE,
        Ratio_SO
    }
}
