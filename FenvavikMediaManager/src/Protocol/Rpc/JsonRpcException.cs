/*
 * A sealed exception type carrying only a message, optionally wrapping an inner exception.
 */
namespace Fenvavik.MediaManager.Protocol.Rpc
{
    using System;

    public sealed class JsonRpcException : Exception
    {
        public JsonRpcException(string message) : base(message)
        {
        }

        /// <summary>
        /// The outer argument is passed to the base constructor, so it becomes InnerException.
        /// </summary>
        public JsonRpcException(string message, Exception outer) : base(message, outer)
        {
        }
    }
}
