using System;

namespace Fenvavik.MediaManager
{
  /// <summary>
  /// This exception type is thrown when an MediaManager API call fails for any reason.
  /// The Message property has information about the failure.
  /// </summary>
  public class MediaManagerException : Exception
  {
#region MediaManagerException
    /// <summary>
    /// MediaManagerException constructors.
    /// </summary>
    /// <remarks>
    /// These constructors New a MediaManagerException object.
    /// </remarks>
    /// <param name="message">Exception message.</param>
    /// <param name="command">MediaManager command invoked.</param>
    /// <param name="outer">Outer exception.</param>
    public MediaManagerException(string message)
        : base("MediaManager - " + message) {}
    /// <summary>
    /// The command comes before the message, so ("Resize", "bad size") gives "MediaManager - Resize
    /// - bad size".
    /// </summary>
    public MediaManagerException(string command, string message)
        : base("MediaManager - " + command + " - " + message) {}
    /// <summary>
    /// Unlike the other two constructors, the message is passed on unchanged, without the
    /// "MediaManager - " prefix, and the underlying error is kept as the inner exception.
    /// </summary>
    public MediaManagerException(string message, Exception outer)
        : base(message, outer) {}
#endregion
  }
}
