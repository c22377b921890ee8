namespace fenvavik.iDesk
{
	/// <summary>
	/// Kind of message the iDesk message box shows (the error box picks its icon from it). The
	/// callers spell some kinds in capitals; each spelling is its own member.
	/// </summary>
	public enum MessageType
	{
		Ok,
		OkDefault,
		Accept,
		Information,
		Question,
		Warning,
		Error,
		OK,
		MESSAGE,
		INFORMATION,
		QUESTION,
		WARNING,
		HIGHWARNING,
		ERROR,
		LITERAL
	}
}
