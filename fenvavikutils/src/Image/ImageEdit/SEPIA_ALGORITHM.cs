namespace fenvavik.utils.Image.ImageEdit
{
    /// <summary>
    /// Implemented image filters
    /// </summary>
    public enum SEPIA_ALGORITHM
    {
        /// <summary>
        /// Based on color level transformation
        /// </summary>
        COLORLEVEL = 1,
        /// <summary>
        /// Based on convert to color grey
        /// </summary>
        CONVERT_TO_COLOREDGRAY = 2,
    };

}
