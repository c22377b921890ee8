/*
 * Holds the part of the album and gift editors that both share. When the view is shown it loads
 * the palette material, shows the edit toolbar, fills the summary labels and footer, links the
 * composition editor to the controller and requests the first page. Choosing a page decides which
 * design templates are loaded and which palette tabs are visible, based on the page's locks. Each
 * command handler forwards its action to the composition editor and then calls the abstract
 * HabilitarComandos. Leaving goes through an exit confirmation, and finishing first checks the
 * minimum sheet count before the order review is requested.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections;
using System.ComponentModel.Design;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.Misc;
using Fenvavik.Util;
using Fenvavik.Util.Traza;
using Fenvavik.Util.Validacion;
using Fenvavik.Aplicacion.Operacion;
using Fenvavik.ImageAlbum;
using Fenvavik.ImageAlbum.Composicion;
using Fenvavik.ImageAlbum.Catalogacion;
using Fenvavik.ImageAlbum.Catalogacion.Imagenes;
using Fenvavik.ImageAlbum.Controles;
using Fenvavik.ImageAlbum.Controles.ListaFotosAlbum;
using Fenvavik.Aplicacion;
using Fenvavik.Util.Imagenes;
using Fenvavik.Util.Imagenes.Ajustes;
using Fenvavik.ImageAlbum.Productos;
using iDeskAlbum.Operacion;
using iDeskAlbum.Presentacion.Dialogos;
using iDeskAlbum.Presentacion.Formularios;
using iDeskAlbum.Presentacion.Controles;
using iDeskAlbum.Idiomas;

using Infragistics.Win.UltraWinTabControl;

namespace iDeskAlbum.Presentacion.Vistas
{
    /// <summary>
    /// Base of the composition and gift editors: the showing, command and event handlers they
    /// share, with the controls those handlers touch. Each editor's InitializeComponent creates
    /// and places these controls.
    /// </summary>
    public abstract partial class VistaEditarComposerBase : VistaEditarBase
    {
        #region Miembros

        /// <summary>
        /// The controls below are created and placed by each editor's InitializeComponent; this
        /// class only reads and updates them.
        /// </summary>
        protected Infragistics.Win.UltraWinToolbars.ComboBoxTool comboCapas;
        protected Fenvavik.ImageAlbum.Controles.EditorComposicion.CtrlEditorComposicion editorComposicion;
        protected Fenvavik.ImageAlbum.Controles.ListaFotosAlbum.CtrlListaFotosAlbum listaFotos;
        protected Infragistics.Win.Misc.UltraLabel labelPapel;
        /// <summary>
        /// The captions of ultraLabel8, ultraLabel12, ultraLabel13, ultraLabel14 and ultraLabel22
        /// are reused as the field names in the footer summary built by ImprimirEstadisticaCorta.
        /// </summary>
        protected Infragistics.Win.Misc.UltraLabel ultraLabel8;
        protected Infragistics.Win.Misc.UltraLabel ultraLabel14;
        protected Infragistics.Win.Misc.UltraLabel ultraLabel13;
        /// <summary>
        /// The three photo-count labels receive the minimum, used and maximum photo counts from the
        /// composition summary.
        /// </summary>
        protected Infragistics.Win.Misc.UltraLabel labelFotosMaximas;
        protected Infragistics.Win.Misc.UltraLabel labelFotosInsertadas;
        protected Infragistics.Win.Misc.UltraLabel labelFotosMinimas;
        protected Infragistics.Win.Misc.UltraLabel ultraLabel12;
        protected Infragistics.Win.Misc.UltraLabel ultraLabel22;
        protected Infragistics.Win.Misc.UltraLabel labelPrecio;
        protected System.Windows.Forms.OpenFileDialog openFileDialog1;
        protected iDeskAlbum.Controles.OrdenarLista.CtrlOrdenarLista ctrlOrdenarLista1;
        protected Infragistics.Win.Misc.UltraLabel labelAlbum2;
        /// <summary>
        /// Floating text editor panel. It is hidden whenever the view is shown or hidden, and it
        /// loads its own material inside CargarMaterial.
        /// </summary>
        protected iDeskAlbum.Presentacion.Formularios.FormEditorTexto editorTexto;
        protected Fenvavik.ImageAlbum.Controles.ListaPlantillasAlbum.CtrlListaPlantillasAlbum listaDiseños;
        protected Fenvavik.ImageAlbum.Controles.ListaCliparts.CtrlListaCliparts listaCliparts;
        /// <summary>
        /// Palette tabs are looked up by the keys "Mascaras", "Cliparts", "Fondos" and "Diseños". A
        /// tab that is missing is simply skipped by HabilitarPaletas and
        /// HabilitarPaletasComposicion.
        /// </summary>
        protected Infragistics.Win.UltraWinTabControl.UltraTabControl tcPaletaMaterial;
        protected Infragistics.Win.UltraWinEditors.UltraComboEditor comboCliparts;

        /// <summary>
        /// A single comparer is kept and reused. OrdenarFotos changes only its Ordenacion before
        /// each sort, so the list is always sorted with the last criterion chosen.
        /// </summary>
        protected ComparadorFotosLista comparadorFotos = new ComparadorFotosLista();
        /// <summary>
        /// While this is null, CargarComboMaterial names every category through the translator.
        /// When it is set, each folder is first matched to a material so that the material's name
        /// can be shown instead.
        /// </summary>
        protected fenvavik.ProductModel.Material.Material[] materialList = null;
        #endregion

        /// <summary>
        /// The editor's own command state, after any change of page, selection or layout.
        /// </summary>
        protected abstract void HabilitarComandos();

        /// <summary>
        /// The AdvancedColor setting of the editor's iDesk controller (each editor's model has
        /// its own controller type).
        /// </summary>
        protected abstract bool AdvancedColor { get; }

        /// <summary>
        /// The composition editor loads its colour palette and backgrounds with the rest of the
        /// material; the gift editor has neither.
        /// </summary>
        protected virtual void CargarColores()
        {
        }

        /// <summary>
        /// Runs right after CargarColores inside the same try block in CargarMaterial, so an
        /// exception in CargarColores prevents the backgrounds from loading.
        /// </summary>
        protected virtual void CargarFondos()
        {
        }

        //-----------------------------------------------------------------------------
        // Eventos del WinForms
        //-----------------------------------------------------------------------------
        protected override void AlMostrarVista()
        {
            // CargandoDatos stays true while material, toolbars and summaries are being loaded,
            // and is set back to false before the editor is linked to the controller.
            this.CargandoDatos = true;

            // LoadFormAppearance empties FooterText, so the footer keeps that empty text if
            // ImprimirEstadisticaCorta later returns early.
            this.LoadFormAppearance();
            this.CargarMaterial();
            this.MostrarBarras();
            this.OcultarPanelTeclado();
            this.ImprimirSumario();
            this.ImprimirEstadisticaCorta();
            this.CargandoDatos = false;

            // The editor is linked to the controller on every showing, after the material and
            // summaries are loaded and before the command state is computed.
            this.editorComposicion.AsociarControlador(this.ObtenerControlador());
            this.listaDiseños.SetItemsSpacing(EstiloPresentacion.MiniaturasSpacingDiseños.Width, EstiloPresentacion.MiniaturasSpacingDiseños.Height);
            this.HabilitarComandos();

            // The first page is requested through the command manager rather than by calling
            // PaginaPrimera here; the PAGINA_PRIMERA handler then selects it and refreshes the
            // commands.
            this.Comandos.DiferirComando(Operacion.IdComando.PAGINA_PRIMERA);
        }

        protected override void LoadFormAppearance()
        {
            // Header hidden, footer shown with both buttons: the left button cancels through
            // LEFT_BUTTON and the right button finishes through RIGHT_BUTTON.
            this.ObtenerFormulario().ShowHeader = false;
            this.ObtenerFormulario().ShowHeaderTitle = false;
            this.ObtenerFormulario().ShowFooter = true;
            this.ObtenerFormulario().ShowLeftButton = true;
            this.ObtenerFormulario().ShowRightButton = true;

            this.ObtenerFormulario().HeaderText = "";
            // FooterText is cleared here and then filled by ImprimirEstadisticaCorta with the
            // product and photo summary.
            this.ObtenerFormulario().FooterText = "";
            this.ObtenerFormulario().LeftButtonText = LiteralesAplicacion.BotonCancelar;
            this.ObtenerFormulario().RightButtonText = LiteralesAplicacion.BotonFinalizar;

            // Each button gets a normal image and an "_ro" variant that is shown while the pointer
            // hovers over it.
            this.ObtenerFormulario().ButtonLeft.Appearance.Image = this.LoadBitmap(this.commonAppearance.AppBtnStyle1Image_Cancel);
            this.ObtenerFormulario().ButtonLeft.HotTrackAppearance.Image = this.LoadBitmap(this.commonAppearance.AppBtnStyle1Image_Cancel_ro);
            this.ObtenerFormulario().ButtonRight.Appearance.Image = this.LoadBitmap(this.commonAppearance.AppBtnStyle1Image_NextRight);
            this.ObtenerFormulario().ButtonRight.HotTrackAppearance.Image = this.LoadBitmap(this.commonAppearance.AppBtnStyle1Image_NextRight_ro);

            // Caption of the sort control for the photo list, whose chosen order is applied
            // through OrdenarFotos.
            this.ctrlOrdenarLista1.ButtonText = LiteralesAplicacion.BotonOrdenarImagenesPor;
        }

        protected override void AlOcultarVista()
        {
            // Also called when the view hides, so neither the edit toolbar nor the text panel
            // stays on screen over the next view.
            this.OcultarBarras();
            this.OcultarPanelTeclado();
        }

        private void MostrarBarras()
        {

            // ObtenerToolbar may return null when the toolbar does not exist, in which case
            // nothing is shown.
            UltraToolbar valueToolbar = this.ObtenerToolbar(Operacion.IdToolbar.ToolbarEditar);
            if (valueToolbar != null)
            {
                valueToolbar.Visible = true;
            }


        }

        private void OcultarBarras()
        {
            // Hides the same toolbar that MostrarBarras made visible; a null lookup is skipped.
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
            // All loaders share one try: an exception from any of them is logged and the loaders
            // after it do not run. CargarCliparts catches its own errors, so a clipart failure
            // still lets editorTexto load.
            try
            {
                this.CargarColores();
                this.CargarFondos();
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

                // If the clipart catalogue is empty, both the list and the combo are left as they
                // are, but the item spacing is still applied.
                Modelo modelo = this.ObtenerModelo();
                if (!modelo.CatalogoCliparts.EsVacio)
                {
                    this.listaCliparts.CargarCatalogo(modelo.Album.GestorImagenes, modelo.CatalogoCliparts);

                    // BeginUpdate and EndUpdate wrap the refill, and EndUpdate sits in finally so
                    // the combo is released even if loading fails.
                    this.comboCliparts.BeginUpdate();
                    try
                    {
                        this.comboCliparts.Items.Clear();

                        // Only the first-level folders under the catalogue root become combo
                        // entries.
                        IList carpetas = modelo.CatalogoCliparts.CarpetaRaiz.Carpetas;
                        this.CargarComboMaterial(this.comboCliparts.Items, carpetas, "CategoriaCliparts", "Cliparts");
                        this.comboCliparts.SelectedIndex = 0;
                    }
                    finally
                    {
                        this.comboCliparts.EndUpdate();
                    }
                }

                // Spacing comes from EstiloPresentacion, a different value from the one used for
                // the design list in AlMostrarVista.
                this.listaCliparts.SetItemsSpacing(EstiloPresentacion.MiniaturasSpacingCliparts.Width, EstiloPresentacion.MiniaturasSpacingCliparts.Height);

            }
            catch (Exception ex)
            {
                this.Traza.RegistrarExcepcion(AmbitoTraza.Aplicacion, ex);
            }
        }

        // Carga los combos de cliparts y fondos. La primera posición (índice0) no corresponde a ninguna carpeta
        // y extrae todos los elementos. Por eso, a partir del índice1 las carpetas se catalogan por número.
        // La categoria se nombra a partir de un literal+índice y si no existe por su nombre de carpeta.
        protected void CargarComboMaterial(ValueListItemsCollection combo, IList carpetas, string literalBase, string tituloBase)
        {

            // The first entry has a null value. Only the folder entries after it carry an
            // ItemCatalogoMaterial.
            combo.Add(null, LiteralesAplicacion.Todo);

            // Entries are added in the order the folders are listed, not sorted by index. Two
            // folders with the same trailing number both get an entry.
            int index = 0;
            string literal, titulo;
            fenvavik.ProductModel.Material.Material material;
            foreach(ItemCatalogoMaterial carpeta in carpetas)
            {

                // Folders whose name yields no positive trailing number are left out of the combo.
                index = this.ObtenerIndiceCarpeta(carpeta);
                if (index <= 0)
                {
                    continue;
                }

                // For example, with literalBase "CategoriaCliparts", tituloBase "Cliparts" and
                // folder "Cliparts3": literal is "CategoriaCliparts3" and titulo is "Cliparts 3".
                literal = string.Format("{0}{1}", literalBase, index);
                titulo = string.Format("{0} {1}", tituloBase, index);

                // Without a material list, every entry is named through the translator from
                // literal and titulo.
                if (this.materialList == null)
                {
                    combo.Add(carpeta, this.Traductor.Traducir(literal, titulo));
                }
                else
                {
                    // With a material list, the material whose folder path matches the folder key
                    // supplies the name. Folders with no matching material fall back to the
                    // translator.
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
        /// Linear search that returns the first material that matches, or null when none does.
        /// </summary>
        private fenvavik.ProductModel.Material.Material BuscarMaterialPorCarpeta(ItemCatalogoMaterial carpeta)
        {
            string clave1, clave2;
            foreach(fenvavik.ProductModel.Material.Material material in this.materialList)
            {
                // Matching removes every backslash from both paths and ignores case, so
                // "Cliparts\Cliparts3" and "cliparts\cliparts3\" both reduce to
                // "clipartscliparts3" and match.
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
            // The loop walks from the end of the name. Because of the i < len condition, the last
            // character never counts as the boundary.
            string nombre = carpeta.Nombre;

            // Buscando el primer caracter que no es número por la derecha.
            int len = nombre.Length-1;
            // Example "Album12": len is 6, and positions 6 and 5 are digits. At position 4, 'm' is
            // found, so "12" is read and the result is 12. For "Background" the boundary is found
            // at the second-to-last character, so only the final "d" is passed to LeerI with
            // default 0.
            for (int i = len; i >= 0; i--)
            {
                char character = nombre[i];

                if (!char.IsDigit(character) && (i < len))
                {
                    // El caracter no es número. Partimos los números a la derecha
                    // y devolvemos su valor numérico.
                    return LectorValor.LeerI(nombre.Substring(i+1), /*valorDefecto*/0);
                }
            }
            // Reached when no boundary is found: an empty name, a one-character name, or a name
            // made only of digits such as "123". Any of these gives index 0, so the folder is
            // skipped.
            return 0;
        }

        //-----------------------------------------------------------------------------
        // Ordenación de lista de fotos
        //-----------------------------------------------------------------------------

        private void OrdenarFotos(TipoOrdenacionFotos tipo)
        {
            // The criterion is stored on the shared comparer, which the photo list then uses to
            // compare each pair of items.
            this.comparadorFotos.Ordenacion = tipo;
            this.listaFotos.OrdenarFotos(this.comparadorFotos);
        }

        //-----------------------------------------------------------------------------
        // Acciones
        //-----------------------------------------------------------------------------

        private void OcultarPanelTeclado()
        {
            // Only hides the panel when it is visible.
            if (this.editorTexto.Visible)
            {
                this.editorTexto.Hide();
            }
        }

        private void MostrarPanelTeclado()
        {
            // The selected frame is passed to the text panel before it is shown. BringToFront
            // keeps the panel above the composition editor, and focus then goes to it for typing.
            this.editorTexto.EditarMarcoSeleccionado();
            if (!this.editorTexto.Visible)
            {
                this.editorTexto.BringToFront();
                this.editorTexto.Show();
            }
            this.editorTexto.Focus();
        }

        private void PaginaPrimera()
        {

            // The page already selected in the composition is kept when the view comes back.
            // Otherwise the first sheet is chosen.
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
            // The page is selected first in the editor and then in the palettes, so the designs
            // and tab visibility follow the page that is actually shown.
            this.EstablecerPaginaSeleccionada(this.editorComposicion, pagina);
            this.EstablecerPagina(pagina);
        }

        public void EstablecerPagina(PaginaComposicionBase pagina)
        {
            // With no page, the design list is emptied and the palette tab visibility stays as it
            // was.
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
            // Each tab is checked with Exists before it is accessed by key, since not every editor
            // defines every tab.
            if (this.tcPaletaMaterial.Tabs.Exists("Mascaras"))
            {
                UltraTab uTab = this.tcPaletaMaterial.Tabs["Mascaras"];
                if (uTab != null)
                {
                    // Masks and cliparts are hidden when the page's design is locked.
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
                    // Backgrounds follow their own lock, EsFondoBloqueado, which is separate from
                    // the design lock.
                    uTab.Visible = !pagina.EsFondoBloqueado;
                }
            }
        }

        protected void HabilitarPaletasComposicion()
        {
            // Returns without changes when there is no composition.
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
                    // This is the same album flag that makes CargarDiseños skip loading templates,
                    // so the tab is hidden when its list would stay empty.
                    uTab.Visible = !composicion.Album.DeshabilitarMenuPlantillas;
                }
            }
        }

        public void VaciarDiseños()
        {
            // Called for a null page, so the list does not keep designs from an earlier page.
            this.listaDiseños.Vaciar();
        }

        private void CargarDiseños(PaginaComposicionBase pagina)
        {
            if (!pagina.Album.DeshabilitarMenuPlantillas)
            {
                // When templates are disabled, the list is not reloaded and keeps whatever it held
                // before.
                this.listaDiseños.CargarPlantillas(pagina, /*validarMultiformato*/true);
            }
        }

        //-----------------------------------------------------------------------------
        // Panel de información
        //-----------------------------------------------------------------------------

        private void ImprimirSumario()
        {
            // Fills the side labels once when the view is shown. ImprimirEstadistica later
            // refreshes the count and price labels but not the product name or paper.
            ComposicionAlbum composicion = this.ObtenerComposicion();
            Album album = composicion.Album;
            SumarioAlbum sumarioAlbum = album.ObtenerSumario();
            SumarioComposicion sumario = composicion.ObtenerSumario();

            PaginaComposicionBase valuePagina = this.ObtenerPaginaSeleccionada();

            // The price is taken from CalcularImportePedido(1) and formatted with the view's
            // currency format.
            decimal valueImporte = sumario.CalcularImportePedido(1);

            Producto producto = composicion.Producto;
            this.labelAlbum2.Text = producto.Nombre;
            this.labelPapel.Text = sumarioAlbum.Papel;
            this.labelPrecio.Text = string.Format(this.GetCurrencyFormat(), valueImporte);
            this.labelFotosMinimas.Text = sumario.FotosMinimo.ToString();
            this.labelFotosInsertadas.Text = sumario.FotosUtilizadas.ToString(); ;
            this.labelFotosMaximas.Text = sumario.FotosMaximo.ToString();
        }

        private void ImprimirEstadisticaCorta()
        {
            // Each link in the chain is checked, and the method returns without touching the
            // footer if any is null, leaving the text LoadFormAppearance set.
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

            // Slots 1, 3, 5, 7 and 9 take the captions of the side labels and the even slots take
            // their values. For example: "Photo book (Paper: Matte). Minimum: 20. Maximum: 100.
            // Used: 35. Price: 29,90 €".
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
            // Only refreshes when a page is selected. It rewrites the footer and then updates the
            // price and count labels from a fresh summary.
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

        private bool ComprobarPedido()
        {

            // The selected page's gift frames are organised first, so the summary counts reflect
            // the current layout.
            ComposicionAlbum composicion = this.ObtenerComposicion();
            if (composicion.ExistePaginaSeleccionada)
            {
                composicion.PaginaSeleccionada.OrganizarMarcosRegalo();
            }

            SumarioComposicion sumario = composicion.ObtenerSumario();
            int hojas = sumario.HojasUtilizadas;
            // For example, with HojasMinimo 10 and HojasUtilizadas 8, the message is shown and
            // false is returned. Continuar then stops and does not request the order review.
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
            // The editor is emptied before the command is requested, whichever way the order ends.
            this.editorComposicion.Vaciar();

            Operacion.Modelo modelo = this.ObtenerModelo();
            // With a preset template the order is cancelled, and otherwise it is restarted.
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

            // The user's choice decides the exit. Any value other than the four listed falls
            // through the switch and leaves the view as it is.
            TipoAccionSalida accion = this.ObtenerFormulario().ConfirmarSalida(true);

            switch (accion)
            {
                // Continuar keeps the user in the editor with nothing changed.
                case TipoAccionSalida.Continuar:
                    {
                        break;
                    }
                // Cancelar and DescartarCambios take the same path, both dropping the edits.
                case TipoAccionSalida.Cancelar:
                    {
                        CancelarEdicion();
                        break;
                    }
                case TipoAccionSalida.GuardarCambios:
                    {
                        // Saving before leaving is handed to the GUARDAR_Y_SALIR command rather
                        // than done here.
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
            // Going back has the same effect as cancelling, including the exit confirmation.
            this.Cancelar();
        }

        private void Continuar()
        {
            // The order review is requested only after the minimum sheet count is met.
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
                // The state is reported as Guardado once the dialog closes, and no result from
                // Mostrar is read.
                dialogo.Mostrar(this.ObtenerFormulario());
            }
            this.ObtenerControlador().NotificarEstadoOperacion(IdEstadoOperacion.Guardado);
        }

        //-----------------------------------------------------------------------------
        // Acciones
        //-----------------------------------------------------------------------------

        private void Invalidar(bool editor, bool hojas,
                                PaginaComposicionBase hoja,
                                bool fotos, ItemListaFotos foto)
        {
            // Nothing is repainted or marked as changed unless a page is selected.
            if (!this.ExistePaginaSeleccionada)
            {
                return;
            }

            if (editor)
            {
                // The editor is repainted when its flag is set, and the list photo is refreshed
                // when its flag is set.
                this.editorComposicion.Invalidate();
            }

            if (fotos)
            {
                this.listaFotos.InvalidarFoto(foto);
            }

            // Pending changes are flagged whenever a page is selected, whichever flags were
            // passed.
            this.ObtenerModelo().ExistenCambiosPendientes = true;
        }

        private void IrAMarco(MarcoFoto marco)
        {
            EstablecerPaginaSeleccionada(this.editorComposicion, marco);
        }

        private void AsignarFoto()
        {
            // Both guards return silently: the view must be visible and a page selected.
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
            ItemListaFotos itemSeleccionado = fotos[0];
            ArchivoCatalogoImagenes archivo = itemSeleccionado.Archivo;
            if ((archivo == null) || !archivo.EsValido)
            {
                return;
            }

            // When the paper frame is selected the photo becomes the page background, unless the
            // background is locked.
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
                // Otherwise the photo goes into the selected photo frame, and nothing happens if
                // no frame is selected.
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
                // The next frame is selected only when it lies on the same sheet. If it lies on
                // another sheet, the selection is cleared instead of jumping pages.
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

        protected void PAGINA_PRIMERA(object sender, EventArgs e)
        {
            // Evitar comandos recibidos con el evento deshabilitado
            if (!EsVisible)
            {
                return;
            }

            // The page is established first, then the commands are enabled for it.
            this.PaginaPrimera();
            this.HabilitarComandos();
        }

        void SELECCIONAR_TODO(object sender, EventArgs e)
        {
            // Evitar comandos recibidos con el evento deshabilitado
            if (!EsVisible)
            {
                return;
            }

            // Select-all and the edit commands below are handled entirely by the composition
            // editor; the view then refreshes which commands are enabled.
            this.editorComposicion.ProcesarComando(IdComando.SELECCIONAR_TODO);
            this.HabilitarComandos();
        }

        protected void CAPA_FOTOS(object sender, EventArgs e)
        {
            // Evitar comandos recibidos con el evento deshabilitado
            if (!EsVisible)
            {
                return;
            }

            // The layer commands only switch the active layer and do not refresh the command
            // state.
            this.editorComposicion.ActivarCapa(CapasConocidas.Fotos);
        }

        protected void CAPA_FONDO(object sender, EventArgs e)
        {
            // Evitar comandos recibidos con el evento deshabilitado
            if (!EsVisible)
            {
                return;
            }

            this.editorComposicion.ActivarCapa(CapasConocidas.Papel);
        }

        protected void CAPA_CLIPART(object sender, EventArgs e)
        {
            // Evitar comandos recibidos con el evento deshabilitado
            if (!EsVisible)
            {
                return;
            }

            this.editorComposicion.ActivarCapa(CapasConocidas.Decoración);
        }

        protected void EDITAR_COPIAR(object sender, EventArgs e)
        {
            // Evitar comandos recibidos con el evento deshabilitado
            if (!EsVisible)
            {
                return;
            }

            this.editorComposicion.ProcesarComando(IdComando.EDITAR_COPIAR);
            this.HabilitarComandos();
        }

        protected void EDITAR_CORTAR(object sender, EventArgs e)
        {
            // Evitar comandos recibidos con el evento deshabilitado
            if (!EsVisible)
            {
                return;
            }

            this.editorComposicion.ProcesarComando(IdComando.EDITAR_CORTAR);
            this.HabilitarComandos();
        }

        protected void EDITAR_PEGAR(object sender, EventArgs e)
        {
            // Evitar comandos recibidos con el evento deshabilitado
            if (!EsVisible)
            {
                return;
            }

            this.editorComposicion.ProcesarComando(IdComando.EDITAR_PEGAR);
            this.HabilitarComandos();
        }

        protected void EDITAR_DESHACER(object sender, EventArgs e)
        {
            // Evitar comandos recibidos con el evento deshabilitado
            if (!EsVisible)
            {
                return;
            }

            this.editorComposicion.ProcesarComando(IdComando.EDITAR_DESHACER);
            this.HabilitarComandos();
        }

        protected void EDITAR_REHACER(object sender, EventArgs e)
        {
            // Evitar comandos recibidos con el evento deshabilitado
            if (!EsVisible)
            {
                return;
            }

            this.editorComposicion.ProcesarComando(IdComando.EDITAR_REHACER);
            this.HabilitarComandos();
        }

        protected void EDITAR_ELIMINAR(object sender, EventArgs e)
        {
            // Evitar comandos recibidos con el evento deshabilitado
            if (!EsVisible)
            {
                return;
            }

            this.editorComposicion.ProcesarComando(IdComando.EDITAR_ELIMINAR);
            this.HabilitarComandos();
        }

        protected void GUARDAR(object sender, EventArgs e)
        {
            // Evitar comandos recibidos con el evento deshabilitado
            if (!EsVisible)
            {
                return;
            }

            // The command state is refreshed after the save dialog closes.
            this.Guardar();
            this.HabilitarComandos();
        }

        protected void LEFT_BUTTON(object sender, EventArgs e)
        {
            // Evitar comandos recibidos con el evento deshabilitado
            if (!EsVisible)
            {
                return;
            }

            // The footer's left button and ATRAS both end in Cancelar, so both ask for exit
            // confirmation.
            this.Cancelar();
        }

        protected void ATRAS(object sender, EventArgs e)
        {
            // Evitar comandos recibidos con el evento deshabilitado
            if (!EsVisible)
            {
                return;
            }

            this.Atras();
        }

        protected void RIGHT_BUTTON(object sender, EventArgs e)
        {
            // Evitar comandos recibidos con el evento deshabilitado
            if (!EsVisible)
            {
                return;
            }

            // The right button finishes editing through Continuar, which checks the sheet count
            // first.
            this.Continuar();
        }

        protected void COMANDO_FOTO(object sender, EventArgs e)
        {
            // Evitar comandos recibidos con el evento deshabilitado
            if (!EsVisible)
            {
                return;
            }

            // Photo commands need a selection that is not a text frame.
            if (!this.editorComposicion.ExisteSeleccion)
            {
                return;
            }
            if (this.editorComposicion.EsMarcoTextoSeleccionado)
            {
                return;
            }

            // The image adjustments are flagged for the editor's AdvancedColor setting before the
            // command runs, so the command sees the flag.
            this.AplicarPluginIsys(this.AdvancedColor);

            // The sender is expected to be the Comando that was raised, and its Clave is the
            // command passed to the editor.
            Comando comando = (Comando)sender;
            this.editorComposicion.ProcesarComando(comando.Clave);
            // The editor is repainted and changes are marked, but no list photo is refreshed
            // because fotos is false.
            this.Invalidar(true, true, this.ObtenerPaginaSeleccionada(), false, null);
            this.HabilitarComandos();
        }

        protected void COMANDO_DISEÑO(object sender, EventArgs e)
        {
            // Evitar comandos recibidos con el evento deshabilitado
            if (!EsVisible)
            {
                return;
            }

            // Design commands go straight to the editor, with no repaint or pending-change mark
            // from this view.
            Comando comando = (Comando)sender;
            this.editorComposicion.ProcesarComando(comando.Clave);
            this.HabilitarComandos();
        }

        private void AplicarPluginIsys(bool esAdvancedColor)
        {
            // Returns unless the selection includes a frame with an image.
            if (!this.editorComposicion.EsMarcoConImagenSeleccionado)
            {
                return;
            }
            
            // Only MarcoConImagen frames in the selection are updated, and other selected frames
            // are left unchanged.
            foreach (MarcoComposicion marco in this.editorComposicion.ObtenerMarcosSeleccionados())
            {
                if (marco is MarcoConImagen)
                {
                    ((MarcoConImagen)marco).AjusteImagen.Operaciones.RequierePluginIsys = esAdvancedColor;
                }
            }
        }
        #endregion
    }
}
