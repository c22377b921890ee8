/*
 * Shared groundwork for FTP order senders, whose subclasses supply the progress and status events.
 * A sender calls CreateFTP before InitializeFTP, because InitializeFTP writes the laboratory's
 * server and account into the client that CreateFTP makes. orderData must be set before
 * CheckOrderIntegrity or CreateThumbnail, since both read its order and write back to it. An
 * integrity failure is traced, stored in orderData and reported as an ERROR status. A thumbnail
 * goes into orderData.Statistics before SendEvent_ImageLoaded is raised. Every trace line carries
 * the order's dealer number.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using fenvavik.OrderModel;
using fenvavik.utils.FTP;
using fenvavik.utils.IOF3;
using fenvavik.utils.MultiLanguage;

namespace fenvavik.iDesk.iDeskSendOrderManager
{
    /// <summary>
    /// What the FTP order senders share: the FTP client set up for the laboratory, the check of
    /// the order folder against its IOF, the list of files to send, the thumbnail of the file in
    /// transfer and the trace. The senders raise the events.
    /// </summary>
    public abstract class BaseFTPOrderSender
    {
        /// <summary>
        /// Both names are passed to IxTrace with each trace entry.
        /// </summary>
        private const string FILE_NAME = "BaseFTPOrderSender.cs";
        private const string CLASS_NAME = "BaseFTPOrderSender";
        /// <summary>
        /// Longest side of the thumbnail, in pixels.
        /// </summary>
        private const int THUMBNAIL_SIZE = 160;

        protected DiccionarioPlus translator;
        protected BaseFTP ftp = null;
        /// <summary>
        /// CreateFTP takes the type as a parameter and does not read this field.
        /// </summary>
        protected enumFTPType ftptype = enumFTPType.FTP;
        protected Laboratory laboratory = null;
        /// <summary>
        /// Read by CheckOrderIntegrity, IntegrityError and CreateThumbnail, so it must be set
        /// before any of them runs.
        /// </summary>
        protected SendOrderData orderData = null;

        protected BaseFTPOrderSender(DiccionarioPlus translator)
        {
            this.translator = translator;
        }

        /// <summary>
        /// CreateFTP attaches this to the client's upload progress.
        /// </summary>
        protected abstract void OnFTP_UploadFile(object sender, FTPProgressEventArgs args);
        protected abstract void SendEvent_Status(SendStep step);
        protected abstract void SendEvent_Status();
        protected abstract void SendEvent_Cancelled();
        protected abstract void SendEvent_PrepareProgress(double progresspercent);
        protected abstract void SendEvent_Progress();
        protected abstract void SendEvent_ImageLoaded();

        /// <summary>
        /// A plain or a secure FTP client, reporting its upload progress to OnFTP_UploadFile.
        /// </summary>
        protected void CreateFTP(enumFTPType ftptype)
        {
            // Any type other than SECURE gives a standard client.
            if (ftptype == enumFTPType.SECURE)
                ftp = new SecureFTP();
            else
                ftp = new StandardFTP();
            // Each call builds a new client, and the handler is attached to that new one.
            ftp.UploadFile += new FTPUploadProgressEventHandler(OnFTP_UploadFile);
        }

        /// <summary>
        /// The laboratory's FTP server and account.
        /// </summary>
        protected void InitializeFTP(Laboratory laboratory)
        {
            // Throws on a null ftp, so CreateFTP must have run first.
            ftp.Host = laboratory.LaboratoryFtpAddress;
            ftp.User = laboratory.LaboratoryFtpUser;
            ftp.Password = laboratory.LaboratoryFtpPassword;
            ftp.Port = laboratory.LaboratoryPort;
        }

        /// <summary>
        /// The files of the order folder (images and iof.xml).
        /// </summary>
        protected string[] GetOrderFilesToSend(Order order)
        {
            // Only files at the top level of the order folder are returned, of any type, sorted by
            // path.
            string[] files = Directory.GetFiles(order.IOFPath);
            Array.Sort(files);
            return files;
        }

        /// <summary>
        /// The order folder must exist with its IOF; checkfiles: every picture the IOF names is in
        /// the folder with its size, and the folder holds no other XML than the IOF.
        /// On failure the error is set and reported.
        /// </summary>
        protected bool CheckOrderIntegrity(bool checkfiles)
        {
            Order order = orderData.Order;
            // A missing folder, or an IOF that was never loaded, fails even when checkfiles is
            // false.
            if (!Directory.Exists(order.IOFPath) || orderData.IOF == null)
                return IntegrityError(SendErrorCode.FILE_NOT_FOUND, order.IOFPath);
            if (!checkfiles)
                return true;

            // The extension is compared without case. More than one XML fails, while none passes
            // this step.
            int xmls = 0;
            foreach (string file in Directory.GetFiles(order.IOFPath))
                if (String.Compare(Path.GetExtension(file), ".xml", true) == 0)
                    xmls++;
            if (xmls > 1)
                return IntegrityError(SendErrorCode.MORE_THANONE_XML, order.IOFPath);

            int checkedfiles = 0;
            ArrayList frames = orderData.IOF.OrderData.FrameList;
            foreach (fenvavik.utils.IOF.Frame frame in frames)
            {
                // A null ImageID combines to the folder itself, which File.Exists reports as
                // missing.
                string file = Path.Combine(order.IOFPath, frame.ImageID ?? "");
                if (!File.Exists(file))
                    return IntegrityError(SendErrorCode.FILE_NOT_FOUND, file);
                // A FileSize of zero or less skips the size check. A size mismatch is also
                // reported as FILE_NOT_FOUND.
                if (frame.FileSize > 0 && new FileInfo(file).Length != frame.FileSize)
                    return IntegrityError(SendErrorCode.FILE_NOT_FOUND, file);
                checkedfiles++;
                // Progress as a percentage: the third of four frames gives 75.0. With no frames
                // the loop never runs, so there is no event and no division.
                SendEvent_PrepareProgress(checkedfiles * 100.0 / frames.Count);
            }
            return true;
        }

        /// <summary>
        /// Returns false so that callers can return its result directly as the check's outcome.
        /// </summary>
        private bool IntegrityError(SendErrorCode code, string detail)
        {
            TraceError(orderData.Order, "Pedido incompleto: " + code.ToString() + " " + detail, "CheckOrderIntegrity");
            orderData.SetError(code, detail, null);
            SendEvent_Status(SendStep.ERROR);
            return false;
        }

        /// <summary>
        /// Thumbnail of the picture about to be sent, for the view; other files have none.
        /// </summary>
        protected void CreateThumbnail(string filepath)
        {
            // A file that cannot be opened is traced and swallowed, leaving no thumbnail and
            // raising no event.
            try
            {
                using (FileStream stream = File.OpenRead(filepath))
                {
                    CreateThumbnail(filepath, stream);
                }
            }
            catch (Exception ex)
            {
                TraceException(orderData.Order, ex, "CreateThumbnail");
            }
        }

        /// <summary>
        /// The stream belongs to the caller and is not closed here.
        /// </summary>
        protected void CreateThumbnail(string filepath, Stream stream)
        {
            string ext = Path.GetExtension(filepath).ToLower();
            // The extension is lowered before the test, so ".JPG" passes. Other files return
            // without an event.
            if (ext != ".jpg" && ext != ".jpeg" && ext != ".png" && ext != ".bmp" && ext != ".tif" && ext != ".tiff")
                return;
            try
            {
                Image thumbnail;
                using (Image image = Image.FromStream(stream))
                {
                    // Shrinks the longest side to 160: 3200x2400 gives a scale of 0.05 and a
                    // 160x120 thumbnail. The scale is capped at 1, so small images keep their
                    // size. Math.Max keeps each side at least 1 pixel.
                    double scale = Math.Min(1.0, (double)THUMBNAIL_SIZE / Math.Max(image.Width, image.Height));
                    thumbnail = new Bitmap(image, Math.Max(1, (int)(image.Width * scale)), Math.Max(1, (int)(image.Height * scale)));
                }
                // Statistics is created only when absent.
                if (orderData.Statistics == null)
                    orderData.Statistics = new ProgressStatistics();
                orderData.Statistics.Image = thumbnail;
                SendEvent_ImageLoaded();
            }
            catch (Exception ex)
            {
                // An image that fails to decode is traced and raises no event.
                TraceException(orderData.Order, ex, "CreateThumbnail");
            }
        }

        #region Trace methods
        protected void TraceLog(Order order, string message, string functionname)
        {
            // Debug level. "??" stands in for the number when the order is null.
            fenvavik.utils.Diagnostic.IxTrace.Write("SendOrder", "Envio pedido[" + ((order != null) ? order.DealerOrderNumber : "??") + "]: " + message,
                fenvavik.utils.Diagnostic.TraceLevel.Debug,
                fenvavik.utils.Diagnostic.TraceType.Info, FILE_NAME, functionname, CLASS_NAME);
        }

        protected void TraceError(Order order, string message, string functionname)
        {
            fenvavik.utils.Diagnostic.IxTrace.Write("SendOrder", "Envio pedido[" + ((order != null) ? order.DealerOrderNumber : "??") + "]: ¡ERROR!: " + message,
                fenvavik.utils.Diagnostic.TraceLevel.Error,
                fenvavik.utils.Diagnostic.TraceType.Error, FILE_NAME, functionname, CLASS_NAME);
        }

        protected void TraceException(Order order, Exception ex, string functionname)
        {
            // Same entry as the overload below, with an empty message.
            TraceException(order, "", ex, functionname);
        }

        protected void TraceException(Order order, string message, Exception ex, string functionname)
        {
            // Writes the message, a line break and the full exception text, including its stack
            // trace.
            fenvavik.utils.Diagnostic.IxTrace.Write("SendOrder", "Envio pedido[" + ((order != null) ? order.DealerOrderNumber : "??") + "]: ¡EXCEPCION!: " + message + "\r\n" + ex.ToString(),
                fenvavik.utils.Diagnostic.TraceLevel.Error,
                fenvavik.utils.Diagnostic.TraceType.Error, FILE_NAME, functionname, CLASS_NAME);
        }
        #endregion
    }
}
