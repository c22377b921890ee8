using System;

namespace fenvavik.utils.Image
{
    /// <summary>
    /// ADL mechanism result codes
    /// </summary>
    public enum ADL_Result
    {
        /// <summary>
        /// All ok
        /// </summary>
        MOK = 0,	// all OK
        /// <summary>
        /// The algorithm not do darker/lighter
        /// </summary>
        MERR_NOT_DO_DLIGHT = -99, // The algorithm not do darker/lighter
    };

    /// <summary>
    /// QuadaLorEditor result codes
    /// </summary>
    public enum ARER_Result
    {
        /// <summary>
        /// All ok
        /// </summary>
        ARER_OK = 0,		// OK
        /// <summary>
        /// Parameters Error
        /// </summary>
        ARER_ERR_PARAMETER = -99,	// parameters Error
        /// <summary>
        /// Not supported action
        /// </summary>
        ARER_ERR_NOT_SUPPORT = -3,	// not support
        /// <summary>
        /// Memory Error
        /// </summary>
        ARER_ERR_MEMORY = -4,		// memory Error
        /// <summary>
        /// Proccess Interrupted
        /// </summary>
        ARER_ERR_INTERRUPT = -7,	// action Interrupt by error or cancel button
        /// <summary>
        /// Proccess exceeded
        /// </summary>
        ARER_ERR_TIMEOUT = -8,		// action time
    } ;

    /// <summary>
    /// Delegate for cancel generate thumbnail event
    /// </summary>
    /// <returns></returns>
    public delegate bool CancelGenerateThumb();

    /// <summary>
    /// Define the image lib to be used
    /// </summary>
    public enum ImageLibraries
    {
        /// <summary>
        /// Unspecified
        /// </summary>
        NONE,
        /// <summary>
        /// Kodak Image Suite
        /// </summary>
        KIS,
        /// <summary>
        /// QuadaLor library
        /// </summary>
        FENVAVIK
    }

    /// <summary>
    /// The member values 0 and 1 name pixel layouts for the editor and ADL result families. Keep
    /// the numbers stable if they are passed across an interop boundary.
    /// </summary>
    public enum PixelArrayFormats
    {
        ARER_PAF_BGR888 = 0,
        ADL_PAF_B8G8R8 = 1,
    };
}
