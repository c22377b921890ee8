using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Fenvavik.Util.Traza;
using Fenvavik.Util.Validacion;
using Fenvavik.Aplicacion.Operacion;
using Fenvavik.ImageAlbum;
using Fenvavik.ImageAlbum.Composicion;
using Fenvavik.ImageAlbum.Catalogacion;
using Fenvavik.ImageAlbum.Catalogacion.Imagenes;
using Fenvavik.ImageAlbum.Controles.ListaFotosAlbum;
using Fenvavik.ImageAlbum.Productos;
using iDeskAlbum.Idiomas;
using iDeskAlbum.Operacion;
using iDeskAlbum.Presentacion.Dialogos;
using iDeskAlbum.Presentacion.Formularios;

namespace iDeskAlbum.Presentacion.Vistas
{
	/// <summary>
	/// The gift editor's showing, command and event handlers (as the composition editor's).
	/// </summary>
	public partial class VistaEditarGift
	{
        protected override void AlMostrarVista()
        {
            // CargandoDatos stays true while the material, the bars and the summary are loaded,
            // and is cleared before the controller is attached and the commands are enabled.
            this.CargandoDatos = true;

            this.LoadFormAppearance();
            this.CargarMaterial();
            this.MostrarBarras();
            this.OcultarPanelTeclado();
            this.ImprimirSumario();
            this.ImprimirEstadisticaCorta();
            this.CargandoDatos = false;

            this.editorComposicion.AsociarControlador(this.ObtenerControlador());
            this.listaDiseños.SetItemsSpacing(EstiloPresentacion.MiniaturasSpacingDiseños.Width, EstiloPresentacion.MiniaturasSpacingDiseños.Height);
            this.HabilitarComandos();

            // PAGINA_PRIMERA is deferred rather than run here, so the first page is selected after
            // the view has finished showing; its handler returns early unless the view is visible.
            this.Comandos.DiferirComando(Operacion.IdComando.PAGINA_PRIMERA);
        }

        protected override void LoadFormAppearance()
        {
            this.ObtenerFormulario().ShowHeader = false;
            this.ObtenerFormulario().ShowHeaderTitle = false;
            this.ObtenerFormulario().ShowFooter = true;
            this.ObtenerFormulario().ShowLeftButton = true;
            this.ObtenerFormulario().ShowRightButton = true;

            this.ObtenerFormulario().HeaderText = "";
            this.ObtenerFormulario().FooterText = "";
            this.ObtenerFormulario().LeftButtonText = LiteralesAplicacion.BotonCancelar;
            this.ObtenerFormulario().RightButtonText = LiteralesAplicacion.BotonFinalizar;

            this.ObtenerFormulario().ButtonLeft.Appearance.Image = this.LoadBitmap(this.commonAppearance.AppBtnStyle1Image_Cancel);
            this.ObtenerFormulario().ButtonLeft.HotTrackAppearance.Image = this.LoadBitmap(this.commonAppearance.AppBtnStyle1Image_Cancel_ro);
            this.ObtenerFormulario().ButtonRight.Appearance.Image = this.LoadBitmap(this.commonAppearance.AppBtnStyle1Image_NextRight);
            this.ObtenerFormulario().ButtonRight.HotTrackAppearance.Image = this.LoadBitmap(this.commonAppearance.AppBtnStyle1Image_NextRight_ro);

            this.ctrlOrdenarLista1.ButtonText = LiteralesAplicacion.BotonOrdenarImagenesPor;
        }

        protected override void AlOcultarVista()
        {
            this.OcultarBarras();
            this.OcultarPanelTeclado();
        }

        private void MostrarBarras()
        {

            UltraToolbar valueToolbar = this.ObtenerToolbar(Operacion.IdToolbar.ToolbarEditar);
            if (valueToolbar != null)
            {
                valueToolbar.Visible = true;
            }


        }

        private void OcultarBarras()
        {
            UltraToolbar valueToolbar = this.ObtenerToolbar(Operacion.IdToolbar.ToolbarEditar);
            if (valueToolbar != null)
            {
                valueToolbar.Visible = false;
            }
        }

        //-----------------------------------------------------------------------------
        // Métodos de edición
        //-----------------------------------------------------------------------------

        private void CargarMaterial()
        {
            // Any failure while loading material is recorded in the trace and swallowed, so the
            // view still opens with whatever lists were loaded.
            try
            {
                this.CargarCliparts();
                this.editorTexto.CargarMaterial();

            }
            catch (Exception ex)
            {
                this.Traza.RegistrarExcepcion(AmbitoTraza.Aplicacion, ex);
            }
        }
        private void CargarCliparts()
        {
            try
            {

                Modelo modelo = this.ObtenerModelo();
                if (!modelo.CatalogoCliparts.EsVacio)
                {
                    this.listaCliparts.CargarCatalogo(modelo.Album.GestorImagenes, modelo.CatalogoCliparts);

                    this.comboCliparts.BeginUpdate();
                    try
                    {
                        this.comboCliparts.Items.Clear();

                        IList carpetas = modelo.CatalogoCliparts.CarpetaRaiz.Carpetas;
                        this.CargarComboMaterial(this.comboCliparts.Items, carpetas, "CategoriaCliparts", "Cliparts");
                        this.comboCliparts.SelectedIndex = 0;
                    }
                    finally
                    {
                        this.comboCliparts.EndUpdate();
                    }
                }

                this.listaCliparts.SetItemsSpacing(EstiloPresentacion.MiniaturasSpacingCliparts.Width, EstiloPresentacion.MiniaturasSpacingCliparts.Height);

            }
            catch (Exception ex)
            {
                this.Traza.RegistrarExcepcion(AmbitoTraza.Aplicacion, ex);
            }
        }
        private void CargarComboMaterial(ValueListItemsCollection combo, IList carpetas, string literalBase, string tituloBase)
        {

            // Entry 0 is the "all" item with a null folder, and CargarFondos and CargarCliparts
            // select index 0 right after, so the combo always opens showing every element. Folders
            // start at entry 1.
            combo.Add(null, LiteralesAplicacion.Todo);

            int index = 0;
            string literal, titulo;
            fenvavik.ProductModel.Material.Material material;
            foreach(ItemCatalogoMaterial carpeta in carpetas)
            {

                // Folders whose name gives no index are skipped, so the position of a folder in
                // the combo can differ from its position in the catalogue.
                index = this.ObtenerIndiceCarpeta(carpeta);
                if (index <= 0)
                {
                    continue;
                }

                // The translation key and its fallback title are built from the same index. With
                // literalBase "CategoriaFondos", tituloBase "Backgrounds" and index 3, the key is
                // "CategoriaFondos3" and the fallback text is "Backgrounds 3".
                literal = string.Format("{0}{1}", literalBase, index);
                titulo = string.Format("{0} {1}", tituloBase, index);

                // A matching material name, when a material list exists, takes precedence over the
                // translated literal; folders with no matching material still get the literal.
                if (this.materialList == null)
                {
                    combo.Add(carpeta, this.Traductor.Traducir(literal, titulo));
                }
                else
                {
                    material = this.BuscarMaterialPorCarpeta(carpeta);

                    if (material != null)
                    {
                        combo.Add(carpeta, material.MaterialName);
                    }
                    else
                    {
                        combo.Add(carpeta, this.Traductor.Traducir(literal, titulo));   
                    }
                }
            }
        }

        /// <summary>
        /// Returns the first material whose folder path matches the folder key once every backslash
        /// is removed from both and case is ignored. For example "Fondos\Album1" and "fondosalbum1"
        /// match. Returns null when nothing matches.
        /// </summary>
        private fenvavik.ProductModel.Material.Material BuscarMaterialPorCarpeta(ItemCatalogoMaterial carpeta)
        {
            string clave1, clave2;
            foreach(fenvavik.ProductModel.Material.Material material in this.materialList)
            {
                // Removing the separators entirely, rather than normalising them, means that two
                // different paths whose letters join up the same way also compare equal.
                clave1 = material.MaterialFolderPath.Replace("\\", "");
                clave2 = carpeta.Clave.Replace("\\", "");

                if (string.Compare(clave1, clave2, true) == 0)
                {
                    return material;
                }
            }
            return null;
        }

        // Los índices de carpetas se corresponden sólo con los digitos que acompañan al
        // nombre de carpeta. Por ejemplo, en fotolibros cada album está en Album1, Album2...
        // por tanto los índices serán 1, 2...
        // Los posteriores a fotolibros no dependientes de productos siguen esta misma estructura.
        // Backgrounds1, Backgrounds2... Bakcground, Background_d... quedarán fuera del combo.
        private int ObtenerIndiceCarpeta(ItemCatalogoMaterial carpeta)
        {
            // The index is the run of trailing digits of the folder name, and it is only read when
            // at least one digit sits to the right of a non-digit. With "Album12" it gives 12;
            // with "Background" or "Background_d" it gives 0, so the folder is left out of the
            // combo.
            string nombre = carpeta.Nombre;

            // Buscando el primer caracter que no es número por la derecha.
            int len = nombre.Length-1;
            for (int i = len; i >= 0; i--)
            {
                char character = nombre[i];

                // The condition i < len skips the last character, so a name that ends in a
                // non-digit falls through to 0 instead of parsing an empty string. A name made
                // only of digits, such as "12", never meets a non-digit and also returns 0.
                if (!char.IsDigit(character) && (i < len))
                {
                    // El caracter no es número. Partimos los números a la derecha
                    // y devolvemos su valor numérico.
                    return LectorValor.LeerI(nombre.Substring(i+1), /*valorDefecto*/0);
                }
            }
            // Zero is the rule for "no index": an empty name, a name with no trailing digits, and
            // a name made only of digits all land here, and CargarComboMaterial skips any index of
            // 0 or below.
            return 0;
        }

        //-----------------------------------------------------------------------------
        // Ordenación de lista de fotos
        //-----------------------------------------------------------------------------

        private void OrdenarFotos(TipoOrdenacionFotos tipo)
        {
            this.comparadorFotos.Ordenacion = tipo;
            this.listaFotos.OrdenarFotos(this.comparadorFotos);
        }

        //-----------------------------------------------------------------------------

        private void OcultarPanelTeclado()
        {
            if (this.editorTexto.Visible)
            {
                this.editorTexto.Hide();
            }
        }

        private void MostrarPanelTeclado()
        {
            this.editorTexto.EditarMarcoSeleccionado();
            if (!this.editorTexto.Visible)
            {
                this.editorTexto.BringToFront();
                this.editorTexto.Show();
            }
            this.editorTexto.Focus();
        }

        /// <summary>
        /// Keeps the page that is already selected; only when none is selected does it fall back to
        /// the first sheet.
        /// </summary>
        private void PaginaPrimera()
        {

            ComposicionAlbum composicion = this.ObtenerComposicion();

            PaginaComposicionBase pagina;
            if (composicion.ExistePaginaSeleccionada)
            {
                pagina = composicion.PaginaSeleccionada;
            }
            else
            {
                pagina = composicion.Hojas.Primera;
            }
            this.EstablecerPaginaSeleccionada(this.editorComposicion, pagina);
            this.EstablecerPagina(pagina);
        }

        /// <summary>
        /// A null page empties the design list and leaves the palettes as they are.
        /// </summary>
        public void EstablecerPagina(PaginaComposicionBase pagina)
        {
            if (pagina == null)
            {
                this.VaciarDiseños();
                return;
            }

            CargarDiseños(pagina);
            HabilitarPaletas(pagina);
        }

        private void HabilitarPaletas(PaginaComposicionBase pagina)
        {
            // Tabs are looked up by key and hidden instead of removed. The masks and cliparts tabs
            // follow the design lock, while the backgrounds tab follows the background lock.
            if (this.tcPaletaMaterial.Tabs.Exists("Mascaras"))
            {
                UltraTab uTab = this.tcPaletaMaterial.Tabs["Mascaras"];
                if (uTab != null)
                {
                    uTab.Visible = !pagina.EsDiseñoBloqueado;
                }
            }
            if (this.tcPaletaMaterial.Tabs.Exists("Cliparts"))
            {
                UltraTab uTab = this.tcPaletaMaterial.Tabs["Cliparts"];
                if (uTab != null)
                {
                    uTab.Visible = !pagina.EsDiseñoBloqueado;
                }
            }
            if (this.tcPaletaMaterial.Tabs.Exists("Fondos"))
            {
                UltraTab uTab = this.tcPaletaMaterial.Tabs["Fondos"];
                if (uTab != null)
                {
                    uTab.Visible = !pagina.EsFondoBloqueado;
                }
            }
        }

        private void HabilitarPaletasComposicion()
        {
            ComposicionAlbum composicion = this.ObtenerComposicion();
            if (composicion == null)
            {
                return;
            }

            // El método DeshabilitarMenuPlantillas oculta el panel de diseños y no carga los diseños para la composición cargada
            // Usado para DeshabilitarMenuPlantillas por defecto
            if (this.tcPaletaMaterial.Tabs.Exists("Diseños"))
            {
                UltraTab uTab = this.tcPaletaMaterial.Tabs["Diseños"];
                if (uTab != null)
                {
                    uTab.Visible = !composicion.Album.DeshabilitarMenuPlantillas;
                }
            }
        }

        public void VaciarDiseños()
        {
            this.listaDiseños.Vaciar();
        }

        private void CargarDiseños(PaginaComposicionBase pagina)
        {
            // When templates are disabled for the album the design list is not reloaded, so it
            // keeps what it held before.
            if (!pagina.Album.DeshabilitarMenuPlantillas)
            {
                this.listaDiseños.CargarPlantillas(pagina, /*validarMultiformato*/true);
            }
        }

        //-----------------------------------------------------------------------------
        // Panel de información
        //-----------------------------------------------------------------------------

        private void ImprimirSumario()
        {
            // This version does not check for null, unlike ImprimirEstadisticaCorta; it assumes a
            // composition with an album, a summary and a product already exist when the view is
            // shown.
            ComposicionAlbum composicion = this.ObtenerComposicion();
            Album album = composicion.Album;
            SumarioAlbum sumarioAlbum = album.ObtenerSumario();
            SumarioComposicion sumario = composicion.ObtenerSumario();

            PaginaComposicionBase valuePagina = this.ObtenerPaginaSeleccionada();

            // The price is worked out for a single copy of the order.
            decimal valueImporte = sumario.CalcularImportePedido(1);

            Producto producto = composicion.Producto;
            this.labelAlbum2.Text = producto.Nombre;
            this.labelPapel.Text = sumarioAlbum.Papel;
            this.labelPrecio.Text = string.Format(this.GetCurrencyFormat(), valueImporte);
            this.labelFotosMinimas.Text = sumario.FotosMinimo.ToString();
            this.labelFotosInsertadas.Text = sumario.FotosUtilizadas.ToString(); ;
            this.labelFotosMaximas.Text = sumario.FotosMaximo.ToString();
        }

        /// <summary>
        /// Builds the footer line and leaves it unchanged if the composition, summary, album,
        /// product or album summary is missing.
        /// </summary>
        private void ImprimirEstadisticaCorta()
        {
            ComposicionAlbum composicion = this.ObtenerComposicion();
            if (composicion == null)
            {
                return;
            }

            SumarioComposicion sumario = composicion.ObtenerSumario();
            if (sumario == null)
            {
                return;
            }

            Album album = composicion.Album;
            if (album == null)
            {
                return;
            }

            Producto producto = composicion.Producto;
            if (producto == null)
            {
                return;
            }

            SumarioAlbum sumarioAlbum = album.ObtenerSumario();
            if (sumarioAlbum == null)
            {
                return;
            }

            decimal importe = sumario.CalcularImportePedido(1);
            string valueImporte = string.Format(this.GetCurrencyFormat(), importe);

            int fotosMinimo = sumario.FotosMinimo;
            int fotosMaximo = sumario.FotosMaximo;

            int fotosRealesUtilizadas = sumario.FotosUtilizadas;

            // The eleven placeholders take the product name, the paper caption and paper, and then
            // four caption and value pairs: minimum photos, maximum photos, photos used and price.
            // The captions are read from the labels on screen, so they follow the display
            // language.
            string texto = "{0} ({1} {2}). {3}: {4}. {5}: {6}. {7}: {8}. {9}: {10}";
            string literal = string.Format(texto,
                                           producto.Nombre,
                                           this.ultraLabel8.Text, sumarioAlbum.Papel,
                                           this.ultraLabel12.Text, fotosMinimo,
                                           this.ultraLabel14.Text, fotosMaximo,
                                            this.ultraLabel13.Text, fotosRealesUtilizadas,
                                           this.ultraLabel22.Text, valueImporte);

            this.ObtenerFormulario().FooterText = literal;
        }

        private void ImprimirEstadistica()
        {
            if (!this.ExistePaginaSeleccionada)
            {
                return;
            }

            this.ImprimirEstadisticaCorta();

            ComposicionAlbum composicion = this.ObtenerComposicion();
            SumarioComposicion sumario = composicion.ObtenerSumario();

            decimal importe = sumario.CalcularImportePedido(1);

            this.labelPrecio.Text = string.Format(this.GetCurrencyFormat(), importe);
            this.labelFotosMinimas.Text = sumario.FotosMinimo.ToString();
            this.labelFotosInsertadas.Text = sumario.FotosUtilizadas.ToString();
            this.labelFotosMaximas.Text = sumario.FotosMaximo.ToString();
        }

        /// <summary>
        /// The selected page's gift frames are arranged before the summary is read, so the sheet
        /// count reflects that arrangement.
        /// </summary>
        private bool ComprobarPedido()
        {

            ComposicionAlbum composicion = this.ObtenerComposicion();
            if (composicion.ExistePaginaSeleccionada)
            {
                composicion.PaginaSeleccionada.OrganizarMarcosRegalo();
            }

            SumarioComposicion sumario = composicion.ObtenerSumario();
            int hojas = sumario.HojasUtilizadas;
            // Fewer sheets than the minimum shows a message and stops the move to review; equal to
            // the minimum passes.
            if (hojas < sumario.HojasMinimo)
            {

                using (DlgMensaje mensaje = new DlgMensaje())
                {
                    mensaje.Mostrar(this.ObtenerFormulario(),
                                    LiteralesAplicacion.FaltaHojasMinimo,
                                    LiteralesAplicacion.BotonContinuar);

                }
                return false;
            }

            return true;
        }

        //-----------------------------------------------------------------------------
        // Tratamiento de comandos
        //-----------------------------------------------------------------------------

        /// Cancelar y borrar cambios
        private void CancelarEdicion()
        {
            // The composer is emptied before the next command is deferred, so nothing of the
            // discarded edit is left on screen whichever command follows.
            this.editorComposicion.Vaciar();

            Operacion.Modelo modelo = this.ObtenerModelo();
            // In default-template mode, cancelling ends the order; otherwise the order is
            // restarted.
            if (modelo.EsModoPlantillaPredeterminada)
            {
                this.Comandos.DiferirComando(Operacion.IdComando.CANCELAR_PEDIDO);
            }
            else
            {
                this.Comandos.DiferirComando(Operacion.IdComando.REINICIAR_PEDIDO);
            }
        }

        private void Cancelar()
        {

            // Continuar leaves the view open with no change. Both Cancelar and DescartarCambios
            // discard the edit, and GuardarCambios defers a save followed by an exit.
            TipoAccionSalida accion = this.ObtenerFormulario().ConfirmarSalida(true);

            switch (accion)
            {
                case TipoAccionSalida.Continuar:
                    {
                        break;
                    }
                case TipoAccionSalida.Cancelar:
                    {
                        CancelarEdicion();
                        break;
                    }
                case TipoAccionSalida.GuardarCambios:
                    {
                        Comandos.DiferirComando(IdComando.GUARDAR_Y_SALIR);
                        break;
                    }
                case TipoAccionSalida.DescartarCambios:
                    {
                        CancelarEdicion();
                        break;
                    }
            }

        }

        private void Atras()
        {
            this.Cancelar();
        }

        private void Continuar()
        {
            if (!this.ComprobarPedido())
            {
                return;
            }

            Comandos.DiferirComando(Operacion.IdComando.REVISAR_PEDIDO);
        }

        private void Guardar()
        {
            using (DlgGuardar dialogo = new DlgGuardar())
            {
                dialogo.Mostrar(this.ObtenerFormulario());
            }
            // The saved state is reported whatever the dialog returns.
            this.ObtenerControlador().NotificarEstadoOperacion(IdEstadoOperacion.Guardado);
        }

        //-----------------------------------------------------------------------------
        // Acciones
        //-----------------------------------------------------------------------------

        private void Invalidar(bool editor, bool hojas,
                                PaginaComposicionBase hoja,
                                bool fotos, ItemListaFotos foto)
        {
            // Nothing is invalidated and no pending change is flagged unless a page is selected.
            // The hojas and hoja arguments are not read here.
            if (!this.ExistePaginaSeleccionada)
            {
                return;
            }

            if (editor)
            {
                this.editorComposicion.Invalidate();
            }

            if (fotos)
            {
                this.listaFotos.InvalidarFoto(foto);
            }

            // Every invalidation through here marks the model as having unsaved changes, which the
            // exit confirmation can then act on.
            this.ObtenerModelo().ExistenCambiosPendientes = true;
        }

        private void AsignarFoto()
        {
            if (!this.EsVisible)
            {
                return;
            }

            if (!this.ExistePaginaSeleccionada)
            {
                return;
            }

            // Buscar foto seleccionada
            ItemListaFotos[] fotos = this.listaFotos.ObtenerFotosSeleccionadas();
            if (fotos.Length < 1)
            {
                return;
            }
            // Only the first selected photo is placed, even when several are selected.
            ItemListaFotos itemSeleccionado = fotos[0];
            ArchivoCatalogoImagenes archivo = itemSeleccionado.Archivo;
            if ((archivo == null) || !archivo.EsValido)
            {
                return;
            }

            // When the paper frame is selected the photo becomes the page background, and it is
            // refused if the background is locked.
            if (this.editorComposicion.EsMarcoPapelSeleccionado)
            {
                if (this.EsFondoBloqueado)
                {
                    return;
                }

                this.EstablecerImagenFondoPapel(this.editorComposicion, archivo);
                this.Invalidar(true, true, this.ObtenerPaginaSeleccionada(), true, itemSeleccionado);
            }
            else
            {
                if (!this.ExisteMarcoSeleccionado)
                {
                    return;
                }

                this.EstablecerImagenMarco(this.editorComposicion, archivo);
                this.Invalidar(true, true, this.ObtenerPaginaSeleccionada(), true, itemSeleccionado);

                // Buscar siguiente marco
                MarcoFoto marcoAnterior = this.ObtenerMarcoSeleccionado();
                MarcoFoto valueMarco = this.ObtenerComposicion().MarcoLibreSiguiente(marcoAnterior);
                if (valueMarco == null)
                {
                    return;
                }
                if (marcoAnterior.Hoja.Clave == valueMarco.Hoja.Clave)
                {
                    this.editorComposicion.SeleccionarMarco(valueMarco);
                    this.EstablecerMarcoSeleccionado(valueMarco);
                }
                else
                {
                    this.editorComposicion.SeleccionarMarco((MarcoFoto)null);
                    this.EstablecerMarcoSeleccionado((MarcoFoto)null);
                }

            }

        }

        #region comandos
        //**************************************************************************
        // Comandos
        //**************************************************************************

        void PAGINA_PRIMERA(object sender, EventArgs e)
        {
            // Evitar comandos recibidos con el evento deshabilitado
            if (!EsVisible)
            {
                return;
            }

            this.PaginaPrimera();
            this.HabilitarComandos();
        }

        void CAPA_FOTOS(object sender, EventArgs e)
        {
            // Evitar comandos recibidos con el evento deshabilitado
            if (!EsVisible)
            {
                return;
            }

            this.editorComposicion.ActivarCapa(CapasConocidas.Fotos);
        }

        void CAPA_FONDO(object sender, EventArgs e)
        {
            // Evitar comandos recibidos con el evento deshabilitado
            if (!EsVisible)
            {
                return;
            }

            this.editorComposicion.ActivarCapa(CapasConocidas.Papel);
        }

        void CAPA_CLIPART(object sender, EventArgs e)
        {
            // Evitar comandos recibidos con el evento deshabilitado
            if (!EsVisible)
            {
                return;
            }

            this.editorComposicion.ActivarCapa(CapasConocidas.Decoración);
        }

        void EDITAR_COPIAR(object sender, EventArgs e)
        {
            // Evitar comandos recibidos con el evento deshabilitado
            if (!EsVisible)
            {
                return;
            }

            this.editorComposicion.ProcesarComando(IdComando.EDITAR_COPIAR);
            this.HabilitarComandos();
        }

        void EDITAR_CORTAR(object sender, EventArgs e)
        {
            // Evitar comandos recibidos con el evento deshabilitado
            if (!EsVisible)
            {
                return;
            }

            this.editorComposicion.ProcesarComando(IdComando.EDITAR_CORTAR);
            this.HabilitarComandos();
        }

        void EDITAR_PEGAR(object sender, EventArgs e)
        {
            // Evitar comandos recibidos con el evento deshabilitado
            if (!EsVisible)
            {
                return;
            }

            this.editorComposicion.ProcesarComando(IdComando.EDITAR_PEGAR);
            this.HabilitarComandos();
        }

        void EDITAR_DESHACER(object sender, EventArgs e)
        {
            // Evitar comandos recibidos con el evento deshabilitado
            if (!EsVisible)
            {
                return;
            }

            this.editorComposicion.ProcesarComando(IdComando.EDITAR_DESHACER);
            this.HabilitarComandos();
        }

        void EDITAR_REHACER(object sender, EventArgs e)
        {
            // Evitar comandos recibidos con el evento deshabilitado
            if (!EsVisible)
            {
                return;
            }

            this.editorComposicion.ProcesarComando(IdComando.EDITAR_REHACER);
            this.HabilitarComandos();
        }

        void EDITAR_ELIMINAR(object sender, EventArgs e)
        {
            // Evitar comandos recibidos con el evento deshabilitado
            if (!EsVisible)
            {
                return;
            }

            this.editorComposicion.ProcesarComando(IdComando.EDITAR_ELIMINAR);
            this.HabilitarComandos();
        }

        void GUARDAR(object sender, EventArgs e)
        {
            // Evitar comandos recibidos con el evento deshabilitado
            if (!EsVisible)
            {
                return;
            }

            this.Guardar();
            this.HabilitarComandos();
        }

        void LEFT_BUTTON(object sender, EventArgs e)
        {
            // Evitar comandos recibidos con el evento deshabilitado
            if (!EsVisible)
            {
                return;
            }

            this.Cancelar();
        }

        void ATRAS(object sender, EventArgs e)
        {
            // Evitar comandos recibidos con el evento deshabilitado
            if (!EsVisible)
            {
                return;
            }

            this.Atras();
        }

        void RIGHT_BUTTON(object sender, EventArgs e)
        {
            // Evitar comandos recibidos con el evento deshabilitado
            if (!EsVisible)
            {
                return;
            }

            this.Continuar();
        }

        void COMANDO_FOTO(object sender, EventArgs e)
        {
            // Evitar comandos recibidos con el evento deshabilitado
            if (!EsVisible)
            {
                return;
            }

            // Photo commands need a selection and do nothing on a text frame.
            if (!this.editorComposicion.ExisteSeleccion)
            {
                return;
            }
            if (this.editorComposicion.EsMarcoTextoSeleccionado)
            {
                return;
            }

            // The plugin flag is set on the selected image frames before the command runs, so the
            // command sees the current AdvancedColor setting.
            this.AplicarPluginIsys(this.modIDESK.DeskController.AdvancedColor);

            // sender must be a Comando; any other sender makes this cast throw.
            Comando comando = (Comando)sender;
            this.editorComposicion.ProcesarComando(comando.Clave);
            this.Invalidar(true, true, this.ObtenerPaginaSeleccionada(), false, null);
            this.HabilitarComandos();
        }

        void COMANDO_DISEÑO(object sender, EventArgs e)
        {
            // Evitar comandos recibidos con el evento deshabilitado
            if (!EsVisible)
            {
                return;
            }

            Comando comando = (Comando)sender;
            this.editorComposicion.ProcesarComando(comando.Clave);
            this.HabilitarComandos();
        }

        private void AplicarPluginIsys(bool esAdvancedColor)
        {
            if (!this.editorComposicion.EsMarcoConImagenSeleccionado)
            {
                return;
            }
            
            // Only frames that hold an image get the flag; any other selected frames are skipped.
            foreach (MarcoComposicion marco in this.editorComposicion.ObtenerMarcosSeleccionados())
            {
                if (marco is MarcoConImagen)
                {
                    ((MarcoConImagen)marco).AjusteImagen.Operaciones.RequierePluginIsys = esAdvancedColor;
                }
            }
        }
        #endregion

        /// <summary>
        /// Comandos de visualización
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void VER(object sender, EventArgs e)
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
        private void AJUSTAR_AVANZADO(object sender, EventArgs e)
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
        private void AJUSTAR_AUTO(object sender, EventArgs e)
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

        private void PERFECT_COLOR(object sender, System.EventArgs e)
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

        private void RED_EYES_ISYS(object sender, EventArgs e)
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

        private void QUITAR_AJUSTE_AUTO(object sender, EventArgs e)
        {
            if (!EsVisible)
                return;

            if (!editorComposicion.ExisteSeleccion)
                return;

            if (editorComposicion.EsMarcoTextoSeleccionado)
                return;

            // Removal must use the same correction routine that applied it, chosen by the
            // AdvancedColor setting; using the other routine would not undo the adjustment.
            if (modIDESK.DeskController.AdvancedColor)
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
        private void INTERCAMBIAR(object sender, EventArgs e)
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
        private void INSERTAR(object sender, EventArgs e)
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
        private void ELIMINAR(object sender, EventArgs e)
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
        private void QUITAR(object sender, EventArgs e)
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
        private void ASIGNAR_FOTO(object sender, EventArgs e)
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
        private void AGREGAR_MARCO_FOTO(object sender, EventArgs e)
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
        private void AGREGAR_MARCO_TEXTO(object sender, EventArgs e)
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
        private void RED_EYES(object sender, EventArgs e)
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
        private void AGREGAR_ARCHIVOS(object sender, EventArgs e)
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
            openFileDialog1.Filter = LiteralesAplicacion.ArchivosDeImagen + " (*.bmp;*.jpg;*.png;*.tif;*.gif)|*.bmp;*.jpg;*.png;*.tif;*.gif";

            // Mostrar el diálogo de carga de imagenes
            DialogResult resultado = openFileDialog1.ShowDialog(Formulario);
            // Cancelling the dialog adds nothing to the catalogue.
            if (DialogResult.OK != resultado)
                return;

            // Añadir las imágenes a la lista
            CatalogoImagenes catalogoFotos = ObtenerCatalogoImagenes();
            catalogoFotos.AgregarArchivos(openFileDialog1.FileNames);
        }

        private void VARIANTES_ALBUM(object sender, EventArgs e)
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
        private void CatalogoImagenes_AlAgregarImagen(object sender, AgregarImagenEventArgs e)
        {
            // Catalogue events can arrive from a worker thread; the handler re-enters itself
            // through Invoke so the rest of the body only runs on the UI thread.
            if (InvokeRequired)
            {
                AgregarImagenEventHandler dlgt = new AgregarImagenEventHandler(CatalogoImagenes_AlAgregarImagen);
                Invoke(dlgt, new object[] { sender, e });
                return;
            }
        }

        private void CatalogoImagenes_AlDescargarImagen(object sender, DescargaImagenEventArgs e)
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

        private void CatalogarImagenes_Finalizada(object sender, TareaEventArgs e)
        {
            // When raised off the UI thread, the handler is re-invoked on it; loading the photo
            // list only happens inside the UI-thread branch.
            if (InvokeRequired)
            {
                TareaEventHandler dlgt = new TareaEventHandler(CatalogarImagenes_Finalizada);
                Invoke(dlgt, new object[] { sender, e });
            }
            else
            {
                // Cargar la lista de fotos
                if (e.Tarea.TieneError)
                    listaFotos.Vaciar(true);
                else
                    listaFotos.CargarCatalogo(ObtenerCatalogoImagenes());
            }

            // This runs on both paths, so on a worker thread it executes after the marshalled call
            // has already run on the UI thread, touching the control a second time off that
            // thread.
            listaFotos.SetItemsSpacing(EstiloPresentacion.MiniaturasSpacingImagenes.Width, EstiloPresentacion.MiniaturasSpacingImagenes.Height);
        }
        #endregion

        #region Gestion de eventos del editor de composicion
        private void editorComposicion_AlModificarDiseño(object sender, EventArgs e)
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

        private void editorComposicion_AlModificarSeleccion(object sender, EventArgs e)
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
        private void ctrlOrdenarLista1_SortList(object sender, iDeskAlbum.Controles.OrdenarLista.SortListEventArgs e)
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

        private void ultraButton_Click(object sender, EventArgs e)
        {
            // The command is deferred rather than run inline, so it executes after the click
            // handler returns.
            Comandos.DiferirComando(sender);
        }

        #region Gestión de eventos de Lista de Fotos
        private void listaFotos_DobleClickFoto(object sender, ListaFotosDobleClickFotoEventArgs e)
        {
            // Colocar la foto en el editor
            Comandos.DiferirComando(IdComando.ASIGNAR_FOTO);
        }
        #endregion

        #region Gestión de eventos de la Barra de Herramientas
        private void comboCapas_ToolValueChanged(object sender, ToolEventArgs e)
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

        private void buttonAddFiles_Click(object sender, EventArgs e)
        {
            Comandos.DiferirComando(IdComando.AGREGAR_ARCHIVOS);
        }
		private void VistaEditarGift_SizeChanged(object sender, System.EventArgs e)
		{
			if (editorComposicion != null) {
				// Errors from zooming, for example while the control is still being laid out, are
				// ignored so that resizing never fails.
				try {
					editorComposicion.ZoomTodo();
				} catch {
				}
			}
		}
	}
}
