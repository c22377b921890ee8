/*
 * Manages orders waiting to be sent from a form. It saves an order with its customer, frames,
 * jobs, recipient and billing through the order-model controls. It changes order status in the
 * local database and through the web service, and rebuilds the pending-orders grid after changes.
 * It can also test or shut down the FTP upload. AddNewOrder and ModifyOrder first store the order
 * in the shared myOrder field, and the private insert and update helpers read it from there, so
 * they must not run before it is set. Status changes and full order reads hold the sync lock, and
 * CreateFTP picks the FTP client that CerrarProcesos later cancels and closes.
 */
using System;
using System.Windows.Forms;

namespace fenvavik.iDesk.iDeskSendOrderManager
{
	public partial class SendOrderManagerControlNew : fenvavik.CommonControls.fenvavikForm
	{
        #region Formulario
        /// <summary>
        /// Función que comprueba el cerrado de la ventana en función
        /// del estado del pedido a cerrar.
        /// </summary>
        public bool closingForm()
        {
            // The form is centred, made visible and brought to the front before asking, so the
            // confirmation appears over it even if the window was hidden or behind others.
            StartPosition = FormStartPosition.CenterScreen;
            Visible       = true;
            BringToFront();

            // Only an OK result from the yes/no message returns true; any other result, such as
            // cancel, returns false.
            if ((System.Windows.Forms.DialogResult.OK == this.oMessageBoxControl.ShowMessage(this, this.translator.Literal("MsgClosingPendingOrder"), iDeskAlert.MessageType.YESNO, translator.Literal("accept"), translator.Literal("cancel"))))
            {
                return true;								
            }
            return false;
        }
        #endregion
        #region Envío FTP
        public void CerrarProcesos()
        {
            // Any exception during the shutdown steps is caught and dropped, so the method never
            // throws to its caller and a failing step skips the steps after it.
            try
            {
                // Steps run in this order: clear bThread, cancel the upload, wait one second, then
                // close the connection. Close therefore runs a second after the cancel was
                // requested.
                bThread = false;
                this.TraceLog("CerrarProcesos", "Parando el envio FTP");
                ftp.CancelUpload();
                System.Threading.Thread.Sleep(1000);
                ftp.Close();

                if (thSend != null)
                {
                    this.TraceLog("CerrarProcesos", "Parando el hilo de envio");
                    // Waits at most 2000 ms for the send thread to end on its own; Abort is called
                    // only if it is still running after that wait.
                    if (!thSend.Join(2000))
                    {
                        this.TraceLog("CerrarProcesos", "Abortando el hilo de envio");
                        thSend.Abort();
                    }
                }
            }
            catch
            {
            }
        }
        public bool ComprobarConexionFTP(fenvavik.OrderModel.Order pOrder, bool bThrowException)
        {
            bool bRet = true;
            bool bDirectoryCreated = false;
            string testFile = "";
            string testuploadPath = "";
            string testuploadFile = "";
            // testingFTP stays true for the whole test and is reset in the finally block, whether
            // the test succeeds or fails.
            testingFTP = true;
            testFTPFileTotalSize = 0;

            // The test client is created outside the try block, so an exception here reaches the
            // caller without running the finally cleanup.
            fenvavik.utils.FTP.BaseFTP oFTP = CreateTestFTP();
            try
            {
                testFile = CreateTestFTPFile(out testFTPFileTotalSize);
                // The directory name is built from day, month, four-digit year, minutes and
                // seconds (no hours). Once the colons are removed on the next line, these form
                // 2+2+4+2+2 = 12 digits, followed by a random non-negative Int32. This makes
                // clashes with other test folders unlikely.
                testuploadPath = "./" + DateTime.Now.ToString("dd:MM:yyyy:mm:ss") + (new Random()).Next(Int32.MaxValue).ToString();
                testuploadPath = testuploadPath.Replace(":", "");
                // This is the remote path of the uploaded test file relative to the starting
                // directory. The delete runs after ChangeDir("..") returns there.
                testuploadFile = testuploadPath + "/" + "sendtoftp";

                if (this.k != null)
                    k(0);

                // The test checks connect, create directory, enter it, upload, go back up, delete
                // the file and remove the directory, in that order. Any step the server refuses
                // throws and ends the test at that point.
                oFTP.Connect();
                // Probar datos de conexión FTP.

                oFTP.MakeDir(testuploadPath);
                oFTP.ChangeDir(testuploadPath);
                // The flag is set only after MakeDir and ChangeDir both succeed, so the catch
                // block tries remote cleanup only when the test directory exists and was entered.
                bDirectoryCreated = true;
                oFTP.Upload(testFile, false);
                oFTP.ChangeDir("..");
                oFTP.DeleteFile(testuploadFile);
                oFTP.RemoveDir(testuploadPath);


                bRet = true;

            }
            catch (Exception e)
            {
                this.TraceException(e, "ComprobarConexionFTP");

                // When bThrowException is true, the error text is passed on and no remote cleanup
                // is attempted. Only the other branch cleans up and sets the result to false.
                if (bThrowException)
                    this.l(e.ToString());
                else
                {
                    if (bDirectoryCreated)
                    {
                        try
                        {
                            // Repeats the tail of the success path to leave no test folder on the
                            // server. Errors here are ignored because the test has already failed.
                            oFTP.ChangeDir("..");
                            oFTP.DeleteFile(testuploadFile);
                            oFTP.RemoveDir(testuploadPath);
                        }
                        catch
                        {
                        }
                    }

                    bRet = false;
                }

            }
            finally
            {
                // The finally block resets the test flag, deletes the local test file if it exists
                // and closes the connection, for both outcomes. A failure to delete the local file
                // is ignored.
                testingFTP = false;
                try
                {
                    if (System.IO.File.Exists(testFile))
                        System.IO.File.Delete(testFile);
                }
                catch
                {
                }
                if (oFTP != null)
                    oFTP.Close();
            }
            return bRet;
        }
        #endregion
        #region Directorios
        public void HistorialDirectorios()
        {
            // The current grid selection is captured before the data table is rebuilt and restored
            // in the finally block, so a refresh does not lose the user's selection.
            System.Collections.ArrayList selectedRows = GetSelectedRows();
            try
            {
                uGridPendientes.SuspendLayout();

                System.Collections.ArrayList oPath = new System.Collections.ArrayList();
                fenvavik.OrderModel.Order[] oaOrders = GetAllOrders();
                if (oaOrders != null)
                {
                    foreach (fenvavik.OrderModel.Order o in oaOrders)
                    {
                        // The payment method is reloaded from the database only when the order has
                        // a PaymentMethodID; otherwise the order keeps whatever PaymentMethod
                        // object it already had.
                        if (o.PaymentMethodID != 0)
                        {
                            o.PaymentMethod = oPaymentMethodControl.findPaymentMethodByOrderID(o.OrderID);
                        }

                        // Only orders accepted by MustShowOrder for their status and payment
                        // method become rows; the others are left out of the grid.
                        if (MustShowOrder(o.StatusID, o.PaymentMethod))
                        {

                            // Runs of four backslashes and then pairs are each collapsed to one.
                            // For example, "D:\\\\orders\\5" becomes "D:\orders\5".
                            string strPath = o.IOFPath.Replace(@"\\\\", @"\").Replace(@"\\", @"\");
                            // The order name is the text after the last backslash of the raw
                            // IOFPath. For example, "D:\orders\1234" gives "1234". With no
                            // backslash, LastIndexOf returns -1 and the whole path is used.
                            string strOrder = o.IOFPath.Substring(o.IOFPath.LastIndexOf(@"\") + 1);

                            ulong sizeValue;
                            string s = GetDirectorySize(strPath, out sizeValue);
                            // The twelve values must stay in the same order as the columns of
                            // dsHistorial. The payment type falls back to 8 when the order has no
                            // payment method.
                            object[] values = 
						    {
							    strPath,
							    strOrder,
							    GetDirectoryNumFiles(strPath),
							    GetStatusInternalDescription(o.StatusID),
							    GetOrderEnvelopeName(o),
							    GetSendStatusDescription(o.StatusID, o.PaymentMethod),
							    o.CreationDateAndTime,
							    s,
                                sizeValue,
                                o.StatusID,
                                (o.PaymentMethod!=null)?(int) o.PaymentMethod.PaymentType: 8,
                                GetPaidStatusDescription(o.StatusID,o.PaymentMethod) 
						    };
                            // Rows are first collected in a list, and the table is cleared only
                            // after every order has been read. An exception while reading orders
                            // therefore leaves the previous rows visible.
                            oPath.Add(values);
                        }

                    }
                }

                this.dsHistorial.Rows.Clear();
                foreach (object[] values in oPath)
                {
                    this.dsHistorial.Rows.Add(values);
                }
            }
            catch (Exception e)
            {
                // Refresh errors are only traced, never rethrown, so callers that refresh after a
                // database write do not fail because of the grid.
                TraceException(e, "HistorialDirectorios");
            }
            finally
            {
                RestoreSelectedRows(selectedRows);
                this.uGridPendientes.ResumeLayout();
            }
        }
        #endregion Directorios
        #region Pedido
        public void AddNewOrder(ref fenvavik.OrderModel.Order pOrder)
        {
            try
            {
                this.TraceLog(pOrder, "Insertando pedido", "AddNewOrder");
                // The order becomes the shared myOrder that InsertOrder saves with insertAccess.
                // Any failure is traced and rethrown to the caller.
                myOrder = pOrder;
                this.InsertOrder();
            }
            catch (Exception e)
            {
                this.TraceException(myOrder, e, "AddNewOrder");
                throw;
            }
        }
        public void ModifyOrder(ref fenvavik.OrderModel.Order pOrder)
        {
            try
            {
                this.TraceLog(pOrder, "Modificando pedido", "ModifyOrder");
                // Sets myOrder so that UpdateOrder and the customer, frame, job, recipient,
                // billing and header helpers it calls all work on this order.
                myOrder = pOrder;
                this.UpdateOrder();
            }
            catch (Exception e)
            {
                this.TraceException(pOrder, e, "ModifyOrder");
                throw;
            }
        }
        public void SetOrderStatus(fenvavik.OrderModel.Order pOrder)
        {
            // The database change happens first and the web-service call only if it succeeds. A
            // database failure is rethrown before the remote status is touched. The nested
            // ChangeOrderStatus takes the same sync lock again on this thread, which Monitor-based
            // lock allows.
            lock (sync)
            {
                try
                {
                    this.ChangeOrderStatus(pOrder, pOrder.StatusID);
                }
                catch (Exception e)
                {
                    this.TraceException(myOrder, e, "SetOrderStatus");
                    throw;
                }

                try
                {
                    this.TraceLog(myOrder, "Llamada WS: OrderWebServices.changeOrderStatus Estado: " + pOrder.StatusID, "SetOrderStatus");
                    this.ows.changeOrderStatus(pOrder.DealerOrderNumber, pOrder.StatusID);
                    // The grid is refreshed by ChangeOrderStatus, again after the web call, and
                    // once more after the lock is released.
                    this.HistorialDirectorios();
                }
                catch (Exception e)
                {
                    this.TraceException(myOrder, "CONEXION WEB SERVICE->changeOrderStatus", e, "SetOrderStatus");
                    throw;
                }

                
            }
            this.HistorialDirectorios();

        }
        public void SetOrderStatus(ref fenvavik.OrderModel.Order pOrder, int pStatus)
        {
            lock (sync)
            {
                try
                {
                    // myOrder must be set before the single-argument ChangeOrderStatus, which
                    // reads the order to update from that field.
                    myOrder = pOrder;
                    this.ChangeOrderStatus(pStatus);
                }
                catch (Exception e)
                {
                    this.TraceException(myOrder, e, "SetOrderStatus");
                    throw;
                }

                try
                {
                    this.TraceLog(myOrder, "Llamada WS: OrderWebServices.changeOrderStatus Estado: " + pStatus, "SetOrderStatus");
                    // The web service is given the same status and the DealerOrderNumber of
                    // myOrder, which was just set to pOrder.
                    this.ows.changeOrderStatus(myOrder.DealerOrderNumber, pStatus);
                    this.HistorialDirectorios();
                }
                catch (Exception e)
                {
                    this.TraceException(myOrder, "CONEXION WEB SERVICE->changeOrderStatus", e, "SetOrderStatus");
                    throw;
                }

                
            }
            this.HistorialDirectorios();

        }
        public void ChangeOrderStatus(int pStatus)
        {
            lock (sync)
            {
                try
                {
                    this.TraceLog(myOrder, string.Format("Cambiando estado en la BBDD Estado: {0}", pStatus), "ChangeOrderStatus");
                    // The in-memory StatusID is changed only after the database call returns, so a
                    // failed update leaves the order object with its old status.
                    oOrderControl.changeStatus(myOrder.DealerOrderNumber, pStatus, true);
                    this.myOrder.StatusID = pStatus;
                    this.HistorialDirectorios();
                }
                catch (Exception e)
                {
                    this.TraceException(myOrder, e, "ChangeOrderStatus");
                    throw;
                }
            }
        }
        public void ChangeOrderStatus(fenvavik.OrderModel.Order pOrder, int pStatus)
        {
            lock (sync)
            {
                try
                {
                    this.TraceLog(pOrder, string.Format("Cambiando estado en la BBDD Estado: {0}", pStatus), "ChangeOrderStatus");
                    // Same as the single-argument overload, but on the given order instead of
                    // myOrder. The field myOrder is neither read nor changed.
                    oOrderControl.changeStatus(pOrder.DealerOrderNumber, pStatus, true);
                    pOrder.StatusID = pStatus;
                    this.HistorialDirectorios();
                }
                catch (Exception e)
                {
                    this.TraceException(pOrder, e, "ChangeOrderStatus");
                    throw;
                }
            }
        }
        public void UpdateOrderData(ref fenvavik.OrderModel.Order order)
        {
            try
            {
                TraceLog(order, "Actualizando datos de pedido en BD IOFPath: " + order.IOFPath, "UpdateOrderData");
                // Saves the order as given, without the backslash normalisation or SoftwareVersion
                // stamp that the private UpdateOrderData applies.
                this.oOrderControl.modify(ref order, true);
                this.HistorialDirectorios();
            }
            catch (Exception e)
            {
                TraceException(order, e, "UpdateOrderData");
                throw;
            }
        }
        public void InsertJobs()
        {
            // A null JobList is only logged and nothing is written. An empty list, by contrast,
            // throws further down, after the existing jobs of the order have already been deleted.
            if (myOrder.JobList == null)
            {
                TraceError(myOrder, "No hay información de JobList", "InsertJobs");
                return;
            }
            try
            {
                TraceLog(myOrder, "Insertando trabajos", "InsertJobs");
                // All stored jobs of the order are deleted before the list is inserted again, so
                // repeated calls do not leave duplicate job rows.
                this.oJobControl.deleteByOrderID(myOrder.OrderID, true);
                fenvavik.OrderModel.Frame[] myFrames = oFrameControl.findFramesByOrderID(myOrder.OrderID);

                if (myOrder.JobList.Length == 0)
                    throw new Exception("No jobs for this order (" + myOrder.DealerOrderNumber + ")");

                foreach (fenvavik.OrderModel.Job job in myOrder.JobList)
                {
                    // Cancelled and erroneous jobs are skipped entirely, so neither they nor their
                    // frame jobs and variants are written.
                    if (job.StatusID == (int)fenvavik.OrderModel.JobStatus.CANCELLED)
                    {
                        TraceWarning(myOrder, "Job CANCELADO job.JobID: " + job.JobID, "InsertJobs");
                        continue;
                    }

                    if (job.StatusID == (int)fenvavik.OrderModel.JobStatus.ERROR)
                    {
                        TraceWarning(myOrder, "Job ERRONEO job.JobID: " + job.JobID, "InsertJobs");
                        continue;
                    }
                    // The incoming JobID is kept so it can be written back to job at the end of
                    // the loop, after the database id has been assigned to oNewJob.
                    ulong tempJobId = job.JobID;
                    fenvavik.OrderModel.Job oNewJob = job;
                    if (oNewJob.OrderID == 0)
                        oNewJob.OrderID = myOrder.OrderID;

                    TraceLog(myOrder, "Insertando trabajo job.JobID= " + job.JobID, "InsertJobs");
                    // insert returns the new database id. It becomes the JobID used below as
                    // JobInternalID of the frame jobs and as JobID of the variants.
                    ulong jobID = oJobControl.insert(ref oNewJob, true);
                    oNewJob.JobID = jobID;
                    TraceLog(myOrder, "Trabajo insertado en la BBDD nuevo job.JobID = " + jobID, "InsertJobs");

                    if (oNewJob.FramesJobList != null)
                    {
                        // The frames are read again for each job because matched entries are set
                        // to null in this array while the job's frame jobs are processed.
                        myFrames = oFrameControl.findFramesByOrderID(myOrder.OrderID);
                        for (int f = 0; f < oNewJob.FramesJobList.Length; f++)
                        {
                            fenvavik.OrderModel.FramesJob framejob = oNewJob.FramesJobList[f];
                            framejob.JobInternalID = oNewJob.JobID;
                            for (int i = 0; i < myFrames.Length; i++)
                            {
                                if (myFrames[i] != null)
                                {
                                    // At this point FrameInternalID holds a frame number, as
                                    // renumbered by InsertFrames, so UpdateOrder must run
                                    // InsertFrames first. For example, with frame number 3 stored
                                    // as FrameID 57, the frame job is inserted with 57 and then
                                    // set back to 3.
                                    if (myFrames[i].FrameNumber == (long)framejob.FrameInternalID)
                                    {
                                        ulong frameID = framejob.FrameInternalID;
                                        framejob.FrameInternalID = myFrames[i].FrameID;
                                        TraceLog(myOrder, "Insertando FrameJob framejob.FrameInternalID = " + framejob.FrameInternalID, "InsertJobs");
                                        oFrameJobControl.insert(ref framejob, true);

                                        framejob.FrameInternalID = frameID;
                                        // The matched frame is removed from the array and the
                                        // search stops, so a frame can match at most one frame job
                                        // within the same job.
                                        myFrames[i] = null;
                                        break;
                                    }

                                }
                            }
                        }
                    }
                    else
                    {
                        // A job without a FramesJobList is still kept in the database; the missing
                        // list is only logged.
                        TraceError(myOrder, "El Job job.JobID = " + jobID + "no tiene FrameJob", "InsertJobs");
                    }

                    if (oNewJob.VariantsJobList != null)
                    {
                        if (oNewJob.VariantsJobList.Length > 0)
                            TraceLog(myOrder, "Insertando variantes del job", "InsertJobs");
                        for (int v = 0; v < oNewJob.VariantsJobList.Length; v++)
                        {
                            // Each variant receives the new database JobID before its insert,
                            // which is done by reference on the array element.
                            oNewJob.VariantsJobList[v].JobID = oNewJob.JobID;
                            this.TraceLog(myOrder, string.Format("se inserta la variante en la base de datos. JobID={0} VariantCode: {1}", oNewJob.JobID, oNewJob.VariantsJobList[v].VariantCode), "InsertJobs");
                            this.oVariantsJobControl.insert(ref oNewJob.VariantsJobList[v], true);
                        }
                    }

                    //Restaurar el ID del trabajo original.
                    job.JobID = tempJobId;

                }
            }
            catch (Exception e)
            {
                this.TraceException(myOrder, e, "InsertJobs");
                throw;
            }
        }
        public fenvavik.OrderModel.Order GetEntireOrder(fenvavik.OrderModel.Order pOrder)
        {
            try
            {
                // The whole read runs under sync, so it does not overlap the status changes that
                // take the same lock. pOrder is replaced by the copy read from the database, and
                // only its OrderID is used from the argument.
                lock (sync)
                {
                    //Leer datos generales del pedido
                    pOrder = oOrderControl.findAccessOrderByID(pOrder.OrderID);
                    pOrder.FrameList = oFrameControl.findFramesByOrderID(pOrder.OrderID);

                    // A missing frame list or job list makes the method return null. A missing
                    // dealer is only logged, and the order is still returned.
                    if (pOrder.FrameList == null)
                    {
                        this.TraceError(pOrder, "GetEntireOrder -> pOrder.FrameList==null", "GetEntireOrder");
                        return null;
                    }

                    fenvavik.OrderModel.Job[] myJobs = oJobControl.findJobsByOrderID(pOrder.OrderID);
                    if (myJobs == null)
                    {
                        this.TraceError(pOrder, "GetEntireOrder -> pOrder.JobList==null", "GetEntireOrder");
                        return null;
                    }

                    foreach (fenvavik.OrderModel.Job j in myJobs)
                    {
                        // The frame jobs and variants of each job are loaded before the job array
                        // is attached to the order.
                        j.FramesJobList = this.oFrameJobControl.findFramesJobsByJobID((int)j.JobID);
                        j.VariantsJobList = oVariantsJobControl.findVariantsJobByJobID(j.JobID);
                    }

                    pOrder.JobList = myJobs;

                    pOrder.Dealer = oDealerControl.findDealerByOrderID(pOrder.OrderID);

                    if (pOrder.Dealer == null)
                    {
                        this.TraceError(pOrder, "GetEntireOrder -> pOrder.Dealer==null", "GetEntireOrder");
                    }

                    // Each optional part is looked up only when its id on the order is nonzero;
                    // otherwise the property is left as the database read returned it.
                    if (pOrder.BillingID != 0)
                    {
                        pOrder.Billing = oBillingControl.findBillingByID(pOrder.BillingID);
                    }

                    if (pOrder.CustomerID != 0)
                    {
                        pOrder.Customer = oCustomerControl.findCustomerByID(pOrder.CustomerID);
                        if (pOrder.Customer != null)
                        {
                            // CreationUser of a loaded customer is overwritten with "ImageDesk" in
                            // memory; nothing here writes it back to the database.
                            pOrder.Customer.CreationUser = "ImageDesk";
                        }
                        else
                        {
                            this.TraceError(pOrder, "GetEntireOrder -> pOrder.Customer==null CustomerID: " + pOrder.CustomerID, "GetEntireOrder");
                        }
                    }

                    if (pOrder.DeliveryID != 0)
                    {
                        pOrder.DeliveryMethod = oDeliveryControl.findDeliveryMethodByOrderID(pOrder.OrderID);
                    }

                    if (pOrder.PickPointID != 0)
                    {
                        pOrder.PickPoint = oPickPointControl.findPickPointByOrderID(pOrder.OrderID);
                    }

                    if (pOrder.RecipientID != 0)
                    {
                        pOrder.Recipient = oRecipientControl.findRecipientByID(pOrder.RecipientID);
                    }

                    if (pOrder.RetailID != 0)
                    {
                        pOrder.Retail = oRetailControl.findRetailByOrderID(pOrder.OrderID);
                    }

                    if (pOrder.PaymentMethodID != 0)
                    {
                        pOrder.PaymentMethod = oPaymentMethodControl.findPaymentMethodByOrderID(pOrder.OrderID);
                    }

                    
                    // Pairs of backslashes are collapsed before the image paths are combined
                    // below.
                    pOrder.IOFPath = pOrder.IOFPath.Replace(@"\\", @"\");//por si acaso
                    foreach (fenvavik.OrderModel.Frame f in pOrder.FrameList)
                    {
                        string filePath = System.IO.Path.Combine(pOrder.IOFPath, f.ImageID);
                        // Size and CRC32 are filled in only for images that exist on disk. A read
                        // or CRC failure is traced, and that frame is left without these values.
                        if (System.IO.File.Exists(filePath))
                        {
                            try
                            {
                                System.IO.FileInfo fInfo = new System.IO.FileInfo(filePath);
                                f.FileSize = fInfo.Length;
                                f.CRC32 = Fenvavik.Util.Algoritmos.CRC32.Crc32FromFile(filePath).ToString();
                            }
                            catch(Exception e)
                            {
                                TraceException(pOrder, "no se ha podido extraer información de CRC de la foto o su tamaño, se ignora y no se informa en el IOF. Fichero: "+filePath, e, "GetEntireOrder");
                            }
                        }

                    }

                }

                return pOrder;
            }
            catch (Exception e)
            {
                TraceException(pOrder, e, "GetEntireOrder");
                throw;
            }
        }

        public string[] GetOrderFilesToSend(fenvavik.OrderModel.Order pOrder)
        {
            string strIOFPath = pOrder.IOFPath;

            // Spool files come from the jobs stored in the database, while the images come from
            // the FrameList already on pOrder.
            fenvavik.OrderModel.Job[] jobList = oJobControl.findJobsByOrderID(pOrder.OrderID);

            string files2send = "";

            foreach (fenvavik.OrderModel.Job j in jobList)
            {
                // Only jobs with a non-empty SpoolFile contribute a path. Each path is followed by
                // a ';' separator.
                if (j.SpoolFile != "")
                    files2send = files2send + strIOFPath + @"\" + j.SpoolFile + @";";
            }

            foreach (fenvavik.OrderModel.Frame frame in pOrder.FrameList)
            {
                files2send = files2send + strIOFPath + @"\" + frame.ImageID + @";";
            }

            // iof.xml is added last without a trailing ';', so Split gives no empty final entry.
            // For example, one spool file and two images give four paths, with iof.xml last.
            files2send = files2send + pOrder.IOFPath + @"\iof.xml";
            string[] aRutaArchivos = files2send.Split(';');          
            return aRutaArchivos;
        }
        #endregion
        #region Funciones para Pedido
        private void InsertOrder()
        {
            try
            {
                this.TraceLog(myOrder, "Inicio inserción pedido en BD", "InsertOrder");
                // insertAccess works by reference on myOrder, and the OrderID logged on the next
                // line is read back from it after the insert.
                oOrderControl.insertAccess(ref this.myOrder, true);
                this.TraceLog(myOrder, "Fin inserción pedido en BD OrderID: " + myOrder.OrderID, "InsertOrder");
            }
            catch (Exception e)
            {
                this.TraceException(myOrder, e, "InsertOrder");
                throw;
            }
            finally
            {
                // The grid is refreshed in the finally block, so it is rebuilt even when the
                // insert fails.
                this.HistorialDirectorios();
            }
        }
        private void UpdateOrder()
        {
            try
            {
                TraceLog(myOrder, "Inicio actualización datos pedido", "UpdateOrder");
                // The order of steps matters. The customer comes first so its internal id is set.
                // Frames come before jobs because InsertJobs matches frame jobs by the frame
                // numbers InsertFrames assigns. Recipient and billing set their ids, and the
                // header is saved last so it stores all these ids.
                this.UpdateCustomer();
                this.InsertFrames();
                this.InsertJobs();
                this.InsertRecipient();
                this.InsertBilling();
                this.UpdateOrderData();
                TraceLog(myOrder, "Fin actualización datos pedido", "UpdateOrder");
            }
            catch (Exception e)
            {
                TraceException(myOrder, e, "UpdateOrder");
                throw;
            }
            finally
            {
                this.HistorialDirectorios();
            }
        }
        private void UpdateOrderData()
        {
            try
            {
                TraceLog(myOrder, "Actualizando datos de cabecera de pedido", "UpdateOrderData");
                // Doubled backslashes are collapsed to one before saving. The two leading
                // backslashes of a UNC path are kept.
                bool bUncPath = myOrder.IOFPath.StartsWith(@"\\");
                myOrder.IOFPath = myOrder.IOFPath.Replace(@"\\", @"\");
                // For example, "\\srv\orders\\5" first becomes "\srv\orders\5", and then one
                // backslash is added back to give "\\srv\orders\5".
                if (bUncPath && !myOrder.IOFPath.StartsWith(@"\\"))
                    myOrder.IOFPath = @"\" + myOrder.IOFPath;

                // SoftwareVersion is set to "ImageDesk " followed by the version of the calling
                // assembly, immediately before the header is saved.
                myOrder.SoftwareVersion = "ImageDesk " + System.Reflection.Assembly.GetCallingAssembly().GetName().Version.ToString();

                oOrderControl.modify(ref myOrder, true);
            }
            catch (Exception e)
            {
                TraceException(myOrder, e, "UpdateOrderData");
                throw;
            }
        }
        #endregion
        #region Funciones para Customer
        private void UpdateCustomer()
        {
            if (myOrder.Customer == null)
            {
                TraceWarning(myOrder, "No hay información de Customer", "UpdateCustomer");
                return;
            }

            // An empty CustomerID means a new customer to insert. Any other value goes through the
            // lookup and update path.
            if (myOrder.Customer.CustomerID == "")
            {
                this.InsertCustomer();
            }
            else
            {
                this.UpdateCustomerData();
            }
        }
        private void UpdateCustomerData()
        {
            try
            {
                TraceLog(myOrder, "Actualizando datos de cliente", "UpdateCustomerData");

                fenvavik.OrderModel.Customer customer = myOrder.Customer;

                // When the CustomerID is unknown to the database, the customer is inserted and
                // then read again by login to get its InternalID.
                if (!this.oCustomerControl.isExistsCustomerID(customer.CustomerID))
                {
                    TraceLog(myOrder, "No existe el cliente (CustomerID: " + customer.CustomerID + ") se insertara uno nuevo", "UpdateCustomerData");
                    this.oCustomerControl.insert(ref customer, true);
                    //El cliente se ha insertado y se tiene que resincronizar con los datos del OrderID porque el campo InternalID tiene clausula IDENTITY
                    customer = oCustomerControl.findCustomerByCustomerLogin(customer.CustomerLogin);
                }
                else
                {
                    TraceLog(myOrder, "Existe el cliente (CustomerID: " + customer.CustomerID + ") se actualizan datos", "UpdateCustomerData");
                    //Existe el Cliente
                    fenvavik.OrderModel.Customer existingCustomer = oCustomerControl.findCustomerByCustomerLogin(customer.CustomerLogin);
                    if (existingCustomer == null)
                    {
                        TraceError(myOrder, "No se ha podido encontrar el cliente en la base de datos por LOGIN (CustomerID: " + customer.CustomerID + "). Se intenta por CustormerID", "UpdateCustomerData");

                        //Intentar por el CustomerID
                        try
                        {
                            existingCustomer = this.oCustomerControl.findCustomerByID(UInt64.Parse(customer.CustomerID));
                        }
                        catch
                        {
                        }
                    }

                    if (existingCustomer != null)
                    {
                        TraceLog(myOrder, "Se ha leido el cliente (CustomerID: " + customer.CustomerID + ") correctamente", "UpdateCustomerData");
                        // The database's internal id is copied onto the incoming customer so that
                        // modify updates that existing row.
                        customer.CustomerInternalID = existingCustomer.CustomerInternalID;
                        this.oCustomerControl.modify(ref customer, true);
                    }
                    else
                    {
                        // If neither lookup finds the customer, nothing is written to the
                        // database, but the order still takes the incoming customer object and its
                        // CustomerInternalID below.
                        TraceError(myOrder, "No se ha podido encontrar el cliente en la base de datos ni por LOGIN ni por CustomerID (CustomerID: " + customer.CustomerID + ")", "UpdateCustomerData");
                    }

                }


                // The order is linked to the customer through CustomerInternalID, not through the
                // CustomerID string.
                myOrder.Customer = customer;
                myOrder.CustomerID = customer.CustomerInternalID;
            }
            catch (Exception e)
            {
                this.TraceException(myOrder, e, "UpdateCustomer");
                throw;
            }
        }
        private void InsertCustomer()
        {
            try
            {
                this.TraceLog(myOrder, "Insertando datos de cliente", "InsertCustomer");

                fenvavik.OrderModel.Customer customer = myOrder.Customer;

                // insert fills in the customer by reference, and its CustomerInternalID then
                // becomes the order's CustomerID.
                this.oCustomerControl.insert(ref customer, true);

                myOrder.Customer = customer;
                myOrder.CustomerID = customer.CustomerInternalID;
            }
            catch (Exception e)
            {
                this.TraceException(myOrder, e, "InsertCustomer");
                throw;
            }
        }
        #endregion
        #region Funciones para Foto
        private fenvavik.OrderModel.FramesJob[] GetFrameJobs(fenvavik.OrderModel.Frame frame)
        {
            TraceLog(myOrder, "Buscando los framesjobs de un frame", "GetFrameJobs");
            System.Collections.ArrayList oList = new System.Collections.ArrayList();
            string strIDs = "";
            // Only jobs that are neither cancelled nor erroneous are searched. Each such job must
            // have a non-null FramesJobList, or the loop throws.
            for (int j = 0; j < myOrder.JobList.Length; j++)
            {
                fenvavik.OrderModel.Job job = myOrder.JobList[j];
                if (
                    (job.StatusID != (int)fenvavik.OrderModel.JobStatus.CANCELLED) && (job.StatusID != (int)fenvavik.OrderModel.JobStatus.ERROR)
                    )
                    for (int i = 0; i < job.FramesJobList.Length; i++)
                    {
                        fenvavik.OrderModel.FramesJob framejob = job.FramesJobList[i];
                        // The match uses FrameInternalID against frame.FrameID, both still in the
                        // incoming numbering, because InsertFrames calls this before any frame is
                        // renumbered.
                        if (framejob.FrameInternalID == frame.FrameID)
                        {
                            strIDs += "frame.FrameID: " + frame.FrameID + " ";
                            oList.Add(framejob);
                        }
                    }
            }

            TraceLog(myOrder, string.Format("Se han encontrado {0} framesjobs. IDs: {1}", oList.Count, strIDs), "GetFrameJobs");
            return (fenvavik.OrderModel.FramesJob[])oList.ToArray(typeof(fenvavik.OrderModel.FramesJob));
        }
        private void InsertFrames()
        {
            if (myOrder.FrameList == null)
            {
                TraceError(myOrder, "No hay información de FrameList -> FrameList==null", "InsertFrames");
                return;
            }
            try
            {
                TraceLog(myOrder, "Insertando Frames", "InsertFrames");
                fenvavik.OrderModel.Frame[] myFrames = oFrameControl.findFramesByOrderID(myOrder.OrderID);
                // If the database already returns frames for this order, nothing is inserted and
                // no frame job is renumbered.
                if (myFrames != null)
                {
                    TraceLog(myOrder, "Los Frames ya están insertados", "InsertFrames");
                    ///Los Frames ya están insertados
                }
                else
                {
                    System.Collections.Hashtable hashFrameJobs = new System.Collections.Hashtable();
                    // Used frames are numbered consecutively from 1, and FrameID is preset to the
                    // same counter before each insert. For example, if the second frame is unused,
                    // the third frame gets number 2.
                    int nFrameNumber = 1;
                    ulong nFrameID = 1;
                    for (int i = 0; i < myOrder.FrameList.Length; i++)
                    {
                        fenvavik.OrderModel.Frame frame = myOrder.FrameList[i];
                        if (FrameUsed(frame))
                        {
                            fenvavik.OrderModel.FramesJob[] myFrameJobs = GetFrameJobs(frame);
                            foreach (fenvavik.OrderModel.FramesJob framejob in myFrameJobs)
                            {
                                // Hashtable.Add throws if the same frame job is added twice, which
                                // happens if two frames in FrameList share a FrameID.
                                hashFrameJobs.Add(framejob, (ulong)nFrameNumber);
                            }

                            frame.FrameID = nFrameID;
                            frame.FrameNumber = nFrameNumber;
                            if (frame.OrderID == 0)
                                frame.OrderID = myOrder.OrderID;

                            TraceLog(myOrder, string.Format("Se inserta el Frame en BBDD Frame.OrderID={0} Frame.FrameID={1} Frame.FrameNumber={2}", frame.OrderID, frame.FrameID, frame.FrameNumber ), "InsertFrames");
                            oFrameControl.insert(ref frame, true);
                            TraceLog(myOrder, string.Format("Frame insertado correctamente NUEVO ID: Frame.FrameID={0}", frame.FrameID), "InsertFrames");
                            nFrameID++;
                            nFrameNumber++;
                        }
                        else
                        {
                            // Unused frames are marked with FrameID UInt64.MaxValue and
                            // FrameNumber -1 and are not inserted.
                            frame.FrameID = System.UInt64.MaxValue;
                            frame.FrameNumber = -1;
                        }
                    }
                    // Frame jobs are renumbered only after all frames are processed. Renumbering
                    // inside the loop could make a later frame match frame jobs that were already
                    // renumbered. For example, frame id 5 becomes number 1, and frame id 1 would
                    // then also pick up its frame jobs.
                    foreach (fenvavik.OrderModel.FramesJob framejob in hashFrameJobs.Keys)
                    {
                        ulong nFrameInternalID = (ulong)hashFrameJobs[framejob];
                        if (nFrameInternalID != framejob.FrameInternalID)
                        {
                            TraceLog(myOrder, string.Format("Se reindexa FrameJob. FrameJob.FrameInternalID={0} -> FrameJob.FrameInternalID={1}", framejob.FrameInternalID, nFrameInternalID), "InsertFrames");
                            framejob.FrameInternalID = nFrameInternalID;
                        }
                    }

                }
            }
            catch (Exception e)
            {
                TraceException(myOrder, e, "InsertFrames");
                throw;
            }

        }
        private bool FrameUsed(fenvavik.OrderModel.Frame frame)
        {
            // Returns true at the first frame job of an active job that points to this frame.
            // Otherwise it logs a warning and returns false.
            for (int j = 0; j < myOrder.JobList.Length; j++)
            {
                fenvavik.OrderModel.Job job = myOrder.JobList[j];
                if ((job.StatusID != (int)fenvavik.OrderModel.JobStatus.CANCELLED) && (job.StatusID != (int)fenvavik.OrderModel.JobStatus.ERROR))
                    for (int i = 0; i < job.FramesJobList.Length; i++)
                    {
                        fenvavik.OrderModel.FramesJob framejob = job.FramesJobList[i];
                        if (framejob.FrameInternalID == frame.FrameID)
                            return true;
                    }
            }
            TraceWarning(myOrder, string.Format("El frame frame.FrameID={0} no se usa en ningun FrameJob de los jobs -> ¿Borrado de JOBS?", frame.FrameID), "FrameUsed");
            return false;
        }
        #endregion
        #region Funciones para Recipient
        private void InsertRecipient()
        {
            if (myOrder.Recipient == null)
            {
                TraceWarning(myOrder, "No hay información de Recipient", "InsertRecipient");
                return;
            }
            try
            {
                TraceLog(myOrder, "Insertando datos de Recipient", "InsertRecipient");

                // A recipient is inserted only when none exists with the order's RecipientID. An
                // existing recipient is left unchanged and is not updated.
                fenvavik.OrderModel.Recipient myRecipient = oRecipientControl.findRecipientByID(myOrder.RecipientID);

                if (myRecipient == null)
                {
                    fenvavik.OrderModel.Recipient recipient = myOrder.Recipient;
                    oRecipientControl.insert(ref recipient, true);

                    myOrder.Recipient = recipient;
                    myOrder.RecipientID = recipient.RecipientInternalID;
                }
            }
            catch (Exception e)
            {
                TraceException(myOrder, e, "InsertRecipient");
                throw;
            }
        }
        #endregion
        #region Funciones para Billing
        private void InsertBilling()
        {
            if (myOrder.Billing == null)
            {
                TraceWarning(myOrder, "No hay información de Billing", "InsertBilling");
                return;
            }
            try
            {
                TraceLog(myOrder, "Insertando datos de Billing", "InsertBilling");
                fenvavik.OrderModel.Recipient myRecipient = oRecipientControl.findRecipientByID(myOrder.RecipientID);
                fenvavik.OrderModel.Billing myBilling = oBillingControl.findBillingByID(myOrder.BillingID);

                // As with the recipient, billing is inserted only when no billing row exists for
                // the order's BillingID, and then BillingInternalID becomes the order's BillingID.
                if (myBilling == null)
                {
                        fenvavik.OrderModel.Billing billing = myOrder.Billing;
                        oBillingControl.insert(ref billing, true);

                        myOrder.Billing = billing;
                        myOrder.BillingID = billing.BillingInternalID;
                    }
            }
            catch (Exception e)
            {
                TraceException(e, "InsertBilling");
                throw;
            }

        }

        #endregion

        #region Funciones para enviar (FTP)
        /// <summary>
        /// Setting the property stores the flag and shows or hides the cancel button and its panel
        /// to match.
        /// </summary>
        private bool CanCancelOrder
        {
            get
            {
                return this.cancancelorder;
            }
            set
            {
                this.cancancelorder = value;
                this.HideCancelButton(this.cancancelorder);
            }
        }

        private void HideCancelButton(bool cancancelorder)
        {
            // Calls from other threads are passed to the UI thread with Invoke, which waits until
            // the update has run.
            if (this.InvokeRequired)
            {
                BoolDelegate d = new BoolDelegate(HideCancelButton);
                this.Invoke(d, new object[] { cancancelorder });
                return;

            }
            // Visibility is changed only while the form is visible. A value set while the form is
            // hidden is kept in the field but does not change the controls.
            if (this.Visible)
            {
                btnCancelOrder.Visible = cancancelorder;
                this.panelEx2.Visible = cancancelorder;
            }
        }

        private void EnableCancelButton(bool enabled)
        {
            if (this.InvokeRequired)
            {
                // Like HideCancelButton, this is moved onto the UI thread, but the button's
                // Enabled state is changed whether or not the form is visible.
                BoolDelegate d = new BoolDelegate(EnableCancelButton);
                this.Invoke(d, new object[] { enabled });
                return;

            }
            btnCancelOrder.Enabled = enabled;
        }
        private void CreateFTP()
        {
            // SECURE gives a SecureFTP client; STANDARD and any other value give a StandardFTP
            // client.
            switch (ftptype)
            {
                case enumFTPType.STANDARD:
                    ftp = new fenvavik.utils.FTP.StandardFTP();
                    break;
                case enumFTPType.SECURE:
                    ftp = new fenvavik.utils.FTP.SecureFTP();
                    break;
                default:
                    ftp = new fenvavik.utils.FTP.StandardFTP();
                    break;

            }

            // The progress handler is attached to the newly created client. Each call to CreateFTP
            // replaces ftp and attaches the handler to the new instance.
            ftp.UploadFile += new fenvavik.utils.FTP.FTPUploadProgressEventHandler(OnFTP_UploadFile);

        }
        #endregion Funciones para enviar (FTP)
    }
}
