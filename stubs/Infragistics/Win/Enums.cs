// Stand-in for the Infragistics library, written from our callers: the enums the code names in Infragistics.Win.
namespace Infragistics.Win
{
	public enum Alpha { Default, Opaque, Transparent, UseAlphaLevel }
	public enum BackHatchStyle { None }
	public enum ButtonDisplayStyle { Default, Always, Never }
	public enum DefaultableBoolean { Default, False, True }
	public enum DropDownStyle { Default, DropDown, DropDownList }
	public enum EditCheckStyle { RadioButton }
	public enum EmbeddableElementDisplayStyle { Standard }
	/// <summary>
	/// Fewer styles than in Infragistics, which also has gradients such as Circular, Elliptical and
	/// ForwardDiagonal.
	/// </summary>
	public enum GradientStyle { Default, GlassLight, Horizontal, None, Vertical, VerticalBump }
	public enum HAlign { Default, Center, Left, Right }
	public enum ImageBackgroundOrigin { PaddedBounds }
	public enum ImageBackgroundStyle { Default, Centered, Stretched }
	public enum ScaleImage { Default, Always, Never }
	public enum ShowInkButton { Never }
	public enum TextPlacement { Left, RightOfImage }
	public enum UIElementBorderStyle { Default, Etched, Inset, None, Raised, RaisedSoft, Rounded1, Rounded3, RoundedSolid, Solid, SolidRaised }
	public enum UIElementButtonStyle { Default, Automatic, Borderless, Button, Button3D, ButtonSoft, ButtonSoftFlat, Flat, FlatBorderless, FormCaptionButton, Office2003Button, Office2003ToolbarButton, Office2007RibbonToolButton, Office2010ButtonSeriesExplorer, OfficeXPButton, PopupSoftBorderless, WindowsVistaButton, WindowsXPCommandButton, WindowsXPTaskbarButton, WindowsXPToolbarButton }
	public enum VAlign { Default, Bottom, Middle, Top }
	public enum ValueListSortStyle { Ascending }
}
