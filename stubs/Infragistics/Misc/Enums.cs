// Stand-in for the Infragistics library, written from our callers: the enums the code names in Infragistics.Win.Misc.
namespace Infragistics.Win.Misc
{
	public enum GroupBoxBorderStyle { Alert, BorderLocked, Custom, Default, Etched, Flat, Header, Heading, MonthCalendar, NoBorderFilled, None, RectangleWithRaisedInnerEdge, Rectangular, RectangularAlpha25, RectangularSolid, RectangularSolid3D, Rounded2, Rounded3, Rounded4, Rounded4Button, RoundedBold2, RoundedSoft, RoundedSoftRaised, RoundedSolid, RoundedTop5, Style1, WindowsVista }
	public enum GroupBoxCaptionAlignment { Center, Left }
	public enum GroupBoxExpansionIndicator { ChevronUp }
	public enum GroupBoxHeaderClickAction { Toggle }
	public enum GroupBoxHeaderPosition { BottomOnBorder }
	public enum GroupBoxViewStyle { Default, Enhanced, Office2003, Office2007 }
}
