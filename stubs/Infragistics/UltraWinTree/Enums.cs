// Stand-in for the Infragistics library, written from our callers: the tree enums our appearance settings hold.
namespace Infragistics.Win.UltraWinTree
{
	public enum NodeStyle { Default }
	public enum NodeConnectorStyle { Default }
	public enum ShowExpansionIndicator { Default }
}
