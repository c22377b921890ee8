using System; using System.Globalization; using Fenvavik.MediaManager.Utilities;

namespace Fenvavik.MediaManager
{
    /// <summary>
    /// Specifies the exposure orientation of an image following the EXIF standard.
    /// </summary>
    public enum ExifOrientation
    {
        /// <summary>
        /// The orientation of the image is unknown.
        /// </summary>
        Unknown = 0,
        /// <summary>
        /// The pixels of the image are oriented starting at first pixel (0) from the top and first pixel (0) from the left.
        /// </summary>
        TopLeft = 1,
        /// <summary>
        /// The pixels of the image are oriented starting at first pixel (0) from the top and last pixel (columns - 1) from the left.
        /// </summary>
        TopRight = 2,
        /// <summary>
        /// The pixels of the image are oriented starting at last pixel (rows - 1) from the top and last pixel (columns - 1) from the left.
        /// </summary>
        BottomRight = 3,
        /// <summary>
        /// The pixels of the image are oriented starting at last pixel (rows - 1) from the top and first pixel (0) from the left.
        /// </summary>
        BottomLeft = 4,
        /// <summary>
        /// The pixels of the image are oriented starting at first pixel (0) from the left and first pixel (0) from the top.
        /// </summary>
        LeftTop = 5,
        /// <summary>
        /// The pixels of the image are oriented starting at last pixel (rows - 1) from the left and first pixel (0) from the top.
        /// </summary>
        RightTop = 6,
        /// <summary>
        /// The pixels of the image are oriented starting at last pixel (rows - 1) from the left and last pixel (columns - 1) from the top.
        /// </summary>
        RightBottom = 7,
        /// <summary>
        /// The pixels of the image are oriented starting at first pixel (0) from the left and last pixel (columns - 1) from the top.
        /// </summary>
        LeftBottom = 8,
    }

    /// <summary>
    /// Provides a specific media item reference (Id, Uid).
    /// </summary>
    public interface IMediaItemReference
    {
        /// <summary>
        /// Gets or sets the ID of the media item.
        /// </summary>
        /// <remarks>Although the absence of Id, Uid or both can be used to retrieve media items from the server, in this case you should expect undefined results.</remarks>
        uint Id
        {
            // Id is unsigned, so it ranges from 0 to 4,294,967,295 and can never be negative.
            get;
            // Setters are part of the contract, so every implementation must allow the reference
            // to be changed after creation.
            set;
        }

        /// <summary>
        /// Gets or sets the UID of the media item.
        /// </summary>
        /// <remarks>Although the absence of Id, Uid or both can be used to retrieve media items from the server, in this case you should expect undefined results.</remarks>
        string Uid
        {
            // Uid is a string, so implementations must expect null and empty values.
            get;
            set;
        }
    }

    /// <summary>
    /// Provides a mechanism for specifying which implementation you want to use during assembly probing.
    /// </summary>
    public enum Implementation
    {
        /// <summary>
        /// Indicates the assembly will be probed to determine whether RESTful interface is supported.
        /// </summary>
        Default = 0,

        /// <summary>
        /// Indicates the RESTful interface should be used to access native catalog datastore.
        /// </summary>
        Managed = 1,

        /// <summary>
        /// Indicates the managed-to-native interoperability interface should be used to access native catalog datastore.
        /// </summary>
        Native = 2,
    }

    /// <summary>
    /// Provides a mechanism for specifying a TaskExecutionMode while a task is processed by the server.
    /// </summary>
    public enum TaskExecutionMode
    {
        /// <summary>
        /// Indicates that a default mode should be used.
        /// </summary>
        Default = 0,

        /// <summary>
        /// Indicates that a task should run in parallel in the background.
        /// </summary>
        Parallel = 1,

        /// <summary>
        /// Indicates that a task should run sequentially in the foreground.
        /// </summary>
        Sequential = 2,
    }
}
