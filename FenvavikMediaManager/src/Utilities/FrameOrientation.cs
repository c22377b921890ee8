using System; using System.Collections.Generic;

namespace Fenvavik.MediaManager.Utilities
{
    /// <summary>
    /// Valid values that indicate the rotation (resize) of a image rectangle.
    /// </summary>
    public enum FrameOrientation
    {
        /// <summary>
        /// Indicates the original orientation of the image set by device.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Indicates that the image will be resized to a square-shaped frame.
        /// </summary>
        /// <remarks>
        /// This can be considered a trim operation and the requested size of the image.
        /// </remarks>
        Square = 1,

        /// <summary>
        /// Indicates that the image will be resized to a landscape-oriented frame(picture wider than high).
        /// That is, a frame whose length is greater than its height.
        /// </summary>
        /// <remarks>
        /// This can be considered a resize operation.
        /// </remarks>
        Landscape = 2,

        /// <summary>
        /// Indicates that the image will be resized to a portrait-oriented frame(frame taller than wide).
        /// That is, a frame whose length is less than its height.
        /// </summary>
        /// <remarks>
        /// This can be considered a trim operation.
        /// </remarks>
        Portrait = 3,
    }
}
