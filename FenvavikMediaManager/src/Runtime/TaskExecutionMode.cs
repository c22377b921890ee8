namespace Fenvavik.MediaManager.Runtime
{
    /// <summary>
    /// How the server runs a task.
    /// </summary>
    public enum TaskExecutionMode
    {
        /// <summary>The server's own choice.</summary>
        Default = 0,

        /// <summary>Items are handed back one by one as they are done.</summary>
        Progressive = 1,

        /// <summary>Items are handed back when the whole task is done.</summary>
        Batch = 2,
    }
}
