namespace fenvavik.ODBDManager.Exceptions
{
	/// <summary>
	/// Kinds of BDException raised by the order database tables.
	/// </summary>
	public enum ExceptionTypes
	{
		CantConnect,
		DBNullValue,
		CantInsertData,
		CantModifyData,
		CantDeleteData
	}
}
