/*
 * Side panel with three tabs that supplies a composition editor with cliparts, background textures
 * and colours, and page templates. PrepararControl stores the view and the editor, reads
 * permissions and size limits from the model, and hides the add buttons the model does not allow.
 * CargarMaterial then fills the lists and folder combos from the model's catalogues, and
 * EstablecerPagina reloads templates and tab visibility for the current page. Double-clicks and
 * palette events pass the chosen item to the view or the editor. The add buttons pick image files
 * and run a worker under a wait form; the worker stores accepted images as PNGs in one fixed
 * catalogue folder, registers them, and afterwards the rejected files are reported.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Text;
using Infragistics.Win.UltraWinTabControl;
using Fenvavik.Aplicacion.Presentacion;
using Fenvavik.ImageAlbum.Catalogacion;
using Fenvavik.ImageAlbum.Catalogacion.Cliparts;
using Fenvavik.ImageAlbum.Catalogacion.Texturas;
using Fenvavik.ImageAlbum.Composicion;
using Fenvavik.ImageAlbum.Controles.EditorComposicion;
using Fenvavik.ImageAlbum.Controles.ListaCliparts;
using Fenvavik.ImageAlbum.Controles.ListaTexturas;
using Fenvavik.ImageAlbum.Controles.ListaPlantillasAlbum;
using Fenvavik.Util;
using Fenvavik.Util.Catalogacion;
using Fenvavik.Util.Configuracion.Idiomas;
using Fenvavik.Util.Traza;
using Fenvavik.Util.Validacion;
using iDeskAlbum.Idiomas;
using iDeskAlbum.Operacion;
using iDeskAlbum.Presentacion;
using iDeskAlbum.Presentacion.Dialogos;
using iDeskAlbum.Presentacion.Formularios;
using iDeskAlbum.Presentacion.Vistas;
using iDeskWaitForm = fenvavik.CommonControls.IDeskWaitForm;
using WaitProcess = fenvavik.CommonControls.WaitProcess;

namespace iDeskAlbum.Controles.PaletaMaterial
{
    /// <summary>
    /// Every edit goes to the view or the editor handed to PrepararControl. The control holds only
    /// those references, the permission flags and the size limits read there.
    /// </summary>
    public class CtrlPaletaMaterialComposer : System.Windows.Forms.UserControl
    {
        private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Fenvavik.ImageAlbum.Controles.ListaTexturas.CtrlListaTexturas listaFondos;
        private Fenvavik.ImageAlbum.Controles.ListaPlantillasAlbum.CtrlListaPlantillasAlbum listaDiseños;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
        private iDeskAlbum.Controles.PaletaColor.CtrlPaletaColor paletaColor;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private Fenvavik.ImageAlbum.Controles.ListaCliparts.CtrlListaCliparts listaCliparts;
        /// <summary>
        /// InitializeComponent never creates this field. It stays null until PrepararControl stores
        /// the caller's editor, and the palette and clipart handlers read it before doing anything
        /// else.
        /// </summary>
        private Fenvavik.ImageAlbum.Controles.EditorComposicion.CtrlEditorComposicion editorComposicion;
        private System.Windows.Forms.Panel panel1;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboFondos;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboCliparts;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboDiseños;
        private Infragistics.Win.Misc.UltraButton btnAddBackgrounds;
        private Infragistics.Win.Misc.UltraButton btnAddCliparts;

        /// <summary>
        /// Source of the model, the trace context, the translator and the owner form. Every use of
        /// Vista, Traza and Traductor goes through this one reference.
        /// </summary>
        private VistaEditarComposer vista;
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// These flags start false, so with any model other than ModeloIDeskComposer,
        /// PrepararControl hides both add buttons.
        /// </summary>
        private bool canAddBackgrounds = false;
        private bool canAddCliparts = false;
        private bool canDonwloadMaterial = false;
        /// <summary>
        /// The limits are exclusive bounds in pixels. RunAdd* accepts an image only when both of
        /// its sides are below them, and ShowErrorToUser quotes the same pair in its message.
        /// </summary>
        private int BACKGROUND_MAX_WIDTH = 1000;
        private int BACKGROUND_MAX_HEIGHT = 1000;
        private int CLIPARTS_MAX_WIDTH = 1000;
        private int CLIPARTS_MAX_HEIGHT = 1000;
        #region Construccion
        /// <summary>
        /// After construction the control is only a layout. Catalogues, templates and the owner
        /// view arrive later through PrepararControl and the Cargar calls.
        /// </summary>
        public CtrlPaletaMaterialComposer()
        {
            InitializeComponent();
            // SupportsTransparentBackColor allows the transparent colours used by child controls.
            // AllPaintingInWmPaint and ResizeRedraw repaint the whole control on resize.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw, true);
        }

        private VistaEditarComposer Vista
        {
            get
            {
                return vista;
            }
        }

        private IContextoTraza Traza
        {
            get
            {
                // Throws NullReferenceException until PrepararControl has set vista.
                return vista.Traza;
            }
        }

        /// <summary>
        /// CargarComboMaterial reads this for every numbered folder, so it depends on
        /// PrepararControl in the same way Traza does.
        /// </summary>
        private ITraductor Traductor
        {
            get
            {
                return vista.Traductor;
            }
        }

        #endregion

        #region Control

        /// <summary>
        /// Must run before CargarMaterial, EstablecerPagina or any handler, since Vista, Traza,
        /// Traductor and editorComposicion are only set here. The size limits keep their 1000
        /// defaults unless the model is a ModeloIDeskComposer.
        /// </summary>
        public void PrepararControl(VistaEditarComposer vista, CtrlEditorComposicion editorComposicion)
        {
            // Both arguments are checked before any field is assigned, so a failed call leaves
            // vista and editorComposicion as they were.
            if (vista == null)
            {
                throw new ArgumentNullException("vista");
            }

            if (editorComposicion == null)
            {
                throw new ArgumentNullException("editorComposicion");
            }

            this.vista = vista;
            this.editorComposicion = editorComposicion;
            // All three lists use the same selection colour from EstiloPresentacion.
            listaDiseños.ColorSeleccionado = EstiloPresentacion.ColorSeleccionListas;
            listaFondos.ColorSeleccionado = EstiloPresentacion.ColorSeleccionListas;
            listaCliparts.ColorSeleccionado = EstiloPresentacion.ColorSeleccionListas;
            // The flags and limits come from the model's DeskController, which is reached only
            // through the ModeloIDeskComposer cast below.
            Modelo modelo = Vista.ObtenerModelo();
            if (modelo is ModeloIDeskComposer)
            {
                // Each controller value is copied into a field once, so later changes on the
                // controller do not reach this control.
                this.canDonwloadMaterial = ((ModeloIDeskComposer)modelo).DeskController.CanDonwloadMaterial;
                this.canAddCliparts = ((ModeloIDeskComposer)modelo).DeskController.CanAddCliparts;
                this.canAddBackgrounds = ((ModeloIDeskComposer)modelo).DeskController.CanAddBackgrounds;
                CLIPARTS_MAX_WIDTH = ((ModeloIDeskComposer)modelo).DeskController.MaxWidthCliparts;
                CLIPARTS_MAX_HEIGHT = ((ModeloIDeskComposer)modelo).DeskController.MaxHeightCliparts;
                BACKGROUND_MAX_WIDTH = ((ModeloIDeskComposer)modelo).DeskController.MaxWidthBackgrounds;
                BACKGROUND_MAX_HEIGHT = ((ModeloIDeskComposer)modelo).DeskController.MaxHeightBackgrounds;
            }

            // When the add button is hidden, the list moves up to the button's top and grows by
            // its height to fill the freed space.
            if (!canAddCliparts)
            {
                // With the designer layout, listaCliparts at top 54 with height 581, and the
                // button at top 22 with height 30, becomes top 22 with height 611.
                btnAddCliparts.Visible = false;
                listaCliparts.Location = new Point(listaCliparts.Left, btnAddCliparts.Top);
                listaCliparts.Size = new Size(listaCliparts.Width, listaCliparts.Height + btnAddCliparts.Height);
            }

            if (!canAddBackgrounds)
            {
                // Likewise listaFondos goes from top 72 and height 352 to top 40 and height 382,
                // which is the button's top plus its 30-pixel height.
                btnAddBackgrounds.Visible = false;
                listaFondos.Location = new Point(listaFondos.Left, btnAddBackgrounds.Top);
                listaFondos.Size = new Size(listaFondos.Width, listaFondos.Height + btnAddBackgrounds.Height);
            }

            // PrepararFondos and PrepararCliparts call AddRange on TitulosCarpetas without
            // clearing it first, so a second PrepararControl would add the six titles again.
            PrepararComandos();
            PrepararDiseños();
            PrepararFondos();
            PrepararCliparts();
        }

        private void PrepararComandos()
        {
        }

        private void PrepararDiseños()
        {
            // The templates list takes its frame-count caption from the application literals.
            listaDiseños.TextoNumeroDeMarcos = LiteralesAplicacion.NumeroDeMarcos;
        }

        private void PrepararFondos()
        {
            // Six titles in a fixed order: the general texture caption, followed by categories 1
            // to 5.
            listaFondos.TitulosCarpetas.AddRange(new string[] {
                                                                  LiteralesAplicacion.Textura,
                                                                  LiteralesAplicacion.CategoriaFondos1,
                                                                  LiteralesAplicacion.CategoriaFondos2,
                                                                  LiteralesAplicacion.CategoriaFondos3,
                                                                  LiteralesAplicacion.CategoriaFondos4,
                                                                  LiteralesAplicacion.CategoriaFondos5
                                                              });
        }

        private void PrepararCliparts()
        {
            listaCliparts.TitulosCarpetas.AddRange(new string[] {
                                                                    LiteralesAplicacion.Clipart,
                                                                    LiteralesAplicacion.CategoriaCliparts1,
                                                                    LiteralesAplicacion.CategoriaCliparts2,
                                                                    LiteralesAplicacion.CategoriaCliparts3,
                                                                    LiteralesAplicacion.CategoriaCliparts4,
                                                                    LiteralesAplicacion.CategoriaCliparts5
                                                                });
        }

        /// <summary>
        /// Each loader catches and logs its own exceptions, so a failure in one does not stop the
        /// others.
        /// </summary>
        public void CargarMaterial()
        {
            // Colours go first and read ConfiguracionFondos from the texture catalogue, the same
            // catalogue CargarFondos loads next.
            CargarColores();
            CargarFondos();
            CargarCliparts();
        }

        private void CargarFondos()
        {
            try
            {
                // The model is fetched from the view on each call rather than stored in a field.
                Modelo modelo = this.Vista.ObtenerModelo();
                // An empty catalogue leaves the list and combo with whatever they held before.
                if (!modelo.CatalogoTexturas.EsVacio)
                {
                    // The list is loaded from the whole catalogue, using the album's
                    // GestorImagenes, before the combo is rebuilt.
                    listaFondos.CargarCatalogo(modelo.Album.GestorImagenes, modelo.CatalogoTexturas);
                    // BeginUpdate and EndUpdate sit in try/finally, so the combo leaves update
                    // mode even when filling it throws. The exception then reaches the outer catch
                    // and is only logged.
                    comboFondos.BeginUpdate();
                    try
                    {
                        comboFondos.Items.Clear();
                        // Only the root's direct child folders become combo entries; folders
                        // nested deeper are not offered.
                        IList carpetas = modelo.CatalogoTexturas.CarpetaRaiz.Carpetas;
                        CargarComboMaterial(comboFondos.Items, carpetas, "CategoriaFondos", "Backgrounds");
                        comboFondos.SelectedIndex = 0;
                    }
                    finally
                    {
                        comboFondos.EndUpdate();
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures reach only the trace. The user sees no message, and the other loaders
                // in CargarMaterial still run.
                this.Traza.RegistrarExcepcion(AmbitoTraza.Error, ex);
            }
        }

        private void CargarCliparts()
        {
            try
            {
                Modelo modelo = this.Vista.ObtenerModelo();
                if (!modelo.CatalogoCliparts.EsVacio)
                {
                    // Same sequence as CargarFondos, using the clipart catalogue and the clipart
                    // literal and title bases.
                    listaCliparts.CargarCatalogo(modelo.Album.GestorImagenes, modelo.CatalogoCliparts);
                    comboCliparts.BeginUpdate();
                    try
                    {
                        comboCliparts.Items.Clear();
                        IList carpetas = modelo.CatalogoCliparts.CarpetaRaiz.Carpetas;
                        CargarComboMaterial(comboCliparts.Items, carpetas, "CategoriaCliparts", "Cliparts");
                        comboCliparts.SelectedIndex = 0;
                    }
                    finally
                    {
                        comboCliparts.EndUpdate();
                    }
                }
            }
            catch (Exception ex)
            {
                this.Traza.RegistrarExcepcion(AmbitoTraza.Error, ex);
            }
        }

        /// <summary>
        /// Only appends entries. The callers clear the items first and select index 0 afterwards.
        /// </summary>
        private void CargarComboMaterial(Infragistics.Win.ValueListItemsCollection combo, IList carpetas, string literalBase, string tituloBase)
        {
            // The first entry carries a null value, so selecting it passes null to MostrarCarpeta.
            // SelectedIndex = 0 in the loaders picks this entry.
            combo.Add(null, LiteralesAplicacion.Todo);
            // The foreach casts each element to ItemCatalogoMaterial, so an element of another
            // type throws InvalidCastException into the caller's catch.
            foreach (ItemCatalogoMaterial carpeta in carpetas)
            {
                // Folders whose index is 0 or less get no combo entry. The index also builds the
                // literal key: folder "MisFondos5" yields "CategoriaFondos5", with "Backgrounds 5"
                // passed alongside it to Traducir.
                int indice = ObtenerIndiceCarpeta(carpeta);
                if (indice > 0)
                {
                    // Two folders ending in the same number produce two entries with the same
                    // caption.
                    string nombreLiteral = string.Format("{0}{1}", literalBase, indice);
                    string nombreCarpeta = string.Format("{0} {1}", tituloBase, indice);
                    string descripcion = Traductor.Traducir(nombreLiteral, nombreCarpeta);
                    combo.Add(carpeta, descripcion);
                }
            }
        }

        /// <summary>
        /// Returns the number formed by the trailing digits of the folder name. For example,
        /// "Cat12" scans back past '2' and '1', stops at 't' and parses "12". The check i &lt;
        /// longitud means the last character alone never ends the scan. An empty name, a
        /// one-character name or an all-digit name returns 0.
        /// </summary>
        private int ObtenerIndiceCarpeta(ItemCatalogoMaterial carpeta)
        {
            // A null Nombre throws NullReferenceException here, which the loaders catch and log.
            string nombre = carpeta.Nombre;
            int longitud = nombre.Length - 1;
            for (int i = longitud; i >= 0; i--)
            {
                // The last character is never tested as a boundary. "Cat1a" skips 'a', passes '1',
                // stops at 't' and hands "1a" to LeerI, while "Fondos" hands "s".
                char c = nombre[i];
                if (!char.IsDigit(c) && i < longitud)
                {
                    return LectorValor.LeerI(nombre.Substring(i + 1), 0);
                }
            }

            return 0;
        }

        private void CargarColores()
        {
            try
            {
                Modelo modelo = Vista.ObtenerModelo();
                // A missing model or texture catalogue throws here and is logged, leaving the
                // colour palette as it was.
                paletaColor.CargarConfiguracion(modelo.CatalogoTexturas.ConfiguracionFondos);
            }
            catch (Exception ex)
            {
                Traza.RegistrarExcepcion(AmbitoTraza.Error, ex);
            }
        }

        /// <summary>
        /// A null page only empties the designs list; tab visibility stays as the last page set it.
        /// </summary>
        public void EstablecerPagina(PaginaComposicionBase pagina)
        {
            if (pagina == null)
            {
                VaciarDiseños();
                return;
            }

            // Templates are loaded before tab visibility is set, and both read the same page.
            CargarDiseños(pagina);
            HabilitarPaletas(pagina);
        }

        /// <summary>
        /// The "Mascaras" tab is not among the tabs created in InitializeComponent; the Exists
        /// check turns it into a no-op when absent. The Diseños tab is never hidden here.
        /// </summary>
        private void HabilitarPaletas(PaginaComposicionBase pagina)
        {
            // Each tab is looked up by key and checked with Exists first, and the null check also
            // covers the indexer's result.
            if (ultraTabControl1.Tabs.Exists("Mascaras"))
            {
                UltraTab pestaña = ultraTabControl1.Tabs["Mascaras"];
                if (pestaña != null)
                {
                    pestaña.Visible = !pagina.EsDiseñoBloqueado;
                }
            }

            if (ultraTabControl1.Tabs.Exists("Cliparts"))
            {
                UltraTab pestaña = ultraTabControl1.Tabs["Cliparts"];
                if (pestaña != null)
                {
                    // The Cliparts tab follows EsDiseñoBloqueado, the same flag as Mascaras, while
                    // the Fondos tab below follows EsFondoBloqueado.
                    pestaña.Visible = !pagina.EsDiseñoBloqueado;
                }
            }

            if (ultraTabControl1.Tabs.Exists("Fondos"))
            {
                UltraTab pestaña = ultraTabControl1.Tabs["Fondos"];
                if (pestaña != null)
                {
                    pestaña.Visible = !pagina.EsFondoBloqueado;
                }
            }
        }

        public void VaciarDiseños()
        {
            listaDiseños.Vaciar();
        }

        /// <summary>
        /// When the album disables the templates menu, the list is not reloaded and keeps its
        /// earlier contents.
        /// </summary>
        private void CargarDiseños(PaginaComposicionBase pagina)
        {
            if (!pagina.Album.DeshabilitarMenuPlantillas)
            {
                listaDiseños.CargarPlantillas(pagina);
            }
        }

        #endregion

        #region Control de Eventos

        private void paletaColor_AlBorrarFondo(object sender, EventArgs e)
        {
            // Without a selected page nothing changes. editorComposicion is dereferenced first, so
            // this handler needs PrepararControl to have run.
            if (!this.editorComposicion.ExistePaginaSeleccionada)
            {
                return;
            }

            PaginaComposicionBase pagina = this.editorComposicion.ObtenerPaginaSeleccionada();
            // A locked background is not reset to white.
            if (pagina.EsFondoBloqueado)
            {
                return;
            }

            // The reset goes through the view, which receives white as the paper background
            // colour.
            vista.EstablecerColorFondoPapel(Color.White);
        }

        private void paletaColor_AlSeleccionarColor(object sender, EventArgs e)
        {
            if (!this.editorComposicion.ExistePaginaSeleccionada)
            {
                return;
            }

            // The palette's current ColorSeleccionado is read when the event fires and passed to
            // the view.
            vista.EstablecerColorFondoPapel(paletaColor.ColorSeleccionado);
        }

        private void listaFondos_DobleClickTextura(object sender, ListaTexturasDobleClickTexturaEventArgs e)
        {
            if (!e.ExisteTexturaSeleccionada)
            {
                return;
            }

            // Only the item's Clave reaches the view, and this handler does not require a selected
            // page in the editor.
            vista.EstablecerTexturaFondoPapel(((ItemCatalogoMaterial)e.TexturaSeleccionada).Clave);
        }

        private void listaCliparts_DobleClickClipart(object sender, ListaClipartsDobleClickClipartEventArgs e)
        {
            if (!e.ExisteClipartSeleccionada)
            {
                return;
            }

            if (!this.editorComposicion.ExistePaginaSeleccionada)
            {
                return;
            }

            PaginaComposicionBase pagina = this.editorComposicion.ObtenerPaginaSeleccionada();

            // Cliparts are not added while the composition is in simultaneous-adjust mode.
            if (pagina.Composicion.EsModoAjusteSimultaneo)
            {
                return;
            }

            // The clipart is added by its catalogue key, and ZoomAFotos runs before the repaint.
            pagina.AgregarClipartDeUsuario(((ItemCatalogoMaterial)e.ClipartSeleccionada).Clave);
            // Invalidate repaints the editor after the clipart is added.
            this.editorComposicion.ZoomAFotos();
            this.editorComposicion.Invalidate();
        }

        private void listaDiseños_DobleClickPlantilla(object sender, ListaPlantillasDobleClickPlantillaEventArgs e)
        {
            if (!e.ExistePlantillaSeleccionada)
            {
                return;
            }

            // The template object from the event goes straight to the editor, with no page check
            // here.
            this.editorComposicion.AplicarPlantilla(e.PlantillaSeleccionada);
        }

        private void comboCliparts_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // A SelectedIndex below zero means nothing is selected, so there is no SelectedItem to
            // read.
            if (comboCliparts.SelectedIndex < 0)
            {
                return;
            }

            // DataValue holds whatever CargarComboMaterial added. The as cast turns anything that
            // is not a CarpetaCatalogoCliparts into null for MostrarCarpeta.
            CarpetaCatalogoCliparts carpeta = comboCliparts.SelectedItem.DataValue as CarpetaCatalogoCliparts;
            listaCliparts.MostrarCarpeta(carpeta);
        }

        private void comboDiseños_SelectionChangeCommitted(object sender, EventArgs e)
        {
        }

        private void comboFondos_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (comboFondos.SelectedIndex < 0)
            {
                return;
            }

            // Same pattern as the clipart combo, with CarpetaCatalogoTexturas as the expected
            // folder type.
            CarpetaCatalogoTexturas carpeta = comboFondos.SelectedItem.DataValue as CarpetaCatalogoTexturas;
            listaFondos.MostrarCarpeta(carpeta);
        }

        #endregion
        #region Codigo generado por el Diseñador de Windows Forms
        /// <summary> 
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null here; base.Dispose
            // disposes the child controls.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Método necesario para admitir el Diseñador. No se puede modificar  
        /// el contenido del método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CtrlPaletaMaterialComposer));
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab(true);
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();

            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.listaCliparts = new Fenvavik.ImageAlbum.Controles.ListaCliparts.CtrlListaCliparts();
            this.comboCliparts = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.listaFondos = new Fenvavik.ImageAlbum.Controles.ListaTexturas.CtrlListaTexturas();
            this.comboFondos = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.paletaColor = new iDeskAlbum.Controles.PaletaColor.CtrlPaletaColor();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.listaDiseños = new Fenvavik.ImageAlbum.Controles.ListaPlantillasAlbum.CtrlListaPlantillasAlbum();
            this.comboDiseños = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraTabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.btnAddBackgrounds = new Infragistics.Win.Misc.UltraButton();
            this.btnAddCliparts = new Infragistics.Win.Misc.UltraButton();
            this.ultraTabPageControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboCliparts)).BeginInit();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboFondos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboDiseños)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).BeginInit();
            this.ultraTabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.btnAddCliparts);
            this.ultraTabPageControl3.Controls.Add(this.listaCliparts);
            this.ultraTabPageControl3.Controls.Add(this.comboCliparts);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(184, 636);
            // 
            // listaCliparts
            // 
            this.listaCliparts.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listaCliparts.BackColor = System.Drawing.Color.WhiteSmoke;
            this.listaCliparts.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listaCliparts.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.listaCliparts.ForeColor = System.Drawing.Color.Gray;
            this.listaCliparts.Location = new System.Drawing.Point(0, 54);
            this.listaCliparts.MultiSelect = false;
            this.listaCliparts.Name = "listaCliparts";
            this.listaCliparts.PermitirArrastrar = true;
            this.listaCliparts.Size = new System.Drawing.Size(180, 581);
            this.listaCliparts.TabIndex = 1;
            this.listaCliparts.DobleClickClipart += new Fenvavik.ImageAlbum.Controles.ListaCliparts.ListaClipartsDobleClickClipartEventHandler(this.listaCliparts_DobleClickClipart);
            // 
            // comboCliparts
            // 
            this.comboCliparts.Dock = System.Windows.Forms.DockStyle.Top;
            this.comboCliparts.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.comboCliparts.Location = new System.Drawing.Point(0, 0);
            this.comboCliparts.Name = "comboCliparts";
            this.comboCliparts.Size = new System.Drawing.Size(184, 21);
            this.comboCliparts.TabIndex = 2;
            this.comboCliparts.SelectionChangeCommitted += new System.EventHandler(this.comboCliparts_SelectionChangeCommitted);
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.ultraGroupBox2);
            this.ultraTabPageControl1.Controls.Add(this.ultraGroupBox1);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(0, 84);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(184, 636);
            // 
            // ultraGroupBox2
            // 
            this.ultraGroupBox2.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularAlpha25;
            this.ultraGroupBox2.CaptionAlignment = Infragistics.Win.Misc.GroupBoxCaptionAlignment.Left;
            this.ultraGroupBox2.Controls.Add(this.btnAddBackgrounds);
            this.ultraGroupBox2.Controls.Add(this.listaFondos);
            this.ultraGroupBox2.Controls.Add(this.comboFondos);
            this.ultraGroupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBox2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            appearance10.BackColor = System.Drawing.Color.White;
            appearance10.BackColor2 = System.Drawing.Color.FromArgb(((System.Byte)(230)), ((System.Byte)(230)), ((System.Byte)(230)));
            appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance10.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(77)), ((System.Byte)(95)), ((System.Byte)(105)));
            this.ultraGroupBox2.HeaderAppearance = appearance10;
            this.ultraGroupBox2.Location = new System.Drawing.Point(0, 208);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.ultraGroupBox2.Size = new System.Drawing.Size(184, 428);
            this.ultraGroupBox2.SupportThemes = false;
            this.ultraGroupBox2.TabIndex = 4;
            this.ultraGroupBox2.Text = "Texturas";
            this.ultraGroupBox2.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2007;
            // 
            // listaFondos
            // 
            this.listaFondos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listaFondos.BackColor = System.Drawing.Color.White;
            this.listaFondos.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listaFondos.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.listaFondos.ForeColor = System.Drawing.Color.Gray;
            this.listaFondos.Location = new System.Drawing.Point(1, 72);
            this.listaFondos.MultiSelect = false;
            this.listaFondos.Name = "listaFondos";
            this.listaFondos.PermitirArrastrar = true;
            this.listaFondos.Size = new System.Drawing.Size(178, 352);
            this.listaFondos.TabIndex = 0;
            this.listaFondos.DobleClickTextura += new Fenvavik.ImageAlbum.Controles.ListaTexturas.ListaTexturasDobleClickTexturaEventHandler(this.listaFondos_DobleClickTextura);
            // 
            // comboFondos
            // 
            this.comboFondos.Dock = System.Windows.Forms.DockStyle.Top;
            this.comboFondos.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.comboFondos.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.comboFondos.Location = new System.Drawing.Point(1, 19);
            this.comboFondos.Name = "comboFondos";
            this.comboFondos.Size = new System.Drawing.Size(182, 21);
            this.comboFondos.TabIndex = 1;
            this.comboFondos.SelectionChangeCommitted += new System.EventHandler(this.comboFondos_SelectionChangeCommitted);
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.CaptionAlignment = Infragistics.Win.Misc.GroupBoxCaptionAlignment.Left;
            appearance9.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(172)), ((System.Byte)(172)), ((System.Byte)(172)));
            appearance9.BackColor2 = System.Drawing.Color.FromArgb(((System.Byte)(222)), ((System.Byte)(222)), ((System.Byte)(222)));
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.ultraGroupBox1.ContentAreaAppearance = appearance9;
            this.ultraGroupBox1.Controls.Add(this.panel1);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraGroupBox1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            appearance19.BackColor = System.Drawing.Color.White;
            appearance19.BackColor2 = System.Drawing.Color.FromArgb(((System.Byte)(230)), ((System.Byte)(230)), ((System.Byte)(230)));
            appearance19.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance19.FontData.Name = "Verdana";
            appearance19.FontData.SizeInPoints = 8F;
            appearance19.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(77)), ((System.Byte)(95)), ((System.Byte)(105)));
            this.ultraGroupBox1.HeaderAppearance = appearance19;
            this.ultraGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(184, 208);
            this.ultraGroupBox1.SupportThemes = false;
            this.ultraGroupBox1.TabIndex = 3;
            this.ultraGroupBox1.Text = "Color";
            this.ultraGroupBox1.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2007;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.paletaColor);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(2, 19);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(180, 187);
            this.panel1.TabIndex = 1;
            // 
            // paletaColor
            // 
            this.paletaColor.BackColor = System.Drawing.Color.Transparent;
            this.paletaColor.ColorSeleccionado = System.Drawing.Color.Empty;
            this.paletaColor.Location = new System.Drawing.Point(25, 7);
            this.paletaColor.Name = "paletaColor";
            this.paletaColor.Size = new System.Drawing.Size(124, 172);
            this.paletaColor.TabIndex = 0;
            this.paletaColor.AlSeleccionarColor += new System.EventHandler(this.paletaColor_AlSeleccionarColor);
            this.paletaColor.AlBorrarFondo += new System.EventHandler(this.paletaColor_AlBorrarFondo);
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.listaDiseños);
            this.ultraTabPageControl2.Controls.Add(this.comboDiseños);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(184, 636);
            // 
            // listaDiseños
            // 
            this.listaDiseños.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listaDiseños.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listaDiseños.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.listaDiseños.ForeColor = System.Drawing.Color.Gray;
            this.listaDiseños.Location = new System.Drawing.Point(0, 24);
            this.listaDiseños.MultiSelect = false;
            this.listaDiseños.Name = "listaDiseños";
            this.listaDiseños.PermitirArrastrar = true;
            this.listaDiseños.Size = new System.Drawing.Size(184, 608);
            this.listaDiseños.TabIndex = 1;
            this.listaDiseños.DobleClickPlantilla += new Fenvavik.ImageAlbum.Controles.ListaPlantillasAlbum.ListaPlantillasDobleClickPlantillaEventHandler(this.listaDiseños_DobleClickPlantilla);
            // 
            // comboDiseños
            // 
            this.comboDiseños.Dock = System.Windows.Forms.DockStyle.Top;
            this.comboDiseños.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.comboDiseños.Location = new System.Drawing.Point(0, 0);
            this.comboDiseños.Name = "comboDiseños";
            this.comboDiseños.Size = new System.Drawing.Size(184, 21);
            this.comboDiseños.TabIndex = 2;
            this.comboDiseños.Visible = false;
            this.comboDiseños.SelectionChangeCommitted += new System.EventHandler(this.comboDiseños_SelectionChangeCommitted);
            // 
            // ultraTabControl1
            // 
            appearance3.BackColor = System.Drawing.Color.Transparent;
            appearance3.FontData.Name = "Verdana";
            appearance3.FontData.SizeInPoints = 10F;
            appearance3.ForeColor = System.Drawing.Color.White;
            appearance3.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance4.ImageBackground")));
            appearance3.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            this.ultraTabControl1.ActiveTabAppearance = appearance3;
            appearance4.BackColor = System.Drawing.Color.Transparent;
            appearance4.FontData.Name = "Verdana";
            appearance4.FontData.SizeInPoints = 10F;
            appearance4.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(77)), ((System.Byte)(95)), ((System.Byte)(105)));
            appearance4.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance5.ImageBackground")));
            appearance4.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Centered;
            this.ultraTabControl1.Appearance = appearance4;
            this.ultraTabControl1.BackColor = System.Drawing.Color.Transparent;
            this.ultraTabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl1);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl2);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl3);
            this.ultraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraTabControl1.FlatMode = true;
            this.ultraTabControl1.ImageSize = new System.Drawing.Size(33, 28);
            this.ultraTabControl1.InterRowSpacing = new Infragistics.Win.DefaultableInteger(0);
            this.ultraTabControl1.InterTabSpacing = new Infragistics.Win.DefaultableInteger(0);
            this.ultraTabControl1.Location = new System.Drawing.Point(0, 0);
            this.ultraTabControl1.MaxVisibleTabRows = 4;
            this.ultraTabControl1.Name = "ultraTabControl1";
            this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.ultraTabControl1.ShowTabListButton = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTabControl1.Size = new System.Drawing.Size(184, 720);
            this.ultraTabControl1.SpaceAfterTabs = new Infragistics.Win.DefaultableInteger(0);
            this.ultraTabControl1.SpaceBeforeTabs = new Infragistics.Win.DefaultableInteger(0);
            this.ultraTabControl1.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.VisualStudio2005;
            this.ultraTabControl1.SupportThemes = false;
            this.ultraTabControl1.TabIndex = 0;
            this.ultraTabControl1.TabLayoutStyle = Infragistics.Win.UltraWinTabs.TabLayoutStyle.MultiRowTabsPerRow;
            this.ultraTabControl1.TabOrientation = Infragistics.Win.UltraWinTabs.TabOrientation.TopLeft;
            this.ultraTabControl1.TabPadding = new System.Drawing.Size(10, 0);
            this.ultraTabControl1.TabPageMargins.Bottom = 0;
            this.ultraTabControl1.TabPageMargins.Left = 0;
            this.ultraTabControl1.TabPageMargins.Right = 0;
            this.ultraTabControl1.TabPageMargins.Top = 0;
            appearance6.Image = resources.GetObject("appearance6.Image");
            ultraTab1.ActiveAppearance = appearance6;
            appearance7.Image = resources.GetObject("appearance7.Image");
            ultraTab1.Appearance = appearance7;
            ultraTab1.Key = "Cliparts";
            ultraTab1.TabPage = this.ultraTabPageControl3;
            ultraTab1.Text = "Cliparts";
            appearance11.Image = resources.GetObject("appearance8.Image");
            ultraTab2.ActiveAppearance = appearance11;
            appearance12.Image = resources.GetObject("appearance9.Image");
            ultraTab2.Appearance = appearance12;
            ultraTab2.Key = "Fondos";
            ultraTab2.TabPage = this.ultraTabPageControl1;
            ultraTab2.Text = "Fondos";
            ultraTab2.ToolTipText = "Fondos";
            appearance13.Image = resources.GetObject("appearance10.Image");
            ultraTab3.ActiveAppearance = appearance13;
            appearance14.Image = resources.GetObject("appearance11.Image");
            ultraTab3.Appearance = appearance14;
            ultraTab3.Key = "Diseños";
            ultraTab3.TabPage = this.ultraTabPageControl2;
            ultraTab3.Text = "Diseños";
            ultraTab3.ToolTipText = "Diseños";
            this.ultraTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3});
            this.ultraTabControl1.TabSize = new System.Drawing.Size(184, 28);
            this.ultraTabControl1.TabsPerRow = 1;
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(184, 636);
            // 
            // btnAddBackgrounds
            // 
            appearance17.Image = resources.GetObject("appearance12.Image");
            appearance17.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance17.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.btnAddBackgrounds.Appearance = appearance17;
            this.btnAddBackgrounds.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonToolButton;
            this.btnAddBackgrounds.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAddBackgrounds.FlatMode = true;
            appearance18.Image = resources.GetObject("appearance13.Image");
            appearance18.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance18.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.btnAddBackgrounds.HotTrackAppearance = appearance18;
            this.btnAddBackgrounds.HotTracking = true;
            this.btnAddBackgrounds.ImageSize = new System.Drawing.Size(30, 30);
            this.btnAddBackgrounds.Location = new System.Drawing.Point(8, 40);
            this.btnAddBackgrounds.Name = "btnAddBackgrounds";
            this.btnAddBackgrounds.ShowFocusRect = false;
            this.btnAddBackgrounds.ShowOutline = false;
            this.btnAddBackgrounds.Size = new System.Drawing.Size(30, 30);
            this.btnAddBackgrounds.SupportThemes = false;
            this.btnAddBackgrounds.TabIndex = 5;
            this.btnAddBackgrounds.WrapText = false;
            this.btnAddBackgrounds.Click += new System.EventHandler(this.OnButtonAddBackgrounds_Click);
            // 
            // btnAddCliparts
            // 
            appearance5.Image = resources.GetObject("appearance14.Image");
            appearance5.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance5.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.btnAddCliparts.Appearance = appearance5;
            this.btnAddCliparts.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonToolButton;
            this.btnAddCliparts.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAddCliparts.FlatMode = true;
            appearance20.Image = resources.GetObject("appearance15.Image");
            appearance20.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance20.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.btnAddCliparts.HotTrackAppearance = appearance20;
            this.btnAddCliparts.HotTracking = true;
            this.btnAddCliparts.ImageSize = new System.Drawing.Size(30, 30);
            this.btnAddCliparts.Location = new System.Drawing.Point(0, 22);
            this.btnAddCliparts.Name = "btnAddCliparts";
            this.btnAddCliparts.ShowFocusRect = false;
            this.btnAddCliparts.ShowOutline = false;
            this.btnAddCliparts.Size = new System.Drawing.Size(30, 30);
            this.btnAddCliparts.SupportThemes = false;
            this.btnAddCliparts.TabIndex = 5;
            this.btnAddCliparts.WrapText = false;
            this.btnAddCliparts.Click += new System.EventHandler(this.OnButtonAddCliparts_Click);
            // 
            // CtrlPaletaMaterialComposer
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.ultraTabControl1);
            this.Name = "CtrlPaletaMaterialComposer";
            this.Size = new System.Drawing.Size(184, 720);
            this.ultraTabPageControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboCliparts)).EndInit();
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboFondos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ultraTabPageControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboDiseños)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).EndInit();
            this.ultraTabControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region btnAddBackgrounds_Click

        private void OnButtonAddBackgrounds_Click(object sender, EventArgs e)
        {
            this.AddBackgrounds();
        }

        private void OnButtonAddCliparts_Click(object sender, EventArgs e)
        {
            this.AddCliparts();
        }

        private void AddBackgrounds()
        {
            try
            {
                // A cancelled dialog yields an empty list and the wait form still starts. The
                // empty catch below discards any exception from these steps without a trace entry.
                ArrayList images = this.SelectImagesFiles();
                this.Cursor = Cursors.WaitCursor;
                iDeskWaitForm.ShowTitle = true;
                iDeskWaitForm.ShowMessage = false;
                iDeskWaitForm.ShowCancelButton = false;
                // Backgrounds use this control as the wait form owner, while cliparts use
                // Vista.Formulario.
                iDeskWaitForm.Start(this, "Cargando material", new WaitProcess(this.RunAddBackgrounds), new object[] { images });
                this.Cursor = Cursors.Default;
                // A false result means at least one file failed or was rejected. An empty
                // selection runs no iterations and keeps the result true, so no message appears.
                if (!iDeskWaitForm.ProcessResult)
                {
                    // The limits are passed only for the message text; the check itself happens in
                    // RunAddBackgrounds.
                    this.ShowErrorToUser(BACKGROUND_MAX_WIDTH, BACKGROUND_MAX_HEIGHT);
                }
            }
            catch { }
        }

        private void AddCliparts()
        {
            try
            {
                // Same flow as AddBackgrounds, with the clipart worker and the clipart limits.
                ArrayList images = this.SelectImagesFiles();
                this.Cursor = Cursors.WaitCursor;
                iDeskWaitForm.ShowTitle = true;
                iDeskWaitForm.ShowMessage = false;
                iDeskWaitForm.ShowCancelButton = false;
                // Vista.Formulario is the wait form owner here, unlike AddBackgrounds.
                FormularioAplicacion desktop = Vista.Formulario;
                iDeskWaitForm.Start(desktop, "Cargando material", new WaitProcess(this.RunAddCliparts), new object[] { images });
                this.Cursor = Cursors.Default;
                if (!iDeskWaitForm.ProcessResult)
                {
                    this.ShowErrorToUser(CLIPARTS_MAX_WIDTH, CLIPARTS_MAX_HEIGHT);
                }
            }
            catch { }
        }

        private void RunAddBackgrounds()
        {
            // end starts true and only ever turns false. The two lists separate files that failed
            // to load or store from files rejected for their size.
            bool end = true;
            ArrayList errFiles = new ArrayList();
            ArrayList sizeErrFiles = new ArrayList();
            try
            {
                // Parameter 0 is the ArrayList the caller passed to Start. A wrong type throws
                // here, and the outer catch marks the run failed with both lists empty.
                ArrayList images = (ArrayList)iDeskWaitForm.GetParam(0);
                // Each file has its own try, so one unreadable or oversized image does not stop
                // the rest. The cancel check sits inside it, and break ends the loop with the
                // lists collected so far.
                for (int i = 0; i < images.Count; i++)
                {
                    string file = (string)images[i];
                    try
                    {
                        if (iDeskWaitForm.Cancelled)
                        {
                            break;
                        }
                        // i is zero-based, so the first file shows "0 / n".
                        iDeskWaitForm.Message = String.Format("{0} / {1}", i, images.Count);
                        // Together with the second pause below, this adds about 20 ms per file, so
                        // 50 files spend about one second sleeping.
                        System.Threading.Thread.Sleep(10);
                        Modelo modelo = Vista.ObtenerModelo();
                        // This folder name ends in 5, so ObtenerIndiceCarpeta maps it to the
                        // "CategoriaFondos5" combo entry. "MyCliparts6" below maps to
                        // "CategoriaCliparts6" in the same way.
                        string catalogRoot = Path.Combine(modelo.CatalogoTexturas.CarpetaRaiz.CarpetaCatalogo.Info.Ubicacion, "MisFondos5");

                        // The name is computed for every file before the size check, but a file is
                        // written only when it passes. A missing folder makes Directory.GetFiles
                        // throw, and the file then lands in errFiles.
                        string fileName = GetUniqueName(catalogRoot);
                        string path = Path.Combine(catalogRoot, fileName);
                        // new Bitmap throws for a file that is not a readable image, which sends
                        // the file to errFiles. The using block disposes the bitmap on every path.
                        using (Bitmap b = new Bitmap(file))
                        {
                            // The comparison is strict, so with the default 1000 limit a 999x999
                            // image is stored but 1000x500 is rejected. Dimensions equal to the
                            // limit are reported as exceeding it.
                            if ((b.Width < BACKGROUND_MAX_WIDTH) && (b.Height < BACKGROUND_MAX_HEIGHT))
                            {
                                // The image is re-encoded as PNG whatever its source format, which
                                // matches the "*.png" pattern GetUniqueName counts. The catalogue
                                // entry is then registered in volume 0 with the path relative to
                                // the catalogue root.
                                Fenvavik.Util.Imagenes.UtilesImagenes.AlmacenarPng(b, path);
                                CarpetaCatalogoTexturas carpeta = modelo.CatalogoTexturas.CarpetaRaiz.BuscarCarpeta("MisFondos5");
                                // The relative path joins folder and name with a backslash, as in
                                // "MisFondos5\7.png". The file is added to volume 0 and then to
                                // the texture catalogue.
                                ArchivoCatalogo archivoCatalogo = modelo.CatalogoTexturas.CatalogoArchivos.ObtenerVolumen(0).AgregarArchivo(carpeta.CarpetaCatalogo, "MisFondos5" + "\\" + fileName);
                                modelo.CatalogoTexturas.AgregarArchivo(archivoCatalogo);
                            }
                            else
                            {
                                end = false;
                                sizeErrFiles.Add(file);
                            }
                        }

                        System.Threading.Thread.Sleep(10);
                    }
                    catch
                    {
                        end = false;
                        errFiles.Add(file);
                    }
                }
            }
            catch
            {
                // Reached only for failures outside the per-file try, such as reading the
                // parameter.
                end = false;
            }
            finally
            {
                // Results are set in finally so ShowErrorToUser can read both lists even after an
                // unexpected exception. Stop receives false if any file was rejected, failed or
                // the whole loop threw.
                iDeskWaitForm.SetResults(new object[] { errFiles, sizeErrFiles });
                iDeskWaitForm.Stop(end);
            }
        }

        /// <summary>
        /// Same steps as RunAddBackgrounds, using the clipart catalogue, the MyCliparts6 folder and
        /// the clipart limits.
        /// </summary>
        private void RunAddCliparts()
        {
            ArrayList errFiles = new ArrayList();
            ArrayList sizeErrFiles = new ArrayList();
            bool end = true;
            try
            {
                ArrayList images = (ArrayList)iDeskWaitForm.GetParam(0);
                for (int i = 0; i < images.Count; i++)
                {
                    string file = (string)images[i];
                    try
                    {
                        if (iDeskWaitForm.Cancelled)
                        {
                            break;
                        }
                        iDeskWaitForm.Message = String.Format("{0} / {1}", i, images.Count);
                        System.Threading.Thread.Sleep(10);
                        Modelo modelo = Vista.ObtenerModelo();
                        string catalogRoot = Path.Combine(modelo.CatalogoCliparts.CarpetaRaiz.CarpetaCatalogo.Info.Ubicacion, "MyCliparts6");

                        // As with backgrounds, the name is taken before the size check, but a
                        // rejected image writes nothing and so leaves that number free.
                        string fileName = GetUniqueName(catalogRoot);
                        string path = Path.Combine(catalogRoot, fileName);
                        using (Bitmap b = new Bitmap(file))
                        {
                            // The check is strict as with backgrounds, so an image exactly
                            // CLIPARTS_MAX_WIDTH pixels wide is rejected.
                            if ((b.Width < CLIPARTS_MAX_WIDTH) && (b.Height < CLIPARTS_MAX_HEIGHT))
                            {
                                Fenvavik.Util.Imagenes.UtilesImagenes.AlmacenarPng(b, path);
                                CarpetaCatalogoCliparts carpeta = modelo.CatalogoCliparts.CarpetaRaiz.BuscarCarpeta("MyCliparts6");
                                ArchivoCatalogo archivoCatalogo = modelo.CatalogoCliparts.CatalogoArchivos.ObtenerVolumen(0).AgregarArchivo(carpeta.CarpetaCatalogo, "MyCliparts6" + "\\" + fileName);
                                modelo.CatalogoCliparts.AgregarArchivo(archivoCatalogo);
                            }
                            else
                            {
                                end = false;
                                sizeErrFiles.Add(file);
                            }
                        }
                        System.Threading.Thread.Sleep(10);
                    }
                    catch
                    {
                        end = false;
                        errFiles.Add(file);
                    }
                }
            }
            catch
            {
                end = false;
            }
            finally
            {
                // The lists are stored in the same order as for backgrounds, so ShowErrorToUser
                // serves both workers.
                iDeskWaitForm.SetResults(new object[] { errFiles, sizeErrFiles });
                iDeskWaitForm.Stop(end);
            }
        }

        /// <summary>
        /// Reads results 0 and 1 in the order RunAdd* stored them. Size rejections are shown before
        /// load failures, each in its own dialog.
        /// </summary>
        private void ShowErrorToUser(int maxWidth, int maxHeight)
        {
            // Index 0 holds load failures and index 1 holds size rejections. The null checks below
            // mean a missing result shows no dialog.
            ArrayList errFiles = (ArrayList)iDeskWaitForm.GetResults(0);
            ArrayList sizeErrFiles = (ArrayList)iDeskWaitForm.GetResults(1);
            if (sizeErrFiles != null && sizeErrFiles.Count > 0)
            {
                using (DlgMensaje dlgMensaje = new DlgMensaje())
                {
                    StringBuilder sb = new StringBuilder();
                    // With 3 rejected files and 1000x1000 limits, the header reads "3 imágenes
                    // exceden el tamaño máximo permitido 1000x1000 pixels." followed by a line
                    // break.
                    sb.AppendFormat("{0} imágenes exceden el tamaño máximo permitido {1}x{2} pixels.\r\n", sizeErrFiles.Count, maxWidth, maxHeight);
                    for (int i = 0; i < sizeErrFiles.Count; i++)
                    {
                        // At most 15 names are listed. With 20 rejected files the header says 20,
                        // fifteen names follow, and " ..." is appended after the fifteenth name's
                        // trailing comma.
                        if (i == 15)
                        {
                            sb.Append(" ...");
                            break;
                        }
                        sb.Append("\"");
                        sb.Append(Path.GetFileName((string)sizeErrFiles[i]));
                        sb.Append("\"");
                        // No comma follows the last listed name, so two files give "a.png",
                        // "b.png".
                        if (i < sizeErrFiles.Count - 1)
                        {
                            sb.Append(", ");
                        }
                    }

                    dlgMensaje.Mostrar(
                        (Formulario)Vista.Formulario,
                        sb.ToString(),
                        new string[] { LiteralesAplicacion.BotonAceptar });
                }
            }
            // Both dialogs can appear for one run, with size rejections shown first.
            if (errFiles != null && errFiles.Count > 0)
            {
                using (DlgMensaje dlgMensaje = new DlgMensaje())
                {
                    StringBuilder sb = new StringBuilder();
                    sb.AppendFormat("{0} imágenes no se han podido cargar.\r\n", errFiles.Count);
                    for (int i = 0; i < errFiles.Count; i++)
                    {
                        if (i == 15)
                        {
                            sb.Append(" ...");
                            break;
                        }
                        sb.Append("\"");
                        sb.Append(Path.GetFileName((string)errFiles[i]));
                        sb.Append("\"");
                        if (i < errFiles.Count - 1)
                        {
                            sb.Append(", ");
                        }
                    }

                    dlgMensaje.Mostrar(
                        (Formulario)Vista.Formulario,
                        sb.ToString(),
                        new string[] { LiteralesAplicacion.BotonAceptar });
                }
            }
        }

        /// <summary>
        /// Returns an empty list, never null, when the dialog is cancelled.
        /// </summary>
        private ArrayList SelectImagesFiles()
        {
            // The list is created before the dialog, so a cancelled or closed dialog still returns
            // it.
            ArrayList files = new ArrayList();
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Title = "Cargar cliparts";
                dlg.Filter = "Images files (*.png;*.bmp;*.jpg;*.gif;*.jpeg;*.tif;*.tiff)|*.png;*.bmp;*.jpg;*.gif;*.jpeg;*.tif;*.tiff";
                dlg.Multiselect = true;
                // CheckFileExists makes the dialog refuse names of missing files, and Multiselect
                // lets FileNames carry every chosen path.
                dlg.CheckFileExists = true;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    files.AddRange(dlg.FileNames);
                }
            }

            return files;
        }

        /// <summary>
        /// Starts at the count of existing PNGs plus one and probes upward until a name is free.
        /// With "1.png", "2.png" and "4.png" present it tries "4.png", finds it taken, and returns
        /// "5.png".
        /// </summary>
        private string GetUniqueName(string carpeta)
        {
            // Only PNGs directly in the folder are counted, not those in subfolders.
            string[] files = Directory.GetFiles(carpeta, "*.png");

            // An empty folder starts at "1.png". Any PNG counts, so a folder holding "a.png" and
            // "b.png" starts at "3.png".
            int size = files.Length + 1;
            string fullFileName = size.ToString() + ".png";
            // The loop stops at the first number with no existing file, and it must reach one
            // because the folder holds a finite number of files.
            while (File.Exists(Path.Combine(carpeta, fullFileName)))
            {
                size++;
                fullFileName = size.ToString() + ".png";
            }

            return fullFileName;
        }
        #endregion
    }
}
