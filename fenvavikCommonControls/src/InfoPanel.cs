namespace fenvavik.CommonControls
{
	/// <summary>
	/// Information box (image, title and text) of the cart screens; drawn as RoundedInfoPanel.
	/// </summary>
	public class InfoPanel : RoundedInfoPanel
	{
	}
}
