/*
 * Identifies three toolbars, numbered 0 to 2 in declaration order.
 */
#region Using


#endregion

namespace iDeskAlbum.Operacion
{
    public enum IdToolbar
    {
        ToolbarContexto,
        ToolbarEditar,
        ToolbarRedEyes
    }
}
