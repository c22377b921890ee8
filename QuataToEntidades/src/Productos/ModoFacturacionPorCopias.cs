/*
 * Per-copy billing modes; PorTramos is 2 here but 3 in ModoFacturacionEscala.
 */
namespace QuataTo.Entidades.Productos
{
    public enum ModoFacturacionPorCopias
    {
        Desconocido,
        PorCopias,
        PorTramos,
    };
}
