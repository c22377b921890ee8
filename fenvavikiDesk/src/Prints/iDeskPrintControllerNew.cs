/*
 * Runs a WinForms print-ordering screen: pictures picked in a viewer are dropped onto a size,
 * paper-type and margin choice, given copy counts and confirmed into an Order. Setting Prints
 * builds the three selector panels. Drops run RunDropItems on a wait-form thread, which checks
 * quality, catalogues each image and marshals a PrintElementCtrl into elements, images and the
 * copies panel. Selection handlers keep thePrint and view.SelectedProduct in step, LoadPrint shows
 * only the current print's tiles, and ActualizarVistaDeTotalesElement reprices through GetPrice.
 * Confirming runs CalculateOrder, the copy and bracket checks, then RenderPrints, before
 * ButtonRight1 fires.
 */
using System;
using System.IO;
using System.Text;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Collections;
using System.Diagnostics;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Leadtools;
using Fenvavik.ImageAlbum.Catalogacion.Imagenes;
using fenvavik.CommonControls;
using fenvavik.iDesk.Prints.Controls;
using fenvavik.utils;
using fenvavik.utils.MultiLanguage;
using fenvavik.utils.Diagnostic;
using fenvavik.utils.Image;
using fenvavik.ViewInterfaces;
using fenvavik.PRBDManager.PaperSurfaces;
using fenvavik.ProductModel;
using fenvavik.ProductModel.Products;
using fenvavik.OrderModel;
using fenvavik.iDesk.Common;
using fenvavik.iDesk.Common.Constants;
using fenvavik.iDesk.Common.Interfaces;
using fenvavik.ProfessionalAlbumModel;
using TraceLevel = fenvavik.utils.Diagnostic.TraceLevel;

namespace fenvavik.iDesk
{
    /// <summary>
    /// Controller for the print-ordering screen. It owns the view, the dropped print elements keyed
    /// by image Id, and the per-product copy counts used for pricing. The order it exposes is
    /// replaced only when confirmation succeeds.
    /// </summary>
    public class iDeskPrintControllerNew : IViewControlerBase, INavigable
    {
        /// <summary>
        /// FILE_NAME and CLASS_NAME are passed to every IxTrace call in the trace helpers at the
        /// end of the class, so each log line names its source without the callers repeating it.
        /// </summary>
        private const string FILE_NAME = "iDeskPrintControllerNew.cs";
        private const string CLASS_NAME = "iDeskPrintControllerNew";

        /// <summary>
        /// Backing delegates for the three public events. The add and remove accessors combine into
        /// these fields, and each raise site checks for null first, so raising with no subscriber
        /// does nothing.
        /// </summary>
        private EventHandler _eventButtonRight1;
        private EventHandler _eventButtonRight2;
        private OnElementEditClick _elementEditClick;

        private IDeskSoftwareConfig softwareConfig;
        /// <summary>
        /// Image processor shared by thumbnail generation, image-info and date lookup, TIFF
        /// fallback conversion, and the load, scale and JPEG save steps of rendering. Only Add All
        /// checks it for null; the other paths expect it to be set.
        /// </summary>
        private ImageProcessing improc;
        private string[] extensions;
        private iDeskPrintLocalization localization;
        private iDeskPrintAppearanceNew appearance;
        private string sCurrencyFormat;
        private string lastSelectedPath;
        /// <summary>
        /// Created once in the constructor and never replaced, so every handler and helper reads
        /// the same form and its panels.
        /// </summary>
        private iDeskPrintControlNew view;
        /// <summary>
        /// Written by CalculateOrder with the price array of each job it reprices, and read there
        /// to test the first entry's billing mode; it ends holding the last job's array.
        /// </summary>
        private Price[] escala;
        private iDeskMessageBoxControllerNew Message;
        /// <summary>
        /// Current order. OnButtonRight1_Click replaces it with the result of CalculateOrder and
        /// restores a copy of the previous one on any failed check. ConstructSinglePrintCatalog
        /// reads its IOFPath and DealerOrderNumber, and RunRenderPrints renames frames in its
        /// FrameList.
        /// </summary>
        private Order order;
        private bool allowUserManualAdjust;
        private string defaultPrintAdjustMode;
        private int defaultnumberofcopies;
        /// <summary>
        /// Print currently shown, set only by LoadPrint. GetCurrentPrint falls back to it for drops
        /// without a target control, and UpdateDragAndDropHelp counts the tiles whose producto is
        /// this same instance.
        /// </summary>
        private Print thePrint;
        /// <summary>
        /// Shared image table supplied from outside. RunDropItems derives each new image Id from
        /// its Count and adds every accepted image to it, so it must be set before the first drop.
        /// </summary>
        private Hashtable hashImagesPersistant;
        /// <summary>
        /// Product code to Price[]; the first entry's BillingMode chooses between bracket billing
        /// and per-unit billing in GetPrice, WarnUserPrintPrices and CalculateOrder.
        /// </summary>
        private Hashtable prices;
        /// <summary>
        /// Print catalogue supplied through the Prints setter; GetIsUpsellingAvailable indexes it
        /// by a job's LocalProductCode, and every PrintElementCtrl receives the same table.
        /// </summary>
        private Hashtable prints;
        /// <summary>
        /// Image Id to ImageDisplayInfo for every placed picture of every size; its Count before an
        /// add gives the new tile's IndexPosition.
        /// </summary>
        private Hashtable images;
        /// <summary>
        /// Image Id to PrintElementCtrl for every tile, visible or hidden. Its Count is the total
        /// image figure, and rendering walks its values.
        /// </summary>
        private Hashtable elements;
        /// <summary>
        /// Image Id to ImageDisplayInfo, filled during RunDropItems, with an entry removed again
        /// when cataloguing fails; Reset clears it.
        /// </summary>
        private Hashtable selectedPictures;
        /// <summary>
        /// Product code to running copy total, kept by AddDroppedItem, NewSingleImageQuantityUpdate
        /// and OnPrintElement_ModifySingleProduct, and read by the older totals routine.
        /// </summary>
        private Hashtable CantidadCopiasPorProducto;
        private string imagesBasePath = string.Empty;
        private string workPath = string.Empty;
        private string orderPath = string.Empty;
        private string leadToolsPath = string.Empty;
        private DiccionarioPlus translator = null;
        private bool bAdvancedMode = false;
        /// <summary>
        /// One-shot flag set by the paper-type and margin handlers and cleared at the end of
        /// LoadPrint, so only the next load moves visible tiles to the new print.
        /// </summary>
        private bool bSameProductSize = false;
        /// <summary>
        /// Caption of the selected size, type and margin, built in the selection handler and shown
        /// by ActualizarVistaDeTotalesElement.
        /// </summary>
        private string strCaptionTitle = "";
        /// <summary>
        /// numCopies, numCopiesAllProducts and totalprice are work fields of
        /// ActualizarVistaDeTotalesElement: reset at its start, reused by its per-size pricing loop
        /// and left at that loop's last values.
        /// </summary>
        private int numCopies = 0;
        private int numCopiesAllProducts = 0;
        private double totalprice = 0.0;
        private bool bAdvancedColor = false;
        /// <summary>
        /// numImagesTotal feeds the NUM_MAX_PRINTS check in DropItems; numCopiesTotalAllProducts is
        /// what WarnUserCopies tests and what the public property returns.
        /// </summary>
        private int numImagesTotal = 0;
        private int numCopiesTotal = 0;
        private int numCopiesTotalAllProducts = 0;
        private int NUM_MAX_PRINTS = 1200;
        /// <summary>
        /// Loading state shared with the wait-form thread: the viewer's progress and completion
        /// handlers write these, Add More resets them, and RunLoadingImages reads them.
        /// allimagesloaded starts true so Add All does not wait before any paths were added.
        /// </summary>
        private int percentloaded = 0;
        private bool allimagesloaded = true;
        private int countimagestoload = 0;
        private int NUM_MAX_FILES = 1200;

        /// <summary>
        /// Handlers are wired before Appearance is set, so LoadAppearance and Localize already find
        /// every view control. The Appearance setter must cast to iDeskPrintAppearanceNew; any
        /// other IAppearanceBase throws InvalidCastException.
        /// </summary>
        public iDeskPrintControllerNew(string basePath, DiccionarioPlus translator, ImageProcessing improc, iDeskPrintAppearanceNew appearance, iDeskMessageBoxControllerNew idmbc, string strCurrencyFormat, IDeskSoftwareConfig softwareConfig)
        {
            this.softwareConfig = softwareConfig;
            this.translator = translator;
            imagesBasePath = basePath;
            this.improc = improc;
            Message = idmbc;
            sCurrencyFormat = strCurrencyFormat;

            // Only these four tables are created here. prices, prints and hashImagesPersistant
            // arrive through their setters and must be set before totals, upselling or drops run.
            elements = new Hashtable();
            selectedPictures = new Hashtable();
            CantidadCopiasPorProducto = new Hashtable();
            images = new Hashtable();

            view = new iDeskPrintControlNew();
            // The viewer gets the image processor before any of its events are wired or any paths
            // are set.
            view.ctrlSelectPicturesViewer.ImProc = improc;

            view.btnRight1.Click += new EventHandler(OnButtonRight1_Click);
            view.btnRight2.Click += new EventHandler(OnButtonRight2_Click);
            view.btnAddCopies.Click += new EventHandler(OnButtonAddCopies_Click);
            view.btnDeleteAll.Click += new EventHandler(OnButtonDeleteAll_Click);
            view.btnAddAll.Click += new EventHandler(OnButtonAddAll_Click);
            view.btnEmptyList.Click += new EventHandler(OnButtonEmptyList_Click);
            view.btnAddMore.Click += new EventHandler(OnButtonAddMore_Click);
            view.btnRecortar.Click += new EventHandler(cmdRecortar_Click);
            view.btnEncajar.Click += new EventHandler(cmdEncajar_Click);

            view.ctrlSelectPicturesViewer.OnDoubleClickItem += new fenvavik.utils.DoubleClickItem(OnCtrlSelectPicturesViewer_DoubleClickItem);
            view.ctrlSelectPicturesViewer.OnProgress += new fenvavik.utils.Progress(OnCtrlSelectPicturesViewer_Progress);
            view.ctrlSelectPicturesViewer.OnAllPicturesLoaded += new EventHandler(OnCtrlSelectPicturesViewer_AllPicturesLoaded);

            // Both the copies panel and the hint panel accept drops, because ShowDragAndDropHelp
            // places the hint panel inside the copies panel and it then covers the drop area.
            view.pnlCopies.DragEnter += new DragEventHandler(OnDragEnter);
            view.pnlCopies.DragDrop += new DragEventHandler(OnDragDrop);
            view.pnlDragDropInfo.DragEnter += new DragEventHandler(OnDragEnter);
            view.pnlDragDropInfo.DragDrop += new DragEventHandler(OnDragDrop);

            Appearance = appearance;
            Localize();
        }

        #region Properties

        public IDeskSoftwareConfig IDeskSoftwareConfig
        {
            get { return softwareConfig; }
            set { softwareConfig = value; }
        }

        public Order Order
        {
            get { return order; }
            set { order = value; }
        }

        public IAppearanceBase Appearance
        {
            get { return appearance; }
            set
            {
                appearance = (iDeskPrintAppearanceNew)value;
                LoadAppearance();
            }
        }

        public bool AdvancedColor
        {
            get { return bAdvancedColor; }
            set { bAdvancedColor = value; }
        }

        /// <summary>
        /// Each extension becomes a glob pattern, so { "jpg", "png" } gives { "*.jpg", "*.png" }. A
        /// null value is ignored and keeps the previous array.
        /// </summary>
        public string[] Extensions
        {
            get { return extensions; }
            set
            {
                if (value != null)
                {
                    extensions = new string[value.Length];
                    int count = 0;
                    foreach (string ext in value)
                    {
                        extensions[count] = string.Format("*.{0}", ext);
                        count++;
                    }
                }
            }
        }

        public string LastSelectedPath
        {
            get { return lastSelectedPath; }
        }

        public string WorkPath
        {
            get { return workPath; }
            set { workPath = value; }
        }

        public string OrderPath
        {
            get { return orderPath; }
            set { orderPath = value; }
        }

        public string LeadToolsPath
        {
            get { return leadToolsPath; }
            set { leadToolsPath = value; }
        }

        public string ImagesBasePath
        {
            get { return imagesBasePath; }
            set { imagesBasePath = value; }
        }

        public bool AllowUserManualAdjust
        {
            get { return allowUserManualAdjust; }
            set { allowUserManualAdjust = value; }
        }

        public string DefaultPrintAdjustMode
        {
            get { return defaultPrintAdjustMode; }
            set { defaultPrintAdjustMode = value; }
        }

        /// <summary>
        /// Write-only. New tiles start with this many copies, Show writes it into the view's copy
        /// box, and AddDroppedItem stores it as the product total.
        /// </summary>
        public int DefaultNumberOfCopies
        {
            set { defaultnumberofcopies = value; }
        }

        public int NumCopiesTotalAllProducts
        {
            get { return numCopiesTotalAllProducts; }
        }

        public string[] Paths
        {
            get { return view.ctrlSelectPicturesViewer.Paths; }
            set { view.ctrlSelectPicturesViewer.Paths = value; }
        }

        /// <summary>
        /// Read through GetPrice, WarnUserPrintPrices and CalculateOrder. These index the table
        /// directly, so it must be assigned before any totals are shown.
        /// </summary>
        public Hashtable Prices
        {
            set { prices = value; }
        }

        /// <summary>
        /// Needed by RunDropItems, which reads its Count for new Ids and adds each accepted image
        /// to it.
        /// </summary>
        public Hashtable HashImagesPersistant
        {
            set { hashImagesPersistant = value; }
        }

        /// <summary>
        /// Setting Prints rebuilds the size, paper-type and margin panels from the new table, in
        /// that order. The table OrdenarPrints builds is discarded. Its Add throws
        /// ArgumentException if two products share the same Orden.
        /// </summary>
        public Hashtable Prints
        {
            set
            {
                prints = value;
                // SetData_Products clears pnlProducts first, so previous size controls, their
                // selection and their Filled state are dropped along with their handlers.
                SetData_Products();
                SetData_PrintTypes();
                SetData_PrintMargins();
                OrdenarPrints(prints);
            }
        }

        /// <summary>
        /// Reset runs before the new table is stored. The incoming table is then cleared, so
        /// callers always end up with an empty, shared images table. Elements is emptied along with
        /// it.
        /// </summary>
        public Hashtable Images
        {
            get { return images; }
            set
            {
                Reset();
                images = value;
                images.Clear();
                elements.Clear();
            }
        }

        public Hashtable Elements
        {
            get { return elements; }
        }

        public ContainerControl Control
        {
            get { return view; }
        }

        #endregion

        #region Propiedades y Eventos de Right Buttons

        /// <summary>
        /// Cleared by the first SetAllowAdjusts call that hides the adjust buttons, so the one-time
        /// shift of the copy controls is not repeated on later shows.
        /// </summary>
        bool firstshow = true;

        public event EventHandler ButtonRight1
        {
            add
            {
                _eventButtonRight1 += value;
            }
            remove
            {
                _eventButtonRight1 -= value;
            }
        }

        public event EventHandler ButtonRight2
        {
            add
            {
                _eventButtonRight2 += value;
            }
            remove
            {
                _eventButtonRight2 -= value;
            }
        }

        public event OnElementEditClick ElementEditClick
        {
            add
            {
                _elementEditClick += value;
            }
            remove
            {
                _elementEditClick -= value;
            }
        }

        #endregion

        /// <summary>
        /// LoadLocale must run first because every view text and the static Print/ProductAdjust
        /// captions are read from the localization it fills. The LocaleAdjusts indexers throw if
        /// translator was null and the keys were never added.
        /// </summary>
        public void Localize()
        {
            LoadLocale();

            if (view != null)
            {
                // The fit and fill tooltips reuse the BESTFIT and FILL literals that LoadLocale
                // stores as LocaleEncajar and LocaleRecortar.
                view.tooltipManager.SetToolTip(view.btnEncajar, localization.LocaleEncajar);
                view.tooltipManager.SetToolTip(view.btnRecortar, localization.LocaleRecortar);

                view.btnRight1.Text = localization.LocaleButtonRight1;
                view.btnRight2.Text = localization.LocaleButtonRight2;
                view.LabelInfo.Text = localization.LocaleInfoPanelContent;

                view.LabelPrecioTotal.Text = localization.LocaleTotalPrice;
                view.LabelCopiasTotales.Text = localization.LocaleTotalCopies;
                view.LabelImagesTotal.Text = localization.LocaleTotalImages;
                // LabelCopias and LabelCopies share one literal. ActualizarVistaDeTotalesElement
                // later replaces LabelCopias' text with the grand copy count.
                view.LabelCopias.Text = localization.LocaleCopias2;
                view.LabelCopies.Text = localization.LocaleCopias2;

                view.btnAddCopies.Text = localization.LocaleAddCopies;
                view.btnDeleteAll.Text = localization.LocaleDeleteCopies;
                view.pnlApplyAll.Title = localization.LocaleInfoEdicion;
                view.lblTitle.Text = localization.LocaleSelectedProduct;
                view.lbPictures.Text = localization.LocalePictures;
                view.lblApplyToAll.Text = localization.LocaleInfoAccion;

                view.lblPaperFormat.Text = localization.LocaleNonProductAndAdjust;

                view.btnAddMore.Text = localization.LocaleAddMorePics;
                view.btnAddAll.Text = localization.LocaleAddAllPics;
                view.btnEmptyList.Text = localization.LocaleEmptyPicsList;

                //Localizacion de existentes
                foreach (Control c in view.pnlProducts.Controls)
                {
                    PrintProductCtrl pc = c as PrintProductCtrl;
                    if (pc != null)
                    {
                        // Every print in the list writes the same description, so the control
                        // keeps the value from the last print.
                        foreach (Print pr in pc.ProductList)
                        {
                            pc.ProductDescription = pr.Descripcion;
                        }
                    }
                }
            }
            // These static fields are shared by every Print and ProductAdjust instance, not only
            // this screen's.
            Print.PaperTranslated = localization.LocalePapers;
            Print.MarginTranslated = localization.LocaleMargin;
            Print.NoMarginTranslated = localization.LocaleNoMargin;
            ProductAdjust.LocaleBestFit = localization.LocaleAdjusts["BESTFIT"].ToString();
            ProductAdjust.LocaleFill = localization.LocaleAdjusts["FILL"].ToString();
            ProductAdjust.LocaleFree = localization.LocaleAdjusts["FREE"].ToString();
        }

        /// <summary>
        /// Disposes the cached thumbnails and every PrintElementCtrl, then empties the picture
        /// viewer. The loop runs backwards because disposing a control removes it from Controls,
        /// which would shift the indexes a forward loop depends on.
        /// </summary>
        public void ClearImages()
        {
            if (images != null)
            {
                // Only the cached bitmaps are released; the images and elements tables keep their
                // entries.
                foreach (ImageDisplayInfo idi in images.Values)
                {
                    if (idi.Bitmap != null)
                        idi.Bitmap.Dispose();
                }
            }
            //Liberamos memoria de las imagenes cargadas en los controles
            int numControls = view.pnlCopies.Controls.Count;
            if (numControls > 0)
            {
                for (int idx = numControls - 1; idx >= 0; idx--)
                {
                    try
                    {
                        // Only PrintElementCtrl tiles are disposed. The drag-and-drop hint panel,
                        // which can also sit in this panel, is kept so it can be shown again.
                        if (view.pnlCopies.Controls[idx] is PrintElementCtrl)
                            view.pnlCopies.Controls[idx].Dispose();
                    }
                    catch (Exception e)
                    {
                        Trace.WriteLine(e.ToString());
                    }
                }
            }

            // Clearing the viewer list and its cache removes the source pictures too. The trailing
            // help update then shows the hint, since no tile of thePrint is left.
            view.ctrlSelectPicturesViewer.Clear();
            view.ctrlSelectPicturesViewer.ClearCache();
            UpdateDragAndDropHelp();
        }

        /// <summary>
        /// Selects the first size control in the panel, applies its default paper and margin, and
        /// assigns the resulting print to every element. The argument is not used. If the panel has
        /// no size control, defaults are applied to a new, detached PrintProductCtrl.
        /// </summary>
        public void SelectFirst(string strProductDesc)
        {
            // Starts as a detached control so SelectDefaultPaperAndMargin always receives a
            // non-null argument.
            PrintProductCtrl pp = new PrintProductCtrl ();

            foreach (Control c in view.pnlProducts.Controls)
            {
                if (c is PrintProductCtrl)
                {
                    pp = (PrintProductCtrl)c;
                    ((PrintProductCtrl)c).Selected = true;
                    // Calling the handler with non-null args runs the full paper and margin logic
                    // for the first size, which also ends in LoadPrint.
                    OnPrintProductCtrl_ProductSelected((PrintProductCtrl)c, new ProductSelectArgs(true));	
                    break;
                }
            }

            SelectDefaultPaperAndMargin(pp);

            // Every tile, hidden or visible, is moved to the selected print. LoadPrint below then
            // shows the tiles that match it.
            foreach (Control c in view.pnlCopies.Controls)
            {
                PrintElementCtrl element = c as PrintElementCtrl;
                if (element != null)
                {
                    element.producto = view.SelectedPrint;
                }
            }
            LoadPrint(view.SelectedPrint);
        }

        #region Handler Right Buttons

        /// <summary>
        /// Confirmation pipeline: build the order, then check copies, price brackets and rendering.
        /// If any step fails the previous order is restored, so a cancelled confirmation leaves
        /// Order unchanged. Upselling and the ButtonRight1 event run only after all three pass.
        /// </summary>
        private void OnButtonRight1_Click(object sender, System.EventArgs args)
        {
            
            // Snapshot taken before CalculateOrder, because that method returns a new order built
            // from the current one.
            Order lastorder = new Order(order);

            // CalculateOrder builds its result from a copy of the current order plus the copies
            // panel, so the live order is only replaced here.
            order = CalculateOrder();

            if (!WarnUserCopies())
            {
                // Restoring from a fresh copy keeps the snapshot itself private to this handler
                // for every failure branch.
                order = new Order(lastorder);
                return;
            }

            if (!WarnUserPrintPrices())
            {
                order = new Order(lastorder);
                return;
            }

            // Rendering runs last because it writes files and renames frame ImageIDs in the order
            // just built; the cheaper checks can still cancel before that.
            if (!RenderPrints())
            {
                order = new Order(lastorder);
                return;
            }

            WarnUpselling();

            // Raised only after the upselling popup, if any, has been closed.
            if (_eventButtonRight1 != null)
            {
                _eventButtonRight1(sender, args);
            }
        }

        private void OnButtonRight2_Click(object sender, System.EventArgs args)
        {
            if (_eventButtonRight2 != null)
            {
                _eventButtonRight2(sender,args);
            }
        }

        /// <summary>
        /// Applies the copy count in the view to every visible element after a yes/no prompt. The
        /// copies panel is disabled while the dialog is open, and the finally block re-enables it
        /// even if ShowMessage throws.
        /// </summary>
        private void OnButtonAddCopies_Click(object sender, System.EventArgs e)
        {
            // With no visible tile for the current print the button does nothing and no prompt
            // appears.
            if (GetActiveElements() > 0)
            {
                try
                {
                    view.pnlCopies.Enabled = false;
                    // LocaleApplyToAllQuestion is used as a format string with the view's copy
                    // count as {0}, so a count of 3 is shown inside the question. Only OK applies
                    // the count.
                    if (DialogResult.OK == Message.ShowMessage(view, String.Format(localization.LocaleApplyToAllQuestion, view.NumCopies), MessageType.LITERAL, localization.LocaleYes, localization.LocaleNon))
                    {
                        //Borramos las carga del ControlSelectPicturesViewer, ya que hemos aplicado las copias a todas las imagenes
                        view.UnloadAll();
                        view.pnlCopies.Enabled = true;
                        // True makes ActualizarCantidades write view.NumCopies into each visible
                        // tile that passes the quality check, then refresh the totals.
                        ActualizarCantidades(true);
                    }
                }
                finally
                {
                    view.pnlCopies.Enabled = true;
                }
            }
        }

        private void OnButtonDeleteAll_Click(object sender, System.EventArgs e)
        {
            // Removal covers only the visible tiles, that is, those of the current print, after a
            // yes/no prompt in RemoveAllCurrentItems.
            RemoveAllCurrentItems();
        }

        private void OnButtonEmptyList_Click(object sender, System.EventArgs e)
        {
            // Only the viewer's list is emptied; tiles already in the copies panel stay.
            view.ctrlSelectPicturesViewer.Clear();
        }

        #endregion Handler Right Buttons

        #region Botones de Fit-Fill

        private void cmdRecortar_Click(object sender, System.EventArgs e)
        {
            FitFillAllImages("FILL");
        }

        private void cmdEncajar_Click(object sender, System.EventArgs e)
        {
            FitFillAllImages("BESTFIT");
        }

        /// <summary>
        /// paperadjust must be "FILL" or "BESTFIT". These are the keys that ProductAdjust and
        /// GetReescaledSize compare against. The work runs inside the wait form, which passes the
        /// value back through GetParam(0).
        /// </summary>
        private void FitFillAllImages(string paperadjust)
        {
            view.Cursor = Cursors.WaitCursor;

            IDeskWaitForm.ShowTitle = true;
            IDeskWaitForm.ShowMessage = true;
            IDeskWaitForm.ShowCancelButton = true;

            // The adjust keyword travels as the wait form's first parameter and
            // RunFitFillAllImages reads it back with GetParam(0).
            IDeskWaitForm.Start(view, translator.Literal("cancel"), translator.Literal("SendOrderProcessing"), "",
            new fenvavik.CommonControls.WaitProcess(RunFitFillAllImages), paperadjust);
            view.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Runs under IDeskWaitForm. Any exception ends the run as failed, and Stop is always
        /// called so the wait form closes. Hidden elements, which belong to other sizes, keep their
        /// current adjust.
        /// </summary>
        private void RunFitFillAllImages()
        {
            bool bOK = true;

            string paperadjust = (string)IDeskWaitForm.GetParam(0);

            try
            {
                foreach (Control c in view.pnlCopies.Controls)
                {
                    // Cancellation is checked before each control, so tiles processed before the
                    // cancel keep their new adjust.
                    if (IDeskWaitForm.Cancelled)
                    {
                        IDeskWaitForm.Message = translator.Literal("SendOrderCancelling");
                        bOK = false;
                        break;
                    }

                    if (c is PrintElementCtrl)
                    {
                        PrintElementCtrl pe = c as PrintElementCtrl;
                        if (pe.Visible)
                        {
                            // The adjust is set before ProcessImage, so the tile is reprocessed
                            // with the new mode.
                            pe.ProdAdjust.PaperAdjust = paperadjust;
                            pe.ProcessImage();
                        }
                    }
                    
                }
                
            }
            catch
            {
                bOK = false;
            }
            finally
            {
                IDeskWaitForm.Stop(bOK);
            }

        }

        #endregion

        /// <summary>
        /// If the viewer is still loading, this first waits on RunLoadingImages; a cancelled wait
        /// aborts. Each file is cloned so the viewer's entries are never changed. Missing
        /// thumbnails are generated at 112 px. Files whose thumbnail still fails are silently
        /// dropped.
        /// </summary>
        private void OnButtonAddAll_Click(object sender, System.EventArgs e)
        {

            // allimagesloaded is false only between Add More assigning new paths and the viewer's
            // AllPicturesLoaded event.
            if (!allimagesloaded)
            {
                view.Cursor = Cursors.WaitCursor;

                IDeskWaitForm.ShowTitle = true;
                IDeskWaitForm.ShowMessage = true;
                IDeskWaitForm.ShowCancelButton = true;

                IDeskWaitForm.Start(view, translator.Literal("cancel"), translator.Literal("SelectFolderCargando"), "", new fenvavik.CommonControls.WaitProcess(RunLoadingImages));
                view.Cursor = Cursors.Default;

                // RunLoadingImages stops the wait form with false when the user cancels, and then
                // nothing is added.
                if (!IDeskWaitForm.ProcessResult)
                {
                    return;
                }


            }
            
            ImageDisplayInfo[] all = null;
            ArrayList all2 = null;


            try
            {
                view.Cursor = Cursors.WaitCursor;
                // A null list from the viewer ends the handler; the finally block still restores
                // the cursor.
                all = view.ctrlSelectPicturesViewer.GetAllFiles();
                if (all == null)
                    return;

                all2 = new ArrayList(all.Length);
                foreach (ImageDisplayInfo idi in all)
                {
                    // Clones are dropped instead of the viewer's entries, because RunDropItems
                    // writes the Id, names and paths of what it receives.
                    ImageDisplayInfo idi2 = idi.clone();
                    if (idi2.Bitmap == null)
                    {
                        if (improc != null)
                        {
                            try
                            {
                                // Any failure while generating the thumbnail or reading its info
                                // is swallowed. If the thumbnail itself failed, the clone still
                                // has no bitmap and is skipped below.
                                idi2.Bitmap = improc.GenerateBitmapThumbnail(idi2.OriginalFilePath, 112);
                                int w = 0, h = 0;
                                string ext = "";
                                // Width, height, size and date are filled only when GetImageInfo
                                // succeeds. Otherwise the clone keeps the thumbnail but its size
                                // stays at 0, and DropItems will reject it on quality.
                                if (improc.GetImageInfo(idi2.OriginalFilePath, ref w, ref h, ref ext))
                                {
                                    idi2.Width = w;
                                    idi2.Height = h;
                                    idi2.FileSize = (UInt64)(new FileInfo(idi2.OriginalFilePath).Length);
                                    idi2.Date = improc.ObtainDate(idi2.OriginalFilePath);
                                }
                            }
                            catch
                            {
                            }
                        }
                    }

                    if (idi2.Bitmap != null)
                    {
                        all2.Add(idi2);
                    }
                }
            }
            finally
            {
                view.Cursor = Cursors.Default;
            }

            if (all2 != null && all2.Count > 0)
            {
                all = (ImageDisplayInfo[])all2.ToArray(typeof(ImageDisplayInfo));
                if (all != null && all.Length > 0)
                {
                    // Passing null as the target makes RunDropItems use the current print through
                    // GetCurrentPrint.
                    DropItems(all,null);
                    view.ctrlSelectPicturesViewer.UnSelectAll(true);
                }
            }
        }

        /// <summary>
        /// Falls back to defaultvalue when the translator throws, or when it returns "undefined" in
        /// any letter case.
        /// </summary>
        private string GetLiteral(string ID, string defaultvalue)
        {
            string text = defaultvalue;
            try
            {
                text = translator.Literal(ID);
                // If translator is null the call throws before text is reassigned, so the default
                // is returned; an "Undefined" reply is replaced by the default as well.
                if (text.ToLower() == "undefined")
                    return defaultvalue;
            }
            catch{}

            return text;
        }

        /// <summary>
        /// Opens a multi-select file dialog capped at NUM_MAX_FILES and merges the chosen files
        /// into the viewer's paths, skipping duplicates. TIFF files are first converted to JPEG in
        /// a per-call temp folder. Files that fail conversion are listed to the user and left out.
        /// </summary>
        private void OnButtonAddMore_Click(object sender, System.EventArgs e)
        {
            IxOpenFileDialog ofd = new IxOpenFileDialog();

            // Each dialog caption is looked up by key with an English fallback, so a missing
            // literal never leaves a label empty.
            ofd.VersionLabelText = GetLiteral("PrintsVersion", "&Version:");
            ofd.FileTypeLabelText = GetLiteral("PrintsType", "Files of &type:");
            ofd.FileNameLabelText = GetLiteral("PrintsArchivo", "File &name:");
            ofd.CancelButtonText = GetLiteral("cancel", "&Cancel");
            ofd.HelpButtonText = GetLiteral("PrintsHelp", "&Help");

            ofd.OpenFileText = GetLiteral("PrintsOpen", "Open File");
            ofd.SaveFileAsText = GetLiteral("PrintsGuardar", "Save File As...");

            ofd.OpenText = GetLiteral("PrintsOpen", "&Open");
            ofd.SaveText = GetLiteral("PrintsGuardar", "&Save");
            ofd.CancelText = GetLiteral("cancel", "&Cancel");

            ofd.AllowMultipleFileSelection = true;
            ofd.MaxSelectedFiles = NUM_MAX_FILES;
            // The filter is the localized label followed by one fixed pattern list, which covers
            // TIFF under both extensions.
            ofd.Filter = localization.LocaleArchivosImagen + " |*.BMP;*.JPG;*.GIF;*.PNG;*.TIFF;*.TIF";
            ofd.Title = view.btnAddMore.Text;
            ofd.MaxSelection += new IxOpenFileDialog.MaxSelectionHandler(OnOpenFileDialog_MaxSelection);
            try
            {
                if (ofd.ShowDialog(view) == DialogResult.OK)
                {
                    ArrayList invalidimage = new ArrayList();
                    ArrayList paths = null;
                    // Starting from the viewer's current paths means the pictures already listed
                    // stay in the list after the merge.
                    if (view.ctrlSelectPicturesViewer.Paths != null)
                        paths = new ArrayList((object[])view.ctrlSelectPicturesViewer.Paths);
                    else
                        paths = new ArrayList();

                    foreach (string filename in ofd.FileNames)
                    {
                        bool converted = false;
                        string source = filename;
                        string fname = Path.GetFileName(filename);
                        // The folder name carries a hundredths-of-a-second timestamp, such as
                        // imxtemp_2401311530 followed by a 2-digit fraction. Files picked in one
                        // dialog usually share that folder. Same-named files overwrite each other,
                        // which is why an existing file is deleted first.
                        string name = Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + Path.DirectorySeparatorChar + "Fenvavik_temp" + Path.DirectorySeparatorChar + "imxtemp_" + DateTime.Now.ToString("yyMMddHHmmssff");
                        name = Path.Combine(name, fname);
                        string dirname = Path.GetDirectoryName(name);

                        if (!Directory.Exists(dirname))
                            Directory.CreateDirectory(dirname);
                        if (File.Exists(name))
                        {
                            try
                            {
                                File.Delete(name);
                            }
                            catch { }
                        }

                        // For a TIFF, name comes back with a .jpg extension and converted is set.
                        // For other files converted stays false and name is ignored.
                        bool bOk = ConvertAnyImageToJPG(source, ref name, out converted);
                        if (converted)
                        {
                            if (bOk)
                            {
                                // Contains compares exact path strings, so the same file is added
                                // once; a failed conversion is reported under the original name.
                                if (!paths.Contains(name))
                                    paths.Add(name);
                            }
                            else
                            {
                                invalidimage.Add(filename);
                            }
                        }
                        else
                        {
                            // Non-TIFF files are listed by their original path, unchanged.
                            if (!paths.Contains(filename))
                                paths.Add(filename);
                        }
                    }

                    if (invalidimage.Count > 0)
                    {
                        StringBuilder sb = new StringBuilder();
                        // The error text is LocaleError1, one original file name per line, then
                        // LocaleError2.
                        sb.Append(localization.LocaleError1);
                        sb.Append("\r\n");
                        foreach (string s in invalidimage)
                        {
                            sb.Append(s);
                            sb.Append("\r\n");
                        }
                        sb.Append(localization.LocaleError2);
                        Message.ShowMessage(view,sb.ToString(),MessageType.LITERAL,"aceptar");
                    }


                    if (paths.Count > 0)
                    {
                        string[] cloned = (string[])paths.ToArray(typeof(string));
                        // Progress is reset before the new list is assigned, so RunLoadingImages
                        // starts its count from 0.
                        percentloaded=0;
                        // Marks loading as pending. OnCtrlSelectPicturesViewer_AllPicturesLoaded
                        // sets it back to true, and Add All waits for that.
                        allimagesloaded = false;
                        countimagestoload = cloned.Length;
                        // The viewer's Progress and AllPicturesLoaded handlers wired in the
                        // constructor update percentloaded and allimagesloaded as this list loads.
                        view.ctrlSelectPicturesViewer.Paths = cloned;

                        // The remembered folder is that of the first merged path, which is an
                        // earlier listed picture when the list was not empty.
                        if (cloned != null && cloned.Length > 0)
                            lastSelectedPath = Path.GetDirectoryName(cloned[0]);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception during the dialog or the merge is shown as its message text; the
                // dialog is disposed in the finally block either way.
                Message.ShowMessage(view,ex.Message,MessageType.LITERAL,"aceptar");
            }
            finally
            {
                ofd.Dispose();
            }
        }

        #region Events From PrintElementCtrl

        /// <summary>
        /// Runs when one element's copy count changes. It adds only the difference Copias -
        /// CopiasOld to the product's running total; for example, going from 2 to 5 copies adds 3.
        /// Elements that fail the quality check get a message and are reset to 0 copies.
        /// </summary>
        private void OnPrintElement_ModifySingleProduct(PrintElementCtrl element, int cantidad)
        {
            ArrayList correctimages = new ArrayList();
            ArrayList invalidimage = new ArrayList();
            string body = "";
            bool bRefresh = false;
            MessageType typeM = MessageType.LITERAL;

            if (CorrectFormatElement(element))
            {
                bRefresh = true;
                // When the product already has a total, only the change is added. Otherwise the
                // element's full copy count starts the total, since there was nothing to add a
                // difference to.
                if (CantidadCopiasPorProducto.ContainsKey(element.producto.CodigoProducto))
                    CantidadCopiasPorProducto[element.producto.CodigoProducto] = (Int32)CantidadCopiasPorProducto[element.producto.CodigoProducto] + (element.Copias - element.CopiasOld);
                else
                    CantidadCopiasPorProducto.Add(element.producto.CodigoProducto,element.Copias);

                correctimages.Add(element.idi.Name);
            }
            else
            {
                invalidimage.Add(element.idi.Name);
            }

            if (bRefresh)
            {
                // A valid element only needs the labels refreshed, so the method returns before
                // the quality message.
                ActualizarVistaDeTotalesElement();
                return;
            }


            typeM = MessageType.LITERAL;

            // Only an element that fails the quality check reaches this message, and its count is
            // then zeroed.
            body = localization.LocaleNoQualityAll;
            Message.ShowMessage(view, body, typeM, localization.LocaleYes);

            element.Copias = 0;

        }

        #endregion

        private void OnPrintElement_RemoveItemClick(PrintElementCtrl element)
        {
            RemoveItem(element);
        }

        private void OnPrintElement_EditClick(PrintElementCtrl element)
        {
            // Editing is left to subscribers of ElementEditClick; with none, the click does
            // nothing.
            if (_elementEditClick != null)
            {
                _elementEditClick(element);
            }
        }

        #region Events from PrintProductCtrl

        /// <summary>
        /// Central selection handler for size, paper type and margin. With e == null it only
        /// reassigns the current print to visible elements. A size with no copies and no visible
        /// elements gets default paper and margin. Otherwise the current type and margin are
        /// re-applied when still active, and a fallback is picked when not.
        /// </summary>
        private void OnPrintProductCtrl_ProductSelected(PrintProductCtrl sender, ProductSelectArgs e)
        {
            // Other size controls are deselected while the sender keeps its state, and pnlCopies
            // is hidden during that pass.
            UnselectPanelProducts(sender, view.pnlProducts);

            PrintProductCtrl pp = sender;
            if (pp != null)
            {
                if (e != null)
                {
                    // A size with no counted copies and no visible tile with the same description
                    // is treated as new and gets default paper and margin.
                    if (view.SelectedProduct.cantidadCopias == 0 && !AreElementsVisibleForThisPrint(view.SelectedProduct.ProductDescription))
                    {
                        UpdateAvailableTypes(pp);
                        SelectDefaultPaperAndMargin(pp);
                    }
                    else if (bAdvancedMode)
                    {
                        //CUANDO SE ELIJE EL TIPO DE PAPEL

                        if (view.SelectedProduct.SelectedType.Active == true)
                        {
                            SetSelectedType(view.SelectedProduct.SelectedType);
                            UpdateAvailableMargins(pp);
                            SelectDefaultMargin();
                        }

                        //CUANDO SE ELIJE EL MARGEN
                        if (view.SelectedProduct.SelectedMargin.Active == true)
                        {
                            view.DropDownPaperMargin.Tag = view.SelectedProduct.SelectedMargin;
                            SetSelectedMargin(view.SelectedProduct.SelectedMargin);
                        }
                        else
                        {
                            // In advanced mode an inactive margin falls back to the control stored
                            // in the dropdown's Tag. That Tag must already hold a margin
                            // PrintProductCtrl, or the cast fails.
                            SetSelectedMargin((PrintProductCtrl)view.DropDownPaperMargin.Tag);
                        }

                    }
                    else 
                    {
                        //CUANDO SE ELIJE EL PRODUCTO
                        PrintProductCtrl paperTypeSelected = view.SelectedProduct.SelectedType;
                        PrintProductCtrl paperMarginSelected = view.SelectedProduct.SelectedMargin;
                        //CUANDO SE ELIJE EL TIPO DE PAPEL

                        if (view.SelectedProduct.SelectedType.Active == true)
                        {
                            // Types are filtered for the new size and the saved type is
                            // re-applied; margins are re-filtered only while the type is active.
                            UpdateAvailableTypes(pp);
                            SetSelectedType(paperTypeSelected);
                            UpdateAvailableMargins(pp);
                        }
                        else
                        {
                            UpdateAvailableTypes(pp);
                            SetSelectedType(paperTypeSelected);
                        }

                        //CUANDO SE ELIJE EL MARGEN
                        if (view.SelectedProduct.SelectedMargin.Active == true)
                        {
                            UpdateAvailableMargins(pp);
                            view.DropDownPaperMargin.Tag = view.SelectedProduct.SelectedMargin;
                            SetSelectedMargin(view.SelectedProduct.SelectedMargin);
                        }
                        else
                        {
                            UpdateAvailableMargins(pp);

                            // When the current margin is inactive, the saved one is used if it is
                            // active, else the first active margin is selected.
                            if (paperMarginSelected.Active == true)
                            {
                                SetSelectedMargin(paperMarginSelected);
                            }
                            else
                            {
                                SelectDefaultMargin();
                            }
                        }

                    }
                }
                else
                {
                    // With null args only the visible tiles, which belong to the current size, are
                    // moved to view.SelectedPrint; hidden tiles of other sizes keep theirs.
                    foreach (Control c in view.pnlCopies.Controls)
                    {
                        PrintElementCtrl pe = c as PrintElementCtrl;
                        if (pe != null && pe.Visible)
                        {
                            pe.producto = view.SelectedPrint;
                        }
                    }
                }
                // SelectedPrint is null when no print matches the chosen size, type and margin;
                // then LoadPrint is skipped and only a trace line is written.
                if (view.SelectedPrint != null)
                {
                    // The caption shown as the selected product is built from the size, type and
                    // margin descriptions in that order.
                    strCaptionTitle = pp.ProductDescription + " " + view.SelectedProduct.SelectedType.ProductDescription + " " + view.SelectedProduct.SelectedMargin.ProductDescription;
                    LoadPrint(view.SelectedPrint);

                }
                else
                {
                    Trace.WriteLine("No Existe el print!!!!!!!!!!!!");
                }
            }
        }

        /// <summary>
        /// Called with e == null from SetSelectedType, to update only the dropdown and selection. A
        /// non-null e also re-runs product selection, with bSameProductSize set so LoadPrint
        /// reassigns visible elements to the new print.
        /// </summary>
        private void OnProductTypeSelected(PrintProductCtrl sender, ProductSelectArgs e)
        {
            // Only the paper-type panel is deselected here; size and margin selections stay as
            // they are.
            UnselectPanelProducts(sender, view.PanelPrintType);
            view.DropDownPaperType.Text = sender.ProductDescription;
            view.DropDownPaperType.Tag = sender;
            view.SelectedProduct.SelectedType = sender;

            if (e != null)
            {
                bSameProductSize = true;
                OnPrintProductCtrl_ProductSelected(view.SelectedProduct, e);
            }

            // The dropdown is closed after every choice, including the silent calls from
            // SetSelectedType.
            view.DropDownPaperType.CloseUp();
        }

        /// <summary>
        /// Margin counterpart of OnProductTypeSelected: it updates the margin dropdown, its Tag and
        /// the size control's margin, and re-runs size selection only when args are given.
        /// </summary>
        private void OnProductMarginSelected(PrintProductCtrl sender, ProductSelectArgs e)
        {
            UnselectPanelProducts(sender, view.PanelMarginType);
            view.DropDownPaperMargin.Text = sender.ProductDescription;
            view.DropDownPaperMargin.Tag = sender;
            view.SelectedProduct.SelectedMargin = sender;

            if (e != null)
            {
                bSameProductSize = true;
                OnPrintProductCtrl_ProductSelected(view.SelectedProduct, e);
            }

            view.DropDownPaperMargin.CloseUp();
        }

        private void OnPrintProductCtrl_ItemsDroped(ImageDisplayInfo[] imas, PrintProductCtrl printProduct)
        {
            // Selecting first runs LoadPrint, which stores the resolved print in the control's
            // selectedPrint. GetCurrentPrint in RunDropItems then uses that same print for the
            // dropped images.
            OnPrintProductCtrl_ProductSelected(printProduct, new ProductSelectArgs (true));
            DropItems(imas, printProduct);
        }

        private void OnPrintProductCtrl_RemoveAllClick(PrintProductCtrl sender, ProductSelectArgs e)
        {
            // The size control whose remove-all was clicked becomes the current one, so
            // RemoveAllCurrentItems removes that size's visible tiles.
            OnPrintProductCtrl_ProductSelected(sender, new ProductSelectArgs (true));
            
            RemoveAllCurrentItems();
        }

        #endregion

        #region Events from DropPanel
        /// <summary>
        /// Only arrays of ImageDisplayInfo from the picture viewer are accepted; other drag data
        /// shows the no-drop cursor.
        /// </summary>
        private void OnDragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(ImageDisplayInfo[])))
                e.Effect = DragDropEffects.Copy;
            else
                e.Effect = DragDropEffects.None;
        }
        

        private void OnDragDrop(object sender, DragEventArgs e)
        {
            // OnDragEnter accepts only this data type, so the cast matches what was dragged in.
            ImageDisplayInfo[] imas = (ImageDisplayInfo[])e.Data.GetData(typeof(ImageDisplayInfo[]));
            // A drop on the panel goes to the currently selected size.
            PrintProductCtrl pp = view.SelectedProduct;
            OnPrintProductCtrl_ItemsDroped(imas, pp);
            view.ctrlSelectPicturesViewer.UnSelectAll(true);
        }
        #endregion

        #region Events from SelectPicturesViewer

        private void OnCtrlSelectPicturesViewer_DoubleClickItem(ImageDisplayInfo idi)
        {
            // The double-clicked item is cloned for the same reason as in Add All: RunDropItems
            // rewrites the Id, names and paths of the entries it is given.
            ImageDisplayInfo idi2 = idi.clone();
            ImageDisplayInfo[] imgs = new ImageDisplayInfo[] { idi2 };
            DropItems(imgs, null);
        }

        private void OnCtrlSelectPicturesViewer_Progress(int percent)
        {
            // Percent from the viewer; RunLoadingImages turns it into an "n / total" estimate.
            percentloaded = percent;
        }

        private void OnCtrlSelectPicturesViewer_AllPicturesLoaded(object sender, EventArgs e)
        {
            percentloaded = 100;
            allimagesloaded = true;
        }

        private void OnOpenFileDialog_MaxSelection(object sender, int maxfiles, int numselected)
        {
            // The literal takes the selected count and the cap as arguments.
            Message.ShowMessage(view, translator.Literal("SelectImage_Error3", numselected, NUM_MAX_FILES), MessageType.LITERAL, "aceptar");
        }

        #endregion

        #region Public members
        public bool Visible
        {
            get { return view.Visible; }
        }

        public void Show()
        {
            try
            {
                // A failure while showing is only traced; the copy count and totals below are
                // still applied.
                view.Show();
                SetAllowAdjusts();
                UpdateDragAndDropHelp();
            }
            catch(Exception ex)
            {
                Trace.WriteLine(ex.ToString());
            }
            // Every show resets the view's copy box to the default count before the totals are
            // redrawn.
            view.NumCopies = defaultnumberofcopies;
            ActualizarVistaDeTotalesElement();

        }

        public void Hide()
        {
            view.Hide();
        }

        #endregion


        #region Upselling

        /// <summary>
        /// Upselling is offered when any used job's frame count lies within its product's album
        /// range, inclusive, and that product has an album code. The product must exist in prints
        /// under the job's code.
        /// </summary>
        private bool GetIsUpsellingAvailable()
        {
            foreach (Job job in order.JobList)
            {
                if (IsJobProductUsed(job))
                {
                    // An upsell example: a product with bounds 20 to 40 and an album code matches
                    // a job holding 30 frames, while 41 frames does not.
                    Print producto = (Print)prints[job.LocalProductCode];
                    int imagenes = job.FramesJobList.Length;
                    if ((imagenes >= producto.AlbumMinImagesUpsell) && (imagenes <= producto.AlbumMaxImagesUpsell) && (producto.AlbumCode != null) && (producto.AlbumCode != string.Empty))
                        return true;
                }
            }
            return false;
        }

        #endregion

        #region Private members

        /// <summary>
        /// Shows the elements of printtoload and hides the rest. With bSameProductSize set, it also
        /// moves visible elements to the new print, and the flag is cleared afterwards. With more
        /// than 20 matching elements, a progress box with DoEvents keeps the UI responsive.
        /// </summary>
        private void LoadPrint(Print printtoload)
        {
            view.Cursor = Cursors.WaitCursor;
            try
            {
                // The print is also stored on the selected size control, which is what
                // GetCurrentPrint and the per-size pricing loop read.
                thePrint = printtoload;
                view.SelectedProduct.selectedPrint = thePrint;

                HideDragAndDropHelp();

                // Counted before the loop, from tiles whose producto is exactly this print; with
                // 21 or more such tiles the progress box is shown.
                bool bMessage = GetTypeElements(thePrint) > 20;
                if (bMessage)
                {
                    Message.Progress = 0;
                    Message.ShowProgress(null,localization.LocaleMessageCalculating,true);
                }

                int count = 0;

                view.pnlCopies.SuspendLayout();
                foreach (Control c in view.pnlCopies.Controls)
                {
                    if (c is PrintElementCtrl)
                    {
                        PrintElementCtrl pe = c as PrintElementCtrl;
                        if (bMessage)
                        {
                            // The percent uses the panel's full control count, including
                            // non-element controls, so the bar may stop short of 100.
                            Message.Progress=(int)(((double)count / (double)view.pnlCopies.Controls.Count) * 100);
                            Application.DoEvents();
                        }

                        // A tile that already holds this print is shown. With the flag set it is
                        // also reset to hold only this print.
                        if (pe.hasProduct(thePrint))
                        {
                            if (bSameProductSize)
                            {
                                pe.hProducto.Clear();
                                pe.producto = thePrint;
                            }

                            pe.Visible = true;
                        }
                        else
                        {
                            // With the flag set, a visible tile of another print is one of the
                            // previous selection of the same size, so it moves to the new type or
                            // margin. Hidden tiles of other sizes stay hidden.
                            if (bSameProductSize)
                            {
                                if (pe.Visible)
                                {
                                    pe.hProducto.Clear();
                                    pe.producto = thePrint;
                                }
                                else
                                {
                                    pe.Visible = false;
                                }

                            }
                            else
                            {
                                pe.Visible = false;
                            }
                        }
                        count++;
                    }
                }
                view.pnlCopies.ResumeLayout();
                if (bSameProductSize)
                    bSameProductSize = false;
                // pnlCopies can be hidden by UnselectPanelProducts during selection, so it is made
                // visible again here.
                view.pnlCopies.Visible = true;
                if(bMessage)
                {
                    Message.CloseProgress2();
                }
                // Totals are recomputed after visibility settles, because they count only visible
                // tiles for the current product.
                ActualizarVistaDeTotalesElement();

                UpdateDragAndDropHelp();
            }
            finally
            {
                view.Cursor = Cursors.Default;
            }
        }

		/// <summary>
		/// Rejects the whole drop when the images already placed plus the new ones would exceed
		/// NUM_MAX_PRINTS (1200). For example, 1150 placed plus 60 dropped is refused. The wait
		/// form's StartDelay and OpacityDelta are overridden for this run and restored afterwards.
		/// </summary>
		private void DropItems(ImageDisplayInfo[] imas, PrintProductCtrl printProduct)
		{
			if (imas.Length + numImagesTotal > NUM_MAX_PRINTS)
			{
				Message.ShowMessage(view,translator.Literal("SelectImage_Error4",NUM_MAX_PRINTS),MessageType.LITERAL,"aceptar");
				return;
			}

            view.Cursor = Cursors.WaitCursor;

            // The current wait-form settings are saved so they can be restored after this run.
            int startDelay = IDeskWaitForm.StartDelay;
            double opacityDelta = IDeskWaitForm.OpacityDelta;
            IDeskWaitForm.ShowTitle = true;
            IDeskWaitForm.ShowMessage = true;
            IDeskWaitForm.ShowCancelButton = true;
            IDeskWaitForm.StartDelay = 500;
            IDeskWaitForm.OpacityDelta = 1;

            // RunDropItems reads imas and printProduct back as parameters 0 and 1.
            IDeskWaitForm.Start(view, translator.Literal("cancel"), translator.Literal("CartGenChecking"), "",
            new fenvavik.CommonControls.WaitProcess(RunDropItems), imas, printProduct);
            view.Cursor = Cursors.Default;

            bool bOK = IDeskWaitForm.ProcessResult;

            IDeskWaitForm.StartDelay = startDelay;
            IDeskWaitForm.OpacityDelta = opacityDelta;
            // Result 0 is the list of controls that were created; result 1 holds the names of
            // images rejected for quality or that could not be catalogued.
            ArrayList correctimages = (ArrayList)IDeskWaitForm.GetResults(0);
            ArrayList invalidimage = (ArrayList)IDeskWaitForm.GetResults(1);

            // Rejected names are listed one per line below LocaleNoQualityAll.
            if (invalidimage != null && invalidimage.Count > 0)
            {
                StringBuilder sb = new StringBuilder("");
                foreach (string s in invalidimage)
                {
                    sb.Append(Environment.NewLine);
                    sb.Append(s);
                }

                string text = localization.LocaleNoQualityAll + Environment.NewLine + sb.ToString();
                Message.ShowMessage(view, text, MessageType.LITERAL, localization.LocaleAccept);
            }
            // Totals are refreshed even when every image was rejected or the run was cancelled.
            ActualizarVistaDeTotalesElement();
		}

        /// <summary>
        /// Visible tiles are those of the current print, so this is the current print's tile count.
        /// </summary>
        private int GetActiveElements()
        {
            int count = 0;
            foreach (Control c in view.pnlCopies.Controls)
            {
                if (c is PrintElementCtrl)
                {
                    PrintElementCtrl element = c as PrintElementCtrl;
                    if (element.Visible)
                    {
                        count++;
                    }
                }
            }
            return count;
        }

        /// <summary>
        /// Matches by reference, not by product code. A null print counts tiles whose producto is
        /// null.
        /// </summary>
        private int GetTypeElements(Print print)
        {
            int count = 0;
            foreach (Control c in view.pnlCopies.Controls)
            {
                if (c is PrintElementCtrl)
                {
                    PrintElementCtrl element = c as PrintElementCtrl;
                    if (element.producto == print)
                        count++;
                }
            }
            return count;
        }
        
		/// <summary>
		/// Removes elements from last to first, updating the drag-and-drop help only once at the
		/// end. Positions are then renumbered from 0 in the table's enumeration order, which
		/// Hashtable does not guarantee.
		/// </summary>
		private void RemoveItems(PrintElementCtrl[] elements)
		{
            try
            {
                view.Cursor = Cursors.WaitCursor;
                view.pnlCopies.SuspendLayout();
                // Each removal also refreshes the copy counts and totals; only the hint update is
                // deferred to the end.
                for (int i = elements.Length - 1; i >=0 ; i--)
                {
                    PrintElementCtrl element = elements[i];
                    DoRemoveItem(element, false);
                }
                UpdateAllIds();
                view.pnlCopies.ResumeLayout();
            }
            finally
            {
                UpdateDragAndDropHelp();
                view.Cursor = Cursors.Default;
            }
		}

        /// <summary>
        /// Removes one element and closes the gap in the IndexPosition numbering. The scroll
        /// position is saved first and restored afterwards. AutoScrollPosition reads back negative
        /// but is set as positive, so Y is negated.
        /// </summary>
        private void RemoveItem(PrintElementCtrl element)
        {
            int deletedIndex = -1;
            // The scroll position is read before any change to the panel, so it reflects the view
            // the user saw.
            System.Drawing.Point apoint = view.pnlCopies.AutoScrollPosition;
            try
            {
                this.view.Cursor = Cursors.WaitCursor;
                view.SuspendLayout();
                deletedIndex = this.DoRemoveItem(element, true);
            }
            catch (Exception ex)
            {
                IxTrace.WriteException(ex, false);
            }
            finally
            {
                // UpdateIds runs only when a tile was actually removed; a failed removal leaves
                // the numbering as it was.
                if (deletedIndex >= 0)
                {
                    UpdateIds(deletedIndex);
                }

                this.view.Cursor = Cursors.Default;
                view.ResumeLayout();
                view.pnlCopies.AutoScrollPosition = new System.Drawing.Point(apoint.X, -apoint.Y);

            }
        }

        /// <summary>
        /// Deletes the whole temp root used for converted TIFFs; errors such as a missing folder or
        /// locked file are ignored.
        /// </summary>
        private void DeleteTempImages()
        {
            try
            {
                // Removing the temp root also removes every timestamped subfolder created by Add
                // More and by ConstructSinglePrintCatalog.
                string name = Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + Path.DirectorySeparatorChar + "Fenvavik_temp";
                Directory.Delete(name, true);
            }
            catch { }
        }

        /// <summary>
        /// Polls every 50 ms until the viewer reports all pictures loaded or the user cancels. The
        /// counter shows an estimate: 40 files at 25% shows "10 / 40".
        /// </summary>
        private void RunLoadingImages()
        {
            bool bOK = true;

            try
            {
                while (!allimagesloaded)
                {
                    // The counter is shown before the cancel test, so the last estimate stays
                    // visible until the cancelling text replaces it.
                    IDeskWaitForm.Message = string.Format("{0} / {1}", (int)(countimagestoload * percentloaded / 100.0), countimagestoload);
                    if (IDeskWaitForm.Cancelled)
                    {
                        IDeskWaitForm.Message = translator.Literal("SendOrderCancelling");
                        bOK = false;
                        break;
                    }
                    // The 50 ms pause keeps the loop from spinning while the viewer loads on its
                    // own.
                    Thread.Sleep(50);
                }
            }
            catch { }
            finally
            {
                IDeskWaitForm.Stop(bOK);
            }

        }

        private void LoadLocale()
        {
            // The localization object is created once and refilled by later calls, so the view and
            // the static captions keep one shared instance.
            if (localization == null)
            {
                localization = new iDeskPrintLocalization();
            }
            // Without a translator nothing is loaded, so every text stays as the localization
            // object already had it.
            if (translator != null)
            {
                // Clearing first lets a later call reload the tables without Add throwing on a
                // duplicate key.
                localization.LocalePapers.Clear();
                // Loads surfaces 2 through 14; the loop bound excludes 15. PaperSurface15 is read
                // separately below.
                for (int i = 2; i < 15; i++)
                {
                    localization.LocalePapers.Add(i, translator.Literal(string.Format("PaperSurface{0}",i)));
                }
                
                localization.LocaleAdjusts.Clear();
                localization.LocaleAdjusts.Add("FREE", translator.Literal("FREE"));
                localization.LocaleAdjusts.Add("BESTFIT", translator.Literal("BESTFIT"));
                localization.LocaleAdjusts.Add("FILL", translator.Literal("FILL"));

                // Each surface literal is also kept in a named field, which GetPrintString maps
                // from enumPaperSurfaces.
                localization.LocalePaperMate = translator.Literal("PaperSurface2");
                localization.LocalePaperSemimate = translator.Literal("PaperSurface3");
                localization.LocalePaperBrillo = translator.Literal("PaperSurface4");
                localization.LocalePaperSmoothluster = translator.Literal("PaperSurface5");
                localization.LocalePaperUltrasmoothhiluster = translator.Literal("PaperSurface6");
                localization.LocalePaperFinegrainedluster = translator.Literal("PaperSurface7");
                localization.LocalePaperSeda = translator.Literal("PaperSurface8");
                localization.LocalePaperLuster = translator.Literal("PaperSurface9");
                localization.LocalePaperDeepmate = translator.Literal("PaperSurface10");
                localization.LocalePaperHighgloss = translator.Literal("PaperSurface11");
                localization.LocalePaperMateseda = translator.Literal("PaperSurface12");
                localization.LocalePaperMetalico = translator.Literal("PaperSurface13");
                localization.LocalePaperDuratrans = translator.Literal("PaperSurface14");
                localization.LocalePaperSinplastificar = translator.Literal("PaperSurface15");
                localization.LocalePaperOtro = translator.Literal("DowloadCatatalog_Unknown");
                localization.LocalePaperNoMargin = translator.Literal("NoMargin");
                localization.LocalePaperMargin = translator.Literal("Margin");

                localization.LocaleButtonRight1 = translator.Literal("BotonFinalizar");
                localization.LocaleButtonRight2 = translator.Literal("cancel");
                
                localization.LocaleFenvavikRights = translator.Literal("FenvavikRights");

                localization.LocaleMessageCalculating = translator.Literal("CalculatingInformation");
                
                // The Margin and NoMargin keys feed two pairs of fields: one becomes the static
                // Print captions in Localize, the other the margin-panel captions through
                // GetMarginString.
                localization.LocaleMargin = translator.Literal("Margin");
                localization.LocaleNoMargin = translator.Literal("NoMargin");

                localization.LocaleInfragisticsPriceFormat = translator.Literal("LocaleInfragisticsPriceFormat");
                localization.LocalePriceFormat = translator.Literal("LocalePriceFormat");
                localization.LocaleNoSelectedAnyImage = translator.Literal("LocaleNoSelectedAnyImage");
                localization.LocaleYes = translator.Literal("LocaleYes");
                localization.LocaleNon = translator.Literal("LocaleNon");
                localization.LocaleAccept = translator.Literal("accept");
                localization.LocaleDeleteImage = translator.Literal("LocaleDeleteImage");
                localization.LocaleDeleteSelectedImage = translator.Literal("LocaleDeleteSelectedImage");
                localization.LocaleDeleteAllImage = translator.Literal("LocaleDeleteAllImage");
                localization.LocaleNoQualityAll = translator.Literal("LocaleNoQualityAll");
                localization.LocaleNoQualitys = translator.Literal("LocaleNoQualitys");
                localization.LocaleOKQualityAll = translator.Literal("LocaleOKQualityAll");
                localization.LocaleOKQualitys = translator.Literal("LocaleOKQualitys");
                localization.LocaleNoQuantity = translator.Literal("LocaleNoQuantity");
                localization.LocaleSelect = translator.Literal("LocaleSelect");
                localization.LocaleDeleteImageButton = translator.Literal("LocaleDeleteImageButton");
                localization.LocaleModifyChart = translator.Literal("LocaleModifyChart");
                localization.LocaleSubtotalPrice = translator.Literal("LocaleSubtotalPrice");
                localization.LocaleSubtotalCopies = translator.Literal("LocaleSubtotalCopies");

                localization.LocalePaper = translator.Literal("LocalePaper");
                localization.LocaleCopias = translator.Literal("LocaleCopias");
                localization.LocalePrecio = translator.Literal("LocalePrecio");
                localization.LocaleAjuste = translator.Literal("LocaleAjuste");

                localization.LocaleHelpPrints = translator.Literal("LocaleCopiasAyuda");

                localization.LocaleTotalImages = translator.Literal("LocaleTotalImagesDetalle");
                localization.LocaleTotalCopies = translator.Literal("LocaleTotalCopiesDetalle");
                localization.LocaleTotalPrice = translator.Literal("LocaleTotalPriceDetalle");

                localization.LocalePaperType = translator.Literal("LocalePaperType");
                localization.LocaleTitle = translator.Literal("LocaleTitle");
                localization.LocaleAjuste2 = translator.Literal("LocaleAjuste2");
                localization.LocaleCopias2 = translator.Literal("LocaleCopias2");
                localization.LocaleSelectAll = translator.Literal("LocaleSelectAll");


                localization.LocaleAddCopies = translator.Literal("ApplyToAll");
                localization.LocaleDeleteCopies = translator.Literal("LocaleRemoveAll");
                localization.LocaleInfoPanelTitle = translator.Literal("LocaleInfoPanelTitle");
                localization.LocaleInfoPanelContent = translator.Literal("LocaleInfoPanelContent");
                localization.LocaleNonProductAndAdjust = translator.Literal("LocalePaperAndMargin");

                localization.LocaleApplyToAllQuestion = translator.Literal("LocaleApplyToAllQuestion");

                localization.LocaleTamaño = translator.Literal("LocaleTamaño");
                localization.LocaleAccion = translator.Literal("LocaleAccion");
                localization.LocaleEliminar = translator.Literal("LocaleEliminar");
                localization.LocaleAceptar = translator.Literal("accept");

                localization.LocalePedirCopias = translator.Literal("LocalePedirCopias");
                localization.LocaleAñadir = translator.Literal("LocaleAñadir");
                localization.LocaleSeleccionarTodas = translator.Literal("LocaleSeleccionarTodas");
                localization.LocaleDesseleccionarTodas = translator.Literal("LocaleDesseleccionarTodas");
                localization.LocaleInfoAccion = translator.Literal("LocaleInfoAccion");

                localization.LocaleAddMorePics = translator.Literal("LocaleAddPics");
                localization.LocaleEmptyPicsList = translator.Literal("LocaleEmptyPicsList");
                localization.LocaleAddAllPics = translator.Literal("LocaleAddAllPics");
                
                localization.LocaleSummaryTotal = translator.Literal("LocaleCopiesSummaryTotal");
                // LocaleTitle and LocaleInfoEdicion come from the same key; the second one titles
                // pnlApplyAll.
                localization.LocaleInfoEdicion = translator.Literal("LocaleTitle");
                
                localization.LocaleSelectProduct = translator.Literal("PrintProduct_SelectProduct");
                localization.LocaleEdit = translator.Literal("EDIT");
                // The FILL and BESTFIT keys double as the crop and fit button tooltips.
                localization.LocaleRecortar = translator.Literal("FILL");
                localization.LocaleEncajar = translator.Literal("BESTFIT");

                localization.LocaleDesktop = translator.Literal("SelectFolderGenDesktop");
                localization.LocaleMyPC = translator.Literal("SelectFolderGenMyPC");
                localization.LocaleMyDocuments = translator.Literal("SelectFolderGenMyDocuments");
                localization.LocaleError1 = translator.Literal("SelectImage_Error1");
                localization.LocaleError2 = translator.Literal("SelectImage_Error2");

                localization.LocaleSelectedProduct = translator.Literal("SelectProductPreviewTitle");
                localization.LocalePictures = translator.Literal("SelectFolderPanelCurrentImagesTitle");
                localization.LocaleArchivosImagen = translator.Literal("PrintsArchivosDeImagen");
                
                
            }
        }

        private void LoadAppearance()
        {
            //Area de trabajo
            view.BackColor = appearance.AppBackgroundColor.getColor();
            // Every image here is loaded by the resource name stored in the appearance.
            view.TopPanelLeftLogo.Image = AppearanceManager.LoadResourceBitmap(appearance.AppTopPanelLeftImage);

            view.TopPanel.BackgroundImage = AppearanceManager.LoadResourceBitmap(appearance.AppTopPanelTexture);
            view.BottomPanel.BackgroundImage = AppearanceManager.LoadResourceBitmap(appearance.AppBottomPanelTexture);

            view.TopPanelPictureRight.Image = AppearanceManager.LoadResourceBitmap(appearance.AppTopPanelRightImage);

            //AppSectionTitleXLargeFont,AppSectionTitleXLargeTextColor
            SerializableFont font = appearance.AppSectionTitleXLargeFont;
            // This overwrites the size on the shared appearance font object, not on a copy.
            font.Size = 10;
            Font f = font.getFont();

            view.lblApplyToAll.Appearance.ForeColor = appearance.AppSectionTitleXLargeTextColor.getColor();
            view.lblApplyToAll.Font = f;

            //Textbox LabelCopies
            view.LabelCopies.Font = appearance.AppTextStyle1Font.getFont();
            view.LabelCopies.ForeColor = appearance.AppTextStyle1Color.getColor();

            //Copies todas
            view.LabelImagesTotal.Font = appearance.AppTextStyle1Font.getFont();
            view.LabelImagesTotal.Appearance.ForeColor = appearance.AppTextStyle1Color.getColor();
            view.lbPictures.Font = appearance.AppTextStyle1Font.getFont();
            view.lbPictures.Appearance.ForeColor = appearance.AppTextStyle1Color.getColor();
            view.lblTitle.Font = appearance.AppTextStyle1Font.getFont();
            view.lblTitle.Appearance.ForeColor = appearance.AppTextStyle1Color.getColor();
            view.lblPaperFormat.Font = appearance.AppTextStyle1Font.getFont();
            view.lblPaperFormat.Appearance.ForeColor = appearance.AppTextStyle1Color.getColor();

            view.LabelImages.Font = appearance.AppTextStyle1Font.getFont();
            view.LabelImages.Appearance.ForeColor = appearance.AppTextStyle1Color.getColor();
            view.LabelCopiasTotales.Font = appearance.AppTextStyle1Font.getFont();
            view.LabelCopiasTotales.Appearance.ForeColor = appearance.AppTextStyle1Color.getColor();
            view.LabelCopias.Font = appearance.AppTextStyle1Font.getFont();
            view.LabelCopias.Appearance.ForeColor = appearance.AppTextStyle1Color.getColor();
            view.LabelPrecioTotal.Font = appearance.AppTextStyle1Font.getFont();
            view.LabelPrecioTotal.Appearance.ForeColor = appearance.AppTextStyle1Color.getColor();
            view.LabelPrice.Font = appearance.AppTextStyle1Font.getFont();
            view.LabelPrice.Appearance.ForeColor = appearance.AppTextStyle1Color.getColor();

            view.LabelImagesJob.Font = appearance.AppTextStyle1Font.getFont();
            view.LabelImagesJob.Appearance.ForeColor = appearance.AppTextStyle1Color.getColor();
            view.LabelCopiasJob.Font = appearance.AppTextStyle1Font.getFont();
            view.LabelCopiasJob.Appearance.ForeColor = appearance.AppTextStyle1Color.getColor();
            view.LabelPriceJob.Font = appearance.AppTextStyle1Font.getFont();
            view.LabelPriceJob.Appearance.ForeColor = appearance.AppTextStyle1Color.getColor();

            view.LabelPriceBarra.Font = appearance.AppTextStyle1Font.getFont();
            view.LabelPriceBarra.Appearance.ForeColor = appearance.AppTextStyle1Color.getColor();
            view.LabelCopiasBarra.Font = appearance.AppTextStyle1Font.getFont();
            view.LabelCopiasBarra.Appearance.ForeColor = appearance.AppTextStyle1Color.getColor();
            view.LabelImagesBarra.Font = appearance.AppTextStyle1Font.getFont();
            view.LabelImagesBarra.Appearance.ForeColor = appearance.AppTextStyle1Color.getColor();


            view.pnlHorizontalLineTop.BackColor = appearance.HorizontalLineColor.getColor();
            view.pnlHorizontalLineBottom.BackColor = appearance.HorizontalLineColor.getColor();
            view.pnlHorizontalLineMiddleLeft.BackColor = appearance.HorizontalLineColor.getColor();

            view.LabelInfo.Font = appearance.AppTextStyle1Font.getFont();
            view.LabelInfo.ForeColor = appearance.AppTextStyle1Color.getColor();

            view.pnlButtonSeparator1.BackgroundImage = AppearanceManager.LoadResourceBitmap(appearance.AppButtonSeparatorImage);
            view.pnlButtonSeparator2.BackgroundImage = AppearanceManager.LoadResourceBitmap(appearance.AppButtonSeparatorImage);

            //NumericTextBox
            view.Copies.Font = appearance.AppTextStyle1Font.getFont();
            view.Copies.Appearance.ForeColor = appearance.AppTextStyle1Color.getColor();

            #region SelectPicturesViewer
            // Select Pictures Viewer
            view.ctrlSelectPicturesViewer.BackColor = appearance.AppSelectPicturesBackColor.getColor();
            view.ctrlSelectPicturesViewer.BackColor2 = appearance.AppSelectPicturesBackColor2.getColor();
            view.ctrlSelectPicturesViewer.AppBackSelectionColor = appearance.AppSelectPicturesBackSelectionColor.getColor();
            view.ctrlSelectPicturesViewer.AppInfoTextColor = appearance.AppSelectPicturesInfoTextColor.getColor();
            view.ctrlSelectPicturesViewer.AppLineSelectionColor = appearance.AppSelectPicturesLineSelectionColor.getColor();
            view.ctrlSelectPicturesViewer.AppNoPictureTextColor = appearance.AppSelectPicturesNoPictureTextColor.getColor();
            view.ctrlSelectPicturesViewer.AppNormalPictureLineColor = appearance.AppSelectPicturesNormalPictureLineColor.getColor();
            view.ctrlSelectPicturesViewer.AppSelectedBackColor1 = appearance.AppSelectPicturesSelectedBackColor1.getColor();
            view.ctrlSelectPicturesViewer.AppSelectedBackColor2 = appearance.AppSelectPicturesSelectedBackColor1.getColor();
            view.ctrlSelectPicturesViewer.AppSelectedBackTextColor = appearance.AppSelectPicturesSelectedBackTextColor.getColor();
            view.ctrlSelectPicturesViewer.AppSelectedLineColor = appearance.AppSelectPicturesSelectedLineColor.getColor();
            #endregion

            #region Botones de Incrementar/Decrementar ++ --

            view.btnIncrementCopies.Appearance.Image = AppearanceManager.LoadResourceBitmap(appearance.AppBtnIncrementCopies);
            view.btnIncrementCopies.HotTrackAppearance.Image = AppearanceManager.LoadResourceBitmap(appearance.AppBtnIncrementCopies_ro);

            view.btnDecrementCopies.Appearance.Image = AppearanceManager.LoadResourceBitmap(appearance.AppBtnDecrementCopies);
            view.btnDecrementCopies.HotTrackAppearance.Image = AppearanceManager.LoadResourceBitmap(appearance.AppBtnDecrementCopies_ro);

            #endregion


            #region Botones de Desplazar Productos Izquierda/Derecha << >>

            view.btnScrollProductsLeft.Appearance.Image = AppearanceManager.LoadResourceBitmap(appearance.AppBtnScrollProductsLeft);
            view.btnScrollProductsLeft.HotTrackAppearance.Image = AppearanceManager.LoadResourceBitmap(appearance.AppBtnScrollProductsLeft_ro);

            view.btnScrollProductsRight.Appearance.Image = AppearanceManager.LoadResourceBitmap(appearance.AppBtnScrollProductsRight);
            view.btnScrollProductsRight.HotTrackAppearance.Image = AppearanceManager.LoadResourceBitmap(appearance.AppBtnScrollProductsRight_ro);

            #endregion

            #region Botones de la pantalla
            // The next-style button loads its bitmap and then records the normal and hover image
            // paths along with its colors.
            view.btnRight1.LoadStyle(imagesBasePath, IDeskButtonStyleNew.Next, AppearanceManager.LoadResourceBitmap(appearance.AppBtnStyle1Image_NextRight));
            view.btnRight1.Appearance.FontData.Reset();
            view.btnRight1.FontText = appearance.AppBtnStyle1Font.getFont();
            view.btnRight1.AppearanceForeColor = appearance.AppBtnStyle1TextColor.getColor();
            view.btnRight1.AppearanceImagePath = appearance.AppBtnStyle1Image_NextRight;
            view.btnRight1.HotTrackAppearanceForeColor = appearance.AppBtnStyle1TextColorOver.getColor();
            view.btnRight1.HotTrackAppearanceImagePath = appearance.AppBtnStyle1Image_NextRight_ro;
            // Both right buttons use a 40x24 image box; btnRight2 loads the NextRight bitmap and
            // then switches its image path to Cancel.
            view.btnRight1.ImageSize = new Size(40,24);

            view.btnRight2.LoadStyle(imagesBasePath, IDeskButtonStyleNew.Cancel, AppearanceManager.LoadResourceBitmap(appearance.AppBtnStyle1Image_NextRight));
            view.btnRight2.Appearance.FontData.Reset();
            view.btnRight2.FontText = appearance.AppBtnStyle1Font.getFont();
            view.btnRight2.AppearanceForeColor = appearance.AppBtnStyle1TextColor.getColor();
            view.btnRight2.AppearanceImagePath = appearance.AppBtnStyle1Image_Cancel;
            view.btnRight2.HotTrackAppearanceForeColor = appearance.AppBtnStyle1TextColorOver.getColor();
            view.btnRight2.HotTrackAppearanceImagePath = appearance.AppBtnStyle1Image_Cancel_ro;
            view.btnRight2.ImageSize = new Size(40, 24);

            // The argument order is font, text color, hover text color, background, icon, then the
            // background and hover background.
            view.btnAddCopies.LoadAppearance(appearance.AppBtnStyle3Font.getFont(),
                appearance.AppBtnStyle3TextColor.getColor(),
                appearance.AppBtnStyle3TextColorOver.getColor(),
                AppearanceManager.LoadResourceBitmap(appearance.AppBtnStyle3BackgroundImage),
                AppearanceManager.LoadResourceBitmap(appearance.AppBtnStyle3Image_AddToAll),
                AppearanceManager.LoadResourceBitmap(appearance.AppBtnStyle3BackgroundImage),
                 AppearanceManager.LoadResourceBitmap(appearance.AppBtnStyle3BackgroundImage_ro));
            // The add-copies and delete-all buttons get a fixed 126x23 size with a 33x23 icon box.
            view.btnAddCopies.Size = new System.Drawing.Size(126, 23);
            view.btnAddCopies.ImageSize = new Size(33,23);

            view.btnDeleteAll.LoadAppearance(appearance.AppBtnStyle3Font.getFont(),
                appearance.AppBtnStyle3TextColor.getColor(),
                appearance.AppBtnStyle3TextColorOver.getColor(),
                AppearanceManager.LoadResourceBitmap(appearance.AppBtnStyle3BackgroundImage),
                AppearanceManager.LoadResourceBitmap(appearance.AppBtnStyle3Image_RemoveAll),
                AppearanceManager.LoadResourceBitmap(appearance.AppBtnStyle3BackgroundImage),
                 AppearanceManager.LoadResourceBitmap(appearance.AppBtnStyle3BackgroundImage_ro));
            view.btnDeleteAll.ImageSize = new Size(33, 23);
            view.btnDeleteAll.Size = new System.Drawing.Size(126, 23);

            // Add More takes the style 3 font with the style 4 hover color for both text states,
            // style 4 backgrounds and the add-to-all icon.
            view.btnAddMore.LoadAppearance(appearance.AppBtnStyle3Font.getFont(),
                appearance.AppBtnStyle4TextColorOver.getColor(),
                appearance.AppBtnStyle4TextColorOver.getColor(),
                AppearanceManager.LoadResourceBitmap(appearance.AppBtnStyle4BackgroundImage),
                AppearanceManager.LoadResourceBitmap(appearance.AppBtnStyle3Image_AddToAll),
                AppearanceManager.LoadResourceBitmap(appearance.AppBtnStyle4BackgroundImage),
                AppearanceManager.LoadResourceBitmap(appearance.AppBtnStyle4BackgroundImage_ro));

            view.btnEmptyList.LoadAppearance(appearance.AppBtnStyle3Font.getFont(),
                appearance.AppBtnStyle3TextColor.getColor(),
                appearance.AppBtnStyle3TextColorOver.getColor(),
                AppearanceManager.LoadResourceBitmap(appearance.AppBtnStyle3BackgroundImage),
                AppearanceManager.LoadResourceBitmap(appearance.AppBtnImage_EmptyList),
                AppearanceManager.LoadResourceBitmap(appearance.AppBtnStyle3BackgroundImage),
                 AppearanceManager.LoadResourceBitmap(appearance.AppBtnStyle3BackgroundImage_ro));

            view.btnAddAll.LoadAppearance(appearance.AppBtnStyle3Font.getFont(),
                appearance.AppBtnStyle3TextColor.getColor(),
                appearance.AppBtnStyle3TextColorOver.getColor(),
                AppearanceManager.LoadResourceBitmap(appearance.AppBtnStyle3BackgroundImage),
                AppearanceManager.LoadResourceBitmap(appearance.AppBtnImage_AddAll),
                AppearanceManager.LoadResourceBitmap(appearance.AppBtnStyle3BackgroundImage),
                AppearanceManager.LoadResourceBitmap(appearance.AppBtnStyle3BackgroundImage_ro));

            #endregion

            #region Boton de papel y margen
            // Both dropdowns are drawn borderless and transparent, without focus rectangle,
            // outline or theme, so only the loaded background images show.
            view.DropDownPaperType.BackColor = Color.Transparent;
            view.DropDownPaperType.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            view.DropDownPaperType.Size = new System.Drawing.Size(126, 23);
            view.DropDownPaperType.ImageSize = new System.Drawing.Size(33, 28);
            view.DropDownPaperType.ShowFocusRect = false;
            view.DropDownPaperType.ShowOutline = false;
            view.DropDownPaperType.SupportThemes = false;

            view.DropDownPaperType.Appearance.FontData.Reset();
            view.DropDownPaperType.HotTrackAppearance.FontData.Reset();
            view.DropDownPaperType.Font = appearance.AppBtnStyle3Font.getFont();
            view.DropDownPaperType.Appearance.ForeColor = appearance.AppBtnStyle3TextColor.getColor();
            view.DropDownPaperType.HotTrackAppearance.ForeColor = appearance.AppBtnStyle3TextColorOver.getColor();
            view.DropDownPaperType.Appearance.ImageBackground = AppearanceManager.LoadResourceBitmap(appearance.AppBtnPaperMargin);
            view.DropDownPaperType.HotTrackAppearance.ImageBackground = AppearanceManager.LoadResourceBitmap(appearance.AppBtnPaperMargin_ro);


            view.DropDownPaperMargin.BackColor = Color.Transparent;
            view.DropDownPaperMargin.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            view.DropDownPaperMargin.Size = new System.Drawing.Size(126, 23);
            view.DropDownPaperMargin.ImageSize = new System.Drawing.Size(33, 28);
            view.DropDownPaperMargin.ShowFocusRect = false;
            view.DropDownPaperMargin.ShowOutline = false;
            view.DropDownPaperMargin.SupportThemes = false;

            view.DropDownPaperMargin.Appearance.FontData.Reset();
            view.DropDownPaperMargin.HotTrackAppearance.FontData.Reset();
            view.DropDownPaperMargin.Font = appearance.AppBtnStyle3Font.getFont();
            view.DropDownPaperMargin.Appearance.ForeColor = appearance.AppBtnStyle3TextColor.getColor();
            view.DropDownPaperMargin.HotTrackAppearance.ForeColor = appearance.AppBtnStyle3TextColorOver.getColor();
            view.DropDownPaperMargin.Appearance.ImageBackground = AppearanceManager.LoadResourceBitmap(appearance.AppBtnPaperType);
            view.DropDownPaperMargin.HotTrackAppearance.ImageBackground = AppearanceManager.LoadResourceBitmap(appearance.AppBtnPaperType_ro);
            #endregion


            // The help picture and label background belong to the hint panel that
            // ShowDragAndDropHelp places inside the copies panel.
            view.pbDragDropHelp.Image = AppearanceManager.LoadResourceBitmap(appearance.DragDropHelpImage);
            view.lblPrintsHelp.Appearance.ImageBackground = AppearanceManager.LoadResourceBitmap(appearance.DragDropHelpLabel);

        }

        /// <summary>
        /// Removes the element from both tables, the panel and disposes it with its thumbnail, then
        /// recomputes copies without applying the view's count. Returns the removed position, or -1
        /// when element is null.
        /// </summary>
        private int DoRemoveItem(PrintElementCtrl element, bool updatedragdrop)
        {
            int deletedIndex = -1;
            if (element != null)
            {
                // The position is read before disposal; RemoveItem uses it to close the gap in the
                // numbering.
                deletedIndex = element.IndexPosition;
                // Both tables are keyed by the image Id, so the tile and its image info leave
                // together.
                elements.Remove(element.idi.Id);
                images.Remove(element.idi.Id);
                // Removal from the panel comes before Dispose, and a failure while disposing the
                // bitmap or the tile is ignored.
                view.pnlCopies.Controls.Remove(element);
                try
                {
                    if (element.idi.Bitmap != null)
                        element.idi.Bitmap.Dispose();
                    element.Dispose();
                }
                catch { }
                // False recounts without writing the view's copy count into the remaining tiles.
                ActualizarCantidades(false);
                ActualizarVistaDeTotalesElement();
                if (updatedragdrop)
                    UpdateDragAndDropHelp();
            }
            else
            {
                IxTrace.WriteLog("element==null");
            }
            return deletedIndex;
        }

        private void UpdateAllIds()
        {
            int index = 0;
            // Example: three tiles left after removing others get positions 0, 1 and 2, in the
            // order the table enumerates them.
            foreach (PrintElementCtrl pe in elements.Values)
            {
                pe.IndexPosition = index;
                index++;
            }
        }

        /// <summary>
        /// Shifts later positions down by one so numbering stays contiguous: removing index 3 turns
        /// 4,5 into 3,4.
        /// </summary>
        private void UpdateIds(int index)
        {
            foreach (PrintElementCtrl pe in elements.Values)
            {
                if (pe.IndexPosition > index)
                {
                    pe.IndexPosition = pe.IndexPosition - 1;
                }
            }
        }

        /// <summary>
        /// Blocks confirmation when no element across any product has copies.
        /// </summary>
        private bool WarnUserCopies()
        {
            // The count comes from the last totals refresh, across tiles of every size.
            if (numCopiesTotalAllProducts < 1)
            {
                Message.ShowMessage(view, localization.LocaleNoQuantity, MessageType.LITERAL, localization.LocaleAceptar);
                return false;
            }
            else
                return true;
        }

        private bool IsJobProductUsed(Job job)
        {
            bool bFound = false;
            foreach (Control c in view.pnlProducts.Controls)
            {
                if (c is PrintProductCtrl)
                {
                    PrintProductCtrl ppc = (PrintProductCtrl)c;
                    // Only size controls marked Filled, meaning their selected print has copies,
                    // are searched for the job's product code.
                    if (ppc.Filled)
                    {
                        foreach (Product p in ppc.ProductList)
                        {
                            if (p.CodigoProducto == job.LocalProductCode)
                            {
                                bFound = true;
                                break;
                            }
                        }
                        if (bFound)
                            break;
                    }
                }
            }
            return bFound;
        }

        private void WarnUpselling()
        {
            try
            {
                view.Cursor = Cursors.WaitCursor;
                if (GetIsUpsellingAvailable())
                {
                    // The popup is disposed by the using block after its modal dialog closes.
                    using (UpsellingPopup upup = new UpsellingPopup(softwareConfig, translator, appearance))
                    {
                        // The wait cursor is dropped before the modal dialog, so the user sees a
                        // normal pointer in the popup.
                        view.Cursor = Cursors.Default;
                        upup.ShowDialog(view);
                    }
                }
            }
            finally
            {
                view.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// For bracket-billed products, warns when the requested count is not a multiple of the
        /// first bracket's upper bound (a zero bound, counted as 1, never warns). For example, with
        /// PriceTo 10 and 23 copies, the message shows 30. Choosing cancel aborts the confirmation.
        /// Jobs with StatusID 5 are skipped.
        /// </summary>
        private bool WarnUserPrintPrices()
        {
            bool bPrintAndContinue = true;
            bool bRangesPaid = false;
            foreach (Job job in order.JobList)
            {
                if (job.StatusID != 5 && IsJobProductUsed(job))
                {
                    GetPrice(job.LocalProductCode, job.PrintsRequested, out bRangesPaid);
                    if (prices[job.LocalProductCode] != null)
                    {
                        Price[] precio = (Price[]) prices[job.LocalProductCode];
                        // Only the first entry's billing mode and upper bound are checked.
                        Price pr = (Price) precio[0];
                        if (pr != null && pr.BillingMode == enumBilling.Ranges)
                        {
                            if (pr != null && pr.PriceTo != 0 && job.PrintsRequested % pr.PriceTo != 0)
                            {
                                // PrintsRequested / PriceTo is integer division: 23 / 10 gives 2,
                                // plus 1 gives 3, and the message proposes 10 * 3 = 30 copies.
                                int multiplo = (int) (job.PrintsRequested/pr.PriceTo) + 1;
                                if (
                                    Message.ShowMessage(view,
                                                        job.LocalProductCodeDescription + "\r\n" +
                                                        translator.Literal("MSGTramosInfo", job.PrintsRequested,
                                                                           pr.PriceTo*multiplo), MessageType.LITERAL,
                                                        translator.Literal("SavedAlbumsContinue"),
                                                        translator.Literal("SavedAlbumsMSGCancel")) == DialogResult.Cancel)
                                {
                                    // Cancel on any job stops the loop and blocks confirmation;
                                    // continue moves on to the next job.
                                    bPrintAndContinue = false;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            return bPrintAndContinue;
        }

        /// <summary>
        /// Clears copy counts, selections and every panel control, including non-element ones.
        /// Controls are removed but not disposed here.
        /// </summary>
        private void Reset()
        {
            // The per-product totals, the selected pictures and every control in the copies panel
            // are cleared together.
            CantidadCopiasPorProducto.Clear();
            selectedPictures.Clear();
            // This removes the hint panel too; the UpdateDragAndDropHelp call below adds it back,
            // since no tile is left.
            view.pnlCopies.Controls.Clear();
            // Reset refreshes through the older totals routine, which counts the elements table.
            ActualizarVistaDeTotales();
            UpdateDragAndDropHelp();
        }

        private Hashtable OrdenarPrints(Hashtable des)
        {
            Hashtable hReturn = new Hashtable();
            // Keyed by Orden, so the result lists products by their ordering value.
            foreach (Product p in des.Values)
            {
                hReturn.Add(p.Orden, p);
            }
            return hReturn;
        }

        /// <summary>
        /// Returns the price for a product key, and reports through bTramos whether it is
        /// bracket-billed. For brackets the result is the bracket's total charge. Otherwise it is
        /// the unit price of the range containing copies, or of the last range whose start is
        /// passed. For example, ranges 1-9 at 0.30 and 10-49 at 0.25 give 0.25 for 12 copies. An
        /// unknown key or a null first entry yields 0.
        /// </summary>
        private double GetPrice(object key, int copies, out bool bTramos)
        {
            double dPrecio = 0.0;
            bTramos = false;
            // An unknown key returns 0 and leaves bTramos false, so callers treat the product as
            // unit-billed at no cost.
            if (prices.ContainsKey(key))
            {
                Price[] precio = (Price[])prices[key];
                if (precio == null || precio[0] == null)
                    return dPrecio;

                // For bracket billing the returned amount is already the charge for the whole
                // quantity.
                if (precio[0].BillingMode == enumBilling.Ranges)
                {
                    bTramos = true;
                    int minRange, maxRange;
                    dPrecio = FindPrice(precio, copies, out minRange, out maxRange);
                }
                else
                {
                    bTramos = false;
                    if (precio != null)
                    {
                        if (precio.Length > 0)
                        {
                            // The loop keeps the price of the last range whose start is reached
                            // and returns as soon as copies falls inside one. With ranges 1-9 and
                            // 10-49, 60 copies ends the loop on 10-49; 0 copies reaches no start
                            // and stays 0.
                            for (int i = 0; i < precio.Length; i++)
                            {
                                if (copies >= precio[i].PriceFrom)
                                    dPrecio = (Double) precio[i].PriceNumericalValue;

                                if (copies >=  precio[i].PriceFrom && copies <= precio[i].PriceTo)
                                    return dPrecio;
                            }
                        }
                    }
                }
            }
            return dPrecio;
        }
        
        /// <summary>
        /// Bracket price lookup. The price of the bracket holding numCopias is charged per whole
        /// bracket. With a single bracket 1-10 at 2.00, 23 copies costs 2.00 * ceil(23/10) = 6.00.
        /// Beyond the last bracket the last price repeats per bracket, with a zero upper bound
        /// treated as 1. PriceValue is parsed with the current culture.
        /// </summary>
        private double FindPrice(Price[] rango, int numCopias, out int minRange, out int maxRange)
        {
            minRange = 0;
            maxRange = 0;
            if (rango == null)
                return 0;

            if (rango.Length == 0)
                return 0;
            
            // With one bracket the charge is its price once up to its upper bound, and one price
            // per started bracket beyond it.
            if (rango.Length == 1)
            {
                minRange = rango[0].PriceFrom;
                maxRange = rango[0].PriceTo;
                if (numCopias > maxRange)
                {
                    return Double.Parse(rango[0].PriceValue) * Math.Ceiling((double)(numCopias) / (double)(maxRange == 0 ? 1 : maxRange));
                }
                else
                {
                    return Double.Parse(rango[0].PriceValue);
                }
            }


            // Within a listed bracket its price is returned once. For brackets 1-10 at 2.00 and
            // 11-20 at 3.50, 15 copies returns 3.50.
            for (int i = 0; i < rango.Length; i++)
            {
                if (numCopias >= rango[i].PriceFrom && numCopias <= rango[i].PriceTo)
                {
                    minRange = rango[i].PriceFrom;
                    maxRange = rango[i].PriceTo;
                    if (numCopias > maxRange)
                    {

                        int div = maxRange;
                        if (div == 0)
                            div = 1;
                        return Double.Parse(rango[i].PriceValue) * Math.Ceiling((double)(numCopias) / (double)div);
                    }
                    else
                    {
                        return Double.Parse(rango[i].PriceValue);
                    }
                }
            }

            // Past every bracket the last price repeats per started bracket: 45 copies with a last
            // bracket 11-20 at 3.50 gives 3.50 * ceil(45/20) = 10.50.
            minRange = rango[rango.Length - 1].PriceFrom;
            maxRange = rango[rango.Length - 1].PriceTo;
            if (numCopias > maxRange)
            {

                int div = maxRange;
                if (div == 0)
                    div = 1;
                return Double.Parse(rango[rango.Length - 1].PriceValue) * Math.Ceiling((double)(numCopias) / (double)div);
            }
            else
            {
                // This branch is reached when the count lies in no bracket and not past the last
                // one, such as 0 copies with brackets starting at 1; it returns the first
                // bracket's price.
                return Double.Parse(rango[0].PriceValue);
            }
        }



        /// <summary>
        /// An element is valid when its pixel size meets the product's DPI floor (ErrDPI) at the
        /// product's width and height. A null element is invalid.
        /// </summary>
        private bool CorrectFormatElement(PrintElementCtrl element)
        {
            bool valido = false;
            ImageDisplayInfo idi = null;

            if (element != null)
            {
                idi = element.idi;

                // The check uses the element's stored image width and height with its product's
                // size, so the product must be set before a quality check.
                valido = ImageProcessing.HasEnoughQualityStatic(idi.Width, idi.Height, element.producto.ErrDPI, (double)element.producto.Width, (double)element.producto.Height);
            }
            return valido;
        }

        /// <summary>
        /// Older totals routine. It counts every element in the table, prices each product's stored
        /// copy total, and marks only selected size controls as filled.
        /// </summary>
        private void ActualizarVistaDeTotales()
        {
            int numImages = 0;
            int numCopies = 0;
            int cantidad = 0;
            double dblTotal = 0.0;
            double dblPrecioUnidad = 0f;
            bool bTramos;
            if (elements != null)
            {
                if (elements.Count > 0)
                {
                    numImages = elements.Count;
                    // Counts every tile in the table, visible or not.
                    foreach (PrintElementCtrl pe in elements.Values)
                    {
                        numCopies += pe.Copias;
                    }
                }
            }
            if (CantidadCopiasPorProducto != null)
            {
                if (CantidadCopiasPorProducto.Count > 0)
                {
                    // Keys are read as strings, so product codes must be stored as strings.
                    foreach (string s in CantidadCopiasPorProducto.Keys)
                    {
                         cantidad = (int) CantidadCopiasPorProducto[s];
                         dblPrecioUnidad = GetPrice(s, cantidad, out bTramos);
                         if (dblPrecioUnidad > 0 && cantidad > 0)
                         {
                             dblTotal += cantidad * dblPrecioUnidad;
                         }
                    }
                }
            }

            


            // Only selected size controls can be Filled here; every other one is cleared.
            foreach (Control c in view.pnlProducts.Controls)
            {
                if (c is PrintProductCtrl)
                {
                    if (((PrintProductCtrl)c).Selected)
                    {
                        ((PrintProductCtrl)c).Filled = (numCopies > 0);
                    }
                    else
                    {
                        ((PrintProductCtrl)c).Filled = false;
                    }
                }
            }
            this.numCopiesTotal = numCopies;
            view.LabelCopias.Text = numCopies.ToString();
            view.LabelImages.Text = numImages.ToString();
            view.LabelPrice.Text = String.Format(sCurrencyFormat, dblTotal);
        }

        /// <summary>
        /// Recomputes the current product's image, copy and price labels from visible elements, and
        /// the grand totals across all elements. Bracket prices are already totals, so they are not
        /// multiplied by copies. The grand price then sums each size control's own copy count.
        /// </summary>
        private void ActualizarVistaDeTotalesElement()
        {
            int numImages = 0;
            int numImagesThisProduct = 0;
            numCopies = 0;
            numCopiesAllProducts = 0;
            totalprice = 0.0;
            double dblTotal = 0.0;

            double dblPrecioUnidad = 0f;
            String pid = "";
            bool bTramos;

            bool adjustFillEnabled = false;
            foreach (Control c in view.pnlCopies.Controls)
            {
                if (c is PrintElementCtrl)
                {
                    PrintElementCtrl element = c as PrintElementCtrl;
                    if (element.Visible)
                    {
                        // Fit and fill stay enabled while at least one visible tile can use them.
                        if (!adjustFillEnabled && element.CanFitFill)
                            adjustFillEnabled = true;
                        numImagesThisProduct++;
                        numCopies += element.Copias;
                        pid = element.producto.CodigoProducto;

                    }
                    // The grand copy count includes hidden tiles of every size.
                    numCopiesAllProducts += element.Copias;
                }
            }
            // pid is the last visible element's product code; with no visible elements it stays
            // empty and the price is 0.
            dblPrecioUnidad = GetPrice(pid,numCopies,out bTramos);
            // Bracket amounts are used as they are and zero copies cost nothing; a unit price of
            // 0.25 with 12 copies gives 3.00.
            if (bTramos)
            {
                if (numCopies > 0)
                    totalprice = dblPrecioUnidad;
                else
                    totalprice = 0;
            }
            else
            {
                totalprice = dblPrecioUnidad * numCopies;
            }

            numImages = elements.Count;
            // The current size control stores its copy count, which the per-size loop below reads
            // back.
            view.SelectedProduct.CantidadCopias = numCopies;

            foreach (Control c in view.pnlProducts.Controls)
            {
                if (c is PrintProductCtrl && ((PrintProductCtrl)c).Selected)
                {
                    ((PrintProductCtrl)c).Filled = (this.numCopies > 0);
                }
            }
            // These totals feed the NUM_MAX_PRINTS check in DropItems and WarnUserCopies.
            this.numImagesTotal = numImages;
            this.numCopiesTotal = this.numCopies;
            this.numCopiesTotalAllProducts = numCopiesAllProducts;
            view.LabelCopias.Text = numCopiesAllProducts.ToString();
            view.LabelImages.Text = numImages.ToString();

            view.LabelImagesJob.Text = numImagesThisProduct.ToString();
            view.LabelCopiasJob.Text = this.numCopies.ToString();
            
            view.LabelPriceJob.Text = String.Format(sCurrencyFormat, totalprice);
            // The title combines the localized prefix with the caption built during selection.
            view.lblTitle.Text = localization.LocaleSelectedProduct + ": " + strCaptionTitle;
            view.lblPrintsHelp.Text = localization.LocaleHelpPrints;
            // The work fields are zeroed before the per-size loop reuses them.
            totalprice = 0;
            this.numCopies = 0;
            
            // This foreach casts every control in pnlProducts to PrintProductCtrl, so the panel
            // must hold only those.
            foreach (PrintProductCtrl p in view.pnlProducts.Controls)
            {
                // Sizes with copies are priced from their own stored count and selected print.
                // Example: one size with 12 copies at 0.25 and another with 23 copies billed as a
                // 6.00 bracket total give 3.00 + 6.00 = 9.00.
                if (p.cantidadCopias > 0)
                {
                    this.numCopies = p.cantidadCopias;
                    pid = p.selectedPrint.CodigoProducto;
                    
                    dblPrecioUnidad = GetPrice(pid,numCopies,out bTramos);
                    if (bTramos)
                    {
                        if (numCopies > 0)
                            totalprice = dblPrecioUnidad;
                        else
                            totalprice = 0;
                    }
                    else
                    {
                        totalprice = dblPrecioUnidad * numCopies;
                    }
                    dblTotal += totalprice;
                    Trace.WriteLine(p.ProductDescription);
                }
            }
            view.LabelPrice.Text = String.Format(sCurrencyFormat, dblTotal);

            UpdateAdjustsStatus(adjustFillEnabled);

        }

        private void HideDragAndDropHelp()
        {
            try
            {

                // When the view is hidden nothing is changed; the finally block still runs.
                if (!view.Visible)
                    return;
                view.pnlCopies.SuspendLayout();
                view.pnlDragDropInfo.Visible = false;
                if (view.pnlCopies.Controls.IndexOf(view.pnlDragDropInfo) >= 0)
                    view.pnlCopies.Controls.Remove(view.pnlDragDropInfo);
                // Reattaching the flow manager lets the tiles in the copies panel be laid out
                // again.
                view.ufmCopiesManager.ContainerControl = view.pnlCopies;

            }
            catch
            {
            }
            finally
            {
                view.pnlCopies.ResumeLayout();
            }
        }

        /// <summary>
        /// Puts the drop hint inside the copies panel, inset 20 px horizontally and 7 px
        /// vertically. The flow manager is detached so the hint is not laid out as a tile.
        /// </summary>
        private void ShowDragAndDropHelp()
        {
            try
            {

                if (!view.Visible)
                    return;
                view.pnlCopies.SuspendLayout();
                view.pnlDragDropInfo.Visible = true;
                if (view.pnlCopies.Controls.IndexOf(view.pnlDragDropInfo) == -1)
                {
                    view.pnlDragDropInfo.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top);
                    view.pnlDragDropInfo.Location = new Point(20, 7);
                    // For an 800x600 copies panel the hint sits at (20,7) with size 760x586, and
                    // its four anchors make it resize with the panel.
                    view.pnlDragDropInfo.Size = new Size(view.pnlCopies.Size.Width - 40, view.pnlCopies.Size.Height - 14);
                    view.pnlCopies.Controls.Add(view.pnlDragDropInfo);
                }
                view.ufmCopiesManager.ContainerControl = null;
                
                
            }
            catch
            {
            }
            finally
            {
                view.pnlCopies.ResumeLayout();
            }
            
        }

        /// <summary>
        /// When manual adjust is off, the fit and fill buttons are hidden. The copy controls shift
        /// right by one button width, but only on the first show, so repeated shows do not keep
        /// moving them.
        /// </summary>
        private void SetAllowAdjusts()
        {
            if (!allowUserManualAdjust)
            {
                // The adjust buttons and panel2 stay hidden on every show while manual adjust is
                // off.
                view.btnRecortar.Visible = false;
                view.btnEncajar.Visible = false;
                view.panel2.Visible = false;
                if (firstshow)
                {
                    firstshow = false;

                    // The shift is one crop-button width for each copy control, so they move into
                    // the space the hidden buttons leave.
                    view.btnAddCopies.Location = new Point(view.btnAddCopies.Location.X + view.btnRecortar.Width, view.btnAddCopies.Location.Y);
                    view.btnDeleteAll.Location = new Point(view.btnDeleteAll.Location.X + view.btnRecortar.Width, view.btnDeleteAll.Location.Y);

                    view.LabelCopies.Location = new Point(view.LabelCopies.Location.X + view.btnRecortar.Width, view.LabelCopies.Location.Y);

                    view.Copies.Location = new Point(view.Copies.Location.X + view.btnRecortar.Width, view.Copies.Location.Y);
                    view.btnIncrementCopies.Location = new Point(view.btnIncrementCopies.Location.X + view.btnRecortar.Width, view.btnIncrementCopies.Location.Y);
                    view.btnDecrementCopies.Location = new Point(view.btnDecrementCopies.Location.X + view.btnRecortar.Width, view.btnDecrementCopies.Location.Y);

                }
            }
            else
            {
                // With manual adjust on, the buttons are enabled only if some visible tile can fit
                // or fill.
                UpdateAdjustsStatus();
                
            }
        }

        private bool CanAnyFitFill()
        {
            foreach (Control c in view.pnlCopies.Controls)
            {
                if (c is PrintElementCtrl)
                {
                    PrintElementCtrl element = c as PrintElementCtrl;
                    if (element.Visible && element.CanFitFill)
                        return true;
                }
            }
            return false;

        }

        private void UpdateAdjustsStatus()
        {
            UpdateAdjustsStatus(CanAnyFitFill());
        }

        private void UpdateAdjustsStatus(bool canfitfill)
        {
            // With manual adjust off the buttons are already hidden, so their enabled state is
            // left alone.
            if (!allowUserManualAdjust)
                return;

            view.btnRecortar.Enabled = canfitfill;
            view.btnEncajar.Enabled = canfitfill;
        }

        private void UpdateDragAndDropHelp()
        {
            try
            {
                // The hint is shown when no tile holds thePrint; any exception is ignored and the
                // hint is left as it was.
                if (GetTypeElements(thePrint) <= 0)
                {
                    ShowDragAndDropHelp();
                }
                else
                {
                    HideDragAndDropHelp();
                }
            }
            catch{}
        }

        /// <summary>
        /// Checks quality for every visible element. With bActualizar, valid elements get the
        /// view's copy count. Totals refresh only if at least one element is valid. The message
        /// text built here is never shown.
        /// </summary>
        private void ActualizarCantidades(bool bActualizar)
        {
            ArrayList correctimages = new ArrayList();
            ArrayList invalidimage = new ArrayList();
            string body = "";

            bool bOK = false;
            bool canfitfill = false;

            foreach (Control c in view.pnlCopies.Controls)
            {
                if (c is PrintElementCtrl)
                {
                    PrintElementCtrl element = c as PrintElementCtrl;
                    if (element.Visible)
                    {
                        // The fit/fill check covers every visible tile, valid or not.
                        if (!canfitfill && element.CanFitFill)
                            canfitfill = true;
                        if (CorrectFormatElement(element))
                        {
                            bOK = true;
                            // Only tiles that pass the quality check receive the view's count;
                            // invalid ones keep theirs.
                            if(bActualizar)
                                element.Copias = view.NumCopies;
                            correctimages.Add(element.idi.Name);
                        }
                        else
                        {
                            invalidimage.Add(element.idi.Name);
                        }
                    }
                }
            }

            if (!bOK)
            {
                body = localization.LocaleNoQualityAll;
            }
            else
            {
                // Totals refresh only when at least one visible tile passed.
                ActualizarVistaDeTotalesElement();
            }

            UpdateAdjustsStatus(canfitfill);

        }

        /// <summary>
        /// Builds a new order from the current one plus every element with copies. Each image
        /// reuses an existing frame with the same ImageID, or gets a new frame numbered after the
        /// highest existing number. Elements of the same product share one job: an existing job
        /// whose status is not 5, or a new PRINT job. The job's price is set once all copies are
        /// counted.
        /// </summary>
        private Order CalculateOrder()
        {
            // All changes are made on a copy; the caller decides whether it replaces the current
            // order.
            Order tmporder = new Order(order);
            double producto;

            ArrayList lframes = new ArrayList();
            // Frames and jobs are collected in lists so new ones can be appended before being
            // written back as arrays.
            if(tmporder.FrameList != null && tmporder.FrameList.Length>0)
            lframes.AddRange(tmporder.FrameList);

            ArrayList ljobs = new ArrayList();
            if (tmporder.JobList != null && tmporder.JobList.Length > 0)
                ljobs.AddRange(tmporder.JobList);

            // hjobs caches the job chosen per product code, so every tile of one product lands in
            // the same job.
            Hashtable hjobs = new Hashtable();
            Hashtable hPrecios = new Hashtable();

            foreach (Control ctrl in view.pnlCopies.Controls)
            {
                if (ctrl is PrintElementCtrl)
                {
                    PrintElementCtrl element = ctrl as PrintElementCtrl;
                    if (element.Copias > 0)
                    {

                        // An existing frame is matched when its ImageID equals the tile's catalog
                        // name, so an image already in the order is not framed again.
                        int indexframe = -1;
                        if (tmporder.FrameList != null && tmporder.FrameList.Length > 0)
                        {
                            foreach (Frame fr in tmporder.FrameList)
                            {
                                if (fr.ImageID == element.idi.Name)
                                {
                                    indexframe = fr.FrameNumber - 1;
                                    break;
                                }
                            }
                        }

                        if (indexframe == -1) //Significa que no lo encontro
                        {
                            // New frames number past the highest existing one: with frames 1, 2
                            // and 5 the count gives 4 and the loop raises it to 6, and FrameID is
                            // raised the same way.
                            indexframe = lframes.Count;
                            Frame frLocal = new Frame();
                            frLocal.FrameNumber = (indexframe + 1);
                            frLocal.FrameID = (UInt64)indexframe + 1;
                            foreach (Frame unFrame in lframes)
                            {
                                frLocal.FrameID = Math.Max(frLocal.FrameID, unFrame.FrameID + 1);
                                frLocal.FrameNumber = Math.Max(frLocal.FrameNumber, unFrame.FrameNumber + 1);
                            }

                            // indexframe is zero-based, so FrameInternalID = indexframe + 1
                            // matches the frame's FrameNumber.
                            indexframe = frLocal.FrameNumber - 1;
                            frLocal.ImageEncrypted = false;
                            frLocal.ImageID = element.idi.Name;
                            frLocal.ImageName = element.idi.OriginalName;
                            frLocal.OrderID = tmporder.OrderID;
                            lframes.Add(frLocal);
                            // NumberOfFrames grows only for new frames, not for reused ones.
                            tmporder.NumberOfFrames += 1;
                        }

                        Product p = element.producto;
                        string localProductCode2 = p.CodigoProducto;

                        //Comprobar si existe en hjobs un producto de ese mismo tipo
                        Job job = null;
                        if (hjobs.ContainsKey(localProductCode2))
                        {
                            job = (Job)hjobs[localProductCode2];
                        }
                        else
                        {
                            if (tmporder.JobList != null && tmporder.JobList.Length > 0)
                            {
                                foreach (Job jobremote in tmporder.JobList)
                                {
                                    // Jobs with StatusID 5 are never reused, so such a product
                                    // gets a new job.
                                    if (jobremote.StatusID != 5 && jobremote.LocalProductCode.Equals(localProductCode2))
                                    {
                                        job = jobremote;
                                        hjobs.Add(localProductCode2, jobremote);
                                        break;
                                    }
                                }
                            }

                            if (job == null)
                            {
                                job = new Job();
                                job.BorderColor = Color.White.ToArgb();
                                job.BorderWidth = (UInt32)p.Border;
                                // New job numbers follow the job count. A reused remote job is not
                                // added to ljobs, so its number can collide with a later one.
                                job.JobNumber = ljobs.Count + 1;
                                job.JobID = (UInt64)ljobs.Count + 1;
                                //Precio inicializado a 0 y se inicia el comienzo
                                //del nuevo Job en el JobList
                                job.JobPriceAmount = 0;
                                // New jobs start empty; their copies, frames, weight and price are
                                // added below.
                                job.JobQuantity = 1;
                                job.ListCount = 0;
                                job.LocalProductCode = localProductCode2;
                                job.LocalProductCodeDescription = p.Nombre;
                                job.OrderID = tmporder.OrderID;
                                job.PaperSurfaceID = p.IdPapel;
                                job.PrintHeight = p.Height;
                                job.PrintWidth = p.Width;
                                job.PrintsRequested = 0;
                                job.ProductAdjust = element.ProdAdjust.PaperAdjust;
                                job.WorkType = "PRINT";
                                // New jobs get StatusID 9, so the pricing loop below does not skip
                                // them.
                                job.StatusID = 9;
                                ljobs.Add(job);
                                hjobs.Add(localProductCode2, job);
                                tmporder.NumberOfJobs += 1;
                            }
                        }

                        // The frame list grows by one entry per tile, keeping earlier entries in
                        // order.
                        FramesJob[] tmpFrames = null;
                        if (job.FramesJobList != null)
                        {
                            tmpFrames = new FramesJob[job.FramesJobList.Length + 1];
                            Array.Copy(job.FramesJobList, 0, tmpFrames, 0, job.FramesJobList.Length);
                        }
                        else
                            tmpFrames = new FramesJob[1];

                        FramesJob FrLocal = new FramesJob();
                        FrLocal.PrintsRequested = element.Copias;
                        FrLocal.ProductAdjust = element.ProdAdjust.PaperAdjust;
                        // Links the job entry to the frame through indexframe + 1, which equals
                        // the frame's FrameNumber.
                        FrLocal.FrameInternalID = (UInt64)indexframe + 1;
                        FrLocal.JobInternalID = job.JobID;

                        tmpFrames[tmpFrames.Length - 1] = FrLocal;

                        job.FramesJobList = tmpFrames;
                        // Copies accumulate per job, and the weight is recomputed from the new
                        // total each time.
                        job.PrintsRequested += element.Copias;
                        job.JobWeight = job.PrintsRequested * p.ProductWeight;
                        job.ListCount += 1;

                        if (!hPrecios.ContainsKey(localProductCode2))
                        {
                            bool bTramos;
                            producto = GetPrice(localProductCode2, element.Copias, out bTramos);
                            hPrecios.Add(localProductCode2, producto);
                        }
                    }
                }
            }

            bool bTramos2;
            // Every job not in status 5 is repriced from its full PrintsRequested; jobs whose
            // product has no price entry keep their previous amount.
            foreach (Job jobp in ljobs)
            {
                if (jobp.StatusID != 5)
                {
                    double dUnitPrice = GetPrice(jobp.LocalProductCode, jobp.PrintsRequested, out bTramos2);
                    if (prices[jobp.LocalProductCode] != null)
                    {
                        escala = (Price[])prices[jobp.LocalProductCode];
                        if (escala[0].BillingMode == enumBilling.Ranges)
                        {
                            // Bracket-billed jobs store the bracket total as is; other jobs
                            // multiply the unit price by PrintsRequested. For example, 0.25 * 12 =
                            // 3.00.
                            jobp.JobPriceAmount = dUnitPrice;
                        }
                        else
                        {
                            jobp.JobPriceAmount = dUnitPrice * jobp.PrintsRequested;
                        }
                    }
                }
            }

            // The arrays are replaced before ActualizaOrderPriceAmount runs, so it sees the
            // repriced jobs.
            tmporder.JobList = (Job[])ljobs.ToArray(typeof(Job));
            tmporder.FrameList = (Frame[])lframes.ToArray(typeof(Frame));
            tmporder.ActualizaOrderPriceAmount();

            return tmporder;
        }

        /// <summary>
        /// Overwrites the product's running total with cantidad. The first assignment already adds
        /// the key, so the ContainsKey branch always takes its first arm.
        /// </summary>
        private void NewSingleImageQuantityUpdate(PrintElementCtrl element, int cantidad)
        {
            // Invalid elements get 0 copies and leave the product total untouched.
            if (CorrectFormatElement(element))
            {
                CantidadCopiasPorProducto[element.producto.CodigoProducto]=cantidad;
                if (CantidadCopiasPorProducto.ContainsKey(element.producto.CodigoProducto))
                    CantidadCopiasPorProducto[element.producto.CodigoProducto] = cantidad;
                else
                    CantidadCopiasPorProducto.Add(element.producto.CodigoProducto,cantidad);
            }
            else
            {
                element.Copias = 0;
            }
        }

        /// <summary>
        /// Builds one size control per print description. Descriptions are trimmed and compared
        /// ignoring case, so "10x15 " and "10X15" share a control. Margin flags reflect the last
        /// print added to each control.
        /// </summary>
        private void SetData_Products()
        {

            // Resource names of the size-control images, relative to the appearance resources.
            string sFolder_empty = "IdeskPrint\\Folder_empty.png";
            string sFolderselected_empty = "IdeskPrint\\Folderselected_empty.png";
            string sFolder_full = "IdeskPrint\\Folder_full.png";
            string sFolderselected_full = "IdeskPrint\\Folderselected_full.png";
            string sFolderselected_Dragging = "IdeskPrint\\Folderselected_Dragging.png";
            string SImageBackgroundSelected = "IdeskPrint\\Corner_full.png";


            // Old size controls are removed before rebuilding, so repeated Prints assignments do
            // not stack.
            view.pnlProducts.Controls.Clear();
  

            Hashtable hCategories = new Hashtable();
            ArrayList oList = new ArrayList();
            foreach (Print p in prints.Values)
            {
                oList.Add(p);
            }

            // PrintSorter sets the order in which size controls appear.
            PrintSorter pSort = new PrintSorter();
            oList.Sort(pSort);

            foreach (Print p in oList)
            {
                string uniqueDescription = GetUniqueDescription(p);
                PrintProductCtrl pt = null;
                if (hCategories.ContainsKey(uniqueDescription))
                {
                    pt = (PrintProductCtrl)hCategories[uniqueDescription];
                }
                else
                {
                    pt = new PrintProductCtrl();
                    pt.BackgroundSelection=true;
			        pt.ProductImage = AppearanceManager.LoadResourceBitmap(sFolder_empty);
			        pt.ProductImageSelected = AppearanceManager.LoadResourceBitmap(sFolderselected_empty);
			        pt.ProductImageFilled = AppearanceManager.LoadResourceBitmap(sFolder_full);
			        pt.ProductImageSelectedFilled = AppearanceManager.LoadResourceBitmap(sFolderselected_full);
			        pt.ProductImageDragging = AppearanceManager.LoadResourceBitmap(sFolderselected_Dragging);
			        pt.ImageBackgroundSelected = AppearanceManager.LoadResourceBitmap(SImageBackgroundSelected);
                    pt.ProductDescription = p.Descripcion;
                    // -1 border and -1 paper type mark a size control that is not bound to one
                    // margin or paper type.
                    pt.ProductBorder = -1;
                    pt.ProductPaperType = -1;
                    pt.Selected = false;
                    pt.ProductSelected += new PrintProductCtrl.ProductSelectedEventHandler(OnPrintProductCtrl_ProductSelected);
                    pt.OnRemoveAllClick += new PrintProductCtrl.RemoveAllClickEventHandler(OnPrintProductCtrl_RemoveAllClick);
                    pt.ItemsDroped += new PrintProductCtrl.OnItemsDroped(OnPrintProductCtrl_ItemsDroped);
                    view.pnlProducts.Controls.Add(pt);
                    
                    hCategories.Add(uniqueDescription, pt);
                }
                if (pt != null)
                {
                    // Every print sharing the description joins the same control's list.
                    pt.AddToProductList(p);
                    pt.HasWithMargin = (p.Border > 0);
                    pt.HasWithoutMargin = (p.Border == 0);
                }
            }
        }
        /// <summary>
        /// Builds one margin control per integer border width; any width other than 0 shows the
        /// with-margin images.
        /// </summary>
        private void SetData_PrintMargins()
        {
            string ProductoYES = "Common\\PrintProduct_WithMargin.png";
            string ProductoYESActivado = "Common\\PrintProduct_WithMargin_selected.png";
			string ProductoNO = "Common\\PrintProduct_NoMargin.png";
			string ProductoNOActivado = "Common\\PrintProduct_NoMargin_selected.png";

            view.PanelMarginType.Controls.Clear();

            view.PanelMarginType.AutoScroll = true;
  

            Hashtable dMargins = new Hashtable();
            ArrayList oList = new ArrayList();
            foreach (Print p in prints.Values)
            {
                oList.Add(p);
            }

            MarginSorter pSort = new MarginSorter();
            oList.Sort(pSort);

            foreach (Print p in oList)
            {
                // The integer border value is the grouping key, so prints with the same border
                // width share one margin control.
                string marginUnique=((int)p.Border).ToString();
                PrintProductCtrl pp = null;
                if (dMargins.ContainsKey(marginUnique))
                {
                    pp = (PrintProductCtrl)dMargins[marginUnique];
                }
                else
                {
                    pp = new PrintProductCtrl();
					string source;
					string destin;

                    if (p.Border == 0)
                    {
                        source = ProductoNO;
						destin = ProductoNOActivado;
                    }
                    else
                    {
						source = ProductoYES;
						destin = ProductoYESActivado;
                    }

					pp.ProductImage = AppearanceManager.LoadResourceBitmap(source);
					pp.ProductImageSelected = AppearanceManager.LoadResourceBitmap(destin);

					// The caption is LocalePaperNoMargin for a zero border and LocalePaperMargin
					// for any other.
					pp.ProductDescription = GetMarginString(p.Border);
                    pp.ProductBorder = p.Border;
                    pp.ProductPaperType = -1;
                    pp.ProductSelected += new PrintProductCtrl.ProductSelectedEventHandler(OnProductMarginSelected);
                    view.PanelMarginType.Controls.Add(pp);
                    dMargins.Add(marginUnique, pp);
                }
                if (pp != null)
                {
                    pp.AddToProductList(p);

                }
            }
        }

        /// <summary>
        /// Builds one paper-type control per IdPapel, captioned from the localized surface names.
        /// </summary>
        private void SetData_PrintTypes()
        {
            string Producto = "Common\\PrintProduct_Type.png";
            string ProductoActivado = "Common\\PrintProduct_Type_selected.png";

            view.PanelPrintType.Controls.Clear();


            Hashtable dPapeles = new Hashtable();
            ArrayList oList = new ArrayList();
            foreach (Print p in prints.Values)
            {
                oList.Add(p);
            }

            PaperTypeSorter pSort = new PaperTypeSorter();
            oList.Sort(pSort);

            foreach (Print p in oList)
            {
                // Paper types are grouped by IdPapel, so each surface appears once.
                string papelUnique = String.Format("{0}",p.IdPapel);
                PrintProductCtrl pp = null;
                if (dPapeles.ContainsKey(papelUnique))
                {
                    pp = (PrintProductCtrl)dPapeles[papelUnique];
                }
                else
                {
                    pp = new PrintProductCtrl();
                    pp.ProductImageSelected = AppearanceManager.LoadResourceBitmap(ProductoActivado);
                    pp.ProductImage = AppearanceManager.LoadResourceBitmap(Producto);
                    // IdPapel is cast to enumPaperSurfaces to pick its localized caption.
                    pp.ProductDescription = GetPrintString((enumPaperSurfaces)p.IdPapel);
                    pp.ProductBorder = -1;
                    pp.ProductPaperType = p.IdPapel;
                    pp.ProductSelected += new PrintProductCtrl.ProductSelectedEventHandler(OnProductTypeSelected);
                    view.PanelPrintType.Controls.Add(pp);
                    dPapeles.Add(papelUnique, pp);
                }
                if (pp != null)
                {
                    pp.AddToProductList(p);
                    
                }
            }
        }

        private string GetUniqueDescription(Print print)
        {
            // Both ends are trimmed and the text lowered, so "  10x15 " and "10X15" both give
            // "10x15".
            string uniqueDescription = print.Descripcion.TrimEnd();
            uniqueDescription = uniqueDescription.TrimStart();
            uniqueDescription = uniqueDescription.ToLower();
            return uniqueDescription;
        }

        private string GetPrintString(enumPaperSurfaces idpapel)
        {
            // Surfaces map to the localized fields loaded in LoadLocale; a value outside the
            // switch gets the fixed text "Desconocido".
            switch (idpapel)
            {
                case enumPaperSurfaces.Generico:
                    return localization.LocalePaperOtro;
                case enumPaperSurfaces.Mate:
                    return localization.LocalePaperMate;
                case enumPaperSurfaces.SemiMate:
                    return localization.LocalePaperSemimate;
                case enumPaperSurfaces.Brillo:
                    return localization.LocalePaperBrillo;
                case enumPaperSurfaces.SmoothLuster:
                    return localization.LocalePaperSmoothluster;
                case enumPaperSurfaces.UltraSmoothHiLuster:
                    return localization.LocalePaperUltrasmoothhiluster;
                case enumPaperSurfaces.FineGrainedLustre:
                    return localization.LocalePaperFinegrainedluster;
                case enumPaperSurfaces.Seda:
                    return localization.LocalePaperSeda;
                case enumPaperSurfaces.Lustre:
                    return localization.LocalePaperLuster;
                case enumPaperSurfaces.DeepMate:
                    return localization.LocalePaperDeepmate;
                case enumPaperSurfaces.HighGloss:
                    return localization.LocalePaperHighgloss;
                case enumPaperSurfaces.MateSeda:
                    return localization.LocalePaperMateseda;
                case enumPaperSurfaces.Metalico:
                    return localization.LocalePaperMetalico;
                case enumPaperSurfaces.DuraTrans:
                    return localization.LocalePaperDuratrans;
                case enumPaperSurfaces.SinPlastificar:
                    return localization.LocalePaperSinplastificar;
                default:
                    return "Desconocido";
            }
        }

        private string GetMarginString(int borderwith)
        {
            if (borderwith == 0)
                return localization.LocalePaperNoMargin;
            else
                return localization.LocalePaperMargin;
        }

        private void SelectDefaultPaperAndMargin(PrintProductCtrl prod)
        {
            // Paper must be chosen first: UpdateAvailableMargins reads the size control's
            // SelectedType, which SelectDefaultPaper sets on view.SelectedProduct.
            SelectDefaultPaper(prod);
            UpdateAvailableMargins(prod);
            SelectDefaultMargin();
        }

        private bool AreElementsVisibleForThisPrint(string strProdDescription)
        {
            foreach (Control c in view.pnlCopies.Controls)
            {
                if (c is PrintElementCtrl)
                {
                    PrintElementCtrl pe = c as PrintElementCtrl;
                    // Descriptions are compared exactly, without the trimming and lowering of
                    // GetUniqueDescription.
                    if (pe.producto.Descripcion == strProdDescription && pe.Visible)
                        return true;
                }
            }
            return false;
        }

        private void UpdateAvailableTypes(PrintProductCtrl productprint)
        {
            foreach (Control c in view.PanelPrintType.Controls)
            {
                if (c is PrintProductCtrl)
                {
                    PrintProductCtrl ppToPainting = (PrintProductCtrl)c;
                    if (ppToPainting != null && ppToPainting.ProductList != null && ppToPainting.ProductList.Count > 0)
                    {
                        // Every print in a paper-type control shares one IdPapel, so the first one
                        // stands for the control.
                        Print printtmp = (Print)ppToPainting.ProductList[0];
                        bool found = false;
                        foreach (Print p in productprint.ProductList)
                        {
                            found = printtmp.IdPapel == p.IdPapel;
                            if (found)
                                break;
                        }
                        
                        ppToPainting.Visible = found;

                        // A type hidden by the filter also loses its selection.
                        ppToPainting.Selected = ppToPainting.Selected && ppToPainting.Visible;
                    }
                }
            }
        }

        /// <summary>
        /// Shows only margins that exist for the chosen size together with its selected paper type.
        /// An exception raised while checking one print is logged, and that print is skipped.
        /// </summary>
        private void UpdateAvailableMargins(PrintProductCtrl productprint)
        {
            foreach (Control c in view.PanelMarginType.Controls)
            {
                if (c is PrintProductCtrl)
                {
                    PrintProductCtrl ppToPainting = (PrintProductCtrl)c;
                    if (ppToPainting != null && ppToPainting.ProductList != null && ppToPainting.ProductList.Count > 0)
                    {
                        Print printtmp = (Print)ppToPainting.ProductList[0];
                        bool found = false;
                        foreach (Print p in productprint.ProductList)
                        {
                            try
                            {
                            // Only prints with the selected paper type count. If a size has glossy
                            // with border 0 and matte with border 3, choosing glossy shows only
                            // the margin-0 control.
                            if (p.IdPapel == productprint.SelectedType.ProductPaperType)
                                found = (printtmp.Border == p.Border);
                            else
                                found = false;
                            if (found)
                                break;
                            }
                            catch (Exception err)
                            {
                                Trace.WriteLine(err.ToString());
                            }
                        }
                        ppToPainting.Visible = found;
                        ppToPainting.Selected = ppToPainting.Selected && ppToPainting.Visible;
                    }
                }
            }
        }

        private void UnselectPanelProducts(object sender, Panel panel)
        {
            // pnlCopies is hidden while the other controls are deselected and shown again
            // afterwards.
            view.pnlCopies.Visible = false;
            foreach (Control c in panel.Controls)
            {
                if (c != sender)
                {
                    if (c is PrintProductCtrl)
                    {
                        PrintProductCtrl ppc = (PrintProductCtrl)c;
                        if (ppc.Selected)
                        {
                            ppc.Selected = false;
                        }
                    }
                }
            }
            view.pnlCopies.Visible = true;
        }

        /// <summary>
        /// Keeps the current paper if it is still active. Otherwise the first active type is
        /// selected. The dropdown is opened and closed to refresh its display.
        /// </summary>
        private void SelectDefaultPaper(PrintProductCtrl prod)
        {
            Print p = view.SelectedType;
            bool IsSelected = false;
            foreach (Control c in view.PanelPrintType.Controls)
            {
                if (c is PrintProductCtrl)
                {
                    PrintProductCtrl ppToSelect = (PrintProductCtrl)c;
                    if (ppToSelect.Active)
                    {
                        if (ppToSelect.ProductList != null && ppToSelect.ProductList.Count > 0)
                        {
                            // The check compares references with the view's current type print,
                            // not paper ids.
                            IsSelected = ((Print)ppToSelect.ProductList[0]) == p;
                        }
                        if (IsSelected)
                        {
                            // the size chosen keeps the paper already selected
                            view.SelectedProduct.SelectedType = ppToSelect;
                            break;
                        }
                    }
                }
            }
            if (!IsSelected)
            {
                // When the current type is not found among the active ones, the first active type
                // is selected and shown in the dropdown.
                UnselectAllPanelProducts(view.PanelPrintType);
                foreach (Control c in view.PanelPrintType.Controls)
                {
                    if (c is PrintProductCtrl && ((PrintProductCtrl)c).Active)
                    {
                        ((PrintProductCtrl)c).Selected = true;
                        view.DropDownPaperType.Tag = (PrintProductCtrl)c; 
                        view.SelectedProduct.SelectedType = (PrintProductCtrl)c;
                        view.DropDownPaperType.Text = ((PrintProductCtrl)c).ProductDescription;

                        break;
                    }
                }
            }
            // Opening and closing the dropdown makes it redraw the new text.
            view.DropDownPaperType.DropDown();
            view.DropDownPaperType.CloseUp();
        }

        private void SetSelectedMargin(PrintProductCtrl margin)
        {
            foreach (Control c in view.PanelMarginType.Controls)
            {
                if (c == margin)
                {
                    ((PrintProductCtrl)c).Selected = true;

                    // Null args stop OnProductMarginSelected from calling back into
                    // OnPrintProductCtrl_ProductSelected, which is usually the caller.
                    OnProductMarginSelected((PrintProductCtrl) c, null);

                    break;
                }
            }
        }
        private void SetSelectedType(PrintProductCtrl type)
        {
            foreach (Control c in view.PanelPrintType.Controls)
            {
                if (c == type)
                {
                    ((PrintProductCtrl)c).Selected = true;

                    // Null args make OnProductTypeSelected only update the dropdown and selection,
                    // without re-running size selection.
                    OnProductTypeSelected((PrintProductCtrl)c, null);

                    break;
                }
            }
        }

        /// <summary>
        /// Same rule as SelectDefaultPaper, applied to the margin panel, without the dropdown
        /// refresh.
        /// </summary>
        private void SelectDefaultMargin()
        {
            Print p = view.SelectedMargin;
            bool IsSelected = false;
            foreach (Control c in view.PanelMarginType.Controls)
            {
                if (c is PrintProductCtrl)
                {
                    PrintProductCtrl ppToSelect = (PrintProductCtrl)c;
                    if (ppToSelect.Active)
                    {
                        if (ppToSelect.ProductList != null && ppToSelect.ProductList.Count > 0)
                        {
                            IsSelected = ((Print)ppToSelect.ProductList[0]) == p;
                        }
                        if (IsSelected)
                        {
                            // the size chosen keeps the border already selected
                            view.SelectedProduct.SelectedMargin = ppToSelect;
                            break;
                        }
                    }
                }
            }
            if (!IsSelected)
            {
                UnselectAllPanelProducts(view.PanelMarginType);
                foreach (Control c in view.PanelMarginType.Controls)
                {
                    if (c is PrintProductCtrl && ((PrintProductCtrl)c).Active)
                    {
                        ((PrintProductCtrl)c).Selected = true;
                        view.DropDownPaperMargin.Tag = (PrintProductCtrl)c; 
                        view.SelectedProduct.SelectedMargin = (PrintProductCtrl)c;
                        view.DropDownPaperMargin.Text = ((PrintProductCtrl)c).ProductDescription;

                        break;
                    }
                }
            }
        }

        private void UnselectAllPanelProducts(Panel panel)
        {

            foreach (Control c in panel.Controls)
            {
                if (c is PrintProductCtrl)
                {
                    PrintProductCtrl ppc = (PrintProductCtrl)c;
                    ppc.Selected = false;
                }
            }
        }

        private void RemoveAllCurrentItems()
        {
            ArrayList aElements = new ArrayList();

            // Only visible tiles, those of the current print, are collected.
            foreach (Control c in view.pnlCopies.Controls)
            {
                if (c is PrintElementCtrl)
                {
                    PrintElementCtrl element = c as PrintElementCtrl;
                    if (element.Visible)
                    {
                        aElements.Add(element);
                    }                    
                }
            }
            
            if (aElements.Count == 0)
                return;

            // Cancel leaves every tile in place.
            if (Message.ShowMessage(view, localization.LocaleDeleteSelectedImage, MessageType.LITERAL, localization.LocaleYes, localization.LocaleNon) == DialogResult.Cancel)
            {
                return;
            }

            // This local array hides the elements field for the rest of the method.
            PrintElementCtrl[] elements = (PrintElementCtrl[])aElements.ToArray(typeof(PrintElementCtrl));
            RemoveItems(elements);
            
        }

        private delegate void DroppedItemHandler(PrintElementCtrl element);

        /// <summary>
        /// Marshals onto the UI thread, because RunDropItems creates elements off it. The element's
        /// copies are added to the product total. The total is then overwritten with
        /// defaultnumberofcopies.
        /// </summary>
        private void AddDroppedItem(PrintElementCtrl element)
        {
            if(view.InvokeRequired)//You ARE calling from another thread
            {
                // Invoke runs the same method on the UI thread and waits, so the tile is in the
                // panel before RunDropItems moves on.
                DroppedItemHandler froggyStyle= new DroppedItemHandler(AddDroppedItem);
                object[] args = { element };
                view.Invoke(froggyStyle, args);
            }
            else
            {
                // Throws if an element with the same image Id is already present.
                elements.Add(element.idi.Id, element);
                view.pnlCopies.Controls.Add(element);
                if (CantidadCopiasPorProducto.ContainsKey(element.producto.CodigoProducto))
                    CantidadCopiasPorProducto[element.producto.CodigoProducto] =
                        (int) CantidadCopiasPorProducto[element.producto.CodigoProducto] + (element.Copias - element.CopiasOld); else
                    CantidadCopiasPorProducto.Add(element.producto.CodigoProducto, element.Copias);
                // The product total is then replaced with the default count, and a tile that fails
                // quality is set to 0 copies.
                NewSingleImageQuantityUpdate(element, defaultnumberofcopies);
            }
        }

        private delegate void VoidDelegate();

    	private void StartRunDropItems()
    	{
			if (view.InvokeRequired)
			{
				VoidDelegate froggyStyle = new VoidDelegate(StartRunDropItems);
				view.Invoke(froggyStyle, null);
				return;
			}

            // The flow manager is detached and layouts are suspended so adding many tiles does not
            // re-layout each time.
            view.ufmCopiesManager.ContainerControl = null;
            view.ufmCopiesManager.SuspendLayout();
            view.pnlCopies.SuspendLayout();
            HideDragAndDropHelp();
    	}

		/// <summary>
		/// Autoscroll is switched off around ResumeLayout so the tiles repack without gaps, then
		/// switched back on.
		/// </summary>
		private void EndRunDropItems()
		{
			if (view.InvokeRequired)
			{
				VoidDelegate froggyStyle = new VoidDelegate(EndRunDropItems);
				view.Invoke(froggyStyle, null);
				return;
			}

            // The flow manager is reattached and resumed before the panel, so the new tiles are
            // positioned in one pass.
            view.ufmCopiesManager.ContainerControl = view.pnlCopies;
            view.ufmCopiesManager.ResumeLayout();
            //Se desactiva el Autoscroll para recolocar todas las vistas de las imagenes
            //sin dejar ningun hueco y luego se vuelve a activar.
            view.pnlCopies.AutoScroll = false;
            view.pnlCopies.ResumeLayout();
            view.pnlCopies.AutoScroll = true;
            view.pnlCopies.Visible = true;
            view.pnlCopies.Focus();

            UpdateDragAndDropHelp();
		}

		/// <summary>
		/// Order of choice: the control's selected print, then its first product, then the current
		/// print when no control is given.
		/// </summary>
		private Print GetCurrentPrint(PrintProductCtrl printProduct)
		{
			Print print = this.thePrint;
			if(printProduct!=null)
			{
				if (printProduct.selectedPrint != null)
				{
					print = printProduct.selectedPrint;
				}
				else
				{
					// A control with no selected print falls back to its first product, which
					// needs a non-empty ProductList.
					print = (Print)printProduct.ProductList[0];
				}
			}
			return print;
		}
        
		/// <summary>
		/// Builds catalog data for one image. The output path is imx plus the image number padded
		/// to 8 digits, so 7 gives imx00000007 with the original extension. It goes in the order's
		/// IOF folder, or in the send folder for the dealer order number. Returns null on any
		/// exception, or when a TIFF conversion fails.
		/// </summary>
		private Fenvavik.ImageAlbum.Catalogacion.Imagenes.InfoPicture ConstructSinglePrintCatalog(ref string path, int image, int iId, bool checkExtension)
		{
			Fenvavik.ImageAlbum.Catalogacion.Imagenes.InfoPicture photo;

			try
			{
                string tex = null;

				string extension = System.IO.Path.GetExtension(path);
				string filename = System.IO.Path.GetFileName(path);
                // The IOF folder is used when it exists; otherwise the send folder combined with
                // the dealer order number.
                string folder = order.IOFPath;
                if (System.IO.Directory.Exists(folder) == false)
                    folder = System.IO.Path.Combine(iDeskConstants.GetSendFolderPath(), order.DealerOrderNumber);
				
				string destin = System.IO.Path.Combine(folder, string.Format("imx{0:D8}{1}", image, extension));

				photo = new Fenvavik.ImageAlbum.Catalogacion.Imagenes.InfoPicture();

				// Date and info come from the source file. Width and Height are filled through the
				// ref arguments.
				photo.Date = improc.ObtainDate(path);
				photo.Id = iId;
                if (improc.GetImageInfo(path, ref photo.Width, ref photo.Height, ref tex))
				{
					photo.IsCorrupt = false;
					photo.IsDownloaded = false;
					photo.IsPhoto = true;
					photo.IsUsable = true;
				}
				else
				{
					// Unreadable images are still catalogued but marked corrupt and not usable.
					photo.IsCorrupt = true;
					photo.IsDownloaded = true;
					photo.IsPhoto = false;
					photo.IsUsable = false;
				}

				photo.Key = filename;
				photo.MediaNum = 1;
				// MPixels holds the plain pixel count: 4000 x 3000 stores 12,000,000.
				photo.MPixels = photo.Height*photo.Width;
				photo.OriginalPath = path;
				photo.OriginalExtension = extension;
				photo.Original = path;
				photo.Screen = destin;
				photo.Stamp = destin;
				// A file missing at this point throws here, and the catch returns null.
				photo.Size = new System.IO.FileInfo(path).Length;

				if (checkExtension)
				{
					bool converted = false;
					string source = path;
					string fname = Path.GetFileName(path);
					// Same timestamped temp folder scheme as Add More; RunDropItems passes false,
					// so it is skipped on drops.
					string name = Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + Path.DirectorySeparatorChar + "Fenvavik_temp" + Path.DirectorySeparatorChar + "imxtemp_" + System.DateTime.Now.ToString("yyMMddHHmmssff");
					name = Path.Combine(name, fname);
					string dirname = Path.GetDirectoryName(name);

					if (!Directory.Exists(dirname))
						Directory.CreateDirectory(dirname);
					if (File.Exists(name))
					{
						try
						{
							File.Delete(name);
						}
						catch{}
					}

                    bool bOk = ConvertAnyImageToJPG(source, ref name, out converted);
					if (converted)
					{
						if (bOk)
						{
							// After a successful conversion the catalogue points Original at the
							// JPEG in the temp folder.
							photo.Original = name;
						}
						else
						{
							//Hubo un error al intentar convertir una imagen no valida
							return null;
						}
					}

				}

				return photo;
			}
			catch
			{
				return null;
			}
		}

        /// <summary>
        /// Only .tif/.tiff files are converted. destinFile is changed to .jpg and GDI+ is tried
        /// first, then LEADTOOLS. converted tells whether a conversion was attempted; the return
        /// value tells whether it succeeded.
        /// </summary>
        private bool ConvertAnyImageToJPG(string sourceFile, ref string destinFile, out bool converted)
        {
            bool bConverted = false;
            converted = false;

            // The extension is lowered, so ".TIF" and ".Tiff" are converted too.
            string ext = System.IO.Path.GetExtension(sourceFile).ToLower();
            if (ext == ".tif" || ext == ".tiff")
            {
                converted = true;
                // destinFile becomes .jpg before either attempt, so the caller sees the .jpg name
                // even when both attempts fail.
                destinFile = System.IO.Path.ChangeExtension(destinFile, ".jpg");
                try
                {
                    using (Bitmap bitmap = new Bitmap(sourceFile))
                    {
                        bitmap.Save(destinFile, System.Drawing.Imaging.ImageFormat.Jpeg);
                        bConverted = true;
                    }
                }
                catch
                {
                    try
                    {
                        // LEADTOOLS is tried through improc only when GDI+ could not read or save
                        // the file.
                        using (IRasterImage rimage = improc.LoadImage(sourceFile))
                        {
                            improc.SaveAsJpeg(rimage, destinFile, 2, rimage.BitsPerPixel);
                            bConverted = true;
                        }
                    }
                    catch
                    {
                    }

                }
            }
            return bConverted;
        }

        /// <summary>
        /// Runs on the wait-form thread. Each image that passes quality becomes a PrintElementCtrl.
        /// It is catalogued and added to the tables, then to the panel through AddDroppedItem; an
        /// image that cannot be catalogued is listed with the rejected ones. The results are always
        /// published and the layout always resumed.
        /// </summary>
        private void RunDropItems()
		{
			// Layout suspension runs on the UI thread before any tile is created.
			StartRunDropItems();
			bool bOK=true;

            ImageDisplayInfo[] imas = (ImageDisplayInfo[])IDeskWaitForm.GetParam(0);
            PrintProductCtrl printProduct = (PrintProductCtrl)IDeskWaitForm.GetParam(1);

            ArrayList correctimages = new ArrayList();
            ArrayList invalidimage = new ArrayList();
            
            try
            {
                //CATALOG OF IMAGES
                Print print = GetCurrentPrint(printProduct);

                int count = 0;
                foreach (ImageDisplayInfo ima in imas)
                {
                    count++;
                    IDeskWaitForm.Message =
                        string.Format("{0} / {1}", count, imas.Length);
                    // After a cancel the tiles already added stay; the rest of the batch is
                    // skipped.
                    if (IDeskWaitForm.Cancelled)
                    {
                        IDeskWaitForm.Message = translator.Literal("SendOrderCancelling");
                        break;
                    }

                    if (!ImageProcessing.HasEnoughQualityStatic(ima.Width, ima.Height, print.ErrDPI, print.Width, print.Height))
                    {
                        invalidimage.Add(ima.Name);
                        continue;
                    }

                    // Ids come from the persistent table's count, so they rise by one with each
                    // image added there.
                    ima.Id = hashImagesPersistant.Count + 1;
                    // A duplicate Id makes Add throw; the outer catch then ends the batch, and the
                    // finally block still publishes results.
                    selectedPictures.Add(ima.Id, ima);

                    PrintElementCtrl ces = new PrintElementCtrl(ima, print, localization,softwareConfig);
                    ces.Location = new Point(3000, 3000);
                    ces.Copias = defaultnumberofcopies;
                    ces.Prints = prints;
                    ces.Idioma = localization;
                    // The screen path is workPath plus the viewer's name for the picture.
                    ces.ScreenPath = workPath + "\\" + ima.Name;
                    ces.AllowUserManualAdjust = allowUserManualAdjust;
                    ces.ProdAdjust.PaperAdjust = DefaultPrintAdjustMode;
                    ces.DefaultPrintAdjustMode = DefaultPrintAdjustMode;
                    ces.producto = print;
                    // IndexPosition is the images count before this image is added, so positions
                    // run 0, 1, 2 in drop order.
                    ces.IndexPosition = images != null ? images.Count : 0;
                    ces.PaperColor = appearance.AppPrintViewer_PaperColor.getColor();
                    ces.PaperBorderColor = appearance.AppPrintViewer_PaperBorderColor.getColor();
                    ces.OnModifySingleProduct += new PrintElementCtrl.ONModifySingleProduct(this.OnPrintElement_ModifySingleProduct);
                    ces.OnEditClick += new PrintElementCtrl.ONEditClick(this.OnPrintElement_EditClick);
                    ces.OnRemoveItemClick += new PrintElementCtrl.ONRemoveClick(this.OnPrintElement_RemoveItemClick);

                    string path = ces.idi.OriginalFilePath;
                    // The Id is both the catalogue number, which names the file imx00000007 for Id
                    // 7, and the catalogue id.
                    InfoPicture ipict = ConstructSinglePrintCatalog(ref path, ces.idi.Id,ces.idi.Id, false);
                    if (ipict == null)
                    {
                        selectedPictures.Remove(ima.Id);
                        invalidimage.Add(ima.Name + " (" + translator.Literal("MSGErrorLoadingImage") + ")");
                        continue;
                    }
                    // The tile takes the catalog name as its Name, which CalculateOrder later
                    // matches against frame ImageIDs, and the IOF path as FilePath, where
                    // rendering writes.
                    ces.idi.OriginalFilePath = path;
                    ces.idi.Name = Path.GetFileName(ipict.Screen);
                    ces.idi.OriginalName = Path.GetFileName(ipict.OriginalPath);
                    ces.idi.FilePath = ipict.Screen;
                    ces.idi.OriginalFilePath = ipict.Original;
                    ces.idi.Width = ipict.Width;
                    ces.idi.Height = ipict.Height;

                    correctimages.Add(ces);

                    // Both tables gain the image only after cataloguing succeeded, so a rejected
                    // image leaves no trace in them.
                    images.Add(ima.Id, ima);
                    hashImagesPersistant.Add(ces.idi.Id, ces.idi);

                    // The short pause after each tile lets the form repaint the new tile before
                    // the next one.
                    AddDroppedItem(ces);
                    // The short pause lets the form repaint between added tiles.
                    Thread.Sleep(10); //Hace falta para refrescar el formulario y las vistas de las imagenes
                }
            }
			catch{}
            finally
            {
                // Result 0 holds the created controls and result 1 the rejected names, read back
                // by DropItems.
                IDeskWaitForm.SetResults(correctimages, invalidimage);
                IDeskWaitForm.Stop(bOK);
                // Layout is resumed after the wait form stops, even when the batch failed or was
                // cancelled.
                EndRunDropItems();
            }
		}

        #region Render Images

        /// <summary>
        /// Renders optimized JPEGs for every element with copies, under a progress form.
        /// Cancellation returns false without a message. On failure the bad file names are listed;
        /// on success the temp conversions are deleted.
        /// </summary>
        private bool RenderPrints()
        {
            bool bOk = false;
            bool bAbortOnError = false;
            // The two flags reach RunRenderPrints as parameters 0 and 1.
            bool bRenderizarCopias = true;

            view.Cursor = Cursors.WaitCursor;

            IDeskProgressForm.ShowTitle = true;
            IDeskProgressForm.ShowMessage = true;
            IDeskProgressForm.ShowCancelButton = true;

            IDeskProgressForm.Start(view, translator.Literal("cancel"), translator.Literal("SendOrderProcessing"), "",
            new ProgressProcess(RunRenderPrints), bAbortOnError, bRenderizarCopias);

            view.Cursor = Cursors.Default;
            bOk = IDeskProgressForm.ProcessResult;

            // A cancelled render shows no message and keeps the temp conversions.
            if (IDeskProgressForm.Cancelled)
                return false;

            // Results 0 to 2 are the error text, the summary text and the failed file list,
            // published by RunRenderPrints.
            string errormessage = (string)IDeskProgressForm.GetResults(0);
            string finalresult = (string)IDeskProgressForm.GetResults(1);
            ArrayList badimages = (ArrayList)IDeskProgressForm.GetResults(2);

            TraceLog(order, "RenderPrints", "FIN renderizado copias resultado: {0}", bOk);

            if (!bOk)
            {
                if (bAbortOnError)
                {
                    Message.ShowMessage(view, errormessage, MessageType.LITERAL, translator.Literal("accept"));
                }
                else
                {
                    // The summary is extended with up to 16 failed file names.
                    string badimageslist = GetBadImagesList(badimages);
                    if (badimageslist != "")
                        finalresult = finalresult + "\r\n" + badimageslist;
                    Message.ShowMessage(view, finalresult, MessageType.LITERAL, translator.Literal("accept"));

                }
            }
            else
            {
                // Temp conversions are deleted only after every tile rendered.
                DeleteTempImages();
            }
            return bOk;
        }

        private void RunRenderPrints()
        {
            string errormessage = "";
            // The summary starts with the export error header, and each failure adds detail below
            // it.
            string finalresult = translator.Literal("SavedAlbumsMSGExportError") + Environment.NewLine;
            bool brunOK = true;
            bool abortOnError = false;
            bool bRenderizarCopias = true;
            ArrayList badimages = new ArrayList();
            try
            {
                TraceLog(order, "RenderPrints", "Inicio renderizado copias. Copias a renderizar : {0}", elements != null ? elements.Values.Count : -1);

                abortOnError = (bool)IDeskProgressForm.GetParam(0);
                bRenderizarCopias = (bool)IDeskProgressForm.GetParam(1);
                IDeskProgressForm.Message = translator.Literal("MSGPrepareToCopyImages");
                IDeskProgressForm.Progress = 0;
                string text = translator.Literal("OptimizationProcess") + " [{0}/{1}]: {2}";
                // The total counts every tile, so tiles with no copies still advance numimage
                // though nothing is rendered for them.
                int totaImages = this.Elements.Values.Count;
                int numimage = 0;
                foreach (PrintElementCtrl pe in this.Elements.Values)
                {
                    if (IDeskProgressForm.Cancelled)
                    {
                        brunOK = false;
                        break;
                    }
                        
                    numimage++;
                    if (pe.Copias > 0)
                    {
                        string msg = String.Format(text, numimage, totaImages, Path.GetFileName(pe.idi.OriginalFilePath));
                        TraceLog(order, "RenderPrintElement", msg);
                        IDeskProgressForm.Message = msg;
                        // Counts one step ahead, so the last image reports (n+1)*100/n and the bar
                        // can pass 100 before Stop sets it.
                        IDeskProgressForm.Progress = (int)(((numimage+1) * 100.0) / totaImages);
                        // The IOF folder is created if missing; a failure to create it ends the
                        // whole render.
                        string folder = Path.GetDirectoryName(pe.idi.FilePath);
                        if (!Directory.Exists(folder))
                        {
                            try
                            {
                                Directory.CreateDirectory(folder);
                            }
                            catch (Exception e)
                            {
                                brunOK = false;
                                TraceException(e, "RenderPrints");
                                errormessage = translator.Literal("SendOrderError1") + " " + folder;
                                finalresult = errormessage;
                                TraceError(order, "RenderPrints", "Renderizado copias Error {0} Fichero: {1}", errormessage, pe.idi.OriginalFilePath);
                                break;
                            }
                        }
                        if (RenderPrintElement(pe, ref errormessage))
                        {
                            //Necesario cambiar los nombre en la tabla de frames
                            foreach (Frame fr in order.FrameList)
                            {
                                // After a render the frame whose ImageID is the tile's file name
                                // is renamed to the .jpg name: imx00000007.png becomes
                                // imx00000007.jpg.
                                if (fr.ImageID == Path.GetFileName(pe.idi.FilePath))
                                {
                                    pe.idi.FilePath = Path.ChangeExtension(pe.idi.FilePath, ".jpg");
                                    fr.ImageID = Path.GetFileName(pe.idi.FilePath);
                                    break;
                                }
                            }

                        }
                        else
                        {
                            // A failed tile is listed and marked, and rendering continues unless
                            // abortOnError is set.
                            badimages.Add(pe.idi.OriginalFilePath);
                            brunOK = false;
                            if (bRenderizarCopias)
                                pe.RenderError = true;
                            TraceError(order, "RenderPrints", "Renderizado copias Error {0} Fichero: {1}", errormessage, pe.idi.OriginalFilePath);
                            if (abortOnError)
                                break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // An unexpected exception replaces the error text with a connection caption.
                brunOK = false;
                errormessage = translator.Literal("DowloadCatatalog_CaptionNoConnection");
                TraceException(e, "RenderPrints");
            }
            finally
            {
                // Progress, stop and results are set on every path, so RenderPrints always finds
                // its three results.
                IDeskProgressForm.Progress = 100;
                IDeskProgressForm.Stop(brunOK);
                IDeskProgressForm.SetResults(errormessage, finalresult, badimages);
            }
        }

        /// <summary>
        /// Lists file names separated by commas. At most 16 names are shown, with " ... " appended
        /// if there are more. The comma is skipped before the 15th name, so the last two names run
        /// together.
        /// </summary>
        private string GetBadImagesList(ArrayList badImages)
        {
            StringBuilder s = new StringBuilder();
            int maximo = 15;
            // Example: three failed files give "a.jpg, b.jpg, c.jpg" with no trailing comma.
            for (int i = 0; i < badImages.Count; i++)
            {
                if (i > maximo)
                {
                    s.Append(" ... ");
                    break;
                }
                string name = Path.GetFileName((string)badImages[i]);
                s.Append(name);
                if ((i < (badImages.Count - 1)) && (i < maximo - 1))
                    s.Append(", ");
            }
            return s.ToString();
        }

        /// <summary>
        /// Applies any edit commands, scales the image for its print size and adjust, then saves it
        /// as a 24-bit JPEG next to FilePath. The raster image is disposed on every path.
        /// </summary>
        private bool RenderPrintElement(PrintElementCtrl element, ref string message)
        {
            IRasterImage rasterimage = null;

            try
            {
                // Edit commands run first; a command failure stops the render with its message.
                if (!RenderPrintComands(element, ref message, ref rasterimage))
                    return false;

                //Si no hay comandos de Edicion cargar la imagen
                if (rasterimage == null)
                {
                    try
                    {
                        // Without edit commands the original file is loaded; a load failure leaves
                        // rasterimage null and sets the message.
                        rasterimage = improc.LoadImage(element.idi.OriginalFilePath);
                    }
                    catch (Exception)
                    {
                        message = String.Format(translator.Literal("ERRORPRINT_CannotTransform"),Path.GetFileName (element.idi.OriginalFilePath));
                    }
                }

                if (rasterimage == null)
                    return false;

                int width, height;
                // GetReescaledSize returns false when no downscale is needed, and the image is
                // then saved at its own size.
                if (GetReescaledSize(element.producto, element.ProdAdjust.PaperAdjust, rasterimage.Width, rasterimage.Height, out width, out height))
                {
                    try
                    {
                        improc.Scale(rasterimage, width, height);
                    }
                    catch (Exception)
                    {
                        message = String.Format(translator.Literal("ERRORPRINT_CannotTransform"), Path.GetFileName(element.idi.OriginalFilePath));
                        return false;
                    }
                }

                try
                {
                    // Quality rises as NivelOptimizacion falls: level 0 gives 2+253=255 and level
                    // 100 gives 2. For example, level 50 gives 2+126=128.
                    int quality = 2 + (int)(Math.Floor(2.53 * (100 - element.producto.NivelOptimizacion)));
                    // The JPEG goes next to FilePath with a .jpg extension, which RunRenderPrints
                    // then writes into the frame.
                    string destin = Path.ChangeExtension(element.idi.FilePath, ".jpg");
                    improc.SaveAsJpeg(rasterimage, destin, quality, 24);
                }
                catch (Exception)
                {
                    message = String.Format(translator.Literal("ERRORPRINT_CannotSave"), Path.GetFileName(element.idi.OriginalFilePath));
                    return false;
                }
            }
            finally
            {
                if (rasterimage != null)
                {
                    ((IDisposable)rasterimage).Dispose();
                }
            }
            return true;
        }

        /// <summary>
        /// Returns true with rasterimage left null when there are no edit commands, so the caller
        /// loads the original. A command failure returns false with the message set.
        /// </summary>
        private bool RenderPrintComands(PrintElementCtrl element, ref string message, ref IRasterImage rasterimage)
        {
            rasterimage = null;
            if (element != null && element.EditCommands != null && element.EditCommands.Count > 0)
            {
                Bitmap resultbitmap = null;
                try
                {
                    // This local processor replaces the field of the same name within this method
                    // and carries the advanced-color flag.
                    EditImageProcess improc = new EditImageProcess(element.idi.OriginalFilePath, bAdvancedColor);
                    improc.AddCommands(element.EditCommands);
                    // When the commands also return a bitmap, the raster result is disposed and
                    // rebuilt from that bitmap.
                    rasterimage = improc.ExecuteCommands(ref resultbitmap);
                    if (rasterimage != null)
                    {
                        if (resultbitmap != null)
                        {
                            ((IDisposable)rasterimage).Dispose();
                            rasterimage = new RasterImage(resultbitmap);
                        }
                        return true;
                    }
                    else
                    {
                        message = String.Format(translator.Literal("ERRORPRINT_CannotTransform"), Path.GetFileName(element.idi.OriginalFilePath));
                    }
                }
                catch (Exception)
                {
                    message = String.Format(translator.Literal("ERRORPRINT_CannotTransform"), Path.GetFileName(element.idi.OriginalFilePath));
                }
                finally
                {
                    if (resultbitmap != null)
                        resultbitmap.Dispose();
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// The target size in pixels is the print size in millimetres converted at MinDPI. For
        /// example, 150 mm at 300 dpi gives 150/25.4*300 ≈ 1772 px. Returns false, leaving the size
        /// unchanged, when no downscale is needed. Anything other than "FILL" is treated as fit.
        /// </summary>
        private bool GetReescaledSize(Print product, string adjust, int srcWidth, int srcHeight, out int destWidth, out int destHeight)
        {
            destWidth = srcWidth;
            destHeight = srcHeight;

            double destWidth2 = (product.Width / 25.4) * product.MinDPI;
            double destHeight2 = (product.Height / 25.4) * product.MinDPI;
            double scalefactor = 0;
            if (adjust == "FILL")
            {
                scalefactor = GetScaleFactorForFill(srcWidth, srcHeight, destWidth2, destHeight2);
            }
            else
            {
                scalefactor = GetScaleFactorForFit(srcWidth, srcHeight, destWidth2, destHeight2);
            }

            // A zero factor means the source already fits the print, so the size is left
            // unchanged.
            if (scalefactor != 0)
            {
                // Fit on 4000x3000 into 1772x1181 uses 2.54 and gives 1574x1181; fill uses about
                // 2.26 and gives about 1771x1328, covering the print.
                destWidth = (int)(srcWidth / scalefactor);
                destHeight = (int)(srcHeight / scalefactor);
                return true;
            }

            return false;

        }

        /// <summary>
        /// Matches source and target orientation. Of the two ratios, those below 1 are pushed out
        /// to Int32.MaxValue, and the smaller remaining ratio is taken so the short side still
        /// covers the print. For example, 4000x3000 into 1772x1181 takes min(2.26, 2.54) = 2.26.
        /// </summary>
        private double GetScaleFactorForFill(double srcWidth, double srcHeight, double destWidth, double destHeight)
        {
            double scalefactor = 0;
            double scalefactor1 = 0;
            double scalefactor2 = 0;
            if (srcWidth > srcHeight)
            {
                if (destWidth > destHeight)
                {
                    // Scaling happens only when the source exceeds the target on at least one side
                    // of the same orientation.
                    if (srcWidth > destWidth || srcHeight > destHeight)
                    {
                        //debe escalarse la imagen
                        scalefactor1 = srcWidth / destWidth;
                        scalefactor2 = srcHeight / destHeight;
                        // A ratio below 1 means that side is already smaller than the target, so
                        // it is pushed out of the minimum.
                        scalefactor1 = scalefactor1 < 1 ? Int32.MaxValue : scalefactor1;
                        scalefactor2 = scalefactor2 < 1 ? Int32.MaxValue : scalefactor2;
                        scalefactor = Math.Min(scalefactor1, scalefactor2);
                    }
                }
                else
                {
                    // A landscape source on a portrait target compares crossed sides: 4000x3000
                    // into 1181x1772 uses 4000/1772 and 3000/1181.
                    if (srcWidth > destHeight || srcHeight > destWidth)
                    {
                        //debe escalarse la imagen
                        scalefactor1 = srcWidth / destHeight;
                        scalefactor2 = srcHeight / destWidth;
                        scalefactor1 = scalefactor1 < 1 ? Int32.MaxValue : scalefactor1;
                        scalefactor2 = scalefactor2 < 1 ? Int32.MaxValue : scalefactor2;
                        scalefactor = Math.Min(scalefactor1, scalefactor2);
                    }
                }
            }
            else
            {
                if (destWidth > destHeight)
                {
                    if (srcWidth > destHeight || srcHeight > destWidth)
                    {
                        //debe escalarse la imagen
                        scalefactor1 = srcWidth / destHeight;
                        scalefactor2 = srcHeight / destWidth;
                        scalefactor1 = scalefactor1 < 1 ? Int32.MaxValue : scalefactor1;
                        scalefactor2 = scalefactor2 < 1 ? Int32.MaxValue : scalefactor2;
                        scalefactor = Math.Min(scalefactor1, scalefactor2);
                    }
                }
                else
                {
                    if (srcWidth > destWidth || srcHeight > destHeight)
                    {
                        //debe escalarse la imagen
                        scalefactor1 = srcWidth / destWidth;
                        scalefactor2 = srcHeight / destHeight;
                        scalefactor1 = scalefactor1 < 1 ? Int32.MaxValue : scalefactor1;
                        scalefactor2 = scalefactor2 < 1 ? Int32.MaxValue : scalefactor2;
                        scalefactor = Math.Min(scalefactor1, scalefactor2);
                    }
                }
            }
            return scalefactor;
        }

        /// <summary>
        /// Fit takes the larger ratio so both sides fit inside the print. For example, 4000x3000
        /// into 1772x1181 takes max(2.26, 2.54) = 2.54, giving 1574x1181. A target of the photo's
        /// orientation compares directly, one of the other orientation is crossed.
        /// </summary>
        private double GetScaleFactorForFit(double srcWidth, double srcHeight, double destWidth, double destHeight)
        {
            double scalefactor = 0;
            double scalefactor1 = 0;
            double scalefactor2 = 0;
            if (srcWidth > srcHeight)
            {
                if (destWidth > destHeight)
                {
                    if (srcWidth > destWidth || srcHeight > destHeight)
                    {
                        //debe escalarse la imagen
                        scalefactor1 = srcWidth / destWidth;
                        scalefactor2 = srcHeight / destHeight;
                        scalefactor = Math.Max(scalefactor1, scalefactor2);
                    }
                }
                else
                {
                    if (srcWidth > destHeight || srcHeight > destWidth)
                    {
                        //debe escalarse la imagen
                        scalefactor1 = srcWidth / destHeight;
                        scalefactor2 = srcHeight / destWidth;
                        scalefactor = Math.Max(scalefactor1, scalefactor2);
                    }
                }
            }
            else
            {
                // Portrait and square sources compare directly only with a portrait target; a
                // landscape or square target uses the crossed sides.
                if (destWidth < destHeight)
                {
                    if (srcWidth > destWidth || srcHeight > destHeight)
                    {
                        //debe escalarse la imagen
                        scalefactor1 = srcWidth / destWidth;
                        scalefactor2 = srcHeight / destHeight;
                        scalefactor = Math.Max(scalefactor1, scalefactor2);
                    }
                }
                else
                {
                    if (srcWidth > destHeight || srcHeight > destWidth)
                    {
                        //debe escalarse la imagen
                        scalefactor1 = srcWidth / destHeight;
                        scalefactor2 = srcHeight / destWidth;
                        scalefactor = Math.Max(scalefactor1, scalefactor2);
                    }
                }
            }
            return scalefactor;
        }

        #endregion

        #region Trace

        private void TraceOrder(Order order)
        {
        }

        /// <summary>
        /// Log lines are prefixed with the dealer order number, or "??" when there is no order.
        /// </summary>
        private void TraceLog(Order order, string functionname, string message, params object[] list)
        {
            // The order prefix is added in front of the format string before it goes to the base
            // overload.
            string s = "[" + (order != null ? order.DealerOrderNumber : "??") + "]: ";
            message = s + message;
            TraceLog(functionname, message, list);
        }
        private void TraceLog(string functionname, string message, params object[] list)
        {
            // The message is always passed to string.Format, even with no arguments.
            IxTrace.WriteLog(string.Format(message, list), TraceLevel.Verbose, TraceType.TraceLog, FILE_NAME, functionname, CLASS_NAME);
        }
        private void TraceLogInit(string functionname, string message, params object[] list)
        {
            IxTrace.WriteLog(string.Format(message, list), TraceLevel.Verbose, TraceType.TraceLogInit, FILE_NAME, functionname, CLASS_NAME);
        }
        private void TraceLogEnd(string functionname, string message, params object[] list)
        {
            IxTrace.WriteLog(string.Format(message, list), TraceLevel.Verbose, TraceType.TraceLogEnd, FILE_NAME, functionname, CLASS_NAME);
        }
        private void TraceLog(string functionname, TraceLevel tracelevel, TraceType tracetype, string message, params object[] list)
        {
            IxTrace.WriteLog(string.Format(message, list), tracelevel, tracetype, FILE_NAME, functionname, CLASS_NAME);
        }

        private void TraceError(Order order, string functionname, string message, params object[] list)
        {
            string s = "[" + (order != null ? order.DealerOrderNumber : "??") + "]: ";
            message = s + message;
            TraceError(functionname, message, list);
        }
        private void TraceError(string functionname, string message, params object[] list)
        {
            // Errors use WriteLogAndError at the Error level with type Error.
            IxTrace.WriteLogAndError(string.Format(message, list), TraceLevel.Error, TraceType.Error, FILE_NAME, functionname, CLASS_NAME);
        }

        private void TraceWarning(Order order, string functionname, string message, params object[] list)
        {
            string s = "[" + (order != null ? order.DealerOrderNumber : "??") + "]: ";
            message = s + message;
            TraceWarning(functionname, message, list);
        }

        private void TraceWarning(string functionname, string message, params object[] list)
        {
            IxTrace.WriteLog(string.Format(message, list), TraceLevel.Warning, TraceType.Warning, FILE_NAME, functionname, CLASS_NAME);
        }

        private void TraceException(Order order, System.Exception ex, string functionname)
        {
            // The exception overload with an order passes "Pedido [number]" as its only message
            // text.
            string s = "Pedido [" + (order != null ? order.DealerOrderNumber : "??") + "]";
            string msg = s;
            TraceException(ex, functionname, msg);
        }
        private void TraceException(System.Exception ex, string functionname)
        {
            // Exceptions here are written without showing a dialog.
            bool showdialog = false;
            IxTrace.WriteLog(ex.Message, TraceLevel.Error, TraceType.Error, FILE_NAME, functionname, CLASS_NAME);
            IxTrace.WriteException(ex, showdialog);
        }
        private void TraceException(System.Exception ex, string functionname, bool showdialog)
        {
            IxTrace.WriteLog(ex.Message, TraceLevel.Error, TraceType.Error, FILE_NAME, functionname, CLASS_NAME);
            IxTrace.WriteException(ex, showdialog);
        }
        private void TraceException(System.Exception ex, string functionname, bool showdialog, string message, params object[] list)
        {
            IxTrace.WriteLog(string.Format(message, list) + "\r\n" + ex.Message, TraceLevel.Error, TraceType.Error, FILE_NAME, functionname, CLASS_NAME);
            IxTrace.WriteException(string.Format(message, list), ex, showdialog);
        }
        private void TraceException(System.Exception ex, string functionname, string message, params object[] list)
        {
            bool showdialog = false;
            IxTrace.WriteLog(string.Format(message, list) + "\r\n" + ex.Message, TraceLevel.Error, TraceType.Error, FILE_NAME, functionname, CLASS_NAME);
            IxTrace.WriteException(string.Format(message, list), ex, showdialog);
        }

        private void TraceException(Order order, System.Exception ex, string functionname, string message, params object[] list)
        {
            string s = "[" + (order != null ? order.DealerOrderNumber : "??") + "]: ";
            message = s + message;
            TraceException(ex, functionname, message, list);
        }
        #endregion

        #endregion
    }
}
