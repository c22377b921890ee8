using System.Collections;
using System.Collections.Specialized;
using System.Diagnostics.CodeAnalysis;

namespace Fenvavik.MediaManager.Protocol
{
	/// <summary>
	/// Defines the closing a server procedure, and its resources.
	/// Trap for <see cref="MediaManagerException"/> and <see cref="MediaServerException"/>
	/// for the caller to handle any server errors.
	/// </summary>
	public sealed class CloseProcCommand : MediaManagerCommand
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="CloseProcCommand"/> class.
		/// </summary>
		/// <param name="session">The media manager session.</param>
		public CloseProcCommand(MediaManagerSession session) : base(session)
		{
		}

		/// <summary>
		/// Gets the command name - 'close_proc'
		/// </summary>
		public override string Name
		{
			get { return "close_proc"; }
		}

		/// <summary>
		/// Issues the command to the server with the specified arguments and returns 
		/// the server's response.
		/// </summary>
		/// <param name="catid">The catalog id.</param>
		/// <param name="procId">The procedure id.</param>
		/// <exception cref="MediaManagerException">On protocol errors.</exception>
		/// <exception cref="MediaServerException">On server-generated errors.</exception>
		public void Execute(string catid, string procId)
		{
			// ListDictionary keeps keys in insertion order and throws on a duplicate key. Null ids
			// are passed through unchanged.
			IDictionary args = new ListDictionary();
			args.Add("catid", catid);
			args.Add("procid", procId);
			// Any response value is discarded; only exceptions report a failed close.
			Execute(args);
		}
	}
}
