/*
 * Packs an order's files into a single .dwn ZIP beside the order's IOF folder and uploads it over
 * FTP into a remote folder named after that folder. It then renames the file on the server to .ixz
 * and checks its size. PrepareToSend must run first: it resets the cancel state, creates and
 * initializes the FTP client, builds the ZIP unless one already exists, and stores its path in
 * orderData.FileToSendFilePath. Send reports whole-order progress through a SendProgress in
 * BY_ORDER mode, re-raised as this class's Progress and ImageLoaded, and writes each status to
 * orderData.SendStep before raising Status. A cancel from CancelOrder is polled between steps
 * through CheckCancelled under the sync lock.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using fenvavik.OrderModel;
using fenvavik.OrderManager;
using fenvavik.utils;
using fenvavik.utils.FTP;
using fenvavik.utils.IOF3;
using fenvavik.utils.MultiLanguage;
using System.IO;
using iDeskConfig;
namespace fenvavik.iDesk.iDeskSendOrderManager
{
	/// <summary>
    /// Class FTPZIPOrderSender
	/// </summary>
	public class FTPZIPOrderSender : BaseFTPOrderSender, IOrderSender
	{
        /// <summary>
        /// One-shot switch: Send sets it before the upload, and the first SendEvent_Progress clears
        /// it while raising SENDING.
        /// </summary>
        private bool startsending = false;
        /// <summary>
        /// Local .dwn path chosen in PrepareToSend. Send derives from it both the old .ixz name to
        /// delete and the name to rename on the server.
        /// </summary>
        private string zipFilePath = "";
        /// <summary>
        /// Set by CancelOrder under the sync lock. Once true, every later CheckCancelled call
        /// reports a cancel, until PrepareToSend clears it for the next order.
        /// </summary>
        private bool cancelorder = false;
        /// <summary>
        /// Lets CancelOrder act. Send sets it true at the start and false once the upload has
        /// finished, so CancelOrder no longer acts during the rename and size check; a cancel set
        /// earlier is still seen.
        /// </summary>
        private bool cancancelorder = true;
        /// <summary>
        /// Created by each Send; OnFTP_UploadFile checks it for null.
        /// </summary>
        private SendProgress progressmanager = null;

        public FTPZIPOrderSender(DiccionarioPlus translator)
            : base(translator)
        {

        }

		 #region Implementación IOrderSender

        /// <summary>
        /// Hides the base PrepareToSend with 'new'. Returns false on a failed integrity check, a
        /// failed ZIP build, or an exception, which is recorded as EXCEPTION with ERROR status. The
        /// integrity flag is the inverse of existszip: true when the ZIP still has to be built,
        /// false when an existing one is reused.
        /// </summary>
        public new bool PrepareToSend(enumFTPType ftptype, Laboratory laboratory, SendOrderData orderData)
        {
            
            try
            {
                this.ftptype = ftptype;
                this.laboratory = laboratory;
                this.orderData = orderData;
                this.startsending = false;
                lock (sync)
                    this.cancelorder = false;
                // Start of a PREPARING phase of at least 4000 ms; for example, zipping that takes
                // 6000 ms causes no sleep, while 1000 ms causes a 3000 ms sleep.
                int timeini = Environment.TickCount;
                int expectedtime = 4000;
                SendEvent_Status(SendStep.PREPARING);
                CreateFTP(ftptype);
                InitializeFTP(laboratory);
                // With usetempdir and deleteold both false, the path is <IOF
                // folder>\<DealerOrderNumber>.dwn, for example C:\orders\A12\555.dwn. A file
                // already at that path is reused as the ZIP without rebuilding.
                zipFilePath = GetZipFilePath(orderData.Order.IOFPath, orderData.IOF, false, false);

                bool existszip = File.Exists(zipFilePath);

                if (!CheckOrderIntegrity(!existszip))
                    return false;

                if (!existszip)
                {
                    if (!CreateZIPFile(zipFilePath))
                        return false;
                }
                orderData.FileToSendFilePath = zipFilePath;

                // Computed after CreateZIPFile, which is called with deletesourcefiles true and so
                // deletes the zipped source files first.
                orderData.OrderFiles = GetOrderFilesToSend(orderData.Order);

                int timediff = Environment.TickCount - timeini;

                // Esto es para que se note que se ha preparado el pedido
                if (timediff < expectedtime)
                    Thread.Sleep(expectedtime - timediff);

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
        /// Hides the base Send. Returns true only when the ZIP has been uploaded, renamed to .ixz
        /// and size-checked; every other exit records an error or CANCELLED. The finally block
        /// disconnects, disables cancelling and stops the progress manager, and unlike the per-file
        /// sender it does not wait after a failure.
        /// </summary>
        public new bool Send()
        {
            bool retval = false;

            try
            {
                // BY_ORDER mode reports FTP progress as one percentage for the whole order through
                // DoProgressOrder.
                progressmanager = new SendProgress(translator, orderData, ProgressType.BY_ORDER);
                progressmanager.Progress += new SendProgressEventHandler(OnProgressManager_Progress);
                progressmanager.ImageLoaded += new SendImageLoadedEventHandler(OnProgressManager_ImageLoaded);

                progressmanager.Start();

                CanCancelOrder = true;

                SendEvent_Status(SendStep.CONNECTING);
                if (CheckCancelled())
                    return false;
                // Connect has already recorded CANNOT_CONNECT and raised ERROR on failure.
                if (!Connect())
                    return false;
                if (CheckCancelled())
                    return false;

                // Subimos directamente al raiz sea como sea
                ftp.ChangeDir(".");

                // The remote folder is the last segment of the order's IOF path under the current
                // server folder; for example, C:\orders\A12 becomes ./A12. A MakeDir error, such
                // as the folder already existing, is ignored.
                DirectoryInfo di = new DirectoryInfo(orderData.Order.IOFPath);
                try
                {
                    ftp.MakeDir("./" + di.Name);
                }
                catch
                {
                }
                ftp.ChangeDir("./" + di.Name);

                // borramos cualquier zip de un intento anterior
                DeletePreviousZIPFile(zipFilePath);

                if (CheckCancelled())
                    return false;
                // Arms the one-shot SENDING status in SendEvent_Progress.
                startsending = true;

                progressmanager.SetStart();
                
                // The upload runs in two rounds: up to 3 attempts that resume a partial file, then
                // up to 3 fresh attempts that first delete the remote copy. That is at most 6
                // uploads, with a 3 s pause after each failure, and TRANSMISION_ERROR is recorded
                // only when both rounds fail.
                try
                {
                    if (CheckCancelled())
                        return false;
                    // comprobamos que no exceda de 3 reintentos en algunos casos. El resume = false es que se hayan subido 0bits entonces limitamos a 3 intentos
                    if (!UploadFileWithRetry(true))
                    {
                        if (CheckCancelled()) // sino, generalmente lo que da es un mensaje de ok, y un mensaje inmediato con HOST PERDURES CLIENT UNREACHEABLE, cuando se ha cancelado
                            return false;
                        if (!UploadFileWithRetry(false))
                        {
                            orderData.SetError(SendErrorCode.TRANSMISION_ERROR, "", null);
                            SendEvent_Status(SendStep.ERROR);
                            return false;
                        }      
                    }
                }
                catch (Exception ex)
                {
                    TraceException(orderData.Order, ex, "Send");
                    orderData.SetError(SendErrorCode.TRANSMISION_ERROR, "", ex);
                    SendEvent_Status(SendStep.ERROR);
                    return false;
                }
                
                if (CheckCancelled())
                    return false;

                // Por si acaso
                progressmanager.SetEnd();
                SendEvent_Progress();

                // Cancelling is disabled before the rename, so CancelOrder can no longer interrupt
                // the finished transfer.
                CanCancelOrder = false;

                // RenameFile replaces this with the remote .ixz file name, which CheckFTPFileSize
                // then compares against the local ZIP.
                string destfile = zipFilePath;
                // Solo una vez ha terminado el envio doy ya pie a que puedan atacar el find de la carpeta
                // Por si los pilla desprevenidos hago retry del rename
                if (RenameFile(zipFilePath, out destfile))
                {

                    if (CheckCancelled())
                        return false;

                    if (!CheckFTPFileSize(orderData.Order, zipFilePath, destfile))
                    {
                        orderData.SetError(SendErrorCode.FTP_SIZE_NOT_OK, "", null);
                        SendEvent_Status(SendStep.ERROR);
                        return false;
                    }
                }
                else
                {
                    if (CheckCancelled())
                        return false;
                    orderData.SetError(SendErrorCode.CANNOT_RENAME, "", null);
                    SendEvent_Status(SendStep.ERROR);
                    return false;
                }

                SendEvent_Status(SendStep.DISCONNECTING);
                retval = true;
                TraceLog(orderData.Order, "Envio Pedido: pedido enviado correctamente", "EnviarZIPOrder");
            }
            catch (Exception ex)
            {
                TraceException(orderData.Order, ex, "Send");
                orderData.SetError(SendErrorCode.EXCEPTION, "", ex);
                SendEvent_Status(SendStep.ERROR);
            }
            finally
            {
                // Siempre hay que desconectar
                Disconnect();

                CanCancelOrder = false;

                // progressmanager is null only when the SendProgress constructor threw on the
                // first Send. The handlers are removed with new delegates that compare equal to
                // the ones added.
                if (progressmanager != null)
                {
                    progressmanager.Progress -= new SendProgressEventHandler(OnProgressManager_Progress);
                    progressmanager.ImageLoaded -= new SendImageLoadedEventHandler(OnProgressManager_ImageLoaded);
                    progressmanager.Stop();
                }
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
            // Interrupts the running upload, waits 250 ms, then sets the flag, all under sync, so
            // the sending thread's CheckCancelled waits until the flag is set. Does nothing while
            // cancancelorder is false.
            lock (sync)
            {
                if (cancancelorder)
                {
                    if (ftp != null)
                        ftp.CancelUpload();
                    Thread.Sleep(250);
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
            // Re-enables cancelling before cancelling, so Stop works even after Send has turned
            // CanCancelOrder off. The nested lock on sync is re-entrant on the same thread.
            lock (sync)
            {
                this.cancancelorder = true;
                CancelOrder();
            }
        }

        /// <summary>
        /// Event backing fields. The accessors are Synchronized, which locks on this instance
        /// rather than on sync.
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

        // Progress para el envio de todos los pedidos
        private void OnProgressManager_Progress(object sender, SendOrderEventArgs e)
        {
            SendEvent_Progress();
        }

        private void OnProgressManager_ImageLoaded(object sender, SendOrderEventArgs e)
        {
            SendEvent_ImageLoaded();
        }

        #region Metodos protegidos que llaman a los eventos y tratan los eventos de el FTP

        /// <summary>
        /// Passes the FTP client's upload percent straight to the whole-order progress.
        /// </summary>
        protected override void OnFTP_UploadFile(object sender, FTPProgressEventArgs args)
        {
            if (this.progressmanager != null)
                this.progressmanager.DoProgressOrder(args.ProgressPercent);
        }

        /// <summary>
        /// Stores the step on orderData first, so handlers see it in the event args.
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

        /// <summary>
        /// The first progress after the upload starts also raises SENDING status once.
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

        protected override void SendEvent_PrepareProgress(double progresspercent)
        {
            if ( _PrepareProgress != null )
                _PrepareProgress(this, new PrepareOrderEventArgs(orderData, progresspercent));
        }

        protected override void SendEvent_ImageLoaded()
        {
            if (_ImageLoaded != null)
                _ImageLoaded(this, new SendOrderEventArgs(orderData));
        }

        #endregion


        #region Special FTP Methods

        /// <summary>
        /// Connects, sets a 10000 timeout on the client, and pads the call to at least 2000 ms; for
        /// example, a 500 ms connect sleeps 1500 ms. On failure it records CANNOT_CONNECT, raises
        /// ERROR and returns false.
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
        /// Close errors are only traced, and Send ignores the result.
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
        /// Makes up to 3 attempts with the given resume flag. Any exception is caught and traced,
        /// then followed by a 3 s pause, while a successful attempt ends the loop. Returns false
        /// after the third failure, or as soon as a cancel is seen after an attempt, even a
        /// successful one.
        /// </summary>
        private bool UploadFileWithRetry(bool resume)
        {
            int maxretries = 3;
            int currentretries = 0;
            bool ok = false;
            string mes = "";
            do
            {
                try
                {
                    UploadFile(resume);
                    ok = true;
                }
                catch (Exception ex)
                {
                    mes = string.Format("Ha ocurrido un error durante el envio, se reintentará en 3 segundos. Motivo: {0}", ex.ToString());
                }

                if (CheckCancelled())
                    return false;

                currentretries++;

                if (!ok)
                {
                    TraceLog(orderData.Order, mes, "UploadFileWithRetry");
                    Thread.Sleep(3000);
                }

            } while (!ok && currentretries < maxretries);

            return ok;
        }

        /// <summary>
        /// Uploads orderData.FileToSendFilePath under its own file name into the current remote
        /// folder, and errors propagate to UploadFileWithRetry. No size check happens here; Send
        /// checks the size after the rename.
        /// </summary>
        private void UploadFile(bool resume)
        {
            TraceLog(orderData.Order, "Empieza el envio del fichero: " + orderData.FileToSendFilePath + " Resume=" + resume.ToString(), "EnviarZIPOrder");

            // para Resume false es decir que no se haya subido ni un solo bit borramos el fichero por si acaso
            if (!resume)
            {
                try
                {
                    ftp.DeleteFile(Path.GetFileName(orderData.FileToSendFilePath));
                }
                catch
                {
                }
            }

            ftp.Upload(orderData.FileToSendFilePath, resume);          
        }

        /// <summary>
        /// Renames the uploaded file on the server from its .dwn name to the same name with .ixz,
        /// for example 555.dwn to 555.ixz. Makes up to 3 attempts with 1 s between failures.
        /// destFile returns the .ixz name, and a cancel seen after any attempt returns false.
        /// </summary>
        private bool RenameFile(string zipFilePath, out string destFile)
        {
            int maxretries = 3;
            int currentretries = 0;
            bool ok = false;
            string mes = "";
            destFile = "";
            do
            {
                try
                {

                    string origfile = Path.GetFileName(zipFilePath);
                    destFile = Path.ChangeExtension(origfile, ".ixz");
                    ftp.RenameFile(origfile, destFile);
                    ok = true;
                }
                catch
                {
                    mes = "Envio Pedido: no se ha podido cambiar la extension final de dwn a ixz";
                    TraceError(orderData.Order, mes, "RenameFile");
                }

                if (CheckCancelled())
                    return false;

                currentretries++;

                if (!ok)
                {
                    TraceLog(orderData.Order, mes, "RenameFile");
                    Thread.Sleep(1000);
                }

            } while (!ok && currentretries < maxretries);
            
            return ok;
        }

        #endregion

 
        #region Anulación de la orden

        /// <summary>
        /// Lock around the cancel flag, shared by PrepareToSend, CancelOrder, Stop and
        /// CheckCancelled.
        /// </summary>
        private object sync = new object();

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

        #region Metodos con los que se trabaja


        /// <summary>
        /// Zips all of the order's files into zipFilePath and deletes the sources afterwards. On
        /// failure, the message from CreateLocalZIPFile is stored with code MORE_THANONE_XML and
        /// ERROR is raised; mes stays empty when only the final copy failed.
        /// </summary>
        private bool CreateZIPFile(string zipFilePath)
        {
            string mes;
            string[] strFilesToSend = GetOrderFilesToSend(orderData.Order);
            if (!CreateLocalZIPFile(zipFilePath, strFilesToSend, false, false, true, out mes))
            {
                TraceError(orderData.Order, "Envio ZIP FTP -> Error al crear el ZIP. Detalle: " + mes, "EnviarZIPOrder");
                orderData.SetError(SendErrorCode.MORE_THANONE_XML, mes, null);
                SendEvent_Status(SendStep.ERROR);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Compares the local ZIP length with the remote file's size, with up to 3 attempts and 1 s
        /// pauses. A missing local file or any exception counts as a failed attempt; for example,
        /// 2048 local against 2048 remote succeeds on the first try. A cancel after any attempt
        /// returns false.
        /// </summary>
        private bool CheckFTPFileSize(Order order, string localFileName, string remoteFileName)
        {
            int maxretries = 3;
            int currentretries = 0;
            bool ok = false;
            do
            {
                try
                {
                    TraceLog(order, string.Format("Fichero enviado correctamente al FTP se va a comprobar tamaño fichero Fichero: {0}", localFileName), "CheckFTPFileSize");
                    if (File.Exists(localFileName))
                    {
                        long locallen = new FileInfo(localFileName).Length;
                        string remotefilename = Path.GetFileName(remoteFileName);
                        long remotelen = ftp.GetFileSize(remotefilename);
                        if (locallen == remotelen)
                        {
                            TraceLog(order, string.Format("Comparación tamaños correcta. Fichero: {0} Tamaño: {1}", localFileName, locallen), "CheckFTPFileSize");
                            ok = true;
                        }
                        else
                            TraceError(order, string.Format("Comparación tamaños INCORRECTA. Fichero local: {0} Tamaño local: {1} Fichero FTP: {2} Tamaño FTP: {3}", localFileName, locallen, remotefilename, remotelen), "CheckFTPFileSize");
                    }
                    else
                        TraceError(order, string.Format("Error comparación tamaños. El fichero de origen no existe. Fichero: {0}", localFileName), "CheckFTPFileSize");
                }
                catch (Exception ex)
                {
                    TraceException(order, "Comparación tamaños INCORRECTA. Error inesperado comparando tamaños.", ex, "CheckFTPFileSize");
                }

                if (CheckCancelled())
                    return false;

                currentretries++;

                if (!ok)
                    Thread.Sleep(1000);

            } while (!ok && currentretries < maxretries);

            return ok;
        }

        /// <summary>
        /// Deletes, in the current remote folder, the .ixz name derived from the local ZIP (for
        /// example 555.dwn gives 555.ixz). Errors, including a missing file, are ignored.
        /// </summary>
        private void DeletePreviousZIPFile(string zipfilepath)
        {
            string origfile = Path.GetFileName(zipfilepath);
            string destFile = Path.ChangeExtension(origfile, ".ixz");

            try
            {
                ftp.DeleteFile(destFile);
            }
            catch
            {
            }
        }



        /// <summary>
        /// Builds &lt;folder&gt;\&lt;DealerOrderNumber&gt;.dwn, where folder is iofpath unless
        /// usetempdir is set and the system temp folder exists. With deleteold set, an existing
        /// file at that path is deleted first and errors are ignored.
        /// </summary>
        private string GetZipFilePath(string iofpath, IOF3 iof, bool usetempdir, bool deleteold)
        {
            string foldernametozip = iofpath;
            string tempfolder = Path.GetTempPath();
            if (usetempdir)
            {
                if (Directory.Exists(tempfolder))
                    foldernametozip = tempfolder;
            }

            string ret = Path.Combine(foldernametozip, iof.OrderData.DealerOrderNumber + ".dwn");
            if (deleteold && File.Exists(ret))
            {
                try
                {
                    File.Delete(ret);
                }
                catch
                {
                }
            }
            return ret;
        }

       

        #endregion
        #region Metodos para guardar los ficheros en un ZIP local

        private void OnZipFile_ZipEnd(object sender, ZipEventArgs args)
        {
        }

        private void OnZipFile_ZipStart(object sender, ZipEventArgs args)
        {
        }

        /// <summary>
        /// Event zip entry
        /// </summary>
        /// <param name="sender">Who send the event</param>
        /// <param name="args">Event arguments</param>
        /// <remarks>When zip one file lanzar event that reports the thumbnail stream. No establece el campo FileName de la clase FileToSend del objeto OrderData</remarks>
        private void OnZipFile_ZipEntry(object sender, ZipEventArgs args)
        {
            // Entries without a stream produce neither a thumbnail nor prepare progress.
            if (args.Stream == null)
                return;

            CreateThumbnail(args.FilePath, args.Stream);

            // Zipping progress is reported as PrepareProgress, because the ZIP is built inside
            // PrepareToSend.
            SendEvent_PrepareProgress(args.ProgressPercent);
        }

        /// <summary>
        /// Crea un archivo ZIP local del pedido
        /// </summary>
        /// <param name="zipFilePath">Ruta del archivo ZIP.</param>
        /// <param name="strFilesToSend">Array de archivos que se meterán en el ZIP.</param>
        /// <returns>true si ha tenido éxito.</returns>
        private bool CreateLocalZIPFile(string zipFilePath, string[] strFilesToSend, bool usetempdir, bool deleteold, bool deletesourcefiles, out string mes)
        {
            // Builds the ZIP in the system temp folder under the final file name and copies it to
            // zipFilePath only after zipping succeeded. PrepareToSend then treats an existing
            // zipFilePath as reusable. A stale temp file is deleted first, and a failed zip
            // deletes the partial temp file and sets mes to the translated
            // SendOrderErrorEnvio_CannotZIP text.
            mes = "";

            ZipFile zipper = new ZipFile();
            zipper.ZipStart += new ZipStartEventHandler(OnZipFile_ZipStart);
            zipper.ZipEntry += new ZipEntryEventHandler(OnZipFile_ZipEntry);
            zipper.ZipEnd += new ZipEndEventHandler(OnZipFile_ZipEnd);

            string tempfolder = Path.GetTempPath();
            string tmpzipfilepath = Path.Combine(tempfolder, Path.GetFileName(zipFilePath));
            if (File.Exists(tmpzipfilepath))
                try
                {
                    File.Delete(tmpzipfilepath);
                }
                catch { }

            if (!zipper.doZipWithEvents(strFilesToSend, tmpzipfilepath, "ZIP_PASSWORD_PLACEHOLDER"))
            {
                TraceError(orderData.Order, "Ha ocurrido un error al crear el ZIP", "CreateLocalZIPFile");
                if (File.Exists(tmpzipfilepath))
                    try
                    {
                        File.Delete(tmpzipfilepath);
                    }
                    catch
                    {
                    }
                mes = translator.Literal("SendOrderErrorEnvio_CannotZIP");

                return false;
            }

            try
            {
                // File.Copy without overwrite throws if zipFilePath already exists. The exception
                // is traced and false is returned with mes left empty.
                File.Copy(tmpzipfilepath, zipFilePath);
            }
            catch (Exception Ex)
            {

                TraceException(orderData.Order, Ex, "CreateLocalZIPFile");
                return false;
            }

            if (File.Exists(tmpzipfilepath))
                try
                {
                    File.Delete(tmpzipfilepath);
                }
                catch
                {
                }

            // Source files are deleted one by one, only after the copy has succeeded; delete
            // errors are ignored.
            if (deletesourcefiles)
            {
                foreach (string strFilename in strFilesToSend)
                    try
                    {
                        File.Delete(strFilename);
                    }
                    catch { }
            }

            return true;
        }




        #endregion
	}
}
