using System;
using fenvavik.utils.MultiLanguage;

namespace fenvavik.utils.Threads
{
	/// <summary>
	/// Progress of a transfer of several files: the sender sets the totals with Begin and the
	/// progress with Advance; the elapsed and remaining time, the speed and the percentages
	/// follow from them. The Format methods give the texts of the progress window.
	/// </summary>
	public class ProgressStatistics
	{
		public DateTime StartTime = DateTime.Now;
		public long BytesPerOrder;
		public long ProgressBytesOrder;
		public int NumFilesToSend;
		public int ProgressIndex;
		public long BytesPerImage;
		public long ProgressBytesImage;
		/// <summary>
		/// Percent of the current image gained since the previous Advance.
		/// </summary>
		public double ProgressIncrementPercentImage;
		/// <summary>
		/// Thumbnail of the image being sent.
		/// </summary>
		public System.Drawing.Image Image;

		public void Begin(long bytesperorder, int numfiles)
		{
			StartTime = DateTime.Now;
			BytesPerOrder = bytesperorder;
			NumFilesToSend = numfiles;
			ProgressBytesOrder = 0;
			ProgressIndex = 0;
		}

		public void Advance(int index, long bytesimage, long progressbytesimage, long progressbytesorder)
		{
			double before = ProgressPercentImage;
			if (index != ProgressIndex)
				before = 0;
			ProgressIndex = index;
			BytesPerImage = bytesimage;
			ProgressBytesImage = progressbytesimage;
			ProgressBytesOrder = progressbytesorder;
			ProgressIncrementPercentImage = ProgressPercentImage - before;
		}

		public double ProgressPercentOrder
		{
			get { return BytesPerOrder > 0 ? ProgressBytesOrder * 100.0 / BytesPerOrder : 0; }
		}

		public double ProgressPercentImage
		{
			get { return BytesPerImage > 0 ? ProgressBytesImage * 100.0 / BytesPerImage : 0; }
		}

		public TimeSpan ElapsedTime
		{
			get { return DateTime.Now - StartTime; }
		}

		/// <summary>
		/// Bytes per millisecond since the start.
		/// </summary>
		public double Speed_BytesMS
		{
			get { double ms = ElapsedTime.TotalMilliseconds; return ms > 0 ? ProgressBytesOrder / ms : 0; }
		}

		public TimeSpan RemainingTime
		{
			get { double speed = Speed_BytesMS; return speed > 0 ? TimeSpan.FromMilliseconds((BytesPerOrder - ProgressBytesOrder) / speed) : TimeSpan.Zero; }
		}

		public DateTime EndTimeEstimated
		{
			get { return DateTime.Now + RemainingTime; }
		}

		public static string FormatDateTime(DateTime time)
		{
			return time.ToString("HH:mm:ss");
		}

		public static string FormatSpeed(double bytesms)
		{
			return Strings.FormatSize((ulong)(bytesms * 1000), null, 1, true) + "/s";
		}

		public static string FormatBytes(long bytes)
		{
			return Strings.FormatSize((ulong)Math.Max(0, bytes), null, 1, true);
		}

		/// <summary>
		/// hh:mm:ss, with the days first when there are any.
		/// </summary>
		public static string FormatTimeSpan(TimeSpan time, DiccionarioPlus translator)
		{
			string text = string.Format("{0:00}:{1:00}:{2:00}", time.Hours, time.Minutes, time.Seconds);
			return time.Days > 0 ? time.Days + " " + text : text;
		}
	}
}
