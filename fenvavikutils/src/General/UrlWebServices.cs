namespace fenvavik.utils.UrlWebService
{
	/// <summary>
	/// The addresses of the web services, read from the station's settings file.
	/// </summary>
	public class UrlWebServices
	{
		public string UrlProductService;
		public string UrlManagementService;
		public string UrlOrderService;
	}
}
