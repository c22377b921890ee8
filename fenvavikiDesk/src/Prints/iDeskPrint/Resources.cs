using System.Drawing;

namespace fenvavik.iDesk.iDeskPrint
{
	/// <summary>
	/// Images of the print screens: the frames of a print tile by adjust mode (with their error
	/// variants) and the fit and fill buttons. The art is not in the commit: each one is a blank
	/// placeholder of the size it is drawn at.
	/// </summary>
	public class Resources
	{
		public static Image CuadroFondo_FILL { get { return Blank(182, 164); } }
		public static Image CuadroFondo_FILL_ERROR { get { return Blank(182, 164); } }
		public static Image CuadroFondo_BESTFIT { get { return Blank(182, 164); } }
		public static Image CuadroFondo_BESTFIT_ERROR { get { return Blank(182, 164); } }
		public static Image CuadroFondo_NONE { get { return Blank(182, 164); } }
		public static Image CuadroFondo_NONE_ERROR { get { return Blank(182, 164); } }

		/// <summary>
		/// The fit and fill button images, small (print tiles) and large (print editor).
		/// </summary>
		public class ResourceManager
		{
			public static Image RecortarSmall { get { return Blank(25, 25); } }
			public static Image RecortarSmall_Active { get { return Blank(25, 25); } }
			public static Image EncajarSmall { get { return Blank(25, 25); } }
			public static Image EncajarSmall_Active { get { return Blank(25, 25); } }
			public static Image Recortar_Out { get { return Blank(40, 40); } }
			public static Image Recortar_Over { get { return Blank(40, 40); } }
			public static Image Recortar_Active { get { return Blank(40, 40); } }
			public static Image Encajar_Out { get { return Blank(40, 40); } }
			public static Image Encajar_Over { get { return Blank(40, 40); } }
			public static Image Encajar_Active { get { return Blank(40, 40); } }
		}

		private static Image Blank(int width, int height)
		{
			return new Bitmap(width, height);
		}
	}
}
