using System;
using System.Reflection;

namespace fenvavik.OrderModel
{
	/// <summary>
	/// Una imagen (Frame) dentro de un trabajo, con sus copias y su ajuste.
	/// </summary>
	[Serializable]
	public class FramesJob
	{
		public FramesJob()
		{
		}

		// Constructor de copia
		public FramesJob(FramesJob framesjob)
		{
			if (framesjob != null)
			{
				foreach (PropertyInfo p in typeof(FramesJob).GetProperties())
					if (p.CanWrite)
						p.SetValue(this, p.GetValue(framesjob, null), null);
			}
		}

		public ulong JobInternalID { get; set; }
		public ulong FrameInternalID { get; set; }
		public int PrintsRequested { get; set; }
		public string ProductAdjust { get; set; }
		public string BackPrintText { get; set; }
	}
}
