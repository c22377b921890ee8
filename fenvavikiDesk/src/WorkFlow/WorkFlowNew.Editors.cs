/*
 * Sets up and launches the album, gift and composition editors and the print module for the
 * workflow, and creates the order they share. Each Open method copies settings onto its editor
 * control. Photo-editing, material and resampling values come from softwareConfig when the
 * null-guarded availability properties allow it, and from oConfig or fixed defaults otherwise.
 * CreateOrder obtains or reuses myOrder, builds the send and work folders named after its dealer
 * order number, and passes them to the control chosen by mySelection and the product type. The
 * gift, composition and print paths call CreateOrder themselves. OpenAlbumEditor instead expects
 * oAlbumControl.Order to be assigned beforehand.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

using fenvavik.iDesk.Common.Constants;
using QuadaLor;
using fenvavik.ODBDManager.Labs;
using fenvavik.ODBDManager.Orders;
using fenvavik.ODBDManager.Retails;
using fenvavik.OrderModel;
using fenvavik.OrderModel.Size;
using fenvavik.PRBDManager.Prizes;
using fenvavik.ProductModel;
using fenvavik.ProductModel.Material;
using fenvavik.ProductModel.Products;
using fenvavik.utils;
using fenvavik.utils.Database;
using fenvavik.utils.Image.ImageEdit;
using fenvavik.utils.MultiLanguage;
using Fenvavik.ImageAlbum.Catalogacion.Imagenes;


namespace fenvavik.iDesk
{
    public partial class WorkFlowNew
    {
        #region isAlbumRendered

        /// <summary>
        /// Comprueba si el album es de replicado remoto
        /// </summary>
        /// <param name="album">album</param>
        /// <returns>si el album es REMOTE</returns>
        private bool IsAlbumRemoteRendered(Album album)
        {
            // Returns true only for a non-null album whose render mode is REMOTE, CANVAS or
            // GALERY; a null album yields false instead of throwing. OpenAlbumEditor uses the
            // result to switch off image encryption.
            return ((album != null) && (album.RenderModeType == JobRenderMode.REMOTE || album.RenderModeType == JobRenderMode.CANVAS || album.RenderModeType == JobRenderMode.GALERY ));
        }

        #endregion

        #region settings private methods

        /// <summary>
        /// Copies the four sepia levels from configuration into a new Sepia object on each call, so
        /// every editor receives its own instance. Nothing here is null-checked, so callers first
        /// test SepiaSettingAvailable.
        /// </summary>
        private fenvavik.utils.Image.ImageEdit.Sepia GetSepiaCommand()
        {
            fenvavik.utils.Image.ImageEdit.Sepia ret = new fenvavik.utils.Image.ImageEdit.Sepia();
            ret.MasterLevel = softwareConfig.IDesk.PhotoEdition.SepiaLevels.MasterLevel;
            ret.RedLevel = softwareConfig.IDesk.PhotoEdition.SepiaLevels.RedLevel;
            ret.GreenLevel = softwareConfig.IDesk.PhotoEdition.SepiaLevels.GreenLevel;
            ret.BlueLevel = softwareConfig.IDesk.PhotoEdition.SepiaLevels.BlueLevel;
            return ret;
        }

        /// <summary>
        /// Each availability property walks the configuration chain from softwareConfig downward;
        /// &amp;&amp; short-circuits at the first null link, so the property returns false instead
        /// of throwing when any level is missing.
        /// </summary>
        private bool ResamplingJPGSettingAvailable
        {
            get
            {
                return ((softwareConfig != null)
                        && (softwareConfig.IDesk != null)
                        && (softwareConfig.IDesk.ImagesResampling != null)
                        && (softwareConfig.IDesk.ImagesResampling.RenderJPG != null));
            }
        }

        /// <summary>
        /// Same chain as the JPG check, ending at RenderSVG instead of RenderJPG; GetResampling
        /// tries it first for REMOTE and CANVAS modes.
        /// </summary>
        private bool ResamplingSVGSettingAvailable
        {
            get
            {
                return ((softwareConfig != null)
                        && (softwareConfig.IDesk != null)
                        && (softwareConfig.IDesk.ImagesResampling != null)
                        && (softwareConfig.IDesk.ImagesResampling.RenderSVG != null));
            }
        }

        /// <summary>
        /// Guards every read of softwareConfig.IDesk.PhotoEdition made by the three editor setups.
        /// </summary>
        private bool PhotoEditionSettingAvailable
        {
            get
            {
                return ((softwareConfig != null)
                        && (softwareConfig.IDesk != null)
                        && (softwareConfig.IDesk.PhotoEdition != null));
            }
        }

        /// <summary>
        /// When this is false, the editors' material permissions and clipart/background size limits
        /// are left untouched.
        /// </summary>
        private bool MaterialManagementSettingAvailable
        {
            get
            {
                return ((softwareConfig != null)
                        && (softwareConfig.IDesk != null)
                        && (softwareConfig.IDesk.MaterialManagement != null));
            }
        }

        /// <summary>
        /// Includes the PhotoEdition check, so it can only be true when
        /// PhotoEditionSettingAvailable is also true.
        /// </summary>
        private bool SepiaSettingAvailable
        {
            get
            {
                return ((softwareConfig != null)
                        && (softwareConfig.IDesk != null)
                        && (softwareConfig.IDesk.PhotoEdition != null)
                        && (softwareConfig.IDesk.PhotoEdition.SepiaLevels != null));
            }
        }

        /// <summary>
        /// Starts from the defaults 16 MP max, 10 MP min, active, and keeps them when no matching
        /// setting exists. REMOTE and CANVAS prefer RenderSVG and fall back to RenderJPG; every
        /// other mode, GALERY included, reads only RenderJPG. Example: CANVAS with only RenderJPG
        /// configured gets the JPG values, while GALERY with only RenderSVG configured keeps
        /// 16/10/true.
        /// </summary>
        private void GetResampling(JobRenderMode rendermode, out double MaxMP, out double MinMP, out bool active)
        {
            MaxMP = 16.0;
            MinMP = 10.0;
            active = true;
            if (rendermode == JobRenderMode.REMOTE || rendermode == JobRenderMode.CANVAS)
            {
                if (ResamplingSVGSettingAvailable)
                {
                    MaxMP = softwareConfig.IDesk.ImagesResampling.RenderSVG.MaxMP;
                    MinMP = softwareConfig.IDesk.ImagesResampling.RenderSVG.MinMP;
                    active = softwareConfig.IDesk.ImagesResampling.RenderSVG.Activate;
                }
                else if (ResamplingJPGSettingAvailable)
                {
                    MaxMP = softwareConfig.IDesk.ImagesResampling.RenderJPG.MaxMP;
                    MinMP = softwareConfig.IDesk.ImagesResampling.RenderJPG.MinMP;
                    active = softwareConfig.IDesk.ImagesResampling.RenderJPG.Activate;
                }
            }
            else if (ResamplingJPGSettingAvailable)
            {
                MaxMP = softwareConfig.IDesk.ImagesResampling.RenderJPG.MaxMP;
                MinMP = softwareConfig.IDesk.ImagesResampling.RenderJPG.MinMP;
                active = softwareConfig.IDesk.ImagesResampling.RenderJPG.Activate;
            }
        }

        #endregion

        private void OpenAlbumEditor(Fenvavik.ImageAlbum.Catalogacion.Imagenes.InfoPicture[] infos)
        {
            // Establecemos el cursor de espera
            myForm.Cursor = Cursors.WaitCursor;

            // Must run before oAlbumControl.Cript is assigned from bCryptImages further down. The
            // field stays false afterwards until something else sets it; the gift and composition
            // editors reload it from oConfig.UseCryptWord.
            if (IsAlbumRemoteRendered(myAlbum))
            {
                bCryptImages = false;
            }
           
            
            oAlbumControl.SetApplicationName(applicationName);
            oAlbumControl.Catalog = infos;
            
            // Folder de catalogacion
            oAlbumControl.CatalogPath = catalogBaseFolder;

            // softwareConfig photo-edition values take priority. Without them, Viesus mode comes
            // from oConfig and sepia is always enabled. Sepia levels are sent only when
            // SepiaLevels exists; otherwise the control keeps its own.
            if (PhotoEditionSettingAvailable)
            {
                // Advanced tools
                oAlbumControl.EnableViesusMode = softwareConfig.IDesk.PhotoEdition.EnableViesusMode;
                oAlbumControl.EnableSepia      = softwareConfig.IDesk.PhotoEdition.EnableSepia;

                if (SepiaSettingAvailable)
                {
                    oAlbumControl.EstablecerSepia = this.GetSepiaCommand();
                }

                // In offline mode this is the only place the album editor receives the background
                // opacity; the online branch below assigns the same value again.
                oAlbumControl.EstablecerOpacidadFondoHoja = softwareConfig.IDesk.PhotoEdition.BackgroundOpacityLevel;
            }
            else
            {
                // Advanced tools
                oAlbumControl.EnableViesusMode = oConfig.AllowViesusMode;
                oAlbumControl.EnableSepia = true;
            }

            // Resampling
            double MaxMP, MinMP;
            bool active;
            // Reads myAlbum.RenderModeType directly, so myAlbum must be non-null here, even though
            // IsAlbumRemoteRendered tolerates null.
            GetResampling(myAlbum.RenderModeType, out MaxMP, out MinMP, out active);
            oAlbumControl.EstablecerResampling(MaxMP, MinMP, active);

            // Plantilla encriptada
            if (encriptedTemplate)
            {
                // Points the album at the decrypted copy of the template. This happens before the
                // album is handed to the control, so the editor opens the readable file.
                myAlbum.Path = pathToDecryptedTemplate;                
            }
            
            // Pedido de iDesk
            if (oAlbumControl.Order.JobList == null)
            {
                // Replaces missing job and frame lists with empty arrays so the editor receives
                // empty lists instead of null. Order itself must already be set, or these lines
                // throw.
                oAlbumControl.Order.JobList = new fenvavik.OrderModel.Job[0];
            }

            if (oAlbumControl.Order.FrameList == null)
            {
                oAlbumControl.Order.FrameList = new fenvavik.OrderModel.Frame[0];
            }

            // Producto album (descarga en windows service)
            oAlbumControl.Album = myAlbum;

            // Calidad de color
            oAlbumControl.AdvancedColor = bAdvancedColor;

            // Ajustes adicionales de fotos
            if (oConfig.ProgramMode == ProgramMode.OFFLINE || bIsOffline)
            {
                // Offline applies when either the configured program mode or the runtime flag
                // bIsOffline says so. softwareConfig is then ignored, and PerfectlyClear follows
                // the advanced-colour flag.
                oAlbumControl.AdvancedEdit = oConfig.AdvancedAdjust;
                oAlbumControl.UsePerfectlyClear = bAdvancedColor;
            }
            else
            {
                if (PhotoEditionSettingAvailable)
                {
                    oAlbumControl.AdvancedEdit = softwareConfig.IDesk.PhotoEdition.EnableAdvancedEdition;
                    oAlbumControl.UsePerfectlyClear = softwareConfig.IDesk.PhotoEdition.UsePerfectlyClear;
                    oAlbumControl.EstablecerOpacidadFondoHoja = softwareConfig.IDesk.PhotoEdition.BackgroundOpacityLevel;
                }
                else
                {
                    oAlbumControl.AdvancedEdit = oConfig.AdvancedAdjust;
                    oAlbumControl.UsePerfectlyClear = bAdvancedColor;
                }
            }

            // All seven material settings are copied together or not at all.
            if (MaterialManagementSettingAvailable)
            {
                // Gestion materiales
                oAlbumControl.CanDonwloadMaterial   = softwareConfig.IDesk.MaterialManagement.CanDonwloadMaterial;
                oAlbumControl.CanAddBackgrounds     = softwareConfig.IDesk.MaterialManagement.CanAddBackgrounds;
                oAlbumControl.CanAddCliparts        = softwareConfig.IDesk.MaterialManagement.CanAddCliparts;
                oAlbumControl.MaxWidthCliparts      = softwareConfig.IDesk.MaterialManagement.MaxWidthCliparts;
                oAlbumControl.MaxHeightCliparts     = softwareConfig.IDesk.MaterialManagement.MaxHeightCliparts;
                oAlbumControl.MaxWidthBackgrounds   = softwareConfig.IDesk.MaterialManagement.MaxWidthBackgrounds;
                oAlbumControl.MaxHeightBackgrounds  = softwareConfig.IDesk.MaterialManagement.MaxHeightBackgrounds;
            }

            // Encriptado de imagenes (genera catalogo)
            oAlbumControl.Cript = bCryptImages;

            // Modificamos la ruta de carga si queremos importar el album
            oAlbumControl.LoadPath = this.pathToLoadAlbum;
            // A save path is defaulted to the load path only when it is exactly empty. A non-empty
            // save path already on the control is kept.
            if (oAlbumControl.SavePath == string.Empty)
            {
                oAlbumControl.SavePath = this.pathToLoadAlbum;
            }

            // Crypt word
            oAlbumControl.CryptWord = myLaboratory.LaboratoryCryptWord;

            // Precios
            oAlbumControl.PriceList = GetProductPriceList(myAlbum);

            // Materiales
            oAlbumControl.MaterialList = materials;

            // Auto save
            oAlbumControl.EnableAutoSave = true;

            // Estado ventana
            oAlbumControl.WindowState = myForm.WindowState;

            // Material navigator
            oAlbumControl.MaterialNavigatorController = this.oMaterialNavigatorController;

            // FOLDER BACKGROUNDS DEPENDE DE WORKIDESK y folder cliparts de WORKFLOW                
            oAlbumControl.CarpetaMisCliparts = iDeskConstants.CARPETA_MISCLIPARTS;
            // Both folder names are fixed constants and do not depend on the order or product.
            oAlbumControl.CarpetaMisFondos = iDeskConstants.CARPETA_MISFONDOS;

            // START ALBUM EDITOR          
            oAlbumControl.run();

            // Habilitamos el fuctionamiento de navegador de catalogo
            oSelectFolderControl.EnableAction = true;
            // Re-enables the folder selector and the catalog navigator's continue and back actions
            // once the editor has been started.
            oCatalogNavigatorControl.EnableContinue = true;
            oCatalogNavigatorControl.EnableGoBack = true;

            // Restauramos el cursor
            myForm.Cursor = Cursors.Default;
            // The workflow form gets focus and its default cursor back, then its views and the
            // form itself are hidden.
            myForm.Focus();

            //ocultamos las vistas
            this.HideViews();

            this.myForm.Hide();
        }       

        /// <summary>
        /// Unlike the album path, this calls CreateOrder first. That assigns oGiftControl.Order and
        /// WorkPath only when mySelection is ALBUMCOMPOSERGIFT and the product is a Gift.
        /// CreateCatalogFolder then uses that WorkPath, so the two calls must stay in this order.
        /// The application name includes this assembly's version.
        /// </summary>
        private void OpenGiftEditor()
        {
            // Establecemos el cursor de espera
            myForm.Cursor = Cursors.WaitCursor;
            
            // Pedido
            CreateOrder(oCatalogNavigatorControl.SelectedProduct);

            // Subcarpeta de trabajo
            CreateCatalogFolder(oGiftControl.WorkPath);

            // Activamos el flag de encriptar imagenes
            bCryptImages = oConfig.UseCryptWord;

            // Set aplication name
            oGiftControl.SetApplicationName(applicationName + Assembly.GetExecutingAssembly().GetName().Version.ToString());

            // Pedido de igrudesk
            if (oGiftControl.Order.JobList == null)
            {
                // Same empty-array defaults as the album editor; Order was set by CreateOrder just
                // above.
                oGiftControl.Order.JobList = new fenvavik.OrderModel.Job[0];
            }

            if (oGiftControl.Order.FrameList == null)
            {
                oGiftControl.Order.FrameList = new fenvavik.OrderModel.Frame[0];
            }

            // Catalogo de imagenes
            oGiftControl.Catalog = new Fenvavik.ImageAlbum.Catalogacion.Imagenes.InfoPicture[0];

            // Folder de catalogacion
            oGiftControl.CatalogPath = catalogBaseFolder;

            // Rutas de carga y guardado como en el álbum (vacías: producto nuevo); el editor no las admite nulas
            oGiftControl.LoadPath = oGiftControl.SavePath = this.pathToLoadAlbum;

            // Calidad de color
            oGiftControl.AdvancedColor = bAdvancedColor;

            // Ajustes adicionales de fotos
            if (oConfig.ProgramMode == ProgramMode.OFFLINE || bIsOffline)
            {
                // Offline rules match the album editor. Here, though, the background opacity is
                // sent only in the online branch with PhotoEdition present.
                oGiftControl.AdvancedEdit = oConfig.AdvancedAdjust;
                oGiftControl.UsePerfectlyClear = bAdvancedColor;
            }
            else
            {
                if (PhotoEditionSettingAvailable)
                {
                    oGiftControl.AdvancedEdit = softwareConfig.IDesk.PhotoEdition.EnableAdvancedEdition;
                    oGiftControl.UsePerfectlyClear = softwareConfig.IDesk.PhotoEdition.UsePerfectlyClear;
                    oGiftControl.EstablecerOpacidadFondoHoja = softwareConfig.IDesk.PhotoEdition.BackgroundOpacityLevel;
                }
                else
                {
                    oGiftControl.AdvancedEdit = oConfig.AdvancedAdjust;
                    oGiftControl.UsePerfectlyClear = bAdvancedColor;
                }
            }

            // Same all-or-nothing copy of material settings as the album editor.
            if (MaterialManagementSettingAvailable)
            {
                // Gestion materiales
                oGiftControl.CanDonwloadMaterial   = softwareConfig.IDesk.MaterialManagement.CanDonwloadMaterial;
                oGiftControl.CanAddBackgrounds     = softwareConfig.IDesk.MaterialManagement.CanAddBackgrounds;
                oGiftControl.CanAddCliparts        = softwareConfig.IDesk.MaterialManagement.CanAddCliparts;
                oGiftControl.MaxWidthCliparts      = softwareConfig.IDesk.MaterialManagement.MaxWidthCliparts;
                oGiftControl.MaxHeightCliparts     = softwareConfig.IDesk.MaterialManagement.MaxHeightCliparts;
                oGiftControl.MaxWidthBackgrounds   = softwareConfig.IDesk.MaterialManagement.MaxWidthBackgrounds;
                oGiftControl.MaxHeightBackgrounds  = softwareConfig.IDesk.MaterialManagement.MaxHeightBackgrounds;
            }

            // Gift
            if (encriptedTemplate)
            {
                // Redirects the gift to the decrypted template before the gift is assigned to the
                // control.
                myGift.Path = pathToDecryptedTemplate;
            }
            oGiftControl.Gift = myGift;

            // Encriptado de imagenes
            oGiftControl.Cript = oConfig.UseCryptWord;

            // Crypt word
            oGiftControl.CryptWord = myLaboratory.LaboratoryCryptWord;

            // Precios
            oGiftControl.PriceList = GetProductPriceList(myGift);

            // Materiales
            oGiftControl.MaterialList = materials;

            // Estado ventana
            oGiftControl.WindowState = myForm.WindowState;

            // Sepia
            if (SepiaSettingAvailable)
            {
                // Only sepia levels are applied here. The gift editor gets no EnableSepia or
                // Viesus setting from this method.
                oGiftControl.EstablecerSepia = this.GetSepiaCommand();
            }

            // Resampling
            double MaxMP, MinMP;
            bool active;
            // myGift must be non-null; its render mode selects the SVG or JPG resampling settings.
            GetResampling(myGift.RenderModeType, out MaxMP, out MinMP, out active);
            oGiftControl.EstablecerResampling(MaxMP, MinMP, active);

            // Material navigator
            oGiftControl.MaterialNavigatorController = this.oMaterialNavigatorController;

            // FOLDER BACKGROUNDS DEPENDE DE WORKIDESK                
            oGiftControl.CarpetaMisCliparts = iDeskConstants.CARPETA_MISCLIPARTS;
            // Same fixed folder constants as the album editor.
            oGiftControl.CarpetaMisFondos = iDeskConstants.CARPETA_MISFONDOS;

            // Run Gift editor
            oGiftControl.run();

            // Habilitamos el fuctionamiento de navegador de catalogo
            oSelectFolderControl.EnableAction = true;
            // Restores the navigator actions after launch, exactly as the album editor does.
            oCatalogNavigatorControl.EnableContinue = true;
            oCatalogNavigatorControl.EnableGoBack = true;

            // Restauramos el cursor
            myForm.Cursor = Cursors.Default;
            myForm.Focus();

            //ocultamos las vistas
            this.HideViews();
            
            this.myForm.Hide();
        }

        /// <summary>
        /// Follows the same sequence as OpenGiftEditor, applied to oCompControl and myComposition.
        /// CreateOrder sets the composition control's Order and WorkPath only when the selected
        /// product is a Composition and mySelection is ALBUMCOMPOSERGIFT.
        /// </summary>
        private void OpenCompositionEditor()
        {
            // Establecemos el cursor de espera
            myForm.Cursor = Cursors.WaitCursor;
            
            // Pedido
            CreateOrder(oCatalogNavigatorControl.SelectedProduct);

            // Subcarpeta de trabajo
            CreateCatalogFolder(oCompControl.WorkPath);

            // Activamos el flag de encriptar imagenes
            bCryptImages = oConfig.UseCryptWord;

            // Set aplication name
            oCompControl.SetApplicationName(applicationName + Assembly.GetExecutingAssembly().GetName().Version.ToString());

            // Pedido de igrudesk
            if (oCompControl.Order.JobList == null)
            {
                // Empty-array defaults as in the other editors.
                oCompControl.Order.JobList = new fenvavik.OrderModel.Job[0];
            }

            if (oCompControl.Order.FrameList == null)
            {
                oCompControl.Order.FrameList = new fenvavik.OrderModel.Frame[0];
            }

            // Catalogo de imagenes
            oCompControl.Catalog = new Fenvavik.ImageAlbum.Catalogacion.Imagenes.InfoPicture[0];

            // Folder de catalogacion
            oCompControl.CatalogPath = catalogBaseFolder;

            // Rutas de carga y guardado como en el álbum (vacías: producto nuevo); el editor no las admite nulas
            oCompControl.LoadPath = oCompControl.SavePath = this.pathToLoadAlbum;

            // Calidad de color
            oCompControl.AdvancedColor = bAdvancedColor;

            // Ajustes adicionales de fotos
            if (oConfig.ProgramMode == ProgramMode.OFFLINE || bIsOffline)
            {
                // Offline rules match the gift editor; opacity is sent only in the online
                // PhotoEdition branch.
                oCompControl.AdvancedEdit = oConfig.AdvancedAdjust;
                oCompControl.UsePerfectlyClear = bAdvancedColor;
            }
            else
            {
                if (PhotoEditionSettingAvailable)
                {
                    oCompControl.AdvancedEdit = softwareConfig.IDesk.PhotoEdition.EnableAdvancedEdition;
                    oCompControl.UsePerfectlyClear = softwareConfig.IDesk.PhotoEdition.UsePerfectlyClear;
                    oCompControl.EstablecerOpacidadFondoHoja = softwareConfig.IDesk.PhotoEdition.BackgroundOpacityLevel;
                }
                else
                {
                    oCompControl.AdvancedEdit = oConfig.AdvancedAdjust;
                    oCompControl.UsePerfectlyClear = bAdvancedColor;
                }
            }

            if (MaterialManagementSettingAvailable)
            {
                // Gestion materiales
                oCompControl.CanDonwloadMaterial   = softwareConfig.IDesk.MaterialManagement.CanDonwloadMaterial;
                oCompControl.CanAddBackgrounds     = softwareConfig.IDesk.MaterialManagement.CanAddBackgrounds;
                oCompControl.CanAddCliparts        = softwareConfig.IDesk.MaterialManagement.CanAddCliparts;
                oCompControl.MaxWidthCliparts      = softwareConfig.IDesk.MaterialManagement.MaxWidthCliparts;
                oCompControl.MaxHeightCliparts     = softwareConfig.IDesk.MaterialManagement.MaxHeightCliparts;
                oCompControl.MaxWidthBackgrounds   = softwareConfig.IDesk.MaterialManagement.MaxWidthBackgrounds;
                oCompControl.MaxHeightBackgrounds  = softwareConfig.IDesk.MaterialManagement.MaxHeightBackgrounds;
            }

            // Composition
            if (encriptedTemplate)
            {
                // Uses the decrypted template path before the composition is assigned to the
                // control.
                myComposition.Path = pathToDecryptedTemplate;
            }
            oCompControl.Composition = myComposition;

            // Encriptado de imagenes
            oCompControl.Cript = oConfig.UseCryptWord;

            // Crypt word
            oCompControl.CryptWord = myLaboratory.LaboratoryCryptWord;

            // Precios
            oCompControl.PriceList = GetProductPriceList(myComposition);

            // Materiales
            oCompControl.MaterialList = materials;

            // Estado ventana
            oCompControl.WindowState = myForm.WindowState;

            // Sepia
            if (SepiaSettingAvailable)
            {
                oCompControl.EstablecerSepia = this.GetSepiaCommand();
            }

            // Resampling
            double MaxMP, MinMP;
            bool active;
            // myComposition must be non-null; its render mode selects the resampling source.
            GetResampling(myComposition.RenderModeType, out MaxMP, out MinMP, out active);
            oCompControl.EstablecerResampling(MaxMP, MinMP, active);

            // Material navigator
            oCompControl.MaterialNavigatorController = this.oMaterialNavigatorController;

            // FOLDER BACKGROUNDS DEPENDE DE WORKIDESK                
            oCompControl.CarpetaMisCliparts = iDeskConstants.CARPETA_MISCLIPARTS;
            oCompControl.CarpetaMisFondos = iDeskConstants.CARPETA_MISFONDOS;

            // Run Composition editor
            oCompControl.run();

            // Habilitamos el fuctionamiento de navegador de catalogo
            oSelectFolderControl.EnableAction = true;
            oCatalogNavigatorControl.EnableContinue = true;
            oCatalogNavigatorControl.EnableGoBack = true;

            // Restauramos el cursor
            myForm.Cursor = Cursors.Default;
            // Ends the same way as the other editors: cursor restored, focus given, views and form
            // hidden.
            myForm.Focus();

            //ocultamos las vistas
            this.HideViews();

            this.myForm.Hide();            
        }

        #region print method
        
        /// <summary>
        /// Sets mySelection to PRINT before CreateOrder, so the switch there configures
        /// oPrintControl. The price, print and image tables are emptied and refilled on every call.
        /// </summary>
        private void OpenPrints()
        {
            this.mySelection = ModuleSelection.PRINT;

            // Pedido
            CreateOrder(oCatalogNavigatorControl.SelectedProduct);

            // Creamos los productos de impresión
            hashPrices.Clear();
            hashPrints.Clear();
            hashImages.Clear();

            // Price lookups go through the shared database connection, with one
            // findPrizesByProductCode query per print product.
            PrizeControl pc = new PrizeControl(bd);

            // Each print is added once to both tables under its product code, so codes in myPrints
            // must be unique. Orden records the array index, giving navigator positions 0, 1, 2…
            // in array order.
            for (int i = 0; i < myPrints.Length; i++)
            {
                // Orden de aparicion en navegador de productos
                myPrints[i].Orden = i; 

                hashPrints.Add(myPrints[i].CodigoProducto, myPrints[i]);

                fenvavik.ProductModel.Price[] prices = pc.findPrizesByProductCode(myPrints[i].CodigoProducto);
                hashPrices.Add(myPrints[i].CodigoProducto, prices);
            }

            // Ajustes de impresión
            ProductAdjust[] productadjust = new ProductAdjust[2];
            productadjust[0] = new ProductAdjust("FILL");
            productadjust[1] = new ProductAdjust("BESTFIT");

            oPrintControl.Prices = hashPrices;
            oPrintControl.Prints = hashPrints;
            oPrintControl.Order = myOrder;
            // The flag is only ever set to true here; when bAdvancedColor is false the control
            // keeps whatever value it already had.
            if( bAdvancedColor )
                oPrintControl.AdvancedColor = true;
            oPrintControl.HashImagesPersistant = hashImagesPersistant;

            // Mostramos las impresiones
            this.HideViews();            
            // hashImages was just cleared, so the print control starts with no images and an empty
            // path list. It is shown only after the other views have been hidden.
            oPrintControl.Images = hashImages;
            oPrintControl.Paths = new string[0];
            oPrintControl.SelectFirst("Fotos 10er Format");
            this.ShowView(oPrintControl);
        }

        #endregion

        /// <summary>
        /// Método que crea los pedidos.
        /// </summary>
        /// <param name="selectedProduct"></param>
        private void CreateOrder(fenvavik.ProductModel.Products.Product selectedProduct)
        {
            // Three cases. With no current order, a new one is fetched and printCount is reset.
            // With an existing order and bAddingMoreProducts false, a fresh order replaces it
            // without resetting printCount. When adding more products, the current order and its
            // folders are reused untouched.
            if (myOrder == null) //pedido de nueva reimpresión nueva sesión o de nuevo producto en nueva sesión
            {
                printCount = 0;
                OrderControl oc;

                try
                {
                    oc = new OrderControl(bd);
                    myOrder = oc.getAvailableOrder(oConfig.DealerId);                    
                    // Any exception while fetching the order is traced and rethrown as a
                    // translated message, so callers see a localized error.
                    myOrder.PickPointKey = oConfig.ActivationKey;
                }
                catch (Exception e)
                {
                    TraceException(e, "CreateOrder");
                    throw new Exception(translator.Literal("MSGErrorOrderBDLocalFunction", "getAvaliableOrder", "loadOrder"));
                }
                
                // Dealer is set after the try block, so it is assigned only once an order was
                // obtained.
                myOrder.Dealer = myDealer;
                
                if (myRetail != null)
                {
                    myOrder.RetailID = myRetail.RetailInternalID;
                    myOrder.Retail = myRetail;
                }
                myOrder.SoftwareID = 1;
                // SoftwareID is fixed at 1, and the version text is "ImageDesk " followed by the
                // calling assembly's version.
                myOrder.SoftwareVersion = "ImageDesk " + Assembly.GetCallingAssembly().GetName().Version.ToString();
            }
            else if (!bAddingMoreProducts) //pedido nuevo desde workflowsession que solo ha de ser de reimpresión de productos no remoteados
            {
                Order order = new Order();
                OrderControl oc;
                try
                {
                    oc = new OrderControl(bd);
                    // Same retrieval and stamping as the first branch, except that printCount is
                    // left unchanged.
                    myOrder = oc.getAvailableOrder(oConfig.DealerId);                    
                    myOrder.PickPointKey = oConfig.ActivationKey;                    
                    if (myRetail != null)
                    {
                        myOrder.RetailID = myRetail.RetailInternalID;
                        myOrder.Retail = myRetail;
                    }
                    myOrder.SoftwareID = 1;
                    myOrder.SoftwareVersion = "ImageDesk " + Assembly.GetCallingAssembly().GetName().Version.ToString();
                }
                catch(Exception e)
                {
                    TraceException(e, "CreateOrder");
                    throw new Exception(translator.Literal("MSGErrorOrderBDLocalFunction", "getAvaliableOrder", "loadOrder"));                    
                }
                myOrder.Dealer = myDealer;
            }

            //luego los pedidos de productos y reprints van ligados al mismo id de pedido

            String orderfolder;
            String send;

            // For a new order, both folders are deleted with their contents if they exist and then
            // recreated empty, so leftovers from an earlier use of the same order number are gone.
            // When adding products, only the paths are rebuilt from the same roots and order
            // number.
            if (!bAddingMoreProducts)
            {
                // Creamos carpeta de envio
                send = Path.Combine(iDeskConstants.GetSendFolderPath(), myOrder.DealerOrderNumber);
                if (Directory.Exists(send)) Directory.Delete(send, true);
                Directory.CreateDirectory(send);
                // Stores the send folder on the order as its IOF path.
                myOrder.IOFPath = send;

                // Carpeta de trabajo
                orderfolder = Path.Combine(iDeskConstants.GetWorkFolderPath(), myOrder.DealerOrderNumber);
                if (Directory.Exists(orderfolder)) Directory.Delete(orderfolder, true);
                Directory.CreateDirectory(orderfolder);
            }
            else
            {
                send = Path.Combine(iDeskConstants.GetSendFolderPath(), myOrder.DealerOrderNumber);
                orderfolder = Path.Combine(iDeskConstants.GetWorkFolderPath(), myOrder.DealerOrderNumber);
            }

            // mySelection must be set before calling this method. OpenPrints sets PRINT first, but
            // the gift and composition editors rely on whatever value it already holds.
            switch (mySelection)
            {
                // Copies the manual-adjust permission, default adjust mode and default copy count
                // from oConfig, then hands the print control the order, its work folder and its
                // send folder.
                case ModuleSelection.PRINT:
                    // Ajustes de iDesk
                    oPrintControl.AllowUserManualAdjust = oConfig.AllowUserManualAdjust;
                    oPrintControl.DefaultPrintAdjustMode = oConfig.DefaultPrintAdjustMode;
                    oPrintControl.DefaultNumberOfCopies = oConfig.PrintsNumberOfCopies;

                    // Pedido de trabajo
                    oPrintControl.Order = myOrder;

                    // Folder raiz de trabajo
                    oPrintControl.WorkPath = orderfolder;
                    oPrintControl.OrderPath = send;

                    // Leadtools dlls path
                    oPrintControl.LeadToolsPath = iDeskConstants.GetLeadtoolsPath();

                    break;
                
                // Only the control matching the product's runtime type receives the order and work
                // folder; the other two get an empty WorkPath. A product of none of these types
                // leaves every control unchanged, and so does any other mySelection value.
                case ModuleSelection.ALBUMCOMPOSERGIFT:

                    if (selectedProduct is Album)
                    {
                        // Clears the gift and composition work paths in one chained assignment, so
                        // a later CreateCatalogFolder on those controls gets an empty path.
                        oGiftControl.WorkPath = oCompControl.WorkPath = string.Empty;
                        oAlbumControl.WorkPath = orderfolder;
                        oAlbumControl.Order = myOrder;
                    }

                    if (selectedProduct is Gift)
                    {
                        oAlbumControl.WorkPath = oCompControl.WorkPath = string.Empty;
                        oGiftControl.WorkPath = orderfolder;
                        oGiftControl.Order = myOrder;
                    }

                    if (selectedProduct is Composition)
                    {
                        oGiftControl.WorkPath = oAlbumControl.WorkPath = string.Empty;
                        oCompControl.WorkPath = orderfolder;
                        oCompControl.Order = myOrder;
                    }

                    break;
            }
        }
    }
}
