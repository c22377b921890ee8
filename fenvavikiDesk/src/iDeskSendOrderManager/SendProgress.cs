using System;
using System.Drawing;
using System.IO;
using fenvavik.utils.MultiLanguage;

namespace fenvavik.iDesk.iDeskSendOrderManager
{
    /// <summary>
    /// Figures of the send in progress, read by the view.
    /// </summary>
    public class ProgressStatistics
    {
        /// <summary>Thumbnail of the file being sent.</summary>
        public Image Image;
        public int NumFilesToSend;
        /// <summary>Index of the file being sent.</summary>
        public int ProgressIndex;
        public long BytesPerOrder;
        public long ProgressBytesOrder;
        public double ProgressPercentOrder;
        public double ProgressPercentImage;
        /// <summary>What ProgressPercentImage grew by at the last report.</summary>
        public double ProgressIncrementPercentImage;
        public DateTime StartTime = DateTime.Now;
        public DateTime EndTimeEstimated = DateTime.Now;
        public TimeSpan ElapsedTime;
        public TimeSpan RemainingTime;
        /// <summary>Bytes per millisecond.</summary>
        public double Speed_BytesMS;

        public static string FormatDateTime(DateTime time)
        {
            return time.ToString("HH:mm:ss");
        }

        /// <summary>In KB/s.</summary>
        public static string FormatSpeed(double bytesPerMs)
        {
            return String.Format("{0:0.0} KB/s", bytesPerMs * 1000 / 1024);
        }

        public static string FormatBytes(long bytes)
        {
            if (bytes >= 1024 * 1024)
                return String.Format("{0:0.00} MB", bytes / (1024.0 * 1024.0));
            return String.Format("{0:0.0} KB", bytes / 1024.0);
        }

        /// <summary>Hours, minutes and seconds ("1 h 02 min 05 s"), the units from the translator.</summary>
        public static string FormatTimeSpan(TimeSpan time, DiccionarioPlus translator)
        {
            string h = translator.Literal("TimeHours"), m = translator.Literal("TimeMinutes"), s = translator.Literal("TimeSeconds");
            if (time.TotalHours >= 1)
                return String.Format("{0} {1} {2:00} {3} {4:00} {5}", (int)time.TotalHours, h, time.Minutes, m, time.Seconds, s);
            if (time.TotalMinutes >= 1)
                return String.Format("{0} {1} {2:00} {3}", time.Minutes, m, time.Seconds, s);
            return String.Format("{0} {1}", time.Seconds, s);
        }
    }

    /// <summary>
    /// Turns the upload percents of the sender into the progress of the whole order (bytes,
    /// speed, times) in SendOrderData.Statistics, raising Progress at each report.
    /// BY_FILE: the order files one after the other; BY_ORDER: the one packed file.
    /// </summary>
    public class SendProgress
    {
        public event SendProgressEventHandler Progress;
        public event SendImageLoadedEventHandler ImageLoaded;

        private DiccionarioPlus translator;
        private SendOrderData orderData;
        private ProgressType type;
        private long[] sizes = new long[0];
        private long bytesBefore;

        public SendProgress(DiccionarioPlus translator, SendOrderData orderData, ProgressType type)
        {
            this.translator = translator;
            this.orderData = orderData;
            this.type = type;
        }

        /// <summary>Measures the files to send.</summary>
        public void Start()
        {
            ProgressStatistics st = new ProgressStatistics();
            if (type == ProgressType.BY_ORDER)
                sizes = new long[] { FileSize(orderData.FileToSendFilePath) };
            else
            {
                sizes = new long[orderData.OrderFiles.Length];
                for (int i = 0; i < sizes.Length; i++)
                    sizes[i] = FileSize(orderData.OrderFiles[i]);
            }
            st.NumFilesToSend = (type == ProgressType.BY_ORDER) ? 1 : orderData.OrderFiles.Length;
            foreach (long size in sizes)
                st.BytesPerOrder += size;
            if (orderData.Statistics != null)
                st.Image = orderData.Statistics.Image;
            orderData.Statistics = st;
        }

        public void Stop()
        {
        }

        /// <summary>The upload begins: the clock starts.</summary>
        public void SetStart()
        {
            orderData.Statistics.StartTime = DateTime.Now;
            bytesBefore = 0;
            SendEvent_Progress();
        }

        /// <summary>The file the upload goes on with.</summary>
        public void SetNextFile(string file)
        {
            int index = Array.IndexOf(orderData.OrderFiles, file);
            if (index >= 0)
            {
                orderData.Statistics.ProgressIndex = index;
                bytesBefore = 0;
                for (int i = 0; i < index && i < sizes.Length; i++)
                    bytesBefore += sizes[i];
            }
            orderData.Statistics.ProgressPercentImage = 0;
            if (ImageLoaded != null)
                ImageLoaded(this, new SendOrderEventArgs(orderData));
        }

        /// <summary>percent (0-100) of the file at index has been uploaded.</summary>
        public void DoProgressFile(int index, int percent)
        {
            long size = (index >= 0 && index < sizes.Length) ? sizes[index] : 0;
            Update(bytesBefore + size * percent / 100, percent);
        }

        /// <summary>percent (0-100) of the packed order has been uploaded.</summary>
        public void DoProgressOrder(double percent)
        {
            Update((long)(orderData.Statistics.BytesPerOrder * percent / 100), percent);
        }

        /// <summary>The whole order is up.</summary>
        public void SetEnd()
        {
            Update(orderData.Statistics.BytesPerOrder, 100);
        }

        private void Update(long bytes, double percentImage)
        {
            ProgressStatistics st = orderData.Statistics;
            st.ProgressIncrementPercentImage = percentImage - st.ProgressPercentImage;
            st.ProgressPercentImage = percentImage;
            st.ProgressBytesOrder = bytes;
            st.ProgressPercentOrder = (st.BytesPerOrder > 0) ? (double)bytes * 100 / st.BytesPerOrder : 100;
            st.ElapsedTime = DateTime.Now - st.StartTime;
            double ms = st.ElapsedTime.TotalMilliseconds;
            st.Speed_BytesMS = (ms > 0) ? bytes / ms : 0;
            st.RemainingTime = (st.Speed_BytesMS > 0) ? TimeSpan.FromMilliseconds((st.BytesPerOrder - bytes) / st.Speed_BytesMS) : TimeSpan.Zero;
            st.EndTimeEstimated = DateTime.Now + st.RemainingTime;
            SendEvent_Progress();
        }

        private void SendEvent_Progress()
        {
            if (Progress != null)
                Progress(this, new SendOrderEventArgs(orderData));
        }

        private static long FileSize(string file)
        {
            return (!string.IsNullOrEmpty(file) && File.Exists(file)) ? new FileInfo(file).Length : 0;
        }
    }
}
