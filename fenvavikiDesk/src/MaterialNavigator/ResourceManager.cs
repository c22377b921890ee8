namespace fenvavik.iDesk.MaterialNavigator
{
	using System.Drawing;
	using System.IO;
	using fenvavik.iDesk.Common.Constants;

	/// <summary>
	/// The frames a material tile shows: normal, downloaded and failed. Read once from the iDesk images
	/// (MaterialNavigator folder); null when the file is not there, and the tile keeps its frame.
	/// </summary>
	public static class ResourceManager
	{
		private static Bitmap cuadroNormal, cuadroDescargaOK, cuadroDescargaKO;

		public static Bitmap CuadroNormal
		{
			get { return cuadroNormal ?? (cuadroNormal = Load("CuadroNormal.png")); }
		}

		public static Bitmap CuadroDescargaOK
		{
			get { return cuadroDescargaOK ?? (cuadroDescargaOK = Load("CuadroDescargaOK.png")); }
		}

		public static Bitmap CuadroDescargaKO
		{
			get { return cuadroDescargaKO ?? (cuadroDescargaKO = Load("CuadroDescargaKO.png")); }
		}

		private static Bitmap Load(string name)
		{
			try
			{
				string path = Path.Combine(Path.Combine(iDeskConstants.GetBaseImagesPath(), "MaterialNavigator"), name);
				return File.Exists(path) ? new Bitmap(path) : null;
			}
			catch
			{
				return null;
			}
		}
	}
}
