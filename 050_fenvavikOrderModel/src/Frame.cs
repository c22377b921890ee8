using System;

namespace fenvavik.OrderModel
{
	/// <summary>
	/// Imagen del pedido; los trabajos la nombran por FrameID desde FramesJob.FrameInternalID.
	/// </summary>
	[Serializable]
	public class Frame
	{
		public ulong FrameID { get; set; }
		public ulong OrderID { get; set; }
		public int FrameNumber { get; set; }
		public string ImageID { get; set; }
		public string ImageName { get; set; }
		public bool ImageEncrypted { get; set; }
		public string SrcPath { get; set; }
		public string CRC32 { get; set; }
		public long FileSize { get; set; }
	}
}
