using System;
using System.Collections;
using System.Collections.Specialized;
using System.Globalization;
using System.Text;

namespace Fenvavik.MediaManager.Protocol.Rpc
{
    /// <summary>Encapsulates a Json-Rpc request to a server.</summary>
    public sealed class JsonRpcRequest
    {
        /// <summary>The mime type associated with Json-Rpc tranfer.</summary>
        public static readonly string MimeType = "application/json-rpc";

        /// <summary>
        /// Shared counter for automatic ids; ++ is not atomic, so concurrent Create calls can
        /// produce the same id.
        /// </summary>
        private static int _lastId;

        private readonly string _id;
        private readonly string _method;
        private readonly object _params;

        private JsonRpcRequest(string id, string methodName, object parameters) {
            _id = id;
            _method = methodName;
            _params = parameters;
        }


        /// <summary>Creates a new request using the specified method name and
        /// set of named parameters. Id will be generated automatically.</summary>
        /// <param name="methodName">Method name (server command).</param>
        /// <param name="parameters">A dictionary object containing the named
        /// parameters of the method (command's arguments).</param>
        public static JsonRpcRequest Create(string methodName,
                object parameters) {
            // Ids start at 1; after int.MaxValue the increment overflows to negative values.
            int uid = ++_lastId;
            return Create(uid, methodName, parameters);
        }

        /// <summary>Creates a new request using the specified id, method name and
        /// set of named parameters.</summary>
        /// <param name="id">The id that identifies this operation.</param>
        /// <param name="methodName">Method name (server command).</param>
        /// <param name="parameters">A dictionary object containing the named
        /// parameters of the method (command's arguments).</param>
        public static JsonRpcRequest Create(int id, string methodName,
                object parameters) {
            // Invariant culture keeps the id free of locale-specific formatting.
            return new JsonRpcRequest(
                    id.ToString(CultureInfo.InvariantCulture),
                    methodName, parameters);
        }


        /// <summary>Gets the id of this request.</summary>
        public string Id {
            get { return _id; }
        }
        /// <summary>Gets the method name of this request.</summary>
        public string Method {
            get { return _method; }
        }


        /// <summary>Gets a byte array representation of this object using the
        /// specified serializer.</summary>
        /// <param name="_serializer">An object to encode this object instance
        /// into an array of bytes.</param>
        /// <returns>A newly created array of bytes.</returns>
        public byte[] GetBytes(JsonSerializer _serializer) {
            string str = GetString(_serializer);
            // UTF-16 little-endian bytes with no byte order mark; the receiver must decode with
            // the same encoding.
            byte[] buffer = Encoding.Unicode.GetBytes(str);
            return buffer;
        }
        /// <summary>Gets a string representation of this object using the 
        /// specified serializer.</summary>
        /// <param name="_serializer">A serializer instance to compose the
        /// representation of this instance.</param>
        /// <returns>A String that represents the current string data for this
        /// message.</returns>
        public string GetString(JsonSerializer _serializer) {
            StringBuilder buffer = new StringBuilder(320);
            IDictionary dict = BuildMessage();
            _serializer.Serialize(dict, buffer);
            return buffer.ToString();
        }
        private IDictionary BuildMessage() {
            ListDictionary dict = new ListDictionary();
            // Key order is kept by ListDictionary, so serialisation emits jsonrpc, method, params,
            // id in this order.
            dict.Add("jsonrpc", "2.0");
            dict.Add("method", _method);
            dict.Add("params", _params);
            // Identify this call in order to match required response
            dict.Add("id", _id.ToString());

            return dict;
        }
    }
}
