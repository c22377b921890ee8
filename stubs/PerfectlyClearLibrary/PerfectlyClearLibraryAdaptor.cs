// Stand-in for the managed Perfectly Clear image-enhancement library: there is no enhancement engine here,
// so ProcessImage leaves the picture as it is and reports success. Only the members our code calls.
using System.Drawing;

namespace PerfectlyClearLibrary
{
	public enum CHANNELDEPTH { }
	public enum TINTCORRECTION { Normal }
	public enum CONTRASTTYPE { Normal }
	public enum BIASCURVE { None }
	public enum AGGRESSIVENESS { Standard }
	public enum DCFMODE { ColorScientistPerceptual }
	public enum ADPTRRETURNCODE { Ok = 0 }

	public class PerfectlyClearLibraryAdaptor
	{
		static string libraryKey;

		public static void InitLibrary(string key)
		{
			libraryKey = key;
		}

		public static void ReleaseLibrary()
		{
			libraryKey = null;
		}

		/// <summary>The picture in the file, not keeping the file open.</summary>
		public Bitmap ReadImage(string path)
		{
			using (Bitmap file = new Bitmap(path))
				return new Bitmap(file);
		}

		public ADPTRRETURNCODE ProcessImage(ref Bitmap image, bool tint, TINTCORRECTION tintCorrection, float tintScale,
			int blackEnhancement, bool vibrancy, int vibrancyLevel, ref int strength, bool contrast, CONTRASTTYPE contrastType,
			int contrastLevel, BIASCURVE bias, float biasScale, bool sharpen, float imageRatio, bool automaticStrength,
			AGGRESSIVENESS aggressiveness, int maxStrength, bool skinTone, float skinToneScale, bool lightDiffusion, bool dcf,
			DCFMODE dcfMode)
		{
			return ADPTRRETURNCODE.Ok;
		}
	}
}
