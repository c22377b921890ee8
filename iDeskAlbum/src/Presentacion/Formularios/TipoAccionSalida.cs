/*
 * Four exit choices; Continuar is 0 and the default value.
 */
namespace iDeskAlbum.Presentacion.Formularios
{
    public enum TipoAccionSalida
    {
        Continuar,
        Cancelar,
        GuardarCambios,
        DescartarCambios
    }
}
