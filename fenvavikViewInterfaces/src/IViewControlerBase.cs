using System.Windows.Forms;

namespace fenvavik.ViewInterfaces
{
	/// <summary>
	/// A controller of one iDesk screen: the control it shows and the appearance applied to it.
	/// </summary>
	public interface IViewControlerBase
	{
		/// <summary>
		/// Setting it applies the colours, fonts and images to the view.
		/// </summary>
		IAppearanceBase Appearance
		{ get; set; }

		/// <summary>
		/// The view the workflow places on its form.
		/// </summary>
		ContainerControl Control
		{ get; }
	}
}
