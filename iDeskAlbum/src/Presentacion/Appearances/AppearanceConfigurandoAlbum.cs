namespace iDeskAlbum.Presentacion.Appearances
{
    /// <summary>
    /// Apariencia de la vista de configuracion del album.
    /// </summary>
    public class AppearanceConfigurandoAlbum : fenvavik.ViewInterfaces.IAppearanceBase 
    {
        /// <summary>
        /// Has no members; the vista configurando album appearance adds nothing to the base
        /// interface.
        /// </summary>
        public AppearanceConfigurandoAlbum()
        {
        }
    }
}
