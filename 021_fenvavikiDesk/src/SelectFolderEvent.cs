using System;
using iDesk.Wiew.PRBDConnector.PRBDManager;
using fenvavik.ProductModel;
using System.Windows.Forms;
namespace fenvavik.iDesk
{
	#region SelectFolderEventArgs

	/// <summary>
	/// Folder is the IFolderStruct interface, unlike SelectFolderChildEventArgs, which holds a
	/// concrete FolderStruct.
	/// </summary>
	public class SelectFolderEventArgs : EventArgs
	{
		IFolderStruct folder;
        /// <summary>
        /// Current and Total are not set by the constructor and start at 0. Nothing checks Current
        /// against Total.
        /// </summary>
        int _current;
        int _total;

		public SelectFolderEventArgs (IFolderStruct folder)
		{
			this.folder = folder;
		}

		public IFolderStruct Folder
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
