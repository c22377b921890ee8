/*
 * Vertical scroll bar element for an UltraTree; until initialize runs after construction, the
 * UltraTree property returns null.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinScrollBar;

namespace Infragistics.Win.UltraWinTree
{
	public class VerticalScrollbarUIElement : ScrollBarUIElement
	{
		private UltraTree ultraTree = null;

		internal VerticalScrollbarUIElement (UIElement parent, ScrollBarInfo scrollInfo) : base (parent, scrollInfo)
		{
		}

		internal void initialize(UltraTree ultraTree)
		{
			this.ultraTree = ultraTree;
			// The tree also becomes the element's primary context.
			this.PrimaryContext = ultraTree;
		}

		/// <summary>
		/// Returns the UltraTree instance (read only)
		/// </summary>
		public UltraTree UltraTree
		{ 
			get 
			{ 
				return this.ultraTree;  
			} 
		} 

		internal void ResetScrollInfo()
		{
			this.Reset(null);
		}
	}
}
