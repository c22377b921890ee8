/*
 * Shows one material as a clickable tile with its name, a thumbnail, a download button and an OK
 * or KO mark. The constructor subscribes to the parent controller's shared thumbnail downloader,
 * uses a local thumbnail when one loads and otherwise queues it, and also queues the material zip
 * when a forced download applies. The downloader's start, progress, end and error events are
 * filtered by the item's Parent and drive the spinner, swap the image, unpack the zip and requeue
 * failed items up to a retry limit. Clicks select the tile, while a double click, the name link or
 * the download controls run a synchronous download and unpack, then raise MaterialDoubleClick or
 * MaterialDownload.
 */
using System;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using fenvavik.utils.MultiLanguage;
using fenvavik.utils.Database;
using fenvavik.iDesk.Common.Constants;
using fenvavik.ProductWebServices;
using fenvavik.CommonControls;
using fenvavik.PRBDManager.Materials;

using Infragistics.Win.Misc;
using fenvavik.ProductModel.Material;

namespace fenvavik.iDesk.MaterialNavigator
{
    /// <summary>
    /// Summary description for MaterialItemControl.
    /// </summary>
    public class MaterialItemControl : System.Windows.Forms.UserControl
    {
        #region Eventos
		//--------------------
		// Definición de delegados
		//--------------------
        public event MaterialSelectEventHandler MaterialSelect;
        /// <summary>
        /// Raised after a double click, once the synchronous download and unpack have finished,
        /// with this tile's material in MaterialEventArgs.
        /// </summary>
        public event MaterialDoubleClickEventHandler MaterialDoubleClick;
        /// <summary>
        /// Raised after the name link, the download button or the download label has run
        /// DownloadMaterial, whether or not it succeeded.
        /// </summary>
        public event MaterialDownloadEventHandler MaterialDownload;

        #endregion

        #region Campos privados

        /// <summary>
        /// Built over bd in the parameterised constructor. Both the end handler and
        /// DownloadMaterial use it to record a material as downloaded after a successful unpack.
        /// </summary>
        private MaterialControl oPRMaterialControl = null;
        /// <summary>
        /// Database handle, used here only to build oPRMaterialControl.
        /// </summary>
        private AccessDatabase bd = null;
        //
        private fenvavik.ProductModel.Material.Material material = null;
        //
        private System.Windows.Forms.Form parentform = null; // form que contiene el control
        //
        private DiccionarioPlus translator = null;
        /// <summary>
        /// DownloadMaterial uses it, together with translator and parentform, to report a failed
        /// download or a failed unpack.
        /// </summary>
        private iDeskMessageBoxControllerNew oMessageBoxControl = null;

        private iDeskMaterialNavigatorLocalization localization = null;
        /// <summary>
        /// Gives access to ThumbnailDownloaderManager, the queue shared by every tile. This tile
        /// subscribes to its events and adds, moves and removes its own items there.
        /// </summary>
        private iDeskMaterialNavigatorController parent = null;

        // Para la descarga de miniaturas a petición.
        private ThumbnailItem item = null;
        /// <summary>
        /// Set only by LoadItemMaterial when a forced download applies, and null otherwise. The
        /// material branch of the error handler works on this field, not on args.Item.
        /// </summary>
        private ThumbnailItem itemMaterial = null;
        /// <summary>
        /// Passed unchanged to DownloadMaterial.Download in the synchronous download path.
        /// </summary>
        private Config ideskConfig = null;

        // Estado del control
        private bool selected = false;
        #endregion
        #region Controles propios
        /// <summary>
        /// One spinner serves both the thumbnail download and the zip download. The start handlers
        /// show it and the end and error handlers hide it.
        /// </summary>
        private WaitControl waitDownloading;
        #endregion
        #region Controles del diseño
        private System.Windows.Forms.LinkLabel lbName;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox pbImage;
        private Infragistics.Win.Misc.UltraGroupBox gbDecorator;
        private Infragistics.Win.Misc.UltraButton btnDownload;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox pbDownloadOK;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox pbDownloadKO;
        private Infragistics.Win.Misc.UltraLabel lbDownload;
        #endregion

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        #region Ctor
        /// <summary>
        /// Designer path only. It leaves material, parent and the other fields null, subscribes to
        /// no downloader events and queues nothing.
        /// </summary>
        public MaterialItemControl()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        /// <summary>
        /// Requires non-null material and parent, because both are dereferenced before any check,
        /// for example in the name logic and the event subscriptions.
        /// </summary>
        public MaterialItemControl(System.Windows.Forms.Form parentform, AccessDatabase bd, iDeskMaterialNavigatorController parent, 
                                 fenvavik.ProductModel.Material.Material material, 
                                 Config ideskConfig, DiccionarioPlus translator, iDeskMessageBoxControllerNew messageboxcontrol)
        {
            InitializeComponent();

            this.material = material;

            this.bd = bd;

            this.parent = parent;

            this.ideskConfig = ideskConfig;
            this.oMessageBoxControl = messageboxcontrol;
            this.translator = translator;

            // Built before LoadItem and LoadItemMaterial, so a download that ends early can
            // already record the material.
            this.oPRMaterialControl = new MaterialControl(this.bd);

            // Without a name, the tile shows the directory part of MaterialFolderPath, e.g.
            // @"C:\M\Wood\x" shows @"C:\M\Wood".
            if (this.material.MaterialName != null && this.material.MaterialName != "")
            {
                this.lbName.Text = this.material.MaterialName;
            }
            else
            {
                // Path.GetDirectoryName returns null for a root such as @"C:\", and the label then
                // shows empty text.
                this.lbName.Text = Path.GetDirectoryName(this.material.MaterialFolderPath);
            }

            // Localize only sets the download label from the translator, so this call and the one
            // at the end give the same text.
            Localize();
            // These events arrive for every tile's items, which is why each handler checks Parent.
            this.parent.ThumbnailDownloaderManager.DownloadThumbnailEnd += new DownloadThumbnailEndEventHandler(OnDownloaderManager_DownloadThumbnailEnd);
            this.parent.ThumbnailDownloaderManager.DownloadThumbnailError += new DownloadThumbnailErrorEventHandler(OnDownloaderManager_DownloadThumbnailError); 
            this.parent.ThumbnailDownloaderManager.DownloadThumbnailProgress += new DownloadThumbnailProgressEventHandler(OnDownloaderManager_DownloadThumbnailProgress); 
            this.parent.ThumbnailDownloaderManager.DownloadThumbnailStart += new DownloadThumbnailStartEventHandler(OnDownloaderManager_DownloadThumbnailStart);

            // A material recorded as already downloaded starts with the OK mark and frame.
            ResetDownloadResult();
            // When the flag is false the tile keeps the neutral state set by ResetDownloadResult.
            if(material.MaterialDownloaded) 
            {
                this.DownloadResult = true;
            }

            // Runs after the subscriptions and after parent is assigned. LoadItem calls
            // parent.ThumbnailDownloaderManager, and this tile's handlers must already be attached
            // when its item is queued.
            LoadItem();
            // May leave itemMaterial null, for example when the material is already downloaded or
            // is not flagged for forced download.
            LoadItemMaterial();

            Localize();
        }
        #endregion
        #region Lógicas públicas relacionados con el navigator

        /// <summary>
        /// Back to the neutral state: no OK/KO mark, unvisited link and normal frame.
        /// </summary>
        public void ResetDownloadResult()
        {
            this.pbDownloadOK.Visible = false;
            this.pbDownloadKO.Visible = false;
            
            this.lbName.LinkVisited = false;
            // If the resource is null, the previous OK or KO frame stays visible even though both
            // marks are hidden.
            Bitmap bitmap = ResourceManager.CuadroNormal;
            if (bitmap != null) this.gbDecorator.Appearance.ImageBackground = bitmap;


        }

        /// <summary>
        /// Write-only. True shows the OK mark and frame, false the KO ones. A missing frame
        /// resource leaves the current frame in place.
        /// </summary>
        public bool DownloadResult
        {
            set 
            {
                this.pbDownloadOK.Visible = value;
                this.pbDownloadKO.Visible = !value;

                // Any result, success or failure, marks the link as visited. Only
                // ResetDownloadResult clears it again.
                this.lbName.LinkVisited = true;
                
                Bitmap bitmap = null;
                if(value) 
                {
                    bitmap = ResourceManager.CuadroDescargaOK;
                }
                else
                {
                    bitmap = ResourceManager.CuadroDescargaKO;
                }

                if (bitmap != null) this.gbDecorator.Appearance.ImageBackground = bitmap;


            }
        }

        /// <summary>
        /// Only stores the flag and raises no event. DoSelection reads it to skip tiles that are
        /// already selected.
        /// </summary>
        public bool Selected
        {
            get { return this.selected; }
            set { this.selected = value; }
        }

        /// <summary>
        /// Read-only. The material is fixed by the constructor and is sent with every event this
        /// tile raises.
        /// </summary>
        public fenvavik.ProductModel.Material.Material Material
        {
            get { return this.material; }
        }

        /// <summary>
        /// Owner for the download, unzip and message-box dialogs. It stays null until assigned
        /// here.
        /// </summary>
        public System.Windows.Forms.Form TheParentForm
        {
            set { this.parentform = value; }
        }

        /// <summary>
        /// Derives the name text the same way the constructor does. The null check lets it run on a
        /// tile built by the parameterless constructor.
        /// </summary>
        public void LoadLocalization(iDeskMaterialNavigatorLocalization localization)
        {
            this.localization = localization;

            if (this.material != null)
            {
                if (this.material.MaterialName != null && this.material.MaterialName != "")
                {
                    this.lbName.Text = this.material.MaterialName;
                }
                else
                {
                    this.lbName.Text = Path.GetDirectoryName(this.material.MaterialFolderPath);
                }
            }
        }
        #endregion
        #region  Lógicas públicas
            // Se usan para la selección de un elemento.
            #region Selección
        public void SelectMe()
        {
            // Takes the same path as a click, so it does nothing while Selected is already true.
            this.DoSelection();
        }
            #endregion

        /// <summary>
        /// Withdraws only the thumbnail item; a queued material item is left in the queue.
        /// </summary>
        public void RemoveItem()
        {
            // item is null when the local thumbnail loaded at construction and nothing was queued,
            // so there is nothing to withdraw.
            if (this.item != null && this.parent != null)
            {
                this.parent.ThumbnailDownloaderManager.RemoveThumbnailItem(this.item, true);
            }
        }
        #endregion
        #region Eventos de los items de la cola de descarga de miniaturas
        private void OnDownloaderManager_DownloadThumbnailEnd(object sender, DownloadThumbnailArgs args)
        {
            // The downloader manager is shared by every tile, so each handler acts only on items
            // whose Parent is this tile. A foreign item raised on a worker thread is dropped
            // without marshalling. Invoke re-enters this method on the UI thread, where the else
            // branch does the work.
            if (this.InvokeRequired)
            {
                if(args.Item != null && args.Item.Parent == this) 
                {
                    this.Invoke(new DownloadThumbnailEndEventHandler(OnDownloaderManager_DownloadThumbnailEnd), new object[] {sender, args});
                    return;
                }
            }
            else
            {
                if(args.Item != null && args.Item.Parent == this) 
                {
                    // A zip item is unpacked and recorded. A thumbnail item goes to the else
                    // branch and replaces the image.
                    if (args.Item.IsMaterial)
                    {
                        if (args.Item.Downloaded)
                        {
                            UnzipMaterial oUnzipMaterial = new UnzipMaterial();
                            // Unpacks from the file the queue fetched. The material is recorded as
                            // downloaded only when unpacking succeeds, but the OK/KO mark is set
                            // either way. If the item finished without Downloaded set, only the
                            // spinner is hidden and the mark stays as it was.
                            bool result = oUnzipMaterial.Unzip(this.parentform, this.translator, this.material, args.Item.LocalPath);
                            if (result)
                            {
                                this.oPRMaterialControl.markAsDownloadByMaterialID((uint)this.material.MaterialID, true, false);
                            }
                            this.DownloadResult = result;
                        }
                        // The spinner is hidden in every end case, whether or not the item reports
                        // Downloaded.
                        this.waitDownloading.Animate = false;
                        this.waitDownloading.Visible = false;
                    }
                    else
                    {
                        if (args.Item.Downloaded)
                        {
                            // A null bitmap means the file is missing or unreadable, and the
                            // placeholder set by the start handler stays on screen.
                            Bitmap bitmapMiniatura = this.TryLoadBitmap(args.Item.LocalPath);
                            if (bitmapMiniatura != null)
                            {
                                this.pbImage.Image = bitmapMiniatura;
                            }

                            // When this tile is the selected one, MaterialSelect is raised again
                            // now that the real thumbnail is shown.
                            if (this.selected)
                            {
                                this.SendEvent_SelectSelectProduct(true);
                            }
                        }
                        this.waitDownloading.Animate = false;
                        this.waitDownloading.Visible = false;
                    }
                }
            }
        }

        private void OnDownloaderManager_DownloadThumbnailError(object sender, DownloadThumbnailArgs args)
        {
            if (this.InvokeRequired)
            {
                if (args.Item != null && args.Item.Parent == this)
                {
                    this.Invoke(new DownloadThumbnailErrorEventHandler(OnDownloaderManager_DownloadThumbnailError), new object[] { sender, args });
                    return;
                }
            }
            else
            {
                if (args.Item != null && args.Item.Parent == this)
                {
                    if (args.Item.IsMaterial)
                    {
                        // KO is shown at once, before the retry decision. A requeued item keeps
                        // the KO mark until its next start calls ResetDownloadResult.
                        this.DownloadResult = false;
                        // Cancelled items are not counted and not requeued. Otherwise each failure
                        // adds one retry; after the third failure (Retries reaches 3) the item is
                        // left with its error flags and is not queued again.
                        if (!this.itemMaterial.Cancelled) this.itemMaterial.Retries++;
                        if (this.itemMaterial.Retries < 3)
                        {
                            // When the item is cancelled with fewer than three retries, its flags,
                            // including Cancelled, are still reset but it is not put back in the
                            // queue.
                            if (!this.itemMaterial.Cancelled) this.parent.ThumbnailDownloaderManager.PutItemMaterialLast(this.itemMaterial);
                            this.itemMaterial.Downloading = false;
                            this.itemMaterial.Error = false;
                            this.itemMaterial.ErrorMessage = "";
                            this.itemMaterial.Cancelled = false;
                        }
                        // Downloaded is cleared in every failure case, whether retried, given up
                        // or cancelled.
                        this.itemMaterial.Downloaded = false;
                        this.waitDownloading.Animate = false;
                        this.waitDownloading.Visible = false;
                    }
                    else
                    {
                        // Removes whatever partial file the failed download left, then falls back
                        // to the default product image.
                        this.DeleteMiniatura();

                        // If this fallback file is missing too, TryLoadBitmap returns null and the
                        // picture box is left empty.
                        this.pbImage.Image = this.TryLoadBitmap(iDeskConstants.GetBaseImagesPath() + @"\Common\DefaultProduct.png");

                        // The thumbnail follows the same retry rule as the zip, but on this.item
                        // and through PutItemLast instead of PutItemMaterialLast.
                        if (!this.item.Cancelled) this.item.Retries++;
                        if (this.item.Retries < 3)
                        {
                            if (!this.item.Cancelled) this.parent.ThumbnailDownloaderManager.PutItemLast(this.item);
                            this.item.Downloading = false;
                            this.item.Error = false;
                            this.item.ErrorMessage = "";
                            this.item.Cancelled = false;
                        }
                        this.item.Downloaded = false;
                        this.waitDownloading.Animate = false;
                        this.waitDownloading.Visible = false;
                    }
                }
            }
        }

        private void OnDownloaderManager_DownloadThumbnailProgress(object sender, DownloadThumbnailArgs args)
        {
            if (this.InvokeRequired)
            {
                if (args.Item != null && args.Item.Parent == this)
                {
                    this.Invoke(new DownloadThumbnailProgressEventHandler(OnDownloaderManager_DownloadThumbnailProgress), new object[] { sender, args });
                    return;
                }
            }
            else
            {
                if (args.Item != null && args.Item.Parent == this)
                {
                    // The spinner text changes only on multiples of ten, e.g. 37 is skipped and 40
                    // shows "40%".
                    if (args.Item.PercentDownloded % 10 == 0)
                    {
                        this.waitDownloading.InnerText = String.Format("{0}%", args.Item.PercentDownloded);
                    }
                }
            }
        }

        private void OnDownloaderManager_DownloadThumbnailStart(object sender, DownloadThumbnailArgs args)
        {
            if (this.InvokeRequired)
            {
                if (args.Item != null && args.Item.Parent == this)
                {
                    this.Invoke(new DownloadThumbnailStartEventHandler(OnDownloaderManager_DownloadThumbnailStart), new object[] { sender, args });
                    return;
                }
            }
            else
            {
                if (args.Item != null && args.Item.Parent == this)
                {
                    if (args.Item.IsMaterial)
                    {
                        // Clears the OK or KO mark left by an earlier attempt, so the tile looks
                        // neutral while the zip is fetched.
                        this.ResetDownloadResult();
                        // Centres the spinner in the tile, e.g. (123 - 56) / 2 = 33 horizontally.
                        this.waitDownloading.Location = new System.Drawing.Point((this.Width - this.waitDownloading.Width) /2 , (this.Height - this.waitDownloading.Height) / 2);
                        this.waitDownloading.InnerText = String.Format("{0}%", 0);
                        this.waitDownloading.Animate = true;
                        this.waitDownloading.Visible = true;
                    }
                    else
                    {
                        // The previous bitmap is disposed before the placeholder replaces it, so
                        // its file handle is released before the new thumbnail is written.
                        if ((Bitmap)this.pbImage.Image != null)
                        {
                            ((Bitmap)this.pbImage.Image).Dispose();
                        }
                        // If the waiting image cannot be loaded, pbImage is set to null and the
                        // picture box shows nothing until the end handler runs.
                        this.pbImage.Image = this.TryLoadBitmap(iDeskConstants.GetBaseImagesPath() + @"\Common\waikiki.png");

                        // Centred the same way as in the material branch, using the tile's current
                        // size.
                        this.waitDownloading.Location = new System.Drawing.Point((this.Width - this.waitDownloading.Width) /2 , (this.Height - this.waitDownloading.Height) / 2);
                        this.waitDownloading.InnerText = String.Format("{0}%", 0);
                        this.waitDownloading.Animate = true;
                        this.waitDownloading.Visible = true;
                    }
                }
            }
        }

        #endregion



        #region Eventos lanzados

        /// <summary>
        /// The download finishes before the event is raised, so listeners see the final state.
        /// </summary>
        private void OnMaterialItemControl_DoubleClick(object sender, System.EventArgs e)
        {
            // Blocks until the download and unpack finish, because DownloadMaterial runs
            // synchronously on the UI thread.
            this.DownloadMaterial(material);
            this.SendEvent_DoubleClick();

        }

        private void OnLinkLabelName_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // The event is raised even when the download failed. Listeners can tell the outcome
            // only from the material's own state.
            this.DownloadMaterial(material);
            this.SendEvent_Download();
        }

        /// <summary>
        /// Wired to both btnDownload and lbDownload in InitializeComponent, so either control
        /// starts the same download.
        /// </summary>
        private void OnButtonDownload_Click(object sender, System.EventArgs e)
        {
            this.DownloadMaterial(material);
            this.SendEvent_Download();
        }

        /// <summary>
        /// Wired to clicks on the picture, the spinner, the frame and the name label, so a click
        /// almost anywhere on the tile selects it.
        /// </summary>
        private void OnMaterialItemControl_Click(object sender, System.EventArgs e)
        {
            this.DoSelection();
        }

#endregion

        #region Métodos privados

        /// <summary>
        /// With a null translator, lbDownload keeps its designer text.
        /// </summary>
        private void Localize() 
        {
            if (translator != null)
            {
                lbDownload.Text = translator.Literal("DownloadMaterial_Descargar");
            }
        }

        /// <summary>
        /// Runs synchronously on the UI thread, and failures are reported in a message box. The
        /// material is recorded as downloaded only after both the download and the unpack succeed.
        /// Any failure leaves result false and shows the KO mark.
        /// </summary>
        private void DownloadMaterial(fenvavik.ProductModel.Material.Material material)
        {
            // Clears the previous mark first, so a message box shown during this call appears over
            // a neutral tile.
            this.ResetDownloadResult();

            bool result = false;

            DownloadMaterial oDownloadMaterial = new DownloadMaterial();

            // A false return skips the unpack step, and DownloadedFilepath is not read.
            if (oDownloadMaterial.Download(this.parentform, this.translator, material, this.ideskConfig))
            {
                UnzipMaterial oUnzipMaterial = new UnzipMaterial();              
                // Reads DownloadedFilepath from the same DownloadMaterial instance, so Download
                // must run first on that object.
                if (oUnzipMaterial.Unzip(this.parentform, this.translator, material, oDownloadMaterial.DownloadedFilepath))
                {
                    this.oPRMaterialControl.markAsDownloadByMaterialID((uint)material.MaterialID, true, false);
                    result = true;
                }
                else
                {
                    // The material name is passed as the argument of the translated message.
                    string mensaje = this.translator.Literal("DownloadMaterial_CannotCopyFile", new object[1] { material.MaterialName });
                    this.oMessageBoxControl.ShowMessage(this.parentform, mensaje, MessageType.Warning, this.translator.Literal("accept"));
                }
            }
            else
            {
                string mensaje = this.translator.Literal("DownloadMaterial_CannotDownloadMaterial");
                this.oMessageBoxControl.ShowMessage(this.parentform, mensaje, MessageType.Warning, this.translator.Literal("accept"));
            }

            this.DownloadResult = result;
        }

        /// <summary>
        /// Never sets selected itself. The flag changes only through the Selected setter, so a
        /// listener must set it before repeat clicks are ignored.
        /// </summary>
        private void DoSelection()
        {
            if (!this.selected)
            {
                // Moves this tile's thumbnail to the front of the queue, unless it is already
                // downloading. Nothing happens when this tile is already selected.
                if (this.item != null && !item.Downloading) this.parent.ThumbnailDownloaderManager.PutItemOnTop(this.item, true);

                this.SendEvent_SelectSelectProduct(false);
            }
        }

        /// <summary>
        /// Shows the default image first so the tile is never blank, then replaces it with the
        /// local thumbnail if that loads.
        /// </summary>
        private void LoadItem()
        {
            this.pbImage.Image = this.TryLoadBitmap(Path.Combine(iDeskConstants.GetBaseImagesPath(), @"Common\DefaultProduct.png"));

            string pathminiatura = this.GetPathMiniatura();
            Bitmap bitmapMiniatura = this.TryLoadBitmap(pathminiatura);

            if (bitmapMiniatura != null)
            {
                this.pbImage.Image = bitmapMiniatura;
            }

            // Overwritten by MustDownloadMiniatura through its out parameter before it is used.
            string trozopathminiatura = "";
            // Queues a download when the local thumbnail is missing or exists but could not be
            // loaded. The out value is the remote relative path.
            if (this.MustDownloadMiniatura(out trozopathminiatura, pathminiatura) || bitmapMiniatura == null)
            {
                // This tile is the item's Parent, which is how the handlers recognise it. The two
                // flags are the reverse of LoadItemMaterial's pair, and the handlers tell the two
                // item kinds apart by IsMaterial.
                this.item = new ThumbnailItem(this, 
                                              pathminiatura, 
                                              trozopathminiatura, 
                                              true, 
                                              false);
                // Clears an unreadable local copy so the queue writes a fresh one.
                this.DeleteMiniatura();
                // Null here only when the default image could not be loaded either.
                if (this.pbImage.Image == null) this.pbImage.Image = this.TryLoadBitmap(Path.Combine(iDeskConstants.GetBaseImagesPath(), @"Common\waikiki.png"));

                // Thumbnail items go through AddThumbnailItem and zip items through
                // AddThumbnailItemMaterial.
                this.parent.ThumbnailDownloaderManager.AddThumbnailItem(this.item);
            }
        }

        private void LoadItemMaterial()
        {
            // Only materials flagged for forced download that are not yet downloaded are fetched
            // automatically.
            if (this.material.MaterialForceDownload && !this.material.MaterialDownloaded)
            {
                string pathMaterial = iDeskConstants.GetMaterialFolderIconsPath();
                // Only the icons root folder is created here, before the paths below it are built.
                if (!Directory.Exists(pathMaterial)) Directory.CreateDirectory(pathMaterial);

                // The zip keeps this fixed file name, and only its folder comes from the material.
                string trozoMaterial = @"Material.zip";

                // Example: MaterialIconPath @"\\A\B\icon.jpg" becomes @"A\B\icon.jpg" after
                // collapsing doubled slashes and trimming leading ones. The local target is <icons
                // folder>\A\B\Material.zip and the remote path is @"Material\A\B\Material.zip".
                // The trim matters because Path.Combine drops the first part when the second one
                // is rooted.
                string trozo = this.material.MaterialIconPath.Replace(@"\\", @"\");
                // GetDirectoryName drops the icon file name and keeps only its folders, e.g.
                // @"A\B\icon.jpg" gives @"A\B".
                string trozoPath = Path.GetDirectoryName(trozo.TrimStart(new char[] { '\\' })); //Quitando barras iniciales
                string localpathMaterial = Path.Combine(pathMaterial, Path.Combine(trozoPath, trozoMaterial));
                trozoMaterial = Path.Combine(@"Material\" + trozoPath, trozoMaterial);

                // A stale zip is removed first, so the queue never sees an old file at the target
                // path.
                if (File.Exists(localpathMaterial)) File.Delete(localpathMaterial);

                // The flag pair (false, true) marks this as the material item, and the event
                // handlers branch on IsMaterial.
                this.itemMaterial = new ThumbnailItem(this,
                                              localpathMaterial,
                                              trozoMaterial,
                                              false,
                                              true);

                this.parent.ThumbnailDownloaderManager.AddThumbnailItemMaterial(this.itemMaterial);
            }
        }

        /// <summary>
        /// Errors are ignored, so a locked or vanished file does not stop the caller. A file stays
        /// locked while a Bitmap created from it is alive.
        /// </summary>
        private void DeleteMiniatura()
        {
            try
            {
                if (this.item != null && File.Exists(this.item.LocalPath))
                {
                    File.Delete(this.item.LocalPath);
                }
            }
            catch { }
        }

        #endregion

        #region Propagación de eventos lanzados

        private void SendEvent_Download()
        {
            // The event is raised only when a listener is attached. Each call creates new
            // MaterialEventArgs for the same material.
            if (MaterialDownload != null) MaterialDownload(this, new MaterialEventArgs(this.material));
        }

        private void SendEvent_SelectSelectProduct(bool forceUpdate)
        {
            // Raised on a click, on SelectMe and again when the selected tile's thumbnail arrives.
            if (MaterialSelect != null) MaterialSelect(this, new MaterialEventArgs(this.material));
        }

        private void SendEvent_DoubleClick()
        {
            if (MaterialDoubleClick != null) MaterialDoubleClick(this, new MaterialEventArgs(this.material));
        }
        #endregion

        #region Métodos auxiliares

        private string GetPathMiniatura()
        {
            string pathMaterial = iDeskConstants.GetMaterialFolderIconsPath();
            // Creating the folder here lets LoadItem proceed even on a first run, when nothing has
            // been downloaded yet.
            if (!Directory.Exists(pathMaterial)) Directory.CreateDirectory(pathMaterial);

            // Example: @"\\A\B\icon.jpg" maps to <icons folder>\A\B\icon.jpg. The icons folder is
            // created if absent.
            string trozo = this.material.MaterialIconPath.Replace(@"\\", @"\");
            string trozoPath = trozo.TrimStart(new char[] { '\\' }); //Quitando barras iniciales
            // The result is the local file that LoadItem tries to load and that DeleteMiniatura
            // removes.
            string localpathMaterial = Path.Combine(pathMaterial, trozoPath);
            trozoPath = @"Material\" + trozoPath;

            return localpathMaterial;
        }

        /// <summary>
        /// Sets the remote path, e.g. @"Material\A\B\icon.jpg", and returns true only when the
        /// local file does not exist.
        /// </summary>
        private bool MustDownloadMiniatura(out string pathminiatura, string localpath)
        {
            string pathMaterial = @"Material\";
            string trozo = this.material.MaterialIconPath.Replace(@"\\", @"\");
            // Same slash handling as GetPathMiniatura, so the remote and local paths share the
            // relative part, e.g. @"A\B\icon.jpg".
            pathminiatura = pathMaterial + trozo.TrimStart(new char[] { '\\' });

            bool must = false;
            // Existence is the only test. An existing but corrupt file returns false here, and
            // LoadItem catches that case through its null-bitmap check.
            must = !File.Exists(localpath);

            return must;
        }

        /// <summary>
        /// Returns null for a missing or unreadable file and never throws. Callers treat null as
        /// "keep the current image".
        /// </summary>
        private Bitmap TryLoadBitmap(string path)
        {
            // Checking for the file first avoids throwing for the common missing-file case.
            // Exceptions from a corrupt or locked file are caught and the method returns null.
            if (File.Exists(path))
            {
                try
                {
                    if (File.Exists(path))
                    {
                        Bitmap bitmap = new Bitmap(path);
                        return bitmap;
                    }
                }
                catch (Exception ex)
                {
                    string mensaje = ex.ToString();
                }
            }
            return null;
        }

        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Managed objects are released only on an explicit Dispose, not when called from the
            // finalizer.
            if( disposing )
            {
                // The shown bitmap is disposed before its picture box so its file is released.
                if ((Bitmap) pbImage.Image != null) ((Bitmap) pbImage.Image).Dispose();
                // The picture box is disposed after its image has been released.
                pbImage.Dispose();

                if(components != null) components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager (typeof (MaterialItemControl));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance ();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance ();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance ();
            this.pbImage = new Infragistics.Win.UltraWinEditors.UltraPictureBox ();
            this.waitDownloading = new WaitControl ();
            this.gbDecorator = new Infragistics.Win.Misc.UltraGroupBox ();
            this.lbDownload = new Infragistics.Win.Misc.UltraLabel ();
            this.pbDownloadKO = new Infragistics.Win.UltraWinEditors.UltraPictureBox ();
            this.pbDownloadOK = new Infragistics.Win.UltraWinEditors.UltraPictureBox ();
            this.lbName = new System.Windows.Forms.LinkLabel ();
            this.btnDownload = new Infragistics.Win.Misc.UltraButton ();
            ((System.ComponentModel.ISupportInitialize) (this.gbDecorator)).BeginInit ();
            this.gbDecorator.SuspendLayout ();
            this.SuspendLayout ();
            //
            // pbImage
            //
            this.pbImage.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pbImage.BorderShadowColor = System.Drawing.Color.Empty;
            this.pbImage.Cursor = System.Windows.Forms.Cursors.Default;
            this.pbImage.Image = ((object) (resources.GetObject ("pbImage.Image")));
            this.pbImage.Location = new System.Drawing.Point (9, 27);
            this.pbImage.Name = "pbImage";
            this.pbImage.Size = new System.Drawing.Size (104, 80);
            this.pbImage.TabIndex = 21;
            this.pbImage.Click += new System.EventHandler (this.OnMaterialItemControl_Click);
            this.pbImage.DoubleClick += new System.EventHandler (this.OnMaterialItemControl_DoubleClick);
            //
            // waitDownloading
            //
            this.waitDownloading.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.waitDownloading.AngleDelay = 20;
            this.waitDownloading.Animate = true;
            this.waitDownloading.AnimateDelay = 50;
            this.waitDownloading.AutosizeMode = ((fenvavik.CommonControls.AutosizeMode) (2));
            this.waitDownloading.BackColor = System.Drawing.Color.Transparent;
            this.waitDownloading.Color1 = System.Drawing.Color.White;
            this.waitDownloading.Color2 = System.Drawing.Color.Silver;
            this.waitDownloading.Cursor = System.Windows.Forms.Cursors.Default;
            this.waitDownloading.DrawInnerText = true;
            this.waitDownloading.FillPercent = 50;
            this.waitDownloading.InnerRadius = 14;
            this.waitDownloading.InnerText = "100%";
            this.waitDownloading.Location = new System.Drawing.Point (64, 54);
            this.waitDownloading.Name = "waitDownloading";
            this.waitDownloading.OuterRadius = 28;
            this.waitDownloading.Size = new System.Drawing.Size (56, 56);
            this.waitDownloading.TabIndex = 20;
            this.waitDownloading.Visible = false;
            this.waitDownloading.Click += new System.EventHandler (this.OnMaterialItemControl_Click);
            //
            // gbDecorator
            //
            this.gbDecorator.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.ImageBackground = ((System.Drawing.Image) (resources.GetObject ("appearance1.ImageBackground")));
            this.gbDecorator.Appearance = appearance1;
            this.gbDecorator.BackColor = System.Drawing.Color.Transparent;
            this.gbDecorator.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RoundedSoft;
            this.gbDecorator.Controls.Add (this.lbDownload);
            this.gbDecorator.Controls.Add (this.pbDownloadKO);
            this.gbDecorator.Controls.Add (this.pbDownloadOK);
            this.gbDecorator.Controls.Add (this.lbName);
            this.gbDecorator.Controls.Add (this.waitDownloading);
            this.gbDecorator.Controls.Add (this.pbImage);
            this.gbDecorator.Controls.Add (this.btnDownload);
            this.gbDecorator.Cursor = System.Windows.Forms.Cursors.Hand;
            this.gbDecorator.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.gbDecorator.Location = new System.Drawing.Point (0, 0);
            this.gbDecorator.Name = "gbDecorator";
            this.gbDecorator.Size = new System.Drawing.Size (123, 134);
            this.gbDecorator.SupportThemes = false;
            this.gbDecorator.TabIndex = 20;
            this.gbDecorator.Click += new System.EventHandler (this.OnMaterialItemControl_Click);
            //
            // lbDownload
            //
            this.lbDownload.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            appearance2.FontData.Name = "Arial";
            appearance2.FontData.SizeInPoints = 9F;
            appearance2.ForeColor = System.Drawing.Color.White;
            appearance2.TextHAlign = Infragistics.Win.HAlign.Left;
            appearance2.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.lbDownload.Appearance = appearance2;
            this.lbDownload.Location = new System.Drawing.Point (36, 114);
            this.lbDownload.Name = "lbDownload";
            this.lbDownload.Size = new System.Drawing.Size (88, 16);
            this.lbDownload.TabIndex = 23;
            this.lbDownload.Text = "Descargar";
            this.lbDownload.Click += new System.EventHandler (this.OnButtonDownload_Click);
            //
            // pbDownloadKO
            //
            this.pbDownloadKO.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbDownloadKO.BackColor = System.Drawing.Color.Transparent;
            this.pbDownloadKO.BorderShadowColor = System.Drawing.Color.Transparent;
            this.pbDownloadKO.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.pbDownloadKO.Cursor = System.Windows.Forms.Cursors.Default;
            this.pbDownloadKO.FlatMode = true;
            this.pbDownloadKO.Image = ((object) (resources.GetObject ("pbDownloadKO.Image")));
            this.pbDownloadKO.Location = new System.Drawing.Point (102, 3);
            this.pbDownloadKO.Name = "pbDownloadKO";
            this.pbDownloadKO.ScaleImage = Infragistics.Win.ScaleImage.Never;
            this.pbDownloadKO.Size = new System.Drawing.Size (18, 18);
            this.pbDownloadKO.SupportThemes = false;
            this.pbDownloadKO.TabIndex = 21;
            this.pbDownloadKO.Visible = false;
            //
            // pbDownloadOK
            //
            this.pbDownloadOK.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbDownloadOK.BackColor = System.Drawing.Color.Transparent;
            this.pbDownloadOK.BorderShadowColor = System.Drawing.Color.Transparent;
            this.pbDownloadOK.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.pbDownloadOK.Cursor = System.Windows.Forms.Cursors.Default;
            this.pbDownloadOK.FlatMode = true;
            this.pbDownloadOK.Image = ((object) (resources.GetObject ("pbDownloadOK.Image")));
            this.pbDownloadOK.Location = new System.Drawing.Point (102, 3);
            this.pbDownloadOK.Name = "pbDownloadOK";
            this.pbDownloadOK.ScaleImage = Infragistics.Win.ScaleImage.Never;
            this.pbDownloadOK.Size = new System.Drawing.Size (18, 18);
            this.pbDownloadOK.SupportThemes = false;
            this.pbDownloadOK.TabIndex = 21;
            this.pbDownloadOK.Visible = false;
            //
            // lbName
            //
            this.lbName.ActiveLinkColor = System.Drawing.Color.White;
            this.lbName.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lbName.Font = new System.Drawing.Font ("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.lbName.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lbName.LinkColor = System.Drawing.Color.White;
            this.lbName.Location = new System.Drawing.Point (4, 4);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size (100, 16);
            this.lbName.TabIndex = 22;
            this.lbName.TabStop = true;
            this.lbName.Text = "name";
            this.lbName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbName.VisitedLinkColor = System.Drawing.Color.White;
            this.lbName.Click += new System.EventHandler (this.OnMaterialItemControl_Click);
            this.lbName.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler (this.OnLinkLabelName_LinkClicked);
            //
            // btnDownload
            //
            this.btnDownload.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            appearance3.ImageBackground = ((System.Drawing.Image) (resources.GetObject ("appearance3.ImageBackground")));
            this.btnDownload.Appearance = appearance3;
            this.btnDownload.BackColor = System.Drawing.Color.Transparent;
            this.btnDownload.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            this.btnDownload.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDownload.ImageSize = new System.Drawing.Size (14, 14);
            this.btnDownload.Location = new System.Drawing.Point (10, 116);
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.ShowFocusRect = false;
            this.btnDownload.ShowOutline = false;
            this.btnDownload.Size = new System.Drawing.Size (14, 14);
            this.btnDownload.SupportThemes = false;
            this.btnDownload.TabIndex = 16;
            this.btnDownload.Click += new System.EventHandler (this.OnButtonDownload_Click);
            //
            // MaterialItemControl
            //
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add (this.gbDecorator);
            this.Name = "MaterialItemControl";
            this.Size = new System.Drawing.Size (123, 134);
            this.DoubleClick += new System.EventHandler (this.OnMaterialItemControl_DoubleClick);
            ((System.ComponentModel.ISupportInitialize) (this.gbDecorator)).EndInit ();
            this.gbDecorator.ResumeLayout (false);
            this.ResumeLayout (false);

        }
        #endregion
    }
}
