// Stand-in for the Infragistics library, written from our callers: the enums the code names in Infragistics.Win.UltraWinProgressBar.
namespace Infragistics.Win.UltraWinProgressBar
{
	public enum ProgressBarStyle { Default, Block, Continuous, Segmented }
}
