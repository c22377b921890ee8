/*
 * Runs the send cycle for pending orders inside a ProcessMachine loop. On each DoProcess pass
 * where a search is due, it loads the orders the database reports as pending and takes each one
 * through these steps: reading the full order, a TPV payment check, marking it SENDING, writing
 * and reloading its iof.xml, the transfer through an IOrderSender, an optional email, finalizing,
 * and launching an external notifier. All progress is kept in one shared SendOrderData, whose
 * SendStep and error are pushed to subscribers through the Status, Progress and related events,
 * including events forwarded from the current sender. Cancellation is a handshake: CancelOrder
 * shows a wait form that asks the sender to cancel, then polls until the sender's Cancelled event
 * has been accepted. The sync lock guards the sender, the pending list and the TPV flag.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using System.Threading;
using fenvavik.utils.MultiLanguage;
using fenvavik.utils.IOF3;
using System.Collections;
using fenvavik.OrderModel;
using fenvavik.CommonControls;
using fenvavik.ODBDManager.Status;
using fenvavik.utils.Diagnostic;
using fenvavik.OrderWebServices;

namespace fenvavik.iDesk.iDeskSendOrderManager
{
    /// <summary>
    /// A ProcessMachine whose DoProcess override is the send loop. Callers set IDeskConfig,
    /// OrderWS, the DB manager and related configuration through the properties, subscribe to the
    /// events, and let the base drive InitializeProcess and DoProcess.
    /// </summary>
    public class SendOrderManager : ProcessMachine
    {
        /// <summary>
        /// Both labels are passed to every IxTrace.Write call below as the file and class names of
        /// the trace entry, so log filters match on these strings rather than on the real type
        /// name.
        /// </summary>
        private const string FILE_NAME = "OrderSenderManager.cs";
        private const string CLASS_NAME = "OrderSenderManager";
        
        ///Events
        public event SendImageLoadedEventHandler ImageLoaded;
        /// <summary>
        /// StartSend is raised with a SendOrderEventArgs carrying null data, while Progress, Status
        /// and PrepareProgress always carry the shared orderData.
        /// </summary>
        public event SendProgressEventHandler StartSend;
        public event SendProgressEventHandler Progress;
        public event PrepareProgressEventHandler PrepareProgress;
        public event SendStatusEventHandler Status;
        /// <summary>
        /// Its handler returns a bool, and SendEvent_OpenTPV passes that value back. With several
        /// subscribers, only the last handler's return value is seen.
        /// </summary>
        public event OpenTPVEventHandler OpenTPV;

        /// <summary>
        /// Supplies the wait-form literals and the language code passed to OrderNotifier, and is
        /// handed to SendOrderData and to every sender created by GetOrderSender.
        /// </summary>
        private DiccionarioPlus translator;

        /// <summary>
        /// The OrderNotifier processes started after a send; under Mono they run under the runtime's name, not "OrderNotifier".
        /// </summary>
        public static readonly ArrayList Notifiers = new ArrayList();
        
        /// <summary>
        /// Handed to the sender in PrepareToSend along with the FTP type and the order data.
        /// </summary>
        private Laboratory laboratory = null;

        //Order Search
        private int lastSearchTick = 0;
        /// <summary>
        /// A one-shot request: MustSearchOrders consumes it and resets it to false, so setting it
        /// forces exactly one immediate search.
        /// </summary>
        private bool scanforOrders = false;
        /// <summary>
        /// Milliseconds, compared against Environment.TickCount differences, so a search is due at
        /// most every 3 seconds unless forced.
        /// </summary>
        private int SEARCH_DELAY = 3000;

        //Order status update
        private bool updateOrders = false;
        private int lastUpdateTick = 0;
        /// <summary>
        /// Milliseconds, so the update timer fires every 30 seconds unless forced through
        /// UpdateOrders.
        /// </summary>
        private int UPDATE_DELAY = 30000;

        /// <summary>
        /// cancelorder is raised by RunCancelOrder while it waits. ordercancelled is set by
        /// CancelCurrentOrder once the sender reports the cancel. RunCancelOrder's finally block
        /// resets both to false.
        /// </summary>
        private bool cancelorder = false;
        private bool ordercancelled = false;

        /// <summary>
        /// Exists only between CreateSender and DisposeSender for the order being transferred. It
        /// stays null for orders whose StatusMessage is already SENDED or SENDED_WITH_REGISTER.
        /// </summary>
        private IOrderSender sender = null;
        /// <summary>
        /// Used for remote status changes, the confirmation email and the deferred-card payment
        /// lookup. It is called without a null check on those paths.
        /// </summary>
        private OrderWebServices.OrderWebServices ows = null;
        private CustomerWebServices.CustomerWebServices cws = null;
        /// <summary>
        /// Read without a null check by GetOrderSender and SetRemoteManagerStatus, so it must be
        /// set before the first order is processed.
        /// </summary>
        private Config ideskconfig = null;
        /// <summary>
        /// May be null; GetTPVPaymentURL checks each level and falls back to an empty URL.
        /// </summary>
        private IDeskSoftwareConfig softwareConfig = null;
        private UserConfig userConfig = null;
        private bool sendAutomaticOrderEmail = false;
        private enumFTPType ftptype = enumFTPType.FTP;
        private DBOrderManager dbOrderManager = null;
        /// <summary>
        /// One instance is reused for every order. Each event passes this same object, so
        /// subscribers always see the current order's step and error.
        /// </summary>
        private SendOrderData orderData = null;
        /// <summary>
        /// While true, CheckTPVPayment skips every TPV-paid order, and the flag is also passed to
        /// the database query in GetSendOrderList.
        /// </summary>
        private bool payingwithTPV = false; 

        /// <summary>
        /// Refilled on each search and then iterated by DoProcess.
        /// </summary>
        ArrayList ordersToSend = new ArrayList();
        /// <summary>
        /// Guards the sender, the pending list and the TPV flag. C# locks are re-entrant, so
        /// IsPayingWithTPV can take it again inside GetSendOrderList.
        /// </summary>
        private object sync = new object();

        /// <summary>
        /// When true, a false result from sendMail makes SendOrderEMail report failure, so the
        /// order is not finalized.
        /// </summary>
        private bool MUST_SEND_MAIL = false;
        /// <summary>
        /// True only for the first GetSendOrderList call, which passes it to the database query and
        /// then clears it.
        /// </summary>
        private bool firststart = true;

        public SendOrderManager(DiccionarioPlus translator, DBOrderManager dbOrderManager)
            : base("SendOrderManager")
        {
            this.WaitDelay = 250;
            this.translator = translator;
            this.dbOrderManager = dbOrderManager;
            // Created once here. Later cycles only Reset it, in InitializeProcess and at the start
            // of each order.
            orderData = new SendOrderData(this.translator);
        }

        ///Properties
        #region Properties
        public bool ScanForOrders
        {
            // Write-only. Setting true makes the next MustSearchOrders call return true without
            // waiting for the delay.
            set { scanforOrders = value; }
        }

        /// <summary>
        /// Write-only. Setting true makes the next MustUpdateStatusOrders check return true
        /// regardless of the 30-second delay.
        /// </summary>
        public bool UpdateOrders
        {
            set { updateOrders = value; }
        }

        public enumFTPType FtpType
        {
            get { return ftptype; }
            set { ftptype = value; }
        }

        public Laboratory Laboratory
        {
            get { return laboratory; }
            set { laboratory = value; }
        }

        public IDeskSoftwareConfig SoftwareConfig
        {
            get { return softwareConfig; }
            set { softwareConfig = value; }
        }

        public Config IDeskConfig
        {
            get { return ideskconfig; }
            set { ideskconfig = value; }
        }

        public UserConfig UserConfig
        {
            get { return userConfig; }
            set { userConfig = value; }
        }

        public DBOrderManager DBOrderManager
        {
            get { return dbOrderManager; }
            set { dbOrderManager = value; }
        }

        public OrderWebServices.OrderWebServices OrderWS
        {
            get { return ows; }
            set { ows = value; }
        }

        public CustomerWebServices.CustomerWebServices CustomerWS
        {
            get { return cws; }
            set { cws = value; }
        }

        /// <summary>
        /// Both accessors take the sync lock, so the flag is read and written under the same
        /// monitor that guards the sender and the pending list.
        /// </summary>
        public bool IsPayingWithTPV
        {
            get
            {
                bool res = false;
                lock (sync)
                {
                    res = payingwithTPV;
                }
                return res;
            }
            set
            {
                lock (sync)
                {
                    payingwithTPV = value;
                }
            }
        }

        public bool SendAutomaticOrderEmail
        {
            get { return sendAutomaticOrderEmail; }
            set { sendAutomaticOrderEmail = value; }
        }

        public SendOrderData SendOrderData
        {
            get
            {
                return orderData;
            }
        }

        /// <summary>
        /// False whenever no sender exists: before CreateSender, after DisposeSender, or for orders
        /// whose transfer was skipped as already sent. Otherwise it asks the sender under the lock.
        /// </summary>
        public bool CanCancelOrder
        {
            get
            {
                bool res = false;
                if (sender != null)
                {
                    lock (sync)
                    {
                        res = sender.CanCancelOrder;
                    }
                }
                return res;
            }
        }

        /// <summary>
        /// True only while an order with a non-empty dealer number is loaded and its step is
        /// anything but NONE. DoProcess returns the step to NONE on completion and when the pending
        /// list is empty.
        /// </summary>
        public bool IsSending
        {
            get
            {
                return (this.orderData != null
                        && this.orderData.Order != null
                        && this.orderData.SendStep != SendStep.NONE
                        && this.orderData.Order.DealerOrderNumber != "");
            }
        }
        #endregion Properties

        /// <summary>
        /// Stops the current sender under the lock first, then lets the base stop the process
        /// machine.
        /// </summary>
        public override bool Stop()
        {
            lock (sync)
            {
                if (sender != null)
                {
                    sender.Stop();
                }
            }
            return base.Stop();
        }

        /// <summary>
        /// Cancels the flow until the order is sending and showing a waiting window
        /// </summary>
        /// <param name="parentform"></param>
        /// <returns>true if the order sending is cancelled, false otherwise</returns>
        public bool CancelOrder(Form parentform)
        {
            // Stays false when the sender cannot cancel. The wait form is only shown when
            // CanCancelOrder is true, because RunCancelOrder calls the sender directly.
            bool res = false;
            try
            {
                if (CanCancelOrder)
                {
                    string ordernumber = "";
                    if ((this.orderData != null) && (this.orderData.Order != null))
                    {
                        ordernumber = this.orderData.Order.DealerOrderNumber;
                    }
                    parentform.Cursor = Cursors.WaitCursor;
                    IDeskWaitForm.ShowTitle = true;
                    IDeskWaitForm.ShowMessage = false;
                    IDeskWaitForm.ShowCancelButton = true;

                    // The wait form runs RunCancelOrder, which ends the form through
                    // IDeskWaitForm.Stop. The result is then read back from ProcessResult.
                    IDeskWaitForm.Start(parentform,
                                        translator.Literal("cancel"), 
                                        translator.Literal("SendOrderCancelling"),
                                        translator.Literal("SendOrderOrder") + " " + ordernumber,
                                        RunCancelOrder);
                    res = IDeskWaitForm.ProcessResult;
                }
            }
            catch (Exception ex)
            {
                TraceException(ex, "CancelOrder");
            }
            finally
            {
                // Runs on success, on an exception, and when no cancel was possible, so the cursor
                // never stays on WaitCursor.
                parentform.Cursor = Cursors.Default;
            }
            return res;
        }

        /// Process methods
        #region Process methods

        protected override bool InitializeProcess()
        {
            // Each process start begins with an empty order state, so IsSending is false until an
            // order is loaded.
            orderData.Reset();
            return true;
        }

        protected override void FinalizeProcess()
        {
        }

        /// <summary>
        /// Each exception from one order is caught inside the loop, so the remaining orders are
        /// still tried. The outer catch only covers the list fetch and the surrounding steps.
        /// </summary>
        protected override void DoProcess()
        {
            try
            {
                // Short-circuit: MustUpdateStatusOrders is only evaluated when no search is due.
                // When both timers are idle the pass returns without querying the database.
                if (!MustSearchOrders() && !MustUpdateStatusOrders())
                {
                    UpdateOrderStatus();
                    return;
                }                
                // If the fetch throws, the list has already been cleared, so the check below sees
                // no orders and the step is returned to NONE.
                GetSendOrderList();
                if (!GetHasOrdersToSend())
                {
                    // Only raises NONE when the step was something else, so an idle loop does not
                    // fire a Status event on every pass.
                    if (orderData.SendStep != SendStep.NONE)
                    {
                        SendEvent_Status(SendStep.NONE);
                        orderData.Reset();
                    }
                    return;
                }

                // The orders are processed one at a time in the order the database returned. The
                // fixed Thread.Sleep pauses below block this loop, not the caller.
                foreach (Order order in ordersToSend)
                {
                    // Clears the previous order's step and error before the bare order is
                    // attached, so errors from one order never carry over to the next.
                    orderData.Reset();
                    orderData.Order = order;
                  
                    try
                    {
                        TraceLog(order, "Inicio envio: Leyendo pedido completo de la BD", "MonitorizarPedidos");
                        // The list entries are partial; the full order is re-read here and
                        // replaces the list entry in orderData from this point on.
                        Order order2 = dbOrderManager.GetEntireOrder(order); //We read the whole order to get a complete order
                        
                        if (order2 == null)
                        {
                            orderData.SetError(SendErrorCode.CANNOT_READ_DB,"", null);
                            SendEvent_Status(SendStep.ERROR);
                            TraceError(order, "No se ha podido recuperar el pedido de la BD correctamente. Se ignora y se pasa al siguiente", "MonitorizarPedidos");
                            continue;
                        }

                        // Returns true when the order must wait for TPV payment. The order is then
                        // skipped on this pass and retried on a later search.
                        if (CheckTPVPayment(order2)) continue;
                        
                        //Set sender order information
                        orderData.Order = order2;
                        SendEvent_Status(SendStep.INITIALIZING);
                        // If the SENDING status cannot be saved, SetSendingSatus has already
                        // raised ERROR, and the order is skipped.
                        if (!SetSendingSatus(order2)) continue;

                        //Save IOF in the order folder
                        if (!SaveIOF()) continue;
                        
                        try
                        {
                            // Each step runs only if the previous one succeeded. For orders
                            // already marked SENDED or SENDED_WITH_REGISTER, all three return true
                            // without transferring again.
                            if (CreateSender() && PrepareToSend() && SendOrderToServer())
                            {
                                // The order is recorded locally as SENDED right after the
                                // transfer, before the email and finalize steps.
                                dbOrderManager.ChangeOrderStatus(orderData.Order, "SENDED");
                                Thread.Sleep(2000);

                                if (SendOrderEMail(orderData.Order))
                                {
                                    Thread.Sleep(2000);
                                    // Finalizing uses the IOF that SaveIOF reloaded into
                                    // orderData.
                                    if (EndOrder(orderData.Order, orderData.IOF))
                                    {
                                        SendEvent_Status(SendStep.END);
                                        //Run OrderNotifierApp to notify the new order
                                        NotifyOrder();
                                        Thread.Sleep(3000);
                                        SendEvent_Status(SendStep.NONE);

                                        // The successful path resets and continues, so it skips
                                        // the 5-second failure pause below; the finally block
                                        // still disposes the sender.
                                        orderData.Reset();
                                        continue;
                                    }
                                }
                            }
                        }
                        finally
                        {
                            // Unhooks the sender's events and clears it whether the steps
                            // succeeded, failed or threw, so CanCancelOrder turns false again.
                            DisposeSender();
                        }
                        // Reached only when a step failed without an exception, leaving the ERROR
                        // step visible for 5 seconds before the next order.
                        Thread.Sleep(5000);
                    }
                    catch (Exception ex)
                    {
                        TraceException(order, ex, "MonitorizarPedidos");
                        // Exceptions from any step become an EXCEPTION error carrying the
                        // exception, shown for 3 seconds before the next order.
                        orderData.SetError(SendErrorCode.EXCEPTION, "", ex);
                        SendEvent_Status(SendStep.ERROR);
                        Thread.Sleep(3000);
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches anything outside the per-order handler, such as an exception thrown
                // while iterating the list.
                TraceException(ex, "DoProcess-SendOrderManager");
            }
        }

     
        #endregion

        /// <summary>
        /// The sender handlers drop the sender's own event args and re-raise with the manager's
        /// shared orderData. Only PrepareProgress takes a value, the percent, from the args.
        /// </summary>
        private void OnOrderSender_ImageLoaded(object sender, SendOrderEventArgs e)
        {
            SendEvent_ImageLoaded();
        }

        /// <summary>
        /// Forwards the sender's cancel notice. It only takes effect while RunCancelOrder has
        /// raised cancelorder.
        /// </summary>
        private void OnOrderSender_Cancelled(object sender, SendOrderEventArgs e)
        {
            CancelCurrentOrder();
        }

        private void OnOrderSender_Status(object sender, SendOrderEventArgs e)
        {
            SendEvent_Status();
        }

        private void OnOrderSender_Progress(object sender, SendOrderEventArgs e)
        {
            SendEvent_Progress();
        }

        private void OnOrderSender_PrepareProgress(object sender, PrepareOrderEventArgs e)
        {
            SendEvent_PrepareProgress(e.ProgressPercent);
        }

        ///events send
        private void SendEvent_StartSend()
        {
            if (this.StartSend != null)
            {
                StartSend(this, new SendOrderEventArgs(null));
            }
        }

        private void SendEvent_PrepareProgress(double progresspercent)
        {
            if (this.PrepareProgress != null)
            {
                PrepareProgress(this, new PrepareOrderEventArgs(this.orderData, progresspercent));
            }
        }

        private void SendEvent_Progress()
        {
            if (this.Progress != null)
            {
                Progress(this, new SendOrderEventArgs(this.orderData));
            }
        }

        /// <summary>
        /// The step is stored before raising, so subscribers read the new step from the args.
        /// </summary>
        private void SendEvent_Status(SendStep step)
        {
            this.orderData.SendStep = step;
            SendEvent_Status();
        }

        private void SendEvent_Status()
        {
            if (this.Status != null)
            {
                Status(this, new SendOrderEventArgs(this.orderData));
            }
        }

        private void SendEvent_ImageLoaded()
        {
            if (this.ImageLoaded != null)
            {
                ImageLoaded(this, new SendOrderEventArgs(this.orderData));
            }
        }

        /// <summary>
        /// Returns false when nobody subscribes. CheckTPVPayment ignores the result.
        /// </summary>
        private bool SendEvent_OpenTPV()
        {
            return ((OpenTPV != null) && (OpenTPV(this, new ManageOrderEventArgs(orderData.Order, true))));
        }
        ///end events send

        private bool MustSearchOrders()
        {
            // A forced request wins and is consumed. Otherwise a search is due once more than
            // SEARCH_DELAY ms have passed since the last due search.
            if (scanforOrders)
            {
                scanforOrders = false;
                return true;
            }
            // TickCount is an int in milliseconds. The subtraction wraps in unchecked arithmetic,
            // so a difference across the wrap point still comes out right: for example, from
            // 2147483000 to -2147483000 the difference is 1296.
            int actualtick = Environment.TickCount;
            int ticks = actualtick - lastSearchTick;
            if (ticks > this.SEARCH_DELAY)
            {
                this.lastSearchTick = Environment.TickCount;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same pattern as MustSearchOrders, with its own flag, its own last tick and the 30000 ms
        /// delay.
        /// </summary>
        private bool MustUpdateStatusOrders()
        {
            if (updateOrders)
            {
                updateOrders = false;
                return true;
            }
            int actualtick = Environment.TickCount;
            int ticks = actualtick - this.lastUpdateTick;
            if (ticks > this.UPDATE_DELAY)
            {
                lastUpdateTick = Environment.TickCount;
                return true;
            }
            return false;
        }

        private void UpdateOrderStatus()
        {
        }

        /// <summary>
        /// Execute the OrderNotifier Application that notifies the new order (with sound)
        /// </summary>
        private void NotifyOrder()
        {
            // Launches OrderNotifier.exe from the application folder only when the file exists.
            // Every exception is swallowed, so a notifier failure never changes the result of an
            // order that has already ended.
            try
            {
                if (File.Exists(Application.StartupPath + "\\OrderNotifier.exe"))
                {
                    string TPVUrl = this.GetTPVPaymentURL();
                    string TPVInfo = "";
                    // With a configured URL the extra argument takes the form "{url}?don={dealer
                    // number}&lang={language code}". Without one, an empty string is appended
                    // after the payment type.
                    if (TPVUrl != "")
                    {
                        TPVInfo = String.Format("{0}?don={1}&lang={2}",
                                                 TPVUrl,
                                                 orderData.Order.DealerOrderNumber,
                                                 this.translator.SelectedLangCode);
                    }
                    // The arguments are space-separated: dealer order number, language code,
                    // numeric payment type, then the TPV info. The started Process is kept in
                    // Notifiers.
                    Notifiers.Add(System.Diagnostics.Process.Start(Path.Combine(Application.StartupPath, "OrderNotifier.exe"), orderData.Order.DealerOrderNumber + " " + translator.SelectedLangCode + " " + (int)orderData.Order.PaymentMethod.PaymentType + " " + TPVInfo));
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Walks softwareConfig.IDesk.TPVPayment one level at a time, returning "" as soon as any
        /// level is null.
        /// </summary>
        private string GetTPVPaymentURL()
        {
            string res = "";
            if (softwareConfig != null)
            {
                if (softwareConfig.IDesk != null)
                {
                    if (softwareConfig.IDesk.TPVPayment != null)
                    {
                        res = softwareConfig.IDesk.TPVPayment.PaymentURL;
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Replaces the pending list with the database's current selection under the lock. It
        /// returns false only when the query threw.
        /// </summary>
        private bool GetSendOrderList()
        {
            bool res = false;
            try
            {
                lock (sync)
                {
                    // The list is cleared before the query, so a failed query leaves no stale
                    // orders from the previous search.
                    this.ordersToSend.Clear();
                    fenvavik.OrderModel.Order[] orders = dbOrderManager.GetSendOrderList(firststart, this.IsPayingWithTPV);
                    // Cleared right after the first call, so only the first query after
                    // construction is made with firststart true.
                    firststart = false;
                    this.ordersToSend.AddRange(orders);
                    res = true;
                }
            }
            catch (Exception ex)
            {
                TraceException(ex, "GetSendOrderList");
                res = false;
            }
            finally
            {
            }
            return res;
        }

        private bool GetHasOrdersToSend()
        {
            return ((ordersToSend != null) && (ordersToSend.Count > 0));
        }

        /// <summary>
        /// Body of the wait form. It sets cancelorder before asking the sender to cancel, so the
        /// Cancelled event arriving from the sender is accepted by CancelCurrentOrder.
        /// </summary>
        private void RunCancelOrder()
        {
            bool res = true;
            try
            {
                this.cancelorder = true;
                this.ordercancelled = false;
                sender.CancelOrder();
                // Polls every 200 ms until CancelCurrentOrder sets ordercancelled. If the user
                // cancels the wait form, it gives up with a false result.
                while (!ordercancelled)
                {
                    if (IDeskWaitForm.Cancelled)
                    {
                        res = false;
                        break;
                    }
                    Thread.Sleep(200);
                }
            }
            catch (Exception ex)
            {
                TraceException(ex,"RunCancelOrder");
            }
            finally
            {
                // Clearing both flags here makes a late Cancelled event from the sender do
                // nothing, because CancelCurrentOrder only acts while cancelorder is true.
                this.cancelorder = false;
                this.ordercancelled = false;
                IDeskWaitForm.Stop(res);
            }

        }

        /// <summary>
        /// Accepts a cancel only while RunCancelOrder is waiting. It sets status 5 remotely and
        /// locally, then sets ordercancelled to release the polling loop.
        /// </summary>
        private bool CancelCurrentOrder()
        {
            bool cancelled = false;
            try
            {
                if (cancelorder)
                {
                    if (this.orderData.Order != null)
                    {
                        // The remote result is not checked here. Only an exception stops the local
                        // change, and it is traced.
                        SetRemoteManagerStatus(this.orderData.Order, 5);
                        dbOrderManager.ChangeOrderStatus(this.orderData.Order, 5);
                    }
                    TraceLog(this.orderData.Order, "Aceptación cancelación del pedido", "CancelCurrentOrder");
                    cancelorder = false;
                    ordercancelled = true;
                    cancelled = true;
                    
                }
            }
            catch (Exception ex)
            {
                TraceException(this.orderData.Order, ex, "CancelCurrentOrder");
            }
            return cancelled;
        }

        /// <summary>
        /// When automatic email is off it returns true without calling the web service. When it is
        /// on, it raises the SEND_MAIL step and tries up to three times.
        /// </summary>
        private bool SendOrderEMail(Order order)
        {
            bool res = true;
            if (this.SendAutomaticOrderEmail)
            {
                SendEvent_Status(SendStep.SEND_MAIL);
                TraceLog(order, "INICIO Envio de email al usuario", "SendOrderEMail");
                // Tries are counted from 1. The do-while stops after a success or when numtry
                // reaches 3, with a 2-second pause after each failed try.
                int max_tries = 3;
                bool exito = false;
                int numtry = 0;
                do
                {
                    numtry++;
                    try
                    {
                        TraceLog(order, "Llamada WS: OrderWebServices.sendMail", "SendOrderEMail");
                        // Both a false result and an exception count as a failed try. An exception
                        // also sets the result to false.
                        bool resolt = ows.sendMail(order.DealerOrderNumber);
                        if (!resolt)
                        {
                            TraceError(order, "Llamada a OrderWebServices.sendMail ha devuelto FALSE", "SendOrderEMail");
                            if (MUST_SEND_MAIL) res =false;
                            Thread.Sleep(2000);
                        }
                        else
                        {
                            exito = true;
                            // Marks the in-memory order as mailed; nothing in this method persists
                            // the flag.
                            order.MailSended = true;
                        }
                    }
                    catch (Exception ex)
                    {
                        TraceException(order, ex, "SendOrderEMail");
                        res = false;
                        Thread.Sleep(2000);
                    }
                } while ((exito == false) && (numtry < max_tries));
                if (MUST_SEND_MAIL)
                {
                    orderData.SetError(SendErrorCode.CANNOT_SEND_MAIL, "", null);
                    SendEvent_Status(SendStep.ERROR);
                }
                TraceLog(order, "Envio pedido: FIN Enviar eMail pedido resultado: " + exito.ToString(), "SendOrderEMail");
            }
            else
            {
                TraceLog(order, "Envio email DESACTIVADO", "SendOrderEMail");

            }
            return res;
        }

        /// <summary>
        /// Finalizes an order that is not yet in the SENDED status: it refreshes the paid flag,
        /// then sets SENDED remotely and locally with the message SENDED_WITH_REGISTER.
        /// </summary>
        private bool EndOrder(Order order, IOF3 iof)
        {
            bool res = true;

            // An order already in SENDED is only traced as being in the wrong state, and the
            // method still returns true.
            if (order.StatusID != (int)fenvavik.ODBDManager.Status.enumStatus.SENDED)
            {
                SendEvent_Status(SendStep.FINALIZING);
                TraceLog(order, "INICIO Finalizado el pedido", "EndOrder");
                // The deferred-card paid flag is refreshed before the final status change.
                UpdatePaidStatus(order);

                try
                {
                    TraceLog(order, "Llamada WS: OrderWebServices.changeOrderStatus " +
                        "Estado: " + fenvavik.ODBDManager.Status.enumStatus.SENDED.ToString()
                        , "EndOrder");
                    // With the web service off or DIRECTFTP in use, this returns true without a
                    // remote call, and only the local database is updated.
                    bool changed = SetRemoteManagerStatus(order, (int)fenvavik.ODBDManager.Status.enumStatus.SENDED);
                    if (changed)
                    {
                        // Status and message are set on the in-memory order first, so the local
                        // save stores both, and a later pass skips the transfer for this order.
                        order.StatusMessage = "SENDED_WITH_REGISTER";
                        order.StatusID = (int)fenvavik.ODBDManager.Status.enumStatus.SENDED;

                        dbOrderManager.ChangeOrderStatus(order, order.StatusID, order.StatusMessage);
                        
                    }
                    else
                    {
                        res = false;
                        TraceError(order, "Finalizando pedido CONEXION WEB SERVICE->changeOrderStatus ", "EndOrder");
                        orderData.SetError(SendErrorCode.CANNOT_SAVE_STATUS, "", null);
                        SendEvent_Status(SendStep.ERROR);
                    }
                }
                catch (Exception ex)
                {
                    TraceException(order, ex, "EndOrder");
                    orderData.SetError(SendErrorCode.CANNOT_SAVE_STATUS, "", null);
                    SendEvent_Status(SendStep.ERROR);
                }
            }
            else
            {
                TraceError(order, "Intentando finalizar un pedido con estado incorrecto. Estado: " + order.StatusID, "EndOrder");
            }

            TraceLog(order, "FIN Finalizado pedido resultado: " + res.ToString(), "EndOrder");

            return res;
        }

        /// <summary>
        /// Only orders paid by deferred card are checked. Any failure is traced and never thrown,
        /// so finalizing continues with the local paid flag.
        /// </summary>
        private void UpdatePaidStatus(Order order)
        {
            try
            {
                if ((int)order.PaymentMethod.PaymentType == (int)PaymentMethod.enumPaymentMethod.TARJETA_DIFERIDO)
                {
                    TraceLog(order, "El pedido es PAGO TARJETA DIFERIDO se va a comprobar si está pagado", "UpdatePaidStatus");
                    Order orderRM = null;
                    try
                    {
                        TraceLog(order, "Llamada WS: OrderWebServices.getOrderInfo", "UpdatePaidStatus");
                        // The remote lookup uses the numeric OrderID cast to uint, not the dealer
                        // order number used by the other web-service calls.
                        orderRM = ows.getOrderInfo((uint)order.OrderID);
                    }
                    catch (Exception ex)
                    {
                        TraceException(order, ex, "UpdatePaidStatus");
                        TraceError(order, "UpdatePaidStatus WEB SERVICE->getOrderInfo FALLA ", "UpdatePaidStatus");
                    }
                    if (orderRM != null)
                    {
                        TraceLog(order, String.Format("Pedido BD local PAGADO: {0} Pedido en RM PAGADO: {1}", order.Paid, orderRM.Paid), "UpdatePaidStatus");
                        // The database is written only when the remote paid flag differs from the
                        // local one.
                        if (order.Paid != orderRM.Paid)
                        {
                            TraceLog(order, "El estado del pago ha cambiado se procede a actualizar la BBDD", "UpdatePaidStatus");
                            order.Paid = orderRM.Paid;
                            dbOrderManager.UpdateOrderData(ref order);
                        }
                        else
                        {
                            TraceLog(order, "El estado no ha cambiado no se actualiza la BBDD", "UpdatePaidStatus");
                        }
                    }
                    else
                    {
                        TraceError(order,"No se ha podido comprobar si el pedido está pagado: orderRM==null" ,"UpdatePaidStatus");
                    }
                }
            }
            catch (Exception ex)
            {
                TraceException(order, ex,"UpdatePaidStatus");
            }
        }
        /// <summary>
        /// Returns true without building a sender for orders already transferred, so the email and
        /// finalize steps can run again on a later pass.
        /// </summary>
        private bool CreateSender()
        {
            if (orderData.Order.StatusMessage == "SENDED")
            {
                return true;
            }

            if (orderData.Order.StatusMessage == "SENDED_WITH_REGISTER")
            {
                return true;
            }

            bool res = false;
            lock (sync)
            {
                // The sender is created under the lock so that Stop and CanCancelOrder, which read
                // it under the same lock, see either the old value or the new one.
                sender = GetOrderSender();
            }
            if (sender != null)
            {
                // All five sender events are forwarded. DisposeSender removes the same five
                // handlers.
                sender.Progress += new SendProgressEventHandler(OnOrderSender_Progress);
                sender.Status += new SendStatusEventHandler(OnOrderSender_Status);
                sender.Cancelled += new SendCancelledEventHandler(OnOrderSender_Cancelled);
                sender.ImageLoaded += new SendImageLoadedEventHandler(OnOrderSender_ImageLoaded);
                sender.PrepareProgress += new PrepareProgressEventHandler(OnOrderSender_PrepareProgress);
                SendEvent_StartSend();
                res = true;
            }
            return res;
        }

        /// <summary>
        /// Hands the FTP type, laboratory and shared order data to the sender. It is skipped for
        /// orders already transferred, where no sender was created.
        /// </summary>
        private bool PrepareToSend()
        {
            if (orderData.Order.StatusMessage == "SENDED")
            {
                return true;
            }

            if (orderData.Order.StatusMessage == "SENDED_WITH_REGISTER")
            {
                return true;
            }
            return sender.PrepareToSend(ftptype, laboratory, orderData);
        }

        /// <summary>
        /// Unsubscribing with a new delegate works because delegates compare equal on target and
        /// method. Clearing the field under the lock makes CanCancelOrder return false afterwards.
        /// </summary>
        private void DisposeSender()
        {
            lock (sync)
            {
                if (this.sender != null)
                {
                    this.sender.Progress -= new SendProgressEventHandler(OnOrderSender_Progress);
                    this.sender.Status -= new SendStatusEventHandler(OnOrderSender_Status);
                    this.sender.Cancelled -= new SendCancelledEventHandler(OnOrderSender_Cancelled);
                    this.sender.ImageLoaded -= new SendImageLoadedEventHandler(OnOrderSender_ImageLoaded);
                    this.sender.PrepareProgress -= new PrepareProgressEventHandler(OnOrderSender_PrepareProgress);
                    this.sender = null;
                }
            }
        }

        /// <summary>
        /// Runs the actual transfer through the sender, or returns true at once for orders already
        /// transferred.
        /// </summary>
        private bool SendOrderToServer()
        {
            if (orderData.Order.StatusMessage == "SENDED")
            {
                return true;
            }

            if (orderData.Order.StatusMessage == "SENDED_WITH_REGISTER")
            {
                return true;
            }
            return sender.Send();
        }


        /// <summary>
        /// Return the order sender for the order
        /// </summary>
        /// <returns></returns>
        private IOrderSender GetOrderSender()
        {
            IOrderSender res = null;
            // DIRECTFTP and any method other than FTPZIP both use FTPSendOrderSender. Only the
            // trace label differs between those two cases.
            if (ideskconfig.SendMethod == enumSendMethods.DIRECTFTP)
            {
                TraceLog(orderData.Order, "MODO(DIRECTFTP) Empieza la transferencia de ficheros al FTP. Carpeta origen: " + orderData.Order.IOFPath, "MonitorizarPedidos");
                res = new FTPSendOrderSender(translator);
            }
            else if (ideskconfig.SendMethod == enumSendMethods.FTPZIP)
            {
                TraceLog(orderData.Order, "MODO(FTPZIP) Empieza la transferencia de ficheros al FTP. Carpeta origen: " + orderData.Order.IOFPath, "MonitorizarPedidos");
                res = new FTPZIPOrderSender(translator);
            }
            else
            {
                TraceLog(orderData.Order, "MODO(FTP) Empieza la transferencia de ficheros al FTP. Carpeta origen: " + orderData.Order.IOFPath, "MonitorizarPedidos");
                res = new FTPSendOrderSender(translator);
            }
            return res;
        }

        /// <summary>
        /// Returns true for every order not in TPV_REDIRECTIONED. A redirected order counts as paid
        /// only if an order with the same dealer number is listed under TPV_PAYED.
        /// </summary>
        private bool OrderIsPaid(Order order)
        {
            if (order.StatusID == (int)fenvavik.ODBDManager.Status.enumStatus.TPV_REDIRECTIONED)
            {
                Order[] tpvorderList;
                bool res;
                lock (sync)
                {
                    // The TPV_PAYED query runs under the lock. A null result means the order is
                    // not paid.
                    tpvorderList = dbOrderManager.GetOrdersByStatus((int)fenvavik.ODBDManager.Status.enumStatus.TPV_PAYED);
                    if (tpvorderList != null)
                    {
                        foreach (Order tpvorder in tpvorderList)
                        {
                            if (order.DealerOrderNumber == tpvorder.DealerOrderNumber)
                            {
                                res = true;
                                return res;
                            }
                        }
                    }
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Makes sure iof.xml exists for the order, writing it if needed, then loads it back into
        /// orderData. It returns false, after raising an ERROR step, when the file still does not
        /// exist or any step throws.
        /// </summary>
        private bool SaveIOF()
        {
            try
            {
                // Doubled separators in the stored path are collapsed for the folder check. The
                // file path below is still built from the unmodified IOFPath.
                string orderfolder = orderData.Order.IOFPath.Replace("\\\\\\\\", "\\").Replace("\\\\", "\\");
                string orderfoldername = orderData.Order.IOFPath.Substring(orderData.Order.IOFPath.LastIndexOf("\\") + 1);
                string ioffilepath = Path.Combine(orderData.Order.IOFPath, "iof.xml");

                // An existing iof.xml is reused as it is; nothing is rewritten.
                if (!File.Exists(ioffilepath))
                {
                    if (!Directory.Exists(orderfolder))
                    {
                        TraceError(orderData.Order, "La carpeta del pedido no existe: " + orderfolder, "SaveIOF");
                        // When the stored folder is missing, the file is written to a sibling
                        // folder named after the dealer number. For example, ...\Orders\A with
                        // order 123 becomes ...\Orders\123\iof.xml, whether or not that folder
                        // exists.
                        string ordercheck = Path.Combine(Path.GetDirectoryName(orderfolder), this.orderData.Order.DealerOrderNumber);
                        ioffilepath = Path.Combine(ordercheck, "iof.xml");
                        TraceError(orderData.Order, "Se prueba la carpeta: " + ordercheck, "SaveIOF");
                        if (!Directory.Exists(ordercheck))
                        {
                            TraceError(orderData.Order, "La carpeta alternativa del pedido no existe: " + ordercheck, "SaveIOF");
                        }
                    }

                    TraceLog(this.orderData.Order, "Se va a guardar el IOF en la carpeta: " + ioffilepath, "SaveIOF");
                    // An empty software version is filled from the entry assembly's version, and
                    // the filled value is also kept on the order.
                    if (orderData.Order.SoftwareVersion == "")
                    {
                        orderData.Order.SoftwareVersion = "ImageDesk " + Assembly.GetEntryAssembly().GetName().Version.ToString();
                    }
                    fenvavik.OrderManager.OrderManager.saveIOF3(ioffilepath, orderData.Order, orderData.Order.SoftwareVersion);
                }

                
                // Records the path actually used, which may be the fallback folder.
                orderData.IOFPath = ioffilepath;

                // Success is judged by the file existing after the save, not by the save call; the
                // reloaded IOF is what EndOrder receives.
                if (File.Exists(ioffilepath))
                {
                    this.orderData.IOF = fenvavik.OrderManager.OrderManager.loadIOF3(ioffilepath, "", false);
                    TraceLog(this.orderData.Order, "Pedido guardado correctamente en la carpeta: " + ioffilepath, "SaveIOF");
                    return true;
                }
                else
                {
                    TraceError(this.orderData.Order, "no existe y no se ha podido crear el IOF.xml: " + ioffilepath, "SaveIOF");
                    orderData.SetError(SendErrorCode.CANNOT_SAVE_XML,"", null);
                    SendEvent_Status(SendStep.ERROR);
                    return false;
                }
            }
            catch (Exception ex)
            {
                TraceException("Error writing iof in order " + this.orderData.Order.DealerOrderNumber, ex, "saveIOF");
                orderData.SetError(SendErrorCode.CANNOT_SAVE_XML,"", ex);
                SendEvent_Status(SendStep.ERROR);
                return false;
            }
        }

        /// <summary>
        /// Returns true to make DoProcess skip the order. Only orders with the TPV payment type can
        /// be skipped here.
        /// </summary>
        private bool CheckTPVPayment(Order order)
        {
             if ((int) order.PaymentMethod.PaymentType == (int) PaymentMethod.enumPaymentMethod.TPV)
             {
                // While a TPV payment is in progress, every TPV order is postponed, without
                // opening the payment window again.
                if (this.IsPayingWithTPV)
                {
                    return true;
                }
                else if (!OrderIsPaid(order))
                {
                    // Asks subscribers to open the payment window for the unpaid order, then
                    // re-raises the current step unchanged.
                    SendEvent_OpenTPV();
                    SendEvent_Status();
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// An order already in the SENDING status passes without any status change, so a resumed
        /// send does not set it again.
        /// </summary>
        private bool SetSendingSatus(Order order)
        {
            bool res = true;

            if (order.StatusID != (int)fenvavik.ODBDManager.Status.enumStatus.SENDING)
            {
                res = false;
                try
                {
                    // The remote result is not checked, and SetRemoteManagerStatus catches its own
                    // exceptions. Only a failure of the local change leads to the catch and a
                    // false result.
                    SetRemoteManagerStatus(order, (int)fenvavik.ODBDManager.Status.enumStatus.SENDING);

                    dbOrderManager.ChangeOrderStatus(order, (int)fenvavik.ODBDManager.Status.enumStatus.SENDING);
                    res = true;
                }
                catch (Exception ex)
                {
                    orderData.SetError(SendErrorCode.CANNOT_SAVE_STATUS,"", null);
                    SendEvent_Status(SendStep.ERROR);
                    TraceException(order, "No se ha podido cambiar el estado a ENVIANDO en la base de datos", ex, "SetSendingSatus");
                }
            } 
            return res;
        }

        /// <summary>
        /// Calls the web service only when it is enabled and the send method is not DIRECTFTP. In
        /// every other case it reports success without doing anything.
        /// </summary>
        private bool SetRemoteManagerStatus(Order order, int status)
        {
            // A false result or an exception from changeOrderStatus is traced and returned as
            // false. Callers decide whether that stops the send.
            if ((ideskconfig.UseWebService == true) && (ideskconfig.SendMethod != enumSendMethods.DIRECTFTP))
            {
                try
                {
                    TraceLog(order, "Llamada WS: OrderWebServices.changeOrderStatus " +
                        "Estado: " + status.ToString()
                        , "SetRemoteManagerStatus");
                    if (!ows.changeOrderStatus(order.DealerOrderNumber, status))
                    {
                        TraceError(order, "CONEXION WEB SERVICE->changeOrderStatus: no se ha podido actualizar el estado", "SetRemoteManagerStatus");
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
                catch (Exception ex)
                {
                    TraceException(order, "CONEXION WEB SERVICE->changeOrderStatus", ex, "SetRemoteManagerStatus");
                    return false;
                }
            }
            else
            {
                return true;
            }
        }

        #region Trace methods.
        /// <summary>
        /// Every per-order trace is prefixed with "Envio pedido[dealer number]: ", using "??" when
        /// the order is null.
        /// </summary>
        private void TraceLog(Order order, string message, string functionname)
        {
            TraceLog("Envio pedido[" + ((order != null) ? order.DealerOrderNumber : "??") + "]: " + message, functionname);
        }

        private void TraceLog(string message, string functionname)
        {
            // Plain log entries go to the SendOrder trace at Debug level as Info.
            fenvavik.utils.Diagnostic.IxTrace.Write("SendOrder", message, fenvavik.utils.Diagnostic.TraceLevel.Debug, fenvavik.utils.Diagnostic.TraceType.Info, FILE_NAME, functionname, CLASS_NAME);
        }

        private void TraceLog(string message, string functionname, fenvavik.utils.Diagnostic.TraceLevel tracelevel, fenvavik.utils.Diagnostic.TraceType tracetype)
        {
            fenvavik.utils.Diagnostic.IxTrace.Write("SendOrder", message, tracelevel, tracetype, FILE_NAME, functionname, CLASS_NAME);
        }


        /// <summary>
        /// Error entries add "¡ERROR!: " after the order prefix and are written at Error level.
        /// </summary>
        private void TraceError(Order order, string message, string functionname)
        {
            fenvavik.utils.Diagnostic.IxTrace.Write("SendOrder", "Envio pedido[" + ((order != null) ? order.DealerOrderNumber : "??") + "]: ¡ERROR!: " + message,
                fenvavik.utils.Diagnostic.TraceLevel.Error,
                fenvavik.utils.Diagnostic.TraceType.Error, FILE_NAME, functionname, CLASS_NAME);

        }

        private void TraceError(string message, string functionname)
        {
            fenvavik.utils.Diagnostic.IxTrace.Write("SendOrder", "¡ERROR!: " + message,
                fenvavik.utils.Diagnostic.TraceLevel.Error,
                fenvavik.utils.Diagnostic.TraceType.Error, FILE_NAME, functionname, CLASS_NAME);

        }

        private void TraceError(string message, string functionname, fenvavik.utils.Diagnostic.TraceLevel tracelevel, fenvavik.utils.Diagnostic.TraceType tracetype)
        {
            fenvavik.utils.Diagnostic.IxTrace.Write("SendOrder", "¡ERROR!: " + message, tracelevel, tracetype, FILE_NAME, functionname, CLASS_NAME);
        }

        private void TraceWarning(Order order, string message, string functionname)
        {
            fenvavik.utils.Diagnostic.IxTrace.Write("SendOrder", "Envio pedido[" + ((order != null) ? order.DealerOrderNumber : "??") + "]: ¡WARNING!: " + message,
                fenvavik.utils.Diagnostic.TraceLevel.Warning,
                fenvavik.utils.Diagnostic.TraceType.Warning, FILE_NAME, functionname, CLASS_NAME);

        }

        private void TraceWarning(string message, string functionname)
        {
            fenvavik.utils.Diagnostic.IxTrace.Write("SendOrder", "¡WARNING!: " + message,
                fenvavik.utils.Diagnostic.TraceLevel.Warning,
                fenvavik.utils.Diagnostic.TraceType.Warning, FILE_NAME, functionname, CLASS_NAME);

        }

        /// <summary>
        /// Builds the same order prefix and passes it as the message to the overload that appends
        /// the full exception text.
        /// </summary>
        private void TraceException(Order order, Exception ex, string functionname)
        {
            TraceException("Envio pedido[" + ((order != null) ? order.DealerOrderNumber : "??") + "]: ", ex, functionname);
        }

        private void TraceException(Exception ex, string functionname)
        {
            fenvavik.utils.Diagnostic.IxTrace.Write("SendOrder", "¡EXCEPCION!: " + ex.ToString(),
                fenvavik.utils.Diagnostic.TraceLevel.Error,
                fenvavik.utils.Diagnostic.TraceType.Error, FILE_NAME, functionname, CLASS_NAME);
        }


        private void TraceException(Order order, string message, Exception ex, string functionname)
        {
            TraceException("Envio pedido[" + ((order != null) ? order.DealerOrderNumber : "??") + "]: " + message, ex, functionname);
        }

        /// <summary>
        /// The message and the full exception, including its stack trace, are joined by a CRLF.
        /// </summary>
        private void TraceException(string message, Exception ex, string functionname)
        {
            fenvavik.utils.Diagnostic.IxTrace.Write("SendOrder", "¡EXCEPCION!: " + message + "\r\n" + ex.ToString(),
                fenvavik.utils.Diagnostic.TraceLevel.Error,
                fenvavik.utils.Diagnostic.TraceType.Error, FILE_NAME, functionname, CLASS_NAME);
        }

        /// <summary>
        /// Unlike the neighbouring overloads, this one records only ex.Message, without the stack
        /// trace.
        /// </summary>
        private void TraceException(string message, Exception ex, string functionname, bool showdialog)
        {
            fenvavik.utils.Diagnostic.IxTrace.Write("SendOrder", "¡EXCEPCION!: " + message + "\r\n" + ex.Message,
                fenvavik.utils.Diagnostic.TraceLevel.Error,
                fenvavik.utils.Diagnostic.TraceType.Error, FILE_NAME, functionname, CLASS_NAME);

        }

        private void TraceException(Exception ex, string functionname, fenvavik.utils.Diagnostic.TraceLevel tracelevel, fenvavik.utils.Diagnostic.TraceType tracetype)
        {
            fenvavik.utils.Diagnostic.IxTrace.Write("SendOrder", "¡EXCEPCION!: " + ex.ToString(), tracelevel, tracetype, FILE_NAME, functionname, CLASS_NAME);
        }

        private void TraceException(string message, Exception ex, string functionname, fenvavik.utils.Diagnostic.TraceLevel tracelevel, fenvavik.utils.Diagnostic.TraceType tracetype)
        {
            fenvavik.utils.Diagnostic.IxTrace.Write("SendOrder", "¡EXCEPCION!: " + message + "\r\n" + ex.ToString(), tracelevel, tracetype, FILE_NAME, functionname, CLASS_NAME);
        }

        private void TraceException(Exception ex, string functionname, fenvavik.utils.Diagnostic.TraceLevel tracelevel, fenvavik.utils.Diagnostic.TraceType tracetype, bool showdialog)
        {
            fenvavik.utils.Diagnostic.IxTrace.Write("SendOrder", "¡EXCEPCION!: " + ex.ToString(), tracelevel, tracetype, FILE_NAME, functionname, CLASS_NAME);
        }

        private void TraceException(Exception ex, string functionname, bool showdialog)
        {
            fenvavik.utils.Diagnostic.IxTrace.Write("SendOrder", "¡EXCEPCION!: " + ex.ToString(),
                fenvavik.utils.Diagnostic.TraceLevel.Error,
                fenvavik.utils.Diagnostic.TraceType.Error, FILE_NAME, functionname, CLASS_NAME);
        }
        #endregion
    }
}
