/*
 * Lists execution modes; Desconocido is 0, so unassigned fields hold it.
 */
namespace iDeskAlbum.Operacion
{
    public enum ModoEjecucion
    {
        Desconocido,
        QUIOSCO,
        IMAGEVO,
        IDESK
    }
}
