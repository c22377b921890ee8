/*
 * Identifies seventeen menus by implicit values 0 to 16; inserting or reordering members shifts
 * the numbers of all later ones.
 */
namespace iDeskAlbum.Operacion
{
    public enum IdMenu
    {
        MenuContextoEditar,
        MenuContextoFotos,
        MenuCapas,
        MenuVer,
        MenuEdicion,
        MenuEfectos,
        MenuMarco,
        MenuOrganizar,
        MenuIgualar,
        MenuCentrar,
        MenuAlinear,
        MenuAjustes,
        MenuFotos,
        MenuAgregar,
        MenuBordes,
        MenuSombras,
        MenuContextoPaginas
    }
}
