using System;
using Fenvavik.Util.Imagenes.Raster;

namespace fenvavik.utils.Image
{
	public partial class PerfectlyISYSWrapperFenvavik
	{
		/// <summary>
		/// The comprehensive correction of the native engine on the surface's own memory (32 bits, B G R A).
		/// </summary>
		protected unsafe PerfectlyClearLibrary.ADPTRRETURNCODE ProcessImageNative(ref SuperficieRasterNativa sup,
			bool bTint, PerfectlyClearLibrary.TINTCORRECTION eTint, float fTintScale, int iBlackEnhancement,
			bool bVibrancy, int iVibrancy, ref int iStrength,
			bool bContrast, PerfectlyClearLibrary.CONTRASTTYPE eContrast, int iContrast, PerfectlyClearLibrary.BIASCURVE eBias, float fBiasScale,
			bool bSharpen, float fImageRatio, bool bASS,
			PerfectlyClearLibrary.AGGRESSIVENESS eAggressive, int iGovernor, bool bSkinToneCorr, float fSkinToneScale,
			bool bLightDiffusion, bool bDCF, PerfectlyClearLibrary.DCFMODE eDCFMode)
		{
			long first = sup.Scan0.Pointer.ToInt64();
			PerfectlyClearImageTransfer it = new PerfectlyClearImageTransfer();
			it.width = sup.Width;
			it.height = sup.Height;
			it.rowBytes = sup.Stride;
			it.columnBytes = 4;
			// The red, green and blue bytes of the first pixel (B G R A in memory).
			it.data1 = unchecked((int)(first + 2));
			it.data2 = unchecked((int)(first + 1));
			it.data3 = unchecked((int)first);
			int strength = iStrength;
			int code = _PerfectlyClearComprehensive(&it, bTint, eTint, fTintScale, iBlackEnhancement, bVibrancy, iVibrancy, &strength,
				bContrast, eContrast, iContrast, eBias, fBiasScale, bSharpen, fImageRatio, bASS, eAggressive, iGovernor,
				bSkinToneCorr, fSkinToneScale, bLightDiffusion, bDCF, eDCFMode);
			iStrength = strength;
			return (PerfectlyClearLibrary.ADPTRRETURNCODE)code;
		}
	}
}
