/*
 * Identifies two forms; FormMarco is value 0 and the default.
 */
namespace iDeskAlbum.Operacion
{
    public enum IdFormulario
    {
        FormMarco, 
        FormEditorTexto
    }
}
