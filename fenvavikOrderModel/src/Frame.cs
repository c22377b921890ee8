using System;
using System.Reflection;

namespace fenvavik.OrderModel
{
	/// <summary>
	/// Imagen del pedido; los trabajos la nombran por FrameID desde FramesJob.FrameInternalID.
	/// </summary>
	[Serializable]
	public class Frame
	{
		public Frame()
		{
		}

		// Constructor de copia
		public Frame(Frame frame)
		{
			if (frame != null)
			{
				foreach (PropertyInfo p in typeof(Frame).GetProperties())
					if (p.CanWrite)
						p.SetValue(this, p.GetValue(frame, null), null);
			}
		}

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
