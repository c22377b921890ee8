namespace fenvavik.iDesk
{
	/// <summary>
	/// What an FTP section of the software settings is used for: Save, the saved albums.
	/// </summary>
	public enum CatalogSavingType
	{
		Save
	}

	/// <summary>
	/// An FTP section of the software settings; off by default, so the saved albums stay on this machine.
	/// </summary>
	public class FTPConfig
	{
		public bool Activate;
	}
}
