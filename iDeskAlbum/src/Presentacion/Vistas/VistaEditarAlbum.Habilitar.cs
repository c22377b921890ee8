/*
 * Recomputes which album-editor commands, toolbar tools, menus and sheet buttons are enabled or
 * visible, based on the current page, the composition editor's selection and the album settings.
 * HabilitarComandos is the entry point. It runs one method per command area, and each calls
 * Comandos.HabilitarComando with a flag built from ExistePaginaSeleccionada, the editor selection
 * and EsDiseñoBloqueado. It then calls Comandos.HabilitarControles and finishes with menus, the
 * sheet toolbar, the variants tool and the palettes. Many groups of commands share the editor's
 * answer for a single command in the group. PrepararControles separately wires context menus,
 * tooltips, thumbnail sizes and the text editor form.
 */
using fenvavik;
using System;
using System.Drawing;
using System.Windows.Forms;
using Fenvavik.Util;
using Fenvavik.Util.Imagenes;
using Fenvavik.Util.Imagenes.Ajustes;
using Fenvavik.ImageAlbum;
using Fenvavik.ImageAlbum.Composicion;
using Fenvavik.ImageAlbum.Controles.EditorComposicion;
using Fenvavik.ImageAlbum.Controles.ListaFotosAlbum;
using Fenvavik.ImageAlbum.Controles.ListaHojasAlbum;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using fenvavik.iDesk;
using PhotoProducts.Albums;
using fenvavik.CommonControls;
using iDeskAlbum.Idiomas;
using iDeskAlbum.Operacion;
using iDeskAlbum.Presentacion.Formularios;

namespace iDeskAlbum.Presentacion.Vistas
{
    public partial class VistaEditarAlbum : VistaEditarBase
    {
        #region HABILITAR

        /// <summary>
        /// Each area method sets its command flags before Comandos.HabilitarControles runs. That
        /// call therefore sees the flags of all six areas at once. Menus, the sheet toolbar and the
        /// variants tool are handled after it.
        /// </summary>
        private void HabilitarComandos()
        {
            this.HabilitarComandosHoja();
            this.HabilitarComandosEdicion();
            this.HabilitarComandosDiseño();
            this.HabilitarComandosEncuadre();
            this.HabilitarComandosEfectos();
            this.HabilitarComandosFotos();
            this.Comandos.HabilitarControles();
            
            this.HabilitarMenus();
            this.HabilitarToolbarPaginas();
            this.HabilitarToolVariantes();
            this.HabilitarPaletasComposicion();
        }

        /// <summary>
        /// Shows or hides the album variants tool, looked up by the string form of
        /// IdComando.VARIANTES_ALBUM. Its visibility depends on whether the current composition
        /// offers any variants.
        /// </summary>
        private void HabilitarToolVariantes()
        {
            UltraToolbarsManager origen = this.ObtenerToolbarsManager();
            ToolBase instrumento = origen.Tools[((IdComando)IdComando.VARIANTES_ALBUM).ToString()];
            if (instrumento != null)
            {            
                // The composition is cast directly to ComposicionAlbum. A null composition stays
                // null and hides the tool below, but a composition of another type makes the cast
                // throw.
                ComposicionAlbum composicionAlbum = (ComposicionAlbum)this.ObtenerComposicion();
                // The tool is visible only with a composition whose SelectorVariantes exists and
                // has a Cuenta above zero. For example, a selector with Cuenta 0 hides it.
                instrumento.SharedProps.Visible = composicionAlbum != null && composicionAlbum.SelectorVariantes != null && composicionAlbum.SelectorVariantes.Cuenta > 0;
            }
        }
                
        /// <summary>
        /// Enables the sheet toolbar buttons (add sheets, add, remove, move up, move down) and
        /// mirrors their state into the matching commands. If there is no composition, it returns
        /// at once and every button keeps its previous state.
        /// </summary>
        private void HabilitarToolbarPaginas()
        {
            PaginaComposicionBase pagina = this.ObtenerPaginaSeleccionada();
            
            bool bloquearHojas = false;
            ComposicionAlbum ca = (ComposicionAlbum)this.ObtenerComposicion();//Solo si hay producto
            if (ca == null)
                return;
            if (ca != null)
            {
                ConfiguracionHojasAlbum hojasAlbum = ca.ObtenerConfiguracionHojas();
                // buttonAddSheets depends only on the sheet configuration. It is enabled exactly
                // when the configuration has more than one range (CuentaRangos above 1).
                if(hojasAlbum != null && hojasAlbum.CuentaRangos > 1)
                    bloquearHojas = true;
            }
            
            buttonAddSheets.Enabled = bloquearHojas;
            // The four single-sheet buttons start disabled. Without a selected page or a selected
            // sheet in listaHojas they stay off, and the block below can only turn them on.
            buttonAddSheet.Enabled = false;
            
            buttonRemoveSheet.Enabled = false;

            btnMoveDown.Enabled = false;
            btnMoveUp.Enabled = false;

            if (pagina != null && this.listaHojas.ExisteHojaSeleccionada && ca != null)
            {
                int numNormal, numExtras, numSobrantes;
                ca.ContarHojasUtilizadas(out numNormal, out numExtras, out numSobrantes);

                int hojasNormales = ca.Hojas.ContarHojasNormales();
                int min, max;
                // DeterminarRangoHojas gives the allowed minimum and maximum sheet count. Only
                // normal sheets are counted against that range.
                ca.DeterminarRangoHojas(out min, out max);

                // The range and the current count are converted to pages. For example,
                // PaginasPorHoja 2, min 10, max 30 and 12 normal sheets give min_paginas 20,
                // actual_paginas 24 and max_paginas 60.
                int min_paginas = min * ca.PaginasPorHoja;
                int actual_paginas = hojasNormales * ca.PaginasPorHoja;
                int max_paginas = max * ca.PaginasPorHoja;

                // Adding stays possible while one more page still fits. In the example, 25 <= 60
                // enables it, and at 60 pages it is disabled.
                if (actual_paginas + 1 <= max_paginas)
                    buttonAddSheet.Enabled = true;

                // Removing needs at least one page to remain, must not drop below the minimum, and
                // applies only to a normal sheet. In the example, 23 >= 20 allows it, while at 20
                // pages 19 < 20 blocks it.
                if (actual_paginas - 1 > 0 &&
                    actual_paginas - 1 >= min_paginas && //no deja eliminar si estamos ya en el rango mínimo de hojas 
                    pagina.EsHojaNormal)
                    buttonRemoveSheet.Enabled = true;

                // The neighbouring pages come from ca.Hojas. They decide whether a swap in either
                // direction is possible.
                Fenvavik.ImageAlbum.Composicion.PaginaComposicionBase paginaSiguiente = ca.Hojas.PaginaSiguiente(pagina);
                Fenvavik.ImageAlbum.Composicion.PaginaComposicionBase paginaAnterior = ca.Hojas.PaginaAnterior(pagina);

                // Moving down needs the album's DeshabilitarMenuPlantillas to be false, and both
                // the selected page and the next page must be normal sheets. Moving up applies the
                // same rule to the previous page.
                if (!ca.Album.DeshabilitarMenuPlantillas &&
                	pagina != null && paginaSiguiente != null && pagina.EsHojaNormal && paginaSiguiente.EsHojaNormal)
                    btnMoveDown.Enabled = true;
                if (!ca.Album.DeshabilitarMenuPlantillas &&
                	pagina != null && paginaAnterior != null && pagina.EsHojaNormal && paginaAnterior.EsHojaNormal)
                    btnMoveUp.Enabled = true;
            }

            // The command registry gets the same states as the buttons, so any other control bound
            // to these commands agrees with the toolbar.
            this.Comandos.HabilitarComando(IdComando.MOVER_HOJA_ARRIBA_SELECCIONADA, btnMoveUp.Enabled);
            this.Comandos.HabilitarComando(IdComando.MOVER_HOJA_ABAJO_SELECCIONADA, btnMoveDown.Enabled);
            this.Comandos.HabilitarComando(IdComando.ELIMINAR_HOJA_SELECCIONADA, buttonRemoveSheet.Enabled);
            this.Comandos.HabilitarComando(IdComando.AGREGAR_HOJA_SELECCIONADA, buttonAddSheet.Enabled);

            // Disabled buttons are drawn faded with AlphaLevel 75, enabled ones fully opaque with
            // 255.
            buttonAddSheets.Appearance.AlphaLevel = buttonAddSheets.Enabled ? (short)255 : (short)75;
            buttonAddSheet.Appearance.AlphaLevel = buttonAddSheet.Enabled ? (short)255 : (short)75;
            btnMoveUp.Appearance.AlphaLevel = btnMoveUp.Enabled ? (short)255 : (short)75;
            btnMoveDown.Appearance.AlphaLevel = btnMoveDown.Enabled ? (short)255 : (short)75;
            buttonRemoveSheet.Appearance.AlphaLevel = buttonRemoveSheet.Enabled ? (short)255 : (short)75;

            // Drag reordering in the sheet list is governed by the same DeshabilitarMenuPlantillas
            // flag that gates the move buttons.
            this.listaHojas.PermitirOrdenacion = !ca.Album.DeshabilitarMenuPlantillas;
        }

        /// <summary>
        /// Sets the previous/next page commands. Both flags start equal to
        /// ExistePaginaSeleccionada, so with no selected page both end up false.
        /// </summary>
        private void HabilitarComandosHoja()
        {
            bool paginaSiguiente = this.ExistePaginaSeleccionada;
            bool paginaAnterior = this.ExistePaginaSeleccionada;

            if (this.ExistePaginaSeleccionada)
            {
                // When a page is selected, the flags are overwritten by whether that page has a
                // previous or next page. At the first page, for example, ANTERIOR is disabled.
                Fenvavik.ImageAlbum.Composicion.PaginaComposicionBase pagina = this.ObtenerPaginaSeleccionada();
                paginaAnterior = pagina.ExistePaginaAnterior;
                paginaSiguiente = pagina.ExistePaginaSiguiente;
            }

            this.Comandos.HabilitarComando(IdComando.ANTERIOR, paginaAnterior);
            this.Comandos.HabilitarComando(IdComando.SIGUIENTE, paginaSiguiente);
           
        }

        /// <summary>
        /// Photo commands need a selected page and a photo selected in listaFotos. The other
        /// conditions below narrow this further.
        /// </summary>
        private void HabilitarComandosFotos()
        {
            bool comando = this.ExistePaginaSeleccionada && this.listaFotos.ExisteFotoSeleccionada;
            
            this.Comandos.HabilitarComando(IdComando.ELIMINAR_FOTO, comando);

            this.Comandos.HabilitarComando(IdComando.BUSCAR_FOTO, comando);
            // Find-next additionally needs busquedaFotos to be non-null.
            this.Comandos.HabilitarComando(IdComando.BUSCAR_FOTO_SIG, comando && this.busquedaFotos != null);

            //Existe marco de foto
            this.Comandos.HabilitarComando(IdComando.ASIGNAR_FOTO, comando && this.editorComposicion.EsMarcoFotoEditableSeleccionado);
        }

        /// <summary>
        /// Sets the remove, delete, insert and swap commands, plus the zoom, move and rotate group.
        /// </summary>
        private void HabilitarComandosEncuadre()
        {
            bool comando = this.ExistePaginaSeleccionada;

            // A selection made of a text frame does not count as a selection for these commands.
            bool existeSeleccion = this.ExistePaginaSeleccionada &&
                                   this.editorComposicion.ExisteSeleccion &&
                                   !this.editorComposicion.EsMarcoTextoSeleccionado;
            bool existeMarcoPapel = this.editorComposicion.SeleccionContieneMarcoPapel;
            // QUITAR is allowed when the selection has no paper frame, or when it has one but the
            // background is not locked. ELIMINAR and INSERTAR are refused whenever a paper frame
            // is in the selection.
            this.Comandos.HabilitarComando(IdComando.QUITAR, existeSeleccion && (!existeMarcoPapel || !this.EsFondoBloqueado));
            this.Comandos.HabilitarComando(IdComando.ELIMINAR, existeSeleccion && !existeMarcoPapel);
            this.Comandos.HabilitarComando(IdComando.INSERTAR, existeSeleccion && !existeMarcoPapel);
            // Swapping requires exactly two selected shapes. One or three shapes disable it.
            this.Comandos.HabilitarComando(IdComando.INTERCAMBIAR, existeSeleccion && (this.editorComposicion.CuentaFigurasSeleccionadas == 2));

            // All ten zoom, move and rotate commands follow the editor's answer for ZOOM_MAS. A
            // single query decides the whole group.
            comando = this.ExistePaginaSeleccionada && this.editorComposicion.EsComandoHabilitado(IdComando.ZOOM_MAS);

            this.Comandos.HabilitarComando(IdComando.ZOOM_TODO, comando);
            this.Comandos.HabilitarComando(IdComando.ZOOM_MAS, comando);
            this.Comandos.HabilitarComando(IdComando.ZOOM_MENOS, comando);
            this.Comandos.HabilitarComando(IdComando.ZOOM_ENCAJAR, comando);
            this.Comandos.HabilitarComando(IdComando.MOVER_O, comando);
            this.Comandos.HabilitarComando(IdComando.MOVER_E, comando);
            this.Comandos.HabilitarComando(IdComando.MOVER_N, comando);
            this.Comandos.HabilitarComando(IdComando.MOVER_S, comando);
            this.Comandos.HabilitarComando(IdComando.ROTAR_I, comando);
            this.Comandos.HabilitarComando(IdComando.ROTAR_D, comando);
        }

        /// <summary>
        /// Sets the photo-effect and auto-adjustment commands. Each apply command and its remove
        /// counterpart are made mutually exclusive for the selected image.
        /// </summary>
        private void HabilitarComandosEfectos()
        {
            bool comando = this.ExistePaginaSeleccionada;
            bool existeSeleccion = this.editorComposicion.ExisteSeleccion;
            // existefoto requires a selected page, a selection, and a selected frame that contains
            // an image.
            bool existefoto = comando && existeSeleccion &&
                                              this.editorComposicion.EsMarcoConImagenSeleccionado;

            this.Comandos.HabilitarComando(IdComando.RED_EYES, existefoto);
            this.Comandos.HabilitarComando(IdComando.RED_EYES_ISYS, existefoto);
            this.Comandos.HabilitarComando(IdComando.PERFECT_COLOR, existefoto);
            this.Comandos.HabilitarComando(IdComando.AJUSTAR_AVANZADO, existefoto);


            // The adjustment flags stay false unless a selected image is found. In that case every
            // apply command can be enabled and every remove command is off.
            bool ajustadaViesus = false;
            bool ajustadaMejoraAuto = false;
            bool ajustadaPerfecyyClear = false;
            bool usarAjuste = false;
            if (existefoto && editorComposicion.EsMarcoConImagenSeleccionado)
            {
                Fenvavik.ImageAlbum.Catalogacion.Imagenes.ArchivoCatalogoImagenes imagenSeleccionada = editorComposicion.ObtenerImagenSeleccionada();
                if (imagenSeleccionada != null)
                {
                    ListaOpAjusteImagen operaciones = imagenSeleccionada.Ajuste.Operaciones;
                    // Viesus counts as applied whenever automatic enhancement has not been
                    // deactivated in the image's operation list.
                    ajustadaViesus = !operaciones.TieneMejoraAutomaticaDesactivada;
                    ajustadaMejoraAuto = operaciones.TieneAjusteActivo(TipoOpAjusteImagen.Regular);
                    ajustadaPerfecyyClear = operaciones.TieneAjusteActivo(TipoOpAjusteImagen.PerfeytCollor);
                }
            }

            // usarAjuste is true when either the Regular or the PerfeytCollor adjustment is
            // active.
            usarAjuste = ajustadaMejoraAuto ? true : ajustadaPerfecyyClear;

            // With UsePerfectlyClear, PERFECT_COLOR is set again, replacing the value given a few
            // lines above, and it now also requires that no adjustment is active. Otherwise
            // AJUSTAR_AUTO receives that rule. For example, with Regular active the apply command
            // is disabled and QUITAR_AJUSTE_AUTO is enabled.
            if (modIDESK.DeskController.UsePerfectlyClear)
            {
                this.Comandos.HabilitarComando(IdComando.PERFECT_COLOR, existefoto && !usarAjuste);
            }
            else
            {
                this.Comandos.HabilitarComando(IdComando.AJUSTAR_AUTO, existefoto && !usarAjuste);
            }
            // The remove command is the exact opposite of the apply command whenever a photo is
            // selected, and it is off when no photo is selected.
            this.Comandos.HabilitarComando(IdComando.QUITAR_AJUSTE_AUTO, existefoto ? usarAjuste : false);


            // The same apply/remove pairing is used for Viesus, driven by ajustadaViesus.
            this.Comandos.HabilitarComando(IdComando.AJUSTAR_VIESUS, existefoto && !ajustadaViesus);
            this.Comandos.HabilitarComando(IdComando.QUITAR_AJUSTE_VIESUS, existefoto ? ajustadaViesus : false);

            // The colour effects reuse the editor's ZOOM_MAS answer rather than querying each
            // effect.
            comando = this.ExistePaginaSeleccionada && this.editorComposicion.EsComandoHabilitado(IdComando.ZOOM_MAS);

            this.Comandos.HabilitarComando(IdComando.SEPIA, comando);
            this.Comandos.HabilitarComando(IdComando.GRAYSCALE, comando);
            this.Comandos.HabilitarComando(IdComando.QUITAR_EFECTOS, comando);

            // All four opacity levels follow the editor's answer for OPACIDAD_25.
            comando = this.ExistePaginaSeleccionada && this.editorComposicion.EsComandoHabilitado(IdComando.OPACIDAD_25);

            this.Comandos.HabilitarComando(IdComando.OPACIDAD_25, comando);
            this.Comandos.HabilitarComando(IdComando.OPACIDAD_50, comando);
            this.Comandos.HabilitarComando(IdComando.OPACIDAD_75, comando);
            this.Comandos.HabilitarComando(IdComando.OPACIDAD_100, comando);
        }

        /// <summary>
        /// Sets the edit commands and rewrites the undo/redo tooltips. It also shows or hides the
        /// Guardar tool.
        /// </summary>
        private void HabilitarComandosEdicion()
        {
            string ultimoTipo = string.Empty;

            UltraToolbarsManager toolbarsManager = this.ObtenerToolbarsManager();

            bool comando = this.ExistePaginaSeleccionada;
            // A locked design blocks only the commands that change content: paste, delete and cut.
            // Select all, copy, undo and redo ignore the lock.
            bool comandoDiseñoPermitido = comando && !this.EsDiseñoBloqueado;

            comando = this.ExistePaginaSeleccionada && this.editorComposicion.EsComandoHabilitado(IdComando.SELECCIONAR_TODO);
            this.Comandos.HabilitarComando(IdComando.SELECCIONAR_TODO, comando);

            comando = this.ExistePaginaSeleccionada && this.editorComposicion.EsComandoHabilitado(IdComando.EDITAR_COPIAR);
            this.Comandos.HabilitarComando(IdComando.EDITAR_COPIAR, comando);

            comando = this.ExistePaginaSeleccionada && comandoDiseñoPermitido && this.editorComposicion.EsComandoHabilitado(IdComando.EDITAR_PEGAR);
            this.Comandos.HabilitarComando(IdComando.EDITAR_PEGAR, comando);

            ultimoTipo = string.Empty;
            // This overload also returns, through ultimoTipo, the type of the action that redo
            // would apply. That type is used in the tooltip.
            comando = this.ExistePaginaSeleccionada && this.editorComposicion.EsComandoHabilitado(IdComando.EDITAR_REHACER, out ultimoTipo);
            this.Comandos.HabilitarComando(IdComando.EDITAR_REHACER, comando);

            // Sustituir TOOLTIP del comando si existe el control
            string clave = IdComando.EDITAR_REHACER.ToString();
            // The tooltip is replaced only if a tool with that key exists. When redo is enabled,
            // it reads the literal, a space, and the translated, lowercased action type. When
            // disabled, it shows just the literal, so no stale action name remains.
            if (toolbarsManager.Tools.Exists(clave))
            {
                ToolBase tool = toolbarsManager.Tools[clave];
                tool.SharedProps.ToolTipText = comando
                    ? (LiteralesAplicacion.ComandoRehacer + " " + this.Traductor.Traducir(ultimoTipo).ToLower())
                    : (LiteralesAplicacion.ComandoRehacer);
            }

            ultimoTipo = string.Empty;
            // Undo follows the same pattern, with its own ultimoTipo returned by the editor.
            comando = this.ExistePaginaSeleccionada && this.editorComposicion.EsComandoHabilitado(IdComando.EDITAR_DESHACER, out ultimoTipo);
            this.Comandos.HabilitarComando(IdComando.EDITAR_DESHACER, comando);

            clave = IdComando.EDITAR_DESHACER.ToString();
            if (toolbarsManager.Tools.Exists(clave))
            {
                ToolBase tool = toolbarsManager.Tools[clave];
                tool.SharedProps.ToolTipText = comando
                    ? (LiteralesAplicacion.ComandoDeshacer + " " + this.Traductor.Traducir(ultimoTipo).ToLower())
                    : (LiteralesAplicacion.ComandoDeshacer);
            }

            comando = this.ExistePaginaSeleccionada && comandoDiseñoPermitido && this.editorComposicion.EsComandoHabilitado(IdComando.EDITAR_ELIMINAR);
            this.Comandos.HabilitarComando(IdComando.EDITAR_ELIMINAR, comando);

            comando = this.ExistePaginaSeleccionada && comandoDiseñoPermitido && this.editorComposicion.EsComandoHabilitado(IdComando.EDITAR_CORTAR);
            this.Comandos.HabilitarComando(IdComando.EDITAR_CORTAR, comando);


            // El comando Guardar solo estara disponible para el nuevo JOB
            bool nuevoJob = this.ObtenerModelo().EsNuevoJob();
            
            clave = IdComando.GUARDAR.ToString();
            
            if (toolbarsManager.Tools.Exists(clave))
            {
                ToolBase tool = toolbarsManager.Tools[clave];
                // Guardar is shown or hidden (not enabled or disabled), according to the model's
                // EsNuevoJob.
                tool.SharedProps.Visible = nuevoJob;
            }
        }

        /// <summary>
        /// Sets the design commands. Adding frames needs only a selected page and an unlocked
        /// design.
        /// </summary>
        private void HabilitarComandosDiseño()
        {
            bool comando = this.ExistePaginaSeleccionada;
            bool comandoDiseñoPermitido = comando && !this.EsDiseñoBloqueado;

            this.Comandos.HabilitarComando(IdComando.AGREGAR_MARCO_FOTO, comandoDiseñoPermitido);
            this.Comandos.HabilitarComando(IdComando.AGREGAR_MARCO_TEXTO, comandoDiseñoPermitido);

            // The seven alignment commands share the editor's answer for ALINEAR_N. Each group
            // below likewise takes one representative command's answer.
            comando = this.ExistePaginaSeleccionada && comandoDiseñoPermitido && this.editorComposicion.EsComandoHabilitado(IdComando.ALINEAR_N);

            this.Comandos.HabilitarComando(IdComando.ALINEAR_N, comando);
            this.Comandos.HabilitarComando(IdComando.ALINEAR_S, comando);
            this.Comandos.HabilitarComando(IdComando.ALINEAR_E, comando);
            this.Comandos.HabilitarComando(IdComando.ALINEAR_O, comando);
            this.Comandos.HabilitarComando(IdComando.ALINEAR_C, comando);
            this.Comandos.HabilitarComando(IdComando.ALINEAR_H, comando);
            this.Comandos.HabilitarComando(IdComando.ALINEAR_V, comando);

            comando = this.ExistePaginaSeleccionada && comandoDiseñoPermitido && this.editorComposicion.EsComandoHabilitado(IdComando.CENTRAR);

            this.Comandos.HabilitarComando(IdComando.CENTRAR, comando);
            this.Comandos.HabilitarComando(IdComando.CENTRAR_V, comando);
            this.Comandos.HabilitarComando(IdComando.CENTRAR_H, comando);
            
			// Rotation by 90 and 15 degrees, in both directions, and all four flip commands follow
			// the answer for ROTAR_90.
			comando = this.ExistePaginaSeleccionada && comandoDiseñoPermitido && this.editorComposicion.EsComandoHabilitado(IdComando.ROTAR_90);
            
            this.Comandos.HabilitarComando(IdComando.ROTAR_90, comando);
            this.Comandos.HabilitarComando(IdComando.ROTAR_15, comando);
            this.Comandos.HabilitarComando(IdComando.ROTAR_15N, comando);
            this.Comandos.HabilitarComando(IdComando.VOLTEAR_E, comando);
            this.Comandos.HabilitarComando(IdComando.VOLTEAR_O, comando);
            
            this.Comandos.HabilitarComando(IdComando.VOLTEAR_H, comando);
            this.Comandos.HabilitarComando(IdComando.VOLTEAR_V, comando);

            comando = this.ExistePaginaSeleccionada && comandoDiseñoPermitido && this.editorComposicion.EsComandoHabilitado(IdComando.ENVIAR_ATRAS);

            this.Comandos.HabilitarComando(IdComando.ENVIAR_ATRAS, comando);
            this.Comandos.HabilitarComando(IdComando.ENVIAR_AL_FRENTE, comando);

            comando = this.ExistePaginaSeleccionada && comandoDiseñoPermitido && this.editorComposicion.EsComandoHabilitado(IdComando.IGUALAR);

            this.Comandos.HabilitarComando(IdComando.IGUALAR, comando);
            this.Comandos.HabilitarComando(IdComando.IGUALAR_H, comando);
            this.Comandos.HabilitarComando(IdComando.IGUALAR_V, comando);

            comando = this.ExistePaginaSeleccionada && comandoDiseñoPermitido && this.editorComposicion.EsComandoHabilitado(IdComando.FORMA_RECTANGULO);

            this.Comandos.HabilitarComando(IdComando.FORMA_RECTANGULO, comando);
            this.Comandos.HabilitarComando(IdComando.FORMA_ELIPSE, comando);

            comando = this.ExistePaginaSeleccionada && comandoDiseñoPermitido && this.editorComposicion.EsComandoHabilitado(IdComando.QUITAR_BORDES);

            this.Comandos.HabilitarComando(IdComando.QUITAR_BORDES, comando);

            // The border colour and widths, and removing the shadow, follow the editor's answer
            // for SOMBRA.
            comando = this.ExistePaginaSeleccionada && comandoDiseñoPermitido && this.editorComposicion.EsComandoHabilitado(IdComando.SOMBRA);

            this.Comandos.HabilitarComando(IdComando.SOMBRA, comando);
            this.Comandos.HabilitarComando(IdComando.BORDES_COLOR, comando);
            this.Comandos.HabilitarComando(IdComando.BORDES_1, comando);
            this.Comandos.HabilitarComando(IdComando.BORDES_2, comando);
            this.Comandos.HabilitarComando(IdComando.BORDES_3, comando);
            this.Comandos.HabilitarComando(IdComando.BORDES_4, comando);
            this.Comandos.HabilitarComando(IdComando.BORDES_5, comando);
            this.Comandos.HabilitarComando(IdComando.BORDES_6, comando);
            this.Comandos.HabilitarComando(IdComando.QUITAR_SOMBRA, comando);

            // Removing a mask is not blocked by EsDiseñoBloqueado. It needs only a selected page
            // and the editor's consent.
            comando = this.ExistePaginaSeleccionada && this.editorComposicion.EsComandoHabilitado(IdComando.QUITAR_MASCARA);

            this.Comandos.HabilitarComando(IdComando.QUITAR_MASCARA, comando);
        }

        private void HabilitarMenus()
        {
            // The toolbars manager is fetched once and passed to HabilitarMenu for each submenu id
            // in turn.
            UltraToolbarsManager toolbarsManager = this.ObtenerToolbarsManager();

            //Habilitar submenus
            this.HabilitarMenu(toolbarsManager, IdMenu.MenuEfectos);
            this.HabilitarMenu(toolbarsManager, IdMenu.MenuMarco);
            this.HabilitarMenu(toolbarsManager, IdMenu.MenuIgualar);
            this.HabilitarMenu(toolbarsManager, IdMenu.MenuCentrar);
            this.HabilitarMenu(toolbarsManager, IdMenu.MenuAlinear);
            this.HabilitarMenu(toolbarsManager, IdMenu.MenuOrganizar);
            this.HabilitarMenu(toolbarsManager, IdMenu.MenuEdicion);
            this.HabilitarMenu(toolbarsManager, IdMenu.MenuAjustes);
            this.HabilitarMenu(toolbarsManager, IdMenu.MenuAgregar);
            this.HabilitarMenu(toolbarsManager, IdMenu.MenuFotos);
            this.HabilitarMenu(toolbarsManager, IdMenu.MenuBordes);
            this.HabilitarMenu(toolbarsManager, IdMenu.MenuSombras);


        }

        #endregion

        /// <summary>
        /// Configures the editor, the photo and sheet lists, the palettes and the text editor form.
        /// It finishes by calling PrepararHerramientas.
        /// </summary>
        private void PrepararControles()
        {
            UltraToolbarsManager toolbarsManager = this.ObtenerToolbarsManager();

            // menu contexto de editar
            toolbarsManager.SetContextMenuUltra(this.editorComposicion, IdMenu.MenuContextoEditar.ToString());

            // parametros del control inicial
            this.editorComposicion.TextoDescargandoImagen = LiteralesAplicacion.DescargandoImagen;

            // New text frames take their default font from the desk appearance settings.
            this.editorComposicion.FuenteMarcosTexto = GetDeskAppearance().DefaultTextFrameFont;

            // parametros paleta herramientas
            PaletaHerramientasEditor paletaHerramientasEditor = this.editorComposicion.PaletaHerramientas;
            paletaHerramientasEditor.ToolTipRotarDer = LiteralesAplicacion.ToolTipRotarDer;
            paletaHerramientasEditor.ToolTipRotarIzq = LiteralesAplicacion.ToolTipRotarIzq;
            paletaHerramientasEditor.ToolTipZoomMas = LiteralesAplicacion.ToolTipZoomMas;
            paletaHerramientasEditor.ToolTipZoomMenos = LiteralesAplicacion.ToolTipZoomMenos;
            paletaHerramientasEditor.ToolTipZoomTodo = LiteralesAplicacion.ToolTipZoomTodo;
            paletaHerramientasEditor.ToolTipEncajar = LiteralesAplicacion.ToolTipEncajar;
            paletaHerramientasEditor.ToolTipQuitarFoto = LiteralesAplicacion.ToolTipQuitarFoto;
            paletaHerramientasEditor.ToolTipEditarFoto = LiteralesAplicacion.ToolTipEditarFoto;

            // parametros paleta navegacion
            PaletaNavegacionPaginas paletaNavegaPaginaIzq = this.editorComposicion.PaletaNavegacionPaginasIzq;
            paletaNavegaPaginaIzq.ToolTipPaginaSiguiente = LiteralesAplicacion.ToolTipPaginaSiguiente;
            paletaNavegaPaginaIzq.ToolTipPaginaAnterior = LiteralesAplicacion.ToolTipPaginaAnterior;

            PaletaNavegacionPaginas paletaNavegaPaginaDer = this.editorComposicion.PaletaNavegacionPaginasDer;
            paletaNavegaPaginaDer.ToolTipPaginaSiguiente = LiteralesAplicacion.ToolTipPaginaSiguiente;
            paletaNavegaPaginaDer.ToolTipPaginaAnterior = LiteralesAplicacion.ToolTipPaginaAnterior;

            // The controller is cast to ControladorIDeskAlbum to reach the desk controller.
            PhotoProducts.Albums.iDeskAlbumControler controlIDESKALBUM = ((ControladorIDeskAlbum)this.ObtenerControlador()).ObtenerDeskController();
            if (controlIDESKALBUM != null)
            {
                // When the desk controller is null, the palette's EdicionAvanzadaActiva keeps
                // whatever value it already had.
                paletaHerramientasEditor.EdicionAvanzadaActiva = controlIDESKALBUM.AdvancedEdit;
            }

            // The size slider starts at the thumbnail width, so it matches the thumbnails the
            // photo list is given on the next line.
            this.trackImageSize.Value = EstiloPresentacion.TamañoMiniaturaImagenes.Width;
            listaFotos.TamañoMiniaturas = EstiloPresentacion.TamañoMiniaturaImagenes;
            listaFotos.Alignment = ListViewAlignment.Top;
            listaFotos.AutoArrange = true;
            listaFotos.TextoDescargandoImagen = LiteralesAplicacion.DescargandoImagen;
            listaFotos.TextoImagenNoDisponible = LiteralesAplicacion.ImagenNoDisponible;
            listaFotos.TextoImagenEnUso = LiteralesAplicacion.ImagenEnUso;

            // menu contexto de fotos
            toolbarsManager.SetContextMenuUltra(this.listaFotos, IdMenu.MenuContextoFotos.ToString());

            // menu contexto de paginas
            toolbarsManager.SetContextMenuUltra(this.listaHojas, IdMenu.MenuContextoPaginas.ToString());
            this.PrepararControlMaterial();
            this.listaFotos.ColorSeleccionado = EstiloPresentacion.ColorSeleccionListas;
            this.listaHojas.ColorSeleccionado = EstiloPresentacion.ColorSeleccionListas;
            // The sheet list's marker uses a fixed RGB colour, unlike the selection colour, which
            // comes from EstiloPresentacion.
            this.listaHojas.ColorMarcador = Color.FromArgb(78, 96, 105);
            this.listaHojas.TamañoMiniaturas = EstiloPresentacion.TamañoMiniaturaHojas;

            // The text editor form is obtained from the controller and owned by the view's form.
            // In WinForms an owned form stays above its owner and is minimised with it.
            this.editorTexto = this.ObtenerControlador().ObtenerFormEditorTexto();
            this.editorTexto.Owner = this.Formulario;
            // It opens at a fixed position of 190, 72, then is bound to the composition editor
            // through AsociarEditor.
            this.editorTexto.Location = new Point(190, 72);
            this.editorTexto.AsociarEditor(this.editorComposicion);


            // PrepararHerramientas runs last, after the lists, palettes and text editor above have
            // been set up.
            this.PrepararHerramientas();
        }
    }
}
