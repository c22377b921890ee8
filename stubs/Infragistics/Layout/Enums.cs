// Stand-in for the Infragistics library, written from our callers: the enums the code names in Infragistics.Win.Layout.
namespace Infragistics.Win.Layout
{
	public enum FlowLayoutAlignment { Center, Far, Left, Near }
}
