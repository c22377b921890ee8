/*
 * Duplicates an existing order into a new folder, deletes selected orders, and writes trace
 * entries, all for the send-order form. DoDuplicateOrder takes a base order from oOrderControl,
 * copies the source order's folder tree into a "dup_" folder under the send folder, then runs
 * RunEndDuplicateOrder inside IDeskWaitForm. Only when that succeeds does it rewrite the caller's
 * Order to carry the base order's identity. The copy reports back through three FileManager
 * events, whose handlers move to the UI thread and drive the progress dialog. The fields
 * dealerOrderNumberDuplicated and duplicatemessage carry state between these steps. Every trace
 * helper writes to the "SendOrder" channel through IxTrace.Write, tagged with FILE_NAME and
 * CLASS_NAME.
 */
#region Using Namespaces
using System;
using System.Collections;
using System.IO;
using System.Text;
using fenvavik.utils.Diagnostic;
using System.Windows.Forms;
using Fenvavik.Util;
using fenvavik.OrderModel;
using fenvavik.ODBDManager.Orders;
using fenvavik.CommonControls;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using fenvavik.utils.FileManagement;
using fenvavik.iDesk.Common.Constants;
using fenvavik.iDesk.iDeskSendOrderManager.Localization;
#endregion

namespace fenvavik.iDesk.iDeskSendOrderManager
{
	public partial class SendOrderManagerControlNew : fenvavikForm
	{
        #region Private Methods

        #region DuplicateOrder - FileManager

        // METODO CENTRAL QUE RECIBE EL CLICK DEL BOTON DE DUPLICAR PEDIDO
        private bool DoDuplicateOrder(Order order, String orderDir, String dealerOrderNumber)
        {
            Order oOrderBase;
            String sendCarpet, destOrderCarpet;
            fenvavik.utils.FileManagement.FileManager oFileManager;

            // Any exception thrown after the folder step, whether from copying, the wait form or
            // the order rewrite, lands in the outer catch, shows Error4 and returns false.
            try{
				//LLamar a al metodo que nos devuelve un pedido de los disponibles en la carpeta
				
                oOrderBase = oOrderControl.getAvailableOrder(order.DealerID);
                String sIoFpath = Path.GetDirectoryName(Application.ExecutablePath);
                sIoFpath = Path.Combine(sIoFpath, "Data\\");
                sendCarpet = iDeskConstants.GetSendFolderPath();
                destOrderCarpet = sendCarpet;
                // The target folder is named after the base order, not the source order: with a
                // base number of 12345 it becomes the send folder plus "dup_12345".
                destOrderCarpet = Path.Combine(destOrderCarpet, "dup_" + oOrderBase.DealerOrderNumber);

                // This inner try gives folder-creation failures their own message (Error3), so
                // they are not reported as Error4 by the outer catch.
                try
                {
                    // An existing folder with the same name is reused rather than treated as an
                    // error, and the copy then goes into it.
                    if (!Directory.Exists(destOrderCarpet))
                    {
                        Directory.CreateDirectory(destOrderCarpet);
                        
                    }
                }
                catch
                {
                    oMessageBoxControl.ShowMessage(null,localization.LocaleCannotDuplicate_Error3, MessageType.Information, localization.localeAceptar); 
                    return false;
                }

                TraceLog(order, "Usuario duplica pedido", "OnButtonDuplicateOrder_Click");

                // The dialog is created before CopyTree, because the copy events call
                // StartProcessDialog, SetProcessDialog and EndProcessDialog through the handlers
                // further down.
                CreateProgressDialog(); 

                // This is stored in a field so the copy event handlers can put the order number in
                // the dialog text, since their signatures do not carry it.
                dealerOrderNumberDuplicated = oOrderBase.DealerOrderNumber;

                oFileManager = new FileManager();
                // The handlers must be attached before CopyTree, or the copy runs without start,
                // progress and end updates.
                oFileManager.CopyEnd += new OnCopyEndEvent(OnFileManager_CopyEnd);
                oFileManager.CopyStart += new OnCopyStartEvent(OnFileManager_CopyStart);
                oFileManager.CopyProgress += new OnCopyProgressEvent(OnFileManager_CopyProgress);
                
                oFileManager.CopyTree(orderDir, destOrderCarpet);
                // The field is reset so that the message shown at failure time is not text left
                // over from an earlier duplication.
                duplicatemessage = "";
                this.Cursor = Cursors.WaitCursor;
                IDeskWaitForm.ShowTitle = true;
                IDeskWaitForm.ShowMessage = false;
                IDeskWaitForm.ShowCancelButton = false;
                // RunEndDuplicateOrder receives the destination folder and the original order as
                // its argument array, and its outcome is read afterwards through ProcessResult.
                IDeskWaitForm.Start(this, localization.LocaleSendOrderProcessing, new WaitProcess(RunEndDuplicateOrder), new object[] { destOrderCarpet, order });
                this.Cursor = Cursors.Default;
                // On failure the caller's order has not yet been touched, because every field
                // rewrite below comes after this check.
                if (!IDeskWaitForm.ProcessResult)
                {
                    oMessageBoxControl.ShowMessage(null, duplicatemessage, MessageType.Information, localization.localeAceptar);
                    return false;
                }
                
                // From here on the caller's Order object itself becomes the duplicate: it takes
                // the base order's ID and dealer number, and the copied jobs and frames are
                // re-pointed to that ID.
                order.OrderID = oOrderBase.OrderID;
                order.DealerOrderNumber = oOrderBase.DealerOrderNumber;

                for (int i = 0; i < order.JobList.Length; i++)
                    order.JobList[i].OrderID = order.OrderID;

                for (int i = 0; i < order.FrameList.Length; i++)
                    order.FrameList[i].OrderID = order.OrderID;

                // The order now points at the copied folder, and payment, status and creation time
                // are reset so it starts as a new unpaid order.
                order.IOFPath = destOrderCarpet;
                order.Paid = false;
                order.StatusMessage = "";
                order.CreationDateAndTime = DateTime.Now;
                // Each related entity is cleared twice, as its ID set to 0 and its reference set
                // to null, so that neither form keeps the source order's billing, customer,
                // delivery, pick point, recipient, retail or payment data.
                order.BillingID = 0;
                order.Billing = null;
                order.CustomerID = 0;
                order.Customer = null;
                order.DeliveryID = 0;
                order.DeliveryMethod = null;
                order.PickPointID = 0;
                order.PickPoint = null;
                order.RecipientID = 0;
                order.Recipient = null;
                order.RetailID = 0;
                order.Retail = null;
                order.PaymentMethodID = 0;
                order.PaymentMethod = null;

                // The rewritten order is passed on only when this member is non-null.
                if (j != null) j(order);
            }
            catch
            {
                oMessageBoxControl.ShowMessage(null, localization.LocaleCannotDuplicate_Error4, MessageType.Information, localization.localeAceptar);
                return false;
            }

            return true;
        }

        #endregion

        /// <summary>
        /// Deletes the selected orders only when every one of them is deletable; otherwise it lists
        /// the blocking orders and deletes nothing.
        /// </summary>
        private void OnButtonDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // Clicking with an empty grid or no selected row only shows the "select an order"
                // prompt.
                if (uGridPendientes.Rows.Count > 0 && uGridPendientes.Selected.Rows.Count > 0)
                {
                    Order oOrderBase;
                    ArrayList arPending = new ArrayList();
                    ArrayList arReceived = new ArrayList();
                    ArrayList arSending = new ArrayList();
                    ArrayList arNotPaid = new ArrayList();

                    foreach (UltraGridRow ultraGridRow in this.uGridPendientes.Selected.Rows)
                    {
                        // Cell 1 of the row is read as the dealer order number used for the
                        // lookup.
                        oOrderBase = oOrderControl.findAccessOrderByDealerOrderNumber(ultraGridRow.Cells[1].Value.ToString());
                        if (oOrderBase != null)
                        {
                            // Only StatusID 1 and 5 can be deletable, and any other status goes to
                            // arSending and blocks the whole batch.
                            if (oOrderBase.StatusID == 1 || oOrderBase.StatusID == 5)
                            {
                                if (oOrderBase.StatusID == 1)
                                {
                                    DateTime datePending = oOrderBase.ReceptionDateAndTime;
                                    // A status-1 order becomes deletable once seven full days have
                                    // passed since reception: received day 0 at 12:00, it
                                    // qualifies from day 7 at 12:00, while at 3 days it is still
                                    // pending and blocks the batch.
                                    if (datePending.AddDays(7) <= DateTime.Now)
                                    {
                                        arNotPaid.Add(oOrderBase);
                                    }
                                    else
                                    {
                                        arPending.Add(oOrderBase);
                                    }
                                }
                                else
                                {
                                    arNotPaid.Add(oOrderBase);
                                }
                            }
                            else
                            {
                                arSending.Add(oOrderBase);
                            }
                        }
                        else
                        {
                            // A row that cannot be found stops the whole operation, even if the
                            // earlier rows were already classified as deletable.
                            oMessageBoxControl.ShowMessage(null, localization.LocaleCannotCancel_Error1, MessageType.Information, localization.localeAceptar);
                            return;
                        }
                    }

                    // If any order is pending or sending, only the warning listing their dealer
                    // numbers is shown, and no order is deleted.
                    if (arPending.Count > 0 || arSending.Count > 0 || arReceived.Count > 0)
                    {
                        StringBuilder sbReport = new StringBuilder(localization.LocaleSendOrderWarningDelete);
                        sbReport.Append("\r\n");

                        foreach (Order item in arPending)
                        {
                            sbReport.Append(item.DealerOrderNumber + "\r\n");
                        }

                        foreach (Order item in arSending)
                        {
                            sbReport.Append(item.DealerOrderNumber + "\r\n");
                        }

                        sbReport.ToString();
                        oMessageBoxControl.ShowMessage(null, sbReport.ToString(), MessageType.Information, localization.localeAceptar);
                    }
                    else
                    {
                        // Deletion happens only when the user confirms with OK. Cancel leaves
                        // every order in place.
                        if (DialogResult.OK == oMessageBoxControl.ShowMessage(null, localization.LocaleSendOrderQuestionDelete, MessageType.Information, localization.localeAceptar, localization.localeCancelar))
                        {
                            foreach (Order item in arNotPaid)
                            {
                                TraceLog(item, "Usuario borra pedido", "OnButtonDelete_Click");
                                // The database record is deleted before the folder. If
                                // Directory.Delete then throws, that record is already gone, the
                                // loop stops, and the outer catch traces the error.
                                oOrderControl.delete((int)item.OrderID, true);
                                Directory.Delete(item.IOFPath, true);
                                // HistorialDirectorios runs once after each deleted order, not
                                // once after the whole loop.
                                HistorialDirectorios();
                            }
                        }
                    }

                }
                else
                {
                    oMessageBoxControl.ShowMessage(null, localization.LocaleSelectOrder, MessageType.Information, localization.localeAceptar);
                }
            }
            catch (Exception ex)
            { TraceException(ex, "OnButtonDelete_Click"); }
        }

        /// <summary>
        /// Copy events can arrive off the UI thread. Invoke re-runs this same handler on the UI
        /// thread and blocks the caller until it returns, and only the UI-thread pass touches the
        /// dialog.
        /// </summary>
        private void OnFileManager_CopyProgress(int percent)
        {
            try
            {
                if (InvokeRequired)
                    Invoke(new OnCopyProgressEvent(OnFileManager_CopyProgress), new object[] { percent });
                else
                    SetProcessDialog(localization.LocaleDuplicating + dealerOrderNumberDuplicated, percent);
            }
            catch (Exception ex)
            { TraceException(ex, "OnFileManager_CopyProgress"); }
        }

        /// <summary>
        /// Uses the same thread hop as the progress handler. The source and destination arguments
        /// only pass through to the re-invocation, and the dialog text uses the stored dealer
        /// number instead.
        /// </summary>
        private void OnFileManager_CopyStart(String source, String destiny)
        {
            try
            {
                if (InvokeRequired)
                    Invoke(new OnCopyStartEvent(OnFileManager_CopyStart), new object[] { source, destiny });
                else
                    StartProcessDialog(localization.LocaleDuplicating + dealerOrderNumberDuplicated);
            }
            catch (Exception ex)
            { TraceException(ex, "OnFileManager_CopyStart"); }
        }

        /// <summary>
        /// Closes the progress dialog on the UI thread after the copy reports its end.
        /// </summary>
        private void OnFileManager_CopyEnd(String source, String destiny)
        {
            try
            {
                if (InvokeRequired)
                    Invoke(new OnCopyEndEvent(OnFileManager_CopyEnd), new object[] { source, destiny });
                else
                    EndProcessDialog();
            }
            catch (Exception ex)
            { TraceException(ex, "OnFileManager_CopyEnd"); }
        }
        
        #endregion

        #region Trace

        /// <summary>
        /// Stopping thSend is tried on every dispose, including finalizer passes, and any exception
        /// from Abort is swallowed. Components are released only when disposing is true, and
        /// base.Dispose always runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (thSend != null) thSend.Abort();
            }
            catch { }

            if (disposing)
            {
                if (components != null)	components.Dispose();
                
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Prefixes the message with the order number, for example order "A123" with "Usuario
        /// duplica pedido" gives "Envio pedido[A123]: Usuario duplica pedido". A null order shows
        /// as "??".
        /// </summary>
        private void TraceLog(Order order, String message, String functionname)
        {
            this.TraceLog("Envio pedido[" + (order != null ? order.DealerOrderNumber : "??") + "]: " + message, functionname);
        }

        private void TraceLog(String message, String functionname)
        {
            // Plain log entries use TraceLevel.Normal and TraceType.Normal. The overload below
            // lets the caller choose both values.
            IxTrace.Write("SendOrder", message, TraceLevel.Normal, TraceType.Normal,
                FILE_NAME, functionname, CLASS_NAME);
        }

        private void TraceLog(String message, String functionname, TraceLevel tracelevel, TraceType tracetype)
        {
            IxTrace.Write("SendOrder", message, tracelevel, tracetype,
                FILE_NAME, functionname, CLASS_NAME);
        }

        /// <summary>
        /// Errors are tagged "¡ERROR!:" after any order prefix and logged at TraceLevel.Important
        /// with TraceType.Error unless the caller passes its own level and type.
        /// </summary>
        private void TraceError(Order order, String message, String functionname)
        {
            IxTrace.Write("SendOrder", "Envio pedido[" + (order != null ? order.DealerOrderNumber : "??") + "]: ¡ERROR!: " + message, TraceLevel.Important, TraceType.Error,
                FILE_NAME, functionname, CLASS_NAME);
        }

        private void TraceError(String message, String functionname)
        {
            IxTrace.Write("SendOrder", "¡ERROR!: " + message, TraceLevel.Important, TraceType.Error,
                FILE_NAME, functionname, CLASS_NAME);
        }

        private void TraceError(String message, String functionname, TraceLevel tracelevel, TraceType tracetype)
        {
            IxTrace.Write("SendOrder", "¡ERROR!: " + message, tracelevel, tracetype,
                FILE_NAME, functionname, CLASS_NAME);
        }

        /// <summary>
        /// Warnings put "¡WARNING!:" after the order prefix and use TraceLevel.Warning and
        /// TraceType.Warning.
        /// </summary>
        private void TraceWarning(Order order, String message, String functionname)
        {
            IxTrace.Write("SendOrder", "Envio pedido[" + (order != null ? order.DealerOrderNumber : "??") + "]: " + "¡WARNING!: " + message, TraceLevel.Warning, TraceType.Warning,
                FILE_NAME, functionname, CLASS_NAME);
        }

        private void TraceWarning(String message, String functionname)
        {
            IxTrace.Write("SendOrder", "¡WARNING!: " + message, TraceLevel.Warning, TraceType.Warning,
                FILE_NAME, functionname, CLASS_NAME);
        }

        private void TraceException(Order order, Exception ex, String functionname)
        {
            // The order prefix becomes the message of the three-argument string overload, so the
            // entry reads "¡EXCEPCION!: Envio pedido[n]: ", then a line break, then the full
            // exception text.
            TraceException("Envio pedido[" + (order != null ? order.DealerOrderNumber : "??") + "]: ", ex, functionname);
        }

        /// <summary>
        /// ex.ToString() includes the exception type, message and stack trace, along with any inner
        /// exceptions.
        /// </summary>
        private void TraceException(Exception ex, String functionname)
        {
            IxTrace.Write("SendOrder", "¡EXCEPCION!: " + ex.ToString(), TraceLevel.Important, TraceType.Error,
                FILE_NAME, functionname, CLASS_NAME);
        }

        private void TraceException(Order order, String message, Exception ex, String functionname)
        {
            this.TraceException("Envio pedido[" + (order != null ? order.DealerOrderNumber : "??") + "]: " + message, ex, functionname);
        }

        private void TraceException(String message, Exception ex, String functionname)
        {
            IxTrace.Write("SendOrder", "¡EXCEPCION!: " + message + "\r\n" + ex.ToString(), TraceLevel.Important, TraceType.Error,
                FILE_NAME, functionname, CLASS_NAME);
        }

        /// <summary>
        /// This overload logs only ex.Message, so the entry has no exception type and no stack
        /// trace, unlike the other string-message overloads.
        /// </summary>
        private void TraceException(String message, Exception ex, String functionname, bool showdialog)
        {
            IxTrace.Write("SendOrder", "¡EXCEPCION!: " + message + "\r\n" + ex.Message, TraceLevel.Important, TraceType.Error,
                FILE_NAME, functionname, CLASS_NAME);
        }

        /// <summary>
        /// Lets the caller set the trace level and type for the full exception text with no extra
        /// message. The overload below does the same with a message line added.
        /// </summary>
        private void TraceException(Exception ex, String functionname, TraceLevel tracelevel, TraceType tracetype)
        {
            IxTrace.Write("SendOrder", "¡EXCEPCION!: " + ex.ToString(), tracelevel, tracetype,
                FILE_NAME, functionname, CLASS_NAME);
        }

        private void TraceException(String message, Exception ex, String functionname, TraceLevel tracelevel, TraceType tracetype)
        {
            IxTrace.Write("SendOrder", "¡EXCEPCION!: " + message + "\r\n" + ex.ToString(), tracelevel, tracetype,
                FILE_NAME, functionname, CLASS_NAME);
        }

        private void TraceException(Exception ex, String functionname, TraceLevel tracelevel, TraceType tracetype, bool showdialog)
        {
            IxTrace.Write("SendOrder", "¡EXCEPCION!: " + ex.ToString(), tracelevel, tracetype,
                FILE_NAME, functionname, CLASS_NAME);
        }

        private void TraceException(Exception ex, String functionname, bool showdialog)
        {
            IxTrace.Write("SendOrder", "¡EXCEPCION!: " + ex.ToString(), TraceLevel.Important, TraceType.Error,
                FILE_NAME, functionname, CLASS_NAME);
        }

        #endregion

	}
}
