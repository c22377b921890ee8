/*
 * Holds the gift-editing view: a form view built on the composer editing base that declares its
 * designer-made panels, trackers, zoom picture boxes and template list, and loads its own
 * appearance settings. Once the base sets up the form, AlEstablecerFormulario runs the base setup
 * and then Preparar. Preparar raises the CargandoDatos flag, then prepares the skin, controls,
 * commands, events, tasks and layer menu in that order, and lowers the flag. LoadAppearance lays a
 * gift-specific appearance file over the base appearance when that file exists.
 */
using System.IO;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using System.Reflection;
using Infragistics.Win.UltraWinTabControl;

using fenvavik.utils;

using fenvavik.ProductModel;
using fenvavik.ProductModel.Task;
using fenvavik.ProductModel.Components;
using fenvavik.ProductModel.Navigators;
using fenvavik.ProductModel.Material;


using Fenvavik.Aplicacion;

using Fenvavik.ImageAlbum;
using Fenvavik.ImageAlbum.Controles;

using Fenvavik.ImageAlbum.Controles.ListaCliparts;
using Fenvavik.ImageAlbum.Controles.ListaFotosAlbum;
using Fenvavik.ImageAlbum.Controles.ListaPlantillasAlbum;





using Leadtools.ImageProcessing.Color;
using Fenvavik.Infra.Aplicacion;
using iDeskAlbum.Presentacion.Formularios;
using iDeskAlbum.Operacion;

namespace iDeskAlbum.Presentacion.Vistas
{
    public partial class VistaEditarGift : VistaEditarComposerBase
    {
        #region Campos privados
        /// <summary>
        /// Gift-specific appearance read from file in LoadAppearance; it stays unset when the file
        /// is missing or ConfigManager.Load throws.
        /// </summary>
        private iDeskAlbum.Presentacion.Appearances.AppearanceEditarGift appearance;
        public fenvavik.CommonControls.ImxSplitter splitRightPanel;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox4;
        public System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        public System.Windows.Forms.Panel panel5;
        public System.Windows.Forms.Panel panel7;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        private Infragistics.Win.Misc.UltraButton buttonAddFiles;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboDiseños;
        private Infragistics.Win.Misc.UltraButton btnAddCliparts;
        public fenvavik.CommonControls.ImxTracker trackImageSize;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox pbZoomMas;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox pbZoomMenos;
        public System.Windows.Forms.Panel pnlMaterialBorderBottom;
        public System.Windows.Forms.Panel panel4;
        public System.Windows.Forms.Panel panel6;
        public System.Windows.Forms.Panel panel8;
        public fenvavik.CommonControls.ImxTracker trackLayoutSize;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox pbZoomLayoutMas;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox pbZoomLayoutMenos;
        public System.Windows.Forms.Panel panel9;
        private Fenvavik.ImageAlbum.Controles.ListaPlantillasAlbum.CtrlListaPlantillasAlbum ctrlListaPlantillasAlbum1;

        private iDeskAlbum.Operacion.ModeloIDeskGift modIDESK;

        private bool canUserAddCliparts = false;
        private bool canDonwloadMaterial = false;

        /// <summary>
        /// Size limits and folder names are instance fields with fixed starting values rather than
        /// constants, so each instance can change its own copy.
        /// </summary>
        private int CLIPARTS_MAX_WIDTH = 1000;
        private int CLIPARTS_MAX_HEIGHT = 1000;
        private string carpetaMisCliparts = "MisCliparts1000";
        private string carpetaMisFondos = "MisFondos1000";
        #endregion

        public VistaEditarGift()
        {
            // Only builds the designer-declared controls; the rest of the setup waits until the
            // form is set, in AlEstablecerFormulario.
            InitializeComponent();
        }

        #region Preparación de controles, métodos, eventos, tareas, etc.
        protected override void AlEstablecerFormulario()
        {
            // Base setup runs before Preparar, so the view's own preparation works on a form the
            // base has already set up.
            base.AlEstablecerFormulario();

            Preparar();
        }

        private void Preparar()
        {
            // The flag stays true through every preparation step below, so any code that reads it
            // during these steps sees that data is still loading. It goes back to false only after
            // the layer menu is prepared.
            CargandoDatos = true;

            PrepararSkin();
            PrepararControles();
            PrepararComandos();
            PrepararEventos();
            PrepararTareas();
            PrepararMenuCapas();

            CargandoDatos = false;
        }

        protected override void PrepararSkin()
        {
            base.PrepararSkin();
        }

        public override void LoadAppearance()
        {
            // The base appearance is loaded first, so the gift file's values, merged afterwards,
            // are applied on top of it.
            base.LoadAppearance();

            string basePath = GetAppearenceBasePath();
            string deskInformacionPath = GetDeskAppearance().AppearanceEditarGiftPath;

            // Path.Combine returns the second part alone when it is rooted, so an absolute
            // configured path ignores basePath. A missing file skips the merge and leaves only the
            // base appearance.
            string path = System.IO.Path.Combine(basePath, deskInformacionPath);
            if (System.IO.File.Exists(path))
            {
                try
                {
                    appearance = (iDeskAlbum.Presentacion.Appearances.AppearanceEditarGift)fenvavik.utils.ConfigManager.Load(path, typeof(iDeskAlbum.Presentacion.Appearances.AppearanceEditarGift));

                    // Passes all public properties of the loaded object, together with the object
                    // itself, to MergeAppearance.
                    MergeAppearance(appearance.GetType().GetProperties(), appearance);

                }
                catch { /* aqui capturamos si no se puede cargar el fichero de apariencia o si el fichero de apariencia esta vacio o no tiene elementos obligatorios*/ }
            }
        }
        #endregion
    }
}
