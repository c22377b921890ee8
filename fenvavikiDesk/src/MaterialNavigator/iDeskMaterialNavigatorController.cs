/*
 * Drives the material navigator. The constructor fills the localization strings and builds one
 * long-lived view, and each Show call wraps that view in a new modal dialog that is disposed when
 * it closes. StartDownloaderManager creates local download and icon folders that mirror each
 * material's folder, hands the materials to the view and starts a thumbnail downloader built from
 * the catalog FTP settings. StopDownloaderManager stops that downloader. When the view's add
 * button is clicked, the active tab decides the file dialog title and which AddMy event is raised,
 * and the chosen paths travel in AddMaterialEventArgs.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections;
using fenvavik.utils.Diagnostic;
using fenvavik.ProductWebServices;
using fenvavik.iDesk.Common.Constants;
using fenvavik.iDesk.MaterialNavigator;
using fenvavik.iDesk.Common.Interfaces;
using fenvavik.OrderWebServices;
using fenvavik.OrderModel;
using fenvavik.ProductModel.Material;
using fenvavik.utils.Database;
using fenvavik.utils.MultiLanguage;

namespace fenvavik.iDesk
{
    public class iDeskMaterialNavigatorController : fenvavik.ViewInterfaces.IViewControlerBase, INavigable
    {
        /// <summary>
        /// Guards the viewDlg reference in Control, in Visible and in the creation step of Show.
        /// </summary>
        private object sync = new object();
        /// <summary>
        /// Stays null until StartDownloaderManager runs, which is why StopDownloaderManager checks
        /// it.
        /// </summary>
        private fenvavik.sytaVio.MaterialNavigator.ThumbnailDownloaderManager thumbnailDM;
        /// <summary>
        /// Backing delegates for the AddMy events. OnButtonAddMyMaterial_Click invokes them
        /// directly and skips them when they are null, meaning no subscribers.
        /// </summary>
        private MaterialAddMyImagesEventHandler addimageseventhandler;
        private MaterialAddMyClipartsEventHandler addclipartseventhandler;
        private MaterialAddMyBackgroundsEventHandler addbackgroundseventhandler;

        private Form parent;
        private DiccionarioPlus translator;
        private fenvavik.utils.Database.AccessDatabase bd;

        /// <summary>
        /// A single view is created in the constructor and reused by every dialog that Show builds.
        /// </summary>
        private iDeskMaterialNavigatorView view;
        /// <summary>
        /// Exists only while Show is running and is null otherwise.
        /// </summary>
        private iDeskMaterialNavigatorDlg viewDlg;
        private iDeskMaterialNavigatorLocalization localization;
        private iDeskMaterialNavigatorAppearance appearance;

        private Material[] materials;
        private ProductWebServices.ProductWebServices wsProducts;
        private OrderWebServices.OrderWebServices wsOrders;
        private CustomerWebServices.CustomerWebServices wsCustomers;
        private IDeskSoftwareConfig softwareConfig;
        private string imagesBasePath;
        private iDeskMessageBoxControllerNew messageBoxControl;
        private Laboratory laboratory;
        private UserConfig userconfig;
        private Config ideskconfig;

        public iDeskMaterialNavigatorController(Form parent, AccessDatabase bd, Material[] materials, OrderWebServices.OrderWebServices wsOrders, CustomerWebServices.CustomerWebServices wsCustomers, ProductWebServices.ProductWebServices wsProducts, Laboratory laboratory, UserConfig userconfig, Config ideskconfig, string imagesBasePath,
            DiccionarioPlus translator,
            iDeskMaterialNavigatorAppearance appearance,
            iDeskMessageBoxControllerNew idmbc,
            IDeskSoftwareConfig softwareConfig)
        {
            // Registers a trace named MaterialNavigator that writes to LogMaterialNavigator.txt
            // under IxTrace.BasePath at Debug level in humanized format.
            fenvavik.utils.Diagnostic.IxTrace.Add("MaterialNavigator", IxTrace.BasePath, "MaterialNavigator", "LogMaterialNavigator.txt", 10485760, 2, fenvavik.utils.Diagnostic.TraceLevel.Debug, TraceFormat.Humanized);

            this.parent = parent;
            this.bd = bd;
            this.materials = materials;
            this.wsOrders = wsOrders;
            this.wsCustomers = wsCustomers;
            this.wsProducts = wsProducts;
            this.laboratory = laboratory;
            this.userconfig = userconfig;
            this.ideskconfig = ideskconfig;
            this.softwareConfig = softwareConfig;

            this.translator = translator;
            this.imagesBasePath = imagesBasePath;
            this.messageBoxControl = idmbc;

            // LoadLocale and the Appearance assignment must run before LoadView, because the
            // view's constructor receives this.localization and this.appearance as they are at
            // that moment. In the reverse order the view would get null for both.
            this.LoadLocale();
            Appearance = appearance;
            this.LoadView();
        }

        public System.Windows.Forms.Form Parent 
        {
            set { this.parent = value; }
        }

        public iDeskMessageBoxControllerNew MessageBoxControl
        {
            get { return this.messageBoxControl; }
            set { this.messageBoxControl = value; }
        }

        public IDeskSoftwareConfig IDeskSoftwareConfig
        {
            get { return this.softwareConfig; }
            set { this.softwareConfig = value; }
        }

        /// <summary>
        /// This and the flags below pass straight through to the view, which the constructor has
        /// already created.
        /// </summary>
        public UIMaterialType CurrentUIMaterialType 
        {
            set { view.CurrentUIMaterialType = value; }
        }

        public Boolean CanUserAddImages 
        {
            get { return this.view.CanUserAddImages; }
            set { view.CanUserAddImages = value; }
        }

        public Boolean CanUserAddCliparts 
        {
            get { return this.view.CanUserAddCliparts; }
            set { view.CanUserAddCliparts = value; }
        }

        public Boolean CanUserAddMasks 
        {
            get { return this.view.CanUserAddMasks; }
            set { view.CanUserAddMasks = value; }
        }

        public Boolean CanUserAddBackgrounds 
        {
            get { return this.view.CanUserAddBackgrounds; }
            set { view.CanUserAddBackgrounds = value; }
        }

        public Boolean CanUserAddLayouts 
        {
            get { return this.view.CanUserAddLayouts; }
            set { view.CanUserAddLayouts = value; }
        }

        public Boolean CanAddImages 
        {
            get { return this.view.CanAddImages; }
            set { view.CanAddImages = value; }
        }

        public Boolean CanAddCliparts 
        {
            get { return this.view.CanAddCliparts; }
            set { view.CanAddCliparts = value; }
        }

        public Boolean CanAddMasks 
        {
            get { return this.view.CanAddMasks; }
            set { view.CanAddMasks = value; }
        }

        public Boolean CanAddBackgrounds 
        {
            get { return this.view.CanAddBackgrounds; }
            set { view.CanAddBackgrounds = value; }
        }

        public Boolean CanAddLayouts 
        {
            get { return this.view.CanAddLayouts; }
            set { view.CanAddLayouts = value; }
        }

        #region IViewControlerBase Members

        public ContainerControl Control
        {
            get { lock(sync) { return viewDlg; } }
        }

        public fenvavik.ViewInterfaces.IAppearanceBase Appearance
        {
            get { return this.appearance; }
            // The setter casts, so assigning any other IAppearanceBase implementation throws
            // InvalidCastException.
            set { this.appearance = (iDeskMaterialNavigatorAppearance) value; }
        }

        public string ImagesBasePath 
        {
            get { return imagesBasePath; }
            set { this.imagesBasePath = value; }
        }

        public bool Visible
        {
            // Returns false when no dialog is open, since viewDlg exists only during Show.
            get { lock(sync) { return ((this.viewDlg != null) ? this.viewDlg.Visible : false); } }
        }

        public void Show()
        {
            try
            {
                // A new dialog is built around the same view on every call. ShowDialog then blocks
                // until the dialog closes, for example through the view's close button, which sets
                // DialogResult.OK.
                lock(sync) { this.viewDlg = new iDeskMaterialNavigatorDlg(view, localization, appearance, translator, messageBoxControl, softwareConfig); }
                this.viewDlg.ShowDialog(this.parent);
            }
            catch (Exception exc) { exc.ToString(); } 
            finally
            {
                // The dialog's Dispose detaches the view from its panel before the form is
                // disposed, so the view survives for the next Show. The view is then hidden.
                this.viewDlg.Dispose();
                this.viewDlg = null;
                this.view.Visible = false;
            }
        }

        public void Hide()
        {
            // Closing the dialog returns from ShowDialog in Show, whose finally block disposes it.
            if (this.viewDlg != null) { this.viewDlg.Close(); }
        }

        public void Localize()
        {
            // LoadLocale updates the existing localization object in place, so the view and any
            // dialog sharing that object see the new strings once view.Localize runs.
            this.LoadLocale();
            if (this.view != null) { this.view.Localize(); }
        }
        #endregion


        #region INavigable Miembros

        public fenvavik.sytaVio.MaterialNavigator.ThumbnailDownloaderManager ThumbnailDownloaderManager
        {
            get { return this.thumbnailDM; }
        }

        public void StartDownloaderManager()
        {
            // The manager is created on every call, even with no materials, but it is started
            // below only when materials exist.
            this.thumbnailDM = new fenvavik.sytaVio.MaterialNavigator.ThumbnailDownloaderManager(this.ideskconfig.CatalogFtpAddress, this.ideskconfig.CatalogFtpPsw, this.ideskconfig.CatalogFTPPort, this.ideskconfig.CatalogFtpUser);
            String materialFolderIconsPath = iDeskConstants.GetMaterialFolderIconsPath();
            if (!Directory.Exists(materialFolderIconsPath))
                Directory.CreateDirectory(materialFolderIconsPath);

            try
            {
                // With null or empty materials nothing more happens: no per-material folders, no
                // view load and no Start.
                if (materials != null && materials.Length > 0)
                {

                    string materialpath = iDeskConstants.GetAlbumMaterialPath();
                    if (!Directory.Exists(materialpath))
                        Directory.CreateDirectory(materialpath);

                    string materialIconsPath = iDeskConstants.GetMaterialFolderIconsPath();
                    if (!Directory.Exists(materialFolderIconsPath))
                        Directory.CreateDirectory(materialFolderIconsPath);
                    
                    //si no existe en local lo creamos //si no existe en iconos tb lo creamos
                    string folderrelativepath, foldericonspath, folderabspath;
                    foreach (Material m in materials)
                    {
                        // Makes the folder path relative so Path.Combine keeps the base folder,
                        // since a rooted second argument would replace it. Example: a path written
                        // as \\Cliparts\\Flowers becomes \Cliparts\Flowers and then
                        // Cliparts\Flowers.
                        folderrelativepath = m.MaterialFolderPath.Replace(@"\\", @"\").TrimStart(new char[] { '\\' });
                        foldericonspath = Path.Combine(materialIconsPath, folderrelativepath);

                        //Creamos el directorio de iconos
                        if (!Directory.Exists(foldericonspath))
                            Directory.CreateDirectory(foldericonspath);

                        //Creamos el directorio de downloads
                        folderabspath = Path.Combine(materialpath, folderrelativepath);
                        // The download folder mirrors the same relative path under the album
                        // material path, so icons and downloads share one layout. CreateDirectory
                        // also creates any missing parent folders.
                        if (!Directory.Exists(folderabspath))
                            Directory.CreateDirectory(folderabspath);
                    }

                    // The view gets the materials only after every folder exists, and the
                    // downloader starts last. An exception in the loop skips both steps.
                    this.view.LoadMaterial(materials);
                    this.thumbnailDM.Start();
                }
            }            
            catch (Exception exc)
            {
                // Exceptions are caught and discarded, leaving thumbnailDM created but not
                // started.
                exc.ToString();
            }
        }

        public void StopDownloaderManager()
        {            
            // thumbnailDM is null when StartDownloaderManager was never called.
            if (this.thumbnailDM != null)
                this.thumbnailDM.Stop();
        }

        #endregion


        private void LoadView() 
        {            
            // The view receives this controller itself, plus the localization and appearance
            // already prepared by the constructor.
            this.view = new iDeskMaterialNavigatorView(this.bd, this.wsOrders, this.wsCustomers, this, this.appearance, this.localization, this.translator, this.laboratory, this.userconfig, this.ideskconfig, this.messageBoxControl, this.softwareConfig);
            // Clicks on the view's add button arrive in OnButtonAddMyMaterial_Click.
            this.view.AddMaterialClick += new iDeskMaterialNavigatorView.AddMaterialClickEventHandler(OnButtonAddMyMaterial_Click);
        }

        private void LoadLocale()
        {
            // Created only once, so later calls from Localize refresh the same shared object.
            if (this.localization == null)
                this.localization = new iDeskMaterialNavigatorLocalization();

            // Without a translator, the initial values from iDeskMaterialNavigatorLocalization
            // remain.
            if (this.translator != null)
            {
                this.localization.LocaleClose = translator.Literal("SavedAlbumsCerrar");
                this.localization.LocaleMaterialNavigatorTitle = translator.Literal("DownloadMaterial_Title");
                this.localization.LocaleAddFromMyPC = translator.Literal("DownloadMaterial_FromMyPC");
                this.localization.LocaleDownloadFromLaboratory = translator.Literal("DownloadMaterial_FromLaboratory");
                this.localization.LocaleMaterialCliparts = translator.Literal("DownloadMaterial_Cliparts");
                this.localization.LocaleMaterialBackgrounds = translator.Literal("DownloadMaterial_Backgrounds");
                this.localization.LocaleMaterialMasks = translator.Literal("DownloadMaterial_Masks");
                this.localization.LocaleInfoMaxClipartsSize= translator.Literal("DownloadMaterial_InfoMaxMaterialSize");
                // Both size notices use the same translation key, so they always read alike after
                // translation.
                this.localization.LocaleInfoMaxBackgroundsSize = translator.Literal("DownloadMaterial_InfoMaxMaterialSize");
            }
        }

        public event MaterialAddMyImagesEventHandler AddMyImages
        {
            // Explicit accessors store subscribers in the private delegate fields that the click
            // handler invokes.
            add { this.addimageseventhandler += value; }
            remove { this.addimageseventhandler -= value; }
        }

        public event MaterialAddMyClipartsEventHandler AddMyCliparts
        {
            add { this.addclipartseventhandler += value; }
            remove { this.addclipartseventhandler -= value; }
        }

        public event MaterialAddMyBackgroundsEventHandler AddMyBackgrounds
        {
            add { this.addbackgroundseventhandler += value; }
            remove { this.addbackgroundseventhandler -= value; }
        }

        private void OnButtonAddMyMaterial_Click(object sender, EventArgs e)
        {
            ArrayList filePaths = null;

            // The active tab key picks the case. Other keys, cancelled dialogs and empty
            // selections raise no event.
            string activeTabKey = this.view.tcPaletaMaterial.ActiveTab.Key;            
            switch (activeTabKey)
            {
                case "IMAGES":
                    // The images tab uses a fixed title instead of a localized one.
                    filePaths = SelectImagesFiles("fotos");
                    // Raised only when at least one path was chosen and at least one handler is
                    // subscribed.
                    if (filePaths != null && filePaths.Count > 0 && this.addimageseventhandler != null)
                        this.addimageseventhandler(this, new AddMaterialEventArgs(filePaths));
                    break;
                case "CLIPARTS":
                    filePaths = SelectImagesFiles(localization.LocaleMaterialCliparts);
                    if (filePaths != null && filePaths.Count > 0 && this.addclipartseventhandler != null)
                        this.addclipartseventhandler(this, new AddMaterialEventArgs(filePaths));
                    break;
                case "TEXTURES":
                    filePaths = SelectImagesFiles(localization.LocaleMaterialBackgrounds);
                    if (filePaths != null && filePaths.Count > 0 && this.addbackgroundseventhandler != null)
                        this.addbackgroundseventhandler(this, new AddMaterialEventArgs(filePaths));
                    break;
                default:
                    return;
            }
        }

        private ArrayList SelectImagesFiles(string title)
        {
            // Never returns null: cancelling yields an empty list, which the caller treats as
            // nothing to add.
            ArrayList paths = new ArrayList();
            using (OpenFileDialog dlgOpenFileDialog = new OpenFileDialog())
            {
                dlgOpenFileDialog.Title = title;
                dlgOpenFileDialog.Filter = "Images files (*.png;*.bmp;*.jpg;*.gif;*.jpeg;*.tif;*.tiff)|*.png;*.bmp;*.jpg;*.gif;*.jpeg;*.tif;*.tiff";
                dlgOpenFileDialog.Multiselect = true;
                dlgOpenFileDialog.CheckFileExists = true;
                // The view owns the dialog, and with CheckFileExists every returned name refers to
                // an existing file.
                if (dlgOpenFileDialog.ShowDialog(this.view) == DialogResult.OK)
                {
                    // FileNames holds the full path of each selected file.
                    paths.AddRange((string[])dlgOpenFileDialog.FileNames);
                }
            }
            return paths;
        }


    }
}
