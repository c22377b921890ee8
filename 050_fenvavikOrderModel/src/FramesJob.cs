using System;

namespace fenvavik.OrderModel
{
	/// <summary>
	/// Una imagen (Frame) dentro de un trabajo, con sus copias y su ajuste.
	/// </summary>
	[Serializable]
	public class FramesJob
	{
		public ulong JobInternalID { get; set; }
		public ulong FrameInternalID { get; set; }
		public int PrintsRequested { get; set; }
		public string ProductAdjust { get; set; }
		public string BackPrintText { get; set; }
	}
}
