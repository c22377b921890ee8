/*
 * Uploads an order's files one at a time over FTP into a remote folder named after the order's IOF
 * directory, then uploads the IOF path last. PrepareToSend must run first. It stores the FTP type,
 * laboratory and order data, resets the cancel flag, builds and configures the FTP client, checks
 * integrity and fills orderData.OrderFiles, which Send then walks. Send drives a SendProgress in
 * per-file mode and re-raises its events as this sender's Progress and ImageLoaded; each status is
 * written to orderData.SendStep and then raised as Status. CancelOrder, called from another
 * thread, sets a flag under the sync lock that Send polls through CheckCancelled between steps.
 */
using System;
using System.Threading;
using fenvavik.OrderModel;
using fenvavik.utils;
using fenvavik.utils.FTP;
using fenvavik.utils.MultiLanguage;
using System.IO;
using iDeskConfig;

namespace fenvavik.iDesk.iDeskSendOrderManager
{
	/// <summary>
	/// Summary description for FTPSendOrderSender.
	/// </summary>
    public class FTPSendOrderSender : BaseFTPOrderSender, IOrderSender
    {
        /// <summary>
        /// Cancel request shared by CancelOrder, which sets it, and CheckCancelled, which reads it,
        /// both under sync. Only PrepareToSend clears it, so once it is set every later check in
        /// the same send reports a cancel.
        /// </summary>
        private bool cancelorder = false;
        /// <summary>
        /// Gate for CancelOrder. Send sets it true at the start, and false once every upload has
        /// succeeded and again in its finally block; while it is false, CancelOrder does nothing.
        /// </summary>
        private bool cancancelorder = true;
        /// <summary>
        /// Created by each Send call; it is null until the first Send, which is why
        /// OnFTP_UploadFile checks it before forwarding progress.
        /// </summary>
        private SendProgress progressmanager = null;

        public FTPSendOrderSender(fenvavik.utils.MultiLanguage.DiccionarioPlus translator)
            : base(translator)
        {
        }


		#region Implementación IOrderSender

        /// <summary>
        /// Hides the base PrepareToSend with 'new', so callers holding a BaseFTPOrderSender
        /// reference reach the base version. Returns false when the integrity check fails or any
        /// step throws; a throw is recorded as EXCEPTION and raises ERROR status.
        /// </summary>
        public new bool PrepareToSend(enumFTPType ftptype, Laboratory laboratory, SendOrderData orderData)
        {
            try
            {
                this.ftptype = ftptype;
                this.laboratory = laboratory;
                this.orderData = orderData;
                this.startsending = false;
                // Clears a cancel left over from an earlier order. This is done under sync because
                // CancelOrder writes the same flag from another thread.
                lock (sync)
                    this.cancelorder = false;
                // Start time for a PREPARING phase of at least 4000 ms. For example, if the steps
                // below take 1500 ms the thread sleeps the remaining 2500 ms; if they take longer,
                // there is no sleep.
                int timeini = Environment.TickCount;
                int expectedtime = 4000;
                SendEvent_Status(SendStep.PREPARING);
                // Send uses ftp without creating it, so the client must be created and initialized
                // for the laboratory here.
                CreateFTP(ftptype);
                InitializeFTP(laboratory);

                if (!CheckOrderIntegrity(true))
                    return false;


                int timediff = Environment.TickCount - timeini;
                // Esto es para que se note que se ha preparado el pedido
                if (timediff < expectedtime)
                    Thread.Sleep(expectedtime - timediff);

                // Fills the list Send iterates; a failed integrity check returns before this line
                // and leaves OrderFiles as it was.
                orderData.OrderFiles = GetOrderFilesToSend(orderData.Order);

                return true;
            }
            catch (Exception ex)
            {
                TraceException(orderData.Order, ex, "PrepareToSend");
                orderData.SetError(SendErrorCode.EXCEPTION, "", ex);
                SendEvent_Status(SendStep.ERROR);
                return false;
            }
        }

        /// <summary>
        /// Hides the base Send. Runs the whole transfer on the calling thread and returns true only
        /// when every file and the IOF path have been uploaded and size-checked (checksize is
        /// passed true). Every return inside the try still runs the finally block, which
        /// disconnects, disables cancelling, detaches and stops the progress manager, and waits 5
        /// seconds when the send failed.
        /// </summary>
        public new bool Send()
        {
            bool retval = false;

            try
            {                
                // BY_FILE mode reports progress per file slot, addressed by imageindex through
                // DoProgressFile.
                progressmanager = new SendProgress(translator, orderData, ProgressType.BY_FILE);
                progressmanager.Progress += new SendProgressEventHandler(OnProgressManager_Progress);
                progressmanager.ImageLoaded += new SendImageLoadedEventHandler(OnProgressManager_ImageLoaded);

                progressmanager.Start();

                // Cancelling is allowed only from here until the last upload succeeds.
                CanCancelOrder = true;

                SendEvent_Status(SendStep.CONNECTING);
                // Cancel is polled before and after each blocking step, so it takes effect at the
                // next check; the exception is a running upload, which CancelOrder also interrupts
                // through ftp.CancelUpload.
                if (CheckCancelled())
                    return false;
                // Connect has already recorded CANNOT_CONNECT and raised ERROR on failure, so this
                // only returns.
                if (!Connect())
                    return false;
                if (CheckCancelled())
                    return false;

                ftp.ChangeDir(".");

                // The remote folder is the last segment of the order's IOF path under the current
                // server folder; for example, C:\orders\A12 gives ./A12. Any MakeDir error is
                // swallowed, so a folder that already exists does not stop the send.
                DirectoryInfo di = new DirectoryInfo(orderData.Order.IOFPath);
                try
                {
                    ftp.MakeDir("./" + di.Name);
                }
                catch
                {
                }
                ftp.ChangeDir("./" + di.Name);

                if (CheckCancelled())
                    return false;
                // Arms the one-shot switch in SendEvent_Progress: the first progress event after
                // this point also raises SENDING status.
                startsending = true;

                progressmanager.SetStart();

                // imageindex is a field rather than a local because OnFTP_UploadFile reads it to
                // tell the progress manager which file slot the FTP progress belongs to.
                imageindex = 0;
                while (imageindex < orderData.OrderFiles.Length)
                {
                    string filetosend = orderData.OrderFiles[imageindex];
                    // Files whose extension is exactly ".xml" (case-sensitive) are skipped but
                    // still advance imageindex; the only upload after the loop is
                    // orderData.IOFPath.
                    if (Path.GetExtension(filetosend) != ".xml")
                    {
                        // The thumbnail and SetNextFile come before the upload, so the progress
                        // manager already knows the current file when FTP progress arrives.
                        CreateThumbnail(filetosend);
                        progressmanager.SetNextFile(filetosend);
                        // The first attempt resumes a partial upload. If anything in it throws,
                        // the file is tried again from scratch with resume false; a second throw
                        // falls to the outer catch and is recorded as TRANSMISION_ERROR.
                        try
                        {
                            try
                            {
                                if (CheckCancelled())
                                    return false;
                                // A false return is final here, because UploadFileWithCheck has
                                // already recorded FTP_SIZE_NOT_OK or a cancel.
                                if (!UploadFileWithCheck(filetosend, true, true))
                                    return false;
                            }
                            catch
                            {
                                if (CheckCancelled())
                                    return false;
                                if (!UploadFileWithCheck(filetosend, false, true))
                                    return false;
                            }
                        }
                        catch(Exception ex)
                        {
                            TraceException(orderData.Order, ex, "Send");
                            orderData.SetError(SendErrorCode.TRANSMISION_ERROR, "", ex);
                            SendEvent_Status(SendStep.ERROR);
                            return false;
                        }
                        // Sets this file's slot to 100 once its upload and size check have
                        // succeeded.
                        progressmanager.DoProgressFile(imageindex, 100);
                    }
                    imageindex++;
                }

                if (CheckCancelled())
                    return false;
                // Points imageindex at the last slot so FTP progress for the IOF upload lands
                // there; for example, with 5 order files the IOF progress goes to slot 4.
                imageindex = orderData.OrderFiles.Length-1;
                progressmanager.SetNextFile(orderData.IOFPath);
                // The IOF path is uploaded from scratch (resume false) and only after all other
                // files.
                if (!UploadFileWithCheck(orderData.IOFPath, false, true))
                    return false;
                if (CheckCancelled())
                    return false;
                // SetEnd followed by an explicit progress event gives listeners a final update
                // after the last upload.
                progressmanager.SetEnd();
                SendEvent_Progress();
                
                // From here on CancelOrder does nothing, because the transfer is complete.
                CanCancelOrder = false;

                SendEvent_Status(SendStep.DISCONNECTING);
                retval = true;
                TraceLog(orderData.Order, "Envio Pedido: pedido enviado correctamente", "Send");
            }
            catch (Exception ex)
            {
                TraceException(orderData.Order, ex, "Send");
                orderData.SetError(SendErrorCode.EXCEPTION, "", ex);
                SendEvent_Status(SendStep.ERROR);
            }
            finally
            {
                // Runs on every exit path, including the early returns for a cancel or a failed
                // upload.
                Disconnect();

                CanCancelOrder = false;

                // progressmanager is null only when the SendProgress constructor threw on the
                // first Send. Handlers are removed with newly built delegates, which compare equal
                // to the added ones because they have the same target and method.
                if (progressmanager != null)
                {
                    progressmanager.Progress -= new SendProgressEventHandler(OnProgressManager_Progress);
                    progressmanager.ImageLoaded -= new SendImageLoadedEventHandler(OnProgressManager_ImageLoaded);
                    progressmanager.Stop();
                }
                // Failed or cancelled sends block for a further 5 seconds before returning false.
                if ( !retval )
                    Thread.Sleep(5000);
            }
            
            return retval;
        }

        #endregion

        #region Interfaz IOrderSender
        /// <summary>
        /// Get or set can cancel order
        /// </summary>
        /// <remarks>Propiedad que indica si se puede cancelar o no el pedido en el envío</remarks>
        public bool CanCancelOrder
        {
            get { return cancancelorder; }
            set { cancancelorder = value; }
        }

        /// <summary>
        /// Cancel order
        /// </summary>
        /// <remarks>Cancela el envio y cierra la coneccion</remarks>
        public void CancelOrder()
        {
            // Interrupts any running upload through ftp.CancelUpload, waits 100 ms, then sets the
            // flag that the sending thread picks up at its next CheckCancelled. All of this runs
            // under sync, so CheckCancelled waits until the flag is set.
            lock (sync)
            {
                if (cancancelorder)
                {
                    if (ftp != null)
                        ftp.CancelUpload();
                    Thread.Sleep(100);
                    cancelorder = true;
                }
            }
        }

        /// <summary>
        /// Stop
        /// </summary>
        /// <remarks>Stop y cancelar el envío</remarks>
        public void Stop()
        {
            // Forces cancancelorder to true so the cancel goes through even after Send has
            // disabled cancelling. CancelOrder takes the same sync lock again, which Monitor
            // allows on the same thread.
            lock (sync)
            {
               
                this.cancancelorder = true;
                CancelOrder();
            }
        }

        /// <summary>
        /// Backing delegates for the events. The add and remove accessors are marked Synchronized,
        /// which locks on this instance, a different lock from sync.
        /// </summary>
        private SendImageLoadedEventHandler _ImageLoaded;
        /// <summary>
        /// Imagen cargada
        /// </summary>
        /// <remarks>Cuando alguna imagen se carga lanza este evento</remarks>
        public event SendImageLoadedEventHandler ImageLoaded
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { _ImageLoaded += value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { _ImageLoaded -= value; }
        }

        private SendProgressEventHandler _Progress;
        /// <summary>
        /// Progreso en la carga de datos
        /// </summary>
        /// <remarks>Evento lanzado cuando progrsa el envio de datos</remarks>
        public event SendProgressEventHandler Progress
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { _Progress += value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { _Progress -= value; }
        }

        private SendStatusEventHandler _Status;
        /// <summary>
        /// Estado de la carga
        /// </summary>
        /// <remarks>Evento lanzado cuando cambia el estado en la carga de datos</remarks>
        public event SendStatusEventHandler Status
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { _Status += value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { _Status -= value; }
        }

        private SendCancelledEventHandler _Cancelled;
        /// <summary>
        /// Carga de datos cancelada
        /// </summary>
        public event SendCancelledEventHandler Cancelled
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { _Cancelled += value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { _Cancelled -= value; }
        }

        private PrepareProgressEventHandler _PrepareProgress;
        /// <summary>
        /// Estado de la preparación del pedido
        /// </summary>
        /// <remarks>Lanza progreso de la preparación del pedido</remarks>
        public event PrepareProgressEventHandler PrepareProgress
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { _PrepareProgress += value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { _PrepareProgress -= value; }
        }
        #endregion

        #region Utilidades

        /// <summary>
        /// Lock taken by PrepareToSend, CancelOrder, Stop and CheckCancelled around the cancel
        /// flag.
        /// </summary>
        private object sync = new object();
        /// <summary>
        /// One-shot switch. PrepareToSend sets it false, Send sets it true just before uploading,
        /// and SendEvent_Progress clears it when raising SENDING.
        /// </summary>
        private bool startsending = false;
        /// <summary>
        /// Index into orderData.OrderFiles of the file being uploaded; OnFTP_UploadFile reads it.
        /// </summary>
        private int imageindex = 0;

        // Progress para el envio de todos los pedidos
        private void OnProgressManager_Progress(object sender, SendOrderEventArgs e)
        {
            SendEvent_Progress();
        }

        private void OnProgressManager_ImageLoaded(object sender, SendOrderEventArgs e)
        {
            SendEvent_ImageLoaded();
        }

        #endregion

        #region Metodos protegidos que llaman a los eventos y tratan los eventos de el FTP

        /// <summary>
        /// Forwards the upload percent reported by the FTP client to the progress manager, under
        /// the current file index.
        /// </summary>
        protected override void OnFTP_UploadFile(object sender, FTPProgressEventArgs args)
        {
            if (this.progressmanager != null)
                this.progressmanager.DoProgressFile(imageindex, args.ProgressPercent);
        }

        /// <summary>
        /// Stores the step on orderData before raising Status, so handlers read the new step from
        /// the event args.
        /// </summary>
        protected override void SendEvent_Status(SendStep step)
        {
            orderData.SendStep = step;
            SendEvent_Status();
        }

        protected override void SendEvent_Status()
        {
            if (_Status != null)
                _Status(this, new SendOrderEventArgs(orderData));
        }

        protected override void SendEvent_Cancelled()
        {
            if (_Cancelled != null)
                _Cancelled(this, new SendOrderEventArgs(orderData));
        }

        protected override void SendEvent_PrepareProgress(double progresspercent)
        {
            if (_PrepareProgress != null)
                _PrepareProgress(this, new PrepareOrderEventArgs(orderData, progresspercent));
        }

        /// <summary>
        /// The first progress after uploading starts also raises SENDING status once, before the
        /// Progress event itself.
        /// </summary>
        protected override void SendEvent_Progress()
        {
            if (startsending)
            {
                startsending = false;
                SendEvent_Status(SendStep.SENDING);
            }
            if (_Progress != null)
                _Progress(this, new SendOrderEventArgs(orderData));
        }

        protected override void SendEvent_ImageLoaded()
        {
            if (_ImageLoaded != null)
                _ImageLoaded(this, new SendOrderEventArgs(orderData));
        }

        #endregion

        #region Special FTP Methods

        /// <summary>
        /// Makes up to 3 upload attempts, and only the first uses the caller's resume value. After
        /// each failure it waits 1 s, asks the server to delete filetosend (errors ignored) and
        /// retries without resume. For example, resume true fails the size check and resume false
        /// then fails twice; after the third attempt FTP_SIZE_NOT_OK is recorded and ERROR raised.
        /// Exceptions from UploadFile are not caught here, so they leave at once without a retry.
        /// </summary>
        private bool UploadFileWithCheck(string filetosend, bool resume, bool checksize)
        {
            bool retval = false;
            int maxretries = 3;
            int currentretries = 0;
            // si la orden es reanudar en el primer intento pongo el resume que nos han indicado
            bool currentresume = resume;
            do
            {
                retval = UploadFile(filetosend, currentresume, checksize);

                if (CheckCancelled())
                    return false;

                currentretries++;

                if (!retval)
                {
                    // en los reintentos no reanudamos, se vuelve a subir el fichero entero
                    currentresume = false;
                    Thread.Sleep(1000);
                    try
                    {
                        ftp.DeleteFile(filetosend);
                    }
                    catch
                    {
                    }
                }
            } while (!retval && currentretries < maxretries);



            if (!retval)
            {
                orderData.SetError(SendErrorCode.FTP_SIZE_NOT_OK, "", null);
                SendEvent_Status(SendStep.ERROR);
            }

            return retval;
        }




        /// <summary>
        /// Connects, sets the client timeout to 10000, and pads the call to at least 2000 ms; for
        /// example, a 300 ms connect is followed by a 1700 ms sleep. On failure it records
        /// CANNOT_CONNECT, raises ERROR and returns false.
        /// </summary>
        private bool Connect()
        {
            try
            {
                int timeini = Environment.TickCount;
                int expectedtime = 2000;
                ftp.Connect();
                ftp.Timeout = 10000;
                int timediff = Environment.TickCount - timeini;
                // Esto es para que se note el mensaje
                if (timediff < expectedtime)
                    Thread.Sleep(expectedtime - timediff);
                return true;
            }
            catch (Exception ex)
            {
                TraceException(orderData.Order, ex, "Connect");
                orderData.SetError(SendErrorCode.CANNOT_CONNECT, "", ex);
                SendEvent_Status(SendStep.ERROR);

                return false;
            }
        }

        /// <summary>
        /// Errors on close are only traced, and Send ignores the return value.
        /// </summary>
        private bool Disconnect()
        {
            try
            {
                if (ftp != null)
                    ftp.Close();

                return true;
            }
            catch (Exception ex)
            {
                TraceException(orderData.Order, ex, "Disconnect");
                return false;
            }
        }

        /// <summary>
        /// Returns true without checking when checksize is false. Otherwise it returns true only
        /// when the local length equals the remote size of the same file name; for example, 10240
        /// local against 8192 remote returns false. Exceptions from Upload propagate to the caller,
        /// and only the size check's exceptions are caught and turned into false.
        /// </summary>
        private bool UploadFile(string filetosend, bool resume, bool checksize)
        {

            TraceLog(orderData.Order, "Empieza el envio del fichero: " + filetosend + " Resume=" + resume.ToString(), "Send");

            // para Resume false es decir que no se haya subido ni un solo bit borramos el fichero por si acaso
            if (!resume)
            {
                try
                {
                    ftp.DeleteFile(Path.GetFileName(filetosend));
                }
                catch
                {
                }
            }

            ftp.Upload(filetosend, resume);

            if (checksize)
            {
                try
                {
                    FileInfo f = new FileInfo(filetosend);
                    long remotelen = ftp.GetFileSize(Path.GetFileName(filetosend));
                    bool ok = (f.Length == remotelen);
                    if (!ok)
                        TraceLog(orderData.Order, "Envio del fichero, tamaños no coinciden: PC-Local=" + f.Length + " Servidor-FTP=" + remotelen, "Send");
                    return ok;
                }
                catch (Exception ex)
                {
                    TraceException(orderData.Order, ex, "UploadFile");
                    return false;
                }
            }
            return true;
        }

        #endregion

        #region Anulación de la orden

        /// <summary>
        /// Each call that finds the flag set records CANCELLED and raises Cancelled and then
        /// CANCELLED status, all while holding sync.
        /// </summary>
        private bool CheckCancelled()
        {
            lock (sync)
            {
                if (cancelorder)
                {
                    orderData.SetError(SendErrorCode.CANCELLED, "", null);
                    SendEvent_Cancelled();
                    SendEvent_Status(SendStep.CANCELLED);
                    return true;
                }
                return false;
            }
        }


        #endregion
	}
}
