/*
 * Handles the user-interface events of an order workflow: moving between print elements in the
 * print editor, sending, saving or cancelling an order from the output view, cart actions (adding
 * products, upselling, editing a job, finishing), callbacks from the send-order manager,
 * price-list selection, and the startup sequence. The handlers share the partial class's state,
 * mainly myOrder, activeElement, mySelection, bAddingMoreProducts, bResending and oConfig, and
 * change screens through ShowView. When online with the web service enabled, an order status
 * change first goes through RunChangeOrderStatus under the wait form, and only then is written
 * locally with dbOrderManager.ChangeOrderStatus. Init runs its loading steps in a fixed order and
 * returns false at the first one that fails.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

using fenvavik.PRBDManager;
using fenvavik.ManagementWebServices;
using fenvavik.iDesk;
using fenvavik.iDesk.Common.Constants;

using fenvavik.CommonControls;
using fenvavik.UpdaterWebServices;
using fenvavik.OrderManager;
using fenvavik.utils.MultiLanguage;

using fenvavik.OrderModel;
using fenvavik.ProductModel.Products;
using fenvavik.ProductModel;

namespace fenvavik.iDesk 
{
    public partial class WorkFlowNew
    {
        #region EVENTS

        // Print
        private void OnViewPrint_ElementEditClick(PrintElementCtrl element)
        {
            // The outer try only reports unexpected errors; the finally restores the cursor on
            // every path, including the early return from the inner catch.
            try
            {
                // The wait cursor stays on while the editor copies settings and loads the element,
                // which may read an image from disk.
                myForm.Cursor = Cursors.WaitCursor;

                // Quitamos o ponemos la opción de color en función de si hay más de una imagen y de si se pueden editar
                oPrintEditorControl.AdvancedColor = oPrintControl.AdvancedColor;

                // Pasaasmos parámetros y configuraciones
                oPrintEditorControl.DefaultPrintAdjustMode = oPrintControl.DefaultPrintAdjustMode;
                // Settings are copied from the print list on every edit, so the editor always
                // reflects the list's current configuration rather than values from an earlier
                // session.
                oPrintEditorControl.AllowUserManualAdjust = oPrintControl.AllowUserManualAdjust;
                oPrintEditorControl.WorkPath = oPrintControl.WorkPath;
                oPrintEditorControl.OrderPath = oPrintControl.OrderPath;
                // The editor is told how many images the order holds; for example, with 4 images
                // loaded this is 4.
                oPrintEditorControl.NumImagenes = oPrintControl.Images.Count;

                // Pasamos la imagen a editar
                try
                {
                    // Assigning Element can throw while the image loads, and activeElement is set
                    // only after it succeeds, so on failure it keeps the previously edited
                    // element.
                    oPrintEditorControl.Element = element;
                    activeElement = element;
                }
                catch
                {
                    // The failing image's original path is added under the translated message so
                    // the user can tell which file failed; returning skips ShowView, so the print
                    // list stays on screen.
                    string strErrorloadingimage = translator.Literal("MSGErrorLoadingImage") + Environment.NewLine + element.idi.OriginalFilePath;
                    oMessageBoxControl.ShowMessage(myForm,strErrorloadingimage, MessageType.Information, translator.Literal("accept"));
                    return;
                }

                // Mostramos el editor de imágenes
                ShowView(oPrintEditorControl);
            }
            catch (Exception ex)
            {
                // Any other exception is only traced, and the view is switched only if every
                // earlier step completed.
                TraceException(ex, "OnViewPrint_ElementEditClick");
            }
            finally
            {
                myForm.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Needs activeElement to have been set by the edit click or by the previous/next handlers.
        /// The element's controls are released before the new copy count is stored, and then the
        /// print list is shown again.
        /// </summary>
        private void OnViewPrintEditor_ButtonVolverClick(int numCopias)
        {
            activeElement.DescargarControls(null);
            activeElement.Copias = numCopias;
            ShowView(oPrintControl);
        }
        /// <summary>
        /// Saving does exactly what returning does: store the copies and go back to the list.
        /// </summary>
        private void OnViewPrintEditor_ButtonGuardarClick(int numCopias)
        {
            OnViewPrintEditor_ButtonVolverClick(numCopias);
        }
        /// <summary>
        /// The plus and minus buttons store the new copy count on the active element but stay
        /// inside the editor.
        /// </summary>
        private void OnViewPrintEditor_ButtonMasClick(int numCopias)
        {
            activeElement.DescargarControls(null);
            activeElement.Copias = numCopias;
        }
        private void OnViewPrintEditor_ButtonMenosClick(int numCopias)
        {
            activeElement.DescargarControls(null);
            activeElement.Copias = numCopias;
        }
        /// <summary>
        /// Moves the editor to the element whose IndexPosition is one lower. It does nothing for a
        /// null element, when the order has a single image, or when the element is already at
        /// position 0.
        /// </summary>
        private void OnViewPrintEditor_ButtonAnteriorClick(PrintElementCtrl element)
        {
            if (element == null)
                return;

            // The single-image test uses Images.Count, while the upper bound in the next handler
            // uses Elements.Count.
            if (oPrintControl.Images.Count == 1)
                return;

            if ((element.IndexPosition) <= 0)
                return;

            // Linear search over all elements; for an element at position 3 it stops at the item
            // whose IndexPosition is 2.
            foreach (PrintElementCtrl item in oPrintControl.Elements.Values)
            {
                if (item.IndexPosition + 1 == element.IndexPosition)
                {
                    // Pasamos la imagen a editar
                    try
                    {
                        // The loaded element is read back from the editor and becomes
                        // activeElement, so later copy updates apply to it.
                        oPrintEditorControl.Element = item;
                        activeElement = oPrintEditorControl.Element;
                    }
                    catch
                    {
                        // As in the edit handler, a load failure shows the image path and keeps
                        // the current activeElement.
                        string strErrorloadingimage = translator.Literal("MSGErrorLoadingImage") + Environment.NewLine + item.idi.OriginalFilePath;
                        oMessageBoxControl.ShowMessage(myForm,strErrorloadingimage, MessageType.Information, translator.Literal("accept"));
                        return;
                    }
                    // Only the first matching item is used; if no item has the wanted position,
                    // nothing changes.
                    break;
                }
            }
        }
        /// <summary>
        /// Mirror of the previous handler, moving to the element whose IndexPosition is one higher.
        /// </summary>
        private void OnViewPrintEditor_ButtonSiguienteClick(PrintElementCtrl element)
        {
            if (element == null)
                return;

            if (oPrintControl.Images.Count == 1)
                return;

            // With 5 elements the last valid position is 4, so an element at position 4 or higher
            // returns at once.
            if ((element.IndexPosition) >= oPrintControl.Elements.Count - 1)
                return;

            foreach (PrintElementCtrl item in oPrintControl.Elements.Values)
            {
                // For an element at position 2 this matches the item at position 3.
                if (item.IndexPosition - 1 == element.IndexPosition)
                {
                    // Pasamos la imagen a editar
                    try
                    {
                        oPrintEditorControl.Element = item;
                        activeElement = oPrintEditorControl.Element;
                    }
                    catch
                    {
                        string strErrorloadingimage = translator.Literal("MSGErrorLoadingImage") + Environment.NewLine + item.idi.OriginalFilePath;
                        oMessageBoxControl.ShowMessage(myForm,strErrorloadingimage, MessageType.Information, translator.Literal("accept"));
                        return;
                    }
                    break;
                }
            }
        }

        //Order Output
        private void OnViewOrderOutput_ButtonSendFTPClick(object sender, EventArgs e)
        {
            // Restores the configured send method, which the resend handler replaces with FOLDER.
            oConfig.SendMethod = initialConfigSendMethod;
            // Status 7 is stored on the order before the remote call, because RunChangeOrderStatus
            // receives myOrder and sends the status it carries.
            int output_status=7;
            myOrder.StatusID = output_status;

            // Ponemos el pedido como pagado
            myOrder.Paid = true;

            // The remote update is tried only when there is an internet connection and the web
            // service is enabled; otherwise the status is written to the local database only.
            if (bInternet && oConfig.UseWebService)
            {
                myForm.Cursor = Cursors.WaitCursor;
                fenvavik.CommonControls.IDeskWaitForm.ShowTitle = true;
                fenvavik.CommonControls.IDeskWaitForm.ShowMessage = false;
                fenvavik.CommonControls.IDeskWaitForm.ShowCancelButton = false;
                // The wait form runs RunChangeOrderStatus with myOrder as its argument, and its
                // outcome is read afterwards from ProcessResult.
                fenvavik.CommonControls.IDeskWaitForm.Start(myForm, translator.Literal("MSGUpdatingOrderData"), new fenvavik.CommonControls.WaitProcess(RunChangeOrderStatus), myOrder);
                myForm.Cursor = Cursors.Default;

                // output_status is 7 here, so the test against 6 passes and the local database is
                // updated even when the remote update fails.
                if (!fenvavik.CommonControls.IDeskWaitForm.ProcessResult)
                {
                    TraceError( myOrder,"SendOrder", "Pago CD/Internet -> No se ha podido registrar en el RM el pedido con estado {0}", output_status);
                    if (output_status!=6)
                    {
                        TraceError(myOrder, "SendOrder", "CD/Internet -> Se guarda en la BBDD con estado: {0}", output_status);
                        dbOrderManager.ChangeOrderStatus(myOrder,output_status);
                    }
                }
                else
                {
                    TraceLog(myOrder, "SendOrder", "CD/Internet -> Actualiza correctamente en RM. Ahora se actualiza el estado del pedido en la base de datos {0}", output_status);
                    dbOrderManager.ChangeOrderStatus(myOrder,output_status);
                }
            }
            else
            {
                // Modo offline
                TraceLog(myOrder, "SendOrder", "CD/Internet -> Actualiza correctamente en RM. Ahora se actualiza el estado del pedido en la base de datos {0}", output_status);
                // In offline mode the local database is the only record of the new status.
                dbOrderManager.ChangeOrderStatus(myOrder, output_status);
            }

            // Runs after the status handling in all three branches.
            PaidWithoutTPV();
        }
        private void OnViewOrderOutput_ButtonSaveCDClick(object sender, EventArgs e)
        {
            // The cancel button is shown only for new orders; the resend handler already makes it
            // visible.
            if (!bResending) oOrderOutput.BtnCancelVisible = true;
            SendOrder();
        }
        private void OnViewOrderOutput_ButtonSaveFolderClick(object sender, EventArgs e)
        {
            if (!bResending) oOrderOutput.BtnCancelVisible = true;

            //Comprobar que hay espacio para grabar el esquema
            string strDestinationFolderPath = System.IO.Path.Combine(iDeskConstants.GetSendFolderPath(), myOrder.DealerOrderNumber);
            // Measures the order's folder under the send folder, named by the dealer order number,
            // and compares it with the destination's free space after formatting both to two
            // decimals with FormatSize.
            double dblSaveFolderLenght = GetDirectoryLength(strDestinationFolderPath);
            if (oOrderOutput.DestinantioFreeSpace < FormatSize((long)dblSaveFolderLenght, 2))
            {
                TraceLog("OnViewOrderOutput_ButtonSaveFolderClick", "No hay espacio suficiente en disco para guardar el pedido en carpeta Disponible: {0} Necesario: {1}", oOrderOutput.DestinantioFreeSpace, FormatSize((long)dblSaveFolderLenght, 2));
                oMessageBoxControl.ShowMessage(myForm, translator.Literal("OrderOutputWarningDiskSpace"), MessageType.Information, translator.Literal("accept"));
                // When space is short the output view is shown again and nothing is sent.
                ShowView(oOrderOutput);
                return;
            }
            SendOrder();
        }
        private void OnViewOrderOutput_ButtonCancelClick(object sender, EventArgs e)
        {
            // The rest runs only if the user answers yes in the confirmation dialog.
            if (DialogResult.OK == oMessageBoxControl.ShowMessage(myForm,translator.Literal("MSGNeedAcceptConditions"), MessageType.Information, translator.Literal("LocaleYes"), translator.Literal("LocaleNon")))
            {
                // A resent order keeps its status; only a new order is moved to status 5 and
                // registered remotely and locally.
                if (!bResending)
                {
                    // Set on the order before the remote call so RunChangeOrderStatus sends it.
                    myOrder.StatusID = 5;

                    if (oConfig.UseWebService && bInternet)
                    {
                        myForm.Cursor = Cursors.WaitCursor;
                        fenvavik.CommonControls.IDeskWaitForm.ShowTitle = true;
                        fenvavik.CommonControls.IDeskWaitForm.ShowMessage = false;
                        fenvavik.CommonControls.IDeskWaitForm.ShowCancelButton = false;
                        fenvavik.CommonControls.IDeskWaitForm.Start(myForm, translator.Literal("MSGUpdatingOrderData"), new fenvavik.CommonControls.WaitProcess(RunChangeOrderStatus), myOrder);
                        myForm.Cursor = Cursors.Default;

                        if (!fenvavik.CommonControls.IDeskWaitForm.ProcessResult)
                        {
                            TraceError(myOrder, "OnViewOrderOutput_ButtonCancelClick", "GUARDAR A CD -> No se ha podido registrar en el RM el pedido con estado {0}", myOrder.StatusID);
                            // The comparison uses StatusID as it stands after the remote call.
                            if (myOrder.StatusID != 6)
                            {
                                TraceError(myOrder,"OnViewOrderOutput_ButtonCancelClick", "GUARDAR A CD -> Se guarda en la BBDD con estado: {0}", myOrder.StatusID);
                                dbOrderManager.ChangeOrderStatus(myOrder, myOrder.StatusID);
                            }
                        }
                        else
                        {
                            TraceLog(myOrder, "OnViewOrderOutput_ButtonCancelClick", "GUARDAR A CD -> Actualiza correctamente en RM. Ahora se actualiza el estado del pedido en la base de datos {0}", myOrder.StatusID);
                            dbOrderManager.ChangeOrderStatus(myOrder, myOrder.StatusID);
                        }
                    }
                    else
                    {
                        // Modo offline
                        TraceLog(myOrder, "OnViewOrderOutput_ButtonCancelClick", "GUARDAR A CD -> OFFLINE. Ahora se actualiza el estado del pedido en la base de datos {0}", myOrder.StatusID);
                        dbOrderManager.ChangeOrderStatus(myOrder, myOrder.StatusID);
                    }
                }
                // Resend mode is cleared in both cases before the order is ended and the module
                // selection screen returns.
                bResending = false;
                EndOrder();
                ShowView(oSelectModuleControl);
            }
        }

        //Product Summary 
        private void OnViewMoreProducts_ButtonNextClick(object sender, EventArgs e)
        {
            // The next button uses the same validation and flow as finish.
            OnViewMoreProducts_ButtonFinishClick(sender, e);
        }
        private void OnViewMoreProducts_EmptyCartClick(object sender, EventArgs e)
        {
            // After confirmation the current order is ended and the screen controls return to
            // their initial state.
            if (DialogResult.OK == oMessageBoxControl.ShowMessage(myForm,translator.Literal("MSGNeedAcceptConditions"), MessageType.Information, translator.Literal("LocaleYes"), translator.Literal("LocaleNon")))
            {
                // Ponemos los valores iniciales
                EndOrder();
                RestoreRestrictedCollectionStatus();
                // The load-album option is shown again only when saved albums exist.
                if (oAlbumList.Length > 0)
                {
                    oSelectModuleControl.VisibleLoadAlbum = true;
                }
                this.VisibleLoadCart(false);
                oCartControl.RestartPromoControlsStatus();
                // datos de restricción de colección
                if (oConfig.RestrictedCollectionByFirstJob)
                {
                    oSelectModuleControl.VisibleAlbums = true;
                    oSelectModuleControl.VisibleCopias = true;
                }

                ShowView(oSelectModuleControl);
            }
        }
        private void OnViewMoreProducts_ButtonPreviousClick(object sender, EventArgs e)
        {
            // Going back from the cart is the same as adding more products.
            OnViewMoreProducts_ButtonAddMoreClick(sender, e);
        }
        private void OnViewMoreProducts_ButtonAddSavedClick(object sender, EventArgs e)
        {
            // The flag is set before the dialog opens, so the loaded album is treated as an extra
            // product for the current order.
            bAddingMoreProducts = true;
            OpenSavedAlbumDialog(true);
        }
        private void OnViewMoreProducts_ButtonAddMoreClick(object sender, EventArgs e)
        {
            try
            {
                //Si es una impresión borramos el directorio final de fotos individuales si existe
                if (mySelection == ModuleSelection.PRINT)
                {
                    // The folder for the next job is WorkPath plus the job number NumberOfJobs +
                    // 1; with 2 jobs, folder "3" is deleted recursively so that a new print job
                    // starts empty.
                    if (Directory.Exists(oPrintControl.WorkPath + "\\" + (myOrder.NumberOfJobs + 1).ToString()))
                    {
                        Directory.Delete(oPrintControl.WorkPath + "\\" + (myOrder.NumberOfJobs + 1).ToString(), true);
                    }
                }

                bAddingMoreProducts = true;
                // The load-cart option is shown only while the order already holds at least one
                // job.
                if (myOrder.JobList.Length >= 1)
                {
                    this.VisibleLoadCart(true);
                }

                // Cleaning SelectFolder Control (load albums and copies checkboxes)
                oSelectFolderControl.ClearAll();
                // The product selection is shown first, and the restriction from the first job is
                // then applied to it.
                ShowSelectProduct();
                SetRestrictedCollectionStatus();
            }
            catch (Exception ex)
            {
                // The error is traced and then rethrown to the caller.
                TraceException(ex, "OnViewMoreProducts_ButtonAddMoreClick", false);
                throw ex;
            }
        }

        // Evento para añadir trabajos a los pedido ya existentes
        private void OnViewMoreProducts_ButtonUpsellingJobClick(object sender, UInt64 jobID, fenvavik.ProductModel.Products.Album album)
        {
            //Actualizamos los paths
            album.Path = iDeskConstants.GetCatalogoPath(oConfig.UseWebService) + album.Path;
            album.PathMiniatura = iDeskConstants.GetCatalogoPath(oConfig.UseWebService) + album.PathMiniatura;
            // Stops before any workflow state changes when the product template cannot be
            // downloaded.
            bool _dl = DownloadProductTemplate(album);
            if (!_dl)
                return;
            // The workflow is reset to album-composer mode with no saved album to load, and any
            // previous gift or composition is cleared before the order is created for the album.
            bResending = false;
            bAddingMoreProducts = true;
            mySelection = ModuleSelection.ALBUMCOMPOSERGIFT;
            pathToLoadAlbum = "";
            myAlbum = album;
            myGift = null;
            myComposition = null;

            CreateOrder(album);

            //Obtenemos las imagenes del trabajo a cargar en el editor

            string[] _carpetaImagenes=GetJobImagesPaths(jobID);
            
            // When the job has no images, for example because the job ID was not found, no editor
            // opens even though CreateOrder has already run.
            if (_carpetaImagenes != null && _carpetaImagenes.Length > 0)
            {
                // One bitmap slot per image path, filled through the ref parameter of
                // ConstructCatalog.
                Bitmap[] _bufferBMP = new Bitmap[_carpetaImagenes.Length];

                // A null catalog means the editor is not opened and the upselling flags stay
                // unchanged.
                infosNewAlbum = ConstructCatalog(ref _carpetaImagenes,ref _bufferBMP,true);
                if (infosNewAlbum != null)
                {
                    //Por problemas con la gestion del formulario y el wizard, el upselling se hace con ventanas modales hasta que no arranca el stepbystep del album (onEditAlbumReady) no se lanza el addToCart del trabajo que se esta anadiendo.
                    //De esta manera se gestionan los trabajos que van a hacer SendOrder y no antes de tiempo
                    OpenAlbumEditor(infosNewAlbum);
                    // Set only after OpenAlbumEditor returns, and together they mark that an
                    // upselling job is in progress.
                    upsellingJobID = jobID;
                    runningupselling = true;

                }

            }
        }

        //Nos devuelve los paths de las imagenes relativos al jobID pasado como parametro
        private string[] GetJobImagesPaths(UInt64 jobID)
        {
            // Collects the image paths of the first job whose JobID matches. Each FramesJob is
            // matched to the order frame whose FrameID equals its FrameInternalID, so the paths
            // follow the order of FramesJobList, and a FramesJob with no matching frame is
            // skipped.
            ArrayList _aNuevaCarpeta = new ArrayList();
            //Obtenemos las imagenes del albumJob a cargar en el editor
            for (int o = 0; o < myOrder.JobList.Length; o++)
            {
                fenvavik.OrderModel.Job _job = (fenvavik.OrderModel.Job)myOrder.JobList[o];
                if (_job.JobID == jobID)
                {
                    for (int p = 0; p < _job.FramesJobList.Length; p++)
                    {
                        fenvavik.OrderModel.FramesJob _frj = (fenvavik.OrderModel.FramesJob)_job.FramesJobList[p];
                        
                        for (int j = 0; j < myOrder.FrameList.Length; j++)
                        {
                            fenvavik.OrderModel.Frame _frame = (fenvavik.OrderModel.Frame)myOrder.FrameList[j];
                            
                            if (_frame.FrameID == _frj.FrameInternalID)
                            {
                                // Joins the order's image folder with the frame's image ID, for
                                // example "orders/123" and "a.jpg" give "orders/123/a.jpg" with
                                // the platform separator.
                                string _bFile = System.IO.Path.Combine(myOrder.IOFPath, _frame.ImageID);
                                _aNuevaCarpeta.Add(_bFile);
                                break;
                            }
                        }
                    }
                    break;
                }
            }
            // Returns an empty array, never null, when no job or frame matches.
            return (string[])_aNuevaCarpeta.ToArray(typeof(string));
        }

        //Devuelve el bitmap del stamp si lo tiene, sino, una miniatura generada
        private Bitmap GetImageThumbnail(string path)
        {
            // Tries the stored stamp first; if reading it throws or returns null, a thumbnail is
            // generated with 164 as its size argument. Any failure in that generation is
            // swallowed, so the result can be null.
            Bitmap img = null;
            try
            {
                try
                {
                    img = imgProc.ReadStampAsBitmap(path);
                }
                catch
                {
                    img = imgProc.GenerateBitmapThumbnail(path, 164);
                }

                if (img == null)
                {
                    img = imgProc.GenerateBitmapThumbnail(path, 164);
                }
            }
            catch { }

            return img;
        }
        
        // Eventos para acciones de landmarks en pedidos ya existentes
        private void OnViewMoreProducts_ButtonEditJobClick(object sender, UInt64 jobID)
        {
            // Does nothing if there is no order or no job with this ID. For the matching job, its
            // WorkPath becomes both the save path and the catalog path of the album control.
            if (myOrder != null)
            {
                for (int i = 0; i < myOrder.JobList.Length; i++)
                {
                    fenvavik.OrderModel.Job _job = (fenvavik.OrderModel.Job)myOrder.JobList[i];
                    if (_job.JobID == jobID)
                    {
                        pathToLoadAlbum = _job.WorkPath;
                        catalogBaseFolder = pathToLoadAlbum;
                        oAlbumControl.SavePath = pathToLoadAlbum;
                        oAlbumControl.CatalogPath = catalogBaseFolder;
                        // The job ID is formatted with the invariant culture so its text does not
                        // depend on the regional settings.
                        oAlbumControl.EditJobId = jobID.ToString(System.Globalization.CultureInfo.InvariantCulture);
                        mySelection = ModuleSelection.ALBUMCOMPOSERGIFT;
                        bAddingMoreProducts = true;
                        // Calls the select-folder next handler with null arguments, as if that
                        // button had been pressed, to open the job in the album composer.
                        OnViewSelectFolder_ButtonNextClick(null, null);
                        break;
                    }
                }
            }
        }
        private void OnViewMoreProducts_ButtonFinishClick(object sender, EventArgs e)
        {
            
            // Jobs that fail validation are listed in one warning, and the user stays on the cart.
            string strWrongJobs = null;
            ArrayList wrongJobs = GetWrongJobs();
            if (wrongJobs.Count > 0)
            {
                strWrongJobs = FormatWrongJobs(wrongJobs);
                oMessageBoxControl.ShowMessage(myForm, strWrongJobs.ToString(), MessageType.Warning, translator.Literal("accept"));
                return;
            }
            // An order with no jobs cannot be finished.
            if (GetNumberOfJobs() <= 0)
            {
                oMessageBoxControl.ShowMessage(myForm, translator.Literal("LocaleNoQuantity"), MessageType.Warning, translator.Literal("accept"));
                return;
            }
            RestoreRestrictedCollectionStatus();
            // The print work folder is deleted only when it exists and has no subfolders; the
            // deletion is not recursive.
            if (mySelection == ModuleSelection.PRINT && Directory.Exists(oPrintControl.WorkPath) && Directory.GetDirectories(oPrintControl.WorkPath).Length == 0)
            {
                Directory.Delete(oPrintControl.WorkPath);
            }
            // The load-album and load-cart options are reset as when the cart is emptied.
            bAddingMoreProducts = false;
            if (oAlbumList.Length > 0)
            {
                oSelectModuleControl.VisibleLoadAlbum = true;
            }
            this.VisibleLoadCart(false);

            // Without the web service or in offline mode the terms view is skipped and its next
            // handler is called directly.
            if (!oConfig.UseWebService || oConfig.ProgramMode == ProgramMode.OFFLINE)
            {
                // Si no estamos usando servicio web no hay que mostrar terminos de uso
                OnViewTermsOfUse_ButtonNextClick(null, null);
            }
            else
            {
                if (oConfig.TermsOfUse != null)
                {
                    // "\n" is replaced with Environment.NewLine so the text shows its line breaks;
                    // when no terms are configured, a fixed heading is shown instead.
                    oTermsOfUseControl.TermsOfUse = oConfig.TermsOfUse.Replace("\n", Environment.NewLine);
                }
                else
                {
                    oTermsOfUseControl.TermsOfUse = "Terms of Use:";
                }
                TraceLog("OnViewMoreProducts_ButtonFinishClick", "Habilitando RenewOrderNumber");
                ShowView(oTermsOfUseControl);
            }
        }
        private void OnViewSendOrderManager_OrderSended(bool bEnviado, string strDealerOrderNumber)
        {
            // Nothing happens for an order that was not sent. For a sent order, the mail goes out
            // before the status change to 1, and the trace is written only if that change
            // succeeds.
            if (bEnviado)
            {
                // Enviamos el mail de confirmacion
                SendMail(strDealerOrderNumber);
                if (!ChangeOrderStatus(strDealerOrderNumber, 1))
                    return;
                TraceLog("OnViewSendOrderManager_OrderSended", "ChangeOrderStatus TO_PROCESS");
            }
        }
        private void OnViewSendOrderManager_ResendToCdOrFolder(object sender, iDeskSendOrderManager.ManageOrderEventArgs e)
        {
            // Resend mode forces the folder send method, which the send button later replaces with
            // the initial configured method, and it makes the event's order the current one.
            bResending = true;
            oConfig.SendMethod = enumSendMethods.FOLDER;
            myOrder = e.Order;
            // As Finish does: the cart shown before is no longer the order, and it ends with it.
            this.VisibleLoadCart(false);
            // The manager and every view are hidden before the output view is shown with the
            // resent order.
            oSendOrderManager.Hide();
            HideViews();
            oOrderOutput.Order = myOrder;
            oOrderOutput.BtnCancelVisible = true;
            ShowView(oOrderOutput);
        }
        private void OnViewSendOrderManager_ButtonDuplicateOrderClick(object sender, iDeskSendOrderManager.ManageOrderEventArgs e)
        {
            // The duplicated order is stamped with this installation's activation key, dealer and,
            // when set, retail, so it is sent as a new order from here.
            bOrderOnFly = false;

            myOrder = e.Order;
            myOrder.PickPointKey = oConfig.ActivationKey;
            myOrder.Dealer = myDealer;
            if (myRetail != null)
            {
                myOrder.RetailID = myRetail.RetailInternalID;
                myOrder.Retail = myRetail;
            }
            myOrder.SoftwareID = 1;
            // The version comes from the assembly that called this method, added after the product
            // name.
            myOrder.SoftwareVersion = "ImageDesk " + System.Reflection.Assembly.GetCallingAssembly().GetName().Version.ToString();

            // The cart shows the duplicated order read-only.
            oMoreProductsController.ReadOnly = true;
            oMoreProductsController.Order = myOrder;

            oSendOrderManager.Hide();
            HideViews();
            ShowView(oMoreProductsController);
        }

        // Price List
        private bool OnViewPriceList_OnSelectedProduct(Product product)
        {
            // A print is refused when the collection is restricted by the first job and the
            // current mode is album composer; otherwise the print module opens. Returning false
            // means the selection was refused.
            Print _ImpresoTmp = product as Print;
            if (_ImpresoTmp != null)
            {
                if (oConfig.RestrictedCollectionByFirstJob && mySelection == ModuleSelection.ALBUMCOMPOSERGIFT)
                {
                    return false;
                }
                OpenPrints();
                return true;
            }
            else
            {
                // The reverse rule: any other product is refused in print mode under the same
                // restriction.
                if (oConfig.RestrictedCollectionByFirstJob && mySelection == ModuleSelection.PRINT)
                {
                    return false;
                }
                //Si no estamos editando, estamos sobre el listado inicial.
                if (oSelectModuleControl.Visible)
                {
                    pathToLoadAlbum = String.Empty;
                    mySelection = ModuleSelection.ALBUMCOMPOSERGIFT;
                    oCatalogNavigatorControl.SelectedProduct = product;
                    ShowView(oCatalogNavigatorControl);
                    return true;
                }
                //Si estamos visualizando ya un producto...
                else if (oSelectFolderControl.Control.Visible)
                {
                    oCatalogNavigatorControl.SelectedProduct = product;
                    OnViewSelectFolder_ButtonPreviousClick(this, new EventArgs());
                    return true;
                }
                else if (oCatalogNavigatorControl.View.Visible)
                {
                    oCatalogNavigatorControl.SelectedProduct = product;
                    return true;
                }
                // When none of these views is visible, the selection is accepted without any
                // action.
                return true;
            }
        }

        // Init User Interface
        public bool Init(string langcode)
        {
            try{
                // Each step that returns bool stops Init with false when it fails; the void steps
                // always continue.
                TraceLogInit("Init", "**************************** INICIALIZANDO *********************************");

                // The splash is loaded and shown first so later steps can write their progress on
                // it.
                if (!LoadSplash()) { return false; }
                ShowView_Splash();

                if (!LoadLanguages(langcode)) { return false; }

                LoadCommonAppearance();

                if (!LoadMessageBoxes()) { return false; }

                if (!CheckFiles()) { return false; }

                LoadUserConfig();

                if (!LoadConfigurationFile()) { return false; }

                if (!LoadWSConfigurationFile()) { return false; }

                if (!LoadImageProcessing()) { return false; }

                CheckInternetConnection();

                SetInitialConfiguration();

                if (!SetRemoteManagerConfiguration()) { return false; }

                LoadSoftwareSettings();

                SetFinalConfiguration();

                LoadMandatoryFieldsConfig();

                LoadAppNameFromRegistry();

                if (!LoadDatabase()) { return false; }

                CheckHardDiskSpace();

                LoadInstallerConfiguration();

                if (!LoadLaboratoryData()) { return false; }

                if (!LoadDealerData()) { return false; }

                // Retail data is loaded only when no activation key is used; the activation key is
                // read from the remote manager and saved in either case.
                if (!oConfig.UseActivationKey)
                    if (!LoadRetailData()) { return false; }

                if (!LoadActivationKeyFromRM()) { return false; }

                SaveActivationCode();

                if (!LoadDeliveryMethodData()) { return false; }

                if (!LoadPaymentMethodData()) { return false; }

                if (!LoadPickPointData()) { return false; }

                if (!LoadProductsCatalog()) { return false; }

                if (!SetDealerListProducts()) { return false; }

                if (!LoadMyDealer()) { return false; }

                if (!LoadMyRetail()) { return false; }

                if (!LoadMaterial()) { return false; }

                if (!CheckVersion()) { return false; }

                // The views are loaded only after the catalog, dealer, retail and material data,
                // and the current cart is restored after them.
                if (!LoadViews()) { return false; }

                LoadCurrentCart();

                DoOrdersMaintenance();

                // Calls the language change handler with the configured language so the texts are
                // applied once at startup.
                OnViewSelectModuleControl_LangChanged(oConfig.Language);

                return true;
            }
            catch (Exception ex)
            {
                // Only an unexpected exception reaches here: it is traced, shown to the user, the
                // database connection is closed and the splash is hidden; a step returning false
                // skips this cleanup.
                TraceException(ex, "Init", "No ha sido posible arrancar iDesk ha ocurrido un error inesperado");
                ShowUserErrorMessage("Unable to initialize the iDesk. An unexpected error occurs", "Please reinstall the application or contact your dealer", ex);
                CloseBDConnection();
                HideView_Splash();
                return false;
            }
            finally
            {
                // The end marker is written to the init trace whether Init succeeds, fails or
                // throws.
                TraceLogInit("Init", "**************************** FIN INICIALIZACION ****************************");
            }
        }

        // View Flow
        public void Start()
        {
            TraceLog("Start", "**************************** ARRANCANDO ****************************");

            try
            {
                // StartIDesk(false) runs only when OpenStartPromoPage returns false; otherwise
                // nothing more is started from here.
                oSplashControl.setText(translator.Literal("MSGInitializingProgram"));
                if (!OpenStartPromoPage())
                    //Start process...
                    StartIDesk(false);
            }
            finally
            {
                TraceLog("Start", "**************************** FIN ARRANQUE ****************************");
            }
        }

        // Check Files at Init User Interface
        private bool CheckSingleFile(string filepath)
        {
            // The check is traced and also shown on the splash when it exists. When the file is
            // missing, the user sees the message with a reinstall hint and an IOException object
            // that is built but not thrown, and the method returns false.
            TraceLogInit("CheckSingleFile", translator.Literal("MSGCheckingFiles", filepath));
            if (oSplashControl != null) oSplashControl.setText(translator.Literal("MSGCheckingFiles", filepath));
            if (!File.Exists(filepath))
            {
                TraceError("CheckSingleFile", translator.Literal("MSGNoExistNeedFile", filepath));
                ShowUserErrorMessage(translator.Literal("MSGNoExistNeedFile", filepath), translator.Literal("MSGReinstallApp"), new System.IO.IOException(translator.Literal("MSGNoExistNeedFile", filepath)));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Same pattern as the file check, for a required folder.
        /// </summary>
        private bool CheckSingleFolder(string folderpath)
        {
            TraceLogInit("CheckSingleFolder", translator.Literal("MSGCheckingDirectories", folderpath));
            if (oSplashControl != null) oSplashControl.setText(translator.Literal("MSGCheckingDirectories", folderpath));
            if (!Directory.Exists(folderpath))
            {
                TraceError("CheckSingleFolder", translator.Literal("MSGNoExistNeedFolder", folderpath));
                ShowUserErrorMessage(translator.Literal("MSGNoExistNeedFolder", folderpath), translator.Literal("MSGReinstallApp"), new System.IO.IOException(translator.Literal("MSGNoExistNeedFolder", folderpath)));
                return false;
            }
            return true;
        }

        #endregion EVENTS
    }
}
