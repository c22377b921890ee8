using System;

namespace fenvavik.CommonControls.ImageBrowser.ShellDll
{	
	// Enum to determine the event fired from the ShellItem 
	internal enum ShellItemUpdateType
	{
		DriveAdded,
		DriveRemoved, 
		DriveChanged, 
		DriveRenamed,
		MediaInserted, 
		MediaRemoved, 
		FolderRenamed, 
		FolderChanged,
		FolderMoved,
		FolderCreated, 
		FolderDeleted,
		FileCreated,
		FileRenamed, 
		FileChanged,
		FileMoved, 
		FileDeleted,
		FreeSpace,
		/// <summary>
		/// Catch-all for a notice that matches none of the kinds above.
		/// </summary>
		Unknown
	}
		
	internal class ShellItemUpdateEventArgs : EventArgs
	{
		// Private fields ------------------------------------------------------
		ShellItem			oldItem;
		ShellItem			newItem;
		ShellItemUpdateType	type;
		
		// Constructurt
		public ShellItemUpdateEventArgs(ShellItem oldItem, ShellItem newItem, ShellItemUpdateType type)
		{
			// Arguments are stored unchecked, so handlers must test OldItem and NewItem for null
			// before using them.
			this.oldItem	= oldItem;
			this.newItem	= newItem;
			this.type		= type;
		}
		
		// Properties ----------------------------------------------------------
		/// <summary>
		/// Gets the item the ShellNotify class created from the event, this will be null in some cases
		/// </summary>
		public ShellItem OldItem
		{
			get {return this.oldItem;}
		}
		/// <summary>
		/// Gets the new item corresponding to the event, this will be null in som cases
		/// </summary>
		public ShellItem NewItem
		{
			get {return this.newItem;}
		}
		/// <summary>
		/// Gets the UpdateType for this event
		/// </summary>
		public ShellItemUpdateType UpdateType
		{
			get {return this.type;}
		}
		
	}


}
