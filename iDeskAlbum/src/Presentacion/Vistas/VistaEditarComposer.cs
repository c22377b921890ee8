/*
 * WinForms view for the composer editor screen, holding the designer controls, upload limits and
 * permission flags for adding backgrounds and cliparts. When the base class sets the form, the
 * view runs its preparation steps in a fixed order while the loading flag is raised. The
 * appearance loader adds to the base appearance with a per-view settings file, read only when that
 * file exists. The file's properties are merged into the view through the base class's merge
 * routine.
 */
using System.IO;
using System.Windows.Forms;

using Fenvavik.Aplicacion;
using Fenvavik.ImageAlbum;
using Fenvavik.ImageAlbum.Controles.EditorComposicion;
using iDeskAlbum.Operacion;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using fenvavik.CommonControls;
using Fenvavik.Util;
using fenvavik.ProductModel.Material;
using Leadtools;
using Leadtools.ImageProcessing;
using iDeskAlbum.Presentacion.Controles.PaletaColor;
using fenvavik.utils;
using Fenvavik.ImageAlbum.Controles.ListaCliparts;
using Fenvavik.ImageAlbum.Controles.ListaTexturas;
using Fenvavik.ImageAlbum.Controles.ListaPlantillasAlbum;

namespace iDeskAlbum.Presentacion.Vistas
{
    /// <summary>
    /// Vista del composer
    /// </summary>
    public partial class VistaEditarComposer : VistaEditarComposerBase
    {
        #region Miembros

        private iDeskAlbum.Presentacion.Appearances.AppearanceEditarComposer appearance;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox4;
        public System.Windows.Forms.Panel panel11;
        public System.Windows.Forms.Panel panel3;
        public System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        public System.Windows.Forms.Panel panel8;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl5;
        private Fenvavik.ImageAlbum.Controles.ListaTexturas.CtrlListaTexturas listaFondos;
        private iDeskAlbum.Presentacion.Controles.PaletaColor.CtrlBotonPaletaColor botonPaletaColor;
        private Infragistics.Win.Misc.UltraButton buttonAddFiles;
        private Infragistics.Win.Misc.UltraButton btnAddCliparts;
        private Infragistics.Win.Misc.UltraButton btnAddBackgrounds;
        public fenvavik.CommonControls.ImxSplitter splitRightPanel;
        public System.Windows.Forms.Panel panel12;
        public System.Windows.Forms.Panel pnlMaterialBorderBottom;
        public fenvavik.CommonControls.ImxTracker trackImageSize;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox pbZoomMas;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox pbZoomMenos;
        public System.Windows.Forms.Panel panel6;
        public System.Windows.Forms.Panel panel5;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboFondos;
        public System.Windows.Forms.Panel panel7;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboDiseños;
        public fenvavik.CommonControls.ImxTracker trackLayoutSize;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox pbZoomLayoutMas;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox pbZoomLayoutMenos;
        public System.Windows.Forms.Panel panel9;
        
        /// <summary>
        /// Starts as null and the members shown here never assign it; the view's model is instead
        /// read through ObtenerModeloIDesk.
        /// </summary>
        private ModeloIDeskComposer modIDESK = null;
        /// <summary>
        /// These three permission flags all start false, so adding backgrounds, adding cliparts and
        /// downloading material begin disabled.
        /// </summary>
        private bool canUserAddBackgrounds = false;
        private bool canUserAddCliparts = false;
        private bool canDonwloadMaterial = false;

        /// <summary>
        /// Size limits of 1000 for backgrounds and cliparts; the two folder names below carry the
        /// same 1000 suffix.
        /// </summary>
        private int BACKGROUND_MAX_WIDTH = 1000;
        private int BACKGROUND_MAX_HEIGHT = 1000;
        private int CLIPARTS_MAX_WIDTH = 1000;
        private int CLIPARTS_MAX_HEIGHT = 1000;
        private string carpetaMisCliparts = "MisCliparts1000";
        private string carpetaMisFondos = "MisFondos1000";
        #endregion


        /// <summary>
        /// Constructor
        /// </summary>
        public VistaEditarComposer()
            : base()
        {
            // Inicializar
            this.InitializeComponent();

        }


        /// <summary>
        /// Base setup runs first, so Preparar works on a form the base class has already
        /// configured.
        /// </summary>
        protected override void AlEstablecerFormulario()
        {
            base.AlEstablecerFormulario();
            Preparar();
        }


        private ModeloIDeskAlbum ObtenerModeloIDesk()
        {
            // A direct cast, so a model of any other type throws InvalidCastException instead of
            // returning null.
            return (ModeloIDeskAlbum)this.ObtenerModelo();

        }

        /// <summary>
        /// Prepara el entorno de la vista
        /// </summary>
        private void Preparar()
        {
            // The flag stays raised through every preparation step and is lowered only after the
            // layer menu is built.
            this.CargandoDatos = true;

            this.PrepararSkin();
            // Steps run in this order: skin, controls, commands, events, tasks, and finally the
            // layer menu.
            this.PrepararControles();
            this.PrepararComandos();
            this.PrepararEventos();
            this.PrepararTareas();
            this.PrepararMenuCapas();
            this.CargandoDatos = false;

        }


        /// <summary>
        /// Establece la apariencia del control
        /// </summary>
        protected override void PrepararSkin()
        {
            // Adds nothing to the base skin; it exists as the hook that Preparar calls first.
            base.PrepararSkin();
        }


        /// <summary>
        /// Carga la apariencia del control
        /// </summary>
        public override void LoadAppearance()
        {
            // The base appearance is applied first, so this view's file can only add to or change
            // it.
            base.LoadAppearance();
            
            string baseAppearancePath = this.GetAppearenceBasePath();
            string appearancePath = this.GetDeskAppearance().AppearanceEditarComposerPath;
            // For example, a base path of "Skins" and a relative path of "Composer.xml" combine to
            // "Skins\Composer.xml". If the second part is a rooted path, Path.Combine returns it
            // unchanged.
            string filePath = Path.Combine(baseAppearancePath, appearancePath);

            // A missing file is not an error: the view simply keeps the appearance the base call
            // set.
            if (File.Exists(filePath) == false)
            {
                return;
            }
            else
            {
                // Any exception from loading or merging is discarded. If Load succeeded and the
                // merge then failed, the field still holds the loaded object.
                try
                {
                    this.appearance = (iDeskAlbum.Presentacion.Appearances.AppearanceEditarComposer)
                        ConfigManager.Load(filePath, typeof(iDeskAlbum.Presentacion.Appearances.AppearanceEditarComposer));

                    // Reflection passes every public property of the loaded appearance object,
                    // together with that object, to the base merge.
                    this.MergeAppearance(this.appearance.GetType().GetProperties(), this.appearance);
                }
                catch { }
            }
            
        }
   
    }

}
