namespace GardeRio
{
    // estados de la unidad.
    public enum UnitStates { 
        /// <summary>
        /// El estado de la unidad es preparado. Esperando un trabajo.
        /// </summary>
        Preparado, 
        /// <summary>
        /// La unidad está grabando.
        /// </summary>
        Grabando, 
        /// <summary>
        /// La unidad está borrando un disco.
        /// </summary>
        Borrando,
        /// <summary>
        /// La unidad está formateando un disco.
        /// </summary>
        Formateando, 
        /// <summary>
        /// La unidad está cerrando un track.
        /// </summary>
        CerrandoTrack,
        /// <summary>
        /// Preparando el trabajo.
        /// </summary>
        Preparando,
        /// <summary>
        /// El trabajo ha sido abortado por el usuario.
        /// </summary>
        AbortadoPorUsuario, 
        /// <summary>
        /// Se están importando sesiones.
        /// </summary>
        ImportandoSesion, 
        /// <summary>
        /// Error en la grabación.
        /// </summary>
        ErrorGrabacion, 
        /// <summary>
        /// El estado de la unidad es desconocido. No se ha podido leer.
        /// </summary>
        Desconocido }

    // tipos de media posibles.
    public enum MediaTypes : int {
        /// <summary>
        /// No hay disco en la unidad o no lo puede leer
        /// </summary>
        NoMedia = 0,
        /// <summary>
        /// CD-R o CD-RW
        /// </summary>
        CDR   = 1,
        /// <summary>
        /// DVD-R o DVD-RW
        /// </summary>
        DVDR  = 2,
        /// <summary>
        /// CD-ROM
        /// </summary>
        CDROM = 3,
        /// <summary>
        /// DVD-ROM
        /// </summary>
        DVDROM = 4,
        /// <summary>
        /// DVD grabable
        /// </summary>
        DVD = 5,
        /// <summary>
        /// No hay disco (como NoMedia)
        /// </summary>
        VOID = NoMedia,
        MediaDummy = NoMedia
    } 

    /// <summary>
    /// Fixed numbers on a short base, so a value stored or passed as a number maps back to the same
    /// project kind; reordering or renumbering changes what saved numbers mean.
    /// </summary>
    public enum ProjectTypes : short {
        /// <summary>
        /// Proyecto para grabar un audio CD
        /// </summary>
         Audio = 0, 
        /// <summary>
        /// Proyecto para grabar un audio CD de un archivo cue
        /// </summary>
         Cue = 1, 
        /// <summary>
        /// Proyecto para grabar un CD o DVD de datos
        /// </summary>
         Data = 2, 
        /// <summary>
        /// Proyecto para grabar un VideoCD
        /// </summary>
         VCD = 3, 
        /// <summary>
        /// Proyecto para grabar un SVCD
        /// </summary>
         SVCD = 4, 
        /// <summary>
        /// Proyecto para grabar un Video DVD
        /// </summary>
         VideoDVD = 5, 
        /// <summary>
        /// Proyecto pra grabar un UDF DVD
        /// </summary>
         UDFDVD = 6
    };

    /// <summary>
    /// Read formats use 1 to 8. Each one pairs with the write format for the same disc kind at ten
    /// higher, e.g. DC_READ_DVDR 4 and DC_WRITE_DVDR 14.
    /// </summary>
    public enum FormatsRead  : short
    {
        /// <summary>
        /// The two enums must not share values, because the 1 to 8 and 11 to 18 ranges are what
        /// tell a read format from a write format when only the number is held.
        /// </summary>
        DC_READ_CDR        =     1,            /* CDR */
        DC_READ_CDRW       =     2,            /* CDRW */
        DC_READ_DVDRAM     =     3,            /* DVDRAM */
        DC_READ_DVDR       =     4,            /* DVD-R */
        DC_READ_DVDRW      =     5,            /* DVD-RW */
        DC_READ_DVDPLUSR   =     6,            /* DVD+R */
        DC_READ_DVDPLUSRW  =     7,            /* DVD+RW */
        DC_READ_DVDPLUSRDL =     8,            /* DVD+R DL */
    }

    /// <summary>
    /// Write formats use 11 to 18, each the matching read format plus 10. A new disc kind needs a
    /// value in both enums to keep that offset.
    /// </summary>
    public enum FormatsWriter : short
    {
        DC_WRITE_CDR       =     11,            /* writing CDR */
        DC_WRITE_CDRW      =     12,            /* writing CDRW */
        DC_WRITE_DVDRAM    =     13,            /* writing DVDRAM */
        DC_WRITE_DVDR      =     14,            /* writing DVD-R */
        DC_WRITE_DVDRW     =     15,            /* writing DVD-RW */
        DC_WRITE_DVDPLUSR  =     16,            /* writing DVD+R */
        DC_WRITE_DVDPLUSRW =     17,            /* writing DVD+RW */
        DC_WRITE_DVDPLUSRDL=     18,            /* writing DVD+R DL */
    }    

    /// <summary>
    /// Ordered from least to most filled, so Empty 0 &lt; Incomplete 1 &lt; Complete 2 holds if
    /// values are compared as numbers.
    /// </summary>
    public enum InfoStatus { Empty = 0, Incomplete = 1, Complete = 2, DiskBlank = Empty};
}
