/*
 * Defines the album-editing view: the page editor, the photo, sheet and material lists, the zoom
 * trackers and the sheet command buttons, all declared as fields and built by InitializeComponent.
 * Once the base class assigns the form, AlEstablecerFormulario runs Preparar, which performs the
 * setup steps in a fixed order while CargandoDatos is raised. CargarToolTips copies captions from
 * a context menu of the toolbars manager onto the sheet buttons, so the buttons and the menu
 * entries show the same text. LoadAppearance reads an optional appearance file and merges its
 * properties over those applied by the base class.
 */
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;
using Leadtools;
using fenvavik.CommonControls;

using iDeskAlbum.Controles.PaletaColor;
using iDeskAlbum.Presentacion.Appearances;
using iDeskAlbum.Presentacion.Formularios;
using iDeskAlbum.Operacion;
using iDeskAlbum.Idiomas;


using fenvavik;
using fenvavik.utils;
using Fenvavik.ImageAlbum.Composicion;
using Fenvavik.ImageAlbum.Composicion.Busquedas;
using Fenvavik.ImageAlbum.Controles.EditorComposicion;
using Fenvavik.ImageAlbum.Controles.ListaFotosAlbum;
using Fenvavik.ImageAlbum.Controles.ListaHojasAlbum;
using iDeskAlbum.Presentacion.Controles.PaletaColor;
using Fenvavik.ImageAlbum.Controles.ListaTexturas;
using Fenvavik.ImageAlbum.Controles.ListaCliparts;
using Fenvavik.ImageAlbum.Controles.ListaMascaras;
namespace iDeskAlbum.Presentacion.Vistas
{
    public partial class VistaEditarAlbum : VistaEditarBase
    {
        /// <summary>
        /// Set by LoadAppearance only when the appearance file exists and loads; until then it
        /// keeps its default null.
        /// </summary>
        private iDeskAlbum.Presentacion.Appearances.AppearanceEditarAlbum appearance;
        private Infragistics.Win.UltraWinToolbars.PopupControlContainerTool popupPaletaColor;
        private Infragistics.Win.UltraWinToolbars.ComboBoxTool comboCapas;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Fenvavik.ImageAlbum.Controles.EditorComposicion.CtrlEditorComposicion editorComposicion;
        private Fenvavik.ImageAlbum.Controles.ListaFotosAlbum.CtrlListaFotosAlbum listaFotos;
        private Infragistics.Win.Misc.UltraLabel labelPapel;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private Infragistics.Win.Misc.UltraLabel ultraLabel11;
        private Infragistics.Win.Misc.UltraLabel ultraLabel9;
        private Infragistics.Win.Misc.UltraLabel ultraLabel10;
        private Infragistics.Win.Misc.UltraLabel labelHojasMinimas;
        private Infragistics.Win.Misc.UltraLabel labelHojasCreadas;
        private Infragistics.Win.Misc.UltraLabel labelHojasMaximas;
        private Infragistics.Win.Misc.UltraLabel ultraLabel13;
        private Infragistics.Win.Misc.UltraLabel labelFotosInsertadas;
        private Infragistics.Win.Misc.UltraLabel labelFotosMinimas;
        private Infragistics.Win.Misc.UltraLabel ultraLabel12;
        private Fenvavik.ImageAlbum.Controles.ListaHojasAlbum.CtrlListaHojasAlbum listaHojas;
        private Infragistics.Win.Misc.UltraLabel ultraLabel22;
        private Infragistics.Win.Misc.UltraLabel labelPrecio;
        private iDeskAlbum.Presentacion.Formularios.FormEditorTexto editorTexto;
        private Infragistics.Win.Misc.UltraLabel ultraLabel24;
        private Infragistics.Win.Misc.UltraLabel labelFotosDisponibles;
        private Infragistics.Win.Misc.UltraLabel labelPagina2;
        private Infragistics.Win.Misc.UltraLabel labelPagina1;
        private Infragistics.Win.Misc.UltraLabel labelPagina3;
        private Infragistics.Win.Misc.UltraButton buttonAddFiles;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox4;
        public System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel1;
        private Infragistics.Win.Misc.UltraButton botonAnterior;
        private Infragistics.Win.Misc.UltraButton botonSiguiente;
        private Infragistics.Win.Misc.UltraGroupBox pnlBottom;
        public System.Windows.Forms.Panel panel3;
        public System.Windows.Forms.Panel panel11;
        public System.Windows.Forms.Panel panel14;
        private Infragistics.Win.Misc.UltraLabel labelAlbum3;
        private Infragistics.Win.Misc.UltraButton buttonAddSheets;
        private iDeskAlbum.Controles.PaletaColor.CtrlPaletaColor paletaColorBordes;
        private iDeskAlbum.Operacion.ModeloIDeskAlbum modIDESK;
        private Infragistics.Win.Misc.UltraButton buttonAddSheet;
        private Infragistics.Win.Misc.UltraButton buttonRemoveSheet;
        private Infragistics.Win.Misc.UltraButton btnMoveDown;
        private Infragistics.Win.Misc.UltraButton btnMoveUp;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tcPaletaMaterial;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage2;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        private Fenvavik.ImageAlbum.Controles.ListaTexturas.CtrlListaTexturas listaFondos;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl5;
        private Fenvavik.ImageAlbum.Controles.ListaPlantillasAlbum.CtrlListaPlantillasAlbum listaDiseños;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl6;
        private Fenvavik.ImageAlbum.Controles.ListaCliparts.CtrlListaCliparts listaCliparts;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboCliparts;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl7;
        private Fenvavik.ImageAlbum.Controles.ListaMascaras.CtrlListaMascaras listaMascaras;
        private Infragistics.Win.Misc.UltraGroupBox gbxMaterial;
        private Infragistics.Win.Misc.UltraExpandableGroupBox expanderCliparts;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel2;
        private Infragistics.Win.Misc.UltraExpandableGroupBox expanderMascaras;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel1;
        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.Panel panel5;
        private Infragistics.Win.Misc.UltraGroupBox pnlMascaras;
        private Infragistics.Win.Misc.UltraFlowLayoutManager ultraFlowLayoutManager1;
        private Infragistics.Win.Misc.UltraFlowLayoutManager layoutMascaras;
        public fenvavik.CommonControls.ImxSplitter splitRightPanel;
        public fenvavik.CommonControls.ImxSplitter splitBottomPanel;
        private Infragistics.Win.Misc.UltraButton btnAddCliparts;
        private Infragistics.Win.Misc.UltraButton btnAddBackgrounds;
        private iDeskAlbum.Controles.OrdenarLista.CtrlOrdenarLista ctrlOrdenarLista1;
        public System.Windows.Forms.Panel pnlMaterialBorderBottom;
        private iDeskAlbum.Presentacion.Controles.PaletaColor.CtrlBotonPaletaColor botonPaletaColor;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboMascaras;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboFondos;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboDiseños;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboVer;
        private Infragistics.Win.Misc.UltraGroupBox gbxAlbumCommands;
        public fenvavik.CommonControls.ImxTracker trackImageSize;
        public System.Windows.Forms.Panel panel2;
        public System.Windows.Forms.Panel panel6;
        public System.Windows.Forms.Panel panel12;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox pbZoomMas;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox pbZoomMenos;
        private System.Windows.Forms.ToolTip tooltipManager;
        private Infragistics.Win.Misc.UltraLabel lbEditPages_Title;
        public System.Windows.Forms.Panel panel7;
        public fenvavik.CommonControls.ImxTracker trackLayoutSize;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox pbZoomLayoutMas;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox pbZoomLayoutMenos;
        public fenvavik.CommonControls.ImxTracker trackZoomHoja;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox pbZoomHojaMas;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox pbZoomHojaMenos;
        private Fenvavik.ImageAlbum.Composicion.Busquedas.BusquedaComposicion busquedaFotos;

        fenvavik.ProductModel.Material.Material[] materialList;
        /// <summary>
        /// Created with the view, so a comparer exists before any preparation step runs.
        /// </summary>
        protected ComparadorFotosLista comparadorFotos = new ComparadorFotosLista();

        /// <summary>
        /// The three permission flags start false, so the add-backgrounds, add-cliparts and
        /// download options begin switched off.
        /// </summary>
        private bool canUserAddBackgrounds = false;
        private bool canUserAddCliparts = false;
        private bool canDonwloadMaterial = false;

        /// <summary>
        /// Width and height limits of 1000 for user-added backgrounds and cliparts, kept as
        /// separate fields per material type.
        /// </summary>
        private int BACKGROUND_MAX_WIDTH = 1000;
        private int BACKGROUND_MAX_HEIGHT = 1000;
        private int CLIPARTS_MAX_WIDTH = 1000;
        private int CLIPARTS_MAX_HEIGHT = 1000;

        /// <summary>
        /// Folder names for the user's own cliparts and backgrounds, stored as given.
        /// </summary>
        private string carpetaMisCliparts = "MisCliparts1000";
        private string carpetaMisFondos = "MisFondos1000";

        private bool editingzoom = false;
        public VistaEditarAlbum()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Editing and sheet-button state flags; all start false.
        /// </summary>
        private bool edicionactiva = false;
        private bool buttonAddSheetsEnabled = false;
        private bool buttonAddSheetEnabled = false;
        private bool btnMoveUpEnabled = false;
        private bool btnMoveDownEnabled = false;
        private bool buttonRemoveSheetEnabled = false;
        private bool expanding = false;


        /// <summary>
        /// Preparation depends on the form that the base call sets up, so
        /// base.AlEstablecerFormulario must run before Preparar.
        /// </summary>
        protected override void AlEstablecerFormulario()
        {
            base.AlEstablecerFormulario();
            Preparar();
        }
        /// <summary>
        /// Casts the base model to ModeloIDeskAlbum; if the view is given a model of another type,
        /// the cast throws InvalidCastException.
        /// </summary>
        private ModeloIDeskAlbum ObtenerModeloIDesk()
        {
            return (ModeloIDeskAlbum)ObtenerModelo();
        }
        /// <summary>
        /// Runs the setup steps in sequence: skin, controls, commands, events, tasks, the layer
        /// menu and finally the border color palette.
        /// </summary>
        private void Preparar()
        {
            // CargandoDatos stays true through every step and is cleared only after the last one,
            // so code that checks it can tell that setup is still under way.
            CargandoDatos = true;
            PrepararSkin();
            PrepararControles();
            PrepararComandos();
            PrepararEventos();
            PrepararTareas();
            PrepararMenuCapas();
            PrepararPaletaColorBordes();
            CargandoDatos = false;
        }

        /// <summary>
        /// Uses the context-menu tools of the toolbars manager as the source of tooltip text, so
        /// the tooltips follow the menu captions whatever language those captions are in.
        /// </summary>
        private void CargarToolTips()
        {
            UltraToolbarsManager toolbarManager = ObtenerToolbarsManager();
            string menuKey = IdMenu.MenuContextoPaginas.ToString();
            // If the pages context menu is not registered with the toolbars manager, the method
            // returns and the buttons keep whatever tooltips they had.
            if (!toolbarManager.Tools.Exists(menuKey))
                return;

            // The four tool keys are read by indexer, so each one must exist in this menu.
            PopupMenuTool menu = toolbarManager.Tools[menuKey] as PopupMenuTool;
            string caption = menu.Tools["ELIMINAR_HOJA_SELECCIONADA"].SharedProps.Caption;
            tooltipManager.SetToolTip(this.buttonRemoveSheet, caption);

            caption = menu.Tools["AGREGAR_HOJA_SELECCIONADA"].SharedProps.Caption;
            tooltipManager.SetToolTip(this.buttonAddSheet, caption);

            caption = menu.Tools["MOVER_HOJA_ARRIBA_SELECCIONADA"].SharedProps.Caption;
            tooltipManager.SetToolTip(this.btnMoveUp, caption);

            caption = menu.Tools["MOVER_HOJA_ABAJO_SELECCIONADA"].SharedProps.Caption;
            tooltipManager.SetToolTip(this.btnMoveDown, caption);

            // The add-several-sheets button has no matching menu entry, so its text comes from the
            // application literals.
            tooltipManager.SetToolTip(this.buttonAddSheets, iDeskAlbum.Idiomas.LiteralesAplicacion.DlgAddSheet_Caption);
        }

        /// <summary>
        /// Adds nothing to the base skin setup; it is kept as a separate step so it can be extended
        /// later.
        /// </summary>
        protected override void PrepararSkin()
        {
            base.PrepararSkin();

        }

        #region apariencia
        /// <summary>
        /// Applies the base appearance first, then overlays values from an optional per-view file.
        /// </summary>
        public override void LoadAppearance()
        {
            base.LoadAppearance();

            // The file path is built from the desk appearance: its base folder combined with the
            // file name configured for this view.
            string appearancedirectory = GetDeskAppearance().AppearanceBasePath;
            string filename = GetDeskAppearance().AppearanceEditarAlbumPath;
            string fullpath = Path.Combine(appearancedirectory, filename);
            // With no file present the method returns quietly, and the base appearance stays in
            // effect.
            if (!File.Exists(fullpath))
                return;
            // Any exception from loading or merging is caught and discarded, so an unreadable file
            // leaves the view with the appearance set before this block.
            try
            {
                // ConfigManager.Load builds an AppearanceEditarAlbum from the file; the result is
                // kept in the appearance field.
                appearance = (AppearanceEditarAlbum)fenvavik.utils.ConfigManager.Load(fullpath, typeof(AppearanceEditarAlbum));
                // Reflection lists the public properties of the loaded appearance, and
                // MergeAppearance receives them together with the object that holds their values.
                MergeAppearance(appearance.GetType().GetProperties(), appearance);
            }
            catch
            {
            }
        }
        #endregion		
    }
}
