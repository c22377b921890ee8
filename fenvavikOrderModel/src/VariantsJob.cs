using System;

namespace fenvavik.OrderModel
{
	/// <summary>
	/// Opcion de producto elegida para un trabajo.
	/// </summary>
	[Serializable]
	public class VariantsJob
	{
		public ulong JobID { get; set; }
		public string VariantCode { get; set; }
		public string VariantText { get; set; }
	}
}
