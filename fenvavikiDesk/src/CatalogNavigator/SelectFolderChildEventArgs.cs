/*
 * Wraps the FolderStruct involved in a folder-child selection, for handlers of
 * SelectFolderChildEventHandler. The constructor needs a folder, but null is stored without a
 * check, and the setter can replace it afterwards.
 */
using System;
using fenvavik.ProductModel;

namespace fenvavik.iDesk
{
	#region SelectFolderChildEventArgs

	public class SelectFolderChildEventArgs : EventArgs
	{
		FolderStruct folder;

		public SelectFolderChildEventArgs (FolderStruct folder)
		{
			this.folder = folder;
		}

		/// <summary>
		/// Returns the same FolderStruct reference passed in, not a copy.
		/// </summary>
		public fenvavik.ProductModel.FolderStruct Folder
		{
			get
			{
				return folder;
			}
			set
			{
				folder = value;
			}
		}
	}
	#endregion

	#region Delegates 

	/// <summary>
	/// Delegate to handle SelectFolderChildEvent event
	/// </summary>
	public delegate void SelectFolderChildEventHandler(object sender, SelectFolderChildEventArgs args);
	#endregion
}
