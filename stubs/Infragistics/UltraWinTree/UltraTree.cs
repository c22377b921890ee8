// Stand-in for the Infragistics library, written from our callers: UltraTree built on the Windows Forms TreeView,
// its nodes found by key.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTree
{
	public class NodeOverride
	{
		public Appearance NodeAppearance { get; set; } = new Appearance();
		public Appearance SelectedNodeAppearance { get; set; } = new Appearance();
		/// <summary>
		/// These node appearances are kept but never drawn in this stub, unlike Infragistics, which
		/// paints nodes with them.
		/// </summary>
		public Appearance HotTrackingNodeAppearance { get; set; } = new Appearance();
		public Appearance ExpandedNodeAppearance { get; set; } = new Appearance();
		public NodeStyle NodeStyle { get; set; }
		public ShowExpansionIndicator ShowExpansionIndicator { get; set; }
	}

	public class TreeNodesCollection : IEnumerable<UltraTreeNode>, IEnumerable
	{
		readonly TreeNodeCollection nodes;
		internal TreeNodesCollection(TreeNodeCollection nodes) { this.nodes = nodes; }

		public int Count { get { return nodes.Count; } }
		public UltraTreeNode this[int index] { get { return (UltraTreeNode)nodes[index]; } }
		public UltraTreeNode Add(string key, string text) { var n = new UltraTreeNode(key, text); nodes.Add(n); return n; }
		public UltraTreeNode Add(string key) { return Add(key, key); }
		public void Add(UltraTreeNode node) { nodes.Add(node); }
		public void AddRange(UltraTreeNode[] range) { nodes.AddRange(range); }
		public void Insert(int index, UltraTreeNode node) { nodes.Insert(index, node); }
		public bool Exists(string key) { return nodes.ContainsKey(key); }
		public int IndexOf(UltraTreeNode node) { return nodes.IndexOf(node); }
		public int IndexOf(string key) { return nodes.IndexOfKey(key); }
		public void Remove(UltraTreeNode node) { nodes.Remove(node); }
		public void RemoveAt(int index) { nodes.RemoveAt(index); }
		public void Clear() { nodes.Clear(); }
		public IEnumerator<UltraTreeNode> GetEnumerator() { foreach (TreeNode n in nodes) yield return (UltraTreeNode)n; }
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}

	public class UltraTreeNode : TreeNode
	{
		public UltraTreeNode() { Nodes = new TreeNodesCollection(base.Nodes); }
		public UltraTreeNode(string key, string text) : this() { Name = key; Text = text; }

		public string Key { get { return Name; } set { Name = value; } }
		public new TreeNodesCollection Nodes { get; private set; }
		public new UltraTreeNode Parent { get { return base.Parent as UltraTreeNode; } }
		public bool Expanded { get { return IsExpanded; } set { if (value) Expand(); else Collapse(); } }
		public bool Selected { get { return IsSelected; } set { if (value && TreeView != null) TreeView.SelectedNode = this; } }
		/// <summary>
		/// Setting Visible to false does not hide the node in this stub, unlike Infragistics, where
		/// a hidden node is not displayed.
		/// </summary>
		public bool Visible { get; set; } = true;
		public NodeOverride Override { get; } = new NodeOverride();
		public UltraTree Control { get { return TreeView as UltraTree; } }
	}

	public class UltraTree : TreeView
	{
		public UltraTree() { Nodes = new TreeNodesCollection(base.Nodes); }

		public new TreeNodesCollection Nodes { get; private set; }
		public NodeOverride Override { get; } = new NodeOverride();
		public NodeConnectorStyle NodeConnectorStyle { get; set; }
	}
}
