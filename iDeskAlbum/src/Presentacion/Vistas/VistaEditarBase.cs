/*
 * Holds the editing state shared by album-editing views: the selected page, the selected photo
 * frame and a background opacity read from the application configuration. Derived views select a
 * page or frame through the setters, which load the sheet into the composition editor and mirror
 * the page into the composition. Later image actions act on that selection. Each action changes
 * the page, the frame or the catalogue file's adjustment flags, drops the affected image-manager
 * cache entries, then repaints the editor. Several catalogue actions first ask through an
 * auto-adjust dialog whether to change one image or every file in the catalogue.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Fenvavik.Aplicacion;
using Fenvavik.ImageAlbum;
using Fenvavik.ImageAlbum.Catalogacion.Imagenes;
using Fenvavik.ImageAlbum.Composicion;
using Fenvavik.ImageAlbum.Controles.EditorComposicion;
using Fenvavik.Util.Imagenes.Ajustes;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using iDeskAlbum.Controles;
using iDeskAlbum.Presentacion.Dialogos;

namespace iDeskAlbum.Presentacion.Vistas
{
    /// <summary>
    /// Base for editing views; it keeps no editor reference, so every action receives the
    /// composition editor from the caller and repaints it itself.
    /// </summary>
    public class VistaEditarBase : Vista
    {
        #region Datos

        /// <summary>
        /// Background paper opacity, copied from the configuration in AlEstablecerFormulario; until
        /// that runs it keeps the float default of zero.
        /// </summary>
        private float porcentajeOpacidad;

        /// <summary>
        /// Current page; null means nothing is selected, and the lock properties then report
        /// locked.
        /// </summary>
        private PaginaComposicionBase paginaSeleccionada;
        /// <summary>
        /// Current frame; it may be null even when a page is selected, for example after selecting
        /// a page with no free frame.
        /// </summary>
        private MarcoFoto marcoSeleccionado;

        #endregion

        #region Construccion y destruccion

        public VistaEditarBase() : base()
        {
        }

        /// <summary>
        /// Deshecha el control.
        /// </summary>
        /// <param name="disposing">true si <see cref="M:System.ComponentModel.Component.Dispose"></see> se ha llamado explícitamente; false si se ha llamado al finalizador.</param>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        #endregion

        #region Inicializacion de la presentacion

        protected override void AlEstablecerFormulario()
        {
            // The opacity is read once here, so a later configuration change is only picked up if
            // this runs again.
            Operacion.Aplicacion ap = ObtenerAplicacion();

            porcentajeOpacidad = ap.Configuracion.OpacidadFondo;
        }

        #endregion

        #region Metodos

        #region Metodos de acceso a las propiedades de pagina o marco

        /// <summary>
        /// Browsable(false) keeps this runtime-only value out of the property grid, and Hidden
        /// stops the designer from serializing it; the same pair marks the other selection
        /// properties.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        protected bool ExistePaginaSeleccionada
        {
            get { return (null != paginaSeleccionada); }
        }

        protected PaginaComposicionBase ObtenerPaginaSeleccionada()
        {
            return paginaSeleccionada;
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        protected bool ExisteMarcoSeleccionado
        {
            get { return (null != marcoSeleccionado); }
        }

        protected MarcoFoto ObtenerMarcoSeleccionado()
        {
            return marcoSeleccionado;
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        protected bool EsFondoBloqueado
        {
            get
            {
                // With no page selected the background is reported as locked, so callers need no
                // separate null check before allowing background edits.
                if (null == paginaSeleccionada)
                    return true;

                return paginaSeleccionada.EsFondoBloqueado;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        protected bool EsDiseñoBloqueado
        {
            get
            {
                // Like the background lock, no page means locked.
                if (null == paginaSeleccionada)
                    return true;

                // The design also counts as locked while the page's composition is in
                // simultaneous-adjust mode, even when the page itself is unlocked.
                return (paginaSeleccionada.EsDiseñoBloqueado || paginaSeleccionada.Composicion.EsModoAjusteSimultaneo);
            }
        }

        #endregion

        #region Metodos de acceso a la seleccion

        /// <summary>
        /// Clears only the page; the selected frame is left as it was.
        /// </summary>
        protected void DescartarPaginaSeleccionada()
        {
            paginaSeleccionada = null;
        }

        /// <summary>
        /// Order matters: the sheet is loaded into the editor first, then the page is stored both
        /// here and in the composition so both agree on the selection.
        /// </summary>
        protected void EstablecerPaginaSeleccionada(CtrlEditorComposicion editorComposicion, PaginaComposicionBase pagina)
        {
            // Establecemos la pagina
            editorComposicion.CargarHoja(pagina);
            paginaSeleccionada = pagina;
            ObtenerComposicion().PaginaSeleccionada = pagina;

            // Passing null asks the page for its next free frame from the start; the result
            // becomes the selected frame even when it is null.
            MarcoFoto marcoLibre = pagina.MarcoLibreSiguiente(null);
            marcoSeleccionado = marcoLibre;

            // When the page has no free frame, the editor's frame selection is not changed, while
            // this view's frame becomes null and ExisteMarcoSeleccionado turns false.
            if (null != marcoLibre)
                editorComposicion.SeleccionarMarco(marcoLibre);
        }

        /// <summary>
        /// Selects by frame: the page is taken from the frame's sheet, so the frame must not be
        /// null.
        /// </summary>
        protected void EstablecerPaginaSeleccionada(CtrlEditorComposicion editorComposicion, MarcoFoto marco)
        {
            editorComposicion.CargarHoja(marco.Hoja);
            paginaSeleccionada = marco.Hoja;
            ObtenerComposicion().PaginaSeleccionada = marco.Hoja;
            marcoSeleccionado = marco;

            editorComposicion.SeleccionarMarco(marcoSeleccionado);
        }

        /// <summary>
        /// Only updates this view's field; the editor's highlighted frame is not changed, so
        /// callers keep the two in step.
        /// </summary>
        protected void EstablecerMarcoSeleccionado(MarcoFoto marco)
        {
            marcoSeleccionado = marco;
        }

        #region Acciones de cambio de fondo

        /// <summary>
        /// Needs a selected page, since the page is used without a null check; a null file removes
        /// the paper image instead of setting one.
        /// </summary>
        protected void EstablecerImagenFondoPapel(CtrlEditorComposicion editorComposicion, ArchivoCatalogoImagenes archivo)
        {
            if (null != archivo)
            {
                float escala = 0.0f;

                // The new paper image takes the opacity cached from the configuration.
                paginaSeleccionada.EstablecerImagenPapel(archivo.Clave, escala, porcentajeOpacidad);
            }
            else
            {
                paginaSeleccionada.QuitarImagenPapel();
            }

            // Invalidate makes the editor repaint with the new background.
            editorComposicion.Invalidate();
        }

        #endregion

        #region Acciones de cambio de foto del marco

        /// <summary>
        /// Does nothing without a selected frame, even in simultaneous mode where the change would
        /// reach every frame on the page.
        /// </summary>
        protected void EstablecerImagenMarco(CtrlEditorComposicion editorComposicion, ArchivoCatalogoImagenes archivo)
        {
            if (null == marcoSeleccionado)
                return;

            // The mode is read from the editor, not from the composition as EsDiseñoBloqueado
            // does.
            if (editorComposicion.EsModoAjusteSimultaneo)
            {
                if (null != archivo)
                {
                    // Simultaneous mode puts the same catalogue key into every frame of the page;
                    // a null file instead clears all of the page's images.
                    paginaSeleccionada.EstablecerFotoEnTodos(archivo.Clave, true);
                }
                else
                {
                    paginaSeleccionada.QuitarImagenes();
                }
            }
            else
            {
                // Normal mode touches only the selected frame; a null file clears its image.
                if (null != archivo)
                {
                    marcoSeleccionado.EstablecerImagen(archivo.Clave, 0.0f);
                }
                else
                {
                    marcoSeleccionado.QuitarImagen();
                }
            }

            editorComposicion.Invalidate();
        }

        /// <summary>
        /// Removes photos and repaints both the composition editor and the thumbnail mosaic.
        /// </summary>
        protected void QuitarFotoMarco(Fenvavik.Controles.Mosaico.CtrlMosaico mosaicoMiniatura, CtrlEditorComposicion editorComposicion)
        {
            // Returns early when the selected frame has no image, so in simultaneous mode the
            // other frames keep their images if the selected one is empty.
            if (null == marcoSeleccionado || !marcoSeleccionado.TieneImagen)
                return;

            if (editorComposicion.EsModoAjusteSimultaneo)
            {
                paginaSeleccionada.QuitarImagenes();
            }
            else
            {
                marcoSeleccionado.QuitarImagen();
            }

            editorComposicion.Invalidate();
            mosaicoMiniatura.Invalidate();
        }

        #endregion

        #region Acciones de auto ajuste de color

        #region Nivel de tonalidades (auto)

        /// <summary>
        /// Switches the auto color level setting on the catalogue file behind the selected frame's
        /// image, with no dialog.
        /// </summary>
        protected void AplicarAutoAjusteColorMarco(CtrlEditorComposicion editorComposicion)
        {
            if (null == marcoSeleccionado || !marcoSeleccionado.TieneImagen)
                return;

            CatalogoImagenes catalogoImagenes = ObtenerCatalogoImagenes();
            // The frame stores only a key; the catalogue file holds the adjustment settings, and
            // when no file matches the key nothing changes.
            ArchivoCatalogoImagenes archivoImagenOriginal = catalogoImagenes.ObtenerArchivoPorClave(marcoSeleccionado.ClaveImagen);
            if (null == archivoImagenOriginal)
                return;

            archivoImagenOriginal.Ajuste.Operaciones.AjusteAutoColorLevel.Invertir();

            // The cached copy is dropped after the setting changes, so the repaint below has no
            // stale entry for that key.
            ObtenerComposicion().GestorImagenesAlbum.RemoverItemCache(archivoImagenOriginal.Clave);

            editorComposicion.Invalidate();
        }

        /// <summary>
        /// Same flow as the frame version, but for the page's paper image; it needs a selected page
        /// that has a paper image.
        /// </summary>
        protected void AplicarAutoAjusteColorFondo(CtrlEditorComposicion editorComposicion)
        {
            if (null == paginaSeleccionada || !paginaSeleccionada.TieneImagenPapel)
                return;

            CatalogoImagenes catalogoImagenes = ObtenerCatalogoImagenes();
            ArchivoCatalogoImagenes archivoImagenOriginal = catalogoImagenes.ObtenerArchivoPorClave(paginaSeleccionada.ClaveImagenPapel);
            if (null == archivoImagenOriginal)
                return;

            archivoImagenOriginal.Ajuste.Operaciones.AjusteAutoColorLevel.Invertir();

            ObtenerComposicion().GestorImagenesAlbum.RemoverItemCache(archivoImagenOriginal.Clave);
            editorComposicion.Invalidate();
        }

        /// <summary>
        /// Chooses the paper or frame variant from the caller's flag; nothing happens while the
        /// view is hidden.
        /// </summary>
        protected void AplicarAutoAjusteColor(CtrlEditorComposicion editorComposicion, bool esMarcoPapelSeleccionado)
        {
            if (!EsVisible)
                return;

            if (esMarcoPapelSeleccionado)
            {
                AplicarAutoAjusteColorFondo(editorComposicion);
            }
            else
            {
                AplicarAutoAjusteColorMarco(editorComposicion);
            }
        }

        /// <summary>
        /// Sets auto color level from the caller's wanted value after asking, through the
        /// auto-adjust dialog, whether to change one image or all of them.
        /// </summary>
        protected void AutoAjusteColor(CtrlEditorComposicion editorComposicion, bool esMarcoPapelSeleccionado, bool aplicar)
        {
            if (!EsVisible)
                return;

            PaginaComposicionBase pagina = ObtenerPaginaSeleccionada();
            MarcoFoto marco = ObtenerMarcoSeleccionado();

            // Seleccionar la imagen a la que se le va a aplicar el filtro
            string claveImagen = string.Empty;
            // The paper flag reads the image key from the page; otherwise the key comes from the
            // selected frame, and it stays empty when there is no frame.
            if (esMarcoPapelSeleccionado)
            {
                claveImagen = pagina.ClaveImagenPapel;
            }
            else if (null != marco)
            {
                claveImagen = marco.ClaveImagen;
            }

            CatalogoImagenes catalogoImagenes = ObtenerCatalogoImagenes();
            ArchivoCatalogoImagenes archivoImagenOriginal = catalogoImagenes.ObtenerArchivoPorClave(claveImagen);
            // When no catalogue file matches the key, the method returns before any dialog is
            // shown.
            if (null == archivoImagenOriginal)
                return;

            // Aplicar o no el filtro
            bool aplicarFiltro = aplicar;

            using (DlgAutoAjuste dlg = new DlgAutoAjuste())
            {
                // The dialog gets the wanted value; OK changes only this image, Yes changes every
                // catalogue file, and any other result returns before the undo history and repaint
                // steps.
                DialogResult resultado = dlg.Mostrar(ObtenerFormulario(), aplicarFiltro);
                if (DialogResult.OK == resultado)
                {
                    // Cambiar el ajuste de la imagen
                    archivoImagenOriginal.Ajuste.Operaciones.TieneAutoColorLevel = aplicarFiltro;

                    // Limpiar la cache para la imagen que acabamos de modificar
                    ObtenerComposicion().GestorImagenesAlbum.RemoverItemCache(archivoImagenOriginal.Clave);
                }
                else if (DialogResult.Yes == resultado)
                {
                    // Each file in the catalogue gets the same value, so the whole image cache is
                    // emptied rather than removing one key.
                    foreach (ArchivoCatalogoImagenes archivo in catalogoImagenes.Archivos)
                    {
                        archivo.Ajuste.Operaciones.TieneAutoColorLevel = aplicarFiltro;
                    }

                    // Limpiar la cache de imagenes que hayamos afectado
                    ObtenerComposicion().GestorImagenesAlbum.VaciarCaches();
                }
                else
                {
                    // Cancelling leaves settings, caches, undo history and the editor unchanged.
                    return;
                }
            }

            // Volvemos a pintar la imagen
            editorComposicion.VaciarDeshacer();
            // VaciarDeshacer is called on the editor just before this repaint, on both the OK and
            // the Yes paths.
            editorComposicion.Invalidate();
        }

        #endregion

        #region Nivel de tonalidades (perfect)

        /// <summary>
        /// Same dialog flow as AutoAjusteColor, but it sets a different filter flag and also turns
        /// on the plugin requirement.
        /// </summary>
        protected void AutoAjusteColorPerfect(CtrlEditorComposicion editorComposicion, bool esMarcoPapelSeleccionado, bool aplicar)
        {
            if (!EsVisible)
                return;

            PaginaComposicionBase pagina = ObtenerPaginaSeleccionada();
            MarcoFoto marco = ObtenerMarcoSeleccionado();

            // Seleccionar la imagen a la que se le va a aplicar el filtro
            string claveImagen = string.Empty;
            if (esMarcoPapelSeleccionado)
            {
                claveImagen = pagina.ClaveImagenPapel;
            }
            else if (null != marco)
            {
                claveImagen = marco.ClaveImagen;
            }

            CatalogoImagenes catalogoImagenes = ObtenerCatalogoImagenes();
            ArchivoCatalogoImagenes archivoImagenOriginal = catalogoImagenes.ObtenerArchivoPorClave(claveImagen);
            if (null == archivoImagenOriginal)
                return;

            // Aplicar o no el filtro
            bool aplicarFiltro = aplicar;

            using (DlgAutoAjuste dlg = new DlgAutoAjuste())
            {
                DialogResult resultado = dlg.Mostrar(ObtenerFormulario(), aplicarFiltro);
                if (DialogResult.OK == resultado)
                {
                    // Cambiar el ajuste de la imagen
                    archivoImagenOriginal.Ajuste.Operaciones.RequierePluginIsys = true;
                    // The plugin requirement is set to true before the filter flag and stays true
                    // even when the filter is turned off.
                    archivoImagenOriginal.Ajuste.Operaciones.TienePerfectlyClear = aplicarFiltro;

                    // Limpiar la cache para la imagen que acabamos de modificar
                    ObtenerComposicion().GestorImagenesAlbum.RemoverItemCache(archivoImagenOriginal.Clave);
                }
                else if (DialogResult.Yes == resultado)
                {
                    // For Yes, every catalogue file gets both flags, so all caches are emptied.
                    foreach (ArchivoCatalogoImagenes archivo in catalogoImagenes.Archivos)
                    {
                        archivo.Ajuste.Operaciones.RequierePluginIsys = true;
                        archivo.Ajuste.Operaciones.TienePerfectlyClear = aplicarFiltro;
                    }

                    // Limpiar la cache de imagenes que hayamos afectado
                    ObtenerComposicion().GestorImagenesAlbum.VaciarCaches();
                }
                else
                {
                    return;
                }
            }

            // Volvemos a pintar la imagen
            editorComposicion.VaciarDeshacer();
            editorComposicion.Invalidate();
        }

        #endregion

        /// <summary>
        /// Toggles the red-eye setting without a dialog; the aplicar argument does not affect the
        /// result.
        /// </summary>
        protected void RedEyesIsys(CtrlEditorComposicion editorComposicion, bool esMarcoPapelSeleccionado, bool aplicar)
        {
            if (!EsVisible)
                return;

            PaginaComposicionBase pagina = ObtenerPaginaSeleccionada();
            MarcoFoto marco = ObtenerMarcoSeleccionado();

            // Seleccionar la imagen a la que se le va a aplicar el ajuste
            string claveImagen = string.Empty;
            if (esMarcoPapelSeleccionado)
            {
                claveImagen = pagina.ClaveImagenPapel;
            }
            else if (null != marco)
            {
                claveImagen = marco.ClaveImagen;
            }

            CatalogoImagenes catalogoImagenes = ObtenerCatalogoImagenes();
            ArchivoCatalogoImagenes archivoImagenOriginal = catalogoImagenes.ObtenerArchivoPorClave(claveImagen);
            if (null == archivoImagenOriginal)
                return;

            // Aplicar o no el ajuste
            bool tieneRedEyes = (false == archivoImagenOriginal.Ajuste.Operaciones.TieneRedEyesIsys);
            // The plugin requirement is set to true on every call, including when red-eye is being
            // turned off.
            archivoImagenOriginal.Ajuste.Operaciones.RequierePluginIsys = true;
            archivoImagenOriginal.Ajuste.Operaciones.TieneRedEyesIsys = tieneRedEyes;

            // Limpiar la cache para la imagen que acabamos de modificar
            ObtenerComposicion().GestorImagenesAlbum.RemoverItemCache(archivoImagenOriginal.Clave);

            // Volvemos a pintar la imagen
            editorComposicion.VaciarDeshacer();
            editorComposicion.Invalidate();
        }

        /// <summary>
        /// Same dialog flow as the other auto adjustments, but it sets a flag that records whether
        /// automatic improvement is switched off.
        /// </summary>
        protected void ActivarMejoraAutomatica(CtrlEditorComposicion editorComposicion, bool esMarcoPapelSeleccionado, bool activarMejora)
        {
            if (!EsVisible)
                return;

            PaginaComposicionBase pagina = ObtenerPaginaSeleccionada();
            MarcoFoto marco = ObtenerMarcoSeleccionado();

            // Seleccionar la imagen a la que se le va a aplicar el ajuste
            string claveImagen = string.Empty;
            if (esMarcoPapelSeleccionado)
            {
                claveImagen = pagina.ClaveImagenPapel;
            }
            else if (null != marco)
            {
                claveImagen = marco.ClaveImagen;
            }

            CatalogoImagenes catalogoImagenes = ObtenerCatalogoImagenes();
            ArchivoCatalogoImagenes archivoImagenOriginal = catalogoImagenes.ObtenerArchivoPorClave(claveImagen);
            if (null == archivoImagenOriginal)
                return;

            using (DlgAutoAjuste dlg = new DlgAutoAjuste())
            {
                // The dialog receives activarMejora directly, not through a local copy as in the
                // other methods.
                DialogResult resultado = dlg.Mostrar(ObtenerFormulario(), activarMejora);
                if (DialogResult.OK == resultado)
                {
                    // Cambiar el ajuste de la imagen
                    archivoImagenOriginal.Ajuste.Operaciones.TieneMejoraAutomaticaDesactivada = !activarMejora;

                    // Limpiar la cache para la imagen que acabamos de modificar
                    ObtenerComposicion().GestorImagenesAlbum.RemoverItemCache(archivoImagenOriginal.Clave);
                }
                else if (DialogResult.Yes == resultado)
                {
                    foreach (ArchivoCatalogoImagenes archivo in catalogoImagenes.Archivos)
                    {
                        // For Yes, every catalogue file gets the same negated value before all
                        // caches are emptied.
                        archivo.Ajuste.Operaciones.TieneMejoraAutomaticaDesactivada = !activarMejora;
                    }

                    // Limpiar la cache de imagenes que hayamos afectado
                    ObtenerComposicion().GestorImagenesAlbum.VaciarCaches();
                }
                else
                {
                    // Any result other than OK or Yes leaves the images, the undo history and the
                    // editor unchanged.
                    return;
                }
            }

            // Volvemos a pintar la imagen
            editorComposicion.VaciarDeshacer();
            // Repaints after VaciarDeshacer is called on the editor, as in the other dialog-driven
            // adjustments.
            editorComposicion.Invalidate();
        }

        #endregion

        #endregion

        #endregion
    }
}
