/*
 * Created on 30-jul-2005
 */

namespace Fenvavik.MediaManager.Diagnostics
{
	/// <summary>
	/// Holds collected statistics about a catalog.
	/// </summary>
	public sealed class CatalogStats
	{
		#region Private Members
		/// <summary>
		/// Stored as given. It may be null, because the constructor does not check.
		/// </summary>
		ItemStatsList _itemStats;
		#endregion
		
		/// <summary>
		/// Initializes a new instance of the <see cref="CatalogStats"/> class.
		/// </summary>
		public CatalogStats(ItemStatsList itemStats)
		{
			_itemStats = itemStats;
		}
		
		/// <summary>
		/// Provides a collection of <see cref="ItemStats">ItemStats</see>.
		/// </summary>
		public ItemStatsList ItemStats {
			get {
				return _itemStats;
			}
		}
	}
}
