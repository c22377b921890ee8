/*
 * Checks an Order for internal consistency and shows the result in a modal form. The static Check
 * method compares each referenced object of the order (dealer, billing, customer, delivery,
 * payment, pick point, recipient, retail, kiosk) with its matching ID field. It then checks frame
 * and job counts, image files on disk, and that every frames-job points at a frame in the order's
 * frame list. Each problem found adds a Spanish text message to one list. If the caller asks to
 * show, or any message was found, the order is loaded into a DataSetOrder and a new
 * OrderCheckerForm is shown with the order, data set and messages; exceptions are traced and
 * reported in a message box instead of reaching the caller.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;

using fenvavik.OrderModel;
using fenvavik.iDesk.Common.Data;

namespace fenvavik.iDesk.Common {
    /// <summary> Window to validate the contents of an order.</summary>
    public partial class OrderCheckerForm : System.Windows.Forms.Form {
        #region TRACE
        /// <summary> File identification to save TRACE. </summary>
        private const string FILE_NAME = "WorkFlowNew.cs";
        /// <summary> Class identification to save TRACE. </summary>
        private const string CLASS_NAME = "WorkFlowNew";
        #endregion

        #region CONTROLS
        /// <summary>
        /// These tab, grid, picture box, group box, list view, splitter and panel fields belong to
        /// a form instance; the static Check method never touches them directly and reaches the
        /// form only through the instance it creates.
        /// </summary>
        private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private ListView lvMessages;
        private ColumnHeader Mensajes;
        /// <summary>
        /// Check declares its own local of the same name and type, a separate variable that it
        /// passes to the constructor; a static method cannot read this instance field.
        /// </summary>
        private DataSetOrder dsOrder;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox pbFrameImage;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private Infragistics.Win.UltraWinGrid.UltraGrid dgCustomerData;
        private Infragistics.Win.UltraWinGrid.UltraGrid dgDealerData;
        private Infragistics.Win.Misc.UltraExpandableGroupBox ultraExpandableGroupBox1;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel1;
        private Splitter splitter1;
        private Panel panel1;
        private Infragistics.Win.Misc.UltraExpandableGroupBox ultraExpandableGroupBox2;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel2;
        private Infragistics.Win.Misc.UltraExpandableGroupBox ultraExpandableGroupBox3;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel3;
        private Splitter splitter2;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox pbFrameJobImage;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        private Infragistics.Win.UltraWinGrid.UltraGrid ultraGrid5;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl5;
        private Infragistics.Win.UltraWinGrid.UltraGrid dgODDELIVERYMETHOD;
        private Infragistics.Win.UltraWinGrid.UltraGrid dgODBILLINGDATA;
        private Infragistics.Win.UltraWinGrid.UltraGrid dgODPAYMENTMETHOD;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl6;
        private Infragistics.Win.UltraWinGrid.UltraGrid dgODRECIPIENTDATA;
        private Infragistics.Win.UltraWinGrid.UltraGrid dgODRETAILDATA;
        private Infragistics.Win.UltraWinGrid.UltraGrid dgODKIOSKDATA;
        private Infragistics.Win.UltraWinGrid.UltraGrid dgODJOBSODFRAMESJOB;
        private Infragistics.Win.UltraWinGrid.UltraGrid dgODJOBS;
        private Infragistics.Win.UltraWinGrid.UltraGrid dgODORDERDATA;
        private Infragistics.Win.UltraWinGrid.UltraGrid dgODORDERDATAODFRAMES;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl7;
        private Infragistics.Win.UltraWinGrid.UltraGrid dgODPAYMENTDATA;
        #endregion

        #region PUBLIC_METHODS
        /// <summary>If there are errors in the order, this method will display a window with all the errors.
        /// And in addition the pedido will be displayed in a datagrid for each table</summary>
        /// <param name="order">Object Order to analyze</param>
        /// <param name="show">if true, always show the window</param>
        public static void Check(Order order, bool show, bool ignoremissigfiles) {
            // Any exception is passed to TraceException and not rethrown. An error message box is
            // then shown, so the failure is not silent.
            try {
                // Every failed rule appends one string here, and the final count decides whether
                // the window appears even when show is false.
                ArrayList listMessages = new ArrayList();
                // A null order yields a single message and skips every other rule; because the
                // count is then above zero, the window path still runs with the null order.
                if(order == null) { //NULL order
                    listMessages.Add("El pedido cargado es nulo");
                } else {
                    // DATA FOR DEALER
                    if(order.Dealer == null) { // Mandatory
                        // Dealer is required: a null Dealer always adds this message. Unlike the
                        // optional references below, a zero DealerID beside a non-null Dealer is
                        // not reported.
                        listMessages.Add("El campo Dealer es NULL");
                    }
                    // The ID match is tested only when DealerID is non-zero; for example,
                    // DealerInternalID 5 with DealerID 7 adds the mismatch message, while DealerID
                    // 0 skips the test.
                    if(order.Dealer != null && order.DealerID != 0 && order.Dealer.DealerInternalID != order.DealerID) {
                        listMessages.Add("Error campo Dealer: No coinciden los IDs -> order.Dealer.DealerInternalID != order.DealerID");
                    }

                    // DATA FOR BILLING
                    if(order.Billing != null && order.BillingID == 0) {
                        // Each optional reference uses the same three mutually exclusive rules:
                        // object set but ID zero, ID set but object null, or both set with
                        // different IDs. So at most one message per reference, and a null object
                        // with a zero ID passes.
                        listMessages.Add("Error campo BillingID: BillingID es cero pero el campo Billing no es null");
                    }
                    if(order.Billing == null && order.BillingID != 0) {
                        listMessages.Add("Error campo Billing: BillingID es distinto de cero pero el campo Billing es null.");
                    }
                    if(order.Billing != null && order.BillingID != 0 && order.Billing.BillingInternalID != order.BillingID) {
                        listMessages.Add("Error campo Billing: No coinciden los IDs -> order.Billing.BillingInternalID != order.BillingID");
                    }

                    // DATA FOR CUSTOMER
                    if(order.Customer == null) { // Mandatory data
                        // Customer is both required and paired with CustomerID, so a null Customer
                        // with CustomerID 12 produces two messages: this one and the one for a
                        // non-zero ID without an object.
                        listMessages.Add("El campo Customer es NULL");
                    }
                    if(order.Customer != null && order.CustomerID == 0) {
                        listMessages.Add("Error campo CustomerID: CustomerID es cero pero el campo Customer no es null");
                    }
                    if(order.Customer == null && order.CustomerID != 0) {
                        listMessages.Add("Error campo Customer: CustomerID es distinto de cero pero el campo Customer es null.");
                    }
                    if(order.Customer != null && order.CustomerID != 0 && order.Customer.CustomerInternalID != order.CustomerID) {
                        listMessages.Add("Error campo Customer: No coinciden los IDs -> order.Customer.CustomerInternalID != order.CustomerID");
                    }

                    // DATA FOR DELIVERYMETHOD
                    if(order.DeliveryMethod != null && order.DeliveryID == 0) {
                        listMessages.Add("Error campo DeliveryID: DeliveryID es cero pero el campo DeliveryMethod no es null");
                    }
                    if(order.DeliveryMethod == null && order.DeliveryID != 0) {
                        listMessages.Add("Error campo DeliveryMethod: DeliveryID es distinto de cero pero el campo DeliveryMethod es null.");
                    }
                    // The order's DeliveryID is cast to int before it is compared with
                    // DeliveryMethod.DeliveryID.
                    if(order.DeliveryMethod != null && order.DeliveryID != 0 && order.DeliveryMethod.DeliveryID != (int)order.DeliveryID) {
                        listMessages.Add("Error campo DeliveryMethod: No coinciden los IDs -> order.DeliveryMethod.DeliveryID != order.DeliveryID");
                    }

                    // DATA FOR PAYMENTMETHOD
                    if(order.PaymentMethod != null && order.PaymentMethodID == 0) {
                        listMessages.Add("Error campo PaymentMethodID: PaymentMethodID es cero pero el campo PaymentMethod no es null");
                    }
                    if(order.PaymentMethod == null && order.PaymentMethodID != 0) {
                        listMessages.Add("Error campo PaymentMethod: PaymentMethodID es distinto de cero pero el campo PaymentMethod es null.");
                    }
                    if(order.PaymentMethod != null && order.PaymentMethodID != 0 && order.PaymentMethod.PaymentInternalID != order.PaymentMethodID) {
                        listMessages.Add("Error campo PaymentMethod: No coinciden los IDs -> order.PaymentMethod.PaymentInternalID != order.PaymentID");
                    }

                    // DATA FOR PAYMENTDATA
                    if(order.PaymentData != null && order.PaymentDataID == 0) {
                        listMessages.Add("Error campo PaymentDataID: PaymentDataID es cero pero el campo PaymentData no es null");
                    }
                    if(order.PaymentData == null && order.PaymentDataID != 0) {
                        listMessages.Add("Error campo PaymentData: PaymentDataID es distinto de cero pero el campo PaymentData es null.");
                    }
                    // As with delivery, the order's PaymentDataID is cast to int for the
                    // comparison.
                    if(order.PaymentData != null && order.PaymentDataID != 0 && order.PaymentData.PaymentDataInternalID != (int)order.PaymentDataID) {
                        listMessages.Add("Error campo PaymentData: No coinciden los IDs -> order.PaymentMethod.PaymentDataInternalID != order.PaymentID");
                    }

                    // DATA FOR PICKPOINT
                    if(order.PickPoint != null && order.PickPointID == 0) {
                        listMessages.Add("Error campo PickPointID: PickPointID es cero pero el campo PickPoint no es null");
                    }
                    if(order.PickPoint == null && order.PickPointID != 0) {
                        listMessages.Add("Error campo PickPoint: PickPointID es distinto de cero pero el campo PickPoint es null.");
                    }
                    if(order.PickPoint != null && order.PickPointID != 0 && order.PickPoint.PickPointInternalID != order.PickPointID) {
                        listMessages.Add("Error campo PickPoint: No coinciden los IDs -> order.PickPoint.PickPointInternalID != order.PickPointID");
                    }

                    // DATA FOR RECIPIENT
                    if(order.Recipient != null && order.RecipientID == 0) {
                        listMessages.Add("Error campo RecipientID: RecipientID es cero pero el campo Recipient no es null");
                    }
                    if(order.Recipient == null && order.RecipientID != 0) {
                        listMessages.Add("Error campo Recipient: RecipientID es distinto de cero pero el campo Recipient es null.");
                    }
                    if(order.Recipient != null && order.RecipientID != 0 && order.Recipient.RecipientInternalID != order.RecipientID) {
                        listMessages.Add("Error campo Recipient: No coinciden los IDs -> order.Recipient.RecipientInternalID != order.RecipientID");
                    }

                    // DATA FOR RETAIL
                    if(order.Retail != null && order.RetailID == 0) {
                        listMessages.Add("Error campo RetailID: RetailID es cero pero el campo Retail no es null");
                    }
                    if(order.Retail == null && order.RetailID != 0) {
                        listMessages.Add("Error campo Retail: RetailID es distinto de cero pero el campo Retail es null.");
                    }
                    if(order.Retail != null && order.RetailID != 0 && order.Retail.RetailInternalID != order.RetailID) {
                        listMessages.Add("Error campo Retail: No coinciden los IDs -> order.Retail.RetailInternalID != order.RetailID");
                    }

                    // DATA FOR KIOSK
                    if(order.Kiosk != null && order.KioskID == 0) {
                        listMessages.Add("Error campo KioskID: KioskID es cero pero el campo Kiosk no es null");
                    }
                    if(order.Kiosk == null && order.KioskID != 0) {
                        listMessages.Add("Error campo Kiosk: KioskID es distinto de cero pero el campo Kiosk es null.");
                    }
                    if(order.Kiosk != null && order.KioskID != 0 && order.Kiosk.KioskInternalID != order.KioskID) {
                        listMessages.Add("Error campo Kiosk: No coinciden los IDs -> order.Kiosk.KioskInternalID != order.KioskID");
                    }

                    // A null FrameList adds this message and also disables the count check, the
                    // image-file loop and the frames-job matching below.
                    if(order.FrameList == null) {
                        listMessages.Add(string.Format("La lista de fotos está indefinida -> order.FrameList==null "));
                    }
                    if(order.FrameList != null && order.NumberOfFrames != order.FrameList.Length) {
                        // For example, NumberOfFrames 3 with a two-element FrameList produces a
                        // message containing [3] and [2].
                        listMessages.Add(string.Format("La cantidad de fotos de la lista no coincide con el número de fotos. order.NumberOfFrames[{0}] != order.FrameList.Length[{1}]", order.NumberOfFrames, order.FrameList.Length));
                    }
                    if(order.JobList == null) {
                        // A null JobList likewise disables its count check and the frames-job
                        // matching.
                        listMessages.Add(string.Format("La lista de jobs está indefinida -> order.JobList==null "));
                    }
                    if(order.JobList != null && order.NumberOfJobs != order.JobList.Length) {
                        listMessages.Add(string.Format("La cantidad de jobs de la lista no coincide con el número de jobs. order.NumberOfJobs[{0}] != order.JobList.Length[{1}]", order.NumberOfJobs, order.JobList.Length));
                    }

                    // Si está activada la opción de chequeo de existencia de fichero, se comprueba que el fichero de la imagen exista.
                    if(order.FrameList != null) {
                        // Each frame's image path is IOFPath joined with ImageID, e.g. folder
                        // C:\orders\1 plus a.jpg gives C:\orders\1\a.jpg. If ImageID is rooted,
                        // Path.Combine returns ImageID alone. A null IOFPath or ImageID makes
                        // Path.Combine throw, which lands in the catch block.
                        foreach(Frame frame in order.FrameList) {
                            string frameFile = Path.Combine(order.IOFPath, frame.ImageID);
                            // The path is built even when ignoremissigfiles is true. Because of
                            // the short-circuit, File.Exists is then never called. File.Exists
                            // also returns false for paths that cannot be accessed or are invalid,
                            // so those are reported as missing too.
                            if(!ignoremissigfiles && !File.Exists(frameFile)) {
                                listMessages.Add(string.Format("Error FrameList: No existe el fichero de la imagen {0}", frameFile));
                            }
                        }
                    }
                    // Se comprueba que todos los FramesJobs estén en la lista de frames
                    if(order.JobList != null && order.FrameList != null) {
                        // Needs both lists: with jobs present but FrameList null, no job's frames
                        // are matched. A job whose FramesJobList is null makes the foreach throw,
                        // ending all checks in the catch block with no window.
                        foreach(Job job in order.JobList) {
                            // Each frames-job is matched by a linear search over every frame, so
                            // the cost grows with jobs times frames-jobs times frames.
                            foreach(FramesJob framesJob in job.FramesJobList) {
                                bool match = false;
                                foreach(Frame frame in order.FrameList) {
                                    // The match compares the frame's FrameID with the frames-job's
                                    // FrameInternalID; duplicate frame IDs are not detected, since
                                    // any one hit is enough.
                                    if(frame.FrameID == framesJob.FrameInternalID) {
                                        match = true;
                                    }
                                    // Stops the search at the first frame that matches; without it
                                    // the loop would scan the rest of the list to no effect.
                                    if(match) break;
                                }
                                if(!match) {
                                    // One message per unmatched frames-job, so the same missing ID
                                    // used by two jobs is reported twice.
                                    listMessages.Add(string.Format("Error FramesJobList: El FrameJob[{0}] no existe en la lista de frames", framesJob.FrameInternalID));
                                }
                            }
                        }
                    }
                }

                // SHOW ERRORS OR SHOW WINDOW CHECKER
                if(show || listMessages.Count > 0) {
                    // Reached when show is true or any rule failed; with show false and no
                    // messages, Check returns without any UI.
                    DataSetOrder dsOrder = LoadDataSetOrder(order);
                    // The using block disposes the form once the modal dialog is closed.
                    using(OrderCheckerForm checker = new OrderCheckerForm(order, dsOrder, listMessages)) {
                        // ShowDialog blocks the calling thread until the user closes the checker
                        // window.
                        checker.ShowDialog();
                    }
                }
            } catch(Exception e) {
                // The order passed to TraceException may be null when the failure came from a null
                // order.
                TraceException(order, e, "Check");
                // Check then returns normally, so the caller gets no exception or result value
                // telling it that checking failed.
                MessageBox.Show(string.Format("Error al comprobar el pedido: {0}", e.Message), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
    }
}
