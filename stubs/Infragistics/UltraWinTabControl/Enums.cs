// Stand-in for the Infragistics library, written from our callers: the enums the code names in Infragistics.Win.UltraWinTabControl.
namespace Infragistics.Win.UltraWinTabControl
{
	public enum UltraTabControlStyle { Flat, HotTracking, Outlook, VisualStudio2005, VisualStudio2005Toolbox, Wizard }
	public enum ViewStyle { Office2003 }
}
