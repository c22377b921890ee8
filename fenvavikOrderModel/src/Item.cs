using System;

namespace fenvavik.OrderModel
{
	/// <summary>
	/// Elemento de un lote (BatchData).
	/// </summary>
	[Serializable]
	public class Item
	{
		public Item()
		{
		}

		// Constructor de copia
		public Item(Item item)
		{
			if (item != null)
			{
				this.ItemID = item.ItemID;
				this.OrderID = item.OrderID;
			}
		}

		public int ItemID { get; set; }
		public ulong OrderID { get; set; }
	}
}
