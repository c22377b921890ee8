/*
 * Writes diagnostic trace output for the order checker form through IxTrace. It covers a dump of
 * one order with its linked records and jobs, a lookup from status code to Spanish text, and a
 * family of log, error, warning and exception helpers. Most helpers build the text with
 * string.Format and tag each entry with FILE_NAME, the calling function name and CLASS_NAME.
 * Overloads that take an Order prepend the dealer order number and then call the matching overload
 * without it, so the level and type are chosen in one place. Exception helpers write a log entry
 * first and then pass the exception to IxTrace.WriteException.
 */
using System;
using System.Windows.Forms;

using System.IO;
using Fenvavik.Util;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using fenvavik.utils.Diagnostic;
using fenvavik.iDesk.iDeskConfig;
using fenvavik.OrderModel;
using fenvavik.ODBDManager;
using Status = fenvavik.ODBDManager.Status;

namespace fenvavik.iDesk.Common
{
    public partial class OrderCheckerForm : Form
    {
        /// <summary>
        /// Dumps one order between a header banner and a footer banner. Each related record is
        /// shown as the order's stored ID beside the ID of the loaded object, or an "is NULL" text
        /// when that object is absent, so a missing or mismatched load stands out. Any exception
        /// inside the body is swallowed, including the one a null order raises, so the footer is
        /// still written and the caller never sees a failure.
        /// </summary>
        private static void TraceOrder(fenvavik.OrderModel.Order order)
        {
            TraceLog("TraceOrder", "________ DETALLE PEDIDO ________");
            try
            {
                TraceLog("TraceOrder", "  DealerOrderNumer: {0} OrderID: {1} DealerID: {2} CustormerID: {3}", order.DealerOrderNumber, order.OrderID, order.DealerID, order.CustomerID);
                TraceLog("TraceOrder", "  SoftwareID:{0} SoftwareVersion: {1}",order.SoftwareID, order.SoftwareVersion);
                TraceLog("TraceOrder", "  Path: {0}", order.IOFPath);
                TraceLog("TraceOrder", "  OrderPriceAmount:{0} PaymentMethod:{1} Pagado: {2}", order.OrderPriceAmount, order.PaymentMethod, order.Paid);
                TraceLog("TraceOrder", "  BillingID={0} Billing.BillingInternalID={1}", order.BillingID, (order.Billing != null) ? order.Billing.BillingInternalID.ToString() : "Billing is NULL");
                TraceLog("TraceOrder", "  CustomerID={0} Customer.CustomerInternalID={1}", order.CustomerID, (order.Customer != null) ? order.Customer.CustomerInternalID.ToString() : "Customer is NULL");
                TraceLog("TraceOrder", "  DeliveryID={0} DeliveryMethod.DeliveryID={1}", order.DeliveryID, (order.DeliveryMethod != null) ? order.DeliveryMethod.DeliveryID.ToString() : "DeliveryMethod is NULL");
                TraceLog("TraceOrder", "  PickPointID={0} PickPoint.PickPointInternalID={1}", order.PickPointID, (order.PickPoint != null) ? order.PickPoint.PickPointInternalID.ToString() : "PickPoint is NULL");
                TraceLog("TraceOrder", "  RecipientID={0} Recipient.RecipientInternalID={1}", order.RecipientID, (order.Recipient != null) ? order.Recipient.RecipientInternalID.ToString() : "Recipient is NULL");
                TraceLog("TraceOrder", "  RetailID={0} Retail.RetailInternalID={1}", order.RetailID, (order.Retail != null) ? order.Retail.RetailInternalID.ToString() : "Retail is NULL");
                TraceLog("TraceOrder", "  PaymentMethodID={0} PaymentMethod.PaymentInternalID={1}", order.PaymentMethodID, (order.PaymentMethod != null) ? order.PaymentMethod.PaymentInternalID.ToString() : "PaymentMethod is NULL");
                // Each array length is shown next to its stored count, with -1 meaning the array
                // is null. For example, NumberOfJobs 3 with a null JobList logs "3 (ArrayLength:
                // -1)".
                TraceLog("TraceOrder", "  NumberOfJobs:{0} (ArrayLength: {1}) NumberOfFrames:{2} (ArrayLength: {3})", order.NumberOfJobs, (order.JobList != null) ? order.JobList.Length : -1, order.NumberOfFrames, (order.FrameList != null) ? order.FrameList.Length : -1);
                // Shows the raw code together with its text, so an unmapped code appears twice as
                // a number.
                TraceLog("TraceOrder", "  Status[{0}]: {1} Mensage: {2}", order.StatusID, GetStatusDescription(order.StatusID), order.StatusMessage);

                // With a null JobList the job section is skipped entirely, and only the -1 length
                // above records it.
                if (order.JobList != null)
                {
                    TraceLog("TraceOrder", "  Lista de trabajos");
                    foreach (fenvavik.OrderModel.Job job in order.JobList)
                    {
                        // Casting StatusID to the enum makes the formatter print the member name,
                        // and a value with no matching member prints as its number. The job number
                        // is shown against the array length, for example Job[2/3].
                        TraceLog("TraceOrder", "    Job[{0}/{1}] ID: {2} Quantity:{3} PriceAmount:{4} WorkType: {5} Status: {6}", job.JobNumber, order.JobList.Length, job.JobID, job.JobQuantity, job.JobPriceAmount, job.WorkType, (Status.enumStatus)job.StatusID);
                        TraceLog("TraceOrder", "      Product[{0}]: {1}", job.LocalProductCode, job.LocalProductCodeDescription);
                        TraceLog("TraceOrder", "      NumberOfFrames:{0} (ArrayLength: {1})", job.ListCount , (job.FramesJobList != null) ? job.FramesJobList.Length : -1);
                    }                   
                }
            }
            catch { }
            // This line sits outside the try, so the footer closes the block even after a failure
            // above.
            TraceLog("TraceOrder", "________   FIN DETALLE   ________");
        }

        /// <summary>
        /// Maps a status code to a Spanish display text for the trace. Codes without a case fall
        /// back to the number itself, so 999 yields "999".
        /// </summary>
        private static string GetStatusDescription(int statusID)
        {
            switch (statusID)
            {
                case (int)Status.enumStatus.STATUS_OPENED: return "Para procesar";
                case (int)Status.enumStatus.STATUS_ERROR: return "Error";
                case (int)Status.enumStatus.STATUS_BUSY: return "EnProceso";
                case (int)Status.enumStatus.STATUS_CLOSED: return "Procesado";
                case (int)Status.enumStatus.STATUS_CANCELED: return "Cancelado";
                case (int)Status.enumStatus.STATUS_NOT_PAYID: return "No pagado";
                case (int)Status.enumStatus.STATUS_PAYID: return "Pagado";
                case (int)Status.enumStatus.STATUS_FINISHED: return "Cerrado";
                case (int)Status.enumStatus.STATUS_CREATED: return "Creado";
                case (int)Status.enumStatus.STATUS_CONFIRMED: return "Confirmado";
                case (int)Status.enumStatus.STATUS_SENDING: return "Enviando";
                case (int)Status.enumStatus.STATUS_PENDING_SEND: return "No enviado";
                case (int)Status.enumStatus.STATUS_RETURNED_PAYMENT: return "Pago retornado";
                case (int)Status.enumStatus.STATUS_WORK_DONE: return "Producido";
                case (int)Status.enumStatus.STATUS_SENDED: return "Enviado";
                case (int)Status.enumStatus.STATUS_PENDING_RENDER: return "Pendiente renderizar";
                case (int)Status.enumStatus.STATUS_RENDERING: return "Renderizando";
                case (int)Status.enumStatus.STATUS_RENDERED: return "Renderizado";
                case (int)Status.enumStatus.STATUS_PENDING_DOWNLOAD: return "Para descargar";
                case (int)Status.enumStatus.STATUS_DOWNLOADED: return "Descargado";
                case (int)Status.enumStatus.STATUS_CANCELED_JOBS: return "Produccion cancelada";
                case (int)Status.enumStatus.STATUS_DOWNLOADING: return "Descargando";
                case (int)Status.enumStatus.STATUS_PAYID_AUTHORIZED: return "Pago autorizado";
                case (int)Status.enumStatus.STATUS_PAYID_DENIED: return "Pago denegado";
                default: return statusID.ToString();
            }
        }

        #region Control de tracelog
        /// <summary>
        /// Prefixes the message with the dealer order number in brackets, or "??" when order is
        /// null, giving for example "[A12]: ". It then delegates to the plain overload. The prefix
        /// becomes part of the format string, so it also passes through string.Format.
        /// </summary>
        private static void TraceLog(Order order, string functionname, string message, params object[] list)
        {
            string dealerorder = "[" + ((order != null) ? order.DealerOrderNumber : "??") + "]: ";
            message = dealerorder + message;
            OrderCheckerForm.TraceLog(functionname, message, list);
        }

        /// <summary>
        /// Logs at normal level and normal type. The message is a composite format string whose
        /// placeholders are filled from list, so every placeholder index must exist in list or
        /// string.Format throws.
        /// </summary>
        private static void TraceLog(string functionname, string message, params object[] list)
        {
            IxTrace.WriteLog(string.Format(message, list), TraceLevel.normal, TraceType.normal, FILE_NAME, functionname, CLASS_NAME);
        }

        /// <summary>
        /// Same as the normal entry, but marked with TraceType.begin to open a traced section.
        /// </summary>
        private static void TraceLogInit(string functionname, string message, params object[] list)
        {
            IxTrace.WriteLog(string.Format(message, list), TraceLevel.normal, TraceType.begin, FILE_NAME, functionname, CLASS_NAME);
        }

        /// <summary>
        /// Marked with TraceType.end to close the section opened by TraceLogInit.
        /// </summary>
        private static void TraceLogEnd(string functionname, string message, params object[] list)
        {
            IxTrace.WriteLog(string.Format(message, list), TraceLevel.normal, TraceType.end, FILE_NAME, functionname, CLASS_NAME);
        }

        /// <summary>
        /// The caller picks both the level and the type, for entries the fixed helpers do not
        /// cover.
        /// </summary>
        private static void TraceLog(string functionname, TraceLevel tracelevel, TraceType tracetype, string message, params object[] list)
        {
            IxTrace.WriteLog(string.Format(message, list), tracelevel, tracetype, FILE_NAME, functionname, CLASS_NAME);
        }

        /// <summary>
        /// Adds the same order prefix as the TraceLog overload, then sends the text to the error
        /// path.
        /// </summary>
        private static void TraceError(Order order, string functionname, string message, params object[] list)
        {
            string dealerorder = "[" + ((order != null) ? order.DealerOrderNumber : "??") + "]: ";
            message = dealerorder + message;
            OrderCheckerForm.TraceError(functionname, message, list);
        }

        /// <summary>
        /// Uses WriteLogAndError rather than WriteLog, at error level and error type.
        /// </summary>
        private static void TraceError(string functionname, string message, params object[] list)
        {
            IxTrace.WriteLogAndError(string.Format(message, list), TraceLevel.error, TraceType.error, FILE_NAME, functionname, CLASS_NAME);
        }

        /// <summary>
        /// Adds the order prefix, then routes the text to the warning overload.
        /// </summary>
        private static void TraceWarning(Order order, string functionname, string message, params object[] list)
        {
            string dealerorder = "[" + ((order != null) ? order.DealerOrderNumber : "??") + "]: ";
            message = dealerorder + message;
            OrderCheckerForm.TraceWarning(functionname, message, list);
        }

        /// <summary>
        /// Logs at warning level and warning type.
        /// </summary>
        private static void TraceWarning(string functionname, string message, params object[] list)
        {
            IxTrace.WriteLog(string.Format(message, list), TraceLevel.warning, TraceType.warning, FILE_NAME, functionname, CLASS_NAME);
        }

        /// <summary>
        /// Builds a "Pedido [number]" text and passes it as the message to the overload that takes
        /// a message and arguments, with an empty argument list. The text is logged ahead of the
        /// exception details, and no dialog is shown.
        /// </summary>
        private static void TraceException(Order order, Exception ex, string functionname)
        {
            String message = "Pedido [" + ((order != null) ? order.DealerOrderNumber : "??") + "]";
            TraceException(ex, functionname, message);
        }

        /// <summary>
        /// Logs the full exception text from ToString, stack trace included, then forwards the
        /// exception to WriteException with the dialog flag off.
        /// </summary>
        private static void TraceException(Exception ex, string functionname)
        {
            bool showdialog = false;
            IxTrace.WriteLog(ex.ToString(), TraceLevel.error, TraceType.error, FILE_NAME, functionname, CLASS_NAME);
            IxTrace.WriteException(ex, showdialog);
        }

        /// <summary>
        /// Same two steps as the overload above, but the caller decides whether WriteException
        /// shows a dialog.
        /// </summary>
        private static void TraceException(Exception ex, string functionname, bool showdialog)
        {
            IxTrace.WriteLog(ex.ToString(), TraceLevel.error, TraceType.error, FILE_NAME, functionname, CLASS_NAME);
            IxTrace.WriteException(ex, showdialog);
        }

        /// <summary>
        /// The formatted message is written above the exception text, separated by CRLF. The same
        /// message is formatted again and given to WriteException along with the exception.
        /// </summary>
        private static void TraceException(Exception ex, string functionname, bool showdialog, string message, params object[] list)
        {
            IxTrace.WriteLog(string.Format(message, list) + "\r\n" + ex.ToString(), TraceLevel.error, TraceType.error, FILE_NAME, functionname, CLASS_NAME);
            IxTrace.WriteException(string.Format(message, list), ex, showdialog);
        }

        /// <summary>
        /// Same as the overload above with the dialog flag fixed to false.
        /// </summary>
        private static void TraceException(Exception ex, string functionname, string message, params object[] list)
        {
            bool showdialog = false;
            IxTrace.WriteLog(string.Format(message, list) + "\r\n" + ex.ToString(), TraceLevel.error, TraceType.error, FILE_NAME, functionname, CLASS_NAME);
            IxTrace.WriteException(string.Format(message, list), ex, showdialog);
        }

        /// <summary>
        /// Adds the order prefix to the caller's format string, then delegates to the message
        /// overload, which shows no dialog.
        /// </summary>
        private static void TraceException(Order order, Exception ex, string functionname, string message, params object[] list)
        {
            string dealerorder = "[" + ((order != null) ? order.DealerOrderNumber : "??") + "]: ";
            message = dealerorder + message;
            OrderCheckerForm.TraceException(ex, functionname, message, list);
        }
        #endregion
    }
}
