/*
 * Gathers every title, button label, cell header and message-box text of a saved-orders window
 * into one object of public string fields that start with default text. A whole language can be
 * swapped by assigning new values to the fields of a single instance. Nothing here reads, checks
 * or formats the texts. Callers pick a field and, where a field's shape shows it, join it to a
 * name or pass it to a format call.
 */
namespace fenvavik.iDesk
{
    /// <summary>
    /// These are fields rather than properties, so any holder of the instance can overwrite a text
    /// directly. A null or empty value assigned here is stored without any check.
    /// </summary>
    public class iDeskSavedAlbumsLocalization
    {
        // web form
        public string localeLblTitle = "Administrar pedidos";
        public string localeLblAction = "Escoja una opcion";
        public string localeButtonContinue = "Continue";
        public string localeButtonCopy = "Duplicar";
        public string localeButtonDelete = "Borrar";
        public string localeButtonClose = "Cerrar";
        public string localeButtonEdit = "Modificar";
        public string localeButtonAdd = "Añadir";
        /// <summary>
        /// Header texts for the order, date and path cells.
        /// </summary>
        public string localeCellOrder = "Order";
        public string localeCellDate = "Date";
        public string localeCellPath = "Path";
        public string localeProjectName = "Project Name";
        public string localeLblPreview = "Preview";
        public string localeProduct = "Product";
        public string localeSizeMB = "Tamaño";

        // messageBox
        public string localeMSGCaption_Delete = "Borrar";
        public string localeMSGCaption_Copy = "Duplicar";
        public string localeMSGCaption_Select = "Seleccionar";

        public string localeMSGCantChangeName =  "No se ha podido cambiar el nombre del proyecto";
        public string localeMSGDeleteOrders = "¿Seguro que quiere borrar los trabajos seleccionados?";
        public string localeMSGSelectToDelete = "Por favor seleccione el/los trabajos que quiera borrar";
        public string localeMSGSelectToEdit = "Por favor seleccione el trabajo que quiere modificar";
        public string localeMSGAskDuplicate = "¿Seguro que quiere duplicar los trabajos seleccionados(Este proceso puede durar unos minutos)?";
        public string localeMSGSelectToCopy = "Por favor seleccione el/los trabajos que quiera duplicar";

        public string localeMSGCopying = "Duplicando pedidos";
        /// <summary>
        /// Ends in a colon and a space so a job name can be concatenated straight after it.
        /// localeMSGDeleteOrder follows the same pattern.
        /// </summary>
        public string localeMSGCopyOrder = "Duplicando pedido: ";
        public string localeMSGDeleting = "Borrando pedidos";
        public string localeMSGDeleteOrder = "Borrando pedido: ";
        /// <summary>
        /// The trailing space separates the prefix from the name that follows. For example, "Copia
        /// de " plus "Album1" gives "Copia de Album1".
        /// </summary>
        public string localeMSGCopyOf = "Copia de ";

        public string localeMSGSave = "Guardar";
        public string localeMSGOK = "Ok";
        public string localeMSGCancel = "Cancelar";


        // alert of samePrjectName
        public string localeMSGAlreadyInOrder = "El trabajo {0} ya está en su pedido. Si quiere puede duplicarlo y añadirlo";
        // alert of deleteORder error
        public string localeMSGCannotDelete = "Los siguientes trabajos están en su pedido y no se pueden borrar";
        public string localeMSGJob = "Trabajo";

        // export jobs
        public string localeMSGExportSaveJob = "Guardar trabajo";
        public string localeMSGExportLoadJob = "Cargar trabajo";
        public string localeMSGExportSelectOne = "Seleccione un trabajo";
        public string localeMSGExporting = "Guardando trabajo";
        public string localeMSGExportError = "No se ha guardado correctamente el trabajo";
        public string localeMSGExportOK = "Su trabajo ha sido guardado correctamente";
        // import jobs
        public string localeMSGImporting = "Cargando trabajo";
        public string localeMSGImportError = "No se puede importar los trabajos";
        public string localeMSGImportOK = "Su trabajo ha sido cargado correctamente";
    }
}
