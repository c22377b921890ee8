/*
 * Sends one order to a laboratory server as a single compressed archive, and supplies helpers that
 * the order-sending control uses to rebuild its buttons and to describe order states.
 * EnviarZIPOrder drives the whole path. It checks the order folder and loads iof.xml. It builds
 * the .dwn archive through CheckIntegrity and CreateLocalZIPFile unless the archive already
 * exists. It then uploads over the shared ftp connection, verifies the remote size with
 * CheckFTPFileSize, calls SendOrderEMail and EndOrder, and renames the remote archive to .ixz. The
 * fields myOrderToSend, ftp and strErrorText are shared across these methods, and
 * CancelCurrentOrder is polled between network steps. The remaining methods map status IDs and
 * payment methods to localized texts, and build a standalone FTP client from the laboratory
 * settings.
 */
using System;
using System.Resources;

using System.Windows.Forms;
using System.IO;
using System.Data;
using System.Data.OleDb;
using System.Net;
using System.Xml.XPath;
using System.Xml.Serialization;
using System.Threading;
using System.Drawing;

using fenvavik.ODBDManager.Status;
using fenvavik.CommonControls;
using fenvavik.utils.MultiLanguage;
using fenvavik.utils.FileManagement;
using fenvavik.utils.FTP;
using fenvavik.OrderModel;
using fenvavik.OrderWebServices;
using fenvavik.utils;
using FenvavikUtils;
using fenvavik.utils.IOF3;
using fenvavik.utils.ZipArchive;
using fenvavik.iDesk;
using Infragistics.Win.Misc;
using fenvavik.iDesk.iDeskSendOrderManager.Localization;
using M = ActiveUp.Mail;

namespace fenvavik.iDesk.iDeskSendOrderManager
{
    public partial class SendOrderManagerControlNew : fenvavikForm
    {

        #region SendOrderZip

        /// <summary>
        /// Performs one complete send attempt for pOrder and reports problems through status text,
        /// the error button and trace calls rather than by throwing. On success it invokes g with
        /// true; when an exception escapes after iof.xml was loaded it invokes d with false. Early
        /// returns from the folder check, the XML count check, integrity or compression failures,
        /// cancellation and a size mismatch invoke neither callback.
        /// </summary>
        private void EnviarZIPOrder(fenvavik.OrderModel.Order pOrder)
        {
            string strZipFilePath = "";
            fenvavik.utils.IOF3.IOF3 oIof = null;

            try
            {
                // This is raised before any check, so it stays set even when one of the early
                // returns below ends the attempt.
                somethingtosend = true;

                // do noy do anything if the directory does not exists
                if (!Directory.Exists(pOrder.IOFPath))
                {
                    return;
                }


                // The folder listing is taken before compression. CreateLocalZIPFile later deletes
                // the source files, so this array is what still holds the original file count
                // shown in the progress labels.
                string[] strFilesToSendWithExtraS = Directory.GetFiles(pOrder.IOFPath);

                // there must be exactly one xml file
                if (Directory.GetFiles(pOrder.IOFPath, "*" + ".xml").Length != 1)
                {
                    // A count of zero XML files also lands here. Only a trace is written, so the
                    // status text and error button keep whatever they showed before.
                    TraceError(pOrder, "No se puede mandar el pedido porque hay más de 2 ficheros XML en la carpeta: " + pOrder.IOFPath, "EnviarZIPOrder");
                    return;
                }

                SetStatusText(translator.Literal("SendOrderRegistrandoPedido"));

                UnSetErrorButton();

                // The shared myOrderToSend is moved to ENVIANDO_AL_LABORATORIO only when it is not
                // already in that state, so a retry of an order that is already sending does not
                // set the status twice.
                if (myOrderToSend.StatusID != Convert.ToInt32(fenvavik.ODBDManager.Status.enumStatus.ENVIANDO_AL_LABORATORIO))
                    SetOrderStatus(ref myOrderToSend, Convert.ToInt32(fenvavik.ODBDManager.Status.enumStatus.ENVIANDO_AL_LABORATORIO));

                SetStatusText(translator.Literal("SendOrderPreparando"));

                // copy the current directors to some place we can do a check if anything goes wrong - "Historial"
                HistorialDirectorios();

                // SEMANTIC CHECKING - \\

                // check directory Integrity
                oIof = fenvavik.utils.IOF3.IOF3Manager.Load(pOrder.IOFPath + "\\iof.xml");

                // check that the files that can't be missing are here
                string[] strFilesToSend = GetOrderFilesToSend(pOrder);

                // construir la ruta del zip
                strZipFilePath = GetZipFilePath(pOrder.IOFPath, oIof, false, false);
                // The path is <order folder>\<DealerOrderNumber>.dwn. An archive left by an
                // earlier attempt is reused unchanged. The integrity check and compression run
                // only when it is absent, because a successful compression deletes the source
                // files they would need.
                if (!File.Exists(strZipFilePath))
                {
                    // Carries the localized reason back from CheckIntegrity or CreateLocalZIPFile;
                    // it is copied into strErrorText for the error button.
                    string strMes = "";

                    // test files just in a single point
                    if (!CheckIntegrity(strFilesToSend, ref strMes))
                    {
                        TraceError(pOrder, "Envio ZIP FTP -> Integridad: Faltan ficheros del pedido. Detalle: " + strMes, "EnviarZIPOrder");

                        SetStatusText(translator.Literal("SendOrderErrorEnvio"));

                        strErrorText = strMes;
                        SetErrorButton();

                        return;
                    }

                    // The flags are usetempdir false, deleteold false and deletesourcefiles true.
                    // After the archive is copied into the order folder, the listed source files
                    // are deleted, leaving the .dwn file as the only thing to upload.
                    if (!CreateLocalZIPFile(strZipFilePath, strFilesToSend, false, false, true, ref strMes))
                    {
                        TraceError(pOrder, "Envio ZIP FTP -> Error al crear el ZIP. Detalle: " + strMes, "EnviarZIPOrder");

                        SetStatusText(translator.Literal("SendOrderErrorEnvio"));

                        strErrorText = strMes;
                        SetErrorButton();

                        return;
                    }
                }

                // Cancellation is offered only from here until the upload ends. The finally block
                // clears the flag on every exit, including the early returns taken on
                // cancellation.
                CanCancelOrder = true;

                // create FTP and connect it
                SetStatusText(translator.Literal("SendOrderConectandoServidor"));

                // the current order can be cancelled
                // if CANCEL has been hitted, so we DON'T DO FTP.Connect
                if (CancelCurrentOrder())
                    return;

                // Each network step is bracketed by CancelCurrentOrder checks so a cancel takes
                // effect before the next step. A return there skips the status updates and
                // callbacks; only the finally block still runs.
                ftp.Connect();

                if (CancelCurrentOrder())
                    return;

                ftp.ChangeDir(".");

                if (CancelCurrentOrder())
                    return;

                DirectoryInfo currentdir = new DirectoryInfo(pOrder.IOFPath);
                try
                {
                    SetStatusText(translator.Literal("SendOrderCreandoDirectorio") + " " + currentdir.Name);
                    // Any error is ignored so that a folder left on the server by an earlier
                    // attempt does not stop the send; the ChangeDir that follows works in either
                    // case.
                    ftp.MakeDir("./" + currentdir.Name);
                }
                catch { }

                ftp.ChangeDir("./" + currentdir.Name);

                if (CancelCurrentOrder())
                    return;

                // The progress labels are reset for this order. The file count shown comes from
                // the listing taken before compression.
                SetOrderText(currentdir.Name);
                SetSendFilesText(strFilesToSendWithExtraS.Length.ToString());
                SetSentFilesText("0");
                SetProgressFile(0);

                // delete the zippedfile from an previous try
                DeletePreviousZIPFile(strZipFilePath);

                // The first upload resumes a partial remote file. On any exception the error is
                // shown, the connection is reopened, and the whole archive is uploaded again with
                // resume off. A failure in that retry propagates to the outer catch.
                try
                {
                    SetStatusText(string.Format(translator.Literal("SendOrderEnviandoPedido"), oIof != null ? oIof.OrderData.DealerOrderNumber : ""));

                    SetStatusSendingFileName(strZipFilePath);

                    if (CancelCurrentOrder())
                        return;

                    TraceLog(myOrderToSend, "Empieza el envio del fichero: " + strZipFilePath + " Resume=true", "EnviarZIPOrder");

                    // With resume true, the upload continues a partial file of the same name that
                    // a previous attempt left on the server.
                    ftp.Upload(strZipFilePath, true /*resume*/);

                    if (CancelCurrentOrder())
                        return;
                }
                catch (System.Exception exp)
                {
                    SetStatusText(translator.Literal("SendOrderErrorEnvio"));

                    strErrorText = exp.ToString();
                    SetErrorButton();
                    SetProgressFile(0);
                    System.Windows.Forms.Application.DoEvents();

                    // the current order can be cancelled
                    // if CANCEL has been hitted, so we DON'T DO FTP.Connect
                    if (CancelCurrentOrder())
                        return;

                    // A new connection is opened because the session may be unusable after the
                    // failed transfer; the working directory is then set back to the order folder.
                    ftp.Connect();
                    ftp.ChangeDir("./" + currentdir.Name);

                    // The timeout is set on the shared ftp object, so it stays in effect for every
                    // later call that uses it.
                    ftp.Timeout = 10000;
                    SetStatusSendingFileName(strZipFilePath);

                    if (CancelCurrentOrder())
                        return;

                    TraceLog(myOrderToSend, "Empieza el envio del fichero: " + strZipFilePath + " Resume=false", "EnviarZIPOrder");

                    // With resume false, the upload starts from the beginning, so a partial remote
                    // file from the first attempt is not extended.
                    ftp.Upload(strZipFilePath, false /*resume*/);

                    if (CancelCurrentOrder())
                        return;
                }

                // Once the upload has finished, the order can no longer be cancelled; the steps
                // below run to completion or fail.
                CanCancelOrder = false;

                // un avez que ha terminado de enviar se comprueba el tamaño
                // FALLA EL ENVIO DEL IOF SI NO hay coincidencia de tamaño en los ficheros

                if (!CheckFTPFileSize(pOrder, strZipFilePath))
                {
                    // On a size mismatch the error is shown, the connection closed, the folder
                    // history copied, and the thread waits 5000 ms before returning. The order
                    // stays in ENVIANDO_AL_LABORATORIO and the remote file keeps its .dwn name, so
                    // a later attempt reuses the local archive.
                    SetStatusText(translator.Literal("SendOrderErrorEnvio"));

                    strErrorText = translator.Literal("SendOrderErrorEnvio");
                    SetErrorButton();
                    SetProgressFile(0);
                    System.Windows.Forms.Application.DoEvents();

                    ftp.Close();
                    HistorialDirectorios();

                    System.Threading.Thread.Sleep(5000);

                    return;
                }

                // Progress reaches 90 after the verified upload, 95 after a successful email step
                // and 100 at the end.
                SetProgressFile(90);



                // EndOrder runs only when the email step returns true. Whatever either of them
                // returns, execution continues to the rename and to the PEDIDO_FINALIZADO status
                // change below; only an exception from them diverts to the outer catch.
                if (SendOrderEMail(pOrder))
                {
                    SetProgressFile(95);
                    if (EndOrder(pOrder, oIof))
                    {
                        SetStatusText(translator.Literal("SendOrderPedidoEnviado"));
                    }
                }

                // This is the bare file name with its .dwn extension. The server's working
                // directory is already the order folder, and the .ixz name it is renamed to is the
                // one DeletePreviousZIPFile removes before an upload.
                string strNoExtFilename = System.IO.Path.GetFileName(strZipFilePath);
                string strNewExtFilename = System.IO.Path.ChangeExtension(strNoExtFilename, ".ixz");
                ftp.RenameFile(strNoExtFilename, strNewExtFilename);
                // This sets the order status through ChangeOrderStatus, in addition to the web
                // service call already made in EndOrder.
                ChangeOrderStatus(myOrderToSend, Convert.ToInt32(fenvavik.ODBDManager.Status.enumStatus.PEDIDO_FINALIZADO));

                HistorialDirectorios();

                // Clearing the shared order here means the callback below must take the order
                // number from oIof and not from myOrderToSend.
                myOrderToSend = null;

                // EXTERNAL CALLBACK
                if (g != null)
                    g.Invoke(true, oIof.OrderData.DealerOrderNumber);

                // The sent-files label first shows 1 for the single archive, then, after the
                // connection closes, the number of files packed into it.
                SetSentFilesText("1");
                UnSetErrorButton();
                System.Windows.Forms.Application.DoEvents();

                ftp.Close();

                SetSentFilesText(strFilesToSend.Length.ToString());
                UnSetErrorButton();

                TraceLog(pOrder, "Envio Pedido: pedido enviado correctamente", "EnviarZIPOrder");

                SetProgressFile(100);

            }
            catch (System.Exception exp)
            {
                // Any exception lands here, whether it comes from loading iof.xml, compression,
                // connecting, the retry upload, the email step or the status web services.
                TraceException(pOrder, exp, "EnviarZIPOrder");

                try
                {
                    // Closing is wrapped because the connection may already be broken by the
                    // failure being handled.
                    ftp.Close();
                }
                catch { }

                SetStatusText(translator.Literal("SendOrderErrorConection"));

                strErrorText = exp.ToString();
                SetErrorButton();
                System.Windows.Forms.Application.DoEvents();

                OrderLabManagerError();

                // The calling thread pauses for 10000 ms before the folder history is copied and
                // the failure callback runs.
                System.Threading.Thread.Sleep(10000);
                HistorialDirectorios();


                // d fires only when iof.xml was loaded, because the order number passed to it
                // comes from oIof. Failures before that load invoke no callback.
                if (d != null)
                    if (oIof != null)
                        d.Invoke(false, oIof.OrderData.DealerOrderNumber);
            }
            finally
            {
                // This runs on every exit, including cancellations and early returns, so
                // cancellation is never left enabled after the method ends.
                CanCancelOrder = false;
            }
        }

        /// <summary>
        /// Compares the size of the local ZIP file with the size of the uploaded one
        /// </summary>
        /// <param name="order"></param>
        /// <param name="localFileName"></param>
        /// <returns></returns>
        private bool CheckFTPFileSize(fenvavik.OrderModel.Order order, string localFileName)
        {
            // Returns false only for a confirmed size mismatch or a missing local file. An
            // unavailable remote size (negative) or any exception counts as a pass. Example: local
            // 1048576 and remote 524288 give false; local 1048576 and remote -1 give true.
            try
            {
                TraceLog(order, string.Format("Fichero enviado correctamente al FTP se va a comprobar tamaño fichero Fichero: {0}", localFileName), "CheckFTPFileSize");

                if (File.Exists(localFileName))
                {
                    long localFileNameSize = new FileInfo(localFileName).Length;
                    string remoteName = Path.GetFileName(localFileName);
                    // Only the file name is passed, because EnviarZIPOrder has already changed the
                    // working directory to the order folder.
                    long remoteFileNameSize = ftp.GetFileSize(remoteName);

                    // the size of the remote file could not be retrieved
                    if (remoteFileNameSize < 0)
                    {
                        TraceLog(order, string.Format("No se ha podido obtener el tamaño del fichero del FTP " +
                                                            "se ignora la comprobación (¿Función no disponible)?. Fichero local: {0} Tamaño local: {1} Fichero FTP: {2} Tamaño FTP: {3}",
                                                            localFileName, localFileNameSize, remoteName, remoteFileNameSize), "CheckFTPFileSize");
                        // A negative remote size is logged and treated as success, so servers that
                        // cannot report a size do not block the send.
                        return true;
                    }

                    if (localFileNameSize == remoteFileNameSize)
                    {
                        // OK continue - GOOD
                        TraceLog(order, string.Format("Comparación tamaños correcta. Fichero: {0} Tamaño: {1}", localFileName, localFileNameSize), "CheckFTPFileSize");
                        return true;
                    }
                    else
                    {
                        TraceError(order, string.Format("Comparación tamaños INCORRECTA. Fichero local: {0} Tamaño local: {1} Fichero FTP: {2} Tamaño FTP: {3}",
                                                            localFileName, localFileNameSize, remoteName, remoteFileNameSize), "CheckFTPFileSize");

                        // ERROR -> files are not equal -> something has goen wrong during FTP sending
                        // Quote from the FTP Help: (When resuming uploads, FtpWebRequest does not make a check to
                        // determine if the file on the server is the same file that is being uploaded. If you are resuming uploading a different
                        // file, the resulting file may be corrupted.)


                        return false;
                    }
                }
                // This is reached only when the local archive no longer exists; execution falls
                // through to the final return false.
                TraceError(order, string.Format("Error comparación tamaños. El fichero de origen no existe. Fichero: {0}", localFileName), "CheckFTPFileSize");
            }
            catch (Exception exp)
            {
                TraceException(order, "Error inesperado comparando tamaños. Se ignora comparación", exp, "CheckFTPFileSize");
                // Any exception during the comparison is logged and the upload is accepted as it
                // is.
                return true;
            }

            return false;
        }

        /// <summary>
        /// Return the full path to the ZIP file
        /// </summary>
        /// <param name="iofpath"></param>
        /// <param name="iof"></param>
        /// <param name="usetempdir"></param>
        /// <param name="deleteold"></param>
        /// <returns></returns>
        private string GetZipFilePath(string iofpath, fenvavik.utils.IOF3.IOF3 iof, bool usetempdir, bool deleteold)
        {
            // Builds <dir>\<DealerOrderNumber>.dwn, where dir is iofpath unless usetempdir is set
            // and the Temp folder exists. Example: iofpath C:\Orders\A12 with order number 4711
            // gives C:\Orders\A12\4711.dwn. EnviarZIPOrder passes false for both flags.
            string strDir = iofpath;
            string strTemPath = System.Environment.GetEnvironmentVariable("Temp");
            if (usetempdir && Directory.Exists(strTemPath))
            {
                strDir = strTemPath;
            }

            string strZip = Path.Combine(strDir, iof.OrderData.DealerOrderNumber + ".dwn");

            if (deleteold && File.Exists(strZip))
            {
                try
                {
                    // A failed delete is ignored, so the returned path can still point at an
                    // existing file.
                    File.Delete(strZip);
                }
                catch { }
            }

            return strZip;
        }

        private void DeletePreviousZIPFile(string zipfilepath)
        {
            // Takes the archive name without its folder and swaps .dwn for .ixz. The name is
            // relative to the server's working directory, which must already be the order folder.
            string strNoExtFilename = System.IO.Path.GetFileName(zipfilepath);
            string strNewExtFilename = System.IO.Path.ChangeExtension(strNoExtFilename, ".ixz");

            try
            {
                // Errors are ignored, for instance when no renamed archive from a previous attempt
                // exists on the server.
                ftp.DeleteFile(strNewExtFilename);
            }
            catch
            {
            }
        }

        private bool CreateLocalZIPFile(string zipFilePath, string[] strFilesToSend, bool usetempdir, bool deleteold, bool deletesourcefiles, ref string mes)
        {
            // Builds the archive in the Temp folder, copies it to zipFilePath, removes the
            // temporary copy and optionally deletes the sources. It returns false with a localized
            // mes when compression fails.
            mes = "";

            fenvavik.utils.ZipFile oZip = new fenvavik.utils.ZipFile();

            // the path where the ZIP is going to be built (temporal)
            string strTemPath = System.Environment.GetEnvironmentVariable("Temp");
            string zipFilePathLocal = Path.Combine(strTemPath, Path.GetFileName(zipFilePath));

            // Any stale archive of the same name in Temp is removed first so the new archive is
            // built from scratch.
            if (File.Exists(zipFilePathLocal))
            {
                try
                {
                    File.Delete(zipFilePathLocal);
                }
                catch { }
            }

            // On a failed compression, the partial temporary archive is removed and the localized
            // cannot-zip message is returned through mes.
            if (!oZip.doZipWithPass(strFilesToSend, zipFilePathLocal, "ZIP_PASSWORD_PLACEHOLDER"))
            {
                TraceError(myOrderToSend, "Ha ocurrido un error al crear el ZIP", "CreateLocalZIPFile");
                if (File.Exists(zipFilePathLocal))
                {
                    try
                    {
                        File.Delete(zipFilePathLocal);
                    }
                    catch { }
                }
                mes = translator.Literal("SendOrderErrorEnvio_CannotZIP");
                return false;
            }

            // MISSION ACCOMPLISHED - COPY THE FILE TO THE REAL DIRECTORY

            try
            {
                // File.Copy is called without overwrite and throws if zipFilePath already exists.
                // EnviarZIPOrder calls this only when that file is absent. On a copy failure the
                // method returns false with mes still empty, and the temporary archive is left in
                // Temp.
                File.Copy(zipFilePathLocal, zipFilePath);
            }

            catch (Exception exp)
            {
                TraceException(myOrderToSend, exp, "CreateLocalZIPFile");
                return false;
            }

            if (File.Exists(zipFilePathLocal))
            {
                try
                {
                    File.Delete(zipFilePathLocal);
                }
                catch { }
            }

            // The files have been packaged- DELETE THE SOURCE FILES

            if (deletesourcefiles)
            {
                // Deletion errors are ignored one file at a time, so some sources may remain while
                // the method still returns true.
                foreach (string strFile in strFilesToSend)
                {
                    try
                    {
                        File.Delete(strFile);
                    }
                    catch { }
                }
            }
            return true;
        }

        /// <summary>
        /// The files that can't be missing must be there in order to do the sending
        /// </summary>
        /// <returns></returns>
        private bool CheckIntegrity(string[] filestosend, ref string message)
        {
            // CHECK FILES!
            foreach (string file in filestosend)
            {
                // Stops at the first missing path and names it in message. An empty array passes
                // and returns true.
                if (!File.Exists(file))
                {
                    message = string.Format(translator.Literal("SendOrderErrorEnvio_CannotFindFile"), file);
                    return false;
                }
            }

            return true;
        }


        /// <summary>
        /// Send the email and return true if the email is sended
        /// </summary>
        /// <param name="pOrder"></param>
        /// <returns></returns>
        private bool SendOrderEMail(fenvavik.OrderModel.Order pOrder)
        {
            // Returns true when automatic email is disabled or when the web service reports
            // success, and false when it reports failure. Exceptions are traced and rethrown to
            // EnviarZIPOrder's outer catch. The order number sent comes from myOrderToSend, not
            // from pOrder.
            bool bRes = true;

            if (SendAutomaticOrderEmail)
            {
                TraceLog(pOrder, "INICIO Envio de email al usuario", "SendOrderEMail");
                try
                {
                    TraceLog(pOrder, "Llamada WS: OrderWebServices.sendMail", "SendOrderEMail");
                    if (!ows.sendMail(myOrderToSend.DealerOrderNumber))
                    {
                        TraceError(pOrder, "Llamada a OrderWebServices.sendMail ha devuelto FALSE", "SendOrderEMail");

                        SetStatusText(translator.Literal("MSGNoSendMail"));

                        bRes = false;
                    }
                }
                catch (System.Exception webexp)
                {
                    TraceException(pOrder, webexp, "SendOrderEMail");
                    throw;
                }

                TraceLog(pOrder, "Envio pedido: FIN Enviar eMail pedido resultado: " + bRes.ToString(), "SendOrderEMail");
            }
            else
            {
                TraceLog(pOrder, "Envio email DESACTIVADO", "SendOrderEMail");
            }

            return bRes;
        }

        private bool EndOrder(fenvavik.OrderModel.Order pOrder, fenvavik.utils.IOF3.IOF3 iof)
        {
            // An order already in PEDIDO_FINALIZADO is only traced as an error, and true is still
            // returned. Otherwise the web service changes the status; a false reply gives false
            // and a status message, and exceptions are traced and rethrown.
            bool bRes = true;

            if (myOrderToSend.StatusID != Convert.ToInt32(fenvavik.ODBDManager.Status.enumStatus.PEDIDO_FINALIZADO))
            {
                TraceLog(pOrder, "INICIO Finalizado el pedido", "EndOrder");

                try
                {
                    TraceLog(pOrder, "Llamada WS: OrderWebServices.changeOrderStatus Estado: " + fenvavik.ODBDManager.Status.enumStatus.PEDIDO_FINALIZADO.ToString(), "EndOrder");

                    if (!ows.changeOrderStatus(myOrderToSend.DealerOrderNumber, Convert.ToInt32(fenvavik.ODBDManager.Status.enumStatus.PEDIDO_FINALIZADO)))
                    {
                        TraceError(pOrder, "Finalizando pedido CONEXION WEB SERVICE->changeOrderStatus ", "EndOrder");
                        bRes = false;
                        SetStatusText(translator.Literal("MSGNoCompleteOrder"));
                    }
                }
                catch (System.Exception common_exp)
                {
                    TraceException(pOrder, common_exp, "EndOrder");
                    throw;
                }
            }
            else
            {
                TraceError(pOrder, "Intentando finalizar un pedido con estado incorrecto. Estado: " + myOrderToSend.StatusID, "EndOrder");
            }

            TraceLog(pOrder, "FIN Finalizado pedido resultado: " + bRes.ToString(), "EndOrder");
            return bRes;
        }

        #endregion

        #region General functions

        private void RenewButtons()
        {
            // Replaces the four record buttons with new instances that keep the old locations and
            // sizes. Each new button is given its text, click handler and appearance again, and is
            // added to uGrpBoxRecords.
            System.Drawing.Point drawPointDel;
            System.Drawing.Point drawPointResend;
            System.Drawing.Point drawPointDupl;
            System.Drawing.Point drawPointCancel;
            System.Drawing.Size drawSizeDel;
            System.Drawing.Size drawSizeResend;
            System.Drawing.Size drawSizeDupl;
            System.Drawing.Size drawSizeCancel;
            bool bCancelVisibility;

            // Save the controls properties of the buttons and remove them
            drawPointDel = ButtonDelete.Location;
            drawPointResend = ButtonResend.Location;
            drawPointDupl = btnDuplicateOrder.Location;
            drawPointCancel = btnCancelOrder.Location;
            drawSizeDel = ButtonDelete.Size;
            drawSizeResend = ButtonResend.Size;
            drawSizeDupl = btnDuplicateOrder.Size;
            drawSizeCancel = btnCancelOrder.Size;
            // Only the cancel button's visibility is carried over; the other three are recreated
            // with the default visibility of a new control.
            bCancelVisibility = this.btnCancelOrder.Visible;
            // The old buttons are disposed only after their locations, sizes and visibility have
            // been read, because those values are needed for the replacements.
            this.ButtonResend.Dispose();
            this.ButtonDelete.Dispose();
            this.btnDuplicateOrder.Dispose();
            this.btnCancelOrder.Dispose();

            // Reload the buttons and replace the old ones
            // Delete button

            this.ButtonDelete = new iDeskInfraButtonStyle3(components);
            this.ButtonDelete.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.ButtonDelete.ImageSize = new System.Drawing.Size(40, 24);
            this.ButtonDelete.Location = drawPointDel;
            this.ButtonDelete.Name = "ButtonDelete";
            this.ButtonDelete.ShowFocusRect = false;
            this.ButtonDelete.ShowOutline = false;
            this.ButtonDelete.Size = drawSizeDel;
            this.ButtonDelete.SupportThemes = false;
            this.ButtonDelete.TabIndex = 2;
            this.ButtonDelete.Text = localization.LocaleSendOrderDelete;
            this.ButtonDelete.Click += new System.EventHandler(this.OnButtonDelete_Click);

            // Reprocess/Send button

            this.ButtonResend = new iDeskInfraButtonStyle3(components);
            this.ButtonResend.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.ButtonResend.ImageSize = new System.Drawing.Size(40, 24);
            this.ButtonResend.Location = drawPointResend;
            this.ButtonResend.Name = "ButtonResend";
            this.ButtonResend.ShowFocusRect = false;
            this.ButtonResend.ShowOutline = false;
            this.ButtonResend.Size = drawSizeResend;
            this.ButtonResend.SupportThemes = false;
            this.ButtonResend.TabIndex = 1;
            this.ButtonResend.Text = localization.LocaleSendOrderReprocess;
            this.ButtonResend.Click += new System.EventHandler(this.OnButtonResend_Click);

            // Duplicate button
            this.btnDuplicateOrder = new iDeskInfraButtonStyle3(components);
            this.btnDuplicateOrder.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnDuplicateOrder.ImageSize = new System.Drawing.Size(40, 24);
            this.btnDuplicateOrder.Location = drawPointDupl;
            this.btnDuplicateOrder.Name = "btnDuplicateOrder";
            this.btnDuplicateOrder.ShowFocusRect = false;
            this.btnDuplicateOrder.ShowOutline = false;
            this.btnDuplicateOrder.Size = drawSizeDupl;
            this.btnDuplicateOrder.SupportThemes = false;
            this.btnDuplicateOrder.TabIndex = 2;
            this.btnDuplicateOrder.Text = localization.LocaleDuplicateOrder;
            this.btnDuplicateOrder.Click += new System.EventHandler(this.OnButtonDuplicateOrder_Click);

            // Cancel button
            this.btnCancelOrder = new iDeskInfraButtonStyle3(components);
            this.btnCancelOrder.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnCancelOrder.ImageSize = new System.Drawing.Size(40, 24);
            this.btnCancelOrder.Location = drawPointCancel;
            this.btnCancelOrder.Name = "btnCancelOrder";
            this.btnCancelOrder.ShowFocusRect = false;
            this.btnCancelOrder.ShowOutline = false;
            this.btnCancelOrder.Size = drawSizeCancel;
            this.btnCancelOrder.Visible = bCancelVisibility;
            this.btnCancelOrder.SupportThemes = false;
            this.btnCancelOrder.TabIndex = 2;
            this.btnCancelOrder.Text = localization.LocaleCancelSendOrder;
            this.btnCancelOrder.Click += new System.EventHandler(this.OnButtonCancelOrder_Click);

            // The new buttons are added to uGrpBoxRecords in this order: delete, resend,
            // duplicate, cancel.
            this.uGrpBoxRecords.Controls.Add(this.ButtonDelete);
            this.uGrpBoxRecords.Controls.Add(this.ButtonResend);
            this.uGrpBoxRecords.Controls.Add(this.btnDuplicateOrder);
            this.uGrpBoxRecords.Controls.Add(this.btnCancelOrder);

            // Load Appearances
            this.ButtonResend.LoadAppearance(appearance.AppBtnStyle3Font.getFont(),
                                                      appearance.AppBtnStyle3TextColor.getColor(),
                                                      appearance.AppBtnStyle3TextColorOver.getColor(),
                                                      TryLoadBitmap(appearance.AppBtnStyle3BackgroundImage),
                                                      TryLoadBitmap(appearance.AppBtnStyle1Image_Reprocess),
                                                      TryLoadBitmap(appearance.AppBtnStyle3BackgroundImage),
                                                      TryLoadBitmap(appearance.AppBtnStyle3BackgroundImage_ro));

            this.ButtonDelete.LoadAppearance(appearance.AppBtnStyle3Font.getFont(),
                                          appearance.AppBtnStyle3TextColor.getColor(),
                                          appearance.AppBtnStyle3TextColorOver.getColor(),
                                          TryLoadBitmap(appearance.AppBtnStyle3BackgroundImage),
                                          TryLoadBitmap(appearance.AppBtnStyle3Image_Delete),
                                          TryLoadBitmap(appearance.AppBtnStyle3BackgroundImage),
                                          TryLoadBitmap(appearance.AppBtnStyle3BackgroundImage_ro));

            this.btnDuplicateOrder.LoadAppearance(appearance.AppBtnStyle3Font.getFont(),
                                      appearance.AppBtnStyle3TextColor.getColor(),
                                      appearance.AppBtnStyle3TextColorOver.getColor(),
                                      TryLoadBitmap(appearance.AppBtnStyle3BackgroundImage),
                                      TryLoadBitmap(appearance.AppBtnStyle3Image_Duplicate),
                                      TryLoadBitmap(appearance.AppBtnStyle3BackgroundImage),
                                      TryLoadBitmap(appearance.AppBtnStyle3BackgroundImage_ro));

            this.btnCancelOrder.LoadAppearance(appearance.AppBtnStyle3Font.getFont(),
                                      appearance.AppBtnStyle3TextColor.getColor(),
                                      appearance.AppBtnStyle3TextColorOver.getColor(),
                                      TryLoadBitmap(appearance.AppBtnStyle3BackgroundImage),
                                      TryLoadBitmap(appearance.AppBtnStyle1Image_CancelSendOrder),
                                      TryLoadBitmap(appearance.AppBtnStyle3BackgroundImage),
                                      TryLoadBitmap(appearance.AppBtnStyle3BackgroundImage_ro));
        }

        string GetDirectoryNumFiles(string dirPath)
        {
            // Counts only the files directly in dirPath, without subfolders, formatted with
            // invariant culture. Returns an empty string when the folder is missing or listing it
            // throws.
            try
            {
                if (System.IO.Directory.Exists(dirPath))
                {
                    return System.IO.Directory.GetFiles(dirPath).Length.ToString(System.Globalization.CultureInfo.InvariantCulture);
                }
            }
            catch { }
            return "";
        }

        string GetDirectorySize(string dirPath, out ulong size)
        {
            // On any failure, size stays 0 and an empty string is returned. Otherwise size holds
            // the byte total and the returned text is its formatted form.
            size = 0;
            try
            {
                size = fenvavik.utils.FileManagement.FileManager.GetDirectorySize(dirPath, true);
                return fenvavik.utils.Strings.FormatSize(size, null, 1, true);
            }
            catch { }
            return "";
        }

        bool MustShowOrder(int status, fenvavik.OrderModel.PaymentMethod pm)
        {
            // Hides orders whose status is one of the waiting-for-payment states or 60000. Every
            // other status, including values not listed here, is shown.
            switch (status)
            {
                case (int)fenvavik.ODBDManager.Status.enumStatus.COBRADO_CORRECTAMENTE:
                case (int)fenvavik.ODBDManager.Status.enumStatus.ENVIANDO_AL_LABORATORIO:
                case (int)fenvavik.ODBDManager.Status.enumStatus.CANCELADO:
                case (int)fenvavik.ODBDManager.Status.enumStatus.COBRADO_CON_ERRORES:
                case (int)fenvavik.ODBDManager.Status.enumStatus.AUTORIZADO_CORRECTAMENTE:
                case (int)fenvavik.ODBDManager.Status.enumStatus.AUTORIZACION_DENEGADA:
                case (int)fenvavik.ODBDManager.Status.enumStatus.PEDIDO_FINALIZADO:
                    return true;

                case (int)fenvavik.ODBDManager.Status.enumStatus.LLAMAR_POR_TELEFONO:
                case (int)fenvavik.ODBDManager.Status.enumStatus.LLEGADA_TARJETA:
                case (int)fenvavik.ODBDManager.Status.enumStatus.PAGO_INTERBANCARIO:
                case (int)fenvavik.ODBDManager.Status.enumStatus.TPAY_EN_ESPERA:
                case (int)fenvavik.ODBDManager.Status.enumStatus.TPAY_NOT:
                case (int)fenvavik.ODBDManager.Status.enumStatus.TPAY_CONFIRM:
                case 60000: // cesta
                    return false;

                default:
                    return true;
            }
        }

        string GetStatusInternalDescription(int statusID)
        {
            // Looks the status up by its ID and returns the StatusDescription of the first row.
            // Returns "?" when the query gives no table or no rows.
            System.Data.DataSet tmpDS = oStatusControl.findAllByThisIDsOrderBy(statusID.ToString(), "StatusID", true);

            if ((tmpDS != null) && (tmpDS.Tables.Count > 0) && (tmpDS.Tables[0].Rows.Count > 0))
            {
                return (string)tmpDS.Tables[0].Rows[0]["StatusDescription"];
            }
            return "?";
        }

        string GetSendStatusDescription(int statusID, fenvavik.OrderModel.PaymentMethod pm)
        {
            // For CANCELADO and COBRADO_CORRECTAMENTE, a PAGAR_CARGAR_EN_CD payment gives the
            // not-saved text and any other payment the not-sent text. PEDIDO_FINALIZADO likewise
            // gives saved or sent. A null pm counts as a payment other than CD, and unlisted
            // statuses give the generic error text.
            switch (statusID)
            {
                case (int)fenvavik.ODBDManager.Status.enumStatus.CANCELADO:
                    if ((pm != null) && (pm.PaymentType == OrderModel.PaymentMethod.enumPaymentMethod.PAGAR_CARGAR_EN_CD))
                    {
                        return localization.LocaleSendOrderNotSaved;
                    }
                    return localization.LocaleSendOrderNotSended;
                case (int)fenvavik.ODBDManager.Status.enumStatus.COBRADO_CORRECTAMENTE:
                    if ((pm != null) && (pm.PaymentType == OrderModel.PaymentMethod.enumPaymentMethod.PAGAR_CARGAR_EN_CD))
                    {
                        return localization.LocaleSendOrderNotSaved;
                    }
                    return localization.LocaleSendOrderNotSended;
                case (int)fenvavik.ODBDManager.Status.enumStatus.COBRADO_CON_ERRORES:
                    return localization.LocaleSendOrderNotSended;
                case (int)fenvavik.ODBDManager.Status.enumStatus.AUTORIZADO_CORRECTAMENTE:
                    return localization.LocaleSendOrderNotSended;
                case (int)fenvavik.ODBDManager.Status.enumStatus.AUTORIZACION_DENEGADA:
                    return localization.LocaleSendOrderNotSended;
                case (int)fenvavik.ODBDManager.Status.enumStatus.ENVIANDO_AL_LABORATORIO:
                    return localization.LocaleSendOrderSending;
                case (int)fenvavik.ODBDManager.Status.enumStatus.PEDIDO_FINALIZADO:
                    if ((pm != null) && (pm.PaymentType == OrderModel.PaymentMethod.enumPaymentMethod.PAGAR_CARGAR_EN_CD))
                    {
                        return localization.LocaleSendOrderSaved;
                    }
                    return localization.LocaleSendOrderSended;
                default:
                    return localization.LocaleSendOrderError2;
            }
        }

        string GetPaidStatusDescription(int statusID, fenvavik.OrderModel.PaymentMethod pm)
        {
            // A null pm gives the error text. Payment types other than PAGAR_AL_CONFIRMAR ignore
            // statusID and map straight to their own text. Under PAGAR_AL_CONFIRMAR, the three
            // waiting states and any unlisted status break out to the error text; for example,
            // AUTORIZACION_DENEGADA gives the paid-denied text.
            if (pm == null)
            {
                return localization.LocaleSendOrderError2;
            }

            switch (pm.PaymentType)
            {
                case OrderModel.PaymentMethod.enumPaymentMethod.PAGAR_AL_CONFIRMAR:
                    switch (statusID)
                    {
                        case (int)fenvavik.ODBDManager.Status.enumStatus.LLAMAR_POR_TELEFONO:
                            break;
                        case (int)fenvavik.ODBDManager.Status.enumStatus.LLEGADA_TARJETA:
                            break;
                        case (int)fenvavik.ODBDManager.Status.enumStatus.PAGO_INTERBANCARIO:
                            break;
                        case (int)fenvavik.ODBDManager.Status.enumStatus.CANCELADO:
                            return localization.LocaleSendOrderPaidCancelled;
                        case (int)fenvavik.ODBDManager.Status.enumStatus.ENVIANDO_AL_LABORATORIO:
                            return localization.LocaleSendOrderPaid;
                        case (int)fenvavik.ODBDManager.Status.enumStatus.COBRADO_CORRECTAMENTE:
                            return localization.LocaleSendOrderPaid;
                        case (int)fenvavik.ODBDManager.Status.enumStatus.COBRADO_CON_ERRORES:
                            return localization.LocaleSendOrderNotPaid;
                        case (int)fenvavik.ODBDManager.Status.enumStatus.AUTORIZADO_CORRECTAMENTE:
                            return localization.LocaleSendOrderPaidAutorized;
                        case (int)fenvavik.ODBDManager.Status.enumStatus.AUTORIZACION_DENEGADA:
                            return localization.LocaleSendOrderPaidDennied;
                        case (int)fenvavik.ODBDManager.Status.enumStatus.PEDIDO_FINALIZADO:
                            return localization.LocaleSendOrderPaid;
                    }
                    break;
                case OrderModel.PaymentMethod.enumPaymentMethod.PAGAR_EN_CAJA:
                    return localization.LocaleSendPaidPAGAR_EN_CAJA;
                case OrderModel.PaymentMethod.enumPaymentMethod.PAGAR_A_LA_ENTREGA:
                    return localization.LocaleSendPaidPAGAR_A_LA_ENTREGA;
                case OrderModel.PaymentMethod.enumPaymentMethod.PAGAR_TARJETA_MONEDERO:
                    return localization.LocaleSendPaidPAGAR_TARJETA_MONEDERO;
                case OrderModel.PaymentMethod.enumPaymentMethod.PAGAR_CONTRA_REEMBOLSO:
                    return localization.LocaleSendPaidPAGAR_CONTRA_REEMBOLSO;
                case OrderModel.PaymentMethod.enumPaymentMethod.PAGAR_CUENTA_BANCARIA:
                    return localization.LocaleSendPaidPAGAR_CUENTA_BANCARIA;
                case OrderModel.PaymentMethod.enumPaymentMethod.PAGAR_CARGAR_EN_CUENTA:
                    return localization.LocaleSendPaidPAGAR_CARGAR_EN_CUENTA;
                case OrderModel.PaymentMethod.enumPaymentMethod.PAGAR_CARGAR_EN_CD:
                    return localization.LocaleSendPaidPAGAR_CARGAR_EN_CD;
            }
            return localization.LocaleSendOrderError2;
        }


        /// <summary>
        /// Return the name of the fiscal envelope from the file IOF (the definitive name, since ESD can change this name) or
        /// the name saved in the order if we couldn't retrieve such a name from the file.
        /// </summary>
        /// <param name="order"></param>
        /// <returns></returns>
        private string GetOrderEnvelopeName(fenvavik.OrderModel.Order order)
        {
            // If somehow fails to find the iof file, return the name saved in the order as the doctor planned
            string strEnvelope = order.EnvelopeName;
            // The iof.xml path is built by concatenation with a backslash separator. If the file
            // is missing or fails to load, or reading EnvelopeName throws, the name stored in the
            // order is returned instead.
            string iof = order.IOFPath + "\\iof.xml";
            fenvavik.utils.IOF3.IOF3 oIof = null;

            if (File.Exists(iof))
            {
                try
                {
                    oIof = (fenvavik.utils.IOF3.IOF3)ConfigManager.Load(iof, typeof(fenvavik.utils.IOF3.IOF3));
                    if (oIof != null)
                        strEnvelope = oIof.OrderData.EnvelopeName;
                }
                catch
                { }
            }
            return strEnvelope;
        }

        private fenvavik.utils.FTP.BaseFTP CreateTestFTP()
        {
            // Builds a new client, SecureFTP only for SFTP and StandardFTP for every other value,
            // and fills its connection settings from myLaboratory. It is subscribed to upload
            // progress through OnFTP_UploadFile. The shared ftp field is not touched; the caller
            // owns the returned object.
            fenvavik.utils.FTP.BaseFTP ftp = null;

            switch (ftptype)
            {
                case enumFTPType.FTP:
                    ftp = new fenvavik.utils.FTP.StandardFTP();
                    break;
                case enumFTPType.SFTP:
                    ftp = new fenvavik.utils.FTP.SecureFTP();
                    break;
                default:
                    ftp = new fenvavik.utils.FTP.StandardFTP();
                    break;
            }
            ftp.Host = myLaboratory.LaboratoryFtpAddress;
            ftp.User = myLaboratory.LaboratoryFtpUser;
            ftp.Password = myLaboratory.LaboratoryFtpPassword;
            ftp.Port = myLaboratory.LaboratoryPort;
            ftp.UploadFile += new fenvavik.utils.FTP.FTPUploadProgressEventHandler(OnFTP_UploadFile);
            return ftp;
        }

        #endregion
    }
}
