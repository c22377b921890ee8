using System;
using System.Windows.Forms;
using fenvavik.CommonControls.ImageBrowser.ShellDll; 

namespace fenvavik.CommonControls.ImageBrowser.FileBrowser
{
	// Class that incapsulates drag start parameters
	internal class DropEventArgs : EventArgs
	{
		// Private fields
		private ShellAPI.MK	mouseButtons	= 0;
		private Control		dragStartControl= null;
	
		// Construtor
		public DropEventArgs(ShellAPI.MK mouseButtons, Control dragStartControl)
		{
			// Both values are stored unchecked, so DragStartControl can be null and MouseButtons
			// can be zero when no button flags are set.
			this.mouseButtons	= mouseButtons;
			this.dragStartControl= dragStartControl;
		}

		// Properties ----------------------------------------------------------

		/// <summary>
		/// Get's the mouse buttons at time of drag and drop starting
		/// </summary>
		public ShellAPI.MK MouseButtons
		{
			get { return this.mouseButtons; }
		}

		/// <summary>
		/// Gets the control containing the drag source
		/// </summary>
		public Control DragStartControl
		{
			get { return this.dragStartControl; }
		}
		
	}


}
