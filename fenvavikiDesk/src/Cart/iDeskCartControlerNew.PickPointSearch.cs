using System;
using System.Collections;
using System.Windows.Forms;
using fenvavik.OrderModel;

namespace fenvavik.iDesk
{
	/// <summary>
	/// The cart's pick point search (iDeskCartPickPointSearch), opened from the delivery tab.
	/// </summary>
	public partial class iDeskCartControlerNew
	{
		partial void AttachPickPointSearch()
		{
			view.btnSearchPickPoint.Click += new EventHandler(OnSearchPickPoint_Click);
		}

		/// <summary>
		/// The pick point is looked for by country, postal code and town among the dealer's.
		/// </summary>
		private void OnSearchPickPoint_Click(object sender, EventArgs e)
		{
			if (dealer == null || dealer.PickPointList == null || dealer.PickPointList.Length == 0)
				return;
			using (iDeskCartPickPointSearch search = new iDeskCartPickPointSearch(localization))
			{
				search.Searcher.Locales = localization;
				search.Searcher.ListaTiendas = ListaTiendas(dealer.PickPointList);
				search.Searcher.PickPointList = dealer.PickPointList;
				if (search.ShowDialog(view.FindForm()) == DialogResult.OK && search.Searcher.SelectedPickPoint != null)
					view.cbPickPoint.SelectedIndex = IndexOf(view.cbPickPoint, search.Searcher.SelectedPickPoint);
			}
		}

		/// <summary>
		/// The pick points by country, then postal code, then town, then id, as the search walks them.
		/// </summary>
		private static Hashtable ListaTiendas(PickPoint[] pickPoints)
		{
			Hashtable countries = new Hashtable();
			foreach (PickPoint pick in pickPoints)
				Level(Level(Level(countries, pick.PickPointCountry), pick.PickPointPostalCode), pick.PickPointCity)[pick.PickPointID ?? ""] = pick;
			return countries;
		}

		private static Hashtable Level(Hashtable table, string key)
		{
			Hashtable next = (Hashtable)table[key ?? ""];
			if (next == null)
				table[key ?? ""] = next = new Hashtable();
			return next;
		}
	}
}
