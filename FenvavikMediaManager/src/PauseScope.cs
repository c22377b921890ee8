using System;
using Fenvavik.MediaManager.Import;

namespace Fenvavik.MediaManager
{
	/// <summary>
	/// Convenience object holding a server pause on its lifespan.  Use this object
	/// within a using block to pause the server for the duration of the using scope.
	/// For example,
	/// <code>
	/// using(session.PauseServer()) {
	///		// do stuff while server listening is paused
	/// }
	/// </code>
	/// </summary>
	public sealed class PauseScope : IDisposable
	{
		readonly MediaManagerSession _session;

		/// <summary>
		///  Initializes a new instance of the <see cref="PauseScope"/> class.
		/// </summary>
		/// <param name="session">The session whose server is paused.</param>
		public PauseScope(MediaManagerSession session)
		{
			// A null session gives a scope that does nothing. If pausing throws, no scope exists,
			// so nothing resumes.
			_session = session;
			if (_session != null) {
				_session.PauseServer(true);
			}
		}

		#region IDisposable Members

		/// <summary>
		/// Releases any held session.
		/// </summary>
		public void Dispose()
		{
			// Every call resumes the server, so a second Dispose sends another resume.
			if (_session != null) {
				_session.PauseServer(false);
			}
		}
		#endregion
	}
}
