// Stand-in for the Infragistics library, written from our callers: the enums the code names in Infragistics.Win.UltraWinMaskedEdit.
namespace Infragistics.Win.UltraWinMaskedEdit
{
	public enum MaskMode { IncludeLiterals }
	public enum MaskedEditTabNavigation { NextControl }
}
