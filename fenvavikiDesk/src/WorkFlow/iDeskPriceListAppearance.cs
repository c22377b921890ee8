/*
 * Keeps the price list's font on top of the common iDesk appearance. It defaults to Verdana 9 and
 * shows in a property grid under "Lista", edited through SerializeFontEditor.
 */
namespace fenvavik.iDesk
{
	/// <summary>
	/// Apariencia de la lista de precios, sobre la apariencia común del iDesk.
	/// </summary>
	public class iDeskPriceListAppearance : fenvavik.CommonControls.iDeskCommonAppearance
	{
		private fenvavik.utils.SerializableFont listFont = new fenvavik.utils.SerializableFont(new System.Drawing.Font("Verdana", 9));
		[System.ComponentModel.EditorAttribute(typeof(fenvavik.utils.SerializeFontEditor), typeof(System.Drawing.Design.UITypeEditor)), System.ComponentModel.BindableAttribute(true), System.ComponentModel.DescriptionAttribute(""), System.ComponentModel.CategoryAttribute("Lista"), System.ComponentModel.BrowsableAttribute(true)]
		public fenvavik.utils.SerializableFont AppListFont
		{
			get { return listFont; }
			// Accepts null, and iDeskPriceListForm's Appearance setter then leaves the list's font
			// unchanged.
			set { listFont = value; }
		}
	}
}
