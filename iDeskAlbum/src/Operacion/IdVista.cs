/*
 * Identifies twenty-two views, numbered 0 to 21 by position; VistaInicio is 0 and so the default,
 * and inserting a member mid-list renumbers every view after it.
 */
namespace iDeskAlbum.Operacion
{
    public enum IdVista
    {
        VistaInicio,
        VistaCargarPedido,
        VistaElegirFamilia,
        VistaElegirProducto,
        VistaElegirPlantilla,
        VistaElegirVariante,
        VistaElegirFotos,
        VistaCargandoAlbum,
        VistaElegirRangoHojas,
        VistaElegirComposicion,
        VistaComponerAlbum,
        VistaConfigurandoAlbum,
        VistaEditarProducto,
        VistaRevisarPedido,
        VistaPrepararPedido,
        VistaFinalizarPedido,
        VistaEditarTexto,
        VistaRedEyes,
        VistaPreviewAlbum,
        VistaAjustes,
        VistaAlbumWizard,
        VistaElegirFechas
    }
}
