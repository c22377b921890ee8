using System;

namespace fenvavik.iDesk
{
	/// <summary>
	/// Carries whether the product tile that raised the event is selected.
	/// </summary>
	public class ProductSelectArgs : EventArgs
	{
		private bool selected;

		public ProductSelectArgs(bool selected)
		{
			this.selected = selected;
		}

		public bool Selected
		{
			get { return selected; }
		}
	}

	/// <summary>
	/// Raised by the print screen when the user asks to edit one print.
	/// </summary>
	public delegate void OnElementEditClick(PrintElementCtrl element);
}
