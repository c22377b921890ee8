namespace fenvavik.utils.Diagnostic
{
	/// <summary>
	/// Importance of a trace. A tracer writes the traces whose level is at or under its MaxLevel,
	/// so Verbose (the default MaxLevel) writes them all. The names of one row are the spellings
	/// the callers use for the same level.
	/// </summary>
	public enum TraceLevel
	{
		Exception = 0,
		MajorError = 1, Error = 1, error = 1, HIGH = 1, High = 1, Important = 1, TR_ERROR = 1,
		Warning = 2, WARNING = 2, warning = 2, MEDIUM = 2, Medium = 2, TR_WARN = 2,
		Information = 3, Normal = 3, normal = 3, Default = 3, Low = 3,
		Debug = 4, TR_DEBUG = 4,
		Verbose = 5, Maximum = 5
	}

	/// <summary>
	/// Kind of a trace, written in its line. The names of one row are the spellings the callers
	/// use for the same kind.
	/// </summary>
	public enum TraceType
	{
		Normal = 0, normal = 0, Default = 0, Info = 0, Information = 0, Informational = 0, TT_INFO = 0, TraceLog = 0, TraceWrite = 0,
		Start = 1, begin = 1, TraceInit = 1, TraceLogInit = 1, CLASS_INITIALIZATION = 1,
		end = 2, TraceEnd = 2, TraceLogEnd = 2, ExitWithResult = 2,
		Warning = 3, WARNING = 3, warning = 3, TT_WARNING = 3, TraceWarning = 3,
		Error = 4, error = 4, TT_ERROR = 4, TraceError = 4,
		Exception = 5, EXCEPTION = 5
	}

	/// <summary>
	/// Layout of the lines of a trace file: Text one readable line per trace, Excel the fields
	/// separated by tabs (a sheet opens it in columns), Humanized the time and the message only.
	/// </summary>
	public enum TraceFormat
	{
		Text,
		Excel,
		Humanized
	}
}
