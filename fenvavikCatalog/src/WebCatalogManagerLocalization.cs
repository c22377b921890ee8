/*
 * Holds Spanish default texts for a template download form, as public fields that callers can
 * reassign.
 */
using System.Drawing.Design;

namespace fenvavik.Catalog
{
    public class WebCatalogManagerLocalization
    {
        public string LocaleDescargando = "Descargando";
        /// <summary>
        /// Format placeholders print argument 1 before argument 0.
        /// </summary>
        public string LocaleDownloadProgressText = "Descargado: {1}/{0} ";
        public string LocaleFormCaptionText = "Descargando plantillas";
        public string LocaleBtnCancel = "Cancelar";
    }
 }
