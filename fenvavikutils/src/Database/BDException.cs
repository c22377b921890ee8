using System;
using fenvavik.ODBDManager.Exceptions;

namespace fenvavik.utils.Database
{
	/// <summary>
	/// A database failure; ExceptionType tells which kind (DBNullValue: the query found no rows).
	/// </summary>
	public class BDException : Exception
	{
		private ExceptionTypes exceptionType;

		public BDException(string message)
			: this(ExceptionTypes.CantConnect, message, null) { }

		public BDException(ExceptionTypes exceptionType, string message, Exception inner)
			: base(message, inner)
		{
			this.exceptionType = exceptionType;
		}

		public ExceptionTypes ExceptionType
		{
			get { return exceptionType; }
		}
	}
}
