// Stand-in for the Infragistics library, written from our callers: the enums the code names in Infragistics.Win.UltraWinToolbars.
namespace Infragistics.Win.UltraWinToolbars
{
	public enum DockedPosition { Default, Bottom, Floating, Left, Right, Top }
	public enum GrabHandleStyle { Default, Hidden, None }
	public enum RuntimeCustomizationOptions { None }
	public enum ToolDisplayStyle { Default, TextOnlyAlways }
	public enum ToolbarStyle { WindowsXPCommand }
}
