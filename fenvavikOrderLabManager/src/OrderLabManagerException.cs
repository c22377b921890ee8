using System;

namespace fenvavik.OrderLabManager
{
    /// <summary>
    /// An error of the order lab manager, with the exception that caused it.
    /// </summary>
    public class OrderLabManagerException : Exception
    {
        public OrderLabManagerException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
