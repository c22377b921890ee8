/*
 * Names eleven operation states with implicit values 0 to 10; Inicializando, being zero, is the
 * default.
 */
#region Using


#endregion

namespace iDeskAlbum.Operacion
{
    public enum IdEstadoOperacion
    {
        Inicializando,
        Cargando,
        Componiendo,
        Editando,
        Produciendo,
        Guardado,
        Finalizado,
        Cancelado,
        ErrorRenderizado,
        Abortado,
        Disposed
    }
}
