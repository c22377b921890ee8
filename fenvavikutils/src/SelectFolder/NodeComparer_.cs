/*
 * Orders UltraTreeNode objects by comparing their Text values with one shared NaturalSorter.
 */
using System.Collections;
using Infragistics.Win.UltraWinTree;

namespace fenvavik.utils
{
	public class NodeComparer_ : IComparer
	{
		public int Compare(object x, object y)
		{
			// Arguments that are not UltraTreeNode throw InvalidCastException, and null arguments
			// fail when Text is read.
			UltraTreeNode tx = (UltraTreeNode)x;
			UltraTreeNode ty = (UltraTreeNode)y;

			return ns.Compare(tx.Text, ty.Text);
		}

		NaturalSorter ns = new NaturalSorter();
	}
}
