#region fenvavik
using fenvavik.utils.MultiLanguage;
using fenvavik.iDesk.iDeskSendOrderManager;
using fenvavik.OrderModel;
using fenvavik.ProductModel.Products;
using fenvavik.utils;
using fenvavik.utils.Diagnostic;
using fenvavik.iDesk.Common.Constants;
using iDeskBurn.Burning;
#endregion

#region .net
using System;
using System.IO;
using System.Threading;
using System.Collections;
using System.Data.OleDb;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.Misc;
using System.Data.SqlClient;
using System.Security.Principal;
using ActiveUp.Mail.Common;

#endregion

namespace fenvavik.iDesk
{
    public partial class WorkFlowNew
    {

        #region Order actions



        /// <summary>
        /// Envia el pedido a la carpeta de salida
        /// </summary> 
        void SendOrder()
        {
            bFirstTime = true;
            // Although named as a destination, this is handed to CopyOrderToOutput as the source
            // folder: the order as it sits in the send folder.
            string DestinationPath = Path.Combine(iDeskConstants.GetSendFolderPath(), myOrder.DealerOrderNumber);

            try
            {
                // Grabar CD
                if (oConfig.SendMethod == enumSendMethods.BurnCD)
                {
                    try
                    {
                        // Under BurnCD, an output type that is neither CD nor USB copies nothing
                        // and still reaches EndOrder.
                        if (oOrderOutput.OutputType == OutputTypes.CD)
                        {

                            // Comprobamos que Existe el directorio para copiar pendrive y cd
                            if (!Directory.Exists(iDeskConstants.GetSendCDFolderPath()))
                            {
                                Directory.CreateDirectory(iDeskConstants.GetSendCDFolderPath());
                            }

                            // Abrimos nueva ventana de progreso
                            oMessageBoxProgressBar.ShowProgress(null, this.translator.Literal("OptimizationProcess"), true);
                            oMessageBoxProgressBar.Progress = 0;
                            oMessageBoxProgressBar.ShowWindow();

                            Application.DoEvents();

                            string strCDFolderOrderToCopy = Path.Combine(iDeskConstants.GetSendCDFolderPath(), myOrder.DealerOrderNumber);

                            bool copied = CopyOrderToOutput(myOrder, DestinationPath, strCDFolderOrderToCopy);
                            // Cerramos ventana de progreso
                            oMessageBoxProgressBar.Progress = 100;
                            oMessageBoxProgressBar.CloseProgress();
                            oMessageBoxProgressBar.CloseProgress2();

                            // An order not copied whole is not burnt: the order stays loaded, as
                            // when the burn fails.
                            if (!copied)
                            {
                                oMessageBoxControl.ShowMessage(myForm,
                                    this.translator.Literal("MSGNoBurnOrder"),
                                    MessageType.OkDefault,
                                    this.translator.Literal("accept"));
                                return;
                            }

                            // Solo si se copia correctamente las imáges a la carpeta de trabajo del iDesk (iDeskConstants.GetSendCDFolderPath())
                            // y se continua con el proceso de quemado del CD, es cuando se informa de los cambios que se realizan sobre el pedido
                            // en la iDeskConstants.GetSendFolderPath(), para que cuando se ejecute el proceso de envío se envíen las imágenes
                            // originales a EasyStore

                            // Guardamos IOFPath para cuando se intente guardar el pedido con estado final
                            myOrder.IOFPath = strCDFolderOrderToCopy;

                            // Proceso de quemado del CD
                            string strOrderToCD = strCDFolderOrderToCopy;
                            DialogResult res;

                            try
                            {
                                // Instanciamos control para quemar el cd y le pasamos, a traves de un array de string,
                                // las carpetas que queremos quemar
                                string[] arraypaths = new string[1] { strOrderToCD };
                                // The burner receives a single folder: this order's copy in the CD
                                // work folder.
                                BurnControllerNew oBurnController = new BurnControllerNew(arraypaths, translator);
                                oBurnController.ImagesBasePath = iDeskConstants.GetBaseImagesPath();
                                oBurnController.Appearance = fenvavik.iDesk.Common.AppearanceManager.iDeskCommonApperance;

                                // lo iniciamos
                                res = oBurnController.StartBurn();
                            }
                            catch (Exception burnException)
                            {
                                // Excepción si no hay grabador en el destino

                                this.TraceException(burnException, "SendOrder", false);
                                // Returning here skips EndOrder, so the order stays loaded and
                                // IOFPath still points at the CD work folder.
                                oMessageBoxProgressBar.CloseProgress();
                                oMessageBoxProgressBar.CloseProgress2();


                                oMessageBoxControl.ShowMessage(myForm,
                                    this.translator.Literal("BurnNoBurners"),
                                    MessageType.OkDefault,
                                    this.translator.Literal("accept"));

                                return;

                            }

                            // Miramos si se ha quemado el cd y dependiendo de eso mostramos resumen.
                            if (DialogResult.OK == res)
                            {
                                // The status is pushed only when the web service is on and
                                // internet is available, and any failure is swallowed, so a
                                // finished burn is still treated as done. ChangeOrderStatus runs
                                // first; if it throws, the server update, the log line and the
                                // OrderSended event are all skipped.
                                if (oConfig.UseWebService && bInternet)
                                {
                                    try
                                    {
                                        ChangeOrderStatus(myOrder.DealerOrderNumber, 1);
                                        oSendOrderManager.SetOrderStatus(myOrder, 1, "REGISTERED");
                                        TraceLog("SendOrder", "ChangeOrderStatus TO_PROCESS", new object[] { });
                                        OnViewSendOrderManager_OrderSended(true, myOrder.DealerOrderNumber);

                                    }
                                    catch
                                    {

                                    }
                                }

                                bResending = false;
                            }
                            else
                            {

                                bResending = false;
                                // Si ha fallado el proceso de grabar el cd, eliminamos de la carpeta de trabajo (iDeskConstants.GetSendCDFolderPath())
                                // el contenido copiado desde la carpeta de envío inicial iDeskConstants.GetSendFolderPath(), ya que si
                                // el usuario vuelve a intentar quemar el cd, se volvera a copiar y sobreescribiendo
                                // el contenido que hubiera en la carpeta de trabajo del pedido, con las imagenes que hubiera modificado, por lo que
                                // cuando el usuario acepte continuar con el proceso de quemado, el pedido estara en la carpeta de envío 
                                // con las imagenes modificadas sin guardar, a causa de no terminar correctamente el proceso la ultima vez

                                // Eliminamos directorio temporal
                                if (Directory.Exists(myOrder.IOFPath))
                                {
                                    Directory.Delete(myOrder.IOFPath, true);
                                }

                                // Asignamos de nuevo la ruta por defecto a iof
                                myOrder.IOFPath = Path.Combine(iDeskConstants.GetSendFolderPath(), myOrder.DealerOrderNumber);

                                // Si se han encriptado las imágenes
                                if (bCryptImages)
                                {
                                    // Rescatamos el nombre real de fichero para el caso de encryptación
                                    for (int i = 0; i < myOrder.FrameList.Length; i++)
                                    {
                                        // This turns the extension back into .jpg, e.g. 0001.imx
                                        // becomes 0001.jpg. Replace swaps every occurrence of the
                                        // extension text in the name. A name without an extension
                                        // gives an empty old value, which makes Replace throw;
                                        // that exception reaches the outer catch, which shows
                                        // MSGNoBurnOrder.
                                        myOrder.FrameList[i].ImageID = myOrder.FrameList[i].ImageID.Replace(Path.GetExtension(myOrder.FrameList[i].ImageID), ".jpg");
                                        myOrder.FrameList[i].ImageName = myOrder.FrameList[i].ImageName.Replace(Path.GetExtension(myOrder.FrameList[i].ImageName), ".jpg");
                                    }
                                }
                                return;
                            }
                        }
                        // Enviar a USB
                        else if (oOrderOutput.OutputType == OutputTypes.USB)
                        {
                            // Se calcula la ruta en funcion de si es un order en fly o no
                            string orderDestination = GetCDOrderFolder();

                            // Abrimos nueva ventana de progreso
                            oMessageBoxProgressBar.ShowProgress(null, this.translator.Literal("OptimizationProcess"), true);
                            oMessageBoxProgressBar.Progress = 0;
                            oMessageBoxProgressBar.ShowWindow();
                            Application.DoEvents();

                            // This is changed in memory before the copy, but it is written to disk
                            // by SaveIDeskConfig only after a successful copy.
                            oConfig.DefaultSaveCDFolderPath = Path.GetDirectoryName(orderDestination);

                            // En caso de error
                            if (!CopyOrderToOutput(myOrder, DestinationPath, orderDestination))
                            {
                                oMessageBoxProgressBar.Progress = 100;
                                oMessageBoxProgressBar.CloseProgress();
                                oMessageBoxProgressBar.CloseProgress2();

                                string sMsg = this.translator.Literal("SendToFolder_Error");
                               

                                oMessageBoxControl.ShowMessage(myForm,
                                    sMsg,
                                    MessageType.OkDefault,
                                    translator.Literal("accept"));
                                // On failure the output view is shown again and the order is not
                                // ended, so the user can choose another destination.
                                ShowView(oOrderOutput);

                                return;
                            }

                            // Guardar la carpeta de salida;

                            SaveIDeskConfig();

                            // Guardamos la carpeta de destino en el IOFPath para el guardado de estado
                            myOrder.IOFPath = orderDestination;

                            //ReGuardamos el pedido para el estado
                            try
                            {
                                //Ordenes online hay que cambiarle el estado en el RM, que hace acción de servidor
                                //Para el resto de los casos hacemos acción localmente
                                ChangeOrderStatus(myOrder.DealerOrderNumber, 1);
                                // ChangeOrderStatus runs in both cases; only the second update
                                // differs. It goes to the server when online with internet,
                                // otherwise to the local database. Errors are dropped so the order
                                // is still ended.
                                if (!bIsOffline && bInternet)
                                {
                                    oSendOrderManager.SetOrderStatus(myOrder, 1, "REGISTERED");
                                }
                                else
                                    dbOrderManager.ChangeOrderStatus(myOrder, 1);
                            }
#pragma warning disable CS0168 // La variable 'ex' se ha declarado pero nunca se usa
                            catch (Exception ex) { }
#pragma warning restore CS0168 // La variable 'ex' se ha declarado pero nunca se usa

                            bResending = false;

                            TraceLog("SendOrder", "ChangeOrderStatus TO_PROCESS", new object[] { });

                            oMessageBoxProgressBar.Progress = 100;
                            oMessageBoxProgressBar.CloseProgress();
                            oMessageBoxProgressBar.CloseProgress2();
                        }

                    }
                    catch (Exception burnException)
                    {

                        // Any exception in the CD or USB branch ends here. The progress window is
                        // closed, MSGNoBurnOrder is shown, and the order is kept because EndOrder
                        // is not reached.
                        this.TraceException(burnException, "SendOrder", false);
                        oMessageBoxProgressBar.CloseProgress();
                        oMessageBoxProgressBar.CloseProgress2();

                        oMessageBoxControl.ShowMessage(myForm,
                            this.translator.Literal("MSGNoBurnOrder"),
                            MessageType.OkDefault,
                            this.translator.Literal("accept"));

                        return;
                    }

                }
                //Enviar a Carpeta
                else if (oConfig.SendMethod == enumSendMethods.SendToFolder)
                {

                    // Creamos carpeta en caso de no existir
                    if (!Directory.Exists(iDeskConstants.GetSendFolderFolderPath()))
                    {
                        Directory.CreateDirectory(iDeskConstants.GetSendFolderFolderPath());
                    }

                    // Abrimos nueva ventana de progreso
                    oMessageBoxProgressBar.ShowProgress(null, this.translator.Literal("OptimizationProcess"), true);
                    oMessageBoxProgressBar.Progress = 0;
                    oMessageBoxProgressBar.ShowWindow();

                    Application.DoEvents();

                    // En caso de error
                    if (!CopyOrderToOutput(myOrder, DestinationPath, Path.Combine(iDeskConstants.GetSendFolderFolderPath(), myOrder.DealerOrderNumber)))
                    {
                        oMessageBoxProgressBar.Progress = 100;
                        oMessageBoxProgressBar.CloseProgress();
                        oMessageBoxProgressBar.CloseProgress2();

                        oMessageBoxControl.ShowMessage(myForm,
                            this.translator.Literal("SendToFolder_Error"),
                            MessageType.OkDefault,
                            translator.Literal("accept"));

                        return;
                    }

                    // Guardamos en IOFPath la carpeta de trabajo del iDeskConstants.GetSendFolderFolderPath() para que cuando cargues el pedido
                    // en Cart sea igual que cargar otro online.
                    myOrder.IOFPath = Path.Combine(iDeskConstants.GetSendFolderFolderPath(), myOrder.DealerOrderNumber);

                    // Cerramos ventana de progreso
                    oMessageBoxProgressBar.Progress = 100;
                    oMessageBoxProgressBar.CloseProgress();
                    oMessageBoxProgressBar.CloseProgress2();

                }
                else
                {
                    // A send method other than BurnCD or SendToFolder shows MSGNoSendOrder and
                    // leaves the order in place.
                    oMessageBoxProgressBar.Progress = 100;
                    oMessageBoxProgressBar.CloseProgress();
                    oMessageBoxProgressBar.CloseProgress2();

                    oMessageBoxControl.ShowMessage(myForm,
                        this.translator.Literal("MSGNoSendOrder"),
                        MessageType.OkDefault,
                        this.translator.Literal("accept"));

                    return;
                }

                // Borramos el pedido
                EndOrder();

                // Si tenemos promociones visualizamos la página de promociones si no menú de seleción de productos
                if (myDealer.DealerPromoURL != "")
                {
                    // A null DealerPromoURL is also not equal to "", so it leads to the promo view
                    // as well.
                    ShowView(oPromoControl);
                }
                else
                {
                    ShowView(oSelectModuleControl);
                }

            }
            catch (Exception xception)
            {
                // Errors not handled by a branch are only logged, with no message shown to the
                // user.
                TraceException(xception, "SendOrder");
            }

            finally
            {
                // This runs on every path, including the early returns, so the progress window is
                // closed again even where a branch has already closed it.
                oMessageBoxProgressBar.Progress = 100;
                oMessageBoxProgressBar.CloseProgress();
                oMessageBoxProgressBar.CloseProgress2();

            }
        }
        
          /// <summary>
        /// Borra un pedido del cart
        /// </summary>
        void EndOrder()
        {
            // When this returns, myOrder is null and the send method is back to its starting
            // value, so callers must not use the order afterwards.
            bAddingMoreProducts = false;

            // Volvemos a inicializar el control de la pagina, sin estar cuando le vuelven a dar a nuevo o a carga
            // estos controles no estan inicializados
            if (oPrintControl != null) oPrintControl.ClearImages();
            if (oSelectFolderControl != null) oSelectFolderControl.Reset();
            if (oCartControl != null) oCartControl.Reset();
            if (hashImagesPersistant != null) hashImagesPersistant.Clear();

            // Borramos el carrito actual (items del pedido)
            this.DeleteCurrentCart();

            // Borramos el pedido OrderID, DealerOrderNumber
            this.myOrder = null;

            // Desmarcamos que el pedido el on fly, para el nuevo pedido
            bOrderOnFly = false;

            // vuelve a estabecer el metodo de envío al que había en Config
            oConfig.SendMethod = initialConfigSendMethod;

            if (oConfig != null && oConfig.RestrictedCollectionByFirstJob)
            {                

                // Para colecciones => los iconos siguen visibles siempre
                // y en el caso de iconos de copias y albumes, solo uno sera disponible a la vez
                // una vez añadido un producto del icono, el otro icono se deshabilita para no mezclar los productos
                // una vez terminado el proceso, se vuelven a activar los iconos
                this.oSelectModuleControl.VisibleCopias = true;
                this.oSelectModuleControl.VisibleAlbums = true;
 
            }
        }
        
        /// <summary>
        /// Devuelve la carpeta de destino en el momento de grabar a CD, uso para el
        /// order on fly. Se creara con el nombre que dará el usuario, y si no lo hay
        /// se creará en el Escritorio con el dealerOrderNumber, o con el nombre
        /// del sobre si el pedido lo tiene.
        /// </summary>
        /// <returns></returns>
        string GetCDOrderFolder()
        {
            // Chequeamos que exista selectedFolder != ""
            string strFolderPath = "";
            // An empty selection falls back to the current user's desktop.
            if (this.oOrderOutput.SelectedPath == "")
            {
                strFolderPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.DesktopDirectory);
            }
            else
            {
                strFolderPath = oOrderOutput.SelectedPath;
            }


            
                string strOrderFolderPath = strFolderPath + "\\" + myOrder.DealerOrderNumber;

            // A non-empty envelope name replaces the dealer order number as the folder name, after
            // passing through Strings.ClearFileChars. A null or empty envelope name keeps the
            // order number.
            if (myOrder.EnvelopeName != string.Empty && myOrder.EnvelopeName != null)
            {
                string strDestinationFolder = Strings.ClearFileChars(myOrder.EnvelopeName);
                strOrderFolderPath = strFolderPath + "\\" + strDestinationFolder;


            }
            
            string strOrderDestination = strOrderFolderPath;

            // Ahora comprobamos si el directorio ya existe, y incrementamos un numero a la carpeta
            int iFolderCount = 0;

            // A numeric suffix is added until a free name is found. If ...\1234 exists,
            // ...\1234[1] is tried, then ...\1234[2], and so on. After 10000 taken names the loop
            // stops at [10001] without checking it, and that path is returned.
            while (System.IO.Directory.Exists(strOrderDestination))
            {
                iFolderCount++;
                strOrderDestination = strOrderFolderPath + "[" + iFolderCount.ToString() + "]";
                if (iFolderCount > 10000)
                {
                    break;
                }
            }

            return strOrderDestination;
        }
        
        /// <summary>
        /// Copia el pedido a la salida.
        /// </summary> 

        private bool CopyOrderToOutput(fenvavik.OrderModel.Order order, string sourcefolder, string destinfolder)
        {
            try
            {
                // Eliminamos directorio y si no se puede eliminar copiamos encima

                try
                {
                    // Verificamos si existe el destino si lo eliminamos
                    if (Directory.Exists(destinfolder))
                    {
                        Directory.Delete(destinfolder, true);
                    }
                }
                catch { }

                // Si no existe lo creamos
                if (!Directory.Exists(destinfolder))
                {
                    Directory.CreateDirectory(destinfolder);
                }

                Order orderCD = RemoveJobsFromOrder(order);

                // Marcamos el numero de actualizaciones
                int iUpdates = orderCD.FrameList.Length + 1;
                foreach (Job job in orderCD.JobList)
                {
                    if (job.SpoolFile != null && job.SpoolFile != string.Empty)
                        iUpdates++;
                }
                double dmoveCount = 0;

                // recorremos los jobs dentro del IOF
                string source = "";
                string destin = "";

                //copiamos los spool files
                foreach (Job job in orderCD.JobList)
                {
                    if (job.SpoolFile != null && job.SpoolFile != string.Empty)
                    {
                        source = Path.Combine(sourcefolder, job.SpoolFile);
                        destin = Path.Combine(destinfolder, job.SpoolFile);

                        TraceLog(order, "CopyOrderToOutput", "Copiando spoolfile Origen: {0} Destino: {1}", source, destin);

                        File.Copy(source, destin, true);

                        dmoveCount++;
                        // Progress is spread over iUpdates + 1 steps, so it stays below 100 until
                        // the caller sets it. With 2 spool files and 4 frames, iUpdates is 7 and
                        // the divisor is 8, so the spool phase ends at 2*50/8 = 12.
                        this.oMessageBoxProgressBar.Progress = (int)((dmoveCount * 50) / (iUpdates + 1));

                        Application.DoEvents();
                    }
                }

                // recorremos imagenes (frames) dentro del IOF
                string sImageName = "";
                foreach (Frame img in orderCD.FrameList)
                {
                        //copiamos las imagenes
                        sImageName = img.ImageID;
                        // An encrypted image is read under its source name but gets the .imx
                        // extension at the destination, e.g. 0001.jpg is copied as 0001.imx.
                        if (img.ImageEncrypted)

                            sImageName = Path.ChangeExtension(img.ImageID, ".imx");

                        source = Path.Combine(sourcefolder, img.ImageID);
                        destin = Path.Combine(destinfolder, sImageName);

                        TraceLog(order, "CopyOrderToOutput", "Copiando imagen Origen: {0} Destino: {1}", source, destin);

                        File.Copy(source, destin, true);
                        // The frame is renamed, and its size and CRC32 are reset, before the IOF
                        // is written. The saved IOF therefore names the copied file and carries no
                        // size or checksum from the source.
                        img.ImageID = sImageName;
                        img.FileSize = -1;
                        img.CRC32 = "";

                        dmoveCount++;
                        // The count carries on from the spool phase and 50 is added to it. With 2
                        // spool files and 4 frames, the first frame shows 50 + 3*50/8 = 68 and the
                        // last shows 50 + 6*50/8 = 87.
                        this.oMessageBoxProgressBar.Progress = 50 + (int)((dmoveCount * 50) / (iUpdates + 1));
                        Application.DoEvents();
                }
                //guardamos el iof

                bool isSavedIOF = false;
                int saveIOFAttempts = 0;
                int maxSaveIOFAttempts = 3;
                
                TraceLog(order, "CopyOrderToOutput", "Se va a guardar el IOF");
                // This makes up to three attempts. Each one rewrites iof.xml in the source folder,
                // copies it to the output and reloads the copy, and only a non-null load counts as
                // saved. An exception from saveIOF3 is outside the inner try, so it is not
                // retried: it ends the method through the outer catch with false.
                do
                {
                    // The order being saved points at the output folder, even though the file is
                    // first written under the source folder.
                    orderCD.IOFPath = destinfolder;
                    string sourceiof = Path.Combine(sourcefolder, "iof.xml");

                    OrderManager.OrderManager.saveIOF3(sourceiof, orderCD);

                    TraceLog(order, "CopyOrderToOutput", "IOF Origen guardado {0}", sourceiof);
                    try
                    {
                        string destiniof = Path.Combine(destinfolder, "iof.xml");

                        TraceLog(order, "CopyOrderToOutput", "Copiando IOF Origen: {0} Destino: {1}", sourceiof, destiniof);

                        File.Copy(sourceiof, destiniof, true);

                        //Antes de nada miramos si el IOF es valido
                        TraceLog(order, "CopyOrderToOutput", "Comprobando integridad IOF");
                        fenvavik.utils.IOF3.IOF3 iof = OrderManager.OrderManager.loadIOF3(destiniof, "", false);
                        TraceLog(order, "CopyOrderToOutput", "IOF OK");

                        isSavedIOF = (iof != null);
                    }
                    catch (Exception e)
                    {
                        TraceLog(order, "CopyOrderToOutput", "IOF NO OK");
                        this.TraceException(order, e, "CopyOrderToOutput");
                    }

                    saveIOFAttempts++;
                }
                while (!isSavedIOF && saveIOFAttempts < maxSaveIOFAttempts);

                // After three failed attempts, the copied images and spool files stay in the
                // output folder. Only the return value reports the failure.
                if (!isSavedIOF)
                {
                    TraceError(order, "CopyOrderToOutput", "No se ha podido guardar el IOF en la carpeta de salida al grabar a CD/USB");
                    return false;
                }

                // Actualizamos en una unidad la barra de progreso para finalizar el evento
                dmoveCount++;
                // Counting the IOF brings the example of 2 spool files and 4 frames to 50 + 7*50/8
                // = 93. Progress never reaches 100 inside this method.
                this.oMessageBoxProgressBar.Progress = 50 + (int)((dmoveCount * 50) / (iUpdates + 1));
                Application.DoEvents();

                // Indicamos que se ha copiado con exito
                return true;

            }
            catch (Exception ex)
            {
                TraceException(order, ex, "CopyOrderToOutput");
                // En caso de error indicamos que no se ha copiado
                return false;
            }
        }

        #endregion

        #region Order Database

        /// <summary>
        /// Retrives next image from CATALOG
        /// </summary>
        private int GetNextImage(string catalog)
        {
            // Check what's the next image to show
            Fenvavik.ImageAlbum.Catalogacion.Imagenes.InfoPictureList catalogImages = (Fenvavik.ImageAlbum.Catalogacion.Imagenes.InfoPictureList)ConfigManager.Load(catalog, typeof(Fenvavik.ImageAlbum.Catalogacion.Imagenes.InfoPictureList));
            // This returns the number of catalogue items, e.g. 12 items give 12.
            return catalogImages.Items.Length;
        }


        #region Navegator
        void ShowSelectProduct()
        {
            // Mostramos / ocultamos los controles.
            if (!productsLoad)
            {
                // Cuando no estén cargados los productos.
                oSelectModuleControl.Enabled = false;
                // Until products are loaded, the whole module control is disabled and both menus
                // are hidden.
                oSelectModuleControl.VisibleCopias = false;
                oSelectModuleControl.VisibleAlbums = false;

            }
            else
            {
                oSelectModuleControl.Enabled = true;

                // With no prints but some other product, only the album menu is shown. The
                // load-album option is hidden when there are no albums; otherwise it is left as it
                // was.
                if (myPrints.Length == 0 && (oCompList.Length > 0 || oAlbumList.Length > 0 || oGiftList.Length > 0))
                {
                    if (oAlbumList.Length == 0) oSelectModuleControl.VisibleLoadAlbum = false;

                    //Subir el Álbum solo ha de estar activo cuando se muestre el de Álbumes!

                    oSelectModuleControl.VisibleAlbums = true;
                    oSelectModuleControl.VisibleCopias = false;
                }
                else if (myPrints.Length > 0 && oCompList.Length == 0 && oAlbumList.Length == 0 && oGiftList.Length == 0)
                {
                    // Sólo hay copias
                    oSelectModuleControl.VisibleAlbums = false;
                    oSelectModuleControl.VisibleLoadAlbum = false;
                    oSelectModuleControl.VisibleCopias = true;
                }
                else if (myPrints.Length > 0 && (oCompList.Length > 0 || oGiftList.Length > 0))
                {
                    // Hay copias y composiciones o regalos
                    if (oAlbumList.Length > 0)
                        oSelectModuleControl.VisibleLoadAlbum = true;
                    else
                        oSelectModuleControl.VisibleLoadAlbum = false;

                    oSelectModuleControl.VisibleAlbums = true;
                    oSelectModuleControl.VisibleCopias = true;
                }
                else if (myPrints.Length == 0 && oCompList.Length == 0 && oAlbumList.Length == 0 && oGiftList.Length == 0)
                {
                    // Es un cero colgado
                    // LOS CONTROLES ESTAN OCULTOS POR EL TEMA DE DE MENSAJES Y DE 
                    // AÑADIR AL CARRITO COLECCIONES ETC
                    this.oSelectModuleControl.VisibleLoadAlbum = false;
                    this.oSelectModuleControl.VisibleCopias = false;
                    this.oSelectModuleControl.VisibleAlbums = false;
                }
                else
                {
                    // This is reached only with prints and albums but no compositions or gifts.
                    // Load-album is left as it was.
                    this.oSelectModuleControl.VisibleCopias = true;
                    this.oSelectModuleControl.VisibleAlbums = true;
                }

            }



            // The view is switched only when the promo page is not showing, so the promo page
            // stays in front.
            if (!oPromoControl.Visible)
                ShowView(oSelectModuleControl);
        }


        #endregion

        #endregion

        #region Web References
        /// <summary>
        /// Llamada para que guarda el NumberOrderDealer del pedido liberado
        /// </summary>
        private void RunRegisterOrder()
        {
            bool isSaved = false;
            try
            {
                int attempts = 0;

                TraceLog("RunRegisterOrder", "############ Inicio registro pedido en RM ###########");
                // RenewOrderNumber is called at most twice. The one-second pause follows every
                // attempt, success included, so a first-try success still takes about a second and
                // two failures take about two.
                do
                {
                    TraceLog("RunRegisterOrder", "Registro del pedido en el RM. DealerOrderNumber: {0} intento: {1}", myOrder.DealerOrderNumber, attempts + 1);

                    // Actualizamos el pedido con el número de las nuevas tablas
                    isSaved = RenewOrderNumber();

                    // Hacemos una pausa de 1 segundo por prevención de deadlock
                    Thread.Sleep(1000);
                    attempts++;
                }
                while (!isSaved && attempts < 2);
                TraceLog("RunRegisterOrder", "########### Fin registro pedido en RM ###########\n");
            }
            catch (Exception e)
            {
                TraceException(e, "RunRegisterOrder", false);
            }
            finally
            {
                // This always runs, so the wait form is stopped even after an exception. isSaved
                // then holds the result of the last attempt that completed, or false if none did.
                fenvavik.CommonControls.IDeskWaitForm.Stop(isSaved);
            }
        }
        

        /// <summary>
        /// Renueva el número de pedido
        /// </summary>
        private bool RenewOrderNumber()
        {
            // This starts as true, so with no internet or no web service the call counts as done
            // and RunRegisterOrder does not retry. Only a null reply or an exception from the
            // service gives false.
            bool bReturn = true;


            // Si tenemos conexión a la web y estamos en línea
            if (bInternet && oConfig.UseWebService)
            {
                try
                {
                    TraceLog("RenewOrderNumber", "Petición de nuevo número de pedido al RM");


                    fenvavik.OrderWebServices.OrderWebServices oWS = new fenvavik.OrderWebServices.OrderWebServices(oWSconfig.OrderServicesUrl,
                        oWSconfig.WSTimeOut,
                        userConfig.UseProxyServer,
                        userConfig.ProxyServerAddress,
                        userConfig.ProxyServerPort,
                        userConfig.ProxyUser,
                        userConfig.ProxyPassword);

                    // Obtenemos y reemplazamos los datos obtenidos
                    Order abstractOrder = oWS.getAvaliableOrder((uint)oConfig.DealerId);

                    // A null reply leaves the order's numbers untouched and makes the call report
                    // failure.
                    if (abstractOrder != null)
                    {
                        TraceLog("RenewOrderNumber",
                            "Se ha obtenido correctamente un nuevo número de pedido del RM. OrderID: {0} DealerOrderNumber: {1}",
                            abstractOrder.OrderID,
                            abstractOrder.DealerOrderNumber);



                        // Actualizamos todos los campos en el order y los jobs
                        this.myOrder.DealerOrderNumber = abstractOrder.DealerOrderNumber;
                        this.myOrder.OrderID = abstractOrder.OrderID;

                        // Jobs and frames each carry their own copy of OrderID and must follow the
                        // new value. The dealer order number is kept on the order only.
                        for (int i = 0; i < this.myOrder.JobList.Length; i++)
                        {
                            this.myOrder.JobList[i].OrderID = this.myOrder.OrderID;
                        }

                        // Actualizamos los campos en los frames
                        for (int i = 0; i < this.myOrder.FrameList.Length; i++)
                        {
                            this.myOrder.FrameList[i].OrderID = this.myOrder.OrderID;
                        }

                        TraceLog("RenewOrderNumber",
                            "Se ha actualizado el pedido correctamente");
                    }
                    else
                    {
                        bReturn = false;
                        TraceError("RenewOrderNumber",
                            "No se ha podido obtener un nuevo número de pedido del RM");
                    }
                }
                catch (Exception e)
                {
                    //Si la web no nos permite realizar un avaliableOrder no hacemos nada
                    TraceException(e, "RenewOrderNumber", false, "No se actualiza el pedido en el RM debido a una excepción");
                    bReturn = false;
                }
            }
            else
            {
                // The "OffLine" value logged here is the negation of UseWebService.
                TraceLog("RenewOrderNumber",
                    "No se actualiza el pedido en el RM -> Internet: {0} OffLine: {1}",
                    bInternet,
                    !oConfig.UseWebService);
            }

            // Devolvemos el resultado de la operación
            return bReturn;

        }


        /// <summary>
        /// Evalua si existe algún método de pago válido para ser usado
        /// </summary>
        private bool ExistePagoSinInternet()
        { 
            // Validamos que existan configuración de pagos
            if (this.myDealer == null) return false;
            // A missing dealer or payment list gives false, as does a list containing neither
            // Reembolso nor TransferenciaCuentaBancaria. The first match returns true.
            if (this.myDealer.PaymentMethodList == null) return false;

            // Buscamos los métodos de pago contra reembolso o transferencia a cuenta bancaria
            for (int i = 0; i < this.myDealer.PaymentMethodList.Length; ++i)
            {
                PaymentMethod method = this.myDealer.PaymentMethodList[i];
                if (method.PaymentType == PaymentMethod.enumPaymentMethod.Reembolso ||
                    method.PaymentType == PaymentMethod.enumPaymentMethod.TransferenciaCuentaBancaria)
                {
                    // Se ha encontrado una forma de pago válida
                    return true;
                }
            }

            // No se ha encotrado una forma de pago válida
            return false;
        }

     
        /// <summary>
        /// Envía un email de soporte comunicando que ha habido un problema de conexión a internet 
        /// </summary>
        private void SendConnectionErrorMail(Exception exError)
        {
            // exError must not be null. Its Message is read for the subject, and a null value ends
            // in the catch below with no mail sent.
            try
            {
                // Datos del SO para el correo
                string strUseProxy = "NO: no configurado\r\n";
                if (this.userConfig != null && this.userConfig.UseProxyServer)
                {
                    strUseProxy = string.Format("SI. Configuración: Dirección {0} Puerto {1}\r\n", this.userConfig.ProxyServerAddress, this.userConfig.ProxyServerPort);
                }
               
                // The fallback texts let the mail be composed even before the config or the dealer
                // is loaded.
                string strAppVersion = (this.oConfig != null) ? this.oConfig.Application : "Config no cargada";
                string strDealerId = (this.oConfig != null) ? this.oConfig.DealerId.ToString() : "Dealer no cargado";
                string strDealerName = (this.myDealer != null) ? this.myDealer.DealerCompanyName : "Dealer no cargado";
                string strOSName = "", strOSPlatform = "";
                this.GetSOInfo(out strOSName, out strOSPlatform);

                // Usuario
                string strUserRole = "";
                // The subject below takes at most the first 100 characters of the error text. A
                // 250-character message gives a 100-character subject part; a shorter message is
                // kept whole.
                GetUserRole(out strUserRole);

                // Cadena del formal del error
                string strError = exError.Message.Substring(0, Math.Min(100, exError.Message.Length));

                // Destino
                string strTo = "soporte@support.example";

                // Cabecera del mensaje
                string strSubject = strAppVersion + " " + Application.ProductVersion + " ALERT --> " + strError;

                //  Cuerpo del mensaje
                string strBody = "Se ha producido un error de conexión desde ImageDesk " + strAppVersion + Application.ProductVersion + " al llamar al WebService ManagementWebServices." +
                    "\r\nTienda: " + strDealerName +
                    "\r\nCódigo: " + strDealerId +
                    "\r\nUsa Proxy: " + strUseProxy +
                    "WEBSERVICES: " + oWSconfig.ManagementServicesUrl +
                    "\r\nERROR: " + exError.ToString() +
                    "\r\n**************DATOS DEL SISTEMA:***************** " +
                    "\r\nFecha del sistema: " + System.DateTime.Now.ToString() +
                    "\r\nNombre del equipo: " + System.Environment.MachineName +
                    "\r\nTipo de usuario: " + strUserRole +
                    "\r\nVersion CLR: " + System.Environment.Version.ToString() +
                    "Version S.O.: " + System.Environment.OSVersion.ToString() +
                    "\r\nNombre S.O.: " + strOSName +
                    "\r\nPlataforma S.O.: " + strOSPlatform + "\r\n";

                // Enviamos el correo
                SendMailToServer(strAppVersion + " " + Application.ProductVersion + " ", strTo, strSubject, strBody, null);
            }
            catch (Exception e)
            {
                // Failures while composing or sending are only logged, so sending a report never
                // breaks the caller.
                TraceException(e, "SendConnectionErrorMail", false);
            }
        }
        
        /// <summary>
        /// Envía un email de soporte comunicando que ha habido un error, se añadira el log.txt en la lista de adjuntos
        /// </summary>
        private void SendErrorMail(string message, Exception exError)
        {
            try
            {
                // Datos del SO para el correo
                string strUseProxy = "NO\r\n";
                if (this.userConfig != null && this.userConfig.UseProxyServer)
                {
                    strUseProxy = string.Format("SI. Configuración: Dirección {0} Puerto {1}\r\n", this.userConfig.ProxyServerAddress, this.userConfig.ProxyServerPort);
                }
                
                string strIDeskVersion = (this.oConfig != null) ? this.oConfig.Application : "Config no cargada";
                string strDealerId = (this.oConfig != null) ? this.oConfig.DealerId.ToString() : "Dealer no cargado";
                string strDealerName = (this.myDealer != null) ? this.myDealer.DealerCompanyName : "Dealer no cargado";
                string strOSName, strOSPlatform;
                this.GetSOInfo(out strOSName, out strOSPlatform);

                // Usuario
                string strUserRole;
                // The subject uses the same 100-character cut. Here a null message throws and is
                // only logged, while a null exception just leaves the detail out.
                GetUserRole(out strUserRole);

                string strExceptionDetail = (exError != null) ? "Detalle error: \r\n" + exError.ToString() + "\r\n" : "";

                // Cadena del formal del error
                string strError = message.Substring(0, Math.Min(100, message.Length));

                // Destino
                string strTo = "soporte@support.example";

                // Cabecera del mensaje
                string strSubject = strIDeskVersion + " " + Application.ProductVersion + " ALERT --> " + strError;

                //  Cuerpo del mensaje
                string strBody = "Notificación de error de usuario de ImageDesk " + strIDeskVersion + Application.ProductVersion +
                    "\r\nTienda: " + strDealerName +
                    "\r\nCódigo: " + strDealerId +
                    "\r\nUsa Proxy: " + strUseProxy +
                    "Error: " + "\r\n" + message + "\r\n" + strExceptionDetail +
                    "\r\n**************DATOS DEL SISTEMA:***************** " +
                    "\r\nFecha del sistema: " + System.DateTime.Now.ToString() +
                    "\r\nNombre del equipo: " + System.Environment.MachineName +
                    "\r\nTipo de usuario: " + strUserRole +
                    "\r\nVersion CLR (NET): " + System.Environment.Version.ToString() +
                    "Version S.O.: " + System.Environment.OSVersion.ToString() +
                    "\r\nNombre S.O.: " + strOSName +
                    "\r\nPlataforma S.O.: " + strOSPlatform + "\r\n";

                // Enviamos el correo
                string path;
                // The log is attached only if a zip was produced; otherwise the mail is sent
                // without an attachment.
                if (this.CreateLogAttachement(out path))
                {
                    SendMailToServer(strIDeskVersion + " " + Application.ProductVersion + " ", strTo, strSubject, strBody, new string[] { path });
                }
                else
                {
                    SendMailToServer(strIDeskVersion + " " + Application.ProductVersion + " ", strTo, strSubject, strBody, null);
                }
            }
            catch (Exception e)
            {
                TraceException(e, "SendConnectionErrorMail");
            }
        }

        private bool CreateLogAttachement(out string attachmentPath)
        {
            bool bReturn = false;
            attachmentPath = "";
            try
            {
                // If there is no log file, attachmentPath stays empty and the method returns
                // false.
                string pathLogFile = IxTrace.GetLogTracerPath();

                if (System.IO.File.Exists(pathLogFile))
                {

                    string pathSourceLogFile = System.IO.Path.Combine(iDeskConstants.GetAppDataFolder(), "log.txt");
                    attachmentPath = System.IO.Path.Combine(iDeskConstants.GetAppDataFolder(), "log.zip");

                    // Eliminamos ambos ficheros
                    try
                    {
                        // The old log.txt and log.zip are removed first so a previous zip is not
                        // sent again. A failure here is ignored, but it also skips copying the
                        // log.
                        if (System.IO.File.Exists(pathSourceLogFile))
                        {
                            System.IO.File.Delete(pathSourceLogFile);
                        }

                        if (System.IO.File.Exists(attachmentPath))
                        {
                            System.IO.File.Delete(attachmentPath);
                        }
                        System.IO.File.Copy(pathLogFile, pathSourceLogFile, true);
                    }
                    catch {}

                    // The zip is built from the copy in the application data folder at level 9,
                    // and the copy is removed afterwards, so only log.zip is left.
                    ZipFile zipfile = new ZipFile(attachmentPath, iDeskConstants.GetAppDataFolder());
                    zipfile.doZip(new String[] { pathSourceLogFile }, 9, "");

                    if (System.IO.File.Exists(pathSourceLogFile))
                    {
                        System.IO.File.Delete(pathSourceLogFile);
                    }

                }

                // This is true only when log.zip exists at this point, whatever step failed
                // before.
                bReturn = System.IO.File.Exists(attachmentPath);
            }
            catch {}
            return bReturn;
        }

        #region Crear acceso a correo de soporte
        /// <Summary>
        /// Envía mensaje por la cuenta de soporte
        /// </Summary>  
        private void SendMailToServer(string from, string to, string subject, string textBody, string[] attachmentsPaths)
        {
            String username = "soporte@support.example";
            String password = "<SMTP_PASSWORD>";
            String smtpServer = "smtp.1and1.es";
            
            ActiveUp.Mail.Common.Message message = new ActiveUp.Mail.Common.Message();
            message.Subject = subject;
            // The sender address is fixed; the from argument only sets its display name.
            message.From = new Address("soporte@support.example", from);
            message.To.Add(to, "Fenvavik support");

            message.BodyText.Text = textBody;

            // Attachments may be null, and empty paths in the array are skipped.
            if (attachmentsPaths != null)
            {
                foreach (string attachmentPath in attachmentsPaths)
                {
                    if (attachmentPath != string.Empty)
                    {
                        message.Attachments.Add(attachmentPath, true);
                    }
                }
            }

            ActiveUp.Mail.Smtp.SmtpClient.Send(message, smtpServer, username, password, SaslMechanism.CramMd5);
        }

        private void GetUserRole(out string userRole)
        {
            // The role stays "?" if the check fails; the failure is ignored.
            userRole = "?";
            try
            {
                WindowsPrincipal principal = new WindowsPrincipal(WindowsIdentity.GetCurrent());
                userRole = string.Format("Administrator[{0}] PowerUser[{1}] User[{2}]",
                    principal.IsInRole(WindowsBuiltInRole.Administrator),
                    principal.IsInRole(WindowsBuiltInRole.PowerUser),
                    principal.IsInRole(WindowsBuiltInRole.User));
            } 
            catch
            {}
        }

        /// <Summary>
        /// Obtiene información sobre la versión del S.O y plataforma
        /// </Summary>  
        private void GetSOInfo(out string windowsname, out string windowsplatform)
        {
            // Both values stay "?" if the version check fails.
            windowsname = "?";
            windowsplatform = "?";
            try
            {               
                // Chequeamos equipo usado y S.O.
                fenvavik.utils.CheckRequeriments.Objects.CheckWindowsVersion checkWindowsVersion = new fenvavik.utils.CheckRequeriments.Objects.CheckWindowsVersion(new ArrayList());
                windowsname = checkWindowsVersion.GetWindowsVersion().ToString() ;
                windowsplatform = checkWindowsVersion.Is64Bit() ? "Plataforma 64 bits" : "Plataforma 32 bits";
            }
            catch
            {}
        }
        #endregion

        private double GetDirectoryLength(string strPath)
        {
            double dblBytesLen = 0;

            try
            {
                FileInfo fi = new FileInfo(strPath);

                // A file path gives its size in bytes. A directory gives the sum for its own files
                // and those of its direct subdirectories, counted in whole megabytes per file;
                // deeper levels are not counted.
                if ((fi.Attributes & FileAttributes.Directory) != 0)
                {
                    DirectoryInfo di = new DirectoryInfo(strPath);

                    dblBytesLen = dblBytesLen + GetDirectoryFilesLength(strPath);

                    DirectoryInfo[] dirs = di.GetDirectories();
                    foreach (DirectoryInfo dir in dirs)
                    {
                        dblBytesLen = dblBytesLen + GetDirectoryFilesLength(dir.FullName);
                    }


                }
                else
                {
                    dblBytesLen = fi.Length;
                }

            }
            catch (Exception ex)
            {
                // On error, the total gathered so far is returned.
                TraceException(ex, "GetDirectoryLength");
            }


            return dblBytesLen;
        }

        private double GetDirectoryFilesLength(string strPath)
        {
            double dblBytesLen = 0;

            FileInfo fi = new FileInfo(strPath);

            if ((fi.Attributes & FileAttributes.Directory) != 0)
            {
                DirectoryInfo di = new DirectoryInfo(strPath);

                //Obtenemos los archivos de la carpeta principal
                FileInfo[] files = di.GetFiles();
                foreach (FileInfo file in files)
                {
                    // Each file is divided as an integer before being added. A 3,500,000-byte file
                    // adds 3, and any file under 1,048,576 bytes adds 0.
                    dblBytesLen = dblBytesLen + file.Length / (1024L * (long)1024L);
                }
            }

            return dblBytesLen;
        }

        private double FormatSize(long amt, int rounding)
        {
            // Below 2^20 = 1,048,576 the result is 0. Above it, the size is given in megabytes
            // rounded to the requested digits, e.g. 1,572,864 with rounding 1 gives 1.5.
            if (amt >= Math.Pow(2, 20))
            {
                return Math.Round(amt / Math.Pow(2, 20), rounding);
            }
            else
            {
                return 0;
            }
        }
        #endregion
    }
}
