namespace PhotoProducts.Albums
{
	/// <summary>
	/// Summary description for iDeskControler.
	/// </summary>
	public abstract class iDeskControllerBase
	{
		/// <summary>
		/// Entry point for the host to send a command with its arguments.
		/// </summary>
		public abstract void PostAppCommand(object command, params object[] args);
	}
}
