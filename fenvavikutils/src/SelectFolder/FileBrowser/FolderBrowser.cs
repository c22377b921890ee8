using System;
using System.IO;
using System.Windows.Forms;

namespace fenvavik.CommonControls.ImageBrowser.FileBrowser
{
	/// <summary>Which roots the folder tree shows.</summary>
	[Flags]
	public enum SpecialFolders
	{
		Desktop = 1,
		ImagesMarketingPlace = 2,
		DefaultImages = 4,
		ExternalDevices = 8,
	}

	public delegate void SelectedFolderChangedEventHandler(object sender, SelectedFolderChangedEventArgs e);

	/// <summary>The folder the user has just selected in the tree.</summary>
	public class SelectedFolderChangedEventArgs : EventArgs
	{
		private readonly string path;

		public SelectedFolderChangedEventArgs(string path)
		{
			this.path = path;
		}

		public string Path
		{
			get { return this.path; }
		}
	}

	/// <summary>
	/// Tree of the drives and folders of the machine: the desktop, the pictures folder and every drive
	/// (StartUpDirectory), each folder's subfolders read when it is expanded. Selecting a folder raises
	/// SelectedFolderChanged with its path.
	/// </summary>
	public class FolderBrowser : TreeView
	{
		public event SelectedFolderChangedEventHandler SelectedFolderChanged;

		private SpecialFolders startUpDirectory = SpecialFolders.Desktop;

		public FolderBrowser()
		{
			this.HideSelection = false;
			this.LoadRoots();
		}

		public SpecialFolders StartUpDirectory
		{
			get { return this.startUpDirectory; }
			set { this.startUpDirectory = value; this.LoadRoots(); }
		}

		/// <summary>The designer's sample node belongs to no tree and is ignored.</summary>
		public new TreeNode SelectedNode
		{
			get { return base.SelectedNode; }
			set
			{
				if (value == null || value.TreeView == this)
					base.SelectedNode = value;
			}
		}

		/// <summary>Path of the selected folder; null when none is.</summary>
		public string SelectedPath
		{
			get { return base.SelectedNode != null ? base.SelectedNode.Tag as string : null; }
		}

		/// <summary>
		/// Selects the folder, opening the folders above it; expand also opens the folder itself.
		/// </summary>
		public void SelectPath(string path, bool expand)
		{
			string full = System.IO.Path.GetFullPath(path).TrimEnd(System.IO.Path.DirectorySeparatorChar);
			TreeNode best = null;
			foreach (TreeNode root in this.Nodes)
				best = Deeper(best, this.Find(root, full));
			if (best == null)
			{
				best = this.AddFolder(this.Nodes, full, full);
			}
			// the folders from the deepest known one down to the path
			string known = Trim((string)best.Tag);
			if (known.Length < full.Length)
			{
				string rest = full.Substring(known.Length).TrimStart(System.IO.Path.DirectorySeparatorChar);
				foreach (string name in rest.Split(System.IO.Path.DirectorySeparatorChar))
				{
					this.Fill(best);
					TreeNode next = null;
					foreach (TreeNode child in best.Nodes)
						if (child.Tag is string && Trim((string)child.Tag) == System.IO.Path.Combine(Trim((string)best.Tag), name))
							next = child;
					best = next ?? this.AddFolder(best.Nodes, System.IO.Path.Combine((string)best.Tag, name), name);
				}
			}
			if (best.Parent != null)
				best.Parent.Expand();
			if (expand)
				best.Expand();
			base.SelectedNode = best;
		}

		/// <summary>Reads the drives again, e.g. when a card or a USB stick is plugged in.</summary>
		public void RefreshUnits()
		{
			string selected = this.SelectedPath;
			this.LoadRoots();
			if (selected != null && Directory.Exists(selected))
				this.SelectPath(selected, false);
		}

		protected override void OnBeforeExpand(TreeViewCancelEventArgs e)
		{
			this.Fill(e.Node);
			base.OnBeforeExpand(e);
		}

		protected override void OnAfterSelect(TreeViewEventArgs e)
		{
			base.OnAfterSelect(e);
			string path = e.Node != null ? e.Node.Tag as string : null;
			if (path != null && this.SelectedFolderChanged != null)
				this.SelectedFolderChanged(this, new SelectedFolderChangedEventArgs(path));
		}

		private void LoadRoots()
		{
			this.BeginUpdate();
			this.Nodes.Clear();
			if ((this.startUpDirectory & SpecialFolders.Desktop) != 0)
				this.AddRoot(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));
			if ((this.startUpDirectory & SpecialFolders.DefaultImages) != 0)
				this.AddRoot(Environment.GetFolderPath(Environment.SpecialFolder.MyPictures));
			if ((this.startUpDirectory & SpecialFolders.ExternalDevices) != 0)
				foreach (DriveInfo drive in DriveInfo.GetDrives())
					if (drive.IsReady && drive.DriveType != DriveType.Ram && drive.DriveType != DriveType.Unknown)
						this.AddRoot(drive.RootDirectory.FullName);
			this.EndUpdate();
		}

		private void AddRoot(string path)
		{
			if (!String.IsNullOrEmpty(path) && Directory.Exists(path))
			{
				foreach (TreeNode root in this.Nodes)
					if ((string)root.Tag == path)
						return;
				this.AddFolder(this.Nodes, path, path);
			}
		}

		private TreeNode AddFolder(TreeNodeCollection nodes, string path, string text)
		{
			TreeNode node = new TreeNode(text == "" ? path : text);
			node.Tag = path;
			node.Nodes.Add(new TreeNode());	// placeholder until it is expanded
			nodes.Add(node);
			return node;
		}

		/// <summary>Puts the subfolders (sorted as people read them) under the node the first time.</summary>
		private void Fill(TreeNode node)
		{
			if (node.Nodes.Count != 1 || node.Nodes[0].Tag != null)
				return;
			node.Nodes.Clear();
			try
			{
				string[] folders = Directory.GetDirectories((string)node.Tag);
				Array.Sort(folders, new fenvavik.utils.NaturalSorter());
				foreach (string folder in folders)
					if ((new DirectoryInfo(folder).Attributes & FileAttributes.Hidden) == 0 && !System.IO.Path.GetFileName(folder).StartsWith("."))
						this.AddFolder(node.Nodes, folder, System.IO.Path.GetFileName(folder));
			}
			catch (Exception)
			{
				// a folder that can't be read shows no subfolders
			}
		}

		private TreeNode Find(TreeNode node, string full)
		{
			string path = node.Tag as string;
			if (path == null)
				return null;
			string p = Trim(path);
			if (full != p && !full.StartsWith(p + System.IO.Path.DirectorySeparatorChar) && p != "")
				return null;
			TreeNode best = node;
			foreach (TreeNode child in node.Nodes)
				best = Deeper(best, this.Find(child, full));
			return best;
		}

		private static TreeNode Deeper(TreeNode a, TreeNode b)
		{
			if (a == null) return b;
			if (b == null) return a;
			return Trim((string)b.Tag).Length > Trim((string)a.Tag).Length ? b : a;
		}

		private static string Trim(string path)
		{
			return path.TrimEnd(System.IO.Path.DirectorySeparatorChar);
		}
	}
}
