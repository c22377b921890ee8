/*
 * Handles the order's trip to the remote order service (RM), the local database and the IOF files
 * on disk, plus the shutdown sequence of the main window. UpdateOrder is the core. An order
 * already marked "REGISTERED" only has its changed payment method and status pushed. Any other
 * order is turned into a filtered copy by RemoveJobsFromOrder, priced, has its customer fields set
 * by payment type, is trimmed by PurgeOrderBeforeSend and is sent. After that, SaveOrder rewrites
 * its IOF files and the local database row is updated. The smaller helpers wrap single web-service
 * calls and only call out when oConfig.UseWebService and bInternet are both set. All of them read
 * the shared myOrder, oConfig, userConfig and oWSconfig state of WorkFlowNew.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Text;

using Microsoft.Win32;

using fenvavik.utils.MultiLanguage;
using fenvavik.PRBDManager;
using fenvavik.EmbeddedNavigator;
using fenvavik.iDesk.iDeskSendOrderManager;
using fenvavik.utils;
using fenvavik.utils.Database;
using fenvavik.OrderModel;
using fenvavik.iDesk.Common.Constants;
using fenvavik.OrderWebServices;
using fenvavik.UpdaterWebServices;

namespace fenvavik.iDesk
{
    public partial class WorkFlowNew
    {
        /// <summary>
        /// Returns an empty string for an empty list. Otherwise it returns the translated header,
        /// then each job followed by CRLF, then the translated footer. For example, ["A","B"] gives
        /// Part1 CRLF A CRLF B CRLF Part2. Every item must be a string, or the foreach cast throws
        /// InvalidCastException.
        /// </summary>
        private string FormatWrongJobs(ArrayList wrongJOBs)
        {
            StringBuilder msgWrongJobs = new StringBuilder();
            if (wrongJOBs.Count > 0)
            {
                msgWrongJobs.Append(translator.Literal("MSGInvalidJobs_Part1"));
                msgWrongJobs.Append("\r\n");
                foreach (string job in wrongJOBs)
                {
                    msgWrongJobs.Append(job);
                    msgWrongJobs.Append("\r\n");
                }
                msgWrongJobs.Append(translator.Literal("MSGInvalidJobs_Part2"));
            }

            return msgWrongJobs.ToString();
        }

        /// <summary>
        /// Counts the jobs of myOrder that are neither cancelled nor removed. This is the same
        /// filter RemoveJobsFromOrder uses, so the result matches the NumberOfJobs of the copy sent
        /// to the RM. For example, three jobs with one cancelled gives 2.
        /// </summary>
        private int GetNumberOfJobs()
        {
            int numberOfJobs = 0;
            for (int i = 0; i < myOrder.JobList.Length; i++)
            {
                if (myOrder.JobList[i].StatusID != (int)Job.enumOrderStatus.ORDERSTATUS_CANCEL
                    && myOrder.JobList[i].StatusID != (int)Job.enumOrderStatus.ORDERSTATUS_REMOVED)
                {
                    numberOfJobs++;
                }
            }
            return numberOfJobs;
        }

        #region Muestra diversos mensajes y manda broadcasts
        private void ShowIDeskForm()
        {
            // Logs first and then raises and shows the main form; no state is changed here.
            TraceLog("ShowIDeskForm", "Se muestra el formulario principal del iDesk");
            myForm.BringToFront();
            myForm.Show();
        }
        #endregion

        #region Cierre del iDesk y frena hilos
        /// <summary>
        /// Shutdown runs in a fixed order: stop background folder loading, save the open cart, drop
        /// the temporary template, then save configuration and close subsystems. All steps share
        /// one try, so the first exception skips every later step. The finally block still logs and
        /// calls Application.Exit in every case.
        /// </summary>
        private void CloseApplication()
        {
            TraceLogEnd("CloseApplication", "************** CERRANDO *******************");
            try
            {
                #region Se paran los hilos
                // The folder control may never have been created, so it is only stopped when
                // present.
                if (oSelectFolderControl != null)
                    oSelectFolderControl.StopLoading();

                // The cart is only saved while the more-products view is visible, which means a
                // cart is being edited.
                if (oMoreProductsController.Visible)
                    SaveCurrentCart();				// Se guarda el cesto actual antes de salir

                DeleteTempTemplate();
                #endregion

                // User settings are saved before the send and download managers are stopped, so
                // they persist even if one of those shutdown calls throws.
                SaveUserConfig();
                CloseSendOrder();
                CloseMaterialNavigator();
                ClosePriceList();
                CloseDatabase();
                SaveLanguageConfiguration();
                SaveIDeskConfig();
                CloseOrderNotifier();
            }
            catch (Exception ex)
            {
                TraceException(ex, "CloseApplication");
            }
            finally
            {
                TraceLogEnd("CloseApplication", "************** IDESK CERRADO *******************");
                Application.Exit();
            }
        }

        /// <summary>
        /// Compacts the database with the configured password, or with a default when that password
        /// is null or empty. If the first attempt throws, it retries once with the file key. A
        /// failure of the retry is only traced. CloseBDConnection sits outside the try, so it runs
        /// after either outcome; an exception from it reaches CloseApplication's catch.
        /// </summary>
        private void CloseDatabase()
        {
            try
            {
                TraceLogEnd("CloseDatabase", "Guardamos y cerramos la base de datos");
                // Both null and "" count as no configured password, so either of them selects the
                // default.
                string password = oConfig != null && oConfig.DataBasePassword != null && oConfig.DataBasePassword != "" ? oConfig.DataBasePassword : "CHANGE_ME_DB_PASSWORD";
                try { bd.CompactDB(password); } catch { bd.CompactDB("CHANGE_ME_FILE_KEY"); }
            }
            catch (Exception ex)
            {
                TraceException(ex, "CloseDatabase");
            }
            CloseBDConnection();
        }

        /// <summary>
        /// Does nothing when the send manager was never created. Otherwise its processes are
        /// stopped before the window is hidden.
        /// </summary>
        private void CloseSendOrder()
        {
            if (oSendOrderManager != null)
            {
                TraceLogEnd("CloseSendOrder", "Paramos el envio de pedidos");
                oSendOrderManager.CerrarProcesos();
                oSendOrderManager.Hide();
            }
        }

        /// <summary>
        /// Same pattern as CloseSendOrder: stop the material downloader, then hide the navigator,
        /// and only if it exists.
        /// </summary>
        private void CloseMaterialNavigator()
        {
            if (oMaterialNavigatorController != null)
            {
                TraceLogEnd("CloseMaterialNavigator", "Paramos la descarga de material");
                oMaterialNavigatorController.StopDownloaderManager();
                oMaterialNavigatorController.Hide();
            }
        }

        private void CloseOrderNotifier()
        {
            // GetProcessesByName matches the process name without extension. This kills every
            // OrderNotifier on the machine, including ones this instance did not start. Killing a
            // process that exits in between throws, and CloseApplication's catch handles that.
            Process[] p = Process.GetProcessesByName("OrderNotifier");
            foreach (Process j in p)
            {
                TraceLogEnd("CloseApplication", "Kill OrderNotifier ID[{0}]", j.Id);
                j.Kill();
            }
            // Under Mono a notifier runs under the runtime's name: the ones the send started are killed by their process.
            foreach (Process j in SendOrderManager.Notifiers)
                if (j != null && !j.HasExited && Array.TrueForAll(p, k => k.Id != j.Id))
                    j.Kill();
        }

        /// <summary>
        /// Writes the current language in two independent steps: first to the per-user
        /// configuration file, then to the registry. Because the steps have separate try blocks, a
        /// failed file save still lets the registry write run.
        /// </summary>
        private void SaveLanguageConfiguration()
        {
            TraceLogEnd("SaveLanguageConfiguration", "Se guarda el idioma del idesk en la configuración");
            string cfgPath = iDeskConstants.GetConfigurationPath();
            string cfgUser = iDeskConstants.GetCurrentConfigurationPath();
            try
            {
                Config cfg = null;
                // The per-user file is preferred. When it is missing, or loading it throws, the
                // shared configuration at cfgPath is loaded instead as a template. A throw from
                // that second load goes to the outer catch.
                if (File.Exists(cfgUser))
                {
                    try
                    {
                        cfg = iDeskConfigManager.load(cfgUser, "CHANGE_ME_FILE_KEY", true);
                    }
                    catch
                    {
                        cfg = iDeskConfigManager.load(cfgPath, "CHANGE_ME_FILE_KEY", true);
                    }
                }
                else
                {
                    cfg = iDeskConfigManager.load(cfgPath, "CHANGE_ME_FILE_KEY", true);
                }
                // The save always targets cfgUser, even when the data came from cfgPath, so the
                // shared file is never rewritten here. A null load result is only logged.
                if (cfg != null)
                {
                    cfg.Language = oConfig.Language;
                    cfg.Version = 2;
                    iDeskConfigManager.save(cfg, cfgUser, "CHANGE_ME_FILE_KEY", true);
                }
                else
                {
                    TraceError("SaveLanguageConfiguration", "No se ha podido cargar el archivo para guardar la configuración de idioma. Archivos: {0} {1}", cfgUser, cfgPath);
                }
            }
            catch (Exception ex)
            {
                TraceException(ex, "SaveLanguageConfiguration", "Error al guardar el idioma al fichero de config {0}", cfgUser);
            }
            try
            {
                TraceLogEnd("SaveLanguageConfiguration", "Se guarda el idioma del idesk en el registro");
                // CreateSubKey opens the key or creates it under HKEY_CURRENT_USER, so the first
                // run needs no existing key. The path is built from oConfig.Application and
                // oConfig.RegAppName.
                RegistryKey rkApp = Registry.CurrentUser.CreateSubKey("Software\\Fenvavik\\" + oConfig.Application + "\\" + oConfig.RegAppName);
                rkApp.SetValue("Language", oConfig.Language);
            }
            catch (Exception ex)
            {
                TraceException(ex, "SaveLanguageConfiguration", "Error al guardar a registro el idioma");
            }
        }
        #endregion
        #region Funciones Order

        /// <summary>
        /// Returns true once the RM and the local database hold the order in status vnStatus. It
        /// first stamps the status, SoftwareID and version on myOrder. A registered order then
        /// takes the change-only path; any other order is inserted in full. Every failure is logged
        /// and returns false rather than throwing.
        /// </summary>
        private bool UpdateOrder(int vnStatus)
        {
            try
            {
                TraceLog("UpdateOrder", "########### INICIO actualizacion datos del pedido en RM ###########");
                myOrder.StatusID = vnStatus;
                myOrder.SoftwareID = 1;
                // GetCallingAssembly gives the version of the assembly that called UpdateOrder.
                // SaveOrder, by contrast, uses the entry assembly when it has to fill an empty
                // version.
                myOrder.SoftwareVersion = "ImageDesk " + Assembly.GetCallingAssembly().GetName().Version.ToString();
                // Copiamos el metodo de pago en caso de falla intenteremos retornarlo a su valor inicial
                int prevPaymentMethodID = myOrder.PaymentMethodID;
                PaymentMethod prevPaymentMethod = myOrder.PaymentMethod;
                fenvavik.OrderWebServices.OrderWebServices orderWS = new fenvavik.OrderWebServices.OrderWebServices(oWSconfig.OrderServicesUrl, oWSconfig.WSTimeOut, userConfig.UseProxyServer, userConfig.ProxyServerAddress, userConfig.ProxyServerPort, userConfig.ProxyUser, userConfig.ProxyPassword);
                #region En caso de repeticion unicamente modificaremos el metodo de pago y estado. (Nuevo ticket recierra el viejo)
                // "REGISTERED" is set further down after a successful full insert, so a second
                // call for the same order lands here and sends only the differences.
                if (myOrder.StatusMessage == "REGISTERED")
                {
                    TraceLog(myOrder, "UpdateOrder", "Ya estaba registrado se actualizaran datos cambiados");
                    // Recuperamos el pedido remoto, en caso de que no podamos recuperarle consideraremos que no esta dado de alta y parara el envio.
                    Order remoteorder = null;
                    try
                    {
                        TraceLog(myOrder, "UpdateOrder", "LLAMADA WS -> getOrderInfo: Se intenta recuperar el pedido entero en el RM");
                        // The id goes through ToString and uint.Parse, so a negative id throws
                        // here. The catch turns that into false and the send stops.
                        remoteorder = orderWS.getOrderInfo(uint.Parse(myOrder.OrderID.ToString()));
                        if (remoteorder == null)
                        {
                            TraceError(myOrder, "UpdateOrder", "Pedido registrado pero no se ha podido recuperar del RM");
                            return false;
                        }
                    }
                    catch (Exception ex)
                    {
                        TraceException(myOrder, ex, "UpdateOrder", "Pedido registrado pero no se ha podido recuperar del RM");
                        return false;
                    }

                    // actualizamos cambios en el pedido
                    if (remoteorder != null)
                    {
                        TraceLog(myOrder, "UpdateOrder", "Se ha leido correctamente el pedido del RM se van a actualizar los cambios");
                        try
                        {
                            // Each remote field is compared with the local value, so an unchanged
                            // payment method or status causes no web call.
                            if (remoteorder.PaymentMethodID != myOrder.PaymentMethodID)
                            {
                                TraceLog(myOrder, "UpdateOrder", "LLAMADA WS -> changeOrderPaymentMethod: Se actualiza el metodo de pago: PaymentMethodID: {0}", myOrder.PaymentMethodID);
                                orderWS.changeOrderPaymentMethod((uint)myOrder.OrderID, myOrder.PaymentMethodID);
                            }

                            if (remoteorder.StatusID != myOrder.StatusID)
                            {
                                TraceLog(myOrder, "UpdateOrder", "LLAMADA WS -> changeOrderStatus: Se actualiza el estado: {0}", myOrder.StatusID);
                                // Status changes are keyed by DealerOrderNumber, not by OrderID. A
                                // refusal is only logged, and the method goes on to report
                                // success.
                                if (!orderWS.changeOrderStatus(myOrder.DealerOrderNumber, myOrder.StatusID))
                                {
                                    TraceError(myOrder, "UpdateOrder", "LLAMADA WS -> changeOrderStatus NO SE actualiza el estado en el RM. Estado: {0}", myOrder.StatusID);
                                }
                            }

                            // The local row is rewritten only when both status and payment method
                            // differed from the remote copy. With just one difference the row is
                            // left as is and the method still returns true.
                            if (remoteorder.StatusID != myOrder.StatusID && remoteorder.PaymentMethodID != myOrder.PaymentMethodID)
                            {
                                TraceLog(myOrder, "UpdateOrder", "Se actualiza la base de datos local");
                                if (!dbOrderManager.UpdateOrderData(ref myOrder))
                                {
                                    TraceError(myOrder, "UpdateOrder", "No se ha actualizado el pedido en la base de datos");
                                    return false;
                                }
                            }

                            TraceLog(myOrder, "UpdateOrder", " ACTUALIZACION DATOS PEDIDO EN RM CORRECTA ");
                            return true;
                        }
                        catch (Exception ex)
                        {
                            TraceException(myOrder, ex, "UpdateOrder", "Pedido registrado pero no se han podido registrar cambios en RM");
                            return false;
                        }
                    }
                }
                #endregion
                #region En caso de pedido no registrado generaremos un nuevo pedido

                // The copy keeps only active jobs and the frames they use, with frames renumbered.
                // From this point it is what gets priced and sent to the RM.
                Order cleanOrder = RemoveJobsFromOrder(myOrder);
                #region Calculo de COGS del pedido y de la primera versión del pedido
                ActualizaOrderPriceAmount(cleanOrder, false, true);
                #endregion

                // External payment types send the customer's internal id as CustomerID. A missing
                // customer is only logged and the send continues. Every other payment type sends
                // CustomerID 0 and clears both customer ids.
                if (myOrder.PaymentMethod.PaymentType == PaymentMethod.enumPaymentMethod.PAYMETHOD_EXTERNAL || myOrder.PaymentMethod.PaymentType == PaymentMethod.enumPaymentMethod.PAYMETHOD_EXTERNAL_BIC)
                {
                    if (cleanOrder.Customer != null)
                    {
                        TraceLog(myOrder, "UpdateOrder", "El tipo de pago {0} tiene el CustomerInternalID: {1} asignado", myOrder.PaymentMethod.PaymentType, cleanOrder.Customer.CustomerInternalID);
                        cleanOrder.CustomerID = cleanOrder.Customer.CustomerInternalID;
                    }
                    else
                    {
                        TraceError(myOrder, "UpdateOrder", "El tipo de pago {0} no tiene asignado cliente Customer == null", myOrder.PaymentMethod.PaymentType);
                    }
                }
                else
                {
                    TraceLog(myOrder, "UpdateOrder", "El tipo de pago {0} requiere anular el ID de customer", myOrder.PaymentMethod.PaymentType);
                    cleanOrder.CustomerID = 0;
                    if (cleanOrder.Customer != null)
                    {
                        cleanOrder.Customer.CustomerID = "";
                        cleanOrder.Customer.CustomerInternalID = 0;
                    }
                }
                try
                {
                    #region Ajustes en preingesta (procesamiento de nuevos tipos de bookings)
                    TraceLog(myOrder, "UpdateOrder", "LLAMADA WS -> updateOrder: se va a proceder a insertar los datos completos del pedido en el RM");
                    // The copy's IOFPath points at the folder named after DealerOrderNumber inside
                    // the send folder; it is set before PurgeOrderBeforeSend and the web call.
                    cleanOrder.IOFPath = Path.Combine(iDeskConstants.GetSendFolderPath(), cleanOrder.DealerOrderNumber);
                    #endregion
                    PurgeOrderBeforeSend(cleanOrder);
                    // On a false reply, myOrder gets back the payment method saved before the
                    // call. The copy is dumped to the data folder as DUMP_UO_<DealerOrderNumber>
                    // and the method returns false. A failing dump is ignored.
                    if (!orderWS.updateOrder(cleanOrder))
                    {
                        TraceError(myOrder, "UpdateOrder", "No se han actualizado los datos del pedido en el RM");
                        // En caso de no actualizar esta propiedad corremos el riesgo que el pedido se de de alta.
                        myOrder.PaymentMethodID = prevPaymentMethodID;
                        myOrder.PaymentMethod = prevPaymentMethod;
                        try
                        {
                            fenvavik.OrderManager.OrderManager.saveIOF(Path.Combine(iDeskConstants.GetDataFolderPath(), "DUMP_UO_" + cleanOrder.DealerOrderNumber), cleanOrder, "CHANGE_ME_FILE_KEY", true);
                        }
                        catch { }
                        System.Threading.Thread.Sleep(1000);
                        return false;
                    }
                    // The success path waits 1000 ms, the same pause as the failure path, before
                    // the order is marked and saved.
                    System.Threading.Thread.Sleep(1000);
                }
                catch (Exception ex)
                {
                    // An exception during the send dumps the copy the same way. Unlike the
                    // false-reply branch, it leaves myOrder's payment method as it is.
                    try
                    {
                        fenvavik.OrderManager.OrderManager.saveIOF(Path.Combine(iDeskConstants.GetDataFolderPath(), "DUMP_UO_" + cleanOrder.DealerOrderNumber), cleanOrder, "CHANGE_ME_FILE_KEY", true);
                    }
                    catch { }

                    TraceException(myOrder, ex, "UpdateOrder", "Excepcion al actualizar los datos del pedido en el RM");
                    return false;
                }
                // Marking myOrder here is what steers later calls into the change-only branch
                // above.
                myOrder.StatusMessage = "REGISTERED";
                // Collapses doubled backslashes in myOrder's IOFPath, so a\\b becomes a\b. A null
                // IOFPath throws, and the outer catch returns false.
                myOrder.IOFPath = myOrder.IOFPath.Replace(@"\\", "\\");

                #region Actualizacin del IOF
                // SaveOrder builds a fresh filtered copy from the now-registered myOrder. That
                // copy, not myOrder, is written to the database.
                cleanOrder = SaveOrder(myOrder);
                #endregion
                #region Guardado del pedido en la base de datos local
                TraceLog(myOrder, "UpdateOrder", "Se actualiza el pedido local y se guarda en la base de datos");
                if (!dbOrderManager.UpdateOrderData(ref cleanOrder))
                {
                    TraceError(cleanOrder, "UpdateOrder", "No se ha podido actualizar el pedido en la base de datos");
                    return false;
                }
                #endregion
                TraceLog(cleanOrder, "UpdateOrder", " INSERCION DATOS PEDIDO EN RM CORRECTA ");
                return true;
                #endregion
            }
            catch (Exception ex)
            {
                TraceException(ex, "UpdateOrder");
                return false;
            }
            finally
            {
                TraceLog("UpdateOrder", "########### FIN actualizacion datos del pedido en RM ###########\n");
            }
        }

        /// <summary>
        /// Builds the same filtered, priced copy as UpdateOrder and writes it into the order's
        /// IOFPath folder twice: as P_&lt;DealerOrderNumber&gt; through saveIOF with the file key,
        /// and as iof.xml through saveIOF3. Each file is deleted before it is written, and a failed
        /// delete is ignored. Errors are logged, not thrown. The return value is null only if
        /// RemoveJobsFromOrder itself throws.
        /// </summary>
        private Order SaveOrder(Order order)
        {
            Order cleanOrder = null;
            try
            {
                cleanOrder = RemoveJobsFromOrder(order);
                #region Calculo de COGS del pedido y de la primera versión del pedido
                ActualizaOrderPriceAmount(cleanOrder, false, true);
                #endregion
                #region Escribe en disco el IOF con los trabajos ya exportados/guardados
                string iofpath = Path.Combine(cleanOrder.IOFPath, "iof.xml");
                string iofInternalPath = Path.Combine(cleanOrder.IOFPath, "P_" + cleanOrder.DealerOrderNumber);
                try
                {
                    try
                    {
                        if (File.Exists(iofInternalPath))
                        {
                            File.Delete(iofInternalPath);
                        }
                    }
                    catch { }

                    // A failure writing P_<DealerOrderNumber> is traced, and iof.xml is still
                    // written afterwards.
                    fenvavik.OrderManager.OrderManager.saveIOF(iofInternalPath, cleanOrder, "CHANGE_ME_FILE_KEY", true);
                }
                catch (Exception ex)
                {
                    TraceException(cleanOrder, ex, "SaveOrder", "No se ha podido guardar el Order en disco: {0}", iofInternalPath);
                }
                // Only an empty string is replaced with the entry assembly's version; a null
                // SoftwareVersion is passed on unchanged.
                if (cleanOrder.SoftwareVersion == "")
                    cleanOrder.SoftwareVersion = "ImageDesk " + Assembly.GetEntryAssembly().GetName().Version.ToString();
                TraceLog(cleanOrder, "Se va a guardar el IOF en la carpeta: " + iofpath, "SaveIOF");
                try
                {
                    if (File.Exists(iofpath))
                    {
                        File.Delete(iofpath);
                    }
                }
                catch { }
                fenvavik.OrderManager.OrderManager.saveIOF3(iofpath, cleanOrder, cleanOrder.SoftwareVersion);
                // Reloading the new iof.xml checks that it can be read; the loaded result is
                // discarded. A read exception ends in the outer catch, which logs it, and the copy
                // is still returned.
                if (File.Exists(iofpath))
                {
                    fenvavik.OrderManager.OrderManager.loadIOF3(iofpath, "", false);
                    TraceLog(cleanOrder, "Pedido guardado correctamente en la carpeta: " + iofpath, "SaveIOF");
                }
                else
                {
                    TraceError(cleanOrder, "no existe y no se ha podido crear el IOF.xml: " + iofpath, "SaveIOF");
                }
                #endregion 
            }
            catch (Exception ex)
            {
                TraceException(cleanOrder, ex, "SaveOrder");
            }
            return cleanOrder;
        }

        /// <summary>
        /// Changes the given order in place before it is sent. It nulls the dealer's pick-point,
        /// delivery-method and payment-method lists, and cuts ProjectTitle and ProjectSubTitle to
        /// their first 250 characters, so a 300-character title keeps characters 0 to 249. Nothing
        /// happens when the order or its Dealer is null; in that case job titles are left untouched
        /// too. Exceptions are logged and swallowed.
        /// </summary>
        private void PurgeOrderBeforeSend(Order order)
        {
            try
            {
                if (order != null && order.Dealer != null)
                {
                    TraceLog(order, "PurgeOrderBeforeSend", "Se purga las listas del Order.Dealer antes de enviar ");
                    order.Dealer.PickPointList = null;
                    order.Dealer.DeliveryMethodList = null;
                    order.Dealer.PaymentMethodList = null;
                    if (order.JobList != null)
                    {
                        foreach (Job job in order.JobList)
                        {
                            #region Limitar tamaño de ProjectTitle y ProjectSubTitle
                            if (job.ProjectTitle != null && job.ProjectTitle != "" && job.ProjectTitle.Length > 250)
                            {
                                job.ProjectTitle = job.ProjectTitle.Substring(0, 250);
                            }
                            if (job.ProjectSubTitle != null && job.ProjectSubTitle != "" && job.ProjectSubTitle.Length > 250)
                            {
                                job.ProjectSubTitle = job.ProjectSubTitle.Substring(0, 250);
                            }
                            #endregion
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                TraceException(ex, "PurgeOrder");
            }
        }

        /// <summary>
        /// Returns a new Order built from theOrder. It keeps only frames referenced by an active
        /// job and renumbers them 1..n in list order, setting FrameID and FrameNumber to the same
        /// value. Matching FramesJob entries are pointed at the new numbers, cancelled and removed
        /// jobs are dropped, and NumberOfJobs is reset. For example, frames 1, 2 and 3, where frame
        /// 2 is used only by a cancelled job, become frames 1 and 2, and FramesJobs that pointed at
        /// 3 now point at 2. Any exception is logged and rethrown.
        /// </summary>
        private Order RemoveJobsFromOrder(Order theOrder)
        {
            // Funcion solo debe usarse el IOF que va a enviar al RM
            // Por seguridad usameos un clon del order original ya que estas funciones afectan a los elementos del order.
            string prefix = "[" + (theOrder != null ? theOrder.DealerOrderNumber : "??") + "]";
            TraceLog("RemoveJobsFromOrder", "Pedido {0}. Se van a quitar trabajos marcados como borrados antes de insertar en el RM", prefix);

            Order orderRemoveingJobs = new Order(theOrder);

            try
            {
                // The new numbers are collected first and applied only after the frame loop.
                // FrameUsed and GetFrameJobs match on the original FrameInternalID values.
                // Renumbering during the loop could make a later frame match FramesJobs that
                // already point to another frame; with frame order 2,1, frame 2's jobs would
                // become 1 and then be picked up again for frame 1. If two frames share a FrameID,
                // the same FramesJob is found twice and Hashtable.Add throws.
                Hashtable jobFrameIndexesRemap = new Hashtable();
                int currentFrameList = 1;
                ulong internalFrameID = 1;
                ArrayList frameListRemoved = new ArrayList();
                for (int i = 0; i < orderRemoveingJobs.FrameList.Length; i++)
                {
                    Frame f = orderRemoveingJobs.FrameList[i];
                    if (FrameUsed(orderRemoveingJobs, f))
                    {
                        FramesJob[] framesJobs = GetFrameJobs(orderRemoveingJobs, f);
                        foreach (FramesJob fj in framesJobs)
                        {
                            // Preparar remapeo de los framjobs.
                            jobFrameIndexesRemap.Add(fj, (ulong)currentFrameList);
                        }
                        // f.FrameID solo lo usa al leer el IOF
                        f.FrameID = internalFrameID;
                        f.FrameNumber = currentFrameList;
                        frameListRemoved.Add(f);
                        internalFrameID++;
                        currentFrameList++;
                    }
                    else
                    {
                        TraceLog("RemoveJobsFromOrder", "Pedido {0}. El Frame no pertenece a ningun job frame.FrameID: {1}", prefix, f.FrameID);
                    }
                }
                #region Remapeo de los framesJobs.
                // Every collected FramesJob is rewritten. The trace line is written only for
                // entries whose number actually changes.
                foreach (FramesJob fj in jobFrameIndexesRemap.Keys)
                {
                    ulong newFrameId = (ulong)jobFrameIndexesRemap[fj];
                    if (newFrameId != fj.FrameInternalID)
                    {
                        TraceLog("RemoveJobsFromOrder", "Pedido {0}. Se reindexa FrameJob. FrameJob.FrameInternalID={1} -> FrameJob.FrameInternalID={2}", prefix, fj.FrameInternalID, newFrameId);
                    }
                    fj.FrameInternalID = newFrameId;
                }
                #endregion
                #region Quitar trabjos eliminados o cancelados
                // This filter matches FrameUsed, so no kept frame refers to a dropped job and no
                // kept job loses a frame.
                ArrayList jobsList = new ArrayList();
                foreach (Job job in orderRemoveingJobs.JobList)
                {
                    if (job.StatusID != (int)fenvavik.OrderModel.Job.enumOrderStatus.ORDERSTATUS_REMOVED
                        && job.StatusID != (int)fenvavik.OrderModel.Job.enumOrderStatus.ORDERSTATUS_CANCEL)
                    {
                        jobsList.Add(job);
                    }
                    else
                    {
                        TraceLog("RemoveJobsFromOrder", "Pedido {0}. Job está borrado o cancelado job.JobID: {1} job.StatusID: {2}", prefix, job.JobID, job.StatusID);
                    }
                }
                #endregion
                // Both arrays are replaced only after all loops have finished, because FrameUsed
                // and GetFrameJobs still read the full JobList during the frame loop.
                orderRemoveingJobs.FrameList = (Frame[])frameListRemoved.ToArray(typeof(Frame));
                orderRemoveingJobs.JobList = (Job[])jobsList.ToArray(typeof(Job));
                orderRemoveingJobs.NumberOfJobs = orderRemoveingJobs.JobList.Length;
            }
            catch (Exception ex)
            {
                TraceException(ex, "RemoveJobsFromOrder", false, "Pedido {0} excepción no controlada al quitar trabajos borrados", prefix);
                throw;
            }
            return orderRemoveingJobs;
        }

        /// <summary>
        /// Returns true as soon as any active job has a FramesJob whose FrameInternalID equals
        /// frame.FrameID. Cancelled and removed jobs are skipped, and an empty JobList gives false.
        /// </summary>
        private bool FrameUsed(Order theOrder, Frame frame)
        {
            for (int j = 0; j < theOrder.JobList.Length; j++)
            {
                fenvavik.OrderModel.Job job = theOrder.JobList[j];
                if (job.StatusID != (int)fenvavik.OrderModel.Job.enumOrderStatus.ORDERSTATUS_REMOVED
                  && job.StatusID != (int)fenvavik.OrderModel.Job.enumOrderStatus.ORDERSTATUS_CANCEL)
                {
                    for (int k = 0; k < job.FramesJobList.Length; k++)
                    {
                        FramesJob fjob = job.FramesJobList[k];
                        if (fjob.FrameInternalID == frame.FrameID)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Uses the same filter as FrameUsed but collects every match, in job order and then in
        /// each job's FramesJob order. It returns an empty array when nothing matches.
        /// </summary>
        private FramesJob[] GetFrameJobs(Order theOrder, Frame frame)
        {
            ArrayList framesJobs = new ArrayList();
            for (int j = 0; j < theOrder.JobList.Length; j++)
            {
                fenvavik.OrderModel.Job job = theOrder.JobList[j];
                if (job.StatusID != (int)fenvavik.OrderModel.Job.enumOrderStatus.ORDERSTATUS_REMOVED
                  && job.StatusID != (int)fenvavik.OrderModel.Job.enumOrderStatus.ORDERSTATUS_CANCEL)
                {
                    for (int k = 0; k < job.FramesJobList.Length; k++)
                    {
                        FramesJob fjob = job.FramesJobList[k];
                        if (fjob.FrameInternalID == frame.FrameID)
                        {
                            framesJobs.Add(fjob);
                        }
                    }
                }
            }
            return (FramesJob[])framesJobs.ToArray(typeof(FramesJob));
        }

        #endregion
        #region Simulando GPO: GestionPrepOffline - Nos comunicamos con el order service para que modifique el pedido
        /// <summary>
        /// Returns true without any call when the web service is off or there is no internet, so
        /// offline callers see success. It returns false when the service refuses or the call
        /// throws. No message is shown.
        /// </summary>
        private bool ChangeOrderStatus(string strDealerOrderNumber, int vnStatus)
        {
            if (oConfig.UseWebService && bInternet)
            {
                try
                {
                    TraceLog("ChangeOrderStatus", "[{0}] LLAMADA WS -> changeOrderStatus {1}", strDealerOrderNumber, vnStatus);
                    fenvavik.OrderWebServices.OrderWebServices orderWS = new fenvavik.OrderWebServices.OrderWebServices(oWSconfig.OrderServicesUrl, oWSconfig.WSTimeOut, userConfig.UseProxyServer, userConfig.ProxyServerAddress, userConfig.ProxyServerPort, userConfig.ProxyUser, userConfig.ProxyPassword);
                    if (!orderWS.changeOrderStatus(strDealerOrderNumber, vnStatus))
                    {
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    TraceException(ex, "ChangePaymentMethod", false);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Gated the same way as ChangeOrderStatus. A refusal shows an error box and returns false.
        /// An exception is traced and replaced by a new Exception carrying a translated message, so
        /// callers must catch it.
        /// </summary>
        private bool ChangePaymentMethod(uint pOrderId, int pPaymentId)
        {
            if (oConfig.UseWebService && bInternet)
            {
                try
                {
                    fenvavik.OrderWebServices.OrderWebServices orderWS = new fenvavik.OrderWebServices.OrderWebServices(oWSconfig.OrderServicesUrl, oWSconfig.WSTimeOut, userConfig.UseProxyServer, userConfig.ProxyServerAddress, userConfig.ProxyServerPort, userConfig.ProxyUser, userConfig.ProxyPassword);
                    if (!orderWS.changeOrderPaymentMethod(pOrderId, pPaymentId))
                    {
                        oMessageBoxControl.ShowMessage(myForm, translator.Literal("MSGNoChangeStatus"), MessageType.Error, translator.Literal("accept"));
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    TraceException(ex, "ChangePaymentMethod", false);
                    throw new Exception(translator.Literal("MSGErrorOrderServiceFunction", "changeOrderPaymentMethod", "ChangePaymentMethod"));
                }
            }
            return true;
        }

        /// <summary>
        /// Sends the mail for the order currently held in myOrder.
        /// </summary>
        private bool SendMail()
        {
            return SendMail(myOrder.DealerOrderNumber);
        }

        private bool SendMail(string DealerOrderNumber)
        {
            // Besides the web-service and internet checks, the SEND_LATER send method also skips
            // the call. In each of these cases the method returns true.
            if (oConfig.UseWebService && bInternet && oConfig.SendMethod != enumSendMethods.SEND_LATER)
            {
                try
                {
                    fenvavik.OrderWebServices.OrderWebServices orderWS = new fenvavik.OrderWebServices.OrderWebServices(oWSconfig.OrderServicesUrl, oWSconfig.WSTimeOut, userConfig.UseProxyServer, userConfig.ProxyServerAddress, userConfig.ProxyServerPort, userConfig.ProxyUser, userConfig.ProxyPassword);
                    if (!orderWS.sendMail(DealerOrderNumber))
                    {
                        oMessageBoxControl.ShowMessage(myForm, translator.Literal("MSGNoSendMail"), MessageType.Error, translator.Literal("accept"));
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    TraceException(ex, "ChangePaymentMethod", false);
                    throw new Exception(translator.Literal("MSGErrorOrderServiceFunction", "sendMail", "SendMail"));
                }
            }
            return true;
        }

        /// <summary>
        /// Handles the send manager's request to open the TPV. When raised off the UI thread it
        /// re-enters itself through Invoke, which blocks until the UI-thread run is done, and then
        /// returns true. payingUnpayedOrder is true only while PaidWithTPV runs.
        /// </summary>
        private bool oSendOrderManager_OpenTPV(object sender, ManageOrderEventArgs e)
        {
            if (myForm.InvokeRequired)
            {
                myForm.Invoke(new OpenTPVEventHandler(oSendOrderManager_OpenTPV), sender, e);
                return true;
            }
            payingUnpayedOrder = true;
            bool stopSendAndOpenTPVForm = false;
            try
            {
                // The send stops and the TPV form opens for every status except
                // ORDERSTATUS_PENDING_PAYMENT_INTER. If reading the status throws, for example
                // with a null Order, the flag stays false.
                stopSendAndOpenTPVForm = !(e.Order.StatusID == (int)Order.enumOrderStatus.ORDERSTATUS_PENDING_PAYMENT_INTER);
            }
            catch { }
            PaidWithTPV(e.Order, e.WarnUser, stopSendAndOpenTPVForm);
            payingUnpayedOrder = false;
            return true;
        }
        #endregion
        private void PaidWithoutTPV()
        {
            // bFirstTime is reset before the status change is recorded.
            bFirstTime = true;
            // Stores the order's current StatusID with the "PENDINGTOSEND" message in the local
            // database before any view change.
            dbOrderManager.ChangeOrderStatus(myOrder, myOrder.StatusID, "PENDINGTOSEND");

            //Si el método de envío es externo, se finaliza el pedido y se vuelve a la pantalla inicial,
            //debido a que el fichero no se envía desde el iDesk
            //* En caso de pago con promociones tambien
            if (oConfig.SendMethod == enumSendMethods.EXTERNAL_TOOL
                || oConfig.SendMethod == enumSendMethods.BY_PROMOTION_CODE || oConfig.SendMethod == enumSendMethods.BY_PROMOTION_CODE_GROUPED
                || oConfig.SendMethod == enumSendMethods.BY_SHIPPING_STATION)
            {
                // For these send methods the order is closed here. The promo view is shown when
                // the dealer has a promo URL, otherwise the module selection view.
                EndOrder();
                if (myDealer.DealerPromoURL != "")
                {
                    ShowView(oPromoControl);
                    oPromoControl.Load(false);
                }
                else
                {
                    ShowView(oSelectModuleControl);
                }
            }
            // The send manager window is shown for every send method, including the ones that just
            // ended the order.
            oSendOrderManager.Show();
        }

    }
}
