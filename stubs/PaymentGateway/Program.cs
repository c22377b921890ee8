// Stand-in for the card payment gateway (the virtual TPV that the settings' VirtualTpvUrl names), a billing
// service: it answers GET and POST on 127.0.0.1 (--port=N, default 8090) with its pages from the PaymentGateway
// folder beside it: payment-ko.html (the refusal page, VirtualTpvUrlKo) when asked for it, payment.html for any
// other address. No payment is ever made: every order stays unpaid.
using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;

namespace PaymentGateway
{
	internal static class Program
	{
		private static int Main(string[] args)
		{
			int port = 8090;
			foreach (string arg in args)
				if (arg.StartsWith("--port=", StringComparison.Ordinal))
					port = int.Parse(arg.Substring(7), CultureInfo.InvariantCulture);
			string pages = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PaymentGateway");

			HttpListener listener = new HttpListener();
			listener.Prefixes.Add(string.Format(CultureInfo.InvariantCulture, "http://127.0.0.1:{0}/", port));
			listener.Start();
			Console.WriteLine("PaymentGateway on 127.0.0.1:{0}, pages {1}", port, pages);
			for (;;)
			{
				HttpListenerContext context = listener.GetContext();
				try
				{
					// the order's data (posted or in the address) is read and dropped: nothing is charged
					using (StreamReader reader = new StreamReader(context.Request.InputStream))
						reader.ReadToEnd();
					string page = context.Request.Url.AbsolutePath.EndsWith("payment-ko.html", StringComparison.OrdinalIgnoreCase) ? "payment-ko.html" : "payment.html";
					byte[] body = Encoding.UTF8.GetBytes(File.ReadAllText(Path.Combine(pages, page)));
					context.Response.ContentType = "text/html; charset=utf-8";
					context.Response.ContentLength64 = body.Length;
					context.Response.OutputStream.Write(body, 0, body.Length);
				}
				catch (Exception ex)
				{
					Console.Error.WriteLine(ex);
				}
				finally
				{
					context.Response.Close();
				}
			}
		}
	}
}
