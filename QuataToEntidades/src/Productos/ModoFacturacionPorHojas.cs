/*
 * Per-sheet billing modes; each value after Desconocido is one less than its ModoFacturacionEscala
 * namesake.
 */
namespace QuataTo.Entidades.Productos
{
    public enum ModoFacturacionPorHojas
    {
        Desconocido,
        PorHojas,
        PorTramos,
        PorHojasAdicionales,

    };
}
