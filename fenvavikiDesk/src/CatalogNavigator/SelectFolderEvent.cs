using System;
using fenvavik.ProductModel;
using System.Windows.Forms;
namespace fenvavik.iDesk
{
	#region SelectFolderEventArgs

	/// <summary>
	/// FolderData is the catalogue folder with its subfolders and products, unlike
	/// SelectFolderChildEventArgs, which holds a concrete FolderStruct.
	/// </summary>
	public class SelectFolderEventArgs : EventArgs
	{
		FolderData folder;
        /// <summary>
        /// Current and Total are not set by the constructor and start at 0. Nothing checks Current
        /// against Total.
        /// </summary>
        int _current;
        int _total;

		public SelectFolderEventArgs (FolderData folder)
		{
			this.folder = folder;
		}

		public FolderData FolderData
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

        public int Current
        {
            get
            {
                return _current;
            }
            set
            {
                _current = value;
            }
        }

        public int Total
        {
            get
            {
                return _total;
            }
            set
            {
                _total = value;
            }
        }
	}
	#endregion

	#region Delegates

	/// <summary>
	/// Delegate to handle SelectFolderEvent event
	/// </summary>
	public delegate void SelectFolderEventHandler(object sender, SelectFolderEventArgs args);
	#endregion
}
