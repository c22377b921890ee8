// Stand-in for the Infragistics library, written from our callers: the enums the code names in Infragistics.Win.UltraWinTabs.
namespace Infragistics.Win.UltraWinTabs
{
	public enum MultiRowSelectionStyle { Fade, Highlight, Higlight, Row }
	public enum TabLayoutStyle { MultiRowTabsPerRow, Normalized, SingleRowFixed, SingleRowJustified, Stacked }
	public enum TabOrientation { TopLeft, VerticalLeft }
}
