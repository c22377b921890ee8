using System; using System.Collections.Generic;

namespace Fenvavik.MediaManager.Utilities
{
    /// <summary>
    /// Controls the fitting algorithm used during insertion and resize.  
    /// </summary>
    public enum FittingOptions
    {
        /// <summary>
        /// Indicates to preserve the original image size during fitting.
        /// </summary>
        /// <remarks>
        /// If image size > fitting size, the image is trimmed and/or locked to the specified fit size.
        /// Otherwise, the algorithm behaviorh should be considered as a copy operation.
        /// </remarks>
        Preserve = 0,

        /// <summary>
        /// Indicates to extends or shrinks image size during resize.
        /// </summary>
        /// <remarks>
        /// If image size > fitting size, the image is shrunk (without rink and slide) to the specified fit size.
        /// If image size &lt; fitting size, the image is enlarged to the specified fit size.
        /// </remarks>
        Enlarge = 1,
    }
}
