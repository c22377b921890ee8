using System;
using System.Runtime.InteropServices;
using System.Security;

namespace fenvavik.utils.Image
{
    /// <summary>
    /// Static P/Invoke declarations for the red-eye and dynamic light libraries. The private
    /// constructor stops instantiation.
    /// </summary>
    public sealed class ArcsoftWrapper
    {
        /// <summary>
        /// Callback delegates must stay referenced while native code can call them. Otherwise the
        /// garbage collector may collect them during the call.
        /// </summary>
        public delegate int ARER_FNPROGRESS(
		    int lProgress,
		    IntPtr pUserParam
	    );


	    /// <summary>
	    /// No StructLayout is given, but C# structs default to sequential layout. Field order must
	    /// therefore match the native image descriptor.
	    /// </summary>
	    public struct T_Image
	    {
            public int lWidth; //width in number of pixels
            public int lHeight; //height in number of pixels
            public int lPixelArrayFormat;//image color array format
            public int lLineBytes;//aligned line bytes
            public IntPtr pPixel;//pointer to image data
            /// <summary>
            /// The trailing long fields pad the struct to the native size and must stay in place
            /// even though nothing reads them.
            /// </summary>
            public long filler1;
            public long filler2;
            public long filler3;
        }

	    [StructLayout(LayoutKind.Sequential), ComVisible(false)]
	    public struct T_Rect
        {
            public int left;
            public int top;
            public int right;
            public int bottom;
        }

	    public struct T_Point
        {
            public int	x; //x-coordinate of the point
		    public int	y; //y-coordinate of the point
	    }
        
	    public struct T_Faces
        {
        /* face rectangle */
		    public T_Rect rcFace; 
		
		    /* face orientation: 0-360 degree */
		    public uint  ulOrient;

		    /* Used by ARER_ManualDetect()
		     * 0: normal faces
		     * 1: manual faces
		    */
		    public uint ulType;
        }

	    public struct T_ImageAttrib
        {
            /* original image flash status. 0-no flash, 1-with flash*/
		    public uint	 ulFlashStatus;
		    /* original image flash strength. 0-weak,15-strong, 0xFFFFFFFF-Unknow*/
		    public uint	 ulFlashStrength;
		
		    /* focal length, effective in 35mm camera.*/
		    public uint	 ulFocalLength;
		
		    /* camera horizontal field angle in degree. '360 - (2 * PI * ulFov / 255) * (180 / PI)'*/
		    /* it is used to calculate approx. actual size of red eyes*/
		    /* Zero or a number between 45 and 180 is valid */
		    public uint	 ulFov;
		
		    /* original image ISO. 100, 200, 400, 800 etc. -*/
		    public uint ulISO;
		
		    /* exposure value. -3 <-> 3	*/
		    public int  lExposureValue;
		
		    /* subject distance in mm. 65535 : unknow. 0-10000 normal */
		    public uint	 ulSubjectDistance;
		
		    /* estimated eye size. 0-very small, 10-normal size, 100-big size */
		    public uint	 ulEyeSize;
		
		    /* original image orientation. 
		     * 0: no orientation
		     * 1: Image rotate 0 degree clockwise; 
		     * 2: Image rotate 90 degree clockwise; 
		     * 3: Image rotate 180 degree clockwise;
		     * 4: Image rotate 270 degree clockwise;
		     */
		    public uint		ulOrientation;

		    /* The original image size.
		     * The default value is 0
		    */
            public uint ulOrgWidth;
            public uint ulOrgHeight;

		    /* coordinate offset, when input image is cropped by the original one
		     * The default value is {0, 0}
		    */
                public T_Point ptOffset;
        }

	    /// <summary>
	    /// The layout of the three-block memory handle depends on this field order.
	    /// </summary>
	    [StructLayout(LayoutKind.Sequential)]
	    public struct T_MemBlock
        {
            public IntPtr	pMemBlock;
            public uint	ulMemBlockSize;
            public uint	ulMemType;
        }

	    public struct T_MemHandle
        {
            /// <summary>
            /// Tells the native side how many of the three following blocks are valid.
            /// </summary>
            public uint lMemBlockNum;
		    public T_MemBlock	tMemBlock;
		    public T_MemBlock	tMemBlock2;
		    public T_MemBlock	tMemBlock3;
        }

	    public struct T_Version_ADL
        {
            public int lCodebase;
            public int lMajor;
            public int lMinor;
            public int lBuild;

            /* Version number in string*/
            public IntPtr Version;

            /* Build date */
            public IntPtr BuildDate;

            /* CopyRight information*/
            public IntPtr CopyRight;
        }

	    public struct T_Version_ARER
        {
            public int lMajor;
            public int lMinor;
            public int lBuild;

            /* Version number in string*/
            public IntPtr Version;

            /* Build date */
            public IntPtr BuildDate;

            /* CopyRight information*/
            public IntPtr CopyRight;
        }

	    /// <summary>
	    /// Fill it through ADL_GetDefaultParam before changing single fields, so the fields not set
	    /// by hand keep library defaults.
	    /// </summary>
	    public struct T_DynamicLight
        {
            public int lSceneIntensity;
            public int lSceneSharpness;
            public int lSceneSaturation;
            public int lSceneThresValue;

            public int lMemUsage;

            /// <summary>
            /// Number of the three ROI rectangles below that are in use.
            /// </summary>
            public int lRectNum;

            /* three detected faces as ROIs */
            public T_Rect rcRoi1;
            public T_Rect rcRoi2;
            public T_Rect rcRoi3;

        }

        // DYNAMIC LIGHT
        public delegate int ADL_FNPROGRESS(
		    int lProgress,
		    int lStatus,
		    IntPtr pParam //another pointer (One is reserved for calculating auto-white balance)
	    );

	    /// <summary>
	    /// Arrays of this struct are marshalled [In, Out]. Each element needs dwAttrib allocated
	    /// with exactly 19 entries, because ByValArray with SizeConst 19 requires that length when
	    /// marshalling.
	    /// </summary>
	    public struct T_EyeInfo
        {
        /* x-coordinate of the center of output corrected red eye. */
		    public int lCx;

		    /* y-coordinate of the center of output corrected red eye */
		    public int lCy;

		    /* Output corrected red eye circle radius */
		    public int lRadius;

		    /* Eye darkness low -highest darkness 
		    Before 1.8, this parameter normally assigned to be 10**/
		    public int lDarkness;
		
		    /* How aggressive of correction is.
		     * suggested value is 5, value range: -5~5 */
		    public int lAggressive;
		
		    /* very reserved for very low-level defect correction settings. set to 0 */
		    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 19)]
		    public uint[] dwAttrib;
        }

        /// <summary>
        /// Only static externs, so instances are never needed.
        /// </summary>
        private ArcsoftWrapper()
        {
        }

        /// <summary>
        /// Detects Red eye in the image automatically.
        /// </summary>
        /// <param name="pInputImg">Pointer to the input image</param>
        /// <param name="pIntputAttr">Pointer to the input image's attribute parameters. 
        /// This is mandatory parameter, if it is NULL(0), red-eye detection and correction will not are not guaranteed</param>
        /// <param name="hMemMgr">Memory handle to user-provided working memory</param>
        /// <param name="pEyeInfo">Pointer to the array to store detected red eye information</param>
        /// <param name="ulMaxCapacity">Maximam number of red eye the given array can hold.</param>
        /// <param name="fnCallback">User-provided callback function for progress percentage notification. 
        /// It can be NULL(0) if no notification is needed. Otherwise, th function pointer should be set to proper value</param>
        /// <param name="pUserParam">User-defined data for notification. The value will be passed to the callback fnction as is. It may be NULL(0)</param>
        /// <param name="pFaces">If a evaluation or third-party face detection has been done, this fed into the engine as red eye detection 
        /// result can be increased greately. Given NULL without feeding previous face detection results in is feasible since the engine has its own 
        /// face detection. Pointer to the buffer of the detected faces, if more than one faces are fed in, it must be pointer to the fisrt 
        /// one of the continous data</param>
        /// <param name="ulFaces">Number of the detected faces1~8</param>
        /// <param name="nDetectMode">0: Instant mode, 1: Quality mode</param>
        /// <returns>1: No red eyes detected, 0: OK, Negative number: refer to ArcSoft.ARER.LGE.22.pdf Errors Definitions section</returns>
        [DllImport("redeye.dll", CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
        public static extern int ARER_AutoDetect(ref T_Image pInputImg, ref T_ImageAttrib pIntputAttr, 
            ref T_MemHandle hMemMgr, [In, Out] T_EyeInfo[] pEyeInfo, uint ulMaxCapacity, 
            IntPtr fnCallback, IntPtr pUserParam, IntPtr pFaces, uint ulFaces, int nDetectMode);

        /// <summary>
        /// If ARER_AutoDetect does not acheive satisfying result, this function gives the option of manual detection.
        /// </summary>
        /// <param name="pInputImg">Pointer to the input image</param>
        /// <param name="pEyeInfo">Pointer to the array to store detected red eye information</param>
        /// <param name="pRect">The rectangle region to be detected</param>
        /// <param name="lConfidence">Confidence of manual correction</param>
        /// <param name="fnCallback">User-provided callback function for progress percentage notification. 
        /// It can be NULL(0) if no notification is needed. Otherwise, th function pointer should be set to proper value</param>
        /// <param name="pUserParam">User-defined data for notification. The value will be passed to the callback fnction as is. It may be NULL(0)</param>
        /// <returns>returns 1, No red eyes detected. 0 if the operation is successful. Otherwise, refer to ArcSoft.ARER.LGE.22.pdf Errors Definitions section</returns>
        [DllImport("redeye.dll", CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
        public static extern int ARER_ManualDetect(ref T_Image pInputImg, [In, Out] T_EyeInfo[] pEyeInfo, ref T_Rect pRect,
            uint lConfidence, IntPtr fnCallback, IntPtr pUserParam);

        /// <summary>
        /// Correct a input image with red eyes by the given red eye detection results
        /// </summary>
        /// <param name="pInputImg">Pointer to the input image</param>
        /// <param name="pIntputAttr">Pointer to the input image's attribute parameters. This is mandatory parameter, if it is NULL(0), 
        /// red-eye detection and correction will not are not guaranteed</param>
        /// <param name="hMemMgr">Memory handle to user-provided working memory</param>
        /// <param name="pEyeInfo">Pointer to the given red eye detection result</param>
        /// <param name="ulNumEyes">Number of red pair assigned. Can be got from execution of ARER_AutoDetect</param>
        /// <returns>0 if the operation is successful. Otherwise, see ArcSoft.ARER.LGE.22.pdf Errors Definitions section</returns>
        [DllImport("redeye.dll", CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
        public static extern int ARER_AutoCorrect(ref T_Image pInputImg, ref T_ImageAttrib pIntputAttr, 
            ref T_MemHandle hMemMgr, [In, Out] T_EyeInfo[] pEyeInfo, uint ulNumEyes);

        /// <summary>
        /// returns the default size of the rectangular area that ARER_ManualDetect() examines to detect red-eyes. 
        /// \n The red-eye detection function examines a rectangular area surrounding the given click point. 
        /// </summary>
        /// <param name="lWidth">Given image width</param>
        /// <param name="lHeight">Given image height</param>
        /// <param name="lClickX">Local click position (X-axis) around which the red-eye detectoin function works</param>
        /// <param name="lClickY">Local click position (Y-axis) around which the red-eye detectoin function works</param>
        /// <param name="pRect">Pointer to a T_Rect structure that receives the coordinates of the rectangular area</param>
        /// <returns>0 if the function succeeds, extended error information can be retrieved by calling GetLastError</returns>
        [DllImport("redeye.dll", CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
        public static extern int ARER_GetDefaultRECT(int lWidth, int lHeight, int lClickX, int lClickY, ref T_Rect pRect);


        /// <summary>
        /// Gets the current dynamic light library version information.
        /// </summary>
        /// <param name="pVer">Pointer to the library version information</param>
        [DllImport("delightlib.dll", CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
        public static extern void ADL_GetDynamiclightVersion(ref T_Version_ADL pVer);

        /// <summary>
        /// Gets default parameters for dynamic light
        /// </summary>
        /// <param name="pParam">Pointer to the dynamic light parameter structure</param>
        /// <returns>0 if succeeds, otherwise see ArcSoft.LGE.ARDL.13.pdf for error codes</returns>
        [DllImport("delightlib.dll", CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
        public static extern int ADL_GetDefaultParam(ref T_DynamicLight pParam);

        /// <summary>
        /// Executes dynamic light function
        /// </summary>
        /// <param name="hMemMgr">Memory handle to user-provided working memory</param>
        /// <param name="pSrcImg">Pointer to the input image</param>
        /// <param name="pDlightParam">Pointer to the dynamic light parameters</param>
        /// <param name="pDlightImg">Pointer to the output image</param>
        /// <param name="fnCallback">User-provided callback function for progress percentage notification. It can be NULL(0) if no notification is needed. Otherwise, th function pointer should be set to proper value</param>
        /// <param name="pParam">User-defined data for notification. The value will be passed to the callback fnction as is. It may be NULL(0)</param>
        /// <returns>0 if succeeds, otherwise see ArcSoft.LGE.ARDL.13.pdf for error codes</returns>
        [DllImport("delightlib.dll", CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
        public static extern int ADL_ImageDynamiclight(IntPtr hMemMgr, ref T_Image pSrcImg, ref T_DynamicLight pDlightParam, IntPtr pDlightImg,
            IntPtr fnCallback, IntPtr pParam);
	}
}
