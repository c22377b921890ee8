using System.ComponentModel;
using System.Drawing;

namespace fenvavik.CommonControls
{
	/// <summary>
	/// ButtonIDeskNew that remembers the name of the appearance it takes its look from.
	/// </summary>
	public class DeskButtonNew : ButtonIDeskNew
	{
		private string appearanceName;

		[Category("Appearance")]
		public string AppearanceName
		{
			get { return appearanceName; }
			set { appearanceName = value; }
		}
	}
}
