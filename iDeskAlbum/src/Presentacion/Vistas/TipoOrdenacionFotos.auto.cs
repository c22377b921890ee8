namespace iDeskAlbum.Presentacion.Vistas
{
    /// <summary>
    /// Values are implicit, numbered 0 to 6 in declaration order, so Ninguna is the default.
    /// Inserting or reordering members changes the numbers of any values stored or compared as
    /// integers.
    /// </summary>
    public enum TipoOrdenacionFotos
    {
        /// <summary>
        /// Sin ordenación.
        /// </summary>
        Ninguna,
        /// <summary>
        /// Ordenadas por fecha ascendente.
        /// </summary>
        PorFechaAsc,
        /// <summary>
        /// Ordenadas por fecha descendente.
        /// </summary>
        PorFechaDes,
        /// <summary>
        /// Ordenadas por nombre ascendente.
        /// </summary>
        PorNombreAsc,
        /// <summary>
        /// Ordenadas por nombre descendente.
        /// </summary>
        PorNombreDes,
        /// <summary>
        /// Ordenadas por tamaño ascendente.
        /// </summary>
        PorSizeAsc,
        /// <summary>
        /// Ordenadas por tamaño descendente
        /// </summary>
        PorSizeDes,
    }
}
