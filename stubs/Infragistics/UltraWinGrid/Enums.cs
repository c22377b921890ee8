// Stand-in for the Infragistics library, written from our callers: the enums the code names in Infragistics.Win.UltraWinGrid.
namespace Infragistics.Win.UltraWinGrid
{
	public enum Activation { AllowEdit, Disabled, NoEdit }
	public enum AllowAddNew { Default, No }
	public enum AllowColMoving { NotAllowed, WithinGroup }
	public enum AllowColSizing { Free, None }
	public enum AllowColSwapping { NotAllowed, WithinBand }
	public enum CardStyle { Compressed }
	public enum CellClickAction { RowSelect }
	public enum ColumnAutoSizeMode { Default }
	public enum ColumnStyle { Default, Button }
	public enum FilterComparisionOperator { Like }
	public enum HeaderClickAction { SortMulti, SortSingle }
	public enum LabelPosition { Left, Top }
	public enum RowLayoutSizing { Both }
	public enum RowSizing { AutoFixed, Fixed, Free }
	public enum RowSizingArea { EntireRow }
	public enum ScrollStyle { Deferred, Immediate }
	public enum Scrollbars { Vertical }
	public enum SelectType { Default, Extended, None, Single, SingleAutoDrag }
	public enum SortIndicator { None, Ascending, Descending }
	public enum SummaryPosition { Right }
	/// <summary>
	/// Only Sum is defined here, whereas Infragistics also has summary types such as Average,
	/// Count, Minimum and Maximum.
	/// </summary>
	public enum SummaryType { Sum }
	public enum ButtonDisplayStyle { Default, Always }
}
