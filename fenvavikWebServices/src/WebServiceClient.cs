using System;
using System.Net;
using System.Web.Services.Protocols;

namespace fenvavik
{
	/// <summary>
	/// Settings shared by the web service clients: address, time out and proxy server.
	/// </summary>
	internal static class WebServiceClient
	{
		/// <summary>
		/// Namespace of the messages of every service.
		/// </summary>
		public const string Namespace = "http://tempuri.org/";

		public static void Configure(SoapHttpClientProtocol client, string url, int timeout, bool useProxy, string proxyAddress, int proxyPort, string proxyUser, string proxyPassword)
		{
			client.Url = url;
			client.Timeout = timeout;
			if (useProxy)
			{
				WebProxy proxy = new WebProxy(proxyAddress, proxyPort);
				if (!String.IsNullOrEmpty(proxyUser))
					proxy.Credentials = new NetworkCredential(proxyUser, proxyPassword);
				client.Proxy = proxy;
			}
		}
	}
}
