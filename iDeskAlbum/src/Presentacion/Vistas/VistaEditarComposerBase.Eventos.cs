using System;
using System.Windows.Forms;
using iDeskAlbum.Idiomas;
using Fenvavik.Aplicacion.Operacion;
using Fenvavik.ImageAlbum;
using Fenvavik.ImageAlbum.Catalogacion;
using Fenvavik.ImageAlbum.Catalogacion.Imagenes;
using Fenvavik.ImageAlbum.Controles.EditorComposicion;
using Fenvavik.ImageAlbum.Controles.ListaFotosAlbum;
using Fenvavik.ImageAlbum.Composicion;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
using iDeskAlbum.Configuracion;
using iDeskAlbum.Controles.OrdenarLista;
using iDeskAlbum.Operacion;
using iDeskAlbum.Presentacion.Dialogos;
using WiewInterfaces;
using fenvavik.iDesk.Prints.Controls;

namespace iDeskAlbum.Presentacion.Vistas
{
    public abstract partial class VistaEditarComposerBase : VistaEditarBase
    {
        /// <summary>
        /// Comandos de visualización
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void VER(object sender, EventArgs e)
        {
            if (false == EsVisible)
                return;

            // Obtener el comando procesado
            Fenvavik.Aplicacion.Operacion.Comando comandoActual = (Fenvavik.Aplicacion.Operacion.Comando)sender;

            // Ajuste del editor de composición con el nivel de zoom oportuno
            float nivelZoom = float.NaN;

            // An unknown command key leaves the zoom untouched and skips re-enabling commands.
            switch (LectorIdComando.Leer(comandoActual.Clave))
            {
                case IdComando.VER_200: nivelZoom = 200; break;
                case IdComando.VER_175: nivelZoom = 175; break;
                case IdComando.VER_150: nivelZoom = 150; break;
                case IdComando.VER_125: nivelZoom = 125; break;
                case IdComando.VER_100: nivelZoom = 100; break;
                case IdComando.VER_75: nivelZoom = 75; break;
                case IdComando.VER_50: nivelZoom = 50; break;
                case IdComando.VER_25: nivelZoom = 25; break;
                // NaN marks "fit all" so one variable carries both a fixed percentage and the
                // fit-to-view case; the check below relies on that.
                case IdComando.VER_TODO: nivelZoom = float.NaN; break;
                default: return;
            }
            // NaN must be tested with IsNaN because NaN never compares equal to itself.
            if (float.IsNaN(nivelZoom))
            {
                // Ajustar el editor al máximo
                editorComposicion.ZoomTodo();
            }
            else
            {
                // Ajustar el editor con el zoom establecido
                editorComposicion.EstablecerFactorZoom(nivelZoom);
            }
            // Habilitar comandos
            HabilitarComandos();
        }

        /// <summary>
        /// Ajuste avanzado de la imagen seleccionada
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void AJUSTAR_AVANZADO(object sender, EventArgs e)
        {
            if (false == EsVisible)
                return;

            if (false == ExistePaginaSeleccionada) 
                return;

            if (false == editorComposicion.ExisteSeleccion)
                return;

            MarcoComposicion[] marcosSel = editorComposicion.ObtenerMarcosSeleccionados();
            // Only the first selected frame is edited; with several frames selected the rest are
            // ignored.
            MarcoComposicion marco = marcosSel[0];

            // Text or other non-image frames cannot be opened in the advanced editor.
            if( false == marco is MarcoConImagen) 
                return;

            MarcoConImagen marcoFoto = (MarcoConImagen)marco;

            // An image frame without an image has nothing to edit, so the editor is not opened.
            if (false == marcoFoto.TieneImagen)
                return;

            // Establecer la página que vamos a editar en el diálogo
            ObtenerComposicion().PaginaSeleccionada = ObtenerPaginaSeleccionada();

            // Solicitar el control de la aplicacion abrir el editor

            ObtenerControlador().ComenzarEdicionAvanzada(marcoFoto);
        }

        /// <summary>
        /// Ajuste automático de color de la imagen seleccionada
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void AJUSTAR_AUTO(object sender, EventArgs e)
        {
            if (false == EsVisible)
                return;

            if (false == editorComposicion.ExisteSeleccion)
                return;

            // Colour correction applies to photo frames or the paper; a selected text frame is
            // never adjusted.
            if (editorComposicion.EsMarcoTextoSeleccionado)
                return;

            // The last argument true applies the adjustment; passing false removes it, as the undo
            // command does.
            AutoAjusteColor(editorComposicion, editorComposicion.EsMarcoPapelSeleccionado, true);

            Invalidar(true, true, ObtenerPaginaSeleccionada(), false, null);

            HabilitarComandos();
        }

        protected void PERFECT_COLOR(object sender, System.EventArgs e)
        {
            if (!EsVisible)
                return;

            if (!editorComposicion.ExisteSeleccion)
                return;

            if (editorComposicion.EsMarcoTextoSeleccionado)
                return;

            AutoAjusteColorPerfect(editorComposicion, editorComposicion.EsMarcoPapelSeleccionado, true);

            Invalidar(true, true, ObtenerPaginaSeleccionada(), false, null);

            HabilitarComandos();
        }

        protected void RED_EYES_ISYS(object sender, EventArgs e)
        {
            if (!EsVisible)
                return;

            if (!editorComposicion.ExisteSeleccion)
                return;

            if (editorComposicion.EsMarcoTextoSeleccionado)
                return;

            RedEyesIsys(editorComposicion, editorComposicion.EsMarcoPapelSeleccionado, true);

            Invalidar(true, true, ObtenerPaginaSeleccionada(), false, null);

            HabilitarComandos();
        }

        protected void QUITAR_AJUSTE_AUTO(object sender, EventArgs e)
        {
            if (!EsVisible)
                return;

            if (!editorComposicion.ExisteSeleccion)
                return;

            if (editorComposicion.EsMarcoTextoSeleccionado)
                return;

            // Removal must use the same correction routine that applied it, chosen by the
            // AdvancedColor setting; using the other routine would not undo the adjustment.
            if (AdvancedColor)
                AutoAjusteColorPerfect(editorComposicion, editorComposicion.EsMarcoPapelSeleccionado, false);
            else
                AutoAjusteColor(editorComposicion, editorComposicion.EsMarcoPapelSeleccionado, false);

            Invalidar(true, true, ObtenerPaginaSeleccionada(), false, null);

            HabilitarComandos();
        }

        /// <summary>
        /// Intercambiar dos imagenes seleccionadas
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void INTERCAMBIAR(object sender, EventArgs e)
        {
            if (false == EsVisible)
                return;

            if (false == ExistePaginaSeleccionada)
                return;

            if (editorComposicion.EsMarcoPapelSeleccionado)
                return;

            if (editorComposicion.EsMarcoTextoSeleccionado)
                return;

            // Debe haber dos marcos seleccionados
            MarcoComposicion[] marcosSel = editorComposicion.ObtenerMarcosSeleccionados();
            // Exactly two frames are required; one frame or three or more do nothing.
            if (2 != marcosSel.Length)
                return;

            MarcoComposicion marcoA = marcosSel[0];
            MarcoComposicion marcoB = marcosSel[1];

            // Solo se pueden intercambiar imágenes
            if (false == marcoA.EsMarcoFoto
                || false == marcoB.EsMarcoFoto)
                return;

            // Intercambiar las imagenes
            ((MarcoFoto)marcoA).IntercambiarImagen(marcoB);

            // Actualizar el editor de composición
            Invalidar(true, true, ObtenerPaginaSeleccionada(), false, null);

            ImprimirEstadistica();

            // Habilitar comandos
            HabilitarComandos();
        }

        /// <summary>
        /// Insertar una imagen sin asignarla a nada para separa las fotos
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void INSERTAR(object sender, EventArgs e)
        {
            if (false == EsVisible)
                return;

            if (false == ExistePaginaSeleccionada)
                return;

            if (false == ExisteMarcoSeleccionado)
                return;

            // Obtener el marco seleccionado
            MarcoFoto marco = ObtenerMarcoSeleccionado();

            // Insertar una imagen vacía en el marco
            ComposicionAlbum composicion = ObtenerComposicion();
            // The empty image is inserted at the selected frame to act as a separator between
            // photos without being assigned anything.
            composicion.InsertarImagenVacia(marco);

            // Actualizar el editor de composición
            Invalidar(true, true, ObtenerPaginaSeleccionada(), false, null);

            ImprimirEstadistica();

            // Habilitar comandos
            HabilitarComandos();
        }

        /// <summary>
        /// Quitar la imagen de un marco o del papel de una página
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void ELIMINAR(object sender, EventArgs e)
        {
            if (false == EsVisible)
                return;

            if (false == ExistePaginaSeleccionada)
                return;

            // Página que contiene las fotos
            PaginaComposicionBase paginaSel = ObtenerPaginaSeleccionada();

            // Eliminar la foto del papel
            if (editorComposicion.EsMarcoPapelSeleccionado)
            {
                // A locked background keeps its paper image; the page is still repainted and
                // statistics refreshed.
                if (false == EsFondoBloqueado)
                {
                    // Eliminar la imagen del papel
                    paginaSel.QuitarImagenPapel();
                }
            }
            // Eliminar la foto de un marco de foto
            else
            {
                // Without a selected photo frame there is nothing to delete, and the method
                // returns before repainting.
                if (false == ExisteMarcoSeleccionado)
                    return;

                // Eliminar la imagen del marco
                MarcoFoto marcoSeleccionado = ObtenerMarcoSeleccionado();

                // Eliminar la imagen del marco seleccionado
                ComposicionAlbum composicion = ObtenerComposicion();
                composicion.EliminarImagen(marcoSeleccionado);
            }

            // Actualizar el editor de composición
            Invalidar(true, true, ObtenerPaginaSeleccionada(), true, null);

            ImprimirEstadistica();

            // Habilitar comandos
            HabilitarComandos();
        }

        /// <summary>
        /// Elimina la marca de foto, dejando la foto en la página
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void QUITAR(object sender, EventArgs e)
        {
            if (false == EsVisible)
                return;

            if (false == ExistePaginaSeleccionada)
                return;

            // Eliminar el MarcoFoto
            editorComposicion.ProcesarComando(ComandosAlbum.QUITAR_FOTO);

            // Actualizar el editor de composición
            Invalidar(true, true, ObtenerPaginaSeleccionada(), true, null);

            ImprimirEstadistica();

            // Habilitar comandos
            HabilitarComandos();
        }

        /// <summary>
        /// Asignar la imagen seleccionada
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void ASIGNAR_FOTO(object sender, EventArgs e)
        {
            if (false == EsVisible)
                return;

            if (false == ExistePaginaSeleccionada)
                return;

            if (false == listaFotos.ExisteFotoSeleccionada)
                return;

            // Assignment is skipped when a text frame is selected, but commands are still
            // re-enabled.
            if (false == editorComposicion.EsMarcoTextoSeleccionado)
            {
                // Asignar la imagen seleccionada
                AsignarFoto();

                ImprimirEstadistica();

                // After assigning a photo the keyboard panel is hidden, since it only belongs to
                // text frames.
                OcultarPanelTeclado();
            }

            // Habilitar comandos
            HabilitarComandos();
        }

        /// <summary>
        /// Solicitar la adición de un MarcoFoto en la página actual
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void AGREGAR_MARCO_FOTO(object sender, EventArgs e)
        {
            if (false == EsVisible)
                return;

            if (false == ExistePaginaSeleccionada)
                return;

            // Crear un marco de foto
            editorComposicion.AgregarMarcoFoto();
            ImprimirEstadistica();
            // Habilitar comandos
            HabilitarComandos();
        }

        /// <summary>
        /// Solicitar la adición de un marco de texto de usuario a la página actual
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void AGREGAR_MARCO_TEXTO(object sender, EventArgs e)
        {
            if (false == EsVisible)
                return;

            if (false == ExistePaginaSeleccionada)
                return;

            // Crear un marco de texto de usuario
            editorComposicion.AgregarMarcoTextoDeUsuario();
            // After adding a text frame the view is zoomed to the photos so the new frame is
            // visible.
            editorComposicion.ZoomAFotos();
            ImprimirEstadistica();
            // Habilitar comandos
            HabilitarComandos();
        }

        /// <summary>
        /// Corrección de ojos rojos
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void RED_EYES(object sender, EventArgs e)
        {
            if (false == EsVisible)
                return;

            if (false == ExistePaginaSeleccionada)
                return;

            // Obtener la imagen seleccinada
            ArchivoCatalogoImagenes imagen = editorComposicion.ObtenerImagenSeleccionada();
            // Nothing is done when the selection holds no catalogue image, such as an empty frame
            // or text frame.
            if (null == imagen)
                return;

            // Establecer la página que vamos a editar en el diálogo
            ObtenerComposicion().PaginaSeleccionada = ObtenerPaginaSeleccionada();

            // Solicitar el control de la aplicacion abrir el editor
            ObtenerControlador().ComenzarEdicionRedEyes(imagen);
        }

        /// <summary>
        /// Mostrar un cuadro de diálogo para seleccionar las imágenes de la lista de fotos
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void AGREGAR_ARCHIVOS(object sender, EventArgs e)
        {
            if (false == EsVisible)
                return;

            // Establecer las opciones del diálogo
            openFileDialog1.Title = "";
            // Several files may be picked at once; all chosen names are passed to the catalogue
            // together.
            openFileDialog1.Multiselect = true;
            openFileDialog1.AddExtension = true;
            openFileDialog1.CheckFileExists = true;
            // The filter limits the dialog to bmp, jpg, png, tif and gif files.
            openFileDialog1.Filter = IxOpenFileDialog.AnyCase(LiteralesAplicacion.ArchivosDeImagen + " (*.bmp;*.jpg;*.png;*.tif;*.gif)|*.bmp;*.jpg;*.png;*.tif;*.gif");

            // Mostrar el diálogo de carga de imagenes
            DialogResult resultado = openFileDialog1.ShowDialog(Formulario);
            // Cancelling the dialog adds nothing to the catalogue.
            if (DialogResult.OK != resultado)
                return;

            // Añadir las imágenes a la lista
            CatalogoImagenes catalogoFotos = ObtenerCatalogoImagenes();
            catalogoFotos.AgregarArchivos(openFileDialog1.FileNames);
        }

        protected void VARIANTES_ALBUM(object sender, EventArgs e)
        {
            if (!EsVisible)
                return;

            ComposicionAlbum comp = ObtenerComposicion();

            // The dialog is disposed when the block ends, including on the early return.
            using (DlgElegirVariante dlg = new DlgElegirVariante())
            {
                DialogResult dr = dlg.Mostrar(ObtenerFormulario(),
                                             ObtenerModelo(),
                                             ObtenerControlador(),
                                             GetCurrencyFormat(),
                                             base.FormatoTexto);
                if( DialogResult.OK != dr)
                    return;
            }
        }

        #region Gestion de Eventos de Catálogo
        protected void CatalogoImagenes_AlAgregarImagen(object sender, AgregarImagenEventArgs e)
        {
            // Catalogue events can arrive from a worker thread; the handler re-enters itself
            // through Invoke so the rest of the body only runs on the UI thread.
            if (InvokeRequired)
            {
                AgregarImagenEventHandler dlgt = new AgregarImagenEventHandler(CatalogoImagenes_AlAgregarImagen);
                Invoke(dlgt, new object[] { sender, e });
                return;
            }
            // la foto añadida en el editor se muestra en la lista de fotos
            listaFotos.CargarCatalogo(ObtenerCatalogoImagenes());
        }

        protected void CatalogoImagenes_AlDescargarImagen(object sender, DescargaImagenEventArgs e)
        {
            // Same marshalling as for added images: the handler calls itself again on the UI
            // thread and returns, so the repaint below only happens on that thread.
            if (InvokeRequired)
            {
                DescargaImagenEventHandler dlgt = new DescargaImagenEventHandler(CatalogoImagenes_AlDescargarImagen);
                Invoke(dlgt, new object[] { sender, e });
                return;
            }

            // A downloaded image only forces a repaint of the selected page while the view is
            // shown; hidden views ignore it.
            if (EsVisible)
            {
                Invalidar(true, true, ObtenerPaginaSeleccionada(), true, null);
            }
        }

        protected void CatalogarImagenes_Finalizada(object sender, TareaEventArgs e)
        {
            // When raised off the UI thread, the handler is re-invoked on it; loading the photo
            // list only happens inside the UI-thread branch.
            if (InvokeRequired)
            {
                TareaEventHandler dlgt = new TareaEventHandler(CatalogarImagenes_Finalizada);
                Invoke(dlgt, new object[] { sender, e });
                return;
            }
            else
            {
                // Cargar la lista de fotos
                if (e.Tarea.TieneError)
                    listaFotos.Vaciar(true);
                else
                    listaFotos.CargarCatalogo(ObtenerCatalogoImagenes());
            }

            // This only runs on the UI thread, after the photo list has been loaded or emptied.
            listaFotos.SetItemsSpacing(EstiloPresentacion.MiniaturasSpacingImagenes.Width, EstiloPresentacion.MiniaturasSpacingImagenes.Height);
        }
        #endregion

        #region Gestion de eventos del editor de composicion
        protected void editorComposicion_AlModificarDiseño(object sender, EventArgs e)
        {
            // Layout changes reported during a drag are skipped so statistics, repaint and command
            // state are recomputed once the drag ends, not on every move.
            if (editorComposicion.ExisteArrastreEnCurso)
                return;

            ImprimirEstadistica();

            // Actualizar el editor de composición
            Invalidar(false, true, ObtenerPaginaSeleccionada(), true, null);

            // Habilitar comandos
            HabilitarComandos();
        }

        protected void editorComposicion_AlModificarSeleccion(object sender, EventArgs e)
        {
            // The three selection kinds are exclusive here: paper and text selections clear the
            // selected photo frame, and only a text frame shows the keyboard panel.
            if (editorComposicion.EsMarcoPapelSeleccionado)
            {
                EstablecerMarcoSeleccionado(null);
                OcultarPanelTeclado();
            }
            else if (editorComposicion.EsMarcoTextoSeleccionado)
            {
                EstablecerMarcoSeleccionado(null);
                MostrarPanelTeclado();
            }
            else
            {
                // Any other selection is treated as a photo frame, which becomes the selected
                // frame used by insert, delete and assign.
                MarcoFoto marco = editorComposicion.ObtenerMarcoFotoSeleccionado();
                EstablecerMarcoSeleccionado(marco);
                OcultarPanelTeclado();
            }
            // Habilitar comandos
            HabilitarComandos();
        }
        #endregion   
       
        /// <summary>
        /// Gestión del ordenar fotos
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void ctrlOrdenarLista1_SortList(object sender, iDeskAlbum.Controles.OrdenarLista.SortListEventArgs e)
        {

            // Any failure while reading the sort type or sorting is swallowed, so the list keeps
            // its previous order.
            try
            {
                TipoOrdenacionFotos orden = e.GetTipoOrdenacionFotos();

                OrdenarFotos(orden);
            }
            catch 
            {
            }
        }

        protected void ultraButton_Click(object sender, EventArgs e)
        {
            // The command is deferred rather than run inline, so it executes after the click
            // handler returns.
            Comandos.DiferirComando(sender);
        }

        #region Gestión de eventos de Lista de Fotos
        protected void listaFotos_DobleClickFoto(object sender, ListaFotosDobleClickFotoEventArgs e)
        {
            // Colocar la foto en el editor
            Comandos.DiferirComando(IdComando.ASIGNAR_FOTO);
        }
        #endregion

        #region Gestión de eventos de la Barra de Herramientas
        protected void comboCapas_ToolValueChanged(object sender, ToolEventArgs e)
        {
            // Value changes raised while the combo is being filled are ignored so loading data
            // does not switch layers.
            if (CargandoDatos)
                return;

            ValueListItem item = (ValueListItem)comboCapas.SelectedItem;
            if (null == item)
                return;

            string id = item.DataValue.ToString();
            // Each known layer id maps to one layer command; any other id does nothing.
            if (CapasConocidas.Fotos == id)
            {
                Comandos.DiferirComando(IdComando.CAPA_FOTOS);
            }
            else if (CapasConocidas.Papel == id)
            {
                Comandos.DiferirComando(IdComando.CAPA_FONDO);
            }
            else if (CapasConocidas.Decoración == id)
            {
                Comandos.DiferirComando(IdComando.CAPA_CLIPART);
            }
        }
        #endregion

        protected void buttonAddFiles_Click(object sender, EventArgs e)
        {
            Comandos.DiferirComando(IdComando.AGREGAR_ARCHIVOS);
        }

    }
}
