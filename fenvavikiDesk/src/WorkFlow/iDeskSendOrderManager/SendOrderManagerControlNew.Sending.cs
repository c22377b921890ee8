/*
 * Runs the background send loop for pending orders and uploads each order's folder to the
 * laboratory FTP server. MonitorizarPedidos polls the order list, skips orders whose payment is
 * missing or not settled, registers the others with the web services (RM) and moves them to
 * ProcessingByRM. It then hands the order to EnviarDirectorio, EnviarZIPOrder or EnviarOrder
 * according to the configured send method. The send methods share the ftp connection,
 * myOrderToSend and the cancel flags with CancelCurrentOrder, which they poll between FTP steps.
 * The Set* helpers at the end marshal control updates onto the UI thread with Invoke.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Threading;

using ActiveUp.Net.Mail;

using fenvavik;
using fenvavik.utils;
using fenvavik.CommonControls;
using fenvavik.CustomerWebServices;
using fenvavik.OrderModel;
using fenvavik.OrderWebServices;
using fenvavik.Financiacion.PaymentMethods;
using fenvavik.ODBDManager;
using fenvavik.ODBDManager.PaymentMethods;
using fenvavik.ProductWebServices;
using fenvavik.ProductModel;
using fenvavik.PRBDManager;
using fenvavik.utils.FTP;
using fenvavik.utils.IOF3;
using fenvavik.utils.MultiLanguage;
using fenvavik.PRBDManager.CatalogManager;
using fenvavik.utils.zip;

namespace fenvavik.iDesk.iDeskSendOrderManager
{
	public partial class SendOrderManagerControlNew : fenvavikForm
	{

        #region --- PRIVATE METHODS ---

        /// <summary>
        /// Polling loop meant to run on a worker thread while bThread is true, pausing 1 s between
        /// passes. Each order is handled inside its own try/catch, so an exception on one order is
        /// logged and the loop moves on to the next one. The outer catch keeps the thread alive if
        /// fetching the list itself fails.
        /// </summary>
        private void MonitorizarPedidos()
        {
            while (bThread)
            {
                try
                {
                    // The pass is treated as idle when GetSendOrderList reports nothing found or
                    // leaves oSendOrderList null or empty. Either case sets the send status to
                    // false.
                    bool bOrderFound = GetSendOrderList();
                    
                    if (oSendOrderList == null || oSendOrderList.Length == 0 || bOrderFound == false)
                    {
                        somethingtosend = false;
                        SetSendStatus(somethingtosend);
                    }
                    else
                    {
                        foreach (Order o in oSendOrderList)
                        {
                            try
                            {
                                // Collapses each doubled backslash into one, so a stored path
                                // holding C:\\Pedidos\\123 becomes C:\Pedidos\123 before it is
                                // combined with file names below.
                                o.IOFPath = o.IOFPath.Replace(@"\\", @"\");

                                // A PaymentMethodID of 0 means no payment method is assigned. The
                                // order is logged as an error and skipped for this pass.
                                if (o.PaymentMethodID == 0)
                                {
                                    TraceError(o, "No hay metodos de pago para el pedido", "MonitorizarPedidos");
                                    continue;
                                }

                                // Replaces the payment method on the listed order with the one
                                // looked up by OrderID. Its PaymentType decides every branch that
                                // follows.
                                o.PaymentMethod = oPaymentMethodControl.findPaymentMethodByOrderID(o.OrderID);

                                PaymentMethod.enumPaymentMethod paymethodtype = o.PaymentMethod.PaymentType;

                                // TPVM orders are never sent by this loop.
                                if (paymethodtype == PaymentMethod.enumPaymentMethod.TPVM)
                                {
                                    continue;
                                }

                                TraceLog(o, "Inicio envio: Leyendo pedido completo de la BD", "MonitorizarPedidos");

                                // The rest of the pass works on the complete order read from the
                                // database. A null result skips the order without touching its
                                // stored state.
                                Order order = GetEntireOrder(o);

                                if (order == null)
                                {
                                    TraceError(o, "No se ha podido recuperar el pedido de la BD correctamente. Se ignora y se pasa al siguiente", "MonitorizarPedidos");
                                    continue;
                                }
                                // For PAYPAL orders, nothing happens while IsPayingWithTPV is set.
                                // An order that OrderIsPaid reports as unpaid is passed to c with
                                // true when c is not null, and then skipped. Paid PAYPAL orders
                                // fall through to the normal send path.
                                if (paymethodtype == PaymentMethod.enumPaymentMethod.PAYPAL)
                                {
                                    if (this.IsPayingWithTPV)
                                        continue;
                                    else if (!OrderIsPaid(order) && c != null)
                                    {
                                        c(order, true);
                                        continue;
                                    }
                                }

                                // From here on the order is being sent, so the status shows
                                // activity until the end of the pass.
                                somethingtosend = true;
                                SetSendStatus(somethingtosend);

                                // ospoo is built from order before the customer, recipient and
                                // billing IDs are cleared below. It is the object whose
                                // StatusMessage is written back with UpdateOrderData in the
                                // registration branches.
                                Order ospoo = new Order(order);

                                TraceLog(o, "Actualizando datos base de datos y servidor", "MonitorizarPedidos");
                                // Every method except DIRECTFTP registers the order with RM first.
                                // DIRECTFTP skips registration and only updates the status, in the
                                // else-if branch further down.
                                if (ideskconfig.SendMethod != enumSendMethods.DIRECTFTP)
                                {
                                    int result = 0;
                                    // An empty StatusMessage or RETRYING means the order is not
                                    // yet registered in RM. After success the branches below store
                                    // REGISTERED, so later passes take the PAYPAL branch or the
                                    // final else instead.
                                    if (order.StatusMessage == "" || order.StatusMessage == "RETRYING")
                                    {
                                        TraceLog(order, "Pedido no registrado en RM. Empieza secuencia de registro en RM", "MonitorizarPedidos");

                                        result = 0;
                                        try
                                        {
                                            TraceLog(order, "Llamada WS: OrderWebServices.getOrderStatus OrderID: " + o.OrderID, "MonitorizarPedidos");

                                            // A failure here is shown to the user and rethrown to
                                            // the per-order catch, which logs it, pauses 1 s and
                                            // moves to the next order.
                                            result = ows.getOrderStatus((uint)o.OrderID);
                                        }
                                        catch (Exception e)
                                        {
                                            TraceException(o, "CONEXION WEB SERVICE->getOrderStatus", e, "MonitorizarPedidos");

                                            SetStatusText(translator.Literal("MSGErrorWebServiceFunction", "getOrderStatus", "MonitorizarPedidos"));

                                            strErrorText = e.ToString();
                                            SetErrorButton();

                                            throw e;
                                        }
                                        // For a customer with a login, the remote customer record
                                        // is fetched by login and its IDs are copied in.
                                        // order.CustomerID receives CustomerInternalID, not
                                        // CustomerID.
                                        if (order.Customer != null)
                                        {
                                            if (order.Customer.CustomerLogin != "")
                                                try
                                                {
                                                    TraceLog(order, "Llamada WS: CustomerWebServices.getCustomerInfoByLogin CustomerLogin: " + order.Customer.CustomerLogin, "MonitorizarPedidos");
                                                    Customer customeringenico = cws.getCustomerInfoByLogin(order.Customer.CustomerLogin);

                                                    order.Customer.CustomerID = customeringenico.CustomerID;
                                                    order.Customer.CustomerInternalID = customeringenico.CustomerInternalID;
                                                    order.CustomerID = customeringenico.CustomerInternalID;
                                                }
                                                catch (Exception e)
                                                {
                                                    TraceException(order, "CONEXION WEB SERVICE->getCustomerInfoByLogin", e, "MonitorizarPedidos");
                                                    SetStatusText(translator.Literal("MSGErrorWebServiceFunction", "getCustomerInfoByLogin", "MonitorizarPedidos"));
                                                    strErrorText = e.ToString();
                                                    SetErrorButton();
                                                    throw e;
                                                }
                                        }
                                        else TraceError(order, "GetEntireOrder -> pOrder.Customer==null CustomerID: " + order.CustomerID, "MonitorizarPedidos");

                                        // The local status is moved to ProcessingByRM only when
                                        // the remote status equals Forwarded and is not already
                                        // ProcessingByRM.
                                        if (result != (Int32)Status.RealStatus.ProcessingByRM && result == (Int32)Status.RealStatus.Forwarded)
                                            ChangeOrderStatus(order, Status.RealStatus.ProcessingByRM);


                                        // Except for CONTRA_REEMBOLSO and TRANSFERENCIA_BANCARIA,
                                        // order.CustomerID is zeroed. The nested customer's IDs
                                        // are cleared only when that customer has no login.
                                        if (paymethodtype != PaymentMethod.enumPaymentMethod.CONTRA_REEMBOLSO && paymethodtype != PaymentMethod.enumPaymentMethod.TRANSFERENCIA_BANCARIA)
                                        {
                                            // Aqui estamos cambiando el CustomerID del objeto que recibimos de RM por uno de iDesk, hay que resetear el customerID
                                            // Y el RecipientID

                                            if (order.Customer != null && order.Customer.CustomerLogin == "")
                                            {
                                                order.Customer.CustomerInternalID = 0;
                                                order.Customer.CustomerID = "";
                                            }

                                            order.CustomerID = 0;
                                        }
                                        // Recipient and billing IDs are cleared for every payment
                                        // type before RegisterOrder is called.
                                        order.RecipientID = 0;

                                        if (order.Recipient != null)
                                        {

                                            order.Recipient.RecipientID = "";
                                            order.Recipient.RecipientInternalID = 0;
                                        }

                                        order.BillingID = 0;
                                        if (order.Billing != null)
                                        {
                                            order.Billing.BillingID = "";
                                            order.Billing.BillingInternalID = 0;
                                        }

                                        try
                                        {
                                            bool bsegundaVez = false;
                                            // Both successful outcomes store REGISTERED on ospoo
                                            // and continue, so no FTP upload happens on the pass
                                            // that registers the order. The upload follows on a
                                            // later pass, once StatusMessage no longer matches the
                                            // registration branch.
                                            if (RegisterOrder(order, out bsegundaVez))
                                            {
                                                if (bsegundaVez)
                                                {
                                                    TraceWarning(order, "No se puede registrar una segunda vez el pedido", "MonitorizarPedidos");
                                                    ospoo.StatusMessage = "REGISTERED";
                                                    UpdateOrderData(ref ospoo);
                                                    continue;
                                                }
                                                else
                                                {
                                                    TraceLog(order, "Pedido correctamente registrado en RM", "MonitorizarPedidos");
                                                    ospoo.StatusMessage = "REGISTERED";
                                                    UpdateOrderData(ref ospoo);
                                                    TraceLog(order, "Pedido correctamente registrado en BD", "MonitorizarPedidos");
                                                    continue;
                                                }
                                            }
                                            else
                                            {
                                                // A false result leaves StatusMessage unchanged, so
                                                // a later pass that lists this order would try
                                                // registration again. SaveIOFForDEBUG keeps the IOF
                                                // for inspection.
                                                TraceError(order, "El pedido no se ha registrado correctamente", "MonitorizarPedidos");
                                                SaveIOFForDEBUG(order);
                                                continue;
                                            }
                                        }
                                        catch (Exception e)
                                        {
                                            TraceException(ospoo, e, "MonitorizarPedidos");
                                            ospoo.StatusMessage = "RETRYING";                   // En caso de que se caiga el servidor, para que vuelva a reintentarlo, en lugar de omitirlo.
                                            ospoo.IOFPath = ospoo.IOFPath.Replace(@"\\", @"\");
                                            UpdateOrderData(ref ospoo);
                                            throw e;
                                        }
                                    }
                                    else if (order.PaymentMethod.PaymentType == PaymentMethod.enumPaymentMethod.PAYPAL)
                                    {
                                        ospoo.StatusMessage = "REGISTERED";              // Para no volver a registrarlo la próxima vez.
                                        ospoo.IOFPath = ospoo.IOFPath.Replace(@"\\", @"\");
                                        UpdateOrderData(ref ospoo);

                                        // The unbraced if governs the whole try/catch that
                                        // follows, so an order already in ProcessingByRM goes
                                        // straight to the upload.
                                        if(order.StatusID != (int)Status.RealStatus.ProcessingByRM)
                                        try
                                        {
                                            TraceLog(order, "Llamada WS: OrderWebServices.changeOrderStatus Estado: " + (int)Status.RealStatus.ProcessingByRM, "MonitorizarPedidos");


                                            bool bresult = ows.changeOrderStatus(order.DealerOrderNumber, (int)Status.RealStatus.ProcessingByRM);

                                            if (!bresult)
                                            {
                                                TraceError(order, "CONEXION WEB SERVICE->changeOrderStatus: no se ha podido actualizar el estado", "MonitorizarPedidos");
                                                continue;
                                            }
                                        
                                        ChangeOrderStatus(order, Status.RealStatus.ProcessingByRM);

                                        }
                                        catch (Exception e)
                                        {
                                            TraceException(order, "CONEXION WEB SERVICE->changeOrderStatus", e, "MonitorizarPedidos");
                                            continue;
                                        }

                                    }
                                    else
                                    {
                                        // For the remaining registered orders, the payment method
                                        // stored remotely is compared with the local one. When the
                                        // PaymentTypes differ, the local PaymentMethodID is pushed
                                        // with changeOrderPaymentMethod, and a failure skips the
                                        // order.
                                        ospoo.StatusMessage = "REGISTERED";              // Para no volver a registrarlo la próxima vez.
                                        ospoo.IOFPath = ospoo.IOFPath.Replace(@"\\", @"\");
                                        UpdateOrderData(ref ospoo);

                                        TraceLog(order, "Llamada WS: OrderWebServices.getOrderPaymentMethod OrderID: " + order.OrderID, "MonitorizarPedidos");

                                        PaymentMethod orderpm = ows.getOrderPaymentMethod(uint.Parse(order.OrderID.ToString()));
                                        
                                        if (orderpm != null)
                                        { 

                                            if (order.PaymentMethod.PaymentType != orderpm.PaymentType)
                                            {
                                                try
                                                {
                                                    TraceLog(order, "Llamada WS: OrderWebServices.changeOrderPaymentMethod OrderID: " + order.OrderID, "MonitorizarPedidos");

                                                    bool bresutl2 = ows.changeOrderPaymentMethod((uint)order.OrderID, order.PaymentMethodID);

                                                    if (!bresutl2)
                                                    {
                                                        TraceError(order, "CONEXION WEB SERVICE->changeOrderPaymentMethod No se ha podido actualizar la forma de pago", "MonitorizarPedidos");
                                                        continue;
                                                    }
                                                }
                                                catch (Exception e)
                                                {
                                                    TraceException(order, "CONEXION WEB SERVICE->changeOrderPaymentMethod", e, "MonitorizarPedidos");
                                                    continue;
                                                }
                                            }
                                        }
                                        else 
                                        {
                                            TraceError(order, "CONEXION WEB SERVICE->getOrderPaymentMethod ha devuelto PaymentMethod==null OrderID: " + order.OrderID, "MonitorizarPedidos");
                                            
                                            order.StatusMessage = "RETRYING";                   // En caso de que se caiga el servidor, para que vuelva a reintentarlo, en lugar de omitirlo.
                                            order.IOFPath = ospoo.IOFPath.Replace(@"\\", @"\");
                                            UpdateOrderData(ref order);

                                            System.Threading.Thread.Sleep(5000);
                                            continue;
                                        }

                                        // Same status push as in the PAYPAL branch: the local
                                        // status changes only after the remote call returns true.
                                        if (order.StatusID != (int)Status.RealStatus.ProcessingByRM)
                                            try
                                            {
                                                TraceLog(order, "Llamada WS: OrderWebServices.changeOrderStatus Estado: " + (int)Status.RealStatus.ProcessingByRM, "MonitorizarPedidos");

                                                bool bresutl2 = ows.changeOrderStatus(order.DealerOrderNumber, (int)Status.RealStatus.ProcessingByRM);
                                                if (!bresutl2)
                                                {
                                                    TraceError(order, "CONEXION WEB SERVICE No se ha podido actualizar el estado", "MonitorizarPedidos");
                                                    continue;
                                                }

                                        ChangeOrderStatus(order, Status.RealStatus.ProcessingByRM);
                                            }
                                            catch (Exception e)
                                            {
                                                TraceException(order, "CONEXION WEB SERVICE->changeOrderStatus", e, "MonitorizarPedidos");
                                                continue;
                                            }
                                    }
                                }
                                else if (order.StatusID != (int)Status.RealStatus.ProcessingByRM)
                                {
                                    try
                                    {
                                        if (ideskconfig.UseWebService)
                                        {
                                            TraceLog(order, "Llamada WS: OrderWebServices.changeOrderStatus Estado: " + (int)Status.RealStatus.ProcessingByRM, "MonitorizarPedidos");

                                            if (!ows.changeOrderStatus(order.DealerOrderNumber, (int)Status.RealStatus.ProcessingByRM))
                                            {
                                                TraceError(order, "CONEXION WEB SERVICE->changeOrderStatus: no se ha podido actualizar el estado", "MonitorizarPedidos");
                                            }
                                        }

                                        ChangeOrderStatus(order, Status.RealStatus.ProcessingByRM);
                                    }
                                    catch (Exception e)
                                    {
                                        TraceException(order, "CONEXION WEB SERVICE->changeOrderStatus", e, "MonitorizarPedidos");
                                    }

                                }

                                // The IOF file is generated only when iof.xml is missing from the
                                // order folder, so an existing one is reused.
                                if (!File.Exists(o.IOFPath + "\\iof.xml"))
                                    SaveIOF(order);

                                // The second Replace catches the doubled backslashes the first one
                                // leaves behind. strIofPath is used only by the DIRECTFTP send and
                                // the log lines.
                                string strIofPath = o.IOFPath.Replace(@"\\\\", @"\").Replace(@"\\", @"\");
                                // myOrderToSend is shared state read by CancelCurrentOrder and by
                                // the send methods, so it must be set before any of them runs.
                                myOrderToSend = order;
                                // Connection settings come from myLaboratory. The port defaults to
                                // 21 unless LaboratoryPort is non-zero.
                                ftp.Host = myLaboratory.LaboratoryFtpAddress;
                                ftp.Password = myLaboratory.LaboratoryFtpPassword;
                                ftp.Port = 21;
                                if (myLaboratory.LaboratoryPort != 0)
                                    ftp.Port = myLaboratory.LaboratoryPort;
                                ftp.User = myLaboratory.LaboratoryFtpUser;

                                SetSendStatus(true);

                                // DIRECTFTP uploads the folder as it is, FTPZIP uses
                                // EnviarZIPOrder, and every other method uses EnviarOrder. Each
                                // one runs synchronously on this thread.
                                if (ideskconfig.SendMethod == enumSendMethods.DIRECTFTP)
                                {
                                    TraceLog(myOrderToSend, "MODO(DIRECTFTP) Empieza la transferencia de ficheros al FTP. Carpeta origen: " + strIofPath, "MonitorizarPedidos");
                                    this.EnviarDirectorio(strIofPath);
                                }
                                else if (ideskconfig.SendMethod == enumSendMethods.FTPZIP)  // FTP zip -> El servidor FTP hara el zip.
                                {
                                    TraceLog(myOrderToSend, "MODO(FTPZIP) Empieza la transferencia de ficheros al FTP. Carpeta origen: " + strIofPath, "MonitorizarPedidos");
                                    this.EnviarZIPOrder(myOrderToSend);
                                }
                                else // FTP normal
                                {
                                    TraceLog(myOrderToSend, "MODO(FTP) Empieza la transferencia de ficheros al FTP. Carpeta origen: " + strIofPath, "MonitorizarPedidos");
                                    this.EnviarOrder(myOrderToSend);
                                }
                            }
                            catch (Exception e)
                            {
                                TraceException(myOrderToSend, e, "MonitorizarPedidos");
                                strErrorText = e.ToString();
                                SetErrorButton();
                                System.Threading.Thread.Sleep(1000);
                            }
                        }

                        // somethingtosend stays true after the loop if any order reached the send
                        // path during this pass.
                        SetSendStatus(somethingtosend);
                    }
                }
                catch (Exception e)
                {
                    TraceException(e, "MonitorizarPedidos");
                }
                System.Threading.Thread.Sleep(1000);
            }
            if (bThread)
            {
                TraceError("Sending order: unexpected thread stop", "MonitorizarPedidos");
            }
        }

        /// <summary>
        /// Polled by the send methods between FTP steps; it acts only when cancelorder is set. It
        /// marks the current order CancelledByCustomer remotely (a false result is only logged) and
        /// locally, resets the cancel flags, re-enables the cancel button and closes the FTP
        /// connection. It returns true so the caller returns at once. If anything throws, the flags
        /// stay set and false is returned, so the next poll tries again.
        /// </summary>
        private bool CancelCurrentOrder()
        {
            bool result = false;
            try
            {
                if (this.cancelorder)
                {
                    if(this.myOrderToSend != null)
                     {
                         TraceLog(myOrderToSend, "Llamada WS: OrderWebServices.changeOrderStatus Estado: " + (int)Status.RealStatus.CancelledByCustomer, "CancelCurrentOrder");

                            if (!ows.changeOrderStatus(myOrderToSend.DealerOrderNumber, (int)Status.RealStatus.CancelledByCustomer))
                            {

                                TraceLog(myOrderToSend, "CONEXION WEB SERVICE->changeOrderStatus. No se ha podido actualizar el estado del pedido", "CancelCurrentOrder");
                                
                            }

                        ChangeOrderStatus(myOrderToSend, Status.RealStatus.CancelledByCustomer);
                      }

                    // The flag reset below also runs when myOrderToSend is null, where only the
                    // status calls are skipped.
                    TraceLog(myOrderToSend, "Aceptación cancelación del pedido", "CancelCurrentOrder");
                    CanCancelOrder = false;
                    this.cancelorder = false;
                    ordercancelled = true;
                    this.EnableCancelButton(true);
                    // Closing the connection here is why every caller must return immediately on
                    // true instead of issuing further FTP commands.
                    this.ftp.Close();
                    result = true;
                }
            }
            catch(Exception e)
            {
                TraceException(myOrderToSend, e, "CancelCurrentOrder");
            }

            return result;
            
        }

        /// <summary>
        /// Uploads a local order folder as-is to a remote folder with the same name. Photos go
        /// first, each tried with resume and then once more from scratch on a fresh connection. The
        /// iof.xml is loaded during the loop and uploaded last on its own connection, after which
        /// the order is marked Sent and g is called. Any uncaught failure blocks this thread for 50
        /// s and then calls d with false.
        /// </summary>
        private void EnviarDirectorio(string strDir)
        {
            this.somethingtosend = true;
            string strIOFPath = "";
            fenvavik.utils.IOF3.IOF3 oIOF = new fenvavik.utils.IOF3.IOF3();

            try
            {
                string[] strFiles = Directory.GetFiles(strDir);
                int iTotalFiles = Directory.GetFiles(strDir, "*.xml").Length;
                // Exactly one .xml file must be present; zero or several make the method return
                // without uploading anything.
                if (iTotalFiles != 1)
                {
                    TraceError(myOrder, "No se puede mandar el pedido porque hay más de 2 ficheros XML en la carpeta: " + strDir, "EnviarDirectorio");
                    return;
                }
                this.SetStatusText(translator.Literal("SendOrderRegistrandoPedido"));

                UnSetErrorButton();

                this.SetStatusText(translator.Literal("SendOrderConectandoServidor"));

                // Cancelling is allowed only while the photos upload. It is turned off before the
                // final iof.xml upload and again in finally on every exit path.
                CanCancelOrder = true;
                ftp.Connect();
                if (CancelCurrentOrder()) return;

                // Any failure of MakeDir is swallowed, so a folder left by an earlier attempt does
                // not stop the send. The ChangeDir that follows must succeed, or the outer catch
                // takes over.
                ftp.ChangeDir(".");
                DirectoryInfo folder = new DirectoryInfo(strDir);
                try
                {

                    this.SetStatusText(translator.Literal("SendOrderCreandoDirectorio") + " " + folder.Name);
                    if (CancelCurrentOrder()) return;

                    ftp.MakeDir("./" + folder.Name);

                }
                catch
                {
                }
                if(CancelCurrentOrder()) return;

                ftp.ChangeDir("./" + folder.Name);
                
                TraceLog(myOrder, "Directorio FTP creado: " + folder.Name, "EnviarDirectorio");

                this.SetOrderText(folder.Name);
                this.SetSendFilesText(strFiles.Length.ToString());
                this.SetSentFilesText("0");
                OrderLabManagerStart();
                this.SetProgressFile(0);

                this.SetStatusText(translator.Literal("SendOrderPreparando"));
                this.HistorialDirectorios();

                // Photos are every non-.xml file. The .xml file is uploaded only if it is named
                // iof.xml, and only after the loop.
                for (int i = 0; i < strFiles.Length; i++)
                {
                    if (Path.GetExtension(strFiles[i]) != ".xml")
                    {
                        FileInfo fi = new FileInfo(strFiles[i]);
                        this.SetStatusText(translator.Literal("SendOrderEnviandoFoto") + fi.FullName);
                        UnSetErrorButton();

                        ftp.Timeout = 10000;

                        try
                        {
                            this.SetStatusSendingFileName(strFiles[i]);
                            if (CancelCurrentOrder()) return;

                            TraceLog(myOrderToSend, "Empieza el envio del fichero: " + strFiles[i] + " Resume=true", "EnviarDirectorio");
                            // The first attempt resumes a partial upload. If it throws, the catch
                            // reconnects, re-enters the order folder and uploads the whole file
                            // again. A second failure propagates to the outer catch.
                            ftp.Upload(strFiles[i], true);
                            if (CancelCurrentOrder()) return;
                        }
                        catch (Exception e)
                        {
                            this.SetStatusText(translator.Literal("SendOrderErrorEnvio"));
                            strErrorText = e.ToString();
                            SetErrorButton();
                            this.uProgressFile.Value = 0;
                            Application.DoEvents();

                            if (CancelCurrentOrder()) return;
                            ftp.Connect();
                            if (CancelCurrentOrder()) return;
                            ftp.ChangeDir("./" + folder.Name);
                            ftp.Timeout = 10000;
                            this.SetStatusSendingFileName(strFiles[i]);
                            if (CancelCurrentOrder()) return;
                           
                            TraceLog(myOrderToSend, "Empieza el envio del fichero: " + strFiles[i] + " Resume=false", "EnviarDirectorio");
                            ftp.Upload(strFiles[i], false);
                            if (CancelCurrentOrder()) return;
                        }
                        this.txtSentFiles.Text = Convert.ToString(i + 1);
                        // Integer percentage of entries handled, with the .xml file counted in the
                        // total: the 3rd of 8 files gives (3*100)/8 = 37.
                        OrderLabManagerProgress(((i + 1) * 100) / strFiles.Length);
                        this.SetStatusText(translator.Literal("SendOrderFotoEnviada"));
                        UnSetErrorButton();
                        Application.DoEvents();

                    }
                    else if (Path.GetFileName(strFiles[i]) == "iof.xml")
                    {
                        strIOFPath = strFiles[i];
                        oIOF = IOF3Manager.Load(strIOFPath);

                    }
                }
                // A fresh connection is opened for iof.xml. Uploading it last without resume means
                // the folder only gets its order file after every photo is in place.
                CanCancelOrder = false;
                ftp.Connect();
                ftp.Timeout = 10000;
                ftp.ChangeDir("./" + folder.Name);
                this.SetStatusSendingFileName(strIOFPath);

                TraceLog(myOrderToSend, "Empieza el envio del fichero: " + strIOFPath + " Resume=false", "EnviarDirectorio");
                ftp.Upload(strIOFPath, false);
                ftp.Close();
                this.uProgressFile.Value = 0;
                OrderLabManagerEnd(100, "");
                this.txtSentFiles.Text = strFiles.Length.ToString();
                this.SetStatusText(translator.Literal("SendOrderPedidoEnviado"));
                UnSetErrorButton();

                // Sent is set only locally here; no web-service call is made in this method.
                ChangeOrderStatus(myOrderToSend, Status.RealStatus.Sent);

                this.HistorialDirectorios();
                // The DealerOrderNumber passed to g comes from the loaded iof.xml, not from
                // myOrderToSend.
                if (g != null)
                    g(true, oIOF.OrderData.DealerOrderNumber);

            }
            catch (Exception e)
            {
                // Error path: the FTP close is attempted with its own errors ignored, then the
                // error is shown. The 50 s sleep blocks the calling thread, which is the
                // monitoring loop when called from MonitorizarPedidos.
                TraceException(myOrder, e, "EnviarDirectorio");
                try
                {
                    ftp.Close();
                }
                catch { }
                this.SetStatusText(translator.Literal("SendOrderErrorConection"));
                strErrorText = e.ToString();
                SetErrorButton();

                Application.DoEvents();

                this.OrderLabManagerError();
                System.Threading.Thread.Sleep(50 * 1000);

                this.HistorialDirectorios();
                if (d != null)
                    d(false, oIOF.OrderData.DealerOrderNumber);

            }
            finally 
            {
                // Runs after the early returns as well, so a cancelled or rejected send never
                // leaves cancelling enabled.
                CanCancelOrder = false;
            }
        }

        /// <summary>
        /// FTP send used for all methods but DIRECTFTP and FTPZIP. It follows the EnviarDirectorio
        /// sequence with these differences: it returns silently if the folder is missing and sets
        /// ProcessingByRM before connecting. It takes the file list from GetOrderFilesToSend, sends
        /// the order e-mail before the iof.xml upload, clears myOrderToSend after success and waits
        /// 10 s on error.
        /// </summary>
        private void EnviarOrder(Order pOrder)
        {
            this.somethingtosend = true;
            string strIOFPath = "";
            fenvavik.utils.IOF3.IOF3 oIOF = new fenvavik.utils.IOF3.IOF3();

            try
            {
                if (!Directory.Exists(pOrder.IOFPath)) return;

                string[] strFiles = Directory.GetFiles(pOrder.IOFPath);
                // The .xml count and the file total shown in SetSendFilesText come from the whole
                // folder, while the loop below iterates only what GetOrderFilesToSend returns.
                int iTotalFiles = Directory.GetFiles(pOrder.IOFPath, "*.xml").Length;

                if (iTotalFiles != 1)
                {
                    TraceError(myOrder, "No se puede mandar el pedido porque hay más de 2 ficheros XML en la carpeta: " + pOrder.IOFPath, "EnviarOrder");
                    return;
                }
                SetStatusText(translator.Literal("SendOrderRegistrandoPedido"));

                UnSetErrorButton();

                // Reads myOrderToSend, which MonitorizarPedidos sets just before calling this
                // method.
                if (myOrderToSend.StatusID != (int)Status.RealStatus.ProcessingByRM)
                    SetOrderStatus(ref myOrderToSend, Status.RealStatus.ProcessingByRM);  // No es necesario pasarlo por referencia, pero es una llamada ligera y no hay que reescribirlo

                SetStatusText(translator.Literal("SendOrderConectandoServidor"));

                CanCancelOrder = true;
                ftp.Connect();
                if (CancelCurrentOrder()) return;

                ftp.ChangeDir(".");
                if (CancelCurrentOrder()) return;

                DirectoryInfo folder = new DirectoryInfo(pOrder.IOFPath);
                try
                {

                    this.SetStatusText(translator.Literal("SendOrderCreandoDirectorio") + " " + folder.Name);
                    ftp.MakeDir("./" + folder.Name);

                }
                catch
                {
                }
                ftp.ChangeDir("./" + folder.Name);
                if (CancelCurrentOrder()) return;

                SetOrderText(folder.Name);
                SetSendFilesText(strFiles.Length.ToString());
                SetSentFilesText("0");
                OrderLabManagerStart();
                SetProgressFile(0);

                SetStatusText(translator.Literal("SendOrderPreparando"));
                HistorialDirectorios();

                string[] strOrderFilesToSend = GetOrderFilesToSend(pOrder);
                for (int i = 0; i < strOrderFilesToSend.Length; i++)
                {
                    if (Path.GetExtension(strOrderFilesToSend[i]) != ".xml")
                    {
                        
                        FileInfo fi = new FileInfo(strOrderFilesToSend[i]); 
                        // txtStatus is also set directly through Invoke, in addition to the
                        // SetStatusText call on the next line.
                        this.Invoke((MethodInvoker)delegate { txtStatus.Text = translator.Literal("SendOrderEnviandoFoto") + fi.FullName; });
                        SetStatusText(translator.Literal("SendOrderEnviandoFoto") + fi.FullName);
                        UnSetErrorButton();
                        ftp.Timeout = 10000;

                        try
                        {
                            SetStatusSendingFileName(strOrderFilesToSend[i]);
                            if (CancelCurrentOrder()) return;

                            TraceLog(myOrderToSend, "Empieza el envio del fichero: " + strOrderFilesToSend[i] + " Resume=true", "EnviarOrder");
                            ftp.Upload(strOrderFilesToSend[i], true);
                            if (CancelCurrentOrder()) return;

                        }
                        catch (Exception e)
                        {
                            SetStatusText(translator.Literal("SendOrderErrorEnvio"));
                            strErrorText = e.ToString();
                            SetErrorButton();
                            uProgressFile.Value = 0;
                            Application.DoEvents();

                            // Unlike EnviarDirectorio, the retry reconnects without first checking
                            // for a cancel.
                            ftp.Connect();
                            ftp.ChangeDir("./" + folder.Name);
                            ftp.Timeout = 10000;
                            SetStatusSendingFileName(strOrderFilesToSend[i]);
                            if (CancelCurrentOrder()) return;
                            TraceLog(myOrderToSend, "Empieza el envio del fichero: " + strOrderFilesToSend[i] + " Resume=false", "EnviarOrder");
                            ftp.Upload(strOrderFilesToSend[i], false);
                            if (CancelCurrentOrder()) return;
                        }
                        txtSentFiles.Text = Convert.ToString(i + 1);
                        OrderLabManagerProgress(((i + 1) * 100) / strOrderFilesToSend.Length);
                        SetStatusText(translator.Literal("SendOrderFotoEnviada"));
                        UnSetErrorButton();
                        Application.DoEvents();

                    }
                    else if (Path.GetFileName(strOrderFilesToSend[i]) == "iof.xml")
                    {
                        strIOFPath = strOrderFilesToSend[i];
                        oIOF = IOF3Manager.Load(strIOFPath);
                    }
                }
                CanCancelOrder = false;

                // EndOrder runs only when SendOrderEMail returns true. Either way the iof.xml
                // upload and the Sent status still follow.
                if (SendOrderEMail(pOrder))
                {
                    EndOrder(pOrder, oIOF);
                }

                ftp.Connect();
                ftp.Timeout = 10000;
                ftp.ChangeDir("./" + folder.Name);
                SetStatusSendingFileName(strIOFPath);
                TraceLog(myOrderToSend, "Empieza el envio del fichero: " + strIOFPath + " Resume=false", "EnviarOrder");
                ftp.Upload(strIOFPath, false);
                
                ftp.Close();

                this.uProgressFile.Value = 0;
                OrderLabManagerEnd(100, "");
                this.txtSentFiles.Text = strOrderFilesToSend.Length.ToString();
                SetStatusText(translator.Literal("SendOrderPedidoEnviado"));
                UnSetErrorButton();
                TraceLog(pOrder, "Envio Pedido: pedido enviado correctamente", "EnviarOrder");

                ChangeOrderStatus(myOrderToSend, Status.RealStatus.Sent);    // Estado 1 Received/Sent to laboratory

                HistorialDirectorios();
                // Cleared after a successful send so a later CancelCurrentOrder skips the status
                // calls. EnviarDirectorio does not clear it.
                myOrderToSend = null;

                if (g != null)
                    g(true, oIOF.OrderData.DealerOrderNumber);
            }
            catch (Exception e)
            {
                TraceException(pOrder, e, "EnviarOrder");
                try
                {
                    ftp.Close();
                }
                catch { }
                SetStatusText(translator.Literal("SendOrderErrorConection"));
                strErrorText = e.ToString();
                SetErrorButton();

                Application.DoEvents();


                OrderLabManagerError();
                // Blocks the calling thread for 10 s before d is called with false.
                System.Threading.Thread.Sleep(10000 );

                HistorialDirectorios();
                if (d != null)
                    d(false, oIOF.OrderData.DealerOrderNumber);
            }
            finally 
            {
                CanCancelOrder = false;
            }

        }

        /// <summary>
        /// Matches SetProgressFile so the method can re-invoke itself on the UI thread.
        /// </summary>
        private delegate void IntDelegate(int progressvalue);

		/// <summary>
		/// Called from the worker thread. When InvokeRequired is true it re-runs itself through
		/// Invoke, which waits for the UI thread, and returns, so uProgressFile is only ever
		/// touched on the UI thread.
		/// </summary>
		private void SetProgressFile(int progressvalue)
		{
			if(this.InvokeRequired)
			{
				IntDelegate myInvokingDelegate = new IntDelegate(SetProgressFile);
				object[] params1 = {progressvalue};
				this.Invoke(myInvokingDelegate, params1);
				return;
			}
			this.uProgressFile.Value = progressvalue;
		}
		
		/// <summary>
		/// Shared by the three text setters below for the same self-marshalling pattern.
		/// </summary>
		private delegate void TextDelegate(string text);

		/// <summary>
		/// Same pattern as SetProgressFile, applied to txtSentFiles.
		/// </summary>
		private void SetSentFilesText(string text)
		{
			if(this.InvokeRequired)
			{
				TextDelegate myInvokingDelegate = new TextDelegate(SetSentFilesText);
				object[] params1 = {text};
				this.Invoke(myInvokingDelegate, params1);
				return;
			}
			this.txtSentFiles.Text = text;
		}

		/// <summary>
		/// Same pattern, applied to lblOrder, which shows the order folder name.
		/// </summary>
		private void SetOrderText(string text)
		{
			if(this.InvokeRequired)
			{
				TextDelegate myInvokingDelegate = new TextDelegate(SetOrderText);
				object[] params1 = {text};
				this.Invoke(myInvokingDelegate, params1);
				return;
			}
			this.lblOrder.Text = text;
		}

		/// <summary>
		/// Same pattern, applied to txtSendFiles, which shows the total file count.
		/// </summary>
		private void SetSendFilesText(string text)
		{
			if(this.InvokeRequired)
			{
				TextDelegate myInvokingDelegate = new TextDelegate(SetSendFilesText);
				object[] params1 = {text};
				this.Invoke(myInvokingDelegate, params1);
				return;
			}
			this.txtSendFiles.Text = text;
		}


        #endregion
    }
}
