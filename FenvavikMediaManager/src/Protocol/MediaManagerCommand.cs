using System;
using System.Collections;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;

using Fenvavik.MediaManager.Import;
using Fenvavik.MediaManager.Protocol.Rpc;
using Fenvavik.MediaManager.Runtime;

namespace Fenvavik.MediaManager.Protocol
{
	/// <summary>
	/// Base of every server command: sends one JSON-RPC 2.0 request (UTF-16LE,
	/// <c>application/json-rpc</c>) by HTTP POST to the address and port of the session
	/// settings and returns the result of the response.
	/// </summary>
	public abstract class MediaManagerCommand
	{
		/// <summary>
		/// Parameters of the commands that take none.
		/// </summary>
		protected static readonly IDictionary EmptyParams = new ListDictionary();

		private readonly MediaManagerSession _session;

		protected MediaManagerCommand(MediaManagerSession session)
		{
			if (session == null)
				throw new ArgumentNullException("session");

			_session = session;
		}

		/// <summary>
		/// Gets the session the command runs on.
		/// </summary>
		public MediaManagerSession Session
		{
			get { return _session; }
		}

		/// <summary>
		/// Gets the name of the server command (the JSON-RPC method).
		/// </summary>
		public abstract string Name
		{
			get;
		}

		/// <summary>
		/// Sends the command with the specified parameters and returns the result.
		/// </summary>
		/// <exception cref="MediaManagerException">The server answers with an error.</exception>
		protected object Execute(object parameters)
		{
			MediaManagerSettings settings = _session.Settings;
			JsonSerializer serializer = new JsonSerializer(_session.RpcSettings);
			JsonRpcRequest request = JsonRpcRequest.Create(Name, parameters);
			byte[] body = request.GetBytes(serializer);

			string url = String.Format(CultureInfo.InvariantCulture, "http://{0}:{1}/", settings.Address, settings.PortNumber);
			HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(url);
			webRequest.Method = "POST";
			webRequest.ContentType = JsonRpcRequest.MimeType + "; charset=utf-16le";
			webRequest.Timeout = settings.Timeout;
			webRequest.Proxy = null;
			webRequest.KeepAlive = false;
			webRequest.ContentLength = body.Length;

			using (Stream reqStream = webRequest.GetRequestStream())
				reqStream.Write(body, 0, body.Length);

			string responseBody;
			using (WebResponse webResponse = webRequest.GetResponse())
			using (StreamReader reader = new StreamReader(webResponse.GetResponseStream(), Encoding.Unicode))
				responseBody = reader.ReadToEnd();

			JsonRpcResponse response = JsonRpcResponse.Read(serializer, request, responseBody);
			if (response.HasError)
			{
				JsonRpcError error = response.GetError();
				throw new MediaManagerException(Name, error.Code + " " + error.Message);
			}

			return response.Content;
		}

		/// <summary>
		/// Gets the name the server gives to a task priority.
		/// </summary>
		protected static string EncodePriority(TaskPriority priority)
		{
			return priority.ToString().ToLowerInvariant();
		}

		/// <summary>
		/// Gets the name the server gives to a task execution mode.
		/// </summary>
		protected static string EncodeExecutionMode(TaskExecutionMode mode)
		{
			return mode.ToString().ToLowerInvariant();
		}
	}
}
