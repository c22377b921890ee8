namespace fenvavik.ViewInterfaces
{
	/// <summary>
	/// Common type of every appearance (colours, fonts and images of a screen) that a controller
	/// takes through IViewControlerBase.Appearance; each controller casts it to its own appearance class.
	/// </summary>
	public interface IAppearanceBase
	{
	}
}
