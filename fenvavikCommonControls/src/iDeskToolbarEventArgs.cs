using System;

namespace fenvavik.CommonControls
{
	/// <summary>
	/// Data of a click on an iDeskToolbar button: the control the toolbar sits on.
	/// </summary>
	public class iDeskToolbarEventArgs : System.EventArgs
	{
		private System.Windows.Forms.Control parent;

		public iDeskToolbarEventArgs(System.Windows.Forms.Control parent)
		{
			this.parent = parent;
		}

		public System.Windows.Forms.Control Parent
		{
			get { return (this.parent); }
		}
	}

}
