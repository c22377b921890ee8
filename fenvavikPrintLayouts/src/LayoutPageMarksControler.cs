using System.Xml.Serialization;

namespace fenvavik.PrintLayouts
{
	/// <summary>
	/// Summary description for LayoutPageMarksControler.
	/// </summary>
	public class LayoutPageMarksControler
	{
		public LayoutPageMarksControler()
		{
		}
	}
}
