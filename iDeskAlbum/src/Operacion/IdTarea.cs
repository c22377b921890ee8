/*
 * Identifies thirteen tasks by implicit values 0 to 12, in declaration order.
 */
#region Using


#endregion

namespace iDeskAlbum.Operacion
{
    public enum IdTarea
    {
        TareaCatalogarAlbumes,
        TareaCatalogarImagenes,
        TareaCatalogarTexturas,
        TareaCatalogarCliparts,
        TareaCatalogarMascaras,
        TareaAbrirAlbum,
        TareaComponerAlbum,
        TareaDescargarArchivos,
        TareaPrepararPedido,
        TareaFinalizarPedido,
        TareaGuardarPedido,
        TareaCargarPedido,

        /// <summary>
        /// Takes value 12 despite the blank line above, since only position sets it.
        /// </summary>
        TareaPreFlight
    }
}
