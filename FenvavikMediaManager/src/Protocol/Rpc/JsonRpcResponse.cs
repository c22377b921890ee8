using System;
using System.Collections;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace Fenvavik.MediaManager.Protocol.Rpc
{
	/// <summary>
	/// Holds information on a JSON-RPC response
	/// </summary>
	[DebuggerDisplay("Id = {Id}")]
	public sealed class JsonRpcResponse
	{
		/// <summary>
		/// Immutable: every field is set once in the constructor.
		/// </summary>
		readonly string    _id;
		readonly object    _content;
		readonly bool      _hasError;

		/// <summary>
		/// Initializes a new instance of the <see cref="JsonRpcResponse"/> class.
		/// </summary>
		/// <param name="id">The request identifier</param>
		/// <param name="hasError">Indicates an error</param>
		/// <param name="content">The payload</param>
		public JsonRpcResponse(string id, bool hasError, object content)
		{
			_id = id;
			_content = content;
			_hasError = hasError;
		}

		/// <summary>
		/// Reads the next response from a JSON text. 
		/// </summary>
		/// <param name="serializer">The serialization service.</param>
		/// <param name="req">The pending request.</param>
		/// <param name="responseBody">The response text.</param>
		/// <returns>A JSON-RPC response</returns>
		/// <exception cref="JsonRpcException">If the response has inconsistencies</exception>
		public static JsonRpcResponse Read(JsonSerializer serializer, JsonRpcRequest req, string responseBody)
		{
			// Anything but a JSON object, such as an array or a bare value, is rejected by the
			// next check.
			object deserialized = serializer.DeserializeObject(responseBody);

			IDictionary message = deserialized as IDictionary;
			if (message == null) throw new JsonRpcException(
				String.Format("Invalid rpc response. {0}.", " Object expected"));

			if (!message.Contains("jsonrpc")) throw new JsonRpcException(
				String.Format("Invalid rpc response. {0}.", " Missing version"));

			if (!message.Contains("id")) throw new JsonRpcException(
				String.Format("Invalid rpc response. {0}.", " Missing id"));

			// Presence is checked before value, so a missing key and a wrong value give different
			// messages. A null version becomes empty and fails the "2.0" check.
			object value = message["jsonrpc"];
			string version = (value == null ? String.Empty : value.ToString());
			if (version != "2.0") throw new JsonRpcException(
				String.Format("Invalid rpc response. {0}.", " Unknown version"));

			// Ids are compared as strings with exact, case-sensitive equality, so a numeric id 7
			// matches a request id of "7". A null id becomes empty.
			value = message["id"];
			string id = (value == null ? String.Empty : value.ToString());
			if (id != req.Id) throw new JsonRpcException(
				String.Format("Invalid rpc response. {0}.", " Id out of order"));

			object content;
			bool hasError = false;

			// When both result and error are present, result wins and HasError stays false. A
			// present but null result is a valid success with null Content.
			if (message.Contains("result")) {
				content = message["result"];
			}
			else if (message.Contains("error")) {
				content = message["error"];
				hasError = true;
			}
			else throw new JsonRpcException(
				String.Format("Invalid rpc response. {0}.", " Missing content"));

			return new JsonRpcResponse(id, hasError, content);
		}

		/// <summary>
		/// Gets the request identifier.
		/// </summary>
		public string Id
		{
			get { return _id; }
		}

		/// <summary>
		/// Indicates this response has a recognized error.
		/// </summary>
		public bool HasError
		{
			get { return _hasError; }
		}

		/// <summary>
		/// Gets the error from the response.
		/// </summary>
		/// <returns>An error holding the error code and message</returns>
		public JsonRpcError GetError()
		{
			// Content that is not a dictionary, or lacks code or message, yields empty strings
			// rather than throwing. A numeric code becomes its text, so -32601 gives "-32601".
			IDictionary errorDict = _content as IDictionary;
			object codeObj = null, messageObj = null;

			if (errorDict != null) {
				codeObj = errorDict["code"];
				messageObj = errorDict["message"];
			}
			return new JsonRpcError(
				codeObj == null ? String.Empty : codeObj.ToString(),
				messageObj == null ? String.Empty : messageObj.ToString());
		}

		/// <summary>
		/// Gets the result content object.
		/// </summary>
		public object Content
		{
			get { return _content; }
		}
	}

	/// <summary>
	/// Describes an RPC error
	/// </summary>
	[DebuggerDisplay("{Code} - {Message}")]
	public sealed class JsonRpcError
	{
		readonly string _code;
		readonly string _message;

		/// <summary>
		/// Initializes a new instance of the <see cref="JsonRpcError"/> class.
		/// </summary>
		/// <param name="code">The error code.</param>
		/// <param name="message">The error message.</param>
		public JsonRpcError(string code, string message)
		{
			_code = code;
			_message = message;
		}

		/// <summary>
		/// Gets the error code.
		/// </summary>
		public string Code
		{
			get { return _code; }
		}

		/// <summary>
		/// Gets the error message.
		/// </summary>
		public string Message
		{
			get { return _message; }
		}
	}
}
