namespace Fenvavik.MediaManager.Runtime
{
    /// <summary>
    /// Specifies how priorities should run relative to other tasks in a queue. 
    /// </summary>
    public enum TaskPriority
    {
        /// <summary>
        /// Indicates the default priority level.
        /// </summary>
        Default = 0,

        /// <summary>
        /// Indicates the lowest priority level.
        /// </summary>
        Lowest = 1,

        /// <summary>
        /// Indicates a lower priority level. 
        /// </summary>
        Low = 2,

        /// <summary>
        /// Indicates a normal priority level.
        /// </summary>
        Normal = 3,

        /// <summary>
        /// Indicates a high priority level.
        /// </summary>
        High = 4,

        /// <summary>
        /// Indicates the highest priority level.
        /// </summary>
        Highest = 5,
    }
}
