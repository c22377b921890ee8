/*
 * Holds every name from the per-copy and per-sheet mode enums, but the numbers differ, so casting
 * between them changes meaning.
 */
namespace QuataTo.Entidades.Productos
{
    public enum ModoFacturacionEscala
    {
        Desconocido,
        PorCopias,
        PorHojas,
        PorTramos,
        PorHojasAdicionales,

    };
}
